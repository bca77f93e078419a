/*
 * Static AutoCAD helpers on the partial DrawingHelpers class. Some add entities or a layer to the
 * active document's model space, one purges and erases a layer, and the rest reshape or forward
 * points and extents, relay calls to other DrawingHelpers methods, or turn fixed byte arrays into
 * strings. Each drawing method follows the same order: get the active document's Database, start a
 * transaction, open the block table for read and model space for write, create and default the
 * entity, append it, register it with the transaction and commit. Most methods consult
 * FeatureFlags2.FeatureGate, either running only when a gate is on or stopping early when it is.
 * Several string getters are used as entity text, layer names or alert prefixes by the drawing
 * methods.
 */
namespace CadDrawingSamples {
    using Autodesk.AutoCAD.ApplicationServices.Core;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    using System;
    
    
    public static partial class DrawingHelpers {
        
        /// <summary>
        /// Returns a flat, well-ordered box built from the two corners after each has passed
        /// through NormalizePoint. The box's Z is always 0.
        /// </summary>
        public static Extents3d FlattenExtents2(Extents3d extents) {
            // Both corners are normalized before they are compared, so the min/max below works on
            // the converted coordinates, not on the raw input.
            Point3d minPoint = NormalizePoint(extents.MinPoint);
            Point3d maxPoint = NormalizePoint(extents.MaxPoint);
            // Taking the component-wise min and max keeps the result valid even when normalization
            // reverses the order of a coordinate. For example, normalized corners (5,1,3) and
            // (2,4,7) give min (2,1) and max (5,4).
            double minX = Math.Min(minPoint.X, maxPoint.X);
            double minY = Math.Min(minPoint.Y, maxPoint.Y);
            double maxX = Math.Max(minPoint.X, maxPoint.X);
            double maxY = Math.Max(minPoint.Y, maxPoint.Y);
            // Z is dropped on both corners, so any depth in the input extents is lost and the
            // result lies in the Z = 0 plane.
            return new Extents3d(new Point3d(minX, minY, 0), new Point3d(maxX, maxY, 0));
        }
        
