/*
 * Holds static commands that add or change objects in the active AutoCAD drawing (a circle and
 * line under nested transactions, an angular dimension, two solid fills, a cloned layer, a renamed
 * layer state, crossing-window selection counts), plus helpers that build strings from byte arrays
 * with a chosen text encoding. Each drawing command follows the same order: start a transaction,
 * open the block table for read, open model space for write, set defaults and geometry, append the
 * entity, register it with the transaction, then commit. Several methods consult
 * FeatureFlags2.FeatureGate.IsEnabled, some returning early when a gate is on and others running
 * only when it is on. The many Run methods each forward to one other command, and no fields are
 * shared, only the active document.
 */
using System;
using System.ServiceModel;
using System.Web.Services;
using System.ComponentModel;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;

namespace CadSampleCommands
{
    public static partial class CadSampleCommands2
    {
        /// <summary>
        /// Builds a circle and a line under three nested transactions and lets the user keep or
        /// drop the innermost one's change. The outer transaction adds the circle, the middle one
        /// recolours it to 137 and adds a line, and the innermost recolours it to 102, regenerates
        /// the view and asks a keyword question. Only the innermost transaction can be aborted by
        /// the answer, and nothing reaches the database until the outer transaction commits.
        /// </summary>
        public static void DrawEntitiesWithKeywords()
        {
            // Returns before touching the drawing when gate 10480 is on, the opposite sense to
            // AddAngularDimension and AddSolidShapes, which run only when their gate is on.
            if (FeatureFlags2.FeatureGate.IsEnabled(10480))
                return;
            Document acadDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database acadDatabase = acadDocument.Database;
            // Запускаем транзакцию

            {
                // Отображаем количество действительных транзакций
                Autodesk.AutoCAD.DatabaseServices.TransactionManager trManager = acadDatabase.TransactionManager;

                // Открываем Таблицу блоков.
                using (Transaction myT = trManager.StartTransaction())
                {
                    // The printed count rises with each nested StartTransaction and falls as each
                    // one is disposed: 1 here, 2 and 3 in the inner blocks, then 2 and 1 again on
                    // the way out.
                    acadDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + trManager.NumberOfActiveTransactions);
                    // The block table is opened for read because it is only used to look up the
                    // model-space record id.
                    var bt = myT.GetObject(acadDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // Открываем пространство модели для записи
                    var btr = myT.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Создаем Окружность и добавляем ее в пространство модели
                    var circle = new Circle();
                    // Defaults (layer, colour, linetype and the like) are taken from the current
                    // database before geometry is set, so the entity matches the drawing's current
                    // settings.
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(150.157, 3.38, 160.31);
                    circle.Radius = 56.243;
                    // The entity is appended to model space first, and the transaction is then
                    // told about it so that it is closed and kept when the transaction commits.
                    btr.AppendEntity(circle);
                    myT.AddNewlyCreatedDBObject(circle, true);

                    // Запустите новую внутреннюю транзакцию для создания новой геометрии
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction innerTransaction = trManager.StartTransaction())
                    {
                        // Снова отобразите количество транзакций
                        acadDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + trManager.NumberOfActiveTransactions);

                        // Изменить цвет круга
                        circle.ColorIndex = 137;

                        // The line is registered with the inner transaction, so its existence
                        // depends on that transaction and, in turn, on the outer one committing.
                        var line = new Autodesk.AutoCAD.DatabaseServices.Line(new Point3d(60.68, 25.52, 226.221), new Point3d(141.93, 90.74, 112.77));
                        line.SetDatabaseDefaults();

                        // A fixed colour index overrides the ByLayer colour set by
                        // SetDatabaseDefaults.
                        line.ColorIndex = 91;
                        btr.AppendEntity(line);
                        // Registering the line with the inner transaction rather than myT means
                        // aborting an enclosing transaction would also remove it.
                        innerTransaction.AddNewlyCreatedDBObject(line, true);

                        // Запустите вторую внутреннюю транзакцию с объектом
                        using (Autodesk.AutoCAD.DatabaseServices.Transaction innerTransaction2 = trManager.StartTransaction())
                        {
                            // Количество транзакций снова отображается
                            acadDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + trManager.NumberOfActiveTransactions);

                            // Сделать некоторые изменения в объекте
                            circle.ColorIndex = 102;

                            // Регенерация и отмена
                            acadDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
                            // Regenerating before the prompt shows the user the circle with colour
                            // 102 so they can decide whether to keep it.
                            acadDocument.Editor.Regen();

                            // A prompt to abort the transaction  
                            PromptKeywordOptions opts = new PromptKeywordOptions("");

                            // The prompt text comes from the feature gate lookup rather than from
                            // the empty string passed to the constructor.
                            opts.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);

                            // Keyword strings come from three different helpers, and the default
                            // is set from a third helper, so they only line up if those helpers
                            // return matching text.
                            opts.Keywords.Add(GetYesTextUtf7());
                            opts.Keywords.Add(GetNoText());
                            opts.Keywords.Default = GetNoTextUtf32();
                            // AllowNone lets the user press Enter without typing a keyword.
                            opts.AllowNone = true;

                            // Only an exact match with ReadEncodedTextFifth() aborts the innermost
                            // transaction and discards the colour change made in it; any other
                            // reply, including Enter or a cancel, commits it.
                            if (acadDocument.Editor.GetKeywords(opts).StringResult == ReadEncodedTextFifth())
                                innerTransaction2.Abort();
                            else
                                innerTransaction2.Commit();
                        }

