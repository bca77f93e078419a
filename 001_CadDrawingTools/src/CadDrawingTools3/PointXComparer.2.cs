/*
 * Groups AutoCAD command bodies and string helpers in one part of PointXComparer. The string
 * helpers build text from byte arrays with a chosen encoding. The command bodies open the active
 * document's editor or database and do one of three things: prompt for selections and report a
 * count in an alert whose prefix comes from such helpers, draw polylines, offset curves and
 * circles into model space inside a transaction, or save a layer state. Many command bodies run
 * only when FeatureFlags.FeatureGate.TyKVU0Dokl2 gives the required answer for a given number;
 * some need false, others true. The RunStepNN methods only forward to another method, sometimes
 * through another RunStep, as RunStep12 to RunStep01 to DrawOffsetPolylineBatch.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System.Collections.Generic;
using appdebug = Autodesk.AutoCAD.EditorInput.Editor;
using SelFilter = Autodesk.AutoCAD.EditorInput.SelectionFilter;
namespace CadDrawingTools3
{
    public partial class PointXComparer : IComparer<PointModels.ProjectedPoint>
    {
        /// <summary>
        /// Builds a 13-byte array and decodes it with UTF-7, whose character count need not equal
        /// the byte count. The array is allocated, and entries 0 to 6 are set, inside the branch
        /// taken when the gate returns false for 19040; entries 7 to 12 are set after it.
        /// </summary>
        public static string GetUtf7Text()
        {
            byte[] a = null;
            if(!FeatureFlags.FeatureGate.TyKVU0Dokl2(19040))
            {
            a = new byte[13];
            a[0] = 43;
            a[1] = 65;
            a[2] = 67;
            a[3] = 111;
            a[4] = 45;
            a[5] = 84;
            a[6] = 104;
            }
            a[7] = 101;
            a[8] = 43;
            a[9] = 65;
            a[10] = 67;
            a[11] = 111;
            a[12] = 45;
            return System.Text.Encoding.UTF7.GetString(a);
        }
        /// <summary>
        /// Decodes three bytes with the encoding that GetEncoding resolves from
        /// FeatureFlags.FeatureGate.awcVUJRWe60(0). CreateCircleOnNewLayer uses the result as the
        /// layer name that it checks for and creates.
        /// </summary>
        public static string GetAbcText()
        {
            byte[] a = new byte[3];
            a[0] = 65;
            a[1] = 66;
            a[2] = 67;
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(a);
        }
        /// <summary>
        /// Decodes five bytes as UTF-8. ShowFilteredSelectionCount puts the result into the first
        /// entry of its selection filter.
        /// </summary>
        public static string GetMTextTypeName2()
        {
            byte[] a = new byte[5];
            a[0] = 77;
            a[1] = 84;
            a[2] = 69;
            a[3] = 88;
            a[4] = 84;
            return System.Text.Encoding.UTF8.GetString(a);
        }
        /// <summary>
        /// Forwards to DrawOffsetPolylineBatch, which draws only when its own gate check passes.
        /// RunStep12 reaches it through this method.
        /// </summary>
        public static void RunStep01()
        {
            DrawOffsetPolylineBatch();
        }
        /// <summary>
        /// Prompts the user twice for a selection and shows the combined id count after the prefix
        /// from AutoCadTools2.OptionsForm.DecodeUtf32Message. A cancelled first pick leaves an
        /// empty collection, and a cancelled second pick leaves the first result unchanged. If both
        /// are cancelled, the alert shows 0. The whole body is skipped when the gate returns true
        /// for 19044.
        /// </summary>
        public static void ShowSelectionCount()
        {
            if(!FeatureFlags.FeatureGate.TyKVU0Dokl2(19044))
            {
            appdebug d=Application.DocumentManager.MdiActiveDocument.Editor;
            PromptSelectionResult res1=d.GetSelection();
            // Starts empty so the count is defined even when the first prompt does not return OK.
            ObjectIdCollection systests=new ObjectIdCollection();
            if(res1.Status==PromptStatus.OK)
            {
            systests=new ObjectIdCollection(res1.Value.GetObjectIds());
            }
            // Reuses res1 for the second prompt; the ids from the first result were already copied
            // into systests.
            res1=d.GetSelection();
            if(res1.Status==PromptStatus.OK)
            {
            SelectionSet newss=res1.Value;
            // When no ids are held, the second pick replaces the set instead of adding to it. Any
            // other count appends.
            if(systests.Count==0)
            {
            systests=new ObjectIdCollection(newss.GetObjectIds());
            }
            else
            {
            // Ids are appended one at a time, so picking 3 objects and then 2 other objects gives
            // a count of 5.
            foreach(ObjectId id in newss.GetObjectIds())
            {
            systests.Add(id);
            }
            }
            }
            Application.ShowAlertDialog(AutoCadTools2.OptionsForm.DecodeUtf32Message()+
            systests.Count.ToString());
            }
        }
        public static void RunStep02()
        {
            RunLeaderTask();
        }
        /// <summary>
        /// Selects without user picks, taking objects inside or crossing the window between the two
        /// fixed corners. The result depends on the current view of the drawing. On OK the count
        /// follows the GetUtf32Message prefix. Any other status shows the text that
        /// FeatureGate.GetString(71401) returns.
        /// </summary>
        public static void ShowCrossingWindowCount()
        {
            PromptSelectionResult res1=Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(new Point3d(238.41,173.223,103.35),new Point3d(9.241,109.239,155.19));
            if(res1.Status==PromptStatus.OK)
            {
            SelectionSet sset=res1.Value;
            Application.ShowAlertDialog(GetUtf32Message()+sset.Count.ToString());
            }
            else
            {
            Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71401));
            }
        }
        public static void RunStep03()
        {
            SaveLayerStateIfMissing2();
        }
        public static void RunStep04()
        {
            ShowSelectionCount();
        }
        /// <summary>
        /// Decodes 14 bytes with the encoding resolved from awcVUJRWe60(84). As in the other gated
        /// helpers, the first entries (0 to 6) are set only inside the branch taken when the gate
        /// returns false for 19048.
        /// </summary>
        public static string GetErrorPrefixUtf16()
        {
            byte[] a = null;
            if(!FeatureFlags.FeatureGate.TyKVU0Dokl2(19048))
            {
            a = new byte[14];
            a[0] = 69;
            a[1] = 0;
            a[2] = 114;
            a[3] = 0;
            a[4] = 114;
            a[5] = 0;
            a[6] = 111;
            }
            a[7] = 0;
            a[8] = 114;
            a[9] = 0;
            a[10] = 58;
            a[11] = 0;
            a[12] = 10;
            a[13] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(a);
        }
        public static void RunStep05()
        {
            ShowCrossingWindowCount();
        }
        /// <summary>
        /// Prompts for a selection that the editor limits to objects matching both filter entries;
        /// entries without logical operator codes must all match. On OK the count follows
        /// GetObjectSelectedCountMessage. Any other status shows
        /// CadSamples.DrawingSamples.GetObjectSelectedMessage instead.
        /// </summary>
        public static void ShowFilteredSelectionCount()
        {
            Editor ed=Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] values=new TypedValue[2];
            // The filter array is indexed by position, one slot per entry. Group code 0xFA holds
            // the type-name value from GetMTextTypeName2.
            values.SetValue(new TypedValue(0xFA,GetMTextTypeName2()),0);
            // The second entry pairs code 0xBC with the text from GetTheWildcardText. An object
            // passes only if it matches this entry as well as the first.
            values.SetValue(new TypedValue(0xBC,GetTheWildcardText()),1);
            SelFilter flt=new SelFilter(values);
            PromptSelectionResult res1=ed.GetSelection(flt);
            if(res1.Status==PromptStatus.OK)
            {
            SelectionSet ss=res1.Value;
            Application.ShowAlertDialog(GetObjectSelectedCountMessage()+ss.Count.ToString());
            }
            else
            {
            Application.ShowAlertDialog(CadSamples.DrawingSamples.GetObjectSelectedMessage());
            
            }
        }
        /// <summary>
        /// Builds a 28-byte prefix and decodes it with the encoding from awcVUJRWe60(0), the same
        /// call GetAbcText and GetCenterKeyword use. Entries 0 to 13 are set only when the gate
        /// returns false for 19052.
        /// </summary>
        public static string GetSelectedCountPrefix2()
        {
            byte[] a = null;
            if(!FeatureFlags.FeatureGate.TyKVU0Dokl2(19052))
            {
            a = new byte[28];
            a[0] = 78;
            a[1] = 117;
            a[2] = 109;
            a[3] = 98;
            a[4] = 101;
            a[5] = 114;
            a[6] = 32;
            a[7] = 111;
            a[8] = 102;
            a[9] = 32;
            a[10] = 111;
            a[11] = 98;
            a[12] = 106;
            a[13] = 101;
            }
            a[14] = 99;
            a[15] = 116;
            a[16] = 115;
            a[17] = 32;
            a[18] = 115;
            a[19] = 101;
            a[20] = 108;
            a[21] = 101;
            a[22] = 99;
            a[23] = 116;
            a[24] = 101;
            a[25] = 100;
            a[26] = 58;
            a[27] = 32;
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(a);
        }
        /// <summary>
        /// Lists every layer of the active database in one alert, after the
        /// GetLayersInDrawingPrompt text. The layer table and each record are opened for read only
        /// and the transaction is never committed, so disposing it leaves the drawing unchanged.
        /// Runs only when the gate returns false for 19056.
        /// </summary>
        public static void ShowLayerNames2()
        {
            if(!FeatureFlags.FeatureGate.TyKVU0Dokl2(19056))
            {
            Database db=Application.DocumentManager.MdiActiveDocument.Database;
            using(Transaction myT=db.TransactionManager.StartTransaction())
            {
            LayerTable layT=myT.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            string text="";
            foreach(ObjectId id in layT)
            {
            LayerTableRecord layR=myT.GetObject(id, OpenMode.ForRead) as LayerTableRecord;
            // Each name is preceded by the separator from awcVUJRWe60(35108), so the text starts
            // with a separator. For two layers L1 and L2 it reads separator, L1, separator, L2.
            text=text+FeatureFlags.FeatureGate.awcVUJRWe60(35108)+layR.Name;
            }
            Application.ShowAlertDialog(GetLayersInDrawingPrompt()+text);
            }
            }
        }
        public static void RunStep06()
        {
            RunTwentyThirdPass();
        }
        /// <summary>
        /// Adds a six-vertex polyline to model space, then adds every curve that GetOffsetCurves
        /// returns for a distance of 97.112. All of this happens in one transaction committed at
        /// the end. Runs only when the gate returns false for 19060.
        /// </summary>
        public static void DrawOffsetPolyline()
        {
            if(!FeatureFlags.FeatureGate.TyKVU0Dokl2(19060))
            {
            Database acCurDb;
            acCurDb=Application.DocumentManager.MdiActiveDocument.Database;
            using(Transaction acTrans=acCurDb.TransactionManager.StartTransaction())
            {
            BlockTable acBlkTbl;
            acBlkTbl=acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord acBlkTblRec;
            acBlkTblRec=acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            Polyline acPoly=new Polyline();
            acPoly.SetDatabaseDefaults();
            // AddVertexAt takes index, point, bulge, start width and end width; indexes 0 to 5
            // append in order. A bulge is the tangent of a quarter of the arc's included angle, so
            // 114.480 gives about 4 × 89.5°, near 358°, an almost full loop between two vertices.
            acPoly.AddVertexAt(0,new Point2d(158.164,135.36),114.480,65.104,20.169);
            acPoly.AddVertexAt(1,new Point2d(155.102,167.235),37.178,62.800,149.680);
            acPoly.AddVertexAt(2,new Point2d(213.129,124.800),222.172,80.43,22.178);
            acPoly.AddVertexAt(3,new Point2d(70.209,24.238),190.128,13.850,2.350);
            acPoly.AddVertexAt(4,new Point2d(49.230,136.222),44.236,47.16,66.235);
            acPoly.AddVertexAt(5,new Point2d(48.207,6.168),34.810,148.24,233.148);
            // The source polyline stays in the drawing alongside its offsets.
            acBlkTblRec.AppendEntity(acPoly);
            acTrans.AddNewlyCreatedDBObject(acPoly,true);
            // GetOffsetCurves returns new entities that are not yet in any database. Each must be
            // appended to the block record and registered with the transaction to be saved on
            // commit. The sign of the distance picks the side, and the result is a collection, so
            // every member is added.
            DBObjectCollection acDBObjColl=acPoly.GetOffsetCurves(97.112);
            foreach(Entity acEnt in acDBObjColl)
            {
            acBlkTblRec.AppendEntity(acEnt);
            acTrans.AddNewlyCreatedDBObject(acEnt, true);
            }
            // Without Commit, disposing the transaction would discard both the polyline and its
            // offsets.
            acTrans.Commit();
            }
            }
        }
        public static void RunStep07()
        {
            ShowFilteredSelectionCount();
        }
        public static void RunStep08()
        {
            ShowLayerNames2();
        }
        public static void RunStep09()
        {
            DrawOffsetPolyline();
        }
        public static void RunStep10()
        {
            RunTwentyFirstPass();
        }
        public static void RunStep11()
        {
            RunStepTwentyOne();
        }
        public static void RunStep12()
        {
            RunStep01();
        }
        public static void RunStep13()
        {
            CreateCircleOnNewLayer();
        }
        public static void RunStep14()
        {
            RunStep24();
        }
        /// <summary>
        /// Makes sure the layer named by GetAbcText exists, then draws a circle on it in model
        /// space. Both steps share one transaction, so a new layer and the circle are committed
        /// together. This body runs only when the gate returns true for 19064.
        /// </summary>
        public static void CreateCircleOnNewLayer()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(19064))
            {
            Database db=Application.DocumentManager.MdiActiveDocument.Database;
            using(Transaction myT=db.TransactionManager.StartTransaction())
            {
            LayerTable layT=myT.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            string layName=GetAbcText();
            if(layT.Has(layName)==false)
            {
            LayerTableRecord layR;
            layR=new LayerTableRecord();
            layR.Name=layName;
            // The layer table was opened for read. UpgradeOpen switches it to write, which Add
            // requires.
            layT.UpgradeOpen();
            layT.Add(layR);
            // Registering the new record with the transaction lets the transaction manage it and
            // keep it on commit.
            myT.AddNewlyCreatedDBObject(layR, true);
            }
            BlockTable bt=myT.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord cSpace=myT.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            Circle circ=new Circle();
            circ.SetDatabaseDefaults();
            circ.Center=new Point3d(154.250,176.970,191.900);
            circ.Radius=154.207;
            // Assigning Layer by name needs that layer in the database; the block above ensures
            // this whether the layer was present or just added.
            circ.Layer=layName;
            cSpace.AppendEntity(circ);
            myT.AddNewlyCreatedDBObject(circ, true);
            myT.Commit();
            }
            }
        }
        public static void RunStep15()
        {
            RunStep02();
        }
        /// <summary>
        /// Draws a circle of radius 35.700 and moves it by the vector between two fixed points
        /// before adding it to model space. The vector from (93.900,181.62,198.36) to
        /// (64.550,251.116,176.71) is (-29.35,69.496,-21.65), so the center lands at
        /// (161.889,152.096,155.81). Runs only when the gate returns true for 19068.
        /// </summary>
        public static void DrawDisplacedCircle()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(19068))
            {
            Database db=Application.DocumentManager.MdiActiveDocument.Database;
            using(Transaction myT=db.TransactionManager.StartTransaction())
            {
            BlockTable bt=myT.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord cSpace=myT.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            Circle mCir=new Circle();
            mCir.SetDatabaseDefaults();
            mCir.Center=new Point3d(191.239,82.600,177.460);
            mCir.Radius=35.700;
            Vector3d vec=new Point3d(93.900,181.62,198.36).GetVectorTo(new Point3d(64.550,251.116,176.71));
            // A displacement matrix only translates, so the radius and normal are unchanged.
            mCir.TransformBy(Matrix3d.Displacement(vec));
            cSpace.AppendEntity(mCir);
            myT.AddNewlyCreatedDBObject(mCir, true);
            myT.Commit();
            }
            }
        }
        public static void RunStep16()
        {
            InvokeStepThree();
        }
        public static void RunStep17()
        {
            RunHelperJ();
        }
        public static void RunStep18()
        {
            RunStepFifteen();
        }
        /// <summary>
        /// Decodes 32 bytes as UTF-8. Entries 0 to 15 are set in the branch taken when the gate
        /// returns false for 19072, and entries 16 to 31 after it.
        /// </summary>
        public static string GetLayerPrefixMessage()
        {
            byte[] a = null;
            if(!FeatureFlags.FeatureGate.TyKVU0Dokl2(19072))
            {
            a = new byte[32];
            a[0] = 84;
            a[1] = 104;
            a[2] = 101;
            a[3] = 32;
            a[4] = 108;
            a[5] = 97;
            a[6] = 121;
            a[7] = 101;
            a[8] = 114;
            a[9] = 115;
            a[10] = 32;
            a[11] = 105;
            a[12] = 110;
            a[13] = 32;
            a[14] = 116;
            a[15] = 104;
            }
            a[16] = 105;
            a[17] = 115;
            a[18] = 32;
            a[19] = 100;
            a[20] = 114;
            a[21] = 97;
            a[22] = 119;
            a[23] = 105;
            a[24] = 110;
            a[25] = 103;
            a[26] = 32;
            a[27] = 97;
            a[28] = 114;
            a[29] = 101;
            a[30] = 58;
            a[31] = 32;
            return System.Text.Encoding.UTF8.GetString(a);
        }
        /// <summary>
        /// Runs a crossing-window selection, so objects only partly inside the box are counted as
        /// well. On success it shows the GetObjectsSelectedUtf8 prefix and the count; otherwise it
        /// shows the text from FeatureGate.GetString(71402).
        /// </summary>
        public static void ShowWindowSelectionCount()
        {
            PromptSelectionResult res1=Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(new Point3d(169.200,162.71,255.107),new Point3d(235.116,228.96,152.123));
            if(res1.Status==PromptStatus.OK)
            {
            SelectionSet sset=res1.Value;
            Application.ShowAlertDialog(GetObjectsSelectedUtf8()+sset.Count.ToString());
            }
            else
            {
            Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71402));
            }
        }
        public static void RunStep19()
        {
            RunStep33();
        }
        /// <summary>
        /// RunStep20 and RunStep09 both forward to DrawOffsetPolyline, so each call adds another
        /// polyline and its offsets whenever the gate allows.
        /// </summary>
        public static void RunStep20()
        {
            DrawOffsetPolyline();
        }
        /// <summary>
        /// Decodes 31 bytes as UTF-8, with the same split of entries around the gate check, here
        /// for 19076.
        /// </summary>
        public static string GetSelectedObjectsMessage2()
        {
            byte[] a = null;
            if(!FeatureFlags.FeatureGate.TyKVU0Dokl2(19076))
            {
            a = new byte[31];
            a[0] = 78;
            a[1] = 117;
            a[2] = 109;
            a[3] = 98;
            a[4] = 101;
            a[5] = 114;
            a[6] = 32;
            a[7] = 111;
            a[8] = 102;
            a[9] = 32;
            a[10] = 111;
            a[11] = 98;
            a[12] = 106;
            a[13] = 101;
            a[14] = 99;
            a[15] = 116;
            }
            a[16] = 115;
            a[17] = 32;
            a[18] = 115;
            a[19] = 101;
            a[20] = 108;
            a[21] = 101;
            a[22] = 99;
            a[23] = 116;
            a[24] = 101;
            a[25] = 100;
            a[26] = 58;
            a[27] = 32;
            a[28] = 50;
            a[29] = 51;
            a[30] = 52;
            return System.Text.Encoding.UTF8.GetString(a);
        }
        /// <summary>
        /// Decodes six bytes with the encoding from awcVUJRWe60(0); no gate check is involved.
        /// </summary>
        public static string GetCenterKeyword()
        {
            byte[] a = new byte[6];
            a[0] = 67;
            a[1] = 101;
            a[2] = 110;
            a[3] = 116;
            a[4] = 101;
            a[5] = 114;
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(a);
        }
        public static void RunStep21()
        {
            DrawDisplacedCircle();
        }
        public static void RunStep22()
        {
            ShowWindowSelectionCount();
        }
        /// <summary>
        /// Decodes the same five byte values as GetMTextTypeName2, but with UTF-7 instead of UTF-8.
        /// </summary>
        public static string GetMTextUtf7Name()
        {
            byte[] a = new byte[5];
            a[0] = 77;
            a[1] = 84;
            a[2] = 69;
            a[3] = 88;
            a[4] = 84;
            return System.Text.Encoding.UTF7.GetString(a);
        }
        /// <summary>
        /// Decodes 20 bytes as UTF-32, four bytes per character, which gives five characters.
        /// Entries 0 to 9 are set only when the gate returns false for 19080.
        /// </summary>
        public static string GetMTextUtf32Name()
        {
            byte[] a = null;
            if(!FeatureFlags.FeatureGate.TyKVU0Dokl2(19080))
            {
            a = new byte[20];
            a[0] = 77;
            a[1] = 0;
            a[2] = 0;
            a[3] = 0;
            a[4] = 84;
            a[5] = 0;
            a[6] = 0;
            a[7] = 0;
            a[8] = 69;
            a[9] = 0;
            }
            a[10] = 0;
            a[11] = 0;
            a[12] = 88;
            a[13] = 0;
            a[14] = 0;
            a[15] = 0;
            a[16] = 84;
            a[17] = 0;
            a[18] = 0;
            a[19] = 0;
            return System.Text.Encoding.UTF32.GetString(a);
        }
        /// <summary>
        /// RunStep23 and RunStep03 both reach SaveLayerStateIfMissing2. After the first call saves
        /// the state, later calls change nothing.
        /// </summary>
        public static void RunStep23()
        {
            SaveLayerStateIfMissing2();
        }
        public static void RunStep24()
        {
            SaveNamedLayerState();
        }
        public static void RunStep25()
        {
            RunStateUpdate();
        }
        public static void RunStep26()
        {
            RunStepEight();
        }
        public static void RunStep27()
        {
            AddFeatureControlFrame3();
        }
        public static void RunStep28()
        {
            PurgeLayerIfUnused2();
        }
        /// <summary>
        /// Decodes seven bytes as UTF-8 without any gate check.
        /// </summary>
        public static string GetErrorPrefix()
        {
            byte[] a = new byte[7];
            a[0] = 69;
            a[1] = 114;
            a[2] = 114;
            a[3] = 111;
            a[4] = 114;
            a[5] = 58;
            a[6] = 10;
            return System.Text.Encoding.UTF8.GetString(a);
        }
        /// <summary>
        /// Follows the same steps as DrawOffsetPolyline with other vertices and an offset distance
        /// of 63.149. It runs only when the gate returns true for 19084.
        /// </summary>
        public static void DrawOffsetPolylineBatch()
        {
            if(FeatureFlags.FeatureGate.TyKVU0Dokl2(19084))
            {
            Database db=Application.DocumentManager.MdiActiveDocument.Database;
            using(Transaction myT=db.TransactionManager.StartTransaction())
            {
            BlockTable bt=myT.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord cSpace=myT.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            Polyline pline=new Polyline();
            pline.SetDatabaseDefaults();
            pline.AddVertexAt(0,new Point2d(16.194,48.310),75.240,220.111,94.800);
            pline.AddVertexAt(1,new Point2d(82.400,52.880),186.900,177.144,63.182);
            pline.AddVertexAt(2,new Point2d(144.197,200.126),166.480,229.137,48.210);
            pline.AddVertexAt(3,new Point2d(83.196,17.240),169.510,139.107,213.196);
            pline.AddVertexAt(4,new Point2d(238.180,230.237),20.130,229.229,114.150);
            pline.AddVertexAt(5,new Point2d(215.500,107.860),204.113,172.138,213.215);
            cSpace.AppendEntity(pline);
            myT.AddNewlyCreatedDBObject(pline, true);
            DBObjectCollection offsetC=pline.GetOffsetCurves(63.149d);
            foreach(Entity tpe in offsetC)
            {
            cSpace.AppendEntity(tpe);
            myT.AddNewlyCreatedDBObject(tpe, true);
            }
            myT.Commit();
            }
            }
        }
        public static void RunStep29()
        {
            AddOffsetPolylines();
        }
        /// <summary>
        /// Saves a layer state, named by CadUtilities.DrawingCommands.GetColorLinetypeName, that
        /// records only each layer's color and linetype. An existing state with that name is left
        /// as it is, so repeated calls save once. ObjectId.Null as the viewport id stores the state
        /// without viewport-specific overrides.
        /// </summary>
        public static void SaveLayerStateIfMissing2()
        {
            LayerStateManager layStateMgr=Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string stateName=CadUtilities.DrawingCommands.GetColorLinetypeName();
            if(!layStateMgr.HasLayerState(stateName))
            {
            layStateMgr.SaveLayerState(stateName, 
            LayerStateMasks.Color | LayerStateMasks.LineType,ObjectId.Null);
            }
        }
        public static void RunStep30()
        {
            SelectEntitiesByFilter2();
        }
        public static void RunStep31()
        {
            AddOrdinateDimension();
        }
        public static void RunStep32()
        {
            RunStepSeventeen();
        }
        public static void RunStep33()
        {
            RunStepSix();
        }
        /// <summary>
        /// Decodes 12 bytes with the encoding from awcVUJRWe60(84). Entries 0 to 5 are set in the
        /// branch taken when the gate returns false for 19088.
        /// </summary>
        public static string GetCenterKeywordUtf16()
        {
            byte[] a = null;
            if(!FeatureFlags.FeatureGate.TyKVU0Dokl2(19088))
            {
            a = new byte[12];
            a[0] = 67;
            a[1] = 0;
            a[2] = 101;
            a[3] = 0;
            a[4] = 110;
            a[5] = 0;
            }
            a[6] = 116;
            a[7] = 0;
            a[8] = 101;
            a[9] = 0;
            a[10] = 114;
            a[11] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(a);
        }
        public static void RunStep34()
        {
            RunSyncLayers();
        }
        public static void RunStep35()
        {
            AddLinetypedCircle();
        }
        public static void RunStep36()
        {
            RunRouteRefresh();
        }
        public static void RunStep37()
        {
            ShowSelectionCount3();
        }
        /// <summary>
        /// Performs the same check-then-save as SaveLayerStateIfMissing2, with the same name and
        /// masks. RunStep24 calls it directly and RunStep14 through RunStep24.
        /// </summary>
        public static void SaveNamedLayerState()
        {
            LayerStateManager layStateMgr=Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string stateName=CadUtilities.DrawingCommands.GetColorLinetypeName();
            if(!layStateMgr.HasLayerState(stateName))
            {
            layStateMgr.SaveLayerState(stateName, 
            LayerStateMasks.Color | LayerStateMasks.LineType,ObjectId.Null);
            }
        }
        public static void RunStep38()
        {
            RunFifteenthPass();
        }
        /// <summary>
        /// Builds the same 12 byte values as GetCenterKeywordUtf16 and decodes them the same way;
        /// only the gate number, 19092, differs.
        /// </summary>
        public static string GetCenterKeywordEncoded()
        {
            byte[] a = null;
            if(!FeatureFlags.FeatureGate.TyKVU0Dokl2(19092))
            {
            a = new byte[12];
            a[0] = 67;
            a[1] = 0;
            a[2] = 101;
            a[3] = 0;
            a[4] = 110;
            a[5] = 0;
            }
            a[6] = 116;
            a[7] = 0;
            a[8] = 101;
            a[9] = 0;
            a[10] = 114;
            a[11] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(a);
        }
    }
}
