using System.ComponentModel;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingSamples
{
    /// <summary>
    /// The part of DrawingHelpers that the line grid (DrawingTools2.CadDemoCommands) calls while
    /// the rest of the class is out of the build: the class's licence guard, as DrawingHelpers.cs
    /// and DrawingHelpers.21.cs hold it, and the point pass-through of DrawingHelpers.6.cs. The
    /// point transform it forwards to (CopyPoint2d, also named MapPoint2d, ToWorldPoint, ...) is
    /// missing from the class; here it hands on the point as given.
    /// </summary>
    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public static partial class DrawingHelpers
    {
        static DrawingHelpers()
        {
            LicenseManager.Validate(typeof(DrawingHelpers));
        }

        public static Point2d ForwardPoint2dCopy(Point2d Ptr)
        {
            return CopyPoint2d(Ptr);
        }

        public static Point2d CopyPoint2d(Point2d Ptr)
        {
            return Ptr;
        }
    }
}
