/*
 * Sample AutoCAD routines that act on the active document. They prompt for distances and echo them
 * in alerts, add circles and four-point solids to model space, copy circles into a new drawing,
 * count entities that match a selection filter, list model-space ids and handles, run three nested
 * transactions, and save or rename layer states. Short helpers decode fixed byte arrays into
 * strings with different encodings, and some of these supply prompt keywords, system variable
 * names and messages to the command methods. Every database routine follows the same order: start
 * a transaction, open the block table for read, open model space, then append or read entities.
 */
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadSampleCommands
{
    public static partial class CadSampleCommands2
    {
        /// <summary>
        /// Decodes a fixed byte array with the encoding whose code page
        /// FeatureFlags2.FeatureGate.GetCodePage(170) returns, so the result depends on how that
        /// encoding maps these bytes.
        /// </summary>
        public static string GetYesLabel()
        {
            byte[] bytes = { 89, 101, 115 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// GetDistance accepts a typed value or two picked points. Any status other than OK, such
        /// as a cancel, returns without a dialog; otherwise the value is shown using the current
        /// culture's number format.
        /// </summary>
        public static void ShowPromptedDistance()
        {
            PromptDoubleResult rst =
                Application.DocumentManager.MdiActiveDocument.Editor.GetDistance("Selezionare OPS distanza");
            if (rst.Status != PromptStatus.OK)
                return;
            Application.ShowAlertDialog("ok " + rst.Value.ToString());
        }

        /// <summary>
        /// Works in two steps across two drawings. First, under a lock and a transaction on the
        /// active document, two circles are added to model space and their ids collected. After
        /// that commit, a new document is made from a template path and the circles are cloned into
        /// its model space. The circles also stay in the source drawing, so this is a copy, not a
        /// move.
        /// </summary>
        public static void CopyCirclesToNewDocument2()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            ObjectIdCollection ids = new ObjectIdCollection();

            // The lock is held for the whole write so the database can be modified even when the
            // caller has not already locked the document.
            using (DocumentLock docLock = doc.LockDocument())
            {
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt =
                        tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord ms =
                        tr.GetObject(
                            bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite
                        ) as BlockTableRecord;

                    // Now create a Circle and add it to the drawing
                    Circle c = new Circle();
                    // SetDatabaseDefaults gives the circle the database's current layer, colour,
                    // linetype and similar settings before its geometry is set.
                    c.SetDatabaseDefaults();
                    c.Center = new Point3d(154.167, 7.77, 230.178);
                    c.Radius = 100.18;

                    // Appending must come before AddNewlyCreatedDBObject because the entity needs
                    // an owner and an ObjectId first. The transaction then owns it, so Commit
                    // keeps it and Abort discards it.
                    ms.AppendEntity(c);
                    tr.AddNewlyCreatedDBObject(c, true);

                    // Add another Circle and add that too
                    Circle c2 = new Circle();
                    c2.SetDatabaseDefaults();
                    c2.Center = new Point3d(157.199, 50.6, 233.72);
                    c2.Radius = 242.156;

                    ms.AppendEntity(c2);
                    tr.AddNewlyCreatedDBObject(c2, true);

                    // Create the collection and add the 2 circles
                    // in it.
                    ids = new ObjectIdCollection();
                    // Ids are read before Commit but stay valid afterwards, which lets the cloning
                    // step outside this transaction use them.
                    ids.Add(c.ObjectId);
                    ids.Add(c2.ObjectId);

                    // Commit and dispose of the transaction
                    tr.Commit();
                }
            }

            // The system variable's name comes from GetLocalRootPrefix, and its value serves as a
            // folder prefix. If the value is not a string, the as cast gives null and the
            // concatenation below treats it as empty.
            string sPath =
                Application.GetSystemVariable(GetLocalRootPrefix()) as string;

            // GetTempAcadPath is appended directly, so any path separator must already be part of
            // one of the two parts.
            string sFullPath = sPath + GetTempAcadPath();

            DocumentCollection dm = Application.DocumentManager;
            // dm.Add opens a new drawing based on the template at sFullPath; the source
            // transaction has already ended here.
            Document destDoc = dm.Add(sFullPath);
            Database destDb = destDoc.Database;

            // Lock the new document
            using (DocumentLock docLock = destDoc.LockDocument())
            {
                // This transaction runs on destDb, the database that receives the clones.
                using (Transaction trans = destDb.TransactionManager.StartTransaction())
                {
                    BlockTable bt =
                        trans.GetObject(
                            destDb.BlockTableId, OpenMode.ForRead
                        ) as BlockTable;
                    // Model space is opened only to get its ObjectId as the owner for the clones,
                    // so read access is enough.
                    BlockTableRecord btr =
                        trans.GetObject(
                            bt[BlockTableRecord.ModelSpace], OpenMode.ForRead
                        ) as BlockTableRecord;
                    IdMapping idMap = new IdMapping();
                    // DuplicateRecordCloning.Ignore keeps symbol-table records that already exist
                    // in the destination, such as layers, instead of replacing them. Passing false
                    // for deferred translation makes references resolve during this call; idMap
                    // then holds source-to-clone id pairs but is not read afterwards.
                    db.WblockCloneObjects(
                        ids, btr.ObjectId, idMap,
                        DuplicateRecordCloning.Ignore, false
                    );

                    trans.Commit();
                }
            }
            // Set the new document active
            dm.MdiActiveDocument = destDoc;
        }

        /// <summary>
        /// All three conditions must hold for an entity to be selectable: colour index 194, the DXF
        /// code 0 entity type from GetFilterValue, and the linetype scale value from
        /// CadDrawingTools2.MainForm.GetNumericCodeText.
        /// </summary>
        public static void CountFilteredSelection()
        {
            Editor acDocEd = Application.DocumentManager.MdiActiveDocument.Editor;

            // Create a TypedValue array to define the filter conditions
            TypedValue[] acTypValAr = new TypedValue[3];
            acTypValAr.SetValue(
                          new TypedValue((int)DxfCode.Color, 194),
                          0);
            acTypValAr.SetValue(
                          new TypedValue(0, GetFilterValue()),
                          1);
            acTypValAr.SetValue(
                          new TypedValue((int)DxfCode.LinetypeScale, CadDrawingTools2.MainForm.GetNumericCodeText()),
                          2);

            // Assign the filter conditions to the SelectionFilter object
            SelectionFilter acSelFtr = new SelectionFilter(acTypValAr);

            // Request for objects to be selected in the drawing area
            PromptSelectionResult acSSPrompt;
            // The user picks interactively, and only objects that pass the filter enter the
            // selection set.
            acSSPrompt = acDocEd.GetSelection(acSelFtr);

            // If the prompt status is OK, objects were selected
            if (acSSPrompt.Status == PromptStatus.OK)
            {
                SelectionSet acSSet = acSSPrompt.Value;
                Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountPrefix() +
                                             acSSet.Count.ToString());
            }
            else
            {
                // A non-OK status covers both a cancelled prompt and an empty selection, so one
                // message serves both.
                Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
            }
        }

        /// <summary>
        /// Delegates to DrawingCommands.GetCircleEntityName; CountFilteredSelection uses the result
        /// as the DXF code 0 filter value.
        /// </summary>
        public static string GetFilterValue()
        {
            return CadCommands.DrawingCommands.GetCircleEntityName();
        }

        /// <summary>
        /// Only reads model space. The transaction is disposed without Commit, which changes
        /// nothing because nothing was opened for write.
        /// </summary>
        public static void ListModelSpaceObjects()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            using (Transaction tr =
                      db.TransactionManager.StartTransaction())
            {
                // Get the block table from the drawing
                BlockTable bt =
                    tr.GetObject(db.BlockTableId,
                                                OpenMode.ForRead) as BlockTable;
                // Get the model space block table record
                BlockTableRecord btr =
                    tr.GetObject(
                        bt[BlockTableRecord.ModelSpace],
                                                OpenMode.ForRead) as BlockTableRecord;

                // Enumerating a BlockTableRecord yields each owned entity's ObjectId without
                // opening it, so no GetObject call is needed per entity.
                foreach (ObjectId id in btr)
                {
                    doc.Editor.WriteMessage("\nObjectId found: " + id.ToString());
                    // The handle persists in the saved drawing across sessions, while the ObjectId
                    // printed above is valid only for the current session.
                    doc.Editor.WriteMessage("\nHANDLE found: " + id.Handle.ToString());
                    doc.Editor.WriteMessage("\n");
                }
            }
        }

        /// <summary>
        /// Nests three transactions on one TransactionManager and prints NumberOfActiveTransactions
        /// at each point, so the output reads 1, 2, 3, then 2 and 1 as the inner levels end. A
        /// circle is created at the outer level, set to colour 5 at the second and to colour 3 at
        /// the third. A line is added at the second level, and the user chooses whether the third
        /// level's change is kept.
        /// </summary>
        public static void DemoNestedTransactions()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Autodesk.AutoCAD.DatabaseServices.TransactionManager tm = db.TransactionManager;
            using (Transaction tr = tm.StartTransaction())
            {
                doc.Editor.WriteMessage(
                    "\nNumber of active transactions: " +
                    tm.NumberOfActiveTransactions.ToString()
                );

                // Get the current space
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr =
                    tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                // Add a circle to the Model Space and to the transaction

                Circle c = new Circle();
                c.SetDatabaseDefaults();
                c.Center = new Point3d(5, 5, 0);
                c.Radius = 3;

                btr.AppendEntity(c);
                tr.AddNewlyCreatedDBObject(c, true);

                // tr2 starts while tr is still active, so it nests inside tr; its changes become
                // final only when tr also commits.
                using (Transaction tr2 = tm.StartTransaction())
                {
                    doc.Editor.WriteMessage(
                        "\nNumber of active transactions: " +
                        tm.NumberOfActiveTransactions.ToString()
                    );

                    c.ColorIndex = 5;

                    // Add the line to the current space
                    // within our nested transaction

                    Line ln =
                        new Line(
                            new Point3d(2, 5, 0),
                            new Point3d(10, 7, 0)
                        );
                    ln.SetDatabaseDefaults();
                    ln.ColorIndex = 3;

                    btr.AppendEntity(ln);
                    // The line is handed to tr2, so aborting tr2 would remove it while keeping the
                    // circle, which was added through tr.
                    tr2.AddNewlyCreatedDBObject(ln, true);

                    using (Transaction tr3 = tm.StartTransaction())
                    {
                        doc.Editor.WriteMessage(
                            "\nNumber of active transactions: " +
                            tm.NumberOfActiveTransactions.ToString()
                        );

                        c.ColorIndex = 3;
                        doc.Editor.WriteMessage("\n");
                        // Regen redraws the display so colour 3 is visible before the user
                        // answers.
                        doc.Editor.Regen();

                        // Ask whether to keep the changes of this level

                        PromptKeywordOptions pko = new PromptKeywordOptions("");
                        // Two keywords are offered and the default comes from GetNoTextUtf32.
                        // AllowNone lets the user press Enter, which returns that default.
                        pko.Message = "\nKeep changes: ";
                        pko.Keywords.Add(ReadEncodedTextThird());
                        pko.Keywords.Add(GetNoText());
                        pko.Keywords.Default = GetNoTextUtf32();
                        pko.AllowNone = true;

                        // Only a result equal to ReadEncodedTextFifth aborts tr3, undoing the
                        // change to colour 3 so the circle returns to 5. Any other result commits
                        // tr3 and the circle keeps colour 3.
                        if (doc.Editor.GetKeywords(pko).StringResult == ReadEncodedTextFifth())
                        {
                            // We abort the inner transaction

                            tr3.Abort();
                        }
                        else
                        {
                            tr3.Commit();
                        }
                    }

                    // tr3 has ended, so the count shown here is one lower than inside it.
                    doc.Editor.WriteMessage(
                        "\nNumber of active transactions: " +
                        tm.NumberOfActiveTransactions.ToString()
                    );

                    // We commit the nested transaction, which commits
                    // any pending changes for objects added or modified within

                    tr2.Commit();
                }

                // Only the outer transaction is still active at this point.
                doc.Editor.WriteMessage(
                    "\nNumber of active transactions: " +
                    tm.NumberOfActiveTransactions.ToString()
                );

                // We, at least, commit our outer-most level transaction

                tr.Commit();
            }
        }

        /// <summary>
        /// Decodes a fixed byte array with the code page from GetCodePage(170), the same way
        /// GetYesLabel does.
        /// </summary>
        public static string GetColorLinetypeName()
        {
            byte[] bytes = { 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Behaves like ListModelSpaceObjects: it prints each model-space entity's ObjectId and
        /// handle without changing the drawing.
        /// </summary>
        public static void PrintModelSpaceIdsAndHandles()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            using (Transaction tr =
                      db.TransactionManager.StartTransaction())
            {
                // Get the block table from the drawing
                BlockTable bt =
                    tr.GetObject(db.BlockTableId,
                                                OpenMode.ForRead) as BlockTable;
                // Get the model space block table record
                BlockTableRecord btr =
                    tr.GetObject(
                        bt[BlockTableRecord.ModelSpace],
                                                OpenMode.ForRead) as BlockTableRecord;

                foreach (ObjectId id in btr)
                {
                    doc.Editor.WriteMessage("\nObjectId found: " + id.ToString());
                    doc.Editor.WriteMessage("\nHANDLE found: " + id.Handle.ToString());
                    doc.Editor.WriteMessage("\n");
                }
            }
        }

        /// <summary>
        /// Adds two Solid entities, each built from four corner points, to model space in a single
        /// transaction.
        /// </summary>
        public static void AddTwoSolids()
        {
            Database db =
                Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr =
                db.TransactionManager.StartTransaction())
            {
                // Get the block table from the drawing
                BlockTable bt =
                    tr.GetObject(db.BlockTableId,
                                                OpenMode.ForRead) as BlockTable;
                // Get the model space block table record
                BlockTableRecord btr =
                    tr.GetObject(
                        bt[BlockTableRecord.ModelSpace],
                                                OpenMode.ForWrite
                    ) as BlockTableRecord;

                Solid sol =
                    new Solid(
                        new Point3d(216.25, 151.171, 161.46),
                        new Point3d(163.12, 52.237, 63.2),
                        new Point3d(93.111, 20.105, 163.253),
                        new Point3d(164.216, 159.204, 200.23)
                    );

                // Current layer, colour and linetype are applied before the entity is appended.
                sol.SetDatabaseDefaults();

                // Add the new object to the block table
                btr.AppendEntity(sol);
                tr.AddNewlyCreatedDBObject(sol, true);

                Solid sol2 =
                    new Solid(
                        new Point3d(226.239, 179.71, 178.239),
                        new Point3d(145.4, 111.33, 89.99),
                        new Point3d(73.178, 202.48, 189.105),
                        new Point3d(59.241, 126.212, 9.98)
                    );

                sol2.SetDatabaseDefaults();

                // Add the new object to the block table
                btr.AppendEntity(sol2);
                // As with the first solid, the transaction takes sol2, so the Commit below writes
                // both.
                tr.AddNewlyCreatedDBObject(sol2, true);

                // Commit the new objects to the transaction
                tr.Commit();
            }
        }

        /// <summary>
        /// Runs CopyCirclesToNewDocument2 with no further logic.
        /// </summary>
        public static void RunCircleCopyCommand()
        {
            CopyCirclesToNewDocument2();
        }

        /// <summary>
        /// Returns whatever GetLabel returns.
        /// </summary>
        public static string GetForwardedName()
        {
            return GetLabel();
        }

        /// <summary>
        /// Encoding.UTF32 reads four little-endian bytes per character. CopyCirclesToNewDocument2
        /// uses the result as the name of the system variable that supplies its template folder.
        /// </summary>
        public static string GetLocalRootPrefix()
        {
            byte[] bytes =
            {
                76, 0, 0, 0, 79, 0, 0, 0, 67, 0, 0, 0, 65, 0, 0, 0,
                76, 0, 0, 0, 82, 0, 0, 0, 79, 0, 0, 0, 79, 0, 0, 0,
                84, 0, 0, 0, 80, 0, 0, 0, 82, 0, 0, 0, 69, 0, 0, 0,
                70, 0, 0, 0, 73, 0, 0, 0, 88, 0, 0, 0
            };
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Same prompt-and-alert behaviour as ShowPromptedDistance.
        /// </summary>
        public static void ShowDistanceDialog()
        {
            PromptDoubleResult rst =
                Application.DocumentManager.MdiActiveDocument.Editor.GetDistance("Selezionare OPS distanza");
            if (rst.Status != PromptStatus.OK)
                return;
            Application.ShowAlertDialog("ok " + rst.Value.ToString());
        }

        /// <summary>
        /// Saves a layer state named by GetLayerStateName only when no state of that name exists,
        /// so an existing one is left untouched. The mask stores only each layer's colour and
        /// linetype, and ObjectId.Null ties the state to no viewport.
        /// </summary>
        public static void SaveLayerStateIfMissing2()
        {
            LayerStateManager lm =
                Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string stateName = GetLayerStateName();
            if (!lm.HasLayerState(stateName))
            {
                lm.SaveLayerState(stateName,
                    LayerStateMasks.Color | LayerStateMasks.LineType,
                    ObjectId.Null);
            }
        }

        /// <summary>
        /// Delegates to RunDialogStep.
        /// </summary>
        public static void RunSaveLayerStateCommand()
        {
            RunDialogStep();
        }

        /// <summary>
        /// A third copy of the distance prompt; cancelling returns silently.
        /// </summary>
        public static void PromptAndShowDistance()
        {
            PromptDoubleResult rst =
                Application.DocumentManager.MdiActiveDocument.Editor.GetDistance("Selezionare OPS distanza");
            if (rst.Status != PromptStatus.OK)
                return;
            Application.ShowAlertDialog("ok " + rst.Value.ToString());
        }

        /// <summary>
        /// Delegates to AddSolidsToModelSpace2.
        /// </summary>
        public static void RunSecondaryCommand()
        {
            AddSolidsToModelSpace2();
        }

        public static void RenameLayerStateIfAvailable()
        {
            LayerStateManager lm =
                Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string oldName = ReadEncodedTextEleventh();
            string newName = GetLinetypeLabelUtf7();
            // The rename happens only when the old state exists and the new name is free; if
            // either check fails, nothing changes.
            if (lm.HasLayerState(oldName) &&
                !lm.HasLayerState(newName))
            {
                lm.RenameLayerState(oldName, newName);
            }
        }

        /// <summary>
        /// Decodes three bytes with UTF-7. GetYesLabel decodes the same bytes through a code page,
        /// so the two results match only if both encodings map them alike.
        /// </summary>
        public static string GetYesTextUtf7()
        {
            byte[] bytes = { 89, 101, 115 };
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// UTF-32 takes four bytes per character, so the array length must stay a multiple of four
        /// for every character to decode whole.
        /// </summary>
        public static string GetObjectsSelectedPrefix()
        {
            byte[] bytes =
            {
                78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0,
                101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0,
                102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0,
                106, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0,
                115, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0,
                108, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0,
                101, 0, 0, 0, 100, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0
            };
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Decodes the fixed byte array as UTF-8.
        /// </summary>
        public static string GetLayersInDrawingPrefix()
        {
            byte[] bytes =
            {
                84, 104, 101, 32, 108, 97, 121, 101, 114, 115, 32, 105, 110, 32, 116, 104,
                105, 115, 32, 100, 114, 97, 119, 105, 110, 103, 32, 97, 114, 101, 58, 32
            };
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Decodes with the encoding whose code page GetCodePage(52) returns, so the text produced
        /// depends on that encoding.
        /// </summary>
        public static string GetColorLinetypeWideName()
        {
            byte[] bytes =
            {
                67, 0, 111, 0, 108, 0, 111, 0, 114, 0, 76, 0, 105, 0,
                110, 0, 101, 0, 116, 0, 121, 0, 112, 0, 101, 0
            };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
    }
}
