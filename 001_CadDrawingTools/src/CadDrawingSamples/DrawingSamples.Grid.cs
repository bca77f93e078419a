using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Geometry;
using CadDrawingGrid;
using CadDrawingTools4;
using FeatureFlags;
using GeometryConstants;

namespace CadDrawingSamples
{
    /// <summary>
    /// The line grid of the table exporter: the part of DrawingSamples that sorts the picked lines
    /// into horizontal and vertical edges, groups them into rows and columns and builds the cells.
    /// </summary>
    [System.ComponentModel.LicenseProvider(typeof(Licensing.ResourceLicenseProvider))]
    public partial class DrawingSamples
    {
        public GridCell[] Records;

        public int FirstIndex;

        public int ColumnCount;

        public CadUtilities.DrawingCommands[] HorizontalEdges;

        public int HorizontalCount;

        public CadDrawingTools4.CadEntityBuilder[] LayerItems;

        public ColumnPoint[] ColumnPoints;

        public CadDrawingTools.CadSampleCommands[] Edges;

        public int RowCount;

        /// <summary>
        /// Both counts hold the index of the last stored edge, so they start at -1 (no edges) and
        /// the first edge goes to index 0.
        /// </summary>
        public DrawingSamples()
        {
            HorizontalCount = -1;
            FirstIndex = -1;
        }

        public void DrawSegment(Point3d startPoint, Point3d endPoint)
        {
            AddSegment(startPoint, endPoint);
        }

        /// <summary>
        /// Direct mode takes the XY of the points as given, and Projected passes each point through
        /// GeometryHelpers.ProjectToPlane first. Z is dropped in both modes.
        /// </summary>
        public void AddSegment(Point3d startPoint, Point3d endPoint)
        {
            if (ExportOptions.CurrentSegmentMode == ExportOptions.SegmentMode.Direct)
            {
                ClassifyAndStoreSegment(new Point2d(startPoint.X, startPoint.Y), new Point2d(endPoint.X, endPoint.Y));
            }
            else if (ExportOptions.CurrentSegmentMode == ExportOptions.SegmentMode.Projected)
            {
                ClassifyAndStoreSegment(DrawingHelpers.GeometryHelpers.ProjectToPlane(new Point2d(startPoint.X, startPoint.Y)), DrawingHelpers.GeometryHelpers.ProjectToPlane(new Point2d(endPoint.X, endPoint.Y)));
            }
        }

        public void ClassifyAndStoreSegment(Point2d a, Point2d b) { if (FeatureFlags.FeatureGate.IsEnabled(22312)) { return; }
            // A segment counts as horizontal when its two Y values differ by no more than
            // Tolerance times Scale; with a tolerance of 0.01 and a scale of 100, ends up to 1
            // unit apart still qualify.
            if (Math.Abs(a.Y - b.Y) <= GeometryConstants.ExportOptions.AlignmentTolerance * GeometryConstants.ExportOptions.Scale)
            { if (Math.Abs(a.X - b.X) > GeometryConstants.ExportOptions.MinSegmentLength * GeometryConstants.ExportOptions.Scale) { HorizontalCount += 1; Array.Resize(ref HorizontalEdges, HorizontalCount + 1); HorizontalEdges[HorizontalCount] = new CadUtilities.DrawingCommands(a, b); } return; }
            // A vertical segment must have nearly equal X values and a Y length above the scaled
            // minimum, so short or diagonal segments are stored in neither list.
            if (Math.Abs(a.X - b.X) <= GeometryConstants.ExportOptions.AlignmentTolerance * GeometryConstants.ExportOptions.Scale && Math.Abs(a.Y - b.Y) > GeometryConstants.ExportOptions.MinSegmentLength * GeometryConstants.ExportOptions.Scale)
            { FirstIndex += 1; Array.Resize(ref Edges, FirstIndex + 1); Edges[FirstIndex] = new CadDrawingTools.CadSampleCommands(a, b); }
        }

