/*
 * Provides AutoCAD sample routines that act on the active document: filtered selections whose
 * counts are shown in alert dialogs, new entities (single-line text, multiline text, a closed
 * polyline, a line), and changes to the current layer, layer freeze states and the current
 * linetype's description. The entity-creating methods share one pattern: start a transaction on
 * the active database, open the block table for read, open the target space record for write,
 * append the entity, register it with the transaction and commit. Most routines are gated by
 * FeatureGate.IsEnabled with a numeric key; some act only while their gate is on, others only
 * while it is off. Labels, messages and filter values come from small getters that turn fixed byte
 * arrays into strings through UTF-7, UTF-8, UTF-32 or an encoding chosen by
 * FeatureGate.GetCodePage. Many one-line members only forward to other members of the partial
 * class.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using FeatureFlags2;
using System.Text;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace AutoCadSamples2
{
    public partial class DrawingSamples2
    {
        // This method is used to select object.
        public static void SelectAndCountFilteredEntities()
        {
            // Returns before touching the editor when its gate is enabled, so in that case no
            // prompt and no dialog appear.
            if (FeatureGate.IsEnabled(31720))
                return;
            Editor objectcodeeditor = Application.DocumentManager.MdiActiveDocument.Editor;
            // DXF group code -4 marks a conditional operator and code 0 an entity type, so entries
            // 0 and 3 open and close a grouping around the two type tests in entries 1 and 2; the
            // four entries must keep this order or the filter is malformed.
            TypedValue[] objectcodetypedValue = new TypedValue[4];
            objectcodetypedValue[0] = new TypedValue(-4, GetMarkupPrefix());
            objectcodetypedValue[1] = new TypedValue(0, GetTextTypeName());
            objectcodetypedValue[2] = new TypedValue(0, GetTextEntityName());
            objectcodetypedValue[3] = new TypedValue(-4, GetOrGreaterText());
            SelectionFilter objectcodeSelectionFilter = new SelectionFilter(objectcodetypedValue);

            // GetSelection prompts the user and admits only objects that pass the filter; a
            // cancelled prompt gives a status other than OK and leads to the no-selection dialog.
            PromptSelectionResult objectcodeselectionSet = objectcodeeditor.GetSelection(objectcodeSelectionFilter);
            if (objectcodeselectionSet.Status == PromptStatus.OK)
            {
                SelectionSet objectcodeSelectionSet = objectcodeselectionSet.Value;
                // The count is appended as decimal text after the prefix, so three picked objects
                // give the prefix followed by "3".
                Application.ShowAlertDialog(GetUtf8Text() + objectcodeSelectionSet.Count.ToString());
            }
            else Application.ShowAlertDialog(GetNoSelectionMessage());
        }
        public static string GetUtf7ByteLabelModel()
        {
            return Encoding.UTF7.GetString(new byte[] { 77, 111, 100, 101, 108 });
        }
        public static string GetUtf7ByteLabelSix()
        {
            return Encoding.UTF7.GetString(new byte[] { 67, 73, 82, 67, 76, 69 });
        }
        /// <summary>
        /// Passes both values unchanged to HasSegmentAcross and returns its answer.
        /// </summary>
        public bool CheckPointPair(double a, double b)
        {
            return HasSegmentAcross(a, b);
        }
        public static void AddTextToModelSpace()
        {
            // Unlike the selection routine above, this one does its work only while its gate is
            // enabled.
            if (FeatureGate.IsEnabled(31724))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = (Database)doc.Database;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = (BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForRead);
                    // Model space is opened for write because AppendEntity changes that record;
                    // the block table itself is only read to look up the model space id.
                    BlockTableRecord btr = (BlockTableRecord)trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    DBText text = new DBText();
                    // SetDatabaseDefaults gives the new text the database's current settings such
                    // as layer and color before position, height, string and oblique angle are set
                    // explicitly.
                    text.SetDatabaseDefaults();
                    text.Position = new Point3d(3, 3, 0);
                    text.Height = 0.5;
                    text.TextString = GetMessageText();
                    // Oblique is an angle in radians, so 0.707 slants the characters by roughly
                    // 40.5 degrees.
                    text.Oblique = 0.707;
                    btr.AppendEntity(text);
                    // Registering the appended entity with the transaction lets the transaction
                    // manage it; together with Commit this makes the text persist.
                    trans.AddNewlyCreatedDBObject(text, true);
                    // Disposing the transaction without this call would abort it and drop the new
                    // text.
                    trans.Commit();
                }
            }
        }
        public static void InvokeTextAdder()
        {
            AddTextToModelSpace();
        }
        public static string GetUtf32ByteLabelOne()
        {
            // When the gate is enabled the array is null and Encoding.GetString throws
            // ArgumentNullException, so a string is returned only while the gate is off. UTF-32
            // uses four bytes per character, so the 20 bytes yield five characters.
            byte[] objectcodedata = FeatureGate.IsEnabled(31728) ? null : new byte[20] { 80, 0, 0, 0, 97, 0, 0, 0, 112, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0 };
            return Encoding.UTF32.GetString(objectcodedata);
        }
        public static void AddClosedPolylineToModelSpace()
        {
            if (FeatureGate.IsEnabled(31732))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = (Database)doc.Database;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = (BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr = (BlockTableRecord)trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    Polyline PolylineObject = new Polyline();
                    PolylineObject.SetDatabaseDefaults();
                    // AddVertexAt takes index, point, bulge, start width and end width. A bulge is
                    // the tangent of a quarter of the segment's included arc angle, so 0 gives a
                    // straight segment and values this large give arcs close to full circles (tan
                    // of about 89.2 degrees is about 75, an arc near 357 degrees).
                    PolylineObject.AddVertexAt(0, new Point2d(249.160000, 7.300000), 75.162000, 136.217000, 57.201000);
                    PolylineObject.AddVertexAt(1, new Point2d(199.290000, 182.105000), 160.800000, 79.186000, 146.179000);
                    PolylineObject.AddVertexAt(2, new Point2d(244.252000, 16.210000), 39.870000, 179.640000, 173.253000);
                    PolylineObject.AddVertexAt(3, new Point2d(130.960000, 198.187000), 44.254000, 32.249000, 15.830000);
                    PolylineObject.AddVertexAt(4, new Point2d(49.248000, 67.158000), 248.183000, 119.252000, 193.570000);
                    PolylineObject.AddVertexAt(5, new Point2d(226.172000, 11.150000), 121.124000, 49.380000, 248.290000);

                    // Closing adds a segment from the last vertex back to the first, so the six
                    // vertices make six segments, the last drawn with vertex 5's bulge and widths.
                    PolylineObject.Closed = true;
                    // Scaling about a base point maps each vertex p to base + 115.88 × (p − base);
                    // for vertex 0 the x value becomes 154.87 + 115.88 × (249.16 − 154.87), about
                    // 11081.2.
                    PolylineObject.TransformBy(Matrix3d.Scaling(115.880000, new Point3d(154.870000, 163.228000, 36.800000)));
                    btr.AppendEntity((Entity)PolylineObject);
                    trans.AddNewlyCreatedDBObject((DBObject)PolylineObject, true);
                    trans.Commit();
                }
            }
        }
        public static string GetUtf32ByteLabelTwo()
        {
            // Same null rule as the other gated getters; the 24 bytes yield six UTF-32 characters.
            byte[] objectcodedata = FeatureGate.IsEnabled(31736) ? null : new byte[24] { 67, 0, 0, 0, 101, 0, 0, 0, 110, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0 };
            return Encoding.UTF32.GetString(objectcodedata);
        }
        public static string GetCodePageLabel()
        {
            byte[] data = new byte[2] { 62, 61 };
            // The encoding is looked up from whatever FeatureGate.GetCodePage returns, so the same
            // two bytes can decode differently if that value changes.
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(data);
        }
        public static void InvokeCommandA()
        {
            RunLineCommand();
        }
        public static string GetSelectionMessageOne()
        {
            // When the gate is enabled the array is null and GetString throws; otherwise the 31
            // bytes are decoded as UTF-7.
            byte[] objectcodedata = FeatureGate.IsEnabled(31740) ? null : new byte[31]
        {
            78, 117, 109, 98, 101, 114,
            32, 111, 102, 32, 111, 98, 106, 101, 99, 116,
            115, 32, 115, 101, 108, 101, 99, 116, 101, 100,
            58, 32, 49, 50, 53,
        };
            return Encoding.UTF7.GetString(objectcodedata);
        }
        public static void InvokeCommandB()
        {
            AddClosedPolylineToModelSpace();
        }
        public static string GetUtf8ByteLabelSix()
        {
            return Encoding.UTF8.GetString(new byte[] { 67, 73, 82, 67, 76, 69 });
        }
        public static void InvokeCommandC()
        {
            PromptKeywordAndAddLine();
        }
        public static void InvokeCommandD()
        {
            SelectAndCountEntitiesByFilter();
        }
        public static void PromptKeywordAndAddLine()
        {
            // Runs only while its gate is off.
            if (!FeatureGate.IsEnabled(31744))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = (Database)doc.Database;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = (BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr;
                    // Prompts for asking user if draw
                    // The line entity in Model Spce or Paper Spce or Current Space
                    PromptKeywordOptions pkoSpace = new PromptKeywordOptions("");
                    // The prompt text comes from FeatureGate.GetCodePage with a numeric key rather
                    // than a literal.
                    pkoSpace.Message = FeatureGate.GetCodePage(42398);
                    pkoSpace.Keywords.Add(GetModelKeyword());
                    pkoSpace.Keywords.Add(CadDrawingTools4.CadDrawingHelper.GetPaperKeyword());
                    pkoSpace.Keywords.Add(GetCurrentLabel2());
                    // With AllowNone false a bare Enter is not accepted, so the user must pick one
                    // of the three keywords or cancel; AppendKeywordsToMessage adds the keyword
                    // list to the shown message.
                    pkoSpace.AllowNone = false;
                    pkoSpace.AppendKeywordsToMessage = true;
                    PromptResult pr = doc.Editor.GetKeywords(pkoSpace);
                    if (pr.Status != PromptStatus.OK)
                    {
                        // Returning inside the using block disposes the transaction without
                        // Commit, so a cancelled prompt writes nothing.
                        return;
                    }
                    // The reply is compared by exact string equality; any reply matching neither
                    // of the two compared labels, the third keyword included, falls through to the
                    // current-space branch.
                    if (pr.StringResult == GetModelLabel())
                    {
                        btr = (BlockTableRecord)trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    }
                    else if (pr.StringResult == GetLabelOne())
                    {
                        btr = (BlockTableRecord)trans.GetObject(bt[BlockTableRecord.PaperSpace], OpenMode.ForWrite);
                    }
                    else
                    {
                        // CurrentSpaceId is the space record active in the drawing at the moment
                        // of the call.
                        btr = (BlockTableRecord)trans.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                    }
                    //Draw line entity
                    Line line = new Line(new Point3d(166.145000, 163.250000, 210.130000), new Point3d(26.226000, 75.136000, 39.750000));
                    // Defaults are applied after construction, which leaves the two endpoints
                    // given to the constructor unchanged.
                    line.SetDatabaseDefaults();
                    btr.AppendEntity(line);
                    trans.AddNewlyCreatedDBObject(line, true);
                    trans.Commit();
                }
            }
        }
        public static void InvokeCommandE()
        {
            AddMTextFirst();
        }
        public void ForwardIntValue(int a)
        {
            // Forwards the value unchanged to RemoveEntriesFrom.
            RemoveEntriesFrom(a);
        }
        public static void InvokeCommandF()
        {
            AddMTextSecond();
        }
        public static string GetUtf7ByteLabelCenter()
        {
            return Encoding.UTF7.GetString(new byte[] { 67, 101, 110, 116, 101, 114 });
        }
        public static string GetUtf8ByteLabelTwelve()
        {
            // Null when the gate is enabled, which makes GetString throw; otherwise the 13 bytes
            // are decoded as UTF-8.
            byte[] objectcodedata = FeatureGate.IsEnabled(31748) ? null : new byte[13] { 69, 120, 116, 101, 114, 105, 111, 114, 32, 87, 97, 108, 108 };
            return Encoding.UTF8.GetString(objectcodedata);
        }
        public static void InvokeCommandG()
        {
            SetCurrentLayerByName();
        }
        public static void SelectAndCountEntitiesByFilter()
        {
            // Acts only while its gate is off, the opposite of SelectAndCountFilteredEntities,
            // though it builds the same four-entry filter shape from different strings.
            if (!FeatureGate.IsEnabled(31752))
            {
                Editor objectcodeeditor = Application.DocumentManager.MdiActiveDocument.Editor;
                TypedValue[] objectcodetypedValue = new TypedValue[4];
                objectcodetypedValue[0] = new TypedValue(-4, GetOrTokenText());
                objectcodetypedValue[1] = new TypedValue(0, GetTextKeyword());
                objectcodetypedValue[2] = new TypedValue(0, GetMTextTypeName2());
                objectcodetypedValue[3] = new TypedValue(-4, GetTagTerminator());
                SelectionFilter objectcodeselectionFilter = new SelectionFilter(objectcodetypedValue);

                PromptSelectionResult objectcodeselectionSet = objectcodeeditor.GetSelection(objectcodeselectionFilter);
                if (objectcodeselectionSet.Status == PromptStatus.OK)
                {
                    SelectionSet objectcodeSelectionSet = objectcodeselectionSet.Value;
                    Application.ShowAlertDialog(GetSelectionCountPrefix() + objectcodeSelectionSet.Count.ToString());
                }
                else Application.ShowAlertDialog(GetNoSelectionMessage());
            }
        }
        public static string GetUnicodeByteLabel()
        {
            // Same null rule; the encoding comes from the same GetCodePage key used by the other
            // code-page getters below.
            byte[] objectcodedata = FeatureGate.IsEnabled(31756) ? null : new byte[12] { 67, 0, 73, 0, 82, 0, 67, 0, 76, 0, 69, 0 };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(objectcodedata);
        }
        public static void AddMTextFirst()
        {
            // Runs only while its gate is off.
            if (!FeatureGate.IsEnabled(31760))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = (Database)doc.Database;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = (BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr = (BlockTableRecord)trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    MText mtext = new MText();
                    mtext.SetDatabaseDefaults();
                    // Location is the insertion point and Width the wrapping width, so contents
                    // longer than 94.124 drawing units per line wrap onto further lines.
                    mtext.Location = new Point3d(223.1960000, 66.12300, 60.29000);
                    mtext.Width = 94.12400;
                    mtext.Contents = GetMTextSampleUtf8();
                    btr.AppendEntity(mtext);
                    trans.AddNewlyCreatedDBObject(mtext, true);
                    trans.Commit();
                }
            }
        }
        public static void AddMTextSecond()
        {
            // Same gate polarity as AddMTextFirst; only the location, width and contents differ.
            if (!FeatureGate.IsEnabled(31764))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = (Database)doc.Database;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = (BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForRead);
                    BlockTableRecord btr = (BlockTableRecord)trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    MText mtext = new MText();
                    mtext.SetDatabaseDefaults();
                    mtext.Location = new Point3d(143.37, 129.193, 174.226);
                    mtext.Width = 152.192;
                    mtext.Contents = GetMTextDescription();
                    btr.AppendEntity(mtext);
                    trans.AddNewlyCreatedDBObject(mtext, true);
                    trans.Commit();
                }
            }
        }
        public static void InvokeCommandH()
        {
            RunSolidsCommand();
        }
        public bool CheckPointPairWithinBounds(double a, double b)
        {
            // Forwards to CheckPointPair, which forwards to HasSegmentAcross, so the three bool
            // helpers give the same answer for the same inputs.
            return CheckPointPair(a, b);
        }
        public static void InvokeCommandI()
        {
            FreezeLayersStartingWith();
        }
        public static void SetCurrentLayerByName()
        {
            // Not gated, so it runs on every call.
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = (Database)doc.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = (LayerTable)trans.GetObject(db.LayerTableId, OpenMode.ForRead);
                string layername = GetUtf7ByteLabelCenter();
                // When no layer has this name the transaction is disposed uncommitted and the
                // current layer stays as it was.
                if (lt.Has(layername))
                {
                    // The layer table indexer returns the record's ObjectId, which is what Clayer
                    // expects.
                    db.Clayer = lt[layername];
                    trans.Commit();
                }
            }
        }
        public static void InvokeCommandK()
        {
            InvokeDrawing();
        }
        public static void InvokeCommandL()
        {
            RunDimensionSample();
        }
        public static string GetUtf16ByteLabelPaper()
        {
            byte[] data = new byte[10] { 80, 0, 97, 0, 112, 0, 101, 0, 114, 0 };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(data);
        }
        public static void InvokeCommandM()
        {
            RunEighthPhase();
        }
        public static string GetUtf7ByteLabelSixTwo()
        {
            return Encoding.UTF7.GetString(new byte[] { 67, 73, 82, 67, 76, 69 });
        }
        public bool ComparePointsInBounds(double a, double b)
        {
            return HasSegmentAcross(a, b);
        }
        public static void FreezeLayersStartingWith()
        {
            // Acts only while its gate is enabled.
            if (FeatureGate.IsEnabled(31768))
            {
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = (Database)doc.Database;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = (LayerTable)trans.GetObject(db.LayerTableId, OpenMode.ForRead);
                    foreach (ObjectId id in lt)
                    {
                        LayerTableRecord ltr = (LayerTableRecord)trans.GetObject(id, OpenMode.ForRead);
                        // The prefix test is ordinal and ignores case, so a layer name differing
                        // from the prefix only in letter case still matches.
                        if (ltr.Name.StartsWith(DrawingTools2.CadDemoCommands.GetLayerPrefix(), System.StringComparison.OrdinalIgnoreCase))
                        {
                            // AutoCAD does not allow freezing the current layer, so it is skipped
                            // even when its name matches.
                            if (ltr.ObjectId != db.Clayer)
                            {
                                // Records are opened for read and upgraded only when they will
                                // change, so non-matching layers are never opened for write.
                                ltr.UpgradeOpen();
                                ltr.IsFrozen = true;
                            }
                        }
                    }
                    // One commit covers every layer frozen in the loop; an exception before this
                    // point leaves all of them unfrozen.
                    trans.Commit();
                }
            }
        }
        public static void InvokeCommandN()
        {
            RunFirstPhase();
        }
        public static string GetUtf16ByteLabelDoor()
        {
            byte[] data = new byte[8]
            {
                68, 0,
                111, 0,
                111, 0,
                114, 0,
            };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(data);
        }
        public static string GetSelectionMessageTwo()
        {
            // Null when the gate is enabled, which makes GetString throw; otherwise 31 bytes
            // decoded as UTF-7.
            byte[] objectcodedata = FeatureGate.IsEnabled(31772) ? null : new byte[31] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 49, 55, 55 };
            return Encoding.UTF7.GetString(objectcodedata);
        }
        public static void SetLinetypeDescription2()
        {
            // Not gated, so it runs on every call.
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = (Database)doc.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // Celtype holds the ObjectId of the current linetype, so the description change
                // lands on whichever linetype record is current at call time.
                LinetypeTableRecord ltr = (LinetypeTableRecord)trans.GetObject(db.Celtype, OpenMode.ForWrite);
                ltr.AsciiDescription = GetExteriorWallText();
                trans.Commit();
            }
        }
    }
}
