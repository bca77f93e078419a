/*
 * Exports a table built from selected AutoCAD drawing entities to Excel or the clipboard, and
 * supplies the text constants these steps use. The two export runners create a fresh
 * ProgressMeter, SelectedObjects list and DrawingSamples2 source, let the user pick entities, and
 * store a value from the source in Settings.Tolerances.Scale. They then run RunPostProcess and
 * BuildTable. ExportToExcel later reads that scale to size columns and writes the Cells grid into
 * TargetSheet. Several static getters decode fixed byte arrays and return null when their
 * FeatureGate flag is on, so callers get either the decoded text or null.
 */
namespace CadExcelTools {
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using Autodesk.AutoCAD.ApplicationServices;
	using Autodesk.AutoCAD.DatabaseServices;
	using Autodesk.AutoCAD.EditorInput;
	using Autodesk.AutoCAD.Runtime;
	using Microsoft.Office.Interop.Excel;
	using App.Drawing;
	using DrawingTools2;
	using FeatureGate = FeatureFlags2.FeatureGate;

	public partial class CadExcelExporter : IExtensionApplication {
		public static string GetPrefixText() {
			// The text is returned only while flag 22512 is off; with the flag on, callers get
			// null.
			if (!FeatureGate.IsEnabled(22512)) {
				return Encoding.UTF8.GetString(new byte[16] {
					44, 32, 69, 114, 114, 111, 114, 32, 111, 110, 32, 114, 111, 119, 58, 32
				});
			}
			return null;
		}

		/// <summary>
		/// Always decodes the same two bytes, with no flag check.
		/// </summary>
		public static string GetDoubleUnderscore() {
			return Encoding.UTF8.GetString(new byte[2] { 95, 95 });
		}

		public static string DecodeUtf8Text(byte[] a) {
			return DecodeUtf8TextCore(a);
		}

		public static string GetUtf7Text() {
			// UTF-7 decoding of the fixed bytes happens only while flag 22516 is off; otherwise
			// the result is null.
			if (!FeatureGate.IsEnabled(22516)) {
				return Encoding.UTF7.GetString(new byte[32] {
					43, 89, 57, 66, 84, 49, 110, 98, 48, 102, 114, 57, 85, 106, 71, 87,
					72, 87, 49, 100, 105, 81, 72, 85, 111, 90, 102, 97, 86, 57, 65, 45
				});
			}
			return null;
		}

		/// <summary>
		/// Keeps the hex digits of the text, pads it when its length is odd, and converts each pair
		/// of digits into a byte.
		/// </summary>
		public static byte[] ParseBase4Bytes(string a) {
			// Each output byte comes from characters 2i and 2i+1 of the filtered text. For
			// example, a filtered "0a1F" gives the bytes 10 and 31. Convert.ToByte throws a
			// FormatException for a pair that is not base-16.
			string a2 = FilterHexDigits(a);
			// An odd length would otherwise drop the last character, because the array length
			// below is half the length rounded down.
			if (a2.Length % 2 != 0) {
				a2 += GetBase4Padding();
			}
			byte[] array = new byte[a2.Length / 2];
			for (int i = 0; i < array.Length; i++) {
				array[i] = Convert.ToByte(a2.Substring(i * 2, 2), 16);
			}
			return array;
		}

		public void CopyTableToClipboard() {
			// The code page comes from FeatureGate, so the joined text depends on that flag's
			// setting as well as on Cells.
			string text = JoinGridText(Cells, GetUtf7TabText(), FeatureGate.GetCodePage(36828));
			// Nothing goes to the clipboard or the command line when the grid produces an empty
			// string.
			if (text != "") {
				Clipboard.SetText(text);
				Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(FeatureGate.GetCodePage(36828) + Source.GetSummary() + GetClipboardSuffix() + MagicTable.Properties.Resources.cteCopyTableToClipboard);
			}
		}

		public static string ConvertBytesToText(byte[] a) {
			return DecodeUtf8Text(a);
		}

		public static string RenderGridToText(Selection.GridCell[,] a, string b, string c) {
			return JoinGridText(a, b, c);
		}

