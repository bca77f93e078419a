/*
 * Adds sample geometry and text to the model space of the active document, builds short strings
 * from byte arrays, and changes the current layer, linetype and saved layer states of that
 * document's database. Each drawing method opens the block table for read, opens model space for
 * write, appends its new entities, registers each with the transaction and commits, so nothing
 * reaches the drawing unless the commit runs. Most drawing and string methods branch on
 * FeatureFlags2.FeatureGate.IsEnabled with a numeric id: some draw only when their id is enabled,
 * others only when it is disabled. Many small public methods only forward to another member of
 * this partial class.
 */
using System;
using System.Text;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.EditorInput;

namespace App.Drawing
{
    public partial class DrawingSamples2
    {
        /// <summary>
        /// Asks the user for a distance in the active document's editor and shows it in an alert
        /// dialog.
        /// </summary>
        public static void ShowDistancePrompt3()
        {
            // The prompt text comes from FeatureFlags2.FeatureGate.GetCodePage(42302); GetDistance
            // lets the user type a value or pick points, and the result carries both a status and
            // the value.
            PromptDoubleResult result = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
            // A cancelled or otherwise unsuccessful prompt ends the method quietly, so the dialog
            // only appears for an accepted distance.
            if (result.Status != PromptStatus.OK)
                return;
            // The value is appended with double.ToString, so its format follows the current
            // culture, for example 2.5 may show as "2,5" under a comma-decimal culture.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + result.Value.ToString());
        }

