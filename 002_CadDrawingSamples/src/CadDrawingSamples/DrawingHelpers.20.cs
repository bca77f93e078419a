/*
 * Adds entities to the active drawing's model space, builds short strings from hard-coded byte
 * arrays, and forwards calls to other members of the partial DrawingHelpers class. Each drawing
 * method takes the active document's database and, inside one transaction, opens the block table
 * for read and the model-space record for write. It then creates an entity, applies database
 * defaults, appends the entity and registers it with the transaction before committing. Each
 * drawing method is gated by FeatureFlags2.FeatureGate with an integer id; two of them first
 * create a named layer if it is absent. The string builders fill a byte buffer and decode it with
 * a fixed encoding or one chosen through FeatureGate.GetCodePage, and the RunStep and wrapper
 * methods keep no state and only call another member.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System;

namespace CadDrawingSamples
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Adds one single-line text entity to model space, but only when feature gate 17120
        /// reports enabled; otherwise it returns without touching the database.
        /// </summary>
        public static void AddTextToModelSpace()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(17120))
            {
                // The active document's database is the target, and every object below is opened
                // through this one transaction, so all changes commit or roll back together.
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // The block table is only read to look up the model-space record id, so read
                    // access is enough; the record itself is opened for write because AppendEntity
                    // changes it.
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Create the text.
                    DBText txt = new DBText();

                    // Defaults are applied before position, height and string are set, so the
                    // explicit values below are the ones kept, while the text takes the database's
                    // current layer, color and similar display properties.
                    txt.SetDatabaseDefaults();

                    txt.Position = new Point3d(91.221, 3.146, 232.113);
                    txt.Height = 83.19;
                    // The string comes from GetHelloWorldText; the position and the height of
                    // 83.19 drawing units are fixed.
                    txt.TextString = GetHelloWorldText();

                    // Add the text to the drawing.
                    btr.AppendEntity(txt);
                    // Registering the new entity lets the commit keep it and lets an abort remove
                    // it; appending alone leaves it outside the transaction's control.
                    tr.AddNewlyCreatedDBObject(txt, true);

                    // Commit the changes and dispose of the transaction.
                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// The buffer is created and its first six bytes set only inside the gate 17124 check; the
        /// last six are set after it.
        /// </summary>
        public static string BuildTextFromBytes()
        {
            byte[] buffer = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17124))
            {
                buffer = new byte[12];

                buffer[0] = 111;
                buffer[1] = 0;
                buffer[2] = 0;
                buffer[3] = 0;
                buffer[4] = 114;
                buffer[5] = 0;
            }
            buffer[6] = 0;
            buffer[7] = 0;
            buffer[8] = 62;
            buffer[9] = 0;
            buffer[10] = 0;
            buffer[11] = 0;
            // UTF-32 here is little-endian, so each group of four bytes becomes one character with
            // its low byte first, and 12 bytes give three characters.
            return System.Text.Encoding.UTF32.GetString(buffer);
        }
        /// <summary>
        /// Forwards both points unchanged to DrawLineBetween and adds nothing of its own.
        /// </summary>
        public static void DrawSegmentBetween(Point3d pt1, Point3d pt2)
        {
            DrawLineBetween(pt1, pt2);
        }
        /// <summary>
        /// Runs AddTwoSolids, which draws only when gate 17172 is not enabled.
        /// </summary>
        public static void RunStepOne()
        {
            AddTwoSolids();
        }
        /// <summary>
        /// Returns whatever NormalizeExtents gives for the same extents.
        /// </summary>
        public static Extents3d GetAdjustedExtents(Extents3d extents)
        {
            return NormalizeExtents(extents);
        }
        /// <summary>
        /// Adds an infinite construction line based at pt1 to model space when gate 17128 is
        /// enabled.
        /// </summary>
        public static void AddXlineFromPoints(Point3d pt1, Point3d pt2)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(17128))
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Create the infinite line.
                    Xline xl = new Xline();
                    xl.BasePoint = pt1;
                    // The direction takes the X and Y differences between the points but a
                    // constant Z of 232 whatever either point's Z is; for pt1 (0,0,0) and pt2
                    // (3,4,0) the vector passed is (3,4,232).
                    xl.UnitDir = new Vector3d(pt2.X - pt1.X, pt2.Y - pt1.Y, 232);

                    // Here defaults come after the geometry; they set display properties such as
                    // layer and color, not the base point or direction.
                    xl.SetDatabaseDefaults();

                    // Add the line to the drawing.
                    btr.AppendEntity(xl);
                    tr.AddNewlyCreatedDBObject(xl, true);

                    // Without this commit, disposing the transaction at the end of the using block
                    // discards the new line.
                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Builds a 31-byte buffer; the first 16 bytes are set only inside the gate 17132 check and
        /// the remaining 15 after it.
        /// </summary>
        public static string GetSelectedCountMessage3()
        {
            byte[] buffer = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17132))
            {
                buffer = new byte[31];

                buffer[0] = 78;
                buffer[1] = 117;
                buffer[2] = 109;
                buffer[3] = 98;
                buffer[4] = 101;
                buffer[5] = 114;
                buffer[6] = 32;
                buffer[7] = 111;
                buffer[8] = 102;
                buffer[9] = 32;
                buffer[10] = 111;
                buffer[11] = 98;
                buffer[12] = 106;
                buffer[13] = 101;
                buffer[14] = 99;
                buffer[15] = 116;
            }
            buffer[16] = 115;
            buffer[17] = 32;
            buffer[18] = 115;
            buffer[19] = 101;
            buffer[20] = 108;
            buffer[21] = 101;
            buffer[22] = 99;
            buffer[23] = 116;
            buffer[24] = 101;
            buffer[25] = 100;
            buffer[26] = 58;
            buffer[27] = 32;
            buffer[28] = 49;
            buffer[29] = 54;
            buffer[30] = 57;
            // Every byte here is below 128 and none is the UTF-7 shift character, so UTF-7 decodes
            // them one byte per character, 31 characters in all.
            return System.Text.Encoding.UTF7.GetString(buffer);
        }
        /// <summary>
        /// Builds an 84-byte buffer, setting the first 42 bytes only inside the gate 17136 check
        /// and the last 42 after it.
        /// </summary>
        public static string GetEncodedPromptText()
        {
            byte[] buffer = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17136))
            {
                buffer = new byte[84];

                buffer[0] = 78;
                buffer[1] = 0;
                buffer[2] = 117;
                buffer[3] = 0;
                buffer[4] = 109;
                buffer[5] = 0;
                buffer[6] = 98;
                buffer[7] = 0;
                buffer[8] = 101;
                buffer[9] = 0;
                buffer[10] = 114;
                buffer[11] = 0;
                buffer[12] = 32;
                buffer[13] = 0;
                buffer[14] = 111;
                buffer[15] = 0;
                buffer[16] = 102;
                buffer[17] = 0;
                buffer[18] = 32;
                buffer[19] = 0;
                buffer[20] = 111;
                buffer[21] = 0;
                buffer[22] = 98;
                buffer[23] = 0;
                buffer[24] = 106;
                buffer[25] = 0;
                buffer[26] = 101;
                buffer[27] = 0;
                buffer[28] = 99;
                buffer[29] = 0;
                buffer[30] = 116;
                buffer[31] = 0;
                buffer[32] = 115;
                buffer[33] = 0;
                buffer[34] = 32;
                buffer[35] = 0;
                buffer[36] = 105;
                buffer[37] = 0;
                buffer[38] = 110;
                buffer[39] = 0;
                buffer[40] = 32;
                buffer[41] = 0;
            }
            buffer[42] = 80;
            buffer[43] = 0;
            buffer[44] = 105;
            buffer[45] = 0;
            buffer[46] = 99;
            buffer[47] = 0;
            buffer[48] = 107;
            buffer[49] = 0;
            buffer[50] = 102;
            buffer[51] = 0;
            buffer[52] = 105;
            buffer[53] = 0;
            buffer[54] = 114;
            buffer[55] = 0;
            buffer[56] = 115;
            buffer[57] = 0;
            buffer[58] = 116;
            buffer[59] = 0;
            buffer[60] = 32;
            buffer[61] = 0;
            buffer[62] = 115;
            buffer[63] = 0;
            buffer[64] = 101;
            buffer[65] = 0;
            buffer[66] = 108;
            buffer[67] = 0;
            buffer[68] = 101;
            buffer[69] = 0;
            buffer[70] = 99;
            buffer[71] = 0;
            buffer[72] = 116;
            buffer[73] = 0;
            buffer[74] = 105;
            buffer[75] = 0;
            buffer[76] = 111;
            buffer[77] = 0;
            buffer[78] = 110;
            buffer[79] = 0;
            buffer[80] = 58;
            buffer[81] = 0;
            buffer[82] = 32;
            buffer[83] = 0;
            // Decodes with the encoding whose code page FeatureGate.GetCodePage returns for 52;
            // every odd-indexed byte is zero, so the buffer reads as 42 characters only if that
            // code page is a little-endian two-byte one.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(buffer);
        }
        public static void RunStepTwo()
        {
            // Delegates to ReportImpliedAndNewSelection.
            ReportImpliedAndNewSelection();
        }
        /// <summary>
        /// Unlike the gated builders, it allocates and fills all six bytes unconditionally; each is
        /// below 128, so UTF-8 yields six characters.
        /// </summary>
        public static string GetPdModeName2()
        {
            byte[] buffer = new byte[6];

            buffer[0] = 80;
            buffer[1] = 68;
            buffer[2] = 77;
            buffer[3] = 79;
            buffer[4] = 68;
            buffer[5] = 69;
            return System.Text.Encoding.UTF8.GetString(buffer);
        }
        public static void RunStepThree()
        {
            AddDisplacedCircle();
        }
        /// <summary>
        /// Same 31-byte layout and 16/15 split as GetSelectedCountMessage3, differing only at
        /// indices 29 and 30, but gated by 17144 and decoded through the code page GetCodePage
        /// returns for 170.
        /// </summary>
        public static string GetErrorMessage()
        {
            byte[] buffer = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17144))
            {
                buffer = new byte[31];

                buffer[0] = 78;
                buffer[1] = 117;
                buffer[2] = 109;
                buffer[3] = 98;
                buffer[4] = 101;
                buffer[5] = 114;
                buffer[6] = 32;
                buffer[7] = 111;
                buffer[8] = 102;
                buffer[9] = 32;
                buffer[10] = 111;
                buffer[11] = 98;
                buffer[12] = 106;
                buffer[13] = 101;
                buffer[14] = 99;
                buffer[15] = 116;
            }
            buffer[16] = 115;
            buffer[17] = 32;
            buffer[18] = 115;
            buffer[19] = 101;
            buffer[20] = 108;
            buffer[21] = 101;
            buffer[22] = 99;
            buffer[23] = 116;
            buffer[24] = 101;
            buffer[25] = 100;
            buffer[26] = 58;
            buffer[27] = 32;
            buffer[28] = 49;
            buffer[29] = 57;
            buffer[30] = 49;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(buffer);
        }
        public static void RunStepFour()
        {
            // Delegates to RunTwentyFirstStage.
            RunTwentyFirstStage();
        }
        public static void RunStepFive()
        {
            // Delegates to CountBlockSelection.
            CountBlockSelection();
        }
        public static void RunStepSix()
        {
            // Delegates to AddSolidPair.
            AddSolidPair();
        }
        public static void RunStepSeven()
        {
            // Delegates to PurgeTemporaryLayer.
            PurgeTemporaryLayer();
        }
        /// <summary>
        /// Builds a 13-byte buffer, sets the first seven bytes only inside the gate 17148 check and
        /// the last six after it, and decodes through the code page GetCodePage returns for 170, as
        /// GetErrorMessage does.
        /// </summary>
        public static string GetGreetingText2()
        {
            byte[] buffer = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17148))
            {
                buffer = new byte[13];

                buffer[0] = 72;
                buffer[1] = 101;
                buffer[2] = 108;
                buffer[3] = 108;
                buffer[4] = 111;
                buffer[5] = 44;
                buffer[6] = 32;
            }
            buffer[7] = 87;
            buffer[8] = 111;
            buffer[9] = 114;
            buffer[10] = 108;
            buffer[11] = 100;
            buffer[12] = 46;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(buffer);
        }
        public static void RunStepEight()
        {
            // Runs CreateNamedLayerCircle, which draws only when gate 17160 is enabled.
            CreateNamedLayerCircle();
        }
        /// <summary>
        /// Same 12-byte UTF-32 scheme as BuildTextFromBytes but gated by 17152: six bytes inside
        /// the check, six after it, three characters out.
        /// </summary>
        public static string GetHeaderText()
        {
            byte[] buffer = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17152))
            {
                buffer = new byte[12];

                buffer[0] = 65;
                buffer[1] = 0;
                buffer[2] = 0;
                buffer[3] = 0;
                buffer[4] = 66;
                buffer[5] = 0;
            }
            buffer[6] = 0;
            buffer[7] = 0;
            buffer[8] = 67;
            buffer[9] = 0;
            buffer[10] = 0;
            buffer[11] = 0;
            return System.Text.Encoding.UTF32.GetString(buffer);
        }
        public static void RunStepNine()
        {
            // Runs CreateOffsetLayerCircle, which draws only when gate 17168 is enabled.
            CreateOffsetLayerCircle();
        }
        /// <summary>
        /// When gate 17160 is enabled, makes sure a layer named by GetEncodedTextTen exists and
        /// puts a circle on it in model space, both in one transaction.
        /// </summary>
        public static void CreateNamedLayerCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(17160))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                    string layerName = GetEncodedTextTen();

                    // Checking first avoids adding a second record with an existing name, which
                    // the layer table rejects; an existing layer is reused as it is.
                    if (!lt.Has(layerName))
                    {
                        LayerTableRecord ltr = new LayerTableRecord();
                        ltr.Name = layerName;

                        // The table was opened for read and must be upgraded to write before Add;
                        // this happens only when a layer is actually added.
                        lt.UpgradeOpen();
                        lt.Add(ltr);

                        // The new layer is registered before the circle refers to it by name, so
                        // the layer and the circle persist together at the commit.
                        tr.AddNewlyCreatedDBObject(ltr, true);
                    }

                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Create the circle.
                    Circle c = new Circle();

                    // Defaults come first so the layer assignment below overrides the default
                    // layer; swapping the two would leave the circle on the database's current
                    // layer.
                    c.SetDatabaseDefaults();

                    c.Center = new Point3d(153.19, 43.49, 163.37);
                    c.Radius = 95.207;

                    c.Layer = layerName;

                    btr.AppendEntity(c);
                    tr.AddNewlyCreatedDBObject(c, true);

                    tr.Commit();
                }
            }
        }
        public static void DrawGuideBetween(Point3d pt1, Point3d pt2)
        {
            // Forwards both points to ConnectPoints.
            ConnectPoints(pt1, pt2);
        }
        /// <summary>
        /// Builds a 112-byte buffer with the first 56 bytes set only inside the gate 17164 check
        /// and the last 56 after it.
        /// </summary>
        public static string GetCountPrefixText()
        {
            byte[] buffer = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17164))
            {
                buffer = new byte[112];

                buffer[0] = 78;
                buffer[1] = 0;
                buffer[2] = 0;
                buffer[3] = 0;
                buffer[4] = 117;
                buffer[5] = 0;
                buffer[6] = 0;
                buffer[7] = 0;
                buffer[8] = 109;
                buffer[9] = 0;
                buffer[10] = 0;
                buffer[11] = 0;
                buffer[12] = 98;
                buffer[13] = 0;
                buffer[14] = 0;
                buffer[15] = 0;
                buffer[16] = 101;
                buffer[17] = 0;
                buffer[18] = 0;
                buffer[19] = 0;
                buffer[20] = 114;
                buffer[21] = 0;
                buffer[22] = 0;
                buffer[23] = 0;
                buffer[24] = 32;
                buffer[25] = 0;
                buffer[26] = 0;
                buffer[27] = 0;
                buffer[28] = 111;
                buffer[29] = 0;
                buffer[30] = 0;
                buffer[31] = 0;
                buffer[32] = 102;
                buffer[33] = 0;
                buffer[34] = 0;
                buffer[35] = 0;
                buffer[36] = 32;
                buffer[37] = 0;
                buffer[38] = 0;
                buffer[39] = 0;
                buffer[40] = 111;
                buffer[41] = 0;
                buffer[42] = 0;
                buffer[43] = 0;
                buffer[44] = 98;
                buffer[45] = 0;
                buffer[46] = 0;
                buffer[47] = 0;
                buffer[48] = 106;
                buffer[49] = 0;
                buffer[50] = 0;
                buffer[51] = 0;
                buffer[52] = 101;
                buffer[53] = 0;
                buffer[54] = 0;
                buffer[55] = 0;
            }
            buffer[56] = 99;
            buffer[57] = 0;
            buffer[58] = 0;
            buffer[59] = 0;
            buffer[60] = 116;
            buffer[61] = 0;
            buffer[62] = 0;
            buffer[63] = 0;
            buffer[64] = 115;
            buffer[65] = 0;
            buffer[66] = 0;
            buffer[67] = 0;
            buffer[68] = 32;
            buffer[69] = 0;
            buffer[70] = 0;
            buffer[71] = 0;
            buffer[72] = 115;
            buffer[73] = 0;
            buffer[74] = 0;
            buffer[75] = 0;
            buffer[76] = 101;
            buffer[77] = 0;
            buffer[78] = 0;
            buffer[79] = 0;
            buffer[80] = 108;
            buffer[81] = 0;
            buffer[82] = 0;
            buffer[83] = 0;
            buffer[84] = 101;
            buffer[85] = 0;
            buffer[86] = 0;
            buffer[87] = 0;
            buffer[88] = 99;
            buffer[89] = 0;
            buffer[90] = 0;
            buffer[91] = 0;
            buffer[92] = 116;
            buffer[93] = 0;
            buffer[94] = 0;
            buffer[95] = 0;
            buffer[96] = 101;
            buffer[97] = 0;
            buffer[98] = 0;
            buffer[99] = 0;
            buffer[100] = 100;
            buffer[101] = 0;
            buffer[102] = 0;
            buffer[103] = 0;
            buffer[104] = 58;
            buffer[105] = 0;
            buffer[106] = 0;
            buffer[107] = 0;
            buffer[108] = 32;
            buffer[109] = 0;
            buffer[110] = 0;
            buffer[111] = 0;
            // At four bytes per UTF-32 character, 112 bytes give 28 characters, 14 from each part
            // of the buffer.
            return System.Text.Encoding.UTF32.GetString(buffer);
        }

        /// <summary>
        /// Ignores pt1 and always returns Point3d.Origin, (0,0,0); GetSecondOriginPoint and
        /// GetThirdOriginPoint do the same.
        /// </summary>
        public static Point3d GetOriginPoint2(Point3d pt1)
        {
            Point3d origin = Point3d.Origin;
            return origin;
        }

        /// <summary>
        /// Follows the same steps as CreateNamedLayerCircle, gated by 17168, with the layer name
        /// from BuildTextUtf8C and a circle of radius 149.79 centered at (184.85, 197.141,
        /// 202.111).
        /// </summary>
        public static void CreateOffsetLayerCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(17168))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                    // If this name matches an existing layer, including one made by
                    // CreateNamedLayerCircle, the Has check reuses it instead of adding a record.
                    string layerName = BuildTextUtf8C();

                    if (!lt.Has(layerName))
                    {
                        LayerTableRecord ltr = new LayerTableRecord();
                        ltr.Name = layerName;

                        lt.UpgradeOpen();
                        lt.Add(ltr);

                        tr.AddNewlyCreatedDBObject(ltr, true);
                    }

                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Create the circle.
                    Circle c = new Circle();

                    c.SetDatabaseDefaults();

                    c.Center = new Point3d(184.85, 197.141, 202.111);
                    c.Radius = 149.79;

                    c.Layer = layerName;

                    btr.AppendEntity(c);
                    tr.AddNewlyCreatedDBObject(c, true);

                    tr.Commit();
                }
            }
        }
        public static Point3d GetSecondOriginPoint(Point3d pt1)
        {
            Point3d origin = Point3d.Origin;
            return origin;
        }

        public static void RunStepTen() {
			// Delegates to DrawAlignedDimension.
			DrawAlignedDimension();
		}
        /// <summary>
        /// Same six bytes as GetPdModeName2 but decoded with UTF-7; since all are below 128 and
        /// none is the shift character, both methods yield the same six characters.
        /// </summary>
        public static string GetPdModeUtf7Name()
        {
            byte[] buffer = new byte[6];

            buffer[0] = 80;
            buffer[1] = 68;
            buffer[2] = 77;
            buffer[3] = 79;
            buffer[4] = 68;
            buffer[5] = 69;
            return System.Text.Encoding.UTF7.GetString(buffer);
        }
        public static Point3d GetThirdOriginPoint(Point3d pt1)
        {
            Point3d origin = Point3d.Origin;
            return origin;
        }

        /// <summary>
        /// Adds two four-cornered filled solids to model space in one transaction; the gate test is
        /// negated, so unlike the other drawing methods here it draws when gate 17172 is not
        /// enabled.
        /// </summary>
        public static void AddTwoSolids()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(17172))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Create the solids.
                    Solid sld = new Solid(new Point3d(82.118, 188.243, 221.106), new Point3d(26.5, 59.2, 151.18), new Point3d(100.141, 53.255, 114.55), new Point3d(45.26, 36.99, 105.47));

                    // Defaults are applied after the corners are set through the constructor; they
                    // change display properties, not the corner points.
                    sld.SetDatabaseDefaults();

                    // Add the solid to the drawing.
                    btr.AppendEntity(sld);
                    tr.AddNewlyCreatedDBObject(sld, true);

                    // The second solid is built after the first is appended and registered; both
                    // become permanent only at the single commit below, so a failure before it
                    // keeps neither.
                    Solid sld2 = new Solid(new Point3d(92.183, 142.201, 79.14), new Point3d(116.51, 202.19, 69.227), new Point3d(43.186, 212.228, 140.171), new Point3d(213.45, 179.158, 135.202));

                    sld2.SetDatabaseDefaults();

                    // Add the solid to the drawing.
                    btr.AppendEntity(sld2);
                    tr.AddNewlyCreatedDBObject(sld2, true);

                    // Commit the changes and dispose of the transaction.
                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// The three bytes are all below 128 and none is the UTF-7 shift character, so they decode
        /// one for one into a three-character string with no gate check.
        /// </summary>
        public static string GetAbcText()
        {
            byte[] buffer = new byte[3];

            buffer[0] = 65;
            buffer[1] = 66;
            buffer[2] = 67;
            return System.Text.Encoding.UTF7.GetString(buffer);
        }
        /// <summary>
        /// Passes both corners through TransformPoint, rebuilds a box from the smaller and larger X
        /// and Y of the results, and drops Z.
        /// </summary>
        public static Extents3d FlattenExtents(Extents3d extents)
        {
            Point3d minPoint = TransformPoint(extents.MinPoint);
            Point3d maxPoint = TransformPoint(extents.MaxPoint);

            // Sorting per axis keeps the result a valid min/max box even if the transform reverses
            // an axis: transformed corners (5,2,7) and (1,8,3) give (1,2,0) to (5,8,0).
            double x1 = Math.Min(minPoint.X, maxPoint.X);
            double y1 = Math.Min(minPoint.Y, maxPoint.Y);

            double x2 = Math.Max(minPoint.X, maxPoint.X);
            double y2 = Math.Max(minPoint.Y, maxPoint.Y);

            // Only X and Y come from the input; Z is always 0.
            return new Extents3d(new Point3d(x1, y1, 0), new Point3d(x2, y2, 0));
        }
    }
}
