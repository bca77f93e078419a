namespace Configuration.Forms
{
    public partial class ConfigurationForm : global::System.Windows.Forms.Form
    {
        public void InitializeComponent2()
        {
            if (FeatureFlags.FeatureGate.IsEnabled(988))
            {
                global::System.ComponentModel.ComponentResourceManager resources =
                    new global::System.ComponentModel.ComponentResourceManager(
                        typeof(ConfigurationForm));
                this.mainTabControl = new global::System.Windows.Forms.TabControl();
                this.generalTabPage = new global::System.Windows.Forms.TabPage();
                this.identityGroupBox = new global::System.Windows.Forms.GroupBox();
                this.codeTextBox = new global::System.Windows.Forms.TextBox();
                this.skuTextBox = new global::System.Windows.Forms.TextBox();
                this.descriptionTextBox = new global::System.Windows.Forms.TextBox();
                this.codeLabel = new global::System.Windows.Forms.Label();
                this.skuLabel = new global::System.Windows.Forms.Label();
                this.descriptionLabel = new global::System.Windows.Forms.Label();
                this.detailsGroupBox = new global::System.Windows.Forms.GroupBox();
                this.detailNameTextBox = new global::System.Windows.Forms.TextBox();
                this.detailNoteTextBox = new global::System.Windows.Forms.TextBox();
                this.detailCodeTextBox = new global::System.Windows.Forms.TextBox();
                this.detailNoteLabel = new global::System.Windows.Forms.Label();
                this.detailCodeLabel = new global::System.Windows.Forms.Label();
                this.detailNameLabel = new global::System.Windows.Forms.Label();
                this.optionsGroupBox = new global::System.Windows.Forms.GroupBox();
                this.firstOptionCombo = new global::System.Windows.Forms.ComboBox();
                this.secondOptionCombo = new global::System.Windows.Forms.ComboBox();
                this.thirdOptionCombo = new global::System.Windows.Forms.ComboBox();
                this.firstOptionLabel = new global::System.Windows.Forms.Label();
                this.secondOptionLabel = new global::System.Windows.Forms.Label();
                this.thirdOptionLabel = new global::System.Windows.Forms.Label();
                this.settingsTabPage = new global::System.Windows.Forms.TabPage();
                this.autoSaveGroupBox = new global::System.Windows.Forms.GroupBox();
                this.autoSaveCheckBox = new global::System.Windows.Forms.CheckBox();
                this.notifyGroupBox = new global::System.Windows.Forms.GroupBox();
                this.notifyCheckBox = new global::System.Windows.Forms.CheckBox();
                this.displayGroupBox = new global::System.Windows.Forms.GroupBox();
                this.displayModeCombo = new global::System.Windows.Forms.ComboBox();
                this.displayThemeCombo = new global::System.Windows.Forms.ComboBox();
                this.showToolbarCheckBox = new global::System.Windows.Forms.CheckBox();
                this.displayLanguageCombo = new global::System.Windows.Forms.ComboBox();
                this.displayModeLabel = new global::System.Windows.Forms.Label();
                this.displayThemeLabel = new global::System.Windows.Forms.Label();
                this.displayLanguageLabel = new global::System.Windows.Forms.Label();
                this.displayScaleTextBox = new global::System.Windows.Forms.TextBox();
                this.displayScaleLabel = new global::System.Windows.Forms.Label();
                this.fontGroupBox = new global::System.Windows.Forms.GroupBox();
                this.fontSizeLabel = new global::System.Windows.Forms.Label();
                this.fontFamilyCombo = new global::System.Windows.Forms.ComboBox();
                this.fontStyleCombo = new global::System.Windows.Forms.ComboBox();
                this.fontStyleLabel = new global::System.Windows.Forms.Label();
                this.aboutTabPage = new global::System.Windows.Forms.TabPage();
                this.aboutTitleLabel = new global::System.Windows.Forms.Label();
                this.homepageLink = new global::System.Windows.Forms.LinkLabel();
                this.supportLink = new global::System.Windows.Forms.LinkLabel();
                this.languageCombo = new global::System.Windows.Forms.ComboBox();
                this.languageLabel = new global::System.Windows.Forms.Label();
                this.versionLabel = new global::System.Windows.Forms.Label();
                this.licenseLink = new global::System.Windows.Forms.LinkLabel();
                this.copyrightLabel = new global::System.Windows.Forms.Label();
                this.creditsLabel = new global::System.Windows.Forms.Label();
                this.aboutTextLabel = new global::System.Windows.Forms.Label();
                this.logoPictureBox = new global::System.Windows.Forms.PictureBox();
                this.okButton = new global::System.Windows.Forms.Button();
                this.cancelButton = new global::System.Windows.Forms.Button();
                this.applyButton = new global::System.Windows.Forms.Button();
                this.helpButton = new global::System.Windows.Forms.Button();
                this.mainTabControl.SuspendLayout();
                this.generalTabPage.SuspendLayout();
                this.identityGroupBox.SuspendLayout();
                this.detailsGroupBox.SuspendLayout();
                this.optionsGroupBox.SuspendLayout();
                this.settingsTabPage.SuspendLayout();
                this.autoSaveGroupBox.SuspendLayout();
                this.notifyGroupBox.SuspendLayout();
                this.displayGroupBox.SuspendLayout();
                this.fontGroupBox.SuspendLayout();
                this.aboutTabPage.SuspendLayout();
                ((global::System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
                this.SuspendLayout();

                // mainTabControl
                this.mainTabControl.Controls.Add(this.generalTabPage);
                this.mainTabControl.Controls.Add(this.settingsTabPage);
                this.mainTabControl.Controls.Add(this.aboutTabPage);
                resources.ApplyResources(this.mainTabControl, MainTabControlKey());
                this.mainTabControl.Name = FeatureFlags.FeatureGate.GetText(1268);
                this.mainTabControl.SelectedIndex = 0;

                // generalTabPage
                this.generalTabPage.Controls.Add(this.identityGroupBox);
                this.generalTabPage.Controls.Add(this.detailsGroupBox);
                this.generalTabPage.Controls.Add(this.optionsGroupBox);
                resources.ApplyResources(this.generalTabPage, GeneralTabPageKey(FeatureFlags.FeatureGate.GetText(13412)));
                this.generalTabPage.Name = FeatureFlags.FeatureGate.GetText(1336);
                this.generalTabPage.UseVisualStyleBackColor = true;

                // identityGroupBox
                this.identityGroupBox.Controls.Add(this.codeTextBox);
                this.identityGroupBox.Controls.Add(this.skuTextBox);
                this.identityGroupBox.Controls.Add(this.descriptionTextBox);
                this.identityGroupBox.Controls.Add(this.codeLabel);
                this.identityGroupBox.Controls.Add(this.skuLabel);
                this.identityGroupBox.Controls.Add(this.descriptionLabel);
                resources.ApplyResources(this.identityGroupBox, IdentityGroupBoxKey());
                this.identityGroupBox.Name = FeatureFlags.FeatureGate.GetText(1352);
                this.identityGroupBox.TabStop = false;

                // codeTextBox
                resources.ApplyResources(this.codeTextBox, CodeTextBoxKey());
                this.codeTextBox.Name = FeatureFlags.FeatureGate.GetText(1436);
                this.codeTextBox.TextChanged += new global::System.EventHandler(codeTextBox_TextChanged);
                this.codeTextBox.Validating += new global::System.ComponentModel.CancelEventHandler(codeTextBox_Validating);

                // skuTextBox
                resources.ApplyResources(this.skuTextBox, SkuTextBoxKey(FeatureFlags.FeatureGate.GetText(13464)));
                this.skuTextBox.Name = FeatureFlags.FeatureGate.GetText(1452);
                this.skuTextBox.TextChanged += new global::System.EventHandler(skuTextBox_TextChanged);
                this.skuTextBox.Validating += new global::System.ComponentModel.CancelEventHandler(skuTextBox_Validating);

                // descriptionTextBox
                resources.ApplyResources(this.descriptionTextBox, DescriptionTextBoxKey(FeatureFlags.FeatureGate.GetText(13556)));
                this.descriptionTextBox.Name = FeatureFlags.FeatureGate.GetText(1536);
                this.descriptionTextBox.TextChanged += new global::System.EventHandler(descriptionTextBox_TextChanged);
                this.descriptionTextBox.Validating += new global::System.ComponentModel.CancelEventHandler(descriptionTextBox_Validating);

                // codeLabel
                resources.ApplyResources(this.codeLabel, CodeLabelKey());
                this.codeLabel.Name = FeatureFlags.FeatureGate.GetText(1620);

                // skuLabel
                resources.ApplyResources(this.skuLabel, SkuLabelKey());
                this.skuLabel.Name = FeatureFlags.FeatureGate.GetText(1704);

                // descriptionLabel
                resources.ApplyResources(this.descriptionLabel, DescriptionLabelKey());
                this.descriptionLabel.Name = FeatureFlags.FeatureGate.GetText(1720);

                // detailsGroupBox
                this.detailsGroupBox.Controls.Add(this.detailNameTextBox);
                this.detailsGroupBox.Controls.Add(this.detailNoteTextBox);
                this.detailsGroupBox.Controls.Add(this.detailCodeTextBox);
                this.detailsGroupBox.Controls.Add(this.detailNoteLabel);
                this.detailsGroupBox.Controls.Add(this.detailCodeLabel);
                this.detailsGroupBox.Controls.Add(this.detailNameLabel);
                resources.ApplyResources(this.detailsGroupBox, DetailsGroupBoxKey());
                this.detailsGroupBox.Name = FeatureFlags.FeatureGate.GetText(1788);
                this.detailsGroupBox.TabStop = false;

                // detailNameTextBox
                resources.ApplyResources(this.detailNameTextBox, DetailNameTextBoxKey());
                this.detailNameTextBox.Name = FeatureFlags.FeatureGate.GetText(1806);

                // detailNoteTextBox
                resources.ApplyResources(this.detailNoteTextBox, DetailNoteTextBoxKey(FeatureFlags.FeatureGate.GetText(13624)));
                this.detailNoteTextBox.Name = FeatureFlags.FeatureGate.GetText(1824);
                this.detailNoteTextBox.TextChanged += new global::System.EventHandler(detailNoteTextBox_TextChanged);
                this.detailNoteTextBox.Validating += new global::System.ComponentModel.CancelEventHandler(detailNoteTextBox_Validating);

                // detailCodeTextBox
                resources.ApplyResources(this.detailCodeTextBox, DetailCodeTextBoxKey(FeatureFlags.FeatureGate.GetText(13692)));
                this.detailCodeTextBox.Name = FeatureFlags.FeatureGate.GetText(1842);

                // detailNoteLabel
                resources.ApplyResources(this.detailNoteLabel, DetailNoteLabelKey());
                this.detailNoteLabel.Name = FeatureFlags.FeatureGate.GetText(1928);

                // detailCodeLabel
                resources.ApplyResources(this.detailCodeLabel, DetailCodeLabelKey());
                this.detailCodeLabel.Name = FeatureFlags.FeatureGate.GetText(1946);

                // detailNameLabel
                resources.ApplyResources(this.detailNameLabel, DetailNameLabelKey());
                this.detailNameLabel.Name = FeatureFlags.FeatureGate.GetText(2016);

                // optionsGroupBox
                this.optionsGroupBox.Controls.Add(this.firstOptionCombo);
                this.optionsGroupBox.Controls.Add(this.secondOptionCombo);
                this.optionsGroupBox.Controls.Add(this.thirdOptionCombo);
                this.optionsGroupBox.Controls.Add(this.firstOptionLabel);
                this.optionsGroupBox.Controls.Add(this.secondOptionLabel);
                this.optionsGroupBox.Controls.Add(this.thirdOptionLabel);
                resources.ApplyResources(this.optionsGroupBox, OptionsGroupBoxKey());
                this.optionsGroupBox.Name = FeatureFlags.FeatureGate.GetText(2062);
                this.optionsGroupBox.TabStop = false;

                // firstOptionCombo
                this.firstOptionCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.firstOptionCombo.FormattingEnabled = true;
                this.firstOptionCombo.Items.AddRange(new object[]
                {
                    resources.GetString(FirstOptionItem1Key(FeatureFlags.FeatureGate.GetText(13744))),
                    resources.GetString(FirstOptionItem2Key(FeatureFlags.FeatureGate.GetText(13812)))
                });
                resources.ApplyResources(this.firstOptionCombo, FirstOptionComboKey());
                this.firstOptionCombo.Name = FeatureFlags.FeatureGate.GetText(2132);

                // secondOptionCombo
                this.secondOptionCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.secondOptionCombo.FormattingEnabled = true;
                this.secondOptionCombo.Items.AddRange(new object[]
                {
                    resources.GetString(SecondOptionItem1Key()),
                    resources.GetString(SecondOptionItem2Key(FeatureFlags.FeatureGate.GetText(13880)))
                });
                resources.ApplyResources(this.secondOptionCombo, SecondOptionComboKey(FeatureFlags.FeatureGate.GetText(13972)));
                this.secondOptionCombo.Name = FeatureFlags.FeatureGate.GetText(2334);

                // thirdOptionCombo
                this.thirdOptionCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.thirdOptionCombo.FormattingEnabled = true;
                this.thirdOptionCombo.Items.AddRange(new object[]
                {
                    resources.GetString(ThirdOptionItem1Key(FeatureFlags.FeatureGate.GetText(14040))),
                    resources.GetString(ThirdOptionItem2Key(FeatureFlags.FeatureGate.GetText(14108))),
                    resources.GetString(ThirdOptionItem3Key(FeatureFlags.FeatureGate.GetText(14176)))
                });
                resources.ApplyResources(this.thirdOptionCombo, ThirdOptionComboKey());
                this.thirdOptionCombo.Name = FeatureFlags.FeatureGate.GetText(2352);

                // firstOptionLabel
                resources.ApplyResources(this.firstOptionLabel, FirstOptionLabelKey());
                this.firstOptionLabel.Name = FeatureFlags.FeatureGate.GetText(2422);

                // secondOptionLabel
                resources.ApplyResources(this.secondOptionLabel, SecondOptionLabelKey());
                this.secondOptionLabel.Name = FeatureFlags.FeatureGate.GetText(2440);

                // thirdOptionLabel
                resources.ApplyResources(this.thirdOptionLabel, ThirdOptionLabelKey());
                this.thirdOptionLabel.Name = FeatureFlags.FeatureGate.GetText(2526);

                // settingsTabPage
                this.settingsTabPage.Controls.Add(this.autoSaveGroupBox);
                this.settingsTabPage.Controls.Add(this.notifyGroupBox);
                this.settingsTabPage.Controls.Add(this.displayGroupBox);
                this.settingsTabPage.Controls.Add(this.fontGroupBox);
                resources.ApplyResources(this.settingsTabPage, SettingsTabPageKey());
                this.settingsTabPage.Name = FeatureFlags.FeatureGate.GetText(2596);
                this.settingsTabPage.UseVisualStyleBackColor = true;

                // autoSaveGroupBox
                this.autoSaveGroupBox.Controls.Add(this.autoSaveCheckBox);
                resources.ApplyResources(this.autoSaveGroupBox, AutoSaveGroupBoxKey());
                this.autoSaveGroupBox.Name = FeatureFlags.FeatureGate.GetText(2642);
                this.autoSaveGroupBox.TabStop = false;

                // autoSaveCheckBox
                resources.ApplyResources(this.autoSaveCheckBox, AutoSaveCheckBoxKey(FeatureFlags.FeatureGate.GetText(14244)));
                this.autoSaveCheckBox.Name = FeatureFlags.FeatureGate.GetText(2660);
                this.autoSaveCheckBox.UseVisualStyleBackColor = true;

                // notifyGroupBox
                this.notifyGroupBox.Controls.Add(this.notifyCheckBox);
                resources.ApplyResources(this.notifyGroupBox, NotifyGroupBoxKey());
                this.notifyGroupBox.Name = FeatureFlags.FeatureGate.GetText(2706);
                this.notifyGroupBox.TabStop = false;

                // notifyCheckBox
                resources.ApplyResources(this.notifyCheckBox, NotifyCheckBoxKey());
                this.notifyCheckBox.Name = FeatureFlags.FeatureGate.GetText(2724);
                this.notifyCheckBox.UseVisualStyleBackColor = true;

                // displayGroupBox
                this.displayGroupBox.Controls.Add(this.displayModeCombo);
                this.displayGroupBox.Controls.Add(this.displayThemeCombo);
                this.displayGroupBox.Controls.Add(this.showToolbarCheckBox);
                this.displayGroupBox.Controls.Add(this.displayLanguageCombo);
                this.displayGroupBox.Controls.Add(this.displayModeLabel);
                this.displayGroupBox.Controls.Add(this.displayThemeLabel);
                this.displayGroupBox.Controls.Add(this.displayLanguageLabel);
                this.displayGroupBox.Controls.Add(this.displayScaleTextBox);
                this.displayGroupBox.Controls.Add(this.displayScaleLabel);
                resources.ApplyResources(this.displayGroupBox, DisplayGroupBoxKey());
                this.displayGroupBox.Name = FeatureFlags.FeatureGate.GetText(2742);
                this.displayGroupBox.TabStop = false;

                // displayModeCombo
                this.displayModeCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.displayModeCombo.FormattingEnabled = true;
                this.displayModeCombo.Items.AddRange(new object[]
                {
                    resources.GetString(DisplayModeItem1Key()),
                    resources.GetString(DisplayModeItem2Key()),
                    resources.GetString(DisplayModeItem3Key()),
                    resources.GetString(DisplayModeItem4Key())
                });
                resources.ApplyResources(this.displayModeCombo, DisplayModeComboKey());
                this.displayModeCombo.Name = FeatureFlags.FeatureGate.GetText(3036);

                // displayThemeCombo
                this.displayThemeCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.displayThemeCombo.FormattingEnabled = true;
                this.displayThemeCombo.Items.AddRange(new object[]
                {
                    resources.GetString(DisplayThemeItem1Key(FeatureFlags.FeatureGate.GetText(14312))),
                    resources.GetString(DisplayThemeItem2Key()),
                    resources.GetString(DisplayThemeItem3Key())
                });
                resources.ApplyResources(this.displayThemeCombo, DisplayThemeComboKey());
                this.displayThemeCombo.Name = FeatureFlags.FeatureGate.GetText(3214);

                // showToolbarCheckBox
                resources.ApplyResources(this.showToolbarCheckBox, ShowToolbarCheckBoxKey(FeatureFlags.FeatureGate.GetText(14380)));
                this.showToolbarCheckBox.Checked = true;
                this.showToolbarCheckBox.CheckState = global::System.Windows.Forms.CheckState.Checked;
                this.showToolbarCheckBox.Name = FeatureFlags.FeatureGate.GetText(3300);
                this.showToolbarCheckBox.UseVisualStyleBackColor = true;

                // displayLanguageCombo
                this.displayLanguageCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.displayLanguageCombo.FormattingEnabled = true;
                this.displayLanguageCombo.Items.AddRange(new object[]
                {
                    resources.GetString(DisplayLanguageItem1Key()),
                    resources.GetString(DisplayLanguageItem2Key(FeatureFlags.FeatureGate.GetText(14448))),
                    resources.GetString(DisplayLanguageItem3Key(FeatureFlags.FeatureGate.GetText(14540)))
                });
                resources.ApplyResources(this.displayLanguageCombo, DisplayLanguageComboKey());
                this.displayLanguageCombo.Name = FeatureFlags.FeatureGate.GetText(3386);

                // displayModeLabel
                resources.ApplyResources(this.displayModeLabel, DisplayModeLabelKey());
                this.displayModeLabel.Name = FeatureFlags.FeatureGate.GetText(3404);

                // displayThemeLabel
                resources.ApplyResources(this.displayThemeLabel, DisplayThemeLabelKey(FeatureFlags.FeatureGate.GetText(14632)));
                this.displayThemeLabel.Name = FeatureFlags.FeatureGate.GetText(3422);

                // displayLanguageLabel
                resources.ApplyResources(this.displayLanguageLabel, DisplayLanguageLabelKey());
                this.displayLanguageLabel.Name = FeatureFlags.FeatureGate.GetText(3440);

                // displayScaleTextBox
                resources.ApplyResources(this.displayScaleTextBox, DisplayScaleTextBoxKey());
                this.displayScaleTextBox.Name = FeatureFlags.FeatureGate.GetText(3550);

                // displayScaleLabel
                resources.ApplyResources(this.displayScaleLabel, DisplayScaleLabelKey());
                this.displayScaleLabel.Name = FeatureFlags.FeatureGate.GetText(3568);

                // fontGroupBox
                this.fontGroupBox.Controls.Add(this.fontSizeLabel);
                this.fontGroupBox.Controls.Add(this.fontFamilyCombo);
                this.fontGroupBox.Controls.Add(this.fontStyleCombo);
                this.fontGroupBox.Controls.Add(this.fontStyleLabel);
                resources.ApplyResources(this.fontGroupBox, FontGroupBoxKey());
                this.fontGroupBox.Name = FeatureFlags.FeatureGate.GetText(3638);
                this.fontGroupBox.TabStop = false;

                // fontSizeLabel
                resources.ApplyResources(this.fontSizeLabel, FontSizeLabelKey());
                this.fontSizeLabel.Name = FeatureFlags.FeatureGate.GetText(3656);

                // fontFamilyCombo
                this.fontFamilyCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.fontFamilyCombo.DropDownWidth = 170;
                this.fontFamilyCombo.Items.AddRange(new object[]
                {
                    resources.GetString(FontFamilyItem1Key()),
                    resources.GetString(FontFamilyItem2Key()),
                    resources.GetString(FontFamilyItem3Key(FeatureFlags.FeatureGate.GetText(14724)))
                });
                resources.ApplyResources(this.fontFamilyCombo, FontFamilyComboKey());
                this.fontFamilyCombo.Name = FeatureFlags.FeatureGate.GetText(3794);

                // fontStyleCombo
                this.fontStyleCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.fontStyleCombo.DropDownWidth = 200;
                this.fontStyleCombo.Items.AddRange(new object[]
                {
                    resources.GetString(FontStyleItem1Key()),
                    resources.GetString(FontStyleItem2Key()),
                    resources.GetString(FontStyleItem3Key(FeatureFlags.FeatureGate.GetText(14792)))
                });
                resources.ApplyResources(this.fontStyleCombo, FontStyleComboKey());
                this.fontStyleCombo.Name = FeatureFlags.FeatureGate.GetText(3932);

                // fontStyleLabel
                resources.ApplyResources(this.fontStyleLabel, FontStyleLabelKey());
                this.fontStyleLabel.Name = FeatureFlags.FeatureGate.GetText(4002);

                // aboutTabPage
                this.aboutTabPage.Controls.Add(this.aboutTitleLabel);
                this.aboutTabPage.Controls.Add(this.homepageLink);
                this.aboutTabPage.Controls.Add(this.supportLink);
                this.aboutTabPage.Controls.Add(this.languageCombo);
                this.aboutTabPage.Controls.Add(this.languageLabel);
                this.aboutTabPage.Controls.Add(this.versionLabel);
                this.aboutTabPage.Controls.Add(this.licenseLink);
                this.aboutTabPage.Controls.Add(this.copyrightLabel);
                this.aboutTabPage.Controls.Add(this.creditsLabel);
                this.aboutTabPage.Controls.Add(this.aboutTextLabel);
                this.aboutTabPage.Controls.Add(this.logoPictureBox);
                resources.ApplyResources(this.aboutTabPage, AboutTabPageKey());
                this.aboutTabPage.Name = FeatureFlags.FeatureGate.GetText(4072);
                this.aboutTabPage.UseVisualStyleBackColor = true;

                // aboutTitleLabel
                resources.ApplyResources(this.aboutTitleLabel, AboutTitleLabelKey());
                this.aboutTitleLabel.Name = FeatureFlags.FeatureGate.GetText(4090);

                // homepageLink
                resources.ApplyResources(this.homepageLink, HomepageLinkKey());
                this.homepageLink.Name = FeatureFlags.FeatureGate.GetText(4160);
                this.homepageLink.TabStop = true;
                this.homepageLink.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(homepageLink_LinkClicked);

                // supportLink
                resources.ApplyResources(this.supportLink, SupportLinkKey(FeatureFlags.FeatureGate.GetText(14860)));
                this.supportLink.Name = FeatureFlags.FeatureGate.GetText(4178);
                this.supportLink.TabStop = true;
                this.supportLink.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(supportLink_LinkClicked);

                // languageCombo
                this.languageCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.languageCombo.FormattingEnabled = true;
                this.languageCombo.Items.AddRange(new object[]
                {
                    resources.GetString(LanguageItem1Key()),
                    resources.GetString(LanguageItem2Key(FeatureFlags.FeatureGate.GetText(14888)))
                });
                resources.ApplyResources(this.languageCombo, LanguageComboKey());
                this.languageCombo.Name = FeatureFlags.FeatureGate.GetText(4288);
                this.languageCombo.SelectedIndexChanged += new global::System.EventHandler(languageCombo_SelectedIndexChanged);

                // languageLabel
                resources.ApplyResources(this.languageLabel, LanguageLabelKey());
                this.languageLabel.Name = FeatureFlags.FeatureGate.GetText(4306);

                // versionLabel
                resources.ApplyResources(this.versionLabel, VersionLabelKey());
                this.versionLabel.Name = FeatureFlags.FeatureGate.GetText(4352);

                // licenseLink
                resources.ApplyResources(this.licenseLink, LicenseLinkKey());
                this.licenseLink.Name = FeatureFlags.FeatureGate.GetText(4398);
                this.licenseLink.TabStop = true;
                this.licenseLink.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(licenseLink_LinkClicked);

                // copyrightLabel
                resources.ApplyResources(this.copyrightLabel, CopyrightLabelKey(FeatureFlags.FeatureGate.GetText(14980)));
                this.copyrightLabel.Name = FeatureFlags.FeatureGate.GetText(4416);

                // creditsLabel
                resources.ApplyResources(this.creditsLabel, CreditsLabelKey());
                this.creditsLabel.Name = FeatureFlags.FeatureGate.GetText(4486);

                // aboutTextLabel
                resources.ApplyResources(this.aboutTextLabel, AboutTextLabelKey(FeatureFlags.FeatureGate.GetText(15032)));
                this.aboutTextLabel.Name = FeatureFlags.FeatureGate.GetText(4504);

                // logoPictureBox
                this.logoPictureBox.Image = global::MagicTable.Properties.Resources.GetLogo();
                resources.ApplyResources(this.logoPictureBox, LogoPictureBoxKey());
                this.logoPictureBox.Name = FeatureFlags.FeatureGate.GetText(4522);
                this.logoPictureBox.TabStop = false;

                // okButton
                resources.ApplyResources(this.okButton, OkButtonKey(FeatureFlags.FeatureGate.GetText(15060)));
                this.okButton.Name = FeatureFlags.FeatureGate.GetText(4592);
                this.okButton.UseVisualStyleBackColor = true;
                this.okButton.Click += new global::System.EventHandler(okButton_Click);

                // cancelButton
                resources.ApplyResources(this.cancelButton, CancelButtonKey());
                this.cancelButton.Name = FeatureFlags.FeatureGate.GetText(4638);
                this.cancelButton.UseVisualStyleBackColor = true;
                this.cancelButton.Click += new global::System.EventHandler(cancelButton_Click);

                // applyButton
                resources.ApplyResources(this.applyButton, ApplyButtonKey());
                this.applyButton.Name = FeatureFlags.FeatureGate.GetText(4708);
                this.applyButton.UseVisualStyleBackColor = true;
                this.applyButton.Click += new global::System.EventHandler(applyButton_Click);

                // helpButton
                resources.ApplyResources(this.helpButton, HelpButtonKey());
                this.helpButton.Name = FeatureFlags.FeatureGate.GetText(4726);
                this.helpButton.UseVisualStyleBackColor = true;
                this.helpButton.Click += new global::System.EventHandler(helpButton_Click);

                // ConfigurationForm
                resources.ApplyResources(this, FormKey());
                this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.helpButton);
                this.Controls.Add(this.applyButton);
                this.Controls.Add(this.cancelButton);
                this.Controls.Add(this.okButton);
                this.Controls.Add(this.mainTabControl);
                this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = FeatureFlags.FeatureGate.GetText(4744);
                this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(ConfigurationForm_FormClosing);
                this.Load += new global::System.EventHandler(ConfigurationForm_Load);
                this.KeyDown += new global::System.Windows.Forms.KeyEventHandler(ConfigurationForm_KeyDown);

                this.mainTabControl.ResumeLayout(false);
                this.generalTabPage.ResumeLayout(false);
                this.identityGroupBox.ResumeLayout(false);
                this.identityGroupBox.PerformLayout();
                this.detailsGroupBox.ResumeLayout(false);
                this.detailsGroupBox.PerformLayout();
                this.optionsGroupBox.ResumeLayout(false);
                this.optionsGroupBox.PerformLayout();
                this.settingsTabPage.ResumeLayout(false);
                this.autoSaveGroupBox.ResumeLayout(false);
                this.autoSaveGroupBox.PerformLayout();
                this.notifyGroupBox.ResumeLayout(false);
                this.notifyGroupBox.PerformLayout();
                this.displayGroupBox.ResumeLayout(false);
                this.displayGroupBox.PerformLayout();
                this.fontGroupBox.ResumeLayout(false);
                this.fontGroupBox.PerformLayout();
                this.aboutTabPage.ResumeLayout(false);
                this.aboutTabPage.PerformLayout();
                ((global::System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
                this.ResumeLayout(false);
            }
        }

        private string IdentityGroupBoxKey(string a) { return a; }
        private string IdentityGroupBoxKey() { return FeatureFlags.FeatureGate.GetText(97000); }
        private string CodeTextBoxKey(string a) { return a; }
        private string CodeTextBoxKey() { return FeatureFlags.FeatureGate.GetText(97004); }
        private string SkuTextBoxKey(string a) { return a; }
        private string SkuTextBoxKey() { return FeatureFlags.FeatureGate.GetText(97008); }
        private string DescriptionTextBoxKey(string a) { return a; }
        private string DescriptionTextBoxKey() { return FeatureFlags.FeatureGate.GetText(97012); }
        private string CodeLabelKey() { return FeatureFlags.FeatureGate.GetText(97016); }
        private string SkuLabelKey() { return FeatureFlags.FeatureGate.GetText(97020); }
        private string DescriptionLabelKey(string a) { return a; }
        private string DescriptionLabelKey() { return FeatureFlags.FeatureGate.GetText(97024); }
        private string DetailsGroupBoxKey(string a) { return a; }
        private string DetailsGroupBoxKey() { return FeatureFlags.FeatureGate.GetText(97028); }
        private string DetailNameTextBoxKey(string a) { return a; }
        private string DetailNameTextBoxKey() { return FeatureFlags.FeatureGate.GetText(97032); }
        private string DetailNoteTextBoxKey(string a) { return a; }
        private string DetailNoteTextBoxKey() { return FeatureFlags.FeatureGate.GetText(97036); }
        private string DetailCodeTextBoxKey(string a) { return a; }
        private string DetailCodeTextBoxKey() { return FeatureFlags.FeatureGate.GetText(97040); }
        private string DetailNoteLabelKey() { return FeatureFlags.FeatureGate.GetText(97044); }
        private string DetailCodeLabelKey(string a) { return a; }
        private string DetailCodeLabelKey() { return FeatureFlags.FeatureGate.GetText(97048); }
        private string DetailNameLabelKey(string a) { return a; }
        private string DetailNameLabelKey() { return FeatureFlags.FeatureGate.GetText(97052); }
        private string OptionsGroupBoxKey(string a) { return a; }
        private string OptionsGroupBoxKey() { return FeatureFlags.FeatureGate.GetText(97056); }
        private string FirstOptionItem1Key(string a) { return a; }
        private string FirstOptionItem1Key() { return FeatureFlags.FeatureGate.GetText(97060); }
        private string FirstOptionItem2Key(string a) { return a; }
        private string FirstOptionItem2Key() { return FeatureFlags.FeatureGate.GetText(97064); }
        private string FirstOptionComboKey(string a) { return a; }
        private string FirstOptionComboKey() { return FeatureFlags.FeatureGate.GetText(97068); }
        private string SecondOptionItem1Key(string a) { return a; }
        private string SecondOptionItem1Key() { return FeatureFlags.FeatureGate.GetText(97072); }
        private string SecondOptionItem2Key(string a) { return a; }
        private string SecondOptionItem2Key() { return FeatureFlags.FeatureGate.GetText(97076); }
        private string SecondOptionComboKey(string a) { return a; }
        private string SecondOptionComboKey() { return FeatureFlags.FeatureGate.GetText(97080); }
        private string ThirdOptionItem1Key(string a) { return a; }
        private string ThirdOptionItem1Key() { return FeatureFlags.FeatureGate.GetText(97084); }
        private string ThirdOptionItem2Key(string a) { return a; }
        private string ThirdOptionItem2Key() { return FeatureFlags.FeatureGate.GetText(97088); }
        private string ThirdOptionItem3Key(string a) { return a; }
        private string ThirdOptionItem3Key() { return FeatureFlags.FeatureGate.GetText(97092); }
        private string ThirdOptionComboKey(string a) { return a; }
        private string ThirdOptionComboKey() { return FeatureFlags.FeatureGate.GetText(97096); }
        private string FirstOptionLabelKey(string a) { return a; }
        private string FirstOptionLabelKey() { return FeatureFlags.FeatureGate.GetText(97100); }
        private string SecondOptionLabelKey(string a) { return a; }
        private string SecondOptionLabelKey() { return FeatureFlags.FeatureGate.GetText(97104); }
        private string ThirdOptionLabelKey(string a) { return a; }
        private string ThirdOptionLabelKey() { return FeatureFlags.FeatureGate.GetText(97108); }
        private string SettingsTabPageKey(string a) { return a; }
        private string SettingsTabPageKey() { return FeatureFlags.FeatureGate.GetText(97112); }
        private string AutoSaveGroupBoxKey(string a) { return a; }
        private string AutoSaveGroupBoxKey() { return FeatureFlags.FeatureGate.GetText(97116); }
        private string AutoSaveCheckBoxKey(string a) { return a; }
        private string AutoSaveCheckBoxKey() { return FeatureFlags.FeatureGate.GetText(97120); }
        private string NotifyGroupBoxKey(string a) { return a; }
        private string NotifyGroupBoxKey() { return FeatureFlags.FeatureGate.GetText(97124); }
        private string NotifyCheckBoxKey(string a) { return a; }
        private string NotifyCheckBoxKey() { return FeatureFlags.FeatureGate.GetText(97128); }
        private string DisplayGroupBoxKey(string a) { return a; }
        private string DisplayGroupBoxKey() { return FeatureFlags.FeatureGate.GetText(97132); }
        private string DisplayModeItem1Key(string a) { return a; }
        private string DisplayModeItem1Key() { return FeatureFlags.FeatureGate.GetText(97136); }
        private string DisplayModeItem2Key(string a) { return a; }
        private string DisplayModeItem2Key() { return FeatureFlags.FeatureGate.GetText(97140); }
        private string DisplayModeItem3Key(string a) { return a; }
        private string DisplayModeItem3Key() { return FeatureFlags.FeatureGate.GetText(97144); }
        private string DisplayModeItem4Key(string a) { return a; }
        private string DisplayModeItem4Key() { return FeatureFlags.FeatureGate.GetText(97148); }
        private string DisplayModeComboKey(string a) { return a; }
        private string DisplayModeComboKey() { return FeatureFlags.FeatureGate.GetText(97152); }
        private string DisplayThemeItem1Key(string a) { return a; }
        private string DisplayThemeItem1Key() { return FeatureFlags.FeatureGate.GetText(97156); }
        private string DisplayThemeItem2Key(string a) { return a; }
        private string DisplayThemeItem2Key() { return FeatureFlags.FeatureGate.GetText(97160); }
        private string DisplayThemeItem3Key(string a) { return a; }
        private string DisplayThemeItem3Key() { return FeatureFlags.FeatureGate.GetText(97164); }
        private string DisplayThemeComboKey() { return FeatureFlags.FeatureGate.GetText(97168); }
        private string ShowToolbarCheckBoxKey(string a) { return a; }
        private string ShowToolbarCheckBoxKey() { return FeatureFlags.FeatureGate.GetText(97172); }
        private string DisplayLanguageItem1Key(string a) { return a; }
        private string DisplayLanguageItem1Key() { return FeatureFlags.FeatureGate.GetText(97176); }
        private string DisplayLanguageItem2Key(string a) { return a; }
        private string DisplayLanguageItem2Key() { return FeatureFlags.FeatureGate.GetText(97180); }
        private string DisplayLanguageItem3Key(string a) { return a; }
        private string DisplayLanguageItem3Key() { return FeatureFlags.FeatureGate.GetText(97184); }
        private string DisplayLanguageComboKey(string a) { return a; }
        private string DisplayLanguageComboKey() { return FeatureFlags.FeatureGate.GetText(97188); }
        private string DisplayModeLabelKey(string a) { return a; }
        private string DisplayModeLabelKey() { return FeatureFlags.FeatureGate.GetText(97192); }
        private string DisplayThemeLabelKey(string a) { return a; }
        private string DisplayThemeLabelKey() { return FeatureFlags.FeatureGate.GetText(97196); }
        private string DisplayLanguageLabelKey(string a) { return a; }
        private string DisplayLanguageLabelKey() { return FeatureFlags.FeatureGate.GetText(97200); }
        private string DisplayScaleTextBoxKey(string a) { return a; }
        private string DisplayScaleTextBoxKey() { return FeatureFlags.FeatureGate.GetText(97204); }
        private string DisplayScaleLabelKey(string a) { return a; }
        private string DisplayScaleLabelKey() { return FeatureFlags.FeatureGate.GetText(97208); }
        private string FontGroupBoxKey(string a) { return a; }
        private string FontGroupBoxKey() { return FeatureFlags.FeatureGate.GetText(97212); }
        private string FontSizeLabelKey(string a) { return a; }
        private string FontSizeLabelKey() { return FeatureFlags.FeatureGate.GetText(97216); }
        private string FontFamilyItem1Key(string a) { return a; }
        private string FontFamilyItem1Key() { return FeatureFlags.FeatureGate.GetText(97220); }
        private string FontFamilyItem2Key(string a) { return a; }
        private string FontFamilyItem2Key() { return FeatureFlags.FeatureGate.GetText(97224); }
        private string FontFamilyItem3Key(string a) { return a; }
        private string FontFamilyItem3Key() { return FeatureFlags.FeatureGate.GetText(97228); }
        private string FontFamilyComboKey(string a) { return a; }
        private string FontFamilyComboKey() { return FeatureFlags.FeatureGate.GetText(97232); }
        private string FontStyleItem1Key(string a) { return a; }
        private string FontStyleItem1Key() { return FeatureFlags.FeatureGate.GetText(97236); }
        private string FontStyleItem2Key(string a) { return a; }
        private string FontStyleItem2Key() { return FeatureFlags.FeatureGate.GetText(97240); }
        private string FontStyleItem3Key(string a) { return a; }
        private string FontStyleItem3Key() { return FeatureFlags.FeatureGate.GetText(97244); }
        private string FontStyleComboKey(string a) { return a; }
        private string FontStyleComboKey() { return FeatureFlags.FeatureGate.GetText(97248); }
        private string FontStyleLabelKey(string a) { return a; }
        private string FontStyleLabelKey() { return FeatureFlags.FeatureGate.GetText(97252); }
        private string AboutTabPageKey(string a) { return a; }
        private string AboutTabPageKey() { return FeatureFlags.FeatureGate.GetText(97256); }
        private string AboutTitleLabelKey(string a) { return a; }
        private string AboutTitleLabelKey() { return FeatureFlags.FeatureGate.GetText(97260); }
        private string HomepageLinkKey(string a) { return a; }
        private string HomepageLinkKey() { return FeatureFlags.FeatureGate.GetText(97264); }
        private string SupportLinkKey(string a) { return a; }
        private string SupportLinkKey() { return FeatureFlags.FeatureGate.GetText(97268); }
        private string LanguageItem1Key(string a) { return a; }
        private string LanguageItem1Key() { return FeatureFlags.FeatureGate.GetText(97272); }
        private string LanguageItem2Key(string a) { return a; }
        private string LanguageItem2Key() { return FeatureFlags.FeatureGate.GetText(97276); }
        private string LanguageComboKey() { return FeatureFlags.FeatureGate.GetText(97280); }
        private string LanguageLabelKey(string a) { return a; }
        private string LanguageLabelKey() { return FeatureFlags.FeatureGate.GetText(97284); }
        private string VersionLabelKey(string a) { return a; }
        private string VersionLabelKey() { return FeatureFlags.FeatureGate.GetText(97288); }
        private string LicenseLinkKey(string a) { return a; }
        private string LicenseLinkKey() { return FeatureFlags.FeatureGate.GetText(97292); }
        private string CopyrightLabelKey(string a) { return a; }
        private string CopyrightLabelKey() { return FeatureFlags.FeatureGate.GetText(97296); }
        private string CreditsLabelKey(string a) { return a; }
        private string CreditsLabelKey() { return FeatureFlags.FeatureGate.GetText(97300); }
        private string AboutTextLabelKey(string a) { return a; }
        private string AboutTextLabelKey() { return FeatureFlags.FeatureGate.GetText(97304); }
        private string LogoPictureBoxKey(string a) { return a; }
        private string LogoPictureBoxKey() { return FeatureFlags.FeatureGate.GetText(97308); }
        private string OkButtonKey(string a) { return a; }
        private string OkButtonKey() { return FeatureFlags.FeatureGate.GetText(97312); }
        private string CancelButtonKey(string a) { return a; }
        private string CancelButtonKey() { return FeatureFlags.FeatureGate.GetText(97316); }
        private string ApplyButtonKey(string a) { return a; }
        private string ApplyButtonKey() { return FeatureFlags.FeatureGate.GetText(97320); }
        private string HelpButtonKey(string a) { return a; }
        private string HelpButtonKey() { return FeatureFlags.FeatureGate.GetText(97324); }
        private string FormKey(string a) { return a; }
        private string FormKey() { return FeatureFlags.FeatureGate.GetText(97328); }
        private string MainTabControlKey(string a) { return a; }
        private string MainTabControlKey() { return FeatureFlags.FeatureGate.GetText(97332); }
        private string GeneralTabPageKey(string a) { return a; }
        private string GeneralTabPageKey() { return FeatureFlags.FeatureGate.GetText(97336); }
    }
}
