/*
 * Adds sample entities to the model space of the active AutoCAD drawing, and supplies small form
 * event handlers and label helpers. The entities are ordinate dimensions, leaders, a temporary
 * polyline and hatched regions bounded by arcs, lines and circles. Each drawing method follows the
 * same path: it checks a FeatureGate flag, opens the active database in a transaction, opens the
 * block table for read and model space for write, then builds and appends entities, registers them
 * with the transaction and commits. Gate polarity differs by method: some return when their flag
 * is enabled, while others draw only when it is enabled. Most event handlers pass their arguments
 * unchanged to another handler of the form, and the label helpers decode fixed byte arrays with
 * UTF-8, UTF-7 or a code page obtained from FeatureGate.GetCodePage.
 */
using System;
using System.Management;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Diagnostics;
using System.ComponentModel;

namespace CadDrawingTools2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Draws one X-axis ordinate dimension in model space at fixed 3D coordinates, using the
        /// drawing's current dimension style. It needs an active document, since MdiActiveDocument
        /// is dereferenced without a check.
        /// </summary>
        public static void AddOrdinateDimension3()
        {
            // An enabled flag ends the method before any transaction starts, so nothing is drawn;
            // AddLeaderWithArrow uses the opposite polarity.
            if (FeatureFlags2.FeatureGate.IsEnabled(25664))
                return; ;

            var document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            var database = document.Database;

            // The using block disposes the transaction; if anything throws before Commit, the
            // transaction is aborted and the partly built dimension is discarded.
            using (var transactionManager = database.TransactionManager.StartTransaction())
            {
                // The block table is only read to look up the model space record id; model space
                // itself must be opened for write so entities can be appended.
                var blockTable = transactionManager.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;

                var blockTableRecord = transactionManager.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                var ordinateDimension = new OrdinateDimension();
                ordinateDimension.SetDatabaseDefaults();
                // With UsingXAxis true the dimension reports the X ordinate of DefiningPoint; the
                // leader runs from that point to LeaderEndPoint, where the text is placed.
                ordinateDimension.UsingXAxis = true;

                ordinateDimension.DefiningPoint = new Point3d(17.3, 25.2, 108.73);

                ordinateDimension.LeaderEndPoint = new Point3d(62.184, 1.65, 98.4);

                // database.Dimstyle is the id of the current dimension style, so the dimension's
                // look follows whatever style the drawing has active.
                ordinateDimension.DimensionStyle = database.Dimstyle;

                // AppendEntity gives the dimension an ObjectId in model space, and
                // AddNewlyCreatedDBObject hands it to the transaction; both are needed so the
                // object is saved when Commit runs.
                blockTableRecord.AppendEntity(ordinateDimension);
                transactionManager.AddNewlyCreatedDBObject(ordinateDimension, true);

                transactionManager.Commit();
            }
        }

        public void OnFormShown2(object sender, System.EventArgs e)
        {
            HandleFormShown(sender, e);
        }

        /// <summary>
        /// RunStartupActions, RunDeferredInit, ResetState, RunCleanup4, RunSetup2,
        /// RunSecondarySetup, RunPendingSetup and RunLateStartup each make one call with no
        /// arguments, so their whole effect is the callee's.
        /// </summary>
        public static void RunStartupActions()
        {
            AddSplineToModelSpace();
        }

        /// <summary>
        /// OnQueryClosing, OnFormClosingConfirm and OnFormClosingFinal all pass their arguments to
        /// OnValueTextBoxValidating, so they share its cancel decision.
        /// </summary>
        public void OnQueryClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValueTextBoxValidating(sender, e);
        }

        /// <summary>
        /// Decodes six fixed bytes with the encoding whose code page FeatureGate.GetCodePage(52)
        /// returns, so the text depends entirely on that encoding. GetWideLabel2 holds the same
        /// bytes and makes the same call, so both return equal strings.
        /// </summary>
        public static string GetWideLabel()
        {
            var bytes = new byte[]
            {
                65, 0, 66, 0, 67, 0
            };

            return (Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52))).GetString(bytes);
        }

        public void OnFormClosingConfirm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValueTextBoxValidating(sender, e);
        }

        public void OnLinkLabelClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            OnLinkClicked2(sender, e);
        }

        /// <summary>
        /// GetVersionTag and GetVersionTagUtf7 hold identical bytes and differ only in decoder. The
        /// UTF-7 result is used as the hatch pattern name in AddHatchedArcWithCircle.
        /// </summary>
        public static string GetVersionTag()
        {
            var bytes = new byte[]
            {
                65, 78, 83, 73, 51, 49
            };

            return Encoding.UTF8.GetString(bytes);
        }

        public static string GetVersionTagUtf7()
        {
            var bytes = new byte[]
            {
                65, 78, 83, 73, 51, 49
            };

            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Draws a three-vertex leader with an arrowhead, but only while gate 25668 is enabled, the
        /// reverse of the early-return gates in this class.
        /// </summary>
        public static void AddLeaderWithArrow()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25668))
            {
                var database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (var transactionManager = database.TransactionManager.StartTransaction())
                {
                    var blockTable = transactionManager.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;

                    var blockTableRecord = transactionManager.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    var leader = new Leader();

                    leader.SetDatabaseDefaults();

                    // Vertices are appended in order, so the leader runs from this point through
                    // the second to the third.
                    leader.AppendVertex(new Point3d(41.116, 92.199, 135.129));

                    leader.AppendVertex(new Point3d(51.21, 234.97, 60.65));

                    leader.AppendVertex(new Point3d(21.244, 254.141, 92.72));

                    leader.HasArrowHead = true;

                    blockTableRecord.AppendEntity(leader);

                    transactionManager.AddNewlyCreatedDBObject(leader, true);

                    transactionManager.Commit();
                }
            }
        }

        public void OnSettingsChanged2(object sender, System.EventArgs e)
        {
            HandleDialogClosed(sender, e);
        }

        /// <summary>
        /// Sets Cancel to false, overriding a cancel set by any earlier handler of the same
        /// FormClosing event, so the close goes ahead if this handler runs last.
        /// </summary>
        public void OnFormClosingAllowed(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = false;
        }

        public void OnRefreshRequested(object sender, System.EventArgs e)
        {
            OnSelectionChanged(sender, e);
        }

        /// <summary>
        /// Decodes nine fixed bytes with the code page returned by FeatureGate.GetCodePage(170);
        /// GetFooterText uses the same code page lookup.
        /// </summary>
        public static string GetLocalizedTitle()
        {
            var bytes = new byte[]
            {
                178, 187, 196, 220, 181, 200, 211, 218, 48
            };

            return (Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170))).GetString(bytes);
        }

        public static void RunDeferredInit()
        {
            RunCleanup();
        }

        public static void ResetState()
        {
            ImportLayerState();
        }

        /// <summary>
        /// OnClearErrors and OnClearValidation both empty the shared validationErrors collection.
        /// </summary>
        public void OnClearErrors(object sender, System.EventArgs e)
        {
            validationErrors.Clear();
        }

        /// <summary>
        /// Setting index 0 needs OptionComboBox to hold at least one item, because the setter
        /// throws ArgumentOutOfRangeException on an empty list. OnSelectAlternateScale sets the
        /// same index.
        /// </summary>
        public void OnSelectDefaultScale(object sender, System.EventArgs e)
        {
            OptionComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the same kind of dimension as AddOrdinateDimension3, but in the XY plane. The
        /// defining point is (5,5,0) and the leader end is (10,5,0), so the leader runs 5 units
        /// along X. It is drawn only while gate 25672 is enabled.
        /// </summary>
        public static void AddSimpleOrdinateDimension()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25672))
            {
                var database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (var transactionManager = database.TransactionManager.StartTransaction())
                {
                    var blockTable = transactionManager.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;

                    var blockTableRecord = transactionManager.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    var ordinateDimension = new OrdinateDimension();
                    ordinateDimension.SetDatabaseDefaults();
                    ordinateDimension.UsingXAxis = true;

                    ordinateDimension.DefiningPoint = new Point3d(5.0, 5.0, 0.0);

                    ordinateDimension.LeaderEndPoint = new Point3d(10.0, 5.0, 0.0);

                    ordinateDimension.DimensionStyle = database.Dimstyle;

                    blockTableRecord.AppendEntity(ordinateDimension);
                    transactionManager.AddNewlyCreatedDBObject(ordinateDimension, true);

                    transactionManager.Commit();
                }
            }
        }

        /// <summary>
        /// GetSecondaryLabel and GetTertiaryLabel decode ten-byte arrays that differ in only a few
        /// positions, both with the code page from GetCodePage(52).
        /// </summary>
        public static string GetSecondaryLabel()
        {
            var bytes = new byte[]
            {
                13, 78, 253, 128, 73, 123, 142, 78, 48, 0
            };

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public void OnClearValidation(object sender, System.EventArgs e)
        {
            validationErrors.Clear();
        }

        public static void RunCleanup4()
        {
            RunInitialization2();
        }

        /// <summary>
        /// Shows a three-vertex polyline only while an alert is open, then erases it before
        /// committing, so the drawing keeps it only as an erased object. Runs only while gate 25676
        /// is disabled.
        /// </summary>
        public static void AddPolylineWithAlert2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25676))
                return; ;

            var document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            var database = document.Database;

            using (var transactionManager = database.TransactionManager.StartTransaction())
            {
                var blockTable = transactionManager.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;

                var blockTableRecord = transactionManager.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                var polyline = new Polyline();
                polyline.SetDatabaseDefaults();

                // AddVertexAt takes index, point, bulge, start width and end width. Vertex 0 here
                // has bulge 153.195 and a width tapering from 247.213 to 13.32. Indexes 0, 1 and 2
                // add the vertices in order.
                polyline.AddVertexAt(0, new Point2d(105.3, 242.82), 153.195, 247.213, 13.32);

                polyline.AddVertexAt(1, new Point2d(1.177, 47.16), 214.116, 151.234, 232.11);

                polyline.AddVertexAt(2, new Point2d(201.15, 12.38), 67.123, 228.49, 37.218);

                blockTableRecord.AppendEntity(polyline);
                transactionManager.AddNewlyCreatedDBObject(polyline, true);

                // Regen redraws the display while the transaction is still open, so the new
                // polyline is visible behind the alert.
                document.Editor.Regen();

                // ShowAlertDialog is modal, so execution waits here until the user dismisses it;
                // its text comes from GetPolylineWarningText.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetPolylineWarningText());

                // Erase marks the polyline as erased inside the same transaction, and the Commit
                // that follows saves that erased state.
                polyline.Erase();

                transactionManager.Commit();
            }
        }

        public void OnFormClosingCheck2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValidatingDistance(sender, e);
        }

        public static string GetCaptionText2()
        {
            var bytes = new byte[]
            {
                67, 101, 110, 116, 101, 114
            };

            return Encoding.UTF8.GetString(bytes);
        }

        public void OnInputValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ForwardInputValidating(sender, e);
        }

        public static void RunSetup2()
        {
            ExecuteAction();
        }

        public static void RunSecondarySetup()
        {
            AddOrdinateDimension5();
        }

        /// <summary>
        /// Builds a hatch whose outer boundary is an arc closed by a line between its endpoints,
        /// with a circle as a second loop, and only while gate 25680 is enabled. The Arc
        /// constructor takes center, radius, start angle and end angle, with the angles in radians.
        /// </summary>
        public static void AddHatchedArcLine()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25680))
            {
                var database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (var transactionManager = database.TransactionManager.StartTransaction())
                {
                    var blockTable = transactionManager.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;

                    var blockTableRecord = transactionManager.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    var arc = new Arc(new Point3d(62.206, 208.245, 0.0), 160.25, 149.254, 80.141593);

                    arc.SetDatabaseDefaults();

                    blockTableRecord.AppendEntity(arc);

                    transactionManager.AddNewlyCreatedDBObject(arc, true);

                    // The line joins the arc's own start and end points, so the arc and line
                    // together form the closed outline the outermost loop needs.
                    var line = new Line(arc.StartPoint, arc.EndPoint);

                    line.SetDatabaseDefaults();

                    blockTableRecord.AppendEntity(line);

                    transactionManager.AddNewlyCreatedDBObject(line, true);

                    // One id collection is reused: it first holds the arc and line for the outer
                    // loop, then it is cleared and refilled with the circle for the second loop.
                    var temp = new ObjectIdCollection();

                    temp.Add(arc.ObjectId);
                    temp.Add(line.ObjectId);

                    var hatch = new Hatch();

                    // The hatch is added to model space and to the transaction before its pattern,
                    // associativity and loops are set, because an associative hatch must already
                    // be in the database to link to its boundary objects.
                    blockTableRecord.AppendEntity(hatch);

                    transactionManager.AddNewlyCreatedDBObject(hatch, true);

                    hatch.SetDatabaseDefaults();

                    hatch.SetHatchPattern(HatchPatternType.PreDefined, GetUtf8Token());

                    hatch.Associative = true;

                    // The loop is built from ObjectIds, which exist only because the arc and line
                    // were appended to model space earlier.
                    hatch.AppendLoop(HatchLoopTypes.Outermost, temp);

                    var circle = new Circle();

                    circle.SetDatabaseDefaults();

                    circle.Center = new Point3d(138.11, 203.189, 0.0);

                    circle.Radius = 27.207;

                    blockTableRecord.AppendEntity(circle);

                    transactionManager.AddNewlyCreatedDBObject(circle, true);

                    temp.Clear();

                    temp.Add(circle.ObjectId);

                    // The circle becomes a second boundary loop of the same hatch, added after the
                    // Outermost loop.
                    hatch.AppendLoop(HatchLoopTypes.Default, temp);

                    // EvaluateHatch computes the fill from all loops appended so far, so it has to
                    // run after both loops are in place.
                    hatch.EvaluateHatch(true);

                    transactionManager.Commit();
                }
            }
        }

        public void OnSelectAlternateScale(object sender, System.EventArgs e)
        {
            OptionComboBox.SelectedIndex = 0;
        }

        public static void RunPendingSetup()
        {
            PurgeLayerIfUnused();
        }

        public void OnDropdownChanged(object sender, System.EventArgs e)
        {
            ClearErrorsOnTextChanged(sender, e);
        }

        public static string GetTertiaryLabel()
        {
            var bytes = new byte[]
            {
                13, 78, 253, 128, 15, 92, 142, 78, 49, 0
            };

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// The fifteen bytes are assigned only while gate 25684 is disabled; decoding uses the code
        /// page from GetCodePage(170), as GetLocalizedTitle does.
        /// </summary>
        public static string GetFooterText()
        {
            var bytes = default (byte[]);

            if (!FeatureFlags2.FeatureGate.IsEnabled(25684))
            {
                bytes = new byte[]
                {
                    178, 187, 196, 220, 208, 161, 211, 218, 187, 242, 181, 200, 211, 218, 48
                };
            }

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public void OnValidatingInput2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnFormClosingValidate(sender, e);
        }

        public void OnFormClosingCleanup(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OnFormClosingHandler(sender, e);
        }

        public static string GetWideLabel2()
        {
            var bytes = new byte[]
            {
                65, 0, 66, 0, 67, 0
            };

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public void OnPreviewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnClosingForm(sender, e);
        }

        public void OnSettingsSaved(object sender, System.EventArgs e)
        {
            HandleCheckedChange(sender, e);
        }

        public static void RunLateStartup()
        {
            AddTextLabelToModelSpace();
        }

        public void OnAlternateClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateOptions(sender, e);
        }

        public void OnHelpLinkClickedAlt(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HandleHelpLinkClicked(sender, e);
        }

        /// <summary>
        /// Repeats the construction in AddHatchedArcLine with other coordinates and takes the
        /// pattern name from GetVersionTagUtf7. Unlike AddHatchedArcLine, it returns early when
        /// gate 25688 is enabled.
        /// </summary>
        public static void AddHatchedArcWithCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25688))
                return; ;

            var document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            var database = document.Database;

            using (var transactionManager = database.TransactionManager.StartTransaction())
            {
                var blockTable = transactionManager.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;

                var blockTableRecord = transactionManager.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                var arc = new Arc(new Point3d(6.4, 65.58, 0.0), 229.188, 115.21, 187.141596);

                arc.SetDatabaseDefaults();

                blockTableRecord.AppendEntity(arc);

                transactionManager.AddNewlyCreatedDBObject(arc, true);

                var line = new Line(arc.StartPoint, arc.EndPoint);

                line.SetDatabaseDefaults();

                blockTableRecord.AppendEntity(line);

                transactionManager.AddNewlyCreatedDBObject(line, true);

                var temp = new ObjectIdCollection();

                temp.Add(arc.ObjectId);
                temp.Add(line.ObjectId);

                var hatch = new Hatch();

                blockTableRecord.AppendEntity(hatch);

                transactionManager.AddNewlyCreatedDBObject(hatch, true);

                hatch.SetDatabaseDefaults();

                hatch.SetHatchPattern(HatchPatternType.PreDefined, GetVersionTagUtf7());

                hatch.Associative = true;

                hatch.AppendLoop(HatchLoopTypes.Outermost, temp);

                var circle = new Circle();

                circle.SetDatabaseDefaults();

                circle.Center = new Point3d(64.198, 30.13, 0.0);

                circle.Radius = 120.197;

                blockTableRecord.AppendEntity(circle);

                transactionManager.AddNewlyCreatedDBObject(circle, true);

                temp.Clear();

                temp.Add(circle.ObjectId);

                hatch.AppendLoop(HatchLoopTypes.Default, temp);

                hatch.EvaluateHatch(true);

                transactionManager.Commit();
            }
        }

        /// <summary>
        /// Passes the link label's current text unchanged to Process.Start, which resolves it as a
        /// file, URL or program name.
        /// </summary>
        public void OnOpenHelpLink(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(HelpLinkLabel.Text);
        }

        /// <summary>
        /// OnValidatingInput2 calls this method, which calls OnValidatingSettings, so both handlers
        /// end in the same settings validation.
        /// </summary>
        public void OnFormClosingValidate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValidatingSettings(sender, e);
        }

        public void OnSelectionChanged2(object sender, System.EventArgs e)
        {
            ClearErrorsOnTextChanged(sender, e);
        }

        /// <summary>
        /// OnInputValidating reaches HandleInputValidating through this method, with sender and
        /// arguments unchanged.
        /// </summary>
        public void ForwardInputValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            HandleInputValidating(sender, e);
        }

        /// <summary>
        /// Draws a three-vertex arrow leader like AddLeaderWithArrow, but only while gate 25692 is
        /// disabled.
        /// </summary>
        public static void AddArrowLeader()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25692))
                return; ;

            var document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            var database = document.Database;

            using (var transactionManager = database.TransactionManager.StartTransaction())
            {
                var blockTable = transactionManager.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;

                var blockTableRecord = transactionManager.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                var leader = new Leader();

                leader.SetDatabaseDefaults();

                leader.AppendVertex(new Point3d(117.12, 31.143, 230.56));

                leader.AppendVertex(new Point3d(140.199, 181.1, 119.137));

                leader.AppendVertex(new Point3d(255.181, 63.249, 171.43));

                leader.HasArrowHead = true;

                blockTableRecord.AppendEntity(leader);

                transactionManager.AddNewlyCreatedDBObject(leader, true);

                transactionManager.Commit();
            }
        }

        /// <summary>
        /// Passes all six arguments, in the same order, to InsertVertex and does nothing else.
        /// </summary>
        public static void CreateArcEntity(Point2d point, int index, double firstValue, double secondValue, int firstCount, int secondCount)
        {
            InsertVertex(point, index, firstValue, secondValue, firstCount, secondCount);
        }

        /// <summary>
        /// Passes its six arguments in the same order to DrawPolarLatticeAt.
        /// </summary>
        public static void DrawPolarLattice(Point2d point, int index, double firstValue, double secondValue, int firstCount, int secondCount)
        {
            DrawPolarLatticeAt(point, index, firstValue, secondValue, firstCount, secondCount);
        }

        /// <summary>
        /// Decodes thirty-one bytes as UTF-8; the array is assigned only while gate 25700 is
        /// disabled.
        /// </summary>
        public static string GetStatusMessage()
        {
            var bytes = default (byte[]);

            if (!FeatureFlags2.FeatureGate.IsEnabled(25700))
            {
                bytes = new byte[]
                {
                    69, 114, 97, 115, 101, 32, 116, 104, 101, 32, 110, 101, 119, 108, 121, 32, 97, 100, 100, 101, 100, 32, 112,
                    111, 108, 121, 108, 105, 110, 101, 46
                };
            }

            return Encoding.UTF8.GetString(bytes);
        }

        public void OnApplyClicked(object sender, System.EventArgs e)
        {
            OnErrorReset(sender, e);
        }

        /// <summary>
        /// A third closing handler that passes its arguments to OnValueTextBoxValidating, like
        /// OnQueryClosing and OnFormClosingConfirm.
        /// </summary>
        public void OnFormClosingFinal(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValueTextBoxValidating(sender, e);
        }
    }
}
