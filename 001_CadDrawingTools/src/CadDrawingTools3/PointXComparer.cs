/*
 * Adds sample entities to the model space of the active drawing, runs selection prompts that
 * report how many objects were picked, and orders ComparedItem values by the X of their projected
 * points. All drawing methods follow the same pattern: open the active database, start a
 * transaction, open model space for write, append one entity, register it and commit. Most drawing
 * and message methods first call FeatureFlags.FeatureGate.TyKVU0Dokl2 with a fixed number, and
 * that result decides whether the body runs or how a string is built. Message text comes from
 * fixed byte arrays decoded on each call. No instance state is kept, and the static members depend
 * only on the active document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using PointSources;
using Licensing;

namespace CadDrawingTools3
{
    [LicenseProvider(typeof(ResourceLicenseProvider))]
    public partial class PointXComparer : IComparer<ComparedItem>
    {
        /// <summary>
        /// Forwards to ShowCrossingSelectionCount2 and adds no logic; the other Run...Task methods
        /// also each forward to a single routine.
        /// </summary>
        public static void RunPrimaryTask()
        {
            ShowCrossingSelectionCount2();
        }

        public static void RunSecondaryTask()
        {
            CreateCircleOnNewLayer();
        }

        public static string GetStarPrefix()
        {
            // Decodes a fixed five-byte array as UTF-8 and allocates a new array on each call, so
            // every call returns an equal but separate string.
            return Encoding.UTF8.GetString(new byte[5] { 42, 84, 104, 101, 42 }, 0, 5);
        }

        public static string GetCenterText2()
        {
            // Decodes the same six bytes as GetCenterValue, so the two methods return equal
            // strings.
            return Encoding.UTF8.GetString(new byte[6] { 67, 101, 110, 116, 101, 114 }, 0, 6);
        }

        public static void EnsureLayerStateSaved()
        {
            // Layer states belong to the database, so this acts on whichever drawing is active
            // when it is called.
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string stateName = CadDrawingTools4.CadEntityBuilder.GetLayerStateName();
            // The state is saved only when no state with that name exists, so repeated calls leave
            // an existing state as it is.
            if (!layerStateManager.HasLayerState(stateName))
            {
                // The mask stores only each layer's color and linetype, and ObjectId.Null ties the
                // saved state to no viewport.
                layerStateManager.SaveLayerState(stateName, LayerStateMasks.Color | LayerStateMasks.LineType, ObjectId.Null);
            }
        }

        public static string GetCenterValue()
        {
            return Encoding.UTF8.GetString(new byte[6] { 67, 101, 110, 116, 101, 114 }, 0, 6);
        }

        public static void RunBlockTask()
        {
            RunSeventeenthPass();
        }

        public static void RunSelectionTask()
        {
            ReportCrossingSelection();
        }

        public static string GetSelectedObjectsPrefix()
        {
            byte[] bytes = null;
            // The first 56 bytes are filled only when the gate call returns false.
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(18880))
            {
                // UTF-32 uses four little-endian bytes per character, so the 112 bytes decode to
                // 28 characters: 14 from head and 14 from tail.
                bytes = new byte[112];
                byte[] head = new byte[56]
                {
                    78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0,
                    101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0,
                    102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0,
                    106, 0, 0, 0, 101, 0, 0, 0
                };
                head.CopyTo(bytes, 0);
            }
            byte[] tail = new byte[56]
            {
                99, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0,
                115, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0,
                99, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 100, 0, 0, 0,
                58, 0, 0, 0, 32, 0, 0, 0
            };
            // Tail is written from offset 56, immediately after head, so the two halves join in
            // order.
            int index = 56;
            foreach (byte value in tail)
            {
                bytes[index++] = value;
            }
            return Encoding.UTF32.GetString(bytes);
        }

        public static void AddFeatureControlFrame4()
        {
            // The body runs only when the gate returns true; otherwise the method returns without
            // touching the database.
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(18884))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                // If Commit is not reached, disposing the transaction discards the changes, so an
                // exception partway through leaves the drawing unchanged.
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space must be opened for write so it can accept AppendEntity, while
                    // the block table is only read to look up its id.
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    FeatureControlFrame featureControlFrame = new FeatureControlFrame();
                    // Applies the database's current defaults, such as layer and color, before the
                    // specific properties below are set.
                    featureControlFrame.SetDatabaseDefaults();
                    featureControlFrame.Text = GetEncodedFormatString();
                    featureControlFrame.Location = new Point3d(162.144, 153.65, 61.174);
                    blockTableRecord.AppendEntity(featureControlFrame);
                    // Registers the new entity with the transaction, which is required before
                    // Commit so the transaction manages the appended object.
                    transaction.AddNewlyCreatedDBObject(featureControlFrame, add: true);
                    transaction.Commit();
                }
            }
        }

        public static void RunDimensionTask()
        {
            AddCircleWithLinetype2();
        }

        public static void AddDisplacedCircle()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(18888))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(167.14, 185.234, 65.28);
                    circle.Radius = 145.238;
                    // The vector runs from the first point to the second: (128.169-247.215,
                    // 162.246-171.11, 126.99-157.38) = (-119.046, -8.864, -30.39).
                    Vector3d vector = new Point3d(247.215, 171.11, 157.38).GetVectorTo(new Point3d(128.169, 162.246, 126.99));
                    // Displacement moves the center from (167.14, 185.234, 65.28) to (48.094,
                    // 176.37, 34.89) and leaves the radius unchanged.
                    circle.TransformBy(Matrix3d.Displacement(vector));
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, add: true);
                    transaction.Commit();
                }
            }
        }

        public static void RunTextTask()
        {
            DrawOffsetPolyline();
        }

        public static string GetSelectedObjectsLabel()
        {
            byte[] bytes = null;
            // Builds the string the same way as GetSelectedObjectsPrefix; only the gate number
            // differs.
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(18892))
            {
                bytes = new byte[112];
                byte[] head = new byte[56]
                {
                    78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0,
                    101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0,
                    102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0,
                    106, 0, 0, 0, 101, 0, 0, 0
                };
                head.CopyTo(bytes, 0);
            }
            byte[] tail = new byte[56]
            {
                99, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0,
                115, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0,
                99, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 100, 0, 0, 0,
                58, 0, 0, 0, 32, 0, 0, 0
            };
            int index = 56;
            foreach (byte value in tail)
            {
                bytes[index++] = value;
            }
            return Encoding.UTF32.GetString(bytes);
        }

        public static void ShowCrossingSelectionCount2()
        {
            // A crossing window picks objects that lie inside the box spanned by the two corners
            // or that cross its edges.
            PromptSelectionResult selection = Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(new Point3d(81.28, 18.22, 177.191), new Point3d(226.55, 227.32, 33.113));
            if (selection.Status == PromptStatus.OK)
            {
                SelectionSet ss = selection.Value;
                // Appends the selection count to the prefix, so a count of 7 shows the prefix
                // followed by "7".
                Application.ShowAlertDialog(GetObjectsSelectedUtf8() + ss.Count);
            }
            else
            {
                // Every status other than OK, including a cancelled or empty selection, takes this
                // branch and shows the fixed message.
                Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71407));
            }
        }

        public static void AddDashedCircle()
        {
            // This gate is inverted compared with the other drawing methods: a true result skips
            // the whole method.
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(18896))
            {
                return;
            }
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            Transaction transaction = database.TransactionManager.StartTransaction();
            using (transaction)
            {
                LinetypeTable linetypeTable = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                string text = GetCenterKeywordUtf16();
                // The linetype is loaded from the file only when the table lacks it, so the name
                // exists in the table before the circle refers to it.
                if (!linetypeTable.Has(text))
                {
                    database.LoadLineTypeFile(text, GetLinetypeFileName());
                }
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(43.97, 85.67, 167.204);
                circle.Radius = 225.95;
                // Refers to the linetype by name, which works only because that name was checked
                // or loaded above.
                circle.Linetype = text;
                blockTableRecord.AppendEntity(circle);
                transaction.AddNewlyCreatedDBObject(circle, add: true);
                transaction.Commit();
            }
        }

        public static string GetLayersInDrawingPrompt()
        {
            byte[] bytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(18900))
            {
                // The 128 bytes decode to 32 UTF-32 characters, 16 from head and 16 from tail.
                bytes = new byte[128];
                byte[] head = new byte[64]
                {
                    84, 0, 0, 0, 104, 0, 0, 0, 101, 0, 0, 0, 32, 0, 0, 0,
                    108, 0, 0, 0, 97, 0, 0, 0, 121, 0, 0, 0, 101, 0, 0, 0,
                    114, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 105, 0, 0, 0,
                    110, 0, 0, 0, 32, 0, 0, 0, 116, 0, 0, 0, 104, 0, 0, 0
                };
                head.CopyTo(bytes, 0);
            }
            byte[] tail = new byte[64]
            {
                105, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 100, 0, 0, 0,
                114, 0, 0, 0, 97, 0, 0, 0, 119, 0, 0, 0, 105, 0, 0, 0,
                110, 0, 0, 0, 103, 0, 0, 0, 32, 0, 0, 0, 97, 0, 0, 0,
                114, 0, 0, 0, 101, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0
            };
            // Tail starts at offset 64, directly after head.
            int index = 64;
            foreach (byte value in tail)
            {
                bytes[index++] = value;
            }
            return Encoding.UTF32.GetString(bytes);
        }

        public int Compare6(ComparedItem first, ComparedItem second)
        {
            // Subtracts the two projected X values and rounds to the nearest integer, using
            // banker's rounding: 10.6 minus 10.0 gives 0.6, which becomes 1, while 0.4 gives 0 and
            // the two items count as equal. A difference of 0.5 also rounds to 0, and 1.5 rounds
            // to 2.
            Point2d point2d = first.GetProjectedPoint();
            return (int)Math.Round(point2d.X - second.GetProjectedPoint().X);
        }

        public static void RunRulerTask()
        {
            RunDemoStep16();
        }

        public static void RunLeaderTask()
        {
            RunStep14();
        }

        public static string GetEncodedTemplate()
        {
            byte[] bytes = null;
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(18904))
            {
                // The 152 bytes decode to 38 UTF-32 characters, 19 from head and 19 from tail.
                bytes = new byte[152];
                byte[] head = new byte[76]
                {
                    123, 0, 0, 0, 92, 0, 0, 0, 70, 0, 0, 0, 103, 0, 0, 0,
                    100, 0, 0, 0, 116, 0, 0, 0, 59, 0, 0, 0, 106, 0, 0, 0,
                    125, 0, 0, 0, 37, 0, 0, 0, 37, 0, 0, 0, 118, 0, 0, 0,
                    123, 0, 0, 0, 92, 0, 0, 0, 70, 0, 0, 0, 103, 0, 0, 0,
                    100, 0, 0, 0, 116, 0, 0, 0, 59, 0, 0, 0
                };
                head.CopyTo(bytes, 0);
            }
            byte[] tail = new byte[76]
            {
                110, 0, 0, 0, 125, 0, 0, 0, 48, 0, 0, 0, 46, 0, 0, 0,
                48, 0, 0, 0, 48, 0, 0, 0, 49, 0, 0, 0, 37, 0, 0, 0,
                37, 0, 0, 0, 118, 0, 0, 0, 37, 0, 0, 0, 37, 0, 0, 0,
                118, 0, 0, 0, 37, 0, 0, 0, 37, 0, 0, 0, 118, 0, 0, 0,
                37, 0, 0, 0, 37, 0, 0, 0, 118, 0, 0, 0
            };
            // Tail is written from offset 76, right after head.
            int index = 76;
            foreach (byte value in tail)
            {
                bytes[index++] = value;
            }
            return Encoding.UTF32.GetString(bytes);
        }

        public static void RunNestedTask()
        {
            DrawDisplacedCircle();
        }

        public static void AddSplineWithControlPoint()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(18908))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Point3dCollection fitPoints = new Point3dCollection
                    {
                        new Point3d(80.102, 36.243, 87.77),
                        new Point3d(180.185, 170.195, 93.33),
                        new Point3d(149.117, 127.178, 89.247)
                    };
                    Vector3d startTangent = new Vector3d(104.233, 129.125, 11.172);
                    Vector3d endTangent = new Vector3d(204.63, 51.25, 42.161);
                    // Fits a spline of order 4 through the three points, using the start and end
                    // tangents and a fit tolerance of 76.15.
                    Spline spline = new Spline(fitPoints, startTangent, endTangent, 4, 76.15);
                    spline.SetDatabaseDefaults();
                    // Replaces control point 0 with a fixed point, so the curve's start no longer
                    // follows the position taken from the fit.
                    spline.SetControlPointAt(0, new Point3d(50.112, 27.63, 171.85));
                    blockTableRecord.AppendEntity(spline);
                    transaction.AddNewlyCreatedDBObject(spline, add: true);
                    transaction.Commit();
                }
            }
        }

        public static string GetLinetypeFileName2()
        {
            // Decodes the eight bytes with UTF-7 rather than UTF-8.
            return Encoding.UTF7.GetString(new byte[8] { 97, 99, 97, 100, 46, 108, 105, 110 }, 0, 8);
        }

        public static void AddAngularDimension()
        {
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(18912))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    LineAngularDimension2 lineAngularDimension = new LineAngularDimension2();
                    lineAngularDimension.SetDatabaseDefaults();
                    // The angle is measured between the line through XLine1Start and XLine1End and
                    // the line through XLine2Start and XLine2End.
                    lineAngularDimension.XLine1Start = new Point3d(19.149, 28.138, 161.29);
                    lineAngularDimension.XLine1End = new Point3d(240.179, 27.62, 215.151);
                    lineAngularDimension.XLine2Start = new Point3d(158.162, 219.3, 133.235);
                    lineAngularDimension.XLine2End = new Point3d(206.34, 93.16, 230.79);
                    // ArcPoint sets where the dimension arc is drawn and so which of the angles
                    // between the two lines is measured.
                    lineAngularDimension.ArcPoint = new Point3d(246.232, 139.16, 102.49);
                    // Uses the drawing's current dimension style so the dimension matches other
                    // dimensions made with that style.
                    lineAngularDimension.DimensionStyle = database.Dimstyle;
                    blockTableRecord.AppendEntity(lineAngularDimension);
                    transaction.AddNewlyCreatedDBObject(lineAngularDimension, add: true);
                    transaction.Commit();
                }
            }
        }

        public static void SelectEntitiesByFilter()
        {
            Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] array = new TypedValue[2];
            // Two conditions keyed by group codes 26 and 39 take their values from
            // GetStarTextLabel and GetTheWildcardText; an object must meet both to be selected.
            array[0] = new TypedValue(26, GetStarTextLabel());
            array[1] = new TypedValue(39, GetTheWildcardText());
            SelectionFilter filter = new SelectionFilter(array);
            // Prompts the user to pick objects, and the filter silently drops any picked object
            // that does not match.
            PromptSelectionResult selection = editor.GetSelection(filter);
            if (selection.Status == PromptStatus.OK)
            {
                SelectionSet ss = selection.Value;
                Application.ShowAlertDialog(GetUtf7SelectionMessage() + ss.Count);
            }
            else
            {
                // Any status other than OK shows the fixed message from CadSampleCommands instead
                // of a count.
                Application.ShowAlertDialog(CadDrawingTools.CadSampleCommands.GetSelectedCountMessage2());
            }
        }

        public int CompareEntities(ComparedItem first, ComparedItem second)
        {
            // Forwards to this class's Compare method, so the result is whatever ordering Compare
            // defines rather than the X ordering of Compare6.
            return Compare(first, second);
        }
    }
}
