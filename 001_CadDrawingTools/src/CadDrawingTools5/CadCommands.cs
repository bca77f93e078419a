/*
 * Adds entities to the active drawing's model space and reports selection counts inside AutoCAD.
 * It draws a spline, several mirrored single-line texts and a column of three texts with different
 * horizontal alignments plus point markers, and it makes sure a locked layer exists. Each drawing
 * method opens its own transaction on the active document's database, opens the block table for
 * read and model space for write, appends its new entities and commits; the methods share no state
 * beyond the current document. Most entry points run or skip according to
 * FeatureFlags.FeatureGate.TyKVU0Dokl2 called with a per-method id. Their strings come from
 * helpers that decode byte buffers with UTF-8, UTF-32, UTF-7 or an encoding named by awcVUJRWe60,
 * and the RunPhase methods are thin wrappers that forward to these operations.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Colors;

namespace CadDrawingTools5
{
    public partial class CadCommands
    {
        /// <summary>
        /// Runs only when the gate call with id 17648 returns true, the reverse of most drawing
        /// methods here, which run when their gate returns false. Builds a spline through three fit
        /// points with fixed end tangents, moves its first control point, and adds it to model
        /// space in one committed transaction.
        /// </summary>
        public static void DrawSpline()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(17648))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db;
                // The database is read from the active document at call time, so the spline goes
                // into whichever drawing is current.
                db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                // Commit at the end is what keeps the spline; if an exception leaves the using
                // block first, disposing the transaction aborts it and model space is left
                // unchanged.
                using (
                Autodesk.AutoCAD.DatabaseServices.Transaction Tr
                = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable BT =
                    Tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    // Model space is opened ForWrite because AppendEntity modifies it; the block
                    // table is only read to look up the ModelSpace id.
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord BTrec =
                    Tr.GetObject(BT[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.Geometry.Point3dCollection Poly =
                    new Autodesk.AutoCAD.Geometry.Point3dCollection();
                    Poly.Add(new Autodesk.AutoCAD.Geometry.Point3d(41.171, 24.79, 205.64));
                    Poly.Add(new Autodesk.AutoCAD.Geometry.Point3d(253.6, 191.193, 128.6));
                    Poly.Add(new Autodesk.AutoCAD.Geometry.Point3d(103.17, 48.226, 176.253));
                    Autodesk.AutoCAD.Geometry.Vector3d Fdir =
                    new Autodesk.AutoCAD.Geometry.Vector3d(50.36, 246.118, 194.227);
                    Autodesk.AutoCAD.Geometry.Vector3d Sdir =
                    new Autodesk.AutoCAD.Geometry.Vector3d(74.138, 48.216, 254.83);
                    // The two vectors are the start and end tangents, 4 is the order and 155.38
                    // is the fit tolerance.
                    Autodesk.AutoCAD.DatabaseServices.Spline Sp =
                    new Autodesk.AutoCAD.DatabaseServices.Spline(Poly, Fdir, Sdir, 4, 155.38);
                    // SetDatabaseDefaults gives the spline the database's current layer, color,
                    // linetype and similar settings before it is added.
                    Sp.SetDatabaseDefaults();
                    // Replaces control point 0, which the constructor derived from the fit points,
                    // with (90.23, 78.48, 43.13), reshaping the curve near its start after
                    // construction.
                    Sp.SetControlPointAt(0, new Autodesk.AutoCAD.Geometry.Point3d(90.23, 78.48, 43.13));
                    // AppendEntity must come before AddNewlyCreatedDBObject: the entity needs its
                    // place in the database before the transaction can take charge of it and close
                    // it on commit.
                    BTrec.AppendEntity(Sp);
                    Tr.AddNewlyCreatedDBObject(Sp, true);
                    Tr.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to DrawSpline with no logic of its own; RunPhaseTen, Eighteen, TwentySeven and
        /// ThirtyFive make the same call.
        /// </summary>
        public static void RunPhaseOne()
        {
            DrawSpline();
        }
        public static void RunPhaseTwo()
        {
            DrawGreetingText();
        }
        public static void RunPhaseThree()
        {
            DrawLabelText();
        }
        public static void RunPhaseFour()
        {
            SelectCrossingWindow();
        }
        public static void RunPhaseFive()
        {
            DrawLabelColumn();
        }
        public static void RunPhaseSix()
        {
            CountSelectedObjects();
        }
        /// <summary>
        /// Reaches DrawLabelText only indirectly, through RunPhaseThirtyNine, and RunPhaseTwentySix
        /// in turn calls this method, so retargeting either one changes three phases.
        /// </summary>
        public static void RunPhaseSeven()
        {
            RunPhaseThirtyNine();
        }
        public static void RunPhaseEight()
        {
            DrawNoteText();
        }
        public static void RunPhaseNine()
        {
            EnsureLockedLayer();
        }
        public static void RunPhaseTen()
        {
            DrawSpline();
        }
        /// <summary>
        /// Decodes a fixed ten-byte buffer with whatever encoding awcVUJRWe60(84) names, so the
        /// resulting text depends on that lookup; GetEncodedViewName uses the same encoding with
        /// another buffer.
        /// </summary>
        public static string GetEncodedLabel()
        {
            byte[] bytes = {82,0,105,0,103,0,104,0,116,0};
            return System.Text.Encoding.GetEncoding(
            FeatureFlags.FeatureGate.awcVUJRWe60(84)
            ).GetString(bytes);
        }
        public static void RunPhaseEleven()
        {
            DrawGreetingText();
        }
        public static void RunPhaseTwelve()
        {
            DrawLabelText();
        }
        public static void RunPhaseThirteen()
        {
            SelectCrossingWindow();
        }
        public static void RunPhaseFourteen()
        {
            DrawLabelColumn();
        }
        /// <summary>
        /// Assembles a 20-byte buffer, five UTF-32 units of four bytes each, from two 10-byte
        /// chunks. The split at offset 10 falls inside the third unit, so only the joined buffer
        /// decodes to whole characters. The first chunk is written when gate 17652 returns false.
        /// </summary>
        public static string GetUtf32ViewName()
        {
            byte[] bytes = null;
            if (!(FeatureFlags.FeatureGate.TyKVU0Dokl2(17652)))
            {
                bytes = new byte[20];
                new byte[] {86,0,0,0,105,0,0,0,101,0}.CopyTo(bytes, 0);
            }
            new byte[] {0,0,119,0,0,0,49,0,0,0}.CopyTo(bytes, 10);
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static void RunPhaseFifteen()
        {
            CountSelectedObjects();
        }
        public static void RunPhaseSixteen()
        {
            DrawNoteText();
        }
        public static void RunPhaseSeventeen()
        {
            EnsureLockedLayer();
        }
        public static void RunPhaseEighteen()
        {
            DrawSpline();
        }
        /// <summary>
        /// When gate 17656 returns false, adds one single-line text at a fixed position with height
        /// 11.226 and content from GetUtf32Text, in its own committed model-space transaction.
        /// </summary>
        public static void DrawGreetingText()
        {
            if (!(FeatureFlags.FeatureGate.TyKVU0Dokl2(17656)))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db;
                db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (
                Autodesk.AutoCAD.DatabaseServices.Transaction Tr
                = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable BT =
                    Tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord BTrec =
                    Tr.GetObject(BT[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.DBText Tx =
                    new Autodesk.AutoCAD.DatabaseServices.DBText();
                    Tx.SetDatabaseDefaults();
                    Tx.Position = new Autodesk.AutoCAD.Geometry.Point3d(157.21, 167.64, 61.87);
                    Tx.Height = 11.226;
                    Tx.TextString = GetUtf32Text();
                    // IsMirroredInX flips the text left to right, so it reads backwards in the
                    // drawing; the other single-text methods set it the same way.
                    Tx.IsMirroredInX = true;
                    BTrec.AppendEntity(Tx);
                    Tr.AddNewlyCreatedDBObject(Tx, true);
                    Tr.Commit();
                }
            }
        }
        public static void RunPhaseNineteen()
        {
            DrawGreetingText();
        }
        public static void RunPhaseTwenty()
        {
            DrawLabelText();
        }
        public static void RunPhaseTwentyOne()
        {
            SelectCrossingWindow();
        }
        public static void RunPhaseTwentyTwo()
        {
            DrawLabelColumn();
        }
        public static void RunPhaseTwentyThree()
        {
            CountSelectedObjects();
        }
        /// <summary>
        /// The using declaration disposes the form when the method returns, which happens only
        /// after the dialog closes, since ShowModalDialog blocks until then.
        /// </summary>
        public static void ShowSettingsDialog()
        {
            using CadDrawingTools2.CadToolsForm settingsForm = new CadDrawingTools2.CadToolsForm();
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(settingsForm);
        }
        public static void RunPhaseTwentyFour()
        {
            DrawNoteText();
        }
        public static void RunPhaseTwentyFive()
        {
            EnsureLockedLayer();
        }
        public static void RunPhaseTwentySix()
        {
            RunPhaseSeven();
        }
        /// <summary>
        /// Joins two 14-byte chunks into a 28-byte UTF-8 buffer, the first written at offset 0 and
        /// the second at 14; SelectCrossingWindow puts this text in front of its selection count.
        /// </summary>
        public static string GetUtf8Prefix()
        {
            byte[] bytes = null;
            if (!(FeatureFlags.FeatureGate.TyKVU0Dokl2(17660)))
            {
                bytes = new byte[28];
                new byte[] {78,117,109,98,101,114,32,111,102,32,111,98,106,101}.CopyTo(bytes, 0);
            }
            new byte[] {99,116,115,32,115,101,108,101,99,116,101,100,58,32}.CopyTo(bytes, 14);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void RunPhaseTwentySeven()
        {
            DrawSpline();
        }
        public static void RunPhaseTwentyEight()
        {
            DrawGreetingText();
        }
        /// <summary>
        /// Same two-chunk scheme in UTF-32: 112 bytes hold 28 four-byte units, written as two
        /// 56-byte halves at offsets 0 and 56. CountSelectedObjects shows the result ahead of its
        /// id count.
        /// </summary>
        public static string GetUtf32Prefix()
        {
            byte[] bytes = null;
            if (!(FeatureFlags.FeatureGate.TyKVU0Dokl2(17664)))
            {
                bytes = new byte[112];
                new byte[] {78,0,0,0,117,0,0,0,109,0,0,0,98,0,0,0,101,0,0,0,114,0,
                0,0,32,0,0,0,111,0,0,0,102,0,0,0,32,0,0,0,111,0,0,0,98,0,0,0,106,0,0,0,101,0,
                0,0}.CopyTo(bytes, 0);
            }
            new byte[] {99,0,0,0,116,0,0,0,115,0,0,0,32,0,0,0,115,0,0,0,101,0,0,0,108,0,
            0,0,101,0,0,0,99,0,0,0,116,0,0,0,101,0,0,0,100,0,0,0,58,0,0,0,32,0,
            0,0}.CopyTo(bytes, 56);
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Builds 52 bytes, 13 UTF-32 units, from two 26-byte chunks; 26 is not a multiple of four,
        /// so the boundary splits a character and only the joined buffer is valid.
        /// </summary>
        public static string GetUtf32Title()
        {
            byte[] bytes = null;
            if (!(FeatureFlags.FeatureGate.TyKVU0Dokl2(17668)))
            {
                bytes = new byte[52];
                new byte[] {69,0,0,0,120,0,0,0,116,0,0,0,101,0,0,0,114,0,0,0,105,0,0,0,111,0}.CopyTo(bytes, 0);
            }
            new byte[] {0,0,114,0,0,0,32,0,0,0,87,0,0,0,97,0,0,0,108,0,0,0,108,0,0,0}.CopyTo(bytes, 26);
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Decodes ten bytes with the encoding awcVUJRWe60(84) returns, the same lookup
        /// GetEncodedLabel uses.
        /// </summary>
        public static string GetEncodedViewName()
        {
            byte[] bytes = {86,0,105,0,101,0,119,0,49,0};
            return System.Text.Encoding.GetEncoding(
            FeatureFlags.FeatureGate.awcVUJRWe60(84)
            ).GetString(bytes);
        }
        public static void RunPhaseTwentyNine()
        {
            DrawLabelText();
        }
        public static void RunPhaseThirty()
        {
            SelectCrossingWindow();
        }
        public static void RunPhaseThirtyOne()
        {
            DrawLabelColumn();
        }
        /// <summary>
        /// A 52-byte UTF-32 buffer from two 26-byte halves, the first written when gate 17672
        /// returns false; DrawGreetingText uses the result.
        /// </summary>
        public static string GetUtf32Text()
        {
            byte[] bytes = null;
            if (!(FeatureFlags.FeatureGate.TyKVU0Dokl2(17672)))
            {
                bytes = new byte[52];
                new byte[] {72,0,0,0,101,0,0,0,108,0,0,0,108,0,0,0,111,0,0,0,44,0,0,0,32,0}.CopyTo(bytes, 0);
            }
            new byte[] {0,0,87,0,0,0,111,0,0,0,114,0,0,0,108,0,0,0,100,0,0,0,46,0,0,0}.CopyTo(bytes, 26);
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static void RunPhaseThirtyTwo()
        {
            CountSelectedObjects();
        }
        /// <summary>
        /// Same transaction pattern as DrawGreetingText, with gate 17676, a different fixed
        /// position, a larger height of 65.224, and text from GetUtf32LongText.
        /// </summary>
        public static void DrawLabelText()
        {
            if (!(FeatureFlags.FeatureGate.TyKVU0Dokl2(17676)))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db;
                db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (
                Autodesk.AutoCAD.DatabaseServices.Transaction Tr
                = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable BT =
                    Tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord BTrec =
                    Tr.GetObject(BT[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.DBText Tx =
                    new Autodesk.AutoCAD.DatabaseServices.DBText();
                    Tx.SetDatabaseDefaults();
                    Tx.Position = new Autodesk.AutoCAD.Geometry.Point3d(40.12, 235.166, 215.108);
                    Tx.Height = 65.224;
                    Tx.TextString = GetUtf32LongText();
                    Tx.IsMirroredInX = true;
                    BTrec.AppendEntity(Tx);
                    Tr.AddNewlyCreatedDBObject(Tx, true);
                    Tr.Commit();
                }
            }
        }
        /// <summary>
        /// Decodes five bytes as UTF-7; DrawLabelColumn uses the result as its second,
        /// center-aligned label.
        /// </summary>
        public static string GetUtf7Label()
        {
            byte[] bytes = {82,105,103,104,116};
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Decodes four bytes with the encoding named by awcVUJRWe60(0); DrawLabelColumn uses the
        /// result as its third, right-aligned label.
        /// </summary>
        public static string GetCodePageWord()
        {
            byte[] bytes = {68,111,111,114};
            return System.Text.Encoding.GetEncoding(
            FeatureFlags.FeatureGate.awcVUJRWe60(0)
            ).GetString(bytes);
        }
        public static void RunPhaseThirtyThree()
        {
            DrawNoteText();
        }
        public static void RunPhaseThirtyFour()
        {
            EnsureLockedLayer();
        }
        /// <summary>
        /// A 13-byte UTF-8 buffer, filled exactly by a 7-byte chunk at offset 0 and a 6-byte chunk
        /// at offset 7; DrawNoteText uses it.
        /// </summary>
        public static string GetUtf8Text()
        {
            byte[] bytes = null;
            if (!(FeatureFlags.FeatureGate.TyKVU0Dokl2(17680)))
            {
                bytes = new byte[13];
                new byte[] {72,101,108,108,111,44,32}.CopyTo(bytes, 0);
            }
            new byte[] {87,111,114,108,100,46}.CopyTo(bytes, 7);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void RunPhaseThirtyFive()
        {
            DrawSpline();
        }
        public static void RunPhaseThirtySix()
        {
            DrawGreetingText();
        }
        /// <summary>
        /// Byte for byte the same buffer and the same 26-byte split as GetUtf32Text, so
        /// DrawLabelText and DrawGreetingText write identical strings; only the gate id, 17684,
        /// differs.
        /// </summary>
        public static string GetUtf32LongText()
        {
            byte[] bytes = null;
            if (!(FeatureFlags.FeatureGate.TyKVU0Dokl2(17684)))
            {
                bytes = new byte[52];
                new byte[] {72,0,0,0,101,0,0,0,108,0,0,0,108,0,0,0,111,0,0,0,44,0,0,0,32,0}.CopyTo(bytes, 0);
            }
            new byte[] {0,0,87,0,0,0,111,0,0,0,114,0,0,0,108,0,0,0,100,0,
            0,0,46,0,0,0}.CopyTo(bytes, 26);
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Not gated. Selects the entities that lie in or cross the box between two fixed corner
        /// points, with no user prompt, and reports the outcome in an alert.
        /// </summary>
        public static void SelectCrossingWindow()
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc;
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult result;
            doc = Autodesk.AutoCAD.ApplicationServices.Application.
            DocumentManager.MdiActiveDocument;
            result = doc.Editor.SelectCrossingWindow(new Autodesk.AutoCAD.Geometry.Point3d(
            228.132, 66.123, 37.249),
            new Autodesk.AutoCAD.Geometry.Point3d(26.95,169.24,33.13));
            // Any status other than OK, such as an empty pick, goes to the else branch, which
            // shows the text from awcVUJRWe60(64030) instead of a count.
            if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet selection;
                selection = result.Value;
                // The alert text is the GetUtf8Prefix string followed directly by the count, for
                // example the prefix then "4" for four entities.
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetUtf8Prefix() +
                selection.Count.ToString());
            }
            else
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags.FeatureGate.awcVUJRWe60(64030));

        }
        /// <summary>
        /// Forwards to DrawLabelText; RunPhaseSeven, and through it RunPhaseTwentySix, also end up
        /// here.
        /// </summary>
        public static void RunPhaseThirtyNine()
        {
            DrawLabelText();
        }
        /// <summary>
        /// Decodes four bytes as UTF-7; DrawLabelColumn uses the result as its first, left-aligned
        /// label.
        /// </summary>
        public static string GetUtf7Caption()
        {
            byte[] bytes = {76,101,102,116};
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static void RunPhaseThirtySeven()
        {
            SelectCrossingWindow();
        }
        public static void RunPhaseThirtyEight()
        {
            DrawLabelColumn();
        }
        /// <summary>
        /// When gate 17688 returns false, draws three texts stacked 20.77 units apart in Y, left,
        /// center and right aligned in turn, each with a point marker. It then sets one system
        /// variable and commits everything in a single transaction.
        /// </summary>
        public static void DrawLabelColumn()
        {
            if (!(FeatureFlags.FeatureGate.TyKVU0Dokl2(17688)))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db;
                db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (
                Autodesk.AutoCAD.DatabaseServices.Transaction Tr
                = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable BT =
                    Tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord BTrec =
                    Tr.GetObject(BT[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    // The arrays line up by index: labels[i] is drawn with horizontal mode
                    // modes[i], so both must keep the same length or the modes lookup fails.
                    string[] labels =
                    {GetUtf7Caption(),GetUtf7Label(),
                    GetCodePageWord()};
                    // Cast to TextHorizontalMode, 0, 1 and 2 give left, center and right
                    // alignment.
                    int[] modes =
                    {0,1,2};
                    Autodesk.AutoCAD.Geometry.Point3d position =
                    new Autodesk.AutoCAD.Geometry.Point3d(89.113,244.12,250.37);
                    Autodesk.AutoCAD.Geometry.Point3d alignment =
                    new Autodesk.AutoCAD.Geometry.Point3d(254.76,107.172,122.209);
                    int modeIndex = 0;
                    foreach(
                    string label in
                    labels)
                    {
                        Autodesk.AutoCAD.DatabaseServices.DBText text =
                        new Autodesk.AutoCAD.DatabaseServices.DBText();
                        text.SetDatabaseDefaults();
                        text.Position = position;
                        text.Height = 67.161;
                        text.TextString = label;
                        text.HorizontalMode =
                        (Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode)
                        modes[modeIndex];
                        // Center and right texts are placed by AlignmentPoint rather than
                        // Position, so it is set only for modes 1 and 2; in the first,
                        // left-aligned row the initial alignment value is used only by the marker.
                        if((int)text.HorizontalMode>0)
                            text.AlignmentPoint = alignment;
                        BTrec.AppendEntity(text);
                        Tr.AddNewlyCreatedDBObject(text, true);
                        // A point marker with color index 197 at the alignment point shows where
                        // each row is anchored; in the first row it sits at (254.76, 107.172,
                        // 122.209), away from the text.
                        Autodesk.AutoCAD.DatabaseServices.DBPoint marker =
                        new Autodesk.AutoCAD.DatabaseServices.DBPoint(alignment);
                        marker.SetDatabaseDefaults();
                        marker.ColorIndex = 197;
                        BTrec.AppendEntity(marker);
                        Tr.AddNewlyCreatedDBObject(marker, true);
                        // Moves the next row up 20.77 in Y and fixes Z at 163.192: the second text
                        // gets (89.113, 264.89, 163.192) and the third (89.113, 285.66, 163.192).
                        position =
                        new Autodesk.AutoCAD.Geometry.Point3d(
                        position.X,
                        position.Y+20.77,163.192);
                        // From the second row on, the alignment point equals that row's position,
                        // so the center and right texts are anchored there and the marker sits on
                        // it.
                        alignment=position;
                        modeIndex+=1;
                    }
                    // Sets the system variable whose name O8dYu7Pbaxl returns to 67; this happens
                    // before Commit, while the new entities are still pending.
                    Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable(
                    O8dYu7Pbaxl(),67);
                    Tr.Commit();
                }
            }
        }
        /// <summary>
        /// Returns the system variable name that DrawLabelColumn sets, as supplied by
        /// CadSamples.DrawingSamples.GetSystemVariableName.
        /// </summary>
        private static string O8dYu7Pbaxl()
        {
            return CadSamples.DrawingSamples.GetSystemVariableName();
        }
        public static void RunPhaseForty()
        {
            CountSelectedObjects();
        }
        /// <summary>
        /// When gate 17692 returns false, prompts for two selections in a row and shows the
        /// combined number of ids. If the first pick fails, only the second counts; if the second
        /// fails, the first pick's count is shown. Example: 3 objects, then 2 with one repeated,
        /// reports 5.
        /// </summary>
        public static void CountSelectedObjects()
        {
            if (!(FeatureFlags.FeatureGate.TyKVU0Dokl2(17692)))
            {
                Autodesk.AutoCAD.EditorInput.Editor myEd;
                myEd = Autodesk.AutoCAD.ApplicationServices.Application.
                DocumentManager.MdiActiveDocument.Editor;
                Autodesk.AutoCAD.EditorInput.PromptSelectionResult PrS;
                // The first pick is kept only on OK; otherwise ObID stays as the empty collection
                // created just below.
                PrS = myEd.GetSelection();
                Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ObID =
                new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();

                if (PrS.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                    ObID = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection(
                    PrS.Value.GetObjectIds());

                // The second prompt reuses PrS, so the first result is no longer reachable except
                // through ObID.
                PrS = myEd.GetSelection();

                if (PrS.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    Autodesk.AutoCAD.EditorInput.SelectionSet SS1 = PrS.Value;

                    // With no ids from the first pick, the second pick replaces them; otherwise
                    // its ids are appended, duplicates included.
                    if (ObID.Count==0)
                        ObID = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection(
                        SS1.GetObjectIds());

                    else
                        foreach (
                        Autodesk.AutoCAD.DatabaseServices.ObjectId objID in
                        SS1.GetObjectIds())
                            ObID.Add(objID);

                }
                // The alert shows the GetUtf32Prefix text followed by the id count, which is 0
                // when both prompts fail.
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(
                GetUtf32Prefix()+ObID.Count.ToString());
            }
        }
        /// <summary>
        /// When gate 17696 returns false, adds one mirrored single-line text with height 10.69 and
        /// content from GetUtf8Text, in its own committed model-space transaction.
        /// </summary>
        public static void DrawNoteText()
        {
            if (!(FeatureFlags.FeatureGate.TyKVU0Dokl2(17696)))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db;
                db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (
                Autodesk.AutoCAD.DatabaseServices.Transaction Tr
                = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable BT =
                    Tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord BTrec =
                    Tr.GetObject(BT[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.DBText Tx =
                    new Autodesk.AutoCAD.DatabaseServices.DBText();
                    Tx.SetDatabaseDefaults();
                    Tx.Position = new Autodesk.AutoCAD.Geometry.Point3d(
                    226.128, 157.222, 97.179);
                    Tx.Height = 10.69;
                    Tx.TextString = GetUtf8Text();
                    Tx.IsMirroredInX = true;
                    BTrec.AppendEntity(Tx);
                    Tr.AddNewlyCreatedDBObject(Tx, true);
                    Tr.Commit();
                }
            }
        }
        /// <summary>
        /// Runs only when gate 17700 returns true. Makes sure a layer with the name from
        /// awcVUJRWe60(64032) exists and is locked, creating it when absent, all in one committed
        /// transaction.
        /// </summary>
        public static void EnsureLockedLayer()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(17700))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db;
                db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (
                Autodesk.AutoCAD.DatabaseServices.Transaction Tr
                = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable LT;
                    LT = Tr.GetObject(db.LayerTableId,
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)
                    as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    string SL = FeatureFlags.FeatureGate.awcVUJRWe60(64032);

                    Autodesk.AutoCAD.DatabaseServices.LayerTableRecord
                    LYR;
                    // The Has check keeps Add from being called with a name that is already in the
                    // layer table.
                    if (!LT.Has(SL))
                    {
                        LYR = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                        LYR.Name = SL;
                        // UpgradeOpen switches the table from read to write access only on the
                        // branch that adds a layer, because Add needs write access.
                        LT.UpgradeOpen();
                        LT.Add(LYR);
                        Tr.AddNewlyCreatedDBObject(LYR, true);
                    }
                    else
                    {
                        // An existing layer is opened ForWrite because setting IsLocked changes
                        // it.
                        LYR = Tr.GetObject(LT[SL],
                        Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite)
                        as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                    }

                    // Runs on both branches, so a layer that already existed unlocked is locked as
                    // well; a layer that is already locked stays locked.
                    LYR.IsLocked = true;
                    Tr.Commit();
                }
            }
        }
    }
}
