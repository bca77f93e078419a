namespace Licensing2
{
	/// <summary>
	/// The item and entry types that Licensing2.LicensedComponent holds.
	/// </summary>
	public sealed class ItemRecord
	{
	}

	public sealed class ItemDescriptor
	{
	}

	public sealed class EntryRecord
	{
	}
}

/// <summary>
/// Option flags of a component (LicensedControls names it global::ConfigurationOptions).
/// </summary>
public enum ConfigurationOptions
{
}
