/*
 * Builds a two-dimensional grid of cells from the drawing's horizontal and vertical edges, then
 * joins each cell with its lower and left neighbours wherever no separating edge lies between
 * them.
 */
using System;
using System.ComponentModel;
using App.Metadata;
using CadDrawingGrid;

namespace CadDrawingSamples
{
  public partial class DrawingSamples
  {
    /// <summary>
    /// Needs at least RowCount + 1 LayerItems and ColumnCount + 1 ColumnPoints, since each cell
    /// reads index + 1.
    /// </summary>
    public GridCell[,] BuildSegmentGrid()
    { GridCell[,] grid = default;
      int column = default(int), row = default(int);
      // The edge arrays are sorted before the range and column steps that follow them; Records
      // then receives one full-height cell per column, so ColumnCount 3 gives three entries.
      double minX = default(double); DrawBoundingRectangle(); Array.Sort(HorizontalEdges); BuildRanges(); Array.Sort(Edges); BuildColumns(); Array.Resize(ref Records, ColumnCount); int start = 0; while (true)
        { int index = start; if (!(index <= ColumnCount - 1)) break; Records[index] = new GridCell(new Autodesk.AutoCAD.Geometry.Point2d(ColumnPoints[index].X, LayerItems[0].GetY()), new Autodesk.AutoCAD.Geometry.Point2d(ColumnPoints[index + 1].X, LayerItems[RowCount].GetY()), 229, index); start++; } grid = new GridCell[RowCount, ColumnCount]; column = 0; while (column <= ColumnCount - 1)
        { row = 0; while (row <= RowCount - 1)
          { grid[row, column] = new GridCell(new Autodesk.AutoCAD.Geometry.Point2d(ColumnPoints[column].X, LayerItems[row].GetY()), new Autodesk.AutoCAD.Geometry.Point2d(ColumnPoints[column + 1].X, LayerItems[row + 1].GetY()), row, column);
            // With no crossing horizontal segment on this row's boundary over the pair's X span,
            // the cell merges with the one below.
            if (row > 0)
            { double maxX; minX = grid[row, column].GetLowerLeft().X < grid[row - 1, column].GetLowerLeft().X ? grid[row, column].GetLowerLeft().X : grid[row - 1, column].GetLowerLeft().X; maxX = grid[row, column].GetUpperRight().X > grid[row - 1, column].GetUpperRight().X ? grid[row, column].GetUpperRight().X : grid[row - 1, column].GetUpperRight().X; if (!LayerItems[row].HasCrossingSegment(minX, maxX)) grid[row, column].MergeWith(grid[row - 1, column]); }
            // The column line not covering the pair's Y span means there is no vertical edge, so
            // the cell merges with its left neighbour.
            if (column > 0)
            { double minY, maxY; minY = grid[row, column].GetLowerLeft().Y < grid[row, column - 1].GetLowerLeft().Y ? grid[row, column].GetLowerLeft().Y : grid[row, column - 1].GetLowerLeft().Y; maxY = grid[row, column].GetUpperRight().Y > grid[row, column - 1].GetUpperRight().Y ? grid[row, column].GetUpperRight().Y : grid[row, column - 1].GetUpperRight().Y; if (!ColumnPoints[column].Covers(minY, maxY)) grid[row, column].MergeWith(grid[row, column - 1]); }
            row++; }
          column++;
        } return grid; }
  }
}
