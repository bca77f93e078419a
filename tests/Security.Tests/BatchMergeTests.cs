using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The batch merge: the dialog PolylineTools.MainForm (licence-guarded) hands its settings to
    /// CadDrawingTools4.CadDrawingHelper and runs RunLayout. The batch class is not guarded, so the
    /// tests hand the settings over as the dialog's OK does and run the batch through the host's
    /// own loader; the version check asks the update server stand-in through the proxy setting.
    /// </summary>
    public class BatchMergeTests : IDisposable
    {
        private const string Helper002 = "CadDrawingTools4.CadDrawingHelper";
        private readonly string folder = Path.Combine(Path.GetTempPath(), "batch-" + Guid.NewGuid().ToString("N"));
        private readonly string[] drawings;

        public BatchMergeTests()
        {
            Directory.CreateDirectory(folder);
            drawings = new[]
            {
                Drawing("a.dwg", "LINE layer=0 start=0,0,0 end=10,0,0"),
                Drawing("b.dwg", "CIRCLE layer=0 center=5,5,0 radius=5"),
                Drawing("c.dwg", "LINE layer=0 start=0,0,0 end=0,10,0"),
            };
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void OlderVersionLeavesTheBatchToMergeThreeDrawingsOntoTheGrid()
        {
            // Two drawings a row, 10 apart, rows 5 apart: a and b side by side, c on the next row.
            string output = RunWithServer("0.0.0.1", Settings002(drawings),
                "call " + Helper002 + ".CheckForUpdate", "call " + Helper002 + ".RunLayout");

            Assert.DoesNotContain("Error:", output);
            Assert.Contains("Answered ", output);
            string merged = Assert.Single(Directory.GetFiles(folder).Except(drawings));
            string text = File.ReadAllText(merged);
            Assert.Contains("layer=0 start=0,0,0 end=10,0,0", text);
            Assert.Contains("layer=0 center=25,5,0 radius=5", text);
            Assert.Contains("layer=0 start=0,-15,0 end=0,-5,0", text);
            Assert.Equal(3, text.Split('\n').Count(l => l.StartsWith("LINE") || l.StartsWith("CIRCLE")));
        }

        [Fact]
        public void NewerVersionStopsTheBatchWithTheUpdateMessage()
        {
            string output = RunWithServer("99.0", Settings002(drawings),
                "call " + Helper002 + ".CheckForUpdate", "call " + Helper002 + ".RunLayout", "call " + Helper002 + ".GetWebsiteText");

            Assert.Contains("Answered ", output);
            string[] printed = output.Split('\n');
            string message = printed[Array.FindIndex(printed, l => l.EndsWith(".GetWebsiteText")) + 1].Trim();
            Assert.NotEqual("", message);
            Assert.Equal(2, CountOf(output, message));
            Assert.Equal(drawings.OrderBy(d => d), Directory.GetFiles(folder).OrderBy(d => d));
        }

        [Fact]
        public void MissingInputFileIsReportedAndTheDialogEndsAtItsLicence()
        {
            // The dialog, whose OK reports missing files, is as far as the licence lets a user go.
            string dialog = HostRun.Run("call " + Helper002 + ".ShowMainForm\n", HostRun.Plugin002);
            Assert.Contains("Error: System.ComponentModel.LicenseException", dialog);

            string missing = Path.Combine(folder, "missing.dwg");
            string output = RunWithServer("0.0.0.1", Settings002(drawings[0], missing, drawings[2]),
                "call " + Helper002 + ".RunLayout", "DUMP");

            Assert.Contains("Error: Autodesk.AutoCAD.Runtime.Exception: eFileNotFound: " + missing, output);
            Assert.Contains("Command: DUMP", output);
            Assert.Equal(drawings.OrderBy(d => d), Directory.GetFiles(folder).OrderBy(d => d));
        }

        [Fact]
        public void BatchOf001MergesTwoDrawingsSideBySide()
        {
            // The caller hands over the settings as 002's dialog does; two drawings a row, 10 apart.
            object[] settings =
            {
                "FilePaths", drawings.Take(2).ToList(), "OutputFolder", folder, "CoordinateText", "(0,0),(1,1)",
                "SelectAllEntities", true, "BatchInterval", 2, "ColumnGap", 10.0, "SpacingAdjust", 5.0, "SaveFormat", 1,
            };
            string output = RunBatch(HostRun.Plugin001, "AutoCadTools.DrawingHelper", settings, "call AutoCadTools.DrawingHelper.ArrangeDrawingsBatch");

            Assert.DoesNotContain("Error:", output);
            string merged = Assert.Single(Directory.GetFiles(folder).Except(drawings));
            string text = File.ReadAllText(merged);
            Assert.Contains("layer=0 start=0,0,0 end=10,0,0", text);
            Assert.Contains("layer=0 center=25,5,0 radius=5", text);
            Assert.Equal(2, text.Split('\n').Count(l => l.StartsWith("LINE") || l.StartsWith("CIRCLE")));
        }

        [Fact]
        public void EmptyDrawingTakesNoPlaceInTheRows()
        {
            // Two drawings a row: the empty middle one selects nothing, so c sits beside a.
            string output = RunWithServer("0.0.0.1", Settings002(drawings[0], Drawing("empty.dwg", ""), drawings[2]),
                "call " + Helper002 + ".CheckForUpdate", "call " + Helper002 + ".RunLayout");

            Assert.DoesNotContain("Error:", output);
            string text = File.ReadAllText(Assert.Single(Directory.GetFiles(folder).Except(drawings), f => !f.EndsWith("empty.dwg")));
            Assert.Contains("layer=0 start=0,0,0 end=10,0,0", text);
            Assert.Contains("layer=0 start=20,0,0 end=20,10,0", text);
            Assert.Equal(2, text.Split('\n').Count(l => l.StartsWith("LINE") || l.StartsWith("CIRCLE")));
        }

        private object[] Settings002(params string[] files)
        {
            return new object[]
            {
                "FilePaths", files.ToList(), "OutputFolder", folder, "CoordinateText", "(0,0),(1,1)",
                "SelectAllEntities", true, "StepModulus", 2, "GapX", 10.0, "GapY", 5.0, "SaveMode", 1,
            };
        }

        private string Drawing(string name, string record)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, record + "\n");
            return path;
        }

        private static int CountOf(string text, string part)
        {
            int count = 0;
            for (int at = text.IndexOf(part, StringComparison.Ordinal); at >= 0; at = text.IndexOf(part, at + part.Length, StringComparison.Ordinal))
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// Starts the update server stand-in answering with the given version, points the proxy
        /// setting at it, and runs the lines in the host with the batch settings handed over;
        /// returns the host's output followed by what the server printed.
        /// </summary>
        private static string RunWithServer(string version, object[] settings, params string[] lines)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string key = (string)Assembly.LoadFrom(HostRun.Plugin002).GetType(Helper002, true).GetMethod("GetMinVerText").Invoke(null, null);
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + HostRun.Built(Path.Combine("stubs", "UpdateServer"), "UpdateServer.exe") + "\" " + port + " " + key + " " + version)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            using (Process server = Process.Start(info))
            {
                Assert.StartsWith("Listening on ", server.StandardOutput.ReadLine());
                string proxy = Environment.GetEnvironmentVariable("http_proxy");
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
                try
                {
                    string output = RunBatch(HostRun.Plugin002, Helper002, settings, lines);
                    server.StandardInput.Close();
                    return output + server.StandardOutput.ReadToEnd();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("http_proxy", proxy);
                    server.WaitForExit();
                }
            }
        }

        /// <summary>Runs the lines in the host, in a fresh application domain, with the batch settings handed over.</summary>
        private static string RunBatch(string plugin, string batchType, object[] settings, params string[] lines)
        {
            string hostExe = HostRun.Built(Path.Combine("stubs", "AcadHost"), "AcadHost.exe");
            AppDomain domain = AppDomain.CreateDomain("batch", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(hostExe) });
            try
            {
                Runner runner = (Runner)domain.CreateInstanceFromAndUnwrap(typeof(Runner).Assembly.Location, typeof(Runner).FullName);
                return HostRun.WithoutLoadRefusal(runner.Run(hostExe, plugin, batchType, settings, lines));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// Loads the plug-in through the host's own loader in a fresh application domain, hands the
        /// batch settings to CadDrawingHelper as the dialog's OK does, and runs the lines.
        /// </summary>
        private sealed class Runner : MarshalByRefObject
        {
            public string Run(string hostExe, string plugin, string batchType, object[] settings, string[] lines)
            {
                Type hostType = Assembly.LoadFrom(hostExe).GetType("AcadHost.Host", true);
                StringWriter output = new StringWriter();
                Console.SetOut(output);
                object host = Activator.CreateInstance(hostType);
                hostType.GetMethod("Load").Invoke(host, new object[] { new[] { plugin } });
                Type batch = Assembly.LoadFrom(plugin).GetType(batchType, true);
                for (int i = 0; i < settings.Length; i += 2)
                {
                    batch.GetField((string)settings[i]).SetValue(null, settings[i + 1]);
                }
                foreach (string line in lines)
                {
                    hostType.GetMethod("Execute").Invoke(host, new object[] { line });
                }
                return output.ToString();
            }
        }
    }
}
