/*
 * Builds display strings from byte arrays and draws or removes objects in the active AutoCAD
 * drawing, with each public method standing alone. Most methods check a numbered gate on
 * FeatureFlags2.FeatureGate first. The drawing methods follow one pattern: take the active
 * document's database, start a transaction, open model space for write, append each new entity and
 * register it with the transaction, then commit. The text builders pass their byte array to an
 * Encoding only on the branch where the gate reports disabled. Several short methods only forward
 * to helpers in other parts of the class.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingSamples {
    public static partial class DrawingHelpers {
        /// <summary>
        /// Returns text decoded as UTF-32, where each character takes four bytes, low byte first.
        /// The array is only used when gate 16284 reports disabled.
        /// </summary>
        public static string BuildFirstTextBlock() {
            return Encoding.UTF32.GetString(
                FeatureFlags2.FeatureGate.IsEnabled(16284)
                    ? null
                    : new byte[] {
                        78,
                        0,
                        0,
                        0,
                        117,
                        0,
                        0,
                        0,
                        109,
                        0,
                        0,
                        0,
                        98,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        114,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0,
                        102,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0,
                        98,
                        0,
                        0,
                        0,
                        106,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        99,
                        0,
                        0,
                        0,
                        116,
                        0,
                        0,
                        0,
                        115,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        115,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        108,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        99,
                        0,
                        0,
                        0,
                        116,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        100,
                        0,
                        0,
                        0,
                        58,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        55,
                        0,
                        0,
                        0,
                        50,
                        0,
                        0,
                        0
                    }
            );
        }

        /// <summary>
        /// Only forwards to RunEighthStep, so whatever that step needs before it runs also applies
        /// to this call.
        /// </summary>
        public static void RunStartupSetup() {
            RunEighthStep();
        }

        /// <summary>
        /// When gate 16288 is on, adds a circle on a named layer in model space and creates that
        /// layer if the drawing lacks it. When the gate is off, it does nothing.
        /// </summary>
        public static void AddCircleOnNewLayer() {
            if (FeatureFlags2.FeatureGate.IsEnabled(16288)) {
                var database = Autodesk.AutoCAD.ApplicationServices.Core.
                    Application.DocumentManager.MdiActiveDocument.Database;
                // Every database change below belongs to this transaction. If it is disposed
                // without Commit, the layer and the circle are both discarded.
                using (var transaction = database.TransactionManager.StartTransaction()) {
                    var layerTable =
                        transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as
                        LayerTable;
                    // The same name is used both to look up the layer and to set the circle's
                    // Layer, so the circle always lands on the layer checked here.
                    string layerName = GetEncodedTextTen();
                    // Creating the layer only when Has returns false keeps reruns from adding a
                    // duplicate name, which Add would reject.
                    if (!layerTable.Has(layerName)) {
                        var newLayer = new LayerTableRecord();
                        newLayer.Name = layerName;
                        var layerRecord =
                            newLayer as
                            LayerTableRecord;
                        // The table was opened ForRead, and Add needs write access. UpgradeOpen
                        // must therefore come before Add.
                        layerTable.UpgradeOpen();
                        layerTable.Add(layerRecord);
                        // Registers the new record so the transaction takes ownership and commits
                        // or aborts it together with the rest.
                        transaction.AddNewlyCreatedDBObject(layerRecord, true);
                    }
                    var blockTable =
                        transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as
                        BlockTable;
                    // Model space is opened ForWrite because AppendEntity changes the block table
                    // record.
                    var modelSpace =
                        transaction.GetObject(
                            blockTable[
                                BlockTableRecord.ModelSpace
                            ],
                            OpenMode.ForWrite
                        ) as
                        BlockTableRecord;
                    // SetDatabaseDefaults gives the new circle the database's current colour,
                    // linetype and other settings. The explicit properties set next then override
                    // those defaults.
                    var circle = new Circle();
                    ((Entity)circle).SetDatabaseDefaults();
                    // The circle has centre (2,2,0) and radius 1, so it covers X and Y from 1 to
                    // 3.
                    circle.Center = new Point3d(2, 2, 0);
                    circle.Radius = 1;
                    circle.Layer = layerName;
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    // Commit is reached only if no call above throws, so a failure leaves the
                    // drawing as it was.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// When gate 16292 is on, draws a half-circle arc closed by a straight line. It then fills
        /// that region with an associative hatch that has a circular hole.
        /// </summary>
        public static void DrawArcLineAndHatch() {
            if (FeatureFlags2.FeatureGate.IsEnabled(16292)) {
                var database = Autodesk.AutoCAD.ApplicationServices.Core.
                    Application.DocumentManager.MdiActiveDocument.Database;
                using (var transaction = database.TransactionManager.StartTransaction()) {
                    var blockTable =
                        transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as
                        BlockTable;
                    var modelSpace =
                        transaction.GetObject(
                            blockTable[
                                BlockTableRecord.ModelSpace
                            ],
                            OpenMode.ForWrite
                        ) as
                        BlockTableRecord;
                    //  新增圆弧
                    var arc = new Arc(
                        new Point3d(5, 3, 0),
                        3,
                        0,
                        3.141592);
                    ((Entity)arc).SetDatabaseDefaults();
                    // The arc has centre (5,3), radius 3 and runs from angle 0 to about π, so it
                    // starts at (8,3) and ends very near (2,3). Its top point is (5,6).
                    modelSpace.AppendEntity(arc);
                    // The arc must be in the database before its ObjectId can serve as a hatch
                    // boundary.
                    transaction.AddNewlyCreatedDBObject(arc, true);
                    //  新增直线
                    var line = new Line(
                         arc.StartPoint,
                         arc.EndPoint
                     );
                    ((Entity)line).SetDatabaseDefaults();
                    // The line joins the arc's end points along y=3, which closes the half-circle
                    // into a D-shaped outline.
                    modelSpace.AppendEntity(line);
                    transaction.AddNewlyCreatedDBObject(line, true);
                    // This id collection holds the outer boundary: the arc and the line together
                    // form one closed loop.
                    var loopIds = new ObjectIdCollection();
                    loopIds.Add(arc.ObjectId);
                    loopIds.Add(line.ObjectId);
                    var hatch = new Hatch();
                    // The hatch is appended and registered before it is made associative and given
                    // loops. Associative hatches need to be database-resident when their
                    // boundaries are attached.
                    modelSpace.AppendEntity(hatch);
                    transaction.AddNewlyCreatedDBObject(hatch, true);
                    ((Entity)hatch).SetDatabaseDefaults();
                    // The pattern name comes from GetUtf8Label2. PreDefined means the name must
                    // match one of the patterns AutoCAD ships with.
                    hatch.SetHatchPattern(
                        Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined,
                        GetUtf8Label2()
                    );
                    // With Associative on, the hatch keeps links to the boundary objects, so it
                    // can follow later edits to the arc, line or circle.
                    hatch.Associative = true;
                    // The Outermost loop sets the outer edge of the filled area.
                    hatch.AppendLoop(
                        Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost,
                        loopIds
                    );
                    // The inner circle has centre (5,4.5) and radius 1, so it spans X 4 to 6 and Y
                    // 3.5 to 5.5. At X=4 the arc is at Y≈5.83, so the circle sits fully inside the
                    // D shape.
                    var circle = new Circle();
                    ((Entity)circle).SetDatabaseDefaults();
                    circle.Center = new Point3d(5, 4.5, 0);
                    circle.Radius = 1;
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    // The same collection is reused. Clearing it first keeps the arc and line out
                    // of the second loop.
                    loopIds.Clear();
                    loopIds.Add(circle.ObjectId);
                    // A Default loop added inside the outer one becomes a hole, so the circle's
                    // area is left unfilled.
                    hatch.AppendLoop(
                        Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default,
                        loopIds
                    );

                    // Computes the hatch fill only after both loops exist. Evaluating earlier
                    // would miss the hole.
                    hatch.EvaluateHatch(true);

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Joins two UTF-32 decodes. Only the first depends on gate 16296; the second 88-byte array
        /// is always decoded, giving 88/4 = 22 characters.
        /// </summary>
        public static string BuildSecondTextBlock() {
            return Encoding.UTF32.GetString(
                FeatureFlags2.FeatureGate.IsEnabled(16296)
                    ? null
                    : new byte[] {
                        78,
                        0,
                        0,
                        0,
                        117,
                        0,
                        0,
                        0,
                        109,
                        0,
                        0,
                        0,
                        98,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        114,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0,
                        102,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0,
                        98,
                        0,
                        0,
                        0,
                        106,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        99,
                        0,
                        0,
                        0,
                        116,
                        0,
                        0,
                        0,
                        115,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        105,
                        0,
                        0,
                        0,
                        110,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        80,
                        0,
                        0,
                        0
                    }
            ) + Encoding.UTF32.GetString(
                new byte[88] {
                        105,
                        0,
                        0,
                        0,
                        99,
                        0,
                        0,
                        0,
                        107,
                        0,
                        0,
                        0,
                        102,
                        0,
                        0,
                        0,
                        105,
                        0,
                        0,
                        0,
                        114,
                        0,
                        0,
                        0,
                        115,
                        0,
                        0,
                        0,
                        116,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        115,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        108,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        99,
                        0,
                        0,
                        0,
                        116,
                        0,
                        0,
                        0,
                        105,
                        0,
                        0,
                        0,
                        111,
                        0,
                        0,
                        0,
                        110,
                        0,
                        0,
                        0,
                        58,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        57,
                        0,
                        0,
                        0,
                        57,
                        0,
                        0,
                        0
                    }
            );
        }

        /// <summary>
        /// Decodes four fixed bytes as UTF-7. There is no gate, so every call returns the same
        /// value.
        /// </summary>
        public static string GetTextTag() {
            return Encoding.UTF7.GetString(
                                        new byte[4] {
                        84,
                        69,
                        88,
                        84
                    }
            );
        }


        /// <summary>
        /// Draws a closed four-vertex polyline around the rectangle given by two corners, pushed
        /// outward by offset on each side. For example, corners (0,0) and (10,5) with offset 1 give
        /// vertices (-1,-1), (11,-1), (11,6) and (-1,6).
        /// </summary>
        public static void DrawOffsetRectangle(Point2d lowerLeft, Point2d upperRight, double offset) {
            // Unlike the other drawing methods here, this one runs only when its gate, 16300, is
            // off.
            if (!FeatureFlags2.FeatureGate.IsEnabled(16300)) {
                var document = Autodesk.AutoCAD.ApplicationServices.Core.
                    Application.DocumentManager.MdiActiveDocument;
                var database = document.Database;
                using (var transaction = database.TransactionManager.StartTransaction()) {
                    var blockTable =
                            transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as
                            BlockTable;
                    var modelSpace =
                        transaction.GetObject(
                            blockTable[
                                BlockTableRecord.ModelSpace
                            ],
                            OpenMode.ForWrite
                        ) as
                            BlockTableRecord;
                    // The corner arithmetic assumes lowerLeft is below and left of upperRight. If
                    // they are swapped, corners (10,5) and (0,0) with offset 1 give (9,4) to
                    // (1,1), so a positive offset shrinks the shape. A negative offset shrinks it
                    // even with correct corners.
                    var polyline = new Polyline();
                    ((Entity)polyline).SetDatabaseDefaults();
                    // Each vertex has bulge 0 and start and end widths 0, giving straight,
                    // zero-width edges. Vertex indexes 0 to 3 append the corners in order around
                    // the rectangle.
                    polyline.AddVertexAt(
                                        0,
                        new Point2d(lowerLeft.X - offset, lowerLeft.Y - offset),
                        0,
                                        0,
                                        0
                    );
                    polyline.AddVertexAt(
                                        1,
                        new Point2d(upperRight.X + offset, lowerLeft.Y - offset),
                        0,
                                        0,
                                        0
                    );
                    polyline.AddVertexAt(
                                        2,
                        new Point2d(upperRight.X + offset, upperRight.Y + offset),
                        0,
                                        0,
                                        0
                    );
                    polyline.AddVertexAt(
                                        3,
                        new Point2d(lowerLeft.X - offset, upperRight.Y + offset),
                        0,
                                        0,
                                        0
                    );
                    // Closed adds the fourth edge from the last vertex back to the first, so only
                    // four vertices are needed.
                    polyline.Closed = true;
                    modelSpace.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Returns ToWorldPoint's result unchanged. NormalizeExtents3 relies on this method for
        /// both of its corners.
        /// </summary>
        public static Point3d NormalizePoint2(Point3d point)
        {
            return ToWorldPoint(point);
        }

        /// <summary>
        /// When gate 16304 is on, places a radius-21.44 circle and then moves it by the vector
        /// between two fixed points.
        /// </summary>
        public static void AddDisplacedCircle5() {
            if (FeatureFlags2.FeatureGate.IsEnabled(16304)) {
                var database = Autodesk.AutoCAD.ApplicationServices.Core.
                    Application.DocumentManager.MdiActiveDocument.Database;
                using (var transaction = database.TransactionManager.StartTransaction()) {
                    var blockTable =
                        transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as
                        BlockTable;
                    var modelSpace =
                        transaction.GetObject(
                            blockTable[
                                BlockTableRecord.ModelSpace
                            ],
                            OpenMode.ForWrite
                        ) as
                        BlockTableRecord;
                    var circle = new Circle();
                    ((Entity)circle).SetDatabaseDefaults();
                    circle.Center = new Point3d(217.138, 251.18, 126.28);
                    circle.Radius = 21.44;
                    // The vector is (70.113−38.148, 36.225−19.112, 189.21−17.87) = (31.965,
                    // 17.113, 171.34). Only this difference matters, not the two points
                    // themselves.
                    var displacement = new Point3d(38.148, 19.112, 17.87)
                        .GetVectorTo(new Point3d(70.113, 36.225, 189.21));
                    ((Entity)circle).TransformBy(Matrix3d.Displacement(displacement));
                    // After the displacement the centre is (249.103, 268.293, 297.62). A pure
                    // translation leaves the radius at 21.44.
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Decodes two bytes per character using whatever encoding GetCodePage(52) returns, so the
        /// result depends on that code page. The array is passed only while gate 16308 is off.
        /// </summary>
        public static string GetCodePageCenterText() {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(
                FeatureFlags2.FeatureGate.IsEnabled(16308)
                    ? null
                    : new byte[] {
                        67,
                        0,
                        101,
                        0,
                        110,
                        0,
                        116,
                        0,
                        101,
                        0,
                        114,
                        0
                    }
            );
        }

        /// <summary>
        /// A 24-byte UTF-32 array gives 24/4 = 6 characters. It is decoded only while gate 16312 is
        /// off.
        /// </summary>
        public static string BuildThirdTextBlock() {
            return Encoding.UTF32.GetString(
                FeatureFlags2.FeatureGate.IsEnabled(16312)
                    ? null
                    : new byte[24] {
                        65,
                        0,
                        0,
                        0,
                        78,
                        0,
                        0,
                        0,
                        83,
                        0,
                        0,
                        0,
                        73,
                        0,
                        0,
                        0,
                        51,
                        0,
                        0,
                        0,
                        49,
                        0,
                        0,
                        0
                    }
            );
        }

        /// <summary>
        /// Only forwards both points, in the same order, to DrawSegmentBetween.
        /// </summary>
        public static void ConnectPoints2(Point3d startPoint, Point3d endPoint)
        {
            DrawSegmentBetween(startPoint, endPoint);
        }

        /// <summary>
        /// Only forwards to PurgeUnusedLayer2 and takes no part in the purge logic of
        /// PurgeLayerIfPresent below.
        /// </summary>
        public static void RunCleanup2()
        {
            PurgeUnusedLayer2();
        }

        /// <summary>
        /// A 60-byte UTF-32 array gives 15 characters. It is decoded only while gate 16316 is off.
        /// </summary>
        public static string BuildFourthTextBlock() {
            return Encoding.UTF32.GetString(
                FeatureFlags2.FeatureGate.IsEnabled(16316)
                    ? null
                    : new byte[60]{
                        84,
                        0,
                        0,
                        0,
                        104,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        118,
                        0,
                        0,
                        0,
                        97,
                        0,
                        0,
                        0,
                        108,
                        0,
                        0,
                        0,
                        117,
                        0,
                        0,
                        0,
                        101,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        105,
                        0,
                        0,
                        0,
                        115,
                        0,
                        0,
                        0,
                        32,
                        0,
                        0,
                        0,
                        60,
                        0,
                        0,
                        0,
                        62,
                        0,
                        0,
                        0
                    }
            );
        }

        /// <summary>
        /// Also 60 bytes, so 15 characters in UTF-32. It is decoded only while gate 16320 is off.
        /// </summary>
        public static string BuildFifthTextBlock()
        {
            return Encoding.UTF32.GetString(
                FeatureFlags2.FeatureGate.IsEnabled(16320)
                    ? null
                    : new byte[60] {
                        76,
                        0,
                        0,
                        0,
                        79,
                        0,
                        0,
                        0,
                        67,
                        0,
                        0,
                        0,
                        65,
                        0,
                        0,
                        0,
                        76,
                        0,
                        0,
                        0,
                        82,
                        0,
                        0,
                        0,
                        79,
                        0,
                        0,
                        0,
                        79,
                        0,
                        0,
                        0,
                        84,
                        0,
                        0,
                        0,
                        80,
                        0,
                        0,
                        0,
                        82,
                        0,
                        0,
                        0,
                        69,
                        0,
                        0,
                        0,
                        70,
                        0,
                        0,
                        0,
                        73,
                        0,
                        0,
                        0,
                        88,
                        0,
                        0,
                        0
                    }
            );
        }

        /// <summary>
        /// Only forwards to AddCircleOnNewLayer, so it does nothing while gate 16288 is off.
        /// </summary>
        public static void RunSetup()
        {
            AddCircleOnNewLayer();
        }

        /// <summary>
        /// Maps both corners through NormalizePoint2 and then rebuilds a box that keeps only their
        /// X and Y range. Z is always set to 20 for the minimum and 115 for the maximum, whatever
        /// the input Z was.
        /// </summary>
        public static Extents3d NormalizeExtents3(Extents3d extents)
        {
            var minPoint = NormalizePoint2(extents.MinPoint);
            var maxPoint = NormalizePoint2(extents.MaxPoint);
            // Taking Min and Max per axis keeps the minimum corner at or below the maximum even if
            // the mapping swaps coordinates. For example, mapped points (5,1) and (2,4) become min
            // (2,1,20) and max (5,4,115).
            double minX = Math.Min(minPoint.X, maxPoint.X);
            double minY = Math.Min(minPoint.Y, maxPoint.Y);
            double maxX = Math.Max(minPoint.X, maxPoint.X);
            double maxY = Math.Max(minPoint.Y, maxPoint.Y);
            return new Extents3d(
                new Point3d(minX, minY, 20),
                new Point3d(maxX, maxY, 115)
            );
        }

        /// <summary>
        /// Decodes six fixed bytes with the encoding returned by GetCodePage(170). There is no
        /// gate, so the array is always passed.
        /// </summary>
        public static string GetAnsiCodePageText() {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(
                new byte[6] {
                    65,
                    78,
                    83,
                    73,
                    51,
                    49
                }
            );
        }

        /// <summary>
        /// Decodes six fixed bytes as UTF-7 with no gate, so every call returns the same value.
        /// </summary>
        public static string GetUtf7CenterText() {
            return Encoding.UTF7.GetString(
                new byte[6] {
                    67,
                    101,
                    110,
                    116,
                    101,
                    114
                }
            );
        }

        /// <summary>
        /// In UTF-7, a run between '+' and '-' is shifted encoding, so the number of characters can
        /// be smaller than these 21 bytes. The array is used only while gate 16324 is off.
        /// </summary>
        public static string GetUtf7MessageText() {
            return Encoding.UTF7.GetString(
                FeatureFlags2.FeatureGate.IsEnabled(16324)
                    ? null
                    : new byte[21] {
                        84,
                        104,
                        101,
                        32,
                        118,
                        97,
                        108,
                        117,
                        101,
                        32,
                        105,
                        115,
                        32,
                        43,
                        65,
                        68,
                        119,
                        65,
                        80,
                        103,
                        45
                    }
            );
        }




        /// <summary>
        /// When gate 16328 is on and the named layer exists, erases that layer, but only if
        /// Database.Purge reports nothing still refers to it.
        /// </summary>
        public static void PurgeLayerIfPresent() {
            if (FeatureFlags2.FeatureGate.IsEnabled(16328)) {
                var database = Autodesk.AutoCAD.ApplicationServices.Core.
                    Application.DocumentManager.MdiActiveDocument.Database;
                using (var transaction = database.TransactionManager.StartTransaction()) {
                    var layerTable =
                        transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as
                        LayerTable;
                    // The name comes from GetTempLayerName, so this method acts on that one layer
                    // and no other.
                    string layerName = GetTempLayerName();
                    if (layerTable.Has(layerName)) {
                        var purgeIds = new ObjectIdCollection();
                        purgeIds.Add(layerTable[layerName]);
                        // Purge removes from the collection any id that is still referenced, so
                        // the layer's id survives only if the layer is unused.
                        database.Purge(purgeIds);
                        // If the count is 0, the layer is in use. Nothing is erased, and the
                        // transaction is disposed without Commit.
                        if (purgeIds.Count > 0) {
                            var layerRecord =
                                transaction.GetObject(
                                    purgeIds[0],
                                    OpenMode.ForWrite
                                ) as
                                LayerTableRecord;
                            // Commit sits inside the try, so if Erase throws, the transaction is
                            // never committed. The layer stays as it was.
                            try {
                                layerRecord.Erase(true);
                                transaction.Commit();
                            } catch (Exception ex) {
                                // The alert shows GetErrorHeader's text followed by the exception
                                // message. The exception is not rethrown, so callers see no
                                // failure.
                                Application.ShowAlertDialog(GetErrorHeader() +
                                    ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns ConvertPoint3d3's result for the given point, adding no logic of its own.
        /// </summary>
        public static Point3d ConvertPoint2(Point3d point)
        {
            return ConvertPoint3d3(point);
        }
    }
}
