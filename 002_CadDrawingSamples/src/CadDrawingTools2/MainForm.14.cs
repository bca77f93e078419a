/*
 * Supplies event handlers, input checks, label builders and drawing routines for a Windows Forms
 * dialog that runs inside AutoCAD and writes into the active drawing. Most handlers only pass
 * their sender and arguments on to another member of the same partial class, so the real work
 * happens there. The validators each parse one text box, report a message through validationErrors
 * and set Cancel on bad input. The drawing methods open a transaction on the active document,
 * append new entities to model space, register them and commit. Several paths are switched by
 * FeatureGate.IsEnabled with numeric keys, and the label builders turn fixed byte arrays into
 * strings through an encoding chosen by FeatureGate.GetCodePage or a fixed Encoding property.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Windows;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Diagnostics;
using System.Xml.Linq;
using FeatureFlags2;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadDrawingTools2
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// When gate 25512 is on, adds one leader with an arrowhead through three fixed 3D points
        /// to model space of the active drawing; with the gate off, nothing happens.
        /// </summary>
        public static void AddLeaderEntity()
        {
            if (FeatureGate.IsEnabled(25512))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                // All work is done in one transaction; if Commit is not reached, disposing the
                // transaction aborts it and the leader is not added.
                using (Transaction ts = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = ts.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // The block table is only read to find model space, but model space itself
                    // must be open for write so AppendEntity can add to it.
                    BlockTableRecord ms = ts.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Leader leader = new Leader();
                    // SetDatabaseDefaults gives the new leader the drawing's current settings,
                    // such as layer and colour, before its vertices are set.
                    leader.SetDatabaseDefaults();

                    // Vertices are joined in the order they are appended, so the leader runs from
                    // this point through the next two.
                    leader.AppendVertex(new Point3d(99.244, 223.152, 214.173));
                    leader.AppendVertex(new Point3d(229.38, 120.152, 37.143));
                    leader.AppendVertex(new Point3d(246.16, 65.174, 110.148));
                    leader.HasArrowHead = true;

                    ms.AppendEntity(leader);
                    // AddNewlyCreatedDBObject hands the new leader to the transaction;
                    // AppendEntity alone does not register it there.
                    ts.AddNewlyCreatedDBObject(leader, true);
                    ts.Commit();
                }
            }
        }


        /// <summary>
        /// Forwards to StartFormSetup; RunDefaultEntry reaches the same setup through this method.
        /// </summary>
        public static void InvokeFormSetup()
        {
            StartFormSetup();
        }

        public void OnFormLoad(object sender, EventArgs e)
        {
            OnLoadRelay(sender, e);
        }

        public static void InitializeDefaults()
        {
            ApplyDefaultLinetypeLayer();
        }

        public void OnConfirmClick(object sender, EventArgs e)
        {
            OnFormActivated(sender, e);
        }

        public void OnValidatingForm3(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateInputs(sender, e);
        }

        public void ValidateAngle(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                double a = Convert.ToDouble(InputTextBox.Text);

                if(a <= 12)
                {
                    validationErrors.SetError(InputTextBox, GetRangeErrorText());
                    e.Cancel = true;
                }
            }
            catch
            {
                validationErrors.SetError(InputTextBox, GetNumericErrorText());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clears whatever validationErrors holds, not only the message for one control.
        /// </summary>
        public void ClearErrors(object sender, EventArgs e)
        {
            validationErrors.Clear();
        }

        public void ValidateOptions(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValueTextBoxValidating(sender, e);
        }

        /// <summary>
        /// Accepts whole numbers of 13 or more in ValueTextBox, so 12 gets the count message.
        /// Convert.ToInt32 throws on text like "13.5" or on values beyond the Int32 range, so those
        /// take the catch path and get the GetUtf7Title2 message instead.
        /// </summary>
        public void ValidateCount(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                int a = Convert.ToInt32(ValueTextBox.Text);

                if(a < 13)
                {
                    validationErrors.SetError(ValueTextBox, GetCountErrorText());
                    e.Cancel = true;
                }
            }
            catch
            {
                validationErrors.SetError(ValueTextBox, GetUtf7Title2());
                e.Cancel = true;
            }
        }

        public static void RunStartup()
        {
            RunLayerImportAlt();
        }

        public void OnLinkClicked2(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenHelpLinkOne(sender, e);
        }

        public void OnValidatingSettings(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnFormValidating2(sender, e);
        }

        /// <summary>
        /// Builds a 66-byte buffer and decodes it with the encoding whose code page
        /// FeatureGate.GetCodePage(52) returns. When gate 25516 is off, bytes 0–32 are filled in
        /// the else branch and bytes 33–65 after it. GetLinetypeFolder fills the same 66 bytes the
        /// same way, so with both gates off the two return equal strings.
        /// </summary>
        public static string GetDefaultPathText()
        {
            byte[] result = null;
            if(FeatureGate.IsEnabled(25516)) { }
            else
            {
                               
                result = new byte[66];
                                result[0] = 99;
                 result[1] = 0;
                 result[2] = 58;
                 result[3] = 0;
                 result[4] = 92;
                 result[5] = 0;
                 result[6] = 109;
                 result[7] = 0;
                 result[8] = 121;
                 result[9] = 0;
                 result[10] = 32;
                 result[11] = 0;
                 result[12] = 100;
                 result[13] = 0;
                 result[14] = 111;
                 result[15] = 0;
                 result[16] = 99;
                 result[17] = 0;
                 result[18] = 117;
                 result[19] = 0;
                                result[20] = 109;
                 result[21] = 0;
                 result[22] = 101;
                 result[23] = 0;
                 result[24] = 110;
                 result[25] = 0;
                 result[26] = 116;
                 result[27] = 0;
                 result[28] = 115;
                 result[29] = 0;
                 result[30] = 92;
                 result[31] = 0;
                 result[32] = 67;
            }
                         // Bytes from index 33 on are written outside the branch, continuing the
                         // buffer started in the else branch.
                         result[33] = 0;
             result[34] = 111;
             result[35] = 0;
             result[36] = 108;
             result[37] = 0;
             result[38] = 111;
             result[39] = 0;
             result[40] = 114;
             result[41] = 0;
                         result[42] = 76;
             result[43] = 0;
             result[44] = 105;
             result[45] = 0;
             result[46] = 110;
             result[47] = 0;
             result[48] = 101;
             result[49] = 0;
             result[50] = 116;
             result[51] = 0;
             result[52] = 121;
             result[53] = 0;
             result[54] = 112;
             result[55] = 0;
             result[56] = 101;
             result[57] = 0;
             result[58] = 46;
             result[59] = 0;
             result[60] = 108;
             result[61] = 0;
             result[62] = 97;
             result[63] = 0;
             result[64] = 115;
             result[65] = 0;

            // The byte count is fixed, but the number of characters produced depends on the
            // encoding the code page selects.
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(result);
        }

        /// <summary>
        /// Public entry for the rotated pattern. It passes all six arguments unchanged to
        /// DrawRotatedPatternCore, which hands them on to DrawLineFanAt.
        /// </summary>
        public static void DrawRotatedPattern(Point2d basePoint, int degAngle, double radius, double width, int numOf, int colorss)
        {
            DrawRotatedPatternCore(basePoint, degAngle, radius, width, numOf, colorss);
        }

        /// <summary>
        /// Decodes eight fixed bytes with the same code page lookup as the other 52-based labels,
        /// with no gate involved.
        /// </summary>
        public static string GetEncodedLabel1()
        {
            byte[] result = new byte[8];
                         result[0] = 0;
             result[1] = 151;
             result[2] = 58;
             result[3] = 78;
             result[4] = 116;
             result[5] = 101;
             result[6] = 112;
             result[7] = 101;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(result);
        }

        public void OnFormShown(object sender, EventArgs e)
        {
            OnDimensionFormShown(sender, e);
        }

        public void OnValidatingPoint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValueTextBoxValidating(sender, e);
        }

        public void OnCancelClick(object sender, EventArgs e)
        {
            OnSettingsChanged4(sender, e);
        }

        public void OnHelpClick(object sender, EventArgs e)
        {
            HandleTextChanged(sender, e);
        }

        /// <summary>
        /// Six fixed bytes decoded through the code page from FeatureGate.GetCodePage(52), with no
        /// gate involved.
        /// </summary>
        public static string GetAbcLabel()
        {
            byte[] result = new byte[6];
                         result[0] = 65;
             result[1] = 0;
             result[2] = 66;
             result[3] = 0;
             result[4] = 67;
             result[5] = 0;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(result);
        }

        public void OnClearErrorsClick(object sender, EventArgs e)
        {
            validationErrors.Clear();
        }

        /// <summary>
        /// The twelve-byte buffer is split at index 6: with gate 25520 off, bytes 0–5 are filled in
        /// the branch, and bytes 6–11 are written after it.
        /// </summary>
        public static string GetCenterLabel()
        {
            byte[] result = null;
            if(FeatureGate.IsEnabled(25520)) { }
            else
            {
                result = new byte[12];
                result[0] = 67;
                 result[1] = 0;
                 result[2] = 101;
                 result[3] = 0;
                 result[4] = 110;
                 result[5] = 0;
            }
                         result[6] = 116;
             result[7] = 0;
             result[8] = 101;
             result[9] = 0;
             result[10] = 114;
             result[11] = 0;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(result);
        }

        /// <summary>
        /// Index 0 is the value DrawPatternLines compares colorss against for its first colour
        /// scheme, so this reset restores that scheme.
        /// </summary>
        public void ResetColorSelection(object sender, EventArgs e)
        {
            OptionComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Rejects exactly one value. Text that parses to 32, such as "32", "32.0" or "3.2e1", gets
        /// the GetEncodedToken message, and any other number passes. Unparsable text gets the
        /// GetUtf32Text5 message; both failure paths cancel validation.
        /// </summary>
        public void ValidateSpacing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                double a = Convert.ToDouble(CodeTextBox.Text);

                if(a == 32)
                {
                    validationErrors.SetError(CodeTextBox, GetEncodedToken());
                    e.Cancel = true;
                }
            }
            catch
            {
                validationErrors.SetError(CodeTextBox, GetUtf32Text5());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// With gate 25524 off, reads four numeric boxes and the colour list, asks the user for a
        /// point in the drawing, passes everything to StartRadialPattern and then closes the form.
        /// With the gate on, the click does nothing and the form stays open.
        /// </summary>
        public void OnDrawClick2(object sender, EventArgs e)
        {
            if(FeatureGate.IsEnabled(25524)) { }
            else
            {
                // All four boxes are parsed before the prompt, so a box that does not parse throws
                // here and neither the prompt nor Close is reached.
                int numofClick = Convert.ToInt32(ValueTextBox.Text);
                double w = Convert.ToDouble(InputTextBox.Text);
                double r = Convert.ToDouble(CodeTextBox.Text);
                int num = Convert.ToInt32(NameTextBox.Text);

                // SelectedIndex is -1 when no item is selected, and that value is passed on as the
                // colour scheme unchanged.
                int co = Convert.ToInt32(OptionComboBox.SelectedIndex);

                Editor edt = Application.DocumentManager.MdiActiveDocument.Editor;
                // The prompt text comes from FeatureGate.GetCodePage(42644) rather than from a
                // literal.
                PromptPointResult ppr = edt.GetPoint(FeatureGate.GetCodePage(42644));
                if(ppr.Status == PromptStatus.OK)
                {
                    Point3d p = ppr.Value;
                    // Only X and Y of the picked point are used, and Z is dropped. The arguments
                    // go in the order ValueTextBox, InputTextBox, CodeTextBox, NameTextBox, then
                    // the list index.
                    StartRadialPattern(new Point2d(p.X, ppr.Value.Y), numofClick, w, r, num, co);
                }

                // Close runs whether the user picked a point or cancelled the prompt, so
                // cancelling also dismisses the form.
                Close();
            }
        }

        public void OnResetErrors(object sender, EventArgs e)
        {
            validationErrors.Clear();
        }

        /// <summary>
        /// Does the same reset as ResetColorSelection, wired as a separate handler.
        /// </summary>
        public void OnResetColor(object sender, EventArgs e)
        {
            OptionComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Nine fixed bytes decoded through a different lookup, FeatureGate.GetCodePage(170),
        /// rather than the 52-based one.
        /// </summary>
        public static string GetCodePageLabel6()
        {
            byte[] result = new byte[9];
            result[0] = 178;
            result[1] = 187;
            result[2] = 196;
            result[3] = 220;
            result[4] = 208;
            result[5] = 161;
            result[6] = 211;
            result[7] = 218;
            result[8] = 51;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(result);
        }

        /// <summary>
        /// Reaches ValidateCountInput through OnValidatingLayer.
        /// </summary>
        public void OnValidatingFields(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValidatingLayer(sender, e);
        }

        /// <summary>
        /// Same byte layout and code page as GetDefaultPathText, but switched by gate 25528.
        /// </summary>
        public static string GetLinetypeFolder()
        {
            byte[] result = null;
            if(FeatureGate.IsEnabled(25528)) { }
            else
            {
                result = new byte[66];
                result[0] = 99;
                 result[1] = 0;
                 result[2] = 58;
                 result[3] = 0;
                 result[4] = 92;
                 result[5] = 0;
                 result[6] = 109;
                 result[7] = 0;
                 result[8] = 121;
                 result[9] = 0;
                 result[10] = 32;
                 result[11] = 0;
                 result[12] = 100;
                 result[13] = 0;
                 result[14] = 111;
                 result[15] = 0;
                 result[16] = 99;
                 result[17] = 0;
                 result[18] = 117;
                 result[19] = 0;
                                result[20] = 109;
                 result[21] = 0;
                 result[22] = 101;
                 result[23] = 0;
                 result[24] = 110;
                 result[25] = 0;
                 result[26] = 116;
                 result[27] = 0;
                 result[28] = 115;
                 result[29] = 0;
                 result[30] = 92;
                 result[31] = 0;
                 result[32] = 67;
            }
                         result[33] = 0;
             result[34] = 111;
             result[35] = 0;
             result[36] = 108;
             result[37] = 0;
             result[38] = 111;
             result[39] = 0;
             result[40] = 114;
             result[41] = 0;
                         result[42] = 76;
             result[43] = 0;
             result[44] = 105;
             result[45] = 0;
             result[46] = 110;
             result[47] = 0;
             result[48] = 101;
             result[49] = 0;
             result[50] = 116;
             result[51] = 0;
             result[52] = 121;
             result[53] = 0;
             result[54] = 112;
             result[55] = 0;
             result[56] = 101;
             result[57] = 0;
             result[58] = 46;
             result[59] = 0;
             result[60] = 108;
             result[61] = 0;
             result[62] = 97;
             result[63] = 0;
             result[64] = 115;
             result[65] = 0;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(result);
        }

        public void OnSettingsChanged(object sender, EventArgs e)
        {
            HandleButtonClick(sender, e);
        }

        public static void RunLinetypeSetup2()
        {
            StartSampleSetup();
        }

        public static void RunLayerSetup4()
        {
            RunAboutDialog();
        }

        public static void RunLayerStateSetup()
        {
            RunLayerStateImport();
        }

        public void OnHelpLinkClicked2(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenHelpLinkOne(sender, e);
        }

        /// <summary>
        /// Sets Cancel to false whatever it held before, overriding any cancellation set earlier,
        /// so the form closes.
        /// </summary>
        public void OnFormClosingAllow3(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// Takes two hops: InvokeFormSetup, which then calls StartFormSetup.
        /// </summary>
        public static void RunDefaultEntry()
        {
            InvokeFormSetup();
        }

        /// <summary>
        /// OnValidatingCancelForm reaches OnValidatingForm through this method.
        /// </summary>
        public void OnValidatingCancel(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValidatingForm(sender, e);
        }

        public void OnApplyClick(object sender, EventArgs e)
        {
            OnMenuItemClick(sender, e);
        }

        public void OnRefreshClick(object sender, EventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// With gate 25532 off, adds one ordinate dimension between two fixed points to model
        /// space; with it on, nothing is drawn.
        /// </summary>
        public static void AddOrdinateDimension()
        {
            if(FeatureGate.IsEnabled(25532)) { }
            else
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction ts = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = ts.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord ms = ts.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                           OrdinateDimension dimension = new OrdinateDimension();
                    dimension.SetDatabaseDefaults();

                    // UsingXAxis selects which coordinate axis the ordinate value is measured
                    // along.
                    dimension.UsingXAxis = true;
                    dimension.DefiningPoint = new Point3d(30.36, 53.39, 6.91);
                    dimension.LeaderEndPoint = new Point3d(38.41, 110.24, 248.34);

                    // db.Dimstyle is the drawing's current dimension style, so the result follows
                    // whatever style is current when this runs.
                    dimension.DimensionStyle = db.Dimstyle;

                    ms.AppendEntity(dimension);
                    ts.AddNewlyCreatedDBObject(dimension, true);
                    ts.Commit();
                }
            }
        }

        public void OnPreviewClick(object sender, EventArgs e)
        {
            ClearErrorsOnTextChanged(sender, e);
        }

        public void OnSaveClick(object sender, EventArgs e)
        {
            OnDrawLatticeClick(sender, e);
        }

        /// <summary>
        /// Forwards to ImportLayerState, the same target RunReset uses; ImportLayerState2 below is
        /// a separate routine.
        /// </summary>
        public static void RunLayerStateImport()
        {
            ImportLayerState();
        }

        /// <summary>
        /// Imports layer states from the file path that BuildLispFilePath returns into the active
        /// drawing's LayerStateManager. A missing file is skipped with no message.
        /// </summary>
        public static void ImportLayerState2()
        {
            LayerStateManager st = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string loadLayerState = BuildLispFilePath();
            if(File.Exists(loadLayerState))
            {
                try
                {
                    // Errors from the import, such as an unreadable or malformed file, are caught
                    // and shown in an AutoCAD alert with the exception message, so they do not
                    // leave this method.
                    st.ImportLayerState(loadLayerState);
                }
                catch(System.Exception exce)
                {
                    Application.ShowAlertDialog(exce.Message);
                }
            }
        }

        /// <summary>
        /// Decodes a twelve-byte buffer as UTF-8. It is split at index 6, and with gate 25536 off
        /// the first six bytes are filled in the branch.
        /// </summary>
        public static string GetUtf8Label4()
        {
            byte[] result = null;
            if(FeatureGate.IsEnabled(25536)) { }
            else
            {
                result = new byte[12];
                result[0] = 233;
                result[1] = 156;
                result[2] = 128;
                result[3] = 228;
                result[4] = 184;
                result[5] = 186;
            }
                         result[6] = 230;
             result[7] = 149;
             result[8] = 180;
             result[9] = 230;
             result[10] = 149;
             result[11] = 176;

            return Encoding.UTF8.GetString(result);
        }

        public void OnValidatingCancelForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValidatingCancel(sender, e);
        }

        /// <summary>
        /// Encoding.UTF32 reads four little-endian bytes per character, so these 16 bytes yield
        /// four characters. With gate 25540 off, the first eight bytes are filled in the branch.
        /// </summary>
        public static string GetUtf32Label()
        {
            byte[] result = null;
            if(FeatureGate.IsEnabled(25540)) { }
            else
            {
                result = new byte[16];
                result[0] = 0;
                 result[1] = 151;
                 result[2] = 0;
                 result[3] = 0;
                 result[4] = 58;
                 result[5] = 78;
                 result[6] = 0;
                 result[7] = 0;
            }
                         result[8] = 116;
             result[9] = 101;
             result[10] = 0;
             result[11] = 0;
             result[12] = 112;
             result[13] = 101;
             result[14] = 0;
             result[15] = 0;

            return Encoding.UTF32.GetString(result);
        }

        /// <summary>
        /// When gate 25544 is on, draws numOf successive regular polygons of degAngle sides around
        /// basePoint. Each ring is turned a further width degrees from the last, and the lines are
        /// coloured by scheme colorss. Every ring adds degAngle lines, so numOf = 3 with degAngle =
        /// 6 appends 18 lines to model space, and numOf of zero or less draws nothing.
        /// </summary>
        public static void DrawPatternLines(Point2d basePoint, int degAngle, double radius, double width, int numOf, int colorss)
        {
            if(FeatureGate.IsEnabled(25544))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                using (Transaction ts = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = ts.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord ms = ts.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Lines are built first and added to the drawing afterwards, so the colour
                    // pass can count them in drawing order.
                    List<Autodesk.AutoCAD.DatabaseServices.Line> lst = new List<Autodesk.AutoCAD.DatabaseServices.Line>();
                    // Step angle between vertices, in the same units RotateBy takes (radians): a
                    // full turn over degAngle. For degAngle = 6 it is π/3.
                    double radian = 6.283185307179586 / degAngle;

                    // Converts width from degrees into radians. For example, width 90 becomes
                    // 90 × π / 180 = π/2.
                    width = width * Math.PI / 180;
                    // st is half the interior angle of a regular polygon with degAngle sides: (n −
                    // 2)π / (2n). For degAngle = 4 it is π/4, and for 6 it is π/3.
                    double st = (degAngle - 2) * Math.PI / (2 * degAngle);
                    // Treats radius as the side length and turns it into the circumradius, half
                    // the side over cos(st). A hexagon with side 10 gives 10 / 2 / cos(π/3) = 10,
                    // and a square with side 10 gives 5 / cos(π/4) ≈ 7.07.
                    double newRadius = (radius) / 2 / Math.Cos(st);
                    // One vertex buffer is reused for every ring; each ring overwrites all
                    // degAngle entries before its closing line reads them.
                    Point2d[] vertexSt = new Point2d[degAngle];
                    for(int k = 0; k < numOf; k++)
                    {
                        // The first vertex of ring k lies newRadius to the right of basePoint,
                        // turned by k × width about it, so ring 0 is not rotated.
                        vertexSt[0] = new Point2d(basePoint.X + newRadius, basePoint.Y).RotateBy(width * k, basePoint);
                        // The law of sines gives the next ring's circumradius, and ring k is drawn
                        // with the radius from before this update. For degAngle = 6 and width 10°
                        // the factor is sin 60° / sin 70° ≈ 0.921, about 8 % smaller per ring. The
                        // factor stays below 1 only while width is under 360° / degAngle.
                        newRadius = newRadius * Math.Sin(st) / Math.Sin(Math.PI - st - width);
                        // Each further vertex is the previous one turned by one step angle about
                        // basePoint, and the line from the previous vertex to it is queued.
                        for(int i = 1; i < degAngle; i++)
                        {
                            vertexSt[i] = vertexSt[i - 1].RotateBy(radian, basePoint);
                            lst.Add(new Autodesk.AutoCAD.DatabaseServices.Line(new Point3d(vertexSt[i - 1].X, vertexSt[i - 1].Y, 0), new Point3d(vertexSt[i].X, vertexSt[i].Y, 0)));
                        }
                        // Closes the ring from the last vertex back to the first, which gives
                        // degAngle lines per ring.
                        lst.Add(new Autodesk.AutoCAD.DatabaseServices.Line(new Point3d(vertexSt[degAngle - 1].X, vertexSt[degAngle - 1].Y, 0), new Point3d(vertexSt[0].X, vertexSt[0].Y, 0)));
                    }
                    // colorRandom is the ACI colour given to each line. colorRundom counts lines
                    // from -1, so the first line makes it 0, which counts as the start of a ring
                    // in schemes 0 and 2.
                    int colorRandom = 0;
                    int colorRundom = -1;
                    // One Random instance serves every pick, and r.Next(256) returns a value from
                    // 0 to 255.
                    System.Random r = new System.Random();
                    foreach (Autodesk.AutoCAD.DatabaseServices.Line item in lst)
                    {
                        item.SetDatabaseDefaults();
                        // The colorss values 0, 1, 2 and 3 select the schemes. Any other value
                        // leaves colorRandom at its start value for every line.
                        if(colorss == 0)
                        {
                            // Scheme 0 steps the colour once per ring of degAngle lines, so each
                            // ring shares one colour.
                            colorRundom++; if(colorRundom % degAngle == 0) { colorRandom++; if(colorRandom >= 256) { colorRandom = 1; } }
                        }
                        else if(colorss == 1)
                        { colorRandom++; if(colorRandom >= 256) { colorRandom = 1; } }
                        else if(colorss == 2)
                        {
                            // Scheme 2 picks a new random colour once per ring. Scheme 3 picks one
                            // for every line.
                            colorRundom++; if(colorRundom % degAngle == 0) { colorRandom = r.Next(256); }
                        }
                        else if(colorss == 3)
                        {
                            colorRandom = r.Next(256);
                        }


                        item.ColorIndex = colorRandom;

                        ms.AppendEntity(item);
                        ts.AddNewlyCreatedDBObject(item, true);
                    }
                    // Commit stores all queued lines together; if an earlier step throws, none of
                    // them are kept in the drawing.
                    ts.Commit();
                }
            }
        }

        public void OnFormActivated3(object sender, EventArgs e)
        {
            ClearErrorsOnTextChanged(sender, e);
        }

        /// <summary>
        /// Eight fixed bytes decoded through the 170-based code page lookup.
        /// </summary>
        public static string GetGbkLabel()
        {
            byte[] result = new byte[8];
            result[0] = 208;
            result[1] = 232;
            result[2] = 206;
            result[3] = 170;
            result[4] = 213;
            result[5] = 251;
            result[6] = 202;
            result[7] = 253;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(result);
        }

        public void OnClearErrorsForm(object sender, EventArgs e)
        {
            validationErrors.Clear();
        }

        /// <summary>
        /// Passes the link label's current text straight to Process.Start, so whatever the label
        /// shows is what gets launched.
        /// </summary>
        public void OnOpenHomepage(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(HelpLinkLabel.Text);
        }

        public void OnCloseClick(object sender, EventArgs e)
        {
            OnRunSampleClick(sender, e);
        }

        public void OnValidatingLayer(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateCountInput(sender, e);
        }

        /// <summary>
        /// With gate 25548 on, makes sure a layer named by GetUtf32Short exists. If the drawing
        /// holds the linetype named by GetLinetypeNameUtf16, it also sets that linetype on the
        /// layer.
        /// </summary>
        public static void EnsureLayerAndLinetype()
        {
            if(FeatureGate.IsEnabled(25548))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction ts = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = ts.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                    LayerTableRecord ltr;
                    string layerName = GetUtf32Short();
                    // The layer table is opened for read and upgraded only when a new layer must
                    // be added, so an existing layer never needs write access to the table.
                    if (!lt.Has(layerName))
                    {
                        ltr = new LayerTableRecord();
                        ltr.Name = layerName;
                        lt.UpgradeOpen();
                        lt.Add(ltr);
                        ts.AddNewlyCreatedDBObject(ltr, true);
                    }
                    else
                    {
                        // An existing layer is opened for read; write access is taken below only
                        // if its linetype is about to change.
                        ltr = ts.GetObject(lt[layerName], OpenMode.ForRead) as LayerTableRecord;
                    }


                    LinetypeTable linetypTb = ts.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                    // A linetype the drawing lacks is skipped with no message, and the layer is
                    // still created or kept by the commit below.
                    if (linetypTb.Has(GetLinetypeNameUtf16()))
                    {
                        // A newly created record is already write-enabled, so UpgradeOpen runs
                        // only for an existing record opened for read.
                        if (!ltr.IsWriteEnabled) ltr.UpgradeOpen();
                        ltr.LinetypeObjectId = linetypTb[GetLinetypeNameUtf16()];
                    }

                    ts.Commit();
                }
            }
        }

        public void OnFormClosingRelay(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OnFormClosingLog(sender, e);
        }

        public void OnLoadSettings2(object sender, EventArgs e)
        {
            HandleRefreshRequest(sender, e);
        }

        public void OnTabChanged(object sender, EventArgs e)
        {
            HandleTextChanged2(sender, e);
        }

        public void OnPatternChanged(object sender, EventArgs e)
        {
            ClearErrorsOnTextChanged(sender, e);
        }

        public static void RunInitialization2()
        {
            RunStartupAction();
        }

        public void OnMenuClick(object sender, EventArgs e)
        {
            ClearErrorsOnTextChanged(sender, e);
        }

        /// <summary>
        /// Same pattern as ValidateAngle with a bound of 17. A value of 17 or below gets the
        /// GetUtf7Footer message, and unparsable text gets the GetUtf32Label5 message.
        /// </summary>
        public void ValidateAngleRange(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                double a = Convert.ToDouble(InputTextBox.Text);

                if(a <= 17)
                {
                    validationErrors.SetError(InputTextBox, GetUtf7Footer());
                    e.Cancel = true;
                }
            }
            catch
            {
                validationErrors.SetError(InputTextBox, GetUtf32Label5());
                e.Cancel = true;
            }
        }

        public static void RunFinalize()
        {
            RunLayerSetup3();
        }

        public void OnValidatingDistance(object sender, System.ComponentModel.CancelEventArgs e)
        {
            HandleFormClosing(sender, e);
        }

        /// <summary>
        /// Calls ImportLayerState, not ImportLayerState2, so it follows whatever path that method
        /// defines.
        /// </summary>
        public static void RunReset()
        {
            ImportLayerState();
        }

        public void OnLinkOpen(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenHelpLink2(sender, e);
        }

        /// <summary>
        /// Six fixed bytes decoded with Encoding.UTF7 rather than a code page lookup.
        /// </summary>
        public static string GetUtf7Label4()
        {
            byte[] result = new byte[6];
            result[0] = 65;
            result[1] = 78;
            result[2] = 83;
            result[3] = 73;
            result[4] = 51;
            result[5] = 49;

            return Encoding.UTF7.GetString(result);
        }

        /// <summary>
        /// This handler and OnFormClosingCleanup4 both hand the event to AllowFormClose, and
        /// OnFormClosingHandler reaches it through this method.
        /// </summary>
        public void OnFormClosingConfirm(object sender, FormClosingEventArgs e)
        {
            AllowFormClose(sender, e);
        }

        public void OnFormClosingCleanup4(object sender, FormClosingEventArgs e)
        {
            AllowFormClose(sender, e);
        }

        /// <summary>
        /// Middle link of the chain from DrawRotatedPattern; it forwards all six arguments
        /// unchanged to DrawLineFanAt.
        /// </summary>
        public static void DrawRotatedPatternCore(Point2d basePoint, int degAngle, double radius, double width, int numOf, int colorss)
        {
            DrawLineFanAt(basePoint, degAngle, radius, width, numOf, colorss);
        }

        public void OnClearErrorsEvent(object sender, EventArgs e)
        {
            validationErrors.Clear();
        }

        public void OnFormClosingHandler(object sender, FormClosingEventArgs e)
        {
            OnFormClosingConfirm(sender, e);
        }

        /// <summary>
        /// Uses a bound of 236: any value up to 236, such as 200, is rejected with the same range
        /// and numeric messages as ValidateAngle, so only values above 236 pass.
        /// </summary>
        public void ValidateAngleMax(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                double a = Convert.ToDouble(InputTextBox.Text);

                if(a <= 236)
                {
                    validationErrors.SetError(InputTextBox, GetRangeErrorText());
                    e.Cancel = true;
                }
            }
            catch
            {
                validationErrors.SetError(InputTextBox, GetNumericErrorText());
                e.Cancel = true;
            }
        }

        public void OnValidatingOptions2(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValueTextBoxValidating(sender, e);
        }

        /// <summary>
        /// Forwards to RunPolarSetup.
        /// </summary>
        public static void RunShutdown()
        {
            RunPolarSetup();
        }
    }
}
