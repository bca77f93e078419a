/*
 * Converts world coordinates into the active drawing's current UCS and adds point entities to
 * model space. TransformPoint is the single conversion that TransformExtents and ProjectToPlane
 * build on. Every member reaches the active document through the document manager, so an open
 * drawing is required.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;

namespace DrawingHelpers
{
    internal static class GeometryHelpers
    {
        /// <summary>
        /// Only the two stored corners are converted; the box is not measured again after the
        /// transform.
        /// </summary>
        internal static Extents3d TransformExtents(Extents3d pntsPap)
        {
            return new Extents3d(
               TransformPoint(pntsPap.MinPoint),
               TransformPoint(pntsPap.MaxPoint));
        }

        internal static Point2d ProjectToPlane(Point2d point)
        {
            // The 2D point is lifted to Z = 0 before the transform and the resulting Z is dropped,
            // so for a tilted UCS the offset out of the plane is lost.
            Point3d result = TransformPoint(new Point3d(point.X, point.Y, 0.0));

            return new Point2d(result.X, result.Y);
        }

        /// <summary>
        /// Expresses a world point in the current UCS of the active drawing.
        /// </summary>
        internal static Point3d TransformPoint(Point3d point)
        {
            // Inverting the UCS matrix maps world coordinates into the UCS. The matrix is read on
            // each call, so a UCS change between calls changes the result.
            Point3d result = point.TransformBy(Application.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem.Inverse());

            return result;
        }

        internal static void AddPointToModelSpace(Point3d pt)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            // Disposing without Commit aborts the transaction, so nothing is added if an exception
            // occurs before the last step.
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                BlockTable bt =
                    trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord btr =
                    trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                //Створюємо DBPoint
                DBPoint dbPoint = new DBPoint(pt);
                // Gives the new point the database's current settings, such as layer and color.
                dbPoint.SetDatabaseDefaults();
                btr.AppendEntity(dbPoint);
                // Registers the new entity with the transaction so that it is committed along with
                // it.
                trans.AddNewlyCreatedDBObject(dbPoint, true);
                

                //Показати маркер
                db.Pdmode = 3;
                //Відрегулюйте розмір маркера
                db.Pdsize = 0;

                // The point display settings set above apply to the whole database, so every point
                // in the drawing takes the same marker.
                trans.Commit();
            }
        }
    }
}
