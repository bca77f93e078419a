/*
 * Adds entities to the model space of the active AutoCAD drawing, runs filtered selections and
 * copies circles into a new drawing. It also returns strings decoded from fixed byte tables. Each
 * drawing method gets the active document from Application.DocumentManager, opens model space for
 * write inside a transaction, and appends and registers each new entity before committing.
 * Selection methods build a SelectionFilter from DXF group-code pairs whose string values come
 * from helper methods, then report the selected count or a fallback message in an alert dialog.
 * Many public methods only forward to other members of this partial class, and the class keeps no
 * fields.
 */
using System;
using System.Linq;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using Autodesk.AutoCAD.Runtime;


using System.ComponentModel;
using System.Management;
using System.Web.Services;

namespace CadDrawingSamples
{
    public static partial class DrawingHelpers
    {
        public static string GetPickfirstCountPrefix()
        {
            // Decodes a fixed byte table with UTF-7, building a new string on every call with
            // nothing cached.
            return Encoding.UTF7.GetString(new byte[]
            {
                78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115,
                32, 105, 110, 32, 80, 105, 99, 107, 102, 105, 114, 115, 116, 32, 115, 101, 108,
                101, 99, 116, 105, 111, 110, 58, 32
            });
        }

        public static string GetMarkupSuffix()
        {
            // Decodes a short byte table as UTF-8; each byte is below 128, so each one becomes one
            // character.
            return Encoding.UTF8.GetString(new byte[]
            {
                111, 114, 62
            });
        }

        public static string GetErrorPrefix2()
        {
            // Decodes its table with UTF-7; the last byte is a line feed, so text appended to the
            // result starts on a new line.
            return Encoding.UTF7.GetString(new byte[]
            {
                69, 114, 114, 111, 114, 58, 10
            });
        }

        public static void CountFilteredSelection()
        {
            Editor editor1 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            // The array length must equal the number of entries filled below, because an unset
            // TypedValue would be passed into the filter.
            TypedValue[] typedValueArray = new TypedValue[3];
            // Group code 0 matches the entity type name, and group -4 holds an operator string
            // that applies to the group-40 test that follows it.
            typedValueArray[0] = new TypedValue(0, DrawingHelpers.GetCircleTagUtf32());
            typedValueArray[1] = new TypedValue(-4, DrawingHelpers.BuildTextEncodedB());
            // Group 40 is compared against the integer 5 using the operator set in the previous
            // entry.
            typedValueArray[2] = new TypedValue(40, 5);
            SelectionFilter selectionFilter = new SelectionFilter(typedValueArray);
            PromptSelectionResult selection = editor1.GetSelection(selectionFilter);

            // A status other than OK, such as a cancelled prompt, shows the fallback message
            // instead of a count.
            if (selection.Status == PromptStatus.OK)
            {
                SelectionSet selectionSet = selection.Value;
                // The count is appended by string concatenation, so the prefix should end with its
                // own separator.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(DrawingHelpers.GetSelectedCountPrefix() + selectionSet.Count);
            }
            else
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(DrawingHelpers.BuildTextUtf32C());
        }

        public static void InvokeZoomExtents(Extents3d extents, double margin)
        {
            // Passes both arguments through unchanged; any check on margin is left to
            // ZoomExtentsWithMargin.
            DrawingHelpers.ZoomExtentsWithMargin(extents, margin);
        }

        public static string GetStackedMTextContents()
        {
            // Decodes the byte table as UTF-8 and returns it as a string.
            return Encoding.UTF8.GetString(
                new byte[]
                {
                    123, 123, 92, 72, 49, 46, 53, 120, 59, 32, 66, 105, 103, 32, 116, 101, 120,
                    116, 125, 92, 65, 50, 59, 32, 111, 118, 101, 114, 32, 116, 101, 120, 116, 92,
                    65, 49, 59, 47, 92, 65, 48, 59, 117, 110, 100, 101, 114, 32, 116, 101, 120,
                    116, 125
                });
        }

        public static string GetPathSuffix()
        {
            // The table has a zero byte after each character byte, two bytes per character, so it
            // decodes as intended only if the code page from GetCodePage(52) uses that layout.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[]
            {
                84, 0, 101, 0, 109, 0, 112, 0, 108, 0, 97,
                0, 116, 0, 101, 0, 92, 0, 97, 0, 99, 0,
                97, 0, 100, 0, 46, 0, 100, 0, 119, 0, 116,
                0
            });
        }

