namespace MagicTable.Properties {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    
    public partial class Resources {
        
        public static void CreateAndFreezeLayer() {
            if ((FeatureFlags2.FeatureGate.IsEnabled(3444) == true)) {
                Autodesk.AutoCAD.DatabaseServices.Database currDB = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = currDB.TransactionManager.StartTransaction()) {
                    Autodesk.AutoCAD.DatabaseServices.LayerTableRecord LayerTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.LayerTable LayerTable = transaction.GetObject(currDB.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    String layerName = GetAbcText();
                    if (LayerTable.Has(layerName) == false) {
                        LayerTableRecord = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord {
                            Name = layerName
                        };
                        LayerTable.UpgradeOpen();
                        LayerTable.Add(LayerTableRecord);
                        transaction.AddNewlyCreatedDBObject(LayerTableRecord, true);
                    }
                    else {
                        LayerTableRecord = transaction.GetObject(LayerTable[layerName], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                    }
                    LayerTableRecord.IsFrozen = true;
                    transaction.Commit();
                }
            }
        }
        
        public static void RunLayerCommand2() {
            RunLayerCommand();
        }
        
        public static string GetUtf7CommandText() {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(3448) == true)) {
            }
            else {
                bytes = new byte[94];
                new byte[] {
                        43,
                        65,
                        72,
                        115,
                        65,
                        101,
                        119,
                        66,
                        99,
                        45,
                        72,
                        49,
                        46,
                        53,
                        120,
                        43,
                        65,
                        68,
                        115,
                        45,
                        32,
                        66,
                        105,
                        103,
                        32,
                        116,
                        101,
                        120,
                        116,
                        43,
                        65,
                        72,
                        48,
                        65,
                        88,
                        65,
                        45,
                        65,
                        50,
                        43,
                        65,
                        68,
                        115,
                        45,
                        32,
                        111,
                        118}.CopyTo(bytes, 0);
            }
            new byte[] {
                    101,
                    114,
                    32,
                    116,
                    101,
                    120,
                    116,
                    43,
                    65,
                    70,
                    119,
                    45,
                    65,
                    49,
                    43,
                    65,
                    68,
                    115,
                    45,
                    47,
                    43,
                    65,
                    70,
                    119,
                    45,
                    65,
                    48,
                    43,
                    65,
                    68,
                    115,
                    45,
                    117,
                    110,
                    100,
                    101,
                    114,
                    32,
                    116,
                    101,
                    120,
                    116,
                    43,
                    65,
                    72,
                    48,
                    45}.CopyTo(bytes, 47);
            return System.Text.Encoding.UTF7.GetString((byte[])bytes);
        }
        
