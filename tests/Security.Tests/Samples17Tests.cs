using System.IO;
using System.Linq;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The sample library classes CadSampleCommands.CadSampleCommands2 and
    /// AutoCadSamples.AnnotationCommands (002): no static constructor guards them, so each public
    /// call runs on a drawing made for it; the licence check of CadSampleCommands2 ends in the
    /// 002 engine's refusal.
    /// </summary>
    public class Samples17Tests
    {
        private const string Samples2 = "call CadSampleCommands.CadSampleCommands2.";

        private static string Run(string drawingText, params string[] lines)
        {
            string drawing = Path.Combine(Path.GetTempPath(), "samples17-" + System.Guid.NewGuid().ToString("N") + ".dwg");
            File.WriteAllText(drawing, drawingText);
            try
            {
                return HostRun.Run(string.Join("\n", lines) + "\n", drawing, HostRun.Plugin002);
            }
            finally
            {
                File.Delete(drawing);
            }
        }

        private static string[] Lines(string output, string type) =>
            output.Split('\n').Where(l => l.StartsWith(type + " ")).ToArray();

        private const string OneLine = "LINE layer=0 start=0,0,0 end=10,0,0\n";

        [Fact]
        public void NestedTransactionDemoCountsLevelsAndKeepsItsEntitiesWhenTheInnermostIsAborted()
        {
            string output = Run(OneLine, Samples2 + "DemoNestedTransactions", "No", "DUMP");

            Assert.DoesNotContain("Error:", output);
            Assert.Contains("Number of active transactions: 3", output);
            Assert.Contains("Keep changes [Yes/No] <Yes>: No", output);
            Assert.Single(Lines(output, "CIRCLE"), l => l.Contains("center=5,5,0 radius=3"));
            Assert.Single(Lines(output, "LINE"), l => l.Contains("start=2,5,0 end=10,7,0"));
        }

        [Fact]
        public void TwoSolidsAreAddedToModelSpace()
        {
            string output = Run(OneLine, Samples2 + "AddTwoSolids", "DUMP");

            Assert.Equal(2, Lines(output, "SOLID").Length);
        }

        [Fact]
        public void AngularDimensionIsAddedWithTheCurrentStyle()
        {
            string output = Run(OneLine, Samples2 + "AddAngularDimension", "DUMP");

            Assert.Contains("kind=LineAngularDimension2 style=Standard", Assert.Single(Lines(output, "DIMENSION")));
        }

        [Fact]
        public void LeaderIsAttachedToItsNewMText()
        {
            string output = Run(OneLine, Samples2 + "AddAnnotationWithLeader", "DUMP");

            string mtext = Assert.Single(Lines(output, "MTEXT"));
            string handle = mtext.Split(' ')[1].Substring("handle=".Length);
            Assert.Contains("annotation=" + handle, Assert.Single(Lines(output, "LEADER")));
        }

        [Fact]
        public void ClonedLayerZeroIsListedUnderItsNewName()
        {
            string output = Run("LAYER name=Walls color=1 linetype=Continuous off=0 frozen=0 locked=0\n" + OneLine,
                Samples2 + "CloneLayerRecord2", Samples2 + "ListLayerNames");

            Assert.DoesNotContain("Error:", output);
            Assert.Contains("The layers in this drawing are: k368280k36828Wallsk36828k42532", output);
        }

        [Fact]
        public void CrossingWindowCountsTheEntitiesItCrosses()
        {
            string output = Run("CIRCLE layer=0 center=180,50,0 radius=5\nLINE layer=0 start=150,40,0 end=175,60,0\nLINE layer=0 start=0,0,0 end=1,0,0\n",
                Samples2 + "ShowCrossingSelectionCount");

            Assert.Contains("Number of objects selected: 2", output);
        }

        [Fact]
        public void FilteredSelectionWithNoMatchShowsTheZeroCount()
        {
            string output = Run(OneLine, Samples2 + "CountFilteredSelection", "all");

            Assert.DoesNotContain("Invalid selection filter", output);
            Assert.Contains("0 found", output);
            Assert.Contains("Number of objects selected: 0", output);
        }

        [Fact]
        public void PromptedDistanceIsReported()
        {
            string output = Run(OneLine, Samples2 + "ShowPromptedDistance", "7.5");

            Assert.Contains("ok 7.5", output);
        }

        [Fact]
        public void AngleBetweenTheTwoPointsIsReported()
        {
            string output = Run(OneLine, Samples2 + "ShowAngleBetweenPoints2");

            Assert.Contains("k801083.949", output);
        }

        [Fact]
        public void ModelSpaceObjectsAreListedWithTheirHandles()
        {
            string output = Run(OneLine, Samples2 + "ListModelSpaceObjects");

            Assert.Contains("HANDLE found: 12", output);
        }

        [Fact]
        public void CirclesAreCopiedIntoANewDocumentThatBecomesCurrent()
        {
            string output = Run(OneLine, Samples2 + "CopyCirclesToNewDocument2", "DUMP");

            Assert.DoesNotContain("Error:", output);
            Assert.Empty(Lines(output, "LINE"));
            Assert.Contains("center=154.167,7.77,230.178 radius=100.18", output);
            Assert.Equal(2, Lines(output, "CIRCLE").Length);
        }

        [Fact]
        public void LicenceCheckIsRefusedAndNoTrialIsActive()
        {
            string output = Run(OneLine, Samples2 + "RunLicenseCheck", Samples2 + "HasPendingChanges");

            Assert.Contains("Error: System.ComponentModel.LicenseException: ", output);
            Assert.Contains("HasPendingChanges\nFalse", output);
        }
    }
}
