namespace PolylineTools
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;

	public partial class MainForm : System.Windows.Forms.Form
	{

        public void InitializeComponent6()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(19164))
            {
	            this.Components = new System.ComponentModel.Container();
	            this.PathGroup = new GroupBox();
	            this.BrowseButton = new Button();
	            this.CoordinatesBox = new TextBox();
	            this.FilterNoneRadio = new RadioButton();
	            this.CustomRadio = new RadioButton();
	            this.OptionsGroup = new GroupBox();
	            this.AutoOpenCheck = new CheckBox();
	            this.EnableCheck = new CheckBox();
	            this.OptionCheck = new CheckBox();
	            this.StatusLabel2 = new Label();
	            this.ValueBox = new TextBox();
	            this.ActionButton = new Button();
	            this.TickButton = new Button();
	            this.AlternateOptionRadio = new RadioButton();
	            this.DefaultModeRadio = new RadioButton();
	            this.DestinationGroup = new GroupBox();
	            this.DestinationCaptionLabel = new Label();
	            this.InfoLabel = new Label();
	            this.HintLabel = new Label();
	            this.OutputNameBox = new TextBox();
	            this.NumberTextBox = new TextBox();
	            this.DescriptionBox = new TextBox();
	            this.CloseButton = new Button();
	            this.OkButton = new Button();
	            this.HelpLink = new LinkLabel();
	            this.InputFileDialog = new OpenFileDialog();
	            this.ValidationErrors = new ErrorProvider(this.Components);
	            this.FolderDialog = new FolderBrowserDialog();
	            this.OutputFileDialog = new SaveFileDialog();
	            this.FormatGroup = new GroupBox();
	            this.ComboLabel = new Label();
	            this.FormatComboBox = new ComboBox();
	            this.StatusLabel = new Label();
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
	            this.PathGroup.Location = new Point(12, 151);
	            this.PathGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
	            this.PathGroup.Size = new Size(400, 105);
	            this.PathGroup.TabIndex = 1;
	            this.PathGroup.TabStop = false;
	            this.PathGroup.Text = GetPathGroupText();
	            // 
	            // BrowseButton
	            // 
	            this.BrowseButton.Location = new Point(126, 42);
	            this.BrowseButton.Name = FeatureFlags2.FeatureGate.GetCodePage(848);
	            this.BrowseButton.Size = new Size(75, 23);
	            this.BrowseButton.TabIndex = 2;
	            this.BrowseButton.Text = GetBrowseButtonText();
	            this.BrowseButton.UseVisualStyleBackColor = true;
	            this.BrowseButton.Click += new EventHandler(this.OnHiddenActionClick);
	            // 
	            // CoordinatesBox
	            // 
	            this.CoordinatesBox.Location = new Point(126, 71);
	            this.CoordinatesBox.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
	            this.CoordinatesBox.Size = new Size(250, 21);
	            this.CoordinatesBox.TabIndex = 3;
	            this.CoordinatesBox.Text = DecodeEleventhText();
	            this.CoordinatesBox.TextChanged += new EventHandler(this.OnCoordinatesChanged);
	            this.CoordinatesBox.Validating += new CancelEventHandler(this.ValidateCoordinates);
	            // 
	            // FilterNoneRadio
	            // 
	            this.FilterNoneRadio.AutoSize = true;
	            this.FilterNoneRadio.Location = new Point(61, 45);
	            this.FilterNoneRadio.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
	            this.FilterNoneRadio.Size = new Size(47, 16);
	            this.FilterNoneRadio.TabIndex = 1;
	            this.FilterNoneRadio.Text = GetEncodedTextE();
	            this.FilterNoneRadio.UseVisualStyleBackColor = true;
	            // 
	            // CustomRadio
	            // 
	            this.CustomRadio.AutoSize = true;
	            this.CustomRadio.Checked = true;
	            this.CustomRadio.Location = new Point(61, 20);
	            this.CustomRadio.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
	            this.CustomRadio.Size = new Size(47, 16);
	            this.CustomRadio.TabIndex = 0;
	            this.CustomRadio.TabStop = true;
	            this.CustomRadio.Text = GetCustomRadioText();
	            this.CustomRadio.UseVisualStyleBackColor = true;
	            this.CustomRadio.CheckedChanged += new EventHandler(this.UpdateRadioEnabled);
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
	            this.OptionsGroup.Location = new Point(12, 12);
	            this.OptionsGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
	            this.OptionsGroup.Size = new Size(400, 133);
	            this.OptionsGroup.TabIndex = 0;
	            this.OptionsGroup.TabStop = false;
	            this.OptionsGroup.Text = GetDecodedLabel();
	            // 
	            // AutoOpenCheck
	            // 
	            this.AutoOpenCheck.AutoSize = true;
	            this.AutoOpenCheck.Checked = true;
	            this.AutoOpenCheck.CheckState = CheckState.Checked;
	            this.AutoOpenCheck.Location = new Point(255, 53);
	            this.AutoOpenCheck.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
	            this.AutoOpenCheck.Size = new Size(42, 16);
	            this.AutoOpenCheck.TabIndex = 7;
	            this.AutoOpenCheck.Text = DecodeLegacyShortText();
	            this.AutoOpenCheck.UseVisualStyleBackColor = true;
	            this.AutoOpenCheck.CheckedChanged += new EventHandler(this.EnableCheckWithMaster);
	            // 
	            // EnableCheck
	            // 
	            this.EnableCheck.AutoSize = true;
	            this.EnableCheck.Checked = true;
	            this.EnableCheck.CheckState = CheckState.Checked;
	            this.EnableCheck.Location = new Point(207, 53);
	            this.EnableCheck.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
	            this.EnableCheck.Size = new Size(42, 16);
	            this.EnableCheck.TabIndex = 7;
	            this.EnableCheck.Text = GetUtf8Label();
	            this.EnableCheck.UseVisualStyleBackColor = true;
	            this.EnableCheck.CheckedChanged += new EventHandler(this.EnableCheckWithMaster);
	            // 
	            // OptionCheck
	            // 
	            this.OptionCheck.AutoSize = true;
	            this.OptionCheck.Location = new Point(126, 78);
	            this.OptionCheck.Name = FeatureFlags2.FeatureGate.GetCodePage(1164);
	            this.OptionCheck.Size = new Size(96, 16);
	            this.OptionCheck.TabIndex = 5;
	            this.OptionCheck.Text = GetFirstUtf32Value();
	            this.OptionCheck.UseVisualStyleBackColor = true;
	            // 
	            // StatusLabel2
	            // 
	            this.StatusLabel2.AutoSize = true;
	            this.StatusLabel2.Location = new Point(207, 25);
	            this.StatusLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
	            this.StatusLabel2.Size = new Size(53, 12);
	            this.StatusLabel2.TabIndex = 2;
	            this.StatusLabel2.Text = GetCodeLabel();
	            // 
	            // ValueBox
	            // 
	            this.ValueBox.Location = new Point(126, 100);
	            this.ValueBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
	            this.ValueBox.Size = new Size(250, 21);
	            this.ValueBox.TabIndex = 6;
	            this.ValueBox.Text = CadDrawingTools2.MainForm.GetUtf7Caption();
	            this.ValueBox.TextChanged += new EventHandler(this.ClearFolderError2);
	            this.ValueBox.Validating += new CancelEventHandler(this.ValidatePath);
	            // 
	            // ActionButton
	            // 
	            this.ActionButton.Location = new Point(126, 49);
	            this.ActionButton.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
	            this.ActionButton.Size = new Size(75, 23);
	            this.ActionButton.TabIndex = 4;
	            this.ActionButton.Text = GetEncodedTextB();
	            this.ActionButton.UseVisualStyleBackColor = true;
	            this.ActionButton.Click += new EventHandler(this.OnBrowseFolderClick);
	            // 
	            // TickButton
	            // 
	            this.TickButton.Location = new Point(126, 20);
	            this.TickButton.Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
	            this.TickButton.Size = new Size(75, 23);
	            this.TickButton.TabIndex = 1;
	            this.TickButton.Text = DecodeCodePageLabelA();
	            this.TickButton.UseVisualStyleBackColor = true;
	            this.TickButton.Click += new EventHandler(this.HandleTick);
	            // 
	            // AlternateOptionRadio
	            // 
	            this.AlternateOptionRadio.AutoSize = true;
	            this.AlternateOptionRadio.Location = new Point(61, 52);
	            this.AlternateOptionRadio.Name = FeatureFlags2.FeatureGate.GetCodePage(1372);
	            this.AlternateOptionRadio.Size = new Size(59, 16);
	            this.AlternateOptionRadio.TabIndex = 3;
	            this.AlternateOptionRadio.TabStop = true;
	            this.AlternateOptionRadio.Text = GetUtf7Text3();
	            this.AlternateOptionRadio.UseVisualStyleBackColor = true;
	            // 
	            // DefaultModeRadio
	            // 
	            this.DefaultModeRadio.AutoSize = true;
	            this.DefaultModeRadio.Checked = true;
	            this.DefaultModeRadio.Location = new Point(61, 23);
	            this.DefaultModeRadio.Name = FeatureFlags2.FeatureGate.GetCodePage(1458);
	            this.DefaultModeRadio.Size = new Size(47, 16);
	            this.DefaultModeRadio.TabIndex = 0;
	            this.DefaultModeRadio.TabStop = true;
	            this.DefaultModeRadio.Text = GetUtf7TextB2();
	            this.DefaultModeRadio.UseVisualStyleBackColor = true;
	            this.DefaultModeRadio.CheckedChanged += new EventHandler(this.UpdateManualControls);
	            // 
	            // DestinationGroup
	            // 
	            this.DestinationGroup.Controls.Add(this.DestinationCaptionLabel);
	            this.DestinationGroup.Controls.Add(this.InfoLabel);
	            this.DestinationGroup.Controls.Add(this.HintLabel);
	            this.DestinationGroup.Controls.Add(this.OutputNameBox);
	            this.DestinationGroup.Controls.Add(this.NumberTextBox);
	            this.DestinationGroup.Controls.Add(this.DescriptionBox);
	            this.DestinationGroup.Location = new Point(12, 262);
	            this.DestinationGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(1528);
	            this.DestinationGroup.Size = new Size(400, 105);
	            this.DestinationGroup.TabIndex = 2;
	            this.DestinationGroup.TabStop = false;
	            this.DestinationGroup.Text = GetUtf8TextThree();
	            // 
	            // DestinationCaptionLabel
	            // 
	            this.DestinationCaptionLabel.AutoSize = true;
	            this.DestinationCaptionLabel.Location = new Point(59, 47);
	            this.DestinationCaptionLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1546);
	            this.DestinationCaptionLabel.Size = new Size(47, 12);
	            this.DestinationCaptionLabel.TabIndex = 4;
	            this.DestinationCaptionLabel.Text = DecodeLegacyLabel();
	            // 
	            // InfoLabel
	            // 
	            this.InfoLabel.AutoSize = true;
	            this.InfoLabel.Location = new Point(59, 74);
	            this.InfoLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1700);
	            this.InfoLabel.Size = new Size(47, 12);
	            this.InfoLabel.TabIndex = 2;
	            this.InfoLabel.Text = DecodeUtf7LabelC();
	            // 
	            // HintLabel
	            // 
	            this.HintLabel.AutoSize = true;
	            this.HintLabel.Location = new Point(59, 20);
	            this.HintLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1878);
	            this.HintLabel.Size = new Size(59, 12);
	            this.HintLabel.TabIndex = 0;
	            this.HintLabel.Text = CadDrawingTools2.MainForm.GetUtf7Text2();
	            // 
	            // OutputNameBox
	            // 
	            this.OutputNameBox.Location = new Point(126, 44);
	            this.OutputNameBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1964);
	            this.OutputNameBox.Size = new Size(75, 21);
	            this.OutputNameBox.TabIndex = 5;
	            this.OutputNameBox.Text = GetUtf7ZeroText();
	            this.OutputNameBox.TextChanged += new EventHandler(this.ClearNameError);
	            this.OutputNameBox.Validating += new CancelEventHandler(this.ValidateNameField);
	            // 
	            // NumberTextBox
	            // 
	            this.NumberTextBox.Location = new Point(126, 71);
	            this.NumberTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1982);
	            this.NumberTextBox.Size = new Size(75, 21);
	            this.NumberTextBox.TabIndex = 3;
	            this.NumberTextBox.Text = GetCodeText();
	            this.NumberTextBox.TextChanged += new EventHandler(this.ClearNumericError);
	            this.NumberTextBox.Validating += new CancelEventHandler(this.ValidateNumericValue);
	            // 
	            // DescriptionBox
	            // 
	            this.DescriptionBox.Location = new Point(126, 17);
	            this.DescriptionBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2068);
	            this.DescriptionBox.Size = new Size(75, 21);
	            this.DescriptionBox.TabIndex = 1;
	            this.DescriptionBox.Text = GetUtf7ZeroText();
	            this.DescriptionBox.TextChanged += new EventHandler(this.ClearValueError);
	            this.DescriptionBox.Validating += new CancelEventHandler(this.ValidateThreshold);
	            // 
	            // CloseButton
	            // 
	            this.CloseButton.Location = new Point(337, 458);
	            this.CloseButton.Name = FeatureFlags2.FeatureGate.GetCodePage(2086);
	            this.CloseButton.Size = new Size(75, 23);
	            this.CloseButton.TabIndex = 6;
	            this.CloseButton.Text = GetUtf32SymbolText();
	            this.CloseButton.UseVisualStyleBackColor = true;
	            this.CloseButton.Click += new EventHandler(this.OnCloseClick);
	            // 
	            // OkButton
	            // 
	            this.OkButton.Location = new Point(256, 458);
	            this.OkButton.Name = FeatureFlags2.FeatureGate.GetCodePage(2156);
	            this.OkButton.Size = new Size(75, 23);
	            this.OkButton.TabIndex = 5;
	            this.OkButton.Text = GetEncodedCaption();
	            this.OkButton.UseVisualStyleBackColor = true;
	            this.OkButton.Click += new EventHandler(this.OnValidateFieldB);
	            // 
	            // HelpLink
	            // 
	            this.HelpLink.AutoSize = true;
	            this.HelpLink.Location = new Point(10, 472);
	            this.HelpLink.Name = FeatureFlags2.FeatureGate.GetCodePage(2202);
	            this.HelpLink.Size = new Size(179, 12);
	            this.HelpLink.TabIndex = 4;
	            this.HelpLink.TabStop = true;
	            this.HelpLink.Text = GetLinkUrl();
	            this.HelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked);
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
	            this.FormatGroup.Location = new Point(12, 373);
	            this.FormatGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(2288);
	            this.FormatGroup.Size = new Size(400, 70);
	            this.FormatGroup.TabIndex = 3;
	            this.FormatGroup.TabStop = false;
	            this.FormatGroup.Text = DecodeUtf8LabelA();
	            // 
	            // ComboLabel
	            // 
	            this.ComboLabel.AutoSize = true;
	            this.ComboLabel.Location = new Point(124, 47);
	            this.ComboLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2306);
	            this.ComboLabel.Size = new Size(29, 12);
	            this.ComboLabel.TabIndex = 2;
	            this.ComboLabel.Text = ReadEncodedTextOne();
	            // 
	            // FormatComboBox
	            // 
	            this.FormatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
	            this.FormatComboBox.FormattingEnabled = true;
	            this.FormatComboBox.Items.AddRange(new object[] { GetCodePageCjkText(), GetFormatItem2(), GetCodePageSevenText(), GetEncodedTextC(), GetEncodedTextB() });
	            this.FormatComboBox.Location = new Point(126, 24);
	            this.FormatComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2376);
	            this.FormatComboBox.Size = new Size(121, 20);
	            this.FormatComboBox.TabIndex = 1;
	            this.FormatComboBox.SelectionChangeCommitted += new EventHandler(this.OnFolderChoiceChanged);
	            // 
	            // StatusLabel
	            // 
	            this.StatusLabel.AutoSize = true;
	            this.StatusLabel.Location = new Point(59, 27);
	            this.StatusLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2446);
	            this.StatusLabel.Size = new Size(59, 12);
	            this.StatusLabel.TabIndex = 0;
	            this.StatusLabel.Text = GetUtf7TextC();
	            // 
	            // MainForm
	            // 
	            this.AutoScaleDimensions = new SizeF(6F, 12F);
	            this.AutoScaleMode = AutoScaleMode.Font;
	            this.ClientSize = new Size(424, 493);
	            this.Controls.Add(this.FormatGroup);
	            this.Controls.Add(this.HelpLink);
	            this.Controls.Add(this.OkButton);
	            this.Controls.Add(this.CloseButton);
	            this.Controls.Add(this.DestinationGroup);
	            this.Controls.Add(this.OptionsGroup);
	            this.Controls.Add(this.PathGroup);
	            this.FormBorderStyle = FormBorderStyle.FixedDialog;
	            this.MaximizeBox = false;
	            this.MinimizeBox = false;
	            this.Name = FeatureFlags2.FeatureGate.GetCodePage(2648);
	            this.StartPosition = FormStartPosition.CenterScreen;
	            this.Text = DecodeAnsiLabelB();
	            this.FormClosing += new FormClosingEventHandler(this.OnFormClosingSave);
	            this.Load += new EventHandler(this.OnFormLoad);
	            this.KeyDown += new KeyEventHandler(this.OnFormKeyDown);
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
        public static string GetUtf7Text()
        {
            byte[] a = new byte[3];
            a[0] = 65;
            a[1] = 66;
            a[2] = 67;
            return Encoding.UTF7.GetString(a);
        }
        public static string GetCodePageText3()
        {
            byte[] a = new byte[4];
            a[0] = 215;
            a[1] = 192;
            a[2] = 195;
            a[3] = 230;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(a);
        }
        public static void InvokeHelper()
        {
            RunXgeStep();
        }
        public static string GetEncodedKey()
        {
            byte[] a = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(19168))
            {
            }
            else
            {
                a = new byte[16];
                a[0] = 43;
                a[1] = 88;
                a[2] = 52;
                a[3] = 86;
                a[4] = 85;
                a[5] = 67;
                a[6] = 70;
                a[7] = 53;
            }
            a[8] = 50;
            a[9] = 90;
            a[10] = 89;
            a[11] = 100;
            a[12] = 79;
            a[13] = 57;
            a[14] = 103;
            a[15] = 45;
            return Encoding.UTF7.GetString(a);
        }
        public static string GetUtf32Text5()
        {
            byte[] a = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(19172))
            {
            }
            else
            {
                a = new byte[24];
                a[0] = 67;
                a[1] = 0;
                a[2] = 0;
                a[3] = 0;
                a[4] = 101;
                a[5] = 0;
                a[6] = 0;
                a[7] = 0;
                a[8] = 110;
                a[9] = 0;
                a[10] = 0;
                a[11] = 0;
            }
            a[12] = 116;
            a[13] = 0;
            a[14] = 0;
            a[15] = 0;
            a[16] = 101;
            a[17] = 0;
            a[18] = 0;
            a[19] = 0;
            a[20] = 114;
            a[21] = 0;
            a[22] = 0;
            a[23] = 0;
            return Encoding.UTF32.GetString(a);
        }
        public static string GetUtf8Text3()
        {
            byte[] a = new byte[10];
            a[0] = 232;
            a[1] = 161;
            a[2] = 140;
            a[3] = 233;
            a[4] = 151;
            a[5] = 180;
            a[6] = 232;
            a[7] = 183;
            a[8] = 157;
            a[9] = 58;
            return Encoding.UTF8.GetString(a);
        }
        public static void InvokeStartup()
        {
            RunTertiaryAction2();
        }
        public static string GetLinkUrl()
        {
            byte[] a = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(19176))
            {
            }
            else
            {
                a = new byte[25];
                a[0] = 104;
                a[1] = 116;
                a[2] = 116;
                a[3] = 112;
                a[4] = 58;
                a[5] = 47;
                a[6] = 47;
                a[7] = 119;
                a[8] = 119;
                a[9] = 119;
                a[10] = 46;
                a[11] = 116;
                a[12] = 111;
                a[13] = 111;
                a[14] = 108;
            }
            a[15] = 115;
            a[16] = 46;
            a[17] = 101;
            a[18] = 120;
            a[19] = 97;
            a[20] = 109;
            a[21] = 112;
            a[22] = 108;
            a[23] = 101;
            a[24] = 47;
            return Encoding.UTF8.GetString(a);
        }
        public static void InvokeCleanup()
        {
            RunCleanup();
        }
        public static string GetUtf8Label()
        {
            byte[] a = new byte[3];
            a[0] = 100;
            a[1] = 119;
            a[2] = 103;
            return Encoding.UTF8.GetString(a);
        }
        public static string GetUtf32Marker()
        {
            byte[] a = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(19180))
            {
            }
            else
            {
                a = new byte[20];
                a[0] = 221;
                a[1] = 79;
                a[2] = 0;
                a[3] = 0;
                a[4] = 88;
                a[5] = 91;
                a[6] = 0;
                a[7] = 0;
                a[8] = 77;
                a[9] = 79;
            }
            a[10] = 0;
            a[11] = 0;
            a[12] = 110;
            a[13] = 127;
            a[14] = 0;
            a[15] = 0;
            a[16] = 58;
            a[17] = 0;
            a[18] = 0;
            a[19] = 0;
            return Encoding.UTF32.GetString(a);
        }
	}
}
