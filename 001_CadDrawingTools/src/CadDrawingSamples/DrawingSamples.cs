/*
 * Builds sample geometry and layer changes in the active AutoCAD drawing: circles, an offset
 * polyline, a bounding rectangle, frozen layers and a removed layer state. Many worker methods
 * first check FeatureFlags.FeatureGate.TyKVU0Dokl2 with their own number. The circle methods run
 * only when it returns true, while the offset and freeze methods return early when it returns
 * true. Each drawing change opens the block table for read and model space for write, appends
 * entities and registers them with the transaction before Commit. The copy methods commit in the
 * source drawing first, then create a new document, clone the circles into it with
 * WblockCloneObjects and make it active.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
namespace CadDrawingSamples
{
    public partial class DrawingSamples
    {
        /// <summary>
        /// Entry point that forwards to AddCircleWithClone, so that method's gate decides whether
        /// anything is drawn.
        /// </summary>
        public static void RunCircleSample() 
        {
            AddCircleWithClone();
        }

        /// <summary>
        /// Returns whatever IsReady returns, unchanged.
        /// </summary>
        public bool CanRun() 
        {
            return IsReady();
        }

        /// <summary>
        /// Draws two concentric circles at the origin, with radii 5.0 and 7.0, in the active
        /// drawing. It then copies both into a newly created document and makes that document
        /// active. The whole body runs only when TyKVU0Dokl2(21952) returns true; otherwise the
        /// call does nothing.
        /// </summary>
        public static void CopyCirclesToNewDocument()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(21952))
            {
                // Collects the ids of the new circles so that WblockCloneObjects later copies
                // exactly those two entities.
                Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection circleIds = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                Autodesk.AutoCAD.ApplicationServices.Document sourceDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                Autodesk.AutoCAD.DatabaseServices.Database sourceDatabase = sourceDocument.Database;
                Autodesk.AutoCAD.DatabaseServices.Transaction transaction;
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace;
                Autodesk.AutoCAD.DatabaseServices.Circle innerCircle;
                Autodesk.AutoCAD.DatabaseServices.Circle outerCircle;
                // The transaction is nested inside the document lock, so it is disposed, committed
                // or rolled back, before the lock is released.
                using (Autodesk.AutoCAD.ApplicationServices.DocumentLock documentLock = sourceDocument.LockDocument())
                {
                    using (transaction = sourceDatabase.TransactionManager.StartTransaction())
                    {
                        blockTable = sourceDatabase.BlockTableId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                        // Model space is opened ForWrite because AppendEntity modifies it.
                        modelSpace = blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace].GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                        innerCircle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                        // SetDatabaseDefaults gives the circle the drawing's current layer, color,
                        // linetype and similar settings before it is placed.
                        innerCircle.SetDatabaseDefaults();
                        innerCircle.Center = new Autodesk.AutoCAD.Geometry.Point3d(0.0, 0, 0);
                        innerCircle.Radius = 5.0;
                        // AppendEntity adds the circle to model space and gives it an ObjectId.
                        // AddNewlyCreatedDBObject then hands it to the transaction, so it is kept
                        // on commit or discarded on abort.
                        modelSpace.AppendEntity(innerCircle);
                        transaction.AddNewlyCreatedDBObject(innerCircle, true);
                        outerCircle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                        outerCircle.SetDatabaseDefaults();
                        outerCircle.Center = new Autodesk.AutoCAD.Geometry.Point3d(0.0, 0, 0);
                        outerCircle.Radius = 7.0;
                        modelSpace.AppendEntity(outerCircle);
                        transaction.AddNewlyCreatedDBObject(outerCircle, true);
                        // The ids are read only after AppendEntity, because a circle has no valid
                        // ObjectId before it is appended.
                        circleIds.Add(innerCircle.ObjectId);
                        circleIds.Add(outerCircle.ObjectId);
                        // Commit must come before cloning. Disposing an uncommitted transaction
                        // aborts it, which would remove the circles that circleIds refers to.
                        transaction.Commit();
                    }
                }

                // Reads the system variable named by ReadDefaultCodePageText as a string and
                // appends GetUtf32Text's result to form the path for DocumentCollection.Add. If
                // the variable is not a string, the as cast yields null and the path is only
                // GetUtf32Text's text.
                System.String rootPrefix = Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable(ReadDefaultCodePageText()) as System.String;
                System.String targetPath = rootPrefix + GetUtf32Text();
                Autodesk.AutoCAD.ApplicationServices.DocumentCollection documents = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
                // documents.Add creates a new document from the given path. It is not the active
                // document yet, so its database is edited under its own lock below.
                Autodesk.AutoCAD.ApplicationServices.Document targetDocument = documents.Add(targetPath);
                Autodesk.AutoCAD.DatabaseServices.Database targetDatabase = targetDocument.Database;
                Autodesk.AutoCAD.DatabaseServices.Transaction targetTransaction;
                Autodesk.AutoCAD.DatabaseServices.BlockTable targetBlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord targetModelSpace;
                Autodesk.AutoCAD.DatabaseServices.IdMapping idMapping;
                using (Autodesk.AutoCAD.ApplicationServices.DocumentLock documentLock = targetDocument.LockDocument())
                {
                    using (targetTransaction = targetDatabase.TransactionManager.StartTransaction())
                    {

                        targetBlockTable = targetDatabase.BlockTableId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                        // ForRead is enough here, because only the model space ObjectId is needed
                        // as the owner of the clones.
                        targetModelSpace = targetBlockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace].GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                        idMapping = new Autodesk.AutoCAD.DatabaseServices.IdMapping();
                        // Copies the circles from the source database into the target model space,
                        // and IdMapping records each source id against its new id.
                        // DuplicateRecordCloning.Ignore keeps same-named symbol table records
                        // already in the target, such as a layer, instead of replacing them. The
                        // final false means id translation is not deferred.
                        sourceDatabase.WblockCloneObjects(circleIds, targetModelSpace.ObjectId, idMapping, Autodesk.AutoCAD.DatabaseServices.DuplicateRecordCloning.Ignore, false);
                        targetTransaction.Commit();
                    }
                }

                // The active document is switched last, after both transactions and locks have
                // been released.
                documents.MdiActiveDocument = targetDocument;
            }
        }

        /// <summary>
        /// Removes the layer state named by GetStateLabel from the active drawing. Deletion is
        /// attempted only when HasLayerState reports that the name exists, so a missing name leaves
        /// the drawing unchanged. No gate check or document lock is used here.
        /// </summary>
        public static void DeleteNamedLayerState()
        {
        Autodesk.AutoCAD.DatabaseServices.LayerStateManager layerStateManager = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

        // GetStateLabel is called once, so the existence check and the delete use the same string.
        System.String layerStateName = GetStateLabel();
            if (layerStateManager.HasLayerState(layerStateName))
            {
                layerStateManager.DeleteLayerState(layerStateName);
            }
        }

        /// <summary>
        /// When TyKVU0Dokl2(21956) returns true, adds a circle centred at (219.71, 100.122,
        /// 112.200) with radius 98.244. It then adds a copy with the same centre and radius
        /// 226.122, all in one transaction. Unlike the copy methods, it takes no document lock.
        /// </summary>
        public static void AddCircleWithClone()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(21956))
            {
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = database.BlockTableId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace].GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(219.71, 100.122, 112.200);
                    circle.Radius = 98.244;
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    // Clone returns a copy that is not in any database, so it must be appended and
                    // registered like a new circle. Changing the copy's radius leaves the first
                    // circle at 98.244.
                    Autodesk.AutoCAD.DatabaseServices.Circle clonedCircle = circle.Clone() as Autodesk.AutoCAD.DatabaseServices.Circle;
                    clonedCircle.Radius = 226.122;
                    modelSpace.AppendEntity(clonedCircle);
                    transaction.AddNewlyCreatedDBObject(clonedCircle, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// When TyKVU0Dokl2(21960) returns true, finds the X extent of HorizontalEdges and the Y
        /// extent of Edges. It then passes the four sides of that rectangle to
        /// ClassifyAndStoreSegment.
        /// </summary>
        public void DrawBoundingBox2()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(21960))
            {
            // Minima start at Double.MaxValue and maxima at Double.MinValue, so the first element
            // always replaces them. If an array is empty, its pair keeps these starting values and
            // they flow unchanged into the four segments.
            System.Double minX = System.Double.MaxValue;
            System.Double minY = System.Double.MaxValue;
            System.Double maxX = System.Double.MinValue;
            System.Double maxY = System.Double.MinValue;

            // The X range comes from the smallest GetOrigin().X and the largest GetEnd().X over
            // HorizontalEdges; no Y value is read in this loop.
            for (int i = 0; i <= HorizontalEdges.Length - 1; i++)
                {
                    if (minX > HorizontalEdges[i].GetOrigin().X)
                    {
                        minX = HorizontalEdges[i].GetOrigin().X;
                    }

                    if (maxX < HorizontalEdges[i].GetEnd().X)
                    {
                        maxX = HorizontalEdges[i].GetEnd().X;
                    }
                }

            // The Y range comes from the lowest GetLocation().Y and the highest GetUpperPoint().Y
            // over Edges.
            for (int j = 0; j <= Edges.Length - 1; j++)
                {
                    if (minY > Edges[j].GetLocation().Y)
                    {
                        minY = Edges[j].GetLocation().Y;
                    }

                    if (maxY < Edges[j].GetUpperPoint().Y)
                    {
                        maxY = Edges[j].GetUpperPoint().Y;
                    }
                }

                // The sides are passed in the order top, bottom, left, right. For example, X from
                // 0 to 10 and Y from 2 to 6 gives top (0,6)-(10,6), bottom (0,2)-(10,2), left
                // (0,2)-(0,6) and right (10,2)-(10,6).
                ClassifyAndStoreSegment(new Autodesk.AutoCAD.Geometry.Point2d(minX, maxY), new Autodesk.AutoCAD.Geometry.Point2d(maxX, maxY));
                ClassifyAndStoreSegment(new Autodesk.AutoCAD.Geometry.Point2d(minX, minY), new Autodesk.AutoCAD.Geometry.Point2d(maxX, minY));
                ClassifyAndStoreSegment(new Autodesk.AutoCAD.Geometry.Point2d(minX, minY), new Autodesk.AutoCAD.Geometry.Point2d(minX, maxY));
                ClassifyAndStoreSegment(new Autodesk.AutoCAD.Geometry.Point2d(maxX, minY), new Autodesk.AutoCAD.Geometry.Point2d(maxX, maxY));
            }
        }

        /// <summary>
        /// Instance wrapper around the static CopyCirclesToNewDocument.
        /// </summary>
        public void RunSecondSample()
        {
            CopyCirclesToNewDocument();
        }

        /// <summary>
        /// Uses the same create, commit, clone and activate sequence as CopyCirclesToNewDocument,
        /// gated by TyKVU0Dokl2(21964). Its circles are centred at (80.225, 73.251, 184.196) with
        /// radius 197.165 and at (118.69, 146.204, 247.91) with radius 96.183.
        /// </summary>
        public static void CreateCirclesAndCopyToNewDocument()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(21964)) {
                    Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection circleIds = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    Autodesk.AutoCAD.ApplicationServices.Document sourceDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                    Autodesk.AutoCAD.DatabaseServices.Database sourceDatabase = sourceDocument.Database;
                    Autodesk.AutoCAD.DatabaseServices.Transaction transaction;
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace;
                    Autodesk.AutoCAD.DatabaseServices.Circle firstCircle;
                    Autodesk.AutoCAD.DatabaseServices.Circle secondCircle;
                    using (Autodesk.AutoCAD.ApplicationServices.DocumentLock documentLock = sourceDocument.LockDocument())
                    {
                        using (transaction = sourceDatabase.TransactionManager.StartTransaction())
                        {
                            blockTable = sourceDatabase.BlockTableId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                            modelSpace = blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace].GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                            firstCircle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                            firstCircle.SetDatabaseDefaults();
                            firstCircle.Center = new Autodesk.AutoCAD.Geometry.Point3d(80.225, 73.251, 184.196);
                            firstCircle.Radius = 197.165;
                            modelSpace.AppendEntity(firstCircle);
                            transaction.AddNewlyCreatedDBObject(firstCircle, true);
                            secondCircle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                            secondCircle.SetDatabaseDefaults();
                            secondCircle.Center = new Autodesk.AutoCAD.Geometry.Point3d(118.69, 146.204, 247.91);
                            secondCircle.Radius = 96.183;
                            modelSpace.AppendEntity(secondCircle);
                            transaction.AddNewlyCreatedDBObject(secondCircle, true);
                            // Both ids are added after both circles are appended, so each refers
                            // to a database-resident entity.
                            circleIds.Add(firstCircle.ObjectId);
                            circleIds.Add(secondCircle.ObjectId);
                            // Committing here keeps both circles in the source drawing and makes
                            // them available for cloning below.
                            transaction.Commit();
                        }
                    }
                // Unlike CopyCirclesToNewDocument, the system variable name comes from
                // ReadAlternateCodePageText; GetUtf32Text's result is appended as before.
                System.String rootPrefix = Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable(ReadAlternateCodePageText()) as System.String;
                System.String targetPath = rootPrefix + GetUtf32Text();
                    Autodesk.AutoCAD.ApplicationServices.DocumentCollection documents = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
                    Autodesk.AutoCAD.ApplicationServices.Document targetDocument = documents.Add(targetPath);
                    Autodesk.AutoCAD.DatabaseServices.Database targetDatabase = targetDocument.Database;
                    Autodesk.AutoCAD.DatabaseServices.Transaction targetTransaction;
                    Autodesk.AutoCAD.DatabaseServices.BlockTable targetBlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord targetModelSpace;
                    Autodesk.AutoCAD.DatabaseServices.IdMapping idMapping;
                    using (Autodesk.AutoCAD.ApplicationServices.DocumentLock documentLock = targetDocument.LockDocument())
                    {
                        using (targetTransaction = targetDatabase.TransactionManager.StartTransaction())
                        {

                            targetBlockTable = targetDatabase.BlockTableId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                            targetModelSpace = targetBlockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace].GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                            idMapping = new Autodesk.AutoCAD.DatabaseServices.IdMapping();
                            // Clones into the new document's model space, with the same duplicate
                            // handling and non-deferred translation as the first copy method.
                            sourceDatabase.WblockCloneObjects(circleIds, targetModelSpace.ObjectId, idMapping, Autodesk.AutoCAD.DatabaseServices.DuplicateRecordCloning.Ignore, false);
                            targetTransaction.Commit();
                        }
                    }
                    // The new document becomes active only after its transaction has committed and
                    // its lock has been released.
                    documents.MdiActiveDocument = targetDocument;
            }
        }

        /// <summary>
        /// Forwards to CreateCirclesAndCopyToNewDocument.
        /// </summary>
        public static void RunThirdSample()
        {
            CreateCirclesAndCopyToNewDocument();
        }

        /// <summary>
        /// Draws an open six-vertex polyline and the curves offset from it by 135.6. The gate is
        /// the reverse of the circle methods: when TyKVU0Dokl2(21968) returns true, the method
        /// returns before touching the drawing.
        /// </summary>
        public static void DrawOffsetPolyline2()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(21968))
            {
                return;
            }
        Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = database.BlockTableId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace].GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                polyline.SetDatabaseDefaults(); 
                // AddVertexAt takes an index, a point, a bulge, a start width and an end width.
                // Vertex 0 therefore has bulge 195.157 and widths from 194.23 to 177.53. Closed is
                // never set, so the six vertices form five segments.
                polyline.AddVertexAt(0, new Point2d(105.99, 130.215), 195.157, 194.23, 177.53);
                polyline.AddVertexAt(1, new Point2d(222.184, 45.65), 255.860, 48.20, 54.167);
                polyline.AddVertexAt(2, new Point2d(159.135, 56.102), 231.35, 59.670, 7.25);
                polyline.AddVertexAt(3, new Point2d(183.23, 162.49), 213.36, 168.15, 132.152);
                polyline.AddVertexAt(4, new Point2d(117.209, 194.178), 79.112, 100.175, 100.157);
                polyline.AddVertexAt(5, new Point2d(213.196, 250.16), 93.182, 160.171, 111.46);
                modelSpace.AppendEntity(polyline);
                transaction.AddNewlyCreatedDBObject(polyline, true);
                // GetOffsetCurves returns new entities that are not in the database. Each one is
                // appended to model space and registered with the transaction in the loop, so it
                // is saved on commit.
                Autodesk.AutoCAD.DatabaseServices.DBObjectCollection offsetCurves = polyline.GetOffsetCurves(135.6);
                foreach (Autodesk.AutoCAD.DatabaseServices.Entity offsetEntity in offsetCurves)
                {
                    modelSpace.AppendEntity(offsetEntity);
                    transaction.AddNewlyCreatedDBObject(offsetEntity, true);
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Forwards to DrawOffsetPolyline2.
        /// </summary>
        public static void RunOffsetSample()
        {
            DrawOffsetPolyline2();
        }

        /// <summary>
        /// Builds a string by decoding a 16-byte array as UTF-32, where each character takes four
        /// bytes, so 16 bytes give four characters. The array and its first two characters are set
        /// inside the branch taken when TyKVU0Dokl2(21972) returns false; the last two are set
        /// after it.
        /// </summary>
        public static string GetLayerPrefix()
        {
            byte[] textBytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(21972))
            {
                textBytes = new System.Byte[16];
                textBytes[0] = (System.Byte)'D';
                textBytes[1] = 0;
                textBytes[2] = 0;
                textBytes[3] = 0;
                textBytes[4] = (System.Byte)'o';
                textBytes[5] = 0;
                textBytes[6] = 0;
                textBytes[7] = 0;
            }

            textBytes[8] = (System.Byte)'o';
            textBytes[9] = 0;
            textBytes[10] = 0;
            textBytes[11] = 0;
            textBytes[12] = (System.Byte)'r';
            textBytes[13] = 0;
            textBytes[14] = 0;
            textBytes[15] = 0;
            // Encoding.UTF32 is little-endian, so one value byte followed by three zero bytes
            // reads as that single character.
            return System.Text.Encoding.UTF32.GetString(textBytes);
        }

        /// <summary>
        /// Uses the same create, commit, clone and activate sequence as the other copy methods,
        /// gated by TyKVU0Dokl2(21976). Its circles are centred at (48.126, 76.9, 53.63) with
        /// radius 34.19 and at (144.105, 102.43, 136.53) with radius 11.22.
        /// </summary>
        public static void CreateCircleCopyDocument()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(21976))
            {
            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection circleIds = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
            Autodesk.AutoCAD.ApplicationServices.Document sourceDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database sourceDatabase = sourceDocument.Database;
            Autodesk.AutoCAD.DatabaseServices.Transaction transaction;
            Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable;
            Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace;
            Autodesk.AutoCAD.DatabaseServices.Circle firstCircle;
            Autodesk.AutoCAD.DatabaseServices.Circle secondCircle;
                // The source document is locked while its model space is written and the
                // transaction commits.
                using (Autodesk.AutoCAD.ApplicationServices.DocumentLock documentLock = sourceDocument.LockDocument())
                {
                    using (transaction = sourceDatabase.TransactionManager.StartTransaction())
                    {

                        blockTable = sourceDatabase.BlockTableId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                        modelSpace = blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace].GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                        firstCircle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                        firstCircle.SetDatabaseDefaults();
                        firstCircle.Center = new Autodesk.AutoCAD.Geometry.Point3d(48.126, 76.9, 53.63);
                        firstCircle.Radius = 34.19;
                        modelSpace.AppendEntity(firstCircle);
                        transaction.AddNewlyCreatedDBObject(firstCircle, true);
                        secondCircle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                        secondCircle.SetDatabaseDefaults();
                        secondCircle.Center = new Autodesk.AutoCAD.Geometry.Point3d(144.105, 102.43, 136.53);
                        secondCircle.Radius = 11.22;
                        modelSpace.AppendEntity(secondCircle);
                        transaction.AddNewlyCreatedDBObject(secondCircle, true);
                        circleIds.Add(firstCircle.ObjectId);
                        circleIds.Add(secondCircle.ObjectId);
                        transaction.Commit();
                    }
                }

            // The path is built from the system variable named by ReadAlternateCodePageText plus
            // GetUtf32Text's result.
            System.String rootPrefix = Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable(ReadAlternateCodePageText()) as System.String;
            System.String targetPath = rootPrefix + GetUtf32Text();
                    Autodesk.AutoCAD.ApplicationServices.DocumentCollection documents = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
                    Autodesk.AutoCAD.ApplicationServices.Document targetDocument = documents.Add(targetPath);
                    Autodesk.AutoCAD.DatabaseServices.Database targetDatabase = targetDocument.Database;
                    Autodesk.AutoCAD.DatabaseServices.Transaction targetTransaction;
                    Autodesk.AutoCAD.DatabaseServices.BlockTable targetBlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord targetModelSpace;
                    Autodesk.AutoCAD.DatabaseServices.IdMapping idMapping;
                    using (Autodesk.AutoCAD.ApplicationServices.DocumentLock documentLock = targetDocument.LockDocument())
                    {
                        using (targetTransaction = targetDatabase.TransactionManager.StartTransaction())
                        {

                            targetBlockTable = targetDatabase.BlockTableId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                            targetModelSpace = targetBlockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace].GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                            idMapping = new Autodesk.AutoCAD.DatabaseServices.IdMapping();
                            // IdMapping is filled with source-to-clone id pairs, though nothing
                            // reads it after the call.
                            sourceDatabase.WblockCloneObjects(circleIds, targetModelSpace.ObjectId, idMapping, Autodesk.AutoCAD.DatabaseServices.DuplicateRecordCloning.Ignore, false);
                            targetTransaction.Commit();
                        }
                    }

                    // The new document is made active once the copy has been committed.
                    documents.MdiActiveDocument = targetDocument;
            }
        }

        /// <summary>
        /// Uses the same UTF-32 scheme as GetLayerPrefix over 52 bytes, which gives 13 characters.
        /// Bytes 0 to 25 are written in the branch taken when TyKVU0Dokl2(21980) returns false, and
        /// bytes 26 to 51 after it.
        /// </summary>
        public static string GetStateLabel()
        {
            byte[] textBytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(21980))
            {
                textBytes = new System.Byte[52];
                textBytes[0] = (System.Byte)'C';
                textBytes[1] = 0;
                textBytes[2] = 0;
                textBytes[3] = 0;
                textBytes[4] = (System.Byte)'o';
                textBytes[5] = 0;
                textBytes[6] = 0;
                textBytes[7] = 0;
                textBytes[8] = (System.Byte)'l';
                textBytes[9] = 0;
                textBytes[10] = 0;
                textBytes[11] = 0;
                textBytes[12] = (System.Byte)'o';
                textBytes[13] = 0;
                textBytes[14] = 0;
                textBytes[15] = 0;
                textBytes[16] = (System.Byte)'r';
                textBytes[17] = 0;
                textBytes[18] = 0;
                textBytes[19] = 0;
                textBytes[20] = (System.Byte)'L';
                textBytes[21] = 0;
                textBytes[22] = 0;
                textBytes[23] = 0;
                textBytes[24] = (System.Byte)'i';
                textBytes[25] = 0;
            }

            // Bytes 26 and 27 complete the four-byte group that starts at byte 24, so the split
            // between the two blocks falls inside the seventh character.
            textBytes[26] = 0;
            textBytes[27] = 0;
            textBytes[28] = (System.Byte)'n';
            textBytes[29] = 0;
            textBytes[30] = 0;
            textBytes[31] = 0;
            textBytes[32] = (System.Byte)'e';
            textBytes[33] = 0;
            textBytes[34] = 0;
            textBytes[35] = 0;
            textBytes[36] = (System.Byte)'t';
            textBytes[37] = 0;
            textBytes[38] = 0;
            textBytes[39] = 0;
            textBytes[40] = (System.Byte)'y';
            textBytes[41] = 0;
            textBytes[42] = 0;
            textBytes[43] = 0;
            textBytes[44] = (System.Byte)'p';
            textBytes[45] = 0;
            textBytes[46] = 0;
            textBytes[47] = 0;
            textBytes[48] = (System.Byte)'e';
            textBytes[49] = 0;
            textBytes[50] = 0;
            textBytes[51] = 0;
            return System.Text.Encoding.UTF32.GetString(textBytes);
        }

        /// <summary>
        /// Passes both points to AddSegment unchanged.
        /// </summary>
        public void DrawEdge(Point3d startPoint, Point3d endPoint)
        {
            AddSegment(startPoint, endPoint);
        }

        /// <summary>
        /// Freezes every layer whose name starts with GetLayerPrefix's string, ignoring case,
        /// except the current layer. When TyKVU0Dokl2(21984) returns true, it returns without
        /// changing anything.
        /// </summary>
        public static void FreezeLayersByPrefix()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(21984))
            {
            return;
            }
        Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = database.LayerTableId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
            Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerRecord;
                // Enumerating the LayerTable yields ObjectIds, and each record is opened ForRead.
                // Only matching layers are later upgraded to write.
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId layerId in layerTable)
                {
                    layerRecord = layerId.GetObject(Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                    // GetLayerPrefix is rebuilt for every layer. The current layer
                    // (database.Clayer) is skipped because AutoCAD does not allow the current
                    // layer to be frozen.
                    if (layerRecord.Name.StartsWith(GetLayerPrefix(), System.StringComparison.OrdinalIgnoreCase) && layerRecord.ObjectId != database.Clayer)
                    {
                        // UpgradeOpen switches the record, already opened in this transaction,
                        // from read to write, which is needed before IsFrozen can be set.
                        layerRecord.UpgradeOpen();
                        layerRecord.IsFrozen = true;
                    }
                }

                // Freeze changes are kept only through this commit.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Forwards to FreezeLayersByPrefix.
        /// </summary>
        public static void RunFreezeSample()
        {
            FreezeLayersByPrefix();
        }

        /// <summary>
        /// Forwards to SaveLayerStateIfMissing.
        /// </summary>
        public static void RunLayerStateSample()
        {
            SaveLayerStateIfMissing();
        }
    }
}
