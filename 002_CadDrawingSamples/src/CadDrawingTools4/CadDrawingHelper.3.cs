/*
 * Lays a batch of drawing files out in a grid inside one new document, and optionally saves it.
 * RunLayout opens each path in FilePaths read-only and selects either everything or a crossing
 * window parsed from CoordinateText. It shifts the selected entities by a running offset, copies
 * them into the new document and closes the source without saving. The static fields must be
 * filled before RunLayout runs. StatusCode is shared with CheckForUpdate, which RunLayout starts
 * on its own thread. The remaining members are one-line step wrappers, byte-array string getters,
 * coordinate parsers and small sample routines that add circles, polylines or a layer to model
 * space, most gated by FeatureFlags2.FeatureGate.IsEnabled.
 */
using Autodesk.AutoCAD.Geometry;
using PolylineTools;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using System;
using System.IO;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using System.Threading;
using System.Reflection;
using Exception = System.Exception;

namespace CadDrawingTools4
{
    public partial class CadDrawingHelper
    {
        // The batch settings, handed over by the batch dialog (PolylineTools.MainForm) on OK.
        public static System.Collections.Generic.List<string> FilePaths;
        /// <summary>
        /// Four numbers for the crossing window, read by the Parse*Extents methods; used only when
        /// SelectAllEntities is false.
        /// </summary>
        public static string CoordinateText;
        /// <summary>
        /// Output path prefix; the tag returned by GetUnicodeTag is replaced with the first input
        /// file's directory before the file name is built.
        /// </summary>
        public static string OutputFolder;
        /// <summary>
        /// True selects every entity of each drawing; false selects with a crossing window taken
        /// from CoordinateText.
        /// </summary>
        public static bool SelectAllEntities;
        /// <summary>
        /// Number of drawings per row. It is used as a divisor in RunLayout, so zero throws
        /// DivideByZeroException once a drawing is processed.
        /// </summary>
        public static int StepModulus;
        /// <summary>
        /// Horizontal space between drawings in a row; RunLayout casts it to int, so 12.7 adds 12.
        /// </summary>
        public static double GapX;
        /// <summary>
        /// Vertical space between rows, truncated to int in the same way as GapX.
        /// </summary>
        public static double GapY;
        /// <summary>
        /// Any nonzero value makes RunLayout save the combined document; 0 leaves it unsaved.
        /// </summary>
        public static int SaveMode;
        // Set to 0 by CheckForUpdate once a newer version is published; the batch then stops.
        public static int StatusCode = 1;

