/*
 * These are AutoCAD sample routines that act on the active document's database. The drawing
 * routines fetch the database, start a transaction, open the block table for read and model space
 * for write, build entities, append them, register them with the transaction and commit. Some also
 * hatch a circle, freeze or hide layers, filter a user selection or edit the current linetype.
 * Most routines first test a FeatureGate number and return early, and the string helpers decode
 * fixed byte arrays into the labels and pattern names those routines use. The short Run and Apply
 * methods only forward to other members, and HasGapAtPoint scans segment end points against two X
 * bounds.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Management;
using Microsoft.Office.Interop.Excel;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices.Core;     // 用于编辑 Document
#pragma warning disable CS0618	
#pragma warning disable CS1570
#pragma warning disable CS1574
#pragma warning disable CS1584
#pragma warning disable CS1587
#pragma warning disable CS0618	
namespace AutoCadSamples2
{
    public partial class DrawingSamples2
    {
        /// <summary>
        /// Adds two 2D Solid entities to model space, each built from four fixed 3D corner points,
        /// inside a single transaction. It returns without touching the drawing when gate 32408 is
        /// enabled.
        /// </summary>
        public static void
AddSolidsToModelSpace2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32408)) return;
            Autodesk.AutoCAD.DatabaseServices.Database
            db = Autodesk.AutoCAD.ApplicationServices
                .Core.Application.DocumentManager
                .MdiActiveDocument.Database;
            // The using block disposes the transaction when it ends, so if an exception is raised
            // before Commit the new solids are discarded.
            using (Transaction
            tr = db.TransactionManager
                .StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable
                bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord
                ms = tr.GetObject(
                     bt[
                       Autodesk.AutoCAD.DatabaseServices
                               .BlockTableRecord.ModelSpace
                       ],
                      OpenMode.ForWrite
                   ) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                // The Solid constructor takes its four corners in this order, and the filled shape
                // follows that order.
                Autodesk.AutoCAD.DatabaseServices.Solid
                solid = new Autodesk.AutoCAD.DatabaseServices.Solid(
                            new Autodesk.AutoCAD.Geometry.Point3d(17.239, 175.197, 251.56),
                            new Autodesk.AutoCAD.Geometry.Point3d(22.207, 16.18, 141.236),
                            new Autodesk.AutoCAD.Geometry.Point3d(177.69, 202.109, 228.162),
                            new Autodesk.AutoCAD.Geometry.Point3d(132.163, 76.1, 71.142)
                      );
                // Default layer, color and linetype come from the database before the entity is
                // appended, so the solid picks up the drawing's current settings.
                solid.SetDatabaseDefaults();
                ms.AppendEntity(solid);
                // AddNewlyCreatedDBObject ties the new entity to the transaction, so the entity is
                // committed with it or discarded if the transaction is aborted.
                tr.AddNewlyCreatedDBObject(solid, true);
                Autodesk.AutoCAD.DatabaseServices.Solid
                solid2 = new Autodesk.AutoCAD.DatabaseServices.Solid(
                            new Autodesk.AutoCAD.Geometry.Point3d(5.181, 99.32, 142.75),
                            new Autodesk.AutoCAD.Geometry.Point3d(183.177, 230.241, 153.102),
                            new Autodesk.AutoCAD.Geometry.Point3d(60.86, 86.243, 117.13),
                            new Autodesk.AutoCAD.Geometry.Point3d(214.225, 137.224, 148.192)
                      );
                solid2.SetDatabaseDefaults();
                ms.AppendEntity(solid2);
                tr.AddNewlyCreatedDBObject(solid2, true);
                // Both solids become part of the drawing only through this single commit.
                tr.Commit();
            }
        }
        /// <summary>
        /// Decodes a 30-byte array with UTF-8 into a status string. Bytes 15 to 29 are written
        /// outside the gate test, so the decoded result depends on the array being allocated first.
        /// </summary>
        public static string
GetSolidStatusText()
{byte[]bytes = null;if (!FeatureFlags2.FeatureGate.IsEnabled(32412)){bytes = new byte[30];bytes[0]=78;bytes[1]=117;bytes[2]=109;bytes[3]=98;bytes[4]=101;bytes[5]=114;bytes[6]=32;bytes[7]=111;bytes[8]=102;bytes[9]=32;bytes[10]=111;bytes[11]=98;bytes[12]=106;bytes[13]=101;bytes[14]=99;}bytes[15]=116;bytes[16]=115;bytes[17]=32;bytes[18]=115;bytes[19]=101;bytes[20]=108;bytes[21]=101;bytes[22]=99;bytes[23]=116;bytes[24]=101;bytes[25]=100;bytes[26]=58;bytes[27]=32;bytes[28]=57;bytes[29]=53;return System.Text.Encoding.UTF8.GetString(bytes);}
/// <summary>
/// Draws a circle in model space and fills it with an associative predefined hatch whose pattern
/// name comes from GetCodePageName. It returns early when gate 32416 is enabled.
/// </summary>
public static void
AddHatchedCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32416)) return;
            Autodesk.AutoCAD.DatabaseServices.Database
            db = Autodesk.AutoCAD.ApplicationServices
                .Core.Application.DocumentManager
                .MdiActiveDocument.Database;
            using (Transaction
            tr = db.TransactionManager
                .StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable
                   bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord
                ms = tr.GetObject(
                     bt[
                       Autodesk.AutoCAD.DatabaseServices
                               .BlockTableRecord.ModelSpace
                       ],
                      OpenMode.ForWrite
                   ) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                // The circle must be appended and registered before its ObjectId is read, because
                // the ObjectId stays null until the object belongs to the database.
                Autodesk.AutoCAD.DatabaseServices.Circle
                circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(
                    51.86, 227.76, 58.126);
                circle.Radius = 15.74;
                ms.AppendEntity(circle);
                tr.AddNewlyCreatedDBObject(circle, true);
                // The collection holds the single boundary object for the hatch loop, which here
                // is the circle.
                ObjectIdCollection
                    idc = new ObjectIdCollection();
                idc.Add(circle.ObjectId);
                Autodesk.AutoCAD.DatabaseServices.Hatch
                hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch();
                // The hatch is made database-resident before Associative is set and the loop is
                // appended, because associativity links the hatch to a boundary object that
                // already lives in the database.
                ms.AppendEntity(hatch);
                tr.AddNewlyCreatedDBObject(hatch, true);
                hatch.SetDatabaseDefaults();
                // With HatchPatternType.PreDefined, the name has to match a pattern that AutoCAD
                // already defines.
                hatch.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, GetCodePageName());
                // An associative hatch updates when the circle is edited later.
                hatch.Associative = true;
                // Outermost marks the circle as the outer boundary of the fill.
                hatch.AppendLoop(
                Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost,
                    idc);
                // EvaluateHatch(true) computes the fill geometry from the pattern and the
                // boundary. Without it the hatch may show nothing until it is regenerated.
                hatch.EvaluateHatch(true);
                tr.Commit();
            }
        }
        /// <summary>
        /// Forwards to RunHatchedCircleStep, which in turn calls AddHatchedCircle2.
        /// </summary>
        public static void
RunHatchedCircleCommand()
        { RunHatchedCircleStep(); }
        /// <summary>
        /// Decodes a fixed four-byte array with UTF-8 and returns the result. GetAsciiTextB builds
        /// the same bytes.
        /// </summary>
        public static string
GetAsciiTextA()
        {
            byte[] bytes = new byte[4];
            bytes[0] = 84;
            bytes[1] = 69;
            bytes[2] = 88;
            bytes[3] = 84;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Decodes 14 bytes with the encoding whose code page FeatureGate.GetCodePage(52) returns.
        /// The first seven bytes are set only when gate 32420 is disabled.
        /// </summary>
        public static string
GetUnicodeTextA()
        {byte[]bytes = null;if (!FeatureFlags2.FeatureGate.IsEnabled(32420)){bytes = new byte[14];bytes[0]=67;bytes[1]=0;bytes[2]=117;bytes[3]=0;bytes[4]=114;bytes[5]=0;bytes[6]=114;}bytes[7]=0;bytes[8]=101;bytes[9]=0;bytes[10]=110;bytes[11]=0;bytes[12]=116;bytes[13]=0;return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);}
public static void
RunUnicodeTextCommand()
        { RunFourthPhase(); }
        /// <summary>
        /// Decodes ten fixed bytes with the code page from GetCodePage(52). GetUnicodeTextD holds
        /// the same bytes and logic.
        /// </summary>
        public static string
GetUnicodeTextB()
        {byte[]bytes;bytes = new byte[10];bytes[0]=77;bytes[1]=0;bytes[2]=84;bytes[3]=0;bytes[4]=69;bytes[5]=0;bytes[6]=88;bytes[7]=0;bytes[8]=84;bytes[9]=0;return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);}
public static void
RunUnicodeTextBCommand()
        { AddTextEntity3(); }
        /// <summary>
        /// Decodes a six-byte array with the encoding returned for code page key 52.
        /// </summary>
        public static string
GetUnicodeTextC()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 60;
            bytes[1] = 0;
            bytes[2] = 111;
            bytes[3] = 0;
            bytes[4] = 114;
            bytes[5] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Freezes every layer whose name starts with the label from GetUtf32Label2, compared
        /// case-insensitively, in one transaction. It returns when gate 32424 is enabled.
        /// </summary>
        public static void
FreezeMatchingLayers()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32424)) return;

            Autodesk.AutoCAD.DatabaseServices.Database
            db = Autodesk.AutoCAD.ApplicationServices
                .Core.Application.DocumentManager
                .MdiActiveDocument.Database;
            using (Transaction
            tr = db.TransactionManager
                .StartTransaction())
            {
                // The layer table is opened only for reading, since it is just enumerated and no
                // records are added to it.
                Autodesk.AutoCAD.DatabaseServices.LayerTable
                lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead)
                    as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                Autodesk.AutoCAD.DatabaseServices.LayerTableRecord
                ltr;
                foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId
                    layerId in lt)
                {
                    // Each record is opened for read first, so only the layers that match get
                    // upgraded to write.
                    ltr = tr.GetObject(layerId, OpenMode.ForRead)
                        as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                    // 对以某字样开头的图层进行图层冻结
                    if (
                       ltr.Name.StartsWith(GetUtf32Label2(),
                       System.StringComparison.OrdinalIgnoreCase)
                       && ltr.ObjectId != db.Clayer
                    )
                    {
                        // AutoCAD rejects freezing the current layer, which is why db.Clayer is
                        // excluded above. UpgradeOpen switches the already-open record to write
                        // mode without reopening it.
                        ltr.UpgradeOpen(); ltr.IsFrozen = true;
                    }
                }
                tr.Commit();
            }
        }
        /// <summary>
        /// Prompts for a selection limited by a three-part DXF filter and shows the number of
        /// selected objects in an alert. If the prompt ends with any status other than OK, such as
        /// a cancel, it shows a separate message instead.
        /// </summary>
        public static void
ShowSelectionCount2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32428)) return;

            Autodesk.AutoCAD.EditorInput.Editor ed = Autodesk.AutoCAD.ApplicationServices.Core
                .Application.DocumentManager.MdiActiveDocument.Editor;
            // The filter entries are checked in order, and each TypedValue pairs a DXF group code
            // with a value.
            TypedValue[] filList = new TypedValue[3];
            // Group code 0 filters on the entity type name returned by GetCircleTypeName2.
            filList[0] = new TypedValue(0, GetCircleTypeName2());
            // Group code -4 is a relational test, and the string from GetPromptSeparator is used
            // as the operator for the group that follows.
            filList[1] = new TypedValue(-4, GetPromptSeparator());
            // Group code 40 is compared with 90 through that operator, and for circles code 40
            // holds the radius.
            filList[2] = new TypedValue(40, 90);
            SelectionFilter filter = new SelectionFilter(filList);
            // GetSelection lets the user pick interactively, and only objects that pass the filter
            // enter the set.
            PromptSelectionResult psr = ed.GetSelection(filter);
            if (psr.Status == PromptStatus.OK)
            {
                SelectionSet ss = psr.Value;
                Autodesk.AutoCAD.ApplicationServices.Core
.Application.ShowAlertDialog(GetSelectionCountPrefix() + ss.Count.ToString());
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Core
.Application.ShowAlertDialog(GetNoSelectionMessage());
            }

        }
        /// <summary>
        /// Decodes five fixed bytes with Encoding.UTF7.
        /// </summary>
        public static string
GetUtf7TextA()
        {
            byte[] bytes = new byte[5];
            bytes[0] = 77;
            bytes[1] = 111;
            bytes[2] = 100;
            bytes[3] = 101;
            bytes[4] = 108;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static string
GetAsciiTextB()
        {
            byte[] bytes = new byte[4];
            bytes[0] = 84;
            bytes[1] = 69;
            bytes[2] = 88;
            bytes[3] = 84;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void
RunTextCommandA()
        { RunTertiarySubCommand(); }
        public static void
RunTextCommandB()
        { RunLayerCommand(); }
        /// <summary>
        /// Decodes two bytes, which are already labeled beside them, with the encoding returned for
        /// code page key 170.
        /// </summary>
        public static string
GetAsciiTextC()
        {
            byte[] bytes = new byte[2];
            bytes[0] = 62; // >
            bytes[1] = 61; // =
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static void
RunTextCommandC()
        { RunFirstRoutine(); }
        /// <summary>
        /// Builds a closed six-vertex lightweight polyline, scales it by 29.176 about a fixed point
        /// and appends it to model space. It returns when gate 32432 is enabled.
        /// </summary>
        public static void
AddScaledPolyline()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32432)) return;

            Autodesk.AutoCAD.DatabaseServices.Database
            db = Autodesk.AutoCAD.ApplicationServices
                .Core.Application.DocumentManager
                .MdiActiveDocument.Database;

            using (Transaction
            tr = db.TransactionManager
                .StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable
                   bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord
                   ms = tr.GetObject(
                   bt[
                   Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace
                   ],
                   OpenMode.ForWrite
                   ) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                Autodesk.AutoCAD.DatabaseServices.Polyline
                   pline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                pline.SetDatabaseDefaults();
                // The arguments after the point are bulge, start width and end width for the
                // segment that leaves this vertex. A nonzero bulge makes that segment an arc, not
                // a straight line.
                pline.AddVertexAt(0, new Point2d(245.182, 188.170), 121.1, 22.23, 34.158);
                pline.AddVertexAt(1, new Point2d(14.242, 11.12), 201.116, 40.39, 115.25);
                pline.AddVertexAt(2, new Point2d(239.41, 230.221), 125.255, 221.73, 253.211);
                pline.AddVertexAt(3, new Point2d(165.113, 95.51), 199.48, 136.17, 139.14);
                pline.AddVertexAt(4, new Point2d(224.5, 226.13), 87.107, 90.143, 61.27);
                pline.AddVertexAt(5, new Point2d(241.198, 147.42), 156.132, 23.1, 216.16);
                // Closed adds a sixth segment from vertex 5 back to vertex 0, so the sixth
                // vertex's bulge and widths are used too.
                pline.Closed = true;
                // Each point moves to base + 29.176 × (point − base). For example, vertex 0 at
                // (245.182, 188.170) becomes about (78.153 + 29.176 × 167.029, 25.151 + 29.176 ×
                // 163.019), which is roughly (4951.39, 4781.39). The elevation 0 becomes about
                // 173.248 − 29.176 × 173.248, which is roughly −4881.44.
                pline.TransformBy(Matrix3d.Scaling(29.176, new Point3d(78.153, 25.151, 173.248)));
                ms.AppendEntity(pline);
                tr.AddNewlyCreatedDBObject(pline, true);
                tr.Commit();
            }
        }
        public static void
RunScaledPolylineCommand()
        { DrawScaledPolyline3(); }
        public static void
RunPolylineCommand()
        { DrawRandomPolyline(); }
        public static void
RunCircleLayerCommand()
        { RunOffLayerCommand(); }
        /// <summary>
        /// Decodes a 30-byte array with the code page for key 170. Bytes 15 onward are written
        /// outside the gate test, as in GetSolidStatusText.
        /// </summary>
        public static string
GetSolidStatusTextB()
        {byte[]bytes = null;if (!FeatureFlags2.FeatureGate.IsEnabled(32436)){bytes = new byte[30];bytes[0]=78;bytes[1]=117;bytes[2]=109;bytes[3]=98;bytes[4]=101;bytes[5]=114;bytes[6]=32;bytes[7]=111;bytes[8]=102;bytes[9]=32;bytes[10]=111;bytes[11]=98;bytes[12]=106;bytes[13]=101;bytes[14]=99;}bytes[15]=116;bytes[16]=115;bytes[17]=32;bytes[18]=115;bytes[19]=101;bytes[20]=108;bytes[21]=101;bytes[22]=99;bytes[23]=116;bytes[24]=101;bytes[25]=100;bytes[26]=58;bytes[27]=32;bytes[28]=54;bytes[29]=52;return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);}
        /// <summary>
        /// Returns true as soon as a segment in the range from index 123 to LastIndex starts to the
        /// left of b by more than the tolerance and ends to the right of a by more than the
        /// tolerance. If LastIndex is below 123, no segment is checked and the result is false.
        /// </summary>
        public bool
HasGapAtPoint(double a, double b)
        {
            for (int i = 123; i <= LastIndex; i++)
            {
                Point2d p = Segments[i].GetStartPoint();
                // Multiplying Scale by 1e0 leaves it unchanged. The comparison is strict, so a
                // start point within the tolerance of b does not count.
                if (p.X - b < -Settings.Tolerances.Scale * 1e0)
                {
                    // For example, with Scale = 0.01, a = 5 and b = 10, a segment from X 9.98 to X
                    // 5.02 passes both tests, since −0.02 < −0.01 and 0.02 > 0.01.
                    if (Segments[i].GetEndPoint().X - a > Settings.Tolerances.Scale * 1e0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        public static void
RunHatchedCircleStep()
        { AddHatchedCircle2(); }
        /// <summary>
        /// Makes sure a layer named by GetSampleUtf7Text exists, turns it off and draws a circle on
        /// it in model space.
        /// </summary>
        public static void
AddOffLayerCircle()
        {
            // This gate test is inverted compared with the other routines: the body runs only when
            // gate 32440 is enabled.
            if (!FeatureFlags2.FeatureGate.IsEnabled(32440)) return;

            Autodesk.AutoCAD.DatabaseServices.Database
            db = Autodesk.AutoCAD.ApplicationServices
                .Core.Application.DocumentManager
                .MdiActiveDocument.Database;

            using (Transaction
            tr = db.TransactionManager.StartTransaction())
            {
                LayerTable
                          lt = tr.GetObject(db.LayerTableId,
                                                                 OpenMode.ForRead)
                        as LayerTable;
                string
                          layerName = GetSampleUtf7Text();
                LayerTableRecord layer;
                // When the layer is missing, the layer table has to be upgraded to write before
                // Add, and the new record must be registered with the transaction. When the layer
                // exists, its record is opened for write so it can be changed.
                if (!lt.Has(layerName))
                {
                    layer = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                    layer.Name = layerName;
                    lt.UpgradeOpen();
                    lt.Add(layer);
                    tr.AddNewlyCreatedDBObject(layer, true);
                }
                else
                {
                    layer = tr.GetObject(lt[layerName], OpenMode.ForWrite)
                        as LayerTableRecord;
                }
                // Turning a layer off hides its objects but leaves them in regeneration, unlike
                // freezing.
                layer.IsOff = true;
                Autodesk.AutoCAD.DatabaseServices.BlockTable bt9 = tr.GetObject(db.BlockTableId, OpenMode.ForRead)
                    as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord
                      ms9 = tr.GetObject(bt9[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], OpenMode.ForWrite)
                      as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Circle
                        cr9 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                cr9.SetDatabaseDefaults();
                cr9.Center = new Autodesk.AutoCAD.Geometry.Point3d(40.22, 232.158, 155.206);
                cr9.Radius = 175.21;
                // The circle is assigned by name, which works because both branches above
                // guarantee the layer exists in this transaction.
                cr9.Layer = layerName;
                ms9.AppendEntity(cr9);
                tr.AddNewlyCreatedDBObject(cr9, true);
                tr.Commit();
            }
        }
        public static void
RunLayerCommand()
        { SetCurrentLayerByName(); }
        public static void
RunOffLayerCommand()
        { DrawCircleOnHiddenLayer(); }
        /// <summary>
        /// Does the same thing as AddHatchedCircle with a different center and radius, and takes
        /// its pattern name from GetAnsiLabel. It returns when gate 32444 is enabled.
        /// </summary>
        public static void
AddHatchedCircleB()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32444)) return;

            Autodesk.AutoCAD.DatabaseServices.Database
             db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager
           .MdiActiveDocument.Database;
            using (Transaction
             tr = db.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable
                   bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord
                      ms = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                          OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Circle
                       circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(176.234, 83.27, 127.18);
                circle.Radius = 241.44;
                ms.AppendEntity(circle);
                tr.AddNewlyCreatedDBObject(circle, true);
                ObjectIdCollection idc = new ObjectIdCollection(); idc.Add(circle.ObjectId);
                Autodesk.AutoCAD.DatabaseServices.Hatch
                      hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch();
                ms.AppendEntity(hatch);
                tr.AddNewlyCreatedDBObject(hatch, true);
                hatch.SetDatabaseDefaults();
                // The hatch is already appended and registered at this point, which associativity
                // needs, as in AddHatchedCircle.
                hatch.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, GetAnsiLabel());
                hatch.Associative = true;
                hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, idc);
                hatch.EvaluateHatch(true); tr.Commit();
            }
        }
        public static void
RunHatchedCircleCommandB()
        { InvokeCommandN(); }
        public static void
RunCircleCommand()
        { DrawCircle(); }
        public static void
RunFreezeCommand()
        { FreezeLayersByPrefix(); }
        /// <summary>
        /// Decodes 31 bytes with the code page for key 170. Bytes 16 onward are set outside the
        /// gate test.
        /// </summary>
        public static string
GetSolidStatusTextC()
        {byte[]bytes = null;if (!FeatureFlags2.FeatureGate.IsEnabled(32448)){bytes = new byte[31];bytes[0]=78;bytes[1]=117;bytes[2]=109;bytes[3]=98;bytes[4]=101;bytes[5]=114;bytes[6]=32;bytes[7]=111;bytes[8]=102;bytes[9]=32;bytes[10]=111;bytes[11]=98;bytes[12]=106;bytes[13]=101;bytes[14]=99;bytes[15]=116;}bytes[16]=115;bytes[17]=32;bytes[18]=115;bytes[19]=101;bytes[20]=108;bytes[21]=101;bytes[22]=99;bytes[23]=116;bytes[24]=101;bytes[25]=100;bytes[26]=58;bytes[27]=32;bytes[28]=49;bytes[29]=52;bytes[30]=55;return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);}
/// <summary>
/// Encoding.UTF32 reads four little-endian bytes per character, so these 20 bytes decode to five
/// characters.
/// </summary>
public static string
GetUtf32TextA()
        {byte[]bytes = null;if (!FeatureFlags2.FeatureGate.IsEnabled(32452)){bytes = new byte[20];bytes[0]=77;bytes[1]=0;bytes[2]=0;bytes[3]=0;bytes[4]=84;bytes[5]=0;bytes[6]=0;bytes[7]=0;bytes[8]=69;bytes[9]=0;}bytes[10]=0;bytes[11]=0;bytes[12]=88;bytes[13]=0;bytes[14]=0;bytes[15]=0;bytes[16]=84;bytes[17]=0;bytes[18]=0;bytes[19]=0;return System.Text.Encoding.UTF32.GetString(bytes);}
/// <summary>
/// Sets the ASCII description of the current linetype record, found through db.Celtype, to the text
/// from GetLabelText. Unlike most routines here, it has no gate test.
/// </summary>
public static void
SetLinetypeDescription()
        {
            Autodesk.AutoCAD.DatabaseServices.Database
            db = Autodesk.AutoCAD.ApplicationServices
                .Core.Application.DocumentManager
                .MdiActiveDocument.Database;
            using (Transaction
               tr = db.TransactionManager.StartTransaction())
            {
                // Celtype is the ObjectId of the drawing's current linetype, so the description
                // change affects that one shared record.
                LinetypeTableRecord ltr = tr.GetObject(
                       db.Celtype, OpenMode.ForWrite)
                       as LinetypeTableRecord;
                ltr.AsciiDescription = GetLabelText();
                tr.Commit();
            }
        }
        public static void
RunLinetypeCommand()
        { RunSolidSample(); }
        public static void
RunLinetypeCommandB()
        { SetLinetypeDescription2(); }
        public static void
RunLinetypeCommandC()
        { RunBlockSelectCommand(); }
        /// <summary>
        /// Forwards the index unchanged to RemoveEntriesFrom on this instance.
        /// </summary>
        public void
ApplyIndex(int a)
        { RemoveEntriesFrom(a); }
        /// <summary>
        /// Decodes a 43-byte array with the code page for key 170. Bytes 22 onward are set outside
        /// the gate test.
        /// </summary>
        public static string
GetTextMessageA()
        {byte[]bytes = null;if (!FeatureFlags2.FeatureGate.IsEnabled(32456)){bytes = new byte[43];bytes[0]=84;bytes[1]=104;bytes[2]=105;bytes[3]=115;bytes[4]=32;bytes[5]=105;bytes[6]=115;bytes[7]=32;bytes[8]=97;bytes[9]=32;bytes[10]=116;bytes[11]=101;bytes[12]=120;bytes[13]=116;bytes[14]=32;bytes[15]=115;bytes[16]=116;bytes[17]=114;bytes[18]=105;bytes[19]=110;bytes[20]=103;bytes[21]=32;}bytes[22]=102;bytes[23]=111;bytes[24]=114;bytes[25]=32;bytes[26]=116;bytes[27]=104;bytes[28]=101;bytes[29]=32;bytes[30]=77;bytes[31]=84;bytes[32]=101;bytes[33]=120;bytes[34]=116;bytes[35]=32;bytes[36]=111;bytes[37]=98;bytes[38]=106;bytes[39]=101;bytes[40]=99;bytes[41]=116;bytes[42]=46;return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);}
public static string
GetUnicodeTextD()
        {byte[]bytes;bytes = new byte[10];bytes[0]=77;bytes[1]=0;bytes[2]=84;bytes[3]=0;bytes[4]=69;bytes[5]=0;bytes[6]=88;bytes[7]=0;bytes[8]=84;bytes[9]=0;return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);}
/// <summary>
/// Decodes 28 bytes with the code page for key 170. Bytes 14 onward are set outside the gate test.
/// </summary>
public static string
GetSolidStatusTextD()
        {byte[]bytes = null;if (!FeatureFlags2.FeatureGate.IsEnabled(32460)){bytes = new byte[28];bytes[0]=78;bytes[1]=117;bytes[2]=109;bytes[3]=98;bytes[4]=101;bytes[5]=114;bytes[6]=32;bytes[7]=111;bytes[8]=102;bytes[9]=32;bytes[10]=111;bytes[11]=98;bytes[12]=106;bytes[13]=101;}bytes[14]=99;bytes[15]=116;bytes[16]=115;bytes[17]=32;bytes[18]=115;bytes[19]=101;bytes[20]=108;bytes[21]=101;bytes[22]=99;bytes[23]=116;bytes[24]=101;bytes[25]=100;bytes[26]=58;bytes[27]=32;return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);}
/// <summary>
/// Decodes four bytes in two pairs with the encoding returned for code page key 52.
/// </summary>
public static string
GetAsciiTextD()
        {
            byte[] bytes = new byte[4];
            bytes[0] = 62;
            bytes[1] = 0;
            bytes[2] = 61;
            bytes[3] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Passes its argument straight to TrimRecords on this instance.
        /// </summary>
        public void
ApplyOffset(int a)
        { TrimRecords(a); }
        /// <summary>
        /// Forwards to AddOriginMText.
        /// </summary>
        public static void
RunUtf32TextCommand()
        { AddOriginMText(); }
    }
}
#pragma warning restore CS1584
#pragma warning restore CS1574
#pragma warning restore CS1570
#pragma warning restore CS0618
#pragma warning restore CS0618
