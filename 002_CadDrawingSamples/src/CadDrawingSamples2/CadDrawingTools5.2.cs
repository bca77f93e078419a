/*
 * AutoCAD sample commands that work on the active document. Some methods ask the user to select
 * objects, with or without an entity-type filter, and report how many were picked in an alert
 * dialog. Others draw in model space inside one transaction each, or delete a named layer state.
 * String helpers build each message, type name or layer name by decoding a fixed byte array with a
 * chosen encoding. FeatureGate.IsEnabled, called with a numeric key, decides whether each body
 * runs: some run only when it returns true, others return early when it does. The Run* methods
 * take no parameters and each just forwards to one worker method.
 */
using System;
using System.ComponentModel;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using FeatureGate = FeatureFlags2.FeatureGate;

namespace CadDrawingSamples2
{
	public partial class CadDrawingTools5
	{
		/// <summary>
		/// Runs only when gate 34700 is on, which is the opposite of most drawing methods here. The
		/// filter has four entries: group code -4 opens and closes an operator group, and the two
		/// code-0 entries between them match entity type names. On OK the alert shows the prefix
		/// text followed by the set's Count; on any other status, including cancel, it shows the
		/// zero-selection text.
		/// </summary>
		public static void SelectFilteredEntities2()
		{
			if (FeatureGate.IsEnabled(34700))
			{
				Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
				// The array length must match the four SetValue indexes 0 to 3.
				TypedValue[] array = new TypedValue[4];
				array.SetValue(new TypedValue(-4, GetUtf7Prefix()), 0);
				array.SetValue(new TypedValue(0, GetLabelPart2()), 1);
				array.SetValue(new TypedValue(0, GetTextTypeName3()), 2);
				array.SetValue(new TypedValue(-4, GetTagCloseText()), 3);
				SelectionFilter filter = new SelectionFilter(array);
				PromptSelectionResult selection = editor.GetSelection(filter);
				if (selection.Status == PromptStatus.OK)
				{
					SelectionSet value = selection.Value;
					Application.ShowAlertDialog(GetObjectsSelectedUtf32() + value.Count);
				}
				else
				{
					Application.ShowAlertDialog(GetZeroSelectionMessage());
				}
			}
		}

		public static void RunFilteredSelection()
		{
			SelectFilteredEntities();
		}

		/// <summary>
		/// Two passes. First it reports the implied (pickfirst) selection that was made before the
		/// command ran. Then it clears that selection and asks the user for a new one.
		/// </summary>
		public static void SelectImpliedAndReport()
		{
			if (FeatureGate.IsEnabled(34704))
			{
				return;
			}
			Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
			PromptSelectionResult selection = editor.SelectImplied();
			if (selection.Status == PromptStatus.OK)
			{
				SelectionSet value = selection.Value;
				Application.ShowAlertDialog(GetPickfirstMessage() + value.Count);
			}
			else
			{
				Application.ShowAlertDialog(GetMessagePart2());
			}
			// An empty ObjectId array clears the implied selection before the next prompt.
			ObjectId[] returnValue = new ObjectId[0];
			editor.SetImpliedSelection(returnValue);
			selection = editor.GetSelection();
			// On a failed or cancelled prompt it returns right after the alert, so the count
			// message never shows.
			if (selection.Status != PromptStatus.OK)
			{
				Application.ShowAlertDialog(GetZeroSelectionMessage());
				return;
			}
			SelectionSet value2 = selection.Value;
			Application.ShowAlertDialog(GetSelectedCountUtf7Message() + value2.Count);
		}

		public static void RunImpliedSelection2()
		{
			SelectImpliedAndReport();
		}

		/// <summary>
		/// No gate check here, so the byte array is always set. The encoding comes from
		/// FeatureGate.GetCodePage(170).
		/// </summary>
		public static string GetNumberText2()
		{
			byte[] bytes = new byte[3] { 49, 53, 51 };
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		public static void RunPolylineDemo2()
		{
			DrawOffsetPolyline();
		}

		public static void RunAuxiliaryCommand()
		{
			ShowDistanceAlert();
		}

		/// <summary>
		/// When gate 34708 is on, the array stays null and Encoding.GetString throws
		/// ArgumentNullException. The other gated string helpers below work the same way.
		/// </summary>
		public static string GetSelectedCountMessage2()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(34708))
			{
				array = new byte[62]
				{
					78, 0, 117, 0, 109, 0, 98, 0, 101, 0,
					114, 0, 32, 0, 111, 0, 102, 0, 32, 0,
					111, 0, 98, 0, 106, 0, 101, 0, 99, 0,
					116, 0, 115, 0, 32, 0, 115, 0, 101, 0,
					108, 0, 101, 0, 99, 0, 116, 0, 101, 0,
					100, 0, 58, 0, 32, 0, 49, 0, 48, 0,
					51, 0
				};
			}
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(array);
		}

