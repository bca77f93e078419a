using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The sample pieces of App.Drawing.DrawingSamples2 (002), the text table of the exporter:
    /// the class is guarded by its static constructor, so its public calls end in the licence
    /// engine's refusal and leave the drawing as it was.
    /// </summary>
    public class Samples18cTests
    {
        [Fact]
        public void TextTableSamplesEndInTheEnginesRefusalAndLeaveTheDrawing()
        {
            string drawing = Path.Combine(Path.GetTempPath(), "samples18c-" + Guid.NewGuid().ToString("N") + ".dwg");
            File.WriteAllText(drawing, "LINE layer=0 start=0,0,0 end=10,0,0\n");
            string output;
            try
            {
                output = HostRun.Run("call App.Drawing.DrawingSamples2.AddPolyline\n"
                    + "call App.Drawing.DrawingSamples2.RunLicenseValidation\nDUMP\n", drawing, HostRun.Plugin002);
            }
            finally
            {
                File.Delete(drawing);
            }

            string[] afterLoad = output.Split(new[] { "Command: call App.Drawing." }, StringSplitOptions.None).Skip(1).ToArray();
            Assert.Equal(2, afterLoad.Count(part => part.Contains("Error: System.ComponentModel.LicenseException: k48964")));
            Assert.DoesNotContain(output.Split('\n'), l => l.StartsWith("LWPOLYLINE "));
            Assert.Single(output.Split('\n'), l => l.StartsWith("LINE "));
        }
    }
}
