using System;
using System.ComponentModel;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace DrawingSamples
{
	public partial class DrawingCommands
	{
		/// <summary>
		/// Does nothing itself and delegates entirely to RunEighthCommand.
		/// </summary>
		public static void RunDrawing()
		{
			RunEighthCommand();
		}

		public static void DrawArcHatchAndCircle()
		{
			// When the gate reports this id as enabled, the method returns before touching the
			// database, so nothing is drawn.
			if (FeatureFlags2.FeatureGate.IsEnabled(31432))
			{
				return;
			}
			Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			// Every entity below is created in this one transaction, so if Commit is not reached,
			// disposing it discards them all.
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead, false) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite, false) as BlockTableRecord;
				// The Arc constructor takes its start and end angles in radians.
				Arc arc = new Arc(new Autodesk.AutoCAD.Geometry.Point3d(128.155, 20.157, 0.0), 124.194, 7.77, 77.141594000000005);
				((Entity)arc).SetDatabaseDefaults();
				blockTableRecord.AppendEntity(arc);
				transaction.AddNewlyCreatedDBObject(arc, true);
				// A chord from the arc's start point to its end point closes the arc into a
				// boundary for the outermost hatch loop.
				Line line = new Line(((Curve)arc).StartPoint, ((Curve)arc).EndPoint);
				((Entity)line).SetDatabaseDefaults();
				blockTableRecord.AppendEntity(line);
				transaction.AddNewlyCreatedDBObject(line, true);
				ObjectIdCollection objectIdCollection = new ObjectIdCollection();
				objectIdCollection.Add(((DBObject)arc).ObjectId);
				objectIdCollection.Add(((DBObject)line).ObjectId);
				Hatch hatch = new Hatch();
				// The hatch is appended and registered before its loops are added, because
				// associative loops refer to boundary entities that are already in the database.
				blockTableRecord.AppendEntity(hatch);
				transaction.AddNewlyCreatedDBObject(hatch, true);
				((Entity)hatch).SetDatabaseDefaults();
				hatch.SetHatchPattern(HatchPatternType.PreDefined, BuildUtf7Text());
				hatch.Associative = true;
				hatch.AppendLoop(HatchLoopTypes.Outermost, objectIdCollection);
				Circle circle = new Circle();
				((Entity)circle).SetDatabaseDefaults();
				circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(160.208, 120.91, 0.0);
				circle.Radius = 169.63;
				blockTableRecord.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				// The collection is reused, and clearing it leaves the second loop bounded by the
				// circle alone.
				objectIdCollection.Clear();
				objectIdCollection.Add(((DBObject)circle).ObjectId);
				hatch.AppendLoop(HatchLoopTypes.Default, objectIdCollection);
				// The fill is evaluated only after both loops have been appended.
				hatch.EvaluateHatch(true);
				transaction.Commit();
			}
		}

		public static string GetDecodedLabel()
		{
			byte[] array;
			// Bytes 6 to 11 are written on both paths, but only the else branch allocates the
			// array and sets bytes 0 to 5.
			if (FeatureFlags2.FeatureGate.IsEnabled(31436))
			{
				array = default(byte[]);
			}
			else
			{
				array = new byte[12];
				array[0] = 65;
				array[1] = 112;
				array[2] = 112;
				array[3] = 108;
				array[4] = 105;
				array[5] = 99;
			}
			array[6] = 97;
			array[7] = 116;
			array[8] = 105;
			array[9] = 111;
			array[10] = 110;
			array[11] = 115;
			// The code page comes from the gate, so the decoded text depends on that lookup.
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
		}

		public void InitializeInstance()
		{
			RunInstanceStepTwo();
		}

		public static void Bootstrap()
		{
			RunFirstPolylineStepAgain();
		}

		public static void LoadConfiguration()
		{
			SaveLayerStateIfMissing9();
		}

		/// <summary>
		/// Runs once before the type is first used, and Validate throws if no valid license is
		/// granted for the type.
		/// </summary>
		static DrawingCommands()
		{
			LicenseManager.Validate(typeof(DrawingCommands));
		}

		public DrawingCommands()
		{
		}

		/// <summary>
		/// The initializer runs for each new instance before the empty constructor body.
		/// </summary>
		public string RegistryKeyName = GetAppKeyUtf32();
	}
}
