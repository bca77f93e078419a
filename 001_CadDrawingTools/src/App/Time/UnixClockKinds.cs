namespace App.Time
{
	/// <summary>
	/// The value types of UnixClock's optional fields and defaults.
	/// </summary>
	public enum StatusCode
	{
	}

	public enum PayloadMode
	{
	}

	public enum OptionalKindEnum
	{
	}

	public enum ItemCategory
	{
	}
}