        public static void AddSolidPair2()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            // The transaction is disposed in the finally block; if an exception comes before
            // Commit, Dispose aborts it and neither solid is kept.
            Transaction transaction = db.TransactionManager.StartTransaction();

            try
            {
                BlockTable blockTable = (BlockTable) transaction.GetObject(db.BlockTableId, OpenMode.ForRead);
                BlockTableRecord blockTableRecord = (BlockTableRecord) transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                Solid solidT1 = new Solid(new Point3d(246.39, 159.79, 181.225), new Point3d(129.148, 117.215,
                    42.113), new Point3d(48.5, 97.208, 19.218), new Point3d(246.23, 109.175, 178.166));
                solidT1.SetDatabaseDefaults();
                // AppendEntity must come before AddNewlyCreatedDBObject, so the entity has an
                // owner before the transaction takes charge of it.
                blockTableRecord.AppendEntity(solidT1);
                transaction.AddNewlyCreatedDBObject(solidT1, true);
                Solid solidT2 = new Solid(new Point3d(235.219, 101.243, 123.56), new Point3d(149.181, 64.82,
                    129.103), new Point3d(157.46, 9.79, 67.79), new Point3d(145.39, 190.9, 222.61));
                solidT2.SetDatabaseDefaults();
                blockTableRecord.AppendEntity(solidT2);
                transaction.AddNewlyCreatedDBObject(solidT2, true);
                transaction.Commit();
            }
            finally
            {
                transaction.Dispose();
            }
        }

        public static void ExecuteCircleCopy()
        {
            DrawingHelpers.RunPrimarySample();
        }

        public static void CopyCirclesToNewDocument()
        {
            ObjectIdCollection idCollection = new ObjectIdCollection();
            Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database database = mdiActiveDocument.Database;

            // The document is locked for each write, so the database can be changed even when no
            // command holds the lock.
            using (mdiActiveDocument.LockDocument())
            {
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = (BlockTable) transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord blockTableRecord = (BlockTableRecord) transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

                    Circle circle1 = new Circle();
                    circle1.SetDatabaseDefaults();
                    circle1.Center = new Point3d(207.116, 143.142, 35.216);
                    circle1.Radius = 128.181;
                    blockTableRecord.AppendEntity(circle1);
                    transaction.AddNewlyCreatedDBObject(circle1, true);
                    Circle circle2 = new Circle();
                    circle2.SetDatabaseDefaults();
                    circle2.Center = new Point3d(209.249, 224.12, 108.159);
                    circle2.Radius = 169.202;
                    blockTableRecord.AppendEntity(circle2);
                    transaction.AddNewlyCreatedDBObject(circle2, true);
                    // The ObjectIds are read after AppendEntity and AddNewlyCreatedDBObject, so
                    // they are valid when the transaction commits.
                    idCollection = new ObjectIdCollection();
                    idCollection.Add(circle1.ObjectId);
                    idCollection.Add(circle2.ObjectId);
                    // Commit must come before the clone below, because an aborted transaction
                    // would leave the collected IDs pointing to erased objects.
                    transaction.Commit();
                }
            }

            // The cast with "as" returns null if the variable is not a string, and concatenating
            // null with the suffix keeps only the suffix.
            string str = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(DrawingHelpers.GetLocalRootPrefixUtf16()) as string;
            string path = str + DrawingHelpers.GetPathSuffix();
            DocumentCollection documentManager = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
            // The combined path is passed to DocumentManager.Add as the template for the new
            // drawing.
            Document document2 = documentManager.Add(path);
            Database database1 = document2.Database;

            using (document2.LockDocument())
            {
                using (Transaction transaction = database1.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = (BlockTable) transaction.GetObject(database1.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord blockTableRecord = (BlockTableRecord) transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                    IdMapping idMapping = new IdMapping();
                    // Clones from the source database into the new drawing's model space, which is
                    // the owner ID passed here. Ignore keeps symbol records that already exist in
                    // the target, and false translates references at once instead of deferring
                    // them.
                    database.WblockCloneObjects(idCollection, blockTableRecord.ObjectId, idMapping, 
                        DuplicateRecordCloning.Ignore, false);
                    transaction.Commit();
                }
            }

            // Switches the active document only after both locks are released.
            documentManager.MdiActiveDocument = document2;
        }
        
        public static string GetCenterLabel2()
        {
            // Uses the same code-page lookup and two-bytes-per-character layout as GetPathSuffix.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[]
            {
                67, 0,
                101, 0,
                110, 0,
                116, 0,
                101, 0,
                114, 0
            });
        }
        
        public static string GetPlaceholderText()
        {
            // Encoding.UTF32 reads four little-endian bytes per character, so the table length
            // must be a multiple of four.
            return Encoding.UTF32.GetString(new byte[]
            {
                84, 0, 0, 0,
                104, 0, 0, 0,
                101, 0, 0, 0,
                32, 0, 0, 0,
                118, 0, 0, 0,
                97, 0, 0, 0,
                108, 0, 0, 0,
                117, 0, 0, 0,
                101, 0, 0, 0,
                32, 0, 0, 0,
                105, 0, 0, 0,
                115, 0, 0, 0,
                32, 0, 0, 0,
                60, 0, 0, 0,
                62, 0, 0, 0
            });
        }


        public static string GetAlignmentLabel()
        {
            // Decodes five four-byte groups, which gives five characters.
            return Encoding.UTF32.GetString(new byte[]
            {
                82, 0, 0, 0,
                105, 0, 0, 0,
                103, 0, 0, 0,
                104, 0, 0, 0,
                116, 0, 0, 0
            });
        }

        public static void InvokeBuildSequence()
        {
            DrawingHelpers.CreateLayerAndCircle();
        }

        /// <summary>
        /// Forwards to ConvertPoint2d and returns its result unchanged.
        /// </summary>
        public static Point2d TransformPoint2d3(Point2d point)
        {
            return DrawingHelpers.ConvertPoint2d(point);
        }

        public static void SelectAndCountEntities2()
        {
            Editor editor1 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            // The first and last entries are -4 operator strings that bracket the two group-0 type
            // tests between them.
            TypedValue[] typedValueArray = new TypedValue[4];
            typedValueArray[0] = new TypedValue(-4, DrawingHelpers.GetUtf32Label4());
            typedValueArray[1] = new TypedValue(
                0, DrawingHelpers.GetTextEntityTypeName());
            typedValueArray[2] = new TypedValue(0, DrawingHelpers.GetMTextStyleName());
            typedValueArray[3] = new TypedValue(-4, DrawingHelpers.BuildSuffixText());
            SelectionFilter selectionFilter = new SelectionFilter(typedValueArray);
            PromptSelectionResult selection = editor1.GetSelection(selectionFilter);

            if (selection.Status == PromptStatus.OK)
            {
                SelectionSet selectionSet = selection.Value;
                // Shows the prefix text followed by the number of entities that matched.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(
                    DrawingHelpers.GetCommandPrompt() + selectionSet.Count);
            }
            else
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(DrawingHelpers.GetUtf7Status());
        }

        public static Extents3d ConvertExtents(Extents3d extents)
        {
            // Forwards to TransformExtents3 and returns its result unchanged.
            return DrawingHelpers.TransformExtents3(extents);
        }

        public static string GetRootPrefixKey()
        {
            // The declared size of 15 must equal the number of initializer bytes, or the code does
            // not compile.
            return Encoding.UTF7.GetString(new byte[15]
            {
                76, 79, 67, 65, 76, 82, 79, 79, 84, 80, 82, 69, 70, 73, 88
            });
        }

        public static void InvokeTextCreation()
        {
            DrawingHelpers.AddTextEntity();
        }

        public static void AddTextEntity()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            // Uses the same try/finally pattern as AddSolidPair2, so a failure before Commit
            // leaves no text.
            Transaction transaction = db.TransactionManager.StartTransaction();
            try
            {
                BlockTable blockTable = (BlockTable) transaction.GetObject(db.BlockTableId, OpenMode.ForRead);
                BlockTableRecord blockTableRecord = (BlockTableRecord) transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                DBText dbText = new DBText();
                dbText.SetDatabaseDefaults();
                dbText.Position = new Point3d(239.85, 210.109, 168.251);
                // Height is set in drawing units, and the text string comes from
                // GetHelloWorldText.
                dbText.Height = 48.102;
                dbText.TextString = DrawingHelpers.GetHelloWorldText();
                blockTableRecord.AppendEntity(dbText);
                transaction.AddNewlyCreatedDBObject(dbText, true);
                transaction.Commit();
            }
            finally
            {
                transaction.Dispose();
            }
        }

        public static string GetEncodedFragment()
        {
            // In UTF-7, byte 43 opens a base64 run that byte 45 closes, so the result is shorter
            // than the table and not a copy of it byte for byte.
            return Encoding.UTF7.GetString(new byte[]
            {
                43, 65, 68, 119, 45, 111, 114
            });
        }

        public static void AddTextAndPointRows()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            Transaction transaction = db.TransactionManager.StartTransaction();
            try
            {
                BlockTable blockT = (BlockTable) transaction.GetObject(db.BlockTableId, OpenMode.ForRead);
                BlockTableRecord blockTableRecord = (BlockTableRecord) transaction.GetObject(blockT[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                // Strings are paired by index with horizontalModeArray, so both arrays must have
                // the same length, here three.
                string[] strArray = new string[3]
                {
                    DrawingHelpers.BuildTextUtf7(),
                    DrawingHelpers.GetCenterLabel2(),
                    DrawingHelpers.GetAlignmentLabel()
                };
                // The values 0, 1 and 2 are cast to TextHorizontalMode as TextLeft, TextCenter and
                // TextRight.
                int[] horizontalModeArray = new int[3]
                {
                    0,
                    1,
                    2
                };
                Point3d point3d1 = new Point3d(157.59, 35.25, 115.29);
                Point3d point3d2 = new Point3d(112.25, 17.4, 226.173);
                int index = 0;
                foreach (string str in strArray)
                {
                    DBText DBTextT = new DBText();
                    DBTextT.SetDatabaseDefaults();
                    DBTextT.Position = point3d1;
                    DBTextT.Height = 220.132;
                    DBTextT.TextString = str;
                    DBTextT.HorizontalMode = (TextHorizontalMode) horizontalModeArray[index];
                    // Only non-left modes set AlignmentPoint, because left-aligned text is placed
                    // by Position alone.
                    if (DBTextT.HorizontalMode > TextHorizontalMode.TextLeft)
                        DBTextT.AlignmentPoint = point3d2;
                    blockTableRecord.AppendEntity(DBTextT);
                    transaction.AddNewlyCreatedDBObject(DBTextT, true);
                    // A point is drawn at point3d2 on every pass, so the first text, which is left
                    // aligned, still gets a marker at (112.25, 17.4, 226.173).
                    DBPoint BigDBPoint = new DBPoint(point3d2);
                    BigDBPoint.SetDatabaseDefaults();
                    BigDBPoint.ColorIndex = 81;
                    blockTableRecord.AppendEntity(BigDBPoint);
                    transaction.AddNewlyCreatedDBObject(BigDBPoint, true);
                    // Each row moves up 185.39 in Y and resets Z to 140.202. Starting at Y 35.25,
                    // the second row is at Y 220.64 and the third at Y 406.03.
                    point3d1 = new Point3d(point3d1.X, point3d1.Y + 185.39, 140.202);
                    // From the second row on, the alignment point equals the insertion point.
                    point3d2 = point3d1;
                    ++index;
                }
                // This system variable is set to 61 before Commit; if it throws, the transaction
                // is disposed uncommitted.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable(DrawingHelpers.GetPdmodeVariableName(), 61);
                transaction.Commit();
            }
            finally
            {
                transaction.Dispose();
            }
        }

        public static void DrawSegment(Point3d start, Point3d end)
        {
            // Passes the two points unchanged to AddXline2.
            DrawingHelpers.AddXline2(start, end);
        }

        public static string GetTextEntityTypeName()
        {
            return Encoding.UTF32.GetString(new byte[]
            {
                77, 0, 0, 0,
                84, 0, 0, 0,
                69, 0, 0, 0,
                88, 0, 0, 0,
                84, 0, 0, 0
            });
        }

        public static void InvokeSolidDemo()
        {
            // Forwards to AddSolids with no arguments.
            DrawingHelpers.AddSolids();
        }

        public static Point2d ProjectPointToPlane(Point2d point)
        {
            // Lifts the 2D point to Z 206.0 for TransformPoint3d and keeps only X and Y of the
            // result. For example, (1, 2) is sent as (1, 2, 206).
            Point3d point3d = DrawingHelpers.TransformPoint3d(new Point3d(point.X, point.Y, 206.0));
            return new Point2d(point3d.X, point3d.Y);
        }

        public static string GetTextEntityName()
        {
            // Each of the four bytes is below 128 and none is a plus sign, so UTF-7 maps each to
            // one character.
            return Encoding.UTF7.GetString(new byte[]
            {
                84, 69, 88, 84
            });
        }

        public static void RunAllDemos()
        {
            // Runs only AddSolidPair2.
            DrawingHelpers.AddSolidPair2();
        }
    }
}
