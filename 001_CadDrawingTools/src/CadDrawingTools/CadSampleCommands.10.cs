/*
 * Static helpers for a partial CadSampleCommands class that work on the active AutoCAD document:
 * they freeze layers whose names start with a prefix, draw closed polylines and circles into model
 * space, count a crossing-window selection, delete a layer state, create and freeze a layer, and
 * copy new circles into a drawing opened from a template. Other helpers return text decoded from
 * byte arrays, and the Run* methods just forward to another method. Most methods first call
 * FeatureFlags.FeatureGate.TyKVU0Dokl2 with their own number and do their work only when it
 * returns false; FreezeLayersByFilter and CreateAndFreezeLayer work only when it returns true.
 * Database edits start a transaction on the active database, open tables for read, upgrade only
 * what they change, and commit at the end.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web.Services;
using System.ServiceModel;
using Microsoft.Office.Interop.Excel;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;


namespace CadDrawingTools
{
	public partial class CadSampleCommands : IComparable<CadSampleCommands>
	{
		/// <summary>
		/// Freezes every layer whose name starts with the text from GetDoorText, ignoring case, in
		/// one transaction. The layer table is only read, and each layer record is opened for write
		/// only when it will change.
		/// </summary>
		public static void FreezeLayersByPrefix3()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(20984);
			if (!flag)
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					LayerTable layerTable = transaction.GetObject(database.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as LayerTable;
					foreach (ObjectId id in layerTable)
					{
						LayerTableRecord layerTableRecord = transaction.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as LayerTableRecord;
						// The current layer (database.Clayer) is skipped because AutoCAD does not
						// let the current layer be frozen. GetDoorText is called again for each
						// record rather than once before the loop.
						bool flag2 = layerTableRecord.Name.StartsWith(CadSampleCommands.GetDoorText(), StringComparison.OrdinalIgnoreCase) && layerTableRecord.ObjectId != database.Clayer;
						if (flag2)
						{
							// Switches the record from read to write mode inside the same
							// transaction, so only matching layers are written.
							layerTableRecord.UpgradeOpen();
							layerTableRecord.IsFrozen = true;
						}
					}
					// Without this Commit, disposing the transaction at the end of the using block
					// aborts it and no freeze is kept.
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// The array is filled only when the gate returns false. It is decoded with the encoding
		/// whose name awcVUJRWe60(0) returns, and it holds the same bytes as the array in
		/// DecodeStringSeven.
		/// </summary>
		public static string GetLocalRootPrefixText()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(20988);
			byte[] bytes = null;
			if (!flag)
			{
				bytes = new byte[]
				{
					76,
					79,
					67,
					65,
					76,
					82,
					79,
					79,
					84,
					80,
					82,
					69,
					70,
					73,
					88
				};
			}
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
		}

		public static void RunFreezeStep2()
		{
			CadSampleCommands.RelayPrefixLookup();
		}

		public static void RunPurgeStep2()
		{
			CadSampleCommands.PurgeNamedLayer3();
		}

		public static void RunDrawStep()
		{
			CadSampleCommands.CopyCirclesAndSaveNewDocument();
		}

		public static void RunSelectStep()
		{
			CadSampleCommands.RunCircleSample();
		}

		/// <summary>
		/// Counts the objects caught by a fixed crossing window and shows the count in an alert. No
		/// gate is checked and nothing in the drawing is changed.
		/// </summary>
		public static void CountEntitiesInWindow()
		{
			// A crossing window selects objects that lie inside the rectangle from (2,2) to (10,8)
			// or cross its edge. Any status other than OK, such as no objects found, goes to the
			// else branch.
			PromptSelectionResult promptSelectionResult = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(new Point3d(2.0, 2.0, 0.0), new Point3d(10.0, 8.0, 0.0));
			bool flag = promptSelectionResult.Status == PromptStatus.OK;
			if (flag)
			{
				SelectionSet selectionSet = promptSelectionResult.Value;
				// The message is the text from BuildUtf7MessageText followed by the count, so a
				// selection of 3 objects ends the message with "3".
				Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(CadSampleCommands.BuildUtf7MessageText() + selectionSet.Count.ToString());
			}
			else
			{
				Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(CadSampleCommands.GetStatusLabelUtf7());
			}
		}

		public static void RunCountStep()
		{
			CadSampleCommands.CountEntitiesInWindow();
		}

		/// <summary>
		/// Uses awcVUJRWe60(84) to name the encoding, while GetLocalRootPrefixText and
		/// DecodeStringThree use awcVUJRWe60(0).
		/// </summary>
		public static string DecodeStringTwo()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(20996);
			byte[] bytes = null;
			if (!flag)
			{
				bytes = new byte[]
				{
					67,
					0,
					73,
					0,
					82,
					0,
					67,
					0,
					76,
					0,
					69,
					0
				};
			}
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(bytes);
		}

		public static void RunLoadStep()
		{
			CadSampleCommands.RunTwentySecondAction();
		}

		public static void RunMirrorStep()
		{
			CadSampleCommands.DrawMirroredPolylines();
		}

		public static void RunCloneStep()
		{
			CadSampleCommands.RunDelegatedTaskD();
		}

		/// <summary>
		/// DecodeStringThree, DecodeStringFour and DecodeStringEight hold the same byte array.
		/// Three and Four decode it with the encoding named by awcVUJRWe60(0), and Eight decodes it
		/// with Encoding.UTF8.
		/// </summary>
		public static string DecodeStringThree()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(21000);
			byte[] bytes = null;
			if (!flag)
			{
				bytes = new byte[]
				{
					67,
					111,
					108,
					111,
					114,
					76,
					105,
					110,
					101,
					116,
					121,
					112,
					101
				};
			}
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
		}

		public static void RunCreateStep()
		{
			CadSampleCommands.CopyCirclesToNewDocument2();
		}

		public static string DecodeStringFour()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(21004);
			byte[] bytes = null;
			if (!flag)
			{
				bytes = new byte[]
				{
					67,
					111,
					108,
					111,
					114,
					76,
					105,
					110,
					101,
					116,
					121,
					112,
					101
				};
			}
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
		}

		/// <summary>
		/// Two-level relay: RunDeleteStep calls RunNestedStep, which calls RunRelayStep.
		/// </summary>
		public static void RunDeleteStep()
		{
			CadSampleCommands.RunNestedStep();
		}

		public static void RunFreezeAllStep()
		{
			CadSampleCommands.RunAnnotationStep();
		}

		/// <summary>
		/// Uses the same freeze-by-prefix loop as FreezeLayersByPrefix3, but the prefix comes from
		/// GetCloneSuffixText and the gate number is 21008.
		/// </summary>
		public static void FreezeLayersByPattern()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(21008);
			if (!flag)
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					LayerTable layerTable = transaction.GetObject(database.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as LayerTable;
					foreach (ObjectId id in layerTable)
					{
						LayerTableRecord layerTableRecord = transaction.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as LayerTableRecord;
						bool flag2 = layerTableRecord.Name.StartsWith(CadSampleCommands.GetCloneSuffixText(), StringComparison.OrdinalIgnoreCase) && layerTableRecord.ObjectId != database.Clayer;
						if (flag2)
						{
							layerTableRecord.UpgradeOpen();
							layerTableRecord.IsFrozen = true;
						}
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Adds one closed six-vertex polyline to model space and then scales it about a fixed base
		/// point.
		/// </summary>
		public static void DrawClosedPolyline()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(21012);
			if (!flag)
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					// Gives the new entity the database's current settings, such as layer and
					// color, before any vertices are added.
					polyline.SetDatabaseDefaults();
					// AddVertexAt takes the index, the 2D point, the bulge of the segment that
					// starts here, and the start and end widths of that segment.
					polyline.AddVertexAt(0, new Point2d(79.48, 232.141), 153.14, 37.2, 53.59);
					polyline.AddVertexAt(1, new Point2d(45.52, 115.63), 177.1, 15.21, 87.148);
					polyline.AddVertexAt(2, new Point2d(135.8, 53.167), 157.102, 150.172, 106.163);
					polyline.AddVertexAt(3, new Point2d(43.3, 134.122), 192.74, 170.22, 152.51);
					polyline.AddVertexAt(4, new Point2d(102.132, 248.138), 147.227, 239.223, 149.175);
					polyline.AddVertexAt(5, new Point2d(220.169, 224.88), 241.113, 191.108, 137.208);
					polyline.Closed = true;
					// Scaling about a base point maps each point p to base + 248.76 × (p − base).
					// For the first vertex the X value becomes 9.113 + 248.76 × (79.48 − 9.113) ≈
					// 17513.61.
					polyline.TransformBy(Matrix3d.Scaling(248.76, new Point3d(9.113, 185.55, 163.196)));
					blockTableRecord.AppendEntity(polyline);
					// The entity is appended to model space first and then registered with the
					// transaction, so the transaction owns it and it is saved on Commit.
					transaction.AddNewlyCreatedDBObject(polyline, true);
					transaction.Commit();
				}
			}
		}

		public static void RunStateStep()
		{
			CadSampleCommands.DeleteLayerStateIfExists();
		}

		/// <summary>
		/// Deletes the layer state whose name GetColorLinetypeText returns. It is not gated and
		/// needs no transaction, because it works only through the database's LayerStateManager.
		/// </summary>
		public static void DeleteNamedLayerState3()
		{
			Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
			LayerStateManager layerStateManager = database.LayerStateManager;
			string name = CadSampleCommands.GetColorLinetypeText();
			// The existence check means that when no state has this name, the method does nothing.
			bool flag = layerStateManager.HasLayerState(name);
			if (flag)
			{
				layerStateManager.DeleteLayerState(name);
			}
		}

		public static void RunNestedStep()
		{
			CadSampleCommands.RunRelayStep();
		}

		public static string DecodeStringFive()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(21016);
			byte[] bytes = null;
			if (!flag)
			{
				bytes = new byte[]
				{
					78,
					117,
					109,
					98,
					101,
					114,
					32,
					111,
					102,
					32,
					111,
					98,
					106,
					101,
					99,
					116,
					115,
					32,
					115,
					101,
					108,
					101,
					99,
					116,
					101,
					100,
					58,
					32,
					49,
					57,
					48
				};
			}
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Unlike the other decoders, this one has no gate, so it always decodes its array with
		/// UTF-8.
		/// </summary>
		public static string DecodeStringSix()
		{
			return Encoding.UTF8.GetString(new byte[]
			{
				67,
				73,
				82,
				67,
				76,
				69
			});
		}

		public static void RunErrorStep2()
		{
			CadSampleCommands.PurgeLayerByName();
		}

		public static void RunPromptStep()
		{
			CadSampleCommands.TriggerTwentyFifthPass();
		}

		/// <summary>
		/// Holds the same bytes and the same encoding lookup as GetLocalRootPrefixText, but checks
		/// gate number 21020.
		/// </summary>
		public static string DecodeStringSeven()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(21020);
			byte[] bytes = null;
			if (!flag)
			{
				bytes = new byte[]
				{
					76,
					79,
					67,
					65,
					76,
					82,
					79,
					79,
					84,
					80,
					82,
					69,
					70,
					73,
					88
				};
			}
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
		}

		public static void RunWindowStep()
		{
			CadSampleCommands.TriggerSixthPass();
		}

		/// <summary>
		/// Same freeze-by-prefix loop with the prefix from GetLayerPrefix, but this one runs only
		/// when the gate returns true.
		/// </summary>
		public static void FreezeLayersByFilter()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(21024);
			if (flag)
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					LayerTable layerTable = transaction.GetObject(database.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as LayerTable;
					foreach (ObjectId id in layerTable)
					{
						LayerTableRecord layerTableRecord = transaction.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as LayerTableRecord;
						bool flag2 = layerTableRecord.Name.StartsWith(CadSampleCommands.GetLayerPrefix(), StringComparison.OrdinalIgnoreCase) && layerTableRecord.ObjectId != database.Clayer;
						if (flag2)
						{
							layerTableRecord.UpgradeOpen();
							layerTableRecord.IsFrozen = true;
						}
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Adds a closed polyline to model space, then adds a copy of it in color 120 that is
		/// mirrored across a 3D line.
		/// </summary>
		public static void DrawMirroredPolylines()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(21028);
			if (!flag)
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					polyline.AddVertexAt(0, new Point2d(206.96, 29.147), 191.2, 185.217, 172.74);
					polyline.AddVertexAt(1, new Point2d(137.15, 124.239), 62.21, 75.143, 127.129);
					polyline.AddVertexAt(2, new Point2d(238.154, 199.199), 103.82, 132.135, 11.137);
					polyline.AddVertexAt(3, new Point2d(251.4, 48.169), 92.169, 166.23, 156.177);
					polyline.AddVertexAt(4, new Point2d(12.4, 131.68), 127.254, 138.205, 215.174);
					polyline.AddVertexAt(5, new Point2d(71.114, 130.203), 247.155, 103.86, 37.63);
					// Replaces the bulge given to vertex 1 in its AddVertexAt call (62.21) with
					// −31.155. The negative sign turns that arc segment clockwise.
					polyline.SetBulgeAt(1, -31.155);
					polyline.Closed = true;
					blockTableRecord.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					// The copy is made after the original has been added. It is not in the
					// database until it is appended and registered in the steps below.
					Polyline polyline2 = polyline.Clone() as Polyline;
					polyline2.ColorIndex = 120;
					Point3d point3d = new Point3d(191.149, 184.162, 232.104);
					Point3d point3d2 = new Point3d(228.213, 151.142, 196.69);
					Line3d line3d = new Line3d(point3d, point3d2);
					// Matrix3d.Mirroring with a Line3d mirrors every vertex across the line
					// through the two points above.
					polyline2.TransformBy(Matrix3d.Mirroring(line3d));
					blockTableRecord.AppendEntity(polyline2);
					transaction.AddNewlyCreatedDBObject(polyline2, true);
					transaction.Commit();
				}
			}
		}

		public static void RunPolylineStep()
		{
			CadSampleCommands.DrawClosedPolyline();
		}

		public static string DecodeStringEight()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(21032);
			byte[] bytes = null;
			if (!flag)
			{
				bytes = new byte[]
				{
					67,
					111,
					108,
					111,
					114,
					76,
					105,
					110,
					101,
					116,
					121,
					112,
					101
				};
			}
			return Encoding.UTF8.GetString(bytes);
		}

		public static void RunRelayTwoStep()
		{
			CadSampleCommands.RunErrorStep2();
		}

		/// <summary>
		/// Creates two circles in the active drawing, opens a new document from a template path,
		/// copies the circles into the new document's model space with WblockCloneObjects, and
		/// makes the new document active.
		/// </summary>
		public static void CloneCirclesToNewDrawing()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(21036);
			if (!flag)
			{
				ObjectIdCollection objectIdCollection = new ObjectIdCollection();
				Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
				Database database = mdiActiveDocument.Database;
				// Each document is locked while its database is changed. The source transaction is
				// committed and its lock released before the new document is added, so the circles
				// are already stored in the source database.
				using (DocumentLock documentLock = mdiActiveDocument.LockDocument())
				{
					using (Transaction transaction = database.TransactionManager.StartTransaction())
					{
						BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as BlockTable;
						BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as BlockTableRecord;
						Circle circle = new Circle();
						circle.SetDatabaseDefaults();
						circle.Center = new Point3d(192.105, 210.43, 238.7);
						circle.Radius = 220.113;
						blockTableRecord.AppendEntity(circle);
						transaction.AddNewlyCreatedDBObject(circle, true);
						Circle circle2 = new Circle();
						circle2.SetDatabaseDefaults();
						circle2.Center = new Point3d(218.244, 8.179, 120.148);
						circle2.Radius = 207.4;
						blockTableRecord.AppendEntity(circle2);
						transaction.AddNewlyCreatedDBObject(circle2, true);
						// The collection is created again here and filled only after both circles
						// are added, so it holds exactly their two ObjectIds.
						objectIdCollection = new ObjectIdCollection();
						objectIdCollection.Add(circle.ObjectId);
						objectIdCollection.Add(circle2.ObjectId);
						transaction.Commit();
					}
				}
				// The template path is the string value of the system variable named by
				// GetLocalRootPrefixLabel, followed by the text from GetTemplatePath2.
				string text = Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable(CadSampleCommands.GetLocalRootPrefixLabel()) as string;
				string name = text + CadSampleCommands.GetTemplatePath2();
				DocumentCollection documents = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
				Document document = documents.Add(name);
				Database database2 = document.Database;
				using (DocumentLock documentLock2 = document.LockDocument())
				{
					using (Transaction transaction2 = database2.TransactionManager.StartTransaction())
					{
						BlockTable blockTable2 = transaction2.GetObject(database2.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as BlockTable;
						// Model space is opened only for read, because WblockCloneObjects only
						// needs its ObjectId as the owner of the clones.
						BlockTableRecord blockTableRecord2 = transaction2.GetObject(blockTable2[BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as BlockTableRecord;
						IdMapping idMapping = new IdMapping();
						// DuplicateRecordCloning.Ignore keeps any record that already exists in
						// the target, and false means translation is not deferred.
						database.WblockCloneObjects(objectIdCollection, blockTableRecord2.ObjectId, idMapping, Autodesk.AutoCAD.DatabaseServices.DuplicateRecordCloning.Ignore, false);
						transaction2.Commit();
					}
				}
				// The new drawing becomes the active one only after its transaction has been
				// committed and its lock released.
				documents.MdiActiveDocument = document;
			}
		}

		/// <summary>
		/// Decodes with Encoding.UTF7 instead of UTF-8 or a looked-up encoding.
		/// </summary>
		public static string DecodeStringNine()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(21040);
			byte[] bytes = null;
			if (!flag)
			{
				bytes = new byte[]
				{
					84,
					104,
					101,
					32,
					118,
					97,
					108,
					117,
					101,
					32,
					105,
					115,
					32,
					43,
					65,
					68,
					119,
					65,
					80,
					103,
					45
				};
			}
			return Encoding.UTF7.GetString(bytes);
		}

		/// <summary>
		/// Asks the user for a distance with the prompt text from awcVUJRWe60(42122). On any status
		/// other than OK it returns without showing anything; otherwise it shows the text from
		/// awcVUJRWe60(42162) followed by the value.
		/// </summary>
		public static void ShowPickedDistance4()
		{
			PromptDoubleResult distance = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.awcVUJRWe60(42122));
			if (distance.Status != PromptStatus.OK) return;
			Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags.FeatureGate.awcVUJRWe60(42162) + distance.Value.ToString());
		}

		/// <summary>
		/// Gets or creates the layer whose name GetUtf32Label2 returns, then freezes it. It runs
		/// only when the gate returns true.
		/// </summary>
		public static void CreateAndFreezeLayer()
		{
			bool flag = FeatureFlags.FeatureGate.TyKVU0Dokl2(21044);
			if (flag)
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					LayerTable layerTable = transaction.GetObject(database.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as LayerTable;
					string name = CadSampleCommands.GetUtf32Label2();
					bool flag2 = !layerTable.Has(name);
					LayerTableRecord layerTableRecord;
					if (flag2)
					{
						LayerTableRecord layerTableRecord2 = new LayerTableRecord();
						layerTableRecord2.Name = name;
						layerTableRecord = layerTableRecord2;
						// The layer table is upgraded to write mode only when a new record has to
						// be added to it.
						layerTable.UpgradeOpen();
						layerTable.Add(layerTableRecord);
						transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
					}
					else
					{
						layerTableRecord = (transaction.GetObject(layerTable[name], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as LayerTableRecord);
					}
					// This applies to both the new record and the existing one, which was opened
					// for write in the else branch.
					layerTableRecord.IsFrozen = true;
					transaction.Commit();
				}
			}
		}
	}
}
