using System;

namespace Settings
{
    /// <summary>
    /// The export settings of the table exporter (MagicTable.CADToExcel names this class
    /// ExportOptions) and the tolerances its line grid works with. One set of static values:
    /// MagicTable.SettingsLoader.ReadSettings fills them from the settings file, the command fills
    /// DrawingFileName and Scale while it runs. The class is partial so that other code of this
    /// assembly reading these slots can add its own piece.
    /// </summary>
    public static partial class Tolerances
    {
        /// <summary>What the command produces: a table from the line grid, or the texts alone.</summary>
        public enum OutputTarget
        {
            Table = 0,
            Text = 1
        }

        /// <summary>Where the table goes: a new Excel, the Excel already started, or the clipboard.</summary>
        public enum ExcelMode
        {
            NewInstance = 0,
            Reuse = 1,
            Clipboard = 2
        }

        /// <summary>Where in the active sheet the table is written.</summary>
        public enum AppendAxis
        {
            NewSheet = 0,
            Right = 1,
            Below = 2
        }

        public enum HorizontalAlign
        {
            General = 0,
            Left = 1,
            Center = 2,
            Right = 3
        }

        public enum VerticalAlign
        {
            Top = 0,
            Center = 1,
            Bottom = 2
        }

        /// <summary>
        /// How line end points are taken: as they are (Planar) or projected first (Projected).
        /// The grid code names the two values in several ways.
        /// </summary>
        public enum DrawingMode
        {
            Planar = 0,
            Direct = 0,
            Flat = 0,
            PlanOnly = 0,
            Projected = 1,
            Transformed = 1,
            Converted = 1,
            PlanAndProfile = 1
        }

        /// <summary>
        /// The third mode of the settings. The sample library's settings copies
        /// (CadDrawingTools3.DrawingHelpers) read it; the exporter does not.
        /// </summary>
        public enum HatchStyle
        {
        }

        // Read from the settings file.
        public static OutputTarget Target;
        public static DrawingMode CurrentDrawingMode;
        public static HatchStyle CurrentHatchStyle;
        public static double RowGapFactor;
        public static double AlignmentTolerance;
        public static double MinLength;
        public static double FourthTolerance;
        public static string TextStyleName;
        public static string Separator;
        public static ExcelMode Mode;
        public static AppendAxis Append;
        public static double WidthFactor;
        public static int TextFormat;
        public static HorizontalAlign HAlign;
        public static VerticalAlign VAlign;
        public static bool DrawBorders;
        public static bool ExportColors;
        public static bool ReportEnabled;

        // Set by the command.
        public static string DrawingFileName;
        /// <summary>The text scale of the selection; every length tolerance is a multiple of it.</summary>
        public static double Scale;
        public static double CustomScale;
    }
}
