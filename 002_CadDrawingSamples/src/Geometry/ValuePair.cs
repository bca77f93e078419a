namespace Geometry
{
    /// <summary>
    /// Value type: assignment and passing copy both fields, so edits never affect the source.
    /// </summary>
    public struct ValuePair
    {
        public ogVFbas7foxLxA9Zecu.Measure First;
        public ogVFbas7foxLxA9Zecu.Measure Second;

        /// <summary>
        /// Both fields must be set by a struct constructor before it returns.
        /// </summary>
        public ValuePair(ogVFbas7foxLxA9Zecu.Measure first, ogVFbas7foxLxA9Zecu.Measure second)
        {
            First = first;
            Second = second;
        }
    }
}
