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
            return HostRun.RunOnDrawing(drawingText, string.Join("\n", lines) + "\n", HostRun.Plugin002);
        }

        private static string[] Lines(string output, string type) => HostRun.Lines(output, type + " ");

        private const string OneLine = "LINE layer=0 start=0,0,0 end=10,0,0\n";

        [Fact]
        public void NestedTransactionDemoCountsLevelsAndKeepsItsEntitiesWhenTheInnermostIsAborted()
        {
            string output = Run(OneLine, Samples2 + "DemoNestedTransactions", "No", "DUMP");

            Assert.DoesNotContain("Error:", output);
            Assert.Contains("Number of active transactions: 3", output);
            Assert.Contains("Keep changes [Yes/No] <No>: No", output);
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
        public void CancelledDistancePromptShowsNoDistance()
        {
            string output = Run(OneLine, Samples2 + "ShowPromptedDistance2", "");

            Assert.Contains("Pick two points", output);
            Assert.DoesNotContain("Distance picked:", output);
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

        private const string Annotation = "call AutoCadSamples.AnnotationCommands.";

        [Fact]
        public void CircleAndItsCloneShareTheCentre()
        {
            string output = Run(OneLine, Annotation + "AddTwoCircles", "DUMP");

            string[] circles = Lines(output, "CIRCLE");
            Assert.Equal(2, circles.Length);
            Assert.All(circles, c => Assert.Contains("center=32.132,124.124,202.168", c));
        }

        [Fact]
        public void ScaledPolylinesGetTheirSixVerticesInOrder()
        {
            string output = Run(OneLine, Annotation + "DrawScaledPolyline", Annotation + "AddHexagonPolyline", "DUMP");

            Assert.DoesNotContain("Error:", output);
            string[] polylines = Lines(output, "LWPOLYLINE");
            Assert.Equal(2, polylines.Length);
            Assert.All(polylines, p => Assert.Equal(6, p.Split(new[] { " points=" }, System.StringSplitOptions.None)[1].Split(' ')[0].Split(';').Length));
        }

        [Fact]
        public void UnitPolylineIsScaledAboutItsBasePoint()
        {
            string output = Run(OneLine, Annotation + "DrawUnitPolyline", "DUMP");

            Assert.Contains("closed=1 points=2.5,3.125;2.5,3.625;3,3.625;3.5,3.625;4,4.125;4,3.125", Assert.Single(Lines(output, "LWPOLYLINE")));
        }

        [Fact]
        public void PointIsAddedAtItsPosition()
        {
            string output = Run(OneLine, Annotation + "AddPointToModelSpace", "DUMP");

            Assert.Contains("position=187.222,149.118,229.7", Assert.Single(Lines(output, "POINT")));
        }

        [Fact]
        public void MultilineTextIsAddedWithItsWidth()
        {
            string output = Run(OneLine, Annotation + "DrawMultilineText", "DUMP");

            Assert.Contains("location=113.54,169.194,208.18 width=141.219", Assert.Single(Lines(output, "MTEXT")));
        }

        [Fact]
        public void AnnotatedLeaderPointsAtItsText()
        {
            string output = Run(OneLine, Annotation + "DrawAnnotatedLeader", "DUMP");

            string handle = Assert.Single(Lines(output, "MTEXT")).Split(' ')[1].Substring("handle=".Length);
            Assert.Contains("arrow=1 annotation=" + handle, Assert.Single(Lines(output, "LEADER")));
        }

        [Fact]
        public void CircleGoesOnTheLayerItCreates()
        {
            string output = Run(OneLine, Annotation + "DrawCircleOnNewLayer", "DUMP");

            string circle = Assert.Single(Lines(output, "CIRCLE"));
            Assert.DoesNotContain("layer=0 ", circle);
            Assert.Contains("center=219.215,143.251,166.226", circle);
        }

        [Fact]
        public void FrozenPrefixLayersDropOutOfTheTextSelectionWhoseMarkersTheLicenceRefuses()
        {
            string output = Run("LAYER name=Door1 color=1 linetype=Continuous off=0 frozen=0 locked=0\n" +
                "TEXT layer=Door1 position=1,2,0 height=2.5 text=A1\nMTEXT layer=0 location=5,5,0 width=10 height=2 text=B2\nCIRCLE layer=0 center=5,5,0 radius=6\n",
                Annotation + "ScaleSelectedTexts", "all", Annotation + "FreezeLayersByPrefix", Annotation + "ScaleSelectedTexts", "all");

            Assert.DoesNotContain("Invalid selection filter", output);
            int first = output.IndexOf("2 found");
            Assert.True(first >= 0);
            Assert.True(output.IndexOf("1 found", first) > first);
            Assert.Equal(2, output.Split('\n').Count(l => l.StartsWith("Error: System.ComponentModel.LicenseException: ")));
        }

        [Fact]
        public void SavedLayerStatesAreListedAfterTheRename()
        {
            string output = Run("LAYERSTATE name=ColorLinetype mask=3\n" + OneLine,
                Samples2 + "RenameLayerState", Samples2 + "SaveLayerStateIfMissing2", Annotation + "ListLayerStates");

            Assert.DoesNotContain("Error:", output);
            Assert.DoesNotContain("k36828ColorLinetype", output);
            Assert.Contains("k36828OldColorLinetype", output);
            Assert.Equal(2, output.Split('\n').Single(l => l.Contains("k36828OldColorLinetype")).Split(new[] { "k36828" }, System.StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void CirclesAreClonedIntoTheNewDocument()
        {
            string output = Run(OneLine, Annotation + "CloneCirclesToNewDocument", "DUMP");

            Assert.Empty(Lines(output, "LINE"));
            Assert.Equal(2, Lines(output, "CIRCLE").Length);
        }

        [Fact]
        public void ExtendedDataSelectionWithNoMatchShowsTheZeroCount()
        {
            string output = Run(OneLine, Annotation + "CountSelectedEntities", "all");

            Assert.DoesNotContain("Invalid selection filter", output);
            Assert.Contains("0 found", output);
            Assert.Contains("Number of objects selected: 0", output);
        }

        private const string Resources = "call MagicTable.Properties.Resources.";

        [Fact]
        public void FrozenLayerDropsItsCircleOutOfTheTypeSelection()
        {
            string output = Run("LAYER name=ABC color=1 linetype=Continuous off=0 frozen=0 locked=0\nCIRCLE layer=ABC center=5,5,0 radius=2\n" + OneLine,
                Resources + "CountSelectedEntities", "all", Resources + "CreateAndFreezeLayer", Resources + "CountSelectedEntities", "all");

            int first = output.IndexOf("1 found");
            Assert.True(first >= 0);
            Assert.True(output.IndexOf("0 found", first) > first);
            Assert.Contains("Number of objects selected: 1", output);
        }

        [Fact]
        public void PickedPointsGiveTheAreaOfTheirClosedPolylineAndACancelEndsQuietly()
        {
            string output = Run(OneLine, Resources + "DrawPolylineFromPoints", "0,0", "10,0", "10,5", "5,8", "0,5",
                Resources + "DrawPolylineFromPoints", "0,0", "", "DUMP");

            Assert.DoesNotContain("Error:", output);
            Assert.Single(output.Split('\n'), l => l.EndsWith(" 65"));
            Assert.Empty(Lines(output, "LWPOLYLINE"));
        }

        [Fact]
        public void FilteredSelectionsCountOrShowTheZeroCount()
        {
            string output = Run(OneLine, Resources + "ShowFilteredSelectionCount", "all", Resources + "ShowSelectionCount", "all");

            Assert.DoesNotContain("Invalid selection filter", output);
            Assert.DoesNotContain("Error:", output);
            Assert.Equal(2, output.Split('\n').Count(l => l.EndsWith("Number of objects selected: 0")));
        }

        [Fact]
        public void PolylineIsDrawnWithItsSixVerticesAndItsOffset()
        {
            string output = Run(OneLine, Resources + "DrawOffsetPolyline", "DUMP");

            string[] polylines = Lines(output, "LWPOLYLINE");
            Assert.Equal(2, polylines.Length);
            Assert.Contains("points=160.144,17.33;49.114,51.234;136.139,64.36;192.165,205.4;231.238,24.243;133.9,133.224 ", polylines[0]);
        }

        [Fact]
        public void ArrowLeaderIsAdded()
        {
            string output = Run(OneLine, Resources + "AddLeaderWithArrow", "DUMP");

            Assert.Contains("arrow=1", Assert.Single(Lines(output, "LEADER")));
        }

        [Fact]
        public void NestedTransactionSampleCountsItsLevels()
        {
            string output = Run(OneLine, Resources + "DrawSampleGeometry", "No", "DUMP");

            Assert.DoesNotContain("Error:", output);
            Assert.Contains("[Yes/No] <No>: No", output);
            Assert.Single(Lines(output, "CIRCLE"));
            Assert.Equal(2, Lines(output, "LINE").Length);
        }

        [Fact]
        public void LayerNamesAreListed()
        {
            string output = Run("LAYER name=Walls color=1 linetype=Continuous off=0 frozen=0 locked=0\n" + OneLine, Resources + "ShowLayerNames");

            Assert.Contains("k368280k36828Walls", output);
        }

        [Fact]
        public void CurrentLinetypeIsTakenByTheNextText()
        {
            string output = Run("LTYPE name=ColorLinetype text=dash\n" + OneLine,
                Resources + "SetCurrentLinetypeFromName", Resources + "AddMTextToModelSpace", "DUMP");

            Assert.Contains("linetype=ColorLinetype location=116.132,110.166,57.131", Assert.Single(Lines(output, "MTEXT")));
        }

        [Fact]
        public void LayerStateIsSavedOnceThenRenamed()
        {
            string output = Run(OneLine, Resources + "SaveLayerStateIfAbsent", Resources + "SaveLayerStateIfAbsent",
                Resources + "RenameLayerStateIfAbsent", Annotation + "ListLayerStates");

            Assert.DoesNotContain("Error:", output);
            Assert.EndsWith("k36828OldColorLinetype", output.Split('\n').Single(l => l.Contains("k36828")));
        }

        [Fact]
        public void StartupCommandsReachTheCommandLine()
        {
            string output = Run(OneLine, Resources + "SendStartupCommands");

            Assert.Contains("Unknown command \"CIRCLE\".", output);
            Assert.Contains("Unknown command \"ZOOM\".", output);
        }
    }
}
