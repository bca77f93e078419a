/*
 * Builds sample drawing content and text strings for MainForm's steps. The Add* methods share one
 * pattern: open the active document's database in a transaction, open model space for write,
 * create one entity with database defaults, append and register it, then commit. Each Add* method
 * is wrapped in a FeatureFlags2.FeatureGate.IsEnabled check whose polarity varies: some act only
 * when their gate is off, others only when it is on. The Get* methods fill a byte array and decode
 * it with UTF-7, UTF-8, UTF-32 or an encoding chosen at run time through FeatureGate.GetCodePage.
 * The Run*Step methods forward with no arguments to other methods, and two methods work with layer
 * states through the database's LayerStateManager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingTools2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Adds one ordinate dimension to the active document's model space, but only when gate
        /// 24428 is not enabled; with the gate on, the empty branch is taken and the database is
        /// left untouched.
        /// </summary>
        public static void AddOrdinateDimension9()
        {
if (FeatureFlags2.FeatureGate.IsEnabled(24428)) { } else {
            // Gets the current database   
            Database acCurDb;
            // The database is read from whichever document is active at call time, so the
            // dimension lands in the drawing that is in front when the step runs.
            acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            // Start a transaction
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                // Open the Block table for read
                BlockTable acBlkTbl;
                // The block table is only used to look up the model space id, so ForRead is
                // enough; model space must be opened ForWrite because AppendEntity modifies it.
                acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                OpenMode.ForRead) as BlockTable;

                // Open the Block table record Model space for write
                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                OpenMode.ForWrite) as BlockTableRecord;

                // Create a new ordinate dimension
                OrdinateDimension acOrd = new OrdinateDimension();
                // SetDatabaseDefaults gives the new entity the database's current layer, color,
                // linetype and similar settings; the geometry assigned afterwards is not affected
                // by it.
                acOrd.SetDatabaseDefaults();
                // With UsingXAxis true the dimension measures along X, so its value comes from
                // DefiningPoint's X (52.17) rather than its Y (138.93).
                acOrd.UsingXAxis = true;
                acOrd.DefiningPoint = new Point3d(5.217E+001, 1.3893E+002, 1.8735E+002);

                // This point needs to differ from the defining point
                acOrd.LeaderEndPoint
                    = new Point3d(1.42146E+002, 1.62206E+002, 1.3028E+002);
                // Takes the database's current dimension style, so the dimension's appearance
                // follows whatever style is current when the method runs.
                acOrd.DimensionStyle = acCurDb.Dimstyle;

                // Add the ordinate dimension to the model space table record
                acBlkTblRec.AppendEntity(acOrd);
                // AppendEntity puts the object into model space; AddNewlyCreatedDBObject then
                // hands it to the transaction so it is committed with it, or discarded if the
                // using block disposes the transaction without Commit being reached.
                acTrans.AddNewlyCreatedDBObject(acOrd, true);

                // Commit the changes and dispose of the transaction
                acTrans.Commit();
            }
}        }

        /// <summary>
        /// Forwards to RunReset2 with no handling of its own, so any exception it throws reaches
        /// the caller.
        /// </summary>
        public static void RunResetStep()
        {
RunReset2();
}

        /// <summary>
        /// Decodes a fixed 7-byte array with UTF-7; no gate is involved, so every call returns the
        /// same string.
        /// </summary>
        public static string GetUtf7LabelA() {
byte[] bytes = new byte[7];
bytes[0] = 43;
bytes[1] = 65;
bytes[2] = 68;
bytes[3] = 119;
bytes[4] = 45;
bytes[5] = 111;
bytes[6] = 114;
return System.Text.Encoding.UTF7.GetString(bytes);
}

        /// <summary>
        /// Forwards to RunThirdDrawingCommand; despite its name, it does not call GetUtf7LabelA.
        /// </summary>
        public static void RunUtf7LabelStep()
        {
RunThirdDrawingCommand();
}

        /// <summary>
        /// Fills a 13-byte array, gated by 24432, and decodes it with an encoding chosen at run
        /// time, so the same bytes can yield different text if the chosen encoding changes.
        /// </summary>
        public static string GetGreetingText3() {
byte[] bytes = default(byte[]);
if (FeatureFlags2.FeatureGate.IsEnabled(24432)) { } else { bytes = new byte[13];
bytes[0] = 72;
bytes[1] = 101;
bytes[2] = 108;
bytes[3] = 108;
bytes[4] = 111;
bytes[5] = 44;
bytes[6] = 32;
}            bytes[7] = 87;
            bytes[8] = 111;
            bytes[9] = 114;
            bytes[10] = 108;
            bytes[11] = 100;
            bytes[12] = 46;
            // Whatever GetCodePage returns for 170 is handed to Encoding.GetEncoding, so changing
            // that mapping changes how these bytes are read.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Decodes a fixed 9-byte array with UTF-7, independent of any gate.
        /// </summary>
        public static string GetEncodedLabelB() {
byte[] bytes = new byte[9];
bytes[0] = 43;
bytes[1] = 109;
bytes[2] = 74;
bytes[3] = 121;
bytes[4] = 67;
bytes[5] = 99;
bytes[6] = 103;
bytes[7] = 45;
bytes[8] = 58;
return System.Text.Encoding.UTF7.GetString(bytes);
}

        /// <summary>
        /// Forwards to DrawSampleLine; RunLineStepB forwards to the same method.
        /// </summary>
        public static void RunLineStep()
        {
DrawSampleLine();
}

        /// <summary>
        /// Forwards to AddCircle, not to the gated AddCircle2 defined below.
        /// </summary>
        public static void RunCircleStep()
        {
AddCircle();
}

        /// <summary>
        /// Forwards to AddTextEntity3 with no arguments or handling.
        /// </summary>
        public static void RunTextStep3()
        {
AddTextEntity3();
}

        /// <summary>
        /// Fills a 28-byte array under gate 24436 and decodes it with UTF-7.
        /// </summary>
        public static string GetSelectionCountPrefix2() {
byte[] bytes = default(byte[]);
if (FeatureFlags2.FeatureGate.IsEnabled(24436)) { } else { bytes = new byte[28];
bytes[0] = 78;
bytes[1] = 117;
bytes[2] = 109;
bytes[3] = 98;
bytes[4] = 101;
bytes[5] = 114;
bytes[6] = 32;
bytes[7] = 111;
bytes[8] = 102;
bytes[9] = 32;
bytes[10] = 111;
bytes[11] = 98;
bytes[12] = 106;
bytes[13] = 101;
}            bytes[14] = 99;
            bytes[15] = 116;
            bytes[16] = 115;
            bytes[17] = 32;
            bytes[18] = 115;
            bytes[19] = 101;
            bytes[20] = 108;
            bytes[21] = 101;
            bytes[22] = 99;
            bytes[23] = 116;
            bytes[24] = 101;
            bytes[25] = 100;
            bytes[26] = 58;
            bytes[27] = 32;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Restores part of a named layer state in the active drawing, only when a state with that
        /// name exists.
        /// </summary>
        public static void RestoreLayerStateIfExists2()
        {
Autodesk.AutoCAD.DatabaseServices.LayerStateManager manager = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
               // The state name is fetched from ReadCodePageType on every call; if no state by
               // that name exists, the method does nothing.
               string layerStateName = ReadCodePageType();

               if (manager.HasLayerState(layerStateName))
               {
                   // Restores with no viewport id, and the mask limits the restore to color and
                   // linetype, so other properties saved in the state are left as they are on the
                   // layers.
                   manager.RestoreLayerState(layerStateName,
                                             Autodesk.AutoCAD.DatabaseServices.ObjectId.Null,
                                             233,
                                             Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.Color | Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.LineType);
               }
           }

        /// <summary>
        /// Forwards to RestoreNamedLayerState3, not to RestoreLayerStateIfExists2.
        /// </summary>
        public static void RunLayerRestoreStep()
        {
RestoreNamedLayerState3();
}

        /// <summary>
        /// Forwards to RunActionTen with no handling of its own.
        /// </summary>
        public static void RunActionTenStep()
        {
RunActionTen();
}

        /// <summary>
        /// Fills 112 bytes under gate 24440 and decodes them as UTF-32, which uses four bytes per
        /// character, giving a 28-character string.
        /// </summary>
        public static string GetFontPathText() {
byte[] bytes = default(byte[]);
if (FeatureFlags2.FeatureGate.IsEnabled(24440)) { } else { bytes = new byte[112];
bytes[0] = 67;
bytes[1] = 0;
bytes[2] = 0;
bytes[3] = 0;
bytes[4] = 58;
bytes[5] = 0;
bytes[6] = 0;
bytes[7] = 0;
bytes[8] = 47;
bytes[9] = 0;
bytes[10] = 0;
bytes[11] = 0;
bytes[12] = 65;
bytes[13] = 0;
bytes[14] = 0;
bytes[15] = 0;
bytes[16] = 117;
bytes[17] = 0;
bytes[18] = 0;
bytes[19] = 0;
bytes[20] = 116;
bytes[21] = 0;
bytes[22] = 0;
bytes[23] = 0;
bytes[24] = 111;
bytes[25] = 0;
bytes[26] = 0;
bytes[27] = 0;
bytes[28] = 67;
bytes[29] = 0;
bytes[30] = 0;
bytes[31] = 0;
bytes[32] = 65;
bytes[33] = 0;
bytes[34] = 0;
bytes[35] = 0;
bytes[36] = 68;
bytes[37] = 0;
bytes[38] = 0;
bytes[39] = 0;
bytes[40] = 47;
bytes[41] = 0;
bytes[42] = 0;
bytes[43] = 0;
bytes[44] = 70;
bytes[45] = 0;
bytes[46] = 0;
bytes[47] = 0;
bytes[48] = 111;
bytes[49] = 0;
bytes[50] = 0;
bytes[51] = 0;
bytes[52] = 110;
bytes[53] = 0;
bytes[54] = 0;
bytes[55] = 0;
}            bytes[56] = 116;
            bytes[57] = 0;
            bytes[58] = 0;
            bytes[59] = 0;
            bytes[60] = 115;
            bytes[61] = 0;
            bytes[62] = 0;
            bytes[63] = 0;
            bytes[64] = 47;
            bytes[65] = 0;
            bytes[66] = 0;
            bytes[67] = 0;
            bytes[68] = 98;
            bytes[69] = 0;
            bytes[70] = 0;
            bytes[71] = 0;
            bytes[72] = 105;
            bytes[73] = 0;
            bytes[74] = 0;
            bytes[75] = 0;
            bytes[76] = 103;
            bytes[77] = 0;
            bytes[78] = 0;
            bytes[79] = 0;
            bytes[80] = 102;
            bytes[81] = 0;
            bytes[82] = 0;
            bytes[83] = 0;
            bytes[84] = 111;
            bytes[85] = 0;
            bytes[86] = 0;
            bytes[87] = 0;
            bytes[88] = 110;
            bytes[89] = 0;
            bytes[90] = 0;
            bytes[91] = 0;
            bytes[92] = 116;
            bytes[93] = 0;
            bytes[94] = 0;
            bytes[95] = 0;
            bytes[96] = 46;
            bytes[97] = 0;
            bytes[98] = 0;
            bytes[99] = 0;
            bytes[100] = 115;
            bytes[101] = 0;
            bytes[102] = 0;
            bytes[103] = 0;
            bytes[104] = 104;
            bytes[105] = 0;
            bytes[106] = 0;
            bytes[107] = 0;
            bytes[108] = 120;
            bytes[109] = 0;
            bytes[110] = 0;
            bytes[111] = 0;
            // Encoding.UTF32 is little-endian, so each four-byte group is read low byte first.
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Adds one circle to model space, only when gate 24444 is not enabled.
        /// </summary>
        public static void AddCircle2()
        {
if (FeatureFlags2.FeatureGate.IsEnabled(24444)) { } else {
// Gets the current database   
            Database acCurDb;
            acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            // Start a transaction
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                // Open the Block table for read
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                OpenMode.ForRead) as BlockTable;

                // Open the Block table record Model space for write
                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                OpenMode.ForWrite) as BlockTableRecord;

                // Create a circle
                Circle acCirc = new Circle();
                acCirc.SetDatabaseDefaults();
                // The center has Z 29.6, so the circle lies in a plane parallel to XY at that
                // height.
                acCirc.Center = new Point3d(8.5136E+001, 1.9876E+002, 2.96E+001);
                // A radius of 38.184 gives a circle 76.368 units across.
                acCirc.Radius = 3.8184E+001;

                // Add the new object to the block table record and the transaction
                acBlkTblRec.AppendEntity(acCirc);
                acTrans.AddNewlyCreatedDBObject(acCirc, true);

                // Commit the changes and dispose of the transaction
                acTrans.Commit();
            }
}        }

        /// <summary>
        /// Adds a radial dimension only when gate 24448 is enabled, the opposite polarity to
        /// AddCircle2 and AddOrdinateDimension9.
        /// </summary>
        public static void AddRadialDimension2()
        {
if (FeatureFlags2.FeatureGate.IsEnabled(24448))
            {
                // Gets the current database   
                Database acCurDb;
                acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                // Start a transaction
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    // Open the Block table for read
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                    OpenMode.ForRead) as BlockTable;

                    // Open the Block table record Model space for write
                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                    OpenMode.ForWrite) as BlockTableRecord;

                    // Create a new radial dimension
                    RadialDimension acRad = new RadialDimension();
                    acRad.SetDatabaseDefaults();

                    // The measured radius is the distance from Center to ChordPoint: the
                    // differences (25.937, -118.37, 98.667) give about 156.27.
                    acRad.Center = new Point3d(1.97175E+002, 1.7355E+002, 6.246E+001);

                    acRad.ChordPoint
                        = new Point3d(2.23112E+002, 5.518E+001, 1.61127E+002);

                    // LeaderLength places the dimension text 23.27 units out along the leader from
                    // the chord point.
                    acRad.LeaderLength = 2.327E+001;

                    // Uses the current dimension style, as the ordinate dimension above does.
                    acRad.DimensionStyle = acCurDb.Dimstyle;

                    // Add the radial dimension to the model space table record
                    acBlkTblRec.AppendEntity(acRad);
                    acTrans.AddNewlyCreatedDBObject(acRad, true);

                    // Commit the changes and dispose of the transaction
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// The only instance method here; it forwards to AddPolylineSample, so it needs a MainForm
        /// object to be called.
        /// </summary>
        public void RunFormStep()
        {
AddPolylineSample();
}

        /// <summary>
        /// Forwards to ExecuteLayerCheck; no radial dimension is created by this step.
        /// </summary>
        public static void RunRadialStep()
        {
ExecuteLayerCheck();
}

        /// <summary>
        /// Decodes 13 bytes with UTF-8 under gate 24452; every byte is below 128, so each byte
        /// becomes one character and the result has 13 characters.
        /// </summary>
        public static string GetBeforeEndText() {
byte[] bytes = default(byte[]);
if (FeatureFlags2.FeatureGate.IsEnabled(24452)) { } else { bytes = new byte[13];
bytes[0] = 66;
bytes[1] = 101;
bytes[2] = 102;
bytes[3] = 111;
bytes[4] = 114;
bytes[5] = 101;
bytes[6] = 32;
}            bytes[7] = 101;
            bytes[8] = 120;
            bytes[9] = 116;
            bytes[10] = 101;
            bytes[11] = 110;
            bytes[12] = 100;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Fills 13 bytes under gate 24456 and decodes them with UTF-7.
        /// </summary>
        public static string GetEncodedPrefixText() {
byte[] bytes = default(byte[]);
if (FeatureFlags2.FeatureGate.IsEnabled(24456)) { } else { bytes = new byte[13];
bytes[0] = 43;
bytes[1] = 107;
bytes[2] = 66;
bytes[3] = 67;
bytes[4] = 80;
bytes[5] = 117;
bytes[6] = 87;
}            bytes[7] = 52;
            bytes[8] = 81;
            bytes[9] = 85;
            bytes[10] = 57;
            bytes[11] = 103;
            bytes[12] = 45;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Decodes a fixed 8-byte array with the run-time encoding for 170, without a gate; the
        /// first four bytes are above 127, so how many characters result depends on whether that
        /// encoding reads them singly or in pairs.
        /// </summary>
        public static string GetCodePageText3() {
byte[] bytes = new byte[8];
bytes[0] = 200;
bytes[1] = 183;
bytes[2] = 182;
bytes[3] = 168;
bytes[4] = 40;
bytes[5] = 38;
bytes[6] = 69;
bytes[7] = 41;
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
}

        /// <summary>
        /// Decodes 12 bytes as UTF-32 under gate 24460, giving three characters.
        /// </summary>
        public static string GetTagCloseText() {
byte[] bytes = default(byte[]);
if (FeatureFlags2.FeatureGate.IsEnabled(24460)) { } else { bytes = new byte[12];
bytes[0] = 111;
bytes[1] = 0;
bytes[2] = 0;
bytes[3] = 0;
bytes[4] = 114;
bytes[5] = 0;
}            bytes[6] = 0;
            bytes[7] = 0;
            bytes[8] = 62;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Decodes 112 bytes as UTF-32 under gate 24464, giving 28 characters.
        /// </summary>
        public static string GetSelectedObjectsMessage2() {
byte[] bytes = default(byte[]);
if (FeatureFlags2.FeatureGate.IsEnabled(24464)) { } else { bytes = new byte[112];
bytes[0] = 78;
bytes[1] = 0;
bytes[2] = 0;
bytes[3] = 0;
bytes[4] = 117;
bytes[5] = 0;
bytes[6] = 0;
bytes[7] = 0;
bytes[8] = 109;
bytes[9] = 0;
bytes[10] = 0;
bytes[11] = 0;
bytes[12] = 98;
bytes[13] = 0;
bytes[14] = 0;
bytes[15] = 0;
bytes[16] = 101;
bytes[17] = 0;
bytes[18] = 0;
bytes[19] = 0;
bytes[20] = 114;
bytes[21] = 0;
bytes[22] = 0;
bytes[23] = 0;
bytes[24] = 32;
bytes[25] = 0;
bytes[26] = 0;
bytes[27] = 0;
bytes[28] = 111;
bytes[29] = 0;
bytes[30] = 0;
bytes[31] = 0;
bytes[32] = 102;
bytes[33] = 0;
bytes[34] = 0;
bytes[35] = 0;
bytes[36] = 32;
bytes[37] = 0;
bytes[38] = 0;
bytes[39] = 0;
bytes[40] = 111;
bytes[41] = 0;
bytes[42] = 0;
bytes[43] = 0;
bytes[44] = 98;
bytes[45] = 0;
bytes[46] = 0;
bytes[47] = 0;
bytes[48] = 106;
bytes[49] = 0;
bytes[50] = 0;
bytes[51] = 0;
bytes[52] = 101;
bytes[53] = 0;
bytes[54] = 0;
bytes[55] = 0;
}            bytes[56] = 99;
            bytes[57] = 0;
            bytes[58] = 0;
            bytes[59] = 0;
            bytes[60] = 116;
            bytes[61] = 0;
            bytes[62] = 0;
            bytes[63] = 0;
            bytes[64] = 115;
            bytes[65] = 0;
            bytes[66] = 0;
            bytes[67] = 0;
            bytes[68] = 32;
            bytes[69] = 0;
            bytes[70] = 0;
            bytes[71] = 0;
            bytes[72] = 115;
            bytes[73] = 0;
            bytes[74] = 0;
            bytes[75] = 0;
            bytes[76] = 101;
            bytes[77] = 0;
            bytes[78] = 0;
            bytes[79] = 0;
            bytes[80] = 108;
            bytes[81] = 0;
            bytes[82] = 0;
            bytes[83] = 0;
            bytes[84] = 101;
            bytes[85] = 0;
            bytes[86] = 0;
            bytes[87] = 0;
            bytes[88] = 99;
            bytes[89] = 0;
            bytes[90] = 0;
            bytes[91] = 0;
            bytes[92] = 116;
            bytes[93] = 0;
            bytes[94] = 0;
            bytes[95] = 0;
            bytes[96] = 101;
            bytes[97] = 0;
            bytes[98] = 0;
            bytes[99] = 0;
            bytes[100] = 100;
            bytes[101] = 0;
            bytes[102] = 0;
            bytes[103] = 0;
            bytes[104] = 58;
            bytes[105] = 0;
            bytes[106] = 0;
            bytes[107] = 0;
            bytes[108] = 32;
            bytes[109] = 0;
            bytes[110] = 0;
            bytes[111] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Imports layer states from a file into the active drawing's LayerStateManager, if the
        /// file exists.
        /// </summary>
        public static void ImportLayerStateFile7()
        {
Autodesk.AutoCAD.DatabaseServices.LayerStateManager manager = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
               // The path is fetched outside the try block, so an exception from
               // GetLayerStateFilePath reaches the caller.
               string importFile = GetLayerStateFilePath();

               // A missing file is skipped without any message.
               if (System.IO.File.Exists(importFile))
               {
                   try
                   {
                       // Any exception from ImportLayerState is caught and its message shown in an
                       // alert dialog, so this call never rethrows.
                       manager.ImportLayerState(importFile);
                   }
                   catch (System.Exception ex)
                   {
                       Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message);
                   }
               }
           }

        /// <summary>
        /// Forwards to ImportLayerStateFile, not to ImportLayerStateFile7.
        /// </summary>
        public static void RunFileImportStep()
        {
ImportLayerStateFile();
}

        /// <summary>
        /// Decodes 12 bytes as UTF-32 under gate 24468, giving three characters.
        /// </summary>
        public static string GetUtf32Label6() {
byte[] bytes = default(byte[]);
if (FeatureFlags2.FeatureGate.IsEnabled(24468)) { } else { bytes = new byte[12];
bytes[0] = 65;
bytes[1] = 0;
bytes[2] = 0;
bytes[3] = 0;
bytes[4] = 66;
bytes[5] = 0;
}            bytes[6] = 0;
            bytes[7] = 0;
            bytes[8] = 67;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to RunFourthAction with no handling of its own.
        /// </summary>
        public static void RunPrintStep()
        {
RunFourthAction();
}

        /// <summary>
        /// Fills 12 bytes under gate 24472 and decodes them with the encoding GetCodePage returns
        /// for 52, a different argument from the 170 used elsewhere.
        /// </summary>
        public static string GetLatin1Text() {
byte[] bytes = default(byte[]);
if (FeatureFlags2.FeatureGate.IsEnabled(24472)) { } else { bytes = new byte[12];
bytes[0] = 110;
bytes[1] = 120;
bytes[2] = 154;
bytes[3] = 91;
bytes[4] = 40;
bytes[5] = 0;
}            bytes[6] = 38;
            bytes[7] = 0;
            bytes[8] = 69;
            bytes[9] = 0;
            bytes[10] = 41;
            bytes[11] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to ImportSavedLayerState; neither layer-state method in this file is called
        /// here.
        /// </summary>
        public static void RunNoteStep()
        {
ImportSavedLayerState();
}

        /// <summary>
        /// Uses the same bytes and the same GetCodePage argument as GetGreetingText3, but is
        /// guarded by gate 24476 instead of 24432.
        /// </summary>
        public static string GetGreetingTextLatin() {
byte[] bytes = default(byte[]);
if (FeatureFlags2.FeatureGate.IsEnabled(24476)) { } else { bytes = new byte[13];
bytes[0] = 72;
bytes[1] = 101;
bytes[2] = 108;
bytes[3] = 108;
bytes[4] = 111;
bytes[5] = 44;
bytes[6] = 32;
}            bytes[7] = 87;
            bytes[8] = 111;
            bytes[9] = 114;
            bytes[10] = 108;
            bytes[11] = 100;
            bytes[12] = 46;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to AddRadialDimension3, not to the gated radial methods in this file.
        /// </summary>
        public static void RunRadialDimensionStep()
        {
AddRadialDimension3();
}

        /// <summary>
        /// Adds a radial dimension only when gate 24480 is enabled.
        /// </summary>
        public static void AddRadialDimensionAtPoint()
        {
if (FeatureFlags2.FeatureGate.IsEnabled(24480))
            {
                // Gets the current database   
                Database acCurDb;
                acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                // Start a transaction
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    // Open the Block table for read
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                    OpenMode.ForRead) as BlockTable;

                    // Open the Block table record Model space for write
                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                    OpenMode.ForWrite) as BlockTableRecord;

                    // Create a new radial dimension
                    RadialDimension acRad = new RadialDimension();
                    acRad.SetDatabaseDefaults();

                    // Center to ChordPoint differs by (-18.981, 17.879, -93.059), so the measured
                    // radius is about 96.64; the leader of 124.181 is longer than that radius.
                    acRad.Center = new Point3d(3.32E+001, 1.8426E+002, 2.4718E+002);

                    acRad.ChordPoint
                        = new Point3d(1.4219E+001, 2.02139E+002, 1.54121E+002);

                    acRad.LeaderLength = 1.24181E+002;

                    acRad.DimensionStyle = acCurDb.Dimstyle;

                    // Add the radial dimension to the model space table record
                    acBlkTblRec.AppendEntity(acRad);
                    acTrans.AddNewlyCreatedDBObject(acRad, true);

                    // Commit the changes and dispose of the transaction
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Same target as RunLineStep, so either step draws the same sample line.
        /// </summary>
        public static void RunLineStepB()
        {
DrawSampleLine();
}

        /// <summary>
        /// Forwards to DrawArcHatchSample, not to a text method.
        /// </summary>
        public static void RunTextStepB()
        {
DrawArcHatchSample();
}

        /// <summary>
        /// Adds one line to model space, regenerates the view and shows an alert, only when gate
        /// 24484 is not enabled.
        /// </summary>
        public static void AddLineWithRegen()
        {
if (FeatureFlags2.FeatureGate.IsEnabled(24484)) { } else {
            // The document is kept, not just its database, because its Editor is needed for the
            // regen.
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;

            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr =
                db.TransactionManager.StartTransaction())
            {
                // Open the Block table for read
                Autodesk.AutoCAD.DatabaseServices.BlockTable acBlkTbl;
                acBlkTbl =
                    tr.GetObject(db.BlockTableId,
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

                // Open the Block table record Model space for write
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord ms;
                ms = tr.GetObject(acBlkTbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                // Create a line
                Autodesk.AutoCAD.DatabaseServices.Line lineOb =
                    new Autodesk.AutoCAD.DatabaseServices.Line(new
                    Autodesk.AutoCAD.Geometry.Point3d(1.1735E+002, 2.226, 3.7183E+001),
                    new Autodesk.AutoCAD.Geometry.Point3d(1.7241E+001, 1.1842E+002, 1.73229E+002));
                // The endpoints come from the constructor, so SetDatabaseDefaults here only
                // supplies properties such as layer and color.
                lineOb.SetDatabaseDefaults();

                // Add the line to the drawing
                ms.AppendEntity(lineOb);
                tr.AddNewlyCreatedDBObject(lineOb, true);

                // Regenerate the drawing
                doc.Editor.Regen();

                // The alert text is whatever GetCodePage returns for 66008; the dialog opens
                // before Commit, so the line is committed only after the dialog returns.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(66008));

                // Commit the changes and dispose of the transaction
                tr.Commit();
            }
}        }

        /// <summary>
        /// Decodes a fixed 7-byte array with UTF-8; every byte is below 128, so the string has
        /// exactly 7 characters.
        /// </summary>
        public static string GetErrorPrefix3() {
byte[] bytes = new byte[7];
bytes[0] = 69;
bytes[1] = 114;
bytes[2] = 114;
bytes[3] = 111;
bytes[4] = 114;
bytes[5] = 58;
bytes[6] = 10;
return System.Text.Encoding.UTF8.GetString(bytes);
}

        /// <summary>
        /// Adds a single-line text to model space, only when gate 24488 is not enabled.
        /// </summary>
        public static void AddDBTextWithContent()
        {
if (FeatureFlags2.FeatureGate.IsEnabled(24488)) { } else {
            // Gets the current database   
            Database acCurDb;
            acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            // Start a transaction
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                // Open the Block table for read
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                OpenMode.ForRead) as BlockTable;

                // Open the Block table record Model space for write
                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                OpenMode.ForWrite) as BlockTableRecord;

                // Create a single-line text object
                DBText acText = new DBText();
                acText.SetDatabaseDefaults();
                // The text is placed at a nonzero Z (71.156) and is 39.151 units tall.
                acText.Position = new Point3d(2.2364E+002, 2.324E+001, 7.1156E+001);
                acText.Height = 3.9151E+001;
                // The string comes from GetGreetingText2 on each call, so the text shows whatever
                // that method returns at that moment.
                acText.TextString = GetGreetingText2();

                // Add the new object to the block table record and the transaction
                acBlkTblRec.AppendEntity(acText);
                acTrans.AddNewlyCreatedDBObject(acText, true);

                // Commit the changes and dispose of the transaction
                acTrans.Commit();
            }
}        }

        /// <summary>
        /// Adds a radial dimension at fixed small coordinates, only when gate 24492 is enabled.
        /// </summary>
        public static void AddZeroRadialDimension()
        {
if (FeatureFlags2.FeatureGate.IsEnabled(24492))
            {
                // Gets the current database   
                Database acCurDb;
                acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                // Start a transaction
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    // Open the Block table for read
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                    OpenMode.ForRead) as BlockTable;

                    // Open the Block table record Model space for write
                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                    OpenMode.ForWrite) as BlockTableRecord;

                    // Create a new radial dimension
                    RadialDimension acRad = new RadialDimension();
                    acRad.SetDatabaseDefaults();

                    // Center at the origin and ChordPoint (5,5,0) give a radius of √50, about
                    // 7.071.
                    acRad.Center = new Point3d(0, 0, 0);

                    acRad.ChordPoint = new Point3d(5, 5, 0);

                    // The leader extends 5 units beyond the chord point.
                    acRad.LeaderLength = 5;

                    acRad.DimensionStyle = acCurDb.Dimstyle;

                    // Add the radial dimension to the model space table record
                    acBlkTblRec.AppendEntity(acRad);
                    acTrans.AddNewlyCreatedDBObject(acRad, true);

                    // Commit the changes and dispose of the transaction
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Calls AddZeroRadialDimension, so this step changes nothing unless gate 24492 is enabled.
        /// </summary>
        public static void RunZeroStep()
        {
AddZeroRadialDimension();
}
}
}