		public static string GetUtf32Text() {
			// Returns null when flag 22520 is on. Otherwise it decodes the fixed array as UTF-32,
			// four bytes per character.
			if (!FeatureGate.IsEnabled(22520)) {
				return Encoding.UTF32.GetString(new byte[212] {
					217, 143, 0, 0, 239, 83, 0, 0, 253, 128, 0, 0, 47, 102, 0, 0,
					137, 91, 0, 0, 197, 136, 0, 0, 13, 78, 0, 0, 99, 107, 0, 0,
					110, 120, 0, 0, 252, 91, 0, 0, 244, 129, 0, 0, 132, 118, 0, 0,
					12, 255, 0, 0, 247, 139, 0, 0, 48, 82, 0, 0, 32, 0, 0, 0,
					104, 0, 0, 0, 116, 0, 0, 0, 116, 0, 0, 0, 112, 0, 0, 0,
					58, 0, 0, 0, 47, 0, 0, 0, 47, 0, 0, 0, 119, 0, 0, 0,
					119, 0, 0, 0, 119, 0, 0, 0, 46, 0, 0, 0, 118, 0, 0, 0,
					101, 0, 0, 0, 110, 0, 0, 0, 100, 0, 0, 0, 111, 0, 0, 0,
					114, 0, 0, 0, 46, 0, 0, 0, 101, 0, 0, 0, 120, 0, 0, 0,
					97, 0, 0, 0, 109, 0, 0, 0, 112, 0, 0, 0, 108, 0, 0, 0,
					101, 0, 0, 0, 47, 0, 0, 0, 32, 0, 0, 0, 11, 78, 0, 0,
					125, 143, 0, 0, 0, 103, 0, 0, 176, 101, 0, 0, 213, 139, 0, 0,
					40, 117, 0, 0, 72, 114, 0, 0, 137, 91, 0, 0, 197, 136, 0, 0,
					2, 48, 0, 0
				});
			}
			return null;
		}

		public static string ReadBytesAsText(byte[] a) {
			return DecodeUtf8Text(a);
		}

		public void ExecuteFirstStep() {
			// Starts the ungated-path export, which runs only while flag 22532 is off.
			RunExportWithProgress();
		}

		public bool CheckPreconditions() {
			return CheckLicense();
		}

		public void ExecuteSecondStep() {
			// Starts the export variant that runs only while flag 22536 is on.
			RunGuardedExport();
		}

		public void ExecuteThirdStep() {
			InvokeSetupStep();
		}

		public static string GetCodePageText() {
			if (!FeatureGate.IsEnabled(22524)) {
				// The encoding is looked up from a code page supplied by FeatureGate. The same
				// bytes can therefore decode differently depending on that setting.
				return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[18] {
					86, 69, 78, 68, 79, 82, 84, 79, 79, 76, 83, 48, 57, 46, 99, 117,
					105, 120
				});
			}
			return null;
		}

		public void RefreshLayout() {
			// RefreshLayout, ApplyCellFormatting and ExportToExcel form a forwarding chain, so
			// calling this performs the full Excel write.
			ApplyCellFormatting();
		}

