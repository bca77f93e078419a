/*
 * Adds sample objects to the drawing in the active AutoCAD document and returns short strings
 * decoded from byte tables. Each RunStepNN method forwards to a single worker. The workers that
 * edit the drawing share one pattern: open a transaction, open model space or the layer table for
 * write, add new objects with AppendEntity and AddNewlyCreatedDBObject (or table.Add), then
 * commit. Many workers and string getters first ask FeatureFlags2.FeatureGate.IsEnabled with a
 * numeric key, and several getters also take their encoding from FeatureGate.GetCodePage. The
 * instance methods scan lZwRcArvcem from a fixed start index through LastIndex, testing the Y
 * values of each entry's start and end points against two thresholds, with
 * Settings.Tolerances.Scale as the margin.
 */
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.ApplicationServices;
using AnnotationDemo;

namespace CadDrawingSamples2
{
    public partial class CadDrawingTools5
    {
        // 各種函數

        public static string GetLabelPart1()
        {
            // The gate result chooses between no array and a fixed table. The table uses two bytes
            // per character, a value byte followed by a zero byte, which is the 16-bit
            // little-endian layout.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(34812) ? null : new byte[]
                {
                    80, 0, 108, 0, 97, 0, 121, 0,
                    66, 0, 105, 0, 108, 0, 108, 0,
                };
            // The encoding is whatever code page GetCodePage returns for this key, so the decoded
            // text depends on that lookup matching the two-byte layout above.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetLabelPart2()
        {
            // Each character takes four bytes with the value byte first, the little-endian order
            // that Encoding.UTF32 reads. The 16 bytes therefore decode to 4 characters.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(34816) ? null : new byte[]
                {
                    84, 0, 0, 0,
                    69, 0, 0, 0,
                    88, 0, 0, 0,
                    84, 0, 0, 0,
                };
            return Encoding.UTF32.GetString(bytes);
        }

        public static string GetLabelPart3()
        {
            // Same four-byte little-endian layout as GetLabelPart2: 32 bytes decode to 8
            // characters.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(34820) ? null : new byte[]
                {
                    80, 0, 0, 0,
                    108, 0, 0, 0,
                    97, 0, 0, 0,
                    121, 0, 0, 0,
                    66, 0, 0, 0,
                    105, 0, 0, 0,
                    108, 0, 0, 0,
                    108, 0, 0, 0,
                };
            return Encoding.UTF32.GetString(bytes);
        }

        public static string GetAsciiCode()
        {
            // UTF-8 maps each byte below 128 to one character, so these three bytes yield a
            // three-character string.
            return Encoding.UTF8.GetString(new byte[] { 65, 66, 67 });
        }

        public static string GetMessagePart1()
        {
            // Unlike the UTF-16 and UTF-32 tables, this one stores one byte per character.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(34824) ? null : new byte[]
                {
                    78, 117, 109, 98, 101, 114, 32, 111,
                    102, 32, 111, 98, 106, 101, 99, 116,
                    115, 32, 115, 101, 108, 101, 99, 116,
                    101, 100, 58, 32, 50, 52, 54
                };
            // UTF-7 reads plain 7-bit bytes, other than '+', as one character each, so the string
            // length follows the table length.
            return Encoding.UTF7.GetString(bytes);
        }

        public static void RunStep01()
        {
            AddRotatedDimension();
        }

        public static string GetMessagePart2()
        {
            // Also one byte per character, but it is decoded below with the code page looked up
            // for key 170 rather than with a fixed encoding.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(34828) ? null : new byte[]
                {
                    78, 117, 109, 98, 101, 114, 32, 111,
                    102, 32, 111, 98, 106, 101, 99, 116,
                    115, 32, 105, 110, 32, 80, 105, 99,
                    107, 102, 105, 114, 115, 116, 32, 115,
                    101, 108, 101, 99, 116, 105, 111, 110,
                    58, 32, 50, 48, 48
                };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunStep02()
        {
            SetTextStyleFont();
        }

        public static string GetSymbolPart1()
        {
            // Each char literal is narrowed to its byte value, and UTF-8 maps bytes below 128 back
            // to the same characters. The result is therefore exactly the two characters written
            // in the source.
            return Encoding.UTF8.GetString(new byte[]
                {
                    (byte)'>', (byte)'='
                });
        }

        public static string GetDigitsPart1()
        {
            // Three bytes below 128, so UTF-8 gives one character per byte and a three-character
            // result.
            return Encoding.UTF8.GetString(new byte[]
                {
                    50, 52, 55,
                });
        }

        public static void AddRotatedDimension()
        {
            // When the gate is on, the method returns without touching the drawing. Otherwise it
            // adds one rotated dimension to model space.
            if (FeatureFlags2.FeatureGate.IsEnabled(34832))
            {
                //nothing
            }
            else
            {
                // Needs an open document; the dimension goes into whichever drawing is active when
                // the call runs.
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // The block table is only looked up, so read access is enough. Model space
                    // must be opened for write because AppendEntity changes it.
                    BlockTable table = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr = trans.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    RotatedDimension rotateDim = new RotatedDimension();
                    // Applies the database's current layer, colour, linetype and similar settings;
                    // the geometry is set in the lines below.
                    rotateDim.SetDatabaseDefaults(); // 設為預設

                    rotateDim.XLine1Point = new Point3d(251.68, 10.24, 135.144); //定義第一延伸線之定義點

                    rotateDim.XLine2Point = new Point3d(79.186, 229.69, 3.18); // 定義第二延伸線之定義點
                    // The AutoCAD API reads angles in radians, so this value is taken as radians.
                    rotateDim.Rotation = 124.711; // 定義尺寸線的水平轉角
                    rotateDim.DimLinePoint = new Point3d(100.249, 182.68, 178.184); //定義尺寸線位置之參考點

                    rotateDim.DimensionStyle = db.Dimstyle;  // 指定標註樣式為目前的標註樣式
                    // The entity must be appended to an owner before it is registered with the
                    // transaction. Together these two calls make it part of the database when the
                    // transaction commits.
                    btr.AppendEntity(rotateDim); // 將線性標註加到圖塊中
                    trans.AddNewlyCreatedDBObject(rotateDim, true); // 通知 AutoCAD 資料庫有此標註

                    // Without Commit, disposing the transaction aborts it and the new dimension is
                    // discarded.
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// True if any entry from index 20 through LastIndex starts more than the tolerance below b and
        /// ends more than the tolerance above a. Returns false when LastIndex is below 20.
        /// </summary>
        public bool HasVertexAboveLine(double a, double b)
        {
            for (int i = 20; i <= LastIndex; i++)
            {
                Point2d vecAt = lZwRcArvcem[i].GetStartPoint();
                // Comparing against -Scale means starts within the tolerance of b do not count
                // as below.
                if (vecAt.Y - b < -1.0 * Settings.Tolerances.Scale)
                {
                    // Mirrors the start test, but against a. With a = 10 and Scale = 0.01, an end
                    // Y of 10.005 fails because 0.005 is not above 0.01, while 10.02 passes. The
                    // first entry that passes both tests ends the scan.
                    if ((lZwRcArvcem[i].GetEndPoint()).Y - a > Settings.Tolerances.Scale)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static void RunStep03()
        {
            DrawPolylineAndAlert();
        }

        public static void RunStep04()
        {
            AddRotatedDimensionSecond();
        }

        public static void RunStep05()
        {
            CloneLayerRecord();
        }

        public static void RunStep06()
        {
            ReportSelectionCounts();
        }

        public static void RunStep07()
        {
            AddOffsetPolylines();
        }

        public static void RunStep08()
        {
            SelectImpliedAndReport();
        }

        public static void SetTextStyleFont()
        {
            Document acaddoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acadDB = acaddoc.Database;

            using (Transaction trans = acadDB.TransactionManager.StartTransaction())
            {
                // Textstyle is the id of the current text style. It is opened for write because
                // its Font is replaced.
                TextStyleTableRecord style = trans.GetObject(acadDB.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;

                FontDescriptor currentFont = style.Font;

                // Keeps the current bold, italic, character set and pitch-and-family values, so
                // only the typeface name changes, to the one from GetFontName.
                FontDescriptor newFont = new FontDescriptor(GetFontName(), currentFont.Bold, currentFont.Italic,
                                                         currentFont.CharacterSet, currentFont.PitchAndFamily);
                style.Font = newFont;

                // Regen runs while the transaction is still open; the Commit after it is what
                // keeps the font change.
                acaddoc.Editor.Regen(); // 螢幕重畫
                trans.Commit();
            }
        }

        public static string GetLabelPart4()
        {
            // Two-byte layout decoded with the key-52 code page, as in GetLabelPart1.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(34836) ? null : new byte[]
                {
                    72, 0, 101, 0, 108, 0, 108, 0, 111, 0, 44, 0, 32, 0,
                    87, 0, 111, 0, 114, 0, 108, 0, 100, 0, 46, 0
                };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void DrawPolylineAndAlert()
        {
            // Unlike the dimension workers, this one does its work only when the gate is enabled.
            if (FeatureFlags2.FeatureGate.IsEnabled(34840))
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;

                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    BlockTable table = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = trans.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Polyline plLine = new Polyline();
                    plLine.SetDatabaseDefaults();

                    // The arguments are vertex index, position, bulge, start width and end width.
                    // A nonzero bulge makes the segment starting at this vertex an arc, and the
                    // indices 0, 1, 2 append the vertices in order.
                    plLine.AddVertexAt(0, new Point2d(13.118, 33.65), 24.72, 29.113, 26.243);
                    plLine.AddVertexAt(1, new Point2d(218.246, 91.209), 49.14, 244.22, 172.184);
                    plLine.AddVertexAt(2, new Point2d(14.71, 62.76), 98.206, 181.8, 88.212);

                    btr.AppendEntity(plLine);
                    trans.AddNewlyCreatedDBObject(plLine, true);

                    // Regenerates before the alert so the new polyline is on screen while the
                    // modal dialog waits for the user.
                    doc.Editor.Regen(); // 螢幕重畫

                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoticePart2());

                    // The erase happens in the same transaction, so once it commits the polyline
                    // is no longer shown. It appears only for as long as the alert is open.
                    plLine.Erase(true);

                    trans.Commit();
                }
            }
        }

        public static string GetLabelPart5()
        {
            // One byte per character, decoded with the key-170 code page.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(34844) ? null : new byte[]
                {
                    78, 117, 109, 98, 101, 114, 32, 111, 102,
                    32, 111, 98, 106, 101, 99, 116, 115, 32,
                    105, 110, 32, 80, 105, 99, 107, 102, 105,
                    114, 115, 116, 32, 115, 101, 108, 101,
                    99, 116, 105, 111, 110, 58, 32, 54, 51
                };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static string GetCodePart1()
        {
            // Two bytes per character, decoded with the key-52 code page.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(34848) ? null : new byte[]
                {
                    65, 0, 78, 0, 83, 0, 73, 0, 51, 0, 49, 0,
                };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void AddRotatedDimensionSecond()
        {
            // Same flow and gate handling as AddRotatedDimension; only the points and rotation
            // differ.
            if (FeatureFlags2.FeatureGate.IsEnabled(34852))
            {
                //nothing
            }
            else
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    BlockTable table = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr =
                        trans.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    RotatedDimension rotateDim = new RotatedDimension();
                    rotateDim.SetDatabaseDefaults();

                    rotateDim.XLine1Point = new Point3d(67.96, 81.195, 254.195); 

                    rotateDim.XLine2Point = new Point3d(67.134, 101.215, 66.141); 
                    rotateDim.Rotation = 140.711; 
                    rotateDim.DimLinePoint = new Point3d(76.161, 37.161, 40.141); 

                    rotateDim.DimensionStyle = db.Dimstyle; 
                    btr.AppendEntity(rotateDim); 
                    trans.AddNewlyCreatedDBObject(rotateDim, true); 

                    trans.Commit();
                }
            }
        }

        public static void RunStep09()
        {
            RunTextTask();
        }

        public static void CloneLayerRecord()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
            {
                // Opened for write because a new record is added to it.
                LayerTable table = trans.GetObject(db.LayerTableId, OpenMode.ForWrite) as LayerTable;
                // The indexer looks the record up by the name from GetLayerZeroName. Clone returns
                // an in-memory copy that is not yet in the database and carries the source layer's
                // settings.
                LayerTableRecord oldLayer = trans.GetObject(table[GetLayerZeroName()], OpenMode.ForRead).Clone() as LayerTableRecord;

                // The copy needs its own name before it is added; Add fails if the table already
                // holds a record with that name, so a second run hits that failure.
                oldLayer.Name = FeatureFlags2.FeatureGate.GetCodePage(42532); // 指定新圖層名稱
                table.Add(oldLayer); // 將圖層加入到圖層表內
                trans.AddNewlyCreatedDBObject(oldLayer, true); // 建立新圖層資料模型
                trans.Commit();
            }
        }

        public bool HasVertexAboveLineFrom244(double a, double b)
        {
            // Same test as HasVertexAboveLine, but the scan starts at index 244. It returns false
            // when LastIndex is below 244.
            for (int i = 244; i <= LastIndex; i++)
            {
                Point2d vecAt = lZwRcArvcem[i].GetStartPoint();
                if (vecAt.Y - b < -1.0 * Settings.Tolerances.Scale)
                {
                    if ((lZwRcArvcem[i].GetEndPoint()).Y - a > Settings.Tolerances.Scale)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static string GetNoticePart1()
        {
            // One byte per character, read with UTF-7 as in GetMessagePart1.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(34856) ? null : new byte[]
                {
                    69, 114, 97, 115, 101, 32, 116, 104, 101, 32, 110,
                    101, 119, 108, 121, 32, 97, 100, 100, 101, 100, 32,
                    112, 111, 108, 121, 108, 105, 110, 101, 46
                };
            return Encoding.UTF7.GetString(bytes);
        }

        public void ProcessIndex(int a)
        {
            RemoveEntryAt(a);
        }

        public static void AddOffsetPolylines()
        {
            // Runs only when the gate is enabled, as in DrawPolylineAndAlert.
            if (FeatureFlags2.FeatureGate.IsEnabled(34860))
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;

                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    BlockTable table = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr =
                        trans.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // 建立 polyline
                    Polyline plLine = new Polyline();
                    plLine.SetDatabaseDefaults();

                    // Each call gives position, bulge, start width and end width, building a
                    // six-vertex open polyline from index 0 to 5.
                    plLine.AddVertexAt(0, new Point2d(83.191, 235.104), 97.64, 138.69, 36.37);
                    plLine.AddVertexAt(1, new Point2d(231.143, 242.193), 153.98, 18.64, 92.122);
                    plLine.AddVertexAt(2, new Point2d(226.5, 157.172), 4.168, 219.156, 97.93);
                    plLine.AddVertexAt(3, new Point2d(186.235, 126.77), 123.106, 47.7, 210.27);
                    plLine.AddVertexAt(4, new Point2d(6.129, 106.148), 181.209, 32.235, 191.65);
                    plLine.AddVertexAt(5, new Point2d(41.221, 231.203), 180.61, 225.105, 136.195);

                    btr.AppendEntity(plLine);
                    trans.AddNewlyCreatedDBObject(plLine, true);

                    // GetOffsetCurves returns new curves at the given distance that are not yet in
                    // the database. The side they fall on follows the sign of the distance and the
                    // vertex order.
                    Autodesk.AutoCAD.DatabaseServices.DBObjectCollection collection = plLine.GetOffsetCurves(174.249);
                    // Each returned curve must be appended and registered to be saved. An empty
                    // collection simply adds nothing beyond the source polyline.
                    foreach (Entity entity in collection)
                    {
                        btr.AppendEntity(entity);
                        trans.AddNewlyCreatedDBObject(entity, true);
                    }
                    trans.Commit();
                }
            }
        }

        public bool HasVertexAboveLineFrom121(double a, double b)
        {
            // Same test as HasVertexAboveLine, but the scan starts at index 121. It returns false
            // when LastIndex is below 121.
            for (int i = 121; i <= LastIndex; i++)
            {
                Point2d vecAt = lZwRcArvcem[i].GetStartPoint();
                if (vecAt.Y - b < -1.0 * Settings.Tolerances.Scale)
                {
                    if ((lZwRcArvcem[i].GetEndPoint()).Y - a > Settings.Tolerances.Scale)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static void RunStep10()
        {
            AddTextWithLeader();
        }

        public static void DeleteNamedLayerState()
        {
            // Works through the active database's LayerStateManager, without a transaction.
            LayerStateManager mgr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string name = GetLayerTypeName();
            // The check means the method does nothing when no layer state has the name from
            // GetLayerTypeName.
            if (mgr.HasLayerState(name))
            {
                mgr.DeleteLayerState(name);
            }
        }

        public bool CheckVertexAboveLine(double a, double b)
        {
            return HasPointOutsideBand(a, b);
        }

        public static string GetNoticePart2()
        {
            // One byte per character, decoded with the key-170 code page rather than with UTF-7 as
            // GetNoticePart1 does.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(34864) ? null : new byte[]
                {
                    69, 114, 97, 115, 101, 32, 116, 104, 101, 32,
                    110, 101, 119, 108, 121, 32, 97, 100, 100,
                    101, 100, 32, 112, 111, 108, 121, 108, 105,
                    110, 101, 46
                };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunStep11()
        {
            SelectByFilter();
        }

        public static void RunStep12()
        {
            ExecuteArcHatchSetup();
        }

        public static void RunStep13()
        {
            DeleteNamedLayerState();
        }

        public static string GetLabelPart6()
        {
            // Two bytes per character, a value byte then a zero byte, decoded with the key-52 code
            // page.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(34868) ? null : new byte[]
                {
                    78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0, 102, 0, 32, 0, 111, 0, 98, 0, 106, 0,
                    101, 0, 99, 0, 116, 0, 115, 0, 32, 0, 115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0, 101, 0, 100, 0,
                    58, 0, 32, 0, 52, 0, 53, 0,
                };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetSymbolPart2()
        {
            // Same bytes as GetSymbolPart1, but decoded with the key-170 code page. The result
            // matches GetSymbolPart1 only if that code page maps these bytes as ASCII does.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[]
                {
                    (byte)'>', (byte)'='
                });
        }

        public static string GetMessagePart3()
        {
            // One byte per character, decoded with the key-170 code page.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(34872) ? null : new byte[]
                {
                    78, 117, 109, 98, 101, 114, 32, 111, 102,
                    32, 111, 98, 106, 101, 99, 116, 115, 32,
                    105, 110, 32, 80, 105, 99, 107, 102, 105,
                    114, 115, 116, 32, 115, 101, 108, 101,
                    99, 116, 105, 111, 110, 58, 32, 50, 51, 49
                };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunStep14()
        {
            AddRadialDimension();
        }

        public static void RunStep15()
        {
            CreateLayerWithCircle();
        }
    }
}
