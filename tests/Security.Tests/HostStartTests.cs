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
            Assert.DoesNotContain("Error:", output);
        }
    }
}
