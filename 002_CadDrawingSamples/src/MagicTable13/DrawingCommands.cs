/*
 * Static AutoCAD command bodies that draw text, points, circles and lines into the active
 * document's model space, add a layer, delete a layer state, count a selection and queue commands.
 * There are also helpers that turn fixed byte arrays into strings with several encodings. The
 * drawing methods share one pattern: start a transaction on the active database, open the block
 * table for read and model space for write, append each new entity and register it with the
 * transaction, then commit. The Run...Command methods only forward to these bodies or to methods
 * of other classes. Many bodies run only when FeatureFlags2.FeatureGate.IsEnabled, called with a
 * fixed number, returns the value that body's check expects.
 */
using System;
using acap = Autodesk.AutoCAD.ApplicationServices;
using acdb = Autodesk.AutoCAD.DatabaseServices;
using aced = Autodesk.AutoCAD.EditorInput;
using acge = Autodesk.AutoCAD.Geometry;
using _acad_mxd = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace MagicTable13
{
    public partial class DrawingCommands
    {
        /// <summary>
        /// Fills a 26-byte buffer and decodes it with the encoding named by
        /// FeatureGate.GetCodePage(52). The array is created, and bytes 0 to 12 are set, only
        /// inside the branch taken when gate 11720 is off. Bytes 13 to 25 are set after that
        /// branch.
        /// </summary>
        public static String DecodeCodePageText()
        {
            Byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(11720))
            {
                bytes = new Byte[26];
                bytes[0] = 67; bytes[1] = 0; bytes[2] = 111; bytes[3] = 0; bytes[4] = 108; bytes[5] = 0; bytes[6] = 111;
                bytes[7] = 0; bytes[8] = 114; bytes[9] = 0; bytes[10] = 76; bytes[11] = 0; bytes[12] = 105;
            }
            bytes[13] = 0; bytes[14] = 110; bytes[15] = 0; bytes[16] = 101; bytes[17] = 0; bytes[18] = 116; bytes[19] = 0;
            bytes[20] = 121; bytes[21] = 0; bytes[22] = 112; bytes[23] = 0; bytes[24] = 101; bytes[25] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Fills a 27-byte buffer and decodes it as UTF-8. The array and bytes 0 to 13 are set only
        /// when gate 11724 is off. Bytes 14 to 26 follow the branch.
        /// </summary>
        public static String DecodeUtf8Text()
        {
            Byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(11724))
            {
                bytes = new Byte[27];
                bytes[0] = 67; bytes[1] = 58; bytes[2] = 47; bytes[3] = 65; bytes[4] = 117; bytes[5] = 116; bytes[6] = 111;
                bytes[7] = 67; bytes[8] = 65; bytes[9] = 68; bytes[10] = 47; bytes[11] = 70; bytes[12] = 111; bytes[13] = 110;
            }
            bytes[14] = 116; bytes[15] = 115; bytes[16] = 47; bytes[17] = 105; bytes[18] = 116; bytes[19] = 97; bytes[20] = 108;
            bytes[21] = 105; bytes[22] = 99; bytes[23] = 46; bytes[24] = 115; bytes[25] = 104; bytes[26] = 120;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Draws three single-line texts, one for each horizontal alignment, with a marker point at
        /// each alignment point. It then sets a system variable before committing. The whole body
        /// runs only when gate 11728 is off.
        /// </summary>
        public static void AddTextAndPointsBatchOne()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(11728))
            {
                acdb.Database database = _acad_mxd.DocumentManager.MdiActiveDocument.Database;
                using (acdb.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    acdb.BlockTable blockTable = (acdb.BlockTable)transaction.GetObject(database.BlockTableId, acdb.OpenMode.ForRead);
                    // Model space is opened for write because AppendEntity changes it. The block
                    // table only has to be read to look up the model space id.
                    acdb.BlockTableRecord modelSpace = (acdb.BlockTableRecord)transaction.GetObject(blockTable[acdb.BlockTableRecord.ModelSpace], acdb.OpenMode.ForWrite);
                    // Labels and alignments are paired by position through alignmentIndex, so both
                    // arrays must keep the same length.
                    String[] labels = { CadCommands.DrawingCommands.GetLeftText(), GetCenterText(), DecodeUtf8Word() };
                    // Cast to TextHorizontalMode, 0, 1 and 2 are TextLeft, TextCenter and
                    // TextRight.
                    Int32[] alignments = { 0, 1, 2 };
                    acge.Point3d textPosition = new acge.Point3d(22.3, 21.222, 205.229);
                    acge.Point3d alignmentPoint = new acge.Point3d(62.3, 219.116, 34.197);
                    Int32 alignmentIndex = 0;
                    acdb.DBText text;
                    acdb.DBPoint point;
                    foreach (String label in labels)
                    {
                        text = new acdb.DBText();
                        // Defaults are applied first so the explicit position, height and
                        // alignment set below are not replaced by the database's current settings.
                        text.SetDatabaseDefaults();
                        text.Position = textPosition;
                        text.Height = 36.62;
                        text.TextString = label;
                        text.HorizontalMode = (acdb.TextHorizontalMode)alignments[alignmentIndex];
                        // Left-aligned text is placed by Position alone. Center and right text are
                        // placed relative to AlignmentPoint, so it is set only for modes above
                        // zero.
                        if ((Int32)text.HorizontalMode > 0)
                        {
                            text.AlignmentPoint = alignmentPoint;
                        }
                        modelSpace.AppendEntity(text);
                        // AddNewlyCreatedDBObject hands the new text to the transaction, so it is
                        // kept on commit and discarded if the transaction ends without one.
                        transaction.AddNewlyCreatedDBObject(text, true);
                        // A point is drawn at alignmentPoint on every pass, including the first,
                        // left-aligned label whose text does not use that point.
                        point = new acdb.DBPoint(alignmentPoint);
                        point.SetDatabaseDefaults();
                        point.ColorIndex = 98;
                        modelSpace.AppendEntity(point);
                        transaction.AddNewlyCreatedDBObject(point, true);
                        // Each label moves up by 101.199 and Z is reset to 8.29. Y goes 21.222,
                        // then 122.421, then 223.62.
                        textPosition = new acge.Point3d(textPosition.X, textPosition.Y + 101.199, 8.29);
                        // From the second pass on, the alignment point equals the new text
                        // position, so center and right texts are anchored where their own
                        // position lies.
                        alignmentPoint = textPosition;
                        alignmentIndex++;
                    }
                    // The system variable named by DecodeUtf8Variable is set to 14 before the
                    // commit.
                    _acad_mxd.SetSystemVariable(DecodeUtf8Variable(), 14);
                    // Without this commit, disposing the transaction at the end of the using block
                    // would abort it and drop all six entities.
                    transaction.Commit();
                }
            }
        }

        public static void RunFirstCommand()
        {
            AddTextAndPointsBatchOne();
        }

        public static void RunSecondCommand()
        {
            // Forwards to RunDeferredPointCapture on another class with the same simple name.
            CadDrawingCommands.DrawingCommands.RunDeferredPointCapture();
        }

        /// <summary>
        /// Queues two command strings on the active document. They run in the order sent, after the
        /// current command returns.
        /// </summary>
        public static void SendTwoCommands()
        {
            acap.Document document = _acad_mxd.DocumentManager.MdiActiveDocument;
            // The flags ask to activate the document, not to wrap up an inactive document, and not
            // to echo the command.
            document.SendStringToExecute(GetCircleCommandText(), true, false, false);
            document.SendStringToExecute(DrawingTools.DrawingCommands.GetViewCommandText(), true, false, false);
        }

        /// <summary>
        /// Decodes a 24-byte buffer as UTF-32, which uses four bytes per character and so yields
        /// six characters. Bytes 0 to 11 are set only when gate 11732 is off.
        /// </summary>
        public static String DecodeUtf32Text()
        {
            Byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(11732))
            {
                bytes = new Byte[24];
                bytes[0] = 67; bytes[1] = 0; bytes[2] = 0; bytes[3] = 0; bytes[4] = 73; bytes[5] = 0; bytes[6] = 0; bytes[7] = 0;
                bytes[8] = 82; bytes[9] = 0; bytes[10] = 0; bytes[11] = 0;
            }
            bytes[12] = 67; bytes[13] = 0; bytes[14] = 0; bytes[15] = 0; bytes[16] = 76; bytes[17] = 0; bytes[18] = 0;
            bytes[19] = 0; bytes[20] = 69; bytes[21] = 0; bytes[22] = 0; bytes[23] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Same text-and-point layout as AddTextAndPointsBatchOne, with its own start points, a
        /// height of 25.222 and color index 75. The system variable named by GetUnicodeLabelA on
        /// CadDrawingCommands.DrawingCommands is set to 204. The body runs only when gate 11736 is
        /// off.
        /// </summary>
        public static void AddTextAndPointsBatchTwo()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(11736))
            {
                acdb.Database database = _acad_mxd.DocumentManager.MdiActiveDocument.Database;
                using (acdb.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    acdb.BlockTable blockTable = (acdb.BlockTable)transaction.GetObject(database.BlockTableId, acdb.OpenMode.ForRead);
                    acdb.BlockTableRecord modelSpace = (acdb.BlockTableRecord)transaction.GetObject(blockTable[acdb.BlockTableRecord.ModelSpace], acdb.OpenMode.ForWrite);
                    // Three labels for the three alignment modes. The last label comes from
                    // DecodeUtf8Label.
                    String[] labels = { LeftLabel(), GetCenterText(), DecodeUtf8Label() };
                    Int32[] alignments = { 0, 1, 2 };
                    acge.Point3d textPosition = new acge.Point3d(231.37, 98.71, 69.233);
                    acge.Point3d alignmentPoint = new acge.Point3d(9.93, 192.228, 224.229);
                    Int32 alignmentIndex = 0;
                    acdb.DBText text;
                    acdb.DBPoint point;
                    foreach (String label in labels)
                    {
                        text = new acdb.DBText();
                        text.SetDatabaseDefaults();
                        text.Position = textPosition;
                        text.Height = 25.222;
                        text.TextString = label;
                        text.HorizontalMode = (acdb.TextHorizontalMode)alignments[alignmentIndex];
                        if ((Int32)text.HorizontalMode > 0)
                        {
                            text.AlignmentPoint = alignmentPoint;
                        }
                        modelSpace.AppendEntity(text);
                        transaction.AddNewlyCreatedDBObject(text, true);
                        point = new acdb.DBPoint(alignmentPoint);
                        point.SetDatabaseDefaults();
                        point.ColorIndex = 75;
                        modelSpace.AppendEntity(point);
                        transaction.AddNewlyCreatedDBObject(point, true);
                        // Y rises by 91.128 per label, from 98.71 to 189.838 to 280.966. Z is
                        // reset to 127.223.
                        textPosition = new acge.Point3d(textPosition.X, textPosition.Y + 91.128, 127.223);
                        alignmentPoint = textPosition;
                        alignmentIndex++;
                    }
                    _acad_mxd.SetSystemVariable(CadDrawingCommands.DrawingCommands.GetUnicodeLabelA(), 204);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes a 41-byte buffer as UTF-7. The array and bytes 0 to 20 are set only when gate
        /// 11740 is off.
        /// </summary>
        public static String DecodeUtf7Text()
        {
            Byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(11740))
            {
                bytes = new Byte[41];
                bytes[0] = 99; bytes[1] = 58; bytes[2] = 43; bytes[3] = 65; bytes[4] = 70; bytes[5] = 119; bytes[6] = 45;
                bytes[7] = 109; bytes[8] = 121; bytes[9] = 32; bytes[10] = 100; bytes[11] = 111; bytes[12] = 99; bytes[13] = 117;
                bytes[14] = 109; bytes[15] = 101; bytes[16] = 110; bytes[17] = 116; bytes[18] = 115; bytes[19] = 43; bytes[20] = 65;
            }
            bytes[21] = 70; bytes[22] = 119; bytes[23] = 45; bytes[24] = 67; bytes[25] = 111; bytes[26] = 108; bytes[27] = 111;
            bytes[28] = 114; bytes[29] = 76; bytes[30] = 105; bytes[31] = 110; bytes[32] = 101; bytes[33] = 116; bytes[34] = 121;
            bytes[35] = 112; bytes[36] = 101; bytes[37] = 46; bytes[38] = 108; bytes[39] = 97; bytes[40] = 115;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Decodes 12 bytes as UTF-32, which gives three characters. The array and bytes 0 to 5 are
        /// set only when gate 11744 is off.
        /// </summary>
        public static String DecodeUtf32Marker()
        {
            Byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(11744))
            {
                bytes = new Byte[12];
                bytes[0] = 111; bytes[1] = 0; bytes[2] = 0; bytes[3] = 0; bytes[4] = 114; bytes[5] = 0;
            }
            bytes[6] = 0; bytes[7] = 0; bytes[8] = 62; bytes[9] = 0; bytes[10] = 0; bytes[11] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Has no gate, so the buffer is always built. AddTextAndPointsBatchOne uses the result as
        /// its right-aligned label.
        /// </summary>
        public static String DecodeUtf8Word()
        {
            Byte[] bytes = new Byte[5];
            bytes[0] = 82; bytes[1] = 105; bytes[2] = 103; bytes[3] = 104; bytes[4] = 116;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public static void RunThirdCommand()
        {
            RunTaskE();
        }

        public static void RunFourthCommand()
        {
            AddTextAndPointsBatchTwo();
        }

        /// <summary>
        /// Removes the layer state whose name comes from GetColorLinetypeName. The HasLayerState
        /// check means a missing name leaves the drawing unchanged instead of reaching
        /// DeleteLayerState.
        /// </summary>
        public static void DeleteLayerState()
        {
            acdb.LayerStateManager layerStateManager = _acad_mxd.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            String layerStateName = DrawingTools.DrawingCommands.GetColorLinetypeName();
            if (layerStateManager.HasLayerState(layerStateName))
            {
                layerStateManager.DeleteLayerState(layerStateName);
            }
        }

        /// <summary>
        /// Ensures a layer exists and draws one circle on it. Unlike the text batches, this body
        /// runs when gate 11748 is on.
        /// </summary>
        public static void AddLayerWithCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(11748))
            {
                acdb.Database database = _acad_mxd.DocumentManager.MdiActiveDocument.Database;
                using (acdb.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    acdb.LayerTable layerTable = (acdb.LayerTable)transaction.GetObject(database.LayerTableId, acdb.OpenMode.ForRead);
                    // The layer name is the string returned by FeatureGate.GetCodePage(71600).
                    String layerName = FeatureFlags2.FeatureGate.GetCodePage(71600);
                    if (!layerTable.Has(layerName))
                    {
                        acdb.LayerTableRecord layer = new acdb.LayerTableRecord();
                        layer.Name = layerName;
                        // The layer table was opened for read, so it must be upgraded to write
                        // before Add. It is upgraded only when a new layer is needed.
                        layerTable.UpgradeOpen();
                        layerTable.Add(layer);
                        transaction.AddNewlyCreatedDBObject(layer, true);
                    }
                    acdb.BlockTable blockTable = (acdb.BlockTable)transaction.GetObject(database.BlockTableId, acdb.OpenMode.ForRead);
                    acdb.BlockTableRecord modelSpace = (acdb.BlockTableRecord)transaction.GetObject(blockTable[acdb.BlockTableRecord.ModelSpace], acdb.OpenMode.ForWrite);
                    acdb.Circle circle = new acdb.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new acge.Point3d(133.42, 95.229, 205.58);
                    circle.Radius = 177.19;
                    // Layer assignment is by name, so the layer has to exist before this line.
                    // That is why the layer is created first.
                    circle.Layer = layerName;
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    transaction.Commit();
                }
            }
        }

        public static void RunFifthCommand()
        {
            AddTextAndPointsBatchThree();
        }

        /// <summary>
        /// Builds the same twelve bytes as DecodeUtf32Marker, but under gate 11752.
        /// </summary>
        public static String DecodeUtf32Separator()
        {
            Byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(11752))
            {
                bytes = new Byte[12];
                bytes[0] = 111; bytes[1] = 0; bytes[2] = 0; bytes[3] = 0; bytes[4] = 114; bytes[5] = 0;
            }
            bytes[6] = 0; bytes[7] = 0; bytes[8] = 62; bytes[9] = 0; bytes[10] = 0; bytes[11] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static void RunSixthCommand()
        {
            AddLayerWithCircle();
        }

        public static void RunSeventhCommand()
        {
            DeleteLayerState();
        }

        /// <summary>
        /// Builds the same five bytes as DecodeUtf8Word. AddTextAndPointsBatchTwo uses the result
        /// as its right-aligned label.
        /// </summary>
        public static String DecodeUtf8Label()
        {
            Byte[] bytes = new Byte[5];
            bytes[0] = 82; bytes[1] = 105; bytes[2] = 103; bytes[3] = 104; bytes[4] = 116;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Prompts for a selection through a filter and reports the result in an alert dialog.
        /// </summary>
        public static void ShowSelectionCount()
        {
            aced.Editor editor = _acad_mxd.DocumentManager.MdiActiveDocument.Editor;
            acdb.TypedValue[] filterValues = new acdb.TypedValue[230];
            // One filter entry uses code 13 and the entity name returned by GetMTextEntityName.
            filterValues.SetValue(new acdb.TypedValue(13, CadCommands.DrawingCommands.GetMTextEntityName()), 238);
            aced.SelectionFilter filter = new aced.SelectionFilter(filterValues);
            aced.PromptSelectionResult selectionResult = editor.GetSelection(filter);
            // Only an OK status yields a selection set. Any other status, such as a cancel, shows
            // BuildObjectSelectedNotice instead.
            if (selectionResult.Status == aced.PromptStatus.OK)
            {
                aced.SelectionSet selection = selectionResult.Value;
                // The count is appended to the prefix from SelectedObjectsPrefix.
                _acad_mxd.ShowAlertDialog(SelectedObjectsPrefix() + selection.Count.ToString());
            }
            else
            {
                _acad_mxd.ShowAlertDialog(CadDrawingCommands.DrawingCommands.BuildObjectSelectedNotice());
            }
        }

        /// <summary>
        /// Decodes a 28-byte buffer as UTF-7. The array and bytes 0 to 13 are set only when gate
        /// 11756 is off.
        /// </summary>
        public static String DecodeUtf7Path()
        {
            Byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(11756))
            {
                bytes = new Byte[28];
                bytes[0] = 67; bytes[1] = 58; bytes[2] = 47; bytes[3] = 65; bytes[4] = 117; bytes[5] = 116; bytes[6] = 111;
                bytes[7] = 67; bytes[8] = 65; bytes[9] = 68; bytes[10] = 47; bytes[11] = 70; bytes[12] = 111; bytes[13] = 110;
            }
            bytes[14] = 116; bytes[15] = 115; bytes[16] = 47; bytes[17] = 98; bytes[18] = 105; bytes[19] = 103; bytes[20] = 102;
            bytes[21] = 111; bytes[22] = 110; bytes[23] = 116; bytes[24] = 46; bytes[25] = 115; bytes[26] = 104; bytes[27] = 120;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static void RunEighthCommand()
        {
            ShowSelectionCount();
        }

        /// <summary>
        /// AddTextAndPointsBatchOne and AddTextAndPointsBatchThree use this result as the name of
        /// the system variable they set.
        /// </summary>
        public static String DecodeUtf8Variable()
        {
            Byte[] bytes = new Byte[6];
            bytes[0] = 80; bytes[1] = 68; bytes[2] = 77; bytes[3] = 79; bytes[4] = 68; bytes[5] = 69;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Four bytes decoded as UTF-7, with no gate.
        /// </summary>
        public static String DecodeUtf7Word()
        {
            Byte[] bytes = new Byte[4];
            bytes[0] = 84; bytes[1] = 69; bytes[2] = 88; bytes[3] = 84;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static void RunNinthCommand()
        {
            RunNestedTransactionDemo();
        }

        /// <summary>
        /// Fills 31 bytes and decodes them with the encoding named by FeatureGate.GetCodePage(170).
        /// The array and bytes 0 to 15 are set only when gate 11760 is off.
        /// </summary>
        public static String DecodeMessageText()
        {
            Byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(11760))
            {
                bytes = new Byte[31];
                bytes[0] = 78; bytes[1] = 117; bytes[2] = 109; bytes[3] = 98; bytes[4] = 101; bytes[5] = 114; bytes[6] = 32;
                bytes[7] = 111; bytes[8] = 102; bytes[9] = 32; bytes[10] = 111; bytes[11] = 98; bytes[12] = 106; bytes[13] = 101;
                bytes[14] = 99; bytes[15] = 116;
            }
            bytes[16] = 115; bytes[17] = 32; bytes[18] = 115; bytes[19] = 101; bytes[20] = 108; bytes[21] = 101; bytes[22] = 99;
            bytes[23] = 116; bytes[24] = 101; bytes[25] = 100; bytes[26] = 58; bytes[27] = 32; bytes[28] = 49; bytes[29] = 54;
            bytes[30] = 48;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Nests three transactions to show how commit and abort interact. It prints the active
        /// transaction count at each level and lets the user keep or undo the innermost change.
        /// </summary>
        public static void RunNestedTransactionDemo()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(11764))
            {
                acap.Document document = _acad_mxd.DocumentManager.MdiActiveDocument;
                acdb.Database database = document.Database;
                acdb.TransactionManager transactionManager = database.TransactionManager;
                using (acdb.Transaction outerTransaction = transactionManager.StartTransaction())
                {
                    // Only the outer transaction is active here, so the count printed is 1.
                    document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                    acdb.BlockTable blockTable = (acdb.BlockTable)outerTransaction.GetObject(database.BlockTableId, acdb.OpenMode.ForRead);
                    acdb.BlockTableRecord modelSpace = (acdb.BlockTableRecord)outerTransaction.GetObject(blockTable[acdb.BlockTableRecord.ModelSpace], acdb.OpenMode.ForWrite);
                    acdb.Circle circle = new acdb.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new acge.Point3d(141.109, 247.143, 210.243);
                    circle.Radius = 209.216;
                    modelSpace.AppendEntity(circle);
                    outerTransaction.AddNewlyCreatedDBObject(circle, true);
                    // Started while the outer one is open, so this transaction is nested. Its
                    // changes become permanent only when the outer transaction commits.
                    acdb.Transaction middleTransaction = transactionManager.StartTransaction();
                    try
                    {
                        document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                        // The color change is made while the middle transaction is innermost, so
                        // it belongs to that level.
                        circle.ColorIndex = 165;
                        acdb.Line line = new acdb.Line(new acge.Point3d(97.222, 229.146, 127.2), new acge.Point3d(36.22, 43.19, 170.114));
                        line.SetDatabaseDefaults();
                        line.ColorIndex = 242;
                        modelSpace.AppendEntity(line);
                        // The line is registered with the middle transaction and would be
                        // discarded if that level aborted.
                        middleTransaction.AddNewlyCreatedDBObject(line, true);
                        acdb.Transaction innerTransaction = transactionManager.StartTransaction();
                        try
                        {
                            // Three transactions are now active.
                            document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                            circle.ColorIndex = 196;
                            document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
                            // Regen redraws the view so the circle shows color 196 before the user
                            // answers the prompt.
                            document.Editor.Regen();
                            aced.PromptKeywordOptions keywordOptions = new aced.PromptKeywordOptions("");
                            keywordOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
                            keywordOptions.Keywords.Add(YesLabel());
                            keywordOptions.Keywords.Add(CadCommands.DrawingCommands.GetNoText());
                            keywordOptions.Keywords.Default = YesLabel();
                            // With AllowNone and a default set, pressing Enter is accepted without
                            // typing a keyword.
                            keywordOptions.AllowNone = true;
                            // Only an answer equal to GetNoText aborts. Any other result,
                            // including the default, commits the inner level.
                            if (document.Editor.GetKeywords(keywordOptions).StringResult == CadCommands.DrawingCommands.GetNoText())
                            {
                                // Aborting undoes only what the inner transaction changed, so the
                                // circle goes back to color 165 from the middle level.
                                innerTransaction.Abort();
                            }
                            else
                            {
                                innerTransaction.Commit();
                            }
                        }
                        finally
                        {
                            // The variable is always assigned by this point. Disposing ends the
                            // transaction, and the count then drops back to 2.
                            if (innerTransaction != null)
                            {
                                innerTransaction.Dispose();
                            }
                        }
                        document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                        // Committing the middle level keeps the line and color 165, or the inner
                        // color if the inner level was committed.
                        middleTransaction.Commit();
                    }
                    finally
                    {
                        if (middleTransaction != null)
                        {
                            middleTransaction.Dispose();
                        }
                    }
                    // After the middle transaction is disposed, the count printed is 1.
                    document.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
                    // Only this outermost commit writes the circle, the line and the color changes
                    // to the database.
                    outerTransaction.Commit();
                }
            }
        }

        public static void RunTenthCommand()
        {
            SendTwoCommands();
        }

        /// <summary>
        /// Third variant of the text-and-point layout, with RightLabel as the last label, height
        /// 31.124 and color index 1. It sets the system variable from DecodeUtf8Variable to 244.
        /// The body runs only when gate 11768 is off.
        /// </summary>
        public static void AddTextAndPointsBatchThree()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(11768))
            {
                acdb.Database database = _acad_mxd.DocumentManager.MdiActiveDocument.Database;
                using (acdb.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    acdb.BlockTable blockTable = (acdb.BlockTable)transaction.GetObject(database.BlockTableId, acdb.OpenMode.ForRead);
                    acdb.BlockTableRecord modelSpace = (acdb.BlockTableRecord)transaction.GetObject(blockTable[acdb.BlockTableRecord.ModelSpace], acdb.OpenMode.ForWrite);
                    String[] labels = { LeftLabel(), GetCenterText(), RightLabel() };
                    Int32[] alignments = { 0, 1, 2 };
                    acge.Point3d textPosition = new acge.Point3d(75.194, 142.181, 185.238);
                    acge.Point3d alignmentPoint = new acge.Point3d(138.28, 151.11, 102.132);
                    Int32 alignmentIndex = 0;
                    acdb.DBText text;
                    acdb.DBPoint point;
                    foreach (String label in labels)
                    {
                        text = new acdb.DBText();
                        text.SetDatabaseDefaults();
                        text.Position = textPosition;
                        text.Height = 31.124;
                        text.TextString = label;
                        text.HorizontalMode = (acdb.TextHorizontalMode)alignments[alignmentIndex];
                        if ((Int32)text.HorizontalMode > 0)
                        {
                            text.AlignmentPoint = alignmentPoint;
                        }
                        modelSpace.AppendEntity(text);
                        transaction.AddNewlyCreatedDBObject(text, true);
                        point = new acdb.DBPoint(alignmentPoint);
                        point.SetDatabaseDefaults();
                        point.ColorIndex = 1;
                        modelSpace.AppendEntity(point);
                        transaction.AddNewlyCreatedDBObject(point, true);
                        // Y steps by 53.8, from 142.181 to 195.981 to 249.781. Z is reset to
                        // 70.153.
                        textPosition = new acge.Point3d(textPosition.X, textPosition.Y + 53.8, 70.153);
                        alignmentPoint = textPosition;
                        alignmentIndex++;
                    }
                    _acad_mxd.SetSystemVariable(DecodeUtf8Variable(), 244);
                    transaction.Commit();
                }
            }
        }

        public static void RunEleventhCommand()
        {
            CadCommands.DrawingCommands.RunQuaternaryAction();
        }

        /// <summary>
        /// Decodes five fixed bytes with the same encoding lookup as DecodeMessageText,
        /// FeatureGate.GetCodePage(170), with no gate.
        /// </summary>
        public static String DecodeCodePageLabel()
        {
            Byte[] bytes = new Byte[5];
            bytes[0] = 86; bytes[1] = 105; bytes[2] = 101; bytes[3] = 119; bytes[4] = 49;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunTwelfthCommand()
        {
            ReportSelectionCounts2();
        }

        public static void RunThirteenthCommand()
        {
            // The global:: qualifier reaches the DrawingCommands class in the global namespace.
            // Inside MagicTable13, the bare name would resolve to this class.
            global::DrawingCommands.RunCleanupCommand();
        }
    }
}
