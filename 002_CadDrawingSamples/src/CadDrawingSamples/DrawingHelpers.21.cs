/*
 * Adds entities to the active drawing's model space, reports selection counts in alert dialogs,
 * and builds short strings by decoding fixed byte arrays with several encodings. Most public
 * methods first check FeatureFlags2.FeatureGate with a numeric key. Some return early when that
 * gate is on, and others when it is off. The two drawing methods each open their own transaction
 * on the active document's database, append to model space, register the new object and commit.
 * Several small methods only forward to other helpers of this partial class, and the static
 * constructor validates a license before any member can run.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Management;

namespace CadDrawingSamples {
    public static partial class DrawingHelpers {
        /// <summary>
        /// Draws one construction line through basePoint, aimed by the XY offset to directionPoint,
        /// in the active document's model space.
        /// </summary>
        public static void DrawXline3(Autodesk.AutoCAD.Geometry.Point3d basePoint, Autodesk.AutoCAD.Geometry.Point3d directionPoint) {
            // Nothing is drawn when gate 17176 is on.
            if (FeatureFlags2.FeatureGate.IsEnabled(17176))
                return;
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
            // If anything throws before Commit, disposing the uncommitted transaction aborts it,
            // so no partial entity is left in the drawing.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = db.TransactionManager.StartTransaction()) {
                Autodesk.AutoCAD.DatabaseServices.BlockTable btable = transaction.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                // Model space is opened ForWrite because AppendEntity changes the record; the
                // block table itself is only read.
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord bspace = transaction.GetObject(btable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Xline cl = new Autodesk.AutoCAD.DatabaseServices.Xline();
                cl.BasePoint = basePoint;
                // X and Y come from the difference between the two points and Z is a fixed
                // constant, so base (0,0) with direction point (3,4) gives the vector (3,4,230).
                cl.UnitDir = new Autodesk.AutoCAD.Geometry.Vector3d(directionPoint.X - basePoint.X, directionPoint.Y - basePoint.Y, 230d);
                // This fills layer, color and linetype from the database's current settings; the
                // geometry set above is kept.
                cl.SetDatabaseDefaults();
                bspace.AppendEntity(cl);
                // Registering the entity ties it to the transaction, so it is committed or rolled
                // back together with the model-space change.
                transaction.AddNewlyCreatedDBObject(cl, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Decodes 12 bytes as UTF-32, four bytes per character, which yields three characters.
        /// </summary>
        public static string GetUtf32Label2() {
            byte[] array = null;
            // The first six bytes are allocated and written only when gate 17180 is off; the
            // remaining bytes are written unconditionally afterwards.
            if (!FeatureFlags2.FeatureGate.IsEnabled(17180)) {
                array = new byte[12];
                array[0] = 65;
                array[1] = 0;
                array[2] = 0;
                array[3] = 0;
                array[4] = 66;
                array[5] = 0;
            }
            array[6] = 0;
            array[7] = 0;
            array[8] = 67;
            array[9] = 0;
            array[10] = 0;
            array[11] = 0;
            return Encoding.UTF32.GetString(array);
        }


        /// <summary>
        /// Ensures a layer named by GetCodePageShortLabel exists, then adds one fixed circle on
        /// that layer, all in a single transaction.
        /// </summary>
        public static void AddLayerCircle() {
            // Unlike DrawXline3, this method runs only when its gate, 17184, is on.
            if (!FeatureFlags2.FeatureGate.IsEnabled(17184))
                return;
            Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database database = document.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                Autodesk.AutoCAD.DatabaseServices.LayerTable lt = transaction.GetObject(database.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                string name = GetCodePageShortLabel();
                // Adding the record only when the name is absent prevents a duplicate layer name.
                // Repeated calls reuse the existing layer and still add another circle.
                if (!lt.Has(name)) {
                    Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                    layerTableRecord.Name = name;
                    // The table was opened ForRead, and UpgradeOpen switches it to write mode so
                    // Add is allowed.
                    lt.UpgradeOpen();
                    lt.Add(layerTableRecord);
                    transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
                }
                Autodesk.AutoCAD.DatabaseServices.BlockTable btable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord bspace = transaction.GetObject(btable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                // Defaults are applied before Layer is assigned; calling it afterwards would
                // replace the chosen layer with the current one.
                circle.SetDatabaseDefaults();
                // Center and radius are fixed constants, so every call places an identical circle
                // at the same spot.
                circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(245.126, 244.97, 162.33);
                circle.Radius = 1.255;
                circle.Layer = name;
                bspace.AppendEntity(circle);
                transaction.AddNewlyCreatedDBObject(circle, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Lifts the 2D point to 3D with a fixed Z, runs it through ConvertPoint3d, and keeps only
        /// the resulting X and Y.
        /// </summary>
        public static Autodesk.AutoCAD.Geometry.Point2d ProjectPoint2d(Autodesk.AutoCAD.Geometry.Point2d point) {
            Autodesk.AutoCAD.Geometry.Point3d converted = ConvertPoint3d(new Autodesk.AutoCAD.Geometry.Point3d(point.X, point.Y, 110d));
            return new Autodesk.AutoCAD.Geometry.Point2d(converted.X, converted.Y);
        }

        /// <summary>
        /// Forwards unchanged to DrawExtentsOutline.
        /// </summary>
        public static void ProcessExtents(Autodesk.AutoCAD.DatabaseServices.Extents3d extents, double offset) {
            DrawExtentsOutline(extents, offset);
        }

        /// <summary>
        /// Forwards to RunStepTen.
        /// </summary>
        public static void RunHelperAction() {
            RunStepTen();
        }

        /// <summary>
        /// Builds 28 bytes and decodes them with UTF-7.
        /// </summary>
        public static string GetSelectedCountPrefix() {
            byte[] array = null;
            // Bytes 0 to 13 are set only when gate 17188 is off; bytes 14 to 27 are always
            // written.
            if (!FeatureFlags2.FeatureGate.IsEnabled(17188)) {
                array = new byte[28];
                array[0] = 78;
                array[1] = 117;
                array[2] = 109;
                array[3] = 98;
                array[4] = 101;
                array[5] = 114;
                array[6] = 32;
                array[7] = 111;
                array[8] = 102;
                array[9] = 32;
                array[10] = 111;
                array[11] = 98;
                array[12] = 106;
                array[13] = 101;
            }
            array[14] = 99;
            array[15] = 116;
            array[16] = 115;
            array[17] = 32;
            array[18] = 115;
            array[19] = 101;
            array[20] = 108;
            array[21] = 101;
            array[22] = 99;
            array[23] = 116;
            array[24] = 101;
            array[25] = 100;
            array[26] = 58;
            array[27] = 32;
            return Encoding.UTF7.GetString(array);
        }

        /// <summary>
        /// Uses the same byte table as GetSelectedCountPrefix, gated by 17192, but decodes it with
        /// the code page that FeatureGate.GetCodePage returns for 170.
        /// </summary>
        public static string GetSelectedCountPrefixLocalized() {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17192)) {
                array = new byte[28];
                array[0] = 78;
                array[1] = 117;
                array[2] = 109;
                array[3] = 98;
                array[4] = 101;
                array[5] = 114;
                array[6] = 32;
                array[7] = 111;
                array[8] = 102;
                array[9] = 32;
                array[10] = 111;
                array[11] = 98;
                array[12] = 106;
                array[13] = 101;
            }
            array[14] = 99;
            array[15] = 116;
            array[16] = 115;
            array[17] = 32;
            array[18] = 115;
            array[19] = 101;
            array[20] = 108;
            array[21] = 101;
            array[22] = 99;
            array[23] = 116;
            array[24] = 101;
            array[25] = 100;
            array[26] = 58;
            array[27] = 32;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }

        /// <summary>
        /// Forwards to AddLayerCircle, so gate 17184 applies and each call made while that gate is
        /// on appends another circle.
        /// </summary>
        public static void ReinitializeState() {
            AddLayerCircle();
        }

        /// <summary>
        /// Forwards unchanged to ScalePoint2d.
        /// </summary>
        public static Autodesk.AutoCAD.Geometry.Point2d ForwardPoint2d2(Autodesk.AutoCAD.Geometry.Point2d point) {
            return ScalePoint2d(point);
        }

        /// <summary>
        /// Decodes seven fixed bytes with UTF-7.
        /// </summary>
        public static string GetErrorPrefix3() {
            byte[] array = new byte[7];
            array[0] = 69;
            array[1] = 114;
            array[2] = 114;
            array[3] = 111;
            array[4] = 114;
            array[5] = 58;
            array[6] = 10;
            return Encoding.UTF7.GetString(array);
        }
        /// <summary>
        /// Returns Point3d.Origin, (0,0,0), whatever point is passed in.
        /// </summary>
        public static Autodesk.AutoCAD.Geometry.Point3d GetOriginPoint5(Autodesk.AutoCAD.Geometry.Point3d point) {
            Autodesk.AutoCAD.Geometry.Point3d origin = Autodesk.AutoCAD.Geometry.Point3d.Origin;
            return origin;
        }
        
        /// <summary>
        /// Reports the count of the pre-selected (pickfirst) set, then clears it and asks the user
        /// for a fresh selection and reports that count too.
        /// </summary>
        public static void ShowSelectionCounts() {
            // The whole report is skipped when gate 17196 is on.
            if (FeatureFlags2.FeatureGate.IsEnabled(17196))
                return;
            Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.EditorInput.Editor ed = acDoc.Editor;
            // SelectImplied reads objects selected before the call; a status other than OK leads
            // to the alternative alert text.
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult impliedResult = ed.SelectImplied();
            if (impliedResult.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK) {
                Autodesk.AutoCAD.EditorInput.SelectionSet ss = impliedResult.Value;
                // The count is appended to the prompt text through string concatenation, for
                // example a count of 4 adds "4" at the end.
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetCodePagePrompt() + ss.Count);
            } else
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetEncodedTextSeven());
            // The empty selection set by this call takes effect before the interactive prompt
            // that follows.
            Autodesk.AutoCAD.DatabaseServices.ObjectId[] idArray = new Autodesk.AutoCAD.DatabaseServices.ObjectId[0];
            ed.SetImpliedSelection(idArray);
            // This prompts the user interactively; a cancelled or empty pick gives a status other
            // than OK and shows the alternative message.
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult acSSPrompt = ed.GetSelection();
            // If the prompt status is OK, objects were selected
            if (acSSPrompt.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK) {
                Autodesk.AutoCAD.EditorInput.SelectionSet acSSet = acSSPrompt.Value;
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetUtf8Message() + acSSet.Count);
            } else
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectedCountMessage());
        }

        /// <summary>
        /// Passes the XY of the minimum and maximum corners to DrawRectangle with the offset; for
        /// extents (1,2,0) to (5,7,3) the corners are (1,2) and (5,7), and Z is dropped.
        /// </summary>
        public static void DrawExtentsRectangle3(Autodesk.AutoCAD.DatabaseServices.Extents3d extents, double offset) {
            Autodesk.AutoCAD.Geometry.Point3d p = extents.MinPoint;
            DrawRectangle(new Autodesk.AutoCAD.Geometry.Point2d(p.X, extents.MinPoint.Y), new Autodesk.AutoCAD.Geometry.Point2d(extents.MaxPoint.X, extents.MaxPoint.Y), offset);
        }

        /// <summary>
        /// Decodes six fixed bytes with UTF-7.
        /// </summary>
        public static string GetHatchPatternName() {
            byte[] array = new byte[6];
            array[0] = 65;
            array[1] = 78;
            array[2] = 83;
            array[3] = 73;
            array[4] = 51;
            array[5] = 49;
            return Encoding.UTF7.GetString(array);
        }

        /// <summary>
        /// Same gated byte table as GetSelectedCountPrefix, controlled by gate 17200, decoded as
        /// UTF-8 instead of UTF-7.
        /// </summary>
        public static string GetSelectedCountPrefixUtf8() {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17200)) {
                array = new byte[28];
                array[0] = 78;
                array[1] = 117;
                array[2] = 109;
                array[3] = 98;
                array[4] = 101;
                array[5] = 114;
                array[6] = 32;
                array[7] = 111;
                array[8] = 102;
                array[9] = 32;
                array[10] = 111;
                array[11] = 98;
                array[12] = 106;
                array[13] = 101;
            }
            array[14] = 99;
            array[15] = 116;
            array[16] = 115;
            array[17] = 32;
            array[18] = 115;
            array[19] = 101;
            array[20] = 108;
            array[21] = 101;
            array[22] = 99;
            array[23] = 116;
            array[24] = 101;
            array[25] = 100;
            array[26] = 58;
            array[27] = 32;
            return Encoding.UTF8.GetString(array);
        }

        /// <summary>
        /// Runs once, before the first use of any member of the class. If Validate throws, the type
        /// fails to initialize and every later access to DrawingHelpers throws
        /// TypeInitializationException.
        /// </summary>
        static DrawingHelpers() {
            LicenseManager.Validate(typeof(DrawingHelpers));
        }
    }

}
