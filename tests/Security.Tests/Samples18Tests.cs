using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Xunit;
using Columns = CadDrawingSamples2.CadDrawingTools5;
using Edges = AnnotationDemo.EntityDrawingDemo;
using Rows = AutoCadSamples2.DrawingSamples2;

namespace Security.Tests
{
    /// <summary>
    /// 002's sample pieces of the grid classes (line grid, vertical edge, row and column groups,
    /// text table, text item): one public call per purpose, run from the host on a drawing made
    /// for it; the tables the host's listing does not show are read in this process.
    /// </summary>
    public class Samples18Tests
    {
        private const string TwoCirclesAndALine =
            "CIRCLE layer=0 center=5,5,0 radius=2\n" +
            "CIRCLE layer=0 center=15,5,0 radius=2\n" +
            "LINE layer=0 start=0,0,0 end=10,0,0\n";

        private static string Run(string input, string drawingText = "")
        {
            return HostRun.RunOnDrawing(drawingText, input, HostRun.Plugin002);
        }

        [Fact]
        public void EdgeSamplesDrawTextLeaderCircleAndHatch()
        {
            string output = Run(
                "call AnnotationDemo.EntityDrawingDemo.CreateMTextWithLeader\n" +
                "call AnnotationDemo.EntityDrawingDemo.CreateDBText\n" +
                "call AnnotationDemo.EntityDrawingDemo.CreateCircle\n" +
                "call AnnotationDemo.EntityDrawingDemo.InvokeHatchStep\nDUMP\n");

            Assert.DoesNotContain("Error:", output);
            string handle = Assert.Single(HostRun.Lines(output, "MTEXT ")).Split(' ')[1].Substring("handle=".Length);
            Assert.EndsWith(" annotation=" + handle, Assert.Single(HostRun.Lines(output, "LEADER ")).TrimEnd('\r'));
            Assert.Single(HostRun.Lines(output, "TEXT "));
            Assert.Equal(2, HostRun.Lines(output, "CIRCLE ").Length);
            Assert.Single(HostRun.Lines(output, "ARC "));
            Assert.Contains(" loops=", Assert.Single(HostRun.Lines(output, "HATCH ")));
        }

        [Fact]
        public void RowGroupSplineSampleDrawsItsSpline()
        {
            string output = Run("call AutoCadSamples2.DrawingSamples2.RunSplineDemo\nDUMP\n");

            Assert.DoesNotContain("Error:", output);
            Assert.Single(HostRun.Lines(output, "SPLINE "));
        }

        [Fact]
        public void EdgeNestedTransactionsUndoOnlyTheInnermostColourOnNo()
        {
            string output = Run("call AnnotationDemo.EntityDrawingDemo.StartCircleAndLineCommand\nNo\nDUMP\n");

            Assert.Contains(" color=56 ", Assert.Single(HostRun.Lines(output, "CIRCLE ")));
            Assert.Contains(" color=242 ", Assert.Single(HostRun.Lines(output, "LINE ")));
        }

        [Fact]
        public void EdgeLineGoesIntoTheSpaceTheKeywordNames()
        {
            string output = Run(
                "call AnnotationDemo.EntityDrawingDemo.AddLineToChosenSpace\nPaper\n" +
                "call AnnotationDemo.EntityDrawingDemo.RunOriginLineCommand\nModel\nDUMP\n");

            Assert.Equal("LINE handle=13 layer=0 start=2,5,0 end=10,7,0", Assert.Single(HostRun.Lines(output, "LINE ")).TrimEnd('\r'));
        }

        [Fact]
        public void EdgeSelectionReportCountsCirclesAndAnEmptyPickShowsZero()
        {
            string output = Run(
                "call AnnotationDemo.EntityDrawingDemo.InvokeSelectionStep\nall\n" +
                "call AnnotationDemo.EntityDrawingDemo.CountSelectedEntities\n\n", TwoCirclesAndALine);

            Assert.Contains(CadCommands.DrawingCommands.GetSelectedCountPrefix() + "2", output);
            Assert.Contains(CadCommands.DrawingCommands.GetSelectedCountZeroText(), output);
        }

        [Fact]
        public void EdgeLayerStatesAreRenamedAndDeleted()
        {
            string name = Edges.GetColorLinetypeKeyword();
            Database db = TestDrawing.Open("LAYERSTATE name=" + name + " mask=0\n");
            Edges.RenameLayerStateIfUnused();
            Assert.False(db.LayerStateManager.HasLayerState(name));
            Assert.True(db.LayerStateManager.HasLayerState(CadSampleCommands.CadSampleCommands2.GetLinetypeLabelUtf8()));

            db = TestDrawing.Open("LAYERSTATE name=" + name + " mask=0\n");
            Edges.DeleteNamedLayerState();
            Assert.False(db.LayerStateManager.HasLayerState(name));
        }