                        // Количество транзакций снова отображается
                        acadDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + trManager.NumberOfActiveTransactions);

                        // Committing the middle transaction folds the line and colour changes into
                        // the outer transaction; they still depend on myT.Commit below.
                        innerTransaction.Commit();
                    }
                    // Количество транзакций снова отображается
                    acadDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + trManager.NumberOfActiveTransactions);

                    // Only this outer commit writes the circle, the line and the surviving colour
                    // change to the drawing.
                    myT.Commit();
                }
            }
        }

        /// <summary>
        /// Entry point that runs DrawEntitiesWithKeywords, including its gate check.
        /// </summary>
        public static void RunDrawEntities()
        {
            DrawEntitiesWithKeywords();
        }


        /// <summary>
        /// Only even indices 0 to 8 are set, so the odd bytes keep the zero they get on allocation;
        /// the ten bytes are decoded with the encoding named by FeatureGate.GetCodePage(52).
        /// </summary>
        public static string GetLocaleTag()
        {
            byte[] array = new byte[10];
            array[0] = 122;
            array[2] = 104;
            array[4] = 45;
            array[6] = 72;
            array[8] = 75;
            // Encoding.GetEncoding with a name throws if the returned name is not a known
            // encoding.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }

        public static void RunSecondaryTask()
        {
            DemoNestedTransactions();
        }

        /// <summary>
        /// Returns the gate's string for key 80101 unchanged.
        /// </summary>
        public static string GetResolvedName()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(80101);
        }


        /// <summary>
        /// A four-byte array with bytes 0 and 2 set and 1 and 3 left zero, decoded with the same
        /// encoding as GetLocaleTag.
        /// </summary>
        public static string GetShortNumberText()
        {
            byte[] array = new byte[4];
            array[0] = 57;
            array[2] = 52;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }

        /// <summary>
        /// On the path where gate 10484 is off, allocates 31 bytes, copies a 16-byte block into
        /// indices 0 to 15, fills indices 16 to 30 one by one, and decodes all of it with UTF-7.
        /// </summary>
        public static string GetSelectionCountText()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(10484))
            {
                array = new byte[31];
                new byte[]
                {
                        78,
                        117,
                        109,
                        98,
                        101,
                        114,
                        32,
                        111,
                        102,
                        32,
                        111,
                        98,
                        106,
                        101,
                        99,
                        116
                }.CopyTo(array, 0);
            }
            // Writes continue right where the 16-byte block ended, so changing that block's length
            // would shift or overwrite these bytes.
            array[16] = 115;
            array[17] = 32;
            array[18] = 115;
            array[19] = 101;
            array[20] = 108;
            array[21] = 101;
            array[22] = 99;
            array[23] = 116;
            array[24] = 101;
            array[25] = 100;
            array[26] = 58;
            array[27] = 32;
            array[28] = 49;
            array[29] = 53;
            array[30] = 51;
            // UTF-7 maps ASCII bytes straight to characters unless a '+' starts an encoded run.
            return Encoding.UTF7.GetString(array);
        }

        /// <summary>
        /// Adds a new layer copied from an existing one: the source record is looked up by the name
        /// from ReadEncodedTextTwentieth(), cloned, renamed and added to the layer table.
        /// </summary>
        public static void CloneLayerRecord2()
        {
            Autodesk.AutoCAD.DatabaseServices.Database acadDatabase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            // The layer table is opened for write because Add changes it.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction myT = acadDatabase.TransactionManager.StartTransaction())
            {
                // Получить таблицу слоев
                var lyrTbl = myT.GetObject(acadDatabase.LayerTableId, OpenMode.ForWrite) as LayerTable;

                // Clone produces a new record, not yet in the database, that carries the source
                // layer's settings and name.
                var newLyrTblRec = (myT.GetObject(lyrTbl[ReadEncodedTextTwentieth()], OpenMode.ForRead) as LayerTableRecord).Clone() as LayerTableRecord;
                // The name must change before Add, since the clone still carries the source
                // layer's name, which the table already holds.
                newLyrTblRec.Name = FeatureFlags2.FeatureGate.GetCodePage(42532);

                // Добавьте новый слой в таблицу
                lyrTbl.Add(newLyrTblRec);
                // Registering the new record with the transaction lets the commit keep it.
                myT.AddNewlyCreatedDBObject(newLyrTblRec, true);
                myT.Commit();
            }
        }

        /// <summary>
        /// Returns the gate's string for key 80102 unchanged.
        /// </summary>
        public static string GetTextCommandResult()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(80102);
        }

        /// <summary>
        /// Adds a two-line angular dimension to model space, and only when gate 10488 is on.
        /// </summary>
        public static void AddAngularDimension()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(10488))
            {
                Autodesk.AutoCAD.DatabaseServices.Database acadDatabase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction myT = acadDatabase.TransactionManager.StartTransaction())
                {
                    var bt = myT.GetObject(acadDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var btr = myT.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The angle is measured between the line from XLine1Start to XLine1End and the
                    // line from XLine2Start to XLine2End, with the arc drawn through ArcPoint.
                    var ld = new LineAngularDimension2();
                    ld.SetDatabaseDefaults();
                    ld.XLine1Start = new Point3d(40.144, 80.219, 136.101);
                    ld.XLine1End = new Point3d(69.9, 92.21, 33.24);
                    ld.XLine2Start = new Point3d(122.199, 46.121, 137.42);
                    ld.XLine2End = new Point3d(174.153, 138.184, 109.142);
                    ld.ArcPoint = new Point3d(223.93, 35.156, 60.123);
                    // Uses the drawing's current dimension style id so the dimension follows that
                    // style's text and arrow settings.
                    ld.DimensionStyle = acadDatabase.Dimstyle;
                    btr.AppendEntity(ld);
                    myT.AddNewlyCreatedDBObject(ld, true);
                    myT.Commit();
                }
            }
        }

        /// <summary>
        /// Adds two four-point filled Solid entities to model space, only when gate 10492 is on,
        /// and both are committed together by one commit.
        /// </summary>
        public static void AddSolidShapes()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(10492))
            {
                Autodesk.AutoCAD.DatabaseServices.Database acadDatabase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction myT = acadDatabase.TransactionManager.StartTransaction())
                {
                    var bt = myT.GetObject(acadDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var btr = myT.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // A Solid fills its corners in the order first, second, fourth, third, so the
                    // point order decides whether the fill is a quadrilateral or crosses itself.
                    var solidFace1 = new Solid(new Point3d(163.246, 150.67, 47.204), new Point3d(76.238, 40.1, 179.86), new Point3d(102.167, 122.123, 72.187), new Point3d(204.41, 181.92, 169.177));
                    solidFace1.SetDatabaseDefaults();
                    btr.AppendEntity(solidFace1);
                    myT.AddNewlyCreatedDBObject(solidFace1, true);

                    var solidFace2 = new Solid(new Point3d(2.184, 250.201, 159.136), new Point3d(9.28, 191.187, 146.156), new Point3d(64.38, 223.27, 7.185), new Point3d(67.55, 247.228, 135.156));
                    solidFace2.SetDatabaseDefaults();
                    btr.AppendEntity(solidFace2);
                    myT.AddNewlyCreatedDBObject(solidFace2, true);
                    myT.Commit();
                }
            }
        }

        /// <summary>
        /// Entry point that runs AddSolidShapes, including its gate check.
        /// </summary>
        public static void RunSolidShapes()
        {
            AddSolidShapes();
        }

        /// <summary>
        /// On the path where gate 10496 is off, builds 30 bytes: 15 copied from a block, then
        /// indices 15 to 29 set one by one, and decodes them with the encoding named by
        /// FeatureGate.GetCodePage(170).
        /// </summary>
        public static string GetSelectedObjectMessage()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(10496))
            {
                array = new byte[30];
                new byte[]
                {
                        78,
                        117,
                        109,
                        98,
                        101,
                        114,
                        32,
                        111,
                        102,
                        32,
                        111,
                        98,
                        106,
                        101,
                        99
                }.CopyTo(array, 0);
            }
            array[15] = 116;
            array[16] = 115;
            array[17] = 32;
            array[18] = 115;
            array[19] = 101;
            array[20] = 108;
            array[21] = 101;
            array[22] = 99;
            array[23] = 116;
            array[24] = 101;
            array[25] = 100;
            array[26] = 58;
            array[27] = 32;
            array[28] = 50;
            array[29] = 53;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }

        /// <summary>
        /// On the path where gate 10500 is off, builds 124 bytes and decodes them as little-endian
        /// UTF-32, four bytes per character, which gives 31 characters.
        /// </summary>
        public static string GetSelectionEditedMessage()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(10500))
            {
                array = new byte[124];
                new byte[]
                {
                        78,
                        0,
                        0,
                        0,
                        117,
                        0,
                        0,
                        0,
                        109,
                        0,
                        0,
                        0,
                        98,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        114,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0,
                        102,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0,
                        98,
                        0,
                        0,
                        0,
                        106,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        99,
                        0,
                        0,
                        0,
                        116,
                        0
                }.CopyTo(array, 0);
            }
            // The 62-byte copied block ends two bytes into the sixteenth four-byte unit (15 × 4 =
            // 60), so these two zeros complete that unit before the next one starts at 64.
            array[62] = 0;
            array[63] = 0;
            array[64] = 115;
            array[65] = 0;
            array[66] = 0;
            array[67] = 0;
            array[68] = 32;
            array[69] = 0;
            array[70] = 0;
            array[71] = 0;
            array[72] = 115;
            array[73] = 0;
            array[74] = 0;
            array[75] = 0;
            array[76] = 101;
            array[77] = 0;
            array[78] = 0;
            array[79] = 0;
            array[80] = 108;
            array[81] = 0;
            array[82] = 0;
            array[83] = 0;
            array[84] = 101;
            array[85] = 0;
            array[86] = 0;
            array[87] = 0;
            array[88] = 99;
            array[89] = 0;
            array[90] = 0;
            array[91] = 0;
            array[92] = 116;
            array[93] = 0;
            array[94] = 0;
            array[95] = 0;
            array[96] = 101;
            array[97] = 0;
            array[98] = 0;
            array[99] = 0;
            array[100] = 100;
            array[101] = 0;
            array[102] = 0;
            array[103] = 0;
            array[104] = 58;
            array[105] = 0;
            array[106] = 0;
            array[107] = 0;
            array[108] = 32;
            array[109] = 0;
            array[110] = 0;
            array[111] = 0;
            array[112] = 49;
            array[113] = 0;
            array[114] = 0;
            array[115] = 0;
            array[116] = 49;
            array[117] = 0;
            array[118] = 0;
            array[119] = 0;
            array[120] = 57;
            array[121] = 0;
            array[122] = 0;
            array[123] = 0;
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// Entry point that runs ListModelSpaceObjects.
        /// </summary>
        public static void RunEditedMessage()
        {
            ListModelSpaceObjects();
        }


        /// <summary>
        /// On the path where gate 10504 is off, builds 13 bytes: seven copied, six set at indices 7
        /// to 12, and decodes them with UTF-7.
        /// </summary>
        public static string GetGreetingText()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(10504))
            {
                array = new byte[13];
                new byte[]
                {
                        72,
                        101,
                        108,
                        108,
                        111,
                        44,
                        32
                }.CopyTo(array, 0);
            }
            array[7] = 87;
            array[8] = 111;
            array[9] = 114;
            array[10] = 108;
            array[11] = 100;
            array[12] = 46;
            return Encoding.UTF7.GetString(array);
        }


        /// <summary>
        /// Selects every object inside or crossing a fixed rectangular window without prompting,
        /// then reports the count in an alert box.
        /// </summary>
        public static void ShowCrossingSelectionCount()
        {
            Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            // Only the two corners are passed, so the window's extent comes from these fixed
            // points alone.
            PromptSelectionResult selRes = editor.SelectCrossingWindow(new Point3d(193.129, 15.112, 160.14), new Point3d(166.219, 87.181, 141.39));
            // Any status other than OK shows the zero-count text from CadCommands.DrawingCommands
            // rather than reading selRes.Value.
            if (selRes.Status == PromptStatus.OK)
            {
                SelectionSet acSSet = selRes.Value;
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectsSelectedPrefix() + acSSet.Count);
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
            }
        }

        /// <summary>
        /// Entry point that runs ShowAngleBetweenPoints2.
        /// </summary>
        public static void RunGreetingAlert()
        {
            ShowAngleBetweenPoints2();
        }

        /// <summary>
        /// On the path where gate 10508 is off, builds 76 bytes decoded as UTF-32, that is 19
        /// four-byte characters.
        /// </summary>
        public static string GetFilterPatternText()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(10508))
            {
                array = new byte[76];
                new byte[]
                {
                        65,
                        0,
                        0,
                        0,
                        108,
                        0,
                        0,
                        0,
                        108,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        102,
                        0,
                        0,
                        0,
                        105,
                        0,
                        0,
                        0,
                        108,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        115,
                        0,
                        0,
                        0,
                        32,
                        0
                }.CopyTo(array, 0);
            }
            // The 38-byte copied block ends two bytes into the tenth unit (9 × 4 = 36), so these
            // zeros complete it before the next unit starts at 40.
            array[38] = 0;
            array[39] = 0;
            array[40] = 40;
            array[41] = 0;
            array[42] = 0;
            array[43] = 0;
            array[44] = 42;
            array[45] = 0;
            array[46] = 0;
            array[47] = 0;
            array[48] = 46;
            array[49] = 0;
            array[50] = 0;
            array[51] = 0;
            array[52] = 42;
            array[53] = 0;
            array[54] = 0;
            array[55] = 0;
            array[56] = 41;
            array[57] = 0;
            array[58] = 0;
            array[59] = 0;
            array[60] = 124;
            array[61] = 0;
            array[62] = 0;
            array[63] = 0;
            array[64] = 42;
            array[65] = 0;
            array[66] = 0;
            array[67] = 0;
            array[68] = 46;
            array[69] = 0;
            array[70] = 0;
            array[71] = 0;
            array[72] = 42;
            array[73] = 0;
            array[74] = 0;
            array[75] = 0;
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// On the path where gate 10512 is off, builds 14 bytes: seven copied, seven set at indices
        /// 7 to 13, and decodes them with the encoding named by FeatureGate.GetCodePage(52).
        /// </summary>
        public static string GetLocaleName()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(10512))
            {
                array = new byte[14];
                new byte[]
                {
                        122,
                        0,
                        104,
                        0,
                        45,
                        0,
                        72
                }.CopyTo(array, 0);
            }
            array[7] = 0;
            array[8] = 97;
            array[9] = 0;
            array[10] = 110;
            array[11] = 0;
            array[12] = 115;
            array[13] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }

        /// <summary>
        /// Entry point that runs CountFilteredSelection.
        /// </summary>
        public static void RunFilterStep()
        {
            CountFilteredSelection();
        }

        /// <summary>
        /// Entry point that runs ListLayerNames.
        /// </summary>
        public static void RunLayerStep()
        {
            ListLayerNames();
        }

        /// <summary>
        /// Entry point that runs RenameLayerState.
        /// </summary>
        public static void RunStateStep()
        {
            RenameLayerState();
        }

        /// <summary>
        /// Renames a saved layer state only if the old name exists and the new name is still free;
        /// in every other case the method does nothing and reports nothing.
        /// </summary>
        public static void RenameLayerState()
        {
            Autodesk.AutoCAD.DatabaseServices.LayerStateManager lsMgr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string oldName = GetColorLinetypeName();
            string newName = GetLinetypeLabelUtf8();
            if (lsMgr.HasLayerState(oldName) && !lsMgr.HasLayerState(newName))
                lsMgr.RenameLayerState(oldName, newName);
        }

        /// <summary>
        /// Asks System.ComponentModel's LicenseManager whether a valid license can be granted for
        /// this class, returning a bool instead of throwing.
        /// </summary>
        public static bool IsLayerStateReady()
        {
            return LicenseManager.IsValid(typeof(CadSampleCommands2));
        }

        /// <summary>
        /// Eight bytes decoded as UTF-32 give two characters, one from byte 0 and one from byte 4,
        /// with every other byte zero.
        /// </summary>
        public static string GetLayerStateName()
        {
            byte[] array = new byte[8];
            array[0] = 78;
            array[4] = 111;
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// Two bytes decoded with UTF-7; this result is also one of the keywords offered in
        /// DrawEntitiesWithKeywords.
        /// </summary>
        public static string GetNoText()
        {
            byte[] array = new byte[2];
            array[0] = 78;
            array[1] = 111;
            return Encoding.UTF7.GetString(array);
        }

        /// <summary>
        /// Entry point that runs SaveLayerStateIfMissing2.
        /// </summary>
        public static void RunDialogStep()
        {
            SaveLayerStateIfMissing2();
        }

        /// <summary>
        /// Entry point that runs AddTwoSolidsToModelSpace.
        /// </summary>
        public static void RunPaletteStep()
        {
            AddTwoSolidsToModelSpace();
        }

        /// <summary>
        /// Entry point that runs PrintModelSpaceIdsAndHandles.
        /// </summary>
        public static void RunViewStep()
        {
            PrintModelSpaceIdsAndHandles();
        }

        /// <summary>
        /// Entry point that runs ShowDistanceDialog.
        /// </summary>
        public static void RunUnitStep()
        {
            ShowDistanceDialog();
        }

        /// <summary>
        /// Entry point that runs ApplyTextStyleFont.
        /// </summary>
        public static void RunRegenStep()
        {
            ApplyTextStyleFont();
        }

        /// <summary>
        /// On the path where gate 10516 is off, builds 52 bytes decoded as UTF-32, which gives 13
        /// characters.
        /// </summary>
        public static string GetClrObjectName()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(10516))
            {
                array = new byte[52];
                new byte[]
                {
                        67,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0,
                        108,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0,
                        114,
                        0,
                        0,
                        0,
                        76,
                        0,
                        0,
                        0,
                        105,
                        0
                }.CopyTo(array, 0);
            }
            // The 26-byte copied block ends two bytes into the seventh unit (6 × 4 = 24), so these
            // zeros complete it.
            array[26] = 0;
            array[27] = 0;
            array[28] = 110;
            array[29] = 0;
            array[30] = 0;
            array[31] = 0;
            array[32] = 101;
            array[33] = 0;
            array[34] = 0;
            array[35] = 0;
            array[36] = 116;
            array[37] = 0;
            array[38] = 0;
            array[39] = 0;
            array[40] = 121;
            array[41] = 0;
            array[42] = 0;
            array[43] = 0;
            array[44] = 112;
            array[45] = 0;
            array[46] = 0;
            array[47] = 0;
            array[48] = 101;
            array[49] = 0;
            array[50] = 0;
            array[51] = 0;
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// On the path where gate 10520 is off, builds 17 bytes: nine copied, eight set at indices
        /// 9 to 16, and decodes them with the encoding named by FeatureGate.GetCodePage(170).
        /// </summary>
        public static string GetTempAcadPath()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(10520))
            {
                array = new byte[17];
                new byte[]
                {
                        84,
                        101,
                        109,
                        112,
                        108,
                        97,
                        116,
                        101,
                        92
                }.CopyTo(array, 0);
            }
            array[9] = 97;
            array[10] = 99;
            array[11] = 97;
            array[12] = 100;
            array[13] = 46;
            array[14] = 100;
            array[15] = 119;
            array[16] = 116;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }

        /// <summary>
        /// Entry point that runs CloneCirclesToNewDocument.
        /// </summary>
        public static void RunTempPathStep()
        {
            CloneCirclesToNewDocument();
        }

        /// <summary>
        /// Five bytes, all set, decoded with UTF-8, so every byte below 128 becomes one character.
        /// </summary>
        public static string GetCnCode()
        {
            byte[] array = new byte[5];
            array[0] = 122;
            array[1] = 104;
            array[2] = 45;
            array[3] = 67;
            array[4] = 78;
            return Encoding.UTF8.GetString(array);
        }

        /// <summary>
        /// Eight bytes, all set, decoded with the encoding named by FeatureGate.GetCodePage(170).
        /// </summary>
        public static string GetPlayBillName()
        {
            byte[] array = new byte[8];
            array[0] = 80;
            array[1] = 108;
            array[2] = 97;
            array[3] = 121;
            array[4] = 66;
            array[5] = 105;
            array[6] = 108;
            array[7] = 108;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }

        /// <summary>
        /// On the path where gate 10524 is off, builds 12 bytes decoded as UTF-32, which gives
        /// three characters; the 6-byte block fills the first unit and half of the second, and the
        /// zeros at 6 and 7 complete it.
        /// </summary>
        public static string GetNumericCode()
        {
            byte[] array = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(10524))
            {
                array = new byte[12];
                new byte[]
                {
                        50,
                        0,
                        0,
                        0,
                        51,
                        0
                }.CopyTo(array, 0);
            }
            array[6] = 0;
            array[7] = 0;
            array[8] = 48;
            array[9] = 0;
            array[10] = 0;
            array[11] = 0;
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// Entry point that runs AddTwoSolids.
        /// </summary>
        public static void RunAuxiliaryStep()
        {
            AddTwoSolids();
        }

        /// <summary>
        /// Five bytes, all set, decoded with the same encoding name as GetPlayBillName.
        /// </summary>
        public static string GetTwLocale()
        {
            byte[] array = new byte[5];
            array[0] = 122;
            array[1] = 104;
            array[2] = 45;
            array[3] = 84;
            array[4] = 87;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }

        /// <summary>
        /// Entry point that runs ShowCrossingSelectionCount.
        /// </summary>
        public static void RunTwStep()
        {
            ShowCrossingSelectionCount();
        }

        /// <summary>
        /// Entry point that runs ShowCrossingSelectionCount2.
        /// </summary>
        public static void RunMoStep()
        {
            ShowCrossingSelectionCount2();
        }

        /// <summary>
        /// Five bytes built like GetTwLocale's, differing only at indices 3 and 4, and decoded with
        /// the same encoding.
        /// </summary>
        public static string GetMoLocale()
        {
            byte[] array = new byte[5];
            array[0] = 122;
            array[1] = 104;
            array[2] = 45;
            array[3] = 77;
            array[4] = 79;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }

        /// <summary>
        /// Entry point that runs SelectCrossingWindowAndReport.
        /// </summary>
        public static void RunTailStep()
        {
            SelectCrossingWindowAndReport();
        }

        /// <summary>
        /// Same flow as ShowCrossingSelectionCount, but with a different fixed window and with the
        /// count prefixed by GetSelectionDescription().
        /// </summary>
        public static void ShowCrossingSelectionCount2()
        {
            Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

            PromptSelectionResult selRes = editor.SelectCrossingWindow(new Point3d(25.89, 58.196, 203.84), new Point3d(250.73, 38.171, 247.179));
            if (selRes.Status == PromptStatus.OK)
            {
                SelectionSet acSSet = selRes.Value;
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionDescription() + acSSet.Count);
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
            }
        }
    }
}
