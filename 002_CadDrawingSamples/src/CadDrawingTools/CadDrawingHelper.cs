/*
 * Produces short strings by decoding fixed byte arrays and adds sample geometry to AutoCAD
 * drawings. The string helpers decode fresh on each call with UTF-8, UTF-16-free built-ins like
 * UTF-32 and UTF-7, or an encoding chosen at run time from FeatureGate.GetCodePage. The drawing
 * methods each open a transaction on a database, append entities or symbol-table records, and
 * commit; several of them run only when FeatureGate.IsEnabled allows it, and some of those tests
 * are inverted. StripFormattingCodes and CleanTextSegments feed many of the decoded strings to
 * Regex.Replace as patterns and replacements, and the Run* methods only forward to another method.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using FeatureFlags2;
using Licensing;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadDrawingTools
{
    public partial class CadDrawingHelper
    {
        /// <summary>
        /// Decodes a one-byte array with UTF-8 on every call; nothing in this class caches the
        /// result.
        /// </summary>
        public static string GetPercentSign()
        {
            byte[] bytes = [37];
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Only forwards to RunSampleOne; the Run* wrappers add no checks, so any gating comes from
        /// the method they call.
        /// </summary>
        public static void RunCircleSetup()
        {
            RunSampleOne();
        }

        public static void RunLayerSetup()
        {
            CloneLayerWithNewName();
        }

        public static string GetUtf32Text()
        {
            // Encoding.UTF32 is the little-endian variant, so the four bytes are read as one
            // 32-bit code unit, least significant byte first.
            byte[] bytes = [5, 34, 0, 0];
            return Encoding.UTF32.GetString(bytes);
        }

        public static void RunTextSetup()
        {
            RunSampleTwelve();
        }

        public static string GetAbcText()
        {
            byte[] bytes = [65, 66, 67];
            // The encoding comes from whatever FeatureGate.GetCodePage(170) returns at run time,
            // and Encoding.GetEncoding throws if that value names no available encoding.
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunLinetypeSetup()
        {
            AddCircleWithLinetype();
        }

        public static string GetColorLinetypeName()
        {
            byte[] bytes = [67, 0, 111, 0, 108, 0, 111, 0, 114, 0, 76, 0, 105, 0, 110, 0, 101, 0, 116, 0, 121, 0, 112, 0, 101, 0];
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void AddSolidPairA()
        {
            // The test is inverted: both solids are added only while feature 26044 is off, and
            // when it is on no transaction is started.
            if (!FeatureGate.IsEnabled(26044))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using Transaction transaction = database.TransactionManager.StartTransaction();
                var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                // Model space is opened for write because entities are appended to it; the block
                // table is only read to find that record.
                var blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Solid solid = new Solid(new Point3d(144.156, 176.2, 189.5), new Point3d(37.88, 94.253, 46.32), new Point3d(53.64, 29.208, 196.99), new Point3d(1.237, 225.33, 180.89));
                solid.SetDatabaseDefaults();
                blockTableRecord.AppendEntity(solid);
                // AppendEntity puts the solid in the database and AddNewlyCreatedDBObject hands it
                // to the transaction; both steps are needed before Commit for each new entity.
                transaction.AddNewlyCreatedDBObject(solid, add: true);
                Solid solid2 = new Solid(new Point3d(130.149, 41.116, 185.188), new Point3d(110.17, 111.88, 51.185), new Point3d(93.123, 89.202, 235.89), new Point3d(89.142, 179.238, 122.153));
                solid2.SetDatabaseDefaults();
                blockTableRecord.AppendEntity(solid2);
                transaction.AddNewlyCreatedDBObject(solid2, add: true);
                transaction.Commit();
            }
        }

        public static void AddSolidPairB()
        {
            // Unlike AddSolidPairA, this runs only when feature 26048 is on; otherwise it returns
            // without touching the database.
            if (FeatureGate.IsEnabled(26048))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using Transaction transaction = database.TransactionManager.StartTransaction();
                var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                var blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Solid solid = new Solid(new Point3d(164.21, 134.146, 163.82), new Point3d(39.159, 210.18, 97.234), new Point3d(218.62, 64.251, 31.81), new Point3d(213.192, 41.5, 246.51));
                solid.SetDatabaseDefaults();
                blockTableRecord.AppendEntity(solid);
                transaction.AddNewlyCreatedDBObject(solid, add: true);
                Solid solid2 = new Solid(new Point3d(25.211, 84.15, 199.146), new Point3d(215.208, 166.217, 30.177), new Point3d(74.22, 136.5, 252.103), new Point3d(219.233, 164.2, 6.68));
                solid2.SetDatabaseDefaults();
                blockTableRecord.AppendEntity(solid2);
                transaction.AddNewlyCreatedDBObject(solid2, add: true);
                transaction.Commit();
            }
        }

        public static string GetAcadTemplateName()
        {
            byte[] bytes = [97, 0, 99, 0, 97, 0, 100, 0, 46, 0, 100, 0, 119, 0, 116, 0];
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetBackslash2()
        {
            byte[] bytes = [92];
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Returns ProcessSplitText's result unchanged; it reads no fields, so the instance only
        /// serves as the call target.
        /// </summary>
        public string DecodeRawText(string a)
        {
            return ProcessSplitText(a);
        }

        public string StripFormattingCodes(string a)
        {
            // StringSplitOptions.None keeps empty pieces, so adjacent separators or one at either
            // end give empty segments that still get a separator back on join; input without the
            // separator is one segment, an empty string is one empty segment, and a null input
            // throws here.
            string[] array = a.Split(new string[1] { GetDoubleBackslashTextTwo() }, StringSplitOptions.None);
            // Every segment is rewritten, from the first to the last.
            for (int i = 0; i <= array.Length - 1; i++)
            {
                // The three replacements run in order, each on the last one's output: matches are
                // deleted, then replaced by GetSecondSampleText, then BracketCharacters matches
                // become GetDollarCode; only the first two ignore case.
                array[i] = Regex.Replace(array[i], GetRegexMetaChars(), "", RegexOptions.IgnoreCase);
                array[i] = Regex.Replace(array[i], GetSpecialCharPattern(), GetSecondSampleText(), RegexOptions.IgnoreCase);
                array[i] = Regex.Replace(array[i], BracketCharacters(), GetDollarCode());
            }
            // Segments are rejoined with GetBackslash2 rather than the string used to split, so
            // the separator can differ between input and output; input holding two separators
            // gives three segments and two GetBackslash2 strings in the result.
            a = string.Join(GetBackslash2(), array);
            return a;
        }

        public static string GetAbcLabel()
        {
            byte[] bytes = [65, 0, 66, 0, 67, 0];
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetErrorHeaderAnsi()
        {
            byte[] bytes = [69, 114, 114, 111, 114, 58, 10];
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static string GetEncodedTextA()
        {
            byte[] bytes = [43, 65, 67, 85, 65, 74, 81, 45, 99];
            // Decoded with Encoding.UTF7, so the character count need not match the byte count.
            return Encoding.UTF7.GetString(bytes);
        }

        public string CleanTextSegments(string a)
        {
            // Same shape as StripFormattingCodes, but it splits on DoubleBackslash, uses
            // GetTwelfthSampleText and GetEncodedPatternA as the first two patterns, and rejoins
            // with GetBackslash.
            string[] array = a.Split(new string[1] { DoubleBackslash() }, StringSplitOptions.None);
            // Every segment is rewritten, from the first to the last.
            for (int i = 0; i <= array.Length - 1; i++)
            {
                // Removal runs before the substitution below, so text deleted here can no longer
                // match GetEncodedPatternA.
                array[i] = Regex.Replace(array[i], GetTwelfthSampleText(), "", RegexOptions.IgnoreCase);
                array[i] = Regex.Replace(array[i], GetEncodedPatternA(), GetSecondSampleText(), RegexOptions.IgnoreCase);
                array[i] = Regex.Replace(array[i], BracketCharacters(), GetDollarCode());
            }
            a = string.Join(GetBackslash(), array);
            return a;
        }

        public static string GetPlusMinusSign()
        {
            byte[] bytes = [177, 0];
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void RunBlockSetup()
        {
            CreateSampleCircleDocument();
        }

        public static void RunViewportSetup()
        {
            CreateDocumentWithCircle2();
        }

        public static void RunStyleSetup()
        {
            AddLinetypeCircle();
        }

        public static string GetEncodedPatternA()
        {
            // Decoded with UTF-7 and used as a regex pattern by CleanTextSegments, so the decoded
            // text must stay a valid pattern or Regex.Replace throws.
            byte[] bytes = [43, 65, 70, 119, 65, 88, 65, 45, 83, 40, 46, 43, 65, 67, 111, 45, 63, 41, 43, 65, 70, 115, 45, 47, 43, 65, 67, 77, 65, 88, 65, 66, 101, 65, 70, 48, 45, 40, 46, 43, 65, 67, 111, 45, 63, 41, 43, 65, 70, 115, 65, 79, 119, 65, 107, 65, 70, 48, 45];
            return Encoding.UTF7.GetString(bytes);
        }

        public static string GetErrorHeader()
        {
            byte[] bytes = [69, 114, 114, 111, 114, 58, 10];
            return Encoding.UTF8.GetString(bytes);
        }

        public static void RunDimensionSetup()
        {
            AddArcDimension();
        }

        public static void CloneLayerWithNewName()
        {
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using Transaction transaction = database.TransactionManager.StartTransaction();
            // The layer table is opened for write up front because a record is added to it later
            // in the same transaction.
            var symbolTable = transaction.GetObject(database.LayerTableId, OpenMode.ForWrite) as LayerTable;
            // The indexer throws if no layer has the name from GetOneUtf32; the source record is
            // only read, and Clone yields a separate object not yet in the database, so it can be
            // renamed and added as a new layer.
            var record = transaction.GetObject(symbolTable[GetOneUtf32()], OpenMode.ForRead).Clone() as LayerTableRecord;
            record.Name = FeatureGate.GetCodePage(42532);
            // Add fails if a layer with the new name already exists, for example when this method
            // runs a second time on the same drawing.
            symbolTable.Add(record);
            transaction.AddNewlyCreatedDBObject(record, add: true);
            transaction.Commit();
        }

        /// <summary>
        /// Decodes the same bytes as GetEncodedPatternA with the same encoding, so the two return
        /// equal strings.
        /// </summary>
        public static string GetEncodedPatternC()
        {
            byte[] bytes = [43, 65, 70, 119, 65, 88, 65, 45, 83, 40, 46, 43, 65, 67, 111, 45, 63, 41, 43, 65, 70, 115, 45, 47, 43, 65, 67, 77, 65, 88, 65, 66, 101, 65, 70, 48, 45, 40, 46, 43, 65, 67, 111, 45, 63, 41, 43, 65, 70, 115, 65, 79, 119, 65, 107, 65, 70, 48, 45];
            return Encoding.UTF7.GetString(bytes);
        }

        public static void AddCircleWithLinetype()
        {
            // Runs only when feature 26072 is on.
            if (FeatureGate.IsEnabled(26072))
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using Transaction transaction = database.TransactionManager.StartTransaction();
                var symbolTable = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                string text = DecodeCenterLabel();
                // The linetype file is loaded only when the table lacks the name, so a second run
                // reuses the loaded record.
                if (!symbolTable.Has(text))
                {
                    database.LoadLineTypeFile(text, GetLinetypeFileName());
                }
                var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                var blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(198.119, 85.24, 166.69);
                circle.Radius = 47.132;
                // Linetype is set by name and relies on the record found or loaded above.
                circle.Linetype = text;
                blockTableRecord.AppendEntity(circle);
                transaction.AddNewlyCreatedDBObject(circle, add: true);
                transaction.Commit();
            }
        }

        public static void CreateDocumentWithCircle3()
        {
            // Inverted check: the new document is created only while feature 26076 is off.
            if (!FeatureGate.IsEnabled(26076))
            {
                DocumentCollection documentManager = Application.DocumentManager;
                Document document = documentManager.Add(GetSeventhSampleText());
                Database database = document.Database;
                // The new document is locked for the whole transaction because its database is
                // changed from outside that document's own command context.
                using (DocumentLock documentLock = document.LockDocument())
                {
                    using (Transaction transaction = database.TransactionManager.StartTransaction())
                    {
                        var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                        var blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                        Circle circle = new Circle();
                        circle.SetDatabaseDefaults();
                        circle.Center = new Point3d(229.3, 2.104, 233.92);
                        circle.Radius = 127.22;
                        blockTableRecord.AppendEntity(circle);
                        transaction.AddNewlyCreatedDBObject(circle, add: true);
                        transaction.Commit();
                    }
                }
                // Activation comes after both using blocks end, so the circle is committed and the
                // lock released first.
                documentManager.MdiActiveDocument = document;
            }
        }

        public static void RunHatchSetup()
        {
            AddHatchedCircle();
        }

        public static string GetSpecialCharPattern()
        {
            byte[] bytes = [92, 0, 92, 0, 83, 0, 40, 0, 46, 0, 42, 0, 63, 0, 41, 0, 91, 0, 47, 0, 35, 0, 92, 0, 94, 0, 93, 0, 40, 0, 46, 0, 42, 0, 63, 0, 41, 0, 91, 0, 59, 0, 36, 0, 93, 0];
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void RunMiscSetup()
        {
            AddConcentricCircles();
        }

        public static void RunSolidSetup()
        {
            AddSolidPairA();
        }

        /// <summary>
        /// Gives the same result as calling StripFormattingCodes directly.
        /// </summary>
        public string NormalizeText(string a)
        {
            return StripFormattingCodes(a);
        }

        public static string GetRegexMetaChars()
        {
            // StripFormattingCodes uses this as the pattern whose matches are deleted; the bytes
            // are decoded with the encoding from GetCodePage(170).
            byte[] bytes = [40, 63, 60, 33, 92, 92, 41, 91, 123, 125, 93, 124, 92, 92, 91, 79, 76, 80, 92, 126, 93, 124, 92, 92, 91, 67, 70, 72, 84, 81, 87, 65, 93, 91, 94, 59, 93, 42, 59];
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunExportSetup()
        {
            DeleteNamedLayerState();
        }

        public static string GetDiameterSymbolCode()
        {
            byte[] bytes = [37, 0, 37, 0, 67, 0];
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetDegreeSign()
        {
            byte[] bytes = [194, 176];
            return Encoding.UTF8.GetString(bytes);
        }

        public static string GetRegexEscapeChars()
        {
            // Holds the same byte values as GetRegexMetaChars with a zero after each one and uses
            // the encoding from GetCodePage(52), so the two strings match only if that encoding
            // reads each pair as one character.
            byte[] bytes = [40, 0, 63, 0, 60, 0, 33, 0, 92, 0, 92, 0, 41, 0, 91, 0, 123, 0, 125, 0, 93, 0, 124, 0, 92, 0, 92, 0, 91, 0, 79, 0, 76, 0, 80, 0, 92, 0, 126, 0, 93, 0, 124, 0, 92, 0, 92, 0, 91, 0, 67, 0, 70, 0, 72, 0, 84, 0, 81, 0, 87, 0, 65, 0, 93, 0, 91, 0, 94, 0, 59, 0, 93, 0, 42, 0, 59, 0];
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetDollarCode()
        {
            // Supplies the replacement text for BracketCharacters matches in both cleaners;
            // Regex.Replace interprets $ sequences in replacement text, so this content decides
            // what each match becomes.
            byte[] bytes = [36, 57, 51];
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static string GetDegreeSymbolCode2()
        {
            byte[] bytes = [37, 0, 37, 0, 68, 0];
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
    }
}
