/*
 * Static AutoCAD routines that add entities to model space of the active drawing, remove an
 * unreferenced layer, count selections and list layer names, along with byte-array string builders
 * and InvokeStep methods that only forward to another routine. Each entity-creating routine takes
 * the active document's database and starts a transaction. It opens the block table for read and
 * model space for write, appends the new entity, registers it with AddNewlyCreatedDBObject and
 * commits. Disposing the transaction without Commit discards the changes. Most command routines
 * run only under a FeatureGate.IsBlocked check on a numeric id, and their messages and names come
 * from string getters here and in other classes.
 */
namespace CadDrawingTools3;

using System.Collections.Generic;
using System.ComponentModel;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

public partial class PointXComparer : IComparer<PointModels.ProjectedPoint>
{
    /// <summary>
    /// Places one feature control frame in model space, only when gate 19144 is not blocked. Its
    /// text comes from GetFormatTemplateTwo and its location is a fixed point.
    /// </summary>
    public static void AddFeatureControlFrame3()
    {
        if (!FeatureFlags.FeatureGate.IsBlocked(19144)){
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using Transaction tr = database.TransactionManager.StartTransaction();
            BlockTable bt  = tr.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            FeatureControlFrame featureControlFrame = new FeatureControlFrame();
            // SetDatabaseDefaults gives the new entity the database's current layer, color,
            // linetype and similar settings before the properties below override its text and
            // location.
            featureControlFrame.SetDatabaseDefaults();
            featureControlFrame.Text = GetFormatTemplateTwo();
            featureControlFrame.Location = new Point3d(1.89,126.119,208.221);
            btr.AppendEntity(featureControlFrame);
            // Registering the appended entity lets the transaction commit it, or drop it if the
            // transaction is disposed without Commit.
            tr.AddNewlyCreatedDBObject(featureControlFrame, true);
            tr.Commit();
        }
    }

    /// <summary>
    /// Builds a string by decoding 32 bytes as UTF-32, where each group of four bytes forms one
    /// character, so the result has eight characters. The first sixteen bytes are written inside
    /// the gate check on 19148 and the rest after it.
    /// </summary>
    public static string BuildUtf32Text()
    {
        byte[] array = default;
        if (!FeatureFlags.FeatureGate.IsBlocked(19148)){array = new byte[32];
        array[0] = 97;
        array[1] = 0;
        array[2] = 0;
        array[3] = 0;
        array[4] = 99;
        array[5] = 0;
        array[6] = 0;
        array[7] = 0;
        array[8] = 97;
        array[9] = 0;
        array[10] = 0;
        array[11] = 0;
        array[12] = 100;
        array[13] = 0;
        array[14] = 0;
        array[15] = 0;
        }
        array[16] = 46;
        array[17] = 0;
        array[18] = 0;
        array[19] = 0;
        array[20] = 108;
        array[21] = 0;
        array[22] = 0;
        array[23] = 0;
        array[24] = 105;
        array[25] = 0;
        array[26] = 0;
        array[27] = 0;
        array[28] = 110;
        array[29] = 0;
        array[30] = 0;
        array[31] = 0;
        return System.Text.Encoding.UTF32.GetString(array);
    }

    /// <summary>
    /// The InvokeStep methods only forward to another routine, sometimes through each other. For
    /// example, InvokeStepEight calls InvokeStepTwo, which calls ListAllLayerNames, and
    /// InvokeStepTwelve calls InvokeStepFourteen, which calls RunBatchUpdate.
    /// </summary>
    public static void InvokeStepOne()
    {
        RunStep04();
    }

    public static void InvokeStepTwo()
    {
        ListAllLayerNames();
    }

    public static void InvokeStepThree()
    {
        AddOrdinateDimension2();
    }

    public static void InvokeStepFour()
    {
        AddAngularDimension2();
    }

    public static void InvokeStepFive()
    {
        SetCurrentLinetypeFromTable();
    }

