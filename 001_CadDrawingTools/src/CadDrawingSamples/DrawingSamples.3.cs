/*
 * Builds AutoCAD drawing content and the strings it needs, mostly behind FeatureGate.TyKVU0Dokl2:
 * most bodies run only when it returns false, while DrawBoundingBox runs when it returns true.
 * Database edits follow one pattern: open the active document's tables in a transaction, append
 * new entities or records, register them with AddNewlyCreatedDBObject, then Commit. The text
 * helpers copy two byte chunks into one buffer and decode it. GetUtf7Text supplies the layer-state
 * file path, GetUtf32Text the template file name and GetAbcText a layer name. Each Run method
 * makes a single forwarding call.
 */
using System;
using System.IO;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using CadDrawingTools;
using CadDrawingTools4;
using CadUtilities;
using FeatureFlags;
using GeometryConstants;

namespace CadDrawingSamples
{
    public partial class DrawingSamples
    {
        /// <summary>
        /// Finds the axis-aligned rectangle around HorizontalEdges and Edges, then passes its four
        /// sides to ClassifyAndStoreSegment. If either array is empty, its extremes keep their
        /// double.MaxValue / double.MinValue seeds, and those seeds become segment endpoints.
        /// </summary>
        public void DrawBoundingBox()
        {
            if (FeatureGate.TyKVU0Dokl2(22844))
            {
                // The seeds start inverted so the first element compared replaces them; for
                // example, a first edge from x=3 to x=8 sets minX=3 and maxX=8.
                double minX = double.MaxValue;
                double minY = double.MaxValue;
                double maxX = double.MinValue;
                double maxY = double.MinValue;
                int i, j;

                // The X extent comes only from the horizontal edges: the origin gives the left end
                // and GetEnd the right end.
                for (i = 0; i <= HorizontalEdges.Length - 1; i++)
                {
                    if (minX > HorizontalEdges[i].GetOrigin().X)
                    {
                        minX = HorizontalEdges[i].GetOrigin().X;
                    }
                    if (maxX < HorizontalEdges[i].GetEnd().X)
                    {
                        maxX = HorizontalEdges[i].GetEnd().X;
                    }
                }
                // The Y extent comes only from Edges: GetLocation gives the low end and
                // GetUpperPoint the high end, mirroring the X loop above.
                for (j = 0; j <= Edges.Length - 1; j++)
                {
                    if (minY > Edges[j].GetLocation().Y)
                    {
                        minY = Edges[j].GetLocation().Y;
                    }
                    if (maxY < Edges[j].GetUpperPoint().Y)
                    {
                        maxY = Edges[j].GetUpperPoint().Y;
                    }
                }

                // Sides are emitted top, bottom, left, right; with minX=0, maxX=10, minY=0, maxY=5
                // they are (0,5)-(10,5), (0,0)-(10,0), (0,0)-(0,5) and (10,0)-(10,5).
                ClassifyAndStoreSegment(new Point2d(minX, maxY), new Point2d(maxX, maxY));
                ClassifyAndStoreSegment(new Point2d(minX, minY), new Point2d(maxX, minY));
                ClassifyAndStoreSegment(new Point2d(minX, minY), new Point2d(minX, maxY));
                ClassifyAndStoreSegment(new Point2d(maxX, minY), new Point2d(maxX, maxY));
            }
        }

        /// <summary>
        /// Fills a 41-byte buffer with a 21-byte chunk at offset 0 and a 20-byte chunk at offset
        /// 21, so the two cover it exactly. UTF-7 reads each run from '+' to '-' as base64 UTF-16
        /// rather than literally, so the decoded string has fewer than 41 characters.
        /// </summary>
        public static string GetUtf7Text()
        {
            byte[] bytes = null;
            if (!FeatureGate.TyKVU0Dokl2(22848))
            {
                bytes = new byte[41];
                new byte[] {
                    (byte)'c', (byte)':', (byte)'+', (byte)'A', (byte)'F', (byte)'w', (byte)'-', (byte)'m', (byte)'y',
                    (byte)' ', (byte)'d', (byte)'o', (byte)'c', (byte)'u', (byte)'m', (byte)'e', (byte)'n', (byte)'t',
                    (byte)'s', (byte)'+', (byte)'A'
                }.CopyTo(bytes, 0);
            }
            // The '+','A' that ends the first chunk opens a shifted run that only the 'F','w','-'
            // at the start of this chunk closes, so the run straddles offset 21.
            new byte[] {
                (byte)'F', (byte)'w', (byte)'-', (byte)'C', (byte)'o', (byte)'l', (byte)'o', (byte)'r', (byte)'L',
                (byte)'i', (byte)'n', (byte)'e', (byte)'t', (byte)'y', (byte)'p', (byte)'e', (byte)'.', (byte)'l',
                (byte)'a', (byte)'s'
            }.CopyTo(bytes, 21);

            return Encoding.UTF7.GetString(bytes);
        }

