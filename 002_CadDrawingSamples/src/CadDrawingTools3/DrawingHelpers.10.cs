/*
 * Collects static helpers for an AutoCAD add-in. Most of them build a string from a byte array and
 * decode it with a chosen encoding, and each of these consults FeatureFlags2.FeatureGate.IsEnabled
 * with its own numeric id before filling the first part of the buffer. Two routines edit the
 * active drawing inside a transaction: one adds a feature control frame to model space and the
 * other sets the current linetype's description. A settings pair copies the direct child elements
 * of ConfigDocument's root into SettingsMap and later writes SettingsMap back and saves to
 * ConfigPath, so a load has to run before a save. The remaining public methods take no arguments
 * and forward to a single helper, and several of them end up in the same routine.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Management;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;
using System.Web;
using System.Web.Services;
using System.Xml.Serialization;

namespace CadDrawingTools3
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Builds a 42-byte buffer in two stages. The array is allocated and bytes 0 to 20 are set
        /// only inside the branch taken when gate 5856 is off, and bytes 21 to 41 are written after
        /// the branch. The bytes form 21 two-byte units whose second byte is zero. The branch stops
        /// partway through the eleventh unit: byte 20 is set inside it and byte 21 after it.
        /// </summary>
        public static string GetFeatureFrameText()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5856))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[42];
                bytes[0] = 76;
                bytes[1] = 0;
                bytes[2] = 105;
                bytes[3] = 0;
                bytes[4] = 110;
                bytes[5] = 0;
                bytes[6] = 101;
                bytes[7] = 0;
                bytes[8] = 115;
                bytes[9] = 0;
                bytes[10] = 83;
                bytes[11] = 0;
                bytes[12] = 112;
                bytes[13] = 0;
                bytes[14] = 97;
                bytes[15] = 0;
                bytes[16] = 99;
                bytes[17] = 0;
                bytes[18] = 105;
                bytes[19] = 0;
                bytes[20] = 110;
            }
            bytes[21] = 0;
            bytes[22] = 103;
            bytes[23] = 0;
            bytes[24] = 84;
            bytes[25] = 0;
            bytes[26] = 111;
            bytes[27] = 0;
            bytes[28] = 108;
            bytes[29] = 0;
            bytes[30] = 101;
            bytes[31] = 0;
            bytes[32] = 114;
            bytes[33] = 0;
            bytes[34] = 97;
            bytes[35] = 0;
            bytes[36] = 110;
            bytes[37] = 0;
            bytes[38] = 99;
            bytes[39] = 0;
            bytes[40] = 101;
            bytes[41] = 0;
            // The encoding is not fixed here. GetEncoding receives whatever code page number
            // GetCodePage(52) returns, and it throws if the runtime has no encoding for that
            // number.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Has no logic of its own and runs AddFeatureControlFrame7 below, so any gating comes from
        /// that method's own flag check.
        /// </summary>
        public static void RunPrimaryAction()
        {
            AddFeatureControlFrame7();
        }

        /// <summary>
        /// Delegates entirely to RunStepV, so any guard or transaction belongs to that routine.
        /// </summary>
        public static void RunSecondaryAction()
        {
            RunStepV();
        }

        /// <summary>
        /// Adds one feature control frame to model space only when gate 5860 is enabled. Otherwise
        /// it returns without opening a transaction or touching the drawing.
        /// </summary>
        public static void AddFeatureControlFrame7()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(5860))
            {
                // Works on the database of the drawing that has focus, so the frame lands in
                // whichever document is active when the command runs.
                Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // Opens the block table for read only to look up the model space id. Model
                    // space itself is opened ForWrite because AppendEntity needs an owner that is
                    // open for write.
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var point = new FeatureControlFrame();
                    // SetDatabaseDefaults runs before the explicit assignments so that layer,
                    // color and similar properties come from the database's current settings. The
                    // next two lines then override only the text and the location.
                    point.SetDatabaseDefaults();
                    point.Text = GetCodePageWideTemplate();
                    // The insertion point is fixed at (5, 5, 0) in world coordinates, so repeated
                    // runs stack frames at the same spot.
                    point.Location = new Autodesk.AutoCAD.Geometry.Point3d(5.0, 5.0, 0.0);
                    // Both steps are needed. AppendEntity makes model space own the new frame, and
                    // AddNewlyCreatedDBObject registers it with the transaction. Commit then makes
                    // the addition permanent, and disposing the transaction without Commit would
                    // abort it and discard the frame.
                    blockTableRecord.AppendEntity(point);
                    transaction.AddNewlyCreatedDBObject(point, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards to RunRefreshStep. RunAlternateActionAgain also routes through here.
        /// </summary>
        public static void RunAlternateAction()
        {
            RunRefreshStep();
        }

        /// <summary>
        /// Forwards to RunNamedActionCore, which ends in ApplyLinetypeDescription2.
        /// </summary>
        public static void RunNamedAction()
        {
            RunNamedActionCore();
        }

        /// <summary>
        /// Replaces SettingsMap with a fresh dictionary on every call, so keys from an earlier load
        /// that no longer appear in the document are dropped. Only direct children of the root
        /// element are read, and deeper elements never become keys.
        /// </summary>
        public static void LoadSettingsFromXml()
        {
            SettingsMap = new Dictionary<string, string>();
            XmlNodeList childNodes = ConfigDocument.DocumentElement.ChildNodes;
            foreach (XmlNode xmlNode in childNodes)
            {
                // Skips comments, whitespace and text nodes. For example, a root with children A
                // holding 1, a comment, and B holding 2 yields exactly two entries: A mapped to
                // "1" and B mapped to "2".
                if (xmlNode.NodeType == XmlNodeType.Element)
                {
                    // Add throws ArgumentException when two sibling elements share a name, which
                    // leaves SettingsMap filled only up to that element. InnerText joins the text
                    // of all nested descendants into one value.
                    SettingsMap.Add(xmlNode.Name, xmlNode.InnerText);
                }
            }
        }

        /// <summary>
        /// The buffer is 18 bytes long. Bytes 0 to 8 are allocated and set only when gate 5864 is
        /// off, and bytes 9 to 17 follow the branch. The whole buffer is decoded with
        /// Encoding.UTF7.
        /// </summary>
        public static string GetAreaLabelPrefix2()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5864))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[18];
                bytes[0] = 65;
                bytes[1] = 114;
                bytes[2] = 101;
                bytes[3] = 97;
                bytes[4] = 32;
                bytes[5] = 111;
                bytes[6] = 102;
                bytes[7] = 32;
                bytes[8] = 112;
            }
            bytes[9] = 111;
            bytes[10] = 108;
            bytes[11] = 121;
            bytes[12] = 108;
            bytes[13] = 105;
            bytes[14] = 110;
            bytes[15] = 101;
            bytes[16] = 58;
            bytes[17] = 32;
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Builds a 32-byte buffer of 16 two-byte units. Bytes 0 to 15 are set only when gate 5868
        /// is off, and that branch ends exactly on a unit boundary. The buffer is decoded with the
        /// code page from GetCodePage(52).
        /// </summary>
        public static string GetIgnoreSettingName()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5868))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[32];
                bytes[0] = 73;
                bytes[1] = 0;
                bytes[2] = 103;
                bytes[3] = 0;
                bytes[4] = 110;
                bytes[5] = 0;
                bytes[6] = 111;
                bytes[7] = 0;
                bytes[8] = 114;
                bytes[9] = 0;
                bytes[10] = 101;
                bytes[11] = 0;
                bytes[12] = 83;
                bytes[13] = 0;
                bytes[14] = 104;
                bytes[15] = 0;
            }
            bytes[16] = 111;
            bytes[17] = 0;
            bytes[18] = 114;
            bytes[19] = 0;
            bytes[20] = 116;
            bytes[21] = 0;
            bytes[22] = 76;
            bytes[23] = 0;
            bytes[24] = 105;
            bytes[25] = 0;
            bytes[26] = 110;
            bytes[27] = 0;
            bytes[28] = 101;
            bytes[29] = 0;
            bytes[30] = 115;
            bytes[31] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Encoding.UTF32 is little-endian with four bytes per character, so this 72-byte buffer
        /// gives 18 characters. The branch taken when gate 5872 is off fills the first 9 characters
        /// (bytes 0 to 35), and the other 9 are written afterward.
        /// </summary>
        public static string GetTerminatorName()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5872))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[72];
                bytes[0] = 73;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 115;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 67;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 101;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 108;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 108;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
                bytes[24] = 66;
                bytes[25] = 0;
                bytes[26] = 0;
                bytes[27] = 0;
                bytes[28] = 111;
                bytes[29] = 0;
                bytes[30] = 0;
                bytes[31] = 0;
                bytes[32] = 114;
                bytes[33] = 0;
                bytes[34] = 0;
                bytes[35] = 0;
            }
            bytes[36] = 100;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 101;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 114;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 65;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            bytes[52] = 114;
            bytes[53] = 0;
            bytes[54] = 0;
            bytes[55] = 0;
            bytes[56] = 111;
            bytes[57] = 0;
            bytes[58] = 0;
            bytes[59] = 0;
            bytes[60] = 117;
            bytes[61] = 0;
            bytes[62] = 0;
            bytes[63] = 0;
            bytes[64] = 110;
            bytes[65] = 0;
            bytes[66] = 0;
            bytes[67] = 0;
            bytes[68] = 100;
            bytes[69] = 0;
            bytes[70] = 0;
            bytes[71] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to Initialize and adds nothing around the call.
        /// </summary>
        public static void RunDimensionAction()
        {
            Initialize();
        }

        /// <summary>
        /// Forwards to RunPrefixSetup.
        /// </summary>
        public static void RunLayerAction()
        {
            RunPrefixSetup();
        }

        /// <summary>
        /// Forwards to RunBuildStep.
        /// </summary>
        public static void RunHatchAction()
        {
            RunBuildStep();
        }

        /// <summary>
        /// Forwards to AddLabeledPointsColumn.
        /// </summary>
        public static void RunTextAction()
        {
            AddLabeledPointsColumn();
        }

        /// <summary>
        /// The buffer is 16 bytes long. The first 8 bytes are set only when gate 5876 is off and
        /// the last 8 after the branch, and the result is decoded with Encoding.UTF7.
        /// </summary>
        public static string GetExtensionTypeName()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5876))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[16];
                bytes[0] = 73;
                bytes[1] = 115;
                bytes[2] = 65;
                bytes[3] = 112;
                bytes[4] = 112;
                bytes[5] = 108;
                bytes[6] = 121;
                bytes[7] = 84;
            }
            bytes[8] = 101;
            bytes[9] = 120;
            bytes[10] = 116;
            bytes[11] = 67;
            bytes[12] = 111;
            bytes[13] = 108;
            bytes[14] = 111;
            bytes[15] = 114;
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Uses 11 bytes, 6 inside the branch for gate 5880 and 5 after it. The byte values are the
        /// same as in GetExcelProcessName, but this method decodes with the code page from
        /// GetCodePage(170) while that one uses UTF-7. The two results match only if both encodings
        /// map these bytes alike.
        /// </summary>
        public static string GetProcessName()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5880))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[11];
                bytes[0] = 67;
                bytes[1] = 114;
                bytes[2] = 101;
                bytes[3] = 97;
                bytes[4] = 116;
                bytes[5] = 101;
            }
            bytes[6] = 69;
            bytes[7] = 120;
            bytes[8] = 99;
            bytes[9] = 101;
            bytes[10] = 108;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Uses 12 bytes, 6 set when gate 5884 is off and 6 set after. Like GetProcessName, it
        /// decodes with the code page from GetCodePage(170).
        /// </summary>
        public static string GetContainerName()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5884))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[12];
                bytes[0] = 82;
                bytes[1] = 111;
                bytes[2] = 119;
                bytes[3] = 67;
                bytes[4] = 111;
                bytes[5] = 110;
            }
            bytes[6] = 110;
            bytes[7] = 101;
            bytes[8] = 99;
            bytes[9] = 116;
            bytes[10] = 111;
            bytes[11] = 114;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Copies each SettingsMap value into the root child element of the same name, then saves.
        /// The dictionary indexer throws KeyNotFoundException for an element whose name is not a
        /// key, so a load must have filled SettingsMap from the same document first. If it throws,
        /// the document is left partly updated and nothing is written to disk. Keys with no
        /// matching element are never written, because adding a key does not create an element.
        /// </summary>
        public static void SaveSettingsToXml()
        {
            XmlNodeList childNodes = ConfigDocument.DocumentElement.ChildNodes;
            foreach (XmlNode xmlNode in childNodes)
            {
                if (xmlNode.NodeType == XmlNodeType.Element)
                {
                    xmlNode.InnerText = SettingsMap[xmlNode.Name];
                }
            }
            // Writes the entire ConfigDocument to ConfigPath and overwrites that file. Nodes the
            // loop did not touch, such as comments, are kept.
            ConfigDocument.Save(ConfigPath);
        }

        /// <summary>
        /// Builds 78 bytes, which form 39 two-byte units. The branch for gate 5888 sets bytes 0 to
        /// 38, so the twentieth unit is split: its first byte (index 38) is set inside the branch
        /// and its zero second byte (index 39) after it. The result is decoded with the code page
        /// from GetCodePage(52).
        /// </summary>
        public static string GetNumericFormatPattern()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5888))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[78];
                bytes[0] = 123;
                bytes[1] = 0;
                bytes[2] = 92;
                bytes[3] = 0;
                bytes[4] = 70;
                bytes[5] = 0;
                bytes[6] = 103;
                bytes[7] = 0;
                bytes[8] = 100;
                bytes[9] = 0;
                bytes[10] = 116;
                bytes[11] = 0;
                bytes[12] = 59;
                bytes[13] = 0;
                bytes[14] = 106;
                bytes[15] = 0;
                bytes[16] = 125;
                bytes[17] = 0;
                bytes[18] = 37;
                bytes[19] = 0;
                bytes[20] = 37;
                bytes[21] = 0;
                bytes[22] = 118;
                bytes[23] = 0;
                bytes[24] = 123;
                bytes[25] = 0;
                bytes[26] = 92;
                bytes[27] = 0;
                bytes[28] = 70;
                bytes[29] = 0;
                bytes[30] = 103;
                bytes[31] = 0;
                bytes[32] = 100;
                bytes[33] = 0;
                bytes[34] = 116;
                bytes[35] = 0;
                bytes[36] = 59;
                bytes[37] = 0;
                bytes[38] = 110;
            }
            bytes[39] = 0;
            bytes[40] = 125;
            bytes[41] = 0;
            bytes[42] = 49;
            bytes[43] = 0;
            bytes[44] = 57;
            bytes[45] = 0;
            bytes[46] = 48;
            bytes[47] = 0;
            bytes[48] = 46;
            bytes[49] = 0;
            bytes[50] = 57;
            bytes[51] = 0;
            bytes[52] = 51;
            bytes[53] = 0;
            bytes[54] = 37;
            bytes[55] = 0;
            bytes[56] = 37;
            bytes[57] = 0;
            bytes[58] = 118;
            bytes[59] = 0;
            bytes[60] = 37;
            bytes[61] = 0;
            bytes[62] = 37;
            bytes[63] = 0;
            bytes[64] = 118;
            bytes[65] = 0;
            bytes[66] = 37;
            bytes[67] = 0;
            bytes[68] = 37;
            bytes[69] = 0;
            bytes[70] = 118;
            bytes[71] = 0;
            bytes[72] = 37;
            bytes[73] = 0;
            bytes[74] = 37;
            bytes[75] = 0;
            bytes[76] = 118;
            bytes[77] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Its body is identical to LoadSettingsFromXml. RunLoadAction calls this copy, so a change
        /// to one copy does not reach callers of the other.
        /// </summary>
        public static void ReloadSettingsFromXml()
        {
            SettingsMap = new Dictionary<string, string>();
            XmlNodeList childNodes = ConfigDocument.DocumentElement.ChildNodes;
            foreach (XmlNode xmlNode in childNodes)
            {
                if (xmlNode.NodeType == XmlNodeType.Element)
                {
                    SettingsMap.Add(xmlNode.Name, xmlNode.InnerText);
                }
            }
        }

        /// <summary>
        /// Forwards to RunStepAA.
        /// </summary>
        public static void RunAuxiliaryAction()
        {
            RunStepAA();
        }

        /// <summary>
        /// Its body is identical to SaveSettingsToXml and carries the same requirement that every
        /// element name be a key. RunSaveAction calls SaveSettingsToXml, not this copy.
        /// </summary>
        public static void PersistSettingsToXml()
        {
            XmlNodeList childNodes = ConfigDocument.DocumentElement.ChildNodes;
            foreach (XmlNode xmlNode in childNodes)
            {
                if (xmlNode.NodeType == XmlNodeType.Element)
                {
                    xmlNode.InnerText = SettingsMap[xmlNode.Name];
                }
            }
            ConfigDocument.Save(ConfigPath);
        }

        /// <summary>
        /// The 52-byte UTF-32 buffer gives 13 characters. The branch for gate 5892 sets bytes 0 to
        /// 25, which ends inside the seventh character: byte 24 is set in the branch and bytes 25
        /// to 27 are zero, with byte 25 set inside the branch and bytes 26 and 27 after it.
        /// </summary>
        public static string GetDemoMessageText()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5892))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[52];
                bytes[0] = 72;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 101;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 108;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 108;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 111;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 44;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
                bytes[24] = 32;
                bytes[25] = 0;
            }
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 87;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 111;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 114;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 108;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 100;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 46;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to PickPolylineAndShowArea.
        /// </summary>
        public static void RunImportAction()
        {
            PickPolylineAndShowArea();
        }

        /// <summary>
        /// Uses the first ApplyLinetypeDescription. RunNamedAction and RunPostProcessAction use the
        /// second copy instead.
        /// </summary>
        public static void RunRefreshAction()
        {
            ApplyLinetypeDescription();
        }

        /// <summary>
        /// Uses 14 bytes, 7 set when gate 5896 is off and 7 after. It decodes with the code page
        /// from GetCodePage(170).
        /// </summary>
        public static string GetTextStyleName()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5896))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[14];
                bytes[0] = 82;
                bytes[1] = 97;
                bytes[2] = 110;
                bytes[3] = 103;
                bytes[4] = 101;
                bytes[5] = 84;
                bytes[6] = 101;
            }
            bytes[7] = 120;
            bytes[8] = 116;
            bytes[9] = 83;
            bytes[10] = 116;
            bytes[11] = 121;
            bytes[12] = 108;
            bytes[13] = 101;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to RunLineStep.
        /// </summary>
        public static void RunCleanupAction()
        {
            RunLineStep();
        }

        /// <summary>
        /// Forwards to RunNinthStage.
        /// </summary>
        public static void RunResetAction()
        {
            RunNinthStage();
        }

        /// <summary>
        /// Forwards to RunYaSample.
        /// </summary>
        public static void RunCommitAction()
        {
            RunYaSample();
        }

        /// <summary>
        /// The 32-byte UTF-32 buffer gives 8 characters. The first 4 characters (bytes 0 to 15) are
        /// filled in the branch for gate 5900 and the remaining 4 after it.
        /// </summary>
        public static string GetReportTitle()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5900))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[32];
                bytes[0] = 73;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 115;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 82;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 101;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
            }
            bytes[16] = 112;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 111;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            bytes[24] = 114;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 116;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Has an empty body, so calling it changes nothing.
        /// </summary>
        public static void EmptyHandler2()
        {
        }

        /// <summary>
        /// Uses 13 bytes, 7 inside the branch for gate 5904 and 6 after it. The buffer is decoded
        /// with Encoding.UTF7.
        /// </summary>
        public static string GetErrorMessage()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5904))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[13];
                bytes[0] = 69;
                bytes[1] = 120;
                bytes[2] = 116;
                bytes[3] = 101;
                bytes[4] = 114;
                bytes[5] = 105;
                bytes[6] = 111;
            }
            bytes[7] = 114;
            bytes[8] = 32;
            bytes[9] = 87;
            bytes[10] = 97;
            bytes[11] = 108;
            bytes[12] = 108;
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Sets the description of the drawing's current linetype. Celtype holds the object id of
        /// that linetype record, and the record is opened ForWrite so the assignment is allowed.
        /// </summary>
        public static void ApplyLinetypeDescription()
        {
            Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                LinetypeTableRecord linetypeTableRecord = transaction.GetObject(database.Celtype, OpenMode.ForWrite) as LinetypeTableRecord;
                // The text comes from GetExteriorLabel. If that call throws, Commit is never
                // reached and disposing the transaction leaves the record unchanged.
                linetypeTableRecord.AsciiDescription = GetExteriorLabel();
                transaction.Commit();
            }
        }

        /// <summary>
        /// The linetype description is committed in its own transaction before RunSettingsCommandC
        /// starts. The next step therefore sees the new description, and a failure there does not
        /// roll it back.
        /// </summary>
        public static void RunFullRefresh()
        {
            ApplyLinetypeDescription();
            RunSettingsCommandC();
        }

        /// <summary>
        /// Uses 21 bytes, 11 set when gate 5908 is off and 10 after. The buffer is decoded with
        /// Encoding.UTF7.
        /// </summary>
        public static string GetLinetypeSpacingKey()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5908))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[21];
                bytes[0] = 76;
                bytes[1] = 105;
                bytes[2] = 110;
                bytes[3] = 101;
                bytes[4] = 115;
                bytes[5] = 83;
                bytes[6] = 112;
                bytes[7] = 97;
                bytes[8] = 99;
                bytes[9] = 105;
                bytes[10] = 110;
            }
            bytes[11] = 103;
            bytes[12] = 84;
            bytes[13] = 111;
            bytes[14] = 108;
            bytes[15] = 101;
            bytes[16] = 114;
            bytes[17] = 97;
            bytes[18] = 110;
            bytes[19] = 99;
            bytes[20] = 101;
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// The 52-byte UTF-32 buffer gives 13 characters. As in GetDemoMessageText, the branch for
        /// gate 5912 ends at byte 25, inside the seventh character.
        /// </summary>
        public static string GetTextPointName()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5912))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[52];
                bytes[0] = 84;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 101;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 120;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 116;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 66;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 97;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
                bytes[24] = 115;
                bytes[25] = 0;
            }
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 101;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 80;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 111;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 105;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 110;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 116;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to InvokeNtaStep.
        /// </summary>
        public static void RunFinalizeAction()
        {
            InvokeNtaStep();
        }

        /// <summary>
        /// Runs RunValidationAction, which in turn calls ApplyLinetypeDescription2, so this is two
        /// hops from the linetype edit.
        /// </summary>
        public static void RunPostProcessAction()
        {
            RunValidationAction();
        }

        /// <summary>
        /// Has no gate. The 4 bytes are always allocated and set here and decode under UTF-32 to
        /// exactly one character.
        /// </summary>
        public static string GetPathSeparator()
        {
            byte[] bytes = new byte[4];
            bytes[0] = 92;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Routes to SaveSettingsToXml, so it needs SettingsMap to have been loaded from the
        /// current document.
        /// </summary>
        public static void RunSaveAction()
        {
            SaveSettingsToXml();
        }

        /// <summary>
        /// Builds 40 bytes of 20 two-byte units. The branch for gate 5916 covers the first 10 units
        /// (bytes 0 to 19), and the buffer is decoded with the code page from GetCodePage(52).
        /// </summary>
        public static string GetSpacingCharacterName()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5916))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[40];
                bytes[0] = 82;
                bytes[1] = 0;
                bytes[2] = 111;
                bytes[3] = 0;
                bytes[4] = 119;
                bytes[5] = 0;
                bytes[6] = 115;
                bytes[7] = 0;
                bytes[8] = 83;
                bytes[9] = 0;
                bytes[10] = 112;
                bytes[11] = 0;
                bytes[12] = 97;
                bytes[13] = 0;
                bytes[14] = 99;
                bytes[15] = 0;
                bytes[16] = 105;
                bytes[17] = 0;
                bytes[18] = 110;
                bytes[19] = 0;
            }
            bytes[20] = 103;
            bytes[21] = 0;
            bytes[22] = 84;
            bytes[23] = 0;
            bytes[24] = 111;
            bytes[25] = 0;
            bytes[26] = 108;
            bytes[27] = 0;
            bytes[28] = 101;
            bytes[29] = 0;
            bytes[30] = 114;
            bytes[31] = 0;
            bytes[32] = 97;
            bytes[33] = 0;
            bytes[34] = 110;
            bytes[35] = 0;
            bytes[36] = 99;
            bytes[37] = 0;
            bytes[38] = 101;
            bytes[39] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Routes to ReloadSettingsFromXml, which rebuilds SettingsMap from scratch.
        /// </summary>
        public static void RunLoadAction()
        {
            ReloadSettingsFromXml();
        }

        /// <summary>
        /// Adds one more level of forwarding through RunAlternateAction to RunRefreshStep.
        /// </summary>
        public static void RunAlternateActionAgain()
        {
            RunAlternateAction();
        }

        /// <summary>
        /// Its body matches ApplyLinetypeDescription line for line. RunNamedActionCore and
        /// RunValidationAction reach this copy, while RunRefreshAction and RunFullRefresh use the
        /// other.
        /// </summary>
        public static void ApplyLinetypeDescription2()
        {
            Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                LinetypeTableRecord linetypeTableRecord = transaction.GetObject(database.Celtype, OpenMode.ForWrite) as LinetypeTableRecord;
                linetypeTableRecord.AsciiDescription = GetExteriorLabel();
                transaction.Commit();
            }
        }

        /// <summary>
        /// The 64-byte UTF-32 buffer gives 16 characters. The first 8 (bytes 0 to 31) are set in
        /// the branch for gate 5920 and the last 8 after it.
        /// </summary>
        public static string GetCoordinateSystemName()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5920))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[64];
                bytes[0] = 67;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 111;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 111;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 114;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 100;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 105;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
                bytes[24] = 110;
                bytes[25] = 0;
                bytes[26] = 0;
                bytes[27] = 0;
                bytes[28] = 97;
                bytes[29] = 0;
                bytes[30] = 0;
                bytes[31] = 0;
            }
            bytes[32] = 116;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 101;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 83;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 121;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 115;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            bytes[52] = 116;
            bytes[53] = 0;
            bytes[54] = 0;
            bytes[55] = 0;
            bytes[56] = 101;
            bytes[57] = 0;
            bytes[58] = 0;
            bytes[59] = 0;
            bytes[60] = 109;
            bytes[61] = 0;
            bytes[62] = 0;
            bytes[63] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to ApplyLinetypeDescription2.
        /// </summary>
        public static void RunNamedActionCore()
        {
            ApplyLinetypeDescription2();
        }

        /// <summary>
        /// Forwards to RunLineSetup.
        /// </summary>
        public static void RunLineAction()
        {
            RunLineSetup();
        }

        /// <summary>
        /// Uses 11 bytes, 6 inside the branch for gate 5924 and 5 after it, decoded with UTF-7. The
        /// byte values equal those in GetProcessName.
        /// </summary>
        public static string GetExcelProcessName()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5924))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[11];
                bytes[0] = 67;
                bytes[1] = 114;
                bytes[2] = 101;
                bytes[3] = 97;
                bytes[4] = 116;
                bytes[5] = 101;
            }
            bytes[6] = 69;
            bytes[7] = 120;
            bytes[8] = 99;
            bytes[9] = 101;
            bytes[10] = 108;
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Uses 11 bytes, 6 set when gate 5928 is off and 5 after. Every value is below 128, so
        /// UTF-8 decodes each byte to one character, giving 11 characters.
        /// </summary>
        public static string GetConvertModeName3()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5928))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[11];
                bytes[0] = 67;
                bytes[1] = 111;
                bytes[2] = 110;
                bytes[3] = 118;
                bytes[4] = 101;
                bytes[5] = 114;
            }
            bytes[6] = 116;
            bytes[7] = 77;
            bytes[8] = 111;
            bytes[9] = 100;
            bytes[10] = 101;
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Forwards to RunFinalStep.
        /// </summary>
        public static void RunPrepareAction()
        {
            RunFinalStep();
        }

        /// <summary>
        /// Uses 18 bytes, 9 in the branch for gate 5932 and 9 after. All values are below 128, so
        /// UTF-8 yields 18 characters.
        /// </summary>
        public static string GetBorderAroundName()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5932))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[18];
                bytes[0] = 73;
                bytes[1] = 115;
                bytes[2] = 67;
                bytes[3] = 101;
                bytes[4] = 108;
                bytes[5] = 108;
                bytes[6] = 66;
                bytes[7] = 111;
                bytes[8] = 114;
            }
            bytes[9] = 100;
            bytes[10] = 101;
            bytes[11] = 114;
            bytes[12] = 65;
            bytes[13] = 114;
            bytes[14] = 111;
            bytes[15] = 117;
            bytes[16] = 110;
            bytes[17] = 100;
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Builds 22 bytes, which form 11 two-byte units. The branch for gate 5936 stops at byte
        /// 10, so the sixth unit's first byte is set inside it and its zero second byte (index 11)
        /// after it.
        /// </summary>
        public static string GetExcelCreateName()
        {
            byte[] bytes;
            if (FeatureFlags2.FeatureGate.IsEnabled(5936))
            {
                bytes = null;
            }
            else
            {
                bytes = new byte[22];
                bytes[0] = 67;
                bytes[1] = 0;
                bytes[2] = 114;
                bytes[3] = 0;
                bytes[4] = 101;
                bytes[5] = 0;
                bytes[6] = 97;
                bytes[7] = 0;
                bytes[8] = 116;
                bytes[9] = 0;
                bytes[10] = 101;
            }
            bytes[11] = 0;
            bytes[12] = 69;
            bytes[13] = 0;
            bytes[14] = 120;
            bytes[15] = 0;
            bytes[16] = 99;
            bytes[17] = 0;
            bytes[18] = 101;
            bytes[19] = 0;
            bytes[20] = 108;
            bytes[21] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Runs AddTwoCirclesWithCopies and then ShowGreeting, in that order. RunStartupSequence2
        /// performs the same two calls.
        /// </summary>
        public static void RunInitializeAll()
        {
            AddTwoCirclesWithCopies();
            ShowGreeting();
        }

        /// <summary>
        /// Has no gate. It builds one two-byte unit and decodes it with the code page from
        /// GetCodePage(52).
        /// </summary>
        public static string GetBackslashText4()
        {
            byte[] bytes = new byte[2];
            bytes[0] = 92;
            bytes[1] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to ApplyLinetypeDescription2, which is the same target as RunNamedActionCore.
        /// </summary>
        public static void RunValidationAction()
        {
            ApplyLinetypeDescription2();
        }

        /// <summary>
        /// Forwards to RunPointStep.
        /// </summary>
        public static void RunCompleteAction()
        {
            RunPointStep();
        }

        /// <summary>
        /// Repeats RunInitializeAll's two calls in the same order, so a change to the sequence has
        /// to be made in both methods.
        /// </summary>
        public static void RunStartupSequence2()
        {
            AddTwoCirclesWithCopies();
            ShowGreeting();
        }
    }
}