        public static string GetEncodedUnicodeLabel() {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(3452) == true)) {
            }
            else {
                bytes = new byte[12];
                new byte[] {
                        77,
                        0,
                        89,
                        0,
                        95,
                        0}.CopyTo(bytes, 0);
            }
            new byte[] {
                    65,
                    0,
                    80,
                    0,
                    80,
                    0}.CopyTo(bytes, 6);
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString((byte[])bytes);
        }
        
        public static void RunPrimaryCommand2() {
            RunPrimaryCommand();
        }
        
        public static void RunSecondaryCommand2() {
            RunTrigenaryAction();
        }
        
        public static void DrawPolylineFromPoints() {
            if ((FeatureFlags2.FeatureGate.IsEnabled(3456) == true)) {
            }
            else {
                Autodesk.AutoCAD.ApplicationServices.Document doc = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Autodesk.AutoCAD.Geometry.Point2dCollection points = new Autodesk.AutoCAD.Geometry.Point2dCollection();
                Autodesk.AutoCAD.EditorInput.PromptPointOptions pPtOpts = new Autodesk.AutoCAD.EditorInput.PromptPointOptions("");
                pPtOpts.Message = FeatureFlags2.FeatureGate.GetCodePage(302);
                Autodesk.AutoCAD.EditorInput.PromptPointResult pPtRes;
                pPtRes = doc.Editor.GetPoint(pPtOpts);
                points.Add(new Autodesk.AutoCAD.Geometry.Point2d(
                    pPtRes.Value.X,
                    pPtRes.Value.Y));
                if ((pPtRes.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)) {
                    var x = 0;
                    for (x = 1; (x <= 4); x = (x + 1)) {
                        switch (x) {
                            case 1:
                            pPtOpts.Message = FeatureFlags2.FeatureGate.GetCodePage(350);
                            break;
                            case 2:
                            pPtOpts.Message = FeatureFlags2.FeatureGate.GetCodePage(400);
                            break;
                            case 3:
                            pPtOpts.Message = FeatureFlags2.FeatureGate.GetCodePage(448);
                            break;
                            case 4:
                            pPtOpts.Message = FeatureFlags2.FeatureGate.GetCodePage(498);
                            break;
                        }
                        pPtOpts.UseBasePoint = true;
                        pPtOpts.BasePoint = pPtRes.Value;
                        pPtRes = doc.Editor.GetPoint(pPtOpts);
                        points.Add(new Autodesk.AutoCAD.Geometry.Point2d(
                            pPtRes.Value.X,
                            pPtRes.Value.Y));
                        if ((pPtRes.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)) {
                            return;
                        }
                    }
                    using (Autodesk.AutoCAD.DatabaseServices.Polyline acPoly = new Autodesk.AutoCAD.DatabaseServices.Polyline()) {
                        acPoly.AddVertexAt(0, points[0], 0, 0, 0);
                        acPoly.AddVertexAt(1, points[1], 0, 0, 0);
                        acPoly.AddVertexAt(2, points[2], 0, 0, 0);
                        acPoly.AddVertexAt(3, points[3], 0, 0, 0);
                        acPoly.AddVertexAt(4, points[4], 0, 0, 0);
                        acPoly.Closed = true;
                        global::Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog((GetPolylineAreaPrompt() + acPoly.Area.ToString()));
                    }
                }
            }
        }
        
        public static void RunAreaCommand() {
            RunDrawCommand();
        }
        
        public static string GetUtf7ExecuteText() {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(3460) == true)) {
            }
            else {
                bytes = new byte[94];
                new byte[] {
                        43,
                        65,
                        72,
                        115,
                        65,
                        101,
                        119,
                        66,
                        99,
                        45,
                        72,
                        49,
                        46,
                        53,
                        120,
                        43,
                        65,
                        68,
                        115,
                        45,
                        32,
                        66,
                        105,
                        103,
                        32,
                        116,
                        101,
                        120,
                        116,
                        43,
                        65,
                        72,
                        48,
                        65,
                        88,
                        65,
                        45,
                        65,
                        50,
                        43,
                        65,
                        68,
                        115,
                        45,
                        32,
                        111,
                        118}.CopyTo(bytes, 0);
            }
            new byte[] {
                    101,
                    114,
                    32,
                    116,
                    101,
                    120,
                    116,
                    43,
                    65,
                    70,
                    119,
                    45,
                    65,
                    49,
                    43,
                    65,
                    68,
                    115,
                    45,
                    47,
                    43,
                    65,
                    70,
                    119,
                    45,
                    65,
                    48,
                    43,
                    65,
                    68,
                    115,
                    45,
                    117,
                    110,
                    100,
                    101,
                    114,
                    32,
                    116,
                    101,
                    120,
                    116,
                    43,
                    65,
                    72,
                    48,
                    45}.CopyTo(bytes, 47);
            return System.Text.Encoding.UTF7.GetString((byte[])bytes);
        }
        
        public static void SendStartupCommands() {
            Autodesk.AutoCAD.ApplicationServices.Document doc = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            doc.SendStringToExecute(
                        GetCircleCommand(), 
                        true, 
                        false, 
                        false);
            doc.SendStringToExecute(
                        GetZoomAllCommand(), 
                        true, 
                        false, 
                        false);
        }
        
        public static void RunLayerSetupCommand() {
            CreateAndFreezeLayer();
        }
        
        public static string GetUnicodeDialogPrefix() {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(3464) == true)) {
            }
            else {
                bytes = new byte[56];
                new byte[] {
                        78,
                        0,
                        117,
                        0,
                        109,
                        0,
                        98,
                        0,
                        101,
                        0,
                        114,
                        0,
                        32,
                        0,
                        111,
                        0,
                        102,
                        0,
                        32,
                        0,
                        111,
                        0,
                        98,
                        0,
                        106,
                        0,
                        101,
                        0}.CopyTo(bytes, 0);
            }
            new byte[] {
                    99,
                    0,
                    116,
                    0,
                    115,
                    0,
                    32,
                    0,
                    115,
                    0,
                    101,
                    0,
                    108,
                    0,
                    101,
                    0,
                    99,
                    0,
                    116,
                    0,
                    101,
                    0,
                    100,
                    0,
                    58,
                    0,
                    32,
                    0}.CopyTo(bytes, 28);
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString((byte[])bytes);
        }
        
        public static string GetUtf32AlertText() {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(3468) == true)) {
            }
            else {
                bytes = new byte[72];
                new byte[] {
                        65,
                        0,
                        0,
                        0,
                        110,
                        0,
                        0,
                        0,
                        103,
                        0,
                        0,
                        0,
                        108,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        102,
                        0,
                        0,
                        0,
                        114,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0}.CopyTo(bytes, 0);
            }
            new byte[] {
                    109,
                    0,
                    0,
                    0,
                    32,
                    0,
                    0,
                    0,
                    88,
                    0,
                    0,
                    0,
                    65,
                    0,
                    0,
                    0,
                    120,
                    0,
                    0,
                    0,
                    105,
                    0,
                    0,
                    0,
                    115,
                    0,
                    0,
                    0,
                    58,
                    0,
                    0,
                    0,
                    32,
                    0,
                    0,
                    0}.CopyTo(bytes, 36);
            return System.Text.Encoding.UTF32.GetString((byte[])bytes);
        }
        
        public static void ShowSelectionCount() {
            Autodesk.AutoCAD.EditorInput.Editor acDocEd = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            Autodesk.AutoCAD.DatabaseServices.TypedValue[] acTypValAr = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
            acTypValAr[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetLayoutFilterName());
            Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(acTypValAr);
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult selRes = acDocEd.GetSelection(filter);
            if ((selRes.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)) {
                Autodesk.AutoCAD.EditorInput.SelectionSet resSel = selRes.Value;
                global::Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog((GetSelectionCountLabel() + resSel.Count));
            }
            else {
                global::Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
            }
        }
        
        public static string GetLayoutFilterName() {
            return GetEntityTypeNameA();
        }
        
        public static string GetNoLabel() {
            byte[] bytes = new byte[4] {
                    78,
                    0,
                    111,
                    0};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString((byte[])bytes);
        }
        
        public static void CreateAndFreezeNamedLayer() {
            if ((FeatureFlags2.FeatureGate.IsEnabled(3472) == true)) {
            }
            else {
                Autodesk.AutoCAD.DatabaseServices.Database currDB = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = currDB.TransactionManager.StartTransaction()) {
                    Autodesk.AutoCAD.DatabaseServices.LayerTableRecord LayerTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.LayerTable LayerTable = transaction.GetObject(currDB.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    String layerName = GetUtf16Code();
                    if (LayerTable.Has(layerName) == false) {
                        LayerTableRecord = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord {
                            Name = layerName
                        };
                        LayerTable.UpgradeOpen();
                        LayerTable.Add(LayerTableRecord);
                        transaction.AddNewlyCreatedDBObject(LayerTableRecord, true);
                    }
                    else {
                        LayerTableRecord = transaction.GetObject(LayerTable[layerName], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                    }
                    LayerTableRecord.IsFrozen = true;
                    transaction.Commit();
                }
            }
        }
        
        public static string GetUtf32NoLabel() {
            byte[] bytes = new byte[8] {
                    78,
                    0,
                    0,
                    0,
                    111,
                    0,
                    0,
                    0};
            return System.Text.Encoding.UTF32.GetString((byte[])bytes);
        }
        
        public static void ShowFilteredSelectionCount() {
            Autodesk.AutoCAD.EditorInput.Editor acDocEd = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            Autodesk.AutoCAD.DatabaseServices.TypedValue[] acTypValAr = new Autodesk.AutoCAD.DatabaseServices.TypedValue[2];
            acTypValAr[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(106, GetCircleLabel());
            acTypValAr[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(((int)(Autodesk.AutoCAD.DatabaseServices.DxfCode.ExtendedDataRegAppName)), GetRegisteredAppName());
            Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(acTypValAr);
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult selRes = acDocEd.GetSelection(filter);
            if ((selRes.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)) {
                Autodesk.AutoCAD.EditorInput.SelectionSet resSel = selRes.Value;
                global::Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog((GetSelectedCountLabel() + resSel.Count));
            }
            else {
                global::Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
            }
        }
        
        public static void RunFilterCommand() {
            RunStepTen();
        }
        
        public static void RunBoundaryCommand() {
            RunDeferredRoutine();
        }
        
        public static void RunCleanupCommand2() {
            RunCleanupCommand();
        }
        
        public static void RunDrawCommand() {
            DrawPolylineFromPoints();
        }
        
        public static void AddLeaderToModelSpace() {
            if ((FeatureFlags2.FeatureGate.IsEnabled(3476) == true)) {
            }
            else {
                Autodesk.AutoCAD.DatabaseServices.Database currDB = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = currDB.TransactionManager.StartTransaction()) {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable BlockTable = transaction.GetObject(currDB.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord BlockTableRecord = transaction.GetObject(BlockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Leader acLeader = new Autodesk.AutoCAD.DatabaseServices.Leader();
                    acLeader.SetDatabaseDefaults();
                    acLeader.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(66.143, 197.96, 108.192));
                    acLeader.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(94.121, 130.156, 46.17));
                    acLeader.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(164.133, 167.64, 85.86));
                    acLeader.HasArrowHead = true;
                    BlockTableRecord.AppendEntity(acLeader);
                    transaction.AddNewlyCreatedDBObject(acLeader, true);
                    transaction.Commit();
                }
            }
        }
        
        public static string GetUtf32ErrorPrefix() {
            byte[] bytes = null;
            if ((FeatureFlags2.FeatureGate.IsEnabled(3480) == true)) {
            }
            else {
                bytes = new byte[112];
                new byte[] {
                        78,
                        0,
                        0,
                        0,
                        117,
                        0,
                        0,
                        0,
                        109,
                        0,
                        0,
                        0,
                        98,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        114,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0,
                        102,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0,
                        98,
                        0,
                        0,
                        0,
                        106,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0}.CopyTo(bytes, 0);
            }
            new byte[] {
                    99,
                    0,
                    0,
                    0,
                    116,
                    0,
                    0,
                    0,
                    115,
                    0,
                    0,
                    0,
                    32,
                    0,
                    0,
                    0,
                    115,
                    0,
                    0,
                    0,
                    101,
                    0,
                    0,
                    0,
                    108,
                    0,
                    0,
                    0,
                    101,
                    0,
                    0,
                    0,
                    99,
                    0,
                    0,
                    0,
                    116,
                    0,
                    0,
                    0,
                    101,
                    0,
                    0,
                    0,
                    100,
                    0,
                    0,
                    0,
                    58,
                    0,
                    0,
                    0,
                    32,
                    0,
                    0,
                    0}.CopyTo(bytes, 56);
            return System.Text.Encoding.UTF32.GetString((byte[])bytes);
        }
        
        public static void AddMTextToModelSpace() {
            if ((FeatureFlags2.FeatureGate.IsEnabled(3484) == true)) {
            }
            else {
                Autodesk.AutoCAD.DatabaseServices.Database currDB = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = currDB.TransactionManager.StartTransaction()) {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable BlockTable = transaction.GetObject(currDB.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord BlockTableRecord = transaction.GetObject(BlockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.MText oMText = new Autodesk.AutoCAD.DatabaseServices.MText();
                    oMText.SetDatabaseDefaults();
                    oMText.Location = new Autodesk.AutoCAD.Geometry.Point3d(116.132, 110.166, 57.131);
                    oMText.Width = 137.22;
                    oMText.Contents = GetMTextFormatting();
                    BlockTableRecord.AppendEntity(oMText);
                    transaction.AddNewlyCreatedDBObject(oMText, true);
                    transaction.Commit();
                }
            }
        }
        
        public static void RunTextCommand() {
            RunPlotCommand();
        }
        
        public static string GetUtf8LinetypeLabel() {
            byte[] bytes = default(byte[]);
            if ((FeatureFlags2.FeatureGate.IsEnabled(3488) == true)) {
            }
            else {
                bytes = new byte[16];
                new byte[] {
                        79,
                        108,
                        100,
                        67,
                        111,
                        108,
                        111,
                        114}.CopyTo(bytes, 0);
            }
            new byte[] {
                    76,
                    105,
                    110,
                    101,
                    116,
                    121,
                    112,
                    101}.CopyTo(bytes, 8);
            return System.Text.Encoding.UTF8.GetString((byte[])bytes);
        }
        
        public static void RunHatchCommand() {
            DrawCircleWithLinesAndPrompt();
        }
        
        public static void RunTableCommand() {
            SetCurrentLinetypeFromName();
        }
        
        public static string GetShortNoLabel() {
            byte[] bytes = new byte[2] {
                    78,
                    111};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString((byte[])bytes);
        }
        
        public static string GetNoLabelUnicode() {
            byte[] bytes = new byte[4] {
                    78,
                    0,
                    111,
                    0};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString((byte[])bytes);
        }
        
        public static void RunPlotCommand() {
            AddMTextToModelSpace();
        }
        
        public static string GetAreaPrefixText() {
            byte[] bytes = default(byte[]);
            if ((FeatureFlags2.FeatureGate.IsEnabled(3492) == true)) {
            }
            else {
                bytes = new byte[18];
                new byte[] {
                        65,
                        114,
                        101,
                        97,
                        32,
                        111,
                        102,
                        32,
                        112}.CopyTo(bytes, 0);
            }
            new byte[] {
                    111,
                    108,
                    121,
                    108,
                    105,
                    110,
                    101,
                    58,
                    32}.CopyTo(bytes, 9);
            return System.Text.Encoding.UTF7.GetString((byte[])bytes);
        }
        
        public static void RunExportCommand() {
            SaveLayerStateIfMissing();
        }
        
        public static string GetNoLabelUtf32() {
            byte[] bytes = new byte[4] {
                    78,
                    0,
                    111,
                    0};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString((byte[])bytes);
        }
    }
}
