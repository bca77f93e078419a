/*
 * Collects line segments, keeps only those close to horizontal or vertical and long enough, and
 * groups them by level. AddSegment drops Z, can first express the points in the current UCS, and
 * hands them to ClassifySegment. ClassifySegment appends to one of two arrays whose counters hold
 * the last used index. The group builders then cut each array into runs whose coordinate stays
 * within GroupTolerance of the run's first segment. AddOuterFrame sends the edges of the bounding
 * box through the same classification, and every threshold here is multiplied by
 * AppSettings.Scale.
 */
using System;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;

using HostUtilities;
using SegmentGroups;
using ConfigStore;
using DrawingHelpers;
using HorizontalSegment = CadUtilities.DrawingCommands;
using VerticalSegment = CadDrawingTools.CadSampleCommands;
using VerticalGroup = CadDrawingGrid.ColumnPoint;
using ScanRegion = CadDrawingGrid.GridCell;
using AppSettings = GeometryConstants.ExportOptions;

namespace SegmentAnalysis
{
    internal class SegmentAnalyzer
    {
        #region Var

        /// <summary>
        /// Each count stores the index of the last element and starts at -1 for empty, so its array
        /// holds count + 1 items.
        /// </summary>
        int _horizontalCount;
        HorizontalSegment[] _horizontalSegments;
        int _verticalCount;
        VerticalSegment[] _verticalSegments;
        int _horizontalGroupCount;
        HorizontalGroup[] _horizontalGroups;
        int _verticalGroupCount;
        VerticalGroup[] _verticalGroups;

        #endregion

        internal ScanRegion[] ScanRegions;

        #region Cons

        internal SegmentAnalyzer()
        {
            // A value of -1 means no segment of that kind has been kept yet; HasSegments relies on
            // this.
            _horizontalCount = _verticalCount = -1;
        }

        #endregion

        #region Met

        internal void AddSegment(Point3d pt1, Point3d pt2)
        {
            // Z is discarded in both modes, and with any other mode the segment is ignored.
            if (AppSettings.CurrentSegmentMode == AppSettings.SegmentMode.Direct)
            {
                ClassifySegment(new Point2d(pt1.X, pt1.Y), new Point2d(pt2.X, pt2.Y));
            }
            else if (AppSettings.CurrentSegmentMode == AppSettings.SegmentMode.Projected)
            {
                ClassifySegment(
                    GeometryHelpers.ProjectToPlane(new Point2d(pt1.X, pt1.Y)),
                    GeometryHelpers.ProjectToPlane(new Point2d(pt2.X, pt2.Y)));
            }
        }

        internal bool HasSegments()
        {
            // True only after at least one horizontal and one vertical segment have been kept. The
            // group builders read element 0 and need this.
            return _horizontalCount >= 0 && _verticalCount >= 0;
        }

        void ClassifySegment(Point2d pt1, Point2d pt2)
        {
            //Тільки рівний лежачий і вертикальний
            if (Math.Abs(pt1.Y - pt2.Y) <= AppSettings.AlignmentTolerance * AppSettings.Scale)//Лежачий
            {
                if (Math.Abs(pt1.X - pt2.X) > AppSettings.MinSegmentLength * AppSettings.Scale)
                {
                    _horizontalCount += 1;
                    // The array grows by one on each append, so its length stays count + 1.
                    Array.Resize(ref _horizontalSegments, _horizontalCount + 1);
                    _horizontalSegments[_horizontalCount] = new HorizontalSegment(pt1, pt2);
                }
            }
            else if (Math.Abs(pt1.X - pt2.X) <= AppSettings.AlignmentTolerance * AppSettings.Scale && Math.Abs(pt1.Y - pt2.Y) > AppSettings.MinSegmentLength * AppSettings.Scale)
            {
                _verticalCount += 1;
                Array.Resize(ref _verticalSegments, _verticalCount + 1);
                _verticalSegments[_verticalCount] = new VerticalSegment(pt1, pt2);
            }
        }

