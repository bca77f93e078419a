/*
 * Adds entities to the active AutoCAD drawing, reports selection counts, opens a template document
 * and builds display strings from byte arrays. Most of these methods first check a numbered
 * FeatureFlags2.FeatureGate switch, and some check the opposite sense of that switch. The drawing
 * methods each open their own transaction, add the new entity to a block table record and register
 * it, then commit. The string readers decode fixed byte arrays with a named encoding or a code
 * page from FeatureGate.GetCodePage; several fill one buffer in two chunks at set offsets. The
 * Run* methods only forward to other helpers.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingTools4
{

    public partial class CadDrawingHelper

    {

        /// <summary>
        /// Asks which space to draw in and adds one fixed line there. Nothing is drawn unless gate
        /// 9512 is on.
        /// </summary>
        public static void AddLineToChosenSpace()

        {

            if (FeatureFlags2.FeatureGate.IsEnabled(9512))

            {

                Document actDoc = Application.DocumentManager.MdiActiveDocument;

                Database db = actDoc.Database;

                using (Transaction trans = db.TransactionManager.StartTransaction())

                {

                    BlockTable blockTable = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // GetCodePage(42398) supplies the prompt text. The keyword list is built from
                    // three helper calls, so the names shown to the user come from those helpers.
                    PromptKeywordOptions keywordOptions = new PromptKeywordOptions("") { Message = FeatureFlags2.FeatureGate.GetCodePage(42398) };

                    keywordOptions.Keywords.Add(GetModelSpaceName());

                    keywordOptions.Keywords.Add(GetPaperKeyword());

                    keywordOptions.Keywords.Add(ReadCodePageCaption());

                    // AllowNone is false, so pressing Enter on an empty reply does not end the
                    // prompt. The user must pick a keyword or cancel.
                    keywordOptions.AllowNone = false;

                    // AppendKeywordsToMessage makes the editor list the keywords after the prompt
                    // text.
                    keywordOptions.AppendKeywordsToMessage = true;

                    PromptResult keywordResult = actDoc.Editor.GetKeywords(keywordOptions);
                    // On cancel or any other non-OK status the method returns inside the using
                    // block. The transaction is then disposed without a commit, so nothing is
                    // added.
                    if (keywordResult.Status != PromptStatus.OK)
                    {
                        return;
                    }

                    BlockTableRecord targetSpace = null;

                    // Any accepted keyword that matches neither the model nor the paper name falls
                    // through to the current space.
                    if (keywordResult.StringResult == GetModelSpaceName())

                    {

                        // GetModelSpaceName() is called again here. The match works only if it
                        // returns the same string it returned when the keyword list was built. The
                        // same holds for GetPaperKeyword().
                        targetSpace = trans.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    }

                    else if (keywordResult.StringResult == GetPaperKeyword())

                    {

                        targetSpace = trans.GetObject(blockTable[BlockTableRecord.PaperSpace], OpenMode.ForWrite) as BlockTableRecord;

                    }

                    else

                    {

                        // CurrentSpaceId is whichever space is active, model or paper.
                        targetSpace = trans.GetObject(db.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;

                    }

                    // Both endpoints are fixed and have nonzero Z, so the line is not in the XY
                    // plane.
                    Line line = new Line(new Point3d(116.135, 155.113, 62.142), new Point3d(72.9, 29.4, 157.133));

                    // SetDatabaseDefaults gives the new line the database's current layer, color
                    // and linetype. It must run before the line is added.
                    line.SetDatabaseDefaults();

                    // AppendEntity adds the line to the chosen space. AddNewlyCreatedDBObject then
                    // hands it to the transaction. Without that second call the commit would not
                    // manage the new object.
                    targetSpace.AppendEntity(line);

                    trans.AddNewlyCreatedDBObject(line, true);

                    // Only this Commit makes the line permanent. Leaving the using block without
                    // it discards the change.
                    trans.Commit();

                }

            }

        }

        public static string ReadUtf7Token()

        {

            byte[] tokenBytes = new byte[]
            {
                71,
                69,
                84,
            };

            // Decodes a 3-byte array with Encoding.UTF7.
            return System.Text.Encoding.UTF7.GetString(tokenBytes);

        }

        public static void RunDefaultCommand()

        {

            ShowMainForm();

        }

        public static string ReadUtf32Token()

        {

            byte[] tokenBytes = new byte[]
            {
                95,
                0,
                0,
                0,
                95,
                0,
                0,
                0,
            };

            // UTF-32 uses four bytes per character, so these 8 bytes decode to 2 characters.
            return System.Text.Encoding.UTF32.GetString(tokenBytes);

        }

        public static void RunSettingsCommand()

        {

            ShowSettingsDialog2();

        }

        /// <summary>
        /// Joins two byte chunks into one buffer and decodes it with the code page from
        /// GetCodePage(52).
        /// </summary>
        public static string ReadLegacyMessageText()

        {

            byte[] messageBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(9516))

            {

                // When gate 9516 is off, a 62-byte buffer is allocated and the 31-byte first chunk
                // fills offsets 0 to 30.
                messageBytes = new byte[62];

                new byte[]
                {
                    69, 0, 114, 0, 97, 0, 115, 0, 101, 0, 32, 0, 116, 0, 104, 0, 101, 0, 32, 0, 110, 0, 101, 0, 119, 0, 108, 0, 121, 0, 32,
                }.CopyTo(messageBytes, 0);

            }

            // This 31-byte chunk fills offsets 31 to 61, so the two chunks cover exactly 62 bytes.
            new byte[]
            {
                0, 97, 0, 100, 0, 100, 0, 101, 0, 100, 0, 32, 0, 112, 0, 111, 0, 108, 0, 121, 0, 108, 0, 105, 0, 110, 0, 101, 0, 46, 0,
            }.CopyTo(messageBytes, 31);

            // Encoding.GetEncoding throws if the code page it gets is not available in the running
            // framework.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(messageBytes);

        }

        public static string ReadUtf8Token()

        {

            byte[] tokenBytes = new byte[]
            {
                67,
                101,
                110,
                116,
                101,
                114,
            };

            // Decodes six bytes as UTF-8.
            return System.Text.Encoding.UTF8.GetString(tokenBytes);

        }

        public static string ReadUtf7Pattern()

        {

            byte[] patternBytes = new byte[]
            {
                40,
                63,
                43,
                65,
                68,
                119,
                65,
                80,
                81,
                45,
            };

            // Ten bytes decoded with UTF-7. In UTF-7 the number of characters need not equal the
            // number of bytes.
            return System.Text.Encoding.UTF7.GetString(patternBytes);

        }

        public static string ReadCodePageToken()

        {

            byte[] tokenBytes = new byte[]
            {
                92, 186, 207, 178, 162,
            };

            // Decodes five bytes with the code page from GetCodePage(170). The same code page is
            // used by ReadCodePageLabel.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(tokenBytes);

        }

        /// <summary>
        /// Shows two alert dialogs, one after the other. The first gives the count of the pickfirst
        /// selection, the second the count of a new interactive selection. Nothing runs when gate
        /// 9520 is on.
        /// </summary>
        public static void ReportSelectionCounts2()

        {

            if (FeatureFlags2.FeatureGate.IsEnabled(9520))

            {

                return;

            }

            Editor actEditor = Application.DocumentManager.MdiActiveDocument.Editor;

            // SelectImplied reads the objects already selected before the command ran, without
            // prompting the user.
            PromptSelectionResult selectionResult = actEditor.SelectImplied();

            if (selectionResult.Status == PromptStatus.OK)

            {

                SelectionSet selectionSet = selectionResult.Value;

                Application.ShowAlertDialog(ReadPickfirstCountLabel() + selectionSet.Count.ToString());

            }

            else

            {

                Application.ShowAlertDialog(GetMessageLiteral());

            }

            // Setting an empty implied selection clears the pickfirst set. The GetSelection call
            // that follows then starts with no objects selected.
            ObjectId[] impliedIds = new ObjectId[0];

            actEditor.SetImpliedSelection(impliedIds);

            // Reuses selectionResult. A cancelled or empty pick gives a non-OK status and leads to
            // the zero-count message.
            selectionResult = actEditor.GetSelection();

            if (selectionResult.Status == PromptStatus.OK)

            {

                SelectionSet selectionSet = selectionResult.Value;

                Application.ShowAlertDialog(GetNotificationText() + selectionSet.Count.ToString());

            }

            else

            {

                Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());

            }

        }

        public static void RunSelectionReport()

        {

            // Runs the same method as RunTextCommand.
            ReportSelectionCounts2();

        }

        public static void RunLayerSetup()

        {

            CreateLayerAndCircle();

        }

        /// <summary>
        /// Decodes a 112-byte UTF-32 buffer built from two 56-byte chunks, which gives 28
        /// characters.
        /// </summary>
        public static string ReadUtf32Message()

        {

            byte[] messageBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(9524))

            {

                // When gate 9524 is off, the 112-byte buffer is allocated and the first 56 bytes,
                // 14 characters, go at offset 0.
                messageBytes = new byte[112];

                new byte[]
                {
                    78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0, 106, 0, 0, 0, 101, 0, 0, 0,
                }.CopyTo(messageBytes, 0);

            }

            // The second 56-byte chunk goes at offset 56 and ends exactly at byte 112.
            new byte[]
            {
                    99, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 100, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0,
            }.CopyTo(messageBytes, 56);

            return System.Text.Encoding.UTF32.GetString(messageBytes);

        }

        /// <summary>
        /// Adds one circle to model space, then moves it by a fixed vector. Nothing is added unless
        /// gate 9528 is on.
        /// </summary>
        public static void AddDisplacedCircle()

        {

            if (FeatureFlags2.FeatureGate.IsEnabled(9528))

            {

                Database db = Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction trans = db.TransactionManager.StartTransaction())

                {

                    BlockTable blockTable = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord modelSpace = trans.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Circle circle = new Circle();

                    circle.SetDatabaseDefaults();

                    circle.Center = new Point3d(148.59, 228.161, 181.12);

                    circle.Radius = 130.251;

                    // GetVectorTo gives end minus start: (91.19-184.48, 85.69-163.62,
                    // 97.104-233.176) = (-93.29, -77.93, -136.072).
                    Vector3d displacement = new Point3d(184.48, 163.62, 233.176).GetVectorTo(new Point3d(91.19, 85.69, 97.104));

                    // The displacement only moves the circle and keeps the radius at 130.251. The
                    // center goes from (148.59, 228.161, 181.12) to (55.30, 150.231, 45.048).
                    circle.TransformBy(Matrix3d.Displacement(displacement));

                    modelSpace.AppendEntity(circle);

                    trans.AddNewlyCreatedDBObject(circle, true);

                    trans.Commit();

                }

            }
        }

        public static void RunCircleCommand2()
        {

            AddDisplacedCircle();

        }

        /// <summary>
        /// Builds the label that ReportSelectionCounts2 places in front of the pickfirst count. It
        /// is a 168-byte UTF-32 buffer, so it holds 42 characters.
        /// </summary>
        public static string ReadPickfirstCountLabel()

        {

            byte[] labelBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(9532))

            {

                // When gate 9532 is off, the buffer is allocated and the first 84-byte chunk, 21
                // characters, is copied to offset 0.
                labelBytes = new byte[168];

                new byte[]
                {
                    78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0, 106, 0, 0, 0, 101, 0, 0, 0,
                    99, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 32, 0, 0, 0,
                }.CopyTo(labelBytes, 0);

            }

            // The second 84-byte chunk starts at offset 84 and fills the buffer to its end.
            new byte[]
            {
                    80, 0, 0, 0, 105, 0, 0, 0, 99, 0, 0, 0, 107, 0, 0, 0, 102, 0, 0, 0, 105, 0, 0, 0, 114, 0, 0, 0, 115, 0, 0, 0, 116, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0,
                    99, 0, 0, 0, 116, 0, 0, 0, 105, 0, 0, 0, 111, 0, 0, 0, 110, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0,
            }.CopyTo(labelBytes, 84);

            return System.Text.Encoding.UTF32.GetString(labelBytes);

        }

        /// <summary>
        /// Returns the same call as GetPaperExtents, so model and paper extents here are the same
        /// value.
        /// </summary>
        public static Extents3d GetModelExtents2()

        {

            return ParseSimpleExtents();

        }

        public static void RunExtentsReport()

        {

            // Despite its name, this forwards to ReportImpliedSelection.
            ReportImpliedSelection();

        }

        public static void RunRegionCommand()

        {

            PreviewPolyline();

        }

        /// <summary>
        /// Opens a new document from a template. The path is the system variable named by
        /// GetRootPrefixKey() followed by GetTemplatePath().
        /// </summary>
        public static Document OpenTemplateDocument()
        {

            string rootPrefix = Application.GetSystemVariable(GetRootPrefixKey()) as string;

            // The two parts are joined with no separator, so any path separator must come from one
            // of the two strings. If the system variable is not a string, the as-cast gives null
            // and only the template path is left.
            string templatePath = rootPrefix + GetTemplatePath();

            // DocumentManager.Add creates the new document from that template path and returns it
            // to the caller.
            Document docTmp = Application.DocumentManager.Add(templatePath);

            return docTmp;

        }

        public static Document GetActiveDocument9()

        {

            return GetCurrentDocument();

        }

        public static void RunDocumentCommand()

        {

            CreateNewDocument4();

        }

        /// <summary>
        /// Decodes 15 bytes with the code page from GetCodePage(170).
        /// </summary>
        public static string ReadCodePageLabel()

        {

            byte[] labelBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(9536))

            {

                // When gate 9536 is off, the 15-byte buffer is allocated and offsets 0 to 7 are
                // filled.
                labelBytes = new byte[15];

                new byte[]
                {
                    76, 79, 67, 65, 76, 82, 79, 79,
                }.CopyTo(labelBytes, 0);

            }

            // The seven remaining bytes fill offsets 8 to 14.
            new byte[]
            {
                    84, 80, 82, 69, 70, 73, 88,
            }.CopyTo(labelBytes, 8);

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(labelBytes);

        }

        /// <summary>
        /// Decodes a 90-byte buffer made of two 45-byte chunks, using the code page from
        /// GetCodePage(52).
        /// </summary>
        public static string ReadCodePageNotice()

        {

            byte[] noticeBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(9540))

            {

                noticeBytes = new byte[90];

                new byte[]
                {
                    78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0, 102, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0, 116, 0, 115, 0, 32, 0, 105, 0, 110, 0, 32, 0, 80, 0, 105,
                }.CopyTo(noticeBytes, 0);

            }

            // The second chunk starts at offset 45, right after the first, and fills the buffer to
            // 90 bytes.
            new byte[]
            {
                    0, 99, 0, 107, 0, 102, 0, 105, 0, 114, 0, 115, 0, 116, 0, 32, 0, 115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0, 105, 0, 111, 0, 110, 0, 58, 0, 32, 0, 50, 0, 51, 0, 49, 0,
            }.CopyTo(noticeBytes, 45);

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(noticeBytes);

        }

        /// <summary>
        /// Returns the third keyword offered by AddLineToChosenSpace. It is built from a 14-byte
        /// buffer made of two 7-byte chunks at offsets 0 and 7.
        /// </summary>
        public static string ReadCodePageCaption()

        {

            byte[] captionBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(9544))

            {

                captionBytes = new byte[14];

                new byte[]
                {
                    67, 0, 117, 0, 114, 0, 114,
                }.CopyTo(captionBytes, 0);

            }

            new byte[]
            {
                    0, 101, 0, 110, 0, 116, 0,
            }.CopyTo(captionBytes, 7);

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(captionBytes);

        }

        /// <summary>
        /// Decodes a 13-byte buffer as UTF-8. Seven bytes go at offset 0 and six at offset 7.
        /// </summary>
        public static string ReadUtf8Error()

        {

            byte[] errorBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(9548))

            {

                errorBytes = new byte[13];

                new byte[]
                {
                    69,
                    120,
                    116,
                    101,
                    114,
                    105,
                    111,
                }.CopyTo(errorBytes, 0);

            }

            new byte[]
            {
                    114,
                    32,
                    87,
                    97,
                    108,
                    108,
            }.CopyTo(errorBytes, 7);

            return System.Text.Encoding.UTF8.GetString(errorBytes);

        }

        public static void RunTextCommand()

        {

            // Forwards to the same selection report as RunSelectionReport.
            ReportSelectionCounts2();

        }

        public static void RunLayerCommand()
        {

            RunSetupStep2();

        }

        /// <summary>
        /// Makes sure a layer named by GetCenterLabel() exists, then adds a circle on that layer.
        /// Nothing runs when gate 9552 is on.
        /// </summary>
        public static void AddCircleOnNewLayer3()

        {

            if (FeatureFlags2.FeatureGate.IsEnabled(9552))

            {

                return;

            }

            Database db = Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction trans = db.TransactionManager.StartTransaction())

            {

                LayerTable layerTable = trans.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                string layerName = GetCenterLabel();

                // If the layer already exists it is reused as is. A new layer is created only when
                // the name is missing.
                if (!layerTable.Has(layerName))

                {

                    LayerTableRecord layerTableRecord = new LayerTableRecord()

                    {

                        Name = layerName

                    };

                    // The layer table was opened ForRead. UpgradeOpen is needed before Add, or Add
                    // fails.
                    layerTable.UpgradeOpen();

                    layerTable.Add(layerTableRecord);

                    // The new layer record must be registered with the transaction before commit
                    // so that it is saved with the table.
                    trans.AddNewlyCreatedDBObject(layerTableRecord, true);

                }

                BlockTable blockTable = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord modelSpace = trans.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                Circle circle = new Circle();

                circle.SetDatabaseDefaults();

                circle.Center = new Point3d(109.149, 193.54, 226.241);

                circle.Radius = 37.227;

                // Setting Layer by name works because the earlier step makes sure the layer exists
                // in this transaction.
                circle.Layer = layerName;

                modelSpace.AppendEntity(circle);

                trans.AddNewlyCreatedDBObject(circle, true);

                trans.Commit();

            }

        }

        /// <summary>
        /// Decodes a 24-byte UTF-32 buffer into 6 characters. Twelve bytes go at offset 0 and
        /// twelve at offset 12.
        /// </summary>
        public static string ReadUtf32Name()

        {

            byte[] nameBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(9556))

            {

                nameBytes = new byte[24];

                new byte[]
                {
                    77, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0,
                }.CopyTo(nameBytes, 0);

            }

            new byte[]
            {
                    86, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0,
            }.CopyTo(nameBytes, 12);

            return System.Text.Encoding.UTF32.GetString(nameBytes);

        }

        public static Extents3d GetPaperExtents()

        {

            // Returns the same ParseSimpleExtents result as GetModelExtents2.
            return ParseSimpleExtents();

        }

        public static void RunBlockCommand()

        {

            // Same target as RunEntityCommand: both call AddCircleToModelSpace2.
            AddCircleToModelSpace2();

        }

        public static void RunEntityCommand()

        {

            AddCircleToModelSpace2();

        }

    }

}
