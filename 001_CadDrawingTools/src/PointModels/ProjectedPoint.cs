using Autodesk.AutoCAD.Geometry;

namespace PointModels
{
    /// <summary>
    /// A point in the XY plane of the drawing, as the comparers order it.
    /// </summary>
    public class ProjectedPoint
    {
        Point2d Point;

        public ProjectedPoint(Point2d point)
        {
            Point = point;
        }

        public Point2d GetPoint()
        {
            return Point;
        }
    }
}
