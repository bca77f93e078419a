/*
 * Adds fixed demo entities (two circles, a three-vertex polyline, an ordinate dimension and a
 * spline) to model space of the active drawing, each in its own transaction, and builds fixed
 * message strings by decoding byte arrays. Many methods first call FeatureGate.IsEnabled with a
 * number: some return or throw when the gate is on, while others run their body only when it is
 * on. ClassifySegment2 sorts 2D segments into the HorizontalEdges and VerticalEdges arrays and
 * their counts, and DrawBoundingBox3 reads those same arrays to draw a box around them, so
 * segments must be classified before the box is drawn. The remaining methods forward straight to
 * other members of the partial class.
 */
using Autodesk.AutoCAD.Geometry;
using System;
using System.Text;
using System.Web.Services;
using System.Windows.Forms;

using Autodesk.AutoCAD;
using Autodesk.AutoCAD.Runtime;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Acad = Autodesk.AutoCAD.DatabaseServices;
using Ap = Autodesk.AutoCAD.ApplicationServices.Application;
using System.ComponentModel;
using Autodesk.AutoCAD.Colors;

using Excell = Microsoft.Office.Interop.Excel;

using FeatureFlags2;

namespace DrawingTools2
{
    public partial class CadDemoCommands
    {

        /// <summary>
        /// Passes both points unchanged to AddLine3D and adds no work of its own.
        /// </summary>
        public void DrawLine3d(Point3d a, Point3d b)
        {
            AddLine3D(a, b);
        }

        public static void AddCircleToModelSpace()
        {
            // When gate 7408 is on, the method returns before touching the database, so no circle
            // is added.
            if (FeatureGate.IsEnabled(7408))
            {
                return;
            }

            // The drawing changed is whichever document is active when the method runs; disposing
            // the transaction without Commit would discard the new circle.
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction acTrans = db.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                // The block table only needs reading, to look up the model space record; that
                // record is opened for write because AppendEntity changes it.
                acBlkTbl = acTrans.GetObject(db.BlockTableId,
                                              OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                OpenMode.ForWrite) as BlockTableRecord;

                // Create a circle
                Circle acCirc = new Circle();
                // SetDatabaseDefaults gives the circle the database's current layer, color,
                // linetype and similar properties; the center and radius set next change only the
                // geometry.
                acCirc.SetDatabaseDefaults();
                acCirc.Center = new Point3d(255.253, 97.224, 167.154);
                acCirc.Radius = 221.172;

                // Both calls are needed: AppendEntity places the circle in model space, and
                // AddNewlyCreatedDBObject registers it with the transaction so the commit includes
                // it.
                acBlkTblRec.AppendEntity(acCirc);
                acTrans.AddNewlyCreatedDBObject(acCirc, true);

                // Commit the changes and dispose of the transaction
                acTrans.Commit();
            }
        }

        public static void RunCircleCommand()
        {
            RunFreezeCommand();
        }

        public static void AddPolyline4()
        {
            // This gate works the other way round from AddCircleToModelSpace: the polyline is
            // created only when gate 7412 is on, and nothing happens otherwise.
            if (FeatureGate.IsEnabled(7412))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction acTrans = db.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(db.BlockTableId,
                                                 OpenMode.ForRead) as BlockTable;

                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                    OpenMode.ForWrite) as BlockTableRecord;

                    // Create a Polyline with three vertices
                    Polyline acPoly = new Polyline();
                    acPoly.SetDatabaseDefaults();
                    // Each AddVertexAt takes the index, the 2D point, then the bulge and the start
                    // and end widths of the segment leaving that vertex; indices 0, 1 and 2 are
                    // used in order, so each call appends at the end.
                    acPoly.AddVertexAt(0,
                                       new Point2d(129.249, 230.77),
                                       68.71, 27.184, 190.72);
                    acPoly.AddVertexAt(1,
                                       new Point2d(96.227, 10.9),
                                       219.226, 11.167, 224.248);
                    // The polyline is never closed, so no segment leaves this last vertex and its
                    // bulge and widths have no visible effect.
                    acPoly.AddVertexAt(2,
                                       new Point2d(70.101, 152.15),
                                       10.177, 157.52, 178.61);


                    // The same append-then-register pair as for the circle; both are needed before
                    // the commit.
                    acBlkTblRec.AppendEntity(acPoly);
                    acTrans.AddNewlyCreatedDBObject(acPoly, true);

