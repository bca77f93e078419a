/*
 * Runs drawing commands against the active AutoCAD document and builds short strings from byte
 * arrays. Each Run... or Invoke... entry point forwards to exactly one worker method, so callers
 * reach the workers through these names. The workers follow one pattern: take the active database,
 * start a transaction, read or append model-space entities, then commit. The two cloning workers
 * also lock documents and copy new circles into a newly created drawing. Many branches hinge on
 * FeatureGate.IsEnabled with numeric keys, and several encodings come from
 * FeatureGate.GetCodePage, so output depends on those gate settings.
 */
using System;
using System.Management;
using System.Collections.Generic;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Acad = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using FeatureFlags2;
using CadDrawingTools;
using CadDrawingSamples;

namespace AutoCadSamples
{
	public partial class AnnotationCommands
	{
		public static void ProcessSelectedTexts()
		{
			// The whole command does nothing unless gate 28596 is enabled.
			if (FeatureGate.IsEnabled(28596))
			{
				Database database = Acad.DocumentManager.MdiActiveDocument.Database;
				Editor editor = Acad.DocumentManager.MdiActiveDocument.Editor;

				// Operator entries at slots 0 and 3 bracket the two DxfCode.Start type-name
				// entries, so the filter lists the text types a selected entity may have; the
				// operator strings come from GetMarkerText and GetOrText.
				TypedValue[] tvs = new TypedValue[4];
				tvs.SetValue(new TypedValue((int)DxfCode.Operator, GetMarkerText()), 0);
				tvs.SetValue(new TypedValue((int)DxfCode.Start, GetTextTypeName()), 1);
				tvs.SetValue(new TypedValue((int)DxfCode.Start, CadDrawingTools2.MainForm.GetMTextTypeName()), 2);
				tvs.SetValue(new TypedValue((int)DxfCode.Operator, GetOrText()), 3);
				SelectionFilter filter = new SelectionFilter(tvs);
				// GetSelection prompts the user interactively, and only an OK status leads into
				// the loop below.
				PromptSelectionResult psr = editor.GetSelection(filter);

				// The transaction opens even when the selection was cancelled or empty, and is
				// committed either way.
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					if (psr.Status == PromptStatus.OK)
					{
						SelectionSet selectionSet = psr.Value;
						DBObject dObj;
						CadDrawingHelper objFtr = null;
						foreach (SelectedObject selObj in selectionSet)
						{
							if (selObj != null)
							{
								// Read mode is enough because the helper only queries position and
								// height.
								dObj = transaction.GetObject(selObj.ObjectId, OpenMode.ForRead);
								// Anything that is not DBText is cast to MText, relying on the
								// selection filter to let through only these two kinds.
								if (dObj is DBText)
								{
									objFtr = new CadDrawingHelper((DBText)dObj);
								}
								else
								{
									objFtr = new CadDrawingHelper((MText)dObj);
								}
								
								// Marker size is text height times 105.25; for example, a text of
								// height 2.0 gets a marker of size 210.5.
								DrawingHelpers.DrawMarker(
									objFtr.GetPosition(),
									objFtr.GetHeight()
									* 105.25
									);
								
							}
						}
					}
					transaction.Commit();
				}
			}
		}
		
		public static void RunPrimaryStep()
		{
			AnnotationCommands.ProcessSelectedTexts();
		}
		
		public static void RunSecondaryStep()
		{
			AnnotationCommands.AddAnnotatedLeaderToModelSpace();
		}
		
		static public string GetDrawingWarningText()
		{
			byte[] bytes = null;
			if (FeatureGate.IsEnabled(28600))
			{
				
			}
			else
			{
				// The buffer is allocated only on the branch where gate 28600 is off; the 23-byte
				// chunk fills offsets 0 to 22.
				bytes = new byte[45];
				new byte[]{84, 104, 101, 32, 115, 97, 118, 101, 100, 32, 108, 97, 121, 101, 114, 32, 115, 101, 116, 116, 105, 110, 103,}.CopyTo(bytes, 0);
			}
			// The 22-byte chunk starts at offset 23, so the two chunks fill all 45 bytes exactly
			// (23 + 22).
			new byte[]{115, 32, 105, 110, 32, 116, 104, 105, 115, 32, 100, 114, 97, 119, 105, 110, 103, 32, 97, 114, 101, 58,}.CopyTo(bytes, 23);
			// The code page used for decoding is whatever FeatureGate.GetCodePage(170) returns.
			return
			System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString
			(
				bytes
			);
		}
		
