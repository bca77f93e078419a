/*
 * Presents the drawing-tool settings as a dialog with three tabs and four buttons.
 * InitializeComponent6 builds and wires the controls, and ConfigurationForm_Load then copies
 * eighteen values from ConfigFile into them. Text boxes and check boxes hold the stored text and
 * booleans, and each drop-down list holds a stored item index. Four text boxes must hold a
 * non-negative number before OK or Apply will save anything. SaveSettings writes all eighteen
 * values back and calls ConfigFile.LoadSettings. The Cancel button, the help button and Escape
 * close the dialog without writing. The control fields are the only state the initializer, the
 * handlers and the two ConfigFile passes share, so they must exist before Load runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Licensing;
using FeatureFlags;
using App.Metadata;
using ConfigStore;
using HostUtilities;

namespace Configuration.Forms
{
    [LicenseProvider(typeof(ResourceLicenseProvider))]
    public partial class ConfigurationForm : Form
    {
        /// <summary>
        /// Creates every control field, nests them into the general, settings and about tabs, and
        /// places the OK, Cancel, Apply and help buttons on the form itself. It fills each
        /// drop-down list with a fixed number of entries and hooks up every event handler the rest
        /// of the class reacts to. ConfigurationForm_Load and SaveSettings read these fields
        /// directly, so this must have run before the form is shown.
        /// </summary>
        public void InitializeComponent6()
        {
            // When FeatureGate.TyKVU0Dokl2(264) returns true, the method does nothing at all. No
            // control is created or configured on that path.
            if (FeatureGate.TyKVU0Dokl2(264))
            {

            }
            else
            {
                // The resource manager reads the resources stored for ConfigurationForm. Each
                // ApplyResources call below copies that control's captions, positions and sizes
                // from those entries for the current UI culture, so most of the visual layout is
                // defined in the resources rather than here.
                ComponentResourceManager componentResourceManager = new ComponentResourceManager
                (typeof(ConfigurationForm));
                // All controls are instantiated before any is configured, so the Controls.Add
                // calls that follow can refer to any field regardless of order.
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
                // Layout is suspended on every container, and the picture box is put into
                // initialization, before properties change. Each of these is paired with a
                // ResumeLayout or EndInit near the end of the method. Removing one side of a pair
                // leaves that container's layout suspended or its initialization open.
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
                // Tabs appear in the order they are added, so index 0 (set as SelectedIndex just
                // below) is the general tab, which the dialog opens on.
                this.mainTabControl.Controls.Add(this.generalTabPage);
                this.mainTabControl.Controls.Add(this.settingsTabPage);
                this.mainTabControl.Controls.Add(this.aboutTabPage);
                // Every resource key comes from one of the private helpers at the bottom of the
                // class. Some return a FeatureGate.awcVUJRWe60 result themselves; others return
                // the FeatureGate.awcVUJRWe60 result passed to them unchanged.
                componentResourceManager.ApplyResources(this.mainTabControl, KStjC2OdQA());
                // Control names are also FeatureGate.awcVUJRWe60 results. Each control uses its
                // own numeric argument.
                this.mainTabControl.Name = FeatureGate.awcVUJRWe60(1268);
                this.mainTabControl.SelectedIndex = 0;
                // The general tab holds three group boxes: the first has three text boxes, the
                // second three more, and the third three drop-down lists, each with a label.
                this.generalTabPage.Controls.Add(this.identityGroupBox);
                this.generalTabPage.Controls.Add(this.detailsGroupBox);
                this.generalTabPage.Controls.Add(this.optionsGroupBox);
                componentResourceManager.ApplyResources(this.generalTabPage, vqPSnrW95k(FeatureGate.awcVUJRWe60(1284)));
                this.generalTabPage.Name = FeatureGate.awcVUJRWe60(1336);
                this.generalTabPage.UseVisualStyleBackColor = true;
                this.identityGroupBox.Controls.Add(this.codeTextBox);
                this.identityGroupBox.Controls.Add(this.skuTextBox);
                this.identityGroupBox.Controls.Add(this.descriptionTextBox);
                this.identityGroupBox.Controls.Add(this.codeLabel);
                this.identityGroupBox.Controls.Add(this.skuLabel);
                this.identityGroupBox.Controls.Add(this.descriptionLabel);
                componentResourceManager.ApplyResources(this.identityGroupBox, C8isGVZC3j());
                this.identityGroupBox.Name = FeatureGate.awcVUJRWe60(1352);
                // Group boxes are not tab stops, so the Tab key moves straight into the fields
                // inside them.
                this.identityGroupBox.TabStop = false;
                componentResourceManager.ApplyResources(this.codeTextBox, cwt6OugI7y(FeatureGate.awcVUJRWe60(1368)));
                this.codeTextBox.Name = FeatureGate.awcVUJRWe60(1436);
                // codeTextBox gets both an Apply-enabling TextChanged handler and an IsDistance
                // check on Validating. Only four text boxes get this pair: this one, skuTextBox,
                // descriptionTextBox and detailNoteTextBox.
                this.codeTextBox.TextChanged += new EventHandler(this.codeTextBox_TextChanged);
                this.codeTextBox.Validating += new CancelEventHandler(this.codeTextBox_Validating);
                componentResourceManager.ApplyResources(this.skuTextBox, AlCqFl0uW5());
                this.skuTextBox.Name = FeatureGate.awcVUJRWe60(1452);
                this.skuTextBox.TextChanged += new EventHandler(this.skuTextBox_TextChanged);
                this.skuTextBox.Validating += new CancelEventHandler(this.skuTextBox_Validating);
                componentResourceManager.ApplyResources(this.descriptionTextBox, nSieHFdsHo(FeatureGate.awcVUJRWe60(1468)));
                this.descriptionTextBox.Name = FeatureGate.awcVUJRWe60(1536);
                this.descriptionTextBox.TextChanged += new EventHandler(this.descriptionTextBox_TextChanged);
                this.descriptionTextBox.Validating += new CancelEventHandler(this.descriptionTextBox_Validating);
                componentResourceManager.ApplyResources(this.codeLabel, Kn0W5XcN4I(FeatureGate.awcVUJRWe60(1552)));
                this.codeLabel.Name = FeatureGate.awcVUJRWe60(1620);
                componentResourceManager.ApplyResources(this.skuLabel, Ron0IRHj1O(FeatureGate.awcVUJRWe60(1636)));
                this.skuLabel.Name = FeatureGate.awcVUJRWe60(1704);
                componentResourceManager.ApplyResources(this.descriptionLabel, JDfBqUjNWm());
                this.descriptionLabel.Name = FeatureGate.awcVUJRWe60(1720);
                this.detailsGroupBox.Controls.Add(this.detailNameTextBox);
                this.detailsGroupBox.Controls.Add(this.detailNoteTextBox);
                this.detailsGroupBox.Controls.Add(this.detailCodeTextBox);
                this.detailsGroupBox.Controls.Add(this.detailNoteLabel);
                this.detailsGroupBox.Controls.Add(this.detailCodeLabel);
                this.detailsGroupBox.Controls.Add(this.detailNameLabel);
                componentResourceManager.ApplyResources(this.detailsGroupBox, wBoexCrV09(FeatureGate.awcVUJRWe60(1736)));
                this.detailsGroupBox.Name = FeatureGate.awcVUJRWe60(1788);
                this.detailsGroupBox.TabStop = false;
                // detailNameTextBox is given no event handlers. Typing in it neither enables Apply
                // nor is checked, although SaveSettings still writes its text under TextStyleKey.
                componentResourceManager.ApplyResources(this.detailNameTextBox, aUq0QNwFu());
                this.detailNameTextBox.Name = FeatureGate.awcVUJRWe60(1806);
                componentResourceManager.ApplyResources(this.detailNoteTextBox, usQFFSE7W6());
                this.detailNoteTextBox.Name = FeatureGate.awcVUJRWe60(1824);
                // detailNoteTextBox is the one box in this group that is watched and checked,
                // because it holds TextHeightKey, a value IsDistance treats as a height.
                this.detailNoteTextBox.TextChanged += new EventHandler(this.detailNoteTextBox_TextChanged);
                this.detailNoteTextBox.Validating += new CancelEventHandler(this.detailNoteTextBox_Validating);
                componentResourceManager.ApplyResources(this.detailCodeTextBox, OUAvZtccJI());
                // Like detailNameTextBox, detailCodeTextBox has no handlers. Its text reaches
                // NumberFormatKey as typed.
                this.detailCodeTextBox.Name = FeatureGate.awcVUJRWe60(1842);
                componentResourceManager.ApplyResources(this.detailNoteLabel, H0ZeGyVf0s(FeatureGate.awcVUJRWe60(1860)));
                this.detailNoteLabel.Name = FeatureGate.awcVUJRWe60(1928);
                componentResourceManager.ApplyResources(this.detailCodeLabel, MpEJwpmTuh());
                this.detailCodeLabel.Name = FeatureGate.awcVUJRWe60(1946);
                componentResourceManager.ApplyResources(this.detailNameLabel, iWOx8dKiT9(FeatureGate.awcVUJRWe60(1964)));
                this.detailNameLabel.Name = FeatureGate.awcVUJRWe60(2016);
                this.optionsGroupBox.Controls.Add(this.firstOptionCombo);
                this.optionsGroupBox.Controls.Add(this.secondOptionCombo);
                this.optionsGroupBox.Controls.Add(this.thirdOptionCombo);
                this.optionsGroupBox.Controls.Add(this.firstOptionLabel);
                this.optionsGroupBox.Controls.Add(this.secondOptionLabel);
                this.optionsGroupBox.Controls.Add(this.thirdOptionLabel);
                componentResourceManager.ApplyResources(this.optionsGroupBox, iFa5LaZ3m1(FeatureGate.awcVUJRWe60(2034)));
                this.optionsGroupBox.Name = FeatureGate.awcVUJRWe60(2062);
                this.optionsGroupBox.TabStop = false;
                // DropDownList style allows only the listed entries, so SelectedIndex is either -1
                // or a valid index, and that index is what gets stored. This list gets two
                // entries, so SegmentModeKey may hold only -1, 0 or 1 when Load runs.
                this.firstOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.firstOptionCombo.FormattingEnabled = true;
                // Combo entries are read with GetString, so these helper results name string
                // entries rather than control prefixes for ApplyResources.
                this.firstOptionCombo.Items.AddRange
                (new object[]
                {
                    componentResourceManager.GetString(xZQQRrYjol()),
                    componentResourceManager.GetString(w4qW6B0Av1())
                });
                componentResourceManager.ApplyResources(this.firstOptionCombo, IyBqqcvwWK(FeatureGate.awcVUJRWe60(2080)));
                this.firstOptionCombo.Name = FeatureGate.awcVUJRWe60(2132);
                this.secondOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.secondOptionCombo.FormattingEnabled = true;
                // Two entries, so ProcessingModeKey must hold -1, 0 or 1.
                this.secondOptionCombo.Items.AddRange
                (new object[]
                {
                    componentResourceManager.GetString(AaVjSKMcf4(FeatureGate.awcVUJRWe60(2150))),
                    componentResourceManager.GetString(DKAegjfXe4(FeatureGate.awcVUJRWe60(2242)))
                });
                componentResourceManager.ApplyResources(this.secondOptionCombo, OMRJOJadCQ());
                this.secondOptionCombo.Name = FeatureGate.awcVUJRWe60(2334);
                this.thirdOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.thirdOptionCombo.FormattingEnabled = true;
                // Three entries, so OutputModeKey must hold a value from -1 to 2; a stored "3"
                // would make Load throw.
                this.thirdOptionCombo.Items.AddRange
                (new object[]
                {
                    componentResourceManager.GetString(ARVHw8xle3()),
                    componentResourceManager.GetString(DIGQYvpwEu()),
                    componentResourceManager.GetString(VydVX2vqIC())
                });
                componentResourceManager.ApplyResources(this.thirdOptionCombo, cMgwxsn9wt());
                this.thirdOptionCombo.Name = FeatureGate.awcVUJRWe60(2352);
                componentResourceManager.ApplyResources(this.firstOptionLabel, t5NWlDrT2J(FeatureGate.awcVUJRWe60(2370)));
                this.firstOptionLabel.Name = FeatureGate.awcVUJRWe60(2422);
                componentResourceManager.ApplyResources(this.secondOptionLabel, JYqs9UjKAT());
                this.secondOptionLabel.Name = FeatureGate.awcVUJRWe60(2440);
                componentResourceManager.ApplyResources(this.thirdOptionLabel, WtXwVcJRtL(FeatureGate.awcVUJRWe60(2458)));
                this.thirdOptionLabel.Name = FeatureGate.awcVUJRWe60(2526);
                // The settings tab holds four group boxes: two with a single check box each, one
                // with the display lists and scale box, and one with the two font lists.
                this.settingsTabPage.Controls.Add(this.autoSaveGroupBox);
                this.settingsTabPage.Controls.Add(this.notifyGroupBox);
                this.settingsTabPage.Controls.Add(this.displayGroupBox);
                this.settingsTabPage.Controls.Add(this.fontGroupBox);
                componentResourceManager.ApplyResources(this.settingsTabPage, nM6BeYq8Lr(FeatureGate.awcVUJRWe60(2544)));
                this.settingsTabPage.Name = FeatureGate.awcVUJRWe60(2596);
                this.settingsTabPage.UseVisualStyleBackColor = true;
                this.autoSaveGroupBox.Controls.Add(this.autoSaveCheckBox);
                componentResourceManager.ApplyResources(this.autoSaveGroupBox, vWHsF0JFBJ(FeatureGate.awcVUJRWe60(2614)));
                this.autoSaveGroupBox.Name = FeatureGate.awcVUJRWe60(2642);
                this.autoSaveGroupBox.TabStop = false;
                // autoSaveCheckBox is stored under AddFrameKey and notifyCheckBox under
                // MergeCellsKey. Neither has an event handler, so toggling them does not enable
                // Apply, but OK and Apply still save them.
                componentResourceManager.ApplyResources(this.autoSaveCheckBox, TkqTsv8EPc());
                this.autoSaveCheckBox.Name = FeatureGate.awcVUJRWe60(2660);
                this.autoSaveCheckBox.UseVisualStyleBackColor = true;
                this.notifyGroupBox.Controls.Add(this.notifyCheckBox);
                componentResourceManager.ApplyResources(this.notifyGroupBox, dCLFicyjGi(FeatureGate.awcVUJRWe60(2678)));
                this.notifyGroupBox.Name = FeatureGate.awcVUJRWe60(2706);
                this.notifyGroupBox.TabStop = false;
                componentResourceManager.ApplyResources(this.notifyCheckBox, TPHYR3i817());
                this.notifyCheckBox.Name = FeatureGate.awcVUJRWe60(2724);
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
                componentResourceManager.ApplyResources(this.displayGroupBox, EDK0eHjcqm());
                this.displayGroupBox.Name = FeatureGate.awcVUJRWe60(2742);
                this.displayGroupBox.TabStop = false;
                this.displayModeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.displayModeCombo.FormattingEnabled = true;
                // Four entries, so HatchStyleKey may hold -1 to 3. For example, "3" selects the
                // fourth entry, while "4" makes the SelectedIndex assignment in Load throw
                // ArgumentOutOfRangeException.
                this.displayModeCombo.Items.AddRange
                (new object[]
                {
                    componentResourceManager.GetString(kIaY5tfVTT()),
                    componentResourceManager.GetString(J4dmBmqobu(FeatureGate.awcVUJRWe60(2760))),
                    componentResourceManager.GetString(jZ0QWu5oie()),
                    componentResourceManager.GetString(T4REe9W2rC(FeatureGate.awcVUJRWe60(2852)))
                });
                componentResourceManager.ApplyResources(this.displayModeCombo, yoWQ3sLcTf(FeatureGate.awcVUJRWe60(2944)));
                this.displayModeCombo.Name = FeatureGate.awcVUJRWe60(3036);
                this.displayThemeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.displayThemeCombo.FormattingEnabled = true;
                // Three entries, so LayerKindKey may hold -1 to 2.
                this.displayThemeCombo.Items.AddRange
                (new object[]
                {
                    componentResourceManager.GetString(EDT1gNgYMf()),
                    componentResourceManager.GetString(t1GWyDUWSs(FeatureGate.awcVUJRWe60(3054))),
                    componentResourceManager.GetString(P59SGWGRsc())
                });
                componentResourceManager.ApplyResources(this.displayThemeCombo, SctVYMUVfy(FeatureGate.awcVUJRWe60(3146)));
                this.displayThemeCombo.Name = FeatureGate.awcVUJRWe60(3214);
                componentResourceManager.ApplyResources(this.showToolbarCheckBox, gPhPjRRC3Z(FeatureGate.awcVUJRWe60(3232)));
                // Checked is only the starting state. ConfigurationForm_Load replaces it with the
                // boolean stored under KeepSourceKey.
                this.showToolbarCheckBox.Checked = true;
                this.showToolbarCheckBox.CheckState = CheckState.Checked;
                this.showToolbarCheckBox.Name = FeatureGate.awcVUJRWe60(3300);
                this.showToolbarCheckBox.UseVisualStyleBackColor = true;
                this.displayLanguageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.displayLanguageCombo.FormattingEnabled = true;
                // Three entries, so ColorModeKey may hold -1 to 2.
                this.displayLanguageCombo.Items.AddRange
                (new object[]
                {
                    componentResourceManager.GetString(llGYf6V25i()),
                    componentResourceManager.GetString(D59g5l5nQr()),
                    componentResourceManager.GetString(gBweoJFVJd())
                });
                componentResourceManager.ApplyResources(this.displayLanguageCombo, lmMkm9EqZq(FeatureGate.awcVUJRWe60(3318)));
                this.displayLanguageCombo.Name = FeatureGate.awcVUJRWe60(3386);
                componentResourceManager.ApplyResources(this.displayModeLabel, VsvH0Xl9LY());
                this.displayModeLabel.Name = FeatureGate.awcVUJRWe60(3404);
                componentResourceManager.ApplyResources(this.displayThemeLabel, RfyWtm9hqi());
                this.displayThemeLabel.Name = FeatureGate.awcVUJRWe60(3422);
                componentResourceManager.ApplyResources(this.displayLanguageLabel, ymcPpID4cf());
                this.displayLanguageLabel.Name = FeatureGate.awcVUJRWe60(3440);
                // displayScaleTextBox carries HatchScaleKey but has no TextChanged or Validating
                // handler, so its text is saved without the IsDistance check.
                componentResourceManager.ApplyResources(this.displayScaleTextBox, EuNPbwAaRc(FeatureGate.awcVUJRWe60(3458)));
                this.displayScaleTextBox.Name = FeatureGate.awcVUJRWe60(3550);
                componentResourceManager.ApplyResources(this.displayScaleLabel, AcZYjXmWle());
                this.displayScaleLabel.Name = FeatureGate.awcVUJRWe60(3568);
                this.fontGroupBox.Controls.Add(this.fontSizeLabel);
                this.fontGroupBox.Controls.Add(this.fontFamilyCombo);
                this.fontGroupBox.Controls.Add(this.fontStyleCombo);
                this.fontGroupBox.Controls.Add(this.fontStyleLabel);
                componentResourceManager.ApplyResources(this.fontGroupBox, CBXPonliJr(FeatureGate.awcVUJRWe60(3586)));
                this.fontGroupBox.Name = FeatureGate.awcVUJRWe60(3638);
                this.fontGroupBox.TabStop = false;
                componentResourceManager.ApplyResources(this.fontSizeLabel, JfCTRONglN());
                this.fontSizeLabel.Name = FeatureGate.awcVUJRWe60(3656);
                this.fontFamilyCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                // The open list is never narrower than the combo box itself. A requested width of
                // 2 therefore renders at the combo's own width.
                this.fontFamilyCombo.DropDownWidth = 2;
                // Three entries, so PatternKindKey may hold -1 to 2.
                this.fontFamilyCombo.Items.AddRange
                (new object[]
                {
                    componentResourceManager.GetString(aW7BCnSerD()),
                    componentResourceManager.GetString(KLHYChrbmK(FeatureGate.awcVUJRWe60(3674))),
                    componentResourceManager.GetString(gecJmCjMn2())
                });
                componentResourceManager.ApplyResources(this.fontFamilyCombo, dnvHvIGl1K(FeatureGate.awcVUJRWe60(3742)));
                this.fontFamilyCombo.Name = FeatureGate.awcVUJRWe60(3794);
                this.fontStyleCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.fontStyleCombo.DropDownWidth = 89;
                // Three entries, so LayerColorKey may hold -1 to 2.
                this.fontStyleCombo.Items.AddRange
                (new object[]
                {
                    componentResourceManager.GetString(GQujdRHv3A()),
                    componentResourceManager.GetString(LOiKcaXiCq()),
                    componentResourceManager.GetString(G7VE8uofbl(FeatureGate.awcVUJRWe60(3812)))
                });
                componentResourceManager.ApplyResources(this.fontStyleCombo, H0Dx52AOpB(FeatureGate.awcVUJRWe60(3880)));
                this.fontStyleCombo.Name = FeatureGate.awcVUJRWe60(3932);
                componentResourceManager.ApplyResources(this.fontStyleLabel, gvyadxEucK(FeatureGate.awcVUJRWe60(3950)));
                this.fontStyleLabel.Name = FeatureGate.awcVUJRWe60(4002);
                // The about tab holds labels, three links, a two-entry language list and the logo
                // picture.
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
                componentResourceManager.ApplyResources(this.aboutTabPage, MuddcYNyhu(FeatureGate.awcVUJRWe60(4020)));
                this.aboutTabPage.Name = FeatureGate.awcVUJRWe60(4072);
                this.aboutTabPage.UseVisualStyleBackColor = true;
                componentResourceManager.ApplyResources(this.aboutTitleLabel, tlQgV95wJE());
                this.aboutTitleLabel.Name = FeatureGate.awcVUJRWe60(4090);
                // Each of the three links starts its label's displayed text when clicked. Whatever
                // caption the resources give the link is what gets passed to Process.Start.
                componentResourceManager.ApplyResources(this.homepageLink, eIsFtdBxLS(FeatureGate.awcVUJRWe60(4108)));
                this.homepageLink.Name = FeatureGate.awcVUJRWe60(4160);
                this.homepageLink.TabStop = true;
                this.homepageLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.homepageLink_LinkClicked);
                componentResourceManager.ApplyResources(this.supportLink, mE6ggpjCug());
                this.supportLink.Name = FeatureGate.awcVUJRWe60(4178);
                this.supportLink.TabStop = true;
                this.supportLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.supportLink_LinkClicked);
                this.languageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                this.languageCombo.FormattingEnabled = true;
                // languageCombo gets two entries and an Apply-enabling handler. Neither Load nor
                // SaveSettings reads or writes it, so its selection is not stored by this class.
                this.languageCombo.Items.AddRange
                (new object[]
                {
                    componentResourceManager.GetString(HnU1efy7GL()),
                    componentResourceManager.GetString(eZ9YZwgZN7(FeatureGate.awcVUJRWe60(4196)))
                });
                componentResourceManager.ApplyResources(this.languageCombo, M9qbaUtAy());
                this.languageCombo.Name = FeatureGate.awcVUJRWe60(4288);
                this.languageCombo.SelectedIndexChanged += new EventHandler(this.languageCombo_SelectedIndexChanged);
                componentResourceManager.ApplyResources(this.languageLabel, thTkolPKPj());
                this.languageLabel.Name = FeatureGate.awcVUJRWe60(4306);
                componentResourceManager.ApplyResources(this.versionLabel, UNSmMfHC6F(FeatureGate.awcVUJRWe60(4324)));
                this.versionLabel.Name = FeatureGate.awcVUJRWe60(4352);
                componentResourceManager.ApplyResources(this.licenseLink, L0rFdWRO4r(FeatureGate.awcVUJRWe60(4370)));
                this.licenseLink.Name = FeatureGate.awcVUJRWe60(4398);
                this.licenseLink.TabStop = true;
                this.licenseLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.licenseLink_LinkClicked);
                componentResourceManager.ApplyResources(this.copyrightLabel, xHZw0X9ycA());
                this.copyrightLabel.Name = FeatureGate.awcVUJRWe60(4416);
                componentResourceManager.ApplyResources(this.creditsLabel, VSVvl4FuDs(FeatureGate.awcVUJRWe60(4434)));
                this.creditsLabel.Name = FeatureGate.awcVUJRWe60(4486);
                componentResourceManager.ApplyResources(this.aboutTextLabel, oJVvngaOnk());
                this.aboutTextLabel.Name = FeatureGate.awcVUJRWe60(4504);
                // The logo comes from MagicTable.Properties.Resources.GetLogo() and is cast to
                // Image; a result of any other type would throw InvalidCastException here.
                this.logoPictureBox.Image = (Image)MagicTable.Properties.Resources.GetLogo();
                componentResourceManager.ApplyResources(this.logoPictureBox, Q4cPLgnMAX());
                this.logoPictureBox.Name = FeatureGate.awcVUJRWe60(4522);
                this.logoPictureBox.TabStop = false;
                // The four buttons are added to the form rather than to a tab, so they stay
                // visible whichever tab is selected.
                componentResourceManager.ApplyResources(this.okButton, vvcSOKxq9t(FeatureGate.awcVUJRWe60(4540)));
                this.okButton.Name = FeatureGate.awcVUJRWe60(4592);
                this.okButton.UseVisualStyleBackColor = true;
                this.okButton.Click += new EventHandler(this.okButton_Click);
                componentResourceManager.ApplyResources(this.cancelButton, hJ7KnZI3FJ(FeatureGate.awcVUJRWe60(4610)));
                this.cancelButton.Name = FeatureGate.awcVUJRWe60(4638);
                this.cancelButton.UseVisualStyleBackColor = true;
                this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
                componentResourceManager.ApplyResources(this.applyButton, n8wSaTbD37(FeatureGate.awcVUJRWe60(4656)));
                this.applyButton.Name = FeatureGate.awcVUJRWe60(4708);
                this.applyButton.UseVisualStyleBackColor = true;
                this.applyButton.Click += new EventHandler(this.applyButton_Click);
                componentResourceManager.ApplyResources(this.helpButton, n9Vvvb6GCD());
                this.helpButton.Name = FeatureGate.awcVUJRWe60(4726);
                this.helpButton.UseVisualStyleBackColor = true;
                this.helpButton.Click += new EventHandler(this.helpButton_Click);
                // The form's own resources are applied after all children are configured.
                // AutoScaleMode.Font then scales the layout with the form's font.
                componentResourceManager.ApplyResources(this, YglW1JCKFq());
                this.AutoScaleMode = AutoScaleMode.Font;
                this.Controls.Add(this.helpButton);
                this.Controls.Add(this.applyButton);
                this.Controls.Add(this.cancelButton);
                this.Controls.Add(this.okButton);
                this.Controls.Add(this.mainTabControl);
                // A fixed single border with no maximize or minimize box keeps the dialog at the
                // size its resources give it.
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = FeatureGate.awcVUJRWe60(4744);
                // Load fires when the form is first shown, after this method has finished, so the
                // fields it reads are already created by then.
                this.FormClosing += new FormClosingEventHandler(this.ConfigurationForm_FormClosing);
                this.Load += new EventHandler(this.ConfigurationForm_Load);
                this.KeyDown += new KeyEventHandler(this.ConfigurationForm_KeyDown);
                // ResumeLayout(false) lifts the suspension without an immediate layout pass. The
                // PerformLayout calls on the group boxes and the about tab then lay each of them
                // out once, and the form's own ResumeLayout(false) comes last.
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
        }

        public ConfigurationForm()
        {
            InitializeComponent9();
        }

        /// <summary>
        /// Shows the values the settings file holds; every edit of the dialog reads and writes one
        /// setting of ConfigFile, the same values LoadSettings hands to the exporter.
        /// </summary>
        private void ConfigurationForm_Load(object sender, EventArgs e)
        {
            // Control names do not match the settings they edit: codeTextBox holds
            // GroupToleranceKey, skuTextBox holds AlignmentToleranceKey, and descriptionTextBox
            // holds MinSegmentLengthKey. SaveSettings uses the same control-to-key pairing, so any
            // change here must be mirrored there.
            this.codeTextBox.Text = ConfigFile.GetValue(StringConst.GroupToleranceKey);
            this.skuTextBox.Text = ConfigFile.GetValue(StringConst.AlignmentToleranceKey);
            this.descriptionTextBox.Text = ConfigFile.GetValue(StringConst.MinSegmentLengthKey);
            this.detailNameTextBox.Text = ConfigFile.GetValue(StringConst.TextStyleKey);
            this.detailNoteTextBox.Text = ConfigFile.GetValue(StringConst.TextHeightKey);
            this.detailCodeTextBox.Text = ConfigFile.GetValue(StringConst.NumberFormatKey);
            // Convert.ToInt32 turns a null value into 0 and throws FormatException on non-numeric
            // text. The SelectedIndex setter throws if the number is past the list's last entry,
            // while -1 simply clears the selection.
            this.firstOptionCombo.SelectedIndex = Convert.ToInt32(ConfigFile.GetValue(StringConst.SegmentModeKey));
            this.secondOptionCombo.SelectedIndex = Convert.ToInt32(ConfigFile.GetValue(StringConst.ProcessingModeKey));
            this.thirdOptionCombo.SelectedIndex = Convert.ToInt32(ConfigFile.GetValue(StringConst.OutputModeKey));
            // Convert.ToBoolean accepts "True" or "False" in any letter case, which matches what
            // SaveSettings writes. A null value yields false, and any other text throws
            // FormatException.
            this.autoSaveCheckBox.Checked = Convert.ToBoolean(ConfigFile.GetValue(StringConst.AddFrameKey));
            this.notifyCheckBox.Checked = Convert.ToBoolean(ConfigFile.GetValue(StringConst.MergeCellsKey));
            this.showToolbarCheckBox.Checked = Convert.ToBoolean(ConfigFile.GetValue(StringConst.KeepSourceKey));
            this.displayModeCombo.SelectedIndex = Convert.ToInt32(ConfigFile.GetValue(StringConst.HatchStyleKey));
            this.displayThemeCombo.SelectedIndex = Convert.ToInt32(ConfigFile.GetValue(StringConst.LayerKindKey));
            this.displayLanguageCombo.SelectedIndex = Convert.ToInt32(ConfigFile.GetValue(StringConst.ColorModeKey));
            // The scale is copied as raw text, so no number parsing happens when the dialog loads
            // it.
            this.displayScaleTextBox.Text = ConfigFile.GetValue(StringConst.HatchScaleKey);
            this.fontFamilyCombo.SelectedIndex = Convert.ToInt32(ConfigFile.GetValue(StringConst.PatternKindKey));
            this.fontStyleCombo.SelectedIndex = Convert.ToInt32(ConfigFile.GetValue(StringConst.LayerColorKey));
            // The Text assignments above raise TextChanged on the four watched boxes, which
            // enables Apply. Disabling it last means a freshly loaded dialog starts with nothing
            // to apply.
            this.applyButton.Enabled = false;
        }

        /// <summary>
        /// Writes every edit back to the settings file and reloads the settings from it.
        /// </summary>
        private void SaveSettings()
        {
            // Text boxes are stored exactly as typed. For example, "2.5" is written as "2.5", with
            // no reformatting or parsing at this point.
            ConfigFile.SetValue(StringConst.GroupToleranceKey, this.codeTextBox.Text);
            ConfigFile.SetValue(StringConst.AlignmentToleranceKey, this.skuTextBox.Text);
            ConfigFile.SetValue(StringConst.MinSegmentLengthKey, this.descriptionTextBox.Text);
            ConfigFile.SetValue(StringConst.TextStyleKey, this.detailNameTextBox.Text);
            ConfigFile.SetValue(StringConst.TextHeightKey, this.detailNoteTextBox.Text);
            ConfigFile.SetValue(StringConst.NumberFormatKey, this.detailCodeTextBox.Text);
            // A list's index is written as text: the second entry becomes "1", and an empty
            // selection becomes "-1". Load reads these back with Convert.ToInt32.
            ConfigFile.SetValue(StringConst.SegmentModeKey, this.firstOptionCombo.SelectedIndex.ToString());
            ConfigFile.SetValue(StringConst.ProcessingModeKey, this.secondOptionCombo.SelectedIndex.ToString());
            ConfigFile.SetValue(StringConst.OutputModeKey, this.thirdOptionCombo.SelectedIndex.ToString());
            // bool.ToString produces "True" or "False", which Convert.ToBoolean in Load parses
            // back to the same state.
            ConfigFile.SetValue(StringConst.AddFrameKey, this.autoSaveCheckBox.Checked.ToString());
            ConfigFile.SetValue(StringConst.MergeCellsKey, this.notifyCheckBox.Checked.ToString());
            ConfigFile.SetValue(StringConst.KeepSourceKey, this.showToolbarCheckBox.Checked.ToString());
            ConfigFile.SetValue(StringConst.HatchStyleKey, this.displayModeCombo.SelectedIndex.ToString());
            ConfigFile.SetValue(StringConst.LayerKindKey, this.displayThemeCombo.SelectedIndex.ToString());
            ConfigFile.SetValue(StringConst.ColorModeKey, this.displayLanguageCombo.SelectedIndex.ToString());
            ConfigFile.SetValue(StringConst.HatchScaleKey, this.displayScaleTextBox.Text);
            ConfigFile.SetValue(StringConst.PatternKindKey, this.fontFamilyCombo.SelectedIndex.ToString());
            ConfigFile.SetValue(StringConst.LayerColorKey, this.fontStyleCombo.SelectedIndex.ToString());
            // LoadSettings is called once, after all eighteen SetValue calls, so the reload sees
            // the complete new set rather than a partly written one.
            ConfigFile.LoadSettings();
            // With everything written, Apply goes back to disabled until the next watched edit
            // turns it on.
            this.applyButton.Enabled = false;
        }

        /// <summary>
        /// A tolerance, length or height is a number not below zero.
        /// </summary>
        private static bool IsDistance(string text)
        {
            // Worked cases: "3" and "0" pass; "-0.5" parses but fails the comparison; an empty
            // string or "abc" fails TryParse. Parsing follows the current culture's number format,
            // so the accepted decimal separator depends on the user's settings.
            double value;
            return double.TryParse(text, out value) && value >= 0.0;
        }

        /// <summary>
        /// These five handlers only enable Apply. None of them saves anything, so the edit stays in
        /// the control until OK or Apply is pressed.
        /// </summary>
        private void codeTextBox_TextChanged(object sender, EventArgs e) { this.applyButton.Enabled = true; }
        private void skuTextBox_TextChanged(object sender, EventArgs e) { this.applyButton.Enabled = true; }
        private void descriptionTextBox_TextChanged(object sender, EventArgs e) { this.applyButton.Enabled = true; }
        private void detailNoteTextBox_TextChanged(object sender, EventArgs e) { this.applyButton.Enabled = true; }
        private void languageCombo_SelectedIndexChanged(object sender, EventArgs e) { this.applyButton.Enabled = true; }

        /// <summary>
        /// Setting Cancel when IsDistance fails marks the box as invalid. The check runs when focus
        /// leaves the box and again for every box when ValidateChildren is called from OK or Apply.
        /// </summary>
        private void codeTextBox_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsDistance(this.codeTextBox.Text); }
        private void skuTextBox_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsDistance(this.skuTextBox.Text); }
        private void descriptionTextBox_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsDistance(this.descriptionTextBox.Text); }
        private void detailNoteTextBox_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsDistance(this.detailNoteTextBox.Text); }

        /// <summary>
        /// Process.Start receives the label's caption itself, so the link opens whatever text the
        /// resources gave it.
        /// </summary>
        private void homepageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { Process.Start(this.homepageLink.Text); }
        private void supportLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { Process.Start(this.supportLink.Text); }
        private void licenseLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { Process.Start(this.licenseLink.Text); }

        /// <summary>
        /// OK and Apply save only when every edit, on every tab, passes its check.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // ValidationConstraints.None validates every child control, including those on tabs
            // that are not showing. If any Validating handler sets Cancel, it returns false:
            // nothing is saved and the dialog stays open.
            if (this.ValidateChildren(ValidationConstraints.None))
            {
                this.SaveSettings();
                // The OK result tells the caller of ShowDialog that the settings were just
                // written.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // Apply runs the same check and save as OK but leaves the dialog open and DialogResult
            // unchanged.
            if (this.ValidateChildren(ValidationConstraints.None))
            {
                this.SaveSettings();
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The Cancel button closes with DialogResult.Abort and writes nothing. Values already
            // saved with Apply remain in the settings file.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            // The help button closes with DialogResult.Cancel and writes nothing. Escape is routed
            // here as well.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Closing without OK keeps the file as it is, so a refused edit does not hold the dialog open.
        /// </summary>
        private void ConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This handler runs on every close path: OK, Cancel, the help button, Escape and the
            // window's close box.
            e.Cancel = false;
        }

        private void ConfigurationForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape clicks helpButton rather than cancelButton, so closing by keyboard yields
            // DialogResult.Cancel, not Abort.
            if (e.KeyCode == Keys.Escape)
            {
                this.helpButton.PerformClick();
            }
        }

        /// <summary>
        /// Each helper produces one resource key. Parameterless helpers return
        /// FeatureGate.awcVUJRWe60 with their own argument, rising by 4 from 97760 down to 97936.
        /// Helpers that take a string return it unchanged.
        /// </summary>
        private string KStjC2OdQA() { return FeatureGate.awcVUJRWe60(97760); }
        /// <summary>
        /// A pass-through helper such as this one returns exactly the FeatureGate.awcVUJRWe60
        /// result its caller computed.
        /// </summary>
        private string vqPSnrW95k(string a) { return a; }
        private string C8isGVZC3j() { return FeatureGate.awcVUJRWe60(97764); }
        private string cwt6OugI7y(string a) { return a; }
        private string AlCqFl0uW5() { return FeatureGate.awcVUJRWe60(97768); }
        private string nSieHFdsHo(string a) { return a; }
        private string Kn0W5XcN4I(string a) { return a; }
        private string Ron0IRHj1O(string a) { return a; }
        private string JDfBqUjNWm() { return FeatureGate.awcVUJRWe60(97772); }
        private string wBoexCrV09(string a) { return a; }
        private string aUq0QNwFu() { return FeatureGate.awcVUJRWe60(97776); }
        private string usQFFSE7W6() { return FeatureGate.awcVUJRWe60(97780); }
        private string OUAvZtccJI() { return FeatureGate.awcVUJRWe60(97784); }
        private string H0ZeGyVf0s(string a) { return a; }
        private string MpEJwpmTuh() { return FeatureGate.awcVUJRWe60(97788); }
        private string iWOx8dKiT9(string a) { return a; }
        private string iFa5LaZ3m1(string a) { return a; }
        /// <summary>
        /// This helper and w4qW6B0Av1 feed GetString for the two firstOptionCombo entries rather
        /// than ApplyResources.
        /// </summary>
        private string xZQQRrYjol() { return FeatureGate.awcVUJRWe60(97792); }
        private string w4qW6B0Av1() { return FeatureGate.awcVUJRWe60(97796); }
        private string IyBqqcvwWK(string a) { return a; }
        private string AaVjSKMcf4(string a) { return a; }
        private string DKAegjfXe4(string a) { return a; }
        private string OMRJOJadCQ() { return FeatureGate.awcVUJRWe60(97800); }
        /// <summary>
        /// This helper, DIGQYvpwEu and VydVX2vqIC supply the three thirdOptionCombo entries, in
        /// that order.
        /// </summary>
        private string ARVHw8xle3() { return FeatureGate.awcVUJRWe60(97804); }
        private string DIGQYvpwEu() { return FeatureGate.awcVUJRWe60(97808); }
        private string VydVX2vqIC() { return FeatureGate.awcVUJRWe60(97812); }
        private string cMgwxsn9wt() { return FeatureGate.awcVUJRWe60(97816); }
        private string t5NWlDrT2J(string a) { return a; }
        private string JYqs9UjKAT() { return FeatureGate.awcVUJRWe60(97820); }
        private string WtXwVcJRtL(string a) { return a; }
        private string nM6BeYq8Lr(string a) { return a; }
        private string vWHsF0JFBJ(string a) { return a; }
        private string TkqTsv8EPc() { return FeatureGate.awcVUJRWe60(97824); }
        private string dCLFicyjGi(string a) { return a; }
        private string TPHYR3i817() { return FeatureGate.awcVUJRWe60(97828); }
        private string EDK0eHjcqm() { return FeatureGate.awcVUJRWe60(97832); }
        /// <summary>
        /// This helper and jZ0QWu5oie give the first and third displayModeCombo entries. The second
        /// and fourth come through J4dmBmqobu and T4REe9W2rC.
        /// </summary>
        private string kIaY5tfVTT() { return FeatureGate.awcVUJRWe60(97836); }
        private string J4dmBmqobu(string a) { return a; }
        private string jZ0QWu5oie() { return FeatureGate.awcVUJRWe60(97840); }
        private string T4REe9W2rC(string a) { return a; }
        private string yoWQ3sLcTf(string a) { return a; }
        private string EDT1gNgYMf() { return FeatureGate.awcVUJRWe60(97844); }
        private string t1GWyDUWSs(string a) { return a; }
        private string P59SGWGRsc() { return FeatureGate.awcVUJRWe60(97848); }
        private string SctVYMUVfy(string a) { return a; }
        private string gPhPjRRC3Z(string a) { return a; }
        /// <summary>
        /// This helper, D59g5l5nQr and gBweoJFVJd supply the three displayLanguageCombo entries, in
        /// that order.
        /// </summary>
        private string llGYf6V25i() { return FeatureGate.awcVUJRWe60(97852); }
        private string D59g5l5nQr() { return FeatureGate.awcVUJRWe60(97856); }
        private string gBweoJFVJd() { return FeatureGate.awcVUJRWe60(97860); }
        private string lmMkm9EqZq(string a) { return a; }
        private string VsvH0Xl9LY() { return FeatureGate.awcVUJRWe60(97864); }
        private string RfyWtm9hqi() { return FeatureGate.awcVUJRWe60(97868); }
        private string ymcPpID4cf() { return FeatureGate.awcVUJRWe60(97872); }
        private string EuNPbwAaRc(string a) { return a; }
        private string AcZYjXmWle() { return FeatureGate.awcVUJRWe60(97876); }
        private string CBXPonliJr(string a) { return a; }
        private string JfCTRONglN() { return FeatureGate.awcVUJRWe60(97880); }
        private string aW7BCnSerD() { return FeatureGate.awcVUJRWe60(97884); }
        private string KLHYChrbmK(string a) { return a; }
        private string gecJmCjMn2() { return FeatureGate.awcVUJRWe60(97888); }
        private string dnvHvIGl1K(string a) { return a; }
        /// <summary>
        /// This helper and LOiKcaXiCq give the first two fontStyleCombo entries. G7VE8uofbl passes
        /// through the third.
        /// </summary>
        private string GQujdRHv3A() { return FeatureGate.awcVUJRWe60(97892); }
        private string LOiKcaXiCq() { return FeatureGate.awcVUJRWe60(97896); }
        private string G7VE8uofbl(string a) { return a; }
        private string H0Dx52AOpB(string a) { return a; }
        private string gvyadxEucK(string a) { return a; }
        private string MuddcYNyhu(string a) { return a; }
        private string tlQgV95wJE() { return FeatureGate.awcVUJRWe60(97900); }
        private string eIsFtdBxLS(string a) { return a; }
        private string mE6ggpjCug() { return FeatureGate.awcVUJRWe60(97904); }
        private string HnU1efy7GL() { return FeatureGate.awcVUJRWe60(97908); }
        private string eZ9YZwgZN7(string a) { return a; }
        private string M9qbaUtAy() { return FeatureGate.awcVUJRWe60(97912); }
        private string thTkolPKPj() { return FeatureGate.awcVUJRWe60(97916); }
        private string UNSmMfHC6F(string a) { return a; }
        private string L0rFdWRO4r(string a) { return a; }
        private string xHZw0X9ycA() { return FeatureGate.awcVUJRWe60(97920); }
        private string VSVvl4FuDs(string a) { return a; }
        private string oJVvngaOnk() { return FeatureGate.awcVUJRWe60(97924); }
        /// <summary>
        /// This helper supplies the key for logoPictureBox, which is applied after its Image has
        /// been set from GetLogo.
        /// </summary>
        private string Q4cPLgnMAX() { return FeatureGate.awcVUJRWe60(97928); }
        private string vvcSOKxq9t(string a) { return a; }
        private string hJ7KnZI3FJ(string a) { return a; }
        private string n8wSaTbD37(string a) { return a; }
        private string n9Vvvb6GCD() { return FeatureGate.awcVUJRWe60(97932); }
        /// <summary>
        /// This key is applied to the form itself, after all child controls are configured.
        /// </summary>
        private string YglW1JCKFq() { return FeatureGate.awcVUJRWe60(97936); }
    }
}
