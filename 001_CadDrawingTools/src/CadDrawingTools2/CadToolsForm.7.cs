/*
 * Adds static routines to the partial CadToolsForm that write into the active AutoCAD document,
 * and others that turn fixed byte arrays into strings. The two polygon routines each build a
 * closed six-vertex polyline with arc segments and varying widths. Each one rotates the polyline
 * about the current UCS Z axis and commits it to model space inside one transaction.
 * ApplyTextStyleFonts changes the current text style, and RenameLayerStateIfFree changes the
 * drawing's layer-state list. The string getters decode their bytes with UTF-7, UTF-8, UTF-32 or
 * an encoding named by FeatureFlags.FeatureGate.GetText, and the InvokeStep methods are
 * parameterless entry points that each forward to one routine.
 */
using System.Windows.Forms;
using System.Security.Cryptography;
using Excel = Microsoft.Office.Interop.Excel;
using System.Text;
using System.ComponentModel;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using PaletteSet = Autodesk.AutoCAD.Windows.PaletteSet;
using Image = System.Drawing.Image;
using System.CodeDom;
using System.Drawing.Text;
using System.ComponentModel.Design;

namespace CadDrawingTools2
{
    public partial class CadToolsForm : Form
    {
        /// <summary>
        /// Draws one closed polyline with arc segments into model space of the active document, and
        /// does nothing unless feature gate 15388 is enabled. All database work sits in one
        /// transaction that is committed at the end. If anything throws before Commit, the using
        /// block disposes the uncommitted transaction, which aborts it and leaves the drawing
        /// unchanged.
        /// </summary>
        public static void AddRotatedPolygonToModelSpace()
        {
            if (FeatureFlags.FeatureGate.IsEnabled(15388))
            {
                // MdiActiveDocument is the document with focus, so the polyline lands in that
                // drawing and the rotation uses that document's editor UCS.
                Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // The block table is only read to look up the model-space record id. The
                    // model-space record must be opened ForWrite because AppendEntity modifies it.
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],OpenMode.ForWrite) as BlockTableRecord;

                    Polyline polyline_arc_bulge = new Polyline();

                    // SetDatabaseDefaults gives the new entity the working database's current
                    // layer, color, linetype and similar settings before it is added.
                    polyline_arc_bulge.SetDatabaseDefaults();
                    // Each AddVertexAt call passes the index, a 2D point, the bulge, the start
                    // width and the end width. The bulge is the tangent of a quarter of the arc's
                    // included angle, so 110.214 gives 4·atan(110.214) ≈ 6.247 rad, about 358°: an
                    // arc that nearly closes on itself. The width along this segment changes from
                    // 28.123 to 246.112.
                    polyline_arc_bulge.AddVertexAt(0, new Point2d(239.152, 77.17), 110.214, 28.123, 246.112);
                    // Indices rise by one from 0, so each call appends after the previous vertex,
                    // and segment n runs from vertex n to vertex n+1.
                    polyline_arc_bulge.AddVertexAt(1, new Point2d(103.27, 122.158), 11.243, 144.98, 46.119);
                    polyline_arc_bulge.AddVertexAt(2, new Point2d(170.108, 179.168), 120.1, 54.68, 200.8);
                    polyline_arc_bulge.AddVertexAt(3, new Point2d(72.57, 72.153), 193.62, 43.195, 233.43);
                    polyline_arc_bulge.AddVertexAt(4, new Point2d(194.104, 182.134), 78.248, 245.176, 5.186);
                    polyline_arc_bulge.AddVertexAt(5, new Point2d(121.238, 224.94), 197.94, 183.69, 179.167);
                    // Closed adds a sixth segment from vertex 5 back to vertex 0. That closing
                    // segment takes the bulge 197.94 and the widths 183.69 to 179.167 stored on
                    // vertex 5.
                    polyline_arc_bulge.Closed = true;

                    // Taking the Z axis from the current UCS makes the rotation happen in the
                    // plane the user is working in. That plane differs from the world XY plane
                    // when the UCS is tilted.
                    CoordinateSystem3d coordinate = doc.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d;
                    // Matrix3d.Rotation takes radians, so 249.7856 is about 39.75 full turns.
                    // Removing 39 turns of 2π (≈245.044) leaves an effective rotation of ≈4.741
                    // rad, about 271.7° counter-clockwise about the UCS Z axis through the given
                    // point.
                    polyline_arc_bulge.TransformBy(Matrix3d.Rotation(249.7856, coordinate.Zaxis,
                        new Point3d(210.66, 86.114, 51.83)));

