/*
 * Adds entities to the model space of the active drawing (left-, centre- and right-aligned text
 * with marker points, an ordinate dimension, a closed polyline) and edits layer and linetype
 * records, each inside its own transaction. Most drawing methods run only when a FeatureGate id
 * check passes, and AddOrdinateDimension6 runs only when its check fails. The Build* methods turn
 * fixed byte arrays into strings with UTF-8, UTF-7, UTF-32 or a code page returned by
 * FeatureGate.GetCodePage. The Invoke* methods each forward to one other routine.
 */
namespace CadDrawingTools3
{
	using Autodesk.AutoCAD.ApplicationServices.Core;
	using Autodesk.AutoCAD.DatabaseServices;
	using Autodesk.AutoCAD.Geometry;
	using System;
	using System.Text;
	using FeatureFlags2;

	public static partial class DrawingHelpers
	{
		/// <summary>
		/// Writes three text entities stacked upward, one per horizontal mode, each with a point
		/// entity marking its alignment point, then sets a system variable before committing.
		/// </summary>
		public static void AddTextAndPoints()
		{
			#region Implementation
			if (FeatureGate.IsEnabled(4880))
			{
				Database database;
				#region Work with database
				// Targets whichever document is active when the command runs, so the entities go
				// into that drawing.
				database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable;
					blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord;
					// Model space must be opened ForWrite because AppendEntity modifies the
					// record.
					blockTableRecord = transaction.GetObject(
				blockTable[BlockTableRecord.ModelSpace],
				OpenMode.ForWrite) as BlockTableRecord;
					String[] textString1;
					textString1 = new String[] { GetLeftKeyword(), GetLabelTextP(), GetShortLabel() };
					Int32[] horizontalModes;
					// Cast to TextHorizontalMode, 0, 1 and 2 are TextLeft, TextCenter and
					// TextRight, so text i uses mode i; the array must be at least as long as the
					// string array.
					horizontalModes = new Int32[] { 0, 1, 2 };
					Point3d textPosition;
					textPosition = new Point3d(78.21, 172.36, 29.101);
					Point3d alignmentPoint;
					alignmentPoint = new Point3d(82.234, 188.217, 230.84);
					Int32 i;
					i = 0;
					DBText dbtext;
					DBPoint dbpoint;
					foreach (String s in textString1)
					{
						dbtext = new DBText();
						dbtext.SetDatabaseDefaults();
						dbtext.Position = textPosition;
						dbtext.Height = 83.29;
						dbtext.TextString = s;
						dbtext.HorizontalMode =
					(TextHorizontalMode)horizontalModes[i];
						// AlignmentPoint is set only for non-left modes, so the first text is
						// placed by Position alone.
						if (dbtext.HorizontalMode != TextHorizontalMode.TextLeft)
							dbtext.AlignmentPoint = alignmentPoint;
						blockTableRecord.AppendEntity(dbtext);
						transaction.AddNewlyCreatedDBObject(dbtext, true);

						// The marker is placed at alignmentPoint before it is advanced. On the
						// first pass that is the separate point (82.234, 188.217, 230.84), even
						// though the left-aligned text ignores it.
						dbpoint = new DBPoint(alignmentPoint);
						dbpoint.SetDatabaseDefaults();
						dbpoint.ColorIndex = 198;
						blockTableRecord.AppendEntity(dbpoint);
						transaction.AddNewlyCreatedDBObject(dbpoint, true);

						// Each step adds 148.95 to Y and resets Z to 203.249. The second text sits
						// at (78.21, 321.31, 203.249), the third at (78.21, 470.26, 203.249), and
						// from then on the alignment point equals the position.
						textPosition = new Point3d(textPosition.X, textPosition.Y + 148.95, 203.249);
						alignmentPoint = textPosition;

						i++;
					}
					// Set after the loop but inside the transaction, so it runs only when the loop
					// completes without throwing.
					Application.SetSystemVariable(GetPointModeVariableName(), 166);
					transaction.Commit();
				}
				#endregion
			}
			#endregion
		}

