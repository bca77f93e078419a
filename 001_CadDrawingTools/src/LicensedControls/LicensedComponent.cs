/*
 * Checks the license once, in the static constructor, before any instance can be built; each
 * instance keeps two flags behind get/set methods and adds fixed option bits to its inherited
 * configuration.
 */
#pragma warning disable 1591
namespace LicensedControls {
    [System.ComponentModel.LicenseProviderAttribute(typeof (Licensing.ResourceLicenseProvider))]
    public sealed class LicensedComponent : global::HostControl {
        private bool useDefaultLayout;
        private bool autoScroll;

        public bool GetUseDefaultLayout() {
            return useDefaultLayout;
        }

        public void SetUseDefaultLayout(bool value) {
            useDefaultLayout = value;
        }

        public bool GetAutoScroll() {
            return autoScroll;
        }

        public void SetAutoScroll(bool value) {
            autoScroll = value;
        }

        /// <summary>
        /// Passes a null context to the two-argument constructor.
        /// </summary>
        public LicensedComponent(global::SiteContainer container) : this(container, null) {
        }

        public LicensedComponent(global::SiteContainer container, global::SiteContext context) : base(container, context) {
            // ORs the bits in, so options the base constructor already set are kept.
            GetConfiguration().Options |= (global::ConfigurationOptions)1064u;
        }

        static LicensedComponent() {
            // If validation throws, type initialization fails and the class cannot be used.
            System.ComponentModel.LicenseManager.Validate(typeof(LicensedComponent));
        }
    }
}
