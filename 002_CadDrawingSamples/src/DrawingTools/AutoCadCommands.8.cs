/*
 * Holds static AutoCAD commands on the shared partial AutoCadCommands class: some draw circles, a
 * line, text or an arc dimension in model space, purge a layer, delete a named view, open a new
 * document with a circle, run a filtered selection or zoom the current view, while many others
 * only forward to other members of the class. Most bodies are gated by
 * FeatureFlags2.FeatureGate.IsEnabled with a fixed integer; some run only when their gate is on,
 * others only when it is off. Each database edit follows one order: start a transaction on the
 * database, open the block table for read and model space for write, append the new entity,
 * register it with AddNewlyCreatedDBObject, then commit. A transaction disposed without Commit
 * discards its changes. Several names used in lookups come from small string getters that decode
 * fixed byte arrays.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Web.Services;
using System.Web;
using System.Security.AccessControl;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Management;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;


using Microsoft.Office.Interop;
using Excel = Microsoft.Office.Interop.Excel;


namespace DrawingTools
{
    public partial class AutoCadCommands
    {
        /// <summary>
        /// Zooms the active document's view to a window given by two corner points, to a window of
        /// the current size centred on p0, or to drawing extents. When p1 and p2 are both the
        /// default Point3d (the origin), model space uses Extmin/Extmax; in a layout, a value of 1
        /// in the system variable named by GetCvportTableName selects paper-space Pextmin/Pextmax
        /// and any other value selects model extents. A non-origin p0 replaces both corners. The
        /// box is moved into display coordinates, widened to the view's aspect ratio and scaled by
        /// scale; a scale of 0 only moves the centre. ForwardZoomToPoints calls it unchanged.
        /// </summary>
        public static void ZoomViewToPoints2(Autodesk.AutoCAD.Geometry.Point3d p1
                                              , Autodesk.AutoCAD.Geometry.Point3d p2, Autodesk.AutoCAD.Geometry.Point3d p0, double scale)
        {
            // With gate 8620 off, the method returns without reading or changing anything.
            if (FeatureFlags2.FeatureGate.IsEnabled(8620))
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                // The system variable's value is read before the branch on TileMode; it is only
                // consulted in a layout (TileMode false).
                int rndrTyp = System.Convert.ToInt32(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(GetCvportTableName()));
                if (db.TileMode == true)
                {
                    // Both corners must be at the origin to be replaced, so a window with just one
                    // corner at the origin is kept as given.
                    if (p1.Equals(new Point3d()) == true)
                    {
                        if (p2.Equals(new Point3d()) == true)
                        {
                            p1 = db.Extmin;
                            p2 = db.Extmax;
                        }
                    }
                }
                else
                {
                    if (rndrTyp == 1)
                    {
                        if (p1.Equals(new Point3d()) == true)
                        {
                            if (p2.Equals(new Point3d()) == true)
                            {
                                p1 = db.Pextmin;
                                p2 = db.Pextmax;
                            }
                        }
                    }
                    else
                    {
                        if (p1.Equals(new Point3d()) == true)
                        {
                            if (p2.Equals(new Point3d()) == true)
                            {
                                p1 = db.Extmin;
                                p2 = db.Extmax;
                            }
                        }
                    }
                }

                // The transaction is disposed in the finally below; if anything throws before
                // Commit, disposal ends it uncommitted.
                Transaction acTrans = db.TransactionManager.StartTransaction();
                try
                {
                    ViewTableRecord acView = doc.Editor.GetCurrentView();
                    try
                    {
                        Extents3d objectsExtents;
                        // Composes the display-to-world transform: plane of the view direction,
                        // then a shift to the view target, then rotation by the negative twist. It
                        // is inverted before use, so the extents are measured along screen axes.
                        Matrix3d WCS2DCS = Matrix3d.PlaneToWorld(acView.ViewDirection);
                        WCS2DCS = Matrix3d.Displacement(acView.Target - Point3d.Origin) * WCS2DCS;
                        WCS2DCS = Matrix3d.Rotation(-acView.ViewTwist, acView.ViewDirection, acView.Target) * WCS2DCS;

                        // A non-origin p0 discards p1 and p2 in favour of a window of the current
                        // view size centred on it. Example: p0 (100,50), width 40, height 20 gives
                        // p1 (80,40) and p2 (120,60).
                        if (p0.DistanceTo(Point3d.Origin) != 0.0)
                        {
                            p1 = new Point3d(p0.X - acView.Width / 2.0, p0.Y - acView.Height / 2.0, 0.0);
                            p2 = new Point3d(acView.Width / 2.0 + p0.X, acView.Height / 2.0 + p0.Y, 0.0);
                        }
                        // The temporary Line exists only to get an axis-aligned box around two
                        // points in any corner order; it never joins the database, so it is
                        // disposed here.
                        Autodesk.AutoCAD.DatabaseServices.Line line1 = new Autodesk.AutoCAD.DatabaseServices.Line(p1, p2);
                        try
                        {
                            Autodesk.AutoCAD.DatabaseServices.Extents3d lineGeometricMin = (Autodesk.AutoCAD.DatabaseServices.Extents3d)line1.GeometricExtents;

                            // Both corners come from the same GeometricExtents, so MinPoint and
                            // MaxPoint are the line's own box.
                            objectsExtents = new Extents3d(lineGeometricMin.MinPoint, ((Autodesk.AutoCAD.DatabaseServices.Entity)line1).GeometricExtents.MaxPoint);
                        }
                        finally
                        {
                            if (line1 != null)
                            {
                                ((IDisposable)line1).Dispose();
                            }
                        }


                        // Width-to-height ratio of the current view, used to keep the new window's
                        // shape; a zero Height would make it infinite.
                        double view_ratio = acView.Width / acView.Height;

                        // After inversion the matrix maps world coordinates to display
                        // coordinates, so the box widths below are screen widths.
                        WCS2DCS = WCS2DCS.Inverse();
                        objectsExtents.TransformBy(WCS2DCS);

                        double viewExtentsX;
                        double viewExtentsY;
                        Point2d tCenterPoint;

                        // For a p0 zoom the view keeps its current width and height and only the
                        // centre changes, unless scale is nonzero.
                        if (p0.DistanceTo(Point3d.Origin) != 0.0)
                        {
                            viewExtentsX = acView.Width;
                            viewExtentsY = acView.Height;

                            // p0 is moved into display coordinates only when scale is 0; with a
                            // nonzero scale its world X and Y become the centre directly.
                            if (scale == 0.0)
                            {
                                p0 = p0.TransformBy(WCS2DCS);
                            }
                            tCenterPoint = new Autodesk.AutoCAD.Geometry.Point2d(p0.X, p0.Y);

                        }
                        else
                        {
                            // Extents-based size and centre. Example: display box (0,0)-(200,50)
                            // gives X 200, Y 50 and centre (100,25).
                            viewExtentsX = objectsExtents.MaxPoint.X - objectsExtents.MinPoint.X;
                            viewExtentsY = objectsExtents.MaxPoint.Y - objectsExtents.MinPoint.Y;
                            tCenterPoint = new Point2d((objectsExtents.MaxPoint.X + objectsExtents.MinPoint.X) * 0.5, (objectsExtents.MaxPoint.Y + objectsExtents.MinPoint.Y) * 0.5);
                        }

                        // A box wider than the view's shape gets a taller height to match.
                        // Example: ratio 2, X 200, Y 50: since 200 > 100, Y becomes 100; narrower
                        // boxes are left as they are.
                        if (viewExtentsX > viewExtentsY * view_ratio)
                            viewExtentsY = viewExtentsX / view_ratio;

                        // Height and width are written only for a nonzero scale: 1 fits the box
                        // exactly, 2 shows twice the extent on each axis, and 0 leaves the size
                        // untouched.
                        if (scale != 0.0)
                        {
                            acView.Height = viewExtentsY * scale;
                            acView.Width = viewExtentsX * scale;
                        }
                        // The centre is in display coordinates, matching how the view record
                        // stores CenterPoint.
                        acView.CenterPoint = tCenterPoint;

                        // The view is applied before the finally disposes acView, because the
                        // record is not usable after disposal.
                        doc.Editor.SetCurrentView(acView);
                    }
                    finally
                    {
                        if (acView != null)
                        {
                            ((IDisposable)acView).Dispose();
                        }
                    }
                    // Commit is reached only once SetCurrentView has returned without throwing.
                    acTrans.Commit();


                }
                finally
                {
                    if (acTrans != null)
                    {
                        ((IDisposable)acTrans).Dispose();
                    }

                }

            }
        }
        /// <summary>
        /// Forwards with no arguments to ShowCrossingSelectionCount2; its result and any exception
        /// pass straight through, as with the other Run…Helper forwarders.
        /// </summary>
        public static void RunFirstHelper()
        {
            ShowCrossingSelectionCount2();
        }

        /// <summary>
        /// Builds a fresh five-character string on every call by decoding fixed bytes as UTF-7.
        /// </summary>
        public static String GetViewName()
        {
            Byte[] viewNameBytes = new byte[5];
            viewNameBytes[0] = 86;
            viewNameBytes[1] = 105;
            viewNameBytes[2] = 101;
            viewNameBytes[3] = 119;
            viewNameBytes[4] = 49;
            return Encoding.UTF7.GetString(viewNameBytes);
        }

        public static void RunSecondHelper()
        {
            DeleteNamedView5();
        }

        public static void RunThirdHelper()
        {
            SetTextStyleFonts5();
        }

        public static void RunFourthHelper()
        {
            ImportLayerStateFile5();
        }

        public static void RunFifthHelper()
        {
            ApplyTextStyleFontsAlt();
        }

        /// <summary>
        /// Returns an eight-byte fixed array decoded as UTF-7, rebuilt on each call.
        /// </summary>
        public static String GetAcadLinFileName()
        {
            Byte[] fileNameBytes = new byte[8];
            fileNameBytes[0] = 97;
            fileNameBytes[1] = 99;
            fileNameBytes[2] = 97;
            fileNameBytes[3] = 100;
            fileNameBytes[4] = 46;
            fileNameBytes[5] = 108;
            fileNameBytes[6] = 105;
            fileNameBytes[7] = 110;
            return Encoding.UTF7.GetString(fileNameBytes);
        }

        public static void RunSixthHelper()
        {
            AddLineToModelSpace3();
        }

        /// <summary>
        /// Purges the layer named by GetAsciiLetters when gate 8624 is on. Database.Purge removes
        /// from the collection any ID that is still referenced, so a non-empty collection
        /// afterwards means the layer can be erased. Only that path commits; a missing layer, a
        /// referenced layer or an exception leaves the transaction uncommitted, so nothing changes.
        /// </summary>
        public static void PurgeNamedLayer3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8624))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable acLyrTbl;
                    acLyrTbl = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as
                                                    LayerTable;
                    String sLayerName = GetAsciiLetters();
                    // Prefixing with "" turns a null name into an empty string before the lookup.
                    if (acLyrTbl.Has("" + sLayerName))
                    {
                        ObjectIdCollection layerIdsToPurge = new ObjectIdCollection();
                        layerIdsToPurge.Add(acLyrTbl["" + sLayerName]);
                        db.Purge(layerIdsToPurge);
                        if (layerIdsToPurge.Count > 0)
                        {
                            LayerTableRecord layerToPurge =
                                    tr.GetObject(layerIdsToPurge[0], OpenMode.ForWrite) as LayerTableRecord;
                            try
                            {
                                // Erase with true marks the record erased; Commit directly after
                                // keeps the erase only if no exception was thrown.
                                layerToPurge.Erase(true);
                                tr.Commit();
                            }
                            catch (System.Exception ex)
                            {
                                // On failure the alert shows the GetErrorLabel text followed by
                                // the exception message; the exception is not rethrown.
                                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetErrorLabel() + ex.Message);
                            }
                        }
                    }
                }
            }

        }

        public static void RunSeventhHelper()
        {
            ApplyTextStyleFontsOther();
        }

        /// <summary>
        /// Three fixed bytes decoded as UTF-8; SelectEntitiesAndReport3 uses the result as the
        /// opening operator of its selection filter.
        /// </summary>
        public static String GetOpenTagPrefix()
        {
            Byte[] prefixBytes = new byte[3];
            prefixBytes[0] = 60;
            prefixBytes[1] = 111;
            prefixBytes[2] = 114;
            return Encoding.UTF8.GetString(prefixBytes);
        }

        public static void RunEighthHelper()
        {
            AddAngularDimensionToModelSpace();
        }

        public static void RunNinthHelper()
        {
            AddArcDimension2();
        }

        public static void RunTenthHelper()
        {
            RunZoomWindowDemo();
        }

        /// <summary>
        /// With gate 8624's neighbour 8628 on, draws two circles in model space, the first in a
        /// linetype loaded on demand. The current linetype is changed only while the circles are
        /// built and is restored before commit.
        /// </summary>
        public static void CreateCircles()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8628))
            {
                Database lineDatabase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr4 = lineDatabase.TransactionManager.StartTransaction())
                {
                    // The current linetype is saved so it can be put back before Commit below.
                    ObjectId ltypeId1 = lineDatabase.Celtype;
                    // The global linetype scale is set on the database and keeps this value after
                    // the command.
                    lineDatabase.Ltscale = 180.22700;
                    LinetypeTable linetypeTable = (LinetypeTable)tr4.GetObject(lineDatabase.LinetypeTableId, OpenMode.ForRead);
                    String linetypeName3 = DecodeUtf32Label();
                    // The linetype named by DecodeUtf32Label is loaded from the file named by
                    // GetLinetypeFileName only when the table lacks it, so repeated runs do not
                    // reload it.
                    if (!linetypeTable.Has("" + linetypeName3))
                    {
                        lineDatabase.LoadLineTypeFile("" + linetypeName3, "" + GetLinetypeFileName());
                    }
                    // Making the linetype current before creating the circles lets
                    // SetDatabaseDefaults give them that linetype.
                    lineDatabase.Celtype = linetypeTable["" + linetypeName3];

                    BlockTable bt3 = (BlockTable)tr4.GetObject(lineDatabase.BlockTableId, OpenMode.ForRead);

                    BlockTableRecord btr3 = (BlockTableRecord)tr4.GetObject(bt3[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

                    Circle line13 = new Circle();
                    line13.SetDatabaseDefaults();
                    line13.Center = new Point3d(49.2, 27.174, 246.104);
                    line13.Radius = 94.12;
                    // Only the first circle gets its own linetype scale; the second keeps the
                    // value set by SetDatabaseDefaults.
                    line13.LinetypeScale = 213.40000;
                    btr3.AppendEntity(line13);
                    tr4.AddNewlyCreatedDBObject(line13, true);
                    Circle line2 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    line2.SetDatabaseDefaults();
                    line2.Center = new Point3d(143.157, 164.163, 107.730);
                    line2.Radius = 213.96;
                    btr3.AppendEntity(line2);
                    tr4.AddNewlyCreatedDBObject(line2, true);

                    // The original current linetype is restored inside the same transaction, so
                    // the commit saves both the circles and the unchanged setting.
                    lineDatabase.Celtype = ltypeId1; tr4.Commit();
                }
            }
        }

        /// <summary>
        /// Adds one fixed line to model space, and only when gate 8632 is off; with the gate on the
        /// method does nothing.
        /// </summary>
        public static void CreateLine()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8632))
            {

            }
            else
            {
                Database lineDatabase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr1 = lineDatabase.TransactionManager.StartTransaction())
                {
                    BlockTable bt1 = (BlockTable)tr1.GetObject(lineDatabase.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr2 = (BlockTableRecord)tr1.GetObject(bt1[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    //creating line
                    Autodesk.AutoCAD.DatabaseServices.Line line1 = new Autodesk.AutoCAD.DatabaseServices.Line(new Point3d(85.970, 243.61, 205.12600), new Point3d(35.119, 2.16500, 7.19700));
                    // SetDatabaseDefaults gives the line the database's current layer, colour and
                    // linetype before it is appended.
                    line1.SetDatabaseDefaults();
                    btr2.AppendEntity(line1);
                    tr1.AddNewlyCreatedDBObject(line1, true);
                    tr1.Commit();
                }
            }
        }

        public static void RunEleventhHelper()
        {
            DrawModelSpacePolyline();
        }

        public static void RunTwelfthHelper()
        {
            ShowCrossingSelectionCount4();
        }

        public static void RunThirteenthHelper()
        {
            RunPrimaryRoutine();
        }

        /// <summary>
        /// With gate 8636 off, prompts for a selection filtered to two entity types and shows how
        /// many objects were chosen.
        /// </summary>
        public static void SelectEntitiesAndReport3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8636))
            {

            }
            else
            {
                Editor ed2 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                // Four filter entries: DxfCode.Operator values from GetOpenTagPrefix and GetOrText
                // wrap two DxfCode.Start entity-type names, so the two operators must form a
                // matching open/close pair for the filter to be accepted.
                TypedValue[] tv = new TypedValue[4];
                tv.SetValue(new TypedValue((int)DxfCode.Operator, GetOpenTagPrefix()), 0);
                tv.SetValue(new TypedValue((int)DxfCode.Start, GetTextTypeName2()), 1);
                tv.SetValue(new TypedValue((int)DxfCode.Start, GetMtextTypeName()), 2);
                tv.SetValue(new TypedValue((int)DxfCode.Operator, GetOrText()), 3);


                SelectionFilter sf = new SelectionFilter(tv);
                PromptSelectionResult selRes = ed2.GetSelection(sf);
                // Any status other than OK, such as a cancelled prompt, shows the notice text
                // instead of a count.
                if (selRes.Status == PromptStatus.OK)
                {
                    SelectionSet selSet = selRes.Value;
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionCountLabel() + selSet.Count);

                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionNoticeText());
                }
            }
        }

        public static void RunFourteenthHelper()
        {
            DrawArcDimension();
        }

        public static void RunFifteenthHelper()
        {
            RunAuxiliaryRoutine();
        }

        public static void RunSixteenthHelper()
        {
            ExecuteStageFive();
        }

        public static void RunSeventeenthHelper()
        {
            DeleteNamedView4();
        }

        /// <summary>
        /// Decodes the same three bytes as GetOpenTagPrefix with the same encoding, so both return
        /// equal strings.
        /// </summary>
        public static String GetOpenTagPrefixUtf8()
        {
            Byte[] prefixBytes = new byte[3];
            prefixBytes[0] = 60;
            prefixBytes[1] = 111;
            prefixBytes[2] = 114;
            return Encoding.UTF8.GetString(prefixBytes);
        }

        /// <summary>
        /// Adds one text entity to model space only when gate 8640 is off; its content comes from
        /// GetHelloWorldText.
        /// </summary>
        public static void CreateText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8640))
            {

            }
            else
            {
                Database lineDatabase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr1 = lineDatabase.TransactionManager.StartTransaction())
                {
                    BlockTable bt1 = (BlockTable)tr1.GetObject(lineDatabase.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr2 = (BlockTableRecord)tr1.GetObject(bt1[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    //creating text
                    DBText acdT = new DBText();
                    acdT.SetDatabaseDefaults();
                    acdT.Position = new Point3d(91.212, 172.30, 232.23);
                    // Height is in drawing units.
                    acdT.Height = 96.37000;
                    acdT.TextString = GetHelloWorldText();
                    btr2.AppendEntity(acdT);
                    tr1.AddNewlyCreatedDBObject(acdT, true);
                    tr1.Commit();
                }
            }
        }

        public static void RunEighteenthHelper()
        {
            DrawArcDimension2();
        }

        public static void RunNineteenthHelper()
        {
            InvokeCb9Step();
        }

        /// <summary>
        /// Adds one arc dimension to model space only when gate 8644 is off, labelled with
        /// DecodeUtf8Tag and drawn in the database's current dimension style.
        /// </summary>
        public static void CreateArcDimension()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8644))
            {

            }
            else
            {
                Database lineDatabase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr1 = lineDatabase.TransactionManager.StartTransaction())
                {
                    BlockTable bt1 = (BlockTable)tr1.GetObject(lineDatabase.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr2 = (BlockTableRecord)tr1.GetObject(bt1[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    // Create the arc dimension
                    ArcDimension arcDim = new ArcDimension(new Autodesk.AutoCAD.Geometry.Point3d(88.199, 93.232, 182.225),
                                                        new Autodesk.AutoCAD.Geometry.Point3d(227.155, 176.29, 22.990),
                                                       new Autodesk.AutoCAD.Geometry.Point3d(107.94000, 102.51000, 220.14800),
                                                       new Autodesk.AutoCAD.Geometry.Point3d(121.99000, 34.10000, 175.38000),
                                                       DecodeUtf8Tag(),
                                                       lineDatabase.Dimstyle);
                    // You must call SetDatabaseDefaults() on the dimension
                    arcDim.SetDatabaseDefaults();

                    // Append the dimension to the BlockTableRecord
                    // using the AppendEntity method
                    btr2.AppendEntity(arcDim);

                    // Add the new object to the transaction
                    tr1.AddNewlyCreatedDBObject(arcDim, true);
                    // Commit makes both the AppendEntity and AddNewlyCreatedDBObject calls above
                    // permanent.
                    tr1.Commit();
                }
            }
        }

        /// <summary>
        /// Passes all four arguments unchanged to ZoomViewToPoints2, so the same origin and
        /// zero-scale rules apply.
        /// </summary>
        public static void ForwardZoomToPoints(Autodesk.AutoCAD.Geometry.Point3d p1
                                              , Autodesk.AutoCAD.Geometry.Point3d p2, Autodesk.AutoCAD.Geometry.Point3d p0, double scale)
        {
            ZoomViewToPoints2(p1, p2, p0, scale);
        }

        public static void RunTwentiethHelper()
        {
            CreateCircleInNewDocument();
        }

        public static void RunTwentyFirstHelper()
        {
            PurgeLayerByName2();
        }

        public static void RunTwentySecondHelper()
        {
            SetTextStyleFonts3();
        }

        public static void RunTwentyThirdHelper()
        {
            ExecuteStageFour();
        }

        public static void RunTwentyFourthHelper()
        {
            ShowAngleBetweenPoints2();
        }

        /// <summary>
        /// Bytes 0 to 16 are written only on the gate-off branch and bytes 17 to 32 always; the
        /// whole 33-byte array is then decoded as UTF-8.
        /// </summary>
        public static String GetLinetypeFilePath2()
        {
            Byte[] pathBytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(8648))
            {
            }
            else
            {
                pathBytes = new byte[33];
                pathBytes[0] = 99;
                pathBytes[1] = 58;
                pathBytes[2] = 92;
                pathBytes[3] = 109;
                pathBytes[4] = 121;
                pathBytes[5] = 32;
                pathBytes[6] = 100;
                pathBytes[7] = 111;
                pathBytes[8] = 99;
                pathBytes[9] = 117;
                pathBytes[10] = 109;
                pathBytes[11] = 101;
                pathBytes[12] = 110;
                pathBytes[13] = 116;
                pathBytes[14] = 115;
                pathBytes[15] = 92;
                pathBytes[16] = 67;
            }
            pathBytes[17] = 111;
            pathBytes[18] = 108;
            pathBytes[19] = 111;
            pathBytes[20] = 114;
            pathBytes[21] = 76;
            pathBytes[22] = 105;
            pathBytes[23] = 110;
            pathBytes[24] = 101;
            pathBytes[25] = 116;
            pathBytes[26] = 121;
            pathBytes[27] = 112;
            pathBytes[28] = 101;
            pathBytes[29] = 46;
            pathBytes[30] = 108;
            pathBytes[31] = 97;
            pathBytes[32] = 115;
            return Encoding.UTF8.GetString(pathBytes);
        }


        /// <summary>
        /// Three fixed bytes decoded as UTF-8, rebuilt on every call.
        /// </summary>
        public static String GetClosingTagSuffix()
        {
            Byte[] suffixBytes = new byte[3];
            suffixBytes[0] = 111;
            suffixBytes[1] = 114;
            suffixBytes[2] = 62;
            return Encoding.UTF8.GetString(suffixBytes);
        }

        public static void RunTwentyFifthHelper()
        {
            DeleteViewByName();
        }

        /// <summary>
        /// Passes all four arguments unchanged to ForwardPoints.
        /// </summary>
        public static void ForwardZoomToPointsAlt(Autodesk.AutoCAD.Geometry.Point3d p1
                                              , Autodesk.AutoCAD.Geometry.Point3d p2, Autodesk.AutoCAD.Geometry.Point3d p0, double scale)
        {
            ForwardPoints(p1, p2, p0, scale);
        }


        /// <summary>
        /// Six fixed bytes decoded as UTF-8; ZoomViewToPoints2 uses the result as the system
        /// variable name it reads.
        /// </summary>
        public static String GetCvportTableName()
        {
            Byte[] nameBytes = new byte[6];
            nameBytes[0] = 67;
            nameBytes[1] = 86;
            nameBytes[2] = 80;
            nameBytes[3] = 79;
            nameBytes[4] = 82;
            nameBytes[5] = 84;
            return Encoding.UTF8.GetString(nameBytes);
        }

        /// <summary>
        /// Adds one text entity of height 9.235 to model space only when gate 8652 is off; its
        /// content comes from GetHelloWorldText2.
        /// </summary>
        public static void CreateDbText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8652))
            {

            }
            else
            {
                Database lineDatabase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr6 = lineDatabase.TransactionManager.StartTransaction())
                {
                    BlockTable bt3 = (BlockTable)tr6.GetObject(lineDatabase.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr3 = (BlockTableRecord)tr6.GetObject(bt3[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    //creating text
                    DBText text3 = new DBText();
                    text3.SetDatabaseDefaults();
                    text3.Position = new Point3d(164.115, 253.20, 189.67);
                    text3.Height = 9.23500;
                    text3.TextString = GetHelloWorldText2();
                    btr3.AppendEntity(text3);
                    tr6.AddNewlyCreatedDBObject(text3, true);
                    tr6.Commit();
                }
            }
        }

        /// <summary>
        /// Encoding.UTF32 is little-endian with four bytes per character, so the 32 bytes decode to
        /// eight characters. Bytes 0 to 15 are written only on the gate-off branch and bytes 16 to
        /// 31 always.
        /// </summary>
        public static String GetAcadDwtFileName()
        {
            Byte[] fileNameBytes = default(byte[]);
            if (FeatureFlags2.FeatureGate.IsEnabled(8656))
            {
            }
            else
            {
                fileNameBytes = new byte[32];
                fileNameBytes[0] = 97;
                fileNameBytes[1] = 0;
                fileNameBytes[2] = 0;
                fileNameBytes[3] = 0;
                fileNameBytes[4] = 99;
                fileNameBytes[5] = 0;
                fileNameBytes[6] = 0;
                fileNameBytes[7] = 0;
                fileNameBytes[8] = 97;
                fileNameBytes[9] = 0;
                fileNameBytes[10] = 0;
                fileNameBytes[11] = 0;
                fileNameBytes[12] = 100;
                fileNameBytes[13] = 0;
                fileNameBytes[14] = 0;
                fileNameBytes[15] = 0;
            }
            fileNameBytes[16] = 46;
            fileNameBytes[17] = 0;
            fileNameBytes[18] = 0;
            fileNameBytes[19] = 0;
            fileNameBytes[20] = 100;
            fileNameBytes[21] = 0;
            fileNameBytes[22] = 0;
            fileNameBytes[23] = 0;
            fileNameBytes[24] = 119;
            fileNameBytes[25] = 0;
            fileNameBytes[26] = 0;
            fileNameBytes[27] = 0;
            fileNameBytes[28] = 116;
            fileNameBytes[29] = 0;
            fileNameBytes[30] = 0;
            fileNameBytes[31] = 0;
            return Encoding.UTF32.GetString(fileNameBytes);
        }

        /// <summary>
        /// The encoding comes from the code page returned by
        /// FeatureFlags2.FeatureGate.GetCodePage(170), so the same two bytes can decode differently
        /// under different code pages.
        /// </summary>
        public static String GetEmptyTagMarker()
        {
            Byte[] markerBytes = new byte[2];
            markerBytes[0] = 60;
            markerBytes[1] = 62;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(markerBytes);
        }

        /// <summary>
        /// Deletes a named view from the active database with no feature gate. Existence is checked
        /// with the name from GetViewNameUtf8, but the record is fetched by the name from
        /// GetViewNameAnsi, so that second name must also be present in the table for the lookup to
        /// succeed. When the check fails, the transaction ends uncommitted and nothing changes.
        /// </summary>
        public static void DeleteNamedView3()
        {
            Database myDatabase;
            myDatabase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr5 = myDatabase.TransactionManager.StartTransaction())
            {
                ViewTable vt;
                vt = (ViewTable)tr5.GetObject(myDatabase.ViewTableId,
                                              OpenMode.ForRead);
                if (vt.Has("" + GetViewNameUtf8()))
                {
                    // The table is upgraded to write before the record is opened for write and
                    // erased, so the table can change in the same transaction.
                    vt.UpgradeOpen();
                    ViewTableRecord vttr = (ViewTableRecord)tr5.GetObject(vt["" + GetViewNameAnsi()], OpenMode.ForWrite);
                    vttr.Erase();
                    tr5.Commit();
                }
            }
        }

        /// <summary>
        /// With gate 8660 on, opens a new document from the template named by GetTemplateFileName,
        /// draws one circle in its model space and then makes it the active document. The document
        /// is locked while its database is edited, because it is not the active document at that
        /// point. The lock and transaction are both released before the switch.
        /// </summary>
        public static void CreateCircleInNewDocument()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8660))
            {
                DocumentCollection acDocMgr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
                Document newDoc = acDocMgr.Add(GetTemplateFileName());
                Database newDb = newDoc.Database;
                using (DocumentLock docLock = newDoc.LockDocument())
                {
                    using (Transaction myTrans = newDb.TransactionManager.StartTransaction())
                    {
                        BlockTable bt = (BlockTable)myTrans.GetObject(newDb.BlockTableId, OpenMode.ForRead);
                        BlockTableRecord btr = (BlockTableRecord)myTrans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                        Circle line = new Circle();
                        line.SetDatabaseDefaults();
                        line.Center = new Point3d(243.243, 228.16700, 22.46000);
                        line.Radius = 188.10900;
                        btr.AppendEntity(line);
                        myTrans.AddNewlyCreatedDBObject(line, true);
                        myTrans.Commit();
                    }
                }
                // Activation happens after the lock's using block ends, so the new document is not
                // still locked when it becomes active.
                acDocMgr.MdiActiveDocument = newDoc;
            }
        }

        /// <summary>
        /// Forwards with no arguments to DrawLineInModelSpace.
        /// </summary>
        public static void RunTwentySixthHelper()
        {
            DrawLineInModelSpace();
        }
    }
}
