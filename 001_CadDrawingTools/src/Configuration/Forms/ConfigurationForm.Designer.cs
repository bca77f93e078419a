using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web.Services;
using System.Windows.Forms;
using MagicTable;

namespace Configuration.Forms
{
	public partial class ConfigurationForm : Form
	{
		public void InitializeComponent()
		{
			if (global::FeatureFlags.FeatureGate.IsBlocked(788))
			{
				return;
			}
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigurationForm));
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
			mainTabControl.SuspendLayout();
			generalTabPage.SuspendLayout();
			identityGroupBox.SuspendLayout();
			detailsGroupBox.SuspendLayout();
			optionsGroupBox.SuspendLayout();
			settingsTabPage.SuspendLayout();
			autoSaveGroupBox.SuspendLayout();
			notifyGroupBox.SuspendLayout();
			displayGroupBox.SuspendLayout();
			fontGroupBox.SuspendLayout();
			aboutTabPage.SuspendLayout();
			((ISupportInitialize)logoPictureBox).BeginInit();
			SuspendLayout();
			mainTabControl.Controls.Add(generalTabPage);
			mainTabControl.Controls.Add(settingsTabPage);
			mainTabControl.Controls.Add(aboutTabPage);
			resources.ApplyResources(mainTabControl, TabControlKey(global::FeatureFlags.FeatureGate.GetString(10996)));
			mainTabControl.Name = global::FeatureFlags.FeatureGate.GetString(1268);
			mainTabControl.SelectedIndex = 0;
			generalTabPage.Controls.Add(identityGroupBox);
			generalTabPage.Controls.Add(detailsGroupBox);
			generalTabPage.Controls.Add(optionsGroupBox);
			resources.ApplyResources(generalTabPage, BasicTabPageKey(global::FeatureFlags.FeatureGate.GetString(11048)));
			generalTabPage.Name = global::FeatureFlags.FeatureGate.GetString(1336);
			generalTabPage.UseVisualStyleBackColor = true;
			identityGroupBox.Controls.Add(codeTextBox);
			identityGroupBox.Controls.Add(skuTextBox);
			identityGroupBox.Controls.Add(descriptionTextBox);
			identityGroupBox.Controls.Add(codeLabel);
			identityGroupBox.Controls.Add(skuLabel);
			identityGroupBox.Controls.Add(descriptionLabel);
			resources.ApplyResources(identityGroupBox, ConnectionGroupBoxKey());
			identityGroupBox.Name = global::FeatureFlags.FeatureGate.GetString(1352);
			identityGroupBox.TabStop = false;
			resources.ApplyResources(codeTextBox, HostTextBoxKey(global::FeatureFlags.FeatureGate.GetString(11100)));
			codeTextBox.Name = global::FeatureFlags.FeatureGate.GetString(1436);
			codeTextBox.TextChanged += new EventHandler(codeTextBox_TextChanged);
			codeTextBox.Validating += new CancelEventHandler(codeTextBox_Validating);
			resources.ApplyResources(skuTextBox, UserTextBoxKey());
			skuTextBox.Name = global::FeatureFlags.FeatureGate.GetString(1452);
			skuTextBox.TextChanged += new EventHandler(skuTextBox_TextChanged);
			skuTextBox.Validating += new CancelEventHandler(skuTextBox_Validating);
			resources.ApplyResources(descriptionTextBox, PasswordTextBoxKey());
			descriptionTextBox.Name = global::FeatureFlags.FeatureGate.GetString(1536);
			descriptionTextBox.TextChanged += new EventHandler(descriptionTextBox_TextChanged);
			descriptionTextBox.Validating += new CancelEventHandler(descriptionTextBox_Validating);
			resources.ApplyResources(codeLabel, HostLabelKey());
			codeLabel.Name = global::FeatureFlags.FeatureGate.GetString(1620);
			resources.ApplyResources(skuLabel, UserLabelKey());
			skuLabel.Name = global::FeatureFlags.FeatureGate.GetString(1704);
			resources.ApplyResources(descriptionLabel, PasswordLabelKey(global::FeatureFlags.FeatureGate.GetString(11168)));
			descriptionLabel.Name = global::FeatureFlags.FeatureGate.GetString(1720);
			detailsGroupBox.Controls.Add(detailNameTextBox);
			detailsGroupBox.Controls.Add(detailNoteTextBox);
			detailsGroupBox.Controls.Add(detailCodeTextBox);
			detailsGroupBox.Controls.Add(detailNoteLabel);
			detailsGroupBox.Controls.Add(detailCodeLabel);
			detailsGroupBox.Controls.Add(detailNameLabel);
			resources.ApplyResources(detailsGroupBox, OutputGroupBoxKey(global::FeatureFlags.FeatureGate.GetString(11260)));
			detailsGroupBox.Name = global::FeatureFlags.FeatureGate.GetString(1788);
			detailsGroupBox.TabStop = false;
			resources.ApplyResources(detailNameTextBox, FileNameTextBoxKey(global::FeatureFlags.FeatureGate.GetString(11312)));
			detailNameTextBox.Name = global::FeatureFlags.FeatureGate.GetString(1806);
			resources.ApplyResources(detailNoteTextBox, FolderTextBoxKey(global::FeatureFlags.FeatureGate.GetString(11380)));
			detailNoteTextBox.Name = global::FeatureFlags.FeatureGate.GetString(1824);
			detailNoteTextBox.TextChanged += new EventHandler(detailNoteTextBox_TextChanged);
			detailNoteTextBox.Validating += new CancelEventHandler(detailNoteTextBox_Validating);
			resources.ApplyResources(detailCodeTextBox, SheetNameTextBoxKey(global::FeatureFlags.FeatureGate.GetString(11448)));
			detailCodeTextBox.Name = global::FeatureFlags.FeatureGate.GetString(1842);
			resources.ApplyResources(detailNoteLabel, FileNameLabelKey(global::FeatureFlags.FeatureGate.GetString(11500)));
			detailNoteLabel.Name = global::FeatureFlags.FeatureGate.GetString(1928);
			resources.ApplyResources(detailCodeLabel, FolderLabelKey());
			detailCodeLabel.Name = global::FeatureFlags.FeatureGate.GetString(1946);
			resources.ApplyResources(detailNameLabel, SheetNameLabelKey());
			detailNameLabel.Name = global::FeatureFlags.FeatureGate.GetString(2016);
			optionsGroupBox.Controls.Add(firstOptionCombo);
			optionsGroupBox.Controls.Add(secondOptionCombo);
			optionsGroupBox.Controls.Add(thirdOptionCombo);
			optionsGroupBox.Controls.Add(firstOptionLabel);
			optionsGroupBox.Controls.Add(secondOptionLabel);
			optionsGroupBox.Controls.Add(thirdOptionLabel);
			resources.ApplyResources(optionsGroupBox, OptionsGroupBoxKey(global::FeatureFlags.FeatureGate.GetString(11568)));
			optionsGroupBox.Name = global::FeatureFlags.FeatureGate.GetString(2062);
			optionsGroupBox.TabStop = false;
			firstOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			firstOptionCombo.FormattingEnabled = true;
			firstOptionCombo.Items.AddRange(new object[] { resources.GetString(FlagItem1Key()), resources.GetString(FlagItem2Key(global::FeatureFlags.FeatureGate.GetString(11596))) });
			resources.ApplyResources(firstOptionCombo, FlagComboBoxKey());
			firstOptionCombo.Name = global::FeatureFlags.FeatureGate.GetString(2132);
			secondOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			secondOptionCombo.FormattingEnabled = true;
			secondOptionCombo.Items.AddRange(new object[] { resources.GetString(RankModeItem1Key()), resources.GetString(RankModeItem2Key()) });
			resources.ApplyResources(secondOptionCombo, RankModeComboBoxKey());
			secondOptionCombo.Name = global::FeatureFlags.FeatureGate.GetString(2334);
			thirdOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			thirdOptionCombo.FormattingEnabled = true;
			thirdOptionCombo.Items.AddRange(new object[] { resources.GetString(LanguageItem1Key()), resources.GetString(LanguageItem2Key()), resources.GetString(LanguageItem3Key(global::FeatureFlags.FeatureGate.GetString(11664))) });
			resources.ApplyResources(thirdOptionCombo, LanguageComboBoxKey(global::FeatureFlags.FeatureGate.GetString(11732)));
			thirdOptionCombo.Name = global::FeatureFlags.FeatureGate.GetString(2352);
			resources.ApplyResources(firstOptionLabel, FlagLabelKey());
			firstOptionLabel.Name = global::FeatureFlags.FeatureGate.GetString(2422);
			resources.ApplyResources(secondOptionLabel, RankModeLabelKey());
			secondOptionLabel.Name = global::FeatureFlags.FeatureGate.GetString(2440);
			resources.ApplyResources(thirdOptionLabel, LanguageLabelKey(global::FeatureFlags.FeatureGate.GetString(11800)));
			thirdOptionLabel.Name = global::FeatureFlags.FeatureGate.GetString(2526);
			settingsTabPage.Controls.Add(autoSaveGroupBox);
			settingsTabPage.Controls.Add(notifyGroupBox);
			settingsTabPage.Controls.Add(displayGroupBox);
			settingsTabPage.Controls.Add(fontGroupBox);
			resources.ApplyResources(settingsTabPage, LayoutTabPageKey(global::FeatureFlags.FeatureGate.GetString(11868)));
			settingsTabPage.Name = global::FeatureFlags.FeatureGate.GetString(2596);
			settingsTabPage.UseVisualStyleBackColor = true;
			autoSaveGroupBox.Controls.Add(autoSaveCheckBox);
			resources.ApplyResources(autoSaveGroupBox, ExtraGroupBox1Key(global::FeatureFlags.FeatureGate.GetString(11920)));
			autoSaveGroupBox.Name = global::FeatureFlags.FeatureGate.GetString(2642);
			autoSaveGroupBox.TabStop = false;
			resources.ApplyResources(autoSaveCheckBox, ExtraCheckBox1Key());
			autoSaveCheckBox.Name = global::FeatureFlags.FeatureGate.GetString(2660);
			autoSaveCheckBox.UseVisualStyleBackColor = true;
			notifyGroupBox.Controls.Add(notifyCheckBox);
			resources.ApplyResources(notifyGroupBox, ExtraGroupBox2Key(global::FeatureFlags.FeatureGate.GetString(11948)));
			notifyGroupBox.Name = global::FeatureFlags.FeatureGate.GetString(2706);
			notifyGroupBox.TabStop = false;
			resources.ApplyResources(notifyCheckBox, ExtraCheckBox2Key());
			notifyCheckBox.Name = global::FeatureFlags.FeatureGate.GetString(2724);
			notifyCheckBox.UseVisualStyleBackColor = true;
			displayGroupBox.Controls.Add(displayModeCombo);
			displayGroupBox.Controls.Add(displayThemeCombo);
			displayGroupBox.Controls.Add(showToolbarCheckBox);
			displayGroupBox.Controls.Add(displayLanguageCombo);
			displayGroupBox.Controls.Add(displayModeLabel);
			displayGroupBox.Controls.Add(displayThemeLabel);
			displayGroupBox.Controls.Add(displayLanguageLabel);
			displayGroupBox.Controls.Add(displayScaleTextBox);
			displayGroupBox.Controls.Add(displayScaleLabel);
			resources.ApplyResources(displayGroupBox, TextGroupBoxKey(global::FeatureFlags.FeatureGate.GetString(11976)));
			displayGroupBox.Name = global::FeatureFlags.FeatureGate.GetString(2742);
			displayGroupBox.TabStop = false;
			displayModeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			displayModeCombo.FormattingEnabled = true;
			displayModeCombo.Items.AddRange(new object[] { resources.GetString(UsageItem1Key(global::FeatureFlags.FeatureGate.GetString(12028))), resources.GetString(UsageItem2Key(global::FeatureFlags.FeatureGate.GetString(12120))), resources.GetString(UsageItem3Key()), resources.GetString(UsageItem4Key(global::FeatureFlags.FeatureGate.GetString(12212))) });
			resources.ApplyResources(displayModeCombo, UsageComboBoxKey());
			displayModeCombo.Name = global::FeatureFlags.FeatureGate.GetString(3036);
			displayThemeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			displayThemeCombo.FormattingEnabled = true;
			displayThemeCombo.Items.AddRange(new object[] { resources.GetString(OrientationItem1Key()), resources.GetString(OrientationItem2Key()), resources.GetString(OrientationItem3Key()) });
			resources.ApplyResources(displayThemeCombo, OrientationComboBoxKey());
			displayThemeCombo.Name = global::FeatureFlags.FeatureGate.GetString(3214);
			resources.ApplyResources(showToolbarCheckBox, TextCheckBoxKey());
			showToolbarCheckBox.Checked = true;
			showToolbarCheckBox.CheckState = CheckState.Checked;
			showToolbarCheckBox.Name = global::FeatureFlags.FeatureGate.GetString(3300);
			showToolbarCheckBox.UseVisualStyleBackColor = true;
			displayLanguageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			displayLanguageCombo.FormattingEnabled = true;
			displayLanguageCombo.Items.AddRange(new object[] { resources.GetString(AlignmentItem1Key()), resources.GetString(AlignmentItem2Key()), resources.GetString(AlignmentItem3Key()) });
			resources.ApplyResources(displayLanguageCombo, AlignmentComboBoxKey());
			displayLanguageCombo.Name = global::FeatureFlags.FeatureGate.GetString(3386);
			resources.ApplyResources(displayModeLabel, UsageLabelKey(global::FeatureFlags.FeatureGate.GetString(12304)));
			displayModeLabel.Name = global::FeatureFlags.FeatureGate.GetString(3404);
			resources.ApplyResources(displayThemeLabel, OrientationLabelKey());
			displayThemeLabel.Name = global::FeatureFlags.FeatureGate.GetString(3422);
			resources.ApplyResources(displayLanguageLabel, AlignmentLabelKey());
			displayLanguageLabel.Name = global::FeatureFlags.FeatureGate.GetString(3440);
			resources.ApplyResources(displayScaleTextBox, SizeTextBoxKey());
			displayScaleTextBox.Name = global::FeatureFlags.FeatureGate.GetString(3550);
			resources.ApplyResources(displayScaleLabel, SizeLabelKey());
			displayScaleLabel.Name = global::FeatureFlags.FeatureGate.GetString(3568);
			fontGroupBox.Controls.Add(fontSizeLabel);
			fontGroupBox.Controls.Add(fontFamilyCombo);
			fontGroupBox.Controls.Add(fontStyleCombo);
			fontGroupBox.Controls.Add(fontStyleLabel);
			resources.ApplyResources(fontGroupBox, PositionGroupBoxKey(global::FeatureFlags.FeatureGate.GetString(12396)));
			fontGroupBox.Name = global::FeatureFlags.FeatureGate.GetString(3638);
			fontGroupBox.TabStop = false;
			resources.ApplyResources(fontSizeLabel, VerticalPositionLabelKey(global::FeatureFlags.FeatureGate.GetString(12448)));
			fontSizeLabel.Name = global::FeatureFlags.FeatureGate.GetString(3656);
			fontFamilyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			fontFamilyCombo.DropDownWidth = 79;
			fontFamilyCombo.Items.AddRange(new object[] { resources.GetString(VerticalPositionItem1Key()), resources.GetString(VerticalPositionItem2Key()), resources.GetString(VerticalPositionItem3Key()) });
			resources.ApplyResources(fontFamilyCombo, VerticalPositionComboBoxKey());
			fontFamilyCombo.Name = global::FeatureFlags.FeatureGate.GetString(3794);
			fontStyleCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			fontStyleCombo.DropDownWidth = 47;
			fontStyleCombo.Items.AddRange(new object[] { resources.GetString(HorizontalPositionItem1Key(global::FeatureFlags.FeatureGate.GetString(12500))), resources.GetString(HorizontalPositionItem2Key()), resources.GetString(HorizontalPositionItem3Key()) });
			resources.ApplyResources(fontStyleCombo, HorizontalPositionComboBoxKey());
			fontStyleCombo.Name = global::FeatureFlags.FeatureGate.GetString(3932);
			resources.ApplyResources(fontStyleLabel, HorizontalPositionLabelKey());
			fontStyleLabel.Name = global::FeatureFlags.FeatureGate.GetString(4002);
			aboutTabPage.Controls.Add(aboutTitleLabel);
			aboutTabPage.Controls.Add(homepageLink);
			aboutTabPage.Controls.Add(supportLink);
			aboutTabPage.Controls.Add(languageCombo);
			aboutTabPage.Controls.Add(languageLabel);
			aboutTabPage.Controls.Add(versionLabel);
			aboutTabPage.Controls.Add(licenseLink);
			aboutTabPage.Controls.Add(copyrightLabel);
			aboutTabPage.Controls.Add(creditsLabel);
			aboutTabPage.Controls.Add(aboutTextLabel);
			aboutTabPage.Controls.Add(logoPictureBox);
			resources.ApplyResources(aboutTabPage, PrintTabPageKey(global::FeatureFlags.FeatureGate.GetString(12568)));
			aboutTabPage.Name = global::FeatureFlags.FeatureGate.GetString(4072);
			aboutTabPage.UseVisualStyleBackColor = true;
			resources.ApplyResources(aboutTitleLabel, InfoLabel1Key());
			aboutTitleLabel.Name = global::FeatureFlags.FeatureGate.GetString(4090);
			resources.ApplyResources(homepageLink, FontLinkLabelKey());
			homepageLink.Name = global::FeatureFlags.FeatureGate.GetString(4160);
			homepageLink.TabStop = true;
			homepageLink.LinkClicked += new LinkLabelLinkClickedEventHandler(homepageLink_LinkClicked);
			resources.ApplyResources(supportLink, BlogLinkLabelKey());
			supportLink.Name = global::FeatureFlags.FeatureGate.GetString(4178);
			supportLink.TabStop = true;
			supportLink.LinkClicked += new LinkLabelLinkClickedEventHandler(supportLink_LinkClicked);
			languageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			languageCombo.FormattingEnabled = true;
			languageCombo.Items.AddRange(new object[] { resources.GetString(PaperSizeItem1Key()), resources.GetString(PaperSizeItem2Key()) });
			resources.ApplyResources(languageCombo, PaperSizeComboBoxKey());
			languageCombo.Name = global::FeatureFlags.FeatureGate.GetString(4288);
			languageCombo.SelectedIndexChanged += new EventHandler(languageCombo_SelectedIndexChanged);
			resources.ApplyResources(languageLabel, PaperSizeLabelKey());
			languageLabel.Name = global::FeatureFlags.FeatureGate.GetString(4306);
			resources.ApplyResources(versionLabel, InfoLabel2Key(global::FeatureFlags.FeatureGate.GetString(12620)));
			versionLabel.Name = global::FeatureFlags.FeatureGate.GetString(4352);
			resources.ApplyResources(licenseLink, SourceLinkLabelKey(global::FeatureFlags.FeatureGate.GetString(12648)));
			licenseLink.Name = global::FeatureFlags.FeatureGate.GetString(4398);
			licenseLink.TabStop = true;
			licenseLink.LinkClicked += new LinkLabelLinkClickedEventHandler(licenseLink_LinkClicked);
			resources.ApplyResources(copyrightLabel, InfoLabel3Key(global::FeatureFlags.FeatureGate.GetString(12676)));
			copyrightLabel.Name = global::FeatureFlags.FeatureGate.GetString(4416);
			resources.ApplyResources(creditsLabel, InfoLabel4Key(global::FeatureFlags.FeatureGate.GetString(12728)));
			creditsLabel.Name = global::FeatureFlags.FeatureGate.GetString(4486);
			resources.ApplyResources(aboutTextLabel, InfoLabel5Key());
			aboutTextLabel.Name = global::FeatureFlags.FeatureGate.GetString(4504);
			logoPictureBox.Image = MagicTable.Properties.Resources.GetLogo();
			resources.ApplyResources(logoPictureBox, PreviewPictureBoxKey(global::FeatureFlags.FeatureGate.GetString(12780)));
			logoPictureBox.Name = global::FeatureFlags.FeatureGate.GetString(4522);
			logoPictureBox.TabStop = false;
			resources.ApplyResources(okButton, SaveButtonKey());
			okButton.Name = global::FeatureFlags.FeatureGate.GetString(4592);
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += new EventHandler(okButton_Click);
			resources.ApplyResources(cancelButton, CloseButtonKey());
			cancelButton.Name = global::FeatureFlags.FeatureGate.GetString(4638);
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Click += new EventHandler(cancelButton_Click);
			resources.ApplyResources(applyButton, RunButtonKey());
			applyButton.Name = global::FeatureFlags.FeatureGate.GetString(4708);
			applyButton.UseVisualStyleBackColor = true;
			applyButton.Click += new EventHandler(applyButton_Click);
			resources.ApplyResources(helpButton, LicenseButtonKey(global::FeatureFlags.FeatureGate.GetString(12808)));
			helpButton.Name = global::FeatureFlags.FeatureGate.GetString(4726);
			helpButton.UseVisualStyleBackColor = true;
			helpButton.Click += new EventHandler(helpButton_Click);
			resources.ApplyResources(this, FormKey());
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(helpButton);
			Controls.Add(applyButton);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			Controls.Add(mainTabControl);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = global::FeatureFlags.FeatureGate.GetString(4744);
			FormClosing += new FormClosingEventHandler(ConfigurationForm_FormClosing);
			Load += new EventHandler(ConfigurationForm_Load);
			KeyDown += new KeyEventHandler(ConfigurationForm_KeyDown);
			mainTabControl.ResumeLayout(false);
			generalTabPage.ResumeLayout(false);
			identityGroupBox.ResumeLayout(false);
			identityGroupBox.PerformLayout();
			detailsGroupBox.ResumeLayout(false);
			detailsGroupBox.PerformLayout();
			optionsGroupBox.ResumeLayout(false);
			optionsGroupBox.PerformLayout();
			settingsTabPage.ResumeLayout(false);
			autoSaveGroupBox.ResumeLayout(false);
			autoSaveGroupBox.PerformLayout();
			notifyGroupBox.ResumeLayout(false);
			notifyGroupBox.PerformLayout();
			displayGroupBox.ResumeLayout(false);
			displayGroupBox.PerformLayout();
			fontGroupBox.ResumeLayout(false);
			fontGroupBox.PerformLayout();
			aboutTabPage.ResumeLayout(false);
			aboutTabPage.PerformLayout();
			((ISupportInitialize)logoPictureBox).EndInit();
			ResumeLayout(false);
		}

		private string BasicTabPageKey(string a) { return a; }
		private string ConnectionGroupBoxKey() { return global::FeatureFlags.FeatureGate.GetString(97560); }
		private string HostTextBoxKey(string a) { return a; }
		private string UserTextBoxKey() { return global::FeatureFlags.FeatureGate.GetString(97564); }
		private string PasswordTextBoxKey() { return global::FeatureFlags.FeatureGate.GetString(97568); }
		private string HostLabelKey() { return global::FeatureFlags.FeatureGate.GetString(97572); }
		private string UserLabelKey() { return global::FeatureFlags.FeatureGate.GetString(97576); }
		private string PasswordLabelKey(string a) { return a; }
		private string OutputGroupBoxKey(string a) { return a; }
		private string FileNameTextBoxKey(string a) { return a; }
		private string FolderTextBoxKey(string a) { return a; }
		private string SheetNameTextBoxKey(string a) { return a; }
		private string FileNameLabelKey(string a) { return a; }
		private string FolderLabelKey() { return global::FeatureFlags.FeatureGate.GetString(97580); }
		private string SheetNameLabelKey() { return global::FeatureFlags.FeatureGate.GetString(97584); }
		private string FlagItem2Key(string a) { return a; }
		private string FlagItem1Key() { return global::FeatureFlags.FeatureGate.GetString(97588); }
		private string FlagComboBoxKey() { return global::FeatureFlags.FeatureGate.GetString(97592); }
		private string RankModeItem2Key() { return global::FeatureFlags.FeatureGate.GetString(97596); }
		private string RankModeItem1Key() { return global::FeatureFlags.FeatureGate.GetString(97600); }
		private string RankModeComboBoxKey() { return global::FeatureFlags.FeatureGate.GetString(97604); }
		private string LanguageItem3Key(string a) { return a; }
		private string LanguageComboBoxKey(string a) { return a; }
		private string FlagLabelKey() { return global::FeatureFlags.FeatureGate.GetString(97608); }
		private string RankModeLabelKey() { return global::FeatureFlags.FeatureGate.GetString(97612); }
		private string LayoutTabPageKey(string a) { return a; }
		private string ExtraGroupBox1Key(string a) { return a; }
		private string ExtraCheckBox1Key() { return global::FeatureFlags.FeatureGate.GetString(97616); }
		private string ExtraGroupBox2Key(string a) { return a; }
		private string ExtraCheckBox2Key() { return global::FeatureFlags.FeatureGate.GetString(97620); }
		private string TextGroupBoxKey(string a) { return a; }
		private string UsageItem2Key(string a) { return a; }
		private string UsageItem3Key() { return global::FeatureFlags.FeatureGate.GetString(97624); }
		private string UsageItem4Key(string a) { return a; }
		private string UsageItem1Key(string a) { return a; }
		private string UsageComboBoxKey() { return global::FeatureFlags.FeatureGate.GetString(97628); }
		private string OrientationItem2Key() { return global::FeatureFlags.FeatureGate.GetString(97632); }
		private string OrientationItem3Key() { return global::FeatureFlags.FeatureGate.GetString(97636); }
		private string OrientationItem1Key() { return global::FeatureFlags.FeatureGate.GetString(97640); }
		private string OrientationComboBoxKey() { return global::FeatureFlags.FeatureGate.GetString(97644); }
		private string TextCheckBoxKey() { return global::FeatureFlags.FeatureGate.GetString(97648); }
		private string AlignmentItem2Key() { return global::FeatureFlags.FeatureGate.GetString(97652); }
		private string AlignmentItem3Key() { return global::FeatureFlags.FeatureGate.GetString(97656); }
		private string AlignmentItem1Key() { return global::FeatureFlags.FeatureGate.GetString(97660); }
		private string AlignmentComboBoxKey() { return global::FeatureFlags.FeatureGate.GetString(97664); }
		private string UsageLabelKey(string a) { return a; }
		private string OrientationLabelKey() { return global::FeatureFlags.FeatureGate.GetString(97668); }
		private string AlignmentLabelKey() { return global::FeatureFlags.FeatureGate.GetString(97672); }
		private string SizeTextBoxKey() { return global::FeatureFlags.FeatureGate.GetString(97676); }
		private string SizeLabelKey() { return global::FeatureFlags.FeatureGate.GetString(97680); }
		private string PositionGroupBoxKey(string a) { return a; }
		private string VerticalPositionLabelKey(string a) { return a; }
		private string VerticalPositionItem2Key() { return global::FeatureFlags.FeatureGate.GetString(97684); }
		private string VerticalPositionItem3Key() { return global::FeatureFlags.FeatureGate.GetString(97688); }
		private string VerticalPositionItem1Key() { return global::FeatureFlags.FeatureGate.GetString(97692); }
		private string VerticalPositionComboBoxKey() { return global::FeatureFlags.FeatureGate.GetString(97696); }
		private string HorizontalPositionItem2Key() { return global::FeatureFlags.FeatureGate.GetString(97700); }
		private string HorizontalPositionItem3Key() { return global::FeatureFlags.FeatureGate.GetString(97704); }
		private string HorizontalPositionItem1Key(string a) { return a; }
		private string HorizontalPositionComboBoxKey() { return global::FeatureFlags.FeatureGate.GetString(97708); }
		private string HorizontalPositionLabelKey() { return global::FeatureFlags.FeatureGate.GetString(97712); }
		private string PrintTabPageKey(string a) { return a; }
		private string InfoLabel1Key() { return global::FeatureFlags.FeatureGate.GetString(97716); }
		private string FontLinkLabelKey() { return global::FeatureFlags.FeatureGate.GetString(97720); }
		private string BlogLinkLabelKey() { return global::FeatureFlags.FeatureGate.GetString(97724); }
		private string PaperSizeItem2Key() { return global::FeatureFlags.FeatureGate.GetString(97728); }
		private string PaperSizeItem1Key() { return global::FeatureFlags.FeatureGate.GetString(97732); }
		private string PaperSizeComboBoxKey() { return global::FeatureFlags.FeatureGate.GetString(97736); }
		private string PaperSizeLabelKey() { return global::FeatureFlags.FeatureGate.GetString(97740); }
		private string InfoLabel2Key(string a) { return a; }
		private string SourceLinkLabelKey(string a) { return a; }
		private string InfoLabel3Key(string a) { return a; }
		private string InfoLabel4Key(string a) { return a; }
		private string InfoLabel5Key() { return global::FeatureFlags.FeatureGate.GetString(97744); }
		private string PreviewPictureBoxKey(string a) { return a; }
		private string SaveButtonKey() { return global::FeatureFlags.FeatureGate.GetString(97748); }
		private string CloseButtonKey() { return global::FeatureFlags.FeatureGate.GetString(97752); }
		private string RunButtonKey() { return global::FeatureFlags.FeatureGate.GetString(97756); }
		private string LicenseButtonKey(string a) { return a; }
		private string TabControlKey(string a) { return a; }
	}
}
