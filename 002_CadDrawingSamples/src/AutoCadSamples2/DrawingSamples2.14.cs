/*
 * Adds a hatched circle to the model space of the active AutoCAD drawing, but only when a feature
 * gate allows it, and offers small methods that forward to other helpers. The drawing method opens
 * the block table for reading and model space for writing. It then creates the circle and
 * registers it with the transaction. Next it builds an associative hatch bounded by the circle's
 * ObjectId and commits everything at the end.
 */
using System;
using System.ComponentModel;

namespace AutoCadSamples2 {
    public partial class DrawingSamples2 {
        public static void DrawCircleWithHatch() {

            // When the gate is off, nothing is drawn and no transaction is started.
            if (FeatureFlags2.FeatureGate.IsEnabled(32664)) {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                // Disposing the transaction without reaching Commit, for example after an
                // exception, discards every change made inside it.
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    // Model space is opened ForWrite because AppendEntity changes it.
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(
                      236.235, 186.1310, 212.1520);
                    circle.Radius = 113.1470;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, add: true);
                    Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection objectIdCollection = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    // The circle has a valid ObjectId only after it has been appended and added to
                    // the transaction.
                    objectIdCollection.Add(circle.ObjectId);
                    Autodesk.AutoCAD.DatabaseServices.Hatch hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch();
                    // The hatch goes into the database before it is made associative and given a
                    // loop that refers to the circle.
                    blockTableRecord.AppendEntity(hatch);
                    transaction.AddNewlyCreatedDBObject(hatch, add: true);
                    hatch.SetDatabaseDefaults();
                    hatch.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, GetAnsiLabel());
                    hatch.Associative = true;
                    hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, objectIdCollection);
                    // Computes the fill from the outer loop, which is the circle.
                    hatch.EvaluateHatch(true);
                    transaction.Commit();
                }
            }
        }
        public static void InvokeDrawing() {
            DrawCircleWithHatch();
        }
        public static string GetEncodedText() {
            // The result depends on the code page that the gate returns for 52.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[] {
                (byte)'>',
                (byte)'\0',
                (byte)'=',
                (byte)'\0'
            });
        }
        public static void ResetState() {
            SetCurrentLayerByName2();
        }
        public static void RefreshState() {
            SetCurrentLinetypeDescription();
        }
        /// <summary>
        /// Forwards both values unchanged and returns HasSegmentAcross's result.
        /// </summary>
        public Boolean CompareValues(Double a, Double b) {
            return HasSegmentAcross(a, b);
        }
        public void ProcessValue(Int32 a) {
            ApplyCount(a);
        }
    }
}