    /// <summary>
    /// Removes the layer named by GetAbcText only if it exists and nothing in the drawing
    /// references it. The body runs when gate 19152 is not blocked.
    /// </summary>
    public static void PurgeLayerIfUnused2()
    {
        if (!FeatureFlags.FeatureGate.IsBlocked(19152)){
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                string newLayer = GetAbcText();
                if (lt.Has(newLayer))
                {
                    ObjectIdCollection ids = new ObjectIdCollection();
                    ids.Add(lt[newLayer]);
                    // Database.Purge removes from the collection every id that is still
                    // referenced, so after this call the collection holds the layer id only when
                    // the layer can be removed.
                    db.Purge(ids);
                    // An empty collection means the layer is in use, so the method ends without
                    // committing and the drawing is left unchanged.
                    if (ids.Count>0){
                        LayerTableRecord ltr = tr.GetObject(ids[0], OpenMode.ForWrite) as LayerTableRecord;
                        try
                        {
                            // If Erase throws, the catch shows the error prefix plus the exception
                            // message and Commit is skipped, so disposing the transaction rolls
                            // the erase back.
                            ltr.Erase(true);
                            tr.Commit();
                        }
                        catch (System.Exception ex)
                        {
                            Application.ShowAlertDialog(CadDrawingTools.CadSampleCommands.GetErrorPrefix2() + ex.Message);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws a six-vertex polyline plus its offset curves in model space. The body runs only when
    /// IsBlocked(19156) returns true.
    /// </summary>
    public static void AddOffsetPolylines()
    {
        if (FeatureFlags.FeatureGate.IsBlocked(19156)){
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using Transaction tr = database.TransactionManager.StartTransaction();
            BlockTable bt  = tr.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            Polyline poly2024 = new Polyline();
            poly2024.SetDatabaseDefaults();
            // Each AddVertexAt call takes the vertex index, its 2D position, the bulge of the
            // segment that starts at this vertex, and that segment's start and end widths. So
            // vertex 0 gets bulge 220.24 and widths 69.8 and 255.81.
            poly2024.AddVertexAt(0, new Point2d(83.67, 95.244), 220.24, 69.8, 255.81);
            poly2024.AddVertexAt(1, new Point2d(236.224, 251.16), 186.177, 127.164, 128.62);
            poly2024.AddVertexAt(2, new Point2d(97.128, 228.84), 117.124, 247.134, 234.17);
            poly2024.AddVertexAt(3, new Point2d(45.103, 207.121), 165.112, 59.71, 29.167);
            poly2024.AddVertexAt(4, new Point2d(105.78, 86.249), 242.167, 7.155, 57.15);
            poly2024.AddVertexAt(5, new Point2d(85.226, 222.17), 137.123, 200.17, 122.103);
            btr.AppendEntity(poly2024);
            tr.AddNewlyCreatedDBObject(poly2024, true);
            // GetOffsetCurves returns new entities at distance 132.128 that are not yet in the
            // database. The loop below appends and registers each one, since otherwise they would
            // not become part of model space when the transaction commits.
            DBObjectCollection oc = poly2024.GetOffsetCurves(132.128);
            foreach (Entity ent in oc)
            {
                btr.AppendEntity(ent);
                tr.AddNewlyCreatedDBObject(ent, true);
            }
            tr.Commit();
        }
    }

    /// <summary>
    /// Decodes five bytes as UTF-8. Every value is below 128, so each byte becomes one character
    /// and the result is five characters long.
    /// </summary>
    public static string GetMTextTypeName3()
    {
        byte[] array = new byte[5];
        array[0] = 77;
        array[1] = 84;
        array[2] = 69;
        array[3] = 88;
        array[4] = 84;
        return System.Text.Encoding.UTF8.GetString(array);
    }

    public static void InvokeStepSix()
    {
        RunStep17();
    }

    public static void InvokeStepSeven()
    {
        RunDemoStep06();
    }

    /// <summary>
    /// Prompts for a selection limited by a two-entry filter and shows how many objects were
    /// picked. When the prompt does not end with OK, for example on cancel, it shows the text from
    /// FeatureGate.GetString(71403) instead.
    /// </summary>
    public static void SelectEntitiesByFilter2()
    {
        Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
        TypedValue[] typeValue = new TypedValue[2];
        // Each TypedValue pairs a numeric code with a value, and a selection filter by default
        // accepts only objects matching all listed pairs. Here those are code 201 with
        // GetMTextTypeName and code 25 with GetStarTextLabel.
        typeValue[0] = new(201,GetMTextTypeName());
        typeValue[1] = new(25,GetStarTextLabel());
        SelectionFilter filter = new SelectionFilter(typeValue);
        PromptSelectionResult psr = ed.GetSelection(filter);
        if (psr.Status == PromptStatus.OK)
        {
            SelectionSet ss = psr.Value;
            Application.ShowAlertDialog(GetObjectsSelectedText2()+ss.Count);
        }
        else
        {
            Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71403));
        }
    }

    public static void InvokeStepEight()
    {
        InvokeStepTwo();
    }

    public static void InvokeStepNine()
    {
        AddLayerAndCircle();
    }

    public static void InvokeStepTen()
    {
        PurgeLayerIfExists();
    }

    public static void InvokeStepEleven()
    {
        RunDemoStep11();
    }

    /// <summary>
    /// Decodes 13 bytes with the UTF-7 encoding. The first seven bytes are written inside the gate
    /// check on 19160 and the last six after it.
    /// </summary>
    public static string GetUtf7Text2()
    {
        byte[] array = default;
        if (!FeatureFlags.FeatureGate.IsBlocked(19160)){array = new byte[13];
        array[0] = 67;
        array[1] = 111;
        array[2] = 108;
        array[3] = 111;
        array[4] = 114;
        array[5] = 76;
        array[6] = 105;
        }
        array[7] = 110;
        array[8] = 101;
        array[9] = 116;
        array[10] = 121;
        array[11] = 112;
        array[12] = 101;
        return System.Text.Encoding.UTF7.GetString(array);
    }

    /// <summary>
    /// Adds one ordinate dimension between a fixed defining point and a fixed leader end point.
    /// UsingXAxis set to true makes it an X-datum ordinate, and the body runs when gate 19164 is
    /// not blocked.
    /// </summary>
    public static void AddOrdinateDimension()
    {
        if (!FeatureFlags.FeatureGate.IsBlocked(19164)){
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using Transaction tr = database.TransactionManager.StartTransaction();
            BlockTable bt  = tr.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            OrdinateDimension dim = new OrdinateDimension();
            dim.SetDatabaseDefaults();
            dim.UsingXAxis = true;
            dim.DefiningPoint = new Point3d(141.138, 175.62, 6.139);
            dim.LeaderEndPoint = new Point3d(192.108, 131.1, 148.14);
            // database.Dimstyle is the id of the current dimension style, so the dimension follows
            // whichever style is current when the routine runs.
            dim.DimensionStyle = database.Dimstyle;
            btr.AppendEntity(dim);
            tr.AddNewlyCreatedDBObject(dim, true);
            tr.Commit();
        }
    }

    public static void InvokeStepTwelve()
    {
        InvokeStepFourteen();
    }

    public static void InvokeStepThirteen()
    {
        ShowCrossingWindowCount2();
    }

    /// <summary>
    /// Makes sure the linetype named by CadSampleCommands.GetLinetypeName is in the drawing,
    /// loading it from the file named by OptionsForm.DecodeUtf32Text when it is missing. It then
    /// draws a circle with that linetype, only when gate 19168 is not blocked.
    /// </summary>
    public static void AddLinetypedCircle()
    {
        if (!FeatureFlags.FeatureGate.IsBlocked(19168)){
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LinetypeTable lt = (LinetypeTable)tr.GetObject(db.LinetypeTableId, OpenMode.ForRead);
                string newLt = CadDrawingTools.CadSampleCommands.GetLinetypeName();
                if (!lt.Has(newLt))
                {
                    // The load has to come before the circle's Linetype is set, because a linetype
                    // name assigned to an entity must already exist in the linetype table.
                    db.LoadLineTypeFile(newLt, AutoCadTools2.OptionsForm.DecodeUtf32Text());
                }
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle acCirc = new Circle();
                acCirc.SetDatabaseDefaults();
                acCirc.Center = new Point3d(150.63, 176.88, 222.133);
                acCirc.Radius = 168.87;
                acCirc.Linetype = newLt;
                btr.AppendEntity(acCirc);
                tr.AddNewlyCreatedDBObject(acCirc, true);
                tr.Commit();
            }
        }
    }

    public static void InvokeStepFourteen()
    {
        RunBatchUpdate();
    }

    /// <summary>
    /// Asks for two selections in a row and shows the combined number of object ids. The body runs
    /// only when IsBlocked(19172) returns true.
    /// </summary>
    public static void ShowSelectionCount3()
    {
        if (FeatureFlags.FeatureGate.IsBlocked(19172)){
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            PromptSelectionResult psr = ed.GetSelection();
            ObjectIdCollection ssIds = new ObjectIdCollection();
            if (psr.Status == PromptStatus.OK)
            {
                // If the first prompt is cancelled or fails, the collection stays empty and the
                // second selection alone decides the count.
                ssIds = new ObjectIdCollection(psr.Value.GetObjectIds());
            }
            psr = ed.GetSelection();
            if (psr.Status == PromptStatus.OK)
            {
                SelectionSet ss = psr.Value;
                // Example: picking three objects and then two shows five; cancelling the first
                // prompt and picking four shows four; cancelling both shows zero.
                if (ssIds.Count==0){
                    ssIds = new ObjectIdCollection(ss.GetObjectIds());
                }
                else
                {
                    foreach (ObjectId objId in ss.GetObjectIds())
                    {
                        ssIds.Add(objId);
                    }
                }
            }
            Application.ShowAlertDialog(GetObjectCountMessage() + ssIds.Count);
        }
    }

    public static void InvokeStepFifteen()
    {
        CadUtilities.DrawingCommands.RunSelectionCountCommand();
    }

    /// <summary>
    /// Decodes 56 bytes with the encoding whose name FeatureGate.GetText(84) returns. Bytes 0 to 27
    /// are written inside the gate check on 19176 and bytes 28 to 55 after it, and every
    /// odd-indexed byte is zero.
    /// </summary>
    public static string GetUnicodePromptText()
    {
        byte[] array = default;
        if (!FeatureFlags.FeatureGate.IsBlocked(19176)){array = new byte[56];
        array[0] = 78;
        array[1] = 0;
        array[2] = 117;
        array[3] = 0;
        array[4] = 109;
        array[5] = 0;
        array[6] = 98;
        array[7] = 0;
        array[8] = 101;
        array[9] = 0;
        array[10] = 114;
        array[11] = 0;
        array[12] = 32;
        array[13] = 0;
        array[14] = 111;
        array[15] = 0;
        array[16] = 102;
        array[17] = 0;
        array[18] = 32;
        array[19] = 0;
        array[20] = 111;
        array[21] = 0;
        array[22] = 98;
        array[23] = 0;
        array[24] = 106;
        array[25] = 0;
        array[26] = 101;
        array[27] = 0;
        }
        array[28] = 99;
        array[29] = 0;
        array[30] = 116;
        array[31] = 0;
        array[32] = 115;
        array[33] = 0;
        array[34] = 32;
        array[35] = 0;
        array[36] = 115;
        array[37] = 0;
        array[38] = 101;
        array[39] = 0;
        array[40] = 108;
        array[41] = 0;
        array[42] = 101;
        array[43] = 0;
        array[44] = 99;
        array[45] = 0;
        array[46] = 116;
        array[47] = 0;
        array[48] = 101;
        array[49] = 0;
        array[50] = 100;
        array[51] = 0;
        array[52] = 58;
        array[53] = 0;
        array[54] = 32;
        array[55] = 0;
        return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(array);
    }

    /// <summary>
    /// Ensures the layer named by GetAbcText exists, creating it if missing, and then draws a
    /// circle on that layer. The body runs only when IsBlocked(19180) returns true.
    /// </summary>
    public static void AddLayerAndCircle()
    {
        if (FeatureFlags.FeatureGate.IsBlocked(19180)){
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                string newLayer = GetAbcText();
                if (!lt.Has(newLayer))
                {
                    LayerTableRecord ltr = new LayerTableRecord();
                    ltr.Name = newLayer;
                    // The layer table was opened ForRead, so it must be upgraded to write before
                    // Add. The new record is then registered with the transaction so the commit
                    // keeps it.
                    lt.UpgradeOpen();
                    lt.Add(ltr);
                    tr.AddNewlyCreatedDBObject(ltr, true);
                }
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle acCirc = new Circle();
                acCirc.SetDatabaseDefaults();
                acCirc.Center = new Point3d(59.84, 84.236, 6.6);
                acCirc.Radius = 106.229;
                // Assigning this layer name is valid because the block above guarantees that a
                // layer with this name exists by this point.
                acCirc.Layer = newLayer;
                btr.AppendEntity(acCirc);
                tr.AddNewlyCreatedDBObject(acCirc, true);
                tr.Commit();
            }
        }
    }

    public static void InvokeStepSixteen()
    {
        AddSplineWithControlPoint();
    }

    public static void InvokeStepSeventeen()
    {
        RunStepThirteen();
    }

    /// <summary>
    /// Follows the same purge-then-erase steps as PurgeLayerIfUnused2, but takes the name from
    /// GetAbcText2 and the error prefix from GetErrorPrefix3. Its body runs only when
    /// IsBlocked(19184) returns true.
    /// </summary>
    public static void PurgeLayerIfExists()
    {
        if (FeatureFlags.FeatureGate.IsBlocked(19184)){
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                string newLayer = GetAbcText2();
                if (lt.Has(newLayer))
                {
                    ObjectIdCollection ids = new ObjectIdCollection();
                    ids.Add(lt[newLayer]);
                    db.Purge(ids);
                    if (ids.Count>0){
                        LayerTableRecord ltr = tr.GetObject(ids[0], OpenMode.ForWrite) as LayerTableRecord;
                        try
                        {
                            ltr.Erase(true);
                            tr.Commit();
                        }
                        catch (System.Exception ex)
                        {
                            Application.ShowAlertDialog(CadDrawingTools.CadSampleCommands.GetErrorPrefix3() + ex.Message);
                        }
                    }
                }
            }
        }
    }

