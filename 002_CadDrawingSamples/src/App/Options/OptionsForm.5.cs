/*
 * Builds the options dialog's control tree in code: three tab pages of grouped text boxes, combo
 * boxes, check boxes, link labels and a logo, plus four buttons along the form itself.
 * InitializeComponent7 creates every control first and suspends layout on each container. It then
 * configures each control from the form's localized resources, under keys returned by the private
 * static Key helpers at the bottom, gives it a name and wires its event handlers. Both keys and
 * names are strings from FeatureFlags2.FeatureGate.GetCodePage, called either inside a helper or
 * at the call site. Layout resumes only after every control is attached to its parent, and the
 * form itself resumes last.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace App.Options
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// The build runs only when FeatureFlags2.FeatureGate.IsEnabled(2864) returns false. When
        /// it returns true, the method returns without creating any control, and every control
        /// field keeps whatever value it already had. Inside the else branch the order matters:
        /// creation, suspension, per-control setup, attachment to parents, then resumption. Setup
        /// lines touch controls that must already exist, and layout must not run against
        /// half-filled containers.
        /// </summary>
        public void InitializeComponent7()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(2864))
            {
            }
            else
            {
                // Built from typeof(OptionsForm), the ComponentResourceManager finds the resource
                // set tied to this form type. Through ApplyResources and GetString it resolves
                // entries for the current UI culture, so every control below reads its localized
                // properties and item strings from here.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsForm));
                // All controls are created before any is configured, because containers such as
                // mainTabs and hostGroup add children that are set up further down. Moving a
                // creation below its first use would leave the field null, and the Add or
                // ApplyResources call on it would throw.
                mainTabs = new TabControl();
                generalTab = new TabPage();
                hostGroup = new GroupBox();
                hostTextBox = new TextBox();
                identityBox2 = new TextBox();
                identityBox3 = new TextBox();
                hostLabel = new Label();
                identityLabel2 = new Label();
                identityLabel3 = new Label();
                authGroup = new GroupBox();
                clientNameTextBox = new TextBox();
                clientPortTextBox = new TextBox();
                clientPasswordTextBox = new TextBox();
                clientNameLabel = new Label();
                clientPortLabel = new Label();
                clientPasswordLabel = new Label();
                modeGroup = new GroupBox();
                modeCombo = new ComboBox();
                formatCombo = new ComboBox();
                levelCombo = new ComboBox();
                modeLabel = new Label();
                formatLabel = new Label();
                levelLabel = new Label();
                advancedTab = new TabPage();
                loggingGroup = new GroupBox();
                enableLoggingCheck = new CheckBox();
                autoUpdateGroup = new GroupBox();
                autoUpdateCheckBox = new CheckBox();
                cacheGroup2 = new GroupBox();
                cacheModeComboBox = new ComboBox();
                cacheSizeComboBox = new ComboBox();
                cacheEnabledCheckBox = new CheckBox();
                cacheTypeComboBox = new ComboBox();
                cacheModeLabel = new Label();
                cacheSizeLabel2 = new Label();
                cacheTypeLabel = new Label();
                cacheTimeoutTextBox = new TextBox();
                cacheTimeoutLabel = new Label();
                cacheGroup = new GroupBox();
                cacheSizeLabel = new Label();
                cacheSizeCombo = new ComboBox();
                cacheRetentionCombo = new ComboBox();
                cacheRetentionLabel = new Label();
                aboutTab = new TabPage();
                aboutLabel = new Label();
                aboutLink1 = new LinkLabel();
                aboutLink2 = new LinkLabel();
                aboutCombo = new ComboBox();
                aboutLabel2 = new Label();
                aboutLabel3 = new Label();
                aboutLink3 = new LinkLabel();
                copyrightLabel = new Label();
                aboutLabel5 = new Label();
                aboutLabel6 = new Label();
                logoPictureBox = new PictureBox();
                applyButton = new Button();
                applyButton2 = new Button();
                commandButton3 = new Button();
                cancelButton = new Button();
                // Layout is suspended on each container that receives children, and on the form
                // itself just below. This stops adding controls and applying resources from
                // triggering a layout pass after every property change. Each of these calls is
                // matched by a ResumeLayout near the end of the method.
                mainTabs.SuspendLayout();
                generalTab.SuspendLayout();
                hostGroup.SuspendLayout();
                authGroup.SuspendLayout();
                modeGroup.SuspendLayout();
                advancedTab.SuspendLayout();
                loggingGroup.SuspendLayout();
                autoUpdateGroup.SuspendLayout();
                cacheGroup2.SuspendLayout();
                cacheGroup.SuspendLayout();
                aboutTab.SuspendLayout();
                ((ISupportInitialize)(logoPictureBox))
                    .BeginInit();
                // The picture box entered initialization through ISupportInitialize.BeginInit just
                // above, and EndInit closes it just before the form's final ResumeLayout. The
                // image and resource properties assigned to it in between therefore belong to that
                // initialization.
                SuspendLayout();
                // 
                // mainTabs
                // 
                mainTabs.Controls.Add(generalTab);
                // Tab pages take their indices from the order they are added: generalTab is 0,
                // advancedTab 1 and aboutTab 2. SelectedIndex = 0 below therefore opens on
                // generalTab, and reordering these Add calls changes which page that is.
                mainTabs.Controls.Add(advancedTab);
                mainTabs.Controls.Add(aboutTab);
                // ApplyResources sets each property found in the resources under the object name
                // followed by a dot and the property name. Properties with no such entry keep
                // their current value, so a key that matches no entries leaves the control at its
                // defaults.
                resources.ApplyResources(mainTabs, MainTabsKey());
                // The Name comes from its own GetCodePage call, not from the key given to
                // ApplyResources on the line above, so changing one leaves the other as it was.
                mainTabs.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
                mainTabs.SelectedIndex = 0;
                // 
                // generalTab
                // 
                generalTab.Controls.Add(hostGroup);
                generalTab.Controls.Add(authGroup);
                generalTab.Controls.Add(modeGroup);
                // generalTab holds three group boxes. UseVisualStyleBackColor makes the page paint
                // its background with the current visual style rather than a flat BackColor.
                resources.ApplyResources(generalTab, GeneralTabKey());
                generalTab.Name = FeatureFlags2.FeatureGate.GetCodePage(848);
                generalTab.UseVisualStyleBackColor = true;
                // 
                // hostGroup
                // 
                hostGroup.Controls.Add(hostTextBox);
                hostGroup.Controls.Add(identityBox2);
                hostGroup.Controls.Add(identityBox3);
                hostGroup.Controls.Add(hostLabel);
                hostGroup.Controls.Add(identityLabel2);
                hostGroup.Controls.Add(identityLabel3);
                // HostGroupKey returns its argument unchanged, so the key here is exactly the
                // string GetCodePage(32576) gives. Every helper that takes a parameter behaves
                // this way, while every parameterless helper makes its own GetCodePage call.
                resources.ApplyResources(hostGroup, HostGroupKey(FeatureFlags2.FeatureGate.GetCodePage(32576)));
                hostGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
                // Group boxes only frame their contents; TabStop = false keeps the Tab key from
                // stopping on the group itself, so focus moves among the boxes inside it.
                hostGroup.TabStop = false;
                // 
                // hostTextBox
                // 
                resources.ApplyResources(hostTextBox, HostTextBoxKey(FeatureFlags2.FeatureGate.GetCodePage(32644)));
                hostTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
                // Validating is raised while focus is leaving the box, and its handler can set
                // e.Cancel to keep focus there. TextChanged is raised on every edit, including
                // text set from code.
                hostTextBox.TextChanged += hostTextBox_TextChanged;
                hostTextBox.Validating += hostTextBox_Validating;
                // 
                // identityBox2
                // 
                resources.ApplyResources(identityBox2, IdentityBox2Key(FeatureFlags2.FeatureGate.GetCodePage(32712)));
                // identityBox2, and identityBox3 below, repeat the hostTextBox pattern, each with
                // its own pair of TextChanged and Validating handlers.
                identityBox2.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
                identityBox2.TextChanged += identityBox2_TextChanged;
                identityBox2.Validating += identityBox2_Validating;
                // 
                // identityBox3
                // 
                resources.ApplyResources(identityBox3, IdentityBox3Key(FeatureFlags2.FeatureGate.GetCodePage(32804)));
                identityBox3.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
                identityBox3.TextChanged += identityBox3_TextChanged;
                identityBox3.Validating += identityBox3_Validating;
                // 
                // hostLabel
                // 
                resources.ApplyResources(hostLabel, HostLabelKey());
                hostLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
                // 
                // identityLabel2
                // 
                resources.ApplyResources(identityLabel2, IdentityLabel2Key());
                identityLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
                // 
                // identityLabel3
                // 
                resources.ApplyResources(identityLabel3, IdentityLabel3Key(FeatureFlags2.FeatureGate.GetCodePage(32872)));
                identityLabel3.Name = FeatureFlags2.FeatureGate.GetCodePage(1164);
                // 
                // authGroup
                // 
                authGroup.Controls.Add(clientNameTextBox);
                // authGroup mirrors hostGroup: three text boxes, then three labels. Within a
                // Controls collection the earlier additions sit in front in z-order, so this Add
                // order decides which control is drawn on top if bounds overlap.
                authGroup.Controls.Add(clientPortTextBox);
                authGroup.Controls.Add(clientPasswordTextBox);
                authGroup.Controls.Add(clientNameLabel);
                authGroup.Controls.Add(clientPortLabel);
                authGroup.Controls.Add(clientPasswordLabel);
                resources.ApplyResources(authGroup, AuthGroupKey());
                authGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
                authGroup.TabStop = false;
                // 
                // clientNameTextBox
                // 
                resources.ApplyResources(clientNameTextBox, ClientNameTextBoxKey());
                // Among the three authGroup text boxes, only clientPortTextBox gets handlers, a
                // TextChanged and Validating pair; clientNameTextBox and clientPasswordTextBox get
                // none in this method.
                clientNameTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
                // 
                // clientPortTextBox
                // 
                resources.ApplyResources(clientPortTextBox, ClientPortTextBoxKey(FeatureFlags2.FeatureGate.GetCodePage(32964)));
                clientPortTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
                clientPortTextBox.TextChanged += clientPortTextBox_TextChanged;
                clientPortTextBox.Validating += clientPortTextBox_Validating;
                // 
                // clientPasswordTextBox
                // 
                resources.ApplyResources(clientPasswordTextBox, ClientPasswordTextBoxKey(FeatureFlags2.FeatureGate.GetCodePage(33032)));
                clientPasswordTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
                // 
                // clientNameLabel
                // 
                resources.ApplyResources(clientNameLabel, ClientNameLabelKey(FeatureFlags2.FeatureGate.GetCodePage(33084)));
                clientNameLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1372);
                // 
                // clientPortLabel
                // 
                resources.ApplyResources(clientPortLabel, ClientPortLabelKey());
                clientPortLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1458);
                // 
                // clientPasswordLabel
                // 
                resources.ApplyResources(clientPasswordLabel, ClientPasswordLabelKey());
                clientPasswordLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1528);
                // 
                // modeGroup
                // 
                modeGroup.Controls.Add(modeCombo);
                modeGroup.Controls.Add(formatCombo);
                modeGroup.Controls.Add(levelCombo);
                modeGroup.Controls.Add(modeLabel);
                modeGroup.Controls.Add(formatLabel);
                modeGroup.Controls.Add(levelLabel);
                resources.ApplyResources(modeGroup, ModeGroupKey());
                modeGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(1546);
                modeGroup.TabStop = false;
                // 
                // modeCombo
                // 
                modeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                modeCombo.FormattingEnabled = true;
                // Item text is fetched with GetString, so it follows the current UI culture. The
                // order in the array fixes the indices, 0 and 1 here, that code reading
                // SelectedIndex will see.
                modeCombo.Items.AddRange(new object[] { resources.GetString(ModeComboItem1Key()), resources.GetString(ModeComboItem2Key()) });
                resources.ApplyResources(modeCombo, ModeComboKey(FeatureFlags2.FeatureGate.GetCodePage(33152)));
                modeCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(1700);
                // 
                // formatCombo
                // 
                formatCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                formatCombo.FormattingEnabled = true;
                formatCombo.Items.AddRange(new object[] { resources.GetString(FormatComboItem1Key()), resources.GetString(FormatComboItem2Key()) });
                // formatCombo copies modeCombo's setup: two items, drop-down list style, and a key
                // passed through a helper from GetCodePage(33204).
                resources.ApplyResources(formatCombo, FormatComboKey(FeatureFlags2.FeatureGate.GetCodePage(33204)));
                formatCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(1878);
                // 
                // levelCombo
                // 
                levelCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                levelCombo.FormattingEnabled = true;
                // levelCombo has three entries, at indices 0 to 2. Only the third item key goes
                // through a pass-through helper; the other two helpers take no argument.
                levelCombo.Items.AddRange(new object[] { resources.GetString(LevelComboItem1Key()), resources.GetString(LevelComboItem2Key()), resources.GetString(LevelComboItem3Key(FeatureFlags2.FeatureGate.GetCodePage(33272))) });
                resources.ApplyResources(levelCombo, LevelComboKey());
                levelCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(1964);
                // 
                // modeLabel
                // 
                resources.ApplyResources(modeLabel, ModeLabelKey(FeatureFlags2.FeatureGate.GetCodePage(33340)));
                modeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1982);
                // 
                // formatLabel
                // 
                resources.ApplyResources(formatLabel, FormatLabelKey());
                formatLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2068);
                // 
                // levelLabel
                // 
                resources.ApplyResources(levelLabel, LevelLabelKey());
                levelLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2086);
                // 
                // advancedTab
                // 
                advancedTab.Controls.Add(loggingGroup);
                // advancedTab holds four group boxes: loggingGroup, autoUpdateGroup, cacheGroup2
                // and cacheGroup. Each is set up in the blocks that follow, in that order.
                advancedTab.Controls.Add(autoUpdateGroup);
                advancedTab.Controls.Add(cacheGroup2);
                advancedTab.Controls.Add(cacheGroup);
                resources.ApplyResources(advancedTab, AdvancedTabKey());
                advancedTab.Name = FeatureFlags2.FeatureGate.GetCodePage(2156);
                advancedTab.UseVisualStyleBackColor = true;
                // 
                // loggingGroup
                // 
                loggingGroup.Controls.Add(enableLoggingCheck);
                // loggingGroup, like autoUpdateGroup below, wraps a single check box, and neither
                // check box gets an event handler in this method.
                resources.ApplyResources(loggingGroup, LoggingGroupKey(FeatureFlags2.FeatureGate.GetCodePage(33392)));
                loggingGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(2202);
                loggingGroup.TabStop = false;
                // 
                // enableLoggingCheck
                // 
                resources.ApplyResources(enableLoggingCheck, EnableLoggingCheckKey(FeatureFlags2.FeatureGate.GetCodePage(33420)));
                enableLoggingCheck.Name = FeatureFlags2.FeatureGate.GetCodePage(2288);
                enableLoggingCheck.UseVisualStyleBackColor = true;
                // 
                // autoUpdateGroup
                // 
                autoUpdateGroup.Controls.Add(autoUpdateCheckBox);
                resources.ApplyResources(autoUpdateGroup, AutoUpdateGroupKey());
                autoUpdateGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(2306);
                autoUpdateGroup.TabStop = false;
                // 
                // autoUpdateCheckBox
                // 
                resources.ApplyResources(autoUpdateCheckBox, AutoUpdateCheckBoxKey());
                autoUpdateCheckBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2376);
                autoUpdateCheckBox.UseVisualStyleBackColor = true;
                // 
                // cacheGroup2
                // 
                cacheGroup2.Controls.Add(cacheModeComboBox);
                // cacheGroup2 has nine children: three combo boxes, one check box, one text box
                // and four labels.
                cacheGroup2.Controls.Add(cacheSizeComboBox);
                cacheGroup2.Controls.Add(cacheEnabledCheckBox);
                cacheGroup2.Controls.Add(cacheTypeComboBox);
                cacheGroup2.Controls.Add(cacheModeLabel);
                cacheGroup2.Controls.Add(cacheSizeLabel2);
                cacheGroup2.Controls.Add(cacheTypeLabel);
                cacheGroup2.Controls.Add(cacheTimeoutTextBox);
                cacheGroup2.Controls.Add(cacheTimeoutLabel);
                resources.ApplyResources(cacheGroup2, CacheGroup2Key(FeatureFlags2.FeatureGate.GetCodePage(33488)));
                cacheGroup2.Name = FeatureFlags2.FeatureGate.GetCodePage(2446);
                cacheGroup2.TabStop = false;
                // 
                // cacheModeComboBox
                // 
                cacheModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                cacheModeComboBox.FormattingEnabled = true;
                // cacheModeComboBox takes four items, at indices 0 to 3. Only the second item key
                // is computed at the call site and passed through CacheModeItem2Key.
                cacheModeComboBox.Items.AddRange(new object[] { resources.GetString(CacheModeItem1Key()), resources.GetString(CacheModeItem2Key(FeatureFlags2.FeatureGate.GetCodePage(33540))), resources.GetString(CacheModeItem3Key()), resources.GetString(CacheModeItem4Key()) });
                resources.ApplyResources(cacheModeComboBox, CacheModeComboBoxKey());
                cacheModeComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2648);
                // 
                // cacheSizeComboBox
                // 
                cacheSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                cacheSizeComboBox.FormattingEnabled = true;
                cacheSizeComboBox.Items.AddRange(new object[] { resources.GetString(CacheSizeItem1Key()), resources.GetString(CacheSizeItem2Key()), resources.GetString(CacheSizeItem3Key(FeatureFlags2.FeatureGate.GetCodePage(33632))) });
                resources.ApplyResources(cacheSizeComboBox, CacheSizeComboBoxKey(FeatureFlags2.FeatureGate.GetCodePage(33724)));
                cacheSizeComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2826);
                // 
                // cacheEnabledCheckBox
                // 
                resources.ApplyResources(cacheEnabledCheckBox, CacheEnabledCheckBoxKey(FeatureFlags2.FeatureGate.GetCodePage(33792)));
                // ApplyResources ran on the line before, so the box starts checked even if the
                // resources hold another value for these properties. Checked = true alone already
                // yields CheckState.Checked, so the two lines agree.
                cacheEnabledCheckBox.Checked = true;
                cacheEnabledCheckBox.CheckState = CheckState.Checked;
                cacheEnabledCheckBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2844);
                cacheEnabledCheckBox.UseVisualStyleBackColor = true;
                // 
                // cacheTypeComboBox
                // 
                cacheTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                cacheTypeComboBox.FormattingEnabled = true;
                // cacheTypeComboBox follows the same three-item pattern as cacheSizeComboBox, with
                // its own item keys and its own ComboBox key helper.
                cacheTypeComboBox.Items.AddRange(new object[] { resources.GetString(CacheTypeItem1Key()), resources.GetString(CacheTypeItem2Key()), resources.GetString(CacheTypeItem3Key(FeatureFlags2.FeatureGate.GetCodePage(33860))) });
                resources.ApplyResources(cacheTypeComboBox, CacheTypeComboBoxKey());
                cacheTypeComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(3114);
                // 
                // cacheModeLabel
                // 
                resources.ApplyResources(cacheModeLabel, CacheModeLabelKey());
                cacheModeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3132);
                // 
                // cacheSizeLabel2
                // 
                resources.ApplyResources(cacheSizeLabel2, CacheSizeLabel2Key());
                cacheSizeLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(3150);
                // 
                // cacheTypeLabel
                // 
                resources.ApplyResources(cacheTypeLabel, CacheTypeLabelKey());
                cacheTypeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3236);
                // 
                // cacheTimeoutTextBox
                // 
                resources.ApplyResources(cacheTimeoutTextBox, CacheTimeoutTextBoxKey());
                // cacheTimeoutTextBox gets no handlers here, unlike hostTextBox and
                // clientPortTextBox on the general tab.
                cacheTimeoutTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(3254);
                // 
                // cacheTimeoutLabel
                // 
                resources.ApplyResources(cacheTimeoutLabel, CacheTimeoutLabelKey(FeatureFlags2.FeatureGate.GetCodePage(33952)));
                cacheTimeoutLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3340);
                // 
                // cacheGroup
                // 
                cacheGroup.Controls.Add(cacheSizeLabel);
                // cacheGroup is distinct from cacheGroup2. Its cacheSizeCombo is a different
                // control from cacheSizeComboBox in cacheGroup2, with different item keys and a
                // different key helper.
                cacheGroup.Controls.Add(cacheSizeCombo);
                cacheGroup.Controls.Add(cacheRetentionCombo);
                cacheGroup.Controls.Add(cacheRetentionLabel);
                resources.ApplyResources(cacheGroup, CacheGroupKey(FeatureFlags2.FeatureGate.GetCodePage(34020)));
                cacheGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(3358);
                cacheGroup.TabStop = false;
                // 
                // cacheSizeLabel
                // 
                resources.ApplyResources(cacheSizeLabel, CacheSizeLabelKey());
                cacheSizeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3376);
                // 
                // cacheSizeCombo
                // 
                cacheSizeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                // DropDownWidth sets the width of the opened list apart from the box itself. These
                // two combo boxes set it and leave FormattingEnabled at its default, unlike the
                // other combo boxes here.
                cacheSizeCombo.DropDownWidth = 105;
                cacheSizeCombo.Items.AddRange(new object[] { resources.GetString(CacheSizeComboItem1Key()), resources.GetString(CacheSizeComboItem2Key()), resources.GetString(CacheSizeComboItem3Key(FeatureFlags2.FeatureGate.GetCodePage(34072))) });
                resources.ApplyResources(cacheSizeCombo, CacheSizeComboKey());
                cacheSizeCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(3582);
                // 
                // cacheRetentionCombo
                // 
                cacheRetentionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                // Windows never draws the dropped list narrower than the combo box. With
                // DropDownWidth 7, a box 100 pixels wide still opens a 100-pixel list.
                cacheRetentionCombo.DropDownWidth = 7;
                cacheRetentionCombo.Items.AddRange(new object[] { resources.GetString(CacheRetentionItem1Key()), resources.GetString(CacheRetentionItem2Key()), resources.GetString(CacheRetentionItem3Key(FeatureFlags2.FeatureGate.GetCodePage(34140))) });
                resources.ApplyResources(cacheRetentionCombo, CacheRetentionComboKey());
                cacheRetentionCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(3788);
                // 
                // cacheRetentionLabel
                // 
                resources.ApplyResources(cacheRetentionLabel, CacheRetentionLabelKey());
                cacheRetentionLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3858);
                // 
                // aboutTab
                // 
                aboutTab.Controls.Add(aboutLabel);
                aboutTab.Controls.Add(aboutLink1);
                aboutTab.Controls.Add(aboutLink2);
                aboutTab.Controls.Add(aboutCombo);
                aboutTab.Controls.Add(aboutLabel2);
                aboutTab.Controls.Add(aboutLabel3);
                aboutTab.Controls.Add(aboutLink3);
                aboutTab.Controls.Add(copyrightLabel);
                aboutTab.Controls.Add(aboutLabel5);
                aboutTab.Controls.Add(aboutLabel6);
                aboutTab.Controls.Add(logoPictureBox);
                resources.ApplyResources(aboutTab, AboutTabKey());
                aboutTab.Name = FeatureFlags2.FeatureGate.GetCodePage(3876);
                aboutTab.UseVisualStyleBackColor = true;
                // 
                // aboutLabel
                // 
                resources.ApplyResources(aboutLabel, AboutLabelKey(FeatureFlags2.FeatureGate.GetCodePage(34208)));
                aboutLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3922);
                // 
                // aboutLink1
                // 
                resources.ApplyResources(aboutLink1, AboutLink1Key());
                aboutLink1.Name = FeatureFlags2.FeatureGate.GetCodePage(3992);
                // With TabStop = true the link can take keyboard focus. LinkClicked then leads to
                // aboutLink1_LinkClicked, as with aboutLink2 and aboutLink3 below, each with its
                // own handler.
                aboutLink1.TabStop = true;
                aboutLink1.LinkClicked += aboutLink1_LinkClicked;
                // 
                // aboutLink2
                // 
                resources.ApplyResources(aboutLink2, AboutLink2Key());
                aboutLink2.Name = FeatureFlags2.FeatureGate.GetCodePage(4010);
                aboutLink2.TabStop = true;
                aboutLink2.LinkClicked += aboutLink2_LinkClicked;
                // 
                // aboutCombo
                // 
                aboutCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                aboutCombo.FormattingEnabled = true;
                aboutCombo.Items.AddRange(new object[] { resources.GetString(AboutComboItem1Key()), resources.GetString(AboutComboItem2Key()) });
                resources.ApplyResources(aboutCombo, AboutComboKey());
                aboutCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(4164);
                // aboutCombo is the only combo box with a handler. SelectedIndexChanged is raised
                // whenever the selection changes, including changes made from code by setting
                // SelectedIndex, not only when the user picks an item.
                aboutCombo.SelectedIndexChanged += aboutCombo_SelectedIndexChanged;
                // 
                // aboutLabel2
                // 
                resources.ApplyResources(aboutLabel2, AboutLabel2Key());
                aboutLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(4250);
                // 
                // aboutLabel3
                // 
                resources.ApplyResources(aboutLabel3, AboutLabel3Key());
                aboutLabel3.Name = FeatureFlags2.FeatureGate.GetCodePage(4268);
                // 
                // aboutLink3
                // 
                resources.ApplyResources(aboutLink3, AboutLink3Key(FeatureFlags2.FeatureGate.GetCodePage(34236)));
                aboutLink3.Name = FeatureFlags2.FeatureGate.GetCodePage(4314);
                aboutLink3.TabStop = true;
                aboutLink3.LinkClicked += aboutLink3_LinkClicked;
                // 
                // copyrightLabel
                // 
                resources.ApplyResources(copyrightLabel, CopyrightLabelKey());
                copyrightLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(4332);
                // 
                // aboutLabel5
                // 
                resources.ApplyResources(aboutLabel5, AboutLabel5Key(FeatureFlags2.FeatureGate.GetCodePage(34264)));
                aboutLabel5.Name = FeatureFlags2.FeatureGate.GetCodePage(4350);
                // 
                // aboutLabel6
                // 
                resources.ApplyResources(aboutLabel6, AboutLabel6Key(FeatureFlags2.FeatureGate.GetCodePage(34316)));
                aboutLabel6.Name = FeatureFlags2.FeatureGate.GetCodePage(4396);
                // 
                // logoPictureBox
                // 
                logoPictureBox.Image = MagicTable.Properties.Resources.GetBitmapResource();
                resources.ApplyResources(logoPictureBox, LogoPictureBoxKey());
                logoPictureBox.Name = FeatureFlags2.FeatureGate.GetCodePage(4414);
                logoPictureBox.TabStop = false;
                // 
                // applyButton
                // 
                resources.ApplyResources(applyButton, ApplyButtonKey());
                // The four buttons are added directly to the form, outside mainTabs, so they stay
                // visible whichever tab is selected.
                applyButton.Name = FeatureFlags2.FeatureGate.GetCodePage(4432);
                applyButton.UseVisualStyleBackColor = true;
                // Each button is wired to its own Click handler: applyButton_Click here, then
                // applyButton2_Click, commandButton3_Click and cancelButton_Click below.
                applyButton.Click += applyButton_Click;
                // 
                // applyButton2
                // 
                resources.ApplyResources(applyButton2, ApplyButton2Key());
                applyButton2.Name = FeatureFlags2.FeatureGate.GetCodePage(4450);
                applyButton2.UseVisualStyleBackColor = true;
                applyButton2.Click += applyButton2_Click;
                // 
                // commandButton3
                // 
                resources.ApplyResources(commandButton3, CommandButton3Key(FeatureFlags2.FeatureGate.GetCodePage(34344)));
                commandButton3.Name = FeatureFlags2.FeatureGate.GetCodePage(4468);
                commandButton3.UseVisualStyleBackColor = true;
                commandButton3.Click += commandButton3_Click;
                // 
                // cancelButton
                // 
                resources.ApplyResources(cancelButton, CancelButtonKey());
                cancelButton.Name = FeatureFlags2.FeatureGate.GetCodePage(4486);
                cancelButton.UseVisualStyleBackColor = true;
                // No DialogResult is assigned to cancelButton in this method, so whatever it does
                // on click is left to cancelButton_Click.
                cancelButton.Click += cancelButton_Click;
                // 
                // OptionsForm
                // 
                resources.ApplyResources(this, FormKey());
                AutoScaleMode = AutoScaleMode.Font;
                // The buttons are added first and mainTabs last. Earlier additions sit in front in
                // z-order, so a button stays on top wherever it overlaps the tab control.
                Controls.Add(cancelButton);
                Controls.Add(commandButton3);
                Controls.Add(applyButton2);
                Controls.Add(applyButton);
                Controls.Add(mainTabs);
                // A FixedSingle border with MaximizeBox and MinimizeBox off gives a fixed-size
                // dialog. The user cannot resize it by dragging an edge, nor maximize or minimize
                // it from the title bar.
                FormBorderStyle = FormBorderStyle.FixedSingle;
                MaximizeBox = false;
                MinimizeBox = false;
                Name = FeatureFlags2.FeatureGate.GetCodePage(4532);
                // Load runs once before the form is first shown. FormClosing runs before the form
                // closes and can cancel the close through e.Cancel. KeyDown reaches the form while
                // a child has focus only when KeyPreview is true, which is not set in code here.
                FormClosing += OptionsForm_FormClosing;
                Load += OptionsForm_Load;
                KeyDown += OptionsForm_KeyDown;
                // Layout resumes in the same order it was suspended, each with
                // ResumeLayout(false), which lifts the suspension without an immediate layout
                // pass. PerformLayout then lays out the group boxes and aboutTab once with their
                // final contents.
                mainTabs.ResumeLayout(false);
                generalTab.ResumeLayout(false);
                hostGroup.ResumeLayout(false);
                hostGroup.PerformLayout();
                authGroup.ResumeLayout(false);
                authGroup.PerformLayout();
                modeGroup.ResumeLayout(false);
                modeGroup.PerformLayout();
                advancedTab.ResumeLayout(false);
                loggingGroup.ResumeLayout(false);
                loggingGroup.PerformLayout();
                autoUpdateGroup.ResumeLayout(false);
                autoUpdateGroup.PerformLayout();
                cacheGroup2.ResumeLayout(false);
                cacheGroup2.PerformLayout();
                cacheGroup.ResumeLayout(false);
                cacheGroup.PerformLayout();
                aboutTab.ResumeLayout(false);
                aboutTab.PerformLayout();
                ((ISupportInitialize)(logoPictureBox))
                    .EndInit();
                // The form's own layout resumes last, after every container and the picture box's
                // EndInit. Passing false defers the pass until the form next lays itself out, for
                // example when it is shown.
                ResumeLayout(false);
            }
        }

        /// <summary>
        /// Each helper returns the resource key for one control. Parameterless helpers call
        /// GetCodePage with a fixed number, ascending from 97436 in MainTabsKey to 97580 in
        /// FormKey. Helpers taking a string return it untouched, so the key is whatever the call
        /// site computed.
        /// </summary>
        private static string MainTabsKey() { return FeatureFlags2.FeatureGate.GetCodePage(97436); }
        private static string GeneralTabKey() { return FeatureFlags2.FeatureGate.GetCodePage(97440); }
        /// <summary>
        /// For any argument s, HostGroupKey(s) is s. If GetCodePage ever returned null, that null
        /// would reach ApplyResources as the object name, and ApplyResources throws
        /// ArgumentNullException for that.
        /// </summary>
        private static string HostGroupKey(string a) { return a; }
        private static string HostTextBoxKey(string a) { return a; }
        private static string IdentityBox2Key(string a) { return a; }
        private static string IdentityBox3Key(string a) { return a; }
        private static string HostLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97444); }
        private static string IdentityLabel2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97448); }
        private static string IdentityLabel3Key(string a) { return a; }
        private static string AuthGroupKey() { return FeatureFlags2.FeatureGate.GetCodePage(97452); }
        private static string ClientNameTextBoxKey() { return FeatureFlags2.FeatureGate.GetCodePage(97456); }
        private static string ClientPortTextBoxKey(string a) { return a; }
        private static string ClientPasswordTextBoxKey(string a) { return a; }
        private static string ClientNameLabelKey(string a) { return a; }
        private static string ClientPortLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97460); }
        private static string ClientPasswordLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97464); }
        private static string ModeGroupKey() { return FeatureFlags2.FeatureGate.GetCodePage(97468); }
        private static string ModeComboKey(string a) { return a; }
        private static string FormatComboKey(string a) { return a; }
        /// <summary>
        /// LevelComboKey supplies the key for levelCombo itself. The keys for its three items come
        /// from the separate LevelComboItem helpers used with GetString.
        /// </summary>
        private static string LevelComboKey() { return FeatureFlags2.FeatureGate.GetCodePage(97472); }
        private static string ModeLabelKey(string a) { return a; }
        private static string FormatLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97476); }
        private static string LevelLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97480); }
        private static string AdvancedTabKey() { return FeatureFlags2.FeatureGate.GetCodePage(97484); }
        private static string LoggingGroupKey(string a) { return a; }
        private static string EnableLoggingCheckKey(string a) { return a; }
        private static string AutoUpdateGroupKey() { return FeatureFlags2.FeatureGate.GetCodePage(97488); }
        private static string AutoUpdateCheckBoxKey() { return FeatureFlags2.FeatureGate.GetCodePage(97492); }
        private static string CacheGroup2Key(string a) { return a; }
        private static string CacheModeComboBoxKey() { return FeatureFlags2.FeatureGate.GetCodePage(97496); }
        /// <summary>
        /// CacheSizeComboBoxKey belongs to cacheSizeComboBox in cacheGroup2. cacheSizeCombo in
        /// cacheGroup takes its key from CacheSizeComboKey instead.
        /// </summary>
        private static string CacheSizeComboBoxKey(string a) { return a; }
        private static string CacheEnabledCheckBoxKey(string a) { return a; }
        private static string CacheTypeComboBoxKey() { return FeatureFlags2.FeatureGate.GetCodePage(97500); }
        private static string CacheModeLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97504); }
        private static string CacheSizeLabel2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97508); }
        private static string CacheTypeLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97512); }
        private static string CacheTimeoutTextBoxKey() { return FeatureFlags2.FeatureGate.GetCodePage(97516); }
        private static string CacheTimeoutLabelKey(string a) { return a; }
        private static string CacheGroupKey(string a) { return a; }
        private static string CacheSizeLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97520); }
        private static string CacheSizeComboKey() { return FeatureFlags2.FeatureGate.GetCodePage(97524); }
        private static string CacheRetentionComboKey() { return FeatureFlags2.FeatureGate.GetCodePage(97528); }
        private static string CacheRetentionLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97532); }
        private static string AboutTabKey() { return FeatureFlags2.FeatureGate.GetCodePage(97536); }
        private static string AboutLabelKey(string a) { return a; }
        private static string AboutLink1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97540); }
        private static string AboutLink2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97544); }
        private static string AboutComboKey() { return FeatureFlags2.FeatureGate.GetCodePage(97548); }
        private static string AboutLabel2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97552); }
        private static string AboutLabel3Key() { return FeatureFlags2.FeatureGate.GetCodePage(97556); }
        private static string AboutLink3Key(string a) { return a; }
        private static string CopyrightLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97560); }
        private static string AboutLabel5Key(string a) { return a; }
        private static string AboutLabel6Key(string a) { return a; }
        private static string LogoPictureBoxKey() { return FeatureFlags2.FeatureGate.GetCodePage(97564); }
        private static string ApplyButtonKey() { return FeatureFlags2.FeatureGate.GetCodePage(97568); }
        private static string ApplyButton2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97572); }
        /// <summary>
        /// CommandButton3Key is the only button key computed at the call site, from
        /// GetCodePage(34344). The other three button keys come from parameterless helpers.
        /// </summary>
        private static string CommandButton3Key(string a) { return a; }
        private static string CancelButtonKey() { return FeatureFlags2.FeatureGate.GetCodePage(97576); }
        /// <summary>
        /// FormKey is used with the form itself as the target, so its entries set properties of
        /// OptionsForm rather than of any child control.
        /// </summary>
        private static string FormKey() { return FeatureFlags2.FeatureGate.GetCodePage(97580); }
    }
}
