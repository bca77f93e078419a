using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Data;
using App.Options;
namespace App.Options
{
public partial class OptionsForm : System.Windows.Forms.Form
{
public void InitializeComponent4()
{
// When the gate reports enabled, this method builds nothing and every control field stays as it
// was, so later code must not assume these controls exist.
if (FeatureFlags2.FeatureGate.IsEnabled(2624)) { } else
{ var resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
mainTabs = new System.Windows.Forms.TabControl();
generalTab = new System.Windows.Forms.TabPage();
hostGroup = new System.Windows.Forms.GroupBox();
hostTextBox = new System.Windows.Forms.TextBox();
identityBox2 = new System.Windows.Forms.TextBox();
identityBox3 = new System.Windows.Forms.TextBox();
hostLabel = new System.Windows.Forms.Label();
identityLabel2 = new System.Windows.Forms.Label();
identityLabel3 = new System.Windows.Forms.Label();
authGroup = new System.Windows.Forms.GroupBox();
clientNameTextBox = new System.Windows.Forms.TextBox();
clientPortTextBox = new System.Windows.Forms.TextBox();
clientPasswordTextBox = new System.Windows.Forms.TextBox();
clientNameLabel = new System.Windows.Forms.Label();
clientPortLabel = new System.Windows.Forms.Label();
clientPasswordLabel = new System.Windows.Forms.Label();
modeGroup = new System.Windows.Forms.GroupBox();
modeCombo = new System.Windows.Forms.ComboBox();
formatCombo = new System.Windows.Forms.ComboBox();
levelCombo = new System.Windows.Forms.ComboBox();
modeLabel = new System.Windows.Forms.Label();
formatLabel = new System.Windows.Forms.Label();
levelLabel = new System.Windows.Forms.Label();
advancedTab = new System.Windows.Forms.TabPage();
loggingGroup = new System.Windows.Forms.GroupBox();
enableLoggingCheck = new System.Windows.Forms.CheckBox();
autoUpdateGroup = new System.Windows.Forms.GroupBox();
autoUpdateCheckBox = new System.Windows.Forms.CheckBox();
cacheGroup2 = new System.Windows.Forms.GroupBox();
cacheModeComboBox = new System.Windows.Forms.ComboBox();
cacheSizeComboBox = new System.Windows.Forms.ComboBox();
cacheEnabledCheckBox = new System.Windows.Forms.CheckBox();
cacheTypeComboBox = new System.Windows.Forms.ComboBox();
cacheModeLabel = new System.Windows.Forms.Label();
cacheSizeLabel2 = new System.Windows.Forms.Label();
cacheTypeLabel = new System.Windows.Forms.Label();
cacheTimeoutTextBox = new System.Windows.Forms.TextBox();
cacheTimeoutLabel = new System.Windows.Forms.Label();
cacheGroup = new System.Windows.Forms.GroupBox();
cacheSizeLabel = new System.Windows.Forms.Label();
cacheSizeCombo = new System.Windows.Forms.ComboBox();
cacheRetentionCombo = new System.Windows.Forms.ComboBox();
cacheRetentionLabel = new System.Windows.Forms.Label();
aboutTab = new System.Windows.Forms.TabPage();
aboutLabel = new System.Windows.Forms.Label();
aboutLink1 = new System.Windows.Forms.LinkLabel();
aboutLink2 = new System.Windows.Forms.LinkLabel();
aboutCombo = new System.Windows.Forms.ComboBox();
aboutLabel2 = new System.Windows.Forms.Label();
aboutLabel3 = new System.Windows.Forms.Label();
aboutLink3 = new System.Windows.Forms.LinkLabel();
copyrightLabel = new System.Windows.Forms.Label();
aboutLabel5 = new System.Windows.Forms.Label();
aboutLabel6 = new System.Windows.Forms.Label();
logoPictureBox = new System.Windows.Forms.PictureBox();
applyButton = new System.Windows.Forms.Button();
applyButton2 = new System.Windows.Forms.Button();
commandButton3 = new System.Windows.Forms.Button();
cancelButton = new System.Windows.Forms.Button();
// Layout is suspended on every container before children are added, so the many property changes
// below do not each trigger a relayout. Each call here must have a matching ResumeLayout further
// down.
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
((System.ComponentModel.ISupportInitialize)(logoPictureBox)).BeginInit();
this.SuspendLayout();
// 
// mainTabs
// 
this.mainTabs.Controls.Add(this.generalTab);
this.mainTabs.Controls.Add(this.advancedTab);
this.mainTabs.Controls.Add(this.aboutTab);
// ApplyResources can set size, location, text and other localizable properties, so anything
// assigned to this control earlier may be overwritten. That is why items and flags that must
// survive are set around these calls, not through them alone.
resources.ApplyResources(this.mainTabs, GetMainTabsKey());
this.mainTabs.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
// The selected index is set after the three tabs are added, because it refers to positions in the
// tab collection.
this.mainTabs.SelectedIndex = 0;
// 
// generalTab
// 
this.generalTab.Controls.Add(this.hostGroup);
this.generalTab.Controls.Add(this.authGroup);
this.generalTab.Controls.Add(this.modeGroup);
resources.ApplyResources(this.generalTab, GetGeneralTabKey(FeatureFlags2.FeatureGate.GetCodePage(29782)));
this.generalTab.Name = FeatureFlags2.FeatureGate.GetCodePage(848);
this.generalTab.UseVisualStyleBackColor = true;
// 
// hostGroup
// 
this.hostGroup.Controls.Add(this.hostTextBox);
this.hostGroup.Controls.Add(this.identityBox2);
this.hostGroup.Controls.Add(this.identityBox3);
this.hostGroup.Controls.Add(this.hostLabel);
this.hostGroup.Controls.Add(this.identityLabel2);
this.hostGroup.Controls.Add(this.identityLabel3);
resources.ApplyResources(this.hostGroup, GetHostGroupKey(FeatureFlags2.FeatureGate.GetCodePage(29834)));
this.hostGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
this.hostGroup.TabStop = false;
// 
// hostTextBox
// 
resources.ApplyResources(this.hostTextBox, GetHostTextBoxKey(FeatureFlags2.FeatureGate.GetCodePage(29902)));
this.hostTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
// TextChanged fires on every edit, including programmatic ones. Validating fires only when focus
// leaves the box. Setting Cancel in the handler keeps focus in the box.
this.hostTextBox.TextChanged += new System.EventHandler(hostTextBox_TextChanged);
this.hostTextBox.Validating += new System.ComponentModel.CancelEventHandler(hostTextBox_Validating);
// 
// identityBox2
// 
resources.ApplyResources(this.identityBox2, GetIdentityBox2Key());
this.identityBox2.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
this.identityBox2.TextChanged += new System.EventHandler(identityBox2_TextChanged);
this.identityBox2.Validating += new System.ComponentModel.CancelEventHandler(identityBox2_Validating);
// 
// identityBox3
// 
resources.ApplyResources(this.identityBox3, GetIdentityBox3Key());
this.identityBox3.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
this.identityBox3.TextChanged += new System.EventHandler(identityBox3_TextChanged);
this.identityBox3.Validating += new System.ComponentModel.CancelEventHandler(identityBox3_Validating);
// 
// hostLabel
// 
resources.ApplyResources(this.hostLabel, GetHostLabelKey());
this.hostLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
// 
// identityLabel2
// 
resources.ApplyResources(this.identityLabel2, GetIdentityLabel2Key());
this.identityLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
// 
// identityLabel3
// 
resources.ApplyResources(this.identityLabel3, GetIdentityLabel3Key());
this.identityLabel3.Name = FeatureFlags2.FeatureGate.GetCodePage(1164);
// 
// authGroup
// 
this.authGroup.Controls.Add(this.clientNameTextBox);
this.authGroup.Controls.Add(this.clientPortTextBox);
this.authGroup.Controls.Add(this.clientPasswordTextBox);
this.authGroup.Controls.Add(this.clientNameLabel);
this.authGroup.Controls.Add(this.clientPortLabel);
this.authGroup.Controls.Add(this.clientPasswordLabel);
resources.ApplyResources(this.authGroup, GetAuthGroupKey(FeatureFlags2.FeatureGate.GetCodePage(29970)));
this.authGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
this.authGroup.TabStop = false;
// 
// clientNameTextBox
// 
resources.ApplyResources(this.clientNameTextBox, GetClientNameTextBoxKey(FeatureFlags2.FeatureGate.GetCodePage(30022)));
this.clientNameTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
// 
// clientPortTextBox
// 
resources.ApplyResources(this.clientPortTextBox, GetClientPortTextBoxKey());
this.clientPortTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
this.clientPortTextBox.TextChanged += new System.EventHandler(clientPortTextBox_TextChanged);
this.clientPortTextBox.Validating += new System.ComponentModel.CancelEventHandler(clientPortTextBox_Validating);
// 
// clientPasswordTextBox
// 
resources.ApplyResources(this.clientPasswordTextBox, GetClientPasswordTextBoxKey());
this.clientPasswordTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
// 
// clientNameLabel
// 
resources.ApplyResources(this.clientNameLabel, GetClientNameLabelKey());
this.clientNameLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1372);
// 
// clientPortLabel
// 
resources.ApplyResources(this.clientPortLabel, GetClientPortLabelKey(FeatureFlags2.FeatureGate.GetCodePage(30090)));
this.clientPortLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1458);
// 
// clientPasswordLabel
// 
resources.ApplyResources(this.clientPasswordLabel, GetClientPasswordLabelKey());
this.clientPasswordLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1528);
// 
// modeGroup
// 
this.modeGroup.Controls.Add(this.modeCombo);
this.modeGroup.Controls.Add(this.formatCombo);
this.modeGroup.Controls.Add(this.levelCombo);
this.modeGroup.Controls.Add(this.modeLabel);
this.modeGroup.Controls.Add(this.formatLabel);
this.modeGroup.Controls.Add(this.levelLabel);
resources.ApplyResources(this.modeGroup, GetModeGroupKey());
this.modeGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(1546);
this.modeGroup.TabStop = false;
// 
// modeCombo
// 
this.modeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.modeCombo.FormattingEnabled = true;
// Items are looked up by resource key one by one. A missing key yields null rather than text, so
// each key listed here must be present for every supported culture.
this.modeCombo.Items.AddRange(new object[] {
resources.GetString(GetModeComboItem1Key()),
resources.GetString(GetModeComboItem2Key())});
resources.ApplyResources(this.modeCombo, GetModeComboKey());
this.modeCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(1700);
// 
// formatCombo
// 
this.formatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.formatCombo.FormattingEnabled = true;
this.formatCombo.Items.AddRange(new object[] {
resources.GetString(GetFormatComboItem1Key()),
resources.GetString(GetFormatComboItem2Key())});
resources.ApplyResources(this.formatCombo, GetFormatComboKey(FeatureFlags2.FeatureGate.GetCodePage(30158)));
this.formatCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(1878);
// 
// levelCombo
// 
this.levelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.levelCombo.FormattingEnabled = true;
// This combo has three entries, so valid selected indexes are 0 to 2, or -1 when nothing is
// chosen.
this.levelCombo.Items.AddRange(new object[] {
resources.GetString(GetLevelComboItem1Key(FeatureFlags2.FeatureGate.GetCodePage(30226))),
resources.GetString(GetLevelComboItem2Key()),
resources.GetString(GetLevelComboItem3Key(FeatureFlags2.FeatureGate.GetCodePage(30294)))});
resources.ApplyResources(this.levelCombo, GetLevelComboKey());
this.levelCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(1964);
// 
// modeLabel
// 
resources.ApplyResources(this.modeLabel, GetModeLabelKey());
this.modeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1982);
// 
// formatLabel
// 
resources.ApplyResources(this.formatLabel, GetFormatLabelKey());
this.formatLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2068);
// 
// levelLabel
// 
resources.ApplyResources(this.levelLabel, GetLevelLabelKey(FeatureFlags2.FeatureGate.GetCodePage(30362)));
this.levelLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2086);
// 
// advancedTab
// 
this.advancedTab.Controls.Add(this.loggingGroup);
this.advancedTab.Controls.Add(this.autoUpdateGroup);
this.advancedTab.Controls.Add(this.cacheGroup2);
this.advancedTab.Controls.Add(this.cacheGroup);
resources.ApplyResources(this.advancedTab, GetAdvancedTabKey());
this.advancedTab.Name = FeatureFlags2.FeatureGate.GetCodePage(2156);
this.advancedTab.UseVisualStyleBackColor = true;
// 
// loggingGroup
// 
this.loggingGroup.Controls.Add(this.enableLoggingCheck);
resources.ApplyResources(this.loggingGroup, GetLoggingGroupKey(FeatureFlags2.FeatureGate.GetCodePage(30430)));
this.loggingGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(2202);
this.loggingGroup.TabStop = false;
// 
// enableLoggingCheck
// 
resources.ApplyResources(this.enableLoggingCheck, GetEnableLoggingCheckKey());
this.enableLoggingCheck.Name = FeatureFlags2.FeatureGate.GetCodePage(2288);
this.enableLoggingCheck.UseVisualStyleBackColor = true;
// 
// autoUpdateGroup
// 
this.autoUpdateGroup.Controls.Add(this.autoUpdateCheckBox);
resources.ApplyResources(this.autoUpdateGroup, GetAutoUpdateGroupKey());
this.autoUpdateGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(2306);
this.autoUpdateGroup.TabStop = false;
// 
// autoUpdateCheckBox
// 
resources.ApplyResources(this.autoUpdateCheckBox, GetAutoUpdateCheckBoxKey(FeatureFlags2.FeatureGate.GetCodePage(30458)));
this.autoUpdateCheckBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2376);
this.autoUpdateCheckBox.UseVisualStyleBackColor = true;
// 
// cacheGroup2
// 
this.cacheGroup2.Controls.Add(this.cacheModeComboBox);
this.cacheGroup2.Controls.Add(this.cacheSizeComboBox);
this.cacheGroup2.Controls.Add(this.cacheEnabledCheckBox);
this.cacheGroup2.Controls.Add(this.cacheTypeComboBox);
this.cacheGroup2.Controls.Add(this.cacheModeLabel);
this.cacheGroup2.Controls.Add(this.cacheSizeLabel2);
this.cacheGroup2.Controls.Add(this.cacheTypeLabel);
this.cacheGroup2.Controls.Add(this.cacheTimeoutTextBox);
this.cacheGroup2.Controls.Add(this.cacheTimeoutLabel);
resources.ApplyResources(this.cacheGroup2, GetCacheGroup2Key());
this.cacheGroup2.Name = FeatureFlags2.FeatureGate.GetCodePage(2446);
this.cacheGroup2.TabStop = false;
// 
// cacheModeComboBox
// 
this.cacheModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cacheModeComboBox.FormattingEnabled = true;
// The position of each entry is its index, so inserting or reordering entries here shifts the
// meaning of any stored index for this combo.
this.cacheModeComboBox.Items.AddRange(new object[] {
resources.GetString(GetCacheModeComboBoxItem1Key()),
resources.GetString(GetCacheModeComboBoxItem2Key(FeatureFlags2.FeatureGate.GetCodePage(30510))),
resources.GetString(GetCacheModeComboBoxItem3Key(FeatureFlags2.FeatureGate.GetCodePage(30602))),
resources.GetString(GetCacheModeComboBoxItem4Key(FeatureFlags2.FeatureGate.GetCodePage(30694)))});
resources.ApplyResources(this.cacheModeComboBox, GetCacheModeComboBoxKey());
this.cacheModeComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2648);
// 
// cacheSizeComboBox
// 
this.cacheSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cacheSizeComboBox.FormattingEnabled = true;
this.cacheSizeComboBox.Items.AddRange(new object[] {
resources.GetString(GetCacheSizeComboBoxItem1Key()),
resources.GetString(GetCacheSizeComboBoxItem2Key()),
resources.GetString(GetCacheSizeComboBoxItem3Key())});
resources.ApplyResources(this.cacheSizeComboBox, GetCacheSizeComboBoxKey(FeatureFlags2.FeatureGate.GetCodePage(30786)));
this.cacheSizeComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2826);
// 
// cacheEnabledCheckBox
// 
resources.ApplyResources(this.cacheEnabledCheckBox, GetCacheEnabledCheckBoxKey());
// Checked and CheckState are both set to the same state, so the box starts ticked whichever
// property later code reads.
this.cacheEnabledCheckBox.Checked = true;
this.cacheEnabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.cacheEnabledCheckBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2844);
this.cacheEnabledCheckBox.UseVisualStyleBackColor = true;
// 
// cacheTypeComboBox
// 
this.cacheTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cacheTypeComboBox.FormattingEnabled = true;
this.cacheTypeComboBox.Items.AddRange(new object[] {
resources.GetString(GetCacheTypeComboBoxItem1Key(FeatureFlags2.FeatureGate.GetCodePage(30854))),
resources.GetString(GetCacheTypeComboBoxItem2Key()),
resources.GetString(GetCacheTypeComboBoxItem3Key())});
resources.ApplyResources(this.cacheTypeComboBox, GetCacheTypeComboBoxKey());
this.cacheTypeComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(3114);
// 
// cacheModeLabel
// 
resources.ApplyResources(this.cacheModeLabel, GetCacheModeLabelKey());
this.cacheModeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3132);
// 
// cacheSizeLabel2
// 
resources.ApplyResources(this.cacheSizeLabel2, GetCacheSizeLabel2Key());
this.cacheSizeLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(3150);
// 
// cacheTypeLabel
// 
resources.ApplyResources(this.cacheTypeLabel, GetCacheTypeLabelKey(FeatureFlags2.FeatureGate.GetCodePage(30946)));
this.cacheTypeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3236);
// 
// cacheTimeoutTextBox
// 
resources.ApplyResources(this.cacheTimeoutTextBox, GetCacheTimeoutTextBoxKey(FeatureFlags2.FeatureGate.GetCodePage(31014)));
this.cacheTimeoutTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(3254);
// 
// cacheTimeoutLabel
// 
resources.ApplyResources(this.cacheTimeoutLabel, GetCacheTimeoutLabelKey(FeatureFlags2.FeatureGate.GetCodePage(31106)));
this.cacheTimeoutLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3340);
// 
// cacheGroup
// 
this.cacheGroup.Controls.Add(this.cacheSizeLabel);
this.cacheGroup.Controls.Add(this.cacheSizeCombo);
this.cacheGroup.Controls.Add(this.cacheRetentionCombo);
this.cacheGroup.Controls.Add(this.cacheRetentionLabel);
resources.ApplyResources(this.cacheGroup, GetCacheGroupKey(FeatureFlags2.FeatureGate.GetCodePage(31174)));
this.cacheGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(3358);
this.cacheGroup.TabStop = false;
// 
// cacheSizeLabel
// 
resources.ApplyResources(this.cacheSizeLabel, GetCacheSizeLabelKey(FeatureFlags2.FeatureGate.GetCodePage(31226)));
this.cacheSizeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3376);
// 
// cacheSizeCombo
// 
this.cacheSizeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
// DropDownWidth is in pixels and sets the width of the open list only, not the closed box.
// ApplyResources below can still change the box size.
this.cacheSizeCombo.DropDownWidth = 22;
this.cacheSizeCombo.Items.AddRange(new object[] {
resources.GetString(GetCacheSizeComboItem1Key()),
resources.GetString(GetCacheSizeComboItem2Key(FeatureFlags2.FeatureGate.GetCodePage(31278))),
resources.GetString(GetCacheSizeComboItem3Key(FeatureFlags2.FeatureGate.GetCodePage(31346)))});
resources.ApplyResources(this.cacheSizeCombo, GetCacheSizeComboKey());
this.cacheSizeCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(3582);
// 
// cacheRetentionCombo
// 
this.cacheRetentionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
// This list is drawn wider than the first cache size list, so longer entries fit when it is open.
this.cacheRetentionCombo.DropDownWidth = 209;
this.cacheRetentionCombo.Items.AddRange(new object[] {
resources.GetString(GetCacheRetentionComboItem1Key()),
resources.GetString(GetCacheRetentionComboItem2Key(FeatureFlags2.FeatureGate.GetCodePage(31414))),
resources.GetString(GetCacheRetentionComboItem3Key())});
resources.ApplyResources(this.cacheRetentionCombo, GetCacheRetentionComboKey());
this.cacheRetentionCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(3788);
// 
// cacheRetentionLabel
// 
resources.ApplyResources(this.cacheRetentionLabel, GetCacheRetentionLabelKey(FeatureFlags2.FeatureGate.GetCodePage(31482)));
this.cacheRetentionLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3858);
// 
// aboutTab
// 
this.aboutTab.Controls.Add(this.aboutLabel);
this.aboutTab.Controls.Add(this.aboutLink1);
this.aboutTab.Controls.Add(this.aboutLink2);
this.aboutTab.Controls.Add(this.aboutCombo);
this.aboutTab.Controls.Add(this.aboutLabel2);
this.aboutTab.Controls.Add(this.aboutLabel3);
this.aboutTab.Controls.Add(this.aboutLink3);
this.aboutTab.Controls.Add(this.copyrightLabel);
this.aboutTab.Controls.Add(this.aboutLabel5);
this.aboutTab.Controls.Add(this.aboutLabel6);
// The logo is added to the About tab last, so it sits at the end of that tab's child order.
this.aboutTab.Controls.Add(this.logoPictureBox);
resources.ApplyResources(this.aboutTab, GetAboutTabKey());
this.aboutTab.Name = FeatureFlags2.FeatureGate.GetCodePage(3876);
this.aboutTab.UseVisualStyleBackColor = true;
// 
// aboutLabel
// 
resources.ApplyResources(this.aboutLabel, GetAboutLabelKey());
this.aboutLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3922);
// 
// aboutLink1
// 
resources.ApplyResources(this.aboutLink1, GetAboutLink1Key(FeatureFlags2.FeatureGate.GetCodePage(31534)));
this.aboutLink1.Name = FeatureFlags2.FeatureGate.GetCodePage(3992);
this.aboutLink1.TabStop = true;
// LinkClicked is the only action wired to this link. Setting TabStop to true lets it take focus by
// keyboard, so it can be activated without the mouse.
this.aboutLink1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(aboutLink1_LinkClicked);
// 
// aboutLink2
// 
resources.ApplyResources(this.aboutLink2, GetAboutLink2Key());
this.aboutLink2.Name = FeatureFlags2.FeatureGate.GetCodePage(4010);
this.aboutLink2.TabStop = true;
this.aboutLink2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(aboutLink2_LinkClicked);
// 
// aboutCombo
// 
this.aboutCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.aboutCombo.FormattingEnabled = true;
this.aboutCombo.Items.AddRange(new object[] {
resources.GetString(GetAboutComboItem1Key()),
resources.GetString(GetAboutComboItem2Key(FeatureFlags2.FeatureGate.GetCodePage(31586)))});
resources.ApplyResources(this.aboutCombo, GetAboutComboKey());
this.aboutCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(4164);
// The handler runs on every index change, including one made by code while the form loads, so it
// has to cope with being called before the user has touched the combo.
this.aboutCombo.SelectedIndexChanged += new System.EventHandler(aboutCombo_SelectedIndexChanged);
// 
// aboutLabel2
// 
resources.ApplyResources(this.aboutLabel2, GetAboutLabel2Key());
this.aboutLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(4250);
// 
// aboutLabel3
// 
resources.ApplyResources(this.aboutLabel3, GetAboutLabel3Key(FeatureFlags2.FeatureGate.GetCodePage(31678)));
this.aboutLabel3.Name = FeatureFlags2.FeatureGate.GetCodePage(4268);
// 
// aboutLink3
// 
resources.ApplyResources(this.aboutLink3, GetAboutLink3Key());
this.aboutLink3.Name = FeatureFlags2.FeatureGate.GetCodePage(4314);
this.aboutLink3.TabStop = true;
this.aboutLink3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(aboutLink3_LinkClicked);
// 
// copyrightLabel
// 
resources.ApplyResources(this.copyrightLabel, GetCopyrightLabelKey());
this.copyrightLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(4332);
// 
// aboutLabel5
// 
resources.ApplyResources(this.aboutLabel5, GetAboutLabel5Key());
this.aboutLabel5.Name = FeatureFlags2.FeatureGate.GetCodePage(4350);
// 
// aboutLabel6
// 
resources.ApplyResources(this.aboutLabel6, GetAboutLabel6Key(FeatureFlags2.FeatureGate.GetCodePage(31706)));
this.aboutLabel6.Name = FeatureFlags2.FeatureGate.GetCodePage(4396);
// 
// logoPictureBox
// 
this.logoPictureBox.Image = global::MagicTable.Properties.Resources.GetBitmapResource();
resources.ApplyResources(this.logoPictureBox, GetLogoPictureBoxKey());
this.logoPictureBox.Name = FeatureFlags2.FeatureGate.GetCodePage(4414);
this.logoPictureBox.TabStop = false;
// 
// applyButton
// 
resources.ApplyResources(this.applyButton, GetApplyButtonKey());
this.applyButton.Name = FeatureFlags2.FeatureGate.GetCodePage(4432);
this.applyButton.UseVisualStyleBackColor = true;
// Each of the four buttons has its own click handler. No AcceptButton or CancelButton is set here,
// so Enter and Esc reach these buttons only if that wiring happens elsewhere.
this.applyButton.Click += new System.EventHandler(applyButton_Click);
// 
// applyButton2
// 
resources.ApplyResources(this.applyButton2, GetApplyButton2Key());
this.applyButton2.Name = FeatureFlags2.FeatureGate.GetCodePage(4450);
this.applyButton2.UseVisualStyleBackColor = true;
this.applyButton2.Click += new System.EventHandler(applyButton2_Click);
// 
// commandButton3
// 
resources.ApplyResources(this.commandButton3, GetCommandButton3Key());
this.commandButton3.Name = FeatureFlags2.FeatureGate.GetCodePage(4468);
this.commandButton3.UseVisualStyleBackColor = true;
this.commandButton3.Click += new System.EventHandler(commandButton3_Click);
// 
// cancelButton
// 
resources.ApplyResources(this.cancelButton, GetCancelButtonKey());
this.cancelButton.Name = FeatureFlags2.FeatureGate.GetCodePage(4486);
this.cancelButton.UseVisualStyleBackColor = true;
this.cancelButton.Click += new System.EventHandler(cancelButton_Click);
// 
// OptionsForm
// 
resources.ApplyResources(this, GetFormKey());
// With AutoScaleMode.Font, the form rescales its layout when the font it gets differs from the one
// it was designed with.
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
// Form children are added with the buttons first and the tab control last. This order sets their
// z-order and, under docking, which control takes space first.
this.Controls.Add(this.cancelButton);
this.Controls.Add(this.commandButton3);
this.Controls.Add(this.applyButton2);
this.Controls.Add(this.applyButton);
this.Controls.Add(this.mainTabs);
// A fixed single border with no maximize or minimize box keeps the dialog at the size the
// resources give it.
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = FeatureFlags2.FeatureGate.GetCodePage(4532);
// Handlers are attached after all properties are set, so Load and FormClosing never see a
// half-built form. Whether KeyDown reaches the form before a focused child depends on KeyPreview,
// which is not set in this method.
this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OptionsForm_FormClosing);
this.Load += new System.EventHandler(OptionsForm_Load);
this.KeyDown += new System.Windows.Forms.KeyEventHandler(OptionsForm_KeyDown);
// ResumeLayout(false) ends the suspension without an immediate layout pass. Containers are resumed
// from outer to inner, matching the suspend order.
this.mainTabs.ResumeLayout(false);
this.generalTab.ResumeLayout(false);
this.hostGroup.ResumeLayout(false);
// PerformLayout on each group forces one layout pass after its suspension ends, now that all
// children and resource sizes are in place.
this.hostGroup.PerformLayout();
this.authGroup.ResumeLayout(false);
this.authGroup.PerformLayout();
this.modeGroup.ResumeLayout(false);
this.modeGroup.PerformLayout();
this.advancedTab.ResumeLayout(false);
this.loggingGroup.ResumeLayout(false);
this.loggingGroup.PerformLayout();
this.autoUpdateGroup.ResumeLayout(false);
this.autoUpdateGroup.PerformLayout();
this.cacheGroup2.ResumeLayout(false);
this.cacheGroup2.PerformLayout();
this.cacheGroup.ResumeLayout(false);
this.cacheGroup.PerformLayout();
this.aboutTab.ResumeLayout(false);
this.aboutTab.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
// The final form-level resume closes the suspension opened at the start. Leaving out any matching
// resume call keeps layout suspended for that container.
this.ResumeLayout(false);}
}