		/// <summary>
		/// Adds one ordinate dimension to model space using the drawing's current dimension style.
		/// </summary>
		public static void AddOrdinateDimension6()
		{
			#region Implementation
			// The check here is the reverse of the other gated methods: an enabled gate skips all
			// work.
			if (FeatureGate.IsEnabled(4884))
			{
				return;
			}
			Database database;
			#region Work with database
			database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable;
				blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord;
				blockTableRecord = transaction.GetObject(
			blockTable[BlockTableRecord.ModelSpace],
			OpenMode.ForWrite) as BlockTableRecord;
				OrdinateDimension dim03;
				dim03 = new OrdinateDimension();
				dim03.SetDatabaseDefaults();
				// With UsingXAxis true the dimension measures along the X axis from the defining
				// point to the leader end.
				dim03.UsingXAxis = true;
				dim03.DefiningPoint = new Point3d(23.231, 181.158, 253.223);
				dim03.LeaderEndPoint = new Point3d(221.221, 196.194, 40.142);
				// SetDatabaseDefaults does not set the style this way, so the current Dimstyle is
				// assigned explicitly.
				dim03.DimensionStyle = database.Dimstyle;
				blockTableRecord.AppendEntity(dim03);
				transaction.AddNewlyCreatedDBObject(dim03, true);
				transaction.Commit();
			}
			#endregion
			#endregion
		}

		/// <summary>
		/// Entry point that only runs AddClosedPolyline.
		/// </summary>
		public static void InvokeMainRoutine()
		{
			#region Implementation
			AddClosedPolyline();
			#endregion
		}

		/// <summary>
		/// Builds a six-vertex lightweight polyline, closes it, scales it and appends it to model
		/// space.
		/// </summary>
		public static void AddClosedPolyline()
		{
			#region Implementation
			if (FeatureGate.IsEnabled(4888))
			{
				Database database;
				#region Work with database
				database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable;
					blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord;
					blockTableRecord = transaction.GetObject(
				blockTable[BlockTableRecord.ModelSpace],
				OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline;
					polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					// Arguments after the point are bulge, start width and end width for the
					// segment that begins at this vertex.
					polyline.AddVertexAt(0, new Point2d(214.18, 140.34), 46.189, 76.162, 17.6);
					polyline.AddVertexAt(1, new Point2d(159.208, 90.137), 90.11, 97.212, 128.211);
					polyline.AddVertexAt(2, new Point2d(206.18, 143.114), 10.31, 209.86, 58.239);
					polyline.AddVertexAt(3, new Point2d(199.217, 104.23), 180.47, 217.191, 58.215);
					polyline.AddVertexAt(4, new Point2d(152.194, 79.114), 178.59, 68.13, 242.79);
					polyline.AddVertexAt(5, new Point2d(207.68, 215.146), 188.179, 46.209, 187.2);
					// Closing adds a segment from vertex 5 back to vertex 0, which uses vertex 5's
					// bulge and widths.
					polyline.Closed = true;
					// Scaling happens before the entity is in the database. Each vertex moves to
					// base + (vertex − base) × 125.16; for vertex 0, X becomes 9.129 + (214.18 −
					// 9.129) × 125.16.
					polyline.TransformBy(Matrix3d.Scaling(125.16, new Point3d(9.129, 33.115, 87.51)));
					blockTableRecord.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					transaction.Commit();
				}
				#endregion
			}
			#endregion
		}

		/// <summary>
		/// Decodes a 52-byte array as UTF-32, which uses four bytes per character, giving 13
		/// characters.
		/// </summary>
		public static string BuildUtf32StringOne()
		{
			#region Implementation
			Byte[] ba;
			ba = null;
			// The array is filled only when gate 4892 is disabled.
			if (!FeatureGate.IsEnabled(4892))
			{
				ba = new Byte[52] {
                84, 0, 0, 0, 101, 0, 0, 0, 120, 0, 0, 0, 116, 0, 0, 0, 66, 0, 0, 0, 97, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0, 80, 0, 0, 0, 111, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 116, 0, 0, 0 };
			}
			return (Encoding.UTF32.GetString(ba));
			#endregion
		}

		/// <summary>
		/// Runs RunStartupStep first, then RunSettingsCommandC.
		/// </summary>
		public static void RunStartupSequence()
		{
			#region Implementation
			RunStartupStep();
			RunSettingsCommandC();
			#endregion
		}

		public static void InvokeSecondaryRoutine()
		{
			#region Implementation
			RunAuxStep();
			#endregion
		}

		public static void InvokeTertiaryRoutine()
		{
			#region Implementation
			RunConverterSample();
			#endregion
		}

		public static void InvokeQuaternaryRoutine()
		{
			#region Implementation
			InvokeOctonaryRoutine();
			#endregion
		}

		public static void InvokeQuinaryRoutine()
		{
			#region Implementation
			ReleaseResources();
			#endregion
		}

		/// <summary>
		/// Decodes a 16-byte array with the encoding for the code page that
		/// FeatureGate.GetCodePage(170) returns, so the result depends on that code page.
		/// </summary>
		public static string BuildCodePageStringOne()
		{
			#region Implementation
			Byte[] ba;
			ba = null;
			if (!FeatureGate.IsEnabled(4896))
			{
				ba = new Byte[16] {
                67, 111, 111, 114, 100, 105, 110, 97, 116, 101, 83, 121, 115, 116, 101, 109 };
			}
			return (Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(ba));
			#endregion
		}

		/// <summary>
		/// Entry point that only runs LockLayerRecord.
		/// </summary>
		public static void InvokeSenaryRoutine()
		{
			#region Implementation
			LockLayerRecord();
			#endregion
		}

		/// <summary>
		/// Finds or creates the layer whose name comes from GetCodePageTextF, then locks it.
		/// </summary>
		public static void LockLayerRecord()
		{
			#region Implementation
			if (FeatureGate.IsEnabled(4900))
			{
				Database database;
				#region Work with database
				database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					LayerTable layerTable;
					layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
					LayerTableRecord ltr;
					String textString1;
					textString1 = GetCodePageTextF();
					// Has looks the name up in the layer table; a new record is created only when
					// no layer has that name.
					if (!layerTable.Has(textString1))
					{
						ltr = new LayerTableRecord();
						ltr.Name = textString1;
						// The table was opened ForRead, so it has to be upgraded to write before
						// Add; AddNewlyCreatedDBObject must follow Add so the transaction owns the
						// new record.
						layerTable.UpgradeOpen();
						layerTable.Add(ltr);
						transaction.AddNewlyCreatedDBObject(ltr, true);
					}
					else
					{
						// An existing layer is opened ForWrite so that IsLocked can be set below.
						ltr = transaction.GetObject(layerTable[textString1], OpenMode.ForWrite) as LayerTableRecord;
					}
					// Applies to both branches, so running this again on an existing layer just
					// re-locks it.
					ltr.IsLocked = true;
					transaction.Commit();
				}
				#endregion
			}
			#endregion
		}

		/// <summary>
		/// Decodes an 18-byte array as UTF-8; when gate 4904 is enabled ba is left null.
		/// </summary>
		public static string BuildUtf8StringOne()
		{
			#region Implementation
			Byte[] ba;
			ba = null;
			if (!FeatureGate.IsEnabled(4904))
			{
				ba = new Byte[18] {
                73, 115, 67, 101, 108, 108, 66, 111, 114, 100, 101, 114, 65, 114, 111, 117, 110, 100 };
			}
			return (Encoding.UTF8.GetString(ba));
			#endregion
		}

		/// <summary>
		/// Works like AddTextAndPoints but with different strings, height 212.109, marker colour
		/// index 96 and a Y step of 228.158.
		/// </summary>
		public static void AddLabelledPointSeries()
		{
			#region Implementation
			if (FeatureGate.IsEnabled(4908))
			{
				Database database;
				#region Work with database
				database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable;
					blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord;
					blockTableRecord = transaction.GetObject(
				blockTable[BlockTableRecord.ModelSpace],
				OpenMode.ForWrite) as BlockTableRecord;
					String[] textString1;
					textString1 = new String[] { GetUtf32TextA2(), DecodeLabelThree(), GetShortText() };
					Int32[] horizontalModes;
					horizontalModes = new Int32[] { 0, 1, 2 };
					Point3d textPosition;
					textPosition = new Point3d(44.179, 19.254, 249.234);
					Point3d alignmentPoint;
					alignmentPoint = new Point3d(46.179, 24.49, 28.232);
					Int32 i;
					i = 0;
					DBText dbtext;
					DBPoint dbpoint;
					foreach (String s in textString1)
					{
						dbtext = new DBText();
						dbtext.SetDatabaseDefaults();
						dbtext.Position = textPosition;
						dbtext.Height = 212.109;
						dbtext.TextString = s;
						dbtext.HorizontalMode = (TextHorizontalMode)horizontalModes[i];
						if (dbtext.HorizontalMode != TextHorizontalMode.TextLeft)
							dbtext.AlignmentPoint = alignmentPoint;
						blockTableRecord.AppendEntity(dbtext);
						transaction.AddNewlyCreatedDBObject(dbtext, true);

						dbpoint = new DBPoint(alignmentPoint);
						dbpoint.SetDatabaseDefaults();
						dbpoint.ColorIndex = 96;
						blockTableRecord.AppendEntity(dbpoint);
						transaction.AddNewlyCreatedDBObject(dbpoint, true);

						// The second text sits at Y 19.254 + 228.158 = 247.412 and the third at
						// 475.57, both with Z reset to 18.103.
						textPosition = new Point3d(textPosition.X, textPosition.Y + 228.158, 18.103);
						alignmentPoint = textPosition;

						i++;
					}
					// Sets the system variable named by DecodeLabelV to 199 before committing.
					Application.SetSystemVariable(DecodeLabelV(), 199);
					transaction.Commit();
				}
				#endregion
			}
			#endregion
		}

		/// <summary>
		/// Decodes 36 bytes with the encoding for GetCodePage(52); the filled array depends on gate
		/// 4912 being disabled.
		/// </summary>
		public static string BuildCodePageStringTwo()
		{
			#region Implementation
			Byte[] ba;
			ba = null;
			if (!FeatureGate.IsEnabled(4912))
			{
				ba = new Byte[36] {
                65, 0, 114, 0, 101, 0, 97, 0, 32, 0, 111, 0, 102, 0, 32, 0, 112, 0, 111, 0, 108, 0, 121, 0, 108, 0, 105, 0, 110, 0, 101, 0, 58, 0, 32, 0 };
			}
			return (Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(ba));
			#endregion
		}

		/// <summary>
		/// Not gated: it decodes the same four UTF-8 bytes on every call.
		/// </summary>
		public static String BuildUtf8StringTwo()
		{
			#region Implementation
			Byte[] ba;
			ba = new Byte[4] { 76, 101, 102, 116 };
			return (Encoding.UTF8.GetString(ba));
			#endregion
		}

		/// <summary>
		/// Decodes 44 bytes as UTF-32, giving 11 characters, when gate 4916 is disabled.
		/// </summary>
		public static string BuildUtf32StringTwo()
		{
			#region Implementation
			Byte[] ba;
			ba = null;
			if (!FeatureGate.IsEnabled(4916))
			{
				ba = new Byte[44] {
                67, 0, 0, 0, 114, 0, 0, 0, 101, 0, 0, 0, 97, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 83, 0, 0, 0, 104, 0, 0, 0, 101, 0, 0, 0, 101, 0, 0, 0, 116, 0, 0, 0 };
			}
			return (Encoding.UTF32.GetString(ba));
			#endregion
		}

		/// <summary>
		/// Entry point that only runs RunSettingsLoad.
		/// </summary>
		public static void InvokeSeptenaryRoutine()
		{
			#region Implementation
			RunSettingsLoad();
			#endregion
		}

		/// <summary>
		/// Decodes 40 bytes with the code page from GetCodePage(52) when gate 4920 is disabled.
		/// </summary>
		public static string BuildCodePageStringThree()
		{
			#region Implementation
			Byte[] ba;
			ba = null;
			if (!FeatureGate.IsEnabled(4920))
			{
				ba = new Byte[40] {
                82, 0, 111, 0, 119, 0, 115, 0, 83, 0, 112, 0, 97, 0, 99, 0, 105, 0, 110, 0, 103, 0, 84, 0, 111, 0, 108, 0, 101, 0, 114, 0, 97, 0, 110, 0, 99, 0, 101, 0 };
			}
			return (Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(ba));
			#endregion
		}

		/// <summary>
		/// Entry point that only runs SetCelTypeDescription, the same target as
		/// InvokeNonaryRoutine.
		/// </summary>
		public static void InvokeOctonaryRoutine()
		{
			#region Implementation
			SetCelTypeDescription();
			#endregion
		}

		/// <summary>
		/// Not gated: it sets the ASCII description of whatever linetype is current in the active
		/// drawing.
		/// </summary>
		public static void SetCelTypeDescription()
		{
			Database database;
			#region Work with database
			database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				LinetypeTableRecord ltr;
				// Celtype holds the id of the current linetype record, which is opened ForWrite so
				// its description can be changed.
				ltr = transaction.GetObject(database.Celtype, OpenMode.ForWrite) as LinetypeTableRecord;
				ltr.AsciiDescription = GetExteriorWallLabel2();
				transaction.Commit();
			}
			#endregion
		}

		/// <summary>
		/// Decodes 24 bytes as UTF-32, giving six characters, when gate 4924 is disabled.
		/// </summary>
		public static string BuildUtf32StringThree()
		{
			#region Implementation
			Byte[] ba;
			ba = null;
			if (!FeatureGate.IsEnabled(4924))
			{
				ba = new Byte[24] {
                67, 0, 0, 0, 101, 0, 0, 0, 110, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0 };
			}
			return (Encoding.UTF32.GetString(ba));
			#endregion
		}

		public static void InvokeNonaryRoutine()
		{
			#region Implementation
			SetCelTypeDescription();
			#endregion
		}

		/// <summary>
		/// Decodes 23 bytes with the code page from GetCodePage(170) when gate 4928 is disabled.
		/// </summary>
		public static string BuildCodePageStringFour()
		{
			#region Implementation
			Byte[] ba;
			ba = null;
			if (!FeatureGate.IsEnabled(4928))
			{
				ba = new Byte[23] {
                84, 101, 120, 116, 82, 101, 108, 97, 116, 105, 111, 110, 67, 111, 108, 117, 109, 110, 87, 105, 100, 116, 104 };
			}
			return (Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(ba));
			#endregion
		}

		/// <summary>
		/// Not gated: it decodes two fixed bytes with the code page from GetCodePage(52).
		/// </summary>
		public static String BuildCodePageStringFive()
		{
			#region Implementation
			Byte[] ba;
			ba = new Byte[2] { 110, 0 };
			return (Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(ba));
			#endregion
		}

		public static void InvokeDenaryRoutine()
		{
			#region Implementation
			RunStepS();
			#endregion
		}

		/// <summary>
		/// Decodes 72 bytes as UTF-32, giving 18 characters, when gate 4932 is disabled.
		/// </summary>
		public static string BuildUtf32StringFour()
		{
			#region Implementation
			Byte[] ba;
			ba = null;
			if (!FeatureGate.IsEnabled(4932))
			{
				ba = new Byte[72] {
                76, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 101, 0, 0, 0, 83, 0, 0, 0, 108, 0, 0, 0, 97, 0, 0, 0, 110, 0, 0, 0, 116, 0, 0, 0, 84, 0, 0, 0, 111, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 97, 0, 0, 0, 110, 0, 0, 0, 99, 0, 0, 0, 101, 0, 0, 0 };
			}
			return (Encoding.UTF32.GetString(ba));
			#endregion
		}

		/// <summary>
		/// Not gated: it decodes six fixed bytes with UTF-7.
		/// </summary>
		public static string BuildUtf7String()
		{
			#region Implementation
			Byte[] ba;
			ba = new Byte[6] { 67, 101, 110, 116, 101, 114 };
			return (Encoding.UTF7.GetString(ba));
			#endregion
		}

		/// <summary>
		/// Decodes 44 bytes as UTF-32, giving 11 characters, when gate 4936 is disabled.
		/// </summary>
		public static string BuildUtf32StringFive()
		{
			#region Implementation
			Byte[] ba;
			ba = null;
			if (!FeatureGate.IsEnabled(4936))
			{
				ba = new Byte[44] {
                67, 0, 0, 0, 111, 0, 0, 0, 110, 0, 0, 0, 118, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 116, 0, 0, 0, 77, 0, 0, 0, 111, 0, 0, 0, 100, 0, 0, 0, 101, 0, 0, 0 };
			}
			return (Encoding.UTF32.GetString(ba));
			#endregion
		}

		/// <summary>
		/// Entry point that only runs RunPolylineDemo.
		/// </summary>
		public static void InvokeUndenaryRoutine()
		{
			#region Implementation
			RunPolylineDemo();
			#endregion
		}
	}
}
