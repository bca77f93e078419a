/*
 * Static AutoCAD commands that act on the active document's database. They draw circles,
 * polylines, a point and a feature control frame into model space, purge or freeze a layer, delete
 * a layer state, and prompt the user for a distance or a selection. Most drawing and layer methods
 * first call FeatureFlags.FeatureGate.TyKVU0Dokl2 with a fixed number; some run only when it
 * returns true and others return early when it returns true, so each method's gate direction must
 * be read on its own. Each database edit happens inside one transaction that is committed at the
 * end, and leaving the using block without Commit discards the changes. The string helpers build
 * byte arrays and decode them with UTF-32, UTF-7 or an encoding chosen through
 * FeatureGate.awcVUJRWe60, while each Relay method only forwards to one other method.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System.Text;

namespace CadDrawingTools
{
public partial class CadSampleCommands : System.IComparable<CadSampleCommands>
{
    /// <summary>
    /// Purges the single layer named by GetWideLabel, and does so only when the gate returns true
    /// and the layer table has that name.
    /// </summary>
    public static void PurgeNamedLayer2()
    {
        if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20924))
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Opening the layer table for read is enough here because it is only used for the
                // name lookup and to fetch the record's id.
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                string layerName = GetWideLabel();
                if (lt.Has(layerName))
                {
                    ObjectIdCollection ids = new ObjectIdCollection();
                    ids.Add(lt[layerName]);
                    // Database.Purge removes from the collection every id that is still
                    // referenced. A nonzero count afterwards therefore means the layer can be
                    // erased; for a layer in use, ids ends up empty and nothing is changed.
                    db.Purge(ids);
                    if (ids.Count > 0)
                    {
                        // The record must be opened for write because Erase modifies it.
                        LayerTableRecord ltr = tr.GetObject(ids[0], OpenMode.ForWrite) as LayerTableRecord;
                        try
                        {
                            ltr.Erase(true);
                            // Commit sits inside the try, so a failed Erase leaves the transaction
                            // uncommitted and disposing it rolls back; the alert then shows the
                            // exception text after the GetErrorPrefix3 prefix.
                            tr.Commit();
                        }
                        catch (System.Exception ex)
                        {
                            Application.ShowAlertDialog(GetErrorPrefix3() + ex.Message);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws a closed six-vertex polyline and a mirrored copy of it in model space, and returns at
    /// once when the gate returns true.
    /// </summary>
    public static void DrawMirroredPolyline2()
    {
        if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20928))
        {
            return;
        }
        Database db = Application.DocumentManager.MdiActiveDocument.Database;
        using (Transaction tr = db.TransactionManager.StartTransaction())
        {
            BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            // Model space is opened for write because both polylines are appended to it.
            BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            Polyline polyline = new Polyline();
            polyline.SetDatabaseDefaults();
            // Each AddVertexAt call passes the index, the 2D vertex, and then the bulge, start
            // width and end width of the segment that leaves that vertex.
            polyline.AddVertexAt(0, new Point2d(197.172, 59.242), 231.218, 86.95, 157.103);
            polyline.AddVertexAt(1, new Point2d(172.46, 188.158), 206.13, 15.94, 185.15);
            polyline.AddVertexAt(2, new Point2d(204.157, 5.114), 123.212, 219.97, 131.13);
            polyline.AddVertexAt(3, new Point2d(7.211, 136.225), 207.54, 83.175, 202.3);
            polyline.AddVertexAt(4, new Point2d(194.26, 8.57), 24.169, 90.198, 60.11);
            polyline.AddVertexAt(5, new Point2d(199.223, 158.238), 117.96, 130.131, 60.228);
            // Overwrites the bulge given to vertex 1 above (206.13) with -157.39; a negative bulge
            // makes that arc segment run clockwise.
            polyline.SetBulgeAt(1, -157.39);
            // Closing adds the segment from vertex 5 back to vertex 0, and that segment uses
            // vertex 5's bulge and widths.
            polyline.Closed = true;
            btr.AppendEntity(polyline);
            tr.AddNewlyCreatedDBObject(polyline, true);
            // The clone is a new object that is not yet in the database, so it must be appended
            // and registered with the transaction just like the original.
            Polyline plClone = polyline.Clone() as Polyline;
            plClone.ColorIndex = 232;
            Point3d p3 = new Point3d(23.236, 179.217, 12.1);
            Point3d p4 = new Point3d(69.25, 118.219, 234.107);
            Line3d mirrorLine = new Line3d(p3, p4);
            // Mirrors the clone about the 3D line through p3 and p4. The two points differ in Z
            // (12.1 and 234.107), so the line is not parallel to the XY plane and the copy
            // generally lands in a different plane from the original.
            plClone.TransformBy(Matrix3d.Mirroring(mirrorLine));
            btr.AppendEntity(plClone);
            tr.AddNewlyCreatedDBObject(plClone, true);
            tr.Commit();
        }
    }

    /// <summary>
    /// Makes sure the layer named by GetLayerName exists and is frozen, creating it when it is
    /// absent, and returns early when the gate returns true.
    /// </summary>
    public static void EnsureFrozenLayer()
    {
        if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20932))
        {
            return;
        }
        Database db = Application.DocumentManager.MdiActiveDocument.Database;
        using (Transaction tr = db.TransactionManager.StartTransaction())
        {
            LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            string layerName = GetLayerName();
            LayerTableRecord ltr;
            if (!lt.Has(layerName))
            {
                ltr = new LayerTableRecord();
                ltr.Name = layerName;
                // The layer table was opened for read, so it must be upgraded before Add can
                // modify it.
                lt.UpgradeOpen();
                lt.Add(ltr);
                // A record added to the table must also be registered with the transaction so that
                // the commit manages it.
                tr.AddNewlyCreatedDBObject(ltr, true);
            }
            else
            {
                ltr = tr.GetObject(lt[layerName], OpenMode.ForWrite) as LayerTableRecord;
            }
            // This line applies to both branches, so an existing thawed layer is frozen as well;
            // running the method twice still leaves one frozen layer of that name.
            ltr.IsFrozen = true;
            tr.Commit();
        }
    }

    public static void RelayLayerPurge()
    {
        RelayPurgeCall();
    }

    /// <summary>
    /// Decodes six bytes with the encoding that GetEncoding returns for awcVUJRWe60(84), so the
    /// number of characters produced depends on that encoding.
    /// </summary>
    public static string GetAbcText()
    {
        byte[] temp = new byte[6];
        temp[0] = 65;
        temp[1] = 0;
        temp[2] = 66;
        temp[3] = 0;
        temp[4] = 67;
        temp[5] = 0;
        return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(temp);
    }

    public static void RelayPurgeCall()
    {
        RunLayerHelper();
    }

    /// <summary>
    /// Deletes the layer state named by GetColorLayerKey from the active database. When no such
    /// state exists the HasLayerState check turns the call into a no-op.
    /// </summary>
    public static void DeleteNamedLayerState()
    {
        LayerStateManager lsm = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
        string layerState = GetColorLayerKey();
        if (lsm.HasLayerState(layerState))
        {
            lsm.DeleteLayerState(layerState);
        }
    }

    public static void RelayLayerStateDelete()
    {
        RunOtherSample();
    }

    public static void RelaySecondaryCall()
    {
        RunNumbering();
    }

    public static string GetLayerName()
    {
        byte[] temp = null;
        if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20936))
        {
            temp = new byte[12];
            temp[0] = 65;
            temp[1] = 0;
            temp[2] = 0;
            temp[3] = 0;
            temp[4] = 66;
            temp[5] = 0;
        }
        temp[6] = 0;
        temp[7] = 0;
        temp[8] = 67;
        temp[9] = 0;
        temp[10] = 0;
        temp[11] = 0;
        // UTF-32 uses four bytes per character, so the 12 bytes decode to a three-character name;
        // EnsureFrozenLayer uses this name.
        return System.Text.Encoding.UTF32.GetString(temp);
    }

    public static void PromptAndReportDistance()
    {
        // GetDistance lets the user type a value or pick two points. The prompt text and the alert
        // prefix both come from awcVUJRWe60 with fixed numbers.
        PromptDoubleResult pr = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.awcVUJRWe60(42122));
        // The value is reported only when the prompt status is OK; a cancelled prompt reports
        // nothing.
        if (pr.Status != PromptStatus.OK) return;
        Application.ShowAlertDialog(FeatureFlags.FeatureGate.awcVUJRWe60(42162) + pr.Value.ToString());
    }

    public static string GetEntityNameText()
    {
        byte[] temp = null;
        if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20940))
        {
            temp = new byte[52];
            temp[0] = 67;
            temp[1] = 0;
            temp[2] = 0;
            temp[3] = 0;
            temp[4] = 111;
            temp[5] = 0;
            temp[6] = 0;
            temp[7] = 0;
            temp[8] = 108;
            temp[9] = 0;
            temp[10] = 0;
            temp[11] = 0;
            temp[12] = 111;
            temp[13] = 0;
            temp[14] = 0;
            temp[15] = 0;
            temp[16] = 114;
            temp[17] = 0;
            temp[18] = 0;
            temp[19] = 0;
            temp[20] = 76;
            temp[21] = 0;
            temp[22] = 0;
            temp[23] = 0;
            temp[24] = 105;
            temp[25] = 0;
        }
        temp[26] = 0;
        temp[27] = 0;
        temp[28] = 110;
        temp[29] = 0;
        temp[30] = 0;
        temp[31] = 0;
        temp[32] = 101;
        temp[33] = 0;
        temp[34] = 0;
        temp[35] = 0;
        temp[36] = 116;
        temp[37] = 0;
        temp[38] = 0;
        temp[39] = 0;
        temp[40] = 121;
        temp[41] = 0;
        temp[42] = 0;
        temp[43] = 0;
        temp[44] = 112;
        temp[45] = 0;
        temp[46] = 0;
        temp[47] = 0;
        temp[48] = 101;
        temp[49] = 0;
        temp[50] = 0;
        temp[51] = 0;
        // UTF-32 takes four bytes per character, so the 52 bytes decode to 13 characters.
        return System.Text.Encoding.UTF32.GetString(temp);
    }

    /// <summary>
    /// Draws two concentric circles in model space, but only when the gate returns true.
    /// </summary>
    public static void DrawOffsetCircles()
    {
        if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20944))
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle circ = new Circle();
                circ.SetDatabaseDefaults();
                circ.Center = new Point3d(32.229, 237.241, 156.29);
                circ.Radius = 82.17;
                btr.AppendEntity(circ);
                tr.AddNewlyCreatedDBObject(circ, true);
                // The clone keeps the first circle's center and other properties, so only the
                // radius differs: 82.17 for the original and 202.223 for the copy.
                Circle cClone = circ.Clone() as Circle;
                cClone.Radius = 202.223;
                btr.AppendEntity(cClone);
                tr.AddNewlyCreatedDBObject(cClone, true);
                tr.Commit();
            }
        }
    }

    /// <summary>
    /// Repeats PromptAndReportDistance step for step with the same prompt and prefix numbers, so
    /// changing the text in one method does not change it in the other.
    /// </summary>
    public static void ShowDistanceInput()
    {
        PromptDoubleResult pr = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.awcVUJRWe60(42122));
        if (pr.Status != PromptStatus.OK) return;
        Application.ShowAlertDialog(FeatureFlags.FeatureGate.awcVUJRWe60(42162) + pr.Value.ToString());
    }

    /// <summary>
    /// Places a feature control frame at a fixed location in model space, and returns early when
    /// the gate returns true.
    /// </summary>
    public static void AddFeatureControlFrame()
    {
        if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20948))
        {
            return;
        }
        Database db = Application.DocumentManager.MdiActiveDocument.Database;
        using (Transaction tr = db.TransactionManager.StartTransaction())
        {
            BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            FeatureControlFrame fcf = new FeatureControlFrame();
            fcf.SetDatabaseDefaults();
            // The frame's whole content comes from GetEncodedTextOne.
            fcf.Text = GetEncodedTextOne();
            fcf.Location = new Point3d(62.14, 165.16, 159.164);
            btr.AppendEntity(fcf);
            tr.AddNewlyCreatedDBObject(fcf, true);
            tr.Commit();
        }
    }

    /// <summary>
    /// Draws a closed six-vertex polyline scaled by 47.205 about a fixed base point, and does so
    /// only when the gate returns true.
    /// </summary>
    public static void DrawScaledPolyline2()
    {
        if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20952))
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Polyline polyline = new Polyline();
                polyline.SetDatabaseDefaults();
                polyline.AddVertexAt(0, new Point2d(171.144, 166.228), 227.137, 124.19, 54.139);
                polyline.AddVertexAt(1, new Point2d(183.242, 227.22), 17.102, 160.101, 211.187);
                polyline.AddVertexAt(2, new Point2d(16.51, 26.69), 230.171, 94.206, 247.198);
                polyline.AddVertexAt(3, new Point2d(218.82, 77.15), 255.107, 171.22, 158.115);
                polyline.AddVertexAt(4, new Point2d(187.61, 44.115), 62.4, 193.184, 177.139);
                polyline.AddVertexAt(5, new Point2d(106.128, 115.203), 158.162, 208.97, 103.148);
                polyline.Closed = true;
                // Scaling moves each vertex to base + 47.205 × (vertex − base). For vertex 0's X
                // this gives 25.146 + 47.205 × (171.144 − 25.146) ≈ 6916.98. The scaling is
                // applied before the polyline is appended, so only the scaled shape is stored.
                polyline.TransformBy(Matrix3d.Scaling(47.205, new Point3d(25.146, 200.123, 102.53)));
                btr.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);
                tr.Commit();
            }
        }
    }

    public static void RelayFeatureFrameCreation()
    {
        RunNvhHelper();
    }

    public static void RelayCircleCreation()
    {
        RunStep09();
    }
        public static void RelayTextAlert()
    {
        RunHatchStep2();
    }

    /// <summary>
    /// Draws two concentric circles, an outer one of radius 144.108 and an inner one of radius
    /// 81.126, and returns early when the gate returns true.
    /// </summary>
    public static void DrawNestedCircles()
    {
        if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20956))
        {
            return;
        }
        Database db = Application.DocumentManager.MdiActiveDocument.Database;
        using (Transaction tr = db.TransactionManager.StartTransaction())
        {
            BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            Circle circ = new Circle();
            circ.SetDatabaseDefaults();
            circ.Center = new Point3d(21.63, 247.212, 21.108);
            circ.Radius = 144.108;
            btr.AppendEntity(circ);
            tr.AddNewlyCreatedDBObject(circ, true);
            Circle cClone = circ.Clone() as Circle;
            cClone.Radius = 81.126;
            btr.AppendEntity(cClone);
            tr.AddNewlyCreatedDBObject(cClone, true);
            tr.Commit();
        }
    }

    public static string GetTemplateFileName()
    {
        byte[] temp = null;
        if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20960))
        {
            temp = new byte[21];
            temp[0] = 84;
            temp[1] = 101;
            temp[2] = 109;
            temp[3] = 112;
            temp[4] = 108;
            temp[5] = 97;
            temp[6] = 116;
            temp[7] = 101;
            temp[8] = 43;
            temp[9] = 65;
            temp[10] = 70;
        }
        temp[11] = 119;
        temp[12] = 45;
        temp[13] = 97;
        temp[14] = 99;
        temp[15] = 97;
        temp[16] = 100;
        temp[17] = 46;
        temp[18] = 100;
        temp[19] = 119;
        temp[20] = 116;
        // Decodes the 21-byte array with UTF-7.
        return System.Text.Encoding.UTF7.GetString(temp);
    }

    /// <summary>
    /// Lets the user select objects through a filter with one condition, group code 14 paired with
    /// the value from GetUtf32Short, and then reports how many objects were selected.
    /// </summary>
    public static void CountSelectedEntities3()
    {
        Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
        TypedValue selectFilters = new TypedValue(14, GetUtf32Short());
        SelectionFilter filter = new SelectionFilter(new TypedValue[] { selectFilters });
        PromptSelectionResult res = ed.GetSelection(filter);
        // Any status other than OK, such as a cancelled prompt, shows the message from
        // FeatureGate.GetString(71305) instead of a count.
        if (res.Status == PromptStatus.OK)
        {
            SelectionSet set = res.Value;
            // For example, with 5 objects selected the alert shows the GetSelectionCountPrefix
            // text followed by 5.
            Application.ShowAlertDialog(GetSelectionCountPrefix() + set.Count.ToString());
        }
        else
        {
            Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71305));
        }
    }

    public static void RelayEntityCount()
    {
        ShowSelectedObjectCount();
    }

    public static string GetTextStyleKey()
    {
        byte[] temp = null;
        if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20964))
        {
            temp = new byte[15];
            temp[0] = 76;
            temp[1] = 79;
            temp[2] = 67;
            temp[3] = 65;
            temp[4] = 76;
            temp[5] = 82;
            temp[6] = 79;
            temp[7] = 79;
        }
        temp[8] = 84;
        temp[9] = 80;
        temp[10] = 82;
        temp[11] = 69;
        temp[12] = 70;
        temp[13] = 73;
        temp[14] = 88;
        // Decodes the 15-byte array with UTF-7.
        return System.Text.Encoding.UTF7.GetString(temp);
    }

    public static void RelayStyleKey()
    {
        AddPointAndSetPointStyle();
    }

    public static void RelayFrameText()
    {
        RunDimensionStep2();
    }

    /// <summary>
    /// Draws two concentric circles whose radii differ by only 1.507 (205.253 and 206.76), and
    /// returns early when the gate returns true.
    /// </summary>
    public static void DrawTwinCircles()
    {
        if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20968))
        {
            return;
        }
        Database db = Application.DocumentManager.MdiActiveDocument.Database;
        using (Transaction tr = db.TransactionManager.StartTransaction())
        {
            BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            Circle circ = new Circle();
            circ.SetDatabaseDefaults();
            circ.Center = new Point3d(172.133, 89.1, 149.145);
            circ.Radius = 205.253;
            btr.AppendEntity(circ);
            tr.AddNewlyCreatedDBObject(circ, true);
            Circle cClone = circ.Clone() as Circle;
            cClone.Radius = 206.76;
            btr.AppendEntity(cClone);
            tr.AddNewlyCreatedDBObject(cClone, true);
            tr.Commit();
        }
    }

    /// <summary>
    /// Builds the prefix that CountSelectedEntities3 shows before the selection count; the 28 bytes
    /// are decoded with UTF-7.
    /// </summary>
    public static string GetSelectionCountPrefix()
    {
        byte[] temp = null;
        if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20972))
        {
            temp = new byte[28];
            temp[0] = 78;
            temp[1] = 117;
            temp[2] = 109;
            temp[3] = 98;
            temp[4] = 101;
            temp[5] = 114;
            temp[6] = 32;
            temp[7] = 111;
            temp[8] = 102;
            temp[9] = 32;
            temp[10] = 111;
            temp[11] = 98;
            temp[12] = 106;
            temp[13] = 101;
        }
        temp[14] = 99;
        temp[15] = 116;
        temp[16] = 115;
        temp[17] = 32;
        temp[18] = 115;
        temp[19] = 101;
        temp[20] = 108;
        temp[21] = 101;
        temp[22] = 99;
        temp[23] = 116;
        temp[24] = 101;
        temp[25] = 100;
        temp[26] = 58;
        temp[27] = 32;
        return System.Text.Encoding.UTF7.GetString(temp);
    }

    public static void RelayPrefixLookup()
    {
        RunDeleteStep();
    }

    public static string GetSelectionCountMessage3()
    {
        byte[] temp = null;
        if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(20976))
        {
            temp = new byte[31];
            temp[0] = 78;
            temp[1] = 117;
            temp[2] = 109;
            temp[3] = 98;
            temp[4] = 101;
            temp[5] = 114;
            temp[6] = 32;
            temp[7] = 111;
            temp[8] = 102;
            temp[9] = 32;
            temp[10] = 111;
            temp[11] = 98;
            temp[12] = 106;
            temp[13] = 101;
            temp[14] = 99;
            temp[15] = 116;
        }
        temp[16] = 115;
        temp[17] = 32;
        temp[18] = 115;
        temp[19] = 101;
        temp[20] = 108;
        temp[21] = 101;
        temp[22] = 99;
        temp[23] = 116;
        temp[24] = 101;
        temp[25] = 100;
        temp[26] = 58;
        temp[27] = 32;
        temp[28] = 50;
        temp[29] = 52;
        temp[30] = 51;
        // Decodes 31 bytes with the encoding that GetEncoding returns for awcVUJRWe60(0).
        return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(temp);
    }

    public static void RelayDrawEntity()
    {
        CountSelectedEntities();
    }

    public static void RelayDbPoint()
    {
        RunStepTwentyThree2();
    }

    public static void RelayPdmodeSet()
    {
        TriggerFirstPass();
    }

    /// <summary>
    /// Adds a point entity to model space and sets the drawing's point display, but only when the
    /// gate returns true.
    /// </summary>
    public static void DrawPointWithPdmode()
    {
        if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20980))
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                DBPoint pt = new DBPoint(new Point3d(39.225, 27.155, 221.165));
                pt.SetDatabaseDefaults();
                btr.AppendEntity(pt);
                tr.AddNewlyCreatedDBObject(pt, true);
                // Pdmode and Pdsize are database-wide settings, so they change how every point in
                // the drawing is displayed, not only the new one.
                db.Pdmode = 34;
                db.Pdsize = 117.84;
                tr.Commit();
            }
        }
    }
}
}
