using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using ExportOptions = Settings.Tolerances;

namespace MagicTable
{
    /// <summary>
    /// Reads the settings file into Settings.Tolerances (and writes it back for the settings
    /// screen), and keeps what the licence engine says about this copy (Current).
    /// </summary>
    public class SettingsLoader
    {
        /// <summary>The settings file shipped beside the assembly, one "name=value" a line.</summary>
        public const string FileName = "config.ini";

        public static SettingsLoader Current = new SettingsLoader();

        public ProcessMode Mode;
        public bool Registered;

        /// <summary>The user's copy of the settings file, in the application data folder.</summary>
        public static string FilePath
        {
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MagicTable"), FileName); }
        }

        /// <summary>
        /// Every setting must be in the file; a missing one throws KeyNotFoundException. Numbers
        /// are read with a point as decimal separator, and "\n" in the separator stands for a line
        /// break.
        /// </summary>
        public static void ReadSettings()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int i = line.IndexOf('=');
                if (i > 0 && !line.StartsWith(";"))
                {
                    values[line.Substring(0, i).Trim()] = line.Substring(i + 1);
                }
            }
            CultureInfo c = CultureInfo.InvariantCulture;
            ExportOptions.Target = (ExportOptions.OutputTarget)Convert.ToInt32(values["Target"], c);
            ExportOptions.CurrentDrawingMode = (ExportOptions.DrawingMode)Convert.ToInt32(values["DrawingMode"], c);
            ExportOptions.RowGapFactor = Convert.ToDouble(values["RowGapFactor"], c);
            ExportOptions.AlignmentTolerance = Convert.ToDouble(values["AlignmentTolerance"], c);
            ExportOptions.MinLength = Convert.ToDouble(values["MinLength"], c);
            ExportOptions.Separator = values["Separator"].Replace("\\n", "\n");
            ExportOptions.Mode = (ExportOptions.ExcelMode)Convert.ToInt32(values["ExcelMode"], c);
            ExportOptions.Append = (ExportOptions.AppendAxis)Convert.ToInt32(values["Append"], c);
            ExportOptions.WidthFactor = Convert.ToDouble(values["WidthFactor"], c);
            ExportOptions.TextFormat = Convert.ToInt32(values["TextFormat"], c);
            ExportOptions.HAlign = (ExportOptions.HorizontalAlign)Convert.ToInt32(values["HAlign"], c);
            ExportOptions.VAlign = (ExportOptions.VerticalAlign)Convert.ToInt32(values["VAlign"], c);
            ExportOptions.DrawBorders = Convert.ToBoolean(values["DrawBorders"]);
            ExportOptions.ReportEnabled = Convert.ToBoolean(values["ReportEnabled"]);
        }

        /// <summary>
        /// Puts the settings' values into the settings file that ReadSettings reads, in its own
        /// form (the settings screen saves this way): each "name=value" line gets its new value,
        /// every other line stays as it is.
        /// </summary>
        public static void WriteSettings()
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            Dictionary<string, string> values = new Dictionary<string, string>();
            values["Target"] = ((int)ExportOptions.Target).ToString(c);
            values["DrawingMode"] = ((int)ExportOptions.CurrentDrawingMode).ToString(c);
            values["RowGapFactor"] = ExportOptions.RowGapFactor.ToString(c);
            values["AlignmentTolerance"] = ExportOptions.AlignmentTolerance.ToString(c);
            values["MinLength"] = ExportOptions.MinLength.ToString(c);
            values["Separator"] = ExportOptions.Separator.Replace("\n", "\\n");
            values["ExcelMode"] = ((int)ExportOptions.Mode).ToString(c);
            values["Append"] = ((int)ExportOptions.Append).ToString(c);
            values["WidthFactor"] = ExportOptions.WidthFactor.ToString(c);
            values["TextFormat"] = ExportOptions.TextFormat.ToString(c);
            values["HAlign"] = ((int)ExportOptions.HAlign).ToString(c);
            values["VAlign"] = ((int)ExportOptions.VAlign).ToString(c);
            values["DrawBorders"] = ExportOptions.DrawBorders.ToString();
            values["ReportEnabled"] = ExportOptions.ReportEnabled.ToString();
            string[] lines = File.ReadAllLines(FilePath);
            for (int n = 0; n < lines.Length; n++)
            {
                int i = lines[n].IndexOf('=');
                if (i > 0 && !lines[n].StartsWith(";") && values.ContainsKey(lines[n].Substring(0, i).Trim()))
                {
                    lines[n] = lines[n].Substring(0, i) + "=" + values[lines[n].Substring(0, i).Trim()];
                }
            }
            File.WriteAllLines(FilePath, lines);
        }

        /// <summary>
        /// Asks the licence engine about this copy: Registered when it grants a licence, and the
        /// command stops when it refuses.
        /// </summary>
        public static void ReadRegistration()
        {
            Current.Registered = LicenseManager.IsValid(typeof(CADToExcel));
            Current.Mode = ProcessMode.Proceed;
        }
    }
}
