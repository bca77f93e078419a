/*
 * Draws polylines, circles and text into the active drawing's model space, and builds strings by
 * decoding fixed byte arrays with several encodings, most steps gated by
 * FeatureFlags2.FeatureGate. Every drawing method follows the same path: get the active document's
 * database, start a transaction, open the block table for read and model space for write, build
 * and configure an entity, append it, register it with the transaction, then commit. The string
 * getters fill a byte array and decode it with a fixed Encoding or with one whose code page comes
 * from FeatureGate.GetCodePage. Many parameterless methods only forward to another method.
 */
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace AutoCadSamples2
{
	public partial class DrawingSamples2
	{
		/// <summary>
		/// Adds one closed six-vertex polyline to model space, then scales it 28.6 times about
		/// (182.191, 93.16, 74.19).
		/// </summary>
		public static void DrawRandomPolyline()
		{
			// When gate 32092 reports enabled, the method returns without touching the database.
			if (FeatureFlags2.FeatureGate.IsEnabled(32092))
			{
			}
			else
			{
				// This needs an active document. MdiActiveDocument is null when no drawing is
				// open, and this line then throws.
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				// Disposing the transaction without Commit aborts it, so an exception before
				// Commit leaves the drawing unchanged.
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					// The block table is only read to look up model space's id, so ForRead is
					// enough.
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					// Model space must be open ForWrite because AppendEntity changes it.
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
					// Takes layer, color, linetype and similar properties from the database's
					// current settings.
					polyline.SetDatabaseDefaults();
					// AddVertexAt takes the index, a 2D point in the polyline's plane, the bulge
					// of the segment leaving this vertex, and that segment's start and end widths.
					// Indexes run 0 to 5 in order, so each vertex goes at the end.
					polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(242.24, 38.233), 202.2, 62.21, 228.9);
					polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(221.156, 50.6), 30.109, 183.247, 198.65);
					polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(24.5, 249.165), 90.143, 124.141, 21.163);
					polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(230.115, 169.15), 35.248, 177.71, 31.129);
					polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(171.193, 167.166), 241.211, 182.78, 228.143);
					polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(182.216, 34.24), 38.185, 175.152, 87.7);
					// Closed adds a segment from vertex 5 back to vertex 0, and that segment uses
					// vertex 5's bulge and widths.
					polyline.Closed = true;
					// Scaling about a base point maps p to base + 28.6·(p − base). Vertex 0 at
					// (242.24, 38.233, 0) becomes about (1899.59, −1477.75, −2047.64), so the
					// polyline's plane also moves off z = 0.
					polyline.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(28.6, new Autodesk.AutoCAD.Geometry.Point3d(182.191, 93.16, 74.19)));
					// The entity must be appended to model space before AddNewlyCreatedDBObject.
					// The transaction then owns it and commits or aborts it along with everything
					// else.
					blockTableRecord.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Builds a 56-byte buffer and decodes it with the encoding whose code page
		/// FeatureGate.GetCodePage(52) returns.
		/// </summary>
		public static string GetUtf16Message()
		{
			byte[] data = default(byte[]);
			// The array is allocated, and bytes 0 through 27 are written, only when gate 32096
			// reports disabled. Bytes 28 through 55 are written after the branch.
			if (FeatureFlags2.FeatureGate.IsEnabled(32096))
			{
			}
			else
			{
				data = new byte[56];
				data[0] = 78;
				data[1] = 0;
				data[2] = 117;
				data[3] = 0;
				data[4] = 109;
				data[5] = 0;
				data[6] = 98;
				data[7] = 0;
				data[8] = 101;
				data[9] = 0;
				data[10] = 114;
				data[11] = 0;
				data[12] = 32;
				data[13] = 0;
				data[14] = 111;
				data[15] = 0;
				data[16] = 102;
				data[17] = 0;
				data[18] = 32;
				data[19] = 0;
				data[20] = 111;
				data[21] = 0;
				data[22] = 98;
				data[23] = 0;
				data[24] = 106;
				data[25] = 0;
				data[26] = 101;
				data[27] = 0;
			}
			data[28] = 99;
			data[29] = 0;
			data[30] = 116;
			data[31] = 0;
			data[32] = 115;
			data[33] = 0;
			data[34] = 32;
			data[35] = 0;
			data[36] = 115;
			data[37] = 0;
			data[38] = 101;
			data[39] = 0;
			data[40] = 108;
			data[41] = 0;
			data[42] = 101;
			data[43] = 0;
			data[44] = 99;
			data[45] = 0;
			data[46] = 116;
			data[47] = 0;
			data[48] = 101;
			data[49] = 0;
			data[50] = 100;
			data[51] = 0;
			data[52] = 58;
			data[53] = 0;
			data[54] = 32;
			data[55] = 0;
			// Encoding.GetEncoding throws if the returned code page is not supported on the
			// running platform.
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(data);
		}

		/// <summary>
		/// Unlike most drawing methods here, this one draws only when gate 32100 reports enabled.
		/// It adds an open six-vertex polyline plus whatever curves GetOffsetCurves yields at
		/// distance 221.5.
		/// </summary>
		public static void DrawPolylineWithOffset()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(32100))
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
					polyline.SetDatabaseDefaults();
					// Closed is never set, so the polyline stays open and vertex 5's bulge and
					// widths have no segment to shape.
					polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(162.161, 28.141), 157.162, 189.181, 250.16);
					polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(225.133, 247.219), 195.87, 163.194, 235.51);
					polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(14.163, 100.58), 145.217, 180.91, 71.69);
					polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(181.71, 237.64), 47.82, 68.207, 14.2);
					polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(3.207, 214.142), 103.223, 188.126, 125.211);
					polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(169.147, 121.41), 100.18, 227.1, 160.201);
					// The source polyline is added to the database before offsetting;
					// GetOffsetCurves only reads its geometry.
					blockTableRecord.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					// GetOffsetCurves returns new curves that are not yet in any database. The
					// sign of the distance picks the side, and one polyline may yield several
					// curves or none.
					Autodesk.AutoCAD.DatabaseServices.DBObjectCollection offsetCurves = polyline.GetOffsetCurves(221.5);
					// Each offset curve must be appended and registered like the original, or it
					// is not saved with the drawing. An empty collection simply skips the loop.
					foreach (Autodesk.AutoCAD.DatabaseServices.Entity entity in offsetCurves)
					{
						blockTableRecord.AppendEntity(entity);
						transaction.AddNewlyCreatedDBObject(entity, true);
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Runs DrawRandomPolyline, so gate 32092 decides whether anything is drawn.
		/// </summary>
		public static void RunPolylineDemo()
		{
			DrawRandomPolyline();
		}

		/// <summary>
		/// Decodes a fixed three-byte array with UTF-7. There is no gate, so the result is the same
		/// on every call.
		/// </summary>
		public static string GetSampleUtf7Text()
		{
			byte[] data = new byte[3];
			data[0] = 65;
			data[1] = 66;
			data[2] = 67;
			return Encoding.UTF7.GetString(data);
		}

		/// <summary>
		/// Decodes a 28-byte array with UTF-7. The array and its first 14 bytes are created only
		/// when gate 32104 reports disabled; bytes 14 through 27 are written after the branch.
		/// </summary>
		public static string GetUtf7Message2()
		{
			byte[] data = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(32104))
			{
			}
			else
			{
				data = new byte[28];
				data[0] = 78;
				data[1] = 117;
				data[2] = 109;
				data[3] = 98;
				data[4] = 101;
				data[5] = 114;
				data[6] = 32;
				data[7] = 111;
				data[8] = 102;
				data[9] = 32;
				data[10] = 111;
				data[11] = 98;
				data[12] = 106;
				data[13] = 101;
			}
			data[14] = 99;
			data[15] = 116;
			data[16] = 115;
			data[17] = 32;
			data[18] = 115;
			data[19] = 101;
			data[20] = 108;
			data[21] = 101;
			data[22] = 99;
			data[23] = 116;
			data[24] = 101;
			data[25] = 100;
			data[26] = 58;
			data[27] = 32;
			return Encoding.UTF7.GetString(data);
		}

		/// <summary>
		/// Unless gate 32108 reports enabled, draws a closed six-vertex polyline with no bulges or
		/// widths and halves it about (4, 4.25, 0).
		/// </summary>
		public static void DrawScaledPolyline3()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(32108))
			{
			}
			else
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
					polyline.SetDatabaseDefaults();
					// Zero bulge and zero widths make every segment a straight, zero-width line.
					polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(1.0, 2.0), 0.0, 0.0, 0.0);
					polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(1.0, 3.0), 0.0, 0.0, 0.0);
					polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(2.0, 3.0), 0.0, 0.0, 0.0);
					polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(3.0, 3.0), 0.0, 0.0, 0.0);
					polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(4.0, 4.0), 0.0, 0.0, 0.0);
					polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(4.0, 2.0), 0.0, 0.0, 0.0);
					polyline.Closed = true;
					// Each point maps to base + 0.5·(p − base). Vertex 0 at (1, 2) becomes (2.5,
					// 3.125) and vertex 4 at (4, 4) becomes (4, 4.125). The base has z = 0, so the
					// polyline stays in its plane.
					polyline.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(0.5, new Autodesk.AutoCAD.Geometry.Point3d(4.0, 4.25, 0.0)));
					blockTableRecord.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Writes the same 28 bytes as GetUtf7Message2 and GetUtf8Text but decodes them with the
		/// encoding for FeatureGate.GetCodePage(170), so the text depends on that code page. Gate
		/// 32112 controls allocation and the first 14 bytes.
		/// </summary>
		public static string GetEncodedMessage()
		{
			byte[] data = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(32112))
			{
			}
			else
			{
				data = new byte[28];
				data[0] = 78;
				data[1] = 117;
				data[2] = 109;
				data[3] = 98;
				data[4] = 101;
				data[5] = 114;
				data[6] = 32;
				data[7] = 111;
				data[8] = 102;
				data[9] = 32;
				data[10] = 111;
				data[11] = 98;
				data[12] = 106;
				data[13] = 101;
			}
			data[14] = 99;
			data[15] = 116;
			data[16] = 115;
			data[17] = 32;
			data[18] = 115;
			data[19] = 101;
			data[20] = 108;
			data[21] = 101;
			data[22] = 99;
			data[23] = 116;
			data[24] = 101;
			data[25] = 100;
			data[26] = 58;
			data[27] = 32;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(data);
		}

		/// <summary>
		/// Decodes a fixed seven-byte array with UTF-7, with no gate.
		/// </summary>
		public static string GetUtf7Tag()
		{
			byte[] data = new byte[7];
			data[0] = 43;
			data[1] = 65;
			data[2] = 68;
			data[3] = 119;
			data[4] = 45;
			data[5] = 111;
			data[6] = 114;
			return Encoding.UTF7.GetString(data);
		}

		/// <summary>
		/// Forwards to StartPolylineDemo, which in turn calls AddSampleOffsetPolyline.
		/// </summary>
		public static void StartShapeDemo()
		{
			StartPolylineDemo();
		}

		/// <summary>
		/// Follows the same flow as DrawPolylineWithOffset, with other vertices and an offset
		/// distance of 131.24, but draws only when gate 32116 reports disabled.
		/// </summary>
		public static void DrawOffsetPolylineSet()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(32116))
			{
			}
			else
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
					polyline.SetDatabaseDefaults();
					// This polyline is also left open, so vertex 5's bulge of 193.149 and its
					// widths shape no segment.
					polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(49.13, 138.54), 15.221, 80.252, 197.13);
					polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(117.7, 119.93), 204.144, 27.46, 174.37);
					polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(79.5, 116.77), 73.89, 103.178, 93.111);
					polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(144.23, 74.154), 182.17, 220.68, 36.192);
					polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(190.16, 230.215), 117.127, 211.78, 156.76);
					polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(8.51, 133.193), 193.149, 246.15, 19.38);
					blockTableRecord.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					// Offsetting runs after the source is appended, so the new curves go into
					// model space after it within the same transaction.
					Autodesk.AutoCAD.DatabaseServices.DBObjectCollection offsetCurves = polyline.GetOffsetCurves(131.24);
					foreach (Autodesk.AutoCAD.DatabaseServices.Entity entity in offsetCurves)
					{
						blockTableRecord.AppendEntity(entity);
						transaction.AddNewlyCreatedDBObject(entity, true);
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Runs DrawOffsetPolylineSet under that method's gate.
		/// </summary>
		public static void RunOffsetDemo()
		{
			DrawOffsetPolylineSet();
		}

		/// <summary>
		/// Adds one circle of radius 27.227 to model space unless gate 32120 reports enabled.
		/// </summary>
		public static void DrawCircle()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(32120))
			{
			}
			else
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
					circle.SetDatabaseDefaults();
					// A new Circle's normal is +Z and nothing here changes it, so this centre puts
					// the circle in the plane z = 216.215.
					circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(180.88, 163.14, 216.215);
					circle.Radius = 27.227;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// An instance method that passes its argument unchanged to TrimRecords and uses no
		/// instance state itself.
		/// </summary>
		public void ProcessIndex2(int a)
		{
			TrimRecords(a);
		}

		/// <summary>
		/// Only calls RunUnicodeTextBCommand.
		/// </summary>
		public static void RunCircleDemo()
		{
			RunUnicodeTextBCommand();
		}

		/// <summary>
		/// Only calls AddSampleOffsetPolyline.
		/// </summary>
		public static void StartPolylineDemo()
		{
			AddSampleOffsetPolyline();
		}

		/// <summary>
		/// Decodes 20 bytes with Encoding.UTF32, which reads four little-endian bytes per character
		/// and so gives five characters. Gate 32124 controls allocation and bytes 0 through 9;
		/// bytes 10 through 19 are written after the branch.
		/// </summary>
		public static string GetUtf32Text()
		{
			byte[] data = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(32124))
			{
			}
			else
			{
				data = new byte[20];
				data[0] = 80;
				data[1] = 0;
				data[2] = 0;
				data[3] = 0;
				data[4] = 97;
				data[5] = 0;
				data[6] = 0;
				data[7] = 0;
				data[8] = 112;
				data[9] = 0;
			}
			data[10] = 0;
			data[11] = 0;
			data[12] = 101;
			data[13] = 0;
			data[14] = 0;
			data[15] = 0;
			data[16] = 114;
			data[17] = 0;
			data[18] = 0;
			data[19] = 0;
			return Encoding.UTF32.GetString(data);
		}

		/// <summary>
		/// Draws only when gate 32128 reports enabled. It adds a circle of radius 4.25 at (2, 3, 0)
		/// and a copy of it with radius 1.0 at the same centre.
		/// </summary>
		public static void DrawCircleWithClone()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(32128))
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(2.0, 3.0, 0.0);
					circle.Radius = 4.25;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					// Clone copies the circle's properties into a new object outside the database.
					// The copy keeps the centre and layer but must be appended and registered on
					// its own.
					Autodesk.AutoCAD.DatabaseServices.Circle circle2 = circle.Clone() as Autodesk.AutoCAD.DatabaseServices.Circle;
					// Changing the copy's radius leaves the original at 4.25.
					circle2.Radius = 1.0;
					blockTableRecord.AppendEntity(circle2);
					transaction.AddNewlyCreatedDBObject(circle2, true);
					transaction.Commit();
				}
			}
		}

		public static void RunCloneDemo()
		{
			DrawCircleWithClone();
		}

		/// <summary>
		/// Decodes a fixed four-byte array through the same GetCodePage(52) lookup as
		/// GetUtf16Message and GetExteriorWallText, with no gate.
		/// </summary>
		public static string GetComparisonText()
		{
			byte[] data = new byte[4];
			data[0] = 62;
			data[1] = 0;
			data[2] = 61;
			data[3] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(data);
		}

		/// <summary>
		/// Runs DrawTextLabel, whose string comes from GetGreetingUtf7.
		/// </summary>
		public static void RunTextDemo()
		{
			DrawTextLabel();
		}

		/// <summary>
		/// Uses the same 28 bytes and the same gate split as GetUtf7Message2, with gate 32132 here,
		/// but decodes with UTF-8. UTF-8 reads each byte below 128 as one character, so these bytes
		/// give 28 characters.
		/// </summary>
		public static string GetUtf8Text()
		{
			byte[] data = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(32132))
			{
			}
			else
			{
				data = new byte[28];
				data[0] = 78;
				data[1] = 117;
				data[2] = 109;
				data[3] = 98;
				data[4] = 101;
				data[5] = 114;
				data[6] = 32;
				data[7] = 111;
				data[8] = 102;
				data[9] = 32;
				data[10] = 111;
				data[11] = 98;
				data[12] = 106;
				data[13] = 101;
			}
			data[14] = 99;
			data[15] = 116;
			data[16] = 115;
			data[17] = 32;
			data[18] = 115;
			data[19] = 101;
			data[20] = 108;
			data[21] = 101;
			data[22] = 99;
			data[23] = 116;
			data[24] = 101;
			data[25] = 100;
			data[26] = 58;
			data[27] = 32;
			return Encoding.UTF8.GetString(data);
		}

		/// <summary>
		/// Unless gate 32136 reports enabled, adds a circle of radius 243.69 and a clone of it with
		/// radius 58.186.
		/// </summary>
		public static void DrawConcentricCircles()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(32136))
			{
			}
			else
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(123.38, 52.129, 62.193);
					circle.Radius = 243.69;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					// The clone keeps the centre (123.38, 52.129, 62.193), so both circles are
					// concentric and lie in the plane z = 62.193.
					Autodesk.AutoCAD.DatabaseServices.Circle circle2 = circle.Clone() as Autodesk.AutoCAD.DatabaseServices.Circle;
					circle2.Radius = 58.186;
					blockTableRecord.AppendEntity(circle2);
					transaction.AddNewlyCreatedDBObject(circle2, true);
					transaction.Commit();
				}
			}
		}

		public static void RunConcentricDemo()
		{
			DrawConcentricCircles();
		}

		/// <summary>
		/// Decodes 26 bytes with the GetCodePage(52) encoding. Gate 32140 controls allocation and
		/// bytes 0 through 12; bytes 13 through 25 are written after the branch.
		/// </summary>
		public static string GetExteriorWallText()
		{
			byte[] data = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(32140))
			{
			}
			else
			{
				data = new byte[26];
				data[0] = 69;
				data[1] = 0;
				data[2] = 120;
				data[3] = 0;
				data[4] = 116;
				data[5] = 0;
				data[6] = 101;
				data[7] = 0;
				data[8] = 114;
				data[9] = 0;
				data[10] = 105;
				data[11] = 0;
				data[12] = 111;
			}
			data[13] = 0;
			data[14] = 114;
			data[15] = 0;
			data[16] = 32;
			data[17] = 0;
			data[18] = 87;
			data[19] = 0;
			data[20] = 97;
			data[21] = 0;
			data[22] = 108;
			data[23] = 0;
			data[24] = 108;
			data[25] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(data);
		}

		/// <summary>
		/// Decodes 16 bytes as UTF-32, which gives four characters. Gate 32144 controls allocation
		/// and the first eight bytes.
		/// </summary>
		public static string GetUtf32Label2()
		{
			byte[] data = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(32144))
			{
			}
			else
			{
				data = new byte[16];
				data[0] = 68;
				data[1] = 0;
				data[2] = 0;
				data[3] = 0;
				data[4] = 111;
				data[5] = 0;
				data[6] = 0;
				data[7] = 0;
			}
			data[8] = 111;
			data[9] = 0;
			data[10] = 0;
			data[11] = 0;
			data[12] = 114;
			data[13] = 0;
			data[14] = 0;
			data[15] = 0;
			return Encoding.UTF32.GetString(data);
		}

		/// <summary>
		/// Passes its argument unchanged to RemoveRecordRange.
		/// </summary>
		public void ApplyCount(int a)
		{
			RemoveRecordRange(a);
		}

		/// <summary>
		/// Runs DrawPolylineWithOffset, as RunDemoSteps also does, so both draw only when gate
		/// 32100 reports enabled.
		/// </summary>
		public static void RunIndexDemo()
		{
			DrawPolylineWithOffset();
		}

		/// <summary>
		/// Uses the same bytes and the same GetCodePage(170) lookup as GetEncodedMessage and
		/// differs only in its gate, 32148.
		/// </summary>
		public static string GetEncodedNotice()
		{
			byte[] data = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(32148))
			{
			}
			else
			{
				data = new byte[28];
				data[0] = 78;
				data[1] = 117;
				data[2] = 109;
				data[3] = 98;
				data[4] = 101;
				data[5] = 114;
				data[6] = 32;
				data[7] = 111;
				data[8] = 102;
				data[9] = 32;
				data[10] = 111;
				data[11] = 98;
				data[12] = 106;
				data[13] = 101;
			}
			data[14] = 99;
			data[15] = 116;
			data[16] = 115;
			data[17] = 32;
			data[18] = 115;
			data[19] = 101;
			data[20] = 108;
			data[21] = 101;
			data[22] = 99;
			data[23] = 116;
			data[24] = 101;
			data[25] = 100;
			data[26] = 58;
			data[27] = 32;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(data);
		}

		/// <summary>
		/// Draws the halved polyline through DrawScaledPolyline3; no encoding is involved.
		/// </summary>
		public static void RunEncodingDemo()
		{
			DrawScaledPolyline3();
		}

		/// <summary>
		/// Runs DrawCircle, so gate 32120 decides whether the circle is drawn.
		/// </summary>
		public static void RunSampleDemo()
		{
			DrawCircle();
		}

		public static void RunDemoSteps()
		{
			DrawPolylineWithOffset();
		}

		/// <summary>
		/// Only calls RunLinetypeCommandC.
		/// </summary>
		public static void RunFinalDemo()
		{
			RunLinetypeCommandC();
		}

		/// <summary>
		/// Adds one single-line text entity to model space unless gate 32152 reports enabled. Its
		/// string comes from GetGreetingUtf7.
		/// </summary>
		public static void DrawTextLabel()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(32152))
			{
			}
			else
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.DBText dBText = new Autodesk.AutoCAD.DatabaseServices.DBText();
					dBText.SetDatabaseDefaults();
					// With the default left alignment, Position is the insertion point, so no
					// AlignmentPoint is set.
					dBText.Position = new Autodesk.AutoCAD.Geometry.Point3d(253.85, 232.177, 206.215);
					// Height is in drawing units and replaces whatever height SetDatabaseDefaults
					// left.
					dBText.Height = 64.139;
					// GetGreetingUtf7 runs inside the open transaction, so an exception there
					// aborts the whole drawing step.
					dBText.TextString = GetGreetingUtf7();
					// Oblique is an angle in radians that slants the characters.
					dBText.Oblique = 79.707;
					blockTableRecord.AppendEntity(dBText);
					transaction.AddNewlyCreatedDBObject(dBText, true);
					transaction.Commit();
				}
			}
		}
	}
}
