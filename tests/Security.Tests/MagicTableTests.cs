using System;
using System.ComponentModel;
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using CadDrawingTools;
using DrawingTools2;
using Selection;
using Xunit;
using ExportOptions = Settings.Tolerances;

namespace Security.Tests
{
    /// <summary>
    /// 002's table exporter (MagicTable.CADToExcel, commands MagicTable and MTb) and the line grid
    /// it joins, on a ruled table of three rows and two columns: lines at x = 0, 20, 40 and
    /// y = 0, 10, 20, 30, a text in each cell.
    /// </summary>
    public class MagicTableTests
    {
        private const string Refusal = HostRun.LoadRefusal;

        /// <summary>
        /// The licence engine guards CADToExcel: on a clean machine the host's Initialize of it
        /// (a line HostRun leaves out) and the commands end in the engine's refusal, before any
        /// selection is asked for.
        /// </summary>
        [Fact]
        public void MagicTableEndsInTheLicenceAnswer()
        {
            string drawing = Path.Combine(Path.GetTempPath(), "magictable-3x2.dwg");
            File.WriteAllLines(drawing, new[]
            {
                "LINE layer=0 start=0,30,0 end=40,30,0", "LINE layer=0 start=0,20,0 end=40,20,0",
                "LINE layer=0 start=0,10,0 end=40,10,0", "LINE layer=0 start=0,0,0 end=40,0,0",
                "LINE layer=0 start=0,0,0 end=0,30,0", "LINE layer=0 start=20,0,0 end=20,30,0",
                "LINE layer=0 start=40,0,0 end=40,30,0",
                "TEXT layer=0 position=8,24,0 height=2.5 text=A1", "TEXT layer=0 position=28,24,0 height=2.5 text=B1",
                "TEXT layer=0 position=8,14,0 height=2.5 text=A2", "TEXT layer=0 position=28,14,0 height=2.5 text=B2",
                "TEXT layer=0 position=8,4,0 height=2.5 text=A3", "TEXT layer=0 position=28,4,0 height=2.5 text=B3",
            });

            string output = HostRun.Run("MagicTable\nall\n\nMTb\n", drawing, HostRun.Plugin002);

            Assert.Contains("Loaded CadDrawingSamples.dll: MTb MagicTable", output);
            Assert.Contains("Command: MagicTable\n" + Refusal, output);
            Assert.Contains("Command: MTb\n" + Refusal, output);
            Assert.DoesNotContain("found", output);
        }
        private static CadDemoCommands Grid(params double[][] lines)
        {
            ExportOptions.Scale = 2.5;
            ExportOptions.AlignmentTolerance = 0.1;
            ExportOptions.MinLength = 0.5;
            ExportOptions.RowGapFactor = 0.5;
            ExportOptions.CurrentDrawingMode = ExportOptions.DrawingMode.Planar;
            CadDemoCommands grid = new CadDemoCommands();
            foreach (double[] l in lines)
            {
                grid.AddEdgeFromPoints3d(new Point3d(l[0], l[1], 0), new Point3d(l[2], l[3], 0));
            }
            return grid;
        }

        [Fact]
        public void GridCellsSpanTheRuledTable()
        {
            double[][] lines =
            {
                new double[] { 0, 0, 40, 0 }, new double[] { 40, 10, 0, 10 }, new double[] { 0, 20, 40, 20 }, new double[] { 0, 30, 40, 30 },
                new double[] { 0, 0, 0, 30 }, new double[] { 20, 30, 20, 0 }, new double[] { 40, 0, 40, 30 },
            };
            CadDemoCommands grid = Grid(lines);

            Assert.True(grid.HasSegments());
            GridCell[,] cells = grid.GetGridCells();

            Assert.Equal(3, cells.GetLength(0));
            Assert.Equal(2, cells.GetLength(1));
            Assert.Equal(new Point2d(0, 20), cells[0, 0].GetMinPoint());
            Assert.Equal(new Point2d(20, 30), cells[0, 0].GetMaxPoint());
            Assert.Equal(new Point2d(20, 0), cells[2, 1].GetMinPoint());
            Assert.Equal(new Point2d(40, 10), cells[2, 1].GetMaxPoint());
            Assert.Equal(new double[] { 20, 20 }, Array.ConvertAll(grid.Cells, c => c.GetWidth()));

            // The twin builder gives the same cells.
            GridCell[,] twin = Grid(lines).BuildGrid2();
            Assert.Equal(new Point2d(20, 0), twin[2, 1].GetMinPoint());
            Assert.Equal(new Point2d(40, 10), twin[2, 1].GetMaxPoint());
        }

        [Fact]
        public void CellsWithoutALineBetweenThemMerge()
        {
            // The line at y = 20 runs under the first column only, the line at x = 20 stops at
            // y = 10: the right cells of rows 1 and 2 are one cell, and so are the cells of row 3.
            CadDemoCommands grid = Grid(
                new double[] { 0, 0, 40, 0 }, new double[] { 0, 10, 40, 10 }, new double[] { 0, 20, 20, 20 }, new double[] { 0, 30, 40, 30 },
                new double[] { 0, 0, 0, 30 }, new double[] { 20, 10, 20, 30 }, new double[] { 40, 0, 40, 30 });

            GridCell[,] cells = grid.GetGridCells();
            int top, left, bottom, right;

            Assert.True(cells[0, 1].IsMerged());
            Assert.True(cells[1, 1].IsHidden());
            cells[0, 1].GetMergeRange(out top, out left, out bottom, out right);
            Assert.Equal(new[] { 1, 2, 2, 2 }, new[] { top, left, bottom, right });
            Assert.Equal(new Point2d(20, 10), cells[0, 1].GetMinPoint());

            Assert.True(cells[2, 0].IsMerged());
            Assert.True(cells[2, 1].IsHidden());
            cells[2, 0].GetMergeRange(out top, out left, out bottom, out right);
            Assert.Equal(new[] { 3, 1, 3, 2 }, new[] { top, left, bottom, right });

            Assert.False(cells[0, 0].IsMerged() || cells[0, 0].IsHidden() || cells[1, 0].IsMerged() || cells[1, 0].IsHidden());
        }

        /// <summary>
        /// A text reaches a cell as a text item, and the text item class is guarded: placing a
        /// text, inside a cell or outside every cell, ends in the engine's refusal.
        /// </summary>
        [Fact]
        public void TextItemsEndInTheLicenceAnswer()
        {
            DBText outside = new DBText { Position = new Point3d(50, 50, 0), TextString = "OUT" };

            Exception e = Assert.Throws<TypeInitializationException>(() => new CadDrawingHelper(outside));

            Assert.IsType<LicenseException>(e.InnerException);
        }
    }
}
