/*
 * Holds AutoCAD command bodies, one-line step forwarders, a WinForms dialog setup routine and many
 * small text getters for MainForm. The two drawing routines get the active document's database,
 * open model space for writing inside one transaction, append a new entity and commit. The three
 * selection routines prompt through the active editor with a four-entry type filter and show the
 * count in an alert. Each byte-decoding getter fills a byte array and decodes it with UTF-8,
 * UTF-7, UTF-32 or an encoding named by FeatureGate.GetCodePage. Many methods run their body, or
 * its first part, only under a FeatureGate.IsEnabled check for a fixed number, and the result they
 * need from that check differs between methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web.Services;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Text;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.PreferencesTypes;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
namespace CadDrawingTools2
{
    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds a 120-byte UTF-32 buffer where only every fourth byte is set. Encoding.UTF32 is
        /// little-endian, so each set byte is the low byte of one character and the three zero
        /// bytes after it are its high bytes, which gives 30 characters. Offsets 0 to 56 are
        /// written only inside the gate branch that also allocates the array, while offsets 60 to
        /// 116 are written after that branch.
        /// </summary>
        public static string ReadUtf32Text()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24496))
            {
                array = new byte[120];
                array[0] = 78;
                array[4] = 117;
                array[8] = 109;
                array[12] = 98;
                array[16] = 101;
                array[20] = 114;
                array[24] = 32;
                array[28] = 111;
                array[32] = 102;
                array[36] = 32;
                array[40] = 111;
                array[44] = 98;
                array[48] = 106;
                array[52] = 101;
                array[56] = 99;
            }
            array[60] = 116;
            array[64] = 115;
            array[68] = 32;
            array[72] = 115;
            array[76] = 101;
            array[80] = 108;
            array[84] = 101;
            array[88] = 99;
            array[92] = 116;
            array[96] = 101;
            array[100] = 100;
            array[104] = 58;
            array[108] = 32;
            array[112] = 50;
            array[116] = 50;
            return Encoding.UTF32.GetString(array);
        }
        /// <summary>
        /// Each ExecuteStep method forwards to one routine with no arguments and has no gate check
        /// of its own.
        /// </summary>
        public static void ExecuteStepOne()
        {
            AddOrdinateDimensionOne();
        }
        public static void ExecuteStepTwo()
        {
            AddOrdinateDimensionTwo();
        }
        public static void ExecuteStepThree()
        {
            RunStepDyy();
        }
        public static void ExecuteStepFour()
        {
            EnsureLayerAndLinetype();
        }
        public static void ExecuteStepFive()
        {
            ImportLayerStateFile5();
        }
        public static void ExecuteStepSix()
        {
            AddLeaderEntity2();
        }
        /// <summary>
        /// Unlike the other ExecuteStep methods this one is an instance method, so a caller needs a
        /// MainForm object to reach AddLeaderSampleEntity through it.
        /// </summary>
        public void ExecuteStepSeven()
        {
            AddLeaderSampleEntity();
        }
        /// <summary>
        /// Decodes 13 bytes as UTF-7. Bytes 0 to 6 are written inside the gate branch that
        /// allocates the array and bytes 7 to 12 after it. Because UTF-7 can pack characters into
        /// shifted base64 runs, the character count of the result need not match the byte count.
        /// </summary>
        public static string ReadUtf7Text()
        {
            string result;
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24500))
            {
                array = new byte[13];
                array[0] = 72;
                array[1] = 101;
                array[2] = 108;
                array[3] = 108;
                array[4] = 111;
                array[5] = 44;
                array[6] = 32;
            }
            array[7] = 87;
            array[8] = 111;
            array[9] = 114;
            array[10] = 108;
            array[11] = 100;
            array[12] = 46;
            result = Encoding.UTF7.GetString(array);
            return result;
        }
        /// <summary>
        /// Adds one closed, scaled polyline to model space, and only when gate 24504 reports not
        /// enabled.
        /// </summary>
        public static void AddPolylineToModelSpace()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(24504))
            {
                Database workingDatabase = Application.DocumentManager.MdiActiveDocument.Database;
                // Changes made through the transaction are kept only by Commit; leaving the using
                // block without it disposes the transaction and discards the new entity.
                using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
                {
                    // The block table is only read to look up the model space record, which is
                    // opened for write because an entity is appended to it.
                    BlockTable bt = transaction.GetObject(workingDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = transaction.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline acPoly = new Polyline();
                    // SetDatabaseDefaults gives the new polyline the database's current layer,
                    // color, linetype and similar properties before any vertex is set.
                    acPoly.SetDatabaseDefaults();
                    // AddVertexAt takes index, point, bulge, start width and end width. Here bulge
                    // 213.227 gives an arc angle of 4·atan(213.227), about 359 degrees, so this
                    // segment is nearly a full circle, and its width tapers from 181.212 to 5.31.
                    acPoly.AddVertexAt(0, new Point2d(234.145, 65.172), 213.227, 181.212, 5.31);
                    acPoly.AddVertexAt(1, new Point2d(159.211, 148.221), 166.124, 248.118, 25.221);
                    acPoly.AddVertexAt(2, new Point2d(93.113, 30.118), 241.13, 238.13, 128.253);
                    acPoly.AddVertexAt(3, new Point2d(112.17, 128.72), 223.148, 145.104, 254.107);
                    acPoly.AddVertexAt(4, new Point2d(217.176, 177.191), 207.102, 230.245, 120.229);
                    acPoly.AddVertexAt(5, new Point2d(168.52, 208.142), 96.241, 52.229, 131.159);
                    // Closing adds a final segment from vertex 5 back to vertex 0, drawn with
                    // vertex 5's bulge and widths.
                    acPoly.Closed = true;
                    // Scales about the given base point, so each point p becomes base + 232.221·(p
                    // − base). For vertex 0, x becomes 100.234 + 232.221 × (234.145 − 100.234),
                    // about 31197.18.
                    acPoly.TransformBy(Matrix3d.Scaling(232.221, new Point3d(100.234, 93.94, 157.1)));
                    btr.AppendEntity(acPoly);
                    // The entity must be registered with the transaction after it is appended, so
                    // that the commit writes it and the transaction manages the open object.
                    transaction.AddNewlyCreatedDBObject(acPoly, true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Runs only when gate 24508 reports enabled. It asks the user for a selection and shows
        /// how many objects passed the filter.
        /// </summary>
        public static void CountSelectedEntities()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(24508))
            {
                Editor docEditor = Application.DocumentManager.MdiActiveDocument.Editor;
                // Entries 0 and 3 use DXF code −4, a conditional operator, and bracket the two
                // code 0 entries, which match entity type names. GetFilterTypeText forwards to
                // GetTextKeywordText, so the two type values come from GetTextKeywordText and
                // GetCodePageKeyword.
                TypedValue[] filterlist = new TypedValue[4];
                filterlist.SetValue(new TypedValue(-4, GetOrTagUtf8()), 0);
                filterlist.SetValue(new TypedValue(0, GetFilterTypeText()), 1);
                filterlist.SetValue(new TypedValue(0, GetCodePageKeyword()), 2);
                filterlist.SetValue(new TypedValue(-4, GetBinaryEndText()), 3);
                SelectionFilter filter = new SelectionFilter(filterlist);
                // GetSelection prompts in the editor and accepts only objects that match the
                // filter.
                PromptSelectionResult selSetPromptresult = docEditor.GetSelection(filter);
                // Any status other than OK, such as a cancel or an empty pick, skips the count and
                // shows the message from GetObjectsSelectedMessage instead.
                if (selSetPromptresult.Status == PromptStatus.OK)
                {
                    SelectionSet selSet = selSetPromptresult.Value;
                    Application.ShowAlertDialog(GetSelectionCountPrefix() + selSet.Count.ToString());
                    return;
                }
                Application.ShowAlertDialog(GetObjectsSelectedMessage());
            }
        }
        /// <summary>
        /// Decodes 28 bytes as UTF-7, with bytes 0 to 13 written inside the gate branch and bytes
        /// 14 to 27 after it. CountSelectedLines puts this result in front of its count.
        /// </summary>
        public static string ReadUtf7Prefix()
        {
            string result;
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24512))
            {
                array = new byte[28];
                array[0] = 78;
                array[1] = 117;
                array[2] = 109;
                array[3] = 98;
                array[4] = 101;
                array[5] = 114;
                array[6] = 32;
                array[7] = 111;
                array[8] = 102;
                array[9] = 32;
                array[10] = 111;
                array[11] = 98;
                array[12] = 106;
                array[13] = 101;
            }
            array[14] = 99;
            array[15] = 116;
            array[16] = 115;
            array[17] = 32;
            array[18] = 115;
            array[19] = 101;
            array[20] = 108;
            array[21] = 101;
            array[22] = 99;
            array[23] = 116;
            array[24] = 101;
            array[25] = 100;
            array[26] = 58;
            array[27] = 32;
            result = Encoding.UTF7.GetString(array);
            return result;
        }
        public static void ExecuteStepEight()
        {
            RunLayerStep();
        }
        /// <summary>
        /// Builds the dialog's twelve controls and the form's own settings, and only when gate
        /// 24516 reports enabled. All controls are created before SuspendLayout. Their properties,
        /// handlers and the Controls collection are set while layout is suspended, then
        /// ResumeLayout(false) and PerformLayout apply the layout once at the end.
        /// </summary>
        public void InitializeControls()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(24516))
            {
                TitleLabel2 = new Label();
                TitleLabel = new Label();
                DetailLabel = new Label();
                DescriptionLabel2 = new Label();
                InputTextBox = new TextBox();
                OptionComboBox = new ComboBox();
                DescriptionLabel = new Label();
                ConfirmButton = new Button();
                HelpLinkLabel = new LinkLabel();
                ValueTextBox = new TextBox();
                NameTextBox = new TextBox();
                CodeTextBox = new TextBox();
                SuspendLayout();
                TitleLabel2.AutoSize = true;
                TitleLabel2.Location = new Point(4, 80);
                // Each control's Name comes from FeatureGate.GetCodePage with a different fixed
                // number per control, and the form's own Name uses 1286.
                TitleLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
                TitleLabel2.Size = new Size(243, 4);
                TitleLabel2.TabIndex = 34;
                TitleLabel2.Text = GetPromptLabelText();
                TitleLabel.AutoSize = true;
                TitleLabel.Location = new Point(112, 30);
                TitleLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(848);
                TitleLabel.Size = new Size(120, 210);
                TitleLabel.TabIndex = 202;
                TitleLabel.Text = GetEncodedLabel4();
                DetailLabel.AutoSize = true;
                DetailLabel.Location = new Point(185, 97);
                DetailLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
                DetailLabel.Size = new Size(148, 63);
                DetailLabel.TabIndex = 4;
                DetailLabel.Text = GetUtf8Label5();
                DescriptionLabel2.AutoSize = true;
                DescriptionLabel2.Location = new Point(105, 244);
                DescriptionLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
                DescriptionLabel2.Size = new Size(11, 247);
                DescriptionLabel2.TabIndex = 110;
                DescriptionLabel2.Text = GetUtf7Text2();
                InputTextBox.Location = new Point(132, 60);
                InputTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
                InputTextBox.Size = new Size(146, 227);
                InputTextBox.TabIndex = 52;
                InputTextBox.Text = GetNumberText();
                // A Validating handler can set e.Cancel to keep focus in the text box until its
                // input passes. TextChanged fires on each edit, including when the Text is set in
                // code once the handler is attached.
                InputTextBox.TextChanged += new EventHandler(this.ClearErrorsOnTextChanged);
                InputTextBox.Validating += new CancelEventHandler(this.OnInputValidating);
                // DropDownList lets the user pick only one of the four added items and not type
                // free text.
                OptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                OptionComboBox.FormattingEnabled = true;
                OptionComboBox.Items.AddRange(new object[]
                {
                    GetUtf7Text(),
                    DecodeEightByteText(),
                    GetUtf8Label2(),
                    DecodeUtf7Two()
                });
                OptionComboBox.Location = new Point(39, 144);
                OptionComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
                OptionComboBox.Size = new Size(205, 187);
                OptionComboBox.TabIndex = 102;
                DescriptionLabel.AutoSize = true;
                DescriptionLabel.Location = new Point(118, 32);
                DescriptionLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
                DescriptionLabel.Size = new Size(187, 242);
                DescriptionLabel.TabIndex = 24;
                DescriptionLabel.Text = BuildUtf32Code();
                ConfirmButton.Location = new Point(60, 43);
                ConfirmButton.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
                ConfirmButton.Size = new Size(233, 171);
                ConfirmButton.TabIndex = 143;
                ConfirmButton.Text = DecodeUtf7Four();
                ConfirmButton.UseVisualStyleBackColor = true;
                ConfirmButton.Click += new EventHandler(this.OnConfirmClick);
                HelpLinkLabel.AutoSize = true;
                HelpLinkLabel.Location = new Point(197, 32);
                HelpLinkLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1164);
                HelpLinkLabel.Size = new Size(75, 123);
                HelpLinkLabel.TabIndex = 189;
                HelpLinkLabel.TabStop = true;
                HelpLinkLabel.Text = GetAnsiText();
                HelpLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.HandleLinkClicked);
                ValueTextBox.Location = new Point(170, 204);
                ValueTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
                ValueTextBox.Size = new Size(29, 107);
                ValueTextBox.TabIndex = 1;
                ValueTextBox.Text = GetTwoByteText();
                // Each of the four text boxes gets its Text before its handlers are attached, so
                // these initial values raise no TextChanged calls.
                ValueTextBox.TextChanged += new EventHandler(this.OnFormShown);
                ValueTextBox.Validating += new CancelEventHandler(this.OnValueTextBoxValidating);
                NameTextBox.Location = new Point(248, 147);
                NameTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
                NameTextBox.Size = new Size(45, 200);
                NameTextBox.TabIndex = 190;
                NameTextBox.Text = FeatureFlags2.FeatureGate.GetCodePage(66020);
                NameTextBox.TextChanged += new EventHandler(this.OnSettingsChanged2);
                NameTextBox.Validating += new CancelEventHandler(this.ValidateNameValue);
                CodeTextBox.Location = new Point(207, 7);
                CodeTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
                CodeTextBox.Size = new Size(74, 142);
                CodeTextBox.TabIndex = 171;
                CodeTextBox.Text = DecodeFourByteText();
                CodeTextBox.TextChanged += new EventHandler(this.HandleCloseClick);
                CodeTextBox.Validating += new CancelEventHandler(this.ValidateRadiusNotZero);
                // With ConfirmButton as AcceptButton, pressing Enter in the form clicks it and so
                // runs OnConfirmClick.
                AcceptButton = ConfirmButton;
                // The layout was set for a 6 by 12 font unit. With Font scaling, WinForms rescales
                // positions and sizes when the runtime font differs.
                AutoScaleDimensions = new SizeF(6f, 12f);
                AutoScaleMode = AutoScaleMode.Font;
                ClientSize = new Size(315, 68);
                // The order of Controls.Add sets the z-order: controls added earlier are drawn
                // above the ones added later where they overlap.
                Controls.Add(NameTextBox);
                Controls.Add(ValueTextBox);
                Controls.Add(HelpLinkLabel);
                Controls.Add(ConfirmButton);
                Controls.Add(DescriptionLabel);
                Controls.Add(OptionComboBox);
                Controls.Add(CodeTextBox);
                Controls.Add(InputTextBox);
                Controls.Add(DescriptionLabel2);
                Controls.Add(DetailLabel);
                Controls.Add(TitleLabel);
                Controls.Add(TitleLabel2);
                // A fixed dialog border with no minimize or maximize box keeps the form at its set
                // client size.
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
                StartPosition = FormStartPosition.CenterScreen;
                Text = GetEncodedLabel();
                // Load and FormClosing handlers are attached last, after every control exists, so
                // the handlers can reach all of them.
                FormClosing += new FormClosingEventHandler(this.HandleFormClosing);
                Load += new EventHandler(this.OnFormLoad);
                ResumeLayout(false);
                PerformLayout();
            }
        }
        public static void ExecuteStepNine()
        {
            AddOrdinateDimension7();
        }
        /// <summary>
        /// Adds one text entity at (3, 3, 0) with height 0.5 to model space, and only when gate
        /// 24520 reports enabled. It uses the same transaction pattern as AddPolylineToModelSpace.
        /// </summary>
        public static void AddTextToModelSpace2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(24520))
            {
                Database workingDatabase = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
                {
                    BlockTable bt = transaction.GetObject(workingDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = transaction.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    DBText text = new DBText();
                    text.SetDatabaseDefaults();
                    text.Position = new Point3d(3.0, 3.0, 0.0);
                    text.Height = 0.5;
                    text.TextString = GetHelloWorldText();
                    // IsMirroredInX draws the text mirrored left to right, so it reads backwards
                    // in the drawing.
                    text.IsMirroredInX = true;
                    btr.AppendEntity(text);
                    transaction.AddNewlyCreatedDBObject(text, true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Uses the same 13 bytes and the same gate split as ReadUtf7Text but decodes them as
        /// UTF-8.
        /// </summary>
        public static string ReadUtf8Text()
        {
            string result;
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24524))
            {
                array = new byte[13];
                array[0] = 72;
                array[1] = 101;
                array[2] = 108;
                array[3] = 108;
                array[4] = 111;
                array[5] = 44;
                array[6] = 32;
            }
            array[7] = 87;
            array[8] = 111;
            array[9] = 114;
            array[10] = 108;
            array[11] = 100;
            array[12] = 46;
            result = Encoding.UTF8.GetString(array);
            return result;
        }
        /// <summary>
        /// Sets only the even offsets of six bytes and decodes them with the encoding named by
        /// FeatureGate.GetCodePage(52). ReadCodePageType and ReadCodePageBytes use the same lookup.
        /// There is no gate check, so the array is always fully built.
        /// </summary>
        public static string ReadCodePageText()
        {
            byte[] array = new byte[6];
            array[0] = 49;
            array[2] = 50;
            array[4] = 50;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }
        /// <summary>
        /// Decodes nine bytes as UTF-7 with no gate check. A shifted base64 run can hold several
        /// characters, so the result can be shorter than nine characters.
        /// </summary>
        public static string ReadUtf7Fragment()
        {
            string result;
            byte[] array = new byte[9];
            array[0] = 43;
            array[1] = 109;
            array[2] = 74;
            array[3] = 121;
            array[4] = 67;
            array[5] = 99;
            array[6] = 103;
            array[7] = 45;
            array[8] = 58;
            result = Encoding.UTF7.GetString(array);
            return result;
        }
        /// <summary>
        /// Decodes nine bytes with the encoding named by FeatureGate.GetCodePage(170), as
        /// ReadCodePageLetters and ReadCodePageSentence also do. How bytes above 127 combine
        /// depends on that encoding, so the result can be shorter than the byte count.
        /// </summary>
        public static string ReadCodePageFragment()
        {
            string result;
            byte[] array = new byte[9];
            array[0] = 179;
            array[1] = 245;
            array[2] = 202;
            array[3] = 188;
            array[4] = 177;
            array[5] = 223;
            array[6] = 179;
            array[7] = 164;
            array[8] = 58;
            result = Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
            return result;
        }
        public static void ExecuteStepTen()
        {
            AddOrdinateDimension3();
        }
        public static void ExecuteStepEleven()
        {
            RunThirteenthAction();
        }
        /// <summary>
        /// Runs only when gate 24528 reports enabled. It has the same structure as
        /// CountSelectedEntities, but its second type entry comes from DecodeCodePageTen and its
        /// count prefix from GetSelectedObjectsPrefix.
        /// </summary>
        public static void CountSelectedObjects()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(24528))
            {
                Editor docEditor = Application.DocumentManager.MdiActiveDocument.Editor;
                TypedValue[] filterlist = new TypedValue[4];
                filterlist.SetValue(new TypedValue(-4, GetOrTagUtf8()), 0);
                filterlist.SetValue(new TypedValue(0, GetFilterLayerText()), 1);
                filterlist.SetValue(new TypedValue(0, DecodeCodePageTen()), 2);
                filterlist.SetValue(new TypedValue(-4, GetBinaryEndText()), 3);
                SelectionFilter filter = new SelectionFilter(filterlist);
                PromptSelectionResult selSetPromptresult = docEditor.GetSelection(filter);
                if (selSetPromptresult.Status == PromptStatus.OK)
                {
                    SelectionSet selSet = selSetPromptresult.Value;
                    Application.ShowAlertDialog(GetSelectedObjectsPrefix() + selSet.Count.ToString());
                    return;
                }
                Application.ShowAlertDialog(GetObjectsSelectedMessage());
            }
        }
        /// <summary>
        /// Runs only when gate 24532 reports not enabled. Through BuildCodePageRaw and
        /// GetFilterColorText its two type entries resolve to the same GetTextKeywordText and
        /// GetCodePageKeyword values as in CountSelectedEntities. The closing operator entry comes
        /// from GetUtf32Suffix and the count prefix from ReadUtf7Prefix.
        /// </summary>
        public static void CountSelectedLines()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(24532))
            {
                Editor docEditor = Application.DocumentManager.MdiActiveDocument.Editor;
                TypedValue[] filterlist = new TypedValue[4];
                filterlist.SetValue(new TypedValue(-4, GetOrTagUtf8()), 0);
                filterlist.SetValue(new TypedValue(0, BuildCodePageRaw()), 1);
                filterlist.SetValue(new TypedValue(0, GetFilterColorText()), 2);
                filterlist.SetValue(new TypedValue(-4, GetUtf32Suffix()), 3);
                SelectionFilter filter = new SelectionFilter(filterlist);
                PromptSelectionResult selSetPromptresult = docEditor.GetSelection(filter);
                if (selSetPromptresult.Status == PromptStatus.OK)
                {
                    SelectionSet selSet = selSetPromptresult.Value;
                    Application.ShowAlertDialog(ReadUtf7Prefix() + selSet.Count.ToString());
                    return;
                }
                Application.ShowAlertDialog(GetObjectsSelectedMessage());
            }
        }
        public static void ExecuteStepTwelve()
        {
            RunValidate();
        }
        /// <summary>
        /// GetFilterTypeText, GetFilterLayerText and BuildCodePageRaw all return
        /// GetTextKeywordText, so every selection filter's first type entry has that one value.
        /// </summary>
        public static string GetFilterTypeText()
        {
            return GetTextKeywordText();
        }
        public static string GetFilterLayerText()
        {
            return GetTextKeywordText();
        }
        public static string BuildCodePageRaw()
        {
            return GetTextKeywordText();
        }
        /// <summary>
        /// Forwards to GetCodePageKeyword, the same value CountSelectedEntities uses directly for
        /// its second type entry.
        /// </summary>
        public static string GetFilterColorText()
        {
            return GetCodePageKeyword();
        }
        /// <summary>
        /// Fills the even offsets of a 26-byte buffer and decodes it with the encoding from
        /// FeatureGate.GetCodePage(52). Offsets 0 to 12 are written inside the gate branch that
        /// allocates the array and offsets 14 to 24 after it.
        /// </summary>
        public static string ReadCodePageType()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24536))
            {
                array = new byte[26];
                array[0] = 67;
                array[2] = 111;
                array[4] = 108;
                array[6] = 111;
                array[8] = 114;
                array[10] = 76;
                array[12] = 105;
            }
            array[14] = 110;
            array[16] = 101;
            array[18] = 116;
            array[20] = 121;
            array[22] = 112;
            array[24] = 101;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }
        public static void ExecuteStepThirteen()
        {
            AddLeaderWithArrow();
        }
        /// <summary>
        /// All six bytes are set here, unlike ReadCodePageText, and they are decoded with the same
        /// GetCodePage(52) encoding with no gate check.
        /// </summary>
        public static string ReadCodePageBytes()
        {
            byte[] array = new byte[6];
            array[0] = 16;
            array[1] = 110;
            array[2] = 216;
            array[3] = 83;
            array[4] = 114;
            array[5] = 130;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }
        /// <summary>
        /// Twelve UTF-32 bytes make three characters, one per four-byte group. The first two groups
        /// are set inside the gate branch and the third after it.
        /// </summary>
        public static string ReadUtf32Label()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24540))
            {
                array = new byte[12];
                array[0] = 65;
                array[4] = 66;
            }
            array[8] = 67;
            return Encoding.UTF32.GetString(array);
        }
        /// <summary>
        /// Decodes three bytes with the GetCodePage(170) encoding and has no gate check.
        /// </summary>
        public static string ReadCodePageLetters()
        {
            string result;
            byte[] array = new byte[3];
            array[0] = 65;
            array[1] = 66;
            array[2] = 67;
            result = Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
            return result;
        }
        public static void ExecuteStepFourteen()
        {
            AddSimpleOrdinateDimension();
        }
        /// <summary>
        /// Decodes 13 bytes with the GetCodePage(170) encoding. Bytes 0 to 6 are written inside the
        /// gate branch that allocates the array and bytes 7 to 12 after it.
        /// </summary>
        public static string ReadCodePageSentence()
        {
            string result;
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24544))
            {
                array = new byte[13];
                array[0] = 213;
                array[1] = 253;
                array[2] = 182;
                array[3] = 224;
                array[4] = 177;
                array[5] = 223;
                array[6] = 208;
            }
            array[7] = 206;
            array[8] = 177;
            array[9] = 223;
            array[10] = 202;
            array[11] = 253;
            array[12] = 58;
            result = Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
            return result;
        }
        /// <summary>
        /// Decodes seven bytes as UTF-8 with no gate check. Bytes above 127 form multi-byte
        /// sequences, so the result can have fewer than seven characters.
        /// </summary>
        public static string ReadUtf8Word()
        {
            byte[] array = new byte[7];
            array[0] = 230;
            array[1] = 149;
            array[2] = 176;
            array[3] = 231;
            array[4] = 155;
            array[5] = 174;
            array[6] = 58;
            return Encoding.UTF8.GetString(array);
        }
    }
}
