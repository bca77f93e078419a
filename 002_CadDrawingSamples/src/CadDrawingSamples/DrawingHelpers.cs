/*
 * Static AutoCAD helpers that add entities to the active drawing's model space, purge a layer,
 * copy two new circles into a newly opened document, run a filtered on-screen selection, and
 * return text decoded from fixed byte arrays. Nearly every method first asks
 * FeatureFlags2.FeatureGate whether a numbered gate is enabled. Depending on the method, the gate
 * either lets it run, stops it early, or makes it throw NullReferenceException. Entity-creating
 * methods share one sequence: read the block table, open model space for write, create the entity
 * and apply database defaults, append it, register it with the transaction, then commit. The
 * Run*Sample methods only forward to one other method.
 */
namespace CadDrawingSamples
{
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.EditorInput;
    using Autodesk.AutoCAD.Geometry;
    using System;
    using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

    [System.ComponentModel.LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public static partial class DrawingHelpers
    {
        public static void RunPrimarySample() { CopyCirclesToNewDocument3(); }
        /// <summary>
        /// Returns at once when gate 15764 is enabled. Otherwise it erases the layer named by
        /// GetTempLayerName, but only if it exists and Database.Purge still reports it as
        /// purgeable.
        /// </summary>
        public static void PurgeUnusedLayer()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15764))
            {
                return;
            }
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                string layerName = GetTempLayerName();
                if (layerTable.Has(layerName))
                {
                    ObjectIdCollection ids = new ObjectIdCollection();
                    ids.Add(layerTable[layerName]);
                    // Purge removes from the collection every id that is still referenced. A layer
                    // that is in use therefore leaves ids empty, and nothing is erased.
                    database.Purge(ids);
                    // When this branch is skipped, the transaction is disposed without Commit.
                    // AutoCAD then aborts it, so the read-only open leaves the drawing unchanged.
                    if (ids.Count > 0)
                    {
                        LayerTableRecord layer = transaction.GetObject(ids[0], OpenMode.ForWrite) as LayerTableRecord;
                        try
                        {
                            // Commit follows Erase inside the try. If Erase throws, the commit
                            // never runs and disposing the transaction rolls the erase back.
                            layer.Erase(true);
                            transaction.Commit();
                        }
                        catch (Exception exception)
                        {
                            // The alert text is GetErrorPrefix's result followed by the exception
                            // message. The exception is swallowed, so callers cannot tell that the
                            // purge failed.
                            Application.ShowAlertDialog(GetErrorPrefix() + exception.Message);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Decodes a fixed byte array as UTF-8 on each call. GetCenterTag and GetCenterText decode
        /// the same bytes the same way.
        /// </summary>
        public static string GetCenterLabel() => System.Text.Encoding.UTF8.GetString(new byte[] { 0x43, 0x65, 110, 0x74, 0x65, 0x72 });
        /// <summary>
        /// Throws NullReferenceException when gate 15768 is enabled. Otherwise it decodes the bytes
        /// with the encoding whose code page FeatureGate.GetCodePage returns for 0x34.
        /// </summary>
        public static string GetSelectionWarningText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15768))
            {
                throw new NullReferenceException();
            }
            // Every second byte is zero, so the decoded text depends entirely on which code page
            // GetCodePage returns. Encoding.GetEncoding throws if that code page is not available.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(new byte[] { 
                0x4e, 0, 0x75, 0, 0x6d, 0, 0x62, 0, 0x65, 0, 0x72, 0, 0x20, 0, 0x6f, 0, 0x66, 0, 0x20, 0, 0x6f, 0, 0x62, 0, 0x6a, 0, 0x65, 0, 0x63, 0, 0x74, 0, 0x73, 0, 0x20, 0, 0x73, 0, 0x65, 0, 0x6c, 0, 
                0x65, 0, 0x63, 0, 0x74, 0, 0x65, 0, 100, 0, 0x3a, 0, 0x20, 0, 0x33, 0, 0x33, 0
             });
        }
        /// <summary>
        /// Same gate-then-decode shape as GetSelectionWarningText, but gated by 15772.
        /// AddTextToModelSpace2 calls this inside an open transaction, so a throw here aborts that
        /// insert.
        /// </summary>
        public static string GetHelloWorldText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15772))
            {
                throw new NullReferenceException();
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(new byte[] { 
                0x48, 0, 0x65, 0, 0x6c, 0, 0x6c, 0, 0x6f, 0, 0x2c, 0, 0x20, 0, 0x57, 0, 0x6f, 0, 0x72, 0, 0x6c, 0, 100, 0, 0x2e, 0
             });
        }
        /// <summary>
        /// Runs only when gate 15776 is enabled, the opposite sense to PurgeUnusedLayer.
        /// </summary>
        public static void AddCircleToModelSpace()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(15776))
            {
                return;
            }
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTableRecord modelSpace = transaction.GetObject((transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable)[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle circle = new Circle();
                // SetDatabaseDefaults applies the database's current layer, color and similar
                // settings. It runs before the explicit geometry is assigned.
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(67.214, 57.33, 72.8);
                circle.Radius = 97.218;
                Vector3d vectorTo = new Point3d(113.61, 123.3, 76.199).GetVectorTo(new Point3d(140.206, 37.128, 157.22));
                // The displacement is (140.206−113.61, 37.128−123.3, 157.22−76.199) = (26.596,
                // −86.172, 81.021). It moves the center from (67.214, 57.33, 72.8) to (93.81,
                // −28.842, 153.821), and the radius stays 97.218.
                circle.TransformBy(Matrix3d.Displacement(vectorTo));
                modelSpace.AppendEntity(circle);
                // Registering the new object with the transaction makes it commit or abort with
                // the transaction. This call must follow AppendEntity, which gives the circle its
                // database ownership.
                transaction.AddNewlyCreatedDBObject(circle, true);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Each Run*Sample wrapper calls exactly one method with no arguments. For example,
        /// RunCircleSample does nothing unless gate 15776 lets AddCircleToModelSpace run.
        /// </summary>
        public static void RunCircleSample() { AddCircleToModelSpace(); }
        public static void RunTransactionSample() { AddAlignedDimension4(); }
        public static void RunBlockSample() { RunStepFive(); }
        public static void RunLayerSample() { RunSetupStepC(); }
        public static void RunSelectionSample() { RunSelectionStep(); }
        public static void RunExtentsSample() { RunSeventeenthStage(); }
        public static void RunDocumentSample() { CopyCirclesToNewDocument(); }
        public static void RunEntitySample() { AddMTextToModelSpace2(); }
        public static string GetCircleTypeName() => System.Text.Encoding.UTF8.GetString(new byte[] { 0x43, 0x49, 0x52, 0x43, 0x4c, 0x45 });
        public static string GetCenterTag() => System.Text.Encoding.UTF8.GetString(new byte[] { 0x43, 0x65, 110, 0x74, 0x65, 0x72 });
        public static Point2d TransformPoint2d2(Point2d point) => TransformPoint2d4(point);
        /// <summary>
        /// Returns when gate 15780 is enabled. Otherwise it adds two circles to the active drawing,
        /// opens a new document from a template path, deep-clones the circles into it and makes it
        /// active.
        /// </summary>
        public static void CloneCirclesToNewDocument()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15780))
            {
                return;
            }
            ObjectIdCollection localIDs = new ObjectIdCollection();
            Document document = Application.DocumentManager.MdiActiveDocument;
            Database database1 = document.Database;
            // Each document is locked only while its database is written. The two lock scopes
            // never overlap.
            using (DocumentLock lock1 = document.LockDocument())
            {
                using (Transaction transaction = database1.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database1.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle firstCircle = new Circle();
                    firstCircle.SetDatabaseDefaults();
                    firstCircle.Center = new Point3d(15.248, 209.84, 101.108);
                    firstCircle.Radius = 150.159;
                    modelSpace.AppendEntity(firstCircle);
                    transaction.AddNewlyCreatedDBObject(firstCircle, true);
                    Circle secondCircle = new Circle();
                    secondCircle.SetDatabaseDefaults();
                    secondCircle.Center = new Point3d(91.218, 175.58, 51.122);
                    secondCircle.Radius = 107.144;
                    modelSpace.AppendEntity(secondCircle);
                    transaction.AddNewlyCreatedDBObject(secondCircle, true);
                    localIDs = new ObjectIdCollection();
                    // ObjectIds are read after AppendEntity, which assigns each circle its id in
                    // database1.
                    localIDs.Add(firstCircle.ObjectId);
                    localIDs.Add(secondCircle.ObjectId);
                    // The circles are committed before cloning begins, so WblockCloneObjects reads
                    // them from database1's committed state.
                    transaction.Commit();
                }
            }
            // The system variable name comes from GetExportTag. Because of the as-cast, a
            // non-string value becomes null, and null + GetTemplatePath() yields just the template
            // path.
            string systemVariable1 = Application.GetSystemVariable(GetExportTag()) as string;
            string filename = systemVariable1 + GetTemplatePath();
            DocumentCollection documents = Application.DocumentManager;
            Document newDocument = documents.Add(filename);
            Database database2 = newDocument.Database;
            using (DocumentLock lock2 = newDocument.LockDocument())
            {
                using (Transaction newTransaction = database2.TransactionManager.StartTransaction())
                {
                    BlockTable newBlockTable = newTransaction.GetObject(database2.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space is opened only for read because only its ObjectId is used, as
                    // the owner that receives the clones.
                    BlockTableRecord newModelSpace = newTransaction.GetObject(newBlockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
                    IdMapping mapping = new IdMapping();
                    // WblockCloneObjects copies across databases. With
                    // DuplicateRecordCloning.Ignore, records with the same name already in the new
                    // drawing, such as layers, keep the target's definitions.
                    database1.WblockCloneObjects(localIDs, newModelSpace.ObjectId, mapping, DuplicateRecordCloning.Ignore, false);
                    newTransaction.Commit();
                }
            }
            // The new document becomes active only after both locks are released.
            documents.MdiActiveDocument = newDocument;
        }
        public static void RunCloneSample() { RunSetupStepG(); }
        /// <summary>
        /// Decodes two bytes with the code page GetCodePage returns for 170. GetGreaterEqualSymbol
        /// decodes the same two bytes as UTF-8.
        /// </summary>
        public static string GetGreaterEqualText() => System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { 0x3e, 0x3d });
        public static string GetSelectedObjectsPrefix()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15784))
            {
                throw new NullReferenceException();
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(new byte[] { 
                0x4e, 0, 0x75, 0, 0x6d, 0, 0x62, 0, 0x65, 0, 0x72, 0, 0x20, 0, 0x6f, 0, 0x66, 0, 0x20, 0, 0x6f, 0, 0x62, 0, 0x6a, 0, 0x65, 0, 0x63, 0, 0x74, 0, 0x73, 0, 0x20, 0, 0x73, 0, 0x65, 0, 0x6c, 0, 
                0x65, 0, 0x63, 0, 0x74, 0, 0x65, 0, 100, 0, 0x3a, 0, 0x20, 0
             });
        }
        /// <summary>
        /// Throws under gate 15788. Unlike GetSelectedObjectsPrefix, it decodes its bytes as UTF-8,
        /// and its array has no zero bytes in between.
        /// </summary>
        public static string GetSelectedCountMessage4()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15788))
            {
                throw new NullReferenceException();
            }
            return System.Text.Encoding.UTF8.GetString(new byte[] { 
                0x4e, 0x75, 0x6d, 0x62, 0x65, 0x72, 0x20, 0x6f, 0x66, 0x20, 0x6f, 0x62, 0x6a, 0x65, 0x63, 0x74, 0x73, 0x20, 0x73, 0x65, 0x6c, 0x65, 0x63, 0x74, 0x65, 100, 0x3a, 0x20
             });
        }
        public static string GetCenterText() => System.Text.Encoding.UTF8.GetString(new byte[] { 0x43, 0x65, 110, 0x74, 0x65, 0x72 });
        public static Extents3d TransformExtents2(Extents3d extents) => GetExtentsCopy(extents);
        /// <summary>
        /// Returns when gate 15792 is enabled. The Width of 176.1 sets the wrapping width for the
        /// multiline text content that GetEncodedTextTwelve supplies.
        /// </summary>
        public static void AddMTextToModelSpace2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15792))
            {
                return;
            }
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTableRecord modelSpace = transaction.GetObject((transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable)[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                MText mText = new MText();
                mText.SetDatabaseDefaults();
                mText.Location = new Point3d(177.191, 13.181, 97.211);
                mText.Width = 176.1;
                mText.Contents = GetEncodedTextTwelve();
                modelSpace.AppendEntity(mText);
                transaction.AddNewlyCreatedDBObject(mText, true);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Runs only when gate 15796 is enabled. It draws a closed four-vertex polyline around the
        /// box from minPoint to maxPoint, enlarged on every side by offset.
        /// </summary>
        public static void DrawRectanglePolyline3(Point2d minPoint, Point2d maxPoint, double offset)
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(15796))
            {
                return;
            }
            Document document = Application.DocumentManager.MdiActiveDocument;
            Database database = document.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTableRecord modelSpace = transaction.GetObject((transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable)[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Polyline polyline = new Polyline();
                polyline.SetDatabaseDefaults();
                // Example: min (0,0), max (10,5) and offset 1 give vertices (−1,−1), (11,−1),
                // (11,6), (−1,6). The bulge of zero makes straight segments, and the start and end
                // widths are zero. A negative offset shrinks the box instead.
                polyline.AddVertexAt(0, new Point2d(minPoint.X - offset, minPoint.Y - offset), 0, 0, 0);
                polyline.AddVertexAt(1, new Point2d(maxPoint.X + offset, minPoint.Y - offset), 0, 0, 0);
                polyline.AddVertexAt(2, new Point2d(maxPoint.X + offset, maxPoint.Y + offset), 0, 0, 0);
                polyline.AddVertexAt(3, new Point2d(minPoint.X - offset, maxPoint.Y + offset), 0, 0, 0);
                // Closed adds the fourth edge, from the last vertex back to vertex 0, without
                // repeating the first point.
                polyline.Closed = true;
                modelSpace.AppendEntity(polyline);
                transaction.AddNewlyCreatedDBObject(polyline, true);
                transaction.Commit();
            }
        }
        public static void RunPolylineSample() { RunXlineCommand(); }
        /// <summary>
        /// Runs only when gate 15800 is enabled. XLine1Point and XLine2Point are the measured
        /// points, and DimLinePoint places the dimension line.
        /// </summary>
        public static void AddAlignedDimension4()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(15800))
            {
                return;
            }
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTableRecord modelSpace = transaction.GetObject((transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable)[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                AlignedDimension dimension = new AlignedDimension();
                dimension.SetDatabaseDefaults();
                dimension.XLine1Point = new Point3d(154.228, 157.116, 231.16);
                dimension.XLine2Point = new Point3d(131.218, 177.104, 52.104);
                dimension.DimLinePoint = new Point3d(169.215, 142.12, 7.193);
                dimension.DimensionStyle = database.Dimstyle;
                // Setting DimensionText overrides the displayed measurement with whatever
                // GetValuePlaceholderText returns. The style is the database's current dimension
                // style.
                dimension.DimensionText = GetValuePlaceholderText();
                modelSpace.AppendEntity(dimension);
                transaction.AddNewlyCreatedDBObject(dimension, true);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Returns when gate 15804 is enabled. It prompts the user to select objects, counting only
        /// those that pass the filter.
        /// </summary>
        public static void SelectEntitiesByFilter()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15804))
            {
                return;
            }
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] filterList = new TypedValue[3];
            // DXF group 0 filters by entity type. Group −4 holds a relational operator that
            // applies to the next item, group 40, compared here against 5.
            filterList.SetValue(new TypedValue(0, GetCircleTagUtf32()), 0);
            filterList.SetValue(new TypedValue(-4, BuildTextEncodedB()), 1);
            filterList.SetValue(new TypedValue(40, 5), 2);
            SelectionFilter filter = new SelectionFilter(filterList);
            PromptSelectionResult selectionResult = editor.GetSelection(filter);
            // Any non-OK status, including cancel, shows the second message instead of a count.
            if (selectionResult.Status == PromptStatus.OK)
            {
                SelectionSet selected = selectionResult.Value;
                Application.ShowAlertDialog(GetCountPrefixText() + selected.Count);
            }
            else
            {
                Application.ShowAlertDialog(BuildTextUtf32C());
            }
        }
        /// <summary>
        /// Drops the Z values of both extents corners and passes the resulting 2D box and offset to
        /// DrawRectangleOutline.
        /// </summary>
        public static void DrawExtentsRectangle4(Extents3d extents, double offset)
        {
            Point3d minPoint = extents.MinPoint;
            DrawRectangleOutline(new Point2d(minPoint.X, extents.MinPoint.Y), new Point2d(extents.MaxPoint.X, extents.MaxPoint.Y), offset);
        }
        /// <summary>
        /// Throws under gate 15808. Otherwise it decodes with the code page GetCodePage returns for
        /// 0x34. CloneCirclesToNewDocument appends the result directly to a system-variable value
        /// to build the template file name.
        /// </summary>
        public static string GetTemplatePath()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(15808))
            {
                throw new NullReferenceException();
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(new byte[] { 
                0x54, 0, 0x65, 0, 0x6d, 0, 0x70, 0, 0x6c, 0, 0x61, 0, 0x74, 0, 0x65, 0, 0x5c, 0, 0x61, 0, 0x63, 0, 0x61, 0, 100, 0, 0x2e, 0, 100, 0, 0x77, 0, 0x74, 0
             });
        }
        public static Point2d ConvertPoint2d3(Point2d point) => ForwardPoint2d2(point);
        public static void RunTextSample() { RunTwelfthStage(); }
        /// <summary>
        /// Lifts the point to Z = 79.0, transforms it with TransformPoint3d and keeps only X and Y.
        /// For example, (3, 4) becomes the X and Y of TransformPoint3d((3, 4, 79)).
        /// </summary>
        public static Point2d ProjectPoint2d2(Point2d point)
        {
            Point3d transformed = TransformPoint3d(new Point3d(point.X, point.Y, 79.0));
            return new Point2d(transformed.X, transformed.Y);
        }
        public static void RunDimensionSample() { AddAlignedDimension2(); }
        /// <summary>
        /// Runs only when gate 15812 is enabled. If gate 15772 is also enabled, GetHelloWorldText
        /// throws before Commit, so the text is never added and the exception reaches the caller.
        /// </summary>
        public static void AddTextToModelSpace2()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(15812))
            {
                return;
            }
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTableRecord modelSpace = transaction.GetObject((transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable)[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                DBText text = new DBText();
                text.SetDatabaseDefaults();
                text.Position = new Point3d(147.6, 49.211, 171.27);
                text.Height = 25.236;
                text.TextString = GetHelloWorldText();
                modelSpace.AppendEntity(text);
                transaction.AddNewlyCreatedDBObject(text, true);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Decodes the same two bytes as GetGreaterEqualText, but always as UTF-8 and with no gate
        /// check.
        /// </summary>
        public static string GetGreaterEqualSymbol() => System.Text.Encoding.UTF8.GetString(new byte[] { 0x3e, 0x3d });
    }
}
