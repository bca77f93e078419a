/*
 * Holds an append-only list of unsigned integers whose indexers never throw, since any
 * out-of-range read yields 0; a static constructor checks the license before the type is first
 * used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace UIntCollections
{
	[LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
	sealed class UIntList : UIntListBase
	{
		private readonly IList<uint> items;

		public override uint Length
		{
			get { return (uint)items.Count; }
		}

		public override int Count
		{
			get { return items.Count; }
		}


		public override uint this[uint index]
		{
			get
			{
				// Out-of-range reads return 0, so a stored 0 and a missing item look alike.
				if (index >= (uint)items.Count) return 0u;

				return items[(int)index];
			}
		}
		public override uint this[int index]
		{
			// A negative index wraps, e.g. -1 becomes 4294967295, so it reads as 0.
			get { return this[(uint)index]; }
		}
		public UIntList()
		{
			items = new List<uint>();
		}

		public UIntList(int capacity)
		{
			items = new List<uint>(capacity);
		}

		public void Add(uint value)
		{
			items.Add(value);
		}

		static UIntList()
		{
			// If validation throws here, the type cannot be initialized.
			LicenseManager.Validate(typeof(UIntList));
		}
	}
}
