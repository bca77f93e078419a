/*
 * Stands in as an empty entry collection: every Get returns null, Contains and Remove return
 * false, and Clear does nothing. Its single shared instance is created only after the license
 * check passes.
 */
using System.ComponentModel;
using Licensing;

namespace App.Collections
{
	[LicenseProvider(typeof(LicenseKeyProvider))]
	public sealed class NullCollection : EntryCollectionBase, IEntryCollection, IEntrySource, INullable
	{
		public static readonly NullCollection Instance;

		private NullCollection()
		{
		}

		public Key Get(PageKey key, ContainerSite site)
		{
			return null;
		}

		public bool Contains(Key entry)
		{
			return false;
		}

		public bool Remove(Key entry)
		{
			return false;
		}

		public void Clear()
		{
		}

		public ComponentBase Get(PageId pageId, ContainerSite site)
		{
			return null;
		}

		public Page Get(PageName pageName)
		{
			return null;
		}

		static NullCollection()
		{
			// Validate throws when no valid license is granted, so Instance is never assigned.
			LicenseManager.Validate(typeof(NullCollection));
			Instance = new NullCollection();
		}
	}
}
