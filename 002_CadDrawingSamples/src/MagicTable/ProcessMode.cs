namespace MagicTable
{
    /// <summary>Whether the command goes on after the settings and the registration are read.</summary>
    public enum ProcessMode
    {
        Proceed = 0,
        Stop = 1
    }
}
