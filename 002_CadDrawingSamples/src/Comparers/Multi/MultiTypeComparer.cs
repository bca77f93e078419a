/*
 * Provides equality and hashing for seven item types from one object. Each interface method hands
 * off to a new ComparerCore built from the stored mode. The static constructor checks the license
 * before it creates the two shared instances.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Comparers.Multi
{
    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public sealed class MultiTypeComparer : IEqualityComparer<ItemA>, IEqualityComparer<ItemB>, IEqualityComparer<ItemC>, IEqualityComparer<ItemD>, IEqualityComparer<ItemE>, IEqualityComparer<ItemF>, IEqualityComparer<ItemG>
    {
        /// <summary>
        /// Fixed at construction. Each Equals or GetHashCode call passes it to a new ComparerCore,
        /// so calls share no other state.
        /// </summary>
        private readonly ComparerMode mode;
        public static readonly MultiTypeComparer Plain;
        public static readonly MultiTypeComparer Rich;
        public MultiTypeComparer(ComparerMode a) => this.mode = a;
        
        public bool Equals(ItemA a, ItemA b) => new ComparerCore(this.mode).ItemAEquals(a, b);
        public int GetHashCode(ItemA a) => new ComparerCore(this.mode).ItemAHash(a);

        /// <summary>
        /// ItemB, ItemC and ItemD all go through the ItemEquals and ItemHash methods. ItemA, ItemE,
        /// ItemF and ItemG each have their own pair.
        /// </summary>
        public bool Equals(ItemB a, ItemB b) => new ComparerCore(this.mode).ItemEquals(a, b);
        public int GetHashCode(ItemB a) => new ComparerCore(this.mode).ItemHash(a);

        public bool Equals(ItemC a, ItemC b) => new ComparerCore(this.mode).ItemEquals(a, b);
        public int GetHashCode(ItemC a) => new ComparerCore(this.mode).ItemHash(a);

        public bool Equals(ItemD a, ItemD b) => new ComparerCore(this.mode).ItemEquals(a, b);
        public int GetHashCode(ItemD a) => new ComparerCore(this.mode).ItemHash(a);

        public bool Equals(ItemE a, ItemE b) => new ComparerCore(this.mode).ItemEEquals(a, b);
        public int GetHashCode(ItemE a) => new ComparerCore(this.mode).ItemEHash(a);

        public bool Equals(ItemF a, ItemF b) => new ComparerCore(this.mode).ItemFEquals(a, b);
        public int GetHashCode(ItemF a) => new ComparerCore(this.mode).ItemFHash(a);

        public bool Equals(ItemG a, ItemG b) => new ComparerCore(this.mode).ItemGEquals(a, b);
        public int GetHashCode(ItemG a) => new ComparerCore(this.mode).ItemGHash(a);

        static MultiTypeComparer()
        {
            // Validate throws when no valid license is granted. Because this runs in the static
            // constructor, the failure appears as a TypeInitializationException and Plain and Rich
            // are never assigned.
            LicenseManager.Validate(typeof(MultiTypeComparer));
            Plain = new((ComparerMode)0u);
            Rich = new((ComparerMode)63488u);
        }
    }
}
