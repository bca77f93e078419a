/*
 * Holds AutoCAD command bodies that work on the active drawing, plus small helpers that build text
 * values from byte arrays. The drawing methods follow one pattern: start a transaction on the
 * document's database, open the block table for read and model space for write, create an entity,
 * call SetDatabaseDefaults, append it, register it with the transaction and commit. Most of them
 * run only when a FeatureFlags2.FeatureGate flag is on, or only when it is off. The string helpers
 * decode fixed bytes with UTF-8, UTF-7, UTF-32 or a code page from FeatureGate.GetCodePage. Many
 * public methods only forward to another command method.
 */
namespace DrawingTools
{
    using System;
    using System.Text;
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.EditorInput;
    using Autodesk.AutoCAD.Geometry;
    using Application = Autodesk.AutoCAD.ApplicationServices.Application;

    public partial class AutoCadCommands
    {
        /// <summary>
        /// Changes the text style that the database's Textstyle id marks as current, rather than
        /// creating a new style; the two font file names come from the helper methods.
        /// </summary>
        public static void ApplyTextStyleFonts()
        {
            // 获取当前文档和数据库
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;

            // 启动一个事务
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                // 打开当前文字样式
                TextStyleTableRecord tsr = acTrans.GetObject(acCurDb.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
                // Both names are assigned before Commit; if the transaction were disposed without
                // Commit, the record would keep its old font files.
                tsr.BigFontFileName = DecodeUtf32Path();
                tsr.FileName = GetItalicFontPath3();
                // 提交事务
                acTrans.Commit();
            }
        }

        /// <summary>
        /// Forwards to RunDefaultStyleCommand, which in turn forwards to RunSixteenthPass, so this
        /// is a two-step delegation with no logic of its own.
        /// </summary>
        public static void RunBigFontSetup()
        {
            RunDefaultStyleCommand();
        }

        /// <summary>
        /// Like the other one-line Run methods here, this only forwards the call and adds no
        /// checks.
        /// </summary>
        public static void RunSelectionCountCommand()
        {
            RunCircleBatch();
        }

        public static void RunRadialDimensionCommand()
        {
            RunViewSetup();
        }

