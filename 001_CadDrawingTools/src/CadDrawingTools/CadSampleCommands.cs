/*
 * Groups static AutoCAD helpers in one partial class. Some are small string getters that rebuild
 * text from fixed byte arrays under various encodings, some are one-line Run wrappers that forward
 * to other members, and a few draw entities in the active drawing's model space. Each drawing
 * method opens a transaction on the MdiActiveDocument database, fetches model space through the
 * block table, appends new entities, registers them with the transaction and commits. The two
 * circle-copying methods also open a new document from a template path, clone the circles into it
 * with WblockCloneObjects and make it active. RestoreSavedLayerState reads its state name from
 * GetLayerStateKey, so the two must agree.
 */
using System;
using System.Text;

namespace CadDrawingTools
{
    public partial class CadSampleCommands : IComparable<CadSampleCommands>
    {
        /// <summary>
        /// Encoding.UTF32 is little-endian and uses four bytes per character, so this array's
        /// length must stay a multiple of four. Editing one byte changes the text with no
        /// compile-time check.
        /// </summary>
        public static string GetLinetypeKeyName()
        {
            return Encoding.UTF32.GetString(new byte[] { 67, 0, 0, 0, 111, 0, 0, 0, 108, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 76, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 101, 0, 0, 0, 116, 0, 0, 0, 121, 0, 0, 0, 112, 0, 0, 0, 101, 0, 0, 0 });
        }

        /// <summary>
        /// Uses the same four-bytes-per-character UTF-32 decoding as GetLinetypeKeyName, and the
        /// same length rule applies.
        /// </summary>
        public static string GetErrorLineTextUtf32()
        {
            return Encoding.UTF32.GetString(new byte[] { 69, 0, 0, 0, 114, 0, 0, 0, 114, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 58, 0, 0, 0, 10, 0, 0, 0 });
        }

        /// <summary>
        /// Decodes another UTF-32 array the same way and builds a new string on every call, with no
        /// caching.
        /// </summary>
        public static string GetTemplatePath()
        {
            return Encoding.UTF32.GetString(new byte[] { 84, 0, 0, 0, 101, 0, 0, 0, 109, 0, 0, 0, 112, 0, 0, 0, 108, 0, 0, 0, 97, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 92, 0, 0, 0, 97, 0, 0, 0, 99, 0, 0, 0, 97, 0, 0, 0, 100, 0, 0, 0, 46, 0, 0, 0, 100, 0, 0, 0, 119, 0, 0, 0, 116, 0, 0, 0 });
        }

        /// <summary>
        /// Forwards straight to CloneCirclesToNewDocument, so all of its effects on the drawing
        /// come from that method.
        /// </summary>
        public static void RunCircleSample()
        {
            CloneCirclesToNewDocument();
        }

        /// <summary>
        /// Holds a byte-for-byte copy of the array in GetLinetypeKeyName, so both getters return
        /// equal strings until one array is edited without the other.
        /// </summary>
        public static string GetLinetypeTableName()
        {
            return Encoding.UTF32.GetString(new byte[] { 67, 0, 0, 0, 111, 0, 0, 0, 108, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 76, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 101, 0, 0, 0, 116, 0, 0, 0, 121, 0, 0, 0, 112, 0, 0, 0, 101, 0, 0, 0 });
        }

        /// <summary>
        /// Restores only the color and linetype parts of a saved layer state in the active drawing.
        /// Other layer properties in that state are left as they are.
        /// </summary>
        public static void RestoreSavedLayerState()
        {
            var istateManager = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            // The lookup succeeds only if a state was saved under exactly the text
            // GetLayerStateKey decodes.
            string name = GetLayerStateKey();
            // Checking first means a drawing without this state stays unchanged, and
            // RestoreLayerState is never called with a missing name.
            if (istateManager.HasLayerState(name))
            {
                // ObjectId.Null passes no viewport. The OR-combined Color and LineType mask limits
                // the restore to those two properties.
                istateManager.RestoreLayerState(name, Autodesk.AutoCAD.DatabaseServices.ObjectId.Null, 1,
                    Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.Color | Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.LineType);
            }
        }

