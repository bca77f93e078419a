namespace App.Licensing
{
    /// <summary>
    /// The option, layout, flag and item types that App.Licensing.LicensedComponent holds.
    /// </summary>
    public sealed class ComponentOptions
    {
    }

    public sealed class LayoutSettings
    {
    }

    public sealed class ComponentFlags
    {
    }

    public sealed class ComponentItem
    {
    }
}
