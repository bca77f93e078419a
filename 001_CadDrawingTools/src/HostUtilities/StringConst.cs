namespace HostUtilities
{
    /// <summary>
    /// The names the settings code works with: the settings file and its folder, and the tag of
    /// each setting under the root element of that file; and the hidden strings HardwareInfo
    /// reads, each behind a key of its own.
    /// </summary>
    internal static class StringConst
    {
        internal static readonly string PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
        internal static readonly string ConfigFileName = PathSeparator + "Settings.xml";
        internal static readonly string ConfigFolderName = PathSeparator + "CadDrawingTools";
        internal const string ConfigVersionKey = "Version";

        internal const string ProcessingModeKey = "ProcessingMode";
        internal const string SegmentModeKey = "SegmentMode";
        internal const string OutputModeKey = "OutputMode";
        internal const string GroupToleranceKey = "GroupTolerance";
        internal const string AlignmentToleranceKey = "AlignmentTolerance";
        internal const string MinSegmentLengthKey = "MinSegmentLength";
        internal const string TextHeightKey = "TextHeight";
        internal const string TextStyleKey = "TextStyle";
        internal const string NumberFormatKey = "NumberFormat";
        internal const string HatchStyleKey = "HatchStyle";
        internal const string LayerKindKey = "LayerKind";
        internal const string HatchScaleKey = "HatchScale";
        internal const string LayerColorKey = "LayerColor";
        internal const string PatternKindKey = "PatternKind";
        internal const string ColorModeKey = "ColorMode";
        internal const string AddFrameKey = "AddFrame";
        internal const string MergeCellsKey = "MergeCells";
        internal const string KeepSourceKey = "KeepSource";

        internal static readonly string NumberFormatSearch = FeatureFlags.FeatureGate.GetString(70001);
        internal static readonly string NumberFormatReplacement = FeatureFlags.FeatureGate.GetString(70002);

        internal static readonly string SupportedCulture1 = FeatureFlags.FeatureGate.GetString(70003);
        internal static readonly string SupportedCulture2 = FeatureFlags.FeatureGate.GetString(70004);
        internal static readonly string SupportedCulture3 = FeatureFlags.FeatureGate.GetString(70005);
        internal static readonly string SupportedCulture4 = FeatureFlags.FeatureGate.GetString(70006);
        internal static readonly string SupportedCulture5 = FeatureFlags.FeatureGate.GetString(70007);
        internal static readonly string SupportedCulture6 = FeatureFlags.FeatureGate.GetString(70008);
        internal static readonly string SupportedCulture7 = FeatureFlags.FeatureGate.GetString(70009);

        internal static readonly string TemplateInitialDirectory = FeatureFlags.FeatureGate.GetString(70010);
        internal static readonly string TemplateFileFilter = FeatureFlags.FeatureGate.GetString(70011);

        internal static string NetworkAdapterQuery { get { return FeatureFlags.FeatureGate.awcVUJRWe60(90010); } }

        internal static string IpEnabledProperty { get { return FeatureFlags.FeatureGate.awcVUJRWe60(90012); } }

        internal static string MacAddressProperty { get { return FeatureFlags.FeatureGate.awcVUJRWe60(90014); } }
    }
}
