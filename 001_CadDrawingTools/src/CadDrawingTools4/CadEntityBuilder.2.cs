/*
 * Applies a series of edits to the active AutoCAD document. Each RunXxxPass method is a one-line
 * wrapper around a single worker. Most workers defined here open a transaction on the active
 * database, change model space, the layer table or the current text style, and then commit. The
 * layer-state workers call the LayerStateManager directly instead. Small static getters rebuild
 * keyword, layer-state, font and message text from byte arrays with a chosen Encoding, and the
 * workers look things up by those strings, so a getter's bytes and its encoding must agree for a
 * lookup to match. DrawCircleAndLines nests three transactions and lets a keyword prompt decide
 * whether the innermost changes survive.
 */
using System;
using System.Drawing;
using System.Text;
using System.ComponentModel;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;

namespace CadDrawingTools4
{
    public partial class CadEntityBuilder
    {
        /// <summary>
        /// The bytes are laid out two per character, with a zero second byte. The encoding is
        /// fetched by the name FeatureGate.DecryptString(84) returns, so the resulting text depends
        /// on how that encoding reads this layout.
        /// </summary>
        public static string GetGreetingText()
        {
            byte[] g = {
                (byte)'H', 0, (byte)'e', 0, (byte)'l', 0, (byte)'l', 0,
                (byte)'o', 0, (byte)',', 0, (byte)' ', 0, (byte)'W', 0,
                (byte)'o', 0, (byte)'r', 0, (byte)'l', 0, (byte)'d', 0,
                (byte)'.', 0
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.DecryptString(84)).GetString(g);
        }

        /// <summary>
        /// Calls SetTextStyleFiles, which rewrites the font files of the current text style.
        /// </summary>
        public static void RunSetupHeader()
        {
            {
                SetTextStyleFiles();
            }
        }

        public static void RunCleanupPass()
        {
            {
                PurgeLayerByName();
            }
        }

        public static void RunRefreshPass()
        {
            {
                DrawCircleAndLineWithPrompt();
            }
        }

        /// <summary>
        /// Every byte is ASCII, so UTF-8 decodes each byte as one character, and the result ends in
        /// a newline.
        /// </summary>
        public static string GetErrorPrefix()
        {
            byte[] g = {
                (byte)'E', (byte)'r', (byte)'r', (byte)'o', (byte)'r', 
                (byte)':', (byte)'\n'
            };
            return System.Text.Encoding.UTF8.GetString(g);
        }

        /// <summary>
        /// Each character takes four bytes: the low byte first, then three zeros. Encoding.UTF32
        /// reads exactly this little-endian layout, one character per group, and the result names
        /// the layer state that the restore methods look up.
        /// </summary>
        public static string GetLayerStateName()
        {
            byte[] g = {
                (byte)'C', 0, 0, 0, (byte)'o', 0, 0, 0,
                (byte)'l', 0, 0, 0, (byte)'o', 0, 0, 0,
                (byte)'r', 0, 0, 0, (byte)'L', 0, 0, 0,
                (byte)'i', 0, 0, 0, (byte)'n', 0, 0, 0,
                (byte)'e', 0, 0, 0, (byte)'t', 0, 0, 0,
                (byte)'y', 0, 0, 0, (byte)'p', 0, 0, 0,
                (byte)'e', 0, 0, 0
            };
            return System.Text.Encoding.UTF32.GetString(g);
        }

        /// <summary>
        /// Restores only color and linetype from the named layer state, passing 227 as the
        /// restore-flags argument. The HasLayerState check turns the call into a no-op when the
        /// state is absent.
        /// </summary>
        public static void RestoreSavedLayerState()
        {
            {
                LayerStateManager layerStates = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
                string stateName = GetLayerStateName();
                if (layerStates.HasLayerState(stateName))
                    layerStates.RestoreLayerState(stateName, ObjectId.Null, 227, LayerStateMasks.Color | LayerStateMasks.LineType);
            }
        }