        public static void RunCleanupPass()
        {
            DeleteNamedLayerState();
        }

        public static void RunLayerPass()
        {
            EnsureFrozenLayer();
        }

        /// <summary>
        /// Builds 68 bytes of little-endian UTF-32, four bytes per character, which gives 17
        /// characters. CopyCirclesToNewDrawing appends the result to a folder path to name the
        /// template it opens.
        /// </summary>
        public static string GetUtf32Text()
        {
            byte[] bytes = null;
            if (!FeatureGate.TyKVU0Dokl2(22852))
            {
                bytes = new byte[68];
                new byte[] {
                    (byte)'T', 0, 0, 0, (byte)'e', 0, 0, 0, (byte)'m', 0, 0, 0, (byte)'p', 0, 0, 0,
                    (byte)'l', 0, 0, 0, (byte)'a', 0, 0, 0, (byte)'t', 0, 0, 0, (byte)'e', 0, 0, 0,
                    (byte)'\\', 0
                }.CopyTo(bytes, 0);
            }
            // The first chunk is 34 bytes and ends with '\\',0, halfway through a character; the
            // leading 0,0 here completes it. Moving this offset off 34 would misalign every later
            // character.
            new byte[] {
                0, 0, (byte)'a', 0, 0, 0, (byte)'c', 0, 0, 0, (byte)'a', 0, 0, 0, (byte)'d', 0, 0, 0,
                (byte)'.', 0, 0, 0, (byte)'d', 0, 0, 0, (byte)'w', 0, 0, 0, (byte)'t', 0, 0, 0
            }.CopyTo(bytes, 34);

            return Encoding.UTF32.GetString(bytes);
        }

        public void RunSetupPass()
        {
            AddCircleWithClone();
        }

