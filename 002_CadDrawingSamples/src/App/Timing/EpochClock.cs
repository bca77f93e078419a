/*
 * Reports the current UTC time as whole seconds since the Unix epoch, and holds nullable public
 * fields and retry and default constants. The static constructor checks the license before it sets
 * the epoch.
 */
using System;
using System.ComponentModel;

namespace App.Timing
{
	[LicenseProvider(typeof(global::Licensing.LicenseKeyProvider))]
	public sealed class EpochClock
	{
		public static uint SecondsSinceEpoch()
		{
			// TotalSeconds is fractional, and the cast to uint drops the fraction, so 5.9 seconds
			// past the epoch gives 5.
			return (uint)(DateTime.UtcNow - EpochClock.Epoch).TotalSeconds;
		}

		static EpochClock()
		{
			// If validation throws, the type initializer fails and Epoch is never set, so every
			// later use of the type fails as well.
			LicenseManager.Validate(typeof(EpochClock));
			EpochClock.Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		}

		public const byte MaxRetries = 11;

		public const byte MinRetries = 0;

		public StatusKind? StatusCode;

		public uint? SequenceNumber;

		public ChannelType? ChannelKind;

		public byte? Priority;

		public byte? Flags;

		public ulong? ByteCount;

		public uint? LocalPort;

		public uint? RemoteAddress;

		public ushort? MajorVersion;

		public ushort? MinorVersion;

		public ushort? BuildNumber;

		public ushort? RevisionNumber;

		public ushort? RetryDelay;

		public ushort? TimeoutSeconds;

		public uint? SessionId;

		public const PortKind DefaultPort = PortKind.Default;

		public const ModeKind DefaultMode = ModeKind.DefaultOnly;

		public ModeKind? ConnectionState;

		public PortKind? ErrorCode;

		public ulong? FirstTimestamp;

		public ulong? LastTimestamp;

		public ulong? ElapsedTicks;

		public ulong? ServerTicks;

		public uint? PayloadSize;

		public uint? ChecksumValue;

		private static readonly DateTime Epoch;
	}
}
