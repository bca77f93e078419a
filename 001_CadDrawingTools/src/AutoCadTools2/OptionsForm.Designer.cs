using System.ComponentModel;
using System.Drawing;
using System.Runtime.Versioning;
using System.Text;
using System.Windows.Forms;

namespace AutoCadTools2
{
	public partial class OptionsForm : Form
	{
		public void InitializeComponent3()
    {
        if (FeatureFlags.FeatureGate.TyKVU0Dokl2(6536)) {
          this.Components = new System.ComponentModel.Container();
          this.PrimaryGroup = new System.Windows.Forms.GroupBox();
          this.BrowseSourceButton = new System.Windows.Forms.Button();
          this.AmountTextBox = new System.Windows.Forms.TextBox();
          this.AltRadio = new System.Windows.Forms.RadioButton();
          this.DefaultRadio = new System.Windows.Forms.RadioButton();
          this.ChoicesGroup = new System.Windows.Forms.GroupBox();
          this.IncludeSettingsCheck = new System.Windows.Forms.CheckBox();
          this.IncludeLayersCheck = new System.Windows.Forms.CheckBox();
          this.EnableLoggingCheckBox = new System.Windows.Forms.CheckBox();
          this.NoteLabel = new System.Windows.Forms.Label();
          this.FilterTextBox = new System.Windows.Forms.TextBox();
          this.BrowseButton = new System.Windows.Forms.Button();
          this.BrowseFolderButton = new System.Windows.Forms.Button();
          this.FirstChoiceRadio = new System.Windows.Forms.RadioButton();
          this.ExportModeRadio = new System.Windows.Forms.RadioButton();
          this.DetailsGroup = new System.Windows.Forms.GroupBox();
          this.OutputPathLabel = new System.Windows.Forms.Label();
          this.DescriptionLabel = new System.Windows.Forms.Label();
          this.DetailLabel = new System.Windows.Forms.Label();
          this.NameTextBox = new System.Windows.Forms.TextBox();
          this.DetailTextBox = new System.Windows.Forms.TextBox();
          this.DescriptionTextBox = new System.Windows.Forms.TextBox();
          this.ExportButton = new System.Windows.Forms.Button();
          this.DeleteViewButton = new System.Windows.Forms.Button();
          this.HelpLink = new System.Windows.Forms.LinkLabel();
          this.OpenDialog = new System.Windows.Forms.OpenFileDialog();
          this.ValidationErrors = new System.Windows.Forms.ErrorProvider(this.Components);
          this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
          this.SaveDialog = new System.Windows.Forms.SaveFileDialog();
          this.FormatGroup = new System.Windows.Forms.GroupBox();
          this.FormatLabel = new System.Windows.Forms.Label();
          this.FormatComboBox = new System.Windows.Forms.ComboBox();
          this.ComboLabel = new System.Windows.Forms.Label();
          this.PrimaryGroup.SuspendLayout();
          this.ChoicesGroup.SuspendLayout();
          this.DetailsGroup.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.ValidationErrors)).BeginInit();
          this.FormatGroup.SuspendLayout();
          this.SuspendLayout();
          // 
          // PrimaryGroup
          // 
          this.PrimaryGroup.Controls.Add(this.BrowseSourceButton);
          this.PrimaryGroup.Controls.Add(this.AmountTextBox);
          this.PrimaryGroup.Controls.Add(this.AltRadio);
          this.PrimaryGroup.Controls.Add(this.DefaultRadio);
          this.PrimaryGroup.Location = new System.Drawing.Point(247, 202);
          this.PrimaryGroup.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1268);
          this.PrimaryGroup.Size = new System.Drawing.Size(404, 213);
          this.PrimaryGroup.TabIndex = 220;
          this.PrimaryGroup.TabStop = false;
          this.PrimaryGroup.Text = dPIg0HdeDCg();
          // 
          // BrowseSourceButton
          // 
          this.BrowseSourceButton.Location = new Point(65, 138);
          this.BrowseSourceButton.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1336);
          this.BrowseSourceButton.Size = new Size(221, 179);
          this.BrowseSourceButton.TabIndex = 29;
          this.BrowseSourceButton.Text = C75gjpoYOnk();
          this.BrowseSourceButton.UseVisualStyleBackColor = true;
          this.BrowseSourceButton.Click += new System.EventHandler(this.BrowseSourceButton_Click);
          // 
          // AmountTextBox
          // 
          this.AmountTextBox.Location = new Point(120, 84);
          this.AmountTextBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1352);
          this.AmountTextBox.Size = new Size(48, 99);
          this.AmountTextBox.TabIndex = 33;
          this.AmountTextBox.Text = jJngArXYntU();
          this.AmountTextBox.TextChanged += new System.EventHandler(this.AmountTextBox_TextChanged);
          this.AmountTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.AmountTextBox_Validating);
          // 
          // AltRadio
          // 
          this.AltRadio.AutoSize = true;
          this.AltRadio.Location = new Point(15, 163);
          this.AltRadio.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1436);
          this.AltRadio.Size = new Size(202, 46);
          this.AltRadio.TabIndex = 29;
          this.AltRadio.Text = OBggmCoEYmg();
          this.AltRadio.UseVisualStyleBackColor = true;
          // 
          // DefaultRadio
          // 
          this.DefaultRadio.AutoSize = true;
          this.DefaultRadio.Checked = true;
          this.DefaultRadio.Location = new Point(25, 178);
          this.DefaultRadio.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1452);
          this.DefaultRadio.Size = new Size(115, 105);
          this.DefaultRadio.TabIndex = 105;
          this.DefaultRadio.TabStop = true;
          this.DefaultRadio.Text = d1bg1jHHQgg();
          this.DefaultRadio.UseVisualStyleBackColor = true;
          this.DefaultRadio.CheckedChanged += new System.EventHandler(this.DefaultRadio_CheckedChanged);
          // 
          // ChoicesGroup
          // 
          this.ChoicesGroup.Controls.Add(this.IncludeSettingsCheck);
          this.ChoicesGroup.Controls.Add(this.IncludeLayersCheck);
          this.ChoicesGroup.Controls.Add(this.EnableLoggingCheckBox);
          this.ChoicesGroup.Controls.Add(this.NoteLabel);
          this.ChoicesGroup.Controls.Add(this.FilterTextBox);
          this.ChoicesGroup.Controls.Add(this.BrowseButton);
          this.ChoicesGroup.Controls.Add(this.BrowseFolderButton);
          this.ChoicesGroup.Controls.Add(this.FirstChoiceRadio);
          this.ChoicesGroup.Controls.Add(this.ExportModeRadio);
          this.ChoicesGroup.Location = new Point(145, 88);
          this.ChoicesGroup.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1536);
          this.ChoicesGroup.Size = new Size(401, 156);
          this.ChoicesGroup.TabIndex = 201;
          this.ChoicesGroup.TabStop = false;
          this.ChoicesGroup.Text = h8PgwPI33po();
          // 
          // IncludeSettingsCheck
          // 
          this.IncludeSettingsCheck.AutoSize = true;
          this.IncludeSettingsCheck.Checked = true;
          this.IncludeSettingsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
          this.IncludeSettingsCheck.Location = new Point(102, 73);
          this.IncludeSettingsCheck.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1620);
          this.IncludeSettingsCheck.Size = new Size(87, 247);
          this.IncludeSettingsCheck.TabIndex = 233;
          this.IncludeSettingsCheck.Text = EZfg6FrcUgp();
          this.IncludeSettingsCheck.UseVisualStyleBackColor = true;
          this.IncludeSettingsCheck.CheckedChanged += new System.EventHandler(this.IncludeSettingsCheck_CheckedChanged);
          // 
          // IncludeLayersCheck
          // 
          this.IncludeLayersCheck.AutoSize = true;
          this.IncludeLayersCheck.Checked = true;
          this.IncludeLayersCheck.CheckState = System.Windows.Forms.CheckState.Checked;
          this.IncludeLayersCheck.Location = new Point(21, 224);
          this.IncludeLayersCheck.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1704);
          this.IncludeLayersCheck.Size = new Size(4, 142);
          this.IncludeLayersCheck.TabIndex = 244;
          this.IncludeLayersCheck.Text = Eyqg16dPtaT();
          this.IncludeLayersCheck.UseVisualStyleBackColor = true;
          this.IncludeLayersCheck.CheckedChanged += new System.EventHandler(this.IncludeLayersCheck_CheckedChanged);
          // 
          // EnableLoggingCheckBox
          // 
          this.EnableLoggingCheckBox.AutoSize = true;
          this.EnableLoggingCheckBox.Location = new Point(55, 242);
          this.EnableLoggingCheckBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1720);
          this.EnableLoggingCheckBox.Size = new Size(51, 139);
          this.EnableLoggingCheckBox.TabIndex = 193;
          this.EnableLoggingCheckBox.Text = q0Ag1ILRtG9();
          this.EnableLoggingCheckBox.UseVisualStyleBackColor = true;
          // 
          // NoteLabel
          // 
          this.NoteLabel.AutoSize = true;
          this.NoteLabel.Location = new Point(255, 126);
          this.NoteLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1788);
          this.NoteLabel.Size = new Size(163, 74);
          this.NoteLabel.TabIndex = 55;
          this.NoteLabel.Text = NEigkttuVoI();
          // 
          // FilterTextBox
          // 
          this.FilterTextBox.Location = new Point(44, 45);
          this.FilterTextBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1806);
          this.FilterTextBox.Size = new Size(157, 213);
          this.FilterTextBox.TabIndex = 189;
          this.FilterTextBox.Text = wx3gHevrjdl();
          this.FilterTextBox.TextChanged += new System.EventHandler(this.FilterTextBox_TextChanged);
          this.FilterTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.FilterTextBox_Validating);
          // 
          // BrowseButton
          // 
          this.BrowseButton.Location = new Point(42, 206);
          this.BrowseButton.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1824);
          this.BrowseButton.Size = new Size(34, 117);
          this.BrowseButton.TabIndex = 34;
          this.BrowseButton.Text = Pqtg0mIaVfm();
          this.BrowseButton.UseVisualStyleBackColor = true;
          this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
          // 
          // BrowseFolderButton
          // 
          this.BrowseFolderButton.Location = new Point(197, 22);
          this.BrowseFolderButton.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1842);
          this.BrowseFolderButton.Size = new Size(183, 102);
          this.BrowseFolderButton.TabIndex = 252;
          this.BrowseFolderButton.Text = KCDgOYqQcZu();
          this.BrowseFolderButton.UseVisualStyleBackColor = true;
          this.BrowseFolderButton.Click += new System.EventHandler(this.BrowseFolderButton_Click);
          // 
          // FirstChoiceRadio
          // 
          this.FirstChoiceRadio.AutoSize = true;
          this.FirstChoiceRadio.Location = new Point(216, 142);
          this.FirstChoiceRadio.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1928);
          this.FirstChoiceRadio.Size = new Size(195, 224);
          this.FirstChoiceRadio.TabIndex = 234;
          this.FirstChoiceRadio.TabStop = true;
          this.FirstChoiceRadio.Text = R5qgk73ZJ7U();
          this.FirstChoiceRadio.UseVisualStyleBackColor = true;
          // 
          // ExportModeRadio
          // 
          this.ExportModeRadio.AutoSize = true;
          this.ExportModeRadio.Checked = true;
          this.ExportModeRadio.Location = new Point(47, 159);
          this.ExportModeRadio.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1946);
          this.ExportModeRadio.Size = new Size(61, 58);
          this.ExportModeRadio.TabIndex = 229;
          this.ExportModeRadio.TabStop = true;
          this.ExportModeRadio.Text = xtog5MhL7KQ();
          this.ExportModeRadio.UseVisualStyleBackColor = true;
          this.ExportModeRadio.CheckedChanged += new System.EventHandler(this.ExportModeRadio_CheckedChanged);
          // 
          // DetailsGroup
          // 
          this.DetailsGroup.Controls.Add(this.OutputPathLabel);
          this.DetailsGroup.Controls.Add(this.DescriptionLabel);
          this.DetailsGroup.Controls.Add(this.DetailLabel);
          this.DetailsGroup.Controls.Add(this.NameTextBox);
          this.DetailsGroup.Controls.Add(this.DetailTextBox);
          this.DetailsGroup.Controls.Add(this.DescriptionTextBox);
          this.DetailsGroup.Location = new Point(38, 264);
          this.DetailsGroup.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2016);
          this.DetailsGroup.Size = new Size(404, 168);
          this.DetailsGroup.TabIndex = 105;
          this.DetailsGroup.TabStop = false;
          this.DetailsGroup.Text = xUOgv2XN4r6();
          // 
          // OutputPathLabel
          // 
          this.OutputPathLabel.AutoSize = true;
          this.OutputPathLabel.Location = new Point(20, 180);
          this.OutputPathLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2062);
          this.OutputPathLabel.Size = new Size(25, 102);
          this.OutputPathLabel.TabIndex = 158;
          this.OutputPathLabel.Text = BXdgJUb7BL3();
          // 
          // DescriptionLabel
          // 
          this.DescriptionLabel.AutoSize = true;
          this.DescriptionLabel.Location = new Point(57, 172);
          this.DescriptionLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2132);
          this.DescriptionLabel.Size = new Size(129, 59);
          this.DescriptionLabel.TabIndex = 192;
          this.DescriptionLabel.Text = GetCodePageText();
          // 
          // DetailLabel
          // 
          this.DetailLabel.AutoSize = true;
          this.DetailLabel.Location = new Point(71, 191);
          this.DetailLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2334);
          this.DetailLabel.Size = new Size(143, 109);
          this.DetailLabel.TabIndex = 48;
          this.DetailLabel.Text = aFYg0VSS7wj();
          // 
          // NameTextBox
          // 
          this.NameTextBox.Location = new Point(34, 59);
          this.NameTextBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2352);
          this.NameTextBox.Size = new Size(204, 142);
          this.NameTextBox.TabIndex = 232;
          this.NameTextBox.Text = Ca0gEI7jPrf();
          this.NameTextBox.TextChanged += new System.EventHandler(this.NameTextBox_TextChanged);
          this.NameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.NameTextBox_Validating);
          // 
          // DetailTextBox
          // 
          this.DetailTextBox.Location = new Point(187, 194);
          this.DetailTextBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2422);
          this.DetailTextBox.Size = new Size(96, 9);
          this.DetailTextBox.TabIndex = 141;
          this.DetailTextBox.Text = FwtgmNGpvTc();
          this.DetailTextBox.TextChanged += new System.EventHandler(this.DetailTextBox_TextChanged);
          this.DetailTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.DetailTextBox_Validating);
          // 
          // DescriptionTextBox
          // 
          this.DescriptionTextBox.Location = new Point(99, 240);
          this.DescriptionTextBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2440);
          this.DescriptionTextBox.Size = new Size(151, 170);
          this.DescriptionTextBox.TabIndex = 231;
          this.DescriptionTextBox.Text = zYmgF36RYo0();
          this.DescriptionTextBox.TextChanged += new System.EventHandler(this.DescriptionTextBox_TextChanged);
          this.DescriptionTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.DescriptionTextBox_Validating);
          // 
          // ExportButton
          // 
          this.ExportButton.Location = new Point(337, 458);
          this.ExportButton.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2526);
          this.ExportButton.Size = new Size(17, 252);
          this.ExportButton.TabIndex = 82;
          this.ExportButton.Text = hlsgkPZ26xB();
          this.ExportButton.UseVisualStyleBackColor = true;
          this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
          // 
          // DeleteViewButton
          // 
          this.DeleteViewButton.Location = new Point(259, 461);
          this.DeleteViewButton.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2596);
          this.DeleteViewButton.Size = new Size(45, 14);
          this.DeleteViewButton.TabIndex = 136;
          this.DeleteViewButton.Text = DecodeUtf7Label();
          this.DeleteViewButton.UseVisualStyleBackColor = true;
          this.DeleteViewButton.Click += new System.EventHandler(this.DeleteViewButton_Click);
          // 
          // HelpLink
          // 
          this.HelpLink.AutoSize = true;
          this.HelpLink.Location = new Point(33, 475);
          this.HelpLink.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2642);
          this.HelpLink.Size = new Size(112, 16);
          this.HelpLink.TabIndex = 207;
          this.HelpLink.TabStop = true;
          this.HelpLink.Text = iZsgek2OodK();
          this.HelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelpLink_LinkClicked);
          // 
          // OpenDialog
          // 
          this.OpenDialog.FileName = R7Bg1mhSeWd();
          // 
          // ValidationErrors
          // 
          this.ValidationErrors.ContainerControl = this;
          // 
          // FormatGroup
          // 
          this.FormatGroup.Controls.Add(this.FormatLabel);
          this.FormatGroup.Controls.Add(this.FormatComboBox);
          this.FormatGroup.Controls.Add(this.ComboLabel);
          this.FormatGroup.Location = new Point(10, 376);
          this.FormatGroup.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2660);
          this.FormatGroup.Size = new Size(404, 179);
          this.FormatGroup.TabIndex = 89;
          this.FormatGroup.TabStop = false;
          this.FormatGroup.Text = LI7gWCX4JXs();
          // 
          // FormatLabel
          // 
          this.FormatLabel.AutoSize = true;
          this.FormatLabel.Location = new Point(191, 247);
          this.FormatLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2706);
          this.FormatLabel.Size = new Size(89, 241);
          this.FormatLabel.TabIndex = 185;
          this.FormatLabel.Text = WS5gwtdLpR9();
          // 
          // FormatComboBox
          // 
          this.FormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.FormatComboBox.FormattingEnabled = true;
          this.FormatComboBox.Items.AddRange(new object[5]{cBXgwpKPI1v(), U40g1FjQxo4(), DvhgwREAGoA(), ILegFkQHmH0(), fVng5Iupwsa()});
          this.FormatComboBox.Location = new Point(94, 18);
          this.FormatComboBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2724);
          this.FormatComboBox.Size = new Size(72, 73);
          this.FormatComboBox.TabIndex = 144;
          this.FormatComboBox.SelectionChangeCommitted += new System.EventHandler(this.FormatComboBox_SelectionChangeCommitted);
          // 
          // ComboLabel
          // 
          this.ComboLabel.AutoSize = true;
          this.ComboLabel.Location = new Point(164, 22);
          this.ComboLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2742);
          this.ComboLabel.Size = new Size(96, 69);
          this.ComboLabel.TabIndex = 132;
          this.ComboLabel.Text = nKUgak5vk5h();
          // 
          // OptionsForm
          // 
          this.AutoScaleDimensions = new SizeF(6f, 12f);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new Size(425, 493);
          this.Controls.Add(this.FormatGroup);
          this.Controls.Add(this.HelpLink);
          this.Controls.Add(this.DeleteViewButton);
          this.Controls.Add(this.ExportButton);
          this.Controls.Add(this.DetailsGroup);
          this.Controls.Add(this.ChoicesGroup);
          this.Controls.Add(this.PrimaryGroup);
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = FeatureFlags.FeatureGate.awcVUJRWe60(3036);
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
          this.Text = DecodeUtf32Text3();
          this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionsForm_FormClosing);
          this.Load += new System.EventHandler(this.OptionsForm_Load);
          this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OptionsForm_KeyDown);
          this.PrimaryGroup.ResumeLayout(false);
          this.PrimaryGroup.PerformLayout();
          this.ChoicesGroup.ResumeLayout(false);
          this.ChoicesGroup.PerformLayout();
          this.DetailsGroup.ResumeLayout(false);
          this.DetailsGroup.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.ValidationErrors)).EndInit();
          this.FormatGroup.ResumeLayout(false);
          this.FormatGroup.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();
        }
    }

		public static string GetUtf8Label()
		{
      byte[] a = null;
      if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(6540)) {
        a = new byte[18];
        a[0] = (byte) 229;
        a[1] = (byte) 140;
        a[2] = (byte) 133;
        a[3] = (byte) 229;
        a[4] = (byte) 144;
        a[5] = (byte) 171;
        a[6] = (byte) 229;
        a[7] = (byte) 173;
        a[8] = (byte) 144;
      }
      a[9] = (byte) 230;
      a[10] = (byte) 150;
      a[11] = (byte) 135;
      a[12] = (byte) 228;
      a[13] = (byte) 187;
      a[14] = (byte) 182;
      a[15] = (byte) 229;
      a[16] = (byte) 164;
      a[17] = (byte) 185;
      return Encoding.UTF8.GetString(a);
    }

