/*
 * Adds sample entities to the model space of the active drawing's database. It also offers small
 * helpers that turn fixed byte arrays into strings, and one routine that deletes a registry
 * subtree. Each drawing method first checks FeatureGate.IsEnabled with its own number: some return
 * when the gate is on, others when it is off. It then opens one transaction, opens the block table
 * for read and model space for write, appends each new entity and registers it with the
 * transaction, then commits. Many parameterless methods only forward to another method, some
 * through a new DrawingCommands instance.
 */
using System;
using System.Text;
using System.ComponentModel;

using Microsoft.Win32;


using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;

using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;


using FeatureFlags2;

namespace DrawingSamples
{
    public partial class DrawingCommands
    {
/// <summary>
/// 创建多段线
/// </summary>
public static void DrawPolyline ()
        {
            // Returns without drawing when gate 31192 is on. The check has the opposite sense from
            // DrawArcAndHatch, so changing a number or the negation flips which configurations
            // draw.
            if (FeatureGate.IsEnabled(31192))
                return;
            //拿到当前图形数据库
            Database db = AcAp.DocumentManager.MdiActiveDocument.Database;

            // Everything opened or created below belongs to this transaction. Disposing it without
            // Commit, for example after an exception, discards every change, so no partial
            // polyline is left in model space.
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                //以读的方式，打开块表
                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                //以写的方式打开模型空问
                BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                //创建多段线
                Autodesk.AutoCAD.DatabaseServices.Polyline pl = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                // Applies the database's current defaults, such as layer, color and linetype,
                // before any geometry is set.
                pl.SetDatabaseDefaults();

                // Arguments are index, 2D point, bulge, start width and end width of the segment
                // leaving this vertex. A bulge is the tangent of a quarter of the segment's
                // included angle, so 0 gives a straight segment and 1 a semicircle.
                pl.AddVertexAt(0, new Point2d(3.208, 101.161), 30.32, 140.69, 33.44);
                pl.AddVertexAt(1, new Point2d(192.131, 184.154), 252.223, 36.136, 64.147);
                pl.AddVertexAt(2, new Point2d(168.248, 250.6), 39.8, 213.103, 53.193);
                pl.AddVertexAt(3, new Point2d(198.124, 148.139), 195.146, 116.137, 53.34);
                pl.AddVertexAt(4, new Point2d(211.11, 228.172), 42.195, 28.255, 160.41);

                //将多段线添加到块表记录中
                btr.AppendEntity(pl);

                // Passing true hands the polyline to the transaction. The edits made after this
                // point still act on the open object and are saved together with it at Commit.
                trans.AddNewlyCreatedDBObject(pl, true);

                // Replaces only the bulge stored on vertex 3, so only the segment from vertex 3 to
                // vertex 4 changes; its widths stay as they were.
                pl.SetBulgeAt(3, -80.41);
                // With five vertices already present, index 5 is one past the last one, so this
                // appends a sixth vertex at the end.
                pl.AddVertexAt(5, new Point2d(167.225, 248.133), 111.185, 246.71, 206.188);

                // These two calls overwrite the widths given to vertex 4 when it was added.
                // Segment 4 then tapers from 6.113 at its start to 146.2 at its end.
                pl.SetStartWidthAt(4, 6.113);
                pl.SetEndWidthAt(4, 146.2);

                // Closing adds a segment from vertex 5 back to vertex 0, drawn with vertex 5's
                // bulge and widths.
                pl.Closed = true;


                trans.Commit();
            }
        }

/// <summary>
/// Only forwards the call and adds no gate check of its own.
/// </summary>
public static void InvokePolylineHelper ()
        {
            CreatePolylineWithVertices();
        }

/// <summary>
/// 创建两个圆，并复制平移
/// </summary>
public static void DrawCircles ()
        {
            // Returns without drawing when gate 31196 is on.
            if (FeatureGate.IsEnabled(31196))
                return;
            //拿到当前图形数据库
            Database db = AcAp.DocumentManager.MdiActiveDocument.Database;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {

                //以读的方式，打开块表
                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                //以写的方式打开模型空问
                BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                Circle circleSmall = new Circle();
                circleSmall.SetDatabaseDefaults();

                // The center has a non-zero Z, so the circle lies in a plane raised above the XY
                // plane.
                circleSmall.Center = new Point3d(221.28, 184.151, 61.45);
                circleSmall.Radius = 66.197;

                btr.AppendEntity(circleSmall);

                trans.AddNewlyCreatedDBObject(circleSmall, true);

                Circle circleBig = new Circle();
                circleBig.SetDatabaseDefaults();
                circleBig.Center = new Point3d(108.63, 221.253, 119.237);
                circleBig.Radius = 156.3;

                btr.AppendEntity(circleBig);

                trans.AddNewlyCreatedDBObject(circleBig, true);

                // The collection lists the two circles already added to the database, so the loop
                // below can treat both alike.
                DBObjectCollection objectSet = new DBObjectCollection();

                objectSet.Add(circleSmall);
                objectSet.Add(circleBig);

                foreach (Entity ent in objectSet)
                {
                    // Clone gives an entity that is in no database yet, so it must be appended and
                    // registered like any new entity. The original circles stay in place.
                    Entity br = ent.Clone() as Entity;
                    // Color index 49 is an AutoCAD Color Index entry and replaces the color the
                    // copy took from its original.
                    br.ColorIndex = 49;
                    // Every copy moves by the same vector. For example, the small circle's center
                    // (221.28, 184.151, 61.45) becomes (413.444, 403.332, 204.63).
                    br.TransformBy(Matrix3d.Displacement(new Vector3d(192.164, 219.181, 143.18)));

                    btr.AppendEntity(br);

                    trans.AddNewlyCreatedDBObject(br, true);
                }
                trans.Commit();
            }
        }
        /// <summary>
        /// Decodes the fixed bytes with whatever code page FeatureGate.GetCodePage(170) returns, so
        /// the resulting text depends on that mapping.
        /// </summary>
        public static string GetCircleTypeName ()
        {
            byte[] fMUcctT3Ls = new byte[] { 0x43, 0x69, 0x72, 0x63, 0x6C, 0x65 };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(fMUcctT3Ls);
        }

