/*
 * Adds sample entities to the model space of the active AutoCAD drawing, provides small
 * text-returning helpers, and removes one registry subkey. Each drawing method opens a
 * transaction, looks up model space through the block table, and builds entities with database
 * defaults. It then appends each entity, registers it with the transaction and commits. Every
 * method is wrapped in a `FeatureGate.IsEnabled` check. Some run only when their gate is on, while
 * others return early when it is on. The text helpers decode fixed byte arrays with a chosen
 * encoding. The numbered `Run…CadSample` methods simply forward to other methods of this partial
 * class.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices.Core;

namespace DrawingSamples {
    public partial class DrawingCommands {
        #region 定义类数据
        #endregion
        #region 定义类方法
        /// <summary>
        /// Draws two circles, then adds a recolored, shifted copy of each, so four circles are
        /// committed in one transaction.
        /// </summary>
        public static void CreateCircles() {
            // The drawing is changed only when gate 30408 reports enabled; otherwise the method
            // returns without opening a transaction.
            if (FeatureFlags2.FeatureGate.IsEnabled(30408)) {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                // Nothing reaches the drawing unless `Commit` runs; leaving the using block
                // without it discards every appended entity.
                using (Transaction tr = db.TransactionManager.StartTransaction()) {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // The block table is only read to find the model space id, but model space
                    // itself must be opened for write so `AppendEntity` can add to it.
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    // Layer, color, linetype and similar properties come from the database
                    // defaults before the geometry is set.
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(35.1, 116.169, 232.36);
                    circle.Radius = 30.124;
                    btr.AppendEntity(circle);
                    // This must follow `AppendEntity` so the transaction takes ownership of the
                    // new circle and it is kept on commit.
                    tr.AddNewlyCreatedDBObject(circle, true);
                    Circle circle1 = new Circle();
                    circle1.SetDatabaseDefaults();
                    circle1.Center = new Point3d(145.36, 186.169, 156.247);
                    circle1.Radius = 39.193;
                    btr.AppendEntity(circle1);
                    tr.AddNewlyCreatedDBObject(circle1, true);
                    // The collection holds the two circles just added, letting one loop produce a
                    // copy of each.
                    DBObjectCollection entitySet = new DBObjectCollection();
                    entitySet.Add(circle);
                    entitySet.Add(circle1);
                    foreach (Entity ent in entitySet) {
                        // `Clone` yields a new object that is not yet in the database, so the
                        // original circle stays as it is and the copy must be appended and
                        // registered like any new entity.
                        Entity ent2 = ent.Clone() as Entity;
                        // Only the copies get color index 144; the originals keep the default
                        // color set above.
                        ent2.ColorIndex = 144;
                        // Example: the first circle's center (35.1, 116.169, 232.36) moves by the
                        // vector to (145.77, 218.281, 329.612), and the radius stays at 30.124.
                        ent2.TransformBy(Matrix3d.Displacement(new Vector3d(110.67, 102.112, 97.252)));
                        btr.AppendEntity(ent2);
                        tr.AddNewlyCreatedDBObject(ent2, true);
                    }
                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Returns text decoded from a fixed byte array, using the encoding obtained from
        /// `FeatureGate.GetCodePage(170)`. The array is filled only when gate 30412 is off.
        /// </summary>
        public static string GetEncodedLabel() {
            byte[] circle2 = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30412)) {
            } else {
                circle2 = new byte[] { 68, 69, 83, 67, 82, 73, 80, 84, 73, 79, 78 };
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(circle2);
        }
        /// <summary>
        /// Builds a closed six-vertex lightweight polyline and scales it up about a fixed base
        /// point before adding it to model space. This only happens when gate 30416 is on.
        /// </summary>
        public static void CreateScaledPolyline() {
            if (FeatureFlags2.FeatureGate.IsEnabled(30416)) {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction()) {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    // `AddVertexAt` takes the index, the 2D point, the bulge of the segment that
                    // starts there, and that segment's start and end widths. Indices 0 to 5 are
                    // added in order, so each vertex lands at the end.
                    polyline.AddVertexAt(0, new Point2d(54.73, 204.225), 98.208, 182.191, 185.28);
                    polyline.AddVertexAt(1, new Point2d(165.3, 252.174), 120.207, 165.8, 102.1);
                    polyline.AddVertexAt(2, new Point2d(179.224, 22.85), 38.89, 15.123, 14.122);
                    polyline.AddVertexAt(3, new Point2d(243.25, 237.54), 49.176, 117.206, 65.181);
                    polyline.AddVertexAt(4, new Point2d(49.212, 163.92), 127.9, 68.71, 107.126);
                    polyline.AddVertexAt(5, new Point2d(205.15, 235.204), 13.171, 94.177, 62.14);
                    // Closing adds a final segment from vertex 5 back to vertex 0, and that
                    // segment uses vertex 5's bulge and widths.
                    polyline.Closed = true;
                    // Each point p moves to base + 178.68 × (p − base). Example: vertex 0's x
                    // becomes 43.228 + 178.68 × (54.73 − 43.228) ≈ 2098.405.
                    polyline.TransformBy(Matrix3d.Scaling(178.68, new Point3d(43.228, 193.66, 159.244)));
                    btr.AppendEntity(polyline);
                    tr.AddNewlyCreatedDBObject(polyline, true);
                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to `CreateRadialDimension`, which only draws when gate 30436 is off.
        /// </summary>
        public static void RunFirstCadSample() {
            CreateRadialDimension();
        }
        /// <summary>
        /// Forwards to `CreateRotatedDimension`, which only draws when gate 30448 is on.
        /// </summary>
        public static void RunSecondCadSample() {
            CreateRotatedDimension();
        }
        /// <summary>
        /// Uses the same decode pattern as `GetEncodedLabel`, with gate 30420 and its own byte
        /// array.
        /// </summary>
        public static string GetEncodedSpacedText() {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30420)) {
            } else {
                bytes = new byte[] { 46, 95, 122, 111, 111, 109, 32, 95, 97, 108, 108, 32 };
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static void RunThirdCadSample() {
            RunSampleNine();
        }
        /// <summary>
        /// Decodes with `Encoding.UTF32`, which reads four little-endian bytes per character, so
        /// the 28 bytes give 7 characters. The array is filled only when gate 30424 is off.
        /// </summary>
        public static string GetManagedText() {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30424)) {
            } else {
                bytes = new byte[] { 77, 0, 0, 0, 65, 0, 0, 0, 78, 0, 0, 0, 65, 0, 0, 0, 71, 0, 0, 0, 69, 0, 0, 0, 68, 0, 0, 0 };
            }
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Forwards to `CreateRandomPolyline`, which draws only when gate 30432 is off.
        /// </summary>
        public static void RunFourthCadSample() {
            CreateRandomPolyline();
        }
        /// <summary>
        /// Forwards to `CreateLinetypedCircle`, which draws only when gate 30444 is on.
        /// </summary>
        public static void RunFifthCadSample() {
            CreateLinetypedCircle();
        }
        public static void RunSixthCadSample() {
            DrawPolyline2();
        }
        public static void RunSeventhCadSample() {
            CreateBulgedPolyline();
        }
        /// <summary>
        /// Works the same way as `CreateScaledPolyline`, but with gate 30428, its own six vertices,
        /// and a scale of 150.137 about its own base point.
        /// </summary>
        public static void CreatePolylineWithVertices() {
            if (FeatureFlags2.FeatureGate.IsEnabled(30428)) {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction()) {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    polyline.AddVertexAt(0, new Point2d(45.47, 59.126), 17.221, 162.84, 212.102);
                    polyline.AddVertexAt(1, new Point2d(8.225, 128.3), 139.103, 241.99, 17.23);
                    polyline.AddVertexAt(2, new Point2d(4.145, 38.132), 223.167, 98.234, 70.66);
                    polyline.AddVertexAt(3, new Point2d(92.228, 124.12), 100.152, 22.6, 99.98);
                    polyline.AddVertexAt(4, new Point2d(209.215, 205.176), 232.254, 23.163, 49.133);
                    polyline.AddVertexAt(5, new Point2d(65.43, 170.88), 141.254, 251.242, 234.33);
                    polyline.Closed = true;
                    polyline.TransformBy(Matrix3d.Scaling(150.137, new Point3d(133.156, 135.2, 3.89)));
                    btr.AppendEntity(polyline);
                    tr.AddNewlyCreatedDBObject(polyline, true);
                    tr.Commit();
                }
            }
        }
        public static void RunEighthCadSample() {
            RunFirstSample();
        }
        public static void RunNinthCadSample() {
            CreateWidthPolyline();
        }
        public static void RunTenthCadSample() {
            RunHelperCommand();
        }
        /// <summary>
        /// Builds and scales a closed six-vertex polyline like the methods above, but its gate is
        /// inverted. It returns at once when gate 30432 is on and draws when it is off.
        /// </summary>
        public static void CreateRandomPolyline() {
            if (FeatureFlags2.FeatureGate.IsEnabled(30432)) {
                return;
            }
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction()) {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Polyline polyline = new Polyline();
                polyline.SetDatabaseDefaults();
                polyline.AddVertexAt(0, new Point2d(199.127, 66.78), 30.59, 177.96, 225.7);
                polyline.AddVertexAt(1, new Point2d(210.174, 180.6), 142.218, 10.251, 102.229);
                polyline.AddVertexAt(2, new Point2d(91.152, 2.11), 56.28, 148.23, 13.255);
                polyline.AddVertexAt(3, new Point2d(252.64, 32.16), 179.154, 145.14, 139.55);
                polyline.AddVertexAt(4, new Point2d(35.1, 143.104), 63.74, 241.14, 119.233);
                polyline.AddVertexAt(5, new Point2d(164.37, 170.76), 176.3, 149.204, 203.57);
                polyline.Closed = true;
                // Example: vertex 2's y maps to 29.126 + 183.163 × (2.11 − 29.126) ≈ −4919.2, so
                // this scaling can move points to negative coordinates.
                polyline.TransformBy(Matrix3d.Scaling(183.163, new Point3d(177.116, 29.126, 39.111)));
                btr.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);
                tr.Commit();
            }
        }
        /// <summary>
        /// Adds a radial dimension only when gate 30436 is off. The measured radius is the distance
        /// between `Center` and `ChordPoint`.
        /// </summary>
        public static void CreateRadialDimension() {
            if (FeatureFlags2.FeatureGate.IsEnabled(30436)) {
                return;
            }
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction()) {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                RadialDimension radialDimension = new RadialDimension();
                radialDimension.SetDatabaseDefaults();
                radialDimension.Center = new Point3d(157.85, 1.9, 17.11);
                // With these two points, the distance is √(70.345² + 194.91² + 220.7²) ≈ 302.73,
                // which is the value the dimension measures.
                radialDimension.ChordPoint = new Point3d(228.195, 196.81, 237.81);
                radialDimension.LeaderLength = 247.184;
                // The dimension takes the drawing's current dimension style, read from
                // `db.Dimstyle`, so its appearance follows whatever style is active.
                radialDimension.DimensionStyle = db.Dimstyle;
                btr.AppendEntity(radialDimension);
                tr.AddNewlyCreatedDBObject(radialDimension, true);
                tr.Commit();
            }
        }
        public static void RunEleventhCadSample() {
            RunSampleFive();
        }
        /// <summary>
        /// Uses the same decode pattern, with gate 30440. It yields the 24-byte array decoded by
        /// the `GetCodePage(170)` encoding, or nothing to decode when the gate is on.
        /// </summary>
        public static string GetEncodedCommandText() {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30440)) {
            } else {
                bytes = new byte[] { 46, 95, 99, 105, 114, 99, 108, 101, 32, 51, 51, 44, 49, 51, 53, 44, 50, 51, 54, 32, 49, 56, 49, 32 };
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static void RunTwelfthCadSample() {
            CreateRadialDimension2();
        }
        /// <summary>
        /// Draws one circle with a named linetype, only when gate 30444 is on. The linetype is
        /// loaded into the drawing first if it is not already there.
        /// </summary>
        public static void CreateLinetypedCircle() {
            if (FeatureFlags2.FeatureGate.IsEnabled(30444)) {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction()) {
                    LinetypeTable lt = tr.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                    // The same name is used for the table lookup, the file load and the circle's
                    // `Linetype` property, so all three refer to one linetype record.
                    string ltName = GetCenterKeyword();
                    // Loading happens only when the linetype table lacks the name, so an existing
                    // definition is not loaded a second time. The source file is named by
                    // `GetStartupFileName()`.
                    if (!lt.Has(ltName)) {
                        db.LoadLineTypeFile(ltName, GetStartupFileName());
                    }
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(68.229, 144.13, 63.64);
                    circle.Radius = 58.225;
                    // The linetype record must already exist by this point, which the check and
                    // load above ensure.
                    circle.Linetype = ltName;
                    btr.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Adds a rotated linear dimension only when gate 30448 is on. It measures the two
        /// extension-line points along the direction given by `Rotation`, and the dimension line
        /// passes through `DimLinePoint`.
        /// </summary>
        public static void CreateRotatedDimension() {
            if (FeatureFlags2.FeatureGate.IsEnabled(30448)) {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction()) {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    RotatedDimension rotatedDimension = new RotatedDimension();
                    rotatedDimension.SetDatabaseDefaults();
                    rotatedDimension.XLine1Point = new Point3d(60.124, 71.205, 131.12);
                    rotatedDimension.XLine2Point = new Point3d(64.159, 201.211, 54.13);
                    // The AutoCAD API takes this angle in radians.
                    rotatedDimension.Rotation = 45.71;
                    rotatedDimension.DimLinePoint = new Point3d(15.85, 35.72, 119.4);
                    rotatedDimension.DimensionStyle = db.Dimstyle;
                    btr.AppendEntity(rotatedDimension);
                    tr.AddNewlyCreatedDBObject(rotatedDimension, true);
                    tr.Commit();
                }
            }
        }
        public static void RunThirteenthCadSample() {
            CreateRadialDimensionAlt();
        }
        public static void RunFourteenthCadSample() {
            DrawArcLineHatchCircle();
        }
        /// <summary>
        /// Decodes with `Encoding.UTF8`, one byte per character for these values, so the 12 bytes
        /// give 12 characters. The array is filled only when gate 30452 is off.
        /// </summary>
        public static string GetUtf8Text() {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30452)) {
            } else {
                bytes = new byte[] { 65, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 115 };
            }
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Decodes with `Encoding.UTF32` like `GetManagedText`, at four bytes per character. The
        /// array is filled only when gate 30456 is off.
        /// </summary>
        public static string GetUtf32LongText() {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30456)) {
            } else {
                bytes = new byte[] { 77, 0, 0, 0, 97, 0, 0, 0, 103, 0, 0, 0, 105, 0, 0, 0, 99, 0, 0, 0, 84, 0, 0, 0, 97, 0, 0, 0, 98, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 32, 0, 0, 0, 85, 0, 0, 0, 110, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 115, 0, 0, 0, 116, 0, 0, 0, 97, 0, 0, 0, 108, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 100, 0, 0, 0, 46, 0, 0, 0 };
            }
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static void RunFifteenthCadSample() {
            InvokeLeaderHelper();
        }
        public static void RunSixteenthCadSample() {
            SelectFilteredEntities2();
        }
        public static void RunSeventeenthCadSample() {
            RunEleventhSample();
        }
        /// <summary>
        /// Unlike the other methods here, this one is an instance method. Unless gate 30460 is on,
        /// it deletes the subkey named `RegistryKeyName` under the applications key of the
        /// product's current-user registry root, then reports the result on the command line.
        /// </summary>
        public void RemoveRegistryKey2() {
            if (FeatureFlags2.FeatureGate.IsEnabled(30460)) {
                return;
            }
            string regRoot = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.UserRegistryProductRootKey;
            // The root key is opened read-only, because only its child key is modified.
            RegistryKey rk1 = Registry.CurrentUser.OpenSubKey(regRoot);
            // Passing `true` opens this key writable, which `DeleteSubKeyTree` requires.
            RegistryKey rk2 = rk1.OpenSubKey(BuildApplicationsKeyText(), true);
            try
            {
                // `GetSubKeyNames` returns an array taken before the loop, so deleting a subkey
                // does not disturb the iteration. The `break` stops after the first match.
                foreach (String subKeyName in rk2.GetSubKeyNames()) {
                    // The comparison ignores case, so for example a subkey stored in lower case
                    // still matches `RegistryKeyName`. The deletion then passes `RegistryKeyName`
                    // itself, which works because registry names are case-insensitive.
                    if (string.Compare(subKeyName, RegistryKeyName, true) == 0) {
                        rk2.DeleteSubKeyTree(RegistryKeyName);
                        break;
                    }
                }
            }
            finally
            {
                // Both keys are closed in the `finally` block, child first, even if the search or
                // the deletion throws.
                rk2.Close();
                rk1.Close();
            }
            // The message is written whether or not a matching subkey was found, and it is skipped
            // only if an exception left the method.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetUninstalledMessage());
        }
        /// <summary>
        /// Forwards to `DrawCircleCopies`, which is defined elsewhere in this partial class.
        /// </summary>
        public static void RunEighteenthCadSample() {
            DrawCircleCopies();
        }
        #endregion
    }
}
