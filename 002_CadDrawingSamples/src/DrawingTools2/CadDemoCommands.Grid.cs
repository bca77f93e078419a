using System;
using System.Collections.Generic;
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using AnnotationDemo;
using AutoCadSamples2;
using CadDrawingSamples;
using CadDrawingSamples2;
using FeatureFlags2;
using Licensing;

namespace DrawingTools2
{
	/// <summary>
	/// The line grid of the table exporter (CADToExcel calls it LineGrid): the members that build
	/// the grid of cells from the lines of a drawn table, so that the grid builds without the
	/// sample routines of the other pieces.
	/// </summary>
	[LicenseProvider(typeof(LicenseKeyProvider))]
	public partial class CadDemoCommands
	{
		/// <summary>
		/// Adds the segments of the lines and polylines among the entities. Only polyline vertices
		/// are used, and a closed polyline gets the segment back to its first vertex.
		/// </summary>
		public void AddEdgesOf(List<DBObject> entities)
		{
			foreach (DBObject current in entities)
			{
				if (current is Line)
				{
					// Analysis line
					AddEdgeFromPoints3d(((Line)current).StartPoint, ((Line)current).EndPoint);
				}
				else if (current is Polyline)
				{
					Polyline polyline = current as Polyline;
					if (polyline != null)
					{
						// Only vertices are used, so arc segments count as straight chords. A
						// polyline with n vertices gives n-1 segments, and none when n is below 2.
						int upperBound = polyline.NumberOfVertices;
						for (int j = 0; j <= upperBound - 2; j++)
						{
							AddEdgeFromPoints3d(polyline.GetPoint3dAt(j), polyline.GetPoint3dAt(j + 1));
						}//for
						// A closed polyline needs the extra segment from its last vertex back to
						// its first.
						if (polyline.Closed)
						{
							AddEdgeFromPoints3d(polyline.GetPoint3dAt(0), polyline.GetPoint3dAt(polyline.NumberOfVertices - 1));
						}
					}//if
				}//if
			}
		}

		public CadDrawingTools5[] Segments;

		public int RowCount;

		public int VerticalCount;

		public Selection.GridCell[] Cells;

		public DrawingSamples2[] Groups;

		public int HorizontalCount;

		public int ColumnCount;

		public CurveModels.HorizontalEdge[] HorizontalEdges;

		public EntityDrawingDemo[] VerticalEdges;

		/// <summary>
		/// Both counts start at -1 (no edges), so the first increment gives the index of the first
		/// slot.
		/// </summary>
		public CadDemoCommands()
		{
			HorizontalCount = -1;
			VerticalCount = -1;
		}

