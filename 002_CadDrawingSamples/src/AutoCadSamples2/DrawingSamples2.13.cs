/*
 * Sample drawing routines for the AutoCAD .NET API. Most of them take the active document's
 * database, start a transaction, open model space for write, build entities (closed or offset
 * polylines, four-point solids, single-line and multi-line text, a circle on a hidden layer),
 * append and register them with the transaction, and commit. Other routines freeze layers by name
 * prefix or count a filtered user selection. Each of these routines first calls
 * FeatureFlags2.FeatureGate.IsEnabled with its own id: some return when the flag is on, and others
 * act only when it is on. Small helpers turn fixed byte arrays into labels through UTF-7, UTF-8 or
 * a code page the gate returns, the Run methods forward to routines without adding checks, and
 * RemoveEntriesFrom shifts entries in the Segments array and adjusts LastIndex.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Management;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.PlottingServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Windows;
namespace AutoCadSamples2
{
    public partial class DrawingSamples2
    {
        /// <summary>
        /// Draws one closed six-vertex polyline in model space and enlarges it about a fixed base
        /// point, returning without touching the drawing when gate 32616 reports enabled. Each
        /// AddVertexAt call passes index, 2D point, bulge, start width and end width, and every
        /// bulge here is nonzero, so every segment is an arc with its own taper.
        /// </summary>
        public static void AddScaledPolyline2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32616))
                return;
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction beginTransaction = db.TransactionManager.StartTransaction())
            {
                // The block table is opened only for read because it serves just to look up the
                // model space record, which is the one opened for write to receive the entity.
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = beginTransaction.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = beginTransaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                // SetDatabaseDefaults takes layer, color, linetype and similar properties from the
                // current settings of the database, so the polyline lands on the current layer.
                polyline.SetDatabaseDefaults();
                polyline.AddVertexAt(0, new Point2d(19.34, 211.5), 186.39, 28.137, 73.16);
                polyline.AddVertexAt(1, new Point2d(9.199, 33.7), 65.193, 130.15, 74.236);
                polyline.AddVertexAt(2, new Point2d(140.61, 133.124), 110.58, 58.236, 111.218);
                polyline.AddVertexAt(3, new Point2d(24.25, 31.47), 65.136, 150.137, 92.174);
                polyline.AddVertexAt(4, new Point2d(254.177, 102.114), 174.75, 34.241, 70.22);
                polyline.AddVertexAt(5, new Point2d(5.149, 150.127), 62.184, 226.8, 92.5);
                // Closing adds a sixth segment from vertex 5 back to vertex 0, drawn with vertex
                // 5's bulge and widths; setting it before the transform means that closing arc is
                // scaled with the rest.
                polyline.Closed = true;
                // Scaling maps each point p to base + 22.13 × (p − base). Vertex 0 at (19.34,
                // 211.5) becomes x = 175.38 + 22.13 × (19.34 − 175.38) ≈ −3277.79 and y = 40.19 +
                // 22.13 × (211.5 − 40.19) ≈ 3831.28. A uniform scale leaves bulge values
                // unchanged, so the arcs keep their shape.
                polyline.TransformBy(Matrix3d.Scaling(22.13, new Point3d(175.38, 40.19, 129.25)));
                // AppendEntity must come first so the polyline is database-resident.
                // AddNewlyCreatedDBObject then hands it to the transaction, so it is kept or
                // discarded along with the transaction.
                blockTableRecord.AppendEntity(polyline);
                beginTransaction.AddNewlyCreatedDBObject(polyline, true);
                // Without Commit, disposing the transaction at the end of the using block aborts
                // it, and the polyline would not stay in the drawing.
                beginTransaction.Commit();
            }
        }

        /// <summary>
        /// Forwards to CountSelectedBlocks with no arguments and no gate of its own.
        /// </summary>
        public static void RunBlockSample()
        { CountSelectedBlocks(); }

        /// <summary>
        /// Builds bytes where each letter is followed by a zero byte, and decodes them with the
        /// encoding for whatever code page FeatureGate.GetCodePage(52) returns. The text depends
        /// entirely on that code page: a single-byte code page keeps each zero byte as a character.
        /// GetEncoding throws if the number is not a code page the runtime supports.
        /// </summary>
        public static string DecodeWideLabel()
        {
            Byte[] labelBytes = { Convert.ToByte('M'), 0x00, Convert.ToByte('o'), 0x00, Convert.ToByte('d'), 0x00, Convert.ToByte('e'), 0x00, Convert.ToByte('l'), 0x00 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(labelBytes);
        }

        /// <summary>
        /// Prompts the user to pick objects through a filter so that only matching entities enter
        /// the set, then reports how many were picked in an alert box. It returns early when gate
        /// 32620 is enabled.
        /// </summary>
        public static void ShowSelectedEntityCount()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32620))
                return;
            Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            // The TypedValues use DXF group codes: 0 filters by entity type name, and -4 supplies
            // a relational operator string that applies to the pair after it. Both strings come
            // from GetUtf7ByteLabelSixTwo and GetAsciiTextD, so the exact type and comparison are
            // set there.
            Autodesk.AutoCAD.DatabaseServices.TypedValue[] filList = new Autodesk.AutoCAD.DatabaseServices.TypedValue[3];
            filList[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetUtf7ByteLabelSixTwo());
            filList[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetAsciiTextD());
            // This pairs the radius group code with the value 140, which the operator above
            // compares each circle's radius against.
            filList[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(40, 140);
            Autodesk.AutoCAD.EditorInput.SelectionFilter selFilter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filList);
            // The filter is applied while the user picks, so entities that fail it are left out of
            // the set as they are selected rather than removed afterwards.
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult selRes = editor.GetSelection(selFilter);
            // Any status other than OK, such as the user cancelling the prompt, falls through to
            // the no-selection message.
            if (selRes.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet objSet = selRes.Value;
                // The count is appended straight after the prefix text with no separator added
                // here; for example, three matching entities show the prefix followed directly by
                // "3".
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountPrefix() + objSet.Count.ToString());
                // Returning here keeps the no-selection alert from appearing after a successful
                // pick.
                return;
            }
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoSelectionMessage());
        }

        /// <summary>
        /// Copies Segments[i + 103] down into Segments[i] for each i from a up to LastIndex − 163,
        /// then lowers LastIndex by 55 and resizes Segments to LastIndex + 197 slots. With
        /// LastIndex = 300 and a = 10, indices 10 through 137 receive elements 113 through 240,
        /// LastIndex becomes 245, and the array gets 442 slots. Array.Resize keeps existing
        /// elements up to the new length and fills added slots with default values. If a exceeds
        /// LastIndex − 163, no copies happen, but LastIndex and the array size still change.
        /// </summary>
        public void RemoveEntriesFrom(int a)
        {
            for (int i = a; i <= LastIndex - 163; i++)
            { Segments[i] = Segments[i + 103]; }
            LastIndex -= 55;
            System.Array.Resize(ref Segments, LastIndex + 197);
        }

        /// <summary>
        /// Forwards to AddPolylineSet, which draws only when its gate is enabled.
        /// </summary>
        public static void RunPolylineSample()
        { AddPolylineSet(); }

        /// <summary>
        /// Forwards to AddSolidPair; any gating happens inside that method.
        /// </summary>
        public static void RunSolidSample()
        { AddSolidPair(); }

        /// <summary>
        /// Returns exactly what CompareValues gives for the same pair, in the same argument order.
        /// </summary>
        public bool CompareWithTolerance(double a, double b)
        { return CompareValues(a, b); }

        /// <summary>
        /// Forwards to the keyword-prompt circle-and-line routine in
        /// AnnotationDemo.EntityDrawingDemo.
        /// </summary>
        public static void RunNestedSample()
        { AnnotationDemo.EntityDrawingDemo.CreateCircleAndLineWithKeywordPrompt(); }

        /// <summary>
        /// Forwards to AddRotatedDimension3 with no checks of its own.
        /// </summary>
        public static void RunDimensionSample()
        { CadDrawingSamples2.CadDrawingTools5.AddRotatedDimension3(); }

        /// <summary>
        /// UTF-7 passes plain ASCII letters through as themselves, so these six bytes decode to the
        /// same six characters.
        /// </summary>
        public static string GetAnchorLabel()
        {
            Byte[] labelBytes = { Convert.ToByte('C'), Convert.ToByte('e'), Convert.ToByte('n'), Convert.ToByte('t'), Convert.ToByte('e'), Convert.ToByte('r') };
            return Encoding.UTF7.GetString(labelBytes);
        }

        /// <summary>
        /// Returns null when gate 32624 is enabled, so callers must check before using the text.
        /// Every byte is a letter, digit, space or colon, and no '+' shift character appears, so
        /// UTF-7 decodes each byte to the matching character.
        /// </summary>
        public static string GetSelectionMessage()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32624))
                return null;
            byte[] messageBytes = { Convert.ToByte('N'), Convert.ToByte('u'), Convert.ToByte('m'), Convert.ToByte('b'), Convert.ToByte('e'), Convert.ToByte('r'), Convert.ToByte(' '), Convert.ToByte('o'), Convert.ToByte('f'), Convert.ToByte(' '), Convert.ToByte('o'), Convert.ToByte('b'), Convert.ToByte('j'), Convert.ToByte('e'), Convert.ToByte('c'), Convert.ToByte('t'), Convert.ToByte('s'), Convert.ToByte(' '), Convert.ToByte('s'), Convert.ToByte('e'), Convert.ToByte('l'), Convert.ToByte('e'), Convert.ToByte('c'), Convert.ToByte('t'), Convert.ToByte('e'), Convert.ToByte('d'), Convert.ToByte(':'), Convert.ToByte(' '), Convert.ToByte('1'), Convert.ToByte('5'), Convert.ToByte('8') };
            return Encoding.UTF7.GetString(messageBytes);
        }

        /// <summary>
        /// Three ASCII bytes decode one-for-one under UTF-8, giving a three-character string that
        /// starts with '&lt;'.
        /// </summary>
        public static string GetMarkupPrefix()
        {
            byte[] prefixBytes = { Convert.ToByte('<'), Convert.ToByte('o'), Convert.ToByte('r') };
            return Encoding.UTF8.GetString(prefixBytes);
        }

        /// <summary>
        /// Unlike most drawing routines here, this one draws only when gate 32628 is enabled and
        /// otherwise does nothing. It builds one closed six-vertex polyline of arc segments, scales
        /// it, and appends it to model space in a single transaction.
        /// </summary>
        public static void AddPolylineSet()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32628))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    polyline.SetDatabaseDefaults();
                    polyline.AddVertexAt(0, new Point2d(128.34, 186.118), 90.57, 254.18, 157.169);
                    polyline.AddVertexAt(1, new Point2d(198.19, 18.254), 188.208, 236.51, 211.247);
                    polyline.AddVertexAt(2, new Point2d(135.43, 92.143), 133.241, 230.149, 195.109);
                    polyline.AddVertexAt(3, new Point2d(158.16, 198.251), 99.2, 184.39, 6.19);
                    polyline.AddVertexAt(4, new Point2d(129.127, 93.42), 183.4, 140.36, 23.234);
                    polyline.AddVertexAt(5, new Point2d(232.155, 144.26), 202.18, 13.205, 8.23);
                    polyline.Closed = true;
                    // Scaling by 106.55 about (33.3, 56.193, 110.36) moves vertex 0 at (128.34,
                    // 186.118) to x = 33.3 + 106.55 × 95.04 ≈ 10159.81 and y = 56.193 + 106.55 ×
                    // 129.925 ≈ 13899.70.
                    polyline.TransformBy(Matrix3d.Scaling(106.55, new Point3d(33.3, 56.193, 110.36)));
                    blockTableRecord.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards to AddOffsetPolyline without adding a gate.
        /// </summary>
        public static void RunOffsetSample()
        { AddOffsetPolyline(); }

        /// <summary>
        /// Draws an open six-vertex polyline and adds its offset curves at distance 201.25,
        /// returning early when gate 32632 is enabled. Closed is never set, so the shape has five
        /// segments and the offset works on an open curve.
        /// </summary>
        public static void AddOffsetPolyline()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32632))
                return;
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = db.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                polyline.SetDatabaseDefaults();
                polyline.AddVertexAt(0, new Point2d(96.178, 219.224), 20.22, 249.6, 221.162);
                polyline.AddVertexAt(1, new Point2d(59.87, 223.59), 63.19, 136.116, 122.174);
                polyline.AddVertexAt(2, new Point2d(72.43, 204.231), 142.4, 240.123, 58.231);
                polyline.AddVertexAt(3, new Point2d(69.174, 185.181), 137.122, 151.43, 177.22);
                polyline.AddVertexAt(4, new Point2d(57.87, 162.24), 203.37, 235.31, 186.147);
                polyline.AddVertexAt(5, new Point2d(133.106, 176.21), 45.79, 209.75, 99.105);
                // The source polyline goes into the database before offsetting, so the original
                // and its offsets are committed together.
                blockTableRecord.AppendEntity(polyline);
                transaction.AddNewlyCreatedDBObject(polyline, true);
                // GetOffsetCurves returns new entities that are not yet in the database. The sign
                // of the distance picks the side, and one source curve can yield several pieces,
                // which is why the result is a collection.
                Autodesk.AutoCAD.DatabaseServices.DBObjectCollection dBObjectCollection = polyline.GetOffsetCurves(201.25);
                // Each offset piece is appended and registered exactly like the original;
                // otherwise it would never become part of the drawing. An empty collection simply
                // adds nothing.
                foreach (Autodesk.AutoCAD.DatabaseServices.Entity entity in dBObjectCollection)
                {
                    blockTableRecord.AppendEntity(entity);
                    transaction.AddNewlyCreatedDBObject(entity, true);
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Adds two four-point Solid fills to model space in one transaction, returning early when
        /// gate 32636 is enabled. An exception before Commit leaves neither solid in the drawing.
        /// </summary>
        public static void AddSolidPair()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32636))
                return;
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = db.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                // AutoCAD fills a Solid by pairing the first two points with the last two, so the
                // third and fourth corners sit opposite the first and second rather than following
                // them around the outline. Swapping them gives a crossed shape.
                Autodesk.AutoCAD.DatabaseServices.Solid solid = new Autodesk.AutoCAD.DatabaseServices.Solid(new Point3d(119.16, 119.132, 209.119), new Point3d(76.121, 28.39, 194.225), new Point3d(192.145, 85.171, 205.215), new Point3d(6.3, 218.165, 166.21));
                solid.SetDatabaseDefaults();
                blockTableRecord.AppendEntity(solid);
                transaction.AddNewlyCreatedDBObject(solid, true);
                Autodesk.AutoCAD.DatabaseServices.Solid solid2 = new Autodesk.AutoCAD.DatabaseServices.Solid(new Point3d(76.117, 229.105, 229.83), new Point3d(249.147, 132.155, 106.22), new Point3d(140.152, 139.7, 195.222), new Point3d(246.52, 193.6, 174.76));
                solid2.SetDatabaseDefaults();
                blockTableRecord.AppendEntity(solid2);
                transaction.AddNewlyCreatedDBObject(solid2, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Freezes every layer whose name starts with the prefix from GetUtf16ByteLabelDoor,
        /// compared ordinally and ignoring case. It acts only when gate 32640 is enabled.
        /// </summary>
        public static void FreezeLayersByPrefix()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32640))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = transaction.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    foreach (ObjectId layerId in layerTable)
                    {
                        // Each layer is opened read-only, and only matching records are upgraded
                        // to write, so unmatched layers are never opened for write.
                        Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord = transaction.GetObject(layerId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                        // The current layer is skipped because AutoCAD refuses to freeze it;
                        // trying would throw and abort the whole transaction, so no layers would
                        // be frozen.
                        if (layerTableRecord.Name.StartsWith(GetUtf16ByteLabelDoor(), StringComparison.OrdinalIgnoreCase) && layerTableRecord.ObjectId != db.Clayer)
                        {
                            layerTableRecord.UpgradeOpen();
                            layerTableRecord.IsFrozen = true;
                        }
                    }
                    // All matching layers are frozen together when this commit succeeds.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards to FreezeLayersByPrefix without adding checks.
        /// </summary>
        public static void RunFreezeLayersSample()
        { FreezeLayersByPrefix(); }

        /// <summary>
        /// Returns null when gate 32644 is enabled. Otherwise it decodes zero-interleaved bytes
        /// with the code page from GetCodePage(52), as DecodeWideLabel does, so the text depends on
        /// that code page; the trailing number differs from the one in GetSelectionMessage.
        /// </summary>
        public static string GetSelectionMessageWide()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32644))
                return null;
            byte[] messageBytes = { Convert.ToByte('N'), 0x00, Convert.ToByte('u'), 0x00, Convert.ToByte('m'), 0x00, Convert.ToByte('b'), 0x00, Convert.ToByte('e'), 0x00, Convert.ToByte('r'), 0x00, Convert.ToByte(' '), 0x00, Convert.ToByte('o'), 0x00, Convert.ToByte('f'), 0x00, Convert.ToByte(' '), 0x00, Convert.ToByte('o'), 0x00, Convert.ToByte('b'), 0x00, Convert.ToByte('j'), 0x00, Convert.ToByte('e'), 0x00, Convert.ToByte('c'), 0x00, Convert.ToByte('t'), 0x00, Convert.ToByte('s'), 0x00, Convert.ToByte(' '), 0x00, Convert.ToByte('s'), 0x00, Convert.ToByte('e'), 0x00, Convert.ToByte('l'), 0x00, Convert.ToByte('e'), 0x00, Convert.ToByte('c'), 0x00, Convert.ToByte('t'), 0x00, Convert.ToByte('e'), 0x00, Convert.ToByte('d'), 0x00, Convert.ToByte(':'), 0x00, Convert.ToByte(' '), 0x00, Convert.ToByte('1'), 0x00, Convert.ToByte('6'), 0x00, Convert.ToByte('4'), 0x00 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(messageBytes);
        }

        /// <summary>
        /// Places one single-line text entity at a fixed point with height 20.168 and an oblique
        /// angle, returning early when gate 32648 is enabled. The text comes from
        /// GetHelloWorldText2.
        /// </summary>
        public static void AddTextEntity()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32648))
                return;
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = db.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.DBText dBText = new Autodesk.AutoCAD.DatabaseServices.DBText();
                dBText.SetDatabaseDefaults();
                dBText.Position = new Point3d(237.16, 70.38, 90.45);
                dBText.Height = 20.168;
                dBText.TextString = GetHelloWorldText2();
                // Oblique is an angle in radians, as angle properties are throughout the AutoCAD
                // API.
                dBText.Oblique = 150.707;
                blockTableRecord.AppendEntity(dBText);
                transaction.AddNewlyCreatedDBObject(dBText, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Uses the same six bytes as GetAnchorLabel but decodes them with the code page from
        /// GetCodePage(170). The two labels match only if that code page maps these ASCII bytes to
        /// the same letters.
        /// </summary>
        public static string GetHeaderLabel()
        {
            Byte[] labelBytes = { Convert.ToByte('C'), Convert.ToByte('e'), Convert.ToByte('n'), Convert.ToByte('t'), Convert.ToByte('e'), Convert.ToByte('r') };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(labelBytes);
        }

        /// <summary>
        /// Follows the same steps as AddSolidPair with different corners, but the gate is reversed:
        /// it draws only when gate 32652 is enabled.
        /// </summary>
        public static void AddSecondSolidPair()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32652))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Solid solid = new Autodesk.AutoCAD.DatabaseServices.Solid(new Point3d(170.4, 143.6, 116.18), new Point3d(114.66, 174.234, 52.131), new Point3d(18.5, 182.255, 153.105), new Point3d(227.194, 77.49, 13.104));
                    solid.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(solid);
                    transaction.AddNewlyCreatedDBObject(solid, true);
                    Autodesk.AutoCAD.DatabaseServices.Solid solid2 = new Autodesk.AutoCAD.DatabaseServices.Solid(new Point3d(67.146, 244.225, 236.3), new Point3d(29.93, 126.16, 88.18), new Point3d(90.132, 29.111, 220.228), new Point3d(75.185, 111.176, 14.89));
                    solid2.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(solid2);
                    transaction.AddNewlyCreatedDBObject(solid2, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Gets or creates the layer named by GetAsciiText, turns it off, and draws a circle on it,
        /// all in one transaction. It acts only when gate 32656 is enabled.
        /// </summary>
        public static void CreateHiddenLayerCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32656))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = transaction.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    string text = GetAsciiText();
                    // The name is checked with Has first because looking up a missing name through
                    // the indexer throws.
                    if (!layerTable.Has(text))
                    {
                        layerTableRecord = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord
                        {
                            Name = text
                        };
                        // The layer table was opened for read, and Add needs write access, so it
                        // is upgraded first. The new record is then registered with the
                        // transaction like any new object.
                        layerTable.UpgradeOpen();
                        layerTable.Add(layerTableRecord);
                        transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
                    }
                    else
                    {
                        // An existing layer is opened for write directly because IsOff is set on
                        // it next.
                        layerTableRecord = transaction.GetObject(layerTable[text], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                    }
                    // This runs in both branches, so the layer ends up off whether it was new or
                    // already present. The circle still goes into the drawing but is not displayed
                    // while the layer is off.
                    layerTableRecord.IsOff = true;
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(3.132, 199.136, 107.236);
                    circle.Radius = 165.207;
                    // Assigning the layer by name works because the record exists by now in either
                    // branch.
                    circle.Layer = text;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Adds one MText at a fixed location with contents from GetMTextSampleText, returning
        /// early when gate 32660 is enabled.
        /// </summary>
        public static void AddMTextEntity()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32660))
                return;
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = db.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.MText mText = new Autodesk.AutoCAD.DatabaseServices.MText();
                mText.SetDatabaseDefaults();
                mText.Location = new Point3d(203.71, 163.199, 78.1);
                // Width is the column width at which lines of Contents wrap, measured in drawing
                // units.
                mText.Width = 9.42;
                // Contents may contain MText formatting codes, which are interpreted when drawn
                // rather than shown literally.
                mText.Contents = GetMTextSampleText();
                blockTableRecord.AppendEntity(mText);
                transaction.AddNewlyCreatedDBObject(mText, true);
                transaction.Commit();
            }
        }
    }
}