        /// <summary>
        /// Prompts the user for a selection limited by a four-entry filter and reports how many
        /// objects passed it. Nothing happens while feature 8664 is enabled.
        /// </summary>
        public static void CountFilteredEntities()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(8664))
            {
                Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
                //设置选择集过滤器,定义你所需筛选对象的范围，用法可查看各类的API帮助.
                TypedValue[] filList = new TypedValue[4];
                // DXF group code -4 marks a conditional operator in a selection filter, so entries
                // 0 and 3 bracket the two type entries between them.
                filList.SetValue(new TypedValue(-4, GetOpenTagPrefixUtf8()), 0);
                // Group code 0 matches on entity type name; entries 1 and 2 each name one type for
                // the operator around them to combine.
                filList.SetValue(new TypedValue(0, GetTextStyleLabel()), 1);
                filList.SetValue(new TypedValue(0, DecodeUtf7Text()), 2);
                filList.SetValue(new TypedValue(-4, GetPromptSuffix()), 3);

                // A filter with bad operator pairing is not caught here; GetSelection reports it
                // when it is called, as the comment below notes.
                SelectionFilter filter = new SelectionFilter(filList);

                //提示选择元素，如果筛选过滤器错误你将获得筛选过滤器类型错误的异常.
                PromptSelectionResult res = ed.GetSelection(filter);
                //如果检测到有元素被选择中.
                if (res.Status == PromptStatus.OK)
                {
                    //弹出窗口显示选择数量.
                    SelectionSet set = res.Value;
                    // The count is appended to the label text; for example, three picked objects
                    // give the label followed by "3".
                    Application.ShowAlertDialog(GetObjectCountLabel2() + set.Count.ToString());
                }
                else
                {
                    // Any status other than OK, such as a cancelled prompt or an empty result,
                    // falls through to the same notice.
                    Application.ShowAlertDialog(GetSelectionNoticeText());
                }

            }

        }

        public static void RunLayerCleanup2()
        {
            PurgeNamedLayer();
        }

        public static void RunAlignmentCommand()
        {
            RunGridSetup();
        }

        public static void RunEighthHelperCommand()
        {
            RunEighthHelper();
        }

        /// <summary>
        /// Decodes eight fixed bytes as UTF-8. All eight values are below 128, so each byte becomes
        /// one character and the result has eight characters.
        /// </summary>
        public static string GetLispFileName()
        {
            byte[] b1 = new byte[8];
            b1[0] = 97;
            b1[1] = 99;
            b1[2] = 97;
            b1[3] = 100;
            b1[4] = 46;
            b1[5] = 108;
            b1[6] = 105;
            b1[7] = 110;
            return Encoding.UTF8.GetString(b1);
        }

        public static void RunDefaultStyleCommand()
        {
            RunSixteenthPass();
        }

        public static void RunBlockInsertCommand()
        {
            RunFourthHelper();
        }

        /// <summary>
        /// Decodes five fixed bytes with the code page that FeatureGate.GetCodePage(170) returns;
        /// the same code page lookup is used by several label helpers in this file.
        /// </summary>
        public static string GetTextStyleName()
        {
            byte[] b1 = new byte[5];
            b1[0] = 77; b1[1] = 84; b1[2] = 69; b1[3] = 88; b1[4] = 84;

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(b1);
        }

        public static void RunViewportSetup()
        {
            DrawLimitsBox();
        }

        /// <summary>
        /// Adds one single-line text entity to model space, only while feature 8668 is enabled.
        /// </summary>
        public static void AddTextToModelSpace3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8668))
            {
                Document acDoc = Application.DocumentManager.MdiActiveDocument;
                Database acCurDb = acDoc.Database;

                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    DBText acDBText = new DBText();
                    // SetDatabaseDefaults runs before the properties are set, so layer, color and
                    // similar values come from the current database settings while position,
                    // height and text come from the lines below.
                    acDBText.SetDatabaseDefaults();
                    acDBText.Position = new Point3d(184.248, 180.109, 189.71);
                    acDBText.Height = 45.118;
                    acDBText.TextString = DecodeCodePageText4();
                    // AppendEntity gives the text a place in model space, and
                    // AddNewlyCreatedDBObject lets the transaction manage it; the text is saved
                    // only when Commit runs.
                    acBlkTblRec.AppendEntity(acDBText);
                    acTrans.AddNewlyCreatedDBObject(acDBText, true);
                    acTrans.Commit();
                }
            }
        }

        public static void RunLeaderCommand()
        {
            DrawingSamples.DrawingCommands.AddMTextWithLeader();
        }

        /// <summary>
        /// Fills a 13-byte array and decodes it as UTF-7. The first seven bytes are allocated and
        /// set only while feature 8672 is off; bytes 7 to 12 are written on every call.
        /// </summary>
        public static string GetHelloWorldText2()
        {
            byte[] b1 = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(8672))
            {
                b1 = new byte[13];
                b1[0] = 72;
                b1[1] = 101;
                b1[2] = 108;
                b1[3] = 108;
                b1[4] = 111;
                b1[5] = 44;
                b1[6] = 32;
            }

            b1[7] = 87;
            b1[8] = 111;
            b1[9] = 114;
            b1[10] = 108;
            b1[11] = 100;
            b1[12] = 46;

            // Under UTF-7 a run of bytes can map to fewer characters, so the result length need
            // not equal the array length.
            return Encoding.UTF7.GetString(b1);
        }

        /// <summary>
        /// Creates an arc dimension in model space while feature 8676 is enabled, using the
        /// database's current dimension style.
        /// </summary>
        public static void AddArcDimension3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8676))
            {
                Document acDoc = Application.DocumentManager.MdiActiveDocument;
                Database acCurDb = acDoc.Database;

                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The constructor takes the arc center, two extension line points, the point
                    // where the arc line passes, the dimension text from DecodeCodePageTag and the
                    // style id.
                    ArcDimension acArcDim = new ArcDimension(new Point3d(169.72, 105.113, 246.63),
                                              new Point3d(123.39, 31.105, 165.7),
                                              new Point3d(247.76, 75.196, 221.155),
                                              new Point3d(132.195, 236.188, 204.76),
                                              DecodeCodePageTag(),
                                              acCurDb.Dimstyle);
                    // SetDatabaseDefaults is applied after construction, so the general entity
                    // defaults such as layer and color come from the database.
                    acArcDim.SetDatabaseDefaults();
                    acBlkTblRec.AppendEntity(acArcDim);
                    acTrans.AddNewlyCreatedDBObject(acArcDim, true);
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Builds a radial dimension only while feature 8680 is enabled, setting each property
        /// after the defaults are applied.
        /// </summary>
        public static void AddRadialDimension6()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8680))
            {
                Document acDoc = Application.DocumentManager.MdiActiveDocument;
                Database acCurDb = acDoc.Database;

                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    RadialDimension acRadDim = new RadialDimension();
                    acRadDim.SetDatabaseDefaults();
                    // The radius shown is the distance from Center to ChordPoint; LeaderLength
                    // sets how far the leader reaches past the chord point.
                    acRadDim.Center = new Point3d(119.14, 138.207, 59.111);
                    acRadDim.ChordPoint = new Point3d(90.59, 178.218, 170.217);
                    acRadDim.LeaderLength = 205.226;
                    // Uses the database's current dimension style id, so the look of the dimension
                    // follows whichever style is current at run time.
                    acRadDim.DimensionStyle = acCurDb.Dimstyle;
                    acBlkTblRec.AppendEntity(acRadDim);
                    acTrans.AddNewlyCreatedDBObject(acRadDim, true);
                    acTrans.Commit();
                }
            }
        }

        public static void RunTableCommand()
        {
            DrawAngularDimension();
        }

        /// <summary>
        /// Decodes four bytes with the same code page lookup (GetCodePage(170)) as
        /// GetTextStyleName.
        /// </summary>
        public static string GetTextStyleLabel()
        {
            byte[] b1 = new byte[4];
            b1[0] = 84;
            b1[1] = 69;
            b1[2] = 88;
            b1[3] = 84;

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(b1);
        }

        public static void RunFileOpenCommand()
        {
            RunStep27();
        }

        /// <summary>
        /// Opens a new document from the name that DecodeCodePageText5 returns, draws one circle in
        /// it and makes it the active document, only while feature 8684 is enabled.
        /// </summary>
        public static void CreateDocumentWithCircle4()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8684))
            {
                DocumentCollection docMgr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
                Document acDoc = docMgr.Add(DecodeCodePageText5());
                Database acCurDb = acDoc.Database;

                // The new document is not yet the active one, so it is locked before its database
                // is changed; the lock is released when the using block ends.
                using (DocumentLock docLock = acDoc.LockDocument())
                {
                    using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                    {
                        BlockTable acBlkTbl;
                        acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;

                        BlockTableRecord acBlkTblRec;
                        acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                        Circle acCirc = new Circle();
                        acCirc.SetDatabaseDefaults();
                        acCirc.Center = new Point3d(169.177, 156.163, 141.68);
                        acCirc.Radius = 127.175;
                        acBlkTblRec.AppendEntity(acCirc);
                        acTrans.AddNewlyCreatedDBObject(acCirc, true);
                        acTrans.Commit();
                    }
                }
                // The active document is switched only after the lock and transaction are closed,
                // so the circle is already committed when the document comes to the front.
                docMgr.MdiActiveDocument = acDoc;
            }
        }

        /// <summary>
        /// Builds a 112-byte array and decodes it with UTF-32, which uses four bytes per character,
        /// so the result has 112 / 4 = 28 characters.
        /// </summary>
        public static string GetDrawingPathText()
        {
            byte[] b1 = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(8688))
            {
                // Only the first 56 bytes (14 characters) are allocated and set inside this
                // branch, while feature 8688 is off.
                b1 = new byte[112];
                b1[0] = 67;
                b1[1] = 0;
                b1[2] = 0;
                b1[3] = 0;
                b1[4] = 58;
                b1[5] = 0;
                b1[6] = 0;
                b1[7] = 0;
                b1[8] = 47;
                b1[9] = 0;
                b1[10] = 0;
                b1[11] = 0;
                b1[12] = 65;
                b1[13] = 0;
                b1[14] = 0;
                b1[15] = 0;
                b1[16] = 117;
                b1[17] = 0;
                b1[18] = 0;
                b1[19] = 0;
                b1[20] = 116;
                b1[21] = 0;
                b1[22] = 0;
                b1[23] = 0;
                b1[24] = 111;
                b1[25] = 0;
                b1[26] = 0;
                b1[27] = 0;
                b1[28] = 67;
                b1[29] = 0;
                b1[30] = 0;
                b1[31] = 0;
                b1[32] = 65;
                b1[33] = 0;
                b1[34] = 0;
                b1[35] = 0;
                b1[36] = 68;
                b1[37] = 0;
                b1[38] = 0;
                b1[39] = 0;
                b1[40] = 47;
                b1[41] = 0;
                b1[42] = 0;
                b1[43] = 0;
                b1[44] = 70;
                b1[45] = 0;
                b1[46] = 0;
                b1[47] = 0;
                b1[48] = 111;
                b1[49] = 0;
                b1[50] = 0;
                b1[51] = 0;
                b1[52] = 110;
                b1[53] = 0;
                b1[54] = 0;
                b1[55] = 0;
            }

            // Bytes 56 to 111 are set on every call. Each character takes one non-zero byte
            // followed by three zero bytes, which is the little-endian order that Encoding.UTF32
            // reads.
            b1[56] = 116;
            b1[57] = 0;
            b1[58] = 0;
            b1[59] = 0;
            b1[60] = 115;
            b1[61] = 0;
            b1[62] = 0;
            b1[63] = 0;
            b1[64] = 47;
            b1[65] = 0;
            b1[66] = 0;
            b1[67] = 0;
            b1[68] = 98;
            b1[69] = 0;
            b1[70] = 0;
            b1[71] = 0;
            b1[72] = 105;
            b1[73] = 0;
            b1[74] = 0;
            b1[75] = 0;
            b1[76] = 103;
            b1[77] = 0;
            b1[78] = 0;
            b1[79] = 0;
            b1[80] = 102;
            b1[81] = 0;
            b1[82] = 0;
            b1[83] = 0;
            b1[84] = 111;
            b1[85] = 0;
            b1[86] = 0;
            b1[87] = 0;
            b1[88] = 110;
            b1[89] = 0;
            b1[90] = 0;
            b1[91] = 0;
            b1[92] = 116;
            b1[93] = 0;
            b1[94] = 0;
            b1[95] = 0;
            b1[96] = 46;
            b1[97] = 0;
            b1[98] = 0;
            b1[99] = 0;
            b1[100] = 115;
            b1[101] = 0;
            b1[102] = 0;
            b1[103] = 0;
            b1[104] = 104;
            b1[105] = 0;
            b1[106] = 0;
            b1[107] = 0;
            b1[108] = 120;
            b1[109] = 0;
            b1[110] = 0;
            b1[111] = 0;

            return Encoding.UTF32.GetString(b1);
        }

        public static void RunPurgeCommand()
        {
            PurgeAllLayers();
        }

        /// <summary>
        /// Decodes six fixed bytes with the code page from GetCodePage(170).
        /// </summary>
        public static string GetBorderLabel()
        {
            byte[] b1 = new byte[6];
            b1[0] = 66;
            b1[1] = 111;
            b1[2] = 114;
            b1[3] = 100;
            b1[4] = 101;
            b1[5] = 114;

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(b1);
        }

        /// <summary>
        /// Selects every object that lies inside or crosses the window between the two corners,
        /// with no prompt to the user, and reports the count in an alert.
        /// </summary>
        public static void CountCrossingSelection()
        {
            // SelectCrossingWindow takes two opposite corners, so the order of the points does not
            // matter.
            PromptSelectionResult psr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(new Point3d(226.255, 213.238, 128.17), new Point3d(36.56, 221.176, 120.152));
            

            //检测是否有图形元素被选择
            if (psr.Status == PromptStatus.OK)
            {
                // The prefix comes from GetSelectedCountPrefix2, while the failure branch reuses
                // the notice that CountFilteredEntities shows.
                Application.ShowAlertDialog(GetSelectedCountPrefix2() + psr.Value.Count.ToString());
            }
            else
            {
                Application.ShowAlertDialog(GetSelectionNoticeText());
            }
        }

        /// <summary>
        /// Fills 30 bytes and decodes them with the code page from GetCodePage(170). Bytes 0 to 14
        /// are allocated and set only while feature 8692 is off.
        /// </summary>
        public static string GetObjectsSelectedText()
        {
            byte[] b1 = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(8692))
            {
                b1 = new byte[30];
                b1[0] = 78;
                b1[1] = 117;
                b1[2] = 109;
                b1[3] = 98;
                b1[4] = 101;
                b1[5] = 114;
                b1[6] = 32;
                b1[7] = 111;
                b1[8] = 102;
                b1[9] = 32;
                b1[10] = 111;
                b1[11] = 98;
                b1[12] = 106;
                b1[13] = 101;
                b1[14] = 99;
            }

            // The tail from index 15 to 29 is written on every call.
            b1[15] = 116;
            b1[16] = 115;
            b1[17] = 32;
            b1[18] = 115;
            b1[19] = 101;
            b1[20] = 108;
            b1[21] = 101;
            b1[22] = 99;
            b1[23] = 116;
            b1[24] = 101;
            b1[25] = 100;
            b1[26] = 58;
            b1[27] = 32;
            b1[28] = 54;
            b1[29] = 56;

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(b1);
        }

        /// <summary>
        /// Ten bytes are decoded with the code page that GetCodePage(52) returns, not the one the
        /// other label helpers use.
        /// </summary>
        public static string GetViewLabel3()
        {
            byte[] b1 = new byte[10];
            b1[0] = 86; b1[1] = 0; b1[2] = 105; b1[3] = 0; b1[4] = 101; b1[5] = 0; b1[6] = 119; b1[7] = 0; b1[8] = 49; b1[9] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b1);
        }

        /// <summary>
        /// Imports a layer state file into the active drawing's LayerStateManager. The path comes
        /// from DecodeCodePageLinetype.
        /// </summary>
        public static void ImportLayerStateFile6()
        {
            LayerStateManager lsm = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string layerStateFile = DecodeCodePageLinetype();
            // If the file does not exist the method returns with no message; an alert appears only
            // when the import itself throws.
            if (System.IO.File.Exists(layerStateFile))
            {
                try
                {
                    lsm.ImportLayerState(layerStateFile);
                }
                catch (System.Exception ex)
                {
                    // Any exception from the import is caught and only its message is shown, so
                    // the command ends normally afterwards.
                    Application.ShowAlertDialog(ex.Message);
                }
            }
        }

        public static void RunPlotCommand()
        {
            AddLineToModelSpace();
        }

        /// <summary>
        /// Draws two circles with a named linetype, only while feature 8696 is off. The current
        /// linetype is set for the duration of the transaction and then restored.
        /// </summary>
        public static void AddCirclesWithLinetype()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(8696))
            {
                Document acDoc = Application.DocumentManager.MdiActiveDocument;
                Database acCurDb = acDoc.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    ObjectId curType = acCurDb.Celtype;
                    // The global linetype scale is not restored, so this value stays in the
                    // drawing once the transaction commits.
                    acCurDb.Ltscale = 67.157;
                    LinetypeTable ltt = acTrans.GetObject(acCurDb.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                    string linetype = GetBorderLayerName2();
                    if (!ltt.Has(linetype))
                    {
                        // The linetype is loaded from the file that GetLinetypeFileName names only
                        // when the table lacks it, which avoids loading the same name twice.
                        acCurDb.LoadLineTypeFile(linetype, GetLinetypeFileName());
                    }
                    // Setting Celtype before the circles are created makes SetDatabaseDefaults
                    // give both circles this linetype.
                    acCurDb.Celtype = ltt[linetype];

                    BlockTable acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle1 = new Circle();
                    circle1.SetDatabaseDefaults();
                    circle1.Center = new Point3d(184.201, 186.22, 65.103);
                    circle1.Radius = 63.104;
                    // The entity scale multiplies the global one, so circle1 is drawn at 67.157 ×
                    // 110.86 ≈ 7445.0, while circle2 keeps scale 1 and shows only the global
                    // 67.157.
                    circle1.LinetypeScale = 110.86;
                    acBlkTblRec.AppendEntity(circle1);
                    acTrans.AddNewlyCreatedDBObject(circle1, true);

                    Circle circle2 = new Circle();
                    circle2.SetDatabaseDefaults();
                    circle2.Center = new Point3d(173.153, 112.159, 164.54);
                    circle2.Radius = 6.227;
                    acBlkTblRec.AppendEntity(circle2);
                    acTrans.AddNewlyCreatedDBObject(circle2, true);
                    // Restoring Celtype before Commit leaves the current linetype as it was, while
                    // the two circles keep the linetype they were created with.
                    acCurDb.Celtype = curType;
                    acTrans.Commit();
                }
            }
        }

        public static void RunAdjustCommand()
        {
            CreateDocumentWithCircle2();
        }

        /// <summary>
        /// Same layout as GetObjectsSelectedText but 31 bytes long and decoded with UTF-7. Bytes 0
        /// to 15 are set only while feature 8700 is off.
        /// </summary>
        public static string GetObjectsSelected230Text()
        {
            byte[] b1 = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(8700))
            {
                b1 = new byte[31];
                b1[0] = 78;
                b1[1] = 117;
                b1[2] = 109;
                b1[3] = 98;
                b1[4] = 101;
                b1[5] = 114;
                b1[6] = 32;
                b1[7] = 111;
                b1[8] = 102;
                b1[9] = 32;
                b1[10] = 111;
                b1[11] = 98;
                b1[12] = 106;
                b1[13] = 101;
                b1[14] = 99;
                b1[15] = 116;
            }

            b1[16] = 115;
            b1[17] = 32;
            b1[18] = 115;
            b1[19] = 101;
            b1[20] = 108;
            b1[21] = 101;
            b1[22] = 99;
            b1[23] = 116;
            b1[24] = 101;
            b1[25] = 100;
            b1[26] = 58;
            b1[27] = 32;
            b1[28] = 50;
            b1[29] = 51;
            b1[30] = 48;

            // Under UTF-7 a plain run of ASCII bytes decodes one character per byte.
            return Encoding.UTF7.GetString(b1);
        }

        /// <summary>
        /// Decodes seven bytes with UTF-7. UTF-7 can turn a group of bytes into a single character,
        /// so the result may be shorter than seven.
        /// </summary>
        public static string GetAddRowText()
        {
            byte[] b1 = new byte[7];
            b1[0] = 43;
            b1[1] = 65;
            b1[2] = 68;
            b1[3] = 119;
            b1[4] = 45;
            b1[5] = 111;
            b1[6] = 114;
            return Encoding.UTF7.GetString(b1);
        }

        /// <summary>
        /// Creates a two-line angular dimension in model space, only while feature 8704 is off.
        /// </summary>
        public static void AddAngularDimension3()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(8704))
            {
                Document acDoc = Application.DocumentManager.MdiActiveDocument;

                Database acCurDb = acDoc.Database;
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The angle is measured between the line through XLine1Start and XLine1End and
                    // the line through XLine2Start and XLine2End.
                    LineAngularDimension2 acLAD = new LineAngularDimension2();
                    acLAD.SetDatabaseDefaults();
                    acLAD.XLine1Start = new Point3d(162.8, 34.9, 143.235);
                    acLAD.XLine1End = new Point3d(221.18, 30.108, 144.26);
                    acLAD.XLine2Start = new Point3d(166.19, 13.175, 230.25);
                    acLAD.XLine2End = new Point3d(184.102, 8.165, 52.63);
                    // ArcPoint picks which of the angles formed by the two lines is dimensioned
                    // and where the arc is drawn.
                    acLAD.ArcPoint = new Point3d(111.168, 143.253, 151.147);
                    acLAD.DimensionStyle = acCurDb.Dimstyle;
                    acBlkTblRec.AppendEntity(acLAD);
                    acTrans.AddNewlyCreatedDBObject(acLAD, true);

                    acTrans.Commit();
                }
            }
        }

        public static void RunAttributeCommand()
        {
            RunNinthHelper2();
        }

        public static void RunMeasureCommand()
        {
            ShowAngleBetweenPoints();
        }

        /// <summary>
        /// Fills 28 bytes and decodes them with the code page from GetCodePage(170). Bytes 0 to 13
        /// are set only while feature 8708 is off, and bytes 14 to 27 on every call.
        /// </summary>
        public static string GetAutoCadPathText()
        {
            byte[] b1 = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(8708))
            {
                b1 = new byte[28];
                b1[0] = 67;
                b1[1] = 58;
                b1[2] = 47;
                b1[3] = 65;
                b1[4] = 117;
                b1[5] = 116;
                b1[6] = 111;
                b1[7] = 67;
                b1[8] = 65;
                b1[9] = 68;
                b1[10] = 47;
                b1[11] = 70;
                b1[12] = 111;
                b1[13] = 110;
            }

            b1[14] = 116;
            b1[15] = 115;
            b1[16] = 47;
            b1[17] = 98;
            b1[18] = 105;
            b1[19] = 103;
            b1[20] = 102;
            b1[21] = 111;
            b1[22] = 110;
            b1[23] = 116;
            b1[24] = 46;
            b1[25] = 115;
            b1[26] = 104;
            b1[27] = 120;

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(b1);
        }

        public static void RunCommandQueue()
        {
            RunSeventhHelper();
        }

        public static void RunSyncCommand()
        {
            RunPlotSetup();
        }

        public static void RunTrimCommand()
        {
            RunThirdHelper2();
        }

        public static void RunExtendCommand()
        {
            RunDn9Step();
        }

        public static void RunOffsetCommand()
        {
            RunHQpStep();
        }

        /// <summary>
        /// Decodes seven fixed bytes with the same code page lookup as the other label helpers.
        /// </summary>
        public static string GetErrorPrefix6()
        {
            byte[] b1 = new byte[7];
            b1[0] = 69;
            b1[1] = 114;
            b1[2] = 114;
            b1[3] = 111;
            b1[4] = 114;
            b1[5] = 58;
            b1[6] = 10;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(b1);
        }

        /// <summary>
        /// Adds one more step of forwarding: it calls RunPurgeCommand, which calls PurgeAllLayers.
        /// </summary>
        public static void RunPurgeWrapper()
        {
            RunPurgeCommand();
        }

        /// <summary>
        /// Builds 28 bytes in two parts and decodes them as UTF-8. Bytes 0 to 13 are set only while
        /// feature 8712 is off, and bytes 14 to 27 on every call.
        /// </summary>
        public static string GetObjectsSelectedLabel()
        {
            byte[] b1 = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(8712))
            {
                b1 = new byte[28];
                b1[0] = 78;
                b1[1] = 117;
                b1[2] = 109;
                b1[3] = 98;
                b1[4] = 101;
                b1[5] = 114;
                b1[6] = 32;
                b1[7] = 111;
                b1[8] = 102;
                b1[9] = 32;
                b1[10] = 111;
                b1[11] = 98;
                b1[12] = 106;
                b1[13] = 101;
            }

            b1[14] = 99;
            b1[15] = 116;
            b1[16] = 115;
            b1[17] = 32;
            b1[18] = 115;
            b1[19] = 101;
            b1[20] = 108;
            b1[21] = 101;
            b1[22] = 99;
            b1[23] = 116;
            b1[24] = 101;
            b1[25] = 100;
            b1[26] = 58;
            b1[27] = 32;

            return Encoding.UTF8.GetString(b1);
        }

        public static void RunSetCurrentLayer()
        {
            DeleteNamedView2();
        }

        /// <summary>
        /// Forwards to RunStep11 with no logic of its own, like the other one-line command methods
        /// in this file.
        /// </summary>
        public static void RunSaveCommand()
        {
            RunStep11();
        }
    }
}
