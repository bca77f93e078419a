namespace App.Interop.Collections
{
    /// <summary>
    /// A collection that reports how many entries it holds.
    /// </summary>
    public interface ICountable
    {
        int Count();
    }

    /// <summary>
    /// A collection whose entries are removed by name.
    /// </summary>
    public interface IRemovableByName
    {
        void Remove(string Name);
    }
}