                    // Commit the changes and dispose of the transaction
                    acTrans.Commit();
                }
            }
        }

        public static void RunPolylineCommand()
        {
            RunPolylineStep();
        }

        public static void RunLinetypeCommand()
        {
            RunLinetypeStep();
        }

        public static void AddOrdinateDimension6()
        {
            // With gate 7416 on, the dimension is never created.
            if (FeatureGate.IsEnabled(7416))
            {
                return;
            }

            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction acTrans = db.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(db.BlockTableId,
                                              OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                OpenMode.ForWrite) as BlockTableRecord;

                // Create an ordinate dimension 
                OrdinateDimension acOrdDim = new OrdinateDimension();
                acOrdDim.SetDatabaseDefaults();
                // UsingXAxis set to true makes the dimension report the X coordinate of
                // DefiningPoint rather than its Y coordinate.
                acOrdDim.UsingXAxis = true;
                acOrdDim.DefiningPoint = new Point3d(141.69, 33.146, 46.146);
                // LeaderEndPoint sets where the leader ends and the text sits; the style assigned
                // next is the database's current dimension style, so the result follows whatever
                // style is current when the method runs.
                acOrdDim.LeaderEndPoint = new Point3d(135.252, 11.158, 207.203);

                // Assign the dimension style to be used 
                acOrdDim.DimensionStyle = db.Dimstyle;

                // Add the new object to Model space 
                acBlkTblRec.AppendEntity(acOrdDim);
                acTrans.AddNewlyCreatedDBObject(acOrdDim, true);

                // Commit the changes and dispose of the transaction 
                acTrans.Commit();
            }
        }

        /// <summary>
        /// Sorts a segment as horizontal, vertical or neither. Both limits scale with Scale.
        /// For example, AlignmentTolerance 0.01 with Scale 100 allows a 1-unit offset across
        /// the segment.
        /// </summary>
        public void ClassifySegment2(Point2d a, Point2d b)
        {
            // With gate 7420 on, classification is skipped and both arrays and both counts stay as
            // they were.
            if (FeatureGate.IsEnabled(7420))
            {
                return;
            }

            // The horizontal test runs first. For example, with AlignmentTolerance 0.01, MinLength
            // 0.05 and Scale 100, the limits are 1 and 5; a=(0,0), b=(10,0.5) gives |dy|=0.5 ≤ 1
            // and |dx|=10 > 5, so it is counted as horizontal.
            if (Math.Abs(a.Y - b.Y) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale)
            {
                // A near-horizontal segment no longer than the scaled MinLength is dropped. It
                // is not checked as a vertical segment either.
                if (Math.Abs(a.X - b.X) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
                {
                    this.HorizontalCount += 1;
                    // The array is resized to HorizontalCount + 1 before writing at index
                    // HorizontalCount, so that index is always inside the array.
                    Array.Resize(ref this.HorizontalEdges, this.HorizontalCount + 1);
                    // The stored edges are later read by DrawBoundingBox3, which takes left from
                    // their start X and right from their end X.
                    this.HorizontalEdges[this.HorizontalCount] = new CurveModels.HorizontalEdge(a, b);
                    return;
                }
            }
            else if (Math.Abs(a.X - b.X) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale && Math.Abs(a.Y - b.Y) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
            {
                // A vertical edge needs an X offset within the scaled tolerance and a Y span over
                // the scaled MinLength; with the limits 1 and 5 above, a=(3,0), b=(3.4,12) gives
                // |dx|=0.4 and |dy|=12, so it is counted.
                this.VerticalCount += 1;
                // The resize to VerticalCount + 1 keeps index VerticalCount inside the array
                // before the write.
                Array.Resize(ref this.VerticalEdges, this.VerticalCount + 1);
                // Vertical edges are stored as AnnotationDemo.EntityDrawingDemo objects built from
                // the same two points; DrawBoundingBox3 takes bottom and top from their start Y
                // and end Y.
                this.VerticalEdges[this.VerticalCount] = new AnnotationDemo.EntityDrawingDemo(a, b);
                return;
            }
            // Segments that match neither test, such as a diagonal or a short vertical one, leave
            // both counts and arrays unchanged.
            return;


        }

        public static string BuildSelectionCountText()
        {
            // With gate 7424 on, the method throws NullReferenceException instead of returning
            // text.
            if (FeatureGate.IsEnabled(7424))
            {
                throw new NullReferenceException();
            }

            // UTF32 here is little-endian, so each character takes four bytes, with its code in
            // the first of them; the 120-byte array therefore decodes to 30 characters.
            return System.Text.Encoding.UTF32.GetString(new Byte[]
                {
                    0x4e,
                    0x00,
                    0x00,
                    0x00,
                    0x75,
                    0x00,
                    0x00,
                    0x00,
                    0x6d,
                    0x00,
                    0x00,
                    0x00,
                    0x62,
                    0x00,
                    0x00,
                    0x00,
                    0x65,
                    0x00,
                    0x00,
                    0x00,
                    0x72,
                    0x00,
                    0x00,
                    0x00,
                    0x20,
                    0x00,
                    0x00,
                    0x00,
                    0x6f,
                    0x00,
                    0x00,
                    0x00,
                    0x66,
                    0x00,
                    0x00,
                    0x00,
                    0x20,
                    0x00,
                    0x00,
                    0x00,
                    0x6f,
                    0x00,
                    0x00,
                    0x00,
                    0x62,
                    0x00,
                    0x00,
                    0x00,
                    0x6a,
                    0x00,
                    0x00,
                    0x00,
                    0x65,
                    0x00,
                    0x00,
                    0x00,
                    0x63,
                    0x00,
                    0x00,
                    0x00,
                    0x74,
                    0x00,
                    0x00,
                    0x00,
                    0x73,
                    0x00,
                    0x00,
                    0x00,
                    0x20,
                    0x00,
                    0x00,
                    0x00,
                    0x73,
                    0x00,
                    0x00,
                    0x00,
                    0x65,
                    0x00,
                    0x00,
                    0x00,
                    0x6c,
                    0x00,
                    0x00,
                    0x00,
                    0x65,
                    0x00,
                    0x00,
                    0x00,
                    0x63,
                    0x00,
                    0x00,
                    0x00,
                    0x74,
                    0x00,
                    0x00,
                    0x00,
                    0x65,
                    0x00,
                    0x00,
                    0x00,
                    0x64,
                    0x00,
                    0x00,
                    0x00,
                    0x3a,
                    0x00,
                    0x00,
                    0x00,
                    0x20,
                    0x00,
                    0x00,
                    0x00,
                    0x33,
                    0x00,
                    0x00,
                    0x00,
                    0x34,
                    0x00,
                    0x00,
                    0x00
                });
        }

        public void AddLine2d(Point2d a, Point2d b)
        {
            ApplyPoint2dSpan(a, b);
        }
        
        public static void RunLineCommand2()
        {
            AddPolyline2();
        }

        public static void RunCurveCommand()
        {
            RunHelperStep();
        }

        public static void AddSpline()
        {
            // With gate 7428 on, no spline is created.
            if (FeatureGate.IsEnabled(7428))
            {
                return;
            }

            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction acTrans = db.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(db.BlockTableId,
                                             OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                OpenMode.ForWrite) as BlockTableRecord;

                // Create a collection of points for the Spline curve
                Point3dCollection acPts3d = new Point3dCollection();
                // These three points are fit points that the computed spline passes through, not
                // control points.
                acPts3d.Add(new Point3d(74.14, 113.135, 170.157));
                acPts3d.Add(new Point3d(84.6, 205.72, 188.203));
                acPts3d.Add(new Point3d(34.44, 183.122, 206.36));

                // Create a Spline curve through 3 vertices and with start 
                // and end tangents defined
                Vector3d startTangent = new Vector3d(118.237, 76.2, 178.49);
                // The two tangent vectors set the curve's direction at the first and last fit
                // points.
                Vector3d endTangent = new Vector3d(149.203, 41.213, 90.74);

                // Create the Spline
                Spline acSpline = new Spline(acPts3d, startTangent,
                                             endTangent, 4, 87.18);
                acSpline.SetDatabaseDefaults();
                // The constructor arguments after the tangents are the order, 4, and the fit
                // tolerance. SetControlPointAt(0, …) then moves the first control point of the
                // computed curve, which reshapes the start of the finished spline.
                acSpline.SetControlPointAt(0, new Point3d(205.6, 148.32, 194.248));

                // Add the new object to the database
                acBlkTblRec.AppendEntity(acSpline);
                acTrans.AddNewlyCreatedDBObject(acSpline, true);

                // Commit the changes and dispose of the transaction
                acTrans.Commit();
            }
        }

        public static void RunBoundaryCommand()
        {
            AddSolidsToModelSpace();
        }

        public void DrawBoundingBox3()
        {
            // The box is drawn only when gate 7432 is on.
            if (FeatureGate.IsEnabled(7432))
            {
                // Left and bottom start at Double.MaxValue and right and top at Double.MinValue,
                // so the first edge read replaces each of them; with an empty array, that pair
                // keeps these extremes and the drawn box spans them.
                double boundaryleft = Double.MaxValue;
                double boundarybottom = Double.MaxValue;

                double boundaryright = Double.MinValue;
                double boundarytop = Double.MinValue;

                // Horizontal edges decide only left and right: a start X can only lower left and
                // an end X can only raise right. For example, edges running from X 2 to 8 and from
                // X 5 to 6 give left 2 and right 8.
                for (int i = 0; i <= this.HorizontalEdges.Length - 1; i++)
                {
                    if (boundaryleft > this.HorizontalEdges[i].GetStartPoint().X)
                    {
                        boundaryleft = this.HorizontalEdges[i].GetStartPoint().X;
                    }

                    if (boundaryright < this.HorizontalEdges[i].GetEndPoint().X)
                    {
                        boundaryright = this.HorizontalEdges[i].GetEndPoint().X;
                    }
                }

                // Vertical edges decide only bottom and top in the same way, from start Y and end
                // Y, so the two arrays together give all four sides.
                for (int i = 0; i <= this.VerticalEdges.Length - 1; i++)
                {
                    if (boundarybottom > this.VerticalEdges[i].GetStartPoint().Y)
                    {
                        boundarybottom = this.VerticalEdges[i].GetStartPoint().Y;
                    }

                    if (boundarytop < this.VerticalEdges[i].GetEndPoint().Y)
                    {
                        boundarytop = this.VerticalEdges[i].GetEndPoint().Y;
                    }
                }

                // The four DrawEdge calls draw the top, bottom, left and right sides in that
                // order, and each corner is shared by two calls.
                DrawEdge(new Point2d(boundaryleft, boundarytop), new Point2d(boundaryright, boundarytop));
                DrawEdge(new Point2d(boundaryleft, boundarybottom), new Point2d(boundaryright, boundarybottom));

                DrawEdge(new Point2d(boundaryleft, boundarybottom), new Point2d(boundaryleft, boundarytop));
                DrawEdge(new Point2d(boundaryright, boundarybottom), new Point2d(boundaryright, boundarytop));
            }


        }

        public void AddLine3d(Point3d a, Point3d b)
        {
            AddSegment3d(a, b);
        }

        public static string BuildPrefixText()
        {
            // With gate 7436 on, the method throws NullReferenceException.
            if (FeatureGate.IsEnabled(7436))
            {
                throw new NullReferenceException();
            }

            // The 28 bytes are decoded with the code page that FeatureGate.GetCodePage returns for
            // 170, so the resulting text depends on that lookup and not only on the bytes.
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new Byte[]
                {
                    0x4e,
                0x75,
                0x6d,
                0x62,
                0x65,
                0x72,
                0x20,
                0x6f,
                0x66,
                0x20,
                0x6f,
                0x62,
                0x6a,
                0x65,
                    0x63,
                    0x74,
                    0x73,
                    0x20,
                    0x73,
                0x65,
                0x6c,
                0x65,
                0x63,
                0x74,
                0x65,
                0x64,
                    0x3a,
                    0x20
                });
        }

        public static string BuildHeaderText()
        {
            // With gate 7440 on, the method throws NullReferenceException.
            if (FeatureGate.IsEnabled(7440))
            {
                throw new NullReferenceException();
            }

            // In UTF32, these 16 bytes decode to four characters.
            return System.Text.Encoding.UTF32.GetString(new Byte[]
                {
                    0x44,
                    0x00,
                    0x00,
                    0x00,
                    0x6f,
                    0x00,
                    0x00,
                    0x00,
                    0x6f,
                    0x00,
                    0x00,
                    0x00,
                    0x72,
                    0x00,
                    0x00,
                    0x00
                });
        }

        

        public Selection.GridCell[,] GetCellGrid2()
        {
            // Returns whatever GetGridCellsSnapshot returns, with no checks or changes of its own.
            return GetGridCellsSnapshot();
        }

        public static void RunMeasureCommand()
        {
            ShowDistancePrompt();
        }

        public static void RunPreviewCommand()
        {
            RunDimensionDemo();
        }

        public static void RunExportCommand() {
            RunExportStep();
        }

        public static string BuildLabelText()
        {
            // With gate 7444 on, the method throws NullReferenceException.
            if (FeatureGate.IsEnabled(7444))
            {
                throw new NullReferenceException();
            }

            // Twelve bytes are decoded with the code page from GetCodePage(52); how many
            // characters result depends on that encoding, such as one per byte for a single-byte
            // page or one per byte pair for a two-byte one.
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new Byte[]
                {
                    0x43, 0x00, 0x49, 0x00, 0x52, 0x00, 0x43 ,0x00 ,0x4c ,0x00 ,0x45 ,0x00
                });
        }

        public static void AddSecondCircle()
        {
            // This uses the same sequence as AddCircleToModelSpace, with its own center and
            // radius, but runs only when gate 7448 is on.
            if (FeatureGate.IsEnabled(7448))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction acTrans = db.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(db.BlockTableId,
                                                 OpenMode.ForRead) as BlockTable;

                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                    OpenMode.ForWrite) as BlockTableRecord;

                    // Create a circle
                    Circle acCirc = new Circle();
                    acCirc.SetDatabaseDefaults();
                    acCirc.Center = new Point3d(190.177, 132.234, 139.252);
                    acCirc.Radius = 109.135;

                    acBlkTblRec.AppendEntity(acCirc);
                    acTrans.AddNewlyCreatedDBObject(acCirc, true);

                    // Commit the changes and dispose of the transaction
                    acTrans.Commit();
                }
            }
        }

        public Selection.GridCell[,] GetCrossingGridCells()
        {
            // Returns the result of GetCrossingGrid unchanged.
            return GetCrossingGrid();
        }

        public static string BuildMessageText()
        {
            // With gate 7452 on, the method throws NullReferenceException.
            if (FeatureGate.IsEnabled(7452))
            {
                throw new NullReferenceException();
            }

            // The 31 bytes use the same code page lookup as BuildPrefixText, so both strings
            // follow whatever GetCodePage returns for 170.
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new Byte[]
                {
                    0x4e, 0x75 ,0x6d, 0x62, 0x65, 0x72, 0x20 ,0x6f ,0x66, 0x20 ,0x6f ,0x62, 0x6a, 0x65, 0x63, 0x74
                    ,0x73 ,0x20 ,0x73 ,0x65 ,0x6c ,0x65 ,0x63 ,0x74 ,0x65 ,0x64 ,0x3a , 0x20 ,0x31, 0x30, 0x30
                });
        }

        public void RunCleanupCommand()
        {
            RunPointGridPrep();
        }

        public static void RunStartCommand()
        {
            RunResetStep();
        }

        public void RunRefreshCommand()
        {
            RunSegmentCheck();
        }

        public static void SelectFilteredEntities()
        {
            // The selection prompt appears only when gate 7456 is on; otherwise the method does
            // nothing.
            if (FeatureGate.IsEnabled(7456))
            {
                Editor acEd = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

                // The three entries use DXF group 62 (color number), group 0 (entity type) and
                // group 48 (linetype scale); with no logical operators between them, an entity
                // must match all three to be selected.
                TypedValue[] acTypValAr = new TypedValue[3];
                // SetValue places each TypedValue at the index given as its second argument.
                acTypValAr.SetValue(new TypedValue(62, 57), 0);
                acTypValAr.SetValue(new TypedValue(0, GetAnsiToken()), 1);
                acTypValAr.SetValue(new TypedValue(48, GetTagText()), 2);

                // Now filter for selecting the objects
                SelectionFilter acSelFtr = new SelectionFilter(acTypValAr);

                // Ask the user to select some entities 
                PromptSelectionResult acSSPrompt = acEd.GetSelection(acSelFtr);

                // Only OK carries a selection set. Any other result, such as a cancel, shows the
                // zero-count text instead of a count.
                if (acSSPrompt.Status == PromptStatus.OK)
                {
                    // The set holds only entities that the user picked and that passed the filter.
                    SelectionSet acSSet = acSSPrompt.Value;

                    // Count is turned into text and appended directly after the string
                    // GetUtf32NoticeText returns.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUtf32NoticeText() + acSSet.Count.ToString());
                }
                else
                {
                    // Any status other than OK leads here.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetEncodedErrorText());
                }
            }
        }

        public bool CheckDrawingComplete()
        {
            // The result comes straight from IsDrawingComplete.
            return IsDrawingComplete();
        }

        public static void RunPpjCommand()
        {
            RunPpjStep();
        }

        public static void RunResetCommand()
        {
            // Forwards to StartRoutineI and does no work of its own.
            StartRoutineI();
        }
    }
}
