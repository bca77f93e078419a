/*
 * Static drawing helpers that add entities to model space in the active document's database, plus
 * small builders that turn fixed byte arrays into strings, plus one-line wrappers that forward to
 * other members of the partial class. Each drawing method first asks
 * FeatureFlags2.FeatureGate.IsEnabled with its own integer. Most run their body when that call
 * returns true; DrawLayerCircle runs it when the call returns false. A drawing method opens one
 * transaction, reads the block table, opens model space for write, adds each entity to model space
 * and to the transaction, then commits once. If anything throws before Commit, the using block
 * disposes the transaction uncommitted, so none of that call's entities are kept.
 */
namespace CadDrawingSamples
{
	public static partial class DrawingHelpers
	{
		/// <summary>
		/// Builds a 28-byte buffer in two halves: indices 0 to 13 in the else branch, then 14 to 27
		/// after it. The index expressions 17 - 2, 5 + 13 and 28 - 1 evaluate to 15, 18 and 27, so
		/// each slot is written once.
		/// </summary>
		public static string GetSelectionMessage ()
		{
			byte[] array = null;
			if (FeatureFlags2.FeatureGate.IsEnabled (16568)) {
			}
			else {
				// The leading 14 bytes are written only when gate 16568 is off; the trailing 14
				// below are written on both paths.
				array = new byte[28];
				array [0] = (byte)78;
				array [1] = (byte)117;
				array [2] = (byte)109;
				array [3] = (byte)98;
				array [4] = (byte)101;
				array [5] = (byte)114;
				array [6] = (byte)32;
				array [7] = (byte)111;
				array [8] = (byte)102;
				array [9] = (byte)32;
				array [10] = (byte)111;
				array [11] = (byte)98;
				array [12] = (byte)106;
				array [13] = (byte)101;
			}
			array [14] = (byte)99;
			array [17 - 2] = (byte)116;
			array [16] = (byte)115;
			array [17] = (byte)32;
			array [5 + 13] = (byte)115;
			array [19] = (byte)101;
			array [20] = (byte)108;
			array [21] = (byte)101;
			array [22] = (byte)99;
			array [23] = (byte)116;
			array [24] = (byte)101;
			array [25] = (byte)100;
			array [26] = (byte)58;
			array [28 - 1] = (byte)32;
			// Decoded with the framework's UTF-7 encoding. GetObjectsSelectedMessage2 holds the
			// same 28 bytes but decodes them through a code page taken from
			// FeatureGate.GetCodePage, so the two results can differ.
			return System.Text.Encoding.UTF7.GetString (array);
		}

		/// <summary>
		/// Six bytes, each below 128, decoded as UTF-8, so each byte becomes one character and the
		/// result is six characters long. No feature gate is involved.
		/// </summary>
		public static string GetHatchPatternName2 ()
		{
			byte[] array = new byte[6];
			array [0] = (byte)65;
			array [1] = (byte)78;
			array [2] = (byte)83;
			array [3] = (byte)73;
			array [4] = (byte)51;
			array [5] = (byte)49;
			return System.Text.Encoding.UTF8.GetString (array);
		}