        public static void InvokeArcHelper ()
        {
            InvokeEighthSample();
        }

/// <summary>
/// 绘制图案填充
/// </summary>
public static void DrawArcAndHatch ()
        {
            // Unlike DrawPolyline and DrawCircles, this method draws only when its gate, 31200, is
            // on.
            if (!FeatureGate.IsEnabled(31200))
                return;
            //拿到当前图形数据库
            Database db = AcAp.DocumentManager.MdiActiveDocument.Database;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {

                //以读的方式，打开块表
                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                //以写的方式打开模型空问
                BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                //绘制一个扇形
                Arc arc = new Arc(new Point3d(97.249, 90.253, 0.0), 25.87, 198.155, 217.141595);
                // The arc above takes its center, radius, start angle and end angle, with the
                // angles in radians measured counterclockwise.
                arc.SetDatabaseDefaults();
                btr.AppendEntity(arc);
                trans.AddNewlyCreatedDBObject(arc, true);

                //用直线把扇形封闭
                Line line = new Line(arc.StartPoint, arc.EndPoint);
                // The line joins the arc's two endpoints, so arc and line together form one closed
                // boundary for the hatch.
                line.SetDatabaseDefaults();

                btr.AppendEntity(line);
                trans.AddNewlyCreatedDBObject(line, true);

                //以直线和圆弧为边界。创建图案填充
                ObjectIdCollection ids = new ObjectIdCollection();

                // ObjectIds exist only after the entities are appended, so the ids are collected
                // after both AppendEntity calls.
                ids.Add(arc.ObjectId);
                ids.Add(line.ObjectId);

                //创建图案填充对象
                Hatch hatch = new Hatch();
                // The hatch is put into the database before it is made associative and given
                // loops. An associative hatch links to its boundary objects by id, and those links
                // need a database-resident hatch.
                btr.AppendEntity(hatch);
                trans.AddNewlyCreatedDBObject(hatch, true);

                //设置图案填充边界
                hatch.SetDatabaseDefaults();
                // BuildAnsiText supplies the pattern name. With PreDefined, it must name a pattern
                // the application already knows.
                hatch.SetHatchPattern(HatchPatternType.PreDefined, BuildAnsiText());
                hatch.Associative = true;
                // Outermost marks the arc-and-line pair as the outer boundary. The ids collection
                // is then cleared and reused for the next loop.
                hatch.AppendLoop(HatchLoopTypes.Outermost, ids);

                //绘制一个孤立的小圆
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();

                circle.Center = new Point3d(183.197, 6.205, 0.0);
                circle.Radius = 42.128;

                btr.AppendEntity(circle);
                trans.AddNewlyCreatedDBObject(circle, true);

                // After clearing, the collection holds only the circle's id, so the next loop is
                // made from that one circle and is added as an inner loop.
                ids.Clear();
                ids.Add(circle.ObjectId);

                //把这个圆添加为孔洞
                hatch.AppendLoop(HatchLoopTypes.Default, ids);

                //刷新显示
                hatch.EvaluateHatch(true);

                trans.Commit();
            }
        }

/// <summary>
/// 绘制多行文字和引线
/// </summary>
public static void DrawMTextWithLeader2 ()
        {
            // Draws only when gate 31204 is on.
            if (!FeatureGate.IsEnabled(31204))
                return;
            //拿到当前图形数据库
            Database db = AcAp.DocumentManager.MdiActiveDocument.Database;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {

                //以读的方式，打开块表
                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                //以写的方式打开模型空问
                BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                //绘制多行文字内容。
                MText mtext = new MText();
                mtext.SetDatabaseDefaults();

                // The text comes from BuildGreetingText. A Width of 15.68 makes the text wrap
                // within that width, so longer content breaks onto several rows.
                mtext.Contents = BuildGreetingText();
                mtext.Location = new Point3d(37.175, 230.111, 78.7);
                mtext.Width = 15.68;


                btr.AppendEntity(mtext);
                trans.AddNewlyCreatedDBObject(mtext, true);

                //创建引线对像
                Leader lea = new Leader();
                lea.SetDatabaseDefaults();

                // Vertices are kept in the order they are appended. The first one carries the
                // arrowhead once HasArrowHead is set.
                lea.AppendVertex(new Point3d(211.21, 133.165, 12.19));
                lea.AppendVertex(new Point3d(195.2, 187.192, 200.153));
                lea.AppendVertex(new Point3d(32.176, 46.136, 28.9));

                //添加箭头
                lea.HasArrowHead = true;

                // Both the text and the leader must be in the database before the next step,
                // because Annotation stores the text's ObjectId.
                btr.AppendEntity(lea);
                trans.AddNewlyCreatedDBObject(lea, true);

                //最后关联引线对像与注释对象
                lea.Annotation = mtext.ObjectId;

                // Recomputes the leader's geometry after the annotation is attached, so the leader
                // reflects its link to the text.
                lea.EvaluateLeader();

                trans.Commit();
            }
        }

/// <summary>
/// Like the other Invoke methods here, this only forwards the call.
/// </summary>
public static void InvokeMTextHelper ()
        {
            DrawTextNote();
        }

public static void InvokeHatchHelper ()
        {
            DrawArcHatchSample();
        }

/// <summary>
/// 初始化数据库
/// </summary>
public static void InvokeLeaderHelper ()
        {
            DrawMTextWithLeader();
        }

