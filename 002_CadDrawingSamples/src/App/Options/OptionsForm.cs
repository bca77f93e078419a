/*
 * Builds and runs a settings dialog for the table exporter, backed by the static fields of
 * Settings.Tolerances, which is used here under the alias ExportOptions. InitializeComponent3
 * creates three tabs of controls whose text, size and position come from the form's localized
 * resources. On Load, SettingsLoader.ReadSettings refreshes the fields and each one is copied into
 * its control. SaveSettings copies the controls back into the fields, calls WriteSettings, then
 * calls ReadSettings again. Four numeric boxes are checked by IsDistance through their Validating
 * events, and the OK and Save buttons save only when ValidateChildren passes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MagicTable.Properties;
using ExportOptions = Settings.Tolerances;

namespace App.Options
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Designer-style construction. It creates every control, nests each one in its group, tab
        /// or the form, applies resource entries and wires events, all inside
        /// SuspendLayout/ResumeLayout pairs. It must run before any other member touches a control
        /// field, because until it runs those fields are null.
        /// </summary>
        public void InitializeComponent3()
        {
            // Reads the resource entries compiled for OptionsForm. Each ApplyResources call below
            // copies the properties stored under the given key prefix, such as text, location and
            // size, onto the control.
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(OptionsForm));
            this.mainTabs = new TabControl();
            this.generalTab = new TabPage();
            this.hostGroup = new GroupBox();
            this.hostTextBox = new TextBox();
            this.identityBox2 = new TextBox();
            this.identityBox3 = new TextBox();
            this.hostLabel = new Label();
            this.identityLabel2 = new Label();
            this.identityLabel3 = new Label();
            this.authGroup = new GroupBox();
            this.clientNameTextBox = new TextBox();
            this.clientPortTextBox = new TextBox();
            this.clientPasswordTextBox = new TextBox();
            this.clientNameLabel = new Label();
            this.clientPortLabel = new Label();
            this.clientPasswordLabel = new Label();
            this.modeGroup = new GroupBox();
            this.modeCombo = new ComboBox();
            this.formatCombo = new ComboBox();
            this.levelCombo = new ComboBox();
            this.modeLabel = new Label();
            this.formatLabel = new Label();
            this.levelLabel = new Label();
            this.advancedTab = new TabPage();
            this.loggingGroup = new GroupBox();
            this.enableLoggingCheck = new CheckBox();
            this.autoUpdateGroup = new GroupBox();
            this.autoUpdateCheckBox = new CheckBox();
            this.cacheGroup2 = new GroupBox();
            this.cacheModeComboBox = new ComboBox();
            this.cacheSizeComboBox = new ComboBox();
            this.cacheEnabledCheckBox = new CheckBox();
            this.cacheTypeComboBox = new ComboBox();
            this.cacheModeLabel = new Label();
            this.cacheSizeLabel2 = new Label();
            this.cacheTypeLabel = new Label();
            this.cacheTimeoutTextBox = new TextBox();
            this.cacheTimeoutLabel = new Label();
            this.cacheGroup = new GroupBox();
            this.cacheSizeLabel = new Label();
            this.cacheSizeCombo = new ComboBox();
            this.cacheRetentionCombo = new ComboBox();
            this.cacheRetentionLabel = new Label();
            this.aboutTab = new TabPage();
            this.aboutLabel = new Label();
            this.aboutLink1 = new LinkLabel();
            this.aboutLink2 = new LinkLabel();
            this.aboutCombo = new ComboBox();
            this.aboutLabel2 = new Label();
            this.aboutLabel3 = new Label();
            this.aboutLink3 = new LinkLabel();
            this.copyrightLabel = new Label();
            this.aboutLabel5 = new Label();
            this.aboutLabel6 = new Label();
            this.logoPictureBox = new PictureBox();
            this.applyButton = new Button();
            this.applyButton2 = new Button();
            this.commandButton3 = new Button();
            this.cancelButton = new Button();
            // Layout is suspended on the form and on every container before children are added, so
            // that adding controls and applying sizes does not relayout on each step. The matching
            // ResumeLayout calls at the end let layout run once.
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
            ((System.ComponentModel.ISupportInitialize)this.logoPictureBox).BeginInit();
            this.SuspendLayout();
            // Tabs appear in the order they are added: general, advanced, then about.
            // SelectedIndex 0 opens the dialog on the general tab.
            this.mainTabs.Controls.Add((Control)this.generalTab);
            this.mainTabs.Controls.Add((Control)this.advancedTab);
            this.mainTabs.Controls.Add((Control)this.aboutTab);
            // Resource keys and Name strings such as "tabControl1" differ from the field names.
            // They must stay equal to the entries in the resource file, or the control loses its
            // stored text and layout.
            componentResourceManager.ApplyResources((object)this.mainTabs, "tabControl1");
            this.mainTabs.Name = "tabControl1";
            this.mainTabs.SelectedIndex = 0;
            this.generalTab.Controls.Add((Control)this.hostGroup);
            this.generalTab.Controls.Add((Control)this.authGroup);
            this.generalTab.Controls.Add((Control)this.modeGroup);
            componentResourceManager.ApplyResources((object)this.generalTab, "tabPage1");
            this.generalTab.Name = "tabPage1";
            this.generalTab.UseVisualStyleBackColor = true;
            // Holds three numeric boxes. Load and SaveSettings map hostTextBox to RowGapFactor,
            // identityBox2 to AlignmentTolerance and identityBox3 to MinLength.
            this.hostGroup.Controls.Add((Control)this.hostTextBox);
            this.hostGroup.Controls.Add((Control)this.identityBox2);
            this.hostGroup.Controls.Add((Control)this.identityBox3);
            this.hostGroup.Controls.Add((Control)this.hostLabel);
            this.hostGroup.Controls.Add((Control)this.identityLabel2);
            this.hostGroup.Controls.Add((Control)this.identityLabel3);
            componentResourceManager.ApplyResources((object)this.hostGroup, "groupBox7");
            this.hostGroup.Name = "groupBox7";
            this.hostGroup.TabStop = false;
            componentResourceManager.ApplyResources((object)this.hostTextBox, "textBox4");
            this.hostTextBox.Name = "textBox4";
            // Each numeric box gets two handlers. TextChanged enables commandButton3, and
            // Validating refuses any text that IsDistance rejects.
            this.hostTextBox.TextChanged += new EventHandler(this.hostTextBox_TextChanged);
            this.hostTextBox.Validating += new CancelEventHandler(this.hostTextBox_Validating);
            componentResourceManager.ApplyResources((object)this.identityBox2, "textBox3");
            this.identityBox2.Name = "textBox3";
            this.identityBox2.TextChanged += new EventHandler(this.identityBox2_TextChanged);
            this.identityBox2.Validating += new CancelEventHandler(this.identityBox2_Validating);
            componentResourceManager.ApplyResources((object)this.identityBox3, "textBox2");
            this.identityBox3.Name = "textBox2";
            this.identityBox3.TextChanged += new EventHandler(this.identityBox3_TextChanged);
            this.identityBox3.Validating += new CancelEventHandler(this.identityBox3_Validating);
            componentResourceManager.ApplyResources((object)this.hostLabel, "label11");
            this.hostLabel.Name = "label11";
            componentResourceManager.ApplyResources((object)this.identityLabel2, "label10");
            this.identityLabel2.Name = "label10";
            componentResourceManager.ApplyResources((object)this.identityLabel3, "label9");
            this.identityLabel3.Name = "label9";
            // In Load and SaveSettings, clientNameTextBox carries Separator and clientPortTextBox
            // carries WidthFactor.
            this.authGroup.Controls.Add((Control)this.clientNameTextBox);
            this.authGroup.Controls.Add((Control)this.clientPortTextBox);
            this.authGroup.Controls.Add((Control)this.clientPasswordTextBox);
            this.authGroup.Controls.Add((Control)this.clientNameLabel);
            this.authGroup.Controls.Add((Control)this.clientPortLabel);
            this.authGroup.Controls.Add((Control)this.clientPasswordLabel);
            componentResourceManager.ApplyResources((object)this.authGroup, "groupBox2");
            this.authGroup.Name = "groupBox2";
            this.authGroup.TabStop = false;
            // Has no Validating handler, so any text, including an empty one, is saved as the
            // separator.
            componentResourceManager.ApplyResources((object)this.clientNameTextBox, "textBox7");
            this.clientNameTextBox.Name = "textBox7";
            componentResourceManager.ApplyResources((object)this.clientPortTextBox, "textBox6");
            this.clientPortTextBox.Name = "textBox6";
            // Validated like the hostGroup boxes, so WidthFactor must also be a point-written
            // number not below zero.
            this.clientPortTextBox.TextChanged += new EventHandler(this.clientPortTextBox_TextChanged);
            this.clientPortTextBox.Validating += new CancelEventHandler(this.clientPortTextBox_Validating);
            componentResourceManager.ApplyResources((object)this.clientPasswordTextBox, "textBox5");
            this.clientPasswordTextBox.Name = "textBox5";
            componentResourceManager.ApplyResources((object)this.clientNameLabel, "label6");
            this.clientNameLabel.Name = "label6";
            componentResourceManager.ApplyResources((object)this.clientPortLabel, "label5");
            this.clientPortLabel.Name = "label5";
            componentResourceManager.ApplyResources((object)this.clientPasswordLabel, "label4");
            this.clientPasswordLabel.Name = "label4";
            this.modeGroup.Controls.Add((Control)this.modeCombo);
            this.modeGroup.Controls.Add((Control)this.formatCombo);
            this.modeGroup.Controls.Add((Control)this.levelCombo);
            this.modeGroup.Controls.Add((Control)this.modeLabel);
            this.modeGroup.Controls.Add((Control)this.formatLabel);
            this.modeGroup.Controls.Add((Control)this.levelLabel);
            componentResourceManager.ApplyResources((object)this.modeGroup, "groupBox1");
            this.modeGroup.Name = "groupBox1";
            this.modeGroup.TabStop = false;
            // DropDownList lets the user pick only a listed entry, so SelectedIndex is the only
            // value Load and SaveSettings exchange. The number of items added sets the valid index
            // range.
            this.modeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.modeCombo.FormattingEnabled = true;
            // Two items, so the Target value that Load assigns as an index must be 0 or 1.
            this.modeCombo.Items.AddRange(new object[2]
            {
        (object) componentResourceManager.GetString("comboBox8.Items0"),
        (object) componentResourceManager.GetString("comboBox8.Items1")
            });
            componentResourceManager.ApplyResources((object)this.modeCombo, "comboBox8");
            this.modeCombo.Name = "comboBox8";
            this.formatCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.formatCombo.FormattingEnabled = true;
            // Two items hold CurrentDrawingMode, so its value must be 0 or 1.
            this.formatCombo.Items.AddRange(new object[2]
            {
        (object) componentResourceManager.GetString("comboBox7.Items0"),
        (object) componentResourceManager.GetString("comboBox7.Items1")
            });
            componentResourceManager.ApplyResources((object)this.formatCombo, "comboBox7");
            this.formatCombo.Name = "comboBox7";
            this.levelCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.levelCombo.FormattingEnabled = true;
            // Three items hold the integer TextFormat, so Load needs a value from 0 to 2.
            this.levelCombo.Items.AddRange(new object[3]
            {
        (object) componentResourceManager.GetString("comboBox6.Items0"),
        (object) componentResourceManager.GetString("comboBox6.Items1"),
        (object) componentResourceManager.GetString("comboBox6.Items2")
            });
            componentResourceManager.ApplyResources((object)this.levelCombo, "comboBox6");
            this.levelCombo.Name = "comboBox6";
            componentResourceManager.ApplyResources((object)this.modeLabel, "label3");
            this.modeLabel.Name = "label3";
            componentResourceManager.ApplyResources((object)this.formatLabel, "label2");
            this.formatLabel.Name = "label2";
            componentResourceManager.ApplyResources((object)this.levelLabel, "label1");
            this.levelLabel.Name = "label1";
            this.advancedTab.Controls.Add((Control)this.loggingGroup);
            this.advancedTab.Controls.Add((Control)this.autoUpdateGroup);
            this.advancedTab.Controls.Add((Control)this.cacheGroup2);
            this.advancedTab.Controls.Add((Control)this.cacheGroup);
            componentResourceManager.ApplyResources((object)this.advancedTab, "tabPage2");
            this.advancedTab.Name = "tabPage2";
            this.advancedTab.UseVisualStyleBackColor = true;
            // The checkbox mirrors ReportEnabled.
            this.loggingGroup.Controls.Add((Control)this.enableLoggingCheck);
            componentResourceManager.ApplyResources((object)this.loggingGroup, "groupBox4");
            this.loggingGroup.Name = "groupBox4";
            this.loggingGroup.TabStop = false;
            componentResourceManager.ApplyResources((object)this.enableLoggingCheck, "checkBox2");
            this.enableLoggingCheck.Name = "checkBox2";
            this.enableLoggingCheck.UseVisualStyleBackColor = true;
            this.autoUpdateGroup.Controls.Add((Control)this.autoUpdateCheckBox);
            componentResourceManager.ApplyResources((object)this.autoUpdateGroup, "groupBox5");
            this.autoUpdateGroup.Name = "groupBox5";
            this.autoUpdateGroup.TabStop = false;
            componentResourceManager.ApplyResources((object)this.autoUpdateCheckBox, "checkBox3");
            this.autoUpdateCheckBox.Name = "checkBox3";
            this.autoUpdateCheckBox.UseVisualStyleBackColor = true;
            this.cacheGroup2.Controls.Add((Control)this.cacheModeComboBox);
            this.cacheGroup2.Controls.Add((Control)this.cacheSizeComboBox);
            this.cacheGroup2.Controls.Add((Control)this.cacheEnabledCheckBox);
            this.cacheGroup2.Controls.Add((Control)this.cacheTypeComboBox);
            this.cacheGroup2.Controls.Add((Control)this.cacheModeLabel);
            this.cacheGroup2.Controls.Add((Control)this.cacheSizeLabel2);
            this.cacheGroup2.Controls.Add((Control)this.cacheTypeLabel);
            this.cacheGroup2.Controls.Add((Control)this.cacheTimeoutTextBox);
            this.cacheGroup2.Controls.Add((Control)this.cacheTimeoutLabel);
            componentResourceManager.ApplyResources((object)this.cacheGroup2, "groupBox6");
            this.cacheGroup2.Name = "groupBox6";
            this.cacheGroup2.TabStop = false;
            this.cacheModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cacheModeComboBox.FormattingEnabled = true;
            // Four items hold HAlign, so the valid indexes are 0 to 3. SaveSettings casts the
            // index straight to HorizontalAlign, so the item order must follow the enum order.
            this.cacheModeComboBox.Items.AddRange(new object[4]
            {
        (object) componentResourceManager.GetString("cbBorderWidth.Items0"),
        (object) componentResourceManager.GetString("cbBorderWidth.Items1"),
        (object) componentResourceManager.GetString("cbBorderWidth.Items2"),
        (object) componentResourceManager.GetString("cbBorderWidth.Items3")
            });
            componentResourceManager.ApplyResources((object)this.cacheModeComboBox, "cbBorderWidth");
            this.cacheModeComboBox.Name = "cbBorderWidth";
            this.cacheSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cacheSizeComboBox.FormattingEnabled = true;
            // Three items hold VAlign, indexes 0 to 2, cast to VerticalAlign on save.
            this.cacheSizeComboBox.Items.AddRange(new object[3]
            {
        (object) componentResourceManager.GetString("cbBorderLine.Items0"),
        (object) componentResourceManager.GetString("cbBorderLine.Items1"),
        (object) componentResourceManager.GetString("cbBorderLine.Items2")
            });
            componentResourceManager.ApplyResources((object)this.cacheSizeComboBox, "cbBorderLine");
            this.cacheSizeComboBox.Name = "cbBorderLine";
            componentResourceManager.ApplyResources((object)this.cacheEnabledCheckBox, "chkBorderShow");
            // This checked default is visible only until Load overwrites it with DrawBorders.
            this.cacheEnabledCheckBox.Checked = true;
            this.cacheEnabledCheckBox.CheckState = CheckState.Checked;
            this.cacheEnabledCheckBox.Name = "chkBorderShow";
            this.cacheEnabledCheckBox.UseVisualStyleBackColor = true;
            this.cacheTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cacheTypeComboBox.FormattingEnabled = true;
            this.cacheTypeComboBox.Items.AddRange(new object[3]
            {
        (object) componentResourceManager.GetString("cbJaggedLine.Items0"),
        (object) componentResourceManager.GetString("cbJaggedLine.Items1"),
        (object) componentResourceManager.GetString("cbJaggedLine.Items2")
            });
            // Not read by Load or SaveSettings.
            componentResourceManager.ApplyResources((object)this.cacheTypeComboBox, "cbJaggedLine");
            this.cacheTypeComboBox.Name = "cbJaggedLine";
            componentResourceManager.ApplyResources((object)this.cacheModeLabel, "label14");
            this.cacheModeLabel.Name = "label14";
            componentResourceManager.ApplyResources((object)this.cacheSizeLabel2, "label13");
            this.cacheSizeLabel2.Name = "label13";
            componentResourceManager.ApplyResources((object)this.cacheTypeLabel, "label12");
            this.cacheTypeLabel.Name = "label12";
            componentResourceManager.ApplyResources((object)this.cacheTimeoutTextBox, "cbJaggedHeight");
            this.cacheTimeoutTextBox.Name = "cbJaggedHeight";
            componentResourceManager.ApplyResources((object)this.cacheTimeoutLabel, "label7");
            this.cacheTimeoutLabel.Name = "label7";
            this.cacheGroup.Controls.Add((Control)this.cacheSizeLabel);
            this.cacheGroup.Controls.Add((Control)this.cacheSizeCombo);
            this.cacheGroup.Controls.Add((Control)this.cacheRetentionCombo);
            this.cacheGroup.Controls.Add((Control)this.cacheRetentionLabel);
            componentResourceManager.ApplyResources((object)this.cacheGroup, "groupBox3");
            this.cacheGroup.Name = "groupBox3";
            this.cacheGroup.TabStop = false;
            componentResourceManager.ApplyResources((object)this.cacheSizeLabel, "label16");
            this.cacheSizeLabel.Name = "label16";
            this.cacheSizeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            // A drop-down width of 137 lets entries longer than the box show in full. Its three
            // items hold Mode (ExcelMode).
            this.cacheSizeCombo.DropDownWidth = 137;
            this.cacheSizeCombo.Items.AddRange(new object[3]
            {
        (object) componentResourceManager.GetString("cbCategory.Items0"),
        (object) componentResourceManager.GetString("cbCategory.Items1"),
        (object) componentResourceManager.GetString("cbCategory.Items2")
            });
            componentResourceManager.ApplyResources((object)this.cacheSizeCombo, "cbCategory");
            this.cacheSizeCombo.Name = "cbCategory";
            this.cacheRetentionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            // Its three items hold Append (AppendAxis), shown in a drop-down 245 wide.
            this.cacheRetentionCombo.DropDownWidth = 245;
            this.cacheRetentionCombo.Items.AddRange(new object[3]
            {
        (object) componentResourceManager.GetString("cbMode.Items0"),
        (object) componentResourceManager.GetString("cbMode.Items1"),
        (object) componentResourceManager.GetString("cbMode.Items2")
            });
            componentResourceManager.ApplyResources((object)this.cacheRetentionCombo, "cbMode");
            this.cacheRetentionCombo.Name = "cbMode";
            componentResourceManager.ApplyResources((object)this.cacheRetentionLabel, "label15");
            this.cacheRetentionLabel.Name = "label15";
            this.aboutTab.Controls.Add((Control)this.aboutLabel);
            this.aboutTab.Controls.Add((Control)this.aboutLink1);
            this.aboutTab.Controls.Add((Control)this.aboutLink2);
            this.aboutTab.Controls.Add((Control)this.aboutCombo);
            this.aboutTab.Controls.Add((Control)this.aboutLabel2);
            this.aboutTab.Controls.Add((Control)this.aboutLabel3);
            this.aboutTab.Controls.Add((Control)this.aboutLink3);
            this.aboutTab.Controls.Add((Control)this.copyrightLabel);
            this.aboutTab.Controls.Add((Control)this.aboutLabel5);
            this.aboutTab.Controls.Add((Control)this.aboutLabel6);
            this.aboutTab.Controls.Add((Control)this.logoPictureBox);
            componentResourceManager.ApplyResources((object)this.aboutTab, "tabPage3");
            this.aboutTab.Name = "tabPage3";
            this.aboutTab.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources((object)this.aboutLabel, "label40");
            this.aboutLabel.Name = "label40";
            componentResourceManager.ApplyResources((object)this.aboutLink1, "linkLabel2");
            this.aboutLink1.Name = "linkLabel2";
            this.aboutLink1.TabStop = true;
            // Each of the three link labels opens its own Text through the shell when it is
            // clicked; see the handlers further down.
            this.aboutLink1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.aboutLink1_LinkClicked);
            componentResourceManager.ApplyResources((object)this.aboutLink2, "linkLabel1");
            this.aboutLink2.Name = "linkLabel1";
            this.aboutLink2.TabStop = true;
            this.aboutLink2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.aboutLink2_LinkClicked);
            this.aboutCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.aboutCombo.FormattingEnabled = true;
            this.aboutCombo.Items.AddRange(new object[2]
            {
        (object) componentResourceManager.GetString("cbIDID.Items0"),
        (object) componentResourceManager.GetString("cbIDID.Items1")
            });
            componentResourceManager.ApplyResources((object)this.aboutCombo, "cbIDID");
            this.aboutCombo.Name = "cbIDID";
            // A change of selection here only enables commandButton3, like an edit in a numeric
            // box.
            this.aboutCombo.SelectedIndexChanged += new EventHandler(this.aboutCombo_SelectedIndexChanged);
            componentResourceManager.ApplyResources((object)this.aboutLabel2, "label18");
            this.aboutLabel2.Name = "label18";
            componentResourceManager.ApplyResources((object)this.aboutLabel3, "label17");
            this.aboutLabel3.Name = "label17";
            componentResourceManager.ApplyResources((object)this.aboutLink3, "linkLabel3");
            this.aboutLink3.Name = "linkLabel3";
            this.aboutLink3.TabStop = true;
            this.aboutLink3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.aboutLink3_LinkClicked);
            componentResourceManager.ApplyResources((object)this.copyrightLabel, "label23");
            this.copyrightLabel.Name = "label23";
            componentResourceManager.ApplyResources((object)this.aboutLabel5, "label22");
            this.aboutLabel5.Name = "label22";
            componentResourceManager.ApplyResources((object)this.aboutLabel6, "label21");
            this.aboutLabel6.Name = "label21";
            // The logo bitmap comes from the project's Resources class rather than from this
            // form's resource entries.
            this.logoPictureBox.Image = (Image)Resources.GetBitmapResource();
            componentResourceManager.ApplyResources((object)this.logoPictureBox, "pictureBox1");
            this.logoPictureBox.Name = "pictureBox1";
            this.logoPictureBox.TabStop = false;
            // The bottom buttons work as follows. applyButton saves and closes with OK,
            // commandButton3 saves and stays open, applyButton2 closes with Abort, and
            // cancelButton closes with Cancel.
            componentResourceManager.ApplyResources((object)this.applyButton, "button1");
            this.applyButton.Name = "button1";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new EventHandler(this.applyButton_Click);
            componentResourceManager.ApplyResources((object)this.applyButton2, "button4");
            this.applyButton2.Name = "button4";
            this.applyButton2.UseVisualStyleBackColor = true;
            this.applyButton2.Click += new EventHandler(this.applyButton2_Click);
            componentResourceManager.ApplyResources((object)this.commandButton3, "button3");
            this.commandButton3.Name = "button3";
            this.commandButton3.UseVisualStyleBackColor = true;
            this.commandButton3.Click += new EventHandler(this.commandButton3_Click);
            componentResourceManager.ApplyResources((object)this.cancelButton, "button2");
            this.cancelButton.Name = "button2";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // The "$this" entries set the form's own stored properties, such as its caption and
            // size.
            componentResourceManager.ApplyResources((object)this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            // Controls added earlier sit above those added later in z-order, so the buttons stay
            // in front of the tab control.
            this.Controls.Add((Control)this.cancelButton);
            this.Controls.Add((Control)this.commandButton3);
            this.Controls.Add((Control)this.applyButton2);
            this.Controls.Add((Control)this.applyButton);
            this.Controls.Add((Control)this.mainTabs);
            // A fixed border with no maximize or minimize box keeps the dialog at the size its
            // resources give it.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HighlightFrm";
            this.FormClosing += new FormClosingEventHandler(this.OptionsForm_FormClosing);
            // Load runs when the form is first shown, which is after the TextChanged handlers
            // above are attached. That is why the text assignments in OptionsForm_Load enable
            // commandButton3 and the method has to disable it again.
            this.Load += new EventHandler(this.OptionsForm_Load);
            this.KeyDown += new KeyEventHandler(this.OptionsForm_KeyDown);
            // ResumeLayout(false) ends suspension without laying out at once. PerformLayout then
            // lays out each group's children a single time.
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
            ((System.ComponentModel.ISupportInitialize)this.logoPictureBox).EndInit();
            this.ResumeLayout(false);
        }

        public OptionsForm()
        {
            // All controls and handlers exist once this call returns. Values are not filled in
            // until the Load event.
            this.InitializeComponent3();
        }

        /// <summary>
        /// Shows the values the settings file holds; each edit of the dialog stands for one setting
        /// that MagicTable.SettingsLoader reads for the exporter.
        /// </summary>
        private void OptionsForm_Load(object sender, EventArgs e)
        {
            // Reloading first means the dialog shows what the file holds, not field values some
            // other code may have changed in memory.
            global::MagicTable.SettingsLoader.ReadSettings();
            // The invariant culture writes the decimal point as '.' whatever the user's locale.
            // For example, 0.25 shows as "0.25" rather than "0,25", which is the same form
            // IsDistance and SaveSettings parse.
            this.hostTextBox.Text = ExportOptions.RowGapFactor.ToString(CultureInfo.InvariantCulture);
            this.identityBox2.Text = ExportOptions.AlignmentTolerance.ToString(CultureInfo.InvariantCulture);
            this.identityBox3.Text = ExportOptions.MinLength.ToString(CultureInfo.InvariantCulture);
            // A single-line box cannot show a newline, so each newline is shown as the two
            // characters backslash and n. For example, a separator of one newline shows as "\n",
            // and SaveSettings turns it back into a newline.
            this.clientNameTextBox.Text = ExportOptions.Separator.Replace("\n", "\\n");
            this.clientPortTextBox.Text = ExportOptions.WidthFactor.ToString(CultureInfo.InvariantCulture);
            // Each enum is cast to an int and used as an index. A value outside the combo's item
            // count makes the SelectedIndex setter throw ArgumentOutOfRangeException, and the
            // dialog fails to load.
            this.modeCombo.SelectedIndex = (int)ExportOptions.Target;
            this.formatCombo.SelectedIndex = (int)ExportOptions.CurrentDrawingMode;
            this.levelCombo.SelectedIndex = ExportOptions.TextFormat;
            this.enableLoggingCheck.Checked = ExportOptions.ReportEnabled;
            this.cacheModeComboBox.SelectedIndex = (int)ExportOptions.HAlign;
            this.cacheSizeComboBox.SelectedIndex = (int)ExportOptions.VAlign;
            this.cacheEnabledCheckBox.Checked = ExportOptions.DrawBorders;
            this.cacheSizeCombo.SelectedIndex = (int)ExportOptions.Mode;
            this.cacheRetentionCombo.SelectedIndex = (int)ExportOptions.Append;
            // The Text assignments above raised TextChanged, which enabled this button. Turning it
            // off makes a freshly loaded dialog show no unsaved edits.
            this.commandButton3.Enabled = false;
        }

        /// <summary>
        /// A tolerance or distance is a number not below zero, written with a point as the
        /// settings file holds it.
        /// </summary>
        private static bool IsDistance(string text)
        {
            // NumberStyles.Float accepts leading and trailing spaces, a sign, a decimal point and
            // an exponent, but not a thousands separator. So "2.5" and "1e-3" (0.001) pass. "2,5"
            // fails to parse, "-1" fails the comparison, and an empty box fails to parse.
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value >= 0.0;
        }

        /// <summary>
        /// Any edit of a numeric box marks unsaved changes by enabling the Save button.
        /// SaveSettings and Load turn it off again.
        /// </summary>
        private void hostTextBox_TextChanged(object sender, EventArgs e) { this.commandButton3.Enabled = true; }
        private void identityBox2_TextChanged(object sender, EventArgs e) { this.commandButton3.Enabled = true; }
        private void identityBox3_TextChanged(object sender, EventArgs e) { this.commandButton3.Enabled = true; }
        private void clientPortTextBox_TextChanged(object sender, EventArgs e) { this.commandButton3.Enabled = true; }
        private void aboutCombo_SelectedIndexChanged(object sender, EventArgs e) { this.commandButton3.Enabled = true; }

        /// <summary>
        /// Setting Cancel keeps focus in the box while its text is refused. During
        /// ValidateChildren, it also makes that call return false, so nothing is saved.
        /// </summary>
        private void hostTextBox_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsDistance(this.hostTextBox.Text); }
        private void identityBox2_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsDistance(this.identityBox2.Text); }
        private void identityBox3_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsDistance(this.identityBox3.Text); }
        private void clientPortTextBox_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsDistance(this.clientPortTextBox.Text); }

        /// <summary>
        /// The link text, set from the resource entries, is handed to Process.Start, which opens it
        /// through the shell as a URL or path. Whatever Process.Start throws when the text cannot
        /// be opened is not caught in these handlers.
        /// </summary>
        private void aboutLink1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { System.Diagnostics.Process.Start(this.aboutLink1.Text); }
        private void aboutLink2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { System.Diagnostics.Process.Start(this.aboutLink2.Text); }
        private void aboutLink3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { System.Diagnostics.Process.Start(this.aboutLink3.Text); }

        /// <summary>
        /// OK saves, when every edit on every tab passes its check, and closes.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            // ValidationConstraints.None validates every child control, including those on tabs
            // that are not showing. One refused numeric box therefore blocks the save and keeps
            // the dialog open.
            if (this.ValidateChildren(ValidationConstraints.None))
            {
                // The settings are written before DialogResult becomes OK, so a caller that sees
                // OK knows the write call has already run.
                this.SaveSettings();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Save keeps the dialog open.
        /// </summary>
        private void commandButton3_Click(object sender, EventArgs e)
        {
            // This runs the same checks as OK. On success the settings are written and the button
            // is disabled, and on failure nothing changes.
            if (this.ValidateChildren(ValidationConstraints.None))
            {
                this.SaveSettings();
            }
        }

        /// <summary>
        /// Closes without writing. Abort lets a caller tell this button apart from Cancel, though
        /// anything already written with Save stays in the file.
        /// </summary>
        private void applyButton2_Click(object sender, EventArgs e)
        {
            // On a dialog shown modally, setting DialogResult is what the caller receives from
            // ShowDialog.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Nothing is written here. Edits made since the last Save are dropped with the form.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Closing without OK keeps the file as it is, so a refused edit does not hold the dialog open.
        /// </summary>
        private void OptionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the focused box fails validation, WinForms sets Cancel to true before
            // FormClosing runs. Clearing it lets Cancel, Abort, Escape or the title-bar close
            // button shut the dialog even while a refused number is typed.
            e.Cancel = false;
        }

        private void OptionsForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape is routed through cancelButton's Click handler, so it gives the same Cancel
            // result as clicking the button.
            if (e.KeyCode == Keys.Escape)
            {
                this.cancelButton.PerformClick();
            }
        }

        /// <summary>
        /// Writes every edit to the settings file and reads the settings back from it.
        /// </summary>
        private void SaveSettings()
        {
            // Text is parsed with the same invariant culture that Load used to format it. Every
            // text that passed IsDistance converts here, so ValidateChildren must have succeeded
            // before this method is called.
            CultureInfo c = CultureInfo.InvariantCulture;
            ExportOptions.RowGapFactor = Convert.ToDouble(this.hostTextBox.Text, c);
            ExportOptions.AlignmentTolerance = Convert.ToDouble(this.identityBox2.Text, c);
            ExportOptions.MinLength = Convert.ToDouble(this.identityBox3.Text, c);
            // This reverses the escape made in Load: each backslash-n pair becomes a newline. A
            // user who types those two characters therefore always gets a newline, never a literal
            // backslash.
            ExportOptions.Separator = this.clientNameTextBox.Text.Replace("\\n", "\n");
            ExportOptions.WidthFactor = Convert.ToDouble(this.clientPortTextBox.Text, c);
            // Each selected index becomes the matching enum value by position, so item 0 maps to
            // the enum's value 0. Because Load selected an entry in every combo, no index here is
            // -1.
            ExportOptions.Target = (ExportOptions.OutputTarget)this.modeCombo.SelectedIndex;
            ExportOptions.CurrentDrawingMode = (ExportOptions.DrawingMode)this.formatCombo.SelectedIndex;
            ExportOptions.TextFormat = this.levelCombo.SelectedIndex;
            ExportOptions.ReportEnabled = this.enableLoggingCheck.Checked;
            ExportOptions.HAlign = (ExportOptions.HorizontalAlign)this.cacheModeComboBox.SelectedIndex;
            ExportOptions.VAlign = (ExportOptions.VerticalAlign)this.cacheSizeComboBox.SelectedIndex;
            ExportOptions.DrawBorders = this.cacheEnabledCheckBox.Checked;
            ExportOptions.Mode = (ExportOptions.ExcelMode)this.cacheSizeCombo.SelectedIndex;
            ExportOptions.Append = (ExportOptions.AppendAxis)this.cacheRetentionCombo.SelectedIndex;
            // Writing and then reading the file back leaves the static fields holding exactly what
            // the file now stores, the same state a later Load would see.
            global::MagicTable.SettingsLoader.WriteSettings();
            global::MagicTable.SettingsLoader.ReadSettings();
            // All edits are now stored, so the Save button is turned off until the next
            // TextChanged or selection change.
            this.commandButton3.Enabled = false;
        }
    }
}
