/*
 * Adds sample entities to the active AutoCAD drawing, sets layer state, and counts filtered
 * selections, alongside helpers that turn fixed byte arrays into strings. Each drawing method
 * follows the same path: it opens a transaction on the active database, opens model space for
 * write, creates and configures one entity, appends it, registers it with the transaction and
 * commits. Most methods branch on FeatureFlags2.FeatureGate.IsEnabled with a numeric ID: some do
 * their work when it returns true, others only when it returns false. The string helpers supply
 * the MText contents, the layer names, the selection-filter values and the alert text. The Invoke*
 * methods each forward to exactly one method, and no state is shared between calls.
 */
namespace AutoCadSamples2 {
    using Autodesk.AutoCAD.ApplicationServices.Core;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.EditorInput;
    using Autodesk.AutoCAD.Geometry;

    public partial class DrawingSamples2 {

        /// <summary>
        /// Builds an open six-vertex lightweight polyline, then adds the curves that
        /// GetOffsetCurves derives from it at a distance of 10.75 as separate entities.
        /// </summary>
        public static void DrawOffsetPolyline2() {
            // All of the drawing work happens only when this gate returns true; otherwise the
            // method does nothing.
            if (FeatureFlags2.FeatureGate.IsEnabled(31548)) {
            
                Database DB = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = DB.TransactionManager.StartTransaction()) {
                    BlockTable bt = tr.GetObject(DB.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space has to be opened ForWrite here, because AppendEntity below
                    // modifies it.
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline pl = new Polyline();
                    pl.SetDatabaseDefaults();

                    {
                            // The AddVertexAt arguments are index, point, bulge, start width and
                            // end width. The indices run 0 to 5 in order, so each vertex is added
                            // after the previous one. Closed stays false, so the six vertices give
                            // five segments.
                            pl.AddVertexAt(0, new Point2d(144.19, 50.218), 11.81, 107.2, 105.102);
                            pl.AddVertexAt(1, new Point2d(212.103, 113.227), 232.223, 16.211, 18.162);
                            pl.AddVertexAt(2, new Point2d(23.21, 244.8), 72.77, 141.173, 194.6);
                            pl.AddVertexAt(3, new Point2d(49.72, 99.77), 249.67, 75.225, 236.158);
                            pl.AddVertexAt(4, new Point2d(64.237, 91.36), 20.174, 52.23, 175.7);
                            pl.AddVertexAt(5, new Point2d(177.252, 29.229), 187.9, 31.116, 187.164);
                            // AppendEntity puts the polyline into model space, and
                            // AddNewlyCreatedDBObject then hands it to the transaction. The object
                            // must be appended before it is registered.
                            btr.AppendEntity(pl);
                        tr.AddNewlyCreatedDBObject(pl, true);
                        // The returned entities are new objects that are not yet in the database.
                        // Each one goes through the same append-then-register sequence in the
                        // loop.
                        DBObjectCollection dbc1 = pl.GetOffsetCurves(10.75);
                        foreach (Entity ent in dbc1) {
                            btr.AppendEntity(ent);
                            tr.AddNewlyCreatedDBObject(ent, true);
                        }

                        // Disposing a transaction without Commit aborts it, so every change above
                        // depends on this call.
                        tr.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Instance method that passes its argument straight to RemoveRecordRange and adds no
        /// checks of its own.
        /// </summary>
        public void RunWithArgument(int a)
        {
            RemoveRecordRange(a);
        }

        /// <summary>
        /// Wrapper that only calls FreezeMatchingLayers.
        /// </summary>
        public static void InvokeGn() {
            FreezeMatchingLayers();
        }

        /// <summary>
        /// Adds one MText entity to model space when gate 31552 is on. Its contents come from
        /// GetMTextDescription.
        /// </summary>
        public static void AddTextBlock() {
            if (FeatureFlags2.FeatureGate.IsEnabled(31552)) {
           
                Database DB = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = DB.TransactionManager.StartTransaction()) {
                    BlockTable bt = tr.GetObject(DB.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    MText tx = new MText();
                    tx.SetDatabaseDefaults();

                    // Location is the insertion point of the text. Width sets the wrapping width
                    // of the text block.
                    tx.Location = new Point3d(167.118, 11.184, 58.12);
                    tx.Width = 202.79;

                    tx.Contents = GetMTextDescription();
                    btr.AppendEntity(tx);
                    tr.AddNewlyCreatedDBObject(tx, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes 13 fixed bytes with the encoding that GetCodePage(170) returns. The array is
        /// only filled on the false branch of the gate.
        /// </summary>
        public static string GetHelloWorldMessage() {
            byte[] bytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(31556)) {
            } else {
                bytes = new byte[13] {
                    (byte)72, (byte)101, (byte)108, (byte)108, (byte)111, (byte)44, (byte)32, (byte)87, (byte)111, (byte)114, (byte)108, (byte)100, (byte)46
                };
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Wrapper that only calls DrawOffsetPolyline2. InvokeA8v does the same.
        /// </summary>
        public static void InvokeYw2() {
            DrawOffsetPolyline2();
        }

        public static void InvokeDxe() {
            RunStepTen();
        }

        /// <summary>
        /// Encoding.UTF32 is little-endian and reads four bytes per character, so these 20 bytes
        /// decode to 5 characters. Each character's value sits in the first byte of its group of
        /// four.
        /// </summary>
        public static string GetPaperName() {
            byte[] bytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(31560)) {
            } else {
                bytes = new byte[20] 

                    {
                    (byte)80, (byte)0, (byte)0, (byte)0, (byte)97, (byte)0, (byte)0, (byte)0, (byte)112, (byte)0, (byte)0, (byte)0, (byte)101, (byte)0, (byte)0, (byte)0, (byte)114, (byte)0, (byte)0, (byte)0
                    };
            }
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// All five bytes are below 128, so UTF-8 maps each one to a single character, giving a
        /// 5-character string.
        /// </summary>
        public static string GetModelName2() {
            byte[] bytes = {
                (byte)77, (byte)111, (byte)100, (byte)101, (byte)108
            };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public static void InvokeXib() {
            RunGreetingDemo();
        }

        public static void InvokeFhk() {
            RunCloneDemo();
        }

        /// <summary>
        /// Prompts the user to select objects through a three-entry filter and shows the number of
        /// matches in an alert. This only happens when gate 31564 is off.
        /// </summary>
        public static void CountSelectedEntities2() {
            if (FeatureFlags2.FeatureGate.IsEnabled(31564)) {
            } else {
                Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                // The filter entries are an entity type name (DXF code 0), a relational operator
                // string (code -4), and a value for group code 40. The operator is applied between
                // the entity's group 40 value and that value.
                TypedValue[] values = new TypedValue[3];
                values.SetValue(new TypedValue(0, GetCircleCommandName2()), 0);
                values.SetValue(new TypedValue(-4, GetGreaterEqualsText()), 1);
                values.SetValue(new TypedValue(40, 52), 2);

                SelectionFilter SLF4j = new SelectionFilter(values);
                // GetSelection only accepts objects that pass the filter. A cancelled prompt or an
                // empty result gives a status other than OK and takes the else branch.
                PromptSelectionResult res1 = ed.GetSelection(SLF4j);
                if (res1.Status == PromptStatus.OK) {
                    SelectionSet ss = res1.Value;
                    // The count of the selection set is appended straight to the label text from
                    // GetSelectionMessage2.
                    Application.ShowAlertDialog(GetSelectionMessage2() + ss.Count.ToString());
                } else {
                    Application.ShowAlertDialog(GetNoSelectionMessage());
                }
            }
        }

        /// <summary>
        /// Builds a closed six-vertex polyline and scales it by 2.84 before adding it, but only
        /// when gate 31568 is off.
        /// </summary>
        public static void DrawScaledPolyline4() {
            if (FeatureFlags2.FeatureGate.IsEnabled(31568)) {
            } else {
        
                Database DB = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = DB.TransactionManager.StartTransaction()) {
                    BlockTable bt = tr.GetObject(DB.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline pl = new Polyline();
                    pl.SetDatabaseDefaults();

                    pl.AddVertexAt(0, new Point2d(239.115, 5.193), 109.182, 111.69, 134.66);
                    pl.AddVertexAt(1, new Point2d(141.131, 146.208), 33.138, 92.12, 139.133);
                    pl.AddVertexAt(2, new Point2d(190.221, 79.208), 141.68, 140.22, 184.95);
                    pl.AddVertexAt(3, new Point2d(175.181, 188.123), 206.91, 83.167, 132.8);
                    pl.AddVertexAt(4, new Point2d(228.94, 241.7), 241.185, 149.19, 48.13);
                    pl.AddVertexAt(5, new Point2d(228.181, 39.115), 156.41, 43.185, 113.137);

                    // Closed adds a sixth segment from the last vertex back to the first, so that
                    // segment uses the bulge and widths given for the last vertex.
                    pl.Closed = true;
                    // Scaling moves each point away from the base point by a factor of 2.84. For
                    // example, vertex 0 at (239.115, 5.193) has offsets (27.895, -15.973) from the
                    // base point, which become (79.2218, -45.36332), so the vertex ends up at
                    // (290.4418, -24.19732).
                    pl.TransformBy(Matrix3d.Scaling(2.84, new Point3d(211.22, 21.166, 187.2)));
                    btr.AppendEntity(pl);
                    tr.AddNewlyCreatedDBObject(pl, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes six fixed bytes with the encoding from GetCodePage(170). This is the same code
        /// page used by GetHelloWorldMessage and the other 170-based helpers.
        /// </summary>
        public static string GetCircleTypeName2() {
            byte[] bytes = {
                (byte)67, (byte)73, (byte)82, (byte)67, (byte)76, (byte)69
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Runs the same selection-count flow as CountSelectedEntities2, but names the group codes
        /// through DxfCode (Start, Operator, Real), compares against 5, and runs only when gate
        /// 31572 is on.
        /// </summary>
        public static void CountEntitiesByFilter() {
            if (FeatureFlags2.FeatureGate.IsEnabled(31572)) {
                Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                TypedValue[] values = new TypedValue[3];
                values.SetValue(new TypedValue((int)DxfCode.Start, GetUnicodeByteLabel()), 0);
                values.SetValue(new TypedValue((int)DxfCode.Operator, GetGreaterOrEqualSymbol()), 1);
                values.SetValue(new TypedValue((int)DxfCode.Real, 5), 2);

                SelectionFilter SLF4j = new SelectionFilter(values);
                PromptSelectionResult res1 = ed.GetSelection(SLF4j);
                if (res1.Status == PromptStatus.OK) {
                    SelectionSet ss = res1.Value;
                    // The label comes from the UTF-7 variant, and the failure path reuses
                    // GetNoSelectionMessage.
                    Application.ShowAlertDialog(GetSelectionCountLabelUtf7() + ss.Count.ToString());
                } else {
                    Application.ShowAlertDialog(GetNoSelectionMessage());
                }
            }
        }

        /// <summary>
        /// UTF-7 decodes the 13 bytes and fills them only on the false branch of gate 31576.
        /// Printable bytes other than '+' pass through as single characters.
        /// </summary>
        public static string GetExteriorWallLabel2() {
            byte[] bytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(31576)) {
            } else {
                bytes = new byte[13] 

                    {
                    (byte)69, (byte)120, (byte)116, (byte)101, (byte)114, (byte)105, (byte)111, (byte)114, (byte)32, (byte)87, (byte)97, (byte)108, (byte)108
                    };
            }
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Ensures that a layer named by GetAbcText exists, turns it off, and draws a circle on it,
        /// so the new circle is not displayed.
        /// </summary>
        public static void DrawCircleOnHiddenLayer() {
            if (FeatureFlags2.FeatureGate.IsEnabled(31580)) {
            
                Database DB = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = DB.TransactionManager.StartTransaction()) {
                    LayerTable lt = tr.GetObject(DB.LayerTableId, OpenMode.ForRead) as LayerTable;


                    string laName = GetAbcText();
                    LayerTableRecord ltr;
                    // The record is created only when the name is missing. On later runs the
                    // existing record is reused instead of being added a second time.
                    if (!lt.Has(laName)) {
                        ltr = new LayerTableRecord();
                        ltr.Name = laName;

                        // The layer table was opened ForRead, and adding a record needs write
                        // access, so UpgradeOpen must run before Add.
                        lt.UpgradeOpen();
                        lt.Add(ltr);
                        tr.AddNewlyCreatedDBObject(ltr, true);
                    } else {
                        // The existing record is opened ForWrite because IsOff is assigned to it
                        // below.
                        ltr = tr.GetObject(lt[laName], OpenMode.ForWrite) as LayerTableRecord;
                    }
                    // This applies to new and existing layers alike, so an existing layer that was
                    // on gets switched off here.
                    ltr.IsOff = true;

                    BlockTable bt = tr.GetObject(DB.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle ci = new Circle();
                    ci.SetDatabaseDefaults();

                    ci.Center = new Point3d(94.225, 132.46, 84.37);
                    ci.Radius = 225.22;

                    // The layer is assigned by name. This works because the record was added to
                    // the table earlier in the same transaction.
                    ci.Layer = laName;
                    btr.AppendEntity(ci);
                    tr.AddNewlyCreatedDBObject(ci, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Wrapper that only calls AddTextBlock. InvokeHw9 does the same.
        /// </summary>
        public static void InvokeX7() {
            AddTextBlock();
        }

        public static void InvokeQjp() {
            CountSelectedEntities2();
        }

        /// <summary>
        /// Five bytes, all below 128, decoded as UTF-8 into five characters.
        /// </summary>
        public static string GetMTextTypeName2() {
            byte[] bytes = {
                (byte)77, (byte)84, (byte)69, (byte)88, (byte)84
            };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public static void InvokeM6() {
            DrawScaledPolyline4();
        }

        /// <summary>
        /// Twenty-four bytes read as little-endian UTF-32 give six characters, each taking four
        /// bytes.
        /// </summary>
        public static string GetCircleClassName() {
            byte[] bytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(31584)) {
            } else {
                bytes = new byte[24] {

                    (byte)67, (byte)0, (byte)0, (byte)0, (byte)73, (byte)0, (byte)0, (byte)0, (byte)82, (byte)0, (byte)0, (byte)0, (byte)67, (byte)0, (byte)0, (byte)0, (byte)76, (byte)0, (byte)0, (byte)0, (byte)69, (byte)0, (byte)0, (byte)0
                };
            }
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Instance method that returns whatever HasSegmentAcross returns for the same two values.
        /// </summary>
        public bool ValidatePoint(double a, double b)
        {
            return HasSegmentAcross(a, b);
        }

        /// <summary>
        /// UTF-7 decode of five bytes. None of them is the '+' shift byte, so each maps to one
        /// character.
        /// </summary>
        public static string GetModelNameUtf7() {
            byte[] bytes = {
                (byte)77, (byte)111, (byte)100, (byte)101, (byte)108
            };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static void InvokeQbf() {
            CountEntitiesByFilter();
        }

        /// <summary>
        /// The number of characters in the result depends on the encoding that GetCodePage(52)
        /// returns for these four bytes. CountEntitiesByFilter uses this result as its operator
        /// string.
        /// </summary>
        public static string GetGreaterOrEqualSymbol() {
            byte[] bytes = {
                (byte)62, (byte)0, (byte)61, (byte)0
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Also decodes through GetCodePage(52). Ten bytes are read, in pairs, with the byte value
        /// second in each pair.
        /// </summary>
        public static string GetModelNameUtf16() {
            byte[] bytes = {
                (byte)77, (byte)0, (byte)111, (byte)0, (byte)100, (byte)0, (byte)101, (byte)0, (byte)108, (byte)0
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void InvokeJb1() {
            DrawCircleOnHiddenLayer();
        }

        /// <summary>
        /// Adds one MText when gate 31588 is on. The float literals widen to the doubles (2, 2, 0),
        /// and the wrapping width is 4.
        /// </summary>
        public static void AddOriginMText() {
            if (FeatureFlags2.FeatureGate.IsEnabled(31588)) {
               
                Database DB = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = DB.TransactionManager.StartTransaction()) {
                    BlockTable bt = tr.GetObject(DB.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    MText tx = new MText();
                    tx.SetDatabaseDefaults();

                    tx.Location = new Point3d(2f, 2f, 0f);
                    tx.Width = 4;

                    tx.Contents = GetMTextSampleMessage();
                    btr.AppendEntity(tx);
                    tr.AddNewlyCreatedDBObject(tx, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Three bytes decoded with the encoding from GetCodePage(170).
        /// </summary>
        public static string GetOrGreaterToken() {
            byte[] bytes = {
                (byte)111, (byte)114, (byte)62
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void InvokeLa3() {
            RunConcentricDemo();
        }

        public static void InvokeNka() {
            AddOriginMText();
        }

        public static void InvokeAb4() {
            AddTextEntity3();
        }

        public static void InvokeH10() {
            SetCenterLayerCurrent();
        }

        /// <summary>
        /// Twenty bytes read as little-endian UTF-32 give five characters.
        /// </summary>
        public static string GetMTextTypeNameUtf32() {
            byte[] bytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(31592)) {
            } else {
                bytes = new byte[20] 

                    {
                    (byte)77, (byte)0, (byte)0, (byte)0, (byte)84, (byte)0, (byte)0, (byte)0, (byte)69, (byte)0, (byte)0, (byte)0, (byte)88, (byte)0, (byte)0, (byte)0, (byte)84, (byte)0, (byte)0, (byte)0
                    };
            }
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Adds a single-line DBText entity, but only when gate 31596 is off.
        /// </summary>
        public static void AddTextEntity3() {
            if (FeatureFlags2.FeatureGate.IsEnabled(31596)) {
            } else {
                Database DB = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = DB.TransactionManager.StartTransaction()) {
                    BlockTable bt = tr.GetObject(DB.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    DBText dt = new DBText();
                    dt.SetDatabaseDefaults();

                    // Position is the text insertion point and Height is the character height.
                    // Both are set before TextString.
                    dt.Position = new Point3d(9.208, 66.64, 28.173);
                    dt.Height = 197.204;

                    dt.TextString = GetHelloWorldText();
                    // Oblique takes an angle in radians and slants the characters.
                    dt.Oblique = 64.709;
                    btr.AppendEntity(dt);
                    tr.AddNewlyCreatedDBObject(dt, true);
                    tr.Commit();
                }
            }
        }

        public static void InvokeUi2() {
            RunBlockDemo();
        }

        /// <summary>
        /// SetCenterLayerCurrent uses this value as the lookup key in the layer table.
        /// </summary>
        public static string GetCenterLayerName() {
            byte[] bytes = {
                (byte)67, (byte)101, (byte)110, (byte)116, (byte)101, (byte)114
            };
           return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Decodes 28 bytes with the encoding from GetCodePage(170) when gate 31600 is off.
        /// GetSelectionCountLabelAlt repeats the same bytes under gate 31608.
        /// </summary>
        public static string GetSelectionCountLabel2() {
            byte[] bytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(31600)) {
            } else {
                bytes = new byte[28] 

                    {
                    (byte)78, (byte)117, (byte)109, (byte)98, (byte)101, (byte)114, (byte)32, (byte)111, (byte)102, (byte)32, (byte)111, (byte)98, (byte)106, (byte)101, (byte)99, (byte)116, (byte)115, (byte)32, (byte)115, (byte)101, (byte)108, (byte)101, (byte)99, (byte)116, (byte)101, (byte)100, (byte)58, (byte)32
                    };
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Makes a named layer current without a feature gate. The layer table only needs read
        /// access, because Clayer is a database property that takes the record's ObjectId.
        /// </summary>
        public static void SetCenterLayerCurrent() {
            Database DB = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = DB.TransactionManager.StartTransaction()) {
                LayerTable lt = tr.GetObject(DB.LayerTableId, OpenMode.ForRead) as LayerTable;
                string laName = GetCenterLayerName();
                // Commit happens only when the layer exists. If it is missing, the transaction is
                // disposed uncommitted and the current layer stays unchanged.
                if (lt.Has(laName)) {
                    DB.Clayer = lt[laName];
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Same 28 bytes as GetSelectionCountLabel2, decoded with UTF-7 instead and gated on 31604.
        /// CountEntitiesByFilter uses it as its alert label.
        /// </summary>
        public static string GetSelectionCountLabelUtf7() {
            byte[] bytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(31604)) {
            } else {
                bytes = new byte[28] {
                    (byte)78, (byte)117, (byte)109, (byte)98, (byte)101, (byte)114, (byte)32, (byte)111, (byte)102, (byte)32, (byte)111, (byte)98, (byte)106, (byte)101, (byte)99, (byte)116, (byte)115, (byte)32, (byte)115, (byte)101, (byte)108, (byte)101, (byte)99, (byte)116, (byte)101, (byte)100, (byte)58, (byte)32
                };
            }
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static void InvokeA8v() {
            DrawOffsetPolyline2();
        }

        public static string GetSelectionCountLabelAlt() {
            byte[] bytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(31608)) {
            } else {
                bytes = new byte[28] 

                    {
                    (byte)78, (byte)117, (byte)109, (byte)98, (byte)101, (byte)114, (byte)32, (byte)111, (byte)102, (byte)32, (byte)111, (byte)98, (byte)106, (byte)101, (byte)99, (byte)116, (byte)115, (byte)32, (byte)115, (byte)101, (byte)108, (byte)101, (byte)99, (byte)116, (byte)101, (byte)100, (byte)58, (byte)32
                    };
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Three bytes decoded with UTF-7. DrawCircleOnHiddenLayer uses the result as its layer
        /// name, both for the lookup and for the new record.
        /// </summary>
        public static string GetAbcText() {
            byte[] bytes = {
                (byte)65, (byte)66, (byte)67
            };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static void InvokeHw9() {
            AddTextBlock();
        }

        /// <summary>
        /// Wrapper that only calls RunFinalWrapper.
        /// </summary>
        public static void InvokeNeac() {
            RunFinalWrapper();
        }
    }
}