        /// <summary>
        /// When gate 31208 is off, the 24 bytes form six 4-byte little-endian UTF-32 code units,
        /// which decode to six characters. When the gate is on, the array stays null and is passed
        /// to GetString as it is.
        /// </summary>
        public static string GetCircleNameUtf32 ()
        {
            byte[] fMUcctT3Ls = default;
            if (!FeatureGate.IsEnabled(31208))
            {
                fMUcctT3Ls = new byte[] { 0x43, 0x00, 0x00, 0x00, 0x69, 0x00, 0x00, 0x00, 0x72, 0x00, 0x00, 0x00, 0x63, 0x00, 0x00, 0x00, 0x6C, 0x00, 0x00, 0x00, 0x65, 0x00, 0x00, 0x00 };
            }
            return Encoding.UTF32.GetString(fMUcctT3Ls);
        }

        public static void InvokeLayerHelper ()
        {
            CreateLayerAndCircle2();
        }

        public static void InvokeLayerSetup ()
        {
            RunLayerSetup();
        }

        /// <summary>
        /// 初始化数据库
        /// </summary>
        public static void InvokeSecondaryHelper ()
        {
            RunRadialDimensionSample();
        }

        /// <summary>
        /// 创建图层
        /// </summary>
        public static void DrawLayeredCircle ()
        {
            // Draws only when gate 31212 is on.
            if (!FeatureGate.IsEnabled(31212))
                return;
            //拿到当前图形数据库
            Database db = AcAp.DocumentManager.MdiActiveDocument.Database;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {

                // The layer table is opened for read and upgraded only when a layer must be added.
                // When the layer already exists, no write access is needed.
                LayerTable lt = trans.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                string layerName = GetUtf8Text3();
                //避免重复创建图层
                if (!lt.Has(layerName))
                {
                    // The new record gets only a name, so every other layer property keeps the
                    // LayerTableRecord defaults.
                    LayerTableRecord ntr = new LayerTableRecord();
                    ntr.Name = layerName;

                    //提升图层表打开权限，后续才能修改与添加
                    lt.UpgradeOpen();
                    //将图层添加到图层表
                    lt.Add(ntr);
                    // Registers the record with the transaction so that it is committed or
                    // discarded together with the circle.
                    trans.AddNewlyCreatedDBObject(ntr, true);
                }

                //把块表以读的方式打开
                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                //把模型空间以写的方式打开
                BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(67.193, 88.123, 27.154);
                circle.Radius = 33.4;

                // The named layer must already exist in the layer table, which the block above
                // ensures by creating it when absent.
                circle.Layer = layerName;//关键有这句

                btr.AppendEntity(circle);
                trans.AddNewlyCreatedDBObject(circle, true);
                trans.Commit();
            }
        }

/// <summary>
/// When gate 31216 is on, the array stays null; otherwise the bytes are decoded as UTF-7.
/// </summary>
public static string GetUtf7Sample ()
        {
            byte[] fMUcctT3Ls = default;
            if (!FeatureGate.IsEnabled(31216))
            {
                fMUcctT3Ls = new byte[] { 0x2E, 0x2B, 0x41, 0x46, 0x38, 0x2D, 0x63, 0x69, 0x72, 0x63, 0x6C, 0x65, 0x20, 0x31, 0x39, 0x2C, 0x37, 0x39, 0x2C, 0x31, 0x31, 0x33, 0x20, 0x31, 0x37, 0x20 };
            }
            return Encoding.UTF7.GetString(fMUcctT3Ls);
        }
        /// <summary>
        /// Decodes with the code page returned by FeatureGate.GetCodePage(52) when gate 31220 is
        /// off. When the gate is on, a null array is passed.
        /// </summary>
        public static string GetStatusText16 ()
        {
            byte[] fMUcctT3Ls = default;
            if (!FeatureGate.IsEnabled(31220))
            {
                fMUcctT3Ls = new byte[] { 0x4E, 0x00, 0x75, 0x00, 0x6D, 0x00, 0x62, 0x00, 0x65, 0x00, 0x72, 0x00, 0x20, 0x00, 0x6F, 0x00, 0x66, 0x00, 0x20, 0x00, 0x6F, 0x00, 0x62, 0x00, 0x6A, 0x00, 0x65, 0x00, 0x63, 0x00, 0x74, 0x00, 0x73, 0x00, 0x20, 0x00, 0x73, 0x00, 0x65, 0x00, 0x6C, 0x00, 0x65, 0x00, 0x63, 0x00, 0x74, 0x00, 0x65, 0x00, 0x64, 0x00, 0x3A, 0x00, 0x20, 0x00, 0x30, 0x00 };
            }
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(fMUcctT3Ls);
        }

