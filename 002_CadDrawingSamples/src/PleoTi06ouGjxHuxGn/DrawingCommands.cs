/*
 * Holds AutoCAD command bodies and the string helpers they use. Each command takes the active
 * document from the document manager and then does one of these: prompts for a filtered selection
 * and reports its count, deletes or imports a layer state, or opens transactions on the drawing
 * database to add circles, lines and a layer to model space. Two commands nest three transactions
 * and let a keyword prompt decide whether the innermost one commits or aborts, printing the active
 * transaction count at each depth. Most string helpers decode a fixed byte array with a chosen
 * encoding, and fill the array only when a feature gate reports its id as not enabled.
 */
using System;
using System.IO;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Document = Autodesk.AutoCAD.ApplicationServices.Document;
namespace PleoTi06ouGjxHuxGn
{
	public partial class DrawingCommands
	{
		/// <summary>
		/// The array is filled only when gate 12568 reports disabled; otherwise it stays null when
		/// handed to UTF-8. All 42 bytes are below 128, so UTF-8 yields one character per byte,
		/// giving 42 characters.
		/// </summary>
		public static string GetPickfirstMessagePrefix()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(12568))
			{
				array = new byte[42]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 105, 110, 32, 80, 105, 99, 107, 102, 105, 114,
					115, 116, 32, 115, 101, 108, 101, 99, 116, 105, 111, 110, 58, 32
				};
			}
			return Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// Prompts for a selection restricted to one entity type and shows the size of the
		/// resulting set in an alert dialog.
		/// </summary>
		public static void ShowSelectionCount3()
		{
			Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
			TypedValue[] array = new TypedValue[1];
			// Group code 0 filters on entity type name, so only entities whose type matches the
			// name returned by GetCircleEntityName can be picked.
			array.SetValue(new TypedValue(0, CadCommands.DrawingCommands.GetCircleEntityName()), 0);
			SelectionFilter filter = new SelectionFilter(array);
			PromptSelectionResult selection = editor.GetSelection(filter);
			// Any status other than OK, such as a cancelled or empty prompt, takes the else branch
			// and shows fixed text with no count.
			if (selection.Status == PromptStatus.OK)
			{
				Autodesk.AutoCAD.EditorInput.SelectionSet value = selection.Value;
				// The count is appended to the prefix from GetSelectedEntityErrorText, so a set of
				// 4 yields that prefix followed by "4".
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedEntityErrorText() + value.Count);
			}
			else
			{
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
			}
		}

		/// <summary>
		/// Starts with the same 42 bytes as GetPickfirstMessagePrefix plus two more, gated on id
		/// 12572. It decodes with the encoding whose code page GetCodePage(170) returns, so the
		/// text depends on that page.
		/// </summary>
		public static string GetAlternateCountMessage()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(12572))
			{
				array = new byte[44]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 105, 110, 32, 80, 105, 99, 107, 102, 105, 114,
					115, 116, 32, 115, 101, 108, 101, 99, 116, 105, 111, 110, 58, 32, 54, 48
				};
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
		}

		/// <summary>
		/// The same 42-byte start plus three more bytes, gated on id 12576 and decoded as UTF-8.
		/// </summary>
		public static string GetSelectionWarningText()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(12576))
			{
				array = new byte[45]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 105, 110, 32, 80, 105, 99, 107, 102, 105, 114,
					115, 116, 32, 115, 101, 108, 101, 99, 116, 105, 111, 110, 58, 32, 50, 48, 48
				};
			}
			return Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// Forwards to AddSampleText; RunDefaultCommand reaches it through this method.
		/// </summary>
		public static void ExecuteDefaultCommand()
		{
			MagicTable13.DrawingCommands.AddSampleText();
		}

		/// <summary>
		/// Removes a named layer state from the active drawing. The name comes from
		/// GetColorLinetypeName.
		/// </summary>
		public static void DeleteNamedLayerState()
		{
			LayerStateManager layerStateManager = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			string stateName = DrawingTools.DrawingCommands.GetColorLinetypeName();
			// The existence check makes a missing state a silent no-op rather than a failed
			// delete.
			if (layerStateManager.HasLayerState(stateName))
			{
				layerStateManager.DeleteLayerState(stateName);
			}
		}

		/// <summary>
		/// No gate here, so the six bytes are always decoded as UTF-8.
		/// </summary>
		public static string GetCenterKeyword2()
		{
			byte[] array = new byte[6]
			{
				67,
				101,
				110,
				116,
				101,
				114
			};
			return Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// Returns at once when gate 12580 is enabled. Otherwise it adds a circle in an outer
		/// transaction and opens a second transaction that recolours the circle and adds a line. A
		/// third transaction recolours the circle again, regenerates the view and asks a keyword
		/// question. The printed transaction counts run 1, 2, 3, 2, 1 as the nesting deepens and
		/// unwinds.
		/// </summary>
		public static void CreateCircleWithKeywords()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(12580))
			{
				return;
			}
			Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			Database database = mdiActiveDocument.Database;
			TransactionManager transactionManager = database.TransactionManager;
			using (Transaction transaction = transactionManager.StartTransaction())
			{
				// Only the outer transaction is active at this point, so the count printed is 1.
				mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				// Model space is opened for write because entities are appended to it. The block
				// table itself is only read.
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				// Defaults are applied before Center and Radius so they do not override those
				// explicit values.
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(68.124, 237.65, 100.137);
				circle.Radius = 6.251;
				blockTableRecord.AppendEntity(circle);
				// The entity is appended to the owner first and then registered with the
				// transaction, which takes ownership of it until commit or abort.
				transaction.AddNewlyCreatedDBObject(circle, true);
				// This transaction is nested inside the outer one; the count printed next is 2.
				Transaction transaction2 = transactionManager.StartTransaction();
				try
				{
					mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
					// This colour is set inside the second transaction. It is the value the circle
					// falls back to if the innermost transaction aborts.
					circle.ColorIndex = 252;
					Line line = new Line(new Point3d(87.61, 181.68, 214.23), new Point3d(239.82, 247.248, 153.153));
					line.SetDatabaseDefaults();
					line.ColorIndex = 135;
					blockTableRecord.AppendEntity(line);
					// The line is registered with the second transaction, so the line persists
					// only if that transaction and the outer one both commit.
					transaction2.AddNewlyCreatedDBObject(line, true);
					Transaction transaction3 = transactionManager.StartTransaction();
					try
					{
						mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
						// Set inside the innermost transaction. An abort restores 252 and a commit
						// keeps 197.
						circle.ColorIndex = 197;
						mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
						// The view is regenerated so the user sees colour 197 before answering the
						// prompt.
						mdiActiveDocument.Editor.Regen();
						PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions("");
						promptKeywordOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
						PromptKeywordOptions promptKeywordOptions2 = promptKeywordOptions;
						promptKeywordOptions2.Keywords.Add(CadDrawingCommands.DrawingCommands.GetYesLabel());
						promptKeywordOptions2.Keywords.Add(CadDrawingCommands.DrawingCommands.GetUtf32Prefix());
						promptKeywordOptions2.Keywords.Default = CadDrawingCommands.DrawingCommands.GetYesLabel();
						promptKeywordOptions2.AllowNone = true;
						// Only a result exactly equal to the second keyword aborts. Any other
						// result commits, including the default keyword or a reply with no
						// keyword.
						if (mdiActiveDocument.Editor.GetKeywords(promptKeywordOptions2).StringResult == CadDrawingCommands.DrawingCommands.GetUtf32Prefix())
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
							((IDisposable)transaction3).Dispose();
						}
					}
					// The innermost transaction has been disposed by now, so the count drops back
					// to 2.
					mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
					// Committing a nested transaction folds its changes into the outer one.
					// Nothing reaches the database until the outer commit below.
					transaction2.Commit();
				}
				finally
				{
					if (transaction2 != null)
					{
						((IDisposable)transaction2).Dispose();
					}
				}
				mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
				// If this commit were not reached, disposing the outer transaction would discard
				// the circle, the line and both colour changes.
				transaction.Commit();
			}
		}

		/// <summary>
		/// Not gated. Its five bytes are decoded with the code page from GetCodePage(170).
		/// </summary>
		public static string GetMTextTypeName2()
		{
			byte[] array = new byte[5]
			{
				77,
				84,
				69,
				88,
				84
			};
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
		}

		/// <summary>
		/// The same 42-byte start plus two more bytes, gated on id 12584 and decoded with the code
		/// page from GetCodePage(170).
		/// </summary>
		public static string GetInvalidSelectionMessage()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(12584))
			{
				array = new byte[44]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 105, 110, 32, 80, 105, 99, 107, 102, 105, 114,
					115, 116, 32, 115, 101, 108, 101, 99, 116, 105, 111, 110, 58, 32, 57, 51
				};
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
		}

		/// <summary>
		/// Follows the same nesting and prompt flow as CreateCircleWithKeywords, with its own gate
		/// id, geometry and colours. The second keyword comes from GetNoText, and choosing it
		/// aborts the innermost change so colour 119 is restored instead of 174.
		/// </summary>
		public static void CreateSecondCircleWithKeywords()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(12588))
			{
				return;
			}
			Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			Database database = mdiActiveDocument.Database;
			TransactionManager transactionManager = database.TransactionManager;
			using (Transaction transaction = transactionManager.StartTransaction())
			{
				mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(25.248, 10.25, 209.196);
				circle.Radius = 57.143;
				blockTableRecord.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				Transaction transaction2 = transactionManager.StartTransaction();
				try
				{
					mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
					circle.ColorIndex = 119;
					Line line = new Line(new Point3d(21.159, 160.151, 247.22), new Point3d(173.219, 55.156, 72.156));
					line.SetDatabaseDefaults();
					line.ColorIndex = 23;
					blockTableRecord.AppendEntity(line);
					transaction2.AddNewlyCreatedDBObject(line, true);
					Transaction transaction3 = transactionManager.StartTransaction();
					try
					{
						mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
						circle.ColorIndex = 174;
						mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
						mdiActiveDocument.Editor.Regen();
						PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions("");
						promptKeywordOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
						PromptKeywordOptions promptKeywordOptions2 = promptKeywordOptions;
						promptKeywordOptions2.Keywords.Add(CadDrawingCommands.DrawingCommands.GetYesLabel());
						promptKeywordOptions2.Keywords.Add(CadCommands.DrawingCommands.GetNoText());
						promptKeywordOptions2.Keywords.Default = CadDrawingCommands.DrawingCommands.GetYesLabel();
						promptKeywordOptions2.AllowNone = true;
						if (mdiActiveDocument.Editor.GetKeywords(promptKeywordOptions2).StringResult == CadCommands.DrawingCommands.GetNoText())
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
							((IDisposable)transaction3).Dispose();
						}
					}
					mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
					transaction2.Commit();
				}
				finally
				{
					if (transaction2 != null)
					{
						((IDisposable)transaction2).Dispose();
					}
				}
				mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Entry point that runs CreateCircleWithKeywords.
		/// </summary>
		public static void RunCircleAndLineDemo()
		{
			CreateCircleWithKeywords();
		}

		/// <summary>
		/// Entry point that runs CreateSecondCircleWithKeywords.
		/// </summary>
		public static void RunSecondaryCommand()
		{
			CreateSecondCircleWithKeywords();
		}

		/// <summary>
		/// Entry point that runs ShowSelectionCount3.
		/// </summary>
		public static void RunTertiaryCommand()
		{
			ShowSelectionCount3();
		}

		/// <summary>
		/// Thirty bytes gated on id 12592 and decoded with UTF-7 rather than UTF-8.
		/// </summary>
		public static string GetSelectedCountMessage()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(12592))
			{
				array = new byte[30]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32,
					54, 55
				};
			}
			return Encoding.UTF7.GetString(array);
		}

		/// <summary>
		/// Imports a layer state from the path returned by GetDocumentFolderPath. A missing file is
		/// skipped without any message.
		/// </summary>
		public static void ImportLayerStateFile()
		{
			LayerStateManager layerStateManager = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			string stateName = CadCommands.DrawingCommands.GetDocumentFolderPath();
			if (File.Exists(stateName))
			{
				// Any failure during import is shown in an alert dialog instead of propagating to
				// the caller.
				try
				{
					layerStateManager.ImportLayerState(stateName);
				}
				catch (Exception ex)
				{
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message);
				}
			}
		}

		/// <summary>
		/// UTF-32 here is little-endian with four bytes per character, so 52 bytes give 13
		/// characters. The array is filled only when gate 12596 reports disabled.
		/// </summary>
		public static string GetUtf32GreetingText()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(12596))
			{
				array = new byte[52]
				{
					72, 0, 0, 0, 101, 0, 0, 0, 108, 0,
					0, 0, 108, 0, 0, 0, 111, 0, 0, 0,
					44, 0, 0, 0, 32, 0, 0, 0, 87, 0,
					0, 0, 111, 0, 0, 0, 114, 0, 0, 0,
					108, 0, 0, 0, 100, 0, 0, 0, 46, 0,
					0, 0
				};
			}
			return Encoding.UTF32.GetString(array);
		}

		/// <summary>
		/// The same 42 bytes as GetPickfirstMessagePrefix, gated on id 12600, but decoded with
		/// UTF-7.
		/// </summary>
		public static string GetSelectionErrorText()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(12600))
			{
				array = new byte[42]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 105, 110, 32, 80, 105, 99, 107, 102, 105, 114,
					115, 116, 32, 115, 101, 108, 101, 99, 116, 105, 111, 110, 58, 32
				};
			}
			return Encoding.UTF7.GetString(array);
		}

		public static string GetAlternateWarningText()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(12604))
			{
				array = new byte[45]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 105, 110, 32, 80, 105, 99, 107, 102, 105, 114,
					115, 116, 32, 115, 101, 108, 101, 99, 116, 105, 111, 110, 58, 32, 50, 48, 52
				};
			}
			return Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// Thirteen bytes gated on id 12608 and decoded with UTF-7.
		/// </summary>
		public static string GetUtf7GreetingText()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(12608))
			{
				array = new byte[13]
				{
					72, 101, 108, 108, 111, 44, 32, 87, 111, 114, 108, 100, 46
				};
			}
			return Encoding.UTF7.GetString(array);
		}

		/// <summary>
		/// Twelve bytes at four per character give 3 UTF-32 characters.
		/// </summary>
		public static string GetUtf32MarkerText()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(12612))
			{
				array = new byte[12]
				{
					60, 0, 0, 0, 111, 0, 0, 0, 114, 0,
					0, 0
				};
			}
			return Encoding.UTF32.GetString(array);
		}

		/// <summary>
		/// Returns at once when gate 12616 is enabled. Otherwise it ensures that a layer named by
		/// GetCodePage(71602) exists, then adds a circle on that layer to model space, all in one
		/// transaction.
		/// </summary>
		public static void CreateLayerAndCircle()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(12616))
			{
				return;
			}
			Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				// The layer table is opened for read. It is upgraded to write only when a layer
				// actually has to be added.
				LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
				string text = FeatureFlags2.FeatureGate.GetCodePage(71602);
				if (!layerTable.Has(text))
				{
					LayerTableRecord layerTableRecord = new LayerTableRecord();
					layerTableRecord.Name = text;
					LayerTableRecord layerTableRecord2 = layerTableRecord;
					// Add needs write access; without this upgrade the table would still be open
					// for read only.
					layerTable.UpgradeOpen();
					layerTable.Add(layerTableRecord2);
					transaction.AddNewlyCreatedDBObject(layerTableRecord2, true);
				}
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				// Defaults are applied before Layer is set, because applying them afterwards would
				// put the circle back on the database's current layer.
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(145.99, 254.33, 21.234);
				circle.Radius = 207.7;
				// This name is valid because the block above has either found or created the layer
				// under it.
				circle.Layer = text;
				blockTableRecord.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Entry point that runs CreateLayerAndCircle.
		/// </summary>
		public static void RunLayerDemoCommand()
		{
			CreateLayerAndCircle();
		}

		/// <summary>
		/// Entry point that runs ExecuteDefaultCommand.
		/// </summary>
		public static void RunDefaultCommand()
		{
			ExecuteDefaultCommand();
		}

		/// <summary>
		/// Twenty-eight bytes gated on id 12620, decoded with the code page from GetCodePage(170).
		/// ShowSelectionCount3 uses the result as the prefix for its count.
		/// </summary>
		public static string GetSelectedEntityErrorText()
		{
			byte[] array = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(12620))
			{
				array = new byte[28]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32
				};
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
		}

		/// <summary>
		/// Not gated. It decodes the same six bytes as GetCenterKeyword2, but with UTF-7.
		/// </summary>
		public static string GetCenterKeywordUtf7()
		{
			byte[] array = new byte[6]
			{
				67,
				101,
				110,
				116,
				101,
				114
			};
			return Encoding.UTF7.GetString(array);
		}
	}
}
