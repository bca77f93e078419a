/*
 * Creates sample geometry in the active drawing's model space (a hatch bounded by an arc, its
 * chord and a circle; a multiline text; circles copied into a new drawing) and also holds small
 * helpers: byte arrays decoded to strings, extents normalization, a layer purge, and one-line
 * wrappers that forward to routines in other parts of this partial class. Each drawing routine
 * opens the block table for read and model space for write, appends each new entity and registers
 * it with the transaction before committing. The copy routines commit the circles in the source
 * drawing first, then open a drawing from a template and clone the circles' ids into its model
 * space. String helpers choose their encoding through FeatureGate.GetCodePage with a fixed number,
 * except one that uses UTF-7.
 */
#region Usings
using System;
using System.Linq;
using System.Text;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using FeatureFlags2;
#endregion

namespace CadDrawingSamples
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Returns a string decoded from a fixed byte array, using the encoding whose code page
        /// FeatureGate.GetCodePage returns for 52.
        /// </summary>
        public static string GetEncodedNameOne()
        {
            byte[] bytes = { 0x50, 0x00, 0x44, 0x00, 0x4D, 0x00, 0x4F, 0x00, 0x44, 0x00, 0x45, 0x00 };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Builds an associative hatch with two loops. The outer loop is an arc closed by a
        /// straight line between its endpoints, and the second loop is a separate circle. All
        /// entities go into the active drawing's model space in a single transaction.
        /// </summary>
        public static void DrawHatchedArcAndCircle()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                // The Arc constructor takes a center, a radius, and start and end angles in
                // radians, measured counterclockwise from the X axis.
                Arc arc = new Arc(new Point3d(225.235, 152.153, 0.0), 182.33, 021.102, 080.141593);
                arc.SetDatabaseDefaults();
                ms.AppendEntity(arc);
                tr.AddNewlyCreatedDBObject(arc, true);

                // The chord runs from the arc's start point to its end point, so the arc and the
                // line together form the closed boundary the outermost loop needs.
                Line line = new Line(arc.StartPoint, arc.EndPoint);
                line.SetDatabaseDefaults();
                ms.AppendEntity(line);
                tr.AddNewlyCreatedDBObject(line, true);

                // Boundary loops are passed by ObjectId, so the arc and line must already be in
                // the database, which the two preceding appends ensure.
                ObjectIdCollection ids = new ObjectIdCollection();
                ids.Add(arc.ObjectId);
                ids.Add(line.ObjectId);

                // The hatch is appended and registered before its pattern, associativity and loops
                // are set, because an associative hatch links to its boundary objects through the
                // database.
                Hatch hatch = new Hatch();
                ms.AppendEntity(hatch);
                tr.AddNewlyCreatedDBObject(hatch, true);

                hatch.SetDatabaseDefaults();
                // The pattern name comes from GetHatchPatternName2; it has to name a predefined
                // pattern for HatchPatternType.PreDefined to accept it.
                hatch.SetHatchPattern(HatchPatternType.PreDefined, GetHatchPatternName2());
                hatch.Associative = true;
                hatch.AppendLoop(HatchLoopTypes.Outermost, ids);
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(177.246, 237.36, 0.0);
                circle.Radius = 228.17;

                ms.AppendEntity(circle);
                tr.AddNewlyCreatedDBObject(circle, true);

                // The same collection is reused for the second loop. Clearing it stops the arc and
                // line from being added again alongside the circle.
                ids.Clear();
                ids.Add(circle.ObjectId);
                hatch.AppendLoop(HatchLoopTypes.Default, ids);
                // Calculates the hatch fill from the loops appended so far. The commit follows
                // this call, so the stored hatch already has its computed geometry.
                hatch.EvaluateHatch(true);
                tr.Commit();
            }

        }

        /// <summary>
        /// Has no logic of its own and passes both arguments unchanged to ApplyExtentsScale, so its
        /// effect is whatever that method does with the value.
        /// </summary>
        public static void ApplyExtentsPadding(Extents3d extents, double value)
        {
            ApplyExtentsScale(extents, value);
        }


        /// <summary>
        /// Decodes a fixed byte array with the encoding that FeatureGate.GetCodePage returns for
        /// 170.
        /// </summary>
        public static string GetEncodedMessageOne()
        {
            byte[] bytes = { 0x4E, 0x75, 0x6D, 0x62, 0x65, 0x72, 0x20, 0x6F, 0x66, 0x20, 0x6F, 0x62, 0x6A, 0x65, 0x63, 0x74,
                0x73, 0x20, 0x73, 0x65, 0x6C, 0x65, 0x63, 0x74, 0x65, 0x64, 0x3A, 0x20, 0x31, 0x35, 0x39 };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }


        /// <summary>
        /// Unlike the sibling helpers, this one decodes with the fixed UTF-7 encoding rather than a
        /// code page from FeatureGate.
        /// </summary>
        public static string GetEncodedMessageTwo()
        {
            byte[] bytes = { 0x4E, 0x75, 0x6D, 0x62, 0x65, 0x72, 0x20, 0x6F, 0x66, 0x20, 0x6F, 0x62, 0x6A, 0x65, 0x63, 0x74,
                0x73, 0x20, 0x69, 0x6E, 0x20, 0x50, 0x69, 0x63, 0x6B, 0x66, 0x69, 0x72, 0x73, 0x74, 0x20, 0x73, 0x65, 0x6C, 0x65, 0x63,
                0x74, 0x69, 0x6F, 0x6E, 0x3A, 0x20 };
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Forwards to RunAttributeDemo with no added logic; RunHelperTwo and the later numbered
        /// helpers forward to other routines in the same way.
        /// </summary>
        public static void RunHelperOne()
        {
            RunAttributeDemo();
        }

        public static void RunHelperTwo()
        {
            RunThirdStep();
        }

        /// <summary>
        /// Passes the two endpoints and the offset unchanged to DrawOffsetSegment.
        /// </summary>
        public static void DrawSegmentWithOffset(Point2d start, Point2d end, double offset)
        {
            DrawOffsetSegment(start, end, offset);
        }

        public static void RunHelperThree()
        {
            AddDisplacedCircle3();
        }

        /// <summary>
        /// The array alternates each byte with 0x00, so it only decodes as intended if the code
        /// page for 52 is a two-byte encoding.
        /// </summary>
        public static string GetEncodedMessageThree()
        {

            byte[] bytes = {  0x4E, 0x00, 0x75, 0x00, 0x6D, 0x00, 0x62, 0x00, 0x65, 0x00, 0x72, 0x00, 0x20, 0x00, 0x6F, 0x00,
                0x66, 0x00, 0x20, 0x00, 0x6F, 0x00, 0x62, 0x00, 0x6A, 0x00, 0x65, 0x00, 0x63, 0x00, 0x74, 0x00, 0x73, 0x00, 0x20, 0x00,
                0x69, 0x00, 0x6E, 0x00, 0x20, 0x00, 0x50, 0x00, 0x69, 0x00, 0x63, 0x00, 0x6B, 0x00, 0x66, 0x00, 0x69, 0x00, 0x72, 0x00,
                0x73, 0x00, 0x74, 0x00, 0x20, 0x00, 0x73, 0x00, 0x65, 0x00, 0x6C, 0x00, 0x65, 0x00, 0x63, 0x00, 0x74, 0x00, 0x69, 0x00,
                0x6F, 0x00, 0x6E, 0x00, 0x3A, 0x00, 0x20, 0x00  };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Runs in two phases. The first adds two circles to the active drawing and commits. The
        /// second opens a drawing from a template and copies the circles into its model space with
        /// WblockCloneObjects, then activates that new drawing.
        /// </summary>
        public static void CopyCirclesAndCloneToNewDocument()
        {


            // First create some objects in the current drawing
            //
            ObjectIdCollection ids = new ObjectIdCollection();

            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            // The document is locked before writing because the active document may not be locked
            // for the caller, for example when this runs from the application context.
            using (DocumentLock acDocLock = doc.LockDocument())
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {

                // Get the model space, so we can add the circles to it
                //

                BlockTable bt =
                    tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord ms =
                    tr.GetObject(
                      bt[BlockTableRecord.ModelSpace],
                      OpenMode.ForWrite
                    ) as BlockTableRecord;


                Circle outerCircle = new Circle();
                outerCircle.SetDatabaseDefaults();
                outerCircle.Center = new Point3d(217.221, 142.209, 79.211);
                outerCircle.Radius = 158.16;

                ms.AppendEntity(outerCircle);
                tr.AddNewlyCreatedDBObject(outerCircle, true);

                Circle innerCircle = new Circle();
                innerCircle.SetDatabaseDefaults();
                innerCircle.Center = new Point3d(177.34, 147.48, 147.98);
                innerCircle.Radius = 31.198;


                ms.AppendEntity(innerCircle);
                tr.AddNewlyCreatedDBObject(innerCircle, true);

                // Temporarily add two circles to an ObjectIDCollection
                //
                ids = new ObjectIdCollection();
                // The ids are collected before the commit; they keep identifying the circles
                // afterwards, and the clone step below uses them outside this transaction.
                ids.Add(outerCircle.ObjectId);
                ids.Add(innerCircle.ObjectId);

                tr.Commit();
            }


            // The folder is the value of a system variable whose name GetLocalRootPrefixUtf7
            // supplies; the template path from GetTemplatePath is appended to it directly, so any
            // separator must come from one of the two parts.
            string dir = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(GetLocalRootPrefixUtf7()) as string;

            string filename = dir + GetTemplatePath();

            DocumentCollection dm = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
            // DocumentCollection.Add creates and opens a new document based on the given template
            // file.
            Document tmpDoc = dm.Add(filename);
            Database tmpDb = tmpDoc.Database;

            using (DocumentLock docLock = tmpDoc.LockDocument())
            using (Transaction tr = tmpDb.TransactionManager.StartTransaction())
            {

                BlockTable bt =
                    tr.GetObject(
                      tmpDb.BlockTableId,
                      OpenMode.ForRead
                    ) as BlockTable;


                BlockTableRecord ms =
                    tr.GetObject(
                      bt[BlockTableRecord.ModelSpace],
                      OpenMode.ForRead
                    ) as BlockTableRecord;

                IdMapping iMap = new IdMapping();

                // Clones the circles from the source database into the new drawing's model space.
                // DuplicateRecordCloning.Ignore keeps any existing symbol-table record in the
                // destination when names clash, and the mapping records which source id became
                // which new id.
                db.WblockCloneObjects(
                  ids, ms.ObjectId,
                  iMap, DuplicateRecordCloning.Ignore, false);

                tr.Commit();
            }

            // Make the new drawing the active drawing
            //
            dm.MdiActiveDocument = tmpDoc;
        }

        /// <summary>
        /// Normalizes both corners with NormalizePoint2, then rebuilds a box from the smaller and
        /// larger value on each axis. Normalizing can change which corner is lower, so taking Min
        /// and Max restores the order. Example: if the corners become (5,1) and (2,8), the result
        /// is (2,1) to (5,8). Z is always set to 0, so the result is flat.
        /// </summary>
        public static Extents3d ComputeNormalizedExtents2(Extents3d extents)
        {

            Point3d minPoint = NormalizePoint2(extents.MinPoint);
            Point3d maxPoint = NormalizePoint2(extents.MaxPoint);

            double minX = Math.Min(minPoint.X, maxPoint.X);
            double minY = Math.Min(minPoint.Y, maxPoint.Y);
            double maxX = Math.Max(minPoint.X, maxPoint.X);
            double maxY = Math.Max(minPoint.Y, maxPoint.Y);


            return new Extents3d(
              new Point3d(minX, minY, 0),
              new Point3d(maxX, maxY, 0)
            );
        }

        public static void RunHelperFour()
        {
            RunSelectionStep();
        }

        public static void RunHelperFive()
        {
            RunSetupStepH();
        }

        /// <summary>
        /// Same byte pattern and decoding path as GetEncodedMessageThree, again relying on a
        /// two-byte code page for 52.
        /// </summary>
        public static string GetEncodedMessageFour()
        {
            byte[] bytes = { 0x4E, 0x00, 0x75, 0x00, 0x6D, 0x00, 0x62, 0x00, 0x65, 0x00, 0x72, 0x00, 0x20, 0x00, 0x6F, 0x00, 0x66, 0x00,
                0x20, 0x00, 0x6F, 0x00, 0x62, 0x00, 0x6A, 0x00, 0x65, 0x00, 0x63, 0x00, 0x74, 0x00, 0x73, 0x00, 0x20, 0x00, 0x69, 0x00, 0x6E, 0x00, 0x20, 0x00,
                0x50, 0x00, 0x69, 0x00, 0x63, 0x00, 0x6B, 0x00, 0x66, 0x00, 0x69, 0x00, 0x72, 0x00, 0x73, 0x00, 0x74, 0x00, 0x20, 0x00,
                0x73, 0x00, 0x65, 0x00, 0x6C, 0x00, 0x65, 0x00, 0x63, 0x00, 0x74, 0x00, 0x69, 0x00, 0x6F, 0x00, 0x6E, 0x00, 0x3A, 0x00, 0x20, 0x00 };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Adds one MText entity to model space. Its text comes from GetRtfTemplate, and Width sets
        /// the column width at which the text wraps.
        /// </summary>
        public static void AddMTextEntity2()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                MText mText = new MText();
                mText.SetDatabaseDefaults();
                // A non-zero Z places the text above the XY plane in world coordinates.
                mText.Location = new Point3d(140.25, 3.191, 104.186);
                mText.Width = 177.25;
                mText.Contents = GetRtfTemplate();
                ms.AppendEntity(mText);
                tr.AddNewlyCreatedDBObject(mText, true);

                tr.Commit();
            }
        }

        public static void DrawLineBetweenPoints2(Point3d start, Point3d end)
        {
            ProcessPointPair(start, end);
        }

        /// <summary>
        /// Always returns Point3d.Origin, (0,0,0), whatever point is passed in.
        /// </summary>
        public static Point3d GetOriginPoint6(Point3d point)
        {
            Point3d origin = Point3d.Origin;
            return origin;
        }

        /// <summary>
        /// Follows the same two-phase flow as CopyCirclesAndCloneToNewDocument but with other
        /// circle positions and sizes. The system variable name comes from BuildFifthTextBlock and
        /// the file name from GetTempPathLabel.
        /// </summary>
        public static void CopyCirclesToNewDocumentBlock()
        {

            // First create some objects in the current drawing
            //
            ObjectIdCollection ids = new ObjectIdCollection();

            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            using (DocumentLock acDocLock = doc.LockDocument())
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {

                // Get the model space, so we can add the circles to it
                //

                BlockTable bt =
                    tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord ms =
                    tr.GetObject(
                      bt[BlockTableRecord.ModelSpace],
                      OpenMode.ForWrite
                    ) as BlockTableRecord;


                Circle outerCircle = new Circle();
                outerCircle.SetDatabaseDefaults();
                outerCircle.Center = new Point3d(235.98, 176.255, 159.9);
                outerCircle.Radius = 20.215;

                ms.AppendEntity(outerCircle);
                tr.AddNewlyCreatedDBObject(outerCircle, true);

                Circle innerCircle = new Circle();
                innerCircle.SetDatabaseDefaults();
                innerCircle.Center = new Point3d(180.73, 219.113, 45.113);
                innerCircle.Radius = 170.74;


                ms.AppendEntity(innerCircle);
                tr.AddNewlyCreatedDBObject(innerCircle, true);

                // Temporarily add two circles to an ObjectIDCollection
                //
                ids = new ObjectIdCollection();
                ids.Add(outerCircle.ObjectId);
                ids.Add(innerCircle.ObjectId);

                tr.Commit();
            }


            // The result is cast with "as", so a system variable value that is not a string
            // becomes null and the file name becomes just the suffix.
            string dir = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(BuildFifthTextBlock()) as string;

            string filename = dir + GetTempPathLabel();

            DocumentCollection dm = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
            Document tmpDoc = dm.Add(filename);
            Database tmpDb = tmpDoc.Database;

            using (DocumentLock docLock = tmpDoc.LockDocument())
            using (Transaction tr = tmpDb.TransactionManager.StartTransaction())
            {

                BlockTable bt =
                    tr.GetObject(
                      tmpDb.BlockTableId,
                      OpenMode.ForRead
                    ) as BlockTable;


                BlockTableRecord ms =
                    tr.GetObject(
                      bt[BlockTableRecord.ModelSpace],
                      OpenMode.ForRead
                    ) as BlockTableRecord;

                IdMapping iMap = new IdMapping();

                // The destination owner is the new drawing's model space, and the circles are read
                // from db, the drawing that was active when the method started.
                db.WblockCloneObjects(
                  ids, ms.ObjectId,
                  iMap, DuplicateRecordCloning.Ignore, false);

                tr.Commit();
            }

            // Make the new drawing the active drawing
            //
            dm.MdiActiveDocument = tmpDoc;
        }

        /// <summary>
        /// Decodes a fixed path fragment from a two-byte-per-character array, using the same code
        /// page lookup for 52 as the other two-byte helpers.
        /// </summary>
        public static string GetEncodedPathSuffix()
        {
            byte[] bytes =
                        { 0x54, 0x00, 0x65, 0x00, 0x6D, 0x00, 0x70,
            0x00, 0x6C, 0x00, 0x61, 0x00, 0x74, 0x00, 0x65, 0x00, 0x5C, 0x00, 0x61, 0x00, 0x63, 0x00,
            0x61, 0x00, 0x64, 0x00, 0x2E, 0x00, 0x64, 0x00, 0x77, 0x00, 0x74, 0x00, };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void RunHelperSix()
        {
            RunPolylineDemo2();
        }

        /// <summary>
        /// Erases the layer named by GetUtf32Label2, but only if it exists and Database.Purge
        /// leaves its id in the collection. If the layer does not exist, the purge removes the id,
        /// or Erase throws, the transaction is disposed without a commit and nothing changes.
        /// </summary>
        public static void PurgeTemporaryLayer()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                string layerName = GetUtf32Label2();
                if (layerTable.Has(layerName))
                {

                    Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ids = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    ids.Add(layerTable[layerName]);
                    // Purge takes out of the collection every id that is still referenced by other
                    // objects. Any id left afterwards can be erased without leaving dangling
                    // references.
                    db.Purge(ids);

                    if (ids.Count > 0)
                    {
                        Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layer = tr.GetObject(ids[0], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                        try
                        {
                            // Passing true marks the record as erased; the commit right after
                            // makes the erase permanent.
                            layer.Erase(true);
                            tr.Commit();
                        }
                        catch (System.Exception ex)
                        {
                            // The error is only shown to the user, and the transaction is then
                            // disposed without a commit, which rolls back the erase.
                            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetErrorPrefix() + ex.Message);
                        }
                    }
                }

            }

        }

        public static void RunHelperSeven()
        {
            RunOutlineRectangleDemo();
        }

        public static void RunHelperEight()
        {
            RunSenaryRoutine();
        }

        /// <summary>
        /// Forwards to ShowSelectionCount2, defined in another part of this class, with no added
        /// logic.
        /// </summary>
        public static void RunHelperNine()
        {
            ShowSelectionCount2();
        }
    }
}
