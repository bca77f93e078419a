/*
 * Draws sample entities into the active AutoCAD drawing's model space, freezes or turns off
 * layers, prompts for a distance, decodes byte arrays into label strings, and builds a merged cell
 * grid from shared edge data; most members simply forward to one other routine. Many routines are
 * gated by FeatureFlags2.FeatureGate.IsEnabled, some running only while their gate is on and
 * others only while it is off. Each drawing routine takes the active document's database, opens
 * tables inside one transaction, appends or edits objects and commits; objects are written only on
 * Commit. BuildSampleGrid relies on shared arrays (HorizontalEdges, VerticalEdges, Cells,
 * Segments, Groups) that its helper calls must prepare first. FreezeLayersByPrefix2 gets its
 * prefix from GetEncodedBlockLabel, and AddHiddenLayerCircle3 gets its layer name from
 * GetUtf8Label.
 */
using System;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;

namespace DrawingTools2
{
    public partial class CadDemoCommands
    {
        /// <summary>
        /// Only adds the sample spline, and adds nothing when AddSplineEntity's own gate is on.
        /// </summary>
        public static void Initialize()
        {
            AddSplineEntity();
        }

        /// <summary>
        /// Reads a string from raw bytes, returned only while gate 7352 is off.
        /// </summary>
        public static string ReadEncodedLabelA()
        {
            byte[] labelBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(7352))
            {
                labelBytes = new byte[] { 67, 0, 0, 0, 73, 0, 0, 0, 82, 0, 0, 0, 67, 0, 0, 0, 76, 0, 0, 0, 69, 0, 0, 0 };
            }

            // UTF-32 here is little-endian with four bytes per character, so the array length must
            // be a multiple of four.
            string label = System.Text.Encoding.UTF32.GetString(labelBytes);

            return label;
        }

        public void RunBuildStep()
        {
            GroupSegments();
        }

        public static void RunLayerSetup()
        {
            RunRegionSetup();
        }

        public static void RunPolylineDemo()
        {
            AddPolylineSample();
        }

        public void RunSortStep()
        {
            BuildDrawing();
        }

        public static void RunCommitStep()
        {
            SaveSettings2();
        }

        public bool HasPendingEdges()
        {
            return HasEnoughSegments();
        }

        /// <summary>
        /// Unlike the other decoders, this one has no gate, so it always builds its byte array
        /// before decoding.
        /// </summary>
        public static string GetEncodedTypeName()
        {
            byte[] typeBytes = { 67, 73, 82, 67, 76, 69 };

            // Decodes with the UTF-7 encoding, unlike the UTF-8, UTF-32 and code-page decoders in
            // the rest of the class.
            return System.Text.Encoding.UTF7.GetString(typeBytes);
        }

