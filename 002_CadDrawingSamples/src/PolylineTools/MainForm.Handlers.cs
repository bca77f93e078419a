/*
 * Connects the dialog's WinForms events to shared handlers, and supplies strings through small
 * static decoders. InitializeDialog sets up the buttons and keyboard handling, resets the shared
 * CadDrawingHelper.FilePaths list, loads settings and brings the control states in line. Most
 * other handlers pass their sender and arguments straight on to members of the partial class. The
 * Validating handlers cancel and set a ValidationErrors message when a path or number is invalid,
 * and the matching clear handlers reset it to an empty string. Each decoder turns a fixed byte
 * array into a string with one encoding, and most fill the array only when rt.IsEnabled returns
 * false for that decoder's id.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Excel = Microsoft.Office.Interop.Excel;
using Autodesk.AutoCAD.Colors;
using System.IO;
using rt = FeatureFlags2.FeatureGate;
using CadDrawingTools4;

namespace PolylineTools
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the same initialization as HandleRefresh, so a refresh repeats the load-time setup
        /// with whatever sender and arguments it receives.
        /// </summary>
        public void HandleLoad3(Object sender, EventArgs e) {
            OnFormInitialized(sender, e);
        }
        public void ValidatePath(Object sender, CancelEventArgs e) {
            // Directory.Exists returns false for empty text, malformed paths and paths that name a
            // file instead of a folder, so each of these is rejected here.
            if (!System.IO.Directory.Exists(ValueBox.Text))
            {
                // Cancelling keeps focus in ValueBox until the folder exists. CloseButton can
                // still be clicked because InitializeDialog turns off its CausesValidation.
                e.Cancel = true;
                ValidationErrors.SetError(ValueBox, DecodeNineteenthText());
            }
            
        }
        public void HandleShown2(Object sender, EventArgs e) {
            UpdateManualControls(sender, e);
        }
         /// <summary>
         /// Decoder pattern shared by the code-page methods: the array is filled only when
         /// rt.IsEnabled(21012) is false, and the bytes are then read with the encoding that
         /// rt.GetCodePage(52) names.
         /// </summary>
         public static string DecodeCodePageLabelA2() { byte[] bytes = null; if(!rt.IsEnabled(21012)){ bytes = new byte[] {82,000,86,000,95,000,116,000,120,000,116,000,82,000,111,000,119,000,83,000,112,000,97,000,99,000,101,000}; } return System.Text.Encoding.GetEncoding(rt.GetCodePage(52)).GetString (bytes);}
        /// <summary>
        /// Setting an empty message clears the error marker on ValueBox. HandleStateChanged also
        /// routes here, so a state change clears a stale path error.
        /// </summary>
        public void ClearPathError(Object sender, EventArgs e) {
            ValidationErrors.SetError(ValueBox, "");
        }
         /// <summary>
         /// UTF-32 reads four bytes per character, so the array length has to stay a multiple of
         /// four when it is edited.
         /// </summary>
         public static string DecodeUtf32Message() { byte[] bytes = null; if(!rt.IsEnabled(21016)){ bytes = new byte[] {100,000,000,000,120,000,000,000,102,000,000,000,32,000,000,000,135,101,000,000,246,78,000,000,32,000,000,000,40,000,000,000,42,000,000,000,46,000,000,000,100,000,000,000,120,000,000,000,102,000,000,000,41,000,000,000,124,000,000,000,42,000,000,000,46,000,000,000,100,000,000,000,120,000,000,000,102,000,000,000}; } return System.Text.Encoding.UTF32.GetString (bytes);}
         public static string DecodeCodePageTitle() { byte[] bytes = null; if(!rt.IsEnabled(21020)){ bytes = new byte[] {82,000,86,000,95,000,99,000,104,000,107,000,65,000,108,000,108,000,68,000,105,000,114,000,101,000,99,000,116,000,111,000,114,000,105,000,101,000,115,000}; } return System.Text.Encoding.GetEncoding(rt.GetCodePage(52)).GetString (bytes);}
         public static string DecodeCodePageBytes() { byte[] bytes = null; if(!rt.IsEnabled(21024)){ bytes = new byte[] {247,139,147,143,101,81,39,89,142,78,158,91,112,101,1,255}; } return System.Text.Encoding.GetEncoding(rt.GetCodePage(52)).GetString (bytes);}
         public static string DecodeUtf32Caption() { byte[] bytes = null; if(!rt.IsEnabled(21028)){ bytes = new byte[] {82,000,000,000,86,000,000,000,95,000,000,000,99,000,000,000,104,000,000,000,107,000,000,000,68,000,000,000,119,000,000,000,103,000,000,000}; } return System.Text.Encoding.UTF32.GetString (bytes);}
         /// <summary>
         /// This decoder has no gate, so the same text is built on every call.
         /// </summary>
         public static string DecodeUtf8Prompt() { byte [ ] bytes = {32,228,184,170,230,150,135,228,187,182}; return System.Text.Encoding.UTF8.GetString (bytes);}
        public void HandleInfoClick(Object sender, EventArgs e) {
            // Passes null in place of link-click arguments, so OnOpenHelpLink receives null
            // arguments from this path and real LinkLabel arguments from HandleLinkClicked.
            OnOpenHelpLink(sender, null);
        }
        public void HandleLinkClicked(Object sender, LinkLabelLinkClickedEventArgs e) {
            OnOpenHelpLink(sender, e);
        }
         /// <summary>
         /// UTF-7 decoding: plus-sign sequences in the bytes are read as encoded runs, not as
         /// literal characters.
         /// </summary>
         public static string DecodeUtf7Pattern() { byte[] bytes = null; if(!rt.IsEnabled(21032)){ bytes = new byte[] {100,120,102,32,43,90,89,100,79,57,103,45,32,40,43,65,67,111,45,46,100,120,102,41,43,65,72,119,65,75,103,45,46,100,120,102}; } return System.Text.Encoding.UTF7.GetString (bytes);}
         public static string DecodeUtf32Label() { byte[] bytes = null; if(!rt.IsEnabled(21036)){ bytes = new byte[] {82,000,000,000,86,000,000,000,95,000,000,000,108,000,000,000,98,000,000,000,108,000,000,000,83,000,000,000,97,000,000,000,118,000,000,000,101,000,000,000}; } return System.Text.Encoding.UTF32.GetString (bytes);}
        public void ApplyDefaults2() {
            LoadSettings();
        }
        public void HandleKeyDown3(Object sender, KeyEventArgs e) {
            OnEscapeKeyDown(sender, e);
        }
        public void HandleActivated(Object sender, EventArgs e) {
            UpdateManualControls(sender, e);
        }
        /// <summary>
        /// Typed with CancelEventArgs, so it can be attached to FormClosing, whose arguments derive
        /// from it. OnFormClosingSave receives the same object and can cancel the close.
        /// </summary>
        public void HandleFormClosing(Object sender, CancelEventArgs e) {
            OnFormClosingSave(sender, e);
        }
        public void InitializeDialog(Object sender, EventArgs e) {
            // Pressing Enter triggers OkButton. Escape is handled separately by the key handlers,
            // because CancelButton is left unset.
            AcceptButton = this.OkButton;
            CancelButton = null;
            // Lets the form's KeyDown handlers see keys before the focused control does, which the
            // Escape handlers depend on.
            KeyPreview = true;

            // Without this, a failing Validating handler such as ValidatePath would stop the user
            // from dismissing the dialog.
            CloseButton.CausesValidation = false;
            OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // Replaces the static list each time the dialog initializes, so paths collected during
            // an earlier session don't carry over.
            CadDrawingTools4.CadDrawingHelper.FilePaths = new System.Collections.Generic.List<string>();
            LoadSettings();
            LoadSettings();
            StatusLabel2.Text = "";
            // Radio-button enabling runs before UpdateManualControls and the folder-choice update,
            // so those later steps work from the refreshed radio state.
            UpdateRadioEnabled(sender, e);

            UpdateManualControls(sender, e);
            // Passes the string returned by GetUtf7Keyword as the sender in place of a control.
            OnFolderChoiceChanged( GetUtf7Keyword( ), e);
        }
         public static string DecodeUtf7Name() { byte[] bytes = null; if(!rt.IsEnabled(21040)){ bytes = new byte[] {82,86,43,65,70,56,45,116,120,116,67,111,108,78,117,109}; } return System.Text.Encoding.UTF7.GetString (bytes);}
        /// <summary>
        /// Same path as HandleLoad3.
        /// </summary>
        public void HandleRefresh(Object sender, EventArgs e) {
            OnFormInitialized(sender, e);
        }
         public static string DecodeCodePageRange() { byte[] bytes = null; if(!rt.IsEnabled(21044)){ bytes = new byte[] {82,000,86,000,95,000,116,000,120,000,116,000,82,000,97,000,110,000,103,000,101,000}; } return System.Text.Encoding.GetEncoding(rt.GetCodePage(52)).GetString (bytes);}
         public static string DecodeUtf32Symbols() { byte[] bytes = null; if(!rt.IsEnabled(21048)){ bytes = new byte[] {247,139,000,000,147,143,000,000,101,81,000,000,39,89,000,000,142,78,000,000,158,91,000,000,112,101,000,000,1,255,000,000}; } return System.Text.Encoding.UTF32.GetString (bytes);}
         public static string DecodeUtf7Directory() { byte[] bytes = null; if(!rt.IsEnabled(21052)){ bytes = new byte[] {82,86,43,65,70,56,45,99,104,107,65,108,108,68,105,114,101,99,116,111,114,105,101,115}; } return System.Text.Encoding.UTF7.GetString (bytes);}
        /// <summary>
        /// Each timer tick reruns the file-selection logic that the secondary button uses.
        /// </summary>
        public void HandleTick(Object sender, EventArgs e) {
            OnSelectFilesClick(sender, e);
        }
        /// <summary>
        /// Closes on Escape whatever control has focus. It is reached at form level only because
        /// KeyPreview is true.
        /// </summary>
        public void HandleEscapeKeyDown(Object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                Close();
            }
        }
         public static string DecodeCodePageVersion() { byte[] bytes = null; if(!rt.IsEnabled(21056)){ bytes = new byte[] {77,000,121,000,86,000,101,000,114,000,115,000,105,000,111,000,110,000}; } return System.Text.Encoding.GetEncoding(rt.GetCodePage(52)).GetString (bytes);}
         /// <summary>
         /// Unlike the other code-page decoders, this one asks rt.GetCodePage for 170 and stores
         /// one byte per character.
         /// </summary>
         public static string DecodeCodePageRoot() { byte[] bytes = null; if(!rt.IsEnabled(21060)){ bytes = new byte[] {82,86,95,116,120,116,82,97,110,103,101}; } return System.Text.Encoding.GetEncoding(rt.GetCodePage(170)).GetString (bytes);}
        public void ClearNumericError(Object sender, EventArgs e) {
            ValidationErrors.SetError(NumberTextBox, "");
        }
         /// <summary>
         /// Ungated UTF-7 decoder, built on every call.
         /// </summary>
         public static string DecodeUtf7Suffix() { byte [ ] bytes = {43,65,67,111,45,46,100,120,102}; return System.Text.Encoding.UTF7.GetString (bytes);}
        public void HandlePrimaryButtonClick(Object sender, EventArgs e) {
            OnValidateFieldB(sender, e);
        }
        /// <summary>
        /// Delegates to ValidateThreshold, which gets the same CancelEventArgs and decides whether
        /// to cancel.
        /// </summary>
        public void ValidateSetting(Object sender, CancelEventArgs e) {
            ValidateThreshold(sender, e);
        }
        public void HandleSecondaryAction(Object sender, EventArgs e) {
            OnSelectFilesClick(sender, e);
        }
         /// <summary>
         /// Gated UTF-32 decoder with its own id, 21064.
         /// </summary>
         public static string DecodeUtf32Digits() { byte[] bytes = null; if(!rt.IsEnabled(21064)){ bytes = new byte[] {40,000,000,000,49,000,000,000,54,000,000,000,50,000,000,000,44,000,000,000,55,000,000,000,51,000,000,000,41,000,000,000,44,000,000,000,40,000,000,000,52,000,000,000,50,000,000,000,52,000,000,000,44,000,000,000,51,000,000,000,48,000,000,000,49,000,000,000,41,000,000,000}; } return System.Text.Encoding.UTF32.GetString (bytes);}
         public static string DecodeCodePageDigits() { byte[] bytes = null; if(!rt.IsEnabled(21068)){ bytes = new byte[] {40,000,49,000,51,000,56,000,44,000,50,000,50,000,50,000,41,000,44,000,40,000,52,000,50,000,50,000,44,000,50,000,57,000,57,000,41,000}; } return System.Text.Encoding.GetEncoding(rt.GetCodePage(52)).GetString (bytes);}
         public static string DecodeUtf7Separator() { byte[] bytes = null; if(!rt.IsEnabled(21072)){ bytes = new byte[] {82,86,43,65,70,56,45,99,109,98,83,97,118,101,80,97,116,104}; } return System.Text.Encoding.UTF7.GetString (bytes);}
         public static string DecodeUtf32Constant() { byte[] bytes = null; if(!rt.IsEnabled(21076)){ bytes = new byte[] {82,000,000,000,86,000,000,000,95,000,000,000,116,000,000,000,120,000,000,000,116,000,000,000,67,000,000,000,111,000,000,000,108,000,000,000,83,000,000,000,112,000,000,000,97,000,000,000,99,000,000,000,101,000,000,000}; } return System.Text.Encoding.UTF32.GetString (bytes);}
        /// <summary>
        /// Hands validation of CoordinatesBox to ValidateCoordinates, whose cancel stops focus from
        /// leaving that control.
        /// </summary>
        public void HandleQueryClose(Object sender, CancelEventArgs e) {
            ValidateCoordinates(sender, e);
        }
        public void HandleEscapeKeyPress(Object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                Close();
            }
        }
         public static string DecodeCodePageHint() { byte[] bytes = null; if(!rt.IsEnabled(21080)){ bytes = new byte[] {239,141,132,95,13,78,88,91,40,87,1,255}; } return System.Text.Encoding.GetEncoding(rt.GetCodePage(52)).GetString (bytes);}
         public static string DecodeUtf32Folder() { byte[] bytes = null; if(!rt.IsEnabled(21084)){ bytes = new byte[] {82,000,000,000,86,000,000,000,95,000,000,000,114,000,000,000,100,000,000,000,111,000,000,000,70,000,000,000,105,000,000,000,108,000,000,000,101,000,000,000}; } return System.Text.Encoding.UTF32.GetString (bytes);}
        public void HandleStateChanged(Object sender, EventArgs e) {
            ClearPathError(sender, e);
        }
        public static string DecodeCodePageSection() { byte[] bytes = null; if(!rt.IsEnabled(21088)){ bytes = new byte[] {82,000,86,000,95,000,99,000,109,000,98,000,83,000,97,000,118,000,101,000,80,000,97,000,116,000,104,000}; } return System.Text.Encoding.GetEncoding(rt.GetCodePage(52)).GetString (bytes);}
        public void HandleSecondaryClick(Object sender, EventArgs e) {
            // Adds one more hop to the shared file-selection handler by way of
            // HandleSecondaryAction.
            HandleSecondaryAction(sender, e);
        }
        /// <summary>
        /// Any text that doesn't convert leaves value as NaN, and that is the single failure test.
        /// </summary>
        public void ValidateNumericValue(Object sender, CancelEventArgs e) {
            double value = Double.NaN;
            try {
                value = System.Convert.ToDouble(NumberTextBox.Text);
            } catch {
            }
            if (Double.IsNaN(value)) {
                e.Cancel = true;
                ValidationErrors.SetError(NumberTextBox, DecodeFirstText());
            }
            
        }
        public static string DecodeCodePageWord() { byte[] bytes = null; if(!rt.IsEnabled(21092)){ bytes = new byte[] {82,000,86,000,95,000,116,000,120,000,116,000,82,000,111,000,119,000,83,000,112,000,97,000,99,000,101,000}; } return System.Text.Encoding.GetEncoding(rt.GetCodePage(52)).GetString (bytes);}
        public void ClearNameError(Object sender, EventArgs e) {
            ValidationErrors.SetError(OutputNameBox, "");

        }
        public void RefreshOptions() {
            LoadSettings();
        }
         /// <summary>
         /// Four bytes make exactly one UTF-32 code unit, so the result is a single character.
         /// </summary>
         public static string DecodeUtf32Comma() { byte [ ] bytes = {44,000,000,000}; return System.Text.Encoding.UTF32.GetString (bytes);}
        public void HandleClosingConfirm(Object sender, FormClosingEventArgs e) {
            // Clearing Cancel lets the form close even when a failed validation or an earlier
            // FormClosing handler had set it.
            e.Cancel = false;
        }
        public void ClearSecondaryError(Object sender, EventArgs e) {
            // Clears the marker that a failed coordinates validation set on CoordinatesBox.
            ValidationErrors.SetError(CoordinatesBox, "");

        }
        public void HandleCheckedChanged(Object sender, EventArgs e) {
            // Forwards checkbox changes to EnableCheckWithMaster, which updates the dependent
            // control's enabled state.
            EnableCheckWithMaster(sender, e);
        }
    }
}
