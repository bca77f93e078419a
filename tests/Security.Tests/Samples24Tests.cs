using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;
using Form = CadDrawingTools2.MainForm;

namespace Security.Tests
{
    /// <summary>
    /// The sample routines of CadDrawingTools2.MainForm (002), beside its polar line pattern
    /// dialog: one public call per purpose, run from the host on a drawing made for it; the
    /// layer table, which the host's listing does not show, is read in this process.
    /// </summary>
    public class Samples24Tests
    {
        private const string Form24 = "call CadDrawingTools2.MainForm.";

        private const string OneLine = "LINE layer=0 start=0,0,0 end=10,0,0\n";

        private static string Run(string drawingText, params string[] lines)
        {
            return HostRun.RunOnDrawing(drawingText, string.Join("\n", lines) + "\n", HostRun.Plugin002);
        }

        [Fact]
        public void PolylineGetsItsSixVerticesThenItsBulgeAndWidths()
        {
            string output = Run(OneLine, Form24 + "AddPolylineToModelSpace3", "DUMP");

            Assert.DoesNotContain("Error:", output);
            string polyline = Assert.Single(HostRun.Lines(output, "LWPOLYLINE "));
            Assert.Contains(" points=92.118,237.25;37.19,214.1;25.98,10.79;70.231,186.166;124.192,46.17;16.105,178.254 ", polyline);
            Assert.Contains(" bulges=184.235;77.65;57.41;-129.93;117.15;231.23 ", polyline);
            Assert.Contains(";169.167,209.114;", polyline);
        }

        [Fact]
        public void FilteredSelectionIsCountedAndAnEmptyPickShowsZero()
        {
            string output = Run(
                "MTEXT layer=0 location=2,8,0 height=2 width=10 text=A\nMTEXT layer=0 location=2,4,0 height=2 width=10 text=B\n" +
                "TEXT layer=0 position=1,1,0 height=2 text=C\n" + OneLine,
                Form24 + "CountSelectedEntities", "all", Form24 + "CountSelectedEntities", "window 100,100 200,200");

            Assert.Contains("3 found\n" + Form.GetSelectionCountPrefix() + "3\n", output);
            Assert.Contains("0 found\n" + Form.GetObjectsSelectedMessage() + "\n", output);
        }

        [Fact]
        public void PurgeErasesTheNamedLayerOnlyWhenUnused()
        {
            string name = Form.BuildAbcTextUtf7();
            Database db = TestDrawing.Open("LAYER name=" + name + " color=7\n" + OneLine);
            Form.PurgeLayerByName();
            Assert.Null(TestDrawing.Layer(db, name));

            db = TestDrawing.Open("LAYER name=" + name + " color=7\nLINE layer=" + name + " start=0,0,0 end=1,0,0\n");
            Form.PurgeLayerByName();
            Assert.NotNull(TestDrawing.Layer(db, name));
        }

        [Fact]
        public void NewLayerGetsTheLinetypeItFound()
        {
            string linetype = Form.BuildLabelUtf8();
            Database db = TestDrawing.Open("LTYPE name=" + linetype + " text=" + linetype + "\n" + OneLine);

            Form.CreateLayerWithLinetype();

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable layers = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                LayerTableRecord added = layers.Select(id => (LayerTableRecord)tr.GetObject(id, OpenMode.ForRead)).Single(l => l.Name != "0");
                Assert.Equal(linetype, ((LinetypeTableRecord)tr.GetObject(added.LinetypeObjectId, OpenMode.ForRead)).Name);
            }
        }

        [Fact]
        public void TypeFiltersCountTheCirclesOnly()
        {
            string scale = " color=194 ltscale=" + Form.GetNumericCodeText() + "\n";
            string output = Run("CIRCLE layer=0 center=5,5,0 radius=2\nCIRCLE layer=0 center=9,5,0 radius=1" + scale +
                "LINE layer=0 start=0,0,0 end=5,5,0" + scale + "TEXT layer=0 position=1,1,0 height=2 text=C\n",
                "call DrawingTools.DrawingCommands.CountSelectedEntities2", "all",
                "call MagicTable.Properties.Resources.CountSelectedByFilter", "all",
                "call MagicTable.Properties.Resources.ShowSelectionCount", "all",
                "call CadSampleCommands.CadSampleCommands2.CountFilteredSelection", "all");

            string[] lines = output.Split('\n');
            Assert.Equal(3, lines.Count(l => l == "2 found"));
            Assert.Single(lines, l => l == "1 found");
        }
    }
}
