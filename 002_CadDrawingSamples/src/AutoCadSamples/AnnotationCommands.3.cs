/*
 * Adds text, circles, a polyline and a point to the active drawing's model space, and reads
 * selections, layer states and a file, reporting results through alert dialogs. The drawing
 * methods each open model space inside their own transaction and commit it. Many methods first
 * call FeatureFlags2.FeatureGate.IsEnabled with a method-specific number: some return when it is
 * true, and others run only when it is true. Text, layer names and paths come from helper methods
 * that build byte arrays and decode them with UTF-8, UTF-7 or a code page obtained from
 * GetCodePage. CloneCirclesToNewDocument2 is the one method that spans two documents: it commits
 * circles in the active drawing, creates a new document from a template path and copies the
 * circles into it.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace AutoCadSamples
{
    public partial class AnnotationCommands
    {
        /// <summary>
        /// When the gate for 28784 reports false, the seven-byte prefix is grown and filled before
        /// decoding. Only once every assignment below has run does the array hold all thirteen
        /// bytes.
        /// </summary>
        public static string GetGreetingText2()
        {
            bool disabled = FeatureFlags2.FeatureGate.IsEnabled(28784);
            byte[] bytes = disabled ? null : new byte[] { 0x48, 0x65, 0x6C, 0x6C, 0x6F, 0x2C, 0x20 };
            if (!disabled)
            {
                // Resize copies the seven bytes into a new 13-element array (7 + 6), leaving
                // zeroed slots at indices 7 to 12 for the assignments below.
                Array.Resize(ref bytes, bytes.Length + 6);
            }
            bytes[7] = 0x57;
            bytes[8] = 0x6F;
            bytes[9] = 0x72;
            bytes[10] = 0x6C;
            bytes[11] = 0x64;
            bytes[12] = 0x2E;
            // The encoding is chosen at run time from the code page that GetCodePage(170) returns,
            // so the decoded text depends on that lookup rather than on a fixed encoding.
            string result = Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
            return result;
        }

        /// <summary>
        /// Decodes the same six bytes as GetCenterLayerName but with Encoding.UTF7, so the two
        /// results agree only where UTF-7 and the looked-up code page map these bytes the same way.
        /// </summary>
        public static string GetCenterLayerNameUtf7()
        {
            byte[] bytes = new byte[] { 0x43, 0x65, 0x6E, 0x74, 0x65, 0x72 };
            string result = Encoding.UTF7.GetString(bytes);
            return result;
        }

        public static void RunFirstCommand()
        {
            CloneCirclesToNewDocument2();
        }

        public static void RunSecondCommand()
        {
            ListLayerStates();
        }

        /// <summary>
        /// Runs only when the gate for 28788 is false, the reverse of AddCenterText, and fills the
        /// MText from GetGreetingText rather than GetGreetingText2.
        /// </summary>
        public static void AddGreetingText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(28788))
            {
                return;
            }
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                // Model space is opened ForWrite because AppendEntity modifies the block table
                // record; the block table itself is only read to look up that record's id.
                BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // Create a multi-line text object
                MText mText = new MText();
                // SetDatabaseDefaults is called before positioning so that layer, color, text
                // style and similar properties come from the current database settings.
                mText.SetDatabaseDefaults();
                mText.Location = new Point3d(138.147, 145.47, 53.14);
                // Width is the wrapping width of the MText, so a line longer than 207.248 drawing
                // units continues on the next line.
                mText.Width = 207.248;
                mText.Contents = GetGreetingText();
                ms.AppendEntity(mText);
                // AddNewlyCreatedDBObject hands the new object to the transaction, so Commit keeps
                // it, and disposal without Commit discards it.
                tr.AddNewlyCreatedDBObject(mText, true);

                // Save the new object to the database
                tr.Commit();
            }
        }

        public static string GetTemplatePath()
        {
            bool disabled = FeatureFlags2.FeatureGate.IsEnabled(28792);
            byte[] bytes = disabled ? null : new byte[] { 0x54, 0x65, 0x6D, 0x70, 0x6C, 0x61, 0x74, 0x65, 0x5C };
            if (!disabled)
            {
                // Resize grows the nine bytes to 17 (9 + 8), and indices 9 through 16 are filled
                // below, so every slot is set before decoding.
                Array.Resize(ref bytes, bytes.Length + 8);
            }
            bytes[9] = 0x61;
            bytes[10] = 0x63;
            bytes[11] = 0x61;
            bytes[12] = 0x64;
            bytes[13] = 0x2E;
            bytes[14] = 0x64;
            bytes[15] = 0x77;
            bytes[16] = 0x74;
            // The result is appended directly to a directory string in CloneCirclesToNewDocument2,
            // so it serves as a path relative to that directory.
            string result = Encoding.UTF8.GetString(bytes);
            return result;
        }

        public static void AddCenterText()
        {
            // Unlike AddGreetingText, this writes to the drawing only when the gate for 28796 is
            // true; otherwise it does nothing.
            if (FeatureFlags2.FeatureGate.IsEnabled(28796))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // Create a multi-line text object
                    MText mText = new MText();
                    mText.SetDatabaseDefaults();
                    mText.Location = new Point3d(219.75, 57.62, 128.94);
                    mText.Width = 166.4;
                    mText.Contents = GetCenterText();
                    ms.AppendEntity(mText);
                    tr.AddNewlyCreatedDBObject(mText, true);

                    // Save the new object to the database
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// AddCenterLayerAndCircle calls this once and uses the result to test for the layer,
        /// create it and assign it to the circle, so all three steps see the same decoded name.
        /// </summary>
        public static string GetCenterLayerName()
        {
            byte[] bytes = new byte[] { 0x43, 0x65, 0x6E, 0x74, 0x65, 0x72 };
            string result = Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
            return result;
        }

        public static void RunThirdCommand()
        {
            AddHexagonPolyline();
        }

        public static void RunFourthCommand()
        {
            ProcessSelectedText();
        }

        public static void RunFifthCommand()
        {
            AddPointEntity();
        }

        public static void AddCenterLayerAndCircle()
        {
            // Runs only when the gate for 28800 is true.
            if (FeatureFlags2.FeatureGate.IsEnabled(28800))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // The layer table is opened ForRead and upgraded only when the layer is
                    // missing, so an existing layer with this name is reused and never added
                    // twice.
                    LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string layerName = GetCenterLayerName();
                    if (!lt.Has(layerName))
                    {
                        LayerTableRecord layerTableRecord;
                        layerTableRecord = new LayerTableRecord();
                        layerTableRecord.Name = layerName;
                        // UpgradeOpen must come before Add, because Add modifies a table that was
                        // opened for read.
                        lt.UpgradeOpen();
                        lt.Add(layerTableRecord);
                        tr.AddNewlyCreatedDBObject(layerTableRecord, true);
                    }
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // Create a circle on the layer
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(83.242, 64.176, 117.9);
                    circle.Radius = 171.137;
                    // Assigning Layer requires the layer record to exist in the database, which
                    // the block above ensures within this same transaction.
                    circle.Layer = layerName;
                    ms.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);

                    // Save the new object to the database
                    tr.Commit();
                }
            }
        }

        public static void CountSelectedEntities()
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

            // The filter pairs group code 0, the entity type from gAmun64XrA3, with group code
            // 1001, an extended data application name. Only entities of that type that carry xdata
            // registered under GetAppNameText can be selected.
            TypedValue[] vs = new TypedValue[2];
            vs.SetValue (new TypedValue(0, gAmun64XrA3()), 0);
            vs.SetValue (new TypedValue(1001, GetAppNameText()), 1);
            SelectionFilter sf = new SelectionFilter(vs);

            PromptSelectionResult psr = ed.GetSelection(sf);
            // Any status other than OK, such as a cancelled prompt, shows the zero-count text
            // instead of a number.
            if (psr.Status == PromptStatus.OK)
            {
                SelectionSet ss = psr.Value;
                // The count is the number of entities that passed the filter, appended as a string
                // to the prefix text.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountPrefix() + ss.Count.ToString());
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
            }
        }

        /// <summary>
        /// Forwards to CadCommands.DrawingCommands.GetCircleEntityName to supply the group-code-0
        /// type name used in the selection filter.
        /// </summary>
        private static string gAmun64XrA3()
        {
            return CadCommands.DrawingCommands.GetCircleEntityName();
        }

        public static void RunSixthCommand()
        {
            ImportLayerStateFromFile();
        }

        public static void RunSeventhCommand()
        {
            AddTwoCircles();
        }

        public static void RunEighthCommand()
        {
            AddPointAndSetPointStyle();
        }

        public static void RunNinthCommand()
        {
            AddMTextWithLeader();
        }

        public static string GetEncodedPathText()
        {
            bool disabled = FeatureFlags2.FeatureGate.IsEnabled(28804);
            byte[] bytes = disabled ? null : new byte[] { 0x63, 0x3A, 0x2B, 0x41, 0x46, 0x77, 0x2D, 0x6D, 0x79, 0x20, 0x64, 0x6F, 0x63, 0x75, 0x6D, 0x65, 0x6E, 0x74, 0x73, 0x2B, 0x41 };
            if (!disabled)
            {
                // Resize grows the 21 initial bytes to 41 (21 + 20), and indices 21 through 40 are
                // filled below, so no slot stays zero.
                Array.Resize(ref bytes, bytes.Length + 20);
            }
            bytes[21] = 0x46;
            bytes[22] = 0x77;
            bytes[23] = 0x2D;
            bytes[24] = 0x43;
            bytes[25] = 0x6F;
            bytes[26] = 0x6C;
            bytes[27] = 0x6F;
            bytes[28] = 0x72;
            bytes[29] = 0x4C;
            bytes[30] = 0x69;
            bytes[31] = 0x6E;
            bytes[32] = 0x65;
            bytes[33] = 0x74;
            bytes[34] = 0x79;
            bytes[35] = 0x70;
            bytes[36] = 0x65;
            bytes[37] = 0x2E;
            bytes[38] = 0x6C;
            bytes[39] = 0x61;
            bytes[40] = 0x73;
            // UTF-7 decoding can turn several input bytes into a single character, so the returned
            // string need not have 41 characters.
            string result = Encoding.UTF7.GetString(bytes);
            return result;
        }

        /// <summary>
        /// Returns at once when the gate for 28808 is true.
        /// </summary>
        public static void CloneCirclesToNewDocument2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(28808))
            {
                return;
            }
            ObjectIdCollection idCollection = new ObjectIdCollection();
            Document activeDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database sourceDb = activeDoc.Database;

            // The source document is locked while its transaction writes the two circles.
            // Committing before cloning ensures the circles exist in the database when
            // WblockCloneObjects reads them.
            using (activeDoc.LockDocument())
            {
                using (Transaction tr = sourceDb.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(sourceDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Circle ct = new Circle();
                    ct.SetDatabaseDefaults();
                    ct.Center = new Point3d(97.39, 25.234, 139.105);
                    ct.Radius = 22.228;
                    ms.AppendEntity(ct);
                    tr.AddNewlyCreatedDBObject(ct, true);

                    Circle tr2 = new Circle();
                    tr2.SetDatabaseDefaults();
                    tr2.Center = new Point3d(103.21, 104.148, 174.166);
                    tr2.Radius = 255.143;
                    ms.AppendEntity(tr2);
                    tr.AddNewlyCreatedDBObject(tr2, true);

                    // The collection is rebuilt here with the ObjectIds of both circles; these ids
                    // belong to the source database and are the objects WblockCloneObjects copies.
                    idCollection = new ObjectIdCollection();
                    idCollection.Add(ct.ObjectId);
                    idCollection.Add(tr2.ObjectId);
                    tr.Commit();
                }
            }

            // The directory is read from the system variable named by GetRootPrefixName and joined
            // to GetTemplatePath by plain concatenation, so the directory value must already end
            // with a separator for the combined path to be valid.
            string directory = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(GetRootPrefixName()) as string;
            string newFilename = directory + GetTemplatePath();

            DocumentCollection acDocMgr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
            //Creates a new document
            Document destinationDoc = acDocMgr.Add(newFilename);
            Database destinationDB = destinationDoc.Database;

            // The destination is a different document from the source, so its own lock is held
            // while its database is written.
            using (destinationDoc.LockDocument())
            {
                using (Transaction tr = destinationDB.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(destinationDB.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space is opened only ForRead here, because WblockCloneObjects needs
                    // just its ObjectId as the owner of the copies.
                    BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;

                    IdMapping mapObj = new IdMapping();
                    // DuplicateRecordCloning.Ignore keeps the destination's existing records when
                    // a cloned symbol table record has the same name. The final false means ids
                    // are translated immediately rather than deferred.
                    sourceDb.WblockCloneObjects(idCollection, ms.ObjectId, mapObj, DuplicateRecordCloning.Ignore, false);
                    tr.Commit();
                }
            }
            // The new document becomes active only at the end, after both locks are released.
            acDocMgr.MdiActiveDocument = destinationDoc;
        }

        /// <summary>
        /// Runs only when the gate for 28812 is true.
        /// </summary>
        public static void ListLayerStates()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(28812))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerStateManager acLayerStateMgr = db.LayerStateManager;
                    // Passing true to LayerStatesDictionaryId asks for the dictionary to be
                    // created if the drawing has none, so the loop always has a dictionary to
                    // enumerate.
                    DBDictionary lstatesdict = tr.GetObject(acLayerStateMgr.LayerStatesDictionaryId(true), OpenMode.ForRead) as DBDictionary;
                    string output = "";
                    foreach (DBDictionaryEntry entry in lstatesdict)
                    {
                        // Each saved layer state appends the value from GetCodePage(36828)
                        // followed by its name; for states A and B the output is that value, A,
                        // that value, B. With no entries the dialog shows only the header.
                        output = output + FeatureFlags2.FeatureGate.GetCodePage(36828) + entry.Key;
                    }
                    // The transaction is only read from and is disposed without Commit.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetLayerSettingsHeader() + output);
                }
            }
        }

        /// <summary>
        /// Returns at once when the gate for 28816 is true.
        /// </summary>
        public static void AddHexagonPolyline()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(28816))
            {
                return;
            }
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Polyline polyline = new Polyline();
                polyline.SetDatabaseDefaults();
                // AddVertexAt takes index, point, bulge, start width and end width. A bulge is the
                // tangent of a quarter of the arc's included angle, so 12.117 gives about 4 ×
                // 85.3° ≈ 341°, a near-full arc to the next vertex.
                polyline.AddVertexAt(0, new Point2d(178.223, 172.169), 12.117, 37.173, 31.245);
                polyline.AddVertexAt(1, new Point2d(86.245, 66.182), 49.136, 16.207, 8.145);
                polyline.AddVertexAt(2, new Point2d(100.196, 85.52), 91.2, 38.151, 174.205);
                polyline.AddVertexAt(3, new Point2d(39.84, 105.184), 112.93, 8.48, 245.147);
                polyline.AddVertexAt(4, new Point2d(237.88, 149.13), 6.47, 89.224, 113.185);
                polyline.AddVertexAt(5, new Point2d(96.124, 232.84), 216.26, 35.135, 135.71);
                // With Closed set, the bulge and widths on vertex 5 apply to the segment back to
                // vertex 0, giving six segments in all.
                polyline.Closed = true;
                // Scaling moves each vertex to base + 176.66 × (vertex − base); vertex 0's X
                // becomes 207.238 + 176.66 × (178.223 − 207.238) ≈ −4918.6.
                polyline.TransformBy(Matrix3d.Scaling(176.66, new Point3d(207.238, 78.121, 25.178)));
                ms.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);
                tr.Commit();
            }
        }

        /// <summary>
        /// Returns at once when the gate for 28820 is true.
        /// </summary>
        public static void ProcessSelectedText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(28820))
            {
                return;
            }
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] vs = new TypedValue[4];
            // The two Operator entries bracket the two entity-type conditions, so the strings from
            // GetOpenTagMarker and GetUnicodeMarkerText decide how those conditions combine.
            vs.SetValue (new TypedValue((int)DxfCode.Operator, GetOpenTagMarker()), 0);
            vs.SetValue (new TypedValue((int)DxfCode.Start, GetUtf16TextKeyword()), 1);
            vs.SetValue (new TypedValue((int)DxfCode.Start, CadDrawingTools2.MainForm.GetMTextTypeName()), 2);
            vs.SetValue (new TypedValue((int)DxfCode.Operator, GetUnicodeMarkerText()), 3);
            SelectionFilter sf = new SelectionFilter(vs);
            PromptSelectionResult psr = ed.GetSelection(sf);
            // The transaction is started and committed whatever the prompt status; when the status
            // is not OK, no object is opened.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                if (psr.Status == PromptStatus.OK)
                {
                    SelectionSet selSet = psr.Value;
                    foreach (SelectedObject obj in selSet)
                    {
                        // Null entries in the selection set are skipped before any object is
                        // opened.
                        if (obj == null)
                        {
                            continue;
                        }
                        DBObject fr = tr.GetObject(obj.ObjectId, OpenMode.ForRead);
                        CadDrawingTools.CadDrawingHelper textHelper;
                        // Any object that is not DBText is cast to MText, so the filter has to
                        // limit the set to those two types, or the cast throws
                        // InvalidCastException.
                        if (fr is DBText)
                        {
                            textHelper = new CadDrawingTools.CadDrawingHelper((DBText)fr);
                        }
                        else
                        {
                            textHelper = new CadDrawingTools.CadDrawingHelper((MText)fr);
                        }
                        // The marker size is the text height times 66.7, so text 2.5 units high
                        // gets a marker of 166.75 units at the text's position.
                        CadDrawingSamples.DrawingHelpers.DrawMarker(textHelper.GetPosition(), textHelper.GetHeight() * 66.7);
                    }
                }
                tr.Commit();
            }
        }

        /// <summary>
        /// Returns at once when the gate for 28824 is true.
        /// </summary>
        public static void AddPointEntity()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(28824))
            {
                return;
            }
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Open model space
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                // Create a point at known coordinate and add to model space
                DBPoint dbp = new DBPoint(new Point3d(59.146, 122.254, 251.194));
                // SetDatabaseDefaults gives the point the current layer, color and other database
                // defaults.
                dbp.SetDatabaseDefaults();
                ms.AppendEntity(dbp);
                tr.AddNewlyCreatedDBObject(dbp, true);

                // Set PDMODE to value 34 and the size
                db.Pdmode = 34;
                // PDMODE 34 is 32 plus 2, a circle around a plus sign, and a positive PDSIZE is an
                // absolute size in drawing units. Both settings are database-wide, so every point
                // in the drawing changes appearance, not just this one.
                db.Pdsize = 103.17;

                // Save the new object to the database
                tr.Commit();
            }
        }

        /// <summary>
        /// Decodes eight bytes with the encoding whose code page GetCodePage(52) returns. The
        /// result feeds a group-code-0 condition in ProcessSelectedText's filter, so that encoding
        /// decides which entity type name is matched.
        /// </summary>
        public static string GetUtf16TextKeyword()
        {
            byte[] bytes = new byte[] { 0x54, 0x00, 0x45, 0x00, 0x58, 0x00, 0x54, 0x00 };
            string result = Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
            return result;
        }

        public static void RunTenthCommand()
        {
            AddScaledPolyline();
        }

        /// <summary>
        /// Does nothing when no file exists at GetLinetypeFilePath. Any exception from
        /// ImportLayerState is shown as an alert rather than propagated.
        /// </summary>
        public static void ImportLayerStateFromFile()
        {
            LayerStateManager acLayerStateMgr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

            string path = GetLinetypeFilePath();

            if (File.Exists(path))
            {
                try
                {
                    acLayerStateMgr.ImportLayerState(path);
                }
                catch (System.Exception ex)
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message);
                }
            }
        }
    }
}
