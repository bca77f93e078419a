using CadDrawingTools;

namespace CadDrawingGrid
{
    /// <summary>
    /// One column line of the table: the vertical edges, sorted by X, that lie within the group
    /// tolerance of the first one.
    /// </summary>
    public class ColumnPoint
    {
        CadSampleCommands[] Edges;
        /// <summary>
        /// The index of the last edge, as in the row groups.
        /// </summary>
        int EdgeCount;

        public double X;

        /// <summary>
        /// Takes edges[first] to edges[last]; the column stands at the X of the first.
        /// </summary>
        public ColumnPoint(CadSampleCommands[] edges, int first, int last)
        {
            EdgeCount = last - first;
            Edges = new CadSampleCommands[EdgeCount + 1];
            System.Array.Copy(edges, first, Edges, 0, EdgeCount + 1);
            X = Edges[0].OriginX;
        }

        /// <summary>
        /// True when an edge overlaps the span from bottom to top by more than Scale at both ends,
        /// as the row groups test their spans.
        /// </summary>
        public bool Covers(double bottom, double top)
        {
            for (int i = 0; i <= EdgeCount; i++)
            {
                if (Edges[i].GetLocation().Y - top < -GeometryConstants.ExportOptions.Scale)
                {
                    if (Edges[i].GetUpperPoint().Y - bottom > GeometryConstants.ExportOptions.Scale)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
