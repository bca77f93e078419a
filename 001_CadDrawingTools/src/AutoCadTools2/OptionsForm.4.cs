/*
 * Static helpers on the form fall into two groups. The Run*Step entry points forward to three
 * AutoCAD routines: one draws a circle and a line through three nested transactions and lets a
 * keyword prompt decide whether the innermost one commits; one explodes a six-vertex polyline into
 * model space; one prompts for a filtered selection and reports how many objects were picked. The
 * Load* methods build strings from byte arrays decoded as UTF-32, UTF-8 or UTF-7, and most of them
 * fill a fixed-length buffer only when their gate call returns false. Each AutoCAD routine works
 * on the document from MdiActiveDocument and does nothing when its gate call returns true.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using Exception = System.Exception;
using Polyline = Autodesk.AutoCAD.DatabaseServices.Polyline;

using Acad = Autodesk.AutoCAD.ApplicationServices.Application;

namespace AutoCadTools2
{
    [System.ComponentModel.LicenseProviderAttribute(typeof(Licensing.ResourceLicenseProvider))]

    public partial class OptionsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// UTF-32 here reads four bytes per character, so the 60-byte buffer decodes to 15
        /// characters. The literal prefix fills indexes 0–29 and the assignments below fill 30–59.
        /// </summary>
        public static string LoadUtf32LabelA()
        {
            byte[] bytes = default;
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(6240)) { }
            else
            {
                // The buffer is only allocated on the false branch of the gate call, and the
                // prefix is copied in from index 0.
                bytes = new byte[60];
                new byte[]
                {
                    111, 0, 0, 0,
                    112, 0, 0, 0,
                    101, 0, 0, 0,
                    110, 0, 0, 0,
                    70, 0, 0, 0,
                    105, 0, 0, 0,
                    108, 0, 0, 0,
                    101, 0
                }.CopyTo(bytes, 0);
            }
            // The prefix is 30 bytes long, which is seven full four-byte units plus two bytes.
            // These two zeros complete the eighth unit, which starts at index 28, before index 32
            // begins the ninth.
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 68;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 105;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 97;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 108;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 111;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            bytes[52] = 103;
            bytes[53] = 0;
            bytes[54] = 0;
            bytes[55] = 0;
            bytes[56] = 49;
            bytes[57] = 0;
            bytes[58] = 0;
            bytes[59] = 0;
            // Encoding.UTF32 reads little-endian four-byte units, which is why every group is
            // written low byte first followed by three zero bytes.
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Each call goes through the same drawing routine, so repeated calls add another circle
        /// and line each time.
        /// </summary>
        public static void RunDrawingSetupStep()
        {
            DrawCircleAndLineWithKeywords();
        }

        public static void RunSecondStep()
        {
            DrawCircleAndLineWithKeywords();
        }

        /// <summary>
        /// Nests three transactions. The outer one appends a circle; the middle one recolors it and
        /// appends a line; the inner one recolors it again and prompts for a keyword. The
        /// transactions must close innermost first: inner, then middle, then outer. The line and
        /// the colors only reach the drawing if every enclosing transaction commits.
        /// </summary>
        public static void DrawCircleAndLineWithKeywords()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(6244)) { }
            else
            {
                Document document = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                Database database = document.Database;
                Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = database.TransactionManager;
                // If an exception escapes before Commit, the using block disposes the outer
                // transaction uncommitted, which aborts it and discards the circle and everything
                // nested under it.
                using (Transaction outerTransaction = transactionManager.StartTransaction())
                {
                    // Prints the number of open transactions. With no transaction open before this
                    // call, that number is 1 here, then 2, then 3, then back to 2 and 1 at the
                    // later messages.
                    document.Editor.WriteMessage(FeatureFlags.FeatureGate.awcVUJRWe60(42218) + transactionManager.NumberOfActiveTransactions.ToString());
                    BlockTable blockTable = outerTransaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space is opened for write once, in the outer transaction. The line
                    // added later is appended to this same record even though the middle
                    // transaction registers it.
                    BlockTableRecord modelSpace = outerTransaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(72.87, 138.48, 224.75);
                    circle.Radius = 179.123;
                    modelSpace.AppendEntity(circle);
                    outerTransaction.AddNewlyCreatedDBObject(circle, true);
                    // Started outside the try so that the finally block below always has a
                    // transaction to dispose; the try/finally does the job of a using block.
                    Transaction middleTransaction = transactionManager.StartTransaction();
                    Line line;
                    Transaction innerTransaction;
                    PromptKeywordOptions keywordOptions;
                    PromptKeywordOptions newOptions;
                    try
                    {
                        document.Editor.WriteMessage(FeatureFlags.FeatureGate.awcVUJRWe60(42218) + transactionManager.NumberOfActiveTransactions.ToString());
                        // This color change is made while the middle transaction is the top one,
                        // so it survives only if the middle transaction commits.
                        circle.ColorIndex = 27;
                        line = new Line(new Point3d(136.44, 69.48, 97.89), new Point3d(59.161, 13.25, 40.2));
                        line.SetDatabaseDefaults();
                        line.ColorIndex = 157;
                        modelSpace.AppendEntity(line);
                        // Registering the line with the middle transaction ties its survival to
                        // the middle commit and then to the outer commit.
                        middleTransaction.AddNewlyCreatedDBObject(line, true);
                        // Opening this third transaction raises the active count to 3.
                        innerTransaction = transactionManager.StartTransaction();
                        try
                        {
                            document.Editor.WriteMessage(FeatureFlags.FeatureGate.awcVUJRWe60(42218) + transactionManager.NumberOfActiveTransactions.ToString());
                            // Recolored under the inner transaction. If the inner transaction
                            // aborts, the circle returns to color 27.
                            circle.ColorIndex = 161;
                            document.Editor.WriteMessage(FeatureFlags.FeatureGate.awcVUJRWe60(35108));
                            // Regen redraws the view so that color 161 is visible before the user
                            // answers the prompt.
                            document.Editor.Regen();
                            newOptions = new PromptKeywordOptions(FeatureFlags.FeatureGate.awcVUJRWe60(40609));
                            newOptions.Message = FeatureFlags.FeatureGate.awcVUJRWe60(42286);
                            // Two keywords and a default are registered. AllowNone lets the user
                            // press Enter instead of typing a keyword.
                            keywordOptions = newOptions;
                            keywordOptions.Keywords.Add(ch2gQA8HAFn());
                            keywordOptions.Keywords.Add(gv2g6wHQAej());
                            keywordOptions.Keywords.Default = G7HgmoDAdEx();
                            keywordOptions.AllowNone = true;
                            // An ordinal string comparison against the helper value. Only that
                            // exact StringResult aborts; any other result, whatever the prompt
                            // status, leads to Commit.
                            if (document.Editor.GetKeywords(keywordOptions).StringResult == aSCgeDe4XdX())
                            {
                                // Aborting the nested transaction rolls back only what was done
                                // under it, which is the change to color 161. The line and color
                                // 27 from the middle transaction stay.
                                innerTransaction.Abort();
                            }
                            else
                            {
                                innerTransaction.Commit();
                            }
                        }
                        finally
                        {
                            if (innerTransaction != null)
                            {
                                ((System.IDisposable)innerTransaction).Dispose();
                            }
                        }
                        // The inner transaction has now been disposed, so the count is back to 2.
                        document.Editor.WriteMessage(FeatureFlags.FeatureGate.awcVUJRWe60(42218) + transactionManager.NumberOfActiveTransactions.ToString());
                        // Committing the middle transaction hands the line and the color change up
                        // to the outer transaction. Nothing is written to the drawing until the
                        // outer transaction commits.
                        middleTransaction.Commit();
                    }
                    finally
                    {
                        if (middleTransaction != null)
                        {
                            ((System.IDisposable)middleTransaction).Dispose();
                        }
                    }
                    // Only the outer transaction is still open at this point.
                    document.Editor.WriteMessage(FeatureFlags.FeatureGate.awcVUJRWe60(42218) + transactionManager.NumberOfActiveTransactions.ToString());
                    // This is the only commit that makes the circle, the line and the surviving
                    // color permanent in the database.
                    outerTransaction.Commit();
                }
            }
        }

        public static void RunThirdStep()
        {
            CreatePolylineExplodedIntoBlock();
        }

        /// <summary>
        /// Decodes a fixed six-byte array as UTF-8 on every call, with no gate check.
        /// </summary>
        public static string LoadUtf8LabelA()
        {
            return System.Text.Encoding.UTF8.GetString(new byte[] { 230, 150, 135, 228, 187, 182 });
        }

        /// <summary>
        /// A 12-byte buffer. The prefix fills indexes 0–5, the assignments fill 6–11, and the whole
        /// buffer is decoded as UTF-8.
        /// </summary>
        public static string LoadUtf8LabelB()
        {
            byte[] bytes = default;
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(6248)) { }
            else
            {
                bytes = new byte[12];
                new byte[]
                {
                    230, 142, 146, 229, 136, 151
                }.CopyTo(bytes, 0);
            }
            bytes[6] = 230;
            bytes[7] = 150;
            bytes[8] = 185;
            bytes[9] = 229;
            bytes[10] = 188;
            bytes[11] = 143;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// 24 bytes make six UTF-32 units. The prefix holds three complete units (indexes 0–11),
        /// and the assignments supply the other three (indexes 12–23).
        /// </summary>
        public static string LoadUtf32LabelB()
        {
            byte[] bytes = default;
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(6252)) { }
            else
            {
                bytes = new byte[24];
                new byte[]
                {
                    65, 0, 0, 0,
                    78, 0, 0, 0,
                    83, 0, 0, 0
                }.CopyTo(bytes, 0);
            }
            bytes[12] = 73;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[16] = 51;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 49;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static void RunFourthStep()
        {
            CreatePolylineExplodedIntoBlock();
        }

        /// <summary>
        /// 124 bytes decode to 31 UTF-32 characters. The 62-byte prefix holds fifteen full units
        /// plus two bytes; indexes 62–63 finish the sixteenth unit, and indexes 64–123 hold the
        /// remaining fifteen.
        /// </summary>
        public static string LoadUtf32MessageText()
        {
            byte[] bytes = default;
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(6256)) { }
            else
            {
                bytes = new byte[124];
                new byte[]
                {
                    69, 0, 0, 0,
                    114, 0, 0, 0,
                    97, 0, 0, 0,
                    115, 0, 0, 0,
                    101, 0, 0, 0,
                    32, 0, 0, 0,
                    116, 0, 0, 0,
                    104, 0, 0, 0,
                    101, 0, 0, 0,
                    32, 0, 0, 0,
                    110, 0, 0, 0,
                    101, 0, 0, 0,
                    119, 0, 0, 0,
                    108, 0, 0, 0,
                    121, 0, 0, 0,
                    32, 0
                }.CopyTo(bytes, 0);
            }
            bytes[62] = 0;
            bytes[63] = 0;
            bytes[64] = 97;
            bytes[65] = 0;
            bytes[66] = 0;
            bytes[67] = 0;
            bytes[68] = 100;
            bytes[69] = 0;
            bytes[70] = 0;
            bytes[71] = 0;
            bytes[72] = 100;
            bytes[73] = 0;
            bytes[74] = 0;
            bytes[75] = 0;
            bytes[76] = 101;
            bytes[77] = 0;
            bytes[78] = 0;
            bytes[79] = 0;
            bytes[80] = 100;
            bytes[81] = 0;
            bytes[82] = 0;
            bytes[83] = 0;
            bytes[84] = 32;
            bytes[85] = 0;
            bytes[86] = 0;
            bytes[87] = 0;
            bytes[88] = 112;
            bytes[89] = 0;
            bytes[90] = 0;
            bytes[91] = 0;
            bytes[92] = 111;
            bytes[93] = 0;
            bytes[94] = 0;
            bytes[95] = 0;
            bytes[96] = 108;
            bytes[97] = 0;
            bytes[98] = 0;
            bytes[99] = 0;
            bytes[100] = 121;
            bytes[101] = 0;
            bytes[102] = 0;
            bytes[103] = 0;
            bytes[104] = 108;
            bytes[105] = 0;
            bytes[106] = 0;
            bytes[107] = 0;
            bytes[108] = 105;
            bytes[109] = 0;
            bytes[110] = 0;
            bytes[111] = 0;
            bytes[112] = 110;
            bytes[113] = 0;
            bytes[114] = 0;
            bytes[115] = 0;
            bytes[116] = 101;
            bytes[117] = 0;
            bytes[118] = 0;
            bytes[119] = 0;
            bytes[120] = 46;
            bytes[121] = 0;
            bytes[122] = 0;
            bytes[123] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static void RunFifthStep()
        {
            InvokeStyleUpdate();
        }

        /// <summary>
        /// A 31-byte buffer. The prefix covers indexes 0–15 and the assignments cover 16–30; the
        /// result is decoded with Encoding.UTF7 rather than UTF-8.
        /// </summary>
        public static string LoadUtf7MessageText()
        {
            byte[] bytes = default;
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(6260)) { }
            else
            {
                bytes = new byte[31];
                new byte[]
                {
                    69, 114, 97, 115, 101, 32, 116, 104, 101, 32, 110, 101, 119, 108, 121, 32
                }.CopyTo(bytes, 0);
            }
            bytes[16] = 97;
            bytes[17] = 100;
            bytes[18] = 100;
            bytes[19] = 101;
            bytes[20] = 100;
            bytes[21] = 32;
            bytes[22] = 112;
            bytes[23] = 111;
            bytes[24] = 108;
            bytes[25] = 121;
            bytes[26] = 108;
            bytes[27] = 105;
            bytes[28] = 110;
            bytes[29] = 101;
            bytes[30] = 46;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Decodes a fixed eight-byte array with UTF-7 on every call, with no gate check.
        /// </summary>
        public static string LoadUtf7Text()
        {
            return System.Text.Encoding.UTF7.GetString(new byte[] { 43, 85, 57, 90, 116, 105, 65, 45 });
        }

        public static void RunSixthStep()
        {
            CreatePolylineExplodedIntoBlock();
        }

        public static void RunSeventhStep()
        {
            CreatePolylineExplodedIntoBlock();
        }

        /// <summary>
        /// A 14-byte buffer. Seven prefix bytes at indexes 0–6 are followed by seven assigned bytes
        /// at 7–13, and the result is decoded as UTF-7.
        /// </summary>
        public static string LoadUtf7PromptText()
        {
            byte[] bytes = default;
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(6264)) { }
            else
            {
                bytes = new byte[14];
                new byte[]
                {
                    43, 97, 56, 43, 73, 84, 71
                }.CopyTo(bytes, 0);
            }
            bytes[7] = 86;
            bytes[8] = 119;
            bytes[9] = 100;
            bytes[10] = 117;
            bytes[11] = 52;
            bytes[12] = 45;
            bytes[13] = 58;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static void RunEighthStep()
        {
            CreatePolylineExplodedIntoBlock();
        }

        /// <summary>
        /// Builds an open six-vertex lightweight polyline in memory and explodes it. Only the
        /// resulting pieces are appended, and they go directly into model space. The polyline
        /// itself is never added to the database.
        /// </summary>
        public static void CreatePolylineExplodedIntoBlock()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(6268)) { }
            else
            {
                Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The using block disposes the polyline because the database never takes
                    // ownership of it; the exploded pieces are separate objects.
                    using (Polyline polyline = new Polyline())
                    {
                        polyline.SetDatabaseDefaults();
                        // The AddVertexAt arguments are index, point, bulge, start width and end
                        // width. Closed is never set, so the six vertices give five segments, and
                        // the bulge at vertex 5 has no segment to apply to.
                        polyline.AddVertexAt(0, new Point2d(200.198, 76.4), 77.218, 21.28, 57.127);
                        polyline.AddVertexAt(1, new Point2d(113.158, 69.4), 189.163, 196.128, 49.248);
                        polyline.AddVertexAt(2, new Point2d(133.6, 225.9), 11.146, 246.228, 155.68);
                        polyline.AddVertexAt(3, new Point2d(41.153, 40.24), 26.199, 190.112, 27.223);
                        polyline.AddVertexAt(4, new Point2d(135.235, 178.201), 143.242, 254.4, 233.144);
                        polyline.AddVertexAt(5, new Point2d(230.65, 17.34), 242.208, 130.38, 84.228);
                        // Replaces vertex 1's bulge of 189.163 with -253.117. A negative bulge
                        // turns that segment clockwise, and a bulge this large makes the arc close
                        // to a full circle.
                        polyline.SetBulgeAt(1, -253.117);
                        DBObjectCollection explodedParts = new DBObjectCollection();
                        // Explode fills the collection with new entities, one per segment. Every
                        // bulge on segments 0–4 is nonzero, so those segments come out as arcs.
                        polyline.Explode(explodedParts);
                        // The foreach casts each collected object to Entity. An exploded part that
                        // is not an Entity would throw an InvalidCastException here.
                        foreach (Entity part in explodedParts)
                        {
                            modelSpace.AppendEntity(part);
                            transaction.AddNewlyCreatedDBObject(part, true);
                        }
                    }
                    // Commits the appended pieces; an exception before this point leaves nothing
                    // in model space.
                    transaction.Commit();
                }
            }
        }

        public static void RunNinthStep()
        {
            SelectEntitiesAndReport();
        }

        /// <summary>
        /// Asks the user for a selection restricted by a four-entry filter. On OK it shows a prefix
        /// message followed by the selection count; any other status, such as a cancelled prompt,
        /// shows a different message.
        /// </summary>
        public static void SelectEntitiesAndReport()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(6272)) { }
            else
            {
                Editor editor = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;

                // The order of the entries matters. Group code -4 entries at the first and last
                // positions open and close a conditional block, and the two code 0 entries between
                // them each name an entity type.
                TypedValue[] filterValues = new TypedValue[4];

                filterValues[0] = new TypedValue(-4, PaBgm8rEjhk());

                filterValues[1] = new TypedValue(0, atDgmymUqcx());

                filterValues[2] = new TypedValue(0, QJTgjvfjRiS());

                filterValues[3] = new TypedValue(-4, xiQgFZmUteS());

                SelectionFilter filter = new SelectionFilter(filterValues);

                // GetSelection applies the filter while the user picks, so the count below
                // includes only objects that match it.
                PromptSelectionResult selectionResult = editor.GetSelection(filter);
                if (selectionResult.Status == PromptStatus.OK)
                {
                    SelectionSet selectionSet = selectionResult.Value;
                    // The count comes from SelectionSet.Count, appended to the prefix text
                    // returned by the helper.
                    Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(oCBgHjodjlB() + selectionSet.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(B7fgJmT7IXG());
                }
            }
        }

        /// <summary>
        /// Decodes a fixed ten-byte array with UTF-7 on every call.
        /// </summary>
        public static string LoadUtf7KeywordText()
        {
            return System.Text.Encoding.UTF7.GetString(new byte[] { 43, 90, 89, 100, 79, 57, 108, 107, 53, 45 });
        }

        public static void RunTenthStep()
        {
            SelectEntitiesAndReport();
        }

        /// <summary>
        /// Together with the next line, supplies the two keywords registered on the prompt.
        /// </summary>
        private static string ch2gQA8HAFn() { return FeatureFlags.FeatureGate.awcVUJRWe60(99140); }
        private static string gv2g6wHQAej() { return FeatureFlags.FeatureGate.awcVUJRWe60(99144); }
        /// <summary>
        /// Supplies the default keyword used by the prompt.
        /// </summary>
        private static string G7HgmoDAdEx() { return FeatureFlags.FeatureGate.awcVUJRWe60(99148); }
        /// <summary>
        /// The prompt's StringResult is compared against this value to decide whether the inner
        /// transaction aborts.
        /// </summary>
        private static string aSCgeDe4XdX() { return FeatureFlags.FeatureGate.awcVUJRWe60(99152); }
        private static string PaBgm8rEjhk() { return System.Text.Encoding.UTF8.GetString(new byte[] { 60, 111, 114 }); }
        /// <summary>
        /// Decodes four bytes with the code page returned by GetCodePage(0), so the result depends
        /// on that code page rather than on a fixed encoding.
        /// </summary>
        private static string atDgmymUqcx() { return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(new byte[] { 84, 69, 88, 84 }); }
        private static string QJTgjvfjRiS() { return GetMTextEntityName(); }
        private static string xiQgFZmUteS() { return System.Text.Encoding.UTF8.GetString(new byte[] { 111, 114, 62 }); }
        /// <summary>
        /// Prefix text for the alert that shows the selection count.
        /// </summary>
        private static string oCBgHjodjlB() { return FeatureFlags.FeatureGate.awcVUJRWe60(99172); }
        /// <summary>
        /// Text for the alert shown when the selection prompt does not return OK.
        /// </summary>
        private static string B7fgJmT7IXG() { return FeatureFlags.FeatureGate.awcVUJRWe60(99176); }
    }
}