public static void Bootstrap()
		{
			DrawCircleOnLayer();
		}

public static string GetCodePageText()
    {
      byte[] bytes = new byte[7];
      bytes[0] = (byte) 208;
      bytes[1] = (byte) 208;
      bytes[2] = (byte) 188;
      bytes[3] = (byte) 228;
      bytes[4] = (byte) 190;
      bytes[5] = (byte) 224;
      bytes[6] = (byte) 58;
      return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
    }

public static string GetUtf32Text()
		{
      byte[] a = null;
      if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(6544)) {
        a = new byte[12];
        a[0] = (byte) 89;
        a[1] = (byte) 0;
        a[2] = (byte) 0;
        a[3] = (byte) 0;
        a[4] = (byte) 101;
        a[5] = (byte) 0;
      }
      a[6] = (byte) 0;
      a[7] = (byte) 0;
      a[8] = (byte) 115;
      a[9] = (byte) 0;
      a[10] = (byte) 0;
      a[11] = (byte) 0;
      return Encoding.UTF32.GetString(a);
    }

public static string GetUtf7Text()
		{
      byte[] bytes = new byte[8];
      bytes[0] = (byte) 97;
      bytes[1] = (byte) 99;
      bytes[2] = (byte) 97;
      bytes[3] = (byte) 100;
      bytes[4] = (byte) 46;
      bytes[5] = (byte) 108;
      bytes[6] = (byte) 105;
      bytes[7] = (byte) 110;
      return Encoding.UTF7.GetString(bytes);
    }

