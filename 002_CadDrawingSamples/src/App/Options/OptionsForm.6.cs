namespace App.Options {
    using Licensing;
    using MagicTable.Properties;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    [LicenseProvider(typeof(LicenseKeyProvider))]
    public partial class OptionsForm : System.Windows.Forms.Form {
        
        /// <summary>
        /// Builds all controls only when gate 2884 is off; otherwise nothing is created.
        /// </summary>
        public void InitializeComponent() {
            if (!FeatureFlags2.FeatureGate.IsEnabled(2884)) {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
                this.mainTabs = new System.Windows.Forms.TabControl();
                this.generalTab = new System.Windows.Forms.TabPage();
                this.hostGroup = new System.Windows.Forms.GroupBox();
                this.hostTextBox = new System.Windows.Forms.TextBox();
                this.identityBox2 = new System.Windows.Forms.TextBox();
                this.identityBox3 = new System.Windows.Forms.TextBox();
                this.hostLabel = new System.Windows.Forms.Label();
                this.identityLabel2 = new System.Windows.Forms.Label();
                this.identityLabel3 = new System.Windows.Forms.Label();
                this.authGroup = new System.Windows.Forms.GroupBox();
                this.clientNameTextBox = new System.Windows.Forms.TextBox();
                this.clientPortTextBox = new System.Windows.Forms.TextBox();
                this.clientPasswordTextBox = new System.Windows.Forms.TextBox();
                this.clientNameLabel = new System.Windows.Forms.Label();
                this.clientPortLabel = new System.Windows.Forms.Label();
                this.clientPasswordLabel = new System.Windows.Forms.Label();
                this.modeGroup = new System.Windows.Forms.GroupBox();
                this.modeCombo = new System.Windows.Forms.ComboBox();
                this.formatCombo = new System.Windows.Forms.ComboBox();
                this.levelCombo = new System.Windows.Forms.ComboBox();
                this.modeLabel = new System.Windows.Forms.Label();
                this.formatLabel = new System.Windows.Forms.Label();
                this.levelLabel = new System.Windows.Forms.Label();
                this.advancedTab = new System.Windows.Forms.TabPage();
                this.loggingGroup = new System.Windows.Forms.GroupBox();
                this.enableLoggingCheck = new System.Windows.Forms.CheckBox();
                this.autoUpdateGroup = new System.Windows.Forms.GroupBox();
                this.autoUpdateCheckBox = new System.Windows.Forms.CheckBox();
                this.cacheGroup2 = new System.Windows.Forms.GroupBox();
                this.cacheModeComboBox = new System.Windows.Forms.ComboBox();
                this.cacheSizeComboBox = new System.Windows.Forms.ComboBox();
                this.cacheEnabledCheckBox = new System.Windows.Forms.CheckBox();
                this.cacheTypeComboBox = new System.Windows.Forms.ComboBox();
                this.cacheModeLabel = new System.Windows.Forms.Label();
                this.cacheSizeLabel2 = new System.Windows.Forms.Label();
                this.cacheTypeLabel = new System.Windows.Forms.Label();
                this.cacheTimeoutTextBox = new System.Windows.Forms.TextBox();
                this.cacheTimeoutLabel = new System.Windows.Forms.Label();
                this.cacheGroup = new System.Windows.Forms.GroupBox();
                this.cacheSizeLabel = new System.Windows.Forms.Label();
                this.cacheSizeCombo = new System.Windows.Forms.ComboBox();
                this.cacheRetentionCombo = new System.Windows.Forms.ComboBox();
                this.cacheRetentionLabel = new System.Windows.Forms.Label();
                this.aboutTab = new System.Windows.Forms.TabPage();
                this.aboutLabel = new System.Windows.Forms.Label();
                this.aboutLink1 = new System.Windows.Forms.LinkLabel();
                this.aboutLink2 = new System.Windows.Forms.LinkLabel();
                this.aboutCombo = new System.Windows.Forms.ComboBox();
                this.aboutLabel2 = new System.Windows.Forms.Label();
                this.aboutLabel3 = new System.Windows.Forms.Label();
                this.aboutLink3 = new System.Windows.Forms.LinkLabel();
                this.copyrightLabel = new System.Windows.Forms.Label();
                this.aboutLabel5 = new System.Windows.Forms.Label();
                this.aboutLabel6 = new System.Windows.Forms.Label();
                this.logoPictureBox = new System.Windows.Forms.PictureBox();
                this.applyButton = new System.Windows.Forms.Button();
                this.applyButton2 = new System.Windows.Forms.Button();
                this.commandButton3 = new System.Windows.Forms.Button();
                this.cancelButton = new System.Windows.Forms.Button();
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
                ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
                this.SuspendLayout();
                // 
                // mainTabs
                // 
                this.mainTabs.Controls.Add(this.generalTab);
                this.mainTabs.Controls.Add(this.advancedTab);
                this.mainTabs.Controls.Add(this.aboutTab);
                resources.ApplyResources(this.mainTabs, MainTabsKey(FeatureFlags2.FeatureGate.GetCodePage(34396)));
                this.mainTabs.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
                this.mainTabs.SelectedIndex = 111;
                // 
                // generalTab
                // 
                this.generalTab.Controls.Add(this.hostGroup);
                this.generalTab.Controls.Add(this.authGroup);
                this.generalTab.Controls.Add(this.modeGroup);
                resources.ApplyResources(this.generalTab, GeneralTabKey());
                this.generalTab.Name = FeatureFlags2.FeatureGate.GetCodePage(848);
                this.generalTab.UseVisualStyleBackColor = true;
                // 
                // hostGroup
                // 
                this.hostGroup.Controls.Add(this.hostTextBox);
                this.hostGroup.Controls.Add(this.identityBox2);
                this.hostGroup.Controls.Add(this.identityBox3);
                this.hostGroup.Controls.Add(this.hostLabel);
                this.hostGroup.Controls.Add(this.identityLabel2);
                this.hostGroup.Controls.Add(this.identityLabel3);
                resources.ApplyResources(this.hostGroup, HostGroupKey());
                this.hostGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
                this.hostGroup.TabStop = false;
                // 
                // hostTextBox
                // 
                resources.ApplyResources(this.hostTextBox, HostTextBoxKey(FeatureFlags2.FeatureGate.GetCodePage(34448)));
                this.hostTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
                this.hostTextBox.TextChanged += new System.EventHandler(this.hostTextBox_TextChanged);
                this.hostTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.hostTextBox_Validating);
                // 
                // identityBox2
                // 
                resources.ApplyResources(this.identityBox2, IdentityBox2Key(FeatureFlags2.FeatureGate.GetCodePage(34516)));
                this.identityBox2.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
                this.identityBox2.TextChanged += new System.EventHandler(this.identityBox2_TextChanged);
                this.identityBox2.Validating += new System.ComponentModel.CancelEventHandler(this.identityBox2_Validating);
                // 
                // identityBox3
                // 
                resources.ApplyResources(this.identityBox3, IdentityBox3Key());
                this.identityBox3.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
                this.identityBox3.TextChanged += new System.EventHandler(this.identityBox3_TextChanged);
                this.identityBox3.Validating += new System.ComponentModel.CancelEventHandler(this.identityBox3_Validating);
                // 
                // hostLabel
                // 
                resources.ApplyResources(this.hostLabel, HostLabelKey());
                this.hostLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
                // 
                // identityLabel2
                // 
                resources.ApplyResources(this.identityLabel2, IdentityLabel2Key(FeatureFlags2.FeatureGate.GetCodePage(34608)));
                this.identityLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
                // 
                // identityLabel3
                // 
                resources.ApplyResources(this.identityLabel3, IdentityLabel3Key());
                this.identityLabel3.Name = FeatureFlags2.FeatureGate.GetCodePage(1164);
                // 
                // authGroup
                // 
                this.authGroup.Controls.Add(this.clientNameTextBox);
                this.authGroup.Controls.Add(this.clientPortTextBox);
                this.authGroup.Controls.Add(this.clientPasswordTextBox);
                this.authGroup.Controls.Add(this.clientNameLabel);
                this.authGroup.Controls.Add(this.clientPortLabel);
                this.authGroup.Controls.Add(this.clientPasswordLabel);
                resources.ApplyResources(this.authGroup, AuthGroupKey(FeatureFlags2.FeatureGate.GetCodePage(34676)));
                this.authGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
                this.authGroup.TabStop = false;
                // 
                // clientNameTextBox
                // 
                resources.ApplyResources(this.clientNameTextBox, ClientNameTextBoxKey());
                this.clientNameTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
                // 
                // clientPortTextBox
                // 
                resources.ApplyResources(this.clientPortTextBox, ClientPortTextBoxKey());
                this.clientPortTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
                this.clientPortTextBox.TextChanged += new System.EventHandler(this.clientPortTextBox_TextChanged);
                this.clientPortTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.clientPortTextBox_Validating);
                // 
                // clientPasswordTextBox
                // 
                resources.ApplyResources(this.clientPasswordTextBox, ClientPasswordTextBoxKey());
                this.clientPasswordTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
                // 
                // clientNameLabel
                // 
                resources.ApplyResources(this.clientNameLabel, ClientNameLabelKey());
                this.clientNameLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1372);
                // 
                // clientPortLabel
                // 
                resources.ApplyResources(this.clientPortLabel, ClientPortLabelKey());
                this.clientPortLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1458);
                // 
                // clientPasswordLabel
                // 
                resources.ApplyResources(this.clientPasswordLabel, ClientPasswordLabelKey());
                this.clientPasswordLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1528);
                // 
                // modeGroup
                // 
                this.modeGroup.Controls.Add(this.modeCombo);
                this.modeGroup.Controls.Add(this.formatCombo);
                this.modeGroup.Controls.Add(this.levelCombo);
                this.modeGroup.Controls.Add(this.modeLabel);
                this.modeGroup.Controls.Add(this.formatLabel);
                this.modeGroup.Controls.Add(this.levelLabel);
                resources.ApplyResources(this.modeGroup, ModeGroupKey());
                this.modeGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(1546);
                this.modeGroup.TabStop = false;
                // 
                // modeCombo
                // 
                this.modeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.modeCombo.FormattingEnabled = true;
                this.modeCombo.Items.AddRange(new object[] {
                        resources.GetString(ModeComboItem1Key(FeatureFlags2.FeatureGate.GetCodePage(34728))),
                        resources.GetString(ModeComboItem2Key())});
                resources.ApplyResources(this.modeCombo, ModeComboKey());
                this.modeCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(1700);
                // 
                // formatCombo
                // 
                this.formatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.formatCombo.FormattingEnabled = true;
                this.formatCombo.Items.AddRange(new object[] {
                        resources.GetString(FormatComboItem1Key(FeatureFlags2.FeatureGate.GetCodePage(34796))),
                        resources.GetString(FormatComboItem2Key())});
                resources.ApplyResources(this.formatCombo, FormatComboKey(FeatureFlags2.FeatureGate.GetCodePage(34888)));
                this.formatCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(1878);
                // 
                // levelCombo
                // 
                this.levelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.levelCombo.FormattingEnabled = true;
                this.levelCombo.Items.AddRange(new object[] {
                        resources.GetString(LevelComboItem1Key()),
                        resources.GetString(LevelComboItem2Key()),
                        resources.GetString(LevelComboItem3Key(FeatureFlags2.FeatureGate.GetCodePage(34956)))});
                resources.ApplyResources(this.levelCombo, LevelComboKey());
                this.levelCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(1964);
                // 
                // modeLabel
                // 
                resources.ApplyResources(this.modeLabel, ModeLabelKey(FeatureFlags2.FeatureGate.GetCodePage(35024)));
                this.modeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1982);
                // 
                // formatLabel
                // 
                resources.ApplyResources(this.formatLabel, FormatLabelKey(FeatureFlags2.FeatureGate.GetCodePage(35076)));
                this.formatLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2068);
                // 
                // levelLabel
                // 
                resources.ApplyResources(this.levelLabel, LevelLabelKey());
                this.levelLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2086);
                // 
                // advancedTab
                // 
                this.advancedTab.Controls.Add(this.loggingGroup);
                this.advancedTab.Controls.Add(this.autoUpdateGroup);
                this.advancedTab.Controls.Add(this.cacheGroup2);
                this.advancedTab.Controls.Add(this.cacheGroup);
                resources.ApplyResources(this.advancedTab, AdvancedTabKey(FeatureFlags2.FeatureGate.GetCodePage(35144)));
                this.advancedTab.Name = FeatureFlags2.FeatureGate.GetCodePage(2156);
                this.advancedTab.UseVisualStyleBackColor = true;
                // 
                // loggingGroup
                // 
                this.loggingGroup.Controls.Add(this.enableLoggingCheck);
                resources.ApplyResources(this.loggingGroup, LoggingGroupKey());
                this.loggingGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(2202);
                this.loggingGroup.TabStop = false;
                // 
                // enableLoggingCheck
                // 
                resources.ApplyResources(this.enableLoggingCheck, EnableLoggingCheckKey());
                this.enableLoggingCheck.Name = FeatureFlags2.FeatureGate.GetCodePage(2288);
                this.enableLoggingCheck.UseVisualStyleBackColor = true;
                // 
                // autoUpdateGroup
                // 
                this.autoUpdateGroup.Controls.Add(this.autoUpdateCheckBox);
                resources.ApplyResources(this.autoUpdateGroup, AutoUpdateGroupKey());
                this.autoUpdateGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(2306);
                this.autoUpdateGroup.TabStop = false;
                // 
                // autoUpdateCheckBox
                // 
                resources.ApplyResources(this.autoUpdateCheckBox, AutoUpdateCheckBoxKey(FeatureFlags2.FeatureGate.GetCodePage(35196)));
                this.autoUpdateCheckBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2376);
                this.autoUpdateCheckBox.UseVisualStyleBackColor = true;
                // 
                // cacheGroup2
                // 
                this.cacheGroup2.Controls.Add(this.cacheModeComboBox);
                this.cacheGroup2.Controls.Add(this.cacheSizeComboBox);
                this.cacheGroup2.Controls.Add(this.cacheEnabledCheckBox);
                this.cacheGroup2.Controls.Add(this.cacheTypeComboBox);
                this.cacheGroup2.Controls.Add(this.cacheModeLabel);
                this.cacheGroup2.Controls.Add(this.cacheSizeLabel2);
                this.cacheGroup2.Controls.Add(this.cacheTypeLabel);
                this.cacheGroup2.Controls.Add(this.cacheTimeoutTextBox);
                this.cacheGroup2.Controls.Add(this.cacheTimeoutLabel);
                resources.ApplyResources(this.cacheGroup2, CacheGroup2Key());
                this.cacheGroup2.Name = FeatureFlags2.FeatureGate.GetCodePage(2446);
                this.cacheGroup2.TabStop = false;
                // 
                // cacheModeComboBox
                // 
                this.cacheModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cacheModeComboBox.FormattingEnabled = true;
                this.cacheModeComboBox.Items.AddRange(new object[] {
                        resources.GetString(CacheModeComboBoxItem1Key()),
                        resources.GetString(CacheModeComboBoxItem2Key()),
                        resources.GetString(CacheModeComboBoxItem3Key()),
                        resources.GetString(CacheModeComboBoxItem4Key(FeatureFlags2.FeatureGate.GetCodePage(35248)))});
                resources.ApplyResources(this.cacheModeComboBox, CacheModeComboBoxKey());
                this.cacheModeComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2648);
                // 
                // cacheSizeComboBox
                // 
                this.cacheSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cacheSizeComboBox.FormattingEnabled = true;
                this.cacheSizeComboBox.Items.AddRange(new object[] {
                        resources.GetString(CacheSizeComboBoxItem1Key(FeatureFlags2.FeatureGate.GetCodePage(35340))),
                        resources.GetString(CacheSizeComboBoxItem2Key(FeatureFlags2.FeatureGate.GetCodePage(35408))),
                        resources.GetString(CacheSizeComboBoxItem3Key())});
                resources.ApplyResources(this.cacheSizeComboBox, CacheSizeComboBoxKey());
                this.cacheSizeComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2826);
                // 
                // cacheEnabledCheckBox
                // 
                resources.ApplyResources(this.cacheEnabledCheckBox, CacheEnabledCheckBoxKey());
                this.cacheEnabledCheckBox.Checked = true;
                this.cacheEnabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
                this.cacheEnabledCheckBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2844);
                this.cacheEnabledCheckBox.UseVisualStyleBackColor = true;
                // 
                // cacheTypeComboBox
                // 
                this.cacheTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cacheTypeComboBox.FormattingEnabled = true;
                this.cacheTypeComboBox.Items.AddRange(new object[] {
                        resources.GetString(CacheTypeComboBoxItem1Key(FeatureFlags2.FeatureGate.GetCodePage(35500))),
                        resources.GetString(CacheTypeComboBoxItem2Key()),
                        resources.GetString(CacheTypeComboBoxItem3Key())});
                resources.ApplyResources(this.cacheTypeComboBox, CacheTypeComboBoxKey());
                this.cacheTypeComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(3114);
                // 
                // cacheModeLabel
                // 
                resources.ApplyResources(this.cacheModeLabel, CacheModeLabelKey());
                this.cacheModeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3132);
                // 
                // cacheSizeLabel2
                // 
                resources.ApplyResources(this.cacheSizeLabel2, CacheSizeLabel2Key(FeatureFlags2.FeatureGate.GetCodePage(35592)));
                this.cacheSizeLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(3150);
                // 
                // cacheTypeLabel
                // 
                resources.ApplyResources(this.cacheTypeLabel, CacheTypeLabelKey(FeatureFlags2.FeatureGate.GetCodePage(35684)));
                this.cacheTypeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3236);
                // 
                // cacheTimeoutTextBox
                // 
                resources.ApplyResources(this.cacheTimeoutTextBox, CacheTimeoutTextBoxKey());
                this.cacheTimeoutTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(3254);
                // 
                // cacheTimeoutLabel
                // 
                resources.ApplyResources(this.cacheTimeoutLabel, CacheTimeoutLabelKey());
                this.cacheTimeoutLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3340);
                // 
                // cacheGroup
                // 
                this.cacheGroup.Controls.Add(this.cacheSizeLabel);
                this.cacheGroup.Controls.Add(this.cacheSizeCombo);
                this.cacheGroup.Controls.Add(this.cacheRetentionCombo);
                this.cacheGroup.Controls.Add(this.cacheRetentionLabel);
                resources.ApplyResources(this.cacheGroup, CacheGroupKey());
                this.cacheGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(3358);
                this.cacheGroup.TabStop = false;
                // 
                // cacheSizeLabel
                // 
                resources.ApplyResources(this.cacheSizeLabel, CacheSizeLabelKey());
                this.cacheSizeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3376);
                // 
                // cacheSizeCombo
                // 
                this.cacheSizeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cacheSizeCombo.DropDownWidth = 37;
                this.cacheSizeCombo.Items.AddRange(new object[] {
                        resources.GetString(CacheSizeComboItem1Key(FeatureFlags2.FeatureGate.GetCodePage(35752))),
                        resources.GetString(CacheSizeComboItem2Key()),
                        resources.GetString(CacheSizeComboItem3Key())});
                resources.ApplyResources(this.cacheSizeCombo, CacheSizeComboKey());
                this.cacheSizeCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(3582);
                // 
                // cacheRetentionCombo
                // 
                this.cacheRetentionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cacheRetentionCombo.DropDownWidth = 145;
                this.cacheRetentionCombo.Items.AddRange(new object[] {
                        resources.GetString(CacheRetentionComboItem1Key()),
                        resources.GetString(CacheRetentionComboItem2Key(FeatureFlags2.FeatureGate.GetCodePage(35820))),
                        resources.GetString(CacheRetentionComboItem3Key())});
                resources.ApplyResources(this.cacheRetentionCombo, CacheRetentionComboKey());
                this.cacheRetentionCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(3788);
                // 
                // cacheRetentionLabel
                // 
                resources.ApplyResources(this.cacheRetentionLabel, CacheRetentionLabelKey(FeatureFlags2.FeatureGate.GetCodePage(35888)));
                this.cacheRetentionLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3858);
                // 
                // aboutTab
                // 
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
                resources.ApplyResources(this.aboutTab, AboutTabKey(FeatureFlags2.FeatureGate.GetCodePage(35940)));
                this.aboutTab.Name = FeatureFlags2.FeatureGate.GetCodePage(3876);
                this.aboutTab.UseVisualStyleBackColor = true;
                // 
                // aboutLabel
                // 
                resources.ApplyResources(this.aboutLabel, AboutLabelKey(FeatureFlags2.FeatureGate.GetCodePage(35992)));
                this.aboutLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3922);
                // 
                // aboutLink1
                // 
                resources.ApplyResources(this.aboutLink1, AboutLink1Key());
                this.aboutLink1.Name = FeatureFlags2.FeatureGate.GetCodePage(3992);
                this.aboutLink1.TabStop = true;
                this.aboutLink1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(aboutLink1_LinkClicked);
                // 
                // aboutLink2
                // 
                resources.ApplyResources(this.aboutLink2, AboutLink2Key(FeatureFlags2.FeatureGate.GetCodePage(36020)));
                this.aboutLink2.Name = FeatureFlags2.FeatureGate.GetCodePage(4010);
                this.aboutLink2.TabStop = true;
                this.aboutLink2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(aboutLink2_LinkClicked);
                // 
                // aboutCombo
                // 
                this.aboutCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.aboutCombo.FormattingEnabled = true;
                this.aboutCombo.Items.AddRange(new object[] {
                        resources.GetString(AboutComboItem1Key()),
                        resources.GetString(AboutComboItem2Key(FeatureFlags2.FeatureGate.GetCodePage(36048)))});
                resources.ApplyResources(this.aboutCombo, AboutComboKey());
                this.aboutCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(4164);
                this.aboutCombo.SelectedIndexChanged += new System.EventHandler(this.aboutCombo_SelectedIndexChanged);
                // 
                // aboutLabel2
                // 
                resources.ApplyResources(this.aboutLabel2, AboutLabel2Key());
                this.aboutLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(4250);
                // 
                // aboutLabel3
                // 
                resources.ApplyResources(this.aboutLabel3, AboutLabel3Key(FeatureFlags2.FeatureGate.GetCodePage(36140)));
                this.aboutLabel3.Name = FeatureFlags2.FeatureGate.GetCodePage(4268);
                // 
                // aboutLink3
                // 
                resources.ApplyResources(this.aboutLink3, AboutLink3Key());
                this.aboutLink3.Name = FeatureFlags2.FeatureGate.GetCodePage(4314);
                this.aboutLink3.TabStop = true;
                this.aboutLink3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(aboutLink3_LinkClicked);
                // 
                // copyrightLabel
                // 
                resources.ApplyResources(this.copyrightLabel, CopyrightLabelKey());
                this.copyrightLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(4332);
                // 
                // aboutLabel5
                // 
                resources.ApplyResources(this.aboutLabel5, AboutLabel5Key(FeatureFlags2.FeatureGate.GetCodePage(36168)));
                this.aboutLabel5.Name = FeatureFlags2.FeatureGate.GetCodePage(4350);
                // 
                // aboutLabel6
                // 
                resources.ApplyResources(this.aboutLabel6, AboutLabel6Key());
                this.aboutLabel6.Name = FeatureFlags2.FeatureGate.GetCodePage(4396);
                // 
                // logoPictureBox
                // 
                this.logoPictureBox.Image = MagicTable.Properties.Resources.GetLogo();
                resources.ApplyResources(this.logoPictureBox, LogoPictureBoxKey(FeatureFlags2.FeatureGate.GetCodePage(36220)));
                this.logoPictureBox.Name = FeatureFlags2.FeatureGate.GetCodePage(4414);
                this.logoPictureBox.TabStop = false;
                // 
                // applyButton
                // 
                resources.ApplyResources(this.applyButton, ApplyButtonKey());
                this.applyButton.Name = FeatureFlags2.FeatureGate.GetCodePage(4432);
                this.applyButton.UseVisualStyleBackColor = true;
                this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
                // 
                // applyButton2
                // 
                resources.ApplyResources(this.applyButton2, ApplyButton2Key(FeatureFlags2.FeatureGate.GetCodePage(36248)));
                this.applyButton2.Name = FeatureFlags2.FeatureGate.GetCodePage(4450);
                this.applyButton2.UseVisualStyleBackColor = true;
                this.applyButton2.Click += new System.EventHandler(this.applyButton2_Click);
                // 
                // commandButton3
                // 
                resources.ApplyResources(this.commandButton3, CommandButton3Key(FeatureFlags2.FeatureGate.GetCodePage(36276)));
                this.commandButton3.Name = FeatureFlags2.FeatureGate.GetCodePage(4468);
                this.commandButton3.UseVisualStyleBackColor = true;
                this.commandButton3.Click += new System.EventHandler(this.commandButton3_Click);
                // 
                // cancelButton
                // 
                resources.ApplyResources(this.cancelButton, CancelButtonKey(FeatureFlags2.FeatureGate.GetCodePage(36328)));
                this.cancelButton.Name = FeatureFlags2.FeatureGate.GetCodePage(4486);
                this.cancelButton.UseVisualStyleBackColor = true;
                this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
                // 
                // OptionsForm
                // 
                resources.ApplyResources(this, FormKey(FeatureFlags2.FeatureGate.GetCodePage(36380)));
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.cancelButton);
                this.Controls.Add(this.commandButton3);
                this.Controls.Add(this.applyButton2);
                this.Controls.Add(this.applyButton);
                this.Controls.Add(this.mainTabs);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = FeatureFlags2.FeatureGate.GetCodePage(4532);
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionsForm_FormClosing);
                this.Load += new System.EventHandler(this.OptionsForm_Load);
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OptionsForm_KeyDown);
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
                ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
                this.ResumeLayout(false);

            }
        }
    }
}
