using System;
using Autodesk.AutoCAD.Geometry;

namespace AnnotationDemo
{
    /// <summary>
    /// The vertical edge of the line grid: a vertical line of a drawn table, kept from its bottom
    /// end to its top end. Edges sort from left to right, and from the bottom up at the same X.
    /// </summary>
    public partial class EntityDrawingDemo : IComparable<EntityDrawingDemo>
    {
        private Point2d bottom;
        private Point2d top;

        public EntityDrawingDemo(Point2d a, Point2d b)
        {
            if (a.Y <= b.Y)
            {
                bottom = a;
                top = b;
            }
            else
            {
                bottom = b;
                top = a;
            }
        }

        /// <summary>The X of the edge is the X of its bottom end.</summary>
        public double X
        {
            get { return bottom.X; }
        }

        public Point2d GetStartPoint()
        {
            return bottom;
        }

        public Point2d GetEndPoint()
        {
            return top;
        }

        public int CompareTo(EntityDrawingDemo other)
        {
            int c = X.CompareTo(other.X);
            return c != 0 ? c : bottom.Y.CompareTo(other.bottom.Y);
        }
    }
}
