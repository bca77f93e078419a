/*
 * Provides static helpers that draw into the active drawing's model space, run filtered selections
 * that report a count in an alert, and build the strings those helpers use by decoding byte
 * arrays. Each drawing method follows the same steps: open the block table for read, open model
 * space for write, create and configure an entity, append it, register it with the transaction,
 * then commit. Committing must come last, because disposing a transaction that was never committed
 * discards its changes. Every working body is gated by FeatureFlags2.FeatureGate.IsEnabled, and
 * the gates do not all point the same way: some methods run only when their gate is on, others
 * return early when it is on. Many numbered stage methods only forward to another helper, so a
 * call chain can pass through several of them before reaching any work.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace CadDrawingSamples
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Adds a construction line through basePoint. Its direction uses the X and Y differences
        /// between the two points but a fixed Z component, so the Z of directionPoint has no
        /// effect. For example, base (0,0,0) and direction point (3,4,9) give the vector (3,4,54).
        /// </summary>
        public static void DrawXline2(Autodesk.AutoCAD.Geometry.Point3d basePoint, Autodesk.AutoCAD.Geometry.Point3d directionPoint)
        {
            // The whole body runs only when this gate is on; otherwise the method returns without
            // touching the drawing.
            if (FeatureFlags2.FeatureGate.IsEnabled(16136))
            {
                Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager
                    .MdiActiveDocument;
                Autodesk.AutoCAD.DatabaseServices.Database database = document.Database;

                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // The block table is opened read-only because it is used only to look up the
                    // model space record's id.
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as 
						Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    // Model space is opened for write because AppendEntity below modifies it.
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], 
						Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Xline xline = new Autodesk.AutoCAD.DatabaseServices.Xline();
                    xline.BasePoint = basePoint;
                    xline.UnitDir = new Autodesk.AutoCAD.Geometry.Vector3d(directionPoint.X - basePoint.X, directionPoint.Y - basePoint.Y, 5.4000000000000000e+001);
                    // Applies the database's current default properties to the new entity once its
                    // geometry has been set.
                    xline.SetDatabaseDefaults();
                    // Appending and then calling AddNewlyCreatedDBObject is the required pair: the
                    // second call puts the new object under the transaction, which then closes it
                    // on commit.
                    modelSpace.AppendEntity(xline);
                    transaction.AddNewlyCreatedDBObject(xline, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Places one single-line text at a fixed position and height, with its string taken from
        /// GetGreetingText. The gate works the opposite way from DrawXline2: here an enabled gate
        /// skips the work. RunEleventhStage reaches this method.
        /// </summary>
        public static void AddGreetingText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16140)) return;
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument
                .Database;

            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as 
					Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
					Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.DBText text = new Autodesk.AutoCAD.DatabaseServices.DBText();
                // Defaults are applied before Position, Height and TextString are assigned, so the
                // explicit values set below are the ones that remain.
                text.SetDatabaseDefaults();
                text.Position = new Autodesk.AutoCAD.Geometry.Point3d(1.0110000000000000e+002, 3.5900000000000000e+001, 
					1.0521499999999999e+002);
                text.Height = 2.0252000000000001e+001;
                // The string comes from decoding a UTF-32 byte array, so its content is fixed at
                // build time.
                text.TextString = GetGreetingText();
                modelSpace.AppendEntity(text);
                transaction.AddNewlyCreatedDBObject(text, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Forwards to SelectByLayerAndReport and adds no logic of its own.
        /// </summary>
        public static void RunFirstStage()
        {
            SelectByLayerAndReport();
        }

        /// <summary>
        /// Forwards to AddDisplacedCircle2, which draws a circle and then moves it.
        /// </summary>
        public static void RunSecondStage()
        {
            AddDisplacedCircle2();
        }

        /// <summary>
        /// Returns text decoded from a byte array laid out as two bytes per character, with the
        /// second byte of each pair always zero. The bytes are filled only when the gate is off.
        /// </summary>
        public static string GetPickPromptText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16144))
            {
                bytes = new byte[]
                {
                    (byte)'N', 0, (byte)'u', 0, (byte)'m', 0, (byte)'b', 0, (byte)'e', 0, (byte)'r', 0, (byte)' ', 0, (byte)'o', 0,
                    (byte)'f', 0, (byte)' ', 0, (byte)'o', 0, (byte)'b', 0, (byte)'j', 0, (byte)'e', 0, (byte)'c', 0, (byte)'t', 0,
                    (byte)'s', 0, (byte)' ', 0, (byte)'i', 0, (byte)'n', 0, (byte)' ', 0, (byte)'P', 0, (byte)'i', 0,
                    (byte)'c', 0, (byte)'k', 0, (byte)'f', 0, (byte)'i', 0, (byte)'r', 0, (byte)'s', 0, (byte)'t', 0, (byte)' ', 0,
                    (byte)'s', 0, (byte)'e', 0, (byte)'l', 0, (byte)'e', 0, (byte)'c', 0, (byte)'t', 0, (byte)'i', 0, (byte)'o', 0,
                    (byte)'n', 0, (byte)':', 0, (byte)' ', 0, (byte)'1', 0, (byte)'5', 0, (byte)'8', 0
                };
            }

            // Decodes with the encoding for the code page that FeatureGate.GetCodePage(52)
            // returns. GetLayerLabel, GetTempPathLabel and GetRtfTemplate use the same lookup
            // argument for their two-byte arrays.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void RunThirdStage()
        {
            AddMTextNote();
        }

        /// <summary>
        /// Prompts the user to select objects through a four-entry filter and reports how many
        /// passed it. RunSeventeenthStage reaches this method.
        /// </summary>
        public static void SelectEntitiesAndReport()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16148))
            {
                Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument
                    .Editor;
                // In a selection filter, group code -4 marks a conditional operator and group code
                // 0 matches an entity type name. Entries 0 and 3 therefore bracket the two
                // type-name entries between them.
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] filterValues = new Autodesk.AutoCAD.DatabaseServices.TypedValue[4];
                filterValues[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetUtf32Header());
                filterValues[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetTextEntityName());
                filterValues[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, BuildTextFromBytesB());
                filterValues[3] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, BuildTextUtf8B());
                Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterValues);
                // GetSelection waits for the user to pick objects, and only objects that satisfy
                // the filter end up in the result.
                Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.GetSelection(filter);

                // Every status other than OK, such as a cancelled prompt, takes the else branch
                // and shows a separate message without any count.
                if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    Autodesk.AutoCAD.EditorInput.SelectionSet selection = result.Value;
                    // The count is appended as plain digits to the message prefix. A selection of
                    // 3 objects, for example, shows the prefix followed directly by "3".
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountMessage() + selection.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUtf7Status());
                }
            }
        }

        public static void RunFourthStage()
        {
            SelectAndReportCount();
        }

        /// <summary>
        /// Passes the point straight through to TransformPoint2dA and returns that result
        /// unchanged.
        /// </summary>
        public static Autodesk.AutoCAD.Geometry.Point2d ConvertPoint2d4(Autodesk.AutoCAD.Geometry.Point2d point)
        {
            return TransformPoint2dA(point);
        }

        /// <summary>
        /// Unlike the other decoders, this method uses one byte per character and has no gate, so
        /// the array is always filled. It decodes with the code page from GetCodePage(170), a
        /// different lookup argument from the two-byte helpers.
        /// </summary>
        public static string GetSeparatorText()
        {
            byte[] bytes = new byte[3];
            bytes[0] = (byte)'o';
            bytes[1] = (byte)'r';
            bytes[2] = (byte)'>';
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Uses the same two-bytes-per-character layout and code page lookup as GetPickPromptText,
        /// under its own gate.
        /// </summary>
        public static string GetLayerLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16152))
            {
                bytes = new byte[]
                {
                    (byte)'C', 0, (byte)'I', 0, (byte)'R', 0, (byte)'C', 0, (byte)'L', 0, (byte)'E', 0
                };
            }

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Forwards both points unchanged to AddXline2.
        /// </summary>
        public static void DrawXlinePair(Autodesk.AutoCAD.Geometry.Point3d basePoint, Autodesk.AutoCAD.Geometry.Point3d directionPoint)
        {
            AddXline2(basePoint, directionPoint);
        }

        /// <summary>
        /// Writes three single-line texts in a column, each with a different horizontal
        /// justification, and marks each row's alignment point with a point entity. The gate skips
        /// all of this when it is on. After the loop it sets a system variable, and then it
        /// commits.
        /// </summary>
        public static void AddTextRowsAndPoints()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16156)) return;
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument
                .Database;

            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as 
					Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
					Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                // The three strings come from separate helpers. Their order fixes which row gets
                // which justification.
                string[] texts = new string[]
                    {GetCodePageLabel(), GetCenterLabel(), GetEncodedTextNine()};
                // modes runs parallel to texts and is indexed by the same counter, so adding a
                // string to texts requires adding a mode here too. Otherwise the indexing runs
                // past the end of modes.
                int[] modes = new int[] {0, 1, 2};
                Autodesk.AutoCAD.Geometry.Point3d position = new Autodesk.AutoCAD.Geometry.Point3d(3.1600000000000001e+001, 7.7199000000000000e+001, 
					3.9759999999999998e+001);
                Autodesk.AutoCAD.Geometry.Point3d alignment = new Autodesk.AutoCAD.Geometry.Point3d(1.0363000000000000e+002, 1.8516200000000001e+002, 
					1.3219700000000000e+002);
                int index = 0;
                Autodesk.AutoCAD.DatabaseServices.DBText text;
                Autodesk.AutoCAD.DatabaseServices.DBPoint point;

                foreach (string textString in texts)
                {
                    text = new Autodesk.AutoCAD.DatabaseServices.DBText();
                    text.SetDatabaseDefaults();
                    text.Position = position;
                    text.Height = 1.7715200000000000e+002;
                    text.TextString = textString;
                    // The integers map onto the TextHorizontalMode enum, where 0, 1 and 2 are
                    // TextLeft, TextCenter and TextRight.
                    text.HorizontalMode = (Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode)modes[index];

                    // AlignmentPoint is set only for non-left modes; for left-justified text,
                    // Position alone places the string.
                    if (text.HorizontalMode != Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode.TextLeft)
                    {
                        text.AlignmentPoint = alignment;
                    }

                    modelSpace.AppendEntity(text);
                    transaction.AddNewlyCreatedDBObject(text, true);

                    // The point marks the current alignment value on every row, including the
                    // first, left-justified row, where the text ignores that alignment.
                    point = new Autodesk.AutoCAD.DatabaseServices.DBPoint(alignment);
                    point.SetDatabaseDefaults();
                    // Colour index 203 makes the marker points differ in colour from the texts.
                    point.ColorIndex = 203;
                    modelSpace.AppendEntity(point);
                    transaction.AddNewlyCreatedDBObject(point, true);

                    // Each row moves up by 118.222 in Y while X is kept, and Z is reset to a fixed
                    // value. The first row starts at Y 77.199, so the second row sits at Y
                    // 195.421.
                    position = new Autodesk.AutoCAD.Geometry.Point3d(position.X, position.Y + 1.1822199999999999e+002, 1.3119700000000000e+002);
                    // After the first row, the alignment point equals the row's position, so the
                    // centred and right-justified rows are anchored at their own insertion points.
                    alignment = position;
                    ++index;
                }

                // Sets the system variable named by GetPdmodeVariableName to 108, which changes a
                // document-wide setting rather than a property of any single entity.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable(GetPdmodeVariableName(), 108);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Forwards to RunCleanup.
        /// </summary>
        public static void RunFifthStage()
        {
            RunCleanup();
        }

        /// <summary>
        /// Returns text decoded from four bytes per character, the last three of each group zero,
        /// using Encoding.UTF32, which reads little-endian. Both SelectEntitiesAndReport and
        /// SelectAndReportCount use the result as their opening operator entry.
        /// </summary>
        public static string GetUtf32Header()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16160))
            {
                bytes = new byte[]
                {
                    (byte)'<', 0, 0, 0, (byte)'o', 0, 0, 0, (byte)'r', 0, 0, 0
                };
            }

            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Returns whatever ConvertPoint2d3 gives for the same point.
        /// </summary>
        public static Autodesk.AutoCAD.Geometry.Point2d NormalizePoint2d(Autodesk.AutoCAD.Geometry.Point2d point)
        {
            return ConvertPoint2d3(point);
        }

        public static void RunSixthStage()
        {
            CopyCirclesToNewDocumentBlock();
        }

        public static void RunSeventhStage()
        {
            AddMTextEntity2();
        }

        /// <summary>
        /// Supplies the string for AddGreetingText, using the same UTF-32 layout as GetUtf32Header
        /// under a separate gate.
        /// </summary>
        public static string GetGreetingText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16164))
            {
                bytes = new byte[]
                {
                    (byte)'H', 0, 0, 0, (byte)'e', 0, 0, 0, (byte)'l', 0, 0, 0, (byte)'l', 0, 0, 0, (byte)'o', 0, 0, 0, (byte)',', 0, 0,
                    0, (byte)' ', 0, 0, 0, (byte)'W', 0, 0, 0, (byte)'o', 0, 0, 0, (byte)'r', 0, 0, 0, (byte)'l', 0, 0, 0, (byte)'d', 0,
                    0, 0, (byte)'.', 0, 0, 0
                };
            }

            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Part of a chain: RunNinthStage calls this method, this calls RunFourteenthStage, and
        /// that calls RunCleanupStep.
        /// </summary>
        public static void RunEighthStage()
        {
            RunFourteenthStage();
        }

        /// <summary>
        /// Supplies the first type-name entry in SelectAndReportCount's filter, using the UTF-32
        /// layout.
        /// </summary>
        public static string GetTagText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16168))
            {
                bytes = new byte[]
                {
                    (byte)'T', 0, 0, 0, (byte)'E', 0, 0, 0, (byte)'X', 0, 0, 0, (byte)'T', 0, 0, 0
                };
            }

            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static void RunNinthStage()
        {
            RunEighthStage();
        }

        /// <summary>
        /// Supplies the type-name entry for SelectByLayerAndReport. The bytes are the same as in
        /// GetCircleTagUtf32, but each method has its own gate.
        /// </summary>
        public static string GetCircleTag()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16172))
            {
                bytes = new byte[]
                {
                    (byte)'C', 0, 0, 0, (byte)'I', 0, 0, 0, (byte)'R', 0, 0, 0, (byte)'C', 0, 0, 0, (byte)'L', 0, 0, 0, (byte)'E', 0, 0, 0
                };
            }

            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to TransformPoint2d and returns that result unchanged.
        /// </summary>
        public static Autodesk.AutoCAD.Geometry.Point2d ScalePoint2d(Autodesk.AutoCAD.Geometry.Point2d point)
        {
            return TransformPoint2d(point);
        }

        /// <summary>
        /// Passes both corners and the value, in the same order, to AddRectanglePolyline3.
        /// </summary>
        public static void DrawPointPair(Autodesk.AutoCAD.Geometry.Point2d first, Autodesk.AutoCAD.Geometry.Point2d second, double value)
        {
            AddRectanglePolyline3(first, second, value);
        }

        /// <summary>
        /// Runs a three-entry filtered selection and reports the count. The selection is skipped
        /// entirely when the gate is on. RunFirstStage reaches this method.
        /// </summary>
        public static void SelectByLayerAndReport()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16176)) return;
            Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            Autodesk.AutoCAD.DatabaseServices.TypedValue[] filterValues = new Autodesk.AutoCAD.DatabaseServices.TypedValue[3];
            filterValues[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetCircleTag());
            // A -4 entry placed before a value entry holds a relational operator that is applied
            // to the value that follows. Here that value is group code 40, tested against 5.
            filterValues[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetEncodedTextTwo());
            filterValues[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(40, 5);
            Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterValues);
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.GetSelection(filter);

            // A cancelled or failed prompt shows the BuildTextUtf32C message instead of a count.
            if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet selection = result.Value;
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(BuildSelectedObjectsMessage() + selection.Count.ToString());
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(BuildTextUtf32C());
            }
        }

        public static void RunTenthStage()
        {
            SelectAndCountEntities2();
        }

        public static void RunEleventhStage()
        {
            AddGreetingText();
        }

        public static void RunTwelfthStage()
        {
            RunInitStep();
        }

        public static void RunThirteenthStage()
        {
            RunDimensionSample();
        }

        /// <summary>
        /// Fills a 34-byte array one index at a time: 17 characters at two bytes each, with every
        /// odd index set to zero. The array length must stay exactly twice the character count, or
        /// the decoded text gains or loses characters.
        /// </summary>
        public static string GetTempPathLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16180))
            {
                bytes = new byte[34];
                bytes[0] = (byte)'T';
                bytes[1] = 0;
                bytes[2] = (byte)'e';
                bytes[3] = 0;
                bytes[4] = (byte)'m';
                bytes[5] = 0;
                bytes[6] = (byte)'p';
                bytes[7] = 0;
                bytes[8] = (byte)'l';
                bytes[9] = 0;
                bytes[10] = (byte)'a';
                bytes[11] = 0;
                bytes[12] = (byte)'t';
                bytes[13] = 0;
                bytes[14] = (byte)'e';
                bytes[15] = 0;
                bytes[16] = (byte)'\\';
                bytes[17] = 0;
                bytes[18] = (byte)'a';
                bytes[19] = 0;
                bytes[20] = (byte)'c';
                bytes[21] = 0;
                bytes[22] = (byte)'a';
                bytes[23] = 0;
                bytes[24] = (byte)'d';
                bytes[25] = 0;
                bytes[26] = (byte)'.';
                bytes[27] = 0;
                bytes[28] = (byte)'d';
                bytes[29] = 0;
                bytes[30] = (byte)'w';
                bytes[31] = 0;
                bytes[32] = (byte)'t';
                bytes[33] = 0;
            }

            // Uses the same code page lookup as GetPickPromptText.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void RunFourteenthStage()
        {
            RunCleanupStep();
        }

        public static void RunFifteenthStage()
        {
            AddTextToModelSpace();
        }

        /// <summary>
        /// Has the same shape as SelectEntitiesAndReport and shares the same opening and closing
        /// operator entries. The type names and both alert messages come from different helpers.
        /// RunFourthStage reaches this method.
        /// </summary>
        public static void SelectAndReportCount()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16184))
            {
                Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.
					Editor;
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] filterValues = new Autodesk.AutoCAD.DatabaseServices.TypedValue[4];
                filterValues[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetUtf32Header());
                filterValues[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetTagText());
                filterValues[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetTextEntityTypeName());
                filterValues[3] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, BuildTextUtf8B());
                Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterValues);
                Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.GetSelection(filter);

                if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    Autodesk.AutoCAD.EditorInput.SelectionSet selection = result.Value;
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountMessage2() + selection.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountMessage3());
                }
            }
        }

        /// <summary>
        /// Uses the two-bytes-per-character layout and code page lookup shared with
        /// GetPickPromptText.
        /// </summary>
        public static string GetRtfTemplate()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16188))
            {
                bytes = new byte[]
                {
                    (byte)'{', 0, (byte)'{', 0, (byte)'\\', 0, (byte)'H', 0, (byte)'1', 0, (byte)'.', 0, (byte)'5', 0, (byte)'x', 0,
                    (byte)';', 0, (byte)' ', 0, (byte)'B', 0, (byte)'i', 0, (byte)'g', 0, (byte)' ', 0, (byte)'t', 0, (byte)'e', 0,
                    (byte)'x', 0, (byte)'t', 0, (byte)'}', 0, (byte)'\\', 0, (byte)'A', 0, (byte)'2', 0, (byte)';', 0, (byte)' ', 0,
                    (byte)'o', 0, (byte)'v', 0, (byte)'e', 0, (byte)'r', 0, (byte)' ', 0, (byte)'t', 0, (byte)'e', 0, (byte)'x', 0,
                    (byte)'t', 0, (byte)'\\', 0, (byte)'A', 0, (byte)'1', 0, (byte)';', 0, (byte)'/', 0, (byte)'\\', 0, (byte)'A', 0,
                    (byte)'0', 0, (byte)';', 0, (byte)'u', 0, (byte)'n', 0, (byte)'d', 0, (byte)'e', 0, (byte)'r', 0, (byte)' ', 0,
                    (byte)'t', 0, (byte)'e', 0, (byte)'x', 0, (byte)'t', 0, (byte)'}', 0
                };
            }

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Creates a circle at a fixed centre and radius, then moves it by the vector between two
        /// fixed points. That vector is (108.191, 66.02, 162.874), so the centre moves from (8.96,
        /// 227.121, 90.56) to (117.151, 293.141, 253.434). The radius stays 247.129.
        /// </summary>
        public static void AddDisplacedCircle2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16192)) return;
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument
                .Database;

            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as 
					Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
					Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(8.9600000000000009e+000, 2.2712099999999999e+002, 
					9.0559999999999999e+001);
                circle.Radius = 2.4712900000000000e+002;
                Autodesk.AutoCAD.Geometry.Vector3d displacement = new Autodesk.AutoCAD.Geometry.Point3d(3.8939999999999998e+001, 3.0212000000000000e+001, 
					3.6244999999999997e+001).GetVectorTo(new Autodesk.AutoCAD.Geometry.Point3d(1.4713099999999999e+002, 9.6232000000000000e+001, 
					1.9911900000000000e+002));
                // The displacement is applied before AppendEntity, while the circle is not yet in
                // the database, and is built into its geometry before it is stored.
                circle.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(displacement));
                modelSpace.AppendEntity(circle);
                transaction.AddNewlyCreatedDBObject(circle, true);
                transaction.Commit();
            }
        }

        public static void RunSixteenthStage()
        {
            RunRectanglePolylineDemo();
        }

        /// <summary>
        /// Holds the same bytes as GetCircleTag under its own gate, and decodes them the same way
        /// as UTF-32.
        /// </summary>
        public static string GetCircleTagUtf32()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16196))
            {
                bytes = new byte[]
                {
                    (byte)'C', 0, 0, 0, (byte)'I', 0, 0, 0, (byte)'R', 0, 0, 0, (byte)'C', 0, 0, 0, (byte)'L', 0, 0, 0, (byte)'E', 0, 0, 0
                };
            }

            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static void RunSeventeenthStage()
        {
            SelectEntitiesAndReport();
        }

        public static void RunEighteenthStage()
        {
            RunStepSix();
        }

        public static void RunNineteenthStage()
        {
            AddTextEntity2();
        }

        /// <summary>
        /// One byte per character decoded as UTF-7. The bytes include only letters, digits, spaces
        /// and a colon, with no '+', so no shifted UTF-7 sequence occurs. The trailing comma in the
        /// initializer adds no element.
        /// </summary>
        public static string GetUtf7Message()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16200))
            {
                bytes = new byte[]
                {
                    (byte)'N', (byte)'u', (byte)'m', (byte)'b', (byte)'e', (byte)'r', (byte)' ', (byte)'o', (byte)'f', (byte)' ', (byte)'o', (byte)'b', (byte)'j', (byte)'e', (byte)'c',
                    (byte)'t', (byte)'s', (byte)' ', (byte)'s', (byte)'e', (byte)'l', (byte)'e', (byte)'c', (byte)'t', (byte)'e', (byte)'d', (byte)':', (byte)' ', (byte)'7', (byte)'7',
                };
            }

            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static void RunTwentiethStage()
        {
            AddCircleAtCenter();
        }

        /// <summary>
        /// Forwards to RunTwentyThirdStage, which in turn calls SelectAndReportImplied.
        /// </summary>
        public static void RunTwentyFirstStage()
        {
            RunTwentyThirdStage();
        }

        /// <summary>
        /// Passes the location unchanged to DrawPointAtLocation.
        /// </summary>
        public static void AddPointAtLocation(Autodesk.AutoCAD.Geometry.Point3d location)
        {
            DrawPointAtLocation(location);
        }

        public static void RunTwentySecondStage()
        {
            RunEleventhPass();
        }

        public static void RunTwentyThirdStage()
        {
            SelectAndReportImplied();
        }

        public static void RunTwentyFourthStage()
        {
            // Forwards to AddMTextEntity.
            AddMTextEntity();
        }
    }
}
