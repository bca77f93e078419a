using System;
using System.ComponentModel;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using CadExcelTools;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// 002's second table exporter (CadExcelTools.CadExcelExporter), loaded by the host beside
    /// MagicTable.CADToExcel, on a ruled table of one row and one column with a text in it.
    /// </summary>
    public class Exporter002Tests
    {
        private static string Drawing()
        {
            string drawing = Path.Combine(Path.GetTempPath(), "exporter002-table.dwg");
            File.WriteAllLines(drawing, new[]
            {
                "LINE layer=0 start=0,10,0 end=20,10,0", "LINE layer=0 start=0,0,0 end=20,0,0",
                "LINE layer=0 start=0,0,0 end=0,10,0", "LINE layer=0 start=20,0,0 end=20,10,0",
                "TEXT layer=0 position=8,4,0 height=2.5 text=A1",
            });
            return drawing;
        }

        /// <summary>
        /// The host initializes the exporter beside the guarded CADToExcel (whose refusal HostRun
        /// leaves out): its handler of unknown commands answers QUICKPLOT with its notice box,
        /// which can't open in a session without a display, and lets other names pass.
        /// </summary>
        [Fact]
        public void HostInitializesItAndItsHandlerAnswersQuickPlot()
        {
            string display = Environment.GetEnvironmentVariable("DISPLAY");
            Environment.SetEnvironmentVariable("DISPLAY", null);
            string output;
            try
            {
                output = HostRun.Run("QUICKPLOT\nOTHER\n", Drawing(), HostRun.Plugin002);
            }
            finally
            {
                Environment.SetEnvironmentVariable("DISPLAY", display);
            }

            Assert.StartsWith("Loaded CadDrawingSamples.dll: MTb MagicTable\n", output);
            Assert.Contains("Command: QUICKPLOT\nError: System.ArgumentNullException: Could not open display", output);
            Assert.Contains("Command: OTHER\nUnknown command \"OTHER\".", output);
        }

        /// <summary>
        /// The export starts its progress meter and its lists, then makes its text table, the
        /// first guarded class on its path: it ends in the engine's refusal before the selection.
        /// </summary>
        [Fact]
        public void ExportEndsInTheLicenceAnswerOfTheTextTable()
        {
            StandInHost.Reset();
            StandInHost.OpenDrawing(Drawing());
            StandInHost.Input = new StringReader("all\n");
            CadExcelExporter exporter = new CadExcelExporter();

            Exception error = Record.Exception(() => exporter.RunExportWithProgress());

            Assert.IsType<LicenseException>(Assert.IsType<TypeInitializationException>(error).InnerException);
            Assert.Equal("App.Drawing.DrawingSamples2", ((TypeInitializationException)error).TypeName);
            Assert.NotNull(exporter.Progress);
            Assert.Empty(exporter.SelectedObjects);
            Assert.Equal("all", StandInHost.Input.ReadLine());
        }

        /// <summary>
        /// Hex text is read two digits a byte, whatever stands between the digits.
        /// </summary>
        [Fact]
        public void HexTextIsReadTwoDigitsAByte()
        {
            Assert.Equal(new byte[] { 0x0A, 0x1B, 0xFF }, CadExcelExporter.ParseBase4Bytes("0a-1B ff"));
        }
    }
}
