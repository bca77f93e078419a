/*
 * Adds and edits objects in the active AutoCAD drawing, reads crossing-window selections, and
 * manages layer states and layers. Strings for prompts, names and paths come from helpers that
 * fill fixed byte arrays and decode them as UTF-8, UTF-32 or an encoding chosen at run time. Many
 * methods first call FeatureFlags.FeatureGate.TyKVU0Dokl2 and return early. Some return when it is
 * true and others when it is false. Database edits go through a transaction that opens model space
 * or a symbol table, and nothing is kept unless Commit runs before the transaction is disposed.
 * Several one-line methods only forward to commands defined in other parts of the class.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

namespace CadDrawingTools
{
	public partial class CadSampleCommands : IComparable<CadSampleCommands>
	{
		/// <summary>
		/// Erases the layer whose name GetAbcTextUtf7 returns, but only when the database reports
		/// it as purgeable. If the name is absent, or the layer is still referenced, the
		/// transaction ends without Commit and the drawing is unchanged.
		/// </summary>
		public static void PurgeNamedLayer()
		{
			// Unlike most methods here, this one returns when the gate call is true.
			if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20540))
			{
				return;
			}
			Database activeDb = Application.DocumentManager.MdiActiveDocument.Database;

			using (Transaction trans = activeDb.TransactionManager.StartTransaction())
			{
				LayerTable lt = trans.GetObject(activeDb.LayerTableId, OpenMode.ForRead) as LayerTable;

				string myLayer = GetAbcTextUtf7();

				if (lt.Has(myLayer))
				{
					ObjectIdCollection objIdCol = new ObjectIdCollection();
					// The layer table indexer returns the record's ObjectId, which is the form
					// Purge takes.
					objIdCol.Add(lt[myLayer]);

					// Purge removes from the collection every id that is still in use. It leaves
					// only ids that could be erased without breaking references.
					activeDb.Purge(objIdCol);

					// A count of zero means the layer is referenced somewhere, so the method does
					// nothing.
					if (objIdCol.Count > 0)
					{
						// The record is opened for write here because the Erase call below needs
						// write access.
						LayerTableRecord ltr = trans.GetObject(objIdCol[0], OpenMode.ForWrite) as LayerTableRecord;

						try
						{
							ltr.Erase(true);
							// Commit comes after Erase, so a failed erase never commits and the
							// transaction rolls back on dispose.
							trans.Commit();

						}
						catch (Exception Ex)
						{
							// Shows the exception message after a prefix string. The method then
							// leaves without rethrowing.
							Application.ShowAlertDialog(GetUtf8Text() + Ex.Message);
						}

					}

				}

			}

		}
		/// <summary>
		/// Returns a 31-byte UTF-8 string. Bytes 0 to 15 are set inside the gate branch, which also
		/// allocates the array, and bytes 16 to 30 are set afterwards.
		/// </summary>
		public static string GetSelectionCountMessage()
		{
			byte[] bytes = null;


			if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20544))
			{
				bytes = new byte[31];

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
			}
			bytes[16] = 115;
			bytes[17] = 32;
			bytes[18] = 115;
			bytes[19] = 101;
			bytes[20] = 108;
			bytes[21] = 101;
			bytes[22] = 99;
			bytes[23] = 116;
			bytes[24] = 101;
			bytes[25] = 100;
			bytes[26] = 58;
			bytes[27] = 32;
			bytes[28] = 49;
			bytes[29] = 52;
			bytes[30] = 56;

			// Every byte in the table is below 128, so UTF-8 decodes one character per byte and
			// yields 31 characters.
			return System.Text.Encoding.UTF8.GetString(bytes);
		}
		/// <summary>
		/// Builds a 30-byte array the same way, splitting it at index 15. It decodes the array with
		/// whatever encoding Encoding.GetEncoding gives for the value of
		/// FeatureGate.awcVUJRWe60(0), so the text depends on that encoding.
		/// </summary>
		public static string GetEncodedMessageText()
		{
			byte[] bytes = null;


			if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20548))
			{
				bytes = new byte[30];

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
			}
			bytes[15] = 116;
			bytes[16] = 115;
			bytes[17] = 32;
			bytes[18] = 115;
			bytes[19] = 101;
			bytes[20] = 108;
			bytes[21] = 101;
			bytes[22] = 99;
			bytes[23] = 116;
			bytes[24] = 101;
			bytes[25] = 100;
			bytes[26] = 58;
			bytes[27] = 32;
			bytes[28] = 53;
			bytes[29] = 53;

			return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
		}
		/// <summary>
		/// Forwards straight to AddRotatedDimension5.
		/// </summary>
		public static void RunFirstCommand()
		{
			AddRotatedDimension5();
		}
		public static void RunSecondCommand()
		{
			RunSelectionCount();
		}
		/// <summary>
		/// Returns 13 characters decoded as UTF-32. Encoding.UTF32 is little-endian, so each
		/// character takes four bytes, low byte first, giving 52 / 4 = 13.
		/// </summary>
		public static string GetLinetypeNameText()
		{
			byte[] bytes = null;


			if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20552))
			{
				bytes = new byte[52];

				bytes[0] = 67;
				bytes[1] = 0;
				bytes[2] = 0;
				bytes[3] = 0;
				bytes[4] = 111;
				bytes[5] = 0;
				bytes[6] = 0;
				bytes[7] = 0;
				bytes[8] = 108;
				bytes[9] = 0;
				bytes[10] = 0;
				bytes[11] = 0;
				bytes[12] = 111;
				bytes[13] = 0;
				bytes[14] = 0;
				bytes[15] = 0;
				bytes[16] = 114;
				bytes[17] = 0;
				bytes[18] = 0;
				bytes[19] = 0;
				bytes[20] = 76;
				bytes[21] = 0;
				bytes[22] = 0;
				bytes[23] = 0;
				bytes[24] = 105;
				bytes[25] = 0;
			}
			// The character that starts at index 24 gets its last two bytes here, so the split
			// between the gated part and the rest falls mid-character.
			bytes[26] = 0;
			bytes[27] = 0;
			bytes[28] = 110;
			bytes[29] = 0;
			bytes[30] = 0;
			bytes[31] = 0;
			bytes[32] = 101;
			bytes[33] = 0;
			bytes[34] = 0;
			bytes[35] = 0;
			bytes[36] = 116;
			bytes[37] = 0;
			bytes[38] = 0;
			bytes[39] = 0;
			bytes[40] = 121;
			bytes[41] = 0;
			bytes[42] = 0;
			bytes[43] = 0;
			bytes[44] = 112;
			bytes[45] = 0;
			bytes[46] = 0;
			bytes[47] = 0;
			bytes[48] = 101;
			bytes[49] = 0;
			bytes[50] = 0;
			bytes[51] = 0;

			return System.Text.Encoding.UTF32.GetString(bytes);
		}
		/// <summary>
		/// Counts the objects a fixed crossing window selects and shows the count in an alert after
		/// a message prefix. A crossing window takes objects that lie inside the rectangle or cross
		/// its edge.
		/// </summary>
		public static void CountFirstWindowSelection()
		{
			Document doc = Application.DocumentManager.MdiActiveDocument;
			Editor ed = doc.Editor;

			// The rectangle spans x 123.49 to 226.224 and y 44.218 to 242.77.
			PromptSelectionResult res = ed.SelectCrossingWindow(new Point3d(123.49, 44.218, 208.1), new Point3d(226.224, 242.77, 75.237));

			if (res.Status == PromptStatus.OK)
			{
				SelectionSet ss = res.Value;

				Application.ShowAlertDialog(GetUtf8ObjectMessage() + ss.Count.ToString());

			}
			else
			{
				// Any status other than OK, including a window that selects nothing, shows this
				// alternative message instead.
				Application.ShowAlertDialog(GetUtf7Message2());
			}
		}
		public static void CountSecondWindowSelection()
		{
			Document doc = Application.DocumentManager.MdiActiveDocument;
			Editor ed = doc.Editor;

			// Here the first corner has the larger x, so the rectangle spans x 18.34 to 111.92 and
			// y 13.1 to 129.149.
			PromptSelectionResult res = ed.SelectCrossingWindow(new Point3d(111.92, 13.1, 113.214), new Point3d(18.34, 129.149, 112.165));

			if (res.Status == PromptStatus.OK)
			{
				SelectionSet ss = res.Value;

				Application.ShowAlertDialog(GetSelectionCountPrompt() + ss.Count.ToString());

			}
			else
			{
				Application.ShowAlertDialog(DecodeStringFive());
			}
		}
		public static void CountThirdWindowSelection()
		{
			Document doc = Application.DocumentManager.MdiActiveDocument;
			Editor ed = doc.Editor;

			// This window is a narrow strip, x 98.62 to 101.24 (2.62 wide) and y 233.119 to
			// 254.114.
			PromptSelectionResult res = ed.SelectCrossingWindow(new Point3d(101.24, 233.119, 226.15), new Point3d(98.62, 254.114, 246.79));

			if (res.Status == PromptStatus.OK)
			{
				SelectionSet ss = res.Value;

				Application.ShowAlertDialog(GetSelectionCountPrefix() + ss.Count.ToString());

			}
			else
			{
				Application.ShowAlertDialog(GetUtf32Text2());
			}

		}
		/// <summary>
		/// Returns 17 UTF-32 characters (68 / 4). The gated part ends at index 33, inside the
		/// character at 32 to 35.
		/// </summary>
		public static string GetTemplatePath2()
		{
			byte[] bytes = null;


			if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20556))
			{
				bytes = new byte[68];

				bytes[0] = 84;
				bytes[1] = 0;
				bytes[2] = 0;
				bytes[3] = 0;
				bytes[4] = 101;
				bytes[5] = 0;
				bytes[6] = 0;
				bytes[7] = 0;
				bytes[8] = 109;
				bytes[9] = 0;
				bytes[10] = 0;
				bytes[11] = 0;
				bytes[12] = 112;
				bytes[13] = 0;
				bytes[14] = 0;
				bytes[15] = 0;
				bytes[16] = 108;
				bytes[17] = 0;
				bytes[18] = 0;
				bytes[19] = 0;
				bytes[20] = 97;
				bytes[21] = 0;
				bytes[22] = 0;
				bytes[23] = 0;
				bytes[24] = 116;
				bytes[25] = 0;
				bytes[26] = 0;
				bytes[27] = 0;
				bytes[28] = 101;
				bytes[29] = 0;
				bytes[30] = 0;
				bytes[31] = 0;
				bytes[32] = 92;
				bytes[33] = 0;
			}
			bytes[34] = 0;
			bytes[35] = 0;
			bytes[36] = 97;
			bytes[37] = 0;
			bytes[38] = 0;
			bytes[39] = 0;
			bytes[40] = 99;
			bytes[41] = 0;
			bytes[42] = 0;
			bytes[43] = 0;
			bytes[44] = 97;
			bytes[45] = 0;
			bytes[46] = 0;
			bytes[47] = 0;
			bytes[48] = 100;
			bytes[49] = 0;
			bytes[50] = 0;
			bytes[51] = 0;
			bytes[52] = 46;
			bytes[53] = 0;
			bytes[54] = 0;
			bytes[55] = 0;
			bytes[56] = 100;
			bytes[57] = 0;
			bytes[58] = 0;
			bytes[59] = 0;
			bytes[60] = 119;
			bytes[61] = 0;
			bytes[62] = 0;
			bytes[63] = 0;
			bytes[64] = 116;
			bytes[65] = 0;
			bytes[66] = 0;
			bytes[67] = 0;

			return System.Text.Encoding.UTF32.GetString(bytes);
		}
		/// <summary>
		/// Uses byte for byte the same table as GetTemplatePath2. Only the gate argument differs,
		/// so both return the same text when fully built.
		/// </summary>
		public static string GetAltTemplatePath()
		{
			byte[] bytes = null;


			if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20560))
			{
				bytes = new byte[68];

				bytes[0] = 84;
				bytes[1] = 0;
				bytes[2] = 0;
				bytes[3] = 0;
				bytes[4] = 101;
				bytes[5] = 0;
				bytes[6] = 0;
				bytes[7] = 0;
				bytes[8] = 109;
				bytes[9] = 0;
				bytes[10] = 0;
				bytes[11] = 0;
				bytes[12] = 112;
				bytes[13] = 0;
				bytes[14] = 0;
				bytes[15] = 0;
				bytes[16] = 108;
				bytes[17] = 0;
				bytes[18] = 0;
				bytes[19] = 0;
				bytes[20] = 97;
				bytes[21] = 0;
				bytes[22] = 0;
				bytes[23] = 0;
				bytes[24] = 116;
				bytes[25] = 0;
				bytes[26] = 0;
				bytes[27] = 0;
				bytes[28] = 101;
				bytes[29] = 0;
				bytes[30] = 0;
				bytes[31] = 0;
				bytes[32] = 92;
				bytes[33] = 0;
			}
			bytes[34] = 0;
			bytes[35] = 0;
			bytes[36] = 97;
			bytes[37] = 0;
			bytes[38] = 0;
			bytes[39] = 0;
			bytes[40] = 99;
			bytes[41] = 0;
			bytes[42] = 0;
			bytes[43] = 0;
			bytes[44] = 97;
			bytes[45] = 0;
			bytes[46] = 0;
			bytes[47] = 0;
			bytes[48] = 100;
			bytes[49] = 0;
			bytes[50] = 0;
			bytes[51] = 0;
			bytes[52] = 46;
			bytes[53] = 0;
			bytes[54] = 0;
			bytes[55] = 0;
			bytes[56] = 100;
			bytes[57] = 0;
			bytes[58] = 0;
			bytes[59] = 0;
			bytes[60] = 119;
			bytes[61] = 0;
			bytes[62] = 0;
			bytes[63] = 0;
			bytes[64] = 116;
			bytes[65] = 0;
			bytes[66] = 0;
			bytes[67] = 0;

			return System.Text.Encoding.UTF32.GetString(bytes);
		}
		public static void RunPrimaryTask()
		{
			AddOffsetRotatedDimension();
		}
		/// <summary>
		/// Forwards through RunPrimaryTask to AddOffsetRotatedDimension.
		/// </summary>
		public static void RunPrimaryTaskProxy()
		{
			RunPrimaryTask();
		}
		/// <summary>
		/// Adds one feature control frame to model space. This method returns when the gate call is
		/// false.
		/// </summary>
		public static void AddFeatureControlFrame2()
		{
			if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20564))
			{
				return;
			}

			Database db = Application.DocumentManager.MdiActiveDocument.Database;

			using (Transaction trans = db.TransactionManager.StartTransaction())
			{
				BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				// Model space is opened for write because AppendEntity changes the block table
				// record.
				BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

				FeatureControlFrame ent = new FeatureControlFrame();
				// SetDatabaseDefaults copies the current layer, color and similar settings from
				// the database before the explicit values are set.
				ent.SetDatabaseDefaults();
				ent.Text = GetUtf32Formatted();
				ent.Location = new Point3d(249.148, 87.129, 65.206);

				// The entity must be appended to its owner before the transaction registers it.
				// AddNewlyCreatedDBObject then lets the transaction commit it or, without Commit,
				// discard it.
				btr.AppendEntity(ent);
				trans.AddNewlyCreatedDBObject(ent, true);

				trans.Commit();
			}
		}

		public static void RunDelegatedTaskA()
		{
			PurgeLayerByName();
		}

		public static void RunDelegatedTaskB()
		{
			TriggerFourteenthPass();
		}

		public static void RunDelegatedTaskC()
		{
			RunCopyStep2();
		}
		/// <summary>
		/// Works in two phases. It creates two circles in the active drawing and commits them, then
		/// opens a new document from a path built from a system variable plus a suffix. Next it
		/// copies the circles into that document's model space, and finally makes the new document
		/// active.
		/// </summary>
		public static void CreateCirclesAndCloneToNewDocument()
		{

			if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20568))
			{
				return;
			}

			ObjectIdCollection collection = new ObjectIdCollection();
			Document curDoc = Application.DocumentManager.MdiActiveDocument;
			Database dwg = curDoc.Database;

			// Locking the document allows edits even when the call does not run in a document
			// command context. The lock and the transaction are disposed in reverse order.
			using (DocumentLock docLock = curDoc.LockDocument())
			using (Transaction trans = dwg.TransactionManager.StartTransaction())
			{
				BlockTable bt = trans.GetObject(dwg.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord btr = (BlockTableRecord)trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);


				Circle acircleObj1 = new Circle();
				acircleObj1.SetDatabaseDefaults();
				acircleObj1.Center = new Point3d(74.156, 39.227, 106.75);
				acircleObj1.Radius = 94.212;

				btr.AppendEntity(acircleObj1);
				trans.AddNewlyCreatedDBObject(acircleObj1, true);


				Circle acircleObj2 = new Circle();
				acircleObj2.SetDatabaseDefaults();
				acircleObj2.Center = new Point3d(68.84, 35.129, 215.179);
				acircleObj2.Radius = 231.34;

				btr.AppendEntity(acircleObj2);
				trans.AddNewlyCreatedDBObject(acircleObj2, true);


				// ObjectIds exist only after AppendEntity, so they are collected after both
				// appends and before Commit.
				collection = new ObjectIdCollection();
				collection.Add(acircleObj1.ObjectId);
				collection.Add(acircleObj2.ObjectId);

				trans.Commit();
			}

			// GetSystemVariable returns object, and "as string" turns a non-string value into
			// null. In C#, null plus the suffix gives just the suffix.
			string sourceFileName = Application.GetSystemVariable(DecodeStringSeven()) as string;
			string destFileName = sourceFileName + GetTemplateFilePath();

			DocumentCollection dm = Application.DocumentManager;
			// DocumentCollection.Add opens a new drawing based on the given template path.
			Document destDoc = dm.Add(destFileName);
			Database destDb = destDoc.Database;

			using (DocumentLock docLock = destDoc.LockDocument())
			using (Transaction trans = destDb.TransactionManager.StartTransaction())
			{
				BlockTable bt = trans.GetObject(destDb.BlockTableId, OpenMode.ForRead) as BlockTable;
				// Read access is enough because only the record's ObjectId is passed, as the owner
				// of the clones.
				BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;

				IdMapping idMap = new IdMapping();

				// WblockCloneObjects copies across databases. DuplicateRecordCloning.Ignore keeps
				// the destination's own copy of any symbol-table record with the same name, such
				// as a layer, and idMap receives each source-to-clone id pair.
				dwg.WblockCloneObjects(collection, btr.ObjectId, idMap, DuplicateRecordCloning.Ignore, false);

				trans.Commit();
			}

			// Switching the active document is the last step, so both transactions have already
			// closed.
			dm.MdiActiveDocument = destDoc;

		}
		/// <summary>
		/// Adds an aligned dimension measured between the two extension-line points, with the
		/// dimension line passing through DimLinePoint.
		/// </summary>
		public static void AddAlignedDimension2()
		{
			if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20572))
			{
				return;
			}

			Database db = Application.DocumentManager.MdiActiveDocument.Database;

			using (Transaction trans = db.TransactionManager.StartTransaction())
			{
				BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

				AlignedDimension ent = new AlignedDimension();
				ent.SetDatabaseDefaults();
				ent.XLine1Point = new Point3d(150.103, 217.196, 157.8);
				ent.XLine2Point = new Point3d(116.238, 239.184, 108.156);
				ent.DimLinePoint = new Point3d(70.173, 180.207, 164.231);
				// Uses the drawing's current dimension style rather than a named one.
				ent.DimensionStyle = db.Dimstyle;
				// DimensionText replaces the measured value with the string GetValueIsPrefix
				// returns.
				ent.DimensionText = GetValueIsPrefix();

				btr.AppendEntity(ent);
				trans.AddNewlyCreatedDBObject(ent, true);

				trans.Commit();
			}
		}
		public static void RunDelegatedTaskD()
		{
			RelayDbPoint();
		}
		/// <summary>
		/// Adds a point at (4, 3, 0) and sets the point display variables.
		/// </summary>
		public static void AddPointWithDisplaySetting()
		{
			if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20576))
			{
				return;
			}

			Database db = Application.DocumentManager.MdiActiveDocument.Database;

			using (Transaction trans = db.TransactionManager.StartTransaction())
			{
				BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

				DBPoint ent = new DBPoint(new Point3d(4, 3, 0));
				ent.SetDatabaseDefaults();

				btr.AppendEntity(ent);
				trans.AddNewlyCreatedDBObject(ent, true);

				// Pdmode and Pdsize are database-wide, so they change how every point in the
				// drawing is shown. In AutoCAD's PDMODE scheme, 34 = 32 (circle) + 2 (cross). A
				// positive Pdsize is an absolute size in drawing units, here 1.
				db.Pdmode = 34;
				db.Pdsize = 1;

				trans.Commit();
			}
		}
		public static void ShowDistance()
		{
			// A cancelled prompt shows nothing; only an OK result shows its Value.
			PromptDoubleResult res = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.awcVUJRWe60(42122));
			if (res.Status != PromptStatus.OK) return;

			Application.ShowAlertDialog(FeatureFlags.FeatureGate.awcVUJRWe60(42162) + res.Value.ToString());
		}
		/// <summary>
		/// Restores only the color and linetype properties from the layer state named by
		/// GetLinetypeName. ObjectId.Null means no viewport is given. The HasLayerState check makes
		/// a missing name do nothing.
		/// </summary>
		public static void RestoreNamedLayerState()
		{
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
			// LayerStateManager works on the database directly, so no transaction is opened here.
			LayerStateManager layerStates = db.LayerStateManager;

			string layerName = GetLinetypeName();

			if (layerStates.HasLayerState(layerName))
			{
				layerStates.RestoreLayerState(layerName, ObjectId.Null, 193, LayerStateMasks.Color | LayerStateMasks.LineType);
			}
		}
		public static void RunDelegatedTaskE()
		{
			RunStepTen();
		}
		/// <summary>
		/// Deletes the layer state named by GetLayerStateKey if it exists, and otherwise does
		/// nothing.
		/// </summary>
		public static void DeleteNamedLayerState4()
		{
			Database db = Application.DocumentManager.MdiActiveDocument.Database;
			LayerStateManager layerStates = db.LayerStateManager;

			string layerName = GetLayerStateKey();

			if (layerStates.HasLayerState(layerName))
			{
				layerStates.DeleteLayerState(layerName);
			}
		}
		public static void AddPointWithAltDisplaySetting()
		{
			if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20580))
			{
				return;
			}

			Database db = Application.DocumentManager.MdiActiveDocument.Database;

			using (Transaction trans = db.TransactionManager.StartTransaction())
			{
				BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

				// Same as AddPointWithDisplaySetting, but the point has a nonzero Z.
				DBPoint ent = new DBPoint(new Point3d(163.8, 113.241, 97.122));
				ent.SetDatabaseDefaults();

				btr.AppendEntity(ent);
				trans.AddNewlyCreatedDBObject(ent, true);

				db.Pdmode = 34;
				// This overwrites any earlier Pdsize, so the last of the two point methods to run
				// decides the size of all points.
				db.Pdsize = 181.133;

				trans.Commit();
			}
		}
		public static void RunDelegatedTaskF()
		{
			ShowPickedDistance2();
		}
		/// <summary>
		/// Uses the same 52-byte table as GetLinetypeNameText. Only the gate argument differs.
		/// </summary>
		public static string GetAltLinetypeNameText()
		{
			byte[] bytes = null;


			if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20584))
			{
				bytes = new byte[52];

				bytes[0] = 67;
				bytes[1] = 0;
				bytes[2] = 0;
				bytes[3] = 0;
				bytes[4] = 111;
				bytes[5] = 0;
				bytes[6] = 0;
				bytes[7] = 0;
				bytes[8] = 108;
				bytes[9] = 0;
				bytes[10] = 0;
				bytes[11] = 0;
				bytes[12] = 111;
				bytes[13] = 0;
				bytes[14] = 0;
				bytes[15] = 0;
				bytes[16] = 114;
				bytes[17] = 0;
				bytes[18] = 0;
				bytes[19] = 0;
				bytes[20] = 76;
				bytes[21] = 0;
				bytes[22] = 0;
				bytes[23] = 0;
				bytes[24] = 105;
				bytes[25] = 0;
			}
			bytes[26] = 0;
			bytes[27] = 0;
			bytes[28] = 110;
			bytes[29] = 0;
			bytes[30] = 0;
			bytes[31] = 0;
			bytes[32] = 101;
			bytes[33] = 0;
			bytes[34] = 0;
			bytes[35] = 0;
			bytes[36] = 116;
			bytes[37] = 0;
			bytes[38] = 0;
			bytes[39] = 0;
			bytes[40] = 121;
			bytes[41] = 0;
			bytes[42] = 0;
			bytes[43] = 0;
			bytes[44] = 112;
			bytes[45] = 0;
			bytes[46] = 0;
			bytes[47] = 0;
			bytes[48] = 101;
			bytes[49] = 0;
			bytes[50] = 0;
			bytes[51] = 0;

			return System.Text.Encoding.UTF32.GetString(bytes);
		}
		/// <summary>
		/// Adds a rotated (linear) dimension. This method returns when the gate call is true, the
		/// opposite of AddAlignedDimension2.
		/// </summary>
		public static void AddRotatedDimension4()
		{
			if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20588))
			{
				return;
			}

			Database db = Application.DocumentManager.MdiActiveDocument.Database;

			using (Transaction trans = db.TransactionManager.StartTransaction())
			{
				BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

				RotatedDimension ent = new RotatedDimension();
				ent.SetDatabaseDefaults();
				ent.XLine1Point = new Point3d(152.197, 186.12, 34.159);
				ent.XLine2Point = new Point3d(33.127, 117.27, 233.148);
				// Angles are in radians, so 49.71 works out as 49.71 − 7 × 2π ≈ 5.728 rad, about
				// 328°.
				ent.Rotation = 49.71;
				ent.DimLinePoint = new Point3d(215.127, 9.22, 8.247);
				ent.DimensionStyle = db.Dimstyle;

				btr.AppendEntity(ent);
				trans.AddNewlyCreatedDBObject(ent, true);

				trans.Commit();
			}

		}
		public static void RunDelegatedTaskG()
		{
			// Forwards to CreateFrozenLayer.
			CreateFrozenLayer();
		}
		public static void RunDelegatedTaskH()
		{
			AddAlignedDimension5();
		}
	}
}
