using System;
using Autodesk.AutoCAD.Geometry;

namespace CurveModels
{
    /// <summary>
    /// A horizontal line of a drawn table, kept from its left end to its right end. Edges sort
    /// from the top down, and from left to right at the same height.
    /// </summary>
    public class HorizontalEdge : IComparable<HorizontalEdge>
    {
        private Point2d start;
        private Point2d end;

        public HorizontalEdge(Point2d a, Point2d b)
        {
            if (a.X <= b.X)
            {
                start = a;
                end = b;
            }
            else
            {
                start = b;
                end = a;
            }
        }

        public Point2d GetStartPoint()
        {
            return start;
        }

        public Point2d GetEndPoint()
        {
            return end;
        }

        /// <summary>The height of the edge is the Y of its left end.</summary>
        public double GetY()
        {
            return start.Y;
        }

        public int CompareTo(HorizontalEdge other)
        {
            int c = other.GetY().CompareTo(GetY());
            return c != 0 ? c : start.X.CompareTo(other.start.X);
        }
    }
}