        /// <summary>
        /// 卸载插件，清除痕迹
        /// </summary>
        public void RemoveRegistrySubKey2 ()
        {
            // Runs only when gate 31224 is on. The method reads the instance member
            // RegistryKeyName, so callers need a DrawingCommands instance.
            if (FeatureGate.IsEnabled(31224))
            {
                // The product root key path is relative to HKEY_CURRENT_USER and is opened
                // read-only. Only the child key opened next is writable, which DeleteSubKeyTree
                // needs.
                string ntio3K0BkBB = HostApplicationServices.Current.UserRegistryProductRootKey;
                RegistryKey productKey = Registry.CurrentUser.OpenSubKey(ntio3K0BkBB);
                // BuildEncodedTextE supplies the subkey name, and true requests write access.
                RegistryKey applicationsKey = productKey.OpenSubKey(BuildEncodedTextE(), true);
                try
                {
                    // String.Compare with true ignores case. The loop stops at the first match, so
                    // at most one subtree is removed.
                    foreach (string appKey in applicationsKey.GetSubKeyNames())
                    {
                        if (String.Compare(appKey, this.RegistryKeyName, true) == 0)
                        {
                            // DeleteSubKeyTree removes the key together with all of its
                            // descendants.
                            applicationsKey.DeleteSubKeyTree(this.RegistryKeyName);
                            break;
                        }
                    }
                }
                finally
                {
                    // Closes both keys in reverse order of opening, even if enumeration or
                    // deletion throws.
                    applicationsKey.Close();
                    productKey.Close();
                }
                // The notice is written after the keys are closed, whether or not a matching
                // subkey was found.
                AcAp.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetMagicTableUninstalledNotice());
            }
        }

        /// <summary>
        /// Creates a temporary instance only to call the instance method UnregisterAppFromRegistry.
        /// </summary>
        public static void InvokeRegistryCleanup ()
        {
            new DrawingCommands().UnregisterAppFromRegistry();
        }

        /// <summary>
        /// When gate 31228 is off, the bytes are decoded as UTF-7. When the gate is on, null is
        /// passed to GetString.
        /// </summary>
        public static string GetApplicationsKeyName ()
        {
            byte[] fMUcctT3Ls = default;
            if (!FeatureGate.IsEnabled(31228))
            {
                fMUcctT3Ls = new byte[] { 0x41, 0x70, 0x70, 0x6C, 0x69, 0x63, 0x61, 0x74, 0x69, 0x6F, 0x6E, 0x73 };
            }
            return Encoding.UTF7.GetString(fMUcctT3Ls);
        }

