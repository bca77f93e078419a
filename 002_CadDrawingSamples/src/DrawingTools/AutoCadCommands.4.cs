/*
 * Adds entities to the model space of the active drawing (a lightweight polyline, arc and angular
 * dimensions, a line), erases a named view or a layer, rewrites the current text style's font
 * files, and reports selection counts and vector angles in alert dialogs. Methods that add an
 * entity share one sequence: start a transaction on the active document's database, open the block
 * table for read and model space for write, append the entity, register it with the transaction,
 * then commit. Several methods are gated by FeatureFlags2.FeatureGate.IsEnabled; some return when
 * the gate is on, and others do their work only when it is on. Many small methods fill a fixed
 * byte array and decode it with UTF-7, UTF-8, UTF-32 or an encoding chosen through
 * FeatureGate.GetCodePage. The Run...Step methods each forward to one other command with no logic
 * of their own.
 */
namespace DrawingTools
{
    using System;
    using System.Text;

    using Autodesk.AutoCAD.ApplicationServices.Core;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.EditorInput;
    using Autodesk.AutoCAD.Geometry;

    public partial class AutoCadCommands
    {
        // Methods
        public static void DrawModelSpacePolyline()
        {
            // When this gate reports enabled, the method leaves before a transaction is started,
            // so the drawing is untouched.
            if (FeatureFlags2.FeatureGate.IsEnabled(0x1ff8))
            {
                return;
            }
            Database workingDatabase = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
            {
                // The block table is only used to look up the model space id, so read access is
                // enough; model space itself must be opened for write because AppendEntity changes
                // it.
                BlockTable blockTable = transaction.GetObject(workingDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                #region Eexample Polyline2d
                Polyline poly2d = new Polyline();
                // SetDatabaseDefaults gives the new polyline the database's current layer, color,
                // linetype and similar settings before it is added.
                poly2d.SetDatabaseDefaults();
                // AddVertexAt takes index, point, bulge, start width and end width. A bulge of 0
                // gives a straight segment and 1 gives a semicircle, so a bulge above 100 gives a
                // segment that is almost a full circle. Indexes 0, 1 and 2 append the vertices in
                // order.
                poly2d.AddVertexAt(0, new Point2d(123.27, 238.7), 169.214, 136.8, 80.82);
                poly2d.AddVertexAt(1, new Point2d(86.73, 171.181), 253.27, 244.14, 233.19);
                poly2d.AddVertexAt(2, new Point2d(13.21, 219.177), 211.66, 120.251, 251.46);
                // AppendEntity adds the polyline to model space. AddNewlyCreatedDBObject with true
                // then puts the new object under the transaction, so a commit keeps it and an
                // abort drops it.
                blockTableRecord.AppendEntity(poly2d);
                transaction.AddNewlyCreatedDBObject(poly2d, true);
                #endregion                
                // Without this Commit, disposing the transaction at the end of the using block
                // aborts it and the polyline is not kept.
                transaction.Commit();
            }
        }
        /// <summary>
        /// This forwards to SelectEntitiesAndReport2. Like the other Run...Step members in this
        /// class, it just delegates.
        /// </summary>
        public static void RunDnfStep()
        {
            SelectEntitiesAndReport2();
        }
        public static void RunAKaStep()
        {
            AddPolylineEntity();
        }
        public static void RunVjrStep()
        {
            AddRadialDimension2();
        }
        public static void RunIbpStep()
        {
            PurgeNamedLayer3();
        }
        public static void RunHwcStep()
        {
            CreateLine();
        }
        public static void RunPointsWithDefaults()
        {
            // Each new Point3d() is the origin (0,0,0), so ZoomViewToPoints gets three origin
            // points and the value 118.1078.
            ZoomViewToPoints(new Point3d(), new Point3d(), new Point3d(), 118.1078);
        }
        /// <summary>
        /// Builds a 20-byte array and decodes it as UTF-32. UTF-32 uses four bytes per character,
        /// so the result has five characters.
        /// </summary>
        public static string ReadUtf32Token()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(0x1ffc))
            {
                bytes = new byte[0x14];
                bytes[0] = 0x4d;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 0x54;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 0x45;
                bytes[9] = 0;
            }
            // The remaining bytes are written outside the gate block. The array is complete only
            // after both stages, and it is decoded in one call at the end.
            bytes[10] = 0;
            bytes[11] = 0;
            bytes[12] = 0x58;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[0x10] = 0x54;
            bytes[0x11] = 0;
            bytes[0x12] = 0;
            bytes[0x13] = 0;
            return Encoding.UTF32.GetString(bytes);
        }
        public static void RunF4RStep()
        {
            RunStep23();
        }
        public static void RunDn9Step()
        {
            AddDbTextEntity();
        }
        public static void ProcessThreePointsWithValue(Point3d first, Point3d second, Point3d third, double value)
        {
            ZoomViewToPoints(first, second, third, value);
        }
        public static void RunXBlStep()
        {
            EraseNamedView();
        }
        public static void RunVHyStep()
        {
            AddArcDimension();
        }
        public static void ShowCrossingSelectionCount4()
        {
            // SelectCrossingWindow selects the objects that lie inside or cross the window between
            // the two corner points.
            PromptSelectionResult selection = Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(new Point3d(205.1, 31.39, 156.153), new Point3d(128.227, 40.202, 142.81));
            // Only an OK status carries a selection set. Any other status shows the notice text
            // instead of a count.
            if (selection.Status == PromptStatus.OK)
            {
                SelectionSet selectedObjects = selection.Value;
                // The count is converted with ToString and appended to the label from
                // GetSelectionCountLabel. For example, 3 selected objects show the label followed
                // by "3".
                Application.ShowAlertDialog(GetSelectionCountLabel() + selectedObjects.Count.ToString());
            }
            else
            {
                Application.ShowAlertDialog(GetSelectionNoticeText());
            }
        }
        /// <summary>
        /// Fills a 27-byte array and decodes it with UTF-7. None of the bytes is 0x80 or above, and
        /// none is the '+' byte (0x2B). UTF-7 maps each such byte straight to one character, so the
        /// result has 27 characters.
        /// </summary>
        public static string ReadUtf7Path()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(0x2000))
            {
                bytes = new byte[0x1b];
                bytes[0] = 0x43;
                bytes[1] = 0x3a;
                bytes[2] = 0x2f;
                bytes[3] = 0x41;
                bytes[4] = 0x75;
                bytes[5] = 0x74;
                bytes[6] = 0x6f;
                bytes[7] = 0x43;
                bytes[8] = 0x41;
                bytes[9] = 0x44;
                bytes[10] = 0x2f;
                bytes[11] = 70;
                bytes[12] = 0x6f;
                bytes[13] = 110;
            }
            bytes[14] = 0x74;
            bytes[15] = 0x73;
            bytes[0x10] = 0x2f;
            bytes[0x11] = 0x69;
            bytes[0x12] = 0x74;
            bytes[0x13] = 0x61;
            bytes[20] = 0x6c;
            bytes[0x15] = 0x69;
            bytes[0x16] = 0x63;
            bytes[0x17] = 0x2e;
            bytes[0x18] = 0x73;
            bytes[0x19] = 0x68;
            bytes[0x1a] = 120;
            return Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Fills a 66-byte array and decodes it with the encoding whose code page
        /// FeatureGate.GetCodePage returns for 52. How many characters result depends on that
        /// encoding.
        /// </summary>
        public static string ReadCodepageLinetypePath()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(0x2004))
            {
                bytes = new byte[0x42];
                bytes[0] = 0x63;
                bytes[1] = 0;
                bytes[2] = 0x3a;
                bytes[3] = 0;
                bytes[4] = 0x5c;
                bytes[5] = 0;
                bytes[6] = 0x6d;
                bytes[7] = 0;
                bytes[8] = 0x79;
                bytes[9] = 0;
                bytes[10] = 0x20;
                bytes[11] = 0;
                bytes[12] = 100;
                bytes[13] = 0;
                bytes[14] = 0x6f;
                bytes[15] = 0;
                bytes[0x10] = 0x63;
                bytes[0x11] = 0;
                bytes[0x12] = 0x75;
                bytes[0x13] = 0;
                bytes[20] = 0x6d;
                bytes[0x15] = 0;
                bytes[0x16] = 0x65;
                bytes[0x17] = 0;
                bytes[0x18] = 110;
                bytes[0x19] = 0;
                bytes[0x1a] = 0x74;
                bytes[0x1b] = 0;
                bytes[0x1c] = 0x73;
                bytes[0x1d] = 0;
                bytes[30] = 0x5c;
                bytes[0x1f] = 0;
                bytes[0x20] = 0x43;
            }
            bytes[0x21] = 0;
            bytes[0x22] = 0x6f;
            bytes[0x23] = 0;
            bytes[0x24] = 0x6c;
            bytes[0x25] = 0;
            bytes[0x26] = 0x6f;
            bytes[0x27] = 0;
            bytes[40] = 0x72;
            bytes[0x29] = 0;
            bytes[0x2a] = 0x4c;
            bytes[0x2b] = 0;
            bytes[0x2c] = 0x69;
            bytes[0x2d] = 0;
            bytes[0x2e] = 110;
            bytes[0x2f] = 0;
            bytes[0x30] = 0x65;
            bytes[0x31] = 0;
            bytes[50] = 0x74;
            bytes[0x33] = 0;
            bytes[0x34] = 0x79;
            bytes[0x35] = 0;
            bytes[0x36] = 0x70;
            bytes[0x37] = 0;
            bytes[0x38] = 0x65;
            bytes[0x39] = 0;
            bytes[0x3a] = 0x2e;
            bytes[0x3b] = 0;
            bytes[60] = 0x6c;
            bytes[0x3d] = 0;
            bytes[0x3e] = 0x61;
            bytes[0x3f] = 0;
            bytes[0x40] = 0x73;
            bytes[0x41] = 0;
            // GetEncoding throws if the returned code page is not available on the machine.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Decodes a 28-byte array with UTF-7. Every byte is below 0x80 and none is 0x2B, so each
        /// byte becomes one character. The result is the label that
        /// ShowCrossingSelectionCount4-style reports can prefix to a count.
        /// </summary>
        public static string ReadUtf7CountLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(0x2008))
            {
                bytes = new byte[0x1c];
                bytes[0] = 0x4e;
                bytes[1] = 0x75;
                bytes[2] = 0x6d;
                bytes[3] = 0x62;
                bytes[4] = 0x65;
                bytes[5] = 0x72;
                bytes[6] = 0x20;
                bytes[7] = 0x6f;
                bytes[8] = 0x66;
                bytes[9] = 0x20;
                bytes[10] = 0x6f;
                bytes[11] = 0x62;
                bytes[12] = 0x6a;
                bytes[13] = 0x65;
            }
            bytes[14] = 0x63;
            bytes[15] = 0x74;
            bytes[0x10] = 0x73;
            bytes[0x11] = 0x20;
            bytes[0x12] = 0x73;
            bytes[0x13] = 0x65;
            bytes[20] = 0x6c;
            bytes[0x15] = 0x65;
            bytes[0x16] = 0x63;
            bytes[0x17] = 0x74;
            bytes[0x18] = 0x65;
            bytes[0x19] = 100;
            bytes[0x1a] = 0x3a;
            bytes[0x1b] = 0x20;
            return Encoding.UTF7.GetString(bytes);
        }
        public static void RunNDjStep()
        {
            AddLineAngularDimension();
        }
        public static void RunHcpStep()
        {
            RunEighteenthHelper2();
        }
        public static void RunK1cStep()
        {
            RunDimensionSetup();
        }
        /// <summary>
        /// Decodes five bytes with UTF-7, with no gate. ReadUtf8Label decodes the same five bytes
        /// with UTF-8. For bytes below 0x80 other than '+', both encodings give identical
        /// characters, so the two methods return equal strings.
        /// </summary>
        public static string ReadUtf7ViewName()
        {
            byte[] bytes = new byte[5];
            bytes[0] = 0x56;
            bytes[1] = 0x69;
            bytes[2] = 0x65;
            bytes[3] = 0x77;
            bytes[4] = 0x31;
            return Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Fills a 54-byte array and decodes it with the same GetCodePage(52) encoding as
        /// ReadCodepageLinetypePath.
        /// </summary>
        public static string ReadCodepagePathA()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(0x200c))
            {
                bytes = new byte[0x36];
                bytes[0] = 0x43;
                bytes[1] = 0;
                bytes[2] = 0x3a;
                bytes[3] = 0;
                bytes[4] = 0x2f;
                bytes[5] = 0;
                bytes[6] = 0x41;
                bytes[7] = 0;
                bytes[8] = 0x75;
                bytes[9] = 0;
                bytes[10] = 0x74;
                bytes[11] = 0;
                bytes[12] = 0x6f;
                bytes[13] = 0;
                bytes[14] = 0x43;
                bytes[15] = 0;
                bytes[0x10] = 0x41;
                bytes[0x11] = 0;
                bytes[0x12] = 0x44;
                bytes[0x13] = 0;
                bytes[20] = 0x2f;
                bytes[0x15] = 0;
                bytes[0x16] = 70;
                bytes[0x17] = 0;
                bytes[0x18] = 0x6f;
                bytes[0x19] = 0;
                bytes[0x1a] = 110;
            }
            bytes[0x1b] = 0;
            bytes[0x1c] = 0x74;
            bytes[0x1d] = 0;
            bytes[30] = 0x73;
            bytes[0x1f] = 0;
            bytes[0x20] = 0x2f;
            bytes[0x21] = 0;
            bytes[0x22] = 0x69;
            bytes[0x23] = 0;
            bytes[0x24] = 0x74;
            bytes[0x25] = 0;
            bytes[0x26] = 0x61;
            bytes[0x27] = 0;
            bytes[40] = 0x6c;
            bytes[0x29] = 0;
            bytes[0x2a] = 0x69;
            bytes[0x2b] = 0;
            bytes[0x2c] = 0x63;
            bytes[0x2d] = 0;
            bytes[0x2e] = 0x2e;
            bytes[0x2f] = 0;
            bytes[0x30] = 0x73;
            bytes[0x31] = 0;
            bytes[50] = 0x68;
            bytes[0x33] = 0;
            bytes[0x34] = 120;
            bytes[0x35] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static void RunFZeStep()
        {
            DrawDrawingExtentsBox();
        }
        public static void RunHQpStep()
        {
            RunNineteenthHelper();
        }
        /// <summary>
        /// This forwards to RunVHyStep, which in turn calls AddArcDimension, so the call reaches
        /// AddArcDimension through two hops.
        /// </summary>
        public static void RunK7oAlias()
        {
            RunVHyStep();
        }
        public static void RunAyeStep()
        {
            DeleteNamedView();
        }
        /// <summary>
        /// Writes the same byte values as ReadUtf32Token and decodes them as UTF-32 into five
        /// characters. Only the gate id differs (0x2010 here).
        /// </summary>
        public static string ReadUtf32TokenB()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(0x2010))
            {
                bytes = new byte[0x14];
                bytes[0] = 0x4d;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 0x54;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 0x45;
                bytes[9] = 0;
            }
            bytes[10] = 0;
            bytes[11] = 0;
            bytes[12] = 0x58;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[0x10] = 0x54;
            bytes[0x11] = 0;
            bytes[0x12] = 0;
            bytes[0x13] = 0;
            return Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Eight bytes decoded as UTF-32 give two characters.
        /// </summary>
        public static string ReadUtf32Tags()
        {
            byte[] bytes = new byte[8];
            bytes[0] = 60;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0x3e;
            bytes[5] = 0;
            bytes[6] = 0;
            bytes[7] = 0;
            return Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Seven bytes, all below 0x80, decoded as UTF-8 give seven characters.
        /// </summary>
        public static string ReadUtf8ErrorPrefix()
        {
            byte[] bytes = new byte[7];
            bytes[0] = 0x45;
            bytes[1] = 0x72;
            bytes[2] = 0x72;
            bytes[3] = 0x6f;
            bytes[4] = 0x72;
            bytes[5] = 0x3a;
            bytes[6] = 10;
            return Encoding.UTF8.GetString(bytes);
        }
        public static void RunPointsWithDefaults2()
        {
            ZoomViewToPoints(new Point3d(), new Point3d(), new Point3d(), 34.1077);
        }
        /// <summary>
        /// Decodes four bytes with the GetCodePage(52) encoding. ReadCodepageOpenTag uses the same
        /// encoding for its six bytes.
        /// </summary>
        public static string ReadCodepageTags()
        {
            byte[] bytes = new byte[4];
            bytes[0] = 60;
            bytes[1] = 0;
            bytes[2] = 0x3e;
            bytes[3] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static void RunA6EStep()
        {
            RunEighteenthHelper();
        }
        public static void RunTLHStep()
        {
            RunWithDrawingLimits();
        }
        public static void DrawArcDimension()
        {
            // The sense of this gate is the reverse of DrawModelSpacePolyline's: the dimension is
            // added only when IsEnabled(0x2014) is true.
            if (FeatureFlags2.FeatureGate.IsEnabled(0x2014))
            {
                Autodesk.AutoCAD.DatabaseServices.Database workingDatabase = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
                {
                    BlockTable table = transaction.GetObject(workingDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The ArcDimension arguments are the arc center, the two extension-line
                    // points, and a point on the dimension arc. They are followed by the override
                    // text from DecodeUtf8Tag and the id of the database's current dimension
                    // style.
                    ArcDimension dimension = new ArcDimension(new Point3d(55.154, 158.123, 147.201), new Point3d(74.236, 168.5, 252.58), new Point3d(129.231, 42.11, 245.239), new Point3d(86.133, 178.54, 244.222), DecodeUtf8Tag(), workingDatabase.Dimstyle);
                    dimension.SetDatabaseDefaults();
                    record.AppendEntity(dimension);
                    transaction.AddNewlyCreatedDBObject(dimension, true);
                    transaction.Commit();
                }
            }
        }
        public static void RunDhsStep()
        {
            RunStep29();
        }
        public static void DeleteNamedView4()
        {
            Autodesk.AutoCAD.DatabaseServices.Database workingDatabase = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
            {
                ViewTable table = transaction.GetObject(workingDatabase.ViewTableId, OpenMode.ForRead) as ViewTable;
                // Has only checks for the name. The record is then looked up with the indexer,
                // which throws if no entry with the given name exists.
                if (table.Has(GetViewName()))
                {
                    // UpgradeOpen switches the view table from read to write inside the same
                    // transaction before the record is erased.
                    table.UpgradeOpen();
                    ViewTableRecord record = transaction.GetObject(table[GetViewNameUtf7()], OpenMode.ForWrite) as ViewTableRecord;
                    record.Erase();
                    // Commit is reached only when the view exists. Otherwise the transaction is
                    // disposed uncommitted, and nothing changes.
                    transaction.Commit();
                }
            }
        }
        public static void DrawArcDimension2()
        {
            // Returns early when the gate is on. Otherwise it adds an arc dimension the same way
            // DrawArcDimension does, with GetEmptyTagMarker as the text.
            if (FeatureFlags2.FeatureGate.IsEnabled(0x2018))
            {
                return;
            }
            Autodesk.AutoCAD.DatabaseServices.Database workingDatabase = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
            {
                BlockTable table = transaction.GetObject(workingDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                ArcDimension dimension = new ArcDimension(new Point3d(51.105, 6.253, 13.84), new Point3d(52.2, 166.192, 55.52), new Point3d(224.3, 32.56, 169.138), new Point3d(179.112, 82.12, 74.157), GetEmptyTagMarker(), workingDatabase.Dimstyle);
                dimension.SetDatabaseDefaults();
                record.AppendEntity(dimension);
                transaction.AddNewlyCreatedDBObject(dimension, true);
                transaction.Commit();
            }
        }
        public static void PurgeLayerByName2()
        {
            // The purge runs only when this gate reports enabled.
            if (FeatureFlags2.FeatureGate.IsEnabled(0x201c))
            {
                Autodesk.AutoCAD.DatabaseServices.Database workingDatabase = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
                {
                    LayerTable table = transaction.GetObject(workingDatabase.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string name = DecodeUtf32Code();
                    if (table.Has(name))
                    {
                        ObjectIdCollection toBePurged = new ObjectIdCollection();
                        toBePurged.Add(table[name]);
                        // Database.Purge removes from the collection every id that is still
                        // referenced. If the layer holds entities or is otherwise in use, the
                        // collection ends up empty and nothing is erased.
                        workingDatabase.Purge(toBePurged);
                        // Count above zero means the layer id survived Purge, so it is
                        // unreferenced and can be erased.
                        if (toBePurged.Count > 0)
                        {
                            LayerTableRecord record = transaction.GetObject(toBePurged[0], OpenMode.ForWrite) as LayerTableRecord;
                            try
                            {
                                // Erase can throw, for example for a layer that cannot be deleted.
                                // In that case Commit is skipped, the catch shows the error prefix
                                // plus the exception message, and the uncommitted transaction is
                                // aborted on dispose.
                                record.Erase();
                                transaction.Commit();
                            }
                            catch (System.Exception exception)
                            {
                                Application.ShowAlertDialog(GetErrorPrefix5() + exception.Message);
                            }
                        }
                    }
                }
            }
        }
        public static void RunCnGStep()
        {
            RunStep25();
        }
        public static void SetTextStyleFonts3()
        {
            Autodesk.AutoCAD.DatabaseServices.Database workingDatabase = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
            {
                // Database.Textstyle is the id of the current text style, so both font file
                // assignments apply to that style.
                TextStyleTableRecord record = transaction.GetObject(workingDatabase.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
                // Both properties are changed on the same write-open record and are saved together
                // by the single Commit below.
                record.BigFontFileName = GetDrawingPathText();
                record.FileName = GetLinetypeFilePath();
                transaction.Commit();
            }
        }
        /// <summary>
        /// Fills a 13-byte array and decodes it with the encoding whose code page GetCodePage
        /// returns for 170. ReadCodepageXmlStart uses the same encoding.
        /// </summary>
        public static string ReadCodepageGreeting()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(0x2020))
            {
                bytes = new byte[13];
                bytes[0] = 0x48;
                bytes[1] = 0x65;
                bytes[2] = 0x6c;
                bytes[3] = 0x6c;
                bytes[4] = 0x6f;
                bytes[5] = 0x2c;
                bytes[6] = 0x20;
            }
            bytes[7] = 0x57;
            bytes[8] = 0x6f;
            bytes[9] = 0x72;
            bytes[10] = 0x6c;
            bytes[11] = 100;
            bytes[12] = 0x2e;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static string ReadCodepageOpenTag()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 60;
            bytes[1] = 0;
            bytes[2] = 0x6f;
            bytes[3] = 0;
            bytes[4] = 0x72;
            bytes[5] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static void RunPH6Step()
        {
            PurgeLayerAndReport();
        }
        public static void RunAc3Step()
        {
            RemoveViewRecord();
        }
        public static void ShowAngleBetweenPoints2()
        {
            // GetVectorTo gives point2 minus point = (64.338, 21.928). Vector2d.Angle is measured
            // counterclockwise from the X axis in radians, so atan(21.928 / 64.338) ≈ 0.328 is
            // shown after the prompt text.
            Point2d point = new Point2d(109.132, 229.224);
            Point2d point2 = new Point2d(173.47, 251.152);
            Application.ShowAlertDialog(GetAngleFromXAxisPrompt() + point.GetVectorTo(point2).Angle.ToString());
        }
        public static void DeleteViewByName()
        {
            Autodesk.AutoCAD.DatabaseServices.Database workingDatabase = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
            {
                ViewTable table = transaction.GetObject(workingDatabase.ViewTableId, OpenMode.ForRead) as ViewTable;
                // The existence check and the indexer lookup use two different name helpers. The
                // indexer throws if its name is not in the table.
                if (table.Has(ReadUtf7ViewName()))
                {
                    // The table is upgraded to write before the record is erased. Commit happens
                    // only inside this branch.
                    table.UpgradeOpen();
                    ViewTableRecord record = transaction.GetObject(table[GetViewNameAnsi()], OpenMode.ForWrite) as ViewTableRecord;
                    record.Erase();
                    transaction.Commit();
                }
            }
        }
        public static void RunDdcStep()
        {
            RunStep36();
        }
        public static void DrawLineInModelSpace()
        {
            // The line is added only when IsEnabled(0x2024) is true.
            if (FeatureFlags2.FeatureGate.IsEnabled(0x2024))
            {
                Autodesk.AutoCAD.DatabaseServices.Database workingDatabase = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
                {
                    BlockTable table = transaction.GetObject(workingDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // Both endpoints are full 3D points, so the line need not lie in the XY plane.
                    Line @object = new Line(new Point3d(123.99, 178.111, 6.178), new Point3d(27.14, 217.32, 87.2));
                    @object.SetDatabaseDefaults();
                    record.AppendEntity(@object);
                    transaction.AddNewlyCreatedDBObject(@object, true);
                    transaction.Commit();
                }
            }
        }
        public static string ReadCodepageXmlStart()
        {
            byte[] bytes = new byte[3];
            bytes[0] = 60;
            bytes[1] = 0x6f;
            bytes[2] = 0x72;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static void RunFLpStep()
        {
            ShowFixedAngle();
        }
        public static void RunCfDStep()
        {
            CreateText();
        }
        /// <summary>
        /// Zooms using the drawing limits. Limmin and Limmax are 2D, so fixed Z values are
        /// supplied. For example, limits (0,0) to (12,9) give (0,0,157) and (12,9,84), followed by
        /// the origin and 4.0.
        /// </summary>
        public static void RunWithDrawingLimits()
        {
            Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database workingDatabase = document.Database;
            Point3d extMin = default(Point3d);
            Point3d extMax = default(Point3d);
            // X is taken from this local copy and Y is read from Limmin again. Both reads return
            // the same limits point.
            Point2d limmin = workingDatabase.Limmin;
            extMin = new Point3d(limmin.X, workingDatabase.Limmin.Y, 157);
            extMax = new Point3d(workingDatabase.Limmax.X, workingDatabase.Limmax.Y, 84);
            ZoomViewToPoints(extMin, extMax, new Point3d(), 4.0);
        }
        public static string ReadUtf8Label()
        {
            byte[] bytes = new byte[5];
            bytes[0] = 0x56;
            bytes[1] = 0x69;
            bytes[2] = 0x65;
            bytes[3] = 0x77;
            bytes[4] = 0x31;
            return Encoding.UTF8.GetString(bytes);
        }
        public static void DrawAngularDimension()
        {
            // Returns before any transaction when the gate is on.
            if (FeatureFlags2.FeatureGate.IsEnabled(0x2028))
            {
                return;
            }
            Autodesk.AutoCAD.DatabaseServices.Database workingDatabase = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
            {
                BlockTable table = transaction.GetObject(workingDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // LineAngularDimension2 measures the angle between the line through XLine1Start
                // and XLine1End and the line through XLine2Start and XLine2End. ArcPoint places
                // the dimension arc.
                LineAngularDimension2 dimension = new LineAngularDimension2();
                // SetDatabaseDefaults runs before the geometry is assigned. The explicit
                // DimensionStyle set afterwards is the style the dimension keeps.
                dimension.SetDatabaseDefaults();
                dimension.XLine1Start = new Point3d(51.96, 238.96, 224.19);
                dimension.XLine1End = new Point3d(178.13, 6.44, 238.149);
                dimension.XLine2Start = new Point3d(243.193, 163.44, 211.243);
                dimension.XLine2End = new Point3d(18.2, 214.128, 131.172);
                dimension.ArcPoint = new Point3d(114.109, 163.171, 175.175);
                dimension.DimensionStyle = workingDatabase.Dimstyle;
                record.AppendEntity(dimension);
                transaction.AddNewlyCreatedDBObject(dimension, true);
                transaction.Commit();
            }
        }
        public static void ShowFixedAngle()
        {
            Point2d point = new Point2d(2.0, 5.0);
            Point2d point2 = new Point2d(5.0, 2.0);
            // The vector from (2,5) to (5,2) is (3,-3). Measured counterclockwise from the X axis,
            // its angle is 7π/4, about 5.498 radians, rather than -π/4.
            Application.ShowAlertDialog(GetAngleFromXAxisLabel2() + point.GetVectorTo(point2).Angle.ToString());
        }
        public static void RunEy3Step()
        {
            RunStep13();
        }
        public static void RunMliStep()
        {
            RunMeasureCommand();
        }
    }
}
