/*
 * Adds annotation entities to the model space of the active AutoCAD drawing, builds short strings
 * from fixed byte arrays through several text encodings, writes mapped values into an XML settings
 * document and saves it, and reports the area of a closed outline picked by the user. Many methods
 * first ask FeatureGate whether a numbered switch is on. Some act only when it is on, others only
 * when it is off. Each method that adds entities opens its own transaction on the active
 * document's database, appends to model space and commits, so no call order is needed between
 * them. Several methods do nothing but forward to other members of the same partial class.
 */
using System;
using System.Text;
using System.Xml;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using FeatureFlags2;

namespace CadDrawingTools3 {
    public static partial class DrawingHelpers {
        #region Methods

        #region 方法A

        /// <summary>
        /// 特征框
        /// </summary>
        public static void AddFeatureControlFrame6() {
            // The whole body runs only while gate 6868 is on; otherwise the call returns without
            // touching the drawing.
            if (FeatureGate.IsEnabled(6868)) {
                // MdiActiveDocument is the document that has focus, so the frame goes into that
                // drawing's database and not into any other open one.
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                // All database work happens inside this transaction. If the block is left before
                // Commit, for example because a lookup throws, disposing the transaction discards
                // the new entity.
                using (Transaction transaction = database.TransactionManager.StartTransaction()) {
                    // The block table is opened only for reading, because it is used just to find
                    // the model space record. That record is opened for writing so the entity can
                    // be appended.
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    FeatureControlFrame frame = new FeatureControlFrame();
                    // SetDatabaseDefaults gives the frame the database's current layer, color and
                    // similar defaults before its own text and location are set.
                    frame.SetDatabaseDefaults();
                    // The frame text comes from GetCodePageTemplate in this partial class, and the
                    // location is a fixed point in world coordinates.
                    frame.Text = GetCodePageTemplate();
                    frame.Location = new Point3d(190.168, 170.4, 96.136);
                    // AppendEntity places the frame in model space, and AddNewlyCreatedDBObject
                    // then registers it with the transaction. Both calls are needed, in this
                    // order, for the commit to keep it.
                    record.AppendEntity(frame);
                    transaction.AddNewlyCreatedDBObject(frame, true);
                    transaction.Commit();
                }
            }
        }
        #endregion

        #region 方法B