		public void AddEdgeFromPoints3d(Point3d start, Point3d end)
		{
			// Z is dropped in both branches. If the mode is neither Direct nor Converted, nothing
			// is drawn.
			if (Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.Direct)
			{
				DrawEdge(new Autodesk.AutoCAD.Geometry.Point2d(start.X, start.Y), new Autodesk.AutoCAD.Geometry.Point2d(end.X, end.Y));
			}
			else if (Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.Converted)
			{
				DrawEdge(CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Autodesk.AutoCAD.Geometry.Point2d(start.X, start.Y)), CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Autodesk.AutoCAD.Geometry.Point2d(end.X, end.Y)));
			}
		}

		public void DrawEdge(Point2d a, Point2d b)
		{
			AddEdgeFromPoints2d(a, b);
		}

		public void AddEdgeFromPoints2d(Autodesk.AutoCAD.Geometry.Point2d start, Autodesk.AutoCAD.Geometry.Point2d end)
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(7348))
			{
				return;
			}

			// An edge counts as horizontal when its Y values differ by at most the product of
			// these two tolerances. Such an edge is kept only if its X span is larger than the
			// length threshold times the same factor. Either way the method returns here, so a
			// short near-horizontal edge is never tested as vertical.
			if (System.Math.Abs(start.Y - end.Y) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale)
			{
				if (System.Math.Abs(start.X - end.X) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
				{
					// The count is increased before the resize and the new edge is stored at that
					// count. The array length is always the count plus one.
					HorizontalCount++;
					Array.Resize(ref HorizontalEdges, HorizontalCount + 1);
					HorizontalEdges[HorizontalCount] = new CurveModels.HorizontalEdge(start, end);
				}
				return;
			}

			// The vertical test mirrors the horizontal one with X and Y swapped. An edge that
			// fails both tests, such as a diagonal or a point, is silently dropped.
			if ((System.Math.Abs(start.X - end.X) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale) && (System.Math.Abs(start.Y - end.Y) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale))
			{
				// This counter and VerticalEdges follow the same rule as HorizontalCount: increase
				// first, then resize to count plus one.
				VerticalCount++;
				Array.Resize(ref VerticalEdges, VerticalCount + 1);
				VerticalEdges[VerticalCount] = new AnnotationDemo.EntityDrawingDemo(start, end);
			}
		}

		public bool HasSegments()
		{
			return IsSetupPending();
		}

		/// <summary>
		/// Determines whether the setup is pending.
		/// </summary>
		/// <returns><c>true</c> if a setup is pending.</returns>
		public bool IsSetupPending()
		{
			return HasEnoughSegments();
		}

		public bool HasEnoughSegments()
		{
			return (HorizontalCount >= 0 && VerticalCount >= 0);
		}

		public Selection.GridCell[,] GetGridCells()
		{
			return BuildCellGrid();
		}

		/// <summary>
		/// Builds the merged table grid. Edges are prepared and sorted before any cell is made,
		/// because each cell takes its corners from the sorted Segments and Groups.
		/// </summary>
		public Selection.GridCell[,] BuildCellGrid()
		{
			// When gate 7404 is enabled, this throws at once and builds no grid.
			if (FeatureGate.IsEnabled(7404))
			{
				throw new NullReferenceException();
			}

			PrepareCrossings();
			Array.Sort(this.HorizontalEdges);
			RunSortCommand();
			Array.Sort(this.VerticalEdges);
			StartRoutineO();

			// Cells gets one entry per column, built from the first two Groups only, so it holds
			// row 0 of the table.
			Array.Resize(ref this.Cells, this.ColumnCount);
			// Column col runs from Segments[col].X to Segments[col + 1].X, so Segments must have
			// at least ColumnCount + 1 entries.
			for (int col = 0; col <= this.ColumnCount - 1; col++)
			{
				this.Cells[col] = new Selection.GridCell(new Point2d(this.Segments[col].X, this.Groups[0].FirstShapeY()), new Point2d(this.Segments[col + 1].X, this.Groups[1].FirstShapeY()), 0, col);
			}

			// Indexed as [row, col]. Row row spans Groups[row] to Groups[row + 1], so Groups must
			// have at least RowCount + 1 entries.
			Selection.GridCell[,] grid = new Selection.GridCell[this.RowCount, this.ColumnCount];
			// The outer loop is over columns and the inner loop over rows. Both neighbours a cell
			// may merge with, the one above and the one to the left, are already built when it is
			// reached.
			for (int col = 0; col <= this.ColumnCount - 1; col++)
			{
				for (int row = 0; row <= this.RowCount - 1; row++)
				{
					// The Y of a row boundary comes from FirstShapeY of that group.
					grid[row, col] = new Selection.GridCell(new Point2d(this.Segments[col].X, this.Groups[row].FirstShapeY()), new Point2d(this.Segments[col + 1].X, this.Groups[row + 1].FirstShapeY()), row, col);

					// Row 0 has no cell above it to merge with.
					if (row > 0)
					{
						// left and right give the width covered by both cells together. For cells
						// spanning X 0..10 and 2..10 this is left 0 and right 10.
						double left = grid[row, col].GetMinPoint().X < grid[row - 1, col].GetMinPoint().X ? grid[row, col].GetMinPoint().X : grid[row - 1, col].GetMinPoint().X;
						double right = grid[row, col].GetMaxPoint().X > grid[row - 1, col].GetMaxPoint().X ? grid[row, col].GetMaxPoint().X : grid[row - 1, col].GetMaxPoint().X;

						// The horizontal line between the two rows must cover that whole width to
						// keep the cells apart. If it does not, the cells are joined.
						if (!this.Groups[row].HasSegmentAcross(left, right))
						{
							grid[row, col].MergeWith(grid[row - 1, col]);
						}
					}

					// Column 0 has no cell to its left to merge with.
					if (col > 0)
					{
						// bottom and top give the height covered by both cells together. They are
						// checked against the vertical segment between the two columns.
						double bottom = grid[row, col].GetMinPoint().Y < grid[row, col - 1].GetMinPoint().Y ? grid[row, col].GetMinPoint().Y : grid[row, col - 1].GetMinPoint().Y;
						double top = grid[row, col].GetMaxPoint().Y > grid[row, col - 1].GetMaxPoint().Y ? grid[row, col].GetMaxPoint().Y : grid[row, col - 1].GetMaxPoint().Y;

						// If Segments[col] does not cover bottom..top, there is no dividing line,
						// so the two cells become one spanning cell.
						if (!this.Segments[col].HasPointOutsideBand(bottom, top))
						{
							grid[row, col].MergeWith(grid[row, col - 1]);
						}
					}
				}
			}

			return grid;
		}

		public void PrepareCrossings()
		{
			RunGridCommand();
		}

		public void RunGridCommand()
		{
			RunSpanSetup();
		}

		public void RunSpanSetup()
		{
			RunSetupPass();
		}

		public void RunSetupPass()
		{
			DrawBoundingBox4();
		}// End Sub Metoda

		/// <summary>
		/// Draws the rectangle that encloses all edges. X extents come only from horizontal edges
		/// and Y extents only from vertical edges.
		/// </summary>
		public void DrawBoundingBox4() {
			if (!FeatureFlags2.FeatureGate.IsEnabled(7704)) {
				// The MaxValue and MinValue starting values are replaced by the first edge seen.
				// If either array is empty, its pair keeps these starting values and they are
				// passed to DrawEdge unchanged.
				double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
				// Поиск минимальных и максимальных координат
				for (int i = 0; i < HorizontalEdges.Length; i++) {
					// Minimum X is taken from start points and maximum X from end points. This
					// gives the true extent only if each horizontal edge starts at its left end.
					if (minX > HorizontalEdges[i].GetStartPoint().X) {
						minX = HorizontalEdges[i].GetStartPoint().X;
					}

					if (maxX < HorizontalEdges[i].GetEndPoint().X) {
						maxX = HorizontalEdges[i].GetEndPoint().X;
					}
				}
				for (int j = 0; j < VerticalEdges.Length; j++) {
					// Likewise, each vertical edge must start at its lower end for these to be the
					// true minimum and maximum Y.
					if (minY > VerticalEdges[j].GetStartPoint().Y) {
						minY = VerticalEdges[j].GetStartPoint().Y;
					}

					if (maxY < VerticalEdges[j].GetEndPoint().Y) {
						maxY = VerticalEdges[j].GetEndPoint().Y;
					}
				}
				// Построение сторон прямоугольника
				DrawEdge(new Point2d(minX, maxY), new Point2d(maxX, maxY));
				// The sides are drawn top, bottom, left, right. They share corner points, so the
				// rectangle closes exactly.
				DrawEdge(new Point2d(minX, minY), new Point2d(maxX, minY));
				DrawEdge(new Point2d(minX, minY), new Point2d(minX, maxY));
				DrawEdge(new Point2d(maxX, minY), new Point2d(maxX, maxY));
			}
		}

		public void RunSortCommand()
		{
			RunCellBuild();
		}

		public void RunCellBuild()
		{
			GroupSegments();
		}

		/// <summary>
		/// Splits the horizontal edges into rows. This assumes HorizontalEdges is already sorted by
		/// descending Y, because the gap is measured as currentY minus the next Y. It fails if
		/// HorizontalEdges is null or empty, since index 0 is read before the loop.
		/// </summary>
		public void GroupSegments()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(6980))
			{
				// Starting at -1 with a zero-length Groups array resets any earlier grouping.
				RowCount = -1;
				Array.Resize<DrawingSamples2>(ref Groups, RowCount + 1);
				double currentY = HorizontalEdges[0].GetY();
				int firstIndex = 0;
				for (int i = 0; i <= HorizontalCount; i++)
				{
					// A new row starts when an edge lies more than Scale * RowGapFactor below the
					// first edge of the current row. Example: with Scale 1 and factor 2, Y values
					// 100, 99.5 and 90 give one row holding 100 and 99.5, and a new row starting
					// at 90.
					if (currentY - HorizontalEdges[i].GetY() > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor)
					{
						RowCount++;
						Array.Resize<DrawingSamples2>(ref Groups, RowCount + 1);
						int lastIndex = i - 1;
						Groups[RowCount] = new DrawingSamples2(HorizontalEdges, firstIndex, lastIndex);
						firstIndex = i;
						currentY = HorizontalEdges[i].GetY();
					}
				}
				// The last row is never closed inside the loop, so it is added here. It runs from
				// firstIndex to HorizontalCount.
				RowCount++;
				Array.Resize<DrawingSamples2>(ref Groups, RowCount + 1);
				Groups[RowCount] = new DrawingSamples2(HorizontalEdges, firstIndex, HorizontalCount);
			}
		}

		public void StartRoutineO()
		{
			BuildSegments2();
		}

		/// <summary>
		/// Groups the vertical edges into columns. VerticalEdges must be sorted by ascending X, and
		/// VerticalCount must be the index of its last entry, because each column is a run of consecutive
		/// indices. Index 0 is read without a check, so at least one edge must be recorded first.
		/// </summary>
		public void BuildSegments2()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(7092))
			{
			}
			else
			{
				// Starting at -1 means the first increment gives column 0. Segments is then resized to
				// a length of zero here.
				ColumnCount = -1;
				System.Array.Resize<CadDrawingSamples2.CadDrawingTools5>(ref Segments, ColumnCount + 1);
				// Columns are measured from the first edge of the current run, not from the previous
				// edge. This keeps a slow drift of nearby X values from chaining many edges into one
				// column.
				double startX = VerticalEdges[0].X;
				int first = 0;
				for (int i = 0; i <= VerticalCount; i++)
				{
					// A new column starts only when the gap from the run's start is strictly greater
					// than the product of the two tolerances. For example, with a product of 0.5 and X
					// values 0, 0.2, 1.0 and 1.3, the edge at 1.0 closes column 0 (indices 0 to 1), and
					// 1.3 stays in the new run.
					if (VerticalEdges[i].X - startX > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor)
					{
						ColumnCount++;
						// The array grows by one slot per column, so its length always equals ColumnCount
						// + 1 and the last slot is the one written next.
						System.Array.Resize<CadDrawingSamples2.CadDrawingTools5>(ref Segments, ColumnCount + 1);
						// The edge that crosses the gap is not part of the closed column. That column ends
						// one index earlier, and this edge opens the next one.
						int last = i - 1;
						Segments[ColumnCount] = new CadDrawingSamples2.CadDrawingTools5(VerticalEdges, first, last);
						first = i;
						startX = VerticalEdges[i].X;
					}
				}
				// The final run is never closed inside the loop, so it is added here. Without this
				// step the last column would be lost, and so would the only column when every edge
				// lies within tolerance.
				ColumnCount++;
				System.Array.Resize<CadDrawingSamples2.CadDrawingTools5>(ref Segments, ColumnCount + 1);
				Segments[ColumnCount] = new CadDrawingSamples2.CadDrawingTools5(VerticalEdges, first, VerticalCount);
			}
		}
	}
}
