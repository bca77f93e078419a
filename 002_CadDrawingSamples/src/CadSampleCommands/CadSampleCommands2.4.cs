using System;
using System.Threading;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace CadSampleCommands
{
    public static partial class CadSampleCommands2
    {
        public static void ListLayerNames()
        {
            #region
            #if true
            if (FeatureFlags2.FeatureGate.IsEnabled(11160))
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Core
                    .Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                string str = "";
    
                // Start a transaction
                using (Transaction acTrans = db.TransactionManager.StartTransaction())
                {
                    // Open the Layer table for read
                    LayerTable acLyrTbl;
                    acLyrTbl = acTrans.GetObject(db.LayerTableId,
                                                 OpenMode.ForRead) as LayerTable;
    
                    foreach (ObjectId acObjId in acLyrTbl)
                    {
    
                    LayerTableRecord acLyrTblRec;
                    acLyrTblRec = acTrans.GetObject(acObjId,
                                    OpenMode.ForRead) as LayerTableRecord;
    
                    str = str + FeatureFlags2.FeatureGate.GetCodePage(36828) + acLyrTblRec.Name;
                    }
    
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.
                        ShowAlertDialog(ReadEncodedTextNinth() + str);      
                }
            }
            #endif
            #endregion
        }
        public static string GetProductTitle()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(80106);
        }
        public static bool IsSupportedCulture2()
        {
            string culture = Thread.CurrentThread.CurrentCulture.Name;

            if (culture == GetCnCode() ||
                culture == GetLocaleTag() ||
                culture == GetLocaleTagOne2() ||
                culture == GetLocaleName() ||
                culture == ReadEncodedTextSixteenth() ||
                culture == ReadEncodedTextTenth() ||
                culture == FeatureFlags2.FeatureGate.GetCodePage(80110))
            {
                return true;
            }

            return false;
        }
        public static void RunFirstStep()
        {
            ListLayerNames();
        }
        public static void RunSecondStep()
        {
            AddTwoSolidsToModelSpace();
        }
        public static void RunThirdStep()
        {
            DrawCircleWithKeywordPrompt();
        }
        public static void RunFourthStep()
        {
            SelectCrossingWindowAndReport();
        }
        public static string GetLocaleTagOne2()
        {
            Byte[] bytes = new Byte[]{122,104,45,77,79};

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static string GetLocaleTagTwo()
        {
            Byte[] bytes = new Byte[]{78,111};

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static void RunFifthStep()
        {
            CloneCirclesToNewDocument();
        }
        public static string GetEntityTypeLabel()
        {
            Byte[] bytes = new Byte[]{67,0,0,0,111,0,0,0,108,0,0,0,111,0,0,0,114,0,0,0,76,0,0,0,105,
                0,0,0,110,0,0,0,101,0,0,0,116,0,0,0,121,0,0,0,112,0,0,0,101,0,0,0};

            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static string GetDisplayTitle()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(80107);
        }
        public static void RunSixthStep()
        {
            ShowStartupMessage();
        }
        public static void AddTwoSolidsToModelSpace()
        {
            #region
            #if true
            if (!FeatureFlags2.FeatureGate.IsEnabled(11168))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db
                    = Autodesk.AutoCAD.ApplicationServices.Core.Application
                    .DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr
                    = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt;
                    bt = tr.GetObject(db.BlockTableId,
                                  Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)
                                  as BlockTable;

                    // Create our new solid, specifying the four corners
                    Solid sol
                        = new Solid(new Point3d(159.72, 85.23, 201.129),
                                    new Point3d(221.12, 81.176, 201.178),
                                    new Point3d(123.93, 198.69, 92.59),
                                    new Point3d(165.61, 23.177, 32.240));
                
                    // Add the new object to the block table record and the transaction    
                    BlockTableRecord btr;
                    btr = (BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace],
                                                    OpenMode.ForWrite);
                    sol.SetDatabaseDefaults();
                    btr.AppendEntity(sol);
                    tr.AddNewlyCreatedDBObject(sol, true);

                    // Add another solid
                    Solid sol2
                        = new Solid(new Point3d(52.116, 28.54, 146.214),
                                    new Point3d(105.15, 230.820, 167.106),
                                    new Point3d(155.17, 58.237, 67.770),
                                    new Point3d(18.152, 232.24, 181.960));

                    // Add the new object to the block table record and the transaction    
                    sol2.SetDatabaseDefaults();
                    btr.AppendEntity(sol2);
                    tr.AddNewlyCreatedDBObject(sol2, true);

                    // Commit the transaction
                    tr.Commit();
                }
            }
            #endif
            #endregion
        }
        public static string GetSelectionMessagePrefix()
        {
            Byte[] bytes = new Byte[]{78,117,109,98,101,114,32,111,102,32,111,98,106,101,99,116,
                115,32,115,101,108,101,99,116,101,100,58,32};

            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static string GetCodeSuffixLabel()
        {
            Byte[] bytes = new Byte[]{122,0,0,0,104,0,0,0,45,0,0,0,77,0,0,0,79,0,0,0};

            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static void RunSeventhStep()
        {
            CloneLayerRecord2();
        }
        public static void DrawCircleWithKeywordPrompt()
        {
            #region
            #if true
            if (FeatureFlags2.FeatureGate.IsEnabled(11180))
            {
                // Get working document and database

                Autodesk.AutoCAD.ApplicationServices.Document acDoc
                    = Autodesk.AutoCAD.ApplicationServices.Core
                   .Application.DocumentManager.MdiActiveDocument;

                Database acCurDb = acDoc.Database;
                Autodesk.AutoCAD.DatabaseServices.TransactionManager txMngr = acCurDb.TransactionManager;
                Editor ed;

                using (Transaction tr = txMngr.StartTransaction())
                {
                    // Find out how many active transactions we currently have
                    // (we're not going to abort the test transaction, though,
                    // in this case)
                    ed = acDoc.Editor;
                    ed.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) +
                                                      txMngr.NumberOfActiveTransactions.ToString());

                    // Open the block table for add
                    BlockTable acBlkTbl;
                    acBlkTbl = tr.GetObject(acCurDb.BlockTableId, OpenMode.ForRead)
                                             as BlockTable;

                    // Open the model space block for write
                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = tr.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                               OpenMode.ForWrite) as BlockTableRecord;

                    // Create a circle
                    Circle acCirc = new Circle();
                    acCirc.SetDatabaseDefaults();
                    acCirc.Center = new Point3d(179.213, 251.41, 152.52);
                    acCirc.Radius = 120.98;

                    // Add the new object to the block table record and the transaction    
                    acBlkTblRec.AppendEntity(acCirc);
                    tr.AddNewlyCreatedDBObject(acCirc, true);

                    // Now create a nested transaction
                    Transaction tr1 = txMngr.StartTransaction();
                    using (tr1)
                    {
                        // Find out how many active transactions we currently
                        // have (one more than before, as the transaction
                        // has not been disposed of)
                        ed.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) +
                                                          txMngr.NumberOfActiveTransactions.ToString());

                        // Add another object to the model space
                        acCirc.ColorIndex = 57;

                            Line line = new Line(new Point3d(233.89, 219.209, 73.11), new Point3d(109.144, 251.48, 206.246));
                            line.SetDatabaseDefaults();
                            line.ColorIndex = 147;
                            acBlkTblRec.AppendEntity(line);
                            tr1.AddNewlyCreatedDBObject(line, true);

                        Transaction tr2 = txMngr.StartTransaction();
                        using (tr2)
                        {
                            // Find out how many active transactions we currently
                            // have (one more than before, as the transaction
                            // has not been disposed of)
                            ed.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) +
                                                              txMngr.NumberOfActiveTransactions.ToString());

                            // Test a few simple modifications and then let the
                            // user choose whether to abort the test transaction

                            // Let's change the color of the new entity
                            acCirc.ColorIndex = 50;

                            // Now something we can see -- perform a regen
                            acDoc.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
                            acDoc.Editor.Regen();
                            PromptKeywordOptions keyOpt = new PromptKeywordOptions("");
                            keyOpt.Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
                            keyOpt.Keywords.Add(GetYesLabel());
                            keyOpt.Keywords.Add(GetLocaleTagTwo());
                            keyOpt.Keywords.Default = GetNoTextUtf32();
                            keyOpt.AllowNone = true;
                                            if (acDoc.Editor.GetKeywords(keyOpt).StringResult == ReadEncodedTextFifth())
                                {
                                    tr2.Abort();
                                }
                                else
                                {
                                    tr2.Commit();
                                }
                        }

                        // This time we'll let the transaction complete, which
                        // will leave the new entity in the model space
                        ed.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) +
                                                          txMngr.NumberOfActiveTransactions.ToString());
                        tr1.Commit();
                    }
                    // Find out how many active transactions we currently have
                    // (we should be back to 1)
                    ed.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) +
                                                      txMngr.NumberOfActiveTransactions.ToString());

                    // Since we're not using the wrapper, we need to
                    // explicitly commit the transaction
                    tr.Commit();
                }
            }
            #endif
            #endregion
        }
        public static void RunEighthStep()
        {
            AddAnnotationWithLeader();
        }
        public static bool CheckFeatureAvailable()
        {
            return IsAvailable();
        }
        public static void RunNinthStep()
        {
            CloneCirclesToNewDocument();
        }
        public static string GetTitleSuffix()
        {
            Byte[] bytes = new Byte[]{122,0,0,0,104,0,0,0,45,0,0,0,84,0,0,0,87,0,0,0};

            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static bool IsTrialActive()
        {
            return IsAvailable();
        }
        public static void RunTenthStep()
        {
            AddSolidsToModelSpace2();
        }
        public static void RunEleventhStep()
        {
            RenameLayerStateIfPresent();
        }
        public static bool CheckTrialStatus()
        {
            return IsTrialActive();
        }
        public static void SelectCrossingWindowAndReport()
        {
            Autodesk.AutoCAD.ApplicationServices.Document acDoc
                = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor acEditor = acDoc.Editor;

            // Select the entities crossing a fixed window
            PromptSelectionResult acSSPrompt;
            acSSPrompt = acEditor.SelectCrossingWindow(new Point3d(157.218, 247.251, 254.159), new Point3d(18.214, 243.134, 158.124));


            if (acSSPrompt.Status == PromptStatus.OK)
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet acSSet = acSSPrompt.Value;

                Autodesk.AutoCAD.ApplicationServices.Core.Application. ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountPrefix() + acSSet.Count.ToString());
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
            }
        }
        public static string GetLinetypeLabelUtf8()
        {
            Byte[] bytes = new Byte[]{79,108,100,67,111,108,111,114,76,105,110,101,116,121,112,101};

            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void RunTwelfthStep()
        {
            ClearLayerFilters();
        }
        public static void RunThirteenthStep()
        {
            ShowAngleBetweenPoints2();
        }
        public static string GetNoTextUtf32()
        {
            Byte[] bytes = new Byte[]{78,0,0,0,111,0,0,0};

            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static void InvokeThirteenthStep()
        {
            RunThirteenthStep();
        }
        public static void RunFourteenthStep()
        {
            CopyCirclesToNewDocument2();
        }
        public static void RunFifteenthStep()
        {
            ConfigureTextFormats();
        }
        public static string GetLinetypeLabelUtf7()
        {
            Byte[] bytes = new Byte[]{79,108,100,67,111,108,111,114,76,105,110,101,116,121,112,101};

            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static string GetDefaultLinetypeName()
        {
            Byte[] bytes = new Byte[]{79,0,0,0,108,0,0,0,100,0,0,0,67,0,0,0,111,0,0,0,108,0,0,0,111,
                0,0,0,114,0,0,0,76,0,0,0,105,0,0,0,110,0,0,0,101,0,0,0,116,0,0,0,121,0,0,0,112,0,0,0,101,
                0,0,0};

            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static void RunSixteenthStep()
        {
            RunSecondaryCommand();
        }
        public static string GetColorLabel()
        {
            Byte[] bytes = new Byte[]{67,0,111,0,108,0,111,0,114,0,76,0,105,0,110,0,101,0,116,0,121,
                0,112,0,101,0};

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static string GetSelectionDescription()
        {
            Byte[] bytes = new Byte[]{78,0,0,0,117,0,0,0,109,0,0,0,98,0,0,0,101,0,0,0,114,0,0,0,32,0,
                0,0,111,0,0,0,102,0,0,0,32,0,0,0,111,0,0,0,98,0,0,0,106,0,0,0,101,0,0,0,99,0,0,0,116,0,0,0,
                115,0,0,0,32,0,0,0,115,0,0,0,101,0,0,0,108,0,0,0,101,0,0,0,99,0,0,0,116,0,0,0,101,0,0,0,100,
                0,0,0,58,0,0,0,32,0,0,0};

            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static void CloneCirclesToNewDocument()
        {
            #region
            #if true
            if (FeatureFlags2.FeatureGate.IsEnabled(11208))
            {
                // Create two circles that we want to copy into a new drawing

                ObjectIdCollection acObjIdColl = new ObjectIdCollection();

                Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices
                    .Core.Application.DocumentManager.MdiActiveDocument;

                Autodesk.AutoCAD.DatabaseServices.Database acCurDb = acDoc.Database;

                using (Autodesk.AutoCAD.ApplicationServices.DocumentLock acLckDoc = acDoc.LockDocument())
                {
                    using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                    {

                        Autodesk.AutoCAD.DatabaseServices.BlockTable acBlkTbl;
                        Autodesk.AutoCAD.DatabaseServices.BlockTableRecord acBlkTblRec;
                        Autodesk.AutoCAD.DatabaseServices.Circle cir1, cir2;

                        acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                     Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

                        acBlkTblRec = acTrans.GetObject(acBlkTbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                                                        Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                        // Add circles to entity list
                        cir1 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                        cir1.SetDatabaseDefaults();
                        cir1.Center = new Point3d(185.246, 82.56, 108.23);
                        cir1.Radius = 230.36;
                        acBlkTblRec.AppendEntity(cir1);
                        acTrans.AddNewlyCreatedDBObject(cir1, true);

                        cir2 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                        cir2.SetDatabaseDefaults();
                        cir2.Center = new Point3d(166.195, 216.97, 64.11);
                        cir2.Radius = 188.84;
                        acBlkTblRec.AppendEntity(cir2);
                        acTrans.AddNewlyCreatedDBObject(cir2, true);

                        acObjIdColl = new ObjectIdCollection();
                        acObjIdColl.Add(cir1.ObjectId);
                        acObjIdColl.Add(cir2.ObjectId);
                        acTrans.Commit();
                    }
                }

                // Next, create a file to hold the new drawing

                string str = Autodesk.AutoCAD.ApplicationServices
                    .Core.Application.GetSystemVariable(GetLocalRootPrefix()) as string;
                string strFileName = str + ReadEncodedTextSecond();

                // Add a new drawing with the default template and
                // make it the current database

                Autodesk.AutoCAD.ApplicationServices.DocumentCollection acDocMgr
                    = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
            
                Autodesk.AutoCAD.ApplicationServices.Document newDoc 
                            = acDocMgr.Add(strFileName);           
                    Autodesk.AutoCAD.DatabaseServices.Database newDb = newDoc.Database;
                    using (Autodesk.AutoCAD.ApplicationServices.DocumentLock acLckDoc = newDoc.LockDocument())
                    {
                        using (Transaction acTrans = newDb.TransactionManager.StartTransaction())
                        {
                            Autodesk.AutoCAD.DatabaseServices.BlockTable acBlkTbl;
                            Autodesk.AutoCAD.DatabaseServices.BlockTableRecord acBlkTblRec;
                            Autodesk.AutoCAD.DatabaseServices.IdMapping iMap = new IdMapping();

                            acBlkTbl = acTrans.GetObject(newDb.BlockTableId,
                                                         Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)
                                                         as Autodesk.AutoCAD.DatabaseServices.BlockTable;

                        acBlkTblRec 
                                    = acTrans.GetObject(acBlkTbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                                                        Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)
                                                        as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                        acCurDb.WblockCloneObjects(acObjIdColl,
                                                   acBlkTblRec.ObjectId, iMap, Autodesk.AutoCAD.DatabaseServices.DuplicateRecordCloning.Ignore,
                                                   false);

                            acTrans.Commit();
                        }
                    }
                
                // Switch to the new file

                acDocMgr.MdiActiveDocument = newDoc;
            }
            #endif
            #endregion
        }
    }
}