		public static void RunTertiaryStep()
		{
			RunFifteenthStep();
		}
		
		public static void RunQuaternaryStep()
		{
			AnnotationCommands.ImportLayerStateFile();
		}
		
		public static void RunQuinaryStep()
		{
			AddPointToModelSpace();
		}
		
		
		/// <summary>
		/// Same byte layout as GetDrawingWarningText (23 bytes then 22 bytes in a 45-byte buffer),
		/// decoded with UTF-7 instead, under gate 28604.
		/// </summary>
		static public string GetDrawingWarningTextUtf7()
		{
			byte[] bytes = null;
			if (FeatureGate.IsEnabled(28604))
			{
				
			}
			else
			{
				bytes = new byte[45];
				new byte[]{84, 104, 101, 32, 115, 97, 118, 101, 100, 32, 108, 97, 121, 101, 114, 32, 115, 101, 116, 116, 105, 110, 103,}.CopyTo(bytes, 0);
			}
			new byte[]{115, 32, 105, 110, 32, 116, 104, 105, 115, 32, 100, 114, 97, 119, 105, 110, 103, 32, 97, 114, 101, 58,}.CopyTo(bytes, 23);
			return
			System.Text.Encoding.UTF7.GetString
			(
				bytes
			);
		}
		
		public static void RunSenaryStep()
		{
			CloneCirclesToNewDocument();
		}
		
		public static void RunSeptenaryStep()
		{
			InvokeHelperStep16();
		}
		
		public static void RunOctonaryStep()
		{
			CloneRandomCirclesToNewDocument();
		}
		
		public static void RunNonaryStep()
		{
			RestoreLayerStateIfPresent();
		}
		
		public static void RunDenaryStep()
		{
			DrawScaledPolyline();
		}
		
		public static void InvokeDenaryStep()
		{
			RunDenaryStep();
		}
		
		/// <summary>
		/// Supplies the operator value for slot 0 of the selection filter in ProcessSelectedTexts;
		/// three bytes decoded as UTF-8.
		/// </summary>
		static public string GetMarkerText()
		{
			byte[] bytes = new byte[]{60, 79, 82,};
			return
			System.Text.Encoding.UTF8.GetString
			(
				bytes
			);
		}
		
		public static string GetSampleText()
		{
			byte[] bytes = null;
			if (FeatureGate.IsEnabled(28608))
			{
				
			}
			else
			{
				// The 13-byte buffer holds a 7-byte chunk at offset 0 and a 6-byte chunk at offset
				// 7 (7 + 6 = 13); it is allocated only when gate 28608 is off.
				bytes = new byte[13];
				new byte[]{72, 101, 108, 108, 111, 44, 32,}.CopyTo(bytes, 0);
			}
			new byte[]{87, 111, 114, 108, 100, 46,}.CopyTo(bytes, 7);
			return
			System.Text.Encoding.UTF7.GetString
			(
				bytes
			);
		}
		
		public static void RunSampleStep()
		{
			AddGreetingText();
		}
		