        /// <summary>
        /// Returns decoded text only while gate 7356 is off.
        /// </summary>
        public static string GetEncodedErrorText()
        {
            byte[] textBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(7356))
            {
                textBytes = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 48 };
            }

            // The encoding is chosen at run time from GetCodePage(170), so the same bytes can
            // yield different text if that lookup changes.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(textBytes);
        }

        public static void RunDefaultAction()
        {
            RunExportCommand();
        }

        /// <summary>
        /// Builds a RowCount by ColumnCount grid of cells and merges each cell into its upper or
        /// left neighbour when no drawn line divides them; returns null while gate 7360 is on.
        /// </summary>
        public Selection.GridCell[,] BuildSampleGrid()
        {
            Selection.GridCell[,] grid = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(7360))
            {
                // The sorts and helper calls below must run before the cell loops, since the loops
                // read Segments, Groups, ColumnCount and RowCount by index.
                PrepareCrossings();

                // Array.Sort uses the elements' default comparison, so the edge type must provide
                // one or the sort throws.
                Array.Sort(HorizontalEdges);

                RunSortCommand();

                Array.Sort(VerticalEdges);

                StartRoutineO();

                // Cells gets one entry per column for the first row only, spanning Groups[0] to
                // Groups[1] in Y.
                Array.Resize(ref Cells, ColumnCount);
                for (int column = 0; column <= ColumnCount - 1; column++)
                {
                    // Reading Segments[column + 1] means Segments needs ColumnCount + 1 entries;
                    // with 3 columns, Segments[0] to Segments[3] are the vertical boundaries.
                    Cells[column] = new Selection.GridCell(new Autodesk.AutoCAD.Geometry.Point2d(Segments[column].X, Groups[0].FirstShapeY()), new Autodesk.AutoCAD.Geometry.Point2d(Segments[column + 1].X, Groups[1].FirstShapeY()), 0, column);
                }

                // The grid is indexed [row, column], and the loops below fill every cell.
                grid = new Selection.GridCell[RowCount, ColumnCount];

                // Columns are the outer loop and rows the inner one, so when cell (row, column) is
                // built, its upper neighbour (row - 1, column) and its left neighbour (row, column
                // - 1) already exist.
                for (int column = 0; column <= ColumnCount - 1; column++)
                {
                    for (int row = 0; row <= RowCount - 1; row++)
                    {
                        // Cell (row, column) spans from Segments[column].X to Segments[column +
                        // 1].X and from Groups[row] to Groups[row + 1] in Y, so Groups needs
                        // RowCount + 1 entries.
                        grid[row, column] = new Selection.GridCell(new Autodesk.AutoCAD.Geometry.Point2d(Segments[column].X, Groups[row].FirstShapeY()), new Autodesk.AutoCAD.Geometry.Point2d(Segments[column + 1].X, Groups[row + 1].FirstShapeY()), row, column);

                        // Each cell is compared with the cell in the row above, in the same column.
                        // The X extent of the two cells together is taken as minX to maxX.
                        if (row > 0)
                        {
                            // For example, a cell from X 12 to 20 under a cell from X 10 to 20
                            // gives minX 10 and maxX 20.
                            double minX;

                            if (grid[row, column].GetMinPoint().X < grid[row - 1, column].GetMinPoint().X)
                            {
                                minX = grid[row, column].GetMinPoint().X;
                            }
                            else
                            {
                                minX = grid[row - 1, column].GetMinPoint().X;
                            }

                            double maxX;

                            if (grid[row, column].GetMaxPoint().X > grid[row - 1, column].GetMaxPoint().X)
                            {
                                maxX = grid[row, column].GetMaxPoint().X;
                            }
                            else
                            {
                                maxX = grid[row - 1, column].GetMaxPoint().X;
                            }

                            // If the row group does not cover that X extent, no line separates the
                            // two cells, so the current cell is merged with the one above.
                            if (!Groups[row].HasSegmentAcross(minX, maxX))
                            {
                                grid[row, column].MergeWith(grid[row - 1, column]);
                            }
                        }

                        // Same test against the left neighbour: Segments[column] is the vertical
                        // boundary the two cells share, and the band is their combined Y extent.
                        if (column > 0)
                        {
                            double minY;

                            // For example, cells from Y 5 to 9 and Y 4 to 9 give minY 4 and maxY
                            // 9.
                            if (grid[row, column].GetMinPoint().Y < grid[row, column - 1].GetMinPoint().Y)
                            {
                                minY = grid[row, column].GetMinPoint().Y;
                            }
                            else
                            {
                                minY = grid[row, column - 1].GetMinPoint().Y;
                            }

                            double maxY;

                            if (grid[row, column].GetMaxPoint().Y > grid[row, column - 1].GetMaxPoint().Y)
                            {
                                maxY = grid[row, column].GetMaxPoint().Y;
                            }
                            else
                            {
                                maxY = grid[row, column - 1].GetMaxPoint().Y;
                            }

                            // When the shared boundary reports no point outside the band, the cell
                            // is merged with its left neighbour; a cell can be merged both upward
                            // and leftward in one pass.
                            if (!Segments[column].HasPointOutsideBand(minY, maxY))
                            {
                                grid[row, column].MergeWith(grid[row, column - 1]);
                            }
                        }
                    }
                }
            }

            return grid;
        }

        /// <summary>
        /// Adds one open three-vertex polyline to model space unless gate 7364 is on.
        /// </summary>
        public static void AddSamplePolyline()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(7364))
            {
                return;
            }

            // Works on the active document's database, so a document must be open when this runs.
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                // Model space is opened for write because the new entity is appended to it.
                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();

                // Takes layer, colour, linetype and similar properties from the database's current
                // settings.
                polyline.SetDatabaseDefaults();

                // AddVertexAt takes the index, the 2D point, the bulge of the segment to the next
                // vertex, then the start and end widths; the Convert calls leave the literals
                // unchanged.
                polyline.AddVertexAt(Convert.ToInt32(0), new Point2d(Convert.ToDouble(80.165), Convert.ToDouble(135.112)), Convert.ToDouble(165.128), Convert.ToDouble(155.470), Convert.ToDouble(179.104));

                polyline.AddVertexAt(Convert.ToInt32(1), new Point2d(Convert.ToDouble(209.21), Convert.ToDouble(110.139)), Convert.ToDouble(44.163), Convert.ToDouble(134.238), Convert.ToDouble(211.216));

                polyline.AddVertexAt(Convert.ToInt32(2), new Point2d(Convert.ToDouble(255.174), Convert.ToDouble(29.235)), Convert.ToDouble(231.185), Convert.ToDouble(80.12), Convert.ToDouble(8.22));

                // The entity must be appended to its owner before AddNewlyCreatedDBObject, which
                // makes the transaction handle the new object.
                modelSpace.AppendEntity(polyline);

                tr.AddNewlyCreatedDBObject(polyline, true);

                tr.Commit();
            }
        }

        /// <summary>
        /// Freezes every layer whose name starts with the prefix from GetEncodedBlockLabel,
        /// ignoring case; runs only while gate 7368 is on.
        /// </summary>
        public static void FreezeLayersByPrefix2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(7368))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable layerTable = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                    foreach (ObjectId layerId in layerTable)
                    {
                        LayerTableRecord layer = tr.GetObject(layerId, OpenMode.ForRead) as LayerTableRecord;

                        // AutoCAD refuses to freeze the current layer, so db.Clayer is skipped;
                        // the prefix is decoded again for every layer.
                        if ((layer.Name.StartsWith(GetEncodedBlockLabel(), System.StringComparison.OrdinalIgnoreCase)) && (layer.ObjectId != db.Clayer))//Имя слоя начинается с префикса (без учёта регистра), слой не текущий
                        {
                            // Only matching layers are upgraded to write, so the others stay open
                            // read-only.
                            layer.UpgradeOpen();//Переводим слой из режима чтения в режим записи

                            layer.IsFrozen = true;//Делает слои замороженными
                        }
                    }

                    tr.Commit();
                }
            }
        }

        public void RunMeasure()
        {
            RunEdgeStep();
        }

        /// <summary>
        /// Decodes its bytes as UTF-8 while gate 7372 is off.
        /// </summary>
        public static string GetEncodedLayerLabel()
        {
            byte[] labelBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(7372))
            {
                labelBytes = new byte[] { 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 };
            }

            string label = System.Text.Encoding.UTF8.GetString(labelBytes);

            return label;
        }

        /// <summary>
        /// Has no gate; decodes with the same run-time code page as GetEncodedErrorText.
        /// </summary>
        public static string GetEncodedNumberText()
        {
            byte[] numberBytes = { 50, 50, 55 };

            string number = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(numberBytes);

            return number;
        }

        public void ForwardDrawLine(Point3d start, Point3d end)
        {
            AddSegment3d2(start, end);
        }

        /// <summary>
        /// The bytes come in two-byte units, and the code page comes from GetCodePage(52), so the
        /// result is only meaningful if that code page reads two bytes per character.
        /// </summary>
        public static string GetEncodedUnicodeLabel()
        {
            byte[] labelBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(7376))
            {
                labelBytes = new byte[] { 67, 0, 111, 0, 108, 0, 111, 0, 114, 0, 76, 0, 105, 0, 110, 0, 101, 0, 116, 0, 121, 0, 112, 0, 101, 0 };
            }

            string label = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(labelBytes);

            return label;
        }

        /// <summary>
        /// Builds a fit-point spline in model space unless gate 7380 is on.
        /// </summary>
        public static void AddSplineEntity()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(7380))
            {
                return;
            }

            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                Point3dCollection fitPoints = new Point3dCollection();//Создаётся коллекция точек, по которым будет создаваться сплайн

                fitPoints.Add(new Point3d(15.3, 103.19, 25.146));//Первая точка

                fitPoints.Add(new Point3d(129.125, 249.19, 244.223));//Вторая точка

                fitPoints.Add(new Point3d(93.88, 39.116, 52.410));//Третья точка

                Vector3d startTangent = new Vector3d(64.154, 218.212, 116.700);//Вектор касательной в начале кривой

                Vector3d endTangent = new Vector3d(92.200, 166.600, 69.15);//Вектор касательной в конце кривой

                // The arguments are the fit points, the start and end tangents, the order (4, a
                // cubic curve) and the fit tolerance.
                Autodesk.AutoCAD.DatabaseServices.Spline spline = new Autodesk.AutoCAD.DatabaseServices.Spline(fitPoints, startTangent, endTangent, 4, 51.201);//Создаём сплайн.

                spline.SetDatabaseDefaults();//По умолчанию

                // Replacing control point 0 after the spline is built from fit points changes the
                // curve's start, so the final shape is not the pure fit through the three points.
                spline.SetControlPointAt(0, new Point3d(44.215, 100.184, 1.136));

                modelSpace.AppendEntity(spline);//Запись сплайна

                tr.AddNewlyCreatedDBObject(spline, true);

                tr.Commit();
            }
        }

        public static void RunBlockTableCommand()
        {
            AddCircle();
        }

        /// <summary>
        /// Asks the user for a distance and shows it in an alert box.
        /// </summary>
        public static void PromptDistanceAndReport()
        {
            // The prompt text comes from GetCodePage(42302) instead of a literal.
            PromptDoubleResult distance = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));

            // A cancelled or otherwise failed prompt ends the method without a dialog.
            if (distance.Status != PromptStatus.OK)
            {
                return;
            }

            // The value is appended with ToString(), so its format follows the current culture.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + distance.Value.ToString());
        }

        /// <summary>
        /// Has no gate; decodes its two-byte units with the code page from GetCodePage(52).
        /// </summary>
        public static string GetEncodedCodeLabel()
        {
            byte[] codeBytes = { 50, 0, 52, 0, 57, 0 };

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(codeBytes);
        }

        public static void RunDeferredStepA()
        {
            AddRotatedDimension();
        }

        public void RefreshSampleCache()
        {
            DrawBoundingBox4();
        }

        public static void RunLayerDemo()
        {
            CreateOffLayerWithCircle();
        }

        public static void RunDimensionDemo()
        {
            RunSummaryStep();
        }

        public static void RunSplineDemoAlt()
        {
            AddSplineAlt();
        }

        /// <summary>
        /// Gives the same result as ShowDistancePrompt, since both run the same prompt-and-alert
        /// steps.
        /// </summary>
        public static void ShowDistance2()
        {
            PromptDistanceAndReport();
        }

        /// <summary>
        /// Adds one rotated linear dimension to model space, only while gate 7384 is on.
        /// </summary>
        public static void AddRotatedDimension4()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(7384))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    RotatedDimension dimension = new RotatedDimension();//Поворотный размер

                    dimension.SetDatabaseDefaults();//По умолчанию

                    dimension.XLine1Point = new Point3d(215.152, 207.131, 81.79);//Координаты первой точки

                    dimension.XLine2Point = new Point3d(40.151, 200.970, 177.145);//Координаты второй точки

                    // AutoCAD stores this angle in radians, not degrees.
                    dimension.Rotation = 26.711;//Угол поворота

                    dimension.DimLinePoint = new Point3d(242.176, 202.160, 180.209);//Положение размерной линии

                    // Uses the database's current dimension style, so the dimension's look follows
                    // whichever style is current.
                    dimension.DimensionStyle = db.Dimstyle;//Текущий размерный стиль

                    modelSpace.AppendEntity(dimension);//Добавили размер

                    tr.AddNewlyCreatedDBObject(dimension, true);

                    tr.Commit();//Всё записали
                }
            }
        }

        /// <summary>
        /// Decodes its bytes as UTF-8 while gate 7388 is off.
        /// </summary>
        public static string GetEncodedLinetypeLabel()
        {
            byte[] labelBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(7388))
            {
                labelBytes = new byte[] { 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 };
            }

            string label = System.Text.Encoding.UTF8.GetString(labelBytes);

            return label;
        }

        /// <summary>
        /// Ensures a layer named by GetUtf8Label exists, turns it off, and puts a new circle on it;
        /// runs only while gate 7392 is on.
        /// </summary>
        public static void AddHiddenLayerCircle3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(7392))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable layerTable = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                    string layerName = GetUtf8Label();

                    LayerTableRecord layer;

                    // The layer table is upgraded to write only on the path that adds a new layer.
                    if (!layerTable.Has(layerName))
                    {
                        layer = new LayerTableRecord();
                        layer.Name = layerName;

                        layerTable.UpgradeOpen();
                        layerTable.Add(layer);
                        tr.AddNewlyCreatedDBObject(layer, true);
                    }
                    else
                    {
                        // An existing layer is opened for write so IsOff can be set on both paths.
                        layer = tr.GetObject(layerTable[layerName], OpenMode.ForWrite) as LayerTableRecord;
                    }

                    // An off layer hides its entities, but unlike a frozen layer it still allows
                    // the current layer to be turned off.
                    layer.IsOff = true;

                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Circle circle = new Circle();

                    circle.SetDatabaseDefaults();

                    circle.Center = new Point3d(168.87, 92.94, 82.162);

                    circle.Radius = 226.1;

                    // The layer is assigned by name, which works because it was added to the table
                    // earlier in this transaction.
                    circle.Layer = layerName;

                    modelSpace.AppendEntity(circle);

                    tr.AddNewlyCreatedDBObject(circle, true);

                    tr.Commit();
                }
            }
        }

        public void ForwardDrawSegment(Point3d start, Point3d end)
        {
            ApplyPoint3dPair(start, end);
        }

        public static void RunPostProcess()
        {
            AddRotatedDimension4();
        }

        public void RunReset()
        {
            ProcessPendingSamples();
        }

        public static void RunSampleDemo()
        {
            RunPolylineDemo();
        }

        /// <summary>
        /// Decodes four-byte UTF-32 units while gate 7396 is off; its result is the prefix
        /// FreezeLayersByPrefix2 matches.
        /// </summary>
        public static string GetEncodedBlockLabel()
        {
            byte[] labelBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(7396))
            {
                labelBytes = new byte[] { 68, 0, 0, 0, 111, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0 };
            }

            string label = System.Text.Encoding.UTF32.GetString(labelBytes);

            return label;
        }

        /// <summary>
        /// Runs the same distance prompt and alert as PromptDistanceAndReport, so the two produce
        /// the same dialogs.
        /// </summary>
        public static void ShowDistancePrompt()
        {
            PromptDoubleResult distance = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));

            if (distance.Status != PromptStatus.OK)
            {
                return;
            }

            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + distance.Value.ToString());
        }

        public void AddDrawSegment(Point3d start, Point3d end)
        {
            ApplyPoint3dSpan(start, end);
        }

        /// <summary>
        /// Decodes its bytes as UTF-8 while gate 7400 is off.
        /// </summary>
        public static string GetEncodedTypeLabel()
        {
            byte[] labelBytes = null;

            if (!FeatureFlags2.FeatureGate.IsEnabled(7400))
            {
                labelBytes = new byte[] { 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 };
            }

            string label = System.Text.Encoding.UTF8.GetString(labelBytes);

            return label;
        }
    }
}
