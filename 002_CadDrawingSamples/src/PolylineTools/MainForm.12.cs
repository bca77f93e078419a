/*
 * MainForm routes control events to shared handlers and produces strings by decoding fixed byte
 * buffers. Most event handlers forward to class methods such as LoadSettings, SaveSettings,
 * BrowseFolder or a validator, so several events share one behavior. Each static text method fills
 * a byte array, often in two slices through CopyInto, and decodes it as UTF-8, UTF-7, UTF-32 or a
 * code page taken from FeatureGate.GetCodePage. Some handlers do their work only when
 * FeatureFlags2.FeatureGate.IsEnabled returns true for a numeric id, and LoadRegistrySettings
 * fills the form's controls from registry values whose names and defaults come from such text
 * methods.
 */
namespace PolylineTools
{
	using System;
	using System.Text;
	using System.Windows.Forms;

	/// <summary>
	/// Represents a form with its controls and events.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// Copies values into target starting at offset and overwrites what is there. The caller
		/// must keep offset + values.Length within target.Length, or an IndexOutOfRangeException
		/// stops the copy partway. For example, offset 8 with 8 values fills indices 8 through 15
		/// of a 16-byte buffer.
		/// </summary>
		private static void CopyInto(byte[] target, int offset, params byte[] values)
		{
			for (int i = 0; i < values.Length; i++)
			{
				target[offset + i] = values[i];
			}
		}

