/*
 * Builds sample drawing content and a few text values for AutoCAD. The drawing methods each open a
 * transaction on the active document's database, add entities such as polylines, circles, a
 * dimension, a hatch, multiline text and a leader to model space, and commit. Most of them run
 * only when a numbered FeatureFlags2 gate is on. The string methods assemble a byte array in two
 * stages and decode it with a fixed or gate-chosen encoding. The many one-line Run and Invoke
 * methods only forward to other members of this partial class. One method edits the user's
 * registry under the host product's root key.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Microsoft.Win32;
using System.ComponentModel;
using System.Text;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
namespace DrawingSamples
{
    public partial class DrawingCommands
    {
        /// <summary>
        /// Adds one closed, six-vertex polyline to model space, then scales it about a fixed base
        /// point. It does nothing unless gate 31000 is on.
        /// </summary>
        public static void DrawClosedPolyline2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31000))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                // Changes take effect only through Commit; if the using block ends without it, the
                // transaction is disposed and the new polyline is discarded.
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space is opened for write because AppendEntity changes its contents,
                    // while the block table itself is only read.
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    // Takes layer, color, linetype and similar settings from the current database
                    // so they are not left at unset values.
                    polyline.SetDatabaseDefaults();
                    // The arguments are index, 2D point, bulge, start width and end width. A
                    // nonzero bulge makes the segment leaving this vertex an arc instead of a
                    // straight line.
                    polyline.AddVertexAt(0, new Point2d(5.36, 130.91), 133.182, 219.113, 1.37);
                    polyline.AddVertexAt(1, new Point2d(216.85, 183.166), 216.58, 243.236, 2.225);
                    polyline.AddVertexAt(2, new Point2d(35.201, 143.72), 203.195, 106.4, 82.199);
                    polyline.AddVertexAt(3, new Point2d(218.224, 219.193), 199.163, 208.59, 99.113);
                    polyline.AddVertexAt(4, new Point2d(172.85, 151.107), 226.36, 114.127, 25.8);
                    polyline.AddVertexAt(5, new Point2d(82.2, 184.203), 62.235, 24.8, 216.211);
                    // Closing adds a segment from the last vertex back to the first; that segment
                    // uses the bulge and widths stored on the last vertex.
                    polyline.Closed = true;
                    // Each point p moves to base + 62.29 × (p − base). For vertex 0, x becomes
                    // 123.215 + 62.29 × (5.36 − 123.215), about −7217.97, so the shape ends up far
                    // from where its raw coordinates place it.
                    polyline.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(62.29, new Point3d(123.215, 203.23, 115.8)));
                    blockTableRecord.AppendEntity(polyline);
                    // The transaction must register each new object so that Commit finishes it.
                    // Without this call the entity would not be managed by the transaction.
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Saves a layer state that records only layer color and linetype, under a name from
        /// BuildColorLinetypeName. It skips the save when a state with that name already exists, so
        /// an existing state is left as it is.
        /// </summary>
        public static void SaveLayerStateIfMissing8()
        {
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string text = BuildColorLinetypeName();
            if (!layerStateManager.HasLayerState(text))
            {
                // ObjectId.Null passes no viewport, so nothing viewport-specific is tied to this
                // save.
                layerStateManager.SaveLayerState(text, LayerStateMasks.Color | LayerStateMasks.LineType, ObjectId.Null);
            }
        }
        public void RunDeferredSetup()
        {
            SendLoadCommands();
        }
        public static void RunHandlerOne()
        {
            RunSampleStep1();
        }
        public static void RunHandlerTwo()
        {
            RunLeaderSetup();
        }
        /// <summary>
        /// Fills a 56-byte array in two stages and decodes it with the encoding for the code page
        /// that GetCodePage(52) returns. The array is allocated, and its first 28 bytes written,
        /// only when gate 31004 is off.
        /// </summary>
        public static string GetSelectedObjectsMessage()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31004))
            {
                array = new byte[56];
                array[0] = 78;
                array[1] = 0;
                array[2] = 117;
                array[3] = 0;
                array[4] = 109;
                array[5] = 0;
                array[6] = 98;
                array[7] = 0;
                array[8] = 101;
                array[9] = 0;
                array[10] = 114;
                array[11] = 0;
                array[12] = 32;
                array[13] = 0;
                array[14] = 111;
                array[15] = 0;
                array[16] = 102;
                array[17] = 0;
                array[18] = 32;
                array[19] = 0;
                array[20] = 111;
                array[21] = 0;
                array[22] = 98;
                array[23] = 0;
                array[24] = 106;
                array[25] = 0;
                array[26] = 101;
                array[27] = 0;
            }
            // These writes fill the second half of the buffer and depend on the allocation in the
            // gated block above.
            array[28] = 99;
            array[29] = 0;
            array[30] = 116;
            array[31] = 0;
            array[32] = 115;
            array[33] = 0;
            array[34] = 32;
            array[35] = 0;
            array[36] = 115;
            array[37] = 0;
            array[38] = 101;
            array[39] = 0;
            array[40] = 108;
            array[41] = 0;
            array[42] = 101;
            array[43] = 0;
            array[44] = 99;
            array[45] = 0;
            array[46] = 116;
            array[47] = 0;
            array[48] = 101;
            array[49] = 0;
            array[50] = 100;
            array[51] = 0;
            array[52] = 58;
            array[53] = 0;
            array[54] = 32;
            array[55] = 0;
            // The encoding is looked up by the numeric page GetCodePage returns, so the same bytes
            // can decode differently when the gate class returns another page.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }
        /// <summary>
        /// Builds an 11-byte array and decodes it as UTF-8. The first six bytes are set only inside
        /// the block for gate 31008 off, and the rest after it.
        /// </summary>
        public static string GetDescriptionText()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31008))
            {
                array = new byte[11];
                array[0] = 68;
                array[1] = 69;
                array[2] = 83;
                array[3] = 67;
                array[4] = 82;
                array[5] = 73;
            }
            array[6] = 80;
            array[7] = 84;
            array[8] = 73;
            array[9] = 79;
            array[10] = 78;
            return Encoding.UTF8.GetString(array);
        }
        /// <summary>
        /// Builds a 120-byte buffer for UTF-32 decoding, in which each character takes four
        /// little-endian bytes. 120 / 4 gives 30 characters. The allocation and the first 60 bytes
        /// depend on gate 31012 being off.
        /// </summary>
        public static string GetSelectionLimitMessage()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31012))
            {
                array = new byte[120];
                array[0] = 78;
                array[1] = 0;
                array[2] = 0;
                array[3] = 0;
                array[4] = 117;
                array[5] = 0;
                array[6] = 0;
                array[7] = 0;
                array[8] = 109;
                array[9] = 0;
                array[10] = 0;
                array[11] = 0;
                array[12] = 98;
                array[13] = 0;
                array[14] = 0;
                array[15] = 0;
                array[16] = 101;
                array[17] = 0;
                array[18] = 0;
                array[19] = 0;
                array[20] = 114;
                array[21] = 0;
                array[22] = 0;
                array[23] = 0;
                array[24] = 32;
                array[25] = 0;
                array[26] = 0;
                array[27] = 0;
                array[28] = 111;
                array[29] = 0;
                array[30] = 0;
                array[31] = 0;
                array[32] = 102;
                array[33] = 0;
                array[34] = 0;
                array[35] = 0;
                array[36] = 32;
                array[37] = 0;
                array[38] = 0;
                array[39] = 0;
                array[40] = 111;
                array[41] = 0;
                array[42] = 0;
                array[43] = 0;
                array[44] = 98;
                array[45] = 0;
                array[46] = 0;
                array[47] = 0;
                array[48] = 106;
                array[49] = 0;
                array[50] = 0;
                array[51] = 0;
                array[52] = 101;
                array[53] = 0;
                array[54] = 0;
                array[55] = 0;
                array[56] = 99;
                array[57] = 0;
                array[58] = 0;
                array[59] = 0;
            }
            array[60] = 116;
            array[61] = 0;
            array[62] = 0;
            array[63] = 0;
            array[64] = 115;
            array[65] = 0;
            array[66] = 0;
            array[67] = 0;
            array[68] = 32;
            array[69] = 0;
            array[70] = 0;
            array[71] = 0;
            array[72] = 115;
            array[73] = 0;
            array[74] = 0;
            array[75] = 0;
            array[76] = 101;
            array[77] = 0;
            array[78] = 0;
            array[79] = 0;
            array[80] = 108;
            array[81] = 0;
            array[82] = 0;
            array[83] = 0;
            array[84] = 101;
            array[85] = 0;
            array[86] = 0;
            array[87] = 0;
            array[88] = 99;
            array[89] = 0;
            array[90] = 0;
            array[91] = 0;
            array[92] = 116;
            array[93] = 0;
            array[94] = 0;
            array[95] = 0;
            array[96] = 101;
            array[97] = 0;
            array[98] = 0;
            array[99] = 0;
            array[100] = 100;
            array[101] = 0;
            array[102] = 0;
            array[103] = 0;
            array[104] = 58;
            array[105] = 0;
            array[106] = 0;
            array[107] = 0;
            array[108] = 32;
            array[109] = 0;
            array[110] = 0;
            array[111] = 0;
            array[112] = 51;
            array[113] = 0;
            array[114] = 0;
            array[115] = 0;
            array[116] = 48;
            array[117] = 0;
            array[118] = 0;
            array[119] = 0;
            // Encoding.UTF32 is little-endian, which matches the low byte being placed first in
            // each four-byte group above.
            return Encoding.UTF32.GetString(array);
        }
        public static void RunSetupPhaseOne()
        {
            RunPlotStep();
        }
        public static void RunStepOneRelay()
        {
            InvokeStepOne();
        }
        public static void RunAuxiliaryStep()
        {
            AddLeaderWithNote();
        }
        public static void RunFinalizeStep()
        {
            SendCommandStrings();
        }
        /// <summary>
        /// Works the same way as DrawClosedPolyline2, with other vertices, gate 31016, and a scale
        /// factor of 146.116 about a different base point.
        /// </summary>
        public static void DrawScaledPolyline5()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31016))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    polyline.SetDatabaseDefaults();
                    polyline.AddVertexAt(0, new Point2d(151.2, 178.179), 176.66, 178.201, 217.7);
                    polyline.AddVertexAt(1, new Point2d(198.15, 227.249), 75.88, 74.101, 164.202);
                    polyline.AddVertexAt(2, new Point2d(144.12, 242.127), 145.121, 120.19, 198.165);
                    polyline.AddVertexAt(3, new Point2d(144.231, 49.27), 226.6, 139.9, 225.132);
                    polyline.AddVertexAt(4, new Point2d(7.72, 163.96), 49.153, 106.247, 58.8);
                    polyline.AddVertexAt(5, new Point2d(39.57, 59.192), 50.176, 58.82, 28.64);
                    polyline.Closed = true;
                    // The large factor pushes every vertex far from the base point. For vertex 0,
                    // x becomes 127.252 + 146.116 × (151.2 − 127.252), about 3626.4.
                    polyline.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(146.116, new Point3d(127.252, 200.48, 117.15)));
                    blockTableRecord.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    transaction.Commit();
                }
            }
        }
        public static void RunLoadStep2()
        {
            InvokeArcHelper();
        }
        public static void RunRefreshStep()
        {
            DrawMTextWithLeader2();
        }
        public static void RunValidateStep2()
        {
            InvokeStepEight();
        }
        public void RunInstanceUpdate()
        {
            DrawArcAndHatch();
        }
        public static void RunStartupStep2()
        {
            SendStartupCommands();
        }
        /// <summary>
        /// Adds an aligned-style rotated dimension to model space when gate 31020 is on. The
        /// measurement runs between the two extension-line points, projected onto the given
        /// rotation.
        /// </summary>
        public static void AddRotatedDimension3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31020))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.RotatedDimension rotatedDimension = new Autodesk.AutoCAD.DatabaseServices.RotatedDimension();
                    rotatedDimension.SetDatabaseDefaults();
                    rotatedDimension.XLine1Point = new Point3d(49.186, 86.31, 85.231);
                    rotatedDimension.XLine2Point = new Point3d(77.44, 97.128, 102.111);
                    // Rotation is in radians. 24.709 is more than one full turn and points the
                    // same way as 24.709 − 3 × 2π, about 5.859 rad.
                    rotatedDimension.Rotation = 24.709;
                    // DimLinePoint fixes where the dimension line sits; the line runs through this
                    // point at the rotation angle.
                    rotatedDimension.DimLinePoint = new Point3d(58.214, 92.231, 75.9);
                    // Sets the database's current dimension style explicitly, so the dimension
                    // uses that style and not whatever the defaults call applied.
                    rotatedDimension.DimensionStyle = database.Dimstyle;
                    blockTableRecord.AppendEntity(rotatedDimension);
                    transaction.AddNewlyCreatedDBObject(rotatedDimension, true);
                    transaction.Commit();
                }
            }
        }
        public static void RunBuildStep()
        {
            RunLinetypeSetup();
        }
        public static void RunRenderStep()
        {
            InvokeStepSix();
        }
        public static void RunPublishStep()
        {
            RunSampleStep14();
        }
        public static void RunExportStep2()
        {
            RunSixteenthStep();
        }
        /// <summary>
        /// Draws two circles, then appends a displaced copy of each with color index 123, giving
        /// four circles in all. It does nothing unless gate 31024 is on.
        /// </summary>
        public static void DrawCirclesWithCopies2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31024))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(12.136, 10.151, 38.253);
                    circle.Radius = 209.228;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    Autodesk.AutoCAD.DatabaseServices.Circle circle2 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle2.SetDatabaseDefaults();
                    circle2.Center = new Point3d(169.253, 172.155, 89.214);
                    circle2.Radius = 145.88;
                    blockTableRecord.AppendEntity(circle2);
                    transaction.AddNewlyCreatedDBObject(circle2, true);
                    // The collection holds the two originals only, so the loop copies exactly
                    // these two and not the copies it adds.
                    DBObjectCollection dBObjectCollection = new DBObjectCollection();
                    dBObjectCollection.Add(circle);
                    dBObjectCollection.Add(circle2);
                    foreach (Autodesk.AutoCAD.DatabaseServices.Entity entity in dBObjectCollection)
                    {
                        // Clone returns a new, separate entity that is not yet in the database. It
                        // must be appended and registered like any new object.
                        Autodesk.AutoCAD.DatabaseServices.Entity entity2 = entity.Clone() as Autodesk.AutoCAD.DatabaseServices.Entity;
                        entity2.ColorIndex = 123;
                        // Shifts the copy by a fixed vector. The first circle's center (12.136,
                        // 10.151, 38.253) moves to (116.016, 173.375, 215.375).
                        entity2.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(new Vector3d(103.88, 163.224, 177.122)));
                        blockTableRecord.AppendEntity(entity2);
                        transaction.AddNewlyCreatedDBObject(entity2, true);
                    }
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Builds 28 bytes in two stages and decodes them with UTF-7. The first 14 bytes and the
        /// allocation happen only when gate 31028 is off.
        /// </summary>
        public static string GetSelectedCountLabel()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31028))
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
            return Encoding.UTF7.GetString(array);
        }
        public static void RunPrepareStep()
        {
            InvokeStepFour();
        }
        /// <summary>
        /// Draws a half-disc outline and an associative hatch over it, with a small circle left
        /// unfilled as an island. It does nothing unless gate 31032 is on.
        /// </summary>
        public static void DrawHatchedArc()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31032))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord blockTableRecord = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    // The center is (5, 3), the radius is 3, and the arc runs from 0 to just under
                    // π radians. It starts at (8, 3) and ends very close to (2, 3), so it forms
                    // the upper half of the circle.
                    Arc arc = new Arc(new Point3d(5.0, 3.0, 0.0), 3.0, 0.0, 3.141592);
                    arc.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(arc);
                    transaction.AddNewlyCreatedDBObject(arc, true);
                    // The line joins the arc's two ends along the chord, which closes the boundary
                    // so it can serve as a hatch loop.
                    Line line = new Line(arc.StartPoint, arc.EndPoint);
                    line.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(line);
                    transaction.AddNewlyCreatedDBObject(line, true);
                    // The loops are passed as object IDs, which exist only after the entities have
                    // been appended to the database.
                    ObjectIdCollection objectIdCollection = new ObjectIdCollection();
                    objectIdCollection.Add(arc.ObjectId);
                    objectIdCollection.Add(line.ObjectId);
                    Autodesk.AutoCAD.DatabaseServices.Hatch hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch();
                    // The hatch is put in the database before it is made associative and given
                    // loops, because associative boundaries link database objects.
                    blockTableRecord.AppendEntity(hatch);
                    transaction.AddNewlyCreatedDBObject(hatch, true);
                    hatch.SetDatabaseDefaults();
                    // The predefined pattern name comes from BuildAnsiText2. The hatch is drawn
                    // with that pattern.
                    hatch.SetHatchPattern(HatchPatternType.PreDefined, BuildAnsiText2());
                    hatch.Associative = true;
                    // The arc and the line together form the outermost loop, and the fill lies
                    // inside it.
                    hatch.AppendLoop(HatchLoopTypes.Outermost, objectIdCollection);
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    // With center (5, 4.5) and radius 1, the circle spans x 4 to 6 and y 3.5 to
                    // 5.5. Its farthest point from (5, 3) is 2.5 away, less than the arc's radius
                    // of 3, so it lies wholly inside the half-disc.
                    circle.Center = new Point3d(5.0, 4.5, 0.0);
                    circle.Radius = 1.0;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    // The same collection is reused, so it is cleared first; otherwise the arc and
                    // line would be appended again as part of the second loop.
                    objectIdCollection.Clear();
                    objectIdCollection.Add(circle.ObjectId);
                    // A second loop inside the outer one is treated as an island, so the circle's
                    // area stays unfilled.
                    hatch.AppendLoop(HatchLoopTypes.Default, objectIdCollection);
                    // Computes the fill geometry from the loops that have been added. It is called
                    // only after both loops are in place.
                    hatch.EvaluateHatch(true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Queues two command strings on the active document: first the circle script, then the
        /// zoom command.
        /// </summary>
        public static void SendCommandStrings()
        {
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            // SendStringToExecute runs the text after the current command returns, not at once.
            // The flags make the document active, do not wrap up an inactive document, and do not
            // echo the command.
            mdiActiveDocument.SendStringToExecute(GetCircleCommandScript(), true, false, false);
            mdiActiveDocument.SendStringToExecute(GetZoomAllCommand(), true, false, false);
        }
        public static void RunCommitStep()
        {
            RunThirteenthStep();
        }
        public static void RunArchiveStep()
        {
            DrawCircles();
        }
        public static void RunMaintenanceStep()
        {
            RunExtractStep();
        }
        /// <summary>
        /// Unlike the other drawing methods here, this one runs only when its gate, 31036, is off.
        /// It then adds a multiline text object to model space.
        /// </summary>
        public static void AddMTextNote()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31036))
            {
            }
            else
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    MText mText = new MText();
                    mText.SetDatabaseDefaults();
                    mText.Location = new Point3d(195.21, 251.99, 76.39);
                    // Width sets how wide each line can be before the text wraps; the text starts
                    // at Location.
                    mText.Width = 117.24;
                    mText.Contents = BuildUtf32Text3();
                    blockTableRecord.AppendEntity(mText);
                    transaction.AddNewlyCreatedDBObject(mText, true);
                    transaction.Commit();
                }
            }
        }
        public static void RunTeardownStep()
        {
            DrawLayeredCircle();
        }
        public static void RunConfigureStep()
        {
            FreezeMatchingLayers3();
        }
        public static void RunSyncStep()
        {
            DrawScaledPolyline2();
        }
        public static void RunBackupStep()
        {
            RunPurgeStep();
        }
        /// <summary>
        /// Goes through RunConfigureStep, which in turn calls FreezeMatchingLayers3, so both entry
        /// points end in the same work.
        /// </summary>
        public static void RunReconfigureStep()
        {
            RunConfigureStep();
        }
        public static void RunRestoreStep()
        {
            AddMTextWithLeader();
        }
        public static void RunLeaderSetup()
        {
            RunSeventhSample();
        }
        /// <summary>
        /// Adds a multiline note and a three-point leader with an arrowhead, then links the leader
        /// to the note. It does nothing unless gate 40 in the 31000 range, 31040, is off in
        /// reverse—specifically, it runs only when gate 31040 is on.
        /// </summary>
        public static void AddLeaderWithNote()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31040))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    MText mText = new MText();
                    mText.SetDatabaseDefaults();
                    mText.Contents = GetHelloWorldMessage();
                    mText.Location = new Point3d(188.119, 173.101, 183.239);
                    mText.Width = 254.24;
                    // The text must be appended before the leader, because leader.Annotation needs
                    // its ObjectId, which exists only once the text is in the database.
                    blockTableRecord.AppendEntity(mText);
                    transaction.AddNewlyCreatedDBObject(mText, true);
                    Autodesk.AutoCAD.DatabaseServices.Leader leader = new Autodesk.AutoCAD.DatabaseServices.Leader();
                    leader.SetDatabaseDefaults();
                    // The vertices are used in order. The arrowhead, when enabled, is drawn at the
                    // first vertex.
                    leader.AppendVertex(new Point3d(150.93, 179.38, 99.23));
                    leader.AppendVertex(new Point3d(24.45, 65.17, 236.226));
                    leader.AppendVertex(new Point3d(229.125, 203.58, 92.174));
                    leader.HasArrowHead = true;
                    blockTableRecord.AppendEntity(leader);
                    transaction.AddNewlyCreatedDBObject(leader, true);
                    // The leader itself is already in the database here; its annotation is
                    // assigned only after both objects are appended.
                    leader.Annotation = mText.ObjectId;
                    // Recomputes the leader's geometry now that the annotation is attached, so it
                    // fits the text's position.
                    leader.EvaluateLeader();
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// When gate 31044 is on, deletes the first subkey under the host product's per-user key
        /// whose name matches RegistryKeyName, ignoring case, together with everything beneath it.
        /// It then writes a message to the active document's command line.
        /// </summary>
        public void RemoveRegistrySubKey3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31044))
            {
                string userRegistryProductRootKey = HostApplicationServices.Current.UserRegistryProductRootKey;
                RegistryKey currentUser = Registry.CurrentUser;
                // This key is opened read-only; only the child opened next is writable, and that
                // child is the key the deletion runs on.
                RegistryKey registryKey = currentUser.OpenSubKey(userRegistryProductRootKey);
                RegistryKey registryKey2 = registryKey.OpenSubKey(BuildApplicationsText(), true);
                try
                {
                    string[] subKeyNames = registryKey2.GetSubKeyNames();
                    foreach (string b in subKeyNames)
                    {
                        // With true as the third argument, string.Compare ignores case, so a
                        // subkey whose name differs only in letter case still matches.
                        if (string.Compare(b, RegistryKeyName, true) == 0)
                        {
                            // Deletes RegistryKeyName itself rather than the matched name b. The
                            // break stops the loop after the first match.
                            registryKey2.DeleteSubKeyTree(RegistryKeyName);
                            break;
                        }
                    }
                }
                finally
                {
                    // The finally block closes both keys whether the scan or the delete succeeds
                    // or throws. The child is closed before the parent.
                    registryKey2.Close();
                    registryKey.Close();
                }
                // The message is written after the keys are closed, and it is written whether or
                // not a matching subkey was found.
                Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetUtf32LongText());
            }
        }
    }
}
