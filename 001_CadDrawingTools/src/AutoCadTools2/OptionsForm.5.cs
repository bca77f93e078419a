/*
 * Builds the options dialog and supplies the static helpers it depends on. InitializeComponent7
 * creates every control and the dialogs, suspends layout on the form and its four group boxes, and
 * sets each control's position, size, tab order, text and event handlers. It then attaches each
 * control to its parent and resumes layout in one pass. Control names and captions come either
 * from integer keys passed to FeatureFlags.FeatureGate.GetString or from byte arrays decoded with
 * a chosen Encoding. ApplyDefaultFont, reached through RunInitialization, swaps the typeface of
 * the active AutoCAD drawing's current text style.
 */
#pragma warning disable 1591

namespace AutoCadTools2
{
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Builds the whole control tree in a set order: create every control, suspend layout,
        /// configure and parent each control, then resume layout. The form has to call it before it
        /// is shown, because every control field stays null until this runs.
        /// </summary>
        public void InitializeComponent7()
        {
            // The container must exist before the ErrorProvider below is created with it, so that
            // disposing Components also disposes the provider.
            this.Components = new Container();
            this.PrimaryGroup = new GroupBox();
            this.BrowseSourceButton = new Button();
            this.AmountTextBox = new TextBox();
            this.AltRadio = new RadioButton();
            this.DefaultRadio = new RadioButton();
            this.ChoicesGroup = new GroupBox();
            this.IncludeSettingsCheck = new CheckBox();
            this.IncludeLayersCheck = new CheckBox();
            this.EnableLoggingCheckBox = new CheckBox();
            this.NoteLabel = new Label();
            this.FilterTextBox = new TextBox();
            this.BrowseButton = new Button();
            this.BrowseFolderButton = new Button();
            this.FirstChoiceRadio = new RadioButton();
            this.ExportModeRadio = new RadioButton();
            this.DetailsGroup = new GroupBox();
            this.OutputPathLabel = new Label();
            this.DescriptionLabel = new Label();
            this.DetailLabel = new Label();
            this.NameTextBox = new TextBox();
            this.DetailTextBox = new TextBox();
            this.DescriptionTextBox = new TextBox();
            this.ExportButton = new Button();
            this.DeleteViewButton = new Button();
            this.HelpLink = new LinkLabel();
            this.OpenDialog = new OpenFileDialog();
            // Passing Components registers the provider with the container, which ties its
            // lifetime to the form's components rather than to any one control.
            this.ValidationErrors = new ErrorProvider(this.Components);
            this.FolderDialog = new FolderBrowserDialog();
            this.SaveDialog = new SaveFileDialog();
            this.FormatGroup = new GroupBox();
            this.FormatLabel = new Label();
            this.FormatComboBox = new ComboBox();
            this.ComboLabel = new Label();
            // Layout is suspended on each group box and on the form before any child is added or
            // moved. That way the many Location and Size changes below trigger one layout pass at
            // the end instead of one per assignment.
            this.PrimaryGroup.SuspendLayout();
            this.ChoicesGroup.SuspendLayout();
            this.DetailsGroup.SuspendLayout();
            ((ISupportInitialize)this.ValidationErrors).BeginInit();
            this.FormatGroup.SuspendLayout();
            this.SuspendLayout();
            // Adding controls to PrimaryGroup makes it their parent, so their Location values
            // below are relative to the group box, not to the form.
            this.PrimaryGroup.Controls.Add(this.BrowseSourceButton);
            this.PrimaryGroup.Controls.Add(this.AmountTextBox);
            this.PrimaryGroup.Controls.Add(this.AltRadio);
            this.PrimaryGroup.Controls.Add(this.DefaultRadio);
            this.PrimaryGroup.Location = new Point(0xc5, 40);
            // Each control's Name is looked up from FeatureGate by an integer key rather than
            // written inline. Every key used in this method is different.
            this.PrimaryGroup.Name = FeatureFlags.FeatureGate.GetString(0x4f4);
            this.PrimaryGroup.Size = new Size(0x192, 0x92);
            this.PrimaryGroup.TabIndex = 0x90;
            this.PrimaryGroup.TabStop = false;
            this.PrimaryGroup.Text = DecodeGroupBoxText();
            this.BrowseSourceButton.Location = new Point(0xb6, 0xc2);
            this.BrowseSourceButton.Name = FeatureFlags.FeatureGate.GetString(0x538);
            this.BrowseSourceButton.Size = new Size(0x3d, 0xc1);
            this.BrowseSourceButton.TabIndex = 0xa9;
            this.BrowseSourceButton.Text = GetBrowseSourceText();
            this.BrowseSourceButton.UseVisualStyleBackColor = true;
            // Event handlers are attached after the control's other properties are set. Only user
            // actions or later code changes raise them, not this setup.
            this.BrowseSourceButton.Click += new EventHandler(this.BrowseSourceButton_Click);
            this.AmountTextBox.Location = new Point(0x4e, 30);
            this.AmountTextBox.Name = FeatureFlags.FeatureGate.GetString(0x548);
            this.AmountTextBox.Size = new Size(0x92, 0x55);
            this.AmountTextBox.TabIndex = 0x11;
            this.AmountTextBox.Text = GetAmountText();
            // AmountTextBox has both TextChanged, which runs on every edit, and Validating, which
            // runs when focus leaves. The Validating handler can cancel the focus change to hold
            // the user in the box.
            this.AmountTextBox.TextChanged += new EventHandler(this.AmountTextBox_TextChanged);
            this.AmountTextBox.Validating += new CancelEventHandler(this.AmountTextBox_Validating);
            this.AltRadio.AutoSize = true;
            this.AltRadio.Location = new Point(0xc4, 130);
            this.AltRadio.Name = FeatureFlags.FeatureGate.GetString(0x59c);
            this.AltRadio.Size = new Size(0x5b, 0xd7);
            this.AltRadio.TabIndex = 0x88;
            this.AltRadio.Text = GetAltRadioText();
            this.AltRadio.UseVisualStyleBackColor = true;
            // AltRadio and DefaultRadio share PrimaryGroup as their parent, so WinForms treats
            // them as one mutually exclusive set. Checking DefaultRadio here leaves AltRadio
            // unchecked at startup.
            this.DefaultRadio.AutoSize = true;
            this.DefaultRadio.Checked = true;
            this.DefaultRadio.Location = new Point(0x68, 180);
            this.DefaultRadio.Name = FeatureFlags.FeatureGate.GetString(0x5ac);
            this.DefaultRadio.Size = new Size(0x7c, 0x22);
            this.DefaultRadio.TabIndex = 0x57;
            this.DefaultRadio.TabStop = true;
            this.DefaultRadio.Text = GetDefaultRadioText();
            this.DefaultRadio.UseVisualStyleBackColor = true;
            // CheckedChanged is attached only after Checked = true above, so the initial check
            // does not run DefaultRadio_CheckedChanged during construction.
            this.DefaultRadio.CheckedChanged += new EventHandler(this.DefaultRadio_CheckedChanged);
            // ChoicesGroup holds two checkboxes, a label, a text box, two browse buttons and a
            // second pair of radio buttons. That radio pair is independent of the pair in
            // PrimaryGroup because it has a different parent.
            this.ChoicesGroup.Controls.Add(this.IncludeSettingsCheck);
            this.ChoicesGroup.Controls.Add(this.IncludeLayersCheck);
            this.ChoicesGroup.Controls.Add(this.EnableLoggingCheckBox);
            this.ChoicesGroup.Controls.Add(this.NoteLabel);
            this.ChoicesGroup.Controls.Add(this.FilterTextBox);
            this.ChoicesGroup.Controls.Add(this.BrowseButton);
            this.ChoicesGroup.Controls.Add(this.BrowseFolderButton);
            this.ChoicesGroup.Controls.Add(this.FirstChoiceRadio);
            this.ChoicesGroup.Controls.Add(this.ExportModeRadio);
            this.ChoicesGroup.Location = new Point(0x25, 0xf1);
            this.ChoicesGroup.Name = FeatureFlags.FeatureGate.GetString(0x600);
            this.ChoicesGroup.Size = new Size(0x194, 0xe7);
            this.ChoicesGroup.TabIndex = 0x4d;
            this.ChoicesGroup.TabStop = false;
            this.ChoicesGroup.Text = GetChoicesGroupText();
            this.IncludeSettingsCheck.AutoSize = true;
            // Checked and CheckState are both set to the checked state, so the box starts ticked
            // either way it is read.
            this.IncludeSettingsCheck.Checked = true;
            this.IncludeSettingsCheck.CheckState = CheckState.Checked;
            this.IncludeSettingsCheck.Location = new Point(0xcb, 0xaf);
            this.IncludeSettingsCheck.Name = FeatureFlags.FeatureGate.GetString(0x654);
            this.IncludeSettingsCheck.Size = new Size(0xb7, 0x2d);
            this.IncludeSettingsCheck.TabIndex = 0xb9;
            this.IncludeSettingsCheck.Text = GetIncludeSettingsText();
            this.IncludeSettingsCheck.UseVisualStyleBackColor = true;
            // Like the radio handler, this is attached after the initial checked state is set, so
            // startup does not raise it.
            this.IncludeSettingsCheck.CheckedChanged += new EventHandler(this.IncludeSettingsCheck_CheckedChanged);
            this.IncludeLayersCheck.AutoSize = true;
            this.IncludeLayersCheck.Checked = true;
            this.IncludeLayersCheck.CheckState = CheckState.Checked;
            this.IncludeLayersCheck.Location = new Point(0xb3, 13);
            this.IncludeLayersCheck.Name = FeatureFlags.FeatureGate.GetString(0x6a8);
            this.IncludeLayersCheck.Size = new Size(0x34, 0xd3);
            this.IncludeLayersCheck.TabIndex = 0xa5;
            this.IncludeLayersCheck.Text = GetIncludeLayersText();
            this.IncludeLayersCheck.UseVisualStyleBackColor = true;
            this.IncludeLayersCheck.CheckedChanged += new EventHandler(this.IncludeLayersCheck_CheckedChanged);
            // EnableLoggingCheckBox has no handler and no initial Checked value, so it starts
            // unchecked. It can only be read by other code, for example when the form closes.
            this.EnableLoggingCheckBox.AutoSize = true;
            this.EnableLoggingCheckBox.Location = new Point(0xd5, 0x7c);
            this.EnableLoggingCheckBox.Name = FeatureFlags.FeatureGate.GetString(0x6b8);
            this.EnableLoggingCheckBox.Size = new Size(0xdb, 0x79);
            this.EnableLoggingCheckBox.TabIndex = 0x99;
            this.EnableLoggingCheckBox.Text = GetEnableLoggingText();
            this.EnableLoggingCheckBox.UseVisualStyleBackColor = true;
            this.NoteLabel.AutoSize = true;
            this.NoteLabel.Location = new Point(0xa5, 0x99);
            this.NoteLabel.Name = FeatureFlags.FeatureGate.GetString(0x6fc);
            this.NoteLabel.Size = new Size(0x87, 80);
            this.NoteLabel.TabIndex = 0xe0;
            this.NoteLabel.Text = GetNoteText();
            this.FilterTextBox.Location = new Point(0x55, 0x6a);
            this.FilterTextBox.Name = FeatureFlags.FeatureGate.GetString(0x70e);
            this.FilterTextBox.Size = new Size(80, 0xf3);
            this.FilterTextBox.TabIndex = 0x2b;
            this.FilterTextBox.Text = GetFilterText();
            // FilterTextBox follows the same pattern as AmountTextBox: live TextChanged updates
            // plus a cancellable Validating check when focus leaves.
            this.FilterTextBox.TextChanged += new EventHandler(this.FilterTextBox_TextChanged);
            this.FilterTextBox.Validating += new CancelEventHandler(this.FilterTextBox_Validating);
            this.BrowseButton.Location = new Point(0xdb, 0x3b);
            this.BrowseButton.Name = FeatureFlags.FeatureGate.GetString(0x720);
            this.BrowseButton.Size = new Size(160, 230);
            this.BrowseButton.TabIndex = 0x9c;
            this.BrowseButton.Text = GetBrowseText();
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new EventHandler(this.BrowseButton_Click);
            this.BrowseFolderButton.Location = new Point(0xb8, 0x6f);
            this.BrowseFolderButton.Name = FeatureFlags.FeatureGate.GetString(0x732);
            this.BrowseFolderButton.Size = new Size(0x36, 70);
            this.BrowseFolderButton.TabIndex = 0x89;
            this.BrowseFolderButton.Text = GetBrowseFolderText();
            this.BrowseFolderButton.UseVisualStyleBackColor = true;
            this.BrowseFolderButton.Click += new EventHandler(this.BrowseFolderButton_Click);
            // FirstChoiceRadio has no handler of its own. Changes to this pair are observed
            // through ExportModeRadio_CheckedChanged, which fires when either button of the pair
            // toggles ExportModeRadio.
            this.FirstChoiceRadio.AutoSize = true;
            this.FirstChoiceRadio.Location = new Point(0x62, 0x79);
            this.FirstChoiceRadio.Name = FeatureFlags.FeatureGate.GetString(0x788);
            this.FirstChoiceRadio.Size = new Size(100, 0x8b);
            this.FirstChoiceRadio.TabIndex = 0xd5;
            this.FirstChoiceRadio.TabStop = true;
            this.FirstChoiceRadio.Text = GetFirstChoiceText();
            this.FirstChoiceRadio.UseVisualStyleBackColor = true;
            this.ExportModeRadio.AutoSize = true;
            // ExportModeRadio starts checked, so within ChoicesGroup FirstChoiceRadio begins
            // unchecked.
            this.ExportModeRadio.Checked = true;
            this.ExportModeRadio.Location = new Point(0xb7, 0x4e);
            this.ExportModeRadio.Name = FeatureFlags.FeatureGate.GetString(0x79a);
            this.ExportModeRadio.Size = new Size(0x88, 0x33);
            this.ExportModeRadio.TabIndex = 0xb3;
            this.ExportModeRadio.TabStop = true;
            this.ExportModeRadio.Text = GetExportModeText();
            this.ExportModeRadio.UseVisualStyleBackColor = true;
            this.ExportModeRadio.CheckedChanged += new EventHandler(this.ExportModeRadio_CheckedChanged);
            // DetailsGroup pairs three labels with three text boxes. Each text box below is wired
            // for both TextChanged and Validating.
            this.DetailsGroup.Controls.Add(this.OutputPathLabel);
            this.DetailsGroup.Controls.Add(this.DescriptionLabel);
            this.DetailsGroup.Controls.Add(this.DetailLabel);
            this.DetailsGroup.Controls.Add(this.NameTextBox);
            this.DetailsGroup.Controls.Add(this.DetailTextBox);
            this.DetailsGroup.Controls.Add(this.DescriptionTextBox);
            this.DetailsGroup.Location = new Point(0xec, 0x10a);
            this.DetailsGroup.Name = FeatureFlags.FeatureGate.GetString(0x7e0);
            this.DetailsGroup.Size = new Size(400, 0x89);
            this.DetailsGroup.TabIndex = 0xb2;
            this.DetailsGroup.TabStop = false;
            this.DetailsGroup.Text = GetDetailsGroupText();
            this.OutputPathLabel.AutoSize = true;
            this.OutputPathLabel.Location = new Point(140, 0x6b);
            this.OutputPathLabel.Name = FeatureFlags.FeatureGate.GetString(0x80e);
            this.OutputPathLabel.Size = new Size(0x90, 7);
            this.OutputPathLabel.TabIndex = 0xf8;
            this.OutputPathLabel.Text = GetOutputPathText();
            this.DescriptionLabel.AutoSize = true;
            this.DescriptionLabel.Location = new Point(0x62, 0x60);
            this.DescriptionLabel.Name = FeatureFlags.FeatureGate.GetString(0x854);
            this.DescriptionLabel.Size = new Size(0xc3, 2);
            this.DescriptionLabel.TabIndex = 0xdd;
            this.DescriptionLabel.Text = GetDescriptionLabelText();
            this.DetailLabel.AutoSize = true;
            this.DetailLabel.Location = new Point(0x79, 0x6d);
            this.DetailLabel.Name = FeatureFlags.FeatureGate.GetString(0x91e);
            this.DetailLabel.Size = new Size(0x4e, 0x38);
            this.DetailLabel.TabIndex = 0xed;
            // The DetailLabel caption comes from DecodeBytesA, which despite its name is another
            // FeatureGate key lookup further down this file.
            this.DetailLabel.Text = DecodeBytesA();
            this.NameTextBox.Location = new Point(0x66, 70);
            this.NameTextBox.Name = FeatureFlags.FeatureGate.GetString(0x930);
            this.NameTextBox.Size = new Size(150, 0xef);
            this.NameTextBox.TabIndex = 0x38;
            this.NameTextBox.Text = GetNameText();
            this.NameTextBox.TextChanged += new EventHandler(this.NameTextBox_TextChanged);
            // The Validating handlers on these boxes only run for the ErrorProvider flow if
            // CausesValidation is left at its default of true, which this method does not change.
            this.NameTextBox.Validating += new CancelEventHandler(this.NameTextBox_Validating);
            this.DetailTextBox.Location = new Point(0x36, 0xfb);
            this.DetailTextBox.Name = FeatureFlags.FeatureGate.GetString(0x976);
            this.DetailTextBox.Size = new Size(0x7a, 0x29);
            this.DetailTextBox.TabIndex = 7;
            this.DetailTextBox.Text = GetValueText();
            this.DetailTextBox.TextChanged += new EventHandler(this.DetailTextBox_TextChanged);
            this.DetailTextBox.Validating += new CancelEventHandler(this.DetailTextBox_Validating);
            this.DescriptionTextBox.Location = new Point(30, 0x41);
            this.DescriptionTextBox.Name = FeatureFlags.FeatureGate.GetString(0x988);
            this.DescriptionTextBox.Size = new Size(0x3f, 3);
            this.DescriptionTextBox.TabIndex = 0x38;
            this.DescriptionTextBox.Text = GetDescriptionText();
            this.DescriptionTextBox.TextChanged += new EventHandler(this.DescriptionTextBox_TextChanged);
            this.DescriptionTextBox.Validating += new CancelEventHandler(this.DescriptionTextBox_Validating);
            this.ExportButton.Location = new Point(0x152, 0x1ca);
            this.ExportButton.Name = FeatureFlags.FeatureGate.GetString(0x9de);
            this.ExportButton.Size = new Size(0x4e, 0xdf);
            this.ExportButton.TabIndex = 0x30;
            this.ExportButton.Text = GetExportText();
            this.ExportButton.UseVisualStyleBackColor = true;
            // ExportButton and DeleteViewButton sit directly on the form, not in a group box, so
            // their Location values are in form client coordinates.
            this.ExportButton.Click += new EventHandler(this.ExportButton_Click);
            this.DeleteViewButton.Location = new Point(0x101, 0x1ca);
            this.DeleteViewButton.Name = FeatureFlags.FeatureGate.GetString(0xa24);
            this.DeleteViewButton.Size = new Size(3, 0xb6);
            this.DeleteViewButton.TabIndex = 0x62;
            this.DeleteViewButton.Text = GetDeleteViewText();
            this.DeleteViewButton.UseVisualStyleBackColor = true;
            this.DeleteViewButton.Click += new EventHandler(this.DeleteViewButton_Click);
            this.HelpLink.AutoSize = true;
            this.HelpLink.Location = new Point(0xad, 0x1d9);
            this.HelpLink.Name = FeatureFlags.FeatureGate.GetString(0xa52);
            this.HelpLink.Size = new Size(0x4b, 1);
            this.HelpLink.TabIndex = 80;
            this.HelpLink.TabStop = true;
            this.HelpLink.Text = GetHelpLinkText();
            // LinkClicked is raised only when the user activates the link text;
            // HelpLink_LinkClicked decides what happens.
            this.HelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.HelpLink_LinkClicked);
            // Only OpenDialog gets a preset FileName. FolderDialog and SaveDialog keep their
            // defaults and are presumably configured when the browse or export handlers show them.
            this.OpenDialog.FileName = GetOpenFileName();
            // Setting ContainerControl lets the ErrorProvider place its error icons on this form
            // next to the controls that fail validation.
            this.ValidationErrors.ContainerControl = this;
            this.FormatGroup.Controls.Add(this.FormatLabel);
            this.FormatGroup.Controls.Add(this.FormatComboBox);
            this.FormatGroup.Controls.Add(this.ComboLabel);
            this.FormatGroup.Location = new Point(0x45, 0x176);
            this.FormatGroup.Name = FeatureFlags.FeatureGate.GetString(0xa64);
            this.FormatGroup.Size = new Size(0x193, 0x43);
            this.FormatGroup.TabIndex = 20;
            this.FormatGroup.TabStop = false;
            this.FormatGroup.Text = GetFormatGroupText();
            this.FormatLabel.AutoSize = true;
            this.FormatLabel.Location = new Point(0x51, 0x86);
            this.FormatLabel.Name = FeatureFlags.FeatureGate.GetString(0xa92);
            this.FormatLabel.Size = new Size(0x56, 0x6f);
            this.FormatLabel.TabIndex = 0x16;
            this.FormatLabel.Text = GetFormatLabelText();
            // DropDownList restricts the combo box to the listed items, so its text can only ever
            // be one of the five entries below.
            this.FormatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FormatComboBox.FormattingEnabled = true;
            // The display order of the five entries follows this array. No SelectedIndex is set,
            // so the box starts with no selection (SelectedIndex is -1) until the user picks an
            // item.
            this.FormatComboBox.Items.AddRange(new object[] { GetFormatOption1(), GetFormatOption2(), GetFormatOption3(), GetEncodedBytesText(), GetFormatOption5() });
            this.FormatComboBox.Location = new Point(0xdd, 0xf1);
            this.FormatComboBox.Name = FeatureFlags.FeatureGate.GetString(0xaa4);
            this.FormatComboBox.Size = new Size(0x7f, 0x42);
            this.FormatComboBox.TabIndex = 130;
            // SelectionChangeCommitted fires only when the user commits a choice, not when code
            // sets SelectedIndex. Programmatic selection elsewhere does not run this handler.
            this.FormatComboBox.SelectionChangeCommitted += new EventHandler(this.FormatComboBox_SelectionChangeCommitted);
            this.ComboLabel.AutoSize = true;
            this.ComboLabel.Location = new Point(0xc3, 0xdb);
            this.ComboLabel.Name = FeatureFlags.FeatureGate.GetString(0xab6);
            this.ComboLabel.Size = new Size(0x41, 0x56);
            this.ComboLabel.TabIndex = 0x19;
            this.ComboLabel.Text = GetComboLabelText();
            // AutoScaleDimensions of 6x12 is the font metric the layout was designed against. With
            // AutoScaleMode.Font, WinForms rescales every position and size by the ratio of the
            // actual font metrics to these values.
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1a8, 0x1f0);
            // The groups, link and buttons are attached to the form only now, after all their
            // properties and children are set.
            base.Controls.Add(this.FormatGroup);
            base.Controls.Add(this.HelpLink);
            base.Controls.Add(this.DeleteViewButton);
            base.Controls.Add(this.ExportButton);
            base.Controls.Add(this.DetailsGroup);
            base.Controls.Add(this.ChoicesGroup);
            base.Controls.Add(this.PrimaryGroup);
            // FixedDialog with both MaximizeBox and MinimizeBox off keeps the window at
            // ClientSize. The fixed coordinates above depend on that.
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = FeatureFlags.FeatureGate.GetString(0xbdc);
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = GetFormTitle();
            // FormClosing, Load and KeyDown are the form-level hooks. OptionsForm_KeyDown only
            // sees keys before child controls do if KeyPreview is enabled, which this method does
            // not set.
            base.FormClosing += new FormClosingEventHandler(this.OptionsForm_FormClosing);
            base.Load += new EventHandler(this.OptionsForm_Load);
            base.KeyDown += new KeyEventHandler(this.OptionsForm_KeyDown);
            // Each container resumes with ResumeLayout(false) and then runs one PerformLayout. The
            // layout work deferred since the SuspendLayout calls happens once per container, inner
            // groups before the form itself.
            this.PrimaryGroup.ResumeLayout(false);
            this.PrimaryGroup.PerformLayout();
            this.ChoicesGroup.ResumeLayout(false);
            this.ChoicesGroup.PerformLayout();
            this.DetailsGroup.ResumeLayout(false);
            this.DetailsGroup.PerformLayout();
            ((ISupportInitialize)this.ValidationErrors).EndInit();
            this.FormatGroup.ResumeLayout(false);
            this.FormatGroup.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The Encoding is chosen by name, taken from FeatureGate key 0. The three bytes are then
        /// decoded with that encoding, so the result depends on which encoding that key names.
        /// </summary>
        public static string DecodeShortText()
        {
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(new byte[] { 0x59, 0x65, 0x73 });
        }

        /// <summary>
        /// Decodes a fixed byte array with the UTF-7 decoder, which turns base64-shifted byte runs
        /// into non-ASCII characters.
        /// </summary>
        public static string DecodeUtf7Text3()
        {
            return Encoding.UTF7.GetString(new byte[] { 0x2b, 0x61, 0x45, 0x79, 0x58, 0x59, 0x67, 0x2d });
        }

        /// <summary>
        /// Encoding.UTF32 is little-endian, four bytes per character. The 88 bytes below therefore
        /// decode to 22 characters, each taken from the first byte of its group of four, with the
        /// other three bytes zero.
        /// </summary>
        public static string DecodeUtf32Text3()
        {
            byte[] bytes = new byte[] { 
                0x44, 0, 0, 0, 0x72, 0, 0, 0, 0x61, 0, 0, 0, 0x77, 0, 0, 0, 0x69, 0, 0, 0, 
                0x6e, 0, 0, 0, 0x67, 0, 0, 0, 0x43, 0, 0, 0, 0x6f, 0, 0, 0, 0x6d, 0, 0, 0, 
                0x62, 0, 0, 0, 0x69, 0, 0, 0, 0x6e, 0, 0, 0, 0x65, 0, 0, 0, 0x72, 0, 0, 0, 
                0x31, 0, 0, 0, 0x2e, 0, 0, 0, 0x30, 0, 0, 0, 0x62, 0, 0, 0, 0x65, 0, 0, 0, 
                0x74, 0, 0, 0, 0x61, 0, 0, 0
             };
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Uses the encoding named by FeatureGate key 0x54 to decode four bytes into PrimaryGroup's
        /// caption. The same key also drives DecodeCodePageText below.
        /// </summary>
        public static string DecodeGroupBoxText()
        {
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0x54)).GetString(new byte[] { 3, 0x83, 0xf4, 0x56 });
        }

        /// <summary>
        /// Public entry point that only forwards to ApplyDefaultFont. Any caller inherits its
        /// precondition that an AutoCAD drawing is open and active.
        /// </summary>
        public static void RunInitialization()
        {
            ApplyDefaultFont();
        }

        /// <summary>
        /// Another UTF-7 decode of a fixed eight-byte array. Its result is returned as is, with no
        /// caching.
        /// </summary>
        public static string DecodeUtf7Label()
        {
            return Encoding.UTF7.GetString(new byte[] { 0x2b, 0x65, 0x47, 0x35, 0x62, 0x6d, 0x67, 0x2d });
        }

        /// <summary>
        /// Replaces only the typeface of the active drawing's current text style. Bold, italic,
        /// character set and pitch-and-family are carried over unchanged from the existing
        /// FontDescriptor.
        /// </summary>
        public static void ApplyDefaultFont()
        {
            // Works on whichever document is active in the AutoCAD MDI window when called, so the
            // change lands in that drawing's database only.
            Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database database = mdiActiveDocument.Database;
            // If any step throws before Commit, leaving the using block disposes the transaction
            // without committing it, and AutoCAD discards the font change.
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                // database.Textstyle is the ObjectId of the current text style. Opening it
                // ForWrite is needed before its Font property can be assigned.
                TextStyleTableRecord textStyleTableRecord = transaction.GetObject(database.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
                Autodesk.AutoCAD.GraphicsInterface.FontDescriptor font = textStyleTableRecord.Font;
                // FontDescriptor cannot be changed in place, so a new one is built. It takes the
                // typeface from GetDefaultFontName and the other four arguments from the old
                // descriptor; for example, a bold, non-italic style keeps bold and stays
                // non-italic.
                Autodesk.AutoCAD.GraphicsInterface.FontDescriptor font2 = new Autodesk.AutoCAD.GraphicsInterface.FontDescriptor(GetDefaultFontName(), font.Bold, font.Italic, font.CharacterSet, font.PitchAndFamily);
                textStyleTableRecord.Font = font2;
                // Regen redraws the drawing so that existing text using this style shows the new
                // typeface.
                mdiActiveDocument.Editor.Regen();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Same pattern as DecodeShortText: the encoding named by FeatureGate key 0 decodes a fixed
        /// three-byte array.
        /// </summary>
        public static string DecodeSmallText()
        {
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(new byte[] { 100, 120, 102 });
        }

        /// <summary>
        /// Decodes ten bytes with the encoding named by key 0x54. The trailing zero byte is part of
        /// the input, so it is decoded along with the rest and ends up in the returned string.
        /// </summary>
        public static string DecodeCodePageText()
        {
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0x54)).GetString(new byte[] { 0xcf, 0x6b, 0x4c, 0x88, 0x70, 0x65, 0xee, 0x76, 0x3a, 0 });
        }

        /// <summary>
        /// Each of these one-line accessors returns the FeatureGate string for one integer key. The
        /// keys run from 99180 to 99240 in steps of four, and each accessor has its own key.
        /// </summary>
        private static string GetIncludeLayersText() { return FeatureFlags.FeatureGate.GetString(99180); }
        private static string GetNoteText() { return FeatureFlags.FeatureGate.GetString(99184); }
        private static string GetFilterText() { return FeatureFlags.FeatureGate.GetString(99188); }
        private static string GetBrowseText() { return FeatureFlags.FeatureGate.GetString(99192); }
        private static string GetBrowseFolderText() { return FeatureFlags.FeatureGate.GetString(99196); }
        private static string GetDetailsGroupText() { return FeatureFlags.FeatureGate.GetString(99200); }
        /// <summary>
        /// Despite its name, DecodeBytesA decodes nothing itself. It is a plain key lookup like its
        /// neighbours and supplies DetailLabel's caption.
        /// </summary>
        private static string DecodeBytesA() { return FeatureFlags.FeatureGate.GetString(99204); }
        private static string GetValueText() { return FeatureFlags.FeatureGate.GetString(99208); }
        private static string GetExportText() { return FeatureFlags.FeatureGate.GetString(99212); }
        /// <summary>
        /// Supplies the initial FileName that OpenDialog shows the first time it opens.
        /// </summary>
        private static string GetOpenFileName() { return FeatureFlags.FeatureGate.GetString(99216); }
        /// <summary>
        /// The format accessors are declared out of display order. The order users see is fixed by
        /// the AddRange array in InitializeComponent7, not by key or declaration order.
        /// </summary>
        private static string GetFormatOption3() { return FeatureFlags.FeatureGate.GetString(99220); }
        private static string GetFormatOption5() { return FeatureFlags.FeatureGate.GetString(99224); }
        private static string GetFormatOption1() { return FeatureFlags.FeatureGate.GetString(99228); }
        private static string GetFormatOption2() { return FeatureFlags.FeatureGate.GetString(99232); }
        /// <summary>
        /// Supplies the typeface name that ApplyDefaultFont writes into the current text style's
        /// FontDescriptor.
        /// </summary>
        private static string GetDefaultFontName() { return FeatureFlags.FeatureGate.GetString(99236); }
        /// <summary>
        /// Supplies the caption for BrowseSourceButton in PrimaryGroup.
        /// </summary>
        private static string GetBrowseSourceText() { return FeatureFlags.FeatureGate.GetString(99240); }
    }
}
