/*
 * Adds sample entities to the model space of the active drawing (concentric circles, a point with
 * point-style settings, MText joined to a leader, a closed scaled polyline), freezes layers whose
 * names start with a prefix, marks the positions of selected text, and turns fixed byte arrays
 * into strings. Each drawing method is gated by FeatureFlags2.FeatureGate.IsEnabled with a numeric
 * id; some run only when their gate is on, others only when it is off. Every database change
 * happens inside a single transaction, and nothing is kept unless Commit is reached. GetDoorText
 * supplies the layer-name prefix that FreezeLayersByPrefix matches against. The numbered
 * InvokeHelperStep methods only forward to other helpers.
 */
using System;
using System.Text;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using CadDrawingSamples;
using CadDrawingTools;

namespace AutoCadSamples
{
    public partial class AnnotationCommands
    {
        public static void AddTwoCircles()
        {
            // The body runs only when gate 29864 is off. Otherwise the method returns without
            // touching the drawing.
            if (!FeatureFlags2.FeatureGate.IsEnabled(29864))
            {
                var doc = Application.DocumentManager.MdiActiveDocument;
                var db = doc.Database;
                // Start a transaction
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // The block table only needs read access to look up the model-space record.
                    // Model space must be opened for write so that AppendEntity can add to it.
                    var entsp = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // Create a circle in model space
                    var crl = new Circle();
                    // SetDatabaseDefaults gives the circle the database's current layer, color,
                    // linetype and similar properties before it is placed.
                    crl.SetDatabaseDefaults();
                    crl.Center = new Point3d(32.132, 124.124, 202.168);
                    crl.Radius = 36.128;
                    entsp.AppendEntity(crl);
                    // Registering the new object with the transaction lets the transaction own it.
                    // The addition is then kept on commit and dropped if the transaction ends
                    // without one.
                    tr.AddNewlyCreatedDBObject(crl, true);
                    // Clone this circle
                    var crlclone = crl.Clone() as Circle;
                    crlclone.Radius = 201.185;
                    entsp.AppendEntity(crlclone);
                    tr.AddNewlyCreatedDBObject(crlclone, true);

                    // Disposing the transaction without Commit would abort it and discard both
                    // circles.
                    tr.Commit();
                }
            }
        }

