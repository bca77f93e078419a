/*
 * Sample routines for the active AutoCAD document: they add a line, circles, cloned circles and an
 * offset polyline, create layers that are switched off, rewrite the current linetype's
 * description, and count entities picked through a selection filter. Each drawing routine follows
 * the same pattern: start a transaction on the active database, open the symbol or block table for
 * read, open the target record for write, append each new entity and register it with
 * AddNewlyCreatedDBObject, then commit. Leaving a using block without Commit discards every change
 * made in it. Most routines first check FeatureFlags2.FeatureGate, and many Run methods only
 * forward to another routine. String helpers turn byte tables into prompts, names and messages
 * with a chosen Encoding.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System.Text;

namespace AutoCadSamples2
{
	public partial class DrawingSamples2
	{
		/// <summary>
		/// Returns ComparePointsInBounds' result for the same two arguments, unchanged.
		/// </summary>
		public bool ComputeCombinedValue(double a, double b)
		{
			return ComparePointsInBounds(a, b);
		}

		public static void RunSpaceLineDemo()
		{
			RunTextSample();
		}

		public static void RunDrawCircleDemo()
		{
			RunEncodingDemo();
		}

		public static void RunLayerHideDemo()
		{
			CreateHiddenLayerWithCircle();
		}

		public static void RunTaskNineDemo()
		{
			PromptAndAddLine2();
		}

		/// <summary>
		/// Runs only when gate 32320 is enabled. It lets the user pick a target space by keyword
		/// and appends one fixed line there. If the prompt is cancelled it returns inside the using
		/// block, so the uncommitted transaction is disposed and the database is left as it was.
		/// </summary>
		public static void PromptAndAddLine2()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(32320))
			{
				Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				Database database = mdiActiveDocument.Database;
				Transaction transaction = database.TransactionManager.StartTransaction();
				using (transaction)
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					// The empty message given to the constructor is replaced on the next line by
					// the text that GetCodePage(42398) returns.
					PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions("");
					promptKeywordOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(42398);
					PromptKeywordOptions promptKeywordOptions2 = promptKeywordOptions;
					// Three keywords are offered. AllowNone = false rejects a bare Enter, and
					// AppendKeywordsToMessage shows the keywords after the prompt text.
					promptKeywordOptions2.Keywords.Add(GetModelLabel3());
					promptKeywordOptions2.Keywords.Add(GetPaperName());
					promptKeywordOptions2.Keywords.Add(GetCurrentLabel());
					promptKeywordOptions2.AllowNone = false;
					promptKeywordOptions2.AppendKeywordsToMessage = true;
					PromptResult keywords = mdiActiveDocument.Editor.GetKeywords(promptKeywordOptions2);
					if (keywords.Status != PromptStatus.OK)
					{
						return;
					}
					BlockTableRecord blockTableRecord;
					// The answer is compared with GetUtf7TextA and GetPaperLabel, not with the
					// helpers used to add the keywords. Any answer equal to neither, including the
					// third keyword, falls through to the current space.
					if (keywords.StringResult == GetUtf7TextA())
					{
						blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					}
					else if (keywords.StringResult == GetPaperLabel())
					{
						blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.PaperSpace], OpenMode.ForWrite) as BlockTableRecord;
					}
					else
					{
						// CurrentSpaceId is whichever space block the drawing is working in at the
						// moment, so the line goes to model space or to the active layout.
						blockTableRecord = transaction.GetObject(database.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
					}
					// Both endpoints have a nonzero Z, so the line does not lie in the XY plane.
					// SetDatabaseDefaults then applies the database's current layer, color and
					// linetype before the line is appended.
					Line line = new Line(new Point3d(131.157, 71.85, 223.247), new Point3d(74.255, 11.62, 47.75));
					line.SetDatabaseDefaults();
					// AppendEntity must come before AddNewlyCreatedDBObject. After registration
					// the transaction owns the line and commits it together with the space record.
					blockTableRecord.AppendEntity(line);
					transaction.AddNewlyCreatedDBObject(line, true);
					transaction.Commit();
				}
			}
		}

		public static void RunLinetypeDescriptionDemo()
		{
			RunBlockSample();
		}

		public static void RunCircleCloneDemo()
		{
			StartShapeDemo();
		}

		/// <summary>
		/// Turns a three-byte table into a string with UTF-8. Every byte is below 128, so the
		/// result has three characters.
		/// </summary>
		public static string GetOrTokenText()
		{
			string @string = Encoding.UTF8.GetString(new byte[3] { 60, 111, 114 });
			return @string;
		}

		/// <summary>
		/// Runs only when gate 32324 is enabled. It appends a circle of radius 19.1 and then a
		/// clone of it with radius 18.183. The clone copies the center and properties, so the two
		/// circles are concentric.
		/// </summary>
		public static void AddCircleAndCloneToModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(32324))
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(11.117, 178.127, 15.252);
					circle.Radius = 19.1;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					// Clone gives a copy that is not yet in the database. It needs its own
					// AppendEntity and AddNewlyCreatedDBObject, just as the original did.
					Circle circle2 = circle.Clone() as Circle;
					circle2.Radius = 18.183;
					blockTableRecord.AppendEntity(circle2);
					transaction.AddNewlyCreatedDBObject(circle2, true);
					transaction.Commit();
				}
			}
		}

		public static void RunLayerAddDemo()
		{
			RunLayerCreateDemo();
		}

		public static void RunLinetypeSetDemo()
		{
			RunNumberCommand();
		}

		/// <summary>
		/// Has no feature gate. It opens the record that Celtype, the current linetype, points to
		/// for write and replaces its AsciiDescription with GetLabelText.
		/// </summary>
		public static void SetLinetypeAsciiDescription()
		{
			Database mdiActiveDatabase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			Transaction transaction = mdiActiveDatabase.TransactionManager.StartTransaction();
			using (transaction)
			{
				LinetypeTableRecord linetypeTableRecord = transaction.GetObject(mdiActiveDatabase.Celtype, OpenMode.ForWrite) as LinetypeTableRecord;
				linetypeTableRecord.AsciiDescription = GetLabelText();
				transaction.Commit();
			}
		}

		/// <summary>
		/// Runs only when gate 32328 reports disabled. It gets or creates the layer named by
		/// GetUtf32LayerName, switches that layer off, and draws a circle on it in model space, so
		/// the circle is in the drawing but not displayed.
		/// </summary>
		public static void CreateHiddenLayerWithCircle()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(32328))
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				Transaction transaction = database.TransactionManager.StartTransaction();
				using (transaction)
				{
					LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
					string text = GetUtf32LayerName();
					LayerTableRecord layerTableRecord;
					// The layer table stays open for read and is upgraded only when a new record
					// must be added. An existing layer is opened for write directly, so turning it
					// off also hides any entities already on it.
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
						layerTableRecord = transaction.GetObject(layerTable[text], OpenMode.ForWrite) as LayerTableRecord;
					}
					layerTableRecord.IsOff = true;
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(80.207, 151.189, 232.23);
					circle.Radius = 195.155;
					// The layer is assigned by name, which works only because the branch above
					// made sure the table holds that name.
					circle.Layer = text;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Runs only when gate 32332 reports disabled. It asks for a filtered selection and shows
		/// the number of picked entities, or the no-selection message when the prompt does not
		/// return OK.
		/// </summary>
		public static void ShowSelectedEntityCount2()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(32332))
			{
				Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
				TypedValue[] array = new TypedValue[4];
				// DXF code -4 marks a conditional operator and code 0 an entity type. The tokens
				// at the first and last positions open and close the group that holds the two type
				// names.
				array[0] = new TypedValue(-4, GetOpenTagText());
				array[1] = new TypedValue(0, GetTextTypeName());
				array[2] = new TypedValue(0, GetUnicodeTextD());
				array[3] = new TypedValue(-4, GetOrGreaterToken());
				SelectionFilter filter = new SelectionFilter(array);
				PromptSelectionResult selection = editor.GetSelection(filter);
				if (selection.Status == PromptStatus.OK)
				{
					SelectionSet value = selection.Value;
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUtf7Message2() + value.Count);
				}
				else
				{
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoSelectionMessage());
				}
			}
		}

		public static void RunLayerCreateDemo()
		{
			RunPolylineDemo();
		}

		/// <summary>
		/// Same steps as SetLinetypeAsciiDescription, with the description taken from
		/// GetWarningText.
		/// </summary>
		public static void SetLinetypeAsciiDescriptionFromResource()
		{
			Database mdiActiveDatabase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			Transaction transaction = mdiActiveDatabase.TransactionManager.StartTransaction();
			using (transaction)
			{
				LinetypeTableRecord linetypeTableRecord = transaction.GetObject(mdiActiveDatabase.Celtype, OpenMode.ForWrite) as LinetypeTableRecord;
				linetypeTableRecord.AsciiDescription = GetWarningText();
				transaction.Commit();
			}
		}

		/// <summary>
		/// Same steps as CreateHiddenLayerWithCircle, for the layer named by GetAbcText and gate
		/// 32336, with a different circle. This layer is also set IsOff, so the circle added here
		/// is not shown either.
		/// </summary>
		public static void CreateLayerWithCircleInModelSpace()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(32336))
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				Transaction transaction = database.TransactionManager.StartTransaction();
				using (transaction)
				{
					LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
					string text = GetAbcText();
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
						layerTableRecord = transaction.GetObject(layerTable[text], OpenMode.ForWrite) as LayerTableRecord;
					}
					layerTableRecord.IsOff = true;
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(45.247, 124.6, 204.129);
					circle.Radius = 168.13;
					circle.Layer = text;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// The Encoding is looked up by the name that GetCodePage(170) returns and then applied to
		/// a six-byte table.
		/// </summary>
		public static string GetCircleLiteral()
		{
			string @string = Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[6] { 67, 73, 82, 67, 76, 69 });
			return @string;
		}

		/// <summary>
		/// The byte table is used only when gate 32340 is off, and it is decoded with UTF-7.
		/// </summary>
		public static string GetSelectedObjectCountMessage()
		{
			byte[] array = ((!FeatureFlags2.FeatureGate.IsEnabled(32340)) ? new byte[31]
			{
				78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
				111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
				108, 101, 99, 116, 101, 100, 58, 32, 49, 53,
				49
			} : null);
			return Encoding.UTF7.GetString(array);
		}

		public static void RunBlockDemo()
		{
			CountSelectedBlocks();
		}

		public static void RunAuxDemo()
		{
			AddCircleAndCloneToModelSpace();
		}

		/// <summary>
		/// Like AddCircleAndCloneToModelSpace, but under gate 32344 the clone is larger: radius
		/// 151.24 around the same center as the 98.89 original.
		/// </summary>
		public static void AddConcentricCirclesToModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(32344))
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(124.248, 168.7, 198.31);
					circle.Radius = 98.89;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					Circle circle2 = circle.Clone() as Circle;
					circle2.Radius = 151.24;
					blockTableRecord.AppendEntity(circle2);
					transaction.AddNewlyCreatedDBObject(circle2, true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Runs only when gate 32348 is enabled. In the filter, code 0 limits the entity type, the
		/// -4 token from GetComparisonText2 sets a relational test, and code 40, a circle's radius,
		/// is compared against 96.
		/// </summary>
		public static void ShowSelectionByFilterCount()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(32348))
			{
				Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
				TypedValue[] array = new TypedValue[3];
				array[0] = new TypedValue(0, GetCircleClassName());
				array[1] = new TypedValue(-4, GetComparisonText2());
				array[2] = new TypedValue(40, 96);
				SelectionFilter filter = new SelectionFilter(array);
				PromptSelectionResult selection = editor.GetSelection(filter);
				if (selection.Status == PromptStatus.OK)
				{
					SelectionSet value = selection.Value;
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionCountPrefix() + value.Count);
				}
				else
				{
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoSelectionMessage());
				}
			}
		}

		/// <summary>
		/// Unlike the other wrappers, this one calls CadDrawingTools2.MainForm instead of a member
		/// of this partial class.
		/// </summary>
		public static void RunSplineDemo()
		{
			CadDrawingTools2.MainForm.RunSplineSample();
		}

		/// <summary>
		/// The 43-byte table is passed on only when gate 32352 is off, and it is decoded with
		/// UTF-7.
		/// </summary>
		public static string GetMTextSampleText()
		{
			byte[] array = new byte[43]
			{
				84, 104, 105, 115, 32, 105, 115, 32, 97, 32,
				116, 101, 120, 116, 32, 115, 116, 114, 105, 110,
				103, 32, 102, 111, 114, 32, 116, 104, 101, 32,
				77, 84, 101, 120, 116, 32, 111, 98, 106, 101,
				99, 116, 46
			};
			byte[] array2 = ((!FeatureFlags2.FeatureGate.IsEnabled(32352)) ? array : null);
			return Encoding.UTF7.GetString(array2);
		}

		public static void RunDptDemo()
		{
			AddConcentricCirclesToModelSpace();
		}

		public static void RunJoinDemo()
		{
			AddPolylineWithOffsetCurves();
		}

		public static void RunXdDemo()
		{
			ShowSelectionByFilterCount();
		}

		public static void RunOffsetDemo2()
		{
			RunSixthPhase();
		}

		public static void RunCopyDemo()
		{
			RunAlternateSetup();
		}

		public static void RunWorkItemDemo()
		{
			CreateLayerWithCircleInModelSpace();
		}

		public static void RunUqSampleDemo()
		{
			InvokeCommandD();
		}

		/// <summary>
		/// Runs only when gate 32356 is enabled. It appends an open six-vertex polyline to model
		/// space and then appends every curve that offsetting it by 159.102 produces.
		/// </summary>
		public static void AddPolylineWithOffsetCurves()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(32356))
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					// AddVertexAt takes the index, the 2D point, the bulge of the segment that
					// starts there, and that segment's start and end widths. The indices 0 to 5
					// append the vertices in order.
					polyline.AddVertexAt(0, new Point2d(42.129, 155.229), 204.136, 48.182, 65.74);
					polyline.AddVertexAt(1, new Point2d(8.244, 36.58), 223.122, 172.141, 131.3);
					polyline.AddVertexAt(2, new Point2d(102.48, 21.136), 66.195, 120.227, 41.54);
					polyline.AddVertexAt(3, new Point2d(37.25, 146.19), 78.74, 39.214, 93.113);
					polyline.AddVertexAt(4, new Point2d(72.221, 198.228), 228.149, 66.247, 125.2);
					polyline.AddVertexAt(5, new Point2d(147.27, 108.209), 68.7, 109.63, 94.33);
					blockTableRecord.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					// GetOffsetCurves returns new entities that are not in the database yet. Each
					// one is appended and registered in the loop, and an empty collection adds
					// nothing.
					DBObjectCollection offsetCurves = polyline.GetOffsetCurves(159.102);
					foreach (Entity item in offsetCurves)
					{
						blockTableRecord.AppendEntity(item);
						transaction.AddNewlyCreatedDBObject(item, true);
					}
					transaction.Commit();
				}
			}
		}

		public static void RunEacSampleDemo()
		{
			SetLinetypeAsciiDescriptionFromResource();
		}

		public static void RunRycDemo()
		{
			RunPromptCommand();
		}

		/// <summary>
		/// The 12-byte table is decoded with UTF-32 at four bytes per character, which gives three
		/// characters. It is used only when gate 32360 is off.
		/// </summary>
		public static string GetUtf32LayerName()
		{
			byte[] array = ((!FeatureFlags2.FeatureGate.IsEnabled(32360)) ? new byte[12]
			{
				65, 0, 0, 0, 66, 0, 0, 0, 67, 0,
				0, 0
			} : null);
			return Encoding.UTF32.GetString(array);
		}
	}
}
