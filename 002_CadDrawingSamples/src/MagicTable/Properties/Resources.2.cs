/*
 * Groups three kinds of static helpers for the drawing samples. Many methods only forward to
 * another member of the partial Resources class with no arguments or checks. The string getters
 * build text from byte arrays with a chosen encoding, and most of them fill the array only when
 * FeatureFlags2.FeatureGate.IsEnabled returns false for their own number. The rest work on the
 * active document: two manage named layer states, and the drawing methods open a transaction, add
 * entities to model space and commit. Two of the drawing methods nest three transactions and let a
 * keyword prompt decide whether the innermost one is kept.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
namespace MagicTable.Properties
{
	public partial class Resources
	{
		/// <summary>
		/// Forwards to AddRotatedPolyline; the other one-line Run methods below follow the same
		/// forwarding pattern.
		/// </summary>
		public static void RunDeferredSetup()
		{
			AddRotatedPolyline();
		}

		/// <summary>
		/// Decodes a fixed 13-byte table with UTF-7, and gate 4064 decides whether that table is
		/// built.
		/// </summary>
		public static string GetColorLinetypeName()
		{
			byte[] bytes = null;
			// The table is assigned only when the gate is not enabled; otherwise bytes is still
			// null when it reaches the decoder.
			if (!FeatureFlags2.FeatureGate.IsEnabled(4064))
			{
				bytes = new byte[13] { 
					67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101
				};
			}
			return Encoding.UTF7.GetString(bytes);
		}

		public static void RunSecondarySetup()
		{
			AddLeaderToModelSpace();
		}

		/// <summary>
		/// UTF-32 reads four bytes per character, so the 40-byte table decodes to ten characters;
		/// gate 4068 controls whether the table is filled.
		/// </summary>
		public static string GetMtlAverageText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4068))
			{
				bytes = new byte[40]
				{
					109, 0, 0, 0, 116, 0, 0, 0, 108, 0,
					0, 0, 65, 0, 0, 0, 118, 0, 0, 0,
					101, 0, 0, 0, 114, 0, 0, 0, 97, 0,
					0, 0, 103, 0, 0, 0, 101, 0, 0, 0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// The UTF-7, UTF-8 and UTF-32 getters use a fixed encoding, but this one resolves its
		/// encoding at call time. FeatureGate.GetCodePage(170) supplies the code page passed to
		/// Encoding.GetEncoding, so the result depends on that lookup as well as on gate 4072.
		/// </summary>
		public static string GetObjectSelectionPrompt()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4072))
			{
				bytes = new byte[28]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
					108, 101, 99, 116, 101, 100, 58, 32
				};
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		/// <summary>
		/// Renames one named layer state of the active drawing to another, taking the two names
		/// from GetColorLinetypeKeyName and GetUtf8LabelB.
		/// </summary>
		public static void RenameLayerStateIfAbsent()
		{
			Autodesk.AutoCAD.DatabaseServices.LayerStateManager layerStateManager = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			string primaryLayer = GetColorLinetypeKeyName();
			string secondaryLayer = GetUtf8LabelB();
			// Both conditions are needed: the source state must exist so there is something to
			// rename, and the target must be absent so an existing state with that name is left
			// alone. If either test fails, the method does nothing.
			if (layerStateManager.HasLayerState(primaryLayer) && !layerStateManager.HasLayerState(secondaryLayer))
			{
				layerStateManager.RenameLayerState(primaryLayer, secondaryLayer);
			}
		}

		/// <summary>
		/// Builds its 8-byte UTF-32 table inline with no gate, so every call returns two
		/// characters.
		/// </summary>
		public static string GetNoKeyword()
		{
			return Encoding.UTF32.GetString(new byte[8] { 78, 0, 0, 0, 111, 0, 0, 0 });
		}

		/// <summary>
		/// Shows nested transactions. A circle is added in an outer transaction, then recoloured
		/// and joined by a line in a second one, then recoloured again in a third. The user's
		/// keyword answer decides whether the third transaction is committed or aborted.
		/// </summary>
		public static void DrawCircleAndLineWithKeywordPrompt()
		{
			// The whole body runs only when gate 4076 is enabled;
			// DrawSecondCircleAndLineWithKeywordPrompt uses the opposite test.
			if (FeatureFlags2.FeatureGate.IsEnabled(4076))
			{
				Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				Autodesk.AutoCAD.DatabaseServices.Database database = mdiActiveDocument.Database;
				Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = database.TransactionManager;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = transactionManager.StartTransaction())
				{
					// Each WriteMessage appends NumberOfActiveTransactions to a prefix from
					// GetCodePage(42192). On this path the printed counts are 1, 2 and 3, then 2
					// and 1 as the inner transactions are disposed.
					mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
					// SetDatabaseDefaults takes layer, color and similar properties from the
					// database's current settings before the center and radius are set.
					circle.SetDatabaseDefaults();
					circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(243.121, 222.236, 29.88);
					circle.Radius = 191.118;
					modelSpace.AppendEntity(circle);
					// The circle is registered with the outermost transaction, so it survives an
					// abort of either inner transaction and is stored only when that outer
					// transaction commits.
					transaction.AddNewlyCreatedDBObject(circle, true);
					// This transaction starts while the outer one is still open, so it nests
					// inside it; the finally block disposes it the same way a using statement
					// would.
					Autodesk.AutoCAD.DatabaseServices.Transaction transaction2 = transactionManager.StartTransaction();
					try
					{
						mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
						// This color change is made inside the second transaction, so it lasts
						// only if that transaction commits.
						circle.ColorIndex = 95;
						Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(new Autodesk.AutoCAD.Geometry.Point3d(41.48, 157.47, 112.41), new Autodesk.AutoCAD.Geometry.Point3d(47.31, 237.216, 231.122));
						line.SetDatabaseDefaults();
						line.ColorIndex = 82;
						modelSpace.AppendEntity(line);
						// The line belongs to the second transaction, so it reaches the drawing
						// only through the second commit and then the outer commit.
						transaction2.AddNewlyCreatedDBObject(line, true);
						// Third level of nesting; the changes made here are the ones the keyword
						// prompt can roll back.
						Autodesk.AutoCAD.DatabaseServices.Transaction transaction3 = transactionManager.StartTransaction();
						try
						{
							mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
							// Example: if the third transaction aborts, the circle returns to
							// color index 95 from the second level; if it commits, 170 is kept.
							circle.ColorIndex = 170;
							mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
							// Regen redraws the view so the color set in the innermost transaction
							// is visible before the user is asked.
							mdiActiveDocument.Editor.Regen();
							// The empty constructor message is replaced by the GetCodePage(42260)
							// text. The keywords come from GetUtf32Label and GetUtf32Token, and
							// the default comes from GetNoKeyword.
							Autodesk.AutoCAD.EditorInput.PromptKeywordOptions promptKeywordOptions = new Autodesk.AutoCAD.EditorInput.PromptKeywordOptions("");
							promptKeywordOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
							promptKeywordOptions.Keywords.Add(GetUtf32Label());
							promptKeywordOptions.Keywords.Add(GetUtf32Token());
							promptKeywordOptions.Keywords.Default = GetNoKeyword();
							// AllowNone lets the user answer by pressing Enter alone instead of
							// typing a keyword.
							promptKeywordOptions.AllowNone = true;
							// A StringResult equal to GetNoText aborts the innermost transaction,
							// and any other result commits it.
							if (mdiActiveDocument.Editor.GetKeywords(promptKeywordOptions).StringResult == GetNoText())
							{
								transaction3.Abort();
							}
							else
							{
								transaction3.Commit();
							}
						}
						finally
						{
							// Dispose runs whether the prompt returns or throws, so the third
							// transaction is closed before the second one goes on.
							if (transaction3 != null)
							{
								transaction3.Dispose();
							}
						}
						mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
						// Commits into the outer transaction the line and whichever circle color
						// is left after the third level's outcome.
						transaction2.Commit();
					}
					finally
					{
						if (transaction2 != null)
						{
							transaction2.Dispose();
						}
					}
					mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
					// Only this commit writes the circle, the line and the final color to the
					// database; leaving the using block without it would drop all of them.
					transaction.Commit();
				}
			}
		}

		public static void RunDrawingSampleOne()
		{
			DrawSampleGeometry();
		}

		public static void RunDrawingSampleTwo()
		{
			DrawSecondSampleGeometry();
		}

		/// <summary>
		/// Same bytes and encoding as GetNoKeyword, so the two methods return equal strings.
		/// </summary>
		public static string GetNoKeywordDefault()
		{
			return Encoding.UTF32.GetString(new byte[8] { 78, 0, 0, 0, 111, 0, 0, 0 });
		}

		public static void RunPolylineSample()
		{
			DrawOffsetPolyline();
		}

		public static void RunMiscSample()
		{
			RunMiscDelegate();
		}

		/// <summary>
		/// Ungated UTF-7 decode of a six-byte table; every byte is below 128, so it yields six
		/// characters.
		/// </summary>
		public static string GetCenterKeyword()
		{
			return Encoding.UTF7.GetString(new byte[6] { 67, 101, 110, 116, 101, 114 });
		}

		/// <summary>
		/// Same 13 bytes as GetColorLinetypeName but decoded as UTF-8 under gate 4080. None of
		/// these bytes gets special UTF-7 handling, so both methods return equal text when their
		/// tables are filled.
		/// </summary>
		public static string GetColorLinetypeKeyName()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4080))
			{
				bytes = new byte[13] { 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 };
			}
			return Encoding.UTF8.GetString(bytes);
		}

		public static void RunEntityTransaction()
		{
			DrawCircleAndLineWithKeywordPrompt();
		}

		/// <summary>
		/// Repeats the nested-transaction sequence with other coordinates and colors, but runs only
		/// when gate 4084 is not enabled. Its keywords come from GetCodePageKeywordA and
		/// GetNegativeLabel, and its default comes from GetNoLabel.
		/// </summary>
		public static void DrawSecondCircleAndLineWithKeywordPrompt()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(4084))
			{
				Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				Autodesk.AutoCAD.DatabaseServices.Database database = mdiActiveDocument.Database;
				Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = database.TransactionManager;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = transactionManager.StartTransaction())
				{
					mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(135.164, 186.241, 129.87);
					circle.Radius = 212.142;
					modelSpace.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					Autodesk.AutoCAD.DatabaseServices.Transaction transaction2 = transactionManager.StartTransaction();
					try
					{
						mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
						circle.ColorIndex = 226;
						Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(new Autodesk.AutoCAD.Geometry.Point3d(191.226, 139.121, 151.28), new Autodesk.AutoCAD.Geometry.Point3d(139.32, 165.176, 233.176));
						line.SetDatabaseDefaults();
						line.ColorIndex = 228;
						modelSpace.AppendEntity(line);
						transaction2.AddNewlyCreatedDBObject(line, true);
						Autodesk.AutoCAD.DatabaseServices.Transaction transaction3 = transactionManager.StartTransaction();
						try
						{
							mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
							// Example: if the third transaction aborts, the circle returns to 226
							// from the second level; if it commits, it keeps 194.
							circle.ColorIndex = 194;
							mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
							mdiActiveDocument.Editor.Regen();
							Autodesk.AutoCAD.EditorInput.PromptKeywordOptions promptKeywordOptions = new Autodesk.AutoCAD.EditorInput.PromptKeywordOptions("");
							promptKeywordOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
							promptKeywordOptions.Keywords.Add(GetCodePageKeywordA());
							promptKeywordOptions.Keywords.Add(GetNegativeLabel());
							promptKeywordOptions.Keywords.Default = GetNoLabel();
							promptKeywordOptions.AllowNone = true;
							// The abort test compares with GetUtf32NoLabel, a different getter
							// from the default set above. Choosing the default therefore aborts
							// only if those two methods return the same text.
							if (mdiActiveDocument.Editor.GetKeywords(promptKeywordOptions).StringResult == GetUtf32NoLabel())
							{
								transaction3.Abort();
							}
							else
							{
								transaction3.Commit();
							}
						}
						finally
						{
							if (transaction3 != null)
							{
								transaction3.Dispose();
							}
						}
						mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
						transaction2.Commit();
					}
					finally
					{
						if (transaction2 != null)
						{
							transaction2.Dispose();
						}
					}
					mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
					transaction.Commit();
				}
			}
		}

		public static void RunFinalSample()
		{
			ShowLayerNameList();
		}

		public static void RunSetupSample()
		{
			AddArrowLeader();
		}

		/// <summary>
		/// Decodes a 32-byte table as UTF-8 under gate 4088.
		/// </summary>
		public static string GetLayersInDrawingMessage()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4088))
			{
				bytes = new byte[32]
				{
					84, 104, 101, 32, 108, 97, 121, 101, 114, 115, 32, 105, 110, 32, 116, 104, 
					105, 115, 32, 100, 114, 97, 119, 105, 110, 103, 32, 97, 114, 101, 58, 32
				};
			}
			return Encoding.UTF8.GetString(bytes);
		}

		public static void RunMiscDelegate()
		{
			ShowFilteredSelectionCount();
		}

		public static void RunLayerSetupDelegate()
		{
			CreateFrozenLayer();
		}

		/// <summary>
		/// Same table and code-page lookup as GetObjectSelectionPrompt, but gated by 4092.
		/// </summary>
		public static string GetObjectCountPrompt()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4092))
			{
				bytes = new byte[28]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
					108, 101, 99, 116, 101, 100, 58, 32
				};
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		/// <summary>
		/// Identical to GetColorLinetypeKeyName except for its gate number, 4096.
		/// </summary>
		public static string GetColorLinetypeLabel()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4096))
			{
				bytes = new byte[13] { 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 };
			}
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Saves the layer state named by GetColorLinetypeKey only when no state with that name
		/// exists, so repeated calls leave the first saved state in place.
		/// </summary>
		public static void SaveLayerStateIfAbsent()
		{
			Autodesk.AutoCAD.DatabaseServices.LayerStateManager layerStateManager = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			string name = GetColorLinetypeKey();
			if (!layerStateManager.HasLayerState(name))
			{
				// The masks limit the saved state to each layer's color and linetype, and
				// ObjectId.Null passes no viewport.
				layerStateManager.SaveLayerState(name, Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.Color | Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.LineType, Autodesk.AutoCAD.DatabaseServices.ObjectId.Null);
			}
		}

		/// <summary>
		/// Decodes a 64-byte table with the encoding for GetCodePage(52) under gate 4100;
		/// GetNoKeywordWide and GetAbcLabel use the same lookup without a gate.
		/// </summary>
		public static string GetLayersInDrawingMessageWide()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4100))
			{
				bytes = new byte[64]
				{
					84, 0, 104, 0, 101, 0, 32, 0, 108, 0,
					97, 0, 121, 0, 101, 0, 114, 0, 115, 0,
					32, 0, 105, 0, 110, 0, 32, 0, 116, 0,
					104, 0, 105, 0, 115, 0, 32, 0, 100, 0,
					114, 0, 97, 0, 119, 0, 105, 0, 110, 0,
					103, 0, 32, 0, 97, 0, 114, 0, 101, 0,
					58, 0, 32, 0
				};
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		/// <summary>
		/// Adds a closed six-vertex lightweight polyline to model space, rotated about the current
		/// UCS Z axis, but only when gate 4104 is enabled.
		/// </summary>
		public static void DrawRotatedPolyline()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(4104))
			{
				Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				Autodesk.AutoCAD.DatabaseServices.Database database = mdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
					polyline.SetDatabaseDefaults();
					// AddVertexAt takes an index, a point, a bulge, a start width and an end
					// width. The indices run from 0 to 5 in order, so each vertex goes at the end.
					polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(54.47, 122.107), 254.152, 22.237, 195.188);
					polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(63.119, 37.204), 133.16, 197.214, 16.65);
					polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(214.224, 81.218), 8.126, 34.229, 41.6);
					polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(215.159, 59.77), 46.59, 108.31, 152.69);
					polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(49.71, 13.139), 113.125, 153.96, 40.2);
					polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(19.88, 154.26), 37.145, 151.203, 221.148);
					// Closed adds the segment from vertex 5 back to vertex 0, and that segment
					// uses vertex 5's bulge and widths.
					polyline.Closed = true;
					Autodesk.AutoCAD.Geometry.CoordinateSystem3d coordinateSystem = mdiActiveDocument.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d;
					// Matrix3d.Rotation reads its angle in radians and turns about the UCS Z axis
					// through the given point. Because the transform comes before AppendEntity,
					// the stored entity is already rotated.
					polyline.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Rotation(228.7856, coordinateSystem.Zaxis, new Autodesk.AutoCAD.Geometry.Point3d(159.134, 145.56, 226.139)));
					modelSpace.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					transaction.Commit();
				}
			}
		}

		public static string GetNoKeywordWide()
		{
			byte[] bytes = new byte[4] { 78, 0, 111, 0 };
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		public static void RunRotateSample()
		{
			DrawRotatedPolyline();
		}

		public static void RunPromptSample()
		{
			DrawCircleWithLinesAndPrompt();
		}

		/// <summary>
		/// Decodes a 53-byte table as UTF-8 under gate 4108.
		/// </summary>
		public static string GetMtextRtfSample()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4108))
			{
				bytes = new byte[53]
				{
					123, 123, 92, 72, 49, 46, 53, 120, 59, 32, 
					66, 105, 103, 32, 116, 101, 120, 116, 125, 92, 
					65, 50, 59, 32, 111, 118, 101, 114, 32, 116, 
					101, 120, 116, 92, 65, 49, 59, 47, 92, 65, 
					48, 59, 117, 110, 100, 101, 114, 32, 116, 
					101, 120, 116, 125
				};
			}
			return Encoding.UTF8.GetString(bytes);
		}

		public static string GetAbcLabel()
		{
			byte[] bytes = new byte[6] { 65, 0, 66, 0, 67, 0 };
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		public static void RunTextSample()
		{
			AddMTextAnnotation();
		}

		public static void RunOtherSample()
		{
			DrawCircleAndLineWithPrompt();
		}

		/// <summary>
		/// Decodes an 18-byte table as UTF-7 under gate 4112.
		/// </summary>
		public static string GetPolylineAreaPrompt()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4112))
			{
				bytes = new byte[18]
				{
					65, 114, 101, 97, 32, 111, 102, 32, 112, 111, 
					108, 121, 108, 105, 110, 101, 58, 32
				};
			}
			return Encoding.UTF7.GetString(bytes);
		}

		public static void RunAreaSample()
		{
			DrawPolylineFromPoints();
		}

		/// <summary>
		/// Decodes a 23-byte table with the same GetCodePage(170) encoding as the two object-count
		/// getters, under gate 4116.
		/// </summary>
		public static string GetClipboardTableText()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4116))
			{
				bytes = new byte[23]
				{
					99, 116, 101, 67, 111, 112, 121, 84, 97, 98,
					108, 101, 84, 111, 67, 108, 105, 112, 98, 111,
					97, 114, 100
				};
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}
	}
}
