using System;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingTools
{
    /// <summary>
    /// The vertical edge of the table grid: the part of CadSampleCommands that the grid uses.
    /// </summary>
    [System.ComponentModel.LicenseProvider(typeof(Licensing.ResourceLicenseProvider))]
    public partial class CadSampleCommands : IComparable<CadSampleCommands>
    {
        public Autodesk.AutoCAD.Geometry.Point2d Location;
        public Autodesk.AutoCAD.Geometry.Point2d Maximum;

        /// <summary>
        /// Orders the two points by Y only. The one with the smaller Y becomes Location and the
        /// other becomes Maximum, so GetUpperPoint returns the higher point whichever order the
        /// caller passes them in. If the Y values are equal, the else branch runs and b becomes
        /// Location. X plays no part, so Location's X can be larger than Maximum's X.
        /// </summary>
        public CadSampleCommands(global::Autodesk.AutoCAD.Geometry.Point2d a, global::Autodesk.AutoCAD.Geometry.Point2d b)
        {
            if (a.Y < b.Y)
            {
                Location = a;
                Maximum = b;
            }
            else
            {
                Location = b;
                Maximum = a;
            }
        }

        public Point2d GetLocation()
        {
            // This returns the instance's Location as it stands, with no copy or check.
            return Location;
        }

        /// <summary>
        /// Returns the point picked as the upper one by the constructor's Y comparison.
        /// </summary>
        public global::Autodesk.AutoCAD.Geometry.Point2d GetUpperPoint()
        {
            return Maximum;
        }

        public double OriginX
        {
            get
            {
                // X coordinate of Location.
                return Location.X;
            }
        }

        int System.IComparable<CadSampleCommands>.CompareTo(CadSampleCommands other)
        {
            // Ordering uses OriginX alone, so two instances with equal OriginX compare as equal.
            return OriginX.CompareTo(other.OriginX);
        }

        static CadSampleCommands()
        {
            // Runs once before any member of this class is used. If the licence check throws,
            // every later use of the class fails with a TypeInitializationException.
            System.ComponentModel.LicenseManager.Validate(typeof(CadSampleCommands));
        }
    }
}