        [Fact]
        public void ColumnSamplesDrawHatchOffsetPolylineAndLeaderButEraseTheShownPolyline()
        {
            string output = Run(
                "call CadDrawingSamples2.CadDrawingTools5.RunHatchSample\n" +
                "call CadDrawingSamples2.CadDrawingTools5.AddOffsetPolylines\n" +
                "call CadDrawingSamples2.CadDrawingTools5.RunTextCommand\n" +
                "call CadDrawingSamples2.CadDrawingTools5.DrawPolylineDemo\nDUMP\n");

            Assert.DoesNotContain("Error:", output);
            Assert.Single(HostRun.Lines(output, "HATCH "));
            Assert.Equal(2, HostRun.Lines(output, "LWPOLYLINE ").Length);
            Assert.Single(HostRun.Lines(output, "LEADER "));
            Assert.EndsWith("text=" + Columns.GetGreeting(), Assert.Single(HostRun.Lines(output, "MTEXT ")).TrimEnd('\r'));
            Assert.Contains(Columns.GetNoticePart1(), output);
        }

        [Fact]
        public void ColumnDimensionsAreAdded()
        {
            string output = Run(
                "call CadDrawingSamples2.CadDrawingTools5.RunRadiusWrapper\n" +
                "call CadDrawingSamples2.CadDrawingTools5.RunDimensionWrapper\nDUMP\n");

            Assert.Equal(2, HostRun.Lines(output, "DIMENSION ").Select(l => l.Split(' ').First(w => w.StartsWith("kind="))).Distinct().Count());
        }

        [Fact]
        public void ColumnFilterCountsLargeCirclesAndAnEmptyPickShowsItsMessage()
        {
            string output = Run(
                "call CadDrawingSamples2.CadDrawingTools5.RunFilterSample\nall\n" +
                "call CadDrawingSamples2.CadDrawingTools5.SelectByFilter\nwindow 900,900 950,950\n",
                TwoCirclesAndALine + "CIRCLE layer=0 center=500,5,0 radius=300\n");

            Assert.Contains(Columns.GetObjectsSelectedPrompt() + "1", output);
            Assert.Contains(Columns.GetZeroSelectionMessage(), output);
        }

        [Fact]
        public void ColumnPickfirstReportCountsTheNewPickAndAnEmptyPickShowsZero()
        {
            string output = Run(
                "call CadDrawingSamples2.CadDrawingTools5.SelectImpliedAndReport\nall\n" +
                "call CadDrawingSamples2.CadDrawingTools5.SelectImpliedAndReport\nwindow 900,900 950,950\n",
                TwoCirclesAndALine);

            Assert.Contains("3 found\n" + Columns.GetSelectedCountUtf7Message() + "3\n", output);
            Assert.Contains("0 found\n" + Columns.GetZeroSelectionMessage() + "\n", output);
        }

        [Fact]
        public void ColumnDistancePromptShowsTheDistanceAndNothingWhenCancelled()
        {
            string output = Run(
                "call CadDrawingSamples2.CadDrawingTools5.RunAuxiliaryCommand\n12.5\n" +
                "call CadDrawingSamples2.CadDrawingTools5.RunAuxiliaryCommand\n\n");

            Assert.Contains("k42342" + "12.5", output);
            Assert.Single(output.Split('\n'), line => line.StartsWith("k42342"));
        }

        [Fact]
        public void ColumnLayersAreLockedHiddenAndCloned()
        {
            Database db = TestDrawing.Open("LAYER name=0 color=7 off=1\n");

            Columns.ExecuteLayerSetup();
            Columns.CreateHiddenLayerCircle();
            Columns.CloneLayer();

            Assert.True(TestDrawing.Layer(db, Columns.GetAsciiCode()).IsLocked);
            Assert.True(TestDrawing.Layer(db, Columns.GetAbcUnicode()).IsOff);
            Assert.True(TestDrawing.Layer(db, "k42532").IsOff);
        }

        [Fact]
        public void ColumnTextStyleGetsTheNewTypefaceAndLayerStateIsDeleted()
        {
            Database db = TestDrawing.Open("LAYERSTATE name=" + Columns.GetLayerTypeName() + " mask=0\n");

            Columns.RunStep02();
            Columns.RunStep13();

            string saved = Path.Combine(Path.GetTempPath(), "samples18-saved.dwg");
            db.SaveAs(saved, DwgVersion.Current);
            Assert.Contains(" font=" + Columns.GetFontName() + ";", File.ReadAllText(saved));
            Assert.False(db.LayerStateManager.HasLayerState(Columns.GetLayerTypeName()));
        }

