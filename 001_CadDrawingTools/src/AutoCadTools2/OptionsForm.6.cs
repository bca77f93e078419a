/*
 * Builds and runs a modal options dialog inside AutoCAD and adds two static drawing helpers. The
 * constructor calls InitializeComponent4, which creates four group boxes of controls, sets their
 * captions and names from FeatureFlags.FeatureGate.GetText and wires their events, but only while
 * gate 6788 is enabled. Each text box clears its ErrorProvider mark when edited and checks its
 * content on Validating through Refuse. The export button closes with OK only when every enabled
 * child passes validation, while the cancel button or Escape closes with Cancel. DrawCircleOnLayer
 * and DrawOffsetPolyline2 each sit behind their own gate and add entities to model space inside a
 * single transaction.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using System.ComponentModel;
using System.ServiceModel.Security;
using System.Management;
using System.Net.NetworkInformation;
using System.Drawing;

namespace AutoCadTools2
{
    public partial class OptionsForm : Form
    {
        public void InitializeComponent4()
        {
            // Every control, handler and layout step is inside this gate. When it is off, the
            // constructor returns with every control field still null and no event wired.
            if (FeatureFlags.FeatureGate.IsEnabled(6788))
            {
                Components = new Container();
                PrimaryGroup = new GroupBox();
                BrowseSourceButton = new Button();
                AmountTextBox = new TextBox();
                AltRadio = new RadioButton();
                DefaultRadio = new RadioButton();
                ChoicesGroup = new GroupBox();
                IncludeSettingsCheck = new CheckBox();
                IncludeLayersCheck = new CheckBox();
                EnableLoggingCheckBox = new CheckBox();
                NoteLabel = new Label();
                FilterTextBox = new TextBox();
                BrowseButton = new Button();
                BrowseFolderButton = new Button();
                FirstChoiceRadio = new RadioButton();
                ExportModeRadio = new RadioButton();
                DetailsGroup = new GroupBox();
                OutputPathLabel = new Label();
                DescriptionLabel = new Label();
                DetailLabel = new Label();
                NameTextBox = new TextBox();
                DetailTextBox = new TextBox();
                DescriptionTextBox = new TextBox();
                ExportButton = new Button();
                DeleteViewButton = new Button();
                HelpLink = new LinkLabel();
                OpenDialog = new OpenFileDialog();
                // The container passed here registers the ErrorProvider with Components, so the
                // provider belongs to the same container as the form's other components.
                ValidationErrors = new ErrorProvider(Components);
                FolderDialog = new FolderBrowserDialog();
                SaveDialog = new SaveFileDialog();
                FormatGroup = new GroupBox();
                FormatLabel = new Label();
                FormatComboBox = new ComboBox();
                ComboLabel = new Label();

                // Layout is suspended on each group and on the form before their properties are
                // set, so the many Location and Size assignments do not each trigger a layout
                // pass. The matching ResumeLayout calls at the end undo these in the same groups.
                PrimaryGroup.SuspendLayout();
                ChoicesGroup.SuspendLayout();
                DetailsGroup.SuspendLayout();
                ((ISupportInitialize)ValidationErrors).BeginInit();
                FormatGroup.SuspendLayout();
                SuspendLayout();

                // PrimaryGroup
                PrimaryGroup.Controls.Add(BrowseSourceButton);
                // Controls added to a group become its children, so their Location values are
                // measured from the group's corner and not from the form's.
                PrimaryGroup.Controls.Add(AmountTextBox);
                PrimaryGroup.Controls.Add(AltRadio);
                PrimaryGroup.Controls.Add(DefaultRadio);
                PrimaryGroup.Location = new Point(157, 27);
                // The control's Name is whatever GetText returns for this key; no literal name is
                // used anywhere in this setup.
                PrimaryGroup.Name = FeatureFlags.FeatureGate.GetText(1268);
                PrimaryGroup.Size = new Size(400, 254);
                PrimaryGroup.TabIndex = 196;
                PrimaryGroup.TabStop = false;
                // The group's caption also serves as the command-line prompt in
                // BrowseSourceButton_Click and as the error message for AmountTextBox.
                PrimaryGroup.Text = PrimaryGroupText();

                // BrowseSourceButton
                BrowseSourceButton.Location = new Point(108, 32);
                BrowseSourceButton.Name = FeatureFlags.FeatureGate.GetText(1336);
                BrowseSourceButton.Size = new Size(107, 12);
                BrowseSourceButton.TabIndex = 142;
                BrowseSourceButton.Text = BrowseSourceButtonText();
                BrowseSourceButton.UseVisualStyleBackColor = true;
                // The Click handler switches to the drawing editor and writes two picked corners
                // into AmountTextBox.
                BrowseSourceButton.Click += BrowseSourceButton_Click;

                // AmountTextBox
                AmountTextBox.Location = new Point(13, 84);
                AmountTextBox.Name = FeatureFlags.FeatureGate.GetText(1352);
                AmountTextBox.Size = new Size(177, 247);
                AmountTextBox.TabIndex = 115;
                // AmountTextBox_Validating expects this starting text to parse as x,y;x,y, but
                // only while the box is enabled. DefaultRadio starts checked, so Load disables the
                // box.
                AmountTextBox.Text = AmountText();
                AmountTextBox.TextChanged += AmountTextBox_TextChanged;
                // TextChanged clears the error mark and Validating checks the two-corner format;
                // the same pair of handlers is attached to each text box below.
                AmountTextBox.Validating += AmountTextBox_Validating;

                // AltRadio
                AltRadio.AutoSize = true;
                AltRadio.Location = new Point(12, 48);
                AltRadio.Name = FeatureFlags.FeatureGate.GetText(1436);
                AltRadio.Size = new Size(23, 97);
                AltRadio.TabIndex = 168;
                AltRadio.Text = AltRadioText();
                AltRadio.UseVisualStyleBackColor = true;

                // DefaultRadio
                DefaultRadio.AutoSize = true;
                // Checked is set before the CheckedChanged handler is attached, so no event fires
                // here. OptionsForm_Load calls the handler once to bring the enabled states in
                // line with this value.
                DefaultRadio.Checked = true;
                DefaultRadio.Location = new Point(118, 41);
                DefaultRadio.Name = FeatureFlags.FeatureGate.GetText(1452);
                DefaultRadio.Size = new Size(245, 209);
                DefaultRadio.TabIndex = 150;
                DefaultRadio.TabStop = true;
                DefaultRadio.Text = DefaultRadioText();
                DefaultRadio.UseVisualStyleBackColor = true;
                // AltRadio shares PrimaryGroup with this radio, so checking AltRadio unchecks this
                // one and this handler runs as well. That is why only one of the pair needs a
                // handler.
                DefaultRadio.CheckedChanged += DefaultRadio_CheckedChanged;

                // ChoicesGroup
                ChoicesGroup.Controls.Add(IncludeSettingsCheck);
                ChoicesGroup.Controls.Add(IncludeLayersCheck);
                ChoicesGroup.Controls.Add(EnableLoggingCheckBox);
                ChoicesGroup.Controls.Add(NoteLabel);
                ChoicesGroup.Controls.Add(FilterTextBox);
                ChoicesGroup.Controls.Add(BrowseButton);
                ChoicesGroup.Controls.Add(BrowseFolderButton);
                ChoicesGroup.Controls.Add(FirstChoiceRadio);
                ChoicesGroup.Controls.Add(ExportModeRadio);
                ChoicesGroup.Location = new Point(177, 143);
                ChoicesGroup.Name = FeatureFlags.FeatureGate.GetText(1536);
                ChoicesGroup.Size = new Size(403, 96);
                ChoicesGroup.TabIndex = 123;
                ChoicesGroup.TabStop = false;
                ChoicesGroup.Text = ChoicesGroupText();

                // IncludeSettingsCheck
                IncludeSettingsCheck.AutoSize = true;
                // Load does not call this checkbox's handler. EnableLoggingCheckBox starts
                // enabled, which matches this box starting checked.
                IncludeSettingsCheck.Checked = true;
                IncludeSettingsCheck.CheckState = CheckState.Checked;
                IncludeSettingsCheck.Location = new Point(70, 217);
                IncludeSettingsCheck.Name = FeatureFlags.FeatureGate.GetText(1620);
                IncludeSettingsCheck.Size = new Size(105, 212);
                IncludeSettingsCheck.TabIndex = 71;
                IncludeSettingsCheck.Text = IncludeSettingsText();
                IncludeSettingsCheck.UseVisualStyleBackColor = true;
                // Unchecking this box disables EnableLoggingCheckBox, which then drops out of
                // ValidateChildren(Enabled) in ExportButton_Click.
                IncludeSettingsCheck.CheckedChanged += IncludeSettingsCheck_CheckedChanged;

                // IncludeLayersCheck
                IncludeLayersCheck.AutoSize = true;
                // NoteLabel starts enabled, which matches this box starting checked; the handler
                // keeps the two in step after that.
                IncludeLayersCheck.Checked = true;
                IncludeLayersCheck.CheckState = CheckState.Checked;
                IncludeLayersCheck.Location = new Point(127, 250);
                IncludeLayersCheck.Name = FeatureFlags.FeatureGate.GetText(1704);
                IncludeLayersCheck.Size = new Size(21, 170);
                IncludeLayersCheck.TabIndex = 171;
                IncludeLayersCheck.Text = DecodeUtf8Short();
                IncludeLayersCheck.UseVisualStyleBackColor = true;
                IncludeLayersCheck.CheckedChanged += IncludeLayersCheck_CheckedChanged;

                // EnableLoggingCheckBox
                EnableLoggingCheckBox.AutoSize = true;
                EnableLoggingCheckBox.Location = new Point(18, 184);
                EnableLoggingCheckBox.Name = FeatureFlags.FeatureGate.GetText(1720);
                EnableLoggingCheckBox.Size = new Size(170, 145);
                EnableLoggingCheckBox.TabIndex = 41;
                EnableLoggingCheckBox.Text = EnableLoggingText();
                EnableLoggingCheckBox.UseVisualStyleBackColor = true;

                // NoteLabel
                NoteLabel.AutoSize = true;
                NoteLabel.Location = new Point(53, 155);
                NoteLabel.Name = FeatureFlags.FeatureGate.GetText(1788);
                NoteLabel.Size = new Size(181, 206);
                NoteLabel.TabIndex = 61;
                NoteLabel.Text = NoteText();

                // FilterTextBox
                FilterTextBox.Location = new Point(1, 134);
                FilterTextBox.Name = FeatureFlags.FeatureGate.GetText(1806);
                FilterTextBox.Size = new Size(186, 121);
                FilterTextBox.TabIndex = 136;
                FilterTextBox.Text = FilterText();
                // Both browse buttons write into this box: a ';'-joined list of files from
                // BrowseButton, or one folder path from BrowseFolderButton.
                FilterTextBox.TextChanged += FilterTextBox_TextChanged;
                FilterTextBox.Validating += FilterTextBox_Validating;

                // BrowseButton
                BrowseButton.Location = new Point(155, 119);
                BrowseButton.Name = FeatureFlags.FeatureGate.GetText(1824);
                BrowseButton.Size = new Size(78, 212);
                BrowseButton.TabIndex = 90;
                BrowseButton.Text = BrowseButtonText();
                BrowseButton.UseVisualStyleBackColor = true;
                BrowseButton.Click += BrowseButton_Click;

                // BrowseFolderButton
                BrowseFolderButton.Location = new Point(254, 97);
                BrowseFolderButton.Name = FeatureFlags.FeatureGate.GetText(1842);
                BrowseFolderButton.Size = new Size(244, 55);
                BrowseFolderButton.TabIndex = 178;
                BrowseFolderButton.Text = BrowseFolderButtonText();
                BrowseFolderButton.UseVisualStyleBackColor = true;
                // Only one of BrowseButton and BrowseFolderButton is enabled after Load, chosen by
                // ExportModeRadio.
                BrowseFolderButton.Click += BrowseFolderButton_Click;

                // FirstChoiceRadio
                FirstChoiceRadio.AutoSize = true;
                FirstChoiceRadio.Location = new Point(153, 209);
                FirstChoiceRadio.Name = FeatureFlags.FeatureGate.GetText(1928);
                FirstChoiceRadio.Size = new Size(116, 100);
                FirstChoiceRadio.TabIndex = 58;
                FirstChoiceRadio.TabStop = true;
                FirstChoiceRadio.Text = LoadUtf7KeywordText();
                FirstChoiceRadio.UseVisualStyleBackColor = true;

                // ExportModeRadio
                ExportModeRadio.AutoSize = true;
                // ExportModeRadio starts checked, so file picking is enabled and folder picking is
                // disabled once Load runs its handler.
                ExportModeRadio.Checked = true;
                ExportModeRadio.Location = new Point(17, 28);
                ExportModeRadio.Name = FeatureFlags.FeatureGate.GetText(1946);
                ExportModeRadio.Size = new Size(108, 181);
                ExportModeRadio.TabIndex = 150;
                ExportModeRadio.TabStop = true;
                ExportModeRadio.Text = ExportModeText();
                ExportModeRadio.UseVisualStyleBackColor = true;
                // FirstChoiceRadio has no handler of its own. Checking it unchecks this radio in
                // the same group, which raises this CheckedChanged and flips the browse buttons.
                ExportModeRadio.CheckedChanged += ExportModeRadio_CheckedChanged;

                // DetailsGroup
                DetailsGroup.Controls.Add(OutputPathLabel);
                DetailsGroup.Controls.Add(DescriptionLabel);
                DetailsGroup.Controls.Add(DetailLabel);
                DetailsGroup.Controls.Add(NameTextBox);
                DetailsGroup.Controls.Add(DetailTextBox);
                DetailsGroup.Controls.Add(DescriptionTextBox);
                DetailsGroup.Location = new Point(190, 264);
                DetailsGroup.Name = FeatureFlags.FeatureGate.GetText(2016);
                DetailsGroup.Size = new Size(401, 169);
                DetailsGroup.TabIndex = 98;
                DetailsGroup.TabStop = false;
                DetailsGroup.Text = DetailsGroupText();

                // OutputPathLabel
                OutputPathLabel.AutoSize = true;
                OutputPathLabel.Location = new Point(22, 217);
                OutputPathLabel.Name = FeatureFlags.FeatureGate.GetText(2062);
                OutputPathLabel.Size = new Size(221, 35);
                OutputPathLabel.TabIndex = 123;
                // This label's text becomes the error message that NameTextBox_Validating shows.
                OutputPathLabel.Text = OutputPathText();

                // DescriptionLabel
                DescriptionLabel.AutoSize = true;
                DescriptionLabel.Location = new Point(191, 32);
                DescriptionLabel.Name = FeatureFlags.FeatureGate.GetText(2132);
                DescriptionLabel.Size = new Size(240, 77);
                DescriptionLabel.TabIndex = 172;
                // This label's text becomes the error message for DescriptionTextBox.
                DescriptionLabel.Text = DescriptionLabelText();

                // DetailLabel
                DetailLabel.AutoSize = true;
                DetailLabel.Location = new Point(8, 173);
                DetailLabel.Name = FeatureFlags.FeatureGate.GetText(2334);
                DetailLabel.Size = new Size(64, 80);
                DetailLabel.TabIndex = 173;
                // This label's text becomes the error message for DetailTextBox.
                DetailLabel.Text = DetailLabelText();

                // NameTextBox
                NameTextBox.Location = new Point(176, 195);
                NameTextBox.Name = FeatureFlags.FeatureGate.GetText(2352);
                NameTextBox.Size = new Size(115, 222);
                NameTextBox.TabIndex = 143;
                NameTextBox.Text = NameText();
                NameTextBox.TextChanged += NameTextBox_TextChanged;
                NameTextBox.Validating += NameTextBox_Validating;

                // DetailTextBox
                DetailTextBox.Location = new Point(40, 82);
                DetailTextBox.Name = FeatureFlags.FeatureGate.GetText(2422);
                DetailTextBox.Size = new Size(149, 44);
                DetailTextBox.TabIndex = 228;
                DetailTextBox.Text = DetailText();
                DetailTextBox.TextChanged += DetailTextBox_TextChanged;
                DetailTextBox.Validating += DetailTextBox_Validating;

                // DescriptionTextBox
                DescriptionTextBox.Location = new Point(5, 226);
                DescriptionTextBox.Name = FeatureFlags.FeatureGate.GetText(2440);
                DescriptionTextBox.Size = new Size(202, 29);
                DescriptionTextBox.TabIndex = 19;
                DescriptionTextBox.Text = DescriptionText();
                DescriptionTextBox.TextChanged += DescriptionTextBox_TextChanged;
                DescriptionTextBox.Validating += DescriptionTextBox_Validating;

                // ExportButton
                ExportButton.Location = new Point(339, 459);
                ExportButton.Name = FeatureFlags.FeatureGate.GetText(2526);
                ExportButton.Size = new Size(37, 132);
                ExportButton.TabIndex = 209;
                ExportButton.Text = ExportButtonText();
                ExportButton.UseVisualStyleBackColor = true;
                // ExportButton_Click closes the form with OK only after every enabled child
                // control passes its Validating handler.
                ExportButton.Click += ExportButton_Click;

                // DeleteViewButton
                DeleteViewButton.Location = new Point(259, 462);
                DeleteViewButton.Name = FeatureFlags.FeatureGate.GetText(2596);
                DeleteViewButton.Size = new Size(122, 225);
                DeleteViewButton.TabIndex = 40;
                DeleteViewButton.Text = DeleteViewButtonText();
                DeleteViewButton.UseVisualStyleBackColor = true;
                // Escape on the form reaches this same handler through OptionsForm_KeyDown and
                // PerformClick.
                DeleteViewButton.Click += DeleteViewButton_Click;

                // HelpLink
                HelpLink.AutoSize = true;
                HelpLink.Location = new Point(184, 472);
                HelpLink.Name = FeatureFlags.FeatureGate.GetText(2642);
                HelpLink.Size = new Size(100, 220);
                HelpLink.TabIndex = 28;
                HelpLink.TabStop = true;
                HelpLink.Text = HelpLinkText();
                // The handler passes the link's own text to Process.Start, so that text is what
                // gets opened.
                HelpLink.LinkClicked += HelpLink_LinkClicked;

                // OpenDialog
                OpenDialog.FileName = OpenDialogFileName();

                // ValidationErrors
                ValidationErrors.ContainerControl = this;

                // FormatGroup
                FormatGroup.Controls.Add(FormatLabel);
                FormatGroup.Controls.Add(FormatComboBox);
                FormatGroup.Controls.Add(ComboLabel);
                FormatGroup.Location = new Point(9, 377);
                FormatGroup.Name = FeatureFlags.FeatureGate.GetText(2660);
                FormatGroup.Size = new Size(404, 12);
                FormatGroup.TabIndex = 134;
                FormatGroup.TabStop = false;
                FormatGroup.Text = FormatGroupText();

                // FormatLabel
                FormatLabel.AutoSize = true;
                FormatLabel.Location = new Point(26, 254);
                FormatLabel.Name = FeatureFlags.FeatureGate.GetText(2706);
                FormatLabel.Size = new Size(238, 136);
                FormatLabel.TabIndex = 73;
                FormatLabel.Text = FormatLabelText();

                // FormatComboBox
                FormatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                FormatComboBox.FormattingEnabled = true;
                // The five items are looked-up texts. DropDownList style limits the user to these
                // items, and since no SelectedIndex is set, the box starts with nothing selected.
                FormatComboBox.Items.AddRange(new object[]
                {
                    FormatOption1Text(),
                    FormatOption2Text(),
                    FormatOption3Text(),
                    FormatOption4Text(),
                    FormatOption5Text()
                });
                FormatComboBox.Location = new Point(247, 150);
                FormatComboBox.Name = FeatureFlags.FeatureGate.GetText(2724);
                FormatComboBox.Size = new Size(165, 27);
                FormatComboBox.TabIndex = 14;
                // SelectionChangeCommitted fires only when the user commits a choice, not when
                // code changes the selection. ComboLabel therefore changes only through user
                // action.
                FormatComboBox.SelectionChangeCommitted += FormatComboBox_SelectionChangeCommitted;

                // ComboLabel
                ComboLabel.AutoSize = true;
                ComboLabel.Location = new Point(130, 143);
                ComboLabel.Name = FeatureFlags.FeatureGate.GetText(2742);
                ComboLabel.Size = new Size(245, 9);
                ComboLabel.TabIndex = 204;
                ComboLabel.Text = ComboLabelText();

                // OptionsForm
                AutoScaleDimensions = new SizeF(6f, 12f);
                AutoScaleMode = AutoScaleMode.Font;
                ClientSize = new Size(424, 495);
                Controls.Add(FormatGroup);
                Controls.Add(HelpLink);
                Controls.Add(DeleteViewButton);
                Controls.Add(ExportButton);
                Controls.Add(DetailsGroup);
                Controls.Add(ChoicesGroup);
                Controls.Add(PrimaryGroup);
                // The form is a fixed-size dialog with no minimize or maximize box, centered on
                // the screen.
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                Name = FeatureFlags.FeatureGate.GetText(3036);
                StartPosition = FormStartPosition.CenterScreen;
                Text = FormTitleText();
                FormClosing += OptionsForm_FormClosing;
                Load += OptionsForm_Load;
                // KeyDown routes Escape to the cancel button.
                KeyDown += OptionsForm_KeyDown;

                // ResumeLayout(false) lifts the suspension without an immediate pass. The
                // PerformLayout after it runs one pass, groups first and the form last.
                PrimaryGroup.ResumeLayout(false);
                PrimaryGroup.PerformLayout();
                ChoicesGroup.ResumeLayout(false);
                ChoicesGroup.PerformLayout();
                DetailsGroup.ResumeLayout(false);
                DetailsGroup.PerformLayout();
                ((ISupportInitialize)ValidationErrors).EndInit();
                FormatGroup.ResumeLayout(false);
                FormatGroup.PerformLayout();
                ResumeLayout(false);
                PerformLayout();
            }
        }

        private IContainer Components;
        private GroupBox PrimaryGroup;
        private Button BrowseSourceButton;
        private TextBox AmountTextBox;
        private RadioButton AltRadio;
        private RadioButton DefaultRadio;
        private GroupBox ChoicesGroup;
        private CheckBox IncludeSettingsCheck;
        private CheckBox IncludeLayersCheck;
        private CheckBox EnableLoggingCheckBox;
        private Label NoteLabel;
        private TextBox FilterTextBox;
        private Button BrowseButton;
        private Button BrowseFolderButton;
        private RadioButton FirstChoiceRadio;
        private RadioButton ExportModeRadio;
        private GroupBox DetailsGroup;
        private Label OutputPathLabel;
        private Label DescriptionLabel;
        private Label DetailLabel;
        private TextBox NameTextBox;
        private TextBox DetailTextBox;
        private TextBox DescriptionTextBox;
        private Button ExportButton;
        private Button DeleteViewButton;
        private LinkLabel HelpLink;
        private OpenFileDialog OpenDialog;
        /// <summary>
        /// Every TextChanged and Validating handler shares this provider: a non-empty message shows
        /// a mark beside the box, and an empty one removes it.
        /// </summary>
        private ErrorProvider ValidationErrors;
        private FolderBrowserDialog FolderDialog;
        private SaveFileDialog SaveDialog;
        private GroupBox FormatGroup;
        private Label FormatLabel;
        private ComboBox FormatComboBox;
        private Label ComboLabel;

        /// <summary>
        /// Apart from InitializeComponent4, the constructor does no setup, so every control exists
        /// only when gate 6788 was enabled at construction.
        /// </summary>
        public OptionsForm()
        {
            InitializeComponent4();
        }

        /// <summary>
        /// Both radio handlers are called directly because the radios' Checked values were set
        /// before their handlers were attached. Without these calls, all four browse and window
        /// controls would stay enabled at start.
        /// </summary>
        private void OptionsForm_Load(object sender, System.EventArgs e)
        {
            DefaultRadio_CheckedChanged(sender, e);
            ExportModeRadio_CheckedChanged(sender, e);
        }

        /// <summary>
        /// The window box and its pick button count only when the default choice is off.
        /// </summary>
        private void DefaultRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            // While DefaultRadio is checked, the box and its button are disabled.
            // AmountTextBox_Validating then accepts any text, because it tests Enabled, and
            // ValidateChildren(Enabled) skips the box anyway.
            AmountTextBox.Enabled = !DefaultRadio.Checked;
            BrowseSourceButton.Enabled = !DefaultRadio.Checked;
        }

        /// <summary>
        /// Files are picked one by one in export mode, a whole folder otherwise.
        /// </summary>
        private void ExportModeRadio_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both buttons follow the same radio with opposite signs, so after each call exactly
            // one of them is enabled.
            BrowseButton.Enabled = ExportModeRadio.Checked;
            BrowseFolderButton.Enabled = !ExportModeRadio.Checked;
        }

        private void IncludeSettingsCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableLoggingCheckBox.Enabled = IncludeSettingsCheck.Checked;
        }

        private void IncludeLayersCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            NoteLabel.Enabled = IncludeLayersCheck.Checked;
        }

        /// <summary>
        /// Picks the two corners of the window in the drawing and writes them as x,y;x,y.
        /// </summary>
        private void BrowseSourceButton_Click(object sender, System.EventArgs e)
        {
            // The editor of the active document prompts on the command line. The group caption is
            // reused as the prompt text, with a leading newline.
            Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            Autodesk.AutoCAD.EditorInput.PromptPointResult first = editor.GetPoint("\n" + PrimaryGroup.Text);
            // A cancelled or failed first pick returns at once and leaves the box's text
            // unchanged.
            if (first.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                return;
            }
            // GetCorner takes the first point as base, so the second pick is the opposite corner
            // of a rectangle from it.
            Autodesk.AutoCAD.EditorInput.PromptPointResult second = editor.GetCorner("\n" + PrimaryGroup.Text, first.Value);
            if (second.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                // Only X and Y are kept and Z is dropped. For example, picks (10, 20) and (30.5,
                // 40) write "10,20;30.5,40", which the Validating handler splits on ';' and then
                // on ','.
                AmountTextBox.Text = first.Value.X + "," + first.Value.Y + ";" + second.Value.X + "," + second.Value.Y;
            }
        }

        private void BrowseButton_Click(object sender, System.EventArgs e)
        {
            // Multiselect is set on each click before the dialog opens. The ';' join matches the
            // split in FilterTextBox_Validating.
            OpenDialog.Multiselect = true;
            if (OpenDialog.ShowDialog(this) == DialogResult.OK)
            {
                FilterTextBox.Text = string.Join(";", OpenDialog.FileNames);
            }
        }

        private void BrowseFolderButton_Click(object sender, System.EventArgs e)
        {
            if (FolderDialog.ShowDialog(this) == DialogResult.OK)
            {
                // A chosen folder replaces any file list already in the box.
                FilterTextBox.Text = FolderDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Each handler clears its box's mark by passing an empty message, so a mark left by a
        /// refused edit goes away as soon as the user types.
        /// </summary>
        private void AmountTextBox_TextChanged(object sender, System.EventArgs e) { ValidationErrors.SetError(AmountTextBox, string.Empty); }
        private void FilterTextBox_TextChanged(object sender, System.EventArgs e) { ValidationErrors.SetError(FilterTextBox, string.Empty); }
        private void NameTextBox_TextChanged(object sender, System.EventArgs e) { ValidationErrors.SetError(NameTextBox, string.Empty); }
        private void DetailTextBox_TextChanged(object sender, System.EventArgs e) { ValidationErrors.SetError(DetailTextBox, string.Empty); }
        private void DescriptionTextBox_TextChanged(object sender, System.EventArgs e) { ValidationErrors.SetError(DescriptionTextBox, string.Empty); }

        /// <summary>
        /// Refuses the edit and marks the box when the check fails; focus stays in the box.
        /// </summary>
        private void Refuse(Control box, bool valid, string label, System.ComponentModel.CancelEventArgs e)
        {
            // A valid result does nothing here. Clearing an earlier mark is left to the
            // TextChanged handlers.
            if (!valid)
            {
                ValidationErrors.SetError(box, label);
                // Cancelling keeps focus in the box and makes ValidateChildren in
                // ExportButton_Click return false.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The window is two corners x,y;x,y of numbers.
        /// </summary>
        private void AmountTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Trace: "1,2;3,4" splits into two corners, and each splits into two parseable
            // numbers, so it passes. "1,2" has one corner and fails before the loop. "1,2;3" fails
            // in the loop because the second corner has one value.
            string[] corners = AmountTextBox.Text.Split(';');
            bool valid = !AmountTextBox.Enabled || corners.Length == 2;
            double number;
            // The loop stops at the first bad corner because valid is part of its condition. When
            // the box is disabled, valid is already true and the loop body never runs.
            for (int i = 0; valid && AmountTextBox.Enabled && i < corners.Length; i++)
            {
                string[] values = corners[i].Split(',');
                // Both halves must parse with double.TryParse; number is only the out target, and
                // its value is not kept.
                valid = values.Length == 2 && double.TryParse(values[0], out number) && double.TryParse(values[1], out number);
            }
            Refuse(AmountTextBox, valid, PrimaryGroup.Text, e);
        }

        /// <summary>
        /// Each picked file, or the picked folder, must exist.
        /// </summary>
        private void FilterTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Empty text fails at once. Otherwise each ';'-separated part must name an existing
            // file or directory: "a.dwg;b.dwg" fails if b.dwg is missing, even when a.dwg exists.
            bool valid = FilterTextBox.Text.Length > 0;
            foreach (string path in FilterTextBox.Text.Split(';'))
            {
                valid = valid && (System.IO.File.Exists(path) || System.IO.Directory.Exists(path));
            }
            Refuse(FilterTextBox, valid, ChoicesGroup.Text, e);
        }

        private void NameTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The name must contain a non-blank character after trimming and no character from
            // Path.GetInvalidFileNameChars. On Windows, "plan:1" fails because of ':', and "   "
            // fails as blank.
            Refuse(NameTextBox, NameTextBox.Text.Trim().Length > 0 && NameTextBox.Text.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0, OutputPathLabel.Text, e);
        }

        private void DetailTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double number;
            // The text must parse as a double of zero or more. "0" and "2.5" pass. "-1" and "abc"
            // fail, and so does "NaN", because NaN >= 0 is false.
            Refuse(DetailTextBox, double.TryParse(DetailTextBox.Text, out number) && number >= 0.0, DetailLabel.Text, e);
        }

        private void DescriptionTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            double number;
            // This uses the same rule as DetailTextBox: a parseable double of zero or more, with
            // the description label's text as the message.
            Refuse(DescriptionTextBox, double.TryParse(DescriptionTextBox.Text, out number) && number >= 0.0, DescriptionLabel.Text, e);
        }

        private void FormatComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The label shows the chosen item's text, replacing the caption it was created with.
            ComboLabel.Text = FormatComboBox.Text;
        }

        private void ExportButton_Click(object sender, System.EventArgs e)
        {
            // ValidationConstraints.Enabled validates only enabled child controls, so the disabled
            // AmountTextBox and the disabled browse side are skipped. Any cancelled Validating
            // keeps the dialog open with its marks shown.
            if (ValidateChildren(ValidationConstraints.Enabled))
            {
                // The caller reads DialogResult after ShowDialog returns; OK is set only on this
                // path.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void DeleteViewButton_Click(object sender, System.EventArgs e)
        {
            // No validation runs on this path, and the dialog closes with Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void HelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(HelpLink.Text);
        }

        /// <summary>
        /// Closing without OK keeps nothing, so a refused edit does not hold the dialog open.
        /// </summary>
        private void OptionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Validating can cancel closing when focus sits in a refused box; clearing Cancel here
            // lets the close go through.
            e.Cancel = false;
        }

        private void OptionsForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape takes the same path as the cancel button, so the result is Cancel.
            if (e.KeyCode == Keys.Escape)
            {
                DeleteViewButton.PerformClick();
            }
        }

        /// <summary>
        /// Adds one circle to model space on the layer named by LayerNameText, creating the layer
        /// first when it is missing. The center and radius are fixed, and everything is committed
        /// in one transaction.
        /// </summary>
        public static void DrawCircleOnLayer()
        {
            // The test is negated: the drawing code runs only while gate 6792 is not enabled.
            if (!FeatureFlags.FeatureGate.IsEnabled(6792))
            {
                Autodesk.AutoCAD.DatabaseServices.Database doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = doc.TransactionManager.StartTransaction())
                {
                    LayerTable acLyrTbl;
                    acLyrTbl = tr.GetObject(doc.LayerTableId, OpenMode.ForRead) as LayerTable;

                    string sLayerName = LayerNameText();
                    // Has matches by layer name. An existing layer is reused with its current
                    // settings, and only a missing one gets a new record.
                    if (!acLyrTbl.Has(sLayerName))
                    {
                        LayerTableRecord acLyrTblRec = new LayerTableRecord();
                        acLyrTblRec.Name = sLayerName;
                        // The table was opened ForRead, so UpgradeOpen must come before Add can
                        // modify it.
                        acLyrTbl.UpgradeOpen();
                        acLyrTbl.Add(acLyrTblRec);
                        // Registering the new record with the transaction makes it commit or abort
                        // together with the circle.
                        tr.AddNewlyCreatedDBObject(acLyrTblRec, true);
                    }
                    BlockTable acBlkTbl;
                    acBlkTbl = tr.GetObject(doc.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord acBlkTblRec;
                    // Model space is opened ForWrite because AppendEntity modifies it.
                    acBlkTblRec = tr.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Circle acCirc = new Circle();
                    // SetDatabaseDefaults takes the drawing's current entity settings. The Layer
                    // assignment below then replaces the current layer with sLayerName, which
                    // exists by this point.
                    acCirc.SetDatabaseDefaults();
                    acCirc.Center = new Point3d(2.133, 152.116, 163.167);
                    acCirc.Radius = 95.8;
                    acCirc.Layer = sLayerName;

                    acBlkTblRec.AppendEntity(acCirc);
                    tr.AddNewlyCreatedDBObject(acCirc, true);
                    // Without Commit, disposing the transaction at the end of the using block
                    // aborts it, and neither the layer nor the circle is kept.
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Runs only while gate 6796 is enabled. It adds a six-vertex polyline to model space, then
        /// adds each curve from its offset at 7.106, all in one transaction.
        /// </summary>
        public static void DrawOffsetPolyline2()
        {
            if (FeatureFlags.FeatureGate.IsEnabled(6796))
            {
                Autodesk.AutoCAD.DatabaseServices.Database doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = doc.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl;
                    acBlkTbl = tr.GetObject(doc.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = tr.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Polyline acPoly = new Polyline();
                    acPoly.SetDatabaseDefaults();
                    // The arguments are vertex index, 2D point, bulge, start width and end width.
                    // The indices 0 to 5 are given in order, so each call appends to the end of
                    // the polyline.
                    acPoly.AddVertexAt(0, new Point2d(144.54, 128.37), 5.253, 75.87, 202.167);
                    acPoly.AddVertexAt(1, new Point2d(103.12, 137.38), 116.109, 185.29, 194.173);
                    acPoly.AddVertexAt(2, new Point2d(189.212, 144.139), 21.185, 214.185, 213.44);
                    acPoly.AddVertexAt(3, new Point2d(210.253, 28.1), 207.159, 118.2, 161.242);
                    acPoly.AddVertexAt(4, new Point2d(189.173, 131.199), 80.231, 17.222, 254.251);
                    acPoly.AddVertexAt(5, new Point2d(124.121, 172.148), 122.232, 146.129, 17.21);

                    // The polyline stays in model space, and its offsets are added alongside it.
                    acBlkTblRec.AppendEntity(acPoly);
                    tr.AddNewlyCreatedDBObject(acPoly, true);

                    DBObjectCollection acDBObjColl;
                    // GetOffsetCurves returns new entities that are not yet in the database. The
                    // loop appends and registers each one, so a result with several curves adds
                    // them all.
                    acDBObjColl = acPoly.GetOffsetCurves(7.106);
                    foreach (Entity acEnt in acDBObjColl)
                    {
                        acBlkTblRec.AppendEntity(acEnt);
                        tr.AddNewlyCreatedDBObject(acEnt, true);
                    }

                    // Commit keeps the polyline and every offset curve; without it they are all
                    // discarded together.
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Each accessor returns the text GetText gives for its fixed key. Captions, starting
        /// texts, combo items, the dialog file name and the layer name all come through these
        /// accessors.
        /// </summary>
        private static string AltRadioText() { return FeatureFlags.FeatureGate.GetText(99244); }
        private static string DefaultRadioText() { return FeatureFlags.FeatureGate.GetText(99248); }
        private static string ChoicesGroupText() { return FeatureFlags.FeatureGate.GetText(99252); }
        private static string IncludeSettingsText() { return FeatureFlags.FeatureGate.GetText(99256); }
        private static string EnableLoggingText() { return FeatureFlags.FeatureGate.GetText(99260); }
        private static string NoteText() { return FeatureFlags.FeatureGate.GetText(99264); }
        private static string FilterText() { return FeatureFlags.FeatureGate.GetText(99268); }
        private static string BrowseButtonText() { return FeatureFlags.FeatureGate.GetText(99272); }
        private static string BrowseFolderButtonText() { return FeatureFlags.FeatureGate.GetText(99276); }
        private static string ExportModeText() { return FeatureFlags.FeatureGate.GetText(99280); }
        private static string DetailsGroupText() { return FeatureFlags.FeatureGate.GetText(99284); }
        private static string OutputPathText() { return FeatureFlags.FeatureGate.GetText(99288); }
        private static string DescriptionLabelText() { return FeatureFlags.FeatureGate.GetText(99292); }
        private static string DetailLabelText() { return FeatureFlags.FeatureGate.GetText(99296); }
        private static string NameText() { return FeatureFlags.FeatureGate.GetText(99300); }
        private static string DetailText() { return FeatureFlags.FeatureGate.GetText(99304); }
        private static string DescriptionText() { return FeatureFlags.FeatureGate.GetText(99308); }
        private static string ExportButtonText() { return FeatureFlags.FeatureGate.GetText(99312); }
        private static string DeleteViewButtonText() { return FeatureFlags.FeatureGate.GetText(99316); }
        private static string HelpLinkText() { return FeatureFlags.FeatureGate.GetText(99320); }
        private static string OpenDialogFileName() { return FeatureFlags.FeatureGate.GetText(99324); }
        private static string FormatGroupText() { return FeatureFlags.FeatureGate.GetText(99328); }
        private static string FormatLabelText() { return FeatureFlags.FeatureGate.GetText(99332); }
        private static string FormatOption1Text() { return FeatureFlags.FeatureGate.GetText(99336); }
        private static string FormatOption2Text() { return FeatureFlags.FeatureGate.GetText(99340); }
        private static string FormatOption3Text() { return FeatureFlags.FeatureGate.GetText(99344); }
        private static string FormatOption4Text() { return FeatureFlags.FeatureGate.GetText(99348); }
        private static string FormatOption5Text() { return FeatureFlags.FeatureGate.GetText(99352); }
        private static string ComboLabelText() { return FeatureFlags.FeatureGate.GetText(99356); }
        private static string FormTitleText() { return FeatureFlags.FeatureGate.GetText(99360); }
        /// <summary>
        /// DrawCircleOnLayer uses this text as the layer name; an existing layer of that name is
        /// reused and not replaced.
        /// </summary>
        private static string LayerNameText() { return FeatureFlags.FeatureGate.GetText(99364); }
        /// <summary>
        /// This caption is also the command-line prompt for corner picking and the error message
        /// for AmountTextBox.
        /// </summary>
        private static string PrimaryGroupText() { return FeatureFlags.FeatureGate.GetText(99368); }
        private static string BrowseSourceButtonText() { return FeatureFlags.FeatureGate.GetText(99372); }
        /// <summary>
        /// This is the starting text of AmountTextBox. It goes through the x,y;x,y check only when
        /// DefaultRadio is unchecked.
        /// </summary>
        private static string AmountText() { return FeatureFlags.FeatureGate.GetText(99376); }
    }
}
