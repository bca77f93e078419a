using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The protection runtime as the 002 sample routines meet it: a gate that is on lets its
    /// routine work, a gate that is off lets its getter work, and the encoding keys decode.
    /// </summary>
    public class ProtectionRuntimeTests
    {
        [Fact]
        public void GatesAndEncodingKeysGiveTheWorkingPath()
        {
            string output = HostRun.Run(
                "call DrawingTools.AutoCadCommands.AddPolylineToModelSpace\n" +
                "call DrawingTools.AutoCadCommands.GetBorderName\n" +
                "call DrawingTools.AutoCadCommands.GetOrPromptText\n" +
                "call DrawingTools.AutoCadCommands.GetViewNameFromCodePage\n" +
                "DUMP\n",
                HostRun.Plugin002);

            Assert.Contains("LWPOLYLINE", output);
            Assert.Contains("\nBorder", output);
            Assert.Contains("\nor>", output);
            Assert.Contains("\nView1", output);
            Assert.DoesNotContain("Error:", output);
        }
    }
}