/// <summary>
/// 绘制缩放后的多段线
/// </summary>
public static void DrawScaledPolyline2 ()
        {
            // Draws only when gate 31232 is on.
            if (!FeatureGate.IsEnabled(31232))
                return;
            //拿到当前图形数据库
            Database db = AcAp.DocumentManager.MdiActiveDocument.Database;

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {

                //以读的方式，打开块表
                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                //以写的方式打开模型空问
                BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                //创建多段线
                Autodesk.AutoCAD.DatabaseServices.Polyline pl = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                pl.SetDatabaseDefaults();

                // As in DrawPolyline, each call gives the index, point, bulge, start width and end
                // width, with indices 0 to 5 appended in order.
                pl.AddVertexAt(0, new Point2d(190.106, 36.4), 142.18, 211.2, 175.7);
                pl.AddVertexAt(1, new Point2d(104.19, 248.214), 141.39, 242.115, 29.198);
                pl.AddVertexAt(2, new Point2d(233.83, 47.3), 212.26, 177.113, 255.41);
                pl.AddVertexAt(3, new Point2d(142.125, 255.247), 63.14, 73.11, 38.102);
                pl.AddVertexAt(4, new Point2d(102.43, 127.24), 165.173, 160.159, 153.79);
                pl.AddVertexAt(5, new Point2d(83.128, 208.212), 140.224, 185.99, 62.7);

                pl.Closed = true;
                // Scaling by 63.181 about the base point maps each point p to base + 63.181·(p −
                // base). For example, vertex 0's X becomes 132.123 + 63.181 × 57.983 ≈ 3795.547.
                // The transform is applied before AppendEntity, so only the scaled shape is
                // stored.
                pl.TransformBy(Matrix3d.Scaling(63.181, new Point3d(132.123, 214.149, 232.228)));

                //将多段线添加到块表记录中
                btr.AppendEntity(pl);
                trans.AddNewlyCreatedDBObject(pl, true);
                trans.Commit();
            }
        }
        /// <summary>
        /// Decodes fixed bytes with the code page from FeatureGate.GetCodePage(170), the same
        /// lookup GetCircleTypeName uses.
        /// </summary>
        public static string GetAppRegistryName ()
        {
            byte[] fMUcctT3Ls = new byte[] { 0x4D, 0x59, 0x5F, 0x41, 0x50, 0x50 };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(fMUcctT3Ls);
        }

        public static void InvokeScaledHelper ()
        {
            AddScaledPolyline3();
        }

        public static void InvokeStepOne ()
        {
            RunDoorDemoAlt();
        }

        public static void InvokeStepTwo ()
        {
            // Calls a static method of DrawingTools.AutoCadCommands, a different class from this
            // one.
            DrawingTools.AutoCadCommands.SetTextStyleFonts();
        }

