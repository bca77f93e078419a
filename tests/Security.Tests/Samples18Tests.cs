using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;
using Edges = AnnotationDemo.EntityDrawingDemo;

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
            string drawing = Path.Combine(Path.GetTempPath(), "samples18.dwg");
            File.WriteAllText(drawing, drawingText);
            return HostRun.Run(input, drawing, HostRun.Plugin002);
        }

        private static string[] Lines(string output, string prefix)
        {
            return output.Split('\n').Where(l => l.StartsWith(prefix)).ToArray();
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
            string handle = Assert.Single(Lines(output, "MTEXT ")).Split(' ')[1].Substring("handle=".Length);
            Assert.EndsWith(" annotation=" + handle, Assert.Single(Lines(output, "LEADER ")).TrimEnd('\r'));
            Assert.Single(Lines(output, "TEXT "));
            Assert.Equal(2, Lines(output, "CIRCLE ").Length);
            Assert.Single(Lines(output, "ARC "));
            Assert.Contains(" loops=", Assert.Single(Lines(output, "HATCH ")));
        }

        [Fact]
        public void EdgeNestedTransactionsUndoOnlyTheInnermostColourOnNo()
        {
            string output = Run("call AnnotationDemo.EntityDrawingDemo.StartCircleAndLineCommand\nNo\nDUMP\n");

            Assert.Contains(" color=56 ", Assert.Single(Lines(output, "CIRCLE ")));
            Assert.Contains(" color=242 ", Assert.Single(Lines(output, "LINE ")));
        }

        [Fact]
        public void EdgeLineGoesIntoTheSpaceTheKeywordNames()
        {
            string output = Run(
                "call AnnotationDemo.EntityDrawingDemo.AddLineToChosenSpace\nPaper\n" +
                "call AnnotationDemo.EntityDrawingDemo.RunOriginLineCommand\nModel\nDUMP\n");

            Assert.Equal("LINE handle=13 layer=0 start=2,5,0 end=10,7,0", Assert.Single(Lines(output, "LINE ")).TrimEnd('\r'));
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
            Database db = OpenDrawing("LAYERSTATE name=" + name + " mask=0\n");
            Edges.RenameLayerStateIfUnused();
            Assert.False(db.LayerStateManager.HasLayerState(name));
            Assert.True(db.LayerStateManager.HasLayerState(CadSampleCommands.CadSampleCommands2.GetLinetypeLabelUtf8()));

            db = OpenDrawing("LAYERSTATE name=" + name + " mask=0\n");
            Edges.DeleteNamedLayerState();
            Assert.False(db.LayerStateManager.HasLayerState(name));
        }

        /// <summary>Opens a drawing in this process, for the tables the host's listing does not show.</summary>
        private static Database OpenDrawing(string drawingText)
        {
            StandInHost.Reset();
            string drawing = Path.Combine(Path.GetTempPath(), "samples18-tables.dwg");
            File.WriteAllText(drawing, drawingText);
            StandInHost.OpenDrawing(drawing);
            return Application.DocumentManager.MdiActiveDocument.Database;
        }
    }
}
