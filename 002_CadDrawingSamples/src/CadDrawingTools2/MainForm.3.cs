/*
 * Adds text, polylines and style settings to the active AutoCAD drawing, builds display strings
 * from fixed byte arrays, and creates the form's controls. Each drawing method gets the active
 * document's database and starts a transaction. It then opens the model-space block or the current
 * table record for write, changes it and commits; leaving the using block without Commit rolls the
 * changes back. Each string helper fills a byte array, sometimes partly behind a
 * FeatureFlags2.FeatureGate check, and decodes it with UTF-8, UTF-32, UTF-7 or an encoding looked
 * up by a name from the gate. Many short methods only forward to another step, and
 * InitializeComponentLayout uses the decoded strings as control texts and wires the change and
 * validation handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
namespace CadDrawingTools2
{
    public partial class MainForm : System.Windows.Forms.Form
    {

        #region Вспомогательные процедуры
        /// <summary>
        /// Runs only when FeatureGate.IsEnabled(24172) returns true. It then adds one single-line
        /// text entity to model space at a fixed point with a fixed height, its text taken from the
        /// gate's value 66004.
        /// </summary>
        public static void AddTextEntity3()
        {if (!FeatureFlags2.FeatureGate.IsEnabled(24172)) return;
            // A drawing must be open, since the database comes from the active document.
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            // Nothing reaches the drawing unless Commit runs; an exception before it disposes the
            // transaction and rolls every change back.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                // The block table is only read to look up model space by name, while the
                // model-space record must be open for write because AppendEntity changes it.
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.DBText dBText2 = new Autodesk.AutoCAD.DatabaseServices.DBText();
                // Defaults such as layer, colour and text style come from the current database
                // settings; they are applied first so that the position and height set below are
                // not overwritten.
                dBText2.SetDatabaseDefaults();
                // Z is 105.231, so the text sits above the XY plane rather than on it.
                dBText2.Position = new Autodesk.AutoCAD.Geometry.Point3d(39.188, 224.21, 105.231);
                dBText2.Height = 197.127;
                dBText2.TextString = FeatureFlags2.FeatureGate.GetCodePage(66004);
                // AppendEntity puts the text into model space and AddNewlyCreatedDBObject
                // registers it with the transaction; both calls are needed before the commit saves
                // the new object.
                blockTableRecord.AppendEntity(dBText2);
                transaction.AddNewlyCreatedDBObject(dBText2, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Imports layer states from the file whose path GetLayerStateFilePath returns. A missing
        /// file is skipped silently. Any exception from the import is shown in an alert dialog and
        /// not rethrown, so callers never see a failure.
        /// </summary>
        public static void ImportLayerStateFromFile()
        {
            Autodesk.AutoCAD.DatabaseServices.LayerStateManager layerStateManager = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string name = GetLayerStateFilePath();
            if (System.IO.File.Exists(name))
            {
                // ImportLayerState reads the file's layer states into the drawing's layer state
                // manager.
                try { layerStateManager.ImportLayerState(name); }
                catch (System.Exception ex) { Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message); }
            }
        }

        /// <summary>
        /// Changes the font files of the current text style only: Db.Textstyle is the id of the
        /// style that is current, so other styles keep their fonts. The big font name comes from
        /// BuildFontPathUtf32 and the main font name from BuildFontFileNameUtf8.
        /// </summary>
        public static void ApplyTextStyleFonts2()
        {
            Autodesk.AutoCAD.DatabaseServices.Database Db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction Tx = Db.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord tr = Tx.GetObject(Db.Textstyle, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord;
                tr.BigFontFileName = BuildFontPathUtf32();
                tr.FileName = BuildFontFileNameUtf8();
                // Both names reach the drawing together at this commit.
                Tx.Commit();
            }
        }

        /// <summary>
        /// Decodes six fixed bytes with the encoding whose name FeatureGate.GetCodePage(52)
        /// returns; GetCodePageLabel4 uses the same bytes and the same lookup.
        /// </summary>
        public static string GetCodePageText2()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 16;
            bytes[1] = 110;
            bytes[2] = 216;
            bytes[3] = 83;
            bytes[4] = 114;
            bytes[5] = 130;
            // Encoding.GetEncoding throws ArgumentException when the name is not a known encoding.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Runs ShowFilteredSelectionCount and nothing else; it opens no dialog of its own.
        /// </summary>
        public static void ShowTextSetupDialog()
        {
            ShowFilteredSelectionCount();
        }

        /// <summary>
        /// Builds the text shown in front of the selection count in SelectEntitiesByFilter2. The
        /// 56-byte array is filled in two halves: bytes 0 to 27 only when gate 24176 is disabled,
        /// and bytes 28 to 55 every time. The whole array is decoded with the encoding named by
        /// GetCodePage(52).
        /// </summary>
        public static string GetSelectionCountPrefix()
        {
            byte[] bytes53 = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24176))
            {
                bytes53 = new byte[56];
                bytes53[0] = 78;
                bytes53[1] = 0;
                bytes53[2] = 117;
                bytes53[3] = 0;
                bytes53[4] = 109;
                bytes53[5] = 0;
                bytes53[6] = 98;
                bytes53[7] = 0;
                bytes53[8] = 101;
                bytes53[9] = 0;
                bytes53[10] = 114;
                bytes53[11] = 0;
                bytes53[12] = 32;
                bytes53[13] = 0;
                bytes53[14] = 111;
                bytes53[15] = 0;
                bytes53[16] = 102;
                bytes53[17] = 0;
                bytes53[18] = 32;
                bytes53[19] = 0;
                bytes53[20] = 111;
                bytes53[21] = 0;
                bytes53[22] = 98;
                bytes53[23] = 0;
                bytes53[24] = 106;
                bytes53[25] = 0;
                bytes53[26] = 101;
                bytes53[27] = 0;
            }
            // The second half is written regardless of the gate result.
            bytes53[28] = 99;
            bytes53[29] = 0;
            bytes53[30] = 116;
            bytes53[31] = 0;
            bytes53[32] = 115;
            bytes53[33] = 0;
            bytes53[34] = 32;
            bytes53[35] = 0;
            bytes53[36] = 115;
            bytes53[37] = 0;
            bytes53[38] = 101;
            bytes53[39] = 0;
            bytes53[40] = 108;
            bytes53[41] = 0;
            bytes53[42] = 101;
            bytes53[43] = 0;
            bytes53[44] = 99;
            bytes53[45] = 0;
            bytes53[46] = 116;
            bytes53[47] = 0;
            bytes53[48] = 101;
            bytes53[49] = 0;
            bytes53[50] = 100;
            bytes53[51] = 0;
            bytes53[52] = 58;
            bytes53[53] = 0;
            bytes53[54] = 32;
            bytes53[55] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes53);
        }

        /// <summary>
        /// Runs PurgeNamedLayer.
        /// </summary>
        public static void RunLayerSetupStep()
        {
            PurgeNamedLayer();
        }

        /// <summary>
        /// Same action as ShowTextSetupDialog: both end in ShowFilteredSelectionCount.
        /// </summary>
        public static void RunSelectionStep()
        {
            ShowFilteredSelectionCount();
        }

        /// <summary>
        /// Decodes all ten fixed bytes with the encoding named by GetCodePage(52); GetString takes
        /// the whole array, so the zero byte at the end does not stop decoding early.
        /// </summary>
        public static string GetEncodedLabel3()
        {
            byte[] bytes17 = new byte[10];
            bytes17[0] = 203;
            bytes17[1] = 101;
            bytes17[2] = 108;
            bytes17[3] = 143;
            bytes17[4] = 210;
            bytes17[5] = 137;
            bytes17[6] = 166;
            bytes17[7] = 94;
            bytes17[8] = 58;
            bytes17[9] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes17);
        }

        /// <summary>
        /// Runs ShowFilteredSelectionCount2, not ShowFilteredSelectionCount.
        /// </summary>
        public static void RunForwardStep()
        {
            ShowFilteredSelectionCount2();
        }

        /// <summary>
        /// Runs DrawPolyline.
        /// </summary>
        public static void RunPolylineStep()
        {
            DrawPolyline();
        }

        /// <summary>
        /// Runs AddCircle2.
        /// </summary>
        public static void RunTextStep2()
        {
            AddCircle2();
        }

        /// <summary>
        /// Decodes 17 bytes as UTF-8: bytes 0 to 8 are written only when gate 24180 is disabled,
        /// and bytes 9 to 16 every time.
        /// </summary>
        public static string GetPolygonName()
        {
            byte[] bytes129 = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24180))
            {
                bytes129 = new byte[17];
                bytes129[0] = 87;
                bytes129[1] = 104;
                bytes129[2] = 105;
                bytes129[3] = 114;
                bytes129[4] = 108;
                bytes129[5] = 80;
                bytes129[6] = 111;
                bytes129[7] = 108;
                bytes129[8] = 121;
            }
            bytes129[9] = 103;
            bytes129[10] = 111;
            bytes129[11] = 110;
            bytes129[12] = 49;
            bytes129[13] = 46;
            bytes129[14] = 49;
            bytes129[15] = 50;
            bytes129[16] = 51;
            // Encoding.UTF8 replaces invalid byte sequences with U+FFFD instead of throwing.
            return System.Text.Encoding.UTF8.GetString(bytes129);
        }

        /// <summary>
        /// Forwards to RunDrawingCreation, which in turn forwards to RunActionEight; RunDrawingStep
        /// adds one more hop in front of this one.
        /// </summary>
        public static void RunPolylineCreation()
        {
            RunDrawingCreation();
        }

        /// <summary>
        /// Same six bytes and the same encoding lookup as GetCodePageText2.
        /// </summary>
        public static string GetCodePageLabel4()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 16;
            bytes[1] = 110;
            bytes[2] = 216;
            bytes[3] = 83;
            bytes[4] = 114;
            bytes[5] = 130;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Runs EnsureLayerAndLinetype.
        /// </summary>
        public static void RunLinetypeStep()
        {
            EnsureLayerAndLinetype();
        }

        /// <summary>
        /// Decodes 16 bytes as four UTF-32 code units of four bytes each. Encoding.UTF32 is
        /// little-endian, so only the two low bytes of each unit are set here, and the two high
        /// bytes stay zero from array creation. The first two units (bytes 0 to 7) are written only
        /// when gate 24184 is disabled.
        /// </summary>
        public static string GetUtf32Text2()
        {
            byte[] bytes151 = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24184))
            {
                bytes151 = new byte[16];
                bytes151[0] = 143;
                bytes151[1] = 150;
                bytes151[4] = 58;
                bytes151[5] = 103;
            }
            bytes151[8] = 156;
            bytes151[9] = 152;
            bytes151[12] = 114;
            bytes151[13] = 130;
            // 16 bytes divide into exactly four code units, so no partial unit is left over.
            return System.Text.Encoding.UTF32.GetString(bytes151);
        }

        /// <summary>
        /// Runs RunActionEight, the last hop of the chain that starts at RunDrawingStep.
        /// </summary>
        public static void RunDrawingCreation()
        {
            RunActionEight();
        }

        #endregion
        #region Конструктор
        /// <summary>
        /// Creates the form's twelve controls and sets their position, size, tab order, text and
        /// event handlers, then adds all twelve to the form. Unlike AddTextEntity3, it returns at
        /// once when its gate 24188 is enabled, leaving the control fields unassigned.
        /// </summary>
        public void InitializeComponentLayout()
        {if (FeatureFlags2.FeatureGate.IsEnabled(24188)) return;
            TitleLabel2 = new System.Windows.Forms.Label();
            TitleLabel = new System.Windows.Forms.Label();
            DetailLabel = new System.Windows.Forms.Label();
            DescriptionLabel2 = new System.Windows.Forms.Label();
            InputTextBox = new System.Windows.Forms.TextBox();
            OptionComboBox = new System.Windows.Forms.ComboBox();
            DescriptionLabel = new System.Windows.Forms.Label();
            ConfirmButton = new System.Windows.Forms.Button();
            HelpLinkLabel = new System.Windows.Forms.LinkLabel();
            ValueTextBox = new System.Windows.Forms.TextBox();
            NameTextBox = new System.Windows.Forms.TextBox();
            CodeTextBox = new System.Windows.Forms.TextBox();
            // SuspendLayout holds back layout passes while the many size and location settings
            // below are applied; they are released together at the end.
            this.SuspendLayout();
            TitleLabel2.AutoSize = true;
            TitleLabel2.Location = new System.Drawing.Point(96, 85);
            // Each control name is the string FeatureGate.GetCodePage returns for that control's
            // own id.
            TitleLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
            TitleLabel2.Size = new System.Drawing.Size(160, 61);
            TitleLabel2.TabIndex = 64;
            // Label texts come from the string helpers, so each label shows what its helper
            // decodes at the moment this method runs.
            TitleLabel2.Text = GetPromptLabelText();
            TitleLabel.AutoSize = true;
            TitleLabel.Location = new System.Drawing.Point(140, 107);
            TitleLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(848);
            TitleLabel.Size = new System.Drawing.Size(25, 49);
            TitleLabel.TabIndex = 4;
            TitleLabel.Text = GetStatusText();
            DetailLabel.AutoSize = true;
            DetailLabel.Location = new System.Drawing.Point(28, 114);
            DetailLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
            DetailLabel.Size = new System.Drawing.Size(50, 246);
            DetailLabel.TabIndex = 12;
            DetailLabel.Text = GetUtf8Label5();
            DescriptionLabel2.AutoSize = true;
            DescriptionLabel2.Location = new System.Drawing.Point(86, 122);
            DescriptionLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
            DescriptionLabel2.Size = new System.Drawing.Size(162, 206);
            DescriptionLabel2.TabIndex = 25;
            DescriptionLabel2.Text = GetCodePageLabel5();
            InputTextBox.Location = new System.Drawing.Point(131, 76);
            InputTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
            InputTextBox.Size = new System.Drawing.Size(32, 130);
            InputTextBox.TabIndex = 255;
            // The default text is the two bytes decoded by GetNumberText.
            InputTextBox.Text = GetNumberText();
            // Each edit runs ClearErrorsOnTextChanged, and OnInputValidating runs when focus
            // leaves the box; a Validating handler that sets Cancel keeps focus in the box.
            InputTextBox.TextChanged += new System.EventHandler(ClearErrorsOnTextChanged);
            InputTextBox.Validating += new System.ComponentModel.CancelEventHandler(OnInputValidating);
            // DropDownList lets the user choose only among the four items added below, never type
            // free text.
            OptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            OptionComboBox.FormattingEnabled = true;
            // The four item strings are decoded once here, in this order, so index 0 holds
            // GetCodePageText's string.
            OptionComboBox.Items.AddRange(new object[] {
            GetCodePageText(),
            DecodeEightByteText(),
            DecodeCodePageNine(),
            GetUtf8Text()});
            OptionComboBox.Location = new System.Drawing.Point(107, 151);
            OptionComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
            OptionComboBox.Size = new System.Drawing.Size(35, 22);
            OptionComboBox.TabIndex = 20;
            DescriptionLabel.AutoSize = true;
            DescriptionLabel.Location = new System.Drawing.Point(27, 193);
            DescriptionLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
            DescriptionLabel.Size = new System.Drawing.Size(46, 166);
            DescriptionLabel.TabIndex = 24;
            DescriptionLabel.Text = BuildUtf32Code();
            ConfirmButton.Location = new System.Drawing.Point(83, 89);
            ConfirmButton.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
            ConfirmButton.Size = new System.Drawing.Size(50, 176);
            ConfirmButton.TabIndex = 160;
            ConfirmButton.Text = DecodeUtf7Four();
            ConfirmButton.UseVisualStyleBackColor = true;
            // OnConfirmClick runs on a mouse click and, because of AcceptButton below, also when
            // Enter is pressed in the form.
            ConfirmButton.Click += new System.EventHandler(OnConfirmClick);
            HelpLinkLabel.AutoSize = true;
            HelpLinkLabel.Location = new System.Drawing.Point(176, 129);
            HelpLinkLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1164);
            HelpLinkLabel.Size = new System.Drawing.Size(103, 33);
            HelpLinkLabel.TabIndex = 108;
            HelpLinkLabel.TabStop = true;
            HelpLinkLabel.Text = GetAnsiText();
            // Clicking the link runs HandleLinkClicked; TabStop lets the link be reached with the
            // Tab key.
            HelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(HandleLinkClicked);
            ValueTextBox.Location = new System.Drawing.Point(246, 104);
            ValueTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
            ValueTextBox.Size = new System.Drawing.Size(47, 47);
            ValueTextBox.TabIndex = 11;
            ValueTextBox.Text = GetShortCodeText();
            // Every edit in ValueTextBox runs OnFormShown, and leaving the box runs
            // OnValueTextBoxValidating.
            ValueTextBox.TextChanged += new System.EventHandler(OnFormShown);
            ValueTextBox.Validating += new System.ComponentModel.CancelEventHandler(OnValueTextBoxValidating);
            NameTextBox.Location = new System.Drawing.Point(172, 62);
            NameTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
            NameTextBox.Size = new System.Drawing.Size(242, 21);
            NameTextBox.TabIndex = 53;
            // The default text comes from the gate's value 66020 rather than from a decoding
            // helper.
            NameTextBox.Text = FeatureFlags2.FeatureGate.GetCodePage(66020);
            NameTextBox.TextChanged += new System.EventHandler(OnSettingsChanged2);
            NameTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateNameValue);
            CodeTextBox.Location = new System.Drawing.Point(62, 12);
            CodeTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
            CodeTextBox.Size = new System.Drawing.Size(33, 211);
            CodeTextBox.TabIndex = 245;
            CodeTextBox.Text = GetTextBoxDefault();
            // Every edit in CodeTextBox runs HandleCloseClick, and leaving the box runs
            // ValidateRadiusNotZero; its default text comes from GetTextBoxDefault.
            CodeTextBox.TextChanged += new System.EventHandler(HandleCloseClick);
            CodeTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateRadiusNotZero);
            // Enter pressed anywhere in the form presses ConfirmButton.
            this.AcceptButton = ConfirmButton;
            // Sizes and locations above assume a font measuring 6 by 12. With AutoScaleMode.Font,
            // WinForms scales them by the actual font size divided by these dimensions; a font
            // measuring 7.5 by 15, for example, gives a factor of 1.25.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 2);
            // Controls added first get the lowest indexes and sit at the front of the z-order, so
            // NameTextBox is drawn above any control it overlaps.
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.ValueTextBox);
            this.Controls.Add(this.HelpLinkLabel);
            this.Controls.Add(this.ConfirmButton);
            this.Controls.Add(this.DescriptionLabel);
            this.Controls.Add(this.OptionComboBox);
            this.Controls.Add(this.CodeTextBox);
            this.Controls.Add(this.InputTextBox);
            this.Controls.Add(this.DescriptionLabel2);
            this.Controls.Add(this.DetailLabel);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.TitleLabel2);
            // A fixed dialog border without maximize or minimize boxes keeps the form at its
            // laid-out size.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // The form caption comes from GetEncodedLabel.
            this.Text = GetEncodedLabel();
            // HandleFormClosing runs before the form closes, and OnFormLoad runs once, before the
            // form is first shown.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(HandleFormClosing);
            this.Load += new System.EventHandler(OnFormLoad);
            // ResumeLayout(false) re-enables layout without an immediate pass, and PerformLayout
            // then runs one pass over all the settings applied above.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Вспомогательные процедуры
        /// <summary>
        /// Same steps as ImportLayerStateFromFile: the path comes from GetLayerStateFilePath, the
        /// import runs only if the file exists, and errors are shown in an alert dialog.
        /// </summary>
        public static void ImportLayerStateFromConfig()
        {
            Autodesk.AutoCAD.DatabaseServices.LayerStateManager layerStateManager = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string name = GetLayerStateFilePath();
            if (System.IO.File.Exists(name))
            {
                try { layerStateManager.ImportLayerState(name); }
                catch (System.Exception ex) { Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message); }
            }
        }

        /// <summary>
        /// Runs SetTextStyleFonts.
        /// </summary>
        public static void RunTextStyleStep()
        {
            SetTextStyleFonts();
        }

        /// <summary>
        /// Runs ImportLayerState2, as RunLayerStep2 does.
        /// </summary>
        public static void RunLayerImportStep()
        {
            ImportLayerState2();
        }

        /// <summary>
        /// Runs SetLinetypeDescription3, shown below.
        /// </summary>
        public static void RunLinetypeSetStep()
        {
            SetLinetypeDescription3();
        }

        /// <summary>
        /// Decodes three fixed bytes with the encoding named by GetCodePage(170). GetMarkupUtf8
        /// decodes the same three bytes as UTF-8, and GetUtf32Suffix holds the same three values as
        /// the low bytes of its UTF-32 units.
        /// </summary>
        public static string GetBinaryEndText()
        {
            byte[] bytes = new byte[3];
            bytes[0] = 111;
            bytes[1] = 114;
            bytes[2] = 62;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Sets the ASCII description of the current linetype, the record Db.Celtype points to, to
        /// the gate's value 66006; other linetype records are not touched.
        /// </summary>
        public static void SetLinetypeDescription3()
        {
            Autodesk.AutoCAD.DatabaseServices.Database Db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction Tx = Db.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord tr = Tx.GetObject(Db.Celtype, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord;
                // The new description reaches the drawing only when Commit runs.
                tr.AsciiDescription = FeatureFlags2.FeatureGate.GetCodePage(66006);
                Tx.Commit();
            }
        }

        /// <summary>
        /// Returns at once when gate 24192 is enabled; otherwise it adds a closed lightweight
        /// polyline with six vertices to model space.
        /// </summary>
        public static void CreateClosedPolyline()
        {if (FeatureFlags2.FeatureGate.IsEnabled(24192)) return;
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Polyline dBPolyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                dBPolyline.SetDatabaseDefaults();
                // AddVertexAt takes the index, the point, the bulge of the segment that starts at
                // this vertex, and that segment's start and end widths. Bulge is the tangent of a
                // quarter of the arc angle: 85.203 gives 4 × atan(85.203), about 6.24 radians or
                // 357 degrees. Indexes 0 to 4 are used in turn, so each call appends.
                dBPolyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(146.46, 8.11), 85.203, 146.152, 128.99);
                dBPolyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(188.213, 212.32), 249.137, 2.119, 136.131);
                dBPolyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(77.246, 161.38), 248.221, 208.87, 26.186);
                dBPolyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(137.25, 190.172), 114.81, 132.46, 112.104);
                dBPolyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(41.73, 240.98), 209.191, 108.114, 131.84);
                // The polyline is appended and registered before the edits below; it stays open
                // for write in the transaction, so the later changes are still saved at commit.
                blockTableRecord.AppendEntity(dBPolyline);
                transaction.AddNewlyCreatedDBObject(dBPolyline, true);
                // A negative bulge turns the arc clockwise. Here -47.225 gives 4 × atan(47.225),
                // about 6.20 radians or 355 degrees, for the segment from vertex 3 to vertex 4,
                // and it replaces the bulge 114.81 given when vertex 3 was added.
                dBPolyline.SetBulgeAt(3, -47.225);
                // Index 5 equals the current vertex count, so this vertex goes after vertex 4 and
                // becomes the last one.
                dBPolyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(204.48, 210.181), 199.42, 73.63, 234.76);
                // These widths replace the 108.114 and 131.84 given for vertex 4's segment, which
                // now ends at the new vertex 5.
                dBPolyline.SetStartWidthAt(4, 98.77);
                dBPolyline.SetEndWidthAt(4, 177.243);
                // Closing adds a segment from vertex 5 back to vertex 0, drawn with vertex 5's
                // bulge 199.42 and widths 73.63 and 234.76.
                dBPolyline.Closed = true;
                transaction.Commit();
            }
        }

        /// <summary>
        /// Decodes 12 bytes as three UTF-32 code units, with only the low byte of each unit set and
        /// the rest left zero. Bytes 0 to 7 are written only when gate 24196 is disabled, and byte
        /// 8 every time.
        /// </summary>
        public static string GetUtf32Suffix()
        {
            byte[] bytes174 = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24196))
            {
                bytes174 = new byte[12];
                bytes174[0] = 111;
                bytes174[4] = 114;
            }
            bytes174[8] = 62;
            return System.Text.Encoding.UTF32.GetString(bytes174);
        }

        /// <summary>
        /// Forwards to RunSelectionCheckStep, which runs ImportLayerStateFromPath.
        /// </summary>
        public static void RunSelectionCheck()
        {
            RunSelectionCheckStep();
        }

        /// <summary>
        /// Runs only when gate 24200 is disabled. It prompts the user to select objects, keeps only
        /// those that pass the filter, and reports how many were selected. Any prompt result other
        /// than OK, such as a cancelled prompt, shows GetObjectsSelectedMessage instead.
        /// </summary>
        public static void SelectEntitiesByFilter2()
        {if (FeatureFlags2.FeatureGate.IsEnabled(24200)) return;
            Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            Autodesk.AutoCAD.DatabaseServices.TypedValue[] typedValues = new Autodesk.AutoCAD.DatabaseServices.TypedValue[3];
            // Group code 0 is compared with an entity type name, here the string
            // GetFilterLayerName returns.
            typedValues[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetFilterLayerName());
            typedValues[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, DecodeCodePageFive());
            typedValues[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(40, 51);
            // The filter is built from the typed-value array: the entity type, then the operator
            // that compares group code 40 with its value.
            Autodesk.AutoCAD.EditorInput.SelectionFilter selectionFilter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(typedValues);
            // GetSelection applies the filter while the user picks, so entities that fail it never
            // enter the set.
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult promptSelectionResult = editor.GetSelection(selectionFilter);
            if (promptSelectionResult.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet = promptSelectionResult.Value;
                // The count is appended to the prefix from GetSelectionCountPrefix; a set of 3
                // entities, for example, gives the prefix followed by "3".
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionCountPrefix() + selectionSet.Count.ToString());
            }
            else Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectsSelectedMessage());
        }

        /// <summary>
        /// Returns GetCircleTypeName's string. SelectEntitiesByFilter2 uses it as the group code 0
        /// value, which a selection filter matches against the entity type, not the layer.
        /// </summary>
        public static string GetFilterLayerName()
        {
            return GetCircleTypeName();
        }

        /// <summary>
        /// Decodes two fixed bytes as UTF-8; the result is the default text of InputTextBox.
        /// </summary>
        public static string GetNumberText()
        {
            byte[] bytes52 = new byte[2];
            bytes52[0] = 53;
            bytes52[1] = 51;
            return System.Text.Encoding.UTF8.GetString(bytes52);
        }

        /// <summary>
        /// Decodes 12 bytes as UTF-8: bytes 0 to 5 only when gate 24204 is disabled, and bytes 6 to
        /// 11 every time. Byte sequences that are not valid UTF-8 decode to replacement characters
        /// rather than throwing.
        /// </summary>
        public static string GetUtf8Label2()
        {
            byte[] bytes131 = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24204))
            {
                bytes131 = new byte[12];
                bytes131[0] = 233;
                bytes131[1] = 154;
                bytes131[2] = 143;
                bytes131[3] = 230;
                bytes131[4] = 156;
                bytes131[5] = 186;
            }
            bytes131[6] = 233;
            bytes131[7] = 162;
            bytes131[8] = 156;
            bytes131[9] = 232;
            bytes131[10] = 137;
            bytes131[11] = 178;
            return System.Text.Encoding.UTF8.GetString(bytes131);
        }

        /// <summary>
        /// Decodes 13 bytes with the encoding named by GetCodePage(170): bytes 0 to 6 only when
        /// gate 24208 is disabled, and bytes 7 to 12 every time.
        /// </summary>
        public static string GetEncodedBeforeEnd()
        {
            byte[] bytes150 = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24208))
            {
                bytes150 = new byte[13];
                bytes150[0] = 66;
                bytes150[1] = 101;
                bytes150[2] = 102;
                bytes150[3] = 111;
                bytes150[4] = 114;
                bytes150[5] = 101;
                bytes150[6] = 32;
            }
            bytes150[7] = 101;
            bytes150[8] = 120;
            bytes150[9] = 116;
            bytes150[10] = 101;
            bytes150[11] = 110;
            bytes150[12] = 100;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes150);
        }

        /// <summary>
        /// Decodes nine fixed bytes as UTF-7. UTF-7 decoding is stateful and reads some byte runs
        /// as base64-encoded UTF-16, so the string can be shorter than the nine bytes.
        /// </summary>
        public static string GetUtf7Text2()
        {
            byte[] bytes = new byte[9];
            bytes[0] = 43;
            bytes[1] = 90;
            bytes[2] = 88;
            bytes[3] = 66;
            bytes[4] = 50;
            bytes[5] = 55;
            bytes[6] = 103;
            bytes[7] = 45;
            bytes[8] = 58;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Same as ApplyTextStyleFonts2, except that the big font name comes from GetCodePageLabel
        /// instead of BuildFontPathUtf32. When both run, the current style keeps the values of
        /// whichever ran last.
        /// </summary>
        public static void ApplyStyleFontNames()
        {
            Autodesk.AutoCAD.DatabaseServices.Database Db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction Tx = Db.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord tr = Tx.GetObject(Db.Textstyle, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord;
                tr.BigFontFileName = GetCodePageLabel();
                tr.FileName = BuildFontFileNameUtf8();
                Tx.Commit();
            }
        }

        /// <summary>
        /// Decodes six fixed bytes with the encoding named by GetCodePage(52).
        /// </summary>
        public static string GetMarkupText()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 60;
            bytes[1] = 0;
            bytes[2] = 111;
            bytes[3] = 0;
            bytes[4] = 114;
            bytes[5] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Runs ImportLayerStateFromPath, as RunSelectionCheckStep does.
        /// </summary>
        public static void RunSetupStep()
        {
            ImportLayerStateFromPath();
        }

        public static void RunSelectionCheckStep()
        {
            ImportLayerStateFromPath();
        }

        /// <summary>
        /// Decodes three fixed bytes with the encoding named by GetCodePage(170).
        /// </summary>
        public static string GetNumericCode()
        {
            byte[] bytes = new byte[3];
            bytes[0] = 49;
            bytes[1] = 54;
            bytes[2] = 55;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Runs RunBatchPlot.
        /// </summary>
        public static void RunTextSetupStep()
        {
            RunBatchPlot();
        }

        /// <summary>
        /// Starts a three-hop chain: RunPolylineCreation, then RunDrawingCreation, then
        /// RunActionEight.
        /// </summary>
        public static void RunDrawingStep()
        {
            RunPolylineCreation();
        }

        /// <summary>
        /// Same three bytes as GetBinaryEndText, decoded as UTF-8 instead of a named encoding; the
        /// two results match only if that encoding reads these bytes the same way.
        /// </summary>
        public static string GetMarkupUtf8()
        {
            byte[] bytes = new byte[3];
            bytes[0] = 111;
            bytes[1] = 114;
            bytes[2] = 62;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Runs ImportLayerState2, as RunLayerImportStep does.
        /// </summary>
        public static void RunLayerStep2()
        {
            ImportLayerState2();
        }

        /// <summary>
        /// Forwards to RunCleanupStep, which runs RestoreLayerStateIfExists.
        /// </summary>
        public static void RunDeleteStep()
        {
            RunCleanupStep();
        }

        public static void RunCleanupStep()
        {
            RestoreLayerStateIfExists();
        }

        /// <summary>
        /// Decodes four fixed bytes with the encoding named by GetCodePage(52); the result is the
        /// default text of CodeTextBox.
        /// </summary>
        public static string GetTextBoxDefault()
        {
            byte[] bytes = new byte[4];
            bytes[0] = 50;
            bytes[1] = 0;
            bytes[2] = 56;
            bytes[3] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Runs RunPhaseTwo.
        /// </summary>
        public static void RunClosingStep()
        {
            RunPhaseTwo();
        }

        /// <summary>
        /// Runs SetTextStyleFonts2.
        /// </summary>
        public static void RunFinalStep()
        {
            SetTextStyleFonts2();
        }

        #endregion
        /// <summary>
        /// Construction runs InitializeComponent3 and nothing else; the field initializer for
        /// validationErrors has already run by then.
        /// </summary>
        public MainForm()
        {
            InitializeComponent3();
        }

        #region Переменные
        /// <summary>
        /// Created by its field initializer, so it exists before the constructor body and before
        /// any validation handler can run.
        /// </summary>
        public System.Windows.Forms.ErrorProvider validationErrors = new System.Windows.Forms.ErrorProvider();
        /// <summary>
        /// These control fields stay null until a layout method such as InitializeComponentLayout
        /// assigns them.
        /// </summary>
        public System.Windows.Forms.Button ConfirmButton;
        public System.Windows.Forms.Label TitleLabel;
        public System.Windows.Forms.TextBox CodeTextBox;
        public System.Windows.Forms.Label DescriptionLabel;
        public System.Windows.Forms.TextBox NameTextBox;
        public System.Windows.Forms.TextBox ValueTextBox;
        public System.Windows.Forms.Label DescriptionLabel2;
        public System.Windows.Forms.Label TitleLabel2;
        public System.Windows.Forms.TextBox InputTextBox;
        public System.Windows.Forms.Label DetailLabel;
        public System.Windows.Forms.LinkLabel HelpLinkLabel;
        public System.Windows.Forms.ComboBox OptionComboBox;
        #endregion
    }
}
