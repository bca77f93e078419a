/*
 * Builds a fixed-size dialog of grouped WinForms controls and wires their events. It also offers
 * static entry points that each forward to one other method. InitializeComponent creates every
 * control field, suspends layout on the form and its four group boxes, sets positions, texts and
 * handlers, then resumes layout group by group. DrawLinetypeCircle makes sure a linetype is
 * loaded, then adds a circle to model space, all inside one transaction. The static Read/Get text
 * methods turn fixed byte arrays into strings through a chosen Encoding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using FeatureFlags2;

namespace PolylineTools
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Layout is suspended before any property is set and resumed only at the end, so each
        /// group is laid out once with its final children. The ErrorProvider is configured between
        /// BeginInit and EndInit. Most text boxes get both a TextChanged handler and a Validating
        /// handler.
        /// </summary>
        public void InitializeComponent()
        {
            this.Components = new Container();
            this.PathGroup = new GroupBox();
            this.BrowseButton = new Button();
            this.CoordinatesBox = new TextBox();
            this.FilterNoneRadio = new RadioButton();
            this.CustomRadio = new RadioButton();
            this.OptionsGroup = new GroupBox();
            this.AutoOpenCheck = new CheckBox();
            this.EnableCheck = new CheckBox();
            this.OptionCheck = new CheckBox();
            this.StatusLabel2 = new Label();
            this.ValueBox = new TextBox();
            this.ActionButton = new Button();
            this.TickButton = new Button();
            this.AlternateOptionRadio = new RadioButton();
            this.DefaultModeRadio = new RadioButton();
            this.DestinationGroup = new GroupBox();
            this.DestinationCaptionLabel = new Label();
            this.InfoLabel = new Label();
            this.HintLabel = new Label();
            this.OutputNameBox = new TextBox();
            this.NumberTextBox = new TextBox();
            this.DescriptionBox = new TextBox();
            this.CloseButton = new Button();
            this.OkButton = new Button();
            this.HelpLink = new LinkLabel();
            this.InputFileDialog = new OpenFileDialog();
            this.ValidationErrors = new ErrorProvider(this.Components);
            this.FolderDialog = new FolderBrowserDialog();
            this.OutputFileDialog = new SaveFileDialog();
            this.FormatGroup = new GroupBox();
            this.ComboLabel = new Label();
            this.FormatComboBox = new ComboBox();
            this.StatusLabel = new Label();
            this.PathGroup.SuspendLayout();
            this.OptionsGroup.SuspendLayout();
            this.DestinationGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ValidationErrors).BeginInit();
            this.FormatGroup.SuspendLayout();
            base.SuspendLayout();
            this.PathGroup.Controls.Add(this.BrowseButton);
            this.PathGroup.Controls.Add(this.CoordinatesBox);
            this.PathGroup.Controls.Add(this.FilterNoneRadio);
            this.PathGroup.Controls.Add(this.CustomRadio);
            this.PathGroup.Location = new Point(221, 135);
            this.PathGroup.Name = FeatureGate.GetCodePage(832);
            this.PathGroup.Size = new Size(400, 59);
            this.PathGroup.TabIndex = 133;
            this.PathGroup.TabStop = false;
            this.PathGroup.Text = GetPathGroupText();
            this.BrowseButton.Location = new Point(49, 168);
            this.BrowseButton.Name = FeatureGate.GetCodePage(848);
            this.BrowseButton.Size = new Size(222, 181);
            this.BrowseButton.TabIndex = 194;
            this.BrowseButton.Text = GetBrowseButtonText();
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new EventHandler(this.OnHiddenActionClick);
            this.CoordinatesBox.Location = new Point(215, 26);
            this.CoordinatesBox.Name = FeatureGate.GetCodePage(864);
            this.CoordinatesBox.Size = new Size(46, 28);
            this.CoordinatesBox.TabIndex = 184;
            this.CoordinatesBox.Text = DecodeEleventhText();
            this.CoordinatesBox.TextChanged += new EventHandler(this.OnCoordinatesChanged);
            this.CoordinatesBox.Validating += new CancelEventHandler(this.ValidateCoordinates);
            this.FilterNoneRadio.AutoSize = true;
            this.FilterNoneRadio.Location = new Point(145, 76);
            this.FilterNoneRadio.Name = FeatureGate.GetCodePage(948);
            this.FilterNoneRadio.Size = new Size(228, 71);
            this.FilterNoneRadio.TabIndex = 214;
            this.FilterNoneRadio.Text = GetEncodedTextE();
            this.FilterNoneRadio.UseVisualStyleBackColor = true;
            this.CustomRadio.AutoSize = true;
            this.CustomRadio.Checked = true;
            this.CustomRadio.Location = new Point(12, 5);
            this.CustomRadio.Name = FeatureGate.GetCodePage(964);
            this.CustomRadio.Size = new Size(54, 183);
            this.CustomRadio.TabIndex = 113;
            this.CustomRadio.TabStop = true;
            this.CustomRadio.Text = GetCustomRadioText();
            this.CustomRadio.UseVisualStyleBackColor = true;
            this.CustomRadio.CheckedChanged += new EventHandler(this.UpdateRadioEnabled);
            this.OptionsGroup.Controls.Add(this.AutoOpenCheck);
            this.OptionsGroup.Controls.Add(this.EnableCheck);
            this.OptionsGroup.Controls.Add(this.OptionCheck);
            this.OptionsGroup.Controls.Add(this.StatusLabel2);
            this.OptionsGroup.Controls.Add(this.ValueBox);
            this.OptionsGroup.Controls.Add(this.ActionButton);
            this.OptionsGroup.Controls.Add(this.TickButton);
            this.OptionsGroup.Controls.Add(this.AlternateOptionRadio);
            this.OptionsGroup.Controls.Add(this.DefaultModeRadio);
            this.OptionsGroup.Location = new Point(232, 11);
            this.OptionsGroup.Name = FeatureGate.GetCodePage(980);
            this.OptionsGroup.Size = new Size(400, 84);
            this.OptionsGroup.TabIndex = 84;
            this.OptionsGroup.TabStop = false;
            this.OptionsGroup.Text = GetDecodedLabel();
            this.AutoOpenCheck.AutoSize = true;
            this.AutoOpenCheck.Checked = true;
            this.AutoOpenCheck.CheckState = CheckState.Checked;
            this.AutoOpenCheck.Location = new Point(54, 56);
            this.AutoOpenCheck.Name = FeatureGate.GetCodePage(1064);
            this.AutoOpenCheck.Size = new Size(66, 169);
            this.AutoOpenCheck.TabIndex = 155;
            this.AutoOpenCheck.Text = DecodeLegacyShortText();
            this.AutoOpenCheck.UseVisualStyleBackColor = true;
            this.AutoOpenCheck.CheckedChanged += new EventHandler(this.EnableCheckWithMaster);
            this.EnableCheck.AutoSize = true;
            this.EnableCheck.Checked = true;
            this.EnableCheck.CheckState = CheckState.Checked;
            this.EnableCheck.Location = new Point(149, 143);
            this.EnableCheck.Name = FeatureGate.GetCodePage(1148);
            this.EnableCheck.Size = new Size(103, 222);
            this.EnableCheck.TabIndex = 197;
            this.EnableCheck.Text = GetUtf8Label();
            this.EnableCheck.UseVisualStyleBackColor = true;
            this.EnableCheck.CheckedChanged += new EventHandler(this.EnableCheckWithMaster);
            this.OptionCheck.AutoSize = true;
            this.OptionCheck.Location = new Point(72, 33);
            this.OptionCheck.Name = FeatureGate.GetCodePage(1164);
            this.OptionCheck.Size = new Size(84, 129);
            this.OptionCheck.TabIndex = 206;
            this.OptionCheck.Text = GetFirstUtf32Value();
            this.OptionCheck.UseVisualStyleBackColor = true;
            this.StatusLabel2.AutoSize = true;
            this.StatusLabel2.Location = new Point(125, 83);
            this.StatusLabel2.Name = FeatureGate.GetCodePage(1180);
            this.StatusLabel2.Size = new Size(192, 231);
            this.StatusLabel2.TabIndex = 184;
            this.StatusLabel2.Text = CadDrawingTools2.MainForm.GetCodePageText();
            this.ValueBox.Location = new Point(147, 248);
            this.ValueBox.Name = FeatureGate.GetCodePage(1198);
            this.ValueBox.Size = new Size(64, 62);
            this.ValueBox.TabIndex = 47;
            this.ValueBox.Text = GetValueText();
            this.ValueBox.TextChanged += new EventHandler(this.ClearFolderError2);
            this.ValueBox.Validating += new CancelEventHandler(this.ValidatePath);
            this.ActionButton.Location = new Point(128, 251);
            this.ActionButton.Name = FeatureGate.GetCodePage(1216);
            this.ActionButton.Size = new Size(241, 109);
            this.ActionButton.TabIndex = 204;
            this.ActionButton.Text = GetEncodedTextB();
            this.ActionButton.UseVisualStyleBackColor = true;
            this.ActionButton.Click += new EventHandler(this.OnBrowseFolderClick);
            this.TickButton.Location = new Point(184, 177);
            this.TickButton.Name = FeatureGate.GetCodePage(1286);
            this.TickButton.Size = new Size(197, 218);
            this.TickButton.TabIndex = 230;
            this.TickButton.Text = DecodeCodePageLabelA();
            this.TickButton.UseVisualStyleBackColor = true;
            this.TickButton.Click += new EventHandler(this.HandleTick);
            this.AlternateOptionRadio.AutoSize = true;
            this.AlternateOptionRadio.Location = new Point(129, 7);
            this.AlternateOptionRadio.Name = FeatureGate.GetCodePage(1372);
            this.AlternateOptionRadio.Size = new Size(1, 191);
            this.AlternateOptionRadio.TabIndex = 219;
            this.AlternateOptionRadio.TabStop = true;
            this.AlternateOptionRadio.Text = GetUtf7Text3();
            this.AlternateOptionRadio.UseVisualStyleBackColor = true;
            this.DefaultModeRadio.AutoSize = true;
            this.DefaultModeRadio.Checked = true;
            this.DefaultModeRadio.Location = new Point(3, 229);
            this.DefaultModeRadio.Name = FeatureGate.GetCodePage(1458);
            this.DefaultModeRadio.Size = new Size(7, 130);
            this.DefaultModeRadio.TabIndex = 143;
            this.DefaultModeRadio.TabStop = true;
            this.DefaultModeRadio.Text = GetUtf7TextB2();
            this.DefaultModeRadio.UseVisualStyleBackColor = true;
            this.DefaultModeRadio.CheckedChanged += new EventHandler(this.UpdateManualControls);
            this.DestinationGroup.Controls.Add(this.DestinationCaptionLabel);
            this.DestinationGroup.Controls.Add(this.InfoLabel);
            this.DestinationGroup.Controls.Add(this.HintLabel);
            this.DestinationGroup.Controls.Add(this.OutputNameBox);
            this.DestinationGroup.Controls.Add(this.NumberTextBox);
            this.DestinationGroup.Controls.Add(this.DescriptionBox);
            this.DestinationGroup.Location = new Point(235, 265);
            this.DestinationGroup.Name = FeatureGate.GetCodePage(1528);
            this.DestinationGroup.Size = new Size(403, 232);
            this.DestinationGroup.TabIndex = 244;
            this.DestinationGroup.TabStop = false;
            this.DestinationGroup.Text = GetUtf8TextThree();
            this.DestinationCaptionLabel.AutoSize = true;
            this.DestinationCaptionLabel.Location = new Point(150, 74);
            this.DestinationCaptionLabel.Name = FeatureGate.GetCodePage(1546);
            this.DestinationCaptionLabel.Size = new Size(64, 156);
            this.DestinationCaptionLabel.TabIndex = 192;
            this.DestinationCaptionLabel.Text = DecodeLegacyLabel();
            this.InfoLabel.AutoSize = true;
            this.InfoLabel.Location = new Point(61, 248);
            this.InfoLabel.Name = FeatureGate.GetCodePage(1700);
            this.InfoLabel.Size = new Size(4, 123);
            this.InfoLabel.TabIndex = 27;
            this.InfoLabel.Text = DecodeLegacyCodePageText();
            this.HintLabel.AutoSize = true;
            this.HintLabel.Location = new Point(153, 157);
            this.HintLabel.Name = FeatureGate.GetCodePage(1878);
            this.HintLabel.Size = new Size(249, 18);
            this.HintLabel.TabIndex = 13;
            this.HintLabel.Text = DecodeUtf32LabelB2();
            this.OutputNameBox.Location = new Point(151, 91);
            this.OutputNameBox.Name = FeatureGate.GetCodePage(1964);
            this.OutputNameBox.Size = new Size(122, 154);
            this.OutputNameBox.TabIndex = 78;
            this.OutputNameBox.Text = GetUtf7ZeroText();
            this.OutputNameBox.TextChanged += new EventHandler(this.ClearNameError);
            this.OutputNameBox.Validating += new CancelEventHandler(this.ValidateNameField);
            this.NumberTextBox.Location = new Point(82, 2);
            this.NumberTextBox.Name = FeatureGate.GetCodePage(1982);
            this.NumberTextBox.Size = new Size(12, 182);
            this.NumberTextBox.TabIndex = 173;
            this.NumberTextBox.Text = GetCodeText();
            this.NumberTextBox.TextChanged += new EventHandler(this.ClearNumericError);
            this.NumberTextBox.Validating += new CancelEventHandler(this.ValidateNumericValue);
            this.DescriptionBox.Location = new Point(189, 175);
            this.DescriptionBox.Name = FeatureGate.GetCodePage(2068);
            this.DescriptionBox.Size = new Size(67, 208);
            this.DescriptionBox.TabIndex = 70;
            this.DescriptionBox.Text = GetUtf8DigitText();
            this.DescriptionBox.TextChanged += new EventHandler(this.ClearValueError);
            this.DescriptionBox.Validating += new CancelEventHandler(this.ValidateThreshold);
            this.CloseButton.Location = new Point(339, 459);
            this.CloseButton.Name = FeatureGate.GetCodePage(2086);
            this.CloseButton.Size = new Size(111, 113);
            this.CloseButton.TabIndex = 42;
            this.CloseButton.Text = GetUtf32SymbolText();
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.OnCloseClick);
            this.OkButton.Location = new Point(256, 461);
            this.OkButton.Name = FeatureGate.GetCodePage(2156);
            this.OkButton.Size = new Size(137, 3);
            this.OkButton.TabIndex = 134;
            this.OkButton.Text = GetEncodedCaption();
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new EventHandler(this.OnValidateFieldB);
            this.HelpLink.AutoSize = true;
            this.HelpLink.Location = new Point(165, 473);
            this.HelpLink.Name = FeatureGate.GetCodePage(2202);
            this.HelpLink.Size = new Size(101, 235);
            this.HelpLink.TabIndex = 244;
            this.HelpLink.TabStop = true;
            this.HelpLink.Text = GetLinkUrl();
            this.HelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnOpenHelpLink);
            this.InputFileDialog.FileName = GetUnicodeText();
            this.ValidationErrors.ContainerControl = this;
            this.FormatGroup.Controls.Add(this.ComboLabel);
            this.FormatGroup.Controls.Add(this.FormatComboBox);
            this.FormatGroup.Controls.Add(this.StatusLabel);
            this.FormatGroup.Location = new Point(118, 377);
            this.FormatGroup.Name = FeatureGate.GetCodePage(2288);
            this.FormatGroup.Size = new Size(402, 55);
            this.FormatGroup.TabIndex = 27;
            this.FormatGroup.TabStop = false;
            this.FormatGroup.Text = DecodeUtf8LabelA();
            this.ComboLabel.AutoSize = true;
            this.ComboLabel.Location = new Point(154, 125);
            this.ComboLabel.Name = FeatureGate.GetCodePage(2306);
            this.ComboLabel.Size = new Size(69, 73);
            this.ComboLabel.TabIndex = 52;
            this.ComboLabel.Text = ReadEncodedTextOne();
            this.FormatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FormatComboBox.FormattingEnabled = true;
            this.FormatComboBox.Items.AddRange(new object[]
            {
                GetCodePageCjkText(),
                GetFormatItem2(),
                GetCodePageSevenText(),
                GetEncodedTextC(),
                GetEncodedTextB()
            });
            this.FormatComboBox.Location = new Point(229, 20);
            this.FormatComboBox.Name = FeatureGate.GetCodePage(2376);
            this.FormatComboBox.Size = new Size(75, 59);
            this.FormatComboBox.TabIndex = 84;
            this.FormatComboBox.SelectionChangeCommitted += new EventHandler(this.OnFolderChoiceChanged);
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Location = new Point(56, 75);
            this.StatusLabel.Name = FeatureGate.GetCodePage(2446);
            this.StatusLabel.Size = new Size(84, 148);
            this.StatusLabel.TabIndex = 129;
            this.StatusLabel.Text = GetUtf7TextC();
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(428, 496);
            base.Controls.Add(this.FormatGroup);
            base.Controls.Add(this.HelpLink);
            base.Controls.Add(this.OkButton);
            base.Controls.Add(this.CloseButton);
            base.Controls.Add(this.DestinationGroup);
            base.Controls.Add(this.OptionsGroup);
            base.Controls.Add(this.PathGroup);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = FeatureGate.GetCodePage(2648);
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = DecodeAnsiLabelB();
            base.FormClosing += new FormClosingEventHandler(this.OnFormClosingSave);
            base.Load += new EventHandler(this.OnFormInitialized);
            base.KeyDown += new KeyEventHandler(this.OnEscapeKeyDown);
            this.PathGroup.ResumeLayout(false);
            this.PathGroup.PerformLayout();
            this.OptionsGroup.ResumeLayout(false);
            this.OptionsGroup.PerformLayout();
            this.DestinationGroup.ResumeLayout(false);
            this.DestinationGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.ValidationErrors).EndInit();
            this.FormatGroup.ResumeLayout(false);
            this.FormatGroup.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public static void ShowSettings()
        {
            CadDrawingTools4.CadDrawingHelper.ShowSettingsDialog2();
        }

        public static string ReadEncodedTextOne()
        {
            // UTF32.GetString reads four-byte little-endian units, so each group of four bytes
            // becomes one character.
            return Encoding.UTF32.GetString(new byte[]
            {
                77,
                79,
                0,
                0,
                110,
                127,
                0,
                0
            });
        }

        /// <summary>
        /// Each Run method takes no arguments and keeps no state; it only calls one routine.
        /// </summary>
        public static void RunCircleSetup()
        {
            AddCircleToModelSpace();
        }

        public static void RunLinetypeSetup()
        {
            SetCurrentLinetype2();
        }

        public static string ReadEncodedTextTwo()
        {
            return Encoding.UTF32.GetString(new byte[]
            {
                135,
                101,
                0,
                0,
                246,
                78,
                0,
                0
            });
        }

        public static void DrawLinetypeCircle()
        {
            Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            // Disposing a transaction that was never committed discards its changes, so the Commit
            // at the end is what keeps the new circle.
            Transaction transaction = database.TransactionManager.StartTransaction();
            using (transaction)
            {
                LinetypeTable linetypeTable = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                string str = BuildUtf7String();
                // The linetype file is loaded only when the table lacks the name, so repeated runs
                // don't load it again. The name is then known to the database before the circle
                // uses it.
                if (!linetypeTable.Has(str))
                {
                    database.LoadLineTypeFile(str, GetLinetypeFileName());
                }
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                // Model space is opened ForWrite because AppendEntity changes it; the block table
                // itself is only read for the model space id.
                BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle circle = new Circle();
                ((Entity) circle).SetDatabaseDefaults();
                // SetDatabaseDefaults fills the circle's layer, color and similar properties from
                // the database's current settings. Center, radius and linetype are set explicitly
                // after that.
                circle.Center = new Point3d(199.195, 12.31, 27.163);
                circle.Radius = 126.61;
                ((Entity) circle).Linetype = str;
                blockTableRecord.AppendEntity(circle);
                // AppendEntity gives the circle an ObjectId in model space.
                // AddNewlyCreatedDBObject then registers it with the transaction so the commit
                // includes it.
                transaction.AddNewlyCreatedDBObject(circle, true);
                transaction.Commit();
            }
        }

        public static string ReadEncodedTextThree()
        {
            // The code page passed to GetEncoding comes from FeatureGate.GetCodePage, so the
            // resulting text depends on that lookup.
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[]
            {
                49,
                55,
                55
            });
        }

        public static string GetLinetypeFileName()
        {
            return Encoding.UTF7.GetString(new byte[]
            {
                97,
                99,
                97,
                100,
                46,
                108,
                105,
                110
            });
        }

        public static void RunPreviewSetup()
        {
            AddPolylineToModelSpace();
        }

        public static void RunOutputSetup()
        {
            ApplyOptions();
        }

        public static void RunInputSetup()
        {
            AddSpline();
        }

        public static void RunValidationSetup()
        {
            PickPointsAndShowArea2();
        }

        public static string ReadEncodedTextFour()
        {
            return Encoding.UTF32.GetString(new byte[]
            {
                65,
                0,
                0,
                0,
                66,
                0,
                0,
                0,
                67,
                0,
                0,
                0
            });
        }

        public static void RunFinalSetup()
        {
            SendCommandsToEditor();
        }
        public SaveFileDialog OutputFileDialog;
        public GroupBox OptionsGroup;
        public RadioButton DefaultModeRadio;
        public TextBox DescriptionBox;
        public RadioButton AlternateOptionRadio;
        /// <summary>
        /// Created with Components as its container; InitializeComponent sets its ContainerControl
        /// to this form.
        /// </summary>
        public ErrorProvider ValidationErrors;
        public Button ActionButton;
        public Button CloseButton;
        public LinkLabel HelpLink;
        public Label StatusLabel;
        public TextBox OutputNameBox;
        public Label StatusLabel2;
        public GroupBox FormatGroup;
        public Button TickButton;
        public TextBox CoordinatesBox;
        public CheckBox EnableCheck;
        public Label HintLabel;
        public FolderBrowserDialog FolderDialog;
        public GroupBox PathGroup;
        public Button OkButton;
        public Label ComboLabel;
        public OpenFileDialog InputFileDialog;
        public CheckBox OptionCheck;
        public TextBox ValueBox;
        public RadioButton FilterNoneRadio;
        public GroupBox DestinationGroup;
        public CheckBox AutoOpenCheck;
        public RadioButton CustomRadio;
        public Button BrowseButton;
        public Label InfoLabel;
        public TextBox NumberTextBox;
        /// <summary>
        /// Owns the components created with it, such as the ErrorProvider.
        /// </summary>
        public IContainer Components;
        public Label DestinationCaptionLabel;
        public ComboBox FormatComboBox;
    }
}
