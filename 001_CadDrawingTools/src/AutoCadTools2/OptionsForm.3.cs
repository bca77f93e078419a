/*
 * Builds and lays out an options dialog: four group boxes of radio buttons, check boxes, text
 * boxes, labels and a format drop-down list, plus two buttons, a help link and three file or
 * folder dialogs, with an error provider tied to the form. InitializeComponent6 does all of this
 * only when feature gate 6164 is not skipped, and it takes every control name and caption from
 * FeatureFlags.FeatureGate lookups instead of literals. The event handlers it wires up are members
 * of OptionsForm defined elsewhere. The static Forward methods each pass a call on to a drawing or
 * counting routine, and the Decode methods turn fixed byte tables into strings with UTF-7, UTF-32
 * or a code page chosen by key.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace AutoCadTools2
{
	public partial class OptionsForm : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Creates every control, sets its geometry, text and tab order, nests it in its group,
		/// then attaches the groups and loose controls to the form. Layout is suspended for the
		/// whole run and resumed once at the end.
		/// </summary>
		public void InitializeComponent6()
		{
			// When gate 6164 reports skipped, the empty branch runs and no control is created, so
			// every control field keeps its earlier value, which is null unless something else
			// assigned it.
			if (global::FeatureFlags.FeatureGate.IsSkipped(6164))
			{
			}
			else
			{
				// The container is created first because the ErrorProvider below is constructed
				// with it and registers itself there, so disposing the container also disposes the
				// provider.
				this.Components = new global::System.ComponentModel.Container();
				this.PrimaryGroup = new global::System.Windows.Forms.GroupBox();
				this.BrowseSourceButton = new global::System.Windows.Forms.Button();
				this.AmountTextBox = new global::System.Windows.Forms.TextBox();
				this.AltRadio = new global::System.Windows.Forms.RadioButton();
				this.DefaultRadio = new global::System.Windows.Forms.RadioButton();
				this.ChoicesGroup = new global::System.Windows.Forms.GroupBox();
				this.IncludeSettingsCheck = new global::System.Windows.Forms.CheckBox();
				this.IncludeLayersCheck = new global::System.Windows.Forms.CheckBox();
				this.EnableLoggingCheckBox = new global::System.Windows.Forms.CheckBox();
				this.NoteLabel = new global::System.Windows.Forms.Label();
				this.FilterTextBox = new global::System.Windows.Forms.TextBox();
				this.BrowseButton = new global::System.Windows.Forms.Button();
				this.BrowseFolderButton = new global::System.Windows.Forms.Button();
				this.FirstChoiceRadio = new global::System.Windows.Forms.RadioButton();
				this.ExportModeRadio = new global::System.Windows.Forms.RadioButton();
				this.DetailsGroup = new global::System.Windows.Forms.GroupBox();
				this.OutputPathLabel = new global::System.Windows.Forms.Label();
				this.DescriptionLabel = new global::System.Windows.Forms.Label();
				this.DetailLabel = new global::System.Windows.Forms.Label();
				this.NameTextBox = new global::System.Windows.Forms.TextBox();
				this.DetailTextBox = new global::System.Windows.Forms.TextBox();
				this.DescriptionTextBox = new global::System.Windows.Forms.TextBox();
				this.ExportButton = new global::System.Windows.Forms.Button();
				this.DeleteViewButton = new global::System.Windows.Forms.Button();
				this.HelpLink = new global::System.Windows.Forms.LinkLabel();
				// The three dialogs are components, not controls. They are never added to a
				// Controls collection and only appear when a handler calls ShowDialog on them.
				this.OpenDialog = new global::System.Windows.Forms.OpenFileDialog();
				this.ValidationErrors = new global::System.Windows.Forms.ErrorProvider(this.Components);
				this.FolderDialog = new global::System.Windows.Forms.FolderBrowserDialog();
				this.SaveDialog = new global::System.Windows.Forms.SaveFileDialog();
				this.FormatGroup = new global::System.Windows.Forms.GroupBox();
				this.FormatLabel = new global::System.Windows.Forms.Label();
				this.FormatComboBox = new global::System.Windows.Forms.ComboBox();
				this.ComboLabel = new global::System.Windows.Forms.Label();
				// Each group and the form suspend layout before any property is set, so sizes and
				// locations do not trigger a relayout one by one. Every SuspendLayout here has a
				// matching ResumeLayout near the end of the method.
				this.PrimaryGroup.SuspendLayout();
				this.ChoicesGroup.SuspendLayout();
				this.DetailsGroup.SuspendLayout();
				((global::System.ComponentModel.ISupportInitialize)this.ValidationErrors).BeginInit();
				this.FormatGroup.SuspendLayout();
				base.SuspendLayout();
				// Children added to a group take Location relative to that group's client area,
				// not the form's. A move of PrimaryGroup therefore carries these four controls
				// with it.
				this.PrimaryGroup.Controls.Add(this.BrowseSourceButton);
				this.PrimaryGroup.Controls.Add(this.AmountTextBox);
				this.PrimaryGroup.Controls.Add(this.AltRadio);
				this.PrimaryGroup.Controls.Add(this.DefaultRadio);
				this.PrimaryGroup.Location = new global::System.Drawing.Point(135, 23);
				// Control names come from a keyed string table. Code that looks a control up by
				// Name depends on what LookupString returns for that key.
				this.PrimaryGroup.Name = global::FeatureFlags.FeatureGate.LookupString(1268);
				this.PrimaryGroup.Size = new global::System.Drawing.Size(401, 200);
				this.PrimaryGroup.TabIndex = 54;
				this.PrimaryGroup.TabStop = false;
				// The caption comes from GetEncodedTag, not from the GetString helpers at the end
				// of this file.
				this.PrimaryGroup.Text = GetEncodedTag();
				this.BrowseSourceButton.Location = new global::System.Drawing.Point(118, 211);
				this.BrowseSourceButton.Name = global::FeatureFlags.FeatureGate.LookupString(1336);
				this.BrowseSourceButton.Size = new global::System.Drawing.Size(79, 29);
				this.BrowseSourceButton.TabIndex = 222;
				this.BrowseSourceButton.Text = GetRunButtonText();
				this.BrowseSourceButton.UseVisualStyleBackColor = true;
				// The handler is a member of this partial class. Renaming it means changing this
				// subscription as well.
				this.BrowseSourceButton.Click += new global::System.EventHandler(this.BrowseSourceButton_Click);
				this.AmountTextBox.Location = new global::System.Drawing.Point(6, 147);
				this.AmountTextBox.Name = global::FeatureFlags.FeatureGate.LookupString(1352);
				this.AmountTextBox.Size = new global::System.Drawing.Size(216, 244);
				this.AmountTextBox.TabIndex = 151;
				this.AmountTextBox.Text = GetAmountText();
				this.AmountTextBox.TextChanged += new global::System.EventHandler(this.AmountTextBox_TextChanged);
				// Validating takes a CancelEventHandler, so the handler can set Cancel to keep
				// focus in the box until its input passes.
				this.AmountTextBox.Validating += new global::System.ComponentModel.CancelEventHandler(this.AmountTextBox_Validating);
				this.AltRadio.AutoSize = true;
				this.AltRadio.Location = new global::System.Drawing.Point(186, 223);
				this.AltRadio.Name = global::FeatureFlags.FeatureGate.LookupString(1436);
				this.AltRadio.Size = new global::System.Drawing.Size(201, 82);
				this.AltRadio.TabIndex = 92;
				this.AltRadio.Text = GetAltRadioText();
				this.AltRadio.UseVisualStyleBackColor = true;
				this.DefaultRadio.AutoSize = true;
				// DefaultRadio starts checked. Because AltRadio shares the same parent group,
				// checking one unchecks the other automatically.
				this.DefaultRadio.Checked = true;
				this.DefaultRadio.Location = new global::System.Drawing.Point(169, 192);
				this.DefaultRadio.Name = global::FeatureFlags.FeatureGate.LookupString(1452);
				this.DefaultRadio.Size = new global::System.Drawing.Size(52, 158);
				this.DefaultRadio.TabIndex = 210;
				this.DefaultRadio.TabStop = true;
				this.DefaultRadio.Text = GetDefaultRadioText();
				this.DefaultRadio.UseVisualStyleBackColor = true;
				// The subscription comes after Checked is set, so the initial check does not raise
				// DefaultRadio_CheckedChanged during construction.
				this.DefaultRadio.CheckedChanged += new global::System.EventHandler(this.DefaultRadio_CheckedChanged);
				// FirstChoiceRadio and ExportModeRadio sit in this group, so they form their own
				// exclusive pair, independent of the pair in PrimaryGroup.
				this.ChoicesGroup.Controls.Add(this.IncludeSettingsCheck);
				this.ChoicesGroup.Controls.Add(this.IncludeLayersCheck);
				this.ChoicesGroup.Controls.Add(this.EnableLoggingCheckBox);
				this.ChoicesGroup.Controls.Add(this.NoteLabel);
				this.ChoicesGroup.Controls.Add(this.FilterTextBox);
				this.ChoicesGroup.Controls.Add(this.BrowseButton);
				this.ChoicesGroup.Controls.Add(this.BrowseFolderButton);
				this.ChoicesGroup.Controls.Add(this.FirstChoiceRadio);
				this.ChoicesGroup.Controls.Add(this.ExportModeRadio);
				this.ChoicesGroup.Location = new global::System.Drawing.Point(29, 245);
				this.ChoicesGroup.Name = global::FeatureFlags.FeatureGate.LookupString(1536);
				this.ChoicesGroup.Size = new global::System.Drawing.Size(404, 41);
				this.ChoicesGroup.TabIndex = 166;
				this.ChoicesGroup.TabStop = false;
				this.ChoicesGroup.Text = GetChoicesGroupText();
				this.IncludeSettingsCheck.AutoSize = true;
				// Checked and CheckState are both set to the checked state before the handler is
				// wired on the CheckedChanged line, so startup raises no event.
				this.IncludeSettingsCheck.Checked = true;
				this.IncludeSettingsCheck.CheckState = global::System.Windows.Forms.CheckState.Checked;
				this.IncludeSettingsCheck.Location = new global::System.Drawing.Point(197, 145);
				this.IncludeSettingsCheck.Name = global::FeatureFlags.FeatureGate.LookupString(1620);
				this.IncludeSettingsCheck.Size = new global::System.Drawing.Size(250, 76);
				this.IncludeSettingsCheck.TabIndex = 27;
				this.IncludeSettingsCheck.Text = GetIncludeSettingsText();
				this.IncludeSettingsCheck.UseVisualStyleBackColor = true;
				this.IncludeSettingsCheck.CheckedChanged += new global::System.EventHandler(this.IncludeSettingsCheck_CheckedChanged);
				this.IncludeLayersCheck.AutoSize = true;
				// Starts checked like IncludeSettingsCheck, and its handler is likewise attached
				// only after the initial state is in place.
				this.IncludeLayersCheck.Checked = true;
				this.IncludeLayersCheck.CheckState = global::System.Windows.Forms.CheckState.Checked;
				this.IncludeLayersCheck.Location = new global::System.Drawing.Point(17, 131);
				this.IncludeLayersCheck.Name = global::FeatureFlags.FeatureGate.LookupString(1704);
				this.IncludeLayersCheck.Size = new global::System.Drawing.Size(32, 248);
				this.IncludeLayersCheck.TabIndex = 255;
				// The caption comes from DecodeCodePageShort. That method is a separate member
				// from DecodeCodePageShortText further down in this file.
				this.IncludeLayersCheck.Text = DecodeCodePageShort();
				this.IncludeLayersCheck.UseVisualStyleBackColor = true;
				this.IncludeLayersCheck.CheckedChanged += new global::System.EventHandler(this.IncludeLayersCheck_CheckedChanged);
				this.EnableLoggingCheckBox.AutoSize = true;
				this.EnableLoggingCheckBox.Location = new global::System.Drawing.Point(235, 236);
				this.EnableLoggingCheckBox.Name = global::FeatureFlags.FeatureGate.LookupString(1720);
				this.EnableLoggingCheckBox.Size = new global::System.Drawing.Size(106, 142);
				this.EnableLoggingCheckBox.TabIndex = 45;
				this.EnableLoggingCheckBox.Text = GetEnableLoggingText();
				this.EnableLoggingCheckBox.UseVisualStyleBackColor = true;
				this.NoteLabel.AutoSize = true;
				this.NoteLabel.Location = new global::System.Drawing.Point(28, 29);
				this.NoteLabel.Name = global::FeatureFlags.FeatureGate.LookupString(1788);
				this.NoteLabel.Size = new global::System.Drawing.Size(143, 107);
				this.NoteLabel.TabIndex = 110;
				this.NoteLabel.Text = GetNoteLabelText();
				this.FilterTextBox.Location = new global::System.Drawing.Point(192, 189);
				this.FilterTextBox.Name = global::FeatureFlags.FeatureGate.LookupString(1806);
				this.FilterTextBox.Size = new global::System.Drawing.Size(196, 236);
				this.FilterTextBox.TabIndex = 31;
				// The initial filter text comes from DecodeUtf7Text3. Setting Text here happens
				// before TextChanged is subscribed, so the handler does not run for it.
				this.FilterTextBox.Text = DecodeUtf7Text3();
				this.FilterTextBox.TextChanged += new global::System.EventHandler(this.FilterTextBox_TextChanged);
				this.FilterTextBox.Validating += new global::System.ComponentModel.CancelEventHandler(this.FilterTextBox_Validating);
				this.BrowseButton.Location = new global::System.Drawing.Point(118, 66);
				this.BrowseButton.Name = global::FeatureFlags.FeatureGate.LookupString(1824);
				this.BrowseButton.Size = new global::System.Drawing.Size(54, 124);
				// Tab order is counted per parent container. This button's index 1 does not clash
				// with DetailTextBox's index 1, which lives in DetailsGroup.
				this.BrowseButton.TabIndex = 1;
				this.BrowseButton.Text = GetBrowseButtonText();
				this.BrowseButton.UseVisualStyleBackColor = true;
				this.BrowseButton.Click += new global::System.EventHandler(this.BrowseButton_Click);
				this.BrowseFolderButton.Location = new global::System.Drawing.Point(232, 30);
				this.BrowseFolderButton.Name = global::FeatureFlags.FeatureGate.LookupString(1842);
				this.BrowseFolderButton.Size = new global::System.Drawing.Size(106, 50);
				this.BrowseFolderButton.TabIndex = 47;
				// DecodeUtf7Text2 does no decoding of its own. It reads the string table by key
				// like the Get helpers at the end of this file.
				this.BrowseFolderButton.Text = DecodeUtf7Text2();
				this.BrowseFolderButton.UseVisualStyleBackColor = true;
				this.BrowseFolderButton.Click += new global::System.EventHandler(this.BrowseFolderButton_Click);
				this.FirstChoiceRadio.AutoSize = true;
				this.FirstChoiceRadio.Location = new global::System.Drawing.Point(7, 197);
				this.FirstChoiceRadio.Name = global::FeatureFlags.FeatureGate.LookupString(1928);
				this.FirstChoiceRadio.Size = new global::System.Drawing.Size(216, 171);
				this.FirstChoiceRadio.TabIndex = 157;
				this.FirstChoiceRadio.TabStop = true;
				this.FirstChoiceRadio.Text = GetFirstChoiceText();
				this.FirstChoiceRadio.UseVisualStyleBackColor = true;
				this.ExportModeRadio.AutoSize = true;
				// ExportModeRadio starts checked and FirstChoiceRadio does not. Only
				// ExportModeRadio has a CheckedChanged handler, and CheckedChanged fires on both
				// checking and unchecking, so any switch between the pair raises it exactly once.
				this.ExportModeRadio.Checked = true;
				this.ExportModeRadio.Location = new global::System.Drawing.Point(56, 191);
				this.ExportModeRadio.Name = global::FeatureFlags.FeatureGate.LookupString(1946);
				this.ExportModeRadio.Size = new global::System.Drawing.Size(208, 82);
				this.ExportModeRadio.TabIndex = 112;
				this.ExportModeRadio.TabStop = true;
				this.ExportModeRadio.Text = GetExportModeText();
				this.ExportModeRadio.UseVisualStyleBackColor = true;
				this.ExportModeRadio.CheckedChanged += new global::System.EventHandler(this.ExportModeRadio_CheckedChanged);
				// DetailsGroup holds three labels and three text boxes. Each text box gets both a
				// TextChanged and a Validating handler below.
				this.DetailsGroup.Controls.Add(this.OutputPathLabel);
				this.DetailsGroup.Controls.Add(this.DescriptionLabel);
				this.DetailsGroup.Controls.Add(this.DetailLabel);
				this.DetailsGroup.Controls.Add(this.NameTextBox);
				this.DetailsGroup.Controls.Add(this.DetailTextBox);
				this.DetailsGroup.Controls.Add(this.DescriptionTextBox);
				this.DetailsGroup.Location = new global::System.Drawing.Point(188, 263);
				this.DetailsGroup.Name = global::FeatureFlags.FeatureGate.LookupString(2016);
				this.DetailsGroup.Size = new global::System.Drawing.Size(403, 114);
				this.DetailsGroup.TabIndex = 183;
				this.DetailsGroup.TabStop = false;
				// The group caption comes from LoadUtf8LabelB rather than from the GetString
				// helpers.
				this.DetailsGroup.Text = LoadUtf8LabelB();
				this.OutputPathLabel.AutoSize = true;
				this.OutputPathLabel.Location = new global::System.Drawing.Point(255, 102);
				this.OutputPathLabel.Name = global::FeatureFlags.FeatureGate.LookupString(2062);
				this.OutputPathLabel.Size = new global::System.Drawing.Size(125, 187);
				this.OutputPathLabel.TabIndex = 230;
				this.OutputPathLabel.Text = GetOutputPathText();
				this.DescriptionLabel.AutoSize = true;
				this.DescriptionLabel.Location = new global::System.Drawing.Point(9, 204);
				this.DescriptionLabel.Name = global::FeatureFlags.FeatureGate.LookupString(2132);
				this.DescriptionLabel.Size = new global::System.Drawing.Size(14, 45);
				this.DescriptionLabel.TabIndex = 165;
				this.DescriptionLabel.Text = GetDescriptionLabelText();
				this.DetailLabel.AutoSize = true;
				this.DetailLabel.Location = new global::System.Drawing.Point(206, 77);
				this.DetailLabel.Name = global::FeatureFlags.FeatureGate.LookupString(2334);
				this.DetailLabel.Size = new global::System.Drawing.Size(164, 248);
				this.DetailLabel.TabIndex = 23;
				this.DetailLabel.Text = GetDetailLabelText();
				this.NameTextBox.Location = new global::System.Drawing.Point(206, 130);
				this.NameTextBox.Name = global::FeatureFlags.FeatureGate.LookupString(2352);
				this.NameTextBox.Size = new global::System.Drawing.Size(56, 96);
				this.NameTextBox.TabIndex = 38;
				// Text is assigned before TextChanged is subscribed, so filling in the initial
				// value does not invoke NameTextBox_TextChanged.
				this.NameTextBox.Text = GetNameText();
				this.NameTextBox.TextChanged += new global::System.EventHandler(this.NameTextBox_TextChanged);
				this.NameTextBox.Validating += new global::System.ComponentModel.CancelEventHandler(this.NameTextBox_Validating);
				this.DetailTextBox.Location = new global::System.Drawing.Point(69, 228);
				this.DetailTextBox.Name = global::FeatureFlags.FeatureGate.LookupString(2422);
				this.DetailTextBox.Size = new global::System.Drawing.Size(205, 54);
				this.DetailTextBox.TabIndex = 1;
				this.DetailTextBox.Text = GetExtraText();
				this.DetailTextBox.TextChanged += new global::System.EventHandler(this.DetailTextBox_TextChanged);
				this.DetailTextBox.Validating += new global::System.ComponentModel.CancelEventHandler(this.DetailTextBox_Validating);
				this.DescriptionTextBox.Location = new global::System.Drawing.Point(115, 125);
				this.DescriptionTextBox.Name = global::FeatureFlags.FeatureGate.LookupString(2440);
				this.DescriptionTextBox.Size = new global::System.Drawing.Size(98, 33);
				this.DescriptionTextBox.TabIndex = 157;
				this.DescriptionTextBox.Text = GetDescriptionText();
				this.DescriptionTextBox.TextChanged += new global::System.EventHandler(this.DescriptionTextBox_TextChanged);
				this.DescriptionTextBox.Validating += new global::System.ComponentModel.CancelEventHandler(this.DescriptionTextBox_Validating);
				// ExportButton and DeleteViewButton are added straight to the form, not to a
				// group, so their Location is measured in form client coordinates.
				this.ExportButton.Location = new global::System.Drawing.Point(340, 458);
				this.ExportButton.Name = global::FeatureFlags.FeatureGate.LookupString(2526);
				this.ExportButton.Size = new global::System.Drawing.Size(130, 161);
				this.ExportButton.TabIndex = 175;
				// The Export caption comes from LoadUtf7Text.
				this.ExportButton.Text = LoadUtf7Text();
				this.ExportButton.UseVisualStyleBackColor = true;
				this.ExportButton.Click += new global::System.EventHandler(this.ExportButton_Click);
				this.DeleteViewButton.Location = new global::System.Drawing.Point(257, 458);
				this.DeleteViewButton.Name = global::FeatureFlags.FeatureGate.LookupString(2596);
				this.DeleteViewButton.Size = new global::System.Drawing.Size(59, 183);
				this.DeleteViewButton.TabIndex = 171;
				this.DeleteViewButton.Text = GetDeleteViewText();
				this.DeleteViewButton.UseVisualStyleBackColor = true;
				this.DeleteViewButton.Click += new global::System.EventHandler(this.DeleteViewButton_Click);
				this.HelpLink.AutoSize = true;
				this.HelpLink.Location = new global::System.Drawing.Point(7, 476);
				this.HelpLink.Name = global::FeatureFlags.FeatureGate.LookupString(2642);
				this.HelpLink.Size = new global::System.Drawing.Size(234, 28);
				this.HelpLink.TabIndex = 216;
				this.HelpLink.TabStop = true;
				this.HelpLink.Text = GetHelpLinkText();
				// LinkClicked fires when the user activates the link text; opening any target is
				// left to HelpLink_LinkClicked.
				this.HelpLink.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelpLink_LinkClicked);
				// Only OpenDialog gets a preset FileName. FolderDialog and SaveDialog keep their
				// default settings.
				this.OpenDialog.FileName = GetOpenFileDialogName();
				// Pointing the provider at the form lets it place error icons beside any control
				// on this form when a Validating handler sets an error.
				this.ValidationErrors.ContainerControl = this;
				this.FormatGroup.Controls.Add(this.FormatLabel);
				this.FormatGroup.Controls.Add(this.FormatComboBox);
				this.FormatGroup.Controls.Add(this.ComboLabel);
				this.FormatGroup.Location = new global::System.Drawing.Point(59, 376);
				this.FormatGroup.Name = global::FeatureFlags.FeatureGate.LookupString(2660);
				this.FormatGroup.Size = new global::System.Drawing.Size(401, 30);
				this.FormatGroup.TabIndex = 70;
				this.FormatGroup.TabStop = false;
				this.FormatGroup.Text = GetFormatGroupText();
				this.FormatLabel.AutoSize = true;
				this.FormatLabel.Location = new global::System.Drawing.Point(76, 96);
				this.FormatLabel.Name = global::FeatureFlags.FeatureGate.LookupString(2706);
				this.FormatLabel.Size = new global::System.Drawing.Size(187, 130);
				this.FormatLabel.TabIndex = 176;
				this.FormatLabel.Text = GetFormatLabelText();
				// DropDownList lets the user choose only among Items, with no free text. No
				// SelectedIndex is set here, so the list starts with nothing selected, which is
				// index -1.
				this.FormatComboBox.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.FormatComboBox.FormattingEnabled = true;
				// Item order fixes the index. GetFormatItem1 through GetFormatItem5 become indexes
				// 0 to 4, so reordering these calls changes what each index means to the selection
				// handler.
				this.FormatComboBox.Items.AddRange(new object[]
				{
					GetFormatItem1(),
					GetFormatItem2(),
					GetFormatItem3(),
					GetFormatItem4(),
					GetFormatItem5()
				});
				this.FormatComboBox.Location = new global::System.Drawing.Point(133, 229);
				this.FormatComboBox.Name = global::FeatureFlags.FeatureGate.LookupString(2724);
				this.FormatComboBox.Size = new global::System.Drawing.Size(28, 90);
				this.FormatComboBox.TabIndex = 145;
				// SelectionChangeCommitted fires only when the user commits a choice, not when
				// code assigns SelectedIndex. Setting the selection in code therefore does not
				// reach the handler.
				this.FormatComboBox.SelectionChangeCommitted += new global::System.EventHandler(this.FormatComboBox_SelectionChangeCommitted);
				this.ComboLabel.AutoSize = true;
				this.ComboLabel.Location = new global::System.Drawing.Point(202, 132);
				this.ComboLabel.Name = global::FeatureFlags.FeatureGate.LookupString(2742);
				this.ComboLabel.Size = new global::System.Drawing.Size(50, 138);
				this.ComboLabel.TabIndex = 222;
				this.ComboLabel.Text = GetComboLabelText();
				// With Font scaling, the form compares the current font's measured size to this 6
				// by 12 base. For example, a font measuring 9 by 18 gives a factor of 1.5, so the
				// 428 by 495 client area grows to about 642 by 742 and the controls scale with it.
				base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
				base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
				base.ClientSize = new global::System.Drawing.Size(428, 495);
				// A control added earlier gets a lower index, and index 0 is front-most in
				// z-order. FormatGroup is therefore drawn above PrimaryGroup wherever the two
				// overlap.
				base.Controls.Add(this.FormatGroup);
				base.Controls.Add(this.HelpLink);
				base.Controls.Add(this.DeleteViewButton);
				base.Controls.Add(this.ExportButton);
				base.Controls.Add(this.DetailsGroup);
				base.Controls.Add(this.ChoicesGroup);
				base.Controls.Add(this.PrimaryGroup);
				// A fixed dialog border with no maximize or minimize box keeps the user from
				// resizing the window, so the absolute positions above stay as laid out except for
				// font scaling.
				base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
				base.MaximizeBox = false;
				base.MinimizeBox = false;
				base.Name = global::FeatureFlags.FeatureGate.LookupString(3036);
				base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = GetFormTitle();
				// The handlers for closing, loading and key presses are members of this partial
				// class. Load runs before the form is first shown, after all of this setup has
				// finished.
				base.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.OptionsForm_FormClosing);
				base.Load += new global::System.EventHandler(this.OptionsForm_Load);
				base.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.OptionsForm_KeyDown);
				// ResumeLayout(false) turns layout back on without an immediate pass, and
				// PerformLayout then runs exactly one pass. The groups are resumed before the
				// form, so the form's own pass sees their final sizes.
				this.PrimaryGroup.ResumeLayout(false);
				this.PrimaryGroup.PerformLayout();
				this.ChoicesGroup.ResumeLayout(false);
				this.ChoicesGroup.PerformLayout();
				this.DetailsGroup.ResumeLayout(false);
				this.DetailsGroup.PerformLayout();
				((global::System.ComponentModel.ISupportInitialize)this.ValidationErrors).EndInit();
				// FormatGroup resumes after the error provider's EndInit, in the same order its
				// SuspendLayout followed BeginInit at the start.
				this.FormatGroup.ResumeLayout(false);
				this.FormatGroup.PerformLayout();
				// This last pair lays out the form itself once. No layout pass happens before this
				// point during initialization.
				base.ResumeLayout(false);
				base.PerformLayout();
			}
		}
		
		/// <summary>
		/// Passes straight to DrawLinetypeCircles. ForwardToFlush makes the same call, so the two
		/// are interchangeable as they stand.
		/// </summary>
		public static void ForwardToLoader()
		{
			DrawLinetypeCircles();
		}
		
		/// <summary>
		/// Decodes a fixed four-byte table with the encoding whose name LookupString(84) returns.
		/// The same bytes give a different string under a different code page, so the result
		/// depends on that table entry.
		/// </summary>
		public static string DecodeCodePageShortText()
		{
			byte[] array = new byte[] { 78, 0, 111, 0 };
			return global::System.Text.Encoding.GetEncoding(global::FeatureFlags.FeatureGate.LookupString(84)).GetString(array);
		}
		
		/// <summary>
		/// Passes straight to DrawMirroredPolyline with no arguments and no result.
		/// </summary>
		public static void ForwardToSetup()
		{
			DrawMirroredPolyline();
		}
		
		/// <summary>
		/// Decodes a fixed ten-byte table as UTF-7. The table is always built, with no feature
		/// gate, unlike the gated UTF-7 decoders below.
		/// </summary>
		public static string DecodeUtf7Text()
		{
			byte[] array = new byte[]
			{
				43,
				90,
				89,
				100,
				79,
				57,
				108,
				107,
				53,
				45
			};
			return global::System.Text.Encoding.UTF7.GetString(array);
		}
		
		/// <summary>
		/// The table is filled only when gate 6168 is not skipped. UTF-32 uses four bytes per
		/// character, so the 24-byte table yields six characters.
		/// </summary>
		public static string DecodeUtf32Text2()
		{
			byte[] array = null;
			if (!global::FeatureFlags.FeatureGate.IsSkipped(6168))
			{
				array = new byte[]
				{
					65, 0, 0, 0, 78, 0, 0, 0, 83, 0, 0, 0,
					73, 0, 0, 0, 51, 0, 0, 0, 49, 0, 0, 0
				};
			}
			return global::System.Text.Encoding.UTF32.GetString(array);
		}
		
		/// <summary>
		/// Passes straight to CreateHiddenLayerCircle2. ForwardToRelay reaches the same routine
		/// through this method.
		/// </summary>
		public static void ForwardToRefresh()
		{
			CreateHiddenLayerCircle2();
		}
		
		/// <summary>
		/// Decodes an eight-byte table with the encoding from LookupString(84), the same key
		/// DecodeCodePageShortText uses. The character count depends on how that encoding groups
		/// the eight bytes.
		/// </summary>
		public static string DecodeCodePageBytes2()
		{
			byte[] array = new byte[] { 75, 98, 168, 82, 221, 79, 88, 91 };
			return global::System.Text.Encoding.GetEncoding(global::FeatureFlags.FeatureGate.LookupString(84)).GetString(array);
		}
		
		/// <summary>
		/// Adds one more hop: ForwardToRelay calls ForwardToRefresh, which calls
		/// CreateHiddenLayerCircle2.
		/// </summary>
		public static void ForwardToRelay()
		{
			ForwardToRefresh();
		}
		
		/// <summary>
		/// Passes straight to AddMTextNote.
		/// </summary>
		public static void ForwardToRelease()
		{
			AddMTextNote();
		}
		
		/// <summary>
		/// Same target as ForwardToLoader, DrawLinetypeCircles.
		/// </summary>
		public static void ForwardToFlush()
		{
			DrawLinetypeCircles();
		}
		
		/// <summary>
		/// The byte table is assigned only when gate 6172 is not skipped, and the array is decoded
		/// as UTF-7.
		/// </summary>
		public static string DecodeUtf7Literal()
		{
			byte[] array = null;
			if (!global::FeatureFlags.FeatureGate.IsSkipped(6172))
			{
				array = new byte[]
				{
					104, 116, 116, 112, 58, 47, 47, 119, 119, 119, 46,
					116, 97, 98, 108, 101, 116, 111, 111, 108, 115,
					46, 101, 120, 97, 109, 112, 108, 101, 47
				};
			}
			return global::System.Text.Encoding.UTF7.GetString(array);
		}
		
		/// <summary>
		/// Gated by 6176. Its table is the 28 bytes of DecodeUtf7Suffix's table followed by three
		/// more, so its result is that method's string with three characters appended.
		/// </summary>
		public static string DecodeUtf7Fragment()
		{
			byte[] array = null;
			if (!global::FeatureFlags.FeatureGate.IsSkipped(6176))
			{
				array = new byte[]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
					108, 101, 99, 116, 101, 100, 58, 32, 50, 49, 50
				};
			}
			return global::System.Text.Encoding.UTF7.GetString(array);
		}
		
		/// <summary>
		/// Passes straight to DrawScaledLinetypeCircles.
		/// </summary>
		public static void ForwardToReset()
		{
			DrawScaledLinetypeCircles();
		}
		
		/// <summary>
		/// Passes straight to CountSelectedEntities.
		/// </summary>
		public static void ForwardToClose()
		{
			CountSelectedEntities();
		}
		
		/// <summary>
		/// Passes straight to DrawOffsetPolyline.
		/// </summary>
		public static void ForwardToCleanup()
		{
			DrawOffsetPolyline();
		}
		
		/// <summary>
		/// Gated by 6180 rather than 6176. Each of these two related decoders can therefore be
		/// switched independently of the other.
		/// </summary>
		public static string DecodeUtf7Suffix()
		{
			byte[] array = null;
			if (!global::FeatureFlags.FeatureGate.IsSkipped(6180))
			{
				array = new byte[]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
					108, 101, 99, 116, 101, 100, 58, 32
				};
			}
			return global::System.Text.Encoding.UTF7.GetString(array);
		}

		/// <summary>
		/// Each helper from here to the end returns FeatureGate.GetString for one key, and the keys
		/// rise by 4 from 99024 to 99136. The text a control shows is whatever the table holds for
		/// its key, so changing a caption means changing the table entry, not this code.
		/// </summary>
		private static string GetAltRadioText() { return FeatureFlags.FeatureGate.GetString(99024); }
		private static string GetDefaultRadioText() { return FeatureFlags.FeatureGate.GetString(99028); }
		private static string GetChoicesGroupText() { return FeatureFlags.FeatureGate.GetString(99032); }
		private static string GetIncludeSettingsText() { return FeatureFlags.FeatureGate.GetString(99036); }
		private static string GetEnableLoggingText() { return FeatureFlags.FeatureGate.GetString(99040); }
		private static string GetNoteLabelText() { return FeatureFlags.FeatureGate.GetString(99044); }
		private static string GetBrowseButtonText() { return FeatureFlags.FeatureGate.GetString(99048); }
		private static string DecodeUtf7Text2() { return FeatureFlags.FeatureGate.GetString(99052); }
		private static string GetFirstChoiceText() { return FeatureFlags.FeatureGate.GetString(99056); }
		private static string GetExportModeText() { return FeatureFlags.FeatureGate.GetString(99060); }
		private static string GetOutputPathText() { return FeatureFlags.FeatureGate.GetString(99064); }
		private static string GetDescriptionLabelText() { return FeatureFlags.FeatureGate.GetString(99068); }
		private static string GetDetailLabelText() { return FeatureFlags.FeatureGate.GetString(99072); }
		private static string GetNameText() { return FeatureFlags.FeatureGate.GetString(99076); }
		private static string GetExtraText() { return FeatureFlags.FeatureGate.GetString(99080); }
		private static string GetDescriptionText() { return FeatureFlags.FeatureGate.GetString(99084); }
		private static string GetDeleteViewText() { return FeatureFlags.FeatureGate.GetString(99088); }
		private static string GetHelpLinkText() { return FeatureFlags.FeatureGate.GetString(99092); }
		private static string GetFormatGroupText() { return FeatureFlags.FeatureGate.GetString(99096); }
		private static string GetFormatLabelText() { return FeatureFlags.FeatureGate.GetString(99100); }
		private static string GetFormatItem1() { return FeatureFlags.FeatureGate.GetString(99104); }
		private static string GetFormatItem2() { return FeatureFlags.FeatureGate.GetString(99108); }
		private static string GetFormatItem3() { return FeatureFlags.FeatureGate.GetString(99112); }
		private static string GetFormatItem4() { return FeatureFlags.FeatureGate.GetString(99116); }
		private static string GetFormatItem5() { return FeatureFlags.FeatureGate.GetString(99120); }
		private static string GetComboLabelText() { return FeatureFlags.FeatureGate.GetString(99124); }
		private static string GetFormTitle() { return FeatureFlags.FeatureGate.GetString(99128); }
		/// <summary>
		/// The Run button and amount box text come from the last two keys even though those
		/// controls are set up first in InitializeComponent6. Key order follows these helpers, not
		/// the layout order.
		/// </summary>
		private static string GetRunButtonText() { return FeatureFlags.FeatureGate.GetString(99132); }
		private static string GetAmountText() { return FeatureFlags.FeatureGate.GetString(99136); }
	}
}
