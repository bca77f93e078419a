/*
 * Static helpers on a point comparer that work on the active AutoCAD drawing. Each one is guarded
 * by a numeric FeatureGate check. The drawing routines open the active document's database in one
 * transaction, add a fixed circle, ordinate dimension or spline to model space, or read, purge or
 * save layer data, and commit only on their success path. Other helpers count the user's
 * selections or turn a byte array into a message string with a fixed encoding or one named by
 * FeatureGate text. The instance Compare orders projected points by their X coordinate, and the
 * RunStep methods only forward to other routines.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace CadDrawingTools3
{
    public partial class PointXComparer : System.Collections.Generic.IComparer<PointModels.ProjectedPoint>
    {
		/// <summary>
		/// Runs only when gate 19652 is set. Otherwise it adds one circle with a fixed centre and
		/// radius to model space, drawn in the linetype named by GetCenterTagText.
		/// </summary>
		public static void AddCircleToModelSpace2()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19652))
			{
				return;
			}

			var db = Application.DocumentManager.MdiActiveDocument.Database;
			using(var tr = db.TransactionManager.StartTransaction())
			{
				var lt = tr.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
				// The entity's Linetype must name a record that already exists in the linetype
				// table. The check and load below therefore come before the circle is given that
				// name.
				var ltr = GetCenterTagText();
				if (!lt.Has(ltr))
				{
					db.LoadLineTypeFile(ltr, GetLinetypeFileName());
				}

				var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				// Model space is opened ForWrite because AppendEntity changes the block table
				// record, while the block table itself is only read.
				var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				var crcls = new Circle();
				crcls.SetDatabaseDefaults();
				crcls.Center = new Point3d(158.121, 54.89, 162.107);
				crcls.Radius = 60.93;
				crcls.Linetype = ltr;
				btr.AppendEntity(crcls);
				// Registers the new circle with the transaction, so it is handled together with
				// the objects opened through GetObject when the transaction commits.
				tr.AddNewlyCreatedDBObject(crcls, true);
				// Without Commit, disposing the transaction at the end of the using block aborts
				// it and the circle is discarded.
				tr.Commit();
			}
		}

		/// <summary>
		/// Returns null when gate 19656 is set; otherwise it decodes the fixed bytes with UTF-7.
		/// </summary>
		public static string GetObjectSelectionMessage()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19656))
			{
				var buff = new byte[]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 56, 56};
return Encoding.UTF7.GetString(buff);
			}		return null;
		}

		public static string GetObjectSelectedCountMessage()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19660))
			{
				var buff = new byte[]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 50, 52, 53};
return Encoding.UTF8.GetString(buff);
			}		return null;
		}

		/// <summary>
		/// Each RunStep method only forwards to one other routine with no arguments, so changing a
		/// step's behaviour means changing the routine it calls.
		/// </summary>
		public static void RunStepOne()
		{
			AddOffsetCircle();
		}

		public static void RunStepTwo()
		{
			AddOrdinateDimension5();
		}

		public static void RunStepThree()
		{
			ReportCrossingSelection();
		}

		public static void RunStepFour()
		{
			RunStep20();
		}

		public static void RunStepFive()
		{
			CadDrawingTools2.CadToolsForm.RunCircleCommand();
		}

		public static string GetSelectedCountText()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19664))
			{
				var buff = new byte[]
				{
					78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0, 102, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0, 116, 0, 115, 0, 32, 0, 115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0, 101, 0, 100, 0, 58, 0, 32, 0, 52, 0, 54, 0};
return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(buff);
			}		return null;
		}

		public static string GetRtfTemplateText()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19668))
			{
				var buff = new byte[]
				{
					123, 92, 70, 103, 100, 116, 59, 106, 125, 37, 37, 118, 123, 92, 70, 103, 100, 116, 59, 110, 125, 49, 46, 50, 48, 52, 37, 37, 118, 37, 37, 118, 37, 37, 118, 37, 37, 118};
return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(buff);
			}		return null;
		}

		/// <summary>
		/// Unlike the gated getters, this one never returns null; it always decodes its fixed bytes
		/// as UTF-8.
		/// </summary>
		public static string GetTheWildcardText()
		{
            var buff = new byte[] { 42, 84, 104, 101, 42 };
			return Encoding.UTF8.GetString(buff);
		}

		public static void RunStepSix()
		{
			InvokeStepThirteen();
		}

		public static void RunStepSeven()
		{
			RunTenthPass();
		}

		public static void RunStepEight()
		{
			ShowLayerNamesAlert();
		}

		public static string GetUnicodeSelectionMessage()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19672))
			{
				var buff = new byte[]
				{
					78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0, 102, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0, 116, 0, 115, 0, 32, 0, 115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0, 101, 0, 100, 0, 58, 0, 32, 0};
return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(buff);
			}		return null;
		}

		public static void RunStepNine()
		{
			CadUtilities.DrawingCommands.ListLayerNames();
		}

		/// <summary>
		/// Skipped when gate 19676 is set, which is the reverse of the test in
		/// AddCircleToModelSpace2.
		/// </summary>
		public static void AddOrdinateDimensionToModelSpace()
		{
			if (FeatureFlags.FeatureGate.IsSet(19676))
			{
				return;
			}

			var db = Application.DocumentManager.MdiActiveDocument.Database;
			using(var tr = db.TransactionManager.StartTransaction())
			{
				var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				var dmod = new OrdinateDimension();
				dmod.SetDatabaseDefaults();
				// UsingXAxis set to true makes the dimension measure along the X axis from the
				// defining point.
				dmod.UsingXAxis = true;
				dmod.DefiningPoint = new Point3d(112.136, 56.89, 172.81);
				dmod.LeaderEndPoint = new Point3d(67.244, 195.4, 94.2);
				// Uses the database's current dimension style, so the dimension looks different
				// depending on the style active in the drawing.
				dmod.DimensionStyle = db.Dimstyle;
				btr.AppendEntity(dmod);
				tr.AddNewlyCreatedDBObject(dmod, true);
				tr.Commit();
			}
		}

		/// <summary>
		/// Returns when gate 19680 is set. ShowLayerListAlert runs the same body but returns when
		/// its gate is not set.
		/// </summary>
		public static void ShowLayerNamesAlert()
		{
			if (FeatureFlags.FeatureGate.IsSet(19680))
			{
				return;
			}

			var db = Application.DocumentManager.MdiActiveDocument.Database;
			using(var tr = db.TransactionManager.StartTransaction())
			{
				var lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
				// Names are gathered by repeated string concatenation. With two layers, "0" and
				// "A", the result is separator + "0" + separator + "A", so the separator comes
				// before every name, the first included.
				var ls = "";
				foreach (ObjectId obj in lt)
				{
					var ltr = tr.GetObject(obj, OpenMode.ForRead) as LayerTableRecord;
					ls = ls + FeatureFlags.FeatureGate.GetText(35108) + ltr.Name;
				}

				// The transaction only reads and is never committed, so disposing it drops
				// nothing.
				Application.ShowAlertDialog(GetLayersInDrawingPrompt() + ls);
			}
		}

		public static void RunStepTen()
		{
			PurgeLayerIfUnused();
		}

		/// <summary>
		/// Always decodes with UTF-7. GetErrorHeaderEncodedText decodes the same bytes with the
		/// encoding named by GetText(0).
		/// </summary>
		public static string GetErrorHeaderText()
		{
            var buff = new byte[] { 0x45, 0x72, 0x72, 0x6F, 0x72, 0x3A, 0x0A };
			return Encoding.UTF7.GetString(buff);
		}

		public static string GetCenterLabelText()
		{
            var buff = new byte[] { 67, 101, 110, 116, 101, 114 };
			return Encoding.UTF8.GetString(buff);
		}

		public int Compare(PointModels.ProjectedPoint a, PointModels.ProjectedPoint b)
		{
			var p1 = a.GetPoint();
			// The X difference is rounded to an int with Math.Round's banker's rounding. For a.X =
			// 3 and b.X = 5 the result is -2, so a sorts first. For a.X = 10.4 and b.X = 10.0 it
			// is 0, so the two count as equal, and a difference of 0.5 also rounds to 0.
			return (int)Math.Round(p1.X - b.GetPoint().X);
		}

		public static void RunStepEleven()
		{
			SaveLayerStateIfMissing3();
		}

		public static string GetUnicodeLayerTypeText()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19684))
			{
				var buff = new byte[]
				{
					67, 0, 111, 0, 108, 0, 111, 0, 114, 0, 76, 0, 105, 0, 110, 0, 101, 0, 116, 0, 121, 0, 112, 0, 101, 0};
return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(buff);
			}		return null;
		}

		public static void RunStepTwelve()
		{
			RunTypeRefresh();
		}

		public static string GetMTextTypeName()
		{
            var buff = new byte[] { 77, 84, 69, 88, 84 };
			return Encoding.UTF7.GetString(buff);
		}

		public static string GetLayerWarningText()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19688))
			{
				var buff = new byte[]
				{
					84, 104, 101, 32, 108, 97, 121, 101, 114, 115, 32, 105, 110, 32, 116, 104, 105, 115, 32, 100, 114, 97, 119, 105, 110, 103, 32, 97, 114, 101, 58, 32};
return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(buff);
			}		return null;
		}

		public static void RunStepThirteen()
		{
			ShowLayerListAlert();
		}

		public static void RunStepFourteen()
		{
			CountSelectedObjects2();
		}

		/// <summary>
		/// UTF32 reads four bytes per character, so the byte count must stay a multiple of four to
		/// decode without a trailing fragment.
		/// </summary>
		public static string GetUtf32TextName()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19692))
			{
				var buff = new byte[]
				{
					77, 0, 0, 0, 84, 0, 0, 0, 69, 0, 0, 0, 88, 0, 0, 0, 84, 0, 0, 0};
return Encoding.UTF32.GetString(buff);
			}		return null;
		}

		public static void RunStepFifteen()
		{
			AddSplineToModelSpace();
		}

		public static void RunStepSixteen()
		{
			SelectCrossingAndReport();
		}

		public static void RunStepSeventeen()
		{
			AddCircleToModelSpace();
		}

		/// <summary>
		/// Runs only when gate 19696 is not set. It erases the layer named by GetAbcText only if
		/// the database reports that layer as purgeable.
		/// </summary>
		public static void PurgeLayerIfUnused()
		{
			if (FeatureFlags.FeatureGate.IsSet(19696))
			{
				return;
			}

			var db = Application.DocumentManager.MdiActiveDocument.Database;
			using(var tr = db.TransactionManager.StartTransaction())
			{
				var lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
				var ltr = GetAbcText();
				if (lt.Has(ltr))
				{
					var losIds = new ObjectIdCollection();
					losIds.Add(lt[ltr]);
					// Database.Purge removes from the collection every id that is still
					// referenced. If the layer is in use, the collection ends up empty and nothing
					// is erased.
					db.Purge(losIds);
					if (losIds.Count > 0)
					{
						// The record is reopened ForWrite because Erase changes it. The earlier
						// LayerTable was opened only for reading.
						var tblr = tr.GetObject(losIds[0], OpenMode.ForWrite) as LayerTableRecord;
						try
						{
							tblr.Erase(true);
							// Commit sits inside the try, so if Erase throws, nothing is committed
							// and disposing the transaction rolls back any change.
							tr.Commit();
						}
						catch(System.Exception e1)
						{
							// The error is reported to the user rather than rethrown, so callers
							// cannot tell whether the purge succeeded.
							Application.ShowAlertDialog(GetErrorHeaderEncodedText() + e1.Message);
						}
					}
				}
			}
		}

		public static string GetCenterTagText()
		{
            var buff = new byte[] { 67, 101, 110, 116, 101, 114 };
			return Encoding.UTF8.GetString(buff);
		}

		public static string GetObjectsSelectedText()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19700))
			{
				var buff = new byte[]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32};
return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(buff);
			}		return null;
		}

		/// <summary>
		/// Not gated. The state is saved only once under the name from CadEntityBuilder, so an
		/// existing state with that name is never overwritten.
		/// </summary>
		public static void SaveLayerStateIfMissing3()
		{
			var lsm = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			var t = CadDrawingTools4.CadEntityBuilder.GetLayerStateName();
			if (!lsm.HasLayerState(t))
			{
				// Records only each layer's colour and linetype. ObjectId.Null passes no viewport
				// to the save.
				lsm.SaveLayerState(t, LayerStateMasks.Color | LayerStateMasks.LineType, ObjectId.Null);
			}
		}

		/// <summary>
		/// Runs only when gate 19704 is set, the opposite of ShowLayerNamesAlert's check.
		/// </summary>
		public static void ShowLayerListAlert()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19704))
			{
				return;
			}

			var db = Application.DocumentManager.MdiActiveDocument.Database;
			using(var tr = db.TransactionManager.StartTransaction())
			{
				var lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
				var ls = "";
				foreach (ObjectId obj in lt)
				{
					var ltr = tr.GetObject(obj, OpenMode.ForRead) as LayerTableRecord;
					ls = ls + FeatureFlags.FeatureGate.GetText(35108) + ltr.Name;
				}

				Application.ShowAlertDialog(GetLayersInDrawingPrompt() + ls);
			}
		}

		public static void CountSelectedObjects2()
		{
			if (FeatureFlags.FeatureGate.IsSet(19708))
			{
				return;
			}

			var e = Application.DocumentManager.MdiActiveDocument.Editor;
			// The user is prompted twice, and a cancelled or empty first prompt leaves os as an
			// empty collection.
			var ss = e.GetSelection();
			var os = new ObjectIdCollection();
			if (ss.Status == PromptStatus.OK)
			{
				os = new ObjectIdCollection(ss.Value.GetObjectIds());
			}
                    // The second prompt runs whatever the first returned, so the user is always
                    // asked twice.
                    ss = e.GetSelection();
			if (ss.Status == PromptStatus.OK)
			{
				var oss = ss.Value;
				// When the first selection held no objects, the second replaces it instead of being
				// added to it.
				if (os.Count == 0)
				{
					os = new ObjectIdCollection(oss.GetObjectIds());
				}
				else
				{
					foreach (ObjectId obj in oss.GetObjectIds())
					{
						os.Add(obj);
					}
				}
			}

			// Picking three distinct objects and then two more reports 5. Cancelling both prompts
			// reports 0.
			Application.ShowAlertDialog(GetUnicodePromptText() + os.Count.ToString());
		}

		public static void RunStepTwentyOne()
		{
			AddLineAngularDimension3();
		}

		public static string GetObjectCountMessage()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19712))
			{
				var buff = new byte[]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 50, 51, 51};
return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(buff);
			}		return null;
		}

		public static void RunStepEighteen()
		{
			RunDemoStep08();
		}

		public static void RunStepNineteen()
		{
			SetCurrentLinetype();
		}

		/// <summary>
		/// Runs only when gate 19716 is set. It builds a spline through three fixed fit points and
		/// then edits it.
		/// </summary>
		public static void AddSplineToModelSpace()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19716))
			{
				return;
			}

			var db = Application.DocumentManager.MdiActiveDocument.Database;
			using(var tr = db.TransactionManager.StartTransaction())
			{
				var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				var pc3d = new Point3dCollection();
				pc3d.Add(new Point3d(178.199, 135.18, 97.5));
				pc3d.Add(new Point3d(224.23, 6.73, 180.48));
				pc3d.Add(new Point3d(57.124, 56.171, 4.77));
				var v = new Vector3d(231.244, 145.253, 73.184);
				var v3d = new Vector3d(168.124, 226.112, 125.77);
				// Spline constructor arguments: fit points, start and end tangent vectors, order 4
				// and a fit tolerance of 57.22.
				var spln = new Spline(pc3d, v, v3d, 4, 57.22);
				spln.SetDatabaseDefaults();
				// Overwrites the first control point after construction, so the curve no longer
				// starts at the first fit point given above.
				spln.SetControlPointAt(0, new Point3d(231.196, 70.147, 247.134));
				btr.AppendEntity(spln);
				tr.AddNewlyCreatedDBObject(spln, true);
				tr.Commit();
			}
		}

		public static void RunStepTwenty()
		{
			RunDimensionSync();
		}

		/// <summary>
		/// Same bytes as GetErrorHeaderText, but the encoding is chosen by the name from
		/// GetText(0), which throws if that name is unknown.
		/// </summary>
		public static string GetErrorHeaderEncodedText()
		{
            var buff = new byte[] { 0x45, 0x72, 0x72, 0x6F, 0x72, 0x3A, 0x0A };
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(buff);
		}

		/// <summary>
		/// Returns null when gate 19720 is set; otherwise it decodes with UTF-7.
		/// </summary>
		public static string GetUtf7SelectionMessage()
		{
			if (!FeatureFlags.FeatureGate.IsSet(19720))
			{
				var buff = new byte[]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32};
return Encoding.UTF7.GetString(buff);
			}		return null;
		}

		public static void RunStepTwentyTwo()
		{
			CountSelectedObjects3();
		}
	}
}
