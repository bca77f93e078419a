/*
 * Holds fixed default constants and a set of nullable optional fields, and computes the current
 * Unix time in whole seconds. The static constructor runs license validation before it sets the
 * epoch, so the clock works only after validation succeeds.
 */
using System;
using System.ComponentModel;
using App.Metadata;
using Licensing;

namespace App.Time
{
	[LicenseProvider(typeof(ResourceLicenseProvider))]
	public sealed class UnixClock
	{
		public const StatusCode DefaultStatus = (StatusCode)34112;

		public const PayloadMode DefaultMode = (PayloadMode)2;

		public const byte FormatVersion = 11;

		public const byte DefaultFlags = 0;

		public OptionalKindEnum? OptionalKind;

		public uint? OptionalOffset;

		public ItemCategory? OptionalCategory;

		public byte? OptionalTag;

		public byte? OptionalLevel;

		public ulong? OptionalTicks;

		public uint? OptionalSize;

		public uint? OptionalOrder;

		public ushort? OptionalPort;

		public ushort? OptionalCode;

		public ushort? OptionalSlot;

		public ushort? OptionalIndex;

		public ushort? OptionalWeight;

		public ushort? OptionalLimit;

		public uint? OptionalLength;

		public PayloadMode? OptionalMode;

		public StatusCode? OptionalStatus;

		public ulong? OptionalTimestamp;

		public ulong? OptionalDeadline;

		public ulong? OptionalExpiry;

		public ulong? OptionalOrigin;

		public uint? OptionalRevision;

		public uint? OptionalSequence;

		private static readonly DateTime UnixEpoch;

		static UnixClock()
		{
			// If validation throws here, the static constructor fails and every later use of the
			// type raises a TypeInitializationException.
			LicenseManager.Validate(typeof(UnixClock));
			UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		}

		public static uint GetUnixTimeSeconds()
		{
			// The elapsed UTC span is measured from the epoch, and the cast to uint drops the
			// fractional part, so 12.9 elapsed seconds gives 12.
			return (uint)(DateTime.UtcNow - UnixEpoch).TotalSeconds;
		}
	}
}
