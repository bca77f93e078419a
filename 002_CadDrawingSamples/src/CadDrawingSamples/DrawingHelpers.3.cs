/*
 * Gathers static drawing helpers of the AutoCAD sample class: thin wrappers that forward to other
 * helpers, routines that add entities to model space, methods that turn fixed byte arrays into
 * strings, and point and extents conversion through the current user coordinate system. Each
 * entity routine reads the active document's database, opens its block table for read and model
 * space for write inside one transaction, appends each new entity and registers it with the
 * transaction, then commits. A feature gate decides whether each routine runs and whether each
 * byte array is built. No state is kept between calls; everything is read from the active document
 * at call time.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingSamples
{
	public static partial class DrawingHelpers
	{
		/// <summary>
		/// Decodes a fixed byte array as UTF-32 and returns the text; the array is only assigned
		/// when the gate reports flag 16028 as not enabled.
		/// </summary>
		public static string BuildLabelUtf32A()
		{
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(16028))
			{
			}
			else
			{
				bytes = new byte[12]
				{
					60,
					0,
					0,
					0,
					111,
					0,
					0,
					0,
					114,
					0,
					0,
					0
				};
			}
			// Encoding.UTF32 reads little-endian groups of four bytes, so every character here is
			// one value byte followed by three zero bytes, and the character count is the array
			// length divided by four.
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// Pass-through kept as a separate entry point; all the work is in ReinitializeState.
		/// </summary>
		public static void RunPrimaryRoutine()
		{
			ReinitializeState();
		}

		/// <summary>
		/// Draws from the XY corners of the extents; the third argument is handed on to
		/// AddRectanglePolyline3 unchanged.
		/// </summary>
		public static void DrawExtentFrame(Extents3d extents, double margin)
		{
			Point3d minPoint = extents.MinPoint;
			// Only X and Y of each corner are used, so the Z of both corners is dropped when the
			// 2D points are built.
			AddRectanglePolyline3(new Point2d(minPoint.X, extents.MinPoint.Y), new Point2d(extents.MaxPoint.X, extents.MaxPoint.Y), margin);
		}

		public static void RunSecondaryRoutine2()
		{
			RunSecondaryRoutine();
		}

		/// <summary>
		/// Same body as DrawExtentFrame, so both give the same result for the same input.
		/// </summary>
		public static void DrawExtentOutline(Extents3d extents, double margin)
		{
			Point3d minPoint = extents.MinPoint;
			AddRectanglePolyline3(new Point2d(minPoint.X, extents.MinPoint.Y), new Point2d(extents.MaxPoint.X, extents.MaxPoint.Y), margin);
		}

		/// <summary>
		/// Forwards both 3D points unchanged to DrawLineBetween.
		/// </summary>
		public static void DrawSegmentBetween2(Point3d startPoint, Point3d endPoint)
		{
			DrawLineBetween(startPoint, endPoint);
		}

		public static void RunTertiaryRoutine2()
		{
			AddTextAndPointRows();
		}

		public static void RunQuaternaryRoutine2()
		{
			DrawArcLineHatch();
		}

		/// <summary>
		/// Same result as ToWorldPoint; it only forwards.
		/// </summary>
		public static Point3d TransformPoint(Point3d point)
		{
			return ToWorldPoint(point);
		}

		/// <summary>
		/// The point transform behind the point, 2D point and extents pass-throughs of this class:
		/// a point given in the current user coordinate system, in world coordinates.
		/// </summary>
		public static Point3d ToWorldPoint(Point3d point)
		{
			// The active document is read on each call, so the matrix follows whichever drawing
			// and coordinate system are current at that moment.
			return point.TransformBy(Application.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem);
		}

		public static string BuildTextFromBytesB()
		{
			// The decoding depends on the code page the gate returns for 170; GetEncoding throws
			// if that code page is not available to the runtime.
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[5] { 77, 84, 69, 88, 84 });
		}

		public static void AddArcLineHatchToModelSpace()
		{
			// Unlike the solid and circle routines, this one runs only when flag 16032 is not
			// enabled.
			if (FeatureFlags2.FeatureGate.IsEnabled(16032))
			{
				return;
			}
			Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				// Arc takes center, radius, start angle and end angle, with the angles in radians
				// measured counterclockwise.
				Arc arc = new Arc(new Point3d(190.13, 169.27, 0.0), 107.176, 201.218, 123.141592);
				((Entity)arc).SetDatabaseDefaults();
				blockTableRecord.AppendEntity((Entity)arc);
				transaction.AddNewlyCreatedDBObject((DBObject)arc, add: true);
				// A line from the arc's start point to its end point closes the arc into a single
				// boundary, which the outer hatch loop needs.
				Line line = new Line(arc.StartPoint, arc.EndPoint);
				((Entity)line).SetDatabaseDefaults();
				blockTableRecord.AppendEntity((Entity)line);
				transaction.AddNewlyCreatedDBObject((DBObject)line, add: true);
				// The arc and its closing line form the outer loop; their ids are valid only after
				// they were added to the database.
				ObjectIdCollection objectIdCollection = new ObjectIdCollection();
				objectIdCollection.Add(arc.ObjectId);
				objectIdCollection.Add(line.ObjectId);
				// The hatch is appended and registered before its pattern, associativity and loops
				// are set, so it already has an ObjectId and is in the database when associativity
				// is turned on.
				Hatch hatch = new Hatch();
				blockTableRecord.AppendEntity((Entity)hatch);
				transaction.AddNewlyCreatedDBObject((DBObject)hatch, add: true);
				((Entity)hatch).SetDatabaseDefaults();
				hatch.SetHatchPattern(HatchPatternType.PreDefined, GetHatchPatternName());
				// Associative makes the hatch follow edits to the arc, line and circle whose ids
				// make up its loops.
				hatch.Associative = true;
				// The outermost loop sets the outer edge of the hatched area.
				hatch.AppendLoop(HatchLoopTypes.Outermost, objectIdCollection);
				Circle circle = new Circle();
				((Entity)circle).SetDatabaseDefaults();
				circle.Center = new Point3d(232.62, 65.105, 0.0);
				circle.Radius = 86.181;
				blockTableRecord.AppendEntity((Entity)circle);
				transaction.AddNewlyCreatedDBObject((DBObject)circle, add: true);
				// The same id collection is cleared and reused, so the second loop holds only the
				// circle.
				objectIdCollection.Clear();
				objectIdCollection.Add(circle.ObjectId);
				// The circle is added as a second, default loop, which the hatch evaluates
				// together with the outer loop when deciding which regions to fill.
				hatch.AppendLoop(HatchLoopTypes.Default, objectIdCollection);
				// Evaluation comes after both loops are in place; evaluating earlier would leave
				// out the circle loop.
				hatch.EvaluateHatch(true);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Decodes the fixed bytes with the UTF-7 encoding.
		/// </summary>
		public static string BuildTextUtf7()
		{
			return global::System.Text.Encoding.UTF7.GetString(new byte[4] { 76, 101, 102, 116 });
		}

		/// <summary>
		/// Same pattern as BuildLabelUtf32A, gated on flag 16036: four bytes per character, decoded
		/// as little-endian UTF-32.
		/// </summary>
		public static string BuildTextUtf32B()
		{
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(16036))
			{
			}
			else
			{
				bytes = new byte[52]
				{
					72,
					0,
					0,
					0,
					101,
					0,
					0,
					0,
					108,
					0,
					0,
					0,
					108,
					0,
					0,
					0,
					111,
					0,
					0,
					0,
					44,
					0,
					0,
					0,
					32,
					0,
					0,
					0,
					87,
					0,
					0,
					0,
					111,
					0,
					0,
					0,
					114,
					0,
					0,
					0,
					108,
					0,
					0,
					0,
					100,
					0,
					0,
					0,
					46,
					0,
					0,
					0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// Adds two four-cornered Solid entities to model space only when flag 16040 is enabled;
		/// otherwise nothing is changed.
		/// </summary>
		public static void AddTwoSolidsToModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(16040))
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					// Solid takes four corner points; the corners are stored in the order given,
					// and each point keeps its own Z.
					Solid solid = new Solid(new Point3d(16.93, 127.8, 174.45), new Point3d(7.181, 198.38, 212.113), new Point3d(154.152, 143.61, 211.69), new Point3d(62.26, 59.244, 77.183));
					((Entity)solid).SetDatabaseDefaults();
					blockTableRecord.AppendEntity((Entity)solid);
					transaction.AddNewlyCreatedDBObject((DBObject)solid, add: true);
					Solid solid2 = new Solid(new Point3d(127.233, 8.116, 85.138), new Point3d(161.94, 138.233, 125.165), new Point3d(8.22, 222.137, 133.129), new Point3d(57.211, 254.225, 186.98));
					((Entity)solid2).SetDatabaseDefaults();
					blockTableRecord.AppendEntity((Entity)solid2);
					transaction.AddNewlyCreatedDBObject((DBObject)solid2, add: true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Same UTF-32 pattern as the other builders, gated on flag 16044; the 120-byte array gives
		/// 30 characters.
		/// </summary>
		public static string BuildTextUtf32C()
		{
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(16044))
			{
			}
			else
			{
				bytes = new byte[120]
				{
					78,
					0,
					0,
					0,
					117,
					0,
					0,
					0,
					109,
					0,
					0,
					0,
					98,
					0,
					0,
					0,
					101,
					0,
					0,
					0,
					114,
					0,
					0,
					0,
					32,
					0,
					0,
					0,
					111,
					0,
					0,
					0,
					102,
					0,
					0,
					0,
					32,
					0,
					0,
					0,
					111,
					0,
					0,
					0,
					98,
					0,
					0,
					0,
					106,
					0,
					0,
					0,
					101,
					0,
					0,
					0,
					99,
					0,
					0,
					0,
					116,
					0,
					0,
					0,
					115,
					0,
					0,
					0,
					32,
					0,
					0,
					0,
					115,
					0,
					0,
					0,
					101,
					0,
					0,
					0,
					108,
					0,
					0,
					0,
					101,
					0,
					0,
					0,
					99,
					0,
					0,
					0,
					116,
					0,
					0,
					0,
					101,
					0,
					0,
					0,
					100,
					0,
					0,
					0,
					58,
					0,
					0,
					0,
					32,
					0,
					0,
					0,
					55,
					0,
					0,
					0,
					51,
					0,
					0,
					0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// Adds one circle, moved by a fixed displacement, only when flag 16048 is enabled.
		/// </summary>
		public static void AddDisplacedCircle4()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(16048))
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Circle circle = new Circle();
					((Entity)circle).SetDatabaseDefaults();
					circle.Center = new Point3d(217.168, 58.205, 229.72);
					circle.Radius = 65.224;
					// The displacement is the vector from the first point to the second: (70.82,
					// -32.117, -35.518).
					Vector3d vectorTo = new Point3d(180.78, 207.234, 125.188).GetVectorTo(new Point3d(251.6, 175.117, 89.67));
					((Entity)circle).TransformBy(Matrix3d.Displacement(vectorTo));
					blockTableRecord.AppendEntity((Entity)circle);
					transaction.AddNewlyCreatedDBObject((DBObject)circle, add: true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Builds the array only when flag 16052 is not enabled and decodes it with the code page
		/// the gate returns for 52.
		/// </summary>
		public static string BuildPathTextEncoded()
		{
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(16052))
			{
			}
			else
			{
				bytes = new byte[34]
				{
					84,
					0,
					101,
					0,
					109,
					0,
					112,
					0,
					108,
					0,
					97,
					0,
					116,
					0,
					101,
					0,
					92,
					0,
					97,
					0,
					99,
					0,
					97,
					0,
					100,
					0,
					46,
					0,
					100,
					0,
					119,
					0,
					116,
					0
				};
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		/// <summary>
		/// Forwards both points to AddXline2.
		/// </summary>
		public static void DrawLineBetweenPoints(Point3d startPoint, Point3d endPoint)
		{
			AddXline2(startPoint, endPoint);
		}

		/// <summary>
		/// Passes the bulge through unchanged as the third argument of AddRectanglePolyline3;
		/// DrawArcSegment2D has the same body.
		/// </summary>
		public static void DrawArcBetweenPoints2D(Point2d startPoint, Point2d endPoint, double bulge)
		{
			AddRectanglePolyline3(startPoint, endPoint, bulge);
		}

		/// <summary>
		/// Adds one MText entity to model space only when flag 16056 is not enabled.
		/// </summary>
		public static void AddMTextToModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(16056))
			{
			}
			else
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					MText mText = new MText();
					((Entity)mText).SetDatabaseDefaults();
					mText.Location = new Point3d(33.183, 38.176, 14.16);
					// Width limits the line length of the text, so longer contents wrap onto more
					// lines.
					mText.Width = 170.238;
					// The contents come from GetEncodedTextTwelve, so what appears in the drawing
					// is whatever that method returns.
					mText.Contents = GetEncodedTextTwelve();
					blockTableRecord.AppendEntity((Entity)mText);
					transaction.AddNewlyCreatedDBObject((DBObject)mText, add: true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Decodes six fixed bytes as UTF-8; BuildTextUtf8C uses the same bytes and returns the
		/// same text.
		/// </summary>
		public static string BuildTextUtf8A()
		{
			return global::System.Text.Encoding.UTF8.GetString(new byte[6] { 67, 101, 110, 116, 101, 114 });
		}

		public static void RunQuinaryRoutine()
		{
			AddArcLineHatchToModelSpace();
		}

		/// <summary>
		/// Converts both corners to world coordinates, then rebuilds the box from per-axis minimums
		/// and maximums so that its min corner stays below its max corner even when the transform
		/// reverses an axis.
		/// </summary>
		public static Extents3d ComputeNormalizedExtents(Extents3d extents)
		{
			Point3d pt = ToWorldPoint(extents.MinPoint);
			Point3d pt2 = ToWorldPoint(extents.MaxPoint);
			// Example: corners that come out as (10, 5) and (2, 8) give a min of (2, 5) and a max
			// of (10, 8).
			double val = Math.Min(pt.X, pt2.X);
			double val2 = Math.Min(pt.Y, pt2.Y);
			double val3 = Math.Max(pt.X, pt2.X);
			double val4 = Math.Max(pt.Y, pt2.Y);
			// Z is not taken from the input. Both corners get Z 0.
			Extents3d result = new Extents3d(new Point3d(val, val2, 0.0), new Point3d(val3, val4, 0.0));
			return result;
		}

		public static string BuildTextEncodedB()
		{
			// Two fixed bytes decoded with the code page for 170; this string is used as the
			// relational operator in the selection filter.
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[2] { 62, 61 });
		}

		/// <summary>
		/// Forwards to TransformPoint2d3.
		/// </summary>
		public static Point2d ConvertPoint2d2(Point2d point)
		{
			return TransformPoint2d3(point);
		}

		/// <summary>
		/// Prompts the user for a selection restricted by a filter and shows either the count or a
		/// fixed message, only when flag 16060 is enabled.
		/// </summary>
		public static void SelectEntitiesAndReportCount()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(16060))
			{
				Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
				// The filter has three entries: group code 0 matches the entity type name, -4
				// holds a relational operator, and 40 is the value that operator is tested
				// against.
				TypedValue[] typedValues = new TypedValue[3];
				typedValues.SetValue(new TypedValue(0, GetCircleTagUtf32()), 0);
				typedValues.SetValue(new TypedValue(-4, BuildTextEncodedB()), 1);
				// Group code 40 is a real-valued field, and 5 is the value the operator compares
				// it with.
				typedValues.SetValue(new TypedValue(40, 5), 2);
				SelectionFilter selectionFilter = new SelectionFilter(typedValues);
				// GetSelection lets the user pick objects and keeps only those that pass the
				// filter.
				PromptSelectionResult promptSelectionResult = editor.GetSelection(selectionFilter);
				if (promptSelectionResult.Status == PromptStatus.OK)
				{
					SelectionSet value = promptSelectionResult.Value;
					// The count is that of the entities in the returned set, added after a fixed
					// prefix.
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetCountPrefixText() + value.Count.ToString());
					return;
				}
				// Reached on any status other than OK, such as a cancelled prompt.
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountTextShort());
			}
		}

		public static void DrawArcSegment2D(Point2d startPoint, Point2d endPoint, double bulge)
		{
			AddRectanglePolyline3(startPoint, endPoint, bulge);
		}

		/// <summary>
		/// Same gated pattern as BuildPathTextEncoded, checking flag 16064 and decoding with the
		/// code page for 52.
		/// </summary>
		public static string BuildTextEncodedC()
		{
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(16064))
			{
			}
			else
			{
				bytes = new byte[14]
				{
					69,
					0,
					114,
					0,
					114,
					0,
					111,
					0,
					114,
					0,
					58,
					0,
					10,
					0
				};
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		public static string BuildTextUtf8B()
		{
			// Decodes three fixed bytes as UTF-8.
			return global::System.Text.Encoding.UTF8.GetString(new byte[3] { 111, 114, 62 });
		}

		/// <summary>
		/// Builds the same arc, chord, hatch and circle as AddArcLineHatchToModelSpace, but with
		/// other geometry and pattern, and only when flag 16068 is enabled.
		/// </summary>
		public static void AddArcLineHatchSecond()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(16068))
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Arc arc = new Arc(new Point3d(36.185, 116.172, 0.0), 160.13, 109.6, 119.141595);
					((Entity)arc).SetDatabaseDefaults();
					blockTableRecord.AppendEntity((Entity)arc);
					transaction.AddNewlyCreatedDBObject((DBObject)arc, add: true);
					Line line = new Line(arc.StartPoint, arc.EndPoint);
					((Entity)line).SetDatabaseDefaults();
					blockTableRecord.AppendEntity((Entity)line);
					transaction.AddNewlyCreatedDBObject((DBObject)line, true);
					ObjectIdCollection objectIdCollection = new ObjectIdCollection();
					objectIdCollection.Add(arc.ObjectId);
					objectIdCollection.Add(line.ObjectId);
					Hatch hatch = new Hatch();
					blockTableRecord.AppendEntity((Entity)hatch);
					transaction.AddNewlyCreatedDBObject((DBObject)hatch, add: true);
					((Entity)hatch).SetDatabaseDefaults();
					// The pattern name comes from GetAnsiStyleName, whereas the first routine uses
					// GetHatchPatternName.
					hatch.SetHatchPattern(HatchPatternType.PreDefined, GetAnsiStyleName());
					hatch.Associative = true;
					hatch.AppendLoop(HatchLoopTypes.Outermost, objectIdCollection);
					Circle circle = new Circle();
					((Entity)circle).SetDatabaseDefaults();
					circle.Center = new Point3d(252.212, 167.88, 0.0);
					circle.Radius = 205.2;
					blockTableRecord.AppendEntity((Entity)circle);
					transaction.AddNewlyCreatedDBObject((DBObject)circle, add: true);
					objectIdCollection.Clear();
					objectIdCollection.Add(circle.ObjectId);
					hatch.AppendLoop(HatchLoopTypes.Default, objectIdCollection);
					hatch.EvaluateHatch(true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Forwards to RunEntitySample.
		/// </summary>
		public static void RunSenaryRoutine()
		{
			RunEntitySample();
		}

		/// <summary>
		/// UTF-32 builder gated on flag 16072; the 24 bytes give six characters.
		/// </summary>
		public static string BuildTextUtf32D()
		{
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(16072))
			{
			}
			else
			{
				bytes = new byte[24]
				{
					67,
					0,
					0,
					0,
					101,
					0,
					0,
					0,
					110,
					0,
					0,
					0,
					116,
					0,
					0,
					0,
					101,
					0,
					0,
					0,
					114,
					0,
					0,
					0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// Same bytes as BuildTextUtf8A, so both methods return the same string.
		/// </summary>
		public static string BuildTextUtf8C()
		{
			return global::System.Text.Encoding.UTF8.GetString(new byte[6] { 67, 101, 110, 116, 101, 114 });
		}
	}
}
