using System.IO;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// CadDrawingSamples.DrawingHelpers: its static constructor puts every routine behind the 002
    /// licence engine, so on a machine without a licence each public call ends in the engine's
    /// refusal and the drawing stays as it was. Beside it, CadDrawingCommands.DrawingCommands'
    /// second outline pick, which is not guarded.
    /// </summary>
    public class Samples13Tests
    {
        [Fact]
        public void DrawingHelpersCallEndsInLicenceRefusalAndLeavesDrawing()
        {
            string drawing = Path.Combine(Path.GetTempPath(), "samples13-circle.dwg");
            File.WriteAllText(drawing, "CIRCLE layer=0 center=5,5,0 radius=6\n");

            string output = HostRun.Run(
                "call CadDrawingSamples.DrawingHelpers.AddCircleToModelSpace\nDUMP\n",
                drawing, HostRun.Plugin002);

            Assert.Contains("Error: System.ComponentModel.LicenseException: ", output);
            Assert.Single(output.Split('\n'), line => line.StartsWith("CIRCLE "));
        }

        [Fact]
        public void SecondOutlinePickAsksForFivePointsEachWithItsPrompt()
        {
            string output = HostRun.Run(
                "call CadDrawingCommands.DrawingCommands.PickSecondPolylinePoints\n0,0\n10,0\n10,5\n5,8\n0,5\nDUMP\n",
                HostRun.Plugin002);

            // The four later picks each show their own prompt (hidden keys, by their neutral names).
            foreach (string prompt in new[] { "k302", "k350", "k400", "k448", "k498" })
                Assert.Single(HostRun.Lines(output, prompt));
            // The fifth pick ends the prompts: the area's label is behind the licence engine, and
            // the next line runs as a command, not as a sixth point.
            Assert.Contains("Error: System.ComponentModel.LicenseException: ", output);
            Assert.Contains("Command: DUMP", output);
            Assert.DoesNotContain("Invalid point.", output);
        }
    }
}
