/*
 * Adds sample entities to the active drawing's model space, prompts the user for selections,
 * distances and keywords, and builds text reports from the instance's Measurements list. Each
 * drawing method follows the same sequence: it starts a transaction, opens the block table for
 * read and model space for write, creates an entity, calls SetDatabaseDefaults, appends the
 * entity, registers it with AddNewlyCreatedDBObject, and commits. Many bodies are guarded by
 * FeatureFlags2.FeatureGate.IsEnabled with a numeric id. Some run only when the gate is on, others
 * only when it is off. The Run* methods forward to another method, and the byte-array helpers
 * build the strings used by prompts and reports.
 */
namespace App.Drawing
{
    using Autodesk.AutoCAD.EditorInput;
    using Autodesk.AutoCAD.DatabaseServices;
    using System;
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.Geometry;

    public partial class DrawingSamples2
    {
        // Methods
        public static void DrawCircleAndLines()
        {
            // The drawing work runs only when gate 33884 reports false. Three transactions are
            // nested so the user can undo the innermost step while the outer steps still persist.
            if(FeatureFlags2.FeatureGate.IsEnabled(33884))
            {
            }
            else
            {
                Document document = Application.DocumentManager.MdiActiveDocument;
                Database database = document.Database;
                TransactionManager manager = database.TransactionManager;
                // This outermost transaction owns the circle. Nothing made by the inner
                // transactions persists unless this one commits at the end.
                using (Transaction transaction = manager.StartTransaction())
                {
                    // The active-transaction count is printed at each nesting level. It reads 1
                    // here, 2 and 3 at the deeper levels, then 2 and 1 again as the inner
                    // transactions end.
                    document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + manager.NumberOfActiveTransactions.ToString());
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The circle is centred at (5,5,0) with radius 3 and is appended in the outer
                    // transaction, so it survives even if an inner transaction is aborted.
                    Circle newObject = new Circle();
                    newObject.SetDatabaseDefaults();
                    newObject.Center = new Point3d(5.0, 5.0, 0.0);
                    newObject.Radius = 3.0;
                    record.AppendEntity(newObject);
                    transaction.AddNewlyCreatedDBObject(newObject, true);
                    using (Transaction transaction2 = manager.StartTransaction())
                    {
                        document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + manager.NumberOfActiveTransactions.ToString());
                        // The color is set to 5 inside the second transaction. The circle object
                        // stays open for write from the outer transaction.
                        newObject.ColorIndex = 5;
                        // The line runs from (2,5,0) to (10,7,0) with color index 3. It is
                        // registered with transaction2, so it lives or dies with that transaction
                        // and the outer one.
                        Line line = new Line(new Point3d(2.0, 5.0, 0.0), new Point3d(10.0, 7.0, 0.0));
                        line.SetDatabaseDefaults();
                        line.ColorIndex = 3;
                        record.AppendEntity(line);
                        transaction2.AddNewlyCreatedDBObject(line, true);
                        using (Transaction transaction3 = manager.StartTransaction())
                        {
                            document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + manager.NumberOfActiveTransactions.ToString());
                            // This color change is made while transaction3 is innermost. Aborting
                            // transaction3 rolls the circle back to color 5, and committing keeps
                            // color 3.
                            newObject.ColorIndex = 3;
                            document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
                            // The regen redraws the view so the user sees the color-3 circle
                            // before answering the keyword prompt.
                            document.Editor.Regen();
                            // The prompt message comes from GetCodePage, and the two keywords come
                            // from GetYesLabel and GetNoLabel.
                            PromptKeywordOptions options = new PromptKeywordOptions("");
                            options.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
                            PromptKeywordOptions options2 = options;
                            options2.Keywords.Add(GetYesLabel());
                            options2.Keywords.Add(GetNoLabel());
                            // With AllowNone set and a default keyword, pressing Enter answers
                            // with the default. The check below treats that answer as a rollback.
                            options2.Keywords.Default = GetUtf8NoKeywordText();
                            options2.AllowNone = true;
                            // Only a result equal to GetUtf8NoKeywordText() rolls back the innermost
                            // transaction. Any other result commits it.
                            if(document.Editor.GetKeywords(options2).StringResult == GetUtf8NoKeywordText())
                            {
                                transaction3.Abort();
                            }
                            else
                            {
                                transaction3.Commit();
                            }
                        }
                        // This line runs after transaction3 has been disposed, so the count has
                        // dropped back by one.
                        document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + manager.NumberOfActiveTransactions.ToString());
                        // Committing transaction2 keeps the line and the color-5 change. Disposing
                        // it without a commit would abort both.
                        transaction2.Commit();
                    }
                    document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + manager.NumberOfActiveTransactions.ToString());
                    // The outer commit makes everything persistent. Without it, every nested
                    // commit above would be rolled back when the using block disposes the
                    // transaction.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Appends the helper to Measurements, the list read by BuildAverageReport,
        /// ComputeAdjustedAverage and ComputeBaseAverage. Duplicates and nulls are not checked.
        /// </summary>
        public void AddEntry2(CadDrawingTools.CadDrawingHelper a)
        {
            Measurements.Add(a);
        }

        public static void DrawOffsetPolyline3()
        {
            // This body runs only when gate 33888 reports true.
            if(FeatureFlags2.FeatureGate.IsEnabled(33888))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using(Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    // The AddVertexAt arguments are vertex index, 2D point, bulge, start width and
                    // end width. The indexes 0 to 5 append the vertices in order, and the polyline
                    // is left open.
                    polyline.AddVertexAt(0, new Point2d(119.3, 51.175), 162.174, 82.144, 109.203);
                    polyline.AddVertexAt(1, new Point2d(159.212, 235.121), 216.171, 116.16, 172.24);
                    polyline.AddVertexAt(2, new Point2d(239.252, 145.35), 136.16, 77.172, 73.179);
                    polyline.AddVertexAt(3, new Point2d(113.3, 107.104), 27.134, 122.84, 69.22);
                    polyline.AddVertexAt(4, new Point2d(36.133, 2.247), 15.32, 126.23, 54.7);
                    polyline.AddVertexAt(5, new Point2d(48.47, 55.31), 127.38, 66.68, 193.131);
                    record.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    // GetOffsetCurves returns new entities that are not yet in the database. They
                    // must be appended and registered in the loop below, or they are never saved.
                    DBObjectCollection offsetCurves = polyline.GetOffsetCurves(86.47);
                    // Each returned DBObject is cast to Entity by the foreach, so every offset
                    // result must be an Entity.
                    foreach(Entity entity in offsetCurves)
                    {
                        record.AppendEntity(entity);
                        transaction.AddNewlyCreatedDBObject(entity, true);
                    }
                    transaction.Commit();
                }
            }
        }

        public static void RunPolylineSample()
        {
            // Forwards to AddPolyline.
            AddPolyline();
        }

        /// <summary>
        /// Decodes a 24-byte array as UTF-32 (little-endian), four bytes per character, which gives
        /// six characters. The first twelve bytes are filled only when gate 33892 reports false.
        /// </summary>
        public static string ReadUtf32CenterText()
        {
            byte[] bytes = null;
            if(FeatureFlags2.FeatureGate.IsEnabled(33892))
            {
            }
            else
            {
                bytes = new byte[0x18];
                bytes[0] = 0x43;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 0x65;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 110;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
            }
            // The remaining three four-byte groups are written on every call.
            bytes[12] = 0x74;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[0x10] = 0x65;
            bytes[0x11] = 0;
            bytes[0x12] = 0;
            bytes[0x13] = 0;
            bytes[20] = 0x72;
            bytes[0x15] = 0;
            bytes[0x16] = 0;
            bytes[0x17] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Builds a one-line summary of the average, count and sum of the numeric labels in
        /// Measurements. It returns an empty string when Settings.Tolerances.ReportEnabled is
        /// false.
        /// </summary>
        public string BuildAverageReport()
        {
            if(!Settings.Tolerances.ReportEnabled)
            {
                return "";
            }
            int num = 0;
            double num2 = 0.0;
            // Labels that cannot be turned into a double are skipped and not counted.
            for(int i = 0; i < Measurements.Count; i++)
            {
                try
                {
                    // For example, labels "2", "x" and "4" give a sum of 6 and a count of 2,
                    // because "x" throws and is skipped. The average is then 3.
                    double a = Convert.ToDouble(Measurements[i].ReadLabel());
                    num2 += a;
                    num++;
                }
                catch
                {
                }
            }
            double num4 = 0.0;
            // The division is done only when at least one label parsed. Otherwise the average
            // stays 0.
            if(num > 0)
            {
                num4 = num2 / ((double)num);
            }
            // Each value is placed after its resource label and joined with separator strings from
            // the helper methods. The numbers are formatted with double.ToString and int.ToString
            // under the current culture.
            string text = MagicTable.Properties.Resources.edudataaverage + num4.ToString() + GetUtf8ListSeparator() + MagicTable.Properties.Resources.edudatacount + num.ToString() + GetListSeparator() + MagicTable.Properties.Resources.edudatasum + num2.ToString() + GetDotSpaceUtf32();
            return text;
        }

        public string GetReport()
        {
            // Forwards to BuildReport.
            return BuildReport();
        }

        public static void ShowDistanceAlert2()
        {
            // Asks for a distance, which can be typed or picked as two points, using the prompt
            // text from GetCodePage(42302).
            PromptDoubleResult distance = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
            // Any status other than OK, such as a cancel, ends the method without showing a
            // dialog.
            if(distance.Status != PromptStatus.OK)
            {
                return;
            }
            Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + distance.Value.ToString());
        }

        public static void RunCircleSample()
        {
            // Forwards to DrawCircleWithKeywordPrompt2.
            DrawCircleWithKeywordPrompt2();
        }

        public static void ShowSelectionCount()
        {
            // Runs only when gate 33900 reports false. It asks for two selections in a row and
            // shows the combined number of object ids.
            if(FeatureFlags2.FeatureGate.IsEnabled(33900))
            {
            }
            else
            {
                Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
                PromptSelectionResult result = editor.GetSelection();
                // An empty collection is used when the first prompt fails, so the count still
                // works when only the second prompt succeeds.
                ObjectIdCollection objects = new ObjectIdCollection();
                if(result.Status == PromptStatus.OK)
                {
                    objects = new ObjectIdCollection(result.Value.GetObjectIds());
                }
                result = editor.GetSelection();
                if(result.Status == PromptStatus.OK)
                {
                    SelectionSet set = result.Value;
                    // When the first selection gave nothing, the second set replaces the
                    // collection. Otherwise its ids are added one by one, with no check for ids
                    // already collected.
                    if(objects.Count == 0)
                    {
                        objects = new ObjectIdCollection(set.GetObjectIds());
                    }
                    else
                    {
                        foreach(ObjectId id in set.GetObjectIds())
                        {
                            objects.Add(id);
                        }
                    }
                }
                // For example, picking 3 objects and then 2 shows 5. Cancelling the first prompt
                // and picking 4 shows 4.
                Application.ShowAlertDialog(GetSelectedCountMessage() + objects.Count.ToString());
            }
        }

        public static void RunChainedSample()
        {
            // Forwards to RunSelectionSample, which calls ShowSelectionCount.
            RunSelectionSample();
        }

        /// <summary>
        /// Returns the arithmetic mean of GetHeight over Measurements. For example, heights 2, 4
        /// and 9 sum to 15, and 15 divided by 3 gives 5.
        /// </summary>
        public double ComputeAdjustedAverage()
        {
            double num = 0.0;
            foreach(CadDrawingTools.CadDrawingHelper o in Measurements)
            {
                num += o.GetHeight();
            }
            // An empty Measurements list makes this a double division by zero. In double
            // arithmetic that gives NaN instead of throwing.
            return (num / ((double)Measurements.Count));
        }

        public static void AddTextEntity()
        {
            // Runs only when gate 33896 reports true.
            if(FeatureFlags2.FeatureGate.IsEnabled(33896))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    DBText newObject = new DBText();
                    newObject.SetDatabaseDefaults();
                    // The insertion point has a non-zero Z of 85.95, so the text does not lie on
                    // the XY plane. The height of 235.36 is in drawing units.
                    newObject.Position = new Point3d(65.182, 57.46, 85.95);
                    newObject.Height = 235.36;
                    newObject.TextString = GetGreetingText();
                    record.AppendEntity(newObject);
                    transaction.AddNewlyCreatedDBObject(newObject, true);
                    // The commit is needed for the text to stay. Disposing the transaction without
                    // committing aborts it.
                    transaction.Commit();
                }
            }
        }

        public static void RunOverlaySample()
        {
            // Forwards to AddTextEntity, the same target as RunTableSample.
            AddTextEntity();
        }

        public static void RunHatchSample()
        {
            // Forwards to AddArcWithHatch.
            AddArcWithHatch();
        }

        /// <summary>
        /// Decodes an eight-byte array as UTF-32, four bytes per character, which gives two
        /// characters.
        /// </summary>
        public static string GetUtf32DotSpaceText()
        {
            byte[] bytes = new byte[8];
            bytes[0] = 0x2e;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0x20;
            bytes[5] = 0;
            bytes[6] = 0;
            bytes[7] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static void RunTableSample()
        {
            // Forwards to AddTextEntity, the same target as RunOverlaySample.
            AddTextEntity();
        }

        public static void RunTextSample()
        {
            // Forwards to DrawText.
            DrawText();
        }

        public static void RunNestedSample()
        {
            // Forwards through RunDelegatedSample, RunChainedSample and RunSelectionSample until
            // it reaches ShowSelectionCount.
            RunDelegatedSample();
        }

        /// <summary>
        /// Saves a named layer state in the active drawing that records each layer's color and
        /// linetype. The name comes from GetColorLinetypeName.
        /// </summary>
        public static void SaveNamedLayerState()
        {
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            LayerStateManager layerStateManager = database.LayerStateManager;
            string name = GetColorLinetypeName();
            // An existing state with the same name is left untouched, so a repeated call is a
            // no-op instead of an overwrite.
            if (!layerStateManager.HasLayerState(name))
            {
                // The masks limit what is recorded to color and linetype. ObjectId.Null is passed
                // as the viewport argument.
                layerStateManager.SaveLayerState(name, LayerStateMasks.Color | LayerStateMasks.LineType, ObjectId.Null);
            }
        }

        /// <summary>
        /// Decodes two bytes as UTF-8. Both are below 0x80, so each decodes to one character.
        /// DrawCircleAndLines uses the result as the default keyword and as the answer that aborts
        /// the innermost transaction.
        /// </summary>
        public static string GetUtf8NoKeywordText()
        {
            byte[] buffer = new byte[2];
            buffer[0] = 0x4e;
            buffer[1] = 0x6f;
            return System.Text.Encoding.UTF8.GetString(buffer);
        }

        public static void RunSelectionSample()
        {
            // Forwards to ShowSelectionCount.
            ShowSelectionCount();
        }

        public static void RunDelegatedSample()
        {
            // Forwards to RunChainedSample.
            RunChainedSample();
        }

        public static void AddOffsetPolylinePair()
        {
            // Runs only when gate 33908 reports true. It follows the same steps as
            // DrawOffsetPolyline3, with different vertices and an offset distance of 161.115.
            if(FeatureFlags2.FeatureGate.IsEnabled(33908))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    polyline.AddVertexAt(0, new Point2d(203.77, 10.29), 1.177, 39.6, 241.25);
                    polyline.AddVertexAt(1, new Point2d(42.182, 54.199), 216.123, 196.159, 149.126);
                    polyline.AddVertexAt(2, new Point2d(191.203, 193.16), 56.12, 236.14, 166.228);
                    polyline.AddVertexAt(3, new Point2d(58.57, 27.205), 210.205, 151.104, 184.55);
                    polyline.AddVertexAt(4, new Point2d(66.165, 171.3), 150.217, 14.9, 129.242);
                    polyline.AddVertexAt(5, new Point2d(144.141, 63.91), 241.121, 174.79, 227.84);
                    record.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    // The offset results are new entities outside the database, so they are
                    // appended and registered before the commit.
                    DBObjectCollection offsetCurves = polyline.GetOffsetCurves(161.115);
                    foreach (Entity entity in offsetCurves)
                    {
                        record.AppendEntity(entity);
                        transaction.AddNewlyCreatedDBObject(entity, true);
                    }
                    transaction.Commit();
                }
            }
        }

        public static void AddPointEntity()
        {
            // Runs only when gate 33912 reports true.
            if(FeatureFlags2.FeatureGate.IsEnabled(33912))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The point is created at a non-zero Z before SetDatabaseDefaults, which sets
                    // layer, color and similar properties but leaves the position as given.
                    DBPoint newObject = new DBPoint(new Point3d(48.126, 11.136, 169.211));
                    newObject.SetDatabaseDefaults();
                    record.AppendEntity(newObject);
                    transaction.AddNewlyCreatedDBObject(newObject, true);
                    // Pdmode and Pdsize are drawing-wide settings. They change how every point in
                    // the drawing is displayed, not only the one added here.
                    database.Pdmode = 0x22;
                    database.Pdsize = 20.186;
                    transaction.Commit();
                }
            }
        }

        public static void RunPointSample()
        {
            // Forwards to RunBatchFour.
            RunBatchFour();
        }

        public static void RunMergedSelectionSample()
        {
            // Forwards to ShowMergedSelectionCount.
            ShowMergedSelectionCount();
        }

        public static void ShowMergedSelectionCount()
        {
            // Runs only when gate 33916 reports false. Apart from the gate id and the message
            // helper, it matches ShowSelectionCount: two selection prompts whose ids are merged
            // and counted.
            if(FeatureFlags2.FeatureGate.IsEnabled(33916))
            {
            }
            else
            {
                Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
                PromptSelectionResult result = editor.GetSelection();
                ObjectIdCollection ids = new ObjectIdCollection();
                if(result.Status == PromptStatus.OK)
                {
                    ids = new ObjectIdCollection(result.Value.GetObjectIds());
                }
                result = editor.GetSelection();
                if(result.Status == PromptStatus.OK)
                {
                    SelectionSet set = result.Value;
                    // When the first prompt produced no ids, the second set replaces the
                    // collection. Otherwise each id is appended without a duplicate check.
                    if(ids.Count == 0)
                    {
                        ids = new ObjectIdCollection(set.GetObjectIds());
                    }
                    else
                    {
                        foreach(ObjectId id in set.GetObjectIds())
                        {
                            ids.Add(id);
                        }
                    }
                }
                // The count is added after the text from GetSelectedObjectsText.
                Application.ShowAlertDialog(GetSelectedObjectsText() + ids.Count.ToString());
            }
        }

        /// <summary>
        /// Returns the mean of GetHeight over Measurements, the same calculation as
        /// ComputeAdjustedAverage. For example, heights 1 and 3 give 2.
        /// </summary>
        public double ComputeBaseAverage()
        {
            double num = 0.0;
            foreach(CadDrawingTools.CadDrawingHelper o in Measurements)
            {
                num += o.GetHeight();
            }
            // With no measurements this divides by zero. The double result is NaN, not an
            // exception.
            return (num / ((double)Measurements.Count));
        }

        public static void ShowDistanceDialog2()
        {
            // Same body as ShowDistanceAlert2 and ShowDistanceReport: prompt for a distance, then
            // show it in an alert only when the status is OK.
            PromptDoubleResult distance = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
            if(distance.Status != PromptStatus.OK)
            {
                return;
            }
            Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + distance.Value.ToString());
        }

        public static void ShowDistanceReport()
        {
            // Cancelling or any other non-OK status returns without showing a dialog.
            PromptDoubleResult distance = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
            if(distance.Status != PromptStatus.OK)
            {
                return;
            }
            Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + distance.Value.ToString());
        }

        /// <summary>
        /// Decodes a 13-byte array as UTF-8. The first seven bytes are filled only when gate 33920
        /// reports false, and the last six are written on every call.
        /// </summary>
        public static string GetTypeNameText()
        {
            byte[] bytes = null;
            if(FeatureFlags2.FeatureGate.IsEnabled(33920))
            {
            }
            else
            {
                bytes = new byte[13];
                bytes[0] = 0x43;
                bytes[1] = 0x6f;
                bytes[2] = 0x6c;
                bytes[3] = 0x6f;
                bytes[4] = 0x72;
                bytes[5] = 0x4c;
                bytes[6] = 0x69;
            }
            bytes[7] = 110;
            bytes[8] = 0x65;
            bytes[9] = 0x74;
            bytes[10] = 0x79;
            bytes[11] = 0x70;
            bytes[12] = 0x65;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Builds a 56-byte array that stores each character as a byte followed by a zero byte, 28
        /// characters in all. The first 28 bytes are filled only when gate 33924 reports false.
        /// </summary>
        public static string GetSelectedObjectsText()
        {
            byte[] bytes = null;
            if(FeatureFlags2.FeatureGate.IsEnabled(33924))
            {
            }
            else
            {
                bytes = new byte[0x38];
                bytes[0] = 0x4e;
                bytes[1] = 0;
                bytes[2] = 0x75;
                bytes[3] = 0;
                bytes[4] = 0x6d;
                bytes[5] = 0;
                bytes[6] = 0x62;
                bytes[7] = 0;
                bytes[8] = 0x65;
                bytes[9] = 0;
                bytes[10] = 0x72;
                bytes[11] = 0;
                bytes[12] = 0x20;
                bytes[13] = 0;
                bytes[14] = 0x6f;
                bytes[15] = 0;
                bytes[0x10] = 0x66;
                bytes[0x11] = 0;
                bytes[0x12] = 0x20;
                bytes[0x13] = 0;
                bytes[20] = 0x6f;
                bytes[0x15] = 0;
                bytes[0x16] = 0x62;
                bytes[0x17] = 0;
                bytes[0x18] = 0x6a;
                bytes[0x19] = 0;
                bytes[0x1a] = 0x65;
                bytes[0x1b] = 0;
            }
            // The second half of the array is written on every call.
            bytes[0x1c] = 0x63;
            bytes[0x1d] = 0;
            bytes[30] = 0x74;
            bytes[0x1f] = 0;
            bytes[0x20] = 0x73;
            bytes[0x21] = 0;
            bytes[0x22] = 0x20;
            bytes[0x23] = 0;
            bytes[0x24] = 0x73;
            bytes[0x25] = 0;
            bytes[0x26] = 0x65;
            bytes[0x27] = 0;
            bytes[40] = 0x6c;
            bytes[0x29] = 0;
            bytes[0x2a] = 0x65;
            bytes[0x2b] = 0;
            bytes[0x2c] = 0x63;
            bytes[0x2d] = 0;
            bytes[0x2e] = 0x74;
            bytes[0x2f] = 0;
            bytes[0x30] = 0x65;
            bytes[0x31] = 0;
            bytes[50] = 100;
            bytes[0x33] = 0;
            bytes[0x34] = 0x3a;
            bytes[0x35] = 0;
            bytes[0x36] = 0x20;
            bytes[0x37] = 0;
            // The encoding is looked up by the name that GetCodePage(52) returns, so the decoded
            // text depends on that lookup.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void RunLinetypeSample()
        {
            // Forwards to SetCurrentLinetype.
            SetCurrentLinetype();
        }

        /// <summary>
        /// Makes a linetype the drawing's current one, but only if it already exists in the
        /// linetype table. This code does not load linetypes.
        /// </summary>
        public static void SetCurrentLinetype()
        {
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using(Transaction transaction = database.TransactionManager.StartTransaction())
            {
                LinetypeTable table = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                string key = GetCenterText();
                // When the name is missing, there is no commit, so the transaction is aborted on
                // dispose and Celtype stays unchanged.
                if(table.Has(key))
                {
                    database.Celtype = table[key];
                    transaction.Commit();
                }
            }
        }

        public static void RunSplitSample()
        {
            // Forwards to RunTextSetup.
            RunTextSetup();
        }

        public static void AddMTextEntity2()
        {
            // Runs only when gate 33904 reports false.
            if(FeatureFlags2.FeatureGate.IsEnabled(33904))
            {
            }
            else
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord record = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    MText newObject = new MText();
                    newObject.SetDatabaseDefaults();
                    newObject.Location = new Point3d(122.201, 177.46, 233.213);
                    // Width sets the wrapping width of the multiline text in drawing units.
                    // Contents longer than this width wrap onto further lines.
                    newObject.Width = 67.133;
                    newObject.Contents = GetMTextContent();
                    record.AppendEntity(newObject);
                    transaction.AddNewlyCreatedDBObject(newObject, true);
                    transaction.Commit();
                }
            }
        }

        public static void RunFinalSample()
        {
            // Forwards to RunFinalStep.
            RunFinalStep();
        }

        /// <summary>
        /// Decodes three bytes with the UTF-7 encoding and returns the result.
        /// </summary>
        public static string GetUtf7YesText()
        {
            byte[] buffer = new byte[3];
            buffer[0] = 0x59;
            buffer[1] = 0x65;
            buffer[2] = 0x73;
            return System.Text.Encoding.UTF7.GetString(buffer);
        }

        public static void RunTerminalSample()
        {
            // Forwards to SetCurrentLayerFromPrompt.
            SetCurrentLayerFromPrompt();
        }
    }
}