        public static void RunLayerStagePass()
        {
            {
                RestoreSavedLayerState();
            }
        }

        /// <summary>
        /// Same kind of restore as RunLayerStagePass, but through RestoreAlternateLayerState, which
        /// passes different restore flags.
        /// </summary>
        public static void RunStagePassTwo()
        {
            {
                RestoreAlternateLayerState();
            }
        }

        public static void RunStagePassThree()
        {
            {
                RestoreLayerStateIfExists();
            }
        }

        /// <summary>
        /// RunExtraPassTwo calls the same worker, so the two passes behave the same.
        /// </summary>
        public static void RunStagePassFour()
        {
            {
                RestoreAltLayerState();
            }
        }

        public static void RunStagePassFive()
        {
            {
                CreateRadialDimensionLarge();
            }
        }

        public static void RunStagePassSix()
        {
            {
                CreateRotatedPolyline();
            }
        }

        public static void RunStagePassSeven()
        {
            {
                CreateSecondRotatedPolyline();
            }
        }

        public static void RunStagePassEight()
        {
            {
                CreateArcDimension();
            }
        }

        /// <summary>
        /// Uses the same bytes and the same encoding lookup as GetGreetingText, so both return the
        /// same text.
        /// </summary>
        public static string GetWelcomeText()
        {
            byte[] g = {
                (byte)'H', 0, (byte)'e', 0, (byte)'l', 0, (byte)'l', 0,
                (byte)'o', 0, (byte)',', 0, (byte)' ', 0, (byte)'W', 0,
                (byte)'o', 0, (byte)'r', 0, (byte)'l', 0, (byte)'d', 0,
                (byte)'.', 0
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.DecryptString(84)).GetString(g);
        }

        /// <summary>
        /// Shows how nested transactions behave. The circle belongs to the outer transaction, the
        /// line and color 188 to the middle one, and color 138 to the inner one. Nothing reaches
        /// the database until the outer transaction commits.
        /// </summary>
        public static void DrawCircleAndLines()
        {
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = db.TransactionManager;
                using(Transaction outerTransaction = transactionManager.StartTransaction())
                {
                    // The active-transaction count is printed after each start or end. In order it
                    // reads 1, 2, 3, 2, 1.
                    doc.Editor.WriteMessage(FeatureFlags.FeatureGate.DecryptString(42218) + transactionManager.NumberOfActiveTransactions.ToString());
                    BlockTable blockTable = outerTransaction.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = outerTransaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(25.218, 86.15, 75.251);
                    circle.Radius = 163.99;
                    modelSpace.AppendEntity(circle);
                    outerTransaction.AddNewlyCreatedDBObject(circle, true);
                    // The middle and inner transactions use try/finally instead of using. Disposal
                    // still happens on an exception, and an uncommitted transaction is rolled back
                    // when disposed.
                    Transaction middleTransaction = transactionManager.StartTransaction();
                    try
                    {
                        doc.Editor.WriteMessage(FeatureFlags.FeatureGate.DecryptString(42218) + transactionManager.NumberOfActiveTransactions.ToString());
                        // The circle was opened under the outer transaction, but a change made
                        // while a nested transaction is active belongs to that nested transaction.
                        circle.ColorIndex = 188;
                        Line line = new Line(new Point3d(63.226, 17.79, 159.4), new Point3d(227.41, 144.37, 6.155));
                        line.SetDatabaseDefaults();
                        line.ColorIndex = 107;
                        modelSpace.AppendEntity(line);
                        middleTransaction.AddNewlyCreatedDBObject(line, true);
                        Transaction innerTransaction = transactionManager.StartTransaction();
                        try
                        {
                            doc.Editor.WriteMessage(FeatureFlags.FeatureGate.DecryptString(42218) + transactionManager.NumberOfActiveTransactions.ToString());
                            circle.ColorIndex = 138;
                            doc.Editor.WriteMessage(FeatureFlags.FeatureGate.DecryptString(35108));
                            // Regen runs before the prompt so the user sees the inner color, 138,
                            // while choosing.
                            doc.Editor.Regen();
                            PromptKeywordOptions keywordOptions = new PromptKeywordOptions("");
                            keywordOptions.Message = FeatureFlags.FeatureGate.DecryptString(42286);
                            keywordOptions.Keywords.Add(GetYesKeyword());
                            keywordOptions.Keywords.Add(GetNegativeKeyword());
                            keywordOptions.Keywords.Default = GetNegativeKeyword();
                            // AllowNone lets the user just press Enter, and GetNegativeKeyword is
                            // offered as the default answer.
                            keywordOptions.AllowNone = true;
                            // Only a result exactly equal to the yes keyword aborts the inner
                            // transaction. That undoes only its change, leaving the circle at 188
                            // as set by the middle transaction. Any other result commits, so the
                            // circle keeps 138.
                            if (doc.Editor.GetKeywords(keywordOptions).StringResult == GetYesKeyword())
                            {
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
                                innerTransaction.Dispose();
                        }
                        doc.Editor.WriteMessage(FeatureFlags.FeatureGate.DecryptString(42218) + transactionManager.NumberOfActiveTransactions.ToString());
                        // Committing the middle transaction folds the line and its colors into the
                        // outer transaction. An exception before this point rolls them back
                        // through the finally block.
                        middleTransaction.Commit();
                    }
                    finally
                    {
                        if (middleTransaction != null)
                            middleTransaction.Dispose();
                    }
                    doc.Editor.WriteMessage(FeatureFlags.FeatureGate.DecryptString(42218) + transactionManager.NumberOfActiveTransactions.ToString());
                    // The outer commit is the step that writes the circle, the line and the
                    // surviving color to the database.
                    outerTransaction.Commit();
                }
            }
        }

