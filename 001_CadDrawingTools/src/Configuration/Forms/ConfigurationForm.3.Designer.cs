using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Configuration.Forms
{
    public partial class ConfigurationForm : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void BuildLayout()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigurationForm));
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
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.generalTabPage);
            this.mainTabControl.Controls.Add(this.settingsTabPage);
            this.mainTabControl.Controls.Add(this.aboutTabPage);
            resources.ApplyResources(this.mainTabControl, "PM03O7edpM");
            this.mainTabControl.Name = "PM03O7edpM";
            this.mainTabControl.SelectedIndex = 0;
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.identityGroupBox);
            this.generalTabPage.Controls.Add(this.detailsGroupBox);
            this.generalTabPage.Controls.Add(this.optionsGroupBox);
            resources.ApplyResources(this.generalTabPage, "s1T3ayHbs7");
            this.generalTabPage.Name = "s1T3ayHbs7";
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
            resources.ApplyResources(this.identityGroupBox, "GHE3efI2iO");
            this.identityGroupBox.Name = "GHE3efI2iO";
            this.identityGroupBox.TabStop = false;
            // 
            // codeTextBox
            // 
            resources.ApplyResources(this.codeTextBox, "pGw3hOpcr7");
            this.codeTextBox.Name = "pGw3hOpcr7";
            this.codeTextBox.TextChanged += new System.EventHandler(this.codeTextBox_TextChanged);
            this.codeTextBox.Validating += new CancelEventHandler(this.codeTextBox_Validating);

            // 
            // skuTextBox
            // 
            resources.ApplyResources(this.skuTextBox, "SKU3rifl42");
            this.skuTextBox.Name = "SKU3rifl42";
            this.skuTextBox.TextChanged += new System.EventHandler(this.skuTextBox_TextChanged);
            this.skuTextBox.Validating += new CancelEventHandler(this.skuTextBox_Validating);

            // 
            // descriptionTextBox
            // 
            resources.ApplyResources(this.descriptionTextBox, "FVO3RdkfMB");
            this.descriptionTextBox.Name = "FVO3RdkfMB";
            this.descriptionTextBox.TextChanged += new System.EventHandler(this.descriptionTextBox_TextChanged);
            this.descriptionTextBox.Validating += new CancelEventHandler(this.descriptionTextBox_Validating);

            // 
            // codeLabel
            // 
            resources.ApplyResources(this.codeLabel, "Ud7pqgCPMM");
            this.codeLabel.Name = "Ud7pqgCPMM";
            // 
            // skuLabel
            // 
            resources.ApplyResources(this.skuLabel, "sbZ3MV7A8q");
            this.skuLabel.Name = "sbZ3MV7A8q";
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "YaJ3nh49U8");
            this.descriptionLabel.Name = "YaJ3nh49U8";
            // 
            // detailsGroupBox
            // 
            this.detailsGroupBox.Controls.Add(this.detailNameTextBox);
            this.detailsGroupBox.Controls.Add(this.detailNoteTextBox);
            this.detailsGroupBox.Controls.Add(this.detailCodeTextBox);
            this.detailsGroupBox.Controls.Add(this.detailNoteLabel);
            this.detailsGroupBox.Controls.Add(this.detailCodeLabel);
            this.detailsGroupBox.Controls.Add(this.detailNameLabel);
            resources.ApplyResources(this.detailsGroupBox, "g7F37xXA2J");
            this.detailsGroupBox.Name = "g7F37xXA2J";
            this.detailsGroupBox.TabStop = false;
            // 
            // detailNameTextBox
            // 
            resources.ApplyResources(this.detailNameTextBox, "tJo3WTFV8K");
            this.detailNameTextBox.Name = "tJo3WTFV8K";
            // 
            // detailNoteTextBox
            // 
            resources.ApplyResources(this.detailNoteTextBox, "NhD3VuDYS0");
            this.detailNoteTextBox.Name = "NhD3VuDYS0";
            this.detailNoteTextBox.TextChanged += new System.EventHandler(this.detailNoteTextBox_TextChanged);
            this.detailNoteTextBox.Validating += new CancelEventHandler(this.detailNoteTextBox_Validating);

            // 
            // detailCodeTextBox
            // 
            resources.ApplyResources(this.detailCodeTextBox, "RCupsXCQJH");
            this.detailCodeTextBox.Name = "RCupsXCQJH";
            // 
            // detailNoteLabel
            // 
            resources.ApplyResources(this.detailNoteLabel, "W5r3bKLk9W");
            this.detailNoteLabel.Name = "W5r3bKLk9W";
            // 
            // detailCodeLabel
            // 
            resources.ApplyResources(this.detailCodeLabel, "jDY3XQYReM");
            this.detailCodeLabel.Name = "jDY3XQYReM";
            // 
            // detailNameLabel
            // 
            resources.ApplyResources(this.detailNameLabel, "Era3Cg3S7k");
            this.detailNameLabel.Name = "Era3Cg3S7k";
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Controls.Add(this.firstOptionCombo);
            this.optionsGroupBox.Controls.Add(this.secondOptionCombo);
            this.optionsGroupBox.Controls.Add(this.thirdOptionCombo);
            this.optionsGroupBox.Controls.Add(this.firstOptionLabel);
            this.optionsGroupBox.Controls.Add(this.secondOptionLabel);
            this.optionsGroupBox.Controls.Add(this.thirdOptionLabel);
            resources.ApplyResources(this.optionsGroupBox, "aTp3lZFvQu");
            this.optionsGroupBox.Name = "aTp3lZFvQu";
            this.optionsGroupBox.TabStop = false;
            // 
            // firstOptionCombo
            // 
            this.firstOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.firstOptionCombo.FormattingEnabled = true;
            this.firstOptionCombo.Items.AddRange(new object[] { resources.GetString("mXf3NHu7qQ.Items"), resources.GetString("mXf3NHu7qQ.Items1") });
            resources.ApplyResources(this.firstOptionCombo, "mXf3NHu7qQ");
            this.firstOptionCombo.Name = "mXf3NHu7qQ";
            // 
            // secondOptionCombo
            // 
            this.secondOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.secondOptionCombo.FormattingEnabled = true;
            this.secondOptionCombo.Items.AddRange(new object[] { resources.GetString("h163JWQxCP.Items"), resources.GetString("h163JWQxCP.Items1") });
            resources.ApplyResources(this.secondOptionCombo, "h163JWQxCP");
            this.secondOptionCombo.Name = "h163JWQxCP";
            // 
            // thirdOptionCombo
            // 
            this.thirdOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.thirdOptionCombo.FormattingEnabled = true;
            this.thirdOptionCombo.Items.AddRange(new object[] { resources.GetString("WoL3UFc71m.Items"), resources.GetString("WoL3UFc71m.Items1"), resources.GetString("WoL3UFc71m.Items2") });
            resources.ApplyResources(this.thirdOptionCombo, "WoL3UFc71m");
            this.thirdOptionCombo.Name = "WoL3UFc71m";
            // 
            // firstOptionLabel
            // 
            resources.ApplyResources(this.firstOptionLabel, "Axw3zlgeBg");
            this.firstOptionLabel.Name = "Axw3zlgeBg";
            // 
            // secondOptionLabel
            // 
            resources.ApplyResources(this.secondOptionLabel, "qfh3dZ8GxH");
            this.secondOptionLabel.Name = "qfh3dZ8GxH";
            // 
            // thirdOptionLabel
            // 
            resources.ApplyResources(this.thirdOptionLabel, "UNd3T8HCEb");
            this.thirdOptionLabel.Name = "UNd3T8HCEb";
            // 
            // settingsTabPage
            // 
            this.settingsTabPage.Controls.Add(this.autoSaveGroupBox);
            this.settingsTabPage.Controls.Add(this.notifyGroupBox);
            this.settingsTabPage.Controls.Add(this.displayGroupBox);
            this.settingsTabPage.Controls.Add(this.fontGroupBox);
            resources.ApplyResources(this.settingsTabPage, "kpr3ymLaR5");
            this.settingsTabPage.Name = "kpr3ymLaR5";
            this.settingsTabPage.UseVisualStyleBackColor = true;
            // 
            // autoSaveGroupBox
            // 
            this.autoSaveGroupBox.Controls.Add(this.autoSaveCheckBox);
            resources.ApplyResources(this.autoSaveGroupBox, "Wyr3Ap9gWI");
            this.autoSaveGroupBox.Name = "Wyr3Ap9gWI";
            this.autoSaveGroupBox.TabStop = false;
            // 
            // autoSaveCheckBox
            // 
            resources.ApplyResources(this.autoSaveCheckBox, "a0d3mTqcL2");
            this.autoSaveCheckBox.Name = "a0d3mTqcL2";
            this.autoSaveCheckBox.UseVisualStyleBackColor = true;
            // 
            // notifyGroupBox
            // 
            this.notifyGroupBox.Controls.Add(this.notifyCheckBox);
            resources.ApplyResources(this.notifyGroupBox, "vub30lHgD7");
            this.notifyGroupBox.Name = "vub30lHgD7";
            this.notifyGroupBox.TabStop = false;
            // 
            // notifyCheckBox
            // 
            resources.ApplyResources(this.notifyCheckBox, "sR53Q00KaU");
            this.notifyCheckBox.Name = "sR53Q00KaU";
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
            resources.ApplyResources(this.displayGroupBox, "RlR3tnxhFo");
            this.displayGroupBox.Name = "RlR3tnxhFo";
            this.displayGroupBox.TabStop = false;
            // 
            // displayModeCombo
            // 
            this.displayModeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.displayModeCombo.FormattingEnabled = true;
            this.displayModeCombo.Items.AddRange(new object[] { resources.GetString("SLN3wOddw6.Items"), resources.GetString("SLN3wOddw6.Items1"), resources.GetString("SLN3wOddw6.Items2"), resources.GetString("SLN3wOddw6.Items3") });
            resources.ApplyResources(this.displayModeCombo, "SLN3wOddw6");
            this.displayModeCombo.Name = "SLN3wOddw6";
            // 
            // displayThemeCombo
            // 
            this.displayThemeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.displayThemeCombo.FormattingEnabled = true;
            this.displayThemeCombo.Items.AddRange(new object[] { resources.GetString("vJc3LcEq2w.Items"), resources.GetString("vJc3LcEq2w.Items1"), resources.GetString("vJc3LcEq2w.Items2") });
            resources.ApplyResources(this.displayThemeCombo, "vJc3LcEq2w");
            this.displayThemeCombo.Name = "vJc3LcEq2w";
            // 
            // showToolbarCheckBox
            // 
            resources.ApplyResources(this.showToolbarCheckBox, "LUo36WPJXh");
            this.showToolbarCheckBox.Checked = true;
            this.showToolbarCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showToolbarCheckBox.Name = "LUo36WPJXh";
            this.showToolbarCheckBox.UseVisualStyleBackColor = true;
            // 
            // displayLanguageCombo
            // 
            this.displayLanguageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.displayLanguageCombo.FormattingEnabled = true;
            this.displayLanguageCombo.Items.AddRange(new object[] { resources.GetString("nsFpYSAPs6.Items"), resources.GetString("nsFpYSAPs6.Items1"), resources.GetString("nsFpYSAPs6.Items2") });
            resources.ApplyResources(this.displayLanguageCombo, "nsFpYSAPs6");
            this.displayLanguageCombo.Name = "nsFpYSAPs6";
            // 
            // displayModeLabel
            // 
            resources.ApplyResources(this.displayModeLabel, "iBY3KsevZa");
            this.displayModeLabel.Name = "iBY3KsevZa";
            // 
            // displayThemeLabel
            // 
            resources.ApplyResources(this.displayThemeLabel, "AW03Fp9d4E");
            this.displayThemeLabel.Name = "AW03Fp9d4E";
            // 
            // displayLanguageLabel
            // 
            resources.ApplyResources(this.displayLanguageLabel, "zp838I0uDd");
            this.displayLanguageLabel.Name = "zp838I0uDd";
            // 
            // displayScaleTextBox
            // 
            resources.ApplyResources(this.displayScaleTextBox, "BKB3vxyXg3");
            this.displayScaleTextBox.Name = "BKB3vxyXg3";
            // 
            // displayScaleLabel
            // 
            resources.ApplyResources(this.displayScaleLabel, "tCq32UqU5c");
            this.displayScaleLabel.Name = "tCq32UqU5c";
            // 
            // fontGroupBox
            // 
            this.fontGroupBox.Controls.Add(this.fontSizeLabel);
            this.fontGroupBox.Controls.Add(this.fontFamilyCombo);
            this.fontGroupBox.Controls.Add(this.fontStyleCombo);
            this.fontGroupBox.Controls.Add(this.fontStyleLabel);
            resources.ApplyResources(this.fontGroupBox, "vqE3pirHZd");
            this.fontGroupBox.Name = "vqE3pirHZd";
            this.fontGroupBox.TabStop = false;
            // 
            // fontSizeLabel
            // 
            resources.ApplyResources(this.fontSizeLabel, "mve34nf9dr");
            this.fontSizeLabel.Name = "mve34nf9dr";
            // 
            // fontFamilyCombo
            // 
            this.fontFamilyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fontFamilyCombo.DropDownWidth = 27;
            this.fontFamilyCombo.Items.AddRange(new object[] { resources.GetString("WVj3DBbaLP.Items"), resources.GetString("WVj3DBbaLP.Items1"), resources.GetString("WVj3DBbaLP.Items2") });
            resources.ApplyResources(this.fontFamilyCombo, "WVj3DBbaLP");
            this.fontFamilyCombo.Name = "WVj3DBbaLP";
            // 
            // fontStyleCombo
            // 
            this.fontStyleCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fontStyleCombo.DropDownWidth = 218;
            this.fontStyleCombo.Items.AddRange(new object[] { resources.GetString("aPV3PdGJwc.Items"), resources.GetString("aPV3PdGJwc.Items1"), resources.GetString("aPV3PdGJwc.Items2") });
            resources.ApplyResources(this.fontStyleCombo, "aPV3PdGJwc");
            this.fontStyleCombo.Name = "aPV3PdGJwc";
            // 
            // fontStyleLabel
            // 
            resources.ApplyResources(this.fontStyleLabel, "phK33LhuPh");
            this.fontStyleLabel.Name = "phK33LhuPh";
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
            resources.ApplyResources(this.aboutTabPage, "QcO3cBwWg3");
            this.aboutTabPage.Name = "QcO3cBwWg3";
            this.aboutTabPage.UseVisualStyleBackColor = true;
            // 
            // aboutTitleLabel
            // 
            resources.ApplyResources(this.aboutTitleLabel, "r5w3kyTxgN");
            this.aboutTitleLabel.Name = "r5w3kyTxgN";
            // 
            // homepageLink
            // 
            resources.ApplyResources(this.homepageLink, "Awm3H78J0a");
            this.homepageLink.Name = "Awm3H78J0a";
            this.homepageLink.TabStop = true;
            this.homepageLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.homepageLink_LinkClicked);
            // 
            // supportLink
            // 
            resources.ApplyResources(this.supportLink, "elL3uBOlsv");
            this.supportLink.Name = "elL3uBOlsv";
            this.supportLink.TabStop = true;
            this.supportLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.supportLink_LinkClicked);
            // 
            // languageCombo
            // 
            this.languageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.languageCombo.FormattingEnabled = true;
            this.languageCombo.Items.AddRange(new object[] { resources.GetString("rhl3IYKtnu.Items"), resources.GetString("rhl3IYKtnu.Items1") });
            resources.ApplyResources(this.languageCombo, "rhl3IYKtnu");
            this.languageCombo.Name = "rhl3IYKtnu";
            this.languageCombo.SelectedIndexChanged += new System.EventHandler(this.languageCombo_SelectedIndexChanged);
            // 
            // languageLabel
            // 
            resources.ApplyResources(this.languageLabel, "U2h3ZOIZ3w");
            this.languageLabel.Name = "U2h3ZOIZ3w";
            // 
            // versionLabel
            // 
            resources.ApplyResources(this.versionLabel, "msG355spkM");
            this.versionLabel.Name = "msG355spkM";
            // 
            // licenseLink
            // 
            resources.ApplyResources(this.licenseLink, "nlc3EGAanS");
            this.licenseLink.Name = "nlc3EGAanS";
            this.licenseLink.TabStop = true;
            this.licenseLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.licenseLink_LinkClicked);
            // 
            // copyrightLabel
            // 
            resources.ApplyResources(this.copyrightLabel, "AFQ39ZlhKT");
            this.copyrightLabel.Name = "AFQ39ZlhKT";
            // 
            // creditsLabel
            // 
            resources.ApplyResources(this.creditsLabel, "oCfpgJsbDV");
            this.creditsLabel.Name = "oCfpgJsbDV";
            // 
            // aboutTextLabel
            // 
            resources.ApplyResources(this.aboutTextLabel, "nTV31snKGZ");
            this.aboutTextLabel.Name = "nTV31snKGZ";
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = global::MagicTable.Properties.Resources.GetLogo();
            resources.ApplyResources(this.logoPictureBox, "yGK3iOefGj");
            this.logoPictureBox.Name = "yGK3iOefGj";
            this.logoPictureBox.TabStop = false;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "Gnu3oKDJih");
            this.okButton.Name = "Gnu3oKDJih";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cRS3GJXZqi");
            this.cancelButton.Name = "cRS3GJXZqi";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "AbU3jtHLbg");
            this.applyButton.Name = "AbU3jtHLbg";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // helpButton
            // 
            resources.ApplyResources(this.helpButton, "qvMpfYMiju");
            this.helpButton.Name = "qvMpfYMiju";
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
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HDpCfjc8fZghL2w3m9";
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

        #endregion
    }
}