        /// <summary>
        /// Fills a fixed ten-byte array and decodes it with the encoding that
        /// FeatureGate.GetCodePage(52) names. GetCodePage returns a string, since it is also used
        /// as prompt text further down, so GetEncoding resolves the encoding by name. No gate is
        /// checked.
        /// </summary>
        public static string DecodeLabelA() {
            Byte[] bytes = new Byte[10];
            bytes[0] = 82;
            bytes[1] = 0;
            bytes[2] = 105;
            bytes[3] = 0;
            bytes[4] = 103;
            bytes[5] = 0;
            bytes[6] = 104;
            bytes[7] = 0;
            bytes[8] = 116;
            bytes[9] = 0;
            // GetEncoding throws ArgumentException if the returned name is not an encoding the
            // runtime knows.
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        #endregion

        #region 方法C

        /// <summary>
        /// Copies a value from SettingsMap into every element directly under the root of
        /// ConfigDocument, then writes the whole document to ConfigPath. Setting InnerText replaces
        /// all of an element's children with one text node, so any nested elements under a direct
        /// child are dropped.
        /// </summary>
        public static void ApplyXmlValuesAndSave() {
            // ChildNodes is a live list of the root's direct children. The loop only replaces
            // their contents and never adds or removes a child of the root, so the iteration stays
            // valid.
            XmlNodeList nodes = ConfigDocument.DocumentElement.ChildNodes;
            foreach (XmlNode n in nodes) {
                // Text, comment and whitespace nodes are skipped. Only elements get a value,
                // looked up by their qualified name, including any prefix.
                if (n.NodeType == XmlNodeType.Element) {
                    n.InnerText = SettingsMap[n.Name];
                }
            }
            // Nothing reaches disk until this Save, so if an earlier lookup throws, the file is
            // left as it was.
            ConfigDocument.Save(ConfigPath);
        }
        #endregion

        #region 方法D

        /// <summary>
        /// Builds an 18-byte array and decodes it as UTF-8. The branch for gate 6872 off is where
        /// the array is created and its first nine bytes are written. The writes from index 9
        /// onward rely on that branch having run, because with the gate on, bytes is still null
        /// when they execute.
        /// </summary>
        public static string DecodeUtf8NameA() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6872)) {
                bytes = new Byte[18];
                bytes[0] = 73;
                bytes[1] = 115;
                bytes[2] = 67;
                bytes[3] = 101;
                bytes[4] = 108;
                bytes[5] = 108;
                bytes[6] = 66;
                bytes[7] = 111;
                bytes[8] = 114;
            }
            bytes[9] = 100;
            bytes[10] = 101;
            bytes[11] = 114;
            bytes[12] = 65;
            bytes[13] = 114;
            bytes[14] = 111;
            bytes[15] = 117;
            bytes[16] = 110;
            bytes[17] = 100;
            // Every value written is below 128, so each byte decodes to one character and the
            // result is 18 characters long.
            return Encoding.UTF8.GetString(bytes);
        }
        #endregion

        #region 方法E

        /// <summary>
        /// Builds a 14-byte array in two runs and decodes it with UTF-7. Indices 0 to 6 are written
        /// inside the gate 6876 branch that also creates the array, and indices 7 to 13 after it.
        /// </summary>
        public static string DecodeUtf7NameA() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6876)) {
                bytes = new Byte[14];
                bytes[0] = 82;
                bytes[1] = 97;
                bytes[2] = 110;
                bytes[3] = 103;
                bytes[4] = 101;
                bytes[5] = 84;
                bytes[6] = 101;
            }
            bytes[7] = 120;
            bytes[8] = 116;
            bytes[9] = 83;
            bytes[10] = 116;
            bytes[11] = 121;
            bytes[12] = 108;
            bytes[13] = 101;
            return Encoding.UTF7.GetString(bytes);
        }
        #endregion

        #region 方法F

        /// <summary>
        /// Builds a 36-byte array in which every odd index holds zero, then decodes it with the
        /// encoding named by GetCodePage(52). Indices 0 to 17 are filled only when gate 6880 is off
        /// and the array exists; indices 18 to 35 are filled afterwards.
        /// </summary>
        public static string DecodeUnicodeLabelA() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6880)) {
                bytes = new Byte[36];
                bytes[0] = 76;
                bytes[1] = 0;
                bytes[2] = 105;
                bytes[3] = 0;
                bytes[4] = 110;
                bytes[5] = 0;
                bytes[6] = 101;
                bytes[7] = 0;
                bytes[8] = 83;
                bytes[9] = 0;
                bytes[10] = 108;
                bytes[11] = 0;
                bytes[12] = 97;
                bytes[13] = 0;
                bytes[14] = 110;
                bytes[15] = 0;
                bytes[16] = 116;
                bytes[17] = 0;
            }
            bytes[18] = 84;
            bytes[19] = 0;
            bytes[20] = 111;
            bytes[21] = 0;
            bytes[22] = 108;
            bytes[23] = 0;
            bytes[24] = 101;
            bytes[25] = 0;
            bytes[26] = 114;
            bytes[27] = 0;
            bytes[28] = 97;
            bytes[29] = 0;
            bytes[30] = 110;
            bytes[31] = 0;
            bytes[32] = 99;
            bytes[33] = 0;
            bytes[34] = 101;
            bytes[35] = 0;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        #endregion

        #region 方法G

        /// <summary>
        /// Runs AddTwoCirclesWithCopies and then ShowGreeting, in that order; neither call is gated
        /// here.
        /// </summary>
        public static void RunStartupTasks() {
            AddTwoCirclesWithCopies();
            ShowGreeting();
        }
        #endregion

        #region 方法H

        /// <summary>
        /// Adds a three-vertex leader with an arrowhead to model space. Unlike
        /// AddFeatureControlFrame6, it acts only when gate 6884 is off.
        /// </summary>
        public static void AddLeaderEntity2() {
            if (!FeatureGate.IsEnabled(6884)) {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction()) {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Leader leader = new Leader();
                    leader.SetDatabaseDefaults();
                    // Vertices are joined in the order they are appended, so the arrowhead sits at
                    // the first point and the leader ends at the third.
                    leader.AppendVertex(new Point3d(171.159, 120.242, 85.237));
                    leader.AppendVertex(new Point3d(166.211, 72.24, 16.152));
                    leader.AppendVertex(new Point3d(62.79, 77.133, 37.11));
                    leader.HasArrowHead = true;
                    record.AppendEntity(leader);
                    transaction.AddNewlyCreatedDBObject(leader, true);
                    transaction.Commit();
                }
            }
        }
        #endregion

        #region 方法I

        /// <summary>
        /// Delegates directly to RunSeventhStage, with no gate and no arguments.
        /// </summary>
        public static void InvokeDeferredSetup() {
            RunSeventhStage();
        }
        #endregion

        #region 方法J

        /// <summary>
        /// The eight-byte array is created and filled unconditionally. Unlike most decoders here,
        /// this one has no gate and always has an array to decode as UTF-8.
        /// </summary>
        public static String DecodeUtf8KeyA() {
            Byte[] bytes;
            bytes = new Byte[8];
            bytes[0] = 73;
            bytes[1] = 115;
            bytes[2] = 82;
            bytes[3] = 101;
            bytes[4] = 112;
            bytes[5] = 111;
            bytes[6] = 114;
            bytes[7] = 116;
            return Encoding.UTF8.GetString(bytes);
        }
        #endregion

        #region 方法K

        /// <summary>
        /// When gate 6888 is on, adds a multiline text and a leader in one transaction and links
        /// the leader to the text as its annotation. Both objects are therefore committed together
        /// or not at all.
        /// </summary>
        public static void AddAnnotatedLeader() {
            if (FeatureGate.IsEnabled(6888)) {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction()) {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    MText mText = new MText();
                    mText.SetDatabaseDefaults();
                    // Contents come from GetUnicodeMessageA. Width 138.6 sets the wrapping width
                    // of the text box, so longer lines wrap onto new ones.
                    mText.Contents = GetUnicodeMessageA();
                    mText.Location = new Point3d(62.18, 115.189, 15.27);
                    mText.Width = 138.6;
                    // The text is appended and registered before the leader is built, so it
                    // already has a valid ObjectId when the leader refers to it.
                    record.AppendEntity(mText);
                    transaction.AddNewlyCreatedDBObject(mText, true);
                    Leader leader = new Leader();
                    leader.SetDatabaseDefaults();
                    leader.AppendVertex(new Point3d(143.192, 44.255, 117.64));
                    leader.AppendVertex(new Point3d(155.4, 78.76, 194.206));
                    leader.AppendVertex(new Point3d(112.147, 89.236, 72.17));
                    leader.HasArrowHead = true;
                    record.AppendEntity(leader);
                    transaction.AddNewlyCreatedDBObject(leader, true);
                    // Annotation is set only after the leader itself is in the database, so both
                    // objects are database-resident when the link is made.
                    leader.Annotation = mText.ObjectId;
                    // EvaluateLeader recomputes the leader's geometry against its new annotation.
                    // Commit comes after it, so the recomputed shape is what gets saved.
                    leader.EvaluateLeader();
                    transaction.Commit();
                }
            }
        }
        #endregion

        #region 方法L

        /// <summary>
        /// Builds a 46-byte array and decodes it with the encoding named by GetCodePage(52). The
        /// gate 6892 branch creates the array and fills indices 0 to 22, and indices 23 to 45 are
        /// filled afterwards. The split index is odd, unlike in DecodeUnicodeLabelA, but every
        /// index is written before decoding, so the split does not change the result.
        /// </summary>
        public static string DecodeUnicodeLabelB() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6892)) {
                bytes = new Byte[46];
                bytes[0] = 84;
                bytes[1] = 0;
                bytes[2] = 101;
                bytes[3] = 0;
                bytes[4] = 120;
                bytes[5] = 0;
                bytes[6] = 116;
                bytes[7] = 0;
                bytes[8] = 82;
                bytes[9] = 0;
                bytes[10] = 101;
                bytes[11] = 0;
                bytes[12] = 108;
                bytes[13] = 0;
                bytes[14] = 97;
                bytes[15] = 0;
                bytes[16] = 116;
                bytes[17] = 0;
                bytes[18] = 105;
                bytes[19] = 0;
                bytes[20] = 111;
                bytes[21] = 0;
                bytes[22] = 110;
            }
            bytes[23] = 0;
            bytes[24] = 67;
            bytes[25] = 0;
            bytes[26] = 111;
            bytes[27] = 0;
            bytes[28] = 108;
            bytes[29] = 0;
            bytes[30] = 117;
            bytes[31] = 0;
            bytes[32] = 109;
            bytes[33] = 0;
            bytes[34] = 110;
            bytes[35] = 0;
            bytes[36] = 87;
            bytes[37] = 0;
            bytes[38] = 105;
            bytes[39] = 0;
            bytes[40] = 100;
            bytes[41] = 0;
            bytes[42] = 116;
            bytes[43] = 0;
            bytes[44] = 104;
            bytes[45] = 0;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        #endregion

        #region 方法M

        #endregion

        #region 方法N

        /// <summary>
        /// Builds a 12-byte UTF-8 source in two runs of six. The first run is written inside the
        /// gate 6900 branch that creates the array.
        /// </summary>
        public static string DecodeUtf8LabelB() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6900)) {
                bytes = new Byte[12];
                bytes[0] = 82;
                bytes[1] = 111;
                bytes[2] = 119;
                bytes[3] = 67;
                bytes[4] = 111;
                bytes[5] = 110;
            }
            bytes[6] = 110;
            bytes[7] = 101;
            bytes[8] = 99;
            bytes[9] = 116;
            bytes[10] = 111;
            bytes[11] = 114;
            return Encoding.UTF8.GetString(bytes);
        }
        #endregion

        #region 方法O

        /// <summary>
        /// Has the same shape as DecodeUtf8LabelB, with 16 bytes split eight and eight under gate
        /// 6904. DecodeSheetLabelA writes the identical sixteen values but decodes them through a
        /// different encoding lookup.
        /// </summary>
        public static string DecodeUtf8LabelC() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6904)) {
                bytes = new Byte[16];
                bytes[0] = 73;
                bytes[1] = 103;
                bytes[2] = 110;
                bytes[3] = 111;
                bytes[4] = 114;
                bytes[5] = 101;
                bytes[6] = 83;
                bytes[7] = 104;
            }
            bytes[8] = 111;
            bytes[9] = 114;
            bytes[10] = 116;
            bytes[11] = 76;
            bytes[12] = 105;
            bytes[13] = 110;
            bytes[14] = 101;
            bytes[15] = 115;
            return Encoding.UTF8.GetString(bytes);
        }
        #endregion

        #region 方法P

        /// <summary>
        /// Passes both strings unchanged, and in the same order, to ForwardPair2.
        /// </summary>
        public static void ForwardKeyValueA(String a, String b) {
            ForwardPair2(a, b);
        }
        #endregion

        #region 方法Q

        /// <summary>
        /// When gate 6908 is on, asks the user for five points and shows the area of the closed
        /// outline through them. Each prompt after the first shows a rubber-band line from the
        /// previous pick. The polyline only serves the calculation: it is never added to the
        /// drawing and is disposed at the end of the using block.
        /// </summary>
        public static void DrawPolylineFromPicks() {
            if (FeatureGate.IsEnabled(6908)) {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Point2dCollection points = new Point2dCollection();
                // The same options object is reused for all five prompts; only its message, base
                // point and base-point flag change between calls.
                PromptPointOptions pto = new PromptPointOptions(FeatureGate.GetCodePage(302));
                PromptPointResult pr = doc.Editor.GetPoint(pto);
                // The first point is stored before its status is checked. If the user cancels, the
                // method ends without using it.
                points.Add(new Point2d(pr.Value.X, pr.Value.Y));
                // Cancel is the only status tested, both here and inside the loop.
                if (pr.Status != PromptStatus.Cancel) {
                    // Four more picks follow, with i running from 1 to 4, each with its own prompt
                    // text from GetCodePage. That gives five points in total, which the five
                    // AddVertexAt calls below expect.
                    for (Int32 i = 1; i <= 4; i++) {
                        switch (i) {
                        case 1:
                            pto.Message = FeatureGate.GetCodePage(350);
                            break;
                        case 2:
                            pto.Message = FeatureGate.GetCodePage(400);
                            break;
                        case 3:
                            pto.Message = FeatureGate.GetCodePage(448);
                            break;
                        case 4:
                            pto.Message = FeatureGate.GetCodePage(498);
                            break;
                        }
                        pto.UseBasePoint = true;
                        // BasePoint is set to the point just picked, so the drag line runs from
                        // the last accepted point. pr still holds that pick here because it is
                        // reassigned only on the next line.
                        pto.BasePoint = pr.Value;
                        pr = doc.Editor.GetPoint(pto);
                        points.Add(new Point2d(pr.Value.X, pr.Value.Y));
                        // A cancel at any later prompt returns before the polyline is built, so no
                        // dialog is shown.
                        if (pr.Status == PromptStatus.Cancel) {
                            return;
                        }
                    }
                    using (Polyline pl = new Polyline()) {
                        // Each vertex has bulge 0 and start and end width 0, so every side is a
                        // straight line. Only X and Y of each pick are used; Z is dropped.
                        pl.AddVertexAt(0, points[0], 0.0, 0.0, 0.0);
                        pl.AddVertexAt(1, points[1], 0.0, 0.0, 0.0);
                        pl.AddVertexAt(2, points[2], 0.0, 0.0, 0.0);
                        pl.AddVertexAt(3, points[3], 0.0, 0.0, 0.0);
                        pl.AddVertexAt(4, points[4], 0.0, 0.0, 0.0);
                        // Closing adds the side from the fifth point back to the first. For
                        // example, picks (0,0), (4,0), (4,3), (2,5), (0,3) form a 4 by 3 rectangle
                        // of area 12 plus a triangle of base 4 and height 2, so the dialog shows
                        // 16 after the prefix.
                        pl.Closed = true;
                        // The message is GetErrorPrefix followed by the area, formatted by
                        // double.ToString with the current culture.
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetErrorPrefix() + pl.Area.ToString());
                    }
                }
            }
        }
        #endregion

        #region 方法R

        /// <summary>
        /// Decodes a fixed two-byte array whose second byte is zero, using the encoding named by
        /// GetCodePage(52); no gate is checked.
        /// </summary>
        public static String DecodeNullTerminatedA() {
            Byte[] bytes;
            bytes = new Byte[2];
            bytes[0] = 110;
            bytes[1] = 0;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        #endregion

        #region 方法S

        /// <summary>
        /// Writes the same sixteen values as DecodeUtf8LabelC, gated on 6912, but decodes them with
        /// the encoding named by GetCodePage(170). Its result differs from that method's wherever
        /// that encoding reads these bytes differently from UTF-8.
        /// </summary>
        public static String DecodeSheetLabelA() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6912)) {
                bytes = new Byte[16];
                bytes[0] = 73;
                bytes[1] = 103;
                bytes[2] = 110;
                bytes[3] = 111;
                bytes[4] = 114;
                bytes[5] = 101;
                bytes[6] = 83;
                bytes[7] = 104;
            }
            bytes[8] = 111;
            bytes[9] = 114;
            bytes[10] = 116;
            bytes[11] = 76;
            bytes[12] = 105;
            bytes[13] = 110;
            bytes[14] = 101;
            bytes[15] = 115;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        #endregion

        #region 方法T

        /// <summary>
        /// The body is identical to ApplyXmlValuesAndSave. Running it after that method with an
        /// unchanged SettingsMap writes the same values and saves the same file again.
        /// </summary>
        public static void ApplyXmlValuesAndSaveAgain() {
            XmlNodeList nodes = ConfigDocument.DocumentElement.ChildNodes;
            foreach (XmlNode n in nodes) {
                if (n.NodeType == XmlNodeType.Element) {
                    n.InnerText = SettingsMap[n.Name];
                }
            }
            ConfigDocument.Save(ConfigPath);
        }
        #endregion

        #region 方法U

        /// <summary>
        /// Builds a 20-byte array and decodes it with UTF-7. Indices 0 to 9 are written inside the
        /// gate 6916 branch that creates the array, and indices 10 to 19 after it.
        /// </summary>
        public static String DecodeUtf7SpacingA() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6916)) {
                bytes = new Byte[20];
                bytes[0] = 82;
                bytes[1] = 111;
                bytes[2] = 119;
                bytes[3] = 115;
                bytes[4] = 83;
                bytes[5] = 112;
                bytes[6] = 97;
                bytes[7] = 99;
                bytes[8] = 105;
                bytes[9] = 110;
            }
            bytes[10] = 103;
            bytes[11] = 84;
            bytes[12] = 111;
            bytes[13] = 108;
            bytes[14] = 101;
            bytes[15] = 114;
            bytes[16] = 97;
            bytes[17] = 110;
            bytes[18] = 99;
            bytes[19] = 101;
            return Encoding.UTF7.GetString(bytes);
        }
        #endregion

        #region 方法V

        /// <summary>
        ///  引线
        /// </summary>
        public static void AddLeaderEntityB() {
            // Acts only when gate 6920 is on and follows the same transaction steps as
            // AddLeaderEntity2, with different vertices. RunSetupStepA and RunSetupStepC both call
            // it, so each of their calls adds another leader.
            if (FeatureGate.IsEnabled(6920)) {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction()) {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Leader leader = new Leader();
                    leader.SetDatabaseDefaults();
                    leader.AppendVertex(new Point3d(88.21, 77.17, 230.226));
                    leader.AppendVertex(new Point3d(218.145, 228.3, 29.136));
                    leader.AppendVertex(new Point3d(222.24, 186.25, 10.241));
                    leader.HasArrowHead = true;
                    record.AppendEntity(leader);
                    transaction.AddNewlyCreatedDBObject(leader, true);
                    transaction.Commit();
                }
            }
        }
        #endregion

        #region 方法W

        /// <summary>
        /// UTF-32 reads four bytes per character, little-endian by default, so this 56-byte array
        /// yields 14 characters. The gate 6924 branch creates the array and fills the first seven
        /// four-byte groups; the remaining seven are filled afterwards.
        /// </summary>
        public static String DecodeUtf32TitleA() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6924)) {
                bytes = new Byte[56];
                bytes[0] = 82;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 97;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 110;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 103;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 101;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 84;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
                bytes[24] = 101;
                bytes[25] = 0;
                bytes[26] = 0;
                bytes[27] = 0;
            }
            bytes[28] = 120;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 116;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 83;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 116;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 121;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 108;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            bytes[52] = 101;
            bytes[53] = 0;
            bytes[54] = 0;
            bytes[55] = 0;
            return Encoding.UTF32.GetString(bytes);
        }
        #endregion

        #region 方法X

        /// <summary>
        /// Writes sixteen bytes and decodes them with the encoding named by GetCodePage(170). Eight
        /// are written inside the gate 6928 branch that creates the array and eight after it.
        /// </summary>
        public static String DecodeConnectorLabelA() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6928)) {
                bytes = new Byte[16];
                bytes[0] = 68;
                bytes[1] = 105;
                bytes[2] = 102;
                bytes[3] = 102;
                bytes[4] = 82;
                bytes[5] = 111;
                bytes[6] = 119;
                bytes[7] = 67;
            }
            bytes[8] = 111;
            bytes[9] = 110;
            bytes[10] = 110;
            bytes[11] = 101;
            bytes[12] = 99;
            bytes[13] = 116;
            bytes[14] = 111;
            bytes[15] = 114;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        #endregion

        #region 方法Y

        /// <summary>
        /// Follows the same UTF-32 pattern as DecodeUtf32TitleA with 64 bytes, giving 16
        /// characters. The first eight groups are written only under gate 6932.
        /// </summary>
        public static String DecodeUtf32ListA() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6932)) {
                bytes = new Byte[64];
                bytes[0] = 73;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 103;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 110;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 111;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 114;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 101;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
                bytes[24] = 83;
                bytes[25] = 0;
                bytes[26] = 0;
                bytes[27] = 0;
                bytes[28] = 104;
                bytes[29] = 0;
                bytes[30] = 0;
                bytes[31] = 0;
            }
            bytes[32] = 111;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 114;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 116;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 76;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 105;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            bytes[52] = 110;
            bytes[53] = 0;
            bytes[54] = 0;
            bytes[55] = 0;
            bytes[56] = 101;
            bytes[57] = 0;
            bytes[58] = 0;
            bytes[59] = 0;
            bytes[60] = 115;
            bytes[61] = 0;
            bytes[62] = 0;
            bytes[63] = 0;
            return Encoding.UTF32.GetString(bytes);
        }
        #endregion

        #region 方法Z

        /// <summary>
        /// Fills 42 bytes and decodes them with the encoding named by GetCodePage(52). Indices 0 to
        /// 20 are filled in the gate 6936 branch that creates the array, and 21 to 41 after it.
        /// </summary>
        public static String DecodeUnicodeSpacingA() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6936)) {
                bytes = new Byte[42];
                bytes[0] = 76;
                bytes[1] = 0;
                bytes[2] = 105;
                bytes[3] = 0;
                bytes[4] = 110;
                bytes[5] = 0;
                bytes[6] = 101;
                bytes[7] = 0;
                bytes[8] = 115;
                bytes[9] = 0;
                bytes[10] = 83;
                bytes[11] = 0;
                bytes[12] = 112;
                bytes[13] = 0;
                bytes[14] = 97;
                bytes[15] = 0;
                bytes[16] = 99;
                bytes[17] = 0;
                bytes[18] = 105;
                bytes[19] = 0;
                bytes[20] = 110;
            }
            bytes[21] = 0;
            bytes[22] = 103;
            bytes[23] = 0;
            bytes[24] = 84;
            bytes[25] = 0;
            bytes[26] = 111;
            bytes[27] = 0;
            bytes[28] = 108;
            bytes[29] = 0;
            bytes[30] = 101;
            bytes[31] = 0;
            bytes[32] = 114;
            bytes[33] = 0;
            bytes[34] = 97;
            bytes[35] = 0;
            bytes[36] = 110;
            bytes[37] = 0;
            bytes[38] = 99;
            bytes[39] = 0;
            bytes[40] = 101;
            bytes[41] = 0;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        #endregion

        #region 方法AA

        /// <summary>
        /// Calls AddLeaderEntityB, so it draws only when gate 6920 is on.
        /// </summary>
        public static void RunSetupStepA() {
            AddLeaderEntityB();
        }
        #endregion

        #region 方法AB

        /// <summary>
        /// Delegates to RunStepP without checking any gate itself.
        /// </summary>
        public static void RunSetupStepB() {
            RunStepP();
        }
        #endregion

        #region 方法AC

        /// <summary>
        /// Makes the same single call as RunSetupStepA, so calling both while gate 6920 is on adds
        /// two leaders at identical points.
        /// </summary>
        public static void RunSetupStepC() {
            AddLeaderEntityB();
        }
        #endregion

        #region 方法AD

        /// <summary>
        /// Writes byte for byte the same 36 values as DecodeUnicodeLabelA with the same encoding
        /// lookup, so both return the same string. Only the gate differs, 6940 here.
        /// </summary>
        public static String DecodeUnicodeLabelD() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6940)) {
                bytes = new Byte[36];
                bytes[0] = 76;
                bytes[1] = 0;
                bytes[2] = 105;
                bytes[3] = 0;
                bytes[4] = 110;
                bytes[5] = 0;
                bytes[6] = 101;
                bytes[7] = 0;
                bytes[8] = 83;
                bytes[9] = 0;
                bytes[10] = 108;
                bytes[11] = 0;
                bytes[12] = 97;
                bytes[13] = 0;
                bytes[14] = 110;
                bytes[15] = 0;
                bytes[16] = 116;
                bytes[17] = 0;
            }
            bytes[18] = 84;
            bytes[19] = 0;
            bytes[20] = 111;
            bytes[21] = 0;
            bytes[22] = 108;
            bytes[23] = 0;
            bytes[24] = 101;
            bytes[25] = 0;
            bytes[26] = 114;
            bytes[27] = 0;
            bytes[28] = 97;
            bytes[29] = 0;
            bytes[30] = 110;
            bytes[31] = 0;
            bytes[32] = 99;
            bytes[33] = 0;
            bytes[34] = 101;
            bytes[35] = 0;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        #endregion

        #region 方法AE

        /// <summary>
        /// Fills 32 bytes, which decode to eight UTF-32 characters. The first four groups are
        /// written only in the gate 6944 branch that creates the array.
        /// </summary>
        public static String DecodeUtf32PointerA() {
            Byte[] bytes = null;
            if (!FeatureGate.IsEnabled(6944)) {
                bytes = new Byte[32];
                bytes[0] = 73;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 115;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 82;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 101;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
            }
            bytes[16] = 112;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 111;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            bytes[24] = 114;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 116;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            return Encoding.UTF32.GetString(bytes);
        }
        #endregion

        #region 方法AF

        /// <summary>
        /// Forwards both strings unchanged, and in the same order, to SetPropertyValue.
        /// </summary>
        public static void ForwardKeyValueB(String a, String b) {
            SetPropertyValue(a, b);
        }
        #endregion

        #endregion
    }
}
