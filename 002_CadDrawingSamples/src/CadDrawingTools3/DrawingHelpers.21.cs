/*
 * Builds key-name strings from byte arrays and decodes them with an encoding that FeatureGate
 * selects by name. LoadSettings2 copies settings into the Tolerances fields when gate 6956 is on.
 * Each value is read from SettingsMap under a key returned by a label helper, then converted to
 * the field's type.
 */
using CadDrawingTools3;
using Settings;
using FeatureFlags2;
using System;
using System.Text;
using System.Windows.Forms;

namespace CadDrawingTools3
{
    public static partial class DrawingHelpers
    {
        public static string GetFirstKeyName()
        {
            byte[] bytes = null;
            // The first eleven bytes are set here only while gate 6948 is off; bytes 11 to 20 are
            // written unconditionally afterwards.
            if (!FeatureGate.IsEnabled(6948))
            {
                bytes = new byte[21];
                bytes[0] = 72;
                bytes[1] = 111;
                bytes[2] = 114;
                bytes[3] = 105;
                bytes[4] = 122;
                bytes[5] = 111;
                bytes[6] = 110;
                bytes[7] = 116;
                bytes[8] = 97;
                bytes[9] = 108;
                bytes[10] = 65;
            }
            bytes[11] = 108;
            bytes[12] = 97;
            bytes[13] = 108;
            bytes[14] = 105;
            bytes[15] = 103;
            bytes[16] = 110;
            bytes[17] = 109;
            bytes[18] = 101;
            bytes[19] = 110;
            bytes[20] = 116;
            // GetCodePage's result is passed as a string, so GetEncoding looks the encoding up by
            // name, and the decoded text depends on that encoding.
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static void Initialize()
        {
            // Initialize calls only LoadSettingsFromXml; it does not call LoadSettings2.
            LoadSettingsFromXml();
        }
        public static string GetSecondKeyName()
        {
            byte[] bytes = null;
            // The same pattern as GetFirstKeyName: bytes 0 to 7 are set only while gate 6952 is
            // off, and bytes 8 to 15 always.
            if (!FeatureGate.IsEnabled(6952))
            {
                bytes = new byte[16];
                bytes[0] = 68;
                bytes[1] = 105;
                bytes[2] = 102;
                bytes[3] = 102;
                bytes[4] = 82;
                bytes[5] = 111;
                bytes[6] = 119;
                bytes[7] = 67;
            }
            bytes[8] = 111;
            bytes[9] = 110;
            bytes[10] = 110;
            bytes[11] = 101;
            bytes[12] = 99;
            bytes[13] = 116;
            bytes[14] = 111;
            bytes[15] = 114;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static string GetSingleCharText()
        {
            byte[] bytes = new byte[1];
            bytes[0] = 110;
            // A single byte below 128 decodes in UTF-8 to exactly one character.
            return Encoding.UTF8.GetString(bytes);
        }
        public static void LoadSettings2()
        {
            // While gate 6956 is off, nothing is assigned and every Tolerances field keeps its
            // previous value.
            if (FeatureGate.IsEnabled(6956))
            {
                // Convert.ToInt32 throws FormatException on non-numeric text; casting the int to
                // an enum succeeds even for values the enum does not define.
                Tolerances.Target = (Tolerances.OutputTarget)Convert.ToInt32(SettingsMap[GetConvertLabel()]);
                Tolerances.CurrentDrawingMode = (Tolerances.DrawingMode)Convert.ToInt32(SettingsMap[BuildUtf7LabelC()]);
                Tolerances.CurrentHatchStyle = (Tolerances.HatchStyle)Convert.ToInt32(SettingsMap[GetTextBasePointLabel()]);
                Tolerances.RowGapFactor = Convert.ToDouble(SettingsMap[GetCodePageSpacing()]);
                Tolerances.AlignmentTolerance = Convert.ToDouble(SettingsMap[DecodeUnicodeLabelA()]);
                Tolerances.MinLength = Convert.ToDouble(SettingsMap[GetCodePageTextB()]);
                Tolerances.FourthTolerance = Convert.ToDouble(SettingsMap[BuildCodePageStringThree()]);
                Tolerances.TextStyleName = SettingsMap[GetLabelTextI()];
                // Every occurrence of the two-character sequence built from two single-character
                // helpers is replaced with the string FeatureGate returns for 36828.
                Tolerances.Separator = SettingsMap[GetConnectorLabel()].Replace(GetUtf8SingleChar() + GetSingleCharText(), FeatureGate.GetCodePage(36828));
                Tolerances.Mode = (Tolerances.ExcelMode)Convert.ToInt32(SettingsMap[GetUtf8TextC()]);
                Tolerances.Append = (Tolerances.AppendAxis)Convert.ToInt32(SettingsMap[GetUtf32TextA()]);
                Tolerances.WidthFactor = Convert.ToDouble(SettingsMap[GetTextRelationName()]);
                Tolerances.TextFormat = Convert.ToInt32(SettingsMap[GetRangeStyleNameUtf8()]);
                Tolerances.HAlign = (Tolerances.HorizontalAlign)Convert.ToInt32(SettingsMap[GetAlignmentLabel()]);
                Tolerances.VAlign = (Tolerances.VerticalAlign)Convert.ToInt32(SettingsMap[GetUnicodeLabel()]);
                // Convert.ToBoolean accepts "True" or "False" in any letter case and throws
                // FormatException on any other text.
                Tolerances.DrawBorders = Convert.ToBoolean(SettingsMap[BuildUtf8StringOne()]);
                Tolerances.ExportColors = Convert.ToBoolean(SettingsMap[DecodeLabelE()]);
                Tolerances.ReportEnabled = Convert.ToBoolean(SettingsMap[GetCodePageTextA2()]);
            }
        }
    }
}
