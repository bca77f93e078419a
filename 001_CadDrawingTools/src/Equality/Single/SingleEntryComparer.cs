/*
 * Provides equality and hashing for EntryRecord by building a ComparerCore from the stored mode on
 * each call. The license is checked before the four shared instances are created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Licensing;
using App.Metadata;

namespace Equality.Single
{
	[LicenseProvider(typeof(ResourceLicenseProvider))]
	public sealed class SingleEntryComparer : IEqualityComparer<EntryRecord>
	{
		private readonly ComparisonMode mode;

		public static readonly SingleEntryComparer Canonical;

		public static readonly SingleEntryComparer Raw;

		public static readonly SingleEntryComparer Extended;

		public static readonly SingleEntryComparer Legacy;

		static SingleEntryComparer()
		{
			// If validation throws, none of the four instances exist and the type cannot be used.
			LicenseManager.Validate(typeof(SingleEntryComparer));
			Canonical = new SingleEntryComparer((ComparisonMode)8u);
			Raw = new SingleEntryComparer((ComparisonMode)0u);
			Extended = new SingleEntryComparer((ComparisonMode)63496u);
			Legacy = new SingleEntryComparer((ComparisonMode)63488u);
		}

		public SingleEntryComparer(ComparisonMode mode)
		{
			this.mode = mode;
		}

		public bool Equals(EntryRecord x, EntryRecord y)
		{
			// The same mode drives both Equals and GetHashCode for an instance.
			return new ComparerCore(mode).EntriesEqual(x, y);
		}

		public int GetHashCode(EntryRecord obj)
		{
			return new ComparerCore(mode).GetEntryHashCode(obj);
		}
	}
}
