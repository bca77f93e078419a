/*
 * Static helpers on the form edit the active AutoCAD drawing, each behind a numeric feature-gate
 * check. They ensure a layer with a linetype, load a linetype and draw a circle with it, add a
 * feature control frame, two polylines and a spline to model space, set the current linetype, and
 * prompt for five points to report an enclosed area. The rest build strings from fixed byte arrays
 * with various encodings, some filled in two halves through WriteBytesAt, plus one-line Invoke
 * wrappers that forward to the drawing methods. Every database edit follows one order: start a
 * transaction, open model space or a table for write, create the entity, apply
 * SetDatabaseDefaults, append it, register it with the transaction, then commit.
 */
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Point3d = Autodesk.AutoCAD.Geometry.Point3d;
using Autodesk.AutoCAD.ApplicationServices;


namespace PolylineTools
{
    public partial class MainForm : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies values into target starting at offset, one element at a time; it throws
        /// IndexOutOfRangeException if offset + values.Length exceeds target.Length. Callers size
        /// the buffer so two chunks fill it exactly: GetCommandTextOne writes 25 bytes at 0 and 25
        /// at 25 into a 50-byte array.
        /// </summary>
        private static void WriteBytesAt(byte[] target, int offset, byte[] values)
        {
            for (int i = 0; i < values.Length; i++)
                target[offset + i] = values[i];
        }
        /// <summary>
        /// Makes sure the layer named by GetLayerName exists, then points it at the linetype named
        /// by BuildUtf7String when that linetype is loaded. If the linetype is absent, the layer is
        /// still created and committed with its default linetype.
        /// </summary>
        public static void EnsureLayerWithLinetype()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(19492))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction T = db.TransactionManager.StartTransaction())
                {
                    LayerTableRecord l;
                    // Opened ForRead first, so the table is only upgraded when a record really has
                    // to be added.
                    LayerTable tbl = T.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as LayerTable;
                    string layername = CadDrawingTools4.CadDrawingHelper.GetLayerName();
                    if (!tbl.Has(layername))
                    {
                        l = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                        l.Name = layername;
                        LayerTableRecord ltr = l;
                        // Add needs the table open for write, and it was opened ForRead above.
                        tbl.UpgradeOpen();
                        tbl.Add(ltr);
                        // Registers the new record so the transaction owns it and closes it on
                        // commit or abort.
                        T.AddNewlyCreatedDBObject(ltr, true);
                    }
                    else
                    {
                        l = T.GetObject(tbl[layername], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as LayerTableRecord;
                    }
                    LinetypeTable lt_tbl = T.GetObject(db.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as LinetypeTable;
                    if (lt_tbl.Has(BuildUtf7String()))
                    {
                        // The check covers both paths: the record created above and the one opened
                        // ForRead in the else branch.
                        if (!l.IsWriteEnabled) l.UpgradeOpen();
                        l.LinetypeObjectId = lt_tbl[BuildUtf7String()];
                    }
                    // Without Commit, disposing the transaction would abort the new layer and the
                    // linetype assignment.
                    T.Commit();
                }
            }
        }
        /// <summary>
        /// Loads the linetype named by BuildUtf7String from the file given by GetLinetypeFileName
        /// when the drawing lacks it, then adds a circle with that linetype to model space. The
        /// load has to come first, because assigning an unknown linetype name to an entity fails.
        /// </summary>
        public static void DrawCircleWithLinetype()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(19496))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction T = db.TransactionManager.StartTransaction())
                {
                    LinetypeTable lt_tbl = T.GetObject(db.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as LinetypeTable;
                    string linetype = BuildUtf7String();
                    if (!lt_tbl.Has(linetype))
                    {
                        db.LoadLineTypeFile(linetype, GetLinetypeFileName());
                    }
                    BlockTable tbl = T.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as BlockTable;
                    BlockTableRecord cs = T.GetObject(tbl[BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle c1 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    // SetDatabaseDefaults resets properties such as linetype to the drawing's
                    // defaults, so the explicit values must be set after it, as they are below.
                    c1.SetDatabaseDefaults();
                    c1.Center = new Autodesk.AutoCAD.Geometry.Point3d(103.102, 201.24, 172.98);
                    c1.Radius = 224.5;
                    c1.Linetype = linetype;
                    cs.AppendEntity(c1);
                    // AppendEntity places the circle in model space, and AddNewlyCreatedDBObject
                    // hands it to the transaction; both are needed before Commit.
                    T.AddNewlyCreatedDBObject(c1, true);
                    T.Commit();
                }
            }
        }
        public static string GetEncodedTextA()
        {
            byte[] bytes = new byte[] { 202, 214, 182, 175, 177, 163, 180, 230 };
            // The encoding comes from GetCodePage(170), so the result depends on which code page
            // that call returns.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Forwards to SetCurrentLinetype3 without any feature-gate check of its own.
        /// </summary>
        public static void InvokeLinetypeSetup() => SetCurrentLinetype3();
        /// <summary>
        /// Allocates a 24-byte buffer and fills it in two 12-byte chunks at offsets 0 and 12, then
        /// decodes the whole buffer with the encoding from GetCodePage(52).
        /// </summary>
        public static string GetLoadCommandText()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(19500))
            {
            }
            else
            {
                bytes = new byte[24];
                WriteBytesAt(bytes, 0, new byte[] { 46, 0, 95, 0, 122, 0, 111, 0, 111, 0, 109, 0 });
            }
            WriteBytesAt(bytes, 12, new byte[] { 32, 0, 95, 0, 97, 0, 108, 0, 108, 0, 32, 0 });
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Builds a 12-byte buffer from two 6-byte chunks at offsets 0 and 6 and decodes it with
        /// the encoding from GetCodePage(52).
        /// </summary>
        public static string GetCenterLabelText()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(19504))
            {
            }
            else
            {
                bytes = new byte[12];
                WriteBytesAt(bytes, 0, new byte[] { 67, 0, 101, 0, 110, 0 });
            }
            WriteBytesAt(bytes, 6, new byte[] { 116, 0, 101, 0, 114, 0 });
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Adds a feature control frame at a fixed location in model space, with text from
        /// BuildFormatString, when gate 19508 is enabled.
        /// </summary>
        public static void AddFeatureControlFrame()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(19508))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction T = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable tbl = T.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord cs = T.GetObject(tbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.FeatureControlFrame fcf1 = new Autodesk.AutoCAD.DatabaseServices.FeatureControlFrame();
                    // Defaults are applied before Text and Location, so those explicit values are
                    // the ones kept.
                    fcf1.SetDatabaseDefaults();
                    fcf1.Text = BuildFormatString();
                    fcf1.Location = new Autodesk.AutoCAD.Geometry.Point3d(223.197, 24.132, 10.203);
                    cs.AppendEntity(fcf1);
                    T.AddNewlyCreatedDBObject(fcf1, true);
                    T.Commit();
                }
            }
        }
        /// <summary>
        /// Makes the named linetype the drawing's current one (Celtype), which new entities then
        /// use. Commit sits inside the if, so when the linetype is missing, the transaction is
        /// disposed uncommitted and nothing changes.
        /// </summary>
        public static void SetCurrentLinetype3()
                {
                    Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction T = db.TransactionManager.StartTransaction())
                    {
                        Autodesk.AutoCAD.DatabaseServices.LinetypeTable ltt = T.GetObject(db.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LinetypeTable;
                        string ltype = BuildUtf7String();
                        if (ltt.Has(ltype))
                        {
                            db.Celtype = ltt[ltype];
                        T.Commit();
                    }
                }
            }
        /// <summary>
        /// Forwards to AddRadialDimension5 with no gate check here.
        /// </summary>
        public static void InvokeDimensionSetup() => AddRadialDimension5();
        /// <summary>
        /// Fills a 50-byte buffer with two 25-byte chunks. The split falls inside a byte pair,
        /// which is why the second chunk starts with 0; the halves are joined before decoding.
        /// </summary>
        public static string GetCommandTextOne()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(19512))
            {
            }
            else
            {
                bytes = new byte[50];
                WriteBytesAt(bytes, 0, new byte[] { 46, 0, 95, 0, 99, 0, 105, 0, 114, 0, 99, 0, 108, 0, 101, 0, 32, 0, 50, 0, 50, 0, 57, 0, 44 });
            }
            WriteBytesAt(bytes, 25, new byte[] { 0, 50, 0, 50, 0, 52, 0, 44, 0, 49, 0, 56, 0, 51, 0, 32, 0, 49, 0, 57, 0, 50, 0, 32, 0 });
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Same target as InvokeSetupThirteen: both forward to DrawCircleWithLinetype.
        /// </summary>
        public static void InvokeSetupThree() => DrawCircleWithLinetype();
        /// <summary>
        /// Same bytes and layout as GetCenterLabelText, but gated by 19516 instead of 19504.
        /// </summary>
        public static string GetSecondLabelText()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(19516))
            {
            }
            else
            {
                bytes = new byte[12];
                WriteBytesAt(bytes, 0, new byte[] { 67, 0, 101, 0, 110, 0 });
            }
            WriteBytesAt(bytes, 6, new byte[] { 116, 0, 101, 0, 114, 0 });
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Decodes a fixed byte array with UTF-7, with no code-page lookup.
        /// </summary>
        public static string GetAsciiLabel()
        {
            byte[] bytes = new byte[] { 67, 101, 110, 116, 101, 114 };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static string GetNumericText()
        {
            byte[] bytes = new byte[] { 49, 51, 56 };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Builds 16 bytes, enough for four 4-byte UTF-32 code units, as two 8-byte halves at
        /// offsets 0 and 8, then decodes them as little-endian UTF-32.
        /// </summary>
        public static string GetUtf32Text2()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(19520))
            {
            }
            else
            {
                bytes = new byte[16];
                WriteBytesAt(bytes, 0, new byte[] { 7, 99, 0, 0, 154, 91, 0, 0 });
            }
            WriteBytesAt(bytes, 8, new byte[] { 238, 118, 0, 0, 85, 95, 0, 0 });
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static string GetModelText2()
        {
            byte[] bytes = new byte[] { 77, 111, 100, 101, 108 };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Decodes a fixed byte array as UTF-8, with no code-page lookup.
        /// </summary>
        public static string GetUtf8TextOne()
        {
            byte[] bytes = new byte[] { 230, 150, 135, 228, 187, 182, 229, 164, 185 };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static string GetUtf8TextTwo()
        {
            byte[] bytes = new byte[] { 65, 66, 67 };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Forwards to RunCleanup3 on a different MainForm class.
        /// </summary>
        public static void InvokeSetupFour() => CadDrawingTools2.MainForm.RunCleanup3();
        public static void InvokeSetupFive() => AddPolylineToModelSpace();
        public static string GetEncodedTextB()
        {
            byte[] bytes = new byte[] { 9, 144, 214, 83, 135, 101, 246, 78, 57, 89 };
            // Ten bytes decoded with the encoding from GetCodePage(52); the output length depends
            // on that encoding.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static void InvokeSetupSix() => AddSplineToModelSpace2();
        /// <summary>
        /// Builds a closed six-vertex lightweight polyline, rotates it in the current UCS, and adds
        /// it to model space when gate 19524 is enabled.
        /// </summary>
        public static void AddPolylineToModelSpace()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(19524))
            {
                Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction T = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable tbl = T.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord cs = T.GetObject(tbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Polyline p1 = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    p1.SetDatabaseDefaults();
                    // AddVertexAt takes the index, the 2D point, then bulge, start width and end
                    // width; a nonzero bulge makes the segment that starts at this vertex an arc.
                    p1.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(213.22, 187.46), 191.89, 222.154, 94.212);
                    p1.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(192.57, 252.9), 121.187, 103.233, 190.112);
                    p1.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(163.42, 101.26), 226.197, 116.94, 204.216);
                    p1.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(166.224, 42.81), 250.74, 22.53, 3.85);
                    p1.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(24.7, 98.192), 130.221, 16.39, 91.155);
                    p1.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(171.57, 146.2), 166.119, 25.39, 255.8);
                    // Closing the polyline adds the segment from the last vertex back to the
                    // first; the bulge and widths of vertex 5 apply to it.
                    p1.Closed = true;
                    // The rotation axis is the current UCS Z axis, so the same code gives
                    // different results when the user's UCS changes.
                    Autodesk.AutoCAD.Geometry.CoordinateSystem3d ucs = doc.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d;
                    // Matrix3d.Rotation takes its angle in radians, so 122.7857 is many full turns
                    // plus a remainder. The transform is applied before the polyline enters the
                    // database.
                    p1.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Rotation(122.7857, ucs.Zaxis, new Autodesk.AutoCAD.Geometry.Point3d(147.29, 48.4, 193.3)));
                    cs.AppendEntity(p1);
                    T.AddNewlyCreatedDBObject(p1, true);
                    T.Commit();
                }
            }
        }
        public static string GetEncodedTextC()
        {
            // Four bytes decoded with the encoding from GetCodePage(170).
            byte[] bytes = new byte[] { 215, 192, 195, 230 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static string GetUtf7TextB2()
        {
            // Decodes a fixed byte array with UTF-7.
            byte[] bytes = new byte[] { 43, 90, 89, 100, 79, 57, 103, 45 };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Unlike most gated methods here, this runs only when gate 19528 is disabled. It builds a
        /// fit-point spline and adds it to model space.
        /// </summary>
        public static void AddSplineToModelSpace2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(19528))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction T = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable tbl = T.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord cs = T.GetObject(tbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.Geometry.Point3dCollection ptc = new Autodesk.AutoCAD.Geometry.Point3dCollection();
                    ptc.Add(new Autodesk.AutoCAD.Geometry.Point3d(238.126, 19.1, 166.255));
                    ptc.Add(new Autodesk.AutoCAD.Geometry.Point3d(44.51, 128.111, 243.204));
                    ptc.Add(new Autodesk.AutoCAD.Geometry.Point3d(189.73, 227.8, 25.144));
                    Autodesk.AutoCAD.Geometry.Vector3d vec1 = new Autodesk.AutoCAD.Geometry.Vector3d(109.6, 51.12, 41.239);
                    Autodesk.AutoCAD.Geometry.Vector3d vec2 = new Autodesk.AutoCAD.Geometry.Vector3d(88.162, 61.44, 253.3);
                    // The arguments are three fit points, start and end tangents, order 4 and fit
                    // tolerance 166.18.
                    Autodesk.AutoCAD.DatabaseServices.Spline s1 = new Autodesk.AutoCAD.DatabaseServices.Spline(ptc, vec1, vec2, 4, 166.18);
                    s1.SetDatabaseDefaults();
                    // Moves control point 0 after construction, so the stored spline no longer
                    // matches the curve built from the fit points alone.
                    s1.SetControlPointAt(0, new Autodesk.AutoCAD.Geometry.Point3d(72.22, 237.117, 145.241));
                    cs.AppendEntity(s1);
                    T.AddNewlyCreatedDBObject(s1, true);
                    T.Commit();
                }
            }
        }
        public static string GetPaperText2()
        {
            byte[] bytes = new byte[] { 80, 97, 112, 101, 114 };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Builds 12 bytes from two 6-byte halves and decodes them as UTF-8. Decoding happens once
        /// on the joined buffer, so a multi-byte sequence may span the split without harm.
        /// </summary>
        public static string GetUtf8TextThree()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(19532))
            {
            }
            else
            {
                bytes = new byte[12];
                WriteBytesAt(bytes, 0, new byte[] { 230, 142, 146, 229, 136, 151 });
            }
            WriteBytesAt(bytes, 6, new byte[] { 230, 150, 185, 229, 188, 143 });
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Builds 14 bytes from two 7-byte halves and decodes them with UTF-7. The whole buffer is
        /// decoded at once, so a shifted sequence crossing offset 7 still decodes as one.
        /// </summary>
        public static string GetUtf7TextC()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(19536))
            {
            }
            else
            {
                bytes = new byte[14];
                WriteBytesAt(bytes, 0, new byte[] { 43, 84, 57, 49, 98, 87, 69 });
            }
            WriteBytesAt(bytes, 7, new byte[] { 57, 78, 102, 50, 52, 45, 58 });
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static void InvokeSetupSeven() => AddSecondPolylineToModelSpace();
        public static void InvokeSetupEight() => PickPointsAndShowArea2();
        /// <summary>
        /// Adds an open three-vertex polyline to model space when gate 19540 is enabled. Unlike
        /// AddPolylineToModelSpace, it applies no Closed flag and no UCS rotation.
        /// </summary>
        public static void AddSecondPolylineToModelSpace()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(19540))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction T = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable tbl = T.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord cs = T.GetObject(tbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Polyline p1 = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    p1.SetDatabaseDefaults();
                    p1.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(254.227, 1.113), 160.217, 11.212, 85.162);
                    p1.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(222.86, 197.194), 53.22, 160.223, 82.44);
                    p1.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(129.246, 124.128), 178.89, 103.108, 237.226);
                    cs.AppendEntity(p1);
                    T.AddNewlyCreatedDBObject(p1, true);
                    T.Commit();
                }
            }
        }
        public static string GetEncodedTextD()
        {
            byte[] bytes = new byte[] { 100, 119, 103 };
            // Three bytes decoded with the encoding from GetCodePage(170).
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Forwards to RunRyStep.
        /// </summary>
        public static void InvokeSetupNine() => RunRyStep();
        public static string GetModelLabelText()
        {
            // Ten bytes laid out as five two-byte pairs, decoded with the encoding from
            // GetCodePage(52).
            byte[] bytes = new byte[] { 77, 0, 111, 0, 100, 0, 101, 0, 108, 0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static string GetEncodedTextE()
        {
            // Four bytes decoded with the encoding from GetCodePage(52).
            byte[] bytes = new byte[] { 232, 144, 6, 82 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Forwards to EnsureLayerWithLinetype, which does its own gate check.
        /// </summary>
        public static void InvokeSetupTen() => EnsureLayerWithLinetype();
        /// <summary>
        /// Same target as InvokeLinetypeSetup.
        /// </summary>
        public static void InvokeSetupEleven() => SetCurrentLinetype3();
        /// <summary>
        /// Runs only when gate 19544 is disabled. It prompts for five points and shows the area of
        /// the closed polygon through them in an alert; nothing is added to the drawing.
        /// </summary>
        public static void PickPointsAndShowArea2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(19544))
            {
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Autodesk.AutoCAD.Geometry.Point2dCollection pts = new Autodesk.AutoCAD.Geometry.Point2dCollection();
                PromptPointOptions ppo = new PromptPointOptions("");
                // Here GetCodePage supplies the prompt text, so it returns a string for these
                // keys.
                ppo.Message = FeatureFlags2.FeatureGate.GetCodePage(302);
                PromptPointResult ppr = doc.Editor.GetPoint(ppo);
                // Only X and Y are kept; the polygon is flat and Z is dropped.
                pts.Add(new Autodesk.AutoCAD.Geometry.Point2d(ppr.Value.X, ppr.Value.Y));
                if (ppr.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
                {
                    // Prompts for four more points, with the message chosen by i from keys 350,
                    // 400, 448 and 498.
                    for (int i = 1; i <= 4; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                ppo.Message = FeatureFlags2.FeatureGate.GetCodePage(350);
                                break;
                            case 2:
                                ppo.Message = FeatureFlags2.FeatureGate.GetCodePage(400);
                                break;
                            case 3:
                                ppo.Message = FeatureFlags2.FeatureGate.GetCodePage(448);
                                break;
                            case 4:
                                ppo.Message = FeatureFlags2.FeatureGate.GetCodePage(498);
                                break;
                        }
                        // Using the previous pick as the base point shows a rubber-band line from
                        // it while the user picks the next point.
                        ppo.UseBasePoint = true;
                        ppo.BasePoint = ppr.Value;
                        ppr = doc.Editor.GetPoint(ppo);
                        pts.Add(new Autodesk.AutoCAD.Geometry.Point2d(ppr.Value.X, ppr.Value.Y));
                        // Cancelling any of the later prompts leaves the method before the
                        // polyline is built, so no alert appears.
                        if (ppr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
                            return;
                    }
                    // The polyline is never appended to a database; it exists only to compute the
                    // area, so this method disposes it itself.
                    Autodesk.AutoCAD.DatabaseServices.Polyline p1 = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    try
                    {
                        // Zero bulge and widths give straight edges, so Area is the shoelace area
                        // of the five points. For example, (0,0), (10,0), (10,10), (0,10) and
                        // (0,5) give 100.
                        p1.AddVertexAt(0, pts[0], 0.0, 0.0, 0.0);
                        p1.AddVertexAt(1, pts[1], 0.0, 0.0, 0.0);
                        p1.AddVertexAt(2, pts[2], 0.0, 0.0, 0.0);
                        p1.AddVertexAt(3, pts[3], 0.0, 0.0, 0.0);
                        p1.AddVertexAt(4, pts[4], 0.0, 0.0, 0.0);
                        p1.Closed = true;
                        // The area is converted with ToString under the current culture and
                        // appended to the text from GetAreaPrefixText.
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetAreaPrefixText() + p1.Area.ToString());
                    }
                    finally
                    {
                        if (p1 != null)
                            p1.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Six bytes, as three two-byte pairs, decoded with the encoding from GetCodePage(52).
        /// </summary>
        public static string GetDxfTextLabel()
        {
            byte[] bytes = new byte[] { 100, 0, 120, 0, 102, 0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Forwards to RunIkqStep.
        /// </summary>
        public static void InvokeSetupTwelve() => RunIkqStep();
        public static void InvokeSetupThirteen() => DrawCircleWithLinetype();
    }
}
