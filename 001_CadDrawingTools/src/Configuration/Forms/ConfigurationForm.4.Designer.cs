namespace Configuration.Forms
{
    using Licensing;
    using App.Metadata;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ConfigurationForm : Form
    {
        public void InitializeComponent8()
        {
            if (FeatureFlags.FeatureGate.IsActive(0x93c))
            {
            }
            else
            {
                ComponentResourceManager manager = new ComponentResourceManager(typeof(ConfigurationForm));
                this.mainTabControl = new TabControl();
                this.generalTabPage = new TabPage();
                this.identityGroupBox = new GroupBox();
                this.codeTextBox = new TextBox();
                this.skuTextBox = new TextBox();
                this.descriptionTextBox = new TextBox();
                this.codeLabel = new Label();
                this.skuLabel = new Label();
                this.descriptionLabel = new Label();
                this.detailsGroupBox = new GroupBox();
                this.detailNameTextBox = new TextBox();
                this.detailNoteTextBox = new TextBox();
                this.detailCodeTextBox = new TextBox();
                this.detailNoteLabel = new Label();
                this.detailCodeLabel = new Label();
                this.detailNameLabel = new Label();
                this.optionsGroupBox = new GroupBox();
                this.firstOptionCombo = new ComboBox();
                this.secondOptionCombo = new ComboBox();
                this.thirdOptionCombo = new ComboBox();
                this.firstOptionLabel = new Label();
                this.secondOptionLabel = new Label();
                this.thirdOptionLabel = new Label();
                this.settingsTabPage = new TabPage();
                this.autoSaveGroupBox = new GroupBox();
                this.autoSaveCheckBox = new CheckBox();
                this.notifyGroupBox = new GroupBox();
                this.notifyCheckBox = new CheckBox();
                this.displayGroupBox = new GroupBox();
                this.displayModeCombo = new ComboBox();
                this.displayThemeCombo = new ComboBox();
                this.showToolbarCheckBox = new CheckBox();
                this.displayLanguageCombo = new ComboBox();
                this.displayModeLabel = new Label();
                this.displayThemeLabel = new Label();
                this.displayLanguageLabel = new Label();
                this.displayScaleTextBox = new TextBox();
                this.displayScaleLabel = new Label();
                this.fontGroupBox = new GroupBox();
                this.fontSizeLabel = new Label();
                this.fontFamilyCombo = new ComboBox();
                this.fontStyleCombo = new ComboBox();
                this.fontStyleLabel = new Label();
                this.aboutTabPage = new TabPage();
                this.aboutTitleLabel = new Label();
                this.homepageLink = new LinkLabel();
                this.supportLink = new LinkLabel();
                this.languageCombo = new ComboBox();
                this.languageLabel = new Label();
                this.versionLabel = new Label();
                this.licenseLink = new LinkLabel();
                this.copyrightLabel = new Label();
                this.creditsLabel = new Label();
                this.aboutTextLabel = new Label();
                this.logoPictureBox = new PictureBox();
                this.okButton = new Button();
                this.cancelButton = new Button();
                this.applyButton = new Button();
                this.helpButton = new Button();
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
                ((ISupportInitialize)this.logoPictureBox).BeginInit();
                base.SuspendLayout();
                this.mainTabControl.Controls.Add(this.generalTabPage);
                this.mainTabControl.Controls.Add(this.settingsTabPage);
                this.mainTabControl.Controls.Add(this.aboutTabPage);
                manager.ApplyResources(this.mainTabControl, GetMainTabControlKey());
                this.mainTabControl.Name = FeatureFlags.FeatureGate.GetText(0x4f4);
                this.mainTabControl.SelectedIndex = 0;
                this.generalTabPage.Controls.Add(this.identityGroupBox);
                this.generalTabPage.Controls.Add(this.detailsGroupBox);
                this.generalTabPage.Controls.Add(this.optionsGroupBox);
                manager.ApplyResources(this.generalTabPage, GetGeneralTabPageKey());
                this.generalTabPage.Name = FeatureFlags.FeatureGate.GetText(0x538);
                this.generalTabPage.UseVisualStyleBackColor = true;
                this.identityGroupBox.Controls.Add(this.codeTextBox);
                this.identityGroupBox.Controls.Add(this.skuTextBox);
                this.identityGroupBox.Controls.Add(this.descriptionTextBox);
                this.identityGroupBox.Controls.Add(this.codeLabel);
                this.identityGroupBox.Controls.Add(this.skuLabel);
                this.identityGroupBox.Controls.Add(this.descriptionLabel);
                manager.ApplyResources(this.identityGroupBox, GetIdentityGroupBoxKey(FeatureFlags.FeatureGate.GetText(0x67a2)));
                this.identityGroupBox.Name = FeatureFlags.FeatureGate.GetText(0x548);
                this.identityGroupBox.TabStop = false;
                manager.ApplyResources(this.codeTextBox, GetCodeTextBoxKey());
                this.codeTextBox.Name = FeatureFlags.FeatureGate.GetText(0x59c);
                this.codeTextBox.TextChanged += new EventHandler(this.codeTextBox_TextChanged);
                this.codeTextBox.Validating += new CancelEventHandler(this.codeTextBox_Validating);
                manager.ApplyResources(this.skuTextBox, GetSkuTextBoxKey());
                this.skuTextBox.Name = FeatureFlags.FeatureGate.GetText(0x5ac);
                this.skuTextBox.TextChanged += new EventHandler(this.skuTextBox_TextChanged);
                this.skuTextBox.Validating += new CancelEventHandler(this.skuTextBox_Validating);
                manager.ApplyResources(this.descriptionTextBox, GetDescriptionTextBoxKey());
                this.descriptionTextBox.Name = FeatureFlags.FeatureGate.GetText(0x600);
                this.descriptionTextBox.TextChanged += new EventHandler(this.descriptionTextBox_TextChanged);
                this.descriptionTextBox.Validating += new CancelEventHandler(this.descriptionTextBox_Validating);
                manager.ApplyResources(this.codeLabel, GetCodeLabelKey());
                this.codeLabel.Name = FeatureFlags.FeatureGate.GetText(0x654);
                manager.ApplyResources(this.skuLabel, GetSkuLabelKey());
                this.skuLabel.Name = FeatureFlags.FeatureGate.GetText(0x6a8);
                manager.ApplyResources(this.descriptionLabel, GetDescriptionLabelKey());
                this.descriptionLabel.Name = FeatureFlags.FeatureGate.GetText(0x6b8);
                this.detailsGroupBox.Controls.Add(this.detailNameTextBox);
                this.detailsGroupBox.Controls.Add(this.detailNoteTextBox);
                this.detailsGroupBox.Controls.Add(this.detailCodeTextBox);
                this.detailsGroupBox.Controls.Add(this.detailNoteLabel);
                this.detailsGroupBox.Controls.Add(this.detailCodeLabel);
                this.detailsGroupBox.Controls.Add(this.detailNameLabel);
                manager.ApplyResources(this.detailsGroupBox, GetDetailsGroupBoxKey(FeatureFlags.FeatureGate.GetText(0x67e6)));
                this.detailsGroupBox.Name = FeatureFlags.FeatureGate.GetText(0x6fc);
                this.detailsGroupBox.TabStop = false;
                manager.ApplyResources(this.detailNameTextBox, GetDetailNameTextBoxKey());
                this.detailNameTextBox.Name = FeatureFlags.FeatureGate.GetText(0x70e);
                manager.ApplyResources(this.detailNoteTextBox, GetDetailNoteTextBoxKey());
                this.detailNoteTextBox.Name = FeatureFlags.FeatureGate.GetText(0x720);
                this.detailNoteTextBox.TextChanged += new EventHandler(this.detailNoteTextBox_TextChanged);
                this.detailNoteTextBox.Validating += new CancelEventHandler(this.detailNoteTextBox_Validating);
                manager.ApplyResources(this.detailCodeTextBox, GetDetailCodeTextBoxKey(FeatureFlags.FeatureGate.GetText(0x681a)));
                this.detailCodeTextBox.Name = FeatureFlags.FeatureGate.GetText(0x732);
                manager.ApplyResources(this.detailNoteLabel, GetDetailNoteLabelKey(FeatureFlags.FeatureGate.GetText(0x684e)));
                this.detailNoteLabel.Name = FeatureFlags.FeatureGate.GetText(0x788);
                manager.ApplyResources(this.detailCodeLabel, GetDetailCodeLabelKey());
                this.detailCodeLabel.Name = FeatureFlags.FeatureGate.GetText(0x79a);
                manager.ApplyResources(this.detailNameLabel, GetDetailNameLabelKey());
                this.detailNameLabel.Name = FeatureFlags.FeatureGate.GetText(0x7e0);
                this.optionsGroupBox.Controls.Add(this.firstOptionCombo);
                this.optionsGroupBox.Controls.Add(this.secondOptionCombo);
                this.optionsGroupBox.Controls.Add(this.thirdOptionCombo);
                this.optionsGroupBox.Controls.Add(this.firstOptionLabel);
                this.optionsGroupBox.Controls.Add(this.secondOptionLabel);
                this.optionsGroupBox.Controls.Add(this.thirdOptionLabel);
                manager.ApplyResources(this.optionsGroupBox, GetOptionsGroupBoxKey());
                this.optionsGroupBox.Name = FeatureFlags.FeatureGate.GetText(0x80e);
                this.optionsGroupBox.TabStop = false;
                this.firstOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.firstOptionCombo.FormattingEnabled = true;
                this.firstOptionCombo.Items.AddRange(new object[] { manager.GetString(GetFirstOptionItem1Key(FeatureFlags.FeatureGate.GetText(0x6892))), manager.GetString(GetFirstOptionItem2Key(FeatureFlags.FeatureGate.GetText(0x68d6))) });
                manager.ApplyResources(this.firstOptionCombo, GetFirstOptionComboKey(FeatureFlags.FeatureGate.GetText(0x691a)));
                this.firstOptionCombo.Name = FeatureFlags.FeatureGate.GetText(0x854);
                this.secondOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.secondOptionCombo.FormattingEnabled = true;
                this.secondOptionCombo.Items.AddRange(new object[] { manager.GetString(GetSecondOptionItem1Key()), manager.GetString(GetSecondOptionItem2Key()) });
                manager.ApplyResources(this.secondOptionCombo, GetSecondOptionComboKey());
                this.secondOptionCombo.Name = FeatureFlags.FeatureGate.GetText(0x91e);
                this.thirdOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.thirdOptionCombo.FormattingEnabled = true;
                this.thirdOptionCombo.Items.AddRange(new object[] { manager.GetString(GetThirdOptionItem1Key(FeatureFlags.FeatureGate.GetText(0x694e))), manager.GetString(GetThirdOptionItem2Key(FeatureFlags.FeatureGate.GetText(0x6992))), manager.GetString(GetThirdOptionItem3Key()) });
                manager.ApplyResources(this.thirdOptionCombo, GetThirdOptionComboKey(FeatureFlags.FeatureGate.GetText(0x69d6)));
                this.thirdOptionCombo.Name = FeatureFlags.FeatureGate.GetText(0x930);
                manager.ApplyResources(this.firstOptionLabel, GetFirstOptionLabelKey());
                this.firstOptionLabel.Name = FeatureFlags.FeatureGate.GetText(0x976);
                manager.ApplyResources(this.secondOptionLabel, GetSecondOptionLabelKey());
                this.secondOptionLabel.Name = FeatureFlags.FeatureGate.GetText(0x988);
                manager.ApplyResources(this.thirdOptionLabel, GetThirdOptionLabelKey(FeatureFlags.FeatureGate.GetText(0x6a1a)));
                this.thirdOptionLabel.Name = FeatureFlags.FeatureGate.GetText(0x9de);
                this.settingsTabPage.Controls.Add(this.autoSaveGroupBox);
                this.settingsTabPage.Controls.Add(this.notifyGroupBox);
                this.settingsTabPage.Controls.Add(this.displayGroupBox);
                this.settingsTabPage.Controls.Add(this.fontGroupBox);
                manager.ApplyResources(this.settingsTabPage, GetSettingsTabPageKey());
                this.settingsTabPage.Name = FeatureFlags.FeatureGate.GetText(0xa24);
                this.settingsTabPage.UseVisualStyleBackColor = true;
                this.autoSaveGroupBox.Controls.Add(this.autoSaveCheckBox);
                manager.ApplyResources(this.autoSaveGroupBox, GetAutoSaveGroupBoxKey());
                this.autoSaveGroupBox.Name = FeatureFlags.FeatureGate.GetText(0xa52);
                this.autoSaveGroupBox.TabStop = false;
                manager.ApplyResources(this.autoSaveCheckBox, GetAutoSaveCheckBoxKey(FeatureFlags.FeatureGate.GetText(0x6a5e)));
                this.autoSaveCheckBox.Name = FeatureFlags.FeatureGate.GetText(0xa64);
                this.autoSaveCheckBox.UseVisualStyleBackColor = true;
                this.notifyGroupBox.Controls.Add(this.notifyCheckBox);
                manager.ApplyResources(this.notifyGroupBox, GetNotifyGroupBoxKey(FeatureFlags.FeatureGate.GetText(0x6aa2)));
                this.notifyGroupBox.Name = FeatureFlags.FeatureGate.GetText(0xa92);
                this.notifyGroupBox.TabStop = false;
                manager.ApplyResources(this.notifyCheckBox, GetNotifyCheckBoxKey());
                this.notifyCheckBox.Name = FeatureFlags.FeatureGate.GetText(0xaa4);
                this.notifyCheckBox.UseVisualStyleBackColor = true;
                this.displayGroupBox.Controls.Add(this.displayModeCombo);
                this.displayGroupBox.Controls.Add(this.displayThemeCombo);
                this.displayGroupBox.Controls.Add(this.showToolbarCheckBox);
                this.displayGroupBox.Controls.Add(this.displayLanguageCombo);
                this.displayGroupBox.Controls.Add(this.displayModeLabel);
                this.displayGroupBox.Controls.Add(this.displayThemeLabel);
                this.displayGroupBox.Controls.Add(this.displayLanguageLabel);
                this.displayGroupBox.Controls.Add(this.displayScaleTextBox);
                this.displayGroupBox.Controls.Add(this.displayScaleLabel);
                manager.ApplyResources(this.displayGroupBox, GetDisplayGroupBoxKey());
                this.displayGroupBox.Name = FeatureFlags.FeatureGate.GetText(0xab6);
                this.displayGroupBox.TabStop = false;
                this.displayModeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.displayModeCombo.FormattingEnabled = true;
                this.displayModeCombo.Items.AddRange(new object[] { manager.GetString(GetDisplayModeItem1Key()), manager.GetString(GetDisplayModeItem2Key()), manager.GetString(GetDisplayModeItem3Key()), manager.GetString(GetDisplayModeItem4Key()) });
                manager.ApplyResources(this.displayModeCombo, GetDisplayModeComboKey());
                this.displayModeCombo.Name = FeatureFlags.FeatureGate.GetText(0xbdc);
                this.displayThemeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.displayThemeCombo.FormattingEnabled = true;
                this.displayThemeCombo.Items.AddRange(new object[] { manager.GetString(GetDisplayThemeItem1Key()), manager.GetString(GetDisplayThemeItem2Key()), manager.GetString(GetDisplayThemeItem3Key(FeatureFlags.FeatureGate.GetText(0x6abe))) });
                manager.ApplyResources(this.displayThemeCombo, GetDisplayThemeComboKey(FeatureFlags.FeatureGate.GetText(0x6b1a)));
                this.displayThemeCombo.Name = FeatureFlags.FeatureGate.GetText(0xc8e);
                manager.ApplyResources(this.showToolbarCheckBox, GetShowToolbarCheckBoxKey(FeatureFlags.FeatureGate.GetText(0x6b5e)));
                this.showToolbarCheckBox.Checked = true;
                this.showToolbarCheckBox.CheckState = CheckState.Checked;
                this.showToolbarCheckBox.Name = FeatureFlags.FeatureGate.GetText(0xce4);
                this.showToolbarCheckBox.UseVisualStyleBackColor = true;
                this.displayLanguageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.displayLanguageCombo.FormattingEnabled = true;
                this.displayLanguageCombo.Items.AddRange(new object[] { manager.GetString(GetDisplayLanguageItem1Key()), manager.GetString(GetDisplayLanguageItem2Key()), manager.GetString(GetDisplayLanguageItem3Key()) });
                manager.ApplyResources(this.displayLanguageCombo, GetDisplayLanguageComboKey(FeatureFlags.FeatureGate.GetText(0x6ba2)));
                this.displayLanguageCombo.Name = FeatureFlags.FeatureGate.GetText(0xd3a);
                manager.ApplyResources(this.displayModeLabel, GetDisplayModeLabelKey());
                this.displayModeLabel.Name = FeatureFlags.FeatureGate.GetText(0xd4c);
                manager.ApplyResources(this.displayThemeLabel, GetDisplayThemeLabelKey(FeatureFlags.FeatureGate.GetText(0x6be6)));
                this.displayThemeLabel.Name = FeatureFlags.FeatureGate.GetText(0xd5e);
                manager.ApplyResources(this.displayLanguageLabel, GetDisplayLanguageLabelKey(FeatureFlags.FeatureGate.GetText(0x6c42)));
                this.displayLanguageLabel.Name = FeatureFlags.FeatureGate.GetText(0xd70);
                manager.ApplyResources(this.displayScaleTextBox, GetDisplayScaleTextBoxKey());
                this.displayScaleTextBox.Name = FeatureFlags.FeatureGate.GetText(0xdde);
                manager.ApplyResources(this.displayScaleLabel, GetDisplayScaleLabelKey(FeatureFlags.FeatureGate.GetText(0x6c86)));
                this.displayScaleLabel.Name = FeatureFlags.FeatureGate.GetText(0xdf0);
                this.fontGroupBox.Controls.Add(this.fontSizeLabel);
                this.fontGroupBox.Controls.Add(this.fontFamilyCombo);
                this.fontGroupBox.Controls.Add(this.fontStyleCombo);
                this.fontGroupBox.Controls.Add(this.fontStyleLabel);
                manager.ApplyResources(this.fontGroupBox, GetFontGroupBoxKey());
                this.fontGroupBox.Name = FeatureFlags.FeatureGate.GetText(0xe36);
                this.fontGroupBox.TabStop = false;
                manager.ApplyResources(this.fontSizeLabel, GetFontSizeLabelKey(FeatureFlags.FeatureGate.GetText(0x6cca)));
                this.fontSizeLabel.Name = FeatureFlags.FeatureGate.GetText(0xe48);
                this.fontFamilyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.fontFamilyCombo.DropDownWidth = 160;
                this.fontFamilyCombo.Items.AddRange(new object[] { manager.GetString(GetFontFamilyItem1Key()), manager.GetString(GetFontFamilyItem2Key(FeatureFlags.FeatureGate.GetText(0x6cfe))), manager.GetString(GetFontFamilyItem3Key()) });
                manager.ApplyResources(this.fontFamilyCombo, GetFontFamilyComboKey());
                this.fontFamilyCombo.Name = FeatureFlags.FeatureGate.GetText(0xed2);
                this.fontStyleCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.fontStyleCombo.DropDownWidth = 160;
                this.fontStyleCombo.Items.AddRange(new object[] { manager.GetString(GetFontStyleItem1Key(FeatureFlags.FeatureGate.GetText(0x6d42))), manager.GetString(GetFontStyleItem2Key(FeatureFlags.FeatureGate.GetText(0x6d86))), manager.GetString(GetFontStyleItem3Key()) });
                manager.ApplyResources(this.fontStyleCombo, GetFontStyleComboKey(FeatureFlags.FeatureGate.GetText(0x6dca)));
                this.fontStyleCombo.Name = FeatureFlags.FeatureGate.GetText(0xf5c);
                manager.ApplyResources(this.fontStyleLabel, GetFontStyleLabelKey());
                this.fontStyleLabel.Name = FeatureFlags.FeatureGate.GetText(0xfa2);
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
                manager.ApplyResources(this.aboutTabPage, GetAboutTabPageKey());
                this.aboutTabPage.Name = FeatureFlags.FeatureGate.GetText(0xfe8);
                this.aboutTabPage.UseVisualStyleBackColor = true;
                manager.ApplyResources(this.aboutTitleLabel, GetAboutTitleLabelKey());
                this.aboutTitleLabel.Name = FeatureFlags.FeatureGate.GetText(0xffa);
                manager.ApplyResources(this.homepageLink, GetHomepageLinkKey());
                this.homepageLink.Name = FeatureFlags.FeatureGate.GetText(0x1040);
                this.homepageLink.TabStop = true;
                this.homepageLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.homepageLink_LinkClicked);
                manager.ApplyResources(this.supportLink, GetSupportLinkKey(FeatureFlags.FeatureGate.GetText(0x6dfe)));
                this.supportLink.Name = FeatureFlags.FeatureGate.GetText(0x1052);
                this.supportLink.TabStop = true;
                this.supportLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.supportLink_LinkClicked);
                this.languageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.languageCombo.FormattingEnabled = true;
                this.languageCombo.Items.AddRange(new object[] { manager.GetString(GetLanguageItem1Key()), manager.GetString(GetLanguageItem2Key()) });
                manager.ApplyResources(this.languageCombo, GetLanguageComboKey());
                this.languageCombo.Name = FeatureFlags.FeatureGate.GetText(0x10c0);
                this.languageCombo.SelectedIndexChanged += new EventHandler(this.languageCombo_SelectedIndexChanged);
                manager.ApplyResources(this.languageLabel, GetLanguageLabelKey());
                this.languageLabel.Name = FeatureFlags.FeatureGate.GetText(0x10d2);
                manager.ApplyResources(this.versionLabel, GetVersionLabelKey(FeatureFlags.FeatureGate.GetText(0x6e1a)));
                this.versionLabel.Name = FeatureFlags.FeatureGate.GetText(0x1100);
                manager.ApplyResources(this.licenseLink, GetLicenseLinkKey(FeatureFlags.FeatureGate.GetText(0x6e36)));
                this.licenseLink.Name = FeatureFlags.FeatureGate.GetText(0x112e);
                this.licenseLink.TabStop = true;
                this.licenseLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.licenseLink_LinkClicked);
                manager.ApplyResources(this.copyrightLabel, GetCopyrightLabelKey());
                this.copyrightLabel.Name = FeatureFlags.FeatureGate.GetText(0x1140);
                manager.ApplyResources(this.creditsLabel, GetCreditsLabelKey(FeatureFlags.FeatureGate.GetText(0x6e52)));
                this.creditsLabel.Name = FeatureFlags.FeatureGate.GetText(0x1186);
                manager.ApplyResources(this.aboutTextLabel, GetAboutTextLabelKey());
                this.aboutTextLabel.Name = FeatureFlags.FeatureGate.GetText(0x1198);
                this.logoPictureBox.Image = MagicTable.Properties.Resources.GetLogo();
                manager.ApplyResources(this.logoPictureBox, GetLogoPictureBoxKey(FeatureFlags.FeatureGate.GetText(0x6e86)));
                this.logoPictureBox.Name = FeatureFlags.FeatureGate.GetText(0x11aa);
                this.logoPictureBox.TabStop = false;
                manager.ApplyResources(this.okButton, GetOkButtonKey());
                this.okButton.Name = FeatureFlags.FeatureGate.GetText(0x11f0);
                this.okButton.UseVisualStyleBackColor = true;
                this.okButton.Click += new EventHandler(this.okButton_Click);
                manager.ApplyResources(this.cancelButton, GetCancelButtonKey());
                this.cancelButton.Name = FeatureFlags.FeatureGate.GetText(0x121e);
                this.cancelButton.UseVisualStyleBackColor = true;
                this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
                manager.ApplyResources(this.applyButton, GetApplyButtonKey());
                this.applyButton.Name = FeatureFlags.FeatureGate.GetText(0x1264);
                this.applyButton.UseVisualStyleBackColor = true;
                this.applyButton.Click += new EventHandler(this.applyButton_Click);
                manager.ApplyResources(this.helpButton, GetHelpButtonKey());
                this.helpButton.Name = FeatureFlags.FeatureGate.GetText(0x1276);
                this.helpButton.UseVisualStyleBackColor = true;
                this.helpButton.Click += new EventHandler(this.helpButton_Click);
                manager.ApplyResources(this, GetFormKey());
                base.AutoScaleMode = AutoScaleMode.Font;
                base.Controls.Add(this.helpButton);
                base.Controls.Add(this.applyButton);
                base.Controls.Add(this.cancelButton);
                base.Controls.Add(this.okButton);
                base.Controls.Add(this.mainTabControl);
                base.FormBorderStyle = FormBorderStyle.FixedSingle;
                base.MaximizeBox = false;
                base.MinimizeBox = false;
                this.Name = FeatureFlags.FeatureGate.GetText(0x1288);
                base.FormClosing += new FormClosingEventHandler(this.ConfigurationForm_FormClosing);
                base.Load += new EventHandler(this.ConfigurationForm_Load);
                base.KeyDown += new KeyEventHandler(this.ConfigurationForm_KeyDown);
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
                ((ISupportInitialize)this.logoPictureBox).EndInit();
                base.ResumeLayout(false);
            }
        }

        private string GetGeneralTabPageKey() { return FeatureFlags.FeatureGate.GetText(97340); }
        private string GetIdentityGroupBoxKey(string a) { return a; }
        private string GetCodeTextBoxKey() { return FeatureFlags.FeatureGate.GetText(97344); }
        private string GetSkuTextBoxKey() { return FeatureFlags.FeatureGate.GetText(97348); }
        private string GetDescriptionTextBoxKey() { return FeatureFlags.FeatureGate.GetText(97352); }
        private string GetCodeLabelKey() { return FeatureFlags.FeatureGate.GetText(97356); }
        private string GetSkuLabelKey() { return FeatureFlags.FeatureGate.GetText(97360); }
        private string GetDescriptionLabelKey() { return FeatureFlags.FeatureGate.GetText(97364); }
        private string GetDetailsGroupBoxKey(string a) { return a; }
        private string GetDetailNameTextBoxKey() { return FeatureFlags.FeatureGate.GetText(97368); }
        private string GetDetailNoteTextBoxKey() { return FeatureFlags.FeatureGate.GetText(97372); }
        private string GetDetailCodeTextBoxKey(string a) { return a; }
        private string GetDetailNoteLabelKey(string a) { return a; }
        private string GetDetailCodeLabelKey() { return FeatureFlags.FeatureGate.GetText(97376); }
        private string GetDetailNameLabelKey() { return FeatureFlags.FeatureGate.GetText(97380); }
        private string GetOptionsGroupBoxKey() { return FeatureFlags.FeatureGate.GetText(97384); }
        private string GetFirstOptionItem2Key(string a) { return a; }
        private string GetFirstOptionItem1Key(string a) { return a; }
        private string GetFirstOptionComboKey(string a) { return a; }
        private string GetSecondOptionItem2Key() { return FeatureFlags.FeatureGate.GetText(97388); }
        private string GetSecondOptionItem1Key() { return FeatureFlags.FeatureGate.GetText(97392); }
        private string GetSecondOptionComboKey() { return FeatureFlags.FeatureGate.GetText(97396); }
        private string GetThirdOptionItem2Key(string a) { return a; }
        private string GetThirdOptionItem3Key() { return FeatureFlags.FeatureGate.GetText(97400); }
        private string GetThirdOptionItem1Key(string a) { return a; }
        private string GetThirdOptionComboKey(string a) { return a; }
        private string GetFirstOptionLabelKey() { return FeatureFlags.FeatureGate.GetText(97404); }
        private string GetSecondOptionLabelKey() { return FeatureFlags.FeatureGate.GetText(97408); }
        private string GetThirdOptionLabelKey(string a) { return a; }
        private string GetSettingsTabPageKey() { return FeatureFlags.FeatureGate.GetText(97412); }
        private string GetAutoSaveGroupBoxKey() { return FeatureFlags.FeatureGate.GetText(97416); }
        private string GetAutoSaveCheckBoxKey(string a) { return a; }
        private string GetNotifyGroupBoxKey(string a) { return a; }
        private string GetNotifyCheckBoxKey() { return FeatureFlags.FeatureGate.GetText(97420); }
        private string GetDisplayGroupBoxKey() { return FeatureFlags.FeatureGate.GetText(97424); }
        private string GetDisplayModeItem2Key() { return FeatureFlags.FeatureGate.GetText(97428); }
        private string GetDisplayModeItem3Key() { return FeatureFlags.FeatureGate.GetText(97432); }
        private string GetDisplayModeItem4Key() { return FeatureFlags.FeatureGate.GetText(97436); }
        private string GetDisplayModeItem1Key() { return FeatureFlags.FeatureGate.GetText(97440); }
        private string GetDisplayModeComboKey() { return FeatureFlags.FeatureGate.GetText(97444); }
        private string GetDisplayThemeItem2Key() { return FeatureFlags.FeatureGate.GetText(97448); }
        private string GetDisplayThemeItem3Key(string a) { return a; }
        private string GetDisplayThemeItem1Key() { return FeatureFlags.FeatureGate.GetText(97452); }
        private string GetDisplayThemeComboKey(string a) { return a; }
        private string GetShowToolbarCheckBoxKey(string a) { return a; }
        private string GetDisplayLanguageItem2Key() { return FeatureFlags.FeatureGate.GetText(97456); }
        private string GetDisplayLanguageItem3Key() { return FeatureFlags.FeatureGate.GetText(97460); }
        private string GetDisplayLanguageItem1Key() { return FeatureFlags.FeatureGate.GetText(97464); }
        private string GetDisplayLanguageComboKey(string a) { return a; }
        private string GetDisplayModeLabelKey() { return FeatureFlags.FeatureGate.GetText(97468); }
        private string GetDisplayThemeLabelKey(string a) { return a; }
        private string GetDisplayLanguageLabelKey(string a) { return a; }
        private string GetDisplayScaleTextBoxKey() { return FeatureFlags.FeatureGate.GetText(97472); }
        private string GetDisplayScaleLabelKey(string a) { return a; }
        private string GetFontGroupBoxKey() { return FeatureFlags.FeatureGate.GetText(97476); }
        private string GetFontSizeLabelKey(string a) { return a; }
        private string GetFontFamilyItem2Key(string a) { return a; }
        private string GetFontFamilyItem3Key() { return FeatureFlags.FeatureGate.GetText(97480); }
        private string GetFontFamilyItem1Key() { return FeatureFlags.FeatureGate.GetText(97484); }
        private string GetFontFamilyComboKey() { return FeatureFlags.FeatureGate.GetText(97488); }
        private string GetFontStyleItem2Key(string a) { return a; }
        private string GetFontStyleItem3Key() { return FeatureFlags.FeatureGate.GetText(97492); }
        private string GetFontStyleItem1Key(string a) { return a; }
        private string GetFontStyleComboKey(string a) { return a; }
        private string GetFontStyleLabelKey() { return FeatureFlags.FeatureGate.GetText(97496); }
        private string GetAboutTabPageKey() { return FeatureFlags.FeatureGate.GetText(97500); }
        private string GetAboutTitleLabelKey() { return FeatureFlags.FeatureGate.GetText(97504); }
        private string GetHomepageLinkKey() { return FeatureFlags.FeatureGate.GetText(97508); }
        private string GetSupportLinkKey(string a) { return a; }
        private string GetLanguageItem2Key() { return FeatureFlags.FeatureGate.GetText(97512); }
        private string GetLanguageItem1Key() { return FeatureFlags.FeatureGate.GetText(97516); }
        private string GetLanguageComboKey() { return FeatureFlags.FeatureGate.GetText(97520); }
        private string GetLanguageLabelKey() { return FeatureFlags.FeatureGate.GetText(97524); }
        private string GetVersionLabelKey(string a) { return a; }
        private string GetLicenseLinkKey(string a) { return a; }
        private string GetCopyrightLabelKey() { return FeatureFlags.FeatureGate.GetText(97528); }
        private string GetCreditsLabelKey(string a) { return a; }
        private string GetAboutTextLabelKey() { return FeatureFlags.FeatureGate.GetText(97532); }
        private string GetLogoPictureBoxKey(string a) { return a; }
        private string GetOkButtonKey() { return FeatureFlags.FeatureGate.GetText(97536); }
        private string GetCancelButtonKey() { return FeatureFlags.FeatureGate.GetText(97540); }
        private string GetApplyButtonKey() { return FeatureFlags.FeatureGate.GetText(97544); }
        private string GetHelpButtonKey() { return FeatureFlags.FeatureGate.GetText(97548); }
        private string GetFormKey() { return FeatureFlags.FeatureGate.GetText(97552); }
        private string GetMainTabControlKey() { return FeatureFlags.FeatureGate.GetText(97556); }
    }
}