        /// <summary>
        /// Draws a six-vertex polyline plus its offset copies, but only when feature id 33608 is
        /// disabled.
        /// </summary>
        public static void DrawOffsetPolyline6()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(33608))
            {

            }
            else
            {
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // The block table is only read to look up model space, which must be opened
                    // for write because entities are appended to it.
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Polyline pLine = new Polyline();
                    pLine.SetDatabaseDefaults();

                    // Each AddVertexAt call takes index, point, bulge, start width and end width;
                    // bulge 0 gives straight segments and widths 0 give a thin line, so the six
                    // vertices make five straight segments, the polyline is left open.
                    pLine.AddVertexAt(0, new Point2d(1, 1), 0, 0, 0);
                    pLine.AddVertexAt(1, new Point2d(1, 2), 0, 0, 0);
                    pLine.AddVertexAt(2, new Point2d(2, 2), 0, 0, 0);
                    pLine.AddVertexAt(3, new Point2d(3, 2), 0, 0, 0);
                    pLine.AddVertexAt(4, new Point2d(4, 4), 0, 0, 0);
                    pLine.AddVertexAt(5, new Point2d(4, 1), 0, 0, 0);
                    // The polyline must be appended to model space and registered with the
                    // transaction before commit, otherwise it never becomes part of the database.
                    btr.AppendEntity(pLine);
                    tr.AddNewlyCreatedDBObject(pLine, true);

                    // GetOffsetCurves returns new curve objects that are not yet in the database;
                    // at 0.25 units the offset can yield one or more curves, depending on how the
                    // shape trims.
                    DBObjectCollection offsetCurves = pLine.GetOffsetCurves(0.25);
                    // Every returned curve is added to model space and registered with the
                    // transaction, in the same way as the source polyline, so the original and all
                    // its offsets are committed together.
                    foreach (Entity ent in offsetCurves)
                    {
                        btr.AppendEntity(ent);
                        tr.AddNewlyCreatedDBObject(ent, true);
                    }


                    // Commit is the last step inside the using block; leaving the block without it
                    // would discard every entity added above.
                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Only forwards to RunCircleAlertCommand.
        /// </summary>
        public static void RunOffsetPolylineDemo()
        {
            RunCircleAlertCommand();
        }

        /// <summary>
        /// Builds a fixed 106-byte array and decodes it into a string with the encoding whose code
        /// page FeatureFlags2.FeatureGate.GetCodePage(52) returns.
        /// </summary>
        public static String GetMTextContent()
        {
            byte[] b12 = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(33612))
            {
            }
            else
            {
                // The first 53 bytes are written in this branch and the remaining bytes after it,
                // so the two halves together fill indexes 0 through 105.
                b12 = new byte[106];
                b12[0] = (Byte)'{';
                b12[1] = (Byte)'\0';
                b12[2] = (Byte)'{';
                b12[3] = (Byte)'\0';
                b12[4] = (Byte)'\\';
                b12[5] = (Byte)'\0';
                b12[6] = (Byte)'H';
                b12[7] = (Byte)'\0';
                b12[8] = (Byte)'1';
                b12[9] = (Byte)'\0';
                b12[10] = (Byte)'.';
                b12[11] = (Byte)'\0';
                b12[12] = (Byte)'5';
                b12[13] = (Byte)'\0';
                b12[14] = (Byte)'x';
                b12[15] = (Byte)'\0';
                b12[16] = (Byte)';';
                b12[17] = (Byte)'\0';
                b12[18] = (Byte)' ';
                b12[19] = (Byte)'\0';
                b12[20] = (Byte)'B';
                b12[21] = (Byte)'\0';
                b12[22] = (Byte)'i';
                b12[23] = (Byte)'\0';
                b12[24] = (Byte)'g';
                b12[25] = (Byte)'\0';
                b12[26] = (Byte)' ';
                b12[27] = (Byte)'\0';
                b12[28] = (Byte)'t';
                b12[29] = (Byte)'\0';
                b12[30] = (Byte)'e';
                b12[31] = (Byte)'\0';
                b12[32] = (Byte)'x';
                b12[33] = (Byte)'\0';
                b12[34] = (Byte)'t';
                b12[35] = (Byte)'\0';
                b12[36] = (Byte)'}';
                b12[37] = (Byte)'\0';
                b12[38] = (Byte)'\\';
                b12[39] = (Byte)'\0';
                b12[40] = (Byte)'A';
                b12[41] = (Byte)'\0';
                b12[42] = (Byte)'2';
                b12[43] = (Byte)'\0';
                b12[44] = (Byte)';';
                b12[45] = (Byte)'\0';
                b12[46] = (Byte)' ';
                b12[47] = (Byte)'\0';
                b12[48] = (Byte)'o';
                b12[49] = (Byte)'\0';
                b12[50] = (Byte)'v';
                b12[51] = (Byte)'\0';
                b12[52] = (Byte)'e';
            }
            // The bytes from index 53 to 105 are written on every path after the branch,
            // completing the array that was allocated above.
            b12[53] = (Byte)'\0';
            b12[54] = (Byte)'r';
            b12[55] = (Byte)'\0';
            b12[56] = (Byte)' ';
            b12[57] = (Byte)'\0';
            b12[58] = (Byte)'t';
            b12[59] = (Byte)'\0';
            b12[60] = (Byte)'e';
            b12[61] = (Byte)'\0';
            b12[62] = (Byte)'x';
            b12[63] = (Byte)'\0';
            b12[64] = (Byte)'t';
            b12[65] = (Byte)'\0';
            b12[66] = (Byte)'\\';
            b12[67] = (Byte)'\0';
            b12[68] = (Byte)'A';
            b12[69] = (Byte)'\0';
            b12[70] = (Byte)'1';
            b12[71] = (Byte)'\0';
            b12[72] = (Byte)';';
            b12[73] = (Byte)'\0';
            b12[74] = (Byte)'/';
            b12[75] = (Byte)'\0';
            b12[76] = (Byte)'\\';
            b12[77] = (Byte)'\0';
            b12[78] = (Byte)'A';
            b12[79] = (Byte)'\0';
            b12[80] = (Byte)'0';
            b12[81] = (Byte)'\0';
            b12[82] = (Byte)';';
            b12[83] = (Byte)'\0';
            b12[84] = (Byte)'u';
            b12[85] = (Byte)'\0';
            b12[86] = (Byte)'n';
            b12[87] = (Byte)'\0';
            b12[88] = (Byte)'d';
            b12[89] = (Byte)'\0';
            b12[90] = (Byte)'e';
            b12[91] = (Byte)'\0';
            b12[92] = (Byte)'r';
            b12[93] = (Byte)'\0';
            b12[94] = (Byte)' ';
            b12[95] = (Byte)'\0';
            b12[96] = (Byte)'t';
            b12[97] = (Byte)'\0';
            b12[98] = (Byte)'e';
            b12[99] = (Byte)'\0';
            b12[100] = (Byte)'x';
            b12[101] = (Byte)'\0';
            b12[102] = (Byte)'t';
            b12[103] = (Byte)'\0';
            b12[104] = (Byte)'}';
            b12[105] = (Byte)'\0';
            // The whole array is decoded in one call, so the byte count, 106, must match the
            // layout the chosen encoding expects.
            return (Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b12));
        }

        /// <summary>
        /// Only forwards to AddText.
        /// </summary>
        public static void RunTextDemo2()
        {
            AddText();
        }
        /// <summary>
        /// Only forwards to AddClosedScaledPolyline.
        /// </summary>
        public static void RunRectangleDemo()
        {
            AddClosedScaledPolyline();
        }

        /// <summary>
        /// Draws a closed, scaled six-vertex polyline in model space, but only when feature id
        /// 33616 is enabled.
        /// </summary>
        public static void DrawScaledClosedPolyline()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(33616))
            {
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Polyline pLine = new Polyline();
                    pLine.SetDatabaseDefaults();

                    // The three numbers after each point are bulge, start width and end width for
                    // the segment that begins at that vertex; a non-zero bulge makes that segment
                    // an arc instead of a straight line.
                    pLine.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(196.53, 135.164), 30.229, 62.153, 165.226);
                    pLine.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(36.16, 65.199), 104.212, 34.64, 66.6);
                    pLine.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(239.31, 199.126), 115.43, 142.2, 96.11);
                    pLine.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(175.127, 191.167), 244.197, 223.47, 23.35);
                    pLine.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(19.129, 2.255), 211.179, 128.14, 148.23);
                    pLine.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(94.7, 105.221), 159.115, 19.12, 220.131);
                    // Setting Closed adds a sixth segment from the last vertex back to the first,
                    // so six vertices give six segments instead of five.
                    pLine.Closed = true;
                    // Scaling about the base point multiplies every distance from it by 47.251;
                    // for the first vertex, x becomes 96.193 + 47.251 × (196.53 − 96.193), about
                    // 4837.22.
                    pLine.TransformBy(Matrix3d.Scaling(47.251, new Point3d(96.193, 8.193, 223.93)));
                    // The transform is applied before appending, so the entity is stored already
                    // scaled.
                    btr.AppendEntity(pLine);
                    tr.AddNewlyCreatedDBObject(pLine, true);

                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Only forwards to DrawScaledPolyline.
        /// </summary>
        public static void RunScaledPolylineDemo()
        {
            DrawScaledPolyline();
        }

        /// <summary>
        /// Adds a single-line text entity at a fixed position when feature id 33620 is enabled.
        /// </summary>
        public static void DrawDBTextAtPosition()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(33620))
            {
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    DBText text = new DBText();
                    text.SetDatabaseDefaults();

                    // The position's z value places the text off the XY plane at that elevation.
                    text.Position = new Point3d(92.71, 37.79, 119.208);
                    text.Height = 113.63;
                    // The text content comes from GetGreetingText; Height is set in drawing units
                    // before the entity is added.
                    text.TextString = GetGreetingText();

                    btr.AppendEntity(text);
                    tr.AddNewlyCreatedDBObject(text, true);

                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to DrawDBTextAtPosition, so it draws nothing unless feature id 33620 is
        /// enabled.
        /// </summary>
        public static void RunTextPlacement()
        {
            DrawDBTextAtPosition();
        }

        /// <summary>
        /// Only forwards to DrawCircleWithKeywordPrompt.
        /// </summary>
        public static void RunStyleDemo()
        {
            DrawCircleWithKeywordPrompt();
        }

        /// <summary>
        /// Only forwards to RunBatchTwentySeven.
        /// </summary>
        public static void RunDemoOne()
        {
            RunBatchTwentySeven();
        }

        /// <summary>
        /// Builds a hatch with two loops when feature id 33624 is enabled: an outer loop from an
        /// arc closed by a chord line, and a second loop from a separate circle.
        /// </summary>
        public static void DrawArcLineHatch2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(33624))
            {
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // The Arc constructor takes centre, radius, start angle and end angle, with
                    // the angles in radians.
                    Arc arc = new Arc(new Point3d(145.115, 159.162, 0.0), 132.111, 53.29, 223.141592);
                    arc.SetDatabaseDefaults();
                    btr.AppendEntity(arc);
                    tr.AddNewlyCreatedDBObject(arc, true);

                    // The line joins the arc's own end points, so the arc and the line together
                    // form one closed boundary for the outer loop.
                    Line line = new Line(arc.StartPoint, arc.EndPoint);
                    line.SetDatabaseDefaults();
                    btr.AppendEntity(line);
                    tr.AddNewlyCreatedDBObject(line, true);

                    // AppendLoop works from object ids, which exist only after the entities are
                    // appended to model space, so the arc and line are added before their ids are
                    // collected here.
                    ObjectIdCollection pEdgeLoopSet = new ObjectIdCollection();

                    pEdgeLoopSet.Add(arc.ObjectId);
                    pEdgeLoopSet.Add(line.ObjectId);

                    // The hatch is appended and registered before its pattern, associativity and
                    // loops are set.
                    Hatch pHatch = new Hatch();
                    btr.AppendEntity(pHatch);
                    tr.AddNewlyCreatedDBObject(pHatch, true);

                    pHatch.SetDatabaseDefaults();
                    // The pattern name comes from GetEncodedLabel and is looked up as a predefined
                    // pattern.
                    pHatch.SetHatchPattern(HatchPatternType.PreDefined, GetEncodedLabel());
                    // Associative is set before any loop is appended, so the loops stay linked to
                    // the boundary objects whose ids are passed in.
                    pHatch.Associative = true;
                    // The arc and line ids go in as the outermost loop.
                    pHatch.AppendLoop(HatchLoopTypes.Outermost, pEdgeLoopSet);
            
                    Circle pCircle = new Circle();
                    pCircle.SetDatabaseDefaults();
                    pCircle.Center = new Point3d(138.136, 29.252, 0.0);
                    pCircle.Radius = 42.14;
                    btr.AppendEntity(pCircle);
                    tr.AddNewlyCreatedDBObject(pCircle, true);
            
                    // The same collection is reused, so it is cleared first; otherwise the second
                    // loop would also contain the arc and line.
                    pEdgeLoopSet.Clear();
                    pEdgeLoopSet.Add(pCircle.ObjectId);

                    // The circle becomes a second loop with default type inside the same hatch.
                    pHatch.AppendLoop(HatchLoopTypes.Default, pEdgeLoopSet);
                    // EvaluateHatch computes the fill from the loops, so it runs only after both
                    // loops are in place.
                    pHatch.EvaluateHatch(true);

                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Only forwards to RunBatchEleven.
        /// </summary>
        public static void RunHatchDemo2()
        {
            RunBatchEleven();
        }

        /// <summary>
        /// Only forwards to CreateCircleAndLines.
        /// </summary>
        public static void RunCircleDemo2()
        {
            CreateCircleAndLines();
        }

        /// <summary>
        /// Adds a single-line text entity when feature id 33628 is enabled, with its text taken
        /// from GetGreetingUtf7.
        /// </summary>
        public static void DrawTextEntity()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(33628))
            {
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    DBText text = new DBText();
                    text.SetDatabaseDefaults();

                    text.Position = new Point3d(116.26, 191.236, 133.241);
                    text.Height = 17.187;
                    // Only the content source, position and height differ from
                    // DrawDBTextAtPosition; the transaction steps are the same.
                    text.TextString = GetGreetingUtf7();

                    btr.AppendEntity(text);
                    tr.AddNewlyCreatedDBObject(text, true);

                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Instance method that returns whatever GetReport returns.
        /// </summary>
        public string GetDemoName()
        {
            return GetReport();
        }

        /// <summary>
        /// Decodes a fixed two-byte array with UTF-8; every byte is below 128, so each byte becomes
        /// exactly one character.
        /// </summary>
        public static String GetNoText2()
        {
            byte[] b13 = new byte[2];
            b13[0] = (Byte)'N';
            b13[1] = (Byte)'o';
            return (Encoding.UTF8.GetString(b13));
        }

        /// <summary>
        /// Builds a 12-byte array in two parts and decodes it with the encoding for the code page
        /// from GetCodePage(52); DrawArcLineHatch2 uses the result as a hatch pattern name.
        /// </summary>
        public static String GetEncodedLabel()
        {
            byte[] b14 = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(33632))
            {
            }
            else
            {
                b14 = new byte[12];
                b14[0] = (Byte)'A';
                b14[1] = (Byte)'\0';
                b14[2] = (Byte)'N';
                b14[3] = (Byte)'\0';
                b14[4] = (Byte)'S';
                b14[5] = (Byte)'\0';
            }
            // Indexes 6 to 11 are written after the branch on every path, completing the bytes
            // that the else branch started.
            b14[6] = (Byte)'I';
            b14[7] = (Byte)'\0';
            b14[8] = (Byte)'3';
            b14[9] = (Byte)'\0';
            b14[10] = (Byte)'1';
            b14[11] = (Byte)'\0';
            return (Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b14));
        }

        /// <summary>
        /// Forwards to SetCurrentLayerByName3.
        /// </summary>
        public static void RunStringDemo()
        {
            SetCurrentLayerByName3();
        }

        /// <summary>
        /// Passes the helper straight to AppendEntry.
        /// </summary>
        public void ProcessDemoArgument(CadDrawingTools.CadDrawingHelper helper)
        {
            AppendEntry(helper);
        }

        /// <summary>
        /// Only forwards to RunFinalStep.
        /// </summary>
        public static void RunArgumentDemo()
        {
            RunFinalStep();
        }

        /// <summary>
        /// Only forwards to DrawCircleAndLines.
        /// </summary>
        public static void RunLineDemo()
        {
            DrawCircleAndLines();
        }

        /// <summary>
        /// Only forwards to AddTextEntity.
        /// </summary>
        public static void RunPolyArcDemo()
        {
            AddTextEntity();
        }

        /// <summary>
        /// Adds a point entity and changes the drawing's point display settings, but only when
        /// feature id 33636 is disabled.
        /// </summary>
        public static void DrawPointWithPdmode()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(33636))
            {
            }
            else
            {
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // DBPoint takes its location at construction, including a z value of 166.78.
                    DBPoint point = new DBPoint(new Point3d(243.41, 68.211, 166.78));
                    point.SetDatabaseDefaults();

                    btr.AppendEntity(point);
                    tr.AddNewlyCreatedDBObject(point, true);

                    // Pdmode and Pdsize are database-wide settings, so they change how every point
                    // in the drawing is displayed, not just the one added here.
                    db.Pdmode = 34;
                    db.Pdsize = 222.196;

                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Saves a layer state that records layer colour and linetype, using the name from
        /// GetColorLinetypeName, unless a state with that name already exists.
        /// </summary>
        public static void SaveLayerStateIfMissing5()
        {
            LayerStateManager layerStateMgr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string layerStateName = GetColorLinetypeName();

            // An existing state with that name is left untouched, so running this again never
            // overwrites it.
            if (!layerStateMgr.HasLayerState(layerStateName))
            {
                // The mask limits the saved properties to colour and linetype; ObjectId.Null means
                // no viewport is passed.
                layerStateMgr.SaveLayerState(layerStateName, LayerStateMasks.Color | LayerStateMasks.LineType, ObjectId.Null);
            }
        }

        /// <summary>
        /// Makes a named layer current if the layer table contains it.
        /// </summary>
        public static void SetCurrentLayerByName3()
        {
            Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                // The layer name comes from GetEnterKeyword.
                String layerName = GetEnterKeyword();

                // A missing name changes nothing: the transaction is disposed without commit and
                // Clayer keeps its value.
                if (lt.Has(layerName))
                {
                    // The indexer returns the layer's ObjectId, which is what Clayer stores.
                    db.Clayer = lt[layerName];
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Builds a 12-byte array in two parts and decodes it with the encoding for the code page
        /// from GetCodePage(52), in the same way as GetEncodedLabel.
        /// </summary>
        public static String GetCenterLayerName2()
        {
            byte[] b15 = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(33640))
            {
            }
            else
            {
                b15 = new byte[12];
                b15[0] = (Byte)'C';
                b15[1] = (Byte)'\0';
                b15[2] = (Byte)'e';
                b15[3] = (Byte)'\0';
                b15[4] = (Byte)'n';
                b15[5] = (Byte)'\0';
            }
            // Indexes 6 to 11 are written on every path after the branch.
            b15[6] = (Byte)'t';
            b15[7] = (Byte)'\0';
            b15[8] = (Byte)'e';
            b15[9] = (Byte)'\0';
            b15[10] = (Byte)'r';
            b15[11] = (Byte)'\0';
            return (Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b15));
        }

        /// <summary>
        /// Same call as RunStringDemo: forwards to SetCurrentLayerByName3.
        /// </summary>
        public static void RunSetCurrentLayerDemo()
        {
            SetCurrentLayerByName3();
        }

        /// <summary>
        /// Only forwards to DrawArcLineHatch.
        /// </summary>
        public static void RunPolylineOffsetSecond()
        {
            DrawArcLineHatch();
        }

        /// <summary>
        /// Draws an open six-vertex polyline with bulged, variable-width segments and adds its
        /// offset curves, when feature id 33644 is enabled.
        /// </summary>
        public static void DrawOffsetPolylineWithCurves()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(33644))
            {
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Polyline pLine = new Polyline();
                    pLine.SetDatabaseDefaults();

                    pLine.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(5.139, 78.191), 21.191, 60.83, 111.57);
                    pLine.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(251.146, 106.166), 156.179, 48.112, 242.33);
                    pLine.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(219.22, 218.122), 91.58, 216.98, 97.168);
                    pLine.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(199.3, 236.206), 202.32, 248.19, 62.157);
                    pLine.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(163.112, 183.231), 87.167, 215.229, 208.212);
                    pLine.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(110.176, 113.228), 154.101, 2.122, 14.215);
                    btr.AppendEntity(pLine);
                    tr.AddNewlyCreatedDBObject(pLine, true);

                    // The offset distance is 111.221 units; every curve returned is added to model
                    // space and registered with the transaction, like the source polyline.
                    DBObjectCollection offsetCurves = pLine.GetOffsetCurves(111.221);
                    foreach (Entity ent in offsetCurves)
                    {
                        btr.AppendEntity(ent);
                        tr.AddNewlyCreatedDBObject(ent, true);
                    }

                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes a fixed four-byte array with the encoding for the code page from
        /// GetCodePage(52); unlike GetNoText2, the array includes zero bytes between the letters.
        /// </summary>
        public static String GetNoWideText()
        {
            byte[] b16 = new byte[4];
            b16[0] = (Byte)'N';
            b16[1] = (Byte)'\0';
            b16[2] = (Byte)'o';
            b16[3] = (Byte)'\0';
            return (Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b16));
        }

        /// <summary>
        /// Forwards to SetCurrentLinetypeByName2.
        /// </summary>
        public static void RunLinetypeSetDemo()
        {
            SetCurrentLinetypeByName2();
        }

        /// <summary>
        /// Makes a named linetype current if the linetype table contains it, following the same
        /// pattern as SetCurrentLayerByName3.
        /// </summary>
        public static void SetCurrentLinetypeByName2()
        {
            Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LinetypeTable ltt = tr.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                // The linetype name comes from GetCenterText.
                String lineTypeName = GetCenterText();

                // When the name is absent, the transaction is disposed without commit and Celtype
                // keeps its value.
                if (ltt.Has(lineTypeName))
                {
                    db.Celtype = ltt[lineTypeName];
                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Only forwards to RunSampleA.
        /// </summary>
        public static void RunPolylineScaleDemo()
        {
            RunSampleA();
        }

        /// <summary>
        /// Draws another six-vertex polyline with its offset curves, but only when feature id 33648
        /// is disabled, the reverse of DrawOffsetPolylineWithCurves.
        /// </summary>
        public static void DrawAlternateOffsetPolyline()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(33648))
            {
            }
            else
            {
                Database db = AcadApp.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Polyline pLine = new Polyline();
                    pLine.SetDatabaseDefaults();

                    pLine.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(105.109, 186.76), 148.223, 27.25, 200.122);
                    pLine.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(180.164, 168.37), 228.5, 214.109, 115.111);
                    pLine.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(175.1, 224.76), 141.3, 183.61, 100.4);
                    pLine.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(178.163, 153.15), 70.194, 173.55, 28.237);
                    pLine.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(232.229, 186.35), 119.28, 137.52, 184.25);
                    pLine.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(13.19, 186.107), 73.82, 252.67, 139.22);
                    btr.AppendEntity(pLine);
                    tr.AddNewlyCreatedDBObject(pLine, true);

                    // Offsets by 64.199 units; the returned curves are appended and registered one
                    // by one before the single commit.
                    DBObjectCollection offsetCurves = pLine.GetOffsetCurves(64.199);
                    foreach (Entity ent in offsetCurves)
                    {
                        btr.AppendEntity(ent);
                        tr.AddNewlyCreatedDBObject(ent, true);
                    }

                    tr.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to DrawAlternateOffsetPolyline, so it draws only while feature id 33648 is
        /// disabled.
        /// </summary>
        public static void RunLastDemo()
        {
            DrawAlternateOffsetPolyline();
        }
    }
}
