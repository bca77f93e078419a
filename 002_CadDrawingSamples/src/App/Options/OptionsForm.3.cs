/*
 * Builds the whole options dialog in one pass: a three-page tab control, the group boxes and
 * inputs on each page, and four buttons placed on the form itself. Every control is created first
 * and layout is suspended on each container. Each control then gets its properties from the form's
 * resource set by key, plus any settings fixed in code and its event handlers. Layout is resumed
 * last, from the inner containers outward. Text, positions, sizes and list items all come from
 * resources, so the code fixes structure and wiring while the resource set fixes look and wording.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MagicTable.Properties;

namespace App.Options
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Call this once, before the form is shown. A second call creates a new full set of
        /// controls and adds it to the form beside the first set, and the fields then point only at
        /// the newest controls.
        /// </summary>
        public void BuildControls()
        {
            // The resource manager reads from this form's resources, so every key used below must
            // exist in that resource set, or ApplyResources and GetString find nothing for it.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsForm));
            // Every control is constructed before any is configured, so each container below can
            // add children that already exist, in whatever order the setup sections run.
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
            // Layout is suspended on each container that receives children, so the many Add and
            // ApplyResources calls below do not each trigger a layout pass. Every suspend here is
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
            ((ISupportInitialize)(logoPictureBox)).BeginInit();
            // The form's own layout is suspended last and resumed last. The BeginInit above defers
            // the picture box's initialization until its matching EndInit near the end, so those
            // two calls must stay paired around all its property settings.
            SuspendLayout();
            // 
            // mainTabs
            // 
            mainTabs.Controls.Add(generalTab);
            // Tab pages appear in the order they are added: general at index 0, advanced at 1 and
            // about at 2. That is why SelectedIndex 0 below opens the dialog on the general page.
            mainTabs.Controls.Add(advancedTab);
            mainTabs.Controls.Add(aboutTab);
            // ApplyResources looks up entries named by this key plus a property name, such as the
            // key followed by .Size, for the current UI culture, and assigns each one it finds to
            // the control.
            resources.ApplyResources(mainTabs, "Paxvpxk28u");
            // Name is set to the same string as the resource key. Lookups use the key passed to
            // ApplyResources, not Name, so changing Name alone does not change which resources a
            // control gets.
            mainTabs.Name = "Paxvpxk28u";
            mainTabs.SelectedIndex = 0;
            // 
            // generalTab
            // 
            generalTab.Controls.Add(hostGroup);
            // The general page holds three groups: host, authentication and mode.
            generalTab.Controls.Add(authGroup);
            generalTab.Controls.Add(modeGroup);
            resources.ApplyResources(generalTab, "QHEntdkqBU");
            generalTab.Name = "QHEntdkqBU";
            // UseVisualStyleBackColor makes the page paint with the themed tab background when
            // visual styles are on.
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
            resources.ApplyResources(hostGroup, "osIvfODRyf");
            hostGroup.Name = "osIvfODRyf";
            // With TabStop false, keyboard focus skips the group box itself and moves straight to
            // its child inputs.
            hostGroup.TabStop = false;
            // 
            // hostTextBox
            // 
            resources.ApplyResources(hostTextBox, "nqnvbLZ2Tc");
            hostTextBox.Name = "nqnvbLZ2Tc";
            // Handlers are attached after ApplyResources, so any Text the resources assign does
            // not raise TextChanged while the form is being built.
            hostTextBox.TextChanged += new EventHandler(hostTextBox_TextChanged);
            // Validating runs when focus leaves the box. A handler that sets the event's Cancel to
            // true keeps focus in the box.
            hostTextBox.Validating += new CancelEventHandler(hostTextBox_Validating);
            // 
            // identityBox2
            // 
            resources.ApplyResources(identityBox2, "tVavUlGjQo");
            identityBox2.Name = "tVavUlGjQo";
            // The two identity boxes follow the same pattern as the host box, each with its own
            // TextChanged and Validating handler.
            identityBox2.TextChanged += new EventHandler(identityBox2_TextChanged);
            identityBox2.Validating += new CancelEventHandler(identityBox2_Validating);
            // 
            // identityBox3
            // 
            resources.ApplyResources(identityBox3, "a6NvN746jg");
            identityBox3.Name = "a6NvN746jg";
            identityBox3.TextChanged += new EventHandler(identityBox3_TextChanged);
            identityBox3.Validating += new CancelEventHandler(identityBox3_Validating);
            // 
            // hostLabel
            // 
            resources.ApplyResources(hostLabel, "oiDnZERvRb");
            hostLabel.Name = "oiDnZERvRb";
            // 
            // identityLabel2
            // 
            resources.ApplyResources(identityLabel2, "UTPvueu6VZ");
            identityLabel2.Name = "UTPvueu6VZ";
            // 
            // identityLabel3
            // 
            resources.ApplyResources(identityLabel3, "dtEvjV585e");
            identityLabel3.Name = "dtEvjV585e";
            // 
            // authGroup
            // 
            authGroup.Controls.Add(clientNameTextBox);
            authGroup.Controls.Add(clientPortTextBox);
            authGroup.Controls.Add(clientPasswordTextBox);
            authGroup.Controls.Add(clientNameLabel);
            authGroup.Controls.Add(clientPortLabel);
            authGroup.Controls.Add(clientPasswordLabel);
            resources.ApplyResources(authGroup, "nPXvifs0uu");
            authGroup.Name = "nPXvifs0uu";
            authGroup.TabStop = false;
            // 
            // clientNameTextBox
            // 
            resources.ApplyResources(clientNameTextBox, "OOovYv7WPs");
            // Unlike the port box beside it, the name box gets no change or validation handler in
            // this method.
            clientNameTextBox.Name = "OOovYv7WPs";
            // 
            // clientPortTextBox
            // 
            resources.ApplyResources(clientPortTextBox, "OnqvTBvuGG");
            clientPortTextBox.Name = "OnqvTBvuGG";
            // Within the authentication group, the port box is the only input with change and
            // validation handlers.
            clientPortTextBox.TextChanged += new EventHandler(clientPortTextBox_TextChanged);
            clientPortTextBox.Validating += new CancelEventHandler(clientPortTextBox_Validating);
            // 
            // clientPasswordTextBox
            // 
            resources.ApplyResources(clientPasswordTextBox, "CY1vVIhGvb");
            // The password box gets no handler. This method sets no PasswordChar or
            // UseSystemPasswordChar, so any masking is not decided here.
            clientPasswordTextBox.Name = "CY1vVIhGvb";
            // 
            // clientNameLabel
            // 
            resources.ApplyResources(clientNameLabel, "CyhvrhsU3M");
            clientNameLabel.Name = "CyhvrhsU3M";
            // 
            // clientPortLabel
            // 
            resources.ApplyResources(clientPortLabel, "aVQvCjcxUh");
            clientPortLabel.Name = "aVQvCjcxUh";
            // 
            // clientPasswordLabel
            // 
            resources.ApplyResources(clientPasswordLabel, "oWKv7ytMU8");
            clientPasswordLabel.Name = "oWKv7ytMU8";
            // 
            // modeGroup
            // 
            modeGroup.Controls.Add(modeCombo);
            modeGroup.Controls.Add(formatCombo);
            modeGroup.Controls.Add(levelCombo);
            modeGroup.Controls.Add(modeLabel);
            modeGroup.Controls.Add(formatLabel);
            modeGroup.Controls.Add(levelLabel);
            resources.ApplyResources(modeGroup, "iLGn02APE4");
            modeGroup.Name = "iLGn02APE4";
            modeGroup.TabStop = false;
            // 
            // modeCombo
            // 
            modeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            modeCombo.FormattingEnabled = true;
            // Items come from consecutive resource keys, .Items and then .Items1, so index 0 holds
            // the .Items string and index 1 the .Items1 string. Any code that maps SelectedIndex
            // to a setting depends on this order.
            modeCombo.Items.AddRange(new object[] { resources.GetString("hBrvXU8opq.Items"), resources.GetString("hBrvXU8opq.Items1") });
            // ApplyResources runs after the items exist. No SelectedIndex is set in this method,
            // so the box starts with nothing selected (index -1) unless other code picks an item.
            resources.ApplyResources(modeCombo, "hBrvXU8opq");
            modeCombo.Name = "hBrvXU8opq";
            // 
            // formatCombo
            // 
            formatCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            formatCombo.FormattingEnabled = true;
            formatCombo.Items.AddRange(new object[] { resources.GetString("CZ1vgoTQ18.Items"), resources.GetString("CZ1vgoTQ18.Items1") });
            resources.ApplyResources(formatCombo, "CZ1vgoTQ18");
            formatCombo.Name = "CZ1vgoTQ18";
            // 
            // levelCombo
            // 
            levelCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            levelCombo.FormattingEnabled = true;
            // This list has three entries, so SelectedIndex 2 picks the .Items2 string.
            levelCombo.Items.AddRange(new object[] { resources.GetString("JV0v5Sur9K.Items"), resources.GetString("JV0v5Sur9K.Items1"), resources.GetString("JV0v5Sur9K.Items2") });
            resources.ApplyResources(levelCombo, "JV0v5Sur9K");
            levelCombo.Name = "JV0v5Sur9K";
            // 
            // modeLabel
            // 
            resources.ApplyResources(modeLabel, "KItvDrcKK3");
            modeLabel.Name = "KItvDrcKK3";
            // 
            // formatLabel
            // 
            resources.ApplyResources(formatLabel, "j3nvQCEQX2");
            formatLabel.Name = "j3nvQCEQX2";
            // 
            // levelLabel
            // 
            resources.ApplyResources(levelLabel, "yTRvkr3PoM");
            levelLabel.Name = "yTRvkr3PoM";
            // 
            // advancedTab
            // 
            advancedTab.Controls.Add(loggingGroup);
            advancedTab.Controls.Add(autoUpdateGroup);
            advancedTab.Controls.Add(cacheGroup2);
            advancedTab.Controls.Add(cacheGroup);
            resources.ApplyResources(advancedTab, "RNmvLQYKWl");
            advancedTab.Name = "RNmvLQYKWl";
            advancedTab.UseVisualStyleBackColor = true;
            // 
            // loggingGroup
            // 
            loggingGroup.Controls.Add(enableLoggingCheck);
            resources.ApplyResources(loggingGroup, "s61v8viOFw");
            loggingGroup.Name = "s61v8viOFw";
            loggingGroup.TabStop = false;
            // 
            // enableLoggingCheck
            // 
            resources.ApplyResources(enableLoggingCheck, "g3Dv46PChZ");
            enableLoggingCheck.Name = "g3Dv46PChZ";
            // The logging and auto-update check boxes take their initial checked state only from
            // resources. The cache check box below is the exception.
            enableLoggingCheck.UseVisualStyleBackColor = true;
            // 
            // autoUpdateGroup
            // 
            autoUpdateGroup.Controls.Add(autoUpdateCheckBox);
            resources.ApplyResources(autoUpdateGroup, "VLVvP2ZNHK");
            autoUpdateGroup.Name = "VLVvP2ZNHK";
            autoUpdateGroup.TabStop = false;
            // 
            // autoUpdateCheckBox
            // 
            resources.ApplyResources(autoUpdateCheckBox, "xLGvSPhUod");
            autoUpdateCheckBox.Name = "xLGvSPhUod";
            autoUpdateCheckBox.UseVisualStyleBackColor = true;
            // 
            // cacheGroup2
            // 
            cacheGroup2.Controls.Add(cacheModeComboBox);
            cacheGroup2.Controls.Add(cacheSizeComboBox);
            cacheGroup2.Controls.Add(cacheEnabledCheckBox);
            cacheGroup2.Controls.Add(cacheTypeComboBox);
            cacheGroup2.Controls.Add(cacheModeLabel);
            cacheGroup2.Controls.Add(cacheSizeLabel2);
            cacheGroup2.Controls.Add(cacheTypeLabel);
            cacheGroup2.Controls.Add(cacheTimeoutTextBox);
            cacheGroup2.Controls.Add(cacheTimeoutLabel);
            resources.ApplyResources(cacheGroup2, "RfWnzVyDOy");
            cacheGroup2.Name = "RfWnzVyDOy";
            cacheGroup2.TabStop = false;
            // 
            // cacheModeComboBox
            // 
            cacheModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            cacheModeComboBox.FormattingEnabled = true;
            // Four entries, the longest list on the form, so indexes 0 to 3 map to .Items through
            // .Items3 in that order.
            cacheModeComboBox.Items.AddRange(new object[] { resources.GetString("QhqvA2Ruc0.Items"), resources.GetString("QhqvA2Ruc0.Items1"), resources.GetString("QhqvA2Ruc0.Items2"), resources.GetString("QhqvA2Ruc0.Items3") });
            resources.ApplyResources(cacheModeComboBox, "QhqvA2Ruc0");
            cacheModeComboBox.Name = "QhqvA2Ruc0";
            // 
            // cacheSizeComboBox
            // 
            cacheSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            cacheSizeComboBox.FormattingEnabled = true;
            cacheSizeComboBox.Items.AddRange(new object[] { resources.GetString("aoLvK3eCTo.Items"), resources.GetString("aoLvK3eCTo.Items1"), resources.GetString("aoLvK3eCTo.Items2") });
            resources.ApplyResources(cacheSizeComboBox, "aoLvK3eCTo");
            cacheSizeComboBox.Name = "aoLvK3eCTo";
            // 
            // cacheEnabledCheckBox
            // 
            resources.ApplyResources(cacheEnabledCheckBox, "LXVv98Af2G");
            // Checked and CheckState are assigned after ApplyResources, so the box starts checked
            // even if the resources carry a different value for either property.
            cacheEnabledCheckBox.Checked = true;
            cacheEnabledCheckBox.CheckState = CheckState.Checked;
            cacheEnabledCheckBox.Name = "LXVv98Af2G";
            cacheEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // cacheTypeComboBox
            // 
            cacheTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            cacheTypeComboBox.FormattingEnabled = true;
            cacheTypeComboBox.Items.AddRange(new object[] { resources.GetString("pguvJhZKOM.Items"), resources.GetString("pguvJhZKOM.Items1"), resources.GetString("pguvJhZKOM.Items2") });
            resources.ApplyResources(cacheTypeComboBox, "pguvJhZKOM");
            cacheTypeComboBox.Name = "pguvJhZKOM";
            // 
            // cacheModeLabel
            // 
            resources.ApplyResources(cacheModeLabel, "VOBvBsR7K5");
            cacheModeLabel.Name = "VOBvBsR7K5";
            // 
            // cacheSizeLabel2
            // 
            resources.ApplyResources(cacheSizeLabel2, "aBZvhKxBEr");
            cacheSizeLabel2.Name = "aBZvhKxBEr";
            // 
            // cacheTypeLabel
            // 
            resources.ApplyResources(cacheTypeLabel, "OnNnw41fxE");
            cacheTypeLabel.Name = "OnNnw41fxE";
            // 
            // cacheTimeoutTextBox
            // 
            resources.ApplyResources(cacheTimeoutTextBox, "Dclv6w74rs");
            cacheTimeoutTextBox.Name = "Dclv6w74rs";
            // 
            // cacheTimeoutLabel
            // 
            resources.ApplyResources(cacheTimeoutLabel, "zQqvybh74V");
            cacheTimeoutLabel.Name = "zQqvybh74V";
            // 
            // cacheGroup
            // 
            cacheGroup.Controls.Add(cacheSizeLabel);
            cacheGroup.Controls.Add(cacheSizeCombo);
            cacheGroup.Controls.Add(cacheRetentionCombo);
            cacheGroup.Controls.Add(cacheRetentionLabel);
            resources.ApplyResources(cacheGroup, "IJ7nxRUydc");
            cacheGroup.Name = "IJ7nxRUydc";
            cacheGroup.TabStop = false;
            // 
            // cacheSizeLabel
            // 
            resources.ApplyResources(cacheSizeLabel, "JmWvq0m2vc");
            cacheSizeLabel.Name = "JmWvq0m2vc";
            // 
            // cacheSizeCombo
            // 
            cacheSizeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            // These two combos set DropDownWidth in code and leave FormattingEnabled at its
            // default, unlike the other combos. The width applies to the opened list, not to the
            // closed box.
            cacheSizeCombo.DropDownWidth = 24;
            cacheSizeCombo.Items.AddRange(new object[] { resources.GetString("kLgvcU6IQr.Items"), resources.GetString("kLgvcU6IQr.Items1"), resources.GetString("kLgvcU6IQr.Items2") });
            resources.ApplyResources(cacheSizeCombo, "kLgvcU6IQr");
            cacheSizeCombo.Name = "kLgvcU6IQr";
            // 
            // cacheRetentionCombo
            // 
            cacheRetentionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            cacheRetentionCombo.DropDownWidth = 246;
            cacheRetentionCombo.Items.AddRange(new object[] { resources.GetString("lwgveHP3J4.Items"), resources.GetString("lwgveHP3J4.Items1"), resources.GetString("lwgveHP3J4.Items2") });
            resources.ApplyResources(cacheRetentionCombo, "lwgveHP3J4");
            cacheRetentionCombo.Name = "lwgveHP3J4";
            // 
            // cacheRetentionLabel
            // 
            resources.ApplyResources(cacheRetentionLabel, "FPCnEVEQtf");
            cacheRetentionLabel.Name = "FPCnEVEQtf";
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
            resources.ApplyResources(aboutTab, "I5svRtXCRc");
            aboutTab.Name = "I5svRtXCRc";
            aboutTab.UseVisualStyleBackColor = true;
            // 
            // aboutLabel
            // 
            resources.ApplyResources(aboutLabel, "nthv32JcrE");
            aboutLabel.Name = "nthv32JcrE";
            // 
            // aboutLink1
            // 
            resources.ApplyResources(aboutLink1, "X7CvlSD8Qu");
            aboutLink1.Name = "X7CvlSD8Qu";
            aboutLink1.TabStop = true;
            // TabStop true keeps the link reachable with the Tab key, and clicking it raises
            // LinkClicked to the attached handler.
            aboutLink1.LinkClicked += new LinkLabelLinkClickedEventHandler(aboutLink1_LinkClicked);
            // 
            // aboutLink2
            // 
            resources.ApplyResources(aboutLink2, "AYmvI4iqXQ");
            aboutLink2.Name = "AYmvI4iqXQ";
            aboutLink2.TabStop = true;
            aboutLink2.LinkClicked += new LinkLabelLinkClickedEventHandler(aboutLink2_LinkClicked);
            // 
            // aboutCombo
            // 
            aboutCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            aboutCombo.FormattingEnabled = true;
            aboutCombo.Items.AddRange(new object[] { resources.GetString("K8lvM2SyPQ.Items"), resources.GetString("K8lvM2SyPQ.Items1") });
            resources.ApplyResources(aboutCombo, "K8lvM2SyPQ");
            aboutCombo.Name = "K8lvM2SyPQ";
            // SelectedIndexChanged is hooked only after the items are added and the resources
            // applied, so filling the list raises no event. The first call comes from a user pick
            // or from code that sets the index later.
            aboutCombo.SelectedIndexChanged += new EventHandler(aboutCombo_SelectedIndexChanged);
            // 
            // aboutLabel2
            // 
            resources.ApplyResources(aboutLabel2, "TCFvnDsXsZ");
            aboutLabel2.Name = "TCFvnDsXsZ";
            // 
            // aboutLabel3
            // 
            resources.ApplyResources(aboutLabel3, "GjxvmUaw2l");
            aboutLabel3.Name = "GjxvmUaw2l";
            // 
            // aboutLink3
            // 
            resources.ApplyResources(aboutLink3, "opEvOuC2D8");
            aboutLink3.Name = "opEvOuC2D8";
            aboutLink3.TabStop = true;
            aboutLink3.LinkClicked += new LinkLabelLinkClickedEventHandler(aboutLink3_LinkClicked);
            // 
            // copyrightLabel
            // 
            resources.ApplyResources(copyrightLabel, "cOsvd82P8h");
            copyrightLabel.Name = "cOsvd82P8h";
            // 
            // aboutLabel5
            // 
            resources.ApplyResources(aboutLabel5, "nAFvG0EgVQ");
            aboutLabel5.Name = "nAFvG0EgVQ";
            // 
            // aboutLabel6
            // 
            resources.ApplyResources(aboutLabel6, "g3WvHdpDpU");
            aboutLabel6.Name = "g3WvHdpDpU";
            // 
            // logoPictureBox
            // 
            logoPictureBox.Image = Resources.GetBitmapResource();
            resources.ApplyResources(logoPictureBox, "fo5vFaNPT0");
            logoPictureBox.Name = "fo5vFaNPT0";
            logoPictureBox.TabStop = false;
            // 
            // applyButton
            // 
            resources.ApplyResources(applyButton, "RZuvvd7pEZ");
            applyButton.Name = "RZuvvd7pEZ";
            applyButton.UseVisualStyleBackColor = true;
            // Each of the four buttons on the form gets its own Click handler. None is set as the
            // form's AcceptButton or CancelButton in this method.
            applyButton.Click += new EventHandler(applyButton_Click);
            // 
            // applyButton2
            // 
            resources.ApplyResources(applyButton2, "hdDvaaQXYI");
            applyButton2.Name = "hdDvaaQXYI";
            applyButton2.UseVisualStyleBackColor = true;
            applyButton2.Click += new EventHandler(applyButton2_Click);
            // 
            // commandButton3
            // 
            resources.ApplyResources(commandButton3, "r4Gv2Ignqk");
            commandButton3.Name = "r4Gv2Ignqk";
            commandButton3.UseVisualStyleBackColor = true;
            commandButton3.Click += new EventHandler(commandButton3_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(cancelButton, "zhnnW0MNwQ");
            cancelButton.Name = "zhnnW0MNwQ";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(cancelButton_Click);
            // 
            // OptionsForm
            // 
            resources.ApplyResources(this, "$this");
            // Font scaling resizes the form and its children in proportion to the font, measured
            // against the AutoScaleDimensions the resources may supply.
            AutoScaleMode = AutoScaleMode.Font;
            // The buttons are added before the tab control, so they sit in front of it in z-order
            // if their bounds overlap.
            Controls.Add(cancelButton);
            Controls.Add(commandButton3);
            Controls.Add(applyButton2);
            Controls.Add(applyButton);
            Controls.Add(mainTabs);
            // A fixed single border with no maximize or minimize box means the user cannot resize
            // the dialog. It keeps the size the resources give it.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            // The form's Name differs from its resource key $this. ApplyResources used the key, so
            // this Name has no effect on which resources were read.
            Name = "hhXAnEaB7ASYAHUX5L";
            // Form events are wired last. Load fires before the form is first displayed, so its
            // handler runs after every control here exists. A FormClosing handler can cancel the
            // close.
            FormClosing += new FormClosingEventHandler(OptionsForm_FormClosing);
            Load += new EventHandler(OptionsForm_Load);
            // The form's KeyDown sees keys typed into child controls only when KeyPreview is true,
            // and this method does not set it.
            KeyDown += new KeyEventHandler(OptionsForm_KeyDown);
            // ResumeLayout(false) lifts the suspension without laying out at once. The groups then
            // call PerformLayout to arrange their children right away, while the tab control and
            // the general and advanced pages wait for a later pass.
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
            // The about page holds its controls directly rather than inside groups. Unlike the
            // other two pages, it gets its own PerformLayout.
            aboutTab.ResumeLayout(false);
            aboutTab.PerformLayout();
            ((ISupportInitialize)(logoPictureBox)).EndInit();
            // The picture box's EndInit runs before the form's own layout resumes. The form
            // resumes last, after every nested container has been released.
            ResumeLayout(false);
        }
    }
}
