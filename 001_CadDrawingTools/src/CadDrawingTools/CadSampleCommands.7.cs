/*
 * Static AutoCAD commands that act on the database of the active document. Most of them edit
 * layers, add entities to model space, restore named layer states or prompt the user. Others build
 * strings from byte arrays, and many simply forward to another command. The drawing-editing
 * methods follow one pattern. They check FeatureFlags.FeatureGate.TyKVU0Dokl2 with their own
 * number, fetch MdiActiveDocument.Database and start a transaction. They open tables ForRead and
 * upgrade only when they write, register each new object with AddNewlyCreatedDBObject, and commit.
 * The methods share no fields, so each call stands alone and they can run in any order.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace CadDrawingTools
{
    public partial class CadSampleCommands : System.IComparable<CadSampleCommands>
    {
        /// <summary>
        /// Makes sure the layer named by GetLayerName exists and is frozen. When
        /// FeatureFlags.FeatureGate.TyKVU0Dokl2(20636) returns true, the method returns before
        /// opening any transaction, so the drawing is untouched.
        /// </summary>
        public static void CreateFrozenLayer4()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20636))
            {
                return;
            }
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ta = db.TransactionManager.StartTransaction())
            {
                // The table is opened ForRead first; it is upgraded only on the branch that adds a
                // record.
                LayerTable lt = ta.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                string strLayerName = GetLayerName();
                LayerTableRecord ltr;
                // If the name is new, a record is created. Otherwise the existing record is opened
                // ForWrite, so both branches leave ltr writable for the freeze below.
                if (!lt.Has(strLayerName))
                {
                    ltr = new LayerTableRecord()
                    {
                        Name = strLayerName
                    };
                    // LayerTable.Add requires the table to be open for write, and it was opened
                    // ForRead above.
                    lt.UpgradeOpen();
                    lt.Add(ltr);
                    // Registers the new record with the transaction, so the Commit below writes it
                    // and the transaction owns it.
                    ta.AddNewlyCreatedDBObject(ltr, true);
                }
                else
                {
                    ltr = ta.GetObject(lt[strLayerName], OpenMode.ForWrite) as LayerTableRecord;
                }
                // Runs for both branches, so an existing layer is frozen too, not only a newly
                // created one.
                ltr.IsFrozen = true;
                ta.Commit();
            }
        }

        /// <summary>
        /// Adds one point entity to model space and then changes the drawing-wide point display
        /// settings. Those settings affect every point in the drawing, not just this one. It
        /// returns early when the gate for 20640 returns true.
        /// </summary>
        public static void AddPointAndSetPointStyle()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20640))
            {
                return;
            }
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ta = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = ta.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = ta.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // The point is created with fixed coordinates rather than from user input.
                DBPoint acPoint = new DBPoint(new Point3d(164.115, 153.840, 220.108));
                // Gives the entity the database's current layer, color and other defaults before
                // it is appended.
                acPoint.SetDatabaseDefaults();
                btr.AppendEntity(acPoint);
                ta.AddNewlyCreatedDBObject(acPoint, true);
                // Pdmode and Pdsize are database-wide variables, so they are set on db and not on
                // the point. A positive Pdsize is an absolute size in drawing units.
                db.Pdmode = 34;
                db.Pdsize = 239.620;
                ta.Commit();
            }
        }

        /// <summary>
        /// Freezes every layer whose name starts with the text from BuildLabelText, ignoring case.
        /// The current layer is left unfrozen.
        /// </summary>
        public static void FreezeLayersByPrefix2()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20644))
            {
                return;
            }
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ta = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = ta.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                // Each record is opened ForRead and upgraded only when it matches, so layers that
                // do not match are never opened for write.
                foreach (ObjectId id in lt)
                {
                    LayerTableRecord ltr = ta.GetObject(id, OpenMode.ForRead) as LayerTableRecord;
                    // The db.Clayer test skips the current layer, which AutoCAD will not freeze.
                    // BuildLabelText is called again for every layer in the loop.
                    if (ltr.Name.StartsWith(BuildLabelText(), StringComparison.OrdinalIgnoreCase) && ltr.ObjectId != db.Clayer)
                    {
                        // UpgradeOpen switches this record from read to write inside the same
                        // transaction so that IsFrozen can be set.
                        ltr.UpgradeOpen();
                        ltr.IsFrozen = true;
                    }
                }
                ta.Commit();
            }
        }

        /// <summary>
        /// Builds a string from a 12-byte array decoded as UTF-32. Each four bytes form one
        /// character, so the result has three characters.
        /// </summary>
        public static string BuildShortUtf32Text()
        {
            byte[] str = default;
            // If the gate for 20648 returns false, the array is allocated and its first six bytes
            // are set inside the else branch.
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20648)) { }
            else { str = new byte[12];
str[0] = 65;
str[1] = 0;
str[2] = 0;
str[3] = 0;
str[4] = 66;
str[5] = 0; }
            // The last six bytes are assigned after the branch, whichever way the gate went.
            str[6] = 0;
str[7] = 0;
str[8] = 67;
str[9] = 0;
str[10] = 0;
str[11] = 0;
            // Encoding.UTF32 reads little-endian four-byte units, so a value sits in the first
            // byte of each group of four and the other three bytes stay zero.
            return System.Text.Encoding.UTF32.GetString(str);
        }
        /// <summary>
        /// Restores the named layer state given by GetUtf8TypeName, but only its color and linetype
        /// settings. If no state has that name, nothing happens.
        /// </summary>
        public static void RestoreNamedLayerState2()
        {
            LayerStateManager mgr = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string name = GetUtf8TypeName();
            // HasLayerState guards RestoreLayerState, so a missing name is skipped quietly.
            // ObjectId.Null passes no viewport, and the masks limit the restore to Color and
            // LineType.
            if (mgr.HasLayerState(name))
                mgr.RestoreLayerState(name, ObjectId.Null, 148, LayerStateMasks.Color | LayerStateMasks.LineType);
        }

        /// <summary>
        /// Like the other Run and Trigger methods below, this only forwards the call, so any gate
        /// checks belong to the target method.
        /// </summary>
        public static void TriggerPrimaryAction()
        {
            RunAuxiliaryStep();
        }

        public static void RunSecondAction()
        {
            RunStepFourteen2();
        }

        /// <summary>
        /// Adds one rotated linear dimension between two fixed extension-line points to model
        /// space, using the drawing's current dimension style. It returns early when the gate for
        /// 20652 returns true.
        /// </summary>
        public static void AddRotatedDimension7()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20652))
            {
                return;
            }
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ta = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = ta.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = ta.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // SetDatabaseDefaults is called before any property is set, so the explicit values
                // below override the defaults.
                RotatedDimension acRotDim = new RotatedDimension();
                acRotDim.SetDatabaseDefaults();
                // The two extension-line origins fix what is measured. DimLinePoint only places
                // the dimension line.
                acRotDim.XLine1Point = new Point3d(43.410, 162.179, 162.168);
                acRotDim.XLine2Point = new Point3d(139.216, 76.840, 86.450);
                // The AutoCAD API takes Rotation in radians. It sets the direction along which the
                // distance between the two points is measured.
                acRotDim.Rotation = 80.707;
                acRotDim.DimLinePoint = new Point3d(208.128, 191.184, 11.890);
                // db.Dimstyle is the ObjectId of the current dimension style, so the new dimension
                // follows whatever style is active.
                acRotDim.DimensionStyle = db.Dimstyle;
                btr.AppendEntity(acRotDim);
                ta.AddNewlyCreatedDBObject(acRotDim, true);
                ta.Commit();
            }
        }

        public static void RunThirdAction()
        {
            RunDrawingSetup();
        }
        /// <summary>
        /// Decodes 16 bytes as UTF-32, giving four characters. The first eight bytes are set only
        /// when the gate for 20656 returns false.
        /// </summary>
        public static string BuildWordUtf32Text()
        {
            byte[] str = default;
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20656)) { }
            else { str = new byte[16];
str[0] = 68;
str[1] = 0;
str[2] = 0;
str[3] = 0;
str[4] = 111;
str[5] = 0;
str[6] = 0;
str[7] = 0; }
            str[8] = 111;
str[9] = 0;
str[10] = 0;
str[11] = 0;
str[12] = 114;
str[13] = 0;
str[14] = 0;
str[15] = 0;
            // Decoded with Encoding.UTF32, so each of the four little-endian groups gives one
            // character.
            return System.Text.Encoding.UTF32.GetString(str);
        }
        /// <summary>
        /// Decodes 34 bytes using the encoding named by FeatureFlags.FeatureGate.awcVUJRWe60(84).
        /// The first 17 bytes are set only when the gate for 20660 returns false.
        /// </summary>
        public static string BuildEncodedPathText()
        {
            byte[] str = default;
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20660)) { }
            else { str = new byte[34];
str[0] = 84;
str[1] = 0;
str[2] = 101;
str[3] = 0;
str[4] = 109;
str[5] = 0;
str[6] = 112;
str[7] = 0;
str[8] = 108;
str[9] = 0;
str[10] = 97;
str[11] = 0;
str[12] = 116;
str[13] = 0;
str[14] = 101;
str[15] = 0;
str[16] = 92; }
            str[17] = 0;
str[18] = 97;
str[19] = 0;
str[20] = 99;
str[21] = 0;
str[22] = 97;
str[23] = 0;
str[24] = 100;
str[25] = 0;
str[26] = 46;
str[27] = 0;
str[28] = 100;
str[29] = 0;
str[30] = 119;
str[31] = 0;
str[32] = 116;
str[33] = 0;
            // Encoding.GetEncoding resolves the name returned by awcVUJRWe60 at every call, so the
            // output depends on that lookup as well as on the bytes.
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(str);
        }

        /// <summary>
        /// Builds the same encoding lookup as BuildEncodedPathText over an eight-byte array. This
        /// method has no gate, so the array is always allocated and filled.
        /// </summary>
        public static string BuildEncodedWordText()
        {
            byte[] str = new byte[8];
            str[0] = 68;
            str[1] = 0;
            str[2] = 111;
            str[3] = 0;
            str[4] = 111;
            str[5] = 0;
            str[6] = 114;
            str[7] = 0;
            // The encoding name comes from awcVUJRWe60 with the same argument 84 used in
            // BuildEncodedPathText and BuildEncodedLayoutText.
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(str);
        }

        public static void RunFourthAction()
        {
            TriggerSecondPass();
        }
        /// <summary>
        /// Decodes six bytes with Encoding.UTF7, and the method has no gate check.
        /// </summary>
        public static string BuildUtf7Text()
        {
            byte[] str = new byte[6];
            str[0] = 67;
            str[1] = 73;
            str[2] = 82;
            str[3] = 67;
            str[4] = 76;
            str[5] = 69;
            // Under UTF-7, plain letters below 128 decode one byte to one character, so six such
            // bytes give six characters.
            return System.Text.Encoding.UTF7.GetString(str);
        }

        public static void RunFifthAction()
        {
            CreateMirroredPolyline();
        }

        /// <summary>
        /// Follows the same steps as CreateFrozenLayer4, including the lookup through GetLayerName,
        /// but is gated by 20664.
        /// </summary>
        public static void EnsureFrozenNamedLayer()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20664))
            {
                return;
            }
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ta = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = ta.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                string strLayerName = GetLayerName();
                LayerTableRecord ltr;
                if (!lt.Has(strLayerName))
                {
                    ltr = new LayerTableRecord()
                    {
                        Name = strLayerName
                    };
                    lt.UpgradeOpen();
                    lt.Add(ltr);
                    ta.AddNewlyCreatedDBObject(ltr, true);
                }
                else
                {
                    ltr = ta.GetObject(lt[strLayerName], OpenMode.ForWrite) as LayerTableRecord;
                }
                ltr.IsFrozen = true;
                ta.Commit();
            }
        }

        /// <summary>
        /// Adds two circles that share a center to model space.
        /// </summary>
        public static void AddConcentricCircles()
        {
            // Unlike most gated methods here, the body runs only when the gate for 20668 returns
            // true. When it returns false, the method does nothing.
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20668))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction ta = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = ta.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = ta.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle acCircle = new Circle();
                    acCircle.SetDatabaseDefaults();
                    acCircle.Center = new Point3d(170.162, 132.660, 113.243);
                    acCircle.Radius = 67.163;
                    btr.AppendEntity(acCircle);
                    ta.AddNewlyCreatedDBObject(acCircle, true);
                    // Clone copies the center and the other properties of the circle that was
                    // already added, so only Radius changes. The copy is not in the database until
                    // it is appended and registered below.
                    Circle acCircle1 = acCircle.Clone() as Circle;
                    acCircle1.Radius = 18.760;
                    btr.AppendEntity(acCircle1);
                    ta.AddNewlyCreatedDBObject(acCircle1, true);
                    ta.Commit();
                }
            }
        }

        /// <summary>
        /// Uses the same restore steps as RestoreNamedLayerState2 with the name from
        /// GetColorLinetypeKey and restore flags 113.
        /// </summary>
        public static void RestoreSecondLayerState()
        {
            LayerStateManager mgr = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string name = GetColorLinetypeKey();
            if (mgr.HasLayerState(name))
                mgr.RestoreLayerState(name, ObjectId.Null, 113, LayerStateMasks.Color | LayerStateMasks.LineType);
        }

        public static void RunSixthAction()
        {
            RunBlockStep();
        }

        public static void RunSeventhAction()
        {
            TriggerEighteenthPass();
        }

        public static void RunEighthAction()
        {
            RunDimensionReset();
        }

        public static void RunNinthAction()
        {
            FreezeLayersByPrefix();
        }

        public static void RunTenthAction()
        {
            RunRebuild();
        }

        /// <summary>
        /// Uses the same restore steps with the name from GetLayerStateLabel and restore flags 6.
        /// It also restores only color and linetype.
        /// </summary>
        public static void RestoreThirdLayerState2()
        {
            LayerStateManager mgr = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string name = GetLayerStateLabel();
            if (mgr.HasLayerState(name))
                mgr.RestoreLayerState(name, ObjectId.Null, 6, LayerStateMasks.Color | LayerStateMasks.LineType);
        }

        /// <summary>
        /// Decodes three bytes as UTF-8. Each byte is below 128, so each one becomes one character.
        /// </summary>
        public static string BuildUtf8Text()
        {
            byte[] str = new byte[3];
            str[0] = 65;
            str[1] = 66;
            str[2] = 67;
            // Encoding.UTF8 has no gate here, so the result depends only on the three bytes.
            return System.Text.Encoding.UTF8.GetString(str);
        }

        /// <summary>
        /// Calls RunSixthAction, which in turn calls RunBlockStep, so this is two forwarding steps
        /// deep.
        /// </summary>
        public static void RepeatSixthAction()
        {
            RunSixthAction();
        }
        /// <summary>
        /// Decodes four bytes using the encoding named by awcVUJRWe60(0). The same lookup is used
        /// by BuildEncodedFormatText and BuildEncodedTypeText.
        /// </summary>
        public static string BuildEncodedShortText()
        {
            byte[] str = new byte[4];
            str[0] = 68;
            str[1] = 111;
            str[2] = 111;
            str[3] = 114;
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(str);
        }

        public static void RunEleventhAction()
        {
            RunStepThirteen2();
        }

        public static void RunTwelfthAction()
        {
            AddFeatureControlFrame4();
        }

        /// <summary>
        /// Deletes the layer named by GetAbcText, but only when Purge reports that it is
        /// unreferenced. The body runs only when the gate for 20672 returns true.
        /// </summary>
        public static void PurgeAndEraseLayer()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20672))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction ta = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = ta.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string strLayerName = GetAbcText();
                    if (lt.Has(strLayerName))
                    {
                        ObjectIdCollection idColl = new ObjectIdCollection();
                        idColl.Add(lt[strLayerName]);
                        // Database.Purge removes from idColl every id that is still referenced.
                        // What remains can be erased.
                        db.Purge(idColl);
                        // An empty collection means the layer is in use, so nothing is erased and
                        // the transaction is disposed without Commit.
                        if (idColl.Count > 0)
                        {
                            LayerTableRecord ltr = ta.GetObject(idColl[0], OpenMode.ForWrite) as LayerTableRecord;
                            // Commit sits inside the try, so a failed Erase leaves the transaction
                            // uncommitted and the dispose at the end of the using block rolls it
                            // back.
                            try
                            {
                                ltr.Erase(true);
                                ta.Commit();
                            }
                            catch (System.Exception ex)
                            {
                                // The error text is the prefix from GetErrorPrefix followed by the
                                // exception message, shown in a modal alert.
                                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetErrorPrefix() + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same purge-then-erase steps as PurgeAndEraseLayer, using GetAbcText2 for the
        /// name, GetErrorLabel for the alert prefix and gate 20676.
        /// </summary>
        public static void PurgeAndEraseSecondLayer()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20676))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction ta = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = ta.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string strLayerName = GetAbcText2();
                    if (lt.Has(strLayerName))
                    {
                        ObjectIdCollection idColl = new ObjectIdCollection();
                        idColl.Add(lt[strLayerName]);
                        db.Purge(idColl);
                        if (idColl.Count > 0)
                        {
                            LayerTableRecord ltr = ta.GetObject(idColl[0], OpenMode.ForWrite) as LayerTableRecord;
                            try
                            {
                                ltr.Erase(true);
                                ta.Commit();
                            }
                            catch (System.Exception ex)
                            {
                                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetErrorLabel() + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decodes 40 bytes with the encoding named by awcVUJRWe60(0). The first 20 bytes are
        /// assigned only when the gate for 20680 returns false, and the last 20 bytes are assigned
        /// after the branch.
        /// </summary>
        public static string BuildEncodedFormatText()
        {
            byte[] str = default;
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20680)) { }
            else { str = new byte[40];
str[0] = 123;
str[1] = 92;
str[2] = 70;
str[3] = 103;
str[4] = 100;
str[5] = 116;
str[6] = 59;
str[7] = 106;
str[8] = 125;
str[9] = 37;
str[10] = 37;
str[11] = 118;
str[12] = 123;
str[13] = 92;
str[14] = 70;
str[15] = 103;
str[16] = 100;
str[17] = 116;
str[18] = 59;
str[19] = 110; }
            str[20] = 125;
str[21] = 50;
str[22] = 49;
str[23] = 56;
str[24] = 46;
str[25] = 49;
str[26] = 53;
str[27] = 48;
str[28] = 37;
str[29] = 37;
str[30] = 118;
str[31] = 37;
str[32] = 37;
str[33] = 118;
str[34] = 37;
str[35] = 37;
str[36] = 118;
str[37] = 37;
str[38] = 37;
str[39] = 118;
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(str);
        }

        /// <summary>
        /// Asks the user for a distance and shows it in an alert. The prompt text and the alert
        /// prefix both come from FeatureFlags.FeatureGate.awcVUJRWe60.
        /// </summary>
        public static void ShowPickedDistance()
        {
            PromptDoubleResult pr1;
            pr1 = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.awcVUJRWe60(42122));
            // Any status other than OK, such as a cancel, ends the method without showing a
            // message.
            if (pr1.Status != PromptStatus.OK) return;
            Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags.FeatureGate.awcVUJRWe60(42162) + pr1.Value.ToString());
        }

        public static void RunThirteenthAction()
        {
            RunTwentyFifthAction();
        }

        public static void RunFourteenthAction()
        {
            PurgeNamedLayer3();
        }

        public static void RunFifteenthAction()
        {
            RunStep08();
        }

        public static void RunSixteenthAction()
        {
            RunExport();
        }

        public static void RunSeventeenthAction()
        {
            RunRegionStep();
        }

        public static void RunEighteenthAction()
        {
            RunErrorStep();
        }

        /// <summary>
        /// Adds two circles at center (2, 3, 0) to model space, with radii 4.25 and 1. It returns
        /// early when the gate for 20684 returns true.
        /// </summary>
        public static void AddCirclePair()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20684))
            {
                return;
            }
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction ta = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = ta.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = ta.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle acCircle = new Circle();
                acCircle.SetDatabaseDefaults();
                acCircle.Center = new Point3d(2, 3, 0);
                acCircle.Radius = 4.25;
                btr.AppendEntity(acCircle);
                ta.AddNewlyCreatedDBObject(acCircle, true);
                // The clone keeps the center (2, 3, 0). Setting Radius to 1 gives a second circle
                // inside the first, since 1 is less than 4.25.
                Circle acCircle1 = acCircle.Clone() as Circle;
                acCircle1.Radius = 1;
                btr.AppendEntity(acCircle1);
                ta.AddNewlyCreatedDBObject(acCircle1, true);
                ta.Commit();
            }
        }

        public static void RunNineteenthAction()
        {
            CreateConcentricCircles();
        }

        public static void RepeatFifthAction()
        {
            RunFifthAction();
        }

        public static void RunTwentiethAction()
        {
            RunStepNineteen3();
        }
        /// <summary>
        /// Decodes the same six byte values as BuildUtf7Text, but with the encoding named by
        /// awcVUJRWe60(0) instead of UTF-7.
        /// </summary>
        public static string BuildEncodedTypeText()
        {
            byte[] str = new byte[6];
            str[0] = 67;
            str[1] = 73;
            str[2] = 82;
            str[3] = 67;
            str[4] = 76;
            str[5] = 69;
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(str);
        }

        public static void RunTwentyFirstAction()
        {
            PromptAndShowDistance();
        }

        public static void RunTwentySecondAction()
        {
            RunWDKHelper();
        }

        public static void RunTwentyThirdAction()
        {
            RunStepTwentyTwo2();
        }

        public static void RunTwentyFourthAction()
        {
            CreateFeatureControlFrame();
        }
        /// <summary>
        /// Decodes 28 bytes with Encoding.UTF7. The first 14 bytes are assigned only when the gate
        /// for 20688 returns false.
        /// </summary>
        public static string BuildUtf7MessageText()
        {
            byte[] str = default;
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20688)) { }
            else { str = new byte[28];
str[0] = 78;
str[1] = 117;
str[2] = 109;
str[3] = 98;
str[4] = 101;
str[5] = 114;
str[6] = 32;
str[7] = 111;
str[8] = 102;
str[9] = 32;
str[10] = 111;
str[11] = 98;
str[12] = 106;
str[13] = 101; }
            str[14] = 99;
str[15] = 116;
str[16] = 115;
str[17] = 32;
str[18] = 115;
str[19] = 101;
str[20] = 108;
str[21] = 101;
str[22] = 99;
str[23] = 116;
str[24] = 101;
str[25] = 100;
str[26] = 58;
str[27] = 32;
            return System.Text.Encoding.UTF7.GetString(str);
        }

        /// <summary>
        /// Decodes 30 bytes with the encoding named by awcVUJRWe60(84). The first 15 bytes are
        /// assigned only when the gate for 20692 returns false.
        /// </summary>
        public static string BuildEncodedLayoutText()
        {
            byte[] str = default;
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(20692)) { }
            else { str = new byte[30];
str[0] = 76;
str[1] = 0;
str[2] = 79;
str[3] = 0;
str[4] = 67;
str[5] = 0;
str[6] = 65;
str[7] = 0;
str[8] = 76;
str[9] = 0;
str[10] = 82;
str[11] = 0;
str[12] = 79;
str[13] = 0;
str[14] = 79; }
            str[15] = 0;
str[16] = 84;
str[17] = 0;
str[18] = 80;
str[19] = 0;
str[20] = 82;
str[21] = 0;
str[22] = 69;
str[23] = 0;
str[24] = 70;
str[25] = 0;
str[26] = 73;
str[27] = 0;
str[28] = 88;
str[29] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(str);
        }

        /// <summary>
        /// Asks the user to select objects through a one-entry filter and reports how many were
        /// selected. Any other prompt result shows a fixed message instead.
        /// </summary>
        public static void ShowSelectionCount2()
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            
            TypedValue[] tvs = new TypedValue[1];
            // The filter holds a single TypedValue with group code 255 and the value from
            // DecodeStringTwo. SetValue at index 0 fills the only slot in the array.
            tvs.SetValue(new TypedValue(255, DecodeStringTwo()), 0);
            SelectionFilter filter = new SelectionFilter(tvs);
            PromptSelectionResult pr1 = ed.GetSelection(filter);
            // Only an OK status carries a SelectionSet, so Count is read only on this branch.
            if (pr1.Status == PromptStatus.OK)
            {
                SelectionSet ss1 = pr1.Value;
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionCountMessage2() + ss1.Count.ToString());
            }
            else
            {
                // The fallback text comes from FeatureFlags.FeatureGate.GetString(71307), not from
                // the prompt result.
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71307));
            }
        }

        /// <summary>
        /// Forwards to RunLayerCleanup. RunThirteenthAction reaches the same cleanup by calling
        /// this method.
        /// </summary>
        public static void RunTwentyFifthAction()
        {
            RunLayerCleanup();
        }
    }
}