        [Fact]
        public void ColumnRemoveAtVariantsDropOneEdgeAndKeepTheRest()
        {
            var edges = new[] { 1.0, 2.0, 3.0 }.Select(x => new Edges(new Point2d(x, 0), new Point2d(x, 5))).ToArray();
            var removals = new System.Action<Columns, int>[]
            {
                (c, i) => c.RemoveEntryAt(i), (c, i) => c.RemoveEntriesFrom(i), (c, i) => c.RemovePointsFrom(i),
                (c, i) => c.RemovePointsAt(i), (c, i) => c.RemoveRange(i), (c, i) => c.RemoveVertexRange(i),
            };
            foreach (var remove in removals)
            {
                var column = new Columns(edges, 0, 2);
                remove(column, 1);
                Assert.Equal(1, column.LastIndex);
                Assert.Equal(new[] { 1.0, 3.0 }, column.lZwRcArvcem.Select(e => e.X));
            }
        }

        [Fact]
        public void RowSamplesDrawHatchedCircleSolidsOffsetPolylineAndTexts()
        {
            string output = Run(
                "call AutoCadSamples2.DrawingSamples2.DrawCircleWithHatch\n" +
                "call AutoCadSamples2.DrawingSamples2.DrawSolids\n" +
                "call AutoCadSamples2.DrawingSamples2.RunFinalCommand\n" +
                "call AutoCadSamples2.DrawingSamples2.DrawMText\n" +
                "call AutoCadSamples2.DrawingSamples2.AddTextEntity\nDUMP\n");

            Assert.DoesNotContain("Error:", output);
            Assert.Single(HostRun.Lines(output, "HATCH "));
            Assert.Equal(2, HostRun.Lines(output, "SOLID ").Length);
            Assert.Equal(2, HostRun.Lines(output, "LWPOLYLINE ").Length);
            Assert.EndsWith("text=" + Rows.GetMTextSampleString(), Assert.Single(HostRun.Lines(output, "MTEXT ")).TrimEnd('\r'));
            Assert.EndsWith("text=" + Rows.GetHelloWorldText2(), Assert.Single(HostRun.Lines(output, "TEXT ")).TrimEnd('\r'));
        }

        [Fact]
        public void RowTextFilterCountsTextsAndMTextsAndAnEmptyPickShowsItsMessage()
        {
            string output = Run(
                "call AutoCadSamples2.DrawingSamples2.CountTextEntities\nall\n" +
                "call AutoCadSamples2.DrawingSamples2.CountTextEntities\nwindow 900,900 950,950\n",
                TwoCirclesAndALine + "TEXT layer=0 position=1,1,0 height=2.5 text=A1\nMTEXT layer=0 location=5,5,0 height=2.5 width=10 text=B2\n");

            Assert.Contains(Columns.GetSelectedObjectsPrefix() + "2", output);
            Assert.Contains(Rows.GetNoSelectionMessage(), output);
        }

        [Fact]
        public void RowLineGoesIntoTheSpaceTheKeywordNames()
        {
            string output = Run(
                "call AutoCadSamples2.DrawingSamples2.PromptKeywordAndAddLine\nPaper\n" +
                "call AutoCadSamples2.DrawingSamples2.RunPromptCommand\nModel\nDUMP\n");

            Assert.Single(HostRun.Lines(output, "LINE "));
        }

        [Fact]
        public void RowLayersAreMadeCurrentFrozenByPrefixAndHidden()
        {
            string door = DrawingTools2.CadDemoCommands.GetLayerPrefix();
            Database db = TestDrawing.Open(
                "LAYER name=" + Rows.GetUtf7ByteLabelCenter() + " color=1\nLAYER name=" + door + "1 color=7\n" +
                "LAYER name=" + door + "2 color=7\nHEADER clayer=" + door + "2\n");

            Rows.FreezeLayersStartingWith();
            Assert.True(TestDrawing.Layer(db, door + "1").IsFrozen);
            Assert.False(TestDrawing.Layer(db, door + "2").IsFrozen);

            Rows.SetCurrentLayerByName();
            Rows.DrawCircleOnHiddenLayer();
            Assert.Equal(TestDrawing.Layer(db, Rows.GetUtf7ByteLabelCenter()).ObjectId, db.Clayer);
            Assert.True(TestDrawing.Layer(db, Rows.GetAbcText()).IsOff);
        }

        [Fact]
        public void RowCurrentLinetypeGetsItsDescription()
        {
            Database db = TestDrawing.Open("");

            Rows.SetLinetypeDescription2();

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                Assert.Equal(Rows.GetExteriorWallText(), ((LinetypeTableRecord)tr.GetObject(db.Celtype, OpenMode.ForRead)).AsciiDescription);
            }
        }
    }
}
