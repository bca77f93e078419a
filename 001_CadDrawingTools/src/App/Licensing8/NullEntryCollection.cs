namespace App.Licensing8
{
    using System;
    using System.ComponentModel;
    using App.Metadata;
    [LicenseProvider(typeof(Licensing.ResourceLicenseProvider))]
    public sealed class NullEntryCollection : IEntryCollection, IEntryLookup, IEntryStore, IMutableCollection
    {
        public static readonly NullEntryCollection Instance;

        static NullEntryCollection()
        {
            // Validate throws LicenseException if the provider grants no license, and that happens
            // before Instance is assigned, so the type fails to initialize instead of handing out
            // an instance.
            LicenseManager.Validate(typeof(NullEntryCollection));
            Instance = new NullEntryCollection();
        }

        /// <summary>
        /// Private, so Instance is the only object of this type.
        /// </summary>
        private NullEntryCollection()
        {
        }

        public CacheKey Lookup(KeySource a, ContainerHandle b)
        {
            // Null stands for "not found", so callers must handle null.
            return null;
        }

        public bool Contains(CacheKey a)
        {
            // Nothing is stored, so no key is present.
            return false;
        }

        public bool Remove(CacheKey a)
        {
            // Nothing is stored, so nothing can be removed.
            return false;
        }

        /// <summary>
        /// Empty because there is no state to clear.
        /// </summary>
        public void Clear()
        {
        }

        public ComponentBase Lookup(LookupKey a, ContainerHandle b)
        {
            return null;
        }

        public PageResult Lookup(PageQuery a)
        {
            return null;
        }
    }
}
