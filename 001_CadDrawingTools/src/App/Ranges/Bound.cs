namespace App.Ranges
{
	/// <summary>
	/// One end of an Interval.
	/// </summary>
	public struct Bound
	{
	}
}
