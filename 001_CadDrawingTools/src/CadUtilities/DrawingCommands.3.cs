/*
 * Builds demonstration entities in the active drawing's model space and assembles short strings
 * from byte buffers, all as static members of DrawingCommands. Each drawing method is gated on
 * FeatureFlags.FeatureGate.TyKVU0Dokl2 with a fixed number. When the gate allows it, the method
 * opens a transaction, reads the block table, opens model space for write, appends and registers
 * each new entity, and commits. Most string methods fill a buffer in two slices, the second
 * written at the offset where the first ends, then decode it with a chosen Encoding. The RunSample
 * and RunHatchDemo methods are one-line wrappers that forward to a drawing or reporting method,
 * some through other wrappers.
 */
using System;
using System.Text;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
namespace CadUtilities
{
    public partial class DrawingCommands : IComparable<DrawingCommands>
    {
        /// <summary>
        /// Builds a hatch with two loops: an outer loop closed by an arc and the chord between its
        /// end points, and a second loop from a circle. It does anything only when
        /// TyKVU0Dokl2(23988) returns true. Boundary entities are appended and registered before
        /// their ObjectIds are collected, because an entity has no valid ObjectId until it is in
        /// the database.
        /// </summary>
        public static void DrawHatchedArcAndCircle()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(23988))
            {
                Document doc = AcApp.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The Arc constructor takes center, radius, and start and end angles in
                    // radians, so 61.155 and 220.141596 are radian values. The arc's StartPoint
                    // and EndPoint are derived from them and feed the chord below.
                    Arc arc = new Arc(new Point3d(242.6, 7.17, 119.31), 120.189, 61.155, 220.141596);
                    arc.SetDatabaseDefaults();
                    modelSpace.AppendEntity(arc);
                    tr.AddNewlyCreatedDBObject(arc, true);
                    // The chord joins the arc's two end points, so arc plus line form one closed
                    // boundary for the outermost loop.
                    Line chord = new Line(arc.StartPoint, arc.EndPoint);
                    chord.SetDatabaseDefaults();
                    modelSpace.AppendEntity(chord);
                    tr.AddNewlyCreatedDBObject(chord, true);
                    ObjectIdCollection loopIds = new ObjectIdCollection();
                    loopIds.Add(arc.ObjectId);
                    loopIds.Add(chord.ObjectId);
                    // The hatch is appended and registered before its pattern, associativity and
                    // loops are set. An associative hatch links to its boundary objects by
                    // ObjectId, which relies on the hatch already being in the database.
                    Hatch hatch = new Hatch();
                    modelSpace.AppendEntity(hatch);
                    tr.AddNewlyCreatedDBObject(hatch, true);
                    hatch.SetDatabaseDefaults();
                    // The name from GetHatchPatternName is treated as a predefined pattern, so it
                    // must name one available to the drawing.
                    hatch.SetHatchPattern(HatchPatternType.PreDefined, GetHatchPatternName());
                    hatch.Associative = true;
                    hatch.AppendLoop(HatchLoopTypes.Outermost, loopIds);
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(92.1, 224.26, 250.23);
                    circle.Radius = 166.1;
                    modelSpace.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    // The same collection is cleared and refilled so the second AppendLoop
                    // receives only the circle's id. The first loop was already appended with the
                    // arc and chord.
                    loopIds.Clear();
                    loopIds.Add(circle.ObjectId);
                    hatch.AppendLoop(HatchLoopTypes.Default, loopIds);
                    // EvaluateHatch computes the fill after both loops are added, so the fill
                    // reflects both. Without Commit, disposing the transaction discards all four
                    // entities.
                    hatch.EvaluateHatch(true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards to DrawHatchedArcAndCircle, as RunSample09 does.
        /// </summary>
        public static void RunHatchDemo()
        {
            DrawHatchedArcAndCircle();
        }

        /// <summary>
        /// Assembles an 86-byte buffer in two 43-byte slices and decodes it with the encoding
        /// returned by FeatureFlags.FeatureGate.awcVUJRWe60(84). The buffer is allocated only when
        /// TyKVU0Dokl2(23992) returns false.
        /// </summary>
        public static string GetMTextSampleText()
        {
            byte[] textBytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(23992))
            {
                textBytes = new byte[86];
                new byte[] { 84, 0, 104, 0, 105, 0, 115, 0, 32, 0, 105, 0, 115, 0, 32, 0, 97, 0, 32, 0, 116, 0, 101, 0, 120, 0, 116, 0, 32, 0, 115, 0, 116, 0, 114, 0, 105, 0, 110, 0, 103, 0, 32 }.CopyTo(textBytes, 0);
            }
            // Offset 43 is the first slice's length, so the two 43-byte slices fill all 86 bytes
            // with no gap or overlap.
            new byte[] { 0, 102, 0, 111, 0, 114, 0, 32, 0, 116, 0, 104, 0, 101, 0, 32, 0, 77, 0, 84, 0, 101, 0, 120, 0, 116, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0, 116, 0, 46, 0 }.CopyTo(textBytes, 43);
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(textBytes);
        }

        /// <summary>
        /// Same two-slice pattern: 22 bytes at offset 0 when TyKVU0Dokl2(23996) returns false, then
        /// 21 bytes at offset 22. Together they fill all 43 bytes before UTF-7 decoding.
        /// </summary>
        public static string GetMTextSampleTextUtf7()
        {
            byte[] textBytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(23996))
            {
                textBytes = new byte[43];
                new byte[] { 84, 104, 105, 115, 32, 105, 115, 32, 97, 32, 116, 101, 120, 116, 32, 115, 116, 114, 105, 110, 103, 32 }.CopyTo(textBytes, 0);
            }
            new byte[] { 102, 111, 114, 32, 116, 104, 101, 32, 77, 84, 101, 120, 116, 32, 111, 98, 106, 101, 99, 116, 46 }.CopyTo(textBytes, 22);
            return Encoding.UTF7.GetString(textBytes);
        }

