/*
 * Static drawing routines that each take the active document's database, start a transaction, add
 * one entity (a circle, line, leader or text) to model space, paper space or the current space,
 * and then commit. Most of the drawing routines run only while a numbered feature gate reports its
 * flag as off; one of them runs only while its flag is on. Several routines first ask the user for
 * a keyword and use the reply to choose the target space or to decide whether to keep a change.
 * Those replies are compared against strings that small helpers build from byte arrays. Other
 * routines count a filtered selection or delete and rename named layer states, and a few thin
 * wrappers forward to another routine.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.LayerManager;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using System;
using System.ComponentModel;
using System.Runtime.ConstrainedExecution;
using System.Text;

namespace AnnotationDemo
{
    public partial class EntityDrawingDemo : IComparable<EntityDrawingDemo>
    {
        /// <summary>
        /// Shows how nested transactions behave. The outer transaction adds a circle, a second one
        /// adds a line and recolours the circle, and a third recolours the circle again before
        /// asking whether to keep that last change. Each level prints the active transaction count.
        /// Nothing runs while gate 14280 is on.
        /// </summary>
        public static void CreateCircleAndLineWithKeywordPrompt()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(14280))
            {
            }
            else
            {
                Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
                Database database = mdiActiveDocument.Database;
                Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = database.TransactionManager;
                // Every inner transaction is started from this same manager, so each one nests
                // inside the transaction that is already open instead of running on its own.
                using (Transaction transaction = transactionManager.StartTransaction())
                {
                    // The printed count includes this transaction. With no other transaction open
                    // it reads 1 here, then 2 and 3 at the deeper levels.
                    mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(127.216, 101.89, 155.205);
                    circle.Radius = 71.223;
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, add: true);
                    // Started while the outer transaction is still open, so this one becomes the
                    // top transaction. The circle's recolour to 56 and the new line belong to this
                    // level and reach the database only when the outer transaction commits as
                    // well.
                    using (Transaction innerTransaction = transactionManager.StartTransaction())
                    {
                        mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                        circle.ColorIndex = 56;
                        Line line = new Line(new Point3d(49.119, 200.199, 225.194), new Point3d(216.185, 142.37, 29.222));
                        line.SetDatabaseDefaults();
                        line.ColorIndex = 242;
                        modelSpace.AppendEntity(line);
                        // The line is registered with the inner transaction rather than the outer
                        // one, so it depends on this level's outcome.
                        innerTransaction.AddNewlyCreatedDBObject(line, add: true);
                        // Third level. The only edit made here is the recolour to 99, which is
                        // what the keyword prompt below keeps or discards.
                        using (Transaction innermostTransaction = transactionManager.StartTransaction())
                        {
                            mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                            circle.ColorIndex = 99;
                            mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
                            // Regen redraws the view so that colour 99 is already visible when the
                            // user answers.
                            mdiActiveDocument.Editor.Regen();
                            PromptKeywordOptions options = new PromptKeywordOptions("")
                            {
                                Message = FeatureFlags2.FeatureGate.GetCodePage(42260)
                            };
                            options.Keywords.Add(CadDrawingCommands.DrawingCommands.GetYesLabel());
                            options.Keywords.Add(GetNoKeyword());
                            // The yes label is both a keyword and the default. AllowNone lets a
                            // bare Enter count as a reply.
                            options.Keywords.Default = CadDrawingCommands.DrawingCommands.GetYesLabel();
                            options.AllowNone = true;
                            // Only an exact match with the no keyword aborts. Any other reply,
                            // including an empty or cancelled one, goes to Commit. Aborting undoes
                            // just this level: the circle returns to colour 56, while the circle
                            // itself and the line remain.
                            if (mdiActiveDocument.Editor.GetKeywords(options).StringResult == GetNoKeyword())
                            {
                                innermostTransaction.Abort();
                            }
                            else
                            {
                                innermostTransaction.Commit();
                            }
                        }
                        // Printed after the innermost using block has disposed its transaction, so
                        // the count is one lower than the count printed inside that block.
                        mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                        // Committing the middle level passes its changes up to the outer
                        // transaction. Nothing is stored until the outer Commit below.
                        innerTransaction.Commit();
                    }
                    mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Decodes a fixed byte array with the encoding that GetCodePage(170) selects. The same
        /// text is used when the keyword is added and when the reply is compared, so both calls
        /// must yield identical strings.
        /// </summary>
        public static string GetNoKeyword()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString([78, 111]);
        }
        /// <summary>
        /// Joins a gate-controlled prefix array with a fixed suffix array using a spread and
        /// decodes the combined bytes as UTF-7. The prefix is filled in only while gate 14284 is
        /// off.
        /// </summary>
        public static string GetGreetingText()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(14284))
            {
            }
            else
            {
                bytes = [72, 101, 108, 108, 111, 44, 32];
            }
            return Encoding.UTF7.GetString([.. bytes, 87, 111, 114, 108, 100, 46]);
        }
        /// <summary>
        /// Takes the layer state name from GetLinetypeName. HasLayerState is checked first, so a
        /// name with no matching state is skipped without calling DeleteLayerState.
        /// </summary>
        public static void DeleteNamedLayerState()
        {
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string text = GetLinetypeName();
            if (layerStateManager.HasLayerState(text))
            {
                layerStateManager.DeleteLayerState(text);
            }
        }
        /// <summary>
        /// Asks which space to draw in and appends one fixed line there. The other space-prompt
        /// routines in this class repeat this body; they differ only in the line's end points and
        /// in which gate setting lets them run.
        /// </summary>
        public static void AddLineWithSpaceKeywordPrompt()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(14288))
            {
            }
            else
            {
                Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
                Database database = mdiActiveDocument.Database;
                // The block table is opened before the prompt, so the transaction is already open
                // while the user answers.
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    PromptKeywordOptions options = new PromptKeywordOptions("")
                    {
                        Message = FeatureFlags2.FeatureGate.GetCodePage(42398)
                    };
                    options.Keywords.Add(CadDrawingTools4.CadDrawingHelper.GetModelKeyword());
                    options.Keywords.Add(GetPaperSpaceKeyword());
                    options.Keywords.Add(CadDrawingTools4.CadDrawingHelper.ReadCodePageCaption());
                    // With AllowNone false, a bare Enter is not accepted as an answer.
                    // AppendKeywordsToMessage shows the keyword list after the message text.
                    options.AllowNone = false;
                    options.AppendKeywordsToMessage = true;
                    PromptResult keywords = mdiActiveDocument.Editor.GetKeywords(options);
                    // On a cancel or any other non-OK status the method returns inside the using
                    // block. The transaction is then disposed without Commit, so nothing is
                    // written.
                    if (keywords.Status != PromptStatus.OK)
                    {
                        return;
                    }
                    BlockTableRecord space;
                    // The reply is matched by calling the keyword helpers again, so they must
                    // return the same text they returned when the keywords were added.
                    if (keywords.StringResult == CadDrawingTools4.CadDrawingHelper.GetModelKeyword())
                    {
                        space = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    }
                    else if (keywords.StringResult == GetPaperSpaceKeyword())
                    {
                        space = transaction.GetObject(blockTable[BlockTableRecord.PaperSpace], OpenMode.ForWrite) as BlockTableRecord;
                    }
                    else
                    {
                        // The third keyword, or any reply that matches neither of the first two,
                        // sends the line to whichever space is current.
                        space = transaction.GetObject(database.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
                    }
                    Line line = new Line(new Point3d(130.2, 250.144, 108.226), new Point3d(112.254, 107.122, 239.77));
                    // SetDatabaseDefaults gives the line the database's current layer, colour and
                    // other default properties before it is appended.
                    line.SetDatabaseDefaults();
                    space.AppendEntity(line);
                    // Registering the line with the transaction comes after AppendEntity, because
                    // by then the line belongs to the space record and has an id.
                    transaction.AddNewlyCreatedDBObject(line, add: true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Entry point that forwards straight to CreateCircleAndLineWithKeywordPrompt.
        /// </summary>
        public static void StartCircleAndLineCommand()
        {
            CreateCircleAndLineWithKeywordPrompt();
        }
        /// <summary>
        /// Forwards to CreateCirclesWithKeywordPrompt and does nothing else.
        /// </summary>
        public static void RunSecondaryCommand()
        {
            CreateCirclesWithKeywordPrompt();
        }
        /// <summary>
        /// Uses the same prefix-plus-suffix scheme as GetGreetingText, with the prefix controlled
        /// by gate 14292, but decodes with the encoding from GetCodePage(170).
        /// DeleteNamedLayerState uses the result as a layer state name.
        /// </summary>
        public static string GetLinetypeName()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(14292))
            {
            }
            else
            {
                bytes = [67, 111, 108, 111, 114, 76, 105];
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString([.. bytes, 110, 101, 116, 121, 112, 101]);
        }
        /// <summary>
        /// Joins a prefix controlled by gate 14296 with a fixed suffix and decodes the bytes as
        /// UTF-7. The method takes no input, so the text it returns never reflects an actual
        /// selection.
        /// </summary>
        public static string GetSelectionResultMessage()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(14296))
            {
            }
            else
            {
                bytes = [78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99];
            }
            return Encoding.UTF7.GetString([.. bytes, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 57, 51]);
        }
        /// <summary>
        /// Appends a three-vertex leader with an arrowhead to model space, unless gate 14300 is on.
        /// </summary>
        public static void AddLeaderToModelSpace()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(14300))
            {
            }
            else
            {
                Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
                using (Transaction transaction = mdiActiveDocument.Database.TransactionManager.StartTransaction())
                {
                    // ObjectId.GetObject opens model space through the top transaction, which is
                    // the one just started, so that transaction owns the open record.
                    BlockTableRecord modelSpace = (transaction.GetObject(mdiActiveDocument.Database.BlockTableId, OpenMode.ForRead) as BlockTable)[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForWrite) as BlockTableRecord;
                    Leader leader = new Leader();
                    leader.SetDatabaseDefaults();
                    // Vertices are appended in order, and with HasArrowHead set the arrow is drawn
                    // at the first vertex.
                    leader.AppendVertex(new Point3d(111.132, 165.253, 202.237));
                    leader.AppendVertex(new Point3d(171.1, 25.57, 111.169));
                    leader.AppendVertex(new Point3d(118.218, 120.141, 179.98));
                    leader.HasArrowHead = true;
                    modelSpace.AppendEntity(leader);
                    transaction.AddNewlyCreatedDBObject(leader, add: true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Uses the same space prompt and branching as AddLineWithSpaceKeywordPrompt, with its own
        /// end points. It runs only while gate 14304 is off.
        /// </summary>
        public static void AddLineToChosenSpace()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(14304))
            {
            }
            else
            {
                Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
                Database database = mdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    PromptKeywordOptions options = new PromptKeywordOptions("")
                    {
                        Message = FeatureFlags2.FeatureGate.GetCodePage(42398)
                    };
                    options.Keywords.Add(CadDrawingTools4.CadDrawingHelper.GetModelKeyword());
                    options.Keywords.Add(GetPaperSpaceKeyword());
                    options.Keywords.Add(CadDrawingTools4.CadDrawingHelper.ReadCodePageCaption());
                    options.AllowNone = false;
                    options.AppendKeywordsToMessage = true;
                    PromptResult keywords = mdiActiveDocument.Editor.GetKeywords(options);
                    if (keywords.Status != PromptStatus.OK)
                    {
                        return;
                    }
                    BlockTableRecord space;
                    if (keywords.StringResult == CadDrawingTools4.CadDrawingHelper.GetModelKeyword())
                    {
                        space = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    }
                    else if (keywords.StringResult == GetPaperSpaceKeyword())
                    {
                        space = transaction.GetObject(blockTable[BlockTableRecord.PaperSpace], OpenMode.ForWrite) as BlockTableRecord;
                    }
                    else
                    {
                        space = transaction.GetObject(database.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
                    }
                    Line line = new Line(new Point3d(17.109, 238.233, 139.53), new Point3d(231.234, 81.67, 206.73));
                    line.SetDatabaseDefaults();
                    space.AppendEntity(line);
                    transaction.AddNewlyCreatedDBObject(line, add: true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Builds the paper-space keyword from a fixed byte array using the encoding from
        /// GetCodePage(170). The prompt routines call it both to add the keyword and to recognise
        /// the reply.
        /// </summary>
        public static string GetPaperSpaceKeyword()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString([80, 97, 112, 101, 114]);
        }
        /// <summary>
        /// The gate is reversed here: the body runs only while flag 14308 is enabled. Apart from
        /// that and the end points, it matches AddLineToChosenSpace.
        /// </summary>
        public static void AddLineToChosenSpaceWhenEnabled()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(14308))
            {
                Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
                Database database = mdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    PromptKeywordOptions options = new PromptKeywordOptions("")
                    {
                        Message = FeatureFlags2.FeatureGate.GetCodePage(42398)
                    };
                    options.Keywords.Add(CadDrawingTools4.CadDrawingHelper.GetModelKeyword());
                    options.Keywords.Add(GetPaperSpaceKeyword());
                    options.Keywords.Add(CadDrawingTools4.CadDrawingHelper.ReadCodePageCaption());
                    options.AllowNone = false;
                    options.AppendKeywordsToMessage = true;
                    PromptResult keywords = mdiActiveDocument.Editor.GetKeywords(options);
                    if (keywords.Status != PromptStatus.OK)
                    {
                        return;
                    }
                    BlockTableRecord space;
                    if (keywords.StringResult == CadDrawingTools4.CadDrawingHelper.GetModelKeyword())
                    {
                        space = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    }
                    else if (keywords.StringResult == GetPaperSpaceKeyword())
                    {
                        space = transaction.GetObject(blockTable[BlockTableRecord.PaperSpace], OpenMode.ForWrite) as BlockTableRecord;
                    }
                    else
                    {
                        space = transaction.GetObject(database.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
                    }
                    Line line = new Line(new Point3d(193.36, 107.5, 44.31), new Point3d(141.246, 80.19, 21.97));
                    line.SetDatabaseDefaults();
                    space.AppendEntity(line);
                    transaction.AddNewlyCreatedDBObject(line, add: true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Prompts for a selection restricted by a one-entry filter and reports the result in an
        /// alert dialog.
        /// </summary>
        public static void CountSelectedEntities()
        {
            TypedValue[] filterList = new TypedValue[1];
            // DXF group code 0 filters on entity type, so only objects whose type name equals the
            // result of GetCircleTypeName can be selected.
            filterList.SetValue(new TypedValue(0, CadDrawingTools2.MainForm.GetCircleTypeName()), 0);
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            SelectionFilter filter = new SelectionFilter(filterList);
            PromptSelectionResult selection = editor.GetSelection(filter);
            // Any non-OK status, such as a cancel, shows the fixed zero-count text instead of a
            // number.
            if (selection.Status == PromptStatus.OK)
            {
                SelectionSet value = selection.Value;
                // The count is appended to the prefix text. For example, selecting 4 objects shows
                // the prefix followed by 4.
                Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountPrefix() + value.Count);
            }
            else
            {
                Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
            }
        }
        /// <summary>
        /// A space-choice routine whose line lies flat in the XY plane, from (2,5,0) to (10,7,0): 8
        /// units along X and 2 along Y. It runs only while gate 14312 is off.
        /// </summary>
        public static void AddLineAtOriginWithSpaceChoice()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(14312))
            {
            }
            else
            {
                Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
                Database database = mdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    PromptKeywordOptions options = new PromptKeywordOptions("")
                    {
                        Message = FeatureFlags2.FeatureGate.GetCodePage(42398)
                    };
                    options.Keywords.Add(CadDrawingTools4.CadDrawingHelper.GetModelKeyword());
                    options.Keywords.Add(GetPaperSpaceKeyword());
                    options.Keywords.Add(CadDrawingTools4.CadDrawingHelper.ReadCodePageCaption());
                    options.AllowNone = false;
                    options.AppendKeywordsToMessage = true;
                    PromptResult keywords = mdiActiveDocument.Editor.GetKeywords(options);
                    if (keywords.Status != PromptStatus.OK)
                    {
                        return;
                    }
                    BlockTableRecord space;
                    if (keywords.StringResult == CadDrawingTools4.CadDrawingHelper.GetModelKeyword())
                    {
                        space = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    }
                    else if (keywords.StringResult == GetPaperSpaceKeyword())
                    {
                        space = transaction.GetObject(blockTable[BlockTableRecord.PaperSpace], OpenMode.ForWrite) as BlockTableRecord;
                    }
                    else
                    {
                        space = transaction.GetObject(database.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
                    }
                    Line line = new Line(new Point3d(2.0, 5.0, 0.0), new Point3d(10.0, 7.0, 0.0));
                    line.SetDatabaseDefaults();
                    space.AppendEntity(line);
                    transaction.AddNewlyCreatedDBObject(line, add: true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to AddLineAtOriginWithSpaceChoice.
        /// </summary>
        public static void RunOriginLineCommand()
        {
            AddLineAtOriginWithSpaceChoice();
        }
        /// <summary>
        /// Renames a layer state only when the source name exists and the target name is still
        /// free, so it never renames onto a name already in use. In every other case it does
        /// nothing.
        /// </summary>
        public static void RenameLayerStateIfUnused()
        {
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string name = GetColorLinetypeKeyword();
            string name2 = CadSampleCommands.CadSampleCommands2.GetLinetypeLabelUtf8();
            if (layerStateManager.HasLayerState(name) && !layerStateManager.HasLayerState(name2))
            {
                layerStateManager.RenameLayerState(name, name2);
            }
        }
        /// <summary>
        /// Adds a single-line text object in model space at a fixed position with height 60.28. Its
        /// content comes from GetGreetingUnicodeText, and it runs only while gate 14316 is off.
        /// </summary>
        public static void AddTextToModelSpace()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(14316))
            {
            }
            else
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTableRecord modelSpace = (transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable)[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForWrite) as BlockTableRecord;
                    DBText dBText = new DBText();
                    dBText.SetDatabaseDefaults();
                    dBText.Position = new Point3d(48.178, 44.198, 97.174);
                    dBText.Height = 60.28;
                    dBText.TextString = GetGreetingUnicodeText();
                    modelSpace.AppendEntity(dBText);
                    transaction.AddNewlyCreatedDBObject(dBText, add: true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Builds text from a byte array in which every second byte is zero and decodes it with the
        /// encoding from GetCodePage(52). The gated prefix, controlled by gate 14320, holds 13
        /// bytes, an odd count. The suffix therefore starts with the zero that completes the
        /// prefix's last pair; splitting the array at any other point would shift every later pair.
        /// </summary>
        public static string GetGreetingUnicodeText()
        {
            byte[] chars = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(14320))
            {
            }
            else
            {
                chars = [72, 0, 101, 0, 108, 0, 108, 0, 111, 0, 44, 0, 32];
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString([.. chars, 0, 87, 0, 111, 0, 114, 0, 108, 0, 100, 0, 46, 0]);
        }
    }
}
