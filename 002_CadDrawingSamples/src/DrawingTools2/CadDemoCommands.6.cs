/*
 * Collects near-axis-aligned segments into horizontal and vertical edge arrays, draws a rectangle
 * around them, and adds sample entities to the active drawing's model space. AddSegment sorts each
 * segment by tolerance into HorizontalEdges or VerticalEdges, growing each array together with its
 * count. DrawBoundingBox5 later scans both arrays for extreme coordinates, so segments must be
 * added before the box is drawn. The static entity methods each open one transaction, append one
 * dimension, polyline or circle, and commit; three of them first find or create a layer and switch
 * it off. Many methods sit behind FeatureFlags2 gates, some running only when their gate is on and
 * others returning when it is on, while the byte-array methods build strings and the short ones
 * forward to other members of the class.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Text;

namespace DrawingTools2
{
	public partial class CadDemoCommands
	{
		/// <summary>
		/// Builds an axis-aligned rectangle from the edges collected by AddSegment and draws it
		/// with four DrawEdge calls. Unlike AddSegment, it runs only when gate 7244 is on.
		/// </summary>
		public void DrawBoundingBox5()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(7244))
			{
				// num and num3 hold the smallest and largest X, and num2 and num4 the smallest and
				// largest Y. Starting each at the opposite extreme means the first edge read
				// always replaces it.
				double num = double.MaxValue;
				double num2 = double.MaxValue;
				double num3 = double.MinValue;
				double num4 = double.MinValue;
				// Every slot of HorizontalEdges is scanned. If the array is empty, num and num3
				// keep their starting extremes.
				for (int i = 0; i <= this.HorizontalEdges.Length - 1; i++)
				{
					// The minimum X is taken only from start points of horizontal edges, and the
					// maximum X only from their end points.
					if (num > this.HorizontalEdges[i].GetStartPoint().X)
					{
						Point2d @as = this.HorizontalEdges[i].GetStartPoint();
						num = @as.X;
					}
					if (num3 < this.HorizontalEdges[i].GetEndPoint().X)
					{
						Point2d @do = this.HorizontalEdges[i].GetEndPoint();
						num3 = @do.X;
					}
				}
				// Every slot of VerticalEdges is scanned in the same way.
				for (int j = 0; j <= this.VerticalEdges.Length - 1; j++)
				{
					// The minimum Y is taken only from start points of vertical edges, and the
					// maximum Y only from their end points.
					if (num2 > this.VerticalEdges[j].GetStartPoint().Y)
					{
						Point2d @in = this.VerticalEdges[j].GetStartPoint();
						num2 = @in.Y;
					}
					if (num4 < this.VerticalEdges[j].GetEndPoint().Y)
					{
						num4 = this.VerticalEdges[j].GetEndPoint().Y;
					}
				}
				// The four edges are top (y = num4), bottom (y = num2), left (x = num) and right
				// (x = num3). For horizontals (1,0)-(5,0) and (2,3)-(8,3) and vertical
				// (1,-1)-(1,4), the box spans x from 1 to 8 and y from -1 to 4.
				this.DrawEdge(new Point2d(num, num4), new Point2d(num3, num4));
				this.DrawEdge(new Point2d(num, num2), new Point2d(num3, num2));
				this.DrawEdge(new Point2d(num, num2), new Point2d(num, num4));
				this.DrawEdge(new Point2d(num3, num2), new Point2d(num3, num4));
			}
		}

		public void AddSegment(Point2d a, Point2d b)
		{
			// Returns at once when gate 7248 is on, so no segment is recorded then.
			if (FeatureFlags2.FeatureGate.IsEnabled(7248))
			{
				return;
			}
			// A segment counts as horizontal when its Y difference is within
			// AlignmentTolerance*Scale and its X length exceeds MinLength*Scale, with both limits
			// scaled the same way. If both products are 1.0, (0,0)-(10,0.4) is horizontal.
			// (0,0)-(0.5,0.2) passes this first test but is too short, so it is dropped and never
			// tried as vertical, because the vertical branch runs only when this first test fails.
			if (Math.Abs(a.Y - b.Y) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale)
			{
				if (Math.Abs(a.X - b.X) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
				{
					// The count advances by 1 per accepted segment. The array is then resized to
					// count + 1, so the write at index HorizontalCount always lands inside the
					// new bounds.
					this.HorizontalCount += 1;
					Array.Resize<CurveModels.HorizontalEdge>(ref this.HorizontalEdges, this.HorizontalCount + 1);
					this.HorizontalEdges[this.HorizontalCount] = new CurveModels.HorizontalEdge(a, b);
				}
			}
			else if (Math.Abs(a.X - b.X) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale && Math.Abs(a.Y - b.Y) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
			{
				// Same pattern as the horizontal branch: step 1, resize to count + 1, then
				// write at the new count.
				this.VerticalCount += 1;
				Array.Resize<AnnotationDemo.EntityDrawingDemo>(ref this.VerticalEdges, this.VerticalCount + 1);
				this.VerticalEdges[this.VerticalCount] = new AnnotationDemo.EntityDrawingDemo(a, b);
			}
		}

		public static void StartRoutineA()
		{
			CadDemoCommands.AddSpline2();
		}

		public static string GetCircleTypeName()
		{
			byte[] array = new byte[6];
			array[0] = 67;
			array[1] = 73;
			array[2] = 82;
			array[3] = 67;
			array[4] = 76;
			array[5] = 69;
			// Uses the same six byte values as GetCircleKeyword, but decodes them with UTF-7
			// rather than UTF-8.
			return Encoding.UTF7.GetString(array);
		}

		public static void StartRoutineB()
		{
			// Forwards to AddOrdinateDimension3, which adds nothing unless gate 7280 is on.
			CadDemoCommands.AddOrdinateDimension3();
		}

		public Selection.GridCell[,] GetGridCells4()
		{
			return GetPointGrid();
		}

		public Selection.GridCell[,] GetGridCellsSnapshot()
		{
			return GetCrossings();
		}

		public static void StartRoutineC()
		{
			CadDemoCommands.FreezeMatchingLayers();
		}

		public static string GetPointCloudExtension()
		{
			byte[] array = null;
			// The 16-byte array is created, and its first two 4-byte groups filled, only when gate
			// 7252 is off.
			if (!FeatureFlags2.FeatureGate.IsEnabled(7252))
			{
				array = new byte[16];
				array[0] = 46;
				array[4] = 108;
			}
			array[8] = 97;
			array[12] = 115;
			// UTF-32 reads four bytes per character, so 16 bytes give four characters.
			// Encoding.UTF32 is little-endian, so the byte set at offsets 0, 4, 8 and 12 is the
			// low byte of each character.
			return Encoding.UTF32.GetString(array);
		}

		public static void AddRotatedDimension2()
		{
			// Adds the dimension only when gate 7256 is off.
			if (FeatureFlags2.FeatureGate.IsEnabled(7256))
			{
				return;
			}
			// Works on the document active in the editor, so the entity is added to whichever
			// drawing has focus when the method runs.
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				// The block table is only read to find model space. Model space is opened for
				// write because AppendEntity changes it.
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				RotatedDimension rotatedDimension = new RotatedDimension();
				// Defaults are applied before the explicit properties so that the values set below
				// override them.
				rotatedDimension.SetDatabaseDefaults();
				rotatedDimension.XLine1Point = new Point3d(53.179, 206.15, 147.155);
				rotatedDimension.XLine2Point = new Point3d(219.19, 235.146, 48.222);
				// AutoCAD reads this angle in radians.
				rotatedDimension.Rotation = 26.708;
				rotatedDimension.DimLinePoint = new Point3d(201.81, 127.137, 98.251);
				rotatedDimension.DimensionStyle = database.Dimstyle;
				// The entity is appended and then registered with the transaction, so the
				// transaction owns it. Disposing the transaction without the Commit below would
				// roll the whole addition back.
				blockTableRecord.AppendEntity(rotatedDimension);
				transaction.AddNewlyCreatedDBObject(rotatedDimension, true);
				transaction.Commit();
			}
		}

		public void AddSegment3d2(Point3d a, Point3d b)
		{
			AddLine3d(a, b);
		}

		public void AddSegment2d(Point2d a, Point2d b)
		{
			QueueSegment(a, b);
		}

		public static void StartRoutineD()
		{
			CadDemoCommands.RunAlignPass();
		}

		public static void StartRoutineE()
		{
			CadDemoCommands.RunPaddingPass();
		}

		public static void StartRoutineF()
		{
			CadDemoCommands.CreateSolidPair();
		}

		public bool IsDrawingComplete()
		{
			return CheckReady();
		}

		public static void StartRoutineG()
		{
			CadDemoCommands.RunSplineSetup();
		}

		public bool HasEnoughLines()
		{
			// Both thresholds must hold: at least one horizontal and one vertical edge.
			return this.HorizontalCount >= 0 && !(this.VerticalCount < 0);
		}

		public bool HasMinimumLines()
		{
			// The same pair of thresholds as HasEnoughLines: at least one horizontal and one
			// vertical edge.
			return this.HorizontalCount >= 0 && !(this.VerticalCount < 0);
		}

		public static string GetSelectionPrefix()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(7260))
			{
				// When gate 7260 is off, the array is allocated at 28 bytes and filled from index
				// 0 to 13. The writes below then fill the rest.
				array = new byte[28];
				array[0] = 78;
				array[1] = 117;
				array[2] = 109;
				array[3] = 98;
				array[4] = 101;
				array[5] = 114;
				array[6] = 32;
				array[7] = 111;
				array[8] = 102;
				array[9] = 32;
				array[10] = 111;
				array[11] = 98;
				array[12] = 106;
				array[13] = 101;
			}
			array[14] = 99;
			array[15] = 116;
			array[16] = 115;
			array[17] = 32;
			array[18] = 115;
			array[19] = 101;
			array[20] = 108;
			array[21] = 101;
			array[22] = 99;
			array[23] = 116;
			array[24] = 101;
			array[25] = 100;
			array[26] = 58;
			array[27] = 32;
			// UTF-8 turns each byte below 128 into one character, and every byte here is below
			// 128, so the result has 28 characters.
			return Encoding.UTF8.GetString(array);
		}

		public static void AddHiddenLayerCircle()
		{
			// Runs only when gate 7264 is on, the opposite sense to AddOffLayerCircle2 and
			// AddDimmedLayerCircle.
			if (FeatureFlags2.FeatureGate.IsEnabled(7264))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
					string text = CadDemoCommands.GetAbbreviationUtf8();
					LayerTableRecord layerTableRecord;
					// Reuses an existing layer of this name instead of adding a duplicate, which
					// the layer table would reject.
					if (!layerTable.Has(text))
					{
						LayerTableRecord layerTableRecord2 = new LayerTableRecord();
						layerTableRecord2.Name = text;
						layerTableRecord = layerTableRecord2;
						// The layer table was opened read-only, so it must be upgraded to write
						// before Add can insert the new record.
						layerTable.UpgradeOpen();
						layerTable.Add(layerTableRecord);
						transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
					}
					else
					{
						layerTableRecord = (transaction.GetObject(layerTable[text], OpenMode.ForWrite) as LayerTableRecord);
					}
					// Turning the layer off hides the circle from display, but it stays in the
					// drawing. The layer is switched off even when it already existed.
					layerTableRecord.IsOff = true;
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(4.104, 197.173, 94.88);
					circle.Radius = 71.212;
					// The circle refers to its layer by name, so the layer must exist first; it is
					// created earlier in this same transaction if needed.
					circle.Layer = text;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					transaction.Commit();
				}
			}
		}

		public static string GetCircleKeyword()
		{
			byte[] array = new byte[6];
			array[0] = 67;
			array[1] = 73;
			array[2] = 82;
			array[3] = 67;
			array[4] = 76;
			array[5] = 69;
			return Encoding.UTF8.GetString(array);
		}

		public static void StartRoutineH()
		{
			CadDemoCommands.ShowStatus();
		}

		public static void StartRoutineI()
		{
			CadDemoCommands.RunSplineDemoAlt();
		}

		public static void AddOffLayerCircle2()
		{
			// Adds the circle only when gate 7268 is off.
			if (FeatureFlags2.FeatureGate.IsEnabled(7268))
			{
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
				// The layer name comes from ReadUtf32Text, not from GetAbbreviationUtf8 as in the
				// other two layer-circle methods, so this circle may go on a different layer.
				string text = CadDemoCommands.ReadUtf32Text();
				LayerTableRecord layerTableRecord;
				if (!layerTable.Has(text))
				{
					LayerTableRecord layerTableRecord2 = new LayerTableRecord();
					layerTableRecord2.Name = text;
					layerTableRecord = layerTableRecord2;
					layerTable.UpgradeOpen();
					layerTable.Add(layerTableRecord);
					transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
				}
				else
				{
					layerTableRecord = (transaction.GetObject(layerTable[text], OpenMode.ForWrite) as LayerTableRecord);
				}
				layerTableRecord.IsOff = true;
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(16.104, 158.101, 77.132);
				circle.Radius = 107.109;
				circle.Layer = text;
				blockTableRecord.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				transaction.Commit();
			}
		}

		public void AddLineBetween3d(Point3d a, Point3d b)
		{
			AddEdgeFromPoints3d(a, b);
		}

		public Selection.GridCell[,] GetGridCellsBuffer()
		{
			return BuildCellGrid();
		}

		public static string GetSelectionSummary()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(7272))
			{
				// When gate 7272 is off, the array is allocated at 31 bytes. Its first 28 byte
				// values match those of GetSelectionPrefix, and three more bytes follow.
				array = new byte[31];
				array[0] = 78;
				array[1] = 117;
				array[2] = 109;
				array[3] = 98;
				array[4] = 101;
				array[5] = 114;
				array[6] = 32;
				array[7] = 111;
				array[8] = 102;
				array[9] = 32;
				array[10] = 111;
				array[11] = 98;
				array[12] = 106;
				array[13] = 101;
				array[14] = 99;
				array[15] = 116;
			}
			array[16] = 115;
			array[17] = 32;
			array[18] = 115;
			array[19] = 101;
			array[20] = 108;
			array[21] = 101;
			array[22] = 99;
			array[23] = 116;
			array[24] = 101;
			array[25] = 100;
			array[26] = 58;
			array[27] = 32;
			array[28] = 49;
			array[29] = 53;
			array[30] = 52;
			// The encoding comes from the code page that GetCodePage(170) returns, so how these
			// bytes become text depends on that value.
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
		}

		public static void StartRoutineJ()
		{
			CadDemoCommands.RunSolidSetup();
		}

		public bool IsReady()
		{
			return HasValidGrid();
		}

		public static void AddPolylineSample()
		{
			// Adds the polyline only when gate 7276 is off.
			if (FeatureFlags2.FeatureGate.IsEnabled(7276))
			{
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
				polyline.SetDatabaseDefaults();
				// AddVertexAt takes index, position, bulge, start width and end width. Each
				// segment therefore starts at one vertex as an arc set by that vertex's bulge,
				// with its width tapering from the start width to the end width.
				polyline.AddVertexAt(0, new Point2d(34.97, 196.255), 43.174, 237.62, 233.71);
				polyline.AddVertexAt(1, new Point2d(44.202, 192.11), 33.237, 204.208, 248.208);
				polyline.AddVertexAt(2, new Point2d(73.127, 145.144), 62.87, 153.103, 175.201);
				blockTableRecord.AppendEntity(polyline);
				transaction.AddNewlyCreatedDBObject(polyline, true);
				transaction.Commit();
			}
		}

		public static void StartRoutineK()
		{
			CadDemoCommands.AddPolyline4();
		}

		public static void StartRoutineL()
		{
			CadDemoCommands.RunHatchStep();
		}

		public static void StartRoutineM()
		{
			CadDemoCommands.ScheduleDimensions();
		}

		public static void AddOrdinateDimension3()
		{
			// Adds the dimension only when gate 7280 is on. StartRoutineB reaches this method.
			if (FeatureFlags2.FeatureGate.IsEnabled(7280))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					OrdinateDimension ordinateDimension = new OrdinateDimension();
					ordinateDimension.SetDatabaseDefaults();
					// With UsingXAxis true, the dimension reports the X ordinate of DefiningPoint,
					// which is 5. The leader runs horizontally to (10,5).
					ordinateDimension.UsingXAxis = true;
					ordinateDimension.DefiningPoint = new Point3d(5.0, 5.0, 0.0);
					ordinateDimension.LeaderEndPoint = new Point3d(10.0, 5.0, 0.0);
					ordinateDimension.DimensionStyle = database.Dimstyle;
					blockTableRecord.AppendEntity(ordinateDimension);
					transaction.AddNewlyCreatedDBObject(ordinateDimension, true);
					transaction.Commit();
				}
			}
		}

		public static void StartRoutineN()
		{
			CadDemoCommands.ExportNamedLayerState2();
		}

		public static void AddDimmedLayerCircle()
		{
			// Adds the circle only when gate 7284 is off.
			if (FeatureFlags2.FeatureGate.IsEnabled(7284))
			{
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
				// This uses the same name source as AddHiddenLayerCircle, so both methods target
				// the same layer. Whichever runs second finds the layer already there and opens it
				// instead of creating it.
				string text = CadDemoCommands.GetAbbreviationUtf8();
				LayerTableRecord layerTableRecord;
				if (!layerTable.Has(text))
				{
					LayerTableRecord layerTableRecord2 = new LayerTableRecord();
					layerTableRecord2.Name = text;
					layerTableRecord = layerTableRecord2;
					layerTable.UpgradeOpen();
					layerTable.Add(layerTableRecord);
					transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
				}
				else
				{
					layerTableRecord = (transaction.GetObject(layerTable[text], OpenMode.ForWrite) as LayerTableRecord);
				}
				layerTableRecord.IsOff = true;
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(206.136, 186.247, 169.253);
				circle.Radius = 240.183;
				circle.Layer = text;
				blockTableRecord.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				transaction.Commit();
			}
		}

		public static void AddRadialDimension()
		{
			// Adds the dimension only when gate 7288 is on.
			if (FeatureFlags2.FeatureGate.IsEnabled(7288))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					RadialDimension radialDimension = new RadialDimension();
					radialDimension.SetDatabaseDefaults();
					radialDimension.Center = new Point3d(0.0, 0.0, 0.0);
					// The radius measured is the distance from the center to the chord point:
					// sqrt(5² + 5²) = sqrt(50) ≈ 7.07.
					radialDimension.ChordPoint = new Point3d(5.0, 5.0, 0.0);
					radialDimension.LeaderLength = 5.0;
					radialDimension.DimensionStyle = database.Dimstyle;
					blockTableRecord.AppendEntity(radialDimension);
					transaction.AddNewlyCreatedDBObject(radialDimension, true);
					transaction.Commit();
				}
			}
		}

		public static void StartRoutineP()
		{
			CadDemoCommands.RunCleanupStep2();
		}

		public static void StartRoutineQ()
		{
			CadDemoCommands.ExportResults();
		}

		public static void AddSecondPolyline()
		{
			// Adds the polyline only when gate 7292 is on, the opposite sense to
			// AddPolylineSample.
			if (FeatureFlags2.FeatureGate.IsEnabled(7292))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
					polyline.SetDatabaseDefaults();
					// The arguments follow the same order as in AddPolylineSample: index,
					// position, bulge, start width and end width.
					polyline.AddVertexAt(0, new Point2d(147.72, 106.124), 112.1, 155.11, 108.56);
					polyline.AddVertexAt(1, new Point2d(67.225, 47.131), 208.54, 146.5, 236.38);
					polyline.AddVertexAt(2, new Point2d(200.217, 235.5), 179.3, 164.188, 111.21);
					blockTableRecord.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					transaction.Commit();
				}
			}
		}
	}
}
