/*
 * Collects AutoCAD sample routines as static members of the partial Resources class. Some draw a
 * circle, line, leader or MText into model space inside transactions. Others read or change
 * drawing state: layer names, a saved layer state, the current linetype and selection counts. Many
 * one-line methods just forward to another routine. The text these routines need comes from small
 * getters that fill a fixed byte table and decode it with UTF-8, UTF-7, UTF-32 or an encoding
 * looked up by name through FeatureGate.GetCodePage. Numeric FeatureGate ids make most drawing and
 * listing routines return early, make AddLeaderWithArrow draw only when its gate is on, and make
 * several getters skip filling the first part of their table.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using MagicTable.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace MagicTable.Properties
{
    public partial class Resources
    {

        /// <summary>
        /// Decodes a 48-byte table with Encoding.UTF32, which reads four bytes per character, so
        /// the result has 48 / 4 = 12 characters. Each group here is one non-zero byte followed by
        /// three zeros, the little-endian layout UTF32 expects.
        /// </summary>
        public static string GetUtf32Label2()
        {
            byte[] bytes29 = null;
            // Indices 0–23, the first six characters, are allocated and written only when gate
            // 3692 reports off. Indices 24–47 are written after the block whatever the gate
            // returns.
            if (!(FeatureFlags2.FeatureGate.IsEnabled(3692)))
            {
                bytes29 = new byte[48];
                bytes29[0] = ((byte)99);
                bytes29[1] = ((byte)0);
                bytes29[2] = ((byte)0);
                bytes29[3] = ((byte)0);
                bytes29[4] = ((byte)116);
                bytes29[5] = ((byte)0);
                bytes29[6] = ((byte)0);
                bytes29[7] = ((byte)0);
                bytes29[8] = ((byte)101);
                bytes29[9] = ((byte)0);
                bytes29[10] = ((byte)0);
                bytes29[11] = ((byte)0);
                bytes29[12] = ((byte)78);
                bytes29[13] = ((byte)0);
                bytes29[14] = ((byte)0);
                bytes29[15] = ((byte)0);
                bytes29[16] = ((byte)111);
                bytes29[17] = ((byte)0);
                bytes29[18] = ((byte)0);
                bytes29[19] = ((byte)0);
                bytes29[20] = ((byte)116);
                bytes29[21] = ((byte)0);
                bytes29[22] = ((byte)0);
                bytes29[23] = ((byte)0);
            }
            bytes29[24] = ((byte)73);
            bytes29[25] = ((byte)0);
            bytes29[26] = ((byte)0);
            bytes29[27] = ((byte)0);
            bytes29[28] = ((byte)110);
            bytes29[29] = ((byte)0);
            bytes29[30] = ((byte)0);
            bytes29[31] = ((byte)0);
            bytes29[32] = ((byte)115);
            bytes29[33] = ((byte)0);
            bytes29[34] = ((byte)0);
            bytes29[35] = ((byte)0);
            bytes29[36] = ((byte)116);
            bytes29[37] = ((byte)0);
            bytes29[38] = ((byte)0);
            bytes29[39] = ((byte)0);
            bytes29[40] = ((byte)81);
            bytes29[41] = ((byte)0);
            bytes29[42] = ((byte)0);
            bytes29[43] = ((byte)0);
            bytes29[44] = ((byte)80);
            bytes29[45] = ((byte)0);
            bytes29[46] = ((byte)0);
            bytes29[47] = ((byte)0);
            return System.Text.Encoding.UTF32.GetString(bytes29);
        }

        /// <summary>
        /// Forwards to RunDuodenaryAction and adds no checks of its own.
        /// </summary>
        public static void TriggerStartupLoad()
        {
            RunDuodenaryAction();
        }

        /// <summary>
        /// Decodes two fixed bytes with the encoding named by FeatureGate.GetCodePage(170).
        /// GetNoAnswer, GetNoReply and GetNoChoice build the same two bytes through the same
        /// lookup, so all four return equal strings.
        /// </summary>
        public static string GetNoOption()
        {
            byte[] bytes23 = new byte[2];
            bytes23[0] = ((byte)78);
            bytes23[1] = ((byte)111);
            return System.Text.Encoding.GetEncoding((FeatureFlags2.FeatureGate.GetCodePage(170))).GetString(bytes23);
        }

        /// <summary>
        /// Builds a 26-byte table in which every odd index holds zero, then decodes it with the
        /// encoding named by FeatureGate.GetCodePage(52). Indices 0–12 are written only when gate
        /// 3696 is off; indices 13–25 are always written.
        /// </summary>
        public static string GetColorLinetypeKey()
        {
            byte[] bytes12 = default(byte[]);
            if (!(FeatureFlags2.FeatureGate.IsEnabled(3696)))
            {
                bytes12 = new byte[26];
                bytes12[0] = ((byte)67);
                bytes12[1] = ((byte)0);
                bytes12[2] = ((byte)111);
                bytes12[3] = ((byte)0);
                bytes12[4] = ((byte)108);
                bytes12[5] = ((byte)0);
                bytes12[6] = ((byte)111);
                bytes12[7] = ((byte)0);
                bytes12[8] = ((byte)114);
                bytes12[9] = ((byte)0);
                bytes12[10] = ((byte)76);
                bytes12[11] = ((byte)0);
                bytes12[12] = ((byte)105);
            }
            bytes12[13] = ((byte)0);
            bytes12[14] = ((byte)110);
            bytes12[15] = ((byte)0);
            bytes12[16] = ((byte)101);
            bytes12[17] = ((byte)0);
            bytes12[18] = ((byte)116);
            bytes12[19] = ((byte)0);
            bytes12[20] = ((byte)121);
            bytes12[21] = ((byte)0);
            bytes12[22] = ((byte)112);
            bytes12[23] = ((byte)0);
            bytes12[24] = ((byte)101);
            bytes12[25] = ((byte)0);
            return System.Text.Encoding.GetEncoding((FeatureFlags2.FeatureGate.GetCodePage(52))).GetString(bytes12);
        }

        /// <summary>
        /// Asks the user to select entities of one type and reports how many were picked in an
        /// alert dialog. If the prompt does not end with OK, it shows a different message from
        /// DrawingCommands instead.
        /// </summary>
        public static void CountSelectedEntities()
        {
            Editor editor16 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] filterlist18 = new TypedValue[1];
            // DxfCode.Start is group code 0, the entity type name. This one-entry filter makes the
            // prompt accept only entities whose type matches the string from GetEntityTypeNameA.
            filterlist18.SetValue(new TypedValue(((int)(DxfCode.Start)), ((object)(MagicTable.Properties.Resources.GetEntityTypeNameA()))), 0);
            SelectionFilter filter18 = new SelectionFilter(filterlist18);
            PromptSelectionResult res18 = editor16.GetSelection(filter18);
            // Any status other than OK, such as a cancel, an empty reply or an error, falls
            // through to the second alert. The user sees exactly one dialog either way.
            if ((res18.Status == PromptStatus.OK))
            {
                SelectionSet set18 = res18.Value;
                // The count is appended directly after the label text. For example, a selection of
                // 7 entities shows GetSelectionCountText() followed by "7".
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog((MagicTable.Properties.Resources.GetSelectionCountText() + set18.Count.ToString()));
                return;
            }
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
        }

        /// <summary>
        /// Forwards to RunQueuedAction with no checks of its own.
        /// </summary>
        public static void TriggerSecondaryCommand()
        {
            RunQueuedAction();
        }

        /// <summary>
        /// Same two bytes and encoding lookup as GetNoOption, so the result is equal to it.
        /// </summary>
        public static string GetNoAnswer()
        {
            byte[] bytes53 = new byte[2];
            bytes53[0] = ((byte)78);
            bytes53[1] = ((byte)111);
            return System.Text.Encoding.GetEncoding((FeatureFlags2.FeatureGate.GetCodePage(170))).GetString(bytes53);
        }

        /// <summary>
        /// Shows nested transactions in action. It adds a circle in the outer transaction, then a
        /// line and a colour change in a second one, then a third colour change in a third one. A
        /// keyword prompt decides whether that innermost change is kept.
        /// </summary>
        public static void DrawCircleWithLinesAndPrompt()
        {
            // When gate 3700 is on, nothing is drawn and no prompt appears.
            if ((FeatureFlags2.FeatureGate.IsEnabled(3700)))
            {
                return;
            }
            Document doc50 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db50 = doc50.Database;
            Autodesk.AutoCAD.DatabaseServices.TransactionManager tm50 = db50.TransactionManager;
            using (Transaction trans50 = tm50.StartTransaction())
            {
                // Prints the open-transaction count after the prefix text from GetCodePage(42192).
                // The five such lines print 1, 2 and 3 as the levels open, then 2 and 1 as they
                // close.
                doc50.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + (tm50.NumberOfActiveTransactions.ToString()));
                BlockTable bt47 = (BlockTable)(trans50.GetObject(db50.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead));
                // Model space is opened for write in the outermost transaction. The nested
                // transactions can append to btr47 without reopening it because it stays open
                // while they run.
                BlockTableRecord btr47 = (BlockTableRecord)(trans50.GetObject(bt47[BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite));
                Circle circle49 = new Circle();
                circle49.SetDatabaseDefaults();
                // The circle is centred at (88.37, 36.131, 109.192) with radius 127.117.
                // SetDatabaseDefaults runs first so that these explicit values are not
                // overwritten.
                circle49.Center = new Point3d(88.37D, 36.131D, 109.192D);
                circle49.Radius = 127.117D;
                btr47.AppendEntity(circle49);
                trans50.AddNewlyCreatedDBObject(circle49, true);
                // Started while trans50 is still open, so it nests inside it. Its changes last
                // only if both it and trans50 commit.
                Transaction trans51 = tm50.StartTransaction();
                using (trans51)
                {
                    doc50.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + (tm50.NumberOfActiveTransactions.ToString()));
                    // The circle was created in trans50 but is changed here, so the change to
                    // colour 229 is recorded in trans51.
                    circle49.ColorIndex = 229;
                    Line line39 = new Line(new Point3d(219.13D, 219.37D, 220.35D), new Point3d(162.2D, 25.36D, 40.79D));
                    line39.SetDatabaseDefaults();
                    line39.ColorIndex = 150;
                    btr47.AppendEntity(line39);
                    trans51.AddNewlyCreatedDBObject(line39, true);
                    // The third level, nested inside trans51.
                    Transaction trans52 = tm50.StartTransaction();
                    using (trans52)
                    {
                        doc50.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + (tm50.NumberOfActiveTransactions.ToString()));
                        // The keyword answer decides only this change. Aborting trans52 rolls the
                        // circle back to 229, while committing keeps 56.
                        circle49.ColorIndex = 56;
                        doc50.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
                        // Regenerates the view so that the user sees colour 56 and the new line
                        // before answering.
                        doc50.Editor.Regen();
                        // The constructor's empty message is replaced on the next line by text
                        // from GetCodePage(42260).
                        PromptKeywordOptions pko28 = new PromptKeywordOptions("");
                        pko28.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
                        pko28.Keywords.Add(MagicTable.Properties.Resources.GetYesText());
                        pko28.Keywords.Add(MagicTable.Properties.Resources.GetNoKeyword());
                        pko28.Keywords.Default = MagicTable.Properties.Resources.GetNoKeywordDefault();
                        // Lets the user press Enter without typing a keyword. The default keyword
                        // comes from GetNoKeywordDefault, a separate getter from GetNoKeyword.
                        pko28.AllowNone = true;
                        // Only a result equal to the GetNoKeyword string aborts the innermost
                        // transaction. Any other result commits it.
                        if ((doc50.Editor.GetKeywords(pko28).StringResult == MagicTable.Properties.Resources.GetNoKeyword()))
                        {
                            trans52.Abort();
                        }
                        else
                        {
                            trans52.Commit();
                        }
                    }
                    // trans52 has been disposed by now, so the count printed here is 2.
                    doc50.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + (tm50.NumberOfActiveTransactions.ToString()));
                    // Committing trans51 keeps the line and colour 229 (or 56, if trans52
                    // committed). These become permanent only once trans50 commits.
                    trans51.Commit();
                }
                doc50.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + (tm50.NumberOfActiveTransactions.ToString()));
                // The final commit makes the circle and whatever the inner levels committed part
                // of the drawing.
                trans50.Commit();
            }
        }

        /// <summary>
        /// Decodes an 8-byte table with the encoding named by GetCodePage(170). No gate is
        /// involved, so the table is always complete.
        /// </summary>
        public static string GetMtlCountKey()
        {
            byte[] bytes56 = new byte[8];
            bytes56[0] = ((byte)109);
            bytes56[1] = ((byte)116);
            bytes56[2] = ((byte)108);
            bytes56[3] = ((byte)67);
            bytes56[4] = ((byte)111);
            bytes56[5] = ((byte)117);
            bytes56[6] = ((byte)110);
            bytes56[7] = ((byte)116);
            return System.Text.Encoding.GetEncoding((FeatureFlags2.FeatureGate.GetCodePage(170))).GetString(bytes56);
        }

        /// <summary>
        /// Forwards to SendStartupCommands with no checks of its own.
        /// </summary>
        public static void InvokeDeferredTask()
        {
            SendStartupCommands();
        }

        /// <summary>
        /// Same two bytes and encoding lookup as GetNoOption, so the result is equal to it.
        /// </summary>
        public static string GetNoReply()
        {
            byte[] bytes58 = new byte[2];
            bytes58[0] = ((byte)78);
            bytes58[1] = ((byte)111);
            return System.Text.Encoding.GetEncoding((FeatureFlags2.FeatureGate.GetCodePage(170))).GetString(bytes58);
        }

        /// <summary>
        /// Forwards to ShowLayerNamesAlert.
        /// </summary>
        public static void RunDeferredRoutine()
        {
            ShowLayerNamesAlert();
        }

        /// <summary>
        /// Saves a layer state that records only layer colour and linetype, under the name from
        /// GetColorLinetypeLabel, in the active database.
        /// </summary>
        public static void SaveLayerStateIfMissing()
        {
            LayerStateManager lsm2 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string lName2 = MagicTable.Properties.Resources.GetColorLinetypeLabel();
            // An existing state with that name is left untouched, so running this again never
            // overwrites an earlier snapshot.
            if ((lsm2.HasLayerState(lName2) == false))
            {
                // LayerStateMasks.Color | LayerStateMasks.LineType limits the snapshot to those
                // two properties. ObjectId.Null ties it to no viewport.
                lsm2.SaveLayerState(lName2, LayerStateMasks.Color | LayerStateMasks.LineType, ObjectId.Null);
            }
        }

        /// <summary>
        /// Builds one string of every layer name in the active drawing and shows it in an alert
        /// after the heading from GetLayersInDrawingMessage.
        /// </summary>
        public static void ListLayerNames()
        {
            // When gate 3704 is on, no dialog appears.
            if ((FeatureFlags2.FeatureGate.IsEnabled(3704)))
            {
                return;
            }
            Database db51 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            // The layer table and its records are only read. The transaction is disposed without
            // Commit, which leaves the database unchanged.
            using (Transaction trans53 = db51.TransactionManager.StartTransaction())
            {
                LayerTable lt = (LayerTable)(trans53.GetObject(db51.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead));
                string lNames = "";
                foreach (ObjectId id2 in lt)
                {
                    LayerTableRecord ltr50 = (LayerTableRecord)(trans53.GetObject(id2, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead));
                    // The separator from GetCodePage(36828) goes before each name, including the
                    // first. For example, layers A and B give S+A+S+B, where S is that separator.
                    lNames = (lNames + FeatureFlags2.FeatureGate.GetCodePage(36828) + ltr50.Name);
                }
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(MagicTable.Properties.Resources.GetLayersInDrawingMessage() + lNames);
            }
        }

        /// <summary>
        /// Forwards to RunStepEighteen.
        /// </summary>
        public static void RunSetupRoutine()
        {
            RunStepEighteen();
        }

        /// <summary>
        /// Draws a three-vertex leader with an arrowhead in model space. Unlike the other gated
        /// routines here, it draws only when gate 3708 is on and does nothing otherwise.
        /// </summary>
        public static void AddLeaderWithArrow()
        {
            if ((FeatureFlags2.FeatureGate.IsEnabled(3708)))
            {
                Database db18 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr18 = db18.TransactionManager.StartTransaction())
                {
                    BlockTable bt17 = (BlockTable)(tr18.GetObject(db18.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead));
                    BlockTableRecord btr17 = (BlockTableRecord)(tr18.GetObject(bt17[BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite));
                    Leader leader15 = new Leader();
                    leader15.SetDatabaseDefaults();
                    // Vertices are appended in order, and the arrowhead goes at the first one,
                    // (89.138, 179.151, 61.27).
                    leader15.AppendVertex(new Point3d(89.138D, 179.151D, 61.27D));
                    leader15.AppendVertex(new Point3d(175.11D, 148.25D, 126.41D));
                    leader15.AppendVertex(new Point3d(192.228D, 178.87D, 24.44D));
                    leader15.HasArrowHead = true;
                    btr17.AppendEntity(leader15);
                    tr18.AddNewlyCreatedDBObject(leader15, true);
                    tr18.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes a 48-byte UTF-32 table into 12 characters. Indices 0–23 are filled only when
        /// gate 3712 is off, and indices 24–47 are always written.
        /// </summary>
        public static string GetZoomAllCommand()
        {
            byte[] bytes18 = default(byte[]);
            if (!(FeatureFlags2.FeatureGate.IsEnabled(3712)))
            {
                bytes18 = new byte[48];
                bytes18[0] = ((byte)46);
                bytes18[1] = ((byte)0);
                bytes18[2] = ((byte)0);
                bytes18[3] = ((byte)0);
                bytes18[4] = ((byte)95);
                bytes18[5] = ((byte)0);
                bytes18[6] = ((byte)0);
                bytes18[7] = ((byte)0);
                bytes18[8] = ((byte)122);
                bytes18[9] = ((byte)0);
                bytes18[10] = ((byte)0);
                bytes18[11] = ((byte)0);
                bytes18[12] = ((byte)111);
                bytes18[13] = ((byte)0);
                bytes18[14] = ((byte)0);
                bytes18[15] = ((byte)0);
                bytes18[16] = ((byte)111);
                bytes18[17] = ((byte)0);
                bytes18[18] = ((byte)0);
                bytes18[19] = ((byte)0);
                bytes18[20] = ((byte)109);
                bytes18[21] = ((byte)0);
                bytes18[22] = ((byte)0);
                bytes18[23] = ((byte)0);
            }
            bytes18[24] = ((byte)32);
            bytes18[25] = ((byte)0);
            bytes18[26] = ((byte)0);
            bytes18[27] = ((byte)0);
            bytes18[28] = ((byte)95);
            bytes18[29] = ((byte)0);
            bytes18[30] = ((byte)0);
            bytes18[31] = ((byte)0);
            bytes18[32] = ((byte)97);
            bytes18[33] = ((byte)0);
            bytes18[34] = ((byte)0);
            bytes18[35] = ((byte)0);
            bytes18[36] = ((byte)108);
            bytes18[37] = ((byte)0);
            bytes18[38] = ((byte)0);
            bytes18[39] = ((byte)0);
            bytes18[40] = ((byte)108);
            bytes18[41] = ((byte)0);
            bytes18[42] = ((byte)0);
            bytes18[43] = ((byte)0);
            bytes18[44] = ((byte)32);
            bytes18[45] = ((byte)0);
            bytes18[46] = ((byte)0);
            bytes18[47] = ((byte)0);
            return System.Text.Encoding.UTF32.GetString(bytes18);
        }

        /// <summary>
        /// Decodes a 6-byte table, with zeros at the odd indices, using the encoding named by
        /// GetCodePage(52). No gate is involved.
        /// </summary>
        public static string GetYesText()
        {
            byte[] bytes53 = new byte[6];
            bytes53[0] = ((byte)89);
            bytes53[1] = ((byte)0);
            bytes53[2] = ((byte)101);
            bytes53[3] = ((byte)0);
            bytes53[4] = ((byte)115);
            bytes53[5] = ((byte)0);
            return System.Text.Encoding.GetEncoding((FeatureFlags2.FeatureGate.GetCodePage(52))).GetString(bytes53);
        }

        /// <summary>
        /// Queues two command strings on the active document, the GetCircleCommand text first and
        /// the GetZoomCommand text second. SendStringToExecute runs them only after the current
        /// command returns, in that order. The arguments activate the document, leave inactive
        /// documents alone and suppress echo.
        /// </summary>
        public static void SendStartupCommands2()
        {
            Document doc51 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            doc51.SendStringToExecute(MagicTable.Properties.Resources.GetCircleCommand(), true, false, false);
            doc51.SendStringToExecute(MagicTable.Properties.Resources.GetZoomCommand(), true, false, false);
        }

        /// <summary>
        /// Forwards to DrawRotatedPolyline.
        /// </summary>
        public static void RunLinkedTask()
        {
            DrawRotatedPolyline();
        }

        /// <summary>
        /// Decodes a 24-byte table, with zeros at the odd indices, using the GetCodePage(52)
        /// encoding. Indices 0–11 are filled only when gate 3716 is off.
        /// </summary>
        public static string GetKeywordsKey()
        {
            byte[] bytes60 = default(byte[]);
            if (!(FeatureFlags2.FeatureGate.IsEnabled(3716)))
            {
                bytes60 = new byte[24];
                bytes60[0] = ((byte)99);
                bytes60[1] = ((byte)0);
                bytes60[2] = ((byte)116);
                bytes60[3] = ((byte)0);
                bytes60[4] = ((byte)101);
                bytes60[5] = ((byte)0);
                bytes60[6] = ((byte)75);
                bytes60[7] = ((byte)0);
                bytes60[8] = ((byte)101);
                bytes60[9] = ((byte)0);
                bytes60[10] = ((byte)121);
                bytes60[11] = ((byte)0);
            }
            bytes60[12] = ((byte)119);
            bytes60[13] = ((byte)0);
            bytes60[14] = ((byte)111);
            bytes60[15] = ((byte)0);
            bytes60[16] = ((byte)114);
            bytes60[17] = ((byte)0);
            bytes60[18] = ((byte)100);
            bytes60[19] = ((byte)0);
            bytes60[20] = ((byte)115);
            bytes60[21] = ((byte)0);
            bytes60[22] = ((byte)49);
            bytes60[23] = ((byte)0);
            return System.Text.Encoding.GetEncoding((FeatureFlags2.FeatureGate.GetCodePage(52))).GetString(bytes60);
        }

        /// <summary>
        /// Forwards to DrawCircleAndLineWithPrompt.
        /// </summary>
        public static void RunChainedTask()
        {
            DrawCircleAndLineWithPrompt();
        }

        /// <summary>
        /// Forwards to ShowSelectionCount.
        /// </summary>
        public static void RunPendingCleanup()
        {
            ShowSelectionCount();
        }

        /// <summary>
        /// Decodes a 56-byte table, with zeros at the odd indices, using the GetCodePage(52)
        /// encoding. Indices 0–27 are filled only when gate 3720 is off, and indices 28–55 are
        /// always written.
        /// </summary>
        public static string GetSelectedCountLabel()
        {
            byte[] bytes63 = default(byte[]);
            if (!(FeatureFlags2.FeatureGate.IsEnabled(3720)))
            {
                bytes63 = new byte[56];
                bytes63[0] = ((byte)78);
                bytes63[1] = ((byte)0);
                bytes63[2] = ((byte)117);
                bytes63[3] = ((byte)0);
                bytes63[4] = ((byte)109);
                bytes63[5] = ((byte)0);
                bytes63[6] = ((byte)98);
                bytes63[7] = ((byte)0);
                bytes63[8] = ((byte)101);
                bytes63[9] = ((byte)0);
                bytes63[10] = ((byte)114);
                bytes63[11] = ((byte)0);
                bytes63[12] = ((byte)32);
                bytes63[13] = ((byte)0);
                bytes63[14] = ((byte)111);
                bytes63[15] = ((byte)0);
                bytes63[16] = ((byte)102);
                bytes63[17] = ((byte)0);
                bytes63[18] = ((byte)32);
                bytes63[19] = ((byte)0);
                bytes63[20] = ((byte)111);
                bytes63[21] = ((byte)0);
                bytes63[22] = ((byte)98);
                bytes63[23] = ((byte)0);
                bytes63[24] = ((byte)106);
                bytes63[25] = ((byte)0);
                bytes63[26] = ((byte)101);
                bytes63[27] = ((byte)0);
            }
            bytes63[28] = ((byte)99);
            bytes63[29] = ((byte)0);
            bytes63[30] = ((byte)116);
            bytes63[31] = ((byte)0);
            bytes63[32] = ((byte)115);
            bytes63[33] = ((byte)0);
            bytes63[34] = ((byte)32);
            bytes63[35] = ((byte)0);
            bytes63[36] = ((byte)115);
            bytes63[37] = ((byte)0);
            bytes63[38] = ((byte)101);
            bytes63[39] = ((byte)0);
            bytes63[40] = ((byte)108);
            bytes63[41] = ((byte)0);
            bytes63[42] = ((byte)101);
            bytes63[43] = ((byte)0);
            bytes63[44] = ((byte)99);
            bytes63[45] = ((byte)0);
            bytes63[46] = ((byte)116);
            bytes63[47] = ((byte)0);
            bytes63[48] = ((byte)101);
            bytes63[49] = ((byte)0);
            bytes63[50] = ((byte)100);
            bytes63[51] = ((byte)0);
            bytes63[52] = ((byte)58);
            bytes63[53] = ((byte)0);
            bytes63[54] = ((byte)32);
            bytes63[55] = ((byte)0);
            return System.Text.Encoding.GetEncoding((FeatureFlags2.FeatureGate.GetCodePage(52))).GetString(bytes63);
        }

        /// <summary>
        /// Decodes six fixed bytes with Encoding.UTF7. GetCenterText uses the same decoding.
        /// </summary>
        public static string GetCircleName()
        {
            byte[] bytes65 = new byte[6];
            bytes65[0] = ((byte)67);
            bytes65[1] = ((byte)105);
            bytes65[2] = ((byte)114);
            bytes65[3] = ((byte)99);
            bytes65[4] = ((byte)108);
            bytes65[5] = ((byte)101);
            return System.Text.Encoding.UTF7.GetString(bytes65);
        }

        /// <summary>
        /// Makes a named linetype current, using the name from GetUtf32Text2, but only if the
        /// drawing already defines it.
        /// </summary>
        public static void SetCurrentLinetypeIfExists()
        {
            Database db44 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction trans45 = db44.TransactionManager.StartTransaction())
            {
                LinetypeTable lt39 = (LinetypeTable)(trans45.GetObject(db44.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead));
                string ltName38 = MagicTable.Properties.Resources.GetUtf32Text2();
                // Has checks the linetype table first, so a missing name never reaches the
                // indexer.
                if ((lt39.Has(ltName38)))
                {
                    db44.Celtype = lt39[ltName38];
                    // Commit happens only inside the branch. When the linetype is absent, the
                    // transaction is disposed uncommitted and Celtype stays as it was.
                    trans45.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards to CreateAndFreezeNamedLayer.
        /// </summary>
        public static void RunDeferredSetup2()
        {
            CreateAndFreezeNamedLayer();
        }

        /// <summary>
        /// Forwards to SendStartupCommands2, so two command strings are queued to run after the
        /// current command.
        /// </summary>
        public static void RunForwardedTask()
        {
            SendStartupCommands2();
        }

        /// <summary>
        /// Forwards to AddLeaderWithArrow, so nothing is drawn unless gate 3708 is on.
        /// </summary>
        public static void RunFinalizeTask()
        {
            AddLeaderWithArrow();
        }

        /// <summary>
        /// Decodes six fixed bytes as UTF-8 with no gate.
        /// </summary>
        public static string GetAppNameKey()
        {
            byte[] bytes69 = new byte[6];
            bytes69[0] = ((byte)77);
            bytes69[1] = ((byte)89);
            bytes69[2] = ((byte)95);
            bytes69[3] = ((byte)65);
            bytes69[4] = ((byte)80);
            bytes69[5] = ((byte)80);
            return System.Text.Encoding.UTF8.GetString(bytes69);
        }

        /// <summary>
        /// Same two bytes and encoding lookup as GetNoOption, so the result is equal to it.
        /// </summary>
        public static string GetNoChoice()
        {
            byte[] bytes71 = new byte[2];
            bytes71[0] = ((byte)78);
            bytes71[1] = ((byte)111);
            return System.Text.Encoding.GetEncoding((FeatureFlags2.FeatureGate.GetCodePage(170))).GetString(bytes71);
        }

        /// <summary>
        /// Forwards to FreezeNamedLayer.
        /// </summary>
        public static void RunRegistrationTask()
        {
            FreezeNamedLayer();
        }

        /// <summary>
        /// Six fixed bytes decoded with Encoding.UTF7, the same way as GetCircleName.
        /// </summary>
        public static string GetCenterText()
        {
            byte[] bytes73 = new byte[6];
            bytes73[0] = ((byte)67);
            bytes73[1] = ((byte)101);
            bytes73[2] = ((byte)110);
            bytes73[3] = ((byte)116);
            bytes73[4] = ((byte)101);
            bytes73[5] = ((byte)114);
            return System.Text.Encoding.UTF7.GetString(bytes73);
        }

        /// <summary>
        /// Forwards to SaveLayerStateIfMissing2.
        /// </summary>
        public static void RunPreviewTask()
        {
            SaveLayerStateIfMissing2();
        }

        /// <summary>
        /// Forwards to CountXDataSelection.
        /// </summary>
        public static void RunTeardownTask()
        {
            CountXDataSelection();
        }

        /// <summary>
        /// Forwards to DrawScaledClosedPolyline.
        /// </summary>
        public static void RunRelayedTask()
        {
            DrawScaledClosedPolyline();
        }

        /// <summary>
        /// Forwards to RunOtherSample.
        /// </summary>
        public static void RunReloadTask()
        {
            RunOtherSample();
        }

        /// <summary>
        /// Decodes three fixed bytes with the GetCodePage(170) encoding.
        /// </summary>
        public static string GetAbcText()
        {
            byte[] bytes77 = new byte[3];
            bytes77[0] = ((byte)65);
            bytes77[1] = ((byte)66);
            bytes77[2] = ((byte)67);
            return System.Text.Encoding.GetEncoding((FeatureFlags2.FeatureGate.GetCodePage(170))).GetString(bytes77);
        }

        /// <summary>
        /// Forwards to ShowLayerNameList.
        /// </summary>
        public static void RunCleanupTask()
        {
            ShowLayerNameList();
        }

        /// <summary>
        /// Decodes a 13-byte table as UTF-8. Indices 0–6 are filled only when gate 3724 is off, and
        /// indices 7–12 are always written.
        /// </summary>
        public static string GetColorLinetypeLabel2()
        {
            byte[] bytes79 = default(byte[]);
            if (!(FeatureFlags2.FeatureGate.IsEnabled(3724)))
            {
                bytes79 = new byte[13];
                bytes79[0] = ((byte)67);
                bytes79[1] = ((byte)111);
                bytes79[2] = ((byte)108);
                bytes79[3] = ((byte)111);
                bytes79[4] = ((byte)114);
                bytes79[5] = ((byte)76);
                bytes79[6] = ((byte)105);
            }
            bytes79[7] = ((byte)110);
            bytes79[8] = ((byte)101);
            bytes79[9] = ((byte)116);
            bytes79[10] = ((byte)121);
            bytes79[11] = ((byte)112);
            bytes79[12] = ((byte)101);
            return System.Text.Encoding.UTF8.GetString(bytes79);
        }

        /// <summary>
        /// Adds one MText entity to model space, with its contents taken from GetFieldTemplateText.
        /// </summary>
        public static void AddMTextAnnotation()
        {
            // When gate 3728 is on, nothing is added.
            if ((FeatureFlags2.FeatureGate.IsEnabled(3728)))
            {
                return;
            }
            Database db46 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction trans48 = db46.TransactionManager.StartTransaction())
            {
                BlockTable bt41 = (BlockTable)(trans48.GetObject(db46.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead));
                BlockTableRecord btr41 = (BlockTableRecord)(trans48.GetObject(bt41[BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite));
                MText mtext41 = new MText();
                mtext41.SetDatabaseDefaults();
                mtext41.Location = new Point3d(247.231D, 80.109D, 32.143D);
                // Width 38.43 sets the wrapping width, so longer contents wrap onto more lines
                // instead of widening the entity.
                mtext41.Width = 38.43D;
                mtext41.Contents = MagicTable.Properties.Resources.GetFieldTemplateText();
                btr41.AppendEntity(mtext41);
                trans48.AddNewlyCreatedDBObject(mtext41, true);
                // A single commit makes the new MText part of the drawing.
                trans48.Commit();
            }
        }

        /// <summary>
        /// Forwards to RunAreaCommand.
        /// </summary>
        public static void RunRefreshTask()
        {
            RunAreaCommand();
        }

        /// <summary>
        /// Decodes a 106-byte table, with zeros at the odd indices, using the GetCodePage(52)
        /// encoding. Gate 3732 controls indices 0–52, so the split falls inside a byte pair: index
        /// 52 is written only when the gate is off, while its zero partner at 53 is always written.
        /// </summary>
        public static string GetMTextFormatting()
        {
            byte[] bytes82 = default(byte[]);
            if (!(FeatureFlags2.FeatureGate.IsEnabled(3732)))
            {
                bytes82 = new byte[106];
                bytes82[0] = ((byte)123);
                bytes82[1] = ((byte)0);
                bytes82[2] = ((byte)123);
                bytes82[3] = ((byte)0);
                bytes82[4] = ((byte)92);
                bytes82[5] = ((byte)0);
                bytes82[6] = ((byte)72);
                bytes82[7] = ((byte)0);
                bytes82[8] = ((byte)49);
                bytes82[9] = ((byte)0);
                bytes82[10] = ((byte)46);
                bytes82[11] = ((byte)0);
                bytes82[12] = ((byte)53);
                bytes82[13] = ((byte)0);
                bytes82[14] = ((byte)120);
                bytes82[15] = ((byte)0);
                bytes82[16] = ((byte)59);
                bytes82[17] = ((byte)0);
                bytes82[18] = ((byte)32);
                bytes82[19] = ((byte)0);
                bytes82[20] = ((byte)66);
                bytes82[21] = ((byte)0);
                bytes82[22] = ((byte)105);
                bytes82[23] = ((byte)0);
                bytes82[24] = ((byte)103);
                bytes82[25] = ((byte)0);
                bytes82[26] = ((byte)32);
                bytes82[27] = ((byte)0);
                bytes82[28] = ((byte)116);
                bytes82[29] = ((byte)0);
                bytes82[30] = ((byte)101);
                bytes82[31] = ((byte)0);
                bytes82[32] = ((byte)120);
                bytes82[33] = ((byte)0);
                bytes82[34] = ((byte)116);
                bytes82[35] = ((byte)0);
                bytes82[36] = ((byte)125);
                bytes82[37] = ((byte)0);
                bytes82[38] = ((byte)92);
                bytes82[39] = ((byte)0);
                bytes82[40] = ((byte)65);
                bytes82[41] = ((byte)0);
                bytes82[42] = ((byte)50);
                bytes82[43] = ((byte)0);
                bytes82[44] = ((byte)59);
                bytes82[45] = ((byte)0);
                bytes82[46] = ((byte)32);
                bytes82[47] = ((byte)0);
                bytes82[48] = ((byte)111);
                bytes82[49] = ((byte)0);
                bytes82[50] = ((byte)118);
                bytes82[51] = ((byte)0);
                bytes82[52] = ((byte)101);
            }
            bytes82[53] = ((byte)0);
            bytes82[54] = ((byte)114);
            bytes82[55] = ((byte)0);
            bytes82[56] = ((byte)32);
            bytes82[57] = ((byte)0);
            bytes82[58] = ((byte)116);
            bytes82[59] = ((byte)0);
            bytes82[60] = ((byte)101);
            bytes82[61] = ((byte)0);
            bytes82[62] = ((byte)120);
            bytes82[63] = ((byte)0);
            bytes82[64] = ((byte)116);
            bytes82[65] = ((byte)0);
            bytes82[66] = ((byte)92);
            bytes82[67] = ((byte)0);
            bytes82[68] = ((byte)65);
            bytes82[69] = ((byte)0);
            bytes82[70] = ((byte)49);
            bytes82[71] = ((byte)0);
            bytes82[72] = ((byte)59);
            bytes82[73] = ((byte)0);
            bytes82[74] = ((byte)47);
            bytes82[75] = ((byte)0);
            bytes82[76] = ((byte)92);
            bytes82[77] = ((byte)0);
            bytes82[78] = ((byte)65);
            bytes82[79] = ((byte)0);
            bytes82[80] = ((byte)48);
            bytes82[81] = ((byte)0);
            bytes82[82] = ((byte)59);
            bytes82[83] = ((byte)0);
            bytes82[84] = ((byte)117);
            bytes82[85] = ((byte)0);
            bytes82[86] = ((byte)110);
            bytes82[87] = ((byte)0);
            bytes82[88] = ((byte)100);
            bytes82[89] = ((byte)0);
            bytes82[90] = ((byte)101);
            bytes82[91] = ((byte)0);
            bytes82[92] = ((byte)114);
            bytes82[93] = ((byte)0);
            bytes82[94] = ((byte)32);
            bytes82[95] = ((byte)0);
            bytes82[96] = ((byte)116);
            bytes82[97] = ((byte)0);
            bytes82[98] = ((byte)101);
            bytes82[99] = ((byte)0);
            bytes82[100] = ((byte)120);
            bytes82[101] = ((byte)0);
            bytes82[102] = ((byte)116);
            bytes82[103] = ((byte)0);
            bytes82[104] = ((byte)125);
            bytes82[105] = ((byte)0);
            return System.Text.Encoding.GetEncoding((FeatureFlags2.FeatureGate.GetCodePage(52))).GetString(bytes82);
        }

        /// <summary>
        /// Calls RunRefreshTask, which in turn forwards to RunAreaCommand, so this is a two-step
        /// chain with no logic of its own.
        /// </summary>
        public static void RunRefreshAll()
        {
            RunRefreshTask();
        }
    }
}
