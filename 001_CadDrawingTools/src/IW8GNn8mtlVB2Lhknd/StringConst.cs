namespace IW8GNn8mtlVB2Lhknd
{
    /// <summary>
    /// The hidden strings HardwareInfo reads, each behind a key of its own.
    /// </summary>
    internal static class StringConst
    {
        internal static string NetworkAdapterQuery { get { return FeatureFlags.FeatureGate.awcVUJRWe60(90010); } }

        internal static string IpEnabledProperty { get { return FeatureFlags.FeatureGate.awcVUJRWe60(90012); } }

        internal static string MacAddressProperty { get { return FeatureFlags.FeatureGate.awcVUJRWe60(90014); } }
    }
}
