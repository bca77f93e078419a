using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using System.Security.AccessControl;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.ComponentModel;
using System.Management;
using System.Drawing;
using System.Resources;

namespace App.Options
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Builds controls only when gate 600 is enabled; otherwise the form stays empty and every
        /// control field stays null.
        /// </summary>
        public void InitializeComponent()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(600))
            {
                ComponentResourceManager resources
                    = new ComponentResourceManager(
                        typeof(OptionsForm));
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
                resources.ApplyResources(this.mainTabs, "Paxvpxk28u");
                this.mainTabs.Name = "Paxvpxk28u";
                this.mainTabs.SelectedIndex = 0;
                // 
                // generalTab
                // 
                this.generalTab.Controls.Add(this.hostGroup);
                this.generalTab.Controls.Add(this.authGroup);
                this.generalTab.Controls.Add(this.modeGroup);
                resources.ApplyResources(this.generalTab, "QHEntdkqBU");
                this.generalTab.Name = "QHEntdkqBU";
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
                resources.ApplyResources(this.hostGroup, "osIvfODRyf");
                this.hostGroup.Name = "osIvfODRyf";
                this.hostGroup.TabStop = false;
                // 
                // hostTextBox
                // 
                resources.ApplyResources(this.hostTextBox, "nqnvbLZ2Tc");
                this.hostTextBox.Name = "nqnvbLZ2Tc";
                this.hostTextBox.TextChanged += new System.EventHandler(this.hostTextBox_TextChanged);
                this.hostTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.hostTextBox_Validating);
                // 
                // identityBox2
                // 
                resources.ApplyResources(this.identityBox2, "tVavUlGjQo");
                this.identityBox2.Name = "tVavUlGjQo";
                this.identityBox2.TextChanged += new System.EventHandler(this.identityBox2_TextChanged);
                this.identityBox2.Validating += new System.ComponentModel.CancelEventHandler(this.identityBox2_Validating);
                // 
                // identityBox3
                // 
                resources.ApplyResources(this.identityBox3, "a6NvN746jg");
                this.identityBox3.Name = "a6NvN746jg";
                this.identityBox3.TextChanged += new System.EventHandler(this.identityBox3_TextChanged);
                this.identityBox3.Validating += new System.ComponentModel.CancelEventHandler(this.identityBox3_Validating);
                // 
                // hostLabel
                // 
                resources.ApplyResources(this.hostLabel, "oiDnZERvRb");
                this.hostLabel.Name = "oiDnZERvRb";
                // 
                // identityLabel2
                // 
                resources.ApplyResources(this.identityLabel2, "UTPvueu6VZ");
                this.identityLabel2.Name = "UTPvueu6VZ";
                // 
                // identityLabel3
                // 
                resources.ApplyResources(this.identityLabel3, "dtEvjV585e");
                this.identityLabel3.Name = "dtEvjV585e";
                // 
                // authGroup
                // 
                this.authGroup.Controls.Add(this.clientNameTextBox);
                this.authGroup.Controls.Add(this.clientPortTextBox);
                this.authGroup.Controls.Add(this.clientPasswordTextBox);
                this.authGroup.Controls.Add(this.clientNameLabel);
                this.authGroup.Controls.Add(this.clientPortLabel);
                this.authGroup.Controls.Add(this.clientPasswordLabel);
                resources.ApplyResources(this.authGroup, "nPXvifs0uu");
                this.authGroup.Name = "nPXvifs0uu";
                this.authGroup.TabStop = false;
                // 
                // clientNameTextBox
                // 
                resources.ApplyResources(this.clientNameTextBox, "OOovYv7WPs");
                this.clientNameTextBox.Name = "OOovYv7WPs";
                // 
                // clientPortTextBox
                // 
                resources.ApplyResources(this.clientPortTextBox, "OnqvTBvuGG");
                this.clientPortTextBox.Name = "OnqvTBvuGG";
                this.clientPortTextBox.TextChanged += new System.EventHandler(this.clientPortTextBox_TextChanged);
                this.clientPortTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.clientPortTextBox_Validating);
                // 
                // clientPasswordTextBox
                // 
                resources.ApplyResources(this.clientPasswordTextBox, "CY1vVIhGvb");
                this.clientPasswordTextBox.Name = "CY1vVIhGvb";
                // 
                // clientNameLabel
                // 
                resources.ApplyResources(this.clientNameLabel, "CyhvrhsU3M");
                this.clientNameLabel.Name = "CyhvrhsU3M";
                // 
                // clientPortLabel
                // 
                resources.ApplyResources(this.clientPortLabel, "aVQvCjcxUh");
                this.clientPortLabel.Name = "aVQvCjcxUh";
                // 
                // clientPasswordLabel
                // 
                resources.ApplyResources(this.clientPasswordLabel, "oWKv7ytMU8");
                this.clientPasswordLabel.Name = "oWKv7ytMU8";
                // 
                // modeGroup
                // 
                this.modeGroup.Controls.Add(this.modeCombo);
                this.modeGroup.Controls.Add(this.formatCombo);
                this.modeGroup.Controls.Add(this.levelCombo);
                this.modeGroup.Controls.Add(this.modeLabel);
                this.modeGroup.Controls.Add(this.formatLabel);
                this.modeGroup.Controls.Add(this.levelLabel);
                resources.ApplyResources(this.modeGroup, "iLGn02APE4");
                this.modeGroup.Name = "iLGn02APE4";
                this.modeGroup.TabStop = false;
                // 
                // modeCombo
                // 
                this.modeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.modeCombo.FormattingEnabled = true;
                this.modeCombo.Items.AddRange(new object[] {
            resources.GetString("hBrvXU8opq.Items"),
            resources.GetString("hBrvXU8opq.Items1")});
                resources.ApplyResources(this.modeCombo, "hBrvXU8opq");
                this.modeCombo.Name = "hBrvXU8opq";
                // 
                // formatCombo
                // 
                this.formatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.formatCombo.FormattingEnabled = true;
                this.formatCombo.Items.AddRange(new object[] {
            resources.GetString("CZ1vgoTQ18.Items"),
            resources.GetString("CZ1vgoTQ18.Items1")});
                resources.ApplyResources(this.formatCombo, "CZ1vgoTQ18");
                this.formatCombo.Name = "CZ1vgoTQ18";
                // 
                // levelCombo
                // 
                this.levelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.levelCombo.FormattingEnabled = true;
                this.levelCombo.Items.AddRange(new object[] {
            resources.GetString("JV0v5Sur9K.Items"),
            resources.GetString("JV0v5Sur9K.Items1"),
            resources.GetString("JV0v5Sur9K.Items2")});
                resources.ApplyResources(this.levelCombo, "JV0v5Sur9K");
                this.levelCombo.Name = "JV0v5Sur9K";
                // 
                // modeLabel
                // 
                resources.ApplyResources(this.modeLabel, "KItvDrcKK3");
                this.modeLabel.Name = "KItvDrcKK3";
                // 
                // formatLabel
                // 
                resources.ApplyResources(this.formatLabel, "j3nvQCEQX2");
                this.formatLabel.Name = "j3nvQCEQX2";
                // 
                // levelLabel
                // 
                resources.ApplyResources(this.levelLabel, "yTRvkr3PoM");
                this.levelLabel.Name = "yTRvkr3PoM";
                // 
                // advancedTab
                // 
                this.advancedTab.Controls.Add(this.loggingGroup);
                this.advancedTab.Controls.Add(this.autoUpdateGroup);
                this.advancedTab.Controls.Add(this.cacheGroup2);
                this.advancedTab.Controls.Add(this.cacheGroup);
                resources.ApplyResources(this.advancedTab, "RNmvLQYKWl");
                this.advancedTab.Name = "RNmvLQYKWl";
                this.advancedTab.UseVisualStyleBackColor = true;
                // 
                // loggingGroup
                // 
                this.loggingGroup.Controls.Add(this.enableLoggingCheck);
                resources.ApplyResources(this.loggingGroup, "s61v8viOFw");
                this.loggingGroup.Name = "s61v8viOFw";
                this.loggingGroup.TabStop = false;
                // 
                // enableLoggingCheck
                // 
                resources.ApplyResources(this.enableLoggingCheck, "g3Dv46PChZ");
                this.enableLoggingCheck.Name = "g3Dv46PChZ";
                this.enableLoggingCheck.UseVisualStyleBackColor = true;
                // 
                // autoUpdateGroup
                // 
                this.autoUpdateGroup.Controls.Add(this.autoUpdateCheckBox);
                resources.ApplyResources(this.autoUpdateGroup, "VLVvP2ZNHK");
                this.autoUpdateGroup.Name = "VLVvP2ZNHK";
                this.autoUpdateGroup.TabStop = false;
                // 
                // autoUpdateCheckBox
                // 
                resources.ApplyResources(this.autoUpdateCheckBox, "xLGvSPhUod");
                this.autoUpdateCheckBox.Name = "xLGvSPhUod";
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
                resources.ApplyResources(this.cacheGroup2, "RfWnzVyDOy");
                this.cacheGroup2.Name = "RfWnzVyDOy";
                this.cacheGroup2.TabStop = false;
                // 
                // cacheModeComboBox
                // 
                this.cacheModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cacheModeComboBox.FormattingEnabled = true;
                this.cacheModeComboBox.Items.AddRange(new object[] {
            resources.GetString("QhqvA2Ruc0.Items"),
            resources.GetString("QhqvA2Ruc0.Items1"),
            resources.GetString("QhqvA2Ruc0.Items2"),
            resources.GetString("QhqvA2Ruc0.Items3")});
                resources.ApplyResources(this.cacheModeComboBox, "QhqvA2Ruc0");
                this.cacheModeComboBox.Name = "QhqvA2Ruc0";
                // 
                // cacheSizeComboBox
                // 
                this.cacheSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cacheSizeComboBox.FormattingEnabled = true;
                this.cacheSizeComboBox.Items.AddRange(new object[] {
            resources.GetString("aoLvK3eCTo.Items"),
            resources.GetString("aoLvK3eCTo.Items1"),
            resources.GetString("aoLvK3eCTo.Items2")});
                resources.ApplyResources(this.cacheSizeComboBox, "aoLvK3eCTo");
                this.cacheSizeComboBox.Name = "aoLvK3eCTo";
                // 
                // cacheEnabledCheckBox
                // 
                resources.ApplyResources(this.cacheEnabledCheckBox, "LXVv98Af2G");
                this.cacheEnabledCheckBox.Checked = true;
                this.cacheEnabledCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
                this.cacheEnabledCheckBox.Name = "LXVv98Af2G";
                this.cacheEnabledCheckBox.UseVisualStyleBackColor = true;
                // 
                // cacheTypeComboBox
                // 
                this.cacheTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cacheTypeComboBox.FormattingEnabled = true;
                this.cacheTypeComboBox.Items.AddRange(new object[] {
            resources.GetString("pguvJhZKOM.Items"),
            resources.GetString("pguvJhZKOM.Items1"),
            resources.GetString("pguvJhZKOM.Items2")});
                resources.ApplyResources(this.cacheTypeComboBox, "pguvJhZKOM");
                this.cacheTypeComboBox.Name = "pguvJhZKOM";
                // 
                // cacheModeLabel
                // 
                resources.ApplyResources(this.cacheModeLabel, "VOBvBsR7K5");
                this.cacheModeLabel.Name = "VOBvBsR7K5";
                // 
                // cacheSizeLabel2
                // 
                resources.ApplyResources(this.cacheSizeLabel2, "aBZvhKxBEr");
                this.cacheSizeLabel2.Name = "aBZvhKxBEr";
                // 
                // cacheTypeLabel
                // 
                resources.ApplyResources(this.cacheTypeLabel, "OnNnw41fxE");
                this.cacheTypeLabel.Name = "OnNnw41fxE";
                // 
                // cacheTimeoutTextBox
                // 
                resources.ApplyResources(this.cacheTimeoutTextBox, "Dclv6w74rs");
                this.cacheTimeoutTextBox.Name = "Dclv6w74rs";
                // 
                // cacheTimeoutLabel
                // 
                resources.ApplyResources(this.cacheTimeoutLabel, "zQqvybh74V");
                this.cacheTimeoutLabel.Name = "zQqvybh74V";
                // 
                // cacheGroup
                // 
                this.cacheGroup.Controls.Add(this.cacheSizeLabel);
                this.cacheGroup.Controls.Add(this.cacheSizeCombo);
                this.cacheGroup.Controls.Add(this.cacheRetentionCombo);
                this.cacheGroup.Controls.Add(this.cacheRetentionLabel);
                resources.ApplyResources(this.cacheGroup, "IJ7nxRUydc");
                this.cacheGroup.Name = "IJ7nxRUydc";
                this.cacheGroup.TabStop = false;
                // 
                // cacheSizeLabel
                // 
                resources.ApplyResources(this.cacheSizeLabel, "JmWvq0m2vc");
                this.cacheSizeLabel.Name = "JmWvq0m2vc";
                // 
                // cacheSizeCombo
                // 
                this.cacheSizeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cacheSizeCombo.DropDownWidth = 62;
                this.cacheSizeCombo.Items.AddRange(new object[] {
            resources.GetString("kLgvcU6IQr.Items"),
            resources.GetString("kLgvcU6IQr.Items1"),
            resources.GetString("kLgvcU6IQr.Items2")});
                resources.ApplyResources(this.cacheSizeCombo, "kLgvcU6IQr");
                this.cacheSizeCombo.Name = "kLgvcU6IQr";
                // 
                // cacheRetentionCombo
                // 
                this.cacheRetentionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cacheRetentionCombo.DropDownWidth = 196;
                this.cacheRetentionCombo.Items.AddRange(new object[] {
            resources.GetString("lwgveHP3J4.Items"),
            resources.GetString("lwgveHP3J4.Items1"),
            resources.GetString("lwgveHP3J4.Items2")});
                resources.ApplyResources(this.cacheRetentionCombo, "lwgveHP3J4");
                this.cacheRetentionCombo.Name = "lwgveHP3J4";
                // 
                // cacheRetentionLabel
                // 
                resources.ApplyResources(this.cacheRetentionLabel, "FPCnEVEQtf");
                this.cacheRetentionLabel.Name = "FPCnEVEQtf";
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
                resources.ApplyResources(this.aboutTab, "I5svRtXCRc");
                this.aboutTab.Name = "I5svRtXCRc";
                this.aboutTab.UseVisualStyleBackColor = true;
                // 
                // aboutLabel
                // 
                resources.ApplyResources(this.aboutLabel, "nthv32JcrE");
                this.aboutLabel.Name = "nthv32JcrE";
                // 
                // aboutLink1
                // 
                resources.ApplyResources(this.aboutLink1, "X7CvlSD8Qu");
                this.aboutLink1.Name = "X7CvlSD8Qu";
                this.aboutLink1.TabStop = true;
                this.aboutLink1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.aboutLink1_LinkClicked);
                // 
                // aboutLink2
                // 
                resources.ApplyResources(this.aboutLink2, "AYmvI4iqXQ");
                this.aboutLink2.Name = "AYmvI4iqXQ";
                this.aboutLink2.TabStop = true;
                this.aboutLink2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.aboutLink2_LinkClicked);
                // 
                // aboutCombo
                // 
                this.aboutCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.aboutCombo.FormattingEnabled = true;
                this.aboutCombo.Items.AddRange(new object[] {
            resources.GetString("K8lvM2SyPQ.Items"),
            resources.GetString("K8lvM2SyPQ.Items1")});
                resources.ApplyResources(this.aboutCombo, "K8lvM2SyPQ");
                this.aboutCombo.Name = "K8lvM2SyPQ";
                this.aboutCombo.SelectedIndexChanged += new System.EventHandler(this.aboutCombo_SelectedIndexChanged);
                // 
                // aboutLabel2
                // 
                resources.ApplyResources(this.aboutLabel2, "TCFvnDsXsZ");
                this.aboutLabel2.Name = "TCFvnDsXsZ";
                // 
                // aboutLabel3
                // 
                resources.ApplyResources(this.aboutLabel3, "GjxvmUaw2l");
                this.aboutLabel3.Name = "GjxvmUaw2l";
                // 
                // aboutLink3
                // 
                resources.ApplyResources(this.aboutLink3, "opEvOuC2D8");
                this.aboutLink3.Name = "opEvOuC2D8";
                this.aboutLink3.TabStop = true;
                this.aboutLink3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.aboutLink3_LinkClicked);
                // 
                // copyrightLabel
                // 
                resources.ApplyResources(this.copyrightLabel, "cOsvd82P8h");
                this.copyrightLabel.Name = "cOsvd82P8h";
                // 
                // aboutLabel5
                // 
                resources.ApplyResources(this.aboutLabel5, "nAFvG0EgVQ");
                this.aboutLabel5.Name = "nAFvG0EgVQ";
                // 
                // aboutLabel6
                // 
                resources.ApplyResources(this.aboutLabel6, "g3WvHdpDpU");
                this.aboutLabel6.Name = "g3WvHdpDpU";
                // 
                // logoPictureBox
                // 
                this.logoPictureBox.Image = global::MagicTable.Properties.Resources.GetBitmapResource();
                resources.ApplyResources(this.logoPictureBox, "fo5vFaNPT0");
                this.logoPictureBox.Name = "fo5vFaNPT0";
                this.logoPictureBox.TabStop = false;
                // 
                // applyButton
                // 
                resources.ApplyResources(this.applyButton, "RZuvvd7pEZ");
                this.applyButton.Name = "RZuvvd7pEZ";
                this.applyButton.UseVisualStyleBackColor = true;
                this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
                // 
                // applyButton2
                // 
                resources.ApplyResources(this.applyButton2, "hdDvaaQXYI");
                this.applyButton2.Name = "hdDvaaQXYI";
                this.applyButton2.UseVisualStyleBackColor = true;
                this.applyButton2.Click += new System.EventHandler(this.applyButton2_Click);
                // 
                // commandButton3
                // 
                resources.ApplyResources(this.commandButton3, "r4Gv2Ignqk");
                this.commandButton3.Name = "r4Gv2Ignqk";
                this.commandButton3.UseVisualStyleBackColor = true;
                this.commandButton3.Click += new System.EventHandler(this.commandButton3_Click);
                // 
                // cancelButton
                // 
                resources.ApplyResources(this.cancelButton, "zhnnW0MNwQ");
                this.cancelButton.Name = "zhnnW0MNwQ";
                this.cancelButton.UseVisualStyleBackColor = true;
                this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
                // 
                // OptionsForm
                // 
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.cancelButton);
                this.Controls.Add(this.commandButton3);
                this.Controls.Add(this.applyButton2);
                this.Controls.Add(this.applyButton);
                this.Controls.Add(this.mainTabs);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "hhXAnEaB7ASYAHUX5L";
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionsForm_FormClosing);
                this.Load += new System.EventHandler(this.OptionsForm_Load);
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OptionsForm_KeyDown);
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
        }
    }
}
