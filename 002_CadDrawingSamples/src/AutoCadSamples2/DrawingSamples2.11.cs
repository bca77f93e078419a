/*
 * Part of DrawingSamples2: string helpers that decode fixed byte arrays into text, several drawing
 * routines that edit the active drawing, and thin Run* wrappers that each forward to one other
 * method. The string helpers use UTF-7, UTF-32 or an encoding named by
 * FeatureFlags2.FeatureGate.GetCodePage, and some fill their array only while a numbered feature
 * gate is off. The drawing routines follow one order inside a transaction on the active document's
 * database: read the block table, open one block table record for write, create and default an
 * entity, append it, register it with the transaction, then commit. A routine that returns before
 * Commit leaves the drawing unchanged, because the disposed transaction is aborted.
 */
using System.Text;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;

namespace AutoCadSamples2 {
	public partial class DrawingSamples2 {
		/// <summary>
		/// Decodes a 13-byte array as UTF-7, one character per byte, which gives 13 characters. The
		/// array is filled only while gate 32468 is off.
		/// </summary>
		public static string GetLabelText() {
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(32468)) {
				bytes = new byte[13] {
					69,
					120,
					116,
					101,
					114,
					105,
					111,
					114,
					32,
					87,
					97,
					108,
					108
				};
			}
			return Encoding.UTF7.GetString(bytes);
		}

		public static void RunTextSample() {
			AddTextToModelSpace();
		}

		public static void RunAlternateSetup() {
			AddTwoSolidsToModelSpace();
		}

		/// <summary>
		/// Decodes 7 bytes as UTF-7. This text is added as the third keyword by both space prompts,
		/// DrawLineInChosenSpace and DrawLineWithSpacePrompt.
		/// </summary>
		public static string GetCurrentLabel() {
			byte[] bytes = new byte[7] {
				67,
				117,
				114,
				114,
				101,
				110,
				116
			};
			return Encoding.UTF7.GetString(bytes);
		}

		public static void RunSetupStep() {
			RunExtraCommand();
		}

		/// <summary>
		/// Delegates through CompareWithTolerance2 to HasSegmentAcross, so it returns whatever that
		/// method returns for the same pair.
		/// </summary>
		public bool IsNearlyEqual2(double a, double b) {
			return CompareWithTolerance2(a, b);
		}

