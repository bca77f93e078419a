/*
 * Builds the configuration dialog's whole control tree in one pass, and only when the feature gate
 * checked at the start reports true. Every control is created first and every container is put
 * into suspended layout. Each control is then filled from the form's resource file through
 * ComponentResourceManager.ApplyResources, using a key from a per-control helper method, and gets
 * its Name from FeatureGate.GetText. Controls nest as form, tab control, three tab pages, group
 * boxes, then leaf controls. Handlers from the rest of the partial class are attached to editable
 * boxes, links, buttons and the form, and layout is resumed at the end with the form itself last.
 */
using System;
using System.Windows.Forms;

namespace Configuration.Forms
{
	public partial class ConfigurationForm : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Must run at most once per form instance, before the form is shown. Nothing here clears
		/// existing Controls collections or detaches handlers, so a second call would create a
		/// second set of controls, add it next to the first and repoint every field at the new set.
		/// </summary>
		public void InitializeLayout()
		{

			// Everything in the method depends on this gate. When it reports false, the method
			// returns without creating anything, so every control field assigned below keeps
			// whatever value it had before and the form gets no children from this method.
			bool enabled = global::FeatureFlags.FeatureGate.IsEnabled(452);
			if (enabled)
			{
				// The resource manager reads the resources tied to the ConfigurationForm type for
				// the current UI culture. Positions, sizes and captions reach the controls through
				// ApplyResources calls on it, which is why almost none of them appear as literals
				// in this method.
				global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
				// All controls are instantiated before any is configured, so that the
				// configuration steps below can add any control to any parent and refer to it in
				// any order without meeting a null field.
				mainTabControl = new global::System.Windows.Forms.TabControl();
				generalTabPage = new global::System.Windows.Forms.TabPage();
				identityGroupBox = new global::System.Windows.Forms.GroupBox();
				codeTextBox = new global::System.Windows.Forms.TextBox();
				skuTextBox = new global::System.Windows.Forms.TextBox();
				descriptionTextBox = new global::System.Windows.Forms.TextBox();
				codeLabel = new global::System.Windows.Forms.Label();
				skuLabel = new global::System.Windows.Forms.Label();
				descriptionLabel = new global::System.Windows.Forms.Label();
				detailsGroupBox = new global::System.Windows.Forms.GroupBox();
				detailNameTextBox = new global::System.Windows.Forms.TextBox();
				detailNoteTextBox = new global::System.Windows.Forms.TextBox();
				detailCodeTextBox = new global::System.Windows.Forms.TextBox();
				detailNoteLabel = new global::System.Windows.Forms.Label();
				detailCodeLabel = new global::System.Windows.Forms.Label();
				detailNameLabel = new global::System.Windows.Forms.Label();
				optionsGroupBox = new global::System.Windows.Forms.GroupBox();
				firstOptionCombo = new global::System.Windows.Forms.ComboBox();
				secondOptionCombo = new global::System.Windows.Forms.ComboBox();
				thirdOptionCombo = new global::System.Windows.Forms.ComboBox();
				firstOptionLabel = new global::System.Windows.Forms.Label();
				secondOptionLabel = new global::System.Windows.Forms.Label();
				thirdOptionLabel = new global::System.Windows.Forms.Label();
				settingsTabPage = new global::System.Windows.Forms.TabPage();
				autoSaveGroupBox = new global::System.Windows.Forms.GroupBox();
				autoSaveCheckBox = new global::System.Windows.Forms.CheckBox();
				notifyGroupBox = new global::System.Windows.Forms.GroupBox();
				notifyCheckBox = new global::System.Windows.Forms.CheckBox();
				displayGroupBox = new global::System.Windows.Forms.GroupBox();
				displayModeCombo = new global::System.Windows.Forms.ComboBox();
				displayThemeCombo = new global::System.Windows.Forms.ComboBox();
				showToolbarCheckBox = new global::System.Windows.Forms.CheckBox();
				displayLanguageCombo = new global::System.Windows.Forms.ComboBox();
				displayModeLabel = new global::System.Windows.Forms.Label();
				displayThemeLabel = new global::System.Windows.Forms.Label();
				displayLanguageLabel = new global::System.Windows.Forms.Label();
				displayScaleTextBox = new global::System.Windows.Forms.TextBox();
				displayScaleLabel = new global::System.Windows.Forms.Label();
				fontGroupBox = new global::System.Windows.Forms.GroupBox();
				fontSizeLabel = new global::System.Windows.Forms.Label();
				fontFamilyCombo = new global::System.Windows.Forms.ComboBox();
				fontStyleCombo = new global::System.Windows.Forms.ComboBox();
				fontStyleLabel = new global::System.Windows.Forms.Label();
				aboutTabPage = new global::System.Windows.Forms.TabPage();
				aboutTitleLabel = new global::System.Windows.Forms.Label();
				homepageLink = new global::System.Windows.Forms.LinkLabel();
				supportLink = new global::System.Windows.Forms.LinkLabel();
				languageCombo = new global::System.Windows.Forms.ComboBox();
				languageLabel = new global::System.Windows.Forms.Label();
				versionLabel = new global::System.Windows.Forms.Label();
				licenseLink = new global::System.Windows.Forms.LinkLabel();
				copyrightLabel = new global::System.Windows.Forms.Label();
				creditsLabel = new global::System.Windows.Forms.Label();
				aboutTextLabel = new global::System.Windows.Forms.Label();
				logoPictureBox = new global::System.Windows.Forms.PictureBox();
				okButton = new global::System.Windows.Forms.Button();
				cancelButton = new global::System.Windows.Forms.Button();
				applyButton = new global::System.Windows.Forms.Button();
				helpButton = new global::System.Windows.Forms.Button();
				// Suspending every container before touching properties stops each property change
				// and each Controls.Add from starting its own layout pass. Each of these calls is
				// matched by a ResumeLayout at the end of the method, and the pairs must stay
				// balanced.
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
				((System.ComponentModel.ISupportInitialize)(logoPictureBox)).BeginInit();
				// The form is suspended last and resumed last, so it sees the finished child tree.
				// The BeginInit on logoPictureBox just before this line defers that control's
				// initialization until the matching EndInit near the end of the method.
				this.SuspendLayout();
				// 
				// mainTabControl
				// 
				mainTabControl.Controls.Add(generalTabPage);
				// Tab pages appear in the order they are added: generalTabPage is first,
				// settingsTabPage second and aboutTabPage third. The SelectedIndex of 0 set below
				// therefore opens the dialog on generalTabPage.
				mainTabControl.Controls.Add(settingsTabPage);
				mainTabControl.Controls.Add(aboutTabPage);
				// ApplyResources copies each resource entry whose key is the helper's returned
				// name, a dot and a property name onto that property of the control. Every
				// ApplyResources call below follows the same pattern, so a control's look depends
				// on the key its helper returns.
				resources.ApplyResources(mainTabControl, MainTabControlKey());
				// The Name comes from FeatureGate.GetText rather than a literal. Each control in
				// this method passes a different number, so two controls can only end up with the
				// same Name if the gate returns the same text for both.
				mainTabControl.Name = global::FeatureFlags.FeatureGate.GetText(1268);
				mainTabControl.SelectedIndex = 0;
				// 
				// generalTabPage
				// 
				generalTabPage.Controls.Add(identityGroupBox);
				// The general tab holds three group boxes. In a Controls collection, earlier-added
				// children sit in front of later ones where they overlap, so identityGroupBox is
				// frontmost here.
				generalTabPage.Controls.Add(detailsGroupBox);
				generalTabPage.Controls.Add(optionsGroupBox);
				resources.ApplyResources(generalTabPage, GeneralTabPageKey());
				generalTabPage.Name = global::FeatureFlags.FeatureGate.GetText(1336);
				// UseVisualStyleBackColor lets the page paint with the current visual style's
				// background, so it blends with the tab control instead of using a flat BackColor.
				generalTabPage.UseVisualStyleBackColor = true;
				// 
				// identityGroupBox
				// 
				identityGroupBox.Controls.Add(codeTextBox);
				// identityGroupBox holds three text boxes and their three labels. Adding them to
				// the group box makes their locations relative to the group box rather than to the
				// form.
				identityGroupBox.Controls.Add(skuTextBox);
				identityGroupBox.Controls.Add(descriptionTextBox);
				identityGroupBox.Controls.Add(codeLabel);
				identityGroupBox.Controls.Add(skuLabel);
				identityGroupBox.Controls.Add(descriptionLabel);
				resources.ApplyResources(identityGroupBox, IdentityGroupBoxKey());
				identityGroupBox.Name = global::FeatureFlags.FeatureGate.GetText(1352);
				// TabStop false keeps the group box frame itself out of the Tab key cycle, so
				// focus moves only among the controls inside it.
				identityGroupBox.TabStop = false;
				// 
				// codeTextBox
				// 
				resources.ApplyResources(codeTextBox, CodeTextBoxKey());
				codeTextBox.Name = global::FeatureFlags.FeatureGate.GetText(1436);
				// TextChanged runs on every edit. Validating runs when focus leaves the box, and a
				// handler that sets e.Cancel keeps focus there. Both are attached after
				// ApplyResources, so any Text supplied by the resources does not raise them.
				codeTextBox.TextChanged += new System.EventHandler(codeTextBox_TextChanged);
				// On the general tab only codeTextBox, skuTextBox, descriptionTextBox and
				// detailNoteTextBox get TextChanged and Validating handlers. detailNameTextBox and
				// detailCodeTextBox have none attached in this method.
				codeTextBox.Validating += new System.ComponentModel.CancelEventHandler(codeTextBox_Validating);
				// 
				// skuTextBox
				// 
				resources.ApplyResources(skuTextBox, SkuTextBoxKey());
				skuTextBox.Name = global::FeatureFlags.FeatureGate.GetText(1452);
				skuTextBox.TextChanged += new System.EventHandler(skuTextBox_TextChanged);
				skuTextBox.Validating += new System.ComponentModel.CancelEventHandler(skuTextBox_Validating);
				// 
				// descriptionTextBox
				// 
				resources.ApplyResources(descriptionTextBox, DescriptionTextBoxKey());
				descriptionTextBox.Name = global::FeatureFlags.FeatureGate.GetText(1536);
				descriptionTextBox.TextChanged += new System.EventHandler(descriptionTextBox_TextChanged);
				descriptionTextBox.Validating += new System.ComponentModel.CancelEventHandler(descriptionTextBox_Validating);
				// 
				// codeLabel
				// 
				resources.ApplyResources(codeLabel, CodeLabelKey());
				codeLabel.Name = global::FeatureFlags.FeatureGate.GetText(1620);
				// 
				// skuLabel
				// 
				resources.ApplyResources(skuLabel, SkuLabelKey());
				skuLabel.Name = global::FeatureFlags.FeatureGate.GetText(1704);
				// 
				// descriptionLabel
				// 
				resources.ApplyResources(descriptionLabel, DescriptionLabelKey());
				descriptionLabel.Name = global::FeatureFlags.FeatureGate.GetText(1720);
				// 
				// detailsGroupBox
				// 
				detailsGroupBox.Controls.Add(detailNameTextBox);
				detailsGroupBox.Controls.Add(detailNoteTextBox);
				detailsGroupBox.Controls.Add(detailCodeTextBox);
				detailsGroupBox.Controls.Add(detailNoteLabel);
				detailsGroupBox.Controls.Add(detailCodeLabel);
				detailsGroupBox.Controls.Add(detailNameLabel);
				// Some key helpers, such as DetailsGroupBoxKey here, take a FeatureGate.GetText
				// string as an argument and others take none. Either way, ApplyResources looks up
				// whatever key the helper returns.
				resources.ApplyResources(detailsGroupBox, DetailsGroupBoxKey(global::FeatureFlags.FeatureGate.GetText(5332)));
				detailsGroupBox.Name = global::FeatureFlags.FeatureGate.GetText(1788);
				detailsGroupBox.TabStop = false;
				// 
				// detailNameTextBox
				// 
				resources.ApplyResources(detailNameTextBox, DetailNameTextBoxKey(global::FeatureFlags.FeatureGate.GetText(5384)));
				detailNameTextBox.Name = global::FeatureFlags.FeatureGate.GetText(1806);
				// 
				// detailNoteTextBox
				// 
				resources.ApplyResources(detailNoteTextBox, DetailNoteTextBoxKey());
				detailNoteTextBox.Name = global::FeatureFlags.FeatureGate.GetText(1824);
				detailNoteTextBox.TextChanged += new System.EventHandler(detailNoteTextBox_TextChanged);
				detailNoteTextBox.Validating += new System.ComponentModel.CancelEventHandler(detailNoteTextBox_Validating);
				// 
				// detailCodeTextBox
				// 
				resources.ApplyResources(detailCodeTextBox, DetailCodeTextBoxKey());
				detailCodeTextBox.Name = global::FeatureFlags.FeatureGate.GetText(1842);
				// 
				// detailNoteLabel
				// 
				resources.ApplyResources(detailNoteLabel, DetailNoteLabelKey());
				detailNoteLabel.Name = global::FeatureFlags.FeatureGate.GetText(1928);
				// 
				// detailCodeLabel
				// 
				resources.ApplyResources(detailCodeLabel, DetailCodeLabelKey());
				detailCodeLabel.Name = global::FeatureFlags.FeatureGate.GetText(1946);
				// 
				// detailNameLabel
				// 
				resources.ApplyResources(detailNameLabel, DetailNameLabelKey());
				detailNameLabel.Name = global::FeatureFlags.FeatureGate.GetText(2016);
				// 
				// optionsGroupBox
				// 
				optionsGroupBox.Controls.Add(firstOptionCombo);
				optionsGroupBox.Controls.Add(secondOptionCombo);
				optionsGroupBox.Controls.Add(thirdOptionCombo);
				optionsGroupBox.Controls.Add(firstOptionLabel);
				optionsGroupBox.Controls.Add(secondOptionLabel);
				optionsGroupBox.Controls.Add(thirdOptionLabel);
				resources.ApplyResources(optionsGroupBox, OptionsGroupBoxKey());
				optionsGroupBox.Name = global::FeatureFlags.FeatureGate.GetText(2062);
				optionsGroupBox.TabStop = false;
				// 
				// firstOptionCombo
				// 
				firstOptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				firstOptionCombo.FormattingEnabled = true;
				// The items are localized strings, and their order here fixes each item's index:
				// the first key gives index 0 and the second gives index 1. GetString yields null
				// for a key it cannot find, and a combo box rejects null items, so each item key
				// must exist in the resources.
				firstOptionCombo.Items.AddRange(new object[] {
            resources.GetString(FirstOptionItem1Key()),
            resources.GetString(FirstOptionItem2Key())});
				resources.ApplyResources(firstOptionCombo, FirstOptionComboKey(global::FeatureFlags.FeatureGate.GetText(5452)));
				firstOptionCombo.Name = global::FeatureFlags.FeatureGate.GetText(2132);
				// 
				// secondOptionCombo
				// 
				secondOptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				secondOptionCombo.FormattingEnabled = true;
				// Built the same way as firstOptionCombo, except that both item keys come from
				// helpers given FeatureGate.GetText strings. It holds two items, at indexes 0 and
				// 1.
				secondOptionCombo.Items.AddRange(new object[] {
            resources.GetString(SecondOptionItem1Key(global::FeatureFlags.FeatureGate.GetText(5504))),
            resources.GetString(SecondOptionItem2Key(global::FeatureFlags.FeatureGate.GetText(5596)))});
				resources.ApplyResources(secondOptionCombo, SecondOptionComboKey());
				secondOptionCombo.Name = global::FeatureFlags.FeatureGate.GetText(2334);
				// 
				// thirdOptionCombo
				// 
				thirdOptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				thirdOptionCombo.FormattingEnabled = true;
				// Three items at indexes 0 to 2. Only the middle key helper takes no argument.
				thirdOptionCombo.Items.AddRange(new object[] {
            resources.GetString(ThirdOptionItem1Key(global::FeatureFlags.FeatureGate.GetText(5688))),
            resources.GetString(ThirdOptionItem2Key()),
            resources.GetString(ThirdOptionItem3Key(global::FeatureFlags.FeatureGate.GetText(5756)))});
				resources.ApplyResources(thirdOptionCombo, ThirdOptionComboKey());
				thirdOptionCombo.Name = global::FeatureFlags.FeatureGate.GetText(2352);
				// 
				// firstOptionLabel
				// 
				resources.ApplyResources(firstOptionLabel, FirstOptionLabelKey());
				firstOptionLabel.Name = global::FeatureFlags.FeatureGate.GetText(2422);
				// 
				// secondOptionLabel
				// 
				resources.ApplyResources(secondOptionLabel, SecondOptionLabelKey());
				secondOptionLabel.Name = global::FeatureFlags.FeatureGate.GetText(2440);
				// 
				// thirdOptionLabel
				// 
				resources.ApplyResources(thirdOptionLabel, ThirdOptionLabelKey());
				thirdOptionLabel.Name = global::FeatureFlags.FeatureGate.GetText(2526);
				// 
				// settingsTabPage
				// 
				settingsTabPage.Controls.Add(autoSaveGroupBox);
				// The settings tab holds four group boxes: autosave, notify, display and font, in
				// that front-to-back order.
				settingsTabPage.Controls.Add(notifyGroupBox);
				settingsTabPage.Controls.Add(displayGroupBox);
				settingsTabPage.Controls.Add(fontGroupBox);
				resources.ApplyResources(settingsTabPage, SettingsTabPageKey(global::FeatureFlags.FeatureGate.GetText(5824)));
				settingsTabPage.Name = global::FeatureFlags.FeatureGate.GetText(2596);
				settingsTabPage.UseVisualStyleBackColor = true;
				// 
				// autoSaveGroupBox
				// 
				autoSaveGroupBox.Controls.Add(autoSaveCheckBox);
				resources.ApplyResources(autoSaveGroupBox, AutoSaveGroupBoxKey(global::FeatureFlags.FeatureGate.GetText(5876)));
				autoSaveGroupBox.Name = global::FeatureFlags.FeatureGate.GetText(2642);
				autoSaveGroupBox.TabStop = false;
				// 
				// autoSaveCheckBox
				// 
				resources.ApplyResources(autoSaveCheckBox, AutoSaveCheckBoxKey());
				autoSaveCheckBox.Name = global::FeatureFlags.FeatureGate.GetText(2660);
				// Each of the two single-checkbox groups wraps one CheckBox. No initial Checked
				// value is set for autoSaveCheckBox or notifyCheckBox here, so both start
				// unchecked unless other code sets them.
				autoSaveCheckBox.UseVisualStyleBackColor = true;
				// 
				// notifyGroupBox
				// 
				notifyGroupBox.Controls.Add(notifyCheckBox);
				resources.ApplyResources(notifyGroupBox, NotifyGroupBoxKey(global::FeatureFlags.FeatureGate.GetText(5904)));
				notifyGroupBox.Name = global::FeatureFlags.FeatureGate.GetText(2706);
				notifyGroupBox.TabStop = false;
				// 
				// notifyCheckBox
				// 
				resources.ApplyResources(notifyCheckBox, NotifyCheckBoxKey(global::FeatureFlags.FeatureGate.GetText(5932)));
				notifyCheckBox.Name = global::FeatureFlags.FeatureGate.GetText(2724);
				notifyCheckBox.UseVisualStyleBackColor = true;
				// 
				// displayGroupBox
				// 
				displayGroupBox.Controls.Add(displayModeCombo);
				// displayGroupBox holds nine controls: three combos, a checkbox, a text box and
				// four labels.
				displayGroupBox.Controls.Add(displayThemeCombo);
				displayGroupBox.Controls.Add(showToolbarCheckBox);
				displayGroupBox.Controls.Add(displayLanguageCombo);
				displayGroupBox.Controls.Add(displayModeLabel);
				displayGroupBox.Controls.Add(displayThemeLabel);
				displayGroupBox.Controls.Add(displayLanguageLabel);
				displayGroupBox.Controls.Add(displayScaleTextBox);
				displayGroupBox.Controls.Add(displayScaleLabel);
				resources.ApplyResources(displayGroupBox, DisplayGroupBoxKey(global::FeatureFlags.FeatureGate.GetText(5984)));
				displayGroupBox.Name = global::FeatureFlags.FeatureGate.GetText(2742);
				displayGroupBox.TabStop = false;
				// 
				// displayModeCombo
				// 
				displayModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				displayModeCombo.FormattingEnabled = true;
				// Four items at indexes 0 to 3. The first key helper takes no argument; the other
				// three each take a FeatureGate.GetText string.
				displayModeCombo.Items.AddRange(new object[] {
            resources.GetString(DisplayModeItem1Key()),
            resources.GetString(DisplayModeItem2Key(global::FeatureFlags.FeatureGate.GetText(6036))),
            resources.GetString(DisplayModeItem3Key(global::FeatureFlags.FeatureGate.GetText(6128))),
            resources.GetString(DisplayModeItem4Key(global::FeatureFlags.FeatureGate.GetText(6220)))});
				resources.ApplyResources(displayModeCombo, DisplayModeComboKey(global::FeatureFlags.FeatureGate.GetText(6312)));
				displayModeCombo.Name = global::FeatureFlags.FeatureGate.GetText(3036);
				// 
				// displayThemeCombo
				// 
				displayThemeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				displayThemeCombo.FormattingEnabled = true;
				displayThemeCombo.Items.AddRange(new object[] {
            resources.GetString(DisplayThemeItem1Key()),
            resources.GetString(DisplayThemeItem2Key(global::FeatureFlags.FeatureGate.GetText(6404))),
            resources.GetString(DisplayThemeItem3Key())});
				resources.ApplyResources(displayThemeCombo, DisplayThemeComboKey());
				displayThemeCombo.Name = global::FeatureFlags.FeatureGate.GetText(3214);
				// 
				// showToolbarCheckBox
				// 
				resources.ApplyResources(showToolbarCheckBox, ShowToolbarCheckBoxKey());
				// Checked and CheckState are both set to the checked state, so the toolbar box
				// starts ticked until other code, such as a Load handler, changes it.
				showToolbarCheckBox.Checked = true;
				showToolbarCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
				showToolbarCheckBox.Name = global::FeatureFlags.FeatureGate.GetText(3300);
				showToolbarCheckBox.UseVisualStyleBackColor = true;
				// 
				// displayLanguageCombo
				// 
				displayLanguageCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				displayLanguageCombo.FormattingEnabled = true;
				// Three items at indexes 0 to 2. As with the other combos, the user can only
				// choose among these.
				displayLanguageCombo.Items.AddRange(new object[] {
            resources.GetString(DisplayLanguageItem1Key()),
            resources.GetString(DisplayLanguageItem2Key(global::FeatureFlags.FeatureGate.GetText(6496))),
            resources.GetString(DisplayLanguageItem3Key(global::FeatureFlags.FeatureGate.GetText(6588)))});
				resources.ApplyResources(displayLanguageCombo, DisplayLanguageComboKey(global::FeatureFlags.FeatureGate.GetText(6680)));
				displayLanguageCombo.Name = global::FeatureFlags.FeatureGate.GetText(3386);
				// 
				// displayModeLabel
				// 
				resources.ApplyResources(displayModeLabel, DisplayModeLabelKey(global::FeatureFlags.FeatureGate.GetText(6748)));
				displayModeLabel.Name = global::FeatureFlags.FeatureGate.GetText(3404);
				// 
				// displayThemeLabel
				// 
				resources.ApplyResources(displayThemeLabel, DisplayThemeLabelKey());
				displayThemeLabel.Name = global::FeatureFlags.FeatureGate.GetText(3422);
				// 
				// displayLanguageLabel
				// 
				resources.ApplyResources(displayLanguageLabel, DisplayLanguageLabelKey());
				displayLanguageLabel.Name = global::FeatureFlags.FeatureGate.GetText(3440);
				// 
				// displayScaleTextBox
				// 
				resources.ApplyResources(displayScaleTextBox, DisplayScaleTextBoxKey());
				// displayScaleTextBox has no handlers attached in this method, so its text is only
				// seen by code that reads the box directly.
				displayScaleTextBox.Name = global::FeatureFlags.FeatureGate.GetText(3550);
				// 
				// displayScaleLabel
				// 
				resources.ApplyResources(displayScaleLabel, DisplayScaleLabelKey(global::FeatureFlags.FeatureGate.GetText(6840)));
				displayScaleLabel.Name = global::FeatureFlags.FeatureGate.GetText(3568);
				// 
				// fontGroupBox
				// 
				fontGroupBox.Controls.Add(fontSizeLabel);
				fontGroupBox.Controls.Add(fontFamilyCombo);
				fontGroupBox.Controls.Add(fontStyleCombo);
				fontGroupBox.Controls.Add(fontStyleLabel);
				resources.ApplyResources(fontGroupBox, FontGroupBoxKey(global::FeatureFlags.FeatureGate.GetText(6908)));
				fontGroupBox.Name = global::FeatureFlags.FeatureGate.GetText(3638);
				fontGroupBox.TabStop = false;
				// 
				// fontSizeLabel
				// 
				resources.ApplyResources(fontSizeLabel, FontSizeLabelKey());
				fontSizeLabel.Name = global::FeatureFlags.FeatureGate.GetText(3656);
				// 
				// fontFamilyCombo
				// 
				fontFamilyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				// The font combos set a fixed DropDownWidth in pixels (71 here, 53 for
				// fontStyleCombo). Unlike the other combos in this method, they leave
				// FormattingEnabled at its default.
				fontFamilyCombo.DropDownWidth = 71;
				fontFamilyCombo.Items.AddRange(new object[] {
            resources.GetString(FontFamilyItem1Key(global::FeatureFlags.FeatureGate.GetText(6960))),
            resources.GetString(FontFamilyItem2Key(global::FeatureFlags.FeatureGate.GetText(7028))),
            resources.GetString(FontFamilyItem3Key())});
				resources.ApplyResources(fontFamilyCombo, FontFamilyComboKey(global::FeatureFlags.FeatureGate.GetText(7096)));
				fontFamilyCombo.Name = global::FeatureFlags.FeatureGate.GetText(3794);
				// 
				// fontStyleCombo
				// 
				fontStyleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				fontStyleCombo.DropDownWidth = 53;
				// Three items at indexes 0 to 2. Only the first key helper takes an argument.
				fontStyleCombo.Items.AddRange(new object[] {
            resources.GetString(FontStyleItem1Key(global::FeatureFlags.FeatureGate.GetText(7148))),
            resources.GetString(FontStyleItem2Key()),
            resources.GetString(FontStyleItem3Key())});
				resources.ApplyResources(fontStyleCombo, FontStyleComboKey(global::FeatureFlags.FeatureGate.GetText(7216)));
				fontStyleCombo.Name = global::FeatureFlags.FeatureGate.GetText(3932);
				// 
				// fontStyleLabel
				// 
				resources.ApplyResources(fontStyleLabel, FontStyleLabelKey(global::FeatureFlags.FeatureGate.GetText(7268)));
				fontStyleLabel.Name = global::FeatureFlags.FeatureGate.GetText(4002);
				// 
				// aboutTabPage
				// 
				aboutTabPage.Controls.Add(aboutTitleLabel);
				// The about tab holds eleven controls: labels, three links, a language combo and
				// the logo picture box.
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
				resources.ApplyResources(aboutTabPage, AboutTabPageKey(global::FeatureFlags.FeatureGate.GetText(7320)));
				aboutTabPage.Name = global::FeatureFlags.FeatureGate.GetText(4072);
				aboutTabPage.UseVisualStyleBackColor = true;
				// 
				// aboutTitleLabel
				// 
				resources.ApplyResources(aboutTitleLabel, AboutTitleLabelKey());
				aboutTitleLabel.Name = global::FeatureFlags.FeatureGate.GetText(4090);
				// 
				// homepageLink
				// 
				resources.ApplyResources(homepageLink, HomepageLinkKey());
				homepageLink.Name = global::FeatureFlags.FeatureGate.GetText(4160);
				// TabStop true puts the link into the Tab cycle so it can be reached from the
				// keyboard. LinkClicked fires for a mouse click and for Enter while the link has
				// focus.
				homepageLink.TabStop = true;
				homepageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(homepageLink_LinkClicked);
				// 
				// supportLink
				// 
				resources.ApplyResources(supportLink, SupportLinkKey());
				supportLink.Name = global::FeatureFlags.FeatureGate.GetText(4178);
				supportLink.TabStop = true;
				supportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(supportLink_LinkClicked);
				// 
				// languageCombo
				// 
				languageCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				languageCombo.FormattingEnabled = true;
				languageCombo.Items.AddRange(new object[] {
            resources.GetString(LanguageItem1Key()),
            resources.GetString(LanguageItem2Key(global::FeatureFlags.FeatureGate.GetText(7372)))});
				resources.ApplyResources(languageCombo, LanguageComboKey());
				languageCombo.Name = global::FeatureFlags.FeatureGate.GetText(4288);
				// SelectedIndexChanged also fires when code sets SelectedIndex, not only when the
				// user picks an item. It is attached after the items and resources are applied, so
				// nothing earlier in this method can raise it.
				languageCombo.SelectedIndexChanged += new System.EventHandler(languageCombo_SelectedIndexChanged);
				// 
				// languageLabel
				// 
				resources.ApplyResources(languageLabel, LanguageLabelKey());
				languageLabel.Name = global::FeatureFlags.FeatureGate.GetText(4306);
				// 
				// versionLabel
				// 
				resources.ApplyResources(versionLabel, VersionLabelKey(global::FeatureFlags.FeatureGate.GetText(7464)));
				versionLabel.Name = global::FeatureFlags.FeatureGate.GetText(4352);
				// 
				// licenseLink
				// 
				resources.ApplyResources(licenseLink, LicenseLinkKey(global::FeatureFlags.FeatureGate.GetText(7492)));
				licenseLink.Name = global::FeatureFlags.FeatureGate.GetText(4398);
				licenseLink.TabStop = true;
				// licenseLink follows the same pattern as homepageLink and supportLink: it is a
				// tab stop and has its own LinkClicked handler.
				licenseLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(licenseLink_LinkClicked);
				// 
				// copyrightLabel
				// 
				resources.ApplyResources(copyrightLabel, CopyrightLabelKey(global::FeatureFlags.FeatureGate.GetText(7520)));
				copyrightLabel.Name = global::FeatureFlags.FeatureGate.GetText(4416);
				// 
				// creditsLabel
				// 
				resources.ApplyResources(creditsLabel, CreditsLabelKey(global::FeatureFlags.FeatureGate.GetText(7572)));
				creditsLabel.Name = global::FeatureFlags.FeatureGate.GetText(4486);
				// 
				// aboutTextLabel
				// 
				resources.ApplyResources(aboutTextLabel, AboutTextLabelKey());
				aboutTextLabel.Name = global::FeatureFlags.FeatureGate.GetText(4504);
				// 
				// logoPictureBox
				// 
				logoPictureBox.Image = global::MagicTable.Properties.Resources.GetLogo();
				resources.ApplyResources(logoPictureBox, LogoPictureBoxKey(global::FeatureFlags.FeatureGate.GetText(7624)));
				logoPictureBox.Name = global::FeatureFlags.FeatureGate.GetText(4522);
				logoPictureBox.TabStop = false;
				// 
				// okButton
				// 
				resources.ApplyResources(okButton, OkButtonKey(global::FeatureFlags.FeatureGate.GetText(7652)));
				okButton.Name = global::FeatureFlags.FeatureGate.GetText(4592);
				okButton.UseVisualStyleBackColor = true;
				// No DialogResult, AcceptButton or CancelButton is set in this method. What OK,
				// Cancel, Apply and Help do, including whether the form closes, is decided
				// entirely by their Click handlers.
				okButton.Click += new System.EventHandler(okButton_Click);
				// 
				// cancelButton
				// 
				resources.ApplyResources(cancelButton, CancelButtonKey(global::FeatureFlags.FeatureGate.GetText(7704)));
				cancelButton.Name = global::FeatureFlags.FeatureGate.GetText(4638);
				cancelButton.UseVisualStyleBackColor = true;
				cancelButton.Click += new System.EventHandler(cancelButton_Click);
				// 
				// applyButton
				// 
				resources.ApplyResources(applyButton, ApplyButtonKey());
				applyButton.Name = global::FeatureFlags.FeatureGate.GetText(4708);
				applyButton.UseVisualStyleBackColor = true;
				applyButton.Click += new System.EventHandler(applyButton_Click);
				// 
				// helpButton
				// 
				resources.ApplyResources(helpButton, HelpButtonKey(global::FeatureFlags.FeatureGate.GetText(7732)));
				helpButton.Name = global::FeatureFlags.FeatureGate.GetText(4726);
				helpButton.UseVisualStyleBackColor = true;
				helpButton.Click += new System.EventHandler(helpButton_Click);
				// 
				// ConfigurationForm
				// 
				resources.ApplyResources(this, FormKey(global::FeatureFlags.FeatureGate.GetText(7784)));
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.Controls.Add(helpButton);
				this.Controls.Add(applyButton);
				this.Controls.Add(cancelButton);
				this.Controls.Add(okButton);
				this.Controls.Add(mainTabControl);
				// A FixedSingle border with both MaximizeBox and MinimizeBox turned off gives a
				// dialog the user cannot resize, maximize or minimize.
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = global::FeatureFlags.FeatureGate.GetText(4744);
				// A FormClosing handler can set e.Cancel to keep the form open. Load runs before
				// the form is first shown, so the controls built here are available to it only if
				// this method has already run by then.
				this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ConfigurationForm_FormClosing);
				this.Load += new System.EventHandler(ConfigurationForm_Load);
				// A form's KeyDown sees keys pressed while a child control has focus only when
				// KeyPreview is true. KeyPreview is not set in this method.
				this.KeyDown += new System.Windows.Forms.KeyEventHandler(ConfigurationForm_KeyDown);
				// ResumeLayout(false) lifts the suspension without running layout. The group boxes
				// and aboutTabPage then get PerformLayout to arrange their children, while
				// mainTabControl, generalTabPage and settingsTabPage get no explicit layout pass
				// here.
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
				((System.ComponentModel.ISupportInitialize)(logoPictureBox)).EndInit();
				// The form is also resumed with false, so no form-level layout runs at this point.
				// The EndInit just above completes the picture box initialization deferred since
				// BeginInit, and the form is laid out later when it is shown or resized.
				this.ResumeLayout(false);

			}
		}
	}
}
