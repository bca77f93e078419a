namespace App.Timing
{
	/// <summary>
	/// The value types of EpochClock's optional fields and defaults.
	/// </summary>
	public enum StatusKind
	{
	}

	public enum ChannelType
	{
	}

	public enum PortKind
	{
		Default
	}

	public enum ModeKind
	{
		DefaultOnly
	}
}
