/*
 * Supplies label strings and small AutoCAD drawing routines as static members of the partial
 * DrawingHelpers class. Each label getter decodes a fixed byte array with a chosen encoding:
 * UTF-32, UTF-8, UTF-7, or a code page looked up through FeatureFlags2.FeatureGate.GetCodePage. It
 * returns null instead when its FeatureGate number is enabled; one getter has no gate. The drawing
 * routines work the other way round: they act only when their gate number is enabled, then open
 * the active document's database in a transaction, add text, points or a locked layer, and commit.
 * The RunStep methods and ForwardPair2 just forward to other helpers of the class, and
 * SetConfigNodeValue3 writes one XML node and saves the shared ConfigDocument to ConfigPath.
 */
using System;
using System.Text;
using System.ServiceModel;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Security.Cryptography;
namespace CadDrawingTools3
{
    public static partial class DrawingHelpers {
        public static string GetLabelTextA()
        {
            // UTF-32 stores each character in four bytes, the low byte first, so these 72 bytes
            // decode to 18 characters; the array length must stay a multiple of four.
            var bfArray = new Byte[]
            {
                0x41,
                0x00,
                0x00,
                0x00,
                0x72,
                0x00,
                0x00,
                0x00,
                0x65,
                0x00,
                0x00,
                0x00,
                0x61,
                0x00,
                0x00,
                0x00,
                0x20,
                0x00,
                0x00,
                0x00,
                0x6F,
                0x00,
                0x00,
                0x00,
                0x66,
                0x00,
                0x00,
                0x00,
                0x20,
                0x00,
                0x00,
                0x00,
                0x70,
                0x00,
                0x00,
                0x00,
                0x6F,
                0x00,
                0x00,
                0x00,
                0x6C,
                0x00,
                0x00,
                0x00,
                0x79,
                0x00,
                0x00,
                0x00,
                0x6C,
                0x00,
                0x00,
                0x00,
                0x69,
                0x00,
                0x00,
                0x00,
                0x6E,
                0x00,
                0x00,
                0x00,
                0x65,
                0x00,
                0x00,
                0x00,
                0x3A,
                0x00,
                0x00,
                0x00,
                0x20,
                0x00,
                0x00,
                0x00
            };
            // The gate is checked before decoding, so an enabled flag skips the work and hands the
            // caller null rather than an empty string; callers must allow for that.
            if (FeatureFlags2.FeatureGate.IsEnabled(0x14C4)) return null;
            // Encoding.UTF32 is little-endian, which matches the byte order of the array above.
            return Encoding.UTF32.GetString(bfArray);
        }

        /// <summary>
        /// Only forwards the call; it adds no checks of its own.
        /// </summary>
        public static void RunStepP()
        {
            RunTenthStage();
        }

        public static string GetLabelTextB()
        {
            // Every byte is below 0x80, so UTF-8 maps each byte to one character and the 16 bytes
            // give 16 characters.
            var bfArray = new Byte[]
            {
                0x44,
                0x69,
                0x66,
                0x66,
                0x52,
                0x6F,
                0x77,
                0x43,
                0x6F,
                0x6E,
                0x6E,
                0x65,
                0x63,
                0x74,
                0x6F,
                0x72
            };
            // Enabled gate means no text: the method returns null before any decoding.
            if (FeatureFlags2.FeatureGate.IsEnabled(0x14CC)) return null;
            return Encoding.UTF8.GetString(bfArray);
        }

        public static string GetLabelTextC()
        {
            // The bytes come in pairs with a zero high byte, so the text read out depends entirely
            // on the code page chosen below.
            var bfArray = new Byte[]
            {
                0x49,
                0x00,
                0x73,
                0x00,
                0x43,
                0x00,
                0x65,
                0x00,
                0x6C,
                0x00,
                0x6C,
                0x00,
                0x42,
                0x00,
                0x6F,
                0x00,
                0x72,
                0x00,
                0x64,
                0x00,
                0x65,
                0x00,
                0x72,
                0x00,
                0x41,
                0x00,
                0x72,
                0x00,
                0x6F,
                0x00,
                0x75,
                0x00,
                0x6E,
                0x00,
                0x64,
                0x00
            };
            // Same gate pattern as the other getters: an enabled flag returns null.
            if (FeatureFlags2.FeatureGate.IsEnabled(5328)) return null;
            // The code page number comes from GetCodePage(0x34); the same bytes give different
            // text under different code pages, so the result rests on that lookup.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(bfArray);
        }