		/// <summary>
		/// Builds a 16-byte buffer in two 8-byte slices and decodes it with the code page that
		/// GetCodePage(52) returns. The buffer is created and its first slice written only when
		/// gate 20248 is off.
		/// </summary>
		public static string DecodeFirstText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20248))
			{
				bytes = new byte[16];
				CopyInto(bytes, 0, 247, 139, 147, 143, 101, 81, 39, 89);
			}
			// Offset 8 equals the first slice's length, so the two slices meet with no gap or
			// overlap.
			CopyInto(bytes, 8, 142, 78, 158, 91, 112, 101, 1, 255);
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		/// <summary>
		/// BrowseButton and CoordinatesBox are enabled only while CustomRadio is unchecked.
		/// </summary>
		public void OnCustomPathToggled(object sender, EventArgs e)
		{
			BrowseButton.Enabled = !CustomRadio.Checked;
			CoordinatesBox.Enabled = !CustomRadio.Checked;
		}

		public void HandleOptionChanged2(object sender, EventArgs e)
		{
			EnableCheckWithMaster(sender, e);
		}

		/// <summary>
		/// 18-byte buffer in two 9-byte slices, at indices 0 to 8 and 9 to 17, decoded with the
		/// code page for id 52. The first slice depends on gate 20252.
		/// </summary>
		public static string DecodeSecondText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20252))
			{
				bytes = new byte[18];
				CopyInto(bytes, 0, 82, 0, 86, 0, 95, 0, 114, 0, 100);
			}
			CopyInto(bytes, 9, 0, 111, 0, 65, 0, 108, 0, 108, 0);
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		/// <summary>
		/// 20-byte buffer written as two 10-byte slices and decoded with the code page for id 170.
		/// The first slice depends on gate 20256.
		/// </summary>
		public static string DecodeThirdText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20256))
			{
				bytes = new byte[20];
				CopyInto(bytes, 0, 82, 86, 95, 99, 104, 107, 65, 108, 108, 68);
			}
			CopyInto(bytes, 10, 105, 114, 101, 99, 116, 111, 114, 105, 101, 115);
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		public void RefreshSettings()
		{
			LoadSettings();
		}

		public static string DecodeFourthText()
		{
			byte[] bytes = { 41, 44, 40 };
			return Encoding.UTF7.GetString(bytes);
		}

		public void HandleFormLoad(object sender, EventArgs e)
		{
			HandleLoad3(sender, e);
		}

		/// <summary>
		/// Acts only when gate 20260 is on. A checked DefaultModeRadio enables TickButton and
		/// StatusLabel2 and disables the five other controls. An unchecked one reverses all seven.
		/// </summary>
		public void OnPrimaryModeChanged(object sender, EventArgs e)
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(20260))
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

		public static string DecodeFifthText()
		{
			byte[] bytes = { 82, 86, 95, 108, 98, 108, 83, 97, 118, 101 };
			return Encoding.UTF8.GetString(bytes);
		}

		public void OnBrowseRequested(object sender, EventArgs e)
		{
			BrowseFolder(sender, e);
		}

		public void OnPathChanged(object sender, EventArgs e)
		{
			ClearFolderError2(sender, e);
		}

		public void ReloadOptions()
		{
			LoadSettings();
		}

		/// <summary>
		/// Acts only when gate 20264 is on. The shared CadDrawingHelper.FilePaths list is replaced
		/// before the dialog opens, so a cancelled dialog leaves it empty, not holding the previous
		/// selection.
		/// </summary>
		public void OnSelectFilesClick2(object sender, EventArgs e)
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(20264))
			{
				CadDrawingTools4.CadDrawingHelper.FilePaths = new System.Collections.Generic.List<System.String>();
				InputFileDialog.FileName = "";
				InputFileDialog.Filter = DecodeUtf32Text11() + GetDrawingLabel() + DecodeUtf32Message();
				// FilterIndex is one-based and counts pairs in the Filter string set just above.
				InputFileDialog.FilterIndex = 65;
				InputFileDialog.Multiselect = true;
				if (InputFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					foreach (System.String s in InputFileDialog.FileNames)
					{
						CadDrawingTools4.CadDrawingHelper.FilePaths.Add(s);
					}
					// The label shows the number of chosen files between two texts. Choosing 3
					// files gives prefix + "3" + label.
					StatusLabel2.Text = GetSelectedCountPrefix() + InputFileDialog.FileNames.Length.ToString() +
						GetCodeLabel();
				}
			}
		}

		/// <summary>
		/// 18-byte buffer in two 9-byte slices, decoded as UTF-7. The first slice depends on gate
		/// 20268.
		/// </summary>
		public static string DecodeSixthText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20268))
			{
				bytes = new byte[18];
				CopyInto(bytes, 0, 82, 86, 43, 65, 70, 56, 45, 99, 109);
			}
			CopyInto(bytes, 9, 98, 83, 97, 118, 101, 80, 97, 116, 104);
			return Encoding.UTF7.GetString(bytes);
		}

		/// <summary>
		/// 14-byte buffer in two 7-byte slices, decoded as UTF-7. The first slice depends on gate
		/// 20272.
		/// </summary>
		public static string DecodeSeventhText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20272))
			{
				bytes = new byte[14];
				CopyInto(bytes, 0, 82, 86, 43, 65, 70, 56, 45);
			}
			CopyInto(bytes, 7, 108, 98, 108, 83, 97, 118, 101);
			return Encoding.UTF7.GetString(bytes);
		}

		public static string DecodeEighthText()
		{
			byte[] bytes = { 41, 44, 40 };
			return Encoding.UTF7.GetString(bytes);
		}

		public void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			HandleLinkClicked(sender, e);
		}

		public static string DecodeNinthText()
		{
			byte[] bytes = { 50, 52, 48 };
			return Encoding.UTF8.GetString(bytes);
		}

		public static string DecodeTenthText()
		{
			byte[] bytes = { 40 };
			return Encoding.UTF7.GetString(bytes);
		}

		public void ApplyDefaults4()
		{
			LoadSettings();
		}

		public void ClearFolderError2(object sender, EventArgs e)
		{
			// An empty message removes the error icon from ValueBox.
			ValidationErrors.SetError((System.Windows.Forms.Control)(ValueBox), "");
		}

		public void OnSaveClick(object sender, EventArgs e)
		{
			SaveSettings();
		}

		public void SaveSettings2()
		{
			SaveSettings();
		}

		public void OnSecondaryClick(object sender, EventArgs e)
		{
			HandleSecondaryClick(sender, e);
		}

		public void OnOptionToggled(object sender, EventArgs e)
		{
			OnValidateFieldB(sender, e);
		}

		public void OnEscapeKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		/// <summary>
		/// 17-byte buffer: 9 bytes at 0 to 8, then 8 bytes at 9 to 16, decoded as UTF-8.
		/// LoadRegistrySettings uses the result as the default for CoordinatesBox.
		/// </summary>
		public static string DecodeEleventhText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20276))
			{
				bytes = new byte[17];
				CopyInto(bytes, 0, 40, 57, 51, 44, 52, 53, 41, 44, 40);
			}
			CopyInto(bytes, 9, 52, 50, 51, 44, 50, 57, 55, 41);
			return Encoding.UTF8.GetString(bytes);
		}

		public void OnFilterChanged(object sender, EventArgs e)
		{
			OnHiddenActionClick(sender, e);
		}

		public void OnClosingConfirm(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateCoordinates(sender, e);
		}

		/// <summary>
		/// UTF-32 uses four bytes per character, so the 40-byte buffer decodes to 10 characters.
		/// Each 20-byte slice holds five of them.
		/// </summary>
		public static string DecodeTwelfthText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20280))
			{
				bytes = new byte[40];
				CopyInto(bytes, 0, 82, 0, 0, 0, 86, 0, 0, 0, 95, 0, 0, 0, 108, 0, 0, 0, 98, 0, 0, 0);
			}
			CopyInto(bytes, 20, 108, 0, 0, 0, 83, 0, 0, 0, 97, 0, 0, 0, 118, 0, 0, 0, 101, 0, 0, 0);
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// 24-byte buffer in two 12-byte slices, decoded with the code page for id 52. The first
		/// slice depends on gate 20284.
		/// </summary>
		public static string DecodeThirteenthText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20284))
			{
				bytes = new byte[24];
				CopyInto(bytes, 0, 82, 0, 86, 0, 95, 0, 116, 0, 120, 0, 116, 0);
			}
			CopyInto(bytes, 12, 67, 0, 111, 0, 108, 0, 78, 0, 117, 0, 109, 0);
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		public static string DecodeFourteenthText()
		{
			byte[] bytes = { 44 };
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		public void OnBrowseFolderClick(object sender, EventArgs e)
		{
			BrowseFolder(sender, e);
		}

		public void OnDefaultPathClick(object sender, EventArgs e)
		{
			BrowseFolder(sender, e);
		}

		public void LoadDefaults()
		{
			LoadSettings();
		}

		public void OnLogPathChanged(object sender, EventArgs e)
		{
			ClearFolderError2(sender, e);
		}

		public void RefreshFileList()
		{
			LoadSettings();
		}

		public static string DecodeFifteenthText()
		{
			byte[] bytes = { 82, 86, 95, 114, 100, 111, 65, 108, 108 };
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		public static string DecodeSixteenthText()
		{
			byte[] bytes = { 53, 49 };
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Any failed conversion is caught and leaves value at 0. So empty, non-numeric and
		/// out-of-range text are all rejected the same way as a literal 0. For example, "abc"
		/// throws FormatException, value stays 0, focus is kept and the error is shown. "12" or
		/// "-5" pass.
		/// </summary>
		public void ValidateThreshold(object sender, System.ComponentModel.CancelEventArgs e)
		{
			System.Int32 value = 0;
			try
			{
				value = System.Convert.ToInt32(DescriptionBox.Text);
			}
			catch
			{
			}

			if (value == 0)
			{
				e.Cancel = true;
				ValidationErrors.SetError((System.Windows.Forms.Control)(DescriptionBox), DecodeLegacyText16());
			}
		}

		public void OnRefreshClick(object sender, EventArgs e)
		{
			OnFormInitialized(sender, e);
		}

		/// <summary>
		/// 76-byte buffer in two 38-byte slices, decoded as UTF-7. The first slice depends on gate
		/// 20288.
		/// </summary>
		public static string DecodeSeventeenthText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20288))
			{
				bytes = new byte[76];
				CopyInto(bytes, 0,
					72, 75, 69, 89, 43, 65, 70, 56, 45, 67, 85, 82, 82, 69, 78, 84, 43, 65, 70,
					56, 45, 85, 83, 69, 82, 43, 65, 70, 119, 45, 83, 111, 102, 116, 119, 97, 114, 101);
			}
			CopyInto(bytes, 38,
				43, 65, 70, 119, 45, 67, 111, 110, 116, 111, 115, 111, 68, 101, 115, 105, 103, 110,
				43, 65, 70, 119, 45, 68, 114, 97, 119, 105, 110, 103, 67, 111, 109, 98, 105, 110, 101, 114);
			return Encoding.UTF7.GetString(bytes);
		}

		public static string DecodeEighteenthText()
		{
			byte[] bytes = { 82, 86, 95, 99, 104, 107, 68, 120, 102 };
			return Encoding.UTF8.GetString(bytes);
		}

		public void OnApplyClick(object sender, EventArgs e)
		{
			OnFormShown(sender, e);
		}

		/// <summary>
		/// 24 bytes of UTF-32 decode to 6 characters. Each 12-byte slice supplies three of them.
		/// </summary>
		public static string DecodeNineteenthText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20292))
			{
				bytes = new byte[24];
				CopyInto(bytes, 0, 239, 141, 0, 0, 132, 95, 0, 0, 13, 78, 0, 0);
			}
			CopyInto(bytes, 12, 88, 91, 0, 0, 40, 87, 0, 0, 1, 255, 0, 0);
			return Encoding.UTF32.GetString(bytes);
		}

		public static string DecodeTwentiethText()
		{
			byte[] bytes = { 49, 50, 51 };
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		/// <summary>
		/// 50-byte buffer in two 25-byte slices, decoded as UTF-7. The first slice depends on gate
		/// 20296.
		/// </summary>
		public static string DecodeTwentyFirstText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20296))
			{
				bytes = new byte[50];
				CopyInto(bytes, 0,
					43, 98, 75, 70, 110, 67, 87, 74, 43, 85, 106, 66, 87, 47, 108, 57, 105, 90, 89,
					100, 79, 57, 118, 56, 77);
			}
			CopyInto(bytes, 25,
				105, 47, 100, 82, 83, 71, 51, 55, 85, 113, 66, 85, 68, 108, 71, 78, 106, 50, 120,
				106, 89, 118, 56, 66, 45);
			return Encoding.UTF7.GetString(bytes);
		}

		/// <summary>
		/// Runs the same chain as OnApplyClick, which in turn calls OnFormShown.
		/// </summary>
		public void OnCommitClick(object sender, EventArgs e)
		{
			OnApplyClick(sender, e);
		}

		public void OnRestoreClick(object sender, EventArgs e)
		{
			HandleActivated(sender, e);
		}

		/// <summary>
		/// 16 bytes of UTF-32 decode to 4 characters, two from each 8-byte slice.
		/// </summary>
		public static string DecodeTwentySecondText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20300))
			{
				bytes = new byte[16];
				CopyInto(bytes, 0, 32, 0, 0, 0, 42, 78, 0, 0);
			}
			CopyInto(bytes, 8, 135, 101, 0, 0, 246, 78, 0, 0);
			return Encoding.UTF32.GetString(bytes);
		}

		public void OnDeleteClick(object sender, EventArgs e)
		{
			OnSelectFilesClick(sender, e);
		}

		public void OnRevertClick()
		{
			LoadRegistrySettings();
		}

		/// <summary>
		/// Acts only when gate 20304 is on. Registry.GetValue returns the third argument when the
		/// named value is absent, so a fresh install gets these defaults. For example, ValueBox
		/// falls back to the user's desktop folder and FormatComboBox to index 0.
		/// </summary>
		public void LoadRegistrySettings()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(20304))
			{
				DefaultModeRadio.Checked = System.Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeUtf32Folder(), (Object)true));
				// The two radio pairs are kept complementary by setting the second of each pair
				// from the first.
				AlternateOptionRadio.Checked = !DefaultModeRadio.Checked;
				EnableCheck.Checked = System.Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeLegacyText9(), (Object)true));
				AutoOpenCheck.Checked = System.Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeUtf32Text13(), (Object)true));
				OptionCheck.Checked = System.Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, GetWideFolderText(), (Object)false));
				ValueBox.Text = System.Convert.ToString(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeUtf32Text26(), (Object)System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory)));
				CustomRadio.Checked = System.Convert.ToBoolean(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeLegacyText7(), (Object)true));
				FilterNoneRadio.Checked = !CustomRadio.Checked;
				CoordinatesBox.Text = System.Convert.ToString(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, GetRangeValueName(), (Object)DecodeEleventhText()));
				DescriptionBox.Text = System.Convert.ToString(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeUtf7Name(), (Object)GetUtf8DigitText()));
				OutputNameBox.Text = System.Convert.ToString(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeUtf32Constant(), (Object)GetUtf7ZeroText()));
				NumberTextBox.Text = System.Convert.ToString(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeLegacyText18(), (Object)GetCodeText()));
				StatusLabel.Text = System.Convert.ToString(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, GetPathLabel(), ""));
				// The stored integer becomes SelectedIndex directly. A value outside the combo
				// box's item range makes WinForms throw ArgumentOutOfRangeException.
				FormatComboBox.SelectedIndex = ((System.Int32)(System.Convert.ToInt32(Microsoft.Win32.Registry.GetValue(RegistryKeyPath, DecodeUtf7Separator(), (Object)0))));
			}
		}

		public void OnClosingCheck(object sender, System.ComponentModel.CancelEventArgs e)
		{
			OnValidateOutput(sender, e);
		}

		public static string DecodeTwentyThirdText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20308))
			{
				bytes = new byte[12];
				CopyInto(bytes, 0, 82, 86, 95, 116, 120, 116);
			}
			CopyInto(bytes, 6, 70, 111, 108, 100, 101, 114);
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		/// <summary>
		/// 36 bytes of UTF-32 decode to 9 characters. The slices cover indices 0 to 17 and 18 to
		/// 35.
		/// </summary>
		public static string DecodeTwentyFourthText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20312))
			{
				bytes = new byte[36];
				CopyInto(bytes, 0, 82, 0, 0, 0, 86, 0, 0, 0, 95, 0, 0, 0, 99, 0, 0, 0, 104, 0);
			}
			CopyInto(bytes, 18, 0, 0, 107, 0, 0, 0, 68, 0, 0, 0, 120, 0, 0, 0, 102, 0, 0, 0);
			return Encoding.UTF32.GetString(bytes);
		}

		public void OnAddClick(object sender, EventArgs e)
		{
			OnSelectFilesClick(sender, e);
		}

		public void OnFormClosingGuard(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ValidateCoordinates(sender, e);
		}

		/// <summary>
		/// Clears the error that ValidateThreshold sets on DescriptionBox.
		/// </summary>
		public void ClearThresholdError(object sender, EventArgs e)
		{
			ValidationErrors.SetError((System.Windows.Forms.Control)(DescriptionBox), "");
		}

		public void OnSettingsChanged2(object sender, EventArgs e)
		{
			OnHelpRequested(sender, e);
		}

		public void OnCloseClick(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// OnOpenHelpLink receives null in place of link-click event arguments.
		/// </summary>
		public void OnHelpClick(object sender, EventArgs e)
		{
			OnOpenHelpLink(sender, null);
		}

		/// <summary>
		/// Runs the same validator as OnOptionToggled.
		/// </summary>
		public void OnExportClick(object sender, EventArgs e)
		{
			OnValidateFieldB(sender, e);
		}

		/// <summary>
		/// Writes the same bytes as DecodeTwentyThirdText but decodes them as UTF-8 rather than
		/// through a code page.
		/// </summary>
		public static string DecodeTwentyFifthText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20316))
			{
				bytes = new byte[12];
				CopyInto(bytes, 0, 82, 86, 95, 116, 120, 116);
			}
			CopyInto(bytes, 6, 70, 111, 108, 100, 101, 114);
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Saves on this event without changing e.Cancel, so the close is never blocked here.
		/// </summary>
		public void OnFormClosingSave(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SaveSettings();
		}

		public static string DecodeTwentySixthText()
		{
			byte[] bytes = { 50, 56 };
			return Encoding.UTF7.GetString(bytes);
		}

		public static string DecodeTwentySeventhText()
		{
			byte[] bytes = { 41, 44, 40 };
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		public void ResetLayout()
		{
			LoadSettings();
		}

		/// <summary>
		/// 16-byte buffer in two 8-byte slices, decoded as UTF-7. The first slice depends on gate
		/// 20320.
		/// </summary>
		public static string DecodeTwentyEighthText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(20320))
			{
				bytes = new byte[16];
				CopyInto(bytes, 0, 82, 86, 43, 65, 70, 56, 45, 116);
			}
			CopyInto(bytes, 8, 120, 116, 67, 111, 108, 78, 117, 109);
			return Encoding.UTF7.GetString(bytes);
		}
	}
}