		public static string GetSelectionWarningText()
		{
			byte[] bytes = null;
			if (FeatureGate.IsEnabled(28612))
			{
				
			}
			else
			{
				// The 62-byte buffer takes two 31-byte chunks, one at offset 0 and one at offset
				// 31; the bytes pair a value with a zero byte, and the second chunk opens with a
				// zero byte so the pairing continues across the split.
				bytes = new byte[62];
				new byte[]{0x4E, 0x00, 0x75, 0x00, 0x6D, 0x00, 0x62, 0x00, 0x65, 0x00, 0x72, 0x00, 0x20, 0x00, 0x6F, 0x00, 0x66, 0x00, 0x20, 0x00, 0x6F, 0x00, 0x62, 0x00, 0x6A, 0x00, 0x65, 0x00, 0x63, 0x00, 0x74,}.CopyTo(bytes, 0);
			}
			new byte[]{0x00, 0x73, 0x00, 0x20, 0x00, 0x73, 0x00, 0x65, 0x00, 0x6C, 0x00, 0x65, 0x00, 0x63, 0x00, 0x74, 0x00, 0x65, 0x00, 0x64, 0x00, 0x3A, 0x00, 0x20, 0x00, 0x31, 0x00, 0x36, 0x00, 0x34, 0x00,}.CopyTo(bytes, 31);
			// Decoding uses the code page returned by FeatureGate.GetCodePage(52), the same call
			// GetBeforeExitText uses.
			return
			System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(
				bytes
			);
		}
		
