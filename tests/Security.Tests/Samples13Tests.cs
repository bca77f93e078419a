using System.IO;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// CadDrawingSamples.DrawingHelpers: its static constructor puts every routine behind the 002
    /// licence engine, so on a machine without a licence each public call ends in the engine's
    /// refusal and the drawing stays as it was.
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
    }
}
