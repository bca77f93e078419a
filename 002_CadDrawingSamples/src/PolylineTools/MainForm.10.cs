/*
 * Part of MainForm that holds static helpers of two kinds. Label methods fill a byte array and
 * decode it, either with a fixed encoding (UTF-32, UTF-7, UTF-8) or with an encoding whose code
 * page comes from FeatureFlags2.FeatureGate.GetCodePage. Several of them split the filling across
 * a FeatureGate.IsEnabled branch and the statements after it. The Run* methods each forward to one
 * other method of the class. AddPolylineToModelSpace4 builds a closed AutoCAD polyline in the
 * active drawing's model space inside a single transaction.
 */
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace PolylineTools
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Decodes a 20-byte buffer as UTF-32. Encoding.UTF32 is little-endian with four bytes per
        /// character, so the result has five characters.
        /// </summary>
        public static string DecodeUtf32LabelA2()
        {
            byte[] array = default(byte[]);
#pragma warning disable 0162
            // The gate id selects the branch. The else branch allocates the buffer and fills bytes
            // 0–9, and the statements after the if/else fill bytes 10–19.
            if (FeatureFlags2.FeatureGate.IsEnabled(19868))
            {
            }
            else
            {
                array = new byte[20];
                array[0] = 77;
                array[1] = 0;
                array[2] = 0;
                array[3] = 0;
                array[4] = 111;
                array[5] = 0;
                array[6] = 0;
                array[7] = 0;
                array[8] = 100;
                array[9] = 0;
            }
            // These writes complete the buffer that the else branch started, so the decode always
            // sees all 20 positions.
            array[10] = 0;
            array[11] = 0;
            array[12] = 101;
            array[13] = 0;
            array[14] = 0;
            array[15] = 0;
            array[16] = 108;
            array[17] = 0;
            array[18] = 0;
            array[19] = 0;
#pragma warning restore 0162
            return Encoding.UTF32.GetString(array);
        }
        /// <summary>
        /// Does nothing unless gate 19872 is enabled. When it is enabled, the whole database edit
        /// happens in one transaction, and the using block disposes that transaction.
        /// </summary>
        public static void AddPolylineToModelSpace4()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(19872))
            {
                // Works against the MdiActiveDocument at call time. Its Database and Editor supply
                // both the target block table and the current UCS.
                Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Autodesk.AutoCAD.DatabaseServices.Database db = document.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = db.TransactionManager.StartTransaction())
                {
                    // The block table is only read to look up the model space record id, so
                    // opening it ForRead is enough.
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    // Model space must be opened ForWrite, because AppendEntity below modifies it.
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    // Applies the database's current defaults, such as layer and color, before any
                    // geometry is set.
                    polyline.SetDatabaseDefaults();
                    // AddVertexAt takes the index, a 2D point, the bulge, and the start and end
                    // widths of the segment that begins at this vertex. Indices 0–5 are added in
                    // order.
                    polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(168.74, 31.2), 92.84, 71.28, 179.207);
                    polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(2.98, 241.238), 169.233, 82.13, 18.57);
                    polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(118.136, 104.78), 235.57, 223.15, 78.103);
                    polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(114.46, 108.206), 68.41, 207.56, 36.76);
                    polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(231.79, 207.59), 206.156, 128.129, 15.142);
                    polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(248.212, 150.153), 15.104, 15.61, 29.13);
                    // Closing adds a segment from vertex 5 back to vertex 0. That closing segment
                    // uses vertex 5's bulge and widths.
                    polyline.Closed = true;
                    // The rotation axis is the Z axis of the current user coordinate system, so
                    // the result depends on the UCS active when the method runs.
                    Autodesk.AutoCAD.Geometry.CoordinateSystem3d coordinateSystem3d = document.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d;
                    // Matrix3d.Rotation takes its angle in radians and rotates about the given 3D
                    // center point. The transform is applied before the entity enters the
                    // database.
                    polyline.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Rotation(90.7858, coordinateSystem3d.Zaxis, new Autodesk.AutoCAD.Geometry.Point3d(239.195, 130.219, 166.42)));
                    // AppendEntity adds the polyline to model space and gives it an ObjectId.
                    modelSpace.AppendEntity(polyline);
                    // Registers the new object with the transaction, so it is committed or rolled
                    // back together with the other changes.
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    // Without Commit, disposing the transaction at the end of the using block
                    // would discard the new polyline.
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Like the other Run* methods, this holds no logic of its own. It only delegates, so
        /// changing behaviour means changing the target method.
        /// </summary>
        public static void RunPrimaryAction2()
        {
            AddPolylineToModelSpace4();
        }
        public static void RunSecondaryAction2()
        {
            AddCircleToModelSpace();
        }
        /// <summary>
        /// Decodes six single-byte values with the encoding for the code page that GetCodePage(170)
        /// returns. The resulting text depends on that code page.
        /// </summary>
        public static string DecodeAnsiLabelA()
        {
            byte[] array = new byte[6];
            array[0] = 67;
            array[1] = 101;
            array[2] = 110;
            array[3] = 116;
            array[4] = 101;
            array[5] = 114;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }
        public static void RunTertiaryAction2()
        {
            RunQuinaryAction();
        }
        public static void RunQuaternaryAction()
        {
            AddRadialDimension2();
        }
        /// <summary>
        /// This is the only instance wrapper in this file; every other method here is static.
        /// </summary>
        public void RunInstanceAction()
        {
            LoadSettings();
        }
        /// <summary>
        /// Builds the same five bytes as DecodeUtf7LabelB, so the two methods return equal strings.
        /// </summary>
        public static string DecodeUtf7LabelA()
        {
            byte[] array = new byte[5];
            array[0] = 80;
            array[1] = 97;
            array[2] = 112;
            array[3] = 101;
            array[4] = 114;
            // In UTF-7, bytes below 128 outside a '+' shifted run decode to one character each, so
            // five bytes give five characters.
            return Encoding.UTF7.GetString(array);
        }
        /// <summary>
        /// Decodes 22 bytes with the code page from GetCodePage(170). The else branch allocates the
        /// buffer and fills bytes 0–10, and the lines after it fill bytes 11–21.
        /// </summary>
        public static string DecodeAnsiLabelB()
        {
            byte[] array = default(byte[]);
#pragma warning disable 0162
            if (FeatureFlags2.FeatureGate.IsEnabled(19876))
            {
            }
            else
            {
                array = new byte[22];
                array[0] = 68;
                array[1] = 114;
                array[2] = 97;
                array[3] = 119;
                array[4] = 105;
                array[5] = 110;
                array[6] = 103;
                array[7] = 67;
                array[8] = 111;
                array[9] = 109;
                array[10] = 98;
            }
            array[11] = 105;
            array[12] = 110;
            array[13] = 101;
            array[14] = 114;
            array[15] = 49;
            array[16] = 46;
            array[17] = 48;
            array[18] = 98;
            array[19] = 101;
            array[20] = 116;
            array[21] = 97;
#pragma warning restore 0162
            // Uses the same code page lookup as DecodeAnsiLabelA and DecodeAnsiLabelC.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }
        public static void RunQuinaryAction()
        {
            AddCircleWithLinetype();
        }
        public static void RunSenaryAction2()
        {
            RunCircleSetup();
        }
        public static string DecodeAnsiLabelC()
        {
            byte[] array = new byte[8];
            array[0] = 97;
            array[1] = 99;
            array[2] = 97;
            array[3] = 100;
            array[4] = 46;
            array[5] = 108;
            array[6] = 105;
            array[7] = 110;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }
        public static void RunLinetypeAction()
        {
            SetCurrentLinetype2();
        }
        public static void RunOctonaryAction2()
        {
            AddRadialDimension5();
        }
        /// <summary>
        /// In UTF-8, a lead byte in the range 224–239 starts a three-byte sequence. Bytes 0 and 3
        /// are such leads, so the six bytes decode to two characters.
        /// </summary>
        public static string DecodeUtf8LabelA()
        {
            byte[] array = new byte[6];
            array[0] = 228;
            array[1] = 191;
            array[2] = 157;
            array[3] = 229;
            array[4] = 173;
            array[5] = 152;
            return Encoding.UTF8.GetString(array);
        }
        public static string DecodeUtf7LabelB()
        {
            byte[] array = new byte[5];
            array[0] = 80;
            array[1] = 97;
            array[2] = 112;
            array[3] = 101;
            array[4] = 114;
            return Encoding.UTF7.GetString(array);
        }
        /// <summary>
        /// The else branch allocates 11 bytes and fills bytes 0–5, and the statements after it fill
        /// bytes 6–10.
        /// </summary>
        public static string DecodeUtf7LabelC()
        {
            byte[] array = default(byte[]);
#pragma warning disable 0162
            if (FeatureFlags2.FeatureGate.IsEnabled(19880))
            {
            }
            else
            {
                array = new byte[11];
                array[0] = 43;
                array[1] = 105;
                array[2] = 69;
                array[3] = 121;
                array[4] = 86;
                array[5] = 57;
            }
            array[6] = 73;
            array[7] = 51;
            array[8] = 100;
            array[9] = 45;
            array[10] = 58;
#pragma warning restore 0162
            // UTF-7 reads bytes between a '+' and a closing '-' as modified base64. Because of
            // that, the character count here is not the byte count.
            return Encoding.UTF7.GetString(array);
        }
        public static void RunNonaryAction()
        {
            AddSpline();
        }
        public static void RunDecimalAction2()
        {
            AddRotatedPolyline();
        }
        /// <summary>
        /// The buffer alternates data bytes with zero bytes. How they combine depends on the
        /// encoding that GetCodePage(52) names.
        /// </summary>
        public static string DecodeUnicodeLabelA()
        {
            byte[] array = new byte[10];
            array[0] = 80;
            array[1] = 0;
            array[2] = 97;
            array[3] = 0;
            array[4] = 112;
            array[5] = 0;
            array[6] = 101;
            array[7] = 0;
            array[8] = 114;
            array[9] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }
        /// <summary>
        /// Decodes with the same GetCodePage(52) lookup as DecodeUnicodeLabelA, so the same eight
        /// bytes would give different text under another code page.
        /// </summary>
        public static string DecodeCodePageLabelA()
        {
            byte[] array = new byte[8];
            array[0] = 9;
            array[1] = 144;
            array[2] = 214;
            array[3] = 83;
            array[4] = 135;
            array[5] = 101;
            array[6] = 246;
            array[7] = 78;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }
        public static void RunUndecimalAction()
        {
            SendCommandsToEditor();
        }
        /// <summary>
        /// Decodes 16 bytes as UTF-32, which gives four characters. The else branch allocates the
        /// buffer and fills bytes 0–7, and the lines after it fill bytes 8–15.
        /// </summary>
        public static string DecodeUtf32LabelB2()
        {
            byte[] array = default(byte[]);
#pragma warning disable 0162
            if (FeatureFlags2.FeatureGate.IsEnabled(19884))
            {
            }
            else
            {
                array = new byte[16];
                array[0] = 23;
                array[1] = 82;
                array[2] = 0;
                array[3] = 0;
                array[4] = 244;
                array[5] = 149;
                array[6] = 0;
                array[7] = 0;
            }
            array[8] = 221;
            array[9] = 141;
            array[10] = 0;
            array[11] = 0;
            array[12] = 58;
            array[13] = 0;
            array[14] = 0;
            array[15] = 0;
#pragma warning restore 0162
            // Each character takes four little-endian bytes. The upper two bytes of every group
            // here are zero.
            return Encoding.UTF32.GetString(array);
        }
    }
}
