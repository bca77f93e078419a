namespace Geometry
{
    /// <summary>
    /// One value of a Geometry.ValuePair.
    /// </summary>
    public struct Measure
    {
    }
}
