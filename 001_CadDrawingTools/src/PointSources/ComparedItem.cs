using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace PointSources
{
    /// <summary>
    /// A picked text as the grid places it: its string and the XY of its insertion point.
    /// </summary>
    public class ComparedItem : PointModels.ProjectedPoint
    {
        string Text;

        public ComparedItem(DBText text)
            : base(new Point2d(text.Position.X, text.Position.Y))
        {
            Text = text.TextString;
        }

        public ComparedItem(MText text)
            : base(new Point2d(text.Location.X, text.Location.Y))
        {
            Text = text.Contents;
        }

        public string GetText()
        {
            return Text;
        }

        public Point2d GetProjectedPoint()
        {
            return GetPoint();
        }
    }
}
