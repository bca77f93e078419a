/*
 * Pairs a start bound with an end bound as one value.
 */
namespace App.Ranges
{
	public struct Interval
	{
		public Bound Start;
		public Bound End;
		public Interval(
			Bound a,
			Bound b
		) {
			// Stores a as Start and b as End without comparing them.
			Start = a;
			End = b;
		}
    }
}