		/// <summary>
		/// Adds an open six-vertex polyline and the curves offset from it. It works in one
		/// transaction, and nothing is saved unless the model-space lookup succeeds.
		/// </summary>
		public static void DrawOffsetPolyline()
		{
			if (FeatureGate.IsEnabled(34712))
			{
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using Transaction transaction = database.TransactionManager.StartTransaction();
			if (transaction.GetObject(database.BlockTableId, OpenMode.ForRead) is BlockTable blockTable && transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) is BlockTableRecord owner)
			{
				Polyline entity = new Polyline();
				entity.SetDatabaseDefaults();
				// The AddVertexAt arguments are index, point, bulge, start width and end width.
				// Indexes 0 to 5 add each vertex in order after the previous one.
				entity.AddVertexAt(0, new Point2d(69.234, 10.138), 63.238, 165.239, 173.199);
				entity.AddVertexAt(1, new Point2d(5.111, 104.103), 100.43, 24.225, 199.208);
				entity.AddVertexAt(2, new Point2d(198.95, 119.176), 139.29, 143.164, 216.13);
				entity.AddVertexAt(3, new Point2d(33.114, 113.86), 202.155, 198.195, 124.248);
				entity.AddVertexAt(4, new Point2d(47.126, 110.183), 99.97, 160.13, 147.104);
				entity.AddVertexAt(5, new Point2d(134.37, 170.19), 142.1, 137.96, 9.238);
				owner.AppendEntity(entity);
				transaction.AddNewlyCreatedDBObject(entity, true);
				// GetOffsetCurves returns new curves that are not yet in the database. Each one is
				// appended to model space and registered with the transaction in the loop below. A
				// distance of 212.236 may give one curve or several, depending on the shape.
				DBObjectCollection offsetCurves = entity.GetOffsetCurves(212.236);
				foreach (Entity item in offsetCurves)
				{
					owner.AppendEntity(item);
					transaction.AddNewlyCreatedDBObject(item, true);
				}
				// Commit happens only inside the if block. If the casts fail, disposing the
				// transaction rolls back the work.
				transaction.Commit();
			}
		}

		public static void RunLayerCommand2()
		{
			CreateLayerAndDrawCircle();
		}

		/// <summary>
		/// Checks HasLayerState before deleting, so a missing state is silently skipped. This is
		/// the same as DeleteLayerStateByName except for the helper that supplies the name.
		/// </summary>
		public static void DeleteNamedLayerState3()
		{
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			LayerStateManager layerStateManager = database.LayerStateManager;
			string stateName = GetLayerTypeName2();
			if (layerStateManager.HasLayerState(stateName))
			{
				layerStateManager.DeleteLayerState(stateName);
			}
		}

