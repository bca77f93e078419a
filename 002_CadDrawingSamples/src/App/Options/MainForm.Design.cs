/*
 * Builds the options dialog: a three-page tab control holding grouped text boxes, drop-down lists,
 * check boxes, link labels and a logo, plus four buttons placed on the form itself.
 * InitializeComponent6 does nothing unless FeatureGate.IsEnabled(372) is true. When it runs, it
 * creates all the controls and suspends layout on each container. It then nests controls into
 * groups, pages and the form, and applies properties from the form's ComponentResourceManager.
 * Next it attaches handlers from this class and resumes layout. Resource keys and control names
 * come from FeatureGate.GetCodePage, either directly or through the small key helpers at the end.
 */
#pragma warning disable 162

using System.Text;
using Microsoft.Win32;
using System.Web;
using System.ComponentModel;
using System.Drawing;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Management;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.BoundaryRepresentation;

using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Configuration;
using Autodesk.AutoCAD.PlottingServices;

using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Line = Autodesk.AutoCAD.DatabaseServices.Line;
using Polyline = Autodesk.AutoCAD.DatabaseServices.Polyline;
using DataObject = System.Windows.Forms.DataObject;


namespace App.Options
{
    [LicenseProvider(typeof(global::Licensing.LicenseKeyProvider))]
    public partial class OptionsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// These fields stay null until InitializeComponent6 gets past its feature check, so any
        /// member of the class that reads them must run after a call that was allowed to build the
        /// controls.
        /// </summary>
        private System.Windows.Forms.TabControl mainTabs;
        private System.Windows.Forms.TabPage generalTab;
        private System.Windows.Forms.GroupBox hostGroup;
        private System.Windows.Forms.TextBox hostTextBox;
        /// <summary>
        /// Like hostTextBox, identityBox2 and identityBox3 sit inside hostGroup, each with its own
        /// TextChanged and Validating handler.
        /// </summary>
        private System.Windows.Forms.TextBox identityBox2;
        private System.Windows.Forms.TextBox identityBox3;
        private System.Windows.Forms.Label hostLabel;
        private System.Windows.Forms.Label identityLabel2;
        private System.Windows.Forms.Label identityLabel3;
        private System.Windows.Forms.GroupBox authGroup;
        /// <summary>
        /// Only clientPortTextBox of these three boxes gets event handlers; the name and password
        /// boxes are filled purely from resources.
        /// </summary>
        private System.Windows.Forms.TextBox clientNameTextBox;
        private System.Windows.Forms.TextBox clientPortTextBox;
        private System.Windows.Forms.TextBox clientPasswordTextBox;
        private System.Windows.Forms.Label clientNameLabel;
        private System.Windows.Forms.Label clientPortLabel;
        private System.Windows.Forms.Label clientPasswordLabel;
        /// <summary>
        /// The three drop-down lists in modeGroup are DropDownList style, so they can only ever
        /// hold one of their listed items, or no selection.
        /// </summary>
        private System.Windows.Forms.GroupBox modeGroup;
        private System.Windows.Forms.ComboBox modeCombo;
        private System.Windows.Forms.ComboBox formatCombo;
        private System.Windows.Forms.ComboBox levelCombo;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.Label formatLabel;
        private System.Windows.Forms.Label levelLabel;
        private System.Windows.Forms.TabPage advancedTab;
        private System.Windows.Forms.GroupBox loggingGroup;
        private System.Windows.Forms.CheckBox enableLoggingCheck;
        private System.Windows.Forms.GroupBox autoUpdateGroup;
        private System.Windows.Forms.CheckBox autoUpdateCheckBox;
        /// <summary>
        /// cacheGroup2 and cacheGroup below are separate groups that both sit on advancedTab;
        /// cacheSizeComboBox belongs to cacheGroup2 and cacheSizeCombo to cacheGroup, so changes
        /// must target the right one.
        /// </summary>
        private System.Windows.Forms.GroupBox cacheGroup2;
        private System.Windows.Forms.ComboBox cacheModeComboBox;
        private System.Windows.Forms.ComboBox cacheSizeComboBox;
        private System.Windows.Forms.CheckBox cacheEnabledCheckBox;
        private System.Windows.Forms.ComboBox cacheTypeComboBox;
        private System.Windows.Forms.Label cacheModeLabel;
        private System.Windows.Forms.Label cacheSizeLabel2;
        private System.Windows.Forms.Label cacheTypeLabel;
        private System.Windows.Forms.TextBox cacheTimeoutTextBox;
        private System.Windows.Forms.Label cacheTimeoutLabel;
        private System.Windows.Forms.GroupBox cacheGroup;
        private System.Windows.Forms.Label cacheSizeLabel;
        private System.Windows.Forms.ComboBox cacheSizeCombo;
        private System.Windows.Forms.ComboBox cacheRetentionCombo;
        private System.Windows.Forms.Label cacheRetentionLabel;
        /// <summary>
        /// Controls from aboutTab through logoPictureBox all sit on the about page; the three
        /// LinkLabels and aboutCombo are the only ones there with handlers.
        /// </summary>
        private System.Windows.Forms.TabPage aboutTab;
        private System.Windows.Forms.Label aboutLabel;
        private System.Windows.Forms.LinkLabel aboutLink1;
        private System.Windows.Forms.LinkLabel aboutLink2;
        private System.Windows.Forms.ComboBox aboutCombo;
        private System.Windows.Forms.Label aboutLabel2;
        private System.Windows.Forms.Label aboutLabel3;
        private System.Windows.Forms.LinkLabel aboutLink3;
        private System.Windows.Forms.Label copyrightLabel;
        private System.Windows.Forms.Label aboutLabel5;
        private System.Windows.Forms.Label aboutLabel6;
        private System.Windows.Forms.PictureBox logoPictureBox;
        /// <summary>
        /// The four buttons are added straight to the form rather than to a tab page, so they stay
        /// visible whichever page is selected.
        /// </summary>
        private System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.Button applyButton2;
        private System.Windows.Forms.Button commandButton3;
        private System.Windows.Forms.Button cancelButton;

