/*
 * Adds sample geometry and settings to the active AutoCAD drawing. Each drawing method is gated by
 * a FeatureFlags2.FeatureGate check. It opens the active document's database and starts a
 * transaction, then opens model space for write, builds one or more entities, appends each and
 * registers it with the transaction before committing. The layer and linetype methods make a named
 * table record current only when the table has it, and commit only in that case. String helpers
 * decode fixed byte arrays with a chosen encoding, and many Run* methods only forward to another
 * sample.
 */
using System.Text;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using CadDrawingTools;
namespace App.Drawing
{
	public partial class DrawingSamples2
	{
		/// <summary>
		/// Creates one MText at a fixed 3D location; Width sets the wrapping width and the contents
		/// come from GetTextFormat.
		/// </summary>
		public static void AddMText()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(33928))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					// The block table only needs reading to look up the model space record, but
					// that record must be opened ForWrite because AppendEntity changes it.
					BlockTableRecord blockTableRecord = transaction.GetObject(((BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					MText mText = new MText();
					// SetDatabaseDefaults runs before the explicit properties so the current
					// database settings fill in anything not set, and the values assigned
					// afterwards override those defaults.
					mText.SetDatabaseDefaults();
					mText.Location = new Autodesk.AutoCAD.Geometry.Point3d(239.141, 176.168, 15.14);
					mText.Width = 21.119;
					mText.Contents = GetTextFormat();
					blockTableRecord.AppendEntity(mText);
					// AppendEntity gives the object its place in model space, and
					// AddNewlyCreatedDBObject hands it to the transaction so it is kept on commit
					// and discarded if the transaction ends without one.
					transaction.AddNewlyCreatedDBObject(mText, true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Goes through RunBatchSeven; RunMTextCommand2 reaches the same call one level further
		/// out.
		/// </summary>
		public static void RunMTextCommand()
		{
			RunBatchSeven();
		}

		/// <summary>
		/// Makes the layer named by GetContentName current. The Has check keeps the table indexer
		/// from being asked for a missing name, and without a match no commit happens, so disposing
		/// the transaction leaves the drawing unchanged.
		/// </summary>
		public static void SetCurrentLayer3()
		{
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				string name = GetContentName();
				if (((LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead)).Has(name))
				{
					// The indexer yields the ObjectId of the layer record, which is what Clayer
					// stores.
					database.Clayer = ((LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead))[name];
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Decodes a fixed two-byte array with UTF-7; GetListSeparator2 decodes the same two bytes
		/// with UTF-8.
		/// </summary>
		public static string GetListSeparator()
		{
			byte[] bytes = new byte[2]
			{
				44,
				32
			};
			return Encoding.UTF7.GetString(bytes);
		}

		public static void RunBlockSample()
		{
			SetCurrentLayer3();
		}

		/// <summary>
		/// The byte array is filled only when the gate reports the feature as disabled.
		/// </summary>
		public static string GetSelectionPrompt()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(33932))
			{
				array = new byte[112]
				{
					78, 0, 0, 0, 117, 0, 0, 0, 109, 0,
					0, 0, 98, 0, 0, 0, 101, 0, 0, 0,
					114, 0, 0, 0, 32, 0, 0, 0, 111, 0,
					0, 0, 102, 0, 0, 0, 32, 0, 0, 0,
					111, 0, 0, 0, 98, 0, 0, 0, 106, 0,
					0, 0, 101, 0, 0, 0, 99, 0, 0, 0,
					116, 0, 0, 0, 115, 0, 0, 0, 32, 0,
					0, 0, 115, 0, 0, 0, 101, 0, 0, 0,
					108, 0, 0, 0, 101, 0, 0, 0, 99, 0,
					0, 0, 116, 0, 0, 0, 101, 0, 0, 0,
					100, 0, 0, 0, 58, 0, 0, 0, 32, 0,
					0, 0
				};
			}
			// Encoding.UTF32 reads four-byte little-endian units, so the 112 bytes give 28
			// characters.
			return Encoding.UTF32.GetString(array);
		}

		/// <summary>
		/// RunPolylineSample2 and RunStepSample both lead to AddPolyline2.
		/// </summary>
		public static void RunPolylineSample2()
		{
			AddPolyline2();
		}

		/// <summary>
		/// Adds an open three-vertex polyline. AddVertexAt takes index, point, bulge, start width
		/// and end width, so zero bulge and widths give straight zero-width segments: (2,4) to
		/// (4,2) to (6,4), two sides of a V.
		/// </summary>
		public static void AddPolyline2()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(33936))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTableRecord blockTableRecord = transaction.GetObject(((BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(2.0, 4.0), 0.0, 0.0, 0.0);
					polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(4.0, 2.0), 0.0, 0.0, 0.0);
					polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(6.0, 4.0), 0.0, 0.0, 0.0);
					blockTableRecord.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// RunCurveSample and RunOffsetSample both lead to AddOffsetPolyline2.
		/// </summary>
		public static void RunCurveSample()
		{
			AddOffsetPolyline2();
		}

		public static void RunLinetypeSample2()
		{
			RunLinetypeSample();
		}

		public static void RunPointSample2()
		{
			RunSampleG();
		}

		public static void RunStepSample()
		{
			AddPolyline2();
		}

		public static void RunOffsetSample()
		{
			AddOffsetPolyline2();
		}

		/// <summary>
		/// Builds a six-vertex polyline whose segments carry non-zero bulges and widths, then adds
		/// its offset copies at distance 143.135 to model space.
		/// </summary>
		public static void AddOffsetPolyline2()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(33940))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTableRecord blockTableRecord = transaction.GetObject(((BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					// The three trailing numbers are bulge, start width and end width; a bulge
					// above 1 describes an arc of more than half a circle, so these segments are
					// arcs, not straight lines.
					polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(190.106, 248.188), 107.125, 130.23, 231.125);
					polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(102.191, 77.149), 163.39, 142.84, 5.13);
					polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(115.109, 87.184), 87.158, 120.132, 218.77);
					polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(13.71, 242.99), 128.133, 250.106, 203.76);
					polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(157.22, 81.138), 52.91, 66.151, 148.216);
					polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(49.246, 140.101), 179.39, 227.111, 100.162);
					// The source polyline is appended and registered before GetOffsetCurves is
					// called, so it stays in the drawing next to the offsets.
					blockTableRecord.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					// GetOffsetCurves returns new, unowned objects; each one is cast to Entity by
					// the foreach, then appended and registered like the source.
					foreach (Entity item in polyline.GetOffsetCurves(143.135))
					{
						blockTableRecord.AppendEntity(item);
						transaction.AddNewlyCreatedDBObject(item, true);
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Adds single-line text at a fixed position with height 46.44, taking its string from
		/// GetGreeting2.
		/// </summary>
		public static void AddText()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(33944))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTableRecord blockTableRecord = transaction.GetObject(((BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					DBText dBText = new DBText();
					dBText.SetDatabaseDefaults();
					dBText.Position = new Autodesk.AutoCAD.Geometry.Point3d(180.25, 1.159, 18.9);
					dBText.Height = 46.44;
					dBText.TextString = GetGreeting2();
					blockTableRecord.AppendEntity(dBText);
					transaction.AddNewlyCreatedDBObject(dBText, true);
					transaction.Commit();
				}
			}
		}

		public static void RunMTextCommand2()
		{
			RunMTextCommand();
		}

		public static void RunLayerSample()
		{
			SetCurrentLayer3();
		}

		public static void RunTextSample2()
		{
			AddText();
		}

		public static void RunAcadSample()
		{
			AddText();
		}

		public static void RunSelectionSample2()
		{
			AddPointEntity();
		}

		public static void RunDimensionSample()
		{
			DrawArcLineHatch2();
		}

		public static void RunTextSampleCommand()
		{
			RunTextSample();
		}

		public static void RunHatchSample3()
		{
			AddArcWithHatch();
		}

		/// <summary>
		/// Same pattern as SetCurrentLayer3, but for the linetype table and Celtype, using the name
		/// from GetCenterText.
		/// </summary>
		public static void SetCurrentLinetype4()
		{
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				string name = GetCenterText();
				if (((LinetypeTable)transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead)).Has(name))
				{
					database.Celtype = ((LinetypeTable)transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead))[name];
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Arithmetic mean of GetHeight over Measurements: heights 2, 4 and 9 sum to 15, and 15 / 3
		/// gives 5.
		/// </summary>
		public double ComputeAverage2()
		{
			double num = 0.0;
			foreach (CadDrawingHelper item in Measurements)
			{
				num += item.GetHeight();
			}
			// With no measurements the count is zero and the division is done in double
			// arithmetic, so it yields NaN instead of throwing.
			return num / (double)Measurements.Count;
		}

		public static void RunSampleA()
		{
			AddScaledPolyline();
		}

		public static void RunSampleB()
		{
			SetCurrentLinetype4();
		}

		public static void RunSampleC()
		{
			AddNoteMText();
		}

		public static void RunSampleD()
		{
			RunBatchSixteen();
		}

		public static string GetCenterLabel2()
		{
			byte[] bytes = new byte[6]
			{
				67,
				101,
				110,
				116,
				101,
				114
			};
			return Encoding.UTF7.GetString(bytes);
		}

		/// <summary>
		/// Supplies the MText contents for AddMText; the array is filled only when the gate reports
		/// the feature as disabled.
		/// </summary>
		public static string GetTextFormat()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(33948))
			{
				array = new byte[106]
				{
					123, 0, 123, 0, 92, 0, 72, 0, 49, 0,
					46, 0, 53, 0, 120, 0, 59, 0, 32, 0,
					66, 0, 105, 0, 103, 0, 32, 0, 116, 0,
					101, 0, 120, 0, 116, 0, 125, 0, 92, 0,
					65, 0, 50, 0, 59, 0, 32, 0, 111, 0,
					118, 0, 101, 0, 114, 0, 32, 0, 116, 0,
					101, 0, 120, 0, 116, 0, 92, 0, 65, 0,
					49, 0, 59, 0, 47, 0, 92, 0, 65, 0,
					48, 0, 59, 0, 117, 0, 110, 0, 100, 0,
					101, 0, 114, 0, 32, 0, 116, 0, 101, 0,
					120, 0, 116, 0, 125, 0
				};
			}
			// The code page is looked up through GetCodePage at run time, so how these bytes turn
			// into characters depends on the encoding that call names.
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
		}

		/// <summary>
		/// Same pattern as SetCurrentLinetype4, but the linetype name comes from GetEnterLabel.
		/// </summary>
		public static void ApplyLinetype()
		{
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				string name = GetEnterLabel();
				if (((LinetypeTable)transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead)).Has(name))
				{
					database.Celtype = ((LinetypeTable)transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead))[name];
					transaction.Commit();
				}
			}
		}

		public static void RunSampleE()
		{
			DrawCircleAndLines();
		}

		public static string GetListSeparator2()
		{
			byte[] bytes = new byte[2]
			{
				44,
				32
			};
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Passes the helper unchanged to ProcessDemoArgument; HandleDemo does exactly the same.
		/// </summary>
		public void ProcessDemo(CadDrawingHelper helper)
		{
			ProcessDemoArgument(helper);
		}

		/// <summary>
		/// One byte per value here, so the 28 bytes are decoded with UTF-7 rather than spread
		/// across four-byte units as in GetSelectionPrompt.
		/// </summary>
		public static string GetSelectedCountMessage()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(33952))
			{
				array = new byte[28]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
					108, 101, 99, 116, 101, 100, 58, 32
				};
			}
			return Encoding.UTF7.GetString(array);
		}

		public static void RunSampleF()
		{
			ShowMergedSelectionCount();
		}

		public static void RunSampleG()
		{
			AddPoint();
		}

		/// <summary>
		/// Adds a DBPoint at a fixed 3D position; this method runs its body when the gate check
		/// returns false.
		/// </summary>
		public static void AddPoint()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(33956))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTableRecord blockTableRecord = transaction.GetObject(((BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					DBPoint dBPoint = new DBPoint(new Autodesk.AutoCAD.Geometry.Point3d(161.25, 10.231, 198.37));
					dBPoint.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(dBPoint);
					transaction.AddNewlyCreatedDBObject(dBPoint, true);
					// Pdmode and Pdsize are database-wide settings, so they change how every point
					// in the drawing is shown, not just the one added here.
					database.Pdmode = 34;
					database.Pdsize = 33.56;
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Draws an arc and the chord joining its end points, hatches the region they enclose, and
		/// adds a circle as a second hatch loop.
		/// </summary>
		public static void AddArcWithHatch()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(33960))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTableRecord blockTableRecord = transaction.GetObject(((BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Arc arc = new Arc(new Autodesk.AutoCAD.Geometry.Point3d(50.205, 53.249, 0.0), 60.21, 77.174, 51.141593);
					arc.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(arc);
					transaction.AddNewlyCreatedDBObject(arc, true);
					// The line runs from the arc's start point to its end point, closing the arc
					// into a boundary the hatch can use.
					Line entity = new Line(arc.StartPoint, arc.EndPoint);
					entity.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(entity);
					transaction.AddNewlyCreatedDBObject(entity, true);
					// The boundary ids are valid here because the arc and line were appended just
					// before.
					ObjectIdCollection objectIdCollection = new ObjectIdCollection();
					objectIdCollection.Add(arc.ObjectId);
					objectIdCollection.Add(entity.ObjectId);
					Hatch hatch = new Hatch();
					// The hatch is appended and registered before its pattern, Associative flag
					// and loops are set, so it already has a database identity when the boundary
					// ids are linked to it.
					blockTableRecord.AppendEntity(hatch);
					transaction.AddNewlyCreatedDBObject(hatch, true);
					hatch.SetDatabaseDefaults();
					hatch.SetHatchPattern(HatchPatternType.PreDefined, GetEncodedLabel());
					hatch.Associative = true;
					hatch.AppendLoop(HatchLoopTypes.Outermost, objectIdCollection);
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(27.85, 18.116, 0.0);
					circle.Radius = 116.152;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					// The collection is cleared and reused, so the second loop holds only the
					// circle.
					objectIdCollection.Clear();
					objectIdCollection.Add(circle.ObjectId);
					hatch.AppendLoop(HatchLoopTypes.Default, objectIdCollection);
					// EvaluateHatch runs only after both loops are appended, so the fill is
					// computed from the outer arc-and-line loop and the circle together.
					hatch.EvaluateHatch(true);
					transaction.Commit();
				}
			}
		}

		public static void RunSampleH()
		{
			AddArcWithHatch();
		}

		/// <summary>
		/// Adds single-line text at (141.16, 75.129, 10.4) with height 190.223, taking its string
		/// from GetGreetingText.
		/// </summary>
		public static void AddLabel()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(33964))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTableRecord blockTableRecord = transaction.GetObject(((BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					DBText dBText = new DBText();
					dBText.SetDatabaseDefaults();
					dBText.Position = new Autodesk.AutoCAD.Geometry.Point3d(141.16, 75.129, 10.4);
					dBText.Height = 190.223;
					dBText.TextString = GetGreetingText();
					blockTableRecord.AppendEntity(dBText);
					transaction.AddNewlyCreatedDBObject(dBText, true);
					transaction.Commit();
				}
			}
		}

		public void HandleDemo(CadDrawingHelper helper)
		{
			ProcessDemoArgument(helper);
		}

		public static void RunSampleI()
		{
			ShowSelectionCount();
		}

		/// <summary>
		/// Decodes 13 fixed bytes with UTF-7 when the gate reports the feature as disabled.
		/// </summary>
		public static string GetLinetypeKeyword()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(33968))
			{
				array = new byte[13]
				{
					67, 111, 108, 111, 114, 76, 105, 110, 101, 116,
					121, 112, 101
				};
			}
			return Encoding.UTF7.GetString(array);
		}

		/// <summary>
		/// Supplies the TextString for AddText; like the other gated helpers, it fills its array
		/// only when the gate check returns false.
		/// </summary>
		public static string GetGreeting2()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(33972))
			{
				array = new byte[13]
				{
					72, 101, 108, 108, 111, 44, 32, 87, 111, 114,
					108, 100, 46
				};
			}
			return Encoding.UTF7.GetString(array);
		}

		public static void RunSampleJ()
		{
			RunDefaultFlow();
		}
	}
}
