using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace PointSources
{
    /// <summary>
    /// A picked text as the grid places it: the XY of its insertion point.
    /// </summary>
    public class ComparedItem : PointModels.ProjectedPoint
    {
        public ComparedItem(DBText text)
            : base(new Point2d(text.Position.X, text.Position.Y))
        {
        }

        public ComparedItem(MText text)
            : base(new Point2d(text.Location.X, text.Location.Y))
        {
        }

        public Point2d GetProjectedPoint()
        {
            return GetPoint();
        }
    }
}
