/*
 * Builds sample drawing content in the active AutoCAD document and supplies the strings those
 * samples use. Most strings come from byte arrays decoded at call time, either with a fixed
 * encoding or one picked by FeatureGate.ResolveEncoding. The drawing methods each run in their own
 * transaction, commit it, and add new entities to model space. CopyCirclesToNewDrawing is the only
 * one that works across two documents. It commits in the source drawing first, then clones into a
 * new drawing created from a template path. The RunStep and FetchLabel methods only forward to
 * other members.
 */
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace CadSamples 
{
    public static partial class DrawingSamples
    {
        /// <summary>
        /// Encoding.UTF32 reads little-endian four-byte units, so the array length must stay a
        /// multiple of four or the trailing bytes decode to a replacement character.
        /// </summary>
        public static string ReadUtf32Caption()
        {
            byte[] bytes = {0x54, 0x00, 0x00, 0x00, 0x68, 0x00, 0x00, 0x00, 0x65, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x73, 0x00, 0x00, 0x00, 0x61, 0x00, 0x00, 0x00, 0x76, 0x00, 0x00, 0x00, 0x65, 0x00, 0x00, 0x00, 0x64, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x6c, 0x00, 0x00, 0x00, 0x61, 0x00, 0x00, 0x00, 0x79, 0x00, 0x00, 0x00, 0x65, 0x00, 0x00, 0x00, 0x72, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x73, 0x00, 0x00, 0x00, 0x65, 0x00, 0x00, 0x00, 0x74, 0x00, 0x00, 0x00, 0x74, 0x00, 0x00, 0x00, 0x69, 0x00, 0x00, 0x00, 0x6e, 0x00, 0x00, 0x00, 0x67, 0x00, 0x00, 0x00, 0x73, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x69, 0x00, 0x00, 0x00, 0x6e, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x74, 0x00, 0x00, 0x00, 0x68, 0x00, 0x00, 0x00, 0x69, 0x00, 0x00, 0x00, 0x73, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x64, 0x00, 0x00, 0x00, 0x72, 0x00, 0x00, 0x00, 0x61, 0x00, 0x00, 0x00, 0x77, 0x00, 0x00, 0x00, 0x69, 0x00, 0x00, 0x00, 0x6e, 0x00, 0x00, 0x00, 0x67, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x61, 0x00, 0x00, 0x00, 0x72, 0x00, 0x00, 0x00, 0x65, 0x00, 0x00, 0x00, 0x3a, 0x00, 0x00, 0x00};
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static string ReadEncodedText()
        {
            byte[] bytes = {0x7a, 0x00, 0x68, 0x00, 0x2d, 0x00, 0x43, 0x00, 0x4e, 0x00};
            // The encoding depends on what ResolveEncoding returns for this code. GetEncoding
            // throws if that value names no available encoding, so a change there changes or
            // breaks the decoded text.
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.ResolveEncoding(84)).GetString(bytes);
        }

        public static string ReadEncodedLabel()
        {
            byte[] bytes = {0x4c, 0x00, 0x4f, 0x00, 0x43, 0x00, 0x41, 0x00, 0x4c, 0x00, 0x52, 0x00, 0x4f, 0x00, 0x4f, 0x00, 0x54, 0x00, 0x50, 0x00, 0x52, 0x00, 0x45, 0x00, 0x46, 0x00, 0x49, 0x00, 0x58, 0x00};
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.ResolveEncoding(84)).GetString(bytes);
        }

        /// <summary>
        /// Each RunStep method only delegates, so their order of use is decided by the caller, not
        /// by anything here.
        /// </summary>
        public static void RunStepOne()
        {
            AddTextAndPoints();
        }

        public static void RunStepTwo()
        {
            AddLine();
        }

        public static void RunStepThree()
        {
            ShowLayerStateNames();
        }

        public static void RunStepFour()
        {
            CountSelectedObjects();
        }

        public static string ReadUtf8Text()
        {
            byte[] bytes = {0x7a, 0x68, 0x2d, 0x53, 0x47};
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public static void RunStepFive()
        {
            AddFeatureFrame();
        }

        public static string ReadEncodedName()
        {
            byte[] bytes = {0x41, 0x4e, 0x53, 0x49, 0x33, 0x31};
            // Unlike the two-byte-per-character arrays passed with code 84, this array uses code
            // 0. The two codes are not interchangeable for the same bytes.
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.ResolveEncoding(0)).GetString(bytes);
        }

        public static string ReadUtf8Name()
        {
            byte[] bytes = {0x43, 0x65, 0x6e, 0x74, 0x65, 0x72};
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// The first transaction must commit before cloning, so the circles already exist in the
        /// source database when WblockCloneObjects reads them by ObjectId.
        /// </summary>
        public static void CopyCirclesToNewDrawing()
        {
            ObjectIdCollection circleIds = new ObjectIdCollection();
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            // The document lock is taken before writing, so the database can be changed when this
            // runs outside a command's own document context.
            using (DocumentLock acLckDoc = doc.LockDocument())
            {
                using (Transaction acTr = db.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl = acTr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord acBlkTblRec = acTr.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle acCir1 = new Circle();
                    acCir1.SetDatabaseDefaults();
                    acCir1.Center = new Point3d(49.138, 192.17, 138.32);
                    acCir1.Radius = 249.238;
                    acBlkTblRec.AppendEntity(acCir1);
                    acTr.AddNewlyCreatedDBObject(acCir1, true);
                    Circle acCir2 = new Circle();
                    acCir2.SetDatabaseDefaults();
                    acCir2.Center = new Point3d(204.17, 78.3, 85.147);
                    acCir2.Radius = 221.36;
                    acBlkTblRec.AppendEntity(acCir2);
                    acTr.AddNewlyCreatedDBObject(acCir2, true);
                    // The collection holds only the two circle ids, so those two entities are the
                    // only ones passed to the clone.
                    circleIds = new ObjectIdCollection();
                    circleIds.Add(acCir1.ObjectId);
                    circleIds.Add(acCir2.ObjectId);
                    acTr.Commit();
                }
            }
            // The system variable is named by ReadEncodedLabel. If it does not return a string,
            // "as" yields null, and the concatenation below then uses only ReadEncodedPath.
            string gdLangFolder = Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable(ReadEncodedLabel()) as string;
            string acLayouDesOrg = gdLangFolder + ReadEncodedPath();
            DocumentCollection acDocMgr = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
            // DocumentCollection.Add opens a new drawing from the template path. A path that does
            // not resolve to a file makes this call fail before anything is cloned.
            Document LayoutSheetsDesOrg = acDocMgr.Add(acLayouDesOrg);
            Database acCurDb = LayoutSheetsDesOrg.Database;
            using (DocumentLock acLckDoc = LayoutSheetsDesOrg.LockDocument())
            {
                using (Transaction acTr = acCurDb.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl = acTr.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord acBlkTblRec = acTr.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
                    IdMapping acIdMap = new IdMapping();
                    // The call runs on the source database and targets the new drawing's model
                    // space. IdMapping records each source id against its clone id. With
                    // DuplicateRecordCloning.Ignore, symbol records that already exist in the
                    // target are kept as they are.
                    db.WblockCloneObjects(circleIds, acBlkTblRec.ObjectId, acIdMap, DuplicateRecordCloning.Ignore, false);
                    acTr.Commit();
                }
            }
            // The new drawing only becomes active after its transaction and lock are released.
            acDocMgr.MdiActiveDocument = LayoutSheetsDesOrg;
        }

        public static void RunStepSix()
        {
            SelectCrossingAndReport();
        }

        public static void RunStepSeven()
        {
            AddOriginFeatureFrame();
        }

        /// <summary>
        /// An arc closed by a chord forms the outer hatch boundary, and a separate circle adds a
        /// second loop.
        /// </summary>
        public static void DrawArcLineHatch()
        {
            Database dwgDb = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = dwgDb.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(dwgDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // Arc angles are in radians, measured counterclockwise from the X axis. The line
                // below joins the arc's own start and end points, so the boundary closes whatever
                // the angles are.
                Arc acArc = new Arc(new Point3d(84.18, 141.185, 106.1), 34.14, 131.245, 161.141592);
                acArc.SetDatabaseDefaults();
                btr.AppendEntity(acArc);
                tr.AddNewlyCreatedDBObject(acArc, true);
                Line acLine = new Line(acArc.StartPoint, acArc.EndPoint);
                acLine.SetDatabaseDefaults();
                btr.AppendEntity(acLine);
                tr.AddNewlyCreatedDBObject(acLine, true);
                ObjectIdCollection acObjIdColl = new ObjectIdCollection();
                acObjIdColl.Add(acArc.ObjectId);
                acObjIdColl.Add(acLine.ObjectId);
                Hatch acHatch = new Hatch();
                // The hatch is added to model space and to the transaction before Associative and
                // AppendLoop are set, so it already has an ObjectId when it is tied to the
                // boundary entities.
                btr.AppendEntity(acHatch);
                tr.AddNewlyCreatedDBObject(acHatch, true);
                acHatch.SetDatabaseDefaults();
                acHatch.SetHatchPattern(HatchPatternType.PreDefined, CadUtilities.DrawingCommands.GetHatchPatternName());
                acHatch.Associative = true;
                acHatch.AppendLoop(HatchLoopTypes.Outermost, acObjIdColl);
                Circle acCir = new Circle();
                acCir.SetDatabaseDefaults();
                acCir.Center = new Point3d(234.21, 160.178, 169.157);
                acCir.Radius = 108.15;
                btr.AppendEntity(acCir);
                tr.AddNewlyCreatedDBObject(acCir, true);
                // The same id collection is reused. Clearing it keeps the arc and line from being
                // appended again as part of the second loop.
                acObjIdColl.Clear();
                acObjIdColl.Add(acCir.ObjectId);
                acHatch.AppendLoop(HatchLoopTypes.Default, acObjIdColl);
                // EvaluateHatch computes the fill from both loops. Without it, the hatch has
                // boundaries but no displayed pattern.
                acHatch.EvaluateHatch(true);
                tr.Commit();
            }
        }

        public static void AddTextAndPoints2()
        {
            Database dwgDb = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = dwgDb.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(dwgDb.BlockTableId, OpenMode.ForWrite) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // The three labels and three alignment modes are indexed together by iCircuitId.
                // Adding a label without a matching mode would run past alignModes.
                string[] labels = {FeatureFlags.FeatureGate.GetString(71201), FeatureFlags.FeatureGate.GetString(71202), FeatureFlags.FeatureGate.GetString(71203)};
                // Cast to TextHorizontalMode, 0, 1 and 2 are TextLeft, TextCenter and TextRight.
                int[] alignModes = {0, 1, 2};
                Point3d ptCircuit1 = new Point3d(226.226, 222.167, 56.91);
                Point3d ptAlign = new Point3d(29.224, 251.189, 8.25);
                int iCircuitId = 0;
                foreach (string strCircuit in labels)
                {
                    DBText shCircuitTxt = new DBText();
                    shCircuitTxt.SetDatabaseDefaults();
                    shCircuitTxt.Position = ptCircuit1;
                    shCircuitTxt.Height = 131.213;
                    shCircuitTxt.TextString = strCircuit;
                    shCircuitTxt.HorizontalMode = (TextHorizontalMode)alignModes[iCircuitId];
                    // Left-aligned text is placed by Position. The other modes are placed by
                    // AlignmentPoint, so only those modes set it.
                    if (shCircuitTxt.HorizontalMode != TextHorizontalMode.TextLeft)
                        shCircuitTxt.AlignmentPoint = ptAlign;
                    btr.AppendEntity(shCircuitTxt);
                    tr.AddNewlyCreatedDBObject(shCircuitTxt, true);
                    // Each point marks the alignment point used for that label, so the alignment
                    // can be seen next to the text.
                    DBPoint shPoint1 = new DBPoint(ptAlign);
                    shPoint1.SetDatabaseDefaults();
                    shPoint1.ColorIndex = 135;
                    btr.AppendEntity(shPoint1);
                    tr.AddNewlyCreatedDBObject(shPoint1, true);
                    // Only Y advances, while Z is replaced. Label one sits at (226.226, 222.167,
                    // 56.91) with its point at (29.224, 251.189, 8.25). Label two and its point
                    // both sit at (226.226, 231.342, 144.39), and label three at (226.226,
                    // 240.517, 144.39).
                    ptCircuit1 = new Point3d(ptCircuit1.X, ptCircuit1.Y + 9.175, 144.39);
                    ptAlign = ptCircuit1;
                    iCircuitId += 1;
                }
                // The system variable named by GetSystemVariableName is set to 153 before the
                // commit. This change is not part of the transaction, so it is not undone if the
                // commit fails.
                Application.SetSystemVariable(GetSystemVariableName(), 153);
                tr.Commit();
            }
        }

        public static string GetSystemVariableName()
        {
            byte[] bytes = {80, 68, 77, 79, 68, 69};
            // The name is decoded with UTF-7, unlike the neighbouring strings that use UTF-8 or
            // ResolveEncoding.
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static void RunStepEight()
        {
            RunLayerStateNames();
        }

        /// <summary>
        /// The FetchLabel methods only forward. Their text comes from GetForwardedText or
        /// FeatureGate.GetString with fixed ids.
        /// </summary>
        public static string FetchLabelNine()
        {
            return GetForwardedText();
        }

        public static void RunStepNine()
        {
            AddOrdinateDimension();
        }

        public static string ReadEncodedPath()
        {
            byte[] bytes = {0x54, 0x65, 0x6d, 0x70, 0x6c, 0x61, 0x74, 0x65, 0x5c, 0x61, 0x63, 0x61, 0x64, 0x2e, 0x64, 0x77, 0x74};
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.ResolveEncoding(0)).GetString(bytes);
        }

        public static string ReadUtf7Text()
        {
            byte[] bytes = {0x4c, 0x4f, 0x43, 0x41, 0x4c, 0x52, 0x4f, 0x4f, 0x54, 0x50, 0x52, 0x45, 0x46, 0x49, 0x58};
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static string FetchLabelTen()
        {
            return FeatureFlags.FeatureGate.GetString(71205);
        }

        /// <summary>
        /// Ensures a layer named by GetAbcEncodedText exists and, when a named linetype is present
        /// in the drawing, assigns it to that layer.
        /// </summary>
        public static void EnsureLayerWithLinetype()
        {
            Database dwgDb = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = dwgDb.TransactionManager.StartTransaction())
            {
                LayerTable layerTable = tr.GetObject(dwgDb.LayerTableId, OpenMode.ForRead) as LayerTable;
                string layerName = GetAbcEncodedText();
                LayerTableRecord ltr;
                // The layer table stays read-only unless the layer must be created. UpgradeOpen is
                // called just before Add, which needs write access.
                if (!layerTable.Has(layerName))
                {
                    LayerTableRecord newLayer = new LayerTableRecord();
                    newLayer.Name = layerName;
                    ltr = newLayer;
                    layerTable.UpgradeOpen();
                    layerTable.Add(ltr);
                    tr.AddNewlyCreatedDBObject(ltr, true);
                }
                else
                    ltr = tr.GetObject(layerTable[layerName], OpenMode.ForRead) as LayerTableRecord;
                LinetypeTable linetypeTable = tr.GetObject(dwgDb.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                // If the linetype is absent, the layer is still created or kept, with its current
                // linetype, and the transaction commits normally.
                if (linetypeTable.Has(GetUtf8CenterText()))
                {
                    // A layer created above is already write-enabled, so only a layer opened for
                    // read is upgraded here.
                    if (!ltr.IsWriteEnabled) ltr.UpgradeOpen();
                    ltr.LinetypeObjectId = linetypeTable[GetEncodedCenterText()];
                }
                tr.Commit();
            }
        }

        public static string ReadEncodedCode()
        {
            byte[] bytes = {0x41, 0x00, 0x4e, 0x00, 0x53, 0x00, 0x49, 0x00, 0x33, 0x00, 0x31, 0x00};
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.ResolveEncoding(84)).GetString(bytes);
        }

        public static void RunStepTen()
        {
            AddExplodedPolyline();
        }

        public static string ReadUtf32Marker()
        {
            byte[] bytes = {0x7a, 0x00, 0x00, 0x00, 0x68, 0x00, 0x00, 0x00, 0x2d, 0x00, 0x00, 0x00, 0x4d, 0x00, 0x00, 0x00, 0x4f, 0x00, 0x00, 0x00};
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static string ReadEncodedSimple()
        {
            byte[] bytes = {0x41, 0x42, 0x43};
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.ResolveEncoding(0)).GetString(bytes);
        }

        public static string ReadUtf32Pattern()
        {
            byte[] bytes = {0x41, 0x00, 0x00, 0x00, 0x6c, 0x00, 0x00, 0x00, 0x6c, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x66, 0x00, 0x00, 0x00, 0x69, 0x00, 0x00, 0x00, 0x6c, 0x00, 0x00, 0x00, 0x65, 0x00, 0x00, 0x00, 0x73, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x28, 0x00, 0x00, 0x00, 0x2a, 0x00, 0x00, 0x00, 0x2e, 0x00, 0x00, 0x00, 0x2a, 0x00, 0x00, 0x00, 0x29, 0x00, 0x00, 0x00, 0x7c, 0x00, 0x00, 0x00, 0x2a, 0x00, 0x00, 0x00, 0x2e, 0x00, 0x00, 0x00, 0x2a, 0x00, 0x00, 0x00};
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static string FetchLabelEleven()
        {
            return FeatureFlags.FeatureGate.GetString(71206);
        }

        public static void RunStepEleven()
        {
            // Delegates to CopyCirclesToNewDrawing, so each call adds two more circles to the
            // active drawing and opens another new document.
            CopyCirclesToNewDrawing();
        }

    }
}
