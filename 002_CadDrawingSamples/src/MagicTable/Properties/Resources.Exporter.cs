namespace MagicTable.Properties
{
    /// <summary>
    /// What the table exporter and its settings screen read from the resources: the logo, read
    /// through the resource manager from the resources file (Resources.resx), and the texts of
    /// the command (the cte* messages) and of its report (edudata*). The texts' wording is not in
    /// the repository, so each one is the FeatureGate lookup of a key of its own, and so are the
    /// resources' base name and the logo's name.
    /// </summary>
    public partial class Resources
    {
        private static global::System.Resources.ResourceManager CachedResourceManager;

        internal static global::System.Globalization.CultureInfo Culture;

        /// <summary>
        /// Runs once, before the first member of this class is used. If Validate throws, the type
        /// fails to initialise and every later access to Resources in this application domain
        /// throws TypeInitializationException.
        /// </summary>
        static Resources()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(MagicTable.Properties.Resources));
        }

        public static System.Drawing.Bitmap GetBitmapResource()
        {
            object obj = ResourceManagerInstance.GetObject(QNKzZFGwas(), Culture);
            return (System.Drawing.Bitmap)(obj);
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManagerInstance {
            get {
                if (object.ReferenceEquals(CachedResourceManager, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(GetResourceBaseName(), typeof(Resources).Assembly);
                    CachedResourceManager = temp;
                }
                return CachedResourceManager;
            }
        }

        internal static string GetResourceBaseName()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(56613);
        }

        internal static string QNKzZFGwas()
        {
            return FeatureFlags2.FeatureGate.GetCodePage(56614);
        }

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
