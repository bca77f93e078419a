/*
 * Builds the dialog's entire control tree in one pass, but only when feature gate 2152 reports
 * enabled; otherwise the method returns without creating or changing anything. It creates every
 * control first. It then suspends layout on each container and configures the containers from the
 * outside in. Each one gets its children, then properties from
 * ComponentResourceManager.ApplyResources under a prefix returned by a Key helper, then a Name
 * from FeatureGate.GetString. Combo boxes are filled with resource strings, and this class's
 * handlers are attached for text edits, validation, link clicks, buttons and the form's load,
 * closing and key events. Finally the form receives its top-level controls and border settings,
 * and layout is resumed container by container.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Configuration.Forms {

  public partial class ConfigurationForm: Form {
    public void InitializeComponent7()
    {
      // The gate decides whether any control is built at all. When IsEnabled(2152) is false,
      // nothing below runs and each field keeps whatever value it already had, so later code that
      // touches these controls depends on this check having passed.
      if (FeatureFlags.FeatureGate.IsEnabled(2152))
      {
        // The manager reads resources for the ConfigurationForm type and resolves them against the
        // current UI culture at the moment of each call. Texts, sizes and positions applied below
        // therefore follow the culture active while this runs, and changing the culture afterwards
        // does not re-apply them.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
        // Every control is instantiated before any is configured. The Controls.Add calls below
        // take these fields by reference, so each one must already hold a live object.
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
        // Layout is suspended on every container that receives children, from the tab control
        // inward. The many Add and ApplyResources calls below then queue layout work instead of
        // repositioning children after each single property change.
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
        // The form is suspended after its containers and resumed after them, so this pair brackets
        // all of the configuration below.
        this.SuspendLayout();
        //
        // mainTabControl
        //
        this.mainTabControl.Controls.Add(this.generalTabPage);
        this.mainTabControl.Controls.Add(this.settingsTabPage);
        this.mainTabControl.Controls.Add(this.aboutTabPage);
        // ApplyResources copies onto the control every resource entry whose key starts with the
        // given name followed by a dot. If the helper's string does not match the prefix used in
        // the form's resources, the control silently keeps its default size, position and text.
        resources.ApplyResources(this.mainTabControl, MainTabControlKey());
        // The Name is assigned apart from the resource prefix. Nothing in this method reads it,
        // but name-based lookups such as Controls.Find see this value.
        this.mainTabControl.Name = FeatureFlags.FeatureGate.GetString(1268);
        // Index 0 is the first page added, so the general page is the one shown when the dialog
        // opens.
        this.mainTabControl.SelectedIndex = 0;
        //
        // generalTabPage
        //
        this.generalTabPage.Controls.Add(this.identityGroupBox);
        this.generalTabPage.Controls.Add(this.detailsGroupBox);
        this.generalTabPage.Controls.Add(this.optionsGroupBox);
        resources.ApplyResources(this.generalTabPage, GeneralTabPageKey());
        this.generalTabPage.Name = FeatureFlags.FeatureGate.GetString(1336);
        // The page paints its background with the visual-style theme colour instead of a flat
        // BackColor, which matches the tab control's own look.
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
        // Unlike most key helpers, this one receives an argument. Whatever string it returns is
        // used only as the resource prefix for this group box.
        resources.ApplyResources(this.identityGroupBox, IdentityGroupBoxKey(FeatureFlags.FeatureGate.GetString(23880)));
        this.identityGroupBox.Name = FeatureFlags.FeatureGate.GetString(1352);
        // With TabStop false the group box itself is skipped by the Tab key, while its text boxes
        // still take focus normally.
        this.identityGroupBox.TabStop = false;
        //
        // codeTextBox
        //
        resources.ApplyResources(this.codeTextBox, CodeTextBoxKey());
        this.codeTextBox.Name = FeatureFlags.FeatureGate.GetString(1436);
        // TextChanged fires on every change, including Text assigned from code. The handler
        // therefore also runs when the dialog fills in values, not only when the user types.
        this.codeTextBox.TextChanged += new System.EventHandler(this.codeTextBox_TextChanged);
        // Validating is raised when focus leaves the box for a control whose CausesValidation is
        // true. If the handler sets e.Cancel, focus stays in this box and the user cannot move to
        // other fields until it passes.
        this.codeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.codeTextBox_Validating);
        //
        // skuTextBox
        //
        resources.ApplyResources(this.skuTextBox, SkuTextBoxKey());
        this.skuTextBox.Name = FeatureFlags.FeatureGate.GetString(1452);
        this.skuTextBox.TextChanged += new System.EventHandler(this.skuTextBox_TextChanged);
        // The SKU box gets its own handler pair for edits and leave-time validation, independent
        // of the code box.
        this.skuTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.skuTextBox_Validating);
        //
        // descriptionTextBox
        //
        resources.ApplyResources(this.descriptionTextBox, DescriptionTextBoxKey(FeatureFlags.FeatureGate.GetString(23948)));
        this.descriptionTextBox.Name = FeatureFlags.FeatureGate.GetString(1536);
        this.descriptionTextBox.TextChanged += new System.EventHandler(this.descriptionTextBox_TextChanged);
        // The description box follows the same pattern: a change handler plus a cancellable
        // validation handler.
        this.descriptionTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.descriptionTextBox_Validating);
        //
        // codeLabel
        //
        resources.ApplyResources(this.codeLabel, CodeLabelKey());
        this.codeLabel.Name = FeatureFlags.FeatureGate.GetString(1620);
        //
        // skuLabel
        //
        resources.ApplyResources(this.skuLabel, SkuLabelKey());
        this.skuLabel.Name = FeatureFlags.FeatureGate.GetString(1704);
        //
        // descriptionLabel
        //
        resources.ApplyResources(this.descriptionLabel, DescriptionLabelKey());
        this.descriptionLabel.Name = FeatureFlags.FeatureGate.GetString(1720);
        //
        // detailsGroupBox
        //
        this.detailsGroupBox.Controls.Add(this.detailNameTextBox);
        this.detailsGroupBox.Controls.Add(this.detailNoteTextBox);
        this.detailsGroupBox.Controls.Add(this.detailCodeTextBox);
        this.detailsGroupBox.Controls.Add(this.detailNoteLabel);
        this.detailsGroupBox.Controls.Add(this.detailCodeLabel);
        this.detailsGroupBox.Controls.Add(this.detailNameLabel);
        resources.ApplyResources(this.detailsGroupBox, DetailsGroupBoxKey());
        this.detailsGroupBox.Name = FeatureFlags.FeatureGate.GetString(1788);
        this.detailsGroupBox.TabStop = false;
        //
        // detailNameTextBox
        //
        resources.ApplyResources(this.detailNameTextBox, DetailNameTextBoxKey(FeatureFlags.FeatureGate.GetString(24016)));
        this.detailNameTextBox.Name = FeatureFlags.FeatureGate.GetString(1806);
        //
        // detailNoteTextBox
        //
        resources.ApplyResources(this.detailNoteTextBox, DetailNoteTextBoxKey(FeatureFlags.FeatureGate.GetString(24084)));
        this.detailNoteTextBox.Name = FeatureFlags.FeatureGate.GetString(1824);
        // Note edits, including text set from code, reach this handler.
        this.detailNoteTextBox.TextChanged += new System.EventHandler(this.detailNoteTextBox_TextChanged);
        // As with the identity fields, a cancelled validation here holds focus in the note box.
        this.detailNoteTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.detailNoteTextBox_Validating);
        //
        // detailCodeTextBox
        //
        resources.ApplyResources(this.detailCodeTextBox, DetailCodeTextBoxKey());
        this.detailCodeTextBox.Name = FeatureFlags.FeatureGate.GetString(1842);
        //
        // detailNoteLabel
        //
        resources.ApplyResources(this.detailNoteLabel, DetailNoteLabelKey());
        this.detailNoteLabel.Name = FeatureFlags.FeatureGate.GetString(1928);
        //
        // detailCodeLabel
        //
        resources.ApplyResources(this.detailCodeLabel, DetailCodeLabelKey(FeatureFlags.FeatureGate.GetString(24152)));
        this.detailCodeLabel.Name = FeatureFlags.FeatureGate.GetString(1946);
        //
        // detailNameLabel
        //
        resources.ApplyResources(this.detailNameLabel, DetailNameLabelKey(FeatureFlags.FeatureGate.GetString(24220)));
        this.detailNameLabel.Name = FeatureFlags.FeatureGate.GetString(2016);
        //
        // optionsGroupBox
        //
        this.optionsGroupBox.Controls.Add(this.firstOptionCombo);
        this.optionsGroupBox.Controls.Add(this.secondOptionCombo);
        this.optionsGroupBox.Controls.Add(this.thirdOptionCombo);
        this.optionsGroupBox.Controls.Add(this.firstOptionLabel);
        this.optionsGroupBox.Controls.Add(this.secondOptionLabel);
        this.optionsGroupBox.Controls.Add(this.thirdOptionLabel);
        resources.ApplyResources(this.optionsGroupBox, OptionsGroupBoxKey());
        this.optionsGroupBox.Name = FeatureFlags.FeatureGate.GetString(2062);
        this.optionsGroupBox.TabStop = false;
        //
        // firstOptionCombo
        //
        this.firstOptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        // FormattingEnabled makes the combo apply its Format event and format settings when it
        // displays items.
        this.firstOptionCombo.FormattingEnabled = true;
        // Each item is the string GetString returns for its key. GetString returns null for a key
        // that resolves nowhere in the resource fallback chain, and the item collection rejects
        // null with an exception, so both keys must resolve.
        this.firstOptionCombo.Items.AddRange(new object[] {resources.GetString(FirstOptionItem1Key()), resources.GetString(FirstOptionItem2Key())});
        resources.ApplyResources(this.firstOptionCombo, FirstOptionComboKey());
        this.firstOptionCombo.Name = FeatureFlags.FeatureGate.GetString(2132);
        //
        // secondOptionCombo
        //
        this.secondOptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.secondOptionCombo.FormattingEnabled = true;
        // Items are appended across separate AddRange calls. The outcome matches a single call:
        // positions follow call order, so this entry is index 0 and the next is index 1.
        this.secondOptionCombo.Items.AddRange(new object[] {resources.GetString(SecondOptionItem1Key(FeatureFlags.FeatureGate.GetString(24272)))});
        this.secondOptionCombo.Items.AddRange(new object[] {resources.GetString(SecondOptionItem2Key())});
        resources.ApplyResources(this.secondOptionCombo, SecondOptionComboKey());
        this.secondOptionCombo.Name = FeatureFlags.FeatureGate.GetString(2334);
        //
        // thirdOptionCombo
        //
        this.thirdOptionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.thirdOptionCombo.FormattingEnabled = true;
        // Three separate AddRange calls give this combo items at indexes 0, 1 and 2, in the order
        // of the calls.
        this.thirdOptionCombo.Items.AddRange(new object[] {resources.GetString(ThirdOptionItem1Key(FeatureFlags.FeatureGate.GetString(24364)))});
        this.thirdOptionCombo.Items.AddRange(new object[] {resources.GetString(ThirdOptionItem2Key())});
        this.thirdOptionCombo.Items.AddRange(new object[] {resources.GetString(ThirdOptionItem3Key())});
        // ApplyResources runs after the items are in place, so resource-driven size and position
        // are applied to a combo that already holds its list.
        resources.ApplyResources(this.thirdOptionCombo, ThirdOptionComboKey(FeatureFlags.FeatureGate.GetString(24432)));
        this.thirdOptionCombo.Name = FeatureFlags.FeatureGate.GetString(2352);
        //
        // firstOptionLabel
        //
        resources.ApplyResources(this.firstOptionLabel, FirstOptionLabelKey(FeatureFlags.FeatureGate.GetString(24500)));
        this.firstOptionLabel.Name = FeatureFlags.FeatureGate.GetString(2422);
        //
        // secondOptionLabel
        //
        resources.ApplyResources(this.secondOptionLabel, SecondOptionLabelKey(FeatureFlags.FeatureGate.GetString(24552)));
        this.secondOptionLabel.Name = FeatureFlags.FeatureGate.GetString(2440);
        //
        // thirdOptionLabel
        //
        resources.ApplyResources(this.thirdOptionLabel, ThirdOptionLabelKey(FeatureFlags.FeatureGate.GetString(24620)));
        this.thirdOptionLabel.Name = FeatureFlags.FeatureGate.GetString(2526);
        //
        // settingsTabPage
        //
        this.settingsTabPage.Controls.Add(this.autoSaveGroupBox);
        this.settingsTabPage.Controls.Add(this.notifyGroupBox);
        this.settingsTabPage.Controls.Add(this.displayGroupBox);
        this.settingsTabPage.Controls.Add(this.fontGroupBox);
        resources.ApplyResources(this.settingsTabPage, SettingsTabPageKey());
        this.settingsTabPage.Name = FeatureFlags.FeatureGate.GetString(2596);
        this.settingsTabPage.UseVisualStyleBackColor = true;
        //
        // autoSaveGroupBox
        //
        this.autoSaveGroupBox.Controls.Add(this.autoSaveCheckBox);
        // Whatever string this helper returns with its argument becomes the resource prefix for
        // the auto-save group.
        resources.ApplyResources(this.autoSaveGroupBox, AutoSaveGroupBoxKey(FeatureFlags.FeatureGate.GetString(24688)));
        this.autoSaveGroupBox.Name = FeatureFlags.FeatureGate.GetString(2642);
        this.autoSaveGroupBox.TabStop = false;
        //
        // autoSaveCheckBox
        //
        resources.ApplyResources(this.autoSaveCheckBox, AutoSaveCheckBoxKey());
        this.autoSaveCheckBox.Name = FeatureFlags.FeatureGate.GetString(2660);
        // UseVisualStyleBackColor lets the check box paint with the themed background of the group
        // it sits in.
        this.autoSaveCheckBox.UseVisualStyleBackColor = true;
        //
        // notifyGroupBox
        //
        this.notifyGroupBox.Controls.Add(this.notifyCheckBox);
        resources.ApplyResources(this.notifyGroupBox, NotifyGroupBoxKey());
        this.notifyGroupBox.Name = FeatureFlags.FeatureGate.GetString(2706);
        this.notifyGroupBox.TabStop = false;
        //
        // notifyCheckBox
        //
        resources.ApplyResources(this.notifyCheckBox, NotifyCheckBoxKey());
        this.notifyCheckBox.Name = FeatureFlags.FeatureGate.GetString(2724);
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
        // The display group holds nine children: three combos, a check box, a text box and four
        // labels.
        resources.ApplyResources(this.displayGroupBox, DisplayGroupBoxKey(FeatureFlags.FeatureGate.GetString(24716)));
        this.displayGroupBox.Name = FeatureFlags.FeatureGate.GetString(2742);
        this.displayGroupBox.TabStop = false;
        //
        // displayModeCombo
        //
        this.displayModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.displayModeCombo.FormattingEnabled = true;
        // Four items are added in one array, so their indexes 0 to 3 follow array order. Any code
        // that maps SelectedIndex to a mode depends on this order.
        this.displayModeCombo.Items.AddRange(new object[] {resources.GetString(DisplayModeItem1Key(FeatureFlags.FeatureGate.GetString(24768))), resources.GetString(DisplayModeItem2Key(FeatureFlags.FeatureGate.GetString(24860))), resources.GetString(DisplayModeItem3Key(FeatureFlags.FeatureGate.GetString(24952))), resources.GetString(DisplayModeItem4Key())});
        resources.ApplyResources(this.displayModeCombo, DisplayModeComboKey());
        this.displayModeCombo.Name = FeatureFlags.FeatureGate.GetString(3036);
        //
        // displayThemeCombo
        //
        this.displayThemeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.displayThemeCombo.FormattingEnabled = true;
        // Three theme items occupy indexes 0 to 2 in array order.
        this.displayThemeCombo.Items.AddRange(new object[] {resources.GetString(DisplayThemeItem1Key(FeatureFlags.FeatureGate.GetString(25044))), resources.GetString(DisplayThemeItem2Key(FeatureFlags.FeatureGate.GetString(25112))), resources.GetString(DisplayThemeItem3Key(FeatureFlags.FeatureGate.GetString(25204)))});
        resources.ApplyResources(this.displayThemeCombo, DisplayThemeComboKey());
        this.displayThemeCombo.Name = FeatureFlags.FeatureGate.GetString(3214);
        //
        // showToolbarCheckBox
        //
        resources.ApplyResources(this.showToolbarCheckBox, ShowToolbarCheckBoxKey());
        // Setting Checked to true already sets CheckState to Checked, so the two assignments
        // agree. The toolbar option starts on unless other code changes it after this method.
        this.showToolbarCheckBox.Checked = true;
        this.showToolbarCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        this.showToolbarCheckBox.Name = FeatureFlags.FeatureGate.GetString(3300);
        this.showToolbarCheckBox.UseVisualStyleBackColor = true;
        //
        // displayLanguageCombo
        //
        this.displayLanguageCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.displayLanguageCombo.FormattingEnabled = true;
        // Language items are appended one per call, giving indexes 0, 1 and 2 in call order.
        this.displayLanguageCombo.Items.AddRange(new object[] {resources.GetString(DisplayLanguageItem1Key())});
        this.displayLanguageCombo.Items.AddRange(new object[] {resources.GetString(DisplayLanguageItem2Key(FeatureFlags.FeatureGate.GetString(25296)))});
        this.displayLanguageCombo.Items.AddRange(new object[] {resources.GetString(DisplayLanguageItem3Key())});
        resources.ApplyResources(this.displayLanguageCombo, DisplayLanguageComboKey());
        this.displayLanguageCombo.Name = FeatureFlags.FeatureGate.GetString(3386);
        //
        // displayModeLabel
        //
        resources.ApplyResources(this.displayModeLabel, DisplayModeLabelKey(FeatureFlags.FeatureGate.GetString(25388)));
        this.displayModeLabel.Name = FeatureFlags.FeatureGate.GetString(3404);
        //
        // displayThemeLabel
        //
        resources.ApplyResources(this.displayThemeLabel, DisplayThemeLabelKey());
        this.displayThemeLabel.Name = FeatureFlags.FeatureGate.GetString(3422);
        //
        // displayLanguageLabel
        //
        resources.ApplyResources(this.displayLanguageLabel, DisplayLanguageLabelKey());
        this.displayLanguageLabel.Name = FeatureFlags.FeatureGate.GetString(3440);
        //
        // displayScaleTextBox
        //
        resources.ApplyResources(this.displayScaleTextBox, DisplayScaleTextBoxKey());
        // The scale box gets resources and a Name only; no change or validation handler is
        // attached to it here.
        this.displayScaleTextBox.Name = FeatureFlags.FeatureGate.GetString(3550);
        //
        // displayScaleLabel
        //
        resources.ApplyResources(this.displayScaleLabel, DisplayScaleLabelKey());
        this.displayScaleLabel.Name = FeatureFlags.FeatureGate.GetString(3568);
        //
        // fontGroupBox
        //
        this.fontGroupBox.Controls.Add(this.fontSizeLabel);
        this.fontGroupBox.Controls.Add(this.fontFamilyCombo);
        this.fontGroupBox.Controls.Add(this.fontStyleCombo);
        this.fontGroupBox.Controls.Add(this.fontStyleLabel);
        resources.ApplyResources(this.fontGroupBox, FontGroupBoxKey());
        this.fontGroupBox.Name = FeatureFlags.FeatureGate.GetString(3638);
        this.fontGroupBox.TabStop = false;
        //
        // fontSizeLabel
        //
        resources.ApplyResources(this.fontSizeLabel, FontSizeLabelKey());
        this.fontSizeLabel.Name = FeatureFlags.FeatureGate.GetString(3656);
        //
        // fontFamilyCombo
        //
        this.fontFamilyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        // DropDownWidth sets the list's width in pixels, but Windows uses the larger of this value
        // and the combo's own width. A value of 11 therefore leaves the list exactly as wide as
        // the combo box.
        this.fontFamilyCombo.DropDownWidth = 11;
        this.fontFamilyCombo.Items.AddRange(new object[] {resources.GetString(FontFamilyItem1Key()), resources.GetString(FontFamilyItem2Key()), resources.GetString(FontFamilyItem3Key())});
        resources.ApplyResources(this.fontFamilyCombo, FontFamilyComboKey());
        this.fontFamilyCombo.Name = FeatureFlags.FeatureGate.GetString(3794);
        //
        // fontStyleCombo
        //
        this.fontStyleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        // With 220 the list opens at least 220 pixels wide. For example, a 150-pixel combo shows a
        // 220-pixel list, while a 300-pixel combo shows a 300-pixel list.
        this.fontStyleCombo.DropDownWidth = 220;
        this.fontStyleCombo.Items.AddRange(new object[] {resources.GetString(FontStyleItem1Key()), resources.GetString(FontStyleItem2Key()), resources.GetString(FontStyleItem3Key())});
        resources.ApplyResources(this.fontStyleCombo, FontStyleComboKey(FeatureFlags.FeatureGate.GetString(25480)));
        this.fontStyleCombo.Name = FeatureFlags.FeatureGate.GetString(3932);
        //
        // fontStyleLabel
        //
        resources.ApplyResources(this.fontStyleLabel, FontStyleLabelKey(FeatureFlags.FeatureGate.GetString(25532)));
        this.fontStyleLabel.Name = FeatureFlags.FeatureGate.GetString(4002);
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
        resources.ApplyResources(this.aboutTabPage, AboutTabPageKey());
        this.aboutTabPage.Name = FeatureFlags.FeatureGate.GetString(4072);
        this.aboutTabPage.UseVisualStyleBackColor = true;
        //
        // aboutTitleLabel
        //
        resources.ApplyResources(this.aboutTitleLabel, AboutTitleLabelKey(FeatureFlags.FeatureGate.GetString(25584)));
        this.aboutTitleLabel.Name = FeatureFlags.FeatureGate.GetString(4090);
        //
        // homepageLink
        //
        resources.ApplyResources(this.homepageLink, HomepageLinkKey());
        this.homepageLink.Name = FeatureFlags.FeatureGate.GetString(4160);
        // TabStop true puts the link label in keyboard tab order, so the user can reach it without
        // a mouse.
        this.homepageLink.TabStop = true;
        // LinkClicked is raised when the link area is activated. Any navigation is left to the
        // handler, since this method sets no link target.
        this.homepageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.homepageLink_LinkClicked);
        //
        // supportLink
        //
        resources.ApplyResources(this.supportLink, SupportLinkKey(FeatureFlags.FeatureGate.GetString(25612)));
        this.supportLink.Name = FeatureFlags.FeatureGate.GetString(4178);
        this.supportLink.TabStop = true;
        this.supportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.supportLink_LinkClicked);
        //
        // languageCombo
        //
        this.languageCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.languageCombo.FormattingEnabled = true;
        // Two language items sit at indexes 0 and 1.
        this.languageCombo.Items.AddRange(new object[] {resources.GetString(LanguageItem1Key()), resources.GetString(LanguageItem2Key())});
        resources.ApplyResources(this.languageCombo, LanguageComboKey());
        this.languageCombo.Name = FeatureFlags.FeatureGate.GetString(4288);
        // SelectedIndexChanged fires both for user choices and for any assignment to SelectedIndex
        // or SelectedItem from code. Setting an initial selection during Load will therefore also
        // run this handler.
        this.languageCombo.SelectedIndexChanged += new System.EventHandler(this.languageCombo_SelectedIndexChanged);
        //
        // languageLabel
        //
        resources.ApplyResources(this.languageLabel, LanguageLabelKey());
        this.languageLabel.Name = FeatureFlags.FeatureGate.GetString(4306);
        //
        // versionLabel
        //
        resources.ApplyResources(this.versionLabel, VersionLabelKey());
        this.versionLabel.Name = FeatureFlags.FeatureGate.GetString(4352);
        //
        // licenseLink
        //
        resources.ApplyResources(this.licenseLink, LicenseLinkKey());
        this.licenseLink.Name = FeatureFlags.FeatureGate.GetString(4398);
        this.licenseLink.TabStop = true;
        this.licenseLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.licenseLink_LinkClicked);
        //
        // copyrightLabel
        //
        resources.ApplyResources(this.copyrightLabel, CopyrightLabelKey());
        this.copyrightLabel.Name = FeatureFlags.FeatureGate.GetString(4416);
        //
        // creditsLabel
        //
        resources.ApplyResources(this.creditsLabel, CreditsLabelKey());
        this.creditsLabel.Name = FeatureFlags.FeatureGate.GetString(4486);
        //
        // aboutTextLabel
        //
        resources.ApplyResources(this.aboutTextLabel, AboutTextLabelKey(FeatureFlags.FeatureGate.GetString(25640)));
        this.aboutTextLabel.Name = FeatureFlags.FeatureGate.GetString(4504);
        //
        // logoPictureBox
        //
        this.logoPictureBox.Image = global::MagicTable.Properties.Resources.GetLogo();
        resources.ApplyResources(this.logoPictureBox, LogoPictureBoxKey(FeatureFlags.FeatureGate.GetString(25668)));
        this.logoPictureBox.Name = FeatureFlags.FeatureGate.GetString(4522);
        // TabStop false keeps the picture box out of keyboard navigation.
        this.logoPictureBox.TabStop = false;
        //
        // okButton
        //
        resources.ApplyResources(this.okButton, OkButtonKey(FeatureFlags.FeatureGate.GetString(25696)));
        this.okButton.Name = FeatureFlags.FeatureGate.GetString(4592);
        this.okButton.UseVisualStyleBackColor = true;
        // The OK button reports clicks only through its handler. This method sets no DialogResult
        // on it, so the handler decides what happens to the dialog.
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        //
        // cancelButton
        //
        resources.ApplyResources(this.cancelButton, CancelButtonKey());
        this.cancelButton.Name = FeatureFlags.FeatureGate.GetString(4638);
        this.cancelButton.UseVisualStyleBackColor = true;
        // The cancel button likewise acts only through its Click handler, as no DialogResult is
        // assigned here.
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        //
        // applyButton
        //
        resources.ApplyResources(this.applyButton, ApplyButtonKey(FeatureFlags.FeatureGate.GetString(25748)));
        this.applyButton.Name = FeatureFlags.FeatureGate.GetString(4708);
        this.applyButton.UseVisualStyleBackColor = true;
        // The apply button is wired to its own handler, separate from OK.
        this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
        //
        // helpButton
        //
        resources.ApplyResources(this.helpButton, HelpButtonKey());
        this.helpButton.Name = FeatureFlags.FeatureGate.GetString(4726);
        this.helpButton.UseVisualStyleBackColor = true;
        // The help button's behaviour comes entirely from its Click handler.
        this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
        //
        // ConfigurationForm
        //
        resources.ApplyResources(this, FormKey(FeatureFlags.FeatureGate.GetString(25800)));
        // In Font mode the form scales its layout by the ratio between its run-time font and the
        // AutoScaleDimensions it was designed with.
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        // The four buttons are added directly to the form, so they stay visible whichever tab is
        // selected. Because they are added before the tab control, they sit in front of it in the
        // z-order.
        this.Controls.Add(this.helpButton);
        this.Controls.Add(this.applyButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.mainTabControl);
        // A FixedSingle border, together with disabled maximize and minimize boxes, gives a
        // fixed-size dialog the user can neither resize nor minimize.
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = FeatureFlags.FeatureGate.GetString(4744);
        // FormClosing lets the handler cancel the close through e.Cancel. Load runs once, just
        // before the form is first shown.
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigurationForm_FormClosing);
        this.Load += new System.EventHandler(this.ConfigurationForm_Load);
        // The form's KeyDown is raised for keys typed into its child controls only when KeyPreview
        // is true. Otherwise it fires only while the form itself has focus.
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConfigurationForm_KeyDown);
        // ResumeLayout(false) re-enables layout without running the pass that was queued while
        // suspended.
        this.mainTabControl.ResumeLayout(false);
        this.generalTabPage.ResumeLayout(false);
        this.identityGroupBox.ResumeLayout(false);
        // PerformLayout immediately forces that queued pass on the group box, so its children are
        // positioned before the form is shown.
        this.identityGroupBox.PerformLayout();
        this.detailsGroupBox.ResumeLayout(false);
        this.detailsGroupBox.PerformLayout();
        this.optionsGroupBox.ResumeLayout(false);
        this.optionsGroupBox.PerformLayout();
        // The settings page resumes without an immediate layout pass, unlike the groups it
        // contains.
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
        // The about page gets an immediate layout pass, just like the group boxes.
        this.aboutTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
        // The form resumes without an immediate pass. Its own layout runs when it is shown or when
        // a later change requests one.
        this.ResumeLayout(false);

      }
    }
  }
}
