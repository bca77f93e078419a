using System.ComponentModel;
using System.Text;
using FeatureFlags2;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Licensing;
using System.Xml;

namespace CadDrawingTools3
{
    public static partial class DrawingHelpers  
    {
        /// <summary>
        /// Builds a fixed name from UTF-32 bytes: four bytes per character, low byte first, so the
        /// 44 bytes give 11 characters.
        /// </summary>
        public static string GetUtf32TextA()
        {
            byte[] bytes = null;
            // Each byte builder only allocates and fills its leading bytes while its feature flag
            // is off; the trailing bytes are written after the branch.
            if (false == FeatureGate.IsEnabled(6312))
            {
                bytes = new byte[44];
                bytes[0] = 67;
                bytes[1] = 0;

                bytes[2] = 0;
                bytes[3] = 0;

                bytes[4] = 114;
                bytes[5] = 0;

                bytes[6] = 0;
                bytes[7] = 0;

                bytes[8] = 101;
                bytes[9] = 0;

                bytes[10] = 0;
                bytes[11] = 0;

                bytes[12] = 97;
                bytes[13] = 0;

                bytes[14] = 0;
                bytes[15] = 0;

                bytes[16] = 116;
                bytes[17] = 0;

                bytes[18] = 0;
                bytes[19] = 0;

                bytes[20] = 101;
                bytes[21] = 0;
            }
            bytes[22] = 0;
            bytes[23] = 0;

            bytes[24] = 83;
            bytes[25] = 0;

            bytes[26] = 0;
            bytes[27] = 0;

            bytes[28] = 104;
            bytes[29] = 0;

            bytes[30] = 0;
            bytes[31] = 0;

            bytes[32] = 101;
            bytes[33] = 0;

            bytes[34] = 0;
            bytes[35] = 0;

            bytes[36] = 101;
            bytes[37] = 0;

            bytes[38] = 0;
            bytes[39] = 0;

            bytes[40] = 116;
            bytes[41] = 0;

            bytes[42] = 0;
            bytes[43] = 0;

            // Encoding.UTF32 is little-endian, which matches the byte order of the table above.
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// The bytes are plain ASCII, which UTF-7 passes through one byte per character, so the 21
        /// bytes give 21 characters.
        /// </summary>
        public static string GetUtf7TextA()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6316))
            {
                bytes = new byte[21];
                bytes[0] = 76;

                bytes[1] = 105;

                bytes[2] = 110;

                bytes[3] = 101;

                bytes[4] = 115;

                bytes[5] = 83;

                bytes[6] = 112;

                bytes[7] = 97;

                bytes[8] = 99;

                bytes[9] = 105;

                bytes[10] = 110;

            }
            bytes[11] = 103;

            bytes[12] = 84;

            bytes[13] = 111;

            bytes[14] = 108;

            bytes[15] = 101;

            bytes[16] = 114;

            bytes[17] = 97;

            bytes[18] = 110;

            bytes[19] = 99;

