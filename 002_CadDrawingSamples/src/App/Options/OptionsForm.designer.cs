namespace App.Options
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using MagicTable.Properties;
    using FeatureGate = FeatureFlags2.FeatureGate;

    public partial class OptionsForm : Form
    {
        public void InitializeComponent5()
        {
            if (FeatureGate.IsEnabled(0x20C))
            {
                return;
            }
            Type type = typeof(OptionsForm);
            ComponentResourceManager manager = new ComponentResourceManager(type);
            this.mainTabs = new TabControl();
            this.generalTab = new TabPage();
            this.hostGroup = new GroupBox();
            this.hostTextBox = new TextBox();
            this.identityBox2 = new TextBox();
            this.identityBox3 = new TextBox();
            this.hostLabel = new Label();
            this.identityLabel2 = new Label();
            this.identityLabel3 = new Label();
            this.authGroup = new GroupBox();
            this.clientNameTextBox = new TextBox();
            this.clientPortTextBox = new TextBox();
            this.clientPasswordTextBox = new TextBox();
            this.clientNameLabel = new Label();
            this.clientPortLabel = new Label();
            this.clientPasswordLabel = new Label();
            this.modeGroup = new GroupBox();
            this.modeCombo = new ComboBox();
            this.formatCombo = new ComboBox();
            this.levelCombo = new ComboBox();
            this.modeLabel = new Label();
            this.formatLabel = new Label();
            this.levelLabel = new Label();
            this.advancedTab = new TabPage();
            this.loggingGroup = new GroupBox();
            this.enableLoggingCheck = new CheckBox();
            this.autoUpdateGroup = new GroupBox();
            this.autoUpdateCheckBox = new CheckBox();
            this.cacheGroup2 = new GroupBox();
            this.cacheModeComboBox = new ComboBox();
            this.cacheSizeComboBox = new ComboBox();
            this.cacheEnabledCheckBox = new CheckBox();
            this.cacheTypeComboBox = new ComboBox();
            this.cacheModeLabel = new Label();
            this.cacheSizeLabel2 = new Label();
            this.cacheTypeLabel = new Label();
            this.cacheTimeoutTextBox = new TextBox();
            this.cacheTimeoutLabel = new Label();
            this.cacheGroup = new GroupBox();
            this.cacheSizeLabel = new Label();
            this.cacheSizeCombo = new ComboBox();
            this.cacheRetentionCombo = new ComboBox();
            this.cacheRetentionLabel = new Label();
            this.aboutTab = new TabPage();
            this.aboutLabel = new Label();
            this.aboutLink1 = new LinkLabel();
            this.aboutLink2 = new LinkLabel();
            this.aboutCombo = new ComboBox();
            this.aboutLabel2 = new Label();
            this.aboutLabel3 = new Label();
            this.aboutLink3 = new LinkLabel();
            this.copyrightLabel = new Label();
            this.aboutLabel5 = new Label();
            this.aboutLabel6 = new Label();
            this.logoPictureBox = new PictureBox();
            this.applyButton = new Button();
            this.applyButton2 = new Button();
            this.commandButton3 = new Button();
            this.cancelButton = new Button();
            this.mainTabs.SuspendLayout();
            this.generalTab.SuspendLayout();
            this.hostGroup.SuspendLayout();
            this.authGroup.SuspendLayout();
            this.modeGroup.SuspendLayout();
            this.advancedTab.SuspendLayout();
            this.loggingGroup.SuspendLayout();
            this.autoUpdateGroup.SuspendLayout();
            this.cacheGroup2.SuspendLayout();
            this.cacheGroup.SuspendLayout();
            this.aboutTab.SuspendLayout();
            ((ISupportInitialize) this.logoPictureBox).BeginInit();
            this.SuspendLayout();
            this.mainTabs.Controls.Add(this.generalTab);
            this.mainTabs.Controls.Add(this.advancedTab);
            this.mainTabs.Controls.Add(this.aboutTab);
            manager.ApplyResources(this.mainTabs, veGavimxWO());
            this.mainTabs.Name = FeatureGate.GetCodePage(0x340);
            this.mainTabs.SelectedIndex = 0;
            this.generalTab.Controls.Add(this.hostGroup);
            this.generalTab.Controls.Add(this.authGroup);
            this.generalTab.Controls.Add(this.modeGroup);
            manager.ApplyResources(this.generalTab, n0ou6egbdD(FeatureGate.GetCodePage(0x2242)));
            this.generalTab.Name = FeatureGate.GetCodePage(0x350);
            this.generalTab.UseVisualStyleBackColor = true;
            this.hostGroup.Controls.Add(this.hostTextBox);
            this.hostGroup.Controls.Add(this.identityBox2);
            this.hostGroup.Controls.Add(this.identityBox3);
            this.hostGroup.Controls.Add(this.hostLabel);
            this.hostGroup.Controls.Add(this.identityLabel2);
            this.hostGroup.Controls.Add(this.identityLabel3);
            manager.ApplyResources(this.hostGroup, j886Ym0W1I());
            this.hostGroup.Name = FeatureGate.GetCodePage(0x360);
            this.hostGroup.TabStop = false;
            manager.ApplyResources(this.hostTextBox, d3kNt6kiDZ());
            this.hostTextBox.Name = FeatureGate.GetCodePage(0x3B4);
            this.hostTextBox.TextChanged += new EventHandler(this.hostTextBox_TextChanged);
            this.hostTextBox.Validating += new CancelEventHandler(this.hostTextBox_Validating);
            manager.ApplyResources(this.identityBox2, EFYRrMQTh6());
            this.identityBox2.Name = FeatureGate.GetCodePage(0x3C4);
            this.identityBox2.TextChanged += new EventHandler(this.identityBox2_TextChanged);
            this.identityBox2.Validating += new CancelEventHandler(this.identityBox2_Validating);
            manager.ApplyResources(this.identityBox3, r0vpqWsNIX());
            this.identityBox3.Name = FeatureGate.GetCodePage(0x3D4);
            this.identityBox3.TextChanged += new EventHandler(this.identityBox3_TextChanged);
            this.identityBox3.Validating += new CancelEventHandler(this.identityBox3_Validating);
            manager.ApplyResources(this.hostLabel, KpNUutWA6w(FeatureGate.GetCodePage(0x2276)));
            this.hostLabel.Name = FeatureGate.GetCodePage(0x428);
            manager.ApplyResources(this.identityLabel2, cSKg8dOu0n(FeatureGate.GetCodePage(0x22BA)));
            this.identityLabel2.Name = FeatureGate.GetCodePage(0x47C);
            manager.ApplyResources(this.identityLabel3, mnQOeGuYlP(FeatureGate.GetCodePage(0x22FE)));
            this.identityLabel3.Name = FeatureGate.GetCodePage(0x48C);
            this.authGroup.Controls.Add(this.clientNameTextBox);
            this.authGroup.Controls.Add(this.clientPortTextBox);
            this.authGroup.Controls.Add(this.clientPasswordTextBox);
            this.authGroup.Controls.Add(this.clientNameLabel);
            this.authGroup.Controls.Add(this.clientPortLabel);
            this.authGroup.Controls.Add(this.clientPasswordLabel);
            manager.ApplyResources(this.authGroup, UAa4vbmpEy());
            this.authGroup.Name = FeatureGate.GetCodePage(0x49C);
            this.authGroup.TabStop = false;
            manager.ApplyResources(this.clientNameTextBox, xJYs8b2aC(FeatureGate.GetCodePage(0x235A)));
            this.clientNameTextBox.Name = FeatureGate.GetCodePage(0x4AE);
            manager.ApplyResources(this.clientPortTextBox, rOjD7HeP5Y(FeatureGate.GetCodePage(0x239E)));
            this.clientPortTextBox.Name = FeatureGate.GetCodePage(0x4C0);
            this.clientPortTextBox.TextChanged += new EventHandler(this.clientPortTextBox_TextChanged);
            this.clientPortTextBox.Validating += new CancelEventHandler(this.clientPortTextBox_Validating);
            manager.ApplyResources(this.clientPasswordTextBox, SUOTAeJuL0());
            this.clientPasswordTextBox.Name = FeatureGate.GetCodePage(0x506);
            manager.ApplyResources(this.clientNameLabel, piT61iFSuS());
            this.clientNameLabel.Name = FeatureGate.GetCodePage(0x55C);
            manager.ApplyResources(this.clientPortLabel, z49eZPIYww(FeatureGate.GetCodePage(0x23E2)));
            this.clientPortLabel.Name = FeatureGate.GetCodePage(0x5B2);
            manager.ApplyResources(this.clientPasswordLabel, MNrX9jwIXI(FeatureGate.GetCodePage(0x2426)));
            this.clientPasswordLabel.Name = FeatureGate.GetCodePage(0x5F8);
            this.modeGroup.Controls.Add(this.modeCombo);
            this.modeGroup.Controls.Add(this.formatCombo);
            this.modeGroup.Controls.Add(this.levelCombo);
            this.modeGroup.Controls.Add(this.modeLabel);
            this.modeGroup.Controls.Add(this.formatLabel);
            this.modeGroup.Controls.Add(this.levelLabel);
            manager.ApplyResources(this.modeGroup, VGHUkskcBf(FeatureGate.GetCodePage(0x245A)));
            this.modeGroup.Name = FeatureGate.GetCodePage(0x60A);
            this.modeGroup.TabStop = false;
            this.modeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.modeCombo.FormattingEnabled = true;
            this.modeCombo.Items.AddRange(new object[] { manager.GetString(DBETjtfU3s()), manager.GetString(T1f4e9BNA8()) });
            manager.ApplyResources(this.modeCombo, NWYuBXlvxi(FeatureGate.GetCodePage(0x2476)));
            this.modeCombo.Name = FeatureGate.GetCodePage(0x6A4);
            this.formatCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.formatCombo.FormattingEnabled = true;
            this.formatCombo.Items.AddRange(new object[] { manager.GetString(u4WXQUg52M(FeatureGate.GetCodePage(0x24AA))), manager.GetString(aivNp0fXsN()) });
            manager.ApplyResources(this.formatCombo, iuOC8rLSKD(FeatureGate.GetCodePage(0x2506)));
            this.formatCombo.Name = FeatureGate.GetCodePage(0x756);
            this.levelCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.levelCombo.FormattingEnabled = true;
            this.levelCombo.Items.AddRange(new object[] { manager.GetString(Hm1OfAXERx()), manager.GetString(dDEeqhblYD()), manager.GetString(gVDFANVPJN()) });
            manager.ApplyResources(this.levelCombo, pxdHP1Z1sd());
            this.levelCombo.Name = FeatureGate.GetCodePage(0x7AC);
            manager.ApplyResources(this.modeLabel, ujLUQJEDhw());
            this.modeLabel.Name = FeatureGate.GetCodePage(0x7BE);
            manager.ApplyResources(this.formatLabel, fLRX6UDAjs(FeatureGate.GetCodePage(0x254A)));
            this.formatLabel.Name = FeatureGate.GetCodePage(0x814);
            manager.ApplyResources(this.levelLabel, GnPC6kkdCA());
            this.levelLabel.Name = FeatureGate.GetCodePage(0x826);
            this.advancedTab.Controls.Add(this.loggingGroup);
            this.advancedTab.Controls.Add(this.autoUpdateGroup);
            this.advancedTab.Controls.Add(this.cacheGroup2);
            this.advancedTab.Controls.Add(this.cacheGroup);
            manager.ApplyResources(this.advancedTab, q79gLXQpOL(FeatureGate.GetCodePage(0x258E)));
            this.advancedTab.Name = FeatureGate.GetCodePage(0x86C);
            this.advancedTab.UseVisualStyleBackColor = true;
            this.loggingGroup.Controls.Add(this.enableLoggingCheck);
            manager.ApplyResources(this.loggingGroup, lUBifn9uOn(FeatureGate.GetCodePage(0x25C2)));
            this.loggingGroup.Name = FeatureGate.GetCodePage(0x89A);
            this.loggingGroup.TabStop = false;
            manager.ApplyResources(this.enableLoggingCheck, xkvi5EbBE3(FeatureGate.GetCodePage(0x25DE)));
            this.enableLoggingCheck.Name = FeatureGate.GetCodePage(0x8F0);
            this.enableLoggingCheck.UseVisualStyleBackColor = true;
            this.autoUpdateGroup.Controls.Add(this.autoUpdateCheckBox);
            manager.ApplyResources(this.autoUpdateGroup, OOifcKALJt());
            this.autoUpdateGroup.Name = FeatureGate.GetCodePage(0x902);
            this.autoUpdateGroup.TabStop = false;
            manager.ApplyResources(this.autoUpdateCheckBox, DKIjoJS6Ou());
            this.autoUpdateCheckBox.Name = FeatureGate.GetCodePage(0x948);
            this.autoUpdateCheckBox.UseVisualStyleBackColor = true;
            this.cacheGroup2.Controls.Add(this.cacheModeComboBox);
            this.cacheGroup2.Controls.Add(this.cacheSizeComboBox);
            this.cacheGroup2.Controls.Add(this.cacheEnabledCheckBox);
            this.cacheGroup2.Controls.Add(this.cacheTypeComboBox);
            this.cacheGroup2.Controls.Add(this.cacheModeLabel);
            this.cacheGroup2.Controls.Add(this.cacheSizeLabel2);
            this.cacheGroup2.Controls.Add(this.cacheTypeLabel);
            this.cacheGroup2.Controls.Add(this.cacheTimeoutTextBox);
            this.cacheGroup2.Controls.Add(this.cacheTimeoutLabel);
            manager.ApplyResources(this.cacheGroup2, pSNFEYT7Vl(FeatureGate.GetCodePage(0x2622)));
            this.cacheGroup2.Name = FeatureGate.GetCodePage(0x98E);
            this.cacheGroup2.TabStop = false;
            this.cacheModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cacheModeComboBox.FormattingEnabled = true;
            this.cacheModeComboBox.Items.AddRange(new object[] { manager.GetString(kDNjvcc1aJ()), manager.GetString(YqncN2tQJE()), manager.GetString(e5uNUXjk0y()), manager.GetString(armAaoHMPK()) });
            manager.ApplyResources(this.cacheModeComboBox, X8VXYb4lVd());
            this.cacheModeComboBox.Name = FeatureGate.GetCodePage(0xA58);
            this.cacheSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cacheSizeComboBox.FormattingEnabled = true;
            this.cacheSizeComboBox.Items.AddRange(new object[] { manager.GetString(t8QcOANEUk(FeatureGate.GetCodePage(0x2656))), manager.GetString(npeQxXmMbr()), manager.GetString(hqmkEoVBTl()) });
            manager.ApplyResources(this.cacheSizeComboBox, Ap6i2P4eWl());
            this.cacheSizeComboBox.Name = FeatureGate.GetCodePage(0xB0A);
            manager.ApplyResources(this.cacheEnabledCheckBox, cSHctQgIPO(FeatureGate.GetCodePage(0x269A)));
            this.cacheEnabledCheckBox.Checked = true;
            this.cacheEnabledCheckBox.CheckState = CheckState.Checked;
            this.cacheEnabledCheckBox.Name = FeatureGate.GetCodePage(0xB1C);
            this.cacheEnabledCheckBox.UseVisualStyleBackColor = true;
            this.cacheTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cacheTypeComboBox.FormattingEnabled = true;
            this.cacheTypeComboBox.Items.AddRange(new object[] { manager.GetString(UmcQNMLcJQ()), manager.GetString(PAUUhlnBF()), manager.GetString(VQniHAE0hU()) });
            manager.ApplyResources(this.cacheTypeComboBox, wBYDvRlQ0x(FeatureGate.GetCodePage(0x26DE)));
            this.cacheTypeComboBox.Name = FeatureGate.GetCodePage(0xC2A);
            manager.ApplyResources(this.cacheModeLabel, nUapToT5S6());
            this.cacheModeLabel.Name = FeatureGate.GetCodePage(0xC3C);
            manager.ApplyResources(this.cacheSizeLabel2, e4tjBDlLit(FeatureGate.GetCodePage(0x2722)));
            this.cacheSizeLabel2.Name = FeatureGate.GetCodePage(0xC4E);
            manager.ApplyResources(this.cacheTypeLabel, fFu89RYci());
            this.cacheTypeLabel.Name = FeatureGate.GetCodePage(0xCA4);
            manager.ApplyResources(this.cacheTimeoutTextBox, mqlDVUEcSc());
            this.cacheTimeoutTextBox.Name = FeatureGate.GetCodePage(0xCB6);
            manager.ApplyResources(this.cacheTimeoutLabel, pwJHhIyga5(FeatureGate.GetCodePage(0x277E)));
            this.cacheTimeoutLabel.Name = FeatureGate.GetCodePage(0xD0C);
            this.cacheGroup.Controls.Add(this.cacheSizeLabel);
            this.cacheGroup.Controls.Add(this.cacheSizeCombo);
            this.cacheGroup.Controls.Add(this.cacheRetentionCombo);
            this.cacheGroup.Controls.Add(this.cacheRetentionLabel);
            manager.ApplyResources(this.cacheGroup, CgRkzKs0Kd(FeatureGate.GetCodePage(0x27C2)));
            this.cacheGroup.Name = FeatureGate.GetCodePage(0xD1E);
            this.cacheGroup.TabStop = false;
            manager.ApplyResources(this.cacheSizeLabel, fFGe7PP9i6());
            this.cacheSizeLabel.Name = FeatureGate.GetCodePage(0xD30);
            this.cacheSizeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cacheSizeCombo.DropDownWidth = 0x6b;
            this.cacheSizeCombo.Items.AddRange(new object[] { manager.GetString(M8rkC0AiNO(FeatureGate.GetCodePage(0x27F6))), manager.GetString(v0T4aQ6Rs1()), manager.GetString(FjYAW7Rau2(FeatureGate.GetCodePage(0x283A))) });
            manager.ApplyResources(this.cacheSizeCombo, fLKDM2uBSx(FeatureGate.GetCodePage(0x287E)));
            this.cacheSizeCombo.Name = FeatureGate.GetCodePage(0xDFE);
            this.cacheRetentionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cacheRetentionCombo.DropDownWidth = 0x11;
            this.cacheRetentionCombo.Items.AddRange(new object[] { manager.GetString(UVfmMsi0BL()), manager.GetString(gV0M77rh9()), manager.GetString(v86FJLWUVg()) });
            manager.ApplyResources(this.cacheRetentionCombo, ABcUM0VdiF(FeatureGate.GetCodePage(0x28B2)));
            this.cacheRetentionCombo.Name = FeatureGate.GetCodePage(0xECC);
            manager.ApplyResources(this.cacheRetentionLabel, xfS8e6Nbk0());
            this.cacheRetentionLabel.Name = FeatureGate.GetCodePage(0xF12);
            this.aboutTab.Controls.Add(this.aboutLabel);
            this.aboutTab.Controls.Add(this.aboutLink1);
            this.aboutTab.Controls.Add(this.aboutLink2);
            this.aboutTab.Controls.Add(this.aboutCombo);
            this.aboutTab.Controls.Add(this.aboutLabel2);
            this.aboutTab.Controls.Add(this.aboutLabel3);
            this.aboutTab.Controls.Add(this.aboutLink3);
            this.aboutTab.Controls.Add(this.copyrightLabel);
            this.aboutTab.Controls.Add(this.aboutLabel5);
            this.aboutTab.Controls.Add(this.aboutLabel6);
            this.aboutTab.Controls.Add(this.logoPictureBox);
            manager.ApplyResources(this.aboutTab, Qw37ixbfq7());
            this.aboutTab.Name = FeatureGate.GetCodePage(0xF24);
            this.aboutTab.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.aboutLabel, mSmc9ZVd18());
            this.aboutLabel.Name = FeatureGate.GetCodePage(0xF52);
            manager.ApplyResources(this.aboutLink1, keJgqQES8V());
            this.aboutLink1.Name = FeatureGate.GetCodePage(0xF98);
            this.aboutLink1.TabStop = true;
            this.aboutLink1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.aboutLink1_LinkClicked);
            manager.ApplyResources(this.aboutLink2, s2t7g4XoKR(FeatureGate.GetCodePage(0x28E6)));
            this.aboutLink2.Name = FeatureGate.GetCodePage(0xFAA);
            this.aboutLink2.TabStop = true;
            this.aboutLink2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.aboutLink2_LinkClicked);
            this.aboutCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.aboutCombo.FormattingEnabled = true;
            this.aboutCombo.Items.AddRange(new object[] { manager.GetString(G1QKuCgQTG()), manager.GetString(GaDpl35jqB()) });
            manager.ApplyResources(this.aboutCombo, y7R8jhfsjw());
            this.aboutCombo.Name = FeatureGate.GetCodePage(0x1044);
            this.aboutCombo.SelectedIndexChanged += new EventHandler(this.aboutCombo_SelectedIndexChanged);
            manager.ApplyResources(this.aboutLabel2, Mq4XfOJqMt());
            this.aboutLabel2.Name = FeatureGate.GetCodePage(0x109A);
            manager.ApplyResources(this.aboutLabel3, nM0HHt2OIP());
            this.aboutLabel3.Name = FeatureGate.GetCodePage(0x10AC);
            manager.ApplyResources(this.aboutLink3, psVNrMTDCd());
            this.aboutLink3.Name = FeatureGate.GetCodePage(0x10DA);
            this.aboutLink3.TabStop = true;
            this.aboutLink3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.aboutLink3_LinkClicked);
            manager.ApplyResources(this.copyrightLabel, Lmyp55XcuT());
            this.copyrightLabel.Name = FeatureGate.GetCodePage(0x10EC);
            manager.ApplyResources(this.aboutLabel5, VWkebtcilo(FeatureGate.GetCodePage(0x2902)));
            this.aboutLabel5.Name = FeatureGate.GetCodePage(0x10FE);
            manager.ApplyResources(this.aboutLabel6, mmOkUciFHA());
            this.aboutLabel6.Name = FeatureGate.GetCodePage(0x112C);
            this.logoPictureBox.Image = Resources.GetBitmapResource();
            manager.ApplyResources(this.logoPictureBox, homDQSNBfi());
            this.logoPictureBox.Name = FeatureGate.GetCodePage(0x113E);
            this.logoPictureBox.TabStop = false;
            manager.ApplyResources(this.applyButton, HrTamTUD00());
            this.applyButton.Name = FeatureGate.GetCodePage(0x1150);
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new EventHandler(this.applyButton_Click);
            manager.ApplyResources(this.applyButton2, OPxHrujCjE());
            this.applyButton2.Name = FeatureGate.GetCodePage(0x1162);
            this.applyButton2.UseVisualStyleBackColor = true;
            this.applyButton2.Click += new EventHandler(this.applyButton2_Click);
            manager.ApplyResources(this.commandButton3, DUB8nR9LcQ());
            this.commandButton3.Name = FeatureGate.GetCodePage(0x1174);
            this.commandButton3.UseVisualStyleBackColor = true;
            this.commandButton3.Click += new EventHandler(this.commandButton3_Click);
            manager.ApplyResources(this.cancelButton, W3nHEH4e5P(FeatureGate.GetCodePage(0x2936)));
            this.cancelButton.Name = FeatureGate.GetCodePage(0x1186);
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            manager.ApplyResources(this, g10O47lHGk(FeatureGate.GetCodePage(0x296A)));
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.commandButton3);
            base.Controls.Add(this.applyButton2);
            base.Controls.Add(this.applyButton);
            base.Controls.Add(this.mainTabs);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = FeatureGate.GetCodePage(0x11B4);
            base.FormClosing += new FormClosingEventHandler(this.OptionsForm_FormClosing);
            base.Load += new EventHandler(this.OptionsForm_Load);
            base.KeyDown += new KeyEventHandler(this.OptionsForm_KeyDown);
            this.mainTabs.ResumeLayout(false);
            this.generalTab.ResumeLayout(false);
            this.hostGroup.ResumeLayout(false);
            this.hostGroup.PerformLayout();
            this.authGroup.ResumeLayout(false);
            this.authGroup.PerformLayout();
            this.modeGroup.ResumeLayout(false);
            this.modeGroup.PerformLayout();
            this.advancedTab.ResumeLayout(false);
            this.loggingGroup.ResumeLayout(false);
            this.loggingGroup.PerformLayout();
            this.autoUpdateGroup.ResumeLayout(false);
            this.autoUpdateGroup.PerformLayout();
            this.cacheGroup2.ResumeLayout(false);
            this.cacheGroup2.PerformLayout();
            this.cacheGroup.ResumeLayout(false);
            this.cacheGroup.PerformLayout();
            this.aboutTab.ResumeLayout(false);
            this.aboutTab.PerformLayout();
            ((ISupportInitialize) this.logoPictureBox).EndInit();
            this.ResumeLayout(false);
        }

        private static string n0ou6egbdD(string a) { return a; }
        private static string j886Ym0W1I() { return FeatureGate.GetCodePage(97584); }
        private static string d3kNt6kiDZ() { return FeatureGate.GetCodePage(97588); }
        private static string EFYRrMQTh6() { return FeatureGate.GetCodePage(97592); }
        private static string r0vpqWsNIX() { return FeatureGate.GetCodePage(97596); }
        private static string KpNUutWA6w(string a) { return a; }
        private static string cSKg8dOu0n(string a) { return a; }
        private static string mnQOeGuYlP(string a) { return a; }
        private static string UAa4vbmpEy() { return FeatureGate.GetCodePage(97600); }
        private static string xJYs8b2aC(string a) { return a; }
        private static string rOjD7HeP5Y(string a) { return a; }
        private static string SUOTAeJuL0() { return FeatureGate.GetCodePage(97604); }
        private static string piT61iFSuS() { return FeatureGate.GetCodePage(97608); }
        private static string z49eZPIYww(string a) { return a; }
        private static string MNrX9jwIXI(string a) { return a; }
        private static string VGHUkskcBf(string a) { return a; }
        private static string T1f4e9BNA8() { return FeatureGate.GetCodePage(97612); }
        private static string DBETjtfU3s() { return FeatureGate.GetCodePage(97616); }
        private static string NWYuBXlvxi(string a) { return a; }
        private static string aivNp0fXsN() { return FeatureGate.GetCodePage(97620); }
        private static string u4WXQUg52M(string a) { return a; }
        private static string iuOC8rLSKD(string a) { return a; }
        private static string dDEeqhblYD() { return FeatureGate.GetCodePage(97624); }
        private static string gVDFANVPJN() { return FeatureGate.GetCodePage(97628); }
        private static string Hm1OfAXERx() { return FeatureGate.GetCodePage(97632); }
        private static string pxdHP1Z1sd() { return FeatureGate.GetCodePage(97636); }
        private static string ujLUQJEDhw() { return FeatureGate.GetCodePage(97640); }
        private static string fLRX6UDAjs(string a) { return a; }
        private static string GnPC6kkdCA() { return FeatureGate.GetCodePage(97644); }
        private static string q79gLXQpOL(string a) { return a; }
        private static string lUBifn9uOn(string a) { return a; }
        private static string xkvi5EbBE3(string a) { return a; }
        private static string OOifcKALJt() { return FeatureGate.GetCodePage(97648); }
        private static string DKIjoJS6Ou() { return FeatureGate.GetCodePage(97652); }
        private static string pSNFEYT7Vl(string a) { return a; }
        private static string YqncN2tQJE() { return FeatureGate.GetCodePage(97656); }
        private static string e5uNUXjk0y() { return FeatureGate.GetCodePage(97660); }
        private static string armAaoHMPK() { return FeatureGate.GetCodePage(97664); }
        private static string kDNjvcc1aJ() { return FeatureGate.GetCodePage(97668); }
        private static string X8VXYb4lVd() { return FeatureGate.GetCodePage(97672); }
        private static string npeQxXmMbr() { return FeatureGate.GetCodePage(97676); }
        private static string hqmkEoVBTl() { return FeatureGate.GetCodePage(97680); }
        private static string t8QcOANEUk(string a) { return a; }
        private static string Ap6i2P4eWl() { return FeatureGate.GetCodePage(97684); }
        private static string cSHctQgIPO(string a) { return a; }
        private static string PAUUhlnBF() { return FeatureGate.GetCodePage(97688); }
        private static string VQniHAE0hU() { return FeatureGate.GetCodePage(97692); }
        private static string UmcQNMLcJQ() { return FeatureGate.GetCodePage(97696); }
        private static string wBYDvRlQ0x(string a) { return a; }
        private static string nUapToT5S6() { return FeatureGate.GetCodePage(97700); }
        private static string e4tjBDlLit(string a) { return a; }
        private static string fFu89RYci() { return FeatureGate.GetCodePage(97704); }
        private static string mqlDVUEcSc() { return FeatureGate.GetCodePage(97708); }
        private static string pwJHhIyga5(string a) { return a; }
        private static string CgRkzKs0Kd(string a) { return a; }
        private static string fFGe7PP9i6() { return FeatureGate.GetCodePage(97712); }
        private static string v0T4aQ6Rs1() { return FeatureGate.GetCodePage(97716); }
        private static string FjYAW7Rau2(string a) { return a; }
        private static string M8rkC0AiNO(string a) { return a; }
        private static string fLKDM2uBSx(string a) { return a; }
        private static string gV0M77rh9() { return FeatureGate.GetCodePage(97720); }
        private static string v86FJLWUVg() { return FeatureGate.GetCodePage(97724); }
        private static string UVfmMsi0BL() { return FeatureGate.GetCodePage(97728); }
        private static string ABcUM0VdiF(string a) { return a; }
        private static string xfS8e6Nbk0() { return FeatureGate.GetCodePage(97732); }
        private static string Qw37ixbfq7() { return FeatureGate.GetCodePage(97736); }
        private static string mSmc9ZVd18() { return FeatureGate.GetCodePage(97740); }
        private static string keJgqQES8V() { return FeatureGate.GetCodePage(97744); }
        private static string s2t7g4XoKR(string a) { return a; }
        private static string GaDpl35jqB() { return FeatureGate.GetCodePage(97748); }
        private static string G1QKuCgQTG() { return FeatureGate.GetCodePage(97752); }
        private static string y7R8jhfsjw() { return FeatureGate.GetCodePage(97756); }
        private static string Mq4XfOJqMt() { return FeatureGate.GetCodePage(97760); }
        private static string nM0HHt2OIP() { return FeatureGate.GetCodePage(97764); }
        private static string psVNrMTDCd() { return FeatureGate.GetCodePage(97768); }
        private static string Lmyp55XcuT() { return FeatureGate.GetCodePage(97772); }
        private static string VWkebtcilo(string a) { return a; }
        private static string mmOkUciFHA() { return FeatureGate.GetCodePage(97776); }
        private static string homDQSNBfi() { return FeatureGate.GetCodePage(97780); }
        private static string HrTamTUD00() { return FeatureGate.GetCodePage(97784); }
        private static string OPxHrujCjE() { return FeatureGate.GetCodePage(97788); }
        private static string DUB8nR9LcQ() { return FeatureGate.GetCodePage(97792); }
        private static string W3nHEH4e5P(string a) { return a; }
        private static string g10O47lHGk(string a) { return a; }
        private static string veGavimxWO() { return FeatureGate.GetCodePage(97796); }
    }
}
