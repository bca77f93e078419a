using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadExcelTools
{
    /// <summary>
    /// The members the exporter's pieces call that no piece held, written as its readable twin
    /// MagicTable.CADToExcel has them: its start and end, its run state, the grid it builds
    /// (DrawingTools2.CadDemoCommands, the same line grid, text table and cells as the twin), its
    /// Excel sheet and the helpers of its relays.
    /// </summary>
    public partial class CadExcelExporter : IExtensionApplication
    {
        /// <summary>The lines and polylines of the selection; texts go to Source.</summary>
        public List<DBObject> SelectedObjects;
        /// <summary>The texts of the selection (the twin's text table).</summary>
        public App.Drawing.DrawingSamples2 Source;
        /// <summary>The line grid of the last run, built from SelectedObjects.</summary>
        public DrawingTools2.CadDemoCommands Columns;
        /// <summary>The cells of the last run, [row, column], each holding the texts inside it.</summary>
        public Selection.GridCell[,] Cells;
        public ProgressMeter Progress;
        public int StatusCode;
        public int ActivationState;

        public static bool[] SkipMask;
        /// <summary>Kept across runs, so a started Excel is used again unless a new one is asked for.</summary>
        public static Excel.Application ExcelApp;
        public static Excel.Worksheet TargetSheet;
        // Where the table starts in the sheet.
        public int RowOffset;
        public int ColumnOffset;

        /// <summary>
        /// Only the document active when the plug-in loads gets the handler.
        /// </summary>
        public void InitializeExtension()
        {
            Application.DocumentManager.MdiActiveDocument.UnknownCommand += OnUnknownCommand2;
        }

        public void Terminate()
        {
        }

        public void HandleUnknownCommand(object sender, UnknownCommandEventArgs e)
        {
            if (e.GlobalCommandName.ToUpper() == GetUtf7Token())
            {
                if (MessageBox.Show(MagicTable.Properties.Resources.cteNotInstQP, GetUtf8NoticeText(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Process.Start(GetUtf8UrlA());
                }
            }
        }

        /// <summary>
        /// Texts and MTexts go into the text table; every other object is kept for the line grid.
        /// </summary>
        public void ProcessEntity(DBObject entity)
        {
            if (entity is DBText)
            {
                Source.AddMeasurement(new CadDrawingTools.CadDrawingHelper((DBText)entity));
            }
            else if (entity is MText)
            {
                Source.AddMeasurement(new CadDrawingTools.CadDrawingHelper((MText)entity));
            }
            else
            {
                SelectedObjects.Add(entity);
            }
        }

        /// <summary>
        /// The settings the table is built with, read as the twin reads them: the user's copy of
        /// the settings file, copied there on the first run.
        /// </summary>
        public void RunPostProcess()
        {
            MagicTable.StartupChecks.Run();
            MagicTable.SettingsLoader.ReadSettings();
        }

        /// <summary>
        /// The line grid of the selected lines and polylines. Only polyline vertices are used, and
        /// a closed polyline gets the segment back to its first vertex.
        /// </summary>
        public DrawingTools2.CadDemoCommands CreateTableLayout()
        {
            DrawingTools2.CadDemoCommands grid = new DrawingTools2.CadDemoCommands();
            grid.AddEdgesOf(SelectedObjects);
            return grid;
        }

        /// <summary>
        /// Builds the cells from the line grid, offers every text to every cell, then copies the
        /// table to the clipboard or writes it to Excel, as the settings say.
        /// </summary>
        public void BuildTable()
        {
            Columns = GetTableLayout();
            if (!Columns.HasSegments())
            {
                Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(MagicTable.Properties.Resources.cteNoExcelExist);
                return;
            }
            Cells = Columns.GetGridCells();
            for (int i = 0; i <= Cells.GetUpperBound(0); i++)
            {
                for (int j = 0; j <= Cells.GetUpperBound(1); j++)
                {
                    for (int k = 0; k <= Source.Count() - 1; k++)
                    {
                        Cells[i, j].AddText(Source.GetItem(k));
                    }
                }
            }
            Progress.MeterProgress();
            System.Windows.Forms.Application.DoEvents();
            if (Settings.Tolerances.Mode == Settings.Tolerances.ExcelMode.Clipboard)
            {
                // Rows of the clipboard text end in a line break, so a line break between the
                // texts of a cell becomes a space.
                if (Settings.Tolerances.Separator == "\n")
                {
                    Settings.Tolerances.Separator = " ";
                }
                CopyTableToClipboard();
            }
            else
            {
                ExportToExcel();
            }
        }

        /// <summary>
        /// Starts Excel (or takes the one already started), picks the sheet and works out where the
        /// table starts: on a new sheet, or right of or below what the active sheet holds, one
        /// empty column or row apart.
        /// </summary>
        public void OpenExcelSheet()
        {
            RowOffset = 0;
            ColumnOffset = 0;
            if (Settings.Tolerances.Mode == Settings.Tolerances.ExcelMode.NewInstance || ExcelApp == null)
            {
                ExcelApp = new Excel.ApplicationClass();
                ExcelApp.DisplayAlerts = false;
                ExcelApp.AlertBeforeOverwriting = false;
                ExcelApp.Visible = true;
                TargetSheet = (Excel.Worksheet)ExcelApp.Workbooks.Add(Type.Missing).ActiveSheet;
            }
            if (Settings.Tolerances.Mode == Settings.Tolerances.ExcelMode.Reuse && !ExcelApp.Visible)
            {
                ExcelApp.Visible = true;
            }
            // In a reused Excel the user may have closed every workbook.
            if (ExcelApp.ActiveWorkbook == null)
            {
                ExcelApp.Workbooks.Add(Type.Missing);
                TargetSheet = (Excel.Worksheet)ExcelApp.ActiveWorkbook.ActiveSheet;
            }
            if (Settings.Tolerances.Append != Settings.Tolerances.AppendAxis.NewSheet && ExcelApp.ActiveSheet != null)
            {
                TargetSheet = (Excel.Worksheet)ExcelApp.ActiveWorkbook.ActiveSheet;
                Excel.Range usedRange = TargetSheet.UsedRange;
                Excel.Range first = ExcelApp.get_Range(ExcelApp.Cells[1, 1], ExcelApp.Cells[1, 1]);
                // On a blank sheet the used range is A1, so with A1 empty the table starts there.
                if (Settings.Tolerances.Append == Settings.Tolerances.AppendAxis.Right)
                {
                    ColumnOffset = usedRange.Column + usedRange.Columns.Count - 1;
                    if (ColumnOffset == 1 && first.get_Value(Type.Missing) == null)
                    {
                        ColumnOffset = 0;
                    }
                    else
                    {
                        ColumnOffset++;
                    }
                }
                else if (Settings.Tolerances.Append == Settings.Tolerances.AppendAxis.Below)
                {
                    RowOffset = usedRange.Row + usedRange.Rows.Count - 1;
                    if (RowOffset == 1 && first.get_Value(Type.Missing) == null)
                    {
                        RowOffset = 0;
                    }
                    else
                    {
                        RowOffset++;
                    }
                }
            }
            else
            {
                ExcelApp.ActiveWorkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                TargetSheet = (Excel.Worksheet)ExcelApp.ActiveWorkbook.ActiveSheet;
            }
            Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828) + Source.GetSummary() + MagicTable.Properties.Resources.cteConvertedToExcel);
        }

        /// <summary>
        /// The table exporter's own licence answer: whether the engine grants MagicTable.
        /// </summary>
        public bool CheckLicenseCore()
        {
            return LicenseManager.IsValid(typeof(MagicTable.CADToExcel));
        }

        /// <summary>The value of that name under the exporter's registry key; empty when there is none.</summary>
        public string ReadActivationKey(string name)
        {
            return Convert.ToString(Registry.GetValue(GetRegistryKeyPath(), name, ""));
        }

        /// <summary>
        /// Reads the page at the address a and returns the first match of the pattern b in it; a
        /// failed request gives an empty text.
        /// </summary>
        public string ForwardTextOneCore(string a, string b)
        {
            try
            {
                WebRequest request = WebRequest.Create(a);
                request.Method = GetHttpMethod();
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    return Regex.Match(reader.ReadToEnd(), b).Value;
                }
            }
            catch
            {
                return "";
            }
        }

        public void WriteLog(string a)
        {
            Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(a);
        }

        public static byte[] EncodeText(string a)
        {
            return Encoding.UTF8.GetBytes(a);
        }

        public static string DecodeUtf8TextCore(byte[] a)
        {
            return Encoding.UTF8.GetString(a);
        }

        /// <summary>
        /// Each byte of a combined with a byte of b, the key used over again when it is shorter.
        /// </summary>
        public static byte[] MixBytes(byte[] a, byte[] b)
        {
            byte[] result = new byte[a.Length];
            for (int i = 0; i < a.Length; i++)
            {
                result[i] = (byte)(a[i] ^ b[i % b.Length]);
            }
            return result;
        }

        public static string GetHexFormat()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82001);
        }

        public static string GetBase4Padding()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82002);
        }

        public static string GetClipboardSuffix()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82003);
        }

        public static string GetExcelProgId()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82004);
        }

        public static string GetFilterEntityType2()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82005);
        }

        public static string GetFilterEntityType5()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82006);
        }

        public static string GetFilterEntityType6()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82007);
        }

        public static string GetActivationKeyName()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82008);
        }

        public static string GetActivationSource()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82009);
        }

        public static string GetActivationQuery()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82010);
        }

        public static string GetRegistryKeyPath()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82011);
        }

        public static string GetAppDataSubfolder()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82012);
        }

        public static string GetVersionTag()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82013);
        }

        public static string GetMenuMissingMessage()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82014);
        }

        public static string GetMenuMissingSuffix()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82015);
        }

        public static string GetLispPathSeparator()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82016);
        }

        public static string GetFirstRunValuePrefix()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82017);
        }

        public static string GetWelcomeMessage()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(82018);
        }
    }
}