		public static string GetBeforeExitText()
		{
			byte[] bytes = null;
			if (FeatureGate.IsEnabled(28616))
			{
				
			}
			else
			{
				// Two 13-byte chunks at offsets 0 and 13 fill the 26-byte buffer; as in
				// GetSelectionWarningText, the second chunk opens with a zero byte to keep the
				// byte pairs aligned.
				bytes = new byte[26];
				new byte[]{0x42, 0x00, 0x65, 0x00, 0x66, 0x00, 0x6F, 0x00, 0x72, 0x00, 0x65, 0x00, 0x20,}.CopyTo(bytes, 0);
			}
			new byte[]{0x00, 0x65, 0x00, 0x78, 0x00, 0x74, 0x00, 0x65, 0x00, 0x6E, 0x00, 0x64, 0x00,}.CopyTo(bytes, 13);
			return
			System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52))
			.
			GetString
			(
				bytes
			);
		}
		
		/// <summary>
		/// Runs only when gate 28620 is off; it adds an MText and a three-vertex leader to model
		/// space and links them in one transaction.
		/// </summary>
		public static void AddAnnotatedLeaderToModelSpace()
		{
			
			if (FeatureGate.IsEnabled(28620))
			{
				
			}
			else
			{
				Database database = Acad.DocumentManager.MdiActiveDocument.Database;
				
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
		
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					
					//Create and append new MText
					MText mText = new MText();
					mText.SetDatabaseDefaults();
					// The text contents are whatever string FeatureGate.GetCodePage(80001)
					// returns.
					mText.Contents = FeatureFlags2.FeatureGate.GetCodePage(80001);
					// The text sits at (5,5) with width 2.0, just right of the leader's last
					// vertex at (4,5).
					mText.Location = new Point3d(5, 5, 0);
					mText.Width = 2.0;
					blockTableRecord.AppendEntity(mText);
					transaction.AddNewlyCreatedDBObject(mText, true);
										
					//Create and append new leader
					Leader leader = new Leader();
					leader.SetDatabaseDefaults();
					
					// Vertices are kept in append order, so the leader runs from the origin to
					// (4,4) and then up to (4,5).
					leader.AppendVertex(new Point3d(0, 0, 0));
					leader.AppendVertex(new Point3d(4, 4, 0));
					leader.AppendVertex(new Point3d(4, 5, 0));
					
					leader.HasArrowHead = true;
		
					// Append the leader to the model space block.
					blockTableRecord.AppendEntity(leader);
					
					// The MText was appended earlier, so its ObjectId is already valid when it is
					// assigned as the leader's annotation below.
					transaction.AddNewlyCreatedDBObject(leader, true);
		
					// Associate the leader and MText
					leader.Annotation = mText.ObjectId;
					
					//Evaluate the leader so that remaining properties can be set properly
					leader.EvaluateLeader();
		
					// Committing writes both entities and their link; without it, disposing the
					// transaction discards them.
					transaction.Commit();
				}
			}

		}
		
		/// <summary>
		/// Imports a layer state file whose path comes from GetEncodedPathText; no feature gate
		/// applies here.
		/// </summary>
		public static void ImportLayerStateFile()
		{

			LayerStateManager layerStateManager = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

			string lfn = GetEncodedPathText();

			// A missing file is skipped silently, and import failures appear in an alert dialog
			// instead of propagating to the caller.
			if (System.IO.File.Exists(lfn))
			{
				try
				{
					layerStateManager.ImportLayerState(lfn);
				}
				catch (System.Exception ex)
				{
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message);
				}
			}
		}
		
		public static void AddPointToModelSpace()
		{
			// Adds a single point only when gate 28624 is enabled.
			if (FeatureGate.IsEnabled(28624))
			{
				Database database = Acad.DocumentManager.MdiActiveDocument.Database;
				
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
		
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					
					//Create and append new point
					DBPoint dbPoint = new DBPoint(new Point3d(187.222, 149.118, 229.700));
					dbPoint.SetDatabaseDefaults();
					
					blockTableRecord.AppendEntity(dbPoint);
					transaction.AddNewlyCreatedDBObject(dbPoint, true);
					
					// Pdmode and Pdsize are database-wide settings, so they change how every point
					// in the drawing is displayed, not just the new one; a positive Pdsize is an
					// absolute size in drawing units.
					database.Pdmode = 34;
					database.Pdsize = 233.5;
					
					transaction.Commit();
				}
			}
		}
		
		/// <summary>
		/// Six bytes decoded as UTF-8.
		/// </summary>
		public static string GetAppNameText()
		{
			
			byte[] bytes = new byte[]{0x4D, 0x59, 0x5F, 0x41, 0x50, 0x50,};
			return
			System.Text.Encoding.UTF8.GetString
			(
				bytes
			);
		}
		
		public static void RunCommandStep()
		{
			DrawUnitPolyline();
		}
		
		/// <summary>
		/// Supplies the operator value for slot 3, which closes the selection filter in
		/// ProcessSelectedTexts.
		/// </summary>
		public static string GetOrText()
		{
			byte[] bytes = new byte[]{0x4F, 0x52, 0x3E,};
			return
			System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString
			(
				bytes
			);
		}
		
		public static void RunDuplicateStep()
		{
			DrawCircleAndClone();
		}
		
		public static void RunFinalStep()
		{
			ScaleSelectedTexts();
		}
		
		/// <summary>
		/// Runs only when gate 28628 is off: it creates two circles in the active drawing, commits
		/// them, opens a new drawing from a template and copies the circles into its model space.
		/// </summary>
		public static void CloneCirclesToNewDocument()
		{
			if (FeatureGate.IsEnabled(28628))
			{
				
			}
			else
			{
				ObjectIdCollection objectIdCollection = new ObjectIdCollection();
				var doc = Acad.DocumentManager.MdiActiveDocument;
				Database database = doc.Database;
				// The document stays locked for the whole transaction that appends the circles.
				using (DocumentLock documentLock = doc.LockDocument())
				{
					using (Transaction transaction = database.TransactionManager.StartTransaction())
					{
						BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
			
						BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
						
						//Create and append new circles
						Circle circle = new Circle();
						circle.SetDatabaseDefaults();
						
						circle.Center = new Point3d(139.810, 105.193, 28.218);
						circle.Radius = 236.200;
						
						blockTableRecord.AppendEntity(circle);
						transaction.AddNewlyCreatedDBObject(circle, true);
						
						Circle circle2 = new Circle();
						circle2.SetDatabaseDefaults();
						
						circle2.Center = new Point3d(40.177, 55.247, 231.460);
						circle2.Radius = 164.131;
						
						blockTableRecord.AppendEntity(circle2);
						transaction.AddNewlyCreatedDBObject(circle2, true);
						
						// The collection is replaced with a fresh empty one before the two IDs are
						// added, so it ends up holding exactly these two circles.
						objectIdCollection = new ObjectIdCollection();

						objectIdCollection.Add(circle.ObjectId);
						objectIdCollection.Add(circle2.ObjectId);
						transaction.Commit();
					}
				}
				// The system variable's name comes from GetLocalRootPrefix; if its value is not a
				// string, the as cast gives null and the concatenation below treats it as empty.
				var baseFileName = Acad.GetSystemVariable(
							GetLocalRootPrefix()
						) as string;
				var newFileName = baseFileName + GetTemplatePath();
				//Create a new drawing, for which to copy the objects to
				DocumentCollection dm = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
				Document newDwg = dm.Add(newFileName);
				Database destdatabase = newDwg.Database;
				using (DocumentLock doclock = newDwg.LockDocument())
				{
					using (Transaction transaction = destdatabase.TransactionManager.StartTransaction())
					{
						BlockTable bt;
						bt = transaction.GetObject(destdatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
						// Read mode is used because only the model space ObjectId is needed, as
						// the owner for the clones.
						BlockTableRecord btr = transaction.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
						IdMapping idMapping = new IdMapping();
						// The clones go from the source database into the new drawing's model
						// space; idMapping records source-to-clone ID pairs, and
						// DuplicateRecordCloning.Ignore keeps any record the destination already
						// has.
						database.WblockCloneObjects(objectIdCollection, btr.ObjectId, idMapping, DuplicateRecordCloning.Ignore, false);
						transaction.Commit();
					}
				}
				//Make the new documen active
				dm.MdiActiveDocument = newDwg;
			}
		}
		
		/// <summary>
		/// Same flow as CloneCirclesToNewDocument, but it runs when gate 28632 is enabled, uses
		/// other circle values, and reads the system variable named by GetRootPrefixName.
		/// </summary>
		public static void CloneRandomCirclesToNewDocument()
		{
			if (FeatureGate.IsEnabled(28632))
			{
				ObjectIdCollection objectIdCollection = new ObjectIdCollection();
				var doc = Acad.DocumentManager.MdiActiveDocument;
				Database database = doc.Database;
				using (DocumentLock documentLock = doc.LockDocument())
				{
					using (Transaction transaction = database.TransactionManager.StartTransaction())
					{
						BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
			
						BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
						
						//Create and append new circles
						Circle circle = new Circle();
						circle.SetDatabaseDefaults();
						
						circle.Center = new Point3d(73.820, 157.182, 223.244);
						circle.Radius = 190.103;
						
						blockTableRecord.AppendEntity(circle);
						transaction.AddNewlyCreatedDBObject(circle, true);
						
						Circle circle2 = new Circle();
						circle2.SetDatabaseDefaults();
						
						circle2.Center = new Point3d(183.103, 227.940, 59.228);
						circle2.Radius = 49.237;
						
						blockTableRecord.AppendEntity(circle2);
						transaction.AddNewlyCreatedDBObject(circle2, true);
						
						objectIdCollection = new ObjectIdCollection();

						objectIdCollection.Add(circle.ObjectId);
						objectIdCollection.Add(circle2.ObjectId);
						transaction.Commit();
					}
				}
				var baseFileName = Acad.GetSystemVariable(
							GetRootPrefixName()
						) as string;
				var newFileName = baseFileName + GetTemplatePath();
				//Create a new drawing, for which to copy the objects to
				DocumentCollection dm = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
				Document newDwg = dm.Add(newFileName);
				Database destdatabase = newDwg.Database;
				using (DocumentLock doclock = newDwg.LockDocument())
				{
					using (Transaction transaction = destdatabase.TransactionManager.StartTransaction())
					{
						BlockTable bt;
						bt = transaction.GetObject(destdatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
						BlockTableRecord btr = transaction.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
						IdMapping idMapping = new IdMapping();
						database.WblockCloneObjects(objectIdCollection, btr.ObjectId, idMapping, DuplicateRecordCloning.Ignore, false);
						transaction.Commit();
					}
				}
				//Make the new documen active
				dm.MdiActiveDocument = newDwg;
			}
		}
		
		public static void RestoreLayerStateIfPresent()
		{
			var lsm = Acad.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			var lyrName = GetColorLinetypeName();
			// Restoring is attempted only when the named state exists; ObjectId.Null passes no
			// viewport, and the masks limit the restore to layer color and linetype.
			if (lsm.HasLayerState(lyrName))
				lsm.RestoreLayerState(lyrName, ObjectId.Null, 28, LayerStateMasks.Color | LayerStateMasks.LineType);
		}
		
		public static void RunLastStep()
		{
			DrawCircleOnNewLayer();
		}
	}
}
