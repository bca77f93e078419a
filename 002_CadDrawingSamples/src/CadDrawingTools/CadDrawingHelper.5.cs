/*
 * Adds entities to the active drawing's database and builds fixed strings from byte arrays. Each
 * drawing method opens the current document's database, does its work inside one transaction and
 * commits before the using block disposes it. A disposed transaction that was never committed
 * rolls its changes back. The string helpers decode a constant byte array with a named or
 * runtime-selected encoding. ProcessSplitText feeds some of these strings to Regex as patterns and
 * replacements. The Run methods and NormalizeText2 only forward to other methods.
 */
namespace CadDrawingTools
{
    public partial class CadDrawingHelper
    {
        /// <summary>
        /// Builds a three-vertex lightweight polyline and appends it to model space; each call adds
        /// another one, since nothing checks for an existing polyline.
        /// </summary>
        public static void AddPolylineToModelSpace2()
        {
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable2 = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                // Model space must be opened ForWrite because AppendEntity modifies it; the block
                // table itself is only read.
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable2[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                // Applies the database's current layer, color and linetype before any geometry is
                // set.
                polyline.SetDatabaseDefaults();
                // AddVertexAt takes index, point, bulge, start width and end width; indices 0, 1
                // and 2 each equal the current vertex count, so vertices are appended in order.
                polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(94.216, 18.158), 211.201, 5.95, 245.203);
                polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(53.214, 16.168), 106.245, 235.165, 100.36);
                polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(64.109, 130.171), 179.68, 199.56, 11.106);
                blockTableRecord.AppendEntity(polyline);
                // Registers the new entity with the transaction so that Commit writes it and an
                // abort discards it.
                transaction.AddNewlyCreatedDBObject(polyline, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Splits on one separator, runs three regex passes over each segment in place, then joins
        /// with another separator. StringSplitOptions.None keeps empty segments, so an empty input
        /// yields one empty segment. A null input throws at Split.
        /// </summary>
        public string ProcessSplitText(string a)
        {
            string[] strArr = a.Split(new string[] { GetDoubleBackslashText() }, global::System.StringSplitOptions.None);
            // Every entry is touched, from the first line to the last.
            for (int num = 0; num <= strArr.Length - 1; num++)
            {
                // The first pass deletes every case-insensitive match, so the later passes see the
                // shortened text; reordering the passes changes the output.
                strArr[num] = global::System.Text.RegularExpressions.Regex.Replace(strArr[num], GetRegexEscapeChars(), "", global::System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                strArr[num] = global::System.Text.RegularExpressions.Regex.Replace(strArr[num], GetEncodedPatternC(), GetSecondSampleText(), global::System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Unlike the two passes above, this one is case-sensitive. The replacement is
                // parsed with Regex substitution syntax, where $ introduces a group reference.
                strArr[num] = global::System.Text.RegularExpressions.Regex.Replace(strArr[num], BracketCharacters(), GetDollarCode2());
            }
            a = string.Join(DecodeBackslash(), strArr);
            return a;
        }

        public static string GetUtf7Fragment() => System.Text.Encoding.UTF7.GetString(new byte[]
            {43, 65, 67, 85, 65, 74, 81, 45, 68});

        public string NormalizeText2(string a)
        {
            // Returns ProcessText's result unchanged.
            return ProcessText(a);
        }

        /// <summary>
        /// The code page is chosen at run time by FeatureGate.GetCodePage(170), so the decoded text
        /// depends on what that call returns.
        /// </summary>
        public static string ErrorPrefix() => System.Text.Encoding.GetEncoding(global::FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[]
            {69, 114, 114, 111, 114, 58, 10});

        /// <summary>
        /// UTF-32 here is little-endian with four bytes per character, so 32 bytes give 8
        /// characters; ProcessSplitText uses the result as a regex pattern.
        /// </summary>
        public static string BracketCharacters() => System.Text.Encoding.UTF32.GetString(new byte[]
            {92, 0, 0, 0, 92, 0, 0, 0, 40, 0, 0, 0, 91, 0, 0, 0, 123, 0, 0, 0, 125, 0, 0, 0, 93, 0, 0, 0, 41, 0, 0, 0});

        /// <summary>
        /// Loads the linetype only when the table lacks it, and does so before the circle is
        /// created, so the name assigned to the circle refers to an existing record.
        /// </summary>
        public static void AddLinetypeCircle2()
        {
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.LinetypeTable linetypeTable = transaction.GetObject(database.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LinetypeTable;
                string linType = DecodeCenterLabel();
                if (!linetypeTable.Has(linType))
                {
                    // The file name passed here is the string decoded by AcadLinetypeFile.
                    database.LoadLineTypeFile(linType, AcadLinetypeFile());
                }
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                circle.SetDatabaseDefaults();
                // A nonzero Z places the circle in a plane parallel to XY at that elevation,
                // because its normal is left at the default Z axis.
                circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(48.31, 80.248, 244.73);
                circle.Radius = 49.99;
                circle.Linetype = linType;
                blockTableRecord.AppendEntity(circle);
                transaction.AddNewlyCreatedDBObject(circle, true);
                transaction.Commit();
            }
        }

        public static void RunSetupRoutine()
        {
            AddPolylineToModelSpace2();
        }

        public static void AddLayerCopy()
        {
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable2 = transaction.GetObject(database.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                // Clone returns an in-memory copy that is not yet in the database. The source
                // record is looked up by the name from GetOneUtf32, and the table indexer throws
                // if no record has that name.
                Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord = transaction.GetObject(layerTable2[GetOneUtf32()], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead).Clone() as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                // The name must be set before Add, because the layer table keys its records by
                // name.
                layerTableRecord.Name = global::FeatureFlags2.FeatureGate.GetCodePage(42532);
                // The table was opened ForWrite above because Add modifies it.
                layerTable2.Add(layerTableRecord);
                transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
                transaction.Commit();
            }
        }

        public static void RunLayerSetup2()
        {
            CloneLayerRecord();
        }

        /// <summary>
        /// At four bytes per character, 12 bytes give 3 characters.
        /// </summary>
        public static string AbcLabel() => System.Text.Encoding.UTF32.GetString(new byte[]
            {65, 0, 0, 0, 66, 0, 0, 0, 67, 0, 0, 0});

        public static void RunNestedSetup()
        {
            CreateDocumentWithSmallCircle();
        }

        /// <summary>
        /// The code page comes from FeatureGate.GetCodePage(52) at run time, and the 12 bytes are
        /// decoded with it.
        /// </summary>
        public static string HatchPatternName() => System.Text.Encoding.GetEncoding(global::FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[]
            {65, 0, 78, 0, 83, 0, 73, 0, 51, 0, 49, 0});

        public static string AcadLinetypeFile() => System.Text.Encoding.UTF7.GetString(new byte[]
            {97, 99, 97, 100, 46, 108, 105, 110});

        public static string DoubleBackslash() => System.Text.Encoding.UTF8.GetString(new byte[]
            {92, 92});

        public static void RunPlacementSetup()
        {
            AddCirclesAndDisplacedCopies();
        }

        /// <summary>
        /// At four bytes per character, 32 bytes give 8 characters.
        /// </summary>
        public static string AcadLinetypeFilePath() => System.Text.Encoding.UTF32.GetString(new byte[]
            {97, 0, 0, 0, 99, 0, 0, 0, 97, 0, 0, 0, 100, 0, 0, 0, 46, 0, 0, 0, 108, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0});

    }
}
