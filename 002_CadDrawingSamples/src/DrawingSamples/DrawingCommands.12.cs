/*
 * Drawing samples for the active AutoCAD document. Most of them open a transaction on the active
 * database, fetch model space for write, and build an entity such as a polyline, MText, circle,
 * dimension or leader. They then append it, register it with the transaction and commit. Their
 * text comes from small helpers that turn fixed byte arrays into strings through UTF-8, UTF-32 or
 * a code page looked up through FeatureFlags2.FeatureGate.GetCodePage. Many methods first ask
 * FeatureFlags2.FeatureGate.IsEnabled about a numeric key: some return early when it is enabled,
 * others work only when it is enabled, so check the direction per method. The RunSample methods
 * only forward to another sample; the remaining members send command strings, filter a user
 * selection, save a layer state or delete a registry subtree.
 */
using System.Web.Services;
using Acdbmgd = Autodesk.AutoCAD.DatabaseServices;
using accoremgd = Autodesk.AutoCAD.EditorInput;
using Acgi = Autodesk.AutoCAD.GraphicsInterface;
using Acmgd = Autodesk.AutoCAD.ApplicationServices.Core;

namespace DrawingSamples
{
    public partial class DrawingCommands
    {

        /// <summary>
        /// Builds a closed six-vertex lightweight polyline with per-segment bulges and widths,
        /// scales it about a fixed base point and adds it to model space.
        /// </summary>
        public static void DrawClosedPolyline()//DRAW POLYLINE
        {
            // Inverted gate: the polyline is drawn only while key 30948 is reported as disabled.
            if (FeatureFlags2.FeatureGate.IsEnabled(30948))
                return;

            Acdbmgd.Database db = Acmgd.Application.DocumentManager.MdiActiveDocument
                                        .Database;

            // Objects opened through tr are valid only inside this using block; disposing it
            // without Commit discards every change made here.
            using (Acdbmgd.Transaction tr = db.TransactionManager
                                              .StartTransaction())
            {
                Acdbmgd.BlockTable bt;

                // The block table is only read, to look up the model-space id; model space itself
                // is opened for write because entities are appended to it.
                bt = tr.GetObject(db.BlockTableId,
                                  Acdbmgd.OpenMode.ForRead) as Acdbmgd.BlockTable;

                Acdbmgd.BlockTableRecord btr;

                btr = tr.GetObject(bt[Acdbmgd.BlockTableRecord.ModelSpace],
                                   Acdbmgd.OpenMode.ForWrite) as Acdbmgd.BlockTableRecord;

                Acdbmgd.Polyline plLine = new Acdbmgd.Polyline ();

                // Called before any geometry is set, so the entity starts from the database's
                // current layer, color and linetype.
                plLine.SetDatabaseDefaults();

                // After the point come the bulge, start width and end width of the segment leaving
                // this vertex. Bulge is tan(included angle / 4): 0 is straight, 1 a semicircle,
                // and 151.69 gives an arc of about 358.5 degrees.
                plLine.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(139.19, 213.41), 151.69, 141.18, 97.217);

                // Each index equals the current vertex count, so the vertices are appended in
                // order.
                plLine.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(23.153, 235.213), 171.209, 102.117, 183.166);

                plLine.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(181.201, 190.237), 105.38, 118.34, 196.22);

