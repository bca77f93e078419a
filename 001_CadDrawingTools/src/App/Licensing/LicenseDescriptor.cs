namespace Licensing4
{
    /// <summary>
    /// The entry type of App.Licensing.LicenseTable.
    /// </summary>
    public sealed class LicenseDescriptor
    {
    }
}
