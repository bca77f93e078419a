using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;
using Demo = DrawingTools2.CadDemoCommands;

namespace Security.Tests
{
    /// <summary>
    /// The sample pieces of DrawingTools2.CadDemoCommands (002): one public call per purpose, run
    /// from the host on a drawing made for it; the layer table, which the host's listing does not
    /// show, is read in this process. CadDrawingTools.CadDrawingHelper, guarded by its static
    /// constructor, ends in the licence engine's refusal.
    /// </summary>
    public class Samples18bTests
    {
        private const string Demo18 = "call DrawingTools2.CadDemoCommands.";

        private const string OneLine = "LINE layer=0 start=0,0,0 end=10,0,0\n";

        private static string Run(string drawingText, params string[] lines)
        {
            return HostRun.RunOnDrawing(drawingText, string.Join("\n", lines) + "\n", HostRun.Plugin002);
        }

        private static string[] Lines(string output, string type) => HostRun.Lines(output, type + " ");

        [Fact]
        public void CircleIsAddedToModelSpace()
        {
            string output = Run(OneLine, Demo18 + "AddCircle", "DUMP");

            Assert.Contains("center=2.21,160.157,13.101 radius=105.78", Assert.Single(Lines(output, "CIRCLE")));
        }

        [Fact]
        public void PolylineGetsItsThreeVertices()
        {
            string output = Run(OneLine, Demo18 + "AddPolylineSample", "DUMP");

            Assert.DoesNotContain("Error:", output);
            Assert.Contains("points=34.97,196.255;44.202,192.11;73.127,145.144 ", Assert.Single(Lines(output, "LWPOLYLINE")));
        }

        [Fact]
        public void SplineGetsItsFirstControlPointMoved()
        {
            string output = Run(OneLine, Demo18 + "AddDemoSpline", "DUMP");

            Assert.DoesNotContain("Error:", output);
            Assert.Contains("controlpoints=159.117,61.136,233.12;", Assert.Single(Lines(output, "SPLINE")));
        }

        [Fact]
        public void TwoSolidsAreAdded()
        {
            string output = Run(OneLine, Demo18 + "AddSolids", "DUMP");

            Assert.Equal(2, Lines(output, "SOLID").Length);
        }

        [Fact]
        public void RotatedOrdinateAndRadialDimensionsAreAdded()
        {
            string output = Run(OneLine, Demo18 + "AddRotatedDimension", Demo18 + "AddOrdinateDimension", Demo18 + "AddRadialDimension", "DUMP");

            Assert.Equal(new[] { "kind=RotatedDimension", "kind=OrdinateDimension", "kind=RadialDimension" },
                Lines(output, "DIMENSION").Select(l => l.Split(' ').First(w => w.StartsWith("kind="))));
        }

        [Fact]
        public void CircleGoesOnItsLayerWhichIsSwitchedOff()
        {
            Database db = TestDrawing.Open(OneLine);

            Demo.AddHiddenLayerCircle();

            Assert.True(TestDrawing.Layer(db, Demo.GetAbbreviationUtf8()).IsOff);
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                BlockTableRecord ms = (BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                Assert.Contains(ms, id => (tr.GetObject(id, OpenMode.ForRead) as Circle)?.Layer == Demo.GetAbbreviationUtf8());
            }
        }

        [Fact]
        public void LayersByPrefixAreFrozenButNotTheCurrentOne()
        {
            string prefix = Demo.GetSceneLabel();
            Database db = TestDrawing.Open(
                "LAYER name=" + prefix + "1 color=7\nLAYER name=" + prefix + "2 color=7\nLAYER name=Wall color=7\n" +
                "HEADER clayer=" + prefix + "2\n");

            Demo.FreezeLayersByPrefix();

            Assert.True(TestDrawing.Layer(db, prefix + "1").IsFrozen);
            Assert.False(TestDrawing.Layer(db, prefix + "2").IsFrozen);
            Assert.False(TestDrawing.Layer(db, "Wall").IsFrozen);
        }

        [Fact]
        public void FilteredSelectionIsCountedAndAnEmptyPickShowsItsMessage()
        {
            string output = Run(
                "CIRCLE layer=0 color=233 ltscale=227 center=5,5,0 radius=2\nCIRCLE layer=0 color=233 center=9,5,0 radius=2\n" +
                "LINE layer=0 color=233 ltscale=227 start=0,0,0 end=10,0,0\n",
                Demo18 + "CountSelectedEntities", "all", Demo18 + "CountSelectedEntities", "window 100,100 200,200");

            Assert.Contains("1 found\n" + Demo.ReadEncodedMessageC() + "1\n", output);
            Assert.Contains("0 found\n" + Demo.GetEncodedErrorText() + "\n", output);
        }

        [Fact]
        public void PromptedDistanceIsShownAndACancelShowsNothing()
        {
            string output = Run(OneLine, Demo18 + "PromptDistance", "7.5", Demo18 + "PromptDistance", "");

            Assert.Contains("\nk423427.5\n", output);
            Assert.Single(output.Split('\n'), line => line.StartsWith("k42342"));
        }

        [Fact]
        public void LayerStateIsExportedToItsFile()
        {
            // The host runs in the temporary folder; with MONO_IOMAP the export folder the sample
            // names lies under it.
            string folder = Path.Combine(Path.GetTempPath(), "c:", "my documents");
            string file = Path.Combine(folder, Demo.GetLookupText() + Demo.GetPointCloudExtension());
            Directory.CreateDirectory(folder);
            File.Delete(file);

            string output = Run("LAYERSTATE name=" + Demo.GetLookupText() + " mask=0\n" + OneLine, Demo18 + "ExportLayerStateToFile");

            Assert.DoesNotContain("Error:", output);
            Assert.StartsWith("LAYERSTATE name=" + Demo.GetLookupText(), File.ReadAllText(file));
        }

        [Fact]
        public void TextItemSamplesEndInTheEnginesRefusalAndLeaveTheDrawing()
        {
            string output = Run(OneLine, "call CadDrawingTools.CadDrawingHelper.CreateDocumentWithCircle",
                "call CadDrawingTools.CadDrawingHelper.AddCircleWithLinetype", "DUMP");

            Assert.Equal(2, output.Split(new[] { "Error: System.ComponentModel.LicenseException: k48964" }, System.StringSplitOptions.None).Length - 1);
            Assert.Empty(Lines(output, "CIRCLE"));
            Assert.Single(Lines(output, "LINE"));
        }

        [Fact]
        public void LicenceCheckEndsInTheEnginesRefusal()
        {
            string output = Run(OneLine, Demo18 + "RunTextSetup", Demo18 + "RunTextSetup");

            Assert.Equal(2, output.Split(new[] { "Error: System.ComponentModel.LicenseException: k48964" }, System.StringSplitOptions.None).Length - 1);
        }
    }
}
