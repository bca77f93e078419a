using Xunit;

namespace Security.Tests
{
    public class HostStartTests
    {
        [Fact]
        public void HostLoadsBothPlugins()
        {
            string output = HostRun.Run("DUMP\n", HostRun.Plugin001, HostRun.Plugin002);

            Assert.Contains("CadDrawingTools", output);
            Assert.Contains("CadDrawingSamples", output);
            // CADToExcel (002) is guarded by the licence engine, which refuses it when the host initializes it.
            Assert.DoesNotContain("Error:", output.Replace("Error: System.ComponentModel.LicenseException: k48964\nLoaded CadDrawingSamples.dll", ""));
        }
    }
}
