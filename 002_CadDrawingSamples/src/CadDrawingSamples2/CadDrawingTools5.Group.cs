using System;
using AnnotationDemo;

namespace CadDrawingSamples2
{
    /// <summary>
    /// The column group of the line grid: the vertical edges that lie at one X, one column line
    /// of the table.
    /// </summary>
    public partial class CadDrawingTools5
    {
        public EntityDrawingDemo[] lZwRcArvcem;
        /// <summary>The index of the last edge in lZwRcArvcem.</summary>
        public int LastIndex;

        /// <summary>Takes the edges from first to last (both included).</summary>
        public CadDrawingTools5(EntityDrawingDemo[] edges, int first, int last)
        {
            LastIndex = last - first;
            lZwRcArvcem = new EntityDrawingDemo[LastIndex + 1];
            Array.Copy(edges, first, lZwRcArvcem, 0, LastIndex + 1);
        }

        /// <summary>The X of the column line is the X of its first edge.</summary>
        public double X
        {
            get { return lZwRcArvcem[0].X; }
        }

        public bool HasPointOutsideBand(double y, double z)
        {
            // Inclusive bound: LastIndex is the index of the last used entry, not a count.
            for (int filler0 = 0; filler0 <= this.LastIndex; filler0++)
            {
                Autodesk.AutoCAD.Geometry.Point2d filler1 = this.lZwRcArvcem[filler0].GetStartPoint();
                if (filler1.Y - z < -Settings.Tolerances.Scale * 1)
                {
                    if (this.lZwRcArvcem[filler0].GetEndPoint().Y - y > Settings.Tolerances.Scale * 1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
