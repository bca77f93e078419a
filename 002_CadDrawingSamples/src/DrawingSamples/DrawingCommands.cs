/*
 * Adds sample entities to the active drawing's model space: an arc closed by a line and hatched
 * with an extra circular loop, closed lightweight polylines with per-vertex widths and bulges, and
 * radial dimensions. Each drawing method is guarded by FeatureFlags2.FeatureGate.IsEnabled with a
 * numeric id, some running when the gate is on and some when it is off, and does its work in one
 * transaction that it commits at the end. Two selection methods prompt the user with a filter on
 * entity type and xdata application name, then show the selected count or a status text in an
 * alert. The remaining members either return text decoded from fixed byte arrays or forward to one
 * other command method.
 */
using System.Text;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace DrawingSamples
{
	public partial class DrawingCommands
	{
		/// <summary>
		/// Runs only when gate 30020 is enabled. Leaving the using block without reaching Commit
		/// aborts the transaction, so none of the arc, line, hatch or circle is kept.
		/// </summary>
		public static void CreateArcHatchAndCircle()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(30020))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					// The block table is only read to find the model space id; model space itself
					// is opened for write because every entity here is appended to it.
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Arc arc = new Arc(new Point3d(1.171, 10.155, 0.0), 220.238, 209.195, 233.141593);
					arc.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(arc);
					transaction.AddNewlyCreatedDBObject(arc, addToTransaction: true);
					// The line joins the arc's two ends, so the arc and this chord together
					// enclose a region that can serve as the hatch's outer boundary.
					Line line = new Line(arc.StartPoint, arc.EndPoint);
					line.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(line);
					transaction.AddNewlyCreatedDBObject(line, addToTransaction: true);
					// The ids are collected after AddNewlyCreatedDBObject, once arc and line are
					// in the database, so the hatch can refer to them as boundary objects.
					ObjectIdCollection objectIdCollection = new ObjectIdCollection();
					objectIdCollection.Add(arc.ObjectId);
					objectIdCollection.Add(line.ObjectId);
					Hatch hatch = new Hatch();
					// The hatch is added to model space and the transaction before its loops are
					// appended, so it is already in the database when it is linked to boundary
					// ids.
					blockTableRecord.AppendEntity(hatch);
					transaction.AddNewlyCreatedDBObject(hatch, addToTransaction: true);
					hatch.SetDatabaseDefaults();
					hatch.SetHatchPattern(HatchPatternType.PreDefined, GetEncodedTextK());
					hatch.Associative = true;
					hatch.AppendLoop(HatchLoopTypes.Outermost, objectIdCollection);
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(123.5, 5.227, 0.0);
					circle.Radius = 96.109;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, addToTransaction: true);
					// The same collection is reused for the second loop; clearing it keeps the arc
					// and line ids out, so the Default loop holds only the circle.
					objectIdCollection.Clear();
					objectIdCollection.Add(circle.ObjectId);
					hatch.AppendLoop(HatchLoopTypes.Default, objectIdCollection);
					// Computes the hatch geometry from both loops, so it has to come after the
					// last AppendLoop.
					hatch.EvaluateHatch(associativity: true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Runs only when gate 30024 is not enabled, the opposite of the arc and hatch method.
		/// </summary>
		public static void CreateClosedPolyline()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(30024))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable item = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord item2 = transaction.GetObject(item[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					// AddVertexAt takes the index, the 2D point, the bulge of the segment that
					// starts at this vertex, and that segment's start and end widths.
					polyline.AddVertexAt(0, new Point2d(198.221, 142.239), 248.39, 236.77, 191.98);
					polyline.AddVertexAt(1, new Point2d(104.49, 144.101), 227.23, 12.224, 153.84);
					polyline.AddVertexAt(2, new Point2d(205.1, 233.231), 245.231, 198.189, 249.193);
					polyline.AddVertexAt(3, new Point2d(28.205, 109.226), 122.99, 11.115, 32.43);
					polyline.AddVertexAt(4, new Point2d(121.46, 40.81), 220.206, 246.123, 77.181);
					polyline.AddVertexAt(5, new Point2d(188.17, 142.7), 18.5, 6.134, 3.104);
					// Closing adds the segment from vertex 5 back to vertex 0, so the widths and
					// bulge given at index 5 apply to that segment.
					polyline.Closed = true;
					// Scales every vertex about the given base point by 151.56; for the first
					// vertex, x goes from 198.221 to 22.195 + (198.221 − 22.195) × 151.56 ≈
					// 26700.7. The scaling is done before the polyline enters the database.
					polyline.TransformBy(Matrix3d.Scaling(151.56, new Point3d(22.195, 247.2, 156.168)));
					item2.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, addToTransaction: true);
					transaction.Commit();
				}
			}
		}

		public static void RunAlternateDrawing()
		{
			FreezeLayersWithPrefix2();
		}

		public static string GetUnavailableMessage()
		{
			byte[] bytes = new byte[]
			{
				77, 97, 103, 105, 99, 84, 97, 98, 108, 101,
				32, 85, 110, 105, 110, 115, 116, 97, 108, 108,
				101, 100, 46
			};
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		public static void RunDeferredAction()
		{
			RunThirdPolylineStep();
		}

		public static string GetSelectionCountPrefix()
		{
			byte[] bytes = new byte[]
			{
				78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
				111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
				108, 101, 99, 116, 101, 100, 58, 32
			};
			return Encoding.UTF8.GetString(bytes);
		}

		public static void RunLineCommand()
		{
			AddArcLineHatch();
		}

		public static void RunCircleRoutine()
		{
			AddCirclesWithCopies();
		}

		/// <summary>
		/// Shows the count of the current selection in an alert. When the prompt ends with any
		/// status other than OK, such as a cancel, the alert shows the GetStatusText16 text
		/// instead.
		/// </summary>
		public static void SelectEntitiesAndShowCount()
		{
			Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
			Autodesk.AutoCAD.DatabaseServices.TypedValue[] array = new Autodesk.AutoCAD.DatabaseServices.TypedValue[2];
			// DXF group code 0 filters by entity type name; group code 1001 keeps only entities
			// that carry xdata under the given application name. An entity must match both values
			// to be selected.
			array.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetCircleName()), 0);
			array.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(1001, GetAppName()), 1);
			SelectionFilter filter = new SelectionFilter(array);
			PromptSelectionResult selection = editor.GetSelection(filter);
			if (selection.Status == PromptStatus.OK)
			{
				SelectionSet value = selection.Value;
				// The prefix is joined directly to the count, so the count appears right after the
				// decoded text.
				Application.ShowAlertDialog(BuildEncodedTextA() + value.Count.ToString());
			}
			else
			{
				Application.ShowAlertDialog(GetStatusText16());
			}
		}

		/// <summary>
		/// Runs only when gate 30036 is enabled. Unlike the closed polyline method, it appends the
		/// polyline first and keeps editing it afterwards; those edits are still saved because the
		/// object stays open for write in the same transaction.
		/// </summary>
		public static void CreateBulgedPolyline()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(30036))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					polyline.AddVertexAt(0, new Point2d(214.253, 204.27), 189.135, 9.181, 52.107);
					polyline.AddVertexAt(1, new Point2d(129.67, 243.239), 138.85, 15.117, 70.154);
					polyline.AddVertexAt(2, new Point2d(158.16, 116.202), 178.246, 73.75, 173.153);
					polyline.AddVertexAt(3, new Point2d(31.246, 215.93), 128.51, 208.154, 42.127);
					polyline.AddVertexAt(4, new Point2d(124.5, 30.61), 94.171, 35.78, 213.45);
					blockTableRecord.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, addToTransaction: true);
					// Overwrites the bulge that was passed in when vertex 3 was added, so the
					// segment from vertex 3 to vertex 4 uses −35.96.
					polyline.SetBulgeAt(3, -35.96);
					// With vertices 0 to 4 already present, index 5 appends a sixth vertex at the
					// end.
					polyline.AddVertexAt(5, new Point2d(166.243, 212.18), 108.233, 190.163, 207.36);
					// The widths at index 4 apply to the segment from vertex 4 to the newly added
					// vertex 5; without that vertex, the segment would run back to vertex 0 once
					// the polyline is closed.
					polyline.SetStartWidthAt(4, 25.46);
					polyline.SetEndWidthAt(4, 220.164);
					polyline.Closed = true;
					transaction.Commit();
				}
			}
		}

		public static string GetInstalledMessage()
		{
			byte[] bytes = new byte[]
			{
				77, 97, 103, 105, 99, 84, 97, 98, 108, 101,
				32, 73, 110, 115, 116, 97, 108, 108, 101, 100,
				46
			};
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Works like SelectEntitiesAndShowCount but builds its type, application name and message
		/// prefix with different helpers. It shares the same non-OK text.
		/// </summary>
		public static void SelectFilteredEntities2()
		{
			Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
			// SelectionFilter is built from every element of this array.
			Autodesk.AutoCAD.DatabaseServices.TypedValue[] array = new Autodesk.AutoCAD.DatabaseServices.TypedValue[2];
			array.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, BuildCircleText()), 0);
			array.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(1001, GetAppNameUtf32()), 1);
			SelectionFilter filter = new SelectionFilter(array);
			PromptSelectionResult selection = editor.GetSelection(filter);
			if (selection.Status == PromptStatus.OK)
			{
				SelectionSet value = selection.Value;
				Application.ShowAlertDialog(GetSelectionCountPrefix2() + value.Count.ToString());
			}
			else
			{
				Application.ShowAlertDialog(GetStatusText16());
			}
		}

		public static void RunEntityCommand()
		{
			RunEntityAction();
		}

		/// <summary>
		/// Runs only when gate 30044 is not enabled. It follows the same steps as
		/// CreateBulgedPolyline with other coordinates, bulge and widths.
		/// </summary>
		public static void CreateWidthPolyline()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(30044))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable item = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord item2 = transaction.GetObject(item[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					polyline.AddVertexAt(0, new Point2d(17.231, 181.104), 18.198, 157.188, 130.194);
					polyline.AddVertexAt(1, new Point2d(110.147, 255.233), 143.198, 147.238, 37.32);
					polyline.AddVertexAt(2, new Point2d(219.111, 16.81), 106.228, 192.229, 23.104);
					polyline.AddVertexAt(3, new Point2d(6.191, 75.62), 155.125, 79.175, 219.212);
					polyline.AddVertexAt(4, new Point2d(253.209, 228.25), 34.212, 27.49, 207.172);
					item2.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, addToTransaction: true);
					polyline.SetBulgeAt(3, -20.13);
					polyline.AddVertexAt(5, new Point2d(89.192, 93.184), 251.156, 171.6, 39.141);
					polyline.SetStartWidthAt(4, 159.81);
					polyline.SetEndWidthAt(4, 23.159);
					polyline.Closed = true;
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Runs only when gate 30048 is not enabled. The measured radius is the distance from
		/// Center to ChordPoint, here about 256.5 (deltas 35.108, 178.942 and 180.338).
		/// </summary>
		public static void CreateRadialDimension2()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(30048))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					RadialDimension radialDimension = new RadialDimension();
					radialDimension.SetDatabaseDefaults();
					radialDimension.Center = new Point3d(173.133, 59.243, 35.84);
					radialDimension.ChordPoint = new Point3d(208.241, 238.185, 216.178);
					radialDimension.LeaderLength = 197.246;
					// Uses the drawing's current dimension style, so the dimension's text and
					// arrows follow whatever style is active in the document.
					radialDimension.DimensionStyle = database.Dimstyle;
					blockTableRecord.AppendEntity(radialDimension);
					transaction.AddNewlyCreatedDBObject(radialDimension, addToTransaction: true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Encoding.UTF32 reads every four bytes as one character, low byte first, so the array
		/// length must be a multiple of four.
		/// </summary>
		public static string GetDisplayText32()
		{
			byte[] bytes = new byte[]
			{
				84, 0, 0, 0, 104, 0, 0, 0, 105, 0,
				0, 0, 115, 0, 0, 0, 32, 0, 0, 0,
				105, 0, 0, 0, 115, 0, 0, 0, 32, 0,
				0, 0, 97, 0, 0, 0, 32, 0, 0, 0,
				116, 0, 0, 0, 101, 0, 0, 0, 120, 0,
				0, 0, 116, 0, 0, 0, 32, 0, 0, 0,
				115, 0, 0, 0, 116, 0, 0, 0, 114, 0,
				0, 0, 105, 0, 0, 0, 110, 0, 0, 0,
				103, 0, 0, 0, 32, 0, 0, 0, 102, 0,
				0, 0, 111, 0, 0, 0, 114, 0, 0, 0,
				32, 0, 0, 0, 116, 0, 0, 0, 104, 0,
				0, 0, 101, 0, 0, 0, 32, 0, 0, 0,
				77, 0, 0, 0, 84, 0, 0, 0, 101, 0,
				0, 0, 120, 0, 0, 0, 116, 0, 0, 0,
				32, 0, 0, 0, 111, 0, 0, 0, 98, 0,
				0, 0, 106, 0, 0, 0, 101, 0, 0, 0,
				99, 0, 0, 0, 116, 0, 0, 0, 46, 0,
				0, 0
			};
			return Encoding.UTF32.GetString(bytes);
		}

		public static string GetTypeNameText()
		{
			byte[] bytes = new byte[]
			{
				67, 0, 111, 0, 108, 0, 111, 0, 114, 0,
				76, 0, 105, 0, 110, 0, 101, 0, 116, 0,
				121, 0, 112, 0, 101, 0
			};
			// The encoding comes from the code page that GetCodePage(52) returns; GetEncoding
			// throws if that number is not a code page the runtime supports.
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		public static void RunHelperCommand()
		{
			AddRadialDimension();
		}

		public static void RunSetupCommand2()
		{
			SaveCurrentLayerState2();
		}

		/// <summary>
		/// Decodes its six fixed bytes with Encoding.UTF7 rather than with a code page lookup.
		/// </summary>
		public static string GetHatchPatternName2()
		{
			byte[] bytes = new byte[6]
			{
				65, 78, 83, 73, 51, 49
			};
			return Encoding.UTF7.GetString(bytes);
		}

		/// <summary>
		/// Same steps as CreateRadialDimension2 under gate 30060, with a different center, chord
		/// point and leader length.
		/// </summary>
		public static void CreateRadialDimensionAlt()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(30060))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					RadialDimension radialDimension = new RadialDimension();
					radialDimension.SetDatabaseDefaults();
					radialDimension.Center = new Point3d(228.24, 125.209, 128.192);
					radialDimension.ChordPoint = new Point3d(30.206, 214.121, 248.44);
					radialDimension.LeaderLength = 136.32;
					radialDimension.DimensionStyle = database.Dimstyle;
					blockTableRecord.AppendEntity(radialDimension);
					transaction.AddNewlyCreatedDBObject(radialDimension, addToTransaction: true);
					transaction.Commit();
				}
			}
		}

		public static void RunNestedCommand()
		{
			RunTextEncodingSample();
		}

		/// <summary>
		/// RunEntityCommand forwards here, so both names end up calling AddLinetypedCircle.
		/// </summary>
		public static void RunEntityAction()
		{
			AddLinetypedCircle();
		}


		/// <summary>
		/// Forwards to InvokeThirdSample without adding any checks or setup of its own.
		/// </summary>
		public static void RunFinalCommand()
		{
			InvokeThirdSample();
		}
	}
}
