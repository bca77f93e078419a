using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;
using Builder = CadDrawingTools4.CadEntityBuilder;
using Samples = CadSamples.DrawingSamples;
using Utilities = CadUtilities.DrawingCommands;

namespace Security.Tests
{
    /// <summary>
    /// 001's sample library. The unguarded classes (CadDrawingTools4.CadEntityBuilder,
    /// CadUtilities.DrawingCommands, CadSamples.DrawingSamples, CadDrawingTools5.CadCommands): one
    /// public call per purpose and class, run from the host on a drawing made for it; the tables the
    /// host's listing does not show are read in this process. The guarded classes end in the 001
    /// licence engine's refusal. The sample routines of CadToolsForm, OptionsForm and DrawingHelper
    /// are unguarded too.
    /// </summary>
    public class Samples12Tests
    {
        // FeatureGate's neutral text for the separator key the layer lists put before each name.
        private const string Separator = "k35108";

        /// <summary>
        /// A layer for the purge key, a layer Walls, the linetype and the layer state the
        /// routines name (their getters give the names), one line and one circle.
        /// </summary>
        private static string Drawing =>
            "LTYPE name=" + Utilities.GetCenterName() + "\n" +
            "LAYER name=k71001 color=7\n" +
            "LAYER name=Walls color=5\n" +
            "LAYERSTATE name=" + Builder.GetLayerStateName() + " mask=" + (int)(LayerStateMasks.Color | LayerStateMasks.LineType) + "\n" +
            "LAYERSTATEITEM state=" + Builder.GetLayerStateName() + " layer=Walls off=0 frozen=0 locked=0 color=1 linetype=" + Utilities.GetCenterName() + "\n" +
            "LINE layer=0 start=150,80,0 end=170,120,0\n" +
            "CIRCLE layer=Walls center=5,5,0 radius=2\n";

        private static string Run(string drawingText, params string[] lines)
        {
            return HostRun.RunOnDrawing(drawingText, string.Join("\n", lines) + "\n", HostRun.Plugin001);
        }

        private static string[] Lines(string output, string type) => HostRun.Lines(output, type + " ");

        [Fact]
        public void EntitiesOfEachKindAreDrawn()
        {
            string output = Run("",
                "call CadDrawingTools4.CadEntityBuilder.AddPolylineToModelSpace",
                "call CadUtilities.DrawingCommands.AddHatchedShapes",
                "call CadUtilities.DrawingCommands.AddPointEntity",
                "call CadSamples.DrawingSamples.AddExplodedPolyline",
                "call CadDrawingTools5.CadCommands.DrawSpline",
                "DUMP");

            Assert.DoesNotContain("Error:", output);
            // The three vertices go in in their order, each with its bulge.
            Assert.Contains("points=228.6,136.191;217.44,193.199;99.216,88.247 bulges=14.191;191.62;215.104", Lines(output, "LWPOLYLINE").Single());
            Assert.Single(Lines(output, "HATCH"));
            Assert.Single(Lines(output, "POINT"));
            // The hatch boundary has one arc; the six-vertex polyline explodes into five segments,
            // all arcs as every vertex has a bulge.
            Assert.Equal(1 + 5, Lines(output, "ARC").Length);
            Assert.Single(Lines(output, "SPLINE"));
        }

        [Fact]
        public void DimensionsAndFeatureControlFramesAreAdded()
        {
            string output = Run("",
                "call CadDrawingTools4.CadEntityBuilder.CreateArcDimension",
                "call CadUtilities.DrawingCommands.AddAlignedDimension",
                "call CadSamples.DrawingSamples.AddOrdinateDimension",
                "call CadSamples.DrawingSamples.AddOriginFeatureFrame",
                "DUMP");

            string[] dimensions = Lines(output, "DIMENSION");
            Assert.Equal(3, dimensions.Length);
            Assert.Contains("kind=ArcDimension", dimensions[0]);
            Assert.Contains("kind=AlignedDimension", dimensions[1]);
            Assert.Contains("kind=OrdinateDimension", dimensions[2]);
            Assert.Contains("location=5,5,0", Lines(output, "TOLERANCE").Single());
        }

