/*
 * Adds sample commands that draw into the active drawing's model space: rotated dimensions, closed
 * polylines with mirrored copies, concentric circles, and two circles that are then copied into a
 * new document. Each drawing method opens the block table for read and model space for write,
 * appends each new entity, registers it with the transaction and commits. Most drawing bodies are
 * gated by FeatureFlags.FeatureGate.IsSet with a numeric key; some return when the key is set,
 * others run only when it is set. Other members restore named layer states, count a
 * crossing-window selection, or forward to other members of the class. Prompt and name strings are
 * decoded from fixed byte arrays on every call.
 */
using System;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace CadDrawingTools
{

    public partial class CadSampleCommands:  IComparable<CadSampleCommands>
    {

        public static string  GetErrorLabel()
        {

            // Decodes seven fixed bytes with UTF-7; nothing is cached, so each call builds a new
            // string.
            return System.Text.Encoding.UTF7.GetString(new byte[]{0x45,0x72,0x72,0x6F,0x72,0x3A,0xA});

        }

        /// <summary>
        /// Forwards to AddRotatedDimension with no checks of its own.
        /// </summary>
        public static void   RunRotatedDimensionCommand()
        {

            AddRotatedDimension();

        }

        public static void   AddRotatedDimension3()
        {

            // Inverted gate: when key 20592 is set the drawing is left untouched; otherwise the
            // block below runs.
            if (FeatureFlags.FeatureGate.IsSet(20592))
            {
            
                return;
                
            }

            {

                Database db = Application.DocumentManager.MdiActiveDocument.Database;

                // Disposing a transaction that was never committed, for example after an
                // exception, rolls back everything added in it.
                using (Transaction tx = db.TransactionManager.StartTransaction())
                {

                    BlockTable bt = tx.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // The block table is only read to look up model space's id; model space itself
                    // must be open for write because AppendEntity changes it.
                    BlockTableRecord btr = tx.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    RotatedDimension obj = new RotatedDimension();

                    // Applies the current layer, color and linetype first; the geometry set below
                    // is not touched by these defaults.
                    obj.SetDatabaseDefaults();

                    obj.XLine1Point = new Point3d(70.121,195.45,248.25);
                    obj.XLine2Point = new Point3d(189.152,61.63,254.138);
                    // Rotation is in radians, so 246.708 is about 39 full turns; only its value
                    // modulo 2π sets the direction of the dimension line.
                    obj.Rotation = 246.708;
                    obj.DimLinePoint = new Point3d(12.51,201.23,218.175);
                    // Uses the database's current dimension style.
                    obj.DimensionStyle = db.Dimstyle;

                    // The entity must be appended to its owner before AddNewlyCreatedDBObject;
                    // without that second call the transaction would not manage the new object.
                    btr.AppendEntity(obj);

                    tx.AddNewlyCreatedDBObject(obj, true);

                    tx.Commit();

                }

            }

        }

        public static string  GetSelectPromptText()
        {

            // UTF-32 here is little-endian with four bytes per character, so each 56-byte array
            // gives 14 characters and the result has 28.
            return System.Text.Encoding.UTF32.GetString(new byte[]{0x4E,0x0,0x0,0x0,0x75,0x0,0x0,0x0,0x6D,0x0,0x0,0x0,0x62,0x0,0x0,0x0,0x65,0x0,0x0,0x0,0x72,0x0,0x0,0x0,0x20,0x0,0x0,0x0,0x6F,0x0,0x0,0x0,0x66,0x0,0x0,0x0,0x20,0x0,0x0,0x0,0x6F,0x0,0x0,0x0,0x62,0x0,0x0,0x0,0x6A,0x0,0x0,0x0,0x65,0x0,0x0,0x0})
                + System.Text.Encoding.UTF32.GetString(new byte[]{0x63,0x0,0x0,0x0,0x74,0x0,0x0,0x0,0x73,0x0,0x0,0x0,0x20,0x0,0x0,0x0,0x73,0x0,0x0,0x0,0x65,0x0,0x0,0x0,0x6C,0x0,0x0,0x0,0x65,0x0,0x0,0x0,0x63,0x0,0x0,0x0,0x74,0x0,0x0,0x0,0x65,0x0,0x0,0x0,0x64,0x0,0x0,0x0,0x3A,0x0,0x0,0x0,0x20,0x0,0x0,0x0});

        }

        public static void   CountCrossingSelection()
        {

            // Crossing selection takes objects that lie inside the window or cross its edges.
            PromptSelectionResult r = Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(
                    new Point3d(242.86,120.193,238.187),
                    new Point3d(203.6,53.4,104.62)
                )
            ;

            // Any status other than OK, including a selection that finds nothing, takes the else
            // branch.
            if(r.Status == PromptStatus.OK)
            {

                SelectionSet ss = r.Value;

                // The count is appended to the prefix, so three selected objects give the prefix
                // followed by "3".
                Application.ShowAlertDialog(GetSelectedObjectsPrefix() + ss.Count.ToString());

            }
            else
            {

                Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71301));
            }

        }

        public static void   RunCountSelectionCommand() => RunLayerStep2();

        public static void   AddMirroredPolyline()
        {

            // Runs only when key 20600 is set, the reverse of the gate in AddRotatedDimension3.
            if (FeatureFlags.FeatureGate.IsSet(20600))
            {
            
                Database db = Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tx = db.TransactionManager.StartTransaction())
                {

                    BlockTable bt = tx.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr = tx.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Polyline pl = new Polyline();

                    pl.SetDatabaseDefaults();

                    // AddVertexAt takes index, point, bulge, start width and end width; all six
                    // vertices start with straight, zero-width segments.
                    pl.AddVertexAt(0, new Point2d(1,1), 0, 0, 0);
                    pl.AddVertexAt(1, new Point2d(1,2), 0, 0, 0);
                    pl.AddVertexAt(2, new Point2d(2,2), 0, 0, 0);
                    pl.AddVertexAt(3, new Point2d(3,2), 0, 0, 0);
                    pl.AddVertexAt(4, new Point2d(4,4), 0, 0, 0);
                    pl.AddVertexAt(5, new Point2d(4,1), 0, 0, 0);
                    // Turns the segment from (1,2) to (2,2) into an arc; bulge is the tangent of a
                    // quarter of the included angle, so -2 gives a clockwise arc of about 253.7
                    // degrees.
                    pl.SetBulgeAt(1, -2);
                    // Closing adds the segment from vertex 5 back to vertex 0.
                    pl.Closed = true;

                    btr.AppendEntity(pl);

                    tx.AddNewlyCreatedDBObject(pl, true);

                    // The clone is a new object outside the database, so it needs its own
                    // AppendEntity and AddNewlyCreatedDBObject.
                    Polyline plMirorr = pl.Clone() as Polyline;

                    plMirorr.ColorIndex = 5;

                    // The two points define the horizontal line y = 4.25, so a point maps to y' =
                    // 8.5 - y; vertex (1,1) becomes (1,7.5).
                    var origin1 = new Point3d(0.0, 4.25, 0.0);

                    var origin2 = new Point3d(4.0, 4.25, 0.0);

                    var matrixlineMirror = new Line3d(origin1, origin2);

                    plMirorr.TransformBy(Matrix3d.Mirroring(matrixlineMirror));

                    btr.AppendEntity(plMirorr);

                    tx.AddNewlyCreatedDBObject(plMirorr, true);

                    tx.Commit();

                }

            }

        }

        public static void   RunMirroredPolylineCommand() => RunFeatureFrameStep();

        public static void   RestoreFirstLayerState()
        {

            var doc = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

            string name = GetLayerStateKey();

            // When the named state is absent nothing happens; otherwise only color and linetype
            // are restored, with no viewport and flag value 161.
            if (doc.HasLayerState(name))
                doc.RestoreLayerState(name, ObjectId.Null, 161, LayerStateMasks.Color | LayerStateMasks.LineType);

        }

        public static string  GetLayerStateLabel()
        {

            // Thirteen UTF-32 characters, four bytes each.
            return System.Text.Encoding.UTF32.GetString(new byte[]{0x43,0x0,0x0,0x0,0x6F,0x0,0x0,0x0,0x6C,0x0,0x0,0x0,0x6F,0x0,0x0,0x0,0x72,0x0,0x0,0x0,0x4C,0x0,0x0,0x0,0x69,0x0,0x0,0x0,0x6E,0x0,0x0,0x0,0x65,0x0,0x0,0x0,0x74,0x0,0x0,0x0,0x79,0x0,0x0,0x0,0x70,0x0,0x0,0x0,0x65,0x0,0x0,0x0});

        }

        public static void   AddConcentricCircles2()
        {

            // Runs only when key 20608 is set.
            if (FeatureFlags.FeatureGate.IsSet(20608))
            {
            
                Database db = Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tx = db.TransactionManager.StartTransaction())
                {

                    BlockTable bt = tx.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr = tx.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Circle c2 = new Circle();

                    c2.SetDatabaseDefaults();

                    c2.Center = new Point3d(243.15,68.158,179.226);
                    c2.Radius = 61.197;

                    btr.AppendEntity(c2);

                    tx.AddNewlyCreatedDBObject(c2, true);

                    // The clone keeps the center and only its radius changes, so the 33.52 circle
                    // sits inside the 61.197 one; no transform is applied.
                    Circle c2Mirror = c2.Clone() as Circle;

                    c2Mirror.Radius = 33.52;

                    btr.AppendEntity(c2Mirror);

                    tx.AddNewlyCreatedDBObject(c2Mirror, true);

                    tx.Commit();

                }

            }

        }

        public static void   RestoreSecondLayerState3()
        {

            var doc = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

            string name = GetAltLinetypeNameText();

            // Same restore as RestoreFirstLayerState, with the name from GetAltLinetypeNameText
            // and flag value 137.
            if (doc.HasLayerState(name))
                doc.RestoreLayerState(name, ObjectId.Null, 137, LayerStateMasks.Color | LayerStateMasks.LineType);

        }

        public static void   RunCircleCommand() => TriggerSeventeenthPass();

        public static void   RunVertexPolylineCommand() => RunStepTwentySix();

        public static void   AddPolylineWithVertices()
        {

            // Returns when key 20612 is set; the drawing code below runs only when it is clear.
            if (FeatureFlags.FeatureGate.IsSet(20612))
            {
            
                return;

            }

            {

                Database db = Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tx = db.TransactionManager.StartTransaction())
                {

                    BlockTable bt = tx.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr = tx.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Polyline pl = new Polyline();

                    pl.SetDatabaseDefaults();

                    // Each vertex gives its own bulge and a start and end width, so vertex 0's
                    // segment is an arc that widens from 44.9 to 221.213.
                    pl.AddVertexAt(0, new Point2d(49.153,100.99), 151.129, 44.9, 221.213);
                    pl.AddVertexAt(1, new Point2d(213.19,45.157), 49.39, 247.1, 66.115);
                    pl.AddVertexAt(2, new Point2d(163.187,89.236), 61.127, 43.96, 140.252);
                    pl.AddVertexAt(3, new Point2d(181.54,167.218), 31.68, 53.17, 96.25);
                    pl.AddVertexAt(4, new Point2d(242.49,194.34), 213.98, 238.22, 112.215);
                    pl.AddVertexAt(5, new Point2d(41.245,169.1), 171.69, 173.222, 125.74);
                    // Replaces the 49.39 bulge given to vertex 1 above with -78.1.
                    pl.SetBulgeAt(1, -78.1);
                    pl.Closed = true;

                    btr.AppendEntity(pl);

                    tx.AddNewlyCreatedDBObject(pl, true);

                    Polyline plMirorr = pl.Clone() as Polyline;

                    plMirorr.ColorIndex = 246;

                    // The two mirror-line points have different z values, so reflecting across
                    // this line changes z as well as x and y.
                    var origin1 = new Point3d(246.86, 9.179, 48.151);

                    var origin2 = new Point3d(19.238,231.2,41.42);

                    var matrixlineMirror = new Line3d(origin1, origin2);

                    plMirorr.TransformBy(Matrix3d.Mirroring(matrixlineMirror));

                    btr.AppendEntity(plMirorr);

                    tx.AddNewlyCreatedDBObject(plMirorr, true);

                    tx.Commit();

                }

            }

        }

        public static void   RunPolylineCommand() => AddClosedPolyline2();

        public static void   AddSecondRotatedDimension()
        {

            // Runs only when key 20616 is set; Rotation 12.71 is again in radians.
            if (FeatureFlags.FeatureGate.IsSet(20616))
            {

                Database db = Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tx = db.TransactionManager.StartTransaction())
                {

                    BlockTable bt = tx.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr = tx.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    RotatedDimension obj = new RotatedDimension();

                    obj.SetDatabaseDefaults();

                    obj.XLine1Point = new Point3d(20.72,52.33,196.188);
                    obj.XLine2Point = new Point3d(69.23,220.87,192.8);
                    obj.Rotation = 12.71;
                    obj.DimLinePoint = new Point3d(30.236,5.128,94.56);
                    obj.DimensionStyle = db.Dimstyle;

                    btr.AppendEntity(obj);

                    tx.AddNewlyCreatedDBObject(obj, true);

                    tx.Commit();
                }

            }

        }

        /// <summary>
        /// Four UTF-32 characters from 16 bytes.
        /// </summary>
        public static string  GetCloneSuffixText() => System.Text.Encoding.UTF32.GetString(new byte[]{0x44,0x0,0x0,0x0,0x6F,0x0,0x0,0x0,0x6F,0x0,0x0,0x0,0x72,0x0,0x0,0x0});

        public static void   CloneCirclesToNewDocument3()
        {

            // Runs only when key 20624 is set.
            if (FeatureFlags.FeatureGate.IsSet(20624))
            {

                ObjectIdCollection ids = new ObjectIdCollection();

                Document doc = Application.DocumentManager.MdiActiveDocument;

                Database db = doc.Database;

                // The lock is released before the new document is created and made active.
                using (doc.LockDocument())
                {

                    using (Transaction tx = db.TransactionManager.StartTransaction())
                    {

                        BlockTable bt = tx.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                        BlockTableRecord btr = tx.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                        Circle c1 = new Circle();

                        c1.SetDatabaseDefaults();

                        c1.Center = new Point3d(35.138,152.97,167.113);
                        c1.Radius = 153.197;

                        btr.AppendEntity(c1);

                        tx.AddNewlyCreatedDBObject(c1, true);

                        Circle c2 = new Circle();

                        c2.SetDatabaseDefaults();

                        c2.Center = new Point3d(106.38,173.149,136.162);
                        c2.Radius = 162.19;

                        btr.AppendEntity(c2);

                        tx.AddNewlyCreatedDBObject(c2, true);

                        // The ids are collected inside the transaction but stay valid after
                        // commit, and WblockCloneObjects uses them after it.
                        ids = new ObjectIdCollection();

                        ids.Add(c1.ObjectId);
                        ids.Add(c2.ObjectId);

                        tx.Commit();

                    }

                }

                // If the system variable's value is not a string, "as" yields null, and the
                // concatenation below then treats it as an empty string.
                string templatePath = Application.GetSystemVariable(GetLocalRootPrefixName()) as string;

                string templateFile = templatePath + GetTemplateFileName();

                DocumentCollection docs = Application.DocumentManager;

                // Creates and opens a new document from the template at the combined path.
                Document newDoc = docs.Add(templateFile);

                Database newDb = newDoc.Database;

                using (newDoc.LockDocument())
                {

                    using (Transaction tx = newDb.TransactionManager.StartTransaction())
                    {

                        BlockTable newBt = tx.GetObject(newDb.BlockTableId, OpenMode.ForRead) as BlockTable;

                        // Model space is opened only to get its id as the owner of the cloned
                        // objects, so read access is enough.
                        BlockTableRecord newBtr = tx.GetObject(newBt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;

                        IdMapping mapping = new IdMapping();

                        // Copies the two circles across databases into the new model space; Ignore
                        // keeps records already in the new drawing when names clash, and the
                        // mapping receives the pairs of source and clone ids.
                        db.WblockCloneObjects(ids, newBtr.ObjectId, mapping, DuplicateRecordCloning.Ignore, false);

                        tx.Commit();

                    }

                }

                // Makes the new document the active one once its lock has been released.
                docs.MdiActiveDocument = newDoc;

            }

        }

        public static void   RunCloneCommand() => RunCloneCirclesStep();

        public static void   RunSampleCommand() => RunSeventeenthAction();

        /// <summary>
        /// The decoded text depends on the code page returned by GetCodePage(0), since the same 15
        /// bytes can decode differently under different encodings.
        /// </summary>
        public static string  GetFallbackValueText() => System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(new byte[]{0x54,0x68,0x65,0x20,0x76,0x61,0x6C,0x75,0x65,0x20,0x69,0x73,0x20,0x3C,0x3E});

        /// <summary>
        /// Decoded with the same code page lookup as GetFallbackValueText.
        /// </summary>
        public static string  GetFormatTemplateText() => System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(new byte[]{0x7B,0x5C,0x46,0x67,0x64,0x74,0x3B,0x6A,0x7D,0x25,0x25,0x76,0x7B,0x5C,0x46,0x67,0x64,0x74,0x3B,0x6E,0x7D,0x37,0x37,0x2E,0x32,0x34,0x33,0x25,0x25,0x76,0x25,0x25,0x76,0x25,0x25,0x76,0x25,0x25,0x76});

        public static void   RunFormatCommand() => RunWorkflowStep();

        public static void   RunAltCommand() => CloneCirclesToNewDocument();

        public static void   RestoreThirdLayerState()
        {

            var doc = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

            string name = GetColorLinetypeKey();

            // Same restore pattern, with the name from GetColorLinetypeKey and flag value 196.
            if (doc.HasLayerState(name))
                doc.RestoreLayerState(name, ObjectId.Null, 196, LayerStateMasks.Color | LayerStateMasks.LineType);

        }

    }

}
