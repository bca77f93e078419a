using System;
using Autodesk.AutoCAD.Geometry;
using CadDrawingGrid;
using CadDrawingTools4;
using CadUtilities;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// 001's table exporter (CadExcelExport.CadExcelExporter) and the grid classes it joins, on a
    /// ruled table of three rows and two columns: lines at x = 0, 10, 20 and y = 0, 10, 20, 30.
    /// </summary>
    public class Exporter001Tests
    {
        /// <summary>
        /// The horizontal lines of the table as the line grid keeps them: sorted from top to
        /// bottom, one row group per line.
        /// </summary>
        private static CadEntityBuilder[] Rows(params DrawingCommands[] edges)
        {
            Array.Sort(edges);
            CadEntityBuilder[] rows = new CadEntityBuilder[edges.Length];
            for (int i = 0; i < edges.Length; i++)
            {
                rows[i] = new CadEntityBuilder(edges, i, i);
            }
            return rows;
        }

        [Fact]
        public void RowLinesAreSortedDownAndCoverTheCellsTheyDivide()
        {
            // The line at y = 20 is drawn under the first column only.
            CadEntityBuilder[] rows = Rows(
                new DrawingCommands(new Point2d(0, 0), new Point2d(20, 0)),
                new DrawingCommands(new Point2d(20, 30), new Point2d(0, 30)),
                new DrawingCommands(new Point2d(0, 20), new Point2d(10, 20)),
                new DrawingCommands(new Point2d(0, 10), new Point2d(20, 10)));

            Assert.Equal(new double[] { 30, 20, 10, 0 }, Array.ConvertAll(rows, r => r.GetY()));
            Assert.True(rows[3].HasCrossingSegment(0, 10));
            Assert.True(rows[3].HasCrossingSegment(10, 20));
            Assert.True(rows[1].HasCrossingSegment(0, 10));
            Assert.False(rows[1].HasCrossingSegment(10, 20));
        }

        [Fact]
        public void MergedCellsSpanBothCells()
        {
            GridCell upper = new GridCell(new Point2d(10, 30), new Point2d(20, 20), 0, 1);
            GridCell lower = new GridCell(new Point2d(10, 20), new Point2d(20, 10), 1, 1);

            lower.MergeWith(upper);

            Assert.Equal(new Point2d(10, 10), upper.GetLowerLeft());
            Assert.Equal(new Point2d(20, 30), upper.GetUpperRight());
            Assert.Equal(new Point2d(10, 10), lower.GetLowerLeft());
            Assert.Equal(new Point2d(20, 30), lower.GetUpperRight());
        }
    }
}