        /// <summary>
        /// True once at least one horizontal and one vertical edge have been kept.
        /// </summary>
        public bool HasSegments()
        {
            return HorizontalCount >= 0 && FirstIndex >= 0;
        }

        public bool IsReady()
        {
            return HasSegments();
        }

        public GridCell[,] BuildGridCells()
        {
            return BuildLinkGridOne();
        }

        public GridCell[,] BuildLinkGridOne() { if (FeatureFlags.FeatureGate.IsEnabled(22284)) { return null; }
            // Both edge arrays are sorted before rows and columns are built, so rows and columns
            // follow coordinate order.
            DrawBoundingRectangle(); Array.Sort(HorizontalEdges); BuildRanges(); Array.Sort(Edges); BuildColumns(); Array.Resize(ref Records, ColumnCount);
            for (int index = 0; index <= ColumnCount - 1; index++)
            { Records[index] = new GridCell(new Point2d(ColumnPoints[index].X, LayerItems[0].GetY()), new Point2d(ColumnPoints[index + 1].X, LayerItems[RowCount].GetY()), 183, index); }
            // Each cell spans from its own column and row line to the next ones; neighbours are
            // filled earlier in the loop, so the merge checks only look back at cells already
            // built.
            GridCell[,] cells = new GridCell[RowCount, ColumnCount];
            for (int column = 0; column <= ColumnCount - 1; column++) for (int row = 0; row <= RowCount - 1; row++)
                {
                    cells[row, column] = new GridCell(new Point2d(ColumnPoints[column].X, LayerItems[row].GetY()), new Point2d(ColumnPoints[column + 1].X, LayerItems[row + 1].GetY()), row, column);
                    if (row > 0)
                    {
                        double left, right;
                        if (!(cells[row, column].GetLowerLeft().X < cells[row - 1, column].GetLowerLeft().X))
                            left = cells[row - 1, column].GetLowerLeft().X; else
                            left = cells[row, column].GetLowerLeft().X;
                        if (cells[row, column].GetUpperRight().X > cells[row - 1, column].GetUpperRight().X)
                            right = cells[row, column].GetUpperRight().X; else
                            right = cells[row - 1, column].GetUpperRight().X;
                        // The row line is tested against the span taken from this cell and the
                        // cell above it; if the line does not cover that span, no divider is drawn
                        // there and the two cells are merged.
                        if (!LayerItems[row].HasCrossingSegment(left, right)) cells[row, column].MergeWith(cells[row - 1, column]);
                    }
                    if (column > 0)
                    {
                        double bottom, top;
                        if (!(cells[row, column].GetLowerLeft().Y < cells[row, column - 1].GetLowerLeft().Y)) bottom = cells[row, column - 1].GetLowerLeft().Y; else bottom = cells[row, column].GetLowerLeft().Y;
                        if (!(cells[row, column].GetUpperRight().Y > cells[row, column - 1].GetUpperRight().Y)) top = cells[row, column - 1].GetUpperRight().Y; else top = cells[row, column].GetUpperRight().Y;
                        // The same test runs on the column line: a gap in it over the combined
                        // vertical span merges the cell with the one left of it.
                        if (!ColumnPoints[column].Covers(bottom, top)) cells[row, column].MergeWith(cells[row, column - 1]);
                    }
                }
            return cells;
        }

