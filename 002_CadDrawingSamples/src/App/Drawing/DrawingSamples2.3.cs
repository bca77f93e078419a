/*
 * Adds text, multiline text and polyline entities to the model space of the active drawing, sets
 * the current linetype, prompts for a distance and builds a text summary of the stored
 * measurements. Many members only forward to another method of the partial class. The drawing
 * methods share one pattern: open a transaction, read the block table, open model space for write,
 * create and default an entity, append it, register it with the transaction and commit. Most of
 * these bodies run only when FeatureGate.IsEnabled gives a set answer for a numeric key; some need
 * it true and some need it false. The string helpers decode fixed byte arrays, either with a
 * standard encoding or with the code page returned by FeatureGate.GetCodePage.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using CadDrawingTools;
using FeatureGate = FeatureFlags2.FeatureGate;

namespace App.Drawing
{
    public partial class DrawingSamples2
	{
		/// <summary>
		/// The array puts a zero byte after every character byte, the layout of a two-byte
		/// little-endian encoding. It is filled only when gate 33736 is off. The code page for key
		/// 52 decodes it, the same key used by GetNoLabel and GetPeriodSpace.
		/// </summary>
		public static string ReadColorLabel() {
			byte[] data = null;
			if (!FeatureGate.IsEnabled(33736)) {
				data = new byte[] { 67, 0, 111, 0, 108, 0, 111, 0, 114, 0, 76, 0, 105, 0, 110, 0, 101, 0, 116, 0, 121, 0, 112, 0, 101, 0 };
			}
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(data);
		}

		public static void RunSecondCommand() {
			AddMTextToModelSpace();
		}

		public static string GetEnterLabel() {
			byte[] data = { 67, 101, 110, 116, 101, 114 };
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(data);
		}

		/// <summary>
		/// The entity is written only when gate 33740 is off. If anything throws before Commit,
		/// disposing the transaction aborts it, so the new MText is not kept.
		/// </summary>
		public static void AddMTextToModelSpace() {
			if (!FeatureGate.IsEnabled(33740)) {
				Database db = Application.DocumentManager.MdiActiveDocument.Database;
				using(Transaction tr = db.TransactionManager.StartTransaction()) {
					BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
					// Model space must be open for write because AppendEntity changes the record.
					BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					MText text = new MText();
					// Takes the current layer, color, linetype and similar settings from the
					// database before the position, width and contents are set.
					text.SetDatabaseDefaults();
					// The Z value is not zero, so the text sits off the XY plane at elevation
					// 182.173.
					text.Location = new Point3d(95.232, 75.156, 182.173);
					// Width is the wrap width of the text box, so lines longer than 51.174 drawing
					// units break onto new lines.
					text.Width = 51.174;
					text.Contents = GetMTextContent();
					modelSpace.AppendEntity(text);
					// Registering the entity with the transaction lets Commit keep it and an abort
					// discard it.
					tr.AddNewlyCreatedDBObject(text, true);
					tr.Commit();
				}
			}
		}

		public void AppendEntry(CadDrawingHelper entry) {
			AddMeasurement(entry);
		}

		/// <summary>
		/// Same two-bytes-per-character layout and code page key 52 as ReadColorLabel.
		/// </summary>
		public static string GetNoLabel() {
			byte[] data = { 78, 0, 111, 0 };
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(data);
		}

		/// <summary>
		/// The name comes from GetCenterText. Has is checked first because the table indexer needs
		/// an existing name. When the name is missing, the transaction is disposed without Commit
		/// and the current linetype stays unchanged.
		/// </summary>
		public static void SetCurrentLinetype2() {
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
			using(Transaction tr = db.TransactionManager.StartTransaction()) {
				LinetypeTable linetypes = tr.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
				string linetypeName = GetCenterText();
				if(linetypes.Has(linetypeName))
				{
					// Celtype holds the ObjectId of the linetype record that new entities pick up.
					db.Celtype = linetypes[linetypeName];
					tr.Commit();
				}
			}
		}

		public static void RunSampleCommand() {
			ShowSelectionCount();
		}

		public static void RunEntityCommand() {
			SetCurrentLinetype2();
		}

		/// <summary>
		/// Decodes the same six bytes as GetEnterLabel and GetEnterKeyword, but with UTF-7 rather
		/// than a looked-up code page.
		/// </summary>
		public static string GetUtf7EnterLabel() {
			byte[] data = { 67, 101, 110, 116, 101, 114 };
			return Encoding.UTF7.GetString(data);
		}

		public static void RunInit() {
			RunStyleCommand();
		}

		public string BuildReportText() {
			if(!Settings.Tolerances.ReportEnabled) {
				return "";
			}
			int count = 0;
			double total = 0.0;
			// Labels that cannot be turned into a double are skipped and not counted.
			for(int index = 0; index < Measurements.Count; index++)
			 try {
				double value = Convert.ToDouble(Measurements[index].ReadLabel());
				total += value;
				count++; }catch { }

			double average = 0.0;
			// The average is computed only when at least one label parsed. Otherwise the report
			// shows 0.
			if(count > 0) {
				average = total / count;
			}
			// The report joins the three resource captions with the average, count and total,
			// which are formatted with the current culture. The three joining strings come from
			// helpers that use different encodings, and GetPeriodSpace ends the text.
			string report = MagicTable.Properties.Resources.edudataaverage + average.ToString() + GetUtf8ListSeparator()
				+ MagicTable.Properties.Resources.edudatacount + count.ToString() + GetUtf7ListSeparator()
				+ MagicTable.Properties.Resources.edudatasum + total.ToString() + GetPeriodSpace();
			return report;
		}

		public void SaveEntry(CadDrawingHelper entry) {
			PersistEntry(entry);
		}

		public double GetTotal() {
			return ComputeAverage();
		}

		public static void RunTextSetup() {
			DrawText();
		}

		public static void RunPolylineSetup() {
			RunMergedSelectionSample();
		}

		/// <summary>
		/// Both bytes are below 128, so UTF-8 yields exactly two characters.
		/// </summary>
		public static string GetSeparator() {
			byte[] data = { 44, 32 };
			return Encoding.UTF8.GetString(data);
		}

		/// <summary>
		/// Runs only when gate 33744 is on. The text goes at (2, 2, 0), not at the origin, with
		/// height 0.5.
		/// </summary>
		public static void AddTextAtOrigin() {
			if (FeatureGate.IsEnabled(33744)) {
				Database db = Application.DocumentManager.MdiActiveDocument.Database;
				using(Transaction tr = db.TransactionManager.StartTransaction()) {
					BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					DBText text = new DBText();
					text.SetDatabaseDefaults();
					text.Position = new Point3d(2d, 2d, 0d);
					text.Height = 0.5;
					text.TextString = GetGreetingUtf7();
					modelSpace.AppendEntity(text);
					tr.AddNewlyCreatedDBObject(text, true);
					tr.Commit();
				}
			}
		}

		public static void RunTextSequence() {
			RunDistanceDemo();
		}

		public static void RunAlertCommand() {
			RunAlertPrompt();
		}

		public static void RunDefaultFlow() {
			AddTextAtOrigin();
		}

		public static void RunFinalStep() {
			AddMTextEntity2();
		}

		/// <summary>
		/// The array is filled only when gate 33748 is off. It is decoded with the code page for
		/// key 170, as in GetEnterLabel.
		/// </summary>
		public static string GetGreetingText() {
			byte[] data = null;
			if (!FeatureGate.IsEnabled(33748)) {
				data = new byte[] { 72, 101, 108, 108, 111, 44, 32, 87, 111, 114, 108, 100, 46 };
			}
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(data);
		}

		public static void RunAlertPrompt() {
			RunDisplayCommand();
		}

		/// <summary>
		/// The prompt text and the alert prefix come from GetCodePage with keys 42302 and 42342.
		/// GetDistance accepts a typed value or two picked points.
		/// </summary>
		public static void ShowDistancePrompt() {
			PromptDoubleResult result = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureGate.GetCodePage(42302));
			// result.Value is read only when result.Status is OK. It is converted with the
			// current culture before being appended to the alert text.
			if (result.Status != PromptStatus.OK) {
				return;
			}
			Application.ShowAlertDialog(FeatureGate.GetCodePage(42342) + result.Value.ToString());
		}

		public static void RunDistanceDemo() {
			ShowDistancePrompt2();
		}

		/// <summary>
		/// Runs only when gate 33752 is on. AddVertexAt takes the index, point, bulge, start width
		/// and end width. Closed adds a segment from the last vertex back to the first.
		/// </summary>
		public static void AddScaledPolyline() {
			if (FeatureGate.IsEnabled(33752)) {
				Database db = Application.DocumentManager.MdiActiveDocument.Database;
				using(Transaction tr = db.TransactionManager.StartTransaction()) {
					BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					polyline.AddVertexAt(0, new Point2d(220.243, 173.167), 228.34, 69.114, 172.18);
					polyline.AddVertexAt(1, new Point2d(176.72, 186.121), 120.88, 43.16, 221.247);
					polyline.AddVertexAt(2, new Point2d(143.131, 32.148), 86.219, 248.196, 67.128);
					polyline.AddVertexAt(3, new Point2d(56.8, 197.68), 233.193, 147.115, 207.241);
					polyline.AddVertexAt(4, new Point2d(155.84, 213.19), 12.143, 254.113, 130.132);
					polyline.AddVertexAt(5, new Point2d(48.101, 43.135), 81.204, 105.121, 232.114);
					polyline.Closed = true;
					// Scaling is about a base point with Z 110.106, so vertex X 220.243 becomes
					// 16.179 + 238.105 × (220.243 − 16.179) ≈ 48604.85. The plane at Z 0 also
					// moves far from the origin. The transform runs before the polyline is added
					// to the database.
					polyline.TransformBy(Matrix3d.Scaling(238.105, new Point3d(16.179, 179.52, 110.106)));
					modelSpace.AppendEntity(polyline);
					tr.AddNewlyCreatedDBObject(polyline, true);
					tr.Commit();
				}
			}
		}

		/// <summary>
		/// Runs only when gate 33756 is off. It uses GetTextFormat for contents and a wider 171.223
		/// wrap width than the other MText methods.
		/// </summary>
		public static void AddSecondMText() {
			if (!FeatureGate.IsEnabled(33756)) {
				Database db = Application.DocumentManager.MdiActiveDocument.Database;
				using(Transaction tr = db.TransactionManager.StartTransaction()) {
					BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					MText text = new MText();
					text.SetDatabaseDefaults();
					text.Location = new Point3d(147.186, 153.127, 131.15);
					text.Width = 171.223;
					text.Contents = GetTextFormat();
					modelSpace.AppendEntity(text);
					tr.AddNewlyCreatedDBObject(text, true);
					tr.Commit();
				}
			}
		}

		public static void RunMTextSequence() {
			RunFinalCommand();
		}

		/// <summary>
		/// Runs only when gate 33760 is on. The polyline is left open.
		/// </summary>
		public static void AddOffsetPolyline() {
			if (FeatureGate.IsEnabled(33760)) {
				Database db = Application.DocumentManager.MdiActiveDocument.Database;
				using(Transaction tr = db.TransactionManager.StartTransaction()) {
					BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					polyline.AddVertexAt(0, new Point2d(175.146, 83.55), 224.14, 140.97, 243.95);
					polyline.AddVertexAt(1, new Point2d(170.1, 45.49), 157.173, 113.6, 252.218);
					polyline.AddVertexAt(2, new Point2d(110.139, 104.127), 57.47, 175.106, 146.231);
					polyline.AddVertexAt(3, new Point2d(114.98, 227.147), 144.113, 139.214, 158.151);
					polyline.AddVertexAt(4, new Point2d(6.63, 200.4), 103.214, 239.205, 72.142);
					polyline.AddVertexAt(5, new Point2d(40.36, 199.206), 97.83, 94.178, 137.204);
					// The source is appended first so that it stays in model space beside its
					// offsets.
					modelSpace.AppendEntity(polyline);
					tr.AddNewlyCreatedDBObject(polyline, true);
					// GetOffsetCurves returns new entities that are not yet in the database, so
					// each one is appended and registered in the loop. If the call throws, Commit
					// is skipped and the source polyline is dropped too.
					DBObjectCollection offsets = polyline.GetOffsetCurves(33.136);
					foreach(Entity offset in offsets) {
						modelSpace.AppendEntity(offset);
						tr.AddNewlyCreatedDBObject(offset, true);
					}
					tr.Commit();
				}
			}
		}

		public static void RunOffsetSetup() {
			AddOffsetPolyline();
		}

		/// <summary>
		/// Six single bytes decoded with UTF-7.
		/// </summary>
		public static string GetAnsiLabel() {
			byte[] data = { 65, 78, 83, 73, 51, 49 };
			return Encoding.UTF7.GetString(data);
		}

		/// <summary>
		/// Same bytes and code page key as GetEnterLabel.
		/// </summary>
		public static string GetEnterKeyword() {
			byte[] data = { 67, 101, 110, 116, 101, 114 };
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(data);
		}

		/// <summary>
		/// Runs only when gate 33764 is off. The text string comes from GetGreetingText, so this
		/// method also depends on gate 33748.
		/// </summary>
		public static void AddLabelText() {
			if (!FeatureGate.IsEnabled(33764)) {
				Database db = Application.DocumentManager.MdiActiveDocument.Database;
				using(Transaction tr = db.TransactionManager.StartTransaction()) {
					BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					DBText text = new DBText();
					text.SetDatabaseDefaults();
					text.Position = new Point3d(130.49, 178.1, 118.33);
					text.Height = 121.47;
					text.TextString = GetGreetingText();
					modelSpace.AppendEntity(text);
					tr.AddNewlyCreatedDBObject(text, true);
					tr.Commit();
				}
			}
		}

		public void PersistEntry(CadDrawingHelper entry) {
			StoreEntry(entry);
		}

		public static void RunLabelSetup() {
			AddLabelText();
		}

		/// <summary>
		/// Runs only when gate 33768 is on. It uses the same contents as AddMTextToModelSpace with
		/// a 21.42 wrap width, so the text wraps much sooner.
		/// </summary>
		public static void AddNoteMText() {
			if (FeatureGate.IsEnabled(33768)) {
				Database db = Application.DocumentManager.MdiActiveDocument.Database;
				using(Transaction tr = db.TransactionManager.StartTransaction()) {
					BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					MText text = new MText();
					text.SetDatabaseDefaults();
					text.Location = new Point3d(165.3, 8.18, 136.96);
					text.Width = 21.42;
					text.Contents = GetMTextContent();
					modelSpace.AppendEntity(text);
					tr.AddNewlyCreatedDBObject(text, true);
					tr.Commit();
				}
			}
		}

		/// <summary>
		/// Same bytes and code page as ReadColorLabel, but gated by key 33772.
		/// </summary>
		public static string GetWideLinetypeLabel() {
			byte[] data = null;
			if (!FeatureGate.IsEnabled(33772)) {
				data = new byte[] { 67, 0, 111, 0, 108, 0, 111, 0, 114, 0, 76, 0, 105, 0, 110, 0, 101, 0, 116, 0, 121, 0, 112, 0, 101, 0 };
			}
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(data);
		}

		/// <summary>
		/// UTF-32 uses four bytes per character, so the eight bytes decode to two characters.
		/// </summary>
		public static string GetUtf32NoLabel() {
			byte[] data = { 78, 0, 0, 0, 111, 0, 0, 0 };
			return Encoding.UTF32.GetString(data);
		}

		/// <summary>
		/// Used as the closing text of BuildReportText.
		/// </summary>
		public static string GetPeriodSpace() {
			byte[] data = { 46, 0, 32, 0 };
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(data);
		}

		/// <summary>
		/// Same body as ShowDistancePrompt and ShowDistancePrompt2. A cancelled prompt shows no
		/// alert.
		/// </summary>
		public static void ShowDistanceDialog() {
			PromptDoubleResult result = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureGate.GetCodePage(42302));
			if (result.Status != PromptStatus.OK) {
				return;
			}
			Application.ShowAlertDialog(FeatureGate.GetCodePage(42342) + result.Value.ToString());
		}

		/// <summary>
		/// Same pattern as SetCurrentLinetype2, with the name taken from GetEnterLabel.
		/// </summary>
		public static void SetCurrentLinetypeByName() {
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
			using(Transaction tr = db.TransactionManager.StartTransaction()) {
				LinetypeTable linetypes = tr.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
				string linetypeName = GetEnterLabel();
				if(linetypes.Has(linetypeName))
				{
					db.Celtype = linetypes[linetypeName];
					tr.Commit();
				}
			}
		}

		public static void RunLinetypeDemo() {
			SetCurrentLinetypeByName();
		}

		/// <summary>
		/// Reached from RunTextSequence through RunDistanceDemo.
		/// </summary>
		public static void ShowDistancePrompt2() {
			PromptDoubleResult result = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureGate.GetCodePage(42302));
			if (result.Status != PromptStatus.OK) {
				return;
			}
			Application.ShowAlertDialog(FeatureGate.GetCodePage(42342) + result.Value.ToString());
		}

		/// <summary>
		/// Runs only when gate 33776 is off. Scaling by 252.161 about Z 119.16 moves the Z 0 plane
		/// to 119.16 − 252.161 × 119.16 ≈ −29928.35.
		/// </summary>
		public static void AddClosedScaledPolyline() {
			if (!FeatureGate.IsEnabled(33776)) {
				Database db = Application.DocumentManager.MdiActiveDocument.Database;
				using(Transaction tr = db.TransactionManager.StartTransaction()) {
					BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					polyline.AddVertexAt(0, new Point2d(55.179, 201.52), 222.206, 28.94, 116.219);
					polyline.AddVertexAt(1, new Point2d(180.204, 246.157), 123.229, 100.172, 132.201);
					polyline.AddVertexAt(2, new Point2d(98.187, 149.6), 173.63, 233.72, 136.68);
					polyline.AddVertexAt(3, new Point2d(192.118, 246.24), 110.84, 197.171, 234.66);
					polyline.AddVertexAt(4, new Point2d(132.78, 126.214), 244.72, 213.21, 104.81);
					polyline.AddVertexAt(5, new Point2d(238.81, 15.159), 216.33, 221.116, 44.84);
					polyline.Closed = true;
					polyline.TransformBy(Matrix3d.Scaling(252.161, new Point3d(13.128, 167.138, 119.16)));
					modelSpace.AppendEntity(polyline);
					tr.AddNewlyCreatedDBObject(polyline, true);
					tr.Commit();
				}
			}
		}

		public static void RunPolylineDemo2() {
			AddPolyline();
		}

		/// <summary>
		/// Calls BuildReport, not BuildReportText, which is defined here.
		/// </summary>
		public string GetReportText() {
			return BuildReport();
		}

		public static void RunFinalSetup() {
			DrawArcLineHatch2();
		}
	}
}
