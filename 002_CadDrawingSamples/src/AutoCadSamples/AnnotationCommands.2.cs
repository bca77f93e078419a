/*
 * Sample AutoCAD routines that draw polylines, circles, multiline text and a leader in the active
 * drawing's model space, copy circles into a new drawing, and scale markers over selected text.
 * Each drawing routine first checks a FeatureGate flag; some run only when their flag is enabled,
 * others only when it is disabled. Each then opens a transaction on the database, opens model
 * space for write, appends new entities, registers them with AddNewlyCreatedDBObject and commits.
 * The string helpers build byte arrays and decode them with a chosen encoding; their results feed
 * the selection filter, the system-variable lookup and the layer and text values. The RunXxxStep
 * methods only forward to other routines.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using System.ComponentModel;

namespace AutoCadSamples
{
    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public partial class AnnotationCommands
    {
        /// <summary>
        /// Adds a closed six-vertex lightweight polyline to model space, then scales it about a
        /// fixed base point before appending it. Runs only when gate 28732 is enabled.
        /// </summary>
        public static void DrawScaledPolyline()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(28732))
            {
                return;
            }

            // Despite its name, this holds the active document's Database, which the transaction
            // and the block table lookup both come from.
            var systemVariable = Application.DocumentManager.MdiActiveDocument.Database;

            using (var transaction = systemVariable.TransactionManager.StartTransaction())
            {
                // The block table only needs read access because it is used just to look up the
                // model space record id.
                var blockTable = (transaction.GetObject(systemVariable.BlockTableId, OpenMode.ForRead)) as BlockTable;
                var modelSpace = (transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite)) as BlockTableRecord;

                var polyline = new Polyline();
                polyline.SetDatabaseDefaults();
                // AddVertexAt takes index, point, bulge, start width and end width, so every
                // vertex here carries a non-zero bulge and its own widths.
                polyline.AddVertexAt(0, new Point2d(164.85, 227.35), 124.112, 247.41, 45.189);
                polyline.AddVertexAt(1, new Point2d(151.144, 174.233), 234.125, 183.53, 243.98);
                polyline.AddVertexAt(2, new Point2d(152.72, 30.162), 4.203, 36.79, 22.146);
                polyline.AddVertexAt(3, new Point2d(226.154, 76.148), 123.75, 129.13, 63.19);
                polyline.AddVertexAt(4, new Point2d(251.11, 70.114), 132.125, 6.21, 222.165);
                polyline.AddVertexAt(5, new Point2d(49.188, 156.6), 217.109, 44.5, 221.168);
                polyline.Closed = true;

                // Matrix3d.Scaling scales about the given base point, so each point moves to base
                // + 130.3 × (point − base). For example, vertex (164.85, 227.35) becomes x =
                // 174.21 + 130.3 × (−9.36) = −1045.398 and y = 157.86 + 130.3 × 69.49 = 9212.407.
                var scaling = Matrix3d.Scaling(130.3, new Point3d(174.21, 157.86, 2.108));
                polyline.TransformBy(scaling);
                modelSpace.AppendEntity(polyline);

                transaction.AddNewlyCreatedDBObject(polyline, true);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Draws two circles in the active drawing, opens a new drawing from a template path, and
        /// deep-clones the circles into the new drawing's model space. The new drawing then becomes
        /// the active document. Runs only when gate 28736 is enabled.
        /// </summary>
        public static void CopyCirclesToNewDocument()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(28736))
            {
                return;
            }

            // This collection carries the circle ids out of the first transaction so they can be
            // cloned after it commits.
            ObjectIdCollection circleIds = new ObjectIdCollection();
            var documentClass = Application.DocumentManager.MdiActiveDocument;
            var databaseClass = documentClass.Database;
            // Both documents are locked while their databases are changed. This is the documented
            // requirement when a database is edited from application context rather than from a
            // command.
            using (var documentLock = documentClass.LockDocument())
            {
                using (var transaction = databaseClass.TransactionManager.StartTransaction())
                {
                    var blockTable = (transaction.GetObject(databaseClass.BlockTableId, OpenMode.ForRead)) as BlockTable;
                    var modelSpace = (transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite)) as BlockTableRecord;

                    var firstCircle = new Circle();
                    firstCircle.SetDatabaseDefaults();
                    firstCircle.Center = new Point3d(127.17, 54.172, 185.234);
                    firstCircle.Radius = 55.227;
                    modelSpace.AppendEntity(firstCircle);
                    transaction.AddNewlyCreatedDBObject(firstCircle, true);

                    var secondCircle = new Circle();
                    secondCircle.SetDatabaseDefaults();
                    secondCircle.Center = new Point3d(203.164, 90.163, 60.243);
                    secondCircle.Radius = 42.5;
                    modelSpace.AppendEntity(secondCircle);
                    transaction.AddNewlyCreatedDBObject(secondCircle, true);

                    circleIds = new ObjectIdCollection();
                    circleIds.Add(firstCircle.ObjectId);
                    circleIds.Add(secondCircle.ObjectId);

                    // The commit must happen before cloning, so that WblockCloneObjects reads
                    // circles that are already stored in the source database.
                    transaction.Commit();
                }
            }

            // The folder comes from the system variable whose name GetLocalRootPrefix returns.
            // GetTemplatePath's result is appended directly, so any separator must be part of that
            // string.
            var templateFolder = Application.GetSystemVariable(GetLocalRootPrefix()) as string;
            var templatePath = templateFolder + GetTemplatePath();

            var documentCollection = Application.DocumentManager;
            var newDocument = documentCollection.Add(templatePath);
            var newDatabase = newDocument.Database;
            using (var documentLock = newDocument.LockDocument())
            {
                using (var transaction = newDatabase.TransactionManager.StartTransaction())
                {
                    var blockTable = (transaction.GetObject(newDatabase.BlockTableId, OpenMode.ForRead)) as BlockTable;
                    // Read access is enough here because only the model space ObjectId is used, as
                    // the owner for the cloned objects.
                    var modelSpace = (transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead)) as BlockTableRecord;

                    var idMapping = new IdMapping();
                    // Clones the two circles across databases into the new model space.
                    // DuplicateRecordCloning.Ignore keeps existing symbol-table records in the
                    // target instead of replacing them. The false argument requests immediate
                    // rather than deferred id translation.
                    databaseClass.WblockCloneObjects(circleIds, modelSpace.ObjectId, idMapping, DuplicateRecordCloning.Ignore, false);

                    transaction.Commit();
                }
            }
            // Switching the active document happens after both locks are released.
            documentCollection.MdiActiveDocument = newDocument;
        }
        public static void RunFirstStep()
        {
            RunPrimaryStep();
        }
        public static void RunSecondStep()
        {
            RunSecondaryStep();
        }
        public static void RunThirdStep()
        {
            RunTertiaryStep();
        }
        /// <summary>
        /// Builds a 15-byte array and decodes it with the encoding whose code page
        /// FeatureGate.GetCodePage(170) returns. CopyCirclesToNewDocument uses the result as a
        /// system variable name.
        /// </summary>
        public static string GetLocalRootPrefix()
        {
            byte[] bytes = null;
            // The array and its first eight bytes are created only when gate 28740 reports
            // disabled. The last seven bytes are written afterwards in every case.
            if (!FeatureFlags2.FeatureGate.IsEnabled(28740))
            {
                bytes = new byte[15];
                bytes[0] = 76; bytes[1] = 79; bytes[2] = 67; bytes[3] = 65; bytes[4] = 76; bytes[5] = 82; bytes[6] = 79; bytes[7] = 79;
            }
            bytes[8] = 84; bytes[9] = 80; bytes[10] = 82; bytes[11] = 69; bytes[12] = 70; bytes[13] = 73; bytes[14] = 88;

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static void RunFourthStep()
        {
            RunQuaternaryStep();
        }
        public static void RunFifthStep()
        {
            RunNonaryStep();
        }
        public static void RunSixthStep()
        {
            RunSenaryStep();
        }
        /// <summary>
        /// Adds a circle and a second circle cloned from it. Runs only when gate 28744 is disabled,
        /// the reverse of the gates on the polyline routines.
        /// </summary>
        public static void DrawCircleAndClone()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(28744))
            {
                return;
            }

            var documentClass = Application.DocumentManager.MdiActiveDocument.Database;

            using (var transaction = documentClass.TransactionManager.StartTransaction())
            {
                var blockTable = (transaction.GetObject(documentClass.BlockTableId, OpenMode.ForRead)) as BlockTable;
                var modelSpace = (transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite)) as BlockTableRecord;

                var circle = new Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(67.82, 164.55, 106.35);
                circle.Radius = 20.193;
                modelSpace.AppendEntity(circle);
                transaction.AddNewlyCreatedDBObject(circle, true);

                // Clone produces a separate in-memory copy that is not yet in the database.
                // Changing its radius leaves the original at 20.193. The copy must be appended and
                // registered like any new entity.
                var clonedCircle = circle.Clone() as Circle;
                clonedCircle.Radius = 48.118;
                modelSpace.AppendEntity(clonedCircle);
                transaction.AddNewlyCreatedDBObject(clonedCircle, true);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Decodes 24 bytes as UTF-32, which in .NET is little-endian with four bytes per
        /// character, so the result has six characters. The first twelve bytes are set only when
        /// gate 28748 is disabled.
        /// </summary>
        public static string GetCenterLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(28748))
            {
                bytes = new byte[24];
                bytes[0] = 67; bytes[1] = 0x00; bytes[2] = 0x00; bytes[3] = 0x00; bytes[4] = 101; bytes[5] = 0x00; bytes[6] = 0x00; bytes[7] = 0x00; bytes[8] = 110; bytes[9] = 0x00; bytes[10] = 0x00; bytes[11] = 0x00;
            }
            bytes[12] = 116; bytes[13] = 0x00; bytes[14] = 0x00; bytes[15] = 0x00; bytes[16] = 101; bytes[17] = 0x00; bytes[18] = 0x00; bytes[19] = 0x00; bytes[20] = 114; bytes[21] = 0x00; bytes[22] = 0x00; bytes[23] = 0x00;

            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Adds a closed six-vertex polyline with no bulge or width and halves it about (4, 4.25,
        /// 0). Runs only when gate 28752 is enabled.
        /// </summary>
        public static void DrawUnitPolyline()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(28752))
            {
                return;
            }

            var database = Application.DocumentManager.MdiActiveDocument.Database;

            using (var transaction = database.TransactionManager.StartTransaction())
            {
                var blockTable = (transaction.GetObject(database.BlockTableId, OpenMode.ForRead)) as BlockTable;
                var modelSpace = (transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite)) as BlockTableRecord;

                var polyline = new Polyline();
                polyline.SetDatabaseDefaults();
                polyline.AddVertexAt(0, new Point2d(1.00, 2.00), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(1, new Point2d(1.00, 3.00), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(2, new Point2d(2.00, 3.00), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(3, new Point2d(3.00, 3.00), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(4, new Point2d(4.00, 4.00), 0.0, 0.0, 0.0);
                polyline.AddVertexAt(5, new Point2d(4.00, 2.00), 0.0, 0.0, 0.0);
                polyline.Closed = true;

                // With factor 0.5, each vertex moves halfway toward the base point. Vertex (1, 2)
                // becomes (4 + 0.5 × (−3), 4.25 + 0.5 × (−2.25)) = (2.5, 3.125), and vertex (4, 4)
                // becomes (4, 4.125).
                var scaling = Matrix3d.Scaling(0.50, new Point3d(4.00, 4.25, 0.00));
                polyline.TransformBy(scaling);
                modelSpace.AppendEntity(polyline);
                transaction.AddNewlyCreatedDBObject(polyline, true);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Prompts for a selection filtered to two entity types and draws a marker at each selected
        /// object's position. The marker is sized from that object's text height. Runs only when
        /// gate 28756 is disabled.
        /// </summary>
        public static void ScaleSelectedTexts()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(28756))
            {
                return;
            }

            var database = Application.DocumentManager.MdiActiveDocument.Database;
            var editor = Application.DocumentManager.MdiActiveDocument.Editor;

            // In selection filters, group code −4 marks a logical operator token and group code 0
            // an entity type name. Entries 0 and 3 therefore bracket the two type names in entries
            // 1 and 2, and the order of the four entries matters.
            var filterValues = new TypedValue[4];
            filterValues.SetValue(new TypedValue(-4, GetUtf7Marker()), 0);
            filterValues.SetValue(new TypedValue(0, GetTextTypeName()), 1);
            filterValues.SetValue(new TypedValue(0, CadCommands.DrawingCommands.GetMTextEntityName()), 2);
            filterValues.SetValue(new TypedValue(-4, GetOrText()), 3);
            var filter = new SelectionFilter(filterValues);
            var selectionResult = editor.GetSelection(filter);

            using (var transaction = database.TransactionManager.StartTransaction())
            {
                // If the prompt is cancelled or selects nothing, the loop is skipped and the
                // read-only transaction is still committed.
                if (selectionResult.Status == PromptStatus.OK)
                {
                    var selectionSet = selectionResult.Value;
                    foreach (SelectedObject selectedObject in selectionSet)
                    {
                        if (selectedObject != null)
                        {
                            var textObject = transaction.GetObject(selectedObject.ObjectId, OpenMode.ForRead);
                            CadDrawingTools.CadDrawingHelper textHelper;

                            // Any object that is not a DBText is cast directly to MText, which
                            // depends on the filter having admitted only those two types.
                            if (textObject is DBText)
                            {
                                textHelper = new CadDrawingTools.CadDrawingHelper(textObject as DBText);
                            }
                            else
                            {
                                textHelper = new CadDrawingTools.CadDrawingHelper((MText)textObject);
                            }
                            // The marker size is the text height times 19.212. A height of 2.5
                            // gives 48.03.
                            CadDrawingSamples.DrawingHelpers.DrawMarker(textHelper.GetPosition(), textHelper.GetHeight() * 19.212);
                        }
                    }
                }
                transaction.Commit();
            }
        }
        public static void RunSeventhStep()
        {
            RunSeptenaryStep();
        }
        /// <summary>
        /// Ensures a layer exists under the name GetCenterLayerNameUtf7 returns, then adds a circle
        /// on that layer. Runs only when gate 28760 is disabled.
        /// </summary>
        public static void DrawCircleOnNewLayer()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(28760))
            {
                return;
            }

            var database = Application.DocumentManager.MdiActiveDocument.Database;

            using (var transaction = database.TransactionManager.StartTransaction())
            {
                var layerTable = (transaction.GetObject(database.LayerTableId, OpenMode.ForRead)) as LayerTable;

                var layerName = GetCenterLayerNameUtf7();

                LayerTableRecord layerRecord;
                // The layer table stays open for read and is upgraded only when a record must be
                // added, so a drawing that already has the layer is not opened for write.
                if (!layerTable.Has(layerName))
                {
                    layerRecord = new LayerTableRecord();
                    layerRecord.Name = layerName;

                    layerTable.UpgradeOpen();
                    // The record is added to the table and registered with the transaction before
                    // the circle refers to it by name, so the assignment of Layer below finds it.
                    layerTable.Add(layerRecord);
                    transaction.AddNewlyCreatedDBObject(layerRecord, true);
                }

                var blockTable = (transaction.GetObject(database.BlockTableId, OpenMode.ForRead)) as BlockTable;
                var modelSpace = (transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite)) as BlockTableRecord;

                var circle = new Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(219.215, 143.251, 166.226);
                circle.Radius = 66.157;
                circle.Layer = layerName;
                modelSpace.AppendEntity(circle);
                transaction.AddNewlyCreatedDBObject(circle, true);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Decodes a fixed six-byte array with the encoding whose code page
        /// FeatureGate.GetCodePage(52) returns. Unlike the gated builders, its array is always
        /// created.
        /// </summary>
        public static string GetUnicodeMarkerText()
        {
            var bytes = new byte[6];
            bytes[0] = 79; bytes[1] = 0x00; bytes[2] = 82; bytes[3] = 0x00; bytes[4] = 62; bytes[5] = 0x00;

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Decodes 13 bytes as UTF-8. The array and its first seven bytes are created only when
        /// gate 28764 is disabled.
        /// </summary>
        public static string GetGreetingText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(28764))
            {
                bytes = new byte[13];
                bytes[0] = 72; bytes[1] = 101; bytes[2] = 108; bytes[3] = 108; bytes[4] = 111; bytes[5] = 44; bytes[6] = 32;
            }
            bytes[7] = 87; bytes[8] = 111; bytes[9] = 114; bytes[10] = 108; bytes[11] = 100; bytes[12] = 46;

            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void RunEighthStep()
        {
            RunOctonaryStep();
        }
        /// <summary>
        /// Adds an MText and a three-vertex leader with an arrowhead, then attaches the text as the
        /// leader's annotation. Runs only when gate 28768 is enabled.
        /// </summary>
        public static void DrawAnnotatedLeader()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(28768))
            {
                return;
            }

            var database = Application.DocumentManager.MdiActiveDocument.Database;

            using (var transaction = database.TransactionManager.StartTransaction())
            {
                var blockTable = (transaction.GetObject(database.BlockTableId, OpenMode.ForRead)) as BlockTable;
                var modelSpace = (transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite)) as BlockTableRecord;

                var multilineText = new MText();
                multilineText.SetDatabaseDefaults();
                // The contents are whatever string FeatureGate.GetCodePage(80001) returns.
                multilineText.Contents = FeatureFlags2.FeatureGate.GetCodePage(80001);
                multilineText.Location = new Point3d(152.48, 170.12, 247.107);
                multilineText.Width = 203.35;
                modelSpace.AppendEntity(multilineText);
                transaction.AddNewlyCreatedDBObject(multilineText, true);

                var leader = new Leader();
                leader.SetDatabaseDefaults();
                leader.AppendVertex(new Point3d(118.161, 165.228, 167.142));
                leader.AppendVertex(new Point3d(57.34, 52.148, 189.34));
                leader.AppendVertex(new Point3d(131.183, 80.66, 235.176));
                leader.HasArrowHead = true;
                modelSpace.AppendEntity(leader);
                transaction.AddNewlyCreatedDBObject(leader, true);
                // The annotation is attached only after both the text and the leader are in the
                // database, because Annotation takes the text's ObjectId. EvaluateLeader then
                // recomputes the leader against its new annotation.
                leader.Annotation = multilineText.ObjectId;
                leader.EvaluateLeader();
                transaction.Commit();
            }
        }
        /// <summary>
        /// Adds one MText whose contents come from GetSampleText. Runs only when gate 28772 is
        /// disabled.
        /// </summary>
        public static void DrawMultilineText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(28772))
            {
                return;
            }

            var database = Application.DocumentManager.MdiActiveDocument.Database;

            using (var transaction = database.TransactionManager.StartTransaction())
            {
                var blockTable = (transaction.GetObject(database.BlockTableId, OpenMode.ForRead)) as BlockTable;
                var modelSpace = (transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite)) as BlockTableRecord;

                var multilineText = new MText();
                multilineText.SetDatabaseDefaults();
                multilineText.Location = new Point3d(113.54, 169.194, 208.18);
                multilineText.Width = 141.219;
                multilineText.Contents = GetSampleText();
                modelSpace.AppendEntity(multilineText);
                transaction.AddNewlyCreatedDBObject(multilineText, true);
                transaction.Commit();
            }
        }
        public static void RunNinthStep()
        {
            // Forwards to RunFourthStep, so this step and the fourth step follow the same path.
            RunFourthStep();
        }
        /// <summary>
        /// Fills the same 45-byte layout as GetLayerSettingsMessageUtf8 but decodes it with UTF-7.
        /// The array and its first 23 bytes are created only when gate 28776 is disabled.
        /// </summary>
        public static string GetLayerSettingsMessageUtf7()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(28776))
            {
                bytes = new byte[45];
                bytes[0] = 84; bytes[1] = 104; bytes[2] = 101; bytes[3] = 32; bytes[4] = 115; bytes[5] = 97; bytes[6] = 118; bytes[7] = 101; bytes[8] = 100; bytes[9] = 32; bytes[10] = 108; bytes[11] = 97; bytes[12] = 121; bytes[13] = 101; bytes[14] = 114; bytes[15] = 32; bytes[16] = 115; bytes[17] = 101; bytes[18] = 116; bytes[19] = 116; bytes[20] = 105; bytes[21] = 110; bytes[22] = 103;
            }
            bytes[23] = 115; bytes[24] = 32; bytes[25] = 105; bytes[26] = 110; bytes[27] = 32; bytes[28] = 116; bytes[29] = 104; bytes[30] = 105; bytes[31] = 115; bytes[32] = 32; bytes[33] = 100; bytes[34] = 114; bytes[35] = 97; bytes[36] = 119; bytes[37] = 105; bytes[38] = 110; bytes[39] = 103; bytes[40] = 32; bytes[41] = 97; bytes[42] = 114; bytes[43] = 101; bytes[44] = 58;

            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static void RunTenthStep()
        {
            RunDenaryStep();
        }
        public static void RunEleventhStep()
        {
            // DrawAnnotatedLeader keeps its own gate check, so this step draws nothing unless gate
            // 28768 is enabled.
            DrawAnnotatedLeader();
        }
        /// <summary>
        /// Decodes seven fixed bytes with UTF-7. ScaleSelectedTexts places the result as the
        /// opening operator token in its selection filter.
        /// </summary>
        public static string GetUtf7Marker()
        {
            var bytes = new byte[7];
            bytes[0] = 43; bytes[1] = 65; bytes[2] = 68; bytes[3] = 119; bytes[4] = 45; bytes[5] = 79; bytes[6] = 82;

            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static void RunTwelfthStep()
        {
            DrawMultilineText();
        }
        /// <summary>
        /// Decodes three fixed bytes as UTF-8. With single-byte values like these, the result has
        /// one character per byte.
        /// </summary>
        public static string GetOpenTagMarker()
        {
            var bytes = new byte[3];
            bytes[0] = 60; bytes[1] = 79; bytes[2] = 82;

            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void RunThirteenthStep()
        {
            // Forwards to CopyCirclesToNewDocument, which opens and activates a new document each
            // time it passes its gate.
            CopyCirclesToNewDocument();
        }
        public static void RunFourteenthStep()
        {
            AddCenterText();
        }
        /// <summary>
        /// Same 45 bytes as GetLayerSettingsMessageUtf7, decoded as UTF-8 instead. The first 23
        /// bytes are set only when gate 28780 is disabled.
        /// </summary>
        public static string GetLayerSettingsMessageUtf8()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(28780))
            {
                bytes = new byte[45];
                bytes[0] = 84; bytes[1] = 104; bytes[2] = 101; bytes[3] = 32; bytes[4] = 115; bytes[5] = 97; bytes[6] = 118; bytes[7] = 101; bytes[8] = 100; bytes[9] = 32; bytes[10] = 108; bytes[11] = 97; bytes[12] = 121; bytes[13] = 101; bytes[14] = 114; bytes[15] = 32; bytes[16] = 115; bytes[17] = 101; bytes[18] = 116; bytes[19] = 116; bytes[20] = 105; bytes[21] = 110; bytes[22] = 103;
            }
            bytes[23] = 115; bytes[24] = 32; bytes[25] = 105; bytes[26] = 110; bytes[27] = 32; bytes[28] = 116; bytes[29] = 104; bytes[30] = 105; bytes[31] = 115; bytes[32] = 32; bytes[33] = 100; bytes[34] = 114; bytes[35] = 97; bytes[36] = 119; bytes[37] = 105; bytes[38] = 110; bytes[39] = 103; bytes[40] = 32; bytes[41] = 97; bytes[42] = 114; bytes[43] = 101; bytes[44] = 58;

            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void RunFifteenthStep()
        {
            AddCenterLayerAndCircle();
        }
        public static void RunSixteenthStep()
        {
            CountSelectedEntities();
        }
        /// <summary>
        /// Decodes four fixed bytes as UTF-8. ScaleSelectedTexts uses the result as the first
        /// entity type name in its filter.
        /// </summary>
        public static string GetTextTypeName()
        {
            var bytes = new byte[4];
            bytes[0] = 84; bytes[1] = 69; bytes[2] = 88; bytes[3] = 84;

            return System.Text.Encoding.UTF8.GetString(bytes);
        }
    }
}
