namespace Configuration.Forms
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class ConfigurationForm : Form
    {
        public void InitializeComponent9()
        {
            var resources = new ComponentResourceManager(typeof(ConfigurationForm));
            mainTabControl = new TabControl();
            generalTabPage = new TabPage();
            identityGroupBox = new GroupBox();
            codeTextBox = new TextBox();
            skuTextBox = new TextBox();
            descriptionTextBox = new TextBox();
            codeLabel = new Label();
            skuLabel = new Label();
            descriptionLabel = new Label();
            detailsGroupBox = new GroupBox();
            detailNameTextBox = new TextBox();
            detailNoteTextBox = new TextBox();
            detailCodeTextBox = new TextBox();
            detailNoteLabel = new Label();
            detailCodeLabel = new Label();
            detailNameLabel = new Label();
            optionsGroupBox = new GroupBox();
            firstOptionCombo = new ComboBox();
            secondOptionCombo = new ComboBox();
            thirdOptionCombo = new ComboBox();
            firstOptionLabel = new Label();
            secondOptionLabel = new Label();
            thirdOptionLabel = new Label();
            settingsTabPage = new TabPage();
            autoSaveGroupBox = new GroupBox();
            autoSaveCheckBox = new CheckBox();
            notifyGroupBox = new GroupBox();
            notifyCheckBox = new CheckBox();
            displayGroupBox = new GroupBox();
            displayModeCombo = new ComboBox();
            displayThemeCombo = new ComboBox();
            showToolbarCheckBox = new CheckBox();
            displayLanguageCombo = new ComboBox();
            displayModeLabel = new Label();
            displayThemeLabel = new Label();
            displayLanguageLabel = new Label();
            displayScaleTextBox = new TextBox();
            displayScaleLabel = new Label();
            fontGroupBox = new GroupBox();
            fontSizeLabel = new Label();
            fontFamilyCombo = new ComboBox();
            fontStyleCombo = new ComboBox();
            fontStyleLabel = new Label();
            aboutTabPage = new TabPage();
            aboutTitleLabel = new Label();
            homepageLink = new LinkLabel();
            supportLink = new LinkLabel();
            languageCombo = new ComboBox();
            languageLabel = new Label();
            versionLabel = new Label();
            licenseLink = new LinkLabel();
            copyrightLabel = new Label();
            creditsLabel = new Label();
            aboutTextLabel = new Label();
            logoPictureBox = new PictureBox();
            okButton = new Button();
            cancelButton = new Button();
            applyButton = new Button();
            helpButton = new Button();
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
            ((ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.generalTabPage);
            this.mainTabControl.Controls.Add(this.settingsTabPage);
            this.mainTabControl.Controls.Add(this.aboutTabPage);
            resources.ApplyResources(this.mainTabControl, "GkycnXSByM");
            this.mainTabControl.Name = "PM03O7edpM";
            this.mainTabControl.SelectedIndex = 0;
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.identityGroupBox);
            this.generalTabPage.Controls.Add(this.detailsGroupBox);
            this.generalTabPage.Controls.Add(this.optionsGroupBox);
            resources.ApplyResources(this.generalTabPage, "NSCK2fT5bQ6BPg9Jesx");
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
            resources.ApplyResources(this.identityGroupBox, "G2bhqQk1Repz7haDEcv");
            this.identityGroupBox.Name = "GHE3efI2iO";
            this.identityGroupBox.TabStop = false;
            // 
            // codeTextBox
            // 
            resources.ApplyResources(this.codeTextBox, "UeAeBejCX");
            this.codeTextBox.Name = "pGw3hOpcr7";
            this.codeTextBox.TextChanged += this.codeTextBox_TextChanged;
            this.codeTextBox.Validating += this.codeTextBox_Validating;
            // 
            // skuTextBox
            // 
            resources.ApplyResources(this.skuTextBox, "kvaphavC0Q");
            this.skuTextBox.Name = "SKU3rifl42";
            this.skuTextBox.TextChanged += this.skuTextBox_TextChanged;
            this.skuTextBox.Validating += this.skuTextBox_Validating;
            // 
            // descriptionTextBox
            // 
            resources.ApplyResources(this.descriptionTextBox, "u0kEMVHP_");
            this.descriptionTextBox.Name = "FVO3RdkfMB";
            this.descriptionTextBox.TextChanged += this.descriptionTextBox_TextChanged;
            this.descriptionTextBox.Validating += this.descriptionTextBox_Validating;
            // 
            // codeLabel
            // 
            resources.ApplyResources(this.codeLabel, "NCiVWCBsVYxBvykfKO5");
            this.codeLabel.Name = "Ud7pqgCPMM";
            // 
            // skuLabel
            // 
            resources.ApplyResources(this.skuLabel, "Yodl1Fp9fHFa6Xn41W");
            this.skuLabel.Name = "sbZ3MV7A8q";
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "UsxxaLsgtk0A0g1Hxt");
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
            resources.ApplyResources(this.detailsGroupBox, "Y4hRs8JoCEp53RyOXYR");
            this.detailsGroupBox.Name = "g7F37xXA2J";
            this.detailsGroupBox.TabStop = false;
            // 
            // detailNameTextBox
            // 
            resources.ApplyResources(this.detailNameTextBox, "UCc9yZ9kX");
            this.detailNameTextBox.Name = "tJo3WTFV8K";
            // 
            // detailNoteTextBox
            // 
            resources.ApplyResources(this.detailNoteTextBox, "XDGRyP7sRH2");
            this.detailNoteTextBox.Name = "NhD3VuDYS0";
            this.detailNoteTextBox.TextChanged += this.detailNoteTextBox_TextChanged;
            this.detailNoteTextBox.Validating += this.detailNoteTextBox_Validating;
            // 
            // detailCodeTextBox
            // 
            resources.ApplyResources(this.detailCodeTextBox, "yhrWGNLRj");
            this.detailCodeTextBox.Name = "RCupsXCQJH";
            // 
            // detailNoteLabel
            // 
            resources.ApplyResources(this.detailNoteLabel, "sqa4lNG9tU7f6frtZuA");
            this.detailNoteLabel.Name = "W5r3bKLk9W";
            // 
            // detailCodeLabel
            // 
            resources.ApplyResources(this.detailCodeLabel, "PcYDOMkZHh07JBmkNYj");
            this.detailCodeLabel.Name = "jDY3XQYReM";
            // 
            // detailNameLabel
            // 
            resources.ApplyResources(this.detailNameLabel, "gxNJPUN5Gm2YlYJ2WWJ");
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
            resources.ApplyResources(this.optionsGroupBox, "j1CKp7dvGMy84AlXZEs");
            this.optionsGroupBox.Name = "aTp3lZFvQu";
            this.optionsGroupBox.TabStop = false;
            // 
            // firstOptionCombo
            // 
            this.firstOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.firstOptionCombo.FormattingEnabled = true;
            this.firstOptionCombo.Items.AddRange(new object[] {
        resources.GetString("mXf3NHu7qQ.Items"),
        resources.GetString("mXf3NHu7qQ.Items1")});
            resources.ApplyResources(this.firstOptionCombo, "mXf3NHu7qQ");
            this.firstOptionCombo.Name = "mXf3NHu7qQ";
            // 
            // secondOptionCombo
            // 
            this.secondOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.secondOptionCombo.FormattingEnabled = true;
            this.secondOptionCombo.Items.AddRange(new object[] {
        resources.GetString("h163JWQxCP.Items"),
        resources.GetString("h163JWQxCP.Items1")});
            resources.ApplyResources(this.secondOptionCombo, "h163JWQxCP");
            this.secondOptionCombo.Name = "h163JWQxCP";
            // 
            // thirdOptionCombo
            // 
            this.thirdOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.thirdOptionCombo.FormattingEnabled = true;
            this.thirdOptionCombo.Items.AddRange(new object[] {
        resources.GetString("WoL3UFc71m.Items"),
        resources.GetString("WoL3UFc71m.Items1"),
        resources.GetString("WoL3UFc71m.Items2")});
            resources.ApplyResources(this.thirdOptionCombo, "WoL3UFc71m");
            this.thirdOptionCombo.Name = "WoL3UFc71m";
            // 
            // firstOptionLabel
            // 
            resources.ApplyResources(this.firstOptionLabel, "fv7GmMyXuBB1T4uSKKB");
            this.firstOptionLabel.Name = "Axw3zlgeBg";
            // 
            // secondOptionLabel
            // 
            resources.ApplyResources(this.secondOptionLabel, "fVEuBCUMg48xvreMCYW");
            this.secondOptionLabel.Name = "qfh3dZ8GxH";
            // 
            // thirdOptionLabel
            // 
            resources.ApplyResources(this.thirdOptionLabel, "YhUoRc1KcHJxXjxdEBu");
            this.thirdOptionLabel.Name = "UNd3T8HCEb";
            // 
            // settingsTabPage
            // 
            this.settingsTabPage.Controls.Add(this.autoSaveGroupBox);
            this.settingsTabPage.Controls.Add(this.notifyGroupBox);
            this.settingsTabPage.Controls.Add(this.displayGroupBox);
            this.settingsTabPage.Controls.Add(this.fontGroupBox);
            resources.ApplyResources(this.settingsTabPage, "mJMUBDrSfJWe0LonU7w");
            this.settingsTabPage.Name = "kpr3ymLaR5";
            this.settingsTabPage.UseVisualStyleBackColor = true;
            // 
            // autoSaveGroupBox
            // 
            this.autoSaveGroupBox.Controls.Add(this.autoSaveCheckBox);
            resources.ApplyResources(this.autoSaveGroupBox, "DLy1En6gDjaWekcBVvI");
            this.autoSaveGroupBox.Name = "Wyr3Ap9gWI";
            this.autoSaveGroupBox.TabStop = false;
            // 
            // autoSaveCheckBox
            // 
            resources.ApplyResources(this.autoSaveCheckBox, "HFJi3_Dmqm5g4UIe52l");
            this.autoSaveCheckBox.Name = "a0d3mTqcL2";
            this.autoSaveCheckBox.UseVisualStyleBackColor = true;
            // 
            // notifyGroupBox
            // 
            this.notifyGroupBox.Controls.Add(this.notifyCheckBox);
            resources.ApplyResources(this.notifyGroupBox, "sRjdLNCx4JSlVNhTUsY");
            this.notifyGroupBox.Name = "vub30lHgD7";
            this.notifyGroupBox.TabStop = false;
            // 
            // notifyCheckBox
            // 
            resources.ApplyResources(this.notifyCheckBox, "cMrFbH4Q7");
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
            resources.ApplyResources(this.displayGroupBox, "E3EPc8xwBpHmKhaL0Bo");
            this.displayGroupBox.Name = "RlR3tnxhFo";
            this.displayGroupBox.TabStop = false;
            // 
            // displayModeCombo
            // 
            this.displayModeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.displayModeCombo.FormattingEnabled = true;
            this.displayModeCombo.Items.AddRange(new object[] {
        resources.GetString("SLN3wOddw6.Items"),
        resources.GetString("SLN3wOddw6.Items1"),
        resources.GetString("SLN3wOddw6.Items2"),
        resources.GetString("SLN3wOddw6.Items3")});
            resources.ApplyResources(this.displayModeCombo, "SLN3wOddw6");
            this.displayModeCombo.Name = "SLN3wOddw6";
            // 
            // displayThemeCombo
            // 
            this.displayThemeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.displayThemeCombo.FormattingEnabled = true;
            this.displayThemeCombo.Items.AddRange(new object[] {
        resources.GetString("vJc3LcEq2w.Items"),
        resources.GetString("vJc3LcEq2w.Items1"),
        resources.GetString("vJc3LcEq2w.Items2")});
            resources.ApplyResources(this.displayThemeCombo, "vJc3LcEq2w");
            this.displayThemeCombo.Name = "vJc3LcEq2w";
            // 
            // showToolbarCheckBox
            // 
            resources.ApplyResources(this.showToolbarCheckBox, "H36wPdqNYH0JPlboMy7");
            this.showToolbarCheckBox.Checked = true;
            this.showToolbarCheckBox.CheckState = CheckState.Checked;
            this.showToolbarCheckBox.Name = "LUo36WPJXh";
            this.showToolbarCheckBox.UseVisualStyleBackColor = true;
            // 
            // displayLanguageCombo
            // 
            this.displayLanguageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.displayLanguageCombo.FormattingEnabled = true;
            this.displayLanguageCombo.Items.AddRange(new object[] {
        resources.GetString("nsFpYSAPs6.Items"),
        resources.GetString("nsFpYSAPs6.Items1"),
        resources.GetString("nsFpYSAPs6.Items2")});
            resources.ApplyResources(this.displayLanguageCombo, "nsFpYSAPs6");
            this.displayLanguageCombo.Name = "nsFpYSAPs6";
            // 
            // displayModeLabel
            // 
            resources.ApplyResources(this.displayModeLabel, "jfZVQ47RK");
            this.displayModeLabel.Name = "iBY3KsevZa";
            // 
            // displayThemeLabel
            // 
            resources.ApplyResources(this.displayThemeLabel, "QqbbjQaIvZbOhRf1ls8");
            this.displayThemeLabel.Name = "AW03Fp9d4E";
            // 
            // displayLanguageLabel
            // 
            resources.ApplyResources(this.displayLanguageLabel, "rHWMB95a9o0LneOUxP5");
            this.displayLanguageLabel.Name = "zp838I0uDd";
            // 
            // displayScaleTextBox
            // 
            resources.ApplyResources(this.displayScaleTextBox, "BxVApk32YDscLMdnJqW");
            this.displayScaleTextBox.Name = "BKB3vxyXg3";
            // 
            // displayScaleLabel
            // 
            resources.ApplyResources(this.displayScaleLabel, "IYqfIVQFsnwH8lB7Tf4");
            this.displayScaleLabel.Name = "tCq32UqU5c";
            // 
            // fontGroupBox
            // 
            this.fontGroupBox.Controls.Add(this.fontSizeLabel);
            this.fontGroupBox.Controls.Add(this.fontFamilyCombo);
            this.fontGroupBox.Controls.Add(this.fontStyleCombo);
            this.fontGroupBox.Controls.Add(this.fontStyleLabel);
            resources.ApplyResources(this.fontGroupBox, "mBO963xgfqXCBPb_eqN");
            this.fontGroupBox.Name = "vqE3pirHZd";
            this.fontGroupBox.TabStop = false;
            // 
            // fontSizeLabel
            // 
            resources.ApplyResources(this.fontSizeLabel, "sMC0poSqA");
            this.fontSizeLabel.Name = "mve34nf9dr";
            // 
            // fontFamilyCombo
            // 
            this.fontFamilyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fontFamilyCombo.DropDownWidth = 56;
            this.fontFamilyCombo.Items.AddRange(new object[] {
        resources.GetString("WVj3DBbaLP.Items"),
        resources.GetString("WVj3DBbaLP.Items1"),
        resources.GetString("WVj3DBbaLP.Items2")});
            resources.ApplyResources(this.fontFamilyCombo, "WVj3DBbaLP");
            this.fontFamilyCombo.Name = "WVj3DBbaLP";
            // 
            // fontStyleCombo
            // 
            this.fontStyleCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fontStyleCombo.DropDownWidth = 43;
            this.fontStyleCombo.Items.AddRange(new object[] {
        resources.GetString("aPV3PdGJwc.Items"),
        resources.GetString("aPV3PdGJwc.Items1"),
        resources.GetString("aPV3PdGJwc.Items2")});
            resources.ApplyResources(this.fontStyleCombo, "aPV3PdGJwc");
            this.fontStyleCombo.Name = "aPV3PdGJwc";
            // 
            // fontStyleLabel
            // 
            resources.ApplyResources(this.fontStyleLabel, "macxWcN3h");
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
            resources.ApplyResources(this.aboutTabPage, "FBmbNKR7ltdqpFUu9sq");
            this.aboutTabPage.Name = "QcO3cBwWg3";
            this.aboutTabPage.UseVisualStyleBackColor = true;
            // 
            // aboutTitleLabel
            // 
            resources.ApplyResources(this.aboutTitleLabel, "GltjBNu8SoJUkcAy8n5");
            this.aboutTitleLabel.Name = "r5w3kyTxgN";
            // 
            // homepageLink
            // 
            resources.ApplyResources(this.homepageLink, "dMD5gp1URC2a5ip6tkD");
            this.homepageLink.Name = "Awm3H78J0a";
            this.homepageLink.TabStop = true;
            this.homepageLink.LinkClicked += this.homepageLink_LinkClicked;
            // 
            // supportLink
            // 
            resources.ApplyResources(this.supportLink, "lJQJLwNBESupzwpAJM8");
            this.supportLink.Name = "elL3uBOlsv";
            this.supportLink.TabStop = true;
            this.supportLink.LinkClicked += this.supportLink_LinkClicked;
            // 
            // languageCombo
            // 
            this.languageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.languageCombo.FormattingEnabled = true;
            this.languageCombo.Items.AddRange(new object[] {
        resources.GetString("rhl3IYKtnu.Items"),
        resources.GetString("rhl3IYKtnu.Items1")});
            resources.ApplyResources(this.languageCombo, "rhl3IYKtnu");
            this.languageCombo.Name = "rhl3IYKtnu";
            this.languageCombo.SelectedIndexChanged += this.languageCombo_SelectedIndexChanged;
            // 
            // languageLabel
            // 
            resources.ApplyResources(this.languageLabel, "TZTQMW2fv5nkZHfaRW3");
            this.languageLabel.Name = "U2h3ZOIZ3w";
            // 
            // versionLabel
            // 
            resources.ApplyResources(this.versionLabel, "c1cR8w8loTN5sPML00n");
            this.versionLabel.Name = "msG355spkM";
            // 
            // licenseLink
            // 
            resources.ApplyResources(this.licenseLink, "vacYgp1NSZ9cWZLLNvj");
            this.licenseLink.Name = "nlc3EGAanS";
            this.licenseLink.TabStop = true;
            this.licenseLink.LinkClicked += this.licenseLink_LinkClicked;
            // 
            // copyrightLabel
            // 
            resources.ApplyResources(this.copyrightLabel, "uu1uQwjKpiSccl0JM5U");
            this.copyrightLabel.Name = "AFQ39ZlhKT";
            // 
            // creditsLabel
            // 
            resources.ApplyResources(this.creditsLabel, "C6Z3HHuRXIbLp1lPINW");
            this.creditsLabel.Name = "oCfpgJsbDV";
            // 
            // aboutTextLabel
            // 
            resources.ApplyResources(this.aboutTextLabel, "jYxadLhybLCBINTtSU8");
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
            resources.ApplyResources(this.okButton, "Sl7hWIiNGR73I1Ch0k0");
            this.okButton.Name = "Gnu3oKDJih";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += this.okButton_Click;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "HLWYbToyoR");
            this.cancelButton.Name = "cRS3GJXZqi";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += this.cancelButton_Click;
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "lLJuWNzsfi");
            this.applyButton.Name = "AbU3jtHLbg";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += this.applyButton_Click;
            // 
            // helpButton
            // 
            resources.ApplyResources(this.helpButton, "eoY2ce33eg");
            this.helpButton.Name = "qvMpfYMiju";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += this.helpButton_Click;
            // 
            // form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.mainTabControl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form";
            this.FormClosing += this.ConfigurationForm_FormClosing;
            this.Load += this.ConfigurationForm_Load;
            this.KeyDown += this.ConfigurationForm_KeyDown;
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
            ((ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private TabControl mainTabControl;
        private TabPage generalTabPage;
        private GroupBox identityGroupBox;
        private TextBox codeTextBox;
        private TextBox skuTextBox;
        private TextBox descriptionTextBox;
        private Label codeLabel;
        private Label skuLabel;
        private Label descriptionLabel;
        private GroupBox detailsGroupBox;
        private TextBox detailNameTextBox;
        private TextBox detailNoteTextBox;
        private TextBox detailCodeTextBox;
        private Label detailNoteLabel;
        private Label detailCodeLabel;
        private Label detailNameLabel;
        private GroupBox optionsGroupBox;
        private ComboBox firstOptionCombo;
        private ComboBox secondOptionCombo;
        private ComboBox thirdOptionCombo;
        private Label firstOptionLabel;
        private Label secondOptionLabel;
        private Label thirdOptionLabel;
        private TabPage settingsTabPage;
        private GroupBox autoSaveGroupBox;
        private CheckBox autoSaveCheckBox;
        private GroupBox notifyGroupBox;
        private CheckBox notifyCheckBox;
        private GroupBox displayGroupBox;
        private ComboBox displayModeCombo;
        private ComboBox displayThemeCombo;
        private CheckBox showToolbarCheckBox;
        private ComboBox displayLanguageCombo;
        private Label displayModeLabel;
        private Label displayThemeLabel;
        private Label displayLanguageLabel;
        private TextBox displayScaleTextBox;
        private Label displayScaleLabel;
        private GroupBox fontGroupBox;
        private Label fontSizeLabel;
        private ComboBox fontFamilyCombo;
        private ComboBox fontStyleCombo;
        private Label fontStyleLabel;
        private TabPage aboutTabPage;
        private Label aboutTitleLabel;
        private LinkLabel homepageLink;
        private LinkLabel supportLink;
        private ComboBox languageCombo;
        private Label languageLabel;
        private Label versionLabel;
        private LinkLabel licenseLink;
        private Label copyrightLabel;
        private Label creditsLabel;
        private Label aboutTextLabel;
        private PictureBox logoPictureBox;
        private Button okButton;
        private Button cancelButton;
        private Button applyButton;
        private Button helpButton;
    }
}
