/*
 * Adds AutoCAD entities to model space, builds short strings from byte arrays, and sorts drawn
 * edges into runs; most steps run only when a FeatureGate flag has a given state. Each entity
 * builder opens its own transaction on the active drawing, appends one or more entities and
 * commits. RecordEdge2 files qualifying edges into HorizontalEdges and VerticalEdges, each with
 * its own counter holding the last filled index. BuildRuns and BuildGroups then split those arrays
 * into column Segments and row Groups, so edges must be recorded before either is called. The many
 * one-line methods forward to members of the same class.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Core = Autodesk.AutoCAD.ApplicationServices.Core;

namespace DrawingTools2
{
    public partial class CadDemoCommands
    {
        /// <summary>
        /// Decodes a fixed six-byte array with UTF-7. Every byte is below 128 and none is the '+'
        /// that UTF-7 uses to start a shifted sequence, so each byte maps to one character.
        /// </summary>
        public static string GetTokenAlpha()
        {
            byte[] array = new byte[]
            {
                67,
                73,
                82,
                67,
                76,
                69
            };
            return Encoding.UTF7.GetString(array);
        }

        public static void RunSetupSteps()
        {
            AddSpline3();
        }

        /// <summary>
        /// Instance entry point; its only work is the spacing calculation reached through
        /// RunPendingChecks.
        /// </summary>
        public void ProcessPendingSamples()
        {
            RunPendingChecks();
        }

        /// <summary>
        /// Builds the result from two byte arrays joined in order. When gate 7296 is off, the first
        /// eight bytes come before the fixed eight-byte tail, giving sixteen UTF-8 bytes. All bytes
        /// are below 128, so each byte becomes one character.
        /// </summary>
        public static string GetDocumentsFolderToken()
        {
            byte[] array2 = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(7296))
            {
                array2 = new byte[]
                {
                    99,
                    58,
                    92,
                    109,
                    121,
                    32,
                    100,
                    111
                };
            }
            byte[] array3 = new byte[]
            {
                99,
                117,
                109,
                101,
                110,
                116,
                115,
                92
            };
            byte[] array = array2.Concat(array3).ToArray<byte>();
            return Encoding.UTF8.GetString(array);
        }

        /// <summary>
        /// Runs only while gate 7300 is off; the flag test inverts, so enabling the flag skips the
        /// drawing step.
        /// </summary>
        public static void AddCircleToModelSpace2()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(7300))
            {
                Database mdiActiveDrawing = Core.Application.DocumentManager.MdiActiveDocument.Database;
                // An active document is required, because the database comes from
                // MdiActiveDocument. Changes made in the transaction are kept only if Commit is
                // reached before disposal.
                using (Transaction trans = mdiActiveDrawing.TransactionManager.StartTransaction())
                {
                    BlockTable block = trans.GetObject(mdiActiveDrawing.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord space = trans.GetObject(block[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle newObject = new Circle();
                    // SetDatabaseDefaults gives the circle the drawing's current layer, color and
                    // other default properties before the fixed center and radius replace the
                    // geometry.
                    newObject.SetDatabaseDefaults();
                    newObject.Center = new Point3d(224.133, 173.205, 211.177);
                    newObject.Radius = 2.127;
                    space.AppendEntity(newObject);
                    // Registers the new circle with the transaction so it is managed and closed
                    // along with the other objects opened here; AppendEntity alone only links it
                    // to the block record.
                    trans.AddNewlyCreatedDBObject(newObject, true);
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// The two arrays are joined before decoding because UTF-32 reads four bytes per character.
        /// The six plus six bytes give 12 bytes, which is three code units. The join point falls in
        /// the middle of the second unit, so neither half can be decoded on its own.
        /// </summary>
        public static string GetUtf32Token()
        {
            byte[] array2 = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(7304))
            {
                array2 = new byte[]
                {
                    50,
                    0,
                    0,
                    0,
                    53,
                    0
                };
            }
            byte[] array3 = new byte[]
            {
                0,
                0,
                49,
                0,
                0,
                0
            };
            byte[] array = array2.Concat(array3).ToArray<byte>();
            return Encoding.UTF32.GetString(array);
        }

        public static void RunAuxiliaryDraw()
        {
            AddOrdinateDimension2();
        }

        public void ExecuteAuxiliaryStep()
        {
            GroupSegments();
        }

        public static void RunStageTwoStep()
        {
            RunStageTwo();
        }

        public static void RunSolidSetup2()
        {
            AddSolidPair();
        }

        public static void RunPromptSetup()
        {
            RunSolidsPrep();
        }

        /// <summary>
        /// Files an edge by orientation, with every tolerance scaled by Settings.Tolerances.Scale.
        /// For example, with Scale 1, AlignmentTolerance 0.5 and MinLength 2, the edge
        /// (0,0)→(5,0.2) has dy 0.2 ≤ 0.5 and dx 5 &gt; 2, so it is stored as horizontal.
        /// </summary>
        public void RecordEdge2(Autodesk.AutoCAD.Geometry.Point2d from, Autodesk.AutoCAD.Geometry.Point2d to)
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(7308))
            {
                // Once an edge passes the horizontal alignment test, the vertical branch is never
                // tried. A nearly flat edge too short to pass the length check is therefore
                // dropped rather than tested as vertical.
                if (Math.Abs(from.Y - to.Y) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale)
                {
                    if (Math.Abs(from.X - to.X) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
                    {
                        // The counter is advanced first and the array is then grown to counter+1,
                        // so the counter always names the last filled slot. A counter starting at
                        // -1 puts the first edge at index 0.
                        HorizontalCount += 1;
                        Array.Resize<CurveModels.HorizontalEdge>(ref this.HorizontalEdges, HorizontalCount + 1);
                        this.HorizontalEdges[HorizontalCount] = new CurveModels.HorizontalEdge(from, to);
                    }
                }
                else if (Math.Abs(from.X - to.X) <=
                         Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale &&
                         Math.Abs(from.Y - to.Y) >
                         Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
                {
                    this.VerticalCount += 1;
                    // Vertical edges go in their own array with their own counter, VerticalCount,
                    // which HasEnoughRuns and BuildRuns read alongside HorizontalCount.
                    Array.Resize<AnnotationDemo.EntityDrawingDemo>(ref this.VerticalEdges, VerticalCount + 1);
                    this.VerticalEdges[VerticalCount] = new AnnotationDemo.EntityDrawingDemo(from, to);
                }
            }
        }

        /// <summary>
        /// Splits VerticalEdges[0..VerticalCount] into columns and stores each as a Segments entry
        /// built from an inclusive start/end index range. A new column starts when an edge's X
        /// exceeds the X of the current column's first edge by more than Scale*RowGapFactor, so
        /// gaps are measured from the column start, not from the previous edge.
        /// </summary>
        public void BuildRuns()
        {
            if(!FeatureFlags2.FeatureGate.IsEnabled(7312))
            {
                // Resetting to -1 and resizing to ColumnCount+1 empties Segments before
                // rebuilding. After the loop, ColumnCount is again the last filled index.
                this.ColumnCount = -1;
                Array.Resize<CadDrawingSamples2.CadDrawingTools5>(ref this.Segments, ColumnCount + 1);
                double num = this.VerticalEdges[0].X;
                int num2 = 0;
                // Example with Scale*RowGapFactor = 1 and X values 0, 0.1, 5, 5.2: at i=2 the gap
                // 5 > 1 closes column 0 over indices 0..1 and a new run starts at 2. After the
                // loop, column 1 covers 2..3, leaving ColumnCount = 1.
                for (int i = 0; i <= this.VerticalCount; i++)
                {
                    if (this.VerticalEdges[i].X - num > Settings.Tolerances.Scale *
                        Settings.Tolerances.RowGapFactor)
                    {
                        this.ColumnCount += 1;
                        Array.Resize<CadDrawingSamples2.CadDrawingTools5>(ref this.Segments, ColumnCount + 1);
                        int num3 = i - 1;
                        this.Segments[ColumnCount] = new CadDrawingSamples2.CadDrawingTools5
                            (this.VerticalEdges, num2, num3);
                        num2 = i;
                        num = this.VerticalEdges[i].X;
                    }
                }
                // The run still open after the loop is always added here, so at least one column
                // results whenever the loop finishes.
                this.ColumnCount += 1;
                Array.Resize<CadDrawingSamples2.CadDrawingTools5>(ref this.Segments, ColumnCount + 1);
                this.Segments[ColumnCount] = new CadDrawingSamples2.CadDrawingTools5(this.VerticalEdges, num2,
                    this.VerticalCount);
            }
        }

        /// <summary>
        /// Returns the grid that BuildCellGrid produces; this wrapper does no work of its own.
        /// </summary>
        public Selection.GridCell[,] GetGridCells3()
        {
            return BuildCellGrid();
        }

        /// <summary>
        /// Decodes a single fixed byte with UTF-8, giving a one-character string.
        /// </summary>
        public static string GetZeroToken()
        {
            byte[] bytes = new byte[]
            {
                48
            };
            return Encoding.UTF8.GetString(bytes);
        }

        public static void RunHelperStep()
        {
            RunLineSetup();
        }

        /// <summary>
        /// Like AddCircleToModelSpace2, it draws only while gate 7316 is off, with its own center
        /// and radius, in a separate committed transaction.
        /// </summary>
        public static void AddOffsetCircle()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(7316))
            {
                Database mdiActiveDrawing = Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction trans = mdiActiveDrawing.TransactionManager.StartTransaction())
                {
                    BlockTable block = trans.GetObject(mdiActiveDrawing.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord space = trans.GetObject(block[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle newObject = new Circle();
                    newObject.SetDatabaseDefaults();
                    newObject.Center = new Point3d(39.233, 16.129, 34.186);
                    newObject.Radius = 51.6;
                    space.AppendEntity(newObject);
                    trans.AddNewlyCreatedDBObject(newObject, true);
                    trans.Commit();
                }
            }
        }

        public static void RunHatchStep()
        {
            RunSelectionCount2();
        }

        /// <summary>
        /// The two twelve-byte halves are joined into 24 bytes, which UTF-32 decodes as six
        /// four-byte code units. When gate 7320 is off, the first half supplies the leading three
        /// characters ahead of the fixed tail.
        /// </summary>
        public static string GetWideToken()
        {
            byte[] array2 = null;
            if(!FeatureFlags2.FeatureGate.IsEnabled(7320))
            {
                array2 = new byte[]
                {
                    67,
                    0,
                    0,
                    0,
                    73,
                    0,
                    0,
                    0,
                    82,
                    0,
                    0,
                    0
                };
            }
            byte[] array3 = new byte[]
            {
                67,
                0,
                0,
                0,
                76,
                0,
                0,
                0,
                69,
                0,
                0,
                0
            };
            byte[] array = array2.Concat(array3).ToArray<byte>();
            return Encoding.UTF32.GetString(array);
        }

        public void RunPendingChecks()
        {
            CalculateSpacing();
        }

        /// <summary>
        /// The six bytes match those of GetTokenAlpha, but here they are decoded with the encoding
        /// chosen by FeatureGate.GetCodePage(170). The resulting string therefore depends on what
        /// that lookup returns.
        /// </summary>
        public static string GetAnsiToken()
        {
            byte[] bytes = new byte[]
            {
                67,
                73,
                82,
                67,
                76,
                69
            };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public void RunDimensionStep()
        {
            RunRefreshCommand();
        }

        public static void RunLinetypeStep()
        {
            RunDtuStep();
        }

        public static void RunTextStep()
        {
            AddOrdinateDimension4();
        }

        public static void RunViewportStep()
        {
            RunTextSetup();
        }

        public static void RunMaterialStep()
        {
            RunDistanceCheck();
        }

        /// <summary>
        /// Forwards the 2D points unchanged to ForwardPlanarSegment.
        /// </summary>
        public void RecordPlanarEdge(Autodesk.AutoCAD.Geometry.Point2d fromPoint, Autodesk.AutoCAD.Geometry.Point2d toPoint)
        {
            ForwardPlanarSegment(fromPoint, toPoint);
        }

        /// <summary>
        /// Fills a four-byte array one element at a time and decodes it with the same
        /// GetCodePage(170) encoding that GetAnsiToken and GetTwoDigitToken use.
        /// </summary>
        public static string GetExtensionToken()
        {
            byte[] bytes = new byte[4];
            bytes[0] = 46;
            bytes[1] = 108;
            bytes[2] = 97;
            bytes[3] = 115;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString
            (bytes);
        }

        /// <summary>
        /// The counters hold last filled indices, so this is true only once at least one horizontal
        /// edge and one vertical edge have been recorded. BuildRuns and BuildGroups read element 0
        /// of their arrays.
        /// </summary>
        public bool HasEnoughRuns()
        {
            return this.HorizontalCount >= 0 && this.VerticalCount >= 0;
        }

        public static void RunGroupingStep()
        {
            RunCircleCommand();
        }


        public static void RunPolylineStep()
        {
            AddPolyline2();
        }

        /// <summary>
        /// Decodes two fixed bytes with the GetCodePage(170) encoding, giving a two-character
        /// string for single-byte encodings.
        /// </summary>
        public static string GetTwoDigitToken()
        {
            byte[] bytes = new byte[]
            {
                50,
                52
            };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunExtraStep()
        {
            RefreshCache();
        }

        /// <summary>
        /// Finds or creates a layer named by GetLayerNameToken, switches it off, and then draws a
        /// circle on it, all in one transaction and only while gate 7324 is off.
        /// </summary>
        public static void AddLayerAndCircle()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(7324))
            {
                Database mdiActiveDrawing = Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction trans = mdiActiveDrawing.TransactionManager.StartTransaction())
                {
                    LayerTableRecord layer;
                    LayerTable layers = trans.GetObject(mdiActiveDrawing.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string layerName = GetLayerNameToken();
                    // The layer table is first opened for read, so it must be upgraded with
                    // UpgradeOpen before Add can insert a new record.
                    if (!layers.Has(layerName))
                    {
                        LayerTableRecord newLayer = new LayerTableRecord();
                        newLayer.Name = layerName;
                        layer = newLayer;
                        layers.UpgradeOpen();
                        layers.Add(layer);
                        trans.AddNewlyCreatedDBObject(layer, true);
                    }
                    else
                    {
                        // An existing layer is opened ForWrite so that the IsOff change below is
                        // allowed.
                        layer = trans.GetObject(layers[layerName], OpenMode.ForWrite) as LayerTableRecord;
                    }
                    // Both branches reach this line, so the layer ends up off whether it was just
                    // created or already existed. The circle placed on it is therefore hidden in
                    // the display.
                    layer.IsOff = true;
                    BlockTable block = trans.GetObject(mdiActiveDrawing.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord space = trans.GetObject(block[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle newObject = new Circle();
                    newObject.SetDatabaseDefaults();
                    newObject.Center = new Point3d(138.172, 62.84, 201.206);
                    newObject.Radius = 16.172;
                    // The circle refers to the layer by name; this works because the layer was
                    // added or found earlier in the same transaction.
                    newObject.Layer = layerName;
                    space.AppendEntity(newObject);
                    trans.AddNewlyCreatedDBObject(newObject, true);
                    trans.Commit();
                }
            }
        }

        public void RunLayoutStep()
        {
            RunCEdStep();
        }

        /// <summary>
        /// Forwards the 3D points unchanged to AddDrawSegment.
        /// </summary>
        public void RecordSpatialEdge(Autodesk.AutoCAD.Geometry.Point3d fromPoint, Autodesk.AutoCAD.Geometry.Point3d toPoint)
        {
            AddDrawSegment(fromPoint, toPoint);
        }

        /// <summary>
        /// Joins two 28-byte arrays into 56 bytes and decodes them with the encoding chosen by
        /// GetCodePage(52). The zero after each nonzero byte shows that this layout stores two
        /// bytes per character.
        /// </summary>
        public static string GetWideNoticeText()
        {
            byte[] array2 = null;
            if(!FeatureFlags2.FeatureGate.IsEnabled(7328))
            {
                byte[] array = new byte[]
                {
                    78,
                    0,
                    117,
                    0,
                    109,
                    0,
                    98,
                    0,
                    101,
                    0,
                    114,
                    0,
                    32,
                    0,
                    111,
                    0,
                    102,
                    0,
                    32,
                    0,
                    111,
                    0,
                    98,
                    0,
                    106,
                    0,
                    101,
                    0
                };
                array2 = array;
            }
            byte[] array3 = new byte[]
            {
                99,
                0,
                116,
                0,
                115,
                0,
                32,
                0,
                115,
                0,
                101,
                0,
                108,
                0,
                101,
                0,
                99,
                0,
                116,
                0,
                101,
                0,
                100,
                0,
                58,
                0,
                32,
                0
            };
            byte[] bytes = array2.Concat(array3).ToArray<byte>();
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString
            (bytes);
        }

        public static void RunCleanupStep2()
        {
            RestartSession();
        }

        /// <summary>
        /// Reports whatever HasSegments returns, with no extra checks.
        /// </summary>
        public bool HasPendingWork()
        {
            return HasSegments();
        }

        public static void RunCommitStep2()
        {
            StartRoutineC();
        }

        /// <summary>
        /// Draws two Solid entities, only while gate 7332 is off. A Solid fills between its first
        /// pair and last pair of corner points, so the order in which the third and fourth points
        /// are given decides the filled shape.
        /// </summary>
        public static void AddTwoSolids()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(7332))
            {
                Database mdiActiveDrawing = Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction trans = mdiActiveDrawing.TransactionManager.StartTransaction())
                {
                    BlockTable block = trans.GetObject(mdiActiveDrawing.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord space = trans.GetObject(block[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Solid firstSolid = new Solid(new Point3d(0, 0, 0), new Point3d(5, 0, 0), new Point3d(5, 8, 0), new Point3d(0, 8, 0));
                    firstSolid.SetDatabaseDefaults();
                    space.AppendEntity(firstSolid);
                    trans.AddNewlyCreatedDBObject(firstSolid, true);
                    // This quadrilateral lists its last two corners in a different order from the
                    // first one, so the two solids are filled differently even though both span an
                    // 8-unit height.
                    Solid secondSolid = new Solid(new Point3d(10, 0, 0), new Point3d(15, 0, 0), new Point3d(10, 8, 0), new Point3d(15, 8, 0));
                    secondSolid.SetDatabaseDefaults();
                    space.AppendEntity(secondSolid);
                    trans.AddNewlyCreatedDBObject(secondSolid, true);
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Unlike the circle builders, this runs only when gate 7336 is on.
        /// </summary>
        public static void AddPolyline2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(7336))
            {
                Database mdiActiveDrawing = Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction trans = mdiActiveDrawing.TransactionManager.StartTransaction())
                {
                    BlockTable block = trans.GetObject(mdiActiveDrawing.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord space = trans.GetObject(block[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline newObject = new Polyline();
                    newObject.SetDatabaseDefaults();
                    // Vertices are inserted at consecutive indices 0, 1 and 2, with bulge 0 and
                    // start and end widths 0. The result is an open polyline of two straight
                    // segments.
                    newObject.AddVertexAt(0, new Point2d(2, 4), 0, 0, 0);
                    newObject.AddVertexAt(1, new Point2d(4, 2), 0, 0, 0);
                    newObject.AddVertexAt(2, new Point2d(6, 4), 0, 0, 0);
                    space.AppendEntity(newObject);
                    trans.AddNewlyCreatedDBObject(newObject, true);
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes four fixed bytes with UTF-7; none is '+', so each byte becomes one character.
        /// </summary>
        public static string GetFourByteToken()
        {
            byte[] bytes = new byte[]
            {
                68,
                111,
                111,
                114
            };
            return Encoding.UTF7.GetString(bytes);
        }

        public void RunDimensionPass()
        {
            DrawBoundingBox4();
        }

        public static void RunRecordStep()
        {
            RunSelectionPrep();
        }

        /// <summary>
        /// Calls the same AddEdgeFromPoints3d as ForwardSpatialEdge, so the two are
        /// interchangeable.
        /// </summary>
        public void ProcessSpatialSpan(Autodesk.AutoCAD.Geometry.Point3d fromPoint, Autodesk.AutoCAD.Geometry.Point3d toPoint)
        {
            AddEdgeFromPoints3d(fromPoint, toPoint);
        }

        public void RunFinalizeStep()
        {
            RunSortStep();
        }

        /// <summary>
        /// Drops each point's Z and passes 2D points to DrawEdge. Direct mode passes them as they
        /// are, and Transformed mode first passes each through ForwardPoint2dCopy. Any other mode
        /// returns without drawing.
        /// </summary>
        public void RecordEdgeByMode(Autodesk.AutoCAD.Geometry.Point3d fromPoint, Autodesk.AutoCAD.Geometry.Point3d toPoint)
        {
            switch (Settings.Tolerances.CurrentDrawingMode)
            {
                case Settings.Tolerances.DrawingMode.Direct:
                    DrawEdge(new Autodesk.AutoCAD.Geometry.Point2d(fromPoint.X, fromPoint.Y), new Autodesk.AutoCAD.Geometry.Point2d(toPoint.X, toPoint.Y));
                    return;
                case Settings.Tolerances.DrawingMode.Transformed:
                    DrawEdge(CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Autodesk.AutoCAD.Geometry.Point2d(fromPoint.X, fromPoint.Y)), 
                        CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Autodesk.AutoCAD.Geometry.Point2d(toPoint.X, toPoint.Y)));
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Mirrors BuildRuns for rows, but runs only when gate 7340 is on. It measures num − Y, so
        /// a new row starts when an edge lies more than Scale*RowGapFactor below the first edge of
        /// the current row.
        /// </summary>
        public void BuildGroups()
        {
            if(FeatureFlags2.FeatureGate.IsEnabled(7340))
            {
                this.RowCount = -1;
                Array.Resize<AutoCadSamples2.DrawingSamples2>(ref this.Groups, RowCount + 1);
                // HorizontalEdges[0] must already exist, which requires a recorded horizontal edge
                // (HasEnoughRuns checks this).
                double num = this.HorizontalEdges[0].GetY();
                int num2 = 0;
                for (int i = 0; i <= this.HorizontalCount; i++)
                {
                    // Example with a threshold of 1 and Y values 10, 9.8, 6: at i=2, 10 − 6 = 4 >
                    // 1 closes row 0 over indices 0..1. The final row is then 2..HorizontalCount.
                    if (num - this.HorizontalEdges[i].GetY() > Settings.Tolerances.Scale *
                        Settings.Tolerances.RowGapFactor)
                    {
                        this.RowCount += 1;
                        Array.Resize<AutoCadSamples2.DrawingSamples2>(ref this.Groups, RowCount + 1);
                        int blockIndex = i - 1;
                        this.Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(this.HorizontalEdges,
                            num2, blockIndex);
                        num2 = i;
                        num = this.HorizontalEdges[i].GetY();
                    }
                }
                // The open row is always closed here, so Groups holds RowCount+1 entries when the
                // method ends.
                this.RowCount += 1;
                Array.Resize<AutoCadSamples2.DrawingSamples2>(ref this.Groups, RowCount + 1);
                this.Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(this.HorizontalEdges, num2,
                    this.HorizontalCount);
            }
        }

        public void ForwardSpatialEdge(Autodesk.AutoCAD.Geometry.Point3d fromPoint, Autodesk.AutoCAD.Geometry.Point3d toPoint)
        {
            AddEdgeFromPoints3d(fromPoint, toPoint);
        }

        /// <summary>
        /// Forwards the 2D points unchanged to AddEdgeFromPoints2d.
        /// </summary>
        public void ForwardPlanarEdge(Autodesk.AutoCAD.Geometry.Point2d from, Autodesk.AutoCAD.Geometry.Point2d to)
        {
            AddEdgeFromPoints2d(from, to);
        }

        /// <summary>
        /// Decodes three fixed bytes with UTF-8; GetLayerNameToken builds the same bytes the same
        /// way.
        /// </summary>
        public static string GetAbcToken()
        {
            byte[] bytes = new byte[]
            {
                65,
                66,
                67
            };
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// The prompt and alert text come from GetCodePage with fixed keys. Value is shown only
        /// when the prompt status is OK, so a cancelled prompt produces no alert.
        /// </summary>
        public static void PromptForDistance()
        {
            PromptDoubleResult promptDoubleResult = Core.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
            if (promptDoubleResult.Status != PromptStatus.OK)
            {
                return;
            }
            // Value is formatted with ToString, which uses the current culture, and appended
            // directly to the prefix text from GetCodePage(42342).
            Core.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + promptDoubleResult.Value.ToString());
        }

        /// <summary>
        /// Runs only when gate 7344 is on, and uses the drawing's current dimension style through
        /// mdiActiveDrawing.Dimstyle.
        /// </summary>
        public static void AddRotatedDimension5()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(7344))
            {
                Database mdiActiveDrawing = Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction trans = mdiActiveDrawing.TransactionManager.StartTransaction())
                {
                    BlockTable block = trans.GetObject(mdiActiveDrawing.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord space = trans.GetObject(block[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    RotatedDimension newObject = new RotatedDimension();
                    newObject.SetDatabaseDefaults();
                    newObject.XLine1Point = new Point3d(9.23, 47.53, 76.237);
                    newObject.XLine2Point = new Point3d(127.209, 26.2, 1.35);
                    // The Rotation property is read in radians.
                    newObject.Rotation = 238.709;
                    newObject.DimLinePoint = new Point3d(60.59, 222.205, 79.199);
                    newObject.DimensionStyle = mdiActiveDrawing.Dimstyle;
                    space.AppendEntity(newObject);
                    trans.AddNewlyCreatedDBObject(newObject, true);
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// The returned string is both the layer name looked up in AddLayerAndCircle and the name
        /// assigned to the circle's Layer, so the two always match.
        /// </summary>
        public static string GetLayerNameToken()
        {
            byte[] bytes = new byte[]
            {
                65,
                66,
                67
            };
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Instance step that only calls UpdateLayout.
        /// </summary>
        public void RunCompletionStep()
        {
            UpdateLayout();
        }
    }
}