        public static void RunDrawPass()
        {
            {
                DrawCircleAndLines();
            }
        }

        /// <summary>
        /// Uses the two-byte layout and the DecryptString(84) encoding, like GetGreetingText.
        /// </summary>
        public static string GetSecondaryLabel()
        {
            byte[] g = {
                (byte)'A', 0, (byte)'N', 0, (byte)'S', 0,
                (byte)'I', 0, (byte)'3', 0, (byte)'1', 0
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.DecryptString(84)).GetString(g);
        }

        /// <summary>
        /// Uses the four-bytes-per-character UTF-32 layout. DrawCircleAndLines compares the prompt
        /// result to this value with ordinal, case-sensitive ==.
        /// </summary>
        public static string GetYesKeyword()
        {
            byte[] g = {
                (byte)'Y', 0, 0, 0, (byte)'e', 0, 0, 0,
                (byte)'s', 0, 0, 0
            };
            return System.Text.Encoding.UTF32.GetString(g);
        }

        /// <summary>
        /// A single byte decoded as UTF-7 gives a one-character layer name, which CloneLayerRecord
        /// uses as its source.
        /// </summary>
        public static string GetSourceLayerName()
        {
            byte[] g = { 48 };
            return System.Text.Encoding.UTF7.GetString(g);
        }

