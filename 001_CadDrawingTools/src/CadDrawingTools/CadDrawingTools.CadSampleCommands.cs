/*
 * Sample AutoCAD commands that add two circles, aligned dimensions and a feature control frame to
 * the active drawing's model space, delete a named layer state, and copy newly made circles into a
 * second document. Each drawing method opens the block table for read and model space for write
 * inside one transaction, appends its new entities, registers them with the transaction and
 * commits. The circle-copy methods first commit the circles in the active database and then clone
 * the committed ids into a new document opened from a template path. Several methods check a
 * FeatureFlags.FeatureGate flag before doing anything. The numbered RunStepNN methods only forward
 * to other methods, and the Get... helpers turn fixed byte arrays into strings with a chosen
 * encoding.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using System.Drawing.Imaging;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.PlottingServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.AutoCAD.GraphicsSystem;
using System.ServiceModel;

namespace CadDrawingTools
{
    public partial class CadSampleCommands : System.IComparable<CadSampleCommands>
    {
        /// <summary>
        /// Adds two concentric circles at the origin, with radii 5 and 7, to the active drawing,
        /// then opens a new document and clones both circles into its model space, leaving that
        /// document active. Returns at once, with nothing changed, when gate 20172 is set.
        /// </summary>
        public static void CopyCirclesToNewDocument2()
        {
            if (FeatureFlags.FeatureGate.IsSet(20172))
                return;
            ObjectIdCollection collection = new ObjectIdCollection();


            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;

            // The lock is held around the whole transaction and is released when the using block
            // ends, which is after the commit.
            using (DocumentLock acLckDoc = acDoc.LockDocument())
            {
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                               OpenMode.ForRead) as BlockTable;

                    // Model space is opened ForWrite because AppendEntity changes it, while the
                    // block table is only read to look up model space.
                    BlockTableRecord acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                                    OpenMode.ForWrite) as BlockTableRecord;

                    Circle acCirc1 = new Circle();
                    acCirc1.SetDatabaseDefaults();
                    acCirc1.Center = new Point3d(0, 0, 0);
                    acCirc1.Radius = 5;
                    acBlkTblRec.AppendEntity(acCirc1);

                    // Registering each circle with the transaction makes it part of the commit; an
                    // entity that is appended but not registered would not be managed by the
                    // transaction.
                    acTrans.AddNewlyCreatedDBObject(acCirc1, true);

                    Circle acCirc2 = new Circle();
                    acCirc2.SetDatabaseDefaults();
                    acCirc2.Center = new Point3d(0, 0, 0);
                    acCirc2.Radius = 7;
                    acBlkTblRec.AppendEntity(acCirc2);

                    acTrans.AddNewlyCreatedDBObject(acCirc2, true);

                    // The ids are read after AppendEntity, once the circles belong to the
                    // database, and the collection outlives the transaction so the clone step
                    // below can use them.
                    collection = new ObjectIdCollection();
                    collection.Add(acCirc1.ObjectId);
                    collection.Add(acCirc2.ObjectId);

                    // The commit must happen before cloning, because WblockCloneObjects reads the
                    // circles from the source database and uncommitted objects would be rolled
                    // back when the transaction is disposed.
                    acTrans.Commit();
                }
            }

            // The system variable's name comes from GetPrefixLabel, and its value is taken as a
            // string, or null if it is not one. GetTemplateFilePath's result is appended directly
            // with no separator, so any path separator must already be part of one of the two
            // parts.
            string sourceFileName = Application.GetSystemVariable(GetPrefixLabel()) as string;
            string destFileName = sourceFileName + GetTemplateFilePath();

            DocumentCollection dm = Application.DocumentManager;
            // dm.Add creates a new document based on the template at destFileName.
            Document destDoc = dm.Add(destFileName);
            Database destDb = destDoc.Database;
            // The new document has its own database, so it needs its own lock and its own
            // transaction, separate from the source document's.
            using (DocumentLock docLock = destDoc.LockDocument())
            {
                using (Transaction tr = destDb.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(destDb.BlockTableId, OpenMode.ForRead)
                                        as BlockTable;
                    // Model space of the destination is only read here, because only its ObjectId
                    // is needed, as the owner of the clones.
                    BlockTableRecord btr =
                        tr.GetObject(bt[BlockTableRecord.ModelSpace],
                                        OpenMode.ForRead)
                                        as BlockTableRecord;

                    IdMapping acIdMap = new IdMapping();
                    // Copies the two circles across databases into destination model space.
                    // DuplicateRecordCloning.Ignore keeps any same-named records that already
                    // exist in the destination rather than replacing them, and false asks for id
                    // translation to be done at once rather than deferred.
                    acCurDb.WblockCloneObjects(collection, btr.ObjectId, acIdMap,
                                                DuplicateRecordCloning.Ignore, false);

                    tr.Commit();
                }
            }
            // The new document is made active only after its transaction has committed and its
            // lock has been released.
            dm.MdiActiveDocument = destDoc;
        }

        public static void RunStep01()
        {
            CopyCirclesToNewDocument2();
        }

        /// <summary>
        /// Forwards to RunStep04, which in turn calls AddAlignedDimension4.
        /// </summary>
        public static void RunStep02()
        {
            RunStep04();
        }

        /// <summary>
        /// The text depends on the code page that FeatureGate.GetCodePage returns for 0x54, so the
        /// same bytes can give different strings. Encoding.GetEncoding throws if that code page is
        /// not available.
        /// </summary>
        public static string GetFormatPattern()
        {
            byte[] buffer = {
                0x7b, 0, 0x5c, 0, 0x46, 0, 0x67, 0, 100, 0, 0x74, 0, 0x3b, 0, 0x6a, 0,
                0x7d, 0, 0x25, 0, 0x25, 0, 0x76, 0, 0x7b, 0, 0x5c, 0, 0x46, 0, 0x67, 0,
                100, 0, 0x74, 0, 0x3b, 0, 110, 0, 0x7d, 0, 0x30, 0, 0x2e, 0, 0x30, 0, 
                0x30, 0, 0x31, 0, 0x25, 0, 0x25, 0, 0x76, 0, 0x25, 0, 0x25, 0, 0x76, 0, 
                0x25, 0, 0x25, 0, 0x76, 0, 0x25, 0, 0x25, 0, 0x76, 0, 
            };
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0x54)).GetString(buffer);
        }

        /// <summary>
        /// UTF-32 here is little-endian and reads four bytes per character, so the buffer is
        /// consumed in four-byte groups.
        /// </summary>
        public static string GetUtf32Text()
        {
            byte[] buffer = {
                0x45, 0, 0, 0, 0x72, 0, 0, 0, 0x72, 0, 0, 0, 0x6f, 0, 0, 0, 0x72, 0, 0, 0, 0x3a, 0, 0, 0, 
                10, 0, 0, 0,
            };
            return UTF32Encoding.UTF32.GetString(buffer);
        }

        /// <summary>
        /// Unlike the other gated methods, this one does its work only when gate 20184 is set and
        /// does nothing otherwise. It works on the active database directly and takes no document
        /// lock.
        /// </summary>
        public static void AddAlignedDimension4()
        {
            if (FeatureFlags.FeatureGate.IsSet(20184))
            {
                Database acCurDb; acCurDb = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {

                    BlockTable acBlkTbl; acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,

                                                               OpenMode.ForRead) as BlockTable;



                    BlockTableRecord acBlkTblRec; acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],

                                                                    OpenMode.ForWrite) as BlockTableRecord;



                    AlignedDimension acAlnDim = new AlignedDimension();

                    acAlnDim.SetDatabaseDefaults();

                    // The dimension measures between the two extension-line points, and
                    // DimLinePoint sets where the dimension line is drawn.
                    acAlnDim.XLine1Point = new Point3d(71.181, 94.71, 70.16);

                    acAlnDim.XLine2Point = new Point3d(254.207, 71.16, 166.10);

                    acAlnDim.DimLinePoint = new Point3d(4.151, 13.32, 15.71);

                    // Uses the database's current dimension style, so the look follows whatever
                    // style is current when the method runs.
                    acAlnDim.DimensionStyle = acCurDb.Dimstyle;

                    // Setting DimensionText replaces the displayed measurement with the string
                    // that FeatureGate.GetString returns for 71302.
                    acAlnDim.DimensionText = FeatureFlags.FeatureGate.GetString(71302);



                    acBlkTblRec.AppendEntity(acAlnDim);

                    acTrans.AddNewlyCreatedDBObject(acAlnDim, true);



                    acTrans.Commit();

                }
            }
        }

        public static void RunStep03()
        {
            RunEighthAction();
        }

        /// <summary>
        /// The bytes are decoded as UTF-7, so the result depends on that encoding's rules and not
        /// only on the raw byte values.
        /// </summary>
        public static string GetUtf7Message()
        {
            byte[] buffer = {
                0x54, 0x68, 0x65, 0x20, 0x76, 0x61, 0x6c, 0x75, 0x65, 0x20, 0x69, 0x73, 0x20, 0x2b, 0x41, 0x44,
                0x77, 0x41, 0x50, 0x67, 0x2d, 
            };
            return UTF7Encoding.UTF7.GetString(buffer);
        }

        public static void RunStep04()
        {
            AddAlignedDimension4();
        }

        public static void RunStep05()
        {
            RunStepEighteen();
        }

        public static void RunStep06()
        {
            RunStepEight3();
        }

        /// <summary>
        /// Decoded with the same code page lookup as GetFormatPattern, so it changes in the same
        /// way if GetCodePage(0x54) returns a different code page.
        /// </summary>
        public static string GetStatusMessage()
        {
            byte[] buffer = {
                0x4e, 0, 0x75, 0, 0x6d, 0, 0x62, 0, 0x65, 0, 0x72, 0, 0x20, 0, 0x6f, 0, 0x66, 0, 0x20, 0, 0x6f, 0, 0x62, 0,
                0x6a, 0, 0x65, 0, 0x63, 0, 0x74, 0, 0x73, 0, 0x20, 0, 0x73, 0, 0x65, 0, 0x6c, 0, 0x65, 0, 0x63, 0, 0x74,
                0, 0x65, 0, 0x64, 0, 0x3a, 0, 0x20, 0, 0x31, 0, 0x34, 0, 0x30, 0, 
            };
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0x54)).GetString(buffer);
        }

        /// <summary>
        /// Adds one geometric tolerance frame to model space, unless gate 20196 is set. Like
        /// AddAlignedDimension4, it takes no document lock.
        /// </summary>
        public static void AddFeatureControlFrame3()
        {
            if (FeatureFlags.FeatureGate.IsSet(20196))
                return;
            Database acCurDb; acCurDb = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;



            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {

                BlockTable acBlkTbl; acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,

                                                               OpenMode.ForRead) as BlockTable;



                BlockTableRecord acBlkTblRec; acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],

                                                                OpenMode.ForWrite) as BlockTableRecord;



                FeatureControlFrame acFcf = new FeatureControlFrame();

                acFcf.SetDatabaseDefaults();

                // A feature control frame's content comes entirely from its Text string, which
                // here is the result of GetFormatTemplateC.
                acFcf.Text = GetFormatTemplateC();

                // Location is the insertion point of the frame.
                acFcf.Location = new Point3d(136.70, 155.61, 17.122);



                acBlkTblRec.AppendEntity(acFcf);

                acTrans.AddNewlyCreatedDBObject(acFcf, true);



                acTrans.Commit();

            }
        }

        public static string GetUtf7Label2()
        {
            byte[] buffer = {
                0x41, 0x42, 0x43,
            };
            return UTF7Encoding.UTF7.GetString(buffer);
        }

        public static void RunStep07()
        {
            TriggerTwentyFirstPass();
        }

        /// <summary>
        /// Same steps as AddAlignedDimension4 with other points, but it returns early when gate
        /// 20200 is set, and its text comes from GetUtf32Wrapped.
        /// </summary>
        public static void AddSecondAlignedDimension()
        {
            if (FeatureFlags.FeatureGate.IsSet(20200))
                return;
            Database acCurDb; acCurDb = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;



            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {

                BlockTable acBlkTbl; acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,

                                                               OpenMode.ForRead) as BlockTable;



                BlockTableRecord acBlkTblRec; acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],

                                                                OpenMode.ForWrite) as BlockTableRecord;



                AlignedDimension acAlnDim = new AlignedDimension();

                acAlnDim.SetDatabaseDefaults();

                acAlnDim.XLine1Point = new Point3d(103.225, 176.248, 41.194);

                acAlnDim.XLine2Point = new Point3d(194.185, 206.100, 191.224);

                acAlnDim.DimLinePoint = new Point3d(153.65, 223.70, 198.40);

                acAlnDim.DimensionStyle = acCurDb.Dimstyle;

                // The fixed text overrides the measured distance in the dimension's display.
                acAlnDim.DimensionText = GetUtf32Wrapped();



                acBlkTblRec.AppendEntity(acAlnDim);

                acTrans.AddNewlyCreatedDBObject(acAlnDim, true);



                acTrans.Commit();

            }
        }

        public static void RunStep08()
        {
            RunStepTen3();
        }

        public static void RunStep09()
        {
            RunCreateStep();
        }

        public static void RunStep10()
        {
            AddFeatureControlFrame3();
        }

        public static void RunStep11()
        {
            AddSecondAlignedDimension();
        }

        /// <summary>
        /// Same bytes as GetUtf7Label2, but decoded with the code page that GetCodePage(0) returns
        /// instead of UTF-7.
        /// </summary>
        public static string GetEncodedLabel()
        {
            byte[] buffer = {
                0x41, 0x42, 0x43,
            };
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(buffer);
        }

        public static void RunStep12()
        {
            RunStateStep();
        }

        /// <summary>
        /// Same two-stage flow as CopyCirclesToNewDocument2: it is gated by 20204, creates two
        /// circles with different centers and radii (196.118 and 147.280), and builds its path from
        /// GetTextStyleKey and GetTemplateFilePathSecond. The new document is left open and active,
        /// and nothing here writes it to disk.
        /// </summary>
        public static void CopyCirclesAndSaveNewDocument()
        {
            if (FeatureFlags.FeatureGate.IsSet(20204))
                return;
            ObjectIdCollection collection = new ObjectIdCollection();


            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;

            using (DocumentLock acLckDoc = acDoc.LockDocument())
            {
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                               OpenMode.ForRead) as BlockTable;

                    BlockTableRecord acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                                    OpenMode.ForWrite) as BlockTableRecord;

                    Circle acCirc1 = new Circle();
                    acCirc1.SetDatabaseDefaults();
                    acCirc1.Center = new Point3d(93.86, 19.30, 44.18);
                    acCirc1.Radius = 196.118;
                    acBlkTblRec.AppendEntity(acCirc1);

                    acTrans.AddNewlyCreatedDBObject(acCirc1, true);

                    Circle acCirc2 = new Circle();
                    acCirc2.SetDatabaseDefaults();
                    acCirc2.Center = new Point3d(95.76, 228.51, 137.254);
                    acCirc2.Radius = 147.280;
                    acBlkTblRec.AppendEntity(acCirc2);

                    acTrans.AddNewlyCreatedDBObject(acCirc2, true);

                    // Only the two ids created in this transaction go into the clone set, so
                    // existing model space content is not copied.
                    collection = new ObjectIdCollection();
                    collection.Add(acCirc1.ObjectId);
                    collection.Add(acCirc2.ObjectId);

                    acTrans.Commit();
                }
            }

            // The variable name comes from GetTextStyleKey, and the suffix from
            // GetTemplateFilePathSecond is joined to it with plain string concatenation.
            string sourceFileName = Application.GetSystemVariable(GetTextStyleKey()) as string;
            string destFileName = sourceFileName + GetTemplateFilePathSecond();

            DocumentCollection dm = Application.DocumentManager;
            Document destDoc = dm.Add(destFileName);
            Database destDb = destDoc.Database;
            using (DocumentLock docLock = destDoc.LockDocument())
            {
                using (Transaction tr = destDb.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(destDb.BlockTableId, OpenMode.ForRead)
                                        as BlockTable;
                    BlockTableRecord btr =
                        tr.GetObject(bt[BlockTableRecord.ModelSpace],
                                        OpenMode.ForRead)
                                        as BlockTableRecord;

                    IdMapping acIdMap = new IdMapping();
                    acCurDb.WblockCloneObjects(collection, btr.ObjectId, acIdMap,
                                                DuplicateRecordCloning.Ignore, false);

                    tr.Commit();
                }
            }
            dm.MdiActiveDocument = destDoc;
        }

        /// <summary>
        /// Removes the layer state named by DecodeStringFour from the active drawing. It uses no
        /// transaction, no lock and no feature gate.
        /// </summary>
        public static void DeleteLayerStateIfExists()
        {
            Autodesk.AutoCAD.DatabaseServices.LayerStateManager layMgr = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

            string layStateName = DecodeStringFour();

            // Checking for the name first turns a missing layer state into a no-op.
            if (layMgr.HasLayerState(layStateName))
            {
                layMgr.DeleteLayerState(layStateName);
            }
        }

        /// <summary>
        /// Decoded as UTF-8.
        /// </summary>
        public static string GetObjectSelectionText()
        {
            byte[] buffer = {
                0x4e, 0x75, 0x6d, 0x62, 0x65, 0x72, 0x20, 0x6f, 0x66, 0x20, 0x6f, 0x62, 0x6a, 0x65, 0x63, 0x74,
                0x73, 0x20, 0x73, 0x65, 0x6c, 0x65, 0x63, 0x74, 0x65, 0x64, 0x3a, 0x20, 0x31, 0x34, 0x39, 
            };
            return Encoding.UTF8.GetString(buffer);
        }

        public static void RunStep13()
        {
            CopyCirclesAndSaveNewDocument();
        }

        public static void RunStep14()
        {
            RunSeventhAction();
        }

        public static void RunStep15()
        {
            RunRelayTwoStep();
        }

        /// <summary>
        /// Decoded as UTF-7, like GetUtf7Label2.
        /// </summary>
        public static string GetCircleTypeName2()
        {
            byte[] buffer = {
                0x43, 0x49, 0x52, 0x43, 0x4c, 0x45
            };
            return UTF7Encoding.UTF7.GetString(buffer);
        }

        /// <summary>
        /// Forwards to DeleteLayerStateIfExists, so it has that method's ungated behavior.
        /// </summary>
        public static void RunStep16()
        {
            DeleteLayerStateIfExists();
        }

        public static void RunStep17()
        {
            RunRotatedDimensionCommand();
        }
    }
}