        /// <summary>
        /// Adds one text entity to model space in its own transaction. Its string comes from
        /// GetGreetingText2.
        /// </summary>
        public static void AddTextToModelSpace3() {
            // This gate works in the opposite sense to CreateLayerAndCircle: when it is enabled,
            // the method does nothing.
            if (FeatureFlags2.FeatureGate.IsEnabled(16676)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            // The using block disposes the transaction on every path. If it is disposed without
            // reaching Commit, the new text is rolled back.
            using (Transaction transaction = database.TransactionManager.StartTransaction()) {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                // Model space must be opened ForWrite because AppendEntity changes the record. The
                // block table itself is only read, to look up the model space id.
                BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                DBText text = new DBText();
                // SetDatabaseDefaults is called first so that the position and height set next
                // override the defaults rather than being replaced by them.
                text.SetDatabaseDefaults();
                // The insertion point has a non-zero Z, so the text is placed above the XY plane.
                text.Position = new Point3d(224.136, 15.229, 86.23);
                text.Height = 142.23;
                text.TextString = GetGreetingText2();
                modelSpace.AppendEntity(text);
                // AppendEntity adds the text to model space, and AddNewlyCreatedDBObject lets the
                // transaction track it. Both are needed before Commit for the object to be kept.
                transaction.AddNewlyCreatedDBObject(text, true);
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Ensures a layer named by GetEncodedTextTen exists, then draws a circle on that layer.
        /// The layer and the circle are added in the same transaction.
        /// </summary>
        public static void CreateLayerAndCircle() {
            // Unlike AddTextToModelSpace3, this method runs its body only when the gate is
            // enabled.
            if (FeatureFlags2.FeatureGate.IsEnabled(16680)) {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction()) {
                    LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string layerName = GetEncodedTextTen();
                    // The layer is created only if it is missing, so calling the method again
                    // reuses the existing layer instead of adding a duplicate name.
                    if (layerTable.Has(layerName) == false) {
                        LayerTableRecord newLayer = new LayerTableRecord();
                        newLayer.Name = layerName;
                        Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord layerRecord = newLayer;
                        // The layer table is upgraded to write only on the path that adds a
                        // record, so the lookup alone keeps it read-only.
                        layerTable.UpgradeOpen();
                        layerTable.Add(layerRecord);
                        // The new layer record is registered with the same transaction, so it is
                        // committed or rolled back together with the circle.
                        transaction.AddNewlyCreatedDBObject(layerRecord, true);
                    }
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    // Defaults are applied before the layer is set, so the explicit layer below
                    // wins over the database's current layer.
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(136.185, 84.246, 48.78);
                    circle.Radius = 82.161;
                    // Assigning the layer by name depends on the block above having created it
                    // when it was missing.
                    circle.Layer = layerName;
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    // A single commit saves the optional new layer and the circle together.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Delegates directly to RunSampleSix.
        /// </summary>
        public static void RunPrimaryCommand() {
            RunSampleSix();
        }
        
        /// <summary>
        /// Goes through ForwardPointConvert to NormalizePoint3d, a different chain from
        /// NormalizePoint, which uses OffsetPoint3d.
        /// </summary>
        public static Point3d ResolvePoint(Point3d point) {
            return ForwardPointConvert(point);
        }
        
        /// <summary>
        /// Adds two Solid entities to model space in one transaction, only when the gate is
        /// enabled.
        /// </summary>
        public static void AddSolidsToModelSpace() {
            if (FeatureFlags2.FeatureGate.IsEnabled(16684)) {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction()) {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // A Solid takes four corner points, and the order in which they are passed
                    // affects the filled shape, not just where it lies.
                    Solid firstSolid = new Solid(new Point3d(54.84, 228.73, 215.1), new Point3d(186.251, 211.165, 117.17), new Point3d(32.178, 41.233, 16.129), new Point3d(221.84, 144.164, 143.244));
                    firstSolid.SetDatabaseDefaults();
                    modelSpace.AppendEntity(firstSolid);
                    transaction.AddNewlyCreatedDBObject(firstSolid, true);
                    Solid secondSolid = new Solid(new Point3d(120.227, 92.73, 8.142), new Point3d(28.164, 211.31, 231.203), new Point3d(167.159, 12.251, 110.4), new Point3d(162.9, 216.235, 46.208));
                    secondSolid.SetDatabaseDefaults();
                    modelSpace.AppendEntity(secondSolid);
                    transaction.AddNewlyCreatedDBObject(secondSolid, true);
                    // Both solids are committed together, so if the transaction is disposed
                    // without this call, neither one is kept.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Decodes the byte array as UTF-8.
        /// </summary>
        public static string GetUtf8Message() {
            byte[] bytes = default;
            // The array is filled only when the gate is disabled. When the gate is enabled, bytes
            // stays at its default value when it is decoded.
            if (!FeatureFlags2.FeatureGate.IsEnabled(16688)) {
                bytes = new byte[] {
                        78,
                        117,
                        109,
                        98,
                        101,
                        114,
                        32,
                        111,
                        102,
                        32,
                        111,
                        98,
                        106,
                        101,
                        99,
                        116,
                        115,
                        32,
                        115,
                        101,
                        108,
                        101,
                        99,
                        116,
                        101,
                        100,
                        58,
                        32};
            }
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        
        /// <summary>
        /// Decodes the byte array as UTF-32 through UTF32Encoding.UTF32, which reads four bytes per
        /// character in little-endian order.
        /// </summary>
        public static string GetUtf32Label5() {
            byte[] bytes = default;
            // The array is filled only when the gate is off, so the gate's state decides the input
            // to GetString.
            if (!FeatureFlags2.FeatureGate.IsEnabled(16692)) {
                bytes = new byte[] {
                        67,
                        0,
                        0,
                        0,
                        73,
                        0,
                        0,
                        0,
                        82,
                        0,
                        0,
                        0,
                        67,
                        0,
                        0,
                        0,
                        76,
                        0,
                        0,
                        0,
                        69,
                        0,
                        0,
                        0};
            }
            // The array's length is a multiple of four, matching the four-byte units that UTF-32
            // decoding expects.
            return System.Text.UTF32Encoding.UTF32.GetString(bytes);
        }
        
        /// <summary>
        /// Extents3d is a struct and is passed by value, and the method returns nothing, so the
        /// caller's extents variable does not see any change made by ApplyExtentsPadding.
        /// </summary>
        public static void ApplyExtentsMargin(Extents3d extents, double value) {
            ApplyExtentsPadding(extents, value);
        }
        
        /// <summary>
        /// Calls pass in order RunSequenceStart, then RunSequenceRelay, then AddAlignedDimension5.
        /// </summary>
        public static void RunSequenceStart() {
            RunSequenceRelay();
        }
        
        /// <summary>
        /// Erases the layer named by GetHeaderText, but only after the database reports that
        /// nothing references it.
        /// </summary>
        public static void PurgeAndEraseLayer() {
            // The whole body runs only when the gate is enabled. A missing layer makes the method
            // do nothing.
            if (FeatureFlags2.FeatureGate.IsEnabled(16696)) {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction()) {
                    LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                    // The same helper supplies the name for both the existence check and the
                    // lookup, so they refer to the same layer.
                    string layerName = GetHeaderText();
                    if (layerTable.Has(layerName)) {
                        ObjectIdCollection layerIds = new ObjectIdCollection();
                        layerIds.Add(layerTable[layerName]);
                        // Database.Purge removes from the collection every id that is still
                        // referenced. After the call, the collection holds the layer id only if
                        // the layer is unused.
                        database.Purge(layerIds);
                        // An empty collection means the layer is in use, so it is left in place
                        // and the transaction is disposed without a commit.
                        if (layerIds.Count > 0) {
                            LayerTableRecord layer = transaction.GetObject(layerIds[0], OpenMode.ForWrite) as LayerTableRecord;
                            // Commit is inside the try, so if Erase throws, the commit is skipped
                            // and disposing the transaction rolls back the erase.
                            try {
                                layer.Erase(true);
                                transaction.Commit();
                            }
                            catch (System.Exception ex) {
                                // The failure is shown to the user with the text from
                                // GetErrorPrefixUnicode in front of the exception message, and is
                                // not rethrown.
                                Application.ShowAlertDialog(GetErrorPrefixUnicode() + ex.Message);
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Passes both points unchanged to DrawXlinePair.
        /// </summary>
        public static void ProcessPointPair(Point3d first, Point3d second) {
            DrawXlinePair(first, second);
        }
        
        /// <summary>
        /// This is the middle link of the RunSequenceStart chain, and it ends by adding the aligned
        /// dimension.
        /// </summary>
        public static void RunSequenceRelay() {
            AddAlignedDimension5();
        }
        
        /// <summary>
        /// Decodes four bytes using the code page returned by FeatureGate.GetCodePage(170).
        /// UnicodeEncoding.GetEncoding is the static Encoding.GetEncoding, so the code page alone
        /// picks the decoder.
        /// </summary>
        public static string DecodeShortName() {
            byte[] bytes = new byte[] {
                    76,
                    101,
                    102,
                    116};
            // Unknown or unsupported code page numbers make Encoding.GetEncoding throw instead of
            // returning a string.
            return System.Text.UnicodeEncoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        
        /// <summary>
        /// Decodes the bytes with the code page from FeatureGate.GetCodePage(52). The array places
        /// a zero after each non-zero byte.
        /// </summary>
        public static string DecodeUnicodeTag() {
            byte[] bytes = new byte[] {
                    60,
                    0,
                    111,
                    0,
                    114,
                    0};
            // The same GetCodePage(52) call is used by GetPickfirstCountMessage and
            // GetErrorPrefixUnicode, so all three decode with the same encoding.
            return System.Text.UnicodeEncoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        
        /// <summary>
        /// The start point, end point and value are passed on unchanged to AddRectanglePolyline3.
        /// </summary>
        public static void ProcessPoint2dPair(Point2d start, Point2d end, double value) {
            AddRectanglePolyline3(start, end, value);
        }
        
        /// <summary>
        /// Forwards to RunQuaternaryRoutine3, which in turn calls RunLabelDemo.
        /// </summary>
        public static void RunTertiaryRoutine3() {
            RunQuaternaryRoutine3();
        }
        
        /// <summary>
        /// Unlike most getters here, the array is always filled, so the UTF-8 decode does not
        /// depend on any gate.
        /// </summary>
        public static string GetErrorHeaderUtf8() {
            byte[] bytes = new byte[] {
                    69,
                    114,
                    114,
                    111,
                    114,
                    58,
                    10};
            return System.Text.UTF8Encoding.UTF8.GetString(bytes);
        }
        
        /// <summary>
        /// Decodes a zero-interleaved byte array with the code page from
        /// FeatureGate.GetCodePage(52). The array is filled only when the gate is off.
        /// </summary>
        public static string GetPickfirstCountMessage() {
            byte[] bytes = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16700)) {
                bytes = new byte[] {
                        78,
                        0,
                        117,
                        0,
                        109,
                        0,
                        98,
                        0,
                        101,
                        0,
                        114,
                        0,
                        32,
                        0,
                        111,
                        0,
                        102,
                        0,
                        32,
                        0,
                        111,
                        0,
                        98,
                        0,
                        106,
                        0,
                        101,
                        0,
                        99,
                        0,
                        116,
                        0,
                        115,
                        0,
                        32,
                        0,
                        105,
                        0,
                        110,
                        0,
                        32,
                        0,
                        80,
                        0,
                        105,
                        0,
                        99,
                        0,
                        107,
                        0,
                        102,
                        0,
                        105,
                        0,
                        114,
                        0,
                        115,
                        0,
                        116,
                        0,
                        32,
                        0,
                        115,
                        0,
                        101,
                        0,
                        108,
                        0,
                        101,
                        0,
                        99,
                        0,
                        116,
                        0,
                        105,
                        0,
                        111,
                        0,
                        110,
                        0,
                        58,
                        0,
                        32,
                        0,
                        49,
                        0,
                        56,
                        0,
                        49,
                        0};
            }
            // The decoded length depends on how that code page groups bytes, because the array
            // carries a zero after each meaningful byte.
            return System.Text.UnicodeEncoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        
        /// <summary>
        /// Adds an aligned dimension whose text is overridden. It returns early when the gate is
        /// enabled, and it is the end of the RunSequenceStart chain.
        /// </summary>
        public static void AddAlignedDimension5() {
            if (FeatureFlags2.FeatureGate.IsEnabled(16704)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction()) {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                AlignedDimension dimension = new AlignedDimension();
                dimension.SetDatabaseDefaults();
                // The two extension-line points are the points being measured. The dimension is
                // aligned with the line between them.
                dimension.XLine1Point = new Point3d(160.199, 103.1, 255.95);
                dimension.XLine2Point = new Point3d(36.19, 248.137, 27.198);
                // DimLinePoint sets how far from the measured points the dimension line is drawn.
                dimension.DimLinePoint = new Point3d(134.12, 165.182, 66.82);
                // The style is set from the database's current dimension style, the same one
                // SetDatabaseDefaults would use, so the explicit assignment keeps that link
                // visible.
                dimension.DimensionStyle = database.Dimstyle;
                // Setting DimensionText replaces the measured value with the string from
                // GetEncodedNameD, so the shown text does not follow the geometry.
                dimension.DimensionText = GetEncodedNameD();
                modelSpace.AppendEntity(dimension);
                transaction.AddNewlyCreatedDBObject(dimension, true);
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// FlattenExtents2 uses this for both corners. It relies entirely on OffsetPoint3d.
        /// </summary>
        public static Point3d NormalizePoint(Point3d point) {
            return OffsetPoint3d(point);
        }
        
        /// <summary>
        /// Always decodes the same five bytes with Encoding.UTF7, with no gate involved.
        /// </summary>
        public static string GetUtf7Token2() {
            byte[] bytes = new byte[] {
                    77,
                    84,
                    69,
                    88,
                    84};
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        
        /// <summary>
        /// The array matches the one in GetUtf8Message, but here it is decoded with the code page
        /// from GetCodePage(170), so the result depends on that page.
        /// </summary>
        public static string GetEncodedStatusText() {
            byte[] bytes = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16708)) {
                bytes = new byte[] {
                        78,
                        117,
                        109,
                        98,
                        101,
                        114,
                        32,
                        111,
                        102,
                        32,
                        111,
                        98,
                        106,
                        101,
                        99,
                        116,
                        115,
                        32,
                        115,
                        101,
                        108,
                        101,
                        99,
                        116,
                        101,
                        100,
                        58,
                        32};
            }
            // The code page comes from the gate at call time, so the same bytes can decode
            // differently if GetCodePage returns another value.
            return System.Text.UnicodeEncoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        
        /// <summary>
        /// Supplies the prefix that PurgeAndEraseLayer puts before the exception message in its
        /// alert.
        /// </summary>
        public static string GetErrorPrefixUnicode() {
            byte[] bytes = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16712)) {
                bytes = new byte[] {
                        69,
                        0,
                        114,
                        0,
                        114,
                        0,
                        111,
                        0,
                        114,
                        0,
                        58,
                        0,
                        10,
                        0};
            }
            // The array is filled only when the gate is off, and it is read with the same
            // GetCodePage(52) encoding as GetPickfirstCountMessage.
            return System.Text.UnicodeEncoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        
        /// <summary>
        /// Decodes the byte array as UTF-8. The array is filled only when the gate is disabled.
        /// </summary>
        public static string GetStartupFileUtf8() {
            byte[] bytes = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16716)) {
                bytes = new byte[] {
                        84,
                        101,
                        109,
                        112,
                        108,
                        97,
                        116,
                        101,
                        92,
                        97,
                        99,
                        97,
                        100,
                        46,
                        100,
                        119,
                        116};
            }
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        
        /// <summary>
        /// The middle step between ResolvePoint and NormalizePoint3d. It adds no logic of its own.
        /// </summary>
        public static Point3d ForwardPointConvert(Point3d point) {
            return NormalizePoint3d(point);
        }
        
        /// <summary>
        /// Decodes a fixed array with Encoding.UTF7, with no gate.
        /// </summary>
        public static string GetRightToken() {
            byte[] bytes = new byte[] {
                    82,
                    105,
                    103,
                    104,
                    116};
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        
        /// <summary>
        /// Decodes four-byte units with UTF32Encoding.UTF32. The array is filled only when the gate
        /// is off.
        /// </summary>
        public static string GetUtf32Message2() {
            byte[] bytes = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16720)) {
                bytes = new byte[] {
                        78,
                        0,
                        0,
                        0,
                        117,
                        0,
                        0,
                        0,
                        109,
                        0,
                        0,
                        0,
                        98,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        114,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0,
                        102,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0,
                        98,
                        0,
                        0,
                        0,
                        106,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        99,
                        0,
                        0,
                        0,
                        116,
                        0,
                        0,
                        0,
                        115,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        115,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        108,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        99,
                        0,
                        0,
                        0,
                        116,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        100,
                        0,
                        0,
                        0,
                        58,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        49,
                        0,
                        0,
                        0,
                        49,
                        0,
                        0,
                        0,
                        55,
                        0,
                        0,
                        0};
            }
            return System.Text.UTF32Encoding.UTF32.GetString(bytes);
        }
        
        /// <summary>
        /// Delegates directly to RunTextCommand2.
        /// </summary>
        public static void RunSequenceStep() {
            RunTextCommand2();
        }
        
        /// <summary>
        /// Decodes with Encoding.UTF7 when the gate is off.
        /// </summary>
        public static string GetUtf7Status() {
            byte[] bytes = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16724)) {
                bytes = new byte[] {
                        78,
                        117,
                        109,
                        98,
                        101,
                        114,
                        32,
                        111,
                        102,
                        32,
                        111,
                        98,
                        106,
                        101,
                        99,
                        116,
                        115,
                        32,
                        115,
                        101,
                        108,
                        101,
                        99,
                        116,
                        101,
                        100,
                        58,
                        32,
                        50,
                        48,
                        49};
            }
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        
        /// <summary>
        /// The last link of the RunTertiaryRoutine3 chain, which calls RunLabelDemo.
        /// </summary>
        public static void RunQuaternaryRoutine3() {
            RunLabelDemo();
        }
        
        /// <summary>
        /// Adds a small circle to model space, built at one centre and then moved by a displacement
        /// matrix. It returns early when the gate is enabled.
        /// </summary>
        public static void AddDisplacedCircle() {
            if (FeatureFlags2.FeatureGate.IsEnabled(16728)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction()) {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();
                // This is the centre before the move. The final centre is set by the transform
                // below.
                circle.Center = new Point3d(2, 2, 0);
                circle.Radius = 0.5;
                // The vector from the origin to (2,0,0) is (2,0,0), so the circle moves two units
                // along X.
                Vector3d displacement = (new Point3d(0, 0, 0)).GetVectorTo(new Point3d(2, 0, 0));
                // Worked example: centre (2,2,0) plus (2,0,0) gives (4,2,0). A pure displacement
                // leaves the radius at 0.5.
                circle.TransformBy(Matrix3d.Displacement(displacement));
                modelSpace.AppendEntity(circle);
                transaction.AddNewlyCreatedDBObject(circle, true);
                transaction.Commit();
            }
        }
        
        /// <summary>
        /// Passes a copy of the extents and the value to ProcessExtents. Nothing is returned to the
        /// caller.
        /// </summary>
        public static void ApplyExtentsScale(Extents3d extents, double value) {
            ProcessExtents(extents, value);
        }
        
        /// <summary>
        /// Delegates directly to RunSeventhStep.
        /// </summary>
        public static void RunExtentsTask() {
            RunSeventhStep();
        }
        
        /// <summary>
        /// Delegates directly to RunThirteenthStage.
        /// </summary>
        public static void RunFinalizer() {
            RunThirteenthStage();
        }
        
        /// <summary>
        /// The name does not match the callee: the points and value go to AddRectanglePolyline3.
        /// </summary>
        public static void ProcessArcPoints(Point2d start, Point2d end, double value) {
            // Does the same as ProcessPoint2dPair, so both methods reach AddRectanglePolyline3
            // with identical arguments.
            AddRectanglePolyline3(start, end, value);
        }
    }
}
