using System;
using System.Text;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace Configuration.Forms
{
	public partial class ConfigurationForm : System.Windows.Forms.Form
	{
        public void InitializeComponent3()
        {
            System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.identityGroupBox = new System.Windows.Forms.GroupBox();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.skuTextBox = new System.Windows.Forms.TextBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.codeLabel = new System.Windows.Forms.Label();
            this.skuLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.detailsGroupBox = new System.Windows.Forms.GroupBox();
            this.detailNameTextBox = new System.Windows.Forms.TextBox();
            this.detailNoteTextBox = new System.Windows.Forms.TextBox();
            this.detailCodeTextBox = new System.Windows.Forms.TextBox();
            this.detailNoteLabel = new System.Windows.Forms.Label();
            this.detailCodeLabel = new System.Windows.Forms.Label();
            this.detailNameLabel = new System.Windows.Forms.Label();
            this.optionsGroupBox = new System.Windows.Forms.GroupBox();
            this.firstOptionCombo = new System.Windows.Forms.ComboBox();
            this.secondOptionCombo = new System.Windows.Forms.ComboBox();
            this.thirdOptionCombo = new System.Windows.Forms.ComboBox();
            this.firstOptionLabel = new System.Windows.Forms.Label();
            this.secondOptionLabel = new System.Windows.Forms.Label();
            this.thirdOptionLabel = new System.Windows.Forms.Label();
            this.settingsTabPage = new System.Windows.Forms.TabPage();
            this.autoSaveGroupBox = new System.Windows.Forms.GroupBox();
            this.autoSaveCheckBox = new System.Windows.Forms.CheckBox();
            this.notifyGroupBox = new System.Windows.Forms.GroupBox();
            this.notifyCheckBox = new System.Windows.Forms.CheckBox();
            this.displayGroupBox = new System.Windows.Forms.GroupBox();
            this.displayModeCombo = new System.Windows.Forms.ComboBox();
            this.displayThemeCombo = new System.Windows.Forms.ComboBox();
            this.showToolbarCheckBox = new System.Windows.Forms.CheckBox();
            this.displayLanguageCombo = new System.Windows.Forms.ComboBox();
            this.displayModeLabel = new System.Windows.Forms.Label();
            this.displayThemeLabel = new System.Windows.Forms.Label();
            this.displayLanguageLabel = new System.Windows.Forms.Label();
            this.displayScaleTextBox = new System.Windows.Forms.TextBox();
            this.displayScaleLabel = new System.Windows.Forms.Label();
            this.fontGroupBox = new System.Windows.Forms.GroupBox();
            this.fontSizeLabel = new System.Windows.Forms.Label();
            this.fontFamilyCombo = new System.Windows.Forms.ComboBox();
            this.fontStyleCombo = new System.Windows.Forms.ComboBox();
            this.fontStyleLabel = new System.Windows.Forms.Label();
            this.aboutTabPage = new System.Windows.Forms.TabPage();
            this.aboutTitleLabel = new System.Windows.Forms.Label();
            this.homepageLink = new System.Windows.Forms.LinkLabel();
            this.supportLink = new System.Windows.Forms.LinkLabel();
            this.languageCombo = new System.Windows.Forms.ComboBox();
            this.languageLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.licenseLink = new System.Windows.Forms.LinkLabel();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.creditsLabel = new System.Windows.Forms.Label();
            this.aboutTextLabel = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.helpButton = new System.Windows.Forms.Button();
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
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.generalTabPage);
            this.mainTabControl.Controls.Add(this.settingsTabPage);
            this.mainTabControl.Controls.Add(this.aboutTabPage);
            resources.ApplyResources(this.mainTabControl, "tabs");
            this.mainTabControl.Name = "tabs";
            this.mainTabControl.SelectedIndex = 0;
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.identityGroupBox);
            this.generalTabPage.Controls.Add(this.detailsGroupBox);
            this.generalTabPage.Controls.Add(this.optionsGroupBox);
            resources.ApplyResources(this.generalTabPage, "tabII");
            this.generalTabPage.Name = "tabII";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // identityGroupBox
            // 
            this.identityGroupBox.Controls.Add(this.codeTextBox);
            this.identityGroupBox.Controls.Add(this.skuTextBox);
            this.identityGroupBox.Controls.Add(this.descriptionTextBox);
            this.identityGroupBox.Controls.Add(this.codeLabel);
            this.identityGroupBox.Controls.Add(this.skuLabel);
            this.identityGroupBox.Controls.Add(this.descriptionLabel);
            resources.ApplyResources(this.identityGroupBox, "groupZE");
            this.identityGroupBox.Name = "groupZE";
            this.identityGroupBox.TabStop = false;
            // 
            // codeTextBox
            // 
            resources.ApplyResources(this.codeTextBox, "txD");
            this.codeTextBox.Name = "txD";
            this.codeTextBox.TextChanged += new System.EventHandler(this.codeTextBox_TextChanged);
            this.codeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codeTextBox_Validating);
            // 
            // skuTextBox
            // 
            resources.ApplyResources(this.skuTextBox, "txS");
            this.skuTextBox.Name = "txS";
            this.skuTextBox.TextChanged += new System.EventHandler(this.skuTextBox_TextChanged);
            this.skuTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.skuTextBox_Validating);
            // 
            // descriptionTextBox
            // 
            resources.ApplyResources(this.descriptionTextBox, "txF");
            this.descriptionTextBox.Name = "txF";
            this.descriptionTextBox.TextChanged += new System.EventHandler(this.descriptionTextBox_TextChanged);
            this.descriptionTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.descriptionTextBox_Validating);
            // 
            // codeLabel
            // 
            resources.ApplyResources(this.codeLabel, "labelXP");
            this.codeLabel.Name = "labelXP";
            // 
            // skuLabel
            // 
            resources.ApplyResources(this.skuLabel, "labelIj");
            this.skuLabel.Name = "labelIj";
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "labelEm");
            this.descriptionLabel.Name = "labelEm";
            // 
            // detailsGroupBox
            // 
            this.detailsGroupBox.Controls.Add(this.detailNameTextBox);
            this.detailsGroupBox.Controls.Add(this.detailNoteTextBox);
            this.detailsGroupBox.Controls.Add(this.detailCodeTextBox);
            this.detailsGroupBox.Controls.Add(this.detailNoteLabel);
            this.detailsGroupBox.Controls.Add(this.detailCodeLabel);
            this.detailsGroupBox.Controls.Add(this.detailNameLabel);
            resources.ApplyResources(this.detailsGroupBox, "groupOT");
            this.detailsGroupBox.Name = "groupOT";
            this.detailsGroupBox.TabStop = false;
            // 
            // detailNameTextBox
            // 
            resources.ApplyResources(this.detailNameTextBox, "txA");
            this.detailNameTextBox.Name = "txA";
            // 
            // detailNoteTextBox
            // 
            resources.ApplyResources(this.detailNoteTextBox, "txN");
            this.detailNoteTextBox.Name = "txN";
            this.detailNoteTextBox.TextChanged += new System.EventHandler(this.detailNoteTextBox_TextChanged);
            this.detailNoteTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.detailNoteTextBox_Validating);
            // 
            // detailCodeTextBox
            // 
            resources.ApplyResources(this.detailCodeTextBox, "txL");
            this.detailCodeTextBox.Name = "txL";
            // 
            // detailNoteLabel
            // 
            resources.ApplyResources(this.detailNoteLabel, "labelPh");
            this.detailNoteLabel.Name = "labelPh";
            // 
            // detailCodeLabel
            // 
            resources.ApplyResources(this.detailCodeLabel, "labelIg");
            this.detailCodeLabel.Name = "labelIg";
            // 
            // detailNameLabel
            // 
            resources.ApplyResources(this.detailNameLabel, "labelVE");
            this.detailNameLabel.Name = "labelVE";
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Controls.Add(this.firstOptionCombo);
            this.optionsGroupBox.Controls.Add(this.secondOptionCombo);
            this.optionsGroupBox.Controls.Add(this.thirdOptionCombo);
            this.optionsGroupBox.Controls.Add(this.firstOptionLabel);
            this.optionsGroupBox.Controls.Add(this.secondOptionLabel);
            this.optionsGroupBox.Controls.Add(this.thirdOptionLabel);
            resources.ApplyResources(this.optionsGroupBox, "groupZu");
            this.optionsGroupBox.Name = "groupZu";
            this.optionsGroupBox.TabStop = false;
            // 
            // firstOptionCombo
            // 
            this.firstOptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.firstOptionCombo.FormattingEnabled = true;
            this.firstOptionCombo.Items.AddRange(new object[] {
            resources.GetString("cbE.Items"),
            resources.GetString("cbE.Items1")});
            resources.ApplyResources(this.firstOptionCombo, "cbE");
            this.firstOptionCombo.Name = "cbE";
            // 
            // secondOptionCombo
            // 
            this.secondOptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secondOptionCombo.FormattingEnabled = true;
            this.secondOptionCombo.Items.AddRange(new object[] {
            resources.GetString("cbD.Items"),
            resources.GetString("cbD.Items1")});
            resources.ApplyResources(this.secondOptionCombo, "cbD");
            this.secondOptionCombo.Name = "cbD";
            // 
            // thirdOptionCombo
            // 
            this.thirdOptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.thirdOptionCombo.FormattingEnabled = true;
            this.thirdOptionCombo.Items.AddRange(new object[] {
            resources.GetString("cbA.Items"),
            resources.GetString("cbA.Items1"),
            resources.GetString("cbA.Items2")});
            resources.ApplyResources(this.thirdOptionCombo, "cbA");
            this.thirdOptionCombo.Name = "cbA";
            // 
            // firstOptionLabel
            // 
            resources.ApplyResources(this.firstOptionLabel, "labelGs");
            this.firstOptionLabel.Name = "labelGs";
            // 
            // secondOptionLabel
            // 
            resources.ApplyResources(this.secondOptionLabel, "labelkr");
            this.secondOptionLabel.Name = "labelkr";
            // 
            // thirdOptionLabel
            // 
            resources.ApplyResources(this.thirdOptionLabel, "labelbC");
            this.thirdOptionLabel.Name = "labelbC";
            // 
            // settingsTabPage
            // 
            this.settingsTabPage.Controls.Add(this.autoSaveGroupBox);
            this.settingsTabPage.Controls.Add(this.notifyGroupBox);
            this.settingsTabPage.Controls.Add(this.displayGroupBox);
            this.settingsTabPage.Controls.Add(this.fontGroupBox);
            resources.ApplyResources(this.settingsTabPage, "tabIII");
            this.settingsTabPage.Name = "tabIII";
            this.settingsTabPage.UseVisualStyleBackColor = true;
            // 
            // autoSaveGroupBox
            // 
            this.autoSaveGroupBox.Controls.Add(this.autoSaveCheckBox);
            resources.ApplyResources(this.autoSaveGroupBox, "groupNv");
            this.autoSaveGroupBox.Name = "groupNv";
            this.autoSaveGroupBox.TabStop = false;
            // 
            // autoSaveCheckBox
            // 
            resources.ApplyResources(this.autoSaveCheckBox, "checkJq");
            this.autoSaveCheckBox.Name = "checkJq";
            this.autoSaveCheckBox.UseVisualStyleBackColor = true;
            // 
            // notifyGroupBox
            // 
            this.notifyGroupBox.Controls.Add(this.notifyCheckBox);
            resources.ApplyResources(this.notifyGroupBox, "groupSs");
            this.notifyGroupBox.Name = "groupSs";
            this.notifyGroupBox.TabStop = false;
            // 
            // notifyCheckBox
            // 
            resources.ApplyResources(this.notifyCheckBox, "checkIm");
            this.notifyCheckBox.Name = "checkIm";
            this.notifyCheckBox.UseVisualStyleBackColor = true;
            // 
            // displayGroupBox
            // 
            this.displayGroupBox.Controls.Add(this.displayModeCombo);
            this.displayGroupBox.Controls.Add(this.displayThemeCombo);
            this.displayGroupBox.Controls.Add(this.showToolbarCheckBox);
            this.displayGroupBox.Controls.Add(this.displayLanguageCombo);
            this.displayGroupBox.Controls.Add(this.displayModeLabel);
            this.displayGroupBox.Controls.Add(this.displayThemeLabel);
            this.displayGroupBox.Controls.Add(this.displayLanguageLabel);
            this.displayGroupBox.Controls.Add(this.displayScaleTextBox);
            this.displayGroupBox.Controls.Add(this.displayScaleLabel);
            resources.ApplyResources(this.displayGroupBox, "groupWa");
            this.displayGroupBox.Name = "groupWa";
            this.displayGroupBox.TabStop = false;
            // 
            // displayModeCombo
            // 
            this.displayModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.displayModeCombo.FormattingEnabled = true;
            this.displayModeCombo.Items.AddRange(new object[] {
            resources.GetString("cbH.Items"),
            resources.GetString("cbH.Items1"),
            resources.GetString("cbH.Items2"),
            resources.GetString("cbH.Items3")});
            resources.ApplyResources(this.displayModeCombo, "cbH");
            this.displayModeCombo.Name = "cbH";
            // 
            // displayThemeCombo
            // 
            this.displayThemeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.displayThemeCombo.FormattingEnabled = true;
            this.displayThemeCombo.Items.AddRange(new object[] {
            resources.GetString("cbC.Items"),
            resources.GetString("cbC.Items1"),
            resources.GetString("cbC.Items2")});
            resources.ApplyResources(this.displayThemeCombo, "cbC");
            this.displayThemeCombo.Name = "cbC";
            // 
            // showToolbarCheckBox
            // 
            resources.ApplyResources(this.showToolbarCheckBox, "checkMx");
            this.showToolbarCheckBox.Checked = true;
            this.showToolbarCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showToolbarCheckBox.Name = "checkMx";
            this.showToolbarCheckBox.UseVisualStyleBackColor = true;
            // 
            // displayLanguageCombo
            // 
            this.displayLanguageCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.displayLanguageCombo.FormattingEnabled = true;
            this.displayLanguageCombo.Items.AddRange(new object[] {
            resources.GetString("cbF.Items"),
            resources.GetString("cbF.Items1"),
            resources.GetString("cbF.Items2")});
            resources.ApplyResources(this.displayLanguageCombo, "cbF");
            this.displayLanguageCombo.Name = "cbF";
            // 
            // displayModeLabel
            // 
            resources.ApplyResources(this.displayModeLabel, "labelEU");
            this.displayModeLabel.Name = "labelEU";
            // 
            // displayThemeLabel
            // 
            resources.ApplyResources(this.displayThemeLabel, "labelFt");
            this.displayThemeLabel.Name = "labelFt";
            // 
            // displayLanguageLabel
            // 
            resources.ApplyResources(this.displayLanguageLabel, "labelG6");
            this.displayLanguageLabel.Name = "labelG6";
            // 
            // displayScaleTextBox
            // 
            resources.ApplyResources(this.displayScaleTextBox, "txG");
            this.displayScaleTextBox.Name = "txG";
            // 
            // displayScaleLabel
            // 
            resources.ApplyResources(this.displayScaleLabel, "labelHj");
            this.displayScaleLabel.Name = "labelHj";
            // 
            // fontGroupBox
            // 
            this.fontGroupBox.Controls.Add(this.fontSizeLabel);
            this.fontGroupBox.Controls.Add(this.fontFamilyCombo);
            this.fontGroupBox.Controls.Add(this.fontStyleCombo);
            this.fontGroupBox.Controls.Add(this.fontStyleLabel);
            resources.ApplyResources(this.fontGroupBox, "groupNq");
            this.fontGroupBox.Name = "groupNq";
            this.fontGroupBox.TabStop = false;
            // 
            // fontSizeLabel
            // 
            resources.ApplyResources(this.fontSizeLabel, "labelZR");
            this.fontSizeLabel.Name = "labelZR";
            // 
            // fontFamilyCombo
            // 
            this.fontFamilyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontFamilyCombo.DropDownWidth = 222;
            this.fontFamilyCombo.Items.AddRange(new object[] {
            resources.GetString("cbP.Items"),
            resources.GetString("cbP.Items1"),
            resources.GetString("cbP.Items2")});
            resources.ApplyResources(this.fontFamilyCombo, "cbP");
            this.fontFamilyCombo.Name = "cbP";
            // 
            // fontStyleCombo
            // 
            this.fontStyleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontStyleCombo.DropDownWidth = 59;
            this.fontStyleCombo.Items.AddRange(new object[] {
            resources.GetString("cbE3.Items"),
            resources.GetString("cbE3.Items1"),
            resources.GetString("cbE3.Items2")});
            resources.ApplyResources(this.fontStyleCombo, "cbE3");
            this.fontStyleCombo.Name = "cbE3";
            // 
            // fontStyleLabel
            // 
            resources.ApplyResources(this.fontStyleLabel, "labelIp");
            this.fontStyleLabel.Name = "labelIp";
            // 
            // aboutTabPage
            // 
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
            resources.ApplyResources(this.aboutTabPage, "tabIV");
            this.aboutTabPage.Name = "tabIV";
            this.aboutTabPage.UseVisualStyleBackColor = true;
            // 
            // aboutTitleLabel
            // 
            resources.ApplyResources(this.aboutTitleLabel, "labelvc");
            this.aboutTitleLabel.Name = "labelvc";
            // 
            // homepageLink
            // 
            resources.ApplyResources(this.homepageLink, "labelNi");
            this.homepageLink.Name = "labelNi";
            this.homepageLink.TabStop = true;
            this.homepageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.homepageLink_LinkClicked);
            // 
            // supportLink
            // 
            resources.ApplyResources(this.supportLink, "labeliK");
            this.supportLink.Name = "labeliK";
            this.supportLink.TabStop = true;
            this.supportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.supportLink_LinkClicked);
            // 
            // languageCombo
            // 
            this.languageCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageCombo.FormattingEnabled = true;
            this.languageCombo.Items.AddRange(new object[] {
            resources.GetString("cbB.Items"),
            resources.GetString("cbB.Items1")});
            resources.ApplyResources(this.languageCombo, "cbB");
            this.languageCombo.Name = "cbB";
            this.languageCombo.SelectedIndexChanged += new System.EventHandler(this.languageCombo_SelectedIndexChanged);
            // 
            // languageLabel
            // 
            resources.ApplyResources(this.languageLabel, "labelG");
            this.languageLabel.Name = "labelG";
            // 
            // versionLabel
            // 
            resources.ApplyResources(this.versionLabel, "labelQx");
            this.versionLabel.Name = "labelQx";
            // 
            // licenseLink
            // 
            resources.ApplyResources(this.licenseLink, "labelSq");
            this.licenseLink.Name = "labelSq";
            this.licenseLink.TabStop = true;
            this.licenseLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.licenseLink_LinkClicked);
            // 
            // copyrightLabel
            // 
            resources.ApplyResources(this.copyrightLabel, "labelhL");
            this.copyrightLabel.Name = "labelhL";
            // 
            // creditsLabel
            // 
            resources.ApplyResources(this.creditsLabel, "labelNZ");
            this.creditsLabel.Name = "labelNZ";
            // 
            // aboutTextLabel
            // 
            resources.ApplyResources(this.aboutTextLabel, "labelug");
            this.aboutTextLabel.Name = "labelug";
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = global::MagicTable.Properties.Resources.GetLogo();
            resources.ApplyResources(this.logoPictureBox, "pictureMV");
            this.logoPictureBox.Name = "pictureMV";
            this.logoPictureBox.TabStop = false;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "buttonDE");
            this.okButton.Name = "buttonDE";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "button10");
            this.cancelButton.Name = "button10";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "buttonRG");
            this.applyButton.Name = "buttonRG";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // helpButton
            // 
            resources.ApplyResources(this.helpButton, "buttonZN");
            this.helpButton.Name = "buttonZN";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // ConfigurationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.mainTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSupport";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigurationForm_FormClosing);
            this.Load += new System.EventHandler(this.ConfigurationForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConfigurationForm_KeyDown);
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
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