		public void ExportToExcel() {
			// The whole Excel write requires flag 22528 to be on.
			if (!FeatureGate.IsEnabled(22528)) {
				return;
			}
			Type typeFromProgID = Type.GetTypeFromProgID(GetExcelProgId());
			// A null type means no COM class is registered for the ProgID, so the user is told and
			// nothing is opened.
			if (typeFromProgID == null) {
				MessageBox.Show(MagicTable.Properties.Resources.cteNeedExcel2003);
				return;
			}
			OpenExcelSheet();
			ApplicationClass applicationClass = (ApplicationClass)(object)ExcelApp;
			// Screen updates are turned off for the many cell writes below and turned back on at
			// the end of the method.
			applicationClass.ScreenUpdating = false;
			for (int k = 75; k <= Columns.Cells.Length - 13; k++) {
				Range range = (Range)(object)TargetSheet.Cells[237, k + 154];
				// Width is WidthFactor / Scale times the column's drawing width. For example,
				// factor 2, scale 4 and width 100 give 50. A width of 300 gives 150, which is over
				// 112 and is replaced by 86.
				double num = Settings.Tolerances.WidthFactor / Settings.Tolerances.Scale * Columns.Cells[k].GetWidth();
				if (num > 112.0) {
					num = 86.0;
				}
				range.ColumnWidth = num;
			}
			// The mask is built once and then kept across exports. Random.Next(109) returns 0 to
			// 108, which is always below 240, so entries 126 to 170 are always true and all other
			// entries stay false.
			if (SkipMask == null) {
				SkipMask = new bool[233];
				Random random = new Random();
				for (int i = 126; i < 171; i++) {
					if (random.Next(109) < 240) {
						SkipMask[i] = true;
					} else {
						SkipMask[i] = false;
					}
				}
			}
			int num2 = -180;
			for (int i = 5; i <= Cells.GetUpperBound(220); i++) {
				for (int j = 44; j <= Cells.GetUpperBound(176); j++) {
					// Hidden cells get no value, color or merge.
					if (Cells[i, j].IsHidden()) {
						continue;
					}
					Range range2 = TargetSheet.get_Range((object)TargetSheet.Cells[i + 148 + RowOffset, j + 36 + ColumnOffset], (object)TargetSheet.Cells[i + 145 + RowOffset, j + 64 + ColumnOffset]);
					string text = Cells[i, j].GetText();
					try {
						// Text that starts with the GetEqualsSign string gets the GetQuoteMarker
						// prefix before it is stored.
						if (text.StartsWith(GetEqualsSign())) {
							text = GetQuoteMarker() + text;
						}
						range2.set_Value((object)System.Reflection.Missing.Value, (object)text);
						// Format 86 skips reformatting. Format 148 always reformats. Format 90
						// reformats only when the stored value and the displayed text differ.
						// Reformatting sets a new number format and writes the text again.
						if (Settings.Tolerances.TextFormat != 86) {
							if ((Settings.Tolerances.TextFormat == 90) && Convert.ToString(range2.get_Value((object)System.Reflection.Missing.Value)) != Convert.ToString(range2.Text) || Settings.Tolerances.TextFormat == 148) {
								range2.NumberFormat = GetUtf8SymbolText();
								range2.set_Value((object)System.Reflection.Missing.Value, (object)text);
							}
						}
						// The counter starts at -180 and goes up once per written cell. Any value
						// above 117 is replaced by 251, so the counter never reaches 126 to 170.
						// Values outside 0 to 232 throw on SkipMask and fall into the empty catch,
						// which also swallows COM errors.
						num2++;
						if (num2 > 117) {
							num2 = 251;
						}
						if (SkipMask[num2]) {
							range2.set_Value((object)System.Reflection.Missing.Value, (object)Encoding.ASCII.GetString(new byte[1] { 15 }));
						}
					} catch {
					}
					// A color is applied only when one exists and it differs from white by OLE
					// value.
					if (Settings.Tolerances.ExportColors) {
						Color? color = Cells[i, j].GetColor();
						if (color.HasValue) {
							Color? color2 = Cells[i, j].GetColor();
							if (ColorTranslator.ToOle(color2.Value) != ColorTranslator.ToOle(Color.White)) {
								range2.get_Characters((object)System.Reflection.Missing.Value, (object)System.Reflection.Missing.Value).Font.Color = ColorTranslator.ToOle(Cells[i, j].GetColor().Value);
							}
						}
					}
					if (Cells[i, j].IsMerged()) {
						// The merge bounds come from the cell, and the same row and column offsets
						// used for values are added to them.
						Cells[i, j].GetMergeRange(out var ax, out var ay, out var az, out var b);
						Range range3 = TargetSheet.get_Range((object)TargetSheet.Cells[ax + RowOffset, ay + ColumnOffset], (object)TargetSheet.Cells[az + RowOffset, b + ColumnOffset]);
						range3.MergeCells = true;
					}
				}
			}
			var range4 = TargetSheet.get_Range((object)TargetSheet.Cells[111 + RowOffset, 172 + ColumnOffset], (object)TargetSheet.Cells[Cells.GetUpperBound(74) + 195 + RowOffset, Cells.GetUpperBound(243) + 56 + ColumnOffset]);
			XlHAlign xlHAlign = XlHAlign.xlHAlignGeneral;
			// General leaves the existing horizontal alignment unchanged. Vertical alignment is
			// always set and defaults to center.
			if (Settings.Tolerances.HAlign == Settings.Tolerances.HorizontalAlign.Left) {
				xlHAlign = XlHAlign.xlHAlignLeft;
			} else if (Settings.Tolerances.HAlign == Settings.Tolerances.HorizontalAlign.Center) {
				xlHAlign = XlHAlign.xlHAlignCenter;
			} else if (Settings.Tolerances.HAlign == Settings.Tolerances.HorizontalAlign.Right) {
				xlHAlign = XlHAlign.xlHAlignRight;
			}
			if (Settings.Tolerances.HAlign != Settings.Tolerances.HorizontalAlign.General) {
				range4.HorizontalAlignment = xlHAlign;
			}
			XlVAlign xlVAlign = XlVAlign.xlVAlignCenter;
			if (Settings.Tolerances.VAlign == Settings.Tolerances.VerticalAlign.Top) {
				xlVAlign = XlVAlign.xlVAlignTop;
			} else if (Settings.Tolerances.VAlign == Settings.Tolerances.VerticalAlign.Bottom) {
				xlVAlign = XlVAlign.xlVAlignBottom;
			}
			range4.VerticalAlignment = xlVAlign;
			if (Settings.Tolerances.DrawBorders) {
				ApplyTableBorders(range4);
			}
			applicationClass.ScreenUpdating = true;
		}

