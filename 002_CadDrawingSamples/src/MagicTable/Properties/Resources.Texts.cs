namespace MagicTable.Properties
{
    /// <summary>
    /// The texts of the table exporter (the cte* messages) and of its report (edudata*). Their
    /// wording is not in the repository, so each one is the FeatureGate lookup of a key of its
    /// own.
    /// </summary>
    public partial class Resources
    {
        public static string cteNotInstQP
        {
            get { return FeatureFlags2.FeatureGate.GetCodePage(56600); }
        }

        public static string cteNoExcelExist
        {
            get { return FeatureFlags2.FeatureGate.GetCodePage(56601); }
        }

        public static string cteCopyTableToClipboard
        {
            get { return FeatureFlags2.FeatureGate.GetCodePage(56602); }
        }

        public static string cteNeedExcel2003
        {
            get { return FeatureFlags2.FeatureGate.GetCodePage(56603); }
        }

        public static string cteCopyrightMark
        {
            get { return FeatureFlags2.FeatureGate.GetCodePage(56604); }
        }

        public static string cteConvertedToExcel
        {
            get { return FeatureFlags2.FeatureGate.GetCodePage(56605); }
        }

        public static string cteKeywords1
        {
            get { return FeatureFlags2.FeatureGate.GetCodePage(56606); }
        }

        public static string cteKeywords2
        {
            get { return FeatureFlags2.FeatureGate.GetCodePage(56607); }
        }

        public static string cteKeywords3
        {
            get { return FeatureFlags2.FeatureGate.GetCodePage(56608); }
        }

        public static string cteProgressMeter
        {
            get { return FeatureFlags2.FeatureGate.GetCodePage(56609); }
        }

        public static string edudataaverage
        {
            get { return FeatureFlags2.FeatureGate.GetCodePage(56610); }
        }

        public static string edudatacount
        {
            get { return FeatureFlags2.FeatureGate.GetCodePage(56611); }
        }

        public static string edudatasum
        {
            get { return FeatureFlags2.FeatureGate.GetCodePage(56612); }
        }
    }
}
