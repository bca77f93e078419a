/*
 * Static commands that act on the active document's database: some freeze every layer whose name
 * starts with a prefix from a helper, some save a layer state, and one appends circles to model
 * space. Each database edit runs in its own transaction: records are opened for read, only the
 * ones that change are upgraded, and the transaction is committed at the end. BuildLinkGridTwo is
 * the instance part. It sorts and groups edge data held in fields, lays cells out between the
 * column and row lines, and merges neighbours that no line separates. The remaining members are
 * one-line forwarders and text decoders that return null when their numbered feature gate is on.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Text;
using CadDrawingGrid;

namespace CadDrawingSamples
{
    public partial class DrawingSamples
    {
        /// <summary>
        /// Does nothing when gate 22272 is on. Otherwise it freezes every layer whose name begins
        /// with GetLayerPrefix(), compared ignoring case, except the current layer, which AutoCAD
        /// does not allow to be frozen.
        /// </summary>
        public static void FreezeLayersPrefixOne() { if (FeatureFlags.FeatureGate.IsEnabled(22272)) { return; }
            Database database = Application.DocumentManager.MdiActiveDocument.Database; using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                LayerTable layerTable = (LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead);
                foreach (ObjectId layerId in layerTable)
                {
                    LayerTableRecord layer = (LayerTableRecord)transaction.GetObject(layerId, OpenMode.ForRead); if (layer.Name.StartsWith(GetLayerPrefix(), StringComparison.OrdinalIgnoreCase) && layer.ObjectId != database.Clayer)
                    {
                        // Only matching layers are upgraded to write, so unmatched records stay
                        // read-only and are not marked modified.
                        layer.UpgradeOpen();
                        layer.IsFrozen = true;
                    }
                }
                // Without Commit the transaction is aborted on dispose and every freeze is
                // discarded.
                transaction.Commit();
            }
        }
        /// <summary>
        /// The gate works the other way round from FreezeLayersPrefixOne: the body runs only when
        /// gate 22276 is on, and the prefix comes from GetUtf7Word().
        /// </summary>
        public static void FreezeLayersPrefixTwo() { if (FeatureFlags.FeatureGate.IsEnabled(22276)) { 
            Database database = Application.DocumentManager.MdiActiveDocument.Database; using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                LayerTable layerTable = (LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead);
                foreach (ObjectId layerId in layerTable)
                {
                    LayerTableRecord layer = (LayerTableRecord)transaction.GetObject(layerId, OpenMode.ForRead); if (layer.Name.StartsWith(GetUtf7Word(), StringComparison.OrdinalIgnoreCase) && layer.ObjectId != database.Clayer)
                    {
                        layer.UpgradeOpen();
                        layer.IsFrozen = true;
                    }
                }
                transaction.Commit();
            }
        } }
        /// <summary>
        /// The ForwardToStep methods only delegate, and their numbers do not follow their targets.
        /// For example, Zero, Two and Four each reach a different freeze routine.
        /// </summary>
        public static void ForwardToStepZero() { FreezeLayersPrefixOne(); }
        /// <summary>
        /// Returns null when gate 22280 is on; otherwise it decodes the fixed byte array as UTF-7.
        /// </summary>
        public static string ReadUtf7Text() { if (FeatureFlags.FeatureGate.IsEnabled(22280)) { return null; } return Encoding.UTF7.GetString(new byte[] { 46, 43, 65, 70, 56, 45, 99, 105, 114, 99, 108, 101, 32, 50, 52, 53, 44, 49, 49, 51, 44, 50, 53, 53, 32, 49, 48, 54, 32 }); }
        public static void ForwardToStepOne() { RunCloneLayerPass(); }
        public static void ForwardToStepTwo() { FreezeLayersPrefixTwo(); }
        public static void ForwardToStepThree() { SaveLayerStateIfMissing(); }
        /// <summary>
        /// Saves only color and linetype, under the name from CadEntityBuilder.GetLayerStateName().
        /// An existing state with that name is left untouched, so repeated calls never overwrite
        /// it.
        /// </summary>
        public static void SaveLayerStateIfMissing() { LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager; string stateName = CadDrawingTools4.CadEntityBuilder.GetLayerStateName(); if (!layerStateManager.HasLayerState(stateName)) layerStateManager.SaveLayerState(stateName, LayerStateMasks.Color | LayerStateMasks.LineType, new ObjectId()); }
        public static void ForwardToStepFour() { FreezeLayersPrefixThree(); }
        public static void ForwardToStepFive() { RunOffsetCurvesPass(); }
        /// <summary>
        /// Returns null when gate 22292 is on. UTF-32 here is little-endian with four bytes per
        /// character, so the array length must stay a multiple of four.
        /// </summary>
        public static string ReadUtf32Text() { if (FeatureFlags.FeatureGate.IsEnabled(22292)) { return null; } return Encoding.UTF32.GetString(new byte[] { 99, 0, 0, 0, 58, 0, 0, 0, 92, 0, 0, 0, 109, 0, 0, 0, 121, 0, 0, 0, 32, 0, 0, 0, 100, 0, 0, 0, 111, 0, 0, 0, 99, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 101, 0, 0, 0, 110, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 92, 0, 0, 0, 67, 0, 0, 0, 111, 0, 0, 0, 108, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 76, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 101, 0, 0, 0, 116, 0, 0, 0, 121, 0, 0, 0, 112, 0, 0, 0, 101, 0, 0, 0, 46, 0, 0, 0, 108, 0, 0, 0, 97, 0, 0, 0, 115, 0, 0, 0 }); }
        public void ForwardToStepSix() { AddTwoCirclesToModelSpace(); }
        public static void ForwardToStepSeven() { SaveDefaultLayerState(); }
        public void ForwardToStepEight() { FreezeOtherLayers(); }
        /// <summary>
        /// Runs only when gate 22296 is on, and matches names against GetUtf32Fragment(); otherwise
        /// it is the same freeze loop as above.
        /// </summary>
        public static void FreezeLayersPrefixThree() { if (FeatureFlags.FeatureGate.IsEnabled(22296)) {
                Database database = Application.DocumentManager.MdiActiveDocument.Database; using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    LayerTable layerTable = (LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead);
                    foreach (ObjectId layerId in layerTable)
                    {
                        LayerTableRecord layer = (LayerTableRecord)transaction.GetObject(layerId, OpenMode.ForRead); if (layer.Name.StartsWith(GetUtf32Fragment(), StringComparison.OrdinalIgnoreCase) && layer.ObjectId != database.Clayer)
                        {
                            layer.UpgradeOpen();
                            layer.IsFrozen = true;
                        }
                    }
                    transaction.Commit();
                }
            } }
        public static void ForwardToStepNine() { AddConcentricCircles(); }
        /// <summary>
        /// Returns null when gate 22300 is on. Otherwise it builds a RowCount by ColumnCount grid
        /// of GridCell objects from the field data and merges adjacent cells that no edge
        /// separates.
        /// </summary>
        public GridCell[,] BuildLinkGridTwo() { if (FeatureFlags.FeatureGate.IsEnabled(22300)) { return null; }
            // The sorts must come before BuildRanges and BuildColumns, which consume the ordered
            // edges. Records is resized to hold one full-height strip per column.
            DrawBoundingRectangle(); Array.Sort(HorizontalEdges); BuildRanges(); Array.Sort(Edges); BuildColumns(); Array.Resize(ref Records, ColumnCount);
            // Each strip spans ColumnPoints[index] to ColumnPoints[index + 1] and LayerItems[0] to
            // LayerItems[RowCount], so ColumnPoints needs ColumnCount + 1 entries and LayerItems
            // needs RowCount + 1.
            for (int index = 0; index <= ColumnCount - 1; index++)
            { Records[index] = new GridCell(new Point2d(ColumnPoints[index].X, LayerItems[0].GetY()), new Point2d(ColumnPoints[index + 1].X, LayerItems[RowCount].GetY()), 223, index); }
            GridCell[,] cells = new GridCell[RowCount, ColumnCount];
            // Columns form the outer loop and rows the inner one, so the cell above and the cell
            // to the left already exist when a cell is compared with them.
            for (int column = 0; column <= ColumnCount - 1; column++) for (int row = 0; row <= RowCount - 1; row++)
                {
                    cells[row, column] = new GridCell(new Point2d(ColumnPoints[column].X, LayerItems[row].GetY()), new Point2d(ColumnPoints[column + 1].X, LayerItems[row + 1].GetY()), row, column);
                    if (row > 0)
                    {
                        double left, right;
                        // left takes the smaller and right the larger of the two cells' X bounds,
                        // which gives their combined span. For example, with spans 0..10 and
                        // 2..12, left is 0 and right is 12.
                        if (!(cells[row, column].GetLowerLeft().X < cells[row - 1, column].GetLowerLeft().X))
                            left = cells[row - 1, column].GetLowerLeft().X; else
                            left = cells[row, column].GetLowerLeft().X;
                        if (cells[row, column].GetUpperRight().X > cells[row - 1, column].GetUpperRight().X)
                            right = cells[row, column].GetUpperRight().X; else
                            right = cells[row - 1, column].GetUpperRight().X;
                        // When LayerItems[row] reports no crossing segment over that span, the row
                        // line does not divide the two cells, so they are merged.
                        if (!LayerItems[row].HasCrossingSegment(left, right)) cells[row, column].MergeWith(cells[row - 1, column]);
                    }
                    if (column > 0)
                    {
                        double bottom, top;
                        // bottom is the smaller lower Y and top the larger upper Y of the cell and
                        // its left neighbour, which gives their combined vertical span.
                        if (!(cells[row, column].GetLowerLeft().Y < cells[row, column - 1].GetLowerLeft().Y)) bottom = cells[row, column - 1].GetLowerLeft().Y; else bottom = cells[row, column].GetLowerLeft().Y;
                        if (!(cells[row, column].GetUpperRight().Y > cells[row, column - 1].GetUpperRight().Y)) top = cells[row, column - 1].GetUpperRight().Y; else top = cells[row, column].GetUpperRight().Y;
                        // A column line that does not cover the combined span merges the cell with
                        // the one left of it.
                        if (!ColumnPoints[column].Covers(bottom, top)) cells[row, column].MergeWith(cells[row, column - 1]);
                    }
                }
            return cells;
        }
        /// <summary>
        /// Does nothing when gate 22304 is on. Model space is opened for write because both circles
        /// are appended to it.
        /// </summary>
        public static void AddTwoCirclesToModelSpace() { if (FeatureFlags.FeatureGate.IsEnabled(22304)) { return; }
            Database database = Application.DocumentManager.MdiActiveDocument.Database; using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
                BlockTableRecord modelSpace = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

                Circle circle = new Circle();
                // Applies the database's current layer, color and other defaults before the
                // geometry is set.
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(43.76, 10.2, 9.83);
                circle.Radius = 32.169;
                modelSpace.AppendEntity(circle);
                transaction.AddNewlyCreatedDBObject(circle, true);

                // The clone is a new, unregistered object, so it needs its own AppendEntity and
                // AddNewlyCreatedDBObject calls before Commit.
                Circle copy = circle.Clone() as Circle;
                copy.Radius = 178.25;
                modelSpace.AppendEntity(copy);
                transaction.AddNewlyCreatedDBObject(copy, true);

                transaction.Commit();
            }
        }
        public static void ForwardToStepTen() { CopyCirclesToNewDrawing(); }
        /// <summary>
        /// Same logic as SaveLayerStateIfMissing, but the state name comes from GetStateLabel().
        /// </summary>
        public static void SaveDefaultLayerState() { LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager; string stateName = GetStateLabel(); if (!layerStateManager.HasLayerState(stateName)) layerStateManager.SaveLayerState(stateName, LayerStateMasks.Color | LayerStateMasks.LineType, new ObjectId()); }
        public void AddLine3d(Point3d a, Point3d b) { AddSegment(a, b); }
        /// <summary>
        /// Routes through ForwardToStepEight and ends in FreezeOtherLayers.
        /// </summary>
        public void ForwardToStepEleven() { ForwardToStepEight(); }
        public static void ForwardToStepTwelve() { ImportLayerStateFile(); }
        /// <summary>
        /// Returns null when gate 22308 is on; otherwise it decodes the fixed bytes as UTF-8.
        /// </summary>
        public static string ReadUtf8Text() { if (FeatureFlags.FeatureGate.IsEnabled(22308)) { return null; } return Encoding.UTF8.GetString(new byte[] { 65, 114, 101, 97, 32, 111, 102, 32, 112, 111, 108, 121, 108, 105, 110, 101, 58, 32 }); }
        public void ForwardSegmentStore(Point2d a, Point2d b) { ClassifyAndStoreSegment(a, b); }
        public void ForwardLine3d(Point3d a, Point3d b) { AddSegment(a, b); }
        public static void ForwardToStepThirteen() { EnsureFrozenLayer(); }
        /// <summary>
        /// Returns null when gate 22316 is on; otherwise it decodes with the encoding whose code
        /// page FeatureGate.GetCodePage(0) returns.
        /// </summary>
        public static string ReadDefaultCodePageText() { if (FeatureFlags.FeatureGate.IsEnabled(22316)) { return null; } return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(new byte[] { 76, 79, 67, 65, 76, 82, 79, 79, 84, 80, 82, 69, 70, 73, 88 }); }
        public static void ForwardToStepFourteen() { DrawOffsetPolyline(); }
        public static void ForwardToStepFifteen() { CopyCirclesToNewDocument(); }
        public static void ForwardToStepSixteen() { DeleteNamedLayerState(); }
        public void ForwardSegmentDrawing(Point2d a, Point2d b) { ClassifyAndStoreSegment(a, b); }
        public bool IsCheckPassed() { return IsReady(); }
        /// <summary>
        /// Uses the same byte array and the same GetCodePage(0) argument as
        /// ReadDefaultCodePageText, and differs only in checking gate 22320.
        /// </summary>
        public static string ReadAlternateCodePageText() { if (FeatureFlags.FeatureGate.IsEnabled(22320)) { return null; } return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(new byte[] { 76, 79, 67, 65, 76, 82, 79, 79, 84, 80, 82, 69, 70, 73, 88 }); }
    }
}
