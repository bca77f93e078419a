/*
 * Sorts 2D line edges into shared horizontal and vertical edge arrays, groups them into rows and
 * columns, and draws a rectangle around them; it also adds sample entities to model space and
 * builds label strings from byte arrays. ClassifyEdge2D fills HorizontalEdges/HorizontalCount and
 * VerticalEdges/VerticalCount, and BuildHorizontalRanges, BuildRangesSecondPass,
 * BuildVerticalSpans and DrawBoundingBox2 then read those arrays, so edges must be collected
 * first. The grouping methods write Groups/RowCount and Segments/ColumnCount. Most work is
 * switched on or off by FeatureGate.IsEnabled checks, and many public methods only forward to
 * another routine.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
namespace DrawingTools2
{
    using CadDrawingSamples2;
    using CurveModels;
    using Selection;
    using AnnotationDemo;
    using AutoCadSamples2;
    using Settings;
    using FeatureFlags2;
    public partial class CadDemoCommands
    {
        /// <summary>
        /// Splits HorizontalEdges into consecutive runs by Y and stores each run in Groups. This
        /// happens only while gate 7556 is off. The gap test only splits when Y drops, so the edges
        /// are expected to be stored from the highest Y downward.
        /// </summary>
        public void BuildHorizontalRanges()
        {
            if (!FeatureGate.IsEnabled(7556))
            {
                // Setting RowCount to -1 means the first increment yields group index 0.
                RowCount = -1;
                // The groups array is resized together with RowCount so it always stays that count
                // plus one; Array.Resize keeps the groups already stored.
                Array.Resize(ref Groups, RowCount + 1);
                // HorizontalEdges[0] is read before the loop, so at least one edge must be stored.
                // lastY keeps the Y of the first edge in the current group, not of the previous
                // edge, so small steps that add up to a large drop still start a new group.
                double lastY = HorizontalEdges[0].GetY();
                int startIndex = 0;
                for (int i = 0; i <= HorizontalCount; i++)
                {
                    // Example with Scale * RowGapFactor = 2 and edge Y values 10, 9.5, 7, 6.8. At
                    // i = 2 the drop is 10 - 7 = 3 > 2, so edges 0..1 become group 0 and the next
                    // group starts at index 2. After the loop, edges 2..3 become group 1.
                    if (lastY - HorizontalEdges[i].GetY() > Tolerances.Scale * Tolerances.RowGapFactor)
                    {
                        RowCount += 1;
                        Array.Resize(ref Groups, RowCount + 1);
                        // The group ends at the edge just before the one that broke the gap; that
                        // edge opens the next group.
                        int endIndex = i - 1;
                        Groups[RowCount] = new DrawingSamples2(HorizontalEdges, startIndex, endIndex);
                        startIndex = i;
                        lastY = HorizontalEdges[i].GetY();
                    }
                }
                // The open group is always closed after the loop, so even with no gap at all, one
                // group covers edges 0 through HorizontalCount.
                RowCount += 1;
                Array.Resize(ref Groups, RowCount + 1);
                Groups[RowCount] = new DrawingSamples2(HorizontalEdges, startIndex, HorizontalCount);
            }
        }
        public static void RunRangeBuildEntry()
        {
            RunMergePass();
        }
        public static void ScheduleDimensions()
        {
            CreateDimensionsBatch();
        }
        /// <summary>
        /// Adds two four-corner Solid entities to model space of the active drawing, only when gate
        /// 7560 is enabled.
        /// </summary>
        public static void AddSolids2()
        {
            if (FeatureGate.IsEnabled(7560))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // The block table is only read; only the model space record is opened for
                    // write, because that is where entities are appended.
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Solid solid = new Solid(new Point3d(201.46, 24.104, 133.187), new Point3d(2.246, 9.1, 93.105), new Point3d(183.126, 50.159, 127.203), new Point3d(24.252, 69.155, 206.203));
                    // SetDatabaseDefaults gives the new entity the drawing's current layer, color
                    // and similar settings before it is appended.
                    solid.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(solid);
                    // Passing true registers the new object with the transaction. This must follow
                    // AppendEntity, which gives the object its place in the database.
                    transaction.AddNewlyCreatedDBObject(solid, true);
                    Solid solid2 = new Solid(new Point3d(106.75, 232.24, 123.1), new Point3d(71.124, 230.75, 121.236), new Point3d(89.112, 15.102, 9.197), new Point3d(217.9, 250.75, 38.88));
                    solid2.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(solid2);
                    transaction.AddNewlyCreatedDBObject(solid2, true);
                    // Without Commit, disposing the transaction at the end of the using block
                    // discards both solids.
                    transaction.Commit();
                }
            }
        }
        public void RunGridSetup2()
        {
            RunBadUtStep();
        }
        /// <summary>
        /// Adds one ordinate dimension with fixed points to model space when gate 7564 is enabled.
        /// </summary>
        public static void AddOrdinateDimension2()
        {
            if (FeatureGate.IsEnabled(7564))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    OrdinateDimension ordinateDimension = new OrdinateDimension();
                    ordinateDimension.SetDatabaseDefaults();
                    // With UsingXAxis true, the dimension measures the X coordinate of
                    // DefiningPoint.
                    ordinateDimension.UsingXAxis = true;
                    ordinateDimension.DefiningPoint = new Point3d(76.116, 77.14, 19.238);
                    ordinateDimension.LeaderEndPoint = new Point3d(255.101, 164.167, 133.17);
                    // Uses the drawing's current dimension style rather than a named one.
                    ordinateDimension.DimensionStyle = database.Dimstyle;
                    blockTableRecord.AppendEntity(ordinateDimension);
                    transaction.AddNewlyCreatedDBObject(ordinateDimension, true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Decodes a fixed four-byte array as UTF-8 on every call.
        /// </summary>
        public static string GetSceneLabel()
        {
            byte[] bytes = new byte[4]
            {
                68,
                111,
                111,
                114
            };
            return Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Adds one circle with a fixed center and radius to model space when gate 7568 is enabled.
        /// </summary>
        public static void AddCircle()
        {
            if (FeatureGate.IsEnabled(7568))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(2.21, 160.157, 13.101);
                    circle.Radius = 105.78;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Reached through ScheduleDimensions, and it only calls SetDefaults, so no dimension is
        /// created here.
        /// </summary>
        public static void CreateDimensionsBatch()
        {
            SetDefaults();
        }
        public GridCell[,] GetCellGrid()
        {
            return GetGridCells();
        }
        public static void RunSolidPairEntry()
        {
            RunSolidPairPrep();
        }
        public void AddEdge2D(Point2d start, Point2d end)
        {
            AddEdgeFromPoints2d(start, end);
        }
        /// <summary>
        /// Stores a 2D segment as a horizontal or vertical edge when gate 7572 is off. Segments
        /// that are too short or not aligned with an axis are dropped.
        /// </summary>
        public void ClassifyEdge2D(Point2d start, Point2d end)
        {
            if (FeatureGate.IsEnabled(7572))
            {
                return;
            }
            // Both thresholds scale with Tolerances.Scale. Example with Scale 1,
            // AlignmentTolerance 0.01 and MinLength 0.5: (0,0)-(3,0.005) has dy 0.005 <= 0.01 and
            // dx 3 > 0.5, so it becomes a horizontal edge. A short near-horizontal segment is
            // dropped and is not tested as vertical.
            if (Math.Abs(start.Y - end.Y) <= Tolerances.AlignmentTolerance * Tolerances.Scale)
            {
                if (Math.Abs(start.X - end.X) > Tolerances.MinLength * Tolerances.Scale)
                {
                    HorizontalCount += 1;
                    // HorizontalCount holds the index of the last stored edge, so the array length
                    // is always HorizontalCount + 1.
                    Array.Resize(ref HorizontalEdges, HorizontalCount + 1);
                    HorizontalEdges[HorizontalCount] = new HorizontalEdge(start, end);
                }
            }
            else
            {
                // The segment is kept only if it is both near-vertical and longer than the
                // minimum. For example, (0,0)-(1,1) fails the alignment test and is discarded.
                if (!(Math.Abs(start.X - end.X) <= Tolerances.AlignmentTolerance * Tolerances.Scale) || !(Math.Abs(start.Y - end.Y) > Tolerances.MinLength * Tolerances.Scale))
                {
                    return;
                }
                VerticalCount += 1;
                Array.Resize(ref VerticalEdges, VerticalCount + 1);
                VerticalEdges[VerticalCount] = new EntityDrawingDemo(start, end);
            }
        }
        public void AddEdge3D(Point3d start, Point3d end)
        {
            ProcessRange3d(start, end);
        }
        public static void RunLineDemoEntry()
        {
            RunCircleDemo();
        }
        public void AddLine3D(Point3d start, Point3d end)
        {
            ProcessSpatialSpan(start, end);
        }
        public static void RunLineSetup()
        {
            ApplyLayerState();
        }
        /// <summary>
        /// Runs the same Y-gap grouping into Groups as BuildHorizontalRanges, but it returns early
        /// when gate 7576 is enabled. It has the same precondition that at least one horizontal
        /// edge is stored.
        /// </summary>
        public void BuildRangesSecondPass()
        {
            if (FeatureGate.IsEnabled(7576))
            {
                return;
            }
            RowCount = -1;
            Array.Resize(ref Groups, RowCount + 1);
            double lastY = HorizontalEdges[0].GetY();
            int startIndex = 0;
            for (int i = 0; i <= HorizontalCount; i++)
            {
                if (lastY - HorizontalEdges[i].GetY() > Tolerances.Scale * Tolerances.RowGapFactor)
                {
                    RowCount += 1;
                    Array.Resize(ref Groups, RowCount + 1);
                    int endIndex = i - 1;
                    Groups[RowCount] = new DrawingSamples2(HorizontalEdges, startIndex, endIndex);
                    startIndex = i;
                    lastY = HorizontalEdges[i].GetY();
                }
            }
            RowCount += 1;
            Array.Resize(ref Groups, RowCount + 1);
            Groups[RowCount] = new DrawingSamples2(HorizontalEdges, startIndex, HorizontalCount);
        }
        /// <summary>
        /// Exports the layer state named by GetEncodedLinetypeLabel to a file path made of
        /// GetPathText2, that name and GetExtensionText. If no such state exists, nothing is
        /// exported.
        /// </summary>
        public static void ExportNamedLayerState2()
        {
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string layerStateName = GetEncodedLinetypeLabel();
            if (layerStateManager.HasLayerState(layerStateName))
            {
                layerStateManager.ExportLayerState(layerStateName, GetPathText2() + layerStateName + GetExtensionText());
            }
        }
        /// <summary>
        /// Draws a rectangle from the extremes of the stored edges when gate 7580 is enabled. X
        /// bounds come only from horizontal edges and Y bounds only from vertical edges.
        /// </summary>
        public void DrawBoundingBox2()
        {
            if (FeatureGate.IsEnabled(7580))
            {
                double minX = double.MaxValue;
                double minY = double.MaxValue;
                double maxX = double.MinValue;
                double maxY = double.MinValue;
                // Both loops walk the whole array; because each array is resized to its count plus
                // one, that covers every stored edge.
                for (int i = 0; i <= HorizontalEdges.Length - 1; i++)
                {
                    if (minX > HorizontalEdges[i].GetStartPoint().X)
                    {
                        Point2d point2d = HorizontalEdges[i].GetStartPoint();
                        minX = point2d.X;
                    }
                    if (maxX < HorizontalEdges[i].GetEndPoint().X)
                    {
                        Point2d point2d = HorizontalEdges[i].GetEndPoint();
                        maxX = point2d.X;
                    }
                }
                for (int j = 0; j <= VerticalEdges.Length - 1; j++)
                {
                    if (minY > VerticalEdges[j].GetStartPoint().Y)
                    {
                        Point2d point2d = VerticalEdges[j].GetStartPoint();
                        minY = point2d.Y;
                    }
                    if (maxY < VerticalEdges[j].GetEndPoint().Y)
                    {
                        maxY = VerticalEdges[j].GetEndPoint().Y;
                    }
                }
                // The rectangle is drawn as top, bottom, left and right sides, each through
                // DrawEdge.
                DrawEdge(new Point2d(minX, maxY), new Point2d(maxX, maxY));
                DrawEdge(new Point2d(minX, minY), new Point2d(maxX, minY));
                DrawEdge(new Point2d(minX, minY), new Point2d(minX, maxY));
                DrawEdge(new Point2d(maxX, minY), new Point2d(maxX, maxY));
            }
        }
        /// <summary>
        /// Groups VerticalEdges into runs by X and stores them in Segments, unless gate 7584 is
        /// enabled. The split only happens when X grows, so edges are expected in increasing X
        /// order, and VerticalEdges[0] must exist.
        /// </summary>
        public void BuildVerticalSpans()
        {
            if (FeatureGate.IsEnabled(7584))
            {
                return;
            }
            ColumnCount = -1;
            Array.Resize(ref Segments, ColumnCount + 1);
            double lastX = VerticalEdges[0].X;
            int startIndex = 0;
            for (int i = 0; i <= VerticalCount; i++)
            {
                // The gap is measured from the first edge of the current run. Example with a
                // threshold of 2 and X values 0, 1.5, 3: at X = 3 the gap is 3 > 2, so edges 0..1
                // form segment 0 and edge 2 starts the next one.
                if (VerticalEdges[i].X - lastX > Tolerances.Scale * Tolerances.RowGapFactor)
                {
                    ColumnCount += 1;
                    Array.Resize(ref Segments, ColumnCount + 1);
                    int endIndex = i - 1;
                    Segments[ColumnCount] = new CadDrawingTools5(VerticalEdges, startIndex, endIndex);
                    startIndex = i;
                    lastX = VerticalEdges[i].X;
                }
            }
            ColumnCount += 1;
            Array.Resize(ref Segments, ColumnCount + 1);
            Segments[ColumnCount] = new CadDrawingTools5(VerticalEdges, startIndex, VerticalCount);
        }
        /// <summary>
        /// Adds one radial dimension to model space unless gate 7588 is enabled.
        /// </summary>
        public static void AddRadialDimension2()
        {
            if (FeatureGate.IsEnabled(7588))
            {
                return;
            }
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                RadialDimension radialDimension = new RadialDimension();
                radialDimension.SetDatabaseDefaults();
                radialDimension.Center = new Point3d(248.164, 255.32, 240.25);
                radialDimension.ChordPoint = new Point3d(28.178, 183.179, 100.25);
                // LeaderLength sets how far the text leader reaches from ChordPoint.
                radialDimension.LeaderLength = 133.4;
                radialDimension.DimensionStyle = database.Dimstyle;
                blockTableRecord.AppendEntity(radialDimension);
                transaction.AddNewlyCreatedDBObject(radialDimension, true);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Reaches StartRoutineB through RunGridBuild.
        /// </summary>
        public static void RunCircleSetup()
        {
            RunGridBuild();
        }
        public static void RunGridBuild()
        {
            StartRoutineB();
        }
        /// <summary>
        /// Decodes a 13-byte array as UTF-8. Bytes 0 through 6 are filled inside the gate 7596
        /// check, and bytes 7 through 12 are filled after it.
        /// </summary>
        public static string GetLookupText()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(7596))
            {
                bytes = new byte[13];
                bytes[0] = 67;
                bytes[1] = 111;
                bytes[2] = 108;
                bytes[3] = 111;
                bytes[4] = 114;
                bytes[5] = 76;
                bytes[6] = 105;
            }
            bytes[7] = 110;
            bytes[8] = 101;
            bytes[9] = 116;
            bytes[10] = 121;
            bytes[11] = 112;
            bytes[12] = 101;
            return Encoding.UTF8.GetString(bytes);
        }
        public static void RunLookupSetup()
        {
            LoadSettings2();
        }
        /// <summary>
        /// Decodes eight fixed bytes with the encoding whose code page FeatureGate.GetCodePage(52)
        /// returns, so the text depends on that code page.
        /// </summary>
        public static string GetEncodedSuffix()
        {
            byte[] bytes = new byte[8]
            {
                46,
                0,
                108,
                0,
                97,
                0,
                115,
                0
            };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Forwards to AddSolids2, so gate 7560 still decides whether any solids are drawn.
        /// </summary>
        public static void RunSolidsSetup()
        {
            AddSolids2();
        }
        /// <summary>
        /// Also reached from RunLineDemoEntry, so that entry ends in RunExportStep2.
        /// </summary>
        public static void RunCircleDemo()
        {
            RunExportStep2();
        }
        public static void RunArcSetup()
        {
            ExportNamedLayerState();
        }
    }
}
