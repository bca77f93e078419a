/*
 * Holds static AutoCAD routines that each use the active document's database, editor or document
 * manager to do one drawing, layer or selection task. The routines that change the drawing each
 * first ask FeatureFlags.FeatureGate.IsSet with a fixed number and skip their work on one answer;
 * which answer skips differs per routine. Entity and layer edits run inside a transaction
 * committed as the last step, so an exception before that leaves the drawing unchanged. Prompt,
 * name and alert text comes from byte arrays decoded at run time or from
 * FeatureGate.GetText/GetString. Many short Run... methods only forward to another routine.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;

namespace CadDrawingTools
{
    public partial class CadSampleCommands : System.IComparable<CadSampleCommands>
    {
        /// <summary>
        /// Draws two circles in the active drawing's model space, then opens a new document and
        /// copies those circles into its model space, leaving the new document active; runs only
        /// when gate 20212 is set.
        /// </summary>
        public static void CloneCirclesToNewDocument()
        {

            if(!FeatureFlags.FeatureGate.IsSet(20212)){

                return;

            }
            // Filled inside the first transaction and read after it ends; ObjectIds stay valid
            // after commit, which is what lets WblockCloneObjects find the circles later.
            ObjectIdCollection objectIds = new ObjectIdCollection();
            Document document = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database database = document.Database;
            // Locking the document allows the model space write even when this runs outside a
            // normal command context.
            using (DocumentLock docLock = document.LockDocument())
            {
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Circle circle1 = new Circle();
                    circle1.SetDatabaseDefaults();
                    circle1.Center = new Point3d(11.720, 199.241, 24.700);
                    circle1.Radius = 240.800;

                    blockTableRecord.AppendEntity(circle1);
                    // AddNewlyCreatedDBObject registers each new circle with the transaction so it
                    // is committed with it.
                    transaction.AddNewlyCreatedDBObject(circle1, true);

                    Circle circle2 = new Circle();
                    circle2.SetDatabaseDefaults();
                    circle2.Center = new Point3d(203.130, 222.460, 143.123);
                    circle2.Radius = 25.175;

                    blockTableRecord.AppendEntity(circle2);
                    transaction.AddNewlyCreatedDBObject(circle2, true);

                    // The ids are captured only after both AppendEntity calls, since an entity has
                    // no ObjectId before it is appended.
                    objectIds = new ObjectIdCollection();
                    objectIds.Add(circle1.ObjectId);
                    objectIds.Add(circle2.ObjectId);

                    transaction.Commit();
                }
            }

            //Copy operation 

            string currentName = Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable(GetLocalRootPrefixLabel()) as string;

            // The "as string" cast gives null for a non-string value, and concatenating null
            // yields just the suffix. The result is passed to DocumentCollection.Add as the
            // template for the new drawing.
            string newName = currentName + GetUtf7TemplateName();

            DocumentCollection documents = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
            // Add does not make the new document active, so the code keeps a direct reference to
            // it.
            Document newDocument = documents.Add(newName);
            Database newDatabase = newDocument.Database;

            // The new document is not yet active, so it must be locked before its database is
            // written.
            using (DocumentLock docLock = newDocument.LockDocument())
            {
                using (Transaction transaction = newDatabase.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(newDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Read access is enough: WblockCloneObjects only needs the owner's id and
                    // writes into it itself.
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;

                    IdMapping mapping = new IdMapping();

                    // Clones from the source database into the new model space;
                    // DuplicateRecordCloning.Ignore keeps a target record when one with the same
                    // name already exists, and the final false means id translation finishes
                    // within this call.
                    database.WblockCloneObjects(objectIds, blockTableRecord.ObjectId, mapping, DuplicateRecordCloning.Ignore, false);

                    transaction.Commit();
                }
            }

            // Activating last means the copy is already in place when the new drawing is shown.
            documents.MdiActiveDocument = newDocument;


        }

        /// <summary>
        /// Forwards to AddTwoCircles with no checks of its own; each Run... method here follows
        /// this one-call pattern, so its behaviour is that of the routine it calls.
        /// </summary>
        public static void RunCloneCirclesStep()
        {
            AddTwoCircles();
        }

        public static void RunSecondStep()
        {
            CreateAndFreezeLayer();
        }
        public static void RunThirdStep()
        {
            RunFreezeAllStep();
        }

        /// <summary>
        /// Draws a closed six-vertex polyline and a mirrored copy in color index 249; does nothing
        /// when gate 20216 is set.
        /// </summary>
        public static void CreateMirroredPolyline()
        {

            if(FeatureFlags.FeatureGate.IsSet(20216)){

                return;

            }
            Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Polyline polyline = new Polyline();
                polyline.SetDatabaseDefaults();
                // After the point come bulge, start width and end width for the segment starting
                // at this vertex, so each segment tapers from one width to the other.
                polyline.AddVertexAt(0, new Point2d(169.201, 114.176), 140.175, 159.130, 177.490);
                polyline.AddVertexAt(1, new Point2d(153.239, 253.130), 155.115, 152.227, 184.430);
                polyline.AddVertexAt(2, new Point2d(12.229, 41.650), 65.300, 59.150, 225.225);
                polyline.AddVertexAt(3, new Point2d(42.400, 22.120), 153.207, 158.106, 233.700);
                polyline.AddVertexAt(4, new Point2d(244.270, 64.153), 144.840, 116.490, 69.113);
                polyline.AddVertexAt(5, new Point2d(202.189, 141.136), 76.111, 156.210, 162.800);
                // Replaces vertex 1's bulge of 155.115 with -24.198; the negative sign turns that
                // arc clockwise, and a magnitude above 1 makes it more than half a circle.
                polyline.SetBulgeAt(1, -24.198);
                // Closing adds a segment from vertex 5 back to vertex 0 that uses vertex 5's bulge
                // 76.111 and widths 156.210 to 162.800.
                polyline.Closed = true;

                blockTableRecord.AppendEntity(polyline);
                transaction.AddNewlyCreatedDBObject(polyline, true);

                // Clone returns an in-memory copy outside the database, so it needs its own
                // AppendEntity and AddNewlyCreatedDBObject below.
                Polyline polylineCopy = polyline.Clone() as Polyline;
                polylineCopy.ColorIndex = 249;
                Point3d lineStart = new Point3d(109.144, 217.201, 69.780);
                Point3d lineEnd = new Point3d(65.153, 230.240, 15.100);
                Line3d mirrorLine = new Line3d(lineStart, lineEnd);
                // Mirroring about a line in 3D equals a half-turn about that line, so the copy can
                // land in a different plane from the original.
                polylineCopy.TransformBy(Matrix3d.Mirroring(mirrorLine));

                blockTableRecord.AppendEntity(polylineCopy);
                transaction.AddNewlyCreatedDBObject(polylineCopy, true);

                transaction.Commit();
            }

        }

        public static void RunAuxiliaryStep()
        {
            AddRotatedDimension6();
        }

        /// <summary>
        /// Reaches PurgeUnusedLayer in two hops, through RunErrorLogStep.
        /// </summary>
        public static void RunErrorStep()
        {
            RunErrorLogStep();
        }

        /// <summary>
        /// Decodes the fixed bytes with UTF-7 on every call; nothing is cached.
        /// </summary>
        public static string GetDoorLabel2()
        {
            byte[] strArray = new byte[] { 68, 111, 111, 114 };
            return System.Text.Encoding.UTF7.GetString(strArray);
        }

        public static void RunNotificationStep()
        {
            RunStepTwentyFour();
        }

        public static string GetErrorPrefix3()
        {
            byte[] strArray = new byte[] { 69, 114, 114, 111, 114, 58, 10 };
            return System.Text.Encoding.UTF7.GetString(strArray);
        }

        public static void RunErrorLogStep()
        {
            PurgeUnusedLayer();
        }

        public static void RunSecondaryStep()
        {
            RunStepThree3();
        }
        public static void RunTertiaryStep()
        {
            RunStepSix3();
        }


        /// <summary>
        /// Purges and erases the layer named by BuildUtf8Text; does nothing when gate 20220 is set,
        /// when the layer is absent, or when it is still referenced.
        /// </summary>
        public static void PurgeNamedLayer3()
        {

            if(FeatureFlags.FeatureGate.IsSet(20220)){

                return;

            }
            Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                string layerName = BuildUtf8Text();
                if (layerTable.Has(layerName))
                {
                    ObjectIdCollection layerIds = new ObjectIdCollection();
                    layerIds.Add(layerTable[layerName]);
                    // Database.Purge drops from the collection every id still referenced, so an id
                    // left in it marks a layer nothing uses.
                    database.Purge(layerIds);
                    if (layerIds.Count > 0)
                    {
                        LayerTableRecord layerTableRecord = transaction.GetObject(layerIds[0], OpenMode.ForWrite) as LayerTableRecord;
                        try
                        {
                            layerTableRecord.Erase();
                            // Commit sits inside the try, so a failed Erase skips it and disposing
                            // the transaction rolls the work back.
                            transaction.Commit();
                        }
                        catch (System.Exception error)
                        {
                            // Alert text is the GetUtf32Message prefix followed by the exception's
                            // message.
                            Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetUtf32Message() + error.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RunCircleDrawing calls this method, so that path reaches RunFreezeStep in two hops.
        /// </summary>
        public static void RunCircleStep()
        {
            RunFreezeStep();
        }

        /// <summary>
        /// Draws a circle and a smaller copy on the same center unless gate 20224 is set.
        /// </summary>
        public static void CreateConcentricCircles()
        {

            if(FeatureFlags.FeatureGate.IsSet(20224)){

                return;

            }
            Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(39.169, 236.164, 169.100);
                circle.Radius = 140.550;

                blockTableRecord.AppendEntity(circle);
                transaction.AddNewlyCreatedDBObject(circle, true);

                // The clone keeps the first circle's center and properties; only the radius
                // changes, leaving the rings 140.550 − 133.105 = 7.445 apart.
                Circle circleCopy = circle.Clone() as Circle;
                circleCopy.Radius = 133.105;

                blockTableRecord.AppendEntity(circleCopy);
                transaction.AddNewlyCreatedDBObject(circleCopy, true);

                transaction.Commit();
            }

        }

        /// <summary>
        /// Adds a feature control frame with text from GetEncodedTemplate, skipped when gate 20228
        /// is set.
        /// </summary>
        public static void CreateFeatureControlFrame()
        {

            if(FeatureFlags.FeatureGate.IsSet(20228)){

                return;

            }
            Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                FeatureControlFrame featureControlFrame = new FeatureControlFrame();
                featureControlFrame.SetDatabaseDefaults();
                featureControlFrame.Text = GetEncodedTemplate();
                featureControlFrame.Location = new Point3d(189.117, 211.180, 253.146);

                blockTableRecord.AppendEntity(featureControlFrame);
                transaction.AddNewlyCreatedDBObject(featureControlFrame, true);

                transaction.Commit();
            }

        }

        public static void RunFeatureFrameStep()
        {
            RunVertexPolylineCommand();
        }

        /// <summary>
        /// Works only when gate 20232 is set: freezes each layer whose name starts with
        /// GetDoorLabel's text, ignoring letter case.
        /// </summary>
        public static void FreezeLayersByPrefix()
        {

            if(FeatureFlags.FeatureGate.IsSet(20232)){

                Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                    foreach (ObjectId layerId in layerTable)
                    {
                        LayerTableRecord layerTableRecord = transaction.GetObject(layerId, OpenMode.ForRead) as LayerTableRecord;
                        // The current layer (Clayer) is skipped because AutoCAD does not allow
                        // freezing it; GetDoorLabel is called again for every layer.
                        if (layerTableRecord.Name.StartsWith(GetDoorLabel(), StringComparison.OrdinalIgnoreCase) && layerTableRecord.ObjectId != database.Clayer)
                        {
                            // Only matching layers are upgraded to write; the rest stay open for
                            // read.
                            layerTableRecord.UpgradeOpen();
                            layerTableRecord.IsFrozen = true;
                        }
                    }
                    transaction.Commit();
                }
            }

        }

        /// <summary>
        /// Returns null when gate 20236 is set; otherwise decodes with the encoding named by
        /// FeatureGate.GetText(0), and Encoding.GetEncoding throws if that name is unknown.
        /// </summary>
        public static string GetColorLayerKey()
        {

            byte[] strArray;
            if(FeatureFlags.FeatureGate.IsSet(20236)){

                return default(string);

            }
            strArray = new byte[] { 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(strArray);

        }

        /// <summary>
        /// Prompts the user to pick objects, keeps only entities of the type named by
        /// GetCircleTypeName, and shows how many remain.
        /// </summary>
        public static void CountSelectedEntities()
        {
            Editor editor = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] typedValue = new TypedValue[1];
            // DxfCode.Start is group code 0, the entity type name, so the filter matches by type.
            typedValue[0] = new TypedValue((int)DxfCode.Start, GetCircleTypeName());
            SelectionFilter selectionFilter = new SelectionFilter(typedValue);

            PromptSelectionResult selectionResult = editor.GetSelection(selectionFilter);
            if (selectionResult.Status == PromptStatus.OK)
            {
                SelectionSet selectionSet = selectionResult.Value;
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionCountPrefix() + selectionSet.Count.ToString());
            }
            else
            {
                // Any status other than OK, such as a cancelled prompt, shows this message instead
                // of a count.
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectedCountMessage2());
            }
        }

        public static void RunRelayStep()
        {
            AddClosedPolyline2();
        }
        public static void RunSelectionStep2()
        {
            RunStepSix2();
        }

        public static void RunSelectionCountStep()
        {
            RunSelectionStep();
        }

        /// <summary>
        /// Selects without prompting through a crossing window between two fixed corners, taking
        /// objects inside it or crossing its edge, and shows the count.
        /// </summary>
        public static void CountCrossingWindowSelection()
        {
            Editor editor = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            Point3d corner1 = new Point3d(99.290, 98.690, 252.910);
            Point3d corner2 = new Point3d(207.640, 241.228, 161.176);
            PromptSelectionResult selectionResult = editor.SelectCrossingWindow(corner1, corner2);
            if (selectionResult.Status == PromptStatus.OK)
            {
                SelectionSet selectionSet = selectionResult.Value;
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionMessage2() + selectionSet.Count.ToString());
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionMessage());
            }
        }

        public static void RunLayerStep()
        {
            AddCirclePair();
        }

        /// <summary>
        /// Works only when gate 20240 is set: creates the layer named by GetWideLabel if it is
        /// missing, and in either case freezes it.
        /// </summary>
        public static void FreezeOrCreateLayer()
        {

            if(FeatureFlags.FeatureGate.IsSet(20240)){

                Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string layerName = GetWideLabel();
                    LayerTableRecord layerTableRecord;
                    if (!layerTable.Has(layerName))
                    {
                        layerTableRecord = new LayerTableRecord();
                        layerTableRecord.Name = layerName;
                        // The table was opened for read and must be upgraded before Add can insert
                        // the record.
                        layerTable.UpgradeOpen();
                        layerTable.Add(layerTableRecord);
                        transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
                    }
                    else
                    {
                        layerTableRecord = transaction.GetObject(layerTable[layerName], OpenMode.ForWrite) as LayerTableRecord;
                    }
                    // Runs for both branches, so an existing layer and a newly created one end up
                    // frozen alike.
                    layerTableRecord.IsFrozen = true;
                    transaction.Commit();
                }
            }

        }

        public static void RunDistanceStep()
        {
            RunStep06();
        }

        /// <summary>
        /// GetDistance accepts two picked points or a typed number; its prompt comes from
        /// FeatureGate.GetText(42122).
        /// </summary>
        public static void ShowPickedDistance3()
        {
            PromptDoubleResult distanceResult = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.GetText(42122));
            // A cancelled prompt or any other non-OK status ends the routine with no alert.
            if (distanceResult.Status != PromptStatus.OK) return;
            // The distance is a double appended after the text from GetText(42162).
            Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetText(42162) + distanceResult.Value.ToString());
        }

        public static void RunDimensionStep2()
        {
            RelayLayerPurge();
        }

        public static void RunTextStep()
        {
            AddAlignedDimensionWithText();
        }

        public static void RunBlockStep()
        {
            RunFirstHelper();
        }

        public static void RunHatchStep()
        {
            DeleteLayerStateNamed2();
        }

        public static void RunLeaderStep()
        {
            RestoreLayerStateNamed();
        }

        /// <summary>
        /// Same prompt, text keys and alert as ShowPickedDistance3.
        /// </summary>
        public static void ShowMeasuredDistance()
        {
            PromptDoubleResult distanceResult = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.GetText(42122));
            if (distanceResult.Status != PromptStatus.OK) return;
            Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetText(42162) + distanceResult.Value.ToString());
        }

        public static void RunSolidStep()
        {
            PromptAndShowDistance();
        }

        public static void RunRegionStep()
        {
            RunStepTwentyOne3();
        }

        /// <summary>
        /// Works like CountCrossingWindowSelection with other corners and other message sources.
        /// </summary>
        public static void CountSecondCrossingSelection()
        {
            Editor editor = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            Point3d corner1 = new Point3d(183.990, 3.980, 116.690);
            Point3d corner2 = new Point3d(210.105, 148.139, 12.310);
            PromptSelectionResult selectionResult = editor.SelectCrossingWindow(corner1, corner2);
            if (selectionResult.Status == PromptStatus.OK)
            {
                SelectionSet selectionSet = selectionResult.Value;
                // If GetSelectedCountPrefix returns null because gate 20244 is set, concatenation
                // treats it as empty, so three objects show as just "3".
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectedCountPrefix() + selectionSet.Count.ToString());
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionCountLabel());
            }

        }

        /// <summary>
        /// Returns null when gate 20244 is set; otherwise decodes with the encoding named by
        /// FeatureGate.GetText(0).
        /// </summary>
        public static string GetSelectedCountPrefix()
        {

            byte[] strArray;
            if(FeatureFlags.FeatureGate.IsSet(20244)){

                return default(string);

            }
            strArray = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32 };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(strArray);

        }

        /// <summary>
        /// Holds the same bytes as GetColorLayerKey but decodes with UTF-7 instead of the encoding
        /// from GetText(0); returns null when gate 20248 is set.
        /// </summary>
        public static string GetLinetypeKeyword()
        {

            byte[] strArray;
            if(FeatureFlags.FeatureGate.IsSet(20248)){

                return default(string);

            }
            strArray = new byte[] { 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 };
            return System.Text.Encoding.UTF7.GetString(strArray);

        }

        public static void RunSplineStep()
        {
            RunTwentyFourthAction();
        }
        public static void RunEllipseStep()
        {
            RunFourthAction();
        }

        /// <summary>
        /// Reaches RunFreezeStep through RunCircleStep.
        /// </summary>
        public static void RunCircleDrawing()
        {
            RunCircleStep();
        }

        /// <summary>
        /// Filters the user's selection on DXF group code 78 against BuildUtf7Text's text, so only
        /// entities whose group-78 value matches are counted.
        /// </summary>
        public static void CountFilteredSelection()
        {
            Editor editor = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] typedValue = new TypedValue[1];
            typedValue[0] = new TypedValue(78, BuildUtf7Text());
            SelectionFilter selectionFilter = new SelectionFilter(typedValue);

            PromptSelectionResult selectionResult = editor.GetSelection(selectionFilter);
            if (selectionResult.Status == PromptStatus.OK)
            {
                SelectionSet selectionSet = selectionResult.Value;
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectPromptText() + selectionSet.Count.ToString());
            }
            else
            {
                // The fallback text comes from FeatureGate.GetString(71306), not from a local byte
                // array.
                Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71306));
            }
        }

        public static void RunTextAlignStep()
        {
            RunStepOne3();
        }

        public static void RunMTextStep()
        {
            RunStepTwo();
        }
        public static void RunViewportStep()
        {
            AddScaledPolyline();
        }

        /// <summary>
        /// Same prompt, text keys and alert as ShowPickedDistance3.
        /// </summary>
        public static void ShowDistanceReading()
        {
            PromptDoubleResult distanceResult = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.GetText(42122));
            if (distanceResult.Status != PromptStatus.OK) return;
            Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetText(42162) + distanceResult.Value.ToString());
        }
    }
}