        void BuildHorizontalGroups()
        {
            _horizontalGroupCount = -1;
            // Resizing to length 0 discards the groups from any earlier run.
            Array.Resize(ref _horizontalGroups, _horizontalGroupCount + 1);
            // Needs at least one horizontal segment. A new group starts only when a segment lies
            // more than Scale * GroupTolerance below the current group's first Y, so runs gather
            // equal levels only when the segments are ordered by falling Y.
            double y = _horizontalSegments[0].GetYCoordinate();
            int j = 0;
            for (int i = 0; i <= _horizontalCount; i++)
            {
                // Example with a tolerance of 1 and Y values 10, 9.5, 7, 6.8: at 7 the drop of 3
                // closes group {10, 9.5}, and after the loop {7, 6.8} is closed.
                if (y - _horizontalSegments[i].GetYCoordinate() > AppSettings.Scale * AppSettings.GroupTolerance)
                {
                    _horizontalGroupCount += 1;
                    Array.Resize(ref _horizontalGroups, _horizontalGroupCount + 1);
                    // The group ends at the segment before the one that broke the tolerance; that
                    // segment opens the next group.
                    int II = i - 1;
                    _horizontalGroups[_horizontalGroupCount] = new HorizontalGroup(_horizontalSegments, j, II);
                    j = i;
                    y = _horizontalSegments[i].GetYCoordinate();
                }
            }
            // The open run from j to the last index is always closed after the loop, so at least
            // one group exists.
            _horizontalGroupCount += 1;
            Array.Resize(ref _horizontalGroups, _horizontalGroupCount + 1);
            _horizontalGroups[_horizontalGroupCount] = new HorizontalGroup(_horizontalSegments, j, _horizontalCount);
        }

        void BuildVerticalGroups()
        {
            _verticalGroupCount = -1;
            Array.Resize(ref _verticalGroups, _verticalGroupCount + 1);
            // Mirrors the horizontal case with X rising: a new group starts when X exceeds the
            // current group's first X by more than Scale * GroupTolerance.
            double x = _verticalSegments[0].OriginX;
            int j = 0;
            for (int i = 0; i <= _verticalCount; i++)
            {
                if (_verticalSegments[i].OriginX - x > AppSettings.Scale * AppSettings.GroupTolerance)
                {
                    _verticalGroupCount += 1;
                    Array.Resize(ref _verticalGroups, _verticalGroupCount + 1);
                    int II = i - 1;
                    _verticalGroups[_verticalGroupCount] = new VerticalGroup(_verticalSegments, j, II);
                    j = i;
                    x = _verticalSegments[i].OriginX;
                }
            }
            _verticalGroupCount += 1;
            Array.Resize(ref _verticalGroups, _verticalGroupCount + 1);
            _verticalGroups[_verticalGroupCount] = new VerticalGroup(_verticalSegments, j, _verticalCount);
        }

        void AddOuterFrame()
        {
            // The bounds start at the opposite extremes so that the first segment always replaces
            // them.
            double xmin = double.MaxValue;
            double ymin = double.MaxValue;
            double xmax = double.MinValue;
            double ymax = double.MinValue;

            // Length equals count + 1 here, and both arrays must be non-null.
            for (int i = 0; i <= _horizontalSegments.Length - 1; i++)
            {
                if (xmin > _horizontalSegments[i].GetOrigin().X)
                {
                    Point2d p = _horizontalSegments[i].GetOrigin();
                    xmin = p.X;
                }
                if (xmax < _horizontalSegments[i].GetEnd().X)
                {
                    Point2d p = _horizontalSegments[i].GetEnd();
                    xmax = p.X;
                }
            }

            // The box takes its X range only from horizontal segments and its Y range only from
            // vertical ones.
            for (int i = 0; i <= _verticalSegments.Length - 1; i++)
            {
                if (ymin > _verticalSegments[i].GetLocation().Y)
                {
                    Point2d p = _verticalSegments[i].GetLocation();
                    ymin = p.Y;
                }
                if (ymax < _verticalSegments[i].GetUpperPoint().Y)
                {
                    ymax = _verticalSegments[i].GetUpperPoint().Y;
                }
            }

            // Example: X from 0 to 100 and Y from 0 to 50 give y = 50 and y = 0 as horizontal
            // edges and x = 0 and x = 100 as vertical ones. An edge no longer than
            // MinSegmentLength * Scale is dropped by the same length test.
            ClassifySegment(new Point2d(xmin, ymax), new Point2d(xmax, ymax));
            ClassifySegment(new Point2d(xmin, ymin), new Point2d(xmax, ymin));
            ClassifySegment(new Point2d(xmin, ymin), new Point2d(xmin, ymax));
            ClassifySegment(new Point2d(xmax, ymin), new Point2d(xmax, ymax));
        }

        #endregion
    }
}
