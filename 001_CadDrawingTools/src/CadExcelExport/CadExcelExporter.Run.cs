using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using CadDrawingGrid;

namespace CadExcelExport
{
    /// <summary>
    /// The members the exporter's pieces call that no piece held: its start and end, its run, its
    /// keyword handler, its grid fields and the text helpers of its relays.
    /// </summary>
    public partial class CadExcelExporter : IExtensionApplication
    {
        /// <summary>
        /// The line grid of the last run, built from Entities by CollectSegments.
        /// </summary>
        public CadDrawingSamples.DrawingSamples Segments;
        /// <summary>
        /// The cells of the last run, [row, column], each holding the texts inside it.
        /// </summary>
        public GridCell[,] Cells;

        public static bool[] RandomMask;
        public static int ScanStep;
        public static int ScanStride;

        /// <summary>
        /// Only the document active when the plug-in loads gets the handler.
        /// </summary>
        public void InitializeCore()
        {
            Application.DocumentManager.MdiActiveDocument.UnknownCommand += OnUnknownCommand;
        }

        public void TerminateCore()
        {
            Application.DocumentManager.MdiActiveDocument.UnknownCommand -= OnUnknownCommand;
        }

        /// <summary>
        /// Fresh collections for a run: ValueSource, Entities and ProgressMeter must be set before
        /// SelectEntities.
        /// </summary>
        public void ResetStateCore()
        {
            ProgressMeter = new ProgressMeter();
            Entities = new List<DBObject>();
            ValueSource = new TextStore();
        }

        /// <summary>
        /// One run: picks the table, reads the settings, builds the cells and offers each text to
        /// them. A keyword answer prompts again.
        /// </summary>
        public void RunExportCore()
        {
            ResetState();
            while (SelectEntities())
            {
            }
            ConfigStore.ConfigFile.LoadSettings();
            ProcessGrid();
            ProgressMeter.Stop();
        }

        /// <summary>
        /// The keyword opens the settings screen; the selection prompt goes on afterwards.
        /// </summary>
        public void OnKeywordInput(object sender, SelectionTextInputEventArgs e)
        {
            if (e.Input == LetterO())
            {
                using var settingsForm = new Configuration.Forms.ConfigurationForm();
                Application.ShowModalDialog(settingsForm);
            }
        }

        public static string FilterType1()
        {
            byte[] bytes = new byte[] { 76,73,78,69 };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public static string FilterType2()
        {
            return FeatureFlags.FeatureGate.GetString(70109);
        }

        public static string FilterType3()
        {
            byte[] bytes = new byte[] { 0x54,0x00,0x00,0x00,0x45,0x00,0x00,0x00,0x58,0x00,0x00,0x00,0x54,0x00,0x00,0x00 };
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static string FilterType4()
        {
            return CadUtilities.DrawingCommands.GetMTextEntityName();
        }

        public static string FilterType6()
        {
            return FeatureFlags.FeatureGate.GetString(70112);
        }

        public static string FilterOperatorClose()
        {
            byte[] bytes = new byte[] { 0x4F,0x52,0x3E };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(bytes);
        }

        public static byte[] TextToBytes(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }

        /// <summary>
        /// Each byte as two hex digits, in the order of the array.
        /// </summary>
        public static string BytesToText(byte[] data)
        {
            StringBuilder text = new StringBuilder();
            foreach (byte b in data)
            {
                text.Append(b.ToString(HexFormat()));
            }
            return text.ToString();
        }

        /// <summary>
        /// The table as text: cells of a row joined by first, rows joined by second. An empty cell
        /// gives only the separator after it.
        /// </summary>
        public static string FormatGridCore1(GridCell[,] cells, string first, string second)
        {
            string text = "";
            int lastRow = cells.GetUpperBound(0);
            int lastColumn = cells.GetUpperBound(1);
            for (int row = 0; row <= lastRow; row++)
            {
                for (int column = 0; column <= lastColumn; column++)
                {
                    if (cells[row, column].IsEmpty())
                    {
                        text += first;
                        continue;
                    }
                    text = text + cells[row, column].GetText() + (column != lastColumn ? first : "");
                }
                text += row != lastRow ? second : "";
            }
            return text;
        }

        /// <summary>
        /// Reads the page at the address first with GET and returns the first match of the pattern
        /// second in it; a failed request gives an empty text.
        /// </summary>
        public string TextOperationCore1(string first, string second)
        {
            try
            {
                WebRequest request = WebRequest.Create(first);
                request.Method = GetEncodedText();
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return Regex.Match(reader.ReadToEnd(), second).Value;
                }
            }
            catch
            {
                return "";
            }
        }
    }
}
