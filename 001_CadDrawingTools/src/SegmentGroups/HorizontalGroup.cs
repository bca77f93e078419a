/*
 * Holds a copied, contiguous slice of horizontal segments, with queries for its level and for
 * overlap with an X range.
 */
using System;

using SegmentAnalysis;
using HorizontalSegment = CadUtilities.DrawingCommands;
using AppSettings = GeometryConstants.ExportOptions;

namespace SegmentGroups
{
    internal class HorizontalGroup
    {
        #region Var

        /// <summary>
        /// As in the analyzer, this is the last valid index, not the number of items.
        /// </summary>
        int _count;
        HorizontalSegment[] _segments;

        #endregion

        #region Cons

        /// <summary>
        /// Takes segments[first] to segments[last], so _count is last - first.
        /// </summary>
        internal HorizontalGroup(HorizontalSegment[] segments, int first, int last)
        {
            _count = last - first;
            _segments = new HorizontalSegment[_count + 1];
            // Example: first 2 and last 4 give _count 2 and copy the three segments at indexes 2,
            // 3 and 4.
            Array.Copy(segments, first, _segments, 0, _count + 1);
        }

        #endregion

        #region Met

        void RemoveAt(int index)
        {
            // Shifts the later items left over the removed one, then trims the array. Removing
            // index 1 from [a, b, c] leaves [a, c] with _count 1.
            for (int i = index; i <= _count - 1; i++)
            {
                _segments[i] = _segments[i + 1];
            }
            _count--;
            Array.Resize(ref _segments, _count + 1);
        }

        internal bool ContainsSegmentAt(double minX, double maxX)
        {
            for (int i = 0; i <= _count; i++)
            {
                var startX = _segments[i].GetOrigin().X;
                // The start must lie more than Scale left of maxX and the end more than Scale
                // right of minX. Example with Scale 1 and the range 10 to 20: a segment from 0 to
                // 12 passes, but one from 19.5 to 30 fails because 19.5 - 20 = -0.5 is not below
                // -1.
                if (startX - maxX < -AppSettings.Scale)
                {
                    if (_segments[i].GetEnd().X - minX > AppSettings.Scale)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        internal double Level()
        {
            // Index 0 exists because the constructor copies at least one segment whenever last >=
            // first.
            return _segments[0].GetOrigin().Y;
        }

        #endregion
    }
}
