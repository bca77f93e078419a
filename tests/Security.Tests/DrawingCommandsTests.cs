using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// 002's DrawingCommands slices (root, MagicTable13, PleoTi06ouGjxHuxGn, CadDrawingCommands,
    /// DrawingTools, CadCommands): one public call per purpose, run from the host on a drawing
    /// made for it. A call that reaches the MagicTable13 slice ends in the licence engine's refusal.
    /// </summary>
    public class DrawingCommandsTests
    {
        private const string Shapes =
            "LINE layer=0 start=0,0,0 end=10,0,0\n" +
            "CIRCLE layer=0 center=5,5,0 radius=2\n" +
            "CIRCLE layer=0 center=20,5,0 radius=1\n";

        private static string Run(string input, string drawingText = "")
        {
            return HostRun.RunOnDrawing(drawingText, input, HostRun.Plugin002);
        }

        [Fact]
        public void AddTextEntityPutsObliqueTextInModelSpace()
        {
            string output = Run("call CadCommands.DrawingCommands.AddTextEntity\nDUMP\n");

            string text = Assert.Single(HostRun.Lines(output, "TEXT "));
            Assert.Contains("position=42.206,2.6,8.29 height=122.82 oblique=32.709", text);
        }

        [Fact]
        public void LabelRowsGetOneMarkerEachAndLeftCenterRightModes()
        {
            string output = Run("call DrawingTools.DrawingCommands.AddLabelRowsWithPoints\nDUMP\n");

            string[] texts = HostRun.Lines(output, "TEXT ");
            Assert.Equal(3, texts.Length);
            Assert.DoesNotContain("mode=", texts[0]);
            Assert.Contains("mode=1 ", texts[1]);
            Assert.Contains("mode=2 ", texts[2]);
            Assert.Equal(3, HostRun.Lines(output, "POINT ").Count(l => l.Contains("color=239")));
        }

        [Fact]
        public void CreateLayerAndCirclePutsCircleOnNewLayer()
        {
            string output = Run("call PleoTi06ouGjxHuxGn.DrawingCommands.CreateLayerAndCircle\nDUMP\n");

            Assert.Contains("layer=k71602 center=145.99,254.33,21.234 radius=207.7", Assert.Single(HostRun.Lines(output, "CIRCLE ")));
        }

        [Fact]
        public void AbortKeywordUndoesOnlyTheInnerTransaction()
        {
            // The first run answers the abort keyword, the second takes the default with Enter.
            string no = CadDrawingCommands.DrawingCommands.GetUtf32Prefix();
            string output = Run(
                "call PleoTi06ouGjxHuxGn.DrawingCommands.CreateCircleWithKeywords\n" + no + "\n" +
                "call PleoTi06ouGjxHuxGn.DrawingCommands.CreateCircleWithKeywords\n\nDUMP\n");

            string[] circles = HostRun.Lines(output, "CIRCLE ");
            Assert.Equal(2, circles.Length);
            Assert.Contains("color=252 ", circles[0]);
            Assert.Contains("color=197 ", circles[1]);
            Assert.Equal(2, HostRun.Lines(output, "LINE ").Length);
        }

        [Fact]
        public void FilteredSelectionCountsCirclesOnlyAndAnEmptyPickCountsNone()
        {
            string output = Run(
                "call CadCommands.DrawingCommands.CountFilteredSelection\nall\n" +
                "call CadCommands.DrawingCommands.CountFilteredSelection\nwindow 100,100 200,200\n", Shapes);

            Assert.Contains("2 found", output);
            Assert.Contains(CadCommands.DrawingCommands.GetSelectedCountPrefix() + "2", output);
            Assert.Contains(CadCommands.DrawingCommands.GetSelectedCountZeroText(), output);
        }

        [Fact]
        public void SelectionReportLeavesAnEmptyPickfirstSet()
        {
            string prefix = CadCommands.DrawingCommands.GetPickfirstSelectionPrefix();
            string output = Run(
                "call CadCommands.DrawingCommands.ReportSelectionCounts\nall\n" +
                "call CadCommands.DrawingCommands.ReportSelectionCounts\n\n", Shapes);

            Assert.Contains(CadCommands.DrawingCommands.GetSelectedCountPrefix() + "3", output);
            // The second run finds no pickfirst set, so it shows no pickfirst count.
            Assert.DoesNotContain(HostRun.Lines(output, prefix), l => l.Trim().Length > prefix.Trim().Length);
        }

        [Fact]
        public void PolylinePromptsEndInLicenceRefusalAndCancelEndsQuietly()
        {
            string output = Run(
                "call DrawingCommands.DrawPolylineAndShowArea\n0,0\n10,0\n10,5\n5,8\n0,5\n" +
                "call DrawingCommands.DrawPolylineAndShowArea\n\n");

            Assert.Single(HostRun.Lines(output, "Error: "));
            Assert.Contains("Error: System.ComponentModel.LicenseException: ", output);
        }

        [Fact]
        public void PickedPointsGiveTheAreaOfTheirClosedOutline()
        {
            string output = Run("call DrawingTools.DrawingCommands.CalculatePolylineArea\n0,0\n10,0\n10,5\n5,8\n0,5\nDUMP\n");

            Assert.DoesNotContain("Error:", output);
            // The area follows its label, a hidden key shown by its neutral name.
            Assert.Equal("k66030" + "65", Assert.Single(HostRun.Lines(output, "k66030")).Trim());
            Assert.Empty(HostRun.Lines(output, "LWPOLYLINE "));
        }

        [Fact]
        public void MagicTable13SliceIsGuardedByTheLicenceEngine()
        {
            string output = Run("call MagicTable13.DrawingCommands.AddLayerWithCircle\nDUMP\n", Shapes);

            Assert.Contains("Error: System.ComponentModel.LicenseException: ", output);
            Assert.Equal(2, HostRun.Lines(output, "CIRCLE ").Length);
        }

        [Fact]
        public void DeleteNamedViewErasesTheViewItLooksFor()
        {
            string name = CadDrawingCommands.DrawingCommands.GetViewNameUtf8();
            TestDrawing.Open("VIEW name=" + name + " center=5,5 width=10 height=10 target=0,0,0 direction=0,0,1 twist=0\n");
            CadDrawingCommands.DrawingCommands.DeleteNamedView();

            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                Assert.False(((ViewTable)tr.GetObject(db.ViewTableId, OpenMode.ForRead)).Has(name));
            }
        }

        [Fact]
        public void DeleteNamedLayerStateRemovesIt()
        {
            string name = DrawingTools.DrawingCommands.GetColorLinetypeName();
            TestDrawing.Open("LAYERSTATE name=" + name + " mask=0\n");
            PleoTi06ouGjxHuxGn.DrawingCommands.DeleteNamedLayerState();

            Assert.False(Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager.HasLayerState(name));
        }
    }
}