/// <summary>
/// 初始化数据库
/// </summary>
public static void InvokeStepThree ()
        {
            RunRegisterTask();
        }

/// <summary>
/// 初始化数据库
/// </summary>
public static void InvokeStepFour ()
        {
            RunStepFour();
        }

/// <summary>
/// 绘制圆弧和图案填充
/// </summary>
public static void DrawArcHatchSample ()
        {
            // Returns when gate 31236 is on, the opposite sense from DrawArcAndHatch. Apart from
            // its coordinates, the body follows the same steps.
            if (FeatureGate.IsEnabled(31236))
                return;
            //拿到当前图形数据库
            Database db = AcAp.DocumentManager.MdiActiveDocument.Database;

            //开启一个事务
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                //以读的方式，打开块表
                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                //以写的方式打开模型空间
                BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                //绘制一个扇形
                Arc arc = new Arc(new Point3d(84.232, 237.25, 0.0), 201.45, 15.187, 13.141593);
                // As in DrawArcAndHatch, the arc's angles are in radians. The arc is appended
                // first so that its ObjectId exists for the boundary list.
                arc.SetDatabaseDefaults();
                btr.AppendEntity(arc);
                trans.AddNewlyCreatedDBObject(arc, true);

                //用直线把扇形封闭
                Line line = new Line(arc.StartPoint, arc.EndPoint);
                line.SetDatabaseDefaults();

                btr.AppendEntity(line);
                trans.AddNewlyCreatedDBObject(line, true);

                //以直线和圆弧为边界。创建图案填充
                ObjectIdCollection ids = new ObjectIdCollection();

                ids.Add(arc.ObjectId);
                ids.Add(line.ObjectId);

                //创建图案填充对象
                Hatch hatch = new Hatch();
                btr.AppendEntity(hatch);
                trans.AddNewlyCreatedDBObject(hatch, true);

                //设置图案填充边界
                hatch.SetDatabaseDefaults();
                hatch.SetHatchPattern(HatchPatternType.PreDefined, BuildAnsiText());
                hatch.Associative = true;
                // The arc and line become the outer loop, and the circle added below becomes a
                // second loop.
                hatch.AppendLoop(HatchLoopTypes.Outermost, ids);

                //绘制一个孤立的圆
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();

                circle.Center = new Point3d(156.154, 192.15, 0.0);
                circle.Radius = 184.116;

                btr.AppendEntity(circle);
                trans.AddNewlyCreatedDBObject(circle, true);

                // The collection is reused, so it is cleared first; otherwise the second loop
                // would repeat the arc and the line.
                ids.Clear();
                ids.Add(circle.ObjectId);

                //把这个圆添加为孔洞
                hatch.AppendLoop(HatchLoopTypes.Default, ids);

                //刷新显示
                hatch.EvaluateHatch(true);

                trans.Commit();
            }
        }

public static void InvokeStepFive ()
        {
            RunCircleRoutine();
        }

public static void InvokeStepSix ()
        {
            RunScaleDemo();
        }

public static void InvokeStepSeven ()
        {
            // Forwards to InvokeStepThree, so this runs the same work as that method.
            InvokeStepThree();
        }

/// <summary>
/// 初始化数据库
/// </summary>
public static void InvokeStepEight ()
        {
            RunSeventeenthStep();
        }

public static void InvokeStepNine ()
        {
            // Uses a new instance because RegisterAppInRegistry is an instance method.
            new DrawingCommands().RegisterAppInRegistry();
        }
    }
}
