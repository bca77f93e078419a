/*
 * Static commands for the active AutoCAD document. Some draw circles or an arc dimension into
 * model space, and others fit the current view to a window, a center point or the drawing extents.
 * Each drawing or zoom routine runs only when a FeatureFlags2.FeatureGate check passes, with the
 * required flag state differing from method to method, and makes its changes inside one
 * transaction that it commits at the end. Small helpers turn byte arrays into strings through a
 * fixed or code-page-selected encoding. Several Run methods only forward to other members of the
 * class.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace DrawingTools
{
    public partial class AutoCadCommands
    {
        /// <summary>
        /// Runs only when gate 8092 is off. It makes a named linetype current, loading it from a
        /// file if the drawing lacks it, draws two circles that pick up that linetype, then puts
        /// the previous current linetype back.
        /// </summary>
        public static void DrawLinetypeCircles()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(8092))
            {
                Database db = AcApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // Saved so the current linetype can be restored before commit; otherwise
                    // anything drawn afterwards would also get the loaded linetype.
                    ObjectId previousLinetype = db.Celtype;
                    // The global linetype scale is set here and is not restored, unlike Celtype.
                    db.Ltscale = 51.236;
                    LinetypeTable linetypes = tr.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                    string linetypeName = GetBorderLayerName();
                    // Loading happens only when the name is absent from the table; the second
                    // argument supplies the file to load it from.
                    if (!linetypes.Has(linetypeName))
                    {
                        db.LoadLineTypeFile(linetypeName, DecodeCodePageText());
                    }
                    // Making the linetype current is what lets SetDatabaseDefaults below assign it
                    // to the new circles.
                    db.Celtype = linetypes[linetypeName];
                    BlockTable blocks = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Circle scaledCircle = new Circle();
                    // SetDatabaseDefaults copies current database settings such as layer and
                    // linetype onto the entity, so it must run after Celtype is set.
                    scaledCircle.SetDatabaseDefaults();
                    scaledCircle.Center = new Point3d(238.54, 84.115, 93.3);
                    scaledCircle.Radius = 31.247;
                    // Entity and global scales multiply: 51.236 × 165.179 gives an effective dash
                    // scale of about 8463.
                    scaledCircle.LinetypeScale = 165.179;
                    modelSpace.AppendEntity(scaledCircle);
                    // Registers the entity with the transaction so it is committed or discarded
                    // together with it; this follows AppendEntity.
                    tr.AddNewlyCreatedDBObject(scaledCircle, true);

                    // This circle sets no LinetypeScale, so it keeps the value from the database
                    // defaults and shows the difference from the first circle.
                    Circle plainCircle = new Circle();
                    plainCircle.SetDatabaseDefaults();
                    plainCircle.Center = new Point3d(176.252, 14.153, 135.46);
                    plainCircle.Radius = 23.113;
                    modelSpace.AppendEntity(plainCircle);
                    tr.AddNewlyCreatedDBObject(plainCircle, true);

                    // Restored before commit so only these two circles carry the loaded linetype.
                    db.Celtype = previousLinetype;
                    tr.Commit();
                }
            }
        }

        public static void RunLinetypeCircles()
        {
            DrawLinetypeCircles();
        }

        /// <summary>
        /// Passes the drawing limits (Limmin/Limmax) to ZoomWindow as the two corners. Because the
        /// limits are 2D, the Z values are fixed, the center is default(Point3d) and the scale is
        /// 111.0.
        /// </summary>
        public static void ZoomToDrawingLimits3()
        {
            Document doc = AcApp.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Point2d limitsMin = db.Limmin;
            ZoomWindow(new Point3d(limitsMin.X, db.Limmin.Y, 109.0), new Point3d(db.Limmax.X, db.Limmax.Y, 71.0), default(Point3d), 111.0);
        }

        /// <summary>
        /// Unlike the circle routines, this runs only when gate 8096 is on. The ArcDimension
        /// arguments are, in order, the arc center, two extension-line points and a point on the
        /// dimension arc, followed by the override text and the current dimension style.
        /// </summary>
        public static void AddArcDimension2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8096))
            {
                Database db = AcApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blocks = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    ArcDimension dimension = new ArcDimension(
                        new Point3d(4.5, 1.5, 0.0),
                        new Point3d(8.0, 4.25, 0.0),
                        new Point3d(0.0, 2.0, 0.0),
                        new Point3d(5.0, 7.0, 0.0),
                        DecodeUtf8Tag(),
                        db.Dimstyle);
                    // Called after construction, so database defaults such as the current layer
                    // are applied on top of the constructor's values.
                    dimension.SetDatabaseDefaults();
                    modelSpace.AppendEntity(dimension);
                    tr.AddNewlyCreatedDBObject(dimension, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Delegates to RunFourthPass rather than to AddArcDimension2.
        /// </summary>
        public static void RunArcDimension()
        {
            RunFourthPass();
        }

        /// <summary>
        /// When gate 8100 is off, a 27-byte buffer is allocated and its first 14 bytes are filled.
        /// The 13-byte second fragment lands at offset 14, so together the fragments fill all 27
        /// bytes with no trailing zeros before UTF-8 decoding.
        /// </summary>
        public static string GetLinetypeFilePath()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(8100))
            {
                bytes = new byte[27];
                new byte[] { 67, 58, 47, 65, 117, 116, 111, 67, 65, 68, 47, 70, 111, 110 }.CopyTo(bytes, 0);
            }
            new byte[] { 116, 115, 47, 105, 116, 97, 108, 105, 99, 46, 115, 104, 120 }.CopyTo(bytes, 14);
            return Encoding.UTF8.GetString(bytes);
        }

        public static void RunCircleBatch()
        {
            AddScaledCircles();
        }

        public static void RunLinetypeScaleDemo()
        {
            DrawScaledLinetypeCircles();
        }

        public static void RunCurrentViewZoom()
        {
            ZoomToDrawingLimits3();
        }

        /// <summary>
        /// Decodes five bytes with whichever encoding FeatureGate.GetCodePage(170) selects.
        /// </summary>
        public static string GetViewNameAnsi()
        {
            byte[] bytes = new byte[] { 86, 105, 101, 119, 49 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Each byte is followed by a zero, giving five two-byte units. The encoding comes from
        /// FeatureGate.GetCodePage(52).
        /// </summary>
        public static string GetViewNameUnicode()
        {
            byte[] bytes = new byte[] { 86, 0, 105, 0, 101, 0, 119, 0, 49, 0 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Same steps as DrawLinetypeCircles, but gated on 8104 being off, with a larger global
        /// scale and larger circles. The linetype name and file come from GetBorderName2 and
        /// GetAcadLinFileName.
        /// </summary>
        public static void DrawScaledLinetypeCircles()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(8104))
            {
                Database db = AcApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    ObjectId previousLinetype = db.Celtype;
                    // The effective dash scale for the first circle is 156.43 × 163.154, about
                    // 25522; the second circle uses its default entity scale.
                    db.Ltscale = 156.43;
                    LinetypeTable linetypes = tr.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                    string linetypeName = GetBorderName2();
                    if (!linetypes.Has(linetypeName))
                    {
                        // Loads from the file GetAcadLinFileName returns, only when the table
                        // lacks the name.
                        db.LoadLineTypeFile(linetypeName, GetAcadLinFileName());
                    }
                    db.Celtype = linetypes[linetypeName];
                    BlockTable blocks = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Circle scaledCircle = new Circle();
                    scaledCircle.SetDatabaseDefaults();
                    scaledCircle.Center = new Point3d(77.86, 244.131, 218.147);
                    scaledCircle.Radius = 206.138;
                    scaledCircle.LinetypeScale = 163.154;
                    modelSpace.AppendEntity(scaledCircle);
                    tr.AddNewlyCreatedDBObject(scaledCircle, true);

                    Circle plainCircle = new Circle();
                    plainCircle.SetDatabaseDefaults();
                    plainCircle.Center = new Point3d(155.33, 94.122, 172.46);
                    plainCircle.Radius = 235.159;
                    modelSpace.AppendEntity(plainCircle);
                    tr.AddNewlyCreatedDBObject(plainCircle, true);

                    // Restored before commit so later entities do not inherit the loaded linetype.
                    db.Celtype = previousLinetype;
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Runs only when gate 8108 is on. It picks a window, from the arguments, the drawing
        /// extents or a center point, converts it to view coordinates, and sets the current view's
        /// center and, for a nonzero scale, its size.
        /// </summary>
        public static void ZoomWindowAroundPoint(Point3d min, Point3d max, Point3d center, double scale)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8108))
            {
                Document doc = AcApp.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                // The system variable name comes from GetCvportTableName. Its integer value
                // separates paper space itself (1) from other viewports when TileMode is off.
                int viewport = Convert.ToInt32(AcApp.GetSystemVariable(GetCvportTableName()));
                if (db.TileMode)
                {
                    // default(Point3d) is the origin, so both corners at the origin means no
                    // window was given and the extents stand in: model extents on the Model tab,
                    // paper extents in paper space, and model extents inside a layout viewport.
                    if (min.Equals(default(Point3d)) && max.Equals(default(Point3d)))
                    {
                        min = db.Extmin;
                        max = db.Extmax;
                    }
                }
                else if (viewport == 1)
                {
                    if (min.Equals(default(Point3d)) && max.Equals(default(Point3d)))
                    {
                        min = db.Pextmin;
                        max = db.Pextmax;
                    }
                }
                else if (min.Equals(default(Point3d)) && max.Equals(default(Point3d)))
                {
                    min = db.Extmin;
                    max = db.Extmax;
                }

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    using (ViewTableRecord view = doc.Editor.GetCurrentView())
                    {
                        Extents3d extents;
                        // Builds the view-to-world matrix from the view direction's plane, a shift
                        // to the target and the negated twist; it is inverted below to map world
                        // points into view coordinates.
                        Matrix3d viewMatrix = Matrix3d.PlaneToWorld(view.ViewDirection);
                        viewMatrix = Matrix3d.Displacement(view.Target - Point3d.Origin) * viewMatrix;
                        viewMatrix = Matrix3d.Rotation(-view.ViewTwist, view.ViewDirection, view.Target) * viewMatrix;
                        // Any center other than the origin replaces the window with one of the
                        // current view's size centred on it; a center exactly at the origin counts
                        // as none.
                        if (center.DistanceTo(Point3d.Origin) != 0.0)
                        {
                            min = new Point3d(center.X - view.Width / 2.0, center.Y - view.Height / 2.0, 0.0);
                            max = new Point3d(view.Width / 2.0 + center.X, view.Height / 2.0 + center.Y, 0.0);
                        }
                        // The temporary Line exists only for GeometricExtents, which orders the
                        // corners so min ≤ max on each axis whatever order they were given in. It
                        // is disposed and never added to the database.
                        using (Line diagonal = new Line(min, max))
                        {
                            extents = new Extents3d(diagonal.GeometricExtents.MinPoint, diagonal.GeometricExtents.MaxPoint);
                        }
                        // Measured before the view is changed, so the new view keeps the current
                        // proportions; a 200×100 view gives 2.0.
                        double aspectRatio = view.Width / view.Height;
                        viewMatrix = viewMatrix.Inverse();
                        // Converting to view coordinates makes width and height below measure the
                        // window as seen on screen.
                        extents.TransformBy(viewMatrix);

                        double width;
                        double height;
                        Point2d newCenter;
                        if (center.DistanceTo(Point3d.Origin) != 0.0)
                        {
                            width = view.Width;
                            height = view.Height;
                            if (scale == 0.0)
                            {
                                // Only with a zero scale is the center converted to view
                                // coordinates; with a nonzero scale it is used as given.
                                center = center.TransformBy(viewMatrix);
                            }
                            newCenter = new Point2d(center.X, center.Y);
                        }
                        else
                        {
                            width = extents.MaxPoint.X - extents.MinPoint.X;
                            height = extents.MaxPoint.Y - extents.MinPoint.Y;
                            // Extents from (0,0) to (10,4) give width 10, height 4 and center
                            // (5,2).
                            newCenter = new Point2d((extents.MaxPoint.X + extents.MinPoint.X) * 0.5, (extents.MaxPoint.Y + extents.MinPoint.Y) * 0.5);
                        }
                        // Only height is adjusted. With ratio 2, a 300×100 window becomes 300×150,
                        // while a 100×100 window stays 100×100.
                        if (width > height * aspectRatio)
                        {
                            height = width / aspectRatio;
                        }
                        // A zero scale leaves the view size untouched and only moves the center; a
                        // scale of 2 doubles both sizes.
                        if (scale != 0.0)
                        {
                            view.Height = height * scale;
                            view.Width = width * scale;
                        }
                        view.CenterPoint = newCenter;
                        // The view record is modified in memory and applied through the editor,
                        // not opened through the transaction.
                        doc.Editor.SetCurrentView(view);
                    }
                    tr.Commit();
                }
            }
        }

        public static void ZoomWindowAroundPointDemo(Point3d min, Point3d max, Point3d center, double scale)
        {
            ForwardPointsAlt(min, max, center, scale);
        }

        public static void RunZoomWindowDemo()
        {
            InvokeLegacyReport();
        }

        /// <summary>
        /// When gate 8112 is off, a 33-byte buffer gets 17 bytes at offset 0; the 16-byte fragment
        /// at offset 17 fills it exactly. The encoding comes from GetCodePage(170).
        /// </summary>
        public static string GetLinetypeFileName2()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(8112))
            {
                bytes = new byte[33];
                new byte[] { 99, 58, 92, 109, 121, 32, 100, 111, 99, 117, 109, 101, 110, 116, 115, 92, 67 }.CopyTo(bytes, 0);
            }
            new byte[] { 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101, 46, 108, 97, 115 }.CopyTo(bytes, 17);
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Same five bytes as GetViewNameAnsi, decoded as UTF-8 instead.
        /// </summary>
        public static string GetViewNameUtf8()
        {
            byte[] bytes = new byte[] { 86, 105, 101, 119, 49 };
            return Encoding.UTF8.GetString(bytes);
        }

        public static void RunSupportDemo()
        {
            PurgeUnusedLayersThird();
        }

        /// <summary>
        /// When gate 8116 is off, a 30-byte buffer takes two 15-byte fragments at offsets 0 and 15,
        /// filling it exactly before decoding with the GetCodePage(170) encoding.
        /// </summary>
        public static string GetSelectionMessage()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(8116))
            {
                bytes = new byte[30];
                new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99 }.CopyTo(bytes, 0);
            }
            new byte[] { 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 51, 54 }.CopyTo(bytes, 15);
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Same five bytes again, decoded with UTF-7.
        /// </summary>
        public static string GetViewNameUtf7()
        {
            byte[] bytes = new byte[] { 86, 105, 101, 119, 49 };
            return Encoding.UTF7.GetString(bytes);
        }

        public static string GetTextTypeName2()
        {
            byte[] bytes = new byte[] { 84, 69, 88, 84 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// When gate 8120 is off, a 66-byte buffer is allocated. The first 33-byte fragment ends on
        /// a nonzero byte and the second starts with a zero at offset 33, so the two-byte units
        /// stay paired across the join and fill all 66 bytes.
        /// </summary>
        public static string GetLinetypeFileNameUnicode()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(8120))
            {
                bytes = new byte[66];
                new byte[]
                {
                    99, 0, 58, 0, 92, 0, 109, 0, 121, 0, 32, 0, 100, 0, 111, 0, 99, 0,
                    117, 0, 109, 0, 101, 0, 110, 0, 116, 0, 115, 0, 92, 0, 67
                }.CopyTo(bytes, 0);
            }
            new byte[]
            {
                0, 111, 0, 108, 0, 111, 0, 114, 0, 76, 0, 105, 0, 110, 0, 101, 0,
                116, 0, 121, 0, 112, 0, 101, 0, 46, 0, 108, 0, 97, 0, 115, 0
            }.CopyTo(bytes, 33);
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void RunZoomWindowAltDemo()
        {
            ZoomToDrawingLimits2();
        }

        /// <summary>
        /// Same algorithm as ZoomWindowAroundPoint, but it runs only when gate 8124 is off and
        /// reads the viewport system variable named by GetViewportKeywordText.
        /// </summary>
        public static void ZoomWindowAroundPointAlt(Point3d min, Point3d max, Point3d center, double scale)
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(8124))
            {
                Document doc = AcApp.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                int viewport = Convert.ToInt32(AcApp.GetSystemVariable(GetViewportKeywordText()));
                if (db.TileMode)
                {
                    // Both corners at the origin select the extents: model on the Model tab, paper
                    // in paper space (viewport 1) and model otherwise.
                    if (min.Equals(default(Point3d)) && max.Equals(default(Point3d)))
                    {
                        min = db.Extmin;
                        max = db.Extmax;
                    }
                }
                else if (viewport == 1)
                {
                    if (min.Equals(default(Point3d)) && max.Equals(default(Point3d)))
                    {
                        min = db.Pextmin;
                        max = db.Pextmax;
                    }
                }
                else if (min.Equals(default(Point3d)) && max.Equals(default(Point3d)))
                {
                    min = db.Extmin;
                    max = db.Extmax;
                }

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    using (ViewTableRecord view = doc.Editor.GetCurrentView())
                    {
                        Extents3d extents;
                        Matrix3d viewMatrix = Matrix3d.PlaneToWorld(view.ViewDirection);
                        viewMatrix = Matrix3d.Displacement(view.Target - Point3d.Origin) * viewMatrix;
                        viewMatrix = Matrix3d.Rotation(-view.ViewTwist, view.ViewDirection, view.Target) * viewMatrix;
                        // A nonzero center overrides the corners with a window of the current
                        // view's size around it.
                        if (center.DistanceTo(Point3d.Origin) != 0.0)
                        {
                            min = new Point3d(center.X - view.Width / 2.0, center.Y - view.Height / 2.0, 0.0);
                            max = new Point3d(view.Width / 2.0 + center.X, view.Height / 2.0 + center.Y, 0.0);
                        }
                        using (Line diagonal = new Line(min, max))
                        {
                            extents = new Extents3d(diagonal.GeometricExtents.MinPoint, diagonal.GeometricExtents.MaxPoint);
                        }
                        double aspectRatio = view.Width / view.Height;
                        viewMatrix = viewMatrix.Inverse();
                        extents.TransformBy(viewMatrix);

                        double width;
                        double height;
                        Point2d newCenter;
                        if (center.DistanceTo(Point3d.Origin) != 0.0)
                        {
                            width = view.Width;
                            height = view.Height;
                            if (scale == 0.0)
                            {
                                // The center is mapped into view coordinates only when the scale
                                // is zero.
                                center = center.TransformBy(viewMatrix);
                            }
                            newCenter = new Point2d(center.X, center.Y);
                        }
                        else
                        {
                            width = extents.MaxPoint.X - extents.MinPoint.X;
                            height = extents.MaxPoint.Y - extents.MinPoint.Y;
                            newCenter = new Point2d((extents.MaxPoint.X + extents.MinPoint.X) * 0.5, (extents.MaxPoint.Y + extents.MinPoint.Y) * 0.5);
                        }
                        // Widening keeps the saved aspect ratio by growing only the height.
                        if (width > height * aspectRatio)
                        {
                            height = width / aspectRatio;
                        }
                        // A zero scale keeps the current size; the center still moves.
                        if (scale != 0.0)
                        {
                            view.Height = height * scale;
                            view.Width = width * scale;
                        }
                        view.CenterPoint = newCenter;
                        doc.Editor.SetCurrentView(view);
                    }
                    tr.Commit();
                }
            }
        }
    }
}
