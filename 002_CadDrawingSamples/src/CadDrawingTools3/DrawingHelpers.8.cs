/*
 * Part of the static DrawingHelpers class, acting on the active AutoCAD document. Some methods add
 * entities (a leader, text with marker points) to model space inside a transaction. Two prompt for
 * five points and show the area of the closed polyline they form, one rewrites the current
 * linetype's description, and many return fixed strings decoded from byte arrays. Most non-trivial
 * methods first call FeatureFlags2.FeatureGate.IsEnabled with their own number: gated string
 * getters return text only while their gate is off and throw otherwise, while the drawing methods
 * skip or run on the gate's state. The rest are one-line wrappers that forward to helpers
 * elsewhere in the partial class.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingTools3 {
	public static partial class DrawingHelpers {
		/// <summary>
		/// Returns the 14-byte array decoded as UTF-8 while gate 5632 is off. With the gate on it
		/// throws NullReferenceException instead, so a caller gets either this string or an
		/// exception, never null. The gated getters below follow the same shape with their own gate
		/// number and encoding.
		/// </summary>
		public static string GetRangeStyleKey()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(5632))
				return Encoding.UTF8.GetString(new byte[14]
				{
		    (byte) 82,
		    (byte) 97,
		    (byte) 110,
		    (byte) 103,
		    (byte) 101,
		    (byte) 84,
		    (byte) 101,
		    (byte) 120,
		    (byte) 116,
		    (byte) 83,
		    (byte) 116,
		    (byte) 121,
		    (byte) 108,
		    (byte) 101
				});
			throw new NullReferenceException();
		}

		/// <summary>
		/// Forwards to RunDimensionStep2 with nothing added, so its behavior and exceptions reach
		/// the caller unchanged.
		/// </summary>
		public static void RunStartupTasks2()
		{
			RunDimensionStep2();
		}

		/// <summary>
		/// Adds one three-vertex leader with an arrowhead to model space of the active document and
		/// commits it in its own transaction.
		/// </summary>
		public static void AddLeaderToModelSpace3()
		{
			// Polarity is the reverse of the string getters: an enabled gate here means nothing is
			// drawn.
			if (FeatureFlags2.FeatureGate.IsEnabled(5636))
				return;
			Database database = Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				// The block table is only read to look up the model space id; only the model space
				// record has to be opened for write before entities can be appended to it.
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Leader entity = new Leader();
				entity.SetDatabaseDefaults();
				// Vertices are appended in order, so the leader runs from the first point through
				// the second to the third, and the arrowhead set below is drawn at the leader's
				// start.
				entity.AppendVertex(new Point3d(56.69, 67.92, 241.159));
				entity.AppendVertex(new Point3d(162.55, 36.43, 215.245));
				entity.AppendVertex(new Point3d(149.102, 2.125, 131.88));
				entity.HasArrowHead = true;
				blockTableRecord.AppendEntity(entity);
				// A new object must be registered with the transaction after appending, so it is
				// committed with it or discarded on abort.
				transaction.AddNewlyCreatedDBObject(entity, true);
				// Without Commit, disposing the transaction at the end of the using block aborts
				// it and the leader is discarded.
				transaction.Commit();
			}
		}

		/// <summary>
		/// Calls AddTwoCirclesWithCopies and then ShowGreeting, in that order; RunDrawingSetup2
		/// makes the same two calls.
		/// </summary>
		public static void RunLayoutTasks()
		{
			AddTwoCirclesWithCopies();
			ShowGreeting();
		}

		/// <summary>
		/// UTF-32 here is little-endian with four bytes per character, so the 80-byte array yields
		/// 20 characters. The array length must stay a multiple of four to keep that alignment.
		/// </summary>
		public static string GetTitleLabelUtf32()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(5640))
				return Encoding.UTF32.GetString(new byte[80]
				{
		    (byte) 82,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 111,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 119,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 115,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 83,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 112,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 97,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 99,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 105,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 110,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 103,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 84,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 111,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 108,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 114,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 97,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 110,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 99,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0
				});
			throw new NullReferenceException();
		}

		public static void RunFontSetup()
		{
			DrawTextLabels();
		}

		public static void RunCatalogSetup()
		{
			RunOctonaryDrawing();
		}

		/// <summary>
		/// Both this and RunPlotSetup call AddLeaderToModelSpace3, so each call adds another leader
		/// while gate 5636 is off.
		/// </summary>
		public static void RunSheetSetup()
		{
			AddLeaderToModelSpace3();
		}

		public static void RunPlotSetup()
		{
			AddLeaderToModelSpace3();
		}

		public static void RunViewSetup()
		{
			RunCodeSetup();
		}

		public static void RunStepFourSetup()
		{
			RunStepFour2();
		}

		public static string GetCoordinateSystemName3()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(5644))
				return Encoding.UTF8.GetString(new byte[16]
				{
		    (byte) 67,
		    (byte) 111,
		    (byte) 111,
		    (byte) 114,
		    (byte) 100,
		    (byte) 105,
		    (byte) 110,
		    (byte) 97,
		    (byte) 116,
		    (byte) 101,
		    (byte) 83,
		    (byte) 121,
		    (byte) 115,
		    (byte) 116,
		    (byte) 101,
		    (byte) 109
				});
			throw new NullReferenceException();
		}

		public static string GetTextBasePointLabel()
		{
			// The encoding comes from the code page number that FeatureGate.GetCodePage(52)
			// returns, so the result depends on that value. Encoding.GetEncoding throws if the
			// code page is not valid or not available on the machine.
			if (!FeatureFlags2.FeatureGate.IsEnabled(5648))
				return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[26]
				{
		    (byte) 84,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0,
		    (byte) 120,
		    (byte) 0,
		    (byte) 116,
		    (byte) 0,
		    (byte) 66,
		    (byte) 0,
		    (byte) 97,
		    (byte) 0,
		    (byte) 115,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0,
		    (byte) 80,
		    (byte) 0,
		    (byte) 111,
		    (byte) 0,
		    (byte) 105,
		    (byte) 0,
		    (byte) 110,
		    (byte) 0,
		    (byte) 116,
		    (byte) 0
				});
			throw new NullReferenceException();
		}

		public static string GetCreateExtentLabel()
		{
			// Same pattern as GetTitleLabelUtf32: 44 bytes of UTF-32 give 11 characters.
			if (!FeatureFlags2.FeatureGate.IsEnabled(5652))
				return Encoding.UTF32.GetString(new byte[44]
				{
		    (byte) 67,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 114,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 97,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 116,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 69,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 120,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 99,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 108,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0
				});
			throw new NullReferenceException();
		}

		public static string GetResponseLabel()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(5656))
				return Encoding.UTF32.GetString(new byte[32]
				{
		    (byte) 73,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 115,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 82,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 112,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 111,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 114,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 116,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0
				});
			throw new NullReferenceException();
		}

		/// <summary>
		/// Forwards to InvokeCleanupStep with no checks of its own.
		/// </summary>
		public static void RunOptionSetup()
		{
			InvokeCleanupStep();
		}

		public static string GetLineSpacingLabel()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(5660))
				return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[42]
				{
		    (byte) 76,
		    (byte) 0,
		    (byte) 105,
		    (byte) 0,
		    (byte) 110,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0,
		    (byte) 115,
		    (byte) 0,
		    (byte) 83,
		    (byte) 0,
		    (byte) 112,
		    (byte) 0,
		    (byte) 97,
		    (byte) 0,
		    (byte) 99,
		    (byte) 0,
		    (byte) 105,
		    (byte) 0,
		    (byte) 110,
		    (byte) 0,
		    (byte) 103,
		    (byte) 0,
		    (byte) 84,
		    (byte) 0,
		    (byte) 111,
		    (byte) 0,
		    (byte) 108,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0,
		    (byte) 114,
		    (byte) 0,
		    (byte) 97,
		    (byte) 0,
		    (byte) 110,
		    (byte) 0,
		    (byte) 99,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0
				});
			throw new NullReferenceException();
		}

		public static string GetExteriorWallLabel2()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(5664))
				return Encoding.UTF32.GetString(new byte[52]
				{
		    (byte) 69,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 120,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 116,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 114,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 105,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 111,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 114,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 32,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 87,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 97,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 108,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0,
		    (byte) 108,
		    (byte) 0,
		    (byte) 0,
		    (byte) 0
				});
			throw new NullReferenceException();
		}

		/// <summary>
		/// Unlike the other drawing methods here, this has no feature-gate check. It sets the
		/// description of whatever linetype is current in the database (Celtype) to the text from
		/// GetExteriorWallLabel, which is not the GetExteriorWallLabel2 shown in this file.
		/// </summary>
		public static void SetLinetypeDescription5()
		{
			Database database = Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				((LinetypeTableRecord)transaction.GetObject(database.Celtype, OpenMode.ForWrite)).AsciiDescription
					= GetExteriorWallLabel();
				transaction.Commit();
			}
		}

		public static string GetRowSpacingLabel()
		{
			// Holds the same 20 bytes as GetRowSpacingLabelUtf8 but decodes them with the code
			// page from GetCodePage(170), so the two results match only when that encoding maps
			// these bytes as UTF-8 does.
			if (!FeatureFlags2.FeatureGate.IsEnabled(5668))
				return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[20]
				{
		    (byte) 82,
		    (byte) 111,
		    (byte) 119,
		    (byte) 115,
		    (byte) 83,
		    (byte) 112,
		    (byte) 97,
		    (byte) 99,
		    (byte) 105,
		    (byte) 110,
		    (byte) 103,
		    (byte) 84,
		    (byte) 111,
		    (byte) 108,
		    (byte) 101,
		    (byte) 114,
		    (byte) 97,
		    (byte) 110,
		    (byte) 99,
		    (byte) 101
				});
			throw new NullReferenceException();
		}

		public static string GetRowSpacingLabelUtf8()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(5672))
				return Encoding.UTF8.GetString(new byte[20]
				{
		    (byte) 82,
		    (byte) 111,
		    (byte) 119,
		    (byte) 115,
		    (byte) 83,
		    (byte) 112,
		    (byte) 97,
		    (byte) 99,
		    (byte) 105,
		    (byte) 110,
		    (byte) 103,
		    (byte) 84,
		    (byte) 111,
		    (byte) 108,
		    (byte) 101,
		    (byte) 114,
		    (byte) 97,
		    (byte) 110,
		    (byte) 99,
		    (byte) 101
				});
			throw new NullReferenceException();
		}

		/// <summary>
		/// Writes three single-line texts into model space, one per horizontal mode, each paired
		/// with a point marker, then sets a system variable, all in one transaction.
		/// </summary>
		public static void AddTextAndPointsToModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(5676))
				return;
			Database database = Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				// The three strings are fetched before any entity is created, so an exception from
				// one of those getters leaves the drawing untouched.
				string[] strArray = new string[3]
				{
		GetLeftKeyword(),
		DecodeLabelThree(),
		GetRightHandTabName()
				};
				// Holds the horizontal mode for each string by position: 0, 1 and 2 are
				// TextHorizontalMode's left, center and right.
				int[] numArray = new int[3]
				{
		0, 1, 2
				};
				Point3d position = new Point3d(32.127, 175.15700000000001, 147.20800000000001);
				Point3d alignmentPoint = new Point3d(74.146, 210.10599999999999, 69.459999999999994);
				// Despite its name, this counts loop passes and indexes numArray in step with
				// strArray, so both arrays must keep the same length.
				int length = 0;
				foreach (string str in strArray)
				{
					DBText dbText1 = new DBText();
					dbText1.SetDatabaseDefaults();
					dbText1.Position = position;
					dbText1.Height = 53.164;
					dbText1.TextString = str;
					dbText1.HorizontalMode = (TextHorizontalMode)numArray[length];
					// Left-aligned text is placed by Position alone; the other modes place text by
					// AlignmentPoint, so it is set only for those.
					if ((int)dbText1.HorizontalMode > 0)
						dbText1.AlignmentPoint = alignmentPoint;
					blockTableRecord.AppendEntity(dbText1);
					transaction.AddNewlyCreatedDBObject(dbText1, true);
					// A marker is drawn at the current alignment point for every text, including
					// the left-aligned one whose alignment point is not used; color index 255 is
					// the highest ACI value.
					DBPoint dbPoint = new DBPoint(alignmentPoint);
					dbPoint.SetDatabaseDefaults();
					dbPoint.ColorIndex = (int)byte.MaxValue;
					blockTableRecord.AppendEntity(dbPoint);
					transaction.AddNewlyCreatedDBObject(dbPoint, true);
					// Each pass moves up by 191.241 in Y and fixes Z at 141.188. Trace: the first
					// text sits at Y 175.157, Z 147.208; the second at Y 366.398; the third at Y
					// 557.639, with X 32.127 throughout.
					position = new Point3d(position.X, position.Y + 191.24100000000001, 141.18799999999999);
					// From the second pass on, the alignment point equals the position, so those
					// markers sit at the text's own position; only the first marker uses the
					// separate point (74.146, 210.106, 69.46).
					alignmentPoint = position;
					++length;
				}
				// The variable name comes from GetCodePageText and is set to the short value 167.
				// The call is made through the application, not the transaction, so its effect
				// does not depend on the Commit that follows.
				Core.Application.SetSystemVariable(GetCodePageText(), (object)(short)167);
				transaction.Commit();
			}
		}

		public static void RunDimensionSetup()
		{
			AddOrdinateDimension();
		}

		public static void RunBlockSetup3()
		{
			InvokeCommitStep();
		}

		public static string GetRangeStyleNameUtf8()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(5680))
				return Encoding.UTF8.GetString(new byte[14]
				{
		    (byte) 82,
		    (byte) 97,
		    (byte) 110,
		    (byte) 103,
		    (byte) 101,
		    (byte) 84,
		    (byte) 101,
		    (byte) 120,
		    (byte) 116,
		    (byte) 83,
		    (byte) 116,
		    (byte) 121,
		    (byte) 108,
		    (byte) 101
				});
			throw new NullReferenceException();
		}

		public static void RunPrefixSetup()
		{
			RunSettingsCommandB();
		}

		public static string GetRangeStyleNameUnicode()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(5684))
				return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[28]
				{
		    (byte) 82,
		    (byte) 0,
		    (byte) 97,
		    (byte) 0,
		    (byte) 110,
		    (byte) 0,
		    (byte) 103,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0,
		    (byte) 84,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0,
		    (byte) 120,
		    (byte) 0,
		    (byte) 116,
		    (byte) 0,
		    (byte) 83,
		    (byte) 0,
		    (byte) 116,
		    (byte) 0,
		    (byte) 121,
		    (byte) 0,
		    (byte) 108,
		    (byte) 0,
		    (byte) 101,
		    (byte) 0
				});
			throw new NullReferenceException();
		}

		public static void RunDrawingSetup2()
		{
			AddTwoCirclesWithCopies();
			ShowGreeting();
		}

		/// <summary>
		/// Runs only while gate 5688 is on, the reverse of PromptSecondPolylineArea, which runs
		/// only while its gate is off.
		/// </summary>
		public static void PromptPolylineArea()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(5688))
				return;
			Document mdiActiveDocument = Core.Application.DocumentManager.MdiActiveDocument;
			Point2dCollection point2dCollection = new Point2dCollection();
			PromptPointOptions promptPointOptions1 = new PromptPointOptions("");
			promptPointOptions1.Message = FeatureFlags2.FeatureGate.GetCodePage(302);
			// Both names refer to one options object, so each message set in the loop below
			// replaces the message on that same object.
			PromptPointOptions promptPointOptions2 = promptPointOptions1;
			PromptPointResult promptPointResult1 = mdiActiveDocument.Editor.GetPoint(promptPointOptions2);
			point2dCollection.Add(new Point2d(promptPointResult1.Value.X, promptPointResult1.Value.Y));
			if (promptPointResult1.Status == PromptStatus.Cancel)
				return;
			// Collects four more points, giving five in all, each with its own prompt message from
			// GetCodePage.
			for (int index = 1; index <= 4; ++index)
			{
				switch (index)
				{
					case 1:
						promptPointOptions2.Message = FeatureFlags2.FeatureGate.GetCodePage(350);
						break;
					case 2:
						promptPointOptions2.Message = FeatureFlags2.FeatureGate.GetCodePage(400);
						break;
					case 3:
						promptPointOptions2.Message = FeatureFlags2.FeatureGate.GetCodePage(448);
						break;
					case 4:
						promptPointOptions2.Message = FeatureFlags2.FeatureGate.GetCodePage(498);
						break;
				}
				promptPointOptions2.UseBasePoint = true;
				// Using the previous pick as the base point draws a rubber-band line from it while
				// the next point is chosen.
				promptPointOptions2.BasePoint = promptPointResult1.Value;
				promptPointResult1 = mdiActiveDocument.Editor.GetPoint(promptPointOptions2);
				point2dCollection.Add(new Point2d(promptPointResult1.Value.X, promptPointResult1.Value.Y));
				if (promptPointResult1.Status == PromptStatus.Cancel)
					return;
			}
			// The polyline is never added to the database; it exists only to compute Area and is
			// disposed when the using block ends.
			using (Polyline polyline = new Polyline())
			{
				polyline.AddVertexAt(0, point2dCollection[0], 0.0, 0.0, 0.0);
				polyline.AddVertexAt(1, point2dCollection[1], 0.0, 0.0, 0.0);
				polyline.AddVertexAt(2, point2dCollection[2], 0.0, 0.0, 0.0);
				polyline.AddVertexAt(3, point2dCollection[3], 0.0, 0.0, 0.0);
				polyline.AddVertexAt(4, point2dCollection[4], 0.0, 0.0, 0.0);
				// Closing adds the segment from the fifth vertex back to the first. With zero
				// bulge every side is straight: for picks (0,0), (10,0), (10,10), (0,10), (0,5)
				// the area is 100.
				polyline.Closed = true;
				// The area is appended with double.ToString, so its format follows the current
				// culture.
				Core.Application.ShowAlertDialog(GetLabelTextA() + polyline.Area.ToString());
			}
		}

		/// <summary>
		/// Same flow as PromptPolylineArea, but it runs only while gate 5692 is off and prefixes
		/// the alert with GetUtf32MessageB.
		/// </summary>
		public static void PromptSecondPolylineArea()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(5692))
				return;
			Document mdiActiveDocument = Core.Application.DocumentManager.MdiActiveDocument;
			Point2dCollection point2dCollection = new Point2dCollection();
			PromptPointOptions promptPointOptions1 = new PromptPointOptions("");
			promptPointOptions1.Message = FeatureFlags2.FeatureGate.GetCodePage(302);
			PromptPointOptions promptPointOptions2 = promptPointOptions1;
			PromptPointResult promptPointResult1 = mdiActiveDocument.Editor.GetPoint(promptPointOptions2);
			point2dCollection.Add(new Point2d(promptPointResult1.Value.X, promptPointResult1.Value.Y));
			if (promptPointResult1.Status == PromptStatus.Cancel)
				return;
			for (int index = 1; index <= 4; ++index)
			{
				switch (index)
				{
					case 1:
						promptPointOptions2.Message = FeatureFlags2.FeatureGate.GetCodePage(350);
						break;
					case 2:
						promptPointOptions2.Message = FeatureFlags2.FeatureGate.GetCodePage(400);
						break;
					case 3:
						promptPointOptions2.Message = FeatureFlags2.FeatureGate.GetCodePage(448);
						break;
					case 4:
						promptPointOptions2.Message = FeatureFlags2.FeatureGate.GetCodePage(498);
						break;
				}
				promptPointOptions2.UseBasePoint = true;
				promptPointOptions2.BasePoint = promptPointResult1.Value;
				promptPointResult1 = mdiActiveDocument.Editor.GetPoint(promptPointOptions2);
				point2dCollection.Add(new Point2d(promptPointResult1.Value.X, promptPointResult1.Value.Y));
				if (promptPointResult1.Status == PromptStatus.Cancel)
					return;
			}
			using (Polyline polyline = new Polyline())
			{
				polyline.AddVertexAt(0, point2dCollection[0], 0.0, 0.0, 0.0);
				polyline.AddVertexAt(1, point2dCollection[1], 0.0, 0.0, 0.0);
				polyline.AddVertexAt(2, point2dCollection[2], 0.0, 0.0, 0.0);
				polyline.AddVertexAt(3, point2dCollection[3], 0.0, 0.0, 0.0);
				polyline.AddVertexAt(4, point2dCollection[4], 0.0, 0.0, 0.0);
				polyline.Closed = true;
				Core.Application.ShowAlertDialog(GetUtf32MessageB() + polyline.Area.ToString());
			}
		}

		/// <summary>
		/// Has no gate, so it always returns: four UTF-32 bytes decode to a single character.
		/// </summary>
		public static string GetNullLabel() => Encoding.UTF32.GetString(new byte[4]
		{
	(byte) 110,
	(byte) 0,
	(byte) 0,
	(byte) 0
		});

		public static string GetLinesSpacingLabel()
		{
			// Decoded with Encoding.UTF7, unlike its neighbours, so the result follows UTF-7 rules
			// for these 21 bytes.
			if (!FeatureFlags2.FeatureGate.IsEnabled(5696))
				return Encoding.UTF7.GetString(new byte[21]
				{
		    (byte) 76,
		    (byte) 105,
		    (byte) 110,
		    (byte) 101,
		    (byte) 115,
		    (byte) 83,
		    (byte) 112,
		    (byte) 97,
		    (byte) 99,
		    (byte) 105,
		    (byte) 110,
		    (byte) 103,
		    (byte) 84,
		    (byte) 111,
		    (byte) 108,
		    (byte) 101,
		    (byte) 114,
		    (byte) 97,
		    (byte) 110,
		    (byte) 99,
		    (byte) 101
				});
			throw new NullReferenceException();
		}

		public static string GetHorizontalAlignmentLabel()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(5700))
				return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[21]
				{
		    (byte) 72,
		    (byte) 111,
		    (byte) 114,
		    (byte) 105,
		    (byte) 122,
		    (byte) 111,
		    (byte) 110,
		    (byte) 116,
		    (byte) 97,
		    (byte) 108,
		    (byte) 65,
		    (byte) 108,
		    (byte) 97,
		    (byte) 108,
		    (byte) 105,
		    (byte) 103,
		    (byte) 110,
		    (byte) 109,
		    (byte) 101,
		    (byte) 110,
		    (byte) 116
				});
			throw new NullReferenceException();
		}

		public static string GetPolylineAreaPrefix()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(5704))
				return Encoding.UTF8.GetString(new byte[18]
				{
		    (byte) 65,
		    (byte) 114,
		    (byte) 101,
		    (byte) 97,
		    (byte) 32,
		    (byte) 111,
		    (byte) 102,
		    (byte) 32,
		    (byte) 112,
		    (byte) 111,
		    (byte) 108,
		    (byte) 121,
		    (byte) 108,
		    (byte) 105,
		    (byte) 110,
		    (byte) 101,
		    (byte) 58,
		    (byte) 32
				});
			throw new NullReferenceException();
		}

		/// <summary>
		/// Forwards to RunPrimaryStep with nothing added.
		/// </summary>
		public static void RunFinalSetup2()
		{
			RunPrimaryStep();
		}

		/// <summary>
		/// Has an empty body, so calling it has no effect.
		/// </summary>
		public static void NoOpPlaceholder()
		{
		}

		/// <summary>
		/// Passes a and b to AssignSettingPair unchanged and in the same order; null or empty
		/// values are left to that method.
		/// </summary>
		public static void ForwardArguments(string a, string b)
		{
			AssignSettingPair(a, b);
		}
	}
}
