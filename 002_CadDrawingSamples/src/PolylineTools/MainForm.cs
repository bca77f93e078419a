/*
 * Builds text values from fixed byte arrays and adds entities to the model space of the active
 * AutoCAD drawing, with several steps depending on numbered checks against
 * FeatureFlags2.FeatureGate. The Get methods decode their arrays with UTF-32, UTF-7, UTF-8 or a
 * code page that FeatureGate.GetCodePage supplies. Several of them fill the first part of the
 * array only when their gate reports disabled. The two drawing methods each open the block table
 * and model space inside one transaction, append one new entity and commit. The Run methods are
 * thin entry points that hand off to a drawing method, Launch or LoadSettings, and share no state
 * beyond the active document.
 */
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace PolylineTools
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns the decoding of a 24-byte UTF-32 array. UTF-32 here is little-endian with four
        /// bytes per code point, so 24 bytes give six characters.
        /// </summary>
        public static string GetFirstUtf32Value()
        {
            // Gate 18416 decides who fills bytes 0 to 11. When it reports disabled, the array is
            // created and those bytes are set in the else block. Bytes 12 to 23 are assigned
            // afterwards on both paths.
            byte[] array = null; if (FeatureFlags2.FeatureGate.IsEnabled(18416))
            {
            }
            else
            { array = new byte[24];
            array[0] = 5;
            array[1] = 83;
            array[2] = 0;
            array[3] = 0;
            array[4] = 43;
            array[5] = 84;
            array[6] = 0;
            array[7] = 0;
            array[8] = 80;
            array[9] = 91;
            array[10] = 0;
            array[11] = 0; }
            array[12] = 135;
            array[13] = 101;
            array[14] = 0;
            array[15] = 0;
            array[16] = 246;
            array[17] = 78;
            array[18] = 0;
            array[19] = 0;
            array[20] = 57;
            array[21] = 89;
            array[22] = 0;
            array[23] = 0;
            // Each group of four bytes, read low byte first, becomes one character of the result.
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// Entry point that runs the radial dimension step. That step does nothing unless gate
        /// 18428 is enabled.
        /// </summary>
        public static void RunFirstSetup()
        {
            AddRadialDimensionToModelSpace();
        }

        /// <summary>
        /// Same pattern with 16 bytes, so four UTF-32 characters. Gate 18420 controls the first
        /// eight bytes.
        /// </summary>
        public static string GetSecondUtf32Value()
        {
            byte[] array = null; if (FeatureFlags2.FeatureGate.IsEnabled(18420))
            {
            }
            else
            { array = new byte[16];
            array[0] = 9;
            array[1] = 144;
            array[2] = 0;
            array[3] = 0;
            array[4] = 214;
            array[5] = 83;
            array[6] = 0;
            array[7] = 0; }
            array[8] = 135;
            array[9] = 101;
            array[10] = 0;
            array[11] = 0;
            array[12] = 246;
            array[13] = 78;
            array[14] = 0;
            array[15] = 0;
            // The result has four characters, because each four-byte group is one code point.
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// Decodes four bytes with the code page returned for 170. The resulting text depends on
        /// that code page, and a multi-byte code page can yield fewer than four characters.
        /// </summary>
        public static string GetEncodedTextA3()
        {
            byte[] array = new byte[]
            {
                178,
                191,
                183,
                214
            };
            // Encoding.GetEncoding throws if the returned code page is not available to the
            // runtime.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }

        /// <summary>
        /// Same shape as GetEncodedTextA3, with different bytes and the code page returned for 52.
        /// </summary>
        public static string GetEncodedTextB3()
        {
            byte[] array = new byte[]
            {
                221,
                79,
                88,
                91
            };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }

        /// <summary>
        /// Entry point that delegates entirely to Launch.
        /// </summary>
        public static void RunSecondSetup()
        {
            Launch();
        }

        /// <summary>
        /// Builds a 20-byte UTF-32 array, which gives five characters. Gate 18424 controls bytes 0
        /// to 9. This split falls inside the third four-byte group, so bytes 10 and 11 of that
        /// character are set outside the gated block.
        /// </summary>
        public static string GetThirdUtf32Value()
        {
            byte[] array = null; if (FeatureFlags2.FeatureGate.IsEnabled(18424))
            {
            }
            else
            { array = new byte[20];
            array[0] = 80;
            array[1] = 0;
            array[2] = 0;
            array[3] = 0;
            array[4] = 97;
            array[5] = 0;
            array[6] = 0;
            array[7] = 0;
            array[8] = 112;
            array[9] = 0; }
            array[10] = 0;
            array[11] = 0;
            array[12] = 101;
            array[13] = 0;
            array[14] = 0;
            array[15] = 0;
            array[16] = 114;
            array[17] = 0;
            array[18] = 0;
            array[19] = 0;
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// Decodes two bytes as UTF-8 with no gate.
        /// </summary>
        public static string GetUtf8Value()
        {
            byte[] array = new byte[]
            {
                56,
                55
            };
            return Encoding.UTF8.GetString(array);
        }

        /// <summary>
        /// Adds one radial dimension to model space. Unlike AddPolylineToModelSpace6, it runs only
        /// when its gate is enabled.
        /// </summary>
        public static void AddRadialDimensionToModelSpace()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(18428)) return;
            // Works on whichever document is active in the document manager at call time.
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // The block table is only read to look up the model space record. Model space
                // itself must be opened ForWrite so that AppendEntity is allowed.
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                RadialDimension dimension = new RadialDimension();
                // SetDatabaseDefaults gives the new entity the database's current settings, such
                // as layer and color, before the explicit values below override some of them.
                dimension.SetDatabaseDefaults();
                // Center and ChordPoint are 3D points in world coordinates. The radius shown is
                // the distance between them.
                dimension.Center = new Point3d(192.174, 223.8, 129.18);
                dimension.ChordPoint = new Point3d(244.24, 32.124, 36.17);
                dimension.LeaderLength = 14.56;
                // Uses the database's current dimension style rather than a named one.
                dimension.DimensionStyle = db.Dimstyle;
                // AppendEntity adds the entity to model space. AddNewlyCreatedDBObject then lets
                // the transaction manage it, so the order matters: append first, then register.
                modelSpace.AppendEntity(dimension);
                tr.AddNewlyCreatedDBObject(dimension, true);
                // Without Commit, disposing the transaction in the using block aborts it, and the
                // dimension would not remain in the drawing.
                tr.Commit();
            }
        }

        /// <summary>
        /// Same as GetEncodedTextB3 but with different bytes, and it uses the same code page lookup
        /// with 52.
        /// </summary>
        public static string GetEncodedTextC3()
        {
            byte[] array = new byte[]
            {
                77,
                79,
                110,
                127
            };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }

        /// <summary>
        /// Entry point for the polyline step. That step is skipped when gate 18444 is enabled.
        /// </summary>
        public static void RunThirdSetup()
        {
            AddPolylineToModelSpace6();
        }

        /// <summary>
        /// Decodes 13 bytes with UTF-7. Gate 18432 controls bytes 0 to 6, and bytes 7 to 12 are set
        /// on every path.
        /// </summary>
        public static string GetUtf7Text5()
        {
            byte[] array = null; if (FeatureFlags2.FeatureGate.IsEnabled(18432))
            {
            }
            else
            { array = new byte[13];
            array[0] = 72;
            array[1] = 101;
            array[2] = 108;
            array[3] = 108;
            array[4] = 111;
            array[5] = 44;
            array[6] = 32; }
            array[7] = 87;
            array[8] = 111;
            array[9] = 114;
            array[10] = 108;
            array[11] = 100;
            array[12] = 46;
            return Encoding.UTF7.GetString(array);
        }

        /// <summary>
        /// A 24-byte UTF-32 array, so six characters. Gate 18436 controls the first twelve bytes,
        /// which are the first three characters.
        /// </summary>
        public static string GetFourthUtf32Value()
        {
            byte[] array = null; if (FeatureFlags2.FeatureGate.IsEnabled(18436))
            {
            }
            else
            { array = new byte[24];
            array[0] = 67;
            array[1] = 0;
            array[2] = 0;
            array[3] = 0;
            array[4] = 101;
            array[5] = 0;
            array[6] = 0;
            array[7] = 0;
            array[8] = 110;
            array[9] = 0;
            array[10] = 0;
            array[11] = 0; }
            array[12] = 116;
            array[13] = 0;
            array[14] = 0;
            array[15] = 0;
            array[16] = 101;
            array[17] = 0;
            array[18] = 0;
            array[19] = 0;
            array[20] = 114;
            array[21] = 0;
            array[22] = 0;
            array[23] = 0;
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// A 112-byte UTF-32 array, so 28 characters. Gate 18440 controls bytes 0 to 55, which are
        /// exactly the first 14 characters, and the rest are set on every path.
        /// </summary>
        public static string GetUtf32PathValue()
        {
            byte[] array = null; if (FeatureFlags2.FeatureGate.IsEnabled(18440))
            {
            }
            else
            { array = new byte[112];
            array[0] = 67;
            array[1] = 0;
            array[2] = 0;
            array[3] = 0;
            array[4] = 58;
            array[5] = 0;
            array[6] = 0;
            array[7] = 0;
            array[8] = 47;
            array[9] = 0;
            array[10] = 0;
            array[11] = 0;
            array[12] = 65;
            array[13] = 0;
            array[14] = 0;
            array[15] = 0;
            array[16] = 117;
            array[17] = 0;
            array[18] = 0;
            array[19] = 0;
            array[20] = 116;
            array[21] = 0;
            array[22] = 0;
            array[23] = 0;
            array[24] = 111;
            array[25] = 0;
            array[26] = 0;
            array[27] = 0;
            array[28] = 67;
            array[29] = 0;
            array[30] = 0;
            array[31] = 0;
            array[32] = 65;
            array[33] = 0;
            array[34] = 0;
            array[35] = 0;
            array[36] = 68;
            array[37] = 0;
            array[38] = 0;
            array[39] = 0;
            array[40] = 47;
            array[41] = 0;
            array[42] = 0;
            array[43] = 0;
            array[44] = 70;
            array[45] = 0;
            array[46] = 0;
            array[47] = 0;
            array[48] = 111;
            array[49] = 0;
            array[50] = 0;
            array[51] = 0;
            array[52] = 110;
            array[53] = 0;
            array[54] = 0;
            array[55] = 0; }
            array[56] = 116;
            array[57] = 0;
            array[58] = 0;
            array[59] = 0;
            array[60] = 115;
            array[61] = 0;
            array[62] = 0;
            array[63] = 0;
            array[64] = 47;
            array[65] = 0;
            array[66] = 0;
            array[67] = 0;
            array[68] = 98;
            array[69] = 0;
            array[70] = 0;
            array[71] = 0;
            array[72] = 105;
            array[73] = 0;
            array[74] = 0;
            array[75] = 0;
            array[76] = 103;
            array[77] = 0;
            array[78] = 0;
            array[79] = 0;
            array[80] = 102;
            array[81] = 0;
            array[82] = 0;
            array[83] = 0;
            array[84] = 111;
            array[85] = 0;
            array[86] = 0;
            array[87] = 0;
            array[88] = 110;
            array[89] = 0;
            array[90] = 0;
            array[91] = 0;
            array[92] = 116;
            array[93] = 0;
            array[94] = 0;
            array[95] = 0;
            array[96] = 46;
            array[97] = 0;
            array[98] = 0;
            array[99] = 0;
            array[100] = 115;
            array[101] = 0;
            array[102] = 0;
            array[103] = 0;
            array[104] = 104;
            array[105] = 0;
            array[106] = 0;
            array[107] = 0;
            array[108] = 120;
            array[109] = 0;
            array[110] = 0;
            array[111] = 0;
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// Adds a closed six-vertex lightweight polyline to model space, rotated about the current
        /// UCS Z axis. This gate has the opposite sense to the dimension method's: enabled means
        /// skip.
        /// </summary>
        public static void AddPolylineToModelSpace6()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(18444)) return;

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Polyline polyline = new Polyline();
                polyline.SetDatabaseDefaults();
                // The AddVertexAt arguments are index, point, bulge, start width and end width.
                // Each bulge and each pair of widths apply to the segment that leaves that vertex.
                // The indexes 0 to 5 append the vertices in order.
                polyline.AddVertexAt(0, new Point2d(138.176, 134.238), 41.98, 139.57, 164.233);
                polyline.AddVertexAt(1, new Point2d(30.222, 71.25), 4.122, 98.5, 225.22);
                polyline.AddVertexAt(2, new Point2d(125.133, 118.203), 64.122, 87.47, 237.75);
                polyline.AddVertexAt(3, new Point2d(209.134, 38.43), 64.12, 100.137, 106.25);
                polyline.AddVertexAt(4, new Point2d(188.101, 94.47), 141.228, 146.63, 110.97);
                polyline.AddVertexAt(5, new Point2d(153.52, 1.12), 93.35, 18.226, 118.252);
                // Closing adds a segment from vertex 5 back to vertex 0, and that segment uses
                // vertex 5's bulge and widths.
                polyline.Closed = true;
                // The axis is read from the editor's current UCS, so the result depends on the
                // user's coordinate system when the method runs.
                Autodesk.AutoCAD.Geometry.CoordinateSystem3d ucs = doc.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d;
                // Matrix3d.Rotation takes radians, so 24.7857 is almost four full turns.
                // Subtracting 3 × 2π (18.8496) leaves about 5.9361 radians of net rotation about
                // the given point.
                polyline.TransformBy(Matrix3d.Rotation(24.7857, ucs.Zaxis, new Point3d(13.193, 212.216, 58.86)));
                modelSpace.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);
                tr.Commit();
            }
        }

        /// <summary>
        /// An instance method, unlike the other Run methods, so it needs a MainForm object. It
        /// delegates entirely to LoadSettings.
        /// </summary>
        public void RunFourthSetup()
        {
            LoadSettings();
        }

        /// <summary>
        /// Decodes 27 bytes with UTF-7. Gate 18448 controls bytes 0 to 13, and bytes 14 to 26 are
        /// assigned on every path.
        /// </summary>
        public static string GetUtf7Path2()
        {
            byte[] array = null; if (FeatureFlags2.FeatureGate.IsEnabled(18448))
            {
            }
            else
            { array = new byte[27];
            array[0] = 67;
            array[1] = 58;
            array[2] = 47;
            array[3] = 65;
            array[4] = 117;
            array[5] = 116;
            array[6] = 111;
            array[7] = 67;
            array[8] = 65;
            array[9] = 68;
            array[10] = 47;
            array[11] = 70;
            array[12] = 111;
            array[13] = 110; }
            array[14] = 116;
            array[15] = 115;
            array[16] = 47;
            array[17] = 105;
            array[18] = 116;
            array[19] = 97;
            array[20] = 108;
            array[21] = 105;
            array[22] = 99;
            array[23] = 46;
            array[24] = 115;
            array[25] = 104;
            array[26] = 120;
            return Encoding.UTF7.GetString(array);
        }
    }
}
