/*
 * Partial form members that connect WinForms events, validation and AutoCAD drawing. Many handlers
 * only forward their sender and event args to other form methods. The validating handlers parse a
 * text box, set or keep an error on `validationErrors`, and set `e.Cancel` so the control keeps
 * focus. The string getters decode fixed byte arrays with UTF-8, UTF-7 or a code page from
 * `FeatureFlags2.FeatureGate.GetCodePage`, and several return null when a feature gate is on. The
 * drawing routines open the active document's database in one transaction, append entities to
 * model space, and commit.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

namespace CadDrawingTools2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Removes every error currently set on `validationErrors`; several other event handlers
        /// below do the same.
        /// </summary>
        public void ClearErrorsOnClick(object sender, EventArgs e) { validationErrors.Clear(); }
        public static void RunPolylineDemo() { RunLayerImport(); }
        /// <summary>
        /// Goes through `StartHatchDrawing` to `DrawArcLineHatch`, so both entry points draw the
        /// same arc-and-circle hatch.
        /// </summary>
        public static void RunHatchDemo() { StartHatchDrawing(); }
        public void HandleLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { OnHelpLinkClickedAlt(sender, e); }
        /// <summary>
        /// When gate 25912 is on, returns null (`default` for string); otherwise decodes the fixed
        /// 31 bytes as UTF-8.
        /// </summary>
        public static string BuildNoticeMessage() { byte[] bytes = default; if (FeatureFlags2.FeatureGate.IsEnabled(25912)) return default; else bytes = new byte[31] { 69, 114, 97, 115, 101, 32, 116, 104, 101, 32, 110, 101, 119, 108, 121, 32, 97, 100, 100, 101, 100, 32, 112, 111, 108, 121, 108, 105, 110, 101, 46 }; return System.Text.Encoding.UTF8.GetString(bytes); }
        /// <summary>
        /// Same gated pattern as `BuildNoticeMessage`, but decodes with UTF-7, so the result
        /// depends on UTF-7 decoding of the '+' and '-' runs.
        /// </summary>
        public static string BuildCaptionText() { byte[] bytes = default; if (FeatureFlags2.FeatureGate.IsEnabled(25916)) return default; else bytes = new byte[22] { 43, 84, 103, 50, 65, 47, 86, 119, 80, 84, 111, 53, 105, 70, 110, 116, 74, 84, 111, 52, 45, 48 }; return System.Text.Encoding.UTF7.GetString(bytes); }
        public void ForwardNameValidating(object sender, System.ComponentModel.CancelEventArgs e) { HandleNameValidating(sender, e); }
        public static void StartPolylineDraw() { DrawPolyline(); }
        public static void StartLayerUpdate() { PurgeNamedLayer(); }
        /// <summary>
        /// Not gated, so it always returns the same decoded text.
        /// </summary>
        public static string GetCodePageLabel3() { byte[] bytes = new byte[6] { 65, 78, 83, 73, 51, 49 }; return System.Text.Encoding.UTF7.GetString(bytes); }
        public void ValidateCountInput2(object sender, CancelEventArgs e)
        {
            try
            {
                // `Convert.ToInt32` rejects decimal text such as "200.5" by throwing, which lands
                // in the catch. Null text converts to 0 and fails the below-189 check. "189"
                // passes, while "188" gets the `DecodeHintText` error.
                double value = Convert.ToInt32(this.NameTextBox.Text); if (value < 189)
                { this.validationErrors.SetError(this.NameTextBox, DecodeHintText()); e.Cancel = true; }
            }
            catch { this.validationErrors.SetError(this.NameTextBox, GetUtf8Label4()); e.Cancel = true; }
        }
        public static void DrawTemporaryPolyline()
        {
            // Runs only when gate 25920 is off. The vertex arguments are index, point, bulge,
            // start width and end width. `Regen` makes the polyline visible while the alert
            // blocks. It is then erased before commit, so the shape never persists in the drawing.
            if (FeatureFlags2.FeatureGate.IsEnabled(25920)) return; else
            { Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument; Database db = doc.Database; using (Transaction tr = db.TransactionManager.StartTransaction()) { BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable; BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord; Polyline polyline = new Polyline(); polyline.SetDatabaseDefaults(); polyline.AddVertexAt(0, new Point2d(246.7, 17.51), 194.169, 147.31, 68.172); polyline.AddVertexAt(1, new Point2d(154.109, 205.103), 204.169, 230.2, 78.137); polyline.AddVertexAt(2, new Point2d(180.1, 229.224), 47.107, 40.15, 168.142); modelSpace.AppendEntity(polyline); tr.AddNewlyCreatedDBObject(polyline, true); doc.Editor.Regen(); Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetMessageText()); polyline.Erase(true); tr.Commit(); } }
        }
        public static void DrawLineFanAt(Point2d center, int sides, double size, double angle, int count, int colorMode) { DrawConfiguredShape(center, sides, size, angle, count, colorMode); }
        /// <summary>
        /// Any value up to and including 36 is rejected, so "36" fails and "36.5" passes.
        /// Unparsable text gets the `GetNotificationText` error instead.
        /// </summary>
        public void ValidateScaleInput(object sender, System.ComponentModel.CancelEventArgs e) { try { double value = Convert.ToDouble(this.InputTextBox.Text); if (value <= 36) { this.validationErrors.SetError(this.InputTextBox, GetFooterText()); e.Cancel = true; } } catch { this.validationErrors.SetError(this.InputTextBox, GetNotificationText()); e.Cancel = true; } }
        public static void StartArcDrawing() { InitializeHelpText(); }
        public void OnFormShown3(object sender, System.EventArgs e) { OnPreviewClick(sender, e); }
        /// <summary>
        /// Only a value exactly equal to 118 is rejected, so "118.0" fails as well; every other
        /// number passes.
        /// </summary>
        public void ValidateValueInput(object sender, CancelEventArgs e) { try { double value = Convert.ToDouble(this.CodeTextBox.Text); if (value == 118) { this.validationErrors.SetError(this.CodeTextBox, GetUtf8Title()); e.Cancel = true; } } catch { this.validationErrors.SetError(this.CodeTextBox, GetEncodedFormat()); e.Cancel = true; } }
        public void HandleTextChanged(object sender, EventArgs e) { ClearErrorsOnEvent(sender, e); }
        /// <summary>
        /// Skipped when gate 25924 is on. The layer table is opened ForRead and upgraded only when
        /// a new layer must be added. An existing layer is opened ForRead, so `IsWriteEnabled` is
        /// checked before upgrading. A newly added layer is already writable. The linetype is
        /// assigned only if the table holds the checked name; otherwise the layer keeps its current
        /// linetype.
        /// </summary>
        public static void CreateLayerWithLinetype2() { if (FeatureFlags2.FeatureGate.IsEnabled(25924)) return; else { Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database; using (Transaction tr = db.TransactionManager.StartTransaction()) { LayerTable layerTable = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable; string layerName = GetAbcLabel(); LayerTableRecord layer; if (!layerTable.Has(layerName)) { LayerTableRecord newLayer = new LayerTableRecord(); newLayer.Name = layerName; layer = newLayer; layerTable.UpgradeOpen(); layerTable.Add(layer); tr.AddNewlyCreatedDBObject(layer, true); } else { layer = tr.GetObject(layerTable[layerName], OpenMode.ForRead) as LayerTableRecord; } LinetypeTable linetypes = tr.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable; if (linetypes.Has(GetCodePageTitle())) { if (!layer.IsWriteEnabled) layer.UpgradeOpen(); layer.LinetypeObjectId = linetypes[GetUtf32Caption3()]; } tr.Commit(); } }
        }
        public static string GetAuxiliaryLabel() { byte[] bytes = default; if (FeatureFlags2.FeatureGate.IsEnabled(25928)) return default; else bytes = new byte[13] { 43, 108, 119, 66, 79, 79, 109, 86, 48, 90, 88, 65, 45 }; return System.Text.Encoding.UTF7.GetString(bytes); }
        public void ClearErrorsOnLoad2(object sender, EventArgs e) { validationErrors.Clear(); }
        /// <summary>
        /// The code page comes from `GetCodePage(52)`, so the decoded text changes with whatever
        /// that call returns.
        /// </summary>
        public static string GetEncodedLabel2() { byte[] bytes = new byte[10] { 0, 151, 58, 78, 110, 109, 185, 112, 112, 101 }; return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes); }
        public static void StartDrawingSequence() { RunLayerStateImport2(); }
        public void HandleFormClosing(object sender, CancelEventArgs e) { OnValidatingOptions2(sender, e); }
        public static void RunLayerSetup6() { ImportLayerStateFile6(); }
        public void HandleControlEnter(object sender, EventArgs e) { ClearErrorsOnTextChanged(sender, e); }
        public static string GetLabelText() { byte[] bytes = new byte[6] { 67, 101, 110, 116, 101, 114 }; return System.Text.Encoding.UTF7.GetString(bytes); }
        /// <summary>
        /// Decodes the three bytes with the code page from `GetCodePage(170)`, the same page used
        /// by `GetEncodedTitle` and `GetLayerStateFilePath`.
        /// </summary>
        public static string GetCodeLabel() { byte[] bytes = new byte[3] { 65, 66, 67 }; return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes); }
        public void ClearErrorsOnTick(object sender, System.EventArgs e) { validationErrors.Clear(); }
        public void HandleValidatingEvent(object sender, System.ComponentModel.CancelEventArgs e) { HandleValidating(sender, e); }
        /// <summary>
        /// Like `ValidateValueInput`, but it checks `CodeTextBox` for exactly 129 and uses
        /// different messages.
        /// </summary>
        public void ValidateSizeInput(object sender, CancelEventArgs e) { try { double value = Convert.ToDouble(this.CodeTextBox.Text); if (value == 129) { this.validationErrors.SetError(this.CodeTextBox, GetRangeErrorText()); e.Cancel = true; } } catch { this.validationErrors.SetError(this.CodeTextBox, GetNumericErrorText()); e.Cancel = true; } }
        public static string GetEncodedTitle() { byte[] bytes = new byte[10] { 208, 232, 206, 170, 184, 161, 181, 227, 202, 253 }; return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes); }
        public static void DrawArcLineHatch()
        {
            // Runs only when gate 25932 is on. The arc's angles are in radians, and the chord
            // joins its end points so arc plus line form one closed outer loop. The hatch is added
            // to the database before its pattern and loops are set, because associative loops
            // reference database objects. The same `boundary` collection is cleared and reused for
            // the circle loop. `EvaluateHatch` then computes the fill.
            if (FeatureFlags2.FeatureGate.IsEnabled(25932))
            { Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database; using (Transaction tr = db.TransactionManager.StartTransaction()) { BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable; BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord; Arc arc = new Arc(new Point3d(78.217, 213.92, 0.0), 7.157, 133.129, 27.141594); arc.SetDatabaseDefaults(); modelSpace.AppendEntity(arc); tr.AddNewlyCreatedDBObject(arc, true); Line chord = new Line(arc.StartPoint, arc.EndPoint); chord.SetDatabaseDefaults(); modelSpace.AppendEntity(chord); tr.AddNewlyCreatedDBObject(chord, true); ObjectIdCollection boundary = new ObjectIdCollection(); boundary.Add(arc.ObjectId); boundary.Add(chord.ObjectId); Hatch hatch = new Hatch(); modelSpace.AppendEntity(hatch); tr.AddNewlyCreatedDBObject(hatch, true); hatch.SetDatabaseDefaults(); hatch.SetHatchPattern(HatchPatternType.PreDefined, FeatureFlags2.FeatureGate.GetCodePage(66007)); hatch.Associative = true; hatch.AppendLoop(HatchLoopTypes.Outermost, boundary); Circle circle = new Circle(); circle.SetDatabaseDefaults(); circle.Center = new Point3d(53.248, 136.26, 0.0); circle.Radius = 213.29; modelSpace.AppendEntity(circle); tr.AddNewlyCreatedDBObject(circle, true); boundary.Clear(); boundary.Add(circle.ObjectId); hatch.AppendLoop(HatchLoopTypes.Default, boundary); hatch.EvaluateHatch(true); tr.Commit(); } }
        }
        public static void StartHatchDrawing() { DrawArcLineHatch(); }
        public void HandleFormValidatedEvent(object sender, System.ComponentModel.CancelEventArgs e) { HandlePanelValidating(sender, e); }
        public static void DrawPolylineWithAlert()
        {
            // Same show-then-erase sequence as `DrawTemporaryPolyline`, with other vertices and
            // alert text, but it runs when gate 25936 is on rather than off.
            if (FeatureFlags2.FeatureGate.IsEnabled(25936))
            { Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument; Database db = doc.Database; using (Transaction tr = db.TransactionManager.StartTransaction()) { BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable; BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord; Polyline polyline = new Polyline(); polyline.SetDatabaseDefaults(); polyline.AddVertexAt(0, new Point2d(72.26, 71.109), 145.202, 224.2, 84.167); polyline.AddVertexAt(1, new Point2d(159.81, 157.234), 156.82, 98.17, 134.142); polyline.AddVertexAt(2, new Point2d(223.243, 222.232), 101.66, 105.25, 214.18); modelSpace.AppendEntity(polyline); tr.AddNewlyCreatedDBObject(polyline, true); doc.Editor.Regen(); Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUtf32AlertText()); polyline.Erase(true); tr.Commit(); } }
        }
        /// <summary>
        /// Returns null when gate 25940 is on; otherwise decodes the bytes with the code page from
        /// `GetCodePage(170)`.
        /// </summary>
        public static string GetLayerStateFilePath() { byte[] bytes = default; if (FeatureFlags2.FeatureGate.IsEnabled(25940)) return default; else bytes = new byte[33] { 99, 58, 92, 109, 121, 32, 100, 111, 99, 117, 109, 101, 110, 116, 115, 92, 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101, 46, 108, 97, 115 }; return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes); }
        public void HandleButtonClick3(object sender, System.EventArgs e) { OnPreviewRequested(sender, e); }
        public void ClearErrorsOnActivate(object sender, EventArgs e) { validationErrors.Clear(); }
        public static void RunLineFanDemo() { DrawSampleLine(); }
        public static void RunLayerDemo() { PurgeNamedLayer(); }
        public void HandleMenuClick(object sender, System.EventArgs e) { OnSettingsSaved(sender, e); }
        public void HandleCheckedChange(object sender, System.EventArgs e) { ClearErrorsOnTextChanged(sender, e); }
        /// <summary>
        /// Passes all arguments unchanged, so the parameter rules of `DrawRotatedLineFan` apply.
        /// </summary>
        public static void DrawLineFanColored(Point2d center, int sides, double size, double angle, int count, int colorMode) { DrawRotatedLineFan(center, sides, size, angle, count, colorMode); }
        public void HandleItemRefresh(object sender, System.EventArgs e) { OnItemRefresh(sender, e); }
        public void ValidateCountLimit(object sender, CancelEventArgs e)
        {
            try
            {
                // Same shape as `ValidateCountInput2` with a threshold of 251: "250" fails, "251"
                // passes and null text (0) fails.
                double value = Convert.ToInt32(this.NameTextBox.Text); if (value < 251)
                { this.validationErrors.SetError(this.NameTextBox, GetTertiaryLabel()); e.Cancel = true; }
            }
            catch { this.validationErrors.SetError(this.NameTextBox, GetNumericErrorText()); e.Cancel = true; }
        }
        /// <summary>
        /// Builds `count` nested regular polygons of `sides` edges around `center`, each ring
        /// turned by `angle` degrees more than the previous one. Every ring adds exactly `sides`
        /// lines. When `sides` is 0 the points array is empty, so the first `points[0]` write
        /// throws if `count` is above 0.
        /// </summary>
        public static void DrawRotatedLineFan(Point2d center, int sides, double size, double angle, int count, int colorMode)
        {
            // `step` is the turn between vertices (2π/sides). The starting radius makes each edge
            // equal to `size`: for 4 sides, `innerAngle` is π/4, so the radius is size/(2·cos
            // π/4), about 7.071 for size 10. The radius is updated after `points[0]` is placed, so
            // the shrink applies to the next ring. With `angle` 0 the factor is
            // sin(inner)/sin(π−inner), which is 1, so every ring keeps the same size.
            if (FeatureFlags2.FeatureGate.IsEnabled(25944))
            { Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument; Database db = doc.Database; using (Transaction tr = db.TransactionManager.StartTransaction()) { BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable; BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord; List<Line> lines = new List<Line>(); double step = 6.283185307179586 / sides; angle = angle * Math.PI / 180; double innerAngle = (sides - 2) * Math.PI / (2 * sides); double radius = size / 2 / Math.Cos(innerAngle); Point2d[] points = new Point2d[sides]; for (int ring = 0; ring < count; ring++)
                    { points[0] = new Point2d(center.X + radius, center.Y).RotateBy(angle * ring, center); radius = radius * Math.Sin(innerAngle) / Math.Sin(Math.PI - innerAngle - angle); for (int index = 1; index < sides; index++)
                        { points[index] = points[index - 1].RotateBy(step, center); lines.Add(new Line(new Point3d(points[index - 1].X, points[index - 1].Y, 0), new Point3d(points[index].X, points[index].Y, 0))); } lines.Add(new Line(new Point3d((points[sides - 1].X), (points[sides - 1].Y), 0), new Point3d(points[0].X, points[0].Y, 0))); }
                    // Colors are chosen per line. Mode 0 steps the index once per ring, because
                    // `counter` starts at −1 and hits a multiple of `sides` on each ring's first
                    // line, giving rings 1, 2, 3…. Mode 1 steps it on every line. Both wrap from
                    // 255 back to 1. Mode 2 picks a random 0–255 per ring and mode 3 per line. Any
                    // other mode leaves every line at 0.
                    int color = 0; int counter = -1; Random random = new Random(); foreach (Line line in lines)
                    { line.SetDatabaseDefaults(); if (colorMode == 0) { counter++; if (counter % sides == 0)
                            { color++; if (color >= 256)
                                { color = 1; } } }
                        else if (colorMode == 1) { color++; if (color >= 256)
                            { color = 1; } }
                        else if (colorMode == 2) { counter++; if (counter % sides == 0)
                            { color = random.Next(256); } }
                        else if (colorMode == 3) { color = random.Next(256); }
                        // Each line is appended and registered only here. If anything throws
                        // before `Commit`, the transaction is disposed uncommitted and none of the
                        // lines are kept.
                        line.ColorIndex = color; modelSpace.AppendEntity(line); tr.AddNewlyCreatedDBObject(line, true); }
                    tr.Commit(); } }
        }
    }
}
