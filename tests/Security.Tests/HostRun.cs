using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Security.Tests
{
    /// <summary>
    /// Starts the host stand-in on the built plug-ins as a user would, feeds it input lines and
    /// returns what it printed.
    /// </summary>
    internal static class HostRun
    {
        internal static readonly string Root = FindRoot();

        // The plug-ins as the tests reference them (copied beside the tests), so that a test that
        // loads a plug-in from its path and a test that uses its types get the same assembly.
        internal static string Plugin001 => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CadDrawingTools.dll");
        internal static string Plugin002 => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CadDrawingSamples.dll");

        internal static string Built(string folder, string file) =>
            Path.Combine(Root, folder, "bin", "Debug", "net48", file);

        internal const string LoadRefusal = "Error: System.ComponentModel.LicenseException: k48964";

        /// <summary>
        /// The 002 plug-in's extension (MagicTable.CADToExcel) is guarded by the licence engine:
        /// the host's Initialize of it ends in the engine's refusal, printed before the plug-in's
        /// line. Tests look at what their input runs, so that line is left out.
        /// </summary>
        internal static string WithoutLoadRefusal(string output) =>
            output.Replace(LoadRefusal + "\nLoaded CadDrawingSamples.dll", "Loaded CadDrawingSamples.dll");

        /// <summary>Runs the host with the given arguments (drawing, plug-ins) and input lines.</summary>
        internal static string Run(string input, params string[] args)
        {
            string host = Built(Path.Combine("stubs", "AcadHost"), "AcadHost.exe");
            var info = new ProcessStartInfo("mono", "\"" + host + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                WorkingDirectory = Path.GetTempPath(),
            };
            using (var process = Process.Start(info))
            {
                process.StandardInput.Write(input);
                process.StandardInput.Close();
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEndAsync();
                if (!process.WaitForExit(120000))
                {
                    // A host that waits for a click on a message box ends here instead of hanging.
                    process.Kill();
                    process.WaitForExit();
                }
                return WithoutLoadRefusal(output.Result) + error.Result;
            }
        }

        /// <summary>
        /// Writes the drawing text to a drawing file of its own, runs the host on it with the
        /// plug-in and the input lines, deletes the file and returns what the host printed.
        /// </summary>
        internal static string RunOnDrawing(string drawingText, string input, string plugin)
        {
            string drawing = Path.Combine(Path.GetTempPath(), "drawing-" + Guid.NewGuid().ToString("N") + ".dwg");
            File.WriteAllText(drawing, drawingText);
            try
            {
                return Run(input, drawing, plugin);
            }
            finally
            {
                File.Delete(drawing);
            }
        }

        /// <summary>The lines of the host's output that start with the prefix (a DUMP record type, a message).</summary>
        internal static string[] Lines(string output, string prefix)
        {
            return output.Split('\n').Where(l => l.StartsWith(prefix)).ToArray();
        }

        private static string FindRoot()
        {
            string dir = Path.GetDirectoryName(typeof(HostRun).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "Directory.Build.props")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }
    }
}