        /// <summary>
        /// Copies an existing layer record under a new name. The copy gets the source's properties,
        /// and the source layer is left unchanged.
        /// </summary>
        public static void CloneLayerRecord()
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using(Transaction transaction = db.TransactionManager.StartTransaction())
            {
                LayerTable layerTable = transaction.GetObject(db.LayerTableId, OpenMode.ForWrite) as LayerTable;
                // The layer-table indexer needs the source layer to exist. Clone returns a
                // detached copy that is not yet in any database.
                LayerTableRecord layerCopy = (transaction.GetObject(layerTable[GetSourceLayerName()], OpenMode.ForRead) as LayerTableRecord).Clone() as LayerTableRecord;
                // The copy must be renamed before Add, because the table keys its records by name.
                layerCopy.Name = FeatureFlags.FeatureGate.DecryptString(42104);
                layerTable.Add(layerCopy);
                // Registering the new record lets the transaction own it, so Commit writes it and
                // an abort discards it.
                transaction.AddNewlyCreatedDBObject(layerCopy, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Adds an open, three-vertex polyline to model space in one transaction.
        /// </summary>
        public static void AddPolylineToModelSpace()
        {
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using(Transaction transaction = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    // After the point come the bulge, start width and end width. A bulge is the
                    // tangent of a quarter of the arc angle. For example, 14.191 gives 4 ×
                    // atan(14.191) ≈ 6.0 rad, an arc of about 344°.
                    polyline.AddVertexAt(0, new Point2d(228.6, 136.191), 14.191, 7.112, 41.4);
                    polyline.AddVertexAt(1, new Point2d(217.44, 193.199), 191.62, 244.199, 131.108);
                    // The polyline is not set to Closed, so this last vertex starts no segment,
                    // and its bulge and widths draw nothing.
                    polyline.AddVertexAt(2, new Point2d(99.216, 88.247), 215.104, 120.202, 56.183);
                    modelSpace.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Same text as GetErrorPrefix, built from the four-byte UTF-32 layout.
        /// </summary>
        public static string GetErrorPrefixUtf32()
        {
            byte[] g = {
                (byte)'E', 0, 0, 0, (byte)'r', 0, 0, 0,
                (byte)'r', 0, 0, 0, (byte)'o', 0, 0, 0,
                (byte)'r', 0, 0, 0, (byte)':', 0, 0, 0,
                (byte)'\n', 0, 0, 0
            };
            return System.Text.Encoding.UTF32.GetString(g);
        }

        public static void RunFinalizePass()
        {
            {
                ApplyAlternateTextStyle();
            }
        }

        /// <summary>
        /// db.Textstyle is the id of the current text style. Both the font file and the big font
        /// file come from CadToolsForm getters in another namespace.
        /// </summary>
        public static void SetTextStyleFiles()
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using(Transaction transaction = db.TransactionManager.StartTransaction())
            {
                TextStyleTableRecord textStyle = transaction.GetObject(db.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
                textStyle.BigFontFileName = CadDrawingTools2.CadToolsForm.GetBigFontFileName();
                textStyle.FileName = CadDrawingTools2.CadToolsForm.GetFontFilePath();
                transaction.Commit();
            }
        }

        /// <summary>
        /// GetFontFaceName supplies the typeface name ReplaceTextStyleFont installs. None of the
        /// bytes is '+', which starts a shifted sequence in UTF-7, so each byte decodes as itself.
        /// </summary>
        public static string GetFontFaceName()
        {
            byte[] g = {
                (byte)'P', (byte)'l', (byte)'a', (byte)'y',
                (byte)'B', (byte)'i', (byte)'l', (byte)'l'
            };
            return System.Text.Encoding.UTF7.GetString(g);
        }

        public static void RunCheckPass()
        {
            {
                PurgeLayerWithLimit();
            }
        }

        public static void RunPolylinePass()
        {
            {
                AddPolylineToModelSpace();
            }
        }

        /// <summary>
        /// Performs the same steps as SetTextStyleFiles on the same current text style.
        /// </summary>
        public static void ApplyAlternateTextStyle()
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using(Transaction transaction = db.TransactionManager.StartTransaction())
            {
                TextStyleTableRecord textStyle = transaction.GetObject(db.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
                textStyle.BigFontFileName = CadDrawingTools2.CadToolsForm.GetBigFontFileName();
                textStyle.FileName = CadDrawingTools2.CadToolsForm.GetFontFilePath();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Removes the item at startIndex by shifting every later item down one slot. Entries must
        /// hold slots 0 through EntryCount. For example, with EntryCount 3, four slots and
        /// startIndex 1: slot 1 takes slot 2, slot 2 takes slot 3, EntryCount becomes 2, and the
        /// array shrinks to three slots.
        /// </summary>
        public void TrimEntries(int startIndex)
        {
            for (int q = startIndex; q <= EntryCount - 1; q++)
            {
                Entries[q] = Entries[q + 1];
            }
            EntryCount -= 1;
            // Resizing to EntryCount + 1 keeps the extra slot beyond the last counted index that
            // the next call's q + 1 read relies on.
            System.Array.Resize(ref Entries, EntryCount + 1);
        }

        public static void RunTrimPass()
        {
            {
                PurgeConfiguredLayer();
            }
        }

        public static void RunLayerPass()
        {
            {
                CloneLayerRecord();
            }
        }

        /// <summary>
        /// Same letters as GetFontFaceName, built from the UTF-32 four-byte layout.
        /// </summary>
        public static string GetFontStyleName()
        {
            byte[] g = {
                (byte)'P', 0, 0, 0, (byte)'l', 0, 0, 0,
                (byte)'a', 0, 0, 0, (byte)'y', 0, 0, 0,
                (byte)'B', 0, 0, 0, (byte)'i', 0, 0, 0,
                (byte)'l', 0, 0, 0, (byte)'l', 0, 0, 0
            };
            return System.Text.Encoding.UTF32.GetString(g);
        }

        public static void RunTextPass()
        {
            {
                ReplaceTextStyleFont();
            }
        }

        /// <summary>
        /// Does the same guarded color and linetype restore as RestoreSavedLayerState, but with 69
        /// as the restore flags.
        /// </summary>
        public static void RestoreAlternateLayerState()
        {
            {
                LayerStateManager layerStates = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
                if (layerStates.HasLayerState(GetLayerStateName()))
                    layerStates.RestoreLayerState(GetLayerStateName(), ObjectId.Null, 69, LayerStateMasks.Color | LayerStateMasks.LineType);
            }
        }

        /// <summary>
        /// Same steps as AddPolylineToModelSpace, with different points, bulges and widths.
        /// </summary>
        public static void AddAlternatePolyline()
        {
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using(Transaction transaction = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    polyline.AddVertexAt(0, new Point2d(217.128, 235.21), 52.171, 116.105, 247.202);
                    polyline.AddVertexAt(1, new Point2d(249.1, 150.6), 250.181, 53.167, 89.251);
                    polyline.AddVertexAt(2, new Point2d(72.11, 29.22), 43.107, 118.236, 170.224);
                    modelSpace.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Runs through RunPolylinePass, so it ends up in AddPolylineToModelSpace.
        /// </summary>
        public static void RunAltPolylinePass()
        {
            {
                RunPolylinePass();
            }
        }

        public static void RunNotePass()
        {
            {
                AddAlternatePolyline();
            }
        }

        public static void RunSelectionPass()
        {
            {
                RecolorSelectedEntities();
            }
        }

        /// <summary>
        /// Sets color index 170 on every entity the user selects.
        /// </summary>
        public static void RecolorSelectedEntities()
        {
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                using(Transaction transaction = doc.Database.TransactionManager.StartTransaction())
                {
                    PromptSelectionResult selectionResult = doc.Editor.GetSelection();
                    // Commit happens only when the selection returns OK. On cancel, the using
                    // block disposes the uncommitted transaction, which rolls it back, though
                    // nothing was changed.
                    if(selectionResult.Status == PromptStatus.OK)
                    {
                        SelectionSet selection = selectionResult.Value;
                        foreach(SelectedObject selected in selection)
                        {
                            // The "as Entity" cast yields null for a selected object that is not
                            // an entity, and such objects are skipped.
                            Entity entity = transaction.GetObject(selected.ObjectId, OpenMode.ForWrite) as Entity;
                            if(entity != null)
                            {
                                entity.ColorIndex = 170;
                            }
                        }
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Passes both values straight to HasCrossingSegment and returns its result unchanged.
        /// </summary>
        public bool CheckPointInRange(double first, double second)
        {
            return HasCrossingSegment(first, second);
        }

        public static void RunExtraPassOne()
        {
            {
                SetActiveLinetypeByName();
            }
        }

        public static void RunAuxPass()
        {
            {
                RunPartFifteen();
            }
        }

        public static void RunExtraPassTwo()
        {
            {
                RestoreAltLayerState();
            }
        }

        /// <summary>
        /// Swaps only the typeface of the current text style and keeps its other font attributes.
        /// </summary>
        public static void ReplaceTextStyleFont()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using(Transaction transaction = db.TransactionManager.StartTransaction())
            {
                TextStyleTableRecord textStyle = transaction.GetObject(db.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
                Autodesk.AutoCAD.GraphicsInterface.FontDescriptor currentFont = textStyle.Font;
                // Bold, italic, character set, and pitch and family are copied from the current
                // FontDescriptor, so only the face name changes.
                Autodesk.AutoCAD.GraphicsInterface.FontDescriptor newFont = new Autodesk.AutoCAD.GraphicsInterface.FontDescriptor(GetFontFaceName(), currentFont.Bold, currentFont.Italic, currentFont.CharacterSet, currentFont.PitchAndFamily);
                textStyle.Font = newFont;
                // The regen runs before Commit, while the transaction is still open.
                doc.Editor.Regen();
                transaction.Commit();
            }
        }

        /// <summary>
        /// The encoding comes from the name DecryptString(0) returns. DrawCircleAndLines offers
        /// this keyword and uses it as the prompt's default.
        /// </summary>
        public static string GetNegativeKeyword()
        {
            byte[] g = {
                (byte)'N', (byte)'o'
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.DecryptString(0)).GetString(g);
        }

        /// <summary>
        /// No byte is '+', so UTF-7 decodes each ASCII byte as the same character, and the result
        /// matches GetErrorPrefix.
        /// </summary>
        public static string GetErrorPrefixUtf7()
        {
            byte[] g = {
                (byte)'E', (byte)'r', (byte)'r', (byte)'o', (byte)'r', 
                (byte)':', (byte)'\n'
            };
            return System.Text.Encoding.UTF7.GetString(g);
        }

        /// <summary>
        /// Two ASCII bytes, decoded with the encoding named by DecryptString(0).
        /// </summary>
        public static string GetShortCode()
        {
            byte[] g = {
                (byte)'3', (byte)'8'
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.DecryptString(0)).GetString(g);
        }

        /// <summary>
        /// Same letters as GetFontFaceName, in the two-byte layout and decoded with the
        /// DecryptString(84) encoding.
        /// </summary>
        public static string GetFontTitle()
        {
            byte[] g = {
                (byte)'P', 0, (byte)'l', 0, (byte)'a', 0, (byte)'y', 0,
                (byte)'B', 0, (byte)'i', 0, (byte)'l', 0, (byte)'l', 0
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.DecryptString(84)).GetString(g);
        }

        /// <summary>
        /// RunRefreshPass calls the same worker, so the two passes behave the same.
        /// </summary>
        public static void RunFinalPass()
        {
            {
                DrawCircleAndLineWithPrompt();
            }
        }

        /// <summary>
        /// RunTrimPass calls the same worker, so the two passes behave the same.
        /// </summary>
        public static void RunClosingPass()
        {
            {
                PurgeConfiguredLayer();
            }
        }

        /// <summary>
        /// Same bytes as GetErrorPrefix, but decoded with the encoding named by DecryptString(0),
        /// as in GetNegativeKeyword.
        /// </summary>
        public static string GetErrorPrefixDefault()
        {
            byte[] g = {
                (byte)'E', (byte)'r', (byte)'r', (byte)'o', (byte)'r', 
                (byte)':', (byte)'\n'
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.DecryptString(0)).GetString(g);
        }
    }
}
