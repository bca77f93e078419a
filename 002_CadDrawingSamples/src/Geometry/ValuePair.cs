/*
 * Bundles two Measure values into one struct, copied whole on each assignment.
 */
namespace Geometry
{
    public struct ValuePair
    {
        public Measure First;
        public Measure Second;

        public ValuePair(Measure first, Measure second)
        {
            First = first;
            Second = second;
        }
    }
}
