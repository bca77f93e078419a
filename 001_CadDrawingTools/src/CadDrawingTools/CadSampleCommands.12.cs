using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingTools
{
	public partial class CadSampleCommands : IComparable<CadSampleCommands>
	{
		/// <summary>
		/// Adds two circles to model space in one transaction when gate 21096 is on, and does
		/// nothing otherwise. Both circles share one center and differ only in radius, 84.183 and
		/// 132.58.
		/// </summary>
		public static void AddTwoCircles()
		{
			if (FeatureFlags.FeatureGate.IsEnabled(21096))
			{
				Database databaseForAddedObjects = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction tr = databaseForAddedObjects.TransactionManager.StartTransaction())
				{
					BlockTable bt = tr.GetObject(databaseForAddedObjects.BlockTableId, OpenMode.ForRead) as BlockTable;

					// Model space is opened for write because AppendEntity changes the block table
					// record. The block table itself is only read to look up that record's id.
					BlockTableRecord space = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

					Circle circle = new Circle();
					// SetDatabaseDefaults gives the circle the database's current settings, such
					// as layer and color, before center and radius are set.
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(82.126, 94.237, 155.121);
					circle.Radius = 84.183;

					space.AppendEntity(circle);
					// Each new entity is appended to model space and then registered with the
					// transaction, so the commit makes it part of the drawing.
					tr.AddNewlyCreatedDBObject(circle, add: true);

					// The clone keeps every property of the first circle, including the center
					// (82.126, 94.237, 155.121). Only the radius is then changed, which gives a
					// concentric circle.
					Circle clone = circle.Clone() as Circle;
					clone.Radius = 132.58;
					space.AppendEntity(clone);
					tr.AddNewlyCreatedDBObject(clone, add: true);

					// If the transaction is disposed without this commit, both circles are
					// discarded.
					tr.Commit();
				}
			}
		}

		public static void RunCircleSetup()
		{
			CloneCirclesToNewDrawing();
		}

		public static string GetSelectedCountMessage()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(21100))
			{
				// Returns the byte table decoded as UTF-7 while gate 21100 is off.
				bytes = new byte[]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
					108, 101, 99, 116, 101, 100, 58, 32, 52, 54
				};
			}
			return Encoding.UTF7.GetString(bytes);
		}

		public static void RemoveNamedLayerState()
		{
			LayerStateManager layerMgr = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

			// Checking HasLayerState first means a name with no saved layer state leaves the
			// drawing unchanged.
			string layerStateName = GetLinetypeTableName();
			if (layerMgr.HasLayerState(layerStateName))
				layerMgr.DeleteLayerState(layerStateName);
		}

		public static string GetLocalRootPrefixName()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(21104))
			{
				bytes = new byte[]
				{
					76, 79, 67, 65, 76, 82, 79, 79,
					84, 80, 82, 69, 70, 73, 88
				};
			}
			// The encoding is looked up by the name that FeatureGate.GetText(0) returns, so the
			// decoded text depends on that name. CopyCirclesToNewDocument3 uses the result as a
			// system variable name.
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(bytes);
		}

		public static string GetColorLinetypeKey()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(21108))
			{
				// This is UTF-32 little-endian: each character takes four bytes, low byte first,
				// and the three zero bytes pad it.
				bytes = new byte[]
				{
					67, 0, 0, 0,
					111, 0, 0, 0,
					108, 0, 0, 0,
					111, 0, 0, 0,
					114, 0, 0, 0,
					76, 0, 0, 0,
					105, 0, 0, 0,
					110, 0, 0, 0,
					101, 0, 0, 0,
					116, 0, 0, 0,
					121, 0, 0, 0,
					112, 0, 0, 0,
					101, 0, 0, 0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		public static void RunLayerStateReset()
		{
			TriggerThirdPass();
		}

		public static void RunDimensionReset()
		{
			RunStepFour3();
		}

		public static string GetSelectedCountLabel()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(21112))
			{
				// This uses the same four-bytes-per-character UTF-32 layout as
				// GetColorLinetypeKey. It is decoded only while gate 21112 is off.
				bytes = new byte[]
				{
					78, 0, 0, 0,
					117, 0, 0, 0,
					109, 0, 0, 0,
					98, 0, 0, 0,
					101, 0, 0, 0,
					114, 0, 0, 0,
					32, 0, 0, 0,
					111, 0, 0, 0,
					102, 0, 0, 0,
					32, 0, 0, 0,
					111, 0, 0, 0,
					98, 0, 0, 0,
					106, 0, 0, 0,
					101, 0, 0, 0,
					99, 0, 0, 0,
					116, 0, 0, 0,
					115, 0, 0, 0,
					32, 0, 0, 0,
					115, 0, 0, 0,
					101, 0, 0, 0,
					108, 0, 0, 0,
					101, 0, 0, 0,
					99, 0, 0, 0,
					116, 0, 0, 0,
					101, 0, 0, 0,
					100, 0, 0, 0,
					58, 0, 0, 0,
					32, 0, 0, 0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		public static string GetCircleEntityName()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(21116))
			{
				bytes = new byte[]
				{
					67, 0, 0, 0,
					73, 0, 0, 0,
					82, 0, 0, 0,
					67, 0, 0, 0,
					76, 0, 0, 0,
					69, 0, 0, 0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		public static string GetLocalRootPrefixLabel()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(21120))
			{
				// This byte table is the same as the one in GetLocalRootPrefixName, but here it is
				// always decoded as UTF-8 instead of with a named encoding.
				bytes = new byte[]
				{
					76, 79, 67, 65, 76, 82, 79, 79,
					84, 80, 82, 69, 70, 73, 88
				};
			}
			return Encoding.UTF8.GetString(bytes);
		}

		public static string GetValueMessage()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(21124))
			{
				// In UTF-7, bytes between '+' and '-' are read as base64-encoded UTF-16. The
				// decoded string can therefore be shorter than the byte count.
				bytes = new byte[]
				{
					84, 104, 101, 32, 118, 97, 108, 117, 101, 32, 105,
					115, 32, 43, 65, 68, 119, 65, 80, 103, 45
				};
			}
			return Encoding.UTF7.GetString(bytes);
		}

		public static void RemoveLayerStateByName()
		{
			LayerStateManager layerMgr = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

			// This follows the same check-then-delete pattern as RemoveNamedLayerState, with the
			// name taken from GetLinetypeNameAlt.
			string layerStateName = GetLinetypeNameAlt();
			if (layerMgr.HasLayerState(layerStateName))
				layerMgr.DeleteLayerState(layerStateName);
		}

		public static string GetDoorText()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(21128))
			{
				bytes = new byte[]
				{
					68, 0, 0, 0,
					111, 0, 0, 0,
					111, 0, 0, 0,
					114, 0, 0, 0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		public static void ShowSelectedObjectCount()
		{
			Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;

			TypedValue[] filterList = new TypedValue[1];
			// The filter holds a single typed value, so GetSelection only accepts objects that
			// match this one criterion.
			filterList[0] = new TypedValue(150, GetCircleTypeName2());
			SelectionFilter filter = new SelectionFilter(filterList);
			PromptSelectionResult psr = editor.GetSelection(filter);

			// Any status other than OK, such as a cancelled prompt, shows the gated string 71304
			// instead of a count.
			if (psr.Status == PromptStatus.OK)
			{
				SelectionSet sSet = psr.Value;
				// The count is appended to a label that comes from another class.
				Application.ShowAlertDialog(CadDrawingTools3.PointXComparer.GetSelectedObjectsLabel() + sSet.Count);
			}
			else
			{
				Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71304));
			}
		}

		public static void RunSelectionCount()
		{
			CountCrossingWindowSelection();
		}

		public static void RunSelectionReset()
		{
			CreateFrozenLayer4();
		}

		/// <summary>
		/// Runs only while gate 21132 is off. It draws two circles in the active drawing, copies
		/// them into a new drawing made from a template, and then makes that drawing active.
		/// </summary>
		public static void CopyCirclesToNewDocument3()
		{
			if (FeatureFlags.FeatureGate.IsEnabled(21132))
			{
			}
			else
			{
				ObjectIdCollection ids = new ObjectIdCollection();

				Document doc = Application.DocumentManager.MdiActiveDocument;
				Database db = doc.Database;
				// The source document stays locked while its model space is written. The lock is
				// released before the second document is created.
				using (DocumentLock doClls = doc.LockDocument())
				{
					using (Transaction tr = db.TransactionManager.StartTransaction())
					{
						BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
						BlockTableRecord msSpace = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

						Circle circle = new Circle();
						circle.SetDatabaseDefaults();
						circle.Center = new Point3d(6.223, 76.147, 164.63);
						circle.Radius = 76.216;
						msSpace.AppendEntity(circle);
						tr.AddNewlyCreatedDBObject(circle, add: true);

						Circle circle2 = new Circle();
						circle2.SetDatabaseDefaults();
						circle2.Center = new Point3d(4.98, 121.69, 157.2);
						circle2.Radius = 77.161;
						msSpace.AppendEntity(circle2);
						tr.AddNewlyCreatedDBObject(circle2, add: true);

						// The ids are collected after AppendEntity, because an entity has no
						// ObjectId until it is appended to a database.
						ids = new ObjectIdCollection();
						ids.Add(circle.ObjectId);
						ids.Add(circle2.ObjectId);

						// The commit must come before WblockCloneObjects, which reads the circles
						// from the source database.
						tr.Commit();
					}
				}

				string fileName = Application.GetSystemVariable(GetLocalRootPrefixName()) as string;
				// The template path is the value of the system variable named by
				// GetLocalRootPrefixName followed by GetDrawingTemplateName, joined with no
				// separator.
				string path = fileName + GetDrawingTemplateName();
				DocumentCollection dm = Application.DocumentManager;
				Document acDoc = dm.Add(path);
				Database acDb = acDoc.Database;
				using (DocumentLock docLock = acDoc.LockDocument())
				{
					using (Transaction tr = acDb.TransactionManager.StartTransaction())
					{
						BlockTable bt = tr.GetObject(acDb.BlockTableId, OpenMode.ForRead) as BlockTable;

						// Read access is enough here, because only the record's ObjectId is passed
						// as the owner. WblockCloneObjects appends the clones itself.
						BlockTableRecord space = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;

						IdMapping idMap = new IdMapping();
						// Copies the two circles from db into the new drawing's model space.
						// DuplicateRecordCloning.Ignore keeps the target's own version of any
						// symbol table record with the same name. idMap records each source id
						// paired with its clone's id.
						db.WblockCloneObjects(ids, space.ObjectId, idMap, DuplicateRecordCloning.Ignore, false);

						tr.Commit();
					}
				}
				// Makes the new drawing the active document once the copy has been committed.
				dm.MdiActiveDocument = acDoc;
			}
		}

		public static void RunCopyStep()
		{
			CopyCirclesToNewDocument2();
		}

		public static string GetValueIsPrefix()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(21136))
			{
				bytes = new byte[]
				{
					84, 104, 101, 32, 118, 97, 108, 117, 101, 32, 105,
					115, 32, 43, 65, 68, 119, 65, 80, 103, 45
				};
			}
			return Encoding.UTF7.GetString(bytes);
		}

		public static void RunDimensionStep()
		{
			AddAlignedDimension4();
		}

		/// <summary>
		/// Adds one rotated linear dimension to model space when gate 21140 is on.
		/// </summary>
		public static void AddRotatedDimension5()
		{
			if (FeatureFlags.FeatureGate.IsEnabled(21140))
			{
				Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction tr = acCurDb.TransactionManager.StartTransaction())
				{
					BlockTable bt = tr.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;

					BlockTableRecord space = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

					RotatedDimension acLin = new RotatedDimension();
					acLin.SetDatabaseDefaults();
					// The two XLine points are the measured extension-line origins, and
					// DimLinePoint places the dimension line.
					acLin.XLine1Point = new Point3d(43.249, 246.96, 193.233);
					acLin.XLine2Point = new Point3d(37.112, 128.25, 81.146);
					acLin.Rotation = 148.709;
					acLin.DimLinePoint = new Point3d(59.189, 132.11, 124.3);
					// Dimstyle is the database's current dimension style, so the dimension follows
					// whatever style is current when the method runs.
					acLin.DimensionStyle = acCurDb.Dimstyle;

					space.AppendEntity(acLin);
					tr.AddNewlyCreatedDBObject(acLin, add: true);

					tr.Commit();
				}
			}
		}

		public static void RunOffsetStep2()
		{
			AddOffsetRotatedDimension();
		}

		public static void RunFreezeStep()
		{
			RunDelegatedTaskB();
		}

		public static void RunPurgeStep()
		{
			RunHatchStep();
		}

		/// <summary>
		/// This has the same shape as AddRotatedDimension5, but uses gate 21144 and different
		/// points and rotation.
		/// </summary>
		public static void AddOffsetRotatedDimension()
		{
			if (FeatureFlags.FeatureGate.IsEnabled(21144))
			{
				Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction tr = acCurDb.TransactionManager.StartTransaction())
				{
					BlockTable bt = tr.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;

					BlockTableRecord space = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

					RotatedDimension acLin = new RotatedDimension();
					acLin.SetDatabaseDefaults();
					acLin.XLine1Point = new Point3d(79.65, 81.191, 41.163);
					acLin.XLine2Point = new Point3d(79.109, 151.97, 94.184);
					acLin.Rotation = 79.709;
					acLin.DimLinePoint = new Point3d(70.146, 11.4, 94.153);
					acLin.DimensionStyle = acCurDb.Dimstyle;

					space.AppendEntity(acLin);
					tr.AddNewlyCreatedDBObject(acLin, add: true);

					tr.Commit();
				}
			}
		}

		/// <summary>
		/// Runs only while gate 21148 is off. It erases the layer named by GetAbcTextUtf7, but only
		/// if Purge reports that the layer can be removed.
		/// </summary>
		public static void PurgeLayerByName()
		{
			if (FeatureFlags.FeatureGate.IsEnabled(21148))
			{
			}
			else
			{
				Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction tr = acCurDb.TransactionManager.StartTransaction())
				{
					LayerTable lt = tr.GetObject(acCurDb.LayerTableId, OpenMode.ForRead) as LayerTable;

					string strLayerName = GetAbcTextUtf7();
					if (lt.Has(strLayerName))
					{
						ObjectIdCollection layerIds = new ObjectIdCollection();
						layerIds.Add(lt[strLayerName]);
						// Purge edits the collection in place and drops every id still referenced
						// in the drawing. A count of zero therefore means the layer is in use, and
						// it is kept.
						acCurDb.Purge(layerIds);
						if (layerIds.Count > 0)
						{
							LayerTableRecord ltr = tr.GetObject(layerIds[0], OpenMode.ForWrite) as LayerTableRecord;

							try
							{
								ltr.Erase(true);

								// The commit sits inside the try. If Erase or Commit throws, the
								// transaction is disposed uncommitted and the layer stays.
								tr.Commit();
							}
							catch (System.Exception ex)
							{
								// The error message is shown with GetErrorPrefix2 in front of it.
								Application.ShowAlertDialog(GetErrorPrefix2() + ex.Message);
							}
						}
					}
				}
			}
		}

		public static void RunPurgeCleanup()
		{
			RunFifteenthAction();
		}

		public static void RunDistanceStep2()
		{
			ShowPickedDistance4();
		}

		public static void RunLayerStep2()
		{
			DeleteLayerStateIfExists();
		}

		public static void ShowPickedDistance2()
		{
			PromptDoubleResult res = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.GetText(42122));
			// Leaves silently on any status other than OK, so a cancelled prompt shows nothing.
			if (res.Status != PromptStatus.OK) return;
			// The distance is a double appended with its default string form.
			Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetText(42162) + res.Value);
		}

		public static void RunSelectionStep()
		{
			CountSecondCrossingSelection();
		}

		public static void RunPurgeRepeat()
		{
			// Passes through RunPurgeStep to RunHatchStep, so this is two delegations deep.
			RunPurgeStep();
		}

		public static void RunExtraStep()
		{
			RunNineteenthAction();
		}

		public static void RunFinalStep()
		{
			RunDelegatedTaskF();
		}

		/// <summary>
		/// Runs only when gate 21152 is on. It makes sure the layer named by GetAbcText2 exists,
		/// then freezes it.
		/// </summary>
		public static void CreateFrozenLayer()
		{
			if (FeatureFlags.FeatureGate.IsEnabled(21152))
			{
				Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction tr = acCurDb.TransactionManager.StartTransaction())
				{
					LayerTable lt = tr.GetObject(acCurDb.LayerTableId, OpenMode.ForRead) as LayerTable;

					LayerTableRecord ltr;
					string layerName = GetAbcText2();
					if (!lt.Has(layerName))
					{
						ltr = new LayerTableRecord
						{
							Name = layerName
						};
						// The layer table was opened for read, and UpgradeOpen switches it to
						// write so Add can insert the new record.
						lt.UpgradeOpen();
						lt.Add(ltr);
						tr.AddNewlyCreatedDBObject(ltr, add: true);
					}
					else
					{
						// An existing layer is opened for write, so both branches leave ltr
						// writable for the freeze below.
						ltr = tr.GetObject(lt[layerName], OpenMode.ForWrite) as LayerTableRecord;
					}
					// This is reached with either a new or an existing layer. Running the method
					// again only sets the flag again.
					ltr.IsFrozen = true;

					tr.Commit();
				}
			}
		}

		public static void RunClosingStep()
		{
			RunDelegatedTaskA();
		}
	}
}
