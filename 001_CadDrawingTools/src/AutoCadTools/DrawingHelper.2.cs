/*
 * Combines a batch of drawings into one new document, laid out as a grid, and holds the helpers
 * that work with it. Before ArrangeDrawingsBatch runs, its settings must be set in the static
 * fields. It then opens each file and selects entities, either all of them or those crossing a
 * window parsed from CoordinateText. It moves them by a running offset, clones them into a
 * document from CreateDocumentFromTemplate through CloneEntitiesIntoDocument, and can save the
 * result. QueryLatestVersion reads a web page and cuts text out of it with a pattern built from
 * several getters. The other methods add one entity to the active drawing, set text style fonts,
 * or decode byte arrays into strings; the RunDeferredTask methods each just call one of these.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using AutoCadTools;
using System;
using System.IO;
using System.Threading;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using Document = Autodesk.AutoCAD.ApplicationServices.Document;
using Exception = System.Exception;
using Encoding = System.Text.Encoding;

namespace AutoCadTools
{
    public partial class DrawingHelper
    {
        // The batch settings, handed over by whoever starts ArrangeDrawingsBatch.
        public static System.Collections.Generic.List<string> FilePaths;
        /// <summary>
        /// Read only by ParseExtentsFromText, and only when SelectAllEntities is false. It must
        /// hold four numbers: x and y of one window corner, then x and y of the other.
        /// </summary>
        public static string CoordinateText;
        /// <summary>
        /// ArrangeDrawingsBatch overwrites this field with the result of replacing the
        /// ReadCodePageLiteralThree marker with the first file's folder. A later run therefore
        /// starts from the substituted value, not the original one.
        /// </summary>
        public static string OutputFolder;
        /// <summary>
        /// True selects every entity in each source drawing. False selects those crossing the
        /// window from CoordinateText.
        /// </summary>
        public static bool SelectAllEntities;
        /// <summary>
        /// Number of drawings per row. It is used as a modulus, so zero throws
        /// DivideByZeroException on the first file.
        /// </summary>
        public static int BatchInterval;
        /// <summary>
        /// Added after each drawing's width to give the x offset of the next drawing in the row.
        /// </summary>
        public static double ColumnGap;
        /// <summary>
        /// Added to the row height when offsetY steps down to the next row.
        /// </summary>
        public static double SpacingAdjust;
        /// <summary>
        /// Any nonzero value makes the batch save the result. The value does not choose the format,
        /// because SaveAs is always called with AC1021.
        /// </summary>
        public static int SaveFormat;
        // Set to 0 by CheckForNewerVersion2 once a newer version is published; the batch then stops.
        public static int StatusCode = 1;

        /// <summary>
        /// The text between the key's two markers in the page at url: the page is read with the
        /// request verb, its tags and white space are dropped, and "" comes back when the page
        /// can't be read or holds no match.
        /// </summary>
        public static string QueryLatestVersion(string url, string key)
        {
            // Any failure is swallowed and ends at the empty return: a bad URL, a network or HTTP
            // error, or a pattern that does not compile.
            try
            {
                System.Net.WebRequest request = System.Net.WebRequest.Create(url);
                // The request verb comes from ReadWideLiteral.
                request.Method = ReadWideLiteral();
                using (StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream(), Encoding.UTF8))
                {
                    // White space is stripped first, so the pattern below is written against text
                    // without it.
                    string page = System.Text.RegularExpressions.Regex.Replace(reader.ReadToEnd(), GetWhitespaceEscapeText(), "");
                    // The pattern is start piece + key + marker + symbol set + marker + key + end
                    // piece. The key is not escaped, so regex characters in it act as pattern
                    // syntax. Match.Value is the whole matched text, key and markers included, or
                    // "" when nothing matches.
                    return System.Text.RegularExpressions.Regex.Match(page, GetVersionPatternStart() + key + GetVersionMarker() + GetSymbolSetText() + GetVersionMarker() + key + GetVersionPatternEnd()).Value;
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Each of these getters returns FeatureGate.GetCodePage for its own fixed number.
        /// GetVersionMarker, GetVersionPatternStart and GetVersionPatternEnd supply the pieces of
        /// the pattern in QueryLatestVersion.
        /// </summary>
        public static string GetVersionSourceText()
        {
            return FeatureFlags.FeatureGate.GetCodePage(60002);
        }

        public static string GetVersionKeyText()
        {
            return FeatureFlags.FeatureGate.GetCodePage(60004);
        }

        public static string GetVersionMarker()
        {
            return FeatureFlags.FeatureGate.GetCodePage(60006);
        }

        public static string GetVersionPatternStart()
        {
            return FeatureFlags.FeatureGate.GetCodePage(60008);
        }

        public static string GetVersionPatternEnd()
        {
            return FeatureFlags.FeatureGate.GetCodePage(60010);
        }

        /// <summary>
        /// Passes straight through to CadSamples.DrawingSamples.ReadEncodedLabel.
        /// </summary>
        public static string GetTemplateFolderVariable()
        {
            return CadSamples.DrawingSamples.ReadEncodedLabel();
        }

        /// <summary>
        /// Adds one large radial dimension with fixed points to model space of the active drawing.
        /// This happens only on the else branch of gate 28924.
        /// </summary>
        public static void AddRadialDimension()
        {
#pragma warning disable CS0162
            if (FeatureFlags.FeatureGate.IsEnabled(28924))
            {
            }
            else
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space is opened for write because AppendEntity changes it.
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    var obj = new RadialDimensionLarge();

                    // Gives the new entity the database's current layer, color and other defaults
                    // before its geometry is set.
                    obj.SetDatabaseDefaults();

                    obj.Center = new Point3d(-63.253, -199.112, 77.82);
                    obj.ChordPoint = new Point3d(124.149, 241.116, 230.163);
                    obj.OverrideCenter = new Point3d(77.138, 170.128, 243.214);
                    obj.JogPoint = new Point3d(105.177, 254.214, 158.223);

                    obj.JogAngle = 223.711;

                    // Uses the drawing's current dimension style.
                    obj.DimensionStyle = database.Dimstyle;

                    blockTableRecord.AppendEntity(obj);
                    // Registers the new object with the transaction, so it is committed along with
                    // it.
                    transaction.AddNewlyCreatedDBObject(obj, true);
                    // Without Commit, disposing the transaction aborts it and the dimension is not
                    // added.
                    transaction.Commit();
                }
            }
#pragma warning restore CS0162
        }
        public static void RunDeferredDimension()
        {
            AddRadialDimension();
        }
        /// <summary>
        /// The whole body runs only when gate 28928 is enabled. FilePaths must hold at least one
        /// path, since the first one is read before the loop starts.
        /// </summary>
        public static void ArrangeDrawingsBatch()
        {
#pragma warning disable CS0162
            if (FeatureFlags.FeatureGate.IsEnabled(28928))
            {
                // The first path supplies both the output extension and the folder that replaces
                // the marker in OutputFolder. An empty list throws here.
                string firstPath = DrawingHelper.FilePaths[0];
                string extension = new FileInfo(firstPath).Extension;
                DrawingHelper.OutputFolder = DrawingHelper.OutputFolder
                    .Replace(ReadCodePageLiteralThree(), new FileInfo(firstPath).DirectoryName);
                // Base name = folder + the GetEncodedMarkerText piece + the first file's
                // extension.
                string outputPath = DrawingHelper.OutputFolder + GetEncodedMarkerText() + extension;
                int counter = 0;
                // Picks the first name not present at check time. If the base name exists it tries
                // base + "1", then base + "2", and so on. For example, with the base and base1
                // present, the output is base2.
                while (File.Exists(outputPath))
                {
                    counter++;
                    outputPath = DrawingHelper.OutputFolder + GetEncodedMarkerText() + counter + extension;
                }

                // The thread is not joined, so the StatusCode test below sees whatever value the
                // field holds at that moment.
                Thread thread = new Thread(new ThreadStart(CheckForNewerVersion2));
                thread.Start();

                // The target is created before any source is opened, and every file's entities are
                // cloned into it.
                Document targetDocument = DrawingHelper.CreateDocumentFromTemplate();

                double maxY;
                // MinValue makes the first real extent always win. If a file's selection holds no
                // measurable entity, the values stay at their extremes and the offset arithmetic
                // below produces extreme numbers.
                double maxX = maxY = double.MinValue;
                // Running displacement for the next drawing. offsetX grows across a row and
                // returns to 0 at each row start; offsetY only ever decreases, by one step per
                // finished row.
                double offsetX = 0.0;
                double offsetY = 0.0;
                // 1-based count of drawings that selected something.
                int fileIndex = 0;
                // Prints the GetWideEncodedText message and stops before any source file is
                // opened. The target document already created stays open.
                if (0 == DrawingHelper.StatusCode)
                {
                    Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(DrawingHelper.GetWideEncodedText());
                    return;
                }
                foreach (string filePath in DrawingHelper.FilePaths)
                {
                    fileIndex++;
                    ObjectIdCollection objectIdCollection = new ObjectIdCollection();
                    // The second argument opens the file read-only. Entities are still moved in
                    // its database, but CloseAndDiscard below drops those moves instead of saving
                    // them.
                    Document sourceDocument = Application.DocumentManager.Open(filePath, true);
                    Database database = sourceDocument.Database;

                    // The lock covers the changes to the source database. It is released before
                    // cloning, which locks the target instead.
                    DocumentLock documentLock = sourceDocument.LockDocument();
                    try
                    {
                        Transaction transaction = database.TransactionManager.StartTransaction();
                        try
                        {
                            //accessing the opened drawing
                            BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                            transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

                            //selecting the objects in the opened drawing
                            PromptSelectionResult promptSelectionResult;
                            if (DrawingHelper.SelectAllEntities)
                            {
                                promptSelectionResult = sourceDocument.Editor.SelectAll();
                            }
                            else
                            {
                                // A malformed CoordinateText throws here and ends the batch inside
                                // the loop. Both finally blocks still dispose the transaction and
                                // the lock.
                                Extents3d extents3d = DrawingHelper.ParseExtentsFromText();
                                promptSelectionResult = sourceDocument.Editor.SelectCrossingWindow(extents3d.MinPoint, extents3d.MaxPoint);
                            }

                            // The minimums restart for every file, while maxX and maxY keep the
                            // largest values since the row began. Width and height are therefore
                            // measured from this file's minimum to the row's maximum.
                            double minX = double.MaxValue;
                            double minY = double.MaxValue;
                            // Row start when fileIndex is 1, 1+n, 1+2n, and so on. With
                            // BatchInterval 3, files 1, 4 and 7 start rows. offsetY is not reset
                            // here, so rows keep stacking downward.
                            if ((fileIndex - 1) % DrawingHelper.BatchInterval == 0)
                            {
                                offsetX = 0.0;
                                maxX = double.MinValue;
                                maxY = double.MinValue;
                            }

                            // Status is not OK when the selection is empty, for example when
                            // nothing crosses the window.
                            if (promptSelectionResult.Status == PromptStatus.OK)
                            {
                                foreach (SelectedObject selectedObject in promptSelectionResult.Value)
                                {
                                    if (selectedObject == null)
                                    {
                                        continue;
                                    }
                                    // Opened for write because the entity is moved below.
                                    DBObject dbobject = transaction.GetObject(selectedObject.ObjectId, OpenMode.ForWrite);
                                    if (dbobject is Entity)
                                    {
                                        Entity entity = dbobject as Entity;
                                        // GeometricExtents can throw for entities without extents.
                                        // Such an entity is still moved and copied but adds
                                        // nothing to the bounds.
                                        try
                                        {
                                            Extents3d geometricExtents = entity.GeometricExtents;
                                            if (minX > geometricExtents.MinPoint.X)
                                            {
                                                minX = geometricExtents.MinPoint.X;
                                            }
                                            if (minY > geometricExtents.MinPoint.Y)
                                            {
                                                minY = geometricExtents.MinPoint.Y;
                                            }
                                            if (maxX < geometricExtents.MaxPoint.X)
                                            {
                                                maxX = geometricExtents.MaxPoint.X;
                                            }
                                            if (maxY < geometricExtents.MaxPoint.Y)
                                            {
                                                maxY = geometricExtents.MaxPoint.Y;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        // The vector from the origin to (offsetX, offsetY, 0) is
                                        // just that offset. Every entity of this file moves by the
                                        // same amount, set before this file's own extents are
                                        // added.
                                        Point3d point3d = new Point3d(0.0, 0.0, 0.0);
                                        Vector3d vectorTo = point3d.GetVectorTo(new Point3d(offsetX, offsetY, 0.0));
                                        entity.TransformBy(Matrix3d.Displacement(vectorTo));
                                        // Only entities are collected. Selected objects that are
                                        // not entities are neither moved nor cloned.
                                        objectIdCollection.Add(selectedObject.ObjectId);
                                    }
                                }
                                // The next column starts after this drawing plus ColumnGap.
                                // Example: minX 10, row maxX 110, ColumnGap 5 gives offsetX +=
                                // 105.
                                offsetX += maxX - minX + DrawingHelper.ColumnGap;
                                // Row end when fileIndex is a multiple of BatchInterval. Example:
                                // minY 0, row maxY 80, SpacingAdjust 20 gives offsetY -= 100, and
                                // the next row starts 100 units lower.
                                if (fileIndex % DrawingHelper.BatchInterval == 0)
                                {
                                    offsetY -= maxY - minY + DrawingHelper.SpacingAdjust;
                                }
                            }
                            else
                            {
                                // A drawing that selects nothing takes no place in the rows.
                                fileIndex--;
                            }

                            // The moves must be committed before cloning. Otherwise the
                            // transaction aborts on disposal and the clones keep their original
                            // positions.
                            transaction.Commit();
                        }
                        finally
                        {
                            if (transaction != null)
                            {
                                ((IDisposable)transaction).Dispose();
                            }
                        }
                    }
                    finally
                    {
                        if (documentLock != null)
                        {
                            ((IDisposable)documentLock).Dispose();
                        }
                    }

                    //copying the selected objects into the target drawing
                    DrawingHelper.CloneEntitiesIntoDocument(targetDocument, sourceDocument, objectIdCollection);
                    // Discards the moved source. The cloned objects already live in the target
                    // database.
                    sourceDocument.CloseAndDiscard();
                    // A new CheckForNewerVersion2 thread starts after every file. StatusCode is
                    // tested only once, before the loop.
                    Thread thread2 = new Thread(new ThreadStart(DrawingHelper.CheckForNewerVersion2));
                    thread2.Start();
                }
                // Saves as AC1021 DWG to the name chosen above, whatever extension the first file
                // had.
                if (DrawingHelper.SaveFormat != 0)
                {
                    targetDocument.Database.SaveAs(outputPath, DwgVersion.AC1021);
                }
            }
#pragma warning restore CS0162
        }
        /// <summary>
        /// Eight bytes decoded as UTF-32, which uses four bytes per character, giving a
        /// two-character string.
        /// </summary>
        public static string ReadUtf32Literal()
        {
            byte[] array = new byte[8];
            array[0] = 60;
            array[1] = 0;
            array[2] = 0;
            array[3] = 0;
            array[4] = 62;
            array[5] = 0;
            array[6] = 0;
            array[7] = 0;
            return Encoding.UTF32.GetString(array);
        }
        /// <summary>
        /// Parameterless wrapper; each RunDeferredTask method does nothing but call one helper.
        /// </summary>
        public static void RunDeferredTask01()
        {
            AddLineToModelSpace4();
        }
        /// <summary>
        /// Forwards unchanged to CloneEntitiesIntoDocument.
        /// </summary>
        public static void CopySelectionToDocument(Document target, Document source, ObjectIdCollection objectIds)
        {
            CloneEntitiesIntoDocument(target, source, objectIds);

        }
        /// <summary>
        /// Two bytes below 128, decoded as UTF-8 into two characters.
        /// </summary>
        public static string ReadUtf8Literal()
        {
            byte[] array = new byte[2];
            array[0] = 60;
            array[1] = 62;
            return Encoding.UTF8.GetString(array);
        }
        /// <summary>
        /// Builds a 53-byte array and decodes it with the encoding named by
        /// FeatureGate.GetCodePage(0). Bytes 0 to 26 are set only on the else branch of gate 28932.
        /// AddMTextToModelSpace uses the result as MText contents.
        /// </summary>
        public static string ReadCodePageLiteral()
        {
#pragma warning disable CS0162
            byte[] array = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(28932))
            {
            }
            else
            {
                array = new byte[53];
                array[0] = 123;
                array[1] = 123;
                array[2] = 92;
                array[3] = 72;
                array[4] = 49;
                array[5] = 46;
                array[6] = 53;
                array[7] = 120;
                array[8] = 59;
                array[9] = 32;
                array[10] = 66;
                array[11] = 105;
                array[12] = 103;
                array[13] = 32;
                array[14] = 116;
                array[15] = 101;
                array[16] = 120;
                array[17] = 116;
                array[18] = 125;
                array[19] = 92;
                array[20] = 65;
                array[21] = 50;
                array[22] = 59;
                array[23] = 32;
                array[24] = 111;
                array[25] = 118;
                array[26] = 101;
            }
            array[27] = 114;
            array[28] = 32;
            array[29] = 116;
            array[30] = 101;
            array[31] = 120;
            array[32] = 116;
            array[33] = 92;
            array[34] = 65;
            array[35] = 49;
            array[36] = 59;
            array[37] = 47;
            array[38] = 92;
            array[39] = 65;
            array[40] = 48;
            array[41] = 59;
            array[42] = 117;
            array[43] = 110;
            array[44] = 100;
            array[45] = 101;
            array[46] = 114;
            array[47] = 32;
            array[48] = 116;
            array[49] = 101;
            array[50] = 120;
            array[51] = 116;
            array[52] = 125;
            // Encoding.GetEncoding throws if the value from GetCodePage names no available
            // encoding.
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(array);
#pragma warning restore CS0162
        }
        /// <summary>
        /// Sets the big font file and font file names of the current text style, whose id is
        /// database.Textstyle. The names come from GetSupportFilePath and
        /// CadToolsForm.GetFontFilePath.
        /// </summary>
        public static void ApplyTextStyleFonts()
        {
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                // Opened for write because both file names are changed.
                TextStyleTableRecord obj = transaction.GetObject(database.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;

                obj.BigFontFileName = GetSupportFilePath();
                obj.FileName = CadDrawingTools2.CadToolsForm.GetFontFilePath();

                transaction.Commit();
            }
        }
        public static void RunDeferredTask02()
        {
            AddMTextToModelSpace();
        }
        /// <summary>
        /// Adds one line between two fixed points to model space of the active drawing. Unlike most
        /// adders here, it acts on the enabled branch of its gate, 28936.
        /// </summary>
        public static void AddLineToModelSpace4()
        {
#pragma warning disable CS0162
            if (FeatureFlags.FeatureGate.IsEnabled(28936))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    var obj = new Autodesk.AutoCAD.DatabaseServices.Line(new Point3d(148.89, 3.36, 24.9), new Point3d(42.207, 211.9, 79.84));

                    obj.SetDatabaseDefaults();

                    blockTableRecord.AppendEntity(obj);
                    transaction.AddNewlyCreatedDBObject(obj, true);
                    transaction.Commit();
                }
            }
#pragma warning restore CS0162
        }
        /// <summary>
        /// Copies the given objects from source into the target's model space on the else branch of
        /// gate 28940, then makes target the active document. In the batch this runs once per file.
        /// </summary>
        public static void CloneEntitiesIntoDocument(Document target, Document source, ObjectIdCollection objectIds)
        {
#pragma warning disable CS0162
            if (FeatureFlags.FeatureGate.IsEnabled(28940))
            {
            }
            else
            {
                Database database = target.Database;
                // The target database is changed from outside its own document context, so it is
                // locked for the copy.
                using (target.LockDocument())
                {
                    using (Transaction transaction = database.TransactionManager.StartTransaction())
                    {

                        BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                        // Model space is opened only to read its ObjectId, which serves as owner
                        // for the clones; WblockCloneObjects writes into it itself.
                        BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;

                        // Receives the pairs of source ids and clone ids. It is not read
                        // afterwards.
                        IdMapping value = new IdMapping();
                        // With Ignore, records such as layers or styles that already exist by name
                        // in the target are kept as they are. False means ids are translated
                        // within this call.
                        source.Database.WblockCloneObjects(objectIds, blockTableRecord.ObjectId, value, DuplicateRecordCloning.Ignore, false);

                        transaction.Commit();
                    }
                }
                // After every file, the target becomes the active document again.
                Application.DocumentManager.MdiActiveDocument = target;
            }
#pragma warning restore CS0162
        }
        /// <summary>
        /// Six bytes with the odd indexes left at zero, decoded with the encoding from
        /// GetCodePage(84). QueryLatestVersion uses the result as the request verb.
        /// </summary>
        public static string ReadWideLiteral()
        {
            byte[] array = new byte[6];
            array[0] = 71;
            array[2] = 69;
            array[4] = 84;
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(84)).GetString(array);
        }
        /// <summary>
        /// A 28-byte array decoded with the GetCodePage(0) encoding. Bytes 0 to 13 are set only on
        /// the else branch of gate 28944.
        /// </summary>
        public static string ReadCodePageLiteralTwo()
        {
#pragma warning disable CS0162
            byte[] array = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(28944))
            {
            }
            else
            {
                array = new byte[28];
                array[0] = 67;
                array[1] = 58;
                array[2] = 47;
                array[3] = 65;
                array[4] = 117;
                array[5] = 116;
                array[6] = 111;
                array[7] = 67;
                array[8] = 65;
                array[9] = 68;
                array[10] = 47;
                array[11] = 70;
                array[12] = 111;
                array[13] = 110;
            }
            array[14] = 116;
            array[15] = 115;
            array[16] = 47;
            array[17] = 98;
            array[18] = 105;
            array[19] = 103;
            array[20] = 102;
            array[21] = 111;
            array[22] = 110;
            array[23] = 116;
            array[24] = 46;
            array[25] = 115;
            array[26] = 104;
            array[27] = 120;
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(array);
#pragma warning restore CS0162
        }
        /// <summary>
        /// A 31-byte array decoded as UTF-8. Bytes 0 to 15 are set only on the else branch of gate
        /// 28948.
        /// </summary>
        public static string ReadUtf8LiteralTwo()
        {
#pragma warning disable CS0162
            byte[] array = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(28948))
            {
            }
            else
            {
                array = new byte[31];
                array[0] = 78;
                array[1] = 117;
                array[2] = 109;
                array[3] = 98;
                array[4] = 101;
                array[5] = 114;
                array[6] = 32;
                array[7] = 111;
                array[8] = 102;
                array[9] = 32;
                array[10] = 111;
                array[11] = 98;
                array[12] = 106;
                array[13] = 101;
                array[14] = 99;
                array[15] = 116;
            }
            array[16] = 115;
            array[17] = 32;
            array[18] = 115;
            array[19] = 101;
            array[20] = 108;
            array[21] = 101;
            array[22] = 99;
            array[23] = 116;
            array[24] = 101;
            array[25] = 100;
            array[26] = 58;
            array[27] = 32;
            array[28] = 49;
            array[29] = 56;
            array[30] = 55;
            return Encoding.UTF8.GetString(array);
#pragma warning restore CS0162
        }
        public static void RunDeferredTask03()
        {
            ApplyTextStyleFonts();
        }
        public static void RunDeferredTask04()
        {
            ApplyTextStyleFontsB();
        }
        /// <summary>
        /// A 62-byte array with values on even indexes only, decoded with the GetCodePage(84)
        /// encoding. Bytes up to index 30 are set only on the else branch of gate 28952.
        /// </summary>
        public static string ReadWideLiteralTwo()
        {
#pragma warning disable CS0162
            byte[] array = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(28952))
            {
            }
            else
            {
                array = new byte[62];
                array[0] = 78;
                array[2] = 117;
                array[4] = 109;
                array[6] = 98;
                array[8] = 101;
                array[10] = 114;
                array[12] = 32;
                array[14] = 111;
                array[16] = 102;
                array[18] = 32;
                array[20] = 111;
                array[22] = 98;
                array[24] = 106;
                array[26] = 101;
                array[28] = 99;
                array[30] = 116;
            }
            array[31] = 0;
            array[32] = 115;
            array[34] = 32;
            array[36] = 115;
            array[38] = 101;
            array[40] = 108;
            array[42] = 101;
            array[44] = 99;
            array[46] = 116;
            array[48] = 101;
            array[50] = 100;
            array[52] = 58;
            array[54] = 32;
            array[56] = 49;
            array[58] = 51;
            array[60] = 55;
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(84)).GetString(array);
#pragma warning restore CS0162
        }
        public static void RunDeferredTask05()
        {
            ShowSelectionCount2();
        }
        public static void RunDeferredTask06()
        {
            CheckForNewerVersion2();
        }
        public static void RunDeferredTask07()
        {
            AddRadialDimension();
        }
        /// <summary>
        /// Example: "(0, 0) (100, 50)" splits into 0, 0, 100, 50, giving corners (0,0,0) and
        /// (100,50,0). The order of the corners is not checked.
        /// </summary>
        public static Extents3d ParseExtentsFromText()
        {
            char[] separator = new char[5] { '(', ')', ',', ' ', '\t' };
            string[] array = CoordinateText.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            // The coordinate text must split into exactly 4 tokens on parentheses, commas,
            // spaces and tabs. Any other count throws an Exception with an empty message.
            if (array.Length != 4)
            {
                throw new Exception("");
            }
            return new Extents3d(new Point3d(Convert.ToDouble(array[0]), Convert.ToDouble(array[1]), Convert.ToDouble(0)),
                new Point3d(Convert.ToDouble(array[2]), Convert.ToDouble(array[3]), Convert.ToDouble(0)));
        }
        public static Document ResolveActiveDocument()
        {
            return Application.DocumentManager.MdiActiveDocument;
        }
        /// <summary>
        /// Six bytes below 128, decoded as UTF-8 into six characters.
        /// </summary>
        public static string ReadUtf8LiteralThree()
        {
            byte[] array = new byte[6];
            array[0] = 41;
            array[1] = 46;
            array[2] = 43;
            array[3] = 40;
            array[4] = 63;
            array[5] = 61;
            return Encoding.UTF8.GetString(array);
        }
        /// <summary>
        /// 32 bytes decoded as UTF-32, giving eight characters. Bytes 0 to 15 are set only on the
        /// else branch of gate 28956.
        /// </summary>
        public static string ReadUtf32LiteralTwo()
        {
#pragma warning disable CS0162
            byte[] array = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(28956))
            {
            }
            else
            {
                array = new byte[32];
                array[0] = 97;
                array[4] = 99;
                array[8] = 97;
                array[12] = 100;
            }
            array[16] = 46;
            array[20] = 100;
            array[24] = 119;
            array[28] = 116;
            return Encoding.UTF32.GetString(array);
#pragma warning restore CS0162
        }
        /// <summary>
        /// The same steps as CloneEntitiesIntoDocument, but run on the enabled branch of gate
        /// 28960.
        /// </summary>
        public static void CloneEntitiesWhenEnabled(Document target, Document source, ObjectIdCollection objectIds)
        {
#pragma warning disable CS0162
            if (FeatureFlags.FeatureGate.IsEnabled(28960))
            {
                Database database = target.Database;
                using (target.LockDocument())
                {
                    using (Transaction transaction = database.TransactionManager.StartTransaction())
                    {
                        BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                        BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;

                        //joining two documents
                        IdMapping value = new IdMapping();
                        source.Database.WblockCloneObjects(objectIds, blockTableRecord.ObjectId, value, DuplicateRecordCloning.Ignore, false);

                        transaction.Commit();
                    }
                }
                Application.DocumentManager.MdiActiveDocument = target;

            }
#pragma warning restore CS0162
        }
        /// <summary>
        /// Adds one MText at a fixed location and width to model space of the active drawing, on
        /// the else branch of gate 28964. Its contents come from ReadCodePageLiteral.
        /// </summary>
        public static void AddMTextToModelSpace()
        {
#pragma warning disable CS0162
            if (FeatureFlags.FeatureGate.IsEnabled(28964))
            {
            }
            else
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    var obj = new MText();

                    obj.SetDatabaseDefaults();

                    obj.Location = new Autodesk.AutoCAD.Geometry.Point3d(251.235, 141.214, 139.141);
                    obj.Width = 44.177;
                    obj.Contents = DrawingHelper.ReadCodePageLiteral();


                    blockTableRecord.AppendEntity(obj);
                    transaction.AddNewlyCreatedDBObject(obj, true);
                    transaction.Commit();
                }
            }
#pragma warning restore CS0162
        }
        public static Document ResolveDocumentHandle()
        {
            return ResolveActiveDocument();
        }
        /// <summary>
        /// Does the same as ApplyTextStyleFonts and takes its values from the same two sources.
        /// </summary>
        public static void ApplyTextStyleFontsB()
        {
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                TextStyleTableRecord obj = transaction.GetObject(database.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;

                //Font - TrueType and SHX, bigFont Fonts - SHX
                obj.BigFontFileName = GetSupportFilePath();
                obj.FileName = CadDrawingTools2.CadToolsForm.GetFontFilePath();

                transaction.Commit();
            }
        }
        /// <summary>
        /// An 18-byte array decoded with the GetCodePage(0) encoding. Bytes 0 to 8 are set only on
        /// the else branch of gate 28968. ArrangeDrawingsBatch replaces this text in OutputFolder.
        /// </summary>
        public static string ReadCodePageLiteralThree()
        {
#pragma warning disable CS0162
            byte[] array = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(28968))
            {
            }
            else
            {
                array = new byte[18];
                array[0] = 60;
                array[1] = 68;
                array[2] = 114;
                array[3] = 97;
                array[4] = 119;
                array[5] = 105;
                array[6] = 110;
                array[7] = 103;
                array[8] = 68;
            }
            array[9] = 105;
            array[10] = 114;
            array[11] = 101;
            array[12] = 99;
            array[13] = 116;
            array[14] = 111;
            array[15] = 114;
            array[16] = 121;
            array[17] = 62;
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(array);
#pragma warning restore CS0162
        }
        public static void RunDeferredTask08()
        {
            AddLineToModelSpace4();
        }
        /// <summary>
        /// Six bytes below 128, decoded as UTF-8 into six characters.
        /// </summary>
        public static string ReadUtf8LiteralFour()
        {
            byte[] array = new byte[6];
            array[0] = 67;
            array[1] = 101;
            array[2] = 110;
            array[3] = 116;
            array[4] = 101;
            array[5] = 114;
            return Encoding.UTF8.GetString(array);
        }
        public static void RunDeferredTask09()
        {
            AddMTextToModelSpace();
        }
        public static void RunDeferredTask10()
        {
            ApplyTextStyleFonts();
        }
        public static void RunDeferredTask11()
        {
            ApplyTextStyleFontsB();
        }
        public static void RunDeferredTask12()
        {
            ShowSelectionCount2();
        }
        /// <summary>
        /// A 28-byte array decoded as UTF-8. Bytes 0 to 13 are set only on the else branch of gate
        /// 28972.
        /// </summary>
        public static string ReadUtf8LiteralFive()
        {
#pragma warning disable CS0162
            byte[] array = default(byte[]);
            if (FeatureFlags.FeatureGate.IsEnabled(28972))
            {
            }
            else
            {
                array = new byte[28];
                array[0] = 78;
                array[1] = 117;
                array[2] = 109;
                array[3] = 98;
                array[4] = 101;
                array[5] = 114;
                array[6] = 32;
                array[7] = 111;
                array[8] = 102;
                array[9] = 32;
                array[10] = 111;
                array[11] = 98;
                array[12] = 106;
                array[13] = 101;
            }
            array[14] = 99;
            array[15] = 116;
            array[16] = 115;
            array[17] = 32;
            array[18] = 115;
            array[19] = 101;
            array[20] = 108;
            array[21] = 101;
            array[22] = 99;
            array[23] = 116;
            array[24] = 101;
            array[25] = 100;
            array[26] = 58;
            array[27] = 32;
            return Encoding.UTF8.GetString(array);
#pragma warning restore CS0162
        }
    }
}
