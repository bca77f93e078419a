namespace ogVFbas7foxLxA9Zecu
{
    /// <summary>
    /// One value of a Geometry.ValuePair.
    /// </summary>
    public struct Measure
    {
    }
}
