using System;
using System.Collections.Generic;
using System.Drawing;
using Autodesk.AutoCAD.Geometry;
using TextItem = CadDrawingTools.CadDrawingHelper;

namespace Selection
{
    /// <summary>
    /// One cell of the line grid (CADToExcel calls it Cell): its rectangle, its row and column,
    /// the texts that lie in it, and the merge it belongs to. A cell merged into another is
    /// hidden; the cell it was merged into (the origin) grows to cover both.
    /// </summary>
    public class GridCell
    {
        private Point2d minPoint;
        private Point2d maxPoint;
        private int row;
        private int column;
        private int lastRow;
        private int lastColumn;
        private GridCell owner;
        private List<TextItem> texts = new List<TextItem>();

        public GridCell(Point2d a, Point2d b, int row, int column)
        {
            minPoint = new Point2d(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y));
            maxPoint = new Point2d(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
            this.row = lastRow = row;
            this.column = lastColumn = column;
        }

        public Point2d GetMinPoint()
        {
            return minPoint;
        }

        public Point2d GetMaxPoint()
        {
            return maxPoint;
        }

        public double GetWidth()
        {
            return maxPoint.X - minPoint.X;
        }

        private GridCell GetOrigin()
        {
            return owner == null ? this : owner.GetOrigin();
        }

        /// <summary>
        /// Joins this cell (and whatever is merged into it) to the merge of the other cell. The
        /// origin of that merge takes in the rectangle and the rows and columns of this one.
        /// </summary>
        public void MergeWith(GridCell other)
        {
            GridCell origin = other.GetOrigin();
            GridCell merged = GetOrigin();
            if (origin == merged)
            {
                return;
            }
            merged.owner = origin;
            origin.minPoint = new Point2d(Math.Min(origin.minPoint.X, merged.minPoint.X), Math.Min(origin.minPoint.Y, merged.minPoint.Y));
            origin.maxPoint = new Point2d(Math.Max(origin.maxPoint.X, merged.maxPoint.X), Math.Max(origin.maxPoint.Y, merged.maxPoint.Y));
            origin.row = Math.Min(origin.row, merged.row);
            origin.column = Math.Min(origin.column, merged.column);
            origin.lastRow = Math.Max(origin.lastRow, merged.lastRow);
            origin.lastColumn = Math.Max(origin.lastColumn, merged.lastColumn);
        }

        /// <summary>True for a cell merged into another one; its place is covered by that cell.</summary>
        public bool IsHidden()
        {
            return owner != null;
        }

        /// <summary>True for the origin of a merge of more than one cell.</summary>
        public bool IsMerged()
        {
            return owner == null && (lastRow > row || lastColumn > column);
        }

        /// <summary>The rows and columns the merge covers, counted from 1 as in a sheet.</summary>
        public void GetMergeRange(out int top, out int left, out int bottom, out int right)
        {
            top = row + 1;
            left = column + 1;
            bottom = lastRow + 1;
            right = lastColumn + 1;
        }

        /// <summary>Keeps the text when its position lies in the cell; a hidden cell keeps none.</summary>
        public void AddText(TextItem item)
        {
            if (IsHidden())
            {
                return;
            }
            Point2d p = item.GetPosition();
            if (p.X >= minPoint.X && p.X <= maxPoint.X && p.Y >= minPoint.Y && p.Y <= maxPoint.Y)
            {
                texts.Add(item);
            }
        }

        /// <summary>
        /// The texts of the cell from the top down and from left to right, joined by the
        /// separator of the settings.
        /// </summary>
        public string GetText()
        {
            List<TextItem> sorted = new List<TextItem>(texts);
            sorted.Sort(delegate(TextItem a, TextItem b)
            {
                int c = b.GetPosition().Y.CompareTo(a.GetPosition().Y);
                return c != 0 ? c : a.GetPosition().X.CompareTo(b.GetPosition().X);
            });
            List<string> labels = new List<string>();
            foreach (TextItem item in sorted)
            {
                labels.Add(item.ReadLabel());
            }
            return string.Join(Settings.Tolerances.Separator, labels.ToArray());
        }

        /// <summary>The colour of the first text of the cell, or null when it has none.</summary>
        public Color? GetColor()
        {
            if (texts.Count == 0 || texts[0].HighlightColor.IsEmpty)
            {
                return null;
            }
            return texts[0].HighlightColor;
        }
    }
}
