/*
 * Static AutoCAD sample routines on the partial CadSampleCommands class. Some add entities to the
 * model space of the active document, one counts a filtered selection made by the user, many
 * forward to other sample commands, and the rest turn byte arrays into strings. Most routines
 * first ask FeatureFlags.FeatureGate.IsActive about their own id. Drawing routines either run only
 * when that gate is active or return early when it is, and string builders fill their array only
 * when it is inactive. Every drawing routine follows the same sequence: open the block table for
 * read, open model space for write, append the new entity, register it with the transaction, then
 * commit. No fields are shared between these routines.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace CadDrawingTools
{
    public partial class CadSampleCommands : IComparable<CadSampleCommands>
    {
        public static string GetFormatTemplateA()
        {
            // The array stays null unless the gate with this id reports inactive. The else branch
            // is the only place it is filled.
            byte[] array = null;
            if (FeatureFlags.FeatureGate.IsActive(20812))
            {
            }
            else
            {
                // The bytes are UTF-32, so each character takes four bytes. 156 bytes decode to 39
                // characters.
                array = new byte[156]
                {
                    123, 0, 0, 0, 92, 0, 0, 0, 70, 0,
                    0, 0, 103, 0, 0, 0, 100, 0, 0, 0,
                    116, 0, 0, 0, 59, 0, 0, 0, 106, 0,
                    0, 0, 125, 0, 0, 0, 37, 0, 0, 0,
                    37, 0, 0, 0, 118, 0, 0, 0, 123, 0,
                    0, 0, 92, 0, 0, 0, 70, 0, 0, 0,
                    103, 0, 0, 0, 100, 0, 0, 0, 116, 0,
                    0, 0, 59, 0, 0, 0, 110, 0, 0, 0,
                    125, 0, 0, 0, 49, 0, 0, 0, 50, 0,
                    0, 0, 51, 0, 0, 0, 46, 0, 0, 0,
                    54, 0, 0, 0, 52, 0, 0, 0, 37, 0,
                    0, 0, 37, 0, 0, 0, 118, 0, 0, 0,
                    37, 0, 0, 0, 37, 0, 0, 0, 118, 0,
                    0, 0, 37, 0, 0, 0, 37, 0, 0, 0,
                    118, 0, 0, 0, 37, 0, 0, 0, 37, 0,
                    0, 0, 118, 0, 0, 0
                };
            }
            // UTF32 decoding is fixed here. The array length must stay a multiple of four, or the
            // final partial group does not decode to its intended character.
            return global::System.Text.Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// Pure forwarder: it takes no arguments, returns nothing, and all behaviour lives in
        /// RunSecondaryStep.
        /// </summary>
        public static void RunStepOne()
        {
            RunSecondaryStep();
        }

        public static void RunStepTwo2()
        {
            ShowMeasuredDistance();
        }

        /// <summary>
        /// The body runs only when gate 20816 is active. Otherwise the method does nothing and the
        /// database is never opened.
        /// </summary>
        public static void DrawCirclePair()
        {
            if (FeatureFlags.FeatureGate.IsActive(20816))
            {
                global::Autodesk.AutoCAD.DatabaseServices.Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                // StartTransaction opens a transaction that is disposed by the using block.
                // Changes are kept only if Commit runs before disposal.
                using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // The block table is only read, to look up the model space record, so ForRead
                    // is enough.
                    BlockTable modelSpace = transaction.GetObject(database.BlockTableId, global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as global::Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    // Model space is opened ForWrite because AppendEntity changes it. Opening it
                    // ForRead would make the append fail.
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(modelSpace[global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Circle circle2 = new Circle();
                    // SetDatabaseDefaults gives the circle the current layer, color and other
                    // settings of the active database before any geometry is set.
                    circle2.SetDatabaseDefaults();
                    circle2.Center = new global::Autodesk.AutoCAD.Geometry.Point3d(144.172, 248.35, 222.44);
                    circle2.Radius = 69.151;
                    blockTableRecord.AppendEntity(circle2);
                    // AddNewlyCreatedDBObject with true hands the new circle to the transaction,
                    // so it is committed or discarded together with everything else.
                    transaction.AddNewlyCreatedDBObject(circle2, true);
                    // The clone copies the first circle's center (144.172, 248.35, 222.44) and its
                    // default properties. Only the radius then changes, from 69.151 to 167.248, so
                    // the two circles are concentric.
                    Circle circle = circle2.Clone() as global::Autodesk.AutoCAD.DatabaseServices.Circle;
                    circle.Radius = 167.248;
                    // The clone is a separate new object, so it needs its own append and
                    // registration just like the first circle.
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    // Committing once saves both circles together. An exception before this point
                    // leaves neither in the drawing.
                    transaction.Commit();
                }
            }
        }

        public static string GetPromptTextA()
        {
            byte[] array = null;
            if (FeatureFlags.FeatureGate.IsActive(20820))
            {
            }
            else
            {
                // These bytes are also UTF-32: 116 bytes decode to 29 characters.
                array = new byte[116]
                {
                    78, 0, 0, 0, 117, 0, 0, 0, 109, 0,
                    0, 0, 98, 0, 0, 0, 101, 0, 0, 0,
                    114, 0, 0, 0, 32, 0, 0, 0, 111, 0,
                    0, 0, 102, 0, 0, 0, 32, 0, 0, 0,
                    111, 0, 0, 0, 98, 0, 0, 0, 106, 0,
                    0, 0, 101, 0, 0, 0, 99, 0, 0, 0,
                    116, 0, 0, 0, 115, 0, 0, 0, 32, 0,
                    0, 0, 115, 0, 0, 0, 101, 0, 0, 0,
                    108, 0, 0, 0, 101, 0, 0, 0, 99, 0,
                    0, 0, 116, 0, 0, 0, 101, 0, 0, 0,
                    100, 0, 0, 0, 58, 0, 0, 0, 32, 0,
                    0, 0, 48, 0, 0, 0
                };
            }
            return global::System.Text.Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// The RunStepN methods in this file are one-line forwarders like this one. Renaming or
        /// removing a target breaks only its matching forwarder.
        /// </summary>
        public static void RunStepThree3()
        {
            FreezeLayersByPrefix();
        }

        public static void RunStepFour2()
        {
            RunScaleStep();
        }

        public static void RunStepFive2()
        {
            RunPurgeRepeat();
        }

        public static void RunStepSix3()
        {
            RunMiscSample();
        }

        /// <summary>
        /// This is a two-hop chain. RunStepSeven3 calls RunStepThirteen, which in turn calls
        /// RunStep15.
        /// </summary>
        public static void RunStepSeven3()
        {
            RunStepThirteen();
        }

        public static void RunStepEight3()
        {
            RunCleanupStep();
        }

        public static void RunStepNine3()
        {
            RelayTextAlert();
        }

        public static void RunStepTen()
        {
            CountSelectedEntities();
        }

        public static string GetLinetypeName()
        {
            // Same gate pattern as the other string builders: the array is filled only when gate
            // 20824 is inactive.
            byte[] array = null;
            if (FeatureFlags.FeatureGate.IsActive(20824))
            {
            }
            else
            {
                array = new byte[13]
                {
                    67, 111, 108, 111, 114, 76, 105, 110, 101, 116,
                    121, 112, 101
                };
            }
            // The encoding comes from FeatureFlags.FeatureGate.GetEncodingId(0). How many
            // characters these 13 bytes produce depends on that encoding.
            return global::System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetEncodingId(0)).GetString(array);
        }

        public static void AddFeatureControlFrame4()
        {
            // The body runs only when gate 20828 is active.
            if (FeatureFlags.FeatureGate.IsActive(20828))
            {
                global::Autodesk.AutoCAD.DatabaseServices.Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable modelSpace = transaction.GetObject(database.BlockTableId, global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as global::Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(modelSpace[global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    global::Autodesk.AutoCAD.DatabaseServices.FeatureControlFrame featureControlFrame = new global::Autodesk.AutoCAD.DatabaseServices.FeatureControlFrame();
                    featureControlFrame.SetDatabaseDefaults();
                    // The tolerance text comes from GetFormatPattern, so the frame's content is
                    // set entirely outside this method.
                    featureControlFrame.Text = GetFormatPattern();
                    // The frame is placed at (5, 5, 0) in model space, regardless of the user's
                    // current view.
                    featureControlFrame.Location = new global::Autodesk.AutoCAD.Geometry.Point3d(5.0, 5.0, 0.0);
                    blockTableRecord.AppendEntity(featureControlFrame);
                    transaction.AddNewlyCreatedDBObject(featureControlFrame, true);
                    transaction.Commit();
                }
            }
        }

        public static void AddClosedPolyline()
        {
            // The body runs only when gate 20832 is active.
            if (FeatureFlags.FeatureGate.IsActive(20832))
            {
                global::Autodesk.AutoCAD.DatabaseServices.Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable modelSpace = transaction.GetObject(database.BlockTableId, global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as global::Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(modelSpace[global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    global::Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new global::Autodesk.AutoCAD.DatabaseServices.Polyline();
                    polyline.SetDatabaseDefaults();
                    // AddVertexAt takes an index, a 2D point, the bulge of the segment that starts
                    // at this vertex, then the start and end widths of that segment. Indices 0 to
                    // 5 are added in order, so each vertex is appended at the end.
                    polyline.AddVertexAt(0, new global::Autodesk.AutoCAD.Geometry.Point2d(132.74, 108.192), 99.47, 60.79, 133.169);
                    polyline.AddVertexAt(1, new global::Autodesk.AutoCAD.Geometry.Point2d(244.193, 145.52), 160.85, 197.18, 108.75);
                    polyline.AddVertexAt(2, new global::Autodesk.AutoCAD.Geometry.Point2d(211.3, 112.206), 91.238, 32.23, 160.195);
                    polyline.AddVertexAt(3, new global::Autodesk.AutoCAD.Geometry.Point2d(110.242, 100.156), 110.187, 43.31, 152.53);
                    polyline.AddVertexAt(4, new global::Autodesk.AutoCAD.Geometry.Point2d(124.235, 159.77), 8.158, 40.68, 31.33);
                    polyline.AddVertexAt(5, new global::Autodesk.AutoCAD.Geometry.Point2d(165.119, 78.8), 148.212, 77.47, 111.1);
                    // Closed adds a final segment from vertex 5 back to vertex 0. That segment
                    // uses the bulge and widths stored on vertex 5.
                    polyline.Closed = true;
                    // The uniform scaling by 75.82 about (83.159, 207.4, 230.1) moves each vertex
                    // away from that base point. For example, vertex 0's x becomes 83.159 + 75.82
                    // × (132.74 − 83.159) ≈ 3842.39. It is applied before the polyline is
                    // appended.
                    polyline.TransformBy(global::Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(75.82, new global::Autodesk.AutoCAD.Geometry.Point3d(83.159, 207.4, 230.1)));
                    blockTableRecord.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    transaction.Commit();
                }
            }
        }

        public static void AddAlignedDimension()
        {
            // Here the gate works the other way round from DrawCirclePair: an active gate 20836
            // skips the dimension entirely.
            if (FeatureFlags.FeatureGate.IsActive(20836))
            {
                return;
            }
            global::Autodesk.AutoCAD.DatabaseServices.Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable modelSpace = transaction.GetObject(database.BlockTableId, global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as global::Autodesk.AutoCAD.DatabaseServices.BlockTable;
                global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(modelSpace[global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                global::Autodesk.AutoCAD.DatabaseServices.AlignedDimension alignedDimension = new global::Autodesk.AutoCAD.DatabaseServices.AlignedDimension();
                alignedDimension.SetDatabaseDefaults();
                // XLine1Point and XLine2Point are the two points being measured. DimLinePoint sets
                // where the dimension line sits relative to them.
                alignedDimension.XLine1Point = new global::Autodesk.AutoCAD.Geometry.Point3d(73.198, 128.23, 231.178);
                alignedDimension.XLine2Point = new global::Autodesk.AutoCAD.Geometry.Point3d(231.156, 14.66, 2.37);
                alignedDimension.DimLinePoint = new global::Autodesk.AutoCAD.Geometry.Point3d(175.3, 22.54, 170.247);
                // database.Dimstyle is the drawing's current dimension style, so the dimension's
                // look follows whatever style is current when this runs.
                alignedDimension.DimensionStyle = database.Dimstyle;
                // DimensionText replaces the text shown on the dimension with the string from
                // FeatureGate.GetString(71303). What appears therefore depends on that lookup, not
                // only on the measured length.
                alignedDimension.DimensionText = FeatureFlags.FeatureGate.GetString(71303);
                blockTableRecord.AppendEntity(alignedDimension);
                transaction.AddNewlyCreatedDBObject(alignedDimension, true);
                transaction.Commit();
            }
        }

        public static void RunStepEleven2()
        {
            CountEntitiesInWindow();
        }

        public static void DrawNestedCircles2()
        {
            // An active gate 20840 returns early. Otherwise the routine draws two concentric
            // circles.
            if (FeatureFlags.FeatureGate.IsActive(20840))
            {
                return;
            }
            global::Autodesk.AutoCAD.DatabaseServices.Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable modelSpace = transaction.GetObject(database.BlockTableId, global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as global::Autodesk.AutoCAD.DatabaseServices.BlockTable;
                global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(modelSpace[global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Circle circle2 = new Circle();
                circle2.SetDatabaseDefaults();
                circle2.Center = new global::Autodesk.AutoCAD.Geometry.Point3d(160.14, 31.216, 160.111);
                circle2.Radius = 61.223;
                blockTableRecord.AppendEntity(circle2);
                transaction.AddNewlyCreatedDBObject(circle2, true);
                // The clone keeps the center (160.14, 31.216, 160.111) and shrinks the radius from
                // 61.223 to 9.35. The result is a small circle inside the first one.
                Circle circle = circle2.Clone() as global::Autodesk.AutoCAD.DatabaseServices.Circle;
                circle.Radius = 9.35;
                blockTableRecord.AppendEntity(circle);
                transaction.AddNewlyCreatedDBObject(circle, true);
                transaction.Commit();
            }
        }

        public static void ShowSelectionCount()
        {
            // The editor of the active document is used, so the selection prompt appears in
            // whichever drawing is current.
            global::Autodesk.AutoCAD.EditorInput.Editor editor = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            global::Autodesk.AutoCAD.DatabaseServices.TypedValue[] array = new global::Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
            // The filter has a single entry: code 197 paired with the string from
            // GetCircleTypeName2. Only objects matching that pair can be picked.
            array.SetValue(new global::Autodesk.AutoCAD.DatabaseServices.TypedValue(197, GetCircleTypeName2()), 0);
            global::Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new global::Autodesk.AutoCAD.EditorInput.SelectionFilter(array);
            // GetSelection waits for the user to pick objects interactively, and only picks that
            // pass the filter are returned.
            global::Autodesk.AutoCAD.EditorInput.PromptSelectionResult selection = editor.GetSelection(filter);
            // Only an OK status carries a selection set. A cancelled or failed prompt takes the
            // else branch, and Value is never read there.
            if (selection.Status == global::Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                global::Autodesk.AutoCAD.EditorInput.SelectionSet value = selection.Value;
                // The count is appended to the message text. For example, three matching picks
                // show the message followed by "3".
                global::Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionCountMessage() + value.Count.ToString());
            }
            else
            {
                // This branch shows a message with no number, because no selection set exists
                // here.
                global::Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectedCountMessage());
            }
        }

        public static void RunStepThirteen()
        {
            RunStep15();
        }

        public static string GetTemplateTextB()
        {
            byte[] array = null;
            if (FeatureFlags.FeatureGate.IsActive(20844))
            {
            }
            else
            {
                // In this builder, 39 bytes are decoded with the encoding from GetEncodingId(0),
                // not with a fixed UTF encoding.
                array = new byte[39]
                {
                    123, 92, 70, 103, 100, 116, 59, 106, 125, 37,
                    37, 118, 123, 92, 70, 103, 100, 116, 59, 110,
                    125, 56, 49, 46, 49, 55, 53, 37, 37, 118,
                    37, 37, 118, 37, 37, 118, 37, 37, 118
                };
            }
            return global::System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetEncodingId(0)).GetString(array);
        }

        public static void RunStepFourteen()
        {
            RunLayerStateSample();
        }

        public static void RunStepFifteen3()
        {
            RunMTextStep();
        }

        public static string GetSelectionMessage2()
        {
            byte[] array = null;
            if (FeatureFlags.FeatureGate.IsActive(20848))
            {
            }
            else
            {
                // These bytes are decoded as UTF-8 below. In UTF-8 each byte under 128 is one
                // character, so all 28 bytes here become 28 characters.
                array = new byte[28]
                {
                    78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
                    111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
                    108, 101, 99, 116, 101, 100, 58, 32
                };
            }
            return global::System.Text.Encoding.UTF8.GetString(array);
        }

        public static void RunStepSixteen2()
        {
            RunZizHelper();
        }

        public static void RunStepSeventeen3()
        {
            RunTransformStep();
        }

        public static void RunStepEighteen3()
        {
            RunTextStep();
        }

        public static string GetSelectionMessageUtf7()
        {
            byte[] array = null;
            if (FeatureFlags.FeatureGate.IsActive(20852))
            {
            }
            else
            {
                // This array holds the same 28 bytes as GetSelectionMessage2, but it is decoded
                // with UTF-7 instead of UTF-8.
                array = new byte[28]
                {
                    78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
                    111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
                    108, 101, 99, 116, 101, 100, 58, 32
                };
            }
            return global::System.Text.Encoding.UTF7.GetString(array);
        }

        public static void RunStepNineteen3()
        {
            RunNotificationStep();
        }

        public static void RunStepTwenty2()
        {
            RunPolylineStep();
        }

        public static string GetErrorPrefix()
        {
            // There is no gate here, so the array is always built and the result never depends on
            // FeatureGate.
            byte[] array = new byte[7] { 69, 114, 114, 111, 114, 58, 10 };
            return global::System.Text.Encoding.UTF7.GetString(array);
        }

        public static void RunStepTwentyOne3()
        {
            RunLayerStep();
        }

        public static void RunStepTwentyTwo2()
        {
            CountCrossingWindowSelection();
        }

        public static void AddPointEntity()
        {
            // The body runs only when gate 20856 is active.
            if (FeatureFlags.FeatureGate.IsActive(20856))
            {
                global::Autodesk.AutoCAD.DatabaseServices.Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable modelSpace = transaction.GetObject(database.BlockTableId, global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as global::Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(modelSpace[global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    // The point's position is given to the constructor, so no Position assignment
                    // is needed afterwards.
                    global::Autodesk.AutoCAD.DatabaseServices.DBPoint dBPoint = new global::Autodesk.AutoCAD.DatabaseServices.DBPoint(new global::Autodesk.AutoCAD.Geometry.Point3d(249.249, 1.97, 100.104));
                    dBPoint.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(dBPoint);
                    transaction.AddNewlyCreatedDBObject(dBPoint, true);
                    // Pdmode and Pdsize belong to the database, not to this point. Setting them
                    // changes how every point entity in the drawing is displayed.
                    database.Pdmode = 34;
                    database.Pdsize = 53.13;
                    // The display settings and the new point are committed together. If the commit
                    // is skipped, the point is discarded.
                    transaction.Commit();
                }
            }
        }

        public static string GetFormatTemplateC()
        {
            byte[] array = null;
            if (FeatureFlags.FeatureGate.IsActive(20860))
            {
            }
            else
            {
                // This is the same 39-byte layout as GetTemplateTextB, differing only in a few
                // bytes near the middle. It is decoded with the encoding from GetEncodingId(0).
                array = new byte[39]
                {
                    123, 92, 70, 103, 100, 116, 59, 106, 125, 37,
                    37, 118, 123, 92, 70, 103, 100, 116, 59, 110,
                    125, 50, 48, 48, 46, 52, 52, 37, 37, 118,
                    37, 37, 118, 37, 37, 118, 37, 37, 118
                };
            }
            return global::System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetEncodingId(0)).GetString(array);
        }

        public static void RunStepTwentyThree2()
        {
            FreezeOrCreateLayer();
        }

        public static void RunStepTwentyFour()
        {
            RunMirroredPolylineCommand();
        }

        public static void RunStepTwentyFive2()
        {
            RunTertiaryStep();
        }

        public static void RunStepTwentySix()
        {
            RunTwentyFirstAction();
        }

        /// <summary>
        /// ShowPickedDistance3 is reached only through this forwarder within this file.
        /// </summary>
        public static void RunStepTwentySeven()
        {
            ShowPickedDistance3();
        }

        public static string GetSelectionCountLabel()
        {
            byte[] array = null;
            if (FeatureFlags.FeatureGate.IsActive(20864))
            {
            }
            else
            {
                // There are 31 bytes here. The first 28 match the UTF-8 and UTF-7 builders above,
                // and three more bytes follow.
                array = new byte[31]
                {
                    78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
                    111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
                    108, 101, 99, 116, 101, 100, 58, 32, 49, 52,
                    53
                };
            }
            // The decoding again uses GetEncodingId(0), so the result shares a prefix with
            // GetSelectionMessage2 only if that encoding reads these bytes the same way.
            return global::System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetEncodingId(0)).GetString(array);
        }

        public static void RunStepTwentyEight()
        {
            CountSecondCrossingSelection();
        }
    }
}