        /// <summary>
        /// Freezes every layer whose name starts with GetLayerPrefix(), compared ordinally and
        /// case-insensitively, except the current layer (db.Clayer), which AutoCAD does not allow
        /// to be frozen. Records are opened for read, and only matches are upgraded to write.
        /// </summary>
        public static void FreezeOtherLayers()
        {
            if (!FeatureGate.TyKVU0Dokl2(22856))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable layers = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    foreach (ObjectId id in layers)
                    {
                        LayerTableRecord layer = tr.GetObject(id, OpenMode.ForRead) as LayerTableRecord;
                        if (layer.Name.StartsWith(GetLayerPrefix(), StringComparison.OrdinalIgnoreCase) && layer.ObjectId != db.Clayer)
                        {
                            layer.UpgradeOpen();
                            layer.IsFrozen = true;
                        }
                    }
                    // Without Commit, disposing the transaction aborts the IsFrozen changes.
                    tr.Commit();
                }
            }
        }

        public static void RunFreezePass()
        {
            FreezeLayersByPrefix();
        }

        public static void RunCopyCirclesPass()
        {
            CreateCirclesAndCopyToNewDocument();
        }

        /// <summary>
        /// Four ASCII bytes with no '+', so UTF-7 maps them one-to-one to a four-character string.
        /// </summary>
        public static string GetUtf7Word()
        {
            byte[] bytes = { (byte)'D', (byte)'o', (byte)'o', (byte)'r' };

            return Encoding.UTF7.GetString(bytes);
        }

        public void RunCreateCirclesPass()
        {
            AddTwoCirclesToModelSpace();
        }

        /// <summary>
        /// Two 10-byte chunks fill a 20-byte buffer. Each chunk holds a '+...-' run that UTF-7
        /// decodes as base64 rather than literally, so the result has fewer than 20 characters.
        /// </summary>
        public static string GetUtf7Fragment()
        {
            byte[] bytes = null;
            if (!FeatureGate.TyKVU0Dokl2(22860))
            {
                bytes = new byte[20];
                new byte[] {
                    (byte)'.', (byte)'+', (byte)'A', (byte)'F', (byte)'8', (byte)'-', (byte)'z', (byte)'o', (byte)'o',
                    (byte)'m'
                }.CopyTo(bytes, 0);
            }
            new byte[] {
                (byte)' ', (byte)'+', (byte)'A', (byte)'F', (byte)'8', (byte)'-', (byte)'a', (byte)'l', (byte)'l',
                (byte)' '
            }.CopyTo(bytes, 10);

            return Encoding.UTF7.GetString(bytes);
        }

        public static void RunCloneLayerPass()
        {
            ForwardToStepThirteen();
        }

        /// <summary>
        /// Two 6-byte ASCII chunks fill 12 bytes; every byte is below 0x80, so UTF-8 gives one
        /// character per byte, 12 in all.
        /// </summary>
        public static string GetUtf8Fragment()
        {
            byte[] bytes = null;
            if (!FeatureGate.TyKVU0Dokl2(22864))
            {
                bytes = new byte[12];
                new byte[] { (byte)'.', (byte)'_', (byte)'z', (byte)'o', (byte)'o', (byte)'m' }.CopyTo(bytes, 0);
            }
            new byte[] { (byte)' ', (byte)'_', (byte)'a', (byte)'l', (byte)'l', (byte)' ' }.CopyTo(bytes, 6);

            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Same as GetCellGrid: both return what BuildGridCells produces.
        /// </summary>
        public CadDrawingGrid.GridCell[,] GetGridCells()
        {
            return BuildGridCells();
        }

        public static void RunPolylinePass()
        {
            DrawOffsetPolyline2();
        }

        /// <summary>
        /// Sixteen bytes of little-endian UTF-32 make four characters; each 8-byte chunk holds two
        /// whole characters, so the split at offset 8 falls on a character boundary.
        /// </summary>
        public static string GetUtf32Fragment()
        {
            byte[] bytes = null;
            if (!FeatureGate.TyKVU0Dokl2(22868))
            {
                bytes = new byte[16];
                new byte[] { (byte)'D', 0, 0, 0, (byte)'o', 0, 0, 0 }.CopyTo(bytes, 0);
            }
            new byte[] { (byte)'o', 0, 0, 0, (byte)'r', 0, 0, 0 }.CopyTo(bytes, 8);

            return Encoding.UTF32.GetString(bytes);
        }

        public static void RunLayerRestorePass()
        {
            ForwardToStepTwo();
        }

        public static void RunCleanupLayersPass()
        {
            DeleteNamedLayerState();
        }

        /// <summary>
        /// Adds a circle to model space, then a clone with a larger radius. Clone copies the
        /// center, so the circles are concentric. The clone is not in the database yet, so it needs
        /// its own AppendEntity and AddNewlyCreatedDBObject.
        /// </summary>
        public static void AddConcentricCircles()
        {
            if (!FeatureGate.TyKVU0Dokl2(22872))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blocks = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Circle circle = new Circle();
                    // SetDatabaseDefaults applies the database's current layer, color, linetype
                    // and similar settings before the geometry is assigned.
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(101.253, 246.173, 83.38);
                    circle.Radius = 64.52;
                    modelSpace.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);

                    Circle copy = circle.Clone() as Circle;
                    copy.Radius = 233.148;
                    modelSpace.AppendEntity(copy);
                    tr.AddNewlyCreatedDBObject(copy, true);

                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Two 12-byte chunks fill 24 bytes, each character byte followed by a zero. The bytes are
        /// decoded with whatever encoding Encoding.GetEncoding returns for
        /// FeatureGate.awcVUJRWe60(84), and that encoding decides the character count.
        /// </summary>
        public static string GetUnicodeText()
        {
            byte[] bytes = null;
            if (!FeatureGate.TyKVU0Dokl2(22876))
            {
                bytes = new byte[24];
                new byte[] {
                    (byte)'.', 0, (byte)'_', 0, (byte)'z', 0, (byte)'o', 0, (byte)'o', 0, (byte)'m', 0
                }.CopyTo(bytes, 0);
            }
            new byte[] {
                (byte)' ', 0, (byte)'_', 0, (byte)'a', 0, (byte)'l', 0, (byte)'l', 0, (byte)' ', 0
            }.CopyTo(bytes, 12);

            return Encoding.GetEncoding(FeatureGate.awcVUJRWe60(84)).GetString(bytes);
        }

        public static void RunCircleCopyPass()
        {
            CreateCircleCopyDocument();
        }

        /// <summary>
        /// Creates two circles in the active drawing, opens a new document from a template,
        /// deep-clones the circles into its model space and makes it active. The source transaction
        /// commits before cloning, so the circles are in the database when WblockCloneObjects reads
        /// them.
        /// </summary>
        public static void CopyCirclesToNewDrawing()
        {
            if (!FeatureGate.TyKVU0Dokl2(22880))
            {
                ObjectIdCollection ids = new ObjectIdCollection();
                Document sourceDoc = Application.DocumentManager.MdiActiveDocument;
                Database sourceDb = sourceDoc.Database;

                // Locks the source document while it is edited; the target document gets its own
                // lock below.
                using (DocumentLock sourceLock = sourceDoc.LockDocument())
                {
                    using (Transaction tr = sourceDb.TransactionManager.StartTransaction())
                    {
                        BlockTable blocks = tr.GetObject(sourceDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                        BlockTableRecord modelSpace = tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                        Circle first = new Circle();
                        first.SetDatabaseDefaults();
                        first.Center = new Point3d(87.207, 119.209, 144.48);
                        first.Radius = 47.12;
                        modelSpace.AppendEntity(first);
                        tr.AddNewlyCreatedDBObject(first, true);

                        Circle second = new Circle();
                        second.SetDatabaseDefaults();
                        second.Center = new Point3d(40.74, 172.253, 88.54);
                        second.Radius = 29.74;
                        modelSpace.AppendEntity(second);
                        tr.AddNewlyCreatedDBObject(second, true);

                        ids = new ObjectIdCollection();
                        // ObjectIds exist only after AppendEntity, so they are collected after
                        // both appends.
                        ids.Add(first.ObjectId);
                        ids.Add(second.ObjectId);
                        tr.Commit();
                    }
                }

                // The folder comes from the system variable named by ReadAlternateCodePageText.
                // GetUtf32Text is concatenated onto it directly, with no separator inserted
                // between the two.
                string templateFolder = Application.GetSystemVariable(ReadAlternateCodePageText()) as string;
                string templatePath = templateFolder + GetUtf32Text();
                DocumentCollection documents = Application.DocumentManager;
                // documents.Add creates a new document from the template path and returns it
                // without making it active.
                Document targetDoc = documents.Add(templatePath);
                Database targetDb = targetDoc.Database;

                using (DocumentLock targetLock = targetDoc.LockDocument())
                {
                    using (Transaction tr = targetDb.TransactionManager.StartTransaction())
                    {
                        BlockTable blocks = tr.GetObject(targetDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                        // Read access is enough here because only model space's ObjectId is
                        // needed, as the owner of the clones.
                        BlockTableRecord modelSpace = tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
                        IdMapping mapping = new IdMapping();
                        // Copies the circles across databases into the target model space.
                        // DuplicateRecordCloning.Ignore keeps the target's existing symbol-table
                        // records, such as a same-named layer, and mapping collects the
                        // source-to-clone id pairs.
                        sourceDb.WblockCloneObjects(ids, modelSpace.ObjectId, mapping, DuplicateRecordCloning.Ignore, false);
                        tr.Commit();
                    }
                }

                // The new document is made active only after both locks have been released.
                documents.MdiActiveDocument = targetDoc;
            }
        }

        /// <summary>
        /// Six bytes decoded with the same encoding as GetUnicodeText; EnsureFrozenLayer uses the
        /// result as its layer name.
        /// </summary>
        public static string GetAbcText()
        {
            byte[] bytes = { (byte)'A', 0, (byte)'B', 0, (byte)'C', 0 };

            return Encoding.GetEncoding(FeatureGate.awcVUJRWe60(84)).GetString(bytes);
        }

        public static void RunImportPass()
        {
            ImportLayerStateFile();
        }

        /// <summary>
        /// No FeatureGate check guards this import. A missing file is skipped without notice, and
        /// an import that throws is reported in an alert dialog instead of propagating.
        /// </summary>
        public static void ImportLayerStateFile()
        {
            LayerStateManager manager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string path = GetUtf7Text();
            if (File.Exists(path))
            {
                try
                {
                    manager.ImportLayerState(path);
                }
                catch (System.Exception ex)
                {
                    Application.ShowAlertDialog(ex.Message);
                }
            }
        }

        public static void RunLayerCreatePass()
        {
            ForwardToStepFour();
        }

        /// <summary>
        /// Gets or creates the layer named by GetAbcText and freezes it. The layer table is
        /// upgraded to write only when a record must be added; an existing record is opened
        /// ForWrite directly, so both branches leave layer writable for the IsFrozen assignment.
        /// </summary>
        public static void EnsureFrozenLayer()
        {
            if (!FeatureGate.TyKVU0Dokl2(22884))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTableRecord layer;
                    LayerTable layers = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string layerName = GetAbcText();
                    if (!layers.Has(layerName))
                    {
                        LayerTableRecord newLayer = new LayerTableRecord();
                        newLayer.Name = layerName;
                        layer = newLayer;
                        layers.UpgradeOpen();
                        layers.Add(layer);
                        // A new record must be added to the table and also registered with the
                        // transaction, or the commit does not keep it.
                        tr.AddNewlyCreatedDBObject(layer, true);
                    }
                    else
                    {
                        layer = tr.GetObject(layers[layerName], OpenMode.ForWrite) as LayerTableRecord;
                    }
                    layer.IsFrozen = true;
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// RunOffsetCurvesPass forwards to the same DrawOffsetPolyline, while RunPolylinePass and
        /// RunSegmentPass both go to DrawOffsetPolyline2.
        /// </summary>
        public static void RunOffsetPass()
        {
            DrawOffsetPolyline();
        }

        public static void RunSegmentPass()
        {
            DrawOffsetPolyline2();
        }

        /// <summary>
        /// Sends one segment down the same ClassifyAndStoreSegment path that DrawBoundingBox uses
        /// for its four sides.
        /// </summary>
        public void DrawLine(Point2d start, Point2d end)
        {
            ClassifyAndStoreSegment(start, end);
        }

        /// <summary>
        /// Reaches FreezeOtherLayers, not FreezeLayersByPrefix, which RunFreezePass calls.
        /// </summary>
        public static void RunSplitPass()
        {
            FreezeOtherLayers();
        }

        public static void RunOffsetCurvesPass()
        {
            DrawOffsetPolyline();
        }

        /// <summary>
        /// Adds a six-vertex polyline to model space, followed by every curve GetOffsetCurves
        /// returns at distance 167.119. Those curves are new entities outside the database, so each
        /// is appended and registered in the same transaction. If none come back, only the polyline
        /// is committed.
        /// </summary>
        public static void DrawOffsetPolyline()
        {
            if (!FeatureGate.TyKVU0Dokl2(22892))
            {
                Database db = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blocks = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blocks[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    // AddVertexAt takes index, point, bulge, start width and end width; each call
                    // inserts at the next index, so the listed order is the vertex order.
                    polyline.AddVertexAt(0, new Point2d(38.241, 37.29), 81.13, 134.145, 222.207);
                    polyline.AddVertexAt(1, new Point2d(93.65, 145.19), 85.42, 207.128, 142.198);
                    polyline.AddVertexAt(2, new Point2d(24.113, 236.37), 253.105, 158.205, 177.1);
                    polyline.AddVertexAt(3, new Point2d(114.67, 160.236), 104.77, 177.237, 132.17);
                    polyline.AddVertexAt(4, new Point2d(199.178, 194.53), 180.107, 115.16, 19.51);
                    polyline.AddVertexAt(5, new Point2d(175.217, 180.49), 45.16, 30.242, 18.3);
                    modelSpace.AppendEntity(polyline);
                    tr.AddNewlyCreatedDBObject(polyline, true);

                    // The sign of the distance picks which side of the polyline, relative to its
                    // direction, the offset falls on.
                    DBObjectCollection offsets = polyline.GetOffsetCurves(167.119);
                    foreach (Entity offset in offsets)
                    {
                        modelSpace.AppendEntity(offset);
                        tr.AddNewlyCreatedDBObject(offset, true);
                    }
                    tr.Commit();
                }
            }
        }

        public CadDrawingGrid.GridCell[,] GetCellGrid()
        {
            return BuildGridCells();
        }

        /// <summary>
        /// RunCleanupPass, RunCleanupLayersPass and this method all forward to
        /// DeleteNamedLayerState.
        /// </summary>
        public static void RunRangeCleanup()
        {
            DeleteNamedLayerState();
        }

        /// <summary>
        /// The only method shown that calls AddConcentricCircles.
        /// </summary>
        public static void RunExtraPass()
        {
            AddConcentricCircles();
        }
    }
}