    public static void InvokeStepEighteen()
    {
        RunStepNineteen();
    }

    /// <summary>
    /// Decodes seven bytes with the encoding named by FeatureGate.GetText(0), so the resulting text
    /// depends on which encoding that call selects.
    /// </summary>
    public static string GetErrorPrefixText2()
    {
        byte[] array = new byte[7];
        array[0] = 69;
        array[1] = 114;
        array[2] = 114;
        array[3] = 111;
        array[4] = 114;
        array[5] = 58;
        array[6] = 10;
        return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(array);
    }

    /// <summary>
    /// Selects objects inside or crossing the window spanned by two fixed corner points, without
    /// prompting the user. It shows the count, or the message from GetSelectedObjectsMessage2 when
    /// the status is not OK.
    /// </summary>
    public static void ShowCrossingWindowCount2()
    {
        Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
        PromptSelectionResult psr = ed.SelectCrossingWindow(new Point3d(124.198, 107.102, 185.253), new Point3d(132.116, 176.123, 231.231));
        if (psr.Status == PromptStatus.OK)
        {
            SelectionSet ss = psr.Value;
            Application.ShowAlertDialog(GetSelectedCountText()+ss.Count);
        }
        else
        {
            Application.ShowAlertDialog(GetSelectedObjectsMessage2());
        }
    }

