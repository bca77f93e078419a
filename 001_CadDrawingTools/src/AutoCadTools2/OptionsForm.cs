/*
 * Draws demo entities into the model space of the active AutoCAD document and returns fixed
 * strings decoded from byte arrays, all through static members of a partial form. Each drawing
 * method first checks a feature gate, then opens the active database in one transaction, opens
 * model space for write, appends and registers new entities, and commits. Some gates let the work
 * run only when enabled and others only when disabled. The parameterless Run methods just forward
 * to a worker. Short private helpers at the end fetch linetype, layer, filter and message strings
 * from other classes.
 */
namespace AutoCadTools2
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class OptionsForm : Form
    {
        // Methods
        public static void DrawLinetypeCircles()
        {
            // Unlike most drawing methods here, this one runs only when the gate reports enabled;
            // otherwise it returns without touching the database.
            if (FeatureFlags.FeatureGate.IsEnabled(0x1610))
            {
                Autodesk.AutoCAD.DatabaseServices.Database mdiActiveDatabase = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                // Disposing a transaction that was never committed aborts it, so an exception
                // before Commit leaves the drawing unchanged.
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = mdiActiveDatabase.TransactionManager.StartTransaction())
                {
                    // Keeps the current linetype so it can be put back after the circles are
                    // created, leaving the user's current linetype as it was.
                    Autodesk.AutoCAD.DatabaseServices.ObjectId celtype = mdiActiveDatabase.Celtype;
                    // This sets the drawing-wide linetype scale. Nothing below resets it, so it
                    // stays after the command.
                    mdiActiveDatabase.Ltscale = 27.6;

                    Autodesk.AutoCAD.DatabaseServices.LinetypeTable linetypeTable = transaction.GetObject(mdiActiveDatabase.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LinetypeTable;
                    string linetypeName = OptionsForm.BuildEncodedLabel();
                    // The linetype is loaded only when the table lacks it, so a repeat run doesn't
                    // load it a second time.
                    if (!linetypeTable.Has(linetypeName))
                    {
                        mdiActiveDatabase.LoadLineTypeFile(linetypeName, OptionsForm.GetLinetypeFileName());
                    }
                    // The current linetype has to be switched before SetDatabaseDefaults is called
                    // on each circle, because that call copies the database's current linetype
                    // onto the entity.
                    mdiActiveDatabase.Celtype = linetypeTable[linetypeName];

                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(mdiActiveDatabase.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    // Model space is opened for write because entities are appended to it. The
                    // block table itself is only read.
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    // Fills layer, color, linetype and related settings from the database's
                    // current values, including the linetype set above. Geometry is assigned after
                    // this.
                    circle.SetDatabaseDefaults();

                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(155.106, 125.201, 41.168);
                    circle.Radius = 252.252;
                    // The effective dash scale is the global scale times this per-entity scale,
                    // for example 27.6 × 114.670 ≈ 3164.89 for this circle.
                    circle.LinetypeScale = 114.670;

                    blockTableRecord.AppendEntity(circle);
                    // Registers the new entity with the transaction, so the entity is committed
                    // with the transaction and closed with it.
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    // The second circle sets no LinetypeScale of its own, so it keeps the value
                    // SetDatabaseDefaults gave it, scaled by the same global 27.6.
                    Autodesk.AutoCAD.DatabaseServices.Circle circle2 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle2.SetDatabaseDefaults();

                    circle2.Center = new Autodesk.AutoCAD.Geometry.Point3d(122.214, 118.253, 118.830);
                    circle2.Radius = 158.140;

                    blockTableRecord.AppendEntity(circle2);
                    transaction.AddNewlyCreatedDBObject(circle2, true);
                    // The original linetype is restored only after both circles have taken the new
                    // one from SetDatabaseDefaults.
                    mdiActiveDatabase.Celtype = celtype;
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes five fixed bytes as UTF-8. GetDefaultViewLabel builds the identical bytes.
        /// </summary>
        public static string GetDefaultViewName()
        {
            byte[] bytes = new byte[5];
            bytes[0] = 0x56;
            bytes[1] = 0x69;
            bytes[2] = 0x65;
            bytes[3] = 0x77;
            bytes[4] = 0x31;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public static string GetLoadNoticeText()
        {
            byte[] bytes = null;
            // The byte array is filled only when this gate is off.
            if (!FeatureFlags.FeatureGate.IsEnabled(0x1614))
            {
                bytes = new byte[] { 
                    0x45, 0, 0, 0, 0x72, 0, 0, 0, 0x61, 0, 
                    0, 0, 0x73, 0, 0, 0, 0x65, 0, 0, 0, 
                    0x20, 0, 0, 0, 0x74, 0, 0, 0, 0x68, 0, 
                    0, 0, 0x65, 0, 0, 0, 0x20, 0, 0, 0, 
                    0x6e, 0, 0, 0, 0x65, 0, 0, 0, 0x77, 0, 
                    0, 0, 0x6c, 0, 0, 0, 0x79, 0, 0, 0, 
                    0x20, 0, 0, 0, 0x61, 0, 0, 0, 100, 0, 
                    0, 0, 100, 0, 0, 0, 0x65, 0, 0, 0, 
                    100, 0, 0, 0, 0x20, 0, 0, 0, 0x70, 0, 
                    0, 0, 0x6f, 0, 0, 0, 0x6c, 0, 0, 0, 
                    0x79, 0, 0, 0, 0x6c, 0, 0, 0, 0x69, 0, 
                    0, 0, 110, 0, 0, 0, 0x65, 0, 0, 0, 
                    0x2e, 0, 0, 0
                 };
            }
            // UTF-32 here is little-endian and uses four bytes per character, so the array length
            // must stay a multiple of four and each character's zero padding must stay in place.
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static string GetPlayBillName()
        {
            byte[] bytes = new byte[8];
            bytes[0] = 80;
            bytes[1] = 0x6c;
            bytes[2] = 0x61;
            bytes[3] = 0x79;
            bytes[4] = 0x42;
            bytes[5] = 0x69;
            bytes[6] = 0x6c;
            bytes[7] = 0x6c;
            // The bytes are read as UTF-7, not UTF-8.
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static string GetTextCommandText()
        {
            byte[] bytes = null;
            // As in the other string getters, the array is assigned only when the gate is off.
            if (!FeatureFlags.FeatureGate.IsEnabled(0x1618))
            {
                bytes = new byte[] { 
                    0x2b, 0x41, 0x48, 0x73, 0x41, 0x65, 0x77, 0x42, 0x63, 0x2d, 
                    0x48, 0x31, 0x2e, 0x35, 0x78, 0x2b, 0x41, 0x44, 0x73, 0x2d, 
                    0x20, 0x42, 0x69, 0x67, 0x20, 0x74, 0x65, 0x78, 0x74, 0x2b, 
                    0x41, 0x48, 0x30, 0x41, 0x58, 0x41, 0x2d, 0x41, 0x32, 0x2b, 
                    0x41, 0x44, 0x73, 0x2d, 0x20, 0x6f, 0x76, 0x65, 0x72, 0x20, 
                    0x74, 0x65, 0x78, 0x74, 0x2b, 0x41, 0x46, 0x77, 0x2d, 0x41, 
                    0x31, 0x2b, 0x41, 0x44, 0x73, 0x2d, 0x2f, 0x2b, 0x41, 0x46, 
                    0x77, 0x2d, 0x41, 0x30, 0x2b, 0x41, 0x44, 0x73, 0x2d, 0x75, 
                    0x6e, 0x64, 0x65, 0x72, 0x20, 0x74, 0x65, 0x78, 0x74, 0x2b, 
                    0x41, 0x48, 0x30, 0x2d
                 };
            }
            // UTF-7 reads runs that start with '+' as modified base64, so the result has fewer
            // characters than the array has bytes.
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Parameterless entry point that forwards to ForwardToFlush.
        /// </summary>
        public static void RunCircleLinetypeDemo()
        {
            ForwardToFlush();
        }

        /// <summary>
        /// Parameterless entry point that forwards to DrawMirroredPolyline.
        /// </summary>
        public static void RunPolylineMirrorDemo()
        {
            DrawMirroredPolyline();
        }

        public static void DrawMirroredPolyline()
        {
            // The polyline pair is drawn only when this gate is off.
            if (!FeatureFlags.FeatureGate.IsEnabled(0x161c))
            {
                Autodesk.AutoCAD.DatabaseServices.Database mdiActiveDatabase = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = mdiActiveDatabase.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(mdiActiveDatabase.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Polyline entity = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    entity.SetDatabaseDefaults();
                    // Vertex indices must be added in order 0 to 5. Each call passes bulge 0 and
                    // zero start and end widths, so every segment starts out straight with no
                    // width.
                    entity.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(1.0, 1.0), 0.0, 0.0, 0.0);
                    entity.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(1.0, 2.0), 0.0, 0.0, 0.0);
                    entity.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(2.0, 2.0), 0.0, 0.0, 0.0);
                    entity.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(3.0, 2.0), 0.0, 0.0, 0.0);
                    entity.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(4.0, 4.0), 0.0, 0.0, 0.0);
                    entity.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(4.0, 1.0), 0.0, 0.0, 0.0);
                    // Bulge is the tangent of a quarter of the arc's included angle. The value −2
                    // turns segment 1, from (1,2) to (2,2), into a clockwise arc of about 4 ×
                    // atan(2) ≈ 253.7°.
                    entity.SetBulgeAt(1, -2.0);
                    // Closing the polyline adds a final segment from (4,1) back to (1,1).
                    entity.Closed = true;
                    blockTableRecord.AppendEntity(entity);
                    transaction.AddNewlyCreatedDBObject(entity, true);
                    // The clone is appended below as its own new entity, so the mirror transform
                    // moves only the copy and leaves the original in place.
                    Autodesk.AutoCAD.DatabaseServices.Polyline polyline2 = entity.Clone() as Autodesk.AutoCAD.DatabaseServices.Polyline;
                    // ACI color 5 (blue) sets the copy apart from the original, which uses
                    // database defaults.
                    polyline2.ColorIndex = 5;
                    // The mirror axis is the horizontal line y = 4.25, so a point maps to y' = 8.5
                    // − y. For example, (1,1) goes to (1,7.5) and (4,4) goes to (4,4.5).
                    Autodesk.AutoCAD.Geometry.Point3d sPoint = new Autodesk.AutoCAD.Geometry.Point3d(0.0, 4.25, 0.0);
                    Autodesk.AutoCAD.Geometry.Point3d ePoint = new Autodesk.AutoCAD.Geometry.Point3d(4.0, 4.25, 0.0);
                    Autodesk.AutoCAD.Geometry.Line3d mirrorLine = new Autodesk.AutoCAD.Geometry.Line3d(sPoint, ePoint);

                    // The copy is transformed before it is appended to model space.
                    polyline2.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Mirroring(mirrorLine));
                    blockTableRecord.AppendEntity(polyline2);
                    transaction.AddNewlyCreatedDBObject(polyline2, true);
                    transaction.Commit();
                }
            }
        }

        public static void CreateHiddenLayerCircle2()
        {
            // Runs only when the gate reports enabled.
            if (FeatureFlags.FeatureGate.IsEnabled(0x1620))
            {
                Autodesk.AutoCAD.DatabaseServices.Database mdiActiveDatabase = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = mdiActiveDatabase.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTableRecord record;
                    Autodesk.AutoCAD.DatabaseServices.LayerTable table = transaction.GetObject(mdiActiveDatabase.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    // The same name both looks up or creates the layer and is assigned to the
                    // circle at the end.
                    string key = OptionsForm.GetHiddenLayerName();
                    if (!table.Has(key))
                    {
                        Autodesk.AutoCAD.DatabaseServices.LayerTableRecord record2 = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                        record2.Name = key;
                        record = record2;
                        // The table was opened for read, so it must be upgraded to write before a
                        // record can be added.
                        table.UpgradeOpen();
                        table.Add(record);
                        transaction.AddNewlyCreatedDBObject(record, true);
                    }
                    else
                    {
                        // An existing layer is opened for write so its IsOff flag can be changed
                        // below.
                        record = transaction.GetObject(table[key], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                    }
                    // Turning the layer off hides what is on it, but the objects stay in the
                    // drawing. This also hides a layer that existed before this call.
                    record.IsOff = true;
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(mdiActiveDatabase.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord record3 = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();

                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(223.174, 84.660, 52.900);
                    circle.Radius = 52.235;

                    // The layer is assigned after SetDatabaseDefaults, which would otherwise reset
                    // it to the current layer. The layer must already exist, which the steps above
                    // ensure.
                    circle.Layer = key;
                    record3.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Parameterless entry point that forwards to CreateHiddenLayerCircle2.
        /// </summary>
        public static void RunLayerHideDemo()
        {
            CreateHiddenLayerCircle2();
        }

        public static string GetCoordinateText()
        {
            byte[] bytes = null;
            if (!FeatureFlags.FeatureGate.IsEnabled(0x1624))
            {
                // Filled only when the gate is off, then read as UTF-7.
                bytes = new byte[] { 40, 0x33, 0x31, 0x2c, 50, 0x33, 0x35, 0x29, 0x2c, 40, 0x34, 50, 0x30, 0x2c, 50, 0x39, 0x37, 0x29 };
            }
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Parameterless entry point that forwards to AddMTextNote.
        /// </summary>
        public static void RunMTextDemo()
        {
            AddMTextNote();
        }

        public static void AddMTextNote()
        {
            // The note is added only when this gate is off.
            if (!FeatureFlags.FeatureGate.IsEnabled(0x1628))
            {
                Autodesk.AutoCAD.DatabaseServices.Database mdiActiveDatabase = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = mdiActiveDatabase.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(mdiActiveDatabase.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.MText entity = new Autodesk.AutoCAD.DatabaseServices.MText();
                    entity.SetDatabaseDefaults();
                    // Location is the insertion point of the MText. Its Z value is nonzero, so the
                    // note sits off the XY plane.
                    entity.Location = new Autodesk.AutoCAD.Geometry.Point3d(19.230, 80.235, 78.162);
                    // Width sets where lines of the contents wrap. Height is left as set by
                    // SetDatabaseDefaults.
                    entity.Width = 77.550;
                    entity.Contents = OptionsForm.GetMTextContents();
                    blockTableRecord.AppendEntity(entity);
                    transaction.AddNewlyCreatedDBObject(entity, true);
                    transaction.Commit();
                }
            }
        }

        public static string GetEncodedLabel()
        {
            // The code page number comes from FeatureGate.GetCodePage with argument 0x54.
            // GetCodePageName uses the same call.
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0x54)).GetString(new byte[] { 0x68, 0x51, 0xe8, 0x90 });
        }

        /// <summary>
        /// Parameterless entry point that forwards to SetTextStyleFont.
        /// </summary>
        public static void RunTextStyleDemo()
        {
            SetTextStyleFont();
        }

        /// <summary>
        /// Parameterless entry point that forwards to RunCommandStub.
        /// </summary>
        public static void RunBlockInsertDemo()
        {
            RunCommandStub();
        }

        public static string GetCodePageName()
        {
            byte[] bytes = null;
            if (!FeatureFlags.FeatureGate.IsEnabled(0x162c))
            {
                // The bytes are decoded with the code page returned by GetCodePage(0x54), so the
                // result depends on that encoding and not on UTF-16.
                bytes = new byte[] { 0x41, 0, 0x4e, 0, 0x53, 0, 0x49, 0, 0x33, 0, 0x31, 0 };
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0x54)).GetString(bytes);
        }

        /// <summary>
        /// Its result is used as the entity-type value at index 2 of the selection filter in
        /// CountSelectedEntities.
        /// </summary>
        public static string GetMTextEntityName()
        {
            byte[] bytes = new byte[5];
            bytes[0] = 0x4d;
            bytes[1] = 0x54;
            bytes[2] = 0x45;
            bytes[3] = 0x58;
            bytes[4] = 0x54;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static string GetEncodedTag()
        {
            byte[] bytes = new byte[8];
            bytes[0] = 0x2b;
            bytes[1] = 0x67;
            bytes[2] = 0x77;
            bytes[3] = 0x4e;
            bytes[4] = 0x57;
            bytes[5] = 0x39;
            bytes[6] = 0x41;
            bytes[7] = 0x2d;
            // Decoded with UTF-7, like the other '+'-prefixed arrays here.
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static string GetEncodedBytesText()
        {
            byte[] bytes = new byte[8];
            bytes[0] = 0x4c;
            bytes[1] = 0x68;
            bytes[4] = 0x62;
            bytes[5] = 0x97;
            // The eight bytes form two 32-bit little-endian code units. Indices 2, 3, 6 and 7 are
            // never assigned and stay zero.
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static void DrawScaledLinetypeCircles()
        {
            // The circles are drawn only when this gate is off.
            if (!FeatureFlags.FeatureGate.IsEnabled(0x1630))
            {
                Autodesk.AutoCAD.DatabaseServices.Database mdiActiveDatabase = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = mdiActiveDatabase.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.ObjectId celtype = mdiActiveDatabase.Celtype;
                    // With this global scale, the first circle's effective dash scale is 123.235 ×
                    // 82.156 ≈ 10124.49. The value stays set after the method returns.
                    mdiActiveDatabase.Ltscale = 123.235;

                    Autodesk.AutoCAD.DatabaseServices.LinetypeTable linetypeTable = transaction.GetObject(mdiActiveDatabase.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LinetypeTable;
                    // Resolves to the same linetype name as in DrawLinetypeCircles, since both
                    // helpers call CadToolsForm.GetBorderLinetypeName.
                    string linetypeName = OptionsForm.GetScaledLinetypeName();
                    if (!linetypeTable.Has(linetypeName))
                    {
                        mdiActiveDatabase.LoadLineTypeFile(linetypeName, OptionsForm.GetLinetypeFileName());
                    }
                    mdiActiveDatabase.Celtype = linetypeTable[linetypeName];

                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(mdiActiveDatabase.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();

                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(235.100, 153.149, 172.243);
                    circle.Radius = 127.930;
                    circle.LinetypeScale = 82.156;

                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    Autodesk.AutoCAD.DatabaseServices.Circle circle2 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle2.SetDatabaseDefaults();

                    circle2.Center = new Autodesk.AutoCAD.Geometry.Point3d(98.130, 117.700, 207.790);
                    circle2.Radius = 146.103;

                    blockTableRecord.AppendEntity(circle2);
                    transaction.AddNewlyCreatedDBObject(circle2, true);
                    // The saved linetype is restored after both circles exist, just before commit.
                    mdiActiveDatabase.Celtype = celtype;
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Both circle-drawing methods pass this result as the file argument to LoadLineTypeFile.
        /// </summary>
        public static string GetLinetypeFileName()
        {
            byte[] bytes = new byte[8];
            bytes[0] = 0x61;
            bytes[1] = 0x63;
            bytes[2] = 0x61;
            bytes[3] = 100;
            bytes[4] = 0x2e;
            bytes[5] = 0x6c;
            bytes[6] = 0x69;
            bytes[7] = 110;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Forwards to DrawScaledLinetypeCircles and does nothing else.
        /// </summary>
        public static void RunRegionDemo()
        {
            DrawScaledLinetypeCircles();
        }

        public static string GetOpenFileDialogName()
        {
            byte[] bytes = null;
            if (!FeatureFlags.FeatureGate.IsEnabled(0x1634))
            {
                // Filled only when the gate is off.
                bytes = new byte[] { 
                    0x6f, 0x70, 0x65, 110, 0x46, 0x69, 0x6c, 0x65, 0x44, 0x69, 
                    0x61, 0x6c, 0x6f, 0x67, 0x31
                 };
            }
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static string GetEncodedLabelA()
        {
            byte[] bytes = null;
            if (!FeatureFlags.FeatureGate.IsEnabled(0x1638))
            {
                // Filled only when the gate is off, then read as UTF-7.
                bytes = new byte[] { 
                    0x2b, 0x59, 0x35, 0x4a, 0x53, 0x46, 50, 0x57, 0x35, 0x58, 
                    0x77, 0x38, 0x2d
                 };
            }
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static string GetLayerSettingsPrompt()
        {
            byte[] bytes = null;
            if (!FeatureFlags.FeatureGate.IsEnabled(0x163c))
            {
                bytes = new byte[] { 
                    0x54, 0x68, 0x65, 0x20, 0x73, 0x61, 0x76, 0x65, 0x64, 0x20, 
                    0x6c, 0x61, 0x79, 0x65, 0x72, 0x20, 0x73, 0x65, 0x74, 0x74, 
                    0x69, 0x6e, 0x67, 0x73, 0x20, 0x69, 0x6e, 0x20, 0x74, 0x68, 
                    0x69, 0x73, 0x20, 0x64, 0x72, 0x61, 0x77, 0x69, 0x6e, 0x67, 
                    0x20, 0x61, 0x72, 0x65, 0x3a
                 };
            }
            // Uses the code page from GetCodePage(0), which differs from the argument the other
            // code-page getters pass.
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(bytes);
        }

        public static void CountSelectedEntities()
        {
            // Runs only when the gate reports enabled.
            if (FeatureFlags.FeatureGate.IsEnabled(0x1640))
            {
                Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
                // Each filter entry goes at a fixed index of this array. The group codes are -4,
                // 0, 0 and -4: an operator group around two entity types.
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] tvs = new Autodesk.AutoCAD.DatabaseServices.TypedValue[4];
                tvs.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, OptionsForm.GetFilterAppName()), 0);
                tvs.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, OptionsForm.GetFilterLayerName()), 1);
                tvs.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, OptionsForm.GetFilterDispatchValue()), 2);
                tvs.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, OptionsForm.GetFilterCoordinateValue()), 3);
                // The filter applies at selection time, so only matching entities are added to the
                // selection set.
                Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(tvs);
                // Prompts the user interactively and waits for the selection to end.
                Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.GetSelection(filter);
                // Any other status, such as a cancelled prompt or an empty result, falls through
                // to the no-selection message.
                if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    Autodesk.AutoCAD.EditorInput.SelectionSet value = result.Value;
                    // The count is appended straight after the message text, with no separator
                    // added.
                    Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(OptionsForm.GetSelectedCountText() + value.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(OptionsForm.GetNoSelectionText());
                }
            }
        }

        /// <summary>
        /// Parameterless entry point that forwards to CountSelectedEntities.
        /// </summary>
        public static void RunSelectionCountDemo()
        {
            CountSelectedEntities();
        }

        /// <summary>
        /// Returns the same string as GetDefaultViewName, decoded from identical bytes.
        /// </summary>
        public static string GetDefaultViewLabel()
        {
            byte[] bytes = new byte[5];
            bytes[0] = 0x56;
            bytes[1] = 0x69;
            bytes[2] = 0x65;
            bytes[3] = 0x77;
            bytes[4] = 0x31;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// BuildEncodedLabel and GetScaledLinetypeName return the same value, so both circle
        /// methods load and apply one linetype.
        /// </summary>
        private static string BuildEncodedLabel() { return CadDrawingTools2.CadToolsForm.GetBorderLinetypeName(); }
        /// <summary>
        /// The layer name comes from FeatureGate.GetString with a fixed key.
        /// </summary>
        private static string GetHiddenLayerName() { return FeatureFlags.FeatureGate.GetString(99644); }
        private static string GetScaledLinetypeName() { return CadDrawingTools2.CadToolsForm.GetBorderLinetypeName(); }
        /// <summary>
        /// Index 0 of the selection filter gets this value with group code −4.
        /// </summary>
        private static string GetFilterAppName() { return PaBgm8rEjhk(); }
        private static string GetFilterLayerName() { return atDgmymUqcx(); }
        /// <summary>
        /// The entity-type value at filter index 2 comes from GetMTextEntityName.
        /// </summary>
        private static string GetFilterDispatchValue() { return GetMTextEntityName(); }
        private static string GetFilterCoordinateValue() { return xiQgFZmUteS(); }
        /// <summary>
        /// The alert text for both selection outcomes comes from FeatureGate.GetString with fixed
        /// keys.
        /// </summary>
        private static string GetNoSelectionText() { return FeatureFlags.FeatureGate.GetString(99668); }
        private static string GetSelectedCountText() { return FeatureFlags.FeatureGate.GetString(99672); }
    }
}