		/// <summary>
		/// The 4 bytes are decoded with the encoding whose name GetCodePage(52) returns, so the
		/// number of characters depends on that encoding.
		/// </summary>
		public static string GetGreaterEqualWide() {
			byte[] bytes = new byte[4] {
				62,
				0,
				61,
				0
			};
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		/// <summary>
		/// UTF-32 as used here is little-endian with 4 bytes per character, so the 112 bytes give
		/// 28 characters. The array is set only while gate 32472 is off.
		/// </summary>
		public static string GetSelectedObjectsNotice() {
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(32472)) {
				bytes = new byte[112] {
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
					0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// Asks the user to pick a space by keyword and draws one fixed line there. Nothing happens
		/// unless gate 32476 is on.
		/// </summary>
		public static void DrawLineInChosenSpace() {
			if (!FeatureFlags2.FeatureGate.IsEnabled(32476)) {
				return;
			}
			Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
			Database database = mdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction()) {
				// The block table is only read for the lookup of the model or paper space record,
				// so it is opened ForRead.
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				// The prompt text is the string that GetCodePage(42398) returns. The empty
				// constructor argument is replaced by this Message.
				PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions("") {
					Message = FeatureFlags2.FeatureGate.GetCodePage(42398)
				};
				promptKeywordOptions.Keywords.Add(GetModelName2());
				promptKeywordOptions.Keywords.Add(GetPaperName2());
				promptKeywordOptions.Keywords.Add(GetCurrentLabel());
				// AllowNone false means a bare Enter is not accepted as an answer.
				// AppendKeywordsToMessage shows the three keywords after the message.
				promptKeywordOptions.AllowNone = false;
				promptKeywordOptions.AppendKeywordsToMessage = true;
				PromptResult keywords = mdiActiveDocument.Editor.GetKeywords(promptKeywordOptions);
				// On Cancel or any other non-OK status the method leaves before anything is opened
				// for write, and the using block disposes the uncommitted transaction.
				if (keywords.Status != PromptStatus.OK) {
					return;
				}
				BlockTableRecord blockTableRecord;
				// Only these two comparisons pick a space, and they match against other methods
				// than the ones that built the keyword list. Any accepted keyword that matches
				// neither falls through to the current space.
				if (keywords.StringResult == GetModelName2()) {
					blockTableRecord = (transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord);
				} else if (keywords.StringResult == GetPaperName2()) {
					blockTableRecord = (transaction.GetObject(blockTable[BlockTableRecord.PaperSpace], OpenMode.ForWrite) as BlockTableRecord);
				} else {
					blockTableRecord = (transaction.GetObject(database.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord);
				}
				// The endpoints are fixed 3D coordinates. The line is placed in the chosen space
				// exactly as given, with no transform.
				Line line = new Line(new Point3d(139.119, 92.122, 88.71), new Point3d(49.11, 238.108, 56.91));
				line.SetDatabaseDefaults();
				// AppendEntity must run before AddNewlyCreatedDBObject; the transaction then owns
				// the new line, and Commit makes it permanent.
				blockTableRecord.AppendEntity(line);
				transaction.AddNewlyCreatedDBObject(line, true);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Two bytes decoded with the encoding named by GetCodePage(170). The result length depends
		/// on that encoding.
		/// </summary>
		public static string GetGreaterEqualSymbol() {
			byte[] bytes = new byte[2] {
				62,
				61
			};
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		/// <summary>
		/// Same layout as GetSelectedObjectsNotice, with 124 bytes that give 31 four-byte UTF-32
		/// characters. The array is filled only while gate 32480 is off.
		/// </summary>
		public static string GetSelectedObjectsCountNotice() {
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(32480)) {
				bytes = new byte[124] {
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
					50,
					0,
					0,
					0,
					50,
					0,
					0,
					0,
					53,
					0,
					0,
					0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		public static void RunCircleSample() {
			AddCircleToModelSpace2();
		}

		/// <summary>
		/// Adds one circle to model space, gated on 32484. SetDatabaseDefaults runs first, so the
		/// explicit Center and Radius set after it are kept.
		/// </summary>
		public static void AddCircleToModelSpace2() {
			if (!FeatureFlags2.FeatureGate.IsEnabled(32484)) {
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction()) {
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				// The model space record is looked up by its standard name through the block table
				// and opened ForWrite, because appending an entity changes it.
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(229.221, 195.55, 122.135);
				circle.Radius = 168.78;
				blockTableRecord.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				transaction.Commit();
			}
		}

		public static void RunPolylineSample2() {
			AddClosedPolylineToModelSpace2();
		}

		public static void RunHelperA() {
			RunThirdSubCommand();
		}

		public static void RunHelperB() {
			AddHiddenLayerCircle();
		}

		/// <summary>
		/// Five bytes decoded with the same encoding lookup, GetCodePage(170), as
		/// GetGreaterEqualSymbol and GetCodePageName.
		/// </summary>
		public static string GetModelSpaceName2() {
			byte[] bytes = new byte[5] {
				77,
				111,
				100,
				101,
				108
			};
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		/// <summary>
		/// Runs only while gate 32488 is off, the reverse of the check in DrawLineInChosenSpace.
		/// Otherwise its flow matches that method.
		/// </summary>
		public static void DrawLineWithSpacePrompt() {
			if (FeatureFlags2.FeatureGate.IsEnabled(32488)) {
				return;
			}
			Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
			Database database = mdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction()) {
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions("") {
					Message = FeatureFlags2.FeatureGate.GetCodePage(42398)
				};
				// The keyword list here is built from DecodeWideLabel, GetUtf32Text and
				// GetCurrentLabel.
				promptKeywordOptions.Keywords.Add(DecodeWideLabel());
				promptKeywordOptions.Keywords.Add(GetUtf32Text());
				promptKeywordOptions.Keywords.Add(GetCurrentLabel());
				promptKeywordOptions.AllowNone = false;
				promptKeywordOptions.AppendKeywordsToMessage = true;
				PromptResult keywords = mdiActiveDocument.Editor.GetKeywords(promptKeywordOptions);
				if (keywords.Status != PromptStatus.OK) {
					return;
				}
				BlockTableRecord blockTableRecord;
				// Model space is chosen only when the answer equals GetModelKeyword(), and paper
				// space only when it equals GetUtf32Text(). Any other accepted keyword draws in
				// the current space.
				if (keywords.StringResult == GetModelKeyword()) {
					blockTableRecord = (transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord);
				} else if (keywords.StringResult == GetUtf32Text()) {
					blockTableRecord = (transaction.GetObject(blockTable[BlockTableRecord.PaperSpace], OpenMode.ForWrite) as BlockTableRecord);
				} else {
					blockTableRecord = (transaction.GetObject(database.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord);
				}
				Line line = new Line(new Point3d(198.196, 3.84, 62.39), new Point3d(65.241, 183.21, 25.159));
				line.SetDatabaseDefaults();
				blockTableRecord.AppendEntity(line);
				transaction.AddNewlyCreatedDBObject(line, true);
				transaction.Commit();
			}
		}

		/// <summary>
		/// 124 bytes decoded as UTF-32, giving 31 characters. The array is set only while gate
		/// 32492 is off.
		/// </summary>
		public static string GetObjectCountNotice() {
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(32492)) {
				bytes = new byte[124] {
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
					49,
					0,
					0,
					0,
					55,
					0,
					0,
					0,
					54,
					0,
					0,
					0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		public bool CompareWithTolerance2(double a, double b) {
			return HasSegmentAcross(a, b);
		}

		/// <summary>
		/// Calls the same HasSegmentAcross as CompareWithTolerance2, so for any pair it returns the
		/// same value as IsNearlyEqual2.
		/// </summary>
		public bool IsDifferentValue(double a, double b) {
			return HasSegmentAcross(a, b);
		}

		/// <summary>
		/// Five bytes decoded as UTF-7, giving five characters.
		/// </summary>
		public static string GetPaperSpaceName() {
			byte[] bytes = new byte[5] {
				80,
				97,
				112,
				101,
				114
			};
			return Encoding.UTF7.GetString(bytes);
		}

		public static void RunMenuCommandA() {
			DrawLineInChosenSpace();
		}

		public static void RunMenuCommandB() {
			DrawLineWithSpacePrompt();
		}

		public static void RunMenuCommandC() {
			SetCurrentLayerByName3();
		}

		/// <summary>
		/// The current layer changes only when the layer table holds the name from GetAnchorLabel.
		/// If the name is missing, Commit is skipped and nothing changes.
		/// </summary>
		public static void SetCurrentLayerByName3() {
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction()) {
				LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
				string text = GetAnchorLabel();
				if (layerTable.Has(text)) {
					// Clayer takes the ObjectId of the layer table record, not the name, so the
					// indexer lookup is needed.
					database.Clayer = layerTable[text];
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Builds a closed six-vertex polyline in model space, then scales it, gated on 32496.
		/// </summary>
		public static void AddClosedPolylineToModelSpace2() {
			if (!FeatureFlags2.FeatureGate.IsEnabled(32496)) {
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction()) {
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Polyline polyline = new Polyline();
				polyline.SetDatabaseDefaults();
				// The AddVertexAt arguments are index, 2D point, bulge, start width and end width.
				// The indexes run 0 to 5 in order, so each call appends.
				polyline.AddVertexAt(0, new Point2d(34.34, 80.171), 192.103, 105.126, 72.29);
				polyline.AddVertexAt(1, new Point2d(189.225, 70.36), 59.193, 151.47, 3.124);
				polyline.AddVertexAt(2, new Point2d(13.81, 170.103), 45.49, 148.115, 221.106);
				polyline.AddVertexAt(3, new Point2d(169.143, 1.202), 216.78, 191.236, 177.25);
				polyline.AddVertexAt(4, new Point2d(29.249, 73.65), 44.88, 58.187, 6.61);
				polyline.AddVertexAt(5, new Point2d(90.22, 254.2), 89.58, 56.234, 212.64);
				// Closed adds a last segment from vertex 5 back to vertex 0, which uses vertex 5's
				// bulge and widths.
				polyline.Closed = true;
				// Uniform scaling by 126.13 about the given base point maps each point p to base +
				// 126.13·(p − base). For example, vertex 0's x becomes 56.183 + 126.13·(34.34 −
				// 56.183) ≈ −2698.87.
				polyline.TransformBy(Matrix3d.Scaling(126.13, new Point3d(56.183, 35.112, 232.74)));
				blockTableRecord.AppendEntity(polyline);
				transaction.AddNewlyCreatedDBObject(polyline, true);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Six bytes decoded with the encoding named by GetCodePage(170).
		/// </summary>
		public static string GetCodePageName() {
			byte[] bytes = new byte[6] {
				65,
				78,
				83,
				73,
				51,
				49
			};
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		/// <summary>
		/// 28 single-byte values decoded as UTF-7, one character each. The array is filled only
		/// while gate 32500 is off.
		/// </summary>
		public static string GetObjectsSelectedPrefix() {
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(32500)) {
				bytes = new byte[28] {
					78,
					117,
					109,
					98,
					101,
					114,
					32,
					111,
					102,
					32,
					111,
					98,
					106,
					101,
					99,
					116,
					115,
					32,
					115,
					101,
					108,
					101,
					99,
					116,
					101,
					100,
					58,
					32
				};
			}
			return Encoding.UTF7.GetString(bytes);
		}
	}
}
