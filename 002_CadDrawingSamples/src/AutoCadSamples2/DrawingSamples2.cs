/*
 * Holds AutoCAD sample commands in a partial class. Some build entities inside a transaction on
 * the active document's database, some prompt for a filtered selection and show the count in an
 * alert, and many one-line methods forward to another command. Each action is guarded by
 * FeatureFlags2.FeatureGate.IsEnabled with a numeric id; some run when the gate is on and others
 * when it is off. Filter tokens, keywords and messages come from helper methods that decode byte
 * arrays with UTF-7, UTF-32 or an encoding picked through FeatureGate.GetCodePage.
 * RemoveRecordRange is the only code here that changes instance state, the Segments array and
 * LastIndex.
 */
using System;
using System.ComponentModel;
namespace AutoCadSamples2
{
    public partial class DrawingSamples2
    {
        /// <summary>
        /// Prompts for a selection limited by an entity-type filter and reports how many objects
        /// passed it. Nothing happens unless gate 31500 is enabled.
        /// </summary>
        public static void CountFilteredEntities3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31500))
            {
                Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                // AutoCAD reads filter entries in order. The group -4 entries at indices 0 and 3
                // must enclose the two group 0 type tests, or the operator does not apply to them.
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] filterValues = new Autodesk.AutoCAD.DatabaseServices.TypedValue[4];
                // DXF group code -4 marks a conditional operator token in a selection filter.
                // GetUtf32Marker supplies its text.
                filterValues[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetUtf32Marker());
                // Group code 0 matches each object's DXF entity type name against the string from
                // GetTextKeyword.
                filterValues[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetTextKeyword());
                filterValues[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetMTextTypeNameUtf32());
                filterValues[3] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetOrGreaterText());
                Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterValues);
                // GetSelection shows the normal pick prompt. Objects that fail the filter are not
                // added, so the set holds only matching entities.
                Autodesk.AutoCAD.EditorInput.PromptSelectionResult selectionResult = editor.GetSelection(filter);
                // Any status other than OK, such as a cancel, takes the else branch and shows the
                // no-selection message instead of a count.
                if (selectionResult.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet = selectionResult.Value;
                    // The count is appended as plain digits. For example, 5 matching objects give
                    // the prefix text followed by "5".
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionCountMessage() + selectionSet.Count.ToString());
                }
                else
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoSelectionMessage());
            }
        }
        /// <summary>
        /// Forwards to RunCircleDemo with no checks of its own.
        /// </summary>
        public static void RunCountFilteredEntities()
        {
            RunCircleDemo();
        }
        /// <summary>
        /// Forwards to RunLinetypeCommandB. RunHatchAlias reaches that same target through this
        /// method.
        /// </summary>
        public static void RunHatchCommand()
        {
            RunLinetypeCommandB();
        }
        /// <summary>
        /// Fills a 28-byte buffer and decodes it with UTF-7. Bytes 0–13 are set inside the gate
        /// 31504 check and bytes 14–27 after it, and both halves together form the text.
        /// </summary>
        public static System.String GetSelectionCountPrefix()
        {
            System.Byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31504))
            {
                bytes = new System.Byte[28];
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
            }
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
            // UTF-7 can spread one character over several bytes, so the returned length need not
            // equal the byte count.
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static void RunCircleCommand2()
        {
            RunCircleCommand();
        }
        /// <summary>
        /// Decodes eight bytes with UTF-7. The result's length can be shorter than eight for the
        /// reason given above.
        /// </summary>
        public static System.String GetFilterValueA()
        {
            System.Byte[] bytes = new System.Byte[8];
            bytes[0] = 43;
            bytes[1] = 65;
            bytes[2] = 68;
            bytes[3] = 52;
            bytes[4] = 65;
            bytes[5] = 80;
            bytes[6] = 81;
            bytes[7] = 45;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// The bytes are decoded with the encoding chosen by FeatureGate.GetCodePage(170), so the
        /// resulting text depends on what that call returns.
        /// </summary>
        public static System.String GetAsciiText()
        {
            System.Byte[] bytes = new System.Byte[3];
            bytes[0] = 65;
            bytes[1] = 66;
            bytes[2] = 67;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Uses exactly the same five bytes and encoding as GetPaperLabel2, so both return equal
        /// strings.
        /// </summary>
        public static System.String GetLabelOne()
        {
            System.Byte[] bytes = new System.Byte[5];
            bytes[0] = 80;
            bytes[1] = 97;
            bytes[2] = 112;
            bytes[3] = 101;
            bytes[4] = 114;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static void RunPolylineCommand2()
        {
            RunPolylineCommand();
        }
        /// <summary>
        /// Two hops: this calls RunHatchCommand, which calls RunLinetypeCommandB.
        /// </summary>
        public static void RunHatchAlias()
        {
            RunHatchCommand();
        }
        /// <summary>
        /// Forwards to AddSampleOffsetPolyline, which does nothing unless gate 31532 is enabled.
        /// </summary>
        public static void RunSplitCommand()
        {
            AddSampleOffsetPolyline();
        }
        public static void RunLineCommand()
        {
            RunLineSample();
        }
        /// <summary>
        /// Supplies the first entity-type name in CountTextEntities' filter, decoded with the
        /// GetCodePage(170) encoding.
        /// </summary>
        public static System.String GetTextLiteral()
        {
            System.Byte[] bytes = new System.Byte[4];
            bytes[0] = 84;
            bytes[1] = 69;
            bytes[2] = 88;
            bytes[3] = 84;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Adds a circle plus an associative hatch filling it. The method returns at once when gate
        /// 31508 is enabled.
        /// </summary>
        public static void AddCircleWithHatch()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31508))
                return ;
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        
            // The using block disposes the transaction. If an exception escapes before Commit,
            // disposal aborts it and none of the new objects stay in the drawing.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                // Model space is opened ForWrite because AppendEntity changes the record. The
                // block table itself is only read.
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
        
                // SetDatabaseDefaults takes layer, color and linetype from the database's current
                // settings before the geometry is set.
                circle.SetDatabaseDefaults();
                circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(28.163, 192.195, 81.213);
                circle.Radius = 165.3;
                modelSpace.AppendEntity(circle);
                // The circle must be appended and registered before its ObjectId is taken on the
                // next lines. Until then it has no valid id to use as a hatch boundary.
                transaction.AddNewlyCreatedDBObject(circle, true);
                Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection loopIds = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                loopIds.Add(circle.ObjectId);
                Autodesk.AutoCAD.DatabaseServices.Hatch hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch();
                // The hatch is put in the database before its pattern, associativity and loop are
                // set. An associative hatch needs to be database-resident to link to its boundary
                // circle.
                modelSpace.AppendEntity(hatch);
                transaction.AddNewlyCreatedDBObject(hatch, true);
                hatch.SetDatabaseDefaults();
                // The name from GetCodePageName must match a predefined pattern known to AutoCAD
                // for SetHatchPattern to succeed.
                hatch.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, GetCodePageName());
                hatch.Associative = true;
                // The single circle id forms the outermost loop, so the fill covers the whole disc
                // of radius 165.3.
                hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, loopIds);
                // EvaluateHatch computes the fill geometry from the loop. Without it the hatch has
                // no pattern lines to display.
                hatch.EvaluateHatch(true);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Decodes 60 bytes with the GetCodePage(52) encoding. Each character is a byte pair whose
        /// second byte is zero, so a two-byte little-endian encoding yields 30 characters. Bytes
        /// 0–29 are set inside the gate 31512 check and bytes 30–59 after it.
        /// </summary>
        public static System.String GetUnicodeSelectionText()
        {
            System.Byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31512))
            {
                bytes = new System.Byte[60];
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
            }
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
            bytes[56] = 49;
            bytes[57] = 0;
            bytes[58] = 48;
            bytes[59] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Adds two circles sharing one center when gate 31516 is enabled.
        /// </summary>
        public static void AddConcentricCircles()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31516))
            {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
        
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(43.224, 184.33, 140.93);
                    circle.Radius = 177.112;
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    // Clone returns an in-memory copy that is not in the database. It keeps the
                    // center (43.224, 184.33, 140.93) and the properties set by
                    // SetDatabaseDefaults, so it must be appended and registered separately.
                    Autodesk.AutoCAD.DatabaseServices.Circle circleCopy = circle.Clone() as Autodesk.AutoCAD.DatabaseServices.Circle;
        
                    // The new radius of 172.5 leaves a radial gap of 177.112 − 172.5 = 4.612
                    // between the two circles.
                    circleCopy.Radius = 172.5;
                    modelSpace.AppendEntity(circleCopy);
                    transaction.AddNewlyCreatedDBObject(circleCopy, true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Runs only when gate 31520 is disabled. The filter holds a type test followed by a
        /// relational test on group 40, the real-valued field such as a circle's radius.
        /// </summary>
        public static void CountSelectedBlocks()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(31520))
            {
                Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] filterValues = new Autodesk.AutoCAD.DatabaseServices.TypedValue[3];
                // Group 0 restricts the selection to the entity type named by GetUtf8ByteLabelSix.
                filterValues[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetUtf8ByteLabelSix());
                // A -4 relational operator applies only to the entry right after it, here the
                // group 40 value 190.
                filterValues[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetComparisonText());
                filterValues[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(40, 190);
                Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterValues);
                Autodesk.AutoCAD.EditorInput.PromptSelectionResult selectionResult = editor.GetSelection(filter);
                if (selectionResult.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet = selectionResult.Value;
                    // Same reporting path as CountFilteredEntities3, but the prefix comes from
                    // GetEncodedNotice.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetEncodedNotice() + selectionSet.Count.ToString());
                }
                else
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoSelectionMessage());
            }
        }
        /// <summary>
        /// Forwards to CountSelectedBlocks, which runs only while gate 31520 is off.
        /// </summary>
        public static void RunBlockSelectCommand()
        {
            CountSelectedBlocks();
        }
        /// <summary>
        /// Forwards to AddLineToSpace. RunTolerancePrompt does the same.
        /// </summary>
        public static void RunPromptCommand()
        {
            AddLineToSpace();
        }
        /// <summary>
        /// Same structure as CountFilteredEntities3: two type names between two operator tokens. It
        /// differs in running only when gate 31524 is off, in its helper strings, and in taking its
        /// prefix from CadDrawingTools5.
        /// </summary>
        public static void CountTextEntities()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(31524))
            {
                Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] filterValues = new Autodesk.AutoCAD.DatabaseServices.TypedValue[4];
                filterValues[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetUtf7Tag());
                filterValues[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetTextLiteral());
                filterValues[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetUnicodeTextB());
                filterValues[3] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetOrGreaterToken());
                Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterValues);
                Autodesk.AutoCAD.EditorInput.PromptSelectionResult selectionResult = editor.GetSelection(filter);
                if (selectionResult.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet = selectionResult.Value;
                    // The prefix comes from another class, CadDrawingTools5, rather than from this
                    // class's helpers.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadDrawingSamples2.CadDrawingTools5.GetSelectedObjectsPrefix() + selectionSet.Count.ToString());
                }
                else
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoSelectionMessage());
            }
        }
        /// <summary>
        /// Forwards to CountFilteredEntities3, so nothing happens unless gate 31500 is enabled.
        /// </summary>
        public static void RunCountLinesCommand()
        {
            CountFilteredEntities3();
        }
        public static void RunAddCirclesCommand()
        {
            RefreshState();
        }
        /// <summary>
        /// An instance method that only returns CompareValues(a, b). Any tolerance rule lives in
        /// that method.
        /// </summary>
        public bool IsNearlyEqual(System.Double a, System.Double b)
        {
            return CompareValues(a, b);
        }
        public static void RunTolerancePrompt()
        {
            AddLineToSpace();
        }
        /// <summary>
        /// Three bytes decoded with the GetCodePage(170) encoding, the same encoding choice as
        /// GetAsciiText and GetTextLiteral.
        /// </summary>
        public static System.String GetOrLabel()
        {
            System.Byte[] bytes = new System.Byte[3];
            bytes[0] = 111;
            bytes[1] = 114;
            bytes[2] = 62;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static System.String GetPaperLabel2()
        {
            System.Byte[] bytes = new System.Byte[5];
            bytes[0] = 80;
            bytes[1] = 97;
            bytes[2] = 112;
            bytes[3] = 101;
            bytes[4] = 114;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static void InvokeCommandP()
        {
            // Forwards to AddConcentricCircles, which acts only when gate 31516 is enabled.
            AddConcentricCircles();
        }
        /// <summary>
        /// Uses the same byte-pair layout and GetCodePage(52) encoding as GetUnicodeSelectionText.
        /// With a two-byte little-endian encoding, the 10 bytes give 5 characters.
        /// </summary>
        public static System.String GetModelLabel3()
        {
            System.Byte[] bytes = new System.Byte[10];
            bytes[0] = 77;
            bytes[1] = 0;
            bytes[2] = 111;
            bytes[3] = 0;
            bytes[4] = 100;
            bytes[5] = 0;
            bytes[6] = 101;
            bytes[7] = 0;
            bytes[8] = 108;
            bytes[9] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static void RunModelCommand()
        {
            AddCircleToModelSpace();
        }
        /// <summary>
        /// When gate 31528 is enabled, adds an open six-vertex polyline with arc segments and
        /// varying widths, then adds its offset curves.
        /// </summary>
        public static void AddOffsetPolyline2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31528))
            {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
        
                    polyline.SetDatabaseDefaults();
                    // AddVertexAt takes index, point, bulge, start width and end width. The
                    // indices rise 0 to 5 so each vertex goes at the end. Bulge is the tangent of
                    // a quarter of the arc angle: 1 gives a 180° arc, so 82.126 gives an arc close
                    // to a full circle.
                    polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(177.237, 131.4), 82.126, 29.38, 49.237);
                    polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(149.99, 3.114), 213.158, 200.2, 10.28);
                    polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(91.199, 7.237), 51.235, 13.41, 87.37);
                    polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(7.22, 122.92), 148.44, 254.182, 116.121);
                    polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(216.148, 1.15), 114.44, 2.1, 22.251);
                    polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(21.147, 188.34), 100.76, 50.25, 9.151);
                    // The polyline is made database-resident before GetOffsetCurves runs, and is
                    // committed along with the offsets.
                    modelSpace.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    // GetOffsetCurves returns new entities that are not in the database. A
                    // self-intersecting result can come back as several curves, and which side the
                    // offset lies on depends on the polyline's direction.
                    Autodesk.AutoCAD.DatabaseServices.DBObjectCollection offsetCurves = polyline.GetOffsetCurves(123.202);
            
                    // Each returned curve must be appended and registered, or it never reaches the
                    // drawing and is lost.
                    foreach (Autodesk.AutoCAD.DatabaseServices.Entity offsetCurve in offsetCurves)
                    {
                        modelSpace.AppendEntity(offsetCurve);
                        transaction.AddNewlyCreatedDBObject(offsetCurve, true);
                    }
            
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to RunOffsetSample with no checks of its own.
        /// </summary>
        public static void RunOffsetCommand()
        {
            RunOffsetSample();
        }
        /// <summary>
        /// Forwards to InvokeCommandL with no checks of its own.
        /// </summary>
        public static void RunVertexCommand()
        {
            InvokeCommandL();
        }
        /// <summary>
        /// Adds an open polyline of six straight segments and its offset at distance 0.25, but only
        /// when gate 31532 is enabled.
        /// </summary>
        public static void AddSampleOffsetPolyline()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31532))
            {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
        
                    polyline.SetDatabaseDefaults();
                    // Zero bulge makes each segment a straight line, and zero widths give a thin
                    // polyline.
                    polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(1.0, 1.0), 0.0, 0.0, 0.0);
                    polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(1.0, 2.0), 0.0, 0.0, 0.0);
                    polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(2.0, 2.0), 0.0, 0.0, 0.0);
                    polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(3.0, 2.0), 0.0, 0.0, 0.0);
                    polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(4.0, 4.0), 0.0, 0.0, 0.0);
                    polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(4.0, 1.0), 0.0, 0.0, 0.0);
                    modelSpace.AppendEntity(polyline);
                    transaction.AddNewlyCreatedDBObject(polyline, true);
                    // The first segment runs from (1,1) to (1,2), length 1. Its offset is a
                    // parallel segment 0.25 units to one side; the side depends on the vertex
                    // order.
                    Autodesk.AutoCAD.DatabaseServices.DBObjectCollection offsetCurves = polyline.GetOffsetCurves(0.25);
            
                    foreach (Autodesk.AutoCAD.DatabaseServices.Entity offsetCurve in offsetCurves)
                    {
                        modelSpace.AppendEntity(offsetCurve);
                        transaction.AddNewlyCreatedDBObject(offsetCurve, true);
                    }
            
                    transaction.Commit();
                }
            }
        }
        public static void RunSampleCommand()
        {
            RunCircleLayerCommand();
        }
        /// <summary>
        /// Forwards to AddCircleWithHatch, which returns early when gate 31508 is enabled.
        /// </summary>
        public static void InvokeCommandJ()
        {
            AddCircleWithHatch();
        }
        public static void RunLineAlias()
        {
            RunSecondPhase();
        }
        /// <summary>
        /// Asks which space to draw in, then adds one line there. The method returns at once when
        /// gate 31536 is enabled.
        /// </summary>
        public static void AddLineToSpace()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(31536))
                return ;
            Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database database = document.Database;
        
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord targetSpace;
                // The empty constructor message is replaced by the text
                // FeatureGate.GetCodePage(42398) returns.
                Autodesk.AutoCAD.EditorInput.PromptKeywordOptions promptOptions = new Autodesk.AutoCAD.EditorInput.PromptKeywordOptions("");
                promptOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(42398);
                Autodesk.AutoCAD.EditorInput.PromptKeywordOptions keywordOptions = promptOptions;
        
                // The order of these Add calls sets the order in which the keywords are listed to
                // the user.
                keywordOptions.Keywords.Add(GetModelSpaceName());
                keywordOptions.Keywords.Add(GetPaperSpaceName());
                keywordOptions.Keywords.Add(GetCurrentLabel2());
                // With AllowNone false, pressing Enter alone is not accepted as an answer.
                keywordOptions.AllowNone = false;
                // AppendKeywordsToMessage makes AutoCAD show the keyword list after the prompt
                // text.
                keywordOptions.AppendKeywordsToMessage = true;
                Autodesk.AutoCAD.EditorInput.PromptResult keywordResult = document.Editor.GetKeywords(keywordOptions);
                // On cancel or error the method returns inside the using block. The transaction is
                // then disposed without Commit, and nothing was added.
                if (keywordResult.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    return;
                }
                
                // Only StringResult is compared. GetModelKeyword and GetPaperKeyword must return
                // the same text as the keywords added above for these branches to be taken. Any
                // other accepted keyword falls through to the current space.
                if (keywordResult.StringResult == GetModelKeyword())
                {
                    targetSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                }
                else if (keywordResult.StringResult == CadDrawingTools4.CadDrawingHelper.GetPaperKeyword())
                {
                    targetSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.PaperSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                }
                else
                {
                    // CurrentSpaceId is whichever block record is active now, model space or the
                    // current layout.
                    targetSpace = transaction.GetObject(database.CurrentSpaceId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                }
            
                // The endpoints differ by (−104.06, 63.06, 77.902), so the line is about 144.48
                // units long.
                Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(new Autodesk.AutoCAD.Geometry.Point3d(246.19, 156.77, 75.237), new Autodesk.AutoCAD.Geometry.Point3d(142.13, 219.83, 153.139));
                line.SetDatabaseDefaults();
                // targetSpace was opened ForWrite in every branch, which AppendEntity requires.
                targetSpace.AppendEntity(line);
                transaction.AddNewlyCreatedDBObject(line, true);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Six bytes decoded with the GetCodePage(170) encoding.
        /// </summary>
        public static System.String GetCenterLabel()
        {
            System.Byte[] bytes = new System.Byte[6];
            bytes[0] = 67;
            bytes[1] = 101;
            bytes[2] = 110;
            bytes[3] = 116;
            bytes[4] = 101;
            bytes[5] = 114;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Decodes 24 bytes with UTF-32, which in .NET is little-endian with 4 bytes per character,
        /// giving 6 characters. Bytes 0–11 are set inside the gate 31540 check and bytes 12–23
        /// after it.
        /// </summary>
        public static System.String GetUtf32Text2()
        {
            System.Byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31540))
            {
                bytes = new System.Byte[24];
                bytes[0] = 67;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 101;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 110;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
            }
            bytes[12] = 116;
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
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Bytes 0–27 match those of GetSelectionCountPrefix, followed by three more. The first 16
        /// bytes are set inside the gate 31544 check and the rest after it, then all are decoded
        /// with UTF-7.
        /// </summary>
        public static System.String GetNumberLabel()
        {
            System.Byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(31544))
            {
                bytes = new System.Byte[31];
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
                bytes[15] = 116;
            }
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
            bytes[29] = 52;
            bytes[30] = 51;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static void RunNumberCommand()
        {
            InvokeCommandK();
        }
        /// <summary>
        /// Forwards its index unchanged to RemoveRecordRange.
        /// </summary>
        public void ProcessIndex3(System.Int32 a)
        {
            RemoveRecordRange(a);
        }
        public static void RunEntityCommand()
        {
            RunPolylineSample();
        }
        public static void RunRecordCommand()
        {
            InvokeCommandH();
        }
        /// <summary>
        /// Forwards to AddOffsetPolyline2, which acts only when gate 31528 is enabled.
        /// </summary>
        public static void RunFinalCommand()
        {
            AddOffsetPolyline2();
        }
        /// <summary>
        /// Shifts Segments entries down by 208 places starting at index a, then shrinks LastIndex
        /// and the array. Example: LastIndex 400 and a 10 copy entries 218–407 into 10–199, set
        /// LastIndex to 306, and resize Segments to 399 elements.
        /// </summary>
        public void RemoveRecordRange(System.Int32 a)
        {
            // The loop bound uses LastIndex before it is reduced on the next lines.
            for (System.Int32 index = a; index <= LastIndex - 201; index++)
                Segments[index] = Segments[index + 208];
            // LastIndex drops by 94 on each call, whatever the value of a.
            LastIndex -= 94;
            // Array.Resize creates a new array and copies the leading elements. Afterwards
            // Segments.Length equals LastIndex + 93, and entries past that point are discarded.
            System.Array.Resize(ref Segments, LastIndex + 93);
        }
    }
}
