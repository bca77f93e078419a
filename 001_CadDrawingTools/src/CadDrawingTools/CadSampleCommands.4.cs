/*
 * Static AutoCAD helpers for the CadSampleCommands class. Label getters turn fixed byte arrays
 * into strings through UTF-7, UTF-8, UTF-32, or an encoding whose name comes from
 * FeatureFlags.FeatureGate.GetText. Drawing and layer commands each open a transaction on the
 * active document's database, change model space or the layer table, and commit. Layer names come
 * from label getters, so a getter's output decides which layer is touched. PurgeEmptyLayer and
 * CreateFrozenLayer2 act only when their FeatureGate flag is enabled, while every other gated
 * member acts when its flag is disabled; many remaining methods just forward to another command.
 */
using System;
using System.Text;


using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.PlottingServices;
using Autodesk.AutoCAD.Windows;

using Autodesk.AutoCAD.BoundaryRepresentation;
using System.ComponentModel;

namespace CadDrawingTools
{
	public partial class CadSampleCommands : IComparable<CadSampleCommands>
	{
		#region

		public static string GetStatusLabelUtf7()
        {
            // Flag 20408 decides whether the array is built at all; when enabled, null is passed
            // to the decoder. The bytes match GetErrorPrefix2's array plus one trailing byte.
            byte[] bytes = FeatureFlags.FeatureGate.IsEnabled(20408) ? null : new byte[]
            {
78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 48
            };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
		public static void RunLayerCleanup()
        {
// Pure forwarder: no arguments, gate checks or error handling are added here.
RunStepTwenty3();
        }
		public static void RunDrawingSetup()
        {
// RunFillStep forwards to this same target, so the two entry points behave identically.
CopyCirclesToNewDocument3();
        }
		public static string GetLayerLabel()
        {
            // The bytes are decoded with the encoding named by GetText(84), the same name
            // GetWideLabel and GetUnicodeMarkup use. Changing that text changes all three results.
            // CreateFrozenLayer2 uses the result as a layer name.
            byte[] bytes = FeatureFlags.FeatureGate.IsEnabled(20412) ? null : new byte[]
            {
67, 0, 111, 0, 108, 0, 111, 0, 114, 0, 76, 0, 105, 0, 110, 0, 101, 0, 116, 0, 121, 0, 112, 0, 101, 0
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(bytes);
        }
		public static void PromptDistanceDialog()
        {
// GetDistance accepts either a typed value or two picked points, and reports the distance between
// them as a double.
PromptDoubleResult distanceResult = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.GetText(42122));
            // Escape or any other non-OK status ends the command silently, so Value is read only
            // from a successful prompt.
            if (distanceResult.Status != PromptStatus.OK) return;
            // The number is formatted with the current culture's ToString, so the decimal
            // separator follows the user's locale.
            Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetText(42162) + distanceResult.Value.ToString());
        }
		public static string GetAsciiLabel()
        {
			// Unlike the gated getters, this array is always built, so the result depends only on
			// the encoding named by GetText(0).
			byte[] a = new byte[3];
            a[0] = 65;
            a[1] = 66;
            a[2] = 67;
			return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(a);
        }
		public static string GetWideLabel()
        {
            // No gate here: the array is always passed, and only GetText(84) decides how it is
            // read.
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(new byte[]
            {
65, 0, 66, 0, 67, 0
            });
        }
		public static void RunWorkflowStep()
        {
RunPolylineCommand();
        }
		public static string GetErrorPrefix2()
        {
            // Same byte array as GetUtf8ObjectMessage, but gated by flag 20416 instead of 20468,
            // so the two can differ per flag state.
            byte[] bytes = FeatureFlags.FeatureGate.IsEnabled(20416) ? null : new byte[]
            {
78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32
            };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
		public static void PurgeUnusedLayer()
        {
            // The whole purge is skipped when flag 20420 is enabled; the opposite polarity of
            // PurgeEmptyLayer.
            if (!FeatureFlags.FeatureGate.IsEnabled(20420))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                // The transaction is committed only after a successful erase. On any other path,
                // disposing it at the end of the using block rolls back any changes.
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    // The layer to remove is chosen by GetUtf7Label's decoded text, so editing
                    // that getter retargets this command.
                    string layerName = GetUtf7Label();
                    if (lt.Has(layerName))
                    {
                        ObjectIdCollection layersToRemove = new ObjectIdCollection();
                        layersToRemove.Add(lt[layerName]);
                        // Database.Purge removes from the collection every id that is still
                        // referenced, for example by entities. An empty collection afterwards
                        // means the layer is in use and is left alone.
                        db.Purge(layersToRemove);
                        if (layersToRemove.Count > 0)
                        {
                            // Opened for write only here, after Purge has confirmed the layer is
                            // unreferenced.
                            LayerTableRecord ltr = tr.GetObject(layersToRemove[0], OpenMode.ForWrite) as LayerTableRecord;
                            try
                            {
                                // Erase(true) marks the record erased; the change persists only
                                // because Commit follows in the same try.
                                ltr.Erase(true);
                                tr.Commit();
                            }
                            catch (System.Exception ex)
                            {
                                // The exception is shown rather than rethrown, and Commit is
                                // skipped, so the erase is rolled back.
                                Application.ShowAlertDialog(GetErrorPrefix() + ex.Message);
                            }
                        }
                    }
                }
            }
        }
		public static void RunNumbering()
        {
AddAlignedDimensionWithText();
        }
		public static void RunRefresh()
        {
RunMirrorStep();
        }
		public static void RunSync()
        {
RunDelegatedTaskE();
        }
		public static void RunExport()
        {
RunFinalStep();
        }
		public static void RunValidation()
        {
RunAltCommand();
        }
		public static void RunRebuild()
        {
DrawMirroredPolylines();
        }
		/// <summary>
		/// UTF-32 reads four bytes per character, so a length that isn't a multiple of four would
		/// leave trailing bytes decoded as a replacement character.
		/// </summary>
		public static string GetUtf32Label2()
        {
            byte[] bytes = FeatureFlags.FeatureGate.IsEnabled(20424) ? null : new byte[]
            {
65, 0, 0, 0, 66, 0, 0, 0, 67, 0, 0, 0
            };
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        #endregion

        #region

        public static void RunArchive()
        {
RunStepEleven();
        }
		public static void RunIndexing()
        {
CountFilteredSelection();
        }
		public static string GetUtf7Label()
        {
			// Always built, with no gate, then decoded as UTF-7. PurgeUnusedLayer uses the result
			// as its layer name.
			byte[] a = new byte[3];
            a[0] = 65;
            a[1] = 66;
            a[2] = 67;
			return System.Text.Encoding.UTF7.GetString(a);
        }
		public static void DrawPolylinesAndMirror()
        {
            // Both polylines are drawn only when flag 20428 is disabled; otherwise the method does
            // nothing.
            if (!FeatureFlags.FeatureGate.IsEnabled(20428))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space is opened for write because both new entities are appended to
                    // it.
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    // AddVertexAt takes index, point, bulge, start width and end width. For vertex
                    // 0 that gives bulge 27.65, starting at width 250.104 and tapering to 9.126.
                    polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(181.95, 87.204), 27.65, 250.104, 9.126);
                    polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(118.229, 219.122), 122.15, 167.234, 74.135);
                    polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(33.255, 38.229), 185.98, 53.235, 188.142);
                    polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(224.178, 218.19), 249.225, 181.85, 209.234);
                    polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(44.139, 191.56), 157.137, 177.201, 167.111);
                    polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(83.62, 87.167), 54.136, 152.52, 29.194);
                    // This replaces vertex 1's bulge of 122.15. Bulge is the tangent of a quarter
                    // of the arc's included angle, and a negative value sweeps clockwise; a
                    // magnitude as large as 45.6 makes the segment an arc close to a full circle.
                    polyline.SetBulgeAt(1, -45.6);
                    // Closing adds a sixth segment from vertex 5 back to vertex 0, which uses
                    // vertex 5's bulge 54.136.
                    polyline.Closed = true;
                    btr.AppendEntity(polyline);
                    tr.AddNewlyCreatedDBObject(polyline, true);
                    // The clone is made after the original is added, and is itself a new,
                    // non-resident object, so it needs its own AppendEntity and
                    // AddNewlyCreatedDBObject.
                    Polyline mirroredLine = polyline.Clone() as Polyline;
                    // Only the copy gets this color index; the original keeps the database default
                    // color from SetDatabaseDefaults.
                    mirroredLine.ColorIndex = 42;
                    Autodesk.AutoCAD.Geometry.Point3d firstVert = new Autodesk.AutoCAD.Geometry.Point3d(160.188, 21.197, 53.244);
                    Autodesk.AutoCAD.Geometry.Point3d secondVert = new Autodesk.AutoCAD.Geometry.Point3d(181.12, 220.212, 154.39);
                    Autodesk.AutoCAD.Geometry.Line3d axisOfReflection = new Autodesk.AutoCAD.Geometry.Line3d(firstVert, secondVert);
                    // The reflection is built from a line through two 3D points with different Z
                    // values, so the copy is reflected in 3D space rather than within the
                    // drawing's XY plane.
                    mirroredLine.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Mirroring(axisOfReflection));
                    btr.AppendEntity(mirroredLine);
                    tr.AddNewlyCreatedDBObject(mirroredLine, true);
                    tr.Commit();
                }
            }
        }
		public static string GetUtf32Message()
        {
            // Gated by flag 20432 like the other UTF-32 getters; the array length of 28 is a
            // multiple of four, as UTF-32 requires.
            byte[] bytes = FeatureFlags.FeatureGate.IsEnabled(20432) ? null : new byte[]
            {
69, 0, 0, 0, 114, 0, 0, 0, 114, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 58, 0, 0, 0, 10, 0, 0, 0
            };
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
		public static string GetUtf8Word()
        {
            // Ungated and always decoded as UTF-8.
            return System.Text.Encoding.UTF8.GetString(new byte[]
            {
68, 111, 111, 114
            });
        }
		public static string GetUnicodeMarkup()
        {
            byte[] bytes = FeatureFlags.FeatureGate.IsEnabled(20436) ? null : new byte[]
            {
84, 0, 104, 0, 101, 0, 32, 0, 118, 0, 97, 0, 108, 0, 117, 0, 101, 0, 32, 0, 105, 0, 115, 0, 32, 0, 60, 0, 62, 0
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(bytes);
        }
		public static void RunCopyStep2()
        {
TriggerEighthPass();
        }
		public static void RunTransformStep()
        {
RunStep07();
        }
		public static void DrawScaledPolyline()
        {
            // Runs only when flag 20440 is disabled.
            if (!FeatureFlags.FeatureGate.IsEnabled(20440))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(78.178, 170.23), 162.133, 48.15, 231.129);
                    polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(92.165, 130.183), 78.236, 79.31, 39.87);
                    polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(105.198, 178.49), 154.77, 173.56, 155.65);
                    polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(150.21, 5.25), 96.172, 203.101, 198.102);
                    polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(128.173, 166.207), 156.82, 227.181, 200.226);
                    polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(124.73, 228.101), 113.234, 227.97, 175.23);
                    polyline.Closed = true;
                    // Scaling multiplies each point's offset from the base point by 174.34. For
                    // vertex 0: x = 16.176 + 174.34 * (78.178 - 16.176) ≈ 10825.6, and y = 178.83
                    // + 174.34 * (170.23 - 178.83) ≈ -1320.5. The base point's Z of 140.163 also
                    // shifts the elevation.
                    polyline.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(174.34, new Autodesk.AutoCAD.Geometry.Point3d(16.176, 178.83, 140.163)));
                    // The scaling is applied before the polyline is appended, so only the scaled
                    // geometry is stored.
                    btr.AppendEntity(polyline);
                    tr.AddNewlyCreatedDBObject(polyline, true);
                    tr.Commit();
                }
            }
        }
		public static void RunScaleStep()
        {
RestoreSavedLayerState();
        }
		public static string GetUtf7Markup()
        {
            // UTF-7 decodes base64-shifted runs into characters, so the resulting string can be
            // much shorter than this array.
            byte[] bytes = FeatureFlags.FeatureGate.IsEnabled(20444) ? null : new byte[]
            {
43, 65, 72, 115, 65, 88, 65, 45, 70, 103, 100, 116, 43, 65, 68, 115, 45, 106, 43, 65, 72, 48, 65, 74, 81, 65, 108, 45, 118, 43, 65, 72, 115, 65, 88, 65, 45, 70, 103, 100, 116, 43, 65, 68, 115, 45, 110,
43, 65, 72, 48, 45, 50, 49, 55, 46, 53, 57, 43, 65, 67, 85, 65, 74, 81, 45, 118, 43, 65, 67, 85, 65, 74, 81, 45, 118, 43, 65, 67, 85, 65, 74, 81, 45, 118, 43, 65, 67, 85, 65, 74, 81, 45, 118
            };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
		public static void RunAlignStep()
        {
RunStepFive2();
        }
		public static void RunTrimStep()
        {
RunTableSample();
        }
		public static void RunOffsetStep()
        {
RunStepSeven3();
        }
		public static void PromptMeasureDialog()
        {
// Identical logic and prompt text ids to PromptDistanceDialog.
PromptDoubleResult measureResult = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.GetText(42122));
            if (measureResult.Status != PromptStatus.OK) return;
            Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetText(42162) + measureResult.Value.ToString());
        }
		public static void RunPurgeStep3()
        {
RunFourteenthAction();
        }
		public static void RunCleanupStep()
        {
RunTextAlignStep();
        }
		public static void PurgeEmptyLayer()
        {
            // Acts only when flag 20448 is enabled, the reverse of PurgeUnusedLayer's check;
            // otherwise the purge steps match it.
            if (FeatureFlags.FeatureGate.IsEnabled(20448))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    // The target layer comes from GetUtf7Label2, and the failure alert is prefixed
                    // by GetUtf32Text.
                    string layerName = GetUtf7Label2();
                    if (lt.Has(layerName))
                    {
                        ObjectIdCollection layersToRemove = new ObjectIdCollection();
                        layersToRemove.Add(lt[layerName]);
                        // Purge drops referenced ids, so an in-use layer leaves the collection
                        // empty and nothing is erased.
                        db.Purge(layersToRemove);
                        if (layersToRemove.Count > 0)
                        {
                            LayerTableRecord ltr = tr.GetObject(layersToRemove[0], OpenMode.ForWrite) as LayerTableRecord;
                            try
                            {
                                ltr.Erase(true);
                                tr.Commit();
                            }
                            catch (System.Exception ex)
                            {
                                // Commit is skipped here, so the uncommitted transaction rolls
                                // back the erase when it is disposed.
                                Application.ShowAlertDialog(GetUtf32Text() + ex.Message);
                            }
                        }
                    }
                }
            }
        }
		public static void RunHatchStep2()
        {
ShowSelectedObjectCount();
        }
		public static void RunFillStep()
        {
CopyCirclesToNewDocument3();
        }
		public static string GetUtf8TypeName()
        {
            // Same bytes as GetUtf8TypeName2, under flag 20452 rather than 20464.
            byte[] bytes = FeatureFlags.FeatureGate.IsEnabled(20452) ? null : new byte[]
            {
67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101
            };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
		public static string GetUtf7TemplateName()
        {
            byte[] bytes = FeatureFlags.FeatureGate.IsEnabled(20456) ? null : new byte[]
            {
84, 101, 109, 112, 108, 97, 116, 101, 43, 65, 70, 119, 45, 97, 99, 97, 100, 46, 100, 119, 116
            };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
		public static void RunAnnotationStep()
        {
TriggerTwentySecondPass();
        }
		public static void CreateFrozenLayer2()
        {
            // Runs only when flag 20460 is enabled.
            if (FeatureFlags.FeatureGate.IsEnabled(20460))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // Assigned on both branches below, so the later IsFrozen write always has a
                    // record that is open for write.
                    LayerTableRecord ltr;
                    LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string layerName = GetLayerLabel();
                    if (!lt.Has(layerName))
                    {
                        ltr = new LayerTableRecord();
                        ltr.Name = layerName;
                        // The table was opened for read; UpgradeOpen is needed before Add and
                        // happens only when a new layer is created.
                        lt.UpgradeOpen();
                        lt.Add(ltr);
                        // A new record must be registered with the transaction, or it would not be
                        // managed and committed with it.
                        tr.AddNewlyCreatedDBObject(ltr, true);
                    }
                    else
                    {
                        // An existing layer is reused, so running twice freezes the same layer
                        // instead of adding a duplicate.
                        ltr = tr.GetObject(lt[layerName], OpenMode.ForWrite) as LayerTableRecord;
                    }
                    // Set after either branch, so a new layer and an existing one both end up
                    // frozen.
                    ltr.IsFrozen = true;
                    tr.Commit();
                }
            }
        }
		public static string GetUtf8TypeName2()
        {
            byte[] bytes = FeatureFlags.FeatureGate.IsEnabled(20464) ? null : new byte[]
            {
67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101
            };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
		public static string GetUtf8ObjectMessage()
        {
            byte[] bytes = FeatureFlags.FeatureGate.IsEnabled(20468) ? null : new byte[]
            {
78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32
            };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
		public static void RunValidationPass()
        {
// Two hops: RunValidation in turn forwards to RunAltCommand.
RunValidation();
        }
		public static string GetUtf7Code()
        {
// Same three bytes and UTF-7 decoding as GetUtf7Label, so both return the same string.
byte[] codeBytes=new byte[3];codeBytes[0]=65;
codeBytes[1]=66;
codeBytes[2]=67;
            return System.Text.Encoding.UTF7.GetString(codeBytes);
        }

        #endregion
	}
}
