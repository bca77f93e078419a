/*
 * Builds the form's whole control tree at run time, but only when a feature gate allows it, and
 * supplies static helpers that turn fixed byte arrays into strings with a chosen text encoding.
 * InitializeComponent2 first creates every control, then suspends layout on the group boxes and
 * the form. It sets each control's geometry, tab order, name and caption, attaches event handlers,
 * and finally resumes layout from the inner containers outward. Control names come from
 * FeatureGate.GetCodePage with integer keys, the same call that chooses the encoding passed to
 * Encoding.GetEncoding in several helpers below. Most captions come from the decoding helpers, so
 * the visible text depends on what those helpers return.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


namespace PolylineTools
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every statement sits inside one gate check, so when IsEnabled(19112) returns false the
        /// method returns without creating, placing or wiring anything, and the form keeps no
        /// controls from this method.
        /// </summary>
        public void InitializeComponent2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(19112))
            {
                // The container has to exist before the ErrorProvider is constructed, because the
                // provider is built with it and is disposed when the container is disposed.
                Components = new System.ComponentModel.Container();
                PathGroup = new System.Windows.Forms.GroupBox();
                BrowseButton = new System.Windows.Forms.Button();
                CoordinatesBox = new System.Windows.Forms.TextBox();
                FilterNoneRadio = new System.Windows.Forms.RadioButton();
                CustomRadio = new System.Windows.Forms.RadioButton();
                OptionsGroup = new System.Windows.Forms.GroupBox();
                AutoOpenCheck = new System.Windows.Forms.CheckBox();
                EnableCheck = new System.Windows.Forms.CheckBox();
                OptionCheck = new System.Windows.Forms.CheckBox();
                StatusLabel2 = new System.Windows.Forms.Label();
                ValueBox = new System.Windows.Forms.TextBox();
                ActionButton = new System.Windows.Forms.Button();
                TickButton = new System.Windows.Forms.Button();
                AlternateOptionRadio = new System.Windows.Forms.RadioButton();
                DefaultModeRadio = new System.Windows.Forms.RadioButton();
                DestinationGroup = new System.Windows.Forms.GroupBox();
                DestinationCaptionLabel = new System.Windows.Forms.Label();
                InfoLabel = new System.Windows.Forms.Label();
                HintLabel = new System.Windows.Forms.Label();
                OutputNameBox = new System.Windows.Forms.TextBox();
                NumberTextBox = new System.Windows.Forms.TextBox();
                DescriptionBox = new System.Windows.Forms.TextBox();
                CloseButton = new System.Windows.Forms.Button();
                OkButton = new System.Windows.Forms.Button();
                HelpLink = new System.Windows.Forms.LinkLabel();
                // Four dialogs are created here, but only InputFileDialog gets a property (its
                // FileName, further down); the folder and save dialogs keep their library defaults
                // in this method.
                InputFileDialog = new System.Windows.Forms.OpenFileDialog();
                // The provider is registered in Components. Its ContainerControl is assigned only
                // later, after all controls exist, so it can place error icons beside controls on
                // this form.
                ValidationErrors = new System.Windows.Forms.ErrorProvider(Components);
                FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
                OutputFileDialog = new System.Windows.Forms.SaveFileDialog();
                FormatGroup = new System.Windows.Forms.GroupBox();
                ComboLabel = new System.Windows.Forms.Label();
                FormatComboBox = new System.Windows.Forms.ComboBox();
                StatusLabel = new System.Windows.Forms.Label();
                // Layout is suspended on every container before children are added and bounds are
                // set, so no layout pass runs after each property change; the matching
                // ResumeLayout and PerformLayout calls at the end run one pass per container
                // instead.
                PathGroup.SuspendLayout();
                OptionsGroup.SuspendLayout();
                DestinationGroup.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)ValidationErrors).BeginInit();
                FormatGroup.SuspendLayout();
                // The form itself is suspended last, after the ErrorProvider's BeginInit. Its
                // ResumeLayout likewise comes last at the end, so the form lays out only after its
                // groups are final.
                this.SuspendLayout();
                // The order of the Add calls sets the z-order inside the group: in WinForms the
                // first control added sits at index 0, on top of the ones added after it.
                PathGroup.Controls.Add((System.Windows.Forms.Control)BrowseButton);
                PathGroup.Controls.Add((System.Windows.Forms.Control)CoordinatesBox);
                PathGroup.Controls.Add((System.Windows.Forms.Control)FilterNoneRadio);
                PathGroup.Controls.Add((System.Windows.Forms.Control)CustomRadio);
                // Location and Size are in pixels relative to the parent's client area, taken at
                // the 6 by 12 base font set on the form below, and are scaled at run time when the
                // actual font differs.
                PathGroup.Location = new System.Drawing.Point(167, 196);
                // Each control passes its own key to GetCodePage (832 here, 848 for the next
                // control, and so on), so every Name string is looked up separately through the
                // gate.
                PathGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
                PathGroup.Size = new System.Drawing.Size(404, 37);
                // TabIndex only orders focus among siblings. Inside this group the Tab order is
                // FilterNoneRadio (33), BrowseButton (50), CoordinatesBox (68), CustomRadio (254),
                // whatever their positions on screen.
                PathGroup.TabIndex = 191;
                // TabStop is turned off on group boxes so keyboard focus passes to their children
                // rather than stopping on the frame.
                PathGroup.TabStop = false;
                PathGroup.Text = GetPathGroupText();
                BrowseButton.Location = new System.Drawing.Point(23, 201);
                BrowseButton.Name = FeatureFlags2.FeatureGate.GetCodePage(848);
                BrowseButton.Size = new System.Drawing.Size(33, 210);
                BrowseButton.TabIndex = 50;
                BrowseButton.Text = GetBrowseButtonText();
                BrowseButton.UseVisualStyleBackColor = true;
                BrowseButton.Click += new System.EventHandler(OnHiddenActionClick);
                CoordinatesBox.Location = new System.Drawing.Point(29, 159);
                CoordinatesBox.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
                CoordinatesBox.Size = new System.Drawing.Size(65, 42);
                CoordinatesBox.TabIndex = 68;
                CoordinatesBox.Text = DecodeEleventhText();
                // TextChanged fires on every edit, while Validating fires when focus leaves the
                // box, and its handler can set Cancel to keep focus there; the two handlers split
                // the work between each keystroke and leaving the field.
                CoordinatesBox.TextChanged += new System.EventHandler(OnCoordinatesChanged);
                CoordinatesBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateCoordinates);
                // With AutoSize on, a radio button, check box or label replaces the given Size
                // with one measured from its text when layout runs. Buttons, text boxes and group
                // boxes in this method keep their sizes as given.
                FilterNoneRadio.AutoSize = true;
                FilterNoneRadio.Location = new System.Drawing.Point(100, 230);
                FilterNoneRadio.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
                FilterNoneRadio.Size = new System.Drawing.Size(11, 199);
                FilterNoneRadio.TabIndex = 33;
                FilterNoneRadio.Text = GetEncodedTextE();
                FilterNoneRadio.UseVisualStyleBackColor = true;
                CustomRadio.AutoSize = true;
                // CustomRadio starts checked. Checked is set before CheckedChanged is attached, so
                // UpdateRadioEnabled is not called during setup.
                CustomRadio.Checked = true;
                CustomRadio.Location = new System.Drawing.Point(229, 212);
                CustomRadio.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
                CustomRadio.Size = new System.Drawing.Size(253, 18);
                CustomRadio.TabIndex = 254;
                CustomRadio.TabStop = true;
                CustomRadio.Text = GetCustomRadioText();
                CustomRadio.UseVisualStyleBackColor = true;
                // FilterNoneRadio and CustomRadio share PathGroup as parent, so checking one
                // unchecks the other. CheckedChanged fires on both check and uncheck, which lets
                // this single handler see every switch between the two.
                CustomRadio.CheckedChanged += new System.EventHandler(UpdateRadioEnabled);
                OptionsGroup.Controls.Add((System.Windows.Forms.Control)AutoOpenCheck);
                OptionsGroup.Controls.Add((System.Windows.Forms.Control)EnableCheck);
                OptionsGroup.Controls.Add((System.Windows.Forms.Control)OptionCheck);
                OptionsGroup.Controls.Add((System.Windows.Forms.Control)StatusLabel2);
                OptionsGroup.Controls.Add((System.Windows.Forms.Control)ValueBox);
                OptionsGroup.Controls.Add((System.Windows.Forms.Control)ActionButton);
                OptionsGroup.Controls.Add((System.Windows.Forms.Control)TickButton);
                OptionsGroup.Controls.Add((System.Windows.Forms.Control)AlternateOptionRadio);
                OptionsGroup.Controls.Add((System.Windows.Forms.Control)DefaultModeRadio);
                OptionsGroup.Location = new System.Drawing.Point(90, 19);
                OptionsGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
                OptionsGroup.Size = new System.Drawing.Size(401, 66);
                OptionsGroup.TabIndex = 226;
                OptionsGroup.TabStop = false;
                OptionsGroup.Text = GetDecodedLabel();
                AutoOpenCheck.AutoSize = true;
                // For a two-state box, Checked = true and CheckState.Checked describe the same
                // state; both are set, and both come before the handler is attached.
                AutoOpenCheck.Checked = true;
                AutoOpenCheck.CheckState = System.Windows.Forms.CheckState.Checked;
                AutoOpenCheck.Location = new System.Drawing.Point(4, 102);
                AutoOpenCheck.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
                AutoOpenCheck.Size = new System.Drawing.Size(240, 74);
                AutoOpenCheck.TabIndex = 248;
                AutoOpenCheck.Text = DecodeLegacyShortText();
                AutoOpenCheck.UseVisualStyleBackColor = true;
                // AutoOpenCheck and EnableCheck both raise EnableCheckWithMaster, so that handler
                // runs whichever of the two boxes changes. OptionCheck has no handler in this
                // method, so its state can only be read elsewhere.
                AutoOpenCheck.CheckedChanged += new System.EventHandler(EnableCheckWithMaster);
                EnableCheck.AutoSize = true;
                EnableCheck.Checked = true;
                EnableCheck.CheckState = System.Windows.Forms.CheckState.Checked;
                EnableCheck.Location = new System.Drawing.Point(203, 171);
                EnableCheck.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
                EnableCheck.Size = new System.Drawing.Size(165, 134);
                EnableCheck.TabIndex = 63;
                EnableCheck.Text = GetUtf8Label();
                EnableCheck.UseVisualStyleBackColor = true;
                EnableCheck.CheckedChanged += new System.EventHandler(EnableCheckWithMaster);
                OptionCheck.AutoSize = true;
                OptionCheck.Location = new System.Drawing.Point(42, 120);
                OptionCheck.Name = FeatureFlags2.FeatureGate.GetCodePage(1164);
                OptionCheck.Size = new System.Drawing.Size(137, 221);
                OptionCheck.TabIndex = 91;
                OptionCheck.Text = GetFirstUtf32Value();
                OptionCheck.UseVisualStyleBackColor = true;
                StatusLabel2.AutoSize = true;
                StatusLabel2.Location = new System.Drawing.Point(136, 18);
                StatusLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
                StatusLabel2.Size = new System.Drawing.Size(124, 163);
                StatusLabel2.TabIndex = 108;
                StatusLabel2.Text = GetCodeLabel();
                ValueBox.Location = new System.Drawing.Point(112, 156);
                ValueBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
                ValueBox.Size = new System.Drawing.Size(252, 196);
                ValueBox.TabIndex = 64;
                ValueBox.Text = GetValueText();
                // ValueBox follows the same pairing as CoordinatesBox: one handler on every text
                // change and a Validating handler, ValidatePath, when focus leaves.
                ValueBox.TextChanged += new System.EventHandler(ClearFolderError2);
                ValueBox.Validating += new System.ComponentModel.CancelEventHandler(ValidatePath);
                ActionButton.Location = new System.Drawing.Point(234, 25);
                ActionButton.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
                ActionButton.Size = new System.Drawing.Size(183, 35);
                ActionButton.TabIndex = 121;
                // GetEncodedTextB is also called for the last entry of FormatComboBox further
                // down, so this button caption and that list item come from the same helper.
                ActionButton.Text = GetEncodedTextB();
                ActionButton.UseVisualStyleBackColor = true;
                ActionButton.Click += new System.EventHandler(OnBrowseFolderClick);
                TickButton.Location = new System.Drawing.Point(32, 191);
                TickButton.Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
                TickButton.Size = new System.Drawing.Size(93, 95);
                TickButton.TabIndex = 39;
                TickButton.Text = GetUtf32SpacerText();
                TickButton.UseVisualStyleBackColor = true;
                TickButton.Click += new System.EventHandler(HandleTick);
                // AlternateOptionRadio and DefaultModeRadio share OptionsGroup and so form their
                // own exclusive pair, separate from the two radios in PathGroup.
                AlternateOptionRadio.AutoSize = true;
                AlternateOptionRadio.Location = new System.Drawing.Point(221, 182);
                AlternateOptionRadio.Name = FeatureFlags2.FeatureGate.GetCodePage(1372);
                AlternateOptionRadio.Size = new System.Drawing.Size(233, 166);
                AlternateOptionRadio.TabIndex = 172;
                AlternateOptionRadio.TabStop = true;
                AlternateOptionRadio.Text = GetUtf8TextOne();
                AlternateOptionRadio.UseVisualStyleBackColor = true;
                DefaultModeRadio.AutoSize = true;
                // DefaultModeRadio starts checked, and only it gets a handler.
                // UpdateManualControls therefore runs both when AlternateOptionRadio is chosen,
                // which unchecks this radio, and when this radio is chosen again.
                DefaultModeRadio.Checked = true;
                DefaultModeRadio.Location = new System.Drawing.Point(184, 66);
                DefaultModeRadio.Name = FeatureFlags2.FeatureGate.GetCodePage(1458);
                DefaultModeRadio.Size = new System.Drawing.Size(132, 137);
                DefaultModeRadio.TabIndex = 247;
                DefaultModeRadio.TabStop = true;
                DefaultModeRadio.Text = GetUtf7TextB2();
                DefaultModeRadio.UseVisualStyleBackColor = true;
                DefaultModeRadio.CheckedChanged += new System.EventHandler(UpdateManualControls);
                DestinationGroup.Controls.Add((System.Windows.Forms.Control)DestinationCaptionLabel);
                DestinationGroup.Controls.Add((System.Windows.Forms.Control)InfoLabel);
                DestinationGroup.Controls.Add((System.Windows.Forms.Control)HintLabel);
                DestinationGroup.Controls.Add((System.Windows.Forms.Control)OutputNameBox);
                DestinationGroup.Controls.Add((System.Windows.Forms.Control)NumberTextBox);
                DestinationGroup.Controls.Add((System.Windows.Forms.Control)DescriptionBox);
                DestinationGroup.Location = new System.Drawing.Point(110, 263);
                DestinationGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(1528);
                DestinationGroup.Size = new System.Drawing.Size(400, 183);
                DestinationGroup.TabIndex = 118;
                DestinationGroup.TabStop = false;
                DestinationGroup.Text = GetUtf8TextThree();
                DestinationCaptionLabel.AutoSize = true;
                DestinationCaptionLabel.Location = new System.Drawing.Point(73, 150);
                DestinationCaptionLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1546);
                DestinationCaptionLabel.Size = new System.Drawing.Size(187, 214);
                DestinationCaptionLabel.TabIndex = 114;
                // This caption and NumberTextBox's initial text come from static members of
                // CadDrawingTools2.MainForm, a class in another namespace, not from helpers of
                // this PolylineTools.MainForm.
                DestinationCaptionLabel.Text = CadDrawingTools2.MainForm.GetCodePageTitle();
                InfoLabel.AutoSize = true;
                InfoLabel.Location = new System.Drawing.Point(103, 105);
                InfoLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1700);
                InfoLabel.Size = new System.Drawing.Size(45, 10);
                InfoLabel.TabIndex = 14;
                InfoLabel.Text = DecodeLegacyCodePageText();
                HintLabel.AutoSize = true;
                HintLabel.Location = new System.Drawing.Point(178, 243);
                HintLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1878);
                HintLabel.Size = new System.Drawing.Size(131, 14);
                HintLabel.TabIndex = 31;
                HintLabel.Text = DecodeUtf32LabelB2();
                OutputNameBox.Location = new System.Drawing.Point(107, 27);
                OutputNameBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1964);
                OutputNameBox.Size = new System.Drawing.Size(42, 183);
                OutputNameBox.TabIndex = 125;
                OutputNameBox.Text = GetUtf7ZeroText();
                // The three text boxes in DestinationGroup each pair a TextChanged handler with a
                // Validating handler, and each pair uses different methods, so each field is
                // checked on its own.
                OutputNameBox.TextChanged += new System.EventHandler(ClearNameError);
                OutputNameBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateNameField);
                NumberTextBox.Location = new System.Drawing.Point(40, 214);
                NumberTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1982);
                NumberTextBox.Size = new System.Drawing.Size(246, 179);
                NumberTextBox.TabIndex = 46;
                NumberTextBox.Text = CadDrawingTools2.MainForm.GetNumberText();
                NumberTextBox.TextChanged += new System.EventHandler(ClearNumericError);
                NumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateNumericValue);
                DescriptionBox.Location = new System.Drawing.Point(116, 204);
                DescriptionBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2068);
                DescriptionBox.Size = new System.Drawing.Size(210, 159);
                DescriptionBox.TabIndex = 249;
                DescriptionBox.Text = GetUtf8DigitText();
                DescriptionBox.TextChanged += new System.EventHandler(ClearValueError);
                DescriptionBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateThreshold);
                CloseButton.Location = new System.Drawing.Point(340, 458);
                CloseButton.Name = FeatureFlags2.FeatureGate.GetCodePage(2086);
                CloseButton.Size = new System.Drawing.Size(138, 4);
                CloseButton.TabIndex = 135;
                CloseButton.Text = GetUtf32SymbolText();
                CloseButton.UseVisualStyleBackColor = true;
                // CloseButton and OkButton react only through Click. This method does not set them
                // as the form's AcceptButton or CancelButton, so Enter and Escape are not routed
                // to them from here.
                CloseButton.Click += new System.EventHandler(OnCloseClick);
                OkButton.Location = new System.Drawing.Point(260, 461);
                OkButton.Name = FeatureFlags2.FeatureGate.GetCodePage(2156);
                OkButton.Size = new System.Drawing.Size(116, 138);
                OkButton.TabIndex = 223;
                OkButton.Text = GetEncodedCaption();
                OkButton.UseVisualStyleBackColor = true;
                OkButton.Click += new System.EventHandler(OnValidateFieldB);
                HelpLink.AutoSize = true;
                HelpLink.Location = new System.Drawing.Point(152, 476);
                HelpLink.Name = FeatureFlags2.FeatureGate.GetCodePage(2202);
                HelpLink.Size = new System.Drawing.Size(197, 191);
                HelpLink.TabIndex = 119;
                HelpLink.TabStop = true;
                // The link text comes from GetLinkUrl, and the default LinkArea covers the whole
                // text, so a click anywhere on it raises LinkClicked and OnHelpLinkClicked.
                HelpLink.Text = GetLinkUrl();
                HelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnHelpLinkClicked);
                // GetUnicodeText, defined below, supplies the dialog's initial FileName; the
                // string is computed once here, not when the dialog opens.
                InputFileDialog.FileName = GetUnicodeText();
                // The cast to ContainerControl works because a Form derives from it. The provider
                // needs this link to draw its icons on this form.
                ValidationErrors.ContainerControl = (System.Windows.Forms.ContainerControl)this;
                FormatGroup.Controls.Add((System.Windows.Forms.Control)ComboLabel);
                FormatGroup.Controls.Add((System.Windows.Forms.Control)FormatComboBox);
                FormatGroup.Controls.Add((System.Windows.Forms.Control)StatusLabel);
                FormatGroup.Location = new System.Drawing.Point(107, 375);
                FormatGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(2288);
                FormatGroup.Size = new System.Drawing.Size(401, 35);
                FormatGroup.TabIndex = 105;
                FormatGroup.TabStop = false;
                FormatGroup.Text = DecodeUtf8LabelA();
                ComboLabel.AutoSize = true;
                ComboLabel.Location = new System.Drawing.Point(58, 165);
                ComboLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2306);
                ComboLabel.Size = new System.Drawing.Size(33, 192);
                ComboLabel.TabIndex = 196;
                ComboLabel.Text = ReadEncodedTextOne();
                // DropDownList stops the user from typing free text. SelectedIndex is not set
                // here, so the list starts with no selection (index -1).
                FormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                FormatComboBox.FormattingEnabled = true;
                // The five items are added in one call, and their list indices follow the order
                // written: index 0 is GetCodePageCjkText's string and index 4 is
                // GetEncodedTextB's.
                FormatComboBox.Items.AddRange(new object[5] {
            GetCodePageCjkText(),
            GetFormatItem2(),
            GetCodePageSevenText(),
            GetEncodedTextC(),
            GetEncodedTextB()});
                FormatComboBox.Location = new System.Drawing.Point(35, 69);
                FormatComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2376);
                FormatComboBox.Size = new System.Drawing.Size(79, 245);
                FormatComboBox.TabIndex = 96;
                // SelectionChangeCommitted is raised only when the user commits a choice, not when
                // code changes SelectedIndex, so OnFolderChoiceChanged does not run for
                // programmatic selections.
                FormatComboBox.SelectionChangeCommitted += new System.EventHandler(OnFolderChoiceChanged);
                StatusLabel.AutoSize = true;
                StatusLabel.Location = new System.Drawing.Point(56, 111);
                StatusLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2446);
                StatusLabel.Size = new System.Drawing.Size(185, 243);
                StatusLabel.TabIndex = 215;
                StatusLabel.Text = GetUtf7TextC();
                // With AutoScaleMode.Font, WinForms scales all bounds by the current font size
                // divided by this 6 by 12 base. For example, a font that measures 7 by 14 gives a
                // horizontal factor of 7/6, so PathGroup's X of 167 becomes about 195.
                this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(428, 495);
                // Top-level z-order follows these Add calls: FormatGroup is added first and sits
                // in front, and PathGroup is added last and sits at the back.
                this.Controls.Add((System.Windows.Forms.Control)FormatGroup);
                this.Controls.Add((System.Windows.Forms.Control)HelpLink);
                this.Controls.Add((System.Windows.Forms.Control)OkButton);
                this.Controls.Add((System.Windows.Forms.Control)CloseButton);
                this.Controls.Add((System.Windows.Forms.Control)DestinationGroup);
                this.Controls.Add((System.Windows.Forms.Control)OptionsGroup);
                this.Controls.Add((System.Windows.Forms.Control)PathGroup);
                // FixedDialog, together with both boxes turned off, keeps the window from being
                // resized, maximized or minimized. The pixel layout above is therefore the only
                // arrangement the user sees apart from font scaling.
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = FeatureFlags2.FeatureGate.GetCodePage(2648);
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = DecodeAnsiLabelB();
                // Load fires only when the form is first shown, after this method has run, so
                // OnFormLoad can find every control when the gate was enabled. FormClosing runs
                // OnFormClosingSave before the form closes.
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosingSave);
                this.Load += new System.EventHandler(OnFormLoad);
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(OnFormKeyDown);
                // Each inner group is resumed without an immediate layout (false) and then laid
                // out once with PerformLayout. The ErrorProvider's EndInit and the form's own
                // resume follow, so the form's pass sees the groups' final sizes.
                PathGroup.ResumeLayout(false);
                PathGroup.PerformLayout();
                OptionsGroup.ResumeLayout(false);
                OptionsGroup.PerformLayout();
                DestinationGroup.ResumeLayout(false);
                DestinationGroup.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)ValidationErrors).EndInit();
                FormatGroup.ResumeLayout(false);
                FormatGroup.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();

            }
        }

        /// <summary>
        /// A static pass-through: it needs no form instance and hands control straight to
        /// CadDrawingHelper.ShowSettingsDialog2.
        /// </summary>
        public static void ShowOptions()
        {
            CadDrawingTools4.CadDrawingHelper.ShowSettingsDialog2();
        }

        /// <summary>
        /// Calling SendCommandsToEditor without a qualifier from a static method means it must be a
        /// static member reachable from this class. This wrapper adds nothing before or after the
        /// call.
        /// </summary>
        public static void ApplyOptions()
        {
            SendCommandsToEditor();
        }

        /// <summary>
        /// A new ten-byte array is filled on every call and decoded with the framework's UTF-7
        /// encoding. The string is rebuilt each time rather than cached.
        /// </summary>
        public static string GetUtf7Text3()
        {
            byte[] array = new byte[10];
            array[0] = 43;
            array[1] = 90;
            array[2] = 89;
            array[3] = 100;
            array[4] = 79;
            array[5] = 57;
            array[6] = 108;
            array[7] = 107;
            array[8] = 53;
            array[9] = 45;
            return System.Text.Encoding.UTF7.GetString(array);
        }

        /// <summary>
        /// The array is allocated only in the branch taken when IsEnabled(19116) returns false.
        /// That branch writes indices 0 to 14, and the statements after the if write 15 to 28, so
        /// on that path all 29 slots are set before UTF-8 decoding.
        /// </summary>
        public static string GetUtf8Text5()
        {
            byte[] array = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(19116))
            {
            }
            else
            {
                array = new byte[29];
                array[0] = 104;
                array[1] = 116;
                array[2] = 116;
                array[3] = 112;
                array[4] = 58;
                array[5] = 47;
                array[6] = 47;
                array[7] = 119;
                array[8] = 119;
                array[9] = 119;
                array[10] = 46;
                array[11] = 118;
                array[12] = 101;
                array[13] = 110;
                array[14] = 100;
            }
            array[15] = 111;
            array[16] = 114;
            array[17] = 97;
            array[18] = 112;
            array[19] = 112;
            array[20] = 46;
            array[21] = 101;
            array[22] = 120;
            array[23] = 97;
            array[24] = 109;
            array[25] = 112;
            array[26] = 108;
            array[27] = 101;
            array[28] = 47;
            return System.Text.Encoding.UTF8.GetString(array);
        }

        /// <summary>
        /// The four bytes are decoded with the encoding named by GetCodePage(170), so the same
        /// bytes give different text under different encodings. Encoding.GetEncoding throws if that
        /// name is unknown, and on .NET Core and later a legacy code page resolves only after an
        /// encoding provider has been registered.
        /// </summary>
        public static string GetLegacyShortText()
        {
            byte[] array = new byte[4];
            array[0] = 178;
            array[1] = 191;
            array[2] = 183;
            array[3] = 214;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }

        /// <summary>
        /// This result becomes InputFileDialog's FileName in InitializeComponent2. As in
        /// GetUtf8Text5, the gate branch for false (here key 19120) allocates the 30-byte buffer
        /// and fills indices 0 to 14, and the lines after it fill 15 to 29.
        /// </summary>
        public static string GetUnicodeText()
        {
            byte[] array = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(19120))
            {
            }
            else
            {
                array = new byte[30];
                array[0] = 111;
                array[1] = 0;
                array[2] = 112;
                array[3] = 0;
                array[4] = 101;
                array[5] = 0;
                array[6] = 110;
                array[7] = 0;
                array[8] = 70;
                array[9] = 0;
                array[10] = 105;
                array[11] = 0;
                array[12] = 108;
                array[13] = 0;
                array[14] = 101;
            }
            array[15] = 0;
            array[16] = 68;
            array[17] = 0;
            array[18] = 105;
            array[19] = 0;
            array[20] = 97;
            array[21] = 0;
            array[22] = 108;
            array[23] = 0;
            array[24] = 111;
            array[25] = 0;
            array[26] = 103;
            array[27] = 0;
            array[28] = 49;
            array[29] = 0;
            // The encoding key 52 is also used by GetUnicodeTemplateText, so both helpers decode
            // with whatever encoding that single lookup returns.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }

        /// <summary>
        /// This method follows the same split as the two gated helpers above, under key 19124: the
        /// branch for false allocates 78 bytes and fills indices 0 to 38, and the lines that follow
        /// fill 39 to 77. The buffer is then decoded with the GetCodePage(52) encoding. No code in
        /// this file calls it.
        /// </summary>
        public static string GetUnicodeTemplateText()
        {
            byte[] array = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(19124))
            {
            }
            else
            {
                array = new byte[78];
                array[0] = 123;
                array[1] = 0;
                array[2] = 92;
                array[3] = 0;
                array[4] = 70;
                array[5] = 0;
                array[6] = 103;
                array[7] = 0;
                array[8] = 100;
                array[9] = 0;
                array[10] = 116;
                array[11] = 0;
                array[12] = 59;
                array[13] = 0;
                array[14] = 106;
                array[15] = 0;
                array[16] = 125;
                array[17] = 0;
                array[18] = 37;
                array[19] = 0;
                array[20] = 37;
                array[21] = 0;
                array[22] = 118;
                array[23] = 0;
                array[24] = 123;
                array[25] = 0;
                array[26] = 92;
                array[27] = 0;
                array[28] = 70;
                array[29] = 0;
                array[30] = 103;
                array[31] = 0;
                array[32] = 100;
                array[33] = 0;
                array[34] = 116;
                array[35] = 0;
                array[36] = 59;
                array[37] = 0;
                array[38] = 110;
            }
            array[39] = 0;
            array[40] = 125;
            array[41] = 0;
            array[42] = 50;
            array[43] = 0;
            array[44] = 56;
            array[45] = 0;
            array[46] = 46;
            array[47] = 0;
            array[48] = 49;
            array[49] = 0;
            array[50] = 50;
            array[51] = 0;
            array[52] = 48;
            array[53] = 0;
            array[54] = 37;
            array[55] = 0;
            array[56] = 37;
            array[57] = 0;
            array[58] = 118;
            array[59] = 0;
            array[60] = 37;
            array[61] = 0;
            array[62] = 37;
            array[63] = 0;
            array[64] = 118;
            array[65] = 0;
            array[66] = 37;
            array[67] = 0;
            array[68] = 37;
            array[69] = 0;
            array[70] = 118;
            array[71] = 0;
            array[72] = 37;
            array[73] = 0;
            array[74] = 37;
            array[75] = 0;
            array[76] = 118;
            array[77] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }
    }
}