private static string GetMainTabsKey() { return FeatureFlags2.FeatureGate.GetCodePage(97216); }
private static string GetGeneralTabKey(string a) { return a; }
private static string GetHostGroupKey(string a) { return a; }
private static string GetHostTextBoxKey(string a) { return a; }
private static string GetIdentityBox2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97220); }
private static string GetIdentityBox3Key() { return FeatureFlags2.FeatureGate.GetCodePage(97224); }
private static string GetHostLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97228); }
private static string GetIdentityLabel2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97232); }
private static string GetIdentityLabel3Key() { return FeatureFlags2.FeatureGate.GetCodePage(97236); }
private static string GetAuthGroupKey(string a) { return a; }
private static string GetClientNameTextBoxKey(string a) { return a; }
private static string GetClientPortTextBoxKey() { return FeatureFlags2.FeatureGate.GetCodePage(97240); }
private static string GetClientPasswordTextBoxKey() { return FeatureFlags2.FeatureGate.GetCodePage(97244); }
private static string GetClientNameLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97248); }
private static string GetClientPortLabelKey(string a) { return a; }
private static string GetClientPasswordLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97252); }
private static string GetModeGroupKey() { return FeatureFlags2.FeatureGate.GetCodePage(97256); }
private static string GetModeComboItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97260); }
private static string GetModeComboItem2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97264); }
private static string GetModeComboKey() { return FeatureFlags2.FeatureGate.GetCodePage(97268); }
private static string GetFormatComboItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97272); }
private static string GetFormatComboItem2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97276); }
private static string GetFormatComboKey(string a) { return a; }
private static string GetLevelComboItem1Key(string a) { return a; }
private static string GetLevelComboItem2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97280); }
private static string GetLevelComboItem3Key(string a) { return a; }
private static string GetLevelComboKey() { return FeatureFlags2.FeatureGate.GetCodePage(97284); }
private static string GetModeLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97288); }
private static string GetFormatLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97292); }
private static string GetLevelLabelKey(string a) { return a; }
private static string GetAdvancedTabKey() { return FeatureFlags2.FeatureGate.GetCodePage(97296); }
private static string GetLoggingGroupKey(string a) { return a; }
private static string GetEnableLoggingCheckKey() { return FeatureFlags2.FeatureGate.GetCodePage(97300); }
private static string GetAutoUpdateGroupKey() { return FeatureFlags2.FeatureGate.GetCodePage(97304); }
private static string GetAutoUpdateCheckBoxKey(string a) { return a; }
private static string GetCacheGroup2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97308); }
private static string GetCacheModeComboBoxItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97312); }
private static string GetCacheModeComboBoxItem2Key(string a) { return a; }
private static string GetCacheModeComboBoxItem3Key(string a) { return a; }
private static string GetCacheModeComboBoxItem4Key(string a) { return a; }
private static string GetCacheModeComboBoxKey() { return FeatureFlags2.FeatureGate.GetCodePage(97316); }
private static string GetCacheSizeComboBoxItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97320); }
private static string GetCacheSizeComboBoxItem2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97324); }
private static string GetCacheSizeComboBoxItem3Key() { return FeatureFlags2.FeatureGate.GetCodePage(97328); }
private static string GetCacheSizeComboBoxKey(string a) { return a; }
private static string GetCacheEnabledCheckBoxKey() { return FeatureFlags2.FeatureGate.GetCodePage(97332); }
private static string GetCacheTypeComboBoxItem1Key(string a) { return a; }
private static string GetCacheTypeComboBoxItem2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97336); }
private static string GetCacheTypeComboBoxItem3Key() { return FeatureFlags2.FeatureGate.GetCodePage(97340); }
private static string GetCacheTypeComboBoxKey() { return FeatureFlags2.FeatureGate.GetCodePage(97344); }
private static string GetCacheModeLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97348); }
private static string GetCacheSizeLabel2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97352); }
private static string GetCacheTypeLabelKey(string a) { return a; }
private static string GetCacheTimeoutTextBoxKey(string a) { return a; }
private static string GetCacheTimeoutLabelKey(string a) { return a; }
private static string GetCacheGroupKey(string a) { return a; }
private static string GetCacheSizeLabelKey(string a) { return a; }
private static string GetCacheSizeComboItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97356); }
private static string GetCacheSizeComboItem2Key(string a) { return a; }
private static string GetCacheSizeComboItem3Key(string a) { return a; }
private static string GetCacheSizeComboKey() { return FeatureFlags2.FeatureGate.GetCodePage(97360); }
private static string GetCacheRetentionComboItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97364); }
private static string GetCacheRetentionComboItem2Key(string a) { return a; }
private static string GetCacheRetentionComboItem3Key() { return FeatureFlags2.FeatureGate.GetCodePage(97368); }
private static string GetCacheRetentionComboKey() { return FeatureFlags2.FeatureGate.GetCodePage(97372); }
private static string GetCacheRetentionLabelKey(string a) { return a; }
private static string GetAboutTabKey() { return FeatureFlags2.FeatureGate.GetCodePage(97376); }
private static string GetAboutLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97380); }
private static string GetAboutLink1Key(string a) { return a; }
private static string GetAboutLink2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97384); }
private static string GetAboutComboItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97388); }
private static string GetAboutComboItem2Key(string a) { return a; }
private static string GetAboutComboKey() { return FeatureFlags2.FeatureGate.GetCodePage(97392); }
private static string GetAboutLabel2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97396); }
private static string GetAboutLabel3Key(string a) { return a; }
private static string GetAboutLink3Key() { return FeatureFlags2.FeatureGate.GetCodePage(97400); }
private static string GetCopyrightLabelKey() { return FeatureFlags2.FeatureGate.GetCodePage(97404); }
private static string GetAboutLabel5Key() { return FeatureFlags2.FeatureGate.GetCodePage(97408); }
private static string GetAboutLabel6Key(string a) { return a; }
private static string GetLogoPictureBoxKey() { return FeatureFlags2.FeatureGate.GetCodePage(97412); }
private static string GetApplyButtonKey() { return FeatureFlags2.FeatureGate.GetCodePage(97416); }
private static string GetApplyButton2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97420); }
private static string GetCommandButton3Key() { return FeatureFlags2.FeatureGate.GetCodePage(97424); }
private static string GetCancelButtonKey() { return FeatureFlags2.FeatureGate.GetCodePage(97428); }
private static string GetFormKey() { return FeatureFlags2.FeatureGate.GetCodePage(97432); }
}
}