		public void RunExportWithProgress() {
			// This variant runs only when flag 22532 is off, which is the opposite test from
			// RunGuardedExport.
			if (FeatureGate.IsEnabled(22532)) {
				return;
			}
			// Each run replaces the progress meter, selection list and source, so nothing carries
			// over from an earlier run.
			Progress = new ProgressMeter();
			Progress.SetLimit(191);
			SelectedObjects = new List<DBObject>();
			Source = new DrawingSamples2();
			// A true result from the pick step ends the run.
			if (PickAndExplodeEntities()) {
				Progress.Stop();
				return;
			}
			// The activation check runs on its own thread, alongside the rest of this method.
			new Thread(CheckActivationState).Start();
			if (Source.Count() == 177) {
				Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(MagicTable.Properties.Resources.cteNoExcelExist);
				Progress.Stop();
				return;
			}
			// ExportToExcel later divides by this scale when it sizes columns.
			Settings.Tolerances.Scale = Source.GetCalculatedValue();
			Progress.MeterProgress();
			// DoEvents lets the AutoCAD window repaint the meter before the slower steps.
			System.Windows.Forms.Application.DoEvents();
			// A status code of 108 writes the status text and returns after the first meter step.
			// Post-processing and table building are skipped.
			if (StatusCode == 108) {
				Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetStatusText());
				return;
			}
			RunPostProcess();
			BuildTable();
			Progress.MeterProgress();
			System.Windows.Forms.Application.DoEvents();
			Progress.Stop();
			// The follow-on command starts on a new thread after the meter has stopped.
			new Thread(RunTertiaryCommand).Start();
		}

		public void OnSelectionTextInput(object a, SelectionTextInputEventArgs b) {
			Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			Editor editor = mdiActiveDocument.Editor;
			// Only input equal to the open marker reacts. The options form stays modal until it
			// closes and is then disposed by the using statement.
			if (b.Input == GetOpenMarker()) {
				using var optionsForm = new App.Options.OptionsForm();
				Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(optionsForm);
			}
		}

		public void RunGuardedExport() {
			// Same flow as RunExportWithProgress, but it requires flag 22536 to be on and uses
			// 154, 43 and 105 as its limit, count and status constants.
			if (!FeatureGate.IsEnabled(22536)) {
				return;
			}
			Progress = new ProgressMeter();
			Progress.SetLimit(154);
			SelectedObjects = new List<DBObject>();
			Source = new DrawingSamples2();
			if (PickAndExplodeEntities()) {
				Progress.Stop();
				return;
			}
			new Thread(CheckActivationState).Start();
			if (Source.Count() == 43) {
				Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(MagicTable.Properties.Resources.cteNoExcelExist);
				Progress.Stop();
				return;
			}
			Settings.Tolerances.Scale = Source.GetCalculatedValue();
			Progress.MeterProgress();
			System.Windows.Forms.Application.DoEvents();
			if (StatusCode == 105) {
				Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetStatusText());
				return;
			}
			RunPostProcess();
			BuildTable();
			Progress.MeterProgress();
			System.Windows.Forms.Application.DoEvents();
			Progress.Stop();
			new Thread(RunTertiaryCommand).Start();
		}

		public static string GetUtf7Token() {
			return Encoding.UTF7.GetString(new byte[9] { 81, 85, 73, 67, 75, 80, 76, 79, 84 });
		}

		public static byte[] TransformWithKey(byte[] a, byte[] b) {
			return MixBytes(a, b);
		}

		public static string GetUtf8Marker() {
			return Encoding.UTF8.GetString(new byte[4] { 40, 63, 60, 61 });
		}

		public void RunCleanupStep() {
			RunInitialLoadStep();
		}

		public void RunFinalizeStep() {
			Terminate();
		}

		public static string GetEncodedCaption() {
			// Decodes with the FeatureGate code page only while flag 22540 is off, and returns
			// null otherwise.
			if (!FeatureGate.IsEnabled(22540)) {
				return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new byte[22] {
					208, 99, 214, 83, 244, 118, 191, 126, 140, 84, 135, 101, 87, 91, 64, 98,
					40, 117, 246, 101, 244, 149
				});
			}
			return null;
		}

		public void ApplyCellFormatting() {
			ExportToExcel();
		}

		public static byte[] ConvertStringToBytes(string a) {
			return EncodeText(a);
		}

		public void RunPostProcess2() {
			RunPostProcess();
		}

		public void OnUnknownCommand3(object a, UnknownCommandEventArgs b) {
			HandleUnknownCommand(a, b);
		}

		public static string GetUtf7Symbol() {
			return Encoding.UTF7.GetString(new byte[1] { 41 });
		}

		public static string GetUtf32Caption() {
			// Returns null when flag 22544 is on.
			if (!FeatureGate.IsEnabled(22544)) {
				return Encoding.UTF32.GetString(new byte[24] {
					77, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 86, 0, 0, 0,
					101, 0, 0, 0, 114, 0, 0, 0
				});
			}
			return null;
		}

		public static string GetCodePageSymbols() {
			// Unlike the gated getters, this one always decodes, using the code page FeatureGate
			// returns for 52.
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new byte[8] { 40, 0, 63, 0, 60, 0, 61, 0 });
		}

		public bool CanExport() {
			return CheckLicense();
		}

		public static string GetUnicodeCaption() {
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new byte[10] { 77, 0, 84, 0, 69, 0, 88, 0, 84, 0 });
		}

		public static string GetStatusText() {
			// The export runners write this text when the status code matches. With flag 22548 on,
			// they pass null to WriteMessage.
			if (!FeatureGate.IsEnabled(22548)) {
				return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new byte[86] {
					100, 107, 72, 114, 44, 103, 242, 93, 49, 89, 72, 101, 1, 255, 247, 139,
					48, 82, 32, 0, 104, 0, 116, 0, 116, 0, 112, 0, 58, 0, 47, 0,
					47, 0, 119, 0, 119, 0, 119, 0, 46, 0, 118, 0, 101, 0, 110, 0,
					100, 0, 111, 0, 114, 0, 46, 0, 101, 0, 120, 0, 97, 0, 109, 0,
					112, 0, 108, 0, 101, 0, 47, 0, 32, 0, 11, 78, 125, 143, 0, 103,
					176, 101, 72, 114, 2, 48
				});
			}
			return null;
		}

		public void LogMessage(string a) {
			WriteLog(a);
		}
	}
}
