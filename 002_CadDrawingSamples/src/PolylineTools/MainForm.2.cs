/*
 * Builds a fixed-size dialog out of grouped WinForms controls, and adds small static helpers that
 * turn fixed byte buffers into strings and that change the active AutoCAD drawing.
 * InitializeComponent5 first creates all of its controls and suspends layout. It then sets each
 * control's name, caption, bounds, tab order and any event handlers, attaches the groups and
 * buttons to the form, and finally resumes layout from the inner groups outward. Control names
 * come from FeatureFlags2.FeatureGate.GetCodePage and captions from helper methods, so all text is
 * resolved while the form is being built. The AutoCAD helpers open a transaction on the active
 * document's database, change it and commit; several public methods only forward to another
 * method.
 */
using System.ComponentModel;
namespace PolylineTools
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creates and wires every control of the form in one pass. It must run before any handler
        /// or helper reads these fields, because it is the code shown here that assigns them.
        /// </summary>
        public void InitializeComponent5()
        {
            // When gate 18616 is on, the method returns before anything is created, so none of the
            // fields below are assigned by this call and no handlers are attached.
            if (FeatureFlags2.FeatureGate.IsEnabled(18616))
            {
                return;
            }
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
            // The provider reports validation errors next to controls; its ContainerControl is set
            // to this form further down, inside the BeginInit/EndInit pair.
            this.ValidationErrors = new System.Windows.Forms.ErrorProvider(this.Components);
            this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.OutputFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.FormatGroup = new System.Windows.Forms.GroupBox();
            this.ComboLabel = new System.Windows.Forms.Label();
            this.FormatComboBox = new System.Windows.Forms.ComboBox();
            this.StatusLabel = new System.Windows.Forms.Label();
            // Layout is suspended on each group and on the form so that adding children and
            // setting bounds does not trigger a layout pass for every change; each call is paired
            // with a ResumeLayout near the end of the method.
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
            this.PathGroup.Controls.Add(this.CoordinatesBox);
            this.PathGroup.Controls.Add(this.FilterNoneRadio);
            this.PathGroup.Controls.Add(this.CustomRadio);
            // Group locations are relative to the form's client area. The controls inside each
            // group use coordinates relative to that group.
            this.PathGroup.Location = new System.Drawing.Point(224, 104);
            // Every control gets its Name from GetCodePage with a different number, so names are
            // not literals and differ per control; code that looks controls up by Name depends on
            // these results.
            this.PathGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
            this.PathGroup.Size = new System.Drawing.Size(402, 230);
            this.PathGroup.TabIndex = 204;
            // Group boxes turn TabStop off, so the Tab key moves focus to the controls inside a
            // group and not to the group itself.
            this.PathGroup.TabStop = false;
            this.PathGroup.Text = GetPathGroupText();
            // 
            // BrowseButton
            // 
            this.BrowseButton.Name = FeatureFlags2.FeatureGate.GetCodePage(848);
            this.BrowseButton.Text = GetBrowseButtonText();
            this.BrowseButton.Location = new System.Drawing.Point(20, 219);
            this.BrowseButton.Size = new System.Drawing.Size(164, 194);
            this.BrowseButton.TabIndex = 153;
            this.BrowseButton.UseVisualStyleBackColor = true;
            // Clicking BrowseButton runs OnHiddenActionClick. Its Text comes from
            // GetBrowseButtonText.
            this.BrowseButton.Click += new System.EventHandler(this.OnHiddenActionClick);
            // 
            // CoordinatesBox
            // 
            this.CoordinatesBox.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
            this.CoordinatesBox.Text = DecodeEleventhText();
            this.CoordinatesBox.Location = new System.Drawing.Point(171, 65);
            this.CoordinatesBox.Size = new System.Drawing.Size(230, 65);
            this.CoordinatesBox.TabIndex = 160;
            // Each editable box pairs a TextChanged handler with a Validating handler. Validating
            // receives a CancelEventArgs, and a handler that sets Cancel keeps focus in the box
            // until its input passes.
            this.CoordinatesBox.TextChanged += new System.EventHandler(this.OnCoordinatesChanged);
            this.CoordinatesBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateCoordinates);
            // 
            // FilterNoneRadio
            // 
            this.FilterNoneRadio.AutoSize = true;
            this.FilterNoneRadio.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
            this.FilterNoneRadio.Text = GetEncodedTextE();
            this.FilterNoneRadio.Location = new System.Drawing.Point(154, 102);
            this.FilterNoneRadio.Size = new System.Drawing.Size(127, 11);
            this.FilterNoneRadio.TabIndex = 164;
            this.FilterNoneRadio.UseVisualStyleBackColor = true;
            // 
            // CustomRadio
            // 
            this.CustomRadio.AutoSize = true;
            this.CustomRadio.Checked = true;
            this.CustomRadio.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
            // The caption comes from a static method of CadDrawingTools2.MainForm, a different
            // type in another namespace from this partial class.
            this.CustomRadio.Text = CadDrawingTools2.MainForm.GetUtf7Label();
            this.CustomRadio.Location = new System.Drawing.Point(205, 155);
            this.CustomRadio.Size = new System.Drawing.Size(185, 3);
            this.CustomRadio.TabIndex = 70;
            // TabStop is on only for the checked radio in a pair, which keeps one Tab stop per
            // radio group.
            this.CustomRadio.TabStop = true;
            this.CustomRadio.UseVisualStyleBackColor = true;
            this.CustomRadio.CheckedChanged += new System.EventHandler(this.UpdateRadioEnabled);
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Controls.Add(this.AutoOpenCheck);
            this.OptionsGroup.Controls.Add(this.EnableCheck);
            this.OptionsGroup.Controls.Add(this.OptionCheck);
            this.OptionsGroup.Controls.Add(this.StatusLabel2);
            this.OptionsGroup.Controls.Add(this.ValueBox);
            this.OptionsGroup.Controls.Add(this.ActionButton);
            this.OptionsGroup.Controls.Add(this.TickButton);
            this.OptionsGroup.Controls.Add(this.AlternateOptionRadio);
            this.OptionsGroup.Controls.Add(this.DefaultModeRadio);
            this.OptionsGroup.Location = new System.Drawing.Point(52, 120);
            this.OptionsGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
            this.OptionsGroup.Size = new System.Drawing.Size(401, 9);
            this.OptionsGroup.TabIndex = 118;
            this.OptionsGroup.TabStop = false;
            this.OptionsGroup.Text = ReadUtf7Suffix();
            // 
            // AutoOpenCheck
            // 
            this.AutoOpenCheck.AutoSize = true;
            this.AutoOpenCheck.Checked = true;
            this.AutoOpenCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AutoOpenCheck.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
            this.AutoOpenCheck.Text = DecodeLegacyShortText();
            this.AutoOpenCheck.Location = new System.Drawing.Point(162, 184);
            this.AutoOpenCheck.Size = new System.Drawing.Size(74, 34);
            this.AutoOpenCheck.TabIndex = 41;
            this.AutoOpenCheck.UseVisualStyleBackColor = true;
            // AutoOpenCheck and EnableCheck share EnableCheckWithMaster, so a change to either box
            // runs the same code.
            this.AutoOpenCheck.CheckedChanged += new System.EventHandler(this.EnableCheckWithMaster);
            // 
            // EnableCheck
            // 
            this.EnableCheck.AutoSize = true;
            this.EnableCheck.Checked = true;
            this.EnableCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableCheck.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
            this.EnableCheck.Text = GetUtf8Label();
            this.EnableCheck.Location = new System.Drawing.Point(202, 49);
            this.EnableCheck.Size = new System.Drawing.Size(108, 46);
            this.EnableCheck.TabIndex = 154;
            this.EnableCheck.UseVisualStyleBackColor = true;
            this.EnableCheck.CheckedChanged += new System.EventHandler(this.EnableCheckWithMaster);
            // 
            // OptionCheck
            // 
            this.OptionCheck.AutoSize = true;
            this.OptionCheck.Name = FeatureFlags2.FeatureGate.GetCodePage(1164);
            this.OptionCheck.Text = GetFirstUtf32Value();
            this.OptionCheck.Location = new System.Drawing.Point(219, 16);
            this.OptionCheck.Size = new System.Drawing.Size(172, 77);
            this.OptionCheck.TabIndex = 142;
            this.OptionCheck.UseVisualStyleBackColor = true;
            // 
            // StatusLabel2
            // 
            this.StatusLabel2.AutoSize = true;
            this.StatusLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
            this.StatusLabel2.Text = GetCodeLabel();
            this.StatusLabel2.Location = new System.Drawing.Point(140, 42);
            this.StatusLabel2.Size = new System.Drawing.Size(202, 147);
            this.StatusLabel2.TabIndex = 204;
            // 
            // ValueBox
            // 
            this.ValueBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
            // The starting text comes from CadDrawingTools2.MainForm, like CustomRadio's caption.
            this.ValueBox.Text = CadDrawingTools2.MainForm.GetUtf32Caption();
            this.ValueBox.Location = new System.Drawing.Point(60, 98);
            this.ValueBox.Size = new System.Drawing.Size(94, 235);
            this.ValueBox.TabIndex = 26;
            // Typing in ValueBox runs ClearFolderError2, and leaving it runs ValidatePath.
            this.ValueBox.TextChanged += new System.EventHandler(this.ClearFolderError2);
            this.ValueBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatePath);
            // 
            // ActionButton
            // 
            this.ActionButton.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
            this.ActionButton.Text = GetEncodedTextB();
            this.ActionButton.Location = new System.Drawing.Point(50, 90);
            this.ActionButton.Size = new System.Drawing.Size(217, 95);
            this.ActionButton.TabIndex = 143;
            this.ActionButton.UseVisualStyleBackColor = true;
            this.ActionButton.Click += new System.EventHandler(this.OnBrowseFolderClick);
            // 
            // TickButton
            // 
            this.TickButton.Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
            this.TickButton.Text = DecodeCodePageLabelA();
            this.TickButton.Location = new System.Drawing.Point(33, 100);
            this.TickButton.Size = new System.Drawing.Size(57, 113);
            this.TickButton.TabIndex = 158;
            this.TickButton.UseVisualStyleBackColor = true;
            // TickButton runs HandleTick on click.
            this.TickButton.Click += new System.EventHandler(this.HandleTick);
            // 
            // AlternateOptionRadio
            // 
            this.AlternateOptionRadio.AutoSize = true;
            this.AlternateOptionRadio.Name = FeatureFlags2.FeatureGate.GetCodePage(1372);
            this.AlternateOptionRadio.Text = GetUtf7Text3();
            this.AlternateOptionRadio.Location = new System.Drawing.Point(232, 214);
            this.AlternateOptionRadio.Size = new System.Drawing.Size(231, 147);
            this.AlternateOptionRadio.TabIndex = 53;
            // AlternateOptionRadio has no handler of its own. Changes to it still reach
            // UpdateManualControls, because checking it unchecks DefaultModeRadio and raises that
            // radio's CheckedChanged.
            this.AlternateOptionRadio.TabStop = true;
            this.AlternateOptionRadio.UseVisualStyleBackColor = true;
            // 
            // DefaultModeRadio
            // 
            this.DefaultModeRadio.AutoSize = true;
            this.DefaultModeRadio.Checked = true;
            this.DefaultModeRadio.Name = FeatureFlags2.FeatureGate.GetCodePage(1458);
            this.DefaultModeRadio.Text = GetUtf7TextB2();
            this.DefaultModeRadio.Location = new System.Drawing.Point(105, 249);
            this.DefaultModeRadio.Size = new System.Drawing.Size(81, 112);
            this.DefaultModeRadio.TabIndex = 200;
            this.DefaultModeRadio.TabStop = true;
            this.DefaultModeRadio.UseVisualStyleBackColor = true;
            this.DefaultModeRadio.CheckedChanged += new System.EventHandler(this.UpdateManualControls);
            // 
            // DestinationGroup
            // 
            this.DestinationGroup.Controls.Add(this.DestinationCaptionLabel);
            this.DestinationGroup.Controls.Add(this.InfoLabel);
            this.DestinationGroup.Controls.Add(this.HintLabel);
            this.DestinationGroup.Controls.Add(this.OutputNameBox);
            this.DestinationGroup.Controls.Add(this.NumberTextBox);
            this.DestinationGroup.Controls.Add(this.DescriptionBox);
            this.DestinationGroup.Location = new System.Drawing.Point(189, 266);
            this.DestinationGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(1528);
            this.DestinationGroup.Size = new System.Drawing.Size(402, 117);
            this.DestinationGroup.TabIndex = 185;
            this.DestinationGroup.TabStop = false;
            this.DestinationGroup.Text = GetUtf8TextThree();
            // 
            // DestinationCaptionLabel
            // 
            this.DestinationCaptionLabel.AutoSize = true;
            this.DestinationCaptionLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1546);
            this.DestinationCaptionLabel.Text = DecodeLegacyLabel();
            this.DestinationCaptionLabel.Location = new System.Drawing.Point(10, 173);
            this.DestinationCaptionLabel.Size = new System.Drawing.Size(180, 60);
            this.DestinationCaptionLabel.TabIndex = 59;
            // 
            // InfoLabel
            // 
            this.InfoLabel.AutoSize = true;
            this.InfoLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1700);
            this.InfoLabel.Text = DecodeLegacyCodePageText();
            this.InfoLabel.Location = new System.Drawing.Point(65, 91);
            this.InfoLabel.Size = new System.Drawing.Size(94, 8);
            this.InfoLabel.TabIndex = 247;
            // 
            // HintLabel
            // 
            this.HintLabel.AutoSize = true;
            this.HintLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1878);
            this.HintLabel.Text = DecodeUtf32LabelB2();
            this.HintLabel.Location = new System.Drawing.Point(112, 87);
            this.HintLabel.Size = new System.Drawing.Size(14, 159);
            this.HintLabel.TabIndex = 121;
            // 
            // OutputNameBox
            // 
            this.OutputNameBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1964);
            this.OutputNameBox.Text = GetUtf7ZeroText();
            this.OutputNameBox.Location = new System.Drawing.Point(120, 215);
            this.OutputNameBox.Size = new System.Drawing.Size(59, 175);
            this.OutputNameBox.TabIndex = 165;
            // The OutputNameBox handlers are ClearNameError on text change and ValidateNameField
            // on leaving the box.
            this.OutputNameBox.TextChanged += new System.EventHandler(this.ClearNameError);
            this.OutputNameBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateNameField);
            // 
            // NumberTextBox
            // 
            this.NumberTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1982);
            this.NumberTextBox.Text = GetCodeText();
            this.NumberTextBox.Location = new System.Drawing.Point(67, 56);
            this.NumberTextBox.Size = new System.Drawing.Size(94, 99);
            this.NumberTextBox.TabIndex = 66;
            // NumberTextBox clears its error on each edit and is checked by ValidateNumericValue
            // when focus leaves it.
            this.NumberTextBox.TextChanged += new System.EventHandler(this.ClearNumericError);
            this.NumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateNumericValue);
            // 
            // DescriptionBox
            // 
            this.DescriptionBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2068);
            this.DescriptionBox.Text = GetUtf8DigitText();
            this.DescriptionBox.Location = new System.Drawing.Point(237, 35);
            this.DescriptionBox.Size = new System.Drawing.Size(93, 67);
            this.DescriptionBox.TabIndex = 237;
            // DescriptionBox is checked by ValidateThreshold and not by a text-only validator.
            this.DescriptionBox.TextChanged += new System.EventHandler(this.ClearValueError);
            this.DescriptionBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateThreshold);
            // 
            // CloseButton
            // 
            this.CloseButton.Name = FeatureFlags2.FeatureGate.GetCodePage(2086);
            this.CloseButton.Text = GetUtf32SymbolText();
            this.CloseButton.Location = new System.Drawing.Point(340, 460);
            this.CloseButton.Size = new System.Drawing.Size(115, 175);
            this.CloseButton.TabIndex = 252;
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // OkButton
            // 
            this.OkButton.Name = FeatureFlags2.FeatureGate.GetCodePage(2156);
            this.OkButton.Text = CadDrawingTools2.MainForm.GetFooterText();
            this.OkButton.Location = new System.Drawing.Point(257, 459);
            this.OkButton.Size = new System.Drawing.Size(142, 121);
            this.OkButton.TabIndex = 223;
            this.OkButton.UseVisualStyleBackColor = true;
            // OkButton's click goes to OnValidateFieldB.
            this.OkButton.Click += new System.EventHandler(this.OnValidateFieldB);
            // 
            // HelpLink
            // 
            this.HelpLink.AutoSize = true;
            this.HelpLink.Name = FeatureFlags2.FeatureGate.GetCodePage(2202);
            this.HelpLink.Text = GetUtf8Text5();
            this.HelpLink.Location = new System.Drawing.Point(156, 475);
            this.HelpLink.Size = new System.Drawing.Size(19, 236);
            this.HelpLink.TabIndex = 178;
            this.HelpLink.TabStop = true;
            // LinkClicked and not Click is handled. It carries a LinkLabelLinkClickedEventArgs
            // that identifies the link that was clicked.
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
            // FormatGroup holds a caption label, the format combo box and a status label.
            this.FormatGroup.Controls.Add(this.FormatComboBox);
            this.FormatGroup.Controls.Add(this.StatusLabel);
            this.FormatGroup.Location = new System.Drawing.Point(247, 374);
            this.FormatGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(2288);
            this.FormatGroup.Size = new System.Drawing.Size(404, 179);
            this.FormatGroup.TabIndex = 189;
            this.FormatGroup.TabStop = false;
            this.FormatGroup.Text = DecodeUtf8LabelA();
            // 
            // ComboLabel
            // 
            this.ComboLabel.AutoSize = true;
            this.ComboLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2306);
            this.ComboLabel.Text = ReadEncodedTextOne();
            this.ComboLabel.Location = new System.Drawing.Point(207, 5);
            this.ComboLabel.Size = new System.Drawing.Size(198, 118);
            this.ComboLabel.TabIndex = 86;
            // 
            // FormatComboBox
            // 
            this.FormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FormatComboBox.FormattingEnabled = true;
            // The combo box takes its five items in this order, so item indexes 0–4 map to these
            // helper results in sequence; reordering them changes what each index means.
            this.FormatComboBox.Items.AddRange(new object[] {
            GetCodePageCjkText(),
            GetFormatItem2(),
            GetCodePageSevenText(),
            GetEncodedTextC(),
            GetEncodedTextB()});
            this.FormatComboBox.Location = new System.Drawing.Point(217, 249);
            this.FormatComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2376);
            this.FormatComboBox.Size = new System.Drawing.Size(49, 109);
            this.FormatComboBox.TabIndex = 59;
            // SelectionChangeCommitted fires only when the user commits a choice, not when code
            // sets SelectedIndex, so programmatic selection does not run OnFolderChoiceChanged.
            this.FormatComboBox.SelectionChangeCommitted += new System.EventHandler(this.OnFolderChoiceChanged);
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2446);
            this.StatusLabel.Text = GetUtf7TextC();
            this.StatusLabel.Location = new System.Drawing.Point(170, 180);
            this.StatusLabel.Size = new System.Drawing.Size(131, 242);
            this.StatusLabel.TabIndex = 105;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The client area is 424×493, not counting the border and title bar.
            this.ClientSize = new System.Drawing.Size(424, 493);
            // Top-level containers are added to the form last, after their children and properties
            // have been set.
            this.Controls.Add(this.FormatGroup);
            this.Controls.Add(this.HelpLink);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.DestinationGroup);
            this.Controls.Add(this.OptionsGroup);
            this.Controls.Add(this.PathGroup);
            // A fixed dialog border plus disabled maximize and minimize keeps the window at its
            // designed size.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // The form's own Name is also resolved through GetCodePage.
            this.Name = FeatureFlags2.FeatureGate.GetCodePage(2648);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = DecodeAnsiLabelB();
            // Form-level handlers are attached after all controls exist. OnFormInitialized runs on
            // Load, before the form is first shown, so it can rely on every field set above.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosingSave);
            this.Load += new System.EventHandler(this.OnFormInitialized);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnEscapeKeyDown);
            // Each group calls ResumeLayout(false) and then PerformLayout, which runs a single
            // layout pass after all the queued changes. Groups resume before the form so that
            // their sizes are settled when the form lays out.
            this.PathGroup.ResumeLayout(false);
            this.PathGroup.PerformLayout();
            this.OptionsGroup.ResumeLayout(false);
            this.OptionsGroup.PerformLayout();
            this.DestinationGroup.ResumeLayout(false);
            this.DestinationGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValidationErrors)).EndInit();
            this.FormatGroup.ResumeLayout(false);
            this.FormatGroup.PerformLayout();
            // The form resumes last, after all its children have finished layout.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Forwards to InsertTextIntoModelSpace with no other work.
        /// </summary>
        public void InitializeForm()
        {
            InsertTextIntoModelSpace();
        }
        /// <summary>
        /// Forwards to RunSenaryAction2.
        /// </summary>
        public static void RunSettingsSetup()
        {
            RunSenaryAction2();
        }
        /// <summary>
        /// Decodes a 14-byte buffer with the encoding named by FeatureGate.GetCodePage(0x34).
        /// </summary>
        public static string BuildUnicodeString()
        {
            byte[] bytes = null;
            // Allocating the buffer and setting its first seven bytes depend on gate 18620 being
            // off; the remaining bytes are assigned after this block.
            if (!FeatureFlags2.FeatureGate.IsEnabled(18620))
            {
                bytes = new byte[14];
                bytes[0] = 67;
                bytes[1] = 0;
                bytes[2] = 117;
                bytes[3] = 0;
                bytes[4] = 114;
                bytes[5] = 0;
                bytes[6] = 114;
            }
            bytes[7] = 0;
            bytes[8] = 101;
            bytes[9] = 0;
            bytes[10] = 110;
            bytes[11] = 0;
            bytes[12] = 116;
            bytes[13] = 0;
            // The encoding is looked up by the name that GetCodePage returns. Encoding.GetEncoding
            // throws ArgumentException when no encoding has that name.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(bytes);
        }
        /// <summary>
        /// Builds a new six-byte buffer on each call and decodes it with UTF-7. No gate is
        /// involved, so the result is fixed.
        /// </summary>
        public static string BuildUtf7String()
        {
            byte[] bytes;
            bytes = new byte[6];
            bytes[0] = 67;
            bytes[1] = 101;
            bytes[2] = 110;
            bytes[3] = 116;
            bytes[4] = 101;
            bytes[5] = 114;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// UTF-32 uses four bytes per character, so this 20-byte buffer decodes to 5 characters (20
        /// / 4).
        /// </summary>
        public static string BuildUtf32String()
        {
            byte[] bytes = null;
            // The first ten bytes, which are the first two characters and half of the third, are
            // written only when gate 18624 is off.
            if (!FeatureFlags2.FeatureGate.IsEnabled(18624))
            {
                bytes = new byte[20];
                bytes[0] = 77;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 111;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 100;
                bytes[9] = 0;
            }
            bytes[10] = 0;
            bytes[11] = 0;
            bytes[12] = 101;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[16] = 108;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            // Encoding.UTF32 reads little-endian, so the lowest byte of each four-byte group comes
            // first, as at positions 0, 4, 8, 12 and 16.
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Both bytes are below 0x80, so UTF-8 maps each one to one character and the result is two
        /// characters long.
        /// </summary>
        public static string BuildUtf8String()
        {
            byte[] bytes;
            bytes = new byte[2];
            bytes[0] = 50;
            bytes[1] = 55;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Forwards to CreateLayer.
        /// </summary>
        public static void RunDrawingSetup()
        {
            CreateLayer();
        }
        /// <summary>
        /// Queues two command strings on the active document in order. SendStringToExecute runs
        /// them asynchronously, so they have not finished when this method returns.
        /// </summary>
        public static void SendCommandsToEditor()
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // The arguments are activate = true, wrapUpInactiveDoc = false and echoCommand =
            // false. The commands are therefore not echoed on the command line.
            doc.SendStringToExecute(GetLoadCommandText(), true, false, false);
            doc.SendStringToExecute(GetCommandTextOne(), true, false, false);
        }
        /// <summary>
        /// Adds one circle to model space, but only when gate 18628 is on; otherwise the method
        /// does nothing.
        /// </summary>
        public static void AddCircleToModelSpace()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(18628))
            {
                Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = acCurDb.TransactionManager.StartTransaction())
                {
                    // The block table only needs reading, to look up the model space record. That
                    // record is opened for write because an entity is appended to it.
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(acCurDb.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle cric = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    // SetDatabaseDefaults gives the circle the database's current layer, color,
                    // linetype and similar properties before its geometry is set.
                    cric.SetDatabaseDefaults();
                    cric.Center = new Autodesk.AutoCAD.Geometry.Point3d(226.88, 149.141, 134.89);
                    cric.Radius = 176.193;
                    // The offset is the vector between two fixed points: (230.109−111.209,
                    // 190.231−182.25, 241.234−130.243) = (118.9, 7.981, 110.991).
                    Autodesk.AutoCAD.Geometry.Vector3d vec = new Autodesk.AutoCAD.Geometry.Point3d(111.209, 182.25, 130.243).GetVectorTo(new Autodesk.AutoCAD.Geometry.Point3d(230.109, 190.231, 241.234));
                    // A displacement moves the circle without changing its radius. The center of
                    // (226.88, 149.141, 134.89) ends up at (345.78, 157.122, 245.881).
                    cric.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(vec));
                    btr.AppendEntity(cric);
                    // AddNewlyCreatedDBObject registers the new circle with the transaction.
                    // Without Commit, disposing the transaction at the end of the using block
                    // would abort it and drop the circle.
                    trans.AddNewlyCreatedDBObject(cric, true);
                    trans.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to ConfigureTextStyle, the same target as RunTextStyleUpdate.
        /// </summary>
        public static void ApplyTextStyles()
        {
            ConfigureTextStyle();
        }
        /// <summary>
        /// Forwards to RunInputSetup.
        /// </summary>
        public static void RunCircleCreation()
        {
            RunInputSetup();
        }
        public static void RunTextStyleUpdate()
        {
            ConfigureTextStyle();
        }
        /// <summary>
        /// Changes the font files of the database's current text style in one transaction. Text
        /// that uses that style is affected, not just new text.
        /// </summary>
        public static void ConfigureTextStyle()
        {
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
            {
                // db.Textstyle is the ObjectId of the current text style. It is opened for write
                // because both font file names are assigned below.
                Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord tstr = trans.GetObject(db.Textstyle, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord;
                //Set the Bigfont
                tstr.BigFontFileName = ReadPathText();
                //Set the font file
                tstr.FileName = GetAutoCadFontPath();
                // Commit saves both font changes together; without it, the transaction is aborted
                // when it is disposed and the style keeps its old files.
                trans.Commit();
            }
        }
        /// <summary>
        /// Forwards to ShowSettingsDialog2 on CadDrawingTools4.CadDrawingHelper.
        /// </summary>
        public static void StartSettingsFlow()
        {
            CadDrawingTools4.CadDrawingHelper.ShowSettingsDialog2();
        }
    }
}
