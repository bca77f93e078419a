/*
 * Holds AutoCAD commands for one partial class, which fall into four groups. Several commands add
 * one or two entities with fixed coordinates to the active drawing's model space, each inside its
 * own transaction that is committed at the end. BuildSegments groups vertical edges into column
 * boundaries, and BuildGrid2 turns those boundaries and the row groups into a table of grid cells,
 * merging neighbours that no boundary separates. The ReadEncoded methods rebuild short strings
 * from fixed byte arrays, and most remaining members forward to methods elsewhere in the class.
 * Many steps are switched by FeatureFlags2.FeatureGate.IsEnabled with a numeric id; they either
 * return early when it is set or run only when it is set.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Text;

namespace DrawingTools2
{
    public partial class CadDemoCommands
    {
        /// <summary>
        /// Builds the RowCount by ColumnCount cell table. It runs the preparation and sorting
        /// steps, fills the Cells header row, then creates each cell from column and row
        /// boundaries. Each new cell is merged with its upper or left neighbour when the boundary
        /// between them reports no dividing geometry. Reads the shared fields Segments, Groups,
        /// ColumnCount and RowCount, and writes Cells.
        /// </summary>
        public Selection.GridCell[,] BuildGrid2()
        {
            Selection.GridCell[,] grid = null;

            if (FeatureFlags2.FeatureGate.IsEnabled(7772))
            {
                grid[-82, 0].GetMaxPoint();
            }
            PrepareCrossings();
            Array.Sort(HorizontalEdges);
            RunSortCommand();
            Array.Sort(VerticalEdges);
            StartRoutineO();
            // Array.Resize keeps existing entries up to the new length and drops any beyond it, so
            // Cells ends with exactly ColumnCount slots before the loop overwrites each one.
            Array.Resize(ref Cells, ColumnCount);
            // Builds one header cell per column. Its left and right X come from this segment and the
            // next one, and its Y values come from the first shape of the first two row groups.
            for (int column = 0; column <= ColumnCount - 1; column++)
                Cells
                [column] = new Selection.GridCell(new Point2d(Segments[column].X, Groups[0].FirstShapeY())
                , new Point2d(Segments[column + 1].X, Groups[1].FirstShapeY()), 0, column);

            // Cell [row, column] spans X from Segments[column] to Segments[column + 1] and Y from
            // Groups[row] to Groups[row + 1]. Segments therefore needs at least ColumnCount + 1
            // entries and Groups at least RowCount + 1. With Segments X values of 10, 40 and 70,
            // cell [r, 1] runs from X 40 to X 70.
            grid = new Selection.GridCell[RowCount, ColumnCount];
            // Columns are the outer loop and rows the inner one. When cell [row, column] is built,
            // both [row - 1, column] and [row, column - 1] already exist, which the two merge
            // checks depend on.
            for (int column = 0; column <= ColumnCount - 1; column++)
            {
                for (int row = 0; row <= RowCount - 1; row++)
                {
                    grid
                    [row, column] = new Selection.GridCell(new Point2d(Segments[column].X, Groups[row].FirstShapeY())
                    , new Point2d(Segments[column + 1].X, Groups[row + 1].FirstShapeY()), row, column);
                    // The vertical join check looks at the cell in the row above, which must
                    // already have been built by this loop.
                    if (row > 0)
                    {
                        // minX and maxX form the union of the X spans of this cell and the one
                        // above. For spans 40..70 and 35..70 this gives 35..70, which is the width
                        // the row boundary is tested over.
                        double minX, maxX;
                        minX = grid
                        [row, column].GetMinPoint().X < grid
                        [row - 1, column].GetMinPoint().X ? grid
                        [row, column].GetMinPoint().X : grid
                        [row - 1, column].GetMinPoint().X;
                        maxX = grid
                        [row, column].GetMaxPoint().X > grid
                        [row - 1, column].GetMaxPoint().X ? grid
                        [row, column].GetMaxPoint().X : grid
                        [row - 1, column].GetMaxPoint().X;
                        // Groups[row] supplies the Y value where the cell above ends and this one
                        // begins, so it is the shared edge. When HasSegmentAcross returns false
                        // for the span, the two cells are merged.
                        if (!Groups[row].HasSegmentAcross(minX, maxX))
                            grid
                            [row, column].MergeWith(grid
                            [row - 1, column]);
                    }
                    // Column 0 skips the horizontal join check, because it has no earlier column
                    // to compare against.
                    if (column <= 0)
                        continue;
                    // minY and maxY form the union of the Y spans of this cell and its left
                    // neighbour, the band that the shared column boundary is tested against.
                    double minY, maxY;
                    minY = grid
                    [row, column].GetMinPoint().Y < grid
                    [row, column - 1].GetMinPoint().Y ? grid
                    [row, column].GetMinPoint().Y : grid
                    [row, column - 1].GetMinPoint().Y;
                    maxY = grid
                    [row, column].GetMaxPoint().Y > grid
                    [row, column - 1].GetMaxPoint().Y ? grid
                    [row, column].GetMaxPoint().Y : grid
                    [row, column - 1].GetMaxPoint().Y;
                    // Segments[column] is the X boundary shared with cell [row, column - 1]. When
                    // HasPointOutsideBand returns false for the band, the cells are merged. A cell
                    // may be merged upward and then leftward in the same pass, always in that
                    // order.
                    if (!Segments[column].HasPointOutsideBand(minY, maxY))
                        grid
                        [row, column].MergeWith(grid
                        [row, column - 1]);
                }
            }
            // The returned table holds every row; the header row stays separately in the Cells
            // field.
            return grid;
        }

        /// <summary>
        /// Adds one rotated dimension to model space unless gate 7776 is set, in which case nothing
        /// is opened or changed.
        /// </summary>
        public static void AddRotatedDimension3()
        {
            if(FeatureFlags2.FeatureGate.IsEnabled(7776))
            {
return;

}
            // Requires an open active document; the database of that drawing receives the new
            // entity.
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                // The block table is only read to find the model space record, which is opened for
                // write because an entity is appended to it.
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = transaction.GetObject(blockTable
                [BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                RotatedDimension dimension = new RotatedDimension();
                // SetDatabaseDefaults takes layer, colour and similar properties from the
                // database's current settings. The explicit values set after it then override the
                // geometry.
                dimension.SetDatabaseDefaults();
                dimension.XLine1Point = new Point3d(151.249, 212.1, 191.203);
                dimension.XLine2Point = new Point3d(196.68, 238.104, 65.224);
                // AutoCAD stores angles in radians, so this value is taken as radians.
                dimension.Rotation = 183.709;
                dimension.DimLinePoint = new Point3d(119.105, 160.238, 112.124);
                // Uses the drawing's current dimension style rather than a named one.
                dimension.DimensionStyle = database.Dimstyle;
                modelSpace.AppendEntity(dimension);
                // Registers the new object with the transaction so that it is saved on Commit.
                // Disposing the transaction without Commit discards the addition.
                transaction.AddNewlyCreatedDBObject(dimension, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Fills a 32-byte array in two parts and decodes it. Indices 0 to 15 are written only when
        /// gate 7780 is off, and indices 16 to 31 are always written.
        /// </summary>
        public static string ReadEncodedTextA()
        {
            byte[] bytes=null;
            
            if(!FeatureFlags2.FeatureGate.IsEnabled(7780))
            {
            bytes = new byte[32];
            bytes
            [0] = (byte)99;
            bytes
            [1] = (byte)0;
            bytes
            [2] = (byte)58;
            bytes
            [3] = (byte)0;
            bytes
            [4] = (byte)92;
            bytes
            [5] = (byte)0;
            bytes
            [6] = (byte)109;
            bytes
            [7] = (byte)0;
            bytes
            [8] = (byte)121;
            bytes
            [9] = (byte)0;
            bytes
            [10] = (byte)32;
            bytes
            [11] = (byte)0;
            bytes
            [12] = (byte)100;
            bytes
            [13] = (byte)0;
            bytes
            [14] = (byte)111;
            bytes
            [15] = (byte)0;
            }
            bytes
            [16] = (byte)99;
            bytes
            [17] = (byte)0;
            bytes
            [18] = (byte)117;
            bytes
            [19] = (byte)0;
            bytes
            [20] = (byte)109;
            bytes
            [21] = (byte)0;
            bytes
            [22] = (byte)101;
            bytes
            [23] = (byte)0;
            bytes
            [24] = (byte)110;
            bytes
            [25] = (byte)0;
            bytes
            [26] = (byte)116;
            bytes
            [27] = (byte)0;
            bytes
            [28] = (byte)115;
            bytes
            [29] = (byte)0;
            bytes
            [30] = (byte)92;
            bytes
            [31] = (byte)0;
            // The encoding is chosen at run time from the code page that GetCodePage returns for
            // 52. ReadEncodedTextB and ReadEncodedExtensionA use the same lookup.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void ExportCsvFiles()
        {
            RunLayerPrep();
        }

        /// <summary>
        /// Exports the layer state named by GetEncodedUnicodeLabel to a file; when the drawing has
        /// no state of that name, it does nothing and reports nothing.
        /// </summary>
        public static void ExportLayerState()
        {
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string layerStateName = GetEncodedUnicodeLabel();
            // The path is built by plain concatenation of GetPathText, the state name and
            // GetEncodedSuffix, with no separator inserted between them.
            if (layerStateManager.HasLayerState(layerStateName))
                layerStateManager.ExportLayerState(layerStateName, GetPathText()
                + layerStateName + GetEncodedSuffix());
        }

        /// <summary>
        /// Adds two four-corner Solid entities unless gate 7784 is set. Both are added in one
        /// transaction, so either both are committed or neither is.
        /// </summary>
        public static void AddSolids3()
        {
            if(FeatureFlags2.FeatureGate.IsEnabled(7784))
            {
return;

}
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = transaction.GetObject(blockTable
                [BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Solid firstSolid = new Solid(new Point3d(118.188, 181.159, 210.145), new Point3d(86.7, 220.21, 115.244), new Point3d(85.93, 218.9, 220.176), new Point3d(146.37, 138.41, 172.94));
                firstSolid.SetDatabaseDefaults();
                modelSpace.AppendEntity(firstSolid);
                transaction.AddNewlyCreatedDBObject(firstSolid, true);
                Solid secondSolid = new Solid(new Point3d(64.154, 139.86, 200.253), new Point3d(175.86, 204.15, 220.55), new Point3d(44.25, 182.89, 237.71), new Point3d(14.59, 134.172, 122.13));
                secondSolid.SetDatabaseDefaults();
                modelSpace.AppendEntity(secondSolid);
                transaction.AddNewlyCreatedDBObject(secondSolid, true);
                transaction.Commit();
            }
        }

        public static void ExecuteW2Step()
        {
            AddRotatedDimensionToModelSpace();
        }

        /// <summary>
        /// ExportLayerState is reached both from here and, one level further, from RunB1VStep.
        /// </summary>
        public static void RunNr5Step()
        {
            ExportLayerState();
        }

        public void RunBadUtStep()
        {
            ApplyFilter();
        }

        /// <summary>
        /// Forwards to AddCircle3, which adds its circle only when gate 7820 is set.
        /// </summary>
        public static void RunOfrStep()
        {
            AddCircle3();
        }

        /// <summary>
        /// Groups VerticalEdges into clusters of nearby X values, one CadDrawingTools5 segment per
        /// cluster. Afterwards Segments holds ColumnCount + 1 entries, which is the number of
        /// boundaries BuildGrid2 reads for ColumnCount columns. Returns early without change when
        /// gate 7788 is set.
        /// </summary>
        public void BuildSegments()
        {
          if(FeatureFlags2.FeatureGate.IsEnabled(7788))
          {
return;

}
           // Starting at -1 lets the first increment produce index 0.
           ColumnCount = -1;
            Array.Resize
            (ref Segments, ColumnCount + 1);
            double lastX = VerticalEdges[0].X;
            int start = 0;
            // The bound is inclusive, so VerticalEdges must hold at least VerticalCount + 1
            // entries.
            for (int index = 0; index <= VerticalCount; index++)
            {
                // The gap is measured from the first edge of the current cluster, not from the
                // previous edge, because lastX moves only when a cluster closes. For example, with
                // a threshold of 5 and X values 0, 3, 6, 20, the clusters are [0..1], [2..2] and
                // [3..3], giving ColumnCount 2 and three segments. Only a positive difference can
                // split a cluster.
                if (VerticalEdges[index].X - lastX > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor)
                {
                    ColumnCount += 1;
                    Array.Resize
                    (ref Segments, ColumnCount + 1);
                    // The edge that broke the threshold starts the next cluster, so the closed one
                    // ends just before it.
                    int end = index - 1;
                    Segments
                    [ColumnCount] = new CadDrawingSamples2.CadDrawingTools5(VerticalEdges, start, end);
                    start = index;
                    lastX = VerticalEdges
                    [index].X;
                }
            }
            // The last cluster never meets a larger gap inside the loop, so it is closed here with
            // VerticalCount as its end.
            ColumnCount += 1;
            Array.Resize
            (ref Segments, ColumnCount + 1);
            Segments
            [ColumnCount] = new CadDrawingSamples2.CadDrawingTools5(VerticalEdges, start, VerticalCount);
        }

        public void RunLycStep()
        {
            BuildSegments2();
        }

        /// <summary>
        /// Decodes a 12-byte array with the code page returned for 52. Indices 0 to 5 are written
        /// only when gate 7792 is off, and indices 6 to 11 are always written.
        /// </summary>
        public static string ReadEncodedTextB()
        {
            byte[] bytes=null;
            
            if(!FeatureFlags2.FeatureGate.IsEnabled(7792))
            {
            bytes = new byte[12];
            bytes
            [0] = (byte)67;
            bytes
            [1] = (byte)0;
            bytes
            [2] = (byte)73;
            bytes
            [3] = (byte)0;
            bytes
            [4] = (byte)82;
            bytes
            [5] = (byte)0;
            }
            bytes
            [6] = (byte)67;
            bytes
            [7] = (byte)0;
            bytes
            [8] = (byte)76;
            bytes
            [9] = (byte)0;
            bytes
            [10] = (byte)69;
            bytes
            [11] = (byte)0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Decodes 31 bytes using the code page returned for 170, unlike the other code-page
        /// readers here, which pass 52. Indices 0 to 15 are written only when gate 7796 is off.
        /// </summary>
        public static string ReadEncodedMessageA()
        {
            byte[] bytes=null;
            
            if(!FeatureFlags2.FeatureGate.IsEnabled(7796))
            {
            bytes = new byte[31];
            bytes
            [0] = (byte)78;
            bytes
            [1] = (byte)117;
            bytes
            [2] = (byte)109;
            bytes
            [3] = (byte)98;
            bytes
            [4] = (byte)101;
            bytes
            [5] = (byte)114;
            bytes
            [6] = (byte)32;
            bytes
            [7] = (byte)111;
            bytes
            [8] = (byte)102;
            bytes
            [9] = (byte)32;
            bytes
            [10] = (byte)111;
            bytes
            [11] = (byte)98;
            bytes
            [12] = (byte)106;
            bytes
            [13] = (byte)101;
            bytes
            [14] = (byte)99;
            bytes
            [15] = (byte)116;
            }
            bytes
            [16] = (byte)115;
            bytes
            [17] = (byte)32;
            bytes
            [18] = (byte)115;
            bytes
            [19] = (byte)101;
            bytes
            [20] = (byte)108;
            bytes
            [21] = (byte)101;
            bytes
            [22] = (byte)99;
            bytes
            [23] = (byte)116;
            bytes
            [24] = (byte)101;
            bytes
            [25] = (byte)100;
            bytes
            [26] = (byte)58;
            bytes
            [27] = (byte)32;
            bytes
            [28] = (byte)50;
            bytes
            [29] = (byte)52;
            bytes
            [30] = (byte)56;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public bool CheckPendingWork()
        {
            return HasPendingWork();
        }

        /// <summary>
        /// Decodes eight bytes with the code page returned for 52; it has no gate, so all eight are
        /// always written.
        /// </summary>
        public static string ReadEncodedExtensionA()
        {
            byte[] bytes = new byte[8];
            bytes
            [0] = (byte)46;
            bytes
            [1] = (byte)0;
            bytes
            [2] = (byte)108;
            bytes
            [3] = (byte)0;
            bytes
            [4] = (byte)97;
            bytes
            [5] = (byte)0;
            bytes
            [6] = (byte)115;
            bytes
            [7] = (byte)0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void RunLr8Step()
        {
            AddRotatedDimension2();
        }

        /// <summary>
        /// Adds one spline to model space unless gate 7800 is set.
        /// </summary>
        public static void AddSpline3()
        {
            if(FeatureFlags2.FeatureGate.IsEnabled(7800))
            {
return;

}
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = transaction.GetObject(blockTable
                [BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Point3dCollection points = new Point3dCollection();
                points.Add(new Point3d(20.149, 122.1, 132.134));
                points.Add(new Point3d(69.109, 198.74, 7.69));
                points.Add(new Point3d(183.18, 79.101, 228.83));
                Vector3d startTangent = new Vector3d(220.208, 20.204, 116.4);
                Vector3d endTangent = new Vector3d(108.68, 94.59, 86.213);
                // Builds the curve from three fit points, start and end tangents, order 4 and fit
                // tolerance 105.145.
                Spline spline = new Spline(points, startTangent, endTangent, 4, 105.145);
                spline.SetDatabaseDefaults();
                // Replaces control point 0 after the curve has been fitted, which moves its start
                // away from the fitted shape.
                spline.SetControlPointAt(0, new Point3d(78.46, 107.42, 155.243));
                modelSpace.AppendEntity(spline);
                transaction.AddNewlyCreatedDBObject(spline, true);
                transaction.Commit();
            }
        }

        public static void RunNjrStep()
        {
            RunPrimarySetup();
        }

        /// <summary>
        /// Uses the same byte values as ReadEncodedMessageA except at indices 29 and 30, and
        /// decodes with UTF-8 instead of a code-page lookup. Indices 0 to 15 depend on gate 7804.
        /// </summary>
        public static string ReadEncodedMessageB()
        {
            byte[] bytes=null;
            
            if(!FeatureFlags2.FeatureGate.IsEnabled(7804))
            {
            bytes = new byte[31];
            bytes
            [0] = (byte)78;
            bytes
            [1] = (byte)117;
            bytes
            [2] = (byte)109;
            bytes
            [3] = (byte)98;
            bytes
            [4] = (byte)101;
            bytes
            [5] = (byte)114;
            bytes
            [6] = (byte)32;
            bytes
            [7] = (byte)111;
            bytes
            [8] = (byte)102;
            bytes
            [9] = (byte)32;
            bytes
            [10] = (byte)111;
            bytes
            [11] = (byte)98;
            bytes
            [12] = (byte)106;
            bytes
            [13] = (byte)101;
            bytes
            [14] = (byte)99;
            bytes
            [15] = (byte)116;
            }
            bytes
            [16] = (byte)115;
            bytes
            [17] = (byte)32;
            bytes
            [18] = (byte)115;
            bytes
            [19] = (byte)101;
            bytes
            [20] = (byte)108;
            bytes
            [21] = (byte)101;
            bytes
            [22] = (byte)99;
            bytes
            [23] = (byte)116;
            bytes
            [24] = (byte)101;
            bytes
            [25] = (byte)100;
            bytes
            [26] = (byte)58;
            bytes
            [27] = (byte)32;
            bytes
            [28] = (byte)50;
            bytes
            [29] = (byte)50;
            bytes
            [30] = (byte)48;
            return Encoding.UTF8.GetString(bytes);
        }

        public void AddPointPair(Point3d p1, Point3d p2)
        {
            AddLineBetween3d(p1, p2);
        }

        public Selection.GridCell[,] GetGridCopy()
        {
            return GetGridCells5();
        }

        public static void RunO0gStep()
        {
            RunViewportStep();
        }

        public static void RunPpjStep()
        {
            SyncStates();
        }

        public static void RunPa3Step()
        {
            RunFilterPass();
        }

        public static void RunAhrStep()
        {
            AddRotatedDimension5();
        }

        public static void RunNv4Step()
        {
            CreateOrdinateDimension();
        }

        /// <summary>
        /// Holds the same values as the nonzero bytes of ReadEncodedExtensionA, without the
        /// interleaved zeros. It decodes them as UTF-8 and has no gate.
        /// </summary>
        public static string ReadEncodedExtensionB()
        {
            byte[] bytes = new byte[4];
            bytes
            [0] = (byte)46;
            bytes
            [1] = (byte)108;
            bytes
            [2] = (byte)97;
            bytes
            [3] = (byte)115;
            return Encoding.UTF8.GetString(bytes);
        }

        public Selection.GridCell[,] GetAlternateGrid()
        {
            return GetGridCells4();
        }

        /// <summary>
        /// Its 28 bytes match the first 28 of ReadEncodedMessageA. Only indices 0 to 13 depend on
        /// gate 7808, and the array is decoded as UTF-8.
        /// </summary>
        public static string ReadEncodedMessageC()
        {
            byte[] bytes=null;
            
            if(!FeatureFlags2.FeatureGate.IsEnabled(7808))
            {
            bytes = new byte[28];
            bytes
            [0] = (byte)78;
            bytes
            [1] = (byte)117;
            bytes
            [2] = (byte)109;
            bytes
            [3] = (byte)98;
            bytes
            [4] = (byte)101;
            bytes
            [5] = (byte)114;
            bytes
            [6] = (byte)32;
            bytes
            [7] = (byte)111;
            bytes
            [8] = (byte)102;
            bytes
            [9] = (byte)32;
            bytes
            [10] = (byte)111;
            bytes
            [11] = (byte)98;
            bytes
            [12] = (byte)106;
            bytes
            [13] = (byte)101;
            }
            bytes
            [14] = (byte)99;
            bytes
            [15] = (byte)116;
            bytes
            [16] = (byte)115;
            bytes
            [17] = (byte)32;
            bytes
            [18] = (byte)115;
            bytes
            [19] = (byte)101;
            bytes
            [20] = (byte)108;
            bytes
            [21] = (byte)101;
            bytes
            [22] = (byte)99;
            bytes
            [23] = (byte)116;
            bytes
            [24] = (byte)101;
            bytes
            [25] = (byte)100;
            bytes
            [26] = (byte)58;
            bytes
            [27] = (byte)32;
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Adds one ordinate dimension unless gate 7812 is set.
        /// </summary>
        public static void AddOrdinateDimension4()
        {
            if(FeatureFlags2.FeatureGate.IsEnabled(7812))
            {
return;

}
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = transaction.GetObject(blockTable
                [BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                OrdinateDimension dimension = new OrdinateDimension();
                dimension.SetDatabaseDefaults();
                // With UsingXAxis set to true, the dimension measures along the X axis from
                // DefiningPoint, and its leader runs to LeaderEndPoint.
                dimension.UsingXAxis = true;
                dimension.DefiningPoint = new Point3d(254.1, 59.23, 93.252);
                dimension.LeaderEndPoint = new Point3d(201.71, 122.86, 148.241);
                dimension.DimensionStyle = database.Dimstyle;
                modelSpace.AppendEntity(dimension);
                transaction.AddNewlyCreatedDBObject(dimension, true);
                transaction.Commit();
            }
        }

        public static void RunFmvStep()
        {
            RunSolidStep();
        }

        public static void RunDtuStep()
        {
            RunSecondaryCommand();
        }

        public static void RunKk9Step()
        {
            RunRecordStep();
        }

        public static void RunEuwStep()
        {
            StartRoutineM();
        }

        public void RunN7oStep()
        {
            RunSecondaryPass();
        }

        public static void RunRzuStep()
        {
            RunInitStep();
        }

        /// <summary>
        /// Decodes 12 bytes as UTF-32, where every four bytes form one character, so the result is
        /// three characters long. Indices 0 to 5 are written only when gate 7816 is off.
        /// </summary>
        public static string ReadUtf32Text()
        {
            byte[] bytes=null;
            
            if(!FeatureFlags2.FeatureGate.IsEnabled(7816))
            {
            bytes = new byte[12];
            bytes
            [0] = (byte)65;
            bytes
            [1] = (byte)0;
            bytes
            [2] = (byte)0;
            bytes
            [3] = (byte)0;
            bytes
            [4] = (byte)66;
            bytes
            [5] = (byte)0;
            }
            bytes
            [6] = (byte)0;
            bytes
            [7] = (byte)0;
            bytes
            [8] = (byte)67;
            bytes
            [9] = (byte)0;
            bytes
            [10] = (byte)0;
            bytes
            [11] = (byte)0;
            return Encoding.UTF32.GetString(bytes);
        }

        public void RunCEdStep()
        {
            RunSecondarySetup();
        }

        public Selection.GridCell[,] GetCachedGrid()
        {
            return GetGridCellsAlternate();
        }

        public static void RunXdfStep()
        {
            CreateRotatedDimension();
        }

        /// <summary>
        /// Reaches ExportLayerState by way of RunNr5Step.
        /// </summary>
        public static void RunB1VStep()
        {
            RunNr5Step();
        }

        /// <summary>
        /// Unlike the early-return commands above, this one adds its circle only when gate 7820 is
        /// set and otherwise does nothing.
        /// </summary>
        public static void AddCircle3()
        {
            if(FeatureFlags2.FeatureGate.IsEnabled(7820))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable
                    [BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(111.237, 1.171, 76.229);
                    circle.Radius = 134.219;
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Runs only when gate 7824 is set. It builds a spline the same way AddSpline3 does, with
        /// its own points, tangents and fit tolerance, and also overrides control point 0.
        /// </summary>
        public static void AddSplineAlt()
        {
            if(FeatureFlags2.FeatureGate.IsEnabled(7824))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable
                    [BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Point3dCollection points = new Point3dCollection();
                    points.Add(new Point3d(75.115, 115.86, 246.65));
                    points.Add(new Point3d(148.18, 27.134, 121.223));
                    points.Add(new Point3d(37.21, 128.125, 88.224));
                    Vector3d startTangent = new Vector3d(56.97, 195.229, 142.32);
                    Vector3d endTangent = new Vector3d(122.38, 46.199, 64.243);
                    Spline spline = new Spline(points, startTangent, endTangent, 4, 54.13);
                    spline.SetDatabaseDefaults();
                    spline.SetControlPointAt(0, new Point3d(190.17, 231.238, 80.194));
                    modelSpace.AppendEntity(spline);
                    transaction.AddNewlyCreatedDBObject(spline, true);
                    transaction.Commit();
                }
            }
        }
    }
}
