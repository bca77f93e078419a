/*
 * Static AutoCAD sample routines in one part of the DrawingCommands class, built from three kinds
 * of member. Drawing methods take the active document's database, start a transaction, open model
 * space for write, create entities, append each one and register it with the transaction, then
 * commit. Run* methods hand off directly to other members with no work of their own.
 * GetEncodedText* methods build strings from byte arrays with UTF-8, UTF-7, UTF-32 or a code page,
 * several of them only when a FeatureFlags2.FeatureGate check says so. Entities must be appended
 * before their ObjectIds are used as hatch boundaries or leader annotations, so the order of those
 * steps inside each transaction matters.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace DrawingSamples
{
    public partial class DrawingCommands 
    {
        public static void DrawArcLineHatchCircle()
        {
            // The whole body runs only when gate 30532 is reported enabled; otherwise the method
            // returns without touching the drawing.
            if (FeatureFlags2.FeatureGate.IsEnabled(30532))
            {
                Autodesk.AutoCAD.DatabaseServices.Database database  = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                // If an exception escapes before Commit, leaving the using block disposes the
                // transaction uncommitted, so none of the arc, line, hatch or circle is kept.
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction  = database.TransactionManager.StartTransaction())
                {
                    // The block table is only read to look up model space; model space itself is
                    // opened ForWrite because AppendEntity needs write access.
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable  = (transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable);
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord  = (transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord);
                    // Arguments are center, radius, start angle and end angle, with the angles
                    // taken in radians.
                    Autodesk.AutoCAD.DatabaseServices.Arc arc  = new Autodesk.AutoCAD.DatabaseServices.Arc(new Autodesk.AutoCAD.Geometry.Point3d(148.26,165.246,0.0), 208.142, 222.151, 138.141596);
                    arc.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(arc);
                    transaction.AddNewlyCreatedDBObject(arc, true);
                    // A line between the arc's own start and end points closes the arc into a
                    // region that can bound the first hatch loop.
                    Autodesk.AutoCAD.DatabaseServices.Line line  = new Autodesk.AutoCAD.DatabaseServices.Line(arc.StartPoint, arc.EndPoint);
                    line.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(line);
                    transaction.AddNewlyCreatedDBObject(line, true);
                    // The arc and line are both appended above, so their ObjectIds are valid
                    // database ids by the time they go into the boundary collection.
                    Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection objectIdCollection  = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    objectIdCollection.Add(arc.ObjectId);
                    objectIdCollection.Add(line.ObjectId);
                    Autodesk.AutoCAD.DatabaseServices.Hatch hatch  = new Autodesk.AutoCAD.DatabaseServices.Hatch();
                    // The hatch is made database-resident before Associative is set and loops are
                    // appended, so its associative links to the boundary objects can be recorded.
                    blockTableRecord.AppendEntity(hatch);
                    transaction.AddNewlyCreatedDBObject(hatch, true);
                    hatch.SetDatabaseDefaults();
                    // The pattern name comes from BuildAnsiText and is looked up as a predefined
                    // pattern.
                    hatch.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, BuildAnsiText());
                    hatch.Associative = true;
                    // The arc and line together form the outermost loop.
                    hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, objectIdCollection);
                    Autodesk.AutoCAD.DatabaseServices.Circle circle  = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(23.19,137.157,0.0);
                    circle.Radius = 179.71;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    // The same collection is reused, so it is cleared first; otherwise the second
                    // loop would also include the arc and line.
                    objectIdCollection.Clear();
                    objectIdCollection.Add(circle.ObjectId);
                    // The circle becomes a second loop of Default type on the same hatch.
                    hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, objectIdCollection);
                    // Fill is computed only after every loop has been appended; appending another
                    // loop afterwards would require evaluating again.
                    hatch.EvaluateHatch(true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Pure delegation, with no gate check or transaction of its own.
        /// </summary>
        public static void RunArcLineSample()
        {
            RunFourthPolylineStep();
        }
        public static string GetEncodedTextA()
        {
            // All eight values are below 128, so UTF-8 maps each byte to one character and the
            // result is eight characters long.
            byte[]bytes  = new byte[8]{          97,          99,          97,         100,          46,         108,         105,         110};
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void RunHatchSample()
        {
            RunSixthPolylineStep();
        }
        public static void RunCircleSample2()
        {
            RunCircleStep();
        }
        /// <summary>
        /// Adds one radial dimension to model space, only when gate 30536 is enabled.
        /// </summary>
        public static void DrawRadialDimension()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30536))
            {
                Autodesk.AutoCAD.DatabaseServices.Database database  = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction  = database.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable  = (transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable);
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord  = (transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord);
                    Autodesk.AutoCAD.DatabaseServices.RadialDimension radialDimension  = new Autodesk.AutoCAD.DatabaseServices.RadialDimension();
                    radialDimension.SetDatabaseDefaults();
                    // The center and chord point have different Z values, so the two points do not
                    // lie in one plane parallel to XY.
                    radialDimension.Center = new Autodesk.AutoCAD.Geometry.Point3d(38.77,99.134,165.118);
                    radialDimension.ChordPoint = new Autodesk.AutoCAD.Geometry.Point3d(211.97,205.62,37.209);
                    radialDimension.LeaderLength = 10.126;
                    // Database.Dimstyle is the drawing's current dimension style, so the dimension
                    // follows whatever style is current when the command runs.
                    radialDimension.DimensionStyle = database.Dimstyle;
                    blockTableRecord.AppendEntity(radialDimension);
                    transaction.AddNewlyCreatedDBObject(radialDimension, true);
                    transaction.Commit();
                }
            }
        }
        public static void RunRadialDimensionSample()
        {
            AddLinetypedCircleToModelSpace();
        }
        public static string GetEncodedTextB()
        {
            // None of these bytes is 43 ('+'), so no UTF-7 shift sequence starts and each byte
            // decodes to one character, giving six.
            byte[]bytes  = new byte[6]{          67,         105,         114,          99,         108,         101};
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Builds a 92-byte UTF-32 buffer in two stages: a 46-byte literal for the front, then
        /// individual writes for offsets 46 through 91.
        /// </summary>
        public static string GetEncodedTextC()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30540))
            {
            }
            else
            {
                // The buffer is allocated and its first half filled only in this else branch, that
                // is, when gate 30540 is not enabled.
                bytes = new byte[92];
                new byte[46]{          77,           0,           0,           0,          97,           0,           0,           0,         103,           0,           0,           0,         105,           0,           0,           0,          99,           0,           0,           0,          84,           0,           0,           0,          97,           0,           0,           0,          98,           0,           0,           0,         108,           0,           0,           0,         101,           0,           0,           0,          32,           0,           0,           0,          85,           0}.CopyTo(bytes, 0);
            }
            // The literal ends partway through a four-byte unit (offsets 44 and 45), and these two
            // zeros complete that unit before the next one starts at 48.
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 110;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            bytes[52] = 105;
            bytes[53] = 0;
            bytes[54] = 0;
            bytes[55] = 0;
            bytes[56] = 110;
            bytes[57] = 0;
            bytes[58] = 0;
            bytes[59] = 0;
            bytes[60] = 115;
            bytes[61] = 0;
            bytes[62] = 0;
            bytes[63] = 0;
            bytes[64] = 116;
            bytes[65] = 0;
            bytes[66] = 0;
            bytes[67] = 0;
            bytes[68] = 97;
            bytes[69] = 0;
            bytes[70] = 0;
            bytes[71] = 0;
            bytes[72] = 108;
            bytes[73] = 0;
            bytes[74] = 0;
            bytes[75] = 0;
            bytes[76] = 108;
            bytes[77] = 0;
            bytes[78] = 0;
            bytes[79] = 0;
            bytes[80] = 101;
            bytes[81] = 0;
            bytes[82] = 0;
            bytes[83] = 0;
            bytes[84] = 100;
            bytes[85] = 0;
            bytes[86] = 0;
            bytes[87] = 0;
            bytes[88] = 46;
            bytes[89] = 0;
            bytes[90] = 0;
            bytes[91] = 0;
            // Encoding.UTF32 is little-endian, four bytes per character, so 92 bytes give 23
            // characters.
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static void RunTextEncodingSample()
        {
            RunEntityCommand();
        }
        /// <summary>
        /// Same two-stage scheme as GetEncodedTextC: a 28-byte UTF-32 buffer whose front 14 bytes
        /// come from a literal when gate 30544 is off.
        /// </summary>
        public static string GetEncodedTextD()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30544))
            {
            }
            else
            {
                bytes = new byte[28];
                new byte[14]{          77,           0,           0,           0,          65,           0,           0,           0,          78,           0,           0,           0,          65,           0}.CopyTo(bytes, 0);
            }
            // Offsets 12 and 13 hold half a unit from the literal; 14 and 15 finish it, so units
            // start at 0, 4, 8, 12, 16, 20 and 24.
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[16] = 71;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 69;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            bytes[24] = 68;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            // 28 bytes at four per character decode to seven characters.
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static void RunLayerSample()
        {
            CreateLayerAndCircle();
        }
        /// <summary>
        /// A 21-byte buffer whose first 11 bytes come from a literal when gate 30548 is off and
        /// whose last 10 are written individually.
        /// </summary>
        public static string GetEncodedTextE()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30548))
            {
            }
            else
            {
                bytes = new byte[21];
                new byte[11]{          77,          97,         103,         105,          99,          84,          97,          98,         108,         101,          32}.CopyTo(bytes, 0);
            }
            bytes[11] = 73;
            bytes[12] = 110;
            bytes[13] = 115;
            bytes[14] = 116;
            bytes[15] = 97;
            bytes[16] = 108;
            bytes[17] = 108;
            bytes[18] = 101;
            bytes[19] = 100;
            bytes[20] = 46;
            
            // The code page number comes from FeatureFlags2.FeatureGate.GetCodePage(170), so the
            // decoded text, and with a multi-byte code page even its length, depends on that
            // result; a single-byte code page gives 21 characters.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Prompts the user to pick objects, accepting only objects that match both filter entries,
        /// then reports the outcome in an alert dialog.
        /// </summary>
        public static void SelectEntitiesAndAlert()
        {
            Autodesk.AutoCAD.EditorInput.Editor editor  = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            Autodesk.AutoCAD.DatabaseServices.TypedValue[] typedValueArray  = new Autodesk.AutoCAD.DatabaseServices.TypedValue[2];
            // DXF group code 0 matches the entity type name, here the string from
            // GetCircleTypeName.
            typedValueArray.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetCircleTypeName()), 0);
            // Group code 1001 matches the registered application name of extended data, so only
            // entities carrying xdata under the name from GetAppNameUtf32 pass the filter.
            typedValueArray.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(1001, GetAppNameUtf32()), 1);
            Autodesk.AutoCAD.EditorInput.SelectionFilter selectionFilter  = new Autodesk.AutoCAD.EditorInput.SelectionFilter(typedValueArray);
            // GetSelection waits for the user; entities outside the filter are not added to the
            // result.
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult promptSelectionResult  = editor.GetSelection(selectionFilter);
            // Only OK yields a selection set; cancel, an empty pick and error statuses all fall to
            // the else branch.
            if (promptSelectionResult.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet  = promptSelectionResult.Value;
                // The count is appended directly after the prefix text with no separator.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedObjectsMessage() + selectionSet.Count.ToString());
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetStatusText16());
            }
        }
        public static void RunSelectionSample()
        {
            SelectEntitiesAndAlert();
        }
        /// <summary>
        /// A 24-byte UTF-32 buffer: the 12-byte literal covers exactly three whole units, and
        /// offsets 12 to 23 add three more, giving six characters.
        /// </summary>
        public static string GetEncodedTextF()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30552))
            {
            }
            else
            {
                bytes = new byte[24];
                new byte[12]{          65,           0,           0,           0,          78,           0,           0,           0,          83,           0,           0,           0}.CopyTo(bytes, 0);
            }
            bytes[12] = 73;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[16] = 51;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 49;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Unlike the other drawing methods here, the body runs only when gate 30556 is not
        /// enabled.
        /// </summary>
        public static void DrawMTextWithLeader()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30556))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database database  = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction  = database.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable  = (transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable);
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord  = (transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord);
                    Autodesk.AutoCAD.DatabaseServices.MText mText  = new Autodesk.AutoCAD.DatabaseServices.MText();
                    mText.SetDatabaseDefaults();
                    // The text content and width come from GetMTextSampleContents and the literal
                    // below, and the width controls line wrapping.
                    mText.Contents = GetMTextSampleContents();
                    mText.Location = new Autodesk.AutoCAD.Geometry.Point3d(186.252,10.116,130.95);
                    mText.Width = 84.69;
                    // The MText must be appended before the leader refers to it, because
                    // Annotation takes its ObjectId.
                    blockTableRecord.AppendEntity(mText);
                    transaction.AddNewlyCreatedDBObject(mText, true);
                    Autodesk.AutoCAD.DatabaseServices.Leader leader  = new Autodesk.AutoCAD.DatabaseServices.Leader();
                    leader.SetDatabaseDefaults();
                    // Three vertices in order; the arrowhead enabled below is drawn at the first
                    // vertex.
                    leader.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(161.247,174.41,10.145));
                    leader.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(68.15,39.132,217.93));
                    leader.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(20.246,143.77,223.81));
                    leader.HasArrowHead = true;
                    // The leader is appended and registered before Annotation is set, so both
                    // objects are database-resident when they are linked.
                    blockTableRecord.AppendEntity(leader);
                    transaction.AddNewlyCreatedDBObject(leader, true);
                    leader.Annotation = mText.ObjectId;
                    // Recomputes the leader's geometry after attaching the annotation so the
                    // leader reflects the link just made.
                    leader.EvaluateLeader();
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// A 52-byte UTF-32 buffer filled the same way: a 26-byte literal when gate 30560 is off,
        /// then offsets 26 to 51.
        /// </summary>
        public static string GetEncodedTextG()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30560))
            {
            }
            else
            {
                bytes = new byte[52];
                new byte[26]{          67,           0,           0,           0,         111,           0,           0,           0,         108,           0,           0,           0,         111,           0,           0,           0,         114,           0,           0,           0,          76,           0,           0,           0,         105,           0}.CopyTo(bytes, 0);
            }
            // Offsets 24 and 25 are the first half of a unit; 26 and 27 complete it so the
            // following writes stay aligned at 28, 32, and so on.
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 110;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 101;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 116;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 121;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 112;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 101;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            // 52 bytes at four per character decode to 13 characters.
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static string GetEncodedTextH()
        {
            // Six bytes with no '+' (43) decode under UTF-7 to six characters.
            byte[]bytes  = new byte[6]{          67,         101,         110,         116,         101,         114};
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// A 25-byte UTF-8 buffer: 13 bytes from a literal when gate 30564 is off, then 12 written
        /// individually.
        /// </summary>
        public static string GetEncodedTextI()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30564))
            {
            }
            else
            {
                bytes = new byte[25];
                new byte[13]{          46,          95,          99,         105,         114,          99,         108,         101,          32,          50,          51,          55,          44}.CopyTo(bytes, 0);
            }
            bytes[13] = 49;
            bytes[14] = 48;
            bytes[15] = 55;
            bytes[16] = 44;
            bytes[17] = 49;
            bytes[18] = 49;
            bytes[19] = 50;
            bytes[20] = 32;
            bytes[21] = 49;
            bytes[22] = 51;
            bytes[23] = 56;
            bytes[24] = 32;
            // Every byte is below 128, so UTF-8 gives one character per byte, 25 in all.
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        /// <summary>
        /// Creates a closed lightweight polyline, scales it about a base point, and adds it to
        /// model space. It runs only when the feature gate is off.
        /// </summary>
        /// <summary>
        /// Saves a layer state recording only layer color and linetype, and only if no state with
        /// that name exists yet.
        /// </summary>
        public static void SaveLayerStateIfMissing4()
        {
            // Works on the active document's database directly, without a transaction.
            Autodesk.AutoCAD.DatabaseServices.LayerStateManager layerStateManager  = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string text  = GetTypeNameText();
            // The existence check keeps an already saved state of this name untouched instead of
            // calling SaveLayerState on it again.
            if (!layerStateManager.HasLayerState(text))
            {
                // The mask is a bitwise OR, so exactly the color and linetype properties are
                // recorded, and ObjectId.Null is passed as the viewport argument.
                layerStateManager.SaveLayerState(text, Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.Color | Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.LineType, Autodesk.AutoCAD.DatabaseServices.ObjectId.Null);
            }
        }
        public static string GetEncodedTextJ()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30572))
            {
            }
            else
            {
                // Twelve bytes, six from the literal and six written below, all under 128 with no
                // '+', so UTF-7 decodes them to twelve characters.
                bytes = new byte[12];
                new byte[6]{          65,         112,         112,         108,         105,          99}.CopyTo(bytes, 0);
            }
            bytes[6] = 97;
            bytes[7] = 116;
            bytes[8] = 105;
            bytes[9] = 111;
            bytes[10] = 110;
            bytes[11] = 115;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Queues two command strings on the active document, built by BuildCircleCommandText2 and
        /// GetCodePageText3.
        /// </summary>
        public static void SendStartupCommands4()
        {
            Autodesk.AutoCAD.ApplicationServices.Document document  = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // SendStringToExecute is asynchronous: the text is queued and runs after the current
            // command finishes, in the order sent. The flags request activating the document, not
            // wrapping up an inactive document, and not echoing the command.
            document.SendStringToExecute(BuildCircleCommandText2(), true, false, false);
            document.SendStringToExecute(GetCodePageText3(), true, false, false);
        }
        public static string GetEncodedTextK()
        {
            // Six bytes with no '+' decode under UTF-7 to six characters.
            byte[]bytes  = new byte[6]{          65,          78,          83,          73,          51,          49};
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static void RunExtrudeStep()
        {
            DrawCircleArray();
        }
        public static void RunPolylineSample2()
        {
            CreatePolylineInModelSpace();
        }
        public static void RunTextSample2()
        {
            AddMTextNote2();
        }
        public static void RunScaledPolylineSample()
        {
            RunCleanupStep();
        }
        /// <summary>
        /// Ensures a layer exists and draws a circle on it, only when gate 30580 is enabled.
        /// </summary>
        public static void CreateLayerAndCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30580))
            {
                Autodesk.AutoCAD.DatabaseServices.Database database  = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction  = database.TransactionManager.StartTransaction())
                {
                    // The layer table is opened for read first and upgraded only if a new layer
                    // has to be added, so nothing is opened for write when the layer already
                    // exists.
                    Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable  = (transaction.GetObject(database.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable);
                    string text  = GetCenterKeyword2();
                    // A duplicate name would make Add fail, so the layer is created only when the
                    // table does not already have it.
                    if (!layerTable.Has(text))
                    {
                        Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord  = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                        layerTableRecord.Name = text;
                        layerTable.UpgradeOpen();
                        // The record is added to the table before AddNewlyCreatedDBObject so the
                        // transaction owns it once it is database-resident.
                        layerTable.Add(layerTableRecord);
                        transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
                    }
                    // The layer is added earlier in this same transaction, so assigning the circle
                    // to it below succeeds even when the layer was created in this call.
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable  = (transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable);
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord  = (transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord);
                    Autodesk.AutoCAD.DatabaseServices.Circle circle  = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    // The center has a nonzero Z, so the circle lies in a plane raised above the
                    // XY plane.
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(134.3,101.52,202.31);
                    circle.Radius = 68.77;
                    // The circle is placed on the layer by name, using the same string as the
                    // lookup and creation above.
                    circle.Layer = text;
                    blockTableRecord.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    transaction.Commit();
                }
            }
        }
        public static void RunLayerCircleSample()
        {
            AddLayerCircle();
        }
    }
}
