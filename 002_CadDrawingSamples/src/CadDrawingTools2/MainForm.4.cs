/*
 * Static AutoCAD sample routines that are part of MainForm. Each drawing routine starts a
 * transaction on the active document's database, opens model space for write, builds one entity (a
 * line, an ordinate dimension, a closed polyline or a radial dimension), appends it, registers it
 * with the transaction and commits. Two routines edit the current text style or current linetype
 * record instead of adding an entity. FeatureGate.IsEnabled gates most routines, but not in one
 * direction: some return early when their gate is on, while others run only when it is on. The
 * string helpers fill byte arrays, sometimes in two gated halves, and decode them with UTF-8,
 * UTF-32 or an encoding looked up by the string FeatureGate.GetCodePage returns, and the Run*
 * methods are parameterless entry points that each forward to a single routine.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadDrawingTools2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Adds one fixed 3D line to model space, regenerates the view, shows an alert and commits.
        /// When gate 24264 is enabled it returns at once.
        /// </summary>
        public static void DrawSampleLine()
        {

            // The gate is checked before MdiActiveDocument is read, so an early return leaves the
            // drawing and its database untouched.
            if (FeatureFlags2.FeatureGate.IsEnabled(24264))
            {
                return;
            }

            // The database of the document that has focus is the one the transaction edits.
            Document acDoc = Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;

            // Objects opened through the transaction stay valid only inside this block. Disposing
            // the transaction without Commit rolls back every change, and the using block disposes
            // it even when an exception is thrown.
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                // The block table is only used to look up the model space id, so opening it for
                // read is enough.
                acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec;
                // Model space has to be open for write because AppendEntity changes it.
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                OpenMode.ForWrite) as BlockTableRecord;

                // Both endpoints have a nonzero Z (23.96 and 43.139), so the line is not in the XY
                // plane.
                Line acLine = new Line(new Autodesk.AutoCAD.Geometry.Point3d(82.61,134.145,23.96), new Autodesk.AutoCAD.Geometry.Point3d(134.242,246.93,43.139));
                // SetDatabaseDefaults copies the database's current layer, color, linetype and
                // similar settings onto the new entity, so those current settings decide how the
                // line looks.
                acLine.SetDatabaseDefaults();

                acBlkTblRec.AppendEntity(acLine);
                // AppendEntity and AddNewlyCreatedDBObject are both needed. The first puts the
                // line in model space, and the second registers it with the transaction so that
                // Commit keeps it and an abort removes it.
                acTrans.AddNewlyCreatedDBObject(acLine, true);

                // Regen and the modal alert run before Commit, so the transaction is committed
                // only after the user dismisses the dialog.
                acDoc.Editor.Regen();
                // The alert shows whatever string GetCodePage(66008) returns.
                Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(66008));

                acTrans.Commit();
            }

        }

        /// <summary>
        /// Forwards directly to DrawSampleLine, so gate 24264 also controls this entry point.
        /// </summary>
        public static void RunLineSample()
        {
            DrawSampleLine();
        }



        /// <summary>
        /// Builds a 13-byte buffer in two stages. The array is allocated and indices 0–6 are set
        /// only inside the branch taken when gate 24268 reports disabled. Indices 7–12 are written
        /// afterwards, and the whole buffer is decoded with the encoding named by GetCodePage(170).
        /// </summary>
        public static string GetGreetingText4()
        {
            byte[] x = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24268))
            {
                x = new byte[13];
                x[0] = 0x48;
                x[1] = 0x65;
                x[2] = 0x6C;
                x[3] = 0x6C;
                x[4] = 0x6F;
                x[5] = 0x2C;
                x[6] = 0x20;

            }
            x[7] = 0x57;
            x[8] = 0x6F;
            x[9] = 0x72;
            x[10] = 0x6C;
            x[11] = 0x64;
            x[12] = 0x2E;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(x);
        }

        /// <summary>
        /// Forwards to ApplyDefaultLinetypeLayer. GetGreetingText4 is not called on this path.
        /// </summary>
        public static void RunGreetingSample()
        {
            ApplyDefaultLinetypeLayer();
        }

        /// <summary>
        /// Runs only when gate 24272 is enabled, which is the opposite sense from DrawSampleLine.
        /// It adds one ordinate dimension with fixed points to model space.
        /// </summary>
        public static void AddOrdinateDimension8()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(24272))
            {
                Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    OrdinateDimension acOdm = new OrdinateDimension();
                    acOdm.SetDatabaseDefaults();
                    // With UsingXAxis set to true the dimension reports the X ordinate of the
                    // defining point. Setting it to false would report Y.
                    acOdm.UsingXAxis = true;

                    // DefiningPoint is the feature being measured, and LeaderEndPoint is where the
                    // leader ends and the text is placed.
                    acOdm.DefiningPoint = new Autodesk.AutoCAD.Geometry.Point3d(96.251,95.184,201.17);
                    acOdm.LeaderEndPoint = new Autodesk.AutoCAD.Geometry.Point3d(202.19,72.189,121.167);

                    // Dimstyle is the ObjectId of the current dimension style. It is assigned
                    // after SetDatabaseDefaults so that this explicit choice is the final value.
                    acOdm.DimensionStyle = acCurDb.Dimstyle;
                    acBlkTblRec.AppendEntity(acOdm);
                    acTrans.AddNewlyCreatedDBObject(acOdm, true);
                    // Unlike DrawSampleLine, this routine neither regenerates the view nor shows a
                    // message.
                    acTrans.Commit();
                }
            }

        }

        /// <summary>
        /// Not gated. Both bytes are below 0x80, and UTF-8 decodes each such byte to exactly one
        /// character, so the result is always two characters long.
        /// </summary>
        public static string GetNumericCode4()
        {
            byte[] bytes = new byte[2];
            bytes[0] = 0x39;
            bytes[1] = 0x33;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Not gated. Opens the database's current text style record for write and replaces its
        /// big-font and primary font file names with the strings returned by the two helpers.
        /// </summary>
        public static void SetTextStyleFonts()
        {
            Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord textStyle = acTrans.GetObject(acCurDb.Textstyle, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord;
                // Both names are assigned inside one transaction. If either helper throws, Commit
                // is never reached and the text style keeps both of its old names.
                textStyle.BigFontFileName = BuildFontPathUtf32();
                textStyle.FileName = BuildFontFileNameUtf8();
                acTrans.Commit();
            }
        }

        /// <summary>
        /// Forwards to RunExportHelper. SetTextStyleFonts is not called on this path.
        /// </summary>
        public static void RunTextStyleSample()
        {
            RunExportHelper();
        }

        /// <summary>
        /// Not gated. Opens the current linetype record (Celtype) for write and sets its
        /// description to the string from GetCodePage(66006).
        /// </summary>
        public static void SetLinetypeDescription4()
        {
            Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord linetype = acTrans.GetObject(acCurDb.Celtype, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord;
                // The change is made to the shared linetype table record, not to any entity, so
                // everything drawn with this linetype refers to the updated description.
                linetype.AsciiDescription = FeatureFlags2.FeatureGate.GetCodePage(66006);
                acTrans.Commit();
            }
        }

        /// <summary>
        /// Forwards to EnsureLayerAndLinetype, the same routine RunLinetypeLabelSample calls.
        /// </summary>
        public static void RunLinetypeSample()
        {
            EnsureLayerAndLinetype();
        }

        /// <summary>
        /// Follows the same steps as AddOrdinateDimension8 but uses gate 24276 and different
        /// points. It runs only when that gate is enabled.
        /// </summary>
        public static void AddSecondOrdinateDimension2()
        {

            if (FeatureFlags2.FeatureGate.IsEnabled(24276))
            {
                Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    OrdinateDimension acOdm = new OrdinateDimension();
                    acOdm.SetDatabaseDefaults();
                    // The X ordinate is measured here too, with the current dimension style
                    // assigned below.
                    acOdm.UsingXAxis = true;

                    acOdm.DefiningPoint = new Autodesk.AutoCAD.Geometry.Point3d(168.96,92.9,246.226);
                    acOdm.LeaderEndPoint = new Autodesk.AutoCAD.Geometry.Point3d(40.172,238.108,78.45);

                    acOdm.DimensionStyle = acCurDb.Dimstyle;
                    acBlkTblRec.AppendEntity(acOdm);
                    acTrans.AddNewlyCreatedDBObject(acOdm, true);
                    acTrans.Commit();
                }
            }

        }
     


        /// <summary>
        /// Fills a 26-byte buffer in two stages. Allocation and indices 0–12 happen only when gate
        /// 24280 reports disabled, and indices 13–25 follow unconditionally. The buffer is decoded
        /// with the encoding named by GetCodePage(52), the same lookup GetLinetypeTitle uses.
        /// </summary>
        public static string GetUnicodeGreeting()
        {
            byte[] x = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24280))
            {
                x = new byte[26];
                x[0] = 0x48;
                x[1] = 0x00;
                x[2] = 0x65;
                x[3] = 0x00;
                x[4] = 0x6C;
                x[5] = 0x00;
                x[6] = 0x6C;
                x[7] = 0x00;
                x[8] = 0x6F;
                x[9] = 0x00;
                x[10] = 0x2C;
                x[11] = 0x00;
                x[12] = 0x20;
            }

            x[13] = 0x00;
            x[14] = 0x57;
            x[15] = 0x00;
            x[16] = 0x6F;
            x[17] = 0x00;
            x[18] = 0x72;
            x[19] = 0x00;
            x[20] = 0x6C;
            x[21] = 0x00;
            x[22] = 0x64;
            x[23] = 0x00;
            x[24] = 0x2E;
            x[25] = 0x00;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(x);
        }

        /// <summary>
        /// Encoding.UTF32 is little-endian with four bytes per code unit, so the 104 bytes decode
        /// to 26 characters. Bytes 0–57 are allocated and set only when gate 24284 reports
        /// disabled, and bytes 58–103 are written afterwards.
        /// </summary>
        public static string GetSiteAddress()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24284))
            {
                bytes = new byte[104];
                bytes[0] = 0x68;
                bytes[1] = 0x00;
                bytes[2] = 0x00;
                bytes[3] = 0x00;
                bytes[4] = 0x74;
                bytes[5] = 0x00;
                bytes[6] = 0x00;
                bytes[7] = 0x00;
                bytes[8] = 0x74;
                bytes[9] = 0x00;
                bytes[10] = 0x00;
                bytes[11] = 0x00;
                bytes[12] = 0x70;
                bytes[13] = 0x00;
                bytes[14] = 0x00;
                bytes[15] = 0x00;
                bytes[16] = 0x3A;
                bytes[17] = 0x00;
                bytes[18] = 0x00;
                bytes[19] = 0x00;
                bytes[20] = 0x2F;
                bytes[21] = 0x00;
                bytes[22] = 0x00;
                bytes[23] = 0x00;
                bytes[24] = 0x2F;
                bytes[25] = 0x00;
                bytes[26] = 0x00;
                bytes[27] = 0x00;
                bytes[28] = 0x77;
                bytes[29] = 0x00;
                bytes[30] = 0x00;
                bytes[31] = 0x00;
                bytes[32] = 0x77;
                bytes[33] = 0x00;
                bytes[34] = 0x00;
                bytes[35] = 0x00;
                bytes[36] = 0x77;
                bytes[37] = 0x00;
                bytes[38] = 0x00;
                bytes[39] = 0x00;
                bytes[40] = 0x2E;
                bytes[41] = 0x00;
                bytes[42] = 0x00;
                bytes[43] = 0x00;
                bytes[44] = 0x76;
                bytes[45] = 0x00;
                bytes[46] = 0x00;
                bytes[47] = 0x00;
                bytes[48] = 0x65;
                bytes[49] = 0x00;
                bytes[50] = 0x00;
                bytes[51] = 0x00;
                bytes[52] = 0x6E;
                bytes[53] = 0x00;
                bytes[54] = 0x00;
                bytes[55] = 0x00;
                bytes[56] = 0x64;
                bytes[57] = 0x00;
            }
            // Bytes 58 and 59 complete the four-byte group that starts at index 56 inside the
            // branch, so the split between the two stages falls in the middle of one code unit.
            bytes[58] = 0x00;
            bytes[59] = 0x00;
            bytes[60] = 0x6F;
            bytes[61] = 0x00;
            bytes[62] = 0x00;
            bytes[63] = 0x00;
            bytes[64] = 0x72;
            bytes[65] = 0x00;
            bytes[66] = 0x00;
            bytes[67] = 0x00;
            bytes[68] = 0x2E;
            bytes[69] = 0x00;
            bytes[70] = 0x00;
            bytes[71] = 0x00;
            bytes[72] = 0x65;
            bytes[73] = 0x00;
            bytes[74] = 0x00;
            bytes[75] = 0x00;
            bytes[76] = 0x78;
            bytes[77] = 0x00;
            bytes[78] = 0x00;
            bytes[79] = 0x00;
            bytes[80] = 0x61;
            bytes[81] = 0x00;
            bytes[82] = 0x00;
            bytes[83] = 0x00;
            bytes[84] = 0x6D;
            bytes[85] = 0x00;
            bytes[86] = 0x00;
            bytes[87] = 0x00;
            bytes[88] = 0x70;
            bytes[89] = 0x00;
            bytes[90] = 0x00;
            bytes[91] = 0x00;
            bytes[92] = 0x6C;
            bytes[93] = 0x00;
            bytes[94] = 0x00;
            bytes[95] = 0x00;
            bytes[96] = 0x65;
            bytes[97] = 0x00;
            bytes[98] = 0x00;
            bytes[99] = 0x00;
            bytes[100] = 0x2F;
            bytes[101] = 0x00;
            bytes[102] = 0x00;
            bytes[103] = 0x00;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to RunActionThirteen. GetSiteAddress is not called here.
        /// </summary>
        public static void RunSiteAddressSample()
        {
            RunActionThirteen();
        }

        /// <summary>
        /// Decodes 52 bytes as UTF-32, which gives 52 / 4 = 13 characters. Bytes 0–25 are set only
        /// when gate 24288 reports disabled, and the rest follow unconditionally.
        /// </summary>
        public static string GetLinetypeLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24288))
            {
                bytes = new byte[52];
                bytes[0] = 0x43;
                bytes[1] = 0x00;
                bytes[2] = 0x00;
                bytes[3] = 0x00;
                bytes[4] = 0x6F;
                bytes[5] = 0x00;
                bytes[6] = 0x00;
                bytes[7] = 0x00;
                bytes[8] = 0x6C;
                bytes[9] = 0x00;
                bytes[10] = 0x00;
                bytes[11] = 0x00;
                bytes[12] = 0x6F;
                bytes[13] = 0x00;
                bytes[14] = 0x00;
                bytes[15] = 0x00;
                bytes[16] = 0x72;
                bytes[17] = 0x00;
                bytes[18] = 0x00;
                bytes[19] = 0x00;
                bytes[20] = 0x4C;
                bytes[21] = 0x00;
                bytes[22] = 0x00;
                bytes[23] = 0x00;
                bytes[24] = 0x69;
                bytes[25] = 0x00;
            }
            // Bytes 26 and 27 finish the group that starts at index 24, so this split also falls
            // inside one code unit.
            bytes[26] = 0x00;
            bytes[27] = 0x00;
            bytes[28] = 0x6E;
            bytes[29] = 0x00;
            bytes[30] = 0x00;
            bytes[31] = 0x00;
            bytes[32] = 0x65;
            bytes[33] = 0x00;
            bytes[34] = 0x00;
            bytes[35] = 0x00;
            bytes[36] = 0x74;
            bytes[37] = 0x00;
            bytes[38] = 0x00;
            bytes[39] = 0x00;
            bytes[40] = 0x79;
            bytes[41] = 0x00;
            bytes[42] = 0x00;
            bytes[43] = 0x00;
            bytes[44] = 0x70;
            bytes[45] = 0x00;
            bytes[46] = 0x00;
            bytes[47] = 0x00;
            bytes[48] = 0x65;
            bytes[49] = 0x00;
            bytes[50] = 0x00;
            bytes[51] = 0x00;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to EnsureLayerAndLinetype, the same target as RunLinetypeSample.
        /// </summary>
        public static void RunLinetypeLabelSample()
        {
            EnsureLayerAndLinetype();
        }

        /// <summary>
        /// Forwards to RunPolylineHelper.
        /// </summary>
        public static void RunPolylineSetup3()
        {
            RunPolylineHelper();
        }

        /// <summary>
        /// Forwards to AddOrdinateDimension. Neither AddOrdinateDimension8 nor
        /// AddSecondOrdinateDimension2 is called on this path.
        /// </summary>
        public static void RunOrdinateSample()
        {
            AddOrdinateDimension();
        }

        /// <summary>
        /// Decodes 24 bytes as UTF-32, which gives 6 characters. The gated branch for 24292 fills
        /// bytes 0–11, exactly three whole groups, so here the split lands on a code-unit boundary.
        /// </summary>
        public static string GetEncodedLabel5()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24292))
            {
                bytes = new byte[24];
                bytes[0] = 0x6E;
                bytes[1] = 0x78;
                bytes[2] = 0x00;
                bytes[3] = 0x00;
                bytes[4] = 0x9A;
                bytes[5] = 0x5B;
                bytes[6] = 0x00;
                bytes[7] = 0x00;
                bytes[8] = 0x28;
                bytes[9] = 0x00;
                bytes[10] = 0x00;
                bytes[11] = 0x00;
            }
            bytes[12] = 0x26;
            bytes[13] = 0x00;
            bytes[14] = 0x00;
            bytes[15] = 0x00;
            bytes[16] = 0x45;
            bytes[17] = 0x00;
            bytes[18] = 0x00;
            bytes[19] = 0x00;
            bytes[20] = 0x29;
            bytes[21] = 0x00;
            bytes[22] = 0x00;
            bytes[23] = 0x00;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to RunCoordinateSetup.
        /// </summary>
        public static void RunEncodedLabelSample()
        {
            RunCoordinateSetup();
        }

        /// <summary>
        /// Uses the same layout as GetUnicodeGreeting: 26 bytes, indices 0–12 set inside the branch
        /// for gate 24296, and decoding through the encoding named by GetCodePage(52).
        /// </summary>
        public static string GetLinetypeTitle()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24296))
            {
                bytes = new byte[26];
                bytes[0] = 0x43;
                bytes[1] = 0x00;
                bytes[2] = 0x6F;
                bytes[3] = 0x00;
                bytes[4] = 0x6C;
                bytes[5] = 0x00;
                bytes[6] = 0x6F;
                bytes[7] = 0x00;
                bytes[8] = 0x72;
                bytes[9] = 0x00;
                bytes[10] = 0x4C;
                bytes[11] = 0x00;
                bytes[12] = 0x69;
            }
            bytes[13] = 0x00;
            bytes[14] = 0x6E;
            bytes[15] = 0x00;
            bytes[16] = 0x65;
            bytes[17] = 0x00;
            bytes[18] = 0x74;
            bytes[19] = 0x00;
            bytes[20] = 0x79;
            bytes[21] = 0x00;
            bytes[22] = 0x70;
            bytes[23] = 0x00;
            bytes[24] = 0x65;
            bytes[25] = 0x00;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to RunEleventhAction.
        /// </summary>
        public static void RunLinetypeTitleSample()
        {
            RunEleventhAction();
        }

        /// <summary>
        /// Decodes 13 bytes as UTF-8, with bytes 0–6 set only when gate 24300 reports disabled.
        /// UTF-8 is variable-length, so the resulting string can have fewer than 13 characters.
        /// </summary>
        public static string GetChineseCaption()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(24300))
            {
                bytes = new byte[13];
                bytes[0] = 0xE6;
                bytes[1] = 0x97;
                bytes[2] = 0x8B;
                bytes[3] = 0xE8;
                bytes[4] = 0xBD;
                bytes[5] = 0xAC;
                bytes[6] = 0xE8;

            }
            bytes[7] = 0xA7;
            bytes[8] = 0x92;
            bytes[9] = 0xE5;
            bytes[10] = 0xBA;
            bytes[11] = 0xA6;
            bytes[12] = 0x3A;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Forwards to RunUtf7LabelStep.
        /// </summary>
        public static void RunCaptionSample()
        {
            RunUtf7LabelStep();
        }

        /// <summary>
        /// Not gated. Decodes three bytes with the encoding named by GetCodePage(170), the same
        /// lookup GetGreetingText4 uses.
        /// </summary>
        public static string GetPrefixCode()
        {
            byte[] bytes = new byte[3];
            bytes[0] = 0x31;
            bytes[1] = 0x30;
            bytes[2] = 0x32;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Runs only when gate 24304 is enabled. It adds one closed six-vertex lightweight polyline
        /// and then scales it.
        /// </summary>
        public static void AddPolylineShape()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(24304))
            {
                Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                    OpenMode.ForRead) as BlockTable;
                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite) as BlockTableRecord;

                    Polyline acPoly = new Polyline();
                    acPoly.SetDatabaseDefaults();
                    // The AddVertexAt arguments are the vertex index, a 2D point, the bulge, the
                    // start width and the end width. A bulge of 0 gives a straight segment, and
                    // every bulge here is nonzero, so each segment is an arc.
                    acPoly.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(139.16,227.25), 158.28,233.24,182.15);
                    acPoly.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(154.105,165.38), 92.157,213.81,44.217);
                    acPoly.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(136.173,167.147), 244.41,253.204,212.166);
                    acPoly.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(25.232,97.106), 44.166,52.5,52.185);
                    acPoly.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(172.6,58.74), 151.8,220.88,13.41);
                    acPoly.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(153.136,55.83), 11.39,193.27,233.194);
                    // Closing adds a segment from vertex 5 back to vertex 0, and that segment
                    // takes its bulge and widths from vertex 5.
                    acPoly.Closed = true;
                    // The polyline is scaled by 200.54 about the base point, so each vertex's
                    // offset from the base is multiplied by 200.54. For example, vertex 0 at
                    // (139.16, 227.25) is offset (58.972, 30.008) from the base's XY and moves to
                    // about (11906.43, 6215.05).
                    acPoly.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(200.54,new Autodesk.AutoCAD.Geometry.Point3d(80.188,197.242,113.48)));

                    // The polyline is scaled before it is appended, so it enters the database
                    // already at its final size.
                    acBlkTblRec.AppendEntity(acPoly);
                    acTrans.AddNewlyCreatedDBObject(acPoly, true);
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards to RunTableHelper. AddPolylineShape is not called on this path.
        /// </summary>
        public static void RunPolylineShapeSample()
        {
            RunTableHelper();
        }

        /// <summary>
        /// Uses the same early-return gate pattern as DrawSampleLine: when 24308 is enabled nothing
        /// is added. Otherwise it adds one radial dimension to model space.
        /// </summary>
        public static void AddRadialDimension3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(24308))
            {
                return;
            }

            Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                OpenMode.ForWrite) as BlockTableRecord;

                RadialDimension acRds = new RadialDimension();

                acRds.SetDatabaseDefaults();
                // The measured radius is taken from Center to ChordPoint. LeaderLength then
                // extends the leader beyond the chord point by 5.215 drawing units.
                acRds.Center = new Autodesk.AutoCAD.Geometry.Point3d(193.63,114.225,91.119);
                acRds.ChordPoint = new Autodesk.AutoCAD.Geometry.Point3d(82.85,75.129,226.18);
                acRds.LeaderLength = 5.215;
                
                // As in the ordinate routines, the current dimension style is assigned after
                // SetDatabaseDefaults.
                acRds.DimensionStyle = acCurDb.Dimstyle;
                acBlkTblRec.AppendEntity(acRds);
                acTrans.AddNewlyCreatedDBObject(acRds, true);
                acTrans.Commit();
            }
        }

        /// <summary>
        /// Calls AddRadialDimension3 in this class, so gate 24308 decides whether this entry point
        /// draws anything.
        /// </summary>
        public static void RunRadialDimensionSample()
        {
            AddRadialDimension3();
        }

        /// <summary>
        /// Forwards to ApplyNamedLinetypeLayer.
        /// </summary>
        public static void RunHelperSample()
        {
            ApplyNamedLinetypeLayer();
        }

        /// <summary>
        /// Forwards to RunLayerPurge.
        /// </summary>
        public static void RunFinalSample()
        {
            RunLayerPurge();
        }
    }
}