        /// <summary>
        /// Each RunSample method forwards to exactly one method and adds no work of its own.
        /// </summary>
        public static void RunSample01()
        {
            RunSelectionReportTask();
        }

        public static void RunSample02()
        {
            ListLayerNames2();
        }

        public static void RunSample03()
        {
            CountEntitiesByAppData();
        }

        /// <summary>
        /// Supplies the pattern name passed to Hatch.SetHatchPattern in DrawHatchedArcAndCircle.
        /// The byte array is decoded as UTF-8 on every call.
        /// </summary>
        public static string GetHatchPatternName()
        {
            return Encoding.UTF8.GetString(new byte[] { 65, 78, 83, 73, 51, 49 });
        }

        /// <summary>
        /// Uses the same byte sequence as GetHatchPatternName, so both return equal strings.
        /// </summary>
        public static string GetHatchPatternNameBackup()
        {
            return Encoding.UTF8.GetString(new byte[] { 65, 78, 83, 73, 51, 49 });
        }

        /// <summary>
        /// Forwards to RunSample18, which makes CountSelectedEntitiesD the end point for both
        /// RunSample04 and RunSample15.
        /// </summary>
        public static void RunSample04()
        {
            RunSample18();
        }

        /// <summary>
        /// Adds one point at (4, 3, 0). Unlike the other drawing methods here, it runs when its
        /// gate, TyKVU0Dokl2(24000), returns false.
        /// </summary>
        public static void DrawPointAndSetPdmode()
        {
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(24000))
            {
                Database db = AcApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    DBPoint point = new DBPoint(new Point3d(4, 3, 0));
                    point.SetDatabaseDefaults();
                    modelSpace.AppendEntity(point);
                    tr.AddNewlyCreatedDBObject(point, true);
                    // Pdmode and Pdsize are database-wide settings, so they change how every point
                    // in the drawing is displayed, not only the one just added. A positive Pdsize
                    // such as 1 is an absolute size in drawing units.
                    db.Pdmode = 34;
                    db.Pdsize = 1;
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Builds a 28-byte buffer from 14 bytes at offset 0 and 14 at offset 14. It decodes with
        /// the encoding from awcVUJRWe60(0).
        /// </summary>
        public static string GetSelectionCountLabel()
        {
            byte[] textBytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(24004))
            {
                textBytes = new byte[28];
                new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101 }.CopyTo(textBytes, 0);
            }
            new byte[] { 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32 }.CopyTo(textBytes, 14);
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(textBytes);
        }

        public static void RunSample05()
        {
            CountMatchingEntities();
        }

        public static void RunSample06()
        {
            DeleteSavedLayerStateBackup();
        }

        /// <summary>
        /// Uses twice the buffer of GetSelectionCountLabel: 28 bytes at 0 and 28 at 28. It decodes
        /// with awcVUJRWe60(84), the same argument as GetMTextSampleText and GetWildcardPattern.
        /// </summary>
        public static string GetSelectionCountLabelUtf16()
        {
            byte[] textBytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(24008))
            {
                textBytes = new byte[56];
                new byte[] { 78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0, 102, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0 }.CopyTo(textBytes, 0);
            }
            new byte[] { 99, 0, 116, 0, 115, 0, 32, 0, 115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0, 101, 0, 100, 0, 58, 0, 32, 0 }.CopyTo(textBytes, 28);
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(textBytes);
        }

        /// <summary>
        /// Builds 13 bytes, 7 at offset 0 and 6 at offset 7, and decodes them as UTF-7.
        /// </summary>
        public static string GetColorLinetypeName()
        {
            byte[] textBytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(24012))
            {
                textBytes = new byte[13];
                new byte[] { 67, 111, 108, 111, 114, 76, 105 }.CopyTo(textBytes, 0);
            }
            new byte[] { 110, 101, 116, 121, 112, 101 }.CopyTo(textBytes, 7);
            return Encoding.UTF7.GetString(textBytes);
        }

        public static void RunSample07()
        {
            CountEntitiesByFilterType();
        }

        /// <summary>
        /// Decodes a fixed five-byte array with the encoding from awcVUJRWe60(0), the same call
        /// GetSelectionCountLabel uses.
        /// </summary>
        public static string GetMTextEntityName()
        {
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(new byte[] { 77, 84, 69, 88, 84 });
        }

        public static void RunSample08()
        {
            AddHatchedArc();
        }

        public static void RunSample09()
        {
            DrawHatchedArcAndCircle();
        }

        /// <summary>
        /// Builds 32 bytes in two 16-byte slices at offsets 0 and 16, then decodes them as UTF-7.
        /// </summary>
        public static string GetLayerListLabel()
        {
            byte[] textBytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(24016))
            {
                textBytes = new byte[32];
                new byte[] { 84, 104, 101, 32, 108, 97, 121, 101, 114, 115, 32, 105, 110, 32, 116, 104 }.CopyTo(textBytes, 0);
            }
            new byte[] { 105, 115, 32, 100, 114, 97, 119, 105, 110, 103, 32, 97, 114, 101, 58, 32 }.CopyTo(textBytes, 16);
            return Encoding.UTF7.GetString(textBytes);
        }

        /// <summary>
        /// Builds 13 bytes, 7 at offset 0 and 6 at offset 7. Under UTF-7, byte count and character
        /// count can differ, so the buffer length does not fix the length of the result.
        /// </summary>
        public static string GetWildcardPatternUtf7()
        {
            byte[] textBytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(24020))
            {
                textBytes = new byte[13];
                new byte[] { 43, 65, 67, 111, 45, 84, 104 }.CopyTo(textBytes, 0);
            }
            new byte[] { 101, 43, 65, 67, 111, 45 }.CopyTo(textBytes, 7);
            return Encoding.UTF7.GetString(textBytes);
        }

        /// <summary>
        /// UTF-32 uses four bytes per character, so the 20-byte buffer decodes to five characters.
        /// The slices meet at offset 10, inside the third four-byte unit, so both slices must be in
        /// place before decoding.
        /// </summary>
        public static string GetMTextEntityNameUtf32()
        {
            byte[] textBytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(24024))
            {
                textBytes = new byte[20];
                new byte[] { 77, 0, 0, 0, 84, 0, 0, 0, 69, 0 }.CopyTo(textBytes, 0);
            }
            new byte[] { 0, 0, 88, 0, 0, 0, 84, 0, 0, 0 }.CopyTo(textBytes, 10);
            return Encoding.UTF32.GetString(textBytes);
        }

        public static void RunSample10()
        {
            RunXDataTask();
        }

        public static void RunSample11()
        {
            DrawPointAndSetPdmode();
        }

        public static void RunSample12()
        {
            DrawDisplacedCircle();
        }

        /// <summary>
        /// Builds 21 bytes, 11 at offset 0 and 10 at offset 11, and decodes them as UTF-7.
        /// </summary>
        public static string GetValueIsLabel()
        {
            byte[] textBytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(24028))
            {
                textBytes = new byte[21];
                new byte[] { 84, 104, 101, 32, 118, 97, 108, 117, 101, 32, 105 }.CopyTo(textBytes, 0);
            }
            new byte[] { 115, 32, 43, 65, 68, 119, 65, 80, 103, 45 }.CopyTo(textBytes, 11);
            return Encoding.UTF7.GetString(textBytes);
        }

        public static void RunSample13()
        {
            DrawLineAndRegen();
        }

        public static void RunSample14()
        {
            AddAlignedDimension3();
        }

        /// <summary>
        /// Creates a circle, moves it, then appends it. It runs only when TyKVU0Dokl2(24032)
        /// returns true.
        /// </summary>
        public static void DrawDisplacedCircle()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(24032))
            {
                Database db = AcApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(147.36, 65.28, 157.133);
                    circle.Radius = 118.43;
                    // The displacement is the vector from the first point to the second: (105.162
                    // − 204.249, 55.194 − 187.164, 196.79 − 239.19) = (−99.087, −131.97, −42.4).
                    // The circle's center therefore ends at (48.273, −66.69, 114.733), and the
                    // radius is unchanged by a pure displacement.
                    Vector3d displacement = new Point3d(204.249, 187.164, 239.19).GetVectorTo(new Point3d(105.162, 55.194, 196.79));
                    circle.TransformBy(Matrix3d.Displacement(displacement));
                    modelSpace.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes ten bytes with the encoding from awcVUJRWe60(84).
        /// </summary>
        public static string GetWildcardPattern()
        {
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(new byte[] { 42, 0, 84, 0, 104, 0, 101, 0, 42, 0 });
        }

        /// <summary>
        /// Decodes six bytes as UTF-8.
        /// </summary>
        public static string GetCircleName()
        {
            return Encoding.UTF8.GetString(new byte[] { 67, 105, 114, 99, 108, 101 });
        }

        /// <summary>
        /// Adds one line to model space, regenerates the editor display and shows an alert. It runs
        /// only when TyKVU0Dokl2(24036) returns true.
        /// </summary>
        public static void DrawLineAndRegen()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(24036))
            {
                Document doc = AcApp.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Line line = new Line(new Point3d(2.193, 196.168, 176.53), new Point3d(232.179, 197.62, 115.246));
                    line.SetDatabaseDefaults();
                    modelSpace.AppendEntity(line);
                    tr.AddNewlyCreatedDBObject(line, true);
                    // Regen and the alert run before Commit, while the transaction is still open.
                    // ShowAlertDialog is modal, so Commit waits until the dialog is dismissed. The
                    // alert text comes from FeatureFlags.FeatureGate.GetString(71115).
                    doc.Editor.Regen();
                    AcApp.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71115));
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Reaches CountSelectedEntitiesD through RunSample04 and RunSample18.
        /// </summary>
        public static void RunSample15()
        {
            RunSample04();
        }

        public static void RunSample16()
        {
            DrawRotatedPolyline();
        }

        /// <summary>
        /// Builds 30 bytes, 15 at offset 0 and 15 at offset 15, and decodes them as UTF-7. The
        /// result is fixed text and is not computed from any selection.
        /// </summary>
        public static string GetSelectionCountMessage()
        {
            byte[] textBytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(24040))
            {
                textBytes = new byte[30];
                new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99 }.CopyTo(textBytes, 0);
            }
            new byte[] { 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 49, 57 }.CopyTo(textBytes, 15);
            return Encoding.UTF7.GetString(textBytes);
        }

        /// <summary>
        /// Adds an aligned dimension between two extension-line points, with the dimension line
        /// placed through a third point. It runs only when TyKVU0Dokl2(24044) returns true.
        /// </summary>
        public static void AddAlignedDimension3()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(24044))
            {
                Database db = AcApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    AlignedDimension dimension = new AlignedDimension();
                    dimension.SetDatabaseDefaults();
                    dimension.XLine1Point = new Point3d(66.6, 182.168, 122.79);
                    dimension.XLine2Point = new Point3d(245.172, 94.6, 219.14);
                    dimension.DimLinePoint = new Point3d(36.2, 124.206, 187.148);
                    // The dimension takes the drawing's current dimension style from db.Dimstyle.
                    // Its DimensionText is then set to the string returned by
                    // FeatureGate.GetString(71105), in place of the default text.
                    dimension.DimensionStyle = db.Dimstyle;
                    dimension.DimensionText = FeatureFlags.FeatureGate.GetString(71105);
                    modelSpace.AppendEntity(dimension);
                    tr.AddNewlyCreatedDBObject(dimension, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes six bytes as UTF-7.
        /// </summary>
        public static string GetCenterName()
        {
            return Encoding.UTF7.GetString(new byte[] { 67, 101, 110, 116, 101, 114 });
        }

        /// <summary>
        /// Builds a closed six-vertex lightweight polyline, rotates it about the current UCS Z
        /// axis, then appends it. It runs only when TyKVU0Dokl2(24048) returns true.
        /// </summary>
        public static void DrawRotatedPolyline()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(24048))
            {
                Document doc = AcApp.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    // AddVertexAt takes index, point, bulge, start width and end width. A bulge is
                    // the tangent of a quarter of the segment's included angle, so 198.116 makes
                    // the segment leaving vertex 0 nearly a full circular arc, tapering from width
                    // 167.93 to 153.244.
                    polyline.AddVertexAt(0, new Point2d(162.98, 248.148), 198.116, 167.93, 153.244);
                    polyline.AddVertexAt(1, new Point2d(5.9, 59.87), 233.85, 132.223, 152.202);
                    polyline.AddVertexAt(2, new Point2d(167.37, 131.108), 90.1, 193.128, 45.228);
                    polyline.AddVertexAt(3, new Point2d(194.131, 74.225), 12.17, 214.138, 163.226);
                    polyline.AddVertexAt(4, new Point2d(199.131, 199.251), 180.89, 26.73, 137.178);
                    polyline.AddVertexAt(5, new Point2d(167.187, 212.18), 90.27, 68.156, 25.199);
                    // Closed adds the segment from vertex 5 back to vertex 0, which uses vertex
                    // 5's bulge and widths.
                    polyline.Closed = true;
                    CoordinateSystem3d ucs = doc.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d;
                    // Matrix3d.Rotation takes radians, so 241.7856 is 38 full turns plus about
                    // 3.025 radians, and only that remainder changes the result. The pivot is
                    // (151.183, 13.8, 74.218) and the axis is the UCS Z axis read from the editor,
                    // so the outcome depends on the UCS active when the command runs.
                    polyline.TransformBy(Matrix3d.Rotation(241.7856, ucs.Zaxis, new Point3d(151.183, 13.8, 74.218)));
                    modelSpace.AppendEntity(polyline);
                    tr.AddNewlyCreatedDBObject(polyline, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards to RunEfvStep.
        /// </summary>
        public static void RunSample17()
        {
            RunEfvStep();
        }

        /// <summary>
        /// Forwards to CountSelectedEntitiesD. RunSample04 and RunSample15 reach it through this
        /// method.
        /// </summary>
        public static void RunSample18()
        {
            CountSelectedEntitiesD();
        }
    }
}
