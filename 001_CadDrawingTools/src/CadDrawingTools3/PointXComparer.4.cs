/*
 * Holds AutoCAD sample routines on the comparer class: string builders that fill byte arrays and
 * decode them with a chosen text encoding, drawing routines that change the active document's
 * database inside a transaction, and numbered RunDemoStep methods that each forward to one
 * routine. Many string and drawing routines first ask FeatureFlags.FeatureGate.IsEnabled with a
 * fixed id and do their work on only one branch of the answer. The string builders feed alerts and
 * entity properties: GetSelectedCountPrefix is joined to a selection count in
 * SelectCrossingWindowAndReport. The drawing routines share one order of steps: open the block
 * table for read, open model space for write, append the new entity, register it with the
 * transaction, then commit.
 */
namespace CadDrawingTools3
{
    public partial class PointXComparer : System.Collections.Generic.IComparer<PointModels.ProjectedPoint>
    {
        public static string GetEncodedLabel()
        {
            // The array is filled in two stages: the first bytes are set only when gate 19484 is
            // off, and the tail is written after the if/else on every path.
            byte[] bytes = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(19484))
            {
            }
            else
            {
                // UTF-32 reads four bytes per character, so the array length, here 12, must stay a
                // multiple of four for every byte to land in a character.
                bytes = new byte[12];
                bytes[0] = 65;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 66;
                bytes[5] = 0;
            }

            // These assignments complete the array that the else branch created; the indexes
            // continue from where that branch stopped.
            bytes[6] = 0;
            bytes[7] = 0;
            bytes[8] = 67;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            // Decoding with UTF-32 (little-endian in .NET) puts each character's value in the
            // first byte of its four-byte group, with the next three bytes zero.
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static void RunDemoStep01()
        {
            // Forwards to ShowFilteredSelectionCount; the numbered demo steps are thin entry
            // points that each call exactly one routine.
            ShowFilteredSelectionCount();
        }

        /// <summary>
        /// Delegates to Compare on the same instance, so both names give the same ordering of
        /// ProjectedPoint values.
        /// </summary>
        public int Compare2(PointModels.ProjectedPoint a, PointModels.ProjectedPoint b)
        {
            return Compare(a, b);
        }

