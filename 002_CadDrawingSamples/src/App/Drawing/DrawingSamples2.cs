/*
 * Sample AutoCAD drawing routines for the active document, plus helpers that build short labels by
 * decoding fixed byte arrays with different encodings. Most drawing routines follow one pattern:
 * start a transaction, open the block table for read and model space for write, create entities,
 * append each to model space, register it with the transaction, then commit. A transaction
 * disposed without Commit discards its changes. Several routines are switched on or off by
 * FeatureFlags2.FeatureGate.IsEnabled, and their prompt and message texts come from
 * FeatureGate.GetCodePage lookups. Each RunBatch method forwards to exactly one routine.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CadDrawingTools;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using MagicTable.Properties;
using MagicTable;

namespace App.Drawing
{
    public partial class DrawingSamples2
    {

        /// <summary>
        /// Decodes a comma and a space with the encoding picked by FeatureGate.GetCodePage(170);
        /// for any ASCII-compatible single-byte encoding the result is ", ".
        /// </summary>
        public static String GetAnsiSeparator()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { (byte)',', 0x20 });
        }

        /// <summary>
        /// Instance method that reads the Measurements collection of this object rather than the
        /// drawing.
        /// </summary>
        public double ComputeAverageMeasure()
        { 
	        double d = 0.0;

	        // Adds each measurement's value to d, so the result is the plain mean of the
	        // measurements.
	        foreach (CadDrawingHelper c in Measurements)
	        {
		        // Each height is cast to double so the sum and the later division use
		        // floating-point arithmetic.
		        d += (double)c.GetHeight();
	        }

	        // With an empty Measurements list the count is 0; in double arithmetic this gives
	        // NaN (no exception), since d stays 0.
	        return d / (double)Measurements.Count;
        }

        /// <summary>
        /// Entry point that only forwards, like the other RunBatch methods; several of them lead to
        /// the same routine.
        /// </summary>
        public static void RunBatchZero () 
        { 
            AddModelSpaceText();
        }

        public static void RunBatchOne () 
        { 
            DrawOffsetPolyline();
        }

        public static void RunBatchTwo () 
        { 
            AddModelSpaceText();
        }

        /// <summary>
        /// Adds one single-line text entity to model space, but only while gate 33440 is enabled;
        /// most other gated routines here do the reverse and return early when their gate is
        /// enabled.
        /// </summary>
        public static void AddModelSpaceText () {
            if (FeatureFlags2.FeatureGate.IsEnabled(33440))
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as BlockTableRecord;
                    DBText txt = new DBText();
                    // SetDatabaseDefaults runs before the properties are set, so layer, colour and
                    // style come from the current database settings, and the explicit position and
                    // height below then take effect.
                    txt.SetDatabaseDefaults();
                    txt.Position = new Point3d(171.124, 220.13, 8.121);
                    txt.Height = 158.222;
                    txt.TextString = GetGreetingText();
                    // AppendEntity places the text in model space; AddNewlyCreatedDBObject lets
                    // the transaction manage the new object, so it is kept on commit and undone if
                    // the transaction is dropped.
                    btr.AppendEntity(txt);
                    tr.AddNewlyCreatedDBObject(txt, true);
                
                    // Without this Commit, disposal at the end of the using block would roll back
                    // the added text.
                    tr.Commit();
                }
            }
            
        }

        public static void RunBatchThree () 
        { 
            AddModelSpaceText();
        }

        /// <summary>
        /// Every byte is a plain ASCII letter, space or punctuation mark, so UTF-7 decodes them
        /// one-to-one and returns "Hello, World.".
        /// </summary>
        public static String GetGreetingUtf7()
        {
            return Encoding.UTF7.GetString(new byte[] { (byte)'H', (byte)'e', (byte)'l', (byte)'l', (byte)'o', (byte)',', (byte)' ', (byte)'W', (byte)'o', (byte)'r', (byte)'l', (byte)'d', (byte)'.' });
        }

        public static void RunBatchFour () 
        { 
            DrawPointWithPdmode();
        }

        public static String GetUnicodeLabel()
        {
            // The bytes hold two characters of two bytes each, low byte first, so the result is
            // "No" only if lookup 52 selects a little-endian UTF-16 encoding.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[] { (byte)'N', 0x00, (byte)'o', 0x00 });
        }

        public static String GetUtf8Separator()
        {
            // Same text as GetAnsiSeparator, decoded as UTF-8; ASCII bytes decode identically,
            // giving ", ".
            return Encoding.UTF8.GetString(new byte[] { (byte)',', (byte)' ' });
        }

        public static void RunBatchFive () 
        { 
            AddModelSpaceText();
        }

        public static void RunBatchSix () 
        { 
            AddModelSpaceText();
        }

        public static void RunBatchSeven () 
        { 
            AddMText();
        }

        public static void RunBatchEight () 
        { 
            AddModelSpaceText();
        }

        public String GetLabel () 
        { 
            return GetReportText();
        }

        public static void RunBatchNine () 
        { 
            DrawCircleWithKeywordPrompt();
        }

        public static void RunBatchTen () 
        { 
            DrawDBTextAtPosition();
        }

        /// <summary>
        /// The message ends in a space so that a count can be appended directly; the two variants
        /// below build the same text with UTF-8.
        /// </summary>
        public static String GetRejectedObjectsMessage()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { (byte)'N', (byte)'u', (byte)'m', (byte)'b', (byte)'e', (byte)'r', (byte)' ', (byte)'o', (byte)'f', (byte)' ', (byte)'o', (byte)'b', (byte)'j', (byte)'e', (byte)'c', (byte)'t', (byte)'s', (byte)' ', (byte)'s', (byte)'e', (byte)'l', (byte)'e', (byte)'c', (byte)'t', (byte)'e', (byte)'d', (byte)':', (byte)' ' });
        }

        public static void RunBatchEleven () 
        { 
            RunFinalSetup();
        }

        public static void RunBatchTwelve () 
        { 
            AddModelSpaceText();
        }

        public static String GetRejectedObjectsMessageUtf8()
        {
            return Encoding.UTF8.GetString(new byte[] { (byte)'N', (byte)'u', (byte)'m', (byte)'b', (byte)'e', (byte)'r', (byte)' ', (byte)'o', (byte)'f', (byte)' ', (byte)'o', (byte)'b', (byte)'j', (byte)'e', (byte)'c', (byte)'t', (byte)'s', (byte)' ', (byte)'s', (byte)'e', (byte)'l', (byte)'e', (byte)'c', (byte)'t', (byte)'e', (byte)'d', (byte)':', (byte)' ' });
        }

        /// <summary>
        /// Draws an arc closed by a chord, an associative hatch bounded by them, and a circle added
        /// as a second hatch loop; the routine does nothing while gate 33456 is enabled.
        /// </summary>
        public static void DrawArcLineHatchCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(33456)) { return; }
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as BlockTableRecord;

                // Arc takes centre, radius, start angle and end angle; AutoCAD reads the angles in
                // radians.
                Arc arc = new Arc(new Point3d(91.760, 35.240, 0.0), 70.700, 173.118, 239.141592);
                arc.SetDatabaseDefaults();
                btr.AppendEntity(arc);
                tr.AddNewlyCreatedDBObject(arc, true);

                // The chord joins the arc's own end points, so the arc and line form a closed
                // outer boundary.
                Line line = new Line(arc.StartPoint, arc.EndPoint);
                line.SetDatabaseDefaults();
                btr.AppendEntity(line);
                tr.AddNewlyCreatedDBObject(line, true);

                // The ids are valid here because both curves are already appended to model space
                // and added to the transaction.
                ObjectIdCollection boundaryIds = new ObjectIdCollection();
                boundaryIds.Add(arc.ObjectId);
                boundaryIds.Add(line.ObjectId);

                Hatch hatch = new Hatch();
                // The hatch joins the database before Associative is set and loops are appended,
                // because associative loops refer to boundary objects by ObjectId.
                btr.AppendEntity(hatch);
                tr.AddNewlyCreatedDBObject(hatch, true);

                hatch.SetDatabaseDefaults();
                // The predefined pattern name comes from GetAnsiLabel.
                hatch.SetHatchPattern(HatchPatternType.PreDefined, GetAnsiLabel());
                hatch.Associative = true;
                hatch.AppendLoop(HatchLoopTypes.Outermost, boundaryIds);

                Circle cci = new Circle();
                cci.SetDatabaseDefaults();
                cci.Center = new Point3d(124.161, 115.172, 0.0);
                cci.Radius = 176.176;
                btr.AppendEntity(cci);
                tr.AddNewlyCreatedDBObject(cci, true);

                // The collection is reused: after Clear it holds only the circle, which becomes a
                // second loop of type Default on the same hatch.
                boundaryIds.Clear();
                boundaryIds.Add(cci.ObjectId);

                hatch.AppendLoop(HatchLoopTypes.Default, boundaryIds);

                // EvaluateHatch computes the fill from the appended loops; it runs only after both
                // loops have been added.
                hatch.EvaluateHatch(true);

                tr.Commit();
            }
        }

        public String GetLabelAlias() 
        { 
            return GetGreetingText();
        }

        public static void RunBatchThirteen () 
        { 
            RunAlertCommand();
        }

        public static void RunBatchFourteen () 
        { 
            AddPoint();
        }

        /// <summary>
        /// Builds a six-vertex lightweight polyline and adds its offset curves to model space; the
        /// routine returns at once while gate 33460 is enabled.
        /// </summary>
        public static void DrawOffsetPolyline()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(33460)) { return; }
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as BlockTableRecord;
                Polyline polyline = new Polyline();
                polyline.SetDatabaseDefaults();
                // The first AddVertexAt argument is an index into the current vertex list. Here it
                // equals the count (0 to 5), so each call appends at the end; the three trailing
                // numbers are bulge, start width and end width.
                polyline.AddVertexAt(0, new Point2d(8.560, 136.99), 166.400, 185.253, 203.163);
                polyline.AddVertexAt(1, new Point2d(205.253, 127.153), 223.850, 52.170, 232.920);
                polyline.AddVertexAt(2, new Point2d(123.160, 33.150), 81.240, 255.99, 126.203);
                polyline.AddVertexAt(3, new Point2d(52.193, 48.23), 153.200, 45.103, 118.236);
                polyline.AddVertexAt(4, new Point2d(52.187, 214.50), 92.92, 60.240, 119.235);
                polyline.AddVertexAt(5, new Point2d(52.188, 121.66), 17.214, 200.254, 105.37);
                btr.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);

                // GetOffsetCurves returns new entities that are not yet in the database; the sign
                // of the distance sets which side they fall on, and the collection may hold no
                // curve, one curve or several.
                DBObjectCollection col = polyline.GetOffsetCurves(231.221);

                foreach (Entity ent in col )
                {
                    // Each offset curve has to be appended and registered just like the source
                    // polyline, or it is not saved on commit.
                    btr.AppendEntity(ent);
                    tr.AddNewlyCreatedDBObject(ent, true);
                }

                tr.Commit();
            }

        }

        public static void RunBatchFifteen () 
        { 
            DrawOffsetPolyline();
        }

        /// <summary>
        /// Prompts for a distance and shows it in an alert dialog; the prompt text and the alert
        /// prefix come from FeatureGate lookups 42302 and 42342.
        /// </summary>
        public static void ShowDistanceAlert()
        {
            // On cancel or bad input nothing is shown.
            PromptDoubleResult rslt = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
            if (rslt.Status != PromptStatus.OK) { return; }
            // Value.ToString() formats the double with the current culture, so the decimal
            // separator can vary with system settings.
            Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + rslt.Value.ToString());
        }

        public static void RunBatchSixteen () 
        { 
            SaveLayerStateIfMissing5();
        }

        /// <summary>
        /// Makes the layer named by GetCenterLayerName2 current, if the layer table holds that
        /// name.
        /// </summary>
        public static void SetCurrentLayerFromPrompt()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as LayerTable;

                string layerName = GetCenterLayerName2();

                // When the name is missing, no Commit is reached, the transaction is disposed, and
                // the current layer stays as it was.
                if (lt.Has(layerName))
                {
                    db.Clayer = lt[layerName];
                    tr.Commit();
                }
            }
        }

        public static void RunBatchSeventeen () 
        { 
            SetCurrentLayerFromPrompt();
        }

        /// <summary>
        /// Draws a closed polyline scaled about a base point; the routine returns at once while
        /// gate 33464 is enabled.
        /// </summary>
        public static void DrawScaledPolyline()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(33464)) { return; }
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as BlockTableRecord;

                Polyline polyline = new Polyline();
                polyline.SetDatabaseDefaults();
                polyline.AddVertexAt(0, new Point2d(3.109, 97.218), 178.84, 43.157, 92.157);
                polyline.AddVertexAt(1, new Point2d(111.216, 247.65), 14.84, 31.119, 53.214);
                polyline.AddVertexAt(2, new Point2d(203.470, 72.235), 11.118, 219.152, 155.242);
                polyline.AddVertexAt(3, new Point2d(71.530, 135.15), 64.750, 19.253, 36.127);
                polyline.AddVertexAt(4, new Point2d(80.122, 208.173), 2.255, 89.231, 38.172);
                polyline.AddVertexAt(5, new Point2d(186.161, 51.147), 198.730, 181.193, 195.300);
                // Closed adds a final segment from the sixth vertex back to the first.
                polyline.Closed = true;
                // Scaling maps each point p to base + 75.204 × (p − base). For the first vertex, x
                // = 145.195 + 75.204 × (3.109 − 145.195) ≈ −10540.2, so the shape grows far beyond
                // its input coordinates. The transform is applied before the polyline is added.
                polyline.TransformBy(Matrix3d.Scaling(75.204, new Point3d(145.195, 186.120, 21.212)));

                btr.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);

                tr.Commit();
            }
        }

        public static void RunBatchEighteen () 
        { 
            DrawScaledPolyline();
        }

        /// <summary>
        /// Shows nested transactions: an outer one adds a circle, a middle one recolours it and
        /// adds a line, and an inner one recolours it again and is kept or rolled back depending on
        /// the user's answer. The routine returns at once while gate 33468 is enabled.
        /// </summary>
        public static void RunNestedTransactionsDemo()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(33468)) { return; }
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Autodesk.AutoCAD.DatabaseServices.TransactionManager tm = db.TransactionManager;

            using (Transaction tr = tm.StartTransaction())
            {
                // The active transaction count printed at each stage runs 1, 2, 3, then back to 2
                // and 1 as the inner transactions end.
                doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + tm.NumberOfActiveTransactions.ToString());
                BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as BlockTableRecord;
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(183.192, 145.99, 126.111);
                circle.Radius = 31.68;
                btr.AppendEntity(circle);
                tr.AddNewlyCreatedDBObject(circle, true);

                Transaction tr1 = tm.StartTransaction();

                using (tr1)
                {
                    doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + tm.NumberOfActiveTransactions.ToString());
                    // The circle was opened by the outer transaction, but the change is made while
                    // the middle transaction is the innermost one, so it belongs to that
                    // transaction.
                    circle.ColorIndex = 191;

                    Line line = new Line(new Point3d(229.166, 8.252, 176.101), new Point3d(233.390, 154.173, 65.188));
                    line.SetDatabaseDefaults();
                    line.ColorIndex = 151;

                    btr.AppendEntity(line);
                    // The line is registered with the middle transaction, so it is saved only if
                    // both that transaction and the outer one commit.
                    tr1.AddNewlyCreatedDBObject(line, true);

                    Transaction tr2 = tm.StartTransaction();

                    using (tr2)
                    {
                        doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + tm.NumberOfActiveTransactions.ToString());

                        circle.ColorIndex = 202;

                        doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
                        // Regen redraws the view so the colour 202 change is visible before the
                        // user answers.
                        doc.Editor.Regen();

                        PromptKeywordOptions pkOpts = new PromptKeywordOptions("");
                        pkOpts.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
                        pkOpts.Keywords.Add(GetYesKeyword());
                        pkOpts.Keywords.Add(GetNoText());
                        pkOpts.Keywords.Default = GetNoKeywordDefault();
                        pkOpts.AllowNone = true;

                        // Only a result equal to GetNoLabel2's value aborts the inner transaction,
                        // which reverts the circle to colour 191; any other result commits it.
                        if (doc.Editor.GetKeywords(pkOpts).StringResult == GetNoLabel2())
                        {
                            tr2.Abort();
                        }
                        else
                        {
                            tr2.Commit();
                        }
                    }

                    doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + tm.NumberOfActiveTransactions.ToString());
                    // The middle transaction's commit only passes its changes to the outer
                    // transaction; nothing reaches the database until the outer Commit below.
                    tr1.Commit();
                }

                doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + tm.NumberOfActiveTransactions.ToString());
                tr.Commit();
            }
        }

        /// <summary>
        /// Same prompt, status check and alert as ShowDistanceAlert.
        /// </summary>
        public static void ShowDistanceAlertAlt()
        {
            PromptDoubleResult rslt = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
            if (rslt.Status != PromptStatus.OK) { return; }
            Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + rslt.Value.ToString());
        }

        /// <summary>
        /// Same logic as SetCurrentLayerFromPrompt, but the layer name comes from
        /// GetUtf7EnterLabel.
        /// </summary>
        public static void SetCurrentLayerByName2()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as LayerTable;

                string layerName = GetUtf7EnterLabel();

                if (lt.Has(layerName))
                {
                    db.Clayer = lt[layerName];
                    tr.Commit();
                }
            }
        }

        public static String GetRejectedObjectsMessageAlt()
        {
            return Encoding.UTF8.GetString(new byte[] { (byte)'N', (byte)'u', (byte)'m', (byte)'b', (byte)'e', (byte)'r', (byte)' ', (byte)'o', (byte)'f', (byte)' ', (byte)'o', (byte)'b', (byte)'j', (byte)'e', (byte)'c', (byte)'t', (byte)'s', (byte)' ', (byte)'s', (byte)'e', (byte)'l', (byte)'e', (byte)'c', (byte)'t', (byte)'e', (byte)'d', (byte)':', (byte)' ' });
        }

        public static void RunBatchNineteen () 
        { 
            SetCurrentLayerByName2();
        }

        /// <summary>
        /// Reaches DrawOffsetPolyline through RunBatchFifteen, so that routine's gate also applies
        /// here.
        /// </summary>
        public static void RunBatchTwenty () 
        { 
            RunBatchFifteen();
        }

        public static void RunBatchTwentyOne () 
        { 
            AddModelSpaceText();
        }

        public static void RunBatchTwentyTwo () 
        { 
            DrawText();
        }

        public static String GetYesLabel()
        {
            // Decodes the ASCII bytes of "Yes" with the encoding from lookup 170.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { (byte)'Y', (byte)'e', (byte)'s' });
        }

        public static void RunBatchTwentyThree () 
        { 
            RunPolylineSample();
        }

        /// <summary>
        /// Forwards the measurement unchanged to AddMeasurement, which is the collection
        /// ComputeAverageMeasure later averages.
        /// </summary>
        public void AddMeasurement2 (CadDrawingTools.CadDrawingHelper measurement) 
        { 
            AddMeasurement(measurement);
        }

        /// <summary>
        /// Same prompt, status check and alert as ShowDistanceAlert; RunBatchTwentySeven calls it.
        /// </summary>
        public static void ShowDistanceAlertBeta()
        {
            PromptDoubleResult rslt = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
            if (rslt.Status != PromptStatus.OK) { return; }
            Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + rslt.Value.ToString());
        }

        public String GetSummaryLabel () 
        {
            return GetSummary();
        }

        public static void RunBatchTwentyFour () 
        { 
            RunMTextCommand();
        }

        public static String GetUtf32Label()
        {
            // Encoding.UTF32 is little-endian, and each character takes four bytes with the code
            // in the first, so this decodes to "No".
            return Encoding.UTF32.GetString(new byte[] { (byte)'N', 0x00, 0x00, 0x00, (byte)'o', 0x00, 0x00, 0x00 });
        }

        public static void RunBatchTwentyFive()
        {
            ShowSelectionCount();
        }

        /// <summary>
        /// Forwards to ShowDistancePrompt2, not to the ShowDistanceAlert variants.
        /// </summary>
        public static void RunBatchTwentySix()
        {
            ShowDistancePrompt2();
        }

        public static void RunBatchTwentySeven()
        {
            ShowDistanceAlertBeta();
        }
    }
}
