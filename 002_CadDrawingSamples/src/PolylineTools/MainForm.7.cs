/*
 * Adds single entities to the model space of the active drawing, changes the current linetype or
 * copies a layer, and returns short strings decoded from fixed byte arrays. Most drawing methods
 * first check a FeatureGate id and return early. Some return when the gate is enabled and others
 * when it is not. Past the gate, each one opens a transaction, opens the block table for read and
 * model space for write, builds and appends one entity, registers it with the transaction and
 * commits. The Run*Step methods only forward to one drawing method or to another step.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using FeatureFlags2;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace PolylineTools
{
	public partial class MainForm : Form
	{
		public static void AddFeatureControlFrame2()
		{
			// This gate is inverted compared with AddSpline: the frame is drawn only while feature
			// 19316 is off.
			if (FeatureGate.IsEnabled(19316))
			{
				return;
			}
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
			// Disposing the transaction without reaching Commit aborts it, so an exception on any
			// line before Commit leaves the drawing unchanged.
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				// Model space must be open for write, because AppendEntity changes the record.
				BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				FeatureControlFrame frame = new FeatureControlFrame();
				// SetDatabaseDefaults runs before the explicit properties, so the text and
				// location set next replace whatever the drawing's current settings supplied.
				frame.SetDatabaseDefaults();
				frame.Text = BuildFormatString();
				frame.Location = new Point3d(155.192, 80.95, 165.129);
				modelSpace.AppendEntity(frame);
				// Registering the new entity after AppendEntity puts it under the transaction, so
				// it is saved by Commit or discarded on abort along with everything else.
				tr.AddNewlyCreatedDBObject(frame, true);
				tr.Commit();
			}
		}

		public static string GetUtf7CenterText()
		{
			return Encoding.UTF7.GetString(new byte[] { 67, 101, 110, 116, 101, 114 });
		}

		/// <summary>
		/// The radius is the distance from Center to ChordPoint. The deltas (130.258, 113.761,
		/// 4.66) give a measured radius of about 173.00. The gate returns early when feature 19320
		/// is enabled.
		/// </summary>
		public static void AddRadialDimension4()
		{
			if (FeatureGate.IsEnabled(19320))
			{
				return;
			}
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				RadialDimension dimension = new RadialDimension();
				dimension.SetDatabaseDefaults();
				dimension.Center = new Point3d(108.222, 85.47, 47.94);
				dimension.ChordPoint = new Point3d(238.48, 199.231, 52.6);
				dimension.LeaderLength = 53.207;
				// Uses the drawing's current dimension style, so arrows, text and units follow
				// whatever style is active when this runs.
				dimension.DimensionStyle = db.Dimstyle;
				modelSpace.AppendEntity(dimension);
				tr.AddNewlyCreatedDBObject(dimension, true);
				tr.Commit();
			}
		}

		public static string GetUtf8DigitText()
		{
			return Encoding.UTF8.GetString(new byte[] { 49 });
		}

		public static void RunSetupStepOne()
		{
			AddFeatureControlFrame2();
		}

		/// <summary>
		/// A wrapper two steps deep: RunS4fStep in turn calls AddSecondSpline.
		/// </summary>
		public static void RunJwaStep()
		{
			RunS4fStep();
		}

		public static void RunJxcStep()
		{
			AddRadialDimension4();
		}

		public static void RunYaiStep()
		{
			AddSpline();
		}

		public static void RunMukStep()
		{
			SetCurrentLinetype2();
		}

		public static string GetUtf7SymbolText()
		{
			return Encoding.UTF7.GetString(new byte[] { 43, 107, 79, 104, 83, 66, 103, 45 });
		}

		public static string GetUtf32SymbolText()
		{
			// UTF-32 here is little-endian with four bytes per character, so these eight bytes
			// decode to exactly two characters.
			return Encoding.UTF32.GetString(new byte[] { 214, 83, 0, 0, 136, 109, 0, 0 });
		}

		public static string GetPaperWordText()
		{
			// The code page number comes from FeatureGate.GetCodePage(170), so the decoded text
			// depends on the encoding that call selects.
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[] { 80, 97, 112, 101, 114 });
		}

		/// <summary>
		/// Builds an 18-byte buffer from two 9-byte halves: the first half fills indexes 0 to 8
		/// inside the gate branch, and the second always fills 9 to 17.
		/// </summary>
		public static string GetAreaPrefixText()
		{
			byte[] bytes = null;
			if (!FeatureGate.IsEnabled(19324))
			{
				bytes = new byte[18];
				new byte[] { 65, 114, 101, 97, 32, 111, 102, 32, 112 }.CopyTo(bytes, 0);
			}
			new byte[] { 111, 108, 121, 108, 105, 110, 101, 58, 32 }.CopyTo(bytes, 9);
			return Encoding.UTF8.GetString(bytes);
		}

		public static void AddSpline()
		{
			// The gate polarity is the opposite of AddFeatureControlFrame2: the spline is drawn
			// only when feature 19328 is enabled.
			if (!FeatureGate.IsEnabled(19328))
			{
				return;
			}
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Point3dCollection fitPoints = new Point3dCollection();
				fitPoints.Add(new Point3d(1.0, 1.0, 0.0));
				fitPoints.Add(new Point3d(5.0, 5.0, 0.0));
				fitPoints.Add(new Point3d(10.0, 0.0, 0.0));
				Vector3d startTangent = new Vector3d(0.5, 0.5, 0.0);
				Vector3d endTangent = new Vector3d(0.5, 0.5, 0.0);
				// The arguments are fit points, start and end tangents, order 4 (a cubic curve)
				// and a fit tolerance of 0.0, which makes the curve pass through all three fit
				// points.
				Spline spline = new Spline(fitPoints, startTangent, endTangent, 4, 0.0);
				spline.SetDatabaseDefaults();
				// Moves the first control point after the curve has been fitted, so the curve's
				// start no longer has to match the first fit point (1,1,0).
				spline.SetControlPointAt(0, new Point3d(0.0, 3.0, 0.0));
				modelSpace.AppendEntity(spline);
				tr.AddNewlyCreatedDBObject(spline, true);
				tr.Commit();
			}
		}

		/// <summary>
		/// Two 8-byte parts fill a 16-byte buffer at offsets 0 and 8, which UTF-32 reads as four
		/// characters.
		/// </summary>
		public static string GetUtf32SpacerText()
		{
			byte[] bytes = null;
			if (!FeatureGate.IsEnabled(19332))
			{
				bytes = new byte[16];
				new byte[] { 9, 144, 0, 0, 214, 83, 0, 0 }.CopyTo(bytes, 0);
			}
			new byte[] { 135, 101, 0, 0, 246, 78, 0, 0 }.CopyTo(bytes, 8);
			return Encoding.UTF32.GetString(bytes);
		}

		public static void SetCurrentLinetype2()
		{
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				LinetypeTable linetypes = tr.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
				string linetypeName = BuildUtf7String();
				// The transaction commits only when the linetype exists. Otherwise it is disposed
				// without a commit, and the current linetype stays as it was.
				if (linetypes.Has(linetypeName))
				{
					db.Celtype = linetypes[linetypeName];
					tr.Commit();
				}
			}
		}

		public static void RunRyStep()
		{
			AddSecondRadialDimension();
		}

		public static void RunIkqStep()
		{
			CloneLayerRecord();
		}

		public static string GetCodePagePaperText()
		{
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[] { 80, 97, 112, 101, 114 });
		}

		/// <summary>
		/// Crosses into the MainForm class of the CadDrawingTools2 namespace rather than calling a
		/// member of this class.
		/// </summary>
		public static void RunSvlStep()
		{
			CadDrawingTools2.MainForm.RunViewSetup();
		}

		public static string GetUtf8DwgText()
		{
			return Encoding.UTF8.GetString(new byte[] { 100, 119, 103 });
		}

		public static string GetAcadLinFileName()
		{
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[] { 97, 99, 97, 100, 46, 108, 105, 110 });
		}

		/// <summary>
		/// Runs only when feature 19336 is enabled. Center to ChordPoint spans (61.61, 152.668,
		/// -17.469), giving a radius of about 165.56.
		/// </summary>
		public static void AddSecondRadialDimension()
		{
			if (!FeatureGate.IsEnabled(19336))
			{
				return;
			}
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				RadialDimension dimension = new RadialDimension();
				dimension.SetDatabaseDefaults();
				dimension.Center = new Point3d(190.58, 88.5, 249.229);
				dimension.ChordPoint = new Point3d(252.19, 241.168, 231.76);
				dimension.LeaderLength = 42.197;
				dimension.DimensionStyle = db.Dimstyle;
				modelSpace.AppendEntity(dimension);
				tr.AddNewlyCreatedDBObject(dimension, true);
				tr.Commit();
			}
		}

		/// <summary>
		/// Uses the same two-part 18-byte layout as GetAreaPrefixText but is gated on feature
		/// 19340.
		/// </summary>
		public static string GetAlternatePrefixText()
		{
			byte[] bytes = null;
			if (!FeatureGate.IsEnabled(19340))
			{
				bytes = new byte[18];
				new byte[] { 65, 114, 101, 97, 32, 111, 102, 32, 112 }.CopyTo(bytes, 0);
			}
			new byte[] { 111, 108, 121, 108, 105, 110, 101, 58, 32 }.CopyTo(bytes, 9);
			return Encoding.UTF8.GetString(bytes);
		}

		public static void RunS4fStep()
		{
			AddSecondSpline();
		}

		public static void RunXfwStep()
		{
			AddRotatedPolyline();
		}

		public static string GetCodePageSevenText()
		{
			// Code page id 52 is passed here, while the other code-page getters pass 170, so these
			// bytes are read under a different encoding.
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new byte[] { 17, 98, 132, 118, 135, 101, 99, 104 });
		}

		public static string GetUtf32NumberText()
		{
			return Encoding.UTF32.GetString(new byte[] { 57, 0, 0, 0, 49, 0, 0, 0 });
		}

		public static void RunXoiStep()
		{
			AddDisplacedCircle2();
		}

		public static void RunCmtStep()
		{
			AddSecondDisplacedCircle();
		}

		/// <summary>
		/// Copies an existing layer under a new name. The source name comes from
		/// CadDrawingTools2.MainForm.GetCodePageLabel2 and the new name from
		/// FeatureGate.GetCodePage(42532).
		/// </summary>
		public static void CloneLayerRecord()
		{
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				// The layer table is opened for write because Add inserts a new record into it.
				LayerTable layers = tr.GetObject(db.LayerTableId, OpenMode.ForWrite) as LayerTable;
				// The source record only needs read access, because Clone yields a separate object
				// that is not yet in the database.
				LayerTableRecord copy = tr.GetObject(layers[CadDrawingTools2.MainForm.GetCodePageLabel2()], OpenMode.ForRead).Clone() as LayerTableRecord;
				copy.Name = FeatureGate.GetCodePage(42532);
				// Layer names must be unique in the table, so Add fails if a layer with the new
				// name already exists.
				layers.Add(copy);
				tr.AddNewlyCreatedDBObject(copy, true);
				tr.Commit();
			}
		}

		public static void RunXgeStep()
		{
			SendCommandsToEditor();
		}

		public static void RunJhpStep()
		{
			ConfigureTextStyle();
		}

		public static string GetUtf7ZeroText()
		{
			return Encoding.UTF7.GetString(new byte[] { 49, 48, 48 });
		}

		public static string GetUtf8CjkText()
		{
			return Encoding.UTF8.GetString(new byte[] { 229, 143, 150, 230, 182, 136 });
		}

		public static void AddSecondSpline()
		{
			// Skipped when feature 19344 is enabled. The fit tolerance of 123.252 lets the cubic
			// deviate from its fit points by up to that distance.
			if (FeatureGate.IsEnabled(19344))
			{
				return;
			}
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Point3dCollection fitPoints = new Point3dCollection();
				fitPoints.Add(new Point3d(66.189, 130.139, 1.206));
				fitPoints.Add(new Point3d(35.151, 166.209, 192.203));
				fitPoints.Add(new Point3d(204.141, 47.53, 212.57));
				Vector3d startTangent = new Vector3d(241.124, 219.247, 127.219);
				Vector3d endTangent = new Vector3d(89.121, 69.9, 170.134);
				Spline spline = new Spline(fitPoints, startTangent, endTangent, 4, 123.252);
				spline.SetDatabaseDefaults();
				spline.SetControlPointAt(0, new Point3d(194.6, 126.17, 98.143));
				modelSpace.AppendEntity(spline);
				tr.AddNewlyCreatedDBObject(spline, true);
				tr.Commit();
			}
		}

		public static string GetModelText()
		{
			return Encoding.UTF8.GetString(new byte[] { 77, 111, 100, 101, 108 });
		}

		public static void AddRotatedPolyline()
		{
			// Runs only when feature 19348 is enabled. The current UCS is read from the document's
			// editor, which is why the Document is kept and not just its Database.
			if (!FeatureGate.IsEnabled(19348))
			{
				return;
			}
			Document doc = Application.DocumentManager.MdiActiveDocument;
			Database db = doc.Database;
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Polyline polyline = new Polyline();
				polyline.SetDatabaseDefaults();
				// The arguments after the point are the bulge, the start width and the end width
				// of the segment that leaves this vertex.
				polyline.AddVertexAt(0, new Point2d(218.22, 99.22), 161.26, 126.177, 106.68);
				polyline.AddVertexAt(1, new Point2d(204.89, 155.18), 54.152, 56.17, 26.103);
				polyline.AddVertexAt(2, new Point2d(231.48, 23.141), 118.223, 119.76, 193.218);
				polyline.AddVertexAt(3, new Point2d(208.18, 168.149), 247.245, 128.144, 182.164);
				polyline.AddVertexAt(4, new Point2d(7.181, 2.62), 59.142, 234.163, 252.16);
				polyline.AddVertexAt(5, new Point2d(177.47, 52.198), 21.163, 159.58, 31.131);
				// Closing adds a segment from vertex 5 back to vertex 0, and that segment uses
				// vertex 5's bulge and widths.
				polyline.Closed = true;
				CoordinateSystem3d ucs = doc.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d;
				// Matrix3d.Rotation takes radians, so 60.7856 is about 9.67 turns, which is an
				// effective rotation of about 242.8 degrees about the UCS Z axis through the given
				// point.
				polyline.TransformBy(Matrix3d.Rotation(60.7856, ucs.Zaxis, new Point3d(136.231, 13.16, 160.67)));
				modelSpace.AppendEntity(polyline);
				tr.AddNewlyCreatedDBObject(polyline, true);
				tr.Commit();
			}
		}

		/// <summary>
		/// Runs only when feature 19352 is enabled. The displacement vector is (2,0,0), so the
		/// center moves from (2,2,0) to (4,2,0) and the radius of 0.5 is unchanged.
		/// </summary>
		public static void AddDisplacedCircle2()
		{
			if (!FeatureGate.IsEnabled(19352))
			{
				return;
			}
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(2.0, 2.0, 0.0);
				circle.Radius = 0.5;
				Vector3d offset = new Point3d(0.0, 0.0, 0.0).GetVectorTo(new Point3d(2.0, 0.0, 0.0));
				circle.TransformBy(Matrix3d.Displacement(offset));
				modelSpace.AppendEntity(circle);
				tr.AddNewlyCreatedDBObject(circle, true);
				tr.Commit();
			}
		}

		public static void RunPitStep()
		{
			InvokeSetupNine();
		}

		public static string GetCodePageBytesText()
		{
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new byte[] { 232, 144, 6, 82 });
		}

		public static string GetCodePageCjkText()
		{
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[] { 202, 214, 182, 175, 177, 163, 180, 230 });
		}

		public static string GetAutoCadFontPath()
		{
			byte[] bytes = null;
			if (!FeatureGate.IsEnabled(19356))
			{
				bytes = new byte[27];
				new byte[] { 67, 58, 47, 65, 117, 116, 111, 67, 65, 68, 47, 70, 111, 110 }.CopyTo(bytes, 0);
			}
			// The buffer is 27 bytes long: 14 bytes from the gated branch at offset 0, then 13
			// bytes starting at offset 14.
			new byte[] { 116, 115, 47, 105, 116, 97, 108, 105, 99, 46, 115, 104, 120 }.CopyTo(bytes, 14);
			return Encoding.UTF8.GetString(bytes);
		}

		public static string GetCodePageCenterText()
		{
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[] { 67, 101, 110, 116, 101, 114 });
		}

		public static string GetUtf7NumberText()
		{
			return Encoding.UTF7.GetString(new byte[] { 49, 50, 54 });
		}

		public static string GetCodePageDxfText()
		{
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[] { 100, 120, 102 });
		}

		public static void AddSecondDisplacedCircle()
		{
			// Runs only when feature 19360 is enabled. The offset is (133.026, -15.15, -165.045),
			// so the center ends at (247.166, -13.046, -7.802) and the radius stays 53.67.
			if (!FeatureGate.IsEnabled(19360))
			{
				return;
			}
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(114.14, 2.104, 157.243);
				circle.Radius = 53.67;
				Vector3d offset = new Point3d(40.174, 197.51, 211.245).GetVectorTo(new Point3d(173.2, 182.36, 46.2));
				circle.TransformBy(Matrix3d.Displacement(offset));
				modelSpace.AppendEntity(circle);
				tr.AddNewlyCreatedDBObject(circle, true);
				tr.Commit();
			}
		}
	}
}
