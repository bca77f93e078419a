using System.ComponentModel;
using System.Drawing;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Licensing;

namespace CadDrawingTools
{
    /// <summary>
    /// The text item of the table exporter: one selected TEXT or MTEXT with its plain text
    /// (Label), insertion point (Origin), height (Offset) and extents.
    /// </summary>
    [LicenseProvider(typeof(LicenseKeyProvider))]
    public partial class CadDrawingHelper
    {
        /// <summary>
        /// Public instance fields with no accessors.
        /// </summary>
        public double Offset;
        public string Label;
        public Extents3d BoundingExtents;
        public Point3d Origin;
        public Color HighlightColor;

        static CadDrawingHelper()
        {
            // Runs once before the type is first used. If LicenseManager rejects the license it
            // throws, and the type then cannot be used for the rest of the application's life.
            global::System.ComponentModel.LicenseManager.Validate(typeof(global::CadDrawingTools.CadDrawingHelper));
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public string ReadLabel() => Label;

        public string ExtractMTextPlainText2(MText a)
        {
            string text = "";
            DBObjectCollection dBObjectCollection = new DBObjectCollection();
            // Explode fills the collection with new objects built from the MText. They are never
            // added to the database, so this only reads their text and leaves the drawing
            // unchanged.
            a.Explode(dBObjectCollection);
            // Only DBText pieces add to the result, in the order Explode returns them. Any other
            // kind of piece is skipped. With no text pieces the result is the empty string.
            foreach (DBObject item in dBObjectCollection)
            {
                if (item != null && item is DBText)
                {
                    // Pieces are joined with no separator, so words that sat on separate lines run
                    // together.
                    text += ((DBText)item).TextString;
                }
                item?.Dispose();
            }
            dBObjectCollection.Dispose();
            return text;
        }

        public CadDrawingHelper(DBText text)
        {
            Label = text.TextString;
            Origin = text.Position;
            Offset = text.Height;
            BoundingExtents = text.GeometricExtents;
        }

        public CadDrawingHelper(MText text)
        {
            Label = ExtractMTextPlainText2(text);
            Origin = text.Location;
            Offset = text.TextHeight;
            BoundingExtents = text.GeometricExtents;
        }

        /// <summary>The middle of the text's extents, which lies in the cell whatever the justification.</summary>
        public Point2d GetPosition()
        {
            return new Point2d((BoundingExtents.MinPoint.X + BoundingExtents.MaxPoint.X) / 2, (BoundingExtents.MinPoint.Y + BoundingExtents.MaxPoint.Y) / 2);
        }

        public double GetHeight()
        {
            return Offset;
        }
    }
}
