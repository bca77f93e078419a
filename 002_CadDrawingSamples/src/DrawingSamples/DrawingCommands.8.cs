/*
 * Holds short drawing routines, text builders and one registry cleanup routine for an AutoCAD
 * plug-in. Each text builder fills a byte array, with part of it written inside the else branch of
 * a FeatureGate.IsEnabled test. It then decodes the array with UTF-32, UTF-7 or an encoding chosen
 * by FeatureGate.GetCodePage. Each drawing routine opens a transaction on the active document's
 * database, appends entities to model space and commits. Many one-line Run… methods only forward
 * to routines elsewhere in the class, so their effects depend on those targets.
 */
namespace DrawingSamples {
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    
    public partial class DrawingCommands {
        
        /// <summary>
        /// Builds a 24-byte array and decodes it as UTF-32, four bytes per character, so it yields
        /// six characters. Bytes 0–11 are written in the else branch taken when gate 30648 reports
        /// false. Bytes 12–23 are written after the if/else.
        /// </summary>
        public static string GetAppKeyUtf32() {
            byte[] bytes = default;
            // When this gate reports false, the else branch allocates the array and writes the
            // first three characters.
            if (FeatureFlags2.FeatureGate.IsEnabled(30648)) {
            }
            else {
                bytes = new byte [24];
                bytes[0] = 77;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 89;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 95;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
            }
            // In this UTF-32 layout each character is one low byte followed by three zero bytes,
            // so only every fourth index carries a nonzero value.
            bytes[12] = 65;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[16] = 80;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 80;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            // Encoding.UTF32 reads little-endian code units, which matches the low-byte-first
            // layout. 24 bytes divided by 4 gives 6 characters.
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        
        /// <summary>
        /// Same scheme as GetAppKeyUtf32 with 48 bytes, giving 12 UTF-32 characters. The first 24
        /// bytes (six characters) are written only when gate 30652 reports false.
        /// </summary>
        public static string GetCommandText() {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(30652)) {
            }
            else {
                bytes = new byte [48];
                bytes[0] = 46;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 95;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 122;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 111;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 111;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 109;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
            }
            // Bytes 24–47 supply the last six characters, each padded with three zero bytes.
            bytes[24] = 32;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 95;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 97;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 108;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 108;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 32;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        
        /// <summary>
        /// Forwards to AddRotatedDimension and keeps no state of its own.
        /// </summary>
        public static void RunEighthActionStep() {
            AddRotatedDimension();
        }
        
        /// <summary>
        /// Builds 12 bytes and decodes them with the encoding whose code page
        /// FeatureGate.GetCodePage(170) returns. With a single-byte code page each byte becomes one
        /// character. Bytes 0–5 are written only when gate 30656 reports false.
        /// </summary>
        public static string GetPromptCommand() {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(30656)) {
            }
            else {
                bytes = new byte [12];
                bytes[0] = 46;
                bytes[1] = 95;
                bytes[2] = 122;
                bytes[3] = 111;
                bytes[4] = 111;
                bytes[5] = 109;
            }
            // Bytes 6–11 complete the array after the gated first half.
            bytes[6] = 32;
            bytes[7] = 95;
            bytes[8] = 97;
            bytes[9] = 108;
            bytes[10] = 108;
            bytes[11] = 32;
            // Encoding.GetEncoding throws if the runtime does not know the returned code page
            // number, so the lookup must return a supported identifier.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        
        /// <summary>
        /// When gate 30660 reports false, finds the current product's root key under
        /// HKEY_CURRENT_USER and opens its applications subkey for writing. It deletes the subkey
        /// tree named RegistryKeyName if present, closes both handles, then writes a message to the
        /// active document's command line.
        /// </summary>
        public void RemoveProductRegistryKey() {
            if (FeatureFlags2.FeatureGate.IsEnabled(30660)) {
            }
            else {
                // HostApplicationServices.Current supplies the per-user product root path, so the
                // keys touched belong to the running product profile.
                string rootKeyPath = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.UserRegistryProductRootKey;
                // Opened without the writable flag because this key is only used to reach the
                // applications subkey.
                Microsoft.Win32.RegistryKey productKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(rootKeyPath);
                // The second argument true requests write access, which DeleteSubKeyTree needs on
                // this parent key.
                Microsoft.Win32.RegistryKey applicationsKey = productKey.OpenSubKey(GetApplicationsKeyName(), true);
                try
                {
                    // Checking the existing names first matters because
                    // RegistryKey.DeleteSubKeyTree(string) throws when the named subkey does not
                    // exist.
                    foreach (string subKeyName in applicationsKey.GetSubKeyNames()) {
                        // string.Compare with ignoreCase true returns 0 for names differing only
                        // in case, for example "Abc" and "ABC". Registry names are
                        // case-insensitive, so deleting by RegistryKeyName removes the matched
                        // key.
                        if (string.Compare(subKeyName, RegistryKeyName, true) == 0) {
                            applicationsKey.DeleteSubKeyTree(RegistryKeyName);
                            // Stops after the first match; at most one subkey tree is removed per
                            // call.
                            break;
                        }
                    }
                }
                finally
                {
                    // The finally block releases both handles even if enumeration or deletion
                    // throws, closing the child before its parent.
                    applicationsKey.Close();
                    productKey.Close();
                }
                // Reached only when the try block completed without an exception.
                // BuildEncodedTextG supplies the message text.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(BuildEncodedTextG());
            }
        }
        
        /// <summary>
        /// Forwards to SaveLayerStateIfMissing.
        /// </summary>
        public static void RunWelcomeStep() {
            SaveLayerStateIfMissing();
        }
        
        /// <summary>
        /// Forwards to RunLayerStateSetup.
        /// </summary>
        public static void RunLayerStateStep() {
            RunLayerStateSetup();
        }
        
        /// <summary>
        /// When gate 30664 reports false, adds two concentric circles at the origin with radii 5
        /// and 7. It then adds a copy of each, colored with index 1 and shifted 15 units along X,
        /// leaving four circles in model space.
        /// </summary>
        public static void DrawOffsetCircles() {
            if (FeatureFlags2.FeatureGate.IsEnabled(30664)) {
            }
            else {
                // Works on the active document's database, so a document must be open and active.
                Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction t = acCurDb.TransactionManager.StartTransaction()) {
                    // The block table is opened read-only just to look up model space; model space
                    // is opened for write because entities are appended to it.
                    BlockTable bt = (BlockTable)t.GetObject(acCurDb.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr = (BlockTableRecord)t.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    Circle innerCircle = new Circle();
                    // SetDatabaseDefaults applies the database's current settings (layer, color,
                    // linetype and similar) before the geometry is set.
                    innerCircle.SetDatabaseDefaults();
                    innerCircle.Center = new Point3d(0d, 0d, 0d);
                    innerCircle.Radius = 5d;
                    // AppendEntity adds the circle to model space, and AddNewlyCreatedDBObject
                    // registers it with the transaction so commit keeps it and abort discards it.
                    btr.AppendEntity(innerCircle);
                    t.AddNewlyCreatedDBObject(innerCircle, true);
                    Circle outerCircle = new Circle();
                    outerCircle.SetDatabaseDefaults();
                    outerCircle.Center = new Point3d(0d, 0d, 0d);
                    outerCircle.Radius = 7d;
                    btr.AppendEntity(outerCircle);
                    t.AddNewlyCreatedDBObject(outerCircle, true);
                    // The collection holds only the two originals, so the loop below visits
                    // exactly two entities and never the copies it appends.
                    DBObjectCollection circles = new DBObjectCollection();
                    circles.Add(innerCircle);
                    circles.Add(outerCircle);
                    foreach (Entity source in circles) {
                        // Clone returns an object not yet in the database, so each copy must be
                        // appended and registered like the originals.
                        Entity copy = source.Clone() as Entity;
                        // ACI color 1 (red) replaces the default color set by SetDatabaseDefaults
                        // on the copy only.
                        copy.ColorIndex = 1;
                        // A pure translation: the inner circle's copy is centered at (15,0,0) and
                        // keeps radius 5, and the outer copy keeps radius 7.
                        copy.TransformBy(Matrix3d.Displacement(new Vector3d(15d, 0d, 0d)));
                        btr.AppendEntity(copy);
                        t.AddNewlyCreatedDBObject(copy, true);
                    }
                    // Without Commit, disposing the transaction aborts it and none of the four
                    // circles remain.
                    t.Commit();
                }
            }
        }
        
        /// <summary>
        /// Forwards to RunSampleStep19.
        /// </summary>
        public static void RunCircleStep() {
            RunSampleStep19();
        }
        
        /// <summary>
        /// Builds 12 bytes decoded with the encoding from FeatureGate.GetCodePage(52). The bytes
        /// alternate between a value and zero, the layout of a 16-bit little-endian encoding. Bytes
        /// 0–5 are written only when gate 30668 reports false.
        /// </summary>
        public static string GetCompanyKey() {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(30668)) {
            }
            else {
                bytes = new byte [12];
                bytes[0] = 77;
                bytes[1] = 0;
                bytes[2] = 89;
                bytes[3] = 0;
                bytes[4] = 95;
                bytes[5] = 0;
            }
            bytes[6] = 65;
            bytes[7] = 0;
            bytes[8] = 80;
            bytes[9] = 0;
            bytes[10] = 80;
            bytes[11] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        
        /// <summary>
        /// Builds 32 bytes, giving eight UTF-32 characters. The first 16 bytes (four characters)
        /// are written only when gate 30672 reports false, and bytes 16–31 always follow.
        /// </summary>
        public static string GetModuleName() {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(30672)) {
            }
            else {
                bytes = new byte [32];
                bytes[0] = 97;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 99;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 97;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 100;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
            }
            bytes[16] = 46;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 108;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            bytes[24] = 105;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 110;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        
        /// <summary>
        /// Forwards to RunCheckStep, which in turn calls SaveLayerStateIfMissing4.
        /// </summary>
        public static void RunVerifyStep() {
            RunCheckStep();
        }
        
        /// <summary>
        /// Forwards to SaveLayerStateIfMissing3.
        /// </summary>
        public static void RunExportStep() {
            SaveLayerStateIfMissing3();
        }
        
        /// <summary>
        /// Instance method that forwards to InvokeSecondSample.
        /// </summary>
        public void RunRefreshStep2() {
            InvokeSecondSample();
        }
        
        /// <summary>
        /// Forwards to AddRotatedDimension2.
        /// </summary>
        public static void RunLayerStep2() {
            AddRotatedDimension2();
        }
        
        /// <summary>
        /// Has no gate: always allocates 8 bytes and decodes them with the code page from
        /// FeatureGate.GetCodePage(170), the same lookup GetPromptCommand uses.
        /// </summary>
        public static string GetStartupFileName() {
            byte[] bytes = new byte [8];
            bytes[0] = 97;
            bytes[1] = 99;
            bytes[2] = 97;
            bytes[3] = 100;
            bytes[4] = 46;
            bytes[5] = 108;
            bytes[6] = 105;
            bytes[7] = 110;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        
        /// <summary>
        /// Forwards to SaveLayerStateIfMissing4; also reached through RunVerifyStep.
        /// </summary>
        public static void RunCheckStep() {
            SaveLayerStateIfMissing4();
        }
        
        /// <summary>
        /// Forwards to RunSampleStep4.
        /// </summary>
        public static void RunPurgeStep() {
            RunSampleStep4();
        }
        
        /// <summary>
        /// Unlike most gated routines here, this one draws only when gate 30676 reports true. It
        /// builds a closed six-vertex lightweight polyline, scales it about a base point and
        /// appends it to model space.
        /// </summary>
        public static void DrawScaledPolyline4() {
            if (FeatureFlags2.FeatureGate.IsEnabled(30676)) {
                Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction t = acCurDb.TransactionManager.StartTransaction()) {
                    BlockTable bt = (BlockTable)t.GetObject(acCurDb.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr = (BlockTableRecord)t.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    // AddVertexAt takes the vertex index, the 2D point, the bulge of the following
                    // segment, and its start and end widths.
                    polyline.AddVertexAt(0, new Point2d(40.1d, 236.222d), 219.246d, 114.23d, 86.249d);
                    polyline.AddVertexAt(1, new Point2d(191.15d, 199.198d), 48.233d, 77.233d, 79.8d);
                    polyline.AddVertexAt(2, new Point2d(130.68d, 235.52d), 64.6d, 65.172d, 27.137d);
                    polyline.AddVertexAt(3, new Point2d(172.62d, 73.155d), 86.184d, 157.34d, 217.59d);
                    polyline.AddVertexAt(4, new Point2d(51.15d, 145.235d), 104.218d, 213.2d, 168.17d);
                    polyline.AddVertexAt(5, new Point2d(178.226d, 169.242d), 167.183d, 54.213d, 169.222d);
                    // Closing adds a segment from vertex 5 back to vertex 0, drawn with vertex 5's
                    // bulge and widths.
                    polyline.Closed = true;
                    // Scaling maps each point p to base + 174.48·(p − base). For the first vertex,
                    // x becomes 234.137 + 174.48·(40.1 − 234.137) ≈ −33621.44. The polyline's
                    // plane at elevation 0 moves to 147.149·(1 − 174.48) ≈ −25527.41.
                    polyline.TransformBy(Matrix3d.Scaling(174.48d, new Point3d(234.137d, 125.149d, 147.149d)));
                    btr.AppendEntity(polyline);
                    t.AddNewlyCreatedDBObject(polyline, true);
                    t.Commit();
                }
            }
        }
        
        /// <summary>
        /// Forwards to DrawRadialDimension.
        /// </summary>
        public static void RunDimensionStep() {
            DrawRadialDimension();
        }
        
        /// <summary>
        /// Writes the same byte values and uses the same code-page lookup as GetPromptCommand under
        /// its own gate 30680, so both return equal strings whenever both gates report false.
        /// </summary>
        public static string GetSpaceCommand() {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(30680)) {
            }
            else {
                bytes = new byte [12];
                bytes[0] = 46;
                bytes[1] = 95;
                bytes[2] = 122;
                bytes[3] = 111;
                bytes[4] = 111;
                bytes[5] = 109;
            }
            bytes[6] = 32;
            bytes[7] = 95;
            bytes[8] = 97;
            bytes[9] = 108;
            bytes[10] = 108;
            bytes[11] = 32;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        
        /// <summary>
        /// Forwards to RunLayerTask.
        /// </summary>
        public static void RunLabelStep() {
            RunLayerTask();
        }
        
        /// <summary>
        /// Builds 14 bytes decoded with the encoding from FeatureGate.GetCodePage(52). The gated
        /// part covers bytes 0–6, so the split falls inside a value/zero pair and byte 7 completes
        /// it.
        /// </summary>
        public static string GetProductTitle() {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(30684)) {
            }
            else {
                bytes = new byte [14];
                bytes[0] = 77;
                bytes[1] = 0;
                bytes[2] = 65;
                bytes[3] = 0;
                bytes[4] = 78;
                bytes[5] = 0;
                bytes[6] = 65;
            }
            // Bytes 7–13 are written after the if/else; byte 7 is the zero that pairs with byte 6.
            bytes[7] = 0;
            bytes[8] = 71;
            bytes[9] = 0;
            bytes[10] = 69;
            bytes[11] = 0;
            bytes[12] = 68;
            bytes[13] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        
        /// <summary>
        /// Forwards to CreateLayerAndCircle.
        /// </summary>
        public static void RunCircleArrayStep() {
            CreateLayerAndCircle();
        }
        
        /// <summary>
        /// Forwards to AddLinetypeCircle.
        /// </summary>
        public static void RunStyleStep() {
            AddLinetypeCircle();
        }
        
        /// <summary>
        /// Forwards to RunStepEight.
        /// </summary>
        public static void RunSaveStep() {
            RunStepEight();
        }
        
        /// <summary>
        /// Has no gate. In UTF-7, plain ASCII letters are direct characters that decode one byte to
        /// one character, so these 9 bytes yield 9 characters.
        /// </summary>
        public static string GetUtf7Label2() {
            byte[] bytes = new byte [9];
            bytes[0] = 76;
            bytes[1] = 79;
            bytes[2] = 65;
            bytes[3] = 68;
            bytes[4] = 67;
            bytes[5] = 84;
            bytes[6] = 82;
            bytes[7] = 76;
            bytes[8] = 83;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        
        /// <summary>
        /// Forwards to RunSecondCommandBatch.
        /// </summary>
        public static void RunLoadStep() {
            RunSecondCommandBatch();
        }
        
        /// <summary>
        /// Builds 28 bytes, giving seven UTF-32 characters. The gated part stops at byte 13, in the
        /// middle of the fourth character (bytes 12–15).
        /// </summary>
        public static string GetVersionTag() {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(30688)) {
            }
            else {
                bytes = new byte [28];
                bytes[0] = 77;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 65;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 78;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 65;
                bytes[13] = 0;
            }
            // Bytes 14 and 15 finish the zero padding of the character begun at byte 12; bytes
            // 16–27 hold the last three characters.
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[16] = 71;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 69;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            bytes[24] = 68;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        
        /// <summary>
        /// Forwards to RunThirdCommand.
        /// </summary>
        public static void RunValidateStep() {
            RunThirdCommand();
        }
        
        /// <summary>
        /// Has no gate and always decodes 6 bytes as UTF-7. Letters and digits are direct
        /// characters there, giving one character per byte.
        /// </summary>
        public static string GetShortLabel() {
            byte[] bytes = new byte [6];
            bytes[0] = 65;
            bytes[1] = 78;
            bytes[2] = 83;
            bytes[3] = 73;
            bytes[4] = 51;
            bytes[5] = 49;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        
        /// <summary>
        /// Forwards to RunInitializeCommand.
        /// </summary>
        public static void RunStartupStep() {
            RunInitializeCommand();
        }
        
        /// <summary>
        /// Forwards to AddMTextWithLeader3.
        /// </summary>
        public static void RunUpdateStep() {
            AddMTextWithLeader3();
        }
        
        /// <summary>
        /// Builds 112 bytes, giving 28 UTF-32 characters. The first 56 bytes (14 characters) are
        /// written only when gate 30696 reports false, and the other 56 bytes always follow.
        /// </summary>
        public static string GetCommandPrompt() {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(30696)) {
            }
            else {
                bytes = new byte [112];
                bytes[0] = 78;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 117;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 109;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 98;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 101;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 114;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
                bytes[24] = 32;
                bytes[25] = 0;
                bytes[26] = 0;
                bytes[27] = 0;
                bytes[28] = 111;
                bytes[29] = 0;
                bytes[30] = 0;
                bytes[31] = 0;
                bytes[32] = 102;
                bytes[33] = 0;
                bytes[34] = 0;
                bytes[35] = 0;
                bytes[36] = 32;
                bytes[37] = 0;
                bytes[38] = 0;
                bytes[39] = 0;
                bytes[40] = 111;
                bytes[41] = 0;
                bytes[42] = 0;
                bytes[43] = 0;
                bytes[44] = 98;
                bytes[45] = 0;
                bytes[46] = 0;
                bytes[47] = 0;
                bytes[48] = 106;
                bytes[49] = 0;
                bytes[50] = 0;
                bytes[51] = 0;
                bytes[52] = 101;
                bytes[53] = 0;
                bytes[54] = 0;
                bytes[55] = 0;
            }
            bytes[56] = 99;
            bytes[57] = 0;
            bytes[58] = 0;
            bytes[59] = 0;
            bytes[60] = 116;
            bytes[61] = 0;
            bytes[62] = 0;
            bytes[63] = 0;
            bytes[64] = 115;
            bytes[65] = 0;
            bytes[66] = 0;
            bytes[67] = 0;
            bytes[68] = 32;
            bytes[69] = 0;
            bytes[70] = 0;
            bytes[71] = 0;
            bytes[72] = 115;
            bytes[73] = 0;
            bytes[74] = 0;
            bytes[75] = 0;
            bytes[76] = 101;
            bytes[77] = 0;
            bytes[78] = 0;
            bytes[79] = 0;
            bytes[80] = 108;
            bytes[81] = 0;
            bytes[82] = 0;
            bytes[83] = 0;
            bytes[84] = 101;
            bytes[85] = 0;
            bytes[86] = 0;
            bytes[87] = 0;
            bytes[88] = 99;
            bytes[89] = 0;
            bytes[90] = 0;
            bytes[91] = 0;
            bytes[92] = 116;
            bytes[93] = 0;
            bytes[94] = 0;
            bytes[95] = 0;
            bytes[96] = 101;
            bytes[97] = 0;
            bytes[98] = 0;
            bytes[99] = 0;
            bytes[100] = 100;
            bytes[101] = 0;
            bytes[102] = 0;
            bytes[103] = 0;
            bytes[104] = 58;
            bytes[105] = 0;
            bytes[106] = 0;
            bytes[107] = 0;
            bytes[108] = 32;
            bytes[109] = 0;
            bytes[110] = 0;
            bytes[111] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        
        /// <summary>
        /// Forwards to RunNinthSample.
        /// </summary>
        public static void RunNinthSampleStep() {
            RunNinthSample();
        }
        
        /// <summary>
        /// Same pattern as DrawOffsetCircles, run when gate 30700 reports false. It adds two
        /// circles with separate centers and radii, then adds copies colored with index 219 and
        /// shifted by (219.65, 177.7, 12.173).
        /// </summary>
        public static void DrawCircleCopies() {
            if (FeatureFlags2.FeatureGate.IsEnabled(30700)) {
            }
            else {
                Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction t = acCurDb.TransactionManager.StartTransaction()) {
                    BlockTable bt = (BlockTable)t.GetObject(acCurDb.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr = (BlockTableRecord)t.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    Circle firstCircle = new Circle();
                    firstCircle.SetDatabaseDefaults();
                    firstCircle.Center = new Point3d(183.222d, 213.246d, 88.157d);
                    firstCircle.Radius = 227.108d;
                    btr.AppendEntity(firstCircle);
                    t.AddNewlyCreatedDBObject(firstCircle, true);
                    Circle secondCircle = new Circle();
                    secondCircle.SetDatabaseDefaults();
                    secondCircle.Center = new Point3d(80.168d, 222.231d, 65.39d);
                    secondCircle.Radius = 19.28d;
                    btr.AppendEntity(secondCircle);
                    t.AddNewlyCreatedDBObject(secondCircle, true);
                    DBObjectCollection circles = new DBObjectCollection();
                    circles.Add(firstCircle);
                    circles.Add(secondCircle);
                    // Each copy is translated: the second circle's center (80.168, 222.231, 65.39)
                    // becomes (299.818, 399.931, 77.563), and its radius stays 19.28.
                    foreach (Entity source in circles) {
                        Entity copy = source.Clone() as Entity;
                        copy.ColorIndex = 219;
                        copy.TransformBy(Matrix3d.Displacement(new Vector3d(219.65d, 177.7d, 12.173d)));
                        btr.AppendEntity(copy);
                        t.AddNewlyCreatedDBObject(copy, true);
                    }
                    t.Commit();
                }
            }
        }
        
        /// <summary>
        /// Forwards to RunThirdCadSample.
        /// </summary>
        public static void RunThirdCadSampleStep() {
            RunThirdCadSample();
        }
        
        /// <summary>
        /// Forwards to RunCommitStep.
        /// </summary>
        public static void RunHatchStep2() {
            RunCommitStep();
        }
        
        /// <summary>
        /// Forwards to RunHandlerTwo.
        /// </summary>
        public static void RunHandlerTwoStep() {
            RunHandlerTwo();
        }
        
        /// <summary>
        /// Forwards to CreateCircles.
        /// </summary>
        public static void RunUnlockStep() {
            CreateCircles();
        }
        
        /// <summary>
        /// Draws only when gate 30704 reports true. It adds two circles and one copy of each,
        /// colored with index 111 and translated, so four circles are added in all.
        /// </summary>
        public static void DrawCircleArray() {
            if (FeatureFlags2.FeatureGate.IsEnabled(30704)) {
                Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction t = acCurDb.TransactionManager.StartTransaction()) {
                    BlockTable bt = (BlockTable)t.GetObject(acCurDb.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr = (BlockTableRecord)t.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    Circle firstCircle = new Circle();
                    firstCircle.SetDatabaseDefaults();
                    firstCircle.Center = new Point3d(184.7d, 99.224d, 66.171d);
                    firstCircle.Radius = 135.218d;
                    btr.AppendEntity(firstCircle);
                    t.AddNewlyCreatedDBObject(firstCircle, true);
                    Circle secondCircle = new Circle();
                    secondCircle.SetDatabaseDefaults();
                    secondCircle.Center = new Point3d(29.172d, 50.202d, 111.78d);
                    secondCircle.Radius = 7.189d;
                    btr.AppendEntity(secondCircle);
                    t.AddNewlyCreatedDBObject(secondCircle, true);
                    DBObjectCollection circles = new DBObjectCollection();
                    circles.Add(firstCircle);
                    circles.Add(secondCircle);
                    // Translation example: the first circle's center (184.7, 99.224, 66.171) plus
                    // (127.195, 54.233, 148.139) gives (311.895, 153.457, 214.31), and its radius
                    // stays 135.218.
                    foreach (Entity source in circles) {
                        Entity copy = source.Clone() as Entity;
                        copy.ColorIndex = 111;
                        copy.TransformBy(Matrix3d.Displacement(new Vector3d(127.195d, 54.233d, 148.139d)));
                        btr.AppendEntity(copy);
                        t.AddNewlyCreatedDBObject(copy, true);
                    }
                    t.Commit();
                }
            }
        }
        
        /// <summary>
        /// Forwards to AddMTextNote2.
        /// </summary>
        public static void RunHideStep() {
            AddMTextNote2();
        }
        
        /// <summary>
        /// Forwards to RunSaveCommand.
        /// </summary>
        public static void RunPlotStep() {
            RunSaveCommand();
        }
        
        /// <summary>
        /// Forwards to InvokeFirstSample.
        /// </summary>
        public static void RunExtractStep() {
            InvokeFirstSample();
        }
    }
}
