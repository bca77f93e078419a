/*
 * Provides helpers for an AutoCAD add-in. Static methods turn fixed byte arrays into strings under
 * a chosen encoding, and the parameterless forwarders and text helpers each hand off to one
 * routine declared elsewhere in the class. The drawing routines add entities to model space of the
 * active document or of a newly created one. Each drawing routine follows one order: open the
 * block table for read, open model space for write, append the entity, register it with the
 * transaction, then commit. Whether a body runs depends on FeatureGate.IsEnabled for a fixed key,
 * and some encodings come from FeatureGate.GetCodePage, so results vary with what that class
 * reports.
 */
using System;
using System.ComponentModel;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using FeatureFlags2;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace CadDrawingTools
{
    public partial class CadDrawingHelper
    {
        /// <summary>
        /// UTF-7 treats '+' as the start of a modified-base64 run that '-' closes, so these bytes
        /// do not map one-for-one to characters.
        /// </summary>
        public static string DecodeUtf7Text()
        {
            return System.Text.Encoding.UTF7.GetString(new byte[] { 0x2b, 0x41, 0x4c, 0x41, 0x2d });
        }

        public static string DecodeRegexPatternUtf32()
        {
            byte[] data = null;
            // UTF-32 here is little-endian with four bytes per character, which is why each
            // meaningful byte is followed by three zero bytes.
            if (!FeatureGate.IsEnabled(0x6800)) { data = new byte[] { 0x5c, 0x00, 0x00, 0x00, 0x5c, 0x00, 0x00, 0x00, 0x53, 0x00, 0x00, 0x00, 0x28, 0x00, 0x00, 0x00, 0x2e, 0x00, 0x00, 0x00, 0x2a, 0x00, 0x00, 0x00, 0x3f, 0x00, 0x00, 0x00, 0x29, 0x00, 0x00, 0x00, 0x5b, 0x00, 0x00, 0x00, 0x2f, 0x00, 0x00, 0x00, 0x23, 0x00, 0x00, 0x00, 0x5c, 0x00, 0x00, 0x00, 0x5e, 0x00, 0x00, 0x00, 0x5d, 0x00, 0x00, 0x00, 0x28, 0x00, 0x00, 0x00, 0x2e, 0x00, 0x00, 0x00, 0x2a, 0x00, 0x00, 0x00, 0x3f, 0x00, 0x00, 0x00, 0x29, 0x00, 0x00, 0x00, 0x5b, 0x00, 0x00, 0x00, 0x3b, 0x00, 0x00, 0x00, 0x24, 0x00, 0x00, 0x00, 0x5d, 0x00, 0x00, 0x00 }; }
            return System.Text.Encoding.UTF32.GetString(data);
        }

        public static string DecodeErrorPrefix()
        {
            byte[] data = null;
            if (!FeatureGate.IsEnabled(0x6804)) { data = new byte[] { 0x45, 0x00, 0x72, 0x00, 0x72, 0x00, 0x6f, 0x00, 0x72, 0x00, 0x3a, 0x00, 0x0a, 0x00 }; }
            // The array holds two bytes per character with the low byte first. The result
            // therefore depends on the encoding that GetCodePage returns for key 0x34 reading that
            // layout, and DecodeCenterLabel relies on the same key.
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(0x34)).GetString(data);
        }

        public static void RunMainCommand()
        {
            // Control passes through two hops: RunNestedCommand, then
            // AddCirclesAndDisplacedCopies.
            RunNestedCommand();
        }

        public string PassThrough(string text)
        {
            // Returns the argument unchanged, null included.
            return text;
        }

        public static string DecodeAnsiPatternName()
        {
            // Uses the code page returned for key 0xaa, the same key that DecodeBackslash,
            // DecodeTemplateName, DecodeRegexPattern, DecodeCodePageDigits, DecodeSingleCharacter
            // and DecodeRegexFilter use.
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(0xaa)).GetString(new byte[] { 0x41, 0x4e, 0x53, 0x49, 0x33, 0x31 });
        }

        public static string DecodeUtf7Keyword()
        {
            byte[] data = null;
            // These are the same bytes as in DecodeUtf8Keyword. None is '+' and all are below
            // 0x80, so UTF-7 decodes each one directly and both methods give equal strings.
            if (!FeatureGate.IsEnabled(0x6808)) { data = new byte[] { 0x43, 0x6f, 0x6c, 0x6f, 0x72, 0x4c, 0x69, 0x6e, 0x65, 0x74, 0x79, 0x70, 0x65 }; }
            return System.Text.Encoding.UTF7.GetString(data);
        }

        /// <summary>
        /// Like the other InvokeStep methods, this one forwards to a single routine and adds no
        /// checks of its own.
        /// </summary>
        public static void InvokeStepA()
        {
            AddPolylineToModelSpace3();
        }

        public static void InvokeStepB()
        {
            AddSolidPair();
        }

        public static string DecodeBackslash()
        {
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(0xaa)).GetString(new byte[] { 0x5c });
        }

        public static void AddPolylineToModelSpace()
        {
            // The body runs only when the gate for 0x680c reports enabled; otherwise the method
            // does nothing.
            if (FeatureGate.IsEnabled(0x680c))
            {
                // Assumes an open active document, because MdiActiveDocument is null when none
                // exists.
                Database database = AcadApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space must be opened ForWrite because AppendEntity modifies the
                    // record.
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline polyline = new Polyline();
                    // Gives the polyline the database's current layer, color and linetype before
                    // any vertices are added.
                    polyline.SetDatabaseDefaults();
                    // The arguments are index, point, bulge, start width and end width. Bulge is
                    // the tangent of a quarter of the segment's included angle, so 244.218 gives
                    // atan about 89.77°, an arc of about 359° to the next vertex.
                    polyline.AddVertexAt(0, new Point2d(221.234d, 251.114d), 244.218d, 225.204d, 91.149d);
                    polyline.AddVertexAt(1, new Point2d(255.77d, 76.187d), 22.241d, 38.128d, 137.176d);
                    polyline.AddVertexAt(2, new Point2d(133.216d, 197.14d), 68.11d, 90.31d, 141.199d);
                    // The entity must be appended before AddNewlyCreatedDBObject, because the
                    // transaction can only take over an object that is already in the database.
                    modelSpace.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    // Without Commit, disposing the transaction discards the new polyline.
                    transaction.Commit();
                }
            }
        }

        public static void InvokeStepC()
        {
            CreateDocumentWithLargeCircle();
        }

        public string ResolveText(String text)
        {
            // Forwards to StripFormattingCodes, passing null and empty input through unchanged in
            // kind.
            return StripFormattingCodes(text);
        }

        public static void InvokeStepD()
        {
            AddLayerCopy();
        }

        public static void InvokeStepE()
        {
            AddSolidPairB();
        }

        public static void InvokeStepF()
        {
            RunSampleThree();
        }

        public static string DecodeTemplateName()
        {
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(0xaa)).GetString(new byte[] { 0x61, 0x63, 0x61, 0x64, 0x2e, 0x64, 0x77, 0x74 });
        }

        public static void InvokeStepG()
        {
            CreateDocumentWithCircle3();
        }

        public static void InvokeStepH()
        {
            RunSampleNine();
        }

        public string ExtractMTextPlainText(MText mtext)
        {
            // An MText with no text pieces falls through the loop and returns this empty string.
            String result = "";
            DBObjectCollection parts = new DBObjectCollection();
            // Explode fills the collection with new, non-database objects and leaves the original
            // MText as it was.
            mtext.Explode(parts);
            foreach (DBObject part in parts)
            {
                // Only DBText pieces contribute, and their TextString values are joined in
                // collection order with no separator.
                if (part != null && part is DBText)
                {
                    result += ((DBText)part).TextString;
                }
                if (part != null)
                {
                    // Every exploded piece is disposed, whether or not it was used, because none
                    // belongs to the database.
                    part.Dispose();
                }
            }
            return result;
        }

        public static string DecodeUtf8Keyword()
        {
            byte[] data = null;
            // These are the same bytes as in DecodeUtf7Keyword. All are below 0x80, so UTF-8 maps
            // one byte to one character.
            if (!FeatureGate.IsEnabled(0x6810)) { data = new byte[] { 0x43, 0x6f, 0x6c, 0x6f, 0x72, 0x4c, 0x69, 0x6e, 0x65, 0x74, 0x79, 0x70, 0x65 }; }
            return System.Text.Encoding.UTF8.GetString(data);
        }

        public static void InvokeStepI()
        {
            AddArcDimension();
        }

        public static void InvokeStepJ()
        {
            AddHatchedCircle();
        }

        public static string DecodeCenterLabel()
        {
            byte[] data = null;
            // Like DecodeErrorPrefix, this array uses two bytes per character, low byte first, and
            // is read with the code page for key 0x34.
            if (!FeatureGate.IsEnabled(0x6814)) { data = new byte[] { 0x43, 0x00, 0x65, 0x00, 0x6e, 0x00, 0x74, 0x00, 0x65, 0x00, 0x72, 0x00 }; }
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(0x34)).GetString(data);
        }

        public static string DecodeUtf32TemplateName()
        {
            byte[] data = null;
            // The result serves as the template name for the new document in CreateCircleDocument.
            if (!FeatureGate.IsEnabled(0x6818)) { data = new byte[] { 0x61, 0x00, 0x00, 0x00, 0x63, 0x00, 0x00, 0x00, 0x61, 0x00, 0x00, 0x00, 0x64, 0x00, 0x00, 0x00, 0x2e, 0x00, 0x00, 0x00, 0x64, 0x00, 0x00, 0x00, 0x77, 0x00, 0x00, 0x00, 0x74, 0x00, 0x00, 0x00 }; }
            return System.Text.Encoding.UTF32.GetString(data);
        }

        /// <summary>
        /// Forwards to CleanTextSegments.
        /// </summary>
        public string ConvertTextOne(string text)
        {
            return CleanTextSegments(text);
        }

        /// <summary>
        /// Forwards to ProcessSplitText.
        /// </summary>
        public string ConvertTextTwo(string text)
        {
            return ProcessSplitText(text);
        }

        public static void RunNestedCommand()
        {
            AddCirclesAndDisplacedCopies();
        }

        public static void InvokeStepK()
        {
            CloneLayerWithNewName();
        }

        public static void CreateCircleDocument()
        {
            // The empty true branch inverts the gate: the work runs only when 0x681c reports
            // disabled.
            if (FeatureGate.IsEnabled(0x681c)) { } else
            {
                DocumentCollection documents = AcadApp.DocumentManager;
                // Adds a new document built from the template name that DecodeUtf32TemplateName
                // returns.
                Document document = DocumentCollectionExtension.Add(documents, DecodeUtf32TemplateName());
                Database database = document.Database;
                // The lock is needed because the new document's database is changed while another
                // document may still be active. The lock is released before the document is made
                // current.
                using (DocumentLock documentLock = document.LockDocument())
                {
                    using (Transaction transaction = database.TransactionManager.StartTransaction())
                    {
                        BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                        BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                        Circle circle = new Circle();
                        circle.SetDatabaseDefaults();
                        circle.Center = new Point3d(65.253d, 209.222d, 55.43d);
                        circle.Radius = 234.141d;
                        modelSpace.AppendEntity(circle);
                        transaction.AddNewlyCreatedDBObject(circle, true);
                        transaction.Commit();
                    }
                }
                // The document becomes active only after the transaction has committed and the
                // lock has been released.
                documents.MdiActiveDocument = document;
            }
        }

        public static void InvokeStepL()
        {
            AddCircleWithLinetype();
        }

        public static void InvokeStepM()
        {
            AddSolidPairA();
        }

        public static void InvokeStepN()
        {
            AddLinetypeCircle();
        }

        public static void InvokeStepO()
        {
            CreateDocumentWithCircle2();
        }

        public static void CreateSampleCircleDocument()
        {
            if (FeatureGate.IsEnabled(0x6820))
            {
                DocumentCollection documents = AcadApp.DocumentManager;
                // The template name for the new document comes from GetSeventhSampleText.
                Document document = DocumentCollectionExtension.Add(documents, GetSeventhSampleText());
                Database database = document.Database;
                using (DocumentLock documentLock = document.LockDocument())
                {
                    using (Transaction transaction = database.TransactionManager.StartTransaction())
                    {
                        BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                        BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                        Circle circle = new Circle();
                        circle.SetDatabaseDefaults();
                        // With center (5,5,0) and radius 3, the circle spans 2 to 8 on both x and
                        // y.
                        circle.Center = new Point3d(5, 5, 0);
                        circle.Radius = 3;
                        modelSpace.AppendEntity(circle);
                        transaction.AddNewlyCreatedDBObject(circle, true);
                        transaction.Commit();
                    }
                }
                documents.MdiActiveDocument = document;
            }
        }

        public static void AddArcDimension()
        {
            if (FeatureGate.IsEnabled(0x6824))
            {
                Database database = AcadApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The arguments are the arc center, the two extension-line points, a point on
                    // the dimension arc, the dimension text from GetEleventhSampleText and the
                    // database's current dimension style.
                    ArcDimension arcDimension = new ArcDimension(new Point3d(133.67d, 163.234d, 195.36d), new Point3d(36.3d, 24.7d, 72.222d), new Point3d(213.187d, 162.81d, 13.231d), new Point3d(51.77d, 10.2d, 197.198d), GetEleventhSampleText(), database.Dimstyle);
                    arcDimension.SetDatabaseDefaults();
                    modelSpace.AppendEntity(arcDimension);
                    transaction.AddNewlyCreatedDBObject(arcDimension, true);
                    transaction.Commit();
                }
            }
        }

        public static string DecodeRegexPattern()
        {
            byte[] data = null;
            // These are the same byte values as in DecodeRegexPatternUtf32, but one byte per
            // character, read with the code page for key 0xaa.
            if (!FeatureGate.IsEnabled(0x6828)) { data = new byte[] { 0x5c, 0x5c, 0x53, 0x28, 0x2e, 0x2a, 0x3f, 0x29, 0x5b, 0x2f, 0x23, 0x5c, 0x5e, 0x5d, 0x28, 0x2e, 0x2a, 0x3f, 0x29, 0x5b, 0x3b, 0x24, 0x5d }; }
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(0xaa)).GetString(data);
        }

        public static void AddArcDimensionAlt()
        {
            // The empty branch inverts the gate, so this variant adds its dimension only when
            // 0x682c reports disabled.
            if (FeatureGate.IsEnabled(0x682c)) { } else
            {
                Database database = AcadApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The dimension text comes from GetEighteenthSampleText. Otherwise the steps
                    // match AddArcDimension with different points.
                    ArcDimension arcDimension = new ArcDimension(new Point3d(110.94d, 242.63d, 109.65d), new Point3d(202.92d, 199.18d, 63.4d), new Point3d(104.106d, 56.6d, 12.105d), new Point3d(149.134d, 213.169d, 195.175d), GetEighteenthSampleText(), database.Dimstyle);
                    arcDimension.SetDatabaseDefaults();
                    modelSpace.AppendEntity(arcDimension);
                    transaction.AddNewlyCreatedDBObject(arcDimension, true);
                    transaction.Commit();
                }
            }
        }

        public static string DecodeUtf32Marker()
        {
            // Four bytes make exactly one UTF-32 code unit, so the result is a single character.
            return System.Text.Encoding.UTF32.GetString(new byte[] { 0x05, 0x22, 0x00, 0x00 });
        }

        public static void InvokeStepP()
        {
            DeleteNamedLayerState();
        }

        public static void InvokeStepQ()
        {
            AddConcentricCircles();
        }

        public static string DecodeDegreeSign()
        {
            // 0xC2 is a UTF-8 lead byte that starts a two-byte sequence, so these two bytes decode
            // to one character.
            return System.Text.Encoding.UTF8.GetString(new byte[] { 0xc2, 0xb0 });
        }

        public static void AddHatchedCircle()
        {
            // Runs only when the gate for 0x6830 reports enabled.
            if (FeatureGate.IsEnabled(0x6830))
            {
                Database database = AcadApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(168.194d, 178.253d, 13.77d);
                    circle.Radius = 203.233d;
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);

                    // The boundary collection needs the circle's ObjectId, which exists only after
                    // AppendEntity, so the circle must be appended first.
                    ObjectIdCollection boundaryIds = new ObjectIdCollection();
                    boundaryIds.Add(circle.ObjectId);
                    Hatch hatch = new Hatch();
                    // The hatch is appended before it is configured, since an associative loop
                    // built from object ids needs a database-resident hatch.
                    modelSpace.AppendEntity(hatch);
                    transaction.AddNewlyCreatedDBObject(hatch, true);
                    hatch.SetDatabaseDefaults();
                    // PreDefined means the pattern name from GetHatchPatternText must be one that
                    // AutoCAD supplies in its pattern file.
                    hatch.SetHatchPattern(HatchPatternType.PreDefined, GetHatchPatternText());
                    // Associative must be set before AppendLoop so that the loop is linked to the
                    // circle and follows later edits to it.
                    hatch.Associative = true;
                    hatch.AppendLoop(HatchLoopTypes.Outermost, boundaryIds);
                    // EvaluateHatch computes the fill geometry. Without it, the hatch keeps its
                    // boundary loop but shows no pattern.
                    hatch.EvaluateHatch(true);
                    transaction.Commit();
                }
            }
        }

        public static void InvokeStepR()
        {
            CloneLayerRecord();
        }

        public static string DecodeUtf7Token()
        {
            // The '+' opens a base64 run closed by '-', the same UTF-7 form as DecodeUtf7Text.
            return System.Text.Encoding.UTF7.GetString(new byte[] { 0x2b, 0x41, 0x43, 0x55, 0x41, 0x4a, 0x51, 0x41, 0x6c, 0x2d });
        }

        public static string DecodeCodePageDigits()
        {
            // Uses the code page for key 0xaa, like the other single-byte decoders.
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(0xaa)).GetString(new byte[] { 0x32, 0x34, 0x37 });
        }

        public static void InvokeStepS()
        {
            CreateDocumentWithSmallCircle();
        }

        public static string DecodeSingleCharacter()
        {
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(0xaa)).GetString(new byte[] { 0x3f });
        }

        public static string DecodeRegexFilter()
        {
            byte[] data = null;
            // Built only when the gate for 0x6834 reports disabled, then read one byte per
            // character with the code page for key 0xaa.
            if (!FeatureGate.IsEnabled(0x6834)) { data = new byte[] { 0x28, 0x3f, 0x3c, 0x21, 0x5c, 0x5c, 0x29, 0x5b, 0x7b, 0x7d, 0x5d, 0x7c, 0x5c, 0x5c, 0x5b, 0x4f, 0x4c, 0x50, 0x5c, 0x7e, 0x5d, 0x7c, 0x5c, 0x5c, 0x5b, 0x43, 0x46, 0x48, 0x54, 0x51, 0x57, 0x41, 0x5d, 0x5b, 0x5e, 0x3b, 0x5d, 0x2a, 0x3b }; }
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(0xaa)).GetString(data);
        }

        public static void AddSolidPair2()
        {
            // The empty branch inverts the gate: both solids are added only when 0x6838 reports
            // disabled.
            if (FeatureGate.IsEnabled(0x6838)) { } else
            {
                Database database = AcadApp.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // A Solid fills triangles 1-2-3 and 2-3-4. Corners given in perimeter order,
                    // (0,0),(5,0),(5,8),(0,8), produce two crossing triangles in a bow-tie shape.
                    Solid firstSolid = new Solid(new Point3d(0d, 0d, 0d), new Point3d(5d, 0d, 0d), new Point3d(5d, 8d, 0d), new Point3d(0d, 8d, 0d));
                    firstSolid.SetDatabaseDefaults();
                    modelSpace.AppendEntity(firstSolid);
                    transaction.AddNewlyCreatedDBObject(firstSolid, true);
                    // Here the third and fourth points come in Z order, (10,8) then (15,8), so the
                    // two triangles fill the whole 5 by 8 rectangle from x 10 to 15.
                    Solid secondSolid = new Solid(new Point3d(10d, 0d, 0d), new Point3d(15d, 0d, 0d), new Point3d(10d, 8d, 0d), new Point3d(15d, 8d, 0d));
                    secondSolid.SetDatabaseDefaults();
                    modelSpace.AppendEntity(secondSolid);
                    transaction.AddNewlyCreatedDBObject(secondSolid, true);
                    // A single commit adds both solids together. Nothing is added if the
                    // transaction is disposed before this point.
                    transaction.Commit();
                }
            }
        }
    }
}
