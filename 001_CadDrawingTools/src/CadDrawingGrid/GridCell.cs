using System;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingGrid
{
    /// <summary>
    /// One cell of the table grid: its corners, its row and column, the cell it was merged into and
    /// the texts that fall inside it.
    /// </summary>
    public class GridCell
    {
        Point2d LowerLeft;
        Point2d UpperRight;
        int Row;
        int Column;
        /// <summary>
        /// The first cell of the merged area this cell belongs to, or null while it stands alone.
        /// </summary>
        GridCell Owner;
        System.Collections.Generic.List<PointSources.ComparedItem> Candidates = new System.Collections.Generic.List<PointSources.ComparedItem>();

        /// <summary>
        /// The two corners may come in any order; the cell keeps the lower left and the upper right
        /// one.
        /// </summary>
        public GridCell(Point2d first, Point2d second, int row, int column)
        {
            LowerLeft = new Point2d(Math.Min(first.X, second.X), Math.Min(first.Y, second.Y));
            UpperRight = new Point2d(Math.Max(first.X, second.X), Math.Max(first.Y, second.Y));
            Row = row;
            Column = column;
        }

        public Point2d GetLowerLeft()
        {
            return LowerLeft;
        }

        public Point2d GetUpperRight()
        {
            return UpperRight;
        }

        /// <summary>
        /// Joins this cell to an earlier neighbour with no line between them: both take the bounds
        /// around the two, and this cell hands its texts to the first cell of the merged area.
        /// </summary>
        public void MergeWith(GridCell other)
        {
            GridCell owner = other.Owner ?? other;
            Point2d lowerLeft = new Point2d(Math.Min(LowerLeft.X, owner.LowerLeft.X), Math.Min(LowerLeft.Y, owner.LowerLeft.Y));
            Point2d upperRight = new Point2d(Math.Max(UpperRight.X, owner.UpperRight.X), Math.Max(UpperRight.Y, owner.UpperRight.Y));
            owner.LowerLeft = other.LowerLeft = LowerLeft = lowerLeft;
            owner.UpperRight = other.UpperRight = UpperRight = upperRight;
            Owner = owner;
        }

        public bool IsEmpty()
        {
            return Candidates.Count == 0;
        }

        /// <summary>
        /// The texts inside the cell in the order they were offered, one space between two.
        /// </summary>
        public string GetText()
        {
            return string.Join(" ", Candidates.ConvertAll(item => item.GetText()));
        }

        /// <summary>
        /// Keeps the text when its point lies inside the cell. A merged cell keeps none: the first
        /// cell of its area, which has the same bounds, keeps them.
        /// </summary>
        public void AddCandidate(PointSources.ComparedItem item)
        {
            if (Owner != null)
            {
                return;
            }
            Point2d point = item.GetProjectedPoint();
            if (point.X > LowerLeft.X && point.X < UpperRight.X && point.Y > LowerLeft.Y && point.Y < UpperRight.Y)
            {
                Candidates.Add(item);
            }
        }
    }
}