public static string GetSmallText()
    {
      byte[] bytes = new byte[2];
      bytes[0] = (byte) 53;
      bytes[1] = (byte) 55;
      return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
    }

public static string GetWideText()
		{
      byte[] a = null;
      if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(6548)) {
        a = new byte[24];
        a[0] = (byte) 65;
        a[1] = (byte) 0;
        a[2] = (byte) 0;
        a[3] = (byte) 0;
        a[4] = (byte) 78;
        a[5] = (byte) 0;
        a[6] = (byte) 0;
        a[7] = (byte) 0;
        a[8] = (byte) 83;
        a[9] = (byte) 0;
        a[10] = (byte) 0;
        a[11] = (byte) 0;
      }
      a[12] = (byte) 73;
      a[13] = (byte) 0;
      a[14] = (byte) 0;
      a[15] = (byte) 0;
      a[16] = (byte) 51;
      a[17] = (byte) 0;
      a[18] = (byte) 0;
      a[19] = (byte) 0;
      a[20] = (byte) 49;
      a[21] = (byte) 0;
      a[22] = (byte) 0;
      a[23] = (byte) 0;
      return Encoding.UTF32.GetString(a);
    }

		private static string d1bg1jHHQgg() { return FeatureFlags.FeatureGate.awcVUJRWe60(99380); }
		private static string h8PgwPI33po() { return FeatureFlags.FeatureGate.awcVUJRWe60(99384); }
		private static string EZfg6FrcUgp() { return FeatureFlags.FeatureGate.awcVUJRWe60(99388); }
		private static string Eyqg16dPtaT() { return FeatureFlags.FeatureGate.awcVUJRWe60(99392); }
		private static string q0Ag1ILRtG9() { return FeatureFlags.FeatureGate.awcVUJRWe60(99396); }
		private static string NEigkttuVoI() { return FeatureFlags.FeatureGate.awcVUJRWe60(99400); }
		private static string wx3gHevrjdl() { return FeatureFlags.FeatureGate.awcVUJRWe60(99404); }
		private static string Pqtg0mIaVfm() { return FeatureFlags.FeatureGate.awcVUJRWe60(99408); }
		private static string KCDgOYqQcZu() { return FeatureFlags.FeatureGate.awcVUJRWe60(99412); }
		private static string R5qgk73ZJ7U() { return FeatureFlags.FeatureGate.awcVUJRWe60(99416); }
		private static string xtog5MhL7KQ() { return FeatureFlags.FeatureGate.awcVUJRWe60(99420); }
		private static string xUOgv2XN4r6() { return FeatureFlags.FeatureGate.awcVUJRWe60(99424); }
		private static string BXdgJUb7BL3() { return FeatureFlags.FeatureGate.awcVUJRWe60(99428); }
		private static string aFYg0VSS7wj() { return FeatureFlags.FeatureGate.awcVUJRWe60(99432); }
		private static string Ca0gEI7jPrf() { return FeatureFlags.FeatureGate.awcVUJRWe60(99436); }
		private static string FwtgmNGpvTc() { return FeatureFlags.FeatureGate.awcVUJRWe60(99440); }
		private static string zYmgF36RYo0() { return FeatureFlags.FeatureGate.awcVUJRWe60(99444); }
		private static string hlsgkPZ26xB() { return FeatureFlags.FeatureGate.awcVUJRWe60(99448); }
		private static string iZsgek2OodK() { return FeatureFlags.FeatureGate.awcVUJRWe60(99452); }
		private static string R7Bg1mhSeWd() { return FeatureFlags.FeatureGate.awcVUJRWe60(99456); }
		private static string LI7gWCX4JXs() { return FeatureFlags.FeatureGate.awcVUJRWe60(99460); }
		private static string WS5gwtdLpR9() { return FeatureFlags.FeatureGate.awcVUJRWe60(99464); }
		private static string ILegFkQHmH0() { return FeatureFlags.FeatureGate.awcVUJRWe60(99468); }
		private static string fVng5Iupwsa() { return FeatureFlags.FeatureGate.awcVUJRWe60(99472); }
		private static string cBXgwpKPI1v() { return FeatureFlags.FeatureGate.awcVUJRWe60(99476); }
		private static string U40g1FjQxo4() { return FeatureFlags.FeatureGate.awcVUJRWe60(99480); }
		private static string DvhgwREAGoA() { return FeatureFlags.FeatureGate.awcVUJRWe60(99484); }
		private static string nKUgak5vk5h() { return FeatureFlags.FeatureGate.awcVUJRWe60(99488); }
		private static string dPIg0HdeDCg() { return FeatureFlags.FeatureGate.awcVUJRWe60(99492); }
		private static string C75gjpoYOnk() { return FeatureFlags.FeatureGate.awcVUJRWe60(99496); }
		private static string jJngArXYntU() { return FeatureFlags.FeatureGate.awcVUJRWe60(99500); }
		private static string OBggmCoEYmg() { return FeatureFlags.FeatureGate.awcVUJRWe60(99504); }
	}
}
