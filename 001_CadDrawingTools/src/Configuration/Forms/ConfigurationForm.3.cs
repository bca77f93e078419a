/*
 * Builds the configuration dialog's whole control tree in code: a tab control with three pages
 * holding group boxes of text boxes, drop-down lists, check boxes, links and a logo, plus four
 * dialog buttons placed directly on the form. If feature gate 728 reports enabled, nothing is
 * built. Otherwise every control is created first, layout is suspended on each container, and then
 * each container gets its children, its resource-driven properties, its Name and its event
 * handlers. Layout is resumed only at the end. Resource keys come from the class's Key methods,
 * some of which are fed strings from FeatureFlags.FeatureGate, and the handlers wired here are
 * methods of this same partial class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Metadata;

namespace Configuration.Forms 
{
    public partial class ConfigurationForm:Form
	{
		/// <summary>
		/// Creates and wires every control field of the form, so the fields and handlers below only
		/// work once this has run on the non-gated path; calling it a second time would create a
		/// second set of controls and attach the handlers again.
		/// </summary>
		public void InitializeComponent4()
		{
			// A true result from the gate skips the whole method body, so no control is created,
			// no field is assigned and no handler is attached.
			if (FeatureFlags.FeatureGate.IsEnabled(728)) 
			{}
			else
			{
				
					// The manager reads the embedded resource set tied to the ConfigurationForm
					// type, using the current UI culture with the usual fallback, so the same code
					// yields localized captions, sizes and positions.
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
					// Each container suspends layout before it receives children, so adding dozens
					// of controls and applying their sizes does not trigger a layout pass per
					// change; the matching resumes are at the end.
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
					((ISupportInitialize)(logoPictureBox)).BeginInit();
					// The form itself is also suspended, because the buttons and the tab control
					// are added to it later and its size comes from resources.
					SuspendLayout();
					// Adding TabPage objects to the tab control's Controls collection makes them
					// tabs in this order: general first, settings second, about third.
					mainTabControl.Controls.Add(generalTabPage);
					mainTabControl.Controls.Add(settingsTabPage);
					mainTabControl.Controls.Add(aboutTabPage);
					// ApplyResources copies every resource entry whose name is the given key
					// followed by a dot onto the matching property of the control, so the key
					// returned by MainTabControlKey decides which Location, Size, Text and other
					// values this control receives.
					resources.ApplyResources(mainTabControl, MainTabControlKey(FeatureFlags.FeatureGate.GetString(8534)));
					// Name is assigned after ApplyResources, so this value wins over any Name
					// entry that the resource set might carry for the control.
					mainTabControl.Name = FeatureFlags.FeatureGate.GetString(1268);
					// Index 0 opens the dialog on the first page added above, the general tab.
					mainTabControl.SelectedIndex = 0;
					generalTabPage.Controls.Add(identityGroupBox);
					generalTabPage.Controls.Add(detailsGroupBox);
					generalTabPage.Controls.Add(optionsGroupBox);
					resources.ApplyResources(generalTabPage, GeneralTabPageKey());
					generalTabPage.Name = FeatureFlags.FeatureGate.GetString(1336);
					generalTabPage.UseVisualStyleBackColor = true;
					// Within a container, the first control added sits at index 0 of Controls, the
					// top of the z-order, so the text boxes draw above the labels if their bounds
					// overlap.
					identityGroupBox.Controls.Add(codeTextBox);
					identityGroupBox.Controls.Add(skuTextBox);
					identityGroupBox.Controls.Add(descriptionTextBox);
					identityGroupBox.Controls.Add(codeLabel);
					identityGroupBox.Controls.Add(skuLabel);
					identityGroupBox.Controls.Add(descriptionLabel);
					resources.ApplyResources(identityGroupBox, IdentityGroupBoxKey(FeatureFlags.FeatureGate.GetString(8586)));
					identityGroupBox.Name = FeatureFlags.FeatureGate.GetString(1352);
					// Group boxes are not focus targets themselves; with TabStop false, the Tab
					// key moves straight into their child controls.
					identityGroupBox.TabStop = false;
					resources.ApplyResources(codeTextBox, CodeTextBoxKey(FeatureFlags.FeatureGate.GetString(8654)));
					codeTextBox.Name = FeatureFlags.FeatureGate.GetString(1436);
					// TextChanged fires on every edit, including text set from code, while
					// Validating fires when focus leaves the box; a handler that sets e.Cancel to
					// true keeps focus in the box until the value is accepted.
					codeTextBox.TextChanged += new EventHandler(codeTextBox_TextChanged);
					codeTextBox.Validating += new CancelEventHandler(codeTextBox_Validating);
					resources.ApplyResources(skuTextBox, SkuTextBoxKey(FeatureFlags.FeatureGate.GetString(8722)));
					skuTextBox.Name = FeatureFlags.FeatureGate.GetString(1452);
					skuTextBox.TextChanged += new EventHandler(skuTextBox_TextChanged);
					skuTextBox.Validating += new CancelEventHandler(skuTextBox_Validating);
					resources.ApplyResources(descriptionTextBox, DescriptionTextBoxKey(FeatureFlags.FeatureGate.GetString(8814)));
					descriptionTextBox.Name = FeatureFlags.FeatureGate.GetString(1536);
					descriptionTextBox.TextChanged += new EventHandler(descriptionTextBox_TextChanged);
					descriptionTextBox.Validating += new CancelEventHandler(descriptionTextBox_Validating);
					resources.ApplyResources(codeLabel, CodeLabelKey());
					codeLabel.Name = FeatureFlags.FeatureGate.GetString(1620);
					resources.ApplyResources(skuLabel, SkuLabelKey());
					skuLabel.Name = FeatureFlags.FeatureGate.GetString(1704);
					resources.ApplyResources(descriptionLabel, DescriptionLabelKey(FeatureFlags.FeatureGate.GetString(8882)));
					descriptionLabel.Name = FeatureFlags.FeatureGate.GetString(1720);
					// Of the three text boxes in the details group, only the note box gets
					// TextChanged and Validating handlers; the name and code boxes have no events
					// attached here.
					detailsGroupBox.Controls.Add(detailNameTextBox);
					detailsGroupBox.Controls.Add(detailNoteTextBox);
					detailsGroupBox.Controls.Add(detailCodeTextBox);
					detailsGroupBox.Controls.Add(detailNoteLabel);
					detailsGroupBox.Controls.Add(detailCodeLabel);
					detailsGroupBox.Controls.Add(detailNameLabel);
					resources.ApplyResources(detailsGroupBox, DetailsGroupBoxKey(FeatureFlags.FeatureGate.GetString(8974)));
					detailsGroupBox.Name = FeatureFlags.FeatureGate.GetString(1788);
					detailsGroupBox.TabStop = false;
					resources.ApplyResources(detailNameTextBox, DetailNameTextBoxKey(FeatureFlags.FeatureGate.GetString(9026)));
					detailNameTextBox.Name = FeatureFlags.FeatureGate.GetString(1806);
					resources.ApplyResources(detailNoteTextBox, DetailNoteTextBoxKey());
					detailNoteTextBox.Name = FeatureFlags.FeatureGate.GetString(1824);
					detailNoteTextBox.TextChanged += new EventHandler(detailNoteTextBox_TextChanged);
					detailNoteTextBox.Validating += new CancelEventHandler(detailNoteTextBox_Validating);
					resources.ApplyResources(detailCodeTextBox, DetailCodeTextBoxKey());
					detailCodeTextBox.Name = FeatureFlags.FeatureGate.GetString(1842);
					resources.ApplyResources(detailNoteLabel, DetailNoteLabelKey());
					detailNoteLabel.Name = FeatureFlags.FeatureGate.GetString(1928);
					resources.ApplyResources(detailCodeLabel, DetailCodeLabelKey());
					detailCodeLabel.Name = FeatureFlags.FeatureGate.GetString(1946);
					resources.ApplyResources(detailNameLabel, DetailNameLabelKey());
					detailNameLabel.Name = FeatureFlags.FeatureGate.GetString(2016);
					optionsGroupBox.Controls.Add(firstOptionCombo);
					optionsGroupBox.Controls.Add(secondOptionCombo);
					optionsGroupBox.Controls.Add(thirdOptionCombo);
					optionsGroupBox.Controls.Add(firstOptionLabel);
					optionsGroupBox.Controls.Add(secondOptionLabel);
					optionsGroupBox.Controls.Add(thirdOptionLabel);
					resources.ApplyResources(optionsGroupBox, OptionsGroupBoxKey(FeatureFlags.FeatureGate.GetString(9094)));
					optionsGroupBox.Name = FeatureFlags.FeatureGate.GetString(2062);
					optionsGroupBox.TabStop = false;
					// DropDownList lets the user pick only from Items and never type free text, so
					// the selected index is either -1 or a valid position in the list built next.
					firstOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
					firstOptionCombo.FormattingEnabled = true;
					// Item captions come from ResourceManager.GetString, which returns null for a
					// key it cannot find, and ComboBox rejects a null item with
					// ArgumentNullException, so each key must exist in the resource set. Item
					// order fixes the index, for example the second string here is index 1.
					firstOptionCombo.Items.AddRange(new object[] {resources.GetString(FirstOptionItem1Key()), resources.GetString(FirstOptionItem2Key())});
					// Items are filled before ApplyResources runs, so any resource-supplied
					// property of the combo sees a populated list.
					resources.ApplyResources(firstOptionCombo, FirstOptionComboKey());
					firstOptionCombo.Name = FeatureFlags.FeatureGate.GetString(2132);
					secondOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
					secondOptionCombo.FormattingEnabled = true;
					secondOptionCombo.Items.AddRange(new object[] {resources.GetString(SecondOptionItem1Key()), resources.GetString(SecondOptionItem2Key(FeatureFlags.FeatureGate.GetString(9122)))});
					resources.ApplyResources(secondOptionCombo, SecondOptionComboKey(FeatureFlags.FeatureGate.GetString(9214)));
					secondOptionCombo.Name = FeatureFlags.FeatureGate.GetString(2334);
					thirdOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
					thirdOptionCombo.FormattingEnabled = true;
					// The third option list has three entries, indexes 0 to 2; its middle key is
					// built from a gate string while the outer two are fixed.
					thirdOptionCombo.Items.AddRange(new object[] {resources.GetString(ThirdOptionItem1Key()), resources.GetString(ThirdOptionItem2Key(FeatureFlags.FeatureGate.GetString(9282))), resources.GetString(ThirdOptionItem3Key())});
					resources.ApplyResources(thirdOptionCombo, ThirdOptionComboKey(FeatureFlags.FeatureGate.GetString(9350)));
					thirdOptionCombo.Name = FeatureFlags.FeatureGate.GetString(2352);
					resources.ApplyResources(firstOptionLabel, FirstOptionLabelKey());
					firstOptionLabel.Name = FeatureFlags.FeatureGate.GetString(2422);
					resources.ApplyResources(secondOptionLabel, SecondOptionLabelKey(FeatureFlags.FeatureGate.GetString(9418)));
					secondOptionLabel.Name = FeatureFlags.FeatureGate.GetString(2440);
					resources.ApplyResources(thirdOptionLabel, ThirdOptionLabelKey());
					thirdOptionLabel.Name = FeatureFlags.FeatureGate.GetString(2526);
					// The settings page hosts four group boxes; the two single-checkbox groups
					// come first in z-order, ahead of the display and font groups.
					settingsTabPage.Controls.Add(autoSaveGroupBox);
					settingsTabPage.Controls.Add(notifyGroupBox);
					settingsTabPage.Controls.Add(displayGroupBox);
					settingsTabPage.Controls.Add(fontGroupBox);
					resources.ApplyResources(settingsTabPage, SettingsTabPageKey());
					settingsTabPage.Name = FeatureFlags.FeatureGate.GetString(2596);
					settingsTabPage.UseVisualStyleBackColor = true;
					// The auto-save and notify groups each wrap one check box and attach no
					// handlers, so their state is only read, not reacted to, from what is wired
					// here.
					autoSaveGroupBox.Controls.Add(autoSaveCheckBox);
					resources.ApplyResources(autoSaveGroupBox, AutoSaveGroupBoxKey());
					autoSaveGroupBox.Name = FeatureFlags.FeatureGate.GetString(2642);
					autoSaveGroupBox.TabStop = false;
					resources.ApplyResources(autoSaveCheckBox, AutoSaveCheckBoxKey());
					autoSaveCheckBox.Name = FeatureFlags.FeatureGate.GetString(2660);
					autoSaveCheckBox.UseVisualStyleBackColor = true;
					notifyGroupBox.Controls.Add(notifyCheckBox);
					resources.ApplyResources(notifyGroupBox, NotifyGroupBoxKey());
					notifyGroupBox.Name = FeatureFlags.FeatureGate.GetString(2706);
					notifyGroupBox.TabStop = false;
					resources.ApplyResources(notifyCheckBox, NotifyCheckBoxKey());
					notifyCheckBox.Name = FeatureFlags.FeatureGate.GetString(2724);
					notifyCheckBox.UseVisualStyleBackColor = true;
					// The display group holds nine controls, interleaving three drop-downs, a
					// check box, a scale text box and their labels.
					displayGroupBox.Controls.Add(displayModeCombo);
					displayGroupBox.Controls.Add(displayThemeCombo);
					displayGroupBox.Controls.Add(showToolbarCheckBox);
					displayGroupBox.Controls.Add(displayLanguageCombo);
					displayGroupBox.Controls.Add(displayModeLabel);
					displayGroupBox.Controls.Add(displayThemeLabel);
					displayGroupBox.Controls.Add(displayLanguageLabel);
					displayGroupBox.Controls.Add(displayScaleTextBox);
					displayGroupBox.Controls.Add(displayScaleLabel);
					resources.ApplyResources(displayGroupBox, DisplayGroupBoxKey());
					displayGroupBox.Name = FeatureFlags.FeatureGate.GetString(2742);
					displayGroupBox.TabStop = false;
					displayModeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
					displayModeCombo.FormattingEnabled = true;
					// Four display modes map to indexes 0 to 3 in this order; three of their keys
					// are computed from gate strings and one is fixed.
					displayModeCombo.Items.AddRange(new object[] {resources.GetString(DisplayModeItem1Key(FeatureFlags.FeatureGate.GetString(9486))), resources.GetString(DisplayModeItem2Key()), resources.GetString(DisplayModeItem3Key(FeatureFlags.FeatureGate.GetString(9578))), resources.GetString(DisplayModeItem4Key(FeatureFlags.FeatureGate.GetString(9670)))});
					resources.ApplyResources(displayModeCombo, DisplayModeComboKey(FeatureFlags.FeatureGate.GetString(9762)));
					displayModeCombo.Name = FeatureFlags.FeatureGate.GetString(3036);
					displayThemeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
					displayThemeCombo.FormattingEnabled = true;
					displayThemeCombo.Items.AddRange(new object[] {resources.GetString(DisplayThemeItem1Key()), resources.GetString(DisplayThemeItem2Key()), resources.GetString(DisplayThemeItem3Key())});
					resources.ApplyResources(displayThemeCombo, DisplayThemeComboKey());
					displayThemeCombo.Name = FeatureFlags.FeatureGate.GetString(3214);
					resources.ApplyResources(showToolbarCheckBox, ShowToolbarCheckBoxKey());
					// Checked and CheckState are both set to the checked state so the toolbar
					// option starts ticked; for a two-state box they describe the same value.
					showToolbarCheckBox.Checked = true;
					showToolbarCheckBox.CheckState = CheckState.Checked;
					showToolbarCheckBox.Name = FeatureFlags.FeatureGate.GetString(3300);
					showToolbarCheckBox.UseVisualStyleBackColor = true;
					displayLanguageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
					displayLanguageCombo.FormattingEnabled = true;
					displayLanguageCombo.Items.AddRange(new object[] {resources.GetString(DisplayLanguageItem1Key(FeatureFlags.FeatureGate.GetString(9854))), resources.GetString(DisplayLanguageItem2Key()), resources.GetString(DisplayLanguageItem3Key())});
					resources.ApplyResources(displayLanguageCombo, DisplayLanguageComboKey());
					displayLanguageCombo.Name = FeatureFlags.FeatureGate.GetString(3386);
					resources.ApplyResources(displayModeLabel, DisplayModeLabelKey());
					displayModeLabel.Name = FeatureFlags.FeatureGate.GetString(3404);
					resources.ApplyResources(displayThemeLabel, DisplayThemeLabelKey());
					displayThemeLabel.Name = FeatureFlags.FeatureGate.GetString(3422);
					resources.ApplyResources(displayLanguageLabel, DisplayLanguageLabelKey(FeatureFlags.FeatureGate.GetString(9946)));
					displayLanguageLabel.Name = FeatureFlags.FeatureGate.GetString(3440);
					// The scale value is typed into a plain text box with no TextChanged or
					// Validating handler attached, so no input is checked at the moment it is
					// typed.
					resources.ApplyResources(displayScaleTextBox, DisplayScaleTextBoxKey(FeatureFlags.FeatureGate.GetString(10014)));
					displayScaleTextBox.Name = FeatureFlags.FeatureGate.GetString(3550);
					resources.ApplyResources(displayScaleLabel, DisplayScaleLabelKey(FeatureFlags.FeatureGate.GetString(10106)));
					displayScaleLabel.Name = FeatureFlags.FeatureGate.GetString(3568);
					// The font group holds two drop-downs and two labels, added in this order.
					fontGroupBox.Controls.Add(fontSizeLabel);
					fontGroupBox.Controls.Add(fontFamilyCombo);
					fontGroupBox.Controls.Add(fontStyleCombo);
					fontGroupBox.Controls.Add(fontStyleLabel);
					resources.ApplyResources(fontGroupBox, FontGroupBoxKey(FeatureFlags.FeatureGate.GetString(10174)));
					fontGroupBox.Name = FeatureFlags.FeatureGate.GetString(3638);
					fontGroupBox.TabStop = false;
					resources.ApplyResources(fontSizeLabel, FontSizeLabelKey(FeatureFlags.FeatureGate.GetString(10226)));
					fontSizeLabel.Name = FeatureFlags.FeatureGate.GetString(3656);
					fontFamilyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
					// DropDownWidth sets the width of the open list in pixels, apart from the
					// box's own width; because ApplyResources runs afterwards, a DropDownWidth
					// entry in the resources would replace 36 here and 41 for the style list.
					fontFamilyCombo.DropDownWidth = 36;
					fontFamilyCombo.Items.AddRange(new object[] {resources.GetString(FontFamilyItem1Key()), resources.GetString(FontFamilyItem2Key(FeatureFlags.FeatureGate.GetString(10278))), resources.GetString(FontFamilyItem3Key())});
					resources.ApplyResources(fontFamilyCombo, FontFamilyComboKey());
					fontFamilyCombo.Name = FeatureFlags.FeatureGate.GetString(3794);
					fontStyleCombo.DropDownStyle = ComboBoxStyle.DropDownList;
					fontStyleCombo.DropDownWidth = 41;
					fontStyleCombo.Items.AddRange(new object[] {resources.GetString(FontStyleItem1Key()), resources.GetString(FontStyleItem2Key(FeatureFlags.FeatureGate.GetString(10346))), resources.GetString(FontStyleItem3Key(FeatureFlags.FeatureGate.GetString(10414)))});
					resources.ApplyResources(fontStyleCombo, FontStyleComboKey());
					fontStyleCombo.Name = FeatureFlags.FeatureGate.GetString(3932);
					resources.ApplyResources(fontStyleLabel, FontStyleLabelKey());
					fontStyleLabel.Name = FeatureFlags.FeatureGate.GetString(4002);
					// The about page holds eleven controls; the logo is added last and so sits at
					// the bottom of this page's z-order.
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
					resources.ApplyResources(aboutTabPage, AboutTabPageKey(FeatureFlags.FeatureGate.GetString(10482)));
					aboutTabPage.Name = FeatureFlags.FeatureGate.GetString(4072);
					aboutTabPage.UseVisualStyleBackColor = true;
					resources.ApplyResources(aboutTitleLabel, AboutTitleLabelKey());
					aboutTitleLabel.Name = FeatureFlags.FeatureGate.GetString(4090);
					resources.ApplyResources(homepageLink, HomepageLinkKey(FeatureFlags.FeatureGate.GetString(10534)));
					homepageLink.Name = FeatureFlags.FeatureGate.GetString(4160);
					// Unlike the group boxes, the link labels keep TabStop true so keyboard users
					// can reach and activate them.
					homepageLink.TabStop = true;
					homepageLink.LinkClicked += new LinkLabelLinkClickedEventHandler(homepageLink_LinkClicked);
					resources.ApplyResources(supportLink, SupportLinkKey(FeatureFlags.FeatureGate.GetString(10586)));
					supportLink.Name = FeatureFlags.FeatureGate.GetString(4178);
					supportLink.TabStop = true;
					supportLink.LinkClicked += new LinkLabelLinkClickedEventHandler(supportLink_LinkClicked);
					languageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
					languageCombo.FormattingEnabled = true;
					languageCombo.Items.AddRange(new object[] {resources.GetString(LanguageItem1Key(FeatureFlags.FeatureGate.GetString(10614))), resources.GetString(LanguageItem2Key())});
					resources.ApplyResources(languageCombo, LanguageComboKey());
					languageCombo.Name = FeatureFlags.FeatureGate.GetString(4288);
					// The handler is attached after the items and resources are applied, so those
					// setup steps cannot raise SelectedIndexChanged; only later selection changes,
					// by the user or by code, reach languageCombo_SelectedIndexChanged.
					languageCombo.SelectedIndexChanged += new EventHandler(languageCombo_SelectedIndexChanged);
					resources.ApplyResources(languageLabel, LanguageLabelKey());
					languageLabel.Name = FeatureFlags.FeatureGate.GetString(4306);
					resources.ApplyResources(versionLabel, VersionLabelKey());
					versionLabel.Name = FeatureFlags.FeatureGate.GetString(4352);
					resources.ApplyResources(licenseLink, LicenseLinkKey());
					licenseLink.Name = FeatureFlags.FeatureGate.GetString(4398);
					licenseLink.TabStop = true;
					licenseLink.LinkClicked += new LinkLabelLinkClickedEventHandler(licenseLink_LinkClicked);
					resources.ApplyResources(copyrightLabel, CopyrightLabelKey());
					copyrightLabel.Name = FeatureFlags.FeatureGate.GetString(4416);
					resources.ApplyResources(creditsLabel, CreditsLabelKey());
					creditsLabel.Name = FeatureFlags.FeatureGate.GetString(4486);
					resources.ApplyResources(aboutTextLabel, AboutTextLabelKey());
					aboutTextLabel.Name = FeatureFlags.FeatureGate.GetString(4504);
					// The image is set from the project resources before ApplyResources, so an
					// Image entry for this control in the form's resource set would replace it;
					// EndInit on the picture box runs near the end of the method.
					logoPictureBox.Image = global::MagicTable.Properties.Resources.GetLogo();
					resources.ApplyResources(logoPictureBox, LogoPictureBoxKey(FeatureFlags.FeatureGate.GetString(10682)));
					logoPictureBox.Name = FeatureFlags.FeatureGate.GetString(4522);
					logoPictureBox.TabStop = false;
					// The four buttons are children of the form rather than of any tab page, so
					// they stay visible whichever tab is selected.
					resources.ApplyResources(okButton, OkButtonKey());
					okButton.Name = FeatureFlags.FeatureGate.GetString(4592);
					okButton.UseVisualStyleBackColor = true;
					okButton.Click += new EventHandler(okButton_Click);
					resources.ApplyResources(cancelButton, CancelButtonKey());
					cancelButton.Name = FeatureFlags.FeatureGate.GetString(4638);
					cancelButton.UseVisualStyleBackColor = true;
					cancelButton.Click += new EventHandler(cancelButton_Click);
					resources.ApplyResources(applyButton, ApplyButtonKey(FeatureFlags.FeatureGate.GetString(10710)));
					applyButton.Name = FeatureFlags.FeatureGate.GetString(4708);
					applyButton.UseVisualStyleBackColor = true;
					applyButton.Click += new EventHandler(applyButton_Click);
					resources.ApplyResources(helpButton, HelpButtonKey());
					helpButton.Name = FeatureFlags.FeatureGate.GetString(4726);
					helpButton.UseVisualStyleBackColor = true;
					helpButton.Click += new EventHandler(helpButton_Click);
					// Form-level entries such as size and caption are applied to the form itself
					// under the key from FormKey.
					resources.ApplyResources(this, FormKey());
					// Font-based scaling resizes the form and its children in proportion to the
					// font in effect at run time compared with the scale dimensions the form was
					// laid out for.
					AutoScaleMode = AutoScaleMode.Font;
					// The buttons are added before the tab control, so they get lower indexes in
					// Controls and draw above it where their bounds overlap.
					Controls.Add(helpButton);
					Controls.Add(applyButton);
					Controls.Add(cancelButton);
					Controls.Add(okButton);
					Controls.Add(mainTabControl);
					// A fixed single border with maximize and minimize turned off keeps the dialog
					// at the size given by resources.
					FormBorderStyle = FormBorderStyle.FixedSingle;
					MaximizeBox = false;
					MinimizeBox = false;
					Name = FeatureFlags.FeatureGate.GetString(4744);
					// These form-level handlers are attached last, after every child exists, so
					// Load and KeyDown can rely on all controls being created.
					FormClosing += new FormClosingEventHandler(ConfigurationForm_FormClosing);
					Load += new EventHandler(ConfigurationForm_Load);
					KeyDown += new KeyEventHandler(ConfigurationForm_KeyDown);
					// ResumeLayout(false) re-enables layout without running the pending pass, and
					// PerformLayout then lays out each group box whose children were positioned
					// while suspended.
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
					((ISupportInitialize)(logoPictureBox)).EndInit();
					// The form's own layout is re-enabled without an immediate pass; it is laid
					// out when the form is shown or next resized.
					ResumeLayout(false);
				
			}
		}
	}
}
