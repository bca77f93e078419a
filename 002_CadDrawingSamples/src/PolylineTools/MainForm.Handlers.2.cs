/*
 * Event handlers and helpers for a WinForms dialog run inside AutoCAD. The dialog collects drawing
 * files, a rectangular window in drawing coordinates, an output folder choice and numeric layout
 * values, then passes them to CadDrawingTools4.CadDrawingHelper for a batch run. OnFormInitialized
 * wires the dialog buttons, empties the shared FilePaths list and restores the controls from the
 * registry through LoadSettings; many small handlers only forward to other methods.
 * PickCornerRange asks the AutoCAD editor for two corners and writes them into CoordinatesBox, and
 * ValidateCoordinates parses that text through the helper's shared CoordinateText. The static
 * Get... methods rebuild label, filter and registry value-name strings from byte arrays, with
 * encodings chosen through FeatureGate, and OnValidateFieldB copies the form state into the
 * helper's static fields before calling RunLayout.
 */
using System;
using System.Windows.Forms;

namespace PolylineTools
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies values into target starting at index offset, one byte per element in order; the
        /// caller must size target so that offset + values.Length fits, or the array indexer throws
        /// IndexOutOfRangeException. The string builders below call it twice; for example, eight
        /// bytes at 0 and seven at 8 fill a 15-byte array exactly.
        /// </summary>
        private static void WriteBytes(byte[] target, int offset, params byte[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                target[offset + i] = values[i];
            }
        }

        /// <summary>
        /// Forwards the load event unchanged to HandleFormLoad.
        /// </summary>
        public void OnFormLoad(object a, System.EventArgs b)
        {
            HandleFormLoad(a, b);
        }

        /// <summary>
        /// Decodes one fixed byte with the encoding whose identifier FeatureGate.GetCodePage(170)
        /// supplies; the other builders that pass 170 work the same way.
        /// </summary>
        public static string GetListSeparator()
        {
            byte[] bytes = new byte[] { 44 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// The decoded string acts as a marker: OnFormInitialized passes it as the sender of
        /// OnFolderChoiceChanged, which compares the sender's ToString() with a fresh call to this
        /// method to decide whether to skip the folder dialog.
        /// </summary>
        public static string GetUtf7Keyword()
        {
            byte[] bytes = new byte[] { 70, 114, 111, 109, 70, 111, 114, 109 };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// A second load handler, which runs the full setup in OnFormInitialized.
        /// </summary>
        public void OnSecondaryLoad(object a, System.EventArgs b)
        {
            OnFormInitialized(a, b);
        }

        /// <summary>
        /// Forwards to HandleFormClosing, whereas OnClosingSave forwards to OnFormClosingSave, so
        /// the work done on close depends on which handler is attached to FormClosing.
        /// </summary>
        public void OnFormClosingSave2(object a, System.Windows.Forms.FormClosingEventArgs b)
        {
            HandleFormClosing(a, b);
        }

        //実行後にウィンドウを内部で非表示にする
        public void OnHiddenActionClick(object a, System.EventArgs b)
        {
            // The form is hidden while PickCornerRange waits for picks in the drawing, so the
            // dialog does not cover the drawing area; both a finished and a cancelled prompt
            // return normally, and the form is then shown again.
            this.Visible = false;
            PickCornerRange();
            this.Visible = true;
        }

        /// <summary>
        /// The click path runs OnPickPointClick, then OnPickPoint, then OnHiddenActionClick, then
        /// PickCornerRange, so this button gets the hide, pick, show behaviour.
        /// </summary>
        public void OnPickPointClick(object a, System.EventArgs b)
        {
            OnPickPoint(a, b);
        }

        /// <summary>
        /// Builds a 15-byte array in two pieces. The allocation and the first eight bytes happen
        /// only when FeatureGate.IsEnabled(21700) is false, then seven more bytes go at offset 8,
        /// and the whole array is decoded as UTF-7. GetResultLabel builds the same bytes.
        /// </summary>
        public static string GetBrowseLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21700))
            {
                bytes = new byte[15];
                WriteBytes(bytes, 0, 82, 86, 43, 65, 70, 56, 45, 116);
            }
            WriteBytes(bytes, 8, 120, 116, 82, 97, 110, 103, 101);
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// While DefaultModeRadio is checked, only TickButton and StatusLabel2 are enabled, and
        /// ActionButton, EnableCheck, AutoOpenCheck, OptionCheck and ValueBox are disabled;
        /// unchecking it swaps the two groups. Nothing changes while gate 21704 is off.
        /// </summary>
        public void UpdateManualControls(object a, System.EventArgs b)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(21704))
            {
                TickButton.Enabled = DefaultModeRadio.Checked;
                StatusLabel2.Enabled = DefaultModeRadio.Checked;
                ActionButton.Enabled = !DefaultModeRadio.Checked;
                EnableCheck.Enabled = !DefaultModeRadio.Checked;
                AutoOpenCheck.Enabled = !DefaultModeRadio.Checked;
                OptionCheck.Enabled = !DefaultModeRadio.Checked;
                ValueBox.Enabled = !DefaultModeRadio.Checked;
            }
        }

        /// <summary>
        /// Forwards the closing event unchanged to OnFormClosingSave.
        /// </summary>
        public void OnClosingSave(object a, System.Windows.Forms.FormClosingEventArgs b)
        {
            OnFormClosingSave(a, b);
        }

        /// <summary>
        /// Forty bytes, twenty written at 0 only when gate 21708 is off and twenty at offset 20,
        /// decoded with the encoding from GetCodePage(52). LoadSettings uses the result as the
        /// registry value name for OptionCheck, with a default of false.
        /// </summary>
        public static string GetWideFolderText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21708))
            {
                bytes = new byte[40];
                WriteBytes(bytes, 0, 82, 0, 86, 0, 95, 0, 99, 0, 104, 0, 107, 0, 65, 0, 108, 0, 108, 0, 68, 0);
            }
            WriteBytes(bytes, 20, 105, 0, 114, 0, 101, 0, 99, 0, 116, 0, 111, 0, 114, 0, 105, 0, 101, 0, 115, 0);
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to ValidatePath; if b.Cancel is set there, focus stays in the control.
        /// </summary>
        public void OnValidatePath(object a, System.ComponentModel.CancelEventArgs b)
        {
            ValidatePath(a, b);
        }

        /// <summary>
        /// The chain runs OnValidateOutput, then ValidateOutputName, then ValidateNameField.
        /// </summary>
        public void OnValidateOutput(object a, System.ComponentModel.CancelEventArgs b)
        {
            ValidateOutputName(a, b);
        }

        /// <summary>
        /// Opens whatever HelpLink.Text holds.
        /// </summary>
        public void OnHelpLinkClicked(object a, System.Windows.Forms.LinkLabelLinkClickedEventArgs b)
        {
            OnOpenHelpLink(a, b);
        }

        /// <summary>
        /// Eleven bytes, six at 0 when gate 21712 is off and five at offset 6. LoadSettings uses
        /// the result as the registry value name for CoordinatesBox.
        /// </summary>
        public static string GetRangeValueName()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21712))
            {
                bytes = new byte[11];
                WriteBytes(bytes, 0, 82, 86, 95, 116, 120, 116);
            }
            WriteBytes(bytes, 6, 82, 97, 110, 103, 101);
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Eight fixed bytes decoded with the GetCodePage(52) encoding; OnSelectFilesClick appends
        /// the result after the file count.
        /// </summary>
        public static string GetCodeLabel()
        {
            byte[] bytes = new byte[] { 32, 0, 42, 78, 135, 101, 246, 78 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Reaches the same OnOpenHelpLink as OnHelpLinkClicked, so this link also starts
        /// HelpLink.Text.
        /// </summary>
        public void OnFolderLinkClicked(object a, System.Windows.Forms.LinkLabelLinkClickedEventArgs b)
        {
            OnOpenHelpLink(a, b);
        }

        /// <summary>
        /// RefreshPreview, ApplyDefaults and ReloadTemplates all reread the registry through
        /// LoadSettings, which overwrites any unsaved edits in the controls.
        /// </summary>
        public void RefreshPreview()
        {
            LoadSettings();
        }

        /// <summary>
        /// Forwards to RefreshOnStart.
        /// </summary>
        public void ResetSettings()
        {
            RefreshOnStart();
        }

        /// <summary>
        /// Fourteen bytes, seven at 0 inside the gate 21716 check and seven at offset 7, decoded as
        /// UTF-7. GetPathLabel and GetSaveLabel build identical bytes.
        /// </summary>
        public static string GetDefaultLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21716))
            {
                bytes = new byte[14];
                WriteBytes(bytes, 0, 82, 86, 43, 65, 70, 56, 45);
            }
            WriteBytes(bytes, 7, 108, 98, 108, 83, 97, 118, 101);
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Ten fixed bytes, five values each followed by a zero, decoded with the GetCodePage(52)
        /// encoding.
        /// </summary>
        public static string GetFilterSuffix()
        {
            byte[] bytes = new byte[] { 42, 0, 46, 0, 100, 0, 119, 0, 103, 0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to BrowseFolder, which fills ValueBox only when the dialog returns OK.
        /// </summary>
        public void OnSelectFolderClick(object a, System.EventArgs b)
        {
            BrowseFolder(a, b);
        }

        /// <summary>
        /// Forty bytes, twenty at 0 when gate 21720 is off and twenty at offset 20, decoded as
        /// UTF-7. OnSelectFilesClick places the result between two other pieces to form the
        /// open-file filter; GetHintLabel builds the same bytes.
        /// </summary>
        public static string GetDrawingLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21720))
            {
                bytes = new byte[40];
                WriteBytes(bytes, 0, 100, 119, 103, 32, 43, 90, 89, 100, 79, 57, 103, 45, 40, 43, 65, 67, 111, 45, 46, 100);
            }
            WriteBytes(bytes, 20, 119, 103, 41, 43, 65, 72, 119, 65, 75, 103, 45, 46, 100, 119, 103, 43, 65, 72, 119, 45);
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Twenty bytes, ten at 0 when gate 21724 is off and ten at offset 10, decoded with the
        /// GetCodePage(52) encoding.
        /// </summary>
        public static string GetFolderLabelText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21724))
            {
                bytes = new byte[20];
                WriteBytes(bytes, 0, 82, 0, 86, 0, 95, 0, 114, 0, 100, 0);
            }
            WriteBytes(bytes, 10, 111, 0, 70, 0, 105, 0, 108, 0, 101, 0);
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to ValidateNameField.
        /// </summary>
        public void ValidateOutputName(object a, System.ComponentModel.CancelEventArgs b)
        {
            ValidateNameField(a, b);
        }

        /// <summary>
        /// Thirty-six bytes, eighteen at 0 and eighteen at offset 18. OnFolderChoiceChanged uses
        /// the result as the folder text for choice 1 and compares dialog selections against it.
        /// </summary>
        public static string GetMarkupLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21728))
            {
                bytes = new byte[36];
                WriteBytes(bytes, 0, 60, 0, 68, 0, 114, 0, 97, 0, 119, 0, 105, 0, 110, 0, 103, 0, 68, 0);
            }
            WriteBytes(bytes, 18, 105, 0, 114, 0, 101, 0, 99, 0, 116, 0, 111, 0, 114, 0, 121, 0, 62, 0);
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Unlike OnHiddenActionClick, this runs the corner prompts without hiding the form.
        /// </summary>
        public void ClearSelection()
        {
            PickCornerRange();
        }

        /// <summary>
        /// Builds the same bytes as GetBrowseLabel (8 + 7 = 15), decoded as UTF-7.
        /// </summary>
        public static string GetResultLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21732))
            {
                bytes = new byte[15];
                WriteBytes(bytes, 0, 82, 86, 43, 65, 70, 56, 45, 116);
            }
            WriteBytes(bytes, 8, 120, 116, 82, 97, 110, 103, 101);
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// The result is the registry value name for StatusLabel's saved folder text, which
        /// LoadSettings reads with an empty-string default.
        /// </summary>
        public static string GetPathLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21736))
            {
                bytes = new byte[14];
                WriteBytes(bytes, 0, 82, 86, 43, 65, 70, 56, 45);
            }
            WriteBytes(bytes, 7, 108, 98, 108, 83, 97, 118, 101);
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public void ApplyDefaults()
        {
            LoadSettings();
        }

        /// <summary>
        /// Form-level validation runs the same coordinate check as OnFormClosingValidate.
        /// </summary>
        public void OnFormValidating(object a, System.ComponentModel.CancelEventArgs b)
        {
            ValidateCoordinates(a, b);
        }

        /// <summary>
        /// Five fixed bytes decoded with the GetCodePage(170) encoding.
        /// </summary>
        public static string GetExtensionText()
        {
            byte[] bytes = new byte[] { 42, 46, 100, 120, 102 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Forty bytes, twenty at 0 when gate 21740 is off and twenty at offset 20, decoded with
        /// the GetCodePage(52) encoding.
        /// </summary>
        public static string GetFilterText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21740))
            {
                bytes = new byte[40];
                WriteBytes(bytes, 0, 100, 0, 119, 0, 103, 0, 32, 0, 135, 101, 246, 78, 40, 0, 42, 0, 46, 0, 100, 0);
            }
            WriteBytes(bytes, 20, 119, 0, 103, 0, 41, 0, 124, 0, 42, 0, 46, 0, 100, 0, 119, 0, 103, 0, 124, 0);
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        //レジストリの操作
        public void LoadSettings()
        {
            // Registry.GetValue returns the given default when the key exists but the value is
            // missing, and returns null when the key itself is absent. Convert maps null to false,
            // an empty string or 0, so with no key the boxes come back empty and DefaultModeRadio
            // and CustomRadio come back unchecked, rather than taking the defaults written here.
            if (FeatureFlags2.FeatureGate.IsEnabled(21744))
            {
                this.DefaultModeRadio.Checked = Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeUtf32Folder(), true));
                // Each radio pair is set as opposites, so exactly one of DefaultModeRadio and
                // AlternateOptionRadio ends up checked; CustomRadio and FilterNoneRadio are paired
                // the same way below.
                this.AlternateOptionRadio.Checked = !this.DefaultModeRadio.Checked;
                this.EnableCheck.Checked = Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeLegacyText9(), true));
                this.AutoOpenCheck.Checked = Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeUtf32Text13(), true));
                this.OptionCheck.Checked = Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, GetWideFolderText(), false));
                // A missing value falls back to the user's desktop directory.
                this.ValueBox.Text = Convert.ToString(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeUtf32Text26(), System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory)));
                this.CustomRadio.Checked = Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeLegacyText7(), true));
                this.FilterNoneRadio.Checked = !this.CustomRadio.Checked;
                this.CoordinatesBox.Text = Convert.ToString(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, GetRangeValueName(), DecodeEleventhText()));
                this.DescriptionBox.Text = Convert.ToString(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeUtf7Name(), GetUtf8DigitText()));
                this.OutputNameBox.Text = Convert.ToString(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeUtf32Constant(), GetUtf7ZeroText()));
                this.NumberTextBox.Text = Convert.ToString(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeLegacyText18(), GetCodeText()));
                this.StatusLabel.Text = Convert.ToString(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, GetPathLabel(), ""));
                // This is set last, and the stored number must be a valid item index, because
                // SelectedIndex throws ArgumentOutOfRangeException for values outside -1 to
                // Count-1. OnFolderChoiceChanged reads this index to pick the output folder.
                this.FormatComboBox.SelectedIndex = Convert.ToInt32(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeUtf7Separator(), 0));
            }
        }

        /// <summary>
        /// The order matters: buttons and key handling are set up, FilePaths is emptied and the
        /// registry values are loaded before the enable-state updates and the folder resolution
        /// run, because those read the freshly loaded radio and combo values.
        /// </summary>
        public void OnFormInitialized(object a, System.EventArgs b)
        {
            this.AcceptButton = OkButton;
            this.CancelButton = null;
            // KeyPreview lets the form's KeyDown handler (OnFormKeyDown, then OnEscapeKeyDown) see
            // keys before the focused control does. CancelButton is null, so Escape is not bound
            // to any button automatically.
            this.KeyPreview = true;
            // Otherwise clicking Close would first run Validating handlers such as
            // ValidateCoordinates, whose b.Cancel = true keeps focus in an invalid box and blocks
            // the click.
            CloseButton.CausesValidation = false;
            // When the form is shown modally, clicking a button with a DialogResult closes it with
            // that result.
            OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // A new empty list means OnValidateFieldB refuses to run until files are chosen
            // through OnSelectFilesClick.
            CadDrawingTools4.CadDrawingHelper.FilePaths = new System.Collections.Generic.List<string>();
            LoadSettings();
            LoadSettings();
            StatusLabel2.Text = "";
            UpdateRadioEnabled(a, b);
            UpdateManualControls(a, b);
            // Passing the marker from GetUtf7Keyword as the sender makes choice 4 keep the loaded
            // folder instead of opening FolderDialog at startup.
            OnFolderChoiceChanged(GetUtf7Keyword(), b);
        }

        /// <summary>
        /// Activated, Shown and settings changes all rerun UpdateManualControls, so the enabled
        /// states keep following DefaultModeRadio.
        /// </summary>
        public void OnFormActivated(object a, System.EventArgs b)
        {
            UpdateManualControls(a, b);
        }

        /// <summary>
        /// Five fixed bytes decoded as UTF-8.
        /// </summary>
        public static string GetSheetName()
        {
            byte[] bytes = new byte[] { 42, 46, 100, 119, 103 };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public void OnPickPoint(object a, System.EventArgs b)
        {
            OnHiddenActionClick(a, b);
        }

        /// <summary>
        /// Setting an empty error string removes the ErrorProvider icon beside DescriptionBox as
        /// soon as its text changes.
        /// </summary>
        public void OnPathChangedClearError(object a, System.EventArgs b)
        {
            ValidationErrors.SetError(DescriptionBox, "");
        }

        /// <summary>
        /// Thirty-two bytes, sixteen at 0 and sixteen at offset 16. UTF-32 uses four bytes per
        /// character, so the result has 8 characters.
        /// </summary>
        public static string GetUtf32Label2()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21748))
            {
                bytes = new byte[32];
                WriteBytes(bytes, 0, 70, 0, 0, 0, 114, 0, 0, 0, 111, 0, 0, 0, 109, 0, 0, 0);
            }
            WriteBytes(bytes, 16, 70, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 109, 0, 0, 0);
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public void OnFormShown(object a, System.EventArgs b)
        {
            UpdateManualControls(a, b);
        }

        /// <summary>
        /// Six fixed bytes, three values each followed by a zero, decoded with the GetCodePage(52)
        /// encoding; GetYearSuffix has the same shape.
        /// </summary>
        public static string GetNumericCode()
        {
            byte[] bytes = new byte[] { 50, 0, 50, 0, 48, 0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public void PickCornerRange()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(21752))
            {
                Autodesk.AutoCAD.ApplicationServices.Document ACDoc;
                // The prompts go to the editor of MdiActiveDocument, the drawing that currently
                // has focus in AutoCAD.
                ACDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Autodesk.AutoCAD.DatabaseServices.Database acDb = ACDoc.Database;
                Autodesk.AutoCAD.EditorInput.PromptPointOptions pPtOpts = new Autodesk.AutoCAD.EditorInput.PromptPointOptions("");

                pPtOpts.Message = FeatureFlags2.FeatureGate.GetCodePage(42588);
                Autodesk.AutoCAD.EditorInput.PromptPointResult pPtRes; Autodesk.AutoCAD.Geometry.Point3d firstCorner;
                // Value is read before the status is checked; on Cancel the method returns and
                // CoordinatesBox keeps its previous text.
                pPtRes = ACDoc.Editor.GetPoint(pPtOpts);

                firstCorner = pPtRes.Value;
                if (pPtRes.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel) { return; }

                // GetCorner draws a rectangle anchored at firstCorner while the user picks the
                // opposite corner; Cancel again leaves the box untouched.
                pPtRes = ACDoc.Editor.GetCorner(FeatureFlags2.FeatureGate.GetCodePage(42612), firstCorner);
                Autodesk.AutoCAD.Geometry.Point3d secondCorner;
                secondCorner = pPtRes.Value;
                if (pPtRes.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel) { return; }

                // Each value is rounded to 6 decimals, so 12.3456789 becomes 12.345679, and
                // formatted with the current culture; Z is dropped. The text runs prefix, first X,
                // separator, first Y, a second separator, second X, separator, second Y, suffix,
                // and ValidateCoordinates later hands it to ParseSimpleExtents.
                this.CoordinatesBox.Text = GetCoordinatesPrefix() + (Math.Round(firstCorner.X, 6)).ToString() + DecodeUtf8Text27() + (Math.Round(firstCorner.Y, 6)).ToString() + DecodeUtf7Text21() + (Math.Round(secondCorner.X, 6)).ToString() + DecodeUtf8Text27() + (Math.Round(secondCorner.Y, 6)).ToString() + DecodeUtf32Text14();
            }
        }

        /// <summary>
        /// Any edit removes the coordinate error icon; the text is checked again only on the next
        /// Validating event.
        /// </summary>
        public void OnCoordinatesChanged(object a, System.EventArgs b)
        {
            ValidationErrors.SetError(CoordinatesBox, "");
        }

        /// <summary>
        /// Forwards to SaveSettings.
        /// </summary>
        public void PrepareOutput()
        {
            SaveSettings();
        }

        public void OnSettingsChanged(object a, System.EventArgs b)
        {
            UpdateManualControls(a, b);
        }

        public void OnOptionsChanged(object a, System.EventArgs b)
        {
            // Option changes re-evaluate the enabled states through UpdateRadioEnabled.
            UpdateRadioEnabled(a, b);
        }

        public void OnSelectFilesClick(object a, System.EventArgs b)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(21756))
            {
                // The list is replaced before the dialog opens, so cancelling the dialog leaves no
                // files selected, even if some were chosen earlier.
                CadDrawingTools4.CadDrawingHelper.FilePaths = new System.Collections.Generic.List<string>();
                this.InputFileDialog.FileName = "";

                this.InputFileDialog.Filter = DecodeUtf32Text11() + GetDrawingLabel() + DecodeUtf32Message();
                InputFileDialog.FilterIndex = 142;
                // With Multiselect on, FileNames returns every chosen path.
                this.InputFileDialog.Multiselect = true;
                if (this.InputFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (string fileName in InputFileDialog.FileNames)
                    {
                        CadDrawingTools4.CadDrawingHelper.FilePaths.Add(fileName);
                    }

                    // For example, picking 3 files shows the GetSelectedCountPrefix text, then
                    // "3", then the GetCodeLabel suffix.
                    this.StatusLabel2.Text = GetSelectedCountPrefix() + InputFileDialog.FileNames.Length.ToString() + GetCodeLabel();
                }
            }
        }

        public void OnFolderChoiceChanged(object a, System.EventArgs b)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(21760))
            {
                // folder starts from the current StatusLabel text, so index 0, an unmatched index,
                // or a cancelled or suppressed dialog keeps the folder already shown. Index 1 uses
                // GetMarkupLabel, 2 the Personal folder, 3 the desktop, and 4 the folder picked in
                // FolderDialog.
                string folder = StatusLabel.Text;
                string personalFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                string desktopFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);

                if (FormatComboBox.SelectedIndex == 1)
                {
                    folder = GetMarkupLabel();
                }
                else if (FormatComboBox.SelectedIndex == 2)
                {
                    folder = personalFolder;
                }
                else if (FormatComboBox.SelectedIndex == 3)
                {
                    folder = desktopFolder;
                }
                else if (FormatComboBox.SelectedIndex == 4 && a.ToString() != GetUtf7Keyword() && FolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Trailing backslashes are trimmed, so a selected path ending in a separator
                    // still compares equal to the plain paths held in personalFolder and
                    // desktopFolder. The dialog opens for index 4 only when the sender is not the
                    // startup marker, because the && evaluates ShowDialog last.
                    folder = FolderDialog.SelectedPath.TrimEnd('\\');
                    // A folder that matches a fixed choice switches the combo to that choice; for
                    // example, picking the desktop through the dialog sets index 3, while any
                    // other folder stays at 4.
                    if (folder == GetMarkupLabel())
                    {
                        FormatComboBox.SelectedIndex = 1;
                    }
                    else if (folder == personalFolder)
                    {
                        FormatComboBox.SelectedIndex = 2;
                    }
                    else if (folder == desktopFolder)
                    {
                        FormatComboBox.SelectedIndex = 3;
                    }
                    else
                    {
                        FormatComboBox.SelectedIndex = 4;
                    }
                }
                // Whenever the gate is on, StatusLabel ends up holding the resolved folder, which
                // OnValidateFieldB later copies to OutputFolder.
                StatusLabel.Text = folder;
            }
        }

        /// <summary>
        /// Thirteen bytes, seven at 0 when gate 21764 is off and six at offset 7, decoded as UTF-7.
        /// </summary>
        public static string GetSubfolderLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21764))
            {
                bytes = new byte[13];
                WriteBytes(bytes, 0, 82, 86, 43, 65, 70, 56, 45);
            }
            WriteBytes(bytes, 7, 99, 104, 107, 68, 119, 103);
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Receives keys before the focused control (because KeyPreview is on) and forwards them to
        /// OnEscapeKeyDown.
        /// </summary>
        public void OnFormKeyDown(object a, System.Windows.Forms.KeyEventArgs b)
        {
            OnEscapeKeyDown(a, b);
        }

        public static string GetYearSuffix()
        {
            byte[] bytes = new byte[] { 49, 0, 57, 0, 54, 0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// The box text is stored in the shared CoordinateText and ParseSimpleExtents parses it.
        /// Any exception cancels the Validating event, which keeps focus in CoordinatesBox, and
        /// shows an error icon with a decoded message. A successful parse leaves CoordinateText set
        /// to the box text.
        /// </summary>
        public void ValidateCoordinates(object a, System.ComponentModel.CancelEventArgs b)
        {
            try
            {
                CadDrawingTools4.CadDrawingHelper.CoordinateText = CoordinatesBox.Text;
                CadDrawingTools4.CadDrawingHelper.ParseSimpleExtents();
            }
            catch
            {
                b.Cancel = true;
                ValidationErrors.SetError(CoordinatesBox, DecodeUtf8Text5());
            }
        }

        public void ReloadTemplates()
        {
            LoadSettings();
        }

        /// <summary>
        /// Builds the same bytes as GetDrawingLabel (20 + 20), decoded as UTF-7.
        /// </summary>
        public static string GetHintLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21768))
            {
                bytes = new byte[40];
                WriteBytes(bytes, 0, 100, 119, 103, 32, 43, 90, 89, 100, 79, 57, 103, 45, 40, 43, 65, 67, 111, 45, 46, 100);
            }
            WriteBytes(bytes, 20, 119, 103, 41, 43, 65, 72, 119, 65, 75, 103, 45, 46, 100, 119, 103, 43, 65, 72, 119, 45);
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Runs the same coordinate check as OnFormValidating.
        /// </summary>
        public void OnFormClosingValidate(object a, System.ComponentModel.CancelEventArgs b)
        {
            ValidateCoordinates(a, b);
        }

        /// <summary>
        /// Seventeen bytes, nine at 0 when gate 21772 is off and eight at offset 9, decoded with
        /// the GetCodePage(170) encoding.
        /// </summary>
        public static string GetFormulaText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21772))
            {
                bytes = new byte[17];
                WriteBytes(bytes, 0, 40, 54, 44, 49, 52, 52, 41, 44, 40);
            }
            WriteBytes(bytes, 9, 52, 50, 49, 44, 50, 57, 55, 41);
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to ValidateNumericValue.
        /// </summary>
        public void OnScaleValidating(object a, System.ComponentModel.CancelEventArgs b)
        {
            ValidateNumericValue(a, b);
        }

        /// <summary>
        /// A help request opens the same link as the two link labels.
        /// </summary>
        public void OnHelpRequested(object a, System.EventArgs b)
        {
            OnOpenHelpLink(a, null);
        }

        /// <summary>
        /// Builds the same bytes as GetDefaultLabel and GetPathLabel (7 + 7), decoded as UTF-7.
        /// </summary>
        public static string GetSaveLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21776))
            {
                bytes = new byte[14];
                WriteBytes(bytes, 0, 82, 86, 43, 65, 70, 56, 45);
            }
            WriteBytes(bytes, 7, 108, 98, 108, 83, 97, 118, 101);
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Fourteen bytes, seven at 0 when gate 21780 is off and seven at offset 7, decoded as
        /// UTF-8.
        /// </summary>
        public static string GetWorkspaceLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(21780))
            {
                bytes = new byte[14];
                WriteBytes(bytes, 0, 82, 86, 95, 116, 120, 116, 82);
            }
            WriteBytes(bytes, 7, 111, 119, 83, 112, 97, 99, 101);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public void OnOpenHelpLink(object a, System.Windows.Forms.LinkLabelLinkClickedEventArgs b)
        {
            // Starts HelpLink.Text through Process.Start; the link arguments are never read, which
            // is why OnHelpRequested can pass null.
            System.Diagnostics.Process.Start(HelpLink.Text);
        }

        // OK: hands the chosen files, the selection window, the output folder and the layout
        // settings to CadDrawingHelper and runs the batch.
        public void OnValidateFieldB(object a, System.EventArgs b)
        {
            // List.TrueForAll returns true for an empty list, so the Count check is what rejects
            // the no-files case. A missing file also stops the run with an AutoCAD alert before
            // anything is copied to the helper.
            if (CadDrawingTools4.CadDrawingHelper.FilePaths.Count == 0 || !CadDrawingTools4.CadDrawingHelper.FilePaths.TrueForAll(System.IO.File.Exists))
            {
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(DecodeTwentyFirstText());
                return;
            }
            // RunLayout reads these static fields, so all of them are set before the call;
            // CustomRadio becomes SelectAllEntities and the combo index becomes SaveMode.
            CadDrawingTools4.CadDrawingHelper.CoordinateText = CoordinatesBox.Text;
            CadDrawingTools4.CadDrawingHelper.OutputFolder = StatusLabel.Text;
            CadDrawingTools4.CadDrawingHelper.SelectAllEntities = CustomRadio.Checked;
            CadDrawingTools4.CadDrawingHelper.StepModulus = Convert.ToInt32(DescriptionBox.Text);
            CadDrawingTools4.CadDrawingHelper.GapX = Convert.ToDouble(OutputNameBox.Text);
            CadDrawingTools4.CadDrawingHelper.GapY = Convert.ToDouble(NumberTextBox.Text);
            CadDrawingTools4.CadDrawingHelper.SaveMode = FormatComboBox.SelectedIndex;
            CadDrawingTools4.CadDrawingHelper.RunLayout();
        }

        /// <summary>
        /// The folder picked here goes into ValueBox, while OnFolderChoiceChanged uses the same
        /// FolderDialog to fill StatusLabel.
        /// </summary>
        public void BrowseFolder(object a, System.EventArgs b)
        {
            if (FolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ValueBox.Text = FolderDialog.SelectedPath;
            }
        }

        /// <summary>
        /// These getters return GetCodePage's result directly, for ids 60002 through 60014 in steps
        /// of 2.
        /// </summary>
        public static string GetPathGroupText()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(60002);
        }

        public static string GetBrowseButtonText()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(60004);
        }

        public static string GetCustomRadioText()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(60006);
        }

        public static string GetFormatItem2()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(60008);
        }

        public static string GetValueText()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(60010);
        }

        public static string GetSelectedCountPrefix()
        {
            // Supplies the text placed before the file count in OnSelectFilesClick.
            return FeatureFlags2.FeatureGate.GetCodePage(60012);
        }

        public static string GetCoordinatesPrefix()
        {
            // Supplies the leading text of the corner string that PickCornerRange writes into
            // CoordinatesBox.
            return FeatureFlags2.FeatureGate.GetCodePage(60014);
        }
    }
}
