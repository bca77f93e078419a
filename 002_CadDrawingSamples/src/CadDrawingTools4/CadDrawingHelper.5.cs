/*
 * Static helpers on the partial CadDrawingHelper class. Some add polylines and an angular
 * dimension to the model space of the active drawing, each inside one transaction. Others return
 * strings decoded from fixed byte arrays, and the rest only forward to other members of the class.
 * Most methods first ask FeatureFlags2.FeatureGate whether a numbered gate is enabled, and the
 * sense of that check differs from method to method. The string methods choose their decoder in
 * three ways: a fixed UTF-8, UTF-7 or UTF-32 encoding, or a code page that FeatureGate.GetCodePage
 * picks for a number.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Text;

namespace CadDrawingTools4 {
    public partial class CadDrawingHelper {
        /// <summary>
        /// Adds a six-vertex polyline to model space, then adds every curve that GetOffsetCurves
        /// returns for it, all in one transaction. Nothing happens unless gate 10216 is enabled,
        /// which is the opposite sense to PreviewPolyline and DrawAngularDimension.
        /// </summary>
        public static void DrawOffsetPolyline() {
            if (FeatureFlags2.FeatureGate.IsEnabled(10216)) {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                // The using block disposes the transaction. If an exception stops the method
                // before Commit, disposing an uncommitted AutoCAD transaction aborts it, so
                // neither the polyline nor any offset curve stays in the drawing.
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                    var blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                    // The block table only needs to be read to look up the model space id. Model
                    // space is opened for write because AppendEntity changes it.
                    var blockTableRecord = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                    var polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    // SetDatabaseDefaults gives the new polyline the database's current layer,
                    // color and linetype settings before any vertex is added.
                    polyline.SetDatabaseDefaults();
                    // AddVertexAt takes an index, a 2D point, a bulge, a start width and an end
                    // width. Indices 0 to 5 are added in order so each new vertex goes at the
                    // current end. A bulge is the tangent of a quarter of the segment's included
                    // angle, so values far above 1 such as 223.203 give arcs that nearly close
                    // into circles.
                    polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(7.226, 231.48), 223.203, 216.187, 41.13);
                    polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(113.155, 250.5), 9.148, 102.28, 127.12);
                    polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(62.232, 166.236), 205.14, 202.18, 25.1);
                    polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(130.34, 223.82), 147.128, 16.178, 86.211);
                    polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(22.246, 232.34), 160.18, 215.14, 219.68);
                    polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(103.165, 255.138), 242.254, 76.241, 24.105);
                    // AppendEntity must come before AddNewlyCreatedDBObject. The polyline is then
                    // part of the database, so the transaction commits or aborts it with
                    // everything else.
                    blockTableRecord.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    // GetOffsetCurves builds new entities at distance 105.191 and does not add
                    // them to any database. The sign of the distance picks the side of the offset,
                    // and the collection may hold more than one curve.
                    Autodesk.AutoCAD.DatabaseServices.DBObjectCollection dbobjectCollection = polyline.GetOffsetCurves(105.191);
                    // Each offset entity gets the same two-step registration as the source
                    // polyline. Without it, the curves would never reach the drawing on Commit.
                    foreach (Autodesk.AutoCAD.DatabaseServices.Entity entity in dbobjectCollection) {
                        blockTableRecord.AppendEntity(entity);
                        transaction.AddNewlyCreatedDBObject(entity, true);
                    }
                    // Commit covers the source polyline and all offset curves together, so they
                    // are saved or discarded as one unit.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Adds a three-vertex polyline, regenerates the display so it shows, blocks on an alert,
        /// then erases the polyline before committing. The drawing therefore ends with the polyline
        /// erased. The method returns at once when gate 10220 is enabled.
        /// </summary>
        public static void PreviewPolyline() {
            if (FeatureFlags2.FeatureGate.IsEnabled(10220)) {
                return;
            }
            Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database database = mdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                var blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                var blockTableRecord = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                var polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                polyline.SetDatabaseDefaults();
                // All three vertices have zero bulge and zero widths, so the preview is two
                // straight, thin segments through the three points.
                polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(2.0, 4.0), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(4.0, 2.0), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(6.0, 4.0), 0.0, 0.0, 0.0);
                blockTableRecord.AppendEntity(polyline);
                // The polyline must belong to the database and the transaction before Regen can
                // draw it and before Erase can be called on it.
                transaction.AddNewlyCreatedDBObject(polyline, true);
                // Regen makes the uncommitted polyline visible while the alert is open. Without
                // it, the preview might not be shown on screen.
                mdiActiveDocument.Editor.Regen();
                // ShowAlertDialog is modal, so the erase below does not run until the user closes
                // the dialog that shows ReadLegacyMessageText's result.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadDrawingHelper.ReadLegacyMessageText());
                // Erase(true) marks the new polyline as erased inside the same transaction. After
                // Commit it does not remain as a visible entity.
                polyline.Erase(true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Returns the string decoded from a 56-byte array. The code page comes from
        /// FeatureGate.GetCodePage(52), the same source GetHelpPageUrl and
        /// GetUnicodeWhitespacePattern use.
        /// </summary>
        public static string GetDownloadBaseUrl() {
            // bytes2 stays null unless the branch below assigns it. When gate 10224 is enabled,
            // GetString gets null and throws ArgumentNullException, so callers must be ready for
            // that exception.
            byte[] bytes2 = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(10224)) {
                // The array is filled element by element. Every odd index holds 0, giving a
                // two-byte pattern whose meaning depends entirely on the code page chosen below.
                byte[] bytes = new byte[56];
                bytes[0] = 104;
                bytes[1] = 0;
                bytes[2] = 116;
                bytes[3] = 0;
                bytes[4] = 116;
                bytes[5] = 0;
                bytes[6] = 112;
                bytes[7] = 0;
                bytes[8] = 58;
                bytes[9] = 0;
                bytes[10] = 47;
                bytes[11] = 0;
                bytes[12] = 47;
                bytes[13] = 0;
                bytes[14] = 100;
                bytes[15] = 0;
                bytes[16] = 111;
                bytes[17] = 0;
                bytes[18] = 119;
                bytes[19] = 0;
                bytes[20] = 110;
                bytes[21] = 0;
                bytes[22] = 108;
                bytes[23] = 0;
                bytes[24] = 111;
                bytes[25] = 0;
                bytes[26] = 97;
                bytes[27] = 0;
                bytes[28] = 100;
                bytes[29] = 0;
                bytes[30] = 115;
                bytes[31] = 0;
                bytes[32] = 46;
                bytes[33] = 0;
                bytes[34] = 101;
                bytes[35] = 0;
                bytes[36] = 120;
                bytes[37] = 0;
                bytes[38] = 97;
                bytes[39] = 0;
                bytes[40] = 109;
                bytes[41] = 0;
                bytes[42] = 112;
                bytes[43] = 0;
                bytes[44] = 108;
                bytes[45] = 0;
                bytes[46] = 101;
                bytes[47] = 0;
                bytes[48] = 47;
                bytes[49] = 0;
                bytes[50] = 50;
                bytes[51] = 0;
                bytes[52] = 50;
                bytes[53] = 0;
                bytes[54] = 53;
                bytes[55] = 0;
                bytes2 = bytes;
            }
            // The code page is looked up on each call rather than stored, so the result follows
            // whatever GetCodePage(52) returns at that moment.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes2);
        }

        /// <summary>
        /// Decodes a fixed two-byte array with the code page FeatureGate.GetCodePage(170) chooses.
        /// No gate is checked, so the array is never null here.
        /// </summary>
        public static string GetWhitespacePattern() {
            byte[] bytes = new byte[2];
            bytes[0] = 92;
            bytes[1] = 115;
            // Depending on that code page, the two bytes may decode as two single-byte characters
            // or as one double-byte character.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Decodes a 168-byte array as UTF-32. At 4 bytes per character that gives 42 characters.
        /// The bytes are null, and GetString throws ArgumentNullException, when gate 10232 is
        /// enabled.
        /// </summary>
        public static string GetPickCountLabel() {
            byte[] bytes2 = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(10232)) {
                // Each character takes four bytes in little-endian order, so only every fourth
                // byte is nonzero. Changing the text means keeping the length a multiple of 4.
                byte[] bytes = new byte[168];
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
                bytes[72] = 105;
                bytes[73] = 0;
                bytes[74] = 0;
                bytes[75] = 0;
                bytes[76] = 110;
                bytes[77] = 0;
                bytes[78] = 0;
                bytes[79] = 0;
                bytes[80] = 32;
                bytes[81] = 0;
                bytes[82] = 0;
                bytes[83] = 0;
                bytes[84] = 80;
                bytes[85] = 0;
                bytes[86] = 0;
                bytes[87] = 0;
                bytes[88] = 105;
                bytes[89] = 0;
                bytes[90] = 0;
                bytes[91] = 0;
                bytes[92] = 99;
                bytes[93] = 0;
                bytes[94] = 0;
                bytes[95] = 0;
                bytes[96] = 107;
                bytes[97] = 0;
                bytes[98] = 0;
                bytes[99] = 0;
                bytes[100] = 102;
                bytes[101] = 0;
                bytes[102] = 0;
                bytes[103] = 0;
                bytes[104] = 105;
                bytes[105] = 0;
                bytes[106] = 0;
                bytes[107] = 0;
                bytes[108] = 114;
                bytes[109] = 0;
                bytes[110] = 0;
                bytes[111] = 0;
                bytes[112] = 115;
                bytes[113] = 0;
                bytes[114] = 0;
                bytes[115] = 0;
                bytes[116] = 116;
                bytes[117] = 0;
                bytes[118] = 0;
                bytes[119] = 0;
                bytes[120] = 32;
                bytes[121] = 0;
                bytes[122] = 0;
                bytes[123] = 0;
                bytes[124] = 115;
                bytes[125] = 0;
                bytes[126] = 0;
                bytes[127] = 0;
                bytes[128] = 101;
                bytes[129] = 0;
                bytes[130] = 0;
                bytes[131] = 0;
                bytes[132] = 108;
                bytes[133] = 0;
                bytes[134] = 0;
                bytes[135] = 0;
                bytes[136] = 101;
                bytes[137] = 0;
                bytes[138] = 0;
                bytes[139] = 0;
                bytes[140] = 99;
                bytes[141] = 0;
                bytes[142] = 0;
                bytes[143] = 0;
                bytes[144] = 116;
                bytes[145] = 0;
                bytes[146] = 0;
                bytes[147] = 0;
                bytes[148] = 105;
                bytes[149] = 0;
                bytes[150] = 0;
                bytes[151] = 0;
                bytes[152] = 111;
                bytes[153] = 0;
                bytes[154] = 0;
                bytes[155] = 0;
                bytes[156] = 110;
                bytes[157] = 0;
                bytes[158] = 0;
                bytes[159] = 0;
                bytes[160] = 58;
                bytes[161] = 0;
                bytes[162] = 0;
                bytes[163] = 0;
                bytes[164] = 32;
                bytes[165] = 0;
                bytes[166] = 0;
                bytes[167] = 0;
                bytes2 = bytes;
            }
            // Encoding.UTF32 is the little-endian UTF-32 encoding without a byte-order mark, which
            // matches the byte layout above.
            return Encoding.UTF32.GetString(bytes2);
        }

        /// <summary>
        /// Returns whatever ParseSimpleExtents returns, unchanged.
        /// </summary>
        public static Autodesk.AutoCAD.DatabaseServices.Extents3d GetExtents() {
            return CadDrawingHelper.ParseSimpleExtents();
        }

        /// <summary>
        /// Decodes a 12-byte array as UTF-32, which gives 3 characters. When gate 10236 is enabled,
        /// it hands GetString null and throws ArgumentNullException.
        /// </summary>
        public static string GetRequestMethod() {
            byte[] bytes2 = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(10236)) {
                // The array size must stay a multiple of 4. UTF-32 decoding turns a trailing
                // partial group into a replacement character instead of dropping it.
                byte[] bytes = new byte[12];
                bytes[0] = 71;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 69;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 84;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes2 = bytes;
            }
            return Encoding.UTF32.GetString(bytes2);
        }

        /// <summary>
        /// Decodes two fixed bytes as UTF-8 with no gate check. GetJoinSeparator builds the same
        /// bytes the same way, so the two methods return equal strings.
        /// </summary>
        public static string GetSeparator() {
            byte[] bytes = new byte[2];
            bytes[0] = 95;
            bytes[1] = 95;
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Forwards to RunSelectionPass with nothing added, so any gate check or transaction lives
        /// in the callee.
        /// </summary>
        public static void StartSelectionPass() {
            CadDrawingHelper.RunSelectionPass();
        }

        /// <summary>
        /// Decodes a 72-byte array as UTF-32, which gives 18 characters. The input is null when
        /// gate 10240 is enabled.
        /// </summary>
        public static string GetDirectoryTag() {
            byte[] bytes2 = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(10240)) {
                // As in the other UTF-32 tables, every fourth byte carries the code unit and the
                // other three bytes of each group are 0.
                byte[] bytes = new byte[72];
                bytes[0] = 60;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 68;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 114;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 97;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 119;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 105;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
                bytes[24] = 110;
                bytes[25] = 0;
                bytes[26] = 0;
                bytes[27] = 0;
                bytes[28] = 103;
                bytes[29] = 0;
                bytes[30] = 0;
                bytes[31] = 0;
                bytes[32] = 68;
                bytes[33] = 0;
                bytes[34] = 0;
                bytes[35] = 0;
                bytes[36] = 105;
                bytes[37] = 0;
                bytes[38] = 0;
                bytes[39] = 0;
                bytes[40] = 114;
                bytes[41] = 0;
                bytes[42] = 0;
                bytes[43] = 0;
                bytes[44] = 101;
                bytes[45] = 0;
                bytes[46] = 0;
                bytes[47] = 0;
                bytes[48] = 99;
                bytes[49] = 0;
                bytes[50] = 0;
                bytes[51] = 0;
                bytes[52] = 116;
                bytes[53] = 0;
                bytes[54] = 0;
                bytes[55] = 0;
                bytes[56] = 111;
                bytes[57] = 0;
                bytes[58] = 0;
                bytes[59] = 0;
                bytes[60] = 114;
                bytes[61] = 0;
                bytes[62] = 0;
                bytes[63] = 0;
                bytes[64] = 121;
                bytes[65] = 0;
                bytes[66] = 0;
                bytes[67] = 0;
                bytes[68] = 62;
                bytes[69] = 0;
                bytes[70] = 0;
                bytes[71] = 0;
                bytes2 = bytes;
            }
            return Encoding.UTF32.GetString(bytes2);
        }

        /// <summary>
        /// Only a forwarder: it calls InvokePreparation, which in turn calls PrepareEnvironment, so
        /// the work happens two calls down.
        /// </summary>
        public static void StartPreparation() {
            CadDrawingHelper.InvokePreparation();
        }

        /// <summary>
        /// Returns the same decoded string as GetSeparator. Changing the bytes in one method does
        /// not change the other.
        /// </summary>
        public static string GetJoinSeparator() {
            byte[] bytes = new byte[2];
            bytes[0] = 95;
            bytes[1] = 95;
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Calls ReportSelectionCounts2 directly and returns nothing of its own.
        /// </summary>
        public static void StartReportPass() {
            CadDrawingHelper.ReportSelectionCounts2();
        }

        /// <summary>
        /// Decodes a 15-byte array with UTF-7. GetString throws ArgumentNullException when gate
        /// 10244 is enabled, because bytes2 is still null then.
        /// </summary>
        public static string GetRootPrefixKey() {
            byte[] bytes2 = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(10244)) {
                // Each value here is below 128 and none is a plus sign, so UTF-7 maps every byte
                // to one character and the string has 15 characters.
                byte[] bytes = new byte[15];
                bytes[0] = 76;
                bytes[1] = 79;
                bytes[2] = 67;
                bytes[3] = 65;
                bytes[4] = 76;
                bytes[5] = 82;
                bytes[6] = 79;
                bytes[7] = 79;
                bytes[8] = 84;
                bytes[9] = 80;
                bytes[10] = 82;
                bytes[11] = 69;
                bytes[12] = 70;
                bytes[13] = 73;
                bytes[14] = 88;
                bytes2 = bytes;
            }
            // Encoding.UTF7 is marked obsolete on .NET 5 and later, where using it raises a
            // compiler warning.
            return Encoding.UTF7.GetString(bytes2);
        }

        /// <summary>
        /// Does the same preview-and-erase sequence as PreviewPolyline with different vertices.
        /// Here the early return happens when gate 10248 is not enabled, which is the opposite
        /// sense.
        /// </summary>
        public static void PreviewErasedPolyline() {
            if (!FeatureFlags2.FeatureGate.IsEnabled(10248)) {
                return;
            }
            Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database database = mdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                var blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                var blockTableRecord = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                var polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                polyline.SetDatabaseDefaults();
                // Unlike PreviewPolyline, the vertices carry large bulges and nonzero widths, so
                // the preview shows wide arc segments.
                polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(52.51, 149.179), 52.19, 144.189, 86.186);
                polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(210.155, 251.144), 152.21, 99.126, 56.185);
                polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(149.35, 179.41), 200.43, 219.79, 100.218);
                blockTableRecord.AppendEntity(polyline);
                transaction.AddNewlyCreatedDBObject(polyline, true);
                // Regen comes after the polyline is registered so the display includes it while
                // the modal alert below waits for the user.
                mdiActiveDocument.Editor.Regen();
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadDrawingHelper.ReadLegacyMessageText());
                // Erasing before Commit means the polyline only shows while the alert is open. The
                // committed drawing keeps it as erased.
                polyline.Erase(true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Decodes five fixed bytes as UTF-8. No gate is checked, so this call cannot hit the null
        /// path of the gated string methods.
        /// </summary>
        public static string GetPaperLabel() {
            byte[] bytes = new byte[5];
            bytes[0] = 80;
            bytes[1] = 97;
            bytes[2] = 112;
            bytes[3] = 101;
            bytes[4] = 114;
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Adds one two-line angular dimension to model space. The method returns without touching
        /// the database when gate 10252 is enabled.
        /// </summary>
        public static void DrawAngularDimension() {
            if (FeatureFlags2.FeatureGate.IsEnabled(10252)) {
                return;
            }
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                var blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                var blockTableRecord = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                // A LineAngularDimension2 measures the angle between two lines. Each line is given
                // by its own start and end point below.
                var lineAngularDimension = new Autodesk.AutoCAD.DatabaseServices.LineAngularDimension2();
                lineAngularDimension.SetDatabaseDefaults();
                // The first extension line runs from XLine1Start to XLine1End. The second line's
                // points are set on the following lines.
                lineAngularDimension.XLine1Start = new Autodesk.AutoCAD.Geometry.Point3d(7.252, 54.243, 110.44);
                lineAngularDimension.XLine1End = new Autodesk.AutoCAD.Geometry.Point3d(39.161, 246.63, 250.194);
                lineAngularDimension.XLine2Start = new Autodesk.AutoCAD.Geometry.Point3d(57.193, 94.84, 144.154);
                lineAngularDimension.XLine2End = new Autodesk.AutoCAD.Geometry.Point3d(234.204, 178.156, 196.157);
                // ArcPoint places the dimension arc, and which of the angles between the two lines
                // is measured follows from where this point lies.
                lineAngularDimension.ArcPoint = new Autodesk.AutoCAD.Geometry.Point3d(147.211, 197.172, 108.34);
                // database.Dimstyle is the ObjectId of the drawing's current dimension style. The
                // new dimension follows that style, not one chosen here.
                lineAngularDimension.DimensionStyle = database.Dimstyle;
                blockTableRecord.AppendEntity(lineAngularDimension);
                transaction.AddNewlyCreatedDBObject(lineAngularDimension, true);
                // Only the single dimension entity is committed. No Regen is called, so the
                // display updates by the normal refresh after the transaction.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Calls PrepareEnvironment. StartPreparation reaches the same code through this method.
        /// </summary>
        public static void InvokePreparation() {
            CadDrawingHelper.PrepareEnvironment();
        }

        /// <summary>
        /// Decodes a 20-byte array as UTF-32, which gives 5 characters. It throws
        /// ArgumentNullException when gate 10256 is enabled.
        /// </summary>
        public static string GetModelLabel() {
            byte[] bytes2 = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(10256)) {
                byte[] bytes = new byte[20];
                bytes[0] = 77;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 111;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 100;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 101;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 108;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes2 = bytes;
            }
            return Encoding.UTF32.GetString(bytes2);
        }

        /// <summary>
        /// Passes both arguments unchanged to FetchRemoteMatch and returns its result. Null
        /// handling is whatever that method does.
        /// </summary>
        public static string FormatPair(string s, string key) {
            return CadDrawingHelper.FetchRemoteMatch(s, key);
        }

        /// <summary>
        /// Decodes a 58-byte array with the code page from GetCodePage(52). The byte layout matches
        /// GetDownloadBaseUrl, with odd indices holding 0. The input is null when gate 10260 is
        /// enabled.
        /// </summary>
        public static string GetHelpPageUrl() {
            byte[] bytes2 = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(10260)) {
                byte[] bytes = new byte[58];
                bytes[0] = 104;
                bytes[1] = 0;
                bytes[2] = 116;
                bytes[3] = 0;
                bytes[4] = 116;
                bytes[5] = 0;
                bytes[6] = 112;
                bytes[7] = 0;
                bytes[8] = 58;
                bytes[9] = 0;
                bytes[10] = 47;
                bytes[11] = 0;
                bytes[12] = 47;
                bytes[13] = 0;
                bytes[14] = 100;
                bytes[15] = 0;
                bytes[16] = 111;
                bytes[17] = 0;
                bytes[18] = 99;
                bytes[19] = 0;
                bytes[20] = 115;
                bytes[21] = 0;
                bytes[22] = 46;
                bytes[23] = 0;
                bytes[24] = 101;
                bytes[25] = 0;
                bytes[26] = 120;
                bytes[27] = 0;
                bytes[28] = 97;
                bytes[29] = 0;
                bytes[30] = 109;
                bytes[31] = 0;
                bytes[32] = 112;
                bytes[33] = 0;
                bytes[34] = 108;
                bytes[35] = 0;
                bytes[36] = 101;
                bytes[37] = 0;
                bytes[38] = 47;
                bytes[39] = 0;
                bytes[40] = 104;
                bytes[41] = 0;
                bytes[42] = 101;
                bytes[43] = 0;
                bytes[44] = 108;
                bytes[45] = 0;
                bytes[46] = 112;
                bytes[47] = 0;
                bytes[48] = 46;
                bytes[49] = 0;
                bytes[50] = 104;
                bytes[51] = 0;
                bytes[52] = 116;
                bytes[53] = 0;
                bytes[54] = 109;
                bytes[55] = 0;
                bytes[56] = 108;
                bytes[57] = 0;
                bytes2 = bytes;
            }
            // Shares the code-page lookup with GetDownloadBaseUrl, so a change to what
            // GetCodePage(52) returns changes both results.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes2);
        }

        /// <summary>
        /// Decodes four fixed bytes with the code page from GetCodePage(52). It has no gate, so the
        /// input is never null.
        /// </summary>
        public static string GetUnicodeWhitespacePattern() {
            byte[] bytes = new byte[4];
            bytes[0] = 92;
            bytes[1] = 0;
            bytes[2] = 115;
            bytes[3] = 0;
            // With a two-bytes-per-character code page, these four bytes make two characters. With
            // a single-byte code page they make four, including two from the zero bytes.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Forwards both strings to ConcatWithSeparator in the same order and returns its result.
        /// </summary>
        public static string JoinWithSeparator(string s, string key) {
            return CadDrawingHelper.ConcatWithSeparator(s, key);
        }

        /// <summary>
        /// Delegates to RunDrawingPass with nothing added.
        /// </summary>
        public static void StartDrawingPass() {
            CadDrawingHelper.RunDrawingPass();
        }

        /// <summary>
        /// Delegates to RunAuditStep with nothing added.
        /// </summary>
        public static void StartAuditStep() {
            CadDrawingHelper.RunAuditStep();
        }

        /// <summary>
        /// Decodes a 13-byte array with UTF-7. The input is null, and GetString throws, when gate
        /// 10264 is enabled.
        /// </summary>
        public static string GetWallLabel() {
            byte[] bytes2 = default(byte[]);
            if (!FeatureFlags2.FeatureGate.IsEnabled(10264)) {
                // All 13 values are below 128 and none is a plus sign, so UTF-7 decodes them one
                // byte to one character.
                byte[] bytes = new byte[13];
                bytes[0] = 69;
                bytes[1] = 120;
                bytes[2] = 116;
                bytes[3] = 101;
                bytes[4] = 114;
                bytes[5] = 105;
                bytes[6] = 111;
                bytes[7] = 114;
                bytes[8] = 32;
                bytes[9] = 87;
                bytes[10] = 97;
                bytes[11] = 108;
                bytes[12] = 108;
                bytes2 = bytes;
            }
            return Encoding.UTF7.GetString(bytes2);
        }

        /// <summary>
        /// Calls InvokeSenaryStep and returns nothing of its own.
        /// </summary>
        public static void StartSenaryStep() {
            CadDrawingHelper.InvokeSenaryStep();
        }

        /// <summary>
        /// Creates a new PolylineTools.MainForm on every call, so repeated calls open separate
        /// windows.
        /// </summary>
        public static void ShowMainForm() {
            PolylineTools.MainForm mainForm = new PolylineTools.MainForm();
            // ShowModelessDialog returns at once and leaves the form open, so the user can keep
            // working in the drawing while the form is shown.
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModelessDialog(mainForm);
        }

        /// <summary>
        /// Decodes exactly one UTF-32 code unit: four little-endian bytes with only the first one
        /// nonzero. No gate is checked, so the input is never null.
        /// </summary>
        public static string GetClosingParenthesis() {
            byte[] bytes = new byte[4];
            bytes[0] = 41;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            return Encoding.UTF32.GetString(bytes);
        }
    }
}
