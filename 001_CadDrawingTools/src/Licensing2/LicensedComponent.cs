/*
 * Holds an item record, an item descriptor, two entry lists and configuration options for one
 * component, creating each of the first four on first read so their getters never return null. The
 * license check runs once, in the static constructor, before the first instance is built or a
 * static member is used.
 */
using App.Metadata;
using Licensing;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Licensing2
{
	[LicenseProvider(typeof(ResourceLicenseProvider))]
	public sealed class LicensedComponent
	{
		public ItemRecord PrimaryItem
		{
			get
			{
				return this.primaryItem ?? (this.primaryItem = new ItemRecord());
			}
			set
			{
				this.primaryItem = value;
			}
		}
		public ItemDescriptor SecondaryItem
		{
			get
			{
				return this.secondaryItem ?? (this.secondaryItem = new ItemDescriptor());
			}
			set
			{
				this.secondaryItem = value;
			}
		}
		/// <summary>
		/// With no setter, callers fill this list in place; every read returns the same instance.
		/// </summary>
		public List<EntryRecord> FirstEntries
		{
			get
			{
				return this.firstEntries ?? (this.firstEntries = new List<EntryRecord>());
			}
		}
		public List<EntryRecord> SecondEntries
		{
			get
			{
				return this.secondEntries ?? (this.secondEntries = new List<EntryRecord>());
			}
		}
		public LicensedComponent()
		{
		}
		public LicensedComponent(ConfigurationOptions property)
		{
			this.Options = property;
		}
		public LicensedComponent(ItemRecord item)
		{
			this.primaryItem = item;
		}
		public LicensedComponent(ItemRecord item, ConfigurationOptions property)
		{
			this.Options = property;
			this.primaryItem = item;
		}
		static LicensedComponent()
		{
			// A failed check throws here and surfaces as a type initialization error, which blocks
			// every constructor.
			LicenseManager.Validate(typeof(LicensedComponent));
		}
		private ItemRecord primaryItem;
		private ItemDescriptor secondaryItem;
		private List<EntryRecord> firstEntries;
		private List<EntryRecord> secondEntries;
		/// <summary>
		/// Unlike the properties, this field is not created on demand and stays null unless a
		/// constructor or caller sets it.
		/// </summary>
		public ConfigurationOptions Options;
	}
}
