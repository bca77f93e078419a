namespace GeometryConstants
{
    /// <summary>
    /// The export settings. ConfigStore.ConfigFile.LoadSettings fills them from the settings file;
    /// the grid classes read them.
    /// </summary>
    internal static class ExportOptions
    {
        internal enum ProcessingMode
        {
        }

        internal enum SegmentMode
        {
            Direct,
            Projected
        }

        internal enum OutputMode
        {
        }

        internal enum HatchStyle
        {
        }

        internal enum LayerKind
        {
        }

        internal enum PatternKind
        {
        }

        internal enum ColorMode
        {
        }

        internal static ProcessingMode CurrentProcessingMode;
        internal static SegmentMode CurrentSegmentMode;
        internal static OutputMode CurrentOutputMode;

        internal static double GroupTolerance;
        internal static double AlignmentTolerance;
        internal static double MinSegmentLength;
        internal static double TextHeight;
        internal static string TextStyle;
        internal static string NumberFormat;

        internal static HatchStyle CurrentHatchStyle;
        internal static LayerKind CurrentLayerKind;
        internal static double HatchScale;
        internal static int LayerColor;

        internal static PatternKind CurrentPatternKind;
        internal static ColorMode CurrentColorMode;

        internal static bool AddFrame;
        internal static bool MergeCells;
        internal static bool KeepSource;

        /// <summary>
        /// The drawing scale that the tolerances and the minimum length are multiplied by; the
        /// settings file does not hold it, so it stays at 1.
        /// </summary>
        internal static double Scale = 1.0;
    }
}
