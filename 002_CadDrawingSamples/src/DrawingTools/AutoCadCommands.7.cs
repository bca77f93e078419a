/*
 * Adds drawing commands to the partial AutoCadCommands class: methods that change the active
 * drawing's database (purging layers, erasing and creating named views, adding text, polyline and
 * radial dimension entities, opening a new document with a circle), a filtered selection that
 * reports its count, many one-line routines that hand off to methods elsewhere in the class, and
 * getters that turn byte arrays into strings. Most methods that touch the drawing first ask
 * FeatureGate.IsEnabled about a numeric key and return early, some when the gate is on and some
 * when it is off. Most database edits share one shape: start a transaction, open tables for read,
 * open or upgrade records for write, commit inside the try, and dispose in a finally block so an
 * uncommitted transaction is rolled back. The string getters either decode a fixed array with the
 * encoding FeatureGate.GetCodePage gives for a key, or fill a buffer with two CopyInto calls and
 * decode it as UTF-8, UTF-32 or a code-page encoding.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using FeatureFlags2;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace DrawingTools
{
    public partial class AutoCadCommands
    {
        /// <summary>
        /// Copies source into target starting at offset, with no bounds check of its own, so the
        /// array indexer throws IndexOutOfRangeException when offset plus source.Length exceeds
        /// target.Length. The params array lets callers list the bytes inline.
        /// </summary>
        private static void CopyInto(byte[] target, int offset, params byte[] source)
        {
            for (int i = 0; i < source.Length; i++)
            {
                target[offset + i] = source[i];
            }
        }
        /// <summary>
        /// Builds a 29-byte UTF-8 buffer in two halves: 15 bytes at offsets 0 to 14, then 14 bytes
        /// at offsets 15 to 28, so the second copy ends exactly at the last index.
        /// </summary>
        public static string GetSelectionNoticeText()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(8560))
            {
                bytes = new byte[29];
                CopyInto(bytes, 0, 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99);
            }
            CopyInto(bytes, 15, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 48);
            // Decoding happens only after both copies, because a partly filled buffer would decode
            // its unset zero bytes as NUL characters.
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Returns at once when gate 8564 is on. Otherwise it removes the layer named by
        /// GetAsciiLetters, but only if that layer exists and Database.Purge reports it as
        /// unreferenced.
        /// </summary>
        public static void PurgeNamedLayer()
        {
            if (FeatureGate.IsEnabled(8564)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            Transaction transaction = database.TransactionManager.StartTransaction();
            try
            {
                LayerTable layerTable = (LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead);
                string layerName = GetAsciiLetters();
                if (layerTable.Has(layerName))
                {
                    ObjectIdCollection ids = new ObjectIdCollection();
                    ids.Add(layerTable[layerName]);
                    // Purge drops every id that is still referenced from the collection, so a
                    // non-empty collection afterwards means the layer can be erased.
                    database.Purge(ids);
                    if (ids.Count > 0)
                    {
                        LayerTableRecord layer = (LayerTableRecord)transaction.GetObject(ids[0], OpenMode.ForWrite);
                        try
                        {
                            // The commit sits next to the erase, so a failed erase leaves the
                            // transaction uncommitted and the finally block's Dispose rolls it
                            // back. When the layer is missing or still in use, nothing is
                            // committed and the drawing stays unchanged.
                            layer.Erase(true);
                            transaction.Commit();
                        }
                        catch (System.Exception Ex)
                        {
                            // The exception is handled here and not rethrown, so the command ends
                            // normally after the alert.
                            Application.ShowAlertDialog(GetErrorLabel() + Ex.Message);
                        }
                    }
                }
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }
        /// <summary>
        /// Holds the same byte array and code-page key as GetErrorLabel and GetErrorPrefixText, so
        /// all three return the same string.
        /// </summary>
        public static string GetErrorPrefix2()
        {
            byte[] bytes = new byte[] {
                69,114,114,111,114,58,10
            };
            // The encoding is looked up on every call from the code page FeatureGate.GetCodePage
            // returns for key 170.
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// RunPrimaryRoutine and the other Run methods below are one-line entry points that only
        /// call another method of this class, without any gate check of their own.
        /// </summary>
        public static void RunPrimaryRoutine()
        {
            SelectEntitiesAndReport3();
        }
        public static void RunSecondaryRoutine()
        {
            AddLineEntity();
        }
        /// <summary>
        /// Returns the same string as GetViewportKeywordText, since both decode an identical
        /// six-byte array with the code page for key 170.
        /// </summary>
        public static string GetViewportKeyword()
        {
            byte[] bytes = new byte[] {
                67,86,80,79,82,84
            };
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170))
            .GetString(bytes);
        }
        public static string GetErrorLabel()
        {
            byte[] bytes = new byte[] {
                69,114,114,111,114,58,10
            };
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Fills a 56-byte buffer as two 28-byte halves in which every second byte is zero, then
        /// decodes it with the encoding FeatureGate.GetCodePage returns for key 52.
        /// </summary>
        public static string GetObjectCountLabel()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(8568))
            {
                bytes = new byte[56];
                CopyInto(bytes, 0, 78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0, 102, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0);
            }
            CopyInto(bytes, 28, 99, 0, 116, 0, 115, 0, 32, 0, 115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0, 101, 0, 100, 0, 58, 0, 32, 0);
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static void RunTertiaryRoutine()
        {
            AddRadialDimension4();
        }
        public static void RunAuxiliaryRoutine()
        {
            ImportLayerStateFile3();
        }
        /// <summary>
        /// Builds 12 bytes that UTF32.GetString reads as three four-byte code units. The split at
        /// offset 6 falls inside the second unit, so that character is complete only after both
        /// copies.
        /// </summary>
        public static string GetPromptSuffix()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(8572))
            {
                bytes = new byte[12];
                CopyInto(bytes, 0, 111, 0, 0, 0, 114, 0);
            }
            CopyInto(bytes, 6, 0, 0, 62, 0, 0, 0);
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static string GetBorderLayerName2()
        {
            byte[] bytes = new byte[] {
                66,111,114,100,101,114
            };
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170))
            .GetString(bytes);
        }
        /// <summary>
        /// Not gated. It erases a view only when the ViewTable holds the name from GetViewNameUtf8.
        /// If the view is absent, nothing is committed.
        /// </summary>
        public static void DeleteNamedView()
        {
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            Transaction transaction = database.TransactionManager.StartTransaction();
            try
            {
                ViewTable viewTable = (ViewTable)transaction.GetObject(database.ViewTableId, OpenMode.ForRead);
                if (viewTable.Has(GetViewNameUtf8()))
                {
                    // The existence check uses GetViewNameUtf8 but the lookup uses
                    // GetViewLabelUtf7, so the indexer finds the record only when both return the
                    // same name.
                    viewTable.UpgradeOpen();
                    ((ViewTableRecord)transaction.GetObject(viewTable[GetViewLabelUtf7()], OpenMode.ForWrite)).Erase();
                    transaction.Commit();
                }
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }
        /// <summary>
        /// Builds 16 bytes, which UTF-32 decodes as four characters. The first copy fills two code
        /// units and the second, at offset 8, fills the other two.
        /// </summary>
        public static string GetTextTypeName()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(8576))
            {
                bytes = new byte[16];
                CopyInto(bytes, 0, 84, 0, 0, 0, 69, 0, 0, 0);
            }
            CopyInto(bytes, 8, 88, 0, 0, 0, 84, 0, 0, 0);
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Returns when gate 8580 is on. Otherwise it adds one single-line text entity to model
        /// space with a fixed position and height.
        /// </summary>
        public static void AddTextEntity()
        {
            if (FeatureGate.IsEnabled(8580)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            Transaction transaction = database.TransactionManager.StartTransaction();
            try
            {
                BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
                BlockTableRecord modelSpace = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                DBText text = new DBText();
                // SetDatabaseDefaults takes layer, color, linetype and similar properties from the
                // database's current settings. It runs before the explicit assignments so they are
                // not overwritten.
                text.SetDatabaseDefaults();
                text.Position = new Point3d(175.123, 34.238, 107.11);
                text.Height = 153.136;
                text.TextString = GetHelloWorldText();
                // The entity has to be appended to the owning block record and then registered
                // with AddNewlyCreatedDBObject, so the transaction manages it and Commit makes it
                // persistent.
                modelSpace.AppendEntity(text);
                transaction.AddNewlyCreatedDBObject(text, true);
                transaction.Commit();
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }
        public static void RunViewRoutine()
        {
            CreateNamedView2();
        }
        public static void RunStepOne()
        {
            ShowCrossingSelectionCount3();
        }
        public static void RunStepTwo()
        {
            ImportLayerStateFileChecked();
        }
        public static void RunStepThree()
        {
            PurgeNamedLayer2();
        }
        public static void RunStepFour()
        {
            CreateDocumentWithCircle6();
        }
        /// <summary>
        /// Returns when gate 8584 is on. Otherwise it prompts for a selection limited by a filter
        /// and shows how many objects were chosen.
        /// </summary>
        public static void SelectEntitiesAndReport2()
        {
            if (FeatureGate.IsEnabled(8584)) return;
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] filterValues = new TypedValue[4];
            // The two group-code -4 entries open and close a conditional group around the two
            // group-code 0 (entity type) tests. Which operator they apply comes from the strings
            // the getters return.
            filterValues[0] = new TypedValue(-4, GetOrSymbolText());
            filterValues[1] = new TypedValue(0, GetTextTypeName3());
            filterValues[2] = new TypedValue(0, GetTextLabel());
            filterValues[3] = new TypedValue(-4, GetOrDelimiter());
            SelectionFilter filter = new SelectionFilter(filterValues);
            PromptSelectionResult result = editor.GetSelection(filter);
            // Any status other than OK, such as a cancelled prompt or an empty pick, falls through
            // to the notice below, which does not use the selection.
            if (result.Status == PromptStatus.OK)
            {
                SelectionSet selection = result.Value;
                Application.ShowAlertDialog(GetObjectsSelectedLabel() + selection.Count.ToString());
                return;
            }
            Application.ShowAlertDialog(GetSelectionNoticeText());
        }
        /// <summary>
        /// Passes three default Point3d values, all at the origin, together with a fixed double.
        /// </summary>
        public static void RunThreePointOperationA()
        {
            ZoomViewToPoints2(default(Point3d), default(Point3d), default(Point3d), 149.1078);
        }
        public static void RunFinalRoutine()
        {
            CountFilteredSelection();
        }
        public static string GetErrorPrefixText()
        {
            byte[] bytes = new byte[] {
                69,114,114,111,114,58,10
            };
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static string GetViewportKeywordText()
        {
            byte[] bytes = new byte[] {
                67,86,80,79,82,84
            };
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Same two-half layout as GetObjectCountLabel but with 60 bytes split at offset 30. Both
        /// halves hold 30 bytes with every second byte zero.
        /// </summary>
        public static string GetObjectCountFallbackText()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(8588))
            {
                bytes = new byte[60];
                CopyInto(bytes, 0, 78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0, 102, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0);
            }
            CopyInto(bytes, 30, 116, 0, 115, 0, 32, 0, 115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0, 101, 0, 100, 0, 58, 0, 32, 0, 54, 0, 48, 0);
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Runs only when gate 8592 is on. It adds a new, default-initialized view record when the
        /// name from GetViewOneLabel is not yet in the table, and makes that view current.
        /// </summary>
        public static void CreateNamedView()
        {
            if (!FeatureGate.IsEnabled(8592)) return;
            Document document = Application.DocumentManager.MdiActiveDocument;
            Database database = document.Database;
            Transaction transaction = database.TransactionManager.StartTransaction();
            try
            {
                ViewTable viewTable = (ViewTable)transaction.GetObject(database.ViewTableId, OpenMode.ForRead);
                // The existence test reads GetViewOneLabel while the new record is named from
                // GetViewOneName. Adding a name that already exists makes the table throw, and the
                // finally block then rolls back.
                if (!viewTable.Has(GetViewOneLabel()))
                {
                    viewTable.UpgradeOpen();
                    ViewTableRecord newView = new ViewTableRecord();
                    newView.Name = GetViewOneName();
                    ViewTableRecord view = newView;
                    viewTable.Add(view);
                    transaction.AddNewlyCreatedDBObject(view, true);
                    // SetCurrentView runs before Commit, while the new record is still open in the
                    // transaction.
                    document.Editor.SetCurrentView(view);
                    transaction.Commit();
                }
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }
        /// <summary>
        /// Runs only when gate 8596 is on. It adds a three-vertex lightweight polyline to model
        /// space.
        /// </summary>
        public static void AddPolylineEntity()
        {
            if (!FeatureGate.IsEnabled(8596)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            Transaction transaction = database.TransactionManager.StartTransaction();
            try
            {
                BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
                BlockTableRecord modelSpace = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                Polyline polyline = new Polyline();
                polyline.SetDatabaseDefaults();
                // AddVertexAt takes index, 2D point, bulge, start width and end width. Indexes 0,
                // 1 and 2 append in order, and a non-zero bulge makes the segment leaving that
                // vertex an arc.
                polyline.AddVertexAt(0, new Point2d(233.22, 250.91), 124.119, 230.202, 88.228);
                polyline.AddVertexAt(1, new Point2d(16.49, 156.132), 86.237, 213.161, 66.162);
                polyline.AddVertexAt(2, new Point2d(107.152, 117.169), 130.72, 25.35, 110.19);
                modelSpace.AppendEntity(polyline);
                transaction.AddNewlyCreatedDBObject(polyline, true);
                transaction.Commit();
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }
        public static void RunDrawingRoutine()
        {
            ShowAngleBetweenPoints3();
        }
        /// <summary>
        /// Builds a 31-byte UTF-8 buffer: 16 bytes at offsets 0 to 15, then 15 bytes at 16 to 30.
        /// </summary>
        public static string GetDeletedObjectsNotice()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(8600))
            {
                bytes = new byte[31];
                CopyInto(bytes, 0, 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116);
            }
            CopyInto(bytes, 16, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 50, 53, 53);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Runs only when gate 8604 is on. It adds a radial dimension measured from Center to
        /// ChordPoint and drawn with the database's current dimension style.
        /// </summary>
        public static void AddRadialDimension2()
        {
            if (!FeatureGate.IsEnabled(8604)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            Transaction transaction = database.TransactionManager.StartTransaction();
            try
            {
                BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
                BlockTableRecord modelSpace = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                RadialDimension dimension = new RadialDimension();
                dimension.SetDatabaseDefaults();
                dimension.Center = new Point3d(69.132, 36.71, 146.148);
                dimension.ChordPoint = new Point3d(251.184, 209.56, 11.84);
                dimension.LeaderLength = 76.226;
                dimension.DimensionStyle = database.Dimstyle;
                modelSpace.AppendEntity(dimension);
                transaction.AddNewlyCreatedDBObject(dimension, true);
                transaction.Commit();
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }
        /// <summary>
        /// Returns when gate 8608 is on. Otherwise it opens a new document from the template named
        /// by DecodeUtf8Template, draws a circle in it and makes it the active document.
        /// </summary>
        public static void CreateDocumentWithCircle2()
        {
            if (FeatureGate.IsEnabled(8608)) return;
            DocumentCollection documents = Application.DocumentManager;
            Document document = DocumentCollectionExtension.Add(documents, DecodeUtf8Template());
            Database database = document.Database;
            // The new document is not the one the command runs in, so it must be locked before its
            // database is written. Both the lock and the transaction are released by using blocks.
            using (DocumentLock documentLock = document.LockDocument())
            {
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord modelSpace = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    // A circle at (5,5,0) with radius 3 spans x and y from 2 to 8.
                    circle.Center = new Point3d(5, 5, 0);
                    circle.Radius = 3;
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    // Without this Commit, disposing the transaction at the end of the using block
                    // would roll the circle back.
                    transaction.Commit();
                }
            }
            // Switching the active document comes after the lock is released.
            documents.MdiActiveDocument = document;
        }
        /// <summary>
        /// Same flow as PurgeNamedLayer, but gated on 8612 and using the layer name from
        /// GetAbcLatin and the alert prefix from GetErrorPrefix6.
        /// </summary>
        public static void PurgeLayerAndReport()
        {
            if (FeatureGate.IsEnabled(8612)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            Transaction transaction = database.TransactionManager.StartTransaction();
            try
            {
                LayerTable layerTable = (LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead);
                string layerName = GetAbcLatin();
                if (layerTable.Has(layerName))
                {
                    ObjectIdCollection ids = new ObjectIdCollection();
                    ids.Add(layerTable[layerName]);
                    database.Purge(ids);
                    if (ids.Count > 0)
                    {
                        LayerTableRecord layer = (LayerTableRecord)transaction.GetObject(ids[0], OpenMode.ForWrite);
                        try
                        {
                            layer.Erase(true);
                            transaction.Commit();
                        }
                        catch (System.Exception Ex)
                        {
                            Application.ShowAlertDialog(GetErrorPrefix6() + Ex.Message);
                        }
                    }
                }
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }
        /// <summary>
        /// Runs only when gate 8616 is on. It gathers every layer id, lets Purge keep only the
        /// unreferenced ones, and erases each of those.
        /// </summary>
        public static void PurgeAllLayers()
        {
            if (!FeatureGate.IsEnabled(8616)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            Transaction transaction = database.TransactionManager.StartTransaction();
            try
            {
                LayerTable layerTable = (LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead);
                ObjectIdCollection ids = new ObjectIdCollection();
                foreach (ObjectId layerId in layerTable)
                {
                    ids.Add(layerId);
                }
                // After Purge the collection holds only records that nothing references, so the
                // loop below never meets a layer that is still in use.
                database.Purge(ids);
                foreach (ObjectId purgeableId in ids)
                {
                    SymbolTableRecord record = (SymbolTableRecord)transaction.GetObject(purgeableId, OpenMode.ForWrite);
                    try
                    {
                        // An erase failure is reported and the loop moves on to the next record,
                        // so a single failing layer does not stop the others.
                        record.Erase(true);
                    }
                    catch (System.Exception Ex)
                    {
                        Application.ShowAlertDialog(GetErrorPrefix2() + Ex.Message);
                    }
                }
                // The commit comes after the loop, so every erase that succeeded is kept even when
                // some records raised an alert.
                transaction.Commit();
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }
        public static void RunSetupRoutine()
        {
            AddPolylineToModelSpace();
        }
        public static void RunThreePointOperationB()
        {
            ZoomViewToPoints2(default(Point3d), default(Point3d), default(Point3d), 33.1076);
        }
        /// <summary>
        /// Same flow as DeleteNamedView, without a gate. The existence test uses GetViewNameUnicode
        /// and the lookup uses GetViewNameUnicode2.
        /// </summary>
        public static void RemoveViewRecord()
        {
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            Transaction transaction = database.TransactionManager.StartTransaction();
            try
            {
                ViewTable viewTable = (ViewTable)transaction.GetObject(database.ViewTableId, OpenMode.ForRead);
                if (viewTable.Has(GetViewNameUnicode()))
                {
                    viewTable.UpgradeOpen();
                    ((ViewTableRecord)transaction.GetObject(viewTable[GetViewNameUnicode2()], OpenMode.ForWrite)).Erase();
                    transaction.Commit();
                }
            }
            finally
            {
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }
        public static void RunLateRoutine()
        {
            InvokeAglStep();
        }
        /// <summary>
        /// Like RunThreePointOperationA and B, it passes three origin points to ZoomViewToPoints2
        /// and differs only in the fixed double.
        /// </summary>
        public static void RunThreePointOperationC()
        {
            ZoomViewToPoints2(default(Point3d), default(Point3d), default(Point3d), 66.1075);
        }
    }
}