                plLine.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(199.17, 187.73), 227.113, 110.227, 69.189);

                plLine.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(1.153, 74.99), 50.217, 240.155, 18.19);

                plLine.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(192.94, 12.106), 170.22, 103.63, 63.22);

                // Closing adds a segment from vertex 5 back to vertex 0, which uses vertex 5's
                // bulge and widths.
                plLine.Closed = true;

                // Uniform scaling maps each point p to base + 50.232·(p − base). For example, x
                // 139.19 becomes 209.218 + 50.232·(139.19 − 209.218) ≈ −3308.4.
                plLine.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(50.232, new Autodesk.AutoCAD.Geometry.Point3d(209.218, 27.99, 237.245)));
                
                

                // AppendEntity makes the polyline resident and gives it an ObjectId;
                // AddNewlyCreatedDBObject must follow so the transaction owns it and closes it on
                // commit or abort.
                btr.AppendEntity(plLine);

                tr.AddNewlyCreatedDBObject(plLine, true);

                tr.Commit();
            }
        }

        /// <summary>
        /// Adds one MText at a fixed location with text from GetMTextSampleContents; it runs only
        /// when key 30952 is enabled.
        /// </summary>
        public static void AddTextBlock()//DRAW MULTIPLE LINES. MTEXT
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30952))
            {
                Acdbmgd.Database db = Acmgd.Application.DocumentManager.MdiActiveDocument
                                            .Database;

                using (Acdbmgd.Transaction tr = db.TransactionManager
                                                  .StartTransaction())
                {
                    Acdbmgd.BlockTable bt;

                    bt = tr.GetObject(db.BlockTableId,
                                      Acdbmgd.OpenMode.ForRead) as Acdbmgd.BlockTable;

                    Acdbmgd.BlockTableRecord btr;

                    btr = tr.GetObject(bt[Acdbmgd.BlockTableRecord.ModelSpace],
                                       Acdbmgd.OpenMode.ForWrite) as Acdbmgd.BlockTableRecord;

                    Acdbmgd.MText mtText = new Acdbmgd.MText();

                    mtText.SetDatabaseDefaults();

                    mtText.Location = new Autodesk.AutoCAD.Geometry.Point3d(168.216, 178.245, 48.96);

                    // Width is the wrap width: lines longer than 229.246 units break onto new
                    // lines, and 0 would turn wrapping off.
                    mtText.Width = 229.246;

                    // Contents is parsed for MText format codes, so backslashes and braces in the
                    // returned string act as formatting rather than literal text.
                    mtText.Contents = GetMTextSampleContents();

                    btr.AppendEntity(mtText);

                    tr.AddNewlyCreatedDBObject(mtText, true);



                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Makes sure a layer named by BuildEncodedTextF exists, then draws a unit circle at
        /// (2,2,0) on it; it runs only when key 30956 is enabled.
        /// </summary>
        public static void AddLayerAndCircle()//DRAW CIRCLE ON NEW LAYER
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30956))
            {
                Acdbmgd.Database db = Acmgd.Application.DocumentManager.MdiActiveDocument
                                            .Database;

                using (Acdbmgd.Transaction tr = db.TransactionManager
                                                  .StartTransaction())
                {
                    Acdbmgd.LayerTable lt;

                    lt = tr.GetObject(db.LayerTableId,
                                      Acdbmgd.OpenMode.ForRead) as Acdbmgd.LayerTable;
                    string layerName;

                    layerName = BuildEncodedTextF();

                    // LayerTable.Add throws on a duplicate name, so this check lets repeated runs
                    // reuse the existing layer.
                    if (!lt.Has(layerName))
                    {
                        Acdbmgd.LayerTableRecord ltr = new Acdbmgd.LayerTableRecord();

                        ltr.Name = layerName;

                        // The table is switched from read to write only when a record is actually
                        // added; when the layer already exists, the table stays read-only.
                        lt.UpgradeOpen();

                        lt.Add(ltr);

                        tr.AddNewlyCreatedDBObject(ltr, true);
                    }

                    Acdbmgd.BlockTable bt;

                    bt = tr.GetObject(db.BlockTableId,
                                      Acdbmgd.OpenMode.ForRead) as Acdbmgd.BlockTable;

                    Acdbmgd.BlockTableRecord btr;

                    btr = tr.GetObject(bt[Acdbmgd.BlockTableRecord.ModelSpace],
                                       Acdbmgd.OpenMode.ForWrite) as Acdbmgd.BlockTableRecord;

                    Acdbmgd.Circle c = new Acdbmgd.Circle();

                    c.SetDatabaseDefaults();

                    c.Center = new Autodesk.AutoCAD.Geometry.Point3d(2, 2, 0);

                    c.Radius = 1;

                    // Layer is assigned by name, so the layer must already exist in this database;
                    // the block above guarantees that within the same transaction.
                    c.Layer = layerName;

                    btr.AppendEntity(c);

                    tr.AddNewlyCreatedDBObject(c, true);

                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Returns null while key 30960 is enabled. Otherwise it decodes 24 bytes as UTF-32, four
        /// bytes per character, giving six characters.
        /// </summary>
        public static string GetUtf32Text()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30960))
                return null;

            byte[] bytes = new byte[24] { 0x43, 0, 0, 0, 0x65, 0, 0, 0, 0x6e, 0, 0, 0, 0x74, 0, 0, 0, 0x65, 0, 0, 0, 0x72, 0, 0, 0 };

            return System.Text.Encoding.UTF32.GetString(bytes);
        }


        /// <summary>
        /// The RunSample methods hold no logic and only forward. Chains such as RunSampleOne →
        /// RunSelectCountSample → SelectEntitiesAndShowCount, or RunSampleTen → RunSampleFour →
        /// DrawHatchedArc, add levels of indirection.
        /// </summary>
        public static void RunSampleOne()
        {
            RunSelectCountSample();
        }

        public static void RunSampleTwo()
        {
            AddRotatedDimension3();
        }

        /// <summary>
        /// Adds a linear dimension measured along a rotated direction between two extension-line
        /// origins; it runs only when key 30964 is enabled.
        /// </summary>
        public static void AddRotatedDimension2()// DIM ROTATED
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30964))
            {
                Acdbmgd.Database db = Acmgd.Application.DocumentManager.MdiActiveDocument
                                            .Database;

                using (Acdbmgd.Transaction tr = db.TransactionManager
                                                  .StartTransaction())
                {
                    Acdbmgd.BlockTable bt;

                    bt = tr.GetObject(db.BlockTableId,
                                      Acdbmgd.OpenMode.ForRead) as Acdbmgd.BlockTable;

                    Acdbmgd.BlockTableRecord btr;

                    btr = tr.GetObject(bt[Acdbmgd.BlockTableRecord.ModelSpace],
                                       Acdbmgd.OpenMode.ForWrite) as Acdbmgd.BlockTableRecord;

                    Acdbmgd.RotatedDimension rdimRot = new Acdbmgd.RotatedDimension();

                    rdimRot.SetDatabaseDefaults();



                    rdimRot.XLine1Point = new Autodesk.AutoCAD.Geometry.Point3d(0, 0, 0);

                    rdimRot.XLine2Point = new Autodesk.AutoCAD.Geometry.Point3d(6, 3, 0);



                    // Rotation is in radians, so 0.7070 is about 40.5 degrees. The measured value
                    // is the projection of (6,3,0) − (0,0,0) on that direction: 6·0.760 + 3·0.650
                    // ≈ 6.51.
                    rdimRot.Rotation = 0.7070;

                    // This point only has to lie on the dimension line, which passes through it at
                    // the rotation angle.
                    rdimRot.DimLinePoint = new Autodesk.AutoCAD.Geometry.Point3d(0, 5, 0);



                    // db.Dimstyle is the current dimension style's id, so text height, arrows and
                    // precision follow the drawing's active style.
                    rdimRot.DimensionStyle = db.Dimstyle;



                    btr.AppendEntity(rdimRot);

                    tr.AddNewlyCreatedDBObject(rdimRot, true);

                    tr.Commit();

                }
            }
        }

        /// <summary>
        /// Same layer-then-circle pattern as AddLayerAndCircle, with the name from
        /// GetCenterKeyName; it is skipped while key 30968 is enabled.
        /// </summary>
        public static void AddLayeredCircle() //Circle on another layer
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30968))
                return;

            Acdbmgd.Database db = Acmgd.Application.DocumentManager.MdiActiveDocument.Database;
            
            using (Acdbmgd.Transaction tr = db.TransactionManager.StartTransaction())
            {
                Acdbmgd.LayerTable lt = tr.GetObject(db.LayerTableId, Acdbmgd.OpenMode.ForRead) as Acdbmgd.LayerTable;

                string layerName = GetCenterKeyName();
                
                if (!lt.Has(layerName))
                {
                    Acdbmgd.LayerTableRecord ltr = new Acdbmgd.LayerTableRecord();
                    ltr.Name = layerName;

                    lt.UpgradeOpen();
                    
                    lt.Add(ltr);
                    tr.AddNewlyCreatedDBObject(ltr, true);
                }

                Acdbmgd.BlockTable bt = tr.GetObject(db.BlockTableId, Acdbmgd.OpenMode.ForRead) as Acdbmgd.BlockTable;
                Acdbmgd.BlockTableRecord btr = tr.GetObject(bt[Acdbmgd.BlockTableRecord.ModelSpace], Acdbmgd.OpenMode.ForWrite) as Acdbmgd.BlockTableRecord;

                Acdbmgd.Circle c = new Acdbmgd.Circle();
                c.SetDatabaseDefaults();

                // With the default normal (0,0,1), the circle lies in the plane z = 84.116.
                c.Center = new Autodesk.AutoCAD.Geometry.Point3d(18.67, 217.117, 84.116);
                c.Radius = 170.18;
                c.Layer = layerName;

                btr.AppendEntity(c);
                tr.AddNewlyCreatedDBObject(c, true);

                tr.Commit();
            }
        }

        public static void RunSampleThree()
        {
            DrawCirclesWithCopies2();
        }

        /// <summary>
        /// Returns null while key 30972 is enabled. Otherwise the bytes go through the encoding for
        /// the code page that GetCodePage returns for 52, so the result depends on that mapping.
        /// </summary>
        public static string GetCodePageText1()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30972))
                return null;

            byte[] bytes = new byte[48] { 0x2e, 0, 0x5f, 0, 0x63, 0, 0x69, 0, 0x72, 0, 0x63, 0, 0x6c, 0, 0x65, 0, 0x20, 0, 0x32, 0, 0x33, 0, 0x30, 0, 0x2c, 0, 0x35, 0, 0x37, 0, 0x2c, 0, 0x31, 0, 0x36, 0, 0x33, 0, 0x20, 0, 0x31, 0, 0x39, 0, 0x30, 0, 0x20, 0 };

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Decodes six single-byte values as UTF-8, giving six characters; GetUtf8Text2 holds the
        /// same bytes.
        /// </summary>
        public static string GetUtf8Text3()
        {
            byte[] bytes = new byte[6] { 0x43, 0x65, 0x6e, 0x74, 0x65, 0x72 };

            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Queues two command strings on the active document. SendStringToExecute runs them
        /// asynchronously after the current command ends, in the order queued, with the document
        /// activated and echo off.
        /// </summary>
        public static void SendDocumentCommands()// Send string to execute
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Acmgd.Application.DocumentManager.MdiActiveDocument;

            doc.SendStringToExecute(GetEncodedTextI(), true, false, false);

            doc.SendStringToExecute(GetZoomAllCommand(), true, false, false);
        }

        public static void RunSampleFour()
        {
            DrawHatchedArc();
        }

        public static void RunSampleFive()
        {
            AddMTextNote();
        }

        public static void RunSampleSix()
        {
            DrawClosedPolyline2();
        }

        public static void RunSelectCountSample()
        {
            SelectEntitiesAndShowCount();
        }

        public static void RunSampleEight()
        {
            RunArcLineSample();
        }

        /// <summary>
        /// Returns null while key 30976 is enabled; otherwise it decodes 12 bytes with the code
        /// page that GetCodePage returns for 170.
        /// </summary>
        public static string GetCodePageText2()// ZOOM ALL
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30976))
                return null;

            byte[] bytes = new byte[12] { 0x2e, 0x5f, 0x7a, 0x6f, 0x6f, 0x6d, 0x20, 0x5f, 0x61, 0x6c, 0x6c, 0x20 };

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunSampleNine()
        {
            DrawScaledPolyline5();
        }

        public static void RunSampleTen()
        {
            RunSampleFour();
        }

        public static void RunSampleEleven()
        {
            AddTextBlock();
        }

        public static void RunSampleTwelve()
        {
            InvokeSeventhSample();
        }

        /// <summary>
        /// Adds an MText and a three-vertex leader with an arrowhead, then attaches the text to the
        /// leader; it is skipped while key 30980 is enabled.
        /// </summary>
        public static void AddMTextWithLeader()//DRAW TEXT. MULTILINE. LEADER.
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30980))
                return;

            Acdbmgd.Database db = Acmgd.Application.DocumentManager.MdiActiveDocument.Database;

            using (Acdbmgd.Transaction tr = db.TransactionManager.StartTransaction())
            {
                
                Acdbmgd.BlockTable bt = tr.GetObject(db.BlockTableId, Acdbmgd.OpenMode.ForRead) as Acdbmgd.BlockTable;
                Acdbmgd.BlockTableRecord btr = tr.GetObject(bt[Acdbmgd.BlockTableRecord.ModelSpace], Acdbmgd.OpenMode.ForWrite) as Acdbmgd.BlockTableRecord;


                Acdbmgd.MText mtext = new Acdbmgd.MText();

                mtext.SetDatabaseDefaults();

                // GetGreetingText returns null while its own key 30996 is enabled, so these
                // contents depend on a second flag.
                mtext.Contents = GetGreetingText();

                mtext.Location = new Autodesk.AutoCAD.Geometry.Point3d(186.237, 139.88, 32.14);

                mtext.Width = 68.92; 
                
                

                btr.AppendEntity(mtext);

                tr.AddNewlyCreatedDBObject(mtext, true);

                Acdbmgd.Leader ldr = new Acdbmgd.Leader();

                ldr.SetDatabaseDefaults();

                ldr.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(58.102, 107.12, 189.145));

                ldr.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(11.104, 49.18, 37.168));

                ldr.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(211.61, 234.231, 38.116));

                ldr.HasArrowHead = true;

                btr.AppendEntity(ldr);

                tr.AddNewlyCreatedDBObject(ldr, true);

                // Annotation needs the MText's ObjectId, which exists only after AppendEntity
                // above; the leader is also already resident at this point.
                ldr.Annotation = mtext.ObjectId;

                // Recomputes the leader geometry, such as the hook toward the text, now that the
                // annotation is assigned.
                ldr.EvaluateLeader();


                tr.Commit();
            }
        }

        public static void RunSampleThirteen()
        {
            RunSelectionSample();
        }

        public static void RunSampleFourteen()
        {
            AddScaledPolylineToModelSpace();
        }

        /// <summary>
        /// Saves a layer state named by BuildColorLinetypeName, unless one with that name already
        /// exists.
        /// </summary>
        public static void SaveLayerStateIfMissing6()// SAVE LAYER STATE
        {
            Acdbmgd.LayerStateManager layerStateManager = Acmgd.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

            string layerStateName = BuildColorLinetypeName();

            if (!layerStateManager.HasLayerState(layerStateName))
            {
                // The mask limits the state to color and linetype, so restoring it leaves on/off,
                // freeze and lock alone. ObjectId.Null means no viewport, so per-viewport
                // overrides are not captured.
                layerStateManager.SaveLayerState(layerStateName, (Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.Color |
                        Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.LineType), Acdbmgd.ObjectId.Null);
            }
        }

        public static void RunSampleFifteen()
        {
            SaveLayerStateIfMissing6();
        }

        public static string GetUtf8Text2()
        {
            byte[] bytes = new byte[6] { 0x43, 0x65, 0x6e, 0x74, 0x65, 0x72 };

            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        
        /// <summary>
        /// Adds two circles, then a displaced copy of each in color 9; it runs only when key 30984
        /// is enabled.
        /// </summary>
        public static void AddCirclesAndCopies()// TRANSFORM AND MOVE ENTITY
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30984))
            {
                Acdbmgd.Database db = Acmgd.Application.DocumentManager.MdiActiveDocument.Database;

                using (Acdbmgd.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    Acdbmgd.BlockTable bt = tr.GetObject(db.BlockTableId, Acdbmgd.OpenMode.ForRead) as Acdbmgd.BlockTable;
                    Acdbmgd.BlockTableRecord btr = tr.GetObject(bt[Acdbmgd.BlockTableRecord.ModelSpace], Acdbmgd.OpenMode.ForWrite) as Acdbmgd.BlockTableRecord;

                    Acdbmgd.Circle c1 = new Acdbmgd.Circle();

                    c1.SetDatabaseDefaults();
                    
                    c1.Center = new Autodesk.AutoCAD.Geometry.Point3d(242.49, 17.28, 117.179);

                    c1.Radius = 15.122;

                    btr.AppendEntity(c1);

                    tr.AddNewlyCreatedDBObject(c1, true);

                    Acdbmgd.Circle c2 = new Acdbmgd.Circle();

                    c2.SetDatabaseDefaults();

                    c2.Center = new Autodesk.AutoCAD.Geometry.Point3d(6.3, 199.102, 242.163);

                    c2.Radius = 123.174;

                    btr.AppendEntity(c2);

                    tr.AddNewlyCreatedDBObject(c2, true);

                    // The collection only groups the two circles so the loop can treat them alike.
                    Acdbmgd.DBObjectCollection circlescollection = new Acdbmgd.DBObjectCollection();

                    circlescollection.Add(c1);

                    circlescollection.Add(c2);

                    

                    foreach (Acdbmgd.Entity e in circlescollection)
                    {
                        // Clone returns a new entity that is not yet in the database, which is why
                        // each copy needs its own AppendEntity and AddNewlyCreatedDBObject.
                        Acdbmgd.Entity ncf = e.Clone() as Acdbmgd.Entity;
                        
                        // Color index 9 is set on the copies only; the originals keep the default
                        // color.
                        ncf.ColorIndex = 9;

                        // Displacement adds the vector to every point: c1's center (242.49, 17.28,
                        // 117.179) moves to (252.712, 79.44, 324.374), and the radius stays
                        // 15.122.
                        ncf.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(new Autodesk.AutoCAD.Geometry.Vector3d(10.222, 62.16, 207.195)));
                        
                        

                        btr.AppendEntity(ncf);

                        tr.AddNewlyCreatedDBObject(ncf, true);
                    }

                    tr.Commit();
                }
            }
        }


        /// <summary>
        /// Returns null while key 30988 is enabled; otherwise it uses the same code-page lookup for
        /// 52 as GetCodePageText1.
        /// </summary>
        public static string GetCodePageText3()// ZOOM ALL
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30988))
                return null;

            byte[] bytes = new byte[24] { 0x2e, 0, 0x5f, 0, 0x7a, 0, 0x6f, 0, 0x6f, 0, 0x6d, 0, 0x20, 0, 0x5f, 0, 0x61, 0, 0x6c, 0, 0x6c, 0, 0x20, 0 };

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Prompts for a selection limited by two filter entries and reports how many objects were
        /// picked.
        /// </summary>
        public static void ShowSelectionCount()// SELECTION FILTER OPTION
        {
            accoremgd.Editor edt = Acmgd.Application.DocumentManager.MdiActiveDocument.Editor;

            // Filter entries are combined with AND: code 2 matches a name such as a block name,
            // and 1001 matches the application name of attached extended data.
            Acdbmgd.TypedValue[] aTyp = new Acdbmgd.TypedValue[2];

            aTyp.SetValue(new Acdbmgd.TypedValue(2, GetEncodedTextB()), 0);

            aTyp.SetValue(new Acdbmgd.TypedValue(1001, GetAppName()), 1);

            accoremgd.SelectionFilter sf = new accoremgd.SelectionFilter(aTyp);

            // The user picks; objects that fail the filter are dropped without notice.
            accoremgd.PromptSelectionResult psetRes = edt.GetSelection(sf);

            // Any status other than OK, such as a cancel, goes to the else branch.
            if (psetRes.Status == accoremgd.PromptStatus.OK)
            {
                accoremgd.SelectionSet sSet = psetRes.Value as accoremgd.SelectionSet;

                Acmgd.Application.ShowAlertDialog(GetSelectObjectsPrompt() + sSet.Count.ToString());
            }
            else
            {
                Acmgd.Application.ShowAlertDialog(GetStatusText16());
            }
        }


        public static void RunSampleSixteen()
        {
            ShowSelectionCount();
        }

        /// <summary>
        /// Unlike its siblings this helper has no gate check, so it never returns null because of a
        /// flag.
        /// </summary>
        public static string GetCodePageText4()
        {
            byte[] bytes = new byte[8] { 0x44, 0x0, 0x6f, 0x0, 0x6f, 0x0, 0x72, 0x0 };

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Deletes the RegistryKeyName subtree under the applications key of the product's user
        /// registry root, then writes a message; it is skipped while key 30992 is enabled.
        /// </summary>
        public void RemoveRegistryKey()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30992))
                return;

            string registryPath = Acdbmgd.HostApplicationServices.Current.UserRegistryProductRootKey;
            // Opened without the writable flag; write access is needed only on the child key
            // opened next.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registryPath);
            Microsoft.Win32.RegistryKey applicationName = null;
            try
            {
                // Opened writable because DeleteSubKeyTree needs write access on the parent.
                applicationName = key.OpenSubKey(GetApplicationsKeyName3(), true);
                string[] keyNames = applicationName.GetSubKeyNames();

                foreach (string keyName in keyNames)
                {
                    // The comparison ignores case, and the loop stops after the first match
                    // because the subtree is gone after deletion.
                    if (string.Compare(keyName, RegistryKeyName, true) == 0)
                    {
                        applicationName.DeleteSubKeyTree(RegistryKeyName);
                        break;
                    }
                }
            }
            finally
            {
                // Both handles are closed even if opening or deleting throws; the message below is
                // written only when no exception escapes.
                if (applicationName != null)
                    applicationName.Close();
                if (key != null)
                    key.Close();
            }
            Acmgd.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetUnavailableMessage());
        }

        public static void RunSampleSeventeen()
        {
            RunFifthSample();
        }

        /// <summary>
        /// Returns null while key 30996 is enabled; otherwise it decodes 26 bytes through the
        /// code-page lookup for 52.
        /// </summary>
        public static string GetGreetingText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30996))
                return null;
            byte[] bytes = new byte[26] { 0x48, 0x0, 0x65, 0x0, 0x6c, 0x0, 0x6c, 0x0, 0x6f, 0x0, 0x2c, 0x0, 0x20, 0x0, 0x57, 0x0, 0x6f, 0x0, 0x72, 0x0, 0x6c, 0x0, 0x64, 0x0, 0x2e, 0x0 };

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

    }
}
