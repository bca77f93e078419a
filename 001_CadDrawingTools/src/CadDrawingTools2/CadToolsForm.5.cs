/*
 * Holds a dialog form and a set of static AutoCAD routines in one class. The constructor builds
 * the controls in InitializeComponent, wiring text, validation and click events to handlers and
 * taking control names and captions from FeatureFlags.FeatureGate lookups or from the class's
 * byte-decoding getters. Each static routine takes the active document's database, opens a
 * transaction, changes tables or spaces, and commits. The Run methods are thin entry points that
 * call them. Getter results feed prompts, linetype names and font paths, so the routines depend on
 * those strings staying the same between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;


namespace CadDrawingTools2
{
    [global::System.ComponentModel.LicenseProvider(typeof(global::Licensing.ResourceLicenseProvider))]
    public partial class CadToolsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every control field stays null until InitializeComponent has run, so nothing may touch
        /// the controls before this call.
        /// </summary>
        public CadToolsForm()
        {
            InitializeComponent();
        }
        public System.Windows.Forms.Label HeadingLabel;
        public System.Windows.Forms.Label NoticeLabel;
        public System.Windows.Forms.Label DividerLabel;
        public System.Windows.Forms.Label FieldLabel;
        public System.Windows.Forms.TextBox AngleBox;
        public System.Windows.Forms.ComboBox ModeComboBox;
        public System.Windows.Forms.Label AjLYereBcSM;
        public System.Windows.Forms.Button ConfirmButton;
        public System.Windows.Forms.LinkLabel HelpLink;
        public System.Windows.Forms.TextBox CountBox;
        public System.Windows.Forms.TextBox CodeTextBox;
        public System.Windows.Forms.TextBox InputTextBox;
        /// <summary>
        /// Created at field initialization rather than in InitializeComponent, so it exists before
        /// the controls are built; it is never added to Controls.
        /// </summary>
        public System.Windows.Forms.ErrorProvider InputErrorProvider = new System.Windows.Forms.ErrorProvider();
        /// <summary>
        /// Draws two circles in model space under the linetype named by GetBorderLinetypeName,
        /// loading it from the file named by GetText(64005) when the drawing lacks it.
        /// </summary>
        public static void DrawCirclesWithLinetype()
        {
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Saves the current linetype so it can be put back before commit, since new
                // entities take the current one through SetDatabaseDefaults.
                ObjectId oid = db.Celtype;
                // Sets the drawing-wide linetype scale, and this value is not restored, so it
                // persists after the method ends.
                db.Ltscale = 255.8;
                
                LinetypeTable lt = 
                    
                    tr.GetObject(db.LinetypeTableId,
                        OpenMode.ForRead) as
                        LinetypeTable;
                string ltName = GetBorderLinetypeName();
                // Loading is skipped when the table already holds the name; the indexer used next
                // needs the record to exist either way.
                if (!lt.Has(ltName))
                {
                    db.LoadLineTypeFile(
                        ltName,
                        FeatureFlags.FeatureGate.GetText(64005));
                }
                // Makes the border linetype current so both circles pick it up from
                // SetDatabaseDefaults.
                db.Celtype = lt[ltName];

                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = 
                    tr.GetObject(bt[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite) as BlockTableRecord;
                Circle grip = new Circle();
                
                grip.SetDatabaseDefaults();
                grip.Center = new Point3d(193.239,19.237,11.226);
                grip.Radius = 59.11;
                // The entity scale multiplies with the global Ltscale: 255.8 × 81.22 gives an
                // effective pattern scale of about 20776 for this circle, while the second circle
                // keeps whatever SetDatabaseDefaults gave it.
                grip.LinetypeScale = 81.22;
                // AppendEntity places the circle in the space, and AddNewlyCreatedDBObject hands
                // it to the transaction so commit keeps it and an abort drops it; both calls are
                // needed.
                btr.AppendEntity(grip);
                tr.AddNewlyCreatedDBObject(grip, true);

                Circle newc = new Circle();
                
                newc.SetDatabaseDefaults();
                newc.Center = new Point3d(98.127,42.12,155.31);
                newc.Radius = 240.147;
                btr.AppendEntity(newc);
                tr.AddNewlyCreatedDBObject(newc, true);

                // Restored before Commit so the user's current linetype is unchanged once the
                // method returns.
                db.Celtype = oid;
                
                tr.Commit();
            }
        }
        /// <summary>
        /// Decodes a fixed byte array with the encoding whose name awcVUJRWe60(84) returns, so the
        /// bytes and that name must change together.
        /// </summary>
        public static string GetWideText()
        {
            byte[] array = new byte[]{97,0,99,0,97,0,100,0, 46,0,108,0,105,0,110,0};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(array);
        }
        public static string GetShortText()
        {
            byte[] array = new byte[]{55,49};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(array);
        }
        /// <summary>
        /// Creates all controls first, then suspends layout while positions, names, tab order, text
        /// and handlers are set, and resumes it once they are added. AngleBox and CountBox share
        /// one TextChanged handler, and each text box has its own Validating handler that can hold
        /// focus. ModeComboBox is DropDownList, so only its four items can be chosen. AcceptButton
        /// makes Enter raise ConfirmButton's Click, which runs OnStartDrawing.
        /// </summary>
        public void InitializeComponent()
        {
				this.HeadingLabel = new System.Windows.Forms.Label(); 
				this.NoticeLabel = new System.Windows.Forms.Label(); 
				this.DividerLabel = new System.Windows.Forms.Label();
				this.FieldLabel = new System.Windows.Forms.Label();
				this.AngleBox = new System.Windows.Forms.TextBox();
				this.ModeComboBox = new System.Windows.Forms.ComboBox();
				this.AjLYereBcSM = new System.Windows.Forms.Label();
				this.ConfirmButton = new System.Windows.Forms.Button();
				this.HelpLink = new System.Windows.Forms.LinkLabel();
				this.CountBox = new System.Windows.Forms.TextBox();
				this.CodeTextBox = new System.Windows.Forms.TextBox();
				this.InputTextBox = new System.Windows.Forms.TextBox();
				this.SuspendLayout();
				this.HeadingLabel.AutoSize = true;
				this.HeadingLabel.Location = new System.Drawing.Point(89, 33);
				this.HeadingLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1268);
				this.HeadingLabel.Size = new System.Drawing.Size(181, 56);
				this.HeadingLabel.TabIndex = 23;
				this.HeadingLabel.Text = GetLocalizedHeadingText(); 
				this.NoticeLabel.AutoSize = true;
				this.NoticeLabel.Location = new System.Drawing.Point(157, 248);
				this.NoticeLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1336);
				this.NoticeLabel.Size = new System.Drawing.Size(237, 93);
				this.NoticeLabel.TabIndex = 14;
				this.NoticeLabel.Text = GetNoticeText();
				this.DividerLabel.AutoSize = true;
				this.DividerLabel.Location = new System.Drawing.Point(118, 223);
				this.DividerLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1352);
				this.DividerLabel.Size = new System.Drawing.Size(252, 96);
				this.DividerLabel.TabIndex = 189;
				this.DividerLabel.Text = GetRotationLabel(); 
				this.FieldLabel.AutoSize = true;
				this.FieldLabel.Location = new System.Drawing.Point(166, 160);
				this.FieldLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1436);
				this.FieldLabel.Size = new System.Drawing.Size(197, 111);
				this.FieldLabel.TabIndex = 16;
				this.FieldLabel.Text = GetCountLabelWide(); 
				this.AngleBox.Location = new System.Drawing.Point(255, 38);
				this.AngleBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1452);
				this.AngleBox.Size = new System.Drawing.Size(244, 241);
				this.AngleBox.TabIndex = 156;
				this.AngleBox.Text = GetNumericCodeText(); 
				this.AngleBox.TextChanged += new System.EventHandler(OnFieldTextChangedClear);
				this.AngleBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateWidthBox);
				
				this.ModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.ModeComboBox.FormattingEnabled = true;
				this.ModeComboBox.Items.AddRange(new object[] { 
					FeatureFlags.FeatureGate.GetText(64010),
					FeatureFlags.FeatureGate.GetText(64011),
					FeatureFlags.FeatureGate.GetText(64012),
					FeatureFlags.FeatureGate.GetText(64013)});
				this.ModeComboBox.Location = new System.Drawing.Point(155, 178);
				this.ModeComboBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1536);
				this.ModeComboBox.Size = new System.Drawing.Size(106, 116);
				this.ModeComboBox.TabIndex = 101;
				this.AjLYereBcSM.AutoSize = true;
				this.AjLYereBcSM.Location = new System.Drawing.Point(75, 112);
				this.AjLYereBcSM.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1620);
				this.AjLYereBcSM.Size = new System.Drawing.Size(39, 59);
				this.AjLYereBcSM.TabIndex = 142;
				this.AjLYereBcSM.Text = GetColorLabel(); 
				this.ConfirmButton.Location = new System.Drawing.Point(140, 125);
				this.ConfirmButton.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1704);
				this.ConfirmButton.Size = new System.Drawing.Size(73, 247);
				this.ConfirmButton.TabIndex = 51;
				this.ConfirmButton.Text = FeatureFlags.FeatureGate.GetText(64014); 
				this.ConfirmButton.UseVisualStyleBackColor = true;
				this.ConfirmButton.Click += new System.EventHandler(OnStartDrawing);
				this.HelpLink.AutoSize = true;
				this.HelpLink.Location = new System.Drawing.Point(230, 194);
				this.HelpLink.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1720);
				this.HelpLink.Size = new System.Drawing.Size(60, 209);
				this.HelpLink.TabIndex = 145;
				this.HelpLink.TabStop = true;
				this.HelpLink.Text = GetWebsiteUrlText(); 
				this.HelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnWebsiteLinkClicked);
				this.CountBox.Location = new System.Drawing.Point(9, 107);
				this.CountBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1788);
				this.CountBox.Size = new System.Drawing.Size(93, 183);
				this.CountBox.TabIndex = 66;
				this.CountBox.Text = GetNumericText(); 
				this.CountBox.TextChanged += new System.EventHandler(OnFieldTextChangedClear);
				this.CountBox.Validating += new System.ComponentModel.CancelEventHandler(OnCountValidating);
				this.CodeTextBox.Location = new System.Drawing.Point(86, 184);
				this.CodeTextBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1806);
				this.CodeTextBox.Size = new System.Drawing.Size(74, 52);
				this.CodeTextBox.TabIndex = 45;
				this.CodeTextBox.Text = GetNumericLabelText(); 
				this.CodeTextBox.TextChanged += new System.EventHandler(OnDialogShown);
				this.CodeTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateColorCode);
				
				this.InputTextBox.Location = new System.Drawing.Point(155, 73);
				this.InputTextBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1824);
				this.InputTextBox.Size = new System.Drawing.Size(3, 70);
				this.InputTextBox.TabIndex = 131;
				this.InputTextBox.Text = GetNumericCodeUtf7(); 
				this.InputTextBox.TextChanged += new System.EventHandler(HandleLayerChanged);
				this.InputTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateRotationBox);
				
				this.AcceptButton = this.ConfirmButton;
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(317, 44);
				this.Controls.Add(this.CodeTextBox);
				this.Controls.Add(this.CountBox);
				this.Controls.Add(this.HelpLink);
				this.Controls.Add(this.ConfirmButton);
				this.Controls.Add(this.AjLYereBcSM);
				this.Controls.Add(this.ModeComboBox);
				this.Controls.Add(this.InputTextBox);
				this.Controls.Add(this.AngleBox);
				this.Controls.Add(this.FieldLabel);
				this.Controls.Add(this.DividerLabel);
				this.Controls.Add(this.NoticeLabel);
				this.Controls.Add(this.HeadingLabel);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1842);
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = GetDialogTitle(); 
				this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(AllowFormClosing);
				this.Load += new System.EventHandler(ResetModeSelection);
				this.ResumeLayout(false); this.PerformLayout();
        }
        /// <summary>
        /// Decodes with UTF-8 directly, so unlike the getters that go through awcVUJRWe60, its text
        /// does not depend on a looked-up encoding name.
        /// </summary>
        public static string GetStatusMessage()
        {
            byte[] array = new byte[]{78,117,109,98,101,114, 32,111,102, 32,111,98,106,101,99,116,115, 32,115,101,108,101,99,116,101,100,58, 32,52,56};
			return Encoding.UTF8.GetString(array);
        }
        public static void RunSetupCommand()
        {
            ApplyTextStyleFonts();
        }
        /// <summary>
        /// SetTextStyleFonts assigns this result as the current text style's big font file.
        /// </summary>
        public static string GetBigFontFileName()
        {
            byte[] array = new byte[]{67,58,47,65,117,116,111,67,65,68,47,70,111,110,116,115, 47,98,105,103,102,111,110,116,46,115,104,120};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(array);
        }
        /// <summary>
        /// Serves both as an offered keyword and as the value the answer is compared against in
        /// PromptLineInSpace.
        /// </summary>
        public static string GetPaperSpaceKeyword()
        {
            byte[] array = new byte[]{80,97,112,101,114};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(array);
        }
        public static string GetNoKeyword()
        {
            byte[] array = new byte[]{78,111};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(array);
        }
        /// <summary>
        /// Supplies CountBox's starting text in InitializeComponent.
        /// </summary>
        public static string GetNumericText()
        {
            byte[] array = new byte[]{52,56};
			return Encoding.UTF8.GetString(array);
        }
        public static string GetDataBytesText()
        {
            byte[] array = new byte[]{200,183,182,168, 40,38,69,41};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(array);
        }
        public static string GetBinaryText()
        {
            byte[] array = new byte[]{203,101,108,143,210,137,166,94,58,0};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(array);
        }
        /// <summary>
        /// Names the linetype that DrawCirclesWithLinetype looks up, loads if needed and makes
        /// current.
        /// </summary>
        public static string GetBorderLinetypeName()
        {
            byte[] array = new byte[]{66,111,114,100,101,114};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(array);
        }
        public static string GetBlockTitleText()
        {
            byte[] array = new byte[] {66,0,101,0,102,0,111,0,114,0,101,0,32, 
			0,101,0,120,0,116,0,101,0,110,0,100,0 };
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(array);
        }
        /// <summary>
        /// SetTextStyleFonts assigns this path as the current text style's font file.
        /// </summary>
        public static string GetFontFilePath()
        {
            byte[] array = new byte[]{67,58,47,65,117,116,111,67,65,68,47,70,111,110,116,115, 47,105,116,97,108,105,99,46,115,104,120};
			return Encoding.UTF8.GetString(array);
        }
        /// <summary>
        /// Entry point that runs DrawCirclesWithLinetype with no extra setup.
        /// </summary>
        public static void RunStartupTask()
        {
            DrawCirclesWithLinetype();
        }
        /// <summary>
        /// Asks which space to draw in and adds one fixed line there.
        /// </summary>
        public static void PromptLineInSpace()
        {
			Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt =
                   tr.GetObject(db.BlockTableId, OpenMode.ForRead)
                        as BlockTable;
                // The prompt message comes from awcVUJRWe60(42620), and AppendKeywordsToMessage
                // adds the three keywords to it.
                PromptKeywordOptions pko = new PromptKeywordOptions(
					FeatureFlags.FeatureGate.awcVUJRWe60(42620));
				pko.Keywords.Add(GetModelKeywordText());
                pko.Keywords.Add(GetPaperSpaceKeyword());
                pko.Keywords.Add(GetSecondaryKeywordText());
                // Forces a keyword choice, so an empty Enter does not count as an answer; a cancel
                // adds nothing.
                pko.AllowNone = false;
                pko.AppendKeywordsToMessage = true;
                PromptResult result = doc.Editor.GetKeywords(pko);
                // Any non-OK status, such as a cancel, returns before Commit, so disposing the
                // transaction aborts it and nothing is added.
                if (result.Status != PromptStatus.OK)
                {
                    return;
                }
                BlockTableRecord btr;
                // The answer is matched against keyword text computed again here, so each getter
                // must return the same string on every call. The third keyword, like any unmatched
                // result, falls to the else branch.
                if (result.StringResult == GetModelKeywordText())
                {
                    btr =
                        tr.GetObject(bt[BlockTableRecord.ModelSpace],
                            OpenMode.ForWrite) as BlockTableRecord;
                }
                else if (result.StringResult == GetPaperSpaceKeyword())
                {
                    btr =
                        tr.GetObject(bt[BlockTableRecord.PaperSpace],
                            OpenMode.ForWrite) as BlockTableRecord;
                }
                else
                {
                    // Draws in whichever space is current at the time of the call.
                    btr =
                        tr.GetObject(db.CurrentSpaceId,
                            OpenMode.ForWrite) as BlockTableRecord;
                }
                Line line = new Line(new Point3d(
					15.24,242.2,149.171),new Point3d(110.68,173.25,177.145));
                // Called after construction so the line takes the current layer, color and
                // linetype.
                line.SetDatabaseDefaults();
                btr.AppendEntity(line);
                tr.AddNewlyCreatedDBObject(line, true);
                tr.Commit();
            }
        }
        public static void RunSecondaryCommand()
        {
            AddSampleDimensionSecond();
        }
        public static void RunTertiaryCommand()
        {
            CountSelectedEntities();
        }
        public static void RunQuaternaryCommand()
        {
            CountSelectedColorEntities();
        }
        /// <summary>
        /// Refresh invalidates the form and its children and repaints them at once.
        /// </summary>
        public void OnFormRefresh()
        {
            Refresh();
        }
        /// <summary>
        /// Prompts for two selections and shows the total number of ids gathered. A failed or
        /// cancelled first prompt leaves the collection empty, and a successful second one then
        /// replaces it; if both fail, the alert shows the prefix followed by 0. For example, 3
        /// objects picked first and 2 different ones picked second give 5.
        /// </summary>
        public static void CountSelectedObjects()
        {
				Editor ed =
                Autodesk.AutoCAD.ApplicationServices.Application.
                DocumentManager.MdiActiveDocument.Editor;
                PromptSelectionResult selRes = ed.GetSelection();
                ObjectIdCollection myids = new ObjectIdCollection();
                if (selRes.Status == PromptStatus.OK)
                {
                    myids = new ObjectIdCollection(selRes.Value.GetObjectIds());
                }

                selRes = ed.GetSelection();
                if (selRes.Status == PromptStatus.OK)
                {
                    SelectionSet mySelectionSet = selRes.Value;

                    // An empty collection is replaced outright; otherwise each new id is appended
                    // to the first set.
                    if (myids.Count == 0)
                    {
                        myids = new ObjectIdCollection(
                            mySelectionSet.GetObjectIds());
                    }
                    else
                    {
                        foreach (ObjectId myId in mySelectionSet.GetObjectIds())
                        {
                            myids.Add(myId);
                        }
                    }
                }
                Application.ShowAlertDialog(GetSelectedCountPrefix() +
                    myids.Count.ToString());
        }
        public static void RunSelectionTask()
        {
            CountSelectedObjects();
        }
        /// <summary>
        /// Deletes the layer state named by GetText(64006) from the active drawing, and the
        /// HasLayerState check leaves a drawing without that state unchanged.
        /// </summary>
        public static void DeleteLayerState()
        {
            LayerStateManager lsman =
                Application.DocumentManager.MdiActiveDocument.Database.
                LayerStateManager;
            string ls1 =
                FeatureFlags.FeatureGate.GetText(64006);
            if (lsman.HasLayerState(ls1))
            {
                lsman.DeleteLayerState(ls1);
            }
        }
        public static void RunUpdateTask()
        {
            SetTextStyleFonts();
        }
        public static void RunCloseTask()
        {
            DeleteLayerState();
        }

        /// <summary>
        /// Decoded with the encoding named by awcVUJRWe60(84).
        /// </summary>
        public static string GetDateFormatText()
        {
            byte[] array = new byte[] {143,150, 58,103,156,152,114,130};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(array);
        }
        public static string GetMixedText()
        {
            byte[] array = new byte[]{230,151,139,232,189,172,232,167,146,229,186,166,58};
			return Encoding.UTF8.GetString(array);
        }
        /// <summary>
        /// UTF-32 uses four bytes per character, so these twelve bytes give a three-character
        /// string.
        /// </summary>
        public static string GetUtf32Text()
        {
            byte[] array = new byte[]{16,110,0,0, 216,83,0,0, 114,130,0,0};
			return Encoding.UTF32.GetString(array);
        }
        /// <summary>
        /// Opens the current text style (db.Textstyle) for write and sets its font and big font
        /// files from GetFontFilePath and GetBigFontFileName. The changes land only at Commit.
        /// </summary>
        public static void SetTextStyleFonts()
        {
            Database db =
                Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                TextStyleTableRecord text =
                    tr.GetObject(db.Textstyle, OpenMode.ForWrite)
                        as TextStyleTableRecord;
                text.BigFontFileName = GetBigFontFileName();
                text.FileName = GetFontFilePath();
                tr.Commit();
            }
        }
    }
}
