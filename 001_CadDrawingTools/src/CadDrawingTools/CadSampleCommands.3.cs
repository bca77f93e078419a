/*
 * Partial-class members that edit the active AutoCAD drawing, build strings from byte arrays, and
 * relay calls to other members of the class. Most drawing methods first ask
 * FeatureFlags.FeatureGate with a numeric key whether to run. They then open model space or the
 * layer table inside a transaction and commit once all edits are made. The string helpers fill a
 * byte array only when their gate is open and decode it with a chosen encoding. Some of those
 * strings feed the selection filter and messages in CountSelectedEntities2. The many RunStep
 * methods take no arguments and each forwards to exactly one other member.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Text;

namespace CadDrawingTools
{
	public partial class CadSampleCommands : IComparable<CadSampleCommands>
	{
        /// <summary>
        /// Works across two documents: it creates two circles in the active drawing, opens a new
        /// document from a template path, clones the circles into it, and then makes that document
        /// active.
        /// </summary>
        public static void CreateTwoCirclesAndCopy()
		{
			if (FeatureFlags.FeatureGate.IsBlocked(20252))
			{
				return;
			}
			// Declared outside the lock so the IDs gathered in the first transaction are still
			// reachable when cloning into the second document.
			ObjectIdCollection objectIdCollection = new ObjectIdCollection();
			Document mdiActiveDocument = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
			Database database = mdiActiveDocument.Database;
			// The lock covers only the edit of the source drawing and is released before the new
			// document is created.
			using (mdiActiveDocument.LockDocument())
			{
				// The try/finally behaves like a using block; if Commit is never reached,
				// disposing the transaction aborts it and neither circle is kept.
				global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction();
				try
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Circle firstCircle = new Circle();
					firstCircle.SetDatabaseDefaults();
					firstCircle.Center = new Point3d(154.41, 87.35, 130.178);
					firstCircle.Radius = 252.24;
					// An entity gets a valid ObjectId only once it is appended, so both appends
					// must come before the IDs are collected below.
					blockTableRecord.AppendEntity(firstCircle);
					transaction.AddNewlyCreatedDBObject(firstCircle, true);
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(98.236, 1.111, 29.6);
					circle.Radius = 159.242;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					objectIdCollection = new ObjectIdCollection();
					objectIdCollection.Add(firstCircle.ObjectId);
					objectIdCollection.Add(circle.ObjectId);
					transaction.Commit();
				}
				finally
				{
					if (transaction != null)
					{
						transaction.Dispose();
					}
				}
			}
			// The system variable name comes from BuildEncodedLayoutText, and the result is cast
			// with as; the template path is that value followed by GetAltTemplatePath.
			string text = global::Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable(BuildEncodedLayoutText()) as string;
			string text2 = text + GetAltTemplatePath();
			DocumentCollection documentManager = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
			Document newDocument = documentManager.Add(text2);
			Database database2 = newDocument.Database;
			using (newDocument.LockDocument())
			{
				global::Autodesk.AutoCAD.DatabaseServices.Transaction newTransaction = database2.TransactionManager.StartTransaction();
				try
				{
					BlockTable blockTable2 = newTransaction.GetObject(database2.BlockTableId, OpenMode.ForRead) as BlockTable;
					// Read access is enough because only model space's ObjectId is needed, as the
					// owner for the clones.
					BlockTableRecord blockTableRecord2 = newTransaction.GetObject(blockTable2[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
					IdMapping idMapping = new IdMapping();
					// Copies the collected entities from the source database into the new one;
					// DuplicateRecordCloning.Ignore keeps the target's existing symbol-table
					// records when names clash, instead of overwriting them.
					database.WblockCloneObjects(objectIdCollection, blockTableRecord2.ObjectId, idMapping, DuplicateRecordCloning.Ignore, false);
					newTransaction.Commit();
				}
				finally
				{
					if (newTransaction != null)
					{
						newTransaction.Dispose();
					}
				}
			}
			// Switching the active document happens last, after both transactions have committed.
			documentManager.MdiActiveDocument = newDocument;
		}
        /// <summary>
        /// Like the other RunStep methods here, this only forwards the call to one other member of
        /// the class.
        /// </summary>
        public static void RunStepOne3()
        {
            RunSplineStep();
        }
        public static void RunStepTwo()
        {
            AddAlignedDimensionWithText();
        }
        public static void RunStepThree()
        {
            RunPurgeCleanup();
        }
        /// <summary>
        /// UTF-32 uses four bytes per character, so any edit to the array must keep its length a
        /// multiple of four.
        /// </summary>
        public static string GetLabelUtf32()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsBlocked(20256))
			{
				bytes = new byte[]
				{
					67, 0, 0, 0, 111, 0, 0, 0, 108, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0,
					76, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 101, 0, 0, 0, 116, 0, 0, 0,
					121, 0, 0, 0, 112, 0, 0, 0, 101, 0, 0, 0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}
        public static string GetEncodedTemplate()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsBlocked(20260))
			{
				bytes = new byte[]
				{
					123, 92, 70, 103, 100, 116, 59, 106, 125, 37, 37, 118, 123, 92, 70, 103, 100, 116, 59, 110,
					125, 49, 49, 56, 46, 49, 56, 57, 37, 37, 118, 37, 37, 118, 37, 37, 118, 37, 37, 118
				};
			}
			// The encoding is looked up by the name that FeatureGate.GetString(0) returns, so the
			// same bytes decode differently if that name changes.
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(bytes);
		}
        public static string GetSelectionMessage()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsBlocked(20264))
			{
				bytes = new byte[]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116,
					115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 50, 48, 52
				};
			}
			// Single bytes map directly to characters only while every value stays below 128,
			// which holds for this array.
			return Encoding.UTF8.GetString(bytes);
		}
        public static void RunStepFour3()
        {
            RunStepTwentyOne();
        }
        public static void RunStepFive()
        {
            FreezeLayersByPrefix4();
        }
		public static void RunStepSix2()
		{
			TriggerTwentiethPass();
		}
        public static void RunStepSeven()
        {
            RunTenthAction();
        }
        public static void RunStepEight2()
        {
            RunStepNine3();
        }
        public static void RunStepNine2()
        {
            RestoreLayerStateOne();
        }
        public static void RunStepTen3()
        {
            TriggerTwentyThirdPass();
        }
        public static void RunStepEleven()
        {
            RestoreLayerStateTwo();
        }
        public static void RunStepTwelve()
        {
            RunStepOne();
        }
		public static void RunStepThirteen2()
		{
			RestoreLayerStateOne();
		}
		/// <summary>
		/// Adds a closed six-vertex lightweight polyline to model space; each AddVertexAt call
		/// passes the index, position, bulge, start width and end width.
		/// </summary>
		public static void AddPolylineToModelSpace()
		{
			if (FeatureFlags.FeatureGate.IsBlocked(20268))
			{
				return;
			}
			Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
			using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Polyline polyline = new Polyline();
				polyline.SetDatabaseDefaults();
				polyline.AddVertexAt(0, new Point2d(72.217, 225.56), 178.242, 115.2, 121.56);
				polyline.AddVertexAt(1, new Point2d(49.42, 28.72), 84.94, 217.94, 16.13);
				polyline.AddVertexAt(2, new Point2d(158.107, 51.168), 152.251, 220.88, 94.121);
				polyline.AddVertexAt(3, new Point2d(234.33, 215.151), 168.17, 250.121, 108.141);
				polyline.AddVertexAt(4, new Point2d(127.162, 136.16), 214.62, 227.114, 37.25);
				polyline.AddVertexAt(5, new Point2d(201.6, 119.5), 11.9, 119.37, 33.217);
				// Closing adds a final segment from vertex 5 back to vertex 0, which uses vertex
				// 5's bulge and widths.
				polyline.Closed = true;
				// Scaling about a base point moves each vertex to base + 1.1 × (vertex − base);
				// for vertex 0, x = 64.25 + 1.1 × 7.967 ≈ 73.014 and y = 112.188 + 1.1 × 113.372 ≈
				// 236.897.
				polyline.TransformBy(Matrix3d.Scaling(1.1, new Point3d(64.25, 112.188, 181.201)));
				blockTableRecord.AppendEntity(polyline);
				transaction.AddNewlyCreatedDBObject(polyline, true);
				transaction.Commit();
			}
		}
		/// <summary>
		/// Does nothing when the named layer state is missing; otherwise it restores only the color
		/// and linetype of the saved layers, because of the mask.
		/// </summary>
		public static void RestoreLayerStateA()
		{
			LayerStateManager layerStateManager = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			string layerStateName = GetLinetypeLookupName();
			if (layerStateManager.HasLayerState(layerStateName))
			{
				// ObjectId.Null is passed as the viewport argument, so no viewport is targeted.
				layerStateManager.RestoreLayerState(layerStateName, ObjectId.Null, 112, LayerStateMasks.Color | LayerStateMasks.LineType);
			}
		}
		/// <summary>
		/// Prompts for a selection in which only entities whose DXF type name (group 0) equals
		/// GetCircleTypeName can be picked, then reports how many were chosen.
		/// </summary>
		public static void CountSelectedEntities2()
		{
			Editor editor = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
			TypedValue[] filterValues = new TypedValue[] { new TypedValue((int)DxfCode.Start, GetCircleTypeName()) };
			SelectionFilter selectionFilter = new SelectionFilter(filterValues);
			PromptSelectionResult selectionResult = editor.GetSelection(selectionFilter);
			// Any other status, such as a cancelled or empty selection, ends in the alert below
			// instead of a count.
			if (selectionResult.Status == PromptStatus.OK)
			{
				SelectionSet selectionSet = selectionResult.Value;
				global::Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionCountPrefix() + selectionSet.Count.ToString());
				return;
			}
			global::Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetPromptTextA());
		}
		/// <summary>
		/// Same restore as RestoreLayerStateA, but it uses a different state name and passes 147
		/// instead of 112 as the third argument.
		/// </summary>
		public static void RestoreLayerStateB()
		{
			LayerStateManager layerStateManager = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			string layerStateName = GetColorLinetypeKey();
			if (layerStateManager.HasLayerState(layerStateName))
			{
				layerStateManager.RestoreLayerState(layerStateName, ObjectId.Null, 147, LayerStateMasks.Color | LayerStateMasks.LineType);
			}
		}
		/// <summary>
		/// Adds one point entity, then sets the drawing-wide Pdmode and Pdsize header values, which
		/// affect how every point in the drawing is displayed, not only this one.
		/// </summary>
		public static void AddPointAndSetPdmode()
		{
			if (FeatureFlags.FeatureGate.IsBlocked(20272))
			{
				return;
			}
			Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
			using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				DBPoint dBPoint = new DBPoint(new Point3d(206.146, 184.204, 174.253));
				dBPoint.SetDatabaseDefaults();
				blockTableRecord.AppendEntity(dBPoint);
				transaction.AddNewlyCreatedDBObject(dBPoint, true);
				database.Pdmode = 34;
				database.Pdsize = 243.189;
				transaction.Commit();
			}
		}
		/// <summary>
		/// Gets or creates the layer named by GetAbcText and freezes it, so running it twice leaves
		/// one frozen layer, not a duplicate.
		/// </summary>
		public static void CreateFrozenLayer3()
		{
			if (FeatureFlags.FeatureGate.IsBlocked(20276))
			{
				return;
			}
			Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
			using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
				LayerTableRecord layer;
				LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
				string layerName = GetAbcText();
				if (!layerTable.Has(layerName))
				{
					layer = new LayerTableRecord();
					layer.Name = layerName;
					// The table was opened for read; it must be upgraded to write before a record
					// can be added.
					layerTable.UpgradeOpen();
					layerTable.Add(layer);
					transaction.AddNewlyCreatedDBObject(layer, true);
				}
				else
				{
					// An existing layer is opened for write directly, since its IsFrozen flag is
					// changed below.
					layer = transaction.GetObject(layerTable[layerName], OpenMode.ForWrite) as LayerTableRecord;
				}
				layer.IsFrozen = true;
				transaction.Commit();
			}
		}
		/// <summary>
		/// Freezes every layer whose name starts with the BuildWordUtf32Text prefix, ignoring case,
		/// and skips the current layer (Clayer).
		/// </summary>
		public static void FreezeLayersByPrefix6()
		{
			if (FeatureFlags.FeatureGate.IsBlocked(20280))
			{
				return;
			}
			Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
			using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
				LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
				foreach (ObjectId layerId in layerTable)
				{
					LayerTableRecord layer = transaction.GetObject(layerId, OpenMode.ForRead) as LayerTableRecord;
					// The prefix is rebuilt from its helper on each pass through the loop.
					if (layer.Name.StartsWith(BuildWordUtf32Text(), StringComparison.OrdinalIgnoreCase) && layer.ObjectId != database.Clayer)
					{
						// Layers are opened for read and upgraded only when they match, so layers
						// that don't match are never opened for write.
						layer.UpgradeOpen();
						layer.IsFrozen = true;
					}
				}
				transaction.Commit();
			}
		}
        public static void RunStepFourteen2()
        {
            RelaySecondaryCall();
        }
        public static void RunStepFifteen()
        {
            AddTwoCircles();
        }
		/// <summary>
		/// Builds a closed six-vertex polyline like AddPolylineToModelSpace, but with a scale of
		/// 44.253; vertex 0 ends up at x = 210.149 + 44.253 × (−124.956) ≈ −5319.53 and y = 83.237
		/// + 44.253 × (−3.277) ≈ −61.78.
		/// </summary>
		public static void AddPolylineSecondSet()
		{
			if (!FeatureFlags.FeatureGate.IsBlocked(20284))
			{
				return;
			}
			Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
			using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Polyline polyline = new Polyline();
				polyline.SetDatabaseDefaults();
				polyline.AddVertexAt(0, new Point2d(85.193, 79.96), 93.198, 155.194, 235.197);
				polyline.AddVertexAt(1, new Point2d(194.198, 169.4), 223.117, 93.153, 41.23);
				polyline.AddVertexAt(2, new Point2d(116.108, 168.92), 45.52, 146.233, 21.2);
				polyline.AddVertexAt(3, new Point2d(244.2, 177.241), 204.87, 47.217, 182.1);
				polyline.AddVertexAt(4, new Point2d(211.155, 56.43), 254.88, 77.231, 149.81);
				polyline.AddVertexAt(5, new Point2d(99.78, 227.183), 1.154, 104.48, 2.177);
				polyline.Closed = true;
				polyline.TransformBy(Matrix3d.Scaling(44.253, new Point3d(210.149, 83.237, 169.6)));
				blockTableRecord.AppendEntity(polyline);
				transaction.AddNewlyCreatedDBObject(polyline, true);
				transaction.Commit();
			}
		}
		public static void RunStepSixteen3()
		{
			RemoveNamedLayerState();
		}
        /// <summary>
        /// The result is the type-name value in CountSelectedEntities2's selection filter; the
        /// encoding is named by FeatureGate.GetString(84), and the bytes come in pairs.
        /// </summary>
        public static string GetCircleTypeName()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsBlocked(20288))
			{
				bytes = new byte[] { 67, 0, 73, 0, 82, 0, 67, 0, 76, 0, 69, 0 };
			}
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(84)).GetString(bytes);
		}
        public static void RunStepSeventeen()
        {
            RunTrimStep();
        }
        /// <summary>
        /// Same steps as AddPointAndSetPdmode, with a different position and Pdsize.
        /// </summary>
        public static void AddPointWithPdmode()
        {
			if (!FeatureFlags.FeatureGate.IsBlocked(20292))
			{
				return;
			}
			Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
			using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				DBPoint dBPoint = new DBPoint(new Point3d(226.204, 130.47, 56.148));
				dBPoint.SetDatabaseDefaults();
				blockTableRecord.AppendEntity(dBPoint);
				transaction.AddNewlyCreatedDBObject(dBPoint, true);
				database.Pdmode = 34;
				database.Pdsize = 206.186;
				transaction.Commit();
			}
        }
		public static void RunStepEighteen()
		{
			RemoveLayerStateByName();
		}
        public static void RunStepNineteen2()
        {
            RunStepTwenty2();
        }
        public static void RunStepTwenty3()
        {
            RunTwentyThirdAction();
        }
        /// <summary>
        /// Same steps again, with its own position and Pdsize; whichever of these point methods
        /// runs last sets the drawing's Pdsize.
        /// </summary>
        public static void AddPointWithPdsize()
		{
			if (FeatureFlags.FeatureGate.IsBlocked(20296))
			{
				return;
			}
			Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
			using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				DBPoint dBPoint = new DBPoint(new Point3d(88.46, 90.119, 105.18));
				dBPoint.SetDatabaseDefaults();
				blockTableRecord.AppendEntity(dBPoint);
				transaction.AddNewlyCreatedDBObject(dBPoint, true);
				database.Pdmode = 34;
				database.Pdsize = 213.67;
				transaction.Commit();
			}
		}
        public static string GetSelectedObjectsPrefix()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsBlocked(20300))
			{
				bytes = new byte[]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101,
					99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32
				};
			}
			// The bytes are decoded as UTF-7, not UTF-8, even though this array holds the same
			// opening values as the one in GetSelectionMessage.
			return Encoding.UTF7.GetString(bytes);
		}
        /// <summary>
        /// Asks for a distance, which the user can type or pick as two points; the prompt and the
        /// message prefix come from FeatureGate.GetString.
        /// </summary>
        public static void ShowDistancePrompt()
        {
            PromptDoubleResult distanceResult = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.GetString(42122));
            // A cancelled or failed prompt returns without showing a dialog.
            if (distanceResult.Status != PromptStatus.OK)
            {
                return;
            }
            // The value is turned into text with the default double ToString, so its format
            // follows the current culture.
            global::Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(42162) + distanceResult.Value.ToString());
        }
        public static string GetPrefixLabel()
		{
			byte[] bytes = null;
			if (!FeatureFlags.FeatureGate.IsBlocked(20304))
			{
				bytes = new byte[] { 76, 79, 67, 65, 76, 82, 79, 79, 84, 80, 82, 69, 70, 73, 88 };
			}
			// As in GetSelectedObjectsPrefix, the decoding uses UTF-7.
			return Encoding.UTF7.GetString(bytes);
		}
        public static void RunStepTwentyOne()
        {
            RunLoadStep();
        }
        public static void RunStepTwentyTwo3()
        {
            RunNlzHelper();
        }
    }
}