                    // AppendEntity gives the polyline an ObjectId in model space, and
                    // AddNewlyCreatedDBObject hands it to the transaction. Both must happen before
                    // Commit so the new object is owned by the database and closed with the
                    // transaction.
                    btr.AppendEntity(polyline_arc_bulge);
                    tr.AddNewlyCreatedDBObject(polyline_arc_bulge, true);
                    tr.Commit();
                };
            }
        }
        /// <summary>
        /// Returns text decoded from 20 bytes as UTF-32 at four bytes per character, so the result
        /// has five characters. The else branch runs when gate 15392 is disabled; it allocates the
        /// array and writes bytes 0–9. Bytes 10–19 are written after the if/else.
        /// </summary>
        public static string BuildUtf32Label()
        {
            byte[] bytes = default;
            if(FeatureFlags.FeatureGate.IsEnabled(15392))
            {

            }
            else
            {

            bytes = new byte[20];
                bytes[0] = 86;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 105;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 101;
                bytes[9] = 0;
            }
            bytes[10] = 0;
            bytes[11] = 0;
            bytes[12] = 119;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[16] = 49;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            // Encoding.UTF32 reads each group of four bytes as one code point, low byte first.
            return Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Parameterless forwarder with the same effect as calling AddRotatedPolygonToModelSpace
        /// directly, including its gate 15388 check.
        /// </summary>
        public static void InvokeStepOne()
        {
            AddRotatedPolygonToModelSpace();
        }
        /// <summary>
        /// Forwards to ApplyTextStyleFonts, so the current text style is changed in one committed
        /// transaction.
        /// </summary>
        public static void InvokeStepTwo()
        {
            ApplyTextStyleFonts();
        }
        /// <summary>
        /// Points the current text style at the big-font and font files returned by
        /// GetBigFontFileName and GetFontFilePath, inside one committed transaction.
        /// </summary>
        public static void ApplyTextStyleFonts()
        {
            Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                // database.Textstyle is the ObjectId of the drawing's current text style, so only
                // that one style record changes. The record is opened ForWrite so its properties
                // can be set.
                TextStyleTableRecord textStyle = transaction.GetObject(database.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
                // Both file names are assigned before Commit, so either both changes persist or,
                // if either getter throws, the transaction aborts and neither does.
                textStyle.BigFontFileName = GetBigFontFileName();
                textStyle.FileName = GetFontFilePath();
                transaction.Commit();
            }
        }
        /// <summary>
        /// Decodes 10 bytes with the encoding whose name FeatureFlags.FeatureGate.GetText(84)
        /// returns. Encoding.GetEncoding throws ArgumentException when that name is not a known
        /// encoding.
        /// </summary>
        public static string GetSecondaryKeywordText()
        {
            byte[] bytes = new byte[10];
            bytes[0] = 80;
            bytes[1] = 0;
            bytes[2] = 97;
            bytes[3] = 0;
            bytes[4] = 112;
            bytes[5] = 0;
            bytes[6] = 101;
            bytes[7] = 0;
            bytes[8] = 114;
            bytes[9] = 0;
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(bytes);
        }
        /// <summary>
        /// Builds a 13-byte array and decodes it with the encoding named by GetText(0). Bytes 0–6
        /// are set in the else branch when gate 15400 is disabled, and bytes 7–12 are set
        /// afterwards.
        /// </summary>
        public static string GetEncodedTypeName()
        {
            byte[] bytes = default;
            if(FeatureFlags.FeatureGate.IsEnabled(15400))
            {

            }
            else
            {

            bytes = new byte[13];
                bytes[0] = 67;
                bytes[1] = 111;
                bytes[2] = 108;
                bytes[3] = 111;
                bytes[4] = 114;
                bytes[5] = 76;
                bytes[6] = 105;
            }
            bytes[7] = 110;
            bytes[8] = 101;
            bytes[9] = 116;
            bytes[10] = 121;
            bytes[11] = 112;
            bytes[12] = 101;
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(bytes);
        }
        /// <summary>
        /// Decodes five bytes as UTF-7. GetModelKeywordText below holds identical bytes and uses
        /// the same encoding, so the two return equal strings.
        /// </summary>
        public static string GetModelLabelUtf7()
        {
            byte[] bytes = new byte[5];
            bytes[0] = 77;
            bytes[1] = 111;
            bytes[2] = 100;
            bytes[3] = 101;
            bytes[4] = 108;
            return Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Same bytes and encoding as GetModelLabelUtf7, so it returns the same string; changing
        /// one does not change the other.
        /// </summary>
        public static string GetModelKeywordText()
        {
            byte[] bytes = new byte[5];
            bytes[0] = 77;
            bytes[1] = 111;
            bytes[2] = 100;
            bytes[3] = 101;
            bytes[4] = 108;
            return Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Each byte below 128 decodes to one UTF-8 character, so these two bytes yield a
        /// two-character string.
        /// </summary>
        public static string GetNumericLabelUtf8()
        {
            byte[] bytes = new byte[2];
            bytes[0] = 54;
            bytes[1] = 51;
            return Encoding.UTF8.GetString(bytes);
        }
        public static void InvokeStepThree()
        {
            AddSecondRotatedPolygonToModelSpace();
        }
        /// <summary>
        /// Forwards to RenameLayerStateIfFree, which changes the drawing only when its source layer
        /// state exists and its target name is unused.
        /// </summary>
        public static void InvokeStepFour()
        {
            RenameLayerStateIfFree();
        }
        public static void InvokeStepFive()
        {
            AddLineAndAlert();
        }
        /// <summary>
        /// Fills 26 bytes and decodes them with the encoding named by GetText(84). Bytes 0–12 are
        /// set in the else branch when gate 15404 is disabled, and bytes 13–25 afterwards.
        /// GetPolylineTypeName below writes the same byte values under gate 15412.
        /// </summary>
        public static string GetCoordinateTypeName()
        {
            byte[] bytes = default;
            if(FeatureFlags.FeatureGate.IsEnabled(15404))
            {

            }
            else
            {

            bytes = new byte[26];
                bytes[0] = 67;
                bytes[1] = 0;
                bytes[2] = 111;
                bytes[3] = 0;
                bytes[4] = 108;
                bytes[5] = 0;
                bytes[6] = 111;
                bytes[7] = 0;
                bytes[8] = 114;
                bytes[9] = 0;
                bytes[10] = 76;
                bytes[11] = 0;
                bytes[12] = 105;
            }
            bytes[13] = 0;
            bytes[14] = 110;
            bytes[15] = 0;
            bytes[16] = 101;
            bytes[17] = 0;
            bytes[18] = 116;
            bytes[19] = 0;
            bytes[20] = 121;
            bytes[21] = 0;
            bytes[22] = 112;
            bytes[23] = 0;
            bytes[24] = 101;
            bytes[25] = 0;
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(bytes);
        }
        public static void InvokeStepSix()
        {
            AddLineToChosenSpace();
        }
        /// <summary>
        /// The second polygon routine reverses the gate logic of AddRotatedPolygonToModelSpace. The
        /// drawing work sits in the else branch, so it runs only while gate 15408 is disabled; when
        /// the gate is enabled, the method returns without touching the drawing.
        /// </summary>
        public static void AddSecondRotatedPolygonToModelSpace()
        {
            if(FeatureFlags.FeatureGate.IsEnabled(15408))
            {

            }
            else
            {

                Document document = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                Database database = document.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    // Same vertex layout as the first polygon: index, point, bulge, start width
                    // and end width. A bulge of 25.239 gives 4·atan(25.239) ≈ 6.125 rad, an arc of
                    // about 351°.
                    polyline.AddVertexAt(0, new Point2d(194.44, 55.71), 25.239, 251.207, 42.224);
                    polyline.AddVertexAt(1, new Point2d(216.197, 196.207), 208.41, 48.55, 62.94);
                    polyline.AddVertexAt(2, new Point2d(144.57, 208.119), 208.94, 209.108, 251.3);
                    polyline.AddVertexAt(3, new Point2d(251.85, 248.248), 156.65, 185.105, 68.214);
                    polyline.AddVertexAt(4, new Point2d(159.241, 111.226), 203.41, 164.15, 19.211);
                    polyline.AddVertexAt(5, new Point2d(71.155, 253.118), 162.32, 157.253, 189.229);
                    // The closing segment runs from vertex 5 back to vertex 0 using vertex 5's
                    // bulge of 162.32 and widths of 157.253 to 189.229.
                    polyline.Closed = true;
                    CoordinateSystem3d coordinate = document.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d;
                    // 40.7855 radians is 6 full turns (≈37.699) plus ≈3.086 rad, so the net
                    // rotation is about 176.8° about the UCS Z axis through the given point.
                    polyline.TransformBy(Matrix3d.Rotation(40.7855, coordinate.Zaxis,
                        new Point3d(201.112, 214.215, 140.238)));

                    // The rotation is applied before the entity is added, so the object stored in
                    // model space already has its final position when the transaction commits.
                    modelSpace.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    transaction.Commit();
                };
            }
        }
        public static void InvokeStepSeven()
        {
            AddPolylineToModelSpace();
        }
        public static void InvokeStepEight()
        {
            // Forwards to CountSelectedObjects2, which is a different method from
            // CountSelectedObjects reached through InvokeStepThirteen.
            CountSelectedObjects2();
        }
        public static void InvokeStepNine()
        {
            DeleteLayerStateByName();
        }
        /// <summary>
        /// Writes the same 26 byte values and uses the same encoding as GetCoordinateTypeName, but
        /// its else branch is tied to gate 15412 instead of 15404.
        /// </summary>
        public static string GetPolylineTypeName()
        {
            byte[] bytes = default;
            if(FeatureFlags.FeatureGate.IsEnabled(15412))
            {

            }
            else
            {

            bytes = new byte[26];
                bytes[0] = 67;
                bytes[1] = 0;
                bytes[2] = 111;
                bytes[3] = 0;
                bytes[4] = 108;
                bytes[5] = 0;
                bytes[6] = 111;
                bytes[7] = 0;
                bytes[8] = 114;
                bytes[9] = 0;
                bytes[10] = 76;
                bytes[11] = 0;
                bytes[12] = 105;
            }
            bytes[13] = 0;
            bytes[14] = 110;
            bytes[15] = 0;
            bytes[16] = 101;
            bytes[17] = 0;
            bytes[18] = 116;
            bytes[19] = 0;
            bytes[20] = 121;
            bytes[21] = 0;
            bytes[22] = 112;
            bytes[23] = 0;
            bytes[24] = 101;
            bytes[25] = 0;
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(bytes);
        }
        /// <summary>
        /// UTF-7 can turn a run of several bytes into one character, so these 16 bytes may decode
        /// to fewer than 16 characters. Bytes 0–7 come from the else branch for gate 15416, and
        /// bytes 8–15 follow it.
        /// </summary>
        public static string GetLayerNameUtf7()
        {
            byte[] bytes = default;
            if(FeatureFlags.FeatureGate.IsEnabled(15416))
            {

            }
            else
            {

            bytes = new byte[16];
                bytes[0] = 43;
                bytes[1] = 101;
                bytes[2] = 71;
                bytes[3] = 53;
                bytes[4] = 98;
                bytes[5] = 109;
                bytes[6] = 103;
                bytes[7] = 45;
            }
            bytes[8] = 40;
            bytes[9] = 43;
            bytes[10] = 65;
            bytes[11] = 67;
            bytes[12] = 89;
            bytes[13] = 45;
            bytes[14] = 69;
            bytes[15] = 41;
            return Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Three bytes decoded as UTF-7.
        /// </summary>
        public static string GetNumericCodeUtf7()
        {
            byte[] bytes = new byte[3];
            bytes[0] = 49;
            bytes[1] = 52;
            bytes[2] = 48;
            return Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Assembles 28 bytes and decodes them as UTF-7, which may return fewer characters than
        /// bytes. Bytes 0–13 are set inside the else branch for gate 15420, and bytes 14–27 after
        /// it.
        /// </summary>
        public static string GetCircleCommandText()
        {
            byte[] bytes = default;
            if(FeatureFlags.FeatureGate.IsEnabled(15420))
            {

            }
            else
            {

            bytes = new byte[28];
                bytes[0] = 46;
                bytes[1] = 43;
                bytes[2] = 65;
                bytes[3] = 70;
                bytes[4] = 56;
                bytes[5] = 45;
                bytes[6] = 99;
                bytes[7] = 105;
                bytes[8] = 114;
                bytes[9] = 99;
                bytes[10] = 108;
                bytes[11] = 101;
                bytes[12] = 32;
                bytes[13] = 49;
            }
            bytes[14] = 50;
            bytes[15] = 57;
            bytes[16] = 44;
            bytes[17] = 50;
            bytes[18] = 51;
            bytes[19] = 57;
            bytes[20] = 44;
            bytes[21] = 49;
            bytes[22] = 51;
            bytes[23] = 50;
            bytes[24] = 32;
            bytes[25] = 49;
            bytes[26] = 54;
            bytes[27] = 32;
            return Encoding.UTF7.GetString(bytes);
        }
        public static void InvokeStepTen()
        {
            RunNestedTransactionCommand();
        }
        /// <summary>
        /// Forwards to DrawCirclesWithLinetype with no arguments, so any input it needs comes from
        /// that method itself.
        /// </summary>
        public static void InvokeStepEleven()
        {
            DrawCirclesWithLinetype();
        }
        /// <summary>
        /// Ten bytes decoded with the encoding named by GetText(84), as in GetSecondaryKeywordText.
        /// The length of the result depends on that encoding.
        /// </summary>
        public static string GetModelNameText()
        {
            byte[] bytes = new byte[10];
            bytes[0] = 77;
            bytes[1] = 0;
            bytes[2] = 111;
            bytes[3] = 0;
            bytes[4] = 100;
            bytes[5] = 0;
            bytes[6] = 101;
            bytes[7] = 0;
            bytes[8] = 108;
            bytes[9] = 0;
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(bytes);
        }
        /// <summary>
        /// Two bytes decoded with the encoding named by GetText(0), the same name source
        /// GetEncodedTypeName uses.
        /// </summary>
        public static string GetNumericCodeText()
        {
            byte[] bytes = new byte[2];
            bytes[0] = 53;
            bytes[1] = 57;
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(bytes);
        }
        public static void InvokeStepTwelve()
        {
            PromptLineInSpace();
        }
        public static void InvokeStepThirteen()
        {
            CountSelectedObjects();
        }
        public static void InvokeStepFourteen()
        {
            DeleteLayerState();
        }
        /// <summary>
        /// Forwards to SetTextStyleFonts, which is a different method from ApplyTextStyleFonts
        /// reached through InvokeStepTwo.
        /// </summary>
        public static void InvokeStepFifteen()
        {
            SetTextStyleFonts();
        }
        /// <summary>
        /// Three bytes below 128 decoded as UTF-8, giving three characters.
        /// </summary>
        public static string GetNumericLabelText()
        {
            byte[] bytes = new byte[3];
            bytes[0] = 50;
            bytes[1] = 51;
            bytes[2] = 55;
            return Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Twelve bytes of UTF-32 give three characters. Bytes 0–5 are set only in the else branch
        /// for gate 15424, and bytes 6–11 are set afterwards.
        /// </summary>
        public static string GetYearLabelText()
        {
            byte[] bytes = default;
            if(FeatureFlags.FeatureGate.IsEnabled(15424))
            {

            }
            else
            {

            bytes = new byte[12];
                bytes[0] = 89;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 101;
                bytes[5] = 0;
            }
            bytes[6] = 0;
            bytes[7] = 0;
            bytes[8] = 115;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            return Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// 112 bytes decoded as UTF-32 yield 28 characters. The else branch for gate 15428 fills
        /// bytes 0–57, and bytes 58–111 are written after it regardless of the gate.
        /// </summary>
        public static string GetWebsiteUrlText()
        {
            byte[] bytes = default;
            if(FeatureFlags.FeatureGate.IsEnabled(15428))
            {

            }
            else
            {

            bytes = new byte[112];
                bytes[0] = 104;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 116;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 116;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 112;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 58;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 47;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
                bytes[24] = 47;
                bytes[25] = 0;
                bytes[26] = 0;
                bytes[27] = 0;
                bytes[28] = 119;
                bytes[29] = 0;
                bytes[30] = 0;
                bytes[31] = 0;
                bytes[32] = 119;
                bytes[33] = 0;
                bytes[34] = 0;
                bytes[35] = 0;
                bytes[36] = 119;
                bytes[37] = 0;
                bytes[38] = 0;
                bytes[39] = 0;
                bytes[40] = 46;
                bytes[41] = 0;
                bytes[42] = 0;
                bytes[43] = 0;
                bytes[44] = 99;
                bytes[45] = 0;
                bytes[46] = 0;
                bytes[47] = 0;
                bytes[48] = 97;
                bytes[49] = 0;
                bytes[50] = 0;
                bytes[51] = 0;
                bytes[52] = 100;
                bytes[53] = 0;
                bytes[54] = 0;
                bytes[55] = 0;
                bytes[56] = 116;
                bytes[57] = 0;
            }
            bytes[58] = 0;
            bytes[59] = 0;
            bytes[60] = 111;
            bytes[61] = 0;
            bytes[62] = 0;
            bytes[63] = 0;
            bytes[64] = 111;
            bytes[65] = 0;
            bytes[66] = 0;
            bytes[67] = 0;
            bytes[68] = 108;
            bytes[69] = 0;
            bytes[70] = 0;
            bytes[71] = 0;
            bytes[72] = 115;
            bytes[73] = 0;
            bytes[74] = 0;
            bytes[75] = 0;
            bytes[76] = 46;
            bytes[77] = 0;
            bytes[78] = 0;
            bytes[79] = 0;
            bytes[80] = 101;
            bytes[81] = 0;
            bytes[82] = 0;
            bytes[83] = 0;
            bytes[84] = 120;
            bytes[85] = 0;
            bytes[86] = 0;
            bytes[87] = 0;
            bytes[88] = 97;
            bytes[89] = 0;
            bytes[90] = 0;
            bytes[91] = 0;
            bytes[92] = 109;
            bytes[93] = 0;
            bytes[94] = 0;
            bytes[95] = 0;
            bytes[96] = 112;
            bytes[97] = 0;
            bytes[98] = 0;
            bytes[99] = 0;
            bytes[100] = 108;
            bytes[101] = 0;
            bytes[102] = 0;
            bytes[103] = 0;
            bytes[104] = 101;
            bytes[105] = 0;
            bytes[106] = 0;
            bytes[107] = 0;
            bytes[108] = 47;
            bytes[109] = 0;
            bytes[110] = 0;
            bytes[111] = 0;
            return Encoding.UTF32.GetString(bytes);
        }
        public static void InvokeStepSixteen()
        {
            AddSampleDimensionFirst();
        }
        /// <summary>
        /// Six bytes decoded with the encoding named by GetText(84).
        /// </summary>
        public static string GetNumericCodeEncodedText()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 49;
            bytes[1] = 0;
            bytes[2] = 53;
            bytes[3] = 0;
            bytes[4] = 50;
            bytes[5] = 0;
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(bytes);
        }
        /// <summary>
        /// Bytes 0–7 come from the else branch for gate 15432 and bytes 8–15 are set after it. All
        /// 16 bytes are then decoded as UTF-7.
        /// </summary>
        public static string GetOldColorTypeName()
        {
            byte[] bytes = default;
            if(FeatureFlags.FeatureGate.IsEnabled(15432))
            {

            }
            else
            {

            bytes = new byte[16];
                bytes[0] = 79;
                bytes[1] = 108;
                bytes[2] = 100;
                bytes[3] = 67;
                bytes[4] = 111;
                bytes[5] = 108;
                bytes[6] = 111;
                bytes[7] = 114;
            }
            bytes[8] = 76;
            bytes[9] = 105;
            bytes[10] = 110;
            bytes[11] = 101;
            bytes[12] = 116;
            bytes[13] = 121;
            bytes[14] = 112;
            bytes[15] = 101;
            return Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Decodes 56 bytes with the encoding named by GetText(84). Bytes 0–27 are set in the else
        /// branch for gate 15436, and bytes 28–55 after it.
        /// </summary>
        public static string GetWarningMessageText()
        {
            byte[] bytes = default;
            if(FeatureFlags.FeatureGate.IsEnabled(15436))
            {

            }
            else
            {

            bytes = new byte[56];
                bytes[0] = 78;
                bytes[1] = 0;
                bytes[2] = 117;
                bytes[3] = 0;
                bytes[4] = 109;
                bytes[5] = 0;
                bytes[6] = 98;
                bytes[7] = 0;
                bytes[8] = 101;
                bytes[9] = 0;
                bytes[10] = 114;
                bytes[11] = 0;
                bytes[12] = 32;
                bytes[13] = 0;
                bytes[14] = 111;
                bytes[15] = 0;
                bytes[16] = 102;
                bytes[17] = 0;
                bytes[18] = 32;
                bytes[19] = 0;
                bytes[20] = 111;
                bytes[21] = 0;
                bytes[22] = 98;
                bytes[23] = 0;
                bytes[24] = 106;
                bytes[25] = 0;
                bytes[26] = 101;
                bytes[27] = 0;
            }
            bytes[28] = 99;
            bytes[29] = 0;
            bytes[30] = 116;
            bytes[31] = 0;
            bytes[32] = 115;
            bytes[33] = 0;
            bytes[34] = 32;
            bytes[35] = 0;
            bytes[36] = 115;
            bytes[37] = 0;
            bytes[38] = 101;
            bytes[39] = 0;
            bytes[40] = 108;
            bytes[41] = 0;
            bytes[42] = 101;
            bytes[43] = 0;
            bytes[44] = 99;
            bytes[45] = 0;
            bytes[46] = 116;
            bytes[47] = 0;
            bytes[48] = 101;
            bytes[49] = 0;
            bytes[50] = 100;
            bytes[51] = 0;
            bytes[52] = 58;
            bytes[53] = 0;
            bytes[54] = 32;
            bytes[55] = 0;
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(bytes);
        }
        /// <summary>
        /// Three bytes decoded as UTF-7.
        /// </summary>
        public static string GetSecondNumericCodeUtf7()
        {
            byte[] bytes = new byte[3];
            bytes[0] = 49;
            bytes[1] = 56;
            bytes[2] = 52;
            return Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Decodes 28 bytes as UTF-8. Bytes 0–14 are set in the else branch for gate 15440, and
        /// bytes 15–27 after it.
        /// </summary>
        public static string GetSiteAddressText()
        {
            byte[] bytes = default;
            if(FeatureFlags.FeatureGate.IsEnabled(15440))
            {

            }
            else
            {

            bytes = new byte[28];
                bytes[0] = 104;
                bytes[1] = 116;
                bytes[2] = 116;
                bytes[3] = 112;
                bytes[4] = 58;
                bytes[5] = 47;
                bytes[6] = 47;
                bytes[7] = 119;
                bytes[8] = 119;
                bytes[9] = 119;
                bytes[10] = 46;
                bytes[11] = 99;
                bytes[12] = 97;
                bytes[13] = 100;
                bytes[14] = 116;
            }
            bytes[15] = 111;
            bytes[16] = 111;
            bytes[17] = 108;
            bytes[18] = 115;
            bytes[19] = 46;
            bytes[20] = 101;
            bytes[21] = 120;
            bytes[22] = 97;
            bytes[23] = 109;
            bytes[24] = 112;
            bytes[25] = 108;
            bytes[26] = 101;
            bytes[27] = 47;
            return Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Renames a layer state in the active drawing, taking both names from
        /// FeatureFlags.FeatureGate.GetText with keys 64006 and 64007.
        /// </summary>
        public static void RenameLayerStateIfFree()
        {
            LayerStateManager layerStates = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string sourceName = FeatureFlags.FeatureGate.GetText(64006);
            string targetName = FeatureFlags.FeatureGate.GetText(64007);
            // The rename runs only when the source state exists and the target name is not already
            // taken. A missing source or an existing target leaves the layer states unchanged. If
            // both keys return the same existing name, the second check fails and nothing happens.
            if (layerStates.HasLayerState(sourceName) &&
                !layerStates.HasLayerState(targetName))
            {
                // LayerStateManager acts on the database directly here; no transaction is opened
                // around the rename.
                layerStates.RenameLayerState(sourceName, targetName);
            }
        }
        public static void InvokeStepSeventeen()
        {
            AddSampleDimensionSecond();
        }
        /// <summary>
        /// Same five bytes as GetModelLabelUtf7, but decoded with UTF-8 instead of UTF-7.
        /// </summary>
        public static string GetModelLabelText()
        {
            byte[] bytes = new byte[5];
            bytes[0] = 77;
            bytes[1] = 111;
            bytes[2] = 100;
            bytes[3] = 101;
            bytes[4] = 108;
            return Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Forwards to CountSelectedEntities2 with no arguments.
        /// </summary>
        public static void InvokeStepEighteen()
        {
            CountSelectedEntities2();
        }

    }
}
