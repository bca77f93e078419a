/*
 * Static helpers for an AutoCAD add-in. They decode stored byte tables into message strings
 * through several encodings, add ordinate and angular dimensions to model space, and report
 * crossing-window selection counts in alert dialogs. Numbered gates from FeatureFlags.FeatureGate
 * decide whether a byte table is filled or a dimension is created, and GetCodePage picks the
 * encoding for several strings. Each drawing method opens its own transaction on the active
 * document's database and commits once the entity is added. Many of the remaining public methods
 * pass straight through to another static member, sometimes in chains two levels deep.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;

namespace CadDrawingTools3
{
    public partial class PointXComparer : IComparer<PointSources.ComparedItem>
    {
        /// <summary>
        /// Runs once, before the first use of any static member. If LicenseManager.Validate throws,
        /// the runtime wraps the error in a TypeInitializationException, and every later use of the
        /// type fails the same way.
        /// </summary>
        static PointXComparer()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(PointXComparer));
        }

        /// <summary>
        /// Decodes with UTF-32, which reads four bytes per character in little-endian order, so
        /// each nonzero byte is followed by three zero bytes. The 112-byte table gives 28
        /// characters. The table is assigned only while gate 20072 is off.
        /// </summary>
        public static string GetUtf32Message()
        {
            byte[] bytes = null;
            if (FeatureFlags.FeatureGate.IsEnabled(20072))
            {
            }
            else
            {
                bytes = new byte[]
                {
        0x4E, 0x0, 0x0, 0x0, 0x75, 0x0, 0x0, 0x0, 0x6D, 0x0, 0x0, 0x0, 0x62, 0x0, 0x0, 0x0,
        0x65, 0x0, 0x0, 0x0, 0x72, 0x0, 0x0, 0x0, 0x20, 0x0, 0x0, 0x0, 0x6F, 0x0, 0x0, 0x0,
        0x66, 0x0, 0x0, 0x0, 0x20, 0x0, 0x0, 0x0, 0x6F, 0x0, 0x0, 0x0, 0x62, 0x0, 0x0, 0x0,
        0x6A, 0x0, 0x0, 0x0, 0x65, 0x0, 0x0, 0x0, 0x63, 0x0, 0x0, 0x0, 0x74, 0x0, 0x0, 0x0,
        0x73, 0x0, 0x0, 0x0, 0x20, 0x0, 0x0, 0x0, 0x73, 0x0, 0x0, 0x0, 0x65, 0x0, 0x0, 0x0,
        0x6C, 0x0, 0x0, 0x0, 0x65, 0x0, 0x0, 0x0, 0x63, 0x0, 0x0, 0x0, 0x74, 0x0, 0x0, 0x0,
        0x65, 0x0, 0x0, 0x0, 0x64, 0x0, 0x0, 0x0, 0x3A, 0x0, 0x0, 0x0, 0x20, 0x0, 0x0, 0x0,
                };
            }
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Pass-through with no logic of its own, so its behaviour is whatever PurgeLayerIfUnused2
        /// does.
        /// </summary>
        public static void ReloadLayers()
        {
            PurgeLayerIfUnused2();
        }

        public static void RunBatchUpdate()
        {
            ShowLayerNames2();
        }

        /// <summary>
        /// Two-level chain: RunOrdinateRoute calls RunFeatureBlockCheck, which calls RunStep08.
        /// </summary>
        public static void RunOrdinateRoute()
        {
            RunFeatureBlockCheck();
        }

        /// <summary>
        /// Adds one ordinate dimension only while gate 20076 is on. When the gate is off it returns
        /// without opening a transaction.
        /// </summary>
        public static void AddOrdinateDimension5()
        {
            if (FeatureFlags.FeatureGate.IsEnabled(20076))
            {
                // Works only on the active document, so a document must be open for
                // MdiActiveDocument to be usable.
                Database db = Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {

                    // The block table is opened for read only to look up model space's ObjectId.
                    // Model space itself is opened ForWrite because AppendEntity changes it.
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    OrdinateDimension dim = new OrdinateDimension();
                    // Database defaults such as layer and color are applied first, so the explicit
                    // settings that follow override them rather than being reset by them.
                    dim.SetDatabaseDefaults();

                    // With UsingXAxis true the dimension measures along the X axis from
                    // DefiningPoint, and the text sits at LeaderEndPoint.
                    dim.UsingXAxis = true;
                    dim.DefiningPoint = new Point3d(165.6, 217.6, 111.27);
                    dim.LeaderEndPoint = new Point3d(48.235, 117.233, 59.217);
                    // db.Dimstyle is the database's current dimension style, so the new dimension
                    // follows whichever style is current when this runs.
                    dim.DimensionStyle = db.Dimstyle;

                    // AppendEntity hands the entity to model space, and AddNewlyCreatedDBObject
                    // must follow so the transaction tracks it. Without Commit, disposing the
                    // transaction at the end of the using block would abort it and discard the
                    // dimension.
                    btr.AppendEntity(dim);
                    tr.AddNewlyCreatedDBObject(dim, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Decoded as UTF-7 only while gate 20080 is off. ReportCrossingSelection uses the result
        /// as the prefix before the selection count.
        /// </summary>
        public static string GetSelectedObjectsMessage()
        {
            byte[] bytes = null;
            if (FeatureFlags.FeatureGate.IsEnabled(20080))
            {
            }
            else
            {
                bytes = new byte[]
                {
        0x4E, 0x75, 0x6D, 0x62, 0x65, 0x72, 0x20, 0x6F, 0x66, 0x20, 0x6F, 0x62, 0x6A, 0x65,
        0x63, 0x74, 0x73, 0x20, 0x73, 0x65, 0x6C, 0x65, 0x63, 0x74, 0x65, 0x64, 0x3A, 0x20,
                };
            }
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Its table is the one from GetSelectedObjectsMessage with two more bytes appended, so its
        /// text extends that prefix. ReportCrossingSelectionTwo shows it on its own when selection
        /// fails.
        /// </summary>
        public static string GetSelectedCountMessage3()
        {
            byte[] bytes = null;
            if (FeatureFlags.FeatureGate.IsEnabled(20084))
            {
            }
            else
            {
                bytes = new byte[]
                {
        0x4E, 0x75, 0x6D, 0x62, 0x65, 0x72, 0x20, 0x6F, 0x66, 0x20, 0x6F, 0x62, 0x6A, 0x65,
        0x63, 0x74, 0x73, 0x20, 0x73, 0x65, 0x6C, 0x65, 0x63, 0x74, 0x65, 0x64, 0x3A, 0x20,
        0x32, 0x30
                };
            }
            return Encoding.UTF7.GetString(bytes);
        }

        public static void RunSelectionReport()
        {
            ShowWindowSelectionCount();
        }

        /// <summary>
        /// No gate here: the bytes are always decoded, using the encoding whose code page
        /// GetCodePage(0) returns. Encoding.GetEncoding throws if that code page is unsupported.
        /// </summary>
        public static string GetAbcText2()
        {
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(new byte[]
            {
            0x41, 0x42, 0x43
            });
        }

        public static void RunCountTask()
        {
            ShowSelectionCount();
        }

        /// <summary>
        /// Selects everything inside or crossing the window between two fixed corners, with no
        /// picking by the user. It then reports the result in an alert dialog.
        /// </summary>
        public static void ReportCrossingSelection()
        {
            PromptSelectionResult psr =
              Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow
            (new Point3d(186.167, 16.131, 56.187), new Point3d(34.88, 191.9, 26.183));

            if (psr.Status == PromptStatus.OK)
            {


                SelectionSet ss = psr.Value;
                // The count is appended as text: with five objects selected, the dialog shows the
                // prefix followed by "5".
                Application.ShowAlertDialog(GetSelectedObjectsMessage() + ss.Count.ToString());
            }
            else
            {
                // Any status other than OK, including a window that finds nothing, shows
                // GetObjectCountMessage instead, with no count.
                Application.ShowAlertDialog(GetObjectCountMessage());
            }
        }

        public static void RunCrossingHelper()
        {
            RunStep09();
        }

        /// <summary>
        /// Filled only while gate 20088 is off and decoded with the GetCodePage(0) encoding.
        /// GetFormatTemplateTwo has the same shape and differs only in a short run of bytes in the
        /// middle.
        /// </summary>
        public static string GetFormatTemplate()
        {
            byte[] bytes = null;
            if (FeatureFlags.FeatureGate.IsEnabled(20088))
            {
            }
            else
            {
                bytes = new byte[]
                {
        0x7B, 0x5C, 0x46, 0x67, 0x64, 0x74, 0x3B, 0x6A, 0x7D, 0x25, 0x25, 0x76, 0x7B, 0x5C,
        0x46, 0x67, 0x64, 0x74, 0x3B, 0x6E, 0x7D, 0x31, 0x32, 0x38, 0x2E, 0x35, 0x39, 0x25,
        0x25, 0x76, 0x25, 0x25, 0x76, 0x25, 0x25, 0x76, 0x25, 0x25, 0x76
                };
            }
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(bytes);
        }

        public static void RunHelperJ()
        {
            RunStep22();
        }

        /// <summary>
        /// Unlike most tables here, a zero follows each byte, a two-bytes-per-character layout. It
        /// is decoded with the encoding from GetCodePage(84) rather than GetCodePage(0).
        /// </summary>
        public static string GetDeletedMessage()
        {
            byte[] bytes = null;
            if (FeatureFlags.FeatureGate.IsEnabled(20092))
            {
            }
            else
            {
                bytes = new byte[]
                {
        0x4E, 0x0, 0x75, 0x0, 0x6D, 0x0, 0x62, 0x0, 0x65, 0x0, 0x72, 0x0, 0x20, 0x0, 0x6F, 0x0,
        0x66, 0x0, 0x20, 0x0, 0x6F, 0x0, 0x62, 0x0, 0x6A, 0x0, 0x65, 0x0, 0x63, 0x0, 0x74, 0x0,
        0x73, 0x0, 0x20, 0x0, 0x73, 0x0, 0x65, 0x0, 0x6C, 0x0, 0x65, 0x0, 0x63, 0x0, 0x74, 0x0,
        0x65, 0x0, 0x64, 0x0, 0x3A, 0x0, 0x20, 0x0, 0x30, 0x0
                };
            }
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(84)).GetString(bytes);
        }

        public static string GetCenterText()
        {
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(new byte[]
            {
            0x43, 0x65, 0x6E, 0x74, 0x65, 0x72
            });
        }

        public static void RunRouteDelete()
        {
            RunTwentyFourthPass();
        }

        /// <summary>
        /// Two-level chain: RunRouteRefresh calls RunEditorTask, which calls
        /// SelectEntitiesByFilter.
        /// </summary>
        public static void RunRouteRefresh()
        {
            RunEditorTask();
        }

        public static void RunFeatureBlockCheck()
        {
            RunStep08();
        }

        /// <summary>
        /// Builds an angular dimension between two lines, each given by a start and an end point,
        /// with ArcPoint placing the dimension arc. It runs only while gate 20096 is on and uses
        /// the same transaction sequence as AddOrdinateDimension5.
        /// </summary>
        public static void AddLineAngularDimension2()
        {
            if (FeatureFlags.FeatureGate.IsEnabled(20096))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {

                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    LineAngularDimension2 dim = new LineAngularDimension2();
                    dim.SetDatabaseDefaults();

                    dim.XLine1Start = new Point3d(145.81, 77.234, 191.25);
                    dim.XLine1End = new Point3d(48.124, 33.16, 183.123);
                    dim.XLine2Start = new Point3d(114.63, 77.159, 184.21);
                    dim.XLine2End = new Point3d(108.66, 128.247, 84.227);
                    dim.ArcPoint = new Point3d(174.61, 64.62, 24.15);
                    dim.DimensionStyle = db.Dimstyle;

                    btr.AppendEntity(dim);
                    tr.AddNewlyCreatedDBObject(dim, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Same steps as AddOrdinateDimension5 with other fixed points, but the gate is inverted:
        /// the dimension is added only when gate 20100 is off.
        /// </summary>
        public static void AddOrdinateDimensionGated()
        {
            if (FeatureFlags.FeatureGate.IsEnabled(20100))
            {
            }
            else
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {

                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    OrdinateDimension dim = new OrdinateDimension();
                    dim.SetDatabaseDefaults();

                    dim.UsingXAxis = true;
                    dim.DefiningPoint = new Point3d(6.237, 7.23, 73.72);
                    dim.LeaderEndPoint = new Point3d(47.244, 86.36, 177.49);
                    dim.DimensionStyle = db.Dimstyle;

                    btr.AppendEntity(dim);
                    tr.AddNewlyCreatedDBObject(dim, true);
                    tr.Commit();
                }
            }
        }

        public static void RunDimensionSync()
        {
            AddOrdinateDimension();
        }

        public static void RunDimensionCheck()
        {
            AddOrdinateDimension2();
        }

        /// <summary>
        /// Same flow as ReportCrossingSelection with a different window. On success the prefix
        /// comes from GetUnicodeSelectionMessage; on failure GetSelectedCountMessage3 is shown
        /// without a count.
        /// </summary>
        public static void ReportCrossingSelectionTwo()
        {
            PromptSelectionResult psr =
              Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow
            (new Point3d(136.213, 157.157, 154.161), new Point3d(194.202, 16.92, 199.209));

            if (psr.Status == PromptStatus.OK)
            {


                SelectionSet ss = psr.Value;
                Application.ShowAlertDialog(GetUnicodeSelectionMessage() + ss.Count.ToString());
            }
            else
            {
                Application.ShowAlertDialog(GetSelectedCountMessage3());
            }
        }

        /// <summary>
        /// Filled only while gate 20104 is off and decoded with the GetCodePage(0) encoding.
        /// </summary>
        public static string GetDrawingWarningMessage()
        {
            byte[] bytes = null;
            if (FeatureFlags.FeatureGate.IsEnabled(20104))
            {
            }
            else
            {
                bytes = new byte[]
                {
        0x54, 0x68, 0x65, 0x20, 0x6C, 0x61, 0x79, 0x65, 0x72, 0x73, 0x20, 0x69, 0x6E, 0x20,
        0x74, 0x68, 0x69, 0x73, 0x20, 0x64, 0x72, 0x61, 0x77, 0x69, 0x6E, 0x67, 0x20, 0x61,
        0x72, 0x65, 0x3A, 0x20
                };
            }
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(bytes);
        }

        /// <summary>
        /// RunSyncLayers and RunStateUpdate both call SaveLayerStateIfMissing2, so either name
        /// gives the same result.
        /// </summary>
        public static void RunSyncLayers()
        {
            SaveLayerStateIfMissing2();
        }

        public static void RunTypeRefresh()
        {
            AddAngularDimension();
        }

        public static void RunStateUpdate()
        {
            SaveLayerStateIfMissing2();
        }

        /// <summary>
        /// Same zero-after-each-byte layout as GetDeletedMessage, and the same GetCodePage(84)
        /// encoding, but with no gate.
        /// </summary>
        public static string GetStarTextLabel()
        {
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(84)).GetString(new byte[]
            {
            0x2A, 0x0, 0x54, 0x0, 0x68, 0x0, 0x65, 0x0, 0x2A, 0x0
            });
        }

        public static void RunPrintQueue()
        {
            RunSixteenthPass();
        }

        public static void RunLayerCheck()
        {
            SaveNamedLayerState();
        }

        public static void RunEditorTask()
        {
            SelectEntitiesByFilter();
        }

        public static string GetFormatTemplateTwo()
        {
            byte[] bytes = null;
            if (FeatureFlags.FeatureGate.IsEnabled(20108))
            {
            }
            else
            {
                bytes = new byte[]
                {
        0x7B, 0x5C, 0x46, 0x67, 0x64, 0x74, 0x3B, 0x6A, 0x7D, 0x25, 0x25, 0x76, 0x7B, 0x5C,
        0x46, 0x67, 0x64, 0x74, 0x3B, 0x6E, 0x7D, 0x37, 0x31, 0x2E, 0x39, 0x34, 0x25, 0x25,
        0x76, 0x25, 0x25, 0x76, 0x25, 0x25, 0x76, 0x25, 0x25, 0x76
                };
            }
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(bytes);
        }

        /// <summary>
        /// Same bytes as GetCenterText, decoded with UTF-7 instead of the GetCodePage(0) encoding.
        /// The two results match only where both encodings map these bytes alike.
        /// </summary>
        public static string GetCenterTextUtf7()
        {
            return Encoding.UTF7.GetString(new byte[]
            {
            0x43, 0x65, 0x6E, 0x74, 0x65, 0x72
            });
        }

        /// <summary>
        /// RunPlotSetup and RunCountTask both call ShowSelectionCount directly.
        /// </summary>
        public static void RunPlotSetup()
        {
            ShowSelectionCount();
        }

        /// <summary>
        /// Reaches ShowWindowSelectionCount through RunSelectionReport, one extra level of
        /// forwarding.
        /// </summary>
        public static void RunSelectionRefresh()
        {
            RunSelectionReport();
        }

        public static void RunAttributeSync()
        {
            ShowCrossingWindowCount();
        }

        /// <summary>
        /// Pass-through to ShowFilteredSelectionCount with no checks of its own.
        /// </summary>
        public static void RunGroupCheck()
        {
            ShowFilteredSelectionCount();
        }

        /// <summary>
        /// Last of the forwarding methods; it only calls InvokeStepTwelve.
        /// </summary>
        public static void RunBlockUpdate()
        {
            InvokeStepTwelve();
        }
    }
}