        public static void AddAngularDimension2()
        {
            // When gate 19488 is on the method returns without touching the drawing; all of the
            // work sits in the else branch.
            if (FeatureFlags.FeatureGate.IsEnabled(19488))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // The block table is only read here, to look up the model space record by its
                    // well-known name.
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false);
                    // Model space is opened for write because AppendEntity changes its contents.
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                    Autodesk.AutoCAD.DatabaseServices.LineAngularDimension2 dimension = new Autodesk.AutoCAD.DatabaseServices.LineAngularDimension2();
                    // SetDatabaseDefaults runs before any property is assigned, so the explicit
                    // points and style below override the defaults instead of being overwritten by
                    // them.
                    dimension.SetDatabaseDefaults();
                    // A LineAngularDimension2 measures the angle between two lines;
                    // XLine1Start/XLine1End set the first line and XLine2Start/XLine2End the
                    // second.
                    dimension.XLine1Start = new Autodesk.AutoCAD.Geometry.Point3d(221.248, 238.225, 215.31);
                    dimension.XLine1End = new Autodesk.AutoCAD.Geometry.Point3d(43.43, 216.9, 222.45);
                    dimension.XLine2Start = new Autodesk.AutoCAD.Geometry.Point3d(227.192, 74.236, 138.97);
                    dimension.XLine2End = new Autodesk.AutoCAD.Geometry.Point3d(170.137, 124.16, 86.248);
                    // ArcPoint places the dimension arc and chooses which of the angles between
                    // the two lines is measured.
                    dimension.ArcPoint = new Autodesk.AutoCAD.Geometry.Point3d(216.149, 48.107, 99.237);
                    // db.Dimstyle is the database's current dimension style, so the new dimension
                    // follows whatever style is current when the method runs.
                    dimension.DimensionStyle = db.Dimstyle;
                    modelSpace.AppendEntity(dimension);
                    // The new object must be registered with the transaction after it is appended;
                    // without this the transaction does not manage the entity.
                    tr.AddNewlyCreatedDBObject(dimension, true);
                    // Without Commit, disposing the transaction at the end of the using block
                    // would abort it and drop the new dimension.
                    tr.Commit();
                }
            }
        }

        public static void SetCurrentLinetypeFromTable()
        {
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
            {
                // This routine has no feature gate and runs on every call.
                Autodesk.AutoCAD.DatabaseServices.LinetypeTable linetypeTable = (Autodesk.AutoCAD.DatabaseServices.LinetypeTable)tr.GetObject(db.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false);
                string linetypeName = GetCenterText2();
                // Has checks membership by name, so the indexer on the next line is reached only
                // for a linetype that is already loaded.
                if (linetypeTable.Has(linetypeName))
                {
                    db.Celtype = linetypeTable[linetypeName];
                    // Commit is called only when the name was found; otherwise the transaction is
                    // disposed uncommitted and the current linetype stays as it was.
                    tr.Commit();
                }
            }
        }

        public static void RunDemoStep02()
        {
            // Forwards to AddCircleOnNewLayer2.
            AddCircleOnNewLayer2();
        }

        public static string GetObjectsSelectedMessage()
        {
            // Same two-stage fill as GetEncodedLabel: the first 15 bytes come from the gate-off
            // branch, and bytes 15 through 29 are written afterwards.
            byte[] bytes = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(19492))
            {
            }
            else
            {
                bytes = new byte[30];
                bytes[0] = 78;
                bytes[1] = 117;
                bytes[2] = 109;
                bytes[3] = 98;
                bytes[4] = 101;
                bytes[5] = 114;
                bytes[6] = 32;
                bytes[7] = 111;
                bytes[8] = 102;
                bytes[9] = 32;
                bytes[10] = 111;
                bytes[11] = 98;
                bytes[12] = 106;
                bytes[13] = 101;
                bytes[14] = 99;
            }

            bytes[15] = 116;
            bytes[16] = 115;
            bytes[17] = 32;
            bytes[18] = 115;
            bytes[19] = 101;
            bytes[20] = 108;
            bytes[21] = 101;
            bytes[22] = 99;
            bytes[23] = 116;
            bytes[24] = 101;
            bytes[25] = 100;
            bytes[26] = 58;
            bytes[27] = 32;
            bytes[28] = 55;
            bytes[29] = 57;
            // UTF-8 is used here, so each byte below 128 becomes one character and the string
            // length equals the array length of 30.
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public static string GetSelectedCountPrefix()
        {
            // Builds the prefix that SelectCrossingWindowAndReport places in front of the
            // selection count; the first 14 bytes are set only when gate 19496 is off.
            byte[] bytes = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(19496))
            {
            }
            else
            {
                bytes = new byte[28];
                bytes[0] = 78;
                bytes[1] = 117;
                bytes[2] = 109;
                bytes[3] = 98;
                bytes[4] = 101;
                bytes[5] = 114;
                bytes[6] = 32;
                bytes[7] = 111;
                bytes[8] = 102;
                bytes[9] = 32;
                bytes[10] = 111;
                bytes[11] = 98;
                bytes[12] = 106;
                bytes[13] = 101;
            }

            bytes[14] = 99;
            bytes[15] = 116;
            bytes[16] = 115;
            bytes[17] = 32;
            bytes[18] = 115;
            bytes[19] = 101;
            bytes[20] = 108;
            bytes[21] = 101;
            bytes[22] = 99;
            bytes[23] = 116;
            bytes[24] = 101;
            bytes[25] = 100;
            bytes[26] = 58;
            bytes[27] = 32;
            // This builder decodes with UTF7, unlike its neighbours that use UTF-8 or UTF-32; the
            // encoding must match how the bytes were laid out.
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static void AddCircleOnNewLayer2()
        {
            // When gate 19500 is on the method returns without changing the drawing.
            if (FeatureFlags.FeatureGate.IsEnabled(19500))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // The layer table is first opened for read, so write access is requested only
                    // when a new layer actually has to be added.
                    Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = (Autodesk.AutoCAD.DatabaseServices.LayerTable)tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false);
                    // The same name from GetAbcText is used by PurgeAndEraseLayer2, which tries to
                    // remove this layer again.
                    string layerName = GetAbcText();
                    Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layer;
                    // When a layer of that name already exists, the circle is simply placed on it
                    // and no new layer record is created.
                    if (!layerTable.Has(layerName))
                    {
                        Autodesk.AutoCAD.DatabaseServices.LayerTableRecord newLayer = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                        newLayer.Name = layerName;
                        layer = newLayer;
                        // UpgradeOpen switches the already open table from read to write; Add on a
                        // table opened only for read would fail.
                        layerTable.UpgradeOpen();
                        // The record is added to the table first and then registered with the
                        // transaction, the same order used for entities appended to model space.
                        layerTable.Add(layer);
                        tr.AddNewlyCreatedDBObject(layer, true);
                    }

                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false);
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(76.39, 215.216, 83.64);
                    circle.Radius = 1.129;
                    // The layer is set by name, which works whether the layer was just created or
                    // already existed, because both branches leave a record with this name in the
                    // table.
                    circle.Layer = layerName;
                    modelSpace.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    tr.Commit();
                }
            }
        }

        public static void SelectCrossingWindowAndReport()
        {
            // A crossing window selects entities that lie inside the box spanned by the two corner
            // points or cross its edges; only the X and Y of the corners frame the window.
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(new Autodesk.AutoCAD.Geometry.Point3d(154.145, 236.184, 130.244), new Autodesk.AutoCAD.Geometry.Point3d(111.148, 22.223, 129.187));
            // Any status other than OK, such as an empty window or a cancelled prompt, goes to the
            // else branch.
            if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet selection = result.Value;
                // The alert text is the prefix followed by the count in decimal; for 7 selected
                // entities the count part is "7".
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectedCountPrefix() + selection.Count.ToString());
            }
            else
            {
                // The failure message comes from gate string 71404, not from a local byte builder.
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71404));
            }
        }

        public static string GetCenterLabel()
        {
            // Two-stage fill for UTF-32: bytes 0–11 come from the gate-off branch and bytes 12–23
            // are written on every path, keeping groups of four.
            byte[] bytes = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(19504))
            {
            }
            else
            {
                bytes = new byte[24];
                bytes[0] = 67;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 101;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 110;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
            }

            bytes[12] = 116;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[16] = 101;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 114;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static void AddPolylineWithOffset()
        {
            // When gate 19508 is on the method returns without changing the drawing.
            if (FeatureFlags.FeatureGate.IsEnabled(19508))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false);
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                    Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    polyline.SetDatabaseDefaults();
                    // AddVertexAt takes the vertex index, the 2D position, the bulge of the
                    // segment that starts at this vertex, and that segment's start and end widths.
                    polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(84.208, 85.25), 81.158, 191.171, 116.14);
                    polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(172.1, 67.173), 77.82, 176.148, 5.201);
                    polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(157.17, 72.98), 24.167, 154.148, 48.68);
                    polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(173.164, 9.198), 46.62, 101.196, 98.11);
                    // The indexes run from 0 to 5 in order, so each vertex is appended at the end
                    // of the polyline.
                    polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(252.173, 252.112), 188.117, 226.241, 60.149);
                    polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(54.52, 69.178), 238.134, 24.18, 224.221);
                    // The polyline is appended and registered before offsetting, so it stays in
                    // the drawing next to its offset copies.
                    modelSpace.AppendEntity(polyline);
                    tr.AddNewlyCreatedDBObject(polyline, true);
                    // GetOffsetCurves returns new curves that are not yet in the database; the
                    // sign of the distance picks the side of the polyline the copies fall on.
                    Autodesk.AutoCAD.DatabaseServices.DBObjectCollection offsetCurves = polyline.GetOffsetCurves(74.129);
                    // Each returned curve is appended and registered on its own; if the collection
                    // is empty, the loop does nothing and only the polyline is committed.
                    foreach (Autodesk.AutoCAD.DatabaseServices.Entity curve in offsetCurves)
                    {
                        modelSpace.AppendEntity(curve);
                        tr.AddNewlyCreatedDBObject(curve, true);
                    }

                    tr.Commit();
                }
            }
        }

        public static void AddFeatureControlFrame()
        {
            // Unlike the neighbouring routines, this one does its work only when gate 19512 is on
            // and does nothing when it is off.
            if (FeatureFlags.FeatureGate.IsEnabled(19512))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false);
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                    Autodesk.AutoCAD.DatabaseServices.FeatureControlFrame frame = new Autodesk.AutoCAD.DatabaseServices.FeatureControlFrame();
                    frame.SetDatabaseDefaults();
                    // The frame's text comes from GetFormatTemplate, which is called on the same
                    // class.
                    frame.Text = GetFormatTemplate();
                    // Location is the insertion point of the frame in model space.
                    frame.Location = new Autodesk.AutoCAD.Geometry.Point3d(132.21, 155.102, 68.14);
                    modelSpace.AppendEntity(frame);
                    tr.AddNewlyCreatedDBObject(frame, true);
                    tr.Commit();
                }
            }
        }

        public static string GetEncodedFormatString()
        {
            // Bytes 0–19 are set only when gate 19516 is off; bytes 20–38 are written on every
            // path.
            byte[] bytes = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(19516))
            {
            }
            else
            {
                bytes = new byte[39];
                bytes[0] = 123;
                bytes[1] = 92;
                bytes[2] = 70;
                bytes[3] = 103;
                bytes[4] = 100;
                bytes[5] = 116;
                bytes[6] = 59;
                bytes[7] = 106;
                bytes[8] = 125;
                bytes[9] = 37;
                bytes[10] = 37;
                bytes[11] = 118;
                bytes[12] = 123;
                bytes[13] = 92;
                bytes[14] = 70;
                bytes[15] = 103;
                bytes[16] = 100;
                bytes[17] = 116;
                bytes[18] = 59;
                bytes[19] = 110;
            }

            bytes[20] = 125;
            bytes[21] = 50;
            bytes[22] = 48;
            bytes[23] = 49;
            bytes[24] = 46;
            bytes[25] = 55;
            bytes[26] = 54;
            bytes[27] = 37;
            bytes[28] = 37;
            bytes[29] = 118;
            bytes[30] = 37;
            bytes[31] = 37;
            bytes[32] = 118;
            bytes[33] = 37;
            bytes[34] = 37;
            bytes[35] = 118;
            bytes[36] = 37;
            bytes[37] = 37;
            bytes[38] = 118;
            // The encoding is looked up by the name that gate string 0 returns, so how these 39
            // bytes decode depends on that name.
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(bytes);
        }

        public static void RunDemoStep03()
        {
            // Forwards to OptionsForm.RunRegionDemo in the AutoCadTools2 namespace.
            AutoCadTools2.OptionsForm.RunRegionDemo();
        }

        public static string GetWideCountMessage()
        {
            // Two-stage fill of 112 bytes, 28 UTF-32 characters: bytes 0–55 come from the gate-off
            // branch and bytes 56–111 are written on every path.
            byte[] bytes = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(19520))
            {
            }
            else
            {
                bytes = new byte[112];
                bytes[0] = 78;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 117;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 109;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 98;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 101;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 114;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
                bytes[24] = 32;
                bytes[25] = 0;
                bytes[26] = 0;
                bytes[27] = 0;
                bytes[28] = 111;
                bytes[29] = 0;
                bytes[30] = 0;
                bytes[31] = 0;
                bytes[32] = 102;
                bytes[33] = 0;
                bytes[34] = 0;
                bytes[35] = 0;
                bytes[36] = 32;
                bytes[37] = 0;
                bytes[38] = 0;
                bytes[39] = 0;
                bytes[40] = 111;
                bytes[41] = 0;
                bytes[42] = 0;
                bytes[43] = 0;
                bytes[44] = 98;
                bytes[45] = 0;
                bytes[46] = 0;
                bytes[47] = 0;
                bytes[48] = 106;
                bytes[49] = 0;
                bytes[50] = 0;
                bytes[51] = 0;
                bytes[52] = 101;
                bytes[53] = 0;
                bytes[54] = 0;
                bytes[55] = 0;
            }

            bytes[56] = 99;
            bytes[57] = 0;
            bytes[58] = 0;
            bytes[59] = 0;
            bytes[60] = 116;
            bytes[61] = 0;
            bytes[62] = 0;
            bytes[63] = 0;
            bytes[64] = 115;
            bytes[65] = 0;
            bytes[66] = 0;
            bytes[67] = 0;
            bytes[68] = 32;
            bytes[69] = 0;
            bytes[70] = 0;
            bytes[71] = 0;
            bytes[72] = 115;
            bytes[73] = 0;
            bytes[74] = 0;
            bytes[75] = 0;
            bytes[76] = 101;
            bytes[77] = 0;
            bytes[78] = 0;
            bytes[79] = 0;
            bytes[80] = 108;
            bytes[81] = 0;
            bytes[82] = 0;
            bytes[83] = 0;
            bytes[84] = 101;
            bytes[85] = 0;
            bytes[86] = 0;
            bytes[87] = 0;
            bytes[88] = 99;
            bytes[89] = 0;
            bytes[90] = 0;
            bytes[91] = 0;
            bytes[92] = 116;
            bytes[93] = 0;
            bytes[94] = 0;
            bytes[95] = 0;
            bytes[96] = 101;
            bytes[97] = 0;
            bytes[98] = 0;
            bytes[99] = 0;
            bytes[100] = 100;
            bytes[101] = 0;
            bytes[102] = 0;
            bytes[103] = 0;
            bytes[104] = 58;
            bytes[105] = 0;
            bytes[106] = 0;
            bytes[107] = 0;
            bytes[108] = 32;
            bytes[109] = 0;
            bytes[110] = 0;
            bytes[111] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static void RunDemoStep04()
        {
            // Forwards to AddPolylineWithOffset.
            AddPolylineWithOffset();
        }

        public static void AddCircleWithLinetype2()
        {
            // When gate 19524 is on the method returns without changing the drawing.
            if (FeatureFlags.FeatureGate.IsEnabled(19524))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LinetypeTable linetypeTable = (Autodesk.AutoCAD.DatabaseServices.LinetypeTable)tr.GetObject(db.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false);
                    // The linetype name comes from CadSampleCommands in the CadDrawingTools
                    // namespace, not from a builder on this class.
                    string linetypeName = CadDrawingTools.CadSampleCommands.GetLinetypeName();
                    // The file load is attempted only when the linetype is missing, so a linetype
                    // that is already present is not loaded a second time.
                    if (!linetypeTable.Has(linetypeName))
                    {
                        // LoadLineTypeFile reads the named definition from the file that
                        // GetLinetypeFileName returns; it must run before the circle's Linetype is
                        // set by that name.
                        db.LoadLineTypeFile(linetypeName, GetLinetypeFileName());
                    }

                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false);
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(168.75, 140.183, 180.13);
                    circle.Radius = 195.161;
                    // The linetype is assigned by name, so it relies on the table holding that
                    // name after the load step above.
                    circle.Linetype = linetypeName;
                    modelSpace.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    tr.Commit();
                }
            }
        }

        public static void RunDemoStep05()
        {
            // Forwards to AddFeatureControlFrame, which draws only when its gate is on.
            AddFeatureControlFrame();
        }

        public static void SetCurrentLinetypeByName()
        {
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Same pattern as SetCurrentLinetypeFromTable, but the name comes from
                // GetCenterName instead of GetCenterText2.
                Autodesk.AutoCAD.DatabaseServices.LinetypeTable linetypeTable = (Autodesk.AutoCAD.DatabaseServices.LinetypeTable)tr.GetObject(db.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false);
                string linetypeName = GetCenterName();
                if (linetypeTable.Has(linetypeName))
                {
                    db.Celtype = linetypeTable[linetypeName];
                    // When the name is missing, no commit happens and the current linetype stays
                    // unchanged.
                    tr.Commit();
                }
            }
        }

        public static string GetCenterKeyword2()
        {
            // Unlike the other builders, this one has no gate and no two-stage fill; all six bytes
            // are set on every call and decoded as UTF-8.
            byte[] bytes = new byte[6];
            bytes[0] = 67;
            bytes[1] = 101;
            bytes[2] = 110;
            bytes[3] = 116;
            bytes[4] = 101;
            bytes[5] = 114;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public static void ShowAllLayerNames()
        {
            // When gate 19528 is on the method returns without showing anything.
            if (FeatureFlags.FeatureGate.IsEnabled(19528))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = (Autodesk.AutoCAD.DatabaseServices.LayerTable)tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false);
                    string layerNames = "";
                    Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layer;
                    // Enumerating the layer table yields the ObjectId of each layer record, and
                    // each record is opened for read to get its name.
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId layerId in layerTable)
                    {
                        layer = (Autodesk.AutoCAD.DatabaseServices.LayerTableRecord)tr.GetObject(layerId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false);
                        // Each name is preceded by the separator from gate string 35108, so the
                        // separator also comes before the first name.
                        layerNames += FeatureFlags.FeatureGate.GetString(35108) + layer.Name;
                    }

                    // The transaction is never committed; this routine only reads, so disposing it
                    // uncommitted loses nothing.
                    Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetLayerWarningText() + layerNames);
                }
            }
        }

        public static void RunDemoStep06()
        {
            // Forwards to AddCircleWithLinetype2.
            AddCircleWithLinetype2();
        }

        public static string GetSelectedCountMessage()
        {
            // Bytes 0–14 come from the gate-off branch and bytes 15–28 are written on every path.
            byte[] bytes = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(19532))
            {
            }
            else
            {
                bytes = new byte[29];
                bytes[0] = 78;
                bytes[1] = 117;
                bytes[2] = 109;
                bytes[3] = 98;
                bytes[4] = 101;
                bytes[5] = 114;
                bytes[6] = 32;
                bytes[7] = 111;
                bytes[8] = 102;
                bytes[9] = 32;
                bytes[10] = 111;
                bytes[11] = 98;
                bytes[12] = 106;
                bytes[13] = 101;
                bytes[14] = 99;
            }

            bytes[15] = 116;
            bytes[16] = 115;
            bytes[17] = 32;
            bytes[18] = 115;
            bytes[19] = 101;
            bytes[20] = 108;
            bytes[21] = 101;
            bytes[22] = 99;
            bytes[23] = 116;
            bytes[24] = 101;
            bytes[25] = 100;
            bytes[26] = 58;
            bytes[27] = 32;
            bytes[28] = 56;
            // As in GetEncodedFormatString, the encoding is chosen by the name from gate string 0.
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(bytes);
        }

        public static void RunDemoStep07()
        {
            // Forwards to SetCurrentLinetypeByName.
            SetCurrentLinetypeByName();
        }

        public static void RunDemoStep08()
        {
            // Forwards to ShowAllLayerNames.
            ShowAllLayerNames();
        }

        public static void RunDemoStep09()
        {
            // Forwards to PurgeAndEraseLayer2, which removes the layer that AddCircleOnNewLayer2
            // can create.
            PurgeAndEraseLayer2();
        }

        public static void PurgeAndEraseLayer2()
        {
            // When gate 19536 is on the method returns without changing the drawing.
            if (FeatureFlags.FeatureGate.IsEnabled(19536))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = (Autodesk.AutoCAD.DatabaseServices.LayerTable)tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false);
                    // The name comes from GetAbcText, the same source AddCircleOnNewLayer2 uses
                    // for the layer it creates.
                    string layerName = GetAbcText();
                    if (layerTable.Has(layerName))
                    {
                        Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ids = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                        ids.Add(layerTable[layerName]);
                        // Purge removes from the collection every id that is still referenced; a
                        // layer that still holds entities, such as the circle from
                        // AddCircleOnNewLayer2, drops out and ids ends up empty.
                        db.Purge(ids);
                        // With an empty collection nothing is erased and no commit happens, so the
                        // layer stays.
                        if (ids.Count > 0)
                        {
                            // Only ids[0] is used because the collection held a single id before
                            // purging.
                            Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layer = (Autodesk.AutoCAD.DatabaseServices.LayerTableRecord)tr.GetObject(ids[0], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false);
                            try
                            {
                                // Erase(true) marks the record as erased; Commit follows inside
                                // the same try, so a throwing Erase skips the commit.
                                layer.Erase(true);
                                tr.Commit();
                            }
                            catch (System.Exception ex)
                            {
                                // On failure the alert shows a label from CadEntityBuilder
                                // followed by the exception message, and the uncommitted
                                // transaction is aborted when the using block disposes it.
                                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(CadDrawingTools4.CadEntityBuilder.GetUtf32Label() + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        public static void RunDemoStep10()
        {
            // Forwards to RunStep27.
            RunStep27();
        }

        public static void RunDemoStep11()
        {
            // Forwards to SelectByFilterAndReport.
            SelectByFilterAndReport();
        }

        public static void RunDemoStep12()
        {
            // Forwards to AddCircleToModelSpace2.
            AddCircleToModelSpace2();
        }

        public static void RunDemoStep13()
        {
            // Forwards to AddOrdinateDimensionToModelSpace.
            AddOrdinateDimensionToModelSpace();
        }

        public static void RunDemoStep14()
        {
            // Forwards to RunEighteenthPass.
            RunEighteenthPass();
        }

        public static void RunDemoStep15()
        {
            // Forwards to RunNineteenthPass.
            RunNineteenthPass();
        }

        public static void RunDemoStep16()
        {
            // Forwards to RunStep18.
            RunStep18();
        }

        public static void RunDemoStep17()
        {
            // Forwards to RunPrimaryTask.
            RunPrimaryTask();
        }

        public static void SelectByFilterAndReport()
        {
            Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            Autodesk.AutoCAD.DatabaseServices.TypedValue[] values = new Autodesk.AutoCAD.DatabaseServices.TypedValue[123];
            // Each TypedValue pairs a group code with a value, and the filter admits only entities
            // that match those pairs.
            values.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(232, GetUtf32TextName()), 186);
            values.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(130, GetTheWildcardText()), 235);
            Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(values);
            // GetSelection prompts the user interactively, and the filter limits which of the
            // picked entities end up in the result.
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.GetSelection(filter);
            if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet selection = result.Value;
                // On success the alert shows the prefix from GetSelectedCountPrefix2 followed by
                // the number of entities that passed the filter.
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectedCountPrefix2() + selection.Count.ToString());
            }
            else
            {
                // Any non-OK status, such as a cancelled prompt or a selection with no matching
                // entities, shows gate string 71405.
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71405));
            }
        }
    }
}
