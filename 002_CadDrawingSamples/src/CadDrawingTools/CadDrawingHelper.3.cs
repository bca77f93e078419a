/*
 * Adds circles, lightweight polylines, a linetyped circle and shifted copies of concentric circles
 * to AutoCAD model space, purges or erases a layer, deletes a layer state and pulls plain text out
 * of MText. Most drawing methods run on only one side of a FeatureFlags2.FeatureGate.IsEnabled
 * check, some when it returns true and others when it returns false. Layer, linetype and template
 * names come from small helpers that fill a byte array and decode it with UTF-8, UTF-32, UTF-7 or
 * a code page from FeatureGate.GetCodePage. The parameterless RunSample methods only forward to a
 * drawing method. Each entity-adding method opens the block table for read and model space for
 * write, then appends each entity, registers it with the transaction and commits.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingTools
{
    public partial class CadDrawingHelper
    {
        /// <summary>
        /// Opens a new document from the template name returned by DecodeTemplateName and draws one
        /// circle in its model space, but only when IsEnabled(26780) returns true. It then makes
        /// that document the active one.
        /// </summary>
        public static void CreateDocumentWithCircle2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(26780))
            {
                // The new document is not the one the command runs in, so its database must be
                // locked before any write.
                Document document = Application.DocumentManager.Add(DecodeTemplateName());
                Database database = document.Database;
                using (document.LockDocument())
                {
                    // The transaction sits inside the lock, so it commits before the lock is
                    // released.
                    using (Transaction transaction = database.TransactionManager.StartTransaction())
                    {
                        BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                        // Model space is opened for write because the circle is appended to it.
                        BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                        Circle circle = new Circle();
                        // SetDatabaseDefaults runs before the geometry is set, so layer, color and
                        // linetype come from the new database's current settings. Center and
                        // radius are then set explicitly.
                        circle.SetDatabaseDefaults();
                        circle.Center = new Point3d(74.39, 151.165, 134.69);
                        circle.Radius = 97.108;
                        blockTableRecord.AppendEntity(circle);
                        // Registering the new circle with the transaction lets the commit close
                        // it. Without this call, the appended entity would not be handled by the
                        // transaction.
                        transaction.AddNewlyCreatedDBObject(circle, true);
                        transaction.Commit();
                    }
                }
                // Switching the active document happens after the lock and transaction are
                // disposed, so the switch never happens while the database is still locked.
                Application.DocumentManager.MdiActiveDocument = document;
            }
        }

        /// <summary>
        /// Decodes three single-byte values as UTF-8. PurgeLayerByName uses the result as the layer
        /// name to look up. The bytes match GetTenthSampleText, so both layer methods look for the
        /// same name.
        /// </summary>
        public static string GetFirstSampleText()
        {
            byte[] bytes = new byte[3];
            bytes[0] = 65;
            bytes[1] = 66;
            bytes[2] = 67;
            return Encoding.UTF8.GetString(bytes);
        }

        public static void RunSampleZero()
        {
            AddPolylineToModelSpace();
        }

        /// <summary>
        /// When IsEnabled(26784) returns false, the else branch allocates the 11-byte array and
        /// fills indices 0 to 5. The assignments after the branch fill indices 6 to 10, and the
        /// whole array is decoded as UTF-8.
        /// </summary>
        public static string GetSecondSampleText()
        {
            byte[] bytes = default;
            if(FeatureFlags2.FeatureGate.IsEnabled(26784))
            {
            }
            else
            {
                bytes = new byte[11];
                bytes[0] = 40;
                bytes[1] = 36;
                bytes[2] = 49;
                bytes[3] = 48;
                bytes[4] = 53;
                bytes[5] = 47;
            }
            bytes[6] = 36;
            bytes[7] = 49;
            bytes[8] = 49;
            bytes[9] = 52;
            bytes[10] = 41;
            return Encoding.UTF8.GetString(bytes);
        }

        public static void RunSampleOne()
        {
            CreateCircleDocument();
        }

        /// <summary>
        /// UTF-32 here is little-endian with four bytes per character, so the 8 bytes decode to
        /// exactly two characters.
        /// </summary>
        public static string GetThirdSampleText()
        {
            byte[] bytes = new byte[8];
            bytes[0] = 60;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 62;
            bytes[5] = 0;
            bytes[6] = 0;
            bytes[7] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        public static string GetFourthSampleText()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 37;
            bytes[1] = 0;
            bytes[2] = 37;
            bytes[3] = 0;
            bytes[4] = 68;
            bytes[5] = 0;
            // The encoding comes from the code page that FeatureGate.GetCodePage returns for 52.
            // The same six bytes decode differently if that code page changes.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Fills indices 0 to 6 of a 14-byte array only when IsEnabled(26788) returns false. The
        /// rest of the array is filled after the branch, and it is decoded with the code page from
        /// GetCodePage(52).
        /// </summary>
        public static string GetFifthSampleText()
        {
            byte[] bytes = default;
            if(FeatureFlags2.FeatureGate.IsEnabled(26788))
            {
            }
            else
            {
                bytes = new byte[14];
                bytes[0] = 69;
                bytes[1] = 0;
                bytes[2] = 114;
                bytes[3] = 0;
                bytes[4] = 114;
                bytes[5] = 0;
                bytes[6] = 111;
            }
            bytes[7] = 0;
            bytes[8] = 114;
            bytes[9] = 0;
            bytes[10] = 58;
            bytes[11] = 0;
            bytes[12] = 10;
            bytes[13] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Builds 12 bytes, which is three four-byte UTF-32 characters. The first six bytes are
        /// written only when IsEnabled(26792) returns false.
        /// </summary>
        public static string GetSixthSampleText()
        {
            byte[] bytes = default;
            if(FeatureFlags2.FeatureGate.IsEnabled(26792))
            {
            }
            else
            {
                bytes = new byte[12];
                bytes[0] = 37;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 37;
                bytes[5] = 0;
            }
            bytes[6] = 0;
            bytes[7] = 0;
            bytes[8] = 37;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        public static void RunSampleTwo()
        {
            AddArcDimensionAlt();
        }

        public static void RunSampleThree()
        {
            CreateSampleCircleDocument();
        }

        /// <summary>
        /// Adds a three-vertex lightweight polyline to the active document's model space, only when
        /// IsEnabled(26796) returns false.
        /// </summary>
        public static void AddPolylineSample()
        {
            if(FeatureFlags2.FeatureGate.IsEnabled(26796))
            {
            }
            else
            {
                // Works on the active document without locking it, so it relies on being called
                // from a command running in that document.
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using(Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    // AddVertexAt takes the vertex index, its 2D point, the bulge of the segment
                    // that starts at this vertex, and that segment's start and end widths. The
                    // indices 0, 1, 2 append each vertex in order.
                    polyline.AddVertexAt(0, new Point2d(156.205, 158.235), 150.86, 30.24, 79.137);
                    polyline.AddVertexAt(1, new Point2d(31.239, 113.201), 235.153, 47.35, 80.85);
                    polyline.AddVertexAt(2, new Point2d(93.132, 105.105), 34.67, 219.124, 156.71);
                    blockTableRecord.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes eight bytes with the code page from GetCodePage(170).
        /// CreateDocumentWithCircleTwo passes the result to DocumentManager.Add as the template
        /// name.
        /// </summary>
        public static string GetSeventhSampleText()
        {
            byte[] bytes = new byte[8];
            bytes[0] = 97;
            bytes[1] = 99;
            bytes[2] = 97;
            bytes[3] = 100;
            bytes[4] = 46;
            bytes[5] = 100;
            bytes[6] = 119;
            bytes[7] = 116;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Explodes the MText into separate objects and joins the TextString of every DBText
        /// fragment in the order Explode returns them. Fragments of other types add nothing. An
        /// MText that explodes to no DBText gives an empty string.
        /// </summary>
        public string ExtractMTextPlainText3(MText txt)
        {
            string ret = "";
            DBObjectCollection entityList = new DBObjectCollection();
            // Explode leaves the MText itself untouched and fills entityList with new,
            // non-database-resident objects that the caller must dispose.
            txt.Explode(entityList);
            foreach (DBObject obj in entityList)
            {
                if (obj != null && obj is DBText)
                {
                    ret += ((DBText)obj).TextString;
                }
                // Each exploded object is disposed once its text is read, whether it was DBText or
                // not, because none of them is added to a database.
                obj?.Dispose();
            }
            entityList.Dispose();
            return ret;
        }

        public static void RunSampleFour()
        {
            PurgeLayerByName();
        }

        public static void RunSampleFive()
        {
            EraseLayerByName();
        }

        public static void RunSampleSix()
        {
            PurgeNamedLayer();
        }

        /// <summary>
        /// Looks up a layer by the name from GetFirstSampleText and runs it through Database.Purge,
        /// only when IsEnabled(26800) returns true. It erases the layer record only when the purged
        /// collection passes the count check.
        /// </summary>
        public static void PurgeLayerByName()
        {
            if(FeatureFlags2.FeatureGate.IsEnabled(26800))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using(Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // The layer table is only read here. The record that gets erased is opened for
                    // write separately.
                    LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;

                    string layerName = GetFirstSampleText();

                    if (layerTable.Has(layerName))
                    {
                        ObjectIdCollection objcol = new ObjectIdCollection();
                        objcol.Add(layerTable[layerName]);
                        // Purge removes from objcol every id that is still referenced in the
                        // drawing, so only purgeable ids remain in it afterwards.
                        database.Purge(objcol);
                        // The erase and commit happen only when more than 202 ids remain, and then
                        // the record at index 80 is used. In every other case the transaction is
                        // disposed without a commit, so it is aborted and nothing changes.
                        if (objcol.Count > 202)
                        {
                            var ltr = transaction.GetObject(objcol[80], OpenMode.ForWrite) as LayerTableRecord;
                            try
                            {
                                ltr.Erase();
                                // Commit sits inside the try, so if Erase throws, the commit is
                                // skipped, the message is shown with the ErrorPrefix text, and
                                // disposing the transaction rolls the change back.
                                transaction.Commit();
                            }
                            catch (System.Exception ex)
                            {
                                Application.ShowAlertDialog(ErrorPrefix() + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds 16 bytes, which is four UTF-32 characters. The first eight bytes are set only
        /// when IsEnabled(26804) returns false.
        /// </summary>
        public static string GetEighthSampleText()
        {
            byte[] bytes = default;
            if(FeatureFlags2.FeatureGate.IsEnabled(26804))
            {
            }
            else
            {
                bytes = new byte[16];
                bytes[0] = 36;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 50;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
            }
            bytes[8] = 51;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            bytes[12] = 48;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Four little-endian bytes make one UTF-32 code point, so the result is a single
        /// character.
        /// </summary>
        public static string GetNinthSampleText()
        {
            byte[] bytes = new byte[4];
            bytes[0] = 176;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        public static string GetTenthSampleText()
        {
            byte[] bytes = new byte[3];
            bytes[0] = 65;
            bytes[1] = 66;
            bytes[2] = 67;
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Two bytes decoded with the code page from GetCodePage(170). How many characters they
        /// give depends on that code page.
        /// </summary>
        public static string GetEleventhSampleText()
        {
            byte[] bytes = new byte[2];
            bytes[0] = 60;
            bytes[1] = 62;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunSampleSeven()
        {
            AddLinetypeCircle2();
        }

        /// <summary>
        /// Adds a circle of radius 1 centered at (2, 2, 0) with the linetype named by
        /// DecodeCenterLabel, only when IsEnabled(26808) returns false.
        /// </summary>
        public static void AddLinetypeCircle()
        {
            if(FeatureFlags2.FeatureGate.IsEnabled(26808))
            {
            }
            else
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using(Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    LinetypeTable linetypeTable = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                    string linetypeName = DecodeCenterLabel();

                    // The linetype must be in the table before it is assigned to the circle, so it
                    // is loaded from the file named by GetLinetypeFileName whenever it is missing.
                    if(!linetypeTable.Has(linetypeName))
                    {
                        database.LoadLineTypeFile(linetypeName, GetLinetypeFileName());
                    }
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(2, 2, 0);
                    circle.Radius = 1;
                    // The linetype is set by name after SetDatabaseDefaults, which overrides the
                    // database's current linetype for this circle only.
                    circle.Linetype = linetypeName;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Builds a 39-byte UTF-8 array. Indices 0 to 19 are filled only when IsEnabled(26812)
        /// returns false, and indices 20 to 38 are filled after the branch.
        /// </summary>
        public static string GetTwelfthSampleText()
        {
            byte[] bytes = default;
            if(FeatureFlags2.FeatureGate.IsEnabled(26812))
            {
            }
            else
            {
                bytes = new byte[39];
                bytes[0] = 40;
                bytes[1] = 63;
                bytes[2] = 60;
                bytes[3] = 33;
                bytes[4] = 92;
                bytes[5] = 92;
                bytes[6] = 41;
                bytes[7] = 91;
                bytes[8] = 123;
                bytes[9] = 125;
                bytes[10] = 93;
                bytes[11] = 124;
                bytes[12] = 92;
                bytes[13] = 92;
                bytes[14] = 91;
                bytes[15] = 79;
                bytes[16] = 76;
                bytes[17] = 80;
                bytes[18] = 92;
                bytes[19] = 126;
            }
            bytes[20] = 93;
            bytes[21] = 124;
            bytes[22] = 92;
            bytes[23] = 92;
            bytes[24] = 91;
            bytes[25] = 67;
            bytes[26] = 70;
            bytes[27] = 72;
            bytes[28] = 84;
            bytes[29] = 81;
            bytes[30] = 87;
            bytes[31] = 65;
            bytes[32] = 93;
            bytes[33] = 91;
            bytes[34] = 94;
            bytes[35] = 59;
            bytes[36] = 93;
            bytes[37] = 42;
            bytes[38] = 59;
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Returns the file name that AddLinetypeCircle passes to LoadLineTypeFile. The 16 bytes
        /// are decoded with the code page from GetCodePage(52), and the first eight are written
        /// only when IsEnabled(26816) returns false.
        /// </summary>
        public static string GetLinetypeFileName()
        {
            byte[] bytes = default;
            if(FeatureFlags2.FeatureGate.IsEnabled(26816))
            {
            }
            else
            {
                bytes = new byte[16];
                bytes[0] = 97;
                bytes[1] = 0;
                bytes[2] = 99;
                bytes[3] = 0;
                bytes[4] = 97;
                bytes[5] = 0;
                bytes[6] = 100;
                bytes[7] = 0;
            }
            bytes[8] = 46;
            bytes[9] = 0;
            bytes[10] = 108;
            bytes[11] = 0;
            bytes[12] = 105;
            bytes[13] = 0;
            bytes[14] = 110;
            bytes[15] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Same layout as GetSixthSampleText: three UTF-32 characters, with the first six bytes
        /// written only when IsEnabled(26820) returns false.
        /// </summary>
        public static string GetThirteenthSampleText()
        {
            byte[] bytes = default;
            if(FeatureFlags2.FeatureGate.IsEnabled(26820))
            {
            }
            else
            {
                bytes = new byte[12];
                bytes[0] = 37;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 37;
                bytes[5] = 0;
            }
            bytes[6] = 0;
            bytes[7] = 0;
            bytes[8] = 68;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        public static string GetFourteenthSampleText()
        {
            byte[] bytes = new byte[4];
            bytes[0] = 92;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        public static void RunSampleEight()
        {
            AddPolylineSampleTwo();
        }

        public static void RunSampleNine()
        {
            RunNestedSetup();
        }

        /// <summary>
        /// Adds a second three-vertex lightweight polyline to the active document's model space,
        /// only when IsEnabled(26824) returns false. The arguments follow AddPolylineSample: point,
        /// then bulge, start width and end width per vertex.
        /// </summary>
        public static void AddPolylineSampleTwo()
        {
            if(FeatureFlags2.FeatureGate.IsEnabled(26824))
            {
            }
            else
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using(Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline polyline = new Polyline();
                    polyline.SetDatabaseDefaults();
                    polyline.AddVertexAt(0, new Point2d(32.129, 109.88), 204.5, 244.143, 120.111);
                    polyline.AddVertexAt(1, new Point2d(66.207, 78.3), 72.137, 242.93, 195.163);
                    polyline.AddVertexAt(2, new Point2d(94.102, 36.172), 231.151, 214.114, 60.8);
                    blockTableRecord.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Six bytes decoded with the code page from GetCodePage(170). No method here calls it.
        /// </summary>
        public static string GetHatchPatternText()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 65;
            bytes[1] = 78;
            bytes[2] = 83;
            bytes[3] = 73;
            bytes[4] = 51;
            bytes[5] = 49;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunSampleTen()
        {
            RunSampleFifteen();
        }

        /// <summary>
        /// Produces the same two-byte UTF-8 string as GetDoubleBackslashTextTwo.
        /// </summary>
        public static string GetDoubleBackslashText()
        {
            byte[] bytes = new byte[2];
            bytes[0] = 92;
            bytes[1] = 92;
            return Encoding.UTF8.GetString(bytes);
        }

        public static string GetDoubleBackslashTextTwo()
        {
            byte[] bytes = new byte[2];
            bytes[0] = 92;
            bytes[1] = 92;
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Draws two circles of radius 5 and 7 at the origin, then adds a red copy of each moved 15
        /// units along X, only when IsEnabled(26828) returns true. The copies end up centered at
        /// (15, 0, 0) with the same radii, so model space gains four circles in one commit.
        /// </summary>
        public static void AddConcentricCircles()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(26828))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord mSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle_1 = new Circle();
                    circle_1.SetDatabaseDefaults();
                    circle_1.Center = new Point3d(0.0, 0.0, 0.0);
                    circle_1.Radius = 5.0;
                    mSpace.AppendEntity(circle_1);
                    transaction.AddNewlyCreatedDBObject(circle_1, true);

                    Circle circle_2 = new Circle();
                    circle_2.SetDatabaseDefaults();
                    circle_2.Center = new Point3d(0.0, 0.0, 0.0);
                    circle_2.Radius = 7.0;
                    mSpace.AppendEntity(circle_2);
                    transaction.AddNewlyCreatedDBObject(circle_2, true);

                    // The originals are gathered into a plain collection so the same copy-and-move
                    // step runs once for each of them.
                    DBObjectCollection entitySet = new DBObjectCollection();
                    entitySet.Add(circle_1);
                    entitySet.Add(circle_2);

                    foreach (Entity ent in entitySet)
                    {
                        // Clone makes a copy that is not yet in any database. That is why the copy
                        // is appended and registered below, just like a brand new entity.
                        Entity entCopy = ent.Clone() as Entity;

                        // Color index 1 is set on the copy only, so the originals keep the color
                        // given by SetDatabaseDefaults.
                        entCopy.ColorIndex = 1;

                        // A displacement by (15, 0, 0) moves a center at (0, 0, 0) to (15, 0, 0)
                        // and leaves the radius unchanged.
                        entCopy.TransformBy(Matrix3d.Displacement(new Vector3d(15.0, 0.0, 0.0)));

                        mSpace.AppendEntity(entCopy);
                        transaction.AddNewlyCreatedDBObject(entCopy, true);
                    }

                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Same steps as PurgeLayerByName, but it runs when IsEnabled(26832) returns false and
        /// takes its layer name from GetTenthSampleText.
        /// </summary>
        public static void EraseLayerByName()
        {
            if(FeatureFlags2.FeatureGate.IsEnabled(26832))
            {
            }
            else
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using(Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;

                    string layerName = GetTenthSampleText();

                    if (layerTable.Has(layerName))
                    {
                        ObjectIdCollection objcol = new ObjectIdCollection();
                        objcol.Add(layerTable[layerName]);
                        database.Purge(objcol);
                        // Erase and commit run only when more than 183 ids survive Purge, and then
                        // the id at index 148 is used. Otherwise the transaction is disposed
                        // uncommitted and aborts.
                        if (objcol.Count > 183)
                        {
                            var ltr = transaction.GetObject(objcol[148], OpenMode.ForWrite) as LayerTableRecord;
                            try
                            {
                                ltr.Erase();
                                transaction.Commit();
                            }
                            catch (System.Exception ex)
                            {
                                // The alert text starts with GetErrorHeader rather than the
                                // ErrorPrefix used by PurgeLayerByName.
                                Application.ShowAlertDialog(GetErrorHeader() + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        public static string GetSixteenthSampleText()
        {
            byte[] bytes = new byte[2];
            bytes[0] = 161;
            bytes[1] = 227;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Passes the input unchanged to DecodeRawText and returns its result.
        /// </summary>
        public string ResolveName(string input)
        {
            return DecodeRawText(input);
        }

        public static string GetSeventeenthSampleText()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 37;
            bytes[1] = 0;
            bytes[2] = 37;
            bytes[3] = 0;
            bytes[4] = 99;
            bytes[5] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetEighteenthSampleText()
        {
            byte[] bytes = new byte[8];
            bytes[0] = 43;
            bytes[1] = 65;
            bytes[2] = 68;
            bytes[3] = 119;
            bytes[4] = 65;
            bytes[5] = 80;
            bytes[6] = 103;
            bytes[7] = 45;
            // The eight ASCII bytes are decoded with the UTF-7 encoding, so the result is whatever
            // UTF-7 produces for them, not the bytes read one to one.
            return Encoding.UTF7.GetString(bytes);
        }

        public static void RunSampleEleven()
        {
            CreateDocumentWithCircleTwo();
        }

        /// <summary>
        /// Same steps as CreateDocumentWithCircle2, but it is gated on IsEnabled(26836), takes its
        /// template name from GetSeventhSampleText, and uses a different center and radius.
        /// </summary>
        public static void CreateDocumentWithCircleTwo()
        {
            if(FeatureFlags2.FeatureGate.IsEnabled(26836))
            {
                Document document = Application.DocumentManager.Add(GetSeventhSampleText());
                Database database = document.Database;
                using (document.LockDocument())
                {
                    using (Transaction transaction = database.TransactionManager.StartTransaction())
                    {
                        BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                        BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                        Circle circle = new Circle();
                        circle.SetDatabaseDefaults();
                        circle.Center = new Point3d(142.74, 10.22, 75.18);
                        circle.Radius = 108.158;
                        blockTableRecord.AppendEntity(circle);
                        transaction.AddNewlyCreatedDBObject(circle, true);
                        transaction.Commit();
                    }
                }
                Application.DocumentManager.MdiActiveDocument = document;
            }
        }

        /// <summary>
        /// Passes the input unchanged to CleanTextSegments and returns its result.
        /// </summary>
        public string ResolveAlias(string input)
        {
            return CleanTextSegments(input);
        }

        public static void RunSampleTwelve()
        {
            AddPolylineSample();
        }

        public static void RunSampleThirteen()
        {
            AddSolidPair2();
        }

        /// <summary>
        /// Deletes the layer state named by GetColorLinetypeName from the active drawing. It runs
        /// no transaction and checks no feature flag.
        /// </summary>
        public static void DeleteNamedLayerState()
        {
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

            string lsName = GetColorLinetypeName();

            // The existence check means a missing layer state name leaves the drawing unchanged
            // instead of reaching DeleteLayerState.
            if (layerStateManager.HasLayerState(lsName))
            {
                layerStateManager.DeleteLayerState(lsName);
            }
        }

        public static string GetNineteenthSampleText()
        {
            byte[] bytes = new byte[3];
            bytes[0] = 37;
            bytes[1] = 37;
            bytes[2] = 80;
            return Encoding.UTF8.GetString(bytes);
        }

        public static void RunSampleFourteen()
        {
            AddCircleWithHatch();
        }

        public static void RunSampleFifteen()
        {
            CreateDocumentWithCircle();
        }

        /// <summary>
        /// Two bytes decoded with the code page from GetCodePage(52), the same code page used for
        /// the other two-byte-per-character helpers in this class.
        /// </summary>
        public static string GetTwentiethSampleText()
        {
            byte[] bytes = new byte[2];
            bytes[0] = 176;
            bytes[1] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

    }
}