		public static string GetPolylineMessage2()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(34716))
			{
				array = new byte[62]
				{
					69, 0, 114, 0, 97, 0, 115, 0, 101, 0,
					32, 0, 116, 0, 104, 0, 101, 0, 32, 0,
					110, 0, 101, 0, 119, 0, 108, 0, 121, 0,
					32, 0, 97, 0, 100, 0, 100, 0, 101, 0,
					100, 0, 32, 0, 112, 0, 111, 0, 108, 0,
					121, 0, 108, 0, 105, 0, 110, 0, 101, 0,
					46, 0
				};
			}
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(array);
		}

		public static void RunPickfirstCommand()
		{
			RunStep06();
		}

		/// <summary>
		/// UTF-32 uses four bytes per character, so the 24 bytes give a six-character string.
		/// </summary>
		public static string GetCircleUtf32Text()
		{
			byte[] bytes = default(byte[]);
			if (!FeatureGate.IsEnabled(34720))
			{
				bytes = new byte[24]
				{
					67, 0, 0, 0, 73, 0, 0, 0, 82, 0,
					0, 0, 67, 0, 0, 0, 76, 0, 0, 0,
					69, 0, 0, 0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// Supplies the closing -4 operator entry for the filter in SelectFilteredEntities2.
		/// SelectWithSecondFilter gets its closing entry from GetOrTagText instead.
		/// </summary>
		public static string GetTagCloseText()
		{
			byte[] bytes = new byte[6] { 111, 0, 114, 0, 62, 0 };
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		public static string GetGreetingText()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(34724))
			{
				array = new byte[13]
				{
					72, 101, 108, 108, 111, 44, 32, 87, 111, 114,
					108, 100, 46
				};
			}
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(array);
		}

		public static string GetGreetingUtf8Text()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(34728))
			{
				array = new byte[13]
				{
					72, 101, 108, 108, 111, 44, 32, 87, 111, 114,
					108, 100, 46
				};
			}
			return Encoding.UTF8.GetString(array);
		}

		public static void RunSecondFilterCommand()
		{
			SelectWithSecondFilter();
		}

		public static void RunHatchCommand()
		{
			DrawArcLineHatchCircle();
		}

		/// <summary>
		/// Draws an arc closed by a line between its endpoints and hatches that region. A separate
		/// circle is added as a second hatch loop.
		/// </summary>
		public static void DrawArcLineHatchCircle()
		{
			if (FeatureGate.IsEnabled(34732))
			{
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using Transaction transaction = database.TransactionManager.StartTransaction();
			if (transaction.GetObject(database.BlockTableId, OpenMode.ForRead) is BlockTable blockTable && transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) is BlockTableRecord owner)
			{
				// The Arc arguments are center, radius, start angle and end angle, with the angles
				// in radians.
				Arc arc = new Arc(new Point3d(231.102, 201.79, 0.0), 123.45, 71.236, 175.141595);
				arc.SetDatabaseDefaults();
				owner.AppendEntity(arc);
				transaction.AddNewlyCreatedDBObject(arc, true);
				// The line uses the arc's own start and end points, so the two form one closed
				// outer boundary.
				Line line = new Line(arc.StartPoint, arc.EndPoint);
				line.SetDatabaseDefaults();
				owner.AppendEntity(line);
				transaction.AddNewlyCreatedDBObject(line, true);
				ObjectIdCollection objectIdCollection = new ObjectIdCollection();
				objectIdCollection.Add(arc.ObjectId);
				objectIdCollection.Add(line.ObjectId);
				Hatch hatch = new Hatch();
				// The hatch is put into the database before its pattern, associativity and loops
				// are set. The loops refer to the ObjectIds of entities that are already in the
				// database.
				owner.AppendEntity(hatch);
				transaction.AddNewlyCreatedDBObject(hatch, true);
				hatch.SetDatabaseDefaults();
				hatch.SetHatchPattern(HatchPatternType.PreDefined, GetCodePart1());
				hatch.Associative = true;
				hatch.AppendLoop(HatchLoopTypes.Outermost, objectIdCollection);
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(233.82, 12.58, 0.0);
				circle.Radius = 154.243;
				owner.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				// The same id collection is reused for the second loop, so it is cleared to leave
				// only the circle.
				objectIdCollection.Clear();
				objectIdCollection.Add(circle.ObjectId);
				hatch.AppendLoop(HatchLoopTypes.Default, objectIdCollection);
				// EvaluateHatch computes the hatch fill from the two loops before the commit.
				hatch.EvaluateHatch(true);
				transaction.Commit();
			}
		}

		public static void RunArcCommand()
		{
			AddArcLineHatch();
		}

		public static void RunCircleCommand()
		{
			RunDeferredPass();
		}

		public static string GetPickfirstMessage()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(34736))
			{
				array = new byte[42]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 105, 110,
					32, 80, 105, 99, 107, 102, 105, 114, 115, 116,
					32, 115, 101, 108, 101, 99, 116, 105, 111, 110,
					58, 32
				};
			}
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(array);
		}

		/// <summary>
		/// Returns the same bytes as GetLayerTypeLabel but is controlled by a different gate key,
		/// 34740.
		/// </summary>
		public static string GetLayerTypeName2()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(34740))
			{
				array = new byte[26]
				{
					67, 0, 111, 0, 108, 0, 111, 0, 114, 0,
					76, 0, 105, 0, 110, 0, 101, 0, 116, 0,
					121, 0, 112, 0, 101, 0
				};
			}
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(array);
		}

		public static void RunFilterCountCommand()
		{
			SelectFilteredEntities2();
		}

		public static string GetSelectedCountUtf7Message()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(34744))
			{
				array = new byte[28]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
					108, 101, 99, 116, 101, 100, 58, 32
				};
			}
			return Encoding.UTF7.GetString(array);
		}

		public static void RunLineCommand()
		{
			AddPolylineWithOffset();
		}

		public static void RunDeleteLayerCommand()
		{
			DeleteLayerStateByName();
		}

		/// <summary>
		/// Looks up the layer state named by GetLayerTypeLabel and deletes it only if it exists, so
		/// running it twice does nothing the second time.
		/// </summary>
		public static void DeleteLayerStateByName()
		{
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			LayerStateManager layerStateManager = database.LayerStateManager;
			string stateName = GetLayerTypeLabel();
			if (layerStateManager.HasLayerState(stateName))
			{
				layerStateManager.DeleteLayerState(stateName);
			}
		}

		public static void RunSelectionCommand()
		{
			RunLeaderSample();
		}

		public static void RunLayerOffCommand()
		{
			CreateHiddenLayerCircle();
		}

		/// <summary>
		/// Makes sure a layer named by GetSampleLabel exists and is turned off, then puts a circle
		/// on it. The circle is therefore in the drawing but hidden.
		/// </summary>
		public static void CreateLayerAndDrawCircle()
		{
			if (FeatureGate.IsEnabled(34748))
			{
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using Transaction transaction = database.TransactionManager.StartTransaction();
			LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
			string text = GetSampleLabel();
			LayerTableRecord layerTableRecord;
			// A new layer needs the table open for write, so UpgradeOpen is called just before
			// Add. An existing layer is opened for write instead, so that IsOff can be set.
			if (!layerTable.Has(text))
			{
				layerTableRecord = new LayerTableRecord();
				layerTableRecord.Name = text;
				LayerTableRecord layerTableRecord2 = layerTableRecord;
				layerTable.UpgradeOpen();
				layerTable.Add(layerTableRecord2);
				transaction.AddNewlyCreatedDBObject(layerTableRecord2, add: true);
			}
			else
			{
				layerTableRecord = transaction.GetObject(layerTable[text], OpenMode.ForWrite) as LayerTableRecord;
			}
			layerTableRecord.IsOff = true;
			if (transaction.GetObject(database.BlockTableId, OpenMode.ForRead) is BlockTable blockTable && transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) is BlockTableRecord owner)
			{
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(62.206, 30.146, 23.172);
				circle.Radius = 128.18;
				// The layer is assigned by name. This works because the layer record was added to
				// the table earlier in the same transaction.
				circle.Layer = text;
				owner.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				// The layer change and the circle are saved together. If the model-space lookup
				// fails, neither is kept.
				transaction.Commit();
			}
		}

		public static void RunTextCommand()
		{
			RunStep10();
		}

		public static void RunEraseCommand()
		{
			AddTemporaryPolyline();
		}

		public static string GetSelectedCountUtf8Message()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(34752))
			{
				array = new byte[28]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
					108, 101, 99, 116, 101, 100, 58, 32
				};
			}
			return Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// Same steps as SelectFilteredEntities2, but it uses different helpers for the first type
		/// entry and the closing operator, and reports the count with the UTF-8 message.
		/// </summary>
		public static void SelectWithSecondFilter()
		{
			if (FeatureGate.IsEnabled(34756))
			{
				Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
				TypedValue[] array = new TypedValue[4];
				array.SetValue(new TypedValue(-4, GetUtf7Prefix()), 0);
				array.SetValue(new TypedValue(0, GetTextTypeName()), 1);
				array.SetValue(new TypedValue(0, GetTextTypeName3()), 2);
				array.SetValue(new TypedValue(-4, GetOrTagText()), 3);
				SelectionFilter filter = new SelectionFilter(array);
				PromptSelectionResult selection = editor.GetSelection(filter);
				if (selection.Status == PromptStatus.OK)
				{
					SelectionSet value = selection.Value;
					Application.ShowAlertDialog(GetSelectedCountUtf8Message() + value.Count);
				}
				else
				{
					Application.ShowAlertDialog(GetZeroSelectionMessage());
				}
			}
		}

		public static string GetLayerTypeLabel()
		{
			byte[] bytes = default(byte[]);
			if (!FeatureGate.IsEnabled(34760))
			{
				bytes = new byte[26]
				{
					67, 0, 111, 0, 108, 0, 111, 0, 114, 0,
					76, 0, 105, 0, 110, 0, 101, 0, 116, 0,
					121, 0, 112, 0, 101, 0
				};
			}
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		/// <summary>
		/// Removes the single element at startIndex by shifting each later element down one place,
		/// then shrinks the array. Example: with LastIndex 4 and startIndex 1, elements 2 to 4 move
		/// to 1 to 3, LastIndex becomes 3, and the array is resized to 4. If startIndex equals
		/// LastIndex, the loop does not run and only the last element is dropped.
		/// </summary>
		public void RemoveRange(int startIndex)
		{
			for (int i = startIndex; i <= LastIndex - 1; i++)
			{
				lZwRcArvcem[i] = lZwRcArvcem[i + 1];
			}
			// LastIndex is lowered before the resize because the new length is LastIndex + 1.
			LastIndex -= 1;
			Array.Resize(ref lZwRcArvcem, LastIndex + 1);
		}
	}
}
