/*
 * Adds sample entities to the model space of the active AutoCAD drawing, shows prompts and alerts,
 * and runs geometric checks on an array of curve-like entries. Each drawing method opens its own
 * transaction, looks up model space through the block table, appends new entities, registers them
 * with the transaction and commits. Most drawing methods run only when their FeatureGate flag is
 * on. The string helpers rebuild text from byte arrays, and some of that text feeds the drawing
 * methods. The instance methods share the lZwRcArvcem array and LastIndex, which RemoveVertexRange
 * shrinks in step with each other.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

namespace CadDrawingSamples2
{
    public partial class CadDrawingTools5
    {
        #region Class Members
        /// <summary>
        /// Prompts for a distance, which the user can type or pick with two points, then shows the
        /// value in a modal alert box.
        /// </summary>
        public static void ShowDistanceFromPrompt()
        {


            // Reading Value assumes the prompt returned a distance. The result's Status is
            // checked before use.
            Autodesk.AutoCAD.EditorInput.PromptDoubleResult res1 =
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
            // Cancel, Escape or any other non-OK status leaves the method with no alert, so Value
            // is only read from a completed prompt.
            if (res1.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                return;
            }
            // Value.ToString() uses the current culture's number format, so the decimal separator
            // in the alert follows the user's locale.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + res1.Value.ToString());

        }

        /// <summary>
        /// Creates an MText whose contents come from GetGreeting, plus a three-vertex leader tied
        /// to that text. Nothing happens unless flag 35172 is enabled.
        /// </summary>
        public static void AddTextWithLeader()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(35172))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db =
              Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                // If an exception skips Commit, disposing the transaction at the end of the using
                // block aborts it, so no partial entities remain in the drawing.
                using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // The block table is only read to find model space, while model space is
                    // opened ForWrite because entities are appended to it.
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    Autodesk.AutoCAD.DatabaseServices.MText txt = new Autodesk.AutoCAD.DatabaseServices.MText();
                    txt.SetDatabaseDefaults();
                    txt.Contents = GetGreeting();

                    txt.Location = new Autodesk.AutoCAD.Geometry.Point3d(166.238, 212.247, 189.9);
                    txt.Width = 238.194;
                    // AppendEntity gives the text its ObjectId. The leader's Annotation assignment
                    // further down depends on that id.
                    btr.AppendEntity(txt);
                    // Registering the new object with the transaction lets the commit save it and
                    // the transaction close it.
                    trans.AddNewlyCreatedDBObject(txt, true);

                    Autodesk.AutoCAD.DatabaseServices.Leader ldr = new Autodesk.AutoCAD.DatabaseServices.Leader();
                    ldr.SetDatabaseDefaults();
                    // Vertices are added in order. The first one is the arrowhead end, since
                    // HasArrowHead is set below, and the last one is nearest the text.
                    ldr.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(180.18, 15.135, 123.243));
                    ldr.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(41.249, 108.25, 159.239));
                    ldr.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(164.54, 100.55, 254.96));

                    ldr.HasArrowHead = true;
                    btr.AppendEntity(ldr);
                    trans.AddNewlyCreatedDBObject(ldr, true);

                    // Linking the annotation only after both entities are in the database ensures
                    // the text has a valid ObjectId. EvaluateLeader then recomputes the leader's
                    // geometry against the attached text.
                    ldr.Annotation = txt.ObjectId;
                    ldr.EvaluateLeader();

                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Passes both values straight to HasPointOutsideBand and returns its result unchanged.
        /// </summary>
        public bool CheckClearance(double a, double b)
        {
            return HasPointOutsideBand(a, b);
        }

        /// <summary>
        /// Decodes a three-byte array with the encoding whose code page or name GetCodePage(170)
        /// supplies. The resulting text depends entirely on that encoding.
        /// </summary>
        public static string GetSampleLabel()
        {
            byte[] bytes = { 65, 66, 67 };

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Runs RunRegenTask directly, despite its name, with no flag check of its own.
        /// </summary>
        public static void RunLeaderSample()
        {
            RunRegenTask();
        }

        /// <summary>
        /// Runs AddCircleCopies, so flag 35176 decides whether anything is drawn.
        /// </summary>
        public static void RunAdditionalSample()
        {
            AddCircleCopies();
        }

        /// <summary>
        /// Adds a circle, then a clone of it with a different radius, to model space. Both share a
        /// center and the other copied properties. Requires flag 35176.
        /// </summary>
        public static void AddCircleCopies()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(35176))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db =
              Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    Autodesk.AutoCAD.DatabaseServices.Circle oRadius = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    oRadius.SetDatabaseDefaults();
                    oRadius.Center = new Autodesk.AutoCAD.Geometry.Point3d(69.98, 163.1, 179.2);
                    oRadius.Radius = 52.108;
                    // Appending happens before AddNewlyCreatedDBObject. The transaction can only
                    // track an object that already belongs to the database.
                    btr.AppendEntity(oRadius);


                    trans.AddNewlyCreatedDBObject(oRadius, true);

                    // Clone returns an in-memory copy that is not yet in the database. It has to
                    // be appended and registered separately, just like the original.
                    Autodesk.AutoCAD.DatabaseServices.Circle oClone = oRadius.Clone() as Autodesk.AutoCAD.DatabaseServices.Circle;

                    // Only the radius changes, so the second circle keeps the center (69.98,
                    // 163.1, 179.2), giving two concentric circles of radius 52.108 and 237.185.
                    oClone.Radius = 237.185;
                    btr.AppendEntity(oClone);
                    trans.AddNewlyCreatedDBObject(oClone, true);


                    trans.Commit();

                }
            }
        }

        /// <summary>
        /// Scans entries from index 246 through LastIndex. It returns true at the first entry whose
        /// start point lies more than the tolerance below b while its end point lies
        /// more than the tolerance above a. If 246 exceeds LastIndex, the loop body never runs and
        /// the result is false.
        /// </summary>
        public bool HasCrossingVertex(double a, double b)
        {
            for (int i = 246; i <= LastIndex; i++)
            {
                Autodesk.AutoCAD.Geometry.Point2d ptB = lZwRcArvcem[i].GetStartPoint();


                // Scale * 1 is the tolerance, and the comparison is strict. For example, with a
                // tolerance of 0.01, b = 10 and a start Y of 9.98, the difference is -0.02, which
                // is below -0.01, so the end-point test runs. A start Y of exactly 9.99 would not
                // pass.
                if (((ptB.Y - b) < -Settings.Tolerances.Scale * 1))
                {
                    // The end point is fetched only for entries that passed the start test. The
                    // first entry passing both tests ends the scan.
                    if (((lZwRcArvcem[i].GetEndPoint().Y - a) >
                    Settings.Tolerances.Scale * 1))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Runs AddPolylineWithOffset, which is controlled by flag 35196.
        /// </summary>
        public static void RunPolylineSample()
        {
            AddPolylineWithOffset();
        }

        /// <summary>
        /// Shows a polyline only while an alert is open, then erases it before the commit, so it is
        /// never kept in the drawing. Requires flag 35180.
        /// </summary>
        public static void AddTemporaryPolyline()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(35180))
            {
                Autodesk.AutoCAD.ApplicationServices.Document doc =
              Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Polyline pl = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    pl.SetDatabaseDefaults();
                    // AddVertexAt takes the index, the 2D point, the bulge, and the start and end
                    // widths of the segment leaving that vertex. Non-zero bulges make the segments
                    // arcs.
                    pl.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(84.154, 89.125), 185.15, 75.51, 53.64);
                    pl.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(49.7, 62.249), 185.248, 145.13, 29.123);
                    pl.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(116.233, 184.71), 149.9, 227.253, 87.11);
                    btr.AppendEntity(pl);

                    trans.AddNewlyCreatedDBObject(pl, true);
                    // Regen is needed here because the polyline is still uncommitted. Without it,
                    // the entity would not be displayed while the alert is open.
                    doc.Editor.Regen();
                    // The alert is modal, so the polyline stays visible until the user dismisses
                    // the dialog.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoticePart2());
                    // Erasing inside the same transaction before Commit means the commit removes
                    // the temporary polyline instead of keeping it.
                    pl.Erase(true);
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes the byte array as UTF-8 into a message string.
        /// </summary>
        public static string GetPolylineMessage()
        {
            byte[] bytes = {


                69, 114, 97, 115,
                101, 32, 116, 104, 101, 32, 110, 101, 119, 108, 121, 32, 97, 100, 100, 101, 100, 32, 112,
                111, 108, 121, 108, 105, 110, 101, 46
            };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Decodes the bytes with the encoding from GetCodePage(52). GetObjectCountMessage uses the
        /// same encoding. Every second byte in the array is zero.
        /// </summary>
        public static string GetSelectErrorMessage()
        {
            byte[] bytes = {

                78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0, 102,
                0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0, 116, 0, 115, 0, 32, 0,
                115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0, 101, 0, 100, 0, 58, 0, 32, 0
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Same pattern as AddTextWithLeader, but the text comes from GetLabelPart4 and the
        /// location, width and vertices differ. Requires flag 35192.
        /// </summary>
        public static void AddSecondTextWithLeader()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(35192))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db =
              Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    Autodesk.AutoCAD.DatabaseServices.MText txt = new Autodesk.AutoCAD.DatabaseServices.MText();
                    txt.SetDatabaseDefaults();
                    txt.Contents = GetLabelPart4();

                    txt.Location = new Autodesk.AutoCAD.Geometry.Point3d(181.1, 249.1, 47.133);
                    txt.Width = 89.54;
                    btr.AppendEntity(txt);
                    trans.AddNewlyCreatedDBObject(txt, true);

                    Autodesk.AutoCAD.DatabaseServices.Leader ldr = new Autodesk.AutoCAD.DatabaseServices.Leader();
                    ldr.SetDatabaseDefaults();
                    ldr.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(143.72, 173.25, 198.167));
                    ldr.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(133.68, 115.64, 78.34));
                    ldr.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(105.77, 101.99, 210.229));

                    ldr.HasArrowHead = true;
                    btr.AppendEntity(ldr);
                    trans.AddNewlyCreatedDBObject(ldr, true);

                    // The leader is attached to the text only after both are in the database, and
                    // EvaluateLeader then updates its geometry for that annotation.
                    ldr.Annotation = txt.ObjectId;
                    ldr.EvaluateLeader();

                    trans.Commit();
                }
            }
        }
        /// <summary>
        /// Adds a six-vertex polyline and every curve returned by offsetting it by 142.234.
        /// Requires flag 35196.
        /// </summary>
        public static void AddPolylineWithOffset()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(35196))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db =
              Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Polyline pl = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    pl.SetDatabaseDefaults();
                    pl.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(19.77, 219.195), 82.3, 77.12, 44.183);
                    pl.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(157.192, 210.107), 234.235, 177.254, 84.189);
                    pl.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(195.24, 151.148), 190.152, 167.234, 80.164);
                    pl.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(42.126, 131.86), 65.7, 89.24, 88.223);
                    pl.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(48.13, 176.231), 96.79, 234.148, 215.21);
                    pl.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(93.137, 234.45), 189.68, 181.1, 65.104);
                    btr.AppendEntity(pl);

                    trans.AddNewlyCreatedDBObject(pl, true);

                    // GetOffsetCurves returns new entities that are not in the database yet. The
                    // side the offset falls on depends on the sign of the distance relative to the
                    // curve's direction.
                    Autodesk.AutoCAD.DatabaseServices.DBObjectCollection offsets =
                        pl.GetOffsetCurves(142.234);
                    // Each offset curve is appended and registered. An empty collection adds
                    // nothing, and the original polyline is still committed.
                    foreach (Autodesk.AutoCAD.DatabaseServices.Entity ent in offsets)
                    {
                        btr.AppendEntity(ent);
                        trans.AddNewlyCreatedDBObject(ent, true);
                    }
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Runs the same start and end tolerance test as HasCrossingVertex, but from index 54. It
        /// returns false without reading any entry when 54 is greater than LastIndex.
        /// </summary>
        public bool HasCrossingVertexFromTop(double a, double b)
        {
            for (int i = 54; i <= LastIndex; i++)
            {
                Autodesk.AutoCAD.Geometry.Point2d ptA = lZwRcArvcem[i].GetStartPoint();

                // The start point has to lie more than the tolerance below b before the end point
                // is compared against a.
                if (((ptA.Y - b) < -Settings.Tolerances.Scale * 1))
                {
                    if (((lZwRcArvcem[i].GetEndPoint().Y - a) >
                    Settings.Tolerances.Scale * 1))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Decodes a fixed ASCII-range byte array with the UTF-7 decoder.
        /// </summary>
        public static string GetCircleKeyword()
        {
            byte[] bytes = { 67, 73, 82, 67, 76, 69 };

            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Builds a hatch with two loops: an outer boundary made from an arc and the chord joining
        /// its ends, and an inner circle. Requires flag 35200.
        /// </summary>
        public static void AddArcLineHatch()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(35200))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db =
              Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    // Create a couple of boundary objects to hatch
                    Autodesk.AutoCAD.DatabaseServices.Arc baArc =
                    new Autodesk.AutoCAD.DatabaseServices.Arc(
                    new Autodesk.AutoCAD.Geometry.Point3d(185.73, 13.63, 0.0),
                    214.18, 144.92,
                    System.Convert.ToDouble(206.141593));

                    // The Arc constructor used here takes the center, radius, and start and end
                    // angles in radians.
                    baArc.SetDatabaseDefaults();
                    btr.AppendEntity(baArc);
                    trans.AddNewlyCreatedDBObject(baArc, true);

                    // The line joins the arc's own start and end points, closing the arc into a
                    // region the hatch can use as a boundary.
                    Autodesk.AutoCAD.DatabaseServices.Line baLine =
                    new Autodesk.AutoCAD.DatabaseServices.Line(baArc.StartPoint, baArc.EndPoint);
                    baLine.SetDatabaseDefaults();
                    btr.AppendEntity(baLine);
                    trans.AddNewlyCreatedDBObject(baLine, true);

                    Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection baColl =
                    new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    baColl.Add(baArc.ObjectId);
                    baColl.Add(baLine.ObjectId);

                    // Create the hatch object,
                    // add to modelspace, set properties
                    Autodesk.AutoCAD.DatabaseServices.Hatch baHatch =
                    new Autodesk.AutoCAD.DatabaseServices.Hatch();
                    // The hatch goes into model space before Associative is set and loops are
                    // appended by ObjectId. Associativity links the hatch to other database
                    // objects, so it needs to be in the database itself.
                    btr.AppendEntity(baHatch);
                    trans.AddNewlyCreatedDBObject(baHatch, true);

                    baHatch.SetDatabaseDefaults();
                    // The predefined pattern name comes from GetCodePart1 and must exist in the
                    // loaded pattern file for this call to succeed.
                    baHatch.SetHatchPattern(
                    Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, GetCodePart1());
                    baHatch.Associative = true;
                    // The arc and line ids form the outermost loop. The order of ids in the
                    // collection follows the boundary's path.
                    baHatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, baColl);


                    // Create another circle to hatch
                    Autodesk.AutoCAD.DatabaseServices.Circle baCircle =
                    new Autodesk.AutoCAD.DatabaseServices.Circle();
                    baCircle.SetDatabaseDefaults();
                    // This circle of radius 8.53 sits near the arc's center at (185.73, 13.63), so
                    // it works as an inner loop inside the outer boundary.
                    baCircle.Center = new Autodesk.AutoCAD.Geometry.Point3d(180.7, 16.231, 0.0);
                    baCircle.Radius = 8.53;
                    btr.AppendEntity(baCircle);
                    trans.AddNewlyCreatedDBObject(baCircle, true);

                    // Set the loop for the second boundary
                    // and add to the hatch object
                    baColl.Clear();
                    // The collection is cleared before this add, so the second loop contains only
                    // the circle.
                    baColl.Add(baCircle.ObjectId);
                    baHatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, baColl);

                    // EvaluateHatch computes the pattern fill from all appended loops. Until it
                    // runs, the hatch's displayed geometry is not built.
                    baHatch.EvaluateHatch(true);

                    trans.Commit();

                }
            }
        }
        /// <summary>
        /// Runs AddArcLineHatch, which is controlled by flag 35200.
        /// </summary>
        public static void RunHatchSample()
        {
            AddArcLineHatch();
        }
        /// <summary>
        /// Decodes a byte array with the UTF-7 decoder. AddTextWithLeader uses the result as its
        /// MText contents.
        /// </summary>
        public static string GetGreeting()
        {
            byte[] bytes = {

                72, 101, 108, 108, 111, 44, 32,
                87, 111, 114, 108, 100, 46
            };

            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Despite its name, this runs RunArcHatchCommand.
        /// </summary>
        public static void RunTextSample()
        {
            RunArcHatchCommand();
        }
        /// <summary>
        /// Runs DrawOffsetPolyline directly.
        /// </summary>
        public static void RunCurveSample()
        {
            DrawOffsetPolyline();
        }
        /// <summary>
        /// Runs AddTemporaryPolyline, so the polyline appears only while the alert is open.
        /// </summary>
        public static void RunTransactionSample()
        {
            AddTemporaryPolyline();
        }
        /// <summary>
        /// Runs CloneLayerAlternate directly.
        /// </summary>
        public static void RunHelperSample()
        {
            CloneLayerAlternate();
        }

        /// <summary>
        /// Removes the single entry at index a by shifting later entries down one place, then
        /// shrinks the array. For example, with LastIndex 4 and a = 1, entries 2 to 4 move to 1 to
        /// 3, LastIndex becomes 3 and the array length becomes 4.
        /// </summary>
        public void RemoveVertexRange(int a)
        {

            // The loop stops at LastIndex - 1 because it reads i + 1. When a equals LastIndex, no
            // shifting happens and only the last entry is dropped.
            for (int i = a; i <= LastIndex - 1; i++)
            {
                lZwRcArvcem[i - 0] = lZwRcArvcem[i + 1];
            }

            // LastIndex is updated before the resize, so the new length, LastIndex + 1, matches
            // the remaining entries.
            LastIndex -= 1;

            // Array.Resize allocates a new array and copies over the first LastIndex + 1 entries,
            // which drops the duplicated tail slot.
            global::System.Array.Resize(ref lZwRcArvcem, LastIndex + 1);
        }

        /// <summary>
        /// Adds a circle and a smaller clone at the same center. Unlike the other drawing methods,
        /// it returns immediately when flag 35208 is enabled and draws only when that flag is off.
        /// </summary>
        public static void AddConcentricCircles()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(35208))
            {
                return;
            }

            Autodesk.AutoCAD.DatabaseServices.Database db =
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                Autodesk.AutoCAD.DatabaseServices.Circle oRadius = new Autodesk.AutoCAD.DatabaseServices.Circle();
                oRadius.SetDatabaseDefaults();
                oRadius.Center = new Autodesk.AutoCAD.Geometry.Point3d(208.106, 220.31, 44.129);
                oRadius.Radius = 178.179;
                btr.AppendEntity(oRadius);

                trans.AddNewlyCreatedDBObject(oRadius, true);

                // The clone keeps the center (208.106, 220.31, 44.129) and gets its own radius, so
                // the two circles are concentric.
                Autodesk.AutoCAD.DatabaseServices.Circle oClone = oRadius.Clone() as Autodesk.AutoCAD.DatabaseServices.Circle;

                oClone.Radius = 24.202;
                btr.AppendEntity(oClone);
                trans.AddNewlyCreatedDBObject(oClone, true);


                trans.Commit();

            }
        }

        /// <summary>
        /// Decodes the bytes with the same encoding source as GetSelectErrorMessage, namely
        /// GetCodePage(52). Every second byte is again zero.
        /// </summary>
        public static string GetObjectCountMessage()
        {
            byte[] bytes = {


                78,
                0,
                117,
                0,
                109,  0,
                98, 0,
                101, 0,
                114, 0, 32, 0, 111, 0, 102, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0, 116, 0, 115, 0, 32, 0, 105, 0, 110, 0, 32, 0, 80, 0, 105, 0, 99, 0, 107, 0, 102, 0, 105, 0, 114, 0, 115, 0, 116, 0, 32, 0, 115, 0, 101, 0,
                108, 0, 101, 0, 99, 0, 116, 0, 105, 0, 111, 0, 110, 0, 58, 0, 32, 0};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Adds one circle with a fixed center and radius to model space, in its own transaction.
        /// Requires flag 35216.
        /// </summary>
        public static void AddCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(35216))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db =
              Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle oRadius = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    oRadius.SetDatabaseDefaults();
                    oRadius.Center = new Autodesk.AutoCAD.Geometry.Point3d(237.195, 46.64, 235.46);
                    oRadius.Radius = 53.191;
                    btr.AppendEntity(oRadius);
                    trans.AddNewlyCreatedDBObject(oRadius, true);
                    trans.Commit();
                }
            }
        }
        #endregion
    }
}