        /// <summary>
        /// Forwards to RunStep03 and, like the other Run wrappers, adds no checks or error handling
        /// of its own.
        /// </summary>
        public static void RunLayerStateSample()
        {
            RunStep03();
        }

        public static void RunMirrorSample()
        {
            RunSixteenthAction();
        }

        public static void RunDocumentSample()
        {
            RunEllipseStep();
        }

        /// <summary>
        /// Decodes as UTF-8. GetLinetypeNameUtf7 and GetLayerStateKey hold the same 13 bytes under
        /// UTF-7. Every byte is below 128 and none is 43, the UTF-7 shift byte, so both encodings
        /// map each byte to one character and all three getters agree.
        /// </summary>
        public static string GetLinetypeLookupName()
        {
            return Encoding.UTF8.GetString(new byte[] { 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 });
        }

        /// <summary>
        /// This array contains byte 43, which opens a UTF-7 base64 run that byte 45 ends.
        /// Characters in that run do not map one-to-one to bytes, so rebuild the array with a UTF-7
        /// encoder rather than editing it by hand.
        /// </summary>
        public static string GetDrawingTemplateName()
        {
            return Encoding.UTF7.GetString(new byte[] { 84, 101, 109, 112, 108, 97, 116, 101, 43, 65, 70, 119, 45, 97, 99, 97, 100, 46, 100, 119, 116 });
        }

        public static void RunPolylineSample()
        {
            RunPurgeStep3();
        }

        /// <summary>
        /// Four UTF-8 bytes, each below 128, decode to a four-character string.
        /// </summary>
        public static string GetDoorLabel()
        {
            return Encoding.UTF8.GetString(new byte[] { 68, 111, 111, 114 });
        }

        public static void RunSecondCommandSample()
        {
            RunSecondCommand();
        }

        public static void RunMiscSample()
        {
            RunStepTwentyTwo3();
        }

        public static void RunOtherSample()
        {
            RunStepThree();
        }

        public static void RunExtraSample()
        {
            CountFilteredSelection();
        }

        public static void RunArchiveSample()
        {
            RunArchive();
        }

