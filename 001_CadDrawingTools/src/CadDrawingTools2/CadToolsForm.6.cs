/*
 * Creates AutoCAD entities in the active document and reports on it: a fixed line, a line in a
 * space the user picks by keyword, a closed scaled polyline, and a circle and a line built under
 * three nested transactions, plus a two-prompt selection count and a layer-state delete. Each
 * drawing method follows the same sequence: take the active Database, start a Transaction, open
 * the BlockTable for read and one BlockTableRecord for write, append the entity, register it with
 * AddNewlyCreatedDBObject, then Commit. Numbered FeatureGate flags decide whether a method runs at
 * all or whether a byte array is filled, and FeatureGate.GetText supplies keywords, messages and
 * encoding names. The Run* methods each forward to one worker, and the Get* helpers turn fixed
 * byte arrays into strings with a chosen Encoding.
 */
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using FeatureFlags;

namespace CadDrawingTools2
{
    public partial class CadToolsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws a line from (4,4,0) to (7,7,0) in model space, regenerates the view and shows an
        /// alert, all before the transaction commits.
        /// </summary>
        public static void AddLineAndAlert()
        {
            // Gate 15068 works in the skip-when-on sense: with the flag enabled nothing is drawn
            // and no alert appears.
            if (FeatureGate.IsEnabled(15068))
            {
                return;
            }

            // MdiActiveDocument is the document with focus, so the line goes into whichever
            // drawing is active when the method runs.
            Document doc =
             Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // The BlockTable is only read here, to look up the model space record's id by its
                // well-known name.
                BlockTable bt = tr.GetObject(
                   db.BlockTableId,
                   OpenMode.ForRead
                ) as BlockTable;
                BlockTableRecord btr =
                    tr.GetObject(
                      bt[BlockTableRecord.ModelSpace],
                      OpenMode.ForWrite
                   )
                      as BlockTableRecord;
                // Create our line
                Line acLine =
                   new Line(
                      new Point3d(4, 4, 0),
                      new Point3d(7, 7, 0)
                   );
                // Set its default properties based on the Layer
                // it will reside in
                acLine.SetDatabaseDefaults();
                // Append the line to the drawing
                btr.AppendEntity(acLine);
                // Registering the new line with the transaction lets Commit keep it and an abort
                // discard it; AppendEntity alone only places it in the record.
                tr.AddNewlyCreatedDBObject(acLine, true);
                // Regen runs while the transaction is still open, so the redraw happens before
                // Commit, and the alert below also waits for the user before Commit is reached.
                doc.Editor.Regen();

                // The alert text comes from FeatureGate.GetText(64008).
                Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetText(64008));
                tr.Commit();

            }

        }

        /// <summary>
        /// Forwards to AddLineAndAlert; the feature gate check lives in the worker, not here.
        /// </summary>
        public static void RunLineCommandSimple()
        {
             AddLineAndAlert();
        }

        /// <summary>
        /// Forwards to AddLineToChosenSpace.
        /// </summary>
        public static void RunLineKeywordCommand()
        {
            AddLineToChosenSpace();
        }

        /// <summary>
        /// Asks the user for one of three keywords and draws a fixed 3D line into model space,
        /// paper space or the current space accordingly; a cancelled prompt leaves the drawing
        /// unchanged.
        /// </summary>
        public static void AddLineToChosenSpace()
        {
            // Same skip-when-on sense as AddLineAndAlert: flag 15072 enabled means no prompt and
            // no line.
            if (FeatureGate.IsEnabled(15072))
            {
                return;
            }
            Document doc =
            Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(
                    db.BlockTableId,
                    OpenMode.ForRead
                ) as BlockTable;
                // Keyword texts come from three helper methods that are called again below for the
                // comparison, so they must return the same string each time for the branches to
                // match.
                PromptKeywordOptions pko =
                    new PromptKeywordOptions("");
                pko.Message = "Избери къде да изтегли блок реферанса.";
                pko.Keywords.Add(GetModelKeywordText());
                pko.Keywords.Add(GetPaperSpaceKeyword());
                pko.Keywords.Add(GetSecondaryKeywordText());
                // AllowNone false means a bare Enter is not accepted as an answer, and
                // AppendKeywordsToMessage shows the keyword list after the message.
                pko.AllowNone = false;
                pko.AppendKeywordsToMessage = true;
                PromptResult pr =
                    doc.Editor.GetKeywords(pko);
                // On cancel or any other non-OK status the method returns inside the using block;
                // the transaction is disposed without Commit, which AutoCAD treats as an abort, so
                // nothing is written.
                if (pr.Status != PromptStatus.OK)
                {
                    return;
                }
                BlockTableRecord btr;
                // StringResult holds the chosen keyword; it is compared by exact string equality,
                // first against the model space keyword, then the paper space one.
                if (pr.StringResult == GetModelKeywordText())
                {
                    btr =
                        tr.GetObject(
                          bt[BlockTableRecord.ModelSpace],
                          OpenMode.ForWrite
                       )
                          as BlockTableRecord;
                }
                else if (pr.StringResult == GetPaperSpaceKeyword())
                {
                    btr =
                        tr.GetObject(
                           bt[BlockTableRecord.PaperSpace],
                           OpenMode.ForWrite
                        )
                           as BlockTableRecord;
                }
                else // трябва да е текущият
                {
                    // Reached for the third keyword; CurrentSpaceId is the record of the space
                    // active in the editor, which may itself be model space or a layout's paper
                    // space.
                    btr =
                        tr.GetObject(
                            db.CurrentSpaceId,
                            OpenMode.ForWrite
                         )
                            as BlockTableRecord;
                }

                // Create our line
                Line acLine =
                   new Line(
                      new Point3d(66.138, 74.71, 186.136),
                      new Point3d(178.57, 179.5, 244.189)
                   );

                // Set its default properties based on the Layer
                // it will reside in
                acLine.SetDatabaseDefaults();
                // Append the line to the drawing
                btr.AppendEntity(acLine);
                // Unlike AddLineAndAlert, no Regen is requested before Commit.
                tr.AddNewlyCreatedDBObject(acLine, true);
                tr.Commit();

            }

        }
        /// <summary>
        /// Decodes a fixed three-byte array with the encoding whose name FeatureGate.GetText(0)
        /// returns, so the result depends on that name.
        /// </summary>
        public static string GetThreeByteLabel()
        {
            byte[] bytes = { 89, 101, 115 };
            return Encoding.GetEncoding(FeatureGate.GetText(0)).GetString(bytes);
        }

        /// <summary>
        /// Fills the byte array only while flag 15076 is off; when the flag is on, bytes stays null
        /// and is handed to GetString as is.
        /// </summary>
        public static string GetUtf8MessageOne()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(15076))
            {
                bytes = new byte[] { 84, 104, 105, 115, 32, 105, 115, 32, 97, 32, 116, 101, 120, 116, 32, 115, 116, 114, 105, 110, 103, 32, 102, 111, 114, 32, 116, 104, 101, 32, 77, 84, 101, 120, 116, 32, 111, 98, 106, 101, 99, 116, 46 };
            }
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Decodes the same three bytes as GetThreeByteLabel, but with Encoding.UTF7 instead of the
        /// GetText(0) encoding.
        /// </summary>
        public static string GetUtf7ShortText()
        {
            byte[] bytes = { 89, 101, 115 };
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Helpers in this group each decode one fixed array with the encoding named by GetText(0)
        /// or GetText(84); under any single-byte encoding these seven bytes give seven characters.
        /// </summary>
        public static string GetAsciiLabelSeven()
        {
            byte[] bytes = { 67, 117, 114, 114, 101, 110, 116 };
            return Encoding.GetEncoding(FeatureGate.GetText(0)).GetString(bytes);
        }

        /// <summary>
        /// Uses the encoding named by GetText(84), not GetText(0), so the same bytes run through
        /// the other helper group could give a different string.
        /// </summary>
        public static string GetCodePageLabelA()
        {
            byte[] bytes = { 156, 152, 114, 130, 58, 0 };
            return Encoding.GetEncoding(FeatureGate.GetText(84)).GetString(bytes);
        }

        public static string GetAsciiLabelSix()
        {
            byte[] bytes = { 67, 73, 82, 67, 76, 69 };
            return Encoding.GetEncoding(FeatureGate.GetText(0)).GetString(bytes);
        }

        public static string GetUnicodeLabelFour()
        {
            byte[] bytes = { 78, 0, 111, 0 };
            return Encoding.GetEncoding(FeatureGate.GetText(84)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to DrawCirclesWithLinetype.
        /// </summary>
        public static void RunCircleCommand()
        {
            DrawCirclesWithLinetype();
        }

        public static string GetBinaryLabelEight()
        {
            byte[] bytes = { 214, 240, 177, 223, 203, 230, 187, 250 };
            return Encoding.GetEncoding(FeatureGate.GetText(0)).GetString(bytes);
        }

        public static string GetUnicodeLabelTwo()
        {
            byte[] bytes = { 49, 0 };
            return Encoding.GetEncoding(FeatureGate.GetText(84)).GetString(bytes);
        }

        /// <summary>
        /// Same gating pattern as GetUtf8MessageOne, with flag 15080; UTF-8 reads bytes at or above
        /// 128 as parts of multi-byte sequences, so the character count can be lower than the
        /// 12-byte length.
        /// </summary>
        public static string GetUtf8LabelTwelve()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(15080))
            {
                bytes = new byte[] { 233, 154, 143, 230, 156, 186, 233, 162, 156, 232, 137, 178 };
            }
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Builds a closed six-vertex polyline with arc segments and varying widths, scales it, and
        /// appends it to model space.
        /// </summary>
        public static void AddPolylineToModelSpace()
        {
            // Reverse sense to the line methods: this method runs only when flag 15084 is enabled.
            if (!FeatureGate.IsEnabled(15084))
            {
                return;
            }
            Database db =
             Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt =
                   tr.GetObject(db.BlockTableId, OpenMode.ForRead)
                      as BlockTable;
                BlockTableRecord btr =
                    tr.GetObject(
                       bt[BlockTableRecord.ModelSpace],
                       OpenMode.ForWrite
                    )
                       as BlockTableRecord;
                Polyline acPoly =
                    new Polyline();
                acPoly.SetDatabaseDefaults();
                // AddVertexAt takes index, point, bulge, start width and end width. A bulge is the
                // tangent of a quarter of the segment's included angle, so 19.13 gives about 4 ×
                // 87° ≈ 348°, an arc that nearly closes on itself; every bulge here is above 1, so
                // each segment is an arc larger than a semicircle.
                acPoly.AddVertexAt(0, new Point2d(83.214, 68.26), 19.13, 134.205, 18.9);
                acPoly.AddVertexAt(1, new Point2d(30.12, 130.31), 131.84, 249.239, 21.234);
                acPoly.AddVertexAt(2, new Point2d(65.177, 188.155), 232.61, 137.148, 233.98);
                acPoly.AddVertexAt(3, new Point2d(87.37, 97.164), 231.116, 67.216, 1.1);
                acPoly.AddVertexAt(4, new Point2d(84.79, 234.205), 114.185, 214.151, 121.129);
                acPoly.AddVertexAt(5, new Point2d(249.15, 147.94), 120.36, 73.68, 126.113);
                // Closed adds a segment from the last vertex back to the first, drawn with the
                // bulge and widths given at index 5.
                acPoly.Closed = true;
                // Uniform scaling by 88.37 about (33.93, 189.222, 109.134) maps each point p to
                // base + 88.37 × (p − base); the first vertex's x goes from 83.214 to 33.93 +
                // 88.37 × 49.284 ≈ 4389.16. Because the base point has a nonzero z, the polyline's
                // plane moves too: elevation 0 becomes 109.134 − 88.37 × 109.134 ≈ −9535.04.
                acPoly.TransformBy(
                    Matrix3d.Scaling(
                        88.37,
                        new Point3d(
                          33.93,
                          189.222,
                          109.134
                        )
                    )
                );
                // The transform was applied to the in-memory object, so the record receives the
                // already scaled polyline.
                btr.AppendEntity(acPoly);
                tr.AddNewlyCreatedDBObject(acPoly, true);
                tr.Commit();
            }
        }
        /// <summary>
        /// Forwards to AddPolylineToModelSpace.
        /// </summary>
        public static void RunPolylineCommand()
        {
            AddPolylineToModelSpace();
        }

        /// <summary>
        /// The only instance method among these wrappers, so it needs a CadToolsForm object; it
        /// forwards to CountSelectedObjects2.
        /// </summary>
        public void RunSelectionCountCommand()
        {
            CountSelectedObjects2();
        }


        /// <summary>
        /// Prompts for two selections in turn and shows how many object ids the two gave together.
        /// </summary>
        public static void CountSelectedObjects2()
        {
             // Runs only while flag 15088 is enabled.
             if (!FeatureGate.IsEnabled(15088))
            {
                return;
            }
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            // A cancelled first prompt leaves idSet as the empty collection created on the next
            // line, so the count still starts from zero.
            PromptSelectionResult prSelResult = ed.GetSelection();
            ObjectIdCollection idSet = new ObjectIdCollection();

            if (prSelResult.Status == PromptStatus.OK)
            {
                idSet = new ObjectIdCollection(prSelResult.Value.GetObjectIds());
            }

            // The second prompt is always issued, whatever the first returned.
            prSelResult = ed.GetSelection(); //get 2nd selection
            if (prSelResult.Status == PromptStatus.OK)
            {
                SelectionSet ss = prSelResult.Value;


                // When the first selection gave nothing, the second selection replaces it.
                // Otherwise the second selection is appended to the first.
                if (idSet.Count == 0)
                {
                    idSet = new ObjectIdCollection(ss.GetObjectIds());
                }
                else
                {
                    // Ids are added one by one with no check for ones already present. Example: 3
                    // picked, then 2, the alert shows 5; first cancelled, then 4, it shows 4; both
                    // cancelled, it shows 0.
                    foreach (ObjectId id in ss.GetObjectIds())
                    {
                        idSet.Add(id);
                    }
                }
            }
            // The message is the prefix from GetSelectedCountPrefix followed directly by the
            // count, with no separator added here.
            Application.ShowAlertDialog(GetSelectedCountPrefix() + idSet.Count.ToString());
        }

        /// <summary>
        /// Gated like GetUtf8MessageOne, with flag 15092, but decoded as UTF-7.
        /// </summary>
        public static string GetUtf7SelectedMessage()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(15092))
            {
                bytes = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 49, 52, 48 };
            }
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Flag 15096 gates the array; the encoding comes from GetText(84).
        /// </summary>
        public static string GetUnicodeFileName()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(15096))
            {
                bytes = new byte[] { 97, 0, 99, 0, 97, 0, 100, 0, 46, 0, 108, 0, 105, 0, 110, 0 };
            }
            return Encoding.GetEncoding(FeatureGate.GetText(84)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to CountSelectedEntities3.
        /// </summary>
        public static void RunHelperCommand()
        {
            CountSelectedEntities3();
        }

        public static string GetUtf7SymbolTag()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(15100))
            {
                bytes = new byte[] { 43, 101, 71, 53, 98, 109, 103, 45, 40, 43, 65, 67, 89, 45, 69, 41 };
            }
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Forwards to DeleteLayerStateByName.
        /// </summary>
        public static void RunLayerCommand2()
        {
            DeleteLayerStateByName();
        }

        /// <summary>
        /// Forwards to PromptLineInSpace, as RunPromptCommand also does.
        /// </summary>
        public static void RunRecordCommand()
        {
            PromptLineInSpace();
        }

        public static string GetUtf7NumberCode()
        {
            byte[] bytes = { 49, 57, 54 };
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// RunDocumentCommand and RunTransactionCommand both forward to
        /// RunNestedTransactionCommand.
        /// </summary>
        public static void RunDocumentCommand()
        {
            RunNestedTransactionCommand();
        }

        /// <summary>
        /// Same target as RunSelectionCountCommand, but static, so no form instance is needed.
        /// </summary>
        public static void RunEditorCommand()
        {
            CountSelectedObjects2();
        }

        /// <summary>
        /// Forwards to SetTextStyleFonts.
        /// </summary>
        public static void RunDatabaseCommand()
        {
            SetTextStyleFonts();
        }

        /// <summary>
        /// Encoding.UTF32 reads four little-endian bytes per code point, so the 16-byte array gives
        /// four code points; flag 15104 gates the array as in the other nullable helpers.
        /// </summary>
        public static string GetUtf32Label()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(15104))
            {
                bytes = new byte[] { 143, 150, 0, 0, 58, 103, 0, 0, 156, 152, 0, 0, 114, 130, 0, 0 };
            }
            return Encoding.UTF32.GetString(bytes);
        }

        public static void RunTransactionCommand()
        {
            RunNestedTransactionCommand();
        }

        /// <summary>
        /// Removes a layer state, named by FeatureGate.GetText(64006), from the active drawing's
        /// LayerStateManager; no transaction is opened.
        /// </summary>
        public static void DeleteLayerStateByName()
        {
            LayerStateManager acLyrStMan =
                Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string layerStateName = FeatureFlags.FeatureGate.GetText(64006);
            // The HasLayerState check makes an absent name a no-op instead of a DeleteLayerState
            // call.
            if (acLyrStMan.HasLayerState(layerStateName))
            {
                acLyrStMan.DeleteLayerState(layerStateName);
            }
        }

        public static string GetUnicodeHeaderText()
        {
            byte[] bytes = { 112, 101, 238, 118, 58, 0 };
            return Encoding.GetEncoding(FeatureGate.GetText(84)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to DeleteNamedLayerState.
        /// </summary>
        public static void RunCleanupCommand2()
        {
            DeleteNamedLayerState();
        }

        public static string GetUnicodeClassName()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(15108))
            {
                bytes = new byte[] { 79, 0, 108, 0, 100, 0, 67, 0, 111, 0, 108, 0, 111, 0, 114, 0, 76, 0, 105, 0, 110, 0, 101, 0, 116, 0, 121, 0, 112, 0, 101, 0 };
            }
            return Encoding.GetEncoding(FeatureGate.GetText(84)).GetString(bytes);
        }

        public static string GetAsciiVersionTag()
        {
            byte[] bytes = { 86, 105, 101, 119, 49 };
            return Encoding.GetEncoding(FeatureGate.GetText(0)).GetString(bytes);
        }

        public static string GetAsciiTwoLabel()
        {
            byte[] bytes = { 78, 111 };
            return Encoding.GetEncoding(FeatureGate.GetText(0)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to CountSelectedEntitiesAlt.
        /// </summary>
        public static void RunSelectionPromptCommand()
        {
            CountSelectedEntitiesAlt();
        }

        /// <summary>
        /// Twenty bytes under UTF-32 give five code points; the array is gated by flag 15112.
        /// </summary>
        public static string GetUtf32VersionTag()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(15112))
            {
                bytes = new byte[] { 86, 0, 0, 0, 105, 0, 0, 0, 101, 0, 0, 0, 119, 0, 0, 0, 49, 0, 0, 0 };
            }
            return Encoding.UTF32.GetString(bytes);
        }

        public static string GetUtf7HashLabel()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(15116))
            {
                bytes = new byte[] { 43, 97, 50, 78, 90, 71, 111, 43, 53, 88, 50, 75, 80, 117, 87, 86, 119, 45, 58 };
            }
            return Encoding.UTF7.GetString(bytes);
        }

        public static string GetUtf8UrlText()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(15120))
            {
                bytes = new byte[] { 104, 116, 116, 112, 58, 47, 47, 119, 119, 119, 46, 118, 101, 110, 100, 111, 114, 46, 101, 120, 97, 109, 112, 108, 101, 47 };
            }
            return Encoding.UTF8.GetString(bytes);
        }

        public static string GetUtf7ObjectType()
        {
            byte[] bytes = null;
            if (!FeatureGate.IsEnabled(15124))
            {
                bytes = new byte[] { 79, 108, 100, 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 };
            }
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Forwards to PromptLineInSpace.
        /// </summary>
        public static void RunPromptCommand()
        {
            PromptLineInSpace();
        }

        /// <summary>
        /// Adds a circle in an outer transaction, then recolours it and adds a line in two nested
        /// ones, lets the user decide whether the innermost changes survive, and echoes the active
        /// transaction count at each step.
        /// </summary>
        public static void RunNestedTransactionCommand()
        {
            // Skip-when-on sense: with flag 15128 enabled nothing happens.
            if (FeatureGate.IsEnabled(15128))
            {
                return;
            }
            // Get the current document and database
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            // The same TransactionManager starts all three transactions, and each StartTransaction
            // made while another is active nests inside it.
            Autodesk.AutoCAD.DatabaseServices.TransactionManager tm = acCurDb.TransactionManager;
            // Start a transaction
            using (Transaction acTrans = tm.StartTransaction())
            {
                // With no other transaction open this prints 1, the nested starts print 2 and 3,
                // and the messages after each inner using block ends print 2 and then 1.
                acDoc.Editor.WriteMessage("\nTransStart: " + tm.NumberOfActiveTransactions.ToString());

                // Open the Block table for read
                BlockTable acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                         OpenMode.ForRead) as BlockTable;

                // Open the Block table record Model space for write
                BlockTableRecord acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                         OpenMode.ForWrite) as BlockTableRecord;

                Circle acCirc = new Circle();
                acCirc.SetDatabaseDefaults();
                acCirc.Center = new Point3d(12.173, 92.63, 24.178);
                acCirc.Radius = 104.9;

                // Add the new object to the block table record and the transaction
                acBlkTblRec.AppendEntity(acCirc);
                // The circle belongs to the outer transaction, so it stays in the database only if
                // acTrans commits, whatever the inner levels do.
                acTrans.AddNewlyCreatedDBObject(acCirc, true);

                // Create nested transactions
                Transaction acTrans2 = tm.StartTransaction();
                using (acTrans2)
                {
                    acDoc.Editor.WriteMessage("\nTransStart: " + tm.NumberOfActiveTransactions.ToString());

                    // Colour 152 is set while level 2 is the innermost transaction, so it is kept
                    // or lost with level 2's outcome.
                    acCirc.ColorIndex = 152;

                    Line acLine = new Line(new Point3d(217.118, 131.29, 93.25), new Point3d(105.41, 182.119, 187.76));
                    acLine.SetDatabaseDefaults();
                    acLine.ColorIndex = 191;

                    // Add the new object to the block table record and the transaction
                    acBlkTblRec.AppendEntity(acLine);
                    // The line is registered with level 2, not level 1; level 2's commit in turn
                    // becomes permanent only when level 1 commits.
                    acTrans2.AddNewlyCreatedDBObject(acLine, true);

                    Transaction acTrans3 = tm.StartTransaction();
                    using (acTrans3)
                    {
                        acDoc.Editor.WriteMessage("\nTransStart: " + tm.NumberOfActiveTransactions.ToString());

                        // This change to 226 is made under level 3: aborting level 3 rolls the
                        // circle back to colour 152, while committing keeps 226.
                        acCirc.ColorIndex = 226;
                        acDoc.Editor.WriteMessage("\nBefore Regen\n");

                        // Regenerating before the prompt shows colour 226 on screen while the user
                        // decides.
                        acDoc.Editor.Regen();

                        // Get a keyword value from the user
                        PromptKeywordOptions pko = new PromptKeywordOptions("");
                        pko.Message = "\nAbort transaction level 3?";
                        pko.Keywords.Add(FeatureFlags.FeatureGate.GetText(64009));
                        pko.Keywords.Add(GetNoKeyword());
                        // With AllowNone true a bare Enter is accepted; only a StringResult equal
                        // to GetText(64009) aborts level 3, and any other result commits it.
                        pko.Keywords.Default = GetNoKeyword();
                        pko.AllowNone = true;

                        // if abort, will not commit transaction 3
                        if (acDoc.Editor.GetKeywords(pko).StringResult == FeatureFlags.FeatureGate.GetText(64009))
                            acTrans3.Abort();
                        else
                            acTrans3.Commit();
                    }
                    // dispose of the transaction3 object
                    acDoc.Editor.WriteMessage("\nTransStart: " + tm.NumberOfActiveTransactions.ToString());
                    // Level 2 commits unconditionally, carrying along whatever level 3 left in
                    // place.
                    acTrans2.Commit();
                }

                // dispose of the transaction2 object
                acDoc.Editor.WriteMessage("\nTransStart: " + tm.NumberOfActiveTransactions.ToString());

                // Save the new object to the database
                acTrans.Commit();
            }
        }
    }
}
