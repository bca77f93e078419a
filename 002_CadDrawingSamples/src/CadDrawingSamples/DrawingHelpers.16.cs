/*
 * Static AutoCAD helpers that draw into model space, run filtered selections or purge a layer in
 * the active document, plus builders that turn byte arrays into the strings those helpers use.
 * Each drawing and selection method first asks FeatureFlags2.FeatureGate.IsEnabled about a numeric
 * id. Some run their body only when the id is enabled; others return at once when it is, so check
 * the sense per method before changing a gate. The drawing methods open the block table for read
 * and model space for write, add new entities to both model space and the transaction, and commit
 * at the end. Text comes from the builders, which decode with UTF-8, UTF-7, UTF-32 or an encoding
 * chosen by FeatureGate.GetCodePage. The remaining members forward to other helpers with their
 * arguments unchanged.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using System;
using System.Text;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadDrawingSamples {
    public static partial class DrawingHelpers {
        /// <summary>
        /// Adds three single-line texts, one per label, each with a colored point at that text's
        /// alignment point. It then sets a system variable and commits all of this in one
        /// transaction.
        /// </summary>
        public static void DrawTextAndPoints() {
            // The body runs only when id 16840 is enabled; otherwise nothing is drawn and no
            // system variable is changed.
            if(FeatureFlags2.FeatureGate.IsEnabled(16840)) {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using(Transaction transaction = database.TransactionManager.StartTransaction()) {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space must be opened ForWrite because AppendEntity changes it; opening
                    // it ForRead would make the append fail.
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The label order fixes both the stacking order and which horizontal mode each
                    // label gets, because both arrays are read with the same modeIndex.
                    string[] strs_1 = new string[] {
                        GetAlphaLabel(),
                        BuildTextUtf8A(),
                        GetRightLabel()
                    };
                    // Cast to TextHorizontalMode, 0, 1 and 2 are TextLeft, TextCenter and
                    // TextRight. This array needs at least as many entries as strs_1, or
                    // ints_1[modeIndex] throws on the extra label.
                    int[] ints_1 = new int[] {
                        0,
                        1,
                        2
                    };
                    // Starting insertion and alignment points for the first label only; both are
                    // replaced at the end of each pass.
                    Point3d position = new Point3d(237.51, 212.115, 62.91);
                    Point3d alignmentPoint = new Point3d(211.58, 222.247, 10.68);
                    int modeIndex = 0;
                    foreach(string text in strs_1) {
                        DBText dbText = new DBText();
                        // Defaults from the active database are applied first, so the Position,
                        // Height, text and mode set afterwards are the values kept.
                        dbText.SetDatabaseDefaults();
                        dbText.Position = position;
                        dbText.Height = 113.11;
                        dbText.TextString = text;
                        // The horizontal mode comes from the lookup array, indexed by modeIndex.
                        // modeIndex starts at 0 and goes up by one per label.
                        dbText.HorizontalMode = (TextHorizontalMode) ints_1[modeIndex];
                        // Only non-left modes use AlignmentPoint, so it is set for center and
                        // right text. Left text stays anchored at Position, and the first label's
                        // alignment point is used only by its marker point.
                        if(dbText.HorizontalMode > TextHorizontalMode.TextLeft)
                            dbText.AlignmentPoint = alignmentPoint;
                        // AppendEntity puts the text in model space, and AddNewlyCreatedDBObject
                        // lets the transaction manage it. Both calls are needed before Commit.
                        modelSpace.AppendEntity(dbText);
                        transaction.AddNewlyCreatedDBObject(dbText, true);
                        // A marker point is placed at alignmentPoint on every pass, including the
                        // left-aligned first label. It shows where alignment would anchor, not
                        // where that text sits.
                        DBPoint point = new DBPoint(alignmentPoint);
                        point.SetDatabaseDefaults();
                        // ColorIndex 152 is an AutoCAD Color Index value that overrides the color
                        // set by SetDatabaseDefaults.
                        point.ColorIndex = 152;
                        modelSpace.AppendEntity(point);
                        transaction.AddNewlyCreatedDBObject(point, true);
                        // Each pass adds 193.165 to Y, keeps X and forces Z to 203.25. From Y
                        // 212.115 the second label lands at Y 405.28 and the third at Y 598.445,
                        // both at Z 203.25.
                        position = new Point3d(position.X, position.Y + 193.165, 203.25);
                        // From the second label on, the alignment point equals the new insertion
                        // point, so center and right text anchor on the same spot their marker
                        // shows.
                        alignmentPoint = position;
                        modeIndex++;
                    }
                    // The variable name comes from GetPdModeName, and it is set to 117 before the
                    // commit. This call goes through Application rather than the transaction, so
                    // aborting the transaction does not undo it.
                    Application.SetSystemVariable(GetPdModeName(), 117);
                    // Without Commit, disposing the transaction at the end of the using block
                    // would discard the texts and points.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Prompts the user for a selection restricted by a three-entry filter, then shows an alert
        /// with the number of objects picked. Another alert is shown if the prompt does not end
        /// with OK.
        /// </summary>
        public static void CountBlockSelection() {
            // Runs only when id 16844 is enabled.
            if(FeatureFlags2.FeatureGate.IsEnabled(16844)) {
                Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
                // Group code 0 filters on entity type name, -4 carries a relational operator, and
                // 40 is the real-valued group that operator is tested against.
                TypedValue[] typedValues_1 = new TypedValue[3];
                typedValues_1[0] = new TypedValue(0, GetCircleTagUtf32());
                // A -4 operator applies to the entry that follows it. Changing the order of these
                // entries changes what is compared.
                typedValues_1[1] = new TypedValue(-4, GetGreaterEqualSymbol());
                // Entities pass only if their group 40 value meets the operator's test against 5.
                typedValues_1[2] = new TypedValue(40, 5);
                SelectionFilter filter = new SelectionFilter(typedValues_1);
                // GetSelection lets the user pick interactively, and only objects matching the
                // filter are kept.
                PromptSelectionResult selectionResult = editor.GetSelection(filter);
                // Count text is shown only on OK. Cancel, an empty pick or an error falls through
                // to the other alert.
                if(selectionResult.Status == PromptStatus.OK) {
                    SelectionSet selectionSet = selectionResult.Value;
                    Application.ShowAlertDialog(GetCountPrefixText() + selectionSet.Count.ToString());
                    return;
                }
                // Reached on any status other than OK, such as when the user presses Escape.
                Application.ShowAlertDialog(BuildTextUtf32C());
            }
        }

        /// <summary>
        /// Same flow as CountBlockSelection but with a reversed gate: it returns at once when id
        /// 16848 is enabled. Its type name and operator also come from different builders.
        /// </summary>
        public static void CountFilteredEntities() {
            if(FeatureFlags2.FeatureGate.IsEnabled(16848))
                return;
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] typedValues_2 = new TypedValue[3];
            // The entity type name is taken from GetLayerLabel, and the operator for the group 40
            // test from BuildTextEncodedB.
            typedValues_2[0] = new TypedValue(0, GetLayerLabel());
            typedValues_2[1] = new TypedValue(-4, BuildTextEncodedB());
            typedValues_2[2] = new TypedValue(40, 5);
            SelectionFilter filter = new SelectionFilter(typedValues_2);
            PromptSelectionResult selectionResult = editor.GetSelection(filter);
            // On OK the count is shown after the same prefix CountBlockSelection uses. Any other
            // status shows the same fallback text.
            if(selectionResult.Status == PromptStatus.OK) {
                SelectionSet selectionSet = selectionResult.Value;
                Application.ShowAlertDialog(GetCountPrefixText() + selectionSet.Count.ToString());
                return;
            }
            Application.ShowAlertDialog(BuildTextUtf32C());
        }

        /// <summary>
        /// Adds one construction line through basePoint whose direction uses the X and Y offsets to
        /// throughPoint. Runs only when id 16852 is enabled.
        /// </summary>
        public static void AddXline(Point3d basePoint, Point3d throughPoint) {
            if(FeatureFlags2.FeatureGate.IsEnabled(16852)) {
                Document document = Application.DocumentManager.MdiActiveDocument;
                Database database = document.Database;
                using(Transaction transaction = database.TransactionManager.StartTransaction()) {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Xline xline = new Xline();
                    xline.BasePoint = basePoint;
                    // The Z component is a fixed 230 rather than the Z offset between the points.
                    // For example, base (0,0,0) and through (3,4,9) give the direction (3,4,230).
                    // Equal X and Y in both points leave a straight vertical (0,0,230).
                    xline.UnitDir = new Vector3d(throughPoint.X - basePoint.X 
                        ,throughPoint.Y - basePoint.Y,230);
                    // Here defaults come after the geometry is set. They supply layer, color and
                    // similar properties, not BasePoint or UnitDir.
                    xline.SetDatabaseDefaults();
                    modelSpace.AppendEntity(xline);
                    transaction.AddNewlyCreatedDBObject(xline, true);
                    // Committing keeps the new line; otherwise disposal would roll it back.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Adds a circle of radius 2.94 and moves it by a fixed vector before adding it to model
        /// space. Runs only when id 16856 is enabled.
        /// </summary>
        public static void AddDisplacedCircle3() {
            if(FeatureFlags2.FeatureGate.IsEnabled(16856)) {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using(Transaction transaction = database.TransactionManager.StartTransaction()) {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(205.81, 209.137, 145.88);
                    circle.Radius = 2.94;
                    // GetVectorTo returns target minus source: (173.159-181.9, 228.9-192.113,
                    // 219.146-49.183) = (-8.741, 36.787, 169.963).
                    Vector3d displacement = new Point3d(181.9, 192.113, 49.183).GetVectorTo(new Point3d(173.159, 228.9, 219.146));
                    // The displacement moves the center from (205.81, 209.137, 145.88) to
                    // (197.069, 245.924, 315.843) and leaves the radius unchanged. The move
                    // happens before the circle is added to the database.
                    circle.TransformBy(Matrix3d.Displacement(displacement));
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Passes the extents to ForwardExtents, which calls FlattenExtents2, so the result is
        /// whatever FlattenExtents2 returns.
        /// </summary>
        public static Extents3d GetExtentsCopy(Extents3d extents) {
            return ForwardExtents(extents);
        }

        /// <summary>
        /// Adds one multiline text note to model space. The gate is reversed here: it returns when
        /// id 16860 is enabled.
        /// </summary>
        public static void AddMTextNote() {
            if(FeatureFlags2.FeatureGate.IsEnabled(16860))
                return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using(Transaction transaction = database.TransactionManager.StartTransaction()) {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                MText mText = new MText();
                mText.SetDatabaseDefaults();
                mText.Location = new Point3d(218.31, 179.184, 218.228);
                // Width is the wrapping width of the note: lines longer than 200.33 drawing units
                // wrap.
                mText.Width = 200.33;
                // Contents are taken as MText content, so any formatting codes in the builder's
                // string are read as formatting.
                mText.Contents = GetEncodedTextTwelve();
                modelSpace.AppendEntity(mText);
                transaction.AddNewlyCreatedDBObject(mText, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// 清理当前文档中不需要的部分
        /// </summary>
        public static void PurgeLayer() {
            // Looks up one layer by the name from GetAbcText and erases it only if Database.Purge
            // reports it can be purged. Runs only when id 16864 is enabled.
            if(FeatureFlags2.FeatureGate.IsEnabled(16864)) {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using(Transaction transaction = database.TransactionManager.StartTransaction()) {
                    LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                    // A missing layer name means Has returns false, and the method ends without
                    // changing anything.
                    string layerName = GetAbcText();
                    if(layerTable.Has(layerName)) {
                        ObjectIdCollection layerIds = new ObjectIdCollection();
                        layerIds.Add(layerTable[layerName]);
                        // Purge removes from the collection every id that is still referenced. An
                        // empty collection afterwards means the layer is in use and must be left
                        // alone.
                        database.Purge(layerIds);
                        // A count of zero skips the erase and the commit. Disposing the
                        // transaction then leaves the drawing as it was.
                        if(layerIds.Count > 0) {
                            LayerTableRecord layer = transaction.GetObject(layerIds[0], OpenMode.ForWrite) as LayerTableRecord;
                            try {
                                // The record is reopened ForWrite because Erase changes it. Commit
                                // is inside the try, so a failed erase never reaches it.
                                layer.Erase(true);
                                transaction.Commit();
                            } catch(Exception ex) {
                                // On failure the alert shows the prefix and the exception message.
                                // The uncommitted transaction is then discarded by the using
                                // block.
                                Application.ShowAlertDialog(GetErrorPrefix2() + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Despite the name, the circle does not stay at its set center: it is moved before it is
        /// added. Runs only when id 16868 is enabled.
        /// </summary>
        public static void AddCircleAtCenter() {
            if(FeatureFlags2.FeatureGate.IsEnabled(16868)) {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using(Transaction transaction = database.TransactionManager.StartTransaction()) {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(226.192, 118.81, 90.208);
                    circle.Radius = 41.95;
                    // The displacement is (209.48-43.4, 210.68-29.1, 52.36-214.72) = (166.08,
                    // 181.58, -162.36). This moves the center from (226.192, 118.81, 90.208) to
                    // (392.272, 300.39, -72.152) with radius 41.95.
                    Vector3d displacement = new Point3d(43.4, 29.1, 214.72).GetVectorTo(new Point3d(209.48, 210.68, 52.36));
                    circle.TransformBy(Matrix3d.Displacement(displacement));
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Calls RunTwelfthPass with no arguments and no gate of its own.
        /// </summary>
        public static void RunTextSetup() {
            RunTwelfthPass();
        }

        /// <summary>
        /// Builds a three-character string from six bytes. Each character byte is followed by a
        /// zero byte, the layout of a little-endian 16-bit encoding.
        /// </summary>
        public static string BuildSuffixText() {
            byte[] bytes = new byte[6];
            //o
            bytes[0] = 0x6f;
            //\0
            bytes[1] = 0x00;
            //r
            bytes[2] = 0x72;
            //\0
            bytes[3] = 0x00;
            //>
            bytes[4] = 0x3e;
            //\0
            bytes[5] = 0x00;
            // Decoding uses the encoding whose code page FeatureGate.GetCodePage(52) returns. The
            // resulting text depends on that mapping matching the byte layout.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Assembles 34 bytes, 17 character-and-zero pairs, and decodes them with the same code
        /// page lookup as BuildSuffixText.
        /// </summary>
        public static string BuildPathText() {
            byte[] bytes = null;
            if(!FeatureFlags2.FeatureGate.IsEnabled(16872)) {
                // The branch runs when id 16872 is not enabled. It allocates the array and fills
                // indices 0 to 16, and the statements after it fill 17 to 33.
                bytes = new byte[34];
                //T
                bytes[0] = 0x54;
                //\0
                bytes[1] = 0x00;
                //e
                bytes[2] = 0x65;
                //\0
                bytes[3] = 0x00;
                //m
                bytes[4] = 0x6d;
                //\0
                bytes[5] = 0x00;
                //p
                bytes[6] = 0x70;
                //\0
                bytes[7] = 0x00;
                //l
                bytes[8] = 0x6c;
                //\0
                bytes[9] = 0x00;
                //a
                bytes[10] = 0x61;
                //\0
                bytes[11] = 0x00;
                //t
                bytes[12] = 0x74;
                //\0
                bytes[13] = 0x00;
                //e
                bytes[14] = 0x65;
                //\0
                bytes[15] = 0x00;
                //\
                bytes[16] = 0x5c;
            }
            //\0
            bytes[17] = 0x00;
            //a
            bytes[18] = 0x61;
            //\0
            bytes[19] = 0x00;
            //c
            bytes[20] = 0x63;
            //\0
            bytes[21] = 0x00;
            //a
            bytes[22] = 0x61;
            //\0
            bytes[23] = 0x00;
            //d
            bytes[24] = 0x64;
            //\0
            bytes[25] = 0x00;
            //.
            bytes[26] = 0x2e;
            //\0
            bytes[27] = 0x00;
            //d
            bytes[28] = 0x64;
            //\0
            bytes[29] = 0x00;
            //w
            bytes[30] = 0x77;
            //\0
            bytes[31] = 0x00;
            //t
            bytes[32] = 0x74;
            //\0
            bytes[33] = 0x00;
            // Decoding must match the two-bytes-per-character layout, so changing the code page id
            // also means changing the byte pattern.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Calls RunSolidsDemo with no arguments and no gate of its own.
        /// </summary>
        public static void RunSetupStepA() {
            RunSolidsDemo();
        }

        /// <summary>
        /// 生成有向线条
        /// </summary>
        public static void AddXlineBetween(Point3d basePoint, Point3d throughPoint) {
            // Same construction line as AddXline but with a reversed gate, running only when id
            // 16876 is not enabled. Here the fixed Z component of the direction is 132.
            if(!FeatureFlags2.FeatureGate.IsEnabled(16876)) {
                Document document = Application.DocumentManager.MdiActiveDocument;
                Database database = document.Database;
                using(Transaction transaction = database.TransactionManager.StartTransaction()) {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Xline xline = new Xline();
                    xline.BasePoint = basePoint;
                    // Base (1,1,0) and through (4,5,7) give the direction (3,4,132); the Z values
                    // of both points are ignored.
                    xline.UnitDir = new Vector3d(throughPoint.X - basePoint.X, throughPoint.Y - basePoint.Y, 132);
                    xline.SetDatabaseDefaults();
                    modelSpace.AppendEntity(xline);
                    transaction.AddNewlyCreatedDBObject(xline, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Calls ExecuteCircleCopy with no arguments and no gate of its own.
        /// </summary>
        public static void RunSetupStepB() {
            ExecuteCircleCopy();
        }

        /// <summary>
        /// Builds a 44-character string from 176 bytes, four bytes per character with the
        /// character's value in the first byte of each group and zeros after it.
        /// </summary>
        public static string GetNoticeText() {
            byte[] bytes = null;
            if(!FeatureFlags2.FeatureGate.IsEnabled(16880)) {
                // The branch runs when id 16880 is not enabled and fills the first 88 bytes, 22
                // characters. The remaining 22 characters come after it.
                bytes = new byte[176];
                //N
                bytes[0] = 78;
                //\0
                bytes[1] = 0;
                //\0
                bytes[2] = 0;
                //\0
                bytes[3] = 0;
                //u
                bytes[4] = 117;
                //\0
                bytes[5] = 0;
                //\0
                bytes[6] = 0;
                //\0
                bytes[7] = 0;
                //m
                bytes[8] = 109;
                //\0
                bytes[9] = 0;
                //\0
                bytes[10] = 0;
                //\0
                bytes[11] = 0;
                //b
                bytes[12] = 98;
                //\0
                bytes[13] = 0;
                //\0
                bytes[14] = 0;
                //\0
                bytes[15] = 0;
                //e
                bytes[16] = 101;
                //\0
                bytes[17] = 0;
                //\0
                bytes[18] = 0;
                //\0
                bytes[19] = 0;
                //r
                bytes[20] = 114;
                //\0
                bytes[21] = 0;
                //\0
                bytes[22] = 0;
                //\0
                bytes[23] = 0;
                //sp
                bytes[24] = 32;
                //\0
                bytes[25] = 0;
                //\0
                bytes[26] = 0;
                //\0
                bytes[27] = 0;
                //o
                bytes[28] = 111;
                //\0
                bytes[29] = 0;
                //\0
                bytes[30] = 0;
                //\0
                bytes[31] = 0;
                //f
                bytes[32] = 102;
                //\0
                bytes[33] = 0;
                //\0
                bytes[34] = 0;
                //\0
                bytes[35] = 0;
                //sp
                bytes[36] = 32;
                //\0
                bytes[37] = 0;
                //\0
                bytes[38] = 0;
                //\0
                bytes[39] = 0;
                //o
                bytes[40] = 111;
                //\0
                bytes[41] = 0;
                //\0
                bytes[42] = 0;
                //\0
                bytes[43] = 0;
                //b
                bytes[44] = 98;
                //\0
                bytes[45] = 0;
                //\0
                bytes[46] = 0;
                //\0
                bytes[47] = 0;
                //j
                bytes[48] = 106;
                //\0
                bytes[49] = 0;
                //\0
                bytes[50] = 0;
                //\0
                bytes[51] = 0;
                //e
                bytes[52] = 101;
                //\0
                bytes[53] = 0;
                //\0
                bytes[54] = 0;
                //\0
                bytes[55] = 0;
                //c
                bytes[56] = 99;
                //\0
                bytes[57] = 0;
                //\0
                bytes[58] = 0;
                //\0
                bytes[59] = 0;
                //t
                bytes[60] = 116;
                //\0
                bytes[61] = 0;
                //\0
                bytes[62] = 0;
                //\0
                bytes[63] = 0;
                //s
                bytes[64] = 115;
                //\0
                bytes[65] = 0;
                //\0
                bytes[66] = 0;
                //\0
                bytes[67] = 0;
                //sp
                bytes[68] = 32;
                //\0
                bytes[69] = 0;
                //\0
                bytes[70] = 0;
                //\0
                bytes[71] = 0;
                //i
                bytes[72] = 105;
                //\0
                bytes[73] = 0;
                //\0
                bytes[74] = 0;
                //\0
                bytes[75] = 0;
                //n
                bytes[76] = 110;
                //\0
                bytes[77] = 0;
                //\0
                bytes[78] = 0;
                //\0
                bytes[79] = 0;
                //sp
                bytes[80] = 32;
                //\0
                bytes[81] = 0;
                //\0
                bytes[82] = 0;
                //\0
                bytes[83] = 0;
                //P
                bytes[84] = 80;
                //\0
                bytes[85] = 0;
                //\0
                bytes[86] = 0;
                //\0
                bytes[87] = 0;
            }
            //i
            bytes[88] = 105;
            //\0
            bytes[89] = 0;
            //\0
            bytes[90] = 0;
            //\0
            bytes[91] = 0;
            //c
            bytes[92] = 99;
            //\0
            bytes[93] = 0;
            //\0
            bytes[94] = 0;
            //\0
            bytes[95] = 0;
            //k
            bytes[96] = 107;
            //\0
            bytes[97] = 0;
            //\0
            bytes[98] = 0;
            //\0
            bytes[99] = 0;
            //f
            bytes[100] = 102;
            //\0
            bytes[101] = 0;
            //\0
            bytes[102] = 0;
            //\0
            bytes[103] = 0;
            //i
            bytes[104] = 105;
            //\0
            bytes[105] = 0;
            //\0
            bytes[106] = 0;
            //\0
            bytes[107] = 0;
            //r
            bytes[108] = 114;
            //\0
            bytes[109] = 0;
            //\0
            bytes[110] = 0;
            //\0
            bytes[111] = 0;
            //s
            bytes[112] = 115;
            //\0
            bytes[113] = 0;
            //\0
            bytes[114] = 0;
            //\0
            bytes[115] = 0;
            //t
            bytes[116] = 116;
            //\0
            bytes[117] = 0;
            //\0
            bytes[118] = 0;
            //\0
            bytes[119] = 0;
            //sp
            bytes[120] = 32;
            //\0
            bytes[121] = 0;
            //\0
            bytes[122] = 0;
            //\0
            bytes[123] = 0;
            //s
            bytes[124] = 115;
            //\0
            bytes[125] = 0;
            //\0
            bytes[126] = 0;
            //\0
            bytes[127] = 0;
            //e
            bytes[128] = 101;
            //\0
            bytes[129] = 0;
            //\0
            bytes[130] = 0;
            //\0
            bytes[131] = 0;
            //l
            bytes[132] = 108;
            //\0
            bytes[133] = 0;
            //\0
            bytes[134] = 0;
            //\0
            bytes[135] = 0;
            //e
            bytes[136] = 101;
            //\0
            bytes[137] = 0;
            //\0
            bytes[138] = 0;
            //\0
            bytes[139] = 0;
            //c
            bytes[140] = 99;
            //\0
            bytes[141] = 0;
            //\0
            bytes[142] = 0;
            //\0
            bytes[143] = 0;
            //t
            bytes[144] = 116;
            //\0
            bytes[145] = 0;
            //\0
            bytes[146] = 0;
            //\0
            bytes[147] = 0;
            //i
            bytes[148] = 105;
            //\0
            bytes[149] = 0;
            //\0
            bytes[150] = 0;
            //\0
            bytes[151] = 0;
            //o
            bytes[152] = 111;
            //\0
            bytes[153] = 0;
            //\0
            bytes[154] = 0;
            //\0
            bytes[155] = 0;
            //n
            bytes[156] = 110;
            //\0
            bytes[157] = 0;
            //\0
            bytes[158] = 0;
            //\0
            bytes[159] = 0;
            //:
            bytes[160] = 58;
            //\0
            bytes[161] = 0;
            //\0
            bytes[162] = 0;
            //\0
            bytes[163] = 0;
            //sp
            bytes[164] = 32;
            //\0
            bytes[165] = 0;
            //\0
            bytes[166] = 0;
            //\0
            bytes[167] = 0;
            //4
            bytes[168] = 52;
            //\0
            bytes[169] = 0;
            //\0
            bytes[170] = 0;
            //\0
            bytes[171] = 0;
            //0
            bytes[172] = 48;
            //\0
            bytes[173] = 0;
            //\0
            bytes[174] = 0;
            //\0
            bytes[175] = 0;
            // Encoding.UTF32 is little-endian, which matches the value-first, zeros-after layout
            // of each four-byte group.
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Returns the first label drawn by DrawTextAndPoints: four characters stored as
        /// character-and-zero byte pairs.
        /// </summary>
        public static string GetAlphaLabel() {
            byte[] bytes = new byte[8];
            //L
            bytes[0] = 76;
            //\0
            bytes[1] = 0x0;
            //e
            bytes[2] = 101;
            //\0
            bytes[3] = 0;
            //f
            bytes[4] = 102;
            //\0
            bytes[5] = 0;
            //t
            bytes[6] = 116;
            //\0
            bytes[7] = 0;
            // Uses the code page from GetCodePage(52), as the other two-byte-per-character
            // builders do.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Calls SelectEntitiesByFilter with no arguments and no gate of its own.
        /// </summary>
        public static void RunSetupStepC() {
            SelectEntitiesByFilter();
        }

        /// <summary>
        /// Calls RunSixthStage with no arguments and no gate of its own.
        /// </summary>
        public static void RunSetupStepD() {
            RunSixthStage();
        }

        /// <summary>
        /// 获取一个标识符
        /// </summary>
        /// <returns></returns>
        public static string GetPdModeName() {
            // Six single-byte characters; DrawTextAndPoints passes the result to
            // Application.SetSystemVariable as the variable name.
            byte[] bytes = new byte[6];
            //P
            bytes[0] = 80;
            //D
            bytes[1] = 68;
            //M
            bytes[2] = 77;
            //O
            bytes[3] = 79;
            //D
            bytes[4] = 68;
            //E
            bytes[5] = 69;
            // All six byte values are below 128, so UTF-8 gives one character per byte.
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Calls AddTextRowsAndPoints with no arguments and no gate of its own.
        /// </summary>
        public static void RunSetupStepE() {
            AddTextRowsAndPoints();
        }

        /// <summary>
        /// Three single-byte characters, decoded with the encoding for GetCodePage(170) rather than
        /// the id 52 used by the two-byte builders.
        /// </summary>
        public static string GetOpenBracketText() {
            byte[] bytes = new byte[3];
            //<
            bytes[0] = 60;
            //o
            bytes[1] = 111;
            //r
            bytes[2] = 114;
            // Single-byte values below 128 decode to the same characters in ASCII-compatible code
            // pages.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Calls CountFilteredEntities, so the reversed gate on id 16848 still decides whether
        /// anything happens.
        /// </summary>
        public static void RunSetupStepF() {
            CountFilteredEntities();
        }

        /// <summary>
        /// Builds a 29-character string with one byte per character, decoded as UTF-8.
        /// </summary>
        public static string GetObjectsSelectedText() {
            byte[] bytes = null;
            // The branch runs when id 16884 is not enabled and fills indices 0 to 14; indices 15
            // to 28 are written after it.
            if(!FeatureFlags2.FeatureGate.IsEnabled(16884)) {
                bytes = new byte[29];
                //N
                bytes[0] = 78;
                //u
                bytes[1] = 117;
                //m
                bytes[2] = 109;
                //b
                bytes[3] = 98;
                //e
                bytes[4] = 101;
                //r
                bytes[5] = 114;
                //sp
                bytes[6] = 32;
                //o
                bytes[7] = 111;
                //f
                bytes[8] = 102;
                //sp
                bytes[9] = 32;
                //o
                bytes[10] = 111;
                //b
                bytes[11] = 98;
                //j
                bytes[12] = 106;
                //e
                bytes[13] = 101;
                //c
                bytes[14] = 99;
            }
            //t
            bytes[15] = 116;
            //s
            bytes[16] = 115;
            //sp
            bytes[17] = 32;
            //s
            bytes[18] = 115;
            //e
            bytes[19] = 101;
            //l
            bytes[20] = 108;
            //e
            bytes[21] = 101;
            //c
            bytes[22] = 99;
            //t
            bytes[23] = 116;
            //e
            bytes[24] = 101;
            //d
            bytes[25] = 100;
            //:
            bytes[26] = 58;
            //sp
            bytes[27] = 32;
            //0
            bytes[28] = 48;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Lifts a 2D point to 3D with Z fixed at 163, maps it through ToWorldPoint and keeps only
        /// X and Y of the result. Any Z from the mapping is discarded.
        /// </summary>
        public static Point2d FlattenPoint(Point2d point) {
            Point3d mappedPoint = ToWorldPoint(new Point3d(point.X, point.Y, 163));
            return new Point2d(mappedPoint.X, mappedPoint.Y);
        }

        /// <summary>
        /// Calls CloneCirclesToNewDocument with no arguments and no gate of its own.
        /// </summary>
        public static void RunSetupStepG() {
            CloneCirclesToNewDocument();
        }

        /// <summary>
        /// Calls FlattenExtents2 directly, so it returns the same as ForwardExtents for the same
        /// input.
        /// </summary>
        public static Extents3d CloneExtents(Extents3d extents) {
            return FlattenExtents2(extents);
        }

        /// <summary>
        /// Calls RunAllDemos with no arguments and no gate of its own.
        /// </summary>
        public static void RunSetupStepH() {
            RunAllDemos();
        }

        /// <summary>
        /// Four single-byte characters decoded as UTF-8, one character per byte since every value
        /// is below 128.
        /// </summary>
        public static string GetShortLabel() {
            byte[] bytes = new byte[4];
            //L
            bytes[0] = 76;
            //e
            bytes[1] = 101;
            //f
            bytes[2] = 102;
            //t
            bytes[3] = 116;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// A single call to FlattenExtents2; GetExtentsCopy reaches that call through this method.
        /// </summary>
        public static Extents3d ForwardExtents(Extents3d extents) {
            return FlattenExtents2(extents);
        }

        /// <summary>
        /// 获取一个标识符
        /// </summary>
        /// <returns></returns>
        public static string GetSevenBitText() {
            // Six bytes, each a plain letter or digit.
            byte[] bytes = new byte[6];
            //A
            bytes[0] = 65;
            //N
            bytes[1] = 78;
            //S
            bytes[2] = 83;
            //I
            bytes[3] = 73;
            //3
            bytes[4] = 51;
            //1
            bytes[5] = 49;
            // UTF-7 decodes plain letters and digits as themselves, so this gives one character
            // per byte, the same as ASCII would.
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// the value is <>
        /// </summary>
        /// <returns></returns>
        public static string GetSampleNoteText() {
            byte[] bytes = null;
            // Builds 15 characters from 30 bytes in character-and-zero pairs. The branch runs when
            // id 16888 is not enabled and fills indices 0 to 14.
            if(!FeatureFlags2.FeatureGate.IsEnabled(16888)) {
                bytes = new byte[30];
                //T
                bytes[0] = 84;
                //\0
                bytes[1] = 0;
                //h
                bytes[2] = 104;
                //\0
                bytes[3] = 0;
                //e
                bytes[4] = 101;
                //\0
                bytes[5] = 0;
                //sp
                bytes[6] = 32;
                //\0
                bytes[7] = 0;
                //v
                bytes[8] = 118;
                //\0
                bytes[9] = 0;
                //a
                bytes[10] = 97;
                //\0
                bytes[11] = 0;
                //l
                bytes[12] = 108;
                //\0
                bytes[13] = 0;
                //u
                bytes[14] = 117;
            }
            //\0
            bytes[15] = 0;
            //e
            bytes[16] = 101;
            //\0
            bytes[17] = 0;
            //sp
            bytes[18] = 32;
            //\0
            bytes[19] = 0;
            //i
            bytes[20] = 105;
            //\0
            bytes[21] = 0;
            //s
            bytes[22] = 115;
            //\0
            bytes[23] = 0;
            //sp
            bytes[24] = 32;
            //\0
            bytes[25] = 0;
            //<
            bytes[26] = 60;
            //\0
            bytes[27] = 0;
            //>
            bytes[28] = 62;
            //\0
            bytes[29] = 0;
            // Decoded with the code page from GetCodePage(52), which must match the
            // two-bytes-per-character layout.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Calls CountFilteredSelection2 with no arguments and no gate of its own.
        /// </summary>
        public static void RunSetupStepI() {
            CountFilteredSelection2();
        }

        /// <summary>
        /// Returns ToWorldPoint's result unchanged, keeping Z, unlike FlattenPoint, which replaces
        /// Z with 163 and drops it.
        /// </summary>
        public static Point3d MapPoint(Point3d point) {
            return ToWorldPoint(point);
        }

        /// <summary>
        /// Passes the point to DrawPointMarkerAt and returns nothing.
        /// </summary>
        public static void MarkPoint(Point3d point) {
            DrawPointMarkerAt(point);
            return;
        }
    }
}
