/*
 * Collects lines, polylines and text from an AutoCAD selection and turns them into a table, either
 * as tab-separated clipboard text or as cells written into Excel through COM. The MagicTable
 * command runs startup and license checks, then Run drives the steps in order: SelectEntities
 * fills textTable and entities, settings are read, the scale is computed, and the configured
 * target picks the output path. For table output, CreateTable builds a cell grid from the line
 * geometry and gives each cell the text items, then either copies the grid to the clipboard or
 * calls WriteToExcel. WriteToExcel uses PrepareWorksheet to find where the table goes and
 * SetBorders to frame it. Instance fields carry data between these steps within one run, while the
 * Excel application, workbook, worksheet and StarMask are static and persist across runs.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Excel = Microsoft.Office.Interop.Excel;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Internal;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Licensing;
using TextTable = App.Drawing.DrawingSamples2;
using TextItem = CadDrawingTools.CadDrawingHelper;
using LineGrid = DrawingTools2.CadDemoCommands;
using Cell = Selection.GridCell;
using ExportOptions = Settings.Tolerances;
using FrSettings = App.Options.OptionsForm;

namespace MagicTable
{
    /// <summary>
    /// Class COMMANDS
    /// </summary>
    /// 
    [LicenseProvider(typeof(LicenseKeyProvider))]
    public class CADToExcel : Autodesk.AutoCAD.Runtime.IExtensionApplication
    {
        #region MEMEBER
        /// <summary>
        /// Non-text entities from the selection (lines and lightweight polylines, given the
        /// selection filter); CreateTable later uses them to build the cell grid.
        /// </summary>
        List<DBObject> entities;
        /// <summary>
        /// Text items gathered during selection; it is recreated at the start of every Run, so
        /// nothing carries over between commands.
        /// </summary>
        TextTable textTable;
        /// <summary>
        /// Grid built from the entities' edges in CreateTable; WriteToExcel also reads its Cells to
        /// size the Excel columns.
        /// </summary>
        LineGrid lineGrid;
        /// <summary>
        /// Result of lineGrid.GetGridCells, indexed [row, column]; shared by CreateTable,
        /// CopyTableToClipboard and WriteToExcel.
        /// </summary>
        Cell[,] cells;
        /// <summary>
        /// Milliseconds at the previous LogElapsed call, so that each log line shows only the time
        /// since the one before.
        /// </summary>
        long lastElapsed;
        Stopwatch stopwatch = new Stopwatch();

        /// <summary>
        /// One flag per slot in a 100-entry cycle. It is built once on first use and, being static,
        /// reused by every later export in the same session.
        /// </summary>
        internal static bool[] StarMask = null;
        /// <summary>
        /// Static so that one Excel instance, workbook and sheet can be reused by later MagicTable
        /// runs in Reuse mode.
        /// </summary>
        static Excel.Application excelApp;
        static Excel.Workbook workbook;
        static Excel.Worksheet worksheet;

        // Offset position,Cells.
        int rowOffset;
        /// <summary>
        /// Set by PrepareWorksheet and added to every row and column index in WriteToExcel, so that
        /// a table can be placed below or to the right of existing content.
        /// </summary>
        int columnOffset;

        // Progress Meter
        ProgressMeter progressMeter;

        #endregion

        /// <summary>
        /// Runs once, before the class is first used. LicenseManager.Validate throws a
        /// LicenseException when the provider grants no valid license, so AutoCAD cannot create the
        /// extension without one.
        /// </summary>
        static CADToExcel()
        {
            // The license provider is the one named by the LicenseProvider attribute on this
            // class.
            LicenseManager.Validate(typeof(CADToExcel));
        }

        #region AutoCAD Entry initialization function
        /// <summary>
        /// AutoCAD calls this when the assembly is loaded as an extension application.
        /// </summary>
        public void Initialize()
        {
            // Only the document that is active at load time gets the UnknownCommand handler.
            InitEvents();
        }

        public void Terminate()
        {
        }
        #endregion

        #region QuckPlot event
        /// <summary>
        /// Hooks the active document's UnknownCommand event so that typing QUICKPLOT, which is not
        /// defined here, produces a prompt instead of a plain unknown-command error.
        /// </summary>
        private void InitEvents()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            doc.UnknownCommand += doc_UnknownCommand;
        }
        private void RemoveEvents()
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            doc.UnknownCommand -= doc_UnknownCommand;
        }
        /// <summary>
        /// GlobalCommandName is upper-cased before the comparison, so any casing the user types
        /// matches.
        /// </summary>
        private void doc_UnknownCommand(object sender, UnknownCommandEventArgs e)
        {
            if (e.GlobalCommandName.ToUpper() == "QUICKPLOT")
            {
                if (System.Windows.Forms.MessageBox.Show(Properties.Resources.cteNotInstQP, "Notice", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Process.Start with a URL opens the page in the default browser.
                    System.Diagnostics.Process.Start("http://www.vendor-site.example/");
                }
            }
        }
        #endregion

        #region AutoCAD command method
        /// <summary>
        /// Short alias; it runs exactly the same path as the MagicTable command.
        /// </summary>
        [CommandMethod("MTb")]
        public void RunAlias()
        {
            MagicTable();
        }
        [CommandMethod("MagicTable")]
        public void MagicTable()
        {
            // check the config.ini
            StartupChecks.Run();

            // Runs after the startup checks and before any selection prompt is shown.
            LicenseCheck.Check();

            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            // Records the current drawing's path in the shared options so later steps can read it.
            ExportOptions.DrawingFileName = db.Filename;

            //Finish
            Run();
        }
        #endregion

        #region Main procedure
        /// <summary>
        /// The Conditional attribute removes calls to this method from non-DEBUG builds. For
        /// example, if the stopwatch reads 1500 ms and the previous call saw 1200 ms, it prints the
        /// label followed by 300.
        /// </summary>
        [Conditional("DEBUG")]
        private void LogElapsed(string label)
        {
            long num = stopwatch.ElapsedMilliseconds;
            long num2 = num - lastElapsed;
            lastElapsed = num;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n" + label + "\t" + num2.ToString());
        }

        /// <summary>
        /// Fixed step order: progress meter, then selection, then settings and registration, then
        /// the empty-text check, scale, and output. The meter limit of 3 matches the three
        /// MeterProgress calls on either path. Table output makes one in CreateTable, text output
        /// one after the copy, and one more comes at the end.
        /// </summary>
        private void Run()
        {
            progressMeter = new ProgressMeter();
            progressMeter.SetLimit(3);
            // Selecting objects
            entities = new List<DBObject>();

            //--- Analysis and GenerateData
            textTable = new TextTable();
            // True only when the user cancelled the selection. Other failed prompts leave
            // textTable empty, and the empty check below then stops the run.
            bool flag = SelectEntities();
            if (flag)
            {
                progressMeter.Stop();
                return;
            }

            // Setting-form
            SettingsLoader.ReadSettings();

            // Settings are read after selection on purpose, so anything changed through the O
            // keyword dialog during selection is picked up here.
            SettingsLoader.ReadRegistration();
            if (SettingsLoader.Current.Mode != ProcessMode.Proceed)
            {
                progressMeter.Stop();
                return;
            }

            ////--- If whether TEXT exists
            if (textTable.Count() == 0)
            {
                // Stops without output because neither path has text to place.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(Properties.Resources.cteNoExcelExist);

                progressMeter.Stop();
                return;
            }

            // Get scale
            ExportOptions.Scale = textTable.GetCalculatedValue();

            // DoEvents after each meter step lets the progress display repaint while this long
            // command runs on the UI thread.
            progressMeter.MeterProgress();

            System.Windows.Forms.Application.DoEvents();

            // Text target skips the line grid entirely and uses textTable's own row and column
            // layout. Table target needs the selected lines to define the cells.
            if (ExportOptions.Target == ExportOptions.OutputTarget.Table)
            {
                // create table
                CreateTable();
            }
            else if (ExportOptions.Target == ExportOptions.OutputTarget.Text)
            {
                // Create single cell in
                CopyTextGridToClipboard();
                progressMeter.MeterProgress();
            }

            progressMeter.MeterProgress();

            System.Windows.Forms.Application.DoEvents();

            //Finish
            progressMeter.Stop();
        }

        /// <summary>
        /// Producing single cell
        /// </summary>
        private void CopyTextGridToClipboard()
        {
            // Produces one tab between columns and a newline after every row. For example, a 2x3
            // grid with a,b,c / d,e,f becomes "a\tb\tc\nd\te\tf\n", which pastes as rows and
            // columns into a spreadsheet.
            string text = "";
            string[,] entire_cell_string = textTable.ToGrid();
            for (int i = 0; i <= entire_cell_string.GetUpperBound(0); i = i + 1)
            {
                for (int j = 0; j <= entire_cell_string.GetUpperBound(1); j++)
                {
                    string text2;
                    // No tab after the last column, so no empty trailing column appears when
                    // pasting.
                    if (j == entire_cell_string.GetUpperBound(1))
                    {
                        text2 = "";
                    }
                    else
                    {
                        text2 = "\t";
                    }
                    text = text + entire_cell_string[i, j] + text2;
                }
                text += "\n";
            }
            // This replaces whatever is on the Windows clipboard.
            Clipboard.SetText(text);
            AcadApp.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n" + textTable.GetSummary() + ". " + Properties.Resources.cteCopyTableToClipboard);
        }

        /// <summary>
        /// Producing table
        /// </summary>
        private void CreateTable()
        {
            // If there is no selected price line, enter scale
            if (SettingsLoader.Current.Mode != ProcessMode.Proceed)
            {
                // Assigns a negative scale marker when the mode is not Proceed. Run returns
                // earlier in that case, so this assignment is reached only if CreateTable is
                // called from elsewhere.
                ExportOptions.CustomScale = -1.0;
            }

            //--- Analysis and GenerateData
            lineGrid = new LineGrid();
            // Builds grid segments only from the selected lines and polylines; text was already
            // separated out in SelectEntities.
            lineGrid.AddEdgesOf(entities);

            // Without segments no cells can be formed, so the same no-table message as for missing
            // text is shown.
            if (!lineGrid.HasSegments())
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(Properties.Resources.cteNoExcelExist);
                return;
            }

            // Create data in excel producing table fields and rows
            cells = lineGrid.GetGridCells();
            // Every cell is offered every text item, and AddText decides what the cell keeps. The
            // work is rows × columns × texts calls; for example, a 10x5 grid with 200 texts makes
            // 10,000 calls.
            for (int i = 0; i <= cells.GetUpperBound(0); i++)
            {
                for (int j = 0; j <= cells.GetUpperBound(1); j++)
                {
                    for (int k = 0; k <= textTable.Count() - 1; k++)
                    {
                        cells[i, j].AddText(textTable.GetItem(k));
                    }
                }
            }

            progressMeter.MeterProgress();
            System.Windows.Forms.Application.DoEvents();
            if (ExportOptions.Mode == ExportOptions.ExcelMode.Clipboard)
            {
                // Separator is a shared setting. A newline there is changed to a space for
                // clipboard output because in the clipboard text a newline ends a row. The change
                // stays in ExportOptions after this call.
                if (ExportOptions.Separator == "\n")
                {
                    ExportOptions.Separator = " ";
                }
                // Need to monitor the performance of the program memory, there is no larger table.
                CopyTableToClipboard();
            }
            else
            {
                WriteToExcel();
            }
        }//CreateTable

        /// <summary>
        /// Generate table string
        /// </summary>
        private void CopyTableToClipboard()
        {
            // Same tab and newline layout as CopyTextGridToClipboard, but built from the line grid
            // cells.
            string str = "";
            for (int i = 0; i <= cells.GetUpperBound(0); i++)
            {
                for (int j = 0; j <= cells.GetUpperBound(1); j++)
                {
                    string str2 = "\t";
                    if (j == cells.GetUpperBound(1))
                    {
                        str2 = "";
                    }
                    // Hidden cells still emit their tab, so every row keeps the full column count
                    // and the columns stay aligned when pasted.
                    if (!cells[i, j].IsHidden())
                    {
                        str = str + cells[i, j].GetText() + str2;
                    }
                    else
                    {
                        str += str2;
                    }
                }//for
                str += "\n";
            }//for
            Clipboard.SetText(str);
            AcadApp.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n" + textTable.GetSummary() + ". " + Properties.Resources.cteCopyTableToClipboard);
        }

        /// <summary>
        /// Creat table in excel
        /// </summary>
        private void WriteToExcel()
        {
            // Determine if the Excel exists? Without COM (Mono) no Excel is registered.
            Type typeFromProgID;
            // GetTypeFromProgID returns null when no COM class is registered for the ProgID. On
            // runtimes without COM support it throws NotImplementedException, which is treated the
            // same way.
            try
            {
                typeFromProgID = Type.GetTypeFromProgID("Excel.Application");
            }
            catch (NotImplementedException)
            {
                typeFromProgID = null;
            }
            if (typeFromProgID == null)
            {
                MessageBox.Show(Properties.Resources.cteNeedExcel2003);
                return;
            }

            // Prepare the worksheet and the table position
            PrepareWorksheet();

            // Screen updating is switched off while cells are written and back on at the end of
            // this method.
            Excel.ApplicationClass applicationClass = (Excel.ApplicationClass)excelApp;
            applicationClass.ScreenUpdating = false;

            Excel.Range range;

            // One column width per entry in lineGrid.Cells. The drawing width is divided by the
            // scale and multiplied by WidthFactor; for example, WidthFactor 1, Scale 100 and a
            // width of 1500 give a column width of 15.
            for (int i = 0; i <= ((Array)lineGrid.Cells).Length - 1; i++)
            {
                // Set cell's width
                range = (Excel.Range)worksheet.Cells[1, i + 1 + columnOffset];
                range.ColumnWidth = ExportOptions.WidthFactor / ExportOptions.Scale * ((Cell)((object[])lineGrid.Cells)[i]).GetWidth();
            }

            // Write copyright mark below the table
            Excel.Range range3 = worksheet.get_Range(worksheet.Cells[cells.GetUpperBound(0) + 1 + rowOffset + 1, 1 + columnOffset], worksheet.Cells[cells.GetUpperBound(0) + 1 + rowOffset + 1, 1 + columnOffset]);
            // The mark goes in the first table column on the row directly under the table. For
            // example, with 3 rows (upper bound 2) and rowOffset 0, the table fills rows 1 to 3
            // and the mark lands in row 4.
            if (!SettingsLoader.Current.Registered)
            {
                range3.set_Value(Type.Missing, Properties.Resources.cteCopyrightMark);
            }

            // Determine whether cells wrote asterisk symbol or not.
            if (StarMask == null)
            {
                // Each of the 100 slots is set with a 10 in 100 chance. Because the array is
                // static, the same pattern repeats for the rest of the session.
                StarMask = new bool[100];
                Random random = new Random();
                for (int k = 0; k < 100; k++)
                {
                    if (random.Next(100) < 10)
                        StarMask[k] = true;
                    else
                        StarMask[k] = false;
                }
            }
            string value;
            // Index into StarMask. It starts at -1 so that the first written cell uses slot 0, and
            // it restarts at -1 on every WriteToExcel call.
            int num = -1;

            for (int i = 0; i <= cells.GetUpperBound(0); i++)
            {
                for (int j = 0; j <= cells.GetUpperBound(1); j++)
                {
                    // Hidden cells are skipped completely: no value, colour or merge is written,
                    // and the StarMask index does not advance.
                    if (cells[i, j].IsHidden())
                    {
                        continue;
                    }
                    range = worksheet.get_Range(worksheet.Cells[i + 1 + rowOffset, j + 1 + columnOffset], worksheet.Cells[i + 1 + rowOffset, j + 1 + columnOffset]);

                    value = cells[i, j].GetText();
                    try
                    {
                        // Excel would treat a leading "=" as a formula. The apostrophe prefix
                        // makes it store the literal text instead.
                        if (Convert.ToString(value).StartsWith("="))
                        {
                            value = "'" + Convert.ToString(value);
                        }
                        range.set_Value(Type.Missing, value);

                        // TextFormat 2 leaves Excel's own conversion in place, and 1 always forces
                        // text format. 0 forces text only when the stored value and the displayed
                        // text differ, which means Excel reformatted the input. After the format
                        // changes, the value is written again so that it is stored as text.
                        if (ExportOptions.TextFormat != 2)
                        {
                            if ((ExportOptions.TextFormat == 0 && Convert.ToString(range.get_Value(Type.Missing)) != Convert.ToString(range.Text)) || ExportOptions.TextFormat == 1)
                            {
                                range.NumberFormat = "@";
                                range.set_Value(Type.Missing, value);
                            }
                        }

                        // Options
                        #region Ads.
                        if (!SettingsLoader.Current.Registered)
                        {
                            // Only written, non-hidden cells advance the index. If set_Value
                            // throws before this line, the index does not advance for that cell.
                            num++;

                            // Wraps after slot 99, so the cycle repeats every 100 written cells.
                            if (num > 99)
                                num = 0;

                            // have * symbol
                            if (StarMask[num])
                            {
                                // Replaces the cell's text that was just written.
                                range.set_Value(Type.Missing, "*");
                            }//if

                        }//if
                        #endregion
                    }//try
                    catch (System.Exception ex)
                    {
                        // Errors are reported per cell in the editor and the loop continues, so
                        // one bad value does not stop the export. The message shows grid indices i
                        // and j and the text that failed.
                        Editor editor = AcadApp.DocumentManager.MdiActiveDocument.Editor;
                        string[] parts = new string[8];
                        parts[0] = "\n";
                        parts[1] = ex.Message;
                        parts[2] = " ,Error on line: ";
                        parts[3] = i.ToString();
                        parts[4] = ", Error on row: ";
                        parts[5] = j.ToString();
                        parts[6] = ", Error writing on text: ";
                        parts[7] = value;
                        editor.WriteMessage(string.Concat(parts));
                    }

                    Color? nullableColor = cells[i, j].GetColor();
                    if (nullableColor != null)
                    {
                        // A colour that converts to white is not applied, so those cells keep
                        // Excel's default font colour.
                        if (ColorTranslator.ToOle(cells[i, j].GetColor().Value) != ColorTranslator.ToOle(Color.White))
                        {
                            range.get_Characters(Type.Missing, Type.Missing).Font.Color = ColorTranslator.ToOle(cells[i, j].GetColor().Value);
                        }
                    }

                    int top;
                    int left;
                    int bottom;
                    int right;
                    if (cells[i, j].IsMerged())
                    {
                        // The merge bounds are used as Excel row and column numbers after adding
                        // the offsets; unlike i and j, they get no +1.
                        cells[i, j].GetMergeRange(out top, out left, out bottom, out right);
                        Excel.Range range2 = worksheet.get_Range(worksheet.Cells[top + rowOffset, left + columnOffset], worksheet.Cells[bottom + rowOffset, right + columnOffset]);
                        range2.MergeCells = true;
                    }
                }//for0.2
            }//for0.1

            // Alignment
            Excel.Range range4 = worksheet.get_Range(worksheet.Cells[1 + rowOffset, 1 + columnOffset], worksheet.Cells[cells.GetUpperBound(0) + 1 + rowOffset, cells.GetUpperBound(1) + 1 + columnOffset]);
            // General is the default, and in that case no horizontal alignment is assigned at all,
            // so Excel's own per-value alignment stays.
            Excel.XlHAlign xlHAlign = Excel.XlHAlign.xlHAlignGeneral;

            if (ExportOptions.HAlign == ExportOptions.HorizontalAlign.Left)
            {
                xlHAlign = Excel.XlHAlign.xlHAlignLeft;
            }
            else if (ExportOptions.HAlign == ExportOptions.HorizontalAlign.Center)
            {
                xlHAlign = Excel.XlHAlign.xlHAlignCenter;
            }
            else if (ExportOptions.HAlign == ExportOptions.HorizontalAlign.Right)
            {
                xlHAlign = Excel.XlHAlign.xlHAlignRight;
            }

            if (ExportOptions.HAlign != ExportOptions.HorizontalAlign.General)
            {
                range4.HorizontalAlignment = xlHAlign;
            }

            // Vertical alignment is always assigned; it defaults to centre when VAlign is neither
            // Top nor Bottom.
            Excel.XlVAlign xlVAlign = Excel.XlVAlign.xlVAlignCenter;
            if (ExportOptions.VAlign == ExportOptions.VerticalAlign.Top)
            {
                xlVAlign = Excel.XlVAlign.xlVAlignTop;
            }
            else if (ExportOptions.VAlign == ExportOptions.VerticalAlign.Bottom)
            {
                xlVAlign = Excel.XlVAlign.xlVAlignBottom;
            }
            range4.VerticalAlignment = xlVAlign;

            // Edge
            if (ExportOptions.DrawBorders)
            {
                SetBorders(range4);
            }

            applicationClass.ScreenUpdating = true;
        }//WriteToExcel

        /// <summary>
        /// Getting table positions
        /// </summary>
        private void PrepareWorksheet()
        {
            // Offsets are reset on every call, so a table is placed at A1 unless one of the append
            // branches below moves it.
            rowOffset = 0;
            columnOffset = 0;
            // A new Excel process is started on the first export, or for every export in
            // NewInstance mode. Otherwise the static instance from an earlier run is reused.
            if (ExportOptions.Mode == ExportOptions.ExcelMode.NewInstance || excelApp == null)
            {
                excelApp = new Excel.ApplicationClass();
                // Turning alerts off stops Excel confirmation dialogs from blocking the COM calls
                // made here.
                excelApp.DisplayAlerts = false;
                // Excel popup confirm pwd and file-exists
                excelApp.AlertBeforeOverwriting = false;

                excelApp.Visible = true;
                workbook = excelApp.Workbooks.Add(Type.Missing);

                worksheet = ((Excel.Worksheet)workbook.ActiveSheet);
            }

            if (ExportOptions.Mode == ExportOptions.ExcelMode.Reuse)
            {
                if (!excelApp.Visible)
                {
                    excelApp.Visible = true;
                }
            }

            // Covers a reused instance whose workbooks were all closed: a workbook is created and
            // a sheet is added before writing.
            if (excelApp.ActiveWorkbook == null)
            {
                workbook = excelApp.Workbooks.Add(Type.Missing);
                excelApp.ActiveWorkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                worksheet = ((Excel.Worksheet)workbook.ActiveSheet);
            }

            // The inner null test repeats the outer one. The else branch runs for NewSheet or when
            // there is no active sheet.
            if (ExportOptions.Append != ExportOptions.AppendAxis.NewSheet && excelApp.ActiveSheet != null)
            {
                if (excelApp.ActiveSheet != null)
                {
                    worksheet = ((Excel.Worksheet)workbook.ActiveSheet);
                    // On an empty sheet UsedRange is A1 alone. That is why A1 is read below: it
                    // tells an empty sheet apart from one whose only used cell is A1.
                    Excel.Range usedRange = worksheet.UsedRange;

                    // Determine cell(1,1) whether to write
                    Excel.Range range = excelApp.get_Range(excelApp.Cells[1, 1], excelApp.Cells[1, 1]);

                    if (ExportOptions.Append == ExportOptions.AppendAxis.Right)
                    {
                        // The last used column becomes the offset, plus one to leave a blank
                        // column. For example, a used range of B2:D5 gives 2 + 3 - 1 = 4, then 5,
                        // so the table starts in column 6 and column 5 stays empty. On an empty
                        // sheet the offset stays 0.
                        columnOffset = usedRange.Column + usedRange.Columns.Count - 1;
                        if (columnOffset == 1 && range.get_Value(Type.Missing) == null)
                        {
                            columnOffset = 0;
                        }
                        else
                        {
                            columnOffset++;
                        }
                    }
                    else if (ExportOptions.Append == ExportOptions.AppendAxis.Below)
                    {
                        // Same rule as for columns, applied to rows. A used range of A1:C7 gives
                        // an offset of 8, so row 8 stays blank and the table starts in row 9.
                        rowOffset = usedRange.Row + usedRange.Rows.Count - 1;
                        if (rowOffset == 1 && range.get_Value(Type.Missing) == null)
                        {
                            rowOffset = 0;
                        }
                        else
                        {
                            rowOffset++;
                        }
                    }
                }
            }//if
            else
            {
                // The new worksheet becomes the active sheet, and the table is then written from
                // A1 with zero offsets.
                excelApp.ActiveWorkbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                worksheet = ((Excel.Worksheet)workbook.ActiveSheet);
            }//else
            // Reports the conversion once the target sheet is chosen, before any cells are
            // written.
            AcadApp.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n" + textTable.GetSummary() + Properties.Resources.cteConvertedToExcel);
        }

        /// <summary>
        /// Setting table's edge
        /// </summary>
        private void SetBorders(Excel.Range range)
        {
            // Thin lines go between cells and medium lines around the outer edge, so the frame
            // stands out from the inner grid.
            range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = Excel.XlLineStyle.xlContinuous;
            range.Borders[Excel.XlBordersIndex.xlInsideHorizontal].Weight = Excel.XlBorderWeight.xlThin;
            range.Borders[Excel.XlBordersIndex.xlInsideVertical].LineStyle = Excel.XlLineStyle.xlContinuous;
            range.Borders[Excel.XlBordersIndex.xlInsideVertical].Weight = Excel.XlBorderWeight.xlThin;
            range.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            range.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
            range.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Excel.XlLineStyle.xlContinuous;
            range.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = Excel.XlBorderWeight.xlMedium;
            range.Borders[Excel.XlBordersIndex.xlEdgeRight].LineStyle = Excel.XlLineStyle.xlContinuous;
            range.Borders[Excel.XlBordersIndex.xlEdgeRight].Weight = Excel.XlBorderWeight.xlMedium;
            range.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
            range.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlMedium;
        }

        /// <summary>
        /// Entity select
        /// </summary>
        private bool SelectEntities()
        {
            // True only for a cancelled prompt. Run uses it to stop silently.
            bool flag = false;

            // For selection filters
            TypedValue[] array = new TypedValue[6];
            // Group code -4 marks the OR grouping and code 0 matches the entity type. Only lines,
            // lightweight polylines, single-line text and multiline text can be picked.
            array.SetValue(new TypedValue(-4, "<OR"), 0);
            array.SetValue(new TypedValue(0, "LINE"), 1);
            array.SetValue(new TypedValue(0, "LWPOLYLINE"), 2);
            array.SetValue(new TypedValue(0, "TEXT"), 3);
            array.SetValue(new TypedValue(0, "MTEXT"), 4);
            array.SetValue(new TypedValue(-4, "OR>"), 5);
            SelectionFilter selectionFilter = new SelectionFilter(array);

            PromptSelectionOptions psOptions = new PromptSelectionOptions();
            // Typing O at the selection prompt raises KeywordInput instead of ending the
            // selection.
            psOptions.Keywords.Add("O", "O", Properties.Resources.cteKeywords1);

            string displayString = psOptions.Keywords.GetDisplayString(true);
            psOptions.MessageForAdding = "\n" + Properties.Resources.cteKeywords2 + displayString;
            psOptions.MessageForRemoval = "\n" + Properties.Resources.cteKeywords3 + displayString;
            psOptions.KeywordInput += psOptions_KeywordInput;

            // Blocks until the user finishes selecting or cancels.
            PromptSelectionResult sel = AcadApp.DocumentManager.MdiActiveDocument.Editor.GetSelection(psOptions, selectionFilter);

            // It needs to be a Database object!!
            Database database_ = AcadApp.DocumentManager.MdiActiveDocument.Database;

            // The meter starts only after the prompt, so it does not appear while the user is
            // still picking objects.
            progressMeter.Start(Properties.Resources.cteProgressMeter);

            // Objects are opened for read only. The transaction is committed only when the
            // selection succeeded; otherwise it is disposed without a commit.
            using (Transaction transaction = database_.TransactionManager.StartTransaction())
            {
                if (sel.Status == PromptStatus.OK)
                {

                    SelectionSet SS = sel.Value;

                    foreach (SelectedObject so in SS)
                    {
                        if (so != null)
                        {
                            // Open the selected object for read
                            DBObject acEnt = transaction.GetObject(so.ObjectId, OpenMode.ForRead) as DBObject;

                            if (acEnt != null)
                            {
                                // DBText and MText are wrapped as text items for textTable. Every
                                // other selected object goes to entities for the grid.
                                if (acEnt is DBText)
                                {
                                    textTable.AddMeasurement(new TextItem((DBText)acEnt));
                                }
                                else if (acEnt is MText)
                                {
                                    textTable.AddMeasurement(new TextItem((MText)acEnt));
                                }
                                else
                                {
                                    entities.Add(acEnt);
                                }
                            }
                        }
                    }

                    transaction.Commit();
                }
                else
                {
                    // Statuses other than OK and Cancel leave the flag false, so Run continues
                    // with empty collections.
                    if (sel.Status == PromptStatus.Cancel)
                    {
                        flag = true;
                    }
                }
            }//using
            return flag;
        }//SelectEntities

        /// <summary>
        /// Handles keywords typed during selection. Only "O" is acted on, and it opens the settings
        /// dialog.
        /// </summary>
        private void psOptions_KeywordInput(object sender, SelectionTextInputEventArgs e)
        {
            Document mdiActiveDocument = AcadApp.DocumentManager.MdiActiveDocument;
            Editor editor = mdiActiveDocument.Editor;

            if (e.Input == "O")
            {
                // Output Settings form
                using var settingsForm = new FrSettings();
                // ShowModalDialog keeps the selection waiting until the dialog closes. Run reads
                // the settings only after selection ends.
                AcadApp.ShowModalDialog(settingsForm);
            }
        }

        #endregion

    }//class CADToExcel
}