        /// <summary>
        /// Same call as RunStepU; both end in AddLabeledPointsColumn and its own gate check.
        /// </summary>
        public static void RunStepQ()
        {
            AddLabeledPointsColumn();
        }

        public static string GetLabelTextD()
        {
            // None of these bytes is 0x2B, which UTF-7 treats as the start of a shifted run, so
            // each byte decodes to one character.
            var bfArray = new Byte[]
            {
                0x48,
                0x65,
                0x6C,
                0x6C,
                0x6F,
                0x2C,
                0x20,
                0x57,
                0x6F,
                0x72,
                0x6C,
                0x64,
                0x2E
            };
            // Returns null when the gate is enabled, skipping the UTF-7 decode.
            if (FeatureFlags2.FeatureGate.IsEnabled(5332)) return null;
            return Encoding.UTF7.GetString(bfArray);
        }

        /// <summary>
        /// Has an empty body; a call returns at once with no effect.
        /// </summary>
        public static void DoNothing2()
        {
        }

        public static string GetLabelTextE()
        {
            // Four bytes per character in little-endian UTF-32: 88 bytes decode to 22 characters.
            var bfArray = new Byte[]
            {
                0x48,
                0x00,
                0x00,
                0x00,
                0x6F,
                0x00,
                0x00,
                0x00,
                0x72,
                0x00,
                0x00,
                0x00,
                0x69,
                0x00,
                0x00,
                0x00,
                0x7A,
                0x00,
                0x00,
                0x00,
                0x6F,
                0x00,
                0x00,
                0x00,
                0x6E,
                0x00,
                0x00,
                0x00,
                0x74,
                0x00,
                0x00,
                0x00,
                0x61,
                0x00,
                0x00,
                0x00,
                0x6C,
                0x00,
                0x00,
                0x00,
                0x41,
                0x00,
                0x00,
                0x00,
                0x6C,
                0x00,
                0x00,
                0x00,
                0x61,
                0x00,
                0x00,
                0x00,
                0x6C,
                0x00,
                0x00,
                0x00,
                0x69,
                0x00,
                0x00,
                0x00,
                0x67,
                0x00,
                0x00,
                0x00,
                0x6E,
                0x00,
                0x00,
                0x00,
                0x6D,
                0x00,
                0x00,
                0x00,
                0x65,
                0x00,
                0x00,
                0x00,
                0x6E,
                0x00,
                0x00,
                0x00,
                0x74,
                0x00,
                0x00,
                0x00
            };
            // Gate first, decode second, as in the other UTF-32 getters.
            if (FeatureFlags2.FeatureGate.IsEnabled(5336)) return null;
            return Encoding.UTF32.GetString(bfArray);
        }

        /// <summary>
        /// Forwards to LoadSettings3 with nothing done before or after.
        /// </summary>
        public static void RunStepR()
        {
            LoadSettings3();
        }

