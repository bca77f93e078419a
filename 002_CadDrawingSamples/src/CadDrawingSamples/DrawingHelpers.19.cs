/*
 * Adds single entities to the model space of the active drawing: closed offset rectangles, points,
 * circles, multiline and single-line text, solids and construction lines. It also turns fixed byte
 * arrays into strings and reports selection counts in alert dialogs. Each drawing method opens its
 * own transaction, opens the block table for read and model space for write, then appends its
 * entities. It registers each with AddNewlyCreatedDBObject and commits; no state is shared between
 * calls beyond the active document. Many methods are guarded by a numbered FeatureFlags2 gate,
 * some running only when it is enabled and others returning early when it is. The Run methods and
 * the one-line Draw forwarders only hand control to another helper.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System.Text;
namespace CadDrawingSamples
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Draws a closed four-vertex polyline around the box spanned by a and b, pushed outward by
        /// e on every side, and only when gate 17008 is enabled. With a=(0,0), b=(10,5), e=1 the
        /// vertices are (-1,-1), (11,-1), (11,6), (-1,6). A negative e shrinks the box instead. If
        /// a is not the lower-left corner, the "outward" offset moves the edges inward on the
        /// swapped axis.
        /// </summary>
        public static void DrawRectanglePolyline2(Point2d a, Point2d b, double e)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(17008))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                // The using block disposes the transaction; if anything throws before Commit, the
                // new polyline is not kept in the drawing.
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // The block table only needs reading, to look up the model space record id;
                    // model space itself must be opened for write because an entity is appended to
                    // it.
                    BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline pl = new Polyline();
                    // Applies the database's current layer, color, linetype and similar defaults
                    // before the entity is added.
                    pl.SetDatabaseDefaults();
                    // Each vertex gets bulge 0 and start and end widths 0, so all segments are
                    // straight lines of default width; the indices 0 to 3 give the vertex order
                    // counter-clockwise when a is the lower-left corner.
                    pl.AddVertexAt(0, new Point2d((a.X - e), (a.Y - e)), 0, 0, 0);
                    pl.AddVertexAt(1, new Point2d((b.X + e), (a.Y - e)), 0, 0, 0);
                    pl.AddVertexAt(2, new Point2d((b.X + e), (b.Y + e)), 0, 0, 0);
                    pl.AddVertexAt(3, new Point2d((a.X - e), (b.Y + e)), 0, 0, 0);
                    // Closing adds the fourth edge from the last vertex back to the first, so only
                    // four vertices are needed for a rectangle.
                    pl.Closed = true;
                    // AppendEntity puts the polyline into model space and AddNewlyCreatedDBObject
                    // then tells the transaction about the new object; both are needed before
                    // Commit for the entity to persist.
                    btr.AppendEntity(pl);
                    trans.AddNewlyCreatedDBObject(pl, true);
                    trans.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to RunTextSetup with no extra work.
        /// </summary>
        public static void RunRectanglePolylineDemo()
        {
            RunTextSetup();
        }
        /// <summary>
        /// Adds a point entity at a, unless gate 17012 is enabled, in which case nothing is drawn
        /// and the point display settings are left unchanged.
        /// </summary>
        public static void DrawPointMarker(Point3d a)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(17012))
            {
                return;
            }
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                DBPoint p = new DBPoint(a);
                p.SetDatabaseDefaults();
                btr.AppendEntity(p);
                trans.AddNewlyCreatedDBObject(p, true);
                // Pdmode and Pdsize are header settings of the whole database, so they change how
                // every point in the drawing is shown, not just the one added here; they are set
                // inside the same transaction, after the point is appended.
                db.Pdmode = 162;
                db.Pdsize = 230;
                trans.Commit();
            }
        }

        /// <summary>
        /// Marks a point of the drawing with a circle in model space whose radius is the given
        /// size.
        /// </summary>
        public static void DrawMarker(Point2d position, double size)
        {
            // Runs without any feature gate, unlike most of the drawing helpers around it.
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle marker = new Circle();
                marker.SetDatabaseDefaults();
                // The 2D position is lifted onto the Z=0 plane, so the circle always lies in the
                // XY plane at zero elevation whatever the current UCS.
                marker.Center = new Point3d(position.X, position.Y, 0);
                marker.Radius = size;
                btr.AppendEntity(marker);
                trans.AddNewlyCreatedDBObject(marker, true);
                trans.Commit();
            }
        }
        /// <summary>
        /// Adds one multiline text entity only when gate 17016 is enabled; position, width and
        /// contents are all fixed, so repeated calls stack identical text at the same place.
        /// </summary>
        public static void AddTextBlock()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(17016))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    MText mt = new MText();
                    mt.SetDatabaseDefaults();
                    // The insertion point has a nonzero Z, so the text sits above the XY plane
                    // rather than on it.
                    mt.Location = new Point3d(135.209, 208.215, 112.26);
                    // Width sets the wrapping width of the text box; lines longer than 196.12
                    // drawing units wrap.
                    mt.Width = 196.12;
                    // The contents come from GetEncodedTextTwelve, so the visible text is decided
                    // by that helper, not here.
                    mt.Contents = GetEncodedTextTwelve();
                    btr.AppendEntity(mt);
                    trans.AddNewlyCreatedDBObject(mt, true);
                    trans.Commit();
                }
            }
        }
        /// <summary>
        /// Builds a 30-byte array and decodes it with UTF-7. Indices 0 to 14 are filled inside the
        /// block that runs only when gate 17020 is disabled; indices 15 to 29 are written
        /// afterwards into the same array.
        /// </summary>
        public static string BuildSelectionCountLabelUtf7()
        {
            byte[] x = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17020))
            {
                x = new byte[30];
                x[0] = 78;
                x[1] = 117;
                x[2] = 109;
                x[3] = 98;
                x[4] = 101;
                x[5] = 114;
                x[6] = 32;
                x[7] = 111;
                x[8] = 102;
                x[9] = 32;
                x[10] = 111;
                x[11] = 98;
                x[12] = 106;
                x[13] = 101;
                x[14] = 99;
            }
            x[15] = 116;
            x[16] = 115;
            x[17] = 32;
            x[18] = 115;
            x[19] = 101;
            x[20] = 108;
            x[21] = 101;
            x[22] = 99;
            x[23] = 116;
            x[24] = 101;
            x[25] = 100;
            x[26] = 58;
            x[27] = 32;
            x[28] = 57;
            x[29] = 57;
            // Every byte here is below 128 and none is '+', so UTF-7 decoding yields one character
            // per byte, giving a 30-character string.
            return System.Text.Encoding.UTF7.GetString(x);
        }
        /// <summary>
        /// Forwards to RunTextCommand.
        /// </summary>
        public static void RunSelectionCountDemo()
        {
            RunTextCommand();
        }
        /// <summary>
        /// Same layout as BuildSelectionCountLabelUtf7 but 28 bytes and UTF-8: indices 0 to 13 are
        /// set only when gate 17024 is disabled, 14 to 27 always. Its result is the prefix
        /// ReportImpliedSelection places before the count of an interactive selection.
        /// </summary>
        public static string GetSelectedCountPrefix2()
        {
            byte[] x = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17024))
            {
                x = new byte[28];
                x[0] = 78;
                x[1] = 117;
                x[2] = 109;
                x[3] = 98;
                x[4] = 101;
                x[5] = 114;
                x[6] = 32;
                x[7] = 111;
                x[8] = 102;
                x[9] = 32;
                x[10] = 111;
                x[11] = 98;
                x[12] = 106;
                x[13] = 101;
            }
            x[14] = 99;
            x[15] = 116;
            x[16] = 115;
            x[17] = 32;
            x[18] = 115;
            x[19] = 101;
            x[20] = 108;
            x[21] = 101;
            x[22] = 99;
            x[23] = 116;
            x[24] = 101;
            x[25] = 100;
            x[26] = 58;
            x[27] = 32;
            // Each byte is a single-byte UTF-8 sequence, so the string has exactly 28 characters.
            return System.Text.Encoding.UTF8.GetString(x);
        }
        /// <summary>
        /// Forwards to ReportImpliedSelection, which shows two selection-count dialogs.
        /// </summary>
        public static void RunOutlineDemo()
        {
            ReportImpliedSelection();
        }
        /// <summary>
        /// Decodes a fixed five-byte array as UTF-8, giving a five-character string; no gate is
        /// involved.
        /// </summary>
        public static string GetRightText()
        {
            byte[] x = new byte[]
            {
                82,
                105,
                103,
                104,
                116
            };
            return System.Text.Encoding.UTF8.GetString(x);
        }
        /// <summary>
        /// Adds two four-corner filled Solid entities with fixed corners, unless gate 17028 is
        /// enabled.
        /// </summary>
        public static void AddSolidPair()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(17028))
            {
                return;
            }
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // The corners are given in the order the Solid constructor takes them; their Z
                // values differ, so the shape is not confined to one plane.
                Solid s = new Solid(new Point3d(244.7, 138.72, 184.242), new Point3d(207.71, 117.248, 99.217), new Point3d(124.142, 26.62, 66.117), new Point3d(49.222, 131.249, 51.229));
                s.SetDatabaseDefaults();
                btr.AppendEntity(s);
                trans.AddNewlyCreatedDBObject(s, true);
                // The second solid goes into the same transaction as the first, so one Commit
                // saves both; an exception before Commit discards both, never only one.
                Solid sld = new Solid(new Point3d(210.167, 211.3, 31.139), new Point3d(232.226, 252.4, 254.117), new Point3d(174.78, 252.77, 130.59), new Point3d(242.165, 202.47, 211.181));
                sld.SetDatabaseDefaults();
                btr.AppendEntity(sld);
                trans.AddNewlyCreatedDBObject(sld, true);
                trans.Commit();
            }
        }
        /// <summary>
        /// Forwards to RunRefreshStep.
        /// </summary>
        public static void RunSolidPairDemo()
        {
            RunRefreshStep();
        }
        /// <summary>
        /// Builds the same offset rectangle as DrawRectanglePolyline2 but is skipped when gate
        /// 17032 is enabled.
        /// </summary>
        public static void DrawRectangleOutline(Point2d a, Point2d b, double e)
        {
            // Gate polarity is the reverse of DrawRectanglePolyline2: this method draws when gate
            // 17032 is disabled, so for any gate state at most one of the two rectangle methods
            // draws.
            if (FeatureFlags2.FeatureGate.IsEnabled(17032))
            {
                return;
            }
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Polyline pl = new Polyline();
                pl.SetDatabaseDefaults();
                pl.AddVertexAt(0, new Point2d((a.X - e), (a.Y - e)), 0, 0, 0);
                pl.AddVertexAt(1, new Point2d((b.X + e), (a.Y - e)), 0, 0, 0);
                pl.AddVertexAt(2, new Point2d((b.X + e), (b.Y + e)), 0, 0, 0);
                pl.AddVertexAt(3, new Point2d((a.X - e), (b.Y + e)), 0, 0, 0);
                pl.Closed = true;
                btr.AppendEntity(pl);
                trans.AddNewlyCreatedDBObject(pl, true);
                trans.Commit();
            }
        }
        /// <summary>
        /// Forwards to AddTextBlock, which only adds text when gate 17016 is enabled.
        /// </summary>
        public static void RunOutlineRectangleDemo()
        {
            AddTextBlock();
        }
        /// <summary>
        /// Passes its arguments unchanged to DrawPointPair; none of this file's rectangle code is
        /// run here.
        /// </summary>
        public static void DrawRectangleAt(Point2d a, Point2d b, double e)
        {
            DrawPointPair(a, b, e);
        }
        /// <summary>
        /// Passes the point unchanged to ApplyPointOffset.
        /// </summary>
        public static void DrawPointAt(Point3d a)
        {
            ApplyPointOffset(a);
        }
        /// <summary>
        /// Prompts the user for a selection limited by a type filter, unless gate 17036 is enabled,
        /// and shows either the selected count or a status message.
        /// </summary>
        public static void ShowSelectionCount()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(17036))
            {
                return;
            }
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            // The filter is built from the whole array.
            TypedValue[] acTypValAr = new TypedValue[4];
            // DXF group code -4 marks a conditional operator and code 0 an entity type name, so
            // the two type entries at indices 1 and 2 are enclosed by the operators at indices 0
            // and 3. The strings come from helper methods, so the filter's exact meaning depends
            // on them.
            acTypValAr.SetValue(new TypedValue(-4, BuildLabelUtf32A()), 0);
            acTypValAr.SetValue(new TypedValue(0, GetTagText()), 1);
            acTypValAr.SetValue(new TypedValue(0, GetTextEntityTypeName()), 2);
            acTypValAr.SetValue(new TypedValue(-4, GetMarkupSuffix()), 3);
            SelectionFilter acSelFtr = new SelectionFilter(acTypValAr);
            // GetSelection shows the normal select-objects prompt; only entities matching the
            // filter can end up in the set.
            PromptSelectionResult psr = ed.GetSelection(acSelFtr);
            if (psr.Status == PromptStatus.OK)
            {
                SelectionSet acSSet = psr.Value;
                // The count is appended as plain decimal text; for 7 selected entities the dialog
                // shows the prefix followed by "7".
                Application.ShowAlertDialog(GetSelectedCountPrefix() + acSSet.Count.ToString());
            }
            else
            {
                // Reached when the user cancels, selects nothing or the prompt fails for another
                // reason; all non-OK statuses share this one message.
                Application.ShowAlertDialog(GetUtf7Status());
            }
        }
        /// <summary>
        /// Forwards to RunFourthPass.
        /// </summary>
        public static void RunCountDemo()
        {
            RunFourthPass();
        }
        /// <summary>
        /// Forwards to AddMText; despite the name, no construction line is drawn here.
        /// </summary>
        public static void RunXlineDemo()
        {
            AddMText();
        }
        /// <summary>
        /// Adds one single-line text entity only when gate 17040 is enabled, with fixed position,
        /// height and string.
        /// </summary>
        public static void AddSingleLineText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(17040))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    DBText dbt = new DBText();
                    dbt.SetDatabaseDefaults();
                    dbt.Position = new Point3d(239.52, 37.139, 172.14);
                    // Height is in drawing units and overrides the text style default set by
                    // SetDatabaseDefaults, since it is assigned afterwards.
                    dbt.Height = 75.238;
                    dbt.TextString = GetHelloWorldText();
                    btr.AppendEntity(dbt);
                    trans.AddNewlyCreatedDBObject(dbt, true);
                    trans.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to RunSelectionCountDemo, which in turn calls RunTextCommand.
        /// </summary>
        public static void RunLabelDemo()
        {
            RunSelectionCountDemo();
        }
        /// <summary>
        /// Returns Point3d.Origin, (0,0,0).
        /// </summary>
        public static Point3d GetOriginPoint3(Point3d a)
        {
            Point3d org = Point3d.Origin;
            return org;
        }
        /// <summary>
        /// Decodes a fixed four-byte array as UTF-8, giving a four-character string.
        /// </summary>
        public static string GetLeftText()
        {
            byte[] x = new byte[]
            {
                76,
                101,
                102,
                116
            };
            return System.Text.Encoding.UTF8.GetString(x);
        }
        /// <summary>
        /// Goes through RunSolidPairDemo to RunRefreshStep; AddSolidPair is not called on this
        /// path.
        /// </summary>
        public static void RunSolidsDemo()
        {
            RunSolidPairDemo();
        }
        /// <summary>
        /// Adds an infinite construction line through a only when gate 17044 is enabled.
        /// </summary>
        public static void AddConstructionLine(Point3d a, Point3d b)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(17044))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Xline xl = new Xline();
                    xl.BasePoint = a;
                    // X and Y of the direction come from b minus a, but Z is fixed at 64. For
                    // a=(0,0,0) and b=(3,4,0) the direction is (3,4,64), so the line leaves the XY
                    // plane and does not pass through b unless b.Z fits that slope. If a equals b
                    // the direction is (0,0,64), straight up.
                    xl.UnitDir = new Vector3d(b.X - a.X, b.Y - a.Y, 64);
                    // Defaults are applied after the geometry is set; they affect layer and
                    // display properties, not the base point or direction.
                    xl.SetDatabaseDefaults();
                    btr.AppendEntity(xl);
                    trans.AddNewlyCreatedDBObject(xl, true);
                    trans.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to RunFifteenthStage.
        /// </summary>
        public static void RunTextDemo()
        {
            RunFifteenthStage();
        }
        /// <summary>
        /// Builds a 12-byte array decoded as UTF-32, which takes four bytes per character, so the
        /// result has three characters. Indices 0 to 5 are set only when gate 17048 is disabled, 6
        /// to 11 always.
        /// </summary>
        public static string GetUtf32Label4()
        {
            byte[] x = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17048))
            {
                x = new byte[12];
                x[0] = 60;
                x[1] = 0;
                x[2] = 0;
                x[3] = 0;
                x[4] = 111;
                x[5] = 0;
            }
            x[6] = 0;
            x[7] = 0;
            x[8] = 114;
            x[9] = 0;
            x[10] = 0;
            x[11] = 0;
            // Encoding.UTF32 is little-endian, so each group of four bytes is read low byte first.
            return System.Text.Encoding.UTF32.GetString(x);
        }
        /// <summary>
        /// Forwards to DrawTextAndPoints.
        /// </summary>
        public static void RunPointDemo()
        {
            DrawTextAndPoints();
        }
        /// <summary>
        /// Adds one multiline text entity with fixed location and width, unless gate 17052 is
        /// enabled; the contents come from GetUtf7Banner.
        /// </summary>
        public static void AddNoteText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(17052))
            {
                return;
            }
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                MText mt = new MText();
                mt.SetDatabaseDefaults();
                mt.Location = new Point3d(33.141, 52.211, 58.95);
                mt.Width = 91.227;
                mt.Contents = GetUtf7Banner();
                btr.AppendEntity(mt);
                trans.AddNewlyCreatedDBObject(mt, true);
                trans.Commit();
            }
        }
        /// <summary>
        /// Forwards to AddNoteText, so it is subject to the same gate 17052.
        /// </summary>
        public static void RunNoteDemo()
        {
            AddNoteText();
        }
        /// <summary>
        /// Passes the point unchanged to ProcessPoint3d.
        /// </summary>
        public static void DrawPointMarkerAt(Point3d a)
        {
            ProcessPoint3d(a);
        }
        /// <summary>
        /// Builds a 180-byte little-endian UTF-32 array, giving a 45-character string. Indices 0 to
        /// 89 are set only when gate 17056 is disabled; 90 to 179 are always set.
        /// </summary>
        public static string GetObjectCountMessageUtf32()
        {
            byte[] x = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17056))
            {
                x = new byte[180];
                x[0] = 78;
                x[1] = 0;
                x[2] = 0;
                x[3] = 0;
                x[4] = 117;
                x[5] = 0;
                x[6] = 0;
                x[7] = 0;
                x[8] = 109;
                x[9] = 0;
                x[10] = 0;
                x[11] = 0;
                x[12] = 98;
                x[13] = 0;
                x[14] = 0;
                x[15] = 0;
                x[16] = 101;
                x[17] = 0;
                x[18] = 0;
                x[19] = 0;
                x[20] = 114;
                x[21] = 0;
                x[22] = 0;
                x[23] = 0;
                x[24] = 32;
                x[25] = 0;
                x[26] = 0;
                x[27] = 0;
                x[28] = 111;
                x[29] = 0;
                x[30] = 0;
                x[31] = 0;
                x[32] = 102;
                x[33] = 0;
                x[34] = 0;
                x[35] = 0;
                x[36] = 32;
                x[37] = 0;
                x[38] = 0;
                x[39] = 0;
                x[40] = 111;
                x[41] = 0;
                x[42] = 0;
                x[43] = 0;
                x[44] = 98;
                x[45] = 0;
                x[46] = 0;
                x[47] = 0;
                x[48] = 106;
                x[49] = 0;
                x[50] = 0;
                x[51] = 0;
                x[52] = 101;
                x[53] = 0;
                x[54] = 0;
                x[55] = 0;
                x[56] = 99;
                x[57] = 0;
                x[58] = 0;
                x[59] = 0;
                x[60] = 116;
                x[61] = 0;
                x[62] = 0;
                x[63] = 0;
                x[64] = 115;
                x[65] = 0;
                x[66] = 0;
                x[67] = 0;
                x[68] = 32;
                x[69] = 0;
                x[70] = 0;
                x[71] = 0;
                x[72] = 105;
                x[73] = 0;
                x[74] = 0;
                x[75] = 0;
                x[76] = 110;
                x[77] = 0;
                x[78] = 0;
                x[79] = 0;
                x[80] = 32;
                x[81] = 0;
                x[82] = 0;
                x[83] = 0;
                x[84] = 80;
                x[85] = 0;
                x[86] = 0;
                x[87] = 0;
                x[88] = 105;
                x[89] = 0;
            }
            // Index 90 continues the four-byte group begun at index 88, so the split between the
            // gated and ungated parts falls in the middle of one character.
            x[90] = 0;
            x[91] = 0;
            x[92] = 99;
            x[93] = 0;
            x[94] = 0;
            x[95] = 0;
            x[96] = 107;
            x[97] = 0;
            x[98] = 0;
            x[99] = 0;
            x[100] = 102;
            x[101] = 0;
            x[102] = 0;
            x[103] = 0;
            x[104] = 105;
            x[105] = 0;
            x[106] = 0;
            x[107] = 0;
            x[108] = 114;
            x[109] = 0;
            x[110] = 0;
            x[111] = 0;
            x[112] = 115;
            x[113] = 0;
            x[114] = 0;
            x[115] = 0;
            x[116] = 116;
            x[117] = 0;
            x[118] = 0;
            x[119] = 0;
            x[120] = 32;
            x[121] = 0;
            x[122] = 0;
            x[123] = 0;
            x[124] = 115;
            x[125] = 0;
            x[126] = 0;
            x[127] = 0;
            x[128] = 101;
            x[129] = 0;
            x[130] = 0;
            x[131] = 0;
            x[132] = 108;
            x[133] = 0;
            x[134] = 0;
            x[135] = 0;
            x[136] = 101;
            x[137] = 0;
            x[138] = 0;
            x[139] = 0;
            x[140] = 99;
            x[141] = 0;
            x[142] = 0;
            x[143] = 0;
            x[144] = 116;
            x[145] = 0;
            x[146] = 0;
            x[147] = 0;
            x[148] = 105;
            x[149] = 0;
            x[150] = 0;
            x[151] = 0;
            x[152] = 111;
            x[153] = 0;
            x[154] = 0;
            x[155] = 0;
            x[156] = 110;
            x[157] = 0;
            x[158] = 0;
            x[159] = 0;
            x[160] = 58;
            x[161] = 0;
            x[162] = 0;
            x[163] = 0;
            x[164] = 32;
            x[165] = 0;
            x[166] = 0;
            x[167] = 0;
            x[168] = 49;
            x[169] = 0;
            x[170] = 0;
            x[171] = 0;
            x[172] = 55;
            x[173] = 0;
            x[174] = 0;
            x[175] = 0;
            x[176] = 50;
            x[177] = 0;
            x[178] = 0;
            x[179] = 0;
            return System.Text.Encoding.UTF32.GetString(x);
        }
        /// <summary>
        /// Forwards to AddSingleLineText, which draws only when gate 17040 is enabled.
        /// </summary>
        public static void RunPlaceholderDemo()
        {
            AddSingleLineText();
        }
        /// <summary>
        /// Builds a 15-byte array, indices 0 to 7 only when gate 17060 is disabled and 8 to 14
        /// always. It decodes the array with the encoding whose code page FeatureGate.GetCodePage
        /// returns for 170, so the result depends on that lookup.
        /// </summary>
        public static string GetValuePlaceholderText()
        {
            byte[] x = default;
            if (!FeatureFlags2.FeatureGate.IsEnabled(17060))
            {
                x = new byte[15];
                x[0] = 84;
                x[1] = 104;
                x[2] = 101;
                x[3] = 32;
                x[4] = 118;
                x[5] = 97;
                x[6] = 108;
                x[7] = 117;
            }
            x[8] = 101;
            x[9] = 32;
            x[10] = 105;
            x[11] = 115;
            x[12] = 32;
            x[13] = 60;
            x[14] = 62;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(x);
        }
        /// <summary>
        /// Shows two counts, unless gate 17064 is enabled: first the objects already selected when
        /// the command started, then the objects the user picks at a fresh prompt.
        /// </summary>
        public static void ReportImpliedSelection()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(17064))
            {
                return;
            }
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            // SelectImplied reads the pickfirst set, the objects already selected before the call;
            // it does not prompt the user.
            PromptSelectionResult psr = ed.SelectImplied();
            if (psr.Status == PromptStatus.OK)
            {
                SelectionSet acSSet = psr.Value;
                Application.ShowAlertDialog(GetCodePagePrompt() + acSSet.Count.ToString());
            }
            else
            {
                // Shown when there was no preselection or it could not be read; the method still
                // goes on to the interactive prompt.
                Application.ShowAlertDialog(GetPickPromptText());
            }
            // An empty id array, so nothing stays selected.
            ObjectId[] idArray = new ObjectId[0];
            // Clears the implied selection before the interactive prompt.
            ed.SetImpliedSelection(idArray);
            // Without a filter, any entity type can be picked here.
            psr = ed.GetSelection();
            if (psr.Status == PromptStatus.OK)
            {
                SelectionSet ss = psr.Value;
                Application.ShowAlertDialog(GetSelectedCountPrefix2() + ss.Count.ToString());
            }
            else
            {
                // Shown when the second prompt is cancelled or returns no objects, in place of a
                // count.
                Application.ShowAlertDialog(GetEntityCountMessage());
            }
        }
    }
}
