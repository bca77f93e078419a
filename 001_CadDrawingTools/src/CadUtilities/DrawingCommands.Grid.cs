using System;
using Autodesk.AutoCAD.Geometry;

namespace CadUtilities
{
    /// <summary>
    /// The horizontal edge of the table grid: the part of DrawingCommands that the grid uses.
    /// </summary>
    public partial class DrawingCommands : IComparable<DrawingCommands>
    {
        public Point2d Anchor;
        public Point2d EndPoint;

        /// <summary>
        /// Orders the two points by X only: the one with the smaller X becomes Anchor and the
        /// other EndPoint, whichever order the caller passes them in.
        /// </summary>
        public DrawingCommands(Point2d a, Point2d b)
        {
            if (a.X < b.X)
            {
                Anchor = a;
                EndPoint = b;
            }
            else
            {
                Anchor = b;
                EndPoint = a;
            }
        }

        public Point2d GetOrigin()
        {
            return Anchor;
        }

        public Point2d GetEnd()
        {
            return EndPoint;
        }

        int IComparable<DrawingCommands>.CompareTo(DrawingCommands other)
        {
            // Negating the comparison sorts instances by descending Y, so the highest anchor comes first.
            return -this.GetYCoordinate().CompareTo(other.GetYCoordinate());
        }

        /// <summary>
        /// The Y of Anchor is the sort key used by CompareTo.
        /// </summary>
        public double GetYCoordinate()
        {
            return this.Anchor.Y;
        }
    }
}
