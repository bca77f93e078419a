/*
 * Commands that act on the active AutoCAD document. They prompt for five points and report the
 * area of the closed shape, add text entities with point markers to model space, count a filtered
 * selection, set a text style's font files, and walk through three nested transactions with a
 * keyword prompt. Most methods check FeatureFlags2.FeatureGate.IsEnabled: some run only when their
 * flag is set and others only when it is clear. Prompt and label strings come from
 * FeatureGate.GetCodePage or from byte arrays decoded with a chosen encoding. Each Run* method
 * takes no arguments and forwards to a single worker, and the active document is the only state
 * they share.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using System.Text;

namespace DrawingTools
{
	public partial class DrawingCommands
	{
		/// <summary>
		/// Runs only when flag 12456 is enabled. The first point is picked freely and each of the
		/// next four is rubber-banded from the previous pick. The five points become the vertices
		/// of an in-memory closed polyline whose Area is shown in an alert.
		/// </summary>
		public static void CalculatePolylineArea()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(12456))
	{
#pragma warning disable
				var document = Application.DocumentManager.MdiActiveDocument;
#pragma warning restore
	// Only X and Y of each pick are kept, so the area is measured in the XY plane whatever Z the
	// user picked at.
	var points = new Point2dCollection();
			var pointOptions = new PromptPointOptions("");
			pointOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(302);
			var pointResult = document.Editor.GetPoint(pointOptions);
			points.Add(new Point2d(pointResult.Value.X, pointResult.Value.Y));
			if (pointResult.Status != PromptStatus.Cancel)
			{
				// Four more prompts after the first make five points in all, which matches the
				// five AddVertexAt calls for indices 0 to 4.
				for (int j = 1; j <= 4; j++)
				{
					switch (j)
					{
						case 1: pointOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(350);
							break;
						case 2: pointOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(400);
							break;
						case 3: pointOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(448);
							break;
						case 4: pointOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(498);
							break;
					}
					// BasePoint is reset before every prompt because pointResult is reassigned
					// each pass, so the rubber band always starts at the most recent pick.
					pointOptions.UseBasePoint = true;
					pointOptions.BasePoint = pointResult.Value;
					pointResult = document.Editor.GetPoint(pointOptions);
					points.Add(new Point2d(pointResult.Value.X, pointResult.Value.Y));
					// A cancel at any of the four later prompts ends the command without building
					// the polyline or showing an area.
					if (pointResult.Status == PromptStatus.Cancel)
						return;
				}
#pragma warning disable
				// The polyline is never appended to the drawing. It exists only so its Area can be
				// read, and the using block disposes it afterwards.
				using (Polyline polyline = new Polyline())
#pragma warning restore
				{
				// Bulge and both widths are zero, so every edge is a straight segment.
				polyline.AddVertexAt(0, points[0], 0, 0, 0);
				polyline.AddVertexAt(1, points[1], 0, 0, 0);
				polyline.AddVertexAt(2, points[2], 0, 0, 0);
				polyline.AddVertexAt(3, points[3], 0, 0, 0);
				polyline.AddVertexAt(4, points[4], 0, 0, 0);
				// Closing adds the segment from the last vertex back to the first. For example,
				// picks (0,0), (4,0), (4,3), (0,3), (0,0) trace a 4 by 3 rectangle with a
				// zero-length closing edge, giving an Area of 12.
				polyline.Closed = true;
				Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(66030) + polyline.Area.ToString());
				}
			}
			}
		}
		public static void RunPrimaryAction()
		{
			CalculatePolylineArea();
		}
		/// <summary>
		/// Encoding.UTF32 is little-endian and reads four bytes per character. The array is filled
		/// only when flag 12460 is clear.
		/// </summary>
		public static string GetUtf32Label()
		{
			byte[] labelBytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(12460))
			{
				labelBytes = new byte[]
			{
86, 0, 0, 0, 105, 0, 0, 0, 101, 0, 0, 0, 119, 0, 0, 0, 49, 0, 0, 0
			};
			}
			return System.Text.Encoding.UTF32.GetString(labelBytes);
		}
		/// <summary>
		/// Decoded as UTF-8. The array is filled only when flag 12464 is clear.
		/// </summary>
		public static string GetGreetingMessage()
		{
			byte[] greetingBytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(12464))
			{
				greetingBytes = new byte[]
			{
72, 101, 108, 108, 111, 44, 32, 87, 111, 114, 108, 100, 46
			};
			}
			return System.Text.Encoding.UTF8.GetString(greetingBytes);
		}
		/// <summary>
		/// Returns at once when flag 12468 is enabled; otherwise adds one DBText entity to model
		/// space inside a transaction.
		/// </summary>
		public static void AddGreetingText()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(12468))
				return;
			var database = Application.DocumentManager.MdiActiveDocument.Database;
			using (var transaction = database.TransactionManager.StartTransaction())
			{
#pragma warning disable
				// The block table is only read. Only the model space record is opened for write,
				// because that is where the entity is appended.
				var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
#pragma warning restore
	var modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				var text = new DBText();
				// Defaults such as layer and text style come from the database first, so the
				// properties set below override them.
				text.SetDatabaseDefaults();
				text.Position = new Point3d(243.5, 225.201, 250.162);
				text.Height = 99.167;
				text.TextString = GetGreetingTextUtf16();
				text.Oblique = 146.708;
				modelSpace.AppendEntity(text);
				// Registering the new object with the transaction lets the commit make it part of
				// the drawing. A transaction disposed without Commit aborts, and the text would
				// not remain.
				transaction.AddNewlyCreatedDBObject(text, true);
				transaction.Commit();
			}
		}
		public static void RunDeferredSetup()
		{
			AddGreetingText();
		}
		/// <summary>
		/// The using declaration disposes the form once the modal dialog returns.
		/// </summary>
		public static void ShowSampleDialog()
		{
			using var form = new CadDrawingTools2.MainForm();
			Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(form);
		}
		/// <summary>
		/// Unlike its neighbours, this method checks no flag and always builds and decodes its
		/// three bytes.
		/// </summary>
		public static string GetMarkupFragment()
		{
			var fragmentBytes = new byte[]
			{
60, 111, 114
			};
			return System.Text.Encoding.UTF8.GetString(fragmentBytes);
		}
		/// <summary>
		/// The array is filled only when flag 12472 is clear.
		/// </summary>
		public static string GetCircleCommandText()
		{
			byte[] commandBytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(12472))
			{
				commandBytes = new byte[]
			{
46, 95, 99, 105, 114, 99, 108, 101, 32, 57, 55, 44,
				56, 52, 44, 49, 56, 51, 32, 49, 49, 55, 32
			};
			}
			return System.Text.Encoding.UTF8.GetString(commandBytes);
		}
		/// <summary>
		/// The encoding is looked up by the value of GetCodePage(52), the same lookup used by the
		/// other UTF-16-style byte tables here. The array is filled only when flag 12476 is clear.
		/// </summary>
		public static string GetSelectionStatusText()
		{
			byte[] statusBytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(12476))
			{
				statusBytes = new byte[]
			{
78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0, 102, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0, 116, 0, 115, 0, 32, 0, 105, 0, 110, 0, 32, 0, 80, 0, 
				105,
0, 99, 0, 107, 0, 102, 0, 105, 0, 114, 0, 115, 0, 116, 0, 32, 0, 115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0, 105, 0, 111, 0, 110, 0, 58, 0, 32, 0, 49, 0, 
				50, 0, 51, 0
			};
			}
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(statusBytes);
		}
		public static void RunAuxiliaryRoutine()
		{
			CountSelectedEntities2();
		}
		/// <summary>
		/// A one-entry selection filter on DXF group code 0, the entity type, limits the pick to
		/// entities whose type matches IGDAVjhu9aM(). An OK status shows the count after a prefix
		/// string, and any other status, such as a cancel, shows a separate alert.
		/// </summary>
		public static void CountSelectedEntities2()
		{
			var editor = Application.DocumentManager.MdiActiveDocument.Editor;
			var filterValues = new TypedValue[1];
			// SetValue at index 0 fills the single slot of the filter array.
			filterValues.SetValue(new TypedValue(0, IGDAVjhu9aM()), 0);
			var filter = new SelectionFilter(filterValues);
			var selectionResult = editor.GetSelection(filter);
			if (selectionResult.Status == PromptStatus.OK)
			{
				var selectionSet = selectionResult.Value;
				Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountPrefix() + selectionSet.Count.ToString());
			}
			else
				Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(66032));
		}
		private static string IGDAVjhu9aM()
		{
			return CadCommands.DrawingCommands.GetCircleEntityName();
		}
		public static void RunSupportRoutine()
		{
			AddTextRowsWithPoints();
		}
		/// <summary>
		/// Runs when flag 12480 is clear. It adds three text rows whose horizontal modes are 0, 1
		/// and 2 (TextLeft, TextCenter, TextRight), each with a point marker, then sets a system
		/// variable and commits.
		/// </summary>
		public static void AddTextRowsWithPoints()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(12480))
	{
#pragma warning disable
				var database = Application.DocumentManager.MdiActiveDocument.Database;
#pragma warning restore
	using (var transaction = database.TransactionManager.StartTransaction())
			{
				var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				var modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				string[] textStrings = { FeatureFlags2.FeatureGate.GetCodePage(66033), FeatureFlags2.FeatureGate.GetCodePage(66034), FeatureFlags2.FeatureGate.GetCodePage(66035) };
				int[] horizontalModes = { 0, 1, 2 };
				Point3d textPosition = new Point3d(91.59, 125.188, 163.155);
				Point3d alignmentPoint = new Point3d(238.232, 250.69, 48.105);
				int i = 0;
				foreach (var textString in textStrings)
				{
					var text = new DBText();
					text.SetDatabaseDefaults();
					text.Position = textPosition;
					text.Height = 188.169;
					text.TextString = textString;
					// i indexes horizontalModes in step with the foreach over textStrings.
					// Non-left modes position the text by AlignmentPoint, while left-aligned text
					// uses Position alone.
					text.HorizontalMode = (TextHorizontalMode)horizontalModes[i];
					if (text.HorizontalMode > TextHorizontalMode.TextLeft)
						text.AlignmentPoint = alignmentPoint;
					modelSpace.AppendEntity(text);
					transaction.AddNewlyCreatedDBObject(text, true);
					// The marker goes at the current alignmentPoint. For the first row that is the
					// fixed starting point, not the left-aligned text's position.
					var marker = new DBPoint(alignmentPoint);
					marker.SetDatabaseDefaults();
					marker.ColorIndex = 179;
					modelSpace.AppendEntity(marker);
					transaction.AddNewlyCreatedDBObject(marker, true);
					// Each row moves Y up by 220.580 and sets Z to 39.730: Y goes 125.188, then
					// 345.768, then 566.348. Copying this into alignmentPoint puts the markers for
					// rows two and three on their own text positions.
					textPosition = new Point3d(textPosition.X, textPosition.Y + 220.580, 39.730);
					alignmentPoint = textPosition;
					++i;
				}
				// Writes 134 to the system variable named by GetPointModeName before the commit.
				Application.SetSystemVariable(GetPointModeName(), 134);
				transaction.Commit();
			}
			}
		}
		/// <summary>
		/// Opens the database's current text style record for write and replaces its big font and
		/// font file names with GetCodePage strings. No flag is checked.
		/// </summary>
		public static void ApplyTextStyleFonts()
		{
			var database = Application.DocumentManager.MdiActiveDocument.Database;
			using (var transaction = database.TransactionManager.StartTransaction())
			{
				var textStyle = transaction.GetObject(database.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
				textStyle.BigFontFileName = FeatureFlags2.FeatureGate.GetCodePage(66036);
				textStyle.FileName = FeatureFlags2.FeatureGate.GetCodePage(66037);
				transaction.Commit();
			}
		}
		/// <summary>
		/// Runs when flag 12484 is enabled. Three transactions are nested from one manager, and
		/// each level prints NumberOfActiveTransactions. The count rises by 1, 2 and 3 over any
		/// transaction already open, then falls back by one as the inner and middle transactions
		/// close.
		/// </summary>
		public static void RunNestedTransactionDemo()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(12484))
	{
#pragma warning disable
				var document = Application.DocumentManager.MdiActiveDocument;
				var database = document.Database;
				var transactionManager = database.TransactionManager;
#pragma warning restore
	using (var outerTransaction = transactionManager.StartTransaction())
			{
				document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
				var blockTable = outerTransaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				var modelSpace = outerTransaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				var circle = new Circle() ;
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(54.13, 219.209, 93.99);
				circle.Radius = 111.154;
				modelSpace.AppendEntity(circle);
				outerTransaction.AddNewlyCreatedDBObject(circle, true);
				using (var middleTransaction = transactionManager.StartTransaction())
				{
					document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
					{
						// The circle belongs to the outer transaction, but this colour change is
						// made while the middle transaction is active.
						circle.ColorIndex = 93;
						var line = new Line(new Point3d(163.62, 145.203, 43.76), new Point3d(158.63, 45.33, 21.175));
						line.SetDatabaseDefaults();
						line.ColorIndex = 100;
						modelSpace.AppendEntity(line);
						middleTransaction.AddNewlyCreatedDBObject(line, true);
						using (var innerTransaction = transactionManager.StartTransaction())
						{
							document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
							{
								// Aborting the inner transaction rolls back only this change, so
								// the circle keeps colour 93 set in the middle level.
								circle.ColorIndex = 65;
								document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
								// The regeneration puts the inner-level colour on screen before
								// the user is asked to decide.
								document.Editor.Regen();
								var keywordOptions = new PromptKeywordOptions("");
								keywordOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
								var options = keywordOptions;
#pragma warning disable
								options.Keywords.Add(MagicTable13.DrawingCommands.YesLabel());
								options.Keywords.Add(FeatureFlags2.FeatureGate.GetCodePage(66039));
								options.Keywords.Default = FeatureFlags2.FeatureGate.GetCodePage(66039);
#pragma warning restore
	// AllowNone lets the user press Enter without typing a keyword.
	options.AllowNone = true;
								var keywordResult = document.Editor.GetKeywords(options);
								// Only a result equal to GetCodePage(66038) aborts the inner
								// transaction; any other result commits it.
								if (keywordResult.StringResult == FeatureFlags2.FeatureGate.GetCodePage(66038))
								{
									innerTransaction.Abort();
								}
								else
								{
									innerTransaction.Commit();
								}
							}
						}
						document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
						middleTransaction.Commit();
					}
				}
				document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
				outerTransaction.Commit();
			}
			}
		}
		/// <summary>
		/// The array is filled only when flag 12488 is clear.
		/// </summary>
		public static string GetViewCommandText()
		{
			byte[] commandBytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(12488))
			{
				commandBytes = new byte[]
			{
46, 95, 122, 111, 111, 109, 32, 
				95, 97, 108, 108, 32
			};
			}
			return System.Text.Encoding.UTF8.GetString(commandBytes);
		}
		public static void RunSecondaryCommand()
		{
			MagicTable13.DrawingCommands.RunPrimaryCommand2();
		}
		public static void RunCleanupRoutine()
		{
			RunNestedTransactionDemo();
		}
		/// <summary>
		/// Supplies the TextString for AddGreetingText. The array is filled only when flag 12492 is
		/// clear.
		/// </summary>
		public static string GetGreetingTextUtf16()
		{
			byte[] greetingBytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(12492))
			{
				greetingBytes = new byte[]
			{
72, 0, 101, 0, 108, 0, 108, 0, 111, 0, 44, 0, 32, 0, 87, 0, 111, 0, 114, 0, 108, 0, 100, 0, 46, 0
			};
			}
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(greetingBytes);
		}
		/// <summary>
		/// The array is filled only when flag 12496 is clear.
		/// </summary>
		public static string GetColorLinetypeName()
		{
			byte[] nameBytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(12496))
			{
				nameBytes = new byte[]
			{
67, 0, 111, 0, 108, 0, 111, 0, 114, 0, 76, 0, 105, 
				0, 110, 0, 101, 0, 116, 0, 121, 0, 112, 0, 101, 0
			};
			}
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(nameBytes);
		}
		/// <summary>
		/// Has the same structure as AddTextRowsWithPoints but runs when flag 12500 is enabled,
		/// with its own labels, height, marker colour 239 and system variable value 112.
		/// </summary>
		public static void AddLabelRowsWithPoints()
		{

			if (FeatureFlags2.FeatureGate.IsEnabled(12500))
	{
				var database = Application.DocumentManager.MdiActiveDocument.Database;
				using (var transaction = database.TransactionManager.StartTransaction())
			{
				var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				var modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				string[] labels = { FeatureFlags2.FeatureGate.GetCodePage(66040), FeatureFlags2.FeatureGate.GetCodePage(66041), FeatureFlags2.FeatureGate.GetCodePage(66042) };
				int[] horizontalModes = { 0, 1, 2 };
				Point3d textPosition = new Point3d(210.720, 225.139, 82.226);
				Point3d alignmentPoint = new Point3d(229.13, 116.121, 175.213);
				int i = 0;
				foreach (var label in labels)
				{
					var text = new DBText();
					text.SetDatabaseDefaults();
					text.Position = textPosition;
					text.Height = 211.88;
					text.TextString = label;
					text.HorizontalMode = (TextHorizontalMode)horizontalModes[i];
					if (text.HorizontalMode > TextHorizontalMode.TextLeft)
						text.AlignmentPoint = alignmentPoint;
					modelSpace.AppendEntity(text);
					transaction.AddNewlyCreatedDBObject(text, true);
					var marker = new DBPoint(alignmentPoint);
					marker.SetDatabaseDefaults();
					marker.ColorIndex = 239;
					modelSpace.AppendEntity(marker);
					transaction.AddNewlyCreatedDBObject(marker, true);
					// Rows step 210.150 in Y with Z set to 165.152: Y goes 225.139, then 435.289,
					// then 645.439.
					textPosition = new Point3d(textPosition.X, textPosition.Y + 210.150, 165.152);
					alignmentPoint = textPosition;
					++i;
				}
				
				Application.SetSystemVariable(GetPointModeName(), 112);
				transaction.Commit();
			}
			}
		}
		/// <summary>
		/// The array is filled only when flag 12504 is clear.
		/// </summary>
		public static string GetSelectionCountMessage()
		{
			byte[] messageBytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(12504))
			{
				messageBytes = new byte[]
			{
78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0, 102, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0, 116, 0, 115, 0, 32, 0, 115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0, 101, 0, 100, 0, 58, 0, 32, 0, 53, 0, 51, 0
			};
			}
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(messageBytes);
		}
		public static void RunExtraRoutine()
		{
			AddLabelRowsWithPoints();
		}
		/// <summary>
		/// Decoded with UTF-7. Both row-building methods use the result as the name of the system
		/// variable they set.
		/// </summary>
		public static string GetPointModeName()
		{
			var modeBytes = new byte[]
			{
80, 68, 77, 79, 68, 69
			};
			return System.Text.Encoding.UTF7.GetString(modeBytes);
		}
	}
}
