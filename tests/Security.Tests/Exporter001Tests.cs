using System;
using System.ComponentModel;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using CadExcelExport;
using CadDrawingGrid;
using CadDrawingTools4;
using CadUtilities;
using Xunit;

namespace Security.Tests
{
    using DrawingCommands = CadUtilities.DrawingCommands;

    /// <summary>
    /// 001's table exporter (CadExcelExport.CadExcelExporter) and the grid classes it joins, on a
    /// ruled table of three rows and two columns: lines at x = 0, 10, 20 and y = 0, 10, 20, 30.
    /// </summary>
    public class Exporter001Tests
    {
        private const string Table =
            "LINE layer=0 start=0,30,0 end=20,30,0\n" +
            "LINE layer=0 start=0,20,0 end=20,20,0\n" +
            "LINE layer=0 start=0,10,0 end=20,10,0\n" +
            "LINE layer=0 start=0,0,0 end=20,0,0\n" +
            "LINE layer=0 start=0,0,0 end=0,30,0\n" +
            "LINE layer=0 start=10,0,0 end=10,30,0\n" +
            "LINE layer=0 start=20,0,0 end=20,30,0\n" +
            "TEXT layer=0 position=4,24,0 height=2 text=A1\n" +
            "TEXT layer=0 position=14,24,0 height=2 text=B1\n" +
            "TEXT layer=0 position=4,14,0 height=2 text=A2\n" +
            "TEXT layer=0 position=14,14,0 height=2 text=B2\n" +
            "TEXT layer=0 position=4,4,0 height=2 text=A3\n" +
            "TEXT layer=0 position=14,4,0 height=2 text=B3\n" +
            "CIRCLE layer=0 center=40,40,0 radius=2\n";

        [Fact]
        public void SelectionPicksTheLinesAndTextsThenEndsInTheLicenceAnswerOfTheLineGrid()
        {
            string drawing = Path.Combine(Path.GetTempPath(), "exporter001-table.dwg");
            File.WriteAllText(drawing, Table);
            StandInHost.Reset();
            StandInHost.OpenDrawing(drawing);
            StandInHost.Input = new StringReader("all\n");
            TextWriter console = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            CadExcelExporter exporter = new CadExcelExporter();
            Exception error;
            try
            {
                error = Record.Exception(() => exporter.RunExport());
            }
            finally
            {
                Console.SetOut(console);
            }

            // The filter picks the seven lines and six texts, not the circle.
            Assert.DoesNotContain("Invalid selection filter", printed.ToString());
            Assert.All(exporter.Entities, e => Assert.IsType<Autodesk.AutoCAD.DatabaseServices.Line>(e));
            Assert.Equal(7, exporter.Entities.Count);
            Assert.Equal(6, exporter.ValueSource.GetCount());
            Assert.IsType<LicenseException>(Assert.IsType<TypeInitializationException>(error).InnerException);
        }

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

        [Fact]
        public void KeyShorterThanTheDataIsUsedOverAgain()
        {
            Assert.Equal(new byte[] { 0, 0, 2, 6, 4 }, CadExcelExporter.XorWithKey(new byte[] { 1, 2, 3, 4, 5 }, new byte[] { 1, 2 }));
        }
    }
}