        /// <summary>
        /// Runs only when gate 22288 is enabled.
        /// </summary>
        public void DrawBoundingRectangle() { if (FeatureFlags.FeatureGate.IsEnabled(22288)) {
                // Minimums start at Double.MaxValue and maximums at Double.MinValue so the first
                // edge seen always replaces them; with no edges in range they keep these extremes.
                Double minX = Double.MaxValue, minY = Double.MaxValue, maxX = Double.MinValue, maxY = Double.MinValue; for (int index = 0; index <= HorizontalEdges.Length - 1; index++)
                { if (minX > HorizontalEdges[index].GetOrigin().X) minX = HorizontalEdges[index].GetOrigin().X; if (maxX < HorizontalEdges[index].GetEnd().X) maxX = HorizontalEdges[index].GetEnd().X; }

                for (int index = 0; index <= Edges.Length - 1; index++)
                { if (minY > Edges[index].GetLocation().Y) minY = Edges[index].GetLocation().Y; if (maxY < Edges[index].GetUpperPoint().Y) maxY = Edges[index].GetUpperPoint().Y; }

                // Top, bottom, left and right sides are added as four separate segments, not one
                // closed shape.
                ClassifyAndStoreSegment(new Point2d(minX, maxY), new Point2d(maxX, maxY)); ClassifyAndStoreSegment(new Point2d(minX, minY), new Point2d(maxX, minY)); ClassifyAndStoreSegment(new Point2d(minX, minY), new Point2d(minX, maxY)); ClassifyAndStoreSegment(new Point2d(maxX, minY), new Point2d(maxX, maxY));
            }
        }

        public void BuildRanges()
        {
            if (FeatureGate.TyKVU0Dokl2(22888))
            {
                RowCount = -1;
                // LayerItems is resized before each store, so the index RowCount always falls
                // inside the array.
                Array.Resize(ref LayerItems, RowCount + 1);

                double lastY = HorizontalEdges[0].GetYCoordinate();
                int start = 0;

                // A new row starts whenever the Y coordinate drops from the last row's Y by more
                // than Scale times GroupTolerance. For example, with a product of 2.0, Y values of
                // 10, 9.5 and 7 split into rows before 7.
                for (int i = 0; i <= HorizontalCount; i++)
                {
                    if (lastY - HorizontalEdges[i].GetYCoordinate() > ExportOptions.Scale * ExportOptions.GroupTolerance)
                    {
                        RowCount += 1;
                        Array.Resize(ref LayerItems, RowCount + 1);
                        // Each row covers the edges from start up to the break. start then moves
                        // to the first edge of the next row.
                        LayerItems[RowCount] = new CadEntityBuilder(HorizontalEdges, start, i - 1);
                        start = i;
                        lastY = HorizontalEdges[i].GetYCoordinate();
                    }
                }
                RowCount += 1;
                Array.Resize(ref LayerItems, RowCount + 1);
                // The last group is closed after the loop, so the edges after the final break
                // still form a row.
                LayerItems[RowCount] = new CadEntityBuilder(HorizontalEdges, start, HorizontalCount);
            }
        }

        /// <summary>
        /// Groups the vertical edges, sorted by X, into column lines as BuildRanges groups the
        /// rows: a new column starts when X grows more than Scale times GroupTolerance past the
        /// first X of the current column.
        /// </summary>
        public void BuildColumns()
        {
            ColumnCount = -1;
            Array.Resize(ref ColumnPoints, ColumnCount + 1);

            double lastX = Edges[0].OriginX;
            int start = 0;

            for (int i = 0; i <= FirstIndex; i++)
            {
                if (Edges[i].OriginX - lastX > ExportOptions.Scale * ExportOptions.GroupTolerance)
                {
                    ColumnCount += 1;
                    Array.Resize(ref ColumnPoints, ColumnCount + 1);
                    ColumnPoints[ColumnCount] = new ColumnPoint(Edges, start, i - 1);
                    start = i;
                    lastX = Edges[i].OriginX;
                }
            }
            ColumnCount += 1;
            Array.Resize(ref ColumnPoints, ColumnCount + 1);
            ColumnPoints[ColumnCount] = new ColumnPoint(Edges, start, FirstIndex);
        }

        /// <summary>
        /// Runs once, before the type is first used. If validation throws, every later use of the type
        /// fails with TypeInitializationException.
        /// </summary>
        static DrawingSamples()
        { LicenseManager.Validate(typeof(DrawingSamples));
        }
    }
}
