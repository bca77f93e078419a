/*
 * Collects AutoCAD command helpers and a grid-detection pipeline on one partial class. Several
 * methods run only when a FeatureFlags2.FeatureGate number is enabled or disabled: they build
 * strings from byte arrays, add a circle on a layer that is turned off, add splines, or freeze
 * layers by a prefix, each inside a transaction that is committed at the end. The pipeline keeps
 * its state in the class: AddSegment2 files segments into HorizontalEdges and VerticalEdges, with
 * their counts. BuildColumnBands or RebuildColumnBands group the horizontal edges into Groups by Y
 * gaps, and BuildSegmentRanges groups the vertical edges into Segments by X gaps.
 * BuildBoundaryGrid turns those bands into cells and merges neighbouring cells that have no
 * separating edge between them. Many remaining methods are one-line wrappers.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;

namespace DrawingTools2 { 
    public partial class CadDemoCommands
    {
        /// <summary>
        /// Builds a string from two UTF-32 byte arrays, four bytes per character, so each array
        /// gives eight characters. The prefix is added only while gate 7004 is disabled; otherwise
        /// only the suffix is returned.
        /// </summary>
        public static string GetPathText2()
        {
            string r = "";
            if (!FeatureFlags2.FeatureGate.IsEnabled(7004))
            {
                byte[] prefixBytes = { 0x63, 0, 0, 0, 0x3a, 0, 0, 0, 0x5c, 0, 0, 0, 0x6d, 0, 0, 0, 0x79, 0, 0, 0, 0x20, 0, 0, 0, 0x64, 0, 0, 0, 0x6f, 0, 0, 0 };
                r = System.Text.Encoding.UTF32.GetString(prefixBytes);
            }
            byte[] suffixBytes = { 0x63, 0, 0, 0, 0x75, 0, 0, 0, 0x6d, 0, 0, 0, 0x65, 0, 0, 0, 0x6e, 0, 0, 0, 0x74, 0, 0, 0, 0x73, 0, 0, 0, 0x5c, 0, 0, 0 };
            return r + System.Text.Encoding.UTF32.GetString(suffixBytes);
        }
        public bool HasValidGrid()
        {
            return HasEnoughSegments();
        }
        public static void RunGridSetup()
        {
            AddCircleToModelSpace();
        }
        public static void RunSplineSetup()
        {
            AddSpline();
        }
        /// <summary>
        /// Runs only while gate 7008 is disabled. It makes sure a layer with the name from
        /// GetAbbreviationUtf8 exists, turns that layer off, and adds a fixed circle to model space
        /// on that layer, so the circle is not displayed. Without the final Commit, disposing the
        /// transaction would discard the new layer and the circle.
        /// </summary>
        public static void AddHiddenLayerCircle2()
        {
            
            if (!FeatureFlags2.FeatureGate.IsEnabled(7008))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTableRecord ltr;
                    LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string layName = GetAbbreviationUtf8();
                    // The layer table is upgraded to write only when a new layer must be added. An
                    // existing layer is opened ForWrite directly, because IsOff is set on it
                    // afterwards in either case.
                    if (!lt.Has(layName))
                    {
                        ltr = new LayerTableRecord();
                        ltr.Name = layName;
                        lt.UpgradeOpen();
                        lt.Add(ltr);
                        // Registering the new record with the transaction lets it be committed, or
                        // discarded together with the transaction.
                        tr.AddNewlyCreatedDBObject(ltr, true);
                    }
                    else
                    {
                        ltr = tr.GetObject(lt[layName], OpenMode.ForWrite) as LayerTableRecord;
                    }
                    ltr.IsOff = true;
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle oCircle = new Circle();
                    oCircle.SetDatabaseDefaults();
                    oCircle.Center = new Point3d(196.28, 243.126, 88.2);
                    oCircle.Radius = 157.36;
                    oCircle.Layer = layName;
                    ms.AppendEntity(oCircle);
                    tr.AddNewlyCreatedDBObject(oCircle, true);
                    tr.Commit();
                }
            }
            
        }
        /// <summary>
        /// Runs only while gate 7012 is enabled. The horizontal test comes first, so a segment
        /// short in both directions is only ever tested as horizontal and then dropped. Diagonal
        /// segments are ignored. Example: with AlignmentTolerance*Scale = 0.5 and MinLength*Scale =
        /// 10, (0,0)-(20,0.3) is stored as horizontal, while (0,0)-(5,0.3) is dropped and not tried
        /// as vertical.
        /// </summary>
        public void AddSegment2(Point2d p1, Point2d p2)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(7012))
            {
                // A segment counts as horizontal when its Y difference is within
                // AlignmentTolerance times Scale. It is kept only if its X extent is longer than
                // MinLength times Scale.
                if (Math.Abs(p1.Y - p2.Y) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale)
                {
                    if (Math.Abs(p1.X - p2.X) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
                    {
                        // The count is incremented before the resize, so the array length stays
                        // count + 1 and the count is the index of the newest edge. Each added edge
                        // reallocates and copies the whole array.
                        HorizontalCount = HorizontalCount + 1;
                        Array.Resize(ref HorizontalEdges, HorizontalCount + 1);
                        HorizontalEdges[HorizontalCount] = new CurveModels.HorizontalEdge(p1, p2);

                    }
                }
                else if (Math.Abs(p1.X - p2.X) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale && Math.Abs(p1.Y - p2.Y) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)//enough space for vertical line
                {
                    // Same indexing rule as the horizontal branch: VerticalCount is the index of
                    // the last stored vertical edge.
                    VerticalCount = VerticalCount + 1;
                    Array.Resize(ref VerticalEdges, VerticalCount + 1);
                    VerticalEdges[VerticalCount] = new AnnotationDemo.EntityDrawingDemo(p1, p2);
                }
            }
        }
        public static void RunSegmentPass()
        {
            AddOffsetCircle();
        }
        /// <summary>
        /// Decodes four bytes as UTF-7. FreezeLayersByPrefix3 matches layer names against the
        /// result.
        /// </summary>
        public static string GetLayerPrefix()
        {
            byte[] prefixBytes = {
0x44, 0x6f, 0x6f, 0x72
};
            return System.Text.Encoding.UTF7.GetString(prefixBytes);
        }
        public void QueueSegment(Point2d p1, Point2d p2)
        {
            AddEdgeFromPoints2d(p1, p2);
        }
        public Selection.GridCell[,] GetAlternateGridCopy()
        {
            return GetAlternateGrid();
        }
        /// <summary>
        /// Returns null when gate 7016 is enabled. Otherwise the edges are sorted and bands are
        /// prepared through the helper calls, in that order, before any cell is built. Cell (i, j)
        /// spans Segments[j].X to Segments[j+1].X and the first Y of Groups[i] to that of
        /// Groups[i+1]. It therefore needs Segments to hold ColumnCount + 1 entries and Groups to
        /// hold RowCount + 1.
        /// </summary>
        public Selection.GridCell[,] BuildBoundaryGrid()
        {
            Selection.GridCell[,] hmbox=null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(7016))
            {
                PrepareCrossings();
                Array.Sort(HorizontalEdges);
                RunSortCommand();
                Array.Sort(VerticalEdges);
                StartRoutineO();
                // Cells gets one cell per column, spanning only the first band, between Groups[0]
                // and Groups[1].
                Array.Resize(ref Cells, ColumnCount);
                for (int j = 0; j <= ColumnCount - 1; j++)
                {
                    Cells[j] = new Selection.GridCell(new Point2d(Segments[j].X, Groups[0].FirstShapeY()), new Point2d(Segments[j + 1].X, Groups[1].FirstShapeY()),0,j);
                }
                hmbox = new Selection.GridCell[RowCount, ColumnCount];
                // Columns form the outer loop, so every cell of column j-1 is built before column
                // j. Within each cell, the merge with the row above happens before the merge with
                // the left neighbour.
                for (int j = 0; j <= ColumnCount - 1; j++)
                {
                    for (int i = 0; i <= RowCount - 1; i++)
                    {
                        hmbox[i, j] = new Selection.GridCell(new Point2d(Segments[j].X, Groups[i].FirstShapeY()), new Point2d(Segments[j + 1].X, Groups[i + 1].FirstShapeY()),i,j);
                        if (i > 0)
                        {
                            // The X range is the union of this cell and the cell above. If
                            // Groups[i] has no segment across that range, the two cells merge.
                            // Example: cells spanning x 0..10 in rows i-1 and i merge unless
                            // Groups[i] has a segment across 0..10.
                            double minx = hmbox[i, j].GetMinPoint().X < hmbox[i - 1, j].GetMinPoint().X ? hmbox[i, j].GetMinPoint().X : hmbox[i - 1, j].GetMinPoint().X;
                            double maxx = hmbox[i, j].GetMaxPoint().X > hmbox[i - 1, j].GetMaxPoint().X ? hmbox[i, j].GetMaxPoint().X : hmbox[i - 1, j].GetMaxPoint().X;
                            if (!Groups[i].HasSegmentAcross(minx, maxx))
                            {
                                hmbox[i, j].MergeWith(hmbox[i - 1, j]);
                            }
                        }
                        if (j > 0)
                        {
                            // Likewise, the Y range covers this cell and its left neighbour. They
                            // merge when Segments[j] has no point outside that band.
                            double miny = hmbox[i, j].GetMinPoint().Y < hmbox[i, j - 1].GetMinPoint().Y ? hmbox[i, j].GetMinPoint().Y : hmbox[i, j - 1].GetMinPoint().Y;
                            double maxy = hmbox[i, j].GetMaxPoint().Y > hmbox[i, j - 1].GetMaxPoint().Y ? hmbox[i, j].GetMaxPoint().Y : hmbox[i, j - 1].GetMaxPoint().Y;
                            if (!Segments[j].HasPointOutsideBand(miny, maxy))
                            {
                                hmbox[i, j].MergeWith(hmbox[i, j - 1]);
                            }
                        }
                    }
                }


            }
            return hmbox;
        }
        public void RunGridPass()
        {
            RunDimensionPass();
        }
        public static void ResetSegments()
        {
            RefreshView();

        }
        public static void RunDistanceCheck()
        {
            RunLayerSetup();
        }
        /// <summary>
        /// Prompts for a distance with a prompt text taken from GetCodePage(42302). The alert text
        /// is GetCodePage(42342) followed by the value. A cancelled or failed prompt returns
        /// silently.
        /// </summary>
        public static void PromptDistance()
        {
            PromptDoubleResult pdr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
            // pdr.Value is shown only when the prompt completes, because the result's Status
            // is checked first.
            if (pdr.Status != PromptStatus.OK) return;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + pdr.Value.ToString());

        }

        /// <summary>
        /// Runs only while gate 7020 is enabled. The spline is built from three fit points, start
        /// and end tangents, order 4 and a fit tolerance of 154.174. After construction, control
        /// point 0 is moved to a fixed point.
        /// </summary>
        public static void AddDemoSpline()
        {
            
            if (FeatureFlags2.FeatureGate.IsEnabled(7020))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Point3dCollection pc = new Point3dCollection();
                    pc.Add(new Point3d(63.255, 66.9, 154.25));
                    pc.Add(new Point3d(87.183, 91.76, 99.84));
                    pc.Add(new Point3d(46.228, 132.88, 186.178));
                    Vector3d sdv = new Vector3d(226.58, 218.203, 203.25);
                    Vector3d edv = new Vector3d(26.1, 62.13, 68.85);
                    Spline acSpline = new Spline(pc, sdv, edv, 4, 154.174);
                    acSpline.SetDatabaseDefaults();
                    acSpline.SetControlPointAt(0, new Point3d(159.117, 61.136, 233.12));
                    ms.AppendEntity(acSpline);
                    tr.AddNewlyCreatedDBObject(acSpline, true);
                    tr.Commit();
                }
            }
            

            
        }
        /// <summary>
        /// Same layout as GetPathText2, but with UTF-8, one byte per character, so each array gives
        /// eight characters. The prefix is added only while gate 7024 is disabled.
        /// </summary>
        public static string GetDocumentsPath()
        {
            string r = "";
            if (!FeatureFlags2.FeatureGate.IsEnabled(7024))
            {
                byte[] prefixBytes = { 0x63, 0x3a, 0x5c, 0x6d, 0x79, 0x20, 0x64, 0x6f};
                r = System.Text.Encoding.UTF8.GetString(prefixBytes);
            }
            byte[] suffixBytes = { 0x63, 0x75, 0x6d, 0x65, 0x6e, 0x74, 0x73, 0x5c };
            return r + System.Text.Encoding.UTF8.GetString(suffixBytes);
        }
        public static void RunColumnSetup()
        {
            CreateRadialDimension();
        }
        /// <summary>
        /// Decodes six bytes with the encoding whose code page GetCodePage(170) returns, so the
        /// resulting text depends on that code page.
        /// </summary>
        public static string GetCodePageText()
        {
            byte[] textBytes = { 0x43, 0x49, 0x52, 0x43, 0x4c, 0x45 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(textBytes);
        }
        /// <summary>
        /// Runs only while gate 7028 is enabled. It needs HorizontalEdges ordered by falling Y and
        /// at least one edge, because index 0 is read at once. Resizing to RowCount + 1 = 0 first
        /// clears any earlier groups. Example: with Scale*RowGapFactor = 5 and Y values 100, 98,
        /// 90, 89, index 2 drops 10, so group 0 is edges 0..1 and the tail becomes group 1 (edges
        /// 2..3). RowCount ends at 1.
        /// </summary>
        public void BuildColumnBands()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(7028))
            {
                RowCount = -1;
                Array.Resize(ref Groups, RowCount + 1);
                double bb = HorizontalEdges[0].GetY();
                int sss = 0;
                for (int i = 0; i <= HorizontalCount; i++)
                {
                    // A new row group starts only when the Y drop since the current group's first
                    // edge is larger than Scale times RowGapFactor. Edges closer together than
                    // that stay in one group.
                    if (bb - HorizontalEdges[i].GetY() > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor)
                    {
                        RowCount = RowCount + 1;
                        Array.Resize(ref Groups, RowCount + 1);
                        // The group that is closing ends at the edge before the one that opened
                        // the gap. The next group starts at i, and its reference Y is reset to
                        // that edge.
                        int sfs = i - 1;
                        Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, sss, sfs);
                        sss = i;
                        bb = HorizontalEdges[i].GetY();
                    }
                }
                // The edges left after the last gap always form a final group, so a run with no
                // gap at all still gives one group, with RowCount 0.
                RowCount = RowCount + 1;
                Array.Resize(ref Groups, RowCount + 1);

                Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, sss, HorizontalCount);
            }
        }

        /// <summary>
        /// In Flat mode the Z values are dropped. In Projected mode each 2D point passes through
        /// ForwardPoint2dCopy before DrawEdge. In any other mode nothing is drawn.
        /// </summary>
        public void AddProjectedSegment(Point3d p1, Point3d p2)
        {
            if (Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.Flat)
            {
                DrawEdge(new Point2d(p1.X, p1.Y), new Point2d(p2.X, p2.Y));
            }
            else if (Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.Projected)
            {
                DrawEdge(CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Point2d(p1.X, p1.Y)), CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Point2d(p2.X, p2.Y)));
            }
        }
        public static void RunBuildPass()
        {
            StartRoutineH();
        }
        /// <summary>
        /// Runs only while gate 7032 is disabled. Like AddDemoSpline, but with small planar fit
        /// points, a fit tolerance of 0 and control point 0 moved to (0, 3, 0).
        /// </summary>
        public static void AddUnitSpline()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(7032))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Point3dCollection pc = new Point3dCollection();
                    pc.Add(new Point3d(1, 1, 0));
                    pc.Add(new Point3d(5, 5, 0));
                    pc.Add(new Point3d(10, 0, 0));
                    Vector3d sdv = new Vector3d(0.5, 0.5, 0.0);
                    Vector3d edv = new Vector3d(0.5, 0.5, 0.0);
                    Spline asdf = new Spline(pc, sdv, edv, 4, 0);
                    asdf.SetDatabaseDefaults();
                    asdf.SetControlPointAt(0, new Point3d(0, 3, 0));
                    ms.AppendEntity(asdf);
                    tr.AddNewlyCreatedDBObject(asdf, true);
                    tr.Commit();
                }
            }
            
        }

        public bool HasValidColumns()
        {
            return HasEnoughSegments();
        }
        /// <summary>
        /// Same grouping as BuildColumnBands, with the same preconditions and result, but it runs
        /// while gate 7036 is disabled instead of while gate 7028 is enabled.
        /// </summary>
        public void RebuildColumnBands()
        {
            
            if (!FeatureFlags2.FeatureGate.IsEnabled(7036))
            {
                RowCount = -1;
                Array.Resize(ref Groups, RowCount + 1);
                double bb = HorizontalEdges[0].GetY();
                int sss = 0;
                for (int i = 0; i <= HorizontalCount; i++)
                {
                    if (bb - HorizontalEdges[i].GetY() > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor)
                    {
                        RowCount = RowCount + 1;
                        Array.Resize(ref Groups, RowCount + 1);
                        int sfs = i - 1;
                        Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, sss, sfs);
                        sss = i;
                        bb = HorizontalEdges[i].GetY();
                    }
                }
                RowCount = RowCount + 1;
                Array.Resize(ref Groups, RowCount + 1);

                Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, sss, HorizontalCount);
            }
        }
        /// <summary>
        /// Runs only while gate 7040 is disabled. Each layer is opened for read and upgraded only
        /// when its name starts with the GetLayerPrefix text, compared case-insensitively. The
        /// current layer (Clayer) is skipped, because AutoCAD does not allow freezing the current
        /// layer.
        /// </summary>
        public static void FreezeLayersByPrefix3()
        {
            
            if (!FeatureFlags2.FeatureGate.IsEnabled(7040))
            {
                Database acCurDb; acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    LayerTable acLyrTbl;
                    acLyrTbl = acTrans.GetObject(acCurDb.LayerTableId, OpenMode.ForRead) as LayerTable;
                    LayerTableRecord acLyrTblRec;
                    foreach (ObjectId acObjId in acLyrTbl)
                    {
                        acLyrTblRec = acTrans.GetObject(acObjId, OpenMode.ForRead) as LayerTableRecord;
                        if (acLyrTblRec.Name.StartsWith(GetLayerPrefix(), System.StringComparison.OrdinalIgnoreCase) && acLyrTblRec.ObjectId != acCurDb.Clayer)
                        {
                            acLyrTblRec.UpgradeOpen();
                            acLyrTblRec.IsFrozen = true;
                        }
                    }
                    acTrans.Commit();
                }
            }
            
        }
        /// <summary>
        /// Behaves exactly like PromptDistance, with the same prompt and alert texts and the same
        /// silent return on a non-OK status.
        /// </summary>
        public static void ShowDistanceDialog()
        {
            PromptDoubleResult pdr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
            if (pdr.Status != PromptStatus.OK) return;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + pdr.Value.ToString());
        }
        public Selection.GridCell[,] GetBoundaryGridCopy()
        {
            return BuildCellGrid();
        }
        /// <summary>
        /// Runs only while gate 7044 is disabled. It groups vertical edges into Segments wherever X
        /// rises by more than Scale*RowGapFactor from the current group's first edge. It needs
        /// VerticalEdges in rising X order and at least one edge. Example: with a threshold of 5
        /// and X values 0, 2, 10, the groups are edges 0..1 and edges 2..2, and ColumnCount ends at
        /// 1.
        /// </summary>
        public void BuildSegmentRanges()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(7044))
            {
                ColumnCount = -1;
                Array.Resize(ref Segments, ColumnCount + 1);
                double mynd = VerticalEdges[0].X;
                int deltavv = 0;
                for (int i = 0; i <= VerticalCount; i++)
                {
                    if (VerticalEdges[i].X - mynd > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor)
                    {
                        ColumnCount = ColumnCount + 1;
                        Array.Resize(ref Segments, ColumnCount + 1);
                        int fff = i - 1;
                        Segments[ColumnCount] = new CadDrawingSamples2.CadDrawingTools5(VerticalEdges, deltavv, fff);
                        deltavv = i;
                        mynd = VerticalEdges[i].X;
                    }
                }
                // The trailing edges always form the last segment range, so ColumnCount ends as
                // the index of the last entry in Segments.
                ColumnCount = ColumnCount + 1;
                Array.Resize(ref Segments, ColumnCount + 1);
                Segments[ColumnCount] = new CadDrawingSamples2.CadDrawingTools5(VerticalEdges, deltavv, VerticalCount);
            }
        }

        /// <summary>
        /// Identical to AddProjectedSegment: Flat mode drops Z, Projected mode maps both points
        /// through ForwardPoint2dCopy, and any other mode draws nothing.
        /// </summary>
        public void AddFlatSegment(Point3d p1, Point3d p2)
        {
            if (Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.Flat)
            {
                DrawEdge(new Point2d(p1.X, p1.Y), new Point2d(p2.X, p2.Y));
            }
            else if (Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.Projected)
            {
                DrawEdge(CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Point2d(p1.X, p1.Y)), CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Point2d(p2.X, p2.Y)));
            }
        }
    }
}