        /// <summary>
        /// Writes three text entities into model space, one above another, each paired with a
        /// marker point at the spot its alignment is measured from.
        /// </summary>
        public static void AddLabeledPointsColumn()
        {
            // Unlike the label getters, an enabled gate here is the condition to run, and a
            // disabled one makes the method do nothing.
            if (FeatureFlags2.FeatureGate.IsEnabled(5340))
            {
                var document = Application.DocumentManager.MdiActiveDocument;
                var db = document.Database;
                // All additions happen inside this transaction; if the block ends without Commit,
                // disposing the transaction discards them.
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    // The block table is only read to find model space; model space itself is
                    // opened for write because entities are appended to it.
                    var blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var blockTableRecord = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // texts and horizontalModes are indexed by the same counter i, so both arrays
                    // need the same length, here three, or the loop runs past the end of
                    // horizontalModes.
                    var texts = new String[] { BuildUtf8StringTwo(), BuildUtf7String(), GetRightLabel()};
                    // These values cast to TextHorizontalMode: 0 is left, 1 is center and 2 is
                    // right in the AutoCAD enum.
                    var horizontalModes = new int[] { 0, 1, 2 };
                    var position = new Point3d(3, 3, 0);
                    // Starts equal to position so the first marker point sits where the first,
                    // left-aligned text begins.
                    var textalPosition = new Point3d(3, 3, 0);
                    var i = 0;
                    foreach (var text in texts)
                    {
                        var dbText = new DBText();
                        dbText.SetDatabaseDefaults();
                        dbText.Position = position;
                        dbText.Height = 0.5;
                        dbText.TextString = text;
                        // The mode is set from the array before the check below reads it back.
                        dbText.HorizontalMode = (TextHorizontalMode)(horizontalModes[i]);
                        // Left mode (0) places text by Position alone; the center and right modes
                        // are placed by AlignmentPoint, so only those get one.
                        if (((int)dbText.HorizontalMode) > 0)
                        {
                            dbText.AlignmentPoint = textalPosition;
                        }
                        // AppendEntity gives the object a place in model space, and
                        // AddNewlyCreatedDBObject hands it to the transaction so it is committed
                        // or discarded with the rest.
                        blockTableRecord.AppendEntity(dbText);
                        tr.AddNewlyCreatedDBObject(dbText, true);
                        // A marker point at the alignment spot shows where each text is anchored.
                        var point = new DBPoint(textalPosition);
                        point.SetDatabaseDefaults();
                        // Colour index 1 is red in the AutoCAD colour index.
                        point.ColorIndex = 1;
                        blockTableRecord.AppendEntity(point);
                        tr.AddNewlyCreatedDBObject(point, true);
                        // Each row moves 3 units up: the texts sit at (3,3,0), (3,6,0) and
                        // (3,9,0), and each next alignment point matches its row.
                        position = new Point3d(position.X, position.Y + 3, 0);
                        textalPosition = position;
                        i++;
                    }
                    // Sets the system variable whose name GetPointModeVariableName returns to 2,
                    // before the transaction commits.
                    Application.SetSystemVariable(GetPointModeVariableName(), 2);
                    tr.Commit();
                }
            }

        }

        public static string GetLabelTextF()
        {
            var bfArray = new Byte[]
            {
                0x56,
                0x00,
                0x65,
                0x00,
                0x72,
                0x00,
                0x74,
                0x00,
                0x69,
                0x00,
                0x63,
                0x00,
                0x41,
                0x00,
                0x6C,
                0x00,
                0x61,
                0x00,
                0x6C,
                0x00,
                0x69,
                0x00,
                0x67,
                0x00,
                0x6E,
                0x00,
                0x6D,
                0x00,
                0x65,
                0x00,
                0x6E,
                0x00,
                0x74,
                0x00
            };
              // Returns null when the gate is on; otherwise decodes with the code page looked up
              // below.
              if (FeatureFlags2.FeatureGate.IsEnabled(5344)) return null;
            // Text depends on the code page that GetCodePage(0x34) yields.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(bfArray);
        }

        public static string GetLabelTextG()
        {
            // Decoded with the code page that GetCodePage(0xAA) yields, so how many characters
            // come out depends on that page.
            var bfArray = new Byte[]
            {
                0x45,
                0x78,
                0x74,
                0x65,
                0x72,
                0x69,
                0x6F,
                0x72,
                0x20,
                0x57,
                0x61,
                0x6C,
                0x6C
            };
            if (FeatureFlags2.FeatureGate.IsEnabled(5348)) return null;
            // The gate check above runs first, so with the flag enabled no code page is looked up
            // at all.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0xAA)).GetString(bfArray);
        }

        /// <summary>
        /// Forwards to UpdateXmlNodesAndSave.
        /// </summary>
        public static void RunStepS()
        {
            UpdateXmlNodesAndSave();
        }

        /// <summary>
        /// Forwards to RunFixedOrdinateSample.
        /// </summary>
        public static void RunStepT()
        {
            RunFixedOrdinateSample();
        }

