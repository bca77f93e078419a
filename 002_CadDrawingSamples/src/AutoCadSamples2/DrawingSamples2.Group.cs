using System;
using System.ComponentModel;
using CurveModels;

namespace AutoCadSamples2
{
    /// <summary>
    /// The row group of the line grid: the horizontal edges that lie at one height, one line of
    /// the table.
    /// </summary>
    public partial class DrawingSamples2
    {
        public HorizontalEdge[] Segments;
        /// <summary>The index of the last edge in Segments.</summary>
        public int LastIndex;

        /// <summary>Takes the edges from first to last (both included).</summary>
        public DrawingSamples2(HorizontalEdge[] edges, int first, int last)
        {
            LastIndex = last - first;
            Segments = new HorizontalEdge[LastIndex + 1];
            Array.Copy(edges, first, Segments, 0, LastIndex + 1);
        }

        /// <summary>
        /// Runs license validation before any member is first used. If validation throws, type
        /// initialization fails and the class cannot be used.
        /// </summary>
        static DrawingSamples2()
        {
            LicenseManager.Validate(typeof(DrawingSamples2));
        }

        /// <summary>
        /// Reads the first point of segment 0 only; Segments must hold at least one entry.
        /// </summary>
        public double FirstShapeY()
        {
            return Segments[0].GetStartPoint().Y;
        }

        /// <summary>
        /// Reports whether any stored segment overlaps the open range (a, b) along X by more than
        /// the tolerance.
        /// </summary>
        public bool HasSegmentAcross(double a, double b)
        {
            // The loop stops at the first match, so later segments are not examined once one
            // qualifies.
            for (int i = 0; i <= LastIndex; i++)
            {
                Autodesk.AutoCAD.Geometry.Point2d point2d = Segments[i].GetStartPoint();
                // Both tests are strict and use the tolerance on the inner side. The first point's
                // X must be below b - tol, and the second point's X must be above a + tol.
                // Segments that only touch a or b within the tolerance do not count. The factor
                // 1.0 leaves the tolerance unchanged.
                if (point2d.X - b < -Settings.Tolerances.Scale * 1.0 && Segments[i].GetEndPoint().X - a > Settings.Tolerances.Scale * 1.0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