            bytes[20] = 101;

            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Single-byte ASCII decoded as UTF-8, so the 18 bytes give 18 characters.
        /// </summary>
        public static string GetUtf8TextA2()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6320))
            {
                bytes = new byte[18];
                bytes[0] = 76;

                bytes[1] = 105;

                bytes[2] = 110;

                bytes[3] = 101;

                bytes[4] = 83;

                bytes[5] = 108;

                bytes[6] = 97;

                bytes[7] = 110;

                bytes[8] = 116;

            }
            bytes[9] = 84;

            bytes[10] = 111;

            bytes[11] = 108;

            bytes[12] = 101;

            bytes[13] = 114;

            bytes[14] = 97;

            bytes[15] = 110;

            bytes[16] = 99;

            bytes[17] = 101;

            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Kept as a separate entry point so callers do not depend on the name of the step it runs.
        /// </summary>
        public static void RunLineSetup()
        {
            RunStepW();
        }

        /// <summary>
        /// The code page is looked up at run time; the bytes are laid out two per character with a
        /// zero high byte, so 16 bytes give 8 characters only if that code page is a two-byte
        /// little-endian one.
        /// </summary>
        public static string GetCodePageTextA2()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6324))
            {
                bytes = new byte[16];
                bytes[0] = 73;

                bytes[1] = 0;

                bytes[2] = 115;

                bytes[3] = 0;

                bytes[4] = 82;

                bytes[5] = 0;

                bytes[6] = 101;

                bytes[7] = 0;

            }
            bytes[8] = 112;

            bytes[9] = 0;

            bytes[10] = 111;

            bytes[11] = 0;

            bytes[12] = 114;

            bytes[13] = 0;

            bytes[14] = 116;

            bytes[15] = 0;

            // If the looked-up code page does not match the two-byte layout, the zero bytes become
            // extra characters in the result.
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetUtf8TextB2()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6328))
            {
                bytes = new byte[12];
                bytes[0] = 82;

                bytes[1] = 111;

                bytes[2] = 119;

                bytes[3] = 67;

                bytes[4] = 111;

                bytes[5] = 110;

            }
            bytes[6] = 110;

            bytes[7] = 101;

            bytes[8] = 99;

            bytes[9] = 116;

            bytes[10] = 111;

            bytes[11] = 114;

            return Encoding.UTF8.GetString(bytes);
        }

        public static void RunDrawingSetup3()
        {
            RunDrawingSetup2();
        }

        /// <summary>
        /// Bytes 0 and 14 are backslashes, so the result is a path with two separators.
        /// </summary>
        public static string GetUtf8TextC2()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6332))
            {
                bytes = new byte[25];
                bytes[0] = 92;

                bytes[1] = 86;

                bytes[2] = 101;

                bytes[3] = 108;

                bytes[4] = 111;

                bytes[5] = 120;

                bytes[6] = 83;

                bytes[7] = 111;

                bytes[8] = 102;

                bytes[9] = 116;

                bytes[10] = 119;

                bytes[11] = 97;

                bytes[12] = 114;

            }
            bytes[13] = 101;

            bytes[14] = 92;

            bytes[15] = 77;

            bytes[16] = 97;

            bytes[17] = 103;

            bytes[18] = 105;

            bytes[19] = 99;

            bytes[20] = 84;

            bytes[21] = 97;

            bytes[22] = 98;

            bytes[23] = 108;

            bytes[24] = 101;

            return Encoding.UTF8.GetString(bytes);
        }

        public static string GetUtf8TextD()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6336))
            {
                bytes = new byte[11];
                bytes[0] = 67;

                bytes[1] = 114;

                bytes[2] = 101;

                bytes[3] = 97;

                bytes[4] = 116;

                bytes[5] = 101;

            }
            bytes[6] = 83;

            bytes[7] = 104;

            bytes[8] = 101;

            bytes[9] = 101;

            bytes[10] = 116;

            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Changes the linetype that is current in the active drawing, not one looked up by name.
        /// </summary>
        public static void SetLinetypeDescription4()
        {
            // MdiActiveDocument is the drawing that has focus, so this acts on whichever drawing
            // is active when it runs.
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction acTrans = db.TransactionManager.StartTransaction())
            {
                LinetypeTableRecord acLtyTblRec;
                // Celtype holds the object id of the current linetype record; it has to be opened
                // for write before a property can be set.
                acLtyTblRec = acTrans.GetObject(db.Celtype, OpenMode.ForWrite) as LinetypeTableRecord;

                // The description is only stored once Commit runs; if the transaction is disposed
                // without it, the change is rolled back.
                acLtyTblRec.AsciiDescription = GetExteriorLabel();

                acTrans.Commit();
            }
        }

        public static string GetGreetingText()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6340))
            {
                bytes = new byte[13];
                bytes[0] = 72;

                bytes[1] = 101;

                bytes[2] = 108;

                bytes[3] = 108;

                bytes[4] = 111;

                bytes[5] = 44;

                bytes[6] = 32;

            }
            bytes[7] = 87;

            bytes[8] = 111;

            bytes[9] = 114;

            bytes[10] = 108;

            bytes[11] = 100;

            bytes[12] = 46;

            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// nodePath is an XPath relative to the document element, and its first match is the node
        /// that gets changed.
        /// </summary>
        public static void SetConfigNodeValue(string nodePath, string nodeValue)
        {
            // SelectSingleNode returns null when nothing matches, so the path must exist in the
            // loaded file.
            XmlNode node = ConfigDocument.DocumentElement.SelectSingleNode(nodePath);
            // InnerText replaces the text of the node, whether the path selects an element, an
            // attribute or a text node.
            node.InnerText = nodeValue;
            // Saves at once, so every call rewrites the whole file on disk.
            ConfigDocument.Save(ConfigPath);
        }

        /// <summary>
        /// Runs only while flag 6344 is on. It makes sure the layer exists and then locks it,
        /// whether it was just created or was already there.
        /// </summary>
        public static void CreateLockedLayer3()
        {
            if (true == FeatureGate.IsEnabled(6344))
            {
                Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    LayerTable acLyrTbl;
                    acLyrTbl = acTrans.GetObject(acCurDb.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string sLayerName = GetShortCodeStringAlt();
                    LayerTableRecord acLyrTblRec;
                    // Layer names must be unique, so an existing layer is reused instead of added
                    // a second time.
                    if (acLyrTbl.Has(sLayerName) == false)
                    {
                        // A new record is added only after the table is upgraded to write, because
                        // it was opened for read.
                        acLyrTblRec = new LayerTableRecord();
                        acLyrTblRec.Name = sLayerName;
                        // Upgrade the Layer table for write
                        acLyrTbl.UpgradeOpen();
                        // Append the new layer table record
                        acLyrTbl.Add(acLyrTblRec);
                        // Registers the new record with the transaction so it is committed or
                        // rolled back together with the table change.
                        acTrans.AddNewlyCreatedDBObject(acLyrTblRec, true);
                    }
                    else
                    {
                        // The existing record is opened for write here because IsLocked is set on
                        // it below.
                        acLyrTblRec = acTrans.GetObject(acLyrTbl[sLayerName], OpenMode.ForWrite) as LayerTableRecord;
                    }
                    // A locked layer stays visible but its entities cannot be edited until it is
                    // unlocked.
                    acLyrTblRec.IsLocked = true;
                    acTrans.Commit();
                }
            }
        }
        
        /// <summary>
        /// Uses a different code-page lookup key from the other code-page builders, and has one
        /// byte per character.
        /// </summary>
        public static string GetCodePageTextB2()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6348))
            {
                bytes = new byte[11];
                bytes[0] = 67;

                bytes[1] = 114;

                bytes[2] = 101;

                bytes[3] = 97;

                bytes[4] = 116;

                bytes[5] = 101;

            }
            bytes[6] = 69;

            bytes[7] = 120;

            bytes[8] = 99;

            bytes[9] = 101;

            bytes[10] = 108;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static string GetUtf8TextF()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6352))
            {
                bytes = new byte[11];
                bytes[0] = 67;

                bytes[1] = 111;

                bytes[2] = 110;

                bytes[3] = 118;

                bytes[4] = 101;

                bytes[5] = 114;

            }
            bytes[6] = 116;

            bytes[7] = 77;

            bytes[8] = 111;

            bytes[9] = 100;

            bytes[10] = 101;

            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Forwards to the settings command; the name describes where it is called from.
        /// </summary>
        public static void RunLayerSetup()
        {
            RunSettingsCommandA();
        }

        /// <summary>
        /// 42 bytes at two per character give 21 characters.
        /// </summary>
        public static string GetCodePageTextC()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6356))
            {
                bytes = new byte[42];
                bytes[0] = 76;
                bytes[1] = 0;

                bytes[2] = 105;
                bytes[3] = 0;

                bytes[4] = 110;
                bytes[5] = 0;

                bytes[6] = 101;
                bytes[7] = 0;

                bytes[8] = 115;
                bytes[9] = 0;

                bytes[10] = 83;
                bytes[11] = 0;

                bytes[12] = 112;
                bytes[13] = 0;

                bytes[14] = 97;
                bytes[15] = 0;

                bytes[16] = 99;
                bytes[17] = 0;

                bytes[18] = 105;
                bytes[19] = 0;

                bytes[20] = 110;
            }
            bytes[21] = 0;

            bytes[22] = 103;
            bytes[23] = 0;

            bytes[24] = 84;
            bytes[25] = 0;

            bytes[26] = 111;
            bytes[27] = 0;

            bytes[28] = 108;
            bytes[29] = 0;

            bytes[30] = 101;
            bytes[31] = 0;

            bytes[32] = 114;
            bytes[33] = 0;

            bytes[34] = 97;
            bytes[35] = 0;

            bytes[36] = 110;
            bytes[37] = 0;

            bytes[38] = 99;
            bytes[39] = 0;

            bytes[40] = 101;
            bytes[41] = 0;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetUtf7TextB2()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6360))
            {
                bytes = new byte[18];
                bytes[0] = 73;

                bytes[1] = 115;

                bytes[2] = 67;

                bytes[3] = 101;

                bytes[4] = 108;

                bytes[5] = 108;

                bytes[6] = 66;

                bytes[7] = 111;

                bytes[8] = 114;

            }
            bytes[9] = 100;

            bytes[10] = 101;

            bytes[11] = 114;

            bytes[12] = 65;

            bytes[13] = 114;

            bytes[14] = 111;

            bytes[15] = 117;

            bytes[16] = 110;

            bytes[17] = 100;

            return Encoding.UTF7.GetString(bytes);
        }

        public static string GetCodePageTextD()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6364))
            {
                bytes = new byte[22];
                bytes[0] = 67;
                bytes[1] = 0;

                bytes[2] = 114;
                bytes[3] = 0;

                bytes[4] = 101;
                bytes[5] = 0;

                bytes[6] = 97;
                bytes[7] = 0;

                bytes[8] = 116;
                bytes[9] = 0;

                bytes[10] = 101;
            }
            bytes[11] = 0;

            bytes[12] = 83;
            bytes[13] = 0;

            bytes[14] = 104;
            bytes[15] = 0;

            bytes[16] = 101;
            bytes[17] = 0;

            bytes[18] = 101;
            bytes[19] = 0;

            bytes[20] = 116;
            bytes[21] = 0;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetCodePageTextE()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6368))
            {
                bytes = new byte[22];
                bytes[0] = 67;
                bytes[1] = 0;

                bytes[2] = 114;
                bytes[3] = 0;

                bytes[4] = 101;
                bytes[5] = 0;

                bytes[6] = 97;
                bytes[7] = 0;

                bytes[8] = 116;
                bytes[9] = 0;

                bytes[10] = 101;
            }
            bytes[11] = 0;

            bytes[12] = 83;
            bytes[13] = 0;

            bytes[14] = 104;
            bytes[15] = 0;

            bytes[16] = 101;
            bytes[17] = 0;

            bytes[18] = 101;
            bytes[19] = 0;

            bytes[20] = 116;
            bytes[21] = 0;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetUtf8TextG()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6372))
            {
                bytes = new byte[18];
                bytes[0] = 73;

                bytes[1] = 115;

                bytes[2] = 67;

                bytes[3] = 101;

                bytes[4] = 108;

                bytes[5] = 108;

                bytes[6] = 66;

                bytes[7] = 111;

                bytes[8] = 114;

            }
            bytes[9] = 100;

            bytes[10] = 101;

            bytes[11] = 114;

            bytes[12] = 65;

            bytes[13] = 114;

            bytes[14] = 111;

            bytes[15] = 117;

            bytes[16] = 110;

            bytes[17] = 100;

            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Draws two circles in model space, then adds a shifted copy of each in color 130. The
        /// routine returns at once while flag 6376 is on.
        /// </summary>
        public static void DrawCircleCopies()
        {
            if (true == FeatureGate.IsEnabled(6376))
            {
                return;
            }
            Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                // Open the Block table record Model space for write
                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // Create circle #1.
                Circle acCirc1 = new Circle();
                // Takes layer, color and linetype from the drawing's current settings before the
                // code sets its own values.
                acCirc1.SetDatabaseDefaults();
                acCirc1.Center = new Point3d(221.23, 66.109, 57.99);
                acCirc1.Radius = 16.95;
                acBlkTblRec.AppendEntity(acCirc1);
                acTrans.AddNewlyCreatedDBObject(acCirc1, true);
                // Create circle #2.
                Circle acCirc2 = new Circle();
                acCirc2.SetDatabaseDefaults();
                acCirc2.Center = new Point3d(124.199, 8.217, 43.124);
                acCirc2.Radius = 58.41;
                acBlkTblRec.AppendEntity(acCirc2);
                acTrans.AddNewlyCreatedDBObject(acCirc2, true);
                // The collection only groups the two new circles so the copy loop treats them
                // alike; it does not own them.
                DBObjectCollection acDBObjColl = new DBObjectCollection();
                // Add the circle #1 and #2 to the set.
                acDBObjColl.Add(acCirc1);
                acDBObjColl.Add(acCirc2);
                foreach (Entity ent in acDBObjColl)
                {
                    // Create a copy of the circle
                    Entity acEntCopy;
                    // Clone gives an object that is not yet in the database, so it has to be
                    // appended and registered like a new entity.
                    acEntCopy = ent.Clone() as Entity;
                    // Color 130 applies only to the copies; the originals keep the color set by
                    // SetDatabaseDefaults.
                    acEntCopy.ColorIndex = 130;
                    // Displacement moves without scaling, so the radius is kept. For example,
                    // circle 1 centered at (221.23, 66.109, 57.99) gets a copy at (428.38,
                    // 137.287, 98.24).
                    acEntCopy.TransformBy(Matrix3d.Displacement(new Vector3d(207.15, 71.178, 40.25)));
                    acBlkTblRec.AppendEntity(acEntCopy);
                    acTrans.AddNewlyCreatedDBObject(acEntCopy, true);
                }
                acTrans.Commit();
            }
        }

        public static void RunCircleSetup()
        {
            RunSubStep();
        }

        public static string GetCodePageTextF()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 65;

            bytes[1] = 0;

            bytes[2] = 66;

            bytes[3] = 0;

            bytes[4] = 67;

            bytes[5] = 0;

            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void RunCodeSetup()
        {
            DrawColoredCircleCopies();
        }

        /// <summary>
        /// Same pattern as DrawCircleCopies but with other circles, color 111 and offset (29.53,
        /// 29.151, 77.176). It returns at once while flag 6380 is on.
        /// </summary>
        public static void DrawColoredCircleCopies()
        {
            if (true == FeatureGate.IsEnabled(6380))
            {
                return;
            }
            Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // Create circle #1.
                Circle acCirc1 = new Circle();
                acCirc1.SetDatabaseDefaults();
                acCirc1.Center = new Point3d(21.183, 58.1, 138.143);
                acCirc1.Radius = 205.14;
                acBlkTblRec.AppendEntity(acCirc1);
                acTrans.AddNewlyCreatedDBObject(acCirc1, true);
                // Create circle #2.
                Circle acCirc2 = new Circle();
                acCirc2.SetDatabaseDefaults();
                acCirc2.Center = new Point3d(42.144, 195.105, 170.182);
                acCirc2.Radius = 26.28;
                acBlkTblRec.AppendEntity(acCirc2);
                acTrans.AddNewlyCreatedDBObject(acCirc2, true);
                DBObjectCollection acDBObjColl = new DBObjectCollection();
                acDBObjColl.Add(acCirc1);
                acDBObjColl.Add(acCirc2);
                foreach (Entity ent in acDBObjColl)
                {
                    Entity acEntCopy;
                    acEntCopy = ent.Clone() as Entity;
                    acEntCopy.ColorIndex = 111;
                    // For example, circle 2 centered at (42.144, 195.105, 170.182) gets a copy at
                    // (71.674, 224.256, 247.358), still with radius 26.28.
                    acEntCopy.TransformBy(Matrix3d.Displacement(new Vector3d(29.53, 29.151, 77.176)));
                    acBlkTblRec.AppendEntity(acEntCopy);
                    acTrans.AddNewlyCreatedDBObject(acEntCopy, true);
                }
                acTrans.Commit();
            }
        }

        public static void RunBlockSetup()
        {
            RunTertiaryStep3();
        }

        public static void RunPolylineSetup()
        {
            RunDiagnostics();
        }

        public static string GetUtf8TextH()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6384))
            {
                bytes = new byte[16];
                bytes[0] = 73;

                bytes[1] = 103;

                bytes[2] = 110;

                bytes[3] = 111;

                bytes[4] = 114;

                bytes[5] = 101;

                bytes[6] = 83;

                bytes[7] = 104;

            }
            bytes[8] = 111;

            bytes[9] = 114;

            bytes[10] = 116;

            bytes[11] = 76;

            bytes[12] = 105;

            bytes[13] = 110;

            bytes[14] = 101;

            bytes[15] = 115;

            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// UTF-32 little-endian: 64 bytes give 16 characters.
        /// </summary>
        public static string GetUtf32TextB2()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6388))
            {
                bytes = new byte[64];
                bytes[0] = 73;
                bytes[1] = 0;

                bytes[2] = 0;
                bytes[3] = 0;

                bytes[4] = 103;
                bytes[5] = 0;

                bytes[6] = 0;
                bytes[7] = 0;

                bytes[8] = 110;
                bytes[9] = 0;

                bytes[10] = 0;
                bytes[11] = 0;

                bytes[12] = 111;
                bytes[13] = 0;

                bytes[14] = 0;
                bytes[15] = 0;

                bytes[16] = 114;
                bytes[17] = 0;

                bytes[18] = 0;
                bytes[19] = 0;

                bytes[20] = 101;
                bytes[21] = 0;

                bytes[22] = 0;
                bytes[23] = 0;

                bytes[24] = 83;
                bytes[25] = 0;

                bytes[26] = 0;
                bytes[27] = 0;

                bytes[28] = 104;
                bytes[29] = 0;

                bytes[30] = 0;
                bytes[31] = 0;

            }
            bytes[32] = 111;
            bytes[33] = 0;

            bytes[34] = 0;
            bytes[35] = 0;

            bytes[36] = 114;
            bytes[37] = 0;

            bytes[38] = 0;
            bytes[39] = 0;

            bytes[40] = 116;
            bytes[41] = 0;

            bytes[42] = 0;
            bytes[43] = 0;

            bytes[44] = 76;
            bytes[45] = 0;

            bytes[46] = 0;
            bytes[47] = 0;

            bytes[48] = 105;
            bytes[49] = 0;

            bytes[50] = 0;
            bytes[51] = 0;

            bytes[52] = 110;
            bytes[53] = 0;

            bytes[54] = 0;
            bytes[55] = 0;

            bytes[56] = 101;
            bytes[57] = 0;

            bytes[58] = 0;
            bytes[59] = 0;

            bytes[60] = 115;
            bytes[61] = 0;

            bytes[62] = 0;
            bytes[63] = 0;

            return Encoding.UTF32.GetString(bytes);
        }

        public static void RunTextSetup()
        {
            ShutdownServices();
        }

        /// <summary>
        /// UTF-32 little-endian: 52 bytes give 13 characters.
        /// </summary>
        public static string GetUtf32TextC()
        {
            byte[] bytes = null;
            if (false == FeatureGate.IsEnabled(6392))
            {
                bytes = new byte[52];
                bytes[0] = 69;
                bytes[1] = 0;

                bytes[2] = 0;
                bytes[3] = 0;

                bytes[4] = 120;
                bytes[5] = 0;

                bytes[6] = 0;
                bytes[7] = 0;

                bytes[8] = 116;
                bytes[9] = 0;

                bytes[10] = 0;
                bytes[11] = 0;

                bytes[12] = 101;
                bytes[13] = 0;

                bytes[14] = 0;
                bytes[15] = 0;

                bytes[16] = 114;
                bytes[17] = 0;

                bytes[18] = 0;
                bytes[19] = 0;

                bytes[20] = 105;
                bytes[21] = 0;

                bytes[22] = 0;
                bytes[23] = 0;

                bytes[24] = 111;
                bytes[25] = 0;

            }
            bytes[26] = 0;
            bytes[27] = 0;

            bytes[28] = 114;
            bytes[29] = 0;

            bytes[30] = 0;
            bytes[31] = 0;

            bytes[32] = 32;
            bytes[33] = 0;

            bytes[34] = 0;
            bytes[35] = 0;

            bytes[36] = 87;
            bytes[37] = 0;

            bytes[38] = 0;
            bytes[39] = 0;

            bytes[40] = 97;
            bytes[41] = 0;

            bytes[42] = 0;
            bytes[43] = 0;

            bytes[44] = 108;
            bytes[45] = 0;

            bytes[46] = 0;
            bytes[47] = 0;

            bytes[48] = 108;
            bytes[49] = 0;

            bytes[50] = 0;
            bytes[51] = 0;

            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Draws a closed six-vertex lightweight polyline in model space, enlarged about a fixed
        /// base point. It runs only while flag 6396 is off.
        /// </summary>
        public static void DrawClosedPolyline()
        {
            if (false == FeatureGate.IsEnabled(6396))
            {
                Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline acPoly = new Polyline();
                    acPoly.SetDatabaseDefaults();
                    // The arguments are the vertex index, the 2D point, the bulge (the tangent of
                    // a quarter of the arc's included angle, where 0 means straight), and the
                    // start and end widths of the segment.
                    acPoly.AddVertexAt(0, new Point2d(192.153, 49.191), 28.204, 35.152, 108.15);
                    acPoly.AddVertexAt(1, new Point2d(46.253, 176.212), 11.37, 16.34, 115.38);
                    acPoly.AddVertexAt(2, new Point2d(104.28, 14.28), 35.71, 241.145, 199.237);
                    acPoly.AddVertexAt(3, new Point2d(246.143, 90.158), 132.187, 198.153, 28.193);
                    acPoly.AddVertexAt(4, new Point2d(170.212, 127.239), 53.119, 252.1, 53.192);
                    acPoly.AddVertexAt(5, new Point2d(47.5, 22.178), 1.17, 219.167, 219.207);
                    // Closing adds the segment from the last vertex back to the first; its bulge
                    // and widths come from that last vertex.
                    acPoly.Closed = true;
                    // Scaling about the base point B maps each point P to B + 36.83·(P − B). For
                    // example, B's own x of 8.34 stays put, while a point with x 9.34 moves to x
                    // 45.17.
                    acPoly.TransformBy(Matrix3d.Scaling(36.83, new Point3d(8.34, 122.108, 160.84)));
                    // The entity is appended only after it has been transformed, so it is stored
                    // in its final shape.
                    acBlkTblRec.AppendEntity(acPoly);
                    acTrans.AddNewlyCreatedDBObject(acPoly, true);
                    acTrans.Commit();
                }
            }
        }

        public static void RunFinalSetup()
        {
            RunFinalizeStep();
        }
    }
}