        /// <summary>
        /// Same target as RunStepQ: AddLabeledPointsColumn, which itself does nothing unless its
        /// gate is enabled.
        /// </summary>
        public static void RunStepU()
        {
            AddLabeledPointsColumn();
        }

        /// <summary>
        /// Forwards to RunCommandL.
        /// </summary>
        public static void RunStepV()
        {
            RunCommandL();
        }

        public static string GetLabelTextH()
        {
            // Two bytes per entry pair; the string produced depends on the code page below.
            var bfArray = new Byte[]
            {
                0x4C,
                0x00,
                0x69,
                0x00,
                0x6E,
                0x00,
                0x65,
                0x00,
                0x73,
                0x00,
                0x53,
                0x00,
                0x70,
                0x00,
                0x61,
                0x00,
                0x63,
                0x00,
                0x69,
                0x00,
                0x6E,
                0x00,
                0x67,
                0x00,
                0x54,
                0x00,
                0x6F,
                0x00,
                0x6C,
                0x00,
                0x65,
                0x00,
                0x72,
                0x00,
                0x61,
                0x00,
                0x6E,
                0x00,
                0x63,
                0x00,
                0x65,
                0x00
            };
            if (FeatureFlags2.FeatureGate.IsEnabled(5352)) return null;
            // Decodes with the code page that GetCodePage(0x34) yields, the same lookup as
            // GetLabelTextC, GetLabelTextF and GetLabelTextO.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(bfArray);
        }

        /// <summary>
        /// Forwards to RunSetupStepC2.
        /// </summary>
        public static void RunStepW()
        {
            RunSetupStepC2();
        }

        public static string GetLabelTextI()
        {
            // No byte is 0x2B, so UTF-7 reads the 12 bytes as 12 characters.
            var bfArray = new Byte[]
            {
                0x52,
                0x6F,
                0x77,
                0x43,
                0x6F,
                0x6E,
                0x6E,
                0x65,
                0x63,
                0x74,
                0x6F,
                0x72
            };
            if (FeatureFlags2.FeatureGate.IsEnabled(5356)) return null;
            // UTF-7 decode runs only when the gate is off.
            return Encoding.UTF7.GetString(bfArray);
        }

        /// <summary>
        /// Forwards to AddLabeledPointsGrid.
        /// </summary>
        public static void RunStepX()
        {
            AddLabeledPointsGrid();
        }

        /// <summary>
        /// Forwards to RunNamedAction.
        /// </summary>
        public static void RunStepY()
        {
            RunNamedAction();
        }

        /// <summary>
        /// Has no feature gate, so unlike the other getters it never returns null.
        /// </summary>
        public static string GetLabelTextJ()
        {
            // Four bytes make exactly one UTF-32 character.
            var bfArray = new Byte[]
            {
                0x6E,
                0x00,
                0x00,
                0x00
            };
            
            return Encoding.UTF32.GetString(bfArray);
        }

