/*
 * Adds sample entities to the active drawing's model space, runs selection prompts that report
 * counts in alert dialogs, and copies two new circles into a newly created document. Each drawing
 * method follows one pattern: open the block table for read, open model space for write, append
 * each new entity and register it with the transaction, then commit. Several public methods are
 * guarded by FeatureFlags2.FeatureGate.IsEnabled with a distinct number; some act when the gate is
 * on and others only when it is off. Message text comes from string helpers, and the ones here
 * fill a byte array and decode it with a chosen encoding. Many other public methods only forward
 * their arguments to other DrawingHelpers methods.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System.Text;

namespace CadDrawingSamples
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Builds a hatch with two loops: a closed outer boundary made of an arc plus the chord
        /// joining its ends, and a second loop made of a circle. The hatch stays linked to those
        /// entities.
        /// </summary>
        public static void DrawHatchedShapes()
        {
            // Nothing is drawn unless this gate reports enabled.
            if (FeatureFlags2.FeatureGate.IsEnabled(16472))
            {
                // Works on whichever document is active when the method runs.
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // Read access is enough for the block table because it is only used to look up
                    // the model space record id.
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    // Model space must be open for write because every entity below is appended to
                    // it.
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    // Center (33.155, 32.21), radius 131.9. The last two arguments are the start
                    // and end angles, which the API takes in radians, so the arc sweeps
                    // counterclockwise from about 126.16 to 144.14 rad.
                    Autodesk.AutoCAD.DatabaseServices.Arc arc = new Autodesk.AutoCAD.DatabaseServices.Arc(new Autodesk.AutoCAD.Geometry.Point3d(33.155, 32.21, 0.0), 131.9, 126.16, 144.141596);
                    arc.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(arc);
                    transaction.AddNewlyCreatedDBObject(arc, true);

                    // The line runs from the arc's end points back across its opening, so the arc
                    // and line together enclose a closed region that can serve as a hatch loop.
                    Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(arc.StartPoint, arc.EndPoint);
                    line.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(line);
                    transaction.AddNewlyCreatedDBObject(line, true);

                    // The ids are collected only after AppendEntity, because an entity has no
                    // valid ObjectId until it is in the database.
                    Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection objs = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    objs.Add(arc.ObjectId);
                    objs.Add(line.ObjectId);

                    // The hatch is appended and registered before loops are added, so it is
                    // database-resident when the boundary ids are linked to it.
                    Autodesk.AutoCAD.DatabaseServices.Hatch hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch();
                    blockTableRecord.AppendEntity(hatch);
                    transaction.AddNewlyCreatedDBObject(hatch, true);

                    hatch.SetDatabaseDefaults();
                    // The pattern name comes from GetAnsiCodeName and must match a predefined
                    // pattern, or SetHatchPattern fails.
                    hatch.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, GetAnsiCodeName());
                    // Set before AppendLoop because the link to the boundary objects is made as
                    // each loop is appended. Setting it afterwards would leave the loops unlinked.
                    hatch.Associative = true;
                    // The arc and line form the outermost loop. Their order in the collection is
                    // the order the boundary is traced.
                    hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, objs);

                    // The circle is created and appended before its id is used for the second
                    // loop, for the same reason as the arc and line.
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(130.253, 209.123, 0.0);
                    circle.Radius = 186.129;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);

                    // The collection is reused, so it is cleared first. Otherwise the second loop
                    // would also contain the arc and line.
                    objs.Clear();
                    objs.Add(circle.ObjectId);
                    // A Default loop is an ordinary loop. The standard hatch style decides whether
                    // the area inside it is filled or left as a hole.
                    hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, objs);

                    // Computes the fill geometry from the loops before commit. Without it the
                    // hatch could be saved with no visible pattern.
                    hatch.EvaluateHatch(true);
                    transaction.Commit();
                }
            }
        }
        public static void InvokeTenthPass()
        {
            RunTenthPass();
        }
        /// <summary>
        /// Fills four bytes and decodes them with the code page returned by
        /// FeatureGate.GetCodePage(170), so the result depends on that lookup.
        /// </summary>
        public static string GetEncodedLabel()
        {
            byte[] bytes = new byte[4];
            bytes[0] = 76;
            bytes[1] = 101;
            bytes[2] = 102;
            bytes[3] = 116;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Runs only when gate 16476 is off. It first reports the pickfirst selection, then clears
        /// it and asks the user to select, reporting each count in an alert dialog.
        /// </summary>
        public static void ReportImpliedSelectionCount()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16476))
            {
            }
            else
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet;
                Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                // SelectImplied returns objects that were already selected before the method ran.
                // When none are, the status is not OK and the else branch shows a notice.
                Autodesk.AutoCAD.EditorInput.PromptSelectionResult psr = editor.SelectImplied();
                if (psr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    selectionSet = psr.Value;
                    // The count is appended to the prompt text. For example, with 3 objects
                    // preselected the dialog shows that text followed by "3".
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetEncodedPromptText() + selectionSet.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoticeText());
                };
                // An empty id array clears the pickfirst set, so the earlier selection does not
                // stay highlighted or get reused by the GetSelection prompt.
                Autodesk.AutoCAD.DatabaseServices.ObjectId[] idArray = new Autodesk.AutoCAD.DatabaseServices.ObjectId[0];
                editor.SetImpliedSelection(idArray);
                // Prompts interactively. Cancel or an empty pick gives a non-OK status, which
                // leads to the GetEncodedNameE message.
                psr = editor.GetSelection();
                if (psr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    selectionSet = psr.Value;
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionNotice() + selectionSet.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetEncodedNameE());
                }
            }
        }
        /// <summary>
        /// Despite its name, this only runs RunAuditStep.
        /// </summary>
        public static void RunSelectionDemo()
        {
            RunAuditStep();
        }
        /// <summary>
        /// Adds one single-line text entity to model space when gate 16480 is on.
        /// </summary>
        public static void AddTextEntity2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16480))
            {

                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    Autodesk.AutoCAD.DatabaseServices.DBText text = new Autodesk.AutoCAD.DatabaseServices.DBText();
                    // Defaults are applied first so the explicit position, height and text below
                    // override them.
                    text.SetDatabaseDefaults();
                    // The Z value of 143.122 places the text above the XY plane, not on it.
                    text.Position = new Autodesk.AutoCAD.Geometry.Point3d(191.123, 201.88, 143.122);
                    text.Height = 244.211;
                    // GetGreetingText3 supplies the content. An empty string would still create
                    // the entity, just with nothing visible.
                    text.TextString = GetGreetingText3();
                    blockTableRecord.AppendEntity(text);
                    transaction.AddNewlyCreatedDBObject(text, true);

                    transaction.Commit();
                }
            }
        }
        public static void RunTextDemo2()
        {
            RunNineteenthStage();
        }
        public static void DrawSegmentWithBulge(Autodesk.AutoCAD.Geometry.Point2d ptStart, Autodesk.AutoCAD.Geometry.Point2d ptEnd, double bulge)
        {
            RelayPointPairTwo(ptStart, ptEnd, bulge);
        }
        public static void ZoomExtentsWithMargin3(Autodesk.AutoCAD.DatabaseServices.Extents3d extent, double extFactor)
        {
            DrawExtentsOutline(extent, extFactor);
        }
        /// <summary>
        /// Runs only when gate 16484 is off. It creates two circles in the active drawing, opens a
        /// new document, and copies the circles into its model space with WblockCloneObjects. The
        /// source transaction has to commit first so the circles exist in the source database when
        /// they are cloned.
        /// </summary>
        public static void CloneCirclesToNewDocument3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16484))
            {
            }
            else
            {
                // Holds the ids of the two circles after the first transaction. It is read again
                // during the clone step.
                Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection selectedObjects = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();

                Autodesk.AutoCAD.ApplicationServices.Document sourceDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Autodesk.AutoCAD.DatabaseServices.Database sourceDb = sourceDoc.Database;
                // The document is locked so it can be modified from code. The lock is released
                // when the using block ends.
                using (Autodesk.AutoCAD.ApplicationServices.DocumentLock acLckDoc = sourceDoc.LockDocument())
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = sourceDb.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(sourceDb.BlockTableId, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(33.194, 200.133, 55.96);
                    circle.Radius = 252.237;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);

                    Autodesk.AutoCAD.DatabaseServices.Circle circle2 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle2.SetDatabaseDefaults();
                    circle2.Center = new Autodesk.AutoCAD.Geometry.Point3d(169.67, 33.21, 241.158);
                    circle2.Radius = 121.104;
                    blockTableRecord.AppendEntity(circle2);
                    transaction.AddNewlyCreatedDBObject(circle2, true);

                    // The ids are gathered after both circles are appended, because only
                    // database-resident entities have valid ids to clone.
                    selectedObjects = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    selectedObjects.Add(circle.ObjectId);
                    selectedObjects.Add(circle2.ObjectId);
                    transaction.Commit();
                }

                // Open Document 2 (destination)
                string destFile = (Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(GetExportSuffix()) as string) + GetCodePagePath();
                Autodesk.AutoCAD.ApplicationServices.DocumentCollection acDocMgr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
                // DocumentCollection.Add creates a new document from the template path in
                // destFile. That path joins the value of the system variable named by
                // GetExportSuffix with the string from GetCodePagePath. If the template is
                // missing, Add throws before anything is cloned.
                Autodesk.AutoCAD.ApplicationServices.Document destDoc = acDocMgr.Add(destFile);
                Autodesk.AutoCAD.DatabaseServices.Database destDb = destDoc.Database;

                // The destination needs its own lock because a different document receives the
                // clones.
                using (Autodesk.AutoCAD.ApplicationServices.DocumentLock acLckDoc = destDoc.LockDocument())
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = destDb.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(destDb.BlockTableId, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    // Model space is opened only for its ObjectId, which becomes the owner of the
                    // clones. WblockCloneObjects handles the writing.
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    // Use IdMapping to map between the two Databases
                    Autodesk.AutoCAD.DatabaseServices.IdMapping acIdMap = new Autodesk.AutoCAD.DatabaseServices.IdMapping();
                    // DuplicateRecordCloning.Ignore keeps any same-named symbol table records
                    // already in the destination, such as layers, instead of replacing them.
                    // Passing false for deferTranslation makes the id references in the clones
                    // resolve within this call.
                    sourceDb.WblockCloneObjects(selectedObjects, blockTableRecord.ObjectId, acIdMap, Autodesk.AutoCAD.DatabaseServices.DuplicateRecordCloning.Ignore, false);
                    transaction.Commit();
                }
                // Switching the active document happens after both transactions and locks are
                // closed, so the user sees the new drawing with the copied circles.
                acDocMgr.MdiActiveDocument = destDoc;
            }
        }
        public static void AddLineBetweenPoints(Autodesk.AutoCAD.Geometry.Point3d point, Autodesk.AutoCAD.Geometry.Point3d normal)
        {
            AddXline2(point, normal);
        }
        /// <summary>
        /// Calls CloneCirclesToNewDocument2, not the CloneCirclesToNewDocument3 defined in this
        /// file.
        /// </summary>
        public static void RunCloneDemo()
        {
            CloneCirclesToNewDocument2();
        }
        /// <summary>
        /// Prompts for a selection limited by a four-entry filter, then reports the count. Runs
        /// only when gate 16488 is on.
        /// </summary>
        public static void SelectFilteredEntities2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16488))
            {
                Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                // Entries 0 and 3 use group code -4, a conditional operator, and bracket entries 1
                // and 2, which use group code 0, the entity type. How the two type tests combine
                // depends on the operator strings from GetOpenBracketText and BuildShortCode.
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] filterlist = new Autodesk.AutoCAD.DatabaseServices.TypedValue[4];
                filterlist.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetOpenBracketText()), 0);
                filterlist.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetTextStyleName()), 1);
                filterlist.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetEncodedNameH()), 2);
                filterlist.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, BuildShortCode()), 3);
                Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterlist);
                // Objects the filter rejects are not selected. If nothing matches, or the user
                // cancels, the status is not OK.
                Autodesk.AutoCAD.EditorInput.PromptSelectionResult psr = editor.GetSelection(filter);
                if (psr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet = psr.Value;
                    // The count is appended to the message. For example, two matching objects give
                    // the message followed by "2".
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountMessage4() + selectionSet.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectsSelectedMessage());
                }
            }
        }
        /// <summary>
        /// Decodes three bytes as UTF-8. Each value is below 128, so each byte becomes one
        /// character, for a three-character result.
        /// </summary>
        public static string GetUtf8Token()
        {
            byte[] bytes = new byte[3];
            bytes[0] = 111;
            bytes[1] = 114;
            bytes[2] = 62;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// When gate 16492 is off, it allocates 30 bytes, fills the first 15 in the else branch and
        /// the rest after it, then decodes them as UTF-7. Bytes 0 to 27 match those in
        /// GetUtf8Message3, and two more bytes follow.
        /// </summary>
        public static string GetUtf7Message2()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(16492))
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
            };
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
            bytes[28] = 50;
            bytes[29] = 56;
            // UTF-7 decodes bytes other than its shift byte (43) one per character, and no byte
            // here is 43, so the 30 bytes give a 30-character string.
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static void RunPolylineDemo2()
        {
            // RunPolylineDemo2, RunDimensionDemo, RunViewDemo and the next few methods only
            // forward to the named helpers, so their behaviour is entirely in those helpers.
            RunSeventhStage();
        }
        public static void RunDimensionDemo()
        {
            RunRectangleCommand();
        }
        public static void RunAttributeDemo()
        {
            // Chains through RunSolidDemo to AddSolidsToModelSpace.
            RunSolidDemo();
        }
        public static void RunViewDemo()
        {
            RunHelperAction();
        }
        public static void DrawArcFromPoints(Autodesk.AutoCAD.Geometry.Point2d ptStart, Autodesk.AutoCAD.Geometry.Point2d ptEnd, double bulge)
        {
            DrawSegmentWithOffset(ptStart, ptEnd, bulge);
        }
        public static void RunBoundaryDemo()
        {
            DrawArcLineHatch();
        }
        public static void DrawPolyline2d(Autodesk.AutoCAD.Geometry.Point2d ptStart, Autodesk.AutoCAD.Geometry.Point2d ptEnd, double bulge)
        {
            DrawRectangle(ptStart, ptEnd, bulge);
        }
        public static void RunExtentsDemo2()
        {
            AddTextAndPointRows();
        }
        public static void RunSolidDemo()
        {
            AddSolidsToModelSpace();
        }
        /// <summary>
        /// Lifts the 2D point to Z = 210, passes it through NormalizePoint2, and keeps only X and Y
        /// of the result. For example, (5, 7) becomes (5, 7, 210) before normalizing. Any change
        /// NormalizePoint2 makes to Z is dropped.
        /// </summary>
        public static Autodesk.AutoCAD.Geometry.Point2d ProjectPointAtElevation(Autodesk.AutoCAD.Geometry.Point2d point2d)
        {
            Autodesk.AutoCAD.Geometry.Point3d point3d = NormalizePoint2(new Autodesk.AutoCAD.Geometry.Point3d(point2d.X, point2d.Y, 210));
            return new Autodesk.AutoCAD.Geometry.Point2d(point3d.X, point3d.Y);
        }
        public static void RunGroupDemo()
        {
            RunPointDrawCommand();
        }
        /// <summary>
        /// When gate 16496 is off, it decodes 16 bytes as little-endian UTF-32, four bytes per
        /// character, giving four characters. The bytes are identical to those in GetUtf32Caption.
        /// </summary>
        public static string GetUtf32Text2()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(16496))
            {
            }
            else
            {
                bytes = new byte[16];
                bytes[0] = 84;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 69;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
            };
            // Bytes 8 to 15 are written after the branch and hold the third and fourth four-byte
            // code units.
            bytes[8] = 88;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            bytes[12] = 84;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static void RunRegionDemo()
        {
            RunDimensionCommand();
        }
        /// <summary>
        /// When gate 16500 is off, it decodes 28 bytes as UTF-8. All values are below 128, so the
        /// result has 28 characters. The bytes are identical to those in GetUtf8Caption.
        /// </summary>
        public static string GetUtf8Message3()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(16500))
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
            };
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
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// When gate 16504 is off, it fills 60 bytes in pairs, each with a zero second byte. They
        /// read as 30 characters only if the code page from GetCodePage(52) is a two-byte
        /// little-endian encoding. The first bytes of the pairs repeat the sequence from
        /// GetUtf8Message3, followed by two more.
        /// </summary>
        public static string GetUnicodeMessage()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(16504))
            {
            }
            else
            {
                bytes = new byte[60];
                bytes[0] = 78;
                bytes[1] = 0;
                bytes[2] = 117;
                bytes[3] = 0;
                bytes[4] = 109;
                bytes[5] = 0;
                bytes[6] = 98;
                bytes[7] = 0;
                bytes[8] = 101;
                bytes[9] = 0;
                bytes[10] = 114;
                bytes[11] = 0;
                bytes[12] = 32;
                bytes[13] = 0;
                bytes[14] = 111;
                bytes[15] = 0;
                bytes[16] = 102;
                bytes[17] = 0;
                bytes[18] = 32;
                bytes[19] = 0;
                bytes[20] = 111;
                bytes[21] = 0;
                bytes[22] = 98;
                bytes[23] = 0;
                bytes[24] = 106;
                bytes[25] = 0;
                bytes[26] = 101;
                bytes[27] = 0;
                bytes[28] = 99;
                bytes[29] = 0;
            };
            // Bytes 30 to 59 are written after the branch. Byte 30 starts the sixteenth two-byte
            // pair.
            bytes[30] = 116;
            bytes[31] = 0;
            bytes[32] = 115;
            bytes[33] = 0;
            bytes[34] = 32;
            bytes[35] = 0;
            bytes[36] = 115;
            bytes[37] = 0;
            bytes[38] = 101;
            bytes[39] = 0;
            bytes[40] = 108;
            bytes[41] = 0;
            bytes[42] = 101;
            bytes[43] = 0;
            bytes[44] = 99;
            bytes[45] = 0;
            bytes[46] = 116;
            bytes[47] = 0;
            bytes[48] = 101;
            bytes[49] = 0;
            bytes[50] = 100;
            bytes[51] = 0;
            bytes[52] = 58;
            bytes[53] = 0;
            bytes[54] = 32;
            bytes[55] = 0;
            bytes[56] = 56;
            bytes[57] = 0;
            bytes[58] = 54;
            bytes[59] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Forwards all three arguments unchanged to ProcessPoint2dPair.
        /// </summary>
        public static void RelayPoint2dPair(Autodesk.AutoCAD.Geometry.Point2d ptStart, Autodesk.AutoCAD.Geometry.Point2d ptEnd, double bulge)
        {
            ProcessPoint2dPair(ptStart, ptEnd, bulge);
        }
        /// <summary>
        /// The bytes and the decoding are the same as in GetUtf8Message3; only the gate number
        /// differs.
        /// </summary>
        public static string GetUtf8Caption()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(16508))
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
            };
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
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// The bytes and the decoding are the same as in GetUtf32Text2; only the gate number
        /// differs.
        /// </summary>
        public static string GetUtf32Caption()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(16512))
            {
            }
            else
            {
                bytes = new byte[16];
                bytes[0] = 84;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 69;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
            };
            bytes[8] = 88;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            bytes[12] = 84;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Makes sure a layer with the name from GetEncodedTextTen exists, then adds a circle on it. It
        /// runs only while gate 16516 is off.
        /// </summary>
        public static void CreateLayerAndCircle2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16516))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // The layer table is opened for read first and upgraded only when a layer has
                    // to be added. If the layer already exists, it is never opened for write.
                    Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    string layerName = GetEncodedTextTen();
                    // Has checks by name, so calling the method again reuses the layer instead of
                    // adding a duplicate, which Add would reject.
                    if (!layerTable.Has(layerName))
                    {
                        Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                        layerTableRecord.Name = layerName;
                        // UpgradeOpen switches the table from read to write. Without it, Add would
                        // fail on a table opened for read.
                        layerTable.UpgradeOpen();
                        layerTable.Add(layerTableRecord);
                        // The new record must be registered with the transaction, or it would not
                        // be committed with it.
                        transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
                    }

                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(135.32, 142.154, 179.94);
                    circle.Radius = 148.84;
                    // This works because the layer is guaranteed to exist in this transaction,
                    // whether it was found or just added above.
                    circle.Layer = layerName;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);

                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Same code-page lookup as GetEncodedLabel, GetCodePage(170), applied to six bytes.
        /// </summary>
        public static string GetCodePageLabel3()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 67;
            bytes[1] = 101;
            bytes[2] = 110;
            bytes[3] = 116;
            bytes[4] = 101;
            bytes[5] = 114;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static void RunPointDemo(Autodesk.AutoCAD.Geometry.Point3d point)
        {
            ProcessPoint2(point);
        }
        /// <summary>
        /// When gate 16504 is off, it builds 116 bytes and decodes them as little-endian UTF-32,
        /// four bytes per character, giving 29 characters. The low bytes repeat the sequence from
        /// GetUtf8Message3, followed by one more.
        /// </summary>
        public static string GetUtf32Prompt()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(16520))
            {
            }
            else
            {
                bytes = new byte[116];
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
                bytes[56] = 99;
                bytes[57] = 0;
            };
            // Bytes 58 and 59 complete the fifteenth code unit, which starts at byte 56 inside the
            // branch. All later units are written whole.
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
            bytes[112] = 48;
            bytes[113] = 0;
            bytes[114] = 0;
            bytes[115] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Decodes five bytes as UTF-7. None is the shift byte 43, so the result has five
        /// characters.
        /// </summary>
        public static string GetUtf7Token()
        {
            byte[] bytes = new byte[5];
            bytes[0] = 77;
            bytes[1] = 84;
            bytes[2] = 69;
            bytes[3] = 88;
            bytes[4] = 84;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
    }
}
