/*
 * Helpers that edit the active AutoCAD drawing and build the prompt and filter text they use. The
 * drawing methods each open one transaction on the MdiActiveDocument database, open model space
 * for write, append entities and register each with AddNewlyCreatedDBObject before committing: a
 * locked layer, arc-and-chord boundaries hatched together with a circle loop, and a polyline that
 * is shown and then erased. The selection methods build a three-entry SelectionFilter, prompt the
 * user and report the count in an alert. Most work sits behind FeatureFlags2.FeatureGate.IsEnabled
 * with a numeric id, and some methods run when the gate reports true while others run when it
 * reports false. Many public methods only forward to members of the partial class, and the
 * instance methods shift entries out of lZwRcArvcem, which LastIndex bounds.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;

namespace CadDrawingSamples2
{
	public partial class CadDrawingTools5
	{
		/// <summary>
		/// Makes sure the layer named by GetAsciiCode exists and is locked. An existing layer is
		/// reused and only its lock flag is changed, so calling this again adds no duplicate.
		/// </summary>
		public static void CreateLockedLayer()
		{
			// All of the work runs only when gate 34428 reports false; otherwise the method
			// returns without opening a transaction.
			if (!FeatureFlags2.FeatureGate.IsEnabled(34428))
			{
				Database mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = mdiActiveDocument.TransactionManager.StartTransaction())
				{
					LayerTableRecord layerTableRecord;
					// The layer table is opened for read, and UpgradeOpen below switches it to
					// write only when a record has to be added, so an existing layer leaves the
					// table untouched.
					LayerTable layerTable = transaction.GetObject(mdiActiveDocument.LayerTableId, OpenMode.ForRead) as LayerTable;
					// The same name feeds both the Has test and the indexer lookup, so they always
					// agree on which layer is meant.
					string text = GetAsciiCode();
					if (!layerTable.Has(text))
					{
						layerTableRecord = new LayerTableRecord
						{
							Name = text
						};
						layerTable.UpgradeOpen();
						layerTable.Add(layerTableRecord);
						// Registering the new record with the transaction makes it part of what
						// Commit keeps; it must follow layerTable.Add, which places it in the
						// table.
						transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
					}
					else
					{
						// The existing record is opened ForWrite because its IsLocked flag is set
						// next.
						layerTableRecord = (transaction.GetObject(layerTable[text], OpenMode.ForWrite) as LayerTableRecord);
					}
					// Both branches reach here with a writable record, so the layer ends up locked
					// whether it was new or already present.
					layerTableRecord.IsLocked = true;
					// Leaving the using block without Commit would abort the transaction and roll
					// back the new layer and the lock.
					transaction.Commit();
				}
			}
		}

		public static void ExecuteLayerSetup()
		{
			CreateLockedLayer();
		}

		public static void ExecuteArcHatchSetup()
		{
			DrawArcLineHatch();
		}

		/// <summary>
		/// Four fixed byte values decoded with Encoding.UTF7; changing any of them changes the
		/// returned text.
		/// </summary>
		public static string GetTextTypeName2()
		{
			int num = 4;
			int num2 = 84;
			int num3 = 69;
			byte[] array = new byte[num];
			array[0] = (byte)num2;
			array[1] = (byte)num3;
			array[2] = 88;
			array[3] = 84;
			return Encoding.UTF7.GetString(array);
		}

		/// <summary>
		/// The 84-byte buffer is filled in two parts: indices 0 to 41 only when gate 34432 reports
		/// false, since that branch also allocates the array, and indices 42 to 83 unconditionally.
		/// Every odd index holds 0.
		/// </summary>
		public static string GetPickfirstSelectionMessage()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(34432))
			{
				int num = 84;
				array = new byte[num];
				array[0] = 78;
				array[1] = 0;
				array[2] = 117;
				array[3] = 0;
				array[4] = 109;
				array[5] = 0;
				array[6] = 98;
				array[7] = 0;
				array[8] = 101;
				array[9] = 0;
				array[10] = 114;
				array[11] = 0;
				array[12] = 32;
				array[13] = 0;
				array[14] = 111;
				array[15] = 0;
				array[16] = 102;
				array[17] = 0;
				array[18] = 32;
				array[19] = 0;
				array[20] = 111;
				array[21] = 0;
				array[22] = 98;
				array[23] = 0;
				array[24] = 106;
				array[25] = 0;
				array[26] = 101;
				array[27] = 0;
				array[28] = 99;
				array[29] = 0;
				array[30] = 116;
				array[31] = 0;
				array[32] = 115;
				array[33] = 0;
				array[34] = 32;
				array[35] = 0;
				array[36] = 105;
				array[37] = 0;
				array[38] = 110;
				array[39] = 0;
				array[40] = 32;
				array[41] = 0;
			}
			int num2 = 42;
			int num3 = 80;
			array[num2] = (byte)num3;
			array[43] = 0;
			array[44] = 105;
			array[45] = 0;
			array[46] = 99;
			array[47] = 0;
			array[48] = 107;
			array[49] = 0;
			array[50] = 102;
			array[51] = 0;
			array[52] = 105;
			array[53] = 0;
			array[54] = 114;
			array[55] = 0;
			array[56] = 115;
			array[57] = 0;
			array[58] = 116;
			array[59] = 0;
			array[60] = 32;
			array[61] = 0;
			array[62] = 115;
			array[63] = 0;
			array[64] = 101;
			array[65] = 0;
			array[66] = 108;
			array[67] = 0;
			array[68] = 101;
			array[69] = 0;
			array[70] = 99;
			array[71] = 0;
			array[72] = 116;
			array[73] = 0;
			array[74] = 105;
			array[75] = 0;
			array[76] = 111;
			array[77] = 0;
			array[78] = 110;
			array[79] = 0;
			array[80] = 58;
			array[81] = 0;
			array[82] = 32;
			array[83] = 0;
			// The encoding comes from GetCodePage(52), and the paired byte layout above has to
			// match that encoding's code-unit size for the decode to produce the intended
			// characters.
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
		}

		public static void RunArcHatchCommand()
		{
			DrawArcLineHatchCircle();
		}

		/// <summary>
		/// Eight fixed bytes decoded with UTF-7; both selection methods use the result as the -4
		/// entry of their filter.
		/// </summary>
		public static string GetSelectionFilterText()
		{
			int num = 8;
			int num2 = 43;
			int num3 = 65;
			int num4 = 68;
			int num5 = 52;
			int num6 = 65;
			int num7 = 80;
			int num8 = 81;
			int num9 = 45;
			byte[] array = new byte[num];
			array[0] = (byte)num2;
			array[1] = (byte)num3;
			array[2] = (byte)num4;
			array[3] = (byte)num5;
			array[4] = (byte)num6;
			array[5] = (byte)num7;
			array[6] = (byte)num8;
			array[7] = (byte)num9;
			return Encoding.UTF7.GetString(array);
		}

		/// <summary>
		/// Unlike most gated methods here, this one does its work only when gate 34436 reports
		/// true.
		/// </summary>
		public static void DrawArcLineHatch()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(34436))
			{
				Database mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = mdiActiveDocument.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(mdiActiveDocument.BlockTableId, OpenMode.ForRead) as BlockTable;
					// Model space is opened ForWrite because the arc, line, hatch and circle are
					// all appended to it.
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					// Arguments are center, radius, start angle and end angle, with the angles in
					// radians.
					Arc arc = new Arc(new Point3d(236.107, 193.12, 0.0), 232.175, 29.6, 125.141596);
					arc.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(arc);
					transaction.AddNewlyCreatedDBObject(arc, true);
					// The line joins the arc's two end points, closing the arc into a shape that
					// can serve as one hatch boundary loop.
					Line line = new Line(arc.StartPoint, arc.EndPoint);
					line.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(line);
					transaction.AddNewlyCreatedDBObject(line, true);
					// ObjectIds are valid only after AppendEntity, so the collection is filled
					// after both entities are in model space.
					ObjectIdCollection objectIdCollection = new ObjectIdCollection();
					objectIdCollection.Add(arc.ObjectId);
					objectIdCollection.Add(line.ObjectId);
					Hatch hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch();
					// The hatch is made database-resident before its pattern and loops are set,
					// because an associative hatch links to its boundary objects by ObjectId
					// within the same database.
					blockTableRecord.AppendEntity(hatch);
					transaction.AddNewlyCreatedDBObject(hatch, true);
					hatch.SetDatabaseDefaults();
					// The pattern name comes from GetCodePart1; PreDefined tells AutoCAD to look
					// the name up among its standard patterns.
					hatch.SetHatchPattern(HatchPatternType.PreDefined, GetCodePart1());
					// Associative is set before the loops are appended so that each AppendLoop
					// records links to the boundary objects and the hatch follows later edits to
					// them.
					hatch.Associative = true;
					hatch.AppendLoop(HatchLoopTypes.Outermost, objectIdCollection);
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(37.65, 69.203, 0.0);
					circle.Radius = 189.212;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					// The same collection is reused: clearing it leaves only the circle, so the
					// second loop is a one-object boundary.
					objectIdCollection.Clear();
					objectIdCollection.Add(circle.ObjectId);
					// The circle becomes a second, Default-type loop next to the Outermost
					// arc-and-chord loop; how the two areas combine depends on the hatch style and
					// their overlap.
					hatch.AppendLoop(HatchLoopTypes.Default, objectIdCollection);
					// EvaluateHatch computes the fill from the loops, so it must run after every
					// AppendLoop call and before Commit.
					hatch.EvaluateHatch(true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// 42 single-byte values split at index 21; the first 21 are written, and the array
		/// allocated, only when gate 34440 reports false. Decoding uses GetCodePage(170).
		/// </summary>
		public static string GetPickfirstPromptMessage()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(34440))
			{
				int num = 42;
				array = new byte[num];
				array[0] = 78;
				array[1] = 117;
				array[2] = 109;
				array[3] = 98;
				array[4] = 101;
				array[5] = 114;
				array[6] = 32;
				array[7] = 111;
				array[8] = 102;
				array[9] = 32;
				array[10] = 111;
				array[11] = 98;
				array[12] = 106;
				array[13] = 101;
				array[14] = 99;
				array[15] = 116;
				array[16] = 115;
				array[17] = 32;
				array[18] = 105;
				array[19] = 110;
				array[20] = 32;
			}
			int index = 21;
			int num2 = 80;
			array[index] = (byte)num2;
			array[22] = 105;
			array[23] = 99;
			array[24] = 107;
			array[25] = 102;
			array[26] = 105;
			array[27] = 114;
			array[28] = 115;
			array[29] = 116;
			array[30] = 32;
			array[31] = 115;
			array[32] = 101;
			array[33] = 108;
			array[34] = 101;
			array[35] = 99;
			array[36] = 116;
			array[37] = 105;
			array[38] = 111;
			array[39] = 110;
			array[40] = 58;
			array[41] = 32;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
		}

		/// <summary>
		/// Same steps as DrawArcLineHatch with different geometry, but this one runs when gate
		/// 34444 reports false rather than true.
		/// </summary>
		public static void DrawAlternateArcHatch()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(34444))
			{
				Database mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = mdiActiveDocument.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(mdiActiveDocument.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					// Center, radius and radian start and end angles for this arc; the chord and
					// hatch steps that follow depend only on its end points.
					Arc arc = new Arc(new Point3d(153.16, 88.77, 0.0), 43.184, 237.59, 255.141592);
					arc.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(arc);
					transaction.AddNewlyCreatedDBObject(arc, true);
					Line line = new Line(arc.StartPoint, arc.EndPoint);
					line.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(line);
					transaction.AddNewlyCreatedDBObject(line, true);
					ObjectIdCollection objectIdCollection = new ObjectIdCollection();
					objectIdCollection.Add(arc.ObjectId);
					objectIdCollection.Add(line.ObjectId);
					Hatch hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch();
					blockTableRecord.AppendEntity(hatch);
					transaction.AddNewlyCreatedDBObject(hatch, true);
					hatch.SetDatabaseDefaults();
					hatch.SetHatchPattern(HatchPatternType.PreDefined, GetCodePart1());
					hatch.Associative = true;
					hatch.AppendLoop(HatchLoopTypes.Outermost, objectIdCollection);
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					// The circle loop's center and radius are independent of the arc, so it can
					// lie inside, across or outside the first loop.
					circle.Center = new Point3d(253.82, 217.232, 0.0);
					circle.Radius = 33.162;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					objectIdCollection.Clear();
					objectIdCollection.Add(circle.ObjectId);
					hatch.AppendLoop(HatchLoopTypes.Default, objectIdCollection);
					hatch.EvaluateHatch(true);
					transaction.Commit();
				}
			}
		}

		public static void ExecuteAlternateDrawing()
		{
			DrawAlternateArcHatch();
		}

		public static void ExecuteCircleSetup()
		{
			AddCircle();
		}

		/// <summary>
		/// Runs only when gate 34448 reports false. It shows either a count or a no-selection
		/// message, never both.
		/// </summary>
		public static void SelectAndCountEntities()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(34448))
			{
				Editor mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
				// The filter entries use DXF group codes: 0 matches the entity type name, -4
				// carries an operator string, and 40 holds a real value such as a radius. Their
				// order matters because a -4 operator applies to the entry that follows it.
				TypedValue[] array = new TypedValue[3];
				int index1 = 0;
				int typeCode1 = 0;
				string text = GetCircleTypeName2();
				TypedValue typedValue = new TypedValue(typeCode1, (object)text);
				array.SetValue(typedValue, index1);
				int index2 = 1;
				int typeCode2 = -4;
				text = GetSelectionFilterText();
				typedValue = new TypedValue(typeCode2, (object)text);
				array.SetValue(typedValue, index2);
				int index3 = 2;
				// The group 40 value is the number 91; it sits directly after the -4 entry so that
				// the operator applies to it.
				typedValue = new TypedValue(40, (object)91);

				array.SetValue(typedValue, index3);
				SelectionFilter filter = new SelectionFilter(array);
				// GetSelection prompts the user interactively and accepts only objects that match
				// every filter entry.
				PromptSelectionResult selection = mdiActiveDocument.GetSelection(filter);
				// Any status other than OK, such as a cancel, shows GetZeroSelectionMessage
				// instead of a count.
				if (selection.Status == PromptStatus.OK)
				{
					SelectionSet value = selection.Value;
					// The count is appended as a decimal string after the prefix text.
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedObjectsPrefix() + value.Count.ToString());
				}
				else
				{
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetZeroSelectionMessage());
				}
			}
		}

		/// <summary>
		/// Shifts entries index+1 through LastIndex down one slot, decrements LastIndex and shrinks
		/// the array to LastIndex+1. Example: LastIndex 4 (length 5) and index 1 copy slots 2, 3
		/// and 4 into 1, 2 and 3, then LastIndex becomes 3 and the length 4. With index equal to
		/// LastIndex the loop does nothing and only the last slot is dropped. These are the same
		/// steps as RemoveEntryAt.
		/// </summary>
		public void RemoveEntriesFrom(int index)
		{
			int i = index;
			while (i <= this.LastIndex - 1)
			{
				this.lZwRcArvcem[i] = this.lZwRcArvcem[i + 1];
				i++;
			}
			this.LastIndex -= 1;
			Array.Resize<AnnotationDemo.EntityDrawingDemo>(ref this.lZwRcArvcem, this.LastIndex + 1);
		}

		public static void RunDeferredTask()
		{
			RunNextAction();
		}

		public static void RunPendingAction()
		{
			CreateLayerAndDrawCircle();
		}

		public static void RunMaintenanceStep()
		{
			DeleteNamedLayerState();
		}

		public static void RunCleanupStep()
		{
			DeleteLayerStateByName();
		}

		public void ProcessEntryAt(int index)
		{
			RemoveEntryAt(index);
		}

		public static void RunSelectionTask()
		{
			RunStep11();
		}

		public static void RunRegenTask()
		{
			DrawPolylineDemo();
		}

		public static void RunDisplayTask()
		{
			AddTemporaryPolyline();
		}

		public static void RunPolylineDemo()
		{
			DrawPolylineDemo();
		}

		/// <summary>
		/// Runs only when gate 34452 reports false. The polyline is visible only while the alert is
		/// open, because it is erased before the commit.
		/// </summary>
		public static void DrawPolylineDemo()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(34452))
			{
				Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				Database database = mdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					// The AddVertexAt arguments are vertex index, point, bulge of the segment
					// starting at that vertex, start width and end width. The indices 0, 1 and 2
					// append the vertices in order.
					polyline.AddVertexAt(0, new Point2d(154.224, 247.88), 246.2, 7.122, 218.54);
					polyline.AddVertexAt(1, new Point2d(98.155, 11.19), 237.189, 176.245, 32.38);
					polyline.AddVertexAt(2, new Point2d(246.63, 17.97), 192.35, 125.131, 199.226);
					blockTableRecord.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					// Regen runs before the modal alert so the display shows the new, still
					// uncommitted polyline while the alert waits for the user.
					mdiActiveDocument.Editor.Regen();
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoticePart1());
					// The polyline is erased after the alert closes and before Commit, so the
					// committed drawing keeps it only as an erased object.
					polyline.Erase(true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Removes the entry at index by shifting later entries down and shrinking the array so its
		/// length stays LastIndex+1; index is expected in the range 0 to LastIndex.
		/// </summary>
		public void RemoveEntryAt(int index)
		{
			int i = index;
			while (i <= this.LastIndex - 1)
			{
				this.lZwRcArvcem[i] = this.lZwRcArvcem[i + 1];
				i++;
			}
			this.LastIndex--;
			Array.Resize<AnnotationDemo.EntityDrawingDemo>(ref this.lZwRcArvcem, this.LastIndex + 1);
		}

		/// <summary>
		/// 31 bytes split at index 16; the first part, including the allocation, runs only when
		/// gate 34456 reports false. The bytes are decoded with UTF-7.
		/// </summary>
		public static string GetObjectsSelectedMessage()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(34456))
			{
				int num = 31;
				array = new byte[num];
				array[0] = 78;
				array[1] = 117;
				array[2] = 109;
				array[3] = 98;
				array[4] = 101;
				array[5] = 114;
				array[6] = 32;
				array[7] = 111;
				array[8] = 102;
				array[9] = 32;
				array[10] = 111;
				array[11] = 98;
				array[12] = 106;
				array[13] = 101;
				array[14] = 99;
				array[15] = 116;
			}
			int index = 16;
			int num2 = 115;
			array[index] = (byte)num2;
			array[17] = 32;
			array[18] = 115;
			array[19] = 101;
			array[20] = 108;
			array[21] = 101;
			array[22] = 99;
			array[23] = 116;
			array[24] = 101;
			array[25] = 100;
			array[26] = 58;
			array[27] = 32;
			array[28] = 49;
			array[29] = 50;
			array[30] = 55;
			return Encoding.UTF7.GetString(array);
		}

		public static void RunSelectionCheck()
		{
			SelectAndCountEntities();
		}

		public static void RunHatchUpdate()
		{
			RunFinishPass();
		}

		public static void RunStylePass()
		{
			SetTextStyleFont();
		}

		public void ProcessIndexEntry(int index)
		{
			ProcessIndex(index);
		}

		/// <summary>
		/// A single fixed byte decoded with UTF-7.
		/// </summary>
		public static string GetLayerZeroName()
		{
			int num = 1;
			int num2 = 48;
			byte[] array = new byte[num];
			array[0] = (byte)num2;
			return Encoding.UTF7.GetString(array);
		}

		public static void RunDrawSetup()
		{
			AddCircle2();
		}

		public static void RunPolylineDemoTask()
		{
			RunPolylineDemo();
		}

		public bool HasCoordinateMatch(double x, double y)
		{
			return CheckVertexAboveLine(x, y);
		}

		public static void RunExtraTask()
		{
			AddCircleCopies();
		}

		public void ApplyEntryOffset(int index)
		{
			RemoveEntryAt(index);
		}

		public static void RunArrayBuild()
		{
			AddConcentricCircles();
		}

		public static void RunSelectionCheckPass()
		{
			RunSelectionCheck();
		}

		/// <summary>
		/// Mirrors SelectAndCountEntities but runs when gate 34460 reports true. It uses
		/// GetCircleTypeName for the group 0 entry, 11 as the group 40 value and
		/// GetObjectsSelectedText as the prefix.
		/// </summary>
		public static void SelectFilteredEntities()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(34460))
			{
				Editor mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
				TypedValue[] array = new TypedValue[3];
				int index1 = 0;
				int typeCode1 = 0;
				string text = GetCircleTypeName();
				TypedValue typedValue = new TypedValue(typeCode1, (object)text);
				array.SetValue(typedValue, index1);
				int index2 = 1;
				int typeCode2 = -4;
				text = GetSelectionFilterText();
				typedValue = new TypedValue(typeCode2, (object)text);
				array.SetValue(typedValue, index2);
				int index3 = 2;
				typedValue = new TypedValue(40, (object)11);

				array.SetValue(typedValue, index3);
				SelectionFilter filter = new SelectionFilter(array);
				PromptSelectionResult selection = mdiActiveDocument.GetSelection(filter);
				if (selection.Status == PromptStatus.OK)
				{
					SelectionSet value = selection.Value;
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectsSelectedText() + value.Count.ToString());
				}
				else
				{
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetZeroSelectionMessage());
				}
			}
		}

		public bool IsPointInRange(double x, double y)
		{
			return HasPointOutsideBand(x, y);
		}

		public static void RunColorTask()
		{
			AddCircleCopies();
		}

		public static void RunLinetypeTask()
		{
			DeleteNamedLayerState3();
		}

		/// <summary>
		/// Twelve bytes with 0 at every odd index, split at index 6; the first half and the
		/// allocation depend on gate 34464 reporting false. Decoding uses GetCodePage(52), like the
		/// other paired-byte buffers.
		/// </summary>
		public static string GetCircleTypeName()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(34464))
			{
				int num = 12;
				array = new byte[num];
				array[0] = 67;
				array[1] = 0;
				array[2] = 73;
				array[3] = 0;
				array[4] = 82;
				array[5] = 0;
			}
			int index = 6;
			int num2 = 67;
			array[index] = (byte)num2;
			array[7] = 0;
			array[8] = 76;
			array[9] = 0;
			array[10] = 69;
			array[11] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
		}

		public static void RunTextTask()
		{
			AddTextWithLeader();
		}

		/// <summary>
		/// 28 bytes split at index 14 and decoded as UTF-8; SelectAndCountEntities puts this text
		/// in front of the selection count.
		/// </summary>
		public static string GetSelectedObjectsPrefix()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(34468))
			{
				int num = 28;
				array = new byte[num];
				array[0] = 78;
				array[1] = 117;
				array[2] = 109;
				array[3] = 98;
				array[4] = 101;
				array[5] = 114;
				array[6] = 32;
				array[7] = 111;
				array[8] = 102;
				array[9] = 32;
				array[10] = 111;
				array[11] = 98;
				array[12] = 106;
				array[13] = 101;
			}
			int index = 14;
			int num2 = 99;
			array[index] = (byte)num2;
			array[15] = 116;
			array[16] = 115;
			array[17] = 32;
			array[18] = 115;
			array[19] = 101;
			array[20] = 108;
			array[21] = 101;
			array[22] = 99;
			array[23] = 116;
			array[24] = 101;
			array[25] = 100;
			array[26] = 58;
			array[27] = 32;
			return Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// 30 bytes split at index 15; the leading part runs only when gate 34472 reports false.
		/// Decoding uses GetCodePage(170).
		/// </summary>
		public static string GetSelectedCountMessage()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(34472))
			{
				int num = 30;
				array = new byte[num];
				array[0] = 78;
				array[1] = 117;
				array[2] = 109;
				array[3] = 98;
				array[4] = 101;
				array[5] = 114;
				array[6] = 32;
				array[7] = 111;
				array[8] = 102;
				array[9] = 32;
				array[10] = 111;
				array[11] = 98;
				array[12] = 106;
				array[13] = 101;
				array[14] = 99;
			}
			int index = 15;
			int num2 = 116;
			array[index] = (byte)num2;
			array[16] = 115;
			array[17] = 32;
			array[18] = 115;
			array[19] = 101;
			array[20] = 108;
			array[21] = 101;
			array[22] = 99;
			array[23] = 116;
			array[24] = 101;
			array[25] = 100;
			array[26] = 58;
			array[27] = 32;
			array[28] = 54;
			array[29] = 51;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
		}

		/// <summary>
		/// 62 bytes in which every odd index holds 0 (index 31 is written as 0 through num2). They
		/// are split at index 31 and decoded with GetCodePage(52), so the byte pairs must match
		/// that encoding.
		/// </summary>
		public static string GetSelectedCountMessageUnicode()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(34476))
			{
				int num = 62;
				array = new byte[num];
				array[0] = 78;
				array[1] = 0;
				array[2] = 117;
				array[3] = 0;
				array[4] = 109;
				array[5] = 0;
				array[6] = 98;
				array[7] = 0;
				array[8] = 101;
				array[9] = 0;
				array[10] = 114;
				array[11] = 0;
				array[12] = 32;
				array[13] = 0;
				array[14] = 111;
				array[15] = 0;
				array[16] = 102;
				array[17] = 0;
				array[18] = 32;
				array[19] = 0;
				array[20] = 111;
				array[21] = 0;
				array[22] = 98;
				array[23] = 0;
				array[24] = 106;
				array[25] = 0;
				array[26] = 101;
				array[27] = 0;
				array[28] = 99;
				array[29] = 0;
				array[30] = 116;
			}
			int index = 31;
			int num2 = 0;
			array[index] = (byte)num2;
			array[32] = 115;
			array[33] = 0;
			array[34] = 32;
			array[35] = 0;
			array[36] = 115;
			array[37] = 0;
			array[38] = 101;
			array[39] = 0;
			array[40] = 108;
			array[41] = 0;
			array[42] = 101;
			array[43] = 0;
			array[44] = 99;
			array[45] = 0;
			array[46] = 116;
			array[47] = 0;
			array[48] = 101;
			array[49] = 0;
			array[50] = 100;
			array[51] = 0;
			array[52] = 58;
			array[53] = 0;
			array[54] = 32;
			array[55] = 0;
			array[56] = 49;
			array[57] = 0;
			array[58] = 54;
			array[59] = 0;
			array[60] = 54;
			array[61] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
		}
	}
}