    /// <summary>
    /// Joins every layer name in the drawing into one string and shows it after the prompt from
    /// GetLayersInDrawingPrompt. The body runs when gate 19188 is not blocked.
    /// </summary>
    public static void ListAllLayerNames()
    {
        if (!FeatureFlags.FeatureGate.IsBlocked(19188)){
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                string layers = "";
                LayerTableRecord ltr = null;
                // Enumerating the layer table yields record ids, and each is opened read-only.
                // Nothing is written, so the transaction is never committed and disposing it
                // changes nothing.
                foreach (ObjectId id in lt)
                {
                    ltr = tr.GetObject(id, OpenMode.ForRead) as LayerTableRecord;
                    // The separator from GetText(35108) goes before every name, so the string
                    // always starts with a separator. For example, layers 0 and Walls give
                    // separator, 0, separator, Walls.
                    layers = layers + FeatureFlags.FeatureGate.GetText(35108) + ltr.Name;
                }
                Application.ShowAlertDialog(GetLayersInDrawingPrompt()+layers);
            }
        }
    }

    public static void InvokeStepNineteen()
    {
        InvokeStepOne();
    }

    public static void InvokeStepTwenty()
    {
        RunFifthPass();
    }

    /// <summary>
    /// Decodes 64 bytes with the encoding named by GetText(84), in the same way as
    /// GetUnicodePromptText. Bytes 0 to 31 are written inside the gate check on 19192 and bytes 32
    /// to 63 after it.
    /// </summary>
    public static string GetUnicodeWarningText()
    {
        byte[] array = default;
        if (!FeatureFlags.FeatureGate.IsBlocked(19192)){array = new byte[64];
        array[0] = 84;
        array[1] = 0;
        array[2] = 104;
        array[3] = 0;
        array[4] = 101;
        array[5] = 0;
        array[6] = 32;
        array[7] = 0;
        array[8] = 108;
        array[9] = 0;
        array[10] = 97;
        array[11] = 0;
        array[12] = 121;
        array[13] = 0;
        array[14] = 101;
        array[15] = 0;
        array[16] = 114;
        array[17] = 0;
        array[18] = 115;
        array[19] = 0;
        array[20] = 32;
        array[21] = 0;
        array[22] = 105;
        array[23] = 0;
        array[24] = 110;
        array[25] = 0;
        array[26] = 32;
        array[27] = 0;
        array[28] = 116;
        array[29] = 0;
        array[30] = 104;
        array[31] = 0;
        }
        array[32] = 105;
        array[33] = 0;
        array[34] = 115;
        array[35] = 0;
        array[36] = 32;
        array[37] = 0;
        array[38] = 100;
        array[39] = 0;
        array[40] = 114;
        array[41] = 0;
        array[42] = 97;
        array[43] = 0;
        array[44] = 119;
        array[45] = 0;
        array[46] = 105;
        array[47] = 0;
        array[48] = 110;
        array[49] = 0;
        array[50] = 103;
        array[51] = 0;
        array[52] = 32;
        array[53] = 0;
        array[54] = 97;
        array[55] = 0;
        array[56] = 114;
        array[57] = 0;
        array[58] = 101;
        array[59] = 0;
        array[60] = 58;
        array[61] = 0;
        array[62] = 32;
        array[63] = 0;
        return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(array);
    }

    /// <summary>
    /// Follows the same steps as AddOrdinateDimension with other fixed points and gate 19196. This
    /// is the variant that InvokeStepThree calls.
    /// </summary>
    public static void AddOrdinateDimension2()
    {
        if (!FeatureFlags.FeatureGate.IsBlocked(19196)){
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using Transaction tr = database.TransactionManager.StartTransaction();
            BlockTable bt  = tr.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            OrdinateDimension dim = new OrdinateDimension();
            dim.SetDatabaseDefaults();
            dim.UsingXAxis = true;
            dim.DefiningPoint = new Point3d(83.103, 192.5, 190.159);
            dim.LeaderEndPoint = new Point3d(75.235, 194.147, 8.48);
            dim.DimensionStyle = database.Dimstyle;
            btr.AppendEntity(dim);
            tr.AddNewlyCreatedDBObject(dim, true);
            tr.Commit();
        }
    }

    /// <summary>
    /// Decodes six bytes as UTF-8. All of them are below 128, so the result is six characters long.
    /// </summary>
    public static string GetCenterName()
    {
        byte[] array = new byte[6];
        array[0] = 67;
        array[1] = 101;
        array[2] = 110;
        array[3] = 116;
        array[4] = 101;
        array[5] = 114;
        return System.Text.Encoding.UTF8.GetString(array);
    }
}
