/*
 * Adds sample entities (four-point solids, lines, circles and multiline text) to the active
 * drawing, counts the entities a user picks through a three-item selection filter, and builds
 * short strings from fixed byte arrays. Each method that draws or prompts first checks a
 * FeatureGate flag; some run only when their flag is on and others only when it is off. Each
 * drawing method opens the block table for read and the target space record for write, then
 * appends and registers every new entity and commits, all in one transaction. The Run* methods
 * take no arguments and each forwards to one of these workers.
 */
namespace AutoCadSamples2
{
    using System;
    using System.Text;
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.EditorInput;
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.AutoCAD.Runtime;
    using ApplicationServices = Autodesk.AutoCAD.ApplicationServices;

    public partial class DrawingSamples2
    {
        // Methods
        public static void AddSolidsToModelSpace()
        {
            // Nothing is drawn unless flag 32264 reports disabled; when it is enabled the method
            // returns without opening a transaction.
            bool enabled = FeatureFlags2.FeatureGate.IsEnabled(32264);
            if (!enabled)
            {
                Database current = ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = current.TransactionManager.StartTransaction())
                {
                    // Read access to the block table is enough to look up the model space id; only
                    // the record that receives the entities is opened for write.
                    BlockTable table = transaction.GetObject(current.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Solid firstSolid = new Solid(new Point3d(94.2, 19.21, 156.191), new Point3d(238.32, 88.255, 243.175), new Point3d(46.4, 75.22, 164.209), new Point3d(250.103, 216.142, 242.94));
                    // SetDatabaseDefaults gives the entity the working database's current layer,
                    // color, linetype and similar settings, not the bare constructor values.
                    firstSolid.SetDatabaseDefaults();
                    record.AppendEntity(firstSolid);
                    // Passing true hands the entity to the transaction, so a commit keeps it and
                    // an abort or a dispose without commit rolls it back.
                    transaction.AddNewlyCreatedDBObject(firstSolid, true);
                    Solid secondSolid = new Solid(new Point3d(69.175, 15.17, 86.234), new Point3d(27.82, 43.138, 219.23), new Point3d(150.23, 205.69, 5.185), new Point3d(1.168, 167.148, 201.3));
                    secondSolid.SetDatabaseDefaults();
                    record.AppendEntity(secondSolid);
                    transaction.AddNewlyCreatedDBObject(secondSolid, true);
                    // Both solids are saved together on commit; if an exception escapes earlier,
                    // disposing the transaction discards both.
                    transaction.Commit();
                }
            }
        }

        public static void CountSelectedEntities()
        {
            // This method runs only when its flag is on, the opposite polarity to
            // AddSolidsToModelSpace.
            bool enabled = FeatureFlags2.FeatureGate.IsEnabled(32268);
            if (enabled)
            {
                Editor editor = ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                // The items are DXF group codes: 0 is the entity type, -4 a relational operator
                // and 40 the radius. They are assigned out of index order, but array order is what
                // counts: the operator at index 1 applies to the radius test at index 2.
                TypedValue[] filterList = new TypedValue[3];
                filterList[1] = new TypedValue(-4, GetFilterValueA());
                filterList[0] = new TypedValue(0, GetCircleKeyword());
                // The radius is compared with 95 (0x5f) using the operator set at index 1.
                filterList[2] = new TypedValue(40, 0x5f);
                SelectionFilter filter = new SelectionFilter(filterList);
                // GetSelection prompts the user, and only entities that pass every filter item can
                // end up in the set.
                PromptSelectionResult result = editor.GetSelection(filter);
                // Any status other than OK, such as a cancelled prompt, takes the else branch and
                // shows the no-selection message.
                if (result.Status == PromptStatus.OK)
                {
                    SelectionSet set = result.Value;
                    // The count is appended to the prefix text; for example, three matching
                    // entities give the prefix followed by "3".
                    ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountPrefix() + set.Count);
                }else
            {
                    ApplicationServices.Core.Application.ShowAlertDialog(GetNoSelectionMessage());
                }
            }
        }