        public static string GetLayerSettingsHeader()
        {
            #region Encoding
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(29868))
            {
                bytes = new byte[] {
                    84,0,104,0,101,0,32,0,115,0,97,0,118,0,101,0,100,0,32,0,
                    108,0,97,0,121,0,101,0,114,0,32,0,
                    115,0,101,0,116,0,116,0,105,0,110,0,103,0,115,0,32,0,
                    105,0,110,0,32,0,116,0,104,0,105,0,115,0,32,0,
                    100,0,114,0,97,0,119,0,105,0,110,0,103,0,32,0,
                    97,0,114,0,101,0,58,0
                };
            }
            #endregion
            // The array holds two bytes per character, and the encoding is looked up from
            // FeatureGate.GetCodePage(52). When gate 29868 is on, bytes stays null when it reaches
            // GetString.
            string s = Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
            return s;
        }

        public static string GetRootPrefixName()
        {
            #region Encoding
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(29872))
            {
                bytes = new byte[] {
                     76,  0,  0,  0, 79,  0,  0,  0, 67,  0,  0,  0, 65,  0,  0,  0, 76,  0,  0,  0, 82,  0,  0,  0, 79,  0,  0,  0, 79,  0,  0,  0,
                     84,  0,  0,  0, 80,  0,  0,  0, 82,  0,  0,  0, 69,  0,  0,  0, 70,  0,  0,  0, 73,  0,  0,  0, 88,  0,  0,  0};
            }
            #endregion
            // The array holds four bytes per character, which matches the UTF-32 decoder used
            // here. When gate 29872 is on, bytes stays null.
            string s = Encoding.UTF32.GetString(bytes);
            return s;
        }

        /// <summary>
        /// Each InvokeHelperStep method calls exactly one other helper, with no arguments and no
        /// checks of its own. Any gating or transaction handling lives in the method that is
        /// called.
        /// </summary>
        public static void InvokeHelperStep01()
        {
            RestoreLayerStateIfPresent();
        }

        public static void InvokeHelperStep02()
        {
            AddTwoCircles();
        }

        public static void InvokeHelperStep03()
        {
            AddScaledPolyline();
        }

        public static void InvokeHelperStep04()
        {
            DrawingHelpers.AddDBText();
        }

        public static void InvokeHelperStep05()
        {
            CadDrawingTools2.MainForm.CreateLayerAndLinetype();
        }

        public static void InvokeHelperStep06()
        {
            AddCenterText();
        }

        public static void InvokeHelperStep07()
        {
            AddCirclePairScaled();
        }

        public static void InvokeHelperStep08()
        {
            ProcessSelectedTexts();
        }

        public static void InvokeHelperStep09()
        {
            AddPointEntity();
        }

        public static void InvokeHelperStep10()
        {
            DrawAnnotatedLeader();
        }

        public static void InvokeHelperStep11()
        {
            AddHexagonPolyline();
        }

        public static void InvokeHelperStep12()
        {
            PolylineTools.MainForm.PickPointsAndShowArea2();
        }

        public static string GetLayerSettingsHeaderAlt()
        {
            #region Encoding
            byte[] bytes = null;
            // The byte sequence is identical to the one in GetLayerSettingsHeader, and the same
            // code page is used to decode it. The only difference is that this method checks gate
            // 29876 instead of 29868.
            if (!FeatureFlags2.FeatureGate.IsEnabled(29876))
            {
                bytes = new byte[] {
                    84,0,104,0,101,0,32,0,115,0,97,0,118,0,101,0,100,0,32,0,
                    108,0,97,0,121,0,101,0,114,0,32,0,
                    115,0,101,0,116,0,116,0,105,0,110,0,103,0,115,0,32,0,
                    105,0,110,0,32,0,116,0,104,0,105,0,115,0,32,0,
                    100,0,114,0,97,0,119,0,105,0,110,0,103,0,32,0,
                    97,0,114,0,101,0,58,0
                };
            }
            #endregion
            string s = Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
            return s;
        }

        public static void InvokeHelperStep13()
        {
            DrawScaledPolyline();
        }

        public static string GetLinetypeFilePath()
        {
            #region Encoding
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(29880))
            {
                bytes = new byte[] {
                 99,0, 58,0,  92,0,109,0,121,0, 32,0,100,0,111,0, 99,0,117,0,109,0,101,0,110,0,116,0,115,0,
                 92,0,Convert.ToByte(67), 0,111,0,  108,0,111,0,114,0,76,0,105,0,110,0,101,0,116,0,121,0,112,0,
                 101,0,46,0,108,0,97,0,115,0
                };
            }
            #endregion
            string s = Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
            return s;
        }

        public static void InvokeHelperStep14()
        {
            DrawMultilineText();
        }

        public static void InvokeHelperStep15()
        {
            AddGreetingText();
        }

        public static void AddPointAndSetPointStyle()
        {
            // The body runs only when gate 29884 is off.
            if (!FeatureFlags2.FeatureGate.IsEnabled(29884))
            {
                var db = Application.DocumentManager.MdiActiveDocument.Database;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var entsp = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var pt = new DBPoint(new Point3d(201.76, 94.62, 159.76));
                    pt.SetDatabaseDefaults();
                    entsp.AppendEntity(pt);
                    tr.AddNewlyCreatedDBObject(pt, true);
                    // Pdmode and Pdsize are database-wide settings rather than properties of the
                    // new point. Setting them changes how every point entity in the drawing is
                    // displayed, not just this one.
                    db.Pdmode = 34;
                    db.Pdsize = 65.109;

                    tr.Commit();
                }
            }
        }

        public static void AddMTextWithLeader()
        {
            // Unlike the neighbouring methods, this body runs only when gate 29888 is on.
            if (FeatureFlags2.FeatureGate.IsEnabled(29888))
            {
                var db = Application.DocumentManager.MdiActiveDocument.Database;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var entsp = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var mtx = new MText();
                    mtx.SetDatabaseDefaults();
                    // The MText contents come from whatever string FeatureGate.GetCodePage(80001)
                    // returns.
                    mtx.Contents = FeatureFlags2.FeatureGate.GetCodePage(80001);
                    mtx.Location = new Point3d(192.63, 150.63, 15.18);
                    mtx.Width = 69.2;
                    entsp.AppendEntity(mtx);
                    // The MText must be appended and registered before the leader is linked to it,
                    // because Annotation takes its ObjectId. That ObjectId is only valid once the
                    // MText is database-resident.
                    tr.AddNewlyCreatedDBObject(mtx, true);

                    var ldr = new Leader();
                    ldr.SetDatabaseDefaults();
                    ldr.AppendVertex(new Point3d(103.254, 194.118, 81.225));
                    ldr.AppendVertex(new Point3d(141.191, 61.145, 125.82));
                    // The three vertices are used in the order they are appended, and the
                    // arrowhead is drawn at the start of the leader.
                    ldr.AppendVertex(new Point3d(60.9, 210.95, 205.189));
                    ldr.HasArrowHead = true;
                    entsp.AppendEntity(ldr);
                    tr.AddNewlyCreatedDBObject(ldr, true);
                    ldr.Annotation = mtx.ObjectId;
                    // EvaluateLeader recomputes the leader's geometry now that the annotation is
                    // attached. It comes last because the annotation has to be set before the
                    // geometry is worked out.
                    ldr.EvaluateLeader();

                    tr.Commit();
                }
            }
        }

        public static void InvokeHelperStep16()
        {
            DrawingHelpers.ReportImpliedSelectionCount();
        }

        public static string GetCenterText()
        {
            #region Encoding
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(29892))
            {
                bytes = new byte[] {
                                67, 0, 0, 0, 101, 0, 0, 0, 110, 0, 0, 0,
                                116, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0};
            }
            #endregion
            // The array holds four bytes per character, decoded as UTF-32. When gate 29892 is on,
            // bytes stays null.
            string s = Encoding.UTF32.GetString(bytes);
            return s;
        }

        public static void AddScaledPolyline()
        {
            // The body runs only when gate 29896 is on.
            if (FeatureFlags2.FeatureGate.IsEnabled(29896))
            {
                var db = Application.DocumentManager.MdiActiveDocument.Database;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var entsp = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var pl = new Polyline();
                    pl.SetDatabaseDefaults();
                    // The arguments after the point are the bulge, the start width and the end
                    // width of the segment that begins at this vertex. A nonzero bulge makes that
                    // segment an arc instead of a straight line.
                    pl.AddVertexAt(0, new Point2d(75.38, 37.132), 38.121, 65.202, 200.55);
                    pl.AddVertexAt(1, new Point2d(60.225, 24.131), 158.9, 190.226, 60.72);
                    pl.AddVertexAt(2, new Point2d(203.146, 125.217), 243.29, 240.35, 14.12);
                    pl.AddVertexAt(3, new Point2d(231.19, 232.174), 124.3, 144.254, 132.11);
                    pl.AddVertexAt(4, new Point2d(91.169, 145.152), 39.26, 59.3, 81.209);
                    pl.AddVertexAt(5, new Point2d(170.91, 146.8), 77.134, 37.217, 165.41);
                    // Closing the polyline adds a segment from the last vertex back to vertex 0.
                    // That segment uses the bulge stored on the last vertex.
                    pl.Closed = true;
                    // Scaling moves each vertex to base + 121.12 × (vertex − base). For example,
                    // the first vertex's x becomes 250.6 + 121.12 × (75.38 − 250.6) = 250.6 −
                    // 21222.6464 = −20972.0464. The transform is applied before the polyline is
                    // appended.
                    pl.TransformBy(Matrix3d.Scaling(121.12, new Point3d(250.6, 155.24, 221.187)));
                    entsp.AppendEntity(pl);
                    tr.AddNewlyCreatedDBObject(pl, true);

                    tr.Commit();
                }
            }
        }

        public static string GetColorLinetypeName()
        {
            #region Encoding
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(29900))
            {
                bytes = new byte[] {
                    67, 111, 108, 111, 114, 76, 105,110,101,116,121,112,101};
            }
            #endregion
            // Unlike the other arrays, this one has no zero bytes between characters. It is
            // decoded with the encoding returned by FeatureGate.GetCodePage(170).
            string s = Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);

            return s;
        }

        public static void InvokeHelperStep17()
        {
            CadDrawingTools2.MainForm.SetCurrentLinetypeDescription();
        }

        public static string GetDoorText()
        {
            #region Encoding
            // This array is built unconditionally, with no gate check, so the method always
            // decodes the same UTF-8 bytes.
            byte[] layerA = new byte[] {
                68,111,111,114};
            #endregion
            string s = Encoding.UTF8.GetString(layerA);
            return s;
        }

        public static void FreezeLayersByPrefix()
        {
            // The body runs only when gate 29904 is off.
            if (!FeatureFlags2.FeatureGate.IsEnabled(29904))
            {
                var db = Application.DocumentManager.MdiActiveDocument.Database;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    LayerTableRecord ltr;
                    // Each layer record is opened for read first. Only the layers that match are
                    // upgraded to write, so unchanged layers never need write access.
                    foreach (ObjectId id in lt)
                    {
                        ltr = tr.GetObject(id, OpenMode.ForRead) as LayerTableRecord;
                        // The prefix test ignores case, and GetDoorText is decoded again on every
                        // iteration. The current layer (Clayer) is skipped because AutoCAD does
                        // not allow the current layer to be frozen.
                        if (ltr.Name.StartsWith(GetDoorText(), StringComparison.OrdinalIgnoreCase) && ltr.ObjectId != db.Clayer)
                        {
                            ltr.UpgradeOpen();
                            ltr.IsFrozen = true;
                        }
                    }

                    // The freeze flags take effect only if the transaction commits. Without
                    // Commit, every layer keeps its previous state.
                    tr.Commit();
                }
            }
        }

        public static void AddCirclePairScaled()
        {
            // The body runs only when gate 29908 is on. Apart from that, it follows the same
            // pattern as AddTwoCircles: a circle plus a concentric clone with a different radius.
            if (FeatureFlags2.FeatureGate.IsEnabled(29908))
            {
                var db = Application.DocumentManager.MdiActiveDocument.Database;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var entsp = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var crl = new Circle();
                    crl.SetDatabaseDefaults();
                    crl.Center = new Point3d(67.202, 33.105, 152.133);
                    crl.Radius = 229.242;
                    entsp.AppendEntity(crl);
                    tr.AddNewlyCreatedDBObject(crl, true);
                    var crlclone = crl.Clone() as Circle;
                    crlclone.Radius = 32.36;
                    entsp.AppendEntity(crlclone);
                    tr.AddNewlyCreatedDBObject(crlclone, true);

                    tr.Commit();
                }
            }
        }

        public static void MarkSelectedTexts()
        {
            // The body runs only when gate 29912 is off.
            if (!FeatureFlags2.FeatureGate.IsEnabled(29912))
            {
                var db = Application.DocumentManager.MdiActiveDocument.Database;
                var ed = Application.DocumentManager.MdiActiveDocument.Editor;
                var values = new TypedValue[4];
                // In a selection filter, group code −4 marks a conditional operator and group code
                // 0 matches the entity type name. The two type-name entries sit between the two
                // operator entries, at positions 0 and 3.
                values.SetValue(new TypedValue(-4, GetMarkerText()), 0);
                values.SetValue(new TypedValue(0, GetTextTypeName()), 1);
                values.SetValue(new TypedValue(0, CadDrawingTools2.MainForm.GetMTextTypeName()), 2);
                values.SetValue(new TypedValue(-4, GetOrText()), 3);
                var filter = new SelectionFilter(values);
                // The user is prompted to pick objects, and only entities that pass the filter are
                // returned. A cancelled or empty prompt leaves Status not OK, so the loop is
                // skipped.
                var res = ed.GetSelection(filter);
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    if (res.Status == PromptStatus.OK)
                    {
                        var ss = res.Value;
                        DBObject obj;
                        CadDrawingHelper helper;
                        foreach (SelectedObject so in ss)
                        {
                            if (so != null)
                            {
                                obj = tr.GetObject(so.ObjectId, OpenMode.ForRead);
                                // Any object that is not a DBText is cast straight to MText. This
                                // relies on the filter having admitted only the text types named
                                // in the filter entries.
                                if (obj is DBText)
                                {
                                    helper = new CadDrawingHelper((DBText)obj);
                                }
                                else
                                {
                                    helper = new CadDrawingHelper((MText)obj);
                                }
                                // The marker size is the text height multiplied by 123.129. For
                                // example, a text height of 2.5 gives a marker size of 307.8225.
                                DrawingHelpers.DrawMarker(helper.GetPosition(), helper.GetHeight() * 123.129);
                            }
                        }
                    }

                    // The transaction only reads objects here, and it is committed even when
                    // nothing was selected.
                    tr.Commit();
                }
            }
        }
    }
}