        public static string GetLabelTextK()
        {
            // Decoded with the code page that GetCodePage(0xAA) yields.
            var bfArray = new Byte[]
            {
                0x4C,
                0x69,
                0x6E,
                0x65,
                0x73,
                0x53,
                0x70,
                0x61,
                0x63,
                0x69,
                0x6E,
                0x67,
                0x54,
                0x6F,
                0x6C,
                0x65,
                0x72,
                0x61,
                0x6E,
                0x63,
                0x65
            };
            // Enabled gate gives null; otherwise the bytes are decoded.
            if (FeatureFlags2.FeatureGate.IsEnabled(5360)) return null;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0xAA)).GetString(bfArray);
        }

        /// <summary>
        /// Forwards to RunStepThree.
        /// </summary>
        public static void RunStepZ()
        {
            RunStepThree();
        }

        /// <summary>
        /// Follows the same steps as AddLabeledPointsColumn but with other texts, sizes,
        /// coordinates and colour, and a different value for the point-mode variable.
        /// </summary>
        public static void AddLabeledPointsGrid()
        {
            // Runs only when gate 5364 is enabled.
            if (FeatureFlags2.FeatureGate.IsEnabled(5364))
            {

                var document = Application.DocumentManager.MdiActiveDocument;
                var db = document.Database;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var blockTableRecord = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Three texts pair with the three modes below by index, so the arrays must
                    // stay the same length.
                    var texts = new String[] { GetLeftKeyword(), GetUtf16LabelOne(), GetRightLabel() };
                    var horizontalModes = new int[] { 0, 1, 2 };
                    var position = new Point3d(143.113, 17.23, 150.104);
                    // The first text is left-aligned and placed by position, yet its marker is
                    // drawn at this separate point, so for that row the text and the marker do not
                    // coincide.
                    var textalPosition = new Point3d(178.161, 181.228, 162.163);
                    var i = 0;
                    foreach (var text in texts)
                    {
                        var dbText = new DBText();
                        dbText.SetDatabaseDefaults();
                        dbText.Position = position;
                        dbText.Height = 136.56;
                        dbText.TextString = text;
                        // Right after the first row, textalPosition equals position, so the second
                        // and third rows are anchored where their markers are.
                        dbText.HorizontalMode = (TextHorizontalMode)(horizontalModes[i]);
                        if (((int)dbText.HorizontalMode) > 0)
                        {
                            dbText.AlignmentPoint = textalPosition;
                        }
                        blockTableRecord.AppendEntity(dbText);
                        tr.AddNewlyCreatedDBObject(dbText, true);
                        var point = new DBPoint(textalPosition);
                        point.SetDatabaseDefaults();
                        // Points take colour index 10 from the AutoCAD colour index.
                        point.ColorIndex = 10;
                        blockTableRecord.AppendEntity(point);
                        tr.AddNewlyCreatedDBObject(point, true);
                        // Y grows by 46.78 per row and Z is reset to 180.173: the rows start at Y
                        // 17.23, then 64.01, then 110.79, with X fixed at 143.113.
                        position = new Point3d(position.X, position.Y + 46.78, 180.173);
                        textalPosition = position;
                        i++;
                    }
                    // Same variable as in the column routine but set to 70 rather than 2.
                    Application.SetSystemVariable(GetPointModeVariableName(), 70);
                    tr.Commit();
                }
            }

        }

        /// <summary>
        /// Forwards to RunCleanupAction.
        /// </summary>
        public static void RunStepAA() {
            RunCleanupAction();
        }

        /// <summary>
        /// Ensures a layer named by GetShortTextCodePage exists and leaves it locked, creating it
        /// when missing.
        /// </summary>
        public static void CreateLockedLayerAlt()
        {
            // Runs only when gate 5368 is enabled.
            if (FeatureFlags2.FeatureGate.IsEnabled(5368))
            {

                var document = Application.DocumentManager.MdiActiveDocument;
                var db = document.Database;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    // Opened for read first; it is upgraded only if a new layer has to be added.
                    var table = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    // The layer name comes from a helper in the class and is used both for the
                    // lookup and for the new record.
                    var layerName = GetShortTextCodePage();
                    LayerTableRecord ltr;
                    if (!table.Has(layerName))
                    {
                        ltr = new LayerTableRecord();
                        ltr.Name = layerName;
                        // Add needs the table open for write, hence the upgrade from the read open
                        // above.
                        table.UpgradeOpen();
                        table.Add(ltr);
                        // Registers the new record with the transaction so Commit persists it.
                        tr.AddNewlyCreatedDBObject(ltr, true);
                    }
                    else
                    {
                        // An existing layer is opened for write because IsLocked is changed below.
                        ltr = tr.GetObject(table[layerName], OpenMode.ForWrite) as LayerTableRecord;
                    }
                    // Both branches reach here, so calling the method again on an existing layer
                    // just locks it again.
                    ltr.IsLocked = true;
                    // Without this commit the new layer and the lock would be dropped when the
                    // transaction is disposed.
                    tr.Commit();
                }
            }

        }

        /// <summary>
        /// Passes both strings unchanged to ForwardArguments.
        /// </summary>
        public static void ForwardPair2(string a, string b)
        {
            ForwardArguments(a, b);
        }

        /// <summary>
        /// RunStepAB, RunStepAC and RunStepAD each forward to CreateLockedLayerAlt.
        /// </summary>
        public static void RunStepAB()
        {
            CreateLockedLayerAlt();
        }

        public static string GetLabelTextL()
        {
            // Eighteen single bytes, none 0x2B, give 18 characters under UTF-7.
            var bfArray = new Byte[]
            {
                0x4C,
                0x69,
                0x6E,
                0x65,
                0x53,
                0x6C,
                0x61,
                0x6E,
                0x74,
                0x54,
                0x6F,
                0x6C,
                0x65,
                0x72,
                0x61,
                0x6E,
                0x63,
                0x65
            };
            if (FeatureFlags2.FeatureGate.IsEnabled(5372)) return null;
            return Encoding.UTF7.GetString(bfArray);
        }

        public static string GetLabelTextM()
        {
            // UTF-7 decode; no 0x2B byte, so 11 bytes give 11 characters.
            var bfArray = new Byte[]
            {
                0x43,
                0x72,
                0x65,
                0x61,
                0x74,
                0x65,
                0x53,
                0x68,
                0x65,
                0x65,
                0x74
            };
            if (FeatureFlags2.FeatureGate.IsEnabled(5376)) return null;
            return Encoding.UTF7.GetString(bfArray);
        }

        public static string GetLabelTextN()
        {
            // Decoded with the code page that GetCodePage(0xAA) yields, after the gate check.
            var bfArray = new Byte[]
            {
                0x49,
                0x73,
                0x41,
                0x70,
                0x70,
                0x6C,
                0x79,
                0x54,
                0x65,
                0x78,
                0x74,
                0x43,
                0x6F,
                0x6C,
                0x6F,
                0x72
            };
            if (FeatureFlags2.FeatureGate.IsEnabled(5380)) return null;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0xAA)).GetString(bfArray);
        }

        public static string GetLabelTextO()
        {
            // Byte pairs with a zero high byte, read through the code page that GetCodePage(0x34)
            // yields.
            var bfArray = new Byte[]
            {
                0x52,
                0x00,
                0x61,
                0x00,
                0x6E,
                0x00,
                0x67,
                0x00,
                0x65,
                0x00,
                0x54,
                0x00,
                0x65,
                0x00,
                0x78,
                0x00,
                0x74,
                0x00,
                0x53,
                0x00,
                0x74,
                0x00,
                0x79,
                0x00,
                0x6C,
                0x00,
                0x65,
                0x00
            };
              if (FeatureFlags2.FeatureGate.IsEnabled(5384)) return null;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(bfArray);
        }

        /// <summary>
        /// Sets the text of the node that XPath a selects under the root of ConfigDocument to b,
        /// then saves the whole document to ConfigPath.
        /// </summary>
        public static void SetConfigNodeValue3(string a, string b)
        {
            // The path is evaluated relative to the document element; SelectSingleNode returns
            // null when nothing matches, and the assignment below then throws before anything is
            // saved.
            var node = ConfigDocument.DocumentElement.SelectSingleNode(a);
            // InnerText works on the setting elements as well as on attribute and text nodes.
            node.InnerText = b;
            // Every call saves the whole document to disk, so setting several values costs one
            // save each.
            ConfigDocument.Save(ConfigPath);
        }

        public static string GetLabelTextP()
        {
            // Six UTF-32 characters of four bytes each, 24 bytes in all.
            var bfArray = new Byte[]
            {
                0x43,
                0x00,
                0x00,
                0x00,
                0x65,
                0x00,
                0x00,
                0x00,
                0x6E,
                0x00,
                0x00,
                0x00,
                0x74,
                0x00,
                0x00,
                0x00,
                0x65,
                0x00,
                0x00,
                0x00,
                0x72,
                0x00,
                0x00,
                0x00
            };
            // Returns null when the gate is on.
            if (FeatureFlags2.FeatureGate.IsEnabled(5388)) return null;
            return Encoding.UTF32.GetString(bfArray);
        }

        /// <summary>
        /// Same target as RunStepAB and RunStepAD.
        /// </summary>
        public static void RunStepAC()
        {
            CreateLockedLayerAlt();
        }

        public static void RunStepAD()
        {
            CreateLockedLayerAlt();
        }
    }
}