        /// <summary>
        /// Does nothing unless feature 9604 is enabled. FilePaths must hold at least one path,
        /// because the output name and folder come from the first entry.
        /// </summary>
        public static void RunLayout()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(9604))
            {
                string text = FilePaths[0];
                string extension = new FileInfo(text).Extension;
                // The first file's directory and extension are read once, so every output goes
                // beside the first input, whatever folders the later files are in.
                OutputFolder = OutputFolder.Replace(GetUnicodeTag(), new FileInfo(text).DirectoryName);
                // The name is built by plain string concatenation, so OutputFolder has to carry
                // any path separator itself.
                string text2 = OutputFolder + GetEncodedMarker() + extension;
                int num = 0;
                // If the first candidate exists, a counter is appended, trying 1, 2, 3 and so on
                // until a free name turns up. The counter names use a different marker than the
                // first candidate.
                while (File.Exists(text2))
                {
                    num++;
                    text2 = OutputFolder + GetUtf32Literal() + num + extension;
                }
                // The update check runs in the background while the target document is created.
                new Thread(CheckForUpdate).Start();
                Document mdiActiveDocument = CreateNewDocument4();
                // val and val2 hold the smallest X and Y of the current drawing's selection. num2
                // and num3 hold the largest X and Y since the current row began. num4 and num5 are
                // the offset for the next drawing, and num6 counts the drawings placed so far.
                double val = double.MaxValue;
                double val2 = double.MaxValue;
                double num2 = double.MinValue;
                double num3 = double.MinValue;
                double num4 = 0.0;
                double num5 = 0.0;
                int num6 = 0;
                // When StatusCode is 0, the website text is printed and no file is opened or
                // saved.
                if (StatusCode == 0)
                {
                    Application.DocumentManager.MdiActiveDocument.Editor
                        .WriteMessage(GetWebsiteText());
                    return;
                }
                foreach (string text3 in FilePaths)
                {
                    num6++;
                    var objectIdCollection = new ObjectIdCollection();
                    // The final true opens the source read-only. The moves made below reach the
                    // combined document only through the copy; CloseAndDiscard drops them from the
                    // source.
                    var document =
                        DocumentCollectionExtension.Open(Application.DocumentManager, text3, true);
                    var database = document.Database;
                    var documentLock = document.LockDocument();
                    try
                    {
                        var transaction = database.TransactionManager.StartTransaction();
                        try
                        {
                            var blockTable =
                                transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                            transaction.GetObject(blockTable[BlockTableRecord.ModelSpace],
                                OpenMode.ForWrite);
                            DrawingTools.AutoCadCommands.RunSelectionSetup();
                            PromptSelectionResult promptSelectionResult;
                            if (SelectAllEntities)
                            {
                                promptSelectionResult = document.Editor.SelectAll();
                            }
                            else
                            {
                                // Throws if CoordinateText does not split into exactly four
                                // numbers. This escapes the transaction and lock blocks and ends
                                // the batch.
                                var extents3d = ParseSimpleExtents();
                                promptSelectionResult =
                                    document.Editor.SelectCrossingWindow(extents3d.MinPoint, extents3d.MaxPoint);
                            }

                            // The minimums restart for every drawing, but the maximums restart
                            // only at a row start. The width step below therefore runs from this
                            // drawing's left edge to the rightmost edge seen in the row so far.
                            val = double.MaxValue;
                            val2 = double.MaxValue;
                            // True for drawings 1, StepModulus+1, 2*StepModulus+1 and so on. With
                            // StepModulus 3, rows start at drawings 1, 4 and 7, and each row
                            // restarts at X offset 0.
                            if ((num6 - 1) % (int) StepModulus == 0)
                            {
                                num4 = 0.0;
                                num2 = double.MinValue;
                                num3 = double.MinValue;
                            }

                            var value = promptSelectionResult.Value;
                            if (promptSelectionResult.Status == PromptStatus.OK)
                            {
                                foreach (SelectedObject selectedObject in value)
                                {
                                    if (selectedObject == null)
                                    {
                                        continue;
                                    }

                                    // Each object is opened for write because it is moved in place
                                    // before its id is collected for copying.
                                    var dbobject = transaction.GetObject(selectedObject.ObjectId, OpenMode.ForWrite);
                                    if (!(dbobject is Entity))
                                    {
                                        continue;
                                    }

                                    var entity = dbobject as Entity;

                                    // An entity whose GeometricExtents throws is still moved and
                                    // copied; it just adds nothing to the bounds.
                                    try
                                    {
                                        var geometricExtents = entity.GeometricExtents;
                                        if (val > geometricExtents.MinPoint.X)
                                        {
                                            val = geometricExtents.MinPoint.X;
                                        }

                                        if (val2 > geometricExtents.MinPoint.Y)
                                        {
                                            val2 = geometricExtents.MinPoint.Y;
                                        }

                                        if (num2 < geometricExtents.MaxPoint.X)
                                        {
                                            num2 = geometricExtents.MaxPoint.X;
                                        }

                                        if (num3 < geometricExtents.MaxPoint.Y)
                                        {
                                            num3 = geometricExtents.MaxPoint.Y;
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    var point3d = new Point3d(0.0, 0.0, 0.0);
                                    // The vector from the origin to (num4, num5) is the offset
                                    // itself, so every entity of a drawing moves by the same
                                    // amount. Bounds are read before the move, so they stay in
                                    // source coordinates.
                                    var vectorTo = point3d.GetVectorTo(new Point3d(num4, num5, 0.0));
                                    entity.TransformBy(Matrix3d.Displacement(vectorTo));
                                    objectIdCollection.Add(selectedObject.ObjectId);
                                }

                                // Next X offset. For drawings each spanning X 0..100 with GapX 10,
                                // num4 goes 0, 110, 220 along a row.
                                num4 += num2 - val + (int) GapX;
                                // After the last drawing of a row, the Y offset drops by the row
                                // height plus GapY. With StepModulus 2 and drawings spanning Y
                                // 0..50 with GapY 10, num5 becomes -60 after drawing 2, and
                                // drawing 3 starts the next row.
                                if (num6 % (int) StepModulus == 0)
                                {
                                    num5 -= num3 - val2 + (int) GapY;
                                }
                            }
                            else
                            {
                                // A drawing that selects nothing takes no place in the rows.
                                num6--;
                            }

                            // Commits the moves into the read-only source so that the ids handed
                            // to CopyEntitiesBetween refer to the shifted entities.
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
                    finally
                    {
                        if (documentLock != null)
                        {
                            documentLock.Dispose();
                        }
                    }

                    // Runs after the source lock is released and copies the collected ids from
                    // this file once.
                    CopyEntitiesBetween(mdiActiveDocument, document, objectIdCollection);
                    Autodesk.AutoCAD.ApplicationServices.DocumentExtension.CloseAndDiscard(document);
                    // Started once per file in the loop, including files whose selection failed.
                    new Thread(SendUsageReport).Start();
                }

                if (SaveMode != 0)
                {
                    // The output is written in the AC1027 DWG format. With SaveMode 0 the combined
                    // drawing stays open and unsaved.
                    mdiActiveDocument.Database.SaveAs(text2, DwgVersion.AC1027);
                }
            }
        }

        public static string GetUtf32Sentinel()
        {
            // Decodes a fixed UTF-32 byte array into a string.
            var bytes = new byte[] {95, 0, 0, 0, 95, 0, 0, 0};
            return Encoding.UTF32.GetString(bytes);
        }

        
        public static void InvokePrepareStep()
        {
            DrawOffsetPolyline3();
        }

        public static void InvokeSecondaryStep()
        {
            AddLineToChosenSpace();
        }

        public static void InvokeTertiaryStep()
        {
            AddLineWithSpaceChoice();
        }

        /// <summary>
        /// Decodes a fixed byte array with the code page that FeatureGate.GetCodePage(170) returns.
        /// </summary>
        public static string GetAsciiLiteral()
        {
            var bytes = new byte[] {71, 69, 84};
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void InvokeQuaternaryStep()
        {
            DrawSampleCircles();
        }

       
        /// <summary>
        /// Runs only while feature 9608 is disabled. Each call adds four circles to model space:
        /// two fixed circles plus a displaced copy of each.
        /// </summary>
        public static void DrawSampleCircles()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(9608))
            {
                var database = Application.DocumentManager.MdiActiveDocument.Database;
                using (var transaction = database.TransactionManager.StartTransaction())
                {
                    var blockTable =
                        transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var blockTableRecord =
                        transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as
                            BlockTableRecord;

                    var circle = new Circle();
                    // Gives the circle the database's current layer, color and other defaults
                    // before its own values are set.
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(218.158, 136.167, 108.15);
                    circle.Radius = 152.91;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, add: true);

                    var circle2 = new Circle();
                    circle2.SetDatabaseDefaults();
                    circle2.Center = new Point3d(219.43, 223.147, 5.108);
                    circle2.Radius = 101.202;
                    blockTableRecord.AppendEntity(circle2);
                    transaction.AddNewlyCreatedDBObject(circle2, add: true);

                    var dbobjectCollection = new DBObjectCollection();
                    dbobjectCollection.Add(circle);
                    dbobjectCollection.Add(circle2);
                    // Clones the two database-resident circles. Each clone is a new entity,
                    // colored with index 72, shifted and then appended. The first copy's center
                    // becomes (218.158+39.82, 136.167+146.166, 108.15+146.47) = (257.978, 282.333,
                    // 254.62).
                    foreach (Entity item in dbobjectCollection)
                    {
                        var entity3 = item.Clone() as Entity;
                        entity3.ColorIndex = 72;
                        entity3.TransformBy(Matrix3d.Displacement(new Vector3d(39.82, 146.166, 146.47)));
                        blockTableRecord.AppendEntity(entity3);
                        transaction.AddNewlyCreatedDBObject(entity3, add: true);
                    }

                    // Nothing is kept unless Commit runs; leaving the using block uncommitted
                    // disposes the transaction and drops the new circles.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes a fixed byte array with UTF-7.
        /// </summary>
        public static string GetUtf7Literal()
        {
            var bytes = new byte[] {43, 65, 70, 119, 45, 115};
            return Encoding.UTF7.GetString(bytes);
        }

        
        /// <summary>
        /// Returns a decoded string only while feature 9612 is disabled, and null otherwise, so
        /// callers must handle null.
        /// </summary>
        public static string GetMessageLiteral()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(9612))
            {
                var bytes = new byte[]
                {
                    78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 105, 110, 32, 80,
                    105, 99, 107, 102, 105, 114, 115, 116, 32, 115, 101, 108, 101, 99, 116, 105, 111, 110, 58, 32, 49, 48,
                    48
                };
                return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
            }

            return null;
        }

        public static void InvokeQuinaryStep()
        {
            ApplyDefaultStyle();
        }

        public static void InvokeSenaryStep()
        {
            SaveSettings();
        }

        public static void InvokeSeptenaryStep()
        {
            AddLineToSelectedSpace();
        }

        /// <summary>
        /// Returns a UTF-32-decoded string while feature 9616 is disabled, and null otherwise.
        /// RunLayout uses it between OutputFolder and the counter when building numbered output
        /// names.
        /// </summary>
        public static string GetUtf32Literal()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(9616))
            {
                var bytes = new byte[]
                {
                    92, 0, 0, 0, 8, 84, 0, 0, 118, 94, 0, 0, 95, 0, 0, 0
                };
                return Encoding.UTF32.GetString(bytes);
            }

            return null;
        }

