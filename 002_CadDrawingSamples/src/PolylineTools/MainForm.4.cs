/*
 * Builds the dialog's controls in code. It creates each control and component, sets position,
 * size, tab order, caption and name, wires the event handlers, and then adds the four group boxes
 * and the loose buttons and link to the form. Captions and control names come from helper methods
 * and FeatureGate.GetCodePage rather than literals, so the texts are produced when the form is
 * built. Layout is suspended on the form and its four groups, and the ErrorProvider sits inside a
 * BeginInit/EndInit bracket, so property changes settle in one pass at the end. The static members
 * after it turn fixed byte arrays into strings through a chosen Encoding, and several
 * parameterless static wrappers each forward to a single drawing routine.
 */
using System;
using System.Text;
using System.Windows.Forms;
using FeatureFlags2;

namespace PolylineTools
{
    public partial class MainForm : Form
    {
        /// <summary>
        ///设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        public void InitializeComponent3()
        {
            // The container has to exist before the ErrorProvider is constructed further down,
            // because that constructor receives it and adds the provider to it; assigning
            // Components later would hand the provider null.
            this.Components = new System.ComponentModel.Container();
            // Every control field is assigned before any property is set or any Controls.Add runs,
            // because the sections below touch these fields directly and a field still null at
            // that point would throw a NullReferenceException.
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
            // An ErrorProvider shows an icon beside a control only after SetError is called for
            // it; its ContainerControl is set to this form further down so the icons draw here.
            this.ValidationErrors = new System.Windows.Forms.ErrorProvider(this.Components);
            // FolderDialog and OutputFileDialog get no properties in this method, so they open
            // with library defaults unless something changes them before they are shown.
            this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.OutputFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.FormatGroup = new System.Windows.Forms.GroupBox();
            this.ComboLabel = new System.Windows.Forms.Label();
            this.FormatComboBox = new System.Windows.Forms.ComboBox();
            this.StatusLabel = new System.Windows.Forms.Label();
            // Each group and the form are suspended before children are added and sized; the
            // matching ResumeLayout calls at the end let one layout pass run per container instead
            // of one per property change.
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
            // Locations of controls added to a group are measured from that group's client area,
            // not from the form; BrowseButton's (60,100) is an offset from PathGroup, whose own
            // origin sits at (200,218) on the form.
            this.PathGroup.Controls.Add(this.CoordinatesBox);
            this.PathGroup.Controls.Add(this.FilterNoneRadio);
            this.PathGroup.Controls.Add(this.CustomRadio);
            this.PathGroup.Location = new System.Drawing.Point(200, 218);
            // The Name comes from FeatureGate.GetCodePage, called with an argument that rises
            // control by control through this method (832, 848, 864 and so on up to 2648 for the
            // form). No two controls here share an argument. Controls.Find and the string indexer
            // of Controls look controls up by Name, so any lookup by name depends on what this
            // call returns.
            this.PathGroup.Name = FeatureGate.GetCodePage(832);
            this.PathGroup.Size = new System.Drawing.Size(400, 82);
            // TabIndex orders tab navigation only among siblings of the same parent, and the
            // numbers need not be contiguous; 24 here is compared only with other top-level
            // controls such as OptionsGroup at 241.
            this.PathGroup.TabIndex = 24;
            // TabStop false keeps the group box itself out of tab navigation, so focus moves
            // straight to its children.
            this.PathGroup.TabStop = false;
            this.PathGroup.Text = GetPathGroupText();
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(60, 100);
            this.BrowseButton.Name = FeatureGate.GetCodePage(848);
            this.BrowseButton.Size = new System.Drawing.Size(155, 153);
            this.BrowseButton.TabIndex = 81;
            this.BrowseButton.Text = GetBrowseButtonText();
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.OnHiddenActionClick);
            // 
            // CoordinatesBox
            // 
            this.CoordinatesBox.Location = new System.Drawing.Point(86, 94);
            this.CoordinatesBox.Name = FeatureGate.GetCodePage(864);
            this.CoordinatesBox.Size = new System.Drawing.Size(246, 210);
            this.CoordinatesBox.TabIndex = 118;
            this.CoordinatesBox.Text = DecodeEleventhText();
            // Text is assigned before TextChanged is wired, so the starting text raises no
            // OnCoordinatesChanged call. Validating fires when focus leaves the box, and a handler
            // that sets e.Cancel keeps focus in it.
            this.CoordinatesBox.TextChanged += new System.EventHandler(this.OnCoordinatesChanged);
            this.CoordinatesBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateCoordinates);
            // 
            // FilterNoneRadio
            // 
            this.FilterNoneRadio.AutoSize = true;
            this.FilterNoneRadio.Location = new System.Drawing.Point(191, 253);
            this.FilterNoneRadio.Name = FeatureGate.GetCodePage(948);
            this.FilterNoneRadio.Size = new System.Drawing.Size(90, 36);
            this.FilterNoneRadio.TabIndex = 62;
            this.FilterNoneRadio.Text = GetEncodedTextE();
            this.FilterNoneRadio.UseVisualStyleBackColor = true;
            // 
            // CustomRadio
            // 
            this.CustomRadio.AutoSize = true;
            // CustomRadio and FilterNoneRadio share PathGroup as parent, so WinForms treats them
            // as one exclusive pair and checking one clears the other. Checked is set before
            // UpdateRadioEnabled is attached, so the starting state does not run that handler.
            this.CustomRadio.Checked = true;
            this.CustomRadio.Location = new System.Drawing.Point(45, 33);
            this.CustomRadio.Name = FeatureGate.GetCodePage(964);
            this.CustomRadio.Size = new System.Drawing.Size(62, 53);
            this.CustomRadio.TabIndex = 232;
            this.CustomRadio.TabStop = true;
            this.CustomRadio.Text = GetCustomRadioText();
            this.CustomRadio.UseVisualStyleBackColor = true;
            // Only CustomRadio has a CheckedChanged handler. Selecting FilterNoneRadio unchecks
            // CustomRadio, which still raises this event, so UpdateRadioEnabled runs on both
            // directions of the switch.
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
            this.OptionsGroup.Location = new System.Drawing.Point(66, 32);
            this.OptionsGroup.Name = FeatureGate.GetCodePage(980);
            this.OptionsGroup.Size = new System.Drawing.Size(402, 152);
            this.OptionsGroup.TabIndex = 241;
            this.OptionsGroup.TabStop = false;
            this.OptionsGroup.Text = GetDecodedLabel();
            // 
            // AutoOpenCheck
            // 
            this.AutoOpenCheck.AutoSize = true;
            // Checked and CheckState are both set to the checked value so the two properties
            // agree. As with the radios, this happens before EnableCheckWithMaster is attached, so
            // no event fires while the form is being built.
            this.AutoOpenCheck.Checked = true;
            this.AutoOpenCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AutoOpenCheck.Location = new System.Drawing.Point(137, 13);
            this.AutoOpenCheck.Name = FeatureGate.GetCodePage(1064);
            this.AutoOpenCheck.Size = new System.Drawing.Size(175, 108);
            this.AutoOpenCheck.TabIndex = 184;
            this.AutoOpenCheck.Text = DecodeLegacyShortText();
            this.AutoOpenCheck.UseVisualStyleBackColor = true;
            // AutoOpenCheck and EnableCheck both route CheckedChanged to EnableCheckWithMaster, so
            // that handler runs for either box and can tell them apart only through its sender
            // argument.
            this.AutoOpenCheck.CheckedChanged += new System.EventHandler(this.EnableCheckWithMaster);
            // 
            // EnableCheck
            // 
            this.EnableCheck.AutoSize = true;
            this.EnableCheck.Checked = true;
            this.EnableCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableCheck.Location = new System.Drawing.Point(200, 99);
            this.EnableCheck.Name = FeatureGate.GetCodePage(1148);
            this.EnableCheck.Size = new System.Drawing.Size(218, 188);
            this.EnableCheck.TabIndex = 137;
            this.EnableCheck.Text = GetUtf8Label();
            this.EnableCheck.UseVisualStyleBackColor = true;
            this.EnableCheck.CheckedChanged += new System.EventHandler(this.EnableCheckWithMaster);
            // 
            // OptionCheck
            // 
            this.OptionCheck.AutoSize = true;
            // OptionCheck gets no event handler here, so toggling it raises nothing wired in this
            // method and its Checked value can only be read by other code.
            this.OptionCheck.Location = new System.Drawing.Point(164, 210);
            this.OptionCheck.Name = FeatureGate.GetCodePage(1164);
            this.OptionCheck.Size = new System.Drawing.Size(119, 105);
            this.OptionCheck.TabIndex = 53;
            this.OptionCheck.Text = GetFirstUtf32Value();
            this.OptionCheck.UseVisualStyleBackColor = true;
            // 
            // StatusLabel2
            // 
            this.StatusLabel2.AutoSize = true;
            this.StatusLabel2.Location = new System.Drawing.Point(37, 83);
            this.StatusLabel2.Name = FeatureGate.GetCodePage(1180);
            this.StatusLabel2.Size = new System.Drawing.Size(94, 199);
            this.StatusLabel2.TabIndex = 91;
            this.StatusLabel2.Text = GetCodeLabel();
            // 
            // ValueBox
            // 
            this.ValueBox.Location = new System.Drawing.Point(9, 111);
            this.ValueBox.Name = FeatureGate.GetCodePage(1198);
            this.ValueBox.Size = new System.Drawing.Size(183, 199);
            this.ValueBox.TabIndex = 37;
            this.ValueBox.Text = GetValueText();
            // Each of the five text boxes in this method pairs two handlers in the same way:
            // TextChanged runs on every edit, here ClearFolderError2, and Validating runs when
            // focus leaves, here ValidatePath.
            this.ValueBox.TextChanged += new System.EventHandler(this.ClearFolderError2);
            this.ValueBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatePath);
            // 
            // ActionButton
            // 
            this.ActionButton.Location = new System.Drawing.Point(246, 254);
            this.ActionButton.Name = FeatureGate.GetCodePage(1216);
            this.ActionButton.Size = new System.Drawing.Size(47, 179);
            this.ActionButton.TabIndex = 88;
            this.ActionButton.Text = GetEncodedTextB();
            this.ActionButton.UseVisualStyleBackColor = true;
            // ActionButton's caption comes from GetEncodedTextB, the same method that supplies the
            // last FormatComboBox item, so the button and that list entry show the same text.
            this.ActionButton.Click += new System.EventHandler(this.OnBrowseFolderClick);
            // 
            // TickButton
            // 
            this.TickButton.Location = new System.Drawing.Point(50, 209);
            this.TickButton.Name = FeatureGate.GetCodePage(1286);
            this.TickButton.Size = new System.Drawing.Size(198, 5);
            this.TickButton.TabIndex = 73;
            // TickButton shares DecodeCodePageLabelA with DescriptionBox, so the button caption
            // and that box's starting text are one string, and changing the method changes both.
            this.TickButton.Text = DecodeCodePageLabelA();
            this.TickButton.UseVisualStyleBackColor = true;
            // TickButton's Click is routed to HandleTick, so that handler must accept a sender
            // that is this button.
            this.TickButton.Click += new System.EventHandler(this.HandleTick);
            // 
            // AlternateOptionRadio
            // 
            this.AlternateOptionRadio.AutoSize = true;
            this.AlternateOptionRadio.Location = new System.Drawing.Point(106, 224);
            this.AlternateOptionRadio.Name = FeatureGate.GetCodePage(1372);
            this.AlternateOptionRadio.Size = new System.Drawing.Size(196, 221);
            this.AlternateOptionRadio.TabIndex = 217;
            this.AlternateOptionRadio.TabStop = true;
            this.AlternateOptionRadio.Text = GetUtf7Text3();
            this.AlternateOptionRadio.UseVisualStyleBackColor = true;
            // 
            // DefaultModeRadio
            // 
            this.DefaultModeRadio.AutoSize = true;
            this.DefaultModeRadio.Checked = true;
            this.DefaultModeRadio.Location = new System.Drawing.Point(92, 35);
            this.DefaultModeRadio.Name = FeatureGate.GetCodePage(1458);
            this.DefaultModeRadio.Size = new System.Drawing.Size(157, 155);
            this.DefaultModeRadio.TabIndex = 153;
            this.DefaultModeRadio.TabStop = true;
            this.DefaultModeRadio.Text = GetUtf7TextB2();
            this.DefaultModeRadio.UseVisualStyleBackColor = true;
            // DefaultModeRadio starts checked and is the only member of its pair with a handler.
            // Checking AlternateOptionRadio unchecks it and raises this event, so
            // UpdateManualControls runs on both switches.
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
            this.DestinationGroup.Location = new System.Drawing.Point(91, 265);
            this.DestinationGroup.Name = FeatureGate.GetCodePage(1528);
            this.DestinationGroup.Size = new System.Drawing.Size(404, 1);
            this.DestinationGroup.TabIndex = 196;
            this.DestinationGroup.TabStop = false;
            this.DestinationGroup.Text = GetUtf8TextThree();
            // 
            // DestinationCaptionLabel
            // 
            this.DestinationCaptionLabel.AutoSize = true;
            this.DestinationCaptionLabel.Location = new System.Drawing.Point(239, 193);
            this.DestinationCaptionLabel.Name = FeatureGate.GetCodePage(1546);
            this.DestinationCaptionLabel.Size = new System.Drawing.Size(188, 62);
            this.DestinationCaptionLabel.TabIndex = 232;
            this.DestinationCaptionLabel.Text = DecodeLegacyLabel();
            // 
            // InfoLabel
            // 
            this.InfoLabel.AutoSize = true;
            this.InfoLabel.Location = new System.Drawing.Point(26, 85);
            this.InfoLabel.Name = FeatureGate.GetCodePage(1700);
            this.InfoLabel.Size = new System.Drawing.Size(231, 71);
            this.InfoLabel.TabIndex = 193;
            this.InfoLabel.Text = DecodeLegacyCodePageText();
            // 
            // HintLabel
            // 
            this.HintLabel.AutoSize = true;
            this.HintLabel.Location = new System.Drawing.Point(202, 53);
            this.HintLabel.Name = FeatureGate.GetCodePage(1878);
            this.HintLabel.Size = new System.Drawing.Size(40, 101);
            this.HintLabel.TabIndex = 87;
            this.HintLabel.Text = DecodeUtf32LabelB2();
            // 
            // OutputNameBox
            // 
            this.OutputNameBox.Location = new System.Drawing.Point(210, 13);
            this.OutputNameBox.Name = FeatureGate.GetCodePage(1964);
            this.OutputNameBox.Size = new System.Drawing.Size(114, 32);
            this.OutputNameBox.TabIndex = 203;
            this.OutputNameBox.Text = GetUtf7ZeroText();
            this.OutputNameBox.TextChanged += new System.EventHandler(this.ClearNameError);
            this.OutputNameBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateNameField);
            // 
            // NumberTextBox
            // 
            this.NumberTextBox.Location = new System.Drawing.Point(142, 128);
            this.NumberTextBox.Name = FeatureGate.GetCodePage(1982);
            this.NumberTextBox.Size = new System.Drawing.Size(238, 254);
            this.NumberTextBox.TabIndex = 229;
            // The starting text is read from a static method on the MainForm type in the
            // CadDrawingTools2 namespace, not from this form, so this partial class depends on
            // that type.
            this.NumberTextBox.Text = CadDrawingTools2.MainForm.GetNumericCodeText();
            this.NumberTextBox.TextChanged += new System.EventHandler(this.ClearNumericError);
            this.NumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateNumericValue);
            // 
            // DescriptionBox
            // 
            this.DescriptionBox.Location = new System.Drawing.Point(29, 46);
            this.DescriptionBox.Name = FeatureGate.GetCodePage(2068);
            this.DescriptionBox.Size = new System.Drawing.Size(201, 78);
            this.DescriptionBox.TabIndex = 41;
            this.DescriptionBox.Text = DecodeCodePageLabelA();
            this.DescriptionBox.TextChanged += new System.EventHandler(this.ClearValueError);
            // Validating runs only if the control taking focus has CausesValidation true. That is
            // the default and is not changed for any control here, so leaving DescriptionBox
            // reaches ValidateThreshold.
            this.DescriptionBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateThreshold);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(341, 460);
            this.CloseButton.Name = FeatureGate.GetCodePage(2086);
            this.CloseButton.Size = new System.Drawing.Size(112, 22);
            this.CloseButton.TabIndex = 136;
            this.CloseButton.Text = GetUtf32SymbolText();
            this.CloseButton.UseVisualStyleBackColor = true;
            // CloseButton and OkButton are not assigned to the form's CancelButton or AcceptButton
            // here, so Esc and Enter do not press them through that mechanism; they act through
            // their Click handlers, OnCloseClick and OnValidateFieldB.
            this.CloseButton.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(256, 458);
            this.OkButton.Name = FeatureGate.GetCodePage(2156);
            this.OkButton.Size = new System.Drawing.Size(21, 249);
            this.OkButton.TabIndex = 125;
            this.OkButton.Text = GetEncodedCaption();
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OnValidateFieldB);
            // 
            // HelpLink
            // 
            this.HelpLink.AutoSize = true;
            this.HelpLink.Location = new System.Drawing.Point(29, 472);
            this.HelpLink.Name = FeatureGate.GetCodePage(2202);
            this.HelpLink.Size = new System.Drawing.Size(40, 251);
            this.HelpLink.TabIndex = 57;
            this.HelpLink.TabStop = true;
            this.HelpLink.Text = GetLinkUrl();
            // No LinkArea is set, so the whole text returned by GetLinkUrl forms a single link,
            // and a click on any part of it reaches OnHelpLinkClicked.
            this.HelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked);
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
            this.FormatGroup.Controls.Add(this.FormatComboBox);
            this.FormatGroup.Controls.Add(this.StatusLabel);
            this.FormatGroup.Location = new System.Drawing.Point(68, 376);
            this.FormatGroup.Name = FeatureGate.GetCodePage(2288);
            this.FormatGroup.Size = new System.Drawing.Size(401, 55);
            this.FormatGroup.TabIndex = 181;
            this.FormatGroup.TabStop = false;
            this.FormatGroup.Text = DecodeUtf8LabelA();
            // 
            // ComboLabel
            // 
            this.ComboLabel.AutoSize = true;
            this.ComboLabel.Location = new System.Drawing.Point(54, 129);
            this.ComboLabel.Name = FeatureGate.GetCodePage(2306);
            this.ComboLabel.Size = new System.Drawing.Size(97, 66);
            this.ComboLabel.TabIndex = 206;
            this.ComboLabel.Text = ReadEncodedTextOne();
            // 
            // FormatComboBox
            // 
            this.FormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FormatComboBox.FormattingEnabled = true;
            // The order of this array fixes each entry's index, from 0 for GetCodePageCjkText to 4
            // for GetEncodedTextB; any code that reads SelectedIndex depends on this order.
            this.FormatComboBox.Items.AddRange(new object[] {
            GetCodePageCjkText(),
            GetFormatItem2(),
            GetCodePageSevenText(),
            GetEncodedTextC(),
            GetEncodedTextB()});
            this.FormatComboBox.Location = new System.Drawing.Point(63, 4);
            this.FormatComboBox.Name = FeatureGate.GetCodePage(2376);
            this.FormatComboBox.Size = new System.Drawing.Size(72, 57);
            this.FormatComboBox.TabIndex = 185;
            // SelectionChangeCommitted fires only when the user commits a choice, not when code
            // sets SelectedIndex, so setting the selection in code does not run
            // OnFolderChoiceChanged.
            this.FormatComboBox.SelectionChangeCommitted += new System.EventHandler(this.OnFolderChoiceChanged);
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Location = new System.Drawing.Point(125, 115);
            this.StatusLabel.Name = FeatureGate.GetCodePage(2446);
            this.StatusLabel.Size = new System.Drawing.Size(161, 7);
            this.StatusLabel.TabIndex = 57;
            this.StatusLabel.Text = GetUtf7TextC();
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The client height has to cover the lowest controls: CloseButton starts at y 460 and
            // is 22 high, so it ends at 482, inside 497.
            this.ClientSize = new System.Drawing.Size(428, 497);
            // Earlier entries in a Controls collection sit higher in z-order, so FormatGroup,
            // added first, is drawn above the groups added after it wherever they overlap.
            this.Controls.Add(this.FormatGroup);
            this.Controls.Add(this.HelpLink);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.DestinationGroup);
            this.Controls.Add(this.OptionsGroup);
            this.Controls.Add(this.PathGroup);
            // FixedDialog together with the disabled maximize and minimize boxes stops the user
            // from resizing, so the absolute positions set above keep their meaning.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = FeatureGate.GetCodePage(2648);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = DecodeAnsiLabelB();
            // OnFormClosingSave runs before the form closes and can keep it open by setting
            // e.Cancel; OnFormLoad runs once, before the form is first shown.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosingSave);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
            // Each container is resumed with false, which skips the pending layout, and
            // PerformLayout then forces one explicit pass. The groups are settled before the form
            // itself is resumed last, so the form's pass sees their final bounds.
            this.PathGroup.ResumeLayout(false);
            this.PathGroup.PerformLayout();
            this.OptionsGroup.ResumeLayout(false);
            this.OptionsGroup.PerformLayout();
            this.DestinationGroup.ResumeLayout(false);
            this.DestinationGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValidationErrors)).EndInit();
            // The EndInit just above closes the bracket opened near the top, so the provider
            // finishes initializing with ContainerControl already set.
            this.FormatGroup.ResumeLayout(false);
            this.FormatGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Each Read method below builds its byte array anew on every call and decodes it with a
        /// fixed Encoding, so every call returns a new string and nothing is cached. This one uses
        /// Encoding.UTF7, which .NET 5 and later mark obsolete and warn about at compile time.
        /// </summary>
        public static string ReadUtf7Text()
        {
            byte[] bytes = new byte[] { 80, 97, 112, 101, 114 };
            return Encoding.UTF7.GetString(bytes);
        }
        public static string ReadCodePageText()
        {
            byte[] bytes = new byte[] { 214, 184, 182, 168, 196, 191, 194, 188 };
            // GetEncoding resolves whatever FeatureGate.GetCodePage(170) returns and throws if
            // that names no encoding the runtime knows. On .NET Core, legacy code pages exist only
            // after CodePagesEncodingProvider is registered. ReadCodePageSuffix passes the same
            // argument, so both change together.
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Takes no arguments and returns nothing; it only calls AddRotatedPolyline, so that
        /// routine has to obtain whatever it works on by itself.
        /// </summary>
        public static void RunDeferredSetup()
        {
            AddRotatedPolyline();
        }
        public static string ReadWideCodePageText()
        {
            byte[] bytes = new byte[] { 77, 0, 111, 0, 100, 0, 101, 0, 108, 0 };
            // ReadPathText passes the same argument, 52, so both methods follow one encoding. The
            // bytes alternate with zeros, so decoding them with a one-byte encoding would put zero
            // characters into the result.
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static string ReadUtf7Label()
        {
            byte[] bytes = new byte[] { 67, 101, 110, 116, 101, 114 };
            return Encoding.UTF7.GetString(bytes);
        }
        public static string ReadUtf8Text()
        {
            byte[] bytes = new byte[] { 229, 143, 150, 230, 182, 136 };
            // Encoding.UTF8 replaces invalid byte sequences with U+FFFD instead of throwing, so a
            // damaged array still yields a string, only with replacement characters.
            return Encoding.UTF8.GetString(bytes);
        }
        public static string ReadPathText()
        {
            // The array holds 56 bytes, which a two-byte encoding turns into 28 characters; it is
            // decoded exactly like ReadWideCodePageText.
            byte[] bytes = new byte[] { 
                    67, 0, 58, 0, 47, 0, 65, 0, 117, 0, 116, 0, 111, 0, 67, 0, 65, 0, 68, 0, 47, 0, 
                    70, 0, 111, 0, 110, 0, 116, 0, 115, 0, 47, 0, 98, 0, 105, 0, 103, 0, 102, 0, 111, 0, 110, 0, 
                     116, 0, 46, 0, 115, 0, 104, 0, 120, 0
                 };

            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static string ReadUtf8Caption()
        {
            byte[] bytes = new byte[]
                         {
                             228, 191, 157, 229, 173, 152, 228, 189, 141, 231, 189, 174, 
                             58
                         };
            // The array is written over several lines, but only its byte order matters, and the
            // same UTF-8 replacement rule applies to any invalid sequence.
            return Encoding.UTF8.GetString(bytes);
        }
        public static string ReadUtf8Prompt()
        {
            byte[] bytes = new byte[] { 232, 161, 140, 233, 151, 180, 232, 183, 157, 58 };
            return Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Like RunDeferredSetup, this is a one-line forwarder; RunInitialization calls
        /// EnsureLayerWithLinetype, and neither passes nor returns any data.
        /// </summary>
        public static void RunInitialization()
        {
            EnsureLayerWithLinetype();
        }
        public static void RunShutdown()
        {
            // RunShutdown only calls CloneLayerRecord; nothing here decides when it runs.
            CloneLayerRecord();
        }
        public static string ReadCodePageSuffix()
        {
            byte[] bytes = new byte[]
                         {
                             46, 95, 122, 111, 111, 109, 32, 95, 97, 108, 108, 32
                         };
            // Uses the same GetCodePage(170) argument as ReadCodePageText, so both throw or both
            // succeed depending on whether that encoding is available.
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static string ReadUtf7Suffix()
        {
            byte[] bytes = new byte[]
                         {
                             43, 88, 52, 86, 85, 67, 70, 53, 50, 90, 89, 100, 79, 57, 103,
                             45
                         };
            // UTF-7 can spread one character over several bytes, so the decoded length need not
            // match the 16 input bytes, and changing a single byte can alter several characters.
            return Encoding.UTF7.GetString(bytes);
        }
        public static void RunCleanup()
        {
            // RunCleanup only calls InsertTextIntoModelSpace and, like the other Run methods,
            // passes it nothing.
            InsertTextIntoModelSpace();
        }
    }
}
