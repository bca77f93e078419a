/*
 * Adds AutoCAD entities to the model space of the active drawing: one leader and three closed,
 * scaled polylines. Each is built in its own transaction, which opens the block table for read and
 * model space for write, then appends the entity, registers it and commits. Most drawing and label
 * methods first ask FeatureFlags2.FeatureGate.IsEnabled with their own number, and the answer
 * either skips the work or decides which part of a byte array gets filled. The label builders turn
 * fixed byte arrays into strings through UTF-8, UTF-7, UTF-32 or a code page from
 * FeatureGate.GetCodePage. LoadSettings4 and SaveSetting share ConfigDocument: the first copies
 * root child elements into SettingsMap, and the second writes one node back to ConfigPath.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Text;
using System.Xml;
namespace CadDrawingTools3
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Draws a three-vertex leader with an arrowhead in model space unless gate 4808 is
        /// enabled, in which case it returns before touching any database. An open active document
        /// is required, since the database comes from MdiActiveDocument.
        /// </summary>
        public static void AddLeader()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(4808))
            {
                return;
            }
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction tr3 = database.TransactionManager.StartTransaction())
            {

                // The block table is only read to find the model space record id, so ForRead is
                // enough. Model space itself is opened ForWrite because AppendEntity changes it.
                BlockTable blockTable1 = tr3.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr1 = tr3.GetObject(blockTable1[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                Leader ld = new Leader();
                // SetDatabaseDefaults gives the new leader the current layer, color, linetype and
                // similar defaults of the working database before it is appended.
                ld.SetDatabaseDefaults();

                // Add three vertices
                ld.AppendVertex(new Point3d(78.340, 225.600, 135.800));
                ld.AppendVertex(new Point3d(7.530, 227.730, 198.120));
                ld.AppendVertex(new Point3d(99.120, 181.211, 128.191));

                // Display the dimensioning arrowhead           
                ld.HasArrowHead = true;

                // AppendEntity puts the leader into model space and gives it an object id.
                // AddNewlyCreatedDBObject with true then makes the transaction track it, so Commit
                // keeps it. Both calls are needed, in this order.
                btr1.AppendEntity(ld);
                tr3.AddNewlyCreatedDBObject(ld, true);

                // If Commit is not reached, for example because an exception is thrown above,
                // disposing the transaction at the end of the using block discards the leader and
                // every other change made in it.
                tr3.Commit();
            }
        }
        /// <summary>
        /// Builds a closed six-vertex lightweight polyline and scales it about a fixed point, but
        /// only when gate 4812 is enabled. The whole body sits inside the if, so with the gate off
        /// nothing is opened or drawn. This is the reverse of AddLeader, where an enabled gate
        /// skips the work.
        /// </summary>
        public static void AddScaledPolyline2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(4812))
            {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr3 = database.TransactionManager.StartTransaction())
                {

                    BlockTable blockTable1 = tr3.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr1 = tr3.GetObject(blockTable1[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Polyline btd = new Polyline();
                    btd.SetDatabaseDefaults();
                    // AddVertexAt takes index, 2D point, bulge, start width and end width. Each
                    // index equals the current vertex count, so every call appends at the end. A
                    // bulge of 0 would give a straight segment to the next vertex; the non-zero
                    // values here make each segment an arc.
                    btd.AddVertexAt(0, new Point2d(194.251, 41.650), 176.440, 23.370, 240.255);
                    btd.AddVertexAt(1, new Point2d(170.202, 216.176), 188.110, 200.220, 222.186);
                    btd.AddVertexAt(2, new Point2d(103.237, 176.370), 229.530, 101.224, 85.231);
                    btd.AddVertexAt(3, new Point2d(247.500, 199.148), 7.830, 113.400, 210.206);
                    btd.AddVertexAt(4, new Point2d(62.205, 136.184), 12.149, 99.128, 168.132);
                    btd.AddVertexAt(5, new Point2d(216.149, 59.145), 140.700, 226.192, 16.170);
                    // Closed adds a segment from vertex 5 back to vertex 0, shaped by vertex 5's
                    // bulge and widths. With Closed false, those three values would have no
                    // segment to act on.
                    btd.Closed = true;
                    // Scaling by 152.198 about (211.212, 232.400, 4.118) maps each point p to
                    // center + 152.198 × (p − center). For vertex 0, x becomes 211.212 + 152.198 ×
                    // (194.251 − 211.212) ≈ 211.212 − 2581.43 ≈ −2370.22. Uniform scaling keeps
                    // angles, so the bulges stay as given. The transform runs before AppendEntity,
                    // so only the scaled shape is stored.
                    btd.TransformBy(Matrix3d.Scaling(152.198, new Point3d(211.212, 232.400, 4.118)));

                    // Same append-then-register order as in AddLeader, followed by Commit.
                    btr1.AppendEntity(btd);
                    tr3.AddNewlyCreatedDBObject(btd, true);

                    tr3.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to InvokeFinalizeStep and has no gate of its own.
        /// </summary>
        public static void RunPrimaryDrawing()
        {
            InvokeFinalizeStep();
        }
        /// <summary>
        /// Returns 21 bytes decoded with the code page that FeatureGate.GetCodePage(170) returns.
        /// The array is allocated, and bytes 0 to 10 written, only in the branch taken when gate
        /// 4816 is off. Bytes 11 to 20 are written after that branch.
        /// </summary>
        public static string BuildCodePageLabelA()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4816))
            {
                labelBytes = new byte[21];
                labelBytes[0] = 76;
                labelBytes[1] = 105;
                labelBytes[2] = 110;
                labelBytes[3] = 101;
                labelBytes[4] = 115;
                labelBytes[5] = 83;
                labelBytes[6] = 112;
                labelBytes[7] = 97;
                labelBytes[8] = 99;
                labelBytes[9] = 105;
                labelBytes[10] = 110;
            }
            labelBytes[11] = 103;
            labelBytes[12] = 84;
            labelBytes[13] = 111;
            labelBytes[14] = 108;
            labelBytes[15] = 101;
            labelBytes[16] = 114;
            labelBytes[17] = 97;
            labelBytes[18] = 110;
            labelBytes[19] = 99;
            labelBytes[20] = 101;

            // Encoding.GetEncoding(int) throws for a code page number the runtime does not
            // support, so GetCodePage(170) must return one that is available.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(labelBytes);
        }
        /// <summary>
        /// Decodes eight fixed bytes as UTF-8, with no gate. All eight are below 128, so each byte
        /// becomes exactly one character and the result has length 8.
        /// </summary>
        public static string BuildUtf8LabelA()
        {
            var encoding = Encoding.UTF8;
            var labelBytes = new byte[8];
            labelBytes[0] = 73;
            labelBytes[1] = 115;
            labelBytes[2] = 82;
            labelBytes[3] = 101;
            labelBytes[4] = 112;
            labelBytes[5] = 111;
            labelBytes[6] = 114;
            labelBytes[7] = 116;
            return encoding.GetString(labelBytes);
        }
        /// <summary>
        /// Forwards to RunSettingsCommandD.
        /// </summary>
        public static void RunSecondaryDrawing()
        {
            RunSettingsCommandD();
        }
        /// <summary>
        /// Decodes a one-byte array with a new UTF7Encoding created on each call; no gate applies.
        /// </summary>
        public static string BuildUtf7LabelA()
        {
            byte[] labelBytes = new byte[1];
            System.Text.UTF7Encoding encoding = new System.Text.UTF7Encoding();
            labelBytes[0] = 110;
            return encoding.GetString(labelBytes);
        }
        /// <summary>
        /// Forwards to RunSetupStepJ.
        /// </summary>
        public static void RunTertiaryDrawing()
        {
            RunSetupStepJ();
        }
        /// <summary>
        /// Encoding.UTF32 is little-endian with four bytes per character, so the value byte comes
        /// first and three zero bytes follow. These four bytes therefore form a single character.
        /// </summary>
        public static string BuildUtf32LabelA2()
        {
            var labelBytes = new byte[4];
            labelBytes[0] = 110;
            labelBytes[1] = 0;
            labelBytes[2] = 0;
            labelBytes[3] = 0;
            return Encoding.UTF32.GetString(labelBytes);
        }
        /// <summary>
        /// Allocates 16 bytes only when gate 4820 is off and fills bytes 0 to 7 there. Bytes 8 to
        /// 15 are written afterwards, and the array is decoded with the shared Encoding.UTF7
        /// instance. BuildUtf7LabelC writes the same sixteen bytes under gate 4868.
        /// </summary>
        public static string BuildUtf7LabelB()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4820))
            {
                labelBytes = new byte[16];
                labelBytes[0] = 67;
                labelBytes[1] = 111;
                labelBytes[2] = 111;
                labelBytes[3] = 114;
                labelBytes[4] = 100;
                labelBytes[5] = 105;
                labelBytes[6] = 110;
                labelBytes[7] = 97;
            }
            labelBytes[8] = 116;
            labelBytes[9] = 101;
            labelBytes[10] = 83;
            labelBytes[11] = 121;
            labelBytes[12] = 115;
            labelBytes[13] = 116;
            labelBytes[14] = 101;
            labelBytes[15] = 109;
            return Encoding.UTF7.GetString(labelBytes);
        }
        /// <summary>
        /// Decodes 20 bytes as UTF-8; the first ten are written only in the branch for gate 4824
        /// off. Every value is below 128, so the string has one character per byte, 20 in all.
        /// </summary>
        public static string BuildUtf8LabelB()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4824))
            {
                labelBytes = new byte[20];
                labelBytes[0] = 82;
                labelBytes[1] = 111;
                labelBytes[2] = 119;
                labelBytes[3] = 115;
                labelBytes[4] = 83;
                labelBytes[5] = 112;
                labelBytes[6] = 97;
                labelBytes[7] = 99;
                labelBytes[8] = 105;
                labelBytes[9] = 110;
            }
            labelBytes[10] = 103;
            labelBytes[11] = 84;
            labelBytes[12] = 111;
            labelBytes[13] = 108;
            labelBytes[14] = 101;
            labelBytes[15] = 114;
            labelBytes[16] = 97;
            labelBytes[17] = 110;
            labelBytes[18] = 99;
            labelBytes[19] = 101;
            return Encoding.UTF8.GetString(labelBytes);
        }
        /// <summary>
        /// 52 bytes in little-endian UTF-32 groups of four give 13 characters. The branch for gate
        /// 4828 off allocates the array and writes bytes 0 to 25, stopping halfway through the
        /// seventh group (bytes 24 to 27). Bytes 26 and 27, written after the branch, complete that
        /// group, so the split falls inside a character.
        /// </summary>
        public static string BuildUtf32LabelB()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4828))
            {
                labelBytes = new byte[52];
                labelBytes[0] = 84;
                labelBytes[1] = 0;
                labelBytes[2] = 0;
                labelBytes[3] = 0;
                labelBytes[4] = 101;
                labelBytes[5] = 0;
                labelBytes[6] = 0;
                labelBytes[7] = 0;
                labelBytes[8] = 120;
                labelBytes[9] = 0;
                labelBytes[10] = 0;
                labelBytes[11] = 0;
                labelBytes[12] = 116;
                labelBytes[13] = 0;
                labelBytes[14] = 0;
                labelBytes[15] = 0;
                labelBytes[16] = 66;
                labelBytes[17] = 0;
                labelBytes[18] = 0;
                labelBytes[19] = 0;
                labelBytes[20] = 97;
                labelBytes[21] = 0;
                labelBytes[22] = 0;
                labelBytes[23] = 0;
                labelBytes[24] = 115;
                labelBytes[25] = 0;
            }
            labelBytes[26] = 0;
            labelBytes[27] = 0;
            labelBytes[28] = 101;
            labelBytes[29] = 0;
            labelBytes[30] = 0;
            labelBytes[31] = 0;
            labelBytes[32] = 80;
            labelBytes[33] = 0;
            labelBytes[34] = 0;
            labelBytes[35] = 0;
            labelBytes[36] = 111;
            labelBytes[37] = 0;
            labelBytes[38] = 0;
            labelBytes[39] = 0;
            labelBytes[40] = 105;
            labelBytes[41] = 0;
            labelBytes[42] = 0;
            labelBytes[43] = 0;
            labelBytes[44] = 110;
            labelBytes[45] = 0;
            labelBytes[46] = 0;
            labelBytes[47] = 0;
            labelBytes[48] = 116;
            labelBytes[49] = 0;
            labelBytes[50] = 0;
            labelBytes[51] = 0;
            return Encoding.UTF32.GetString(labelBytes);
        }
        /// <summary>
        /// 34 bytes decoded with the code page from GetCodePage(52), the same call
        /// BuildSeparatorLabel uses. Every odd index holds 0. The array and bytes 0 to 16 come from
        /// the branch for gate 4832 off; the rest, starting with the zero at index 17, follow it.
        /// </summary>
        public static string BuildCodePageLabelB()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4832))
            {
                labelBytes = new byte[34];
                labelBytes[0] = 86;
                labelBytes[1] = 0;
                labelBytes[2] = 101;
                labelBytes[3] = 0;
                labelBytes[4] = 114;
                labelBytes[5] = 0;
                labelBytes[6] = 116;
                labelBytes[7] = 0;
                labelBytes[8] = 105;
                labelBytes[9] = 0;
                labelBytes[10] = 99;
                labelBytes[11] = 0;
                labelBytes[12] = 65;
                labelBytes[13] = 0;
                labelBytes[14] = 108;
                labelBytes[15] = 0;
                labelBytes[16] = 97;
            }
            labelBytes[17] = 0;
            labelBytes[18] = 108;
            labelBytes[19] = 0;
            labelBytes[20] = 105;
            labelBytes[21] = 0;
            labelBytes[22] = 103;
            labelBytes[23] = 0;
            labelBytes[24] = 110;
            labelBytes[25] = 0;
            labelBytes[26] = 109;
            labelBytes[27] = 0;
            labelBytes[28] = 101;
            labelBytes[29] = 0;
            labelBytes[30] = 110;
            labelBytes[31] = 0;
            labelBytes[32] = 116;
            labelBytes[33] = 0;

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(labelBytes);
        }
        /// <summary>
        /// 64 bytes make 16 UTF-32 characters. The branch for gate 4836 off allocates the array and
        /// fills the first eight groups (bytes 0 to 31); the code after it fills the last eight
        /// (bytes 32 to 63). BuildUtf32LabelF has the same bytes and the same split under gate
        /// 4876.
        /// </summary>
        public static string BuildUtf32LabelC()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4836))
            {
                labelBytes = new byte[64];
                labelBytes[0] = 67;
                labelBytes[1] = 0;
                labelBytes[2] = 0;
                labelBytes[3] = 0;
                labelBytes[4] = 111;
                labelBytes[5] = 0;
                labelBytes[6] = 0;
                labelBytes[7] = 0;
                labelBytes[8] = 111;
                labelBytes[9] = 0;
                labelBytes[10] = 0;
                labelBytes[11] = 0;
                labelBytes[12] = 114;
                labelBytes[13] = 0;
                labelBytes[14] = 0;
                labelBytes[15] = 0;
                labelBytes[16] = 100;
                labelBytes[17] = 0;
                labelBytes[18] = 0;
                labelBytes[19] = 0;
                labelBytes[20] = 105;
                labelBytes[21] = 0;
                labelBytes[22] = 0;
                labelBytes[23] = 0;
                labelBytes[24] = 110;
                labelBytes[25] = 0;
                labelBytes[26] = 0;
                labelBytes[27] = 0;
                labelBytes[28] = 97;
                labelBytes[29] = 0;
                labelBytes[30] = 0;
                labelBytes[31] = 0;
            }
            labelBytes[32] = 116;
            labelBytes[33] = 0;
            labelBytes[34] = 0;
            labelBytes[35] = 0;
            labelBytes[36] = 101;
            labelBytes[37] = 0;
            labelBytes[38] = 0;
            labelBytes[39] = 0;
            labelBytes[40] = 83;
            labelBytes[41] = 0;
            labelBytes[42] = 0;
            labelBytes[43] = 0;
            labelBytes[44] = 121;
            labelBytes[45] = 0;
            labelBytes[46] = 0;
            labelBytes[47] = 0;
            labelBytes[48] = 115;
            labelBytes[49] = 0;
            labelBytes[50] = 0;
            labelBytes[51] = 0;
            labelBytes[52] = 116;
            labelBytes[53] = 0;
            labelBytes[54] = 0;
            labelBytes[55] = 0;
            labelBytes[56] = 101;
            labelBytes[57] = 0;
            labelBytes[58] = 0;
            labelBytes[59] = 0;
            labelBytes[60] = 109;
            labelBytes[61] = 0;
            labelBytes[62] = 0;
            labelBytes[63] = 0;
            return Encoding.UTF32.GetString(labelBytes);
        }
        /// <summary>
        /// Forwards to RunStepR.
        /// </summary>
        public static void RunQuaternaryDrawing()
        {
            RunStepR();
        }
        /// <summary>
        /// Rebuilds SettingsMap from the direct child elements of ConfigDocument's root.
        /// ConfigDocument must already hold a loaded document with a root element, or
        /// DocumentElement is null.
        /// </summary>
        public static void LoadSettings4()
        {
            // A new dictionary replaces SettingsMap on each call. Keys from an earlier load that
            // are no longer in the document disappear, and other holders of the old map keep the
            // old contents.
            SettingsMap = new System.Collections.Generic.Dictionary<string, string>();
            // Only direct children of the root are read; nested elements do not become separate
            // keys.
            XmlNodeList nodeList = ConfigDocument.DocumentElement.ChildNodes;
            foreach (XmlNode node in nodeList)
            {
                // Comments, processing instructions, whitespace and text nodes among the children
                // are skipped; only elements become entries.
                if (node.NodeType == XmlNodeType.Element)
                {
                    // The key is the element name and the value is its InnerText, the joined text
                    // of all descendants. An element holding text 1 and a child with text 2 gives
                    // "12". Dictionary.Add throws ArgumentException when two children share a
                    // name, which ends the load with the map only partly filled.
                    SettingsMap.Add(node.Name, node.InnerText);
                }
            }
        }
        /// <summary>
        /// 13 bytes decoded with the code page from GetCodePage(170). The branch for gate 4840 off
        /// allocates the array and writes bytes 0 to 6; bytes 7 to 12 are written after it.
        /// </summary>
        public static string BuildGreetingLabel()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4840))
            {
                labelBytes = new byte[13];
                labelBytes[0] = 72;
                labelBytes[1] = 101;
                labelBytes[2] = 108;
                labelBytes[3] = 108;
                labelBytes[4] = 111;
                labelBytes[5] = 44;
                labelBytes[6] = 32;
            }
            labelBytes[7] = 87;
            labelBytes[8] = 111;
            labelBytes[9] = 114;
            labelBytes[10] = 108;
            labelBytes[11] = 100;
            labelBytes[12] = 46;

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(labelBytes);
        }
        /// <summary>
        /// 18 bytes, of which bytes 0 to 8 are written inside the branch for gate 4844 off, decoded
        /// with the code page from GetCodePage(170). BuildAreaLabelB writes identical bytes under
        /// gate 4856 but decodes them as UTF-8, so the two results agree only where that code page
        /// maps these values the way UTF-8 does.
        /// </summary>
        public static string BuildAreaLabelA()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4844))
            {
                labelBytes = new byte[18];
                labelBytes[0] = 65;
                labelBytes[1] = 114;
                labelBytes[2] = 101;
                labelBytes[3] = 97;
                labelBytes[4] = 32;
                labelBytes[5] = 111;
                labelBytes[6] = 102;
                labelBytes[7] = 32;
                labelBytes[8] = 112;
            }
            labelBytes[9] = 111;
            labelBytes[10] = 108;
            labelBytes[11] = 121;
            labelBytes[12] = 108;
            labelBytes[13] = 105;
            labelBytes[14] = 110;
            labelBytes[15] = 101;
            labelBytes[16] = 58;
            labelBytes[17] = 32;

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(labelBytes);
        }
        /// <summary>
        /// Same steps as AddScaledPolyline2 but with other vertices and another scaling, and with
        /// the gate inverted: if gate 4848 is enabled, it returns before the database is touched.
        /// </summary>
        public static void AddPolylineAlt()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(4848))
            {
                return;
            }
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction tr3 = database.TransactionManager.StartTransaction())
            {

                BlockTable blockTable1 = tr3.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr1 = tr3.GetObject(blockTable1[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                Polyline btd = new Polyline();
                btd.SetDatabaseDefaults();
                // Vertices are appended at indexes 0 to 5 in order. Each third argument is a
                // non-zero bulge, so every segment, including the closing one from vertex 5, is an
                // arc.
                btd.AddVertexAt(0, new Point2d(217.110, 208.460), 113.580, 157.520, 18.122);
                btd.AddVertexAt(1, new Point2d(99.185, 27.340), 96.410, 137.210, 187.280);
                btd.AddVertexAt(2, new Point2d(117.229, 108.135), 129.120, 206.187, 11.920);
                btd.AddVertexAt(3, new Point2d(216.230, 203.950), 4.164, 121.990, 119.201);
                btd.AddVertexAt(4, new Point2d(71.108, 106.570), 229.193, 81.227, 206.152);
                btd.AddVertexAt(5, new Point2d(28.149, 234.193), 234.184, 37.102, 87.112);
                btd.Closed = true;
                // Factor 57.820 about (224.520, 86.200, 37.228). For example, vertex 1's x of
                // 99.185 becomes 224.520 + 57.82 × (99.185 − 224.520) = 224.520 − 7246.87 ≈
                // −7022.35.
                btd.TransformBy(Matrix3d.Scaling(57.820, new Point3d(224.520, 86.200, 37.228)));

                btr1.AppendEntity(btd);
                tr3.AddNewlyCreatedDBObject(btd, true);

                tr3.Commit();
            }
        }
        /// <summary>
        /// 24 bytes make six UTF-32 characters. The branch for gate 4852 off allocates the array
        /// and fills the first three groups; the code after it fills the other three.
        /// </summary>
        public static string BuildUtf32LabelD()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4852))
            {
                labelBytes = new byte[24];
                labelBytes[0] = 67;
                labelBytes[1] = 0;
                labelBytes[2] = 0;
                labelBytes[3] = 0;
                labelBytes[4] = 101;
                labelBytes[5] = 0;
                labelBytes[6] = 0;
                labelBytes[7] = 0;
                labelBytes[8] = 110;
                labelBytes[9] = 0;
                labelBytes[10] = 0;
                labelBytes[11] = 0;
            }
            labelBytes[12] = 116;
            labelBytes[13] = 0;
            labelBytes[14] = 0;
            labelBytes[15] = 0;
            labelBytes[16] = 101;
            labelBytes[17] = 0;
            labelBytes[18] = 0;
            labelBytes[19] = 0;
            labelBytes[20] = 114;
            labelBytes[21] = 0;
            labelBytes[22] = 0;
            labelBytes[23] = 0;
            return Encoding.UTF32.GetString(labelBytes);
        }
        /// <summary>
        /// Calls AddPolylineAlt, as RunSeptenaryDrawing also does. Each call, from either method,
        /// adds another polyline with the same geometry, subject to gate 4848.
        /// </summary>
        public static void RunSenaryDrawing()
        {
            AddPolylineAlt();
        }
        /// <summary>
        /// Same call as RunSenaryDrawing, with the same gate and the same result.
        /// </summary>
        public static void RunSeptenaryDrawing()
        {
            AddPolylineAlt();
        }
        /// <summary>
        /// Writes the same 18 bytes as BuildAreaLabelA, gated by 4856, but decodes them as UTF-8.
        /// Every byte is below 128, so the result has 18 characters.
        /// </summary>
        public static string BuildAreaLabelB()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4856))
            {
                labelBytes = new byte[18];
                labelBytes[0] = 65;
                labelBytes[1] = 114;
                labelBytes[2] = 101;
                labelBytes[3] = 97;
                labelBytes[4] = 32;
                labelBytes[5] = 111;
                labelBytes[6] = 102;
                labelBytes[7] = 32;
                labelBytes[8] = 112;
            }
            labelBytes[9] = 111;
            labelBytes[10] = 108;
            labelBytes[11] = 121;
            labelBytes[12] = 108;
            labelBytes[13] = 105;
            labelBytes[14] = 110;
            labelBytes[15] = 101;
            labelBytes[16] = 58;
            labelBytes[17] = 32;
            return Encoding.UTF8.GetString(labelBytes);
        }
        /// <summary>
        /// 12 bytes decoded with the code page from GetCodePage(170). The branch for gate 4860 off
        /// allocates the array and fills bytes 0 to 5; bytes 6 to 11 follow it.
        /// </summary>
        public static string BuildCodePageLabelC()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4860))
            {
                labelBytes = new byte[12];
                labelBytes[0] = 82;
                labelBytes[1] = 111;
                labelBytes[2] = 119;
                labelBytes[3] = 67;
                labelBytes[4] = 111;
                labelBytes[5] = 110;
            }
            labelBytes[6] = 110;
            labelBytes[7] = 101;
            labelBytes[8] = 99;
            labelBytes[9] = 116;
            labelBytes[10] = 111;
            labelBytes[11] = 114;

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(labelBytes);
        }
        /// <summary>
        /// Forwards to RunThirdStage.
        /// </summary>
        public static void RunOctonaryDrawing()
        {
            RunThirdStage();
        }
        /// <summary>
        /// 84 bytes make 21 UTF-32 characters. The branch for gate 4864 off allocates the array and
        /// writes bytes 0 to 41, stopping two bytes into the eleventh group (bytes 40 to 43). Bytes
        /// 42 and 43, written after the branch, finish that group.
        /// </summary>
        public static string BuildUtf32LabelE()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4864))
            {
                labelBytes = new byte[84];
                labelBytes[0] = 72;
                labelBytes[1] = 0;
                labelBytes[2] = 0;
                labelBytes[3] = 0;
                labelBytes[4] = 111;
                labelBytes[5] = 0;
                labelBytes[6] = 0;
                labelBytes[7] = 0;
                labelBytes[8] = 114;
                labelBytes[9] = 0;
                labelBytes[10] = 0;
                labelBytes[11] = 0;
                labelBytes[12] = 105;
                labelBytes[13] = 0;
                labelBytes[14] = 0;
                labelBytes[15] = 0;
                labelBytes[16] = 122;
                labelBytes[17] = 0;
                labelBytes[18] = 0;
                labelBytes[19] = 0;
                labelBytes[20] = 111;
                labelBytes[21] = 0;
                labelBytes[22] = 0;
                labelBytes[23] = 0;
                labelBytes[24] = 110;
                labelBytes[25] = 0;
                labelBytes[26] = 0;
                labelBytes[27] = 0;
                labelBytes[28] = 116;
                labelBytes[29] = 0;
                labelBytes[30] = 0;
                labelBytes[31] = 0;
                labelBytes[32] = 97;
                labelBytes[33] = 0;
                labelBytes[34] = 0;
                labelBytes[35] = 0;
                labelBytes[36] = 108;
                labelBytes[37] = 0;
                labelBytes[38] = 0;
                labelBytes[39] = 0;
                labelBytes[40] = 65;
                labelBytes[41] = 0;
            }
            labelBytes[42] = 0;
            labelBytes[43] = 0;
            labelBytes[44] = 108;
            labelBytes[45] = 0;
            labelBytes[46] = 0;
            labelBytes[47] = 0;
            labelBytes[48] = 97;
            labelBytes[49] = 0;
            labelBytes[50] = 0;
            labelBytes[51] = 0;
            labelBytes[52] = 108;
            labelBytes[53] = 0;
            labelBytes[54] = 0;
            labelBytes[55] = 0;
            labelBytes[56] = 105;
            labelBytes[57] = 0;
            labelBytes[58] = 0;
            labelBytes[59] = 0;
            labelBytes[60] = 103;
            labelBytes[61] = 0;
            labelBytes[62] = 0;
            labelBytes[63] = 0;
            labelBytes[64] = 110;
            labelBytes[65] = 0;
            labelBytes[66] = 0;
            labelBytes[67] = 0;
            labelBytes[68] = 109;
            labelBytes[69] = 0;
            labelBytes[70] = 0;
            labelBytes[71] = 0;
            labelBytes[72] = 101;
            labelBytes[73] = 0;
            labelBytes[74] = 0;
            labelBytes[75] = 0;
            labelBytes[76] = 110;
            labelBytes[77] = 0;
            labelBytes[78] = 0;
            labelBytes[79] = 0;
            labelBytes[80] = 116;
            labelBytes[81] = 0;
            labelBytes[82] = 0;
            labelBytes[83] = 0;

            return Encoding.UTF32.GetString(labelBytes);
        }
        /// <summary>
        /// Writes one value and saves at once. settingPath is an XPath evaluated relative to the
        /// root element. SelectSingleNode returns only the first match, or null when nothing
        /// matches. SettingsMap is not updated here, so LoadSettings4 must run again before the map
        /// shows the new value.
        /// </summary>
        public static void SaveSetting(string settingPath, string settingValue)
        {
            XmlNode node = ConfigDocument.DocumentElement.SelectSingleNode(settingPath);
            // InnerText replaces the text of the selected node, so the path may select an
            // element (each setting is an element under the root), an attribute or a text node.
            node.InnerText = settingValue;
            // Save rewrites the whole document to ConfigPath on every call, so changing several
            // settings in a row means several full writes.
            ConfigDocument.Save(ConfigPath);
        }
        /// <summary>
        /// Writes the same sixteen bytes with the same 8/8 split as BuildUtf7LabelB, under gate
        /// 4868, and decodes them with Encoding.UTF7.
        /// </summary>
        public static string BuildUtf7LabelC()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4868))
            {
                labelBytes = new byte[16];
                labelBytes[0] = 67;
                labelBytes[1] = 111;
                labelBytes[2] = 111;
                labelBytes[3] = 114;
                labelBytes[4] = 100;
                labelBytes[5] = 105;
                labelBytes[6] = 110;
                labelBytes[7] = 97;
            }
            labelBytes[8] = 116;
            labelBytes[9] = 101;
            labelBytes[10] = 83;
            labelBytes[11] = 121;
            labelBytes[12] = 115;
            labelBytes[13] = 116;
            labelBytes[14] = 101;
            labelBytes[15] = 109;

            return Encoding.UTF7.GetString(labelBytes);
        }
        /// <summary>
        /// Two bytes, the second 0, decoded with the code page from GetCodePage(52), with no gate.
        /// How many characters come out depends on that code page.
        /// </summary>
        public static string BuildSeparatorLabel()
        {
            byte[] labelBytes = new byte[2];
            labelBytes[0] = 92;
            labelBytes[1] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(labelBytes);
        }
        /// <summary>
        /// Forwards to RunDrawingSetup3.
        /// </summary>
        public static void RunNonaryDrawing()
        {
            RunDrawingSetup3();
        }
        /// <summary>
        /// Third polyline builder, with gate polarity opposite to AddPolylineAlt: it returns unless
        /// gate 4872 is enabled, which has the same effect as the wrapping if in
        /// AddScaledPolyline2.
        /// </summary>
        public static void AddPolylineAltTwo()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(4872))
            {
                return;
            }
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction tr3 = database.TransactionManager.StartTransaction())
            {

                BlockTable blockTable1 = tr3.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr1 = tr3.GetObject(blockTable1[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                Polyline btd = new Polyline();
                btd.SetDatabaseDefaults();
                btd.AddVertexAt(0, new Point2d(45.241, 68.146), 128.199, 92.142, 197.198);
                btd.AddVertexAt(1, new Point2d(39.245, 167.460), 67.141, 241.244, 143.220);
                btd.AddVertexAt(2, new Point2d(136.750, 211.117), 35.135, 168.122, 27.560);
                btd.AddVertexAt(3, new Point2d(71.780, 208.550), 60.250, 75.550, 105.182);
                btd.AddVertexAt(4, new Point2d(96.480, 203.119), 234.800, 86.201, 106.990);
                btd.AddVertexAt(5, new Point2d(170.105, 249.190), 11.164, 212.229, 75.171);
                btd.Closed = true;
                // Factor 25.900 about (174.890, 93.120, 82.247). For example, vertex 0's y of
                // 68.146 becomes 93.120 + 25.9 × (68.146 − 93.120) = 93.120 − 646.83 ≈ −553.71.
                btd.TransformBy(Matrix3d.Scaling(25.900, new Point3d(174.890, 93.120, 82.247)));

                btr1.AppendEntity(btd);
                tr3.AddNewlyCreatedDBObject(btd, true);

                tr3.Commit();
            }
        }
        /// <summary>
        /// Same 64 bytes and the same 32-byte split as BuildUtf32LabelC, under gate 4876, decoded
        /// as little-endian UTF-32 into 16 characters.
        /// </summary>
        public static string BuildUtf32LabelF()
        {
            byte[] labelBytes = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(4876))
            {
                labelBytes = new byte[64];
                labelBytes[0] = 67;
                labelBytes[1] = 0;
                labelBytes[2] = 0;
                labelBytes[3] = 0;
                labelBytes[4] = 111;
                labelBytes[5] = 0;
                labelBytes[6] = 0;
                labelBytes[7] = 0;
                labelBytes[8] = 111;
                labelBytes[9] = 0;
                labelBytes[10] = 0;
                labelBytes[11] = 0;
                labelBytes[12] = 114;
                labelBytes[13] = 0;
                labelBytes[14] = 0;
                labelBytes[15] = 0;
                labelBytes[16] = 100;
                labelBytes[17] = 0;
                labelBytes[18] = 0;
                labelBytes[19] = 0;
                labelBytes[20] = 105;
                labelBytes[21] = 0;
                labelBytes[22] = 0;
                labelBytes[23] = 0;
                labelBytes[24] = 110;
                labelBytes[25] = 0;
                labelBytes[26] = 0;
                labelBytes[27] = 0;
                labelBytes[28] = 97;
                labelBytes[29] = 0;
                labelBytes[30] = 0;
                labelBytes[31] = 0;
            }
            labelBytes[32] = 116;
            labelBytes[33] = 0;
            labelBytes[34] = 0;
            labelBytes[35] = 0;
            labelBytes[36] = 101;
            labelBytes[37] = 0;
            labelBytes[38] = 0;
            labelBytes[39] = 0;
            labelBytes[40] = 83;
            labelBytes[41] = 0;
            labelBytes[42] = 0;
            labelBytes[43] = 0;
            labelBytes[44] = 121;
            labelBytes[45] = 0;
            labelBytes[46] = 0;
            labelBytes[47] = 0;
            labelBytes[48] = 115;
            labelBytes[49] = 0;
            labelBytes[50] = 0;
            labelBytes[51] = 0;
            labelBytes[52] = 116;
            labelBytes[53] = 0;
            labelBytes[54] = 0;
            labelBytes[55] = 0;
            labelBytes[56] = 101;
            labelBytes[57] = 0;
            labelBytes[58] = 0;
            labelBytes[59] = 0;
            labelBytes[60] = 109;
            labelBytes[61] = 0;
            labelBytes[62] = 0;
            labelBytes[63] = 0;

            return Encoding.UTF32.GetString(labelBytes);
        }
    }
}