        /// <summary>
        /// Builds the whole control tree in a fixed order: create, suspend layout, configure and
        /// nest, then resume layout. Calling it twice would replace every field with new controls
        /// and add a second set to the form.
        /// </summary>
        public void InitializeComponent6()
        {
            // When the gate is off, the method returns before any control is created, leaving
            // every field null and the form without children.
            if (FeatureFlags2.FeatureGate.IsEnabled(372) == false) { return; }
			
            // Typed on OptionsForm, so ApplyResources and GetString read the resources embedded
            // for this form, picked for the current UI culture.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
			// Each control is created before any is configured, so the Controls.Add calls below
			// can refer to a child before its own section is reached.
			this.mainTabs = new System.Windows.Forms.TabControl();
			this.generalTab = new System.Windows.Forms.TabPage();
			this.hostGroup = new System.Windows.Forms.GroupBox();
			this.hostTextBox = new System.Windows.Forms.TextBox();
			this.identityBox2 = new System.Windows.Forms.TextBox();
			this.identityBox3 = new System.Windows.Forms.TextBox();
			this.hostLabel = new System.Windows.Forms.Label();
			this.identityLabel2 = new System.Windows.Forms.Label();
			this.identityLabel3 = new System.Windows.Forms.Label();
			this.authGroup = new System.Windows.Forms.GroupBox();
			this.clientNameTextBox = new System.Windows.Forms.TextBox();
			this.clientPortTextBox = new System.Windows.Forms.TextBox();
			this.clientPasswordTextBox = new System.Windows.Forms.TextBox();
			this.clientNameLabel = new System.Windows.Forms.Label();
			this.clientPortLabel = new System.Windows.Forms.Label();
			this.clientPasswordLabel = new System.Windows.Forms.Label();
			this.modeGroup = new System.Windows.Forms.GroupBox();
			this.modeCombo = new System.Windows.Forms.ComboBox();
			this.formatCombo = new System.Windows.Forms.ComboBox();
			this.levelCombo = new System.Windows.Forms.ComboBox();
			this.modeLabel = new System.Windows.Forms.Label();
			this.formatLabel = new System.Windows.Forms.Label();
			this.levelLabel = new System.Windows.Forms.Label();
			this.advancedTab = new System.Windows.Forms.TabPage();
			this.loggingGroup = new System.Windows.Forms.GroupBox();
			this.enableLoggingCheck = new System.Windows.Forms.CheckBox();
			this.autoUpdateGroup = new System.Windows.Forms.GroupBox();
			this.autoUpdateCheckBox = new System.Windows.Forms.CheckBox();
			this.cacheGroup2 = new System.Windows.Forms.GroupBox();
			this.cacheModeComboBox = new System.Windows.Forms.ComboBox();
			this.cacheSizeComboBox = new System.Windows.Forms.ComboBox();
			this.cacheEnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.cacheTypeComboBox = new System.Windows.Forms.ComboBox();
			this.cacheModeLabel = new System.Windows.Forms.Label();
			this.cacheSizeLabel2 = new System.Windows.Forms.Label();
			this.cacheTypeLabel = new System.Windows.Forms.Label();
			this.cacheTimeoutTextBox = new System.Windows.Forms.TextBox();
			this.cacheTimeoutLabel = new System.Windows.Forms.Label();
			this.cacheGroup = new System.Windows.Forms.GroupBox();
			this.cacheSizeLabel = new System.Windows.Forms.Label();
			this.cacheSizeCombo = new System.Windows.Forms.ComboBox();
			this.cacheRetentionCombo = new System.Windows.Forms.ComboBox();
			this.cacheRetentionLabel = new System.Windows.Forms.Label();
			this.aboutTab = new System.Windows.Forms.TabPage();
			this.aboutLabel = new System.Windows.Forms.Label();
			this.aboutLink1 = new System.Windows.Forms.LinkLabel();
			this.aboutLink2 = new System.Windows.Forms.LinkLabel();
			this.aboutCombo = new System.Windows.Forms.ComboBox();
			this.aboutLabel2 = new System.Windows.Forms.Label();
			this.aboutLabel3 = new System.Windows.Forms.Label();
			this.aboutLink3 = new System.Windows.Forms.LinkLabel();
			this.copyrightLabel = new System.Windows.Forms.Label();
			this.aboutLabel5 = new System.Windows.Forms.Label();
			this.aboutLabel6 = new System.Windows.Forms.Label();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.applyButton = new System.Windows.Forms.Button();
			this.applyButton2 = new System.Windows.Forms.Button();
			this.commandButton3 = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			// Layout is suspended on every container that receives children, and on the form
			// itself. This way adding children and applying sizes does not trigger a layout pass
			// per change. Each call is matched by a ResumeLayout near the end.
			this.mainTabs.SuspendLayout();
			this.generalTab.SuspendLayout();
			this.hostGroup.SuspendLayout();
			this.authGroup.SuspendLayout();
			this.modeGroup.SuspendLayout();
			this.advancedTab.SuspendLayout();
			this.loggingGroup.SuspendLayout();
			this.autoUpdateGroup.SuspendLayout();
			this.cacheGroup2.SuspendLayout();
			this.cacheGroup.SuspendLayout();
			this.aboutTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// mainTabs
			// 
			this.mainTabs.Controls.Add(this.generalTab);
			this.mainTabs.Controls.Add(this.advancedTab);
			this.mainTabs.Controls.Add(this.aboutTab);
			// ApplyResources sets the properties stored under the given key in the resources. The
			// key here is the GetCodePage(5752) string, handed back unchanged by
			// MainTabsResourceKey.
			resources.ApplyResources(this.mainTabs, this.MainTabsResourceKey(FeatureFlags2.FeatureGate.GetCodePage(5752)));
			this.mainTabs.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
			this.mainTabs.SelectedIndex = 0;
			// 
			// generalTab
			// 
			this.generalTab.Controls.Add(this.hostGroup);
			this.generalTab.Controls.Add(this.authGroup);
			this.generalTab.Controls.Add(this.modeGroup);
			// GeneralTabResourceKey takes no argument and supplies the GetCodePage(97000) string
			// as the key.
			resources.ApplyResources(this.generalTab, this.GeneralTabResourceKey());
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
			resources.ApplyResources(this.hostGroup, this.HostGroupResourceKey());
			this.hostGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
			// A GroupBox with TabStop false is skipped by Tab; focus moves straight to the boxes
			// inside it.
			this.hostGroup.TabStop = false;
			// 
			// hostTextBox
			// 
			resources.ApplyResources(this.hostTextBox, this.HostTextBoxResourceKey());
			this.hostTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
			// Validating fires when focus leaves the box. A handler that sets Cancel on its
			// CancelEventArgs keeps focus in the box, which can stop the user moving to other
			// controls.
			this.hostTextBox.TextChanged += new System.EventHandler(this.hostTextBox_TextChanged);
			this.hostTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.hostTextBox_Validating);
			// 
			// identityBox2
			// 
			resources.ApplyResources(this.identityBox2, this.IdentityBox2ResourceKey(FeatureFlags2.FeatureGate.GetCodePage(5804)));
			this.identityBox2.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
			this.identityBox2.TextChanged += new System.EventHandler(this.identityBox2_TextChanged);
			this.identityBox2.Validating += new System.ComponentModel.CancelEventHandler(this.identityBox2_Validating);
			// 
			// identityBox3
			// 
			resources.ApplyResources(this.identityBox3, this.IdentityBox3ResourceKey());
			this.identityBox3.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
			this.identityBox3.TextChanged += new System.EventHandler(this.identityBox3_TextChanged);
			this.identityBox3.Validating += new System.ComponentModel.CancelEventHandler(this.identityBox3_Validating);
			// 
			// hostLabel
			// 
			resources.ApplyResources(this.hostLabel, this.HostLabelResourceKey(FeatureFlags2.FeatureGate.GetCodePage(5896)));
			this.hostLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
			// 
			// identityLabel2
			// 
			resources.ApplyResources(this.identityLabel2, this.IdentityLabel2ResourceKey(FeatureFlags2.FeatureGate.GetCodePage(5964)));
			this.identityLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
			// 
			// identityLabel3
			// 
			resources.ApplyResources(this.identityLabel3, this.IdentityLabel3ResourceKey(FeatureFlags2.FeatureGate.GetCodePage(6032)));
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
			resources.ApplyResources(this.authGroup, this.AuthGroupResourceKey(FeatureFlags2.FeatureGate.GetCodePage(6124)));
			this.authGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
			this.authGroup.TabStop = false;
			// 
			// clientNameTextBox
			// 
			resources.ApplyResources(this.clientNameTextBox, this.ClientNameTextBoxResourceKey());
			this.clientNameTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
			// 
			// clientPortTextBox
			// 
			resources.ApplyResources(this.clientPortTextBox, this.ClientPortTextBoxResourceKey(FeatureFlags2.FeatureGate.GetCodePage(6176)));
			this.clientPortTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
			// Unlike the other two boxes in this group, the port box is the one whose edits and
			// focus changes are checked through handlers.
			this.clientPortTextBox.TextChanged += new System.EventHandler(this.clientPortTextBox_TextChanged);
			this.clientPortTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.clientPortTextBox_Validating);
			// 
			// clientPasswordTextBox
			// 
			resources.ApplyResources(this.clientPasswordTextBox, this.ClientPasswordTextBoxResourceKey(FeatureFlags2.FeatureGate.GetCodePage(6244)));
			// No handlers are attached to this box; whatever it shows or masks comes from the
			// properties ApplyResources set on the line above.
			this.clientPasswordTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
			// 
			// clientNameLabel
			// 
			resources.ApplyResources(this.clientNameLabel, this.ClientNameLabelResourceKey());
			this.clientNameLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1372);
			// 
			// clientPortLabel
			// 
			resources.ApplyResources(this.clientPortLabel, this.ClientPortLabelResourceKey(FeatureFlags2.FeatureGate.GetCodePage(6296)));
			this.clientPortLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1458);
			// 
			// clientPasswordLabel
			// 
			resources.ApplyResources(this.clientPasswordLabel, this.ClientPasswordLabelResourceKey());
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
			resources.ApplyResources(this.modeGroup, this.ModeGroupResourceKey(FeatureFlags2.FeatureGate.GetCodePage(6364)));
			this.modeGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(1546);
			this.modeGroup.TabStop = false;
			// 
			// modeCombo
			// 
			this.modeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.modeCombo.FormattingEnabled = true;
			// Each item is the string resources.GetString finds for its key. GetString returns
			// null for a key that is missing, and a ComboBox item collection does not accept null,
			// so each key must exist.
			this.modeCombo.Items.AddRange(new object[] {
				resources.GetString(this.ModeComboItem1Key(FeatureFlags2.FeatureGate.GetCodePage(6392))),
				resources.GetString(this.ModeComboItem2Key())});
			// ApplyResources runs after the items are added, so any selection-related property
			// stored in the resources can find them.
			resources.ApplyResources(this.modeCombo, this.ModeComboResourceKey());
			this.modeCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(1700);
			// 
			// formatCombo
			// 
			this.formatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.formatCombo.FormattingEnabled = true;
			// formatCombo gets two items, at index 0 and 1, from the parameterless key helpers at
			// 97040 and 97044.
			this.formatCombo.Items.AddRange(new object[] {
				resources.GetString(this.FormatComboItem1Key()),
				resources.GetString(this.FormatComboItem2Key())});
			resources.ApplyResources(this.formatCombo, this.FormatComboResourceKey(FeatureFlags2.FeatureGate.GetCodePage(6460)));
			this.formatCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(1878);
			// 
			// levelCombo
			// 
			this.levelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.levelCombo.FormattingEnabled = true;
			// Three items: index 0 uses the GetCodePage(6528) string passed through, index 1 uses
			// 97052, and index 2 uses the parameterless LevelComboItem3Key, so 97056.
			this.levelCombo.Items.AddRange(new object[] {
				resources.GetString(this.LevelComboItem1Key(FeatureFlags2.FeatureGate.GetCodePage(6528))),
				resources.GetString(this.LevelComboItem2Key()),
				resources.GetString(this.LevelComboItem3Key())});
			resources.ApplyResources(this.levelCombo, this.LevelComboResourceKey(FeatureFlags2.FeatureGate.GetCodePage(6596)));
			this.levelCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(1964);
			// 
			// modeLabel
			// 
			resources.ApplyResources(this.modeLabel, this.ModeLabelResourceKey());
			this.modeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1982);
			// 
			// formatLabel
			// 
			resources.ApplyResources(this.formatLabel, this.FormatLabelResourceKey());
			this.formatLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2068);
			// 
			// levelLabel
			// 
			resources.ApplyResources(this.levelLabel, this.LevelLabelResourceKey());
			this.levelLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(2086);
			// 
			// advancedTab
			// 
			this.advancedTab.Controls.Add(this.loggingGroup);
			this.advancedTab.Controls.Add(this.autoUpdateGroup);
			this.advancedTab.Controls.Add(this.cacheGroup2);
			this.advancedTab.Controls.Add(this.cacheGroup);
			resources.ApplyResources(this.advancedTab, this.AdvancedTabResourceKey());
			this.advancedTab.Name = FeatureFlags2.FeatureGate.GetCodePage(2156);
			this.advancedTab.UseVisualStyleBackColor = true;
			// 
			// loggingGroup
			// 
			this.loggingGroup.Controls.Add(this.enableLoggingCheck);
			// The key for loggingGroup is the GetCodePage(6664) string, returned as-is by
			// LoggingGroupResourceKey.
			resources.ApplyResources(this.loggingGroup, this.LoggingGroupResourceKey(FeatureFlags2.FeatureGate.GetCodePage(6664)));
			this.loggingGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(2202);
			this.loggingGroup.TabStop = false;
			// 
			// enableLoggingCheck
			// 
			resources.ApplyResources(this.enableLoggingCheck, this.EnableLoggingCheckResourceKey());
			this.enableLoggingCheck.Name = FeatureFlags2.FeatureGate.GetCodePage(2288);
			// The logging and auto-update check boxes get no CheckedChanged handler here, so code
			// elsewhere has to read their Checked value when it needs it.
			this.enableLoggingCheck.UseVisualStyleBackColor = true;
			// 
			// autoUpdateGroup
			// 
			this.autoUpdateGroup.Controls.Add(this.autoUpdateCheckBox);
			resources.ApplyResources(this.autoUpdateGroup, this.AutoUpdateGroupResourceKey());
			this.autoUpdateGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(2306);
			this.autoUpdateGroup.TabStop = false;
			// 
			// autoUpdateCheckBox
			// 
			resources.ApplyResources(this.autoUpdateCheckBox, this.AutoUpdateCheckBoxResourceKey());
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
			resources.ApplyResources(this.cacheGroup2, this.CacheGroup2ResourceKey(FeatureFlags2.FeatureGate.GetCodePage(6692)));
			this.cacheGroup2.Name = FeatureFlags2.FeatureGate.GetCodePage(2446);
			this.cacheGroup2.TabStop = false;
			// 
			// cacheModeComboBox
			// 
			this.cacheModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cacheModeComboBox.FormattingEnabled = true;
			// Four items: index 0 from 97088, index 1 the GetCodePage(6744) string passed through,
			// index 2 from 97092, index 3 from 97096.
			this.cacheModeComboBox.Items.AddRange(new object[] {
				resources.GetString(this.CacheModeItem1Key()),
				resources.GetString(this.CacheModeItem2Key(FeatureFlags2.FeatureGate.GetCodePage(6744))),
				resources.GetString(this.CacheModeItem3Key()),
				resources.GetString(this.CacheModeItem4Key())});
			resources.ApplyResources(this.cacheModeComboBox, this.CacheModeComboBoxResourceKey(FeatureFlags2.FeatureGate.GetCodePage(6836)));
			this.cacheModeComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2648);
			// 
			// cacheSizeComboBox
			// 
			this.cacheSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cacheSizeComboBox.FormattingEnabled = true;
			// All three calls here take no argument, so the keys come from 97100, 97104 and,
			// through the parameterless CacheSizeItem3Key overload, 97108.
			this.cacheSizeComboBox.Items.AddRange(new object[] {
				resources.GetString(this.CacheSizeItem1Key()),
				resources.GetString(this.CacheSizeItem2Key()),
				resources.GetString(this.CacheSizeItem3Key())});
			resources.ApplyResources(this.cacheSizeComboBox, this.CacheSizeComboBoxResourceKey(FeatureFlags2.FeatureGate.GetCodePage(6928)));
			this.cacheSizeComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2826);
			// 
			// cacheEnabledCheckBox
			// 
			resources.ApplyResources(this.cacheEnabledCheckBox, this.CacheEnabledCheckBoxResourceKey(FeatureFlags2.FeatureGate.GetCodePage(6996)));
			// Set after ApplyResources, so the box starts checked even if the resources hold
			// another value. Checked and CheckState are linked, and both leave it in the Checked
			// state.
			this.cacheEnabledCheckBox.Checked = true;
			this.cacheEnabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cacheEnabledCheckBox.Name = FeatureFlags2.FeatureGate.GetCodePage(2844);
			this.cacheEnabledCheckBox.UseVisualStyleBackColor = true;
			// 
			// cacheTypeComboBox
			// 
			this.cacheTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cacheTypeComboBox.FormattingEnabled = true;
			// Index 1 uses the overload with an argument, so it gets the GetCodePage(7064) string.
			// Index 2 uses the parameterless overload, so it gets 97120.
			this.cacheTypeComboBox.Items.AddRange(new object[] {
				resources.GetString(this.CacheTypeItem1Key()),
				resources.GetString(this.CacheTypeItem2Key(FeatureFlags2.FeatureGate.GetCodePage(7064))),
				resources.GetString(this.CacheTypeItem3Key())});
			resources.ApplyResources(this.cacheTypeComboBox, this.CacheTypeComboBoxResourceKey());
			this.cacheTypeComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(3114);
			// 
			// cacheModeLabel
			// 
			resources.ApplyResources(this.cacheModeLabel, this.CacheModeLabelResourceKey(FeatureFlags2.FeatureGate.GetCodePage(7156)));
			this.cacheModeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3132);
			// 
			// cacheSizeLabel2
			// 
			resources.ApplyResources(this.cacheSizeLabel2, this.CacheSizeLabel2ResourceKey());
			this.cacheSizeLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(3150);
			// 
			// cacheTypeLabel
			// 
			resources.ApplyResources(this.cacheTypeLabel, this.CacheTypeLabelResourceKey(FeatureFlags2.FeatureGate.GetCodePage(7248)));
			this.cacheTypeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3236);
			// 
			// cacheTimeoutTextBox
			// 
			resources.ApplyResources(this.cacheTimeoutTextBox, this.CacheTimeoutTextBoxResourceKey());
			this.cacheTimeoutTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(3254);
			// 
			// cacheTimeoutLabel
			// 
			resources.ApplyResources(this.cacheTimeoutLabel, this.CacheTimeoutLabelResourceKey());
			this.cacheTimeoutLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3340);
			// 
			// cacheGroup
			// 
			this.cacheGroup.Controls.Add(this.cacheSizeLabel);
			this.cacheGroup.Controls.Add(this.cacheSizeCombo);
			this.cacheGroup.Controls.Add(this.cacheRetentionCombo);
			this.cacheGroup.Controls.Add(this.cacheRetentionLabel);
			resources.ApplyResources(this.cacheGroup, this.CacheGroupResourceKey(FeatureFlags2.FeatureGate.GetCodePage(7316)));
			this.cacheGroup.Name = FeatureFlags2.FeatureGate.GetCodePage(3358);
			this.cacheGroup.TabStop = false;
			// 
			// cacheSizeLabel
			// 
			resources.ApplyResources(this.cacheSizeLabel, this.CacheSizeLabelResourceKey());
			this.cacheSizeLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3376);
			// 
			// cacheSizeCombo
			// 
			this.cacheSizeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// DropDownWidth is set before ApplyResources, so a width stored in the resources would
			// replace 179. FormattingEnabled is not set on this list or on cacheRetentionCombo.
			this.cacheSizeCombo.DropDownWidth = 179;
			this.cacheSizeCombo.Items.AddRange(new object[] {
				resources.GetString(this.CacheSizeComboItem1Key(FeatureFlags2.FeatureGate.GetCodePage(7368))),
				resources.GetString(this.CacheSizeComboItem2Key()),
				resources.GetString(this.CacheSizeComboItem3Key())});
			resources.ApplyResources(this.cacheSizeCombo, this.CacheSizeComboResourceKey());
			this.cacheSizeCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(3582);
			// 
			// cacheRetentionCombo
			// 
			this.cacheRetentionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// As with cacheSizeCombo, this width of 27 can be overridden by the resource entry
			// applied a few lines below.
			this.cacheRetentionCombo.DropDownWidth = 27;
			// Index 0 gets the GetCodePage(7436) string, index 1 gets 97164, and index 2 gets the
			// GetCodePage(7504) string, all through their key helpers.
			this.cacheRetentionCombo.Items.AddRange(new object[] {
				resources.GetString(this.CacheRetentionItem1Key(FeatureFlags2.FeatureGate.GetCodePage(7436))),
				resources.GetString(this.CacheRetentionItem2Key()),
				resources.GetString(this.CacheRetentionItem3Key(FeatureFlags2.FeatureGate.GetCodePage(7504)))});
			resources.ApplyResources(this.cacheRetentionCombo, this.CacheRetentionComboResourceKey(FeatureFlags2.FeatureGate.GetCodePage(7572)));
			this.cacheRetentionCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(3788);
			// 
			// cacheRetentionLabel
			// 
			resources.ApplyResources(this.cacheRetentionLabel, this.CacheRetentionLabelResourceKey(FeatureFlags2.FeatureGate.GetCodePage(7624)));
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
			this.aboutTab.Controls.Add(this.logoPictureBox);
			resources.ApplyResources(this.aboutTab, this.AboutTabResourceKey());
			this.aboutTab.Name = FeatureFlags2.FeatureGate.GetCodePage(3876);
			this.aboutTab.UseVisualStyleBackColor = true;
			// 
			// aboutLabel
			// 
			resources.ApplyResources(this.aboutLabel, this.AboutLabelResourceKey(FeatureFlags2.FeatureGate.GetCodePage(7676)));
			this.aboutLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(3922);
			// 
			// aboutLink1
			// 
			resources.ApplyResources(this.aboutLink1, this.AboutLink1ResourceKey());
			this.aboutLink1.Name = FeatureFlags2.FeatureGate.GetCodePage(3992);
			// TabStop true on each LinkLabel lets the keyboard reach it, so the link can be opened
			// without the mouse.
			this.aboutLink1.TabStop = true;
			this.aboutLink1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.aboutLink1_LinkClicked);
			// 
			// aboutLink2
			// 
			resources.ApplyResources(this.aboutLink2, this.AboutLink2ResourceKey(FeatureFlags2.FeatureGate.GetCodePage(7704)));
			this.aboutLink2.Name = FeatureFlags2.FeatureGate.GetCodePage(4010);
			this.aboutLink2.TabStop = true;
			this.aboutLink2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.aboutLink2_LinkClicked);
			// 
			// aboutCombo
			// 
			this.aboutCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.aboutCombo.FormattingEnabled = true;
			this.aboutCombo.Items.AddRange(new object[] {
				resources.GetString(this.AboutComboItem1Key(FeatureFlags2.FeatureGate.GetCodePage(7732))),
				resources.GetString(this.AboutComboItem2Key())});
			resources.ApplyResources(this.aboutCombo, this.AboutComboResourceKey());
			this.aboutCombo.Name = FeatureFlags2.FeatureGate.GetCodePage(4164);
			this.aboutCombo.SelectedIndexChanged += new System.EventHandler(this.aboutCombo_SelectedIndexChanged);
			// 
			// aboutLabel2
			// 
			resources.ApplyResources(this.aboutLabel2, this.AboutLabel2ResourceKey());
			this.aboutLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(4250);
			// 
			// aboutLabel3
			// 
			resources.ApplyResources(this.aboutLabel3, this.AboutLabel3ResourceKey());
			this.aboutLabel3.Name = FeatureFlags2.FeatureGate.GetCodePage(4268);
			// 
			// aboutLink3
			// 
			resources.ApplyResources(this.aboutLink3, this.AboutLink3ResourceKey());
			this.aboutLink3.Name = FeatureFlags2.FeatureGate.GetCodePage(4314);
			this.aboutLink3.TabStop = true;
			this.aboutLink3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.aboutLink3_LinkClicked);
			// 
			// copyrightLabel
			// 
			resources.ApplyResources(this.copyrightLabel, this.CopyrightLabelResourceKey());
			this.copyrightLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(4332);
			// 
			// aboutLabel5
			// 
			resources.ApplyResources(this.aboutLabel5, this.AboutLabel5ResourceKey(FeatureFlags2.FeatureGate.GetCodePage(7800)));
			this.aboutLabel5.Name = FeatureFlags2.FeatureGate.GetCodePage(4350);
			// 
			// aboutLabel6
			// 
			resources.ApplyResources(this.aboutLabel6, this.AboutLabel6ResourceKey());
			this.aboutLabel6.Name = FeatureFlags2.FeatureGate.GetCodePage(4396);
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = MagicTable.Properties.Resources.GetBitmapResource();
			resources.ApplyResources(this.logoPictureBox, this.LogoPictureBoxResourceKey(FeatureFlags2.FeatureGate.GetCodePage(7852)));
			this.logoPictureBox.Name = FeatureFlags2.FeatureGate.GetCodePage(4414);
			this.logoPictureBox.TabStop = false;
			// 
			// applyButton
			// 
			resources.ApplyResources(this.applyButton, this.ApplyButtonResourceKey(FeatureFlags2.FeatureGate.GetCodePage(7880)));
			this.applyButton.Name = FeatureFlags2.FeatureGate.GetCodePage(4432);
			this.applyButton.UseVisualStyleBackColor = true;
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// applyButton2
			// 
			resources.ApplyResources(this.applyButton2, this.ApplyButton2ResourceKey());
			this.applyButton2.Name = FeatureFlags2.FeatureGate.GetCodePage(4450);
			this.applyButton2.UseVisualStyleBackColor = true;
			this.applyButton2.Click += new System.EventHandler(this.applyButton2_Click);
			// 
			// commandButton3
			// 
			resources.ApplyResources(this.commandButton3, this.CommandButton3ResourceKey());
			this.commandButton3.Name = FeatureFlags2.FeatureGate.GetCodePage(4468);
			this.commandButton3.UseVisualStyleBackColor = true;
			this.commandButton3.Click += new System.EventHandler(this.commandButton3_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, this.CancelButtonResourceKey(FeatureFlags2.FeatureGate.GetCodePage(7932)));
			this.cancelButton.Name = FeatureFlags2.FeatureGate.GetCodePage(4486);
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// OptionsForm
			// 
			resources.ApplyResources(this, this.FormResourceKey(FeatureFlags2.FeatureGate.GetCodePage(7984)));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			// Controls.Add puts each control at the end of the collection, so cancelButton ends up
			// at index 0 (top of the z-order) and mainTabs at the back. Where they overlap, the
			// buttons draw over the tabs.
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.commandButton3);
			this.Controls.Add(this.applyButton2);
			this.Controls.Add(this.applyButton);
			this.Controls.Add(this.mainTabs);
			// A fixed single border with no maximize or minimize box means the user cannot resize
			// the dialog. The resource-set sizes are therefore the final layout.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = FeatureFlags2.FeatureGate.GetCodePage(4532);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionsForm_FormClosing);
			this.Load += new System.EventHandler(this.OptionsForm_Load);
			// A form's KeyDown reaches this handler before the focused child only when KeyPreview
			// is true, which this method does not set.
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OptionsForm_KeyDown);
			// ResumeLayout(false) re-enables layout without running it. PerformLayout then runs
			// one pass for each group and for aboutTab. mainTabs, generalTab and advancedTab get
			// no PerformLayout call here.
			this.mainTabs.ResumeLayout(false);
			this.generalTab.ResumeLayout(false);
			this.hostGroup.ResumeLayout(false);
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
			this.ResumeLayout(false);
        }

        /// <summary>
        /// The key helpers come in two shapes. A helper with a string parameter returns it
        /// unchanged. A parameterless helper returns the GetCodePage string for a fixed number,
        /// from 97000 upward in steps of 4.
        /// </summary>
        private string MainTabsResourceKey(string a) { return a; }
        private string GeneralTabResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97000); }
        private string HostGroupResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97004); }
        private string HostTextBoxResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97008); }
        private string IdentityBox2ResourceKey(string a) { return a; }
        private string IdentityBox3ResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97012); }
        private string HostLabelResourceKey(string a) { return a; }
        private string IdentityLabel2ResourceKey(string a) { return a; }
        private string IdentityLabel3ResourceKey(string a) { return a; }
        private string AuthGroupResourceKey(string a) { return a; }
        private string ClientNameTextBoxResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97016); }
        private string ClientPortTextBoxResourceKey(string a) { return a; }
        private string ClientPasswordTextBoxResourceKey(string a) { return a; }
        private string ClientNameLabelResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97020); }
        private string ClientPortLabelResourceKey(string a) { return a; }
        private string ClientPasswordLabelResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97024); }
        private string ModeGroupResourceKey(string a) { return a; }
        /// <summary>
        /// Overloads are chosen by argument count: ModeComboItem1Key with an argument returns that
        /// argument; without one it returns the 97028 string. InitializeComponent6 makes the call
        /// with an argument.
        /// </summary>
        private string ModeComboItem1Key(string a) { return a; }
        private string ModeComboItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97028); }
        private string ModeComboItem2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97032); }
        private string ModeComboResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97036); }
        private string FormatComboItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97040); }
        private string FormatComboItem2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97044); }
        private string FormatComboResourceKey(string a) { return a; }
        private string LevelComboItem1Key(string a) { return a; }
        private string LevelComboItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97048); }
        private string LevelComboItem2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97052); }
        /// <summary>
        /// The call for levelCombo's third item passes no argument, so it resolves to the overload
        /// just below and its 97056 key.
        /// </summary>
        private string LevelComboItem3Key(string a) { return a; }
        private string LevelComboItem3Key() { return FeatureFlags2.FeatureGate.GetCodePage(97056); }
        private string LevelComboResourceKey(string a) { return a; }
        private string ModeLabelResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97060); }
        private string FormatLabelResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97064); }
        private string LevelLabelResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97068); }
        private string AdvancedTabResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97072); }
        private string LoggingGroupResourceKey(string a) { return a; }
        private string EnableLoggingCheckResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97076); }
        private string AutoUpdateGroupResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97080); }
        private string AutoUpdateCheckBoxResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97084); }
        private string CacheGroup2ResourceKey(string a) { return a; }
        private string CacheModeItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97088); }
        private string CacheModeItem2Key(string a) { return a; }
        private string CacheModeItem3Key() { return FeatureFlags2.FeatureGate.GetCodePage(97092); }
        private string CacheModeItem4Key() { return FeatureFlags2.FeatureGate.GetCodePage(97096); }
        private string CacheModeComboBoxResourceKey(string a) { return a; }
        private string CacheSizeItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97100); }
        private string CacheSizeItem2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97104); }
        /// <summary>
        /// cacheSizeComboBox's third item is built with the parameterless call, so its key comes
        /// from the 97108 overload below.
        /// </summary>
        private string CacheSizeItem3Key(string a) { return a; }
        private string CacheSizeItem3Key() { return FeatureFlags2.FeatureGate.GetCodePage(97108); }
        private string CacheSizeComboBoxResourceKey(string a) { return a; }
        private string CacheEnabledCheckBoxResourceKey(string a) { return a; }
        private string CacheTypeItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97112); }
        /// <summary>
        /// cacheTypeComboBox's second item passes the GetCodePage(7064) string, which this overload
        /// returns unchanged.
        /// </summary>
        private string CacheTypeItem2Key(string a) { return a; }
        private string CacheTypeItem2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97116); }
        /// <summary>
        /// The third cacheTypeComboBox item is built without an argument, which selects the 97120
        /// overload below.
        /// </summary>
        private string CacheTypeItem3Key(string a) { return a; }
        private string CacheTypeItem3Key() { return FeatureFlags2.FeatureGate.GetCodePage(97120); }
        private string CacheTypeComboBoxResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97124); }
        private string CacheModeLabelResourceKey(string a) { return a; }
        private string CacheSizeLabel2ResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97128); }
        private string CacheTypeLabelResourceKey(string a) { return a; }
        private string CacheTimeoutTextBoxResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97132); }
        private string CacheTimeoutLabelResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97136); }
        private string CacheGroupResourceKey(string a) { return a; }
        private string CacheSizeLabelResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97140); }
        /// <summary>
        /// cacheSizeCombo's first item passes GetCodePage(7368) into this overload, and its third
        /// item uses the parameterless CacheSizeComboItem3Key, so 97152.
        /// </summary>
        private string CacheSizeComboItem1Key(string a) { return a; }
        private string CacheSizeComboItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97144); }
        private string CacheSizeComboItem2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97148); }
        private string CacheSizeComboItem3Key(string a) { return a; }
        private string CacheSizeComboItem3Key() { return FeatureFlags2.FeatureGate.GetCodePage(97152); }
        private string CacheSizeComboResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97156); }
        /// <summary>
        /// Both the first and third retention items are built with arguments, so these overloads
        /// simply return the GetCodePage(7436) and GetCodePage(7504) strings.
        /// </summary>
        private string CacheRetentionItem1Key(string a) { return a; }
        private string CacheRetentionItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97160); }
        private string CacheRetentionItem2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97164); }
        private string CacheRetentionItem3Key(string a) { return a; }
        private string CacheRetentionComboResourceKey(string a) { return a; }
        private string CacheRetentionLabelResourceKey(string a) { return a; }
        private string AboutTabResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97168); }
        private string AboutLabelResourceKey(string a) { return a; }
        private string AboutLink1ResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97172); }
        private string AboutLink2ResourceKey(string a) { return a; }
        /// <summary>
        /// aboutCombo's first item is built with the GetCodePage(7732) string passed in, so this
        /// overload supplies its key.
        /// </summary>
        private string AboutComboItem1Key(string a) { return a; }
        private string AboutComboItem1Key() { return FeatureFlags2.FeatureGate.GetCodePage(97176); }
        private string AboutComboItem2Key() { return FeatureFlags2.FeatureGate.GetCodePage(97180); }
        private string AboutComboResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97184); }
        private string AboutLabel2ResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97188); }
        private string AboutLabel3ResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97192); }
        private string AboutLink3ResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97196); }
        private string CopyrightLabelResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97200); }
        private string AboutLabel5ResourceKey(string a) { return a; }
        private string AboutLabel6ResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97204); }
        private string LogoPictureBoxResourceKey(string a) { return a; }
        private string ApplyButtonResourceKey(string a) { return a; }
        private string ApplyButton2ResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97208); }
        private string CommandButton3ResourceKey() { return FeatureFlags2.FeatureGate.GetCodePage(97212); }
        private string CancelButtonResourceKey(string a) { return a; }
        /// <summary>
        /// The form's own key is the GetCodePage(7984) string, returned unchanged.
        /// </summary>
        private string FormResourceKey(string a) { return a; }
    }
}
