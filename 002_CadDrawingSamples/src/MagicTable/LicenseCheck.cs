using System.ComponentModel;

namespace MagicTable
{
    /// <summary>The licence check the command makes before it starts.</summary>
    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public static class LicenseCheck
    {
        /// <summary>Asks the licence engine; LicenseException when it refuses.</summary>
        public static void Check()
        {
            LicenseManager.Validate(typeof(LicenseCheck));
        }
    }
}
