/*
 * Holds AutoCAD command helpers that act on the active document, several of them run only when a
 * numbered feature gate is off. ZoomWindow reads the database extents and the current view, fits a
 * window to the view's aspect ratio and writes the view back inside a transaction.
 * CountFilteredSelection prompts for a filtered selection and reports how many objects were
 * picked. Two methods build strings from fixed byte arrays. The remaining methods only forward to
 * other command helpers.
 */
namespace DrawingTools
{
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.EditorInput;
    using Autodesk.AutoCAD.Geometry;
    using System;
    using System.Text;
    using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

    public partial class AutoCadCommands
    {
        /// <summary>
        /// Zooms the current view to a window given by two corners, or to a view-sized window
        /// around a centre when the centre is not the origin. Two corners both at the origin mean
        /// "use the drawing extents". The whole body is skipped when feature 8968 is enabled.
        /// </summary>
        public static void ZoomWindow(Point3d minPoint, Point3d maxPoint, Point3d center, double scale)
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(8968))
            {
                Document activeDocument = Application.DocumentManager.MdiActiveDocument;
                Database database = activeDocument.Database;
                // System variable value whose name comes from GetViewportTableName; only a value
                // of exactly 1 selects paper-space extents below.
                int num = Convert.ToInt32(Application.GetSystemVariable(GetViewportTableName()));
                // In model space (TileMode), or in a layout where that variable is not 1, empty
                // corners fall back to Extmin/Extmax. In a layout where it is 1 they fall back to
                // Pextmin/Pextmax.
                if (database.TileMode)
                {
                    if (minPoint.Equals(new Point3d()) && maxPoint.Equals(new Point3d()))
                    {
                        minPoint = database.Extmin;
                        maxPoint = database.Extmax;
                    }
                }
                else if (num == 1)
                {
                    if (minPoint.Equals(new Point3d()) && maxPoint.Equals(new Point3d()))
                    {
                        minPoint = database.Pextmin;
                        maxPoint = database.Pextmax;
                    }
                }
                else if (minPoint.Equals(new Point3d()) && maxPoint.Equals(new Point3d()))
                {
                    minPoint = database.Extmin;
                    maxPoint = database.Extmax;
                }
                Transaction transaction = database.TransactionManager.StartTransaction();
                try
                {
                    ViewTableRecord currentView = activeDocument.Editor.GetCurrentView();
                    try
                    {
                        Extents3d extents;
                        // Builds the display-to-world transform from the view's direction, target
                        // and twist (twist negated). It is inverted further down so that world
                        // corners and the centre can be mapped into display coordinates.
                        Matrix3d matrix = Matrix3d.PlaneToWorld(currentView.ViewDirection);
                        matrix = Matrix3d.Displacement(currentView.Target - Point3d.Origin) * matrix;
                        matrix = Matrix3d.Rotation(-currentView.ViewTwist, currentView.ViewDirection, currentView.Target) * matrix;
                        if (center.DistanceTo(Point3d.Origin) != 0.0)
                        {
                            // With a centre given, the corners are replaced by a window the size
                            // of the current view centred on it, so passed corners are ignored.
                            minPoint = new Point3d((center.X - (currentView.Width / 2.0)), (center.Y - (currentView.Height / 2.0)), 0.0);
                            maxPoint = new Point3d((currentView.Width / 2.0) + center.X, (currentView.Height / 2.0) + center.Y, 0.0);
                        }
                        // A temporary Line's GeometricExtents orders the two corners into a proper
                        // min/max box whichever way they were passed.
                        using (Line line = new Line(minPoint, maxPoint))
                        {
                            extents = new Extents3d(line.GeometricExtents.MinPoint, line.GeometricExtents.MaxPoint);
                        }
                        // Aspect ratio of the current view, used to widen the fitted height.
                        // Example: a 40 by 20 view gives 2.0.
                        double num2 = currentView.Width / currentView.Height;
                        matrix = matrix.Inverse();
                        extents.TransformBy(matrix);
                        double width;
                        double height;
                        Point2d point;
                        if (center.DistanceTo(Point3d.Origin) != 0.0)
                        {
                            width = currentView.Width;
                            height = currentView.Height;
                            if (scale == 0.0)
                            {
                                // The centre is moved into display coordinates only when the scale
                                // is 0.0; otherwise it is used as given.
                                center = center.TransformBy(matrix);
                            }
                            point = new Point2d(center.X, center.Y);
                        }
                        else
                        {
                            // Without a centre, the size and centre come from the transformed
                            // extents box, so the window is fitted in display coordinates.
                            width = extents.MaxPoint.X - extents.MinPoint.X;
                            height = extents.MaxPoint.Y - extents.MinPoint.Y;
                            point = new Point2d((extents.MaxPoint.X + extents.MinPoint.X) * 0.5, (extents.MaxPoint.Y + extents.MinPoint.Y) * 0.5);
                        }
                        // Height is raised only when the window is too wide for the aspect ratio.
                        // Example: width 20, height 5, ratio 2.0 gives 20 > 10, so height becomes
                        // 10. A window that is too tall keeps its width.
                        if (width > (height * num2))
                        {
                            height = width / num2;
                        }
                        // The scale multiplies the fitted size only when it is not 0.0; otherwise
                        // the view keeps its old size.
                        if (scale != 0.0)
                        {
                            currentView.Height = height * scale;
                            currentView.Width = width * scale;
                        }
                        currentView.CenterPoint = point;
                        activeDocument.Editor.SetCurrentView(currentView);
                    }
                    finally
                    {
                        // Disposes the view record obtained from GetCurrentView once it has been
                        // applied or an exception was thrown.
                        if (currentView != null)
                        {
                            currentView.Dispose();
                        }
                    }
                    // The view change goes through the editor, so the transaction carries no
                    // database edits. Committing just closes it normally.
                    transaction.Commit();
                }
                finally
                {
                    if (transaction != null)
                    {
                        transaction.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Forwards to ZoomToDrawingLimits2.
        /// </summary>
        public static void InvokeDefaultZoom()
        {
            ZoomToDrawingLimits2();
        }

        /// <summary>
        /// Counts the objects in a user selection restricted by a filter. It does nothing when
        /// feature 8972 is enabled.
        /// </summary>
        public static void CountFilteredSelection()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(8972))
            {
                Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
                TypedValue[] filterList = new TypedValue[4];
        // Group code -4 entries are conditional operators that bracket the two group code 0
        // (entity type) tests. Their texts and the type names come from the helper methods.
        filterList[0] = new TypedValue(-4, GetUtf7Label());
        filterList[1] = new TypedValue(0, GetTextTypeName());
        filterList[2] = new TypedValue(0, GetMtextName());
        filterList[3] = new TypedValue(-4, GetOrTextUtf32());
                SelectionFilter filter = new SelectionFilter(filterList);
                PromptSelectionResult result = editor.GetSelection(filter);
                // Any status other than OK, including cancel, shows the notice text instead of a
                // count.
                if (result.Status == PromptStatus.OK)
                {
                    SelectionSet set = result.Value;
                    Application.ShowAlertDialog(GetObjectCountLabel2() + set.Count);
                }
                else
                {
                    Application.ShowAlertDialog(GetSelectionNoticeText());
                }
            }
        }

        /// <summary>
        /// Forwards to CountEntitiesInWindow.
        /// </summary>
        public static void InvokeLegacyReport()
        {
            CountEntitiesInWindow();
        }

        /// <summary>
        /// Decodes twelve bytes as UTF-32, four bytes per character, giving a three-character
        /// string. The first six bytes are filled only when feature 8976 is disabled.
        /// </summary>
        public static string BuildUtf32Text()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(8976))
            {
                bytes = new byte[12];
                bytes[0] = 0x41;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 0x42;
                bytes[5] = 0;
            }
            bytes[6] = 0;
            bytes[7] = 0;
            bytes[8] = 0x43;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Decodes a fixed eight-byte array with UTF-7 on each call.
        /// </summary>
        public static string GetTemplateFileName2()
        {
            byte[] bytes = new byte[] { 0x61, 0x63, 0x61, 100, 0x2e, 100, 0x77, 0x74 };
            return Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Each ExecuteStage method forwards to a single helper and adds no logic of its own.
        /// </summary>
        public static void ExecuteStageOne()
        {
            ImportLayerStateFile5();
        }

        public static void ExecuteStageTwo()
        {
            ApplyTextStyleFontsAlt();
        }

        public static void ExecuteStageThree()
        {
            AddLineToModelSpace3();
        }

        public static void ExecuteStageFour()
        {
            ApplyTextStyleFontsOther();
        }

        public static void ExecuteStageFive()
        {
            AddAngularDimensionToModelSpace();
        }

        public static void ExecuteStageSix()
        {
            AddArcDimension2();
        }
    }
}
