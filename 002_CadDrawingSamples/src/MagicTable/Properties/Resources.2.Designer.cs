namespace MagicTable.Properties {
    
    
    public partial class Resources {

        public static void FreezeNamedLayer() {
            if (!FeatureFlags2.FeatureGate.IsEnabled(3648)) {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) //Starte transaction
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable lt = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    
                    Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ltr;

                    //Check to see if layer exists. If not, create it.
                    string layerName = GetAbcLabel();
                    if (!lt.Has(layerName))
                    {
                        ltr = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                        ltr.Name = layerName;
                        
                        lt.UpgradeOpen();
                        lt.Add(ltr);
                        tr.AddNewlyCreatedDBObject(ltr, true);
                    }
                    else
                    {
                        ltr = tr.GetObject(lt[layerName], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                    }

                    //Freeze laire
                    ltr.IsFrozen = true;

                    //Commit changes
                    tr.Commit();
                }
            }
        }
        
        public static string GetCodePageKeywordA() {
            byte[] data = new byte[] {
                89,
                0,
                101,
                0,
                115,
                0};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(data);
        }
        
        public static void RunPrimaryAction() {
            AddScaledPolyline();
        }
        
        public static string GetUtf7Label() {
            byte[] data = new byte[] {
                102,
                115,
                77,
                97,
                110,
                117,
                97,
                108};
            return System.Text.Encoding.UTF7.GetString(data);
        }

        public static void RunSecondaryAction() {
            RunLayerSetupCommand();
        }
        
        public static string GetUtf32Label() {
            byte[] data = new byte[] {
                89,
                0,
                0,
                0,
                101,
                0,
                0,
                0,
                115,
                0,
                0,
                0};
            return System.Text.Encoding.UTF32.GetString(data);
        }
        
        public static void DrawOffsetPolyline() {
            if (FeatureFlags2.FeatureGate.IsEnabled(3656)) {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) //Starte transaction
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    Autodesk.AutoCAD.DatabaseServices.Polyline pline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    pline.SetDatabaseDefaults();
                    pline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(160.144, 17.33), 2.238, 248.76, 113.98);
                    pline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(49.114, 51.234), 116.211, 204.219, 116.193);
                    pline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(136.139, 64.36), 192.162, 153.75, 63.83);
                    pline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(192.165, 205.4), 5.183, 177.213, 106.64);
                    pline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(231.238, 24.243), 117.37, 134.234, 50.237);
                    pline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(133.9, 133.224), 222.47, 87.178, 39.35);
                    btr.AppendEntity(pline);
                    tr.AddNewlyCreatedDBObject(pline, true);

                    Autodesk.AutoCAD.DatabaseServices.DBObjectCollection objSet = pline.GetOffsetCurves(105.201);
                    foreach (Autodesk.AutoCAD.DatabaseServices.Entity dbo in objSet)
                    {
                        btr.AppendEntity(dbo);
                        tr.AddNewlyCreatedDBObject(dbo, true);
                    }
                    tr.Commit();
                }
            }
        }

        public static string BuildSelectionMessagePrefix() {
            byte[] data = new byte[] {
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
            return System.Text.Encoding.UTF7.GetString(data);
        }
        
        public static void RunTertiaryAction() {
            ShowFirstVectorAngle();
        }
        
        public static string GetUtf32Token() {
            byte[] data = new byte[] {
                78,
                0,
                0,
                0,
                111,
                0,
                0,
                0};
            return System.Text.Encoding.UTF32.GetString(data);
        }
        
        public static string GetRegisteredAppName() {
            byte[] data = new byte[] {
                77,
                89,
                95,
                65,
                80,
                80};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(data);
        }
        
        public static void RunQuaternaryAction() {
            RunStepSix();
        }
        
        public static string GetUtf16Code() {
            byte[] data = new byte[] {
                65,
                0,
                66,
                0,
                67,
                0};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(data);
        }
        
        public static string GetUtf16PromptA() {
            byte[] data = new byte[] {
                65,
                0,
                110,
                0,
                103,
                0,
                108,
                0,
                101,
                0,
                32,
                0,
                102,
                0,
                114,
                0,
                111,
                0,
                109,
                0,
                32,
                0,
                88,
                0,
                65,
                0,
                120,
                0,
                105,
                0,
                115,
                0,
                58,
                0,
                32,
                0};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(data);
        }

        public static void RunQuinaryAction() {
            SetCurrentLinetypeIfExists();
        }

        public static void RunSenaryAction() {
            ShowFilteredSelectionCount();
        }

        public static void RunSeptenaryAction() {
            AddLeaderToModelSpace();
        }

        public static void RunOctonaryAction() {
            AddCircleAndLineWithKeywords();
        }
        
        public static void DrawScaledClosedPolyline() {
            if (!FeatureFlags2.FeatureGate.IsEnabled(3668)) {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) //Starte transaction
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    Autodesk.AutoCAD.DatabaseServices.Polyline pline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    pline.SetDatabaseDefaults();
                    pline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(174.125, 105.92), 61.81, 233.8, 31.86);
                    pline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(134.9, 237.77), 38.255, 6.118, 203.177);
                    pline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(89.133, 246.99), 125.219, 234.222, 162.241);
                    pline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(219.152, 155.49), 17.109, 203.16, 92.213);
                    pline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(8.227, 6.27), 76.1, 67.188, 243.118);
                    pline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(204.36, 228.102), 218.212, 14.101, 64.18);
                    pline.Closed = true;
                    pline.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(214.2, new Autodesk.AutoCAD.Geometry.Point3d(127.86, 177.244, 239.152)));
                    btr.AppendEntity(pline);
                    tr.AddNewlyCreatedDBObject(pline, true);
                    tr.Commit();
                }
            }
        }
        
        public static string GetUtf16PromptB() {
            byte[] data = new byte[] {
                65,
                0,
                114,
                0,
                101,
                0,
                97,
                0,
                32,
                0,
                111,
                0,
                102,
                0,
                32,
                0,
                112,
                0,
                111,
                0,
                108,
                0,
                121,
                0,
                108,
                0,
                105,
                0,
                110,
                0,
                101,
                0,
                58,
                0,
                32,
                0};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(data);
        }
        
        public static string GetLinetypeNameA() {
            byte[] data = new byte[] {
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
                101};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(data);
        }

        public static void SetCurrentLinetypeDefault() {
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) //Starte transaction
            {
                //access linetype table
                Autodesk.AutoCAD.DatabaseServices.LinetypeTable lt = tr.GetObject(db.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LinetypeTable;
                string ltName = GetLinetypeNameA();
                
                if (lt.Has(ltName))
                {
                    db.Celtype = lt[ltName];

                    //Commit changes
                    tr.Commit();
                }
            }
        }
        
        public static void CountSelectedByFilter() {
            Autodesk.AutoCAD.EditorInput.Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

            Autodesk.AutoCAD.DatabaseServices.TypedValue[] filterList = new Autodesk.AutoCAD.DatabaseServices.TypedValue[] {
                new Autodesk.AutoCAD.DatabaseServices.TypedValue(0,GetFilterText()),
            };
            Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterList);

            Autodesk.AutoCAD.EditorInput.PromptSelectionResult psr = ed.GetSelection(filter);

            if (psr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet ss = psr.Value;
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionCountText() + ss.Count);
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
            }
        }
        
        public static string GetFilterText() {
            return GetEntityTypeNameA();
        }
        
        public static string GetEntityTypeNameA() {
            byte[] data = new byte[] {
                67,
                73,
                82,
                67,
                76,
                69};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(data);
        }
        
        public static void DrawCircleAndLineWithKeywords() {
            if (FeatureFlags2.FeatureGate.IsEnabled(3680)) {
                Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
                Autodesk.AutoCAD.DatabaseServices.TransactionManager tm = db.TransactionManager;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = tm.StartTransaction())
                {
                    doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + tm.NumberOfActiveTransactions.ToString());

                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(30.107, 200.236, 129.181);
                    circle.Radius = 96.101;
                    btr.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);

                    using (Autodesk.AutoCAD.DatabaseServices.Transaction tr2 = tm.StartTransaction())
                    {
                        doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + tm.NumberOfActiveTransactions.ToString());
                        circle.ColorIndex = 209;

                        Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(new Autodesk.AutoCAD.Geometry.Point3d(193.236, 49.245, 195.83), new Autodesk.AutoCAD.Geometry.Point3d(126.145, 98.11, 131.139));
                        line.SetDatabaseDefaults();
                        line.ColorIndex = 54;
                        btr.AppendEntity(line);
                        tr2.AddNewlyCreatedDBObject(line, true);

                        using (Autodesk.AutoCAD.DatabaseServices.Transaction tr3 = tm.StartTransaction())
                        {
                            doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + tm.NumberOfActiveTransactions.ToString());
                            circle.ColorIndex = 222;
                            doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
                            doc.Editor.Regen();

                            Autodesk.AutoCAD.EditorInput.PromptKeywordOptions pko = new Autodesk.AutoCAD.EditorInput.PromptKeywordOptions("");
                            pko.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
                            pko.Keywords.Add(GetKeywordOption1());
                            pko.Keywords.Add(GetNoKeywordWide());
                            pko.Keywords.Default = GetNoKeywordDefault();
                            pko.AllowNone = true;

                            if (doc.Editor.GetKeywords(pko).StringResult == GetNoTextEncoded())
                            {
                                tr3.Abort();
                            }
                            else
                            {
                                tr3.Commit();
                            }
                        }

                        doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + tm.NumberOfActiveTransactions.ToString());
                        tr2.Commit();
                    }

                    doc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + tm.NumberOfActiveTransactions.ToString());
                    tr.Commit();
                }
            }
        }

        public static void RunNonaryAction() {
            CountSelectedEntities();
        }

        public static void RunDenaryAction() {
            RenameLayerStateIfAbsent();
        }

        public static void ShowLayerNames() {
            if (FeatureFlags2.FeatureGate.IsEnabled(3684)) {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) //Starte transaction
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable lt = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    string layers = "";

                    foreach(Autodesk.AutoCAD.DatabaseServices.ObjectId layer in lt)
                    {
                        Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ltr = tr.GetObject(layer, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                        layers += FeatureFlags2.FeatureGate.GetCodePage(36828) + ltr.Name; 
                    }
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetLayersInDrawingMessageWide() + layers);
                }}
        }

        public static void RunUndenaryAction() {
            DrawSampleGeometry();
        }

        public static void RunDuodenaryAction() {
            DrawSecondSampleGeometry();
        }

        public static void RunTredenaryAction() {
            DrawOffsetPolyline();
        }
        
        public static string GetLinetypeNameB() {
            byte[] data = new byte[] {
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
                101};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(data);
        }
        
        public static void SetCurrentLinetypeFromName() {
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) //Starte transaction
            {
                //access linetype table
                Autodesk.AutoCAD.DatabaseServices.LinetypeTable lt = tr.GetObject(db.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LinetypeTable;
                string ltName = GetLinetypeNameB();
                
                if (lt.Has(ltName))
                {
                    db.Celtype = lt[ltName];

                    //Commit changes
                    tr.Commit();
                }
            }
        }
        
        public static void RunQuattuordenaryAction() {
            CreateFrozenLayer();
        }

        public static void RunQuindenaryAction() {
            CreateAndFreezeLayer();
        }

        public static void RunSexdenaryAction() {
            SaveLayerStateIfAbsent();
        }

        public static void RunSeptendenaryAction() {
            DrawPolylineFromPoints();
        }

        public static void RunOctodenaryAction() {
            AddMTextAnnotation();
        }

        public static void RunNovendenaryAction() {
            SetCurrentLinetypeDefault();
        }

        public static void RunVigenaryAction() {
            DrawCircleAndLineWithKeywords();
        }

        public static void RelayToSexdenaryAction() {
            RunSexdenaryAction();
        }
        
        public static void RunDuovigenaryAction() {
            RunPolylineSample();
        }
        
        public static void RunUnvigenaryAction() {
            SendTwoCommands();
        }

        public static void SendTwoCommands() {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            
            doc.SendStringToExecute(GetCircleCommand(), true, false, false);
            
            doc.SendStringToExecute(GetZoomCommand(), true, false, false);
        }

        public static string GetKeywordOption1() {
            byte[] data = new byte[] {
                89,
                0,
                101,
                0,
                115,
                0};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(data);
        }

        public static void CountXDataSelection() {
            Autodesk.AutoCAD.EditorInput.Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            
            Autodesk.AutoCAD.DatabaseServices.TypedValue[] filterList = new Autodesk.AutoCAD.DatabaseServices.TypedValue[] {
                new Autodesk.AutoCAD.DatabaseServices.TypedValue(0,GetXDataFilterValue()),
                new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.DatabaseServices.DxfCode.ExtendedDataRegAppName,GetAppNameKey()),
            };
            Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterList);

            Autodesk.AutoCAD.EditorInput.PromptSelectionResult psr = ed.GetSelection(filter);

            if (psr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet ss = psr.Value;
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectCountPrompt() + ss.Count);
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
            }
        }

        public static string GetXDataFilterValue() {
            return GetEntityTypeNameA();
        }

        public static void RunTrigenaryAction() {
            DrawSecondCircleAndLineWithKeywordPrompt();
        }

        public static void RunQuadragenaryAction() {
            AddMTextToModelSpace();
        }
    }
}