        [Fact]
        public void LayersArePurgedClonedCreatedAndTheCurrentLinetypeIsSet()
        {
            string output = Run(Drawing,
                "call CadDrawingTools4.CadEntityBuilder.PurgeLayerByName",
                "call CadDrawingTools4.CadEntityBuilder.CloneLayerRecord",
                "call CadUtilities.DrawingCommands.ListLayerNames",
                "call CadSamples.DrawingSamples.CreateLayerAndCircle",
                "call CadUtilities.DrawingCommands.SetCurrentLinetype",
                "call CadUtilities.DrawingCommands.DrawDisplacedCircle",
                "DUMP");

            Assert.DoesNotContain("Error:", output);
            string list = output.Split('\n').Single(l => l.StartsWith(Utilities.GetLayerListLabel()));
            // The unused layer of the purge key is gone; the clone of layer 0 is there.
            Assert.DoesNotContain(Separator + "k71001", list);
            Assert.Contains(Separator + "Walls" + Separator + "k42104", list);
            string[] circles = Lines(output, "CIRCLE");
            Assert.Contains(" layer=" + Samples.GetAbcText() + " ", circles[1]);
            Assert.Contains(" linetype=" + Utilities.GetCenterName() + " ", circles[2]);
        }

        [Fact]
        public void LabelColumnsAreDrawnWithPointMarkersAndSetThePointMode()
        {
            string output = Run("",
                "call CadDrawingTools5.CadCommands.DrawLabelColumn",
                "call CadSamples.DrawingSamples.AddTextAndPoints",
                "DUMP");

            Assert.DoesNotContain("Error:", output);
            // Three labels a routine, each with a point marker.
            Assert.Equal(6, Lines(output, "TEXT").Length);
            Assert.Equal(6, Lines(output, "POINT").Length);

            Database db = TestDrawing.Open("");
            CadDrawingTools5.CadCommands.DrawLabelColumn();
            Assert.Equal(67, db.Pdmode);
            Samples.AddTextAndPoints();
            Assert.Equal(234, db.Pdmode);
        }

        [Fact]
        public void LayerStatesAreListedDeletedAndRestored()
        {
            string output = Run(Drawing,
                "call CadSamples.DrawingSamples.ShowLayerStateNames",
                "call CadUtilities.DrawingCommands.DeleteLayerStateA",
                "call CadSamples.DrawingSamples.ShowLayerStateNames");

            string[] lists = output.Split('\n').Where(l => l.StartsWith(Samples.GetLayerStateMessage())).ToArray();
            Assert.Equal(Samples.GetLayerStateMessage() + Separator + Builder.GetLayerStateName(), lists[0]);
            Assert.Equal(Samples.GetLayerStateMessage(), lists[1]);

            Database db = TestDrawing.Open(Drawing);
            Builder.RestoreSavedLayerState();
            Assert.Contains("LAYER name=Walls color=1 linetype=" + Utilities.GetCenterName() + " ", Saved(db));
        }

        [Fact]
        public void CurrentTextStyleGetsItsFontFilesAndFace()
        {
            Database db = TestDrawing.Open("");

            Builder.SetTextStyleFiles();
            Builder.ReplaceTextStyleFont();

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                TextStyleTableRecord style = (TextStyleTableRecord)tr.GetObject(db.Textstyle, OpenMode.ForRead);
                Assert.Equal(CadDrawingTools2.CadToolsForm.GetFontFilePath(), style.FileName);
                Assert.Equal(CadDrawingTools2.CadToolsForm.GetBigFontFileName(), style.BigFontFileName);
            }
            Assert.Contains(" font=" + Builder.GetFontFaceName() + ";", Saved(db));
        }

        [Fact]
        public void SelectionsAreCountedRecolouredOrReportedEmpty()
        {
            string output = Run(Drawing,
                "call CadSamples.DrawingSamples.SelectCrossingAndReport",
                "call CadDrawingTools5.CadCommands.CountSelectedObjects", "all", "",
                "call CadUtilities.DrawingCommands.CountSelectedEntitiesC", "all",
                "call CadDrawingTools4.CadEntityBuilder.RecolorSelectedEntities", "window 140,70 180,130",
                "call CadDrawingTools4.CadEntityBuilder.RecolorSelectedEntities", "",
                "DUMP");

            // Only the line lies in the crossing window; the second prompt is cancelled.
            Assert.Contains(Samples.GetEncodedMessage() + "1", output);
            Assert.Contains(CadDrawingTools5.CadCommands.GetUtf32Prefix() + "2", output);
            // No entity carries the filter's xdata, so the filtered count reports an empty pick.
            Assert.Contains("k71112", output);
            Assert.Contains(" color=170 ", Lines(output, "LINE").Single());
            Assert.DoesNotContain(" color=", Lines(output, "CIRCLE").Single());
        }