		/// <summary>
		/// Draws an arc and the chord joining its endpoints, and fills them with an associative
		/// hatch. A circle is added as a second hatch loop. Everything is created in one
		/// transaction when gate 16572 is on.
		/// </summary>
		public static void DrawArcLineHatch ()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled (16572)) {
				// Assumes an active document; the database of MdiActiveDocument is the target for
				// everything below.
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction ()) {
					// The block table is only read to look up the model space record. Model space
					// itself is opened for write because entities are appended to it.
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject (database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject (blockTable [Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					// Arc takes centre, radius, start angle and end angle, with the angles in
					// radians, so 100.83 and 74.141596 are radian values.
					Autodesk.AutoCAD.DatabaseServices.Arc arc = new Autodesk.AutoCAD.DatabaseServices.Arc (new Autodesk.AutoCAD.Geometry.Point3d (40.184, 124.109, 1.188), 252.147, 100.83, 74.141596);
					arc.SetDatabaseDefaults ();
					// AppendEntity gives the arc an ObjectId and AddNewlyCreatedDBObject hands it
					// to the transaction. The ObjectId is needed below to build the hatch
					// boundary.
					blockTableRecord.AppendEntity (arc);
					transaction.AddNewlyCreatedDBObject (arc, true);
					// Joining the arc's own StartPoint and EndPoint with a line closes the shape,
					// so arc plus chord make one closed boundary.
					Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line (arc.StartPoint, arc.EndPoint);
					line.SetDatabaseDefaults ();
					blockTableRecord.AppendEntity (line);
					transaction.AddNewlyCreatedDBObject (line, true);
					// Holds the ObjectIds of the boundary entities; AppendLoop below takes
					// boundaries by id, not by geometry.
					Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection objectIdCollection = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ();
					objectIdCollection.Add (arc.ObjectId);
					objectIdCollection.Add (line.ObjectId);
					Autodesk.AutoCAD.DatabaseServices.Hatch hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch ();
					// The hatch is put into model space and the transaction before its pattern and
					// loops are set. An associative hatch refers to its boundary objects by
					// ObjectId inside the database.
					blockTableRecord.AppendEntity (hatch);
					transaction.AddNewlyCreatedDBObject (hatch, true);
					hatch.SetDatabaseDefaults ();
					// Pattern name comes from GetHatchPatternName, not from GetHatchPatternName2
					// in this file.
					hatch.SetHatchPattern (Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, GetHatchPatternName ());
					// Set before the loops are appended so the hatch stays linked to the arc, line
					// and circle it is built from.
					hatch.Associative = true;
					// First loop: arc and line together, marked Outermost.
					hatch.AppendLoop (Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, objectIdCollection);
					Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle ();
					circle.SetDatabaseDefaults ();
					circle.Center = new Autodesk.AutoCAD.Geometry.Point3d (93.77, 12.205, 221.46);
					circle.Radius = 12.143;
					blockTableRecord.AppendEntity (circle);
					transaction.AddNewlyCreatedDBObject (circle, true);
					// The same collection is reused for the next loop. Clearing it keeps the arc
					// and line out of the circle's loop.
					objectIdCollection.Clear ();
					objectIdCollection.Add (circle.ObjectId);
					// The circle becomes a separate loop of type Default. How the fill treats it
					// follows the hatch's own style settings.
					hatch.AppendLoop (Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, objectIdCollection);
					// Computes the fill from all appended loops, so it must come after the last
					// AppendLoop and before Commit.
					hatch.EvaluateHatch (true);
					transaction.Commit ();
				}
			}
		}

		/// <summary>
		/// Six bytes, all below 128, decoded as UTF-8 into six characters.
		/// </summary>
		public static string GetPointModeVariableName ()
		{
			byte[] array = new byte[6];
			array [0] = (byte)80;
			array [1] = (byte)68;
			array [2] = (byte)77;
			array [3] = (byte)79;
			array [4] = (byte)68;
			array [5] = (byte)69;
			return System.Text.Encoding.UTF8.GetString (array);
		}

		/// <summary>
		/// When gate 16576 is on, adds two four-cornered 2D solids at fixed coordinates to model
		/// space in one transaction.
		/// </summary>
		public static void DrawSolids ()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled (16576)) {
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction ()) {
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject (database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject (blockTable [Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					// Solid takes its four corners as four Point3d arguments in this order; the
					// second solid below is built the same way.
					Autodesk.AutoCAD.DatabaseServices.Solid solid = new Autodesk.AutoCAD.DatabaseServices.Solid (new Autodesk.AutoCAD.Geometry.Point3d (19.9, 149.74, 82.128), new Autodesk.AutoCAD.Geometry.Point3d (37.145, 196.239, 209.243), new Autodesk.AutoCAD.Geometry.Point3d (165.114, 243.69, 137.209), new Autodesk.AutoCAD.Geometry.Point3d (62.1, 202.93, 67.112));
					solid.SetDatabaseDefaults ();
					blockTableRecord.AppendEntity (solid);
					transaction.AddNewlyCreatedDBObject (solid, true);
					Autodesk.AutoCAD.DatabaseServices.Solid solid2 = new Autodesk.AutoCAD.DatabaseServices.Solid (new Autodesk.AutoCAD.Geometry.Point3d (118.225, 229.141, 3.135), new Autodesk.AutoCAD.Geometry.Point3d (29.14, 182.14, 55.255), new Autodesk.AutoCAD.Geometry.Point3d (248.21, 82.84, 249.86), new Autodesk.AutoCAD.Geometry.Point3d (8.184, 206.24, 87.252));
					solid2.SetDatabaseDefaults ();
					blockTableRecord.AppendEntity (solid2);
					transaction.AddNewlyCreatedDBObject (solid2, true);
					transaction.Commit ();
				}
			}
		}

		/// <summary>
		/// Forwards to RunSelectionCountDemo2; nothing else happens here.
		/// </summary>
		public static void RunDrawArcLineHatch ()
		{
			RunSelectionCountDemo2 ();
		}

		public static void RunDrawSolids ()
		{
			DrawSolids ();
		}

		/// <summary>
		/// Forwards to SelectAndCountEntities.
		/// </summary>
		public static void RunPointModeSetup ()
		{
			SelectAndCountEntities ();
		}

		/// <summary>
		/// When gate 16580 is on, makes sure a layer named by GetEncodedTextTen exists, then draws
		/// one circle on that layer.
		/// </summary>
		public static void DrawCircleOnLayer ()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled (16580)) {
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction ()) {
					Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = transaction.GetObject (database.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
					// This one string serves both as the layer name to create and as the circle's
					// Layer value, so the two always match.
					string text = GetEncodedTextTen ();
					// The Has check means a second call reuses the layer instead of adding a
					// duplicate name to the layer table.
					if (!layerTable.Has (text)) {
						Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ();
						layerTableRecord.Name = text;
						// The layer table was opened for read, so it is upgraded to write only on
						// the path that actually adds a record.
						layerTable.UpgradeOpen ();
						layerTable.Add (layerTableRecord);
						transaction.AddNewlyCreatedDBObject (layerTableRecord, true);
					}
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject (database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject (blockTable [Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle ();
					circle.SetDatabaseDefaults ();
					circle.Center = new Autodesk.AutoCAD.Geometry.Point3d (50.163, 132.227, 13.75);
					circle.Radius = 103.227;
					// The layer must already exist when Layer is assigned, which is why the layer
					// step comes first in the same transaction.
					circle.Layer = text;
					blockTableRecord.AppendEntity (circle);
					transaction.AddNewlyCreatedDBObject (circle, true);
					transaction.Commit ();
				}
			}
		}

		/// <summary>
		/// Eight bytes decoded with UTF-7, the same encoding GetSelectionMessage uses.
		/// </summary>
		public static string GetGreaterOrEqualSymbol ()
		{
			byte[] array = new byte[8];
			array [0] = (byte)43;
			array [1] = (byte)65;
			array [2] = (byte)68;
			array [3] = (byte)52;
			array [4] = (byte)65;
			array [5] = (byte)80;
			array [6] = (byte)81;
			array [7] = (byte)45;
			return System.Text.Encoding.UTF7.GetString (array);
		}

		/// <summary>
		/// Returns whatever ProjectPoint2d4 returns for the same point.
		/// </summary>
		public static Autodesk.AutoCAD.Geometry.Point2d ConvertPoint2dA (Autodesk.AutoCAD.Geometry.Point2d point)
		{
			return ProjectPoint2d4 (point);
		}

		public static void RunDimensionCommand2 ()
		{
			RunEighteenthStage ();
		}

		/// <summary>
		/// When gate 16584 is on, adds one aligned dimension to model space, using the database's
		/// current dimension style and custom text.
		/// </summary>
		public static void DrawAlignedDimension ()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled (16584)) {
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction ()) {
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject (database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject (blockTable [Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.AlignedDimension alignedDimension = new Autodesk.AutoCAD.DatabaseServices.AlignedDimension ();
					alignedDimension.SetDatabaseDefaults ();
					// XLine1Point and XLine2Point are the two measured points; DimLinePoint sets
					// where the dimension line sits.
					alignedDimension.XLine1Point = new Autodesk.AutoCAD.Geometry.Point3d (60.78, 5.131, 57.212);
					alignedDimension.XLine2Point = new Autodesk.AutoCAD.Geometry.Point3d (38.45, 241.195, 158.21);
					alignedDimension.DimLinePoint = new Autodesk.AutoCAD.Geometry.Point3d (240.172, 120.172, 151.146);
					// database.Dimstyle is the ObjectId of the drawing's current dimension style,
					// so the look follows whatever style is current.
					alignedDimension.DimensionStyle = database.Dimstyle;
					// DimensionText replaces the default measured text with the string from
					// GetValuePlaceholderText.
					alignedDimension.DimensionText = GetValuePlaceholderText ();
					blockTableRecord.AppendEntity (alignedDimension);
					transaction.AddNewlyCreatedDBObject (alignedDimension, true);
					transaction.Commit ();
				}
			}
		}

		public static void RunTextLabelCommand ()
		{
			RunQuinaryRoutine ();
		}

		public static Autodesk.AutoCAD.Geometry.Point2d ConvertPoint2dB (Autodesk.AutoCAD.Geometry.Point2d point)
		{
			return NormalizePoint2d (point);
		}

		public static Autodesk.AutoCAD.Geometry.Point2d ConvertPoint2dC (Autodesk.AutoCAD.Geometry.Point2d point)
		{
			return ConvertPoint2d4 (point);
		}

		public static void RunCountDemoCommand ()
		{
			RunCountDemo ();
		}

		public static Autodesk.AutoCAD.DatabaseServices.Extents3d ConvertExtents3d2 (Autodesk.AutoCAD.DatabaseServices.Extents3d extents)
		{
			return FlattenExtents2 (extents);
		}

		public static void RunPointDrawCommand ()
		{
			DrawTextLabels ();
		}

		public static void RunLayerCommand2 ()
		{
			DrawLayerCircle ();
		}

		public static void RunSolidsCommand ()
		{
			RunSetup ();
		}

		public static Autodesk.AutoCAD.Geometry.Point2d ConvertPoint2dD (Autodesk.AutoCAD.Geometry.Point2d point)
		{
			return ConvertPoint2d (point);
		}

		/// <summary>
		/// When gate 16588 is on, writes three single-line texts stacked along Y, each with the
		/// next horizontal mode. Each text gets a coloured point marker, then a system variable is
		/// set and the transaction commits.
		/// </summary>
		public static void DrawTextLabels ()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled (16588)) {
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction ()) {
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject (database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject (blockTable [Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					// The three label strings and the three mode values below are parallel arrays;
					// modeIndex pairs them by position, so both must stay the same length.
					string[] array = new string[]{GetUtf8Label3 (), GetUtf7CenterText (), GetEncodedTextOne ()};
					// Cast below to TextHorizontalMode, where 0, 1 and 2 are TextLeft, TextCenter
					// and TextRight.
					int[] array2 = new int[]{0, 1, 2};
					Autodesk.AutoCAD.Geometry.Point3d position = new Autodesk.AutoCAD.Geometry.Point3d (186.114, 239.113, 248.239);
					Autodesk.AutoCAD.Geometry.Point3d alignmentPoint = new Autodesk.AutoCAD.Geometry.Point3d (36.213, 38.74, 24.98);
					// Counts foreach passes so each label takes the mode at the same index in
					// array2.
					int modeIndex = 0;
					foreach (string text in array) {
						Autodesk.AutoCAD.DatabaseServices.DBText dBText = new Autodesk.AutoCAD.DatabaseServices.DBText ();
						dBText.SetDatabaseDefaults ();
						dBText.Position = position;
						dBText.Height = 118.136;
						dBText.TextString = text;
						dBText.HorizontalMode = (Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode)array2 [modeIndex];
						// Only center and right modes get an AlignmentPoint; left-aligned text is
						// placed by Position alone. On the first pass, mode 0, this branch is
						// skipped.
						if ((dBText.HorizontalMode > Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode.TextLeft)) {
							dBText.AlignmentPoint = alignmentPoint;
						}
						blockTableRecord.AppendEntity (dBText);
						transaction.AddNewlyCreatedDBObject (dBText, true);
						// A marker is placed at alignmentPoint on every pass, including the first,
						// where the text itself does not use that point.
						Autodesk.AutoCAD.DatabaseServices.DBPoint dBPoint = new Autodesk.AutoCAD.DatabaseServices.DBPoint (alignmentPoint);
						dBPoint.SetDatabaseDefaults ();
						// ColorIndex is an AutoCAD Color Index value and colours only this marker.
						dBPoint.ColorIndex = 80;
						blockTableRecord.AppendEntity (dBPoint);
						transaction.AddNewlyCreatedDBObject (dBPoint, true);
						// Y steps up 179.215 per label and Z is reset to 107.144. Traced from
						// (186.114, 239.113, 248.239), positions are Y 239.113, then 418.328, then
						// 597.543.
						position = new Autodesk.AutoCAD.Geometry.Point3d (position.X, position.Y + 179.215, 107.144);
						// The next label's alignment point equals its position, so from the second
						// label on both share one point.
						alignmentPoint = position;
						modeIndex++;
					}
					// The system variable named by GetPdmodeVariableName is set to 235 after the
					// loop and before Commit.
					Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable (GetPdmodeVariableName (), 235);
					transaction.Commit ();
				}
			}
		}

		/// <summary>
		/// Fills the same 28 bytes as GetSelectionMessage, with the first 14 written only when gate
		/// 16592 is off. It decodes them with the code page from FeatureGate.GetCodePage(170)
		/// instead of UTF-7.
		/// </summary>
		public static string GetObjectsSelectedMessage2 ()
		{
			byte[] array = null;
			if (FeatureFlags2.FeatureGate.IsEnabled (16592)) {
			}
			else {
				array = new byte[28];
				array [0] = (byte)78;
				array [1] = (byte)117;
				array [2] = (byte)109;
				array [3] = (byte)98;
				array [4] = (byte)101;
				array [5] = (byte)114;
				array [6] = (byte)32;
				array [7] = (byte)111;
				array [8] = (byte)102;
				array [9] = (byte)32;
				array [10] = (byte)111;
				array [11] = (byte)98;
				array [12] = (byte)106;
				array [13] = (byte)101;
			}
			array [14] = (byte)99;
			array [15] = (byte)116;
			array [16] = (byte)115;
			array [17] = (byte)32;
			// 5 + 13 is index 18, and 24 + 3 below is index 27, so the indices run 14 to 27 with
			// no gap.
			array [5 + 13] = (byte)115;
			array [19] = (byte)101;
			array [20] = (byte)108;
			array [21] = (byte)101;
			array [22] = (byte)99;
			array [23] = (byte)116;
			array [24] = (byte)101;
			array [25] = (byte)100;
			array [26] = (byte)58;
			array [24 + 3] = (byte)32;
			return System.Text.Encoding.GetEncoding (FeatureFlags2.FeatureGate.GetCodePage (170)).GetString (array);
		}

		/// <summary>
		/// Forwards to DrawExtentsOutline; scale is passed on unchanged.
		/// </summary>
		public static void ZoomExtentsWithScale (Autodesk.AutoCAD.DatabaseServices.Extents3d extents, double scale)
		{
			DrawExtentsOutline (extents, scale);
		}

		/// <summary>
		/// Twelve bytes where each even index holds a value and each odd index holds zero. The
		/// first six are written only when gate 16596 is off. The code page comes from
		/// FeatureGate.GetCodePage(52).
		/// </summary>
		public static string GetCircleCommandName ()
		{
			byte[] array = null;
			if (FeatureFlags2.FeatureGate.IsEnabled (16596)) {
			}
			else {
				array = new byte[12];
				array [0] = (byte)67;
				array [1] = (byte)0;
				array [2] = (byte)73;
				array [3] = (byte)0;
				array [4] = (byte)82;
				array [5] = (byte)0;
			}
			array [6] = (byte)67;
			array [7] = (byte)0;
			array [8] = (byte)76;
			// 11 - 2 is index 9, one of the zero bytes.
			array [11 - 2] = (byte)0;
			array [10] = (byte)69;
			array [11] = (byte)0;
			return System.Text.Encoding.GetEncoding (FeatureFlags2.FeatureGate.GetCodePage (52)).GetString (array);
		}

		/// <summary>
		/// When gate 16600 is on, adds one point entity at location and sets the drawing's point
		/// display variables.
		/// </summary>
		public static void DrawPointAtLocation (Autodesk.AutoCAD.Geometry.Point3d location)
		{
			if (FeatureFlags2.FeatureGate.IsEnabled (16600)) {
				Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				Autodesk.AutoCAD.DatabaseServices.Database database = mdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction ()) {
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject (database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject (blockTable [Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.DBPoint dBPoint = new Autodesk.AutoCAD.DatabaseServices.DBPoint (location);
					dBPoint.SetDatabaseDefaults ();
					blockTableRecord.AppendEntity (dBPoint);
					transaction.AddNewlyCreatedDBObject (dBPoint, true);
					// Pdmode and Pdsize belong to the whole database, so they change how every
					// point in the drawing is shown, not only the new one. A positive Pdsize is a
					// size in drawing units.
					database.Pdmode = 39;
					database.Pdsize = 8;
					transaction.Commit ();
				}
			}
		}

		/// <summary>
		/// Builds 52 bytes for UTF-32, four bytes per character with only the first of each four
		/// nonzero, giving 13 characters. The first 26 bytes are written only when gate 16604 is
		/// off.
		/// </summary>
		public static string GetGreetingText4 ()
		{
			byte[] array = null;
			if (FeatureFlags2.FeatureGate.IsEnabled (16604)) {
			}
			else {
				array = new byte[52];
				array [0] = (byte)72;
				array [1] = (byte)0;
				array [2] = (byte)0;
				array [3] = (byte)0;
				array [4] = (byte)101;
				array [5] = (byte)0;
				array [6] = (byte)0;
				array [7] = (byte)0;
				array [8] = (byte)108;
				array [9] = (byte)0;
				// 10 + 0, 10 + 1 and 6 * 2 are indices 10, 11 and 12, continuing the sequence
				// without a gap.
				array [10 + 0] = (byte)0;
				array [10 + 1] = (byte)0;
				array [6 * 2] = (byte)108;
				array [13] = (byte)0;
				array [14] = (byte)0;
				array [15] = (byte)0;
				array [16] = (byte)111;
				array [17] = (byte)0;
				array [18] = (byte)0;
				array [19] = (byte)0;
				array [20] = (byte)44;
				array [21] = (byte)0;
				array [22] = (byte)0;
				array [23] = (byte)0;
				array [24] = (byte)32;
				array [25] = (byte)0;
			}
			array [26] = (byte)0;
			array [27] = (byte)0;
			array [28] = (byte)87;
			array [29] = (byte)0;
			array [30] = (byte)0;
			array [31] = (byte)0;
			array [32] = (byte)111;
			array [32 + 1] = (byte)0;
			array [34] = (byte)0;
			array [35] = (byte)0;
			array [36] = (byte)114;
			array [37] = (byte)0;
			array [38] = (byte)0;
			array [39] = (byte)0;
			array [40] = (byte)108;
			array [41] = (byte)0;
			array [42] = (byte)0;
			array [43] = (byte)0;
			array [44] = (byte)100;
			array [45] = (byte)0;
			array [46] = (byte)0;
			array [47] = (byte)0;
			array [48] = (byte)46;
			array [49] = (byte)0;
			array [50] = (byte)0;
			array [51] = (byte)0;
			// Encoding.UTF32 reads little-endian, so the value byte must come first in each
			// four-byte group as laid out above.
			return System.Text.Encoding.UTF32.GetString (array);
		}

		/// <summary>
		/// Forwards to AddRectanglePolyline3 with the same two points and distance.
		/// </summary>
		public static void DrawOffsetSegment (Autodesk.AutoCAD.Geometry.Point2d startPoint, Autodesk.AutoCAD.Geometry.Point2d endPoint, double distance)
		{
			AddRectanglePolyline3 (startPoint, endPoint, distance);
		}

		/// <summary>
		/// Builds 56 bytes in value-then-zero pairs. Indices 0 to 27 are written only when gate
		/// 16608 is off; the rest are written on both paths. The code page comes from
		/// FeatureGate.GetCodePage(52).
		/// </summary>
		public static string GetSelectionMessageUtf16 ()
		{
			byte[] array = null;
			if (FeatureFlags2.FeatureGate.IsEnabled (16608)) {
			}
			else {
				array = new byte[56];
				array [0] = (byte)78;
				array [1] = (byte)0;
				array [2] = (byte)117;
				array [3] = (byte)0;
				array [4] = (byte)109;
				array [5] = (byte)0;
				array [6] = (byte)98;
				array [7] = (byte)0;
				array [8] = (byte)101;
				array [9] = (byte)0;
				array [10] = (byte)114;
				// 47 - 36 is index 11, the zero byte after index 10.
				array [(47 - 36)] = (byte)0;
				array [12] = (byte)32;
				array [13] = (byte)0;
				array [14] = (byte)111;
				array [15] = (byte)0;
				array [16] = (byte)102;
				array [17] = (byte)0;
				array [18] = (byte)32;
				array [19] = (byte)0;
				array [20] = (byte)111;
				array [21] = (byte)0;
				array [22] = (byte)98;
				array [23] = (byte)0;
				array [24] = (byte)106;
				array [25] = (byte)0;
				array [26] = (byte)101;
				array [27] = (byte)0;
			}
			array [28] = (byte)99;
			array [29] = (byte)0;
			array [30] = (byte)116;
			array [31] = (byte)0;
			array [32] = (byte)115;
			array [33] = (byte)0;
			array [(93 - 66 - 10) * (42 - 32) - 145 + 7] = (byte)32;
			array [35] = (byte)0;
			array [36] = (byte)115;
			array [37] = (byte)0;
			array [38] = (byte)101;
			array [39] = (byte)0;
			array [40] = (byte)108;
			array [41] = (byte)0;
			array [42] = (byte)101;
			array [43] = (byte)0;
			array [44] = (byte)99;
			array [45] = (byte)0;
			array [46] = (byte)116;
			array [47] = (byte)0;
			array [48] = (byte)101;
			array [49] = (byte)0;
			array [50] = (byte)100;
			array [51] = (byte)0;
			array [52] = (byte)58;
			array [53] = (byte)0;
			array [54] = (byte)32;
			array [55] = (byte)0;
			return System.Text.Encoding.GetEncoding (FeatureFlags2.FeatureGate.GetCodePage (52)).GetString (array);
		}

		/// <summary>
		/// Forwards to DrawArcLineHatchSample.
		/// </summary>
		public static void RunHatchCommand ()
		{
			DrawArcLineHatchSample ();
		}

		/// <summary>
		/// Forwards to DrawCircleOnLayer, so it draws only when gate 16580 is on.
		/// </summary>
		public static void RunOffsetCommand ()
		{
			DrawCircleOnLayer ();
		}

		/// <summary>
		/// Draws on a layer named by GetUtf7Label using the same steps as DrawCircleOnLayer. Its
		/// gate is inverted: the body runs only when IsEnabled(16612) returns false.
		/// </summary>
		public static void DrawLayerCircle ()
		{
			if ((FeatureFlags2.FeatureGate.IsEnabled (16612))) {
			}
			else {
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction ()) {
					Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = transaction.GetObject (database.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
					string text = GetUtf7Label ();
					// As in DrawCircleOnLayer, the layer is created at most once and must exist
					// before circle.Layer is set below.
					if (!layerTable.Has (text)) {
						Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ();
						layerTableRecord.Name = text;
						layerTable.UpgradeOpen ();
						layerTable.Add (layerTableRecord);
						transaction.AddNewlyCreatedDBObject (layerTableRecord, true);
					}
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject (database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject (blockTable [Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle ();
					circle.SetDatabaseDefaults ();
					circle.Center = new Autodesk.AutoCAD.Geometry.Point3d (210.9, 110.162, 107.221);
					circle.Radius = 72.113;
					circle.Layer = text;
					blockTableRecord.AppendEntity (circle);
					transaction.AddNewlyCreatedDBObject (circle, true);
					transaction.Commit ();
				}
			}
		}

		/// <summary>
		/// Two bytes decoded through the code page from FeatureGate.GetCodePage(170), the same
		/// source GetObjectsSelectedMessage2 uses.
		/// </summary>
		public static string GetGreaterOrEqualText ()
		{
			byte[] array = new byte[2];
			array [0] = (byte)62;
			array [1] = (byte)61;
			return System.Text.Encoding.GetEncoding (FeatureFlags2.FeatureGate.GetCodePage (170)).GetString (array);
		}

		/// <summary>
		/// Forwards to RunFinalizer.
		/// </summary>
		public static void RunCircleLayerCommand ()
		{
			RunFinalizer ();
		}

		/// <summary>
		/// Forwards to ApplyExtentsMargin with extents and margin unchanged.
		/// </summary>
		public static void ZoomExtentsWithMargin4 (Autodesk.AutoCAD.DatabaseServices.Extents3d extents, double margin)
		{
			ApplyExtentsMargin (extents, margin);
		}

		/// <summary>
		/// Forwards to RunStepThree.
		/// </summary>
		public static void RunZoomCommand ()
		{
			RunStepThree ();
		}
	}
}
