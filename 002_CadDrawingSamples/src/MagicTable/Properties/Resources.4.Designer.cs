using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System.Text;

namespace MagicTable.Properties {
    public partial class Resources {
        
        public static string GetSelectionLabel() {
            byte[] baseUTF7Bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(4428)) {
                baseUTF7Bytes = new byte[] {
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
                32};
            }
            return System.Text.Encoding.UTF7.GetString(baseUTF7Bytes);
        }
        
        public static void RunQueuedAction() {
            DrawCircleAndLineWithKeywordPrompt();
        }
        
        public static void AddScaledPolyline() {
            if (FeatureFlags2.FeatureGate.IsEnabled(4432)) { return; }
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) {
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = tr.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                polyline.SetDatabaseDefaults();
                polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(43.85, 13.17), 125.19, 93.98, 143.234);
                polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(229.254, 16.195), 203.12, 76.171, 147.247);
                polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(246.149, 251.5), 226.135, 196.154, 12.84);
                polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(72.76, 195.192), 122.104, 83.126, 114.126);
                polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(165.206, 216.242), 187.139, 58.168, 69.6);
                polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(152.94, 119.174), 76.49, 213.158, 245.223);
                polyline.Closed = true;
                polyline.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(72.193, new Autodesk.AutoCAD.Geometry.Point3d(182.195, 255.12, 254.228)));
                modelSpace.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);
                tr.Commit();
            }
        }
        
        public static string GetFieldCodeTemplate() {
            byte[] baseUTF7Bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(4436)) {
                baseUTF7Bytes = new byte[] { 123, 0, 123, 0, 92, 0, 72, 0, 49, 0, 46, 0, 53, 0, 120, 0, 59, 0, 32, 0, 66, 0, 105, 0, 103, 0, 32, 0, 116, 0, 101, 0, 120, 0, 116, 0, 125, 0, 92, 0, 65, 0, 50, 0, 59, 0, 32, 0, 111, 0, 118, 0, 101, 0, 114, 0, 32, 0, 116, 0, 101, 0, 120, 0, 116, 0, 92, 0, 65, 0, 49, 0, 59, 0, 47, 0, 92, 0, 65, 0, 48, 0, 59, 0, 117, 0, 110, 0, 100, 0, 101, 0, 114, 0, 32, 0, 116, 0, 101, 0, 120, 0, 116, 0, 125, 0 };
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(baseUTF7Bytes);
        }

        public static void SaveLayerStateIfMissing2() {
            var layerStateManager = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string layerStateName = GetColorLinetypeLabel();
            if (!layerStateManager.HasLayerState(layerStateName)) {
                layerStateManager.SaveLayerState(layerStateName, Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.Color |
                    Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.LineType, Autodesk.AutoCAD.DatabaseServices.ObjectId.Null);
            }

        }
        
        public static void ShowFirstVectorAngle() {
            var a = new Point2d(255.184, 74.11);
            var b = new Point2d(172.95, 195.104);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUtf16PromptA() + a.GetVectorTo(b).Angle.ToString());
        }
        
        public static void RunPrimaryCommand() {
            ShowLayerNames();
        }
        
        public static void ShowSecondVectorAngle() {
            var a = new Point2d(90.192, 120.22);
            var b = new Point2d(99.34, 41.151);
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUtf32AlertText() + a.GetVectorTo(b).Angle.ToString());
        }
        
        public static void RunSecondaryCommand() {
            CountSelectedByFilter();
        }
        
        public static void DrawCircleAndLineWithPrompt() {
            if (FeatureFlags2.FeatureGate.IsEnabled(4440)) {
                Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
                Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = db.TransactionManager;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction outerTransaction = transactionManager.StartTransaction()) {
                    doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = outerTransaction.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = outerTransaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(144.225, 123.191, 18.103);
                    circle.Radius = 61.187;
                    modelSpace.AppendEntity(circle);
                    outerTransaction.AddNewlyCreatedDBObject(circle, true);
                    Autodesk.AutoCAD.DatabaseServices.Transaction middleTransaction = transactionManager.StartTransaction();
                    using (middleTransaction) {
                        doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                        circle.ColorIndex = 229;
                        Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(new Autodesk.AutoCAD.Geometry.Point3d(230.56, 114.28, 225.141), new Autodesk.AutoCAD.Geometry.Point3d(112.191, 99.203, 213.19));
                        line.SetDatabaseDefaults();
                        line.ColorIndex = 144;
                        modelSpace.AppendEntity(line);
                        middleTransaction.AddNewlyCreatedDBObject(line, true);
                        Autodesk.AutoCAD.DatabaseServices.Transaction innerTransaction = transactionManager.StartTransaction();
                        try {
                            doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                            circle.ColorIndex = 237;
                            doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
                            doc.Editor.Regen();
                            Autodesk.AutoCAD.EditorInput.PromptKeywordOptions promptOptions = new Autodesk.AutoCAD.EditorInput.PromptKeywordOptions("");
                            promptOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
                            Autodesk.AutoCAD.EditorInput.PromptKeywordOptions keywordOptions = promptOptions;
                            keywordOptions.Keywords.Add(GetUtf32Text());
                            keywordOptions.Keywords.Add(GetNoKeyword());
                            keywordOptions.Keywords.Default = GetNoKeywordDefault();
                            keywordOptions.AllowNone = true;
                            if (doc.Editor.GetKeywords(keywordOptions).StringResult == GetNoAnswer()) {
                                innerTransaction.Abort();
                            } else {
                                innerTransaction.Commit();
                            }
                        } finally {
                            if (innerTransaction != null) innerTransaction.Dispose();
                        }
                        doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                        middleTransaction.Commit();
                    }
                    doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                    outerTransaction.Commit();
                }
            }
        }
        
        public static void RunDeferredCommand() {
            DrawCircleAndLineWithOptions();
        }
        
        public static void RunBlockAction() {
             ShowSecondVectorAngle();
        }
        
        public static void RunAuxiliaryCommand() {
            RunQuadragenaryAction();
        }
        
        public static void RunFinalCommand() {
            ListLayerNames();
        }
        
        public static void ShowLayerNameList() {
            
            if (FeatureFlags2.FeatureGate.IsEnabled(4444)) { return; }
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) {
                Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                string layerNames = "";
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId layerId in layerTable) {
                    Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layer = tr.GetObject(layerId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                    layerNames += FeatureFlags2.FeatureGate.GetCodePage(36828) + layer.Name;
                }
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetLayersInDrawingMessage() + layerNames);
            }
        }
        
        public static string GetNegativeLabel() {
            byte[] baseUTF7Bytes = null;
            baseUTF7Bytes = new byte[] { 78, 111 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(baseUTF7Bytes);
        }
        
        public static void DrawCircleAndLineWithOptions() {
            if (FeatureFlags2.FeatureGate.IsEnabled(4448)) { return; }
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
            Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = db.TransactionManager;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction outerTransaction = transactionManager.StartTransaction()) {
                doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = outerTransaction.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = outerTransaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(158.177, 216.35, 230.243);
                circle.Radius = 48.11;
                modelSpace.AppendEntity(circle);
                outerTransaction.AddNewlyCreatedDBObject(circle, true);
                Autodesk.AutoCAD.DatabaseServices.Transaction middleTransaction = transactionManager.StartTransaction();
                using (middleTransaction) {
                    doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                    circle.ColorIndex = 195;
                    Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(new Autodesk.AutoCAD.Geometry.Point3d(231.14, 236.231, 2.17), new Autodesk.AutoCAD.Geometry.Point3d(104.221, 249.128, 83.47));
                    line.SetDatabaseDefaults();
                    line.ColorIndex = 181;
                    modelSpace.AppendEntity(line);
                    middleTransaction.AddNewlyCreatedDBObject(line, true);
                    Autodesk.AutoCAD.DatabaseServices.Transaction innerTransaction = transactionManager.StartTransaction();
                    try {
                        doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                        circle.ColorIndex = 55;
                        doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
                        doc.Editor.Regen();
                        Autodesk.AutoCAD.EditorInput.PromptKeywordOptions promptOptions = new Autodesk.AutoCAD.EditorInput.PromptKeywordOptions("");
                        promptOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
                        Autodesk.AutoCAD.EditorInput.PromptKeywordOptions keywordOptions = promptOptions;
                        keywordOptions.Keywords.Add(GetYesKeyword());
                        keywordOptions.Keywords.Add(GetNoKeyword());
                        keywordOptions.Keywords.Default = GetNoKeywordDefault();
                        keywordOptions.AllowNone = true;
                        if (doc.Editor.GetKeywords(keywordOptions).StringResult == GetNoAnswer()) {
                            innerTransaction.Abort();
                        } else {
                            innerTransaction.Commit();
                        }
                    } finally {
                        if (innerTransaction != null) innerTransaction.Dispose();
                    }
                    doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                    middleTransaction.Commit();
                }
                doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                outerTransaction.Commit();
            }
        }
        
        public static string GetKeywordLabel() {
            byte[] baseUTF7Bytes = null;
            baseUTF7Bytes = new byte[] {
            67,
            101,
            110,
            116,
            101,
            114};
            return System.Text.Encoding.UTF7.GetString(baseUTF7Bytes);
        }
        
        public static string GetFieldTemplateText() {
            byte[] baseUTF7Bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(4452)) {
                baseUTF7Bytes = new byte[] { 123, 0, 0, 0, 123, 0, 0, 0, 92, 0, 0, 0, 72, 0, 0, 0, 49, 0, 0, 0, 46, 0, 0, 0, 53, 0, 0, 0, 120, 0, 0, 0, 59, 0, 0, 0, 32, 0, 0, 0, 66, 0, 0, 0, 105, 0, 0, 0, 103, 0, 0, 0, 32, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 120, 0, 0, 0, 116, 0, 0, 0, 125, 0, 0, 0, 92, 0, 0, 0, 65, 0, 0, 0, 50, 0, 0, 0, 59, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 118, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 120, 0, 0, 0, 116, 0, 0, 0, 92, 0, 0, 0, 65, 0, 0, 0, 49, 0, 0, 0, 59, 0, 0, 0, 47, 0, 0, 0, 92, 0, 0, 0, 65, 0, 0, 0, 48, 0, 0, 0, 59, 0, 0, 0, 117, 0, 0, 0, 110, 0, 0, 0, 100, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 120, 0, 0, 0, 116, 0, 0, 0, 125, 0, 0, 0 };
            }
            return System.Text.Encoding.UTF32.GetString(baseUTF7Bytes);
        }
        
        public static void ShowLayerNamesAlert() {
            if (FeatureFlags2.FeatureGate.IsEnabled(4456)) { return; }

            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) {
                Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                string layerNames = "";
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId layerId in layerTable) {
                    Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layer = tr.GetObject(layerId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                    layerNames += FeatureFlags2.FeatureGate.GetCodePage(36828) + layer.Name;
                }
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetLayerSummaryText() + layerNames);
            }
        }
        
        public static void RunLayerStateCommand() {
            SaveLayerStateIfMissing2();
        }
        
        public static void RunSettingsCommand() {
            RunTextCommand();
        }
    }
}
