/*
 * Adds rotated and aligned dimensions and scaled closed polylines to model space, restores or
 * deletes named layer states, freezes layers whose names start with a given text, and prompts for
 * a distance. Drawing and layer work each run in their own transaction or go through the
 * database's layer state manager. Several methods build strings by decoding fixed byte arrays with
 * UTF-7, UTF-8, UTF-32 or a code page returned by another method. The many Trigger...Pass methods
 * only forward to a single method. Methods that touch the drawing fetch the active document's
 * database on every call, so they act on whichever document is active at that moment.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Microsoft.Win32;
using Autodesk.AutoCAD.EditorInput;
using System.Management;
using Autodesk.AutoCAD.Internal;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;  

namespace CadDrawingTools
{
    public partial class CadSampleCommands : IComparable<CadSampleCommands>
    {
        /// <summary>
        /// Creates one rotated dimension between two fixed extension points. Rotation is in
        /// radians, so 55.708 is about 55.708 − 8·2π ≈ 5.443 rad, roughly 311.9°.
        /// </summary>
        public static void AddRotatedDimension6()
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            // Nothing reaches the drawing until Commit. If an exception leaves the using block
            // first, disposing the transaction aborts it and the new entity is discarded.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                // Model space is opened for write because AppendEntity changes it. The block table
                // itself is only read.
                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;


                RotatedDimension dimension = new RotatedDimension();
                // Defaults such as layer and color come from the database first, so the explicit
                // values set afterwards override them.
                dimension.SetDatabaseDefaults();


                dimension.XLine1Point = new Point3d(247.203, 67.255, 241.231);


                dimension.XLine2Point = new Point3d(193.223, 241.161, 50.129);

                dimension.Rotation = 55.708;


                dimension.DimLinePoint = new Point3d(135.320, 20.430, 201.104);

                // Applies the database's current dimension style rather than the default taken by
                // SetDatabaseDefaults.
                dimension.DimensionStyle = db.Dimstyle;
                modelSpace.AppendEntity(dimension);
                // Must follow AppendEntity so that the transaction owns the new object and closes
                // it on commit.
                tr.AddNewlyCreatedDBObject(dimension, true);
                tr.Commit();
            }
        }
        /// <summary>
        /// Decodes a fixed 31-byte array with UTF-7, so each call returns a new string.
        /// </summary>
        public static string GetUtf7Message2()
        {
            return System.Text.Encoding.UTF7.GetString(new byte[31] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 49, 53, 51 });
        }
        public static string GetUtf8Text()
        {
            return System.Text.Encoding.UTF8.GetString(new byte[7] { 69, 114, 114, 111, 114, 58, 10 });
        }


        /// <summary>
        /// Does nothing itself and hands straight to one method. The other Trigger...Pass methods
        /// follow the same pattern.
        /// </summary>
        public static void TriggerFirstPass()
        {
            ShowPickedDistance4();
        }
        public static void TriggerSecondPass()
        {
            RunCountStep();
        }

        /// <summary>
        /// Builds a six-vertex lightweight polyline. Each AddVertexAt passes an index, a point, a
        /// bulge, a start width and an end width. Indices must run 0, 1, 2 and so on, because
        /// inserting past NumberOfVertices is out of range.
        /// </summary>
        public static void AddClosedPolyline2()
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Polyline polyline = new Polyline();

                polyline.SetDatabaseDefaults();


                polyline.AddVertexAt(0, new Point2d(190.30, 206.53), 120.220, 26.115, 110.91);


                polyline.AddVertexAt(1, new Point2d(64.22, 95.127), 231.205, 35.530, 204.90);
                polyline.AddVertexAt(2, new Point2d(62.12, 71.14), 112.190, 225.117, 136.91);
                polyline.AddVertexAt(3, new Point2d(247.205, 62.156), 75.251, 238.133, 48.99);
                polyline.AddVertexAt(4, new Point2d(90.85, 26.111), 153.170, 251.880, 50.104);
                polyline.AddVertexAt(5, new Point2d(121.224, 194.237), 235.109, 7.145, 248.210);

                // Closing adds a segment from vertex 5 back to vertex 0, shaped by vertex 5's
                // bulge and widths.
                polyline.Closed = true;
                // Scales every point about the base point: p becomes base + 178.188·(p − base).
                // For vertex 0, x = 30.146 + 178.188·(190.30 − 30.146) ≈ 28567.667.
                polyline.TransformBy(Matrix3d.Scaling(178.188, new Point3d(30.146, 65.76, 130.400)));
                modelSpace.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);
                tr.Commit();
            }
        }
        public static void TriggerThirdPass()
        {
            RelayLayerStateDelete();
        }
        /// <summary>
        /// Deletes a layer state only when the manager reports a state with that name, so a missing
        /// name leaves the drawing untouched. No transaction is opened here.
        /// </summary>
        public static void DeleteLayerStateNamed2()
        {
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;


            string stateName = GetLinetypeKeyName();
            if (layerStateManager.HasLayerState(stateName)) layerStateManager.DeleteLayerState(stateName);
        }
        public static void TriggerFourthPass()
        {
            FreezeLayersByPrefix3();
        }
        public static void TriggerFifthPass()
        {
            RunSolidStep();
        }
        /// <summary>
        /// Restores a named layer state, if it exists, limited by the mask to the color and
        /// linetype properties. ObjectId.Null passes no viewport.
        /// </summary>
        public static void RestoreLayerStateNamed()
        {
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

            string stateName = GetLayerLabel();
            if (layerStateManager.HasLayerState(stateName))
            {
                layerStateManager.RestoreLayerState(stateName, ObjectId.Null, 91,
                    LayerStateMasks.Color | LayerStateMasks.LineType);
            }
        }
        public static void TriggerSixthPass()


        {
            CountEntitiesInWindow();
        }
        public static void TriggerSeventhPass()
        {
            RunStep02();
        }
        public static void PromptAndShowDistance()
        {
            // The result's Status is examined. If the prompt is cancelled, nothing is shown.
            PromptDoubleResult distanceResult = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance("Specify your height:");
            if (distanceResult.Status != PromptStatus.OK) return;
            Application.ShowAlertDialog("Height: " + distanceResult.Value.ToString());
        }
        public static void TriggerEighthPass()
        {
            CountSelectedEntities2();
        }

        public static string GetUtf32Text2()
        {
            return System.Text.Encoding.UTF32.GetString(new byte[124] { 78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0, 106, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 100, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0, 50, 0, 0, 0, 49, 0, 0, 0, 57, 0, 0, 0 });
        }
        /// <summary>
        /// Forwards through a chain: TriggerTwentySeventhPass in turn calls RunDistanceStep2.
        /// </summary>
        public static void TriggerNinthPass()
        {
            TriggerTwentySeventhPass();
        }
        public static string GetUtf32Short()
        {
            // UTF-32 here is little-endian with four bytes per character, so 24 bytes yield 6
            // characters.
            return System.Text.Encoding.UTF32.GetString(new byte[24] { 67, 0, 0, 0, 73, 0, 0, 0, 82, 0, 0, 0, 67, 0, 0, 0, 76, 0, 0, 0, 69, 0, 0, 0 });
        }
        public static void TriggerTenthPass()
        {
            RunDelegatedTaskG();
        }
        public static void TriggerEleventhPass()
        {
            FreezeLayersByPattern();
        }
        /// <summary>
        /// The code page number comes from FeatureFlags.FeatureGate.awcVUJRWe60(84).
        /// Encoding.GetEncoding throws if that number is not a supported code page.
        /// </summary>
        public static string GetUnicodeTextByCodePage()
        {
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(new byte[30] { 76, 0, 79, 0, 67, 0, 65, 0, 76, 0, 82, 0, 79, 0, 79, 0, 84, 0, 80, 0, 82, 0, 69, 0, 70, 0, 73, 0, 88, 0 });
        }
        public static void TriggerTwelfthPass()
        {
            RunFilterSample();
        }
        /// <summary>
        /// Same pattern as AddClosedPolyline2 but with other vertices and a factor of 96.221. For
        /// vertex 0, x = 59.62 + 96.221·(28.63 − 59.62) ≈ −2922.269.
        /// </summary>
        public static void AddScaledPolyline()
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;


                Polyline polyline = new Polyline();
                polyline.SetDatabaseDefaults();

                polyline.AddVertexAt(0, new Point2d(28.63, 176.193), 192.146, 211.184, 47.300);


                polyline.AddVertexAt(1, new Point2d(229.29, 229.255), 237.224, 82.520, 31.131);
                polyline.AddVertexAt(2, new Point2d(16.146, 104.102), 171.250, 83.164, 35.490);
                polyline.AddVertexAt(3, new Point2d(225.168, 131.228), 14.197, 50.154, 57.168);
                polyline.AddVertexAt(4, new Point2d(47.57, 42.93), 147.169, 150.470, 112.118);
                polyline.AddVertexAt(5, new Point2d(8.47, 31.9), 90.23, 186.102, 138.223);

                // Closing adds the segment from vertex 5 back to vertex 0, using vertex 5's bulge
                // and widths.
                polyline.Closed = true;
                polyline.TransformBy(Matrix3d.Scaling(96.221, new Point3d(59.62, 125.1, 210.14)));
                modelSpace.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);
                tr.Commit();
            }
        }
        public static void TriggerThirteenthPass()
        {
            RunNestedSample();
        }
        public static void TriggerFourteenthPass()
        {
            DrawClosedPolyline();
        }
        public static void TriggerFifteenthPass()
        {
            RunTertiarySample();
        }
        public static string GetUtf7Template()
        {
            return System.Text.Encoding.UTF7.GetString(new byte[21] { 84, 101, 109, 112, 108, 97, 116, 101, 43, 65, 70, 119, 45, 97, 99, 97, 100, 46, 100, 119, 116 });
        }
        public static void TriggerSixteenthPass()
        {
            DeleteNamedLayerState3();
        }
        public static void TriggerSeventeenthPass()
        {
            RunCommand();
        }
        public static string GetUtf32Wrapped()
        {
            // 60 bytes at four bytes per UTF-32 character give 15 characters.
            return System.Text.Encoding.UTF32.GetString(new byte[60] { 84, 0, 0, 0, 104, 0, 0, 0, 101, 0, 0, 0, 32, 0, 0, 0, 118, 0, 0, 0, 97, 0, 0, 0, 108, 0, 0, 0, 117, 0, 0, 0, 101, 0, 0, 0, 32, 0, 0, 0, 105, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 60, 0, 0, 0, 62, 0, 0, 0 });
        }
        public static void TriggerEighteenthPass()


        {
            // Forwards through a chain: TriggerTenthPass in turn calls RunDelegatedTaskG.
            TriggerTenthPass();
        }
        public static void TriggerNineteenthPass()
        {
            RunFillStep();
        }
        public static void TriggerTwentiethPass()
        {
            FreezeLayersByFilter();
        }
        public static void TriggerTwentyFirstPass()
        {
            DrawMirroredPolylines();
        }
        /// <summary>
        /// An aligned dimension has no Rotation, so its line runs parallel to the segment between
        /// the two extension points, offset through DimLinePoint.
        /// </summary>
        public static void AddAlignedDimensionWithText()
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;


                AlignedDimension dimension = new AlignedDimension();
                dimension.SetDatabaseDefaults();


                dimension.XLine1Point = new Point3d(79.64, 252.179, 15.225);


                dimension.XLine2Point = new Point3d(195.167, 90.44, 164.48);


                dimension.DimLinePoint = new Point3d(2.820, 151.56, 206.201);

                dimension.DimensionStyle = db.Dimstyle;
                // Setting DimensionText replaces the measured value with the string from
                // GetValueMessage.
                dimension.DimensionText = GetValueMessage();
                modelSpace.AppendEntity(dimension);
                tr.AddNewlyCreatedDBObject(dimension, true);
                tr.Commit();
            }
        }
        public static void TriggerTwentySecondPass()
        {
            RunExtraStep();
        }
        public static void TriggerTwentyThirdPass()
        {
            RunStepTwelve();
        }
        /// <summary>
        /// Freezes every layer, other than the current one, whose name begins with the text from
        /// GetUtf8Word. That text is fetched again for each layer.
        /// </summary>
        public static void FreezeLayersByPrefix4()
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable layerTable = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                // Layers are first opened read-only, and only matching ones are upgraded, so
                // unmatched layers are never opened for write.
                foreach (ObjectId layerId in layerTable)
                {
                    LayerTableRecord layer = tr.GetObject(layerId, OpenMode.ForRead) as LayerTableRecord;

                    // The comparison ignores case with ordinal rules, so a layer named "abcWall"
                    // matches a prefix "ABC".
                    if (layer.Name.StartsWith(GetUtf8Word(), StringComparison.OrdinalIgnoreCase))
                    {
                        // The current layer (db.Clayer) is skipped because AutoCAD does not allow
                        // the current layer to be frozen.
                        if (layer.ObjectId != db.Clayer)
                        {
                            layer.UpgradeOpen();
                            layer.IsFrozen = true;
                        }
                    }
                }
                // The freeze settings take effect only on Commit. If the block is left without
                // committing, every change is rolled back.
                tr.Commit();
            }
        }
        public static void TriggerTwentyFourthPass()
        {
            CloneCirclesToNewDrawing();
        }
        /// <summary>
        /// Same as RestoreLayerStateNamed, but with the name from GetColorLinetypeText and restore
        /// flags 1.
        /// </summary>
        public static void RestoreLayerStateOne()
        {
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

            string stateName = GetColorLinetypeText();


            if (layerStateManager.HasLayerState(stateName))
            {
                layerStateManager.RestoreLayerState(stateName, ObjectId.Null, 1,
                    LayerStateMasks.Color | LayerStateMasks.LineType);
            }
        }
        public static void TriggerTwentyFifthPass()
        {
            RunStepFifteen3();
        }
        /// <summary>
        /// Same as RestoreLayerStateNamed, but with the name from GetLayerStateKey and restore
        /// flags 122.
        /// </summary>
        public static void RestoreLayerStateTwo()
        {
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

            string stateName = GetLayerStateKey();
            if (layerStateManager.HasLayerState(stateName))
            {
                layerStateManager.RestoreLayerState(stateName, ObjectId.Null, 122,
                    LayerStateMasks.Color | LayerStateMasks.LineType);
            }
        }
        public static void TriggerTwentySixthPass()
        {
            RunEighteenthAction();
        }
        public static string GetUtf32Formatted()
        {
            // 156 bytes at four bytes per UTF-32 character give 39 characters.
            return System.Text.Encoding.UTF32.GetString(new byte[156] { 123, 0, 0, 0, 92, 0, 0, 0, 70, 0, 0, 0, 103, 0, 0, 0, 100, 0, 0, 0, 116, 0, 0, 0, 59, 0, 0, 0, 106, 0, 0, 0, 125, 0, 0, 0, 37, 0, 0, 0, 37, 0, 0, 0, 118, 0, 0, 0, 123, 0, 0, 0, 92, 0, 0, 0, 70, 0, 0, 0, 103, 0, 0, 0, 100, 0, 0, 0, 116, 0, 0, 0, 59, 0, 0, 0, 110, 0, 0, 0, 125, 0, 0, 0, 49, 0, 0, 0, 57, 0, 0, 0, 55, 0, 0, 0, 46, 0, 0, 0, 57, 0, 0, 0, 50, 0, 0, 0, 37, 0, 0, 0, 37, 0, 0, 0, 118, 0, 0, 0, 37, 0, 0, 0, 37, 0, 0, 0, 118, 0, 0, 0, 37, 0, 0, 0, 37, 0, 0, 0, 118, 0, 0, 0, 37, 0, 0, 0, 37, 0, 0, 0, 118, 0, 0, 0 });
        }
        public static void TriggerTwentySeventhPass()
        {
            // This is the end of the chain that TriggerNinthPass starts.
            RunDistanceStep2();
        }
    }
}