        [Fact]
        public void FormAndBatchClassesDrawTheirPolylinesAndCountOrReportEmpty()
        {
            string output = Run(Drawing,
                "call AutoCadTools.DrawingHelper.ShowSelectionCount2",
                "call CadDrawingTools2.CadToolsForm.CountSelectedColorEntities", "all",
                "call CadDrawingTools2.CadToolsForm.CountSelectedColorEntities", "",
                "call CadDrawingTools2.CadToolsForm.AddRotatedPolygonToModelSpace",
                "call AutoCadTools2.OptionsForm.CreatePolylineExplodedIntoBlock",
                "DUMP");

            Assert.DoesNotContain("Error:", output);
            // Six vertices, closed; the open six-vertex polyline explodes into five arcs.
            string polygon = Lines(output, "LWPOLYLINE").Single();
            Assert.Contains(" closed=1 ", polygon);
            Assert.Equal(6, Regex.Match(polygon, " points=([^ ]*)").Groups[1].Value.Split(';').Length);
            Assert.Equal(5, Lines(output, "ARC").Length);
            // The type filter passes the one circle; an empty window and an empty pick report 0.
            Assert.Contains(CadDrawingTools2.CadToolsForm.GetSelectionPromptTextFull() + "1", output);
            Assert.Equal(2, output.Split('\n').Count(l => l == CadDrawingTools2.CadToolsForm.GetSelectionErrorText()));
        }

        [Fact]
        public void PromptedDistanceIsShownAndTheInnermostTransactionFollowsTheKeyword()
        {
            string output = Run("",
                "call CadUtilities.DrawingCommands.ShowDistanceResult", "7.5",
                "call CadDrawingTools4.CadEntityBuilder.DrawCircleAndLineWithPrompt", Builder.GetYesKeyword(),
                "call CadDrawingTools4.CadEntityBuilder.DrawCircleAndLines", "",
                "DUMP");

            Assert.Contains("k42162" + "7.5", output);
            string[] circles = Lines(output, "CIRCLE");
            // The abort keyword undoes only the innermost colour; the default keeps it.
            Assert.Contains(" color=50 ", circles[0]);
            Assert.Contains(" color=138 ", circles[1]);
            Assert.Equal(2, Lines(output, "LINE").Length);
        }

        [Fact]
        public void CancelledSpacePromptAddsNoLine()
        {
            string output = Run("",
                "call CadDrawingTools2.CadToolsForm.AddLineToChosenSpace", "",
                "call CadDrawingTools2.CadToolsForm.PromptLineInSpace", "",
                "call CadDrawingTools2.CadToolsForm.AddLineToChosenSpace", CadDrawingTools2.CadToolsForm.GetModelKeywordText(),
                "DUMP");

            Assert.DoesNotContain("Error:", output);
            // Only the answered prompt draws its line; a cancel adds nothing to any space.
            Assert.Single(Lines(output, "LINE"));
        }

        [Fact]
        public void CirclesAreCopiedIntoANewDrawingThatBecomesCurrent()
        {
            string output = Run(Drawing, "call CadSamples.DrawingSamples.CopyCirclesToNewDrawing", "DUMP");

            Assert.DoesNotContain("Error:", output);
            Assert.Equal(2, Lines(output, "CIRCLE").Length);
            Assert.Empty(Lines(output, "LINE"));
        }

        [Fact]
        public void NewLayerGetsTheLinetypeTheDrawingHas()
        {
            // The layer is new, so it is still open for write when its linetype is set.
            foreach (System.Action routine in new System.Action[] { Samples.CreateLayerWithLinetype, Samples.RunLayerSetup })
            {
                Database db = TestDrawing.Open("LTYPE name=" + Samples.GetUtf8CenterText() + "\n");
                routine();
                Assert.Contains("LAYER name=" + Samples.GetAbcText() + " color=7 linetype=" + Samples.GetUtf8CenterText() + " ", Saved(db));
            }
        }

        [Fact]
        public void GuardedClassesEndInTheLicenceRefusalAndLeaveTheDrawing()
        {
            string output = Run(Drawing,
                "call CadDrawingTools.CadSampleCommands.PurgeNamedLayer",
                "call CadDrawingTools3.PointXComparer.EnsureLayerStateSaved",
                "call CadDrawingSamples.DrawingSamples.FreezeLayersByPrefix",
                "DUMP");

            Assert.Equal(3, output.Split('\n').Count(l => l.StartsWith("Error: System.ComponentModel.LicenseException: k49040")));
            Assert.Single(Lines(output, "LINE"));
            Assert.Single(Lines(output, "CIRCLE"));
        }

        /// <summary>The drawing as the stand-in saves it, with its tables.</summary>
        private static string Saved(Database db)
        {
            string path = Path.Combine(Path.GetTempPath(), "samples12-saved.dwg");
            db.SaveAs(path, DwgVersion.Current);
            return File.ReadAllText(path);
        }
    }
}
