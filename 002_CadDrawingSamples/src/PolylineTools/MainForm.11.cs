/*
 * Builds a fixed-size WinForms dialog for MainForm and adds a few static helpers that return
 * caption strings or start work elsewhere. InitializeComponent4 creates the controls, sets their
 * properties, wires their event handlers and lays out the form, but only when feature gate 20024
 * is enabled. If the gate is off, the method leaves the form as it was. The byte-array helpers
 * each turn a fixed byte array into text using an encoding whose name FeatureGate.GetCodePage
 * returns for a numeric key, so their output depends on that lookup. InsertTextIntoModelSpace,
 * gated by 20028, writes one text entity into the active drawing's model space inside a single
 * transaction.
 */
#region
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using FeatureFlags2;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
#endregion

namespace PolylineTools
{
    public partial class MainForm : System.Windows.Forms.Form
    {
		/// <summary>
		/// Produces one string from an 80-byte buffer made of two 40-byte halves. It decodes the
		/// whole buffer in one call, so the result is the head's text followed by the tail's text
		/// under the same encoding.
		/// </summary>
		public static string BuildFormatString()
		{
			// The buffer starts as null and is allocated only in the branch below, so whether the
			// buffer and its head exist depends on gate 20020 being off.
			byte[] bytes = null;
			if (!FeatureGate.IsEnabled(20020))
			{
				// Sized to hold both halves: the head fills offsets 0 to 39 and the tail fills
				// offsets 40 to 79.
				bytes = new byte[80];
				byte[] head = new byte[40]{123,0,92,0,70,0,103,0,100,0,116,0,59,0,106,0,125,0,37,0,37,0,118,0,123,0,92,0,70,0,103,0,100,0,116,0,59,0,110,0};
				// Copies all 40 head bytes to the start of the buffer, leaving offsets 40 to 79
				// for the tail.
				Array.Copy(head, 0, bytes, 0, 40);
			}
			byte[] tail = new byte[40]{125,0,50,0,51,0,48,0,46,0,49,0,55,0,56,0,37,0,37,0,118,0,37,0,37,0,118,0,37,0,37,0,118,0,37,0,37,0,118,0};
			// Places the tail right after the head, at offset 40. Since 40 + 40 = 80, it fills the
			// buffer exactly to its allocated length with no unused bytes.
			Array.Copy(tail, 0, bytes, 40, 40);
			// Key 52 selects the encoding name. GetDecodedLabel and GetCodeText pass the same key,
			// so all three decode with whatever encoding that key maps to.
			return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		/// <summary>
		/// Static entry point that only forwards to CadDrawingTools4.CadDrawingHelper.RunLayout; it
		/// reads and changes no state of this form.
		/// </summary>
		public static void Launch()
		{
			CadDrawingTools4.CadDrawingHelper.RunLayout();
		}
		/// <summary>
		/// Returns a short label decoded from a fixed ten-byte array.
		/// </summary>
		public static string GetDecodedLabel()
		{
			byte[] bytes = new byte[10]{133,95,8,84,118,94,135,101,246,78};
			// Uses the encoding looked up under key 52, the same one BuildFormatString uses; the
			// characters produced from these bytes depend on that encoding.
			return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		/// <summary>
		/// Static wrapper with no logic of its own: it calls RunPitStep and returns.
		/// </summary>
		public static void ShowTextDialog()
		{
			RunPitStep();
		}
        /// <summary>
        /// Builds the dialog in the order WinForms designer code relies on. It creates every
        /// component, suspends layout, sets properties and handlers, adds controls to their
        /// containers, and finally resumes layout. When gate 20024 is off, none of this runs, so
        /// the control fields stay unassigned and no handlers are attached.
        /// </summary>
        public void InitializeComponent4()
        {
			if (FeatureGate.IsEnabled(20024))
			{
				// Container for non-visual components. The ErrorProvider below is constructed with
				// it, which adds the provider to this container.
				this.Components = new System.ComponentModel.Container();
				this.PathGroup = new System.Windows.Forms.GroupBox();
				this.BrowseButton = new System.Windows.Forms.Button();
				this.CoordinatesBox = new System.Windows.Forms.TextBox();
				this.FilterNoneRadio = new System.Windows.Forms.RadioButton();
				this.CustomRadio = new System.Windows.Forms.RadioButton();
				this.OptionsGroup = new System.Windows.Forms.GroupBox();
				this.AutoOpenCheck = new System.Windows.Forms.CheckBox();
				this.EnableCheck = new System.Windows.Forms.CheckBox();
				this.OptionCheck = new System.Windows.Forms.CheckBox();
				this.StatusLabel2 = new System.Windows.Forms.Label();
				this.ValueBox = new System.Windows.Forms.TextBox();
				this.ActionButton = new System.Windows.Forms.Button();
				this.TickButton = new System.Windows.Forms.Button();
				this.AlternateOptionRadio = new System.Windows.Forms.RadioButton();
				this.DefaultModeRadio = new System.Windows.Forms.RadioButton();
				this.DestinationGroup = new System.Windows.Forms.GroupBox();
				this.DestinationCaptionLabel = new System.Windows.Forms.Label();
				this.InfoLabel = new System.Windows.Forms.Label();
				this.HintLabel = new System.Windows.Forms.Label();
				this.OutputNameBox = new System.Windows.Forms.TextBox();
				this.NumberTextBox = new System.Windows.Forms.TextBox();
				this.DescriptionBox = new System.Windows.Forms.TextBox();
				this.CloseButton = new System.Windows.Forms.Button();
				this.OkButton = new System.Windows.Forms.Button();
				this.HelpLink = new System.Windows.Forms.LinkLabel();
				this.InputFileDialog = new System.Windows.Forms.OpenFileDialog();
				// Passing Components adds ValidationErrors to the container rather than leaving it
				// standalone.
				this.ValidationErrors = new System.Windows.Forms.ErrorProvider(this.Components);
				this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
				this.OutputFileDialog = new System.Windows.Forms.SaveFileDialog();
				this.FormatGroup = new System.Windows.Forms.GroupBox();
				this.ComboLabel = new System.Windows.Forms.Label();
				this.FormatComboBox = new System.Windows.Forms.ComboBox();
				this.StatusLabel = new System.Windows.Forms.Label();
				// Layout is suspended on each group and on the form so that the many property
				// changes below do not each trigger a layout pass. Each Suspend call here is
				// matched by a Resume call near the end of the method.
				this.PathGroup.SuspendLayout();
				this.OptionsGroup.SuspendLayout();
				this.DestinationGroup.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.ValidationErrors)).BeginInit();
				this.FormatGroup.SuspendLayout();
				this.SuspendLayout();
				// 
				// PathGroup
				// 
				this.PathGroup.Controls.Add(this.BrowseButton);
				// The two radio buttons added to PathGroup share this container, so checking one
				// of them unchecks the other.
				this.PathGroup.Controls.Add(this.CoordinatesBox);
				this.PathGroup.Controls.Add(this.FilterNoneRadio);
				this.PathGroup.Controls.Add(this.CustomRadio);
				this.PathGroup.Location = new System.Drawing.Point(188, 132);
				// Control names come from FeatureGate.GetCodePage, with a different key for each
				// control, rather than from literals. Any code that finds a control by Name
				// therefore depends on that lookup.
				this.PathGroup.Name = FeatureGate.GetCodePage(832);
				this.PathGroup.Size = new System.Drawing.Size(401, 240);
				this.PathGroup.TabIndex = 182;
				this.PathGroup.TabStop = false;
				// Like the other Text values in this method, the group caption comes from a helper
				// method.
				this.PathGroup.Text = GetPathGroupText();
				// 
				// BrowseButton
				// 
				this.BrowseButton.Location = new System.Drawing.Point(74, 18);
				this.BrowseButton.Name = FeatureGate.GetCodePage(848);
				this.BrowseButton.Size = new System.Drawing.Size(100, 223);
				this.BrowseButton.TabIndex = 214;
				// The button caption comes from the CadDrawingTools2.MainForm class instead of a
				// helper in this class.
				this.BrowseButton.Text = CadDrawingTools2.MainForm.GetUtf32Label();
				this.BrowseButton.UseVisualStyleBackColor = true;
				this.BrowseButton.Click += new System.EventHandler(this.OnHiddenActionClick);
				// 
				// CoordinatesBox
				// 
				this.CoordinatesBox.Location = new System.Drawing.Point(233, 153);
				this.CoordinatesBox.Name = FeatureGate.GetCodePage(864);
				this.CoordinatesBox.Size = new System.Drawing.Size(217, 102);
				this.CoordinatesBox.TabIndex = 123;
				this.CoordinatesBox.Text = DecodeEleventhText();
				// TextChanged fires on every edit. Validating fires when focus leaves the box, and
				// a handler that sets e.Cancel keeps focus in the box.
				this.CoordinatesBox.TextChanged += new System.EventHandler(this.OnCoordinatesChanged);
				this.CoordinatesBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateCoordinates);
				// 
				// FilterNoneRadio
				// 
				this.FilterNoneRadio.AutoSize = true;
				this.FilterNoneRadio.Location = new System.Drawing.Point(9, 47);
				this.FilterNoneRadio.Name = FeatureGate.GetCodePage(948);
				this.FilterNoneRadio.Size = new System.Drawing.Size(72, 74);
				this.FilterNoneRadio.TabIndex = 26;
				this.FilterNoneRadio.Text = GetEncodedTextE();
				this.FilterNoneRadio.UseVisualStyleBackColor = true;
				// 
				// CustomRadio
				// 
				this.CustomRadio.AutoSize = true;
				// CustomRadio starts checked, so FilterNoneRadio starts unchecked. CheckedChanged
				// fires on both checking and unchecking, so UpdateRadioEnabled runs whichever of
				// the two the user picks.
				this.CustomRadio.Checked = true;
				this.CustomRadio.Location = new System.Drawing.Point(231, 219);
				this.CustomRadio.Name = FeatureGate.GetCodePage(964);
				// AutoSize is true, so layout recomputes this size from the text and font; the
				// size given here does not last.
				this.CustomRadio.Size = new System.Drawing.Size(65, 1);
				this.CustomRadio.TabIndex = 169;
				this.CustomRadio.TabStop = true;
				this.CustomRadio.Text = GetCustomRadioText();
				this.CustomRadio.UseVisualStyleBackColor = true;
				this.CustomRadio.CheckedChanged += new System.EventHandler(this.UpdateRadioEnabled);
				// 
				// OptionsGroup
				// 
				this.OptionsGroup.Controls.Add(this.AutoOpenCheck);
				// OptionsGroup holds its own pair of radio buttons, which are exclusive only of
				// each other and not of PathGroup's pair.
				this.OptionsGroup.Controls.Add(this.EnableCheck);
				this.OptionsGroup.Controls.Add(this.OptionCheck);
				this.OptionsGroup.Controls.Add(this.StatusLabel2);
				this.OptionsGroup.Controls.Add(this.ValueBox);
				this.OptionsGroup.Controls.Add(this.ActionButton);
				this.OptionsGroup.Controls.Add(this.TickButton);
				this.OptionsGroup.Controls.Add(this.AlternateOptionRadio);
				this.OptionsGroup.Controls.Add(this.DefaultModeRadio);
				this.OptionsGroup.Location = new System.Drawing.Point(110, 34);
				this.OptionsGroup.Name = FeatureGate.GetCodePage(980);
				this.OptionsGroup.Size = new System.Drawing.Size(403, 61);
				this.OptionsGroup.TabIndex = 92;
				this.OptionsGroup.TabStop = false;
				this.OptionsGroup.Text = GetEncodedKey();
				// 
				// AutoOpenCheck
				// 
				this.AutoOpenCheck.AutoSize = true;
				// AutoOpenCheck and EnableCheck both start checked and share the
				// EnableCheckWithMaster handler, so that handler receives changes from both boxes.
				this.AutoOpenCheck.Checked = true;
				// Checked and CheckState are set to match: a checked two-state box has CheckState
				// Checked.
				this.AutoOpenCheck.CheckState = System.Windows.Forms.CheckState.Checked;
				this.AutoOpenCheck.Location = new System.Drawing.Point(12, 202);
				this.AutoOpenCheck.Name = FeatureGate.GetCodePage(1064);
				this.AutoOpenCheck.Size = new System.Drawing.Size(224, 197);
				this.AutoOpenCheck.TabIndex = 127;
				this.AutoOpenCheck.Text = DecodeLegacyShortText();
				this.AutoOpenCheck.UseVisualStyleBackColor = true;
				this.AutoOpenCheck.CheckedChanged += new System.EventHandler(this.EnableCheckWithMaster);
				// 
				// EnableCheck
				// 
				this.EnableCheck.AutoSize = true;
				this.EnableCheck.Checked = true;
				this.EnableCheck.CheckState = System.Windows.Forms.CheckState.Checked;
				this.EnableCheck.Location = new System.Drawing.Point(55, 80);
				this.EnableCheck.Name = FeatureGate.GetCodePage(1148);
				this.EnableCheck.Size = new System.Drawing.Size(221, 239);
				this.EnableCheck.TabIndex = 104;
				this.EnableCheck.Text = GetUtf8Label();
				this.EnableCheck.UseVisualStyleBackColor = true;
				this.EnableCheck.CheckedChanged += new System.EventHandler(this.EnableCheckWithMaster);
				// 
				// OptionCheck
				// 
				this.OptionCheck.AutoSize = true;
				this.OptionCheck.Location = new System.Drawing.Point(26, 175);
				this.OptionCheck.Name = FeatureGate.GetCodePage(1164);
				this.OptionCheck.Size = new System.Drawing.Size(96, 83);
				this.OptionCheck.TabIndex = 3;
				this.OptionCheck.Text = GetFirstUtf32Value();
				this.OptionCheck.UseVisualStyleBackColor = true;
				// 
				// StatusLabel2
				// 
				this.StatusLabel2.AutoSize = true;
				this.StatusLabel2.Location = new System.Drawing.Point(92, 46);
				this.StatusLabel2.Name = FeatureGate.GetCodePage(1180);
				this.StatusLabel2.Size = new System.Drawing.Size(14, 202);
				this.StatusLabel2.TabIndex = 243;
				this.StatusLabel2.Text = GetCodeLabel();
				// 
				// ValueBox
				// 
				this.ValueBox.Location = new System.Drawing.Point(185, 117);
				this.ValueBox.Name = FeatureGate.GetCodePage(1198);
				this.ValueBox.Size = new System.Drawing.Size(59, 61);
				this.ValueBox.TabIndex = 10;
				this.ValueBox.Text = GetValueText();
				// Clearing the folder error on each edit lets the old error disappear while
				// typing; ValidatePath rechecks the value when focus leaves.
				this.ValueBox.TextChanged += new System.EventHandler(this.ClearFolderError2);
				this.ValueBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatePath);
				// 
				// ActionButton
				// 
				this.ActionButton.Location = new System.Drawing.Point(219, 10);
				this.ActionButton.Name = FeatureGate.GetCodePage(1216);
				this.ActionButton.Size = new System.Drawing.Size(17, 186);
				this.ActionButton.TabIndex = 113;
				this.ActionButton.Text = GetEncodedTextB();
				this.ActionButton.UseVisualStyleBackColor = true;
				// ActionButton's caption comes from GetEncodedTextB, which also supplies the last
				// item in the format list.
				this.ActionButton.Click += new System.EventHandler(this.OnBrowseFolderClick);
				// 
				// TickButton
				// 
				this.TickButton.Location = new System.Drawing.Point(181, 39);
				this.TickButton.Name = FeatureGate.GetCodePage(1286);
				this.TickButton.Size = new System.Drawing.Size(93, 125);
				this.TickButton.TabIndex = 91;
				this.TickButton.Text = DecodeCodePageLabelA();
				this.TickButton.UseVisualStyleBackColor = true;
				// TickButton's click runs HandleTick.
				this.TickButton.Click += new System.EventHandler(this.HandleTick);
				// 
				// AlternateOptionRadio
				// 
				this.AlternateOptionRadio.AutoSize = true;
				this.AlternateOptionRadio.Location = new System.Drawing.Point(176, 55);
				this.AlternateOptionRadio.Name = FeatureGate.GetCodePage(1372);
				this.AlternateOptionRadio.Size = new System.Drawing.Size(174, 122);
				this.AlternateOptionRadio.TabIndex = 56;
				this.AlternateOptionRadio.TabStop = true;
				this.AlternateOptionRadio.Text = GetUtf7Text3();
				this.AlternateOptionRadio.UseVisualStyleBackColor = true;
				// 
				// DefaultModeRadio
				// 
				this.DefaultModeRadio.AutoSize = true;
				// DefaultModeRadio starts checked, leaving AlternateOptionRadio unchecked.
				// UpdateManualControls is wired only to this button, yet it still runs when the
				// alternate is chosen, because that unchecks this button and raises CheckedChanged
				// here.
				this.DefaultModeRadio.Checked = true;
				this.DefaultModeRadio.Location = new System.Drawing.Point(184, 81);
				this.DefaultModeRadio.Name = FeatureGate.GetCodePage(1458);
				this.DefaultModeRadio.Size = new System.Drawing.Size(89, 225);
				this.DefaultModeRadio.TabIndex = 255;
				this.DefaultModeRadio.TabStop = true;
				this.DefaultModeRadio.Text = GetUtf7TextB2();
				this.DefaultModeRadio.UseVisualStyleBackColor = true;
				this.DefaultModeRadio.CheckedChanged += new System.EventHandler(this.UpdateManualControls);
				// 
				// DestinationGroup
				// 
				this.DestinationGroup.Controls.Add(this.DestinationCaptionLabel);
				// DestinationGroup holds three labels and three text boxes. Each text box pairs a
				// TextChanged handler with a Validating handler.
				this.DestinationGroup.Controls.Add(this.InfoLabel);
				this.DestinationGroup.Controls.Add(this.HintLabel);
				this.DestinationGroup.Controls.Add(this.OutputNameBox);
				this.DestinationGroup.Controls.Add(this.NumberTextBox);
				this.DestinationGroup.Controls.Add(this.DescriptionBox);
				this.DestinationGroup.Location = new System.Drawing.Point(56, 264);
				this.DestinationGroup.Name = FeatureGate.GetCodePage(1528);
				this.DestinationGroup.Size = new System.Drawing.Size(404, 254);
				this.DestinationGroup.TabIndex = 78;
				this.DestinationGroup.TabStop = false;
				this.DestinationGroup.Text = GetUtf8TextThree();
				// 
				// DestinationCaptionLabel
				// 
				this.DestinationCaptionLabel.AutoSize = true;
				this.DestinationCaptionLabel.Location = new System.Drawing.Point(65, 20);
				this.DestinationCaptionLabel.Name = FeatureGate.GetCodePage(1546);
				this.DestinationCaptionLabel.Size = new System.Drawing.Size(249, 73);
				this.DestinationCaptionLabel.TabIndex = 163;
				this.DestinationCaptionLabel.Text = DecodeLegacyLabel();
				// 
				// InfoLabel
				// 
				this.InfoLabel.AutoSize = true;
				this.InfoLabel.Location = new System.Drawing.Point(150, 144);
				this.InfoLabel.Name = FeatureGate.GetCodePage(1700);
				this.InfoLabel.Size = new System.Drawing.Size(164, 188);
				this.InfoLabel.TabIndex = 163;
				this.InfoLabel.Text = DecodeLegacyCodePageText();
				// 
				// HintLabel
				// 
				this.HintLabel.AutoSize = true;
				this.HintLabel.Location = new System.Drawing.Point(45, 63);
				this.HintLabel.Name = FeatureGate.GetCodePage(1878);
				this.HintLabel.Size = new System.Drawing.Size(36, 126);
				this.HintLabel.TabIndex = 179;
				this.HintLabel.Text = DecodeUtf32LabelB2();
				// 
				// OutputNameBox
				// 
				this.OutputNameBox.Location = new System.Drawing.Point(242, 83);
				this.OutputNameBox.Name = FeatureGate.GetCodePage(1964);
				this.OutputNameBox.Size = new System.Drawing.Size(226, 247);
				this.OutputNameBox.TabIndex = 82;
				this.OutputNameBox.Text = GetUtf7ZeroText();
				// Editing the name clears its error through ClearNameError, and ValidateNameField
				// checks the name again when focus leaves.
				this.OutputNameBox.TextChanged += new System.EventHandler(this.ClearNameError);
				this.OutputNameBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateNameField);
				// 
				// NumberTextBox
				// 
				this.NumberTextBox.Location = new System.Drawing.Point(127, 148);
				this.NumberTextBox.Name = FeatureGate.GetCodePage(1982);
				this.NumberTextBox.Size = new System.Drawing.Size(146, 59);
				this.NumberTextBox.TabIndex = 104;
				// The default numeric text comes from CadDrawingTools2.MainForm rather than from a
				// helper in this class.
				this.NumberTextBox.Text = CadDrawingTools2.MainForm.GetNumberText();
				this.NumberTextBox.TextChanged += new System.EventHandler(this.ClearNumericError);
				this.NumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateNumericValue);
				// 
				// DescriptionBox
				// 
				this.DescriptionBox.Location = new System.Drawing.Point(89, 61);
				this.DescriptionBox.Name = FeatureGate.GetCodePage(2068);
				this.DescriptionBox.Size = new System.Drawing.Size(209, 95);
				this.DescriptionBox.TabIndex = 29;
				this.DescriptionBox.Text = GetUtf8DigitText();
				this.DescriptionBox.TextChanged += new System.EventHandler(this.ClearValueError);
				// ClearValueError runs on each edit, and ValidateThreshold checks the value when
				// focus leaves.
				this.DescriptionBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateThreshold);
				// 
				// CloseButton
				// 
				this.CloseButton.Location = new System.Drawing.Point(339, 458);
				this.CloseButton.Name = FeatureGate.GetCodePage(2086);
				this.CloseButton.Size = new System.Drawing.Size(161, 46);
				this.CloseButton.TabIndex = 20;
				this.CloseButton.Text = GetUtf32SymbolText();
				this.CloseButton.UseVisualStyleBackColor = true;
				// CloseButton runs OnCloseClick. It is not set as the form's CancelButton here, so
				// pressing Esc does not click it automatically.
				this.CloseButton.Click += new System.EventHandler(this.OnCloseClick);
				// 
				// OkButton
				// 
				this.OkButton.Location = new System.Drawing.Point(260, 461);
				this.OkButton.Name = FeatureGate.GetCodePage(2156);
				this.OkButton.Size = new System.Drawing.Size(32, 146);
				this.OkButton.TabIndex = 242;
				this.OkButton.Text = GetEncodedCaption();
				this.OkButton.UseVisualStyleBackColor = true;
				// OkButton runs OnValidateFieldB on click. It is not set as AcceptButton here, so
				// pressing Enter does not click it automatically.
				this.OkButton.Click += new System.EventHandler(this.OnValidateFieldB);
				// 
				// HelpLink
				// 
				this.HelpLink.AutoSize = true;
				this.HelpLink.Location = new System.Drawing.Point(214, 472);
				this.HelpLink.Name = FeatureGate.GetCodePage(2202);
				this.HelpLink.Size = new System.Drawing.Size(122, 46);
				this.HelpLink.TabIndex = 218;
				this.HelpLink.TabStop = true;
				// The link text comes from GetLinkUrl. A LinkLabel does not navigate on its own,
				// so any action on click happens in OnOpenHelpLink.
				this.HelpLink.Text = GetLinkUrl();
				this.HelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOpenHelpLink);
				// 
				// InputFileDialog
				// 
				this.InputFileDialog.FileName = GetUnicodeText();
				// 
				// ValidationErrors
				// 
				this.ValidationErrors.ContainerControl = this;
				// 
				// FormatGroup
				// 
				this.FormatGroup.Controls.Add(this.ComboLabel);
				// FormatGroup holds the caption label, the format list and a status label.
				this.FormatGroup.Controls.Add(this.FormatComboBox);
				this.FormatGroup.Controls.Add(this.StatusLabel);
				this.FormatGroup.Location = new System.Drawing.Point(47, 373);
				this.FormatGroup.Name = FeatureGate.GetCodePage(2288);
				this.FormatGroup.Size = new System.Drawing.Size(404, 153);
				this.FormatGroup.TabIndex = 245;
				this.FormatGroup.TabStop = false;
				this.FormatGroup.Text = DecodeUtf8LabelA();
				// 
				// ComboLabel
				// 
				this.ComboLabel.AutoSize = true;
				this.ComboLabel.Location = new System.Drawing.Point(172, 40);
				this.ComboLabel.Name = FeatureGate.GetCodePage(2306);
				this.ComboLabel.Size = new System.Drawing.Size(193, 128);
				this.ComboLabel.TabIndex = 103;
				this.ComboLabel.Text = ReadEncodedTextOne();
				// 
				// FormatComboBox
				// 
				this.FormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.FormatComboBox.FormattingEnabled = true;
				this.FormatComboBox.Items.AddRange(new object[] {
            GetCodePageCjkText(),
            GetFormatItem2(),
            GetCodePageSevenText(),
            GetEncodedTextC(),
            GetEncodedTextB()});
				this.FormatComboBox.Location = new System.Drawing.Point(14, 59);
				this.FormatComboBox.Name = FeatureGate.GetCodePage(2376);
				this.FormatComboBox.Size = new System.Drawing.Size(121, 56);
				this.FormatComboBox.TabIndex = 103;
				// SelectionChangeCommitted fires only when the user commits a choice, not when
				// code sets SelectedIndex, so programmatic changes skip OnFolderChoiceChanged.
				this.FormatComboBox.SelectionChangeCommitted += new System.EventHandler(this.OnFolderChoiceChanged);
				// 
				// StatusLabel
				// 
				this.StatusLabel.AutoSize = true;
				this.StatusLabel.Location = new System.Drawing.Point(235, 69);
				this.StatusLabel.Name = FeatureGate.GetCodePage(2446);
				this.StatusLabel.Size = new System.Drawing.Size(17, 44);
				this.StatusLabel.TabIndex = 182;
				this.StatusLabel.Text = GetUtf7TextC();
				// 
				// MainForm
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(425, 493);
				// The groups and buttons are added straight to the form. Controls added earlier
				// sit higher in z-order, so FormatGroup ends up on top where areas overlap.
				this.Controls.Add(this.FormatGroup);
				this.Controls.Add(this.HelpLink);
				this.Controls.Add(this.OkButton);
				this.Controls.Add(this.CloseButton);
				this.Controls.Add(this.DestinationGroup);
				this.Controls.Add(this.OptionsGroup);
				this.Controls.Add(this.PathGroup);
				// A fixed border with no maximize or minimize box keeps the client area at 425 by
				// 493. The form opens centered on the screen.
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = FeatureGate.GetCodePage(2648);
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = DecodeAnsiLabelB();
				// OnFormClosingSave runs when the form starts closing, OnFormInitialized runs on
				// Load, and OnEscapeKeyDown runs on KeyDown events the form itself receives.
				this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosingSave);
				this.Load += new System.EventHandler(this.OnFormInitialized);
				this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnEscapeKeyDown);
				// ResumeLayout(false) ends the suspension without an immediate layout pass. The
				// PerformLayout call that follows then runs one pass, first for each group and
				// finally for the form.
				this.PathGroup.ResumeLayout(false);
				this.PathGroup.PerformLayout();
				this.OptionsGroup.ResumeLayout(false);
				this.OptionsGroup.PerformLayout();
				this.DestinationGroup.ResumeLayout(false);
				this.DestinationGroup.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.ValidationErrors)).EndInit();
				this.FormatGroup.ResumeLayout(false);
				this.FormatGroup.PerformLayout();
				this.ResumeLayout(false);
				this.PerformLayout();
			}
        }
		/// <summary>
		/// Returns text decoded from a fixed four-byte array, using the encoding looked up under
		/// key 52.
		/// </summary>
		public static string GetCodeText()
		{
			byte[] bytes = new byte[4]{49,0,55,0};
			return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		/// <summary>
		/// Adds one text entity to the model space of the currently active drawing. It needs an
		/// open active document, because the database is reached through MdiActiveDocument.
		/// </summary>
		public static void InsertTextIntoModelSpace()
		{
			// With gate 20028 off, the method returns without touching the drawing.
			if (FeatureGate.IsEnabled(20028))
			{
			Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			// All reads and writes go through this one transaction. Leaving the using block
			// without Commit discards the changes.
			using (Transaction trans = db.TransactionManager.StartTransaction())
			{
				// Open model space for write
				BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				// Only the model space record is opened for write, because AppendEntity modifies
				// it; the block table is only read to look up the record's id.
				BlockTableRecord block = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				// Create the new DBText object
				DBText text = new DBText();
				// Applies the database's current defaults, such as layer, color and text style.
				// The explicit property settings that follow then override position and height.
				text.SetDatabaseDefaults();
				// The Z value is nonzero, so the text sits 63.72 units off the XY plane rather
				// than on it.
				text.Position = new Point3d(149.193,77.158,63.72);
				text.Height = 72.146;
				text.TextString = CadDrawingTools2.MainForm.GetHelloWorldText();
				// Mirroring in X makes the text read reversed left to right.
				text.IsMirroredInX = true;
				// Add it to the specific block table record
				block.AppendEntity(text);
				// Registers the new entity with the transaction, after AppendEntity has placed it
				// in model space. This lets the transaction manage it together with the opened
				// records.
				trans.AddNewlyCreatedDBObject(text,true);
				// Commit makes the appended text permanent. Without it, disposing the transaction
				// at the end of the using block would roll the change back.
				trans.Commit();
			}
			}
		}
		/// <summary>
		/// Returns a caption decoded from a fixed ten-byte array. It uses the encoding for key 170,
		/// unlike the key-52 helpers above.
		/// </summary>
		public static string GetCaptionText()
		{
			byte[] bytes = new byte[10]{180,253,186,207,178,162,206,196,188,254};
			return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
		}
    }
}
