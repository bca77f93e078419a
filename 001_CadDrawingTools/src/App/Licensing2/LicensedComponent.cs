/*
 * Validates the license for this type once, before any instance is created, and routes every
 * constructor overload into the three-argument one. That constructor creates six component
 * references owned by this instance and stores both sites and the license context.
 */
namespace App.Licensing2 {
    using System.ComponentModel;
    using Licensing;
    using gu89jKCnRAybE4wSmna;
    using ocvZftCIbAlkojioX2q;
    using wqGX43lxjkdKVn0dbay;
    using wdiftKdEPoT3PLsvm71;
    using UFoUIFWIgw6L2oYThQv;
    using cgoP3temhWBPXQDMOKi;
    using Jq3AeAShiWwbquUX15j;
    using OowCIlS4CUHDTLaZteD;
    using KoHDpYK8kE31dlL7N7l;

    [LicenseProvider(typeof(ResourceLicenseProvider))]
    public class LicensedComponent : ComponentBase {
        // Methods
        static LicensedComponent()
        {
            // Runs once before the type is first used. If Validate throws LicenseException because
            // no license is granted, later uses of the type fail with TypeInitializationException.
            LicenseManager.Validate(typeof(LicensedComponent));
        }

        /// <summary>
        /// The single site becomes the second argument, so the first site and the license context
        /// stay null.
        /// </summary>
        public LicensedComponent(Site a) : this(null, a, null)
        {
        }

        public LicensedComponent(Site a, Site b) : this(a, b, null)
        {
        }

        public LicensedComponent(Site a, LicenseContext2 b) : this(null, a, b)
        {
        }

        public LicensedComponent(Site a, Site b, LicenseContext2 e)
        {
            jPirX2X91Ge = new ComponentRef<PageLoader>(this);
            JqdrXClMVAX = new ComponentRef<CacheStore>(this);
            Sd6rXXjilOf = new ComponentRef<SettingsStore>(this);
            SYQrXuoNPsT = new ComponentRef<ComponentBase>(this);
            odkrXlJqLiD = new ComponentRef<EntryRecord>(this);
            HDlrXznYK2E = new ComponentRef<ReportSource>(this);
            EparX4exkoS = a;
            rCorXcb1Rpe = b;
            AUYrX3C4BcF = e;
            a0GrXp0Enjn = true;
        }
    }
}
