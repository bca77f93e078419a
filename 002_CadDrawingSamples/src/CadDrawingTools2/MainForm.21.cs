/*
 * MainForm members that draw into the active AutoCAD document and handle a few form events. Each
 * drawing routine runs one transaction on the active database: it opens model space or a symbol
 * table, builds entities (a nested-polygon lattice of lines, a leader, ordinate dimensions,
 * temporary polylines) or a layer, registers each new object with the transaction and commits.
 * Most routines run only when FeatureFlags2.FeatureGate.IsEnabled returns true for their numeric
 * id, while a few run only when it returns false. Text helpers assemble a byte array from a head
 * and a tail and decode it with UTF-32, UTF-7 or a code page chosen by FeatureGate.GetCodePage.
 * The event handlers mostly forward to other handlers, and a small group validates ValueTextBox
 * through validationErrors and clears its errors.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.IO;
using System.ComponentModel;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Diagnostics;
using System.ServiceModel;
using System.Web.Services;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.EditorInput;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadDrawingTools2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Draws `rings` nested regular polygons of `sides` corners around `center`, only when gate
        /// 25948 is enabled. Each ring is turned a further `angle` degrees and resized so its
        /// corners land on the previous ring's edges. All lines are collected in `lines` first, so
        /// the colouring pass can count `sides` lines per ring before anything is appended to model
        /// space.
        /// </summary>
        public static void DrawPolarLatticeLines(Point2d center, int sides, double radius, double angle, int rings, int colorMode)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25948))
            {
                Document doc = AcadApp.DocumentManager.MdiActiveDocument;

                Database db = doc.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId,
                    OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite) as BlockTableRecord;

                    List<Line> lines = new List<Line>();

                    // The step between neighbouring points is a full turn divided by `sides`, so
                    // more sides give a smaller step. Zero sides makes this a division by zero.
                    double step = 6.283185307179586 / sides;
                    // The caller's `angle` is turned from degrees into radians here before it is
                    // used as a per-ring rotation.
                    angle = angle * Math.PI / 180;
                    // beta is half a polygon's interior angle: π/4 for sides = 4, π/3 for sides =
                    // 6.
                    double beta = (sides - 2) * Math.PI / (2 * sides);
                    // Since cos(beta) equals sin(π/sides), R is the circumradius of a polygon
                    // whose side length is `radius`: sides = 4 and radius = 10 give R = 10 / (2 ·
                    // 0.7071) ≈ 7.071.
                    double R = radius / 2 / Math.Cos(beta);
                    // One corner array is reused for every ring, because only the current ring's
                    // corners are needed to make its edges.
                    Point2d[] ps = new Point2d[sides];
                    // No ring is produced unless `rings` is greater than zero.
                    for (int f = 0; f < rings; f++)
                    {
                        // Every ring starts on the +X axis at distance R and is turned by angle·f,
                        // so ring 0 is unturned and each later ring adds one more `angle`.
                        ps[0] = new Point2d(center.X + R, center.Y).
                            RotateBy(angle * f, center);
                        // Law of sines in the triangle centre / old corner / new corner: the angle
                        // at the centre is `angle` and at the old corner is beta, leaving π − beta
                        // − angle. This puts the next ring's corners on this ring's edges when
                        // angle lies between 0 and step. With angle = 0 the ratio is 1 and every
                        // ring repeats the first. R changes after ps[0] is placed, so ring f uses
                        // the radius worked out during ring f − 1.
                        R = R * Math.Sin(beta) / Math.Sin(Math.PI - beta - angle);
                        // Each pass places the next corner one step further round and joins it to
                        // the previous corner, giving sides − 1 edges. The closing edge is added
                        // after the loop.
                        for (int i = 1; i < sides; i++)
                        {
                            ps[i] = ps[i - 1].RotateBy(step, center);
                            lines.Add(new Line(new Point3d(ps[i - 1].X, ps[i - 1].Y, 0), 
                                new Point3d(ps[i].X, ps[i].Y, 0)));
                        }
                        // The closing edge back to ps[0] gives exactly `sides` lines per ring,
                        // which the counter % sides tests below rely on to find where each ring
                        // starts.
                        lines.Add(new Line(new Point3d(ps[sides - 1].X, ps[sides - 1].Y, 0), 
                            new Point3d(ps[0].X, ps[0].Y, 0)));
                    }
                    // colorIndex is an AutoCAD colour index. Mode 0 gives each ring its own index
                    // (ring one gets 1, ring two gets 2), mode 1 a new index per line, mode 2 a
                    // random index per ring and mode 3 a random index per line. Any other mode
                    // leaves 0 on every line. Modes 0 and 1 wrap from 255 back to 1; the random
                    // modes can produce 0.
                    int colorIndex = 0;
                    // counter starts at −1, so the first increment gives 0, a multiple of sides,
                    // and the first line of ring one already advances the colour.
                    int counter = -1;
                    // A single Random serves the whole loop, so random modes draw successive
                    // values from one sequence.
                    Random random = new Random();
                    foreach (Line line in lines)
                    {
                        // Database defaults are applied first, so the ColorIndex assignment below
                        // overrides the default colour.
                        line.SetDatabaseDefaults();
                        if (colorMode == 0)
                        {
                            counter++;
                            if (counter % sides == 0)
                            {
                                colorIndex++;
                                if (colorIndex >= 256)
                                {
                                    colorIndex = 1;
                                }
                            }
                        }
                        else if (colorMode == 1)
                        {
                            colorIndex++;
                            if (colorIndex >= 256)
                            {
                                colorIndex = 1;
                            }
                        }
                        else if (colorMode == 2)
                        {
                            counter++;
                            if (counter % sides == 0)
                            {
                                // `Next(256)` returns values from 0 to 255 inclusive.
                                colorIndex = random.Next(256);
                            }
                        }
                        else if (colorMode == 3)
                        {
                            colorIndex = random.Next(256);
                        }

                        line.ColorIndex = colorIndex;

                        btr.AppendEntity(line);
                        // Each line must be both appended to model space and registered with the
                        // transaction so that it is kept when the transaction commits.
                        tr.AddNewlyCreatedDBObject(line, true);
                    }

                    // One Commit makes every ring permanent together; leaving the using block
                    // without it would abort and discard all of them.
                    tr.Commit();
                }
            }
        }

        public void OnDrawLatticeClick(object sender, EventArgs e)
        {
            OnCommandDone(sender, e);
        }

        /// <summary>
        /// Decodes a fixed eight-byte array with the code page returned by GetCodePage(52), so the
        /// resulting text depends on that value.
        /// </summary>
        public static string BuildEncodedText()
        {
            byte[] bytes = { 0, 151, 58, 78, 116, 101, 112, 101 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public void OnFormValidating2(object sender, CancelEventArgs e)
        {
            ValidateValueInput(sender, e);
        }

        public void OnValueChangedClearErrors(object sender, EventArgs e)
        {
            // Clears every error set through validationErrors, including the one set by
            // OnValueTextBoxValidating.
            validationErrors.Clear();
        }

        public void OnFormClosingCheck(object sender, CancelEventArgs e)
        {
            OnFormValidating(sender, e);
        }

        /// <summary>
        /// Only when gate 25952 is enabled, makes sure a layer exists whose name comes from
        /// GetCodePage(66002). If the linetype table has the entry named by BuildLabelUtf8(), that
        /// linetype is assigned to the layer, all within one transaction.
        /// </summary>
        public static void CreateLayerWithLinetype()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25952))
            {
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTableRecord ltr;
                    LayerTable lt = tr.GetObject(db.LayerTableId,
                                       OpenMode.ForRead) as LayerTable;
                    string layerName = FeatureFlags2.FeatureGate.GetCodePage(66002);
                    // The layer table is upgraded to write only when a new layer must be added; an
                    // existing layer is opened for read instead.
                    if (!lt.Has(layerName))
                    {
                        ltr = new LayerTableRecord();
                        ltr.Name = layerName;
                        lt.UpgradeOpen();
                        lt.Add(ltr);
                        tr.AddNewlyCreatedDBObject(ltr, true);
                    }
                    else
                    {
                        ltr = tr.GetObject(lt[layerName], OpenMode.ForRead) as LayerTableRecord;
                    }
                    LinetypeTable ltt = tr.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                    // If the linetype is missing, the layer keeps its current linetype, and the
                    // only change committed is a possible new layer.
                    if (ltt.Has(BuildLabelUtf8()))
                    {
                        // A freshly added layer is already write-enabled; only a layer fetched for
                        // read needs upgrading before its linetype is set.
                        if (!ltr.IsWriteEnabled)
                        {
                            ltr.UpgradeOpen();
                        }
                        ltr.LinetypeObjectId = ltt[BuildLabelUtf8()];
                    }
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Adds a three-vertex leader with an arrowhead at fixed 3D points in model space. Unlike
        /// most routines here, it runs only when gate 25956 is disabled.
        /// </summary>
        public static void AddSampleLeader()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(25956))
            {
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Autodesk.AutoCAD.DatabaseServices.Leader ldr = new Autodesk.AutoCAD.DatabaseServices.Leader();

                    ldr.SetDatabaseDefaults();
                    ldr.AppendVertex(new Point3d(207.205, 220.96, 62.35));
                    ldr.AppendVertex(new Point3d(139.6, 59.104, 185.61));
                    ldr.AppendVertex(new Point3d(200.43, 214.169, 202.199));
                    ldr.HasArrowHead = true;

                    btr.AppendEntity(ldr);
                    tr.AddNewlyCreatedDBObject(ldr, true);

                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Passes its arguments unchanged to DrawPolarLatticeCore, which passes them on to
        /// DrawOrdinatePoint.
        /// </summary>
        public static void DrawPolarLatticeAt(Point2d center, int sides, double radius, double angle, int rings, int colorMode)
        {
            DrawPolarLatticeCore(center, sides, radius, angle, rings, colorMode);
        }

        public void OnWebsiteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnLinkClicked(sender, e);
        }

        /// <summary>
        /// Checks that ValueTextBox holds an integer of at least 3. Setting e.Cancel keeps the
        /// focus on the box until the value passes.
        /// </summary>
        public void OnValueTextBoxValidating(object sender, CancelEventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws on empty, decimal or out-of-range text, so every
                // non-integer input reaches the catch block. The int is widened to double only for
                // the comparison.
                double d = Convert.ToInt32(ValueTextBox.Text);
                // Integers below 3 are rejected with a separate error message.
                if (d < 3)
                {
                    validationErrors.SetError(ValueTextBox, GetDelimiterText());
                    e.Cancel = true;
                }
            }
            catch
            {
                // Any parse failure gets a different message from the below-3 case.
                validationErrors.SetError(ValueTextBox, GetEncodedNetLabel());
                e.Cancel = true;
            }
        }

        public void OnFormShown4(object sender, EventArgs e)
        {
            OnPickPointClicked(sender, e);
        }

        /// <summary>
        /// Clearing e.Cancel lets the form close even when a failed Validating handler has already
        /// cancelled the event.
        /// </summary>
        public void OnFormClosingAllow(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
        }

        public void OnAddOrdinateDimensionsClick(object sender, EventArgs e)
        {
            OnFormActivated3(sender, e);
        }

        public static void RunStartupAction()
        {
            AddSplineToModelSpace();
        }

        public static void DrawPolarLatticeCore(Point2d center, int sides, double radius, double angle, int rings, int colorMode)
        {
            DrawOrdinatePoint(center, sides, radius, angle, rings, colorMode);
        }

        /// <summary>
        /// Builds 12 bytes, which UTF-32 decodes as three four-byte characters. Bytes 0–5 are
        /// written only when gate 25960 is disabled, and the tail always fills bytes 6–11, so the
        /// join falls inside the second character.
        /// </summary>
        public static string GetUtf32Label2()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25960))
            {
                bytes = new byte[12];
                new byte[] { 65, 0, 0, 0, 66, 0 }.CopyTo(bytes, 0);
            }
            byte[] tail = { 0, 0, 67, 0, 0, 0 };
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[6 + i] = tail[i];
            }
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Decodes a fixed nine-byte array with the code page returned by GetCodePage(170).
        /// </summary>
        public static string BuildEncodedLabel()
        {
            byte[] bytes = { 178, 187, 196, 220, 208, 161, 211, 218, 49 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Only when gate 25964 is enabled, adds one ordinate dimension with fixed defining and
        /// leader-end points to model space. UsingXAxis = true makes it measure the X ordinate, and
        /// it takes the database's current dimension style.
        /// </summary>
        public static void AddOrdinateDimensionOne()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25964))
            {
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId,
                        OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;

                    OrdinateDimension ord = new OrdinateDimension();
                    ord.SetDatabaseDefaults();
                    ord.UsingXAxis = true;
                    ord.DefiningPoint = new Point3d(242.135, 137.126, 52.61);
                    ord.LeaderEndPoint = new Point3d(221.252, 254.44, 213.204);
                    ord.DimensionStyle = db.Dimstyle;

                    btr.AppendEntity(ord);
                    tr.AddNewlyCreatedDBObject(ord, true);

                    tr.Commit();
                }
            }
        }

        public void OnFormClosingValidate2(object sender, CancelEventArgs e)
        {
            OnFormClosingValidate(sender, e);
        }

        public void OnFormActivated(object sender, EventArgs e)
        {
            OnOkClicked(sender, e);
        }

        /// <summary>
        /// Starts a process with the link label's text as its target.
        /// </summary>
        public void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(HelpLinkLabel.Text);
        }

        /// <summary>
        /// Uses the same head/tail build as GetUtf32Label2 over 20 bytes, or five UTF-32
        /// characters. Bytes 0–9 are written only when gate 25968 is disabled and bytes 10–19
        /// always, so the third character is split across the two arrays.
        /// </summary>
        public static string GetUtf32Text5()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25968))
            {
                bytes = new byte[20];
                new byte[] { 0, 151, 0, 0, 58, 78, 0, 0, 110, 109 }.CopyTo(bytes, 0);
            }
            byte[] tail = { 0, 0, 185, 112, 0, 0, 112, 101, 0, 0 };
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[10 + i] = tail[i];
            }
            return Encoding.UTF32.GetString(bytes);
        }

        public static void StartSampleSetup()
        {
            RunStartup();
        }

        public void OnRunSampleClick(object sender, EventArgs e)
        {
            ClearErrorsOnTextChanged(sender, e);
        }

        /// <summary>
        /// Same construction as AddOrdinateDimensionOne with different fixed points, gated by
        /// 25972.
        /// </summary>
        public static void AddOrdinateDimensionTwo()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25972))
            {
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId,
                        OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;
                    OrdinateDimension ord = new OrdinateDimension();
                    ord.SetDatabaseDefaults();
                    ord.UsingXAxis = true;
                    ord.DefiningPoint = new Point3d(136.81, 236.226, 149.2);
                    ord.LeaderEndPoint = new Point3d(117.249, 97.23, 62.193);
                    ord.DimensionStyle = db.Dimstyle;

                    btr.AppendEntity(ord);
                    tr.AddNewlyCreatedDBObject(ord, true);

                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Imports the layer state file at GetLayerStateFilePath() into the active database. A
        /// missing file does nothing, and any exception from the import is shown in an AutoCAD
        /// alert rather than passed to the caller.
        /// </summary>
        public static void ImportLayerStateFile()
        {
            LayerStateManager manager = AcadApp.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string path = GetLayerStateFilePath();
            if (File.Exists(path))
            {
                try
                {
                    manager.ImportLayerState(path);
                }
                catch (System.Exception ex)
                {
                    AcadApp.ShowAlertDialog(ex.Message);
                }
            }
        }

        public static void RunLayerStateImport2()
        {
            RunLayerStateSetup();
        }

        /// <summary>
        /// Same construction as AddOrdinateDimensionOne with different fixed points, gated by
        /// 25976.
        /// </summary>
        public static void AddOrdinateDimensionThree()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25976))
            {
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId,
                        OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;

                    OrdinateDimension ord = new OrdinateDimension();
                    ord.SetDatabaseDefaults();
                    ord.UsingXAxis = true;
                    ord.DefiningPoint = new Point3d(183.18, 195.144, 31.153);
                    ord.LeaderEndPoint = new Point3d(55.214, 129.55, 19.211);
                    ord.DimensionStyle = db.Dimstyle;

                    btr.AppendEntity(ord);
                    tr.AddNewlyCreatedDBObject(ord, true);

                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Only when gate 25980 is enabled, shows a polyline that lasts only as long as the alert.
        /// It is appended and regenerated so it is visible while the modal alert is open, then
        /// erased before Commit.
        /// </summary>
        public static void AddPolylineWithAlert()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25980))
            {
                Document doc = AcadApp.DocumentManager.MdiActiveDocument;

                Database db = doc.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId,
                        OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;

                    Polyline line = new Polyline();
                    line.SetDatabaseDefaults();

                    // The arguments are index, point, bulge, start width and end width, so the
                    // non-zero bulges make the segments arcs and the widths taper along each
                    // segment.
                    line.AddVertexAt(0, new Point2d(140.144, 226.204), 138.246, 220.91, 41.156);
                    line.AddVertexAt(1, new Point2d(209.246, 123.64), 197.125, 174.58, 161.43);
                    line.AddVertexAt(2, new Point2d(96.146, 8.77), 225.122, 41.247, 174.4);

                    btr.AppendEntity(line);
                    tr.AddNewlyCreatedDBObject(line, true);

                    // Regenerating before the alert makes the uncommitted polyline appear on
                    // screen while the dialog blocks.
                    doc.Editor.Regen();

                    AcadApp.ShowAlertDialog(GetUtf32AlertText());

                    // Erasing inside the same transaction means the commit keeps the polyline only
                    // as an erased object, so it disappears once the alert closes.
                    line.Erase(true);

                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Assembles 124 bytes, or 31 UTF-32 characters. A 62-byte head is written only when gate
        /// 25984 is disabled, and a 62-byte tail is always copied to bytes 62–123, so the join
        /// falls halfway through the sixteenth character.
        /// </summary>
        public static string GetUtf32AlertText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25984))
            {
                bytes = new byte[124];
                new byte[]
                {
                    69, 0, 0, 0, 114, 0, 0, 0, 97, 0, 0, 0, 115, 0, 0, 0,
                    101, 0, 0, 0, 32, 0, 0, 0, 116, 0, 0, 0, 104, 0, 0, 0,
                    101, 0, 0, 0, 32, 0, 0, 0, 110, 0, 0, 0, 101, 0, 0, 0,
                    119, 0, 0, 0, 108, 0, 0, 0, 121, 0, 0, 0, 32, 0
                }.CopyTo(bytes, 0);
            }
            byte[] tail =
            {
                0, 0, 97, 0, 0, 0, 100, 0, 0, 0, 100, 0, 0, 0, 101, 0,
                0, 0, 100, 0, 0, 0, 32, 0, 0, 0, 112, 0, 0, 0, 111, 0,
                0, 0, 108, 0, 0, 0, 121, 0, 0, 0, 108, 0, 0, 0, 105, 0,
                0, 0, 110, 0, 0, 0, 101, 0, 0, 0, 46, 0, 0, 0
            };
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[62 + i] = tail[i];
            }
            return Encoding.UTF32.GetString(bytes);
        }

        public void OnFormRefresh(object sender, EventArgs e)
        {
            OnStartup(sender, e);
        }

        public static void RunSampleCommand()
        {
            RunPolylineSample2();
        }

        public static void RunLayerSetup2()
        {
            RunDrawPolyline();
        }

        public void OnErrorsClear(object sender, EventArgs e)
        {
            validationErrors.Clear();
        }

        /// <summary>
        /// Same temporary-polyline sequence as AddPolylineWithAlert, with different vertices and
        /// the message from BuildNoticeMessage, gated by 25988.
        /// </summary>
        public static void AddPolylineWithAlertTwo()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25988))
            {
                Document doc = AcadApp.DocumentManager.MdiActiveDocument;

                Database db = doc.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId,
                        OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;

                    Polyline line = new Polyline();
                    line.SetDatabaseDefaults();

                    line.AddVertexAt(0, new Point2d(85.4, 34.97), 187.241, 189.19, 76.18);
                    line.AddVertexAt(1, new Point2d(109.181, 13.168), 138.228, 43.143, 50.116);
                    line.AddVertexAt(2, new Point2d(151.58, 84.143), 168.101, 158.152, 60.208);

                    btr.AppendEntity(line);
                    tr.AddNewlyCreatedDBObject(line, true);

                    doc.Editor.Regen();

                    AcadApp.ShowAlertDialog(BuildNoticeMessage());

                    line.Erase(true);

                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// RunSample, RunSampleCommand and RunPolylineSample2 form a forwarding chain that adds no
        /// logic of its own.
        /// </summary>
        public static void RunSample()
        {
            RunSampleCommand();
        }

        /// <summary>
        /// Passes the same CancelEventArgs to the textbox validator, so an invalid value cancels
        /// this event too.
        /// </summary>
        public void OnFormClosingPrompt(object sender, CancelEventArgs e)
        {
            OnValueTextBoxValidating(sender, e);
        }

        public void OnFormClosingCleanup3(object sender, FormClosingEventArgs e)
        {
            OnFormClosingCleanup(sender, e);
        }

        public void OnFormLoadSetup(object sender, EventArgs e)
        {
            OnCancelClick(sender, e);
        }

        /// <summary>
        /// Only forwards to RunAddOrdinateDimension.
        /// </summary>
        public static void ResetGraphicsState()
        {
            RunAddOrdinateDimension();
        }

        public static void RunInitialization()
        {
            RunInitialSetup();
        }

        public void OnLinkClickedNavigate(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenHelpLinkOne(sender, e);
        }

        public void OnMenuItemClick(object sender, EventArgs e)
        {
            OnHelpRequested(sender, e);
        }

        public static void RunDrawingSetup()
        {
            AddTextEntity();
        }

        /// <summary>
        /// Builds 13 bytes and decodes them as UTF-7. Bytes 0–6 are written only when gate 25992 is
        /// disabled, and bytes 7–12 always.
        /// </summary>
        public static string GetUtf7Label5()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25992))
            {
                bytes = new byte[13];
                new byte[] { 43, 108, 119, 66, 79, 79, 109 }.CopyTo(bytes, 0);
            }
            byte[] tail = { 86, 48, 90, 88, 65, 45 };
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[7 + i] = tail[i];
            }
            return Encoding.UTF7.GetString(bytes);
        }
    }
}
