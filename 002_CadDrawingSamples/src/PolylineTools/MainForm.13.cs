/*
 * MainForm's settings dialog: this part handles form set-up, key and button handling, input checks
 * and saving control values to the registry. Static methods rebuild fixed strings from byte
 * arrays, many of them guarded by FeatureGate checks, and decode them as UTF-8, UTF-32, UTF-7 or a
 * code page chosen by FeatureGate.GetCodePage. SaveSettings uses several of these strings as
 * registry value names, and the two DescriptionBox validators use DecodeLegacyText16 as their
 * error text. InitializeForm must run first: it sets up the buttons and key handling, resets the
 * shared FilePaths list, loads settings and then syncs which controls are enabled. Validating
 * handlers set Cancel and an error message, change handlers clear the messages, and many handlers
 * simply forward to other MainForm members.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PolylineTools
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns a fixed string built from 24 bytes and decoded with the encoding whose code page
        /// GetCodePage(52) returns; DecodeLegacyText3, 6 and 18 use the same lookup.
        /// </summary>
        public static string DecodeLegacyText1()
        {
            byte[] bytes = null;
            // The array is created and bytes 0 to 11 are written only on the branch where gate
            // 21096 reports false; bytes 12 to 23 are written after the branch, and the string
            // needs both halves.
            if ((FeatureFlags2.FeatureGate.IsEnabled(21096))) {
            } else {
                bytes = new byte[24];
                bytes[0] = 82;
                bytes[1] = 0;
                bytes[2] = 86;
                bytes[3] = 0;
                bytes[4] = 95;
                bytes[5] = 0;
                bytes[6] = 116;
                bytes[7] = 0;
                bytes[8] = 120;
                bytes[9] = 0;
                bytes[10] = 116;
                bytes[11] = 0;
            }
            bytes[12] = 70;
            bytes[13] = 0;
            bytes[14] = 111;
            bytes[15] = 0;
            bytes[16] = 108;
            bytes[17] = 0;
            bytes[18] = 100;
            bytes[19] = 0;
            bytes[20] = 101;
            bytes[21] = 0;
            bytes[22] = 114;
            bytes[23] = 0;
            // Encoding.GetEncoding throws when the runtime has no encoding for the code page that
            // GetCodePage returns, so this return depends on that value naming an available code
            // page.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Builds an 18-byte UTF-8 sequence in two stages and returns the decoded text; gate 21100
        /// decides whether the array and bytes 0 to 8 are created here.
        /// </summary>
        public static string DecodeUtf8Text2()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21100))) {
            } else {
                bytes = new byte[18];
                bytes[0] = 60;
                bytes[1] = 68;
                bytes[2] = 114;
                bytes[3] = 97;
                bytes[4] = 119;
                bytes[5] = 105;
                bytes[6] = 110;
                bytes[7] = 103;
                bytes[8] = 68;
            }
            bytes[9] = 105;
            bytes[10] = 114;
            bytes[11] = 101;
            bytes[12] = 99;
            bytes[13] = 116;
            bytes[14] = 111;
            bytes[15] = 114;
            bytes[16] = 121;
            bytes[17] = 62;
            // Encoding.UTF8 replaces a malformed byte run with U+FFFD instead of throwing, so a
            // wrong byte in either stage changes the text without any error.
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Decodes 20 bytes with the same GetCodePage(52) encoding as DecodeLegacyText1; gate 21104
        /// covers creation and bytes 0 to 9, and bytes 10 to 19 follow the branch.
        /// </summary>
        public static string DecodeLegacyText3()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21104))) {
            } else {
                bytes = new byte[20];
                bytes[0] = 82;
                bytes[1] = 0;
                bytes[2] = 86;
                bytes[3] = 0;
                bytes[4] = 95;
                bytes[5] = 0;
                bytes[6] = 114;
                bytes[7] = 0;
                bytes[8] = 100;
                bytes[9] = 0;
            }
            bytes[10] = 111;
            bytes[11] = 0;
            bytes[12] = 70;
            bytes[13] = 0;
            bytes[14] = 105;
            bytes[15] = 0;
            bytes[16] = 108;
            bytes[17] = 0;
            bytes[18] = 101;
            bytes[19] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Load handler that leaves all start-up work to OnFormInitialized.
        /// </summary>
        public void HandleLoad2(object sender, System.EventArgs e)
        {
            OnFormInitialized(sender, e);
        }

        /// <summary>
        /// First step of a two-step chain: HandleKeyDownInternal passes the event on to
        /// OnEscapeKeyDown, the same target HandleKeyDownPreview calls directly. InitializeForm
        /// sets KeyPreview, so the form sees these keys before the focused control does.
        /// </summary>
        public void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            HandleKeyDownInternal(sender, e);
        }

        /// <summary>
        /// Public entry for saving the current control values; nothing is written unless gate 21120
        /// is enabled inside SaveSettings.
        /// </summary>
        public void HandleSaveRequest()
        {
            SaveSettings();
        }

        /// <summary>
        /// UTF-32 uses four bytes per character, so these 36 bytes decode to 9 characters; gate
        /// 21108 guards creation of the array and bytes 0 to 17.
        /// </summary>
        public static string DecodeUtf32Text4()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21108))) {
            } else {
                bytes = new byte[36];
                bytes[0] = 82;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 86;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 95;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 114;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 100;
                bytes[17] = 0;
            }
            // The split falls inside the fifth four-byte group: bytes 16 and 17 come from the
            // branch and bytes 18 and 19 from here, so that one character needs both parts.
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 111;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            bytes[24] = 65;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 108;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 108;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Returns 24 bytes decoded as UTF-8; bytes 0 to 11 and the array itself depend on gate
        /// 21112, and bytes 12 to 23 follow the branch.
        /// </summary>
        public static string DecodeUtf8Text5()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21112))) {
            } else {
                bytes = new byte[24];
                bytes[0] = 232;
                bytes[1] = 190;
                bytes[2] = 147;
                bytes[3] = 229;
                bytes[4] = 133;
                bytes[5] = 165;
                bytes[6] = 231;
                bytes[7] = 154;
                bytes[8] = 132;
                bytes[9] = 232;
                bytes[10] = 140;
                bytes[11] = 131;
            }
            bytes[12] = 229;
            bytes[13] = 155;
            bytes[14] = 180;
            bytes[15] = 230;
            bytes[16] = 156;
            bytes[17] = 137;
            bytes[18] = 232;
            bytes[19] = 175;
            bytes[20] = 175;
            bytes[21] = 239;
            bytes[22] = 188;
            bytes[23] = 129;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Hands the key event straight to OnEscapeKeyDown. Because InitializeForm sets
        /// CancelButton to null, Escape is not tied to any button, and this path is what responds
        /// to it.
        /// </summary>
        public void HandleKeyDownPreview(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnEscapeKeyDown(sender, e);
        }

        /// <summary>
        /// Start-up refresh that goes through RefreshDisplay, which only calls LoadSettings.
        /// </summary>
        public void RefreshOnStart()
        {
            RefreshDisplay();
        }

        /// <summary>
        /// Validating handler for DescriptionBox that rejects exactly one value, 136.
        /// </summary>
        public void ValidateValueTextBox(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 6 is kept when Convert.ToInt32 throws, so empty text, letters or an out-of-range
            // entry such as "99999999999" leave value at 6 and are accepted.
            int value = 6;
            try {
                value = Convert.ToInt32(DescriptionBox.Text);
            } catch {
            }
            // Example: "136" parses to 136, sets Cancel, which keeps focus in DescriptionBox, and
            // shows the DecodeLegacyText16 message. "135" or "abc" pass with no message.
            if (value == 136) {
                e.Cancel = true;
                ValidationErrors.SetError(DescriptionBox, DecodeLegacyText16());
            }
        }

        /// <summary>
        /// Decodes 28 bytes with the GetCodePage(52) encoding; gate 21116 covers creation and bytes
        /// 0 to 13, the same 14-and-14 split that DecodeLegacyText18 uses.
        /// </summary>
        public static string DecodeLegacyText6()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21116))) {
            } else {
                bytes = new byte[28];
                bytes[0] = 82;
                bytes[1] = 0;
                bytes[2] = 86;
                bytes[3] = 0;
                bytes[4] = 95;
                bytes[5] = 0;
                bytes[6] = 116;
                bytes[7] = 0;
                bytes[8] = 120;
                bytes[9] = 0;
                bytes[10] = 116;
                bytes[11] = 0;
                bytes[12] = 67;
                bytes[13] = 0;
            }
            bytes[14] = 111;
            bytes[15] = 0;
            bytes[16] = 108;
            bytes[17] = 0;
            bytes[18] = 83;
            bytes[19] = 0;
            bytes[20] = 112;
            bytes[21] = 0;
            bytes[22] = 97;
            bytes[23] = 0;
            bytes[24] = 99;
            bytes[25] = 0;
            bytes[26] = 101;
            bytes[27] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Decodes nine bytes with the GetCodePage(170) encoding and has no gate.
        /// DecodeLegacyText17 builds the same bytes with the same code page, so the two return
        /// equal strings. SaveSettings uses this one as the value name for CustomRadio.
        /// </summary>
        public static string DecodeLegacyText7()
        {
            byte[] bytes;
            bytes = new byte[9];
            bytes[0] = 82;
            bytes[1] = 86;
            bytes[2] = 95;
            bytes[3] = 114;
            bytes[4] = 100;
            bytes[5] = 111;
            bytes[6] = 65;
            bytes[7] = 108;
            bytes[8] = 108;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Clears the message on OutputNameBox, which ClearSecondError also does.
        /// </summary>
        public void ClearPathError4(object sender, System.EventArgs e)
        {
            ValidationErrors.SetError(OutputNameBox, "");
        }

        /// <summary>
        /// Only closes the form; saving on close is left to HandleFormClosed.
        /// </summary>
        public void HandleCloseClick(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Second step of the HandleKeyDown chain, ending at OnEscapeKeyDown.
        /// </summary>
        public void HandleKeyDownInternal(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            OnEscapeKeyDown(sender, e);
        }

        /// <summary>
        /// Writes twelve control values under RegistryKeyPath, but only when gate 21120 is enabled;
        /// when it is not, the method stores nothing and returns.
        /// </summary>
        public void SaveSettings()
        {
            if ((FeatureFlags2.FeatureGate.IsEnabled(21120))) {
                // With RegistryValueKind.String each value is stored as its text form, so a
                // checked box becomes "True" or "False". Registry.SetValue also creates the key
                // under RegistryKeyPath if it is not there yet.
                Registry.SetValue(RegistryKeyPath, DecodeUtf32Folder(), DefaultModeRadio.Checked, RegistryValueKind.String);
                Registry.SetValue(RegistryKeyPath, DecodeLegacyText9(), EnableCheck.Checked, RegistryValueKind.String);
                Registry.SetValue(RegistryKeyPath, DecodeUtf32Text13(), AutoOpenCheck.Checked, RegistryValueKind.String);
                Registry.SetValue(RegistryKeyPath, GetWideFolderText(), OptionCheck.Checked, RegistryValueKind.String);
                Registry.SetValue(RegistryKeyPath, DecodeUtf32Text26(), ValueBox.Text, RegistryValueKind.String);
                // Each value name comes from a decode method, so editing one of those byte tables
                // writes the setting under a different name.
                Registry.SetValue(RegistryKeyPath, DecodeLegacyText7(), CustomRadio.Checked, RegistryValueKind.String);
                Registry.SetValue(RegistryKeyPath, GetRangeValueName(), CoordinatesBox.Text, RegistryValueKind.String);
                Registry.SetValue(RegistryKeyPath, DecodeUtf7Name(), DescriptionBox.Text, RegistryValueKind.String);
                Registry.SetValue(RegistryKeyPath, DecodeUtf32Constant(), OutputNameBox.Text, RegistryValueKind.String);
                Registry.SetValue(RegistryKeyPath, DecodeLegacyText18(), NumberTextBox.Text, RegistryValueKind.String);
                Registry.SetValue(RegistryKeyPath, GetPathLabel(), StatusLabel.Text, RegistryValueKind.String);
                // SelectedIndex is stored as text too: the first item is written as "0" and no
                // selection as "-1".
                Registry.SetValue(RegistryKeyPath, DecodeUtf7Separator(), FormatComboBox.SelectedIndex, RegistryValueKind.String);
            }
        }

        /// <summary>
        /// Browse click handler; BrowseFolder does the work.
        /// </summary>
        public void HandleBrowse(object sender, System.EventArgs e)
        {
            BrowseFolder(sender, e);
        }

        /// <summary>
        /// Clears the message that ValidateNameField and ValidateValueTextBox put on
        /// DescriptionBox; HandleChangedC reaches it.
        /// </summary>
        public void ClearValueError(object sender, System.EventArgs e)
        {
            ValidationErrors.SetError(DescriptionBox, "");
        }

        /// <summary>
        /// Keeps BrowseButton and CoordinatesBox enabled only while CustomRadio is unchecked.
        /// Checking CustomRadio disables both and unchecking enables them again. InitializeForm and
        /// HandleCustomCheck call it.
        /// </summary>
        public void UpdateRadioEnabled(object sender, System.EventArgs e)
        {
            BrowseButton.Enabled = (CustomRadio.Checked == false);
            CoordinatesBox.Enabled = (CustomRadio.Checked == false);
        }

        public void HandleCustomCheck(object sender, System.EventArgs e)
        {
            UpdateRadioEnabled(sender, e);
        }

        /// <summary>
        /// Forwards to ValidatePath, as ValidateBrowse and ValidateCloseRequest also do.
        /// </summary>
        public void ValidatePathClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidatePath(sender, e);
        }

        /// <summary>
        /// Load-time set-up. The order matters: the enable-state updates at the end read the
        /// control values that LoadSettings has just applied.
        /// </summary>
        public void InitializeForm(object sender, System.EventArgs e)
        {
            // Enter triggers OkButton. CancelButton stays null, so Escape is bound to no button
            // and reaches OnEscapeKeyDown through KeyPreview.
            AcceptButton = OkButton;
            CancelButton = null;
            KeyPreview = true;
            // Without this, clicking CloseButton would first run the focused control's Validating
            // handler. A handler that sets Cancel, such as ValidateNameField on empty text, would
            // keep focus there and block the click.
            CloseButton.CausesValidation = false;
            // When the form is shown as a modal dialog, clicking a button that has a DialogResult
            // closes it and hands that result back to the ShowDialog caller.
            OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // Each start-up gives CadDrawingHelper a new empty FilePaths list, so any paths
            // collected before this form opened are dropped.
            CadDrawingTools4.CadDrawingHelper.FilePaths = new List<string>();
            LoadSettings();
            LoadSettings();
            StatusLabel2.Text = "";
            UpdateRadioEnabled(sender, e);
            UpdateManualControls(sender, e);
            // The string returned by GetUtf7Keyword is passed as the sender argument instead of a
            // control.
            OnFolderChoiceChanged(GetUtf7Keyword(), e);
        }

        /// <summary>
        /// Decodes nine bytes as UTF-8 with no gate; it differs from DecodeLegacyText9 only in its
        /// last two bytes and its encoding.
        /// </summary>
        public static string DecodeUtf8Text8()
        {
            byte[] bytes;
            bytes = new byte[9];
            bytes[0] = 82;
            bytes[1] = 86;
            bytes[2] = 95;
            bytes[3] = 99;
            bytes[4] = 104;
            bytes[5] = 107;
            bytes[6] = 68;
            bytes[7] = 120;
            bytes[8] = 102;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Forwards the click to HandleRefresh.
        /// </summary>
        public void HandleControlClick(object sender, System.EventArgs e)
        {
            HandleRefresh(sender, e);
        }

        /// <summary>
        /// Decodes nine bytes with the GetCodePage(170) encoding, the same lookup as
        /// DecodeLegacyText7, 16, 17 and 23; SaveSettings uses the result as the value name for
        /// EnableCheck.
        /// </summary>
        public static string DecodeLegacyText9()
        {
            byte[] bytes;
            bytes = new byte[9];
            bytes[0] = 82;
            bytes[1] = 86;
            bytes[2] = 95;
            bytes[3] = 99;
            bytes[4] = 104;
            bytes[5] = 107;
            bytes[6] = 68;
            bytes[7] = 119;
            bytes[8] = 103;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to ValidateCoordinates.
        /// </summary>
        public void ValidateFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateCoordinates(sender, e);
        }

        /// <summary>
        /// Forces EnableCheck on whenever AutoOpenCheck is off, so after this runs the two are
        /// never both unchecked; if AutoOpenCheck is on, EnableCheck is left as it is.
        /// </summary>
        public void EnableCheckWithMaster(object sender, System.EventArgs e)
        {
            if (AutoOpenCheck.Checked == false) {
                EnableCheck.Checked = true;
            }
        }

        /// <summary>
        /// Validating handler for DescriptionBox that accepts any integer except zero, negative
        /// numbers included.
        /// </summary>
        public void ValidateNameField(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 0 survives a failed parse, so empty, non-numeric and "0" input are all refused.
            int value = 0;
            try {
                value = Convert.ToInt32(DescriptionBox.Text);
            } catch {
            }
            // Example: "12" and "-3" pass. "0", "" and "1.5" (Convert.ToInt32 rejects decimals)
            // set Cancel, which keeps focus in the box, and show the DecodeLegacyText16 message.
            if (value == 0) {
                e.Cancel = true;
                ValidationErrors.SetError(DescriptionBox, DecodeLegacyText16());
            }
        }

        /// <summary>
        /// Public wrapper around LoadSettings.
        /// </summary>
        public void HandleLoadSettings()
        {
            LoadSettings();
        }

        /// <summary>
        /// Returns 24 bytes decoded as UTF-8; gate 21124 controls creation of the array and bytes 0
        /// to 11, and bytes 12 to 23 follow the branch.
        /// </summary>
        public static string DecodeUtf8Text10()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21124))) {
            } else {
                bytes = new byte[24];
                bytes[0] = 232;
                bytes[1] = 175;
                bytes[2] = 183;
                bytes[3] = 232;
                bytes[4] = 190;
                bytes[5] = 147;
                bytes[6] = 229;
                bytes[7] = 133;
                bytes[8] = 165;
                bytes[9] = 229;
                bytes[10] = 164;
                bytes[11] = 167;
            }
            bytes[12] = 228;
            bytes[13] = 186;
            bytes[14] = 142;
            bytes[15] = 229;
            bytes[16] = 174;
            bytes[17] = 158;
            bytes[18] = 230;
            bytes[19] = 149;
            bytes[20] = 176;
            bytes[21] = 239;
            bytes[22] = 188;
            bytes[23] = 129;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// 128 bytes of UTF-32 decode to 32 characters; gate 21128 covers creation and the first 64
        /// bytes (sixteen characters), and the block after the branch supplies the other sixteen.
        /// </summary>
        public static string DecodeUtf32Text11()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21128))) {
            } else {
                bytes = new byte[128];
                bytes[0] = 64;
                bytes[1] = 98;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 9;
                bytes[5] = 103;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 135;
                bytes[9] = 101;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 246;
                bytes[13] = 78;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 32;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 40;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
                bytes[24] = 42;
                bytes[25] = 0;
                bytes[26] = 0;
                bytes[27] = 0;
                bytes[28] = 46;
                bytes[29] = 0;
                bytes[30] = 0;
                bytes[31] = 0;
                bytes[32] = 100;
                bytes[33] = 0;
                bytes[34] = 0;
                bytes[35] = 0;
                bytes[36] = 119;
                bytes[37] = 0;
                bytes[38] = 0;
                bytes[39] = 0;
                bytes[40] = 103;
                bytes[41] = 0;
                bytes[42] = 0;
                bytes[43] = 0;
                bytes[44] = 59;
                bytes[45] = 0;
                bytes[46] = 0;
                bytes[47] = 0;
                bytes[48] = 32;
                bytes[49] = 0;
                bytes[50] = 0;
                bytes[51] = 0;
                bytes[52] = 42;
                bytes[53] = 0;
                bytes[54] = 0;
                bytes[55] = 0;
                bytes[56] = 46;
                bytes[57] = 0;
                bytes[58] = 0;
                bytes[59] = 0;
                bytes[60] = 100;
                bytes[61] = 0;
                bytes[62] = 0;
                bytes[63] = 0;
            }
            // Byte 64 starts the seventeenth four-byte group, so each part holds only whole
            // characters.
            bytes[64] = 120;
            bytes[65] = 0;
            bytes[66] = 0;
            bytes[67] = 0;
            bytes[68] = 102;
            bytes[69] = 0;
            bytes[70] = 0;
            bytes[71] = 0;
            bytes[72] = 41;
            bytes[73] = 0;
            bytes[74] = 0;
            bytes[75] = 0;
            bytes[76] = 124;
            bytes[77] = 0;
            bytes[78] = 0;
            bytes[79] = 0;
            bytes[80] = 42;
            bytes[81] = 0;
            bytes[82] = 0;
            bytes[83] = 0;
            bytes[84] = 46;
            bytes[85] = 0;
            bytes[86] = 0;
            bytes[87] = 0;
            bytes[88] = 100;
            bytes[89] = 0;
            bytes[90] = 0;
            bytes[91] = 0;
            bytes[92] = 119;
            bytes[93] = 0;
            bytes[94] = 0;
            bytes[95] = 0;
            bytes[96] = 103;
            bytes[97] = 0;
            bytes[98] = 0;
            bytes[99] = 0;
            bytes[100] = 59;
            bytes[101] = 0;
            bytes[102] = 0;
            bytes[103] = 0;
            bytes[104] = 42;
            bytes[105] = 0;
            bytes[106] = 0;
            bytes[107] = 0;
            bytes[108] = 46;
            bytes[109] = 0;
            bytes[110] = 0;
            bytes[111] = 0;
            bytes[112] = 100;
            bytes[113] = 0;
            bytes[114] = 0;
            bytes[115] = 0;
            bytes[116] = 120;
            bytes[117] = 0;
            bytes[118] = 0;
            bytes[119] = 0;
            bytes[120] = 102;
            bytes[121] = 0;
            bytes[122] = 0;
            bytes[123] = 0;
            bytes[124] = 124;
            bytes[125] = 0;
            bytes[126] = 0;
            bytes[127] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// 48 bytes of UTF-32 give 12 characters; gate 21132 covers creation and the first six
        /// characters, bytes 0 to 23.
        /// </summary>
        public static string DecodeUtf32Text12()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21132))) {
            } else {
                bytes = new byte[48];
                bytes[0] = 82;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 86;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 95;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 116;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 120;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 116;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
            }
            bytes[24] = 67;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 111;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 108;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 78;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 117;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 109;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to ClearNumericError.
        /// </summary>
        public void HandleChangedA(object sender, System.EventArgs e)
        {
            ClearNumericError(sender, e);
        }

        /// <summary>
        /// Forwards to ValidateNumericValue, which decides whether Cancel is set.
        /// </summary>
        public void ValidateChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateNumericValue(sender, e);
        }

        /// <summary>
        /// Forwards to ClearNameError.
        /// </summary>
        public void HandleChangedB(object sender, System.EventArgs e)
        {
            ClearNameError(sender, e);
        }

        /// <summary>
        /// 36 UTF-32 bytes, 9 characters, with gate 21136 on the first 18 bytes; SaveSettings uses
        /// the result as the value name for AutoOpenCheck.
        /// </summary>
        public static string DecodeUtf32Text13()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21136))) {
            } else {
                bytes = new byte[36];
                bytes[0] = 82;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 86;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 95;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 99;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 104;
                bytes[17] = 0;
            }
            // As in DecodeUtf32Text4, the split cuts the fifth character in two, so bytes 18 and
            // 19 finish the group that began at byte 16.
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 107;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            bytes[24] = 68;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 120;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 102;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to ClearValueError, which clears DescriptionBox.
        /// </summary>
        public void HandleChangedC(object sender, System.EventArgs e)
        {
            ClearValueError(sender, e);
        }

        /// <summary>
        /// Clears the DescriptionBox message, not a path control, the same effect as
        /// ClearValueError and ClearNameError2.
        /// </summary>
        public void ClearPathError2(object sender, System.EventArgs e)
        {
            ValidationErrors.SetError(DescriptionBox, "");
        }

        /// <summary>
        /// Clears the message on CoordinatesBox.
        /// </summary>
        public void ClearCustomError(object sender, System.EventArgs e)
        {
            ValidationErrors.SetError(CoordinatesBox, "");
        }

        /// <summary>
        /// Four UTF-32 bytes make exactly one character; there is no gate.
        /// </summary>
        public static string DecodeUtf32Text14()
        {
            byte[] bytes;
            bytes = new byte[4];
            bytes[0] = 41;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Decodes nine fixed bytes as UTF-8 with no gate.
        /// </summary>
        public static string DecodeUtf8Text15()
        {
            byte[] bytes;
            bytes = new byte[9];
            bytes[0] = 77;
            bytes[1] = 121;
            bytes[2] = 86;
            bytes[3] = 101;
            bytes[4] = 114;
            bytes[5] = 115;
            bytes[6] = 105;
            bytes[7] = 111;
            bytes[8] = 110;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Builds the error text used by ValidateNameField and ValidateValueTextBox: 19 bytes
        /// decoded with the GetCodePage(170) encoding, with gate 21140 controlling creation and
        /// bytes 0 to 9.
        /// </summary>
        public static string DecodeLegacyText16()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21140))) {
            } else {
                bytes = new byte[19];
                bytes[0] = 199;
                bytes[1] = 235;
                bytes[2] = 202;
                bytes[3] = 228;
                bytes[4] = 200;
                bytes[5] = 235;
                bytes[6] = 180;
                bytes[7] = 243;
                bytes[8] = 211;
                bytes[9] = 218;
            }
            // Bytes 10 to 18 come after the branch. With a multi-byte code page one character can
            // take two bytes, so the text may have fewer than 19 characters.
            bytes[10] = 48;
            bytes[11] = 181;
            bytes[12] = 196;
            bytes[13] = 213;
            bytes[14] = 251;
            bytes[15] = 202;
            bytes[16] = 253;
            bytes[17] = 163;
            bytes[18] = 161;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Same nine bytes and code page as DecodeLegacyText7, so both return the same string.
        /// </summary>
        public static string DecodeLegacyText17()
        {
            byte[] bytes;
            bytes = new byte[9];
            bytes[0] = 82;
            bytes[1] = 86;
            bytes[2] = 95;
            bytes[3] = 114;
            bytes[4] = 100;
            bytes[5] = 111;
            bytes[6] = 65;
            bytes[7] = 108;
            bytes[8] = 108;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Saves on close through SaveSettings, which still depends on gate 21120.
        /// </summary>
        public void HandleFormClosed(object sender, System.EventArgs e)
        {
            SaveSettings();
        }

        /// <summary>
        /// Refresh here only means reloading the settings.
        /// </summary>
        public void RefreshDisplay()
        {
            LoadSettings();
        }

        /// <summary>
        /// Radio change handler that forwards to UpdateManualControls.
        /// </summary>
        public void HandleRadioChanged(object sender, System.EventArgs e)
        {
            UpdateManualControls(sender, e);
        }

        /// <summary>
        /// Forwards to ClearPathError.
        /// </summary>
        public void HandleTextChanged2(object sender, System.EventArgs e)
        {
            ClearPathError(sender, e);
        }

        /// <summary>
        /// Decodes 28 bytes with the GetCodePage(52) encoding; gate 21144 covers creation and bytes
        /// 0 to 13. SaveSettings uses the result as the value name for NumberTextBox.
        /// </summary>
        public static string DecodeLegacyText18()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21144))) {
            } else {
                bytes = new byte[28];
                bytes[0] = 82;
                bytes[1] = 0;
                bytes[2] = 86;
                bytes[3] = 0;
                bytes[4] = 95;
                bytes[5] = 0;
                bytes[6] = 116;
                bytes[7] = 0;
                bytes[8] = 120;
                bytes[9] = 0;
                bytes[10] = 116;
                bytes[11] = 0;
                bytes[12] = 82;
                bytes[13] = 0;
            }
            bytes[14] = 111;
            bytes[15] = 0;
            bytes[16] = 119;
            bytes[17] = 0;
            bytes[18] = 83;
            bytes[19] = 0;
            bytes[20] = 112;
            bytes[21] = 0;
            bytes[22] = 97;
            bytes[23] = 0;
            bytes[24] = 99;
            bytes[25] = 0;
            bytes[26] = 101;
            bytes[27] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Eight UTF-32 bytes make two characters; there is no gate.
        /// </summary>
        public static string DecodeUtf32Text19()
        {
            byte[] bytes;
            bytes = new byte[8];
            bytes[0] = 57;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 56;
            bytes[5] = 0;
            bytes[6] = 0;
            bytes[7] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Decodes eight fixed bytes as UTF-8.
        /// </summary>
        public static string DecodeUtf8Text20()
        {
            byte[] bytes;
            bytes = new byte[8];
            bytes[0] = 70;
            bytes[1] = 114;
            bytes[2] = 111;
            bytes[3] = 109;
            bytes[4] = 70;
            bytes[5] = 111;
            bytes[6] = 114;
            bytes[7] = 109;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Forwards to ValidatePath.
        /// </summary>
        public void ValidateBrowse(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidatePath(sender, e);
        }

        /// <summary>
        /// Decodes three bytes as UTF-7 with no gate.
        /// </summary>
        public static string DecodeUtf7Text21()
        {
            byte[] bytes;
            bytes = new byte[3];
            bytes[0] = 41;
            bytes[1] = 44;
            bytes[2] = 40;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Clears the DescriptionBox message.
        /// </summary>
        public void ClearNameError2(object sender, System.EventArgs e)
        {
            ValidationErrors.SetError(DescriptionBox, "");
        }

        /// <summary>
        /// Clears the OutputNameBox message, as ClearPathError4 does.
        /// </summary>
        public void ClearSecondError(object sender, System.EventArgs e)
        {
            ValidationErrors.SetError(OutputNameBox, "");
        }

        /// <summary>
        /// Returns 18 bytes decoded as UTF-8; gate 21148 controls creation and bytes 0 to 8, and
        /// bytes 9 to 17 follow the branch.
        /// </summary>
        public static string DecodeUtf8Text22()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21148))) {
            } else {
                bytes = new byte[18];
                bytes[0] = 232;
                bytes[1] = 183;
                bytes[2] = 175;
                bytes[3] = 229;
                bytes[4] = 190;
                bytes[5] = 132;
                bytes[6] = 228;
                bytes[7] = 184;
                bytes[8] = 141;
            }
            bytes[9] = 229;
            bytes[10] = 173;
            bytes[11] = 152;
            bytes[12] = 229;
            bytes[13] = 156;
            bytes[14] = 168;
            bytes[15] = 239;
            bytes[16] = 188;
            bytes[17] = 129;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Decodes 22 bytes with the GetCodePage(170) encoding; gate 21152 covers creation and
        /// bytes 0 to 10, and bytes 11 to 21 follow the branch.
        /// </summary>
        public static string DecodeLegacyText23()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21152))) {
            } else {
                bytes = new byte[22];
                bytes[0] = 100;
                bytes[1] = 119;
                bytes[2] = 103;
                bytes[3] = 32;
                bytes[4] = 206;
                bytes[5] = 196;
                bytes[6] = 188;
                bytes[7] = 254;
                bytes[8] = 40;
                bytes[9] = 42;
                bytes[10] = 46;
            }
            bytes[11] = 100;
            bytes[12] = 119;
            bytes[13] = 103;
            bytes[14] = 41;
            bytes[15] = 124;
            bytes[16] = 42;
            bytes[17] = 46;
            bytes[18] = 100;
            bytes[19] = 119;
            bytes[20] = 103;
            bytes[21] = 124;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to ValidatePath.
        /// </summary>
        public void ValidateCloseRequest(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidatePath(sender, e);
        }

        /// <summary>
        /// Calls LoadSettings and does nothing else.
        /// </summary>
        public void ApplyDefaults3()
        {
            LoadSettings();
        }

        /// <summary>
        /// Decodes 13 bytes as UTF-7, where one character can take several bytes, so the text can
        /// be shorter than 13; gate 21156 covers creation and bytes 0 to 6.
        /// </summary>
        public static string DecodeUtf7Text24()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21156))) {
            } else {
                bytes = new byte[13];
                bytes[0] = 82;
                bytes[1] = 86;
                bytes[2] = 43;
                bytes[3] = 65;
                bytes[4] = 70;
                bytes[5] = 56;
                bytes[6] = 45;
            }
            bytes[7] = 99;
            bytes[8] = 104;
            bytes[9] = 107;
            bytes[10] = 68;
            bytes[11] = 120;
            bytes[12] = 102;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Decodes 15 bytes as UTF-7; gate 21160 covers creation and bytes 0 to 7, and bytes 8 to
        /// 14 follow the branch.
        /// </summary>
        public static string DecodeUtf7Text25()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21160))) {
            } else {
                bytes = new byte[15];
                bytes[0] = 82;
                bytes[1] = 86;
                bytes[2] = 43;
                bytes[3] = 65;
                bytes[4] = 70;
                bytes[5] = 56;
                bytes[6] = 45;
                bytes[7] = 116;
            }
            bytes[8] = 120;
            bytes[9] = 116;
            bytes[10] = 82;
            bytes[11] = 97;
            bytes[12] = 110;
            bytes[13] = 103;
            bytes[14] = 101;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// 48 UTF-32 bytes give 12 characters, with gate 21164 on the first 24 bytes; SaveSettings
        /// uses the result as the value name for ValueBox.
        /// </summary>
        public static string DecodeUtf32Text26()
        {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(21164))) {
            } else {
                bytes = new byte[48];
                bytes[0] = 82;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 86;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 95;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 116;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 120;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 116;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
            }
            bytes[24] = 70;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 111;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 108;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 100;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 101;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 114;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Decodes one fixed byte as UTF-8.
        /// </summary>
        public static string DecodeUtf8Text27()
        {
            byte[] bytes;
            bytes = new byte[1];
            bytes[0] = 44;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
    }
}