        /// <summary>
        /// Splits CoordinateText on brackets, commas and whitespace. The text is accepted only if
        /// it yields exactly 4 tokens.
        /// </summary>
        public static Extents3d ParseWideExtents()
        {
            // Brackets, commas, spaces and tabs all act as separators, and empty pieces are
            // dropped. "(0,0) (100, 50)" gives 0, 0, 100, 50, that is, min (0,0,0) and max
            // (100,50,0). Because commas split tokens, decimal commas cannot be used.
            var array = CoordinateText.Split(new[]
            {
                '(', ')', ',', ' ', '\t'
            }, StringSplitOptions.RemoveEmptyEntries);
            if (array.Length != 4)
            {
                throw new Exception("");
            }

            return new Extents3d(
                new Point3d(Convert.ToDouble(array[0]), Convert.ToDouble(array[1]), 0.0),
                new Point3d(Convert.ToDouble(array[2]), Convert.ToDouble(array[3]), 0.0));
        }

        public static void InvokeStepTwelve()
        {
            ShowSettingsDialog2();
        }

        /// <summary>
        /// Reaches AddLineToSelectedSpace through InvokeSeptenaryStep.
        /// </summary>
        public static void InvokeNonaryStep()
        {
            InvokeSeptenaryStep();
        }

        
        /// <summary>
        /// Adds a six-vertex open polyline and its offset curves to model space, but only while
        /// feature 9620 is enabled.
        /// </summary>
        public static void DrawOffsetPolyline3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(9620))
            {
                var database = Application.DocumentManager.MdiActiveDocument.Database;

                using (var transaction = database.TransactionManager.StartTransaction())
                {
                    var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;

                    var polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    // The arguments after the point are the bulge, start width and end width of
                    // the segment that starts at this vertex.
                    polyline.AddVertexAt(0, new Point2d(219.175, 28.104), 201.123, 132.171, 192.239);
                    polyline.AddVertexAt(1, new Point2d(73.1, 188.253), 25.16, 213.126, 165.75);
                    polyline.AddVertexAt(2, new Point2d(252.5, 119.215), 234.8, 153.114, 13.14);
                    polyline.AddVertexAt(3, new Point2d(36.235, 138.207), 176.48, 140.55, 229.71);
                    polyline.AddVertexAt(4, new Point2d(79.182, 94.64), 188.84, 148.227, 213.56);
                    polyline.AddVertexAt(5, new Point2d(251.179, 233.241), 241.144, 53.19, 78.227);
                    blockTableRecord.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);

                    // The offset can come back as several curves; each one is appended and
                    // registered with the transaction so that it is saved on Commit.
                    var offsetCurves = polyline.GetOffsetCurves(181.161);
                    foreach (Entity item in offsetCurves)
                    {
                        blockTableRecord.AppendEntity(item);
                        transaction.AddNewlyCreatedDBObject(item, true);
                    }

                    transaction.Commit();
                }
            }
        }

        public static void InvokeOffsetStep()
        {
            ShowAbout();
        }

        /// <summary>
        /// Returns a UTF-32-decoded string while feature 9624 is disabled, and null otherwise.
        /// </summary>
        public static string GetLocalRootPrefixKey()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(9624))
            {
                var bytes = new byte[]
                {
                    76, 0, 0, 0, 79, 0, 0, 0, 67, 0, 0, 0, 65, 0, 0, 0, 76, 0, 0, 0, 82, 0, 0, 0, 79, 0,
                    0, 0, 79, 0, 0, 0, 84, 0, 0, 0, 80, 0, 0, 0, 82, 0, 0, 0, 69, 0, 0, 0, 70, 0, 0, 0,
                    73, 0, 0, 0, 88, 0, 0, 0
                };
                return Encoding.UTF32.GetString(bytes);
            }

            return null;
        }

        public static void MergeEntitiesBetween(Document targetDocument, Document sourceDocument,
            ObjectIdCollection objectIds)
        {
            CloneIntoDocument(targetDocument, sourceDocument, objectIds);
        }

        public static string GetUtf7Word()
        {
            var bytes = new byte[] {80, 97, 112, 101, 114};
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Parses CoordinateText by the same rules as ParseWideExtents: exactly four numbers, or an
        /// Exception with an empty message. RunLayout builds its crossing window from this method.
        /// </summary>
        public static Extents3d ParseSimpleExtents()
        {
            var array = CoordinateText.Split(new[]
            {
                '(', ')', ',', ' ', '\t'
            }, StringSplitOptions.RemoveEmptyEntries);
            if (array.Length != 4)
            {
                throw new Exception("");
            }

            return new Extents3d(
                new Point3d(Convert.ToDouble(array[0]), Convert.ToDouble(array[1]), 0.0),
                new Point3d(Convert.ToDouble(array[2]), Convert.ToDouble(array[3]), 0.0));
        }

        /// <summary>
        /// Returns null when feature 9628 is enabled. RunLayout passes the result straight to
        /// string.Replace, which throws ArgumentNullException for a null old value.
        /// </summary>
        public static string GetUnicodeTag()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(9628))
            {
                var bytes = new byte[]
                {
                    60, 0, 68, 0, 114, 0, 97, 0, 119, 0, 105, 0, 110, 0, 103, 0, 68, 0, 105, 0, 114, 0, 101, 0, 99, 0,
                    116, 0, 111, 0, 114, 0, 121, 0, 62, 0
                };
                return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
            }

            return null;
        }

        /// <summary>
        /// Returns a UTF-7-decoded string while feature 9632 is disabled, and null otherwise.
        /// </summary>
        public static string GetUtf7Phrase()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(9632))
            {
                var bytes = new byte[] {69, 120, 116, 101, 114, 105, 111, 114, 32, 87, 97, 108, 108};
                return Encoding.UTF7.GetString(bytes);
            }

            return null;
        }

        /// <summary>
        /// Same result as ParseSimpleExtents, including its exceptions.
        /// </summary>
        public static Extents3d GetLoadedExtents()
        {
            return ParseSimpleExtents();
        }

        /// <summary>
        /// CreateLayerAndCircle uses this decoded string as the layer name it checks for and
        /// creates.
        /// </summary>
        public static string GetLayerName()
        {
            var bytes = new byte[] {67, 101, 110, 116, 101, 114};
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void InvokeStepSeventeen()
        {
            DrawAngularDimension();
        }

        public static void InvokeStepTwenty()
        {
            SetLinetypeDescription4();
        }

        /// <summary>
        /// Decodes four fixed bytes with UTF-8.
        /// </summary>
        public static string GetLookbehindPrefix()
        {
            var bytes = new byte[] {40, 63, 60, 61};
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// The dialog is modeless, so this returns as soon as the form is shown.
        /// </summary>
        public static void ShowSettingsDialog2()
        {
            var f = new MainForm();
            Application.ShowModelessDialog(f);
        }

        public static void CopyEntitiesBetween(Document targetDocument, Document sourceDocument,
            ObjectIdCollection objectIds)
        {
            CopyEntities(targetDocument, sourceDocument, objectIds);
        }

        public static void InvokeStepTwentyOne()
        {
            CreateSampleCircles();
        }

        public static void InvokeStepTwentyTwo()
        {
            PreviewErasedPolyline();
        }

        /// <summary>
        /// Applies the same four-token rules as the other two extents parsers.
        /// </summary>
        public static Extents3d ParseLargeExtents()
        {
            var array = CoordinateText.Split(new[]
            {
                '(', ')', ',', ' ', '\t'
            }, StringSplitOptions.RemoveEmptyEntries);
            if (array.Length != 4)
            {
                throw new Exception("");
            }

            return new Extents3d(
                new Point3d(Convert.ToDouble(array[0]), Convert.ToDouble(array[1]), 0.0),
                new Point3d(Convert.ToDouble(array[2]), Convert.ToDouble(array[3]), 0.0));
        }

      
        /// <summary>
        /// Runs only while feature 9636 is disabled, and adds one circle that is moved before it is
        /// appended.
        /// </summary>
        public static void DrawDisplacedCircle()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(9636))
            {
                var database = Application.DocumentManager.MdiActiveDocument.Database;

                using (var transaction = database.TransactionManager.StartTransaction())
                {
                    var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace],
                        OpenMode.ForWrite) as BlockTableRecord;

                    var circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(15.248, 214.2, 23.108);
                    circle.Radius = 120.107;

                    var newLocation2 = new Point3d(192.145, 253.88, 195.65);
                    // The vector runs from the first point to the second, (-24.028, -136.38,
                    // -146.14). It moves the center to (-8.78, 77.82, -123.032).
                    var vectorTo2 = newLocation2.GetVectorTo(new Point3d(168.117, 117.5, 49.51));
                    circle.TransformBy(Matrix3d.Displacement(vectorTo2));
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Returns a UTF-32-decoded string while feature 9640 is disabled, and null otherwise.
        /// </summary>
        public static string GetUtf32Markup()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(9640))
            {
                var bytes = new byte[]
                {
                    92, 0, 0, 0, 8, 84, 0, 0, 118, 94, 0, 0
                };
                return Encoding.UTF32.GetString(bytes);
            }

            return null;
        }

        //检查是否是最新
        public static void CheckForUpdate()
        {
            // Status 0 (a newer version is already known) skips the check entirely.
            if (StatusCode == 0)
            {
                return;
            }

            // An empty reply ends the check and leaves StatusCode as it was.
            string text = FetchRemoteMatch(GetRemoteEndpoint(), GetMinVerText());
            if (text == "")
            {
                return;
            }

            // A reply that is not a valid version string throws inside Version's constructor; the
            // empty catch swallows it, and the status is unchanged.
            try
            {
                Version version = new Version(text);
                Version version2 = Assembly.GetExecutingAssembly().GetName().Version;
                // The status is only set to 0 when the running assembly is strictly older. An
                // equal or newer assembly leaves the status as it was.
                if (version2 < version)
                {
                    StatusCode = 0;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Runs only when feature 9644 is enabled. It places a circle on a named layer and creates
        /// the layer first if it is missing.
        /// </summary>
        public static void CreateLayerAndCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(9644))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;

                using (var transaction = database.TransactionManager.StartTransaction())
                {
                    LayerTable layerTable =
                        transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;

                    var name = GetLayerName();
                    // The layer has to exist before circle.Layer is set to its name, which is why
                    // this check comes first.
                    if (!layerTable.Has(name))
                    {
                        var layerTableRecord = new LayerTableRecord();
                        layerTableRecord.Name = name;
                        LayerTableRecord newObject = layerTableRecord;
                        // The table was opened for read, so it must be upgraded to write before a
                        // record can be added.
                        layerTable.UpgradeOpen();
                        layerTable.Add(newObject);
                        transaction.AddNewlyCreatedDBObject(newObject, true);
                    }

                    BlockTable blockTable =
                        transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord =
                        transaction.GetObject(blockTable[BlockTableRecord.ModelSpace],
                            OpenMode.ForWrite) as BlockTableRecord;

                    var circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(149.9, 255.23, 252.2);
                    circle.Radius = 253.109;
                    circle.Layer = name;

                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Calls DrawOffsetPolyline, not DrawOffsetPolyline3.
        /// </summary>
        public static void InvokeStepTwentyThree()
        {
            DrawOffsetPolyline();
        }
    }
}
