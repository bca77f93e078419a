/*
 * Part of MainForm that mixes three kinds of members: static text builders that fill a byte array
 * and decode it with a chosen Encoding, WinForms event handlers that validate text boxes through
 * validationErrors or forward to other handlers, and static AutoCAD routines that add entities to
 * model space or import layer state files. Most text builders and drawing routines first test a
 * FeatureGate number and do their work only in the else branch. Each validator converts a text box
 * value and compares it with a fixed bound. When the check or the parse fails, it sets a message
 * from one of the text builders and cancels the Validating event. The drawing routines each open a
 * transaction on the active document's database and commit it at the end.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using FeatureFlags2;

namespace CadDrawingTools2
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Decodes a 62-byte buffer with the encoding whose code page FeatureGate.GetCodePage(52)
        /// returns. The else branch allocates the array and fills indexes 0 to 30, and the writes
        /// after it fill 31 to 61, so the decoded text is built from both parts.
        /// </summary>
        public static string GetWarningMessage()
        {
            byte[] arrByte = null;

            // Gate 25808 decides whether the buffer is allocated and its first half written; the
            // later writes index into that same array.
            if (FeatureGate.IsEnabled(25808))
            {
            }
            else
            {
                arrByte = new byte[62];
                arrByte[0] = 69;// E
                arrByte[1] = 0;
                arrByte[2] = 114;// r
                arrByte[3] = 0;
                arrByte[4] = 97;// a
                arrByte[5] = 0;
                arrByte[6] = 115;// s
                arrByte[7] = 0;
                arrByte[8] = 101;// e
                arrByte[9] = 0;
                arrByte[10] = 32;
                arrByte[11] = 0;
                arrByte[12] = 116;// t
                arrByte[13] = 0;
                arrByte[14] = 104;// h
                arrByte[15] = 0;
                arrByte[16] = 101;// e
                arrByte[17] = 0;
                arrByte[18] = 32;
                arrByte[19] = 0;
                arrByte[20] = 110;// n
                arrByte[21] = 0;
                arrByte[22] = 101;// e
                arrByte[23] = 0;
                arrByte[24] = 119;// w
                arrByte[25] = 0;
                arrByte[26] = 108;// l
                arrByte[27] = 0;
                arrByte[28] = 121;// y
                arrByte[29] = 0;
                arrByte[30] = 32;
            }
            // Tail of the buffer. These writes run after the gate check either way, and they
            // continue at exactly the index where the else branch stopped.
            arrByte[31] = 0;
            arrByte[32] = 97;// a
            arrByte[33] = 0;
            arrByte[34] = 100;// d
            arrByte[35] = 0;
            arrByte[36] = 100;// d
            arrByte[37] = 0;
            arrByte[38] = 101;// e
            arrByte[39] = 0;
            arrByte[40] = 100;// d
            arrByte[41] = 0;
            arrByte[42] = 32;
            arrByte[43] = 0;
            arrByte[44] = 112;// p
            arrByte[45] = 0;
            arrByte[46] = 111;// o
            arrByte[47] = 0;
            arrByte[48] = 108;// l
            arrByte[49] = 0;
            arrByte[50] = 121;// y
            arrByte[51] = 0;
            arrByte[52] = 108;// l
            arrByte[53] = 0;
            arrByte[54] = 105;// i
            arrByte[55] = 0;
            arrByte[56] = 110;// n
            arrByte[57] = 0;
            arrByte[58] = 101;// e
            arrByte[59] = 0;
            arrByte[60] = 46;// .
            arrByte[61] = 0;

            // Encoding.GetEncoding throws if the runtime does not support the returned code page
            // number. All 62 bytes are decoded in one call.
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(arrByte);
        }

        /// <summary>
        /// Validating handler for NameTextBox: the text must parse as a 32-bit integer of at least
        /// 85. For example, "84" sets the GetUtf8Caption4 message and cancels, and "85" passes.
        /// Input such as "8.5", an empty box or a value beyond Int32 range makes Convert.ToInt32
        /// throw, so the catch sets the BuildEncodedText message instead. Setting Cancel keeps
        /// focus in the text box.
        /// </summary>
        public void ValidateNameValue(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Convert.ToInt32 parses with the current culture and rejects fractional text, so
                // decimals end up in the catch block. The integer is then widened to double for
                // the comparison.
                double val = Convert.ToInt32(this.NameTextBox.Text);
                if ((val < 85))
                {
                    validationErrors.SetError(this.NameTextBox, GetUtf8Caption4());
                    e.Cancel = true;
                }
            }
            catch
            {
                // The bare catch takes both FormatException and OverflowException, so every parse
                // failure gets the same message.
                validationErrors.SetError(this.NameTextBox, BuildEncodedText());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Assembles 15 bytes and decodes them as UTF-8. Indexes 0 to 7 come from the else branch
        /// of gate 25812 and 8 to 14 from the unconditional writes. Encoding.UTF8 substitutes
        /// U+FFFD for any malformed sequence rather than throwing.
        /// </summary>
        public static string GetNotificationText()
        {
            byte[] arrByte = null;

            if (FeatureGate.IsEnabled(25812))
            {
            }
            else
            {
                arrByte = new byte[15];
                arrByte[0] = 233;
                arrByte[1] = 156;
                arrByte[2] = 128;
                arrByte[3] = 228;
                arrByte[4] = 184;
                arrByte[5] = 186;
                arrByte[6] = 230;
                arrByte[7] = 181;
            }
            // Second half of the buffer, written after the gate check either way.
            arrByte[8] = 174;
            arrByte[9] = 231;
            arrByte[10] = 130;
            arrByte[11] = 185;
            arrByte[12] = 230;
            arrByte[13] = 149;
            arrByte[14] = 176;

            return Encoding.UTF8.GetString(arrByte);
        }

        /// <summary>
        /// Passes the same CancelEventArgs to ForwardClosing, so the Cancel value that method
        /// leaves is the one the framework sees.
        /// </summary>
        public void HandleFormValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ForwardClosing(sender, e);
        }

        /// <summary>
        /// When a form closes while a control's Validating handler has cancelled, WinForms raises
        /// FormClosing with Cancel already true. Resetting it lets the form close even when one of
        /// the validators in this class rejected its input.
        /// </summary>
        public void AllowFormClose(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// Imports a layer state file into the active drawing's LayerStateManager, using the path
        /// from GetLinetypeFolder. If File.Exists reports no file there, which also happens for a
        /// null or empty path, nothing is imported and no message appears. An exception from
        /// ImportLayerState is shown in an AutoCAD alert dialog instead of propagating.
        /// </summary>
        public static void ImportLayerStateFile6()
        {
            // The manager is taken from the document that is active at call time, so the import
            // goes into that drawing.
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string path = GetLinetypeFolder();
            // Check if layer state file exists  
            if (File.Exists(path))
            {
                try
                {
                    layerStateManager.ImportLayerState(path);
                }
                catch (System.Exception ex)
                {
                    Application.ShowAlertDialog(ex.Message);
                }
            }
        }

        /// <summary>
        /// When gate 25816 is off, adds one ordinate dimension to model space of the active drawing
        /// inside its own transaction.
        /// </summary>
        public static void AddOrdinateDimension4()
        {
            if (FeatureGate.IsEnabled(25816))
            {
            }
            else
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // The block table is opened only for reading, because only the model space
                    // record is modified.
                    var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    OrdinateDimension linDim = new OrdinateDimension();
                    // SetDatabaseDefaults runs first so that layer, color and the other defaults
                    // come from the database; the properties set afterwards override only what
                    // they name.
                    linDim.SetDatabaseDefaults();
                    // With UsingXAxis true, the dimension measures along X from its Origin to
                    // DefiningPoint, whose X here is 219.219. This code leaves Origin unset.
                    linDim.UsingXAxis = true;
                    linDim.DefiningPoint = new Point3d(219.219, 248.87, 157.206);
                    linDim.LeaderEndPoint = new Point3d(79.56, 229.116, 23.232);
                    // db.Dimstyle is the ObjectId of the drawing's current dimension style, so the
                    // dimension follows whatever style is current.
                    linDim.DimensionStyle = db.Dimstyle;
                    // AppendEntity comes before AddNewlyCreatedDBObject, so the entity is in the
                    // database when the transaction takes it over.
                    btr.AppendEntity(linDim);
                    tr.AddNewlyCreatedDBObject(linDim, true);
                    // Without Commit, the transaction is aborted when the using block disposes it,
                    // and the dimension is discarded.
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards the Load event's arguments unchanged to ResetComboSelection.
        /// </summary>
        public void HandleFormLoad(object sender, System.EventArgs e)
        {
            ResetComboSelection(sender, e);
        }

        /// <summary>
        /// Decodes 31 single bytes with the code page from FeatureGate.GetCodePage(170). Indexes 0
        /// to 15 are written in the else branch of gate 25820 and 16 to 30 after it. Unlike
        /// GetWarningMessage, no zero bytes sit between the character bytes.
        /// </summary>
        public static string GetErrorText()
        {
            byte[] arrByte = null;

            if (FeatureGate.IsEnabled(25820))
            {
            }
            else
            {
                arrByte = new byte[31];
                arrByte[0] = 69;// E
                arrByte[1] = 114;// r
                arrByte[2] = 97;// a
                arrByte[3] = 115;// s
                arrByte[4] = 101;// e
                arrByte[5] = 32;
                arrByte[6] = 116;// t
                arrByte[7] = 104;// h
                arrByte[8] = 101;// e
                arrByte[9] = 32;
                arrByte[10] = 110;// n
                arrByte[11] = 101;// e
                arrByte[12] = 119;// w
                arrByte[13] = 108;// l
                arrByte[14] = 121;// y
                arrByte[15] = 32;
            }
            arrByte[16] = 97;// a
            arrByte[17] = 100;// d
            arrByte[18] = 100;// d
            arrByte[19] = 101;// e
            arrByte[20] = 100;// d
            arrByte[21] = 32;
            arrByte[22] = 112;// p
            arrByte[23] = 111;// o
            arrByte[24] = 108;// l
            arrByte[25] = 121;// y
            arrByte[26] = 108;// l
            arrByte[27] = 105;// i
            arrByte[28] = 110;// n
            arrByte[29] = 101;// e
            arrByte[30] = 46;// .

            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(arrByte);
        }

        /// <summary>
        /// Decodes 14 bytes with UTF-7. In UTF-7 a '+' byte starts a modified Base64 run, which
        /// ends at the first non-Base64 byte; a '-' that ends the run is consumed. Bytes outside
        /// such a run are read as ASCII. Indexes 0 to 6 are set in the else branch of gate 25824
        /// and the rest unconditionally.
        /// </summary>
        public static string GetCaptionText()
        {
            byte[] arrByte = null;

            if (FeatureGate.IsEnabled(25824))
            {
            }
            else
            {
                arrByte = new byte[14];
                arrByte[0] = 43;// +
                arrByte[1] = 84;// T
                arrByte[2] = 103;// g
                arrByte[3] = 50;// 2
                arrByte[4] = 65;// A
                arrByte[5] = 47;// /
                arrByte[6] = 86;// V
            }
            arrByte[7] = 119;// w
            arrByte[8] = 80;// P
            arrByte[9] = 84;// T
            arrByte[10] = 111;// o
            arrByte[11] = 52;// 4
            arrByte[12] = 45;// -
            arrByte[13] = 49;// 1

            return Encoding.UTF7.GetString(arrByte);
        }

        /// <summary>
        /// Forwards to HandleLayerStateAction, which in turn forwards to HandleFormShown, so the
        /// event passes through two handlers.
        /// </summary>
        public void HandleStatusChanged(object sender, System.EventArgs e)
        {
            HandleLayerStateAction(sender, e);
        }

        /// <summary>
        /// Forwards the click unchanged to OnMenuClick.
        /// </summary>
        public void HandleButtonClick2(object sender, System.EventArgs e)
        {
            OnMenuClick(sender, e);
        }

        /// <summary>
        /// Passes HelpLinkLabel.Text to Process.Start. The clicked link's data in e is not read, so
        /// the label's full text is what gets started.
        /// </summary>
        public void OpenHelpLink(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(HelpLinkLabel.Text);
        }

        /// <summary>
        /// Delegates entirely to CreateLayerAndLinetype.
        /// </summary>
        public static void ImportLayers()
        {
            CreateLayerAndLinetype();
        }

        /// <summary>
        /// Passes all six arguments unchanged to RenderSpiral.
        /// </summary>
        public static void AddVertex(Point2d point, int count, double spacing, double heightSpacing, int range, int threshold)
        {
            RenderSpiral(point, count, spacing, heightSpacing, range, threshold);
        }

        /// <summary>
        /// Not gated: it always allocates and fills all six bytes, then decodes them with the code
        /// page from GetCodePage(52), the same argument GetWarningMessage uses.
        /// </summary>
        public static string GetPrefixText2()
        {
            byte[] arrByte = new byte[6];
            arrByte[0] = 65;// A
            arrByte[1] = 0;
            arrByte[2] = 66;// B
            arrByte[3] = 0;
            arrByte[4] = 67;// C
            arrByte[5] = 0;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(arrByte);
        }

        /// <summary>
        /// Same pattern as ValidateNameValue on NameTextBox, but with a lower bound of 80 and
        /// different messages. "79" fails with GetRangeErrorText and cancels, "80" passes, and
        /// non-integer text gets GetAuxiliaryLabel.
        /// </summary>
        public void ValidateSecondaryInputRange(object sender, CancelEventArgs e)
        {
            try
            {
                double val = Convert.ToInt32(this.NameTextBox.Text);
                if ((val < 80))
                {
                    validationErrors.SetError(this.NameTextBox, GetRangeErrorText());
                    e.Cancel = true;
                }
            }
            catch
            {
                validationErrors.SetError(this.NameTextBox, GetAuxiliaryLabel());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Forwards the Validating arguments to OnPreviewClosing; a Cancel set there cancels this
        /// event.
        /// </summary>
        public void HandleFieldValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnPreviewClosing(sender, e);
        }

        /// <summary>
        /// ErrorProvider-style Clear removes every message set through validationErrors, including
        /// those on other text boxes, not only the sender's.
        /// </summary>
        public void ClearErrors2(object sender, System.EventArgs e)
        {
            validationErrors.Clear();
        }

        /// <summary>
        /// Forwards the link click unchanged to OnHelpLinkClicked2.
        /// </summary>
        public void HandleHelpLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            OnHelpLinkClicked2(sender, e);
        }

        /// <summary>
        /// Same body as OpenHelpLink: the label text, not the link data in e, is handed to
        /// Process.Start.
        /// </summary>
        public void OpenHelpLinkTarget(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(HelpLinkLabel.Text);
        }

        /// <summary>
        /// Delegates entirely to PurgeLayerWithErase.
        /// </summary>
        public static void LaunchTool()
        {
            PurgeLayerWithErase();
        }

        /// <summary>
        /// Forwards the closing arguments to OnFormClosingCleanup2, which can still set Cancel on
        /// them.
        /// </summary>
        public void HandleFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            OnFormClosingCleanup2(sender, e);
        }

        /// <summary>
        /// Decodes 124 bytes with Encoding.UTF32, which reads little-endian four-byte units, so the
        /// buffer yields 31 characters. Each letter byte is followed by three zero bytes. The else
        /// branch of gate 25828 fills indexes 0 to 61 and the rest are always written. Index 62 is
        /// the third byte of unit 15, so the split falls inside a unit.
        /// </summary>
        public static string GetMessageText()
        {
            byte[] arrByte = null;

            if (FeatureGate.IsEnabled(25828))
            {
            }
            else
            {
                arrByte = new byte[124];
                arrByte[0] = 69;// E
                arrByte[1] = 0;
                arrByte[2] = 0;
                arrByte[3] = 0;
                arrByte[4] = 114;// r
                arrByte[5] = 0;
                arrByte[6] = 0;
                arrByte[7] = 0;
                arrByte[8] = 97;// a
                arrByte[9] = 0;
                arrByte[10] = 0;
                arrByte[11] = 0;
                arrByte[12] = 115;// s
                arrByte[13] = 0;
                arrByte[14] = 0;
                arrByte[15] = 0;
                arrByte[16] = 101;// e
                arrByte[17] = 0;
                arrByte[18] = 0;
                arrByte[19] = 0;
                arrByte[20] = 32;//  
                arrByte[21] = 0;
                arrByte[22] = 0;
                arrByte[23] = 0;
                arrByte[24] = 116;// t
                arrByte[25] = 0;
                arrByte[26] = 0;
                arrByte[27] = 0;
                arrByte[28] = 104;// h
                arrByte[29] = 0;
                arrByte[30] = 0;
                arrByte[31] = 0;
                arrByte[32] = 101;// e
                arrByte[33] = 0;
                arrByte[34] = 0;
                arrByte[35] = 0;
                arrByte[36] = 32;//  
                arrByte[37] = 0;
                arrByte[38] = 0;
                arrByte[39] = 0;
                arrByte[40] = 110;// n
                arrByte[41] = 0;
                arrByte[42] = 0;
                arrByte[43] = 0;
                arrByte[44] = 101;// e
                arrByte[45] = 0;
                arrByte[46] = 0;
                arrByte[47] = 0;
                arrByte[48] = 119;// w
                arrByte[49] = 0;
                arrByte[50] = 0;
                arrByte[51] = 0;
                arrByte[52] = 108;// l
                arrByte[53] = 0;
                arrByte[54] = 0;
                arrByte[55] = 0;
                arrByte[56] = 121;// y
                arrByte[57] = 0;
                arrByte[58] = 0;
                arrByte[59] = 0;
                arrByte[60] = 32;//  
                arrByte[61] = 0;
            }
            // Continues from index 62, finishing the four-byte unit that the else branch started.
            arrByte[62] = 0;
            arrByte[63] = 0;
            arrByte[64] = 97;// a
            arrByte[65] = 0;
            arrByte[66] = 0;
            arrByte[67] = 0;
            arrByte[68] = 100;// d
            arrByte[69] = 0;
            arrByte[70] = 0;
            arrByte[71] = 0;
            arrByte[72] = 100;// d
            arrByte[73] = 0;
            arrByte[74] = 0;
            arrByte[75] = 0;
            arrByte[76] = 101;// e
            arrByte[77] = 0;
            arrByte[78] = 0;
            arrByte[79] = 0;
            arrByte[80] = 100;// d
            arrByte[81] = 0;
            arrByte[82] = 0;
            arrByte[83] = 0;
            arrByte[84] = 32;//  
            arrByte[85] = 0;
            arrByte[86] = 0;
            arrByte[87] = 0;
            arrByte[88] = 112;// p
            arrByte[89] = 0;
            arrByte[90] = 0;
            arrByte[91] = 0;
            arrByte[92] = 111;// o
            arrByte[93] = 0;
            arrByte[94] = 0;
            arrByte[95] = 0;
            arrByte[96] = 108;// l
            arrByte[97] = 0;
            arrByte[98] = 0;
            arrByte[99] = 0;
            arrByte[100] = 121;// y
            arrByte[101] = 0;
            arrByte[102] = 0;
            arrByte[103] = 0;
            arrByte[104] = 108;// l
            arrByte[105] = 0;
            arrByte[106] = 0;
            arrByte[107] = 0;
            arrByte[108] = 105;// i
            arrByte[109] = 0;
            arrByte[110] = 0;
            arrByte[111] = 0;
            arrByte[112] = 110;// n
            arrByte[113] = 0;
            arrByte[114] = 0;
            arrByte[115] = 0;
            arrByte[116] = 101;// e
            arrByte[117] = 0;
            arrByte[118] = 0;
            arrByte[119] = 0;
            arrByte[120] = 46;// .
            arrByte[121] = 0;
            arrByte[122] = 0;
            arrByte[123] = 0;

            return Encoding.UTF32.GetString(arrByte);
        }

        /// <summary>
        /// Passes all six arguments unchanged to DrawRadialLines.
        /// </summary>
        public static void InsertVertex(Point2d point, int count, double spacing, double heightSpacing, int range, int threshold)
        {
            DrawRadialLines(point, count, spacing, heightSpacing, range, threshold);
        }

        /// <summary>
        /// Clears every message on validationErrors; same body as ClearErrors2.
        /// </summary>
        public void OnErrorsReset(object sender, System.EventArgs e)
        {
            validationErrors.Clear();
        }

        /// <summary>
        /// Decodes 20 bytes with UTF-32, which gives five four-byte units. The else branch of gate
        /// 25832 fills indexes 0 to 9, stopping halfway through the third unit, and indexes 10 to
        /// 19 are always written.
        /// </summary>
        public static string GetDelimiterText()
        {
            byte[] arrByte = null;

            if (FeatureGate.IsEnabled(25832))
            {
            }
            else
            {
                arrByte = new byte[20];
                arrByte[0] = 13;
                arrByte[1] = 78;
                arrByte[2] = 0;
                arrByte[3] = 0;
                arrByte[4] = 253;
                arrByte[5] = 128;
                arrByte[6] = 0;
                arrByte[7] = 0;
                arrByte[8] = 15;
                arrByte[9] = 92;
            }
            arrByte[10] = 0;
            arrByte[11] = 0;
            arrByte[12] = 142;
            arrByte[13] = 78;
            arrByte[14] = 0;
            arrByte[15] = 0;
            arrByte[16] = 51;
            arrByte[17] = 0;
            arrByte[18] = 0;
            arrByte[19] = 0;

            return Encoding.UTF32.GetString(arrByte);
        }

        /// <summary>
        /// Same steps as AddOrdinateDimension4, but behind gate 25836 and with other points. The
        /// dimension measures along X from its Origin to DefiningPoint, whose X is 81.23, and its
        /// leader ends at (66.68, 250.218, 79.249).
        /// </summary>
        public static void AddSecondOrdinateDimension()
        {
            if (FeatureGate.IsEnabled(25836))
            {
            }
            else
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    OrdinateDimension linDim = new OrdinateDimension();
                    // Defaults are applied before the axis, points and style are set, so those
                    // explicit values are not overwritten.
                    linDim.SetDatabaseDefaults();
                    linDim.UsingXAxis = true;
                    linDim.DefiningPoint = new Point3d(81.23, 27.51, 241.43);
                    linDim.LeaderEndPoint = new Point3d(66.68, 250.218, 79.249);
                    linDim.DimensionStyle = db.Dimstyle;
                    btr.AppendEntity(linDim);
                    tr.AddNewlyCreatedDBObject(linDim, true);
                    // The dimension is kept only if this Commit is reached; disposing the
                    // transaction without it discards the dimension.
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Delegates entirely to RunCommandSetup2.
        /// </summary>
        public static void RunStartup3()
        {
            RunCommandSetup2();
        }

        /// <summary>
        /// Forwards to OnValidatingFields. HandleInputValidating also reaches that method through
        /// this one.
        /// </summary>
        public void HandleFieldValidation(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValidatingFields(sender, e);
        }

        /// <summary>
        /// Forwards the Validating arguments to OnAlternateClosing, so that method decides Cancel.
        /// </summary>
        public void HandleNameValidating(object sender, CancelEventArgs e)
        {
            OnAlternateClosing(sender, e);
        }

        /// <summary>
        /// Passes all six arguments unchanged to DrawLineFanColored.
        /// </summary>
        public static void AppendVertex(Point2d point, int count, double spacing, double heightSpacing, int range, int threshold)
        {
            DrawLineFanColored(point, count, spacing, heightSpacing, range, threshold);
        }

        /// <summary>
        /// Failure message for ValidateSecondaryInputRange and ValidateHeightInput. It decodes 16
        /// bytes with the GetCodePage(52) encoding; the else branch of gate 25840 fills indexes 0
        /// to 7, and the rest are always set.
        /// </summary>
        public static string GetRangeErrorText()
        {
            byte[] arrByte = null;

            if (FeatureGate.IsEnabled(25840))
            {
            }
            else
            {
                arrByte = new byte[16];
                arrByte[0] = 13;
                arrByte[1] = 78;
                arrByte[2] = 253;
                arrByte[3] = 128;
                arrByte[4] = 15;
                arrByte[5] = 92;
                arrByte[6] = 142;
                arrByte[7] = 78;
            }
            arrByte[8] = 22;
            arrByte[9] = 98;
            arrByte[10] = 73;
            arrByte[11] = 123;
            arrByte[12] = 142;
            arrByte[13] = 78;
            arrByte[14] = 48;
            arrByte[15] = 0;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(arrByte);
        }

        /// <summary>
        /// Same 31 byte values and gate split as GetErrorText, but decoded with UTF-8. Every byte
        /// is below 128, so each maps to one character and the result has 31 characters.
        /// </summary>
        public static string GetPolylineWarningText()
        {
            byte[] arrByte = null;

            if (FeatureGate.IsEnabled(25844))
            {
            }
            else
            {
                arrByte = new byte[31];
                arrByte[0] = 69;// E
                arrByte[1] = 114;// r
                arrByte[2] = 97;// a
                arrByte[3] = 115;// s
                arrByte[4] = 101;// e
                arrByte[5] = 32;
                arrByte[6] = 116;// t
                arrByte[7] = 104;// h
                arrByte[8] = 101;// e
                arrByte[9] = 32;
                arrByte[10] = 110;// n
                arrByte[11] = 101;// e
                arrByte[12] = 119;// w
                arrByte[13] = 108;// l
                arrByte[14] = 121;// y
                arrByte[15] = 32;
            }
            arrByte[16] = 97;// a
            arrByte[17] = 100;// d
            arrByte[18] = 100;// d
            arrByte[19] = 101;// e
            arrByte[20] = 100;// d
            arrByte[21] = 32;
            arrByte[22] = 112;// p
            arrByte[23] = 111;// o
            arrByte[24] = 108;// l
            arrByte[25] = 121;// y
            arrByte[26] = 108;// l
            arrByte[27] = 105;// i
            arrByte[28] = 110;// n
            arrByte[29] = 101;// e
            arrByte[30] = 46;// .

            return Encoding.UTF8.GetString(arrByte);
        }

        /// <summary>
        /// Clears all validationErrors messages when the form is shown, so nothing from an earlier
        /// session of the form remains.
        /// </summary>
        public void ClearValidationOnShown(object sender, System.EventArgs e)
        {
            validationErrors.Clear();
        }

        /// <summary>
        /// Forwards the Validating arguments to OnValueTextBoxValidating.
        /// </summary>
        public void HandleValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OnValueTextBoxValidating(sender, e);
        }

        /// <summary>
        /// Delegates entirely to AddSimpleOrdinateDimension.
        /// </summary>
        public static void RunPolylineSample2()
        {
            AddSimpleOrdinateDimension();
        }

        /// <summary>
        /// Forwards to HandleOkRequest with the same sender and arguments.
        /// </summary>
        public void HandleDialogClosed(object sender, System.EventArgs e)
        {
            HandleOkRequest(sender, e);
        }

        /// <summary>
        /// Delegates entirely to AddRadialDimension3.
        /// </summary>
        public static void RunDimensionSample()
        {
            AddRadialDimension3();
        }

        /// <summary>
        /// Forwards to HandleFormShown. HandleStatusChanged also reaches that method through this
        /// one.
        /// </summary>
        public void HandleLayerStateAction(object sender, System.EventArgs e)
        {
            HandleFormShown(sender, e);
        }

        /// <summary>
        /// Chains to HandleFieldValidation, which passes the same arguments on to
        /// OnValidatingFields.
        /// </summary>
        public void HandleInputValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            HandleFieldValidation(sender, e);
        }

        /// <summary>
        /// Clears every validationErrors message, so a change anywhere removes all shown errors.
        /// </summary>
        public void ClearErrorsOnChange2(object sender, System.EventArgs e)
        {
            validationErrors.Clear();
        }

        /// <summary>
        /// Shows a polyline only temporarily. When gate 25848 is off, it adds a three-vertex
        /// polyline to model space, regenerates the display and waits on an alert dialog. It then
        /// erases the polyline before committing, so nothing new stays visible after the commit.
        /// </summary>
        public static void AddPolylineSample()
        {
            if (FeatureGate.IsEnabled(25848))
            {
            }
            else
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline pline = new Polyline();
                    pline.SetDatabaseDefaults();
                    // AddVertexAt takes index, position, bulge, start width and end width. A
                    // nonzero bulge makes the segment from this vertex to the next an arc, with
                    // the bulge equal to the tangent of a quarter of its included angle. Here the
                    // width goes from 112.237 to 200.66 along that segment.
                    pline.AddVertexAt(0, new Point2d(111.251, 118.2), 60.151, 112.237, 200.66);
                    pline.AddVertexAt(1, new Point2d(205.134, 41.22), 188.184, 133.238, 72.224);
                    pline.AddVertexAt(2, new Point2d(242.145, 231.13), 45.73, 88.32, 180.12);
                    btr.AppendEntity(pline);
                    tr.AddNewlyCreatedDBObject(pline, true);
                    // Regen is called before the alert, so the display is redrawn with the new
                    // polyline while the dialog is up.
                    doc.Editor.Regen();
                    // ShowAlertDialog is modal, so the erase below waits until the user dismisses
                    // the GetCodePageCaption message.
                    Application.ShowAlertDialog(GetCodePageCaption());
                    // The erase happens inside the same transaction, before Commit, so the
                    // committed drawing shows no polyline.
                    pline.Erase(true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Delegates entirely to RunLinetypeSetup.
        /// </summary>
        public static void RunDrawingDemo()
        {
            RunLinetypeSetup();
        }

        /// <summary>
        /// Not gated. It uses the same six bytes as GetAppTitle, but decodes them with the
        /// GetCodePage(170) encoding instead of UTF-8, so the two results are equal only if that
        /// code page maps these bytes as ASCII does.
        /// </summary>
        public static string GetSeparatorText()
        {
            byte[] arrByte = new byte[6];
            arrByte[0] = 67;// C
            arrByte[1] = 101;// e
            arrByte[2] = 110;// n
            arrByte[3] = 116;// t
            arrByte[4] = 101;// e
            arrByte[5] = 114;// r

            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(arrByte);
        }

        /// <summary>
        /// Ten ungated bytes, all 128 or higher, decoded with the GetCodePage(170) encoding, so the
        /// characters produced depend entirely on that code page.
        /// </summary>
        public static string GetButtonCaption()
        {
            byte[] arrByte = new byte[10];
            arrByte[0] = 208;
            arrByte[1] = 232;
            arrByte[2] = 206;
            arrByte[3] = 170;
            arrByte[4] = 184;
            arrByte[5] = 161;
            arrByte[6] = 181;
            arrByte[7] = 227;
            arrByte[8] = 202;
            arrByte[9] = 253;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(arrByte);
        }

        public void ValidatePrimaryInput(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                double val = Convert.ToDouble(this.CodeTextBox.Text);
                if ((val == 32))
                {
                    validationErrors.SetError(this.CodeTextBox, GetUtf8Label3());
                    e.Cancel = true;
                }
            }
            catch
            {
                validationErrors.SetError(this.CodeTextBox, GetNumericErrorText());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Delegates entirely to StartArcDrawing.
        /// </summary>
        public static void BeginArcDrawing()
        {
            StartArcDrawing();
        }

        /// <summary>
        /// Delegates entirely to StartLayerUpdate.
        /// </summary>
        public static void ExecuteAction()
        {
            StartLayerUpdate();
        }

        /// <summary>
        /// Delegates entirely to RunBlockSetup.
        /// </summary>
        public static void BeginBlockSetup()
        {
            RunBlockSetup();
        }

        /// <summary>
        /// Forwards to ClearErrorsOnTextChanged with the same arguments.
        /// </summary>
        public void HandleRefreshRequest(object sender, System.EventArgs e)
        {
            ClearErrorsOnTextChanged(sender, e);
        }

        /// <summary>
        /// Same flow as ImportLayerStateFile6, except the path comes from GetDefaultPathText. A
        /// missing file is skipped without a message, and import exceptions appear in an alert
        /// dialog.
        /// </summary>
        public static void ImportSavedLayerState()
        {
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string path = GetDefaultPathText();
            // Check if layer state file exists  
            if (File.Exists(path))
            {
                try
                {
                    layerStateManager.ImportLayerState(path);
                }
                catch (System.Exception ex)
                {
                    Application.ShowAlertDialog(ex.Message);
                }
            }
        }

        /// <summary>
        /// ValueTextBox must hold an integer of at least 244. "243" gets GetCountErrorText and
        /// cancels, and "244" passes. "244.0" or text outside Int32 range throws inside
        /// Convert.ToInt32 and gets GetUtf32Label4.
        /// </summary>
        public void ValidateOffsetInput(object sender, CancelEventArgs e)
        {
            try
            {
                double val = Convert.ToInt32(this.ValueTextBox.Text);
                if ((val < 244))
                {
                    validationErrors.SetError(this.ValueTextBox, GetCountErrorText());
                    e.Cancel = true;
                }
            }
            catch
            {
                validationErrors.SetError(this.ValueTextBox, GetUtf32Label4());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// InputTextBox must parse as a double strictly greater than 231. "231" fails with the
        /// GetRangeErrorText message, "231.01" passes, and unparsable text gets BuildPromptText.
        /// The comparison here is &lt;=, unlike the &lt; in the integer validators, so the bound
        /// itself is rejected.
        /// </summary>
        public void ValidateHeightInput(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                double val = Convert.ToDouble(this.InputTextBox.Text);
                if ((val <= 231))
                {
                    validationErrors.SetError(this.InputTextBox, GetRangeErrorText());
                    e.Cancel = true;
                }
            }
            catch
            {
                validationErrors.SetError(this.InputTextBox, BuildPromptText());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Ten ungated bytes decoded with the GetCodePage(52) encoding; ValidatePrimaryInput uses
        /// the result as its parse-failure message.
        /// </summary>
        public static string GetNumericErrorText()
        {
            byte[] arrByte = new byte[10];
            arrByte[0] = 0;
            arrByte[1] = 151;
            arrByte[2] = 58;
            arrByte[3] = 78;
            arrByte[4] = 110;
            arrByte[5] = 109;
            arrByte[6] = 185;
            arrByte[7] = 112;
            arrByte[8] = 112;
            arrByte[9] = 101;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(arrByte);
        }

        /// <summary>
        /// Six bytes, all below 128, decoded as UTF-8 into one character per byte.
        /// </summary>
        public static string GetAppTitle()
        {
            byte[] arrByte = new byte[6];
            arrByte[0] = 67;// C
            arrByte[1] = 101;// e
            arrByte[2] = 110;// n
            arrByte[3] = 116;// t
            arrByte[4] = 101;// e
            arrByte[5] = 114;// r

            return Encoding.UTF8.GetString(arrByte);
        }

        /// <summary>
        /// Clears all validationErrors messages; same body as the other clear handlers.
        /// </summary>
        public void ClearErrorsOnLoad(object sender, System.EventArgs e)
        {
            validationErrors.Clear();
        }

        /// <summary>
        /// Decodes 66 bytes with the GetCodePage(52) encoding. Letter bytes sit at even indexes
        /// with zero bytes between them. The else branch of gate 25852 ends at index 32, so the
        /// zero after that letter is written with the unconditional tail.
        /// </summary>
        public static string GetTemplatePath()
        {
            byte[] arrByte = null;

            if (FeatureGate.IsEnabled(25852))
            {
            }
            else
            {
                arrByte = new byte[66];
                arrByte[0] = 99;// c
                arrByte[1] = 0;
                arrByte[2] = 58;// :
                arrByte[3] = 0;
                arrByte[4] = 92;// \
                arrByte[5] = 0;
                arrByte[6] = 109;// m
                arrByte[7] = 0;
                arrByte[8] = 121;// y
                arrByte[9] = 0;
                arrByte[10] = 32;
                arrByte[11] = 0;
                arrByte[12] = 100;// d
                arrByte[13] = 0;
                arrByte[14] = 111;// o
                arrByte[15] = 0;
                arrByte[16] = 99;// c
                arrByte[17] = 0;
                arrByte[18] = 117;// u
                arrByte[19] = 0;
                arrByte[20] = 109;// m
                arrByte[21] = 0;
                arrByte[22] = 101;// e
                arrByte[23] = 0;
                arrByte[24] = 110;// n
                arrByte[25] = 0;
                arrByte[26] = 116;// t
                arrByte[27] = 0;
                arrByte[28] = 115;// s
                arrByte[29] = 0;
                arrByte[30] = 92;// \
                arrByte[31] = 0;
                arrByte[32] = 67;// C
            }
            // Tail from index 33 onward, written after the gate check either way.
            arrByte[33] = 0;
            arrByte[34] = 111;// o
            arrByte[35] = 0;
            arrByte[36] = 108;// l
            arrByte[37] = 0;
            arrByte[38] = 111;// o
            arrByte[39] = 0;
            arrByte[40] = 114;// r
            arrByte[41] = 0;
            arrByte[42] = 76;// L
            arrByte[43] = 0;
            arrByte[44] = 105;// i
            arrByte[45] = 0;
            arrByte[46] = 110;// n
            arrByte[47] = 0;
            arrByte[48] = 101;// e
            arrByte[49] = 0;
            arrByte[50] = 116;// t
            arrByte[51] = 0;
            arrByte[52] = 121;// y
            arrByte[53] = 0;
            arrByte[54] = 112;// p
            arrByte[55] = 0;
            arrByte[56] = 101;// e
            arrByte[57] = 0;
            arrByte[58] = 46;// .
            arrByte[59] = 0;
            arrByte[60] = 108;// l
            arrByte[61] = 0;
            arrByte[62] = 97;// a
            arrByte[63] = 0;
            arrByte[64] = 115;// s
            arrByte[65] = 0;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(arrByte);
        }

        /// <summary>
        /// Forwards the link click to OpenHelpLinkOne.
        /// </summary>
        public void HandleSupportLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            OpenHelpLinkOne(sender, e);
        }

        /// <summary>
        /// Decodes 13 bytes as UTF-8. The else branch of gate 25856 fills indexes 0 to 6, and 7 to
        /// 12 are always written.
        /// </summary>
        public static string GetSuccessText()
        {
            byte[] arrByte = null;

            if (FeatureGate.IsEnabled(25856))
            {
            }
            else
            {
                arrByte = new byte[13];
                arrByte[0] = 228;
                arrByte[1] = 184;
                arrByte[2] = 141;
                arrByte[3] = 232;
                arrByte[4] = 131;
                arrByte[5] = 189;
                arrByte[6] = 229;
            }
            arrByte[7] = 176;
            arrByte[8] = 143;
            arrByte[9] = 228;
            arrByte[10] = 186;
            arrByte[11] = 142;
            arrByte[12] = 51;

            return Encoding.UTF8.GetString(arrByte);
        }

        /// <summary>
        /// Delegates entirely to StartDrawingSequence.
        /// </summary>
        public static void RunSetup()
        {
            StartDrawingSequence();
        }

        /// <summary>
        /// Passes the Validating arguments to ValidatePatternInput, so a Cancel set there blocks
        /// focus from leaving.
        /// </summary>
        public void HandlePanelValidating(object sender, CancelEventArgs e)
        {
            ValidatePatternInput(sender, e);
        }

        /// <summary>
        /// Forwards to HandleMenuClick with the same sender and arguments.
        /// </summary>
        public void HandleDialogLoaded(object sender, System.EventArgs e)
        {
            HandleMenuClick(sender, e);
        }
    }
}
