using System.Collections.Generic;

namespace CadExcelExport
{
    /// <summary>
    /// The texts picked for the table, in the order they were picked.
    /// </summary>
    public class TextStore
    {
        List<PointSources.ComparedItem> Items = new List<PointSources.ComparedItem>();

        public void Add(PointSources.ComparedItem item)
        {
            Items.Add(item);
        }

        public int GetCount()
        {
            return Items.Count;
        }

        public PointSources.ComparedItem GetItem(int index)
        {
            return Items[index];
        }
    }
}
