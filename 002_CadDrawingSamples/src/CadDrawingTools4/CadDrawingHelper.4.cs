/*
 * Static helpers for the active AutoCAD drawing. They add a circle, an offset polyline or a line
 * to a chosen space inside a transaction, report pickfirst and prompted selection counts, set the
 * current linetype's description, and build text pieces from byte arrays. FetchMatchFromUrl2
 * downloads a page, strips it with those byte-built patterns and returns one regex match.
 * ProcessFilesInBatch opens each listed drawing, moves its selected entities into a grid of rows,
 * clones them into one new document and may save it. Most bodies run only when a numbered
 * FeatureGate check passes or fails, and many public methods only forward to another method.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Exception = System.Exception;

namespace CadDrawingTools4
{
	public partial class CadDrawingHelper
	{
		/// <summary>
		/// Runs only when gate 9888 is enabled. The circle is created and then moved inside one
		/// transaction, so the displacement is saved with it when Commit runs.
		/// </summary>
		public static void AddCircleToModelSpace2()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(9888))
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = (BlockTable) transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
					// Only model space is opened for write, because AppendEntity changes that
					// record; the block table is only read to find it.
					BlockTableRecord blockTableRecord = (BlockTableRecord) transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
					Circle c = new Circle();
					// Applies the database's current defaults before the geometry is set, so the
					// explicit Center and Radius below are not overwritten.
					c.SetDatabaseDefaults();
					c.Center = new Point3d(2.0, 2.0, 0.0);
					c.Radius = 0.5;
					// The vector from (0,0,0) to (2,0,0) is (2,0,0), so the circle first placed at
					// (2,2,0) ends up centred at (4,2,0) with radius 0.5.
					Vector3d vector3d = new Point3d(0.0, 0.0, 0.0).GetVectorTo(new Point3d(2.0, 0.0, 0.0));
					c.TransformBy(Matrix3d.Displacement(vector3d));
					blockTableRecord.AppendEntity(c);
					// Registering the new object with the transaction ties it to Commit; if
					// anything throws first, disposing the transaction aborts it and nothing is
					// added.
					transaction.AddNewlyCreatedDBObject(c, true);
					transaction.Commit();
				}
			}
		}

		public static void RunDeferredDrawing()
		{
			DrawOffsetPolyline();
		}

		public static string GetPaperKeyword()
		{
			// The result is decoded as UTF-7 and is used both as a keyword offered by the space
			// prompts and as the value their answers are compared with, so both uses always see
			// the same string.
			return Encoding.UTF7.GetString(new byte[5]
			{
				(byte) 80,
				(byte) 97,
				(byte) 112,
				(byte) 101,
				(byte) 114
			});
		}

		public static void RunAuxiliaryPass()
		{
			DrawSampleCircles();
		}

		public static void RunPrimaryStage()
		{
			RunLayout();
		}

		public static void RunSecondaryStage()
		{
			DrawAngularDimension();
		}

		/// <summary>
		/// Returns the first match found in a downloaded page, or an empty string when nothing
		/// matches or any step throws.
		/// </summary>
		public static string FetchMatchFromUrl2(string url, string rgx)
		{
			try
			{
				WebRequest webRequest = WebRequest.Create(url);
				// The HTTP verb comes from GetHttpMethodName rather than the WebRequest default.
				webRequest.Method = GetHttpMethodName();
				WebResponse response = webRequest.GetResponse();
				Stream responseStream = response.GetResponseStream();
				StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8);
				string input = streamReader.ReadToEnd();
				// Text matching GetTagPattern is removed first, then text matching
				// GetWhitespacePattern, and the final regex runs on what remains. Changing this
				// order changes what the second pattern can see.
				input = Regex.Replace(input, GetTagPattern(), "");
				input = Regex.Replace(input, GetWhitespacePattern(), "");
				// rgx is put in unescaped, so regex metacharacters in it act as pattern syntax. It
				// appears twice: before one sentinel and after the other.
				string pattern = rgx + GetUtf32Sentinel();
				string pattern2 = GetUtf32Sentinel() + rgx;
				// The full pattern is the concatenation, in this order, of GetLookbehindPrefix,
				// rgx plus sentinel, GetLookaheadPattern, sentinel plus rgx, and
				// GetClosingParenthesis. An rgx that is not valid regex makes this constructor
				// throw, and the catch turns that into an empty result.
				Regex regex = new Regex(GetLookbehindPrefix() + pattern + GetLookaheadPattern() + pattern2 + GetClosingParenthesis());
				Match match = regex.Match(input);
				// If there is no match, Match.Value is an empty string, so callers get the same
				// result for no match and for failure.
				return match.Value;
			}
			catch
			{
			}
			// Reached only through the catch, because the try block always returns.
			return "";
		}

		public static void CopyEntities(Document doc0, Document doc1, ObjectIdCollection idsetAll)
		{
			// Keeps the argument order of CloneIntoDocument. ProcessFilesInBatch passes the new
			// target document first and the source document second.
			CloneIntoDocument(doc0, doc1, idsetAll);
		}

		public static Autodesk.AutoCAD.ApplicationServices.Document GetActiveDocument3()
		{
			return GetCurrentDocument();
		}

		/// <summary>
		/// Parses CoordinateText and throws unless it splits into exactly 4 tokens. Parentheses,
		/// commas, spaces and tabs all act as separators, and empty tokens are dropped.
		/// </summary>
		public static Extents3d ParseExtents5()
		{
			char[] separator = new char[5] { '(', ')', ',', ' ', '\t' };
			string[] array = CoordinateText.Split(separator, StringSplitOptions.RemoveEmptyEntries);
			if (array.Length != 4)
			{
				throw new Exception("");
			}
			// Tokens are read in the order minX, minY, maxX, maxY. "(1,2) (3,4)" gives min (1,2,0)
			// and max (3,4,0). Z is always 0.
			Point3d minPoint = new Point3d(Convert.ToDouble(array[0]), Convert.ToDouble(array[1]), 0.0);
			Point3d maxPoint = new Point3d(Convert.ToDouble(array[2]), Convert.ToDouble(array[3]), 0.0);
			return new Extents3d(minPoint, maxPoint);
		}

		public static string GetMinVerText()
		{
			byte[] bytes = null;

			// Only the first six bytes depend on gate 9892. The later six are always written, and
			// the encoding comes from the code page returned by GetCodePage(52).
			if (!FeatureFlags2.FeatureGate.IsEnabled(9892))
			{
				bytes = new byte[12];
				bytes[0] = 77;
				bytes[1] = 0;
				bytes[2] = 105;
				bytes[3] = 0;
				bytes[4] = 110;
				bytes[5] = 0;
			}
			bytes[6] = 86;
			bytes[7] = 0;
			bytes[8] = 101;
			bytes[9] = 0;
			bytes[10] = 114;
			bytes[11] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		public static string GetModelKeyword()
		{
			// AddLineToSelectedSpace compares its prompt result with this value, while
			// GetModelSpaceName supplies the keyword that prompt offers.
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[10]
			{
				(byte) 77,
				(byte) 0,
				(byte) 111,
				(byte) 0,
				(byte) 100,
				(byte) 0,
				(byte) 101,
				(byte) 0,
				(byte) 108,
				(byte) 0
			});
		}

		public static void AddOffsetPolyline2()
		{
			// Runs only when gate 9896 is disabled.
			if (!FeatureFlags2.FeatureGate.IsEnabled(9896))
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = (BlockTable) transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
					BlockTableRecord blockTableRecord = (BlockTableRecord) transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					// The AddVertexAt arguments after the point are the bulge, start width and end
					// width of the segment that starts at that vertex. The polyline is left open
					// because Closed is never set.
					polyline.AddVertexAt(0, new Point2d(1.16, 251.134), 73.11, 192.253, 43.174);
					polyline.AddVertexAt(1, new Point2d(188.1, 232.181), 222.252, 197.226, 156.9);
					polyline.AddVertexAt(2, new Point2d(223.224, 21.196), 24.21, 240.144, 178.157);
					polyline.AddVertexAt(3, new Point2d(47.29, 22.223), 86.145, 216.81, 230.185);
					polyline.AddVertexAt(4, new Point2d(179.74, 92.132), 158.93, 54.158, 21.42);
					polyline.AddVertexAt(5, new Point2d(51.193, 27.114), 133.86, 172.14, 155.252);
					blockTableRecord.AppendEntity(polyline);
					// The source polyline is added to model space and registered before the offset
					// is computed, so both it and its offsets are committed together.
					transaction.AddNewlyCreatedDBObject(polyline, true);
					// GetOffsetCurves can return more than one curve for a distance of 237.197, so
					// every returned entity is appended and registered in the loop below.
					DBObjectCollection parall = polyline.GetOffsetCurves(237.197);
					foreach (Entity entity in parall)
					{
						blockTableRecord.AppendEntity(entity);
						transaction.AddNewlyCreatedDBObject(entity, true);
					}
					transaction.Commit();
				}
			}
		}

		public static string GetTagPattern()
		{
			// Decoded as UTF-8. FetchMatchFromUrl2 uses it as the first pattern whose matches are
			// removed from the page.
			return Encoding.UTF8.GetString(new byte[7]
			{
				(byte) 60,
				(byte) 91,
				(byte) 94,
				(byte) 62,
				(byte) 93,
				(byte) 42,
				(byte) 62
			});
		}

		public static void ReportImpliedSelection()
		{
			// Runs only when gate 9900 is enabled. It makes two reports: first the pickfirst set,
			// then a selection prompted from the user.
			if (FeatureFlags2.FeatureGate.IsEnabled(9900))
			{
				Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
				PromptSelectionResult result = editor.SelectImplied();
				if (result.Status == PromptStatus.OK)
				{
					SelectionSet value = result.Value;
					// The count is appended to the label as text. For example, three preselected
					// objects show the label followed by 3.
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ReadPickfirstCountLabel() + value.Count);
				}
				else
				{
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetMessageLiteral());
				}
				ObjectId[] pickfirstSet = new ObjectId[0];
				// Clearing the pickfirst set with an empty array makes the following GetSelection
				// ask the user instead of reusing objects that were already selected.
				editor.SetImpliedSelection(pickfirstSet);
				result = editor.GetSelection();
				if (result.Status == PromptStatus.OK)
				{
					SelectionSet value = result.Value;
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNotificationText() + value.Count);
				}
				else
				{
					// Any status other than OK, including a cancelled prompt, shows the zero-count
					// text from CadCommands.DrawingCommands.
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
				}
			}
		}

		public static string GetExteriorWallLabel()
		{
			byte[] bytes = null;

			// The first thirteen bytes depend on gate 9904, the last thirteen are always written,
			// and the result is decoded with the code page returned by GetCodePage(52).
			if (!FeatureFlags2.FeatureGate.IsEnabled(9904))
			{
				bytes = new byte[26];
				bytes[0] = 69;
				bytes[1] = 0;
				bytes[2] = 120;
				bytes[3] = 0;
				bytes[4] = 116;
				bytes[5] = 0;
				bytes[6] = 101;
				bytes[7] = 0;
				bytes[8] = 114;
				bytes[9] = 0;
				bytes[10] = 105;
				bytes[11] = 0;
				bytes[12] = 111;
			}
			bytes[13] = 0;
			bytes[14] = 114;
			bytes[15] = 0;
			bytes[16] = 32;
			bytes[17] = 0;
			bytes[18] = 87;
			bytes[19] = 0;
			bytes[20] = 97;
			bytes[21] = 0;
			bytes[22] = 108;
			bytes[23] = 0;
			bytes[24] = 108;
			bytes[25] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		public static Autodesk.AutoCAD.ApplicationServices.Document GetCurrentDocument()
		{
			return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
		}

		/// <summary>
		/// Reaches ParseSimpleExtents through ComputeDrawingExtents; no geometry is read from the
		/// database.
		/// </summary>
		public static Extents3d GetDrawingExtents2()
		{
			return ComputeDrawingExtents();
		}

		public static void AddLineWithSpaceChoice()
		{
			// Runs only when gate 9908 is disabled.
			if (!FeatureFlags2.FeatureGate.IsEnabled(9908))
			{
				Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				Database database = document.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = (BlockTable) transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
					// The prompt message comes from GetCodePage(42398). AllowNone false means
					// pressing Enter alone is not accepted, and AppendKeywordsToMessage shows the
					// three keywords in the prompt.
					PromptKeywordOptions pko = new PromptKeywordOptions("")
					{
						Message = FeatureFlags2.FeatureGate.GetCodePage(42398)
					};
					// The model-space keyword offered here comes from GetModelLabel, but the
					// answer is compared with GetModelSpaceName. Model space is chosen only when
					// those two return equal strings.
					pko.Keywords.Add(GetModelLabel());
					pko.Keywords.Add(GetPaperKeyword());
					pko.Keywords.Add(ReadCodePageCaption());
					pko.AllowNone = false;
					pko.AppendKeywordsToMessage = true;
					PromptResult result = document.Editor.GetKeywords(pko);
					if (result.Status != PromptStatus.OK)
					{
						// Returning inside the using block disposes the transaction without
						// Commit, so a cancelled prompt leaves the drawing unchanged.
						return;
					}
					BlockTableRecord blockTableRecord;
					if (result.StringResult == GetModelSpaceName())
					{
						blockTableRecord = (BlockTableRecord) transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
					}
					else if (result.StringResult == GetPaperKeyword())
					{
						blockTableRecord = (BlockTableRecord) transaction.GetObject(blockTable[BlockTableRecord.PaperSpace], OpenMode.ForWrite);
					}
					else
					{
						// The third keyword, and any answer that matches neither comparison, draws
						// into the database's current space.
						blockTableRecord = (BlockTableRecord) transaction.GetObject(database.CurrentSpaceId, OpenMode.ForWrite);
					}
					// SetDatabaseDefaults is called after the endpoints are set; it assigns
					// properties such as layer and colour and leaves the geometry alone.
					Line line = new Line(new Point3d(2.0, 5.0, 0.0), new Point3d(10.0, 7.0, 0.0));
					line.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(line);
					transaction.AddNewlyCreatedDBObject(line, true);
					transaction.Commit();
				}
			}
		}

		public static void SetLinetypeDescription4()
		{
			Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				// Database.Celtype is the current linetype, so this edits whichever linetype is
				// active at the time. No gate applies.
				LinetypeTableRecord linetypeTableRecord = (LinetypeTableRecord) transaction.GetObject(database.Celtype, OpenMode.ForWrite);
				linetypeTableRecord.AsciiDescription = GetUtf7Phrase();
				transaction.Commit();
			}
		}

		public static void ApplyDefaultStyle()
		{
			InvokeStepTwenty();
		}

		public static string ConcatWithSeparator(string url, string rgx)
		{
			return FetchRemoteMatch(url, rgx);
		}

		public static void RunFinalPass()
		{
			SendUsageReport();
		}

		public static void RunSetupPass()
		{
			CheckForUpdate();
		}

		public static string GetLookaheadPattern()
		{
			byte[] bytes = null;

			// The first six bytes depend on gate 9912. FetchMatchFromUrl2 places this text between
			// the two halves built from rgx.
			if (!FeatureFlags2.FeatureGate.IsEnabled(9912))
			{
				bytes = new byte[12];
				bytes[0] = 41;
				bytes[1] = 0;
				bytes[2] = 46;
				bytes[3] = 0;
				bytes[4] = 43;
				bytes[5] = 0;
			}
			bytes[6] = 40;
			bytes[7] = 0;
			bytes[8] = 63;
			bytes[9] = 0;
			bytes[10] = 61;
			bytes[11] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		public static void RunDrawingPass()
		{
			// Reaches AddOffsetPolyline2 through RunPolylinePass.
			RunPolylinePass();
		}

		public static void RunSelectionPass()
		{
			ReportImpliedSelection();
		}

		public static void RunEditPass()
		{
			ApplyLinetypeDescription2();
		}

		public static void RunCleanupPass()
		{
			InvokeOffsetStep();
		}

		public static void RunPolylinePass()
		{
			AddOffsetPolyline2();
		}

		public static void RunExportPass()
		{
			// Does the same as RunPrimaryStage; both only call RunLayout.
			RunLayout();
		}

		public static void AddLineToSelectedSpace()
		{
			// Runs only when gate 9916 is disabled. It matches AddLineWithSpaceChoice except for
			// the keyword and comparison sources and the line's endpoints.
			if (!FeatureFlags2.FeatureGate.IsEnabled(9916))
			{
				Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				Database database = document.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = (BlockTable) transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
					PromptKeywordOptions pko = new PromptKeywordOptions("")
					{
						Message = FeatureFlags2.FeatureGate.GetCodePage(42398)
					};
					pko.Keywords.Add(GetModelSpaceName());
					pko.Keywords.Add(GetPaperKeyword());
					pko.Keywords.Add(ReadCodePageCaption());
					pko.AllowNone = false;
					pko.AppendKeywordsToMessage = true;
					PromptResult result = document.Editor.GetKeywords(pko);
					if (result.Status != PromptStatus.OK)
					{
						return;
					}
					BlockTableRecord blockTableRecord;
					// The prompt offered GetModelSpaceName, but the answer is compared with
					// GetModelKeyword. Unequal strings send a model-space answer to the
					// current-space branch.
					if (result.StringResult == GetModelKeyword())
					{
						blockTableRecord = (BlockTableRecord) transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
					}
					else if (result.StringResult == GetPaperKeyword())
					{
						blockTableRecord = (BlockTableRecord) transaction.GetObject(blockTable[BlockTableRecord.PaperSpace], OpenMode.ForWrite);
					}
					else
					{
						blockTableRecord = (BlockTableRecord) transaction.GetObject(database.CurrentSpaceId, OpenMode.ForWrite);
					}
					// Both endpoints have a non-zero Z, so this line is not flat in the XY plane,
					// unlike the one in AddLineWithSpaceChoice.
					Line line = new Line(new Point3d(203.42, 161.13, 79.62), new Point3d(80.18, 9.67, 166.141));
					line.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(line);
					transaction.AddNewlyCreatedDBObject(line, true);
					transaction.Commit();
				}
			}
		}

		public static string GetSelectionCountPrompt()
		{
			byte[] bytes = null;

			// Each array element is one byte, not a pair, and decoding uses the code page returned
			// by GetCodePage(170) rather than 52. The first 21 bytes depend on gate 9920.
			if (!FeatureFlags2.FeatureGate.IsEnabled(9920))
			{
				bytes = new byte[42];
				bytes[0] = 78;
				bytes[1] = 117;
				bytes[2] = 109;
				bytes[3] = 98;
				bytes[4] = 101;
				bytes[5] = 114;
				bytes[6] = 32;
				bytes[7] = 111;
				bytes[8] = 102;
				bytes[9] = 32;
				bytes[10] = 111;
				bytes[11] = 98;
				bytes[12] = 106;
				bytes[13] = 101;
				bytes[14] = 99;
				bytes[15] = 116;
				bytes[16] = 115;
				bytes[17] = 32;
				bytes[18] = 105;
				bytes[19] = 110;
				bytes[20] = 32;
			}
			bytes[21] = 80;
			bytes[22] = 105;
			bytes[23] = 99;
			bytes[24] = 107;
			bytes[25] = 102;
			bytes[26] = 105;
			bytes[27] = 114;
			bytes[28] = 115;
			bytes[29] = 116;
			bytes[30] = 32;
			bytes[31] = 115;
			bytes[32] = 101;
			bytes[33] = 108;
			bytes[34] = 101;
			bytes[35] = 99;
			bytes[36] = 116;
			bytes[37] = 105;
			bytes[38] = 111;
			bytes[39] = 110;
			bytes[40] = 58;
			bytes[41] = 32;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		public static void ProcessFilesInBatch()
		{
			// Runs only when gate 9924 is enabled, and FilePaths must contain at least one entry,
			// because its first element sets the output folder and extension.
			if (FeatureFlags2.FeatureGate.IsEnabled(9924))
			{
				string text = FilePaths[0];
				string extension = new FileInfo(text).Extension;
				// Replacing the tag changes the shared OutputFolder field itself, so later calls
				// find the directory already substituted.
				OutputFolder = OutputFolder.Replace(GetUnicodeTag(), new FileInfo(text).DirectoryName);
				string text2 = OutputFolder + GetEncodedMarker() + extension;
				int num = 0;
				// Probes for a free name. The counter is incremented before use, so the first
				// numbered candidate ends in 1, then 2, and so on until File.Exists returns
				// false.
				while (File.Exists(text2))
				{
					num++;
					text2 = OutputFolder + GetUtf32Literal() + num + extension;
				}
				new Thread(CheckForUpdate).Start();
				// The target document and the update-check thread already exist when a StatusCode
				// of 0 causes the method to return below.
				Document document = CreateNewDocument4();
				// num6 and num7 are the X and Y cursor for the next drawing. num4 and num5 hold
				// the largest X and Y seen in the current row, and num8 counts the drawings that
				// have been placed.
				double num4 = double.MinValue;
				double num5 = double.MinValue;
				double num6 = 0.0;
				double num7 = 0.0;
				int num8 = 0;
				if (StatusCode == 0)
				{
					Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetWebsiteText());
					return;
				}
				foreach (string item in FilePaths)
				{
					num8++;
					ObjectIdCollection objectIdCollection = new ObjectIdCollection();
					// The true argument opens each source drawing read-only. The moves made below
					// exist only in memory and are discarded by CloseAndDiscard.
					Document document2 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Open(item, true);
					Database database = document2.Database;
					// The source database is changed under this document lock, and the lock is
					// released before cloning and closing.
					using (DocumentLock documentLock = document2.LockDocument())
					{
						using (Transaction transaction = database.TransactionManager.StartTransaction())
						{
							BlockTable blockTable = (BlockTable) transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
							BlockTableRecord blockTableRecord = (BlockTableRecord) transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
							DrawingTools.AutoCadCommands.RunSelectionSetup();
							PromptSelectionResult selectionResult;
							if (SelectAllEntities)
							{
								selectionResult = document2.Editor.SelectAll();
							}
							else
							{
								// When SelectAllEntities is false, every drawing uses the same
								// crossing window, parsed from the shared coordinate text.
								Extents3d selectionWindow = ParseSimpleExtents();
								selectionResult = document2.Editor.SelectCrossingWindow(selectionWindow.MinPoint, selectionWindow.MaxPoint);
							}
							double num9 = double.MaxValue;
							double num10 = double.MaxValue;
							// With a StepModulus of 3, drawings 1, 4 and 7 start a new row. Each
							// of these resets X to 0 and clears the row maxima, but keeps num7.
							if ((num8 - 1) % StepModulus == 0)
							{
								num6 = 0.0;
								num4 = double.MinValue;
								num5 = double.MinValue;
							}
							SelectionSet value = selectionResult.Value;
							if (selectionResult.Status == PromptStatus.OK)
							{
								foreach (SelectedObject item2 in value)
								{
									if (item2 == null)
									{
										continue;
									}
									DBObject dBObject = transaction.GetObject(item2.ObjectId, OpenMode.ForWrite);
									if (!(dBObject is Entity))
									{
										continue;
									}
									Entity entity = dBObject as Entity;
									try
									{
										// Extents are read before the move, so they are in the
										// source drawing's own coordinates. An entity whose
										// extents throw is still moved and cloned but does not
										// affect the layout.
										Extents3d geometricExtents = entity.GeometricExtents;
										if (num9 > geometricExtents.MinPoint.X)
										{
											num9 = geometricExtents.MinPoint.X;
										}
										if (num10 > geometricExtents.MinPoint.Y)
										{
											num10 = geometricExtents.MinPoint.Y;
										}
										if (num4 < geometricExtents.MaxPoint.X)
										{
											num4 = geometricExtents.MaxPoint.X;
										}
										if (num5 < geometricExtents.MaxPoint.Y)
										{
											num5 = geometricExtents.MaxPoint.Y;
										}
									}
									catch
									{
									}
									// Moves every entity by the vector from the origin to the cursor.
									Vector3d vector3d = new Point3d(0.0, 0.0, 0.0).GetVectorTo(new Point3d(num6, num7, 0.0));
									entity.TransformBy(Matrix3d.Displacement(vector3d));
									objectIdCollection.Add(item2.ObjectId);
								}
								// The advance uses the row's largest X minus this drawing's
								// smallest X. With GapX 2, a first drawing spanning X 0 to 10
								// moves the cursor to 12. A second drawing spanning 0 to 4 in the
								// same row still adds 10 + 2, giving 24.
								num6 += num4 - num9 + GapX;
								// With a StepModulus of 3, drawings 3, 6 and 9 end a row. Y then
								// drops by the row's largest Y minus the last drawing's smallest
								// Y, plus GapY.
								if (num8 % StepModulus == 0)
								{
									num7 -= num5 - num10 + GapY;
								}
							}
							else
							{
								// A drawing that selects nothing takes no place in the rows.
								num8--;
							}
							transaction.Commit();
						}
					}
					// Runs after Commit, so the cloned objects carry the displacement. It runs
					// even when the collection is empty.
					CloneIntoDocument(document, document2, objectIdCollection);
					document2.CloseAndDiscard();
					// A separate usage-report thread is started for every source file.
					new Thread(SendUsageReport).Start();
				}
				if (SaveMode != 0)
				{
					// When SaveMode is 0, the merged document stays open and unsaved.
					document.Database.SaveAs(text2, DwgVersion.AC1027);
				}
			}
		}

		public static void RunFinalizeStep2()
		{
			RunFinalizeStep();
		}

		public static Extents3d ComputeDrawingExtents()
		{
			// Both extents helpers end here, so they return the parsed selection window, not
			// measured drawing extents.
			return ParseSimpleExtents();
		}
	}
}
