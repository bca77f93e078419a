/*
 * Merges a batch of drawing files into one new drawing laid out as a grid. It also holds helpers
 * that return fixed decoded strings and thin wrappers that forward to other members of the partial
 * class. ExportBatch and ExportBatchWithOffset build an output path from the first entry of
 * FilePaths, create a document from a template, then open each file read-only, select its
 * entities, shift them by a running offset and copy them into the new model space through
 * CloneIntoDocument. Each row holds StepModulus drawings; X restarts at every row start and Y
 * drops by the row height. The static settings FilePaths, OutputFolder, SelectAllEntities,
 * StepModulus, GapX, GapY, StatusCode and SaveMode are shared state that must be set before an
 * export, and CheckForUpdate and SendUsageReport run on background threads during it.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System;
using System.IO;
using System.Text;
using System.Threading;
using FeatureFlags2;

namespace CadDrawingTools4
{
	public partial class CadDrawingHelper
	{
		/// <summary>
		/// Decodes a fixed byte table as UTF-8 on every call; nothing is cached.
		/// </summary>
		public static string GetRemoteEndpoint()
		{
			return Encoding.UTF8.GetString(new byte[31]
			{
				104, 116, 116, 112, 58, 47, 47, 102, 105, 108,
				101, 115, 46, 118, 101, 110, 100, 111, 114, 46,
				101, 120, 97, 109, 112, 108, 101, 47, 50, 51,
				57
			});
		}

		/// <summary>
		/// Runs CheckForUpdate on the calling thread, unlike the exports, which start it on a new
		/// thread.
		/// </summary>
		public static void PrepareBatch()
		{
			CheckForUpdate();
		}

		public static string GetTemplatePath()
		{
			// The result depends on the code page FeatureGate.GetCodePage(170) returns;
			// CreateNewDocument4 appends it to the template folder.
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[17]
			{
				84, 101, 109, 112, 108, 97, 116, 101, 92, 97,
				99, 97, 100, 46, 100, 119, 116
			});
		}

		public static string GetVersionTag()
		{
			// Encoding.UTF32 is little-endian, so these 24 bytes give 6 characters.
			return Encoding.UTF32.GetString(new byte[24]
			{
				77, 0, 0, 0, 105, 0, 0, 0, 110, 0,
				0, 0, 86, 0, 0, 0, 101, 0, 0, 0,
				114, 0, 0, 0
			});
		}

		/// <summary>
		/// Runs only when feature 9344 is disabled. FilePaths must be non-empty, because element 0
		/// is read before any check.
		/// </summary>
		public static void ExportBatch()
		{
			if (!FeatureGate.IsEnabled(9344))
			{
				// The first file picks both the output extension and the output directory.
				string text = FilePaths[0];
				string extension = new FileInfo(text).Extension;
				// OutputFolder is overwritten, so a later call sees the already replaced folder,
				// not the placeholder.
				OutputFolder = OutputFolder.Replace(GetDrawingTag2(), new FileInfo(text).DirectoryName);
				string text2 = OutputFolder + GetEncodedMarker() + extension;
				int num = 0;
				// Probes numbered names until one is free. If the base name and the name numbered
				// 1 both exist, num ends at 2. The name is only tested, not reserved, until SaveAs
				// at the end.
				while (File.Exists(text2))
				{
					num++;
					text2 = OutputFolder + GetUtf32Literal() + num + extension;
				}
				// The update check runs alongside the merge, and StatusCode is read just below
				// without waiting for this thread.
				new Thread(CheckForUpdate).Start();
				// The new document is created before the StatusCode test, so it stays open even
				// when the method returns early.
				Document currentDocument = CreateNewDocument4();
				// maxX and maxY carry across the drawings of one row and are reset only at a row
				// start, while minX and minY are reset for every drawing.
				double maxX = double.MinValue;
				double maxY = double.MinValue;
				double offsetX = 0.0;
				double offsetY = 0.0;
				int counter = 0;
				// A zero StatusCode stops the export before any file is opened and writes a
				// message to the active document's editor.
				if (StatusCode == 0)
				{
					Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetWebsiteText());
					return;
				}
				foreach (string item in FilePaths)
				{
					counter++;
					ObjectIdCollection objectIdCollection = new ObjectIdCollection();
					// The second argument opens the file read-only; entities are still moved in
					// memory, and CloseAndDiscard drops that change afterwards.
					Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Open(item, true);
					Database database = document.Database;
					using (document.LockDocument())
					{
						using (Transaction transaction = database.TransactionManager.StartTransaction())
						{
							BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
							transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
							DrawingTools.AutoCadCommands.RunSelectionSetup();
							PromptSelectionResult promptSelectionResult;
							if (SelectAllEntities)
							{
								promptSelectionResult = document.Editor.SelectAll();
							}
							else
							{
								// Without SelectAllEntities, the crossing window from
								// ParseSimpleExtents selects every entity that lies inside or
								// crosses it.
								Extents3d selectionWindow = ParseSimpleExtents();
								promptSelectionResult = document.Editor.SelectCrossingWindow(selectionWindow.MinPoint, selectionWindow.MaxPoint);
							}
							double minX = double.MaxValue;
							double minY = double.MaxValue;
							// Starts a new row on counters 1, 1+StepModulus, and so on; with
							// StepModulus 3, rows start at 1, 4 and 7. A StepModulus of 0 makes
							// this throw DivideByZeroException.
							if ((counter - 1) % StepModulus == 0)
							{
								offsetX = 0.0;
								maxX = double.MinValue;
								maxY = double.MinValue;
							}
							SelectionSet value = promptSelectionResult.Value;
							if (promptSelectionResult.Status == PromptStatus.OK)
							{
								foreach (SelectedObject selectedObject in value)
								{
									if (selectedObject == null)
									{
										continue;
									}
									DBObject dBObject = transaction.GetObject(selectedObject.ObjectId, OpenMode.ForWrite);
									if (dBObject is Entity)
									{
										Entity entity = dBObject as Entity;
										try
										{
											// Extents are read before TransformBy, so the bounds
											// are in the drawing's own coordinates. An entity
											// whose extents throw is still moved and copied, but
											// does not widen the bounds.
											Extents3d geometricExtents = entity.GeometricExtents;
											if (minX > geometricExtents.MinPoint.X)
											{
												minX = geometricExtents.MinPoint.X;
											}
											if (minY > geometricExtents.MinPoint.Y)
											{
												minY = geometricExtents.MinPoint.Y;
											}
											if (maxX < geometricExtents.MaxPoint.X)
											{
												maxX = geometricExtents.MaxPoint.X;
											}
											if (maxY < geometricExtents.MaxPoint.Y)
											{
												maxY = geometricExtents.MaxPoint.Y;
											}
										}
										catch
										{
										}
										Point3d point3d = new Point3d(0.0, 0.0, 0.0);
										// The vector from the origin to (offsetX, offsetY) equals
										// the offset itself, so every entity of this drawing
										// shifts by the same amount.
										Vector3d vectorTo = point3d.GetVectorTo(new Point3d(offsetX, offsetY, 0.0));
										entity.TransformBy(Matrix3d.Displacement(vectorTo));
										objectIdCollection.Add(selectedObject.ObjectId);
									}
								}
								// Advances X by this drawing's width plus GapX. With minX 0, maxX
								// 100 and GapX 10, the next drawing starts 110 further right. maxX
								// is the running row maximum.
								offsetX += maxX - minX + GapX;
								// After the last drawing of a row, Y moves down by the height plus
								// GapY. With minY 0, maxY 50 and GapY 5, offsetY drops by 55.
								if (counter % StepModulus == 0)
								{
									offsetY -= maxY - minY + GapY;
								}
							}
							else
							{
								// A drawing that selects nothing takes no place in the rows.
								counter--;
							}
							transaction.Commit();
						}
					}
					// Copies only the collected entity ids; the source is then discarded, so its
					// file stays unchanged.
					CloneIntoDocument(currentDocument, document, objectIdCollection);
					document.CloseAndDiscard();
					// One usage-report thread is started for each file processed.
					new Thread(SendUsageReport).Start();
				}
				// With SaveMode 0, the merged drawing stays open and unsaved.
				if (SaveMode != 0)
				{
					currentDocument.Database.SaveAs(text2, DwgVersion.Current);
				}
			}
		}

		public static Document GetActiveDocument()
		{
			return GetCurrentDocument();
		}

		public static string GetCenterLabel()
		{
			return Encoding.UTF8.GetString(new byte[6]
			{
				67, 101, 110, 116, 101, 114
			});
		}

		public static void RunPreStep()
		{
			CheckForUpdate();
		}

		public static void RunPostStep()
		{
			SendUsageReport();
		}

		public static void RunCleanupStep()
		{
			PreviewErasedPolyline();
		}

		public static void RunAuditStep()
		{
			ReportSelectionCounts2();
		}

		public static void RunFinalizeStep()
		{
			SendUsageReport();
		}

		/// <summary>
		/// The folder comes from the system variable whose name GetRootPrefixKey returns. It is
		/// joined to GetTemplatePath by plain concatenation with no separator added, and a null
		/// value counts as empty in C# concatenation.
		/// </summary>
		public static Document CreateNewDocument4()
		{
			string templateFolder = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(GetRootPrefixKey()) as string;
			string filename = templateFolder + GetTemplatePath();
			Document result = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Add(filename);
			return result;
		}

		/// <summary>
		/// Copies only when feature 9348 is enabled. Otherwise nothing is added, and both exports
		/// save an empty drawing.
		/// </summary>
		public static void CloneIntoDocument(Document targetDoc, Document sourceDoc, ObjectIdCollection ids)
		{
			if (FeatureGate.IsEnabled(9348))
			{
				Database database = targetDoc.Database;
				using (targetDoc.LockDocument())
				{
					using (Transaction transaction = database.TransactionManager.StartTransaction())
					{
						BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
						// Model space is opened only for its id, which serves as the owner for the
						// clones, so read access is enough.
						BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
						IdMapping idMapping = new IdMapping();
						// DuplicateRecordCloning.Ignore keeps the target's existing symbol table
						// records when names clash, and the last argument asks for immediate, not
						// deferred, id translation.
						sourceDoc.Database.WblockCloneObjects(ids, modelSpace.ObjectId, idMapping, DuplicateRecordCloning.Ignore, false);
						transaction.Commit();
					}
				}
				// Makes the target the active document after each copy, so the export leaves the
				// merged drawing in front.
				Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument = targetDoc;
			}
		}

		public static void RunSetupStep2()
		{
			AddCircleOnNewLayer3();
		}

		/// <summary>
		/// Takes source then target and swaps them into CloneIntoDocument's target-first order.
		/// </summary>
		public static void ForwardCopyEntities(Document sourceDoc, Document targetDoc, ObjectIdCollection ids)
		{
			CloneIntoDocument(targetDoc, sourceDoc, ids);
		}

		public static void RunRefreshStep2()
		{
			PreviewPolyline();
		}

		public static void RunCommitStep()
		{
			PreviewPolyline();
		}

		/// <summary>
		/// Decoded with the code page FeatureGate.GetCodePage(52) returns, so its length depends on
		/// that encoding.
		/// </summary>
		public static string GetUnderscoreMarker()
		{
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new byte[4]
			{
				95, 0, 95, 0
			});
		}

		public static string GetSuffixPattern()
		{
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[6]
			{
				41, 46, 43, 40, 63, 61
			});
		}

		/// <summary>
		/// Decodes a fixed UTF-8 byte table on each call.
		/// </summary>
		public static string GetSelectionMessage3()
		{
			return Encoding.UTF8.GetString(new byte[31]
			{
				78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
				111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
				108, 101, 99, 116, 101, 100, 58, 32, 49, 49,
				48
			});
		}

		/// <summary>
		/// Runs only when feature 9356 is enabled. It works on the active document's database and
		/// takes no document lock itself.
		/// </summary>
		public static void CreateSampleCircles()
		{
			if (FeatureGate.IsEnabled(9356))
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(217.8, 159.203, 169.57);
					circle.Radius = 141.66;
					blockTableRecord.AppendEntity(circle);
					// The new circle must be added both to model space and to the transaction, or
					// it is not committed.
					transaction.AddNewlyCreatedDBObject(circle, true);
					Circle circle2 = new Circle();
					circle2.SetDatabaseDefaults();
					circle2.Center = new Point3d(222.72, 111.42, 55.219);
					circle2.Radius = 243.239;
					blockTableRecord.AppendEntity(circle2);
					transaction.AddNewlyCreatedDBObject(circle2, true);
					DBObjectCollection dBObjectCollection = new DBObjectCollection();
					dBObjectCollection.Add(circle);
					dBObjectCollection.Add(circle2);
					// The collection holds only the two original circles, and the clones go to
					// model space rather than into it, so the loop runs exactly twice. Each copy
					// gets color index 249 and the same fixed displacement.
					foreach (Entity item in dBObjectCollection)
					{
						// Clone returns a copy that is not yet in the database, so it is appended
						// and registered below like a new object.
						Entity entity = item.Clone() as Entity;
						entity.ColorIndex = 249;
						entity.TransformBy(Matrix3d.Displacement(new Vector3d(228.101, 218.78, 127.89)));
						blockTableRecord.AppendEntity(entity);
						transaction.AddNewlyCreatedDBObject(entity, true);
					}
					transaction.Commit();
				}
			}
		}

		public static void RunWarmupStep()
		{
			CheckForUpdate();
		}

		public static string GetNotificationText()
		{
			// 112 UTF-32 bytes give 28 characters.
			return Encoding.UTF32.GetString(new byte[112]
			{
				78, 0, 0, 0, 117, 0, 0, 0, 109, 0,
				0, 0, 98, 0, 0, 0, 101, 0, 0, 0,
				114, 0, 0, 0, 32, 0, 0, 0, 111, 0,
				0, 0, 102, 0, 0, 0, 32, 0, 0, 0,
				111, 0, 0, 0, 98, 0, 0, 0, 106, 0,
				0, 0, 101, 0, 0, 0, 99, 0, 0, 0,
				116, 0, 0, 0, 115, 0, 0, 0, 32, 0,
				0, 0, 115, 0, 0, 0, 101, 0, 0, 0,
				108, 0, 0, 0, 101, 0, 0, 0, 99, 0,
				0, 0, 116, 0, 0, 0, 101, 0, 0, 0,
				100, 0, 0, 0, 58, 0, 0, 0, 32, 0,
				0, 0
			});
		}

		public static string GetContactNotice()
		{
			// Uses the same code page as GetTemplatePath, so both change together if
			// FeatureGate.GetCodePage(170) changes.
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[58]
			{
				180, 203, 176, 230, 177, 190, 210, 209, 202, 167,
				208, 167, 163, 161, 199, 235, 181, 189, 32, 104,
				116, 116, 112, 58, 47, 47, 119, 119, 119, 46,
				118, 101, 110, 100, 111, 114, 46, 101, 120, 97,
				109, 112, 108, 101, 47, 32, 207, 194, 212, 216,
				215, 238, 208, 194, 176, 230, 161, 163
			});
		}

		public static string GetHttpMethodName()
		{
			return Encoding.UTF8.GetString(new byte[3]
			{
				71, 69, 84
			});
		}

		/// <summary>
		/// Calls ExecuteSetup despite the teardown name.
		/// </summary>
		public static void RunTeardownStep()
		{
			ExecuteSetup();
		}

		/// <summary>
		/// Same merge as ExportBatch, except it runs when feature 9368 is enabled and the folder
		/// placeholder comes from GetUnicodeTag. A change to the layout must be made in both
		/// methods.
		/// </summary>
		public static void ExportBatchWithOffset()
		{
			if (FeatureGate.IsEnabled(9368))
			{
				// Same reference-drawing rule as ExportBatch.
				string text = FilePaths[0];
				string extension = new FileInfo(text).Extension;
				OutputFolder = OutputFolder.Replace(GetUnicodeTag(), new FileInfo(text).DirectoryName);
				string text2 = OutputFolder + GetEncodedMarker() + extension;
				int num = 0;
				while (File.Exists(text2))
				{
					num++;
					text2 = OutputFolder + GetUtf32Literal() + num + extension;
				}
				new Thread(CheckForUpdate).Start();
				Document currentDocument = CreateNewDocument4();
				double maxX = double.MinValue;
				double maxY = double.MinValue;
				double offsetX = 0.0;
				double offsetY = 0.0;
				int counter = 0;
				if (StatusCode == 0)
				{
					Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetWebsiteText());
					return;
				}
				foreach (string item in FilePaths)
				{
					counter++;
					ObjectIdCollection objectIdCollection = new ObjectIdCollection();
					Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.Open(item, true);
					Database database = document.Database;
					using (document.LockDocument())
					{
						using (Transaction transaction = database.TransactionManager.StartTransaction())
						{
							BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
							transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
							DrawingTools.AutoCadCommands.RunSelectionSetup();
							PromptSelectionResult promptSelectionResult;
							if (SelectAllEntities)
							{
								promptSelectionResult = document.Editor.SelectAll();
							}
							else
							{
								Extents3d selectionWindow = ParseSimpleExtents();
								promptSelectionResult = document.Editor.SelectCrossingWindow(selectionWindow.MinPoint, selectionWindow.MaxPoint);
							}
							double minX = double.MaxValue;
							double minY = double.MaxValue;
							// Row break rule as in ExportBatch.
							if ((counter - 1) % StepModulus == 0)
							{
								offsetX = 0.0;
								maxX = double.MinValue;
								maxY = double.MinValue;
							}
							SelectionSet value = promptSelectionResult.Value;
							if (promptSelectionResult.Status == PromptStatus.OK)
							{
								foreach (SelectedObject selectedObject in value)
								{
									if (selectedObject == null)
									{
										continue;
									}
									DBObject dBObject = transaction.GetObject(selectedObject.ObjectId, OpenMode.ForWrite);
									if (dBObject is Entity)
									{
										Entity entity = dBObject as Entity;
										try
										{
											Extents3d geometricExtents = entity.GeometricExtents;
											if (minX > geometricExtents.MinPoint.X)
											{
												minX = geometricExtents.MinPoint.X;
											}
											if (minY > geometricExtents.MinPoint.Y)
											{
												minY = geometricExtents.MinPoint.Y;
											}
											if (maxX < geometricExtents.MaxPoint.X)
											{
												maxX = geometricExtents.MaxPoint.X;
											}
											if (maxY < geometricExtents.MaxPoint.Y)
											{
												maxY = geometricExtents.MaxPoint.Y;
											}
										}
										catch
										{
										}
										Point3d point3d = new Point3d(0.0, 0.0, 0.0);
										Vector3d vectorTo = point3d.GetVectorTo(new Point3d(offsetX, offsetY, 0.0));
										entity.TransformBy(Matrix3d.Displacement(vectorTo));
										objectIdCollection.Add(selectedObject.ObjectId);
									}
								}
								offsetX += maxX - minX + GapX;
								if (counter % StepModulus == 0)
								{
									offsetY -= maxY - minY + GapY;
								}
							}
							else
							{
								// A drawing that selects nothing takes no place in the rows.
								counter--;
							}
							transaction.Commit();
						}
					}
					CloneIntoDocument(currentDocument, document, objectIdCollection);
					document.CloseAndDiscard();
					new Thread(SendUsageReport).Start();
				}
				if (SaveMode != 0)
				{
					currentDocument.Database.SaveAs(text2, DwgVersion.Current);
				}
			}
		}

		public static string GetEncodedMarker()
		{
			// Gives the base file name placed between the output folder and the extension.
			return Encoding.UTF7.GetString(new byte[10]
			{
				43, 65, 70, 120, 85, 67, 70, 53, 50, 45
			});
		}
	}
}
