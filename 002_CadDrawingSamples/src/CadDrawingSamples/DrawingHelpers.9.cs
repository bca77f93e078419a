/*
 * Draws entities into model space of the active drawing and supplies the strings and geometry
 * helpers that other parts of the partial class call. Each drawing method takes the same path: get
 * the active document's database, start a transaction, open the block table for read, open model
 * space for write, append each new entity, register it with the transaction, then commit.
 * Disposing the transaction without reaching Commit discards every entity added in it. The Run
 * methods only forward to other members of the partial class. The string helpers decode fixed byte
 * arrays, so each array's byte width per character must match the encoding it is decoded with.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices.Core;

using Autodesk;

namespace CadDrawingSamples
{
    public static partial class DrawingHelpers
    {

        public static void AddTextAndPointRows2()
        {
            // Requires an open active document, since Database is read straight off
            // MdiActiveDocument.
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // The block table only supplies the model space id, so read access is enough;
                // model space is opened for write because AppendEntity changes it.
                BlockTable bt =
                    tr.GetObject(db.BlockTableId,
                        OpenMode.ForRead) as BlockTable;

                BlockTableRecord btr =
                    tr.GetObject(bt[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;

                // texts and modes are parallel arrays read with the same index, so they must keep
                // the same length or modes[i] throws.
                string[] texts = { GetLeftText(), GetEncodedNameText(), GetRightLabel() };
                // Cast to TextHorizontalMode these are TextLeft, TextCenter and TextRight, so the
                // three rows are left, center and right aligned.
                int[] modes = { 0, 1, 2 };

                // pos and alignpt start equal, so each row's text and marker point share one
                // anchor.
                Autodesk.AutoCAD.Geometry.Point3d pos = new Autodesk.AutoCAD.Geometry.Point3d(3, 3, 0);
                Autodesk.AutoCAD.Geometry.Point3d alignpt = new Autodesk.AutoCAD.Geometry.Point3d(3, 3, 0);

                for (int i = 0; i < texts.Length; i++)
                {
                    DBText txt = new DBText();
                    txt.SetDatabaseDefaults();
                    txt.Position = pos;
                    txt.Height = 0.5;
                    txt.TextString = texts[i];
                    txt.HorizontalMode = (TextHorizontalMode)modes[i];
                    // Left-aligned text is placed by Position alone; any other horizontal mode is
                    // placed by AlignmentPoint, so it is set only then. For i = 1 the centered
                    // text is anchored at alignpt (3,6,0).
                    if ((int)txt.HorizontalMode >
                        (int)TextHorizontalMode.TextLeft)
                    {
                        txt.AlignmentPoint = alignpt;
                    }
                    btr.AppendEntity(txt);
                    // Registering the new object hands it to the transaction, which closes it on
                    // commit.
                    tr.AddNewlyCreatedDBObject(txt, true);

                    // The point marks alignpt on every row, including the left-aligned one where
                    // it equals Position.
                    DBPoint dbp = new DBPoint(alignpt);
                    dbp.SetDatabaseDefaults();
                    // Color index 1 is red in the AutoCAD color index.
                    dbp.ColorIndex = 1;
                    btr.AppendEntity(dbp);
                    tr.AddNewlyCreatedDBObject(dbp, true);

                    // Each row moves up 3 units: rows sit at Y = 3, 6 and 9. alignpt is reset to
                    // the new pos so both stay equal for the next row.
                    pos = new Autodesk.AutoCAD.Geometry.Point3d(
                            pos.X, pos.Y + 3, 0
                          );
                    alignpt = pos;
                }

                // Set once after all rows are added and before Commit, to the value 2, under the
                // name GetPdmodeKeyword returns.
                Autodesk.AutoCAD.ApplicationServices.Core.Application
                    .SetSystemVariable(GetPdmodeKeyword(), 2);

                tr.Commit();
            }
        }
        public static void RunTextPointDemo()
        {
            AddTextAndPointRows2();
        }
        public static void RunPageDemo()
        {
            RunFifthStep();
        }
        public static string GetShortMarkupText()
        {
            // UTF-32 here is little-endian with 4 bytes per character, so the array length must be
            // a multiple of 4.
            return System.Text.Encoding.UTF32.GetString(new byte[]{
          0x3E, 0x00, 0x00, 0x00
        , 0x3D, 0x00, 0x00, 0x00
                    });
        }
        public static string GetGreetingText3()
        {
            // In UTF-7 a plus byte starts an encoded sequence; with none present here, each byte
            // decodes to one character.
            return System.Text.Encoding.UTF7.GetString(new byte[]{
          0x48, 0x65, 0x6C, 0x6C, 0x6F, 0x2C, 0x20
        , 0x57, 0x6F, 0x72, 0x6C, 0x64, 0x2E
                    });
        }
        public static void RunSetupDemo()
        {
            RunTwentiethStage();
        }
        /// <summary>
        /// Pdmode and Pdsize belong to the database, so they change how every point in the drawing
        /// is shown, not only the new one.
        /// </summary>
        public static void AddPointWithStyleA(Autodesk.AutoCAD.Geometry.Point3d pt1)
        {
            Document doc =
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt =
                    tr.GetObject(db.BlockTableId,
                        OpenMode.ForRead) as BlockTable;

                BlockTableRecord btr =
                    tr.GetObject(bt[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;
                DBPoint pt = new DBPoint(pt1);
                pt.SetDatabaseDefaults();
                btr.AppendEntity(pt);
                tr.AddNewlyCreatedDBObject(pt, true);
                // Set inside the same transaction after the point is appended; a positive Pdsize
                // is an absolute size in drawing units.
                db.Pdmode = 161;
                db.Pdsize = 42;
                tr.Commit();
            }
        }
        public static void RunPointDemo2()
        {
            RunDrawSolids();
        }
        public static void RunHatchDemo()
        {
            DrawHatchedShapes();
        }
        /// <summary>
        /// Same steps as AddPointWithStyleA with other Pdmode and Pdsize values; whichever of the
        /// two runs last sets the drawing-wide point style.
        /// </summary>
        public static void AddStyledPoint(Autodesk.AutoCAD.Geometry.Point3d pt1)
        {
            Document doc =
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt =
                    tr.GetObject(db.BlockTableId,
                        OpenMode.ForRead) as BlockTable;

                BlockTableRecord btr =
                    tr.GetObject(bt[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;
                DBPoint pt = new DBPoint(pt1);
                pt.SetDatabaseDefaults();
                btr.AppendEntity(pt);
                tr.AddNewlyCreatedDBObject(pt, true);
                db.Pdmode = 237;
                db.Pdsize = 39;
                tr.Commit();
            }
        }
        public static Autodesk.AutoCAD.Geometry.Point3d GetOriginPoint7(Autodesk.AutoCAD.Geometry.Point3d pt1)
        {
            Autodesk.AutoCAD.Geometry.Point3d pt = Autodesk.AutoCAD.Geometry.Point3d.Origin;
            return pt;
        }
        public static void RunExtentsDemo()
        {
            ShowSelectionCounts();
        }
        /// <summary>
        /// Both corners go through NormalizePoint2, then each axis takes its own min and max, so
        /// the result stays ordered even if the mapped corners are not. Example: mapped corners
        /// (5,1) and (2,4) give (2,1,0) to (5,4,0). Z is always set to 0.
        /// </summary>
        public static Autodesk.AutoCAD.DatabaseServices.Extents3d NormalizeExtents(Autodesk.AutoCAD.DatabaseServices.Extents3d extents)
        {
            Autodesk.AutoCAD.Geometry.Point3d minPt = NormalizePoint2(extents.MinPoint);
            Autodesk.AutoCAD.Geometry.Point3d maxPt = NormalizePoint2(extents.MaxPoint);

            double xMin = Math.Min(minPt.X, maxPt.X);
            double yMin = Math.Min(minPt.Y, maxPt.Y);
            double xMax = Math.Max(minPt.X, maxPt.X);
            double yMax = Math.Max(minPt.Y, maxPt.Y);

            return new Autodesk.AutoCAD.DatabaseServices.Extents3d(
                       new Autodesk.AutoCAD.Geometry.Point3d(xMin, yMin, 0),
                       new Autodesk.AutoCAD.Geometry.Point3d(xMax, yMax, 0)
                       );
        }
        public static string GetPickPromptText2()
        {
            // Four bytes per character, as with the other UTF-32 helpers.
            return System.Text.Encoding.UTF32.GetString(new byte[]{
          0x4E, 0x00, 0x00, 0x00
        , 0x75, 0x00, 0x00, 0x00
        , 0x6D, 0x00, 0x00, 0x00
        , 0x62, 0x00, 0x00, 0x00
        , 0x65, 0x00, 0x00, 0x00
        , 0x72, 0x00, 0x00, 0x00
        , 0x20, 0x00, 0x00, 0x00
        , 0x6F, 0x00, 0x00, 0x00
        , 0x66, 0x00, 0x00, 0x00
        , 0x20, 0x00, 0x00, 0x00
        , 0x6F, 0x00, 0x00, 0x00
        , 0x62, 0x00, 0x00, 0x00
        , 0x6A, 0x00, 0x00, 0x00
        , 0x65, 0x00, 0x00, 0x00
        , 0x63, 0x00, 0x00, 0x00
        , 0x74, 0x00, 0x00, 0x00
        , 0x73, 0x00, 0x00, 0x00
        , 0x20, 0x00, 0x00, 0x00
        , 0x69, 0x00, 0x00, 0x00
        , 0x6E, 0x00, 0x00, 0x00
        , 0x20, 0x00, 0x00, 0x00
        , 0x50, 0x00, 0x00, 0x00
        , 0x69, 0x00, 0x00, 0x00
        , 0x63, 0x00, 0x00, 0x00
        , 0x6B, 0x00, 0x00, 0x00
        , 0x66, 0x00, 0x00, 0x00
        , 0x69, 0x00, 0x00, 0x00
        , 0x72, 0x00, 0x00, 0x00
        , 0x73, 0x00, 0x00, 0x00
        , 0x74, 0x00, 0x00, 0x00
        , 0x20, 0x00, 0x00, 0x00
        , 0x73, 0x00, 0x00, 0x00
        , 0x65, 0x00, 0x00, 0x00
        , 0x6C, 0x00, 0x00, 0x00
        , 0x65, 0x00, 0x00, 0x00
        , 0x63, 0x00, 0x00, 0x00
        , 0x74, 0x00, 0x00, 0x00
        , 0x69, 0x00, 0x00, 0x00
        , 0x6F, 0x00, 0x00, 0x00
        , 0x6E, 0x00, 0x00, 0x00
        , 0x3A, 0x00, 0x00, 0x00
        , 0x20, 0x00, 0x00, 0x00
                    });
        }
        public static void RunSelectionDemo2()
        {
            RunOutlineDemo();
        }
        public static string GetVariableNameText()
        {
            // Decoded as UTF-7; there is no plus byte, so each byte gives one character.
            return System.Text.Encoding.UTF7.GetString(new byte[]{
          0x50, 0x44, 0x4D, 0x4F, 0x44, 0x45
                    });
        }
        public static Autodesk.AutoCAD.Geometry.Point2d TransformPoint2d6(Autodesk.AutoCAD.Geometry.Point2d pt)
        {
            return ConvertPoint2dB(pt);
        }
        public static string GetEncodedLabelText()
        {
            // Encoding.Unicode is UTF-16 little-endian, two bytes per character, so the array
            // length must be even.
            return System.Text.Encoding.Unicode.GetString(new byte[]{
          0x4C, 0x00, 0x4F, 0x00, 0x43, 0x00, 0x41, 0x00, 0x4C, 0x00, 0x52, 0x00, 0x4F, 0x00, 0x4F, 0x00, 0x54, 0x00, 0x50, 0x00, 0x52, 0x00, 0x45, 0x00, 0x46, 0x00, 0x49, 0x00, 0x58, 0x00
                    });
        }
        public static Autodesk.AutoCAD.Geometry.Point3d TransformPoint3d3(Autodesk.AutoCAD.Geometry.Point3d pt)
        {
            return TransformPoint(pt);
        }
        public static string GetMarkerText()
        {
            // Encoding.Default follows the platform, but every byte here is below 0x80, which
            // decodes the same under ASCII-compatible code pages and UTF-8.
            return System.Text.Encoding.Default.GetString(new byte[]{
          0x6F, 0x72, 0x3E
                    });
        }
        public static string GetLabelText()
        {
            return System.Text.Encoding.UTF32.GetString(new byte[]{
          0x43, 0x00, 0x00, 0x00
        , 0x65, 0x00, 0x00, 0x00
        , 0x6E, 0x00, 0x00, 0x00
        , 0x74, 0x00, 0x00, 0x00
        , 0x65, 0x00, 0x00, 0x00
        , 0x72, 0x00, 0x00, 0x00
                    });
        }
        /// <summary>
        /// Builds a closed four-vertex rectangle from pt1 and pt2, grown by tol on every side.
        /// Example: pt1 (0,0), pt2 (10,5), tol 1 give (-1,-1), (11,-1), (11,6), (-1,6). The growth
        /// assumes pt1 is lower-left and pt2 upper-right; if they are swapped, a positive tol
        /// shrinks the box instead.
        /// </summary>
        public static void AddRectanglePolyline3(Autodesk.AutoCAD.Geometry.Point2d pt1, Autodesk.AutoCAD.Geometry.Point2d pt2, double tol)
        {
            Document doc =
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt =
                    tr.GetObject(db.BlockTableId,
                        OpenMode.ForRead) as BlockTable;

                BlockTableRecord btr =
                    tr.GetObject(bt[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;
                Polyline pline = new Polyline();
                pline.SetDatabaseDefaults();
                // The three zeros are bulge, start width and end width, so every segment is
                // straight with no width.
                pline.AddVertexAt(0,
                    new Point2d(
                      pt1.X - tol,
                      pt1.Y - tol),
                    0, 0, 0);
                pline.AddVertexAt(1,
                    new Point2d(
                      pt2.X + tol,
                      pt1.Y - tol),
                    0, 0, 0);
                pline.AddVertexAt(2,
                    new Point2d(
                      pt2.X + tol,
                      pt2.Y + tol),
                    0, 0, 0);
                pline.AddVertexAt(3,
                    new Point2d(
                      pt1.X - tol,
                      pt2.Y + tol),
                    0, 0, 0);
                // Closed adds the segment from the last vertex back to the first, so the first
                // vertex is not repeated.
                pline.Closed = true;
                btr.AppendEntity(pline);
                tr.AddNewlyCreatedDBObject(pline, true);
                tr.Commit();
            }
        }
        public static string GetTextLabel()
        {
            return System.Text.Encoding.UTF32.GetString(new byte[]{
          0x54, 0x00, 0x00, 0x00
        , 0x45, 0x00, 0x00, 0x00
        , 0x58, 0x00, 0x00, 0x00
        , 0x54, 0x00, 0x00, 0x00
                    });
        }
        public static void RunEntityDemo()
        {
            RunSetupStepI();
        }
        public static string GetErrorPromptText()
        {
            // Every byte is below 0x80, so the platform's default encoding gives the same text.
            return System.Text.Encoding.Default.GetString(new byte[]{
          0x4E, 0x75, 0x6D, 0x62, 0x65, 0x72, 0x20, 0x6F, 0x66, 0x20, 0x6F, 0x62, 0x6A, 0x65, 0x63, 0x74, 0x73, 0x20, 0x73, 0x65, 0x6C, 0x65, 0x63, 0x74, 0x65, 0x64, 0x3A, 0x20
                    });
        }
        public static void RunPropertyDemo()
        {
            AddArcLineHatchAndCircle();
        }
        /// <summary>
        /// Adds one MText note whose Location has a nonzero Z, so it sits at elevation 80.145.
        /// Width 191.34 is where lines wrap, and the contents come from GetUtf7Text2.
        /// </summary>
        public static void AddMTextNote2()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt =
                    tr.GetObject(db.BlockTableId,
                        OpenMode.ForRead) as BlockTable;

                BlockTableRecord btr =
                    tr.GetObject(bt[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;
                MText mt = new MText();
                mt.SetDatabaseDefaults();
                mt.Location = new Autodesk.AutoCAD.Geometry.Point3d(12.176, 224.204, 80.145);
                mt.Width = 191.34;
                mt.Contents = GetUtf7Text2();
                btr.AppendEntity(mt);
                tr.AddNewlyCreatedDBObject(mt, true);
                tr.Commit();
            }
        }
        public static void RunLineDemo(Autodesk.AutoCAD.Geometry.Point3d pt1, Autodesk.AutoCAD.Geometry.Point3d pt2)
        {
            DrawGuideBetween(pt1, pt2);
        }
        public static void RunPolylineDemo()
        {
            AddMTextNote2();
        }
        public static void RunSetupSequence()
        {
            AddCircleOnNewLayer2();
        }
        public static string GetEncodedNameText()
        {
            return System.Text.Encoding.Default.GetString(new byte[]{
          0x43, 0x65, 0x6E, 0x74, 0x65, 0x72
                    });
        }
        public static void AddArcLineHatchAndCircle()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt =
                    tr.GetObject(db.BlockTableId,
                        OpenMode.ForRead) as BlockTable;

                BlockTableRecord btr =
                    tr.GetObject(bt[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;

                // Arc takes center, radius, start angle and end angle, with both angles in
                // radians.
                Arc a = new Arc(new Autodesk.AutoCAD.Geometry.Point3d(245.99, 243.25, 0.0), 38.139, 16.174, 141.141593);
                a.SetDatabaseDefaults();
                btr.AppendEntity(a);
                tr.AddNewlyCreatedDBObject(a, true);

                // The line joins the arc's two ends, so arc and line together form a closed
                // boundary for the first hatch loop.
                Line l = new Line(a.StartPoint, a.EndPoint);
                l.SetDatabaseDefaults();
                btr.AppendEntity(l);
                tr.AddNewlyCreatedDBObject(l, true);

                // ObjectId is only valid once an entity is appended to a block, so the ids are
                // collected after both AppendEntity calls.
                ObjectIdCollection oids = new ObjectIdCollection();
                oids.Add(a.ObjectId);
                oids.Add(l.ObjectId);

                // The hatch goes into the database before its pattern and loops are set, because
                // an associative loop built from object ids links to objects in the same database.
                Hatch ht = new Hatch();
                btr.AppendEntity(ht);
                tr.AddNewlyCreatedDBObject(ht, true);
                ht.SetDatabaseDefaults();
                // The pattern name comes from GetSevenBitText and is looked up among the
                // predefined patterns.
                ht.SetHatchPattern(HatchPatternType.PreDefined,
                                   GetSevenBitText());
                // Associative is set before AppendLoop so the boundary links are recorded and the
                // hatch follows later edits to the arc and line.
                ht.Associative = true;
                ht.AppendLoop(HatchLoopTypes.Outermost, oids);

                Circle c = new Circle();
                c.SetDatabaseDefaults();
                c.Center = new Autodesk.AutoCAD.Geometry.Point3d(157.17, 110.126, 0.0);
                c.Radius = 79.115;
                btr.AppendEntity(c);
                tr.AddNewlyCreatedDBObject(c, true);

                // The collection is reused: clearing it leaves only the circle in the second loop.
                // Centers (245.99,243.25) and (157.17,110.126) are about 160 units apart, more
                // than the radii sum of about 117, so this loop adds a separate filled area.
                oids.Clear();
                oids.Add(c.ObjectId);
                ht.AppendLoop(HatchLoopTypes.Default, oids);

                // Computes the fill from the loops; it must come after the last AppendLoop, or the
                // hatch shows no fill.
                ht.EvaluateHatch(true);
                tr.Commit();
            }
        }
    }
}
