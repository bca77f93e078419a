/*
 * Adds to a partial class of AutoCAD drawing samples. Static methods open a transaction on the
 * active document's database, append entities to model space and commit, and many thin wrappers
 * forward to them or to other members of the class. Instance methods add entries to Measurements
 * or return computed values. The two keyword-prompt methods nest three transactions, print the
 * active-transaction count at each level, and let the user's keyword decide whether the innermost
 * one commits or aborts. Several small methods build strings by decoding fixed byte arrays with
 * different encodings, and some of those strings feed the keyword prompts.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Internal.ApplicationServices;
using Autodesk.AutoCAD.Internal.AppModules;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using CadDrawingTools;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using TransactionManager = Autodesk.AutoCAD.DatabaseServices.TransactionManager;
using System.Windows;
using System.Windows.Forms;

namespace App.Drawing
{
    public partial class DrawingSamples2
    {
        /// <summary>
        /// Runs only when gate 34016 is not enabled, because the enabled branch is empty. Draws a
        /// circle in the outer transaction, then recolors it in two nested transactions so the
        /// final color shows whether the innermost one was kept.
        /// </summary>
        public static void DrawCircleWithKeywordPrompt()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(34016))
            {
            }
            else
            {
                Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
                Database database = mdiActiveDocument.Database;
                TransactionManager transactionManager = database.TransactionManager;
                // The outermost transaction is disposed by the using block even if an exception
                // escapes. Its own Commit at the end is what makes every nested change permanent.
                using (Transaction transaction = transactionManager.StartTransaction())
                {
                    // The count printed here is 1. It becomes 2 and 3 as nested transactions
                    // start, then drops back to 2 and 1 as each is disposed.
                    mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Only model space is opened for write, since entities are appended to it; the
                    // block table is just read to find its id.
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    // Defaults are applied first so that the center, radius and later colors set
                    // explicitly override them.
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(247.145, 73.122, 107.19);
                    circle.Radius = 177.197;
                    blockTableRecord.AppendEntity(circle);
                    // The circle is registered with the outermost transaction, so it stays in the
                    // drawing even when an inner transaction aborts; only its later property
                    // changes depend on the inner ones.
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    // Starting a transaction while another is active nests it. The try/finally
                    // disposes it before control returns to the outer level.
                    Transaction transaction2 = transactionManager.StartTransaction();
                    try
                    {
                        mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                        // This color is set under the middle transaction and is kept because that
                        // transaction commits into the outer one.
                        circle.ColorIndex = 146;
                        Line line = new Line(new Point3d(13.203, 173.102, 245.2), new Point3d(26.51, 69.3, 147.59));
                        line.SetDatabaseDefaults();
                        line.ColorIndex = 20;
                        blockTableRecord.AppendEntity(line);
                        // The line belongs to the middle transaction, so it survives only because
                        // that transaction commits.
                        transaction2.AddNewlyCreatedDBObject(line, true);
                        Transaction transaction3 = transactionManager.StartTransaction();
                        try
                        {
                            mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                            // A tentative change made in the innermost transaction. For example,
                            // if it commits the circle ends with color 90; if it aborts the color
                            // rolls back to 146.
                            circle.ColorIndex = 90;
                            mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
                            // Regen redraws the view so the user sees the tentative color before
                            // answering the prompt.
                            mdiActiveDocument.Editor.Regen();
                            // promptKeywordOptions2 refers to the same options object, not a copy,
                            // so the keywords added through it go to the prompt built here.
                            PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions("");
                            promptKeywordOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
                            PromptKeywordOptions promptKeywordOptions2 = promptKeywordOptions;
                            promptKeywordOptions2.Keywords.Add(GetYesKeyword());
                            promptKeywordOptions2.Keywords.Add(GetUtf8NoKeywordText());
                            // The default keyword comes from GetNoKeywordDefault, which is decoded
                            // from UTF-32 bytes rather than from the same source as the listed
                            // keywords.
                            promptKeywordOptions2.Keywords.Default = GetNoKeywordDefault();
                            // AllowNone lets the user press Enter without typing a keyword.
                            promptKeywordOptions2.AllowNone = true;
                            // Only an exact string match with GetNoLabel aborts the innermost
                            // transaction; any other StringResult commits it.
                            if (mdiActiveDocument.Editor.GetKeywords(promptKeywordOptions2).StringResult == GetNoLabel())
                            {
                                transaction3.Abort();
                            }
                            else
                            {
                                transaction3.Commit();
                            }
                        }
                        finally
                        {
                            if (transaction3 != null)
                            {
                                ((IDisposable)transaction3).Dispose();
                            }
                        }
                        // With the innermost transaction disposed, the count printed here is back
                        // to 2.
                        mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                        // Committing the middle level hands the line and its color change to the
                        // outer transaction, which still has to commit.
                        transaction2.Commit();
                    }
                    finally
                    {
                        if (transaction2 != null)
                        {
                            ((IDisposable)transaction2).Dispose();
                        }
                    }
                    mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                    // The count printed just before is 1. This commit writes the circle, the line
                    // and the surviving colors to the database.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Appends the entry to Measurements; AddRecord and AddItem do exactly the same.
        /// </summary>
        public void AddEntry(CadDrawingHelper entry)
        {
            this.Measurements.Add(entry);
        }

        /// <summary>
        /// Forwards to DrawCircleWithKeywordPrompt, as RunNextStepSevenCommand and
        /// RunSecondaryCommand also do.
        /// </summary>
        public static void RunNextStepTenCommand()
        {
            DrawCircleWithKeywordPrompt();
        }

        public void AddRecord(CadDrawingHelper entry)
        {
            this.Measurements.Add(entry);
        }

        public static void RunNextStepSevenCommand()
        {
            DrawCircleWithKeywordPrompt();
        }

        public static void RunSecondaryCommand()
        {
            DrawCircleWithKeywordPrompt();
        }

        /// <summary>
        /// Delegates to SaveEntry; ForwardEntry reaches this method as well.
        /// </summary>
        public void StoreEntry(CadDrawingHelper entry)
        {
            SaveEntry(entry);
        }

        /// <summary>
        /// Returns whatever GetTotal computes.
        /// </summary>
        public double ReadDoubleValue()
        {
            return GetTotal();
        }

        /// <summary>
        /// Decodes six fixed bytes with UTF-7; GetCenterText decodes the same bytes with an
        /// encoding named by GetCodePage(170).
        /// </summary>
        public static string GetContentName()
        {
            byte[] bytes = new byte[] { 67, 101, 110, 116, 101, 114 };
            return Encoding.UTF7.GetString(bytes);
        }

        public static void RunPolylineSetupCommand()
        {
            RunPolylineSetup();
        }

        /// <summary>
        /// Runs only when gate 34028 is enabled. An arc and the straight line joining its ends form
        /// a closed boundary that is hatched, and a separate circle is added as a second loop.
        /// </summary>
        public static void DrawArcLineHatch()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(34028))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The Arc constructor takes center, radius, start angle and end angle, with
                    // the angles in radians.
                    Arc arc = new Arc(new Point3d(236.47, 159.154, 0.0), 70.235, 80.71, 249.141595);
                    arc.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(arc);
                    transaction.AddNewlyCreatedDBObject(arc, true);
                    // The line runs from the arc's own start point to its end point, so the two
                    // curves meet end to end and close the boundary even if the arc's angles
                    // change.
                    Line line = new Line(arc.StartPoint, arc.EndPoint);
                    line.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(line);
                    transaction.AddNewlyCreatedDBObject(line, true);
                    // Object ids exist only after AppendEntity, so the collection is filled after
                    // both curves are in model space.
                    ObjectIdCollection objectIdCollection = new ObjectIdCollection();
                    objectIdCollection.Add(arc.ObjectId);
                    objectIdCollection.Add(line.ObjectId);
                    Hatch hatch = new Hatch();
                    // The hatch is added to model space and the transaction before its pattern and
                    // loops are set, so it is already in the database when it is made associative
                    // and linked to the boundary ids.
                    blockTableRecord.AppendEntity(hatch);
                    transaction.AddNewlyCreatedDBObject(hatch, true);
                    hatch.SetDatabaseDefaults();
                    hatch.SetHatchPattern(HatchPatternType.PreDefined, GetAnsiLabel());
                    hatch.Associative = true;
                    // The arc and line together form the outermost loop.
                    hatch.AppendLoop(HatchLoopTypes.Outermost, objectIdCollection);
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(195.7, 145.184, 0.0);
                    circle.Radius = 33.242;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    // The collection is cleared and reused so that the next loop holds only the
                    // circle.
                    objectIdCollection.Clear();
                    objectIdCollection.Add(circle.ObjectId);
                    // The circle becomes a second loop of the same hatch.
                    hatch.AppendLoop(HatchLoopTypes.Default, objectIdCollection);
                    // EvaluateHatch computes the fill from the loops that were appended.
                    hatch.EvaluateHatch(true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards to RunBatchTen.
        /// </summary>
        public static void RunBatchTenCommand()
        {
            RunBatchTen();
        }

        /// <summary>
        /// Forwards to DrawText; ExecuteTextCommand and RunTextCommand reach DrawText through this
        /// chain.
        /// </summary>
        public static void InvokeTextCommand()
        {
            DrawText();
        }

        public static void ExecuteTextCommand()
        {
            InvokeTextCommand();
        }

        /// <summary>
        /// Runs only when gate 34032 is enabled, and adds one single-line text entity to model
        /// space with its string taken from GetGreetingText.
        /// </summary>
        public static void DrawText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(34032))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    DBText dbtext = new DBText();
                    // Defaults are applied before the position and height so those explicit values
                    // are the ones kept.
                    dbtext.SetDatabaseDefaults();
                    dbtext.Position = new Point3d(28.158, 182.92, 70.59);
                    dbtext.Height = 195.126;
                    dbtext.TextString = GetGreetingText();
                    blockTableRecord.AppendEntity(dbtext);
                    transaction.AddNewlyCreatedDBObject(dbtext, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards to RunBatchTwentyTwo, not to DrawText.
        /// </summary>
        public static void RunTextDrawing()
        {
            RunBatchTwentyTwo();
        }

        /// <summary>
        /// Calls DrawText directly, without going through the wrapper chain.
        /// </summary>
        public static void RunAuxiliaryCommand()
        {
            DrawText();
        }

        /// <summary>
        /// Forwards to SetCurrentLinetype.
        /// </summary>
        public static void RunLinetypeCommand()
        {
            SetCurrentLinetype();
        }

        /// <summary>
        /// The global:: prefix resolves DrawingSamples from the root namespace instead of relative
        /// to App.Drawing.
        /// </summary>
        public string GetDescription()
        {
            return global::DrawingSamples.DrawingCommands.GetDescriptionText();
        }

        /// <summary>
        /// Runs only when gate 34036 is not enabled. It follows the same nested-transaction flow as
        /// DrawCircleWithKeywordPrompt with other coordinates and colors, but it tests the answer
        /// against GetNoText, the same method that supplies the second keyword.
        /// </summary>
        public static void DrawCircleWithKeywordPrompt2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(34036))
            {
            }
            else
            {
                Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
                Database database = mdiActiveDocument.Database;
                TransactionManager transactionManager = database.TransactionManager;
                using (Transaction transaction = transactionManager.StartTransaction())
                {
                    mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(63.115, 62.16, 113.161);
                    circle.Radius = 229.4;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    Transaction transaction2 = transactionManager.StartTransaction();
                    try
                    {
                        mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                        circle.ColorIndex = 213;
                        Line line = new Line(new Point3d(10.6, 48.22, 111.52), new Point3d(51.128, 160.152, 46.193));
                        line.SetDatabaseDefaults();
                        line.ColorIndex = 199;
                        blockTableRecord.AppendEntity(line);
                        transaction2.AddNewlyCreatedDBObject(line, true);
                        Transaction transaction3 = transactionManager.StartTransaction();
                        try
                        {
                            mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                            // If the innermost transaction commits the circle ends with color 122;
                            // if it aborts the color reverts to 213, set at the middle level.
                            circle.ColorIndex = 122;
                            mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
                            mdiActiveDocument.Editor.Regen();
                            PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions("");
                            promptKeywordOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
                            PromptKeywordOptions promptKeywordOptions2 = promptKeywordOptions;
                            promptKeywordOptions2.Keywords.Add(GetYesKeyword());
                            promptKeywordOptions2.Keywords.Add(GetNoText());
                            promptKeywordOptions2.Keywords.Default = GetNoKeywordDefault();
                            promptKeywordOptions2.AllowNone = true;
                            // The listed keyword and the compared string both come from GetNoText,
                            // so choosing that keyword matches exactly and aborts.
                            if (mdiActiveDocument.Editor.GetKeywords(promptKeywordOptions2).StringResult == GetNoText())
                            {
                                transaction3.Abort();
                            }
                            else
                            {
                                transaction3.Commit();
                            }
                        }
                        finally
                        {
                            if (transaction3 != null)
                            {
                                ((IDisposable)transaction3).Dispose();
                            }
                        }
                        mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                        transaction2.Commit();
                    }
                    finally
                    {
                        if (transaction2 != null)
                        {
                            ((IDisposable)transaction2).Dispose();
                        }
                    }
                    mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes the same two bytes as GetNoText, but with UTF-7 instead of UTF-8.
        /// </summary>
        public static string GetNoLabel2()
        {
            byte[] bytes = new byte[] { 78, 111 };
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Forwards to ShowDistancePrompt.
        /// </summary>
        public static void RunDistanceCommand()
        {
            ShowDistancePrompt();
        }

        /// <summary>
        /// Forwards to DrawCircleWithKeywordPrompt2, as RunTertiaryCommand and RunExtraCommand also
        /// do.
        /// </summary>
        public static void RunDrawingSequenceCommand()
        {
            DrawCircleWithKeywordPrompt2();
        }

        /// <summary>
        /// Returns ComputeAverage; ReadLastMeasurement returns the same value.
        /// </summary>
        public double GetRadiusValue()
        {
            return ComputeAverage();
        }

        public static void RunTextCommand()
        {
            ExecuteTextCommand();
        }

        public static void RunDistanceAlertCommand()
        {
            ShowDistanceAlertAlt();
        }

        /// <summary>
        /// Decodes four bytes with the encoding named by GetCodePage(52), the same lookup
        /// GetYesKeyword uses, so the length of the result depends on that encoding.
        /// </summary>
        public static string GetSeparatorText2()
        {
            byte[] bytes = new byte[] { 46, 0, 32, 0 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetYesKeyword()
        {
            byte[] bytes = new byte[] { 89, 0, 101, 0, 115, 0 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// UTF-32 reads four bytes per character, so these eight bytes yield exactly two
        /// characters.
        /// </summary>
        public static string GetNoKeywordDefault()
        {
            byte[] bytes = new byte[] { 78, 0, 0, 0, 111, 0, 0, 0 };
            return Encoding.UTF32.GetString(bytes);
        }

        public static void RunTertiaryCommand()
        {
            DrawCircleWithKeywordPrompt2();
        }

        public void AddItem(CadDrawingHelper entry)
        {
            this.Measurements.Add(entry);
        }

        /// <summary>
        /// Forwards to RunBatchTwentySix.
        /// </summary>
        public static void RunStyleCommand()
        {
            RunBatchTwentySix();
        }

        /// <summary>
        /// Forwards to DrawArcLineHatchCircle.
        /// </summary>
        public static void RunBlockCommand()
        {
            DrawArcLineHatchCircle();
        }

        public static string GetNoText()
        {
            byte[] bytes = new byte[] { 78, 111 };
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// When gate 34040 is not enabled, allocates 13 bytes with only the first seven set. The
        /// last six are filled in below, and then all 13 bytes are decoded with UTF-8.
        /// </summary>
        public static string GetColorLinetypeName()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(34040))
            {
            }
            else
            {
                bytes = new byte[]
                {
                    67,
                    111,
                    108,
                    111,
                    114,
                    76,
                    105,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0
                };
            }
            // Indexes 7 through 12 are written one by one after the allocation, so the array is
            // complete only once these six assignments have run.
            bytes[7] = 110;
            bytes[8] = 101;
            bytes[9] = 116;
            bytes[10] = 121;
            bytes[11] = 112;
            bytes[12] = 101;
            return Encoding.UTF8.GetString(bytes);
        }

        public static string GetCenterText()
        {
            byte[] bytes = new byte[] { 67, 101, 110, 116, 101, 114 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunDisplayCommand()
        {
            ShowDistanceAlert();
        }

        /// <summary>
        /// Forwards to SetCurrentLayerFromPrompt.
        /// </summary>
        public static void RunLayerCommand()
        {
            SetCurrentLayerFromPrompt();
        }

        /// <summary>
        /// Forwards to DrawOffsetPolyline6.
        /// </summary>
        public static void RunCircleAlertCommand()
        {
            DrawOffsetPolyline6();
        }

        public double ReadLastMeasurement()
        {
            return ComputeAverage();
        }

        public static void RunExtraCommand()
        {
            DrawCircleWithKeywordPrompt2();
        }

        /// <summary>
        /// Reaches SaveEntry through StoreEntry.
        /// </summary>
        public void ForwardEntry(CadDrawingHelper entry)
        {
            this.StoreEntry(entry);
        }

        /// <summary>
        /// Forwards to DrawDBTextAtPosition.
        /// </summary>
        public static void RunAlignmentCommand()
        {
            DrawDBTextAtPosition();
        }

        /// <summary>
        /// Forwards to RunFinalStep.
        /// </summary>
        public static void RunFinalCommand()
        {
            RunFinalStep();
        }
    }
}