        public static void RunSolidsCommand()
        {
            // Forwards directly, so flag 32264 must be off for anything to be drawn.
            AddSolidsToModelSpace();
        }

        public static void AddLineWithSpacePrompt()
        {
            bool enabled = FeatureFlags2.FeatureGate.IsEnabled(32272);
            if (!enabled)
            {
                Document mdiActiveDocument = ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Database current = mdiActiveDocument.Database;
                // The transaction starts before the prompt, so the early return below leaves
                // through the using block with nothing committed and the database unchanged.
                using (Transaction transaction = current.TransactionManager.StartTransaction())
                {
                    BlockTableRecord record;
                    BlockTable table = transaction.GetObject(current.BlockTableId, OpenMode.ForRead) as BlockTable;
                    PromptKeywordOptions keywordOptions = new PromptKeywordOptions("") {
                        Message = FeatureFlags2.FeatureGate.GetCodePage(42398)
                    };
                    PromptKeywordOptions promptOptions = keywordOptions;
                    promptOptions.Keywords.Add(GetModelKeyword());
                    promptOptions.Keywords.Add(GetPaperLabel());
                    promptOptions.Keywords.Add(GetCurrentLabel());
                    // With AllowNone false, pressing Enter alone is rejected; the user has to pick
                    // a keyword or cancel.
                    promptOptions.AllowNone = false;
                    // The registered keywords are shown after the prompt message.
                    promptOptions.AppendKeywordsToMessage = true;
                    PromptResult keywords = mdiActiveDocument.Editor.GetKeywords(promptOptions);
                    if (keywords.Status != PromptStatus.OK)
                    {
                        return;
                    }
                    // StringResult holds the chosen keyword as registered, so it is compared
                    // against the same helper outputs that were added above.
                    if (keywords.StringResult == GetModelKeyword())
                    {
                        record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    }else if (keywords.StringResult == GetPaperLabel())
                    {
                        record = transaction.GetObject(table[BlockTableRecord.PaperSpace], OpenMode.ForWrite) as BlockTableRecord;
                    }else
                {
                        // CurrentSpaceId is whichever space is active, model space or a paper
                        // layout, and any keyword not matched above lands here.
                        record = transaction.GetObject(current.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
                    }
                    Line line = new Line(new Point3d(29.226, 236.91, 154.244), new Point3d(6.102, 71.103, 135.134));
                    line.SetDatabaseDefaults();
                    record.AppendEntity(line);
                    transaction.AddNewlyCreatedDBObject(line, true);
                    transaction.Commit();
                }
            }
        }

        public static string GetSelectionCountMessage()
        {
            // The byte array is built only when flag 32276 is off. The code page comes from
            // GetCodePage(170), so the resulting text depends on what that lookup returns.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(32276) ? null : new byte[] { 0x4e, 0x75, 0x6d, 0x62, 0x65, 0x72, 0x20, 0x6f, 0x66, 0x20, 0x6f, 0x62, 0x6a, 0x65, 0x63, 0x74, 0x73, 0x20, 0x73, 0x65, 0x6c, 0x65, 0x63, 0x74, 0x65, 0x64, 0x3a, 0x20 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static string GetUtf32Marker()
        {
            // Encoding.UTF32 reads four little-endian bytes per character, so these 12 bytes yield
            // three characters.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(32280) ? null : new byte[] { 60, 0, 0, 0, 0x6f, 0, 0, 0, 0x72, 0, 0, 0 };
            return Encoding.UTF32.GetString(bytes);
        }

        public static void AddCirclesWithClone()
        {
            // Runs only when flag 32284 is on.
            bool enabled = FeatureFlags2.FeatureGate.IsEnabled(32284);
            if (enabled)
            {
                Database current = ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = current.TransactionManager.StartTransaction())
                {
                    BlockTable table = transaction.GetObject(current.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle entity = new Circle();
                    entity.SetDatabaseDefaults();
                    entity.Center = new Point3d(30.248, 51.23, 187.74);
                    entity.Radius = 11.211;
                    record.AppendEntity(entity);
                    transaction.AddNewlyCreatedDBObject(entity, true);
                    // The clone is taken after the original has been appended. It keeps the same
                    // center and other properties but is a new object outside the database, so it
                    // needs its own append and transaction registration.
                    Circle clone = ((RXObject) entity).Clone() as Circle;
                    // Only the radius differs, 216.154 against 11.211, which gives two circles
                    // around one center.
                    clone.Radius = 216.154;
                    record.AppendEntity(clone);
                    transaction.AddNewlyCreatedDBObject(clone, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards to AddMTextToModelSpace, so flag 32316 decides whether anything is drawn.
        /// </summary>
        public static void RunGreetingDemo()
        {
            AddMTextToModelSpace();
        }

        public static void CountFilteredEntities2()
        {
            // Runs only when flag 32292 is off.
            bool enabled = FeatureFlags2.FeatureGate.IsEnabled(32292);
            if (!enabled)
            {
                Editor editor = ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                TypedValue[] filterList = new TypedValue[3];
                // The filter has the same three-item shape as in CountSelectedEntities; here the
                // operator at index 1 governs a radius test against 16 (0x10).
                filterList[0] = new TypedValue(0, GetUtf8ByteLabelSix());
                filterList[1] = new TypedValue(-4, GetGreaterEqualWide());
                filterList[2] = new TypedValue(40, 0x10);
                SelectionFilter filter = new SelectionFilter(filterList);
                PromptSelectionResult result = editor.GetSelection(filter);
                if (result.Status == PromptStatus.OK)
                {
                    SelectionSet set = result.Value;
                    ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionCountLabelAlt() + set.Count);
                }else
            {
                    ApplicationServices.Core.Application.ShowAlertDialog(GetNoSelectionMessage());
                }
            }
        }

        public static string GetPaperAsciiText()
        {
            // The five bytes are decoded with the code page from GetCodePage(0xaa), the same
            // lookup GetSelectionCountMessage uses, since 0xaa is 170.
            byte[] bytes = new byte[] { 80, 0x61, 0x70, 0x65, 0x72 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0xaa)).GetString(bytes);
        }

        public void TrimRecords(int index)
        {
            // Each slot from index up to LastIndex - 227 takes the entry 248 positions later, so
            // Segments must hold at least LastIndex + 22 elements. Example: with LastIndex 1000
            // and index 10, i runs 10 to 773 and reads slots 258 to 1021.
            for (int i = index; i <= (this.LastIndex - 0xe3); i++)
            {
                this.Segments[i] = this.Segments[i + 0xf8];
            }
            // LastIndex always drops by 220, whatever index is; in the example it becomes 780.
            this.LastIndex -= 220;
            // The array is resized to LastIndex + 128, which is 908 in the example. Array.Resize
            // keeps the leading elements and fills any added slots with default values.
            Array.Resize<CurveModels.HorizontalEdge>(ref this.Segments, this.LastIndex + 0x80);
        }

        public void ProcessIndex(int index)
        {
            this.ProcessEntityIndex(index);
        }

        public static void AddCircleAtPoint()
        {
            // Runs only when flag 32296 is on, and it adds a single circle with no clone.
            bool enabled = FeatureFlags2.FeatureGate.IsEnabled(32296);
            if (enabled)
            {
                Database current = ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = current.TransactionManager.StartTransaction())
                {
                    BlockTable table = transaction.GetObject(current.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle entity = new Circle();
                    entity.SetDatabaseDefaults();
                    entity.Center = new Point3d(78.164, 160.135, 187.69);
                    entity.Radius = 124.236;
                    record.AppendEntity(entity);
                    transaction.AddNewlyCreatedDBObject(entity, true);
                    transaction.Commit();
                }
            }
        }

        public static string GetAnsiLabel()
        {
            // Six single-byte values are decoded through the same GetCodePage(0xaa) lookup.
            byte[] bytes = new byte[] { 0x41, 0x4e, 0x53, 0x49, 0x33, 0x31 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0xaa)).GetString(bytes);
        }

        public bool CompareCoordinates(double first, double second)
        {
            return this.CompareWithTolerance(first, second);
        }

        public static string GetTextKeyword()
        {
            // A zero follows every value byte here. GetMTextDescription, GetGreetingText and
            // GetModelLabel2 share this layout and the same GetCodePage(0x34) lookup.
            byte[] bytes = new byte[] { 0x54, 0, 0x45, 0, 0x58, 0, 0x54, 0 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(bytes);
        }

        public static void RunPrimaryCommand()
        {
            // Forwards to AddCirclesWithClone, which draws only when flag 32284 is on.
            AddCirclesWithClone();
        }

        public static string GetMTextDescription()
        {
            // The byte array is built only when flag 32300 is off.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(32300) ? null : new byte[] { 
                0x54, 0, 0x68, 0, 0x69, 0, 0x73, 0, 0x20, 0, 0x69, 0, 0x73, 0, 0x20, 0, 0x61, 0, 0x20, 0, 0x74, 0, 0x65, 0, 120, 0, 0x74, 0, 0x20, 0,
                0x73, 0, 0x74, 0, 0x72, 0, 0x69, 0, 110, 0, 0x67, 0, 0x20, 0, 0x66, 0, 0x6f, 0, 0x72, 0, 0x20, 0, 0x74, 0, 0x68, 0, 0x65, 0, 0x20, 0,
                0x4d, 0, 0x54, 0, 0x65, 0, 120, 0, 0x74, 0, 0x20, 0, 0x6f, 0, 0x62, 0, 0x6a, 0, 0x65, 0, 0x63, 0, 0x74, 0, 0x2e, 0
             };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(bytes);
        }

        public static void RunSecondaryCommand()
        {
            // Forwards to AddCircleAtPoint, which needs flag 32296 on.
            AddCircleAtPoint();
        }

        public static string GetCircleKeyword()
        {
            byte[] bytes = new byte[] { 0x43, 0x49, 0x52, 0x43, 0x4c, 0x45 };
            // In UTF-7, bytes below 0x80 other than '+' map one to one, so these six bytes give
            // six characters.
            return Encoding.UTF7.GetString(bytes);
        }

        public static void AddLineWithKeywordPrompt()
        {
            // Runs only when flag 32304 is off.
            bool enabled = FeatureFlags2.FeatureGate.IsEnabled(32304);
            if (!enabled)
            {
                Document mdiActiveDocument = ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Database current = mdiActiveDocument.Database;
                using (Transaction transaction = current.TransactionManager.StartTransaction())
                {
                    BlockTableRecord record;
                    BlockTable table = transaction.GetObject(current.BlockTableId, OpenMode.ForRead) as BlockTable;
                    PromptKeywordOptions keywordOptions = new PromptKeywordOptions("") {
                        Message = FeatureFlags2.FeatureGate.GetCodePage(42398)
                    };
                    PromptKeywordOptions promptOptions = keywordOptions;
                    promptOptions.Keywords.Add(GetModelLabel());
                    promptOptions.Keywords.Add(GetUtf16ByteLabelPaper());
                    promptOptions.Keywords.Add(GetCurrentLabel());
                    promptOptions.AllowNone = false;
                    promptOptions.AppendKeywordsToMessage = true;
                    PromptResult keywords = mdiActiveDocument.Editor.GetKeywords(promptOptions);
                    if (keywords.Status != PromptStatus.OK)
                    {
                        return;
                    }
                    if (keywords.StringResult == GetModelLabel())
                    {
                        record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    }else if (keywords.StringResult == GetUtf32ByteLabelOne())
                    {
                        record = transaction.GetObject(table[BlockTableRecord.PaperSpace], OpenMode.ForWrite) as BlockTableRecord;
                    }else
                {
                        // Any result that matches neither comparison above falls through to the
                        // current space.
                        record = transaction.GetObject(current.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
                    }
                    Line line = new Line(new Point3d(60.246, 37.45, 222.203), new Point3d(56.49, 5.188, 213.15));
                    line.SetDatabaseDefaults();
                    record.AppendEntity(line);
                    transaction.AddNewlyCreatedDBObject(line, true);
                    transaction.Commit();
                }
            }
        }

        public static string GetAnsiHatchName()
        {
            // UTF-32 uses four bytes per character, so 24 bytes decode to six characters; the
            // array is built only when flag 32308 is off.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(32308) ? null : new byte[] { 0x41, 0, 0, 0, 0x4e, 0, 0, 0, 0x53, 0, 0, 0, 0x49, 0, 0, 0, 0x33, 0, 0, 0, 0x31, 0, 0, 0 };
            return Encoding.UTF32.GetString(bytes);
        }

        public static void AddMTextToModelSpace()
        {
            // Runs only when flag 32316 is off.
            bool enabled = FeatureFlags2.FeatureGate.IsEnabled(32316);
            if (!enabled)
            {
                Database current = ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = current.TransactionManager.StartTransaction())
                {
                    BlockTable table = transaction.GetObject(current.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    MText entity = new MText();
                    entity.SetDatabaseDefaults();
                    entity.Location = new Point3d(146.22, 27.143, 169.151);
                    // Width is the wrapping width of the MText, so contents longer than 200.52
                    // drawing units wrap onto further lines.
                    entity.Width = 200.52;
                    entity.Contents = GetMTextSampleString();
                    record.AppendEntity(entity);
                    transaction.AddNewlyCreatedDBObject(entity, true);
                    transaction.Commit();
                }
            }
        }

        public static void RunThirdSubCommand()
        {
            // Forwards to AddLineWithKeywordPrompt, which needs flag 32304 off.
            AddLineWithKeywordPrompt();
        }

        public static void RunTertiarySubCommand()
        {
            // Forwards to CountFilteredEntities2, which needs flag 32292 off.
            CountFilteredEntities2();
        }

        public static void RunFirstSubCommand()
        {
            // Forwards to CountSelectedEntities, which needs flag 32268 on.
            CountSelectedEntities();
        }

        public static void RunSecondSubCommand()
        {
            // Forwards to AddLineWithSpacePrompt, which needs flag 32272 off.
            AddLineWithSpacePrompt();
        }

        public static string GetGreetingText()
        {
            // The byte array is built only when flag 32288 is off.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(32288) ? null : new byte[] { 
                0x48, 0, 0x65, 0, 0x6c, 0, 0x6c, 0, 0x6f, 0, 0x2c, 0, 0x20, 0, 0x57, 0, 0x6f, 0, 0x72, 0, 0x6c, 0, 100, 0,
                0x2e, 0
             };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(bytes);
        }

        public static string GetGreaterOrEqualText()
        {
            // In UTF-7, a '+' (0x2b) starts a modified-base64 run that a '-' (0x2d) ends, so these
            // eight bytes decode to fewer characters than bytes.
            byte[] bytes = new byte[] { 0x2b, 0x41, 0x44, 0x34, 0x41, 80, 0x51, 0x2d };
            return Encoding.UTF7.GetString(bytes);
        }

        public static string GetModelLabel2()
        {
            // Ten bytes in the same layout, with a zero after each value byte, decoded through
            // GetCodePage(0x34).
            byte[] bytes = new byte[] { 0x4d, 0, 0x6f, 0, 100, 0, 0x65, 0, 0x6c, 0 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(bytes);
        }
    }
}
