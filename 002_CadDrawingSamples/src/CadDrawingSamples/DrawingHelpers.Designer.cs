namespace CadDrawingSamples
{
    public static partial class DrawingHelpers
    {
        public static Autodesk.AutoCAD.Geometry.Point3d RelayPoint3d(Autodesk.AutoCAD.Geometry.Point3d a)
        {
            return ConvertPoint2(a);
        }
        public static void ShowSelectionCount2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15860))
            {
            }
            else
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet ss;
                Autodesk.AutoCAD.EditorInput.Editor ed =
                    Autodesk.AutoCAD.ApplicationServices.Core.Application
                      .DocumentManager.MdiActiveDocument.Editor;
                // Get implied PickFirst selection set
                Autodesk.AutoCAD.EditorInput.PromptSelectionResult psr = ed.SelectImplied();

                if (psr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    // This variable should contain our selection
                    ss = psr.Value;

                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog
                        (GetPickfirstCountPrefix() + ss.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoticeText());
                }

                // We then clear the pick-first selection by passing an empty set
                Autodesk.AutoCAD.DatabaseServices.ObjectId[] arIds = new Autodesk.AutoCAD.DatabaseServices.ObjectId[0];
                ed.SetImpliedSelection(arIds);

                // Ask the user to select entities
                psr = ed.GetSelection();

                if (psr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    // This variable should contain our selection
                    ss = psr.Value;

                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog
                        (GetUtf8Message() + ss.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectsSelectedText());
                }
            }
        }
        public static Autodesk.AutoCAD.Geometry.Point2d RelayPoint2d(Autodesk.AutoCAD.Geometry.Point2d a)
        {
            return ConvertPoint2d2(a);
        }

        public static void RunSampleZero()
        {
            PurgeAndEraseLayer();
        }
        public static string GetUtf32Text3()
        {
            byte[] bytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(15864)) {
            }else {
                bytes = new byte[] { 111, 0, 0, 0, 114, 0, 0, 0, 62, 0, 0, 0 };
            }
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static void RelayPointPairOne(Autodesk.AutoCAD.Geometry.Point2d a, Autodesk.AutoCAD.Geometry.Point2d b, double e)
        {
            ForwardRectangle(a, b, e);
        }

        public static void PurgeTempLayer()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15868))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable lyt = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    string lyr = GetTempLayerName();
                    if (lyt.Has(lyr))
                    {
                        Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection Ids = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                        Ids.Add(lyt[lyr]);
                        db.Purge(Ids);
                        if (Ids.Count > 0)
                        {
                            Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ltr = tr.GetObject(Ids[0], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                            try
                            {
                                ltr.Erase(true); //try erase
                                tr.Commit();
                            }
                            catch (System.Exception E)
                            {
                                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetErrorPrefix3() + E.Message);
                            }

                        }
                    }
                }
            }
        }
        public static void AddPointEntity3(Autodesk.AutoCAD.Geometry.Point3d a)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15872))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.DBPoint p = new Autodesk.AutoCAD.DatabaseServices.DBPoint(a);

                    p.SetDatabaseDefaults();
                    btr.AppendEntity(p);

                    tr.AddNewlyCreatedDBObject(p, true);

                    db.Pdmode = 150;
                    db.Pdsize = 111;
                    tr.Commit();
                }
            }
        }
        public static void AddAlignedDimension6()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15876)) {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.AlignedDimension da = new Autodesk.AutoCAD.DatabaseServices.AlignedDimension();

                    da.SetDatabaseDefaults();
                    da.XLine1Point = new Autodesk.AutoCAD.Geometry.Point3d(124.14, 193.219, 15.166);
                    da.XLine2Point = new Autodesk.AutoCAD.Geometry.Point3d(131.14, 219.98, 164.165);
                    da.DimLinePoint = new Autodesk.AutoCAD.Geometry.Point3d(238.136, 26.95, 14.178);
                    da.DimensionStyle = db.Dimstyle;
                    da.DimensionText = GetPlaceholderText();
                    btr.AppendEntity(da);

                    tr.AddNewlyCreatedDBObject(da, true);
                    tr.Commit();
                }
            }
       }
        public static void AddRectanglePolyline2(Autodesk.AutoCAD.Geometry.Point2d a, Autodesk.AutoCAD.Geometry.Point2d b, double e)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15880))
            {
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Polyline pl = new Autodesk.AutoCAD.DatabaseServices.Polyline();

                    pl.SetDatabaseDefaults();
                    pl.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(a.X - e, a.Y - e), 0, 0, 0);
                    pl.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(b.X + e, a.Y - e), 0, 0, 0);
                    pl.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(b.X + e, b.Y + e), 0, 0, 0);
                    pl.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(a.X - e, b.Y + e), 0, 0, 0);
                    pl.Closed = true;
                    btr.AppendEntity(pl);

                    tr.AddNewlyCreatedDBObject(pl, true);
                    tr.Commit();
                }
            }
        }
        public static void RunSampleOne()
        {
            RunPointModeSetup();
        }
        public static void RunSampleTwo()
        {
            RunEntityDemo();
        }
        public static string GetUtf8Message2()
        {
            byte[] bytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(15884)) {
            }else {
                bytes = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 105, 110, 32, 80, 105, 99, 107, 102, 105, 114, 115, 116, 32, 115, 101, 108, 101, 99, 116, 105, 111, 110, 58, 32, 50, 52 };
            }
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void RunSampleThree()
        {
            AddAlignedDimension6();
        }
        public static void RunSampleFour()
        {
            RunCircleSample();
        }
        public static void RunSampleFive()
        {
            RunThirdPass();
        }
        public static void RunSampleSix()
        {
            RunEleventhStep();
        }
        public static void RunSampleSeven()
        {
            RunExtentsSample();
        }
        public static void RelayPointPairTwo(Autodesk.AutoCAD.Geometry.Point2d a, Autodesk.AutoCAD.Geometry.Point2d b, double e)
        {
            AddRectanglePolyline3(a, b, e);
        }
        public static string GetTempLayerName()
        {
            byte[] bytes = new byte[] { 65, 66, 67 };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void AddHatchedShapes()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15888))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Arc circularArc = new Autodesk.AutoCAD.DatabaseServices.Arc(new Autodesk.AutoCAD.Geometry.Point3d(136.19, 156.118, 0.0), 155.98, 116.145, 29.141595);
                    circularArc.SetDatabaseDefaults();
                    btr.AppendEntity(circularArc);

                    tr.AddNewlyCreatedDBObject(circularArc, true);
                    Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(circularArc.StartPoint, circularArc.EndPoint);
                    line.SetDatabaseDefaults();
                    btr.AppendEntity(line);

                    tr.AddNewlyCreatedDBObject(line, true);
                    Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection _object = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    _object.Add(circularArc.ObjectId);
                    _object.Add(line.ObjectId);
                    Autodesk.AutoCAD.DatabaseServices.Hatch h = new Autodesk.AutoCAD.DatabaseServices.Hatch();
                    btr.AppendEntity(h);

                    tr.AddNewlyCreatedDBObject(h, true);
                    h.SetDatabaseDefaults();
                    h.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, GetAnsiCodePageText());
                    h.Associative = true;
                    h.AppendLoop(
                        Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, _object);
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(94.85, 206.108, 0.0);
                    circle.Radius = 172.14;
                    btr.AppendEntity(circle);

                    tr.AddNewlyCreatedDBObject(circle, true);
                    _object.Clear();
                    _object.Add(circle.ObjectId);
                    h.AppendLoop(
                        Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, _object);
                    h.EvaluateHatch(true);
                    tr.Commit();
                }
            }
        }
        public static void ClearAndReportSelection()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15892))
            {
            }
            else
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet ss;
                Autodesk.AutoCAD.EditorInput.Editor ed =
                    Autodesk.AutoCAD.ApplicationServices.Core.Application
                      .DocumentManager.MdiActiveDocument.Editor;
                // Get implied PickFirst selection set
                Autodesk.AutoCAD.EditorInput.PromptSelectionResult psr = ed.SelectImplied();

                if (psr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    // This variable should contain our selection
                    ss = psr.Value;

                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(
                        GetUtf8Prompt() + ss.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectCountMessageUtf32());
                }

                Autodesk.AutoCAD.DatabaseServices.ObjectId[] arIds = new Autodesk.AutoCAD.DatabaseServices.ObjectId[0];
                ed.SetImpliedSelection(arIds);

                // Ask the user to select entities
                psr = ed.GetSelection();

                if (psr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    // This variable should contain our selection
                    ss = psr.Value;

                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(
                        GetSelectedCountPrefixUtf8() + ss.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetCodePageText2());
                }
            }
        }
        public static string GetUtf7Message3()
        {
            byte[] bytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(15896)) {
            }else {
                bytes = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 49, 52, 56 };
            }
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static void RelayExtentsScale(Autodesk.AutoCAD.DatabaseServices.Extents3d a, double b)
        {
            ZoomToExtents(a, b);
        }
        public static string GetCodePageText()
        {
            byte[] bytes = new byte[]
            {
                77,
                0,
                84,
                0,
                69,
                0,
                88,
                0,
                84,
                0
            };
            return System.Text.Encoding.GetEncoding(
                FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(
                bytes);
        }
        public static void PurgeTempLayerAlt()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15900))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable lyt = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    string lyr = GetTempLayerName();
                    if (lyt.Has(lyr))
                    {
                        Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection Ids = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                        Ids.Add(lyt[lyr]);
                        db.Purge(Ids);
                        if (Ids.Count > 0)
                        {
                            Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ltr = tr.GetObject(Ids[0], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                            try
                            {
                                ltr.Erase(true); //try erase
                                tr.Commit();
                            }
                            catch (System.Exception E)
                            {
                                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(BuildTextEncodedC() + E.Message);
                            }

                        }
                    }
                }
            }
        }
        public static string GetUtf32Fragment()
        {
            byte[] bytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(15904)) {
            }else {
                bytes = new byte[] { 123, 0, 0, 0, 123, 0, 0, 0, 92, 0, 0, 0, 72, 0, 0, 0, 49, 0, 0, 0, 46, 0, 0, 0, 53, 0, 0, 0, 120, 0, 0, 0, 59, 0, 0, 0, 32, 0, 0, 0, 66, 0, 0, 0, 105, 0, 0, 0, 103, 0, 0, 0, 32, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 120, 0, 0, 0, 116, 0, 0, 0, 125, 0, 0, 0, 92, 0, 0, 0, 65, 0, 0, 0, 50, 0, 0, 0, 59, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 118, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 120, 0, 0, 0, 116, 0, 0, 0, 92, 0, 0, 0, 65, 0, 0, 0, 49, 0, 0, 0, 59, 0, 0, 0, 47, 0, 0, 0, 92, 0, 0, 0, 65, 0, 0, 0, 48, 0, 0, 0, 59, 0, 0, 0, 117, 0, 0, 0, 110, 0, 0, 0, 100, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 120, 0, 0, 0, 116, 0, 0, 0, 125, 0, 0, 0 };
            }
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static string GetTemplateFilePath()
        {
            byte[] bytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(15908)) {
            }else {
                bytes = new byte[] { 84, 101, 109, 112, 108, 97, 116, 101, 92, 97, 99, 97, 100, 46, 100, 119, 116 };
            }
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void RunSampleEight()
        {
            PurgeTempLayer();
        }
    }
}