        /// <summary>
        /// The encoding is whatever Encoding.GetEncoding returns for the value of
        /// FeatureFlags.FeatureGate.awcVUJRWe60(0). If that value names no known encoding,
        /// GetEncoding throws before any bytes are decoded.
        /// </summary>
        public static string GetSelectionCountMessage2()
        {
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32 });
        }

        public static void RunSetupSample()
        {
            RunEleventhAction();
        }

        /// <summary>
        /// Uses the same bytes and the same encoding call as GetSelectionCountMessage2. Both return
        /// equal text as long as awcVUJRWe60(0) gives the same value on each call.
        /// </summary>
        public static string GetSelectionCountPrompt()
        {
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32 });
        }

        /// <summary>
        /// Adds a closed six-vertex polyline and a recolored mirror image of it to model space in
        /// one transaction.
        /// </summary>
        public static void DrawClosedPolylineAndMirror()
        {
            var doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                // The block table is opened read-only just to find model space. Model space itself
                // must be opened for write before AppendEntity.
                var bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                var btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                var pl = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                pl.SetDatabaseDefaults();
                // The arguments are index, point, bulge, start width and end width. A bulge is the
                // tangent of a quarter of the segment's arc angle, so 157.16 gives 4 ×
                // atan(157.16) ≈ 358.5°, an arc that sweeps almost a full circle.
                pl.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(115.23, 155.176), 157.16, 58.58, 88.127);
                pl.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(131.48, 205.24), 164.212, 194.3, 122.16);
                pl.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(195.155, 104.1), 35.175, 49.214, 156.121);
                pl.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(199.42, 235.8), 160.149, 9.141, 191.22);
                pl.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(200.7, 22.128), 42.244, 19.46, 13.135);
                pl.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(79.35, 255.73), 156.236, 139.9, 129.226);
                // Overrides the 164.212 bulge set on vertex 1 with -56.104, whose negative sign
                // makes that arc run clockwise. Vertex 1's widths are unchanged.
                pl.SetBulgeAt(1, -56.104);
                // Closing adds a last segment from vertex 5 back to vertex 0, drawn with vertex
                // 5's bulge and widths.
                pl.Closed = true;
                btr.AppendEntity(pl);
                tr.AddNewlyCreatedDBObject(pl, true);
                // The clone copies the polyline's geometry and properties but belongs to no
                // database until it is appended below.
                var pl2 = pl.Clone() as Autodesk.AutoCAD.DatabaseServices.Polyline;
                pl2.ColorIndex = 164;
                var p1 = new Autodesk.AutoCAD.Geometry.Point3d(44.157, 53.45, 250.236);
                var p2 = new Autodesk.AutoCAD.Geometry.Point3d(224.14, 178.21, 35.235);
                var l = new Autodesk.AutoCAD.Geometry.Line3d(p1, p2);
                // Matrix3d.Mirroring with a Line3d reflects about that line. The line's ends
                // differ in Z (250.236 against 35.235), so the copy can leave the original's
                // plane.
                pl2.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Mirroring(l));
                btr.AppendEntity(pl2);
                tr.AddNewlyCreatedDBObject(pl2, true);
                // Without Commit, disposing the transaction aborts it and neither polyline stays
                // in the drawing.
                tr.Commit();
            }
        }

        public static void RunPrepareSample()
        {
            ShowDistanceReading();
        }

        public static string GetLinetypeNameUtf7()
        {
            return Encoding.UTF7.GetString(new byte[] { 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 });
        }

        public static void RunHatchSample()
        {
            CreateTwoCirclesAndCopy();
        }

        /// <summary>
        /// The encoding here comes from awcVUJRWe60(84), not (0) as in the selection-count getters,
        /// so the same bytes could decode differently under each.
        /// </summary>
        public static string GetErrorLineText()
        {
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(new byte[] { 69, 0, 114, 0, 114, 0, 111, 0, 114, 0, 58, 0, 10, 0 });
        }

        public static void RunTableSample()
        {
            RunStepTwentyFive2();
        }

        public static void RunDimensionSample()
        {
            TriggerFourthPass();
        }

        /// <summary>
        /// Creates two circles in the active drawing, copies them into a new document opened from a
        /// template, then activates that document.
        /// </summary>
        public static void CloneCirclesToNewDocument2()
        {
            var selectSet = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
            var doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            // The lock and the transaction are released in reverse order when the using block
            // ends, after the commit.
            using (var docLock = doc.LockDocument())
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var bt = (Autodesk.AutoCAD.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId,
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                var btr = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(
                    bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                var c = new Autodesk.AutoCAD.DatabaseServices.Circle();
                c.SetDatabaseDefaults();
                c.Center = new Autodesk.AutoCAD.Geometry.Point3d(119.102, 22.16, 130.136);
                c.Radius = 18.19;
                btr.AppendEntity(c);
                tr.AddNewlyCreatedDBObject(c, true);
                var c2 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                c2.SetDatabaseDefaults();
                c2.Center = new Autodesk.AutoCAD.Geometry.Point3d(250.17, 59.18, 142.62);
                c2.Radius = 41.91;
                btr.AppendEntity(c2);
                tr.AddNewlyCreatedDBObject(c2, true);
                // Replaces the collection made at the top, so selectSet holds exactly the two new
                // circle ids. The ids stay valid after the commit for the clone step.
                selectSet = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                selectSet.Add(c.ObjectId);
                selectSet.Add(c2.ObjectId);
                tr.Commit();
            }
            // The system-variable name comes from GetUnicodeTextByCodePage. If the value is not a
            // string, the as cast gives null and f2 becomes just the template suffix.
            string path = Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable(GetUnicodeTextByCodePage()) as string;
            string f2 = path + GetUtf7Template();
            var docCollection = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
            var newDoc = docCollection.Add(f2);
            var newDb = newDoc.Database;
            // Writing into the new document's database takes its own lock, separate from the first
            // document's lock released above.
            using (var docLock2 = newDoc.LockDocument())
            using (var tr2 = newDb.TransactionManager.StartTransaction())
            {
                var bt = (Autodesk.AutoCAD.DatabaseServices.BlockTable)tr2.GetObject(newDb.BlockTableId,
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                // Model space of the new drawing is opened only for read, because
                // WblockCloneObjects needs just its ObjectId as the owner.
                var btr = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr2.GetObject(
                    bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                var m = new Autodesk.AutoCAD.DatabaseServices.IdMapping();
                // Clones both circles into the new model space. m records source-to-copy id pairs,
                // Ignore keeps the destination's existing records when names clash, and false
                // means id translation is not deferred.
                db.WblockCloneObjects(selectSet, btr.ObjectId, m, Autodesk.AutoCAD.DatabaseServices.DuplicateRecordCloning.Ignore, false);
                tr2.Commit();
            }
            // Activating the new document only after both transactions have committed shows it
            // with the copied circles in place.
            docCollection.MdiActiveDocument = newDoc;
        }

        /// <summary>
        /// Places one feature control frame in model space, with its text from GetFormatTemplateA.
        /// </summary>
        public static void AddFeatureControlFrame6()
        {
            var db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                var btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                var fcf = new Autodesk.AutoCAD.DatabaseServices.FeatureControlFrame();
                fcf.SetDatabaseDefaults();
                fcf.Text = GetFormatTemplateA();
                fcf.Location = new Autodesk.AutoCAD.Geometry.Point3d(94.124, 82.138, 116.19);
                btr.AppendEntity(fcf);
                tr.AddNewlyCreatedDBObject(fcf, true);
                tr.Commit();
            }
        }

        /// <summary>
        /// RestoreSavedLayerState looks up its layer state by this UTF-7 result, which matches
        /// GetLinetypeNameUtf7 byte for byte.
        /// </summary>
        public static string GetLayerStateKey()
        {
            return Encoding.UTF7.GetString(new byte[] { 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 });
        }

        /// <summary>
        /// Follows the same flow as CloneCirclesToNewDocument2 with different circle geometry. The
        /// template path joins the system variable named by GetLocalRootPrefixText with
        /// BuildEncodedPathText.
        /// </summary>
        public static void CopyCirclesToNewDocument()
        {
            var selectSet = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
            var doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            using (var docLock = doc.LockDocument())
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var bt = (Autodesk.AutoCAD.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId,
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                var btr = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(
                    bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                var c = new Autodesk.AutoCAD.DatabaseServices.Circle();
                c.SetDatabaseDefaults();
                c.Center = new Autodesk.AutoCAD.Geometry.Point3d(178.1, 119.144, 235.245);
                c.Radius = 10.221;
                btr.AppendEntity(c);
                tr.AddNewlyCreatedDBObject(c, true);
                var c2 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                c2.SetDatabaseDefaults();
                c2.Center = new Autodesk.AutoCAD.Geometry.Point3d(153.72, 150.38, 147.108);
                c2.Radius = 54.238;
                btr.AppendEntity(c2);
                tr.AddNewlyCreatedDBObject(c2, true);
                selectSet = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                selectSet.Add(c.ObjectId);
                selectSet.Add(c2.ObjectId);
                tr.Commit();
            }
            string path = Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable(GetLocalRootPrefixText()) as string;
            string f2 = path + BuildEncodedPathText();
            var docCollection = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
            var newDoc = docCollection.Add(f2);
            var newDb = newDoc.Database;
            using (var docLock2 = newDoc.LockDocument())
            using (var tr2 = newDb.TransactionManager.StartTransaction())
            {
                var bt = (Autodesk.AutoCAD.DatabaseServices.BlockTable)tr2.GetObject(newDb.BlockTableId,
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                var btr = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr2.GetObject(
                    bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                var m = new Autodesk.AutoCAD.DatabaseServices.IdMapping();
                db.WblockCloneObjects(selectSet, btr.ObjectId, m, Autodesk.AutoCAD.DatabaseServices.DuplicateRecordCloning.Ignore, false);
                tr2.Commit();
            }
            // As in the other copying method, the switch to the new document comes only after its
            // transaction commits.
            docCollection.MdiActiveDocument = newDoc;
        }
    }
}
