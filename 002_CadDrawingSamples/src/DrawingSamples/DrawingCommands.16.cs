/*
 * Holds AutoCAD sample commands that build text from byte arrays, draw entities into model space,
 * register the assembly under the user's application registry key, and queue commands on the
 * active document. Nearly every method checks FeatureFlags2.FeatureGate first, and the polarity
 * differs: text builders and RegisterApplication run only while their gate is disabled, whereas
 * the drawing methods run only while it is enabled. Each drawing method opens the active
 * database's tables inside one transaction and appends a single new entity to model space, then
 * commits. Many short public methods simply forward to a command implemented elsewhere in the
 * partial class.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Microsoft.Win32;
namespace DrawingSamples
{
    #region Classes
    public partial class DrawingCommands
    {
        /// <summary>
        /// Returns the message only while gate 31368 is disabled. When the gate is enabled, bytes
        /// stays null and Encoding.GetString throws ArgumentNullException. The array is UTF-32
        /// little-endian, so each character takes four bytes with the code in the first byte.
        /// </summary>
        public static string BuildObjectCountMessage()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31368))
            {
                bytes = new byte[]
                {
                    78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0,
                    101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0,
                    102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0,
                    106, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0,
                    115, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0,
                    108, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0,
                    101, 0, 0, 0, 100, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0,
                    53, 0, 0, 0, 57, 0, 0, 0
                };
            }
            return Encoding.UTF32.GetString(bytes);
        }
        public static void InvokeBlockSample()
        {
            AddLayerCircle();
        }
        /// <summary>
        /// Writes a registration subkey under the current user's product root key. It runs only
        /// while gate 31372 is disabled, and it ends by printing a confirmation to the active
        /// document's command line.
        /// </summary>
        public void RegisterApplication()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(31372))
            {
                // UserRegistryProductRootKey is a path relative to HKEY_CURRENT_USER, which is why
                // it is opened from Registry.CurrentUser.
                string productSubKeyName = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.UserRegistryProductRootKey;
                // The product key is opened read-only because only its child key is modified. If
                // the path does not exist, OpenSubKey returns null and the next line throws
                // NullReferenceException.
                RegistryKey productKey = Registry.CurrentUser.OpenSubKey(productSubKeyName);

                // The child key must be opened writable (true), or CreateSubKey below would fail
                // with UnauthorizedAccessException.
                RegistryKey acadAppKey = productKey.OpenSubKey(GetApplicationsWideText(), true);
                // The full path of the running assembly is stored as a value so that the host can
                // locate this file later.
                string filePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                // CreateSubKey opens the key if it already exists, so repeated runs overwrite the
                // four values instead of failing.
                RegistryKey key = acadAppKey.CreateSubKey(RegistryKeyName);
                key.SetValue(GetEncodedLabel(), RegistryKeyName, RegistryValueKind.String);
                key.SetValue(GetUtf7Label2(), 14, RegistryValueKind.DWord);
                key.SetValue(GetLoaderName2(), filePath, RegistryValueKind.String);
                key.SetValue(GetVersionTag(), 1, RegistryValueKind.DWord);
                acadAppKey.Close();
                productKey.Close();

                Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetInstalledMessage2());
            }
        }
        /// <summary>
        /// The bytes come in two-byte units, low byte first, so how they decode depends on the page
        /// that GetCodePage(52) returns.
        /// </summary>
        public static string GetDoorLabel()
        {
            byte[] bytes = { 68, 0, 111, 0, 111, 0, 114, 0 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Freezes every layer whose name starts with the prefix from GetDoorNameUtf16, compared
        /// case-insensitively, and only while gate 31376 is disabled.
        /// </summary>
        static public void FreezeMatchingLayers3()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(31376))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    foreach (ObjectId ltrId in lt)
                    {
                        // Each record is opened for read first, and only the matching ones are
                        // upgraded, which avoids write-locking every layer.
                        LayerTableRecord ltr = tr.GetObject(ltrId, OpenMode.ForRead) as LayerTableRecord;
                        // The current layer (db.Clayer) is skipped because AutoCAD does not allow
                        // the current layer to be frozen.
                        if (ltr.Name.StartsWith(GetDoorNameUtf16(), StringComparison.OrdinalIgnoreCase) && ltrId != db.Clayer)
                        {
                            ltr.UpgradeOpen();
                            ltr.IsFrozen = true;
                        }
                    }
                    // Without Commit, disposing the transaction aborts it and none of the freezes
                    // are kept.
                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Supplies the value name that RegisterApplicationVariant writes. It uses the same UTF-32
        /// layout and null-on-enabled behaviour as BuildObjectCountMessage, with gate 31380.
        /// </summary>
        public static string GetDescriptionValueName()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31380))
            {
                bytes = new byte[]
                {
                    68, 0, 0, 0, 69, 0, 0, 0, 83, 0, 0, 0, 67, 0, 0, 0,
                    82, 0, 0, 0, 73, 0, 0, 0, 80, 0, 0, 0, 84, 0, 0, 0,
                    73, 0, 0, 0, 79, 0, 0, 0, 78, 0, 0, 0
                };
            }
            return Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Runs only while gate 31384 is enabled. It ensures that the layer named by GetCenterKey
        /// exists and then draws a circle on it.
        /// </summary>
        static public void CreateLayerAndCircle2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31384))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string layerName = GetCenterKey();
                    // The layer table is upgraded to write only when a layer has to be added. If
                    // the layer already exists, it is reused unchanged.
                    if (!lt.Has(layerName))
                    {
                        LayerTableRecord ltr = new LayerTableRecord();
                        ltr.Name = layerName;
                        lt.UpgradeOpen();
                        lt.Add(ltr);
                        // After lt.Add, the new record must also be registered with the
                        // transaction, or it would not be committed with it.
                        tr.AddNewlyCreatedDBObject(ltr, true);
                    }
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    // Defaults are applied first so that the explicit center, radius and layer
                    // below override the database defaults rather than being reset by them.
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(239.203, 30.18, 73.177);
                    circle.Radius = 30.173;
                    // Assigning Layer requires that the name already exists in the layer table,
                    // which is why the layer creation above must come first.
                    circle.Layer = layerName;

                    btr.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    tr.Commit();
                }
            }
        }
        public static void RunCircleCommand2()
        {
            CreateCircles();
        }
        /// <summary>
        /// Runs only while gate 31388 is enabled. It loads the linetype named by GetEncodedTextH if
        /// the table lacks it, then draws a circle that uses that linetype.
        /// </summary>
        static public void CreateLinetypeAndCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31388))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LinetypeTable lt = tr.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                    string ltName = GetEncodedTextH();
                    if (!lt.Has(ltName))
                    {
                        // LoadLineTypeFile reads the named definition from the file that
                        // GetLinetypeFileName2 names and adds it to the database's linetype table.
                        // This must happen before the Linetype assignment below.
                        db.LoadLineTypeFile(ltName, GetLinetypeFileName2());
                    }
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(92.29, 114.24, 181.36);
                    circle.Radius = 28.122;
                    circle.Linetype = ltName;

                    btr.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Queues two command strings on the active document. SendStringToExecute runs them in
        /// queue order once the current command finishes, not immediately. The arguments request
        /// activation of the document, no wrap-up of an inactive document, and no echo.
        /// </summary>
        public static void SendStartupCommands()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            doc.SendStringToExecute(BuildEncodedTextN(), true, false, false);
            doc.SendStringToExecute(GetZoomAllCommandUtf32(), true, false, false);
        }
        public static void ExecuteStartupSequence()
        {
            RunTwentiethStep();
        }
        /// <summary>
        /// Runs only while gate 31392 is enabled and draws a closed six-vertex lightweight polyline
        /// at half size.
        /// </summary>
        static public void DrawPolylineShape()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31392))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline pl = new Polyline();
                    pl.SetDatabaseDefaults();
                    // Each vertex has bulge 0 and start and end width 0, so every segment is a
                    // straight line of zero width.
                    pl.AddVertexAt(0, new Point2d(1, 2), 0, 0, 0);
                    pl.AddVertexAt(1, new Point2d(1, 3), 0, 0, 0);
                    pl.AddVertexAt(2, new Point2d(2, 3), 0, 0, 0);
                    pl.AddVertexAt(3, new Point2d(3, 3), 0, 0, 0);
                    pl.AddVertexAt(4, new Point2d(4, 4), 0, 0, 0);
                    pl.AddVertexAt(5, new Point2d(4, 2), 0, 0, 0);
                    // Closing the polyline adds a seventh segment from (4,2) back to (1,2).
                    pl.Closed = true;
                    // The scaling is about (4,4.25): each point moves halfway toward that base.
                    // For example, (1,2) becomes (4+0.5·(1−4), 4.25+0.5·(2−4.25)) = (2.5, 3.125),
                    // and (4,4) becomes (4, 4.125).
                    pl.TransformBy(Matrix3d.Scaling(0.5, new Point3d(4, 4.25, 0)));

                    btr.AppendEntity(pl);
                    tr.AddNewlyCreatedDBObject(pl, true);
                    tr.Commit();
                }
            }
        }
        public static void RunPolylineCommand()
        {
            RunCircleArrayStep();
        }
        public void InvokeCommandSetup()
        {
            InitializeInstance();
        }
        /// <summary>
        /// Returns text only while gate 31396 is disabled; otherwise bytes stays null and decoding
        /// throws. The bytes use two-byte units, so the result depends on the page that
        /// GetCodePage(52) returns.
        /// </summary>
        public static string GetCircleCommandName()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31396))
            {
                bytes = new byte[] { 67, 0, 105, 0, 114, 0, 99, 0, 108, 0, 101, 0 };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static void RunCircleAlias()
        {
            AddCirclesAndCopies();
        }
        public static void DrawPolylineCommand()
        {
            DrawPolylineShape();
        }
        /// <summary>
        /// Uses one byte per character with UTF-8. The result is available only while gate 31400 is
        /// disabled.
        /// </summary>
        public static string GetGreeting()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31400))
            {
                bytes = new byte[] { 72, 101, 108, 108, 111, 44, 32, 87, 111, 114, 108, 100, 46 };
            }
            return Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Ungated name of the value that holds the assembly path in RegisterApplication. UTF-8
        /// gives one character per byte here.
        /// </summary>
        public static string GetLoaderName2()
        {
            byte[] bytes = { 76, 79, 65, 68, 69, 82 };
            return Encoding.UTF8.GetString(bytes);
        }
        public static void ShowHelloWorld()
        {
            RunTenthCadSample();
        }
        /// <summary>
        /// Runs only while gate 31404 is enabled and adds one multiline text entity to model space.
        /// </summary>
        static public void DrawTextNote()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31404))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    MText mtext = new MText();
                    mtext.SetDatabaseDefaults();
                    mtext.Location = new Point3d(64.37, 80.84, 174.203);
                    // Width sets the wrapping width of the MText. Lines longer than 216.116
                    // drawing units wrap onto the next line.
                    mtext.Width = 216.116;
                    mtext.Contents = BuildEncodedTextM();

                    btr.AppendEntity(mtext);
                    tr.AddNewlyCreatedDBObject(mtext, true);
                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Queues two strings on the active document in the same way as SendStartupCommands; the
        /// second runs after the first.
        /// </summary>
        public static void SendLoadCommands()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            doc.SendStringToExecute(GetCodePageText1(), true, false, false);
            doc.SendStringToExecute(GetEncodedSpacedText(), true, false, false);
        }
        public static void RunLoadCommand()
        {
            RunSampleTwelve();
        }
        public static void InvokeAliasSetup()
        {
            SendStartupCommands5();
        }
        public static void RunTextCommand()
        {
            RunDrawing();
        }
        public static void RunRegistrationCommand()
        {
            RunStepFour();
        }
        public static void InvokeSampleThirteen()
        {
            RunSampleThirteen();
        }
        public void RunUnregisterCommand()
        {
            RunRefreshStep2();
        }
        public void RunRemoveCommand()
        {
            RemoveRegistryKey();
        }
        /// <summary>
        /// Has the same UTF-32 layout as BuildObjectCountMessage, and the two arrays differ only in
        /// their final groups. Decoding works only while gate 31408 is disabled.
        /// </summary>
        public static string BuildSelectionReport()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31408))
            {
                bytes = new byte[]
                {
                    78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0,
                    101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0,
                    102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0,
                    106, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0,
                    115, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0,
                    108, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0,
                    101, 0, 0, 0, 100, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0,
                    49, 0, 0, 0, 55, 0, 0, 0, 57, 0, 0, 0
                };
            }
            return Encoding.UTF32.GetString(bytes);
        }
        public static void RunReloadCommand()
        {
            RunSecondCadSample();
        }
        public static void RunSaveCommand()
        {
            global::CadSampleCommands.CadSampleCommands2.RunLicenseCheck();
        }
        /// <summary>
        /// Runs only while gate 31412 is enabled and adds a rotated linear dimension to model
        /// space.
        /// </summary>
        static public void DrawRotatedDimension()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31412))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    RotatedDimension rotatedDimension = new RotatedDimension();
                    rotatedDimension.SetDatabaseDefaults();
                    // The two extension-line origins define what is measured, and DimLinePoint
                    // positions the dimension line.
                    rotatedDimension.XLine1Point = new Point3d(230.102, 33.95, 130.123);
                    rotatedDimension.XLine2Point = new Point3d(115.82, 192.51, 122.48);
                    // The AutoCAD API reads Rotation in radians.
                    rotatedDimension.Rotation = 146.711;
                    rotatedDimension.DimLinePoint = new Point3d(52.157, 20.24, 73.217);
                    // The dimension uses the database's current dimension style, so its look
                    // depends on that style at run time.
                    rotatedDimension.DimensionStyle = db.Dimstyle;

                    btr.AppendEntity(rotatedDimension);
                    tr.AddNewlyCreatedDBObject(rotatedDimension, true);
                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Saves a layer state that records only layer colour and linetype. An existing state with
        /// the same name is left untouched and is not overwritten.
        /// </summary>
        public static void SaveLayerStateIfMissing9()
        {
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string layerStateName = BuildColorLinetypeName();
            if (!layerStateManager.HasLayerState(layerStateName))
            {
                // ObjectId.Null passes no viewport, so no viewport-specific layer overrides are
                // captured.
                layerStateManager.SaveLayerState(layerStateName, LayerStateMasks.Color | LayerStateMasks.LineType, ObjectId.Null);
            }
        }
        /// <summary>
        /// Uses the same registry steps as RegisterApplication but with different value names and
        /// DWORD values. Unlike RegisterApplication, it writes only while gate 31420 is enabled.
        /// </summary>
        public void RegisterApplicationVariant()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31420))
            {
                string productSubKeyName = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.UserRegistryProductRootKey;
                RegistryKey productKey = Registry.CurrentUser.OpenSubKey(productSubKeyName);

                RegistryKey acadAppKey = productKey.OpenSubKey(GetApplicationsUnicodeText(), true);
                string filePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                // Both registration methods create the subkey named RegistryKeyName, so whichever
                // runs last sets that key's values.
                RegistryKey key = acadAppKey.CreateSubKey(RegistryKeyName);
                key.SetValue(GetDescriptionValueName(), RegistryKeyName, RegistryValueKind.String);
                key.SetValue(BuildUtf32AltText(), 99, RegistryValueKind.DWord);
                key.SetValue(GetLoaderToken(), filePath, RegistryValueKind.String);
                key.SetValue(BuildEncodedTextB(), 87, RegistryValueKind.DWord);
                acadAppKey.Close();
                productKey.Close();

                Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(BuildTableInstalledMessage());
            }
        }
        /// <summary>
        /// Single-byte command text decoded with the page that GetCodePage(170) returns. It yields
        /// text only while gate 31424 is disabled.
        /// </summary>
        public static string GetCircleCommandScript()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31424))
            {
                bytes = new byte[] { 46, 95, 99, 105, 114, 99, 108, 101, 32, 50, 44, 50, 44, 48, 32, 52, 32 };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Supplies the layer name used by CreateLayerAndCircle2. If gate 31428 is enabled, the
        /// bytes stay null and decoding throws before any layer is touched.
        /// </summary>
        public static string GetCenterKey()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31428))
            {
                bytes = new byte[] { 67, 0, 101, 0, 110, 0, 116, 0, 101, 0, 114, 0 };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static void RunInitializeCommand()
        {
            RunSampleStep17();
        }
    }
    #endregion Classes
}
