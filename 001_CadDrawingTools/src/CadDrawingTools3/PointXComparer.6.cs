/*
 * Adds AutoCAD sample routines to a partial comparer class that orders ComparedItem values by the
 * X coordinate of their projected points, rounding the difference to a whole number. Static
 * helpers build label and format strings by decoding fixed byte arrays, with the encoding either
 * fixed (UTF-8, UTF-7, UTF-32) or chosen by an id from FeatureGate. Many small numbered "pass"
 * methods only forward to another routine, so callers reach the drawing work through them. The
 * drawing routines open the active document's database in a transaction, append a circle or
 * angular dimension to model space, or run editor selections, and most are switched on or off by
 * FeatureGate flags.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.Text;
using FeatureFlags;
using PointSources;

namespace CadDrawingTools3
{
    public partial class PointXComparer : IComparer<ComparedItem>
    {
        /// <summary>
        /// Builds a label by decoding a fixed byte array with the encoding whose id
        /// FeatureGate.GetEncodingId(84) returns.
        /// </summary>
        public static string GetLabelTextOne()
        {
            // Every second byte is zero, so the text comes out as single characters only if the
            // chosen encoding is two bytes per character, little-endian. A one-byte encoding would
            // put a NUL character after each letter.
            return Encoding.GetEncoding(FeatureGate.GetEncodingId(84)).GetString(new byte[]
            {
                78,
                0,
                117,
                0,
                109,
                0,
                98,
                0,
                101,
                0,
                114,
                0,
                32,
                0,
                111,
                0,
                102,
                0,
                32,
                0,
                111,
                0,
                98,
                0,
                106,
                0,
                101,
                0,
                99,
                0,
                116,
                0,
                115,
                0,
                32,
                0,
                115,
                0,
                101,
                0,
                108,
                0,
                101,
                0,
                99,
                0,
                116,
                0,
                101,
                0,
                100,
                0,
                58,
                0,
                32,
                0
            });
        }

        /// <summary>
        /// Only forwards to AddCircleOnNewLayer2; it adds no checks of its own.
        /// </summary>
        public static void RunFirstPass()
        {
            AddCircleOnNewLayer2();
        }

        /// <summary>
        /// Only forwards to RunStepSixteen.
        /// </summary>
        public static void RunSecondPass()
        {
            RunStepSixteen();
        }

        /// <summary>
        /// Only forwards to AddSplineWithControlPoint.
        /// </summary>
        public static void RunThirdPass()
        {
            AddSplineWithControlPoint();
        }

        /// <summary>
        /// Only forwards to RunStep05.
        /// </summary>
        public static void RunFourthPass()
        {
            RunStep05();
        }

        /// <summary>
        /// Forwards to RunEditorTask, the same target as RunFourteenthPass, so the two passes have
        /// the same effect.
        /// </summary>
        public static void RunFifthPass()
        {
            RunEditorTask();
        }

        /// <summary>
        /// Decodes a fixed UTF-32 byte array into a label.
        /// </summary>
        public static string GetPageLabelUtf32()
        {
            // Encoding.UTF32 reads little-endian groups of four bytes, so each character is one
            // value byte followed by three zeros. The character count is the array length divided
            // by four, and a length that is not a multiple of four would leave a partial
            // character.
            return Encoding.UTF32.GetString(new byte[]
            {
                78,
                0,
                0,
                0,
                117,
                0,
                0,
                0,
                109,
                0,
                0,
                0,
                98,
                0,
                0,
                0,
                101,
                0,
                0,
                0,
                114,
                0,
                0,
                0,
                32,
                0,
                0,
                0,
                111,
                0,
                0,
                0,
                102,
                0,
                0,
                0,
                32,
                0,
                0,
                0,
                111,
                0,
                0,
                0,
                98,
                0,
                0,
                0,
                106,
                0,
                0,
                0,
                101,
                0,
                0,
                0,
                99,
                0,
                0,
                0,
                116,
                0,
                0,
                0,
                115,
                0,
                0,
                0,
                32,
                0,
                0,
                0,
                115,
                0,
                0,
                0,
                101,
                0,
                0,
                0,
                108,
                0,
                0,
                0,
                101,
                0,
                0,
                0,
                99,
                0,
                0,
                0,
                116,
                0,
                0,
                0,
                101,
                0,
                0,
                0,
                100,
                0,
                0,
                0,
                58,
                0,
                0,
                0,
                32,
                0,
                0,
                0
            });
        }

        /// <summary>
        /// Only forwards to AddLineAngularDimension2, which is a different routine from
        /// AddLineAngularDimension3 below.
        /// </summary>
        public static void RunSixthPass()
        {
            AddLineAngularDimension2();
        }

        /// <summary>
        /// Decodes a short fixed byte array as UTF-7.
        /// </summary>
        public static string GetEncodedWordUtf7()
        {
            // Under UTF-7, byte values below 128 other than the plus sign decode to the same
            // character, so these bytes map one to one onto characters.
            return Encoding.UTF7.GetString(new byte[]
            {
                67,
                101,
                110,
                116,
                101,
                114
            });
        }

        /// <summary>
        /// Only forwards to SaveLayerStateIfMissing2.
        /// </summary>
        public static void RunSeventhPass()
        {
            SaveLayerStateIfMissing2();
        }

        /// <summary>
        /// Builds a label from a one-byte-per-character array using the encoding id from
        /// FeatureGate.GetEncodingId(0), so the result depends on which encoding that id selects.
        /// </summary>
        public static string GetLabelTextTwo()
        {
            return Encoding.GetEncoding(FeatureGate.GetEncodingId(0)).GetString(new byte[]
            {
                78,
                117,
                109,
                98,
                101,
                114,
                32,
                111,
                102,
                32,
                111,
                98,
                106,
                101,
                99,
                116,
                115,
                32,
                115,
                101,
                108,
                101,
                99,
                116,
                101,
                100,
                58,
                32
            });
        }

        /// <summary>
        /// Decodes a fixed byte array as UTF-7. Every value is below 128 and none is a plus sign,
        /// so each byte becomes one character.
        /// </summary>
        public static string GetLabelTextThree()
        {
            return Encoding.UTF7.GetString(new byte[]
            {
                84,
                104,
                101,
                32,
                108,
                97,
                121,
                101,
                114,
                115,
                32,
                105,
                110,
                32,
                116,
                104,
                105,
                115,
                32,
                100,
                114,
                97,
                119,
                105,
                110,
                103,
                32,
                97,
                114,
                101,
                58,
                32
            });
        }

        /// <summary>
        /// Only forwards to AddSplineToModelSpace.
        /// </summary>
        public static void RunEighthPass()
        {
            AddSplineToModelSpace();
        }

        /// <summary>
        /// Only forwards to ReportCrossingSelectionTwo.
        /// </summary>
        public static void RunNinthPass()
        {
            ReportCrossingSelectionTwo();
        }

        /// <summary>
        /// Implements IComparer&lt;ComparedItem&gt;, so List.Sort and Array.Sort can order items by
        /// projected X.
        /// </summary>
        public int Compare(ComparedItem a, ComparedItem b)
        {
            // The X difference is rounded with Math.Round's default to-even rule and cast to int.
            // For X values 10.3 and 10.0 the difference 0.3 rounds to 0, so the items compare
            // equal. A difference of 0.5 also gives 0, while 1.5 gives 2, meaning the second item
            // is ordered first.
            return (int)Math.Round(a.GetProjectedPoint().X - b.GetProjectedPoint().X);
        }

        /// <summary>
        /// Decodes a fixed byte array as UTF-7. The array is three bytes longer than the one in
        /// GetLabelTextTwo, so the resulting string is longer by three characters.
        /// </summary>
        public static string GetLabelTextFour()
        {
            return Encoding.UTF7.GetString(new byte[]
            {
                78,
                117,
                109,
                98,
                101,
                114,
                32,
                111,
                102,
                32,
                111,
                98,
                106,
                101,
                99,
                116,
                115,
                32,
                115,
                101,
                108,
                101,
                99,
                116,
                101,
                100,
                58,
                32,
                50,
                49,
                50
            });
        }

        /// <summary>
        /// Only forwards to RunStepFourteen.
        /// </summary>
        public static void RunTenthPass()
        {
            RunStepFourteen();
        }

        /// <summary>
        /// Only forwards to RunLayerCheck; RunTwentyFourthPass reaches the same routine through
        /// this method.
        /// </summary>
        public static void RunEleventhPass()
        {
            RunLayerCheck();
        }

        /// <summary>
        /// Decodes the same bytes as GetLabelTextThree, but with UTF-8. For these values, all below
        /// 128, both decoders give the same string.
        /// </summary>
        public static string GetLabelTextFive()
        {
            return Encoding.UTF8.GetString(new byte[]
            {
                84,
                104,
                101,
                32,
                108,
                97,
                121,
                101,
                114,
                115,
                32,
                105,
                110,
                32,
                116,
                104,
                105,
                115,
                32,
                100,
                114,
                97,
                119,
                105,
                110,
                103,
                32,
                97,
                114,
                101,
                58,
                32
            });
        }

        /// <summary>
        /// Runs a crossing-window selection in the active document's editor and reports the result
        /// in an alert dialog.
        /// </summary>
        public static void SelectCrossingAndReport()
        {
            // The two corners are fixed model coordinates, so the selection covers the same window
            // whatever the current view is.
            PromptSelectionResult promptSelectionResult = Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(new Point3d(5.9, 250.47, 6.249), new Point3d(141.248, 136.195, 233.14));
            // Only an OK status carries a selection set. A cancel, error or empty pick all fall
            // through to the second alert.
            if (promptSelectionResult.Status == PromptStatus.OK)
            {
                SelectionSet value = promptSelectionResult.Value;
                // The message is the prefix from CadSampleCommands with the number of selected
                // objects appended.
                Application.ShowAlertDialog(CadDrawingTools.CadSampleCommands.GetSelectionCountPrefix() + value.Count.ToString());
                // Returns early so the failure alert below is not shown as well.
                return;
            }
            // The failure message text comes from FeatureGate.GetString.
            Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71406));
        }

        /// <summary>
        /// Gives the same result as Compare. It can be passed as a Comparison&lt;ComparedItem&gt;
        /// delegate, for example to List.Sort, where a comparer object is not wanted.
        /// </summary>
        public int CompareByX2(ComparedItem a, ComparedItem b)
        {
            return (int)Math.Round(a.GetProjectedPoint().X - b.GetProjectedPoint().X);
        }

        /// <summary>
        /// Decodes a short fixed two-bytes-per-character array with the encoding from
        /// FeatureGate.GetEncodingId(84). As with GetLabelTextOne, that encoding must read two-byte
        /// little-endian characters.
        /// </summary>
        public static string GetErrorPrefixText()
        {
            return Encoding.GetEncoding(FeatureGate.GetEncodingId(84)).GetString(new byte[]
            {
                69,
                0,
                114,
                0,
                114,
                0,
                111,
                0,
                114,
                0,
                58,
                0,
                10,
                0
            });
        }

        /// <summary>
        /// Forwards to RunTwentySecondPass, which in turn calls AddDashedCircle, so both passes do
        /// the same work.
        /// </summary>
        public static void RunTwelfthPass()
        {
            RunTwentySecondPass();
        }

        /// <summary>
        /// Only forwards to RunNestedTask.
        /// </summary>
        public static void RunThirteenthPass()
        {
            RunNestedTask();
        }

        /// <summary>
        /// Decodes the same bytes as GetLabelTextTwo, but always as UTF-8, so the result does not
        /// depend on a FeatureGate encoding id.
        /// </summary>
        public static string GetObjectsSelectedText2()
        {
            return Encoding.UTF8.GetString(new byte[]
            {
                78,
                117,
                109,
                98,
                101,
                114,
                32,
                111,
                102,
                32,
                111,
                98,
                106,
                101,
                99,
                116,
                115,
                32,
                115,
                101,
                108,
                101,
                99,
                116,
                101,
                100,
                58,
                32
            });
        }

        /// <summary>
        /// Forwards to RunEditorTask, exactly like RunFifthPass.
        /// </summary>
        public static void RunFourteenthPass()
        {
            RunEditorTask();
        }

        /// <summary>
        /// Adds a circle to model space and then moves it by a fixed vector.
        /// </summary>
        public static void AddCircleToModelSpace()
        {
            // The circle is added only when FeatureGate.IsSet(19976) returns false; otherwise the
            // method does nothing.
            if (!FeatureGate.IsSet(19976))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                // If an exception is thrown before Commit, disposing the transaction aborts it and
                // the drawing is left unchanged.
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // The block table only needs read access to look up model space; the model
                    // space record itself is opened for write because an entity is appended to it.
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    // Setting database defaults first gives the circle the drawing's current
                    // layer, color and linetype. Center and Radius are then set explicitly.
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(86.241, 103.243, 23.47);
                    circle.Radius = 215.16;
                    // The displacement is the second point minus the first, (101.92, -12.099,
                    // -27.056).
                    Vector3d vector3d = new Point3d(72.18, 122.233, 115.169).GetVectorTo(new Point3d(174.1, 110.134, 88.113));
                    // A pure displacement keeps the radius and moves the center. Here (86.241,
                    // 103.243, 23.47) becomes (188.161, 91.144, -3.586).
                    circle.TransformBy(Matrix3d.Displacement(vector3d));
                    // The circle must be appended to its owner before it is registered with the
                    // transaction. AddNewlyCreatedDBObject then makes the transaction commit or
                    // abort it together with the other changes.
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    // Only after Commit does the circle persist in the drawing.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes a short two-bytes-per-character array with the encoding from
        /// FeatureGate.GetEncodingId(84), with the same encoding requirement as GetLabelTextOne.
        /// </summary>
        public static string GetWrappedLabelText()
        {
            return Encoding.GetEncoding(FeatureGate.GetEncodingId(84)).GetString(new byte[]
            {
                42,
                0,
                84,
                0,
                104,
                0,
                101,
                0,
                42,
                0
            });
        }

        /// <summary>
        /// Only forwards to RunLayerListCommand in CadUtilities.DrawingCommands.
        /// </summary>
        public static void RunFifteenthPass()
        {
            CadUtilities.DrawingCommands.RunLayerListCommand();
        }

        /// <summary>
        /// Decodes the same bytes as GetObjectsSelectedText2 with UTF-8, so both return equal
        /// strings.
        /// </summary>
        public static string GetObjectsSelectedUtf8()
        {
            return Encoding.UTF8.GetString(new byte[]
            {
                78,
                117,
                109,
                98,
                101,
                114,
                32,
                111,
                102,
                32,
                111,
                98,
                106,
                101,
                99,
                116,
                115,
                32,
                115,
                101,
                108,
                101,
                99,
                116,
                101,
                100,
                58,
                32
            });
        }

        /// <summary>
        /// Only forwards to EnsureLayerStateSaved.
        /// </summary>
        public static void RunSixteenthPass()
        {
            EnsureLayerStateSaved();
        }

        /// <summary>
        /// Only forwards to SaveLayerStateIfMissing3.
        /// </summary>
        public static void RunSeventeenthPass()
        {
            SaveLayerStateIfMissing3();
        }

        /// <summary>
        /// Decodes two-byte characters using the encoding from FeatureGate.GetEncodingId(84). With
        /// a two-byte little-endian encoding this gives the same text as GetCenterLabelUtf8.
        /// </summary>
        public static string GetCenterLabel2()
        {
            return Encoding.GetEncoding(FeatureGate.GetEncodingId(84)).GetString(new byte[]
            {
                67,
                0,
                101,
                0,
                110,
                0,
                116,
                0,
                101,
                0,
                114,
                0
            });
        }

        /// <summary>
        /// Decodes a short fixed byte array as UTF-8, one character per byte.
        /// </summary>
        public static string GetLinetypeFileName()
        {
            return Encoding.UTF8.GetString(new byte[]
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

        /// <summary>
        /// Only forwards to RunAttributeSync.
        /// </summary>
        public static void RunEighteenthPass()
        {
            RunAttributeSync();
        }

        /// <summary>
        /// Decodes six bytes as UTF-8. The bytes match those in GetEncodedWordUtf7, so both methods
        /// return the same six-character string.
        /// </summary>
        public static string GetCenterLabelUtf8()
        {
            return Encoding.UTF8.GetString(new byte[]
            {
                67,
                101,
                110,
                116,
                101,
                114
            });
        }

        /// <summary>
        /// Uses the same bytes and the same encoding id as GetLabelTextOne, so the two methods
        /// return equal strings.
        /// </summary>
        public static string GetSelectedObjectsLabel2()
        {
            return Encoding.GetEncoding(FeatureGate.GetEncodingId(84)).GetString(new byte[]
            {
                78,
                0,
                117,
                0,
                109,
                0,
                98,
                0,
                101,
                0,
                114,
                0,
                32,
                0,
                111,
                0,
                102,
                0,
                32,
                0,
                111,
                0,
                98,
                0,
                106,
                0,
                101,
                0,
                99,
                0,
                116,
                0,
                115,
                0,
                32,
                0,
                115,
                0,
                101,
                0,
                108,
                0,
                101,
                0,
                99,
                0,
                116,
                0,
                101,
                0,
                100,
                0,
                58,
                0,
                32,
                0
            });
        }

        /// <summary>
        /// Only forwards to AddFeatureControlFrame4.
        /// </summary>
        public static void RunNineteenthPass()
        {
            AddFeatureControlFrame4();
        }

        /// <summary>
        /// Adds a two-line angular dimension to model space.
        /// </summary>
        public static void AddLineAngularDimension3()
        {
            // The dimension is added only when FeatureGate.IsSet(19992) returns false.
            if (!FeatureGate.IsSet(19992))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The angle is measured between the line through XLine1Start and XLine1End and
                    // the line through XLine2Start and XLine2End. ArcPoint sets where the
                    // dimension arc is drawn, and so which of the angles between the lines is
                    // shown.
                    LineAngularDimension2 lineAngularDimension = new LineAngularDimension2();
                    lineAngularDimension.SetDatabaseDefaults();
                    lineAngularDimension.XLine1Start = new Point3d(126.22, 103.35, 129.203);
                    lineAngularDimension.XLine1End = new Point3d(75.11, 121.144, 212.189);
                    lineAngularDimension.XLine2Start = new Point3d(232.209, 226.181, 104.147);
                    lineAngularDimension.XLine2End = new Point3d(76.131, 131.66, 156.42);
                    lineAngularDimension.ArcPoint = new Point3d(12.114, 175.205, 147.185);
                    // The dimension uses the database's current dimension style, so its text and
                    // arrows follow whatever style is active when it is created.
                    lineAngularDimension.DimensionStyle = database.Dimstyle;
                    // Appending and then registering with the transaction follows the same order
                    // as for the circle above; without Commit, nothing is kept.
                    blockTableRecord.AppendEntity(lineAngularDimension);
                    transaction.AddNewlyCreatedDBObject(lineAngularDimension, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Only forwards to AddDisplacedCircle.
        /// </summary>
        public static void RunTwentiethPass()
        {
            AddDisplacedCircle();
        }

        /// <summary>
        /// Decodes a longer two-bytes-per-character array with the encoding from
        /// FeatureGate.GetEncodingId(84). It is correct only if that encoding reads two-byte
        /// little-endian characters.
        /// </summary>
        public static string GetFormatTemplate3()
        {
            return Encoding.GetEncoding(FeatureGate.GetEncodingId(84)).GetString(new byte[]
            {
                123,
                0,
                92,
                0,
                70,
                0,
                103,
                0,
                100,
                0,
                116,
                0,
                59,
                0,
                106,
                0,
                125,
                0,
                37,
                0,
                37,
                0,
                118,
                0,
                123,
                0,
                92,
                0,
                70,
                0,
                103,
                0,
                100,
                0,
                116,
                0,
                59,
                0,
                110,
                0,
                125,
                0,
                48,
                0,
                46,
                0,
                48,
                0,
                48,
                0,
                49,
                0,
                37,
                0,
                37,
                0,
                118,
                0,
                37,
                0,
                37,
                0,
                118,
                0,
                37,
                0,
                37,
                0,
                118,
                0,
                37,
                0,
                37,
                0,
                118,
                0
            });
        }

        /// <summary>
        /// Only forwards to ShowCrossingSelectionCount2.
        /// </summary>
        public static void RunTwentyFirstPass()
        {
            ShowCrossingSelectionCount2();
        }

        /// <summary>
        /// Only forwards to AddDashedCircle.
        /// </summary>
        public static void RunTwentySecondPass()
        {
            AddDashedCircle();
        }

        /// <summary>
        /// Makes a named linetype current in the active drawing, but only if that linetype is
        /// already loaded.
        /// </summary>
        public static void SetCurrentLinetype()
        {
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                // The linetype table is only read. Setting Celtype changes a database property and
                // does not modify the table.
                LinetypeTable linetypeTable = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                // The linetype name is taken from GetCenterTextUtf7.
                string text = GetCenterTextUtf7();
                // A name that is not loaded is skipped without an error. The transaction is then
                // disposed uncommitted, and the current linetype stays as it was.
                if (linetypeTable.Has(text))
                {
                    // Celtype takes the ObjectId of the table record, not its name.
                    database.Celtype = linetypeTable[text];
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Only forwards to RunStep25.
        /// </summary>
        public static void RunTwentyThirdPass()
        {
            RunStep25();
        }

        /// <summary>
        /// Forwards to RunEleventhPass, which calls RunLayerCheck.
        /// </summary>
        public static void RunTwentyFourthPass()
        {
            RunEleventhPass();
        }

        /// <summary>
        /// Prompts for two selections in a row and shows the combined number of picked object ids.
        /// </summary>
        public static void CountSelectedObjects3()
        {
            // The method does anything only when FeatureGate.IsSet(20000) returns true. This is
            // the opposite sense from the gates on AddCircleToModelSpace and
            // AddLineAngularDimension3.
            if (FeatureGate.IsSet(20000))
            {
                Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
                PromptSelectionResult promptSelectionResult = editor.GetSelection();
                // Starts empty so that a cancelled first prompt still leaves a valid collection to
                // add to and to count.
                ObjectIdCollection objectIdCollection = new ObjectIdCollection();
                if (promptSelectionResult.Status == PromptStatus.OK)
                {
                    // Replaces the empty collection with the ids from the first pick.
                    objectIdCollection = new ObjectIdCollection(promptSelectionResult.Value.GetObjectIds());
                }
                // The second prompt runs even when the first was cancelled.
                promptSelectionResult = editor.GetSelection();
                if (promptSelectionResult.Status == PromptStatus.OK)
                {
                    SelectionSet value = promptSelectionResult.Value;
                    // If the first pick gave nothing, the second pick's ids simply replace the
                    // collection.
                    if (objectIdCollection.Count == 0)
                    {
                        objectIdCollection = new ObjectIdCollection(value.GetObjectIds());
                    }
                    else
                    {
                        // Otherwise the second pick's ids are appended to the first. Picking 3
                        // objects and then 2 others shows 5.
                        foreach (ObjectId item in value.GetObjectIds())
                        {
                            objectIdCollection.Add(item);
                        }
                    }
                }
                // The alert is shown whatever the prompt results were. If both prompts are
                // cancelled it shows 0.
                Application.ShowAlertDialog(CadUtilities.DrawingCommands.GetSelectionCountLabel() + objectIdCollection.Count.ToString());
            }
        }

        /// <summary>
        /// Adds a circle to model space and moves it by a fixed vector, in the same way as
        /// AddCircleToModelSpace but with other coordinates.
        /// </summary>
        public static void AddOffsetCircle()
        {
            // Unlike AddCircleToModelSpace, this circle is added only when its flag,
            // FeatureGate.IsSet(20004), returns true.
            if (FeatureGate.IsSet(20004))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(9.82, 215.135, 239.226);
                    circle.Radius = 174.76;
                    // The displacement is (143.046, 16.24, -9.208), the second point minus the
                    // first.
                    Vector3d vector3d = new Point3d(43.124, 183.11, 143.188).GetVectorTo(new Point3d(186.17, 199.35, 133.98));
                    // The move takes the center from (9.82, 215.135, 239.226) to (152.866,
                    // 231.375, 230.018). The radius stays 174.76.
                    circle.TransformBy(Matrix3d.Displacement(vector3d));
                    blockTableRecord.AppendEntity(circle);
                    // As above, the circle is registered with the transaction after it is
                    // appended, and it is kept only once Commit runs.
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    transaction.Commit();
                }
            }
        }
    }
}
