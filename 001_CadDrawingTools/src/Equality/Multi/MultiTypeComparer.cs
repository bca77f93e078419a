/*
 * Supplies equality and hashing for seven key and record types. Each interface method builds a new
 * ComparerCore from the stored mode and hands the pair or object to that core's routine for the
 * type. The static constructor checks the license before it creates the shared Raw and Legacy
 * instances. Instances differ only in the mode they carry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using App.Metadata;
using Licensing;

namespace Equality.Multi
{
	[LicenseProvider(typeof(ResourceLicenseProvider))]
	public sealed class MultiTypeComparer : IEqualityComparer<OrderKey>, IEqualityComparer<ProductKey>, IEqualityComparer<CustomerKey>, IEqualityComparer<InvoiceKey>, IEqualityComparer<ShipmentKey>, IEqualityComparer<PaymentRecord>, IEqualityComparer<AccountRecord>
	{
		/// <summary>
		/// This is the only instance state. It is set once in the constructor, so an instance
		/// compares the same way for its whole lifetime.
		/// </summary>
		private readonly ComparisonMode mode;

		public static readonly MultiTypeComparer Raw;

		public static readonly MultiTypeComparer Legacy;

		static MultiTypeComparer()
		{
			// This runs before any shared instance is built. If it throws, type initialization
			// fails and every later use of the class throws TypeInitializationException.
			LicenseManager.Validate(typeof(MultiTypeComparer));
			Raw = new MultiTypeComparer((ComparisonMode)0u);
			Legacy = new MultiTypeComparer((ComparisonMode)63488u);
		}

		public MultiTypeComparer(ComparisonMode mode)
		{
			this.mode = mode;
		}

		public bool Equals(OrderKey x, OrderKey y)
		{
			// A new core is made on each call, so nothing carries over between calls. Equals and
			// GetHashCode for a type pass the same mode.
			return new ComparerCore(mode).OrdersEqual(x, y);
		}

		public int GetHashCode(OrderKey obj)
		{
			return new ComparerCore(mode).GetOrderHashCode(obj);
		}

		public bool Equals(ProductKey x, ProductKey y)
		{
			// ProductKey, CustomerKey and InvoiceKey all route to KeysEqual and GetKeyHashCode,
			// with the overload picked by argument type.
			return new ComparerCore(mode).KeysEqual(x, y);
		}

		public int GetHashCode(ProductKey obj)
		{
			return new ComparerCore(mode).GetKeyHashCode(obj);
		}

		public bool Equals(CustomerKey x, CustomerKey y)
		{
			return new ComparerCore(mode).KeysEqual(x, y);
		}

		public int GetHashCode(CustomerKey obj)
		{
			return new ComparerCore(mode).GetKeyHashCode(obj);
		}

		public bool Equals(InvoiceKey x, InvoiceKey y)
		{
			return new ComparerCore(mode).KeysEqual(x, y);
		}

		public int GetHashCode(InvoiceKey obj)
		{
			return new ComparerCore(mode).GetKeyHashCode(obj);
		}

		public bool Equals(ShipmentKey x, ShipmentKey y)
		{
			return new ComparerCore(mode).ShipmentsEqual(x, y);
		}

		public int GetHashCode(ShipmentKey obj)
		{
			return new ComparerCore(mode).GetShipmentHashCode(obj);
		}

		public bool Equals(PaymentRecord x, PaymentRecord y)
		{
			return new ComparerCore(mode).PaymentsEqual(x, y);
		}

		public int GetHashCode(PaymentRecord obj)
		{
			return new ComparerCore(mode).GetPaymentHashCode(obj);
		}

		public bool Equals(AccountRecord x, AccountRecord y)
		{
			return new ComparerCore(mode).AccountsEqual(x, y);
		}

		public int GetHashCode(AccountRecord obj)
		{
			return new ComparerCore(mode).GetAccountHashCode(obj);
		}
	}
}
