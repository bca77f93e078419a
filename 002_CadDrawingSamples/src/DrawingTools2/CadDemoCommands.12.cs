/*
 * Holds AutoCAD demo commands and helpers for the CadDemoCommands partial class. Most commands
 * read the active document and test a FeatureFlags2.FeatureGate number first. They then either
 * prompt the user through the Editor or open a transaction that adds entities to model space or
 * freezes layers, committing at the end. Many methods are one-line forwarders to other members of
 * the class. The string helpers turn byte arrays into text with an encoding chosen through the
 * gate, and two instance methods split the shared HorizontalEdges array into row groups held in
 * Groups and RowCount.
 */
namespace DrawingTools2 {
    using System;
    using System.ComponentModel;
    using Autodesk.AutoCAD.ApplicationServices.Core;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.EditorInput;
    using Autodesk.AutoCAD.Geometry;
    using System.Windows.Forms;


    public partial class CadDemoCommands {
        /// <summary>
        /// Prompts for a distance in the active document's editor and shows it in an alert; the
        /// prompt text and the label text both come from FeatureGate.GetCodePage.
        /// </summary>
        public static void ShowDistance() {
            Autodesk.AutoCAD.EditorInput.PromptDoubleResult promptDoubleResult = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
            // A cancel or any other non-OK status ends the command silently, so
            // promptDoubleResult.Value is read only after a valid distance.
            if (promptDoubleResult.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK) {
                return;
            }
            // The distance is appended with the default double ToString, so its format follows the
            // current culture.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + promptDoubleResult.Value.ToString());
        }
        /// <summary>
        /// Counts user-picked entities that pass a three-part filter and reports the count in an
        /// alert.
        /// </summary>
        public static void CountSelectedEntities() {
            // The whole command runs only when gate 7656 is off; with it on, the method returns
            // without prompting.
            if (!FeatureFlags2.FeatureGate.IsEnabled(7656)) {
                Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                // Each TypedValue pairs a DXF group code with a value: 62 is the color number, 0
                // the entity type name and 48 the linetype scale. A SelectionFilter built from a
                // plain list needs an entity to match every entry.
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] typedValues = new Autodesk.AutoCAD.DatabaseServices.TypedValue[3];
                typedValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(62, 233), 0);
                typedValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetEncodedTypeName()), 1);
                typedValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(48, GetEncodedNumberText()), 2);
                Autodesk.AutoCAD.EditorInput.SelectionFilter selectionFilter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(typedValues);
                // GetSelection lets the user pick interactively, and only entities passing the
                // filter enter the result.
                Autodesk.AutoCAD.EditorInput.PromptSelectionResult promptSelectionResult = editor.GetSelection(selectionFilter);
                // Any status other than OK, such as a cancel, falls through to the error text.
                if (promptSelectionResult.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK) {
                    Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet = promptSelectionResult.Value;
                    // Count is the number of filtered entities in the set, appended after the
                    // prefix text.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ReadEncodedMessageC() + selectionSet.Count.ToString());
                } else {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetEncodedErrorText());
                }
            }
        }
        /// <summary>
        /// Follows the same flow as CountSelectedEntities with a different color value and
        /// different string sources, but runs only when gate 7660 is on, the opposite sense of the
        /// gate test above.
        /// </summary>
        public static void CountFilteredEntities() {
            if (FeatureFlags2.FeatureGate.IsEnabled(7660)) {
                Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                Autodesk.AutoCAD.DatabaseServices.TypedValue[] typedValues = new Autodesk.AutoCAD.DatabaseServices.TypedValue[3];
                // Color 100 here versus 233 above; the type name and the group 48 value come from
                // ReadEncodedTextB and GetUtf32Token.
                typedValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(62, 100), 0);
                typedValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, ReadEncodedTextB()), 1);
                typedValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(48, GetUtf32Token()), 2);
                Autodesk.AutoCAD.EditorInput.SelectionFilter selectionFilter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(typedValues);
                Autodesk.AutoCAD.EditorInput.PromptSelectionResult promptSelectionResult = editor.GetSelection(selectionFilter);
                if (promptSelectionResult.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK) {
                    Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet = promptSelectionResult.Value;
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetAsciiNoticeText() + selectionSet.Count.ToString());
                } else {
                    // Uses the same GetEncodedErrorText as CountSelectedEntities, so both commands
                    // show the same failure message.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetEncodedErrorText());
                }
            }
        }
        /// <summary>
        /// Forwards to RunSelectionCount with no extra work.
        /// </summary>
        public static void RunSelectionCount2() {
            RunSelectionCount();
        }
        /// <summary>
        /// Builds a message string from a fixed byte array, decoded with the encoding that
        /// GetCodePage(170) names.
        /// </summary>
        public static string GetSelectionMessage() {
            byte[] byteArray = null;
            // The array is filled only when gate 7664 is off.
            if (!FeatureFlags2.FeatureGate.IsEnabled(7664)) {
                byteArray = new byte[] {
            78,
            117,
            109,
            98,
            101,
            114,
            32,
            111,
            102,
            32,
            111,
            98,
            106,
            101,
            99,
            116,
            115,
            32,
            115,
            101,
            108,
            101,
            99,
            116,
            101,
            100,
            58,
            32,
            49,
            49,
            49
        };
            }
            // GetEncoding picks the decoder from the gate's value, so the same bytes can give
            // different text if that value changes.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(byteArray);
        }
        /// <summary>
        /// Forwards to RunStartCommand.
        /// </summary>
        public static void RunRegionSetup() {
            RunStartCommand();
        }
        /// <summary>
        /// Forwards to AddDemoSpline.
        /// </summary>
        public static void RunPreparation() {
            AddDemoSpline();
        }
        /// <summary>
        /// Instance wrapper that returns the GridCell array from GetGridCopy unchanged.
        /// </summary>
        public Selection.GridCell[,] GetGridCells2() {
            return GetGridCopy();
        }
        /// <summary>
        /// Freezes every layer whose name starts with the prefix from GetLayerPrefix, ignoring
        /// case, except the current layer; it runs only when gate 7668 is on.
        /// </summary>
        public static void FreezeMatchingLayers3() {
            if (FeatureFlags2.FeatureGate.IsEnabled(7668)) {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                // All reads and writes share one transaction; if an exception escapes before
                // Commit, disposing the transaction aborts it and no layer stays frozen.
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = transaction.GetObject(database.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    // Iterating the LayerTable yields ObjectIds, so each record is opened
                    // separately inside the same transaction.
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId layerId in layerTable) {
                        Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layer = transaction.GetObject(layerId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                        // AutoCAD does not allow freezing the current layer, so the Clayer
                        // comparison keeps that layer out even when its name matches. For example,
                        // if the prefix were "A", layers "a1" and "Abc" would both match, but with
                        // "Abc" current only "a1" is frozen.
                        if (layer.Name.StartsWith(GetLayerPrefix(), StringComparison.OrdinalIgnoreCase) && layerId != database.Clayer) {
                            // Records are opened ForRead; UpgradeOpen switches a matching one to
                            // write mode only when it will change, before IsFrozen is set.
                            layer.UpgradeOpen();
                            layer.IsFrozen = true;
                        }
                    }
                    // Commit is needed for the frozen flags to persist; it runs even when no layer
                    // matched.
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to RunPolylineCommand.
        /// </summary>
        public static void RunDrawingSetup() {
            RunPolylineCommand();
        }
        /// <summary>
        /// Adds one rotated dimension with fixed points to model space when gate 7672 is on.
        /// </summary>
        public static void AddRotatedDimension() {
            if (FeatureFlags2.FeatureGate.IsEnabled(7672)) {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    // Model space is opened ForWrite because AppendEntity changes it; the block
                    // table itself is only read.
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.RotatedDimension dimension = new Autodesk.AutoCAD.DatabaseServices.RotatedDimension();
                    // SetDatabaseDefaults runs before the properties are set, so the explicit
                    // values below override the defaults.
                    dimension.SetDatabaseDefaults();
                    dimension.XLine1Point = new Autodesk.AutoCAD.Geometry.Point3d(198.232, 9.185, 99.112);
                    dimension.XLine2Point = new Autodesk.AutoCAD.Geometry.Point3d(9.1, 123.14, 113.62);
                    // RotatedDimension.Rotation is an angle in radians, as elsewhere in the
                    // AutoCAD API.
                    dimension.Rotation = 25.709;
                    dimension.DimLinePoint = new Autodesk.AutoCAD.Geometry.Point3d(123.227, 110.244, 28.5);
                    // Takes the drawing's current dimension style from database.Dimstyle.
                    dimension.DimensionStyle = database.Dimstyle;
                    // AppendEntity puts the dimension in model space and AddNewlyCreatedDBObject
                    // hands it to the transaction; both must happen before Commit for it to be
                    // saved.
                    blockTableRecord.AppendEntity(dimension);
                    transaction.AddNewlyCreatedDBObject(dimension, true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to DrawBoundingBox4.
        /// </summary>
        public void RunSegmentCheck() {
            DrawBoundingBox4();
        }
        /// <summary>
        /// Forwards to AddLayerAndCircle.
        /// </summary>
        public static void RunLayerCheck() {
            AddLayerAndCircle();
        }
        /// <summary>
        /// Groups horizontal edges into rows. Y is measured as lastY minus the current Y, so edges
        /// are expected from top to bottom in descending Y. A row starts when an edge lies more
        /// than Scale * RowGapFactor below the row's first edge.
        /// </summary>
        public void BuildValueSegments() {
            // Runs only when gate 7676 is off. Worked case: with Y values 100, 99.5, 90, 89.8,
            // HorizontalCount 3 and a threshold of 2, only i = 2 (100 - 90 = 10) opens a new row,
            // so Groups ends with rows 0..1 and 2..3 and RowCount is 1.
            if (!FeatureFlags2.FeatureGate.IsEnabled(7676)) {
                // RowCount -1 and a resize to zero length drop any groups from an earlier run
                // before rebuilding.
                RowCount = -1;
                System.Array.Resize(ref Groups, RowCount + 1);
                // HorizontalEdges[0] is read with no count check, so at least one edge must be
                // present.
                double lastY = HorizontalEdges[0].GetY();
                int startIndex = 0;
                // HorizontalCount serves as the index of the last edge: both the loop and the
                // final group include it.
                for (int i = 0; i <= HorizontalCount; i++) {
                    // Because lastY is reset only when a row opens, a run of small steps that adds
                    // up past the threshold still splits the row.
                    if (lastY - HorizontalEdges[i].GetY() > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor) {
                        RowCount += 1;
                        // Groups grows by one slot per row, which keeps RowCount equal to its last
                        // index.
                        System.Array.Resize(ref Groups, RowCount + 1);
                        // The row ends at the edge before i, and i becomes the first edge of the
                        // next row.
                        int endIndex = i - 1;
                        Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, startIndex, endIndex);
                        startIndex = i;
                        lastY = HorizontalEdges[i].GetY();
                    }
                }
                // After the loop, the edges from startIndex to HorizontalCount form the last row.
                // It is added even if it holds one edge, so there is always at least one group.
                RowCount += 1;
                System.Array.Resize(ref Groups, RowCount + 1);
                Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, startIndex, HorizontalCount);
            }
        }
        /// <summary>
        /// Adds two four-corner Solid entities to model space in one transaction when gate 7680 is
        /// off.
        /// </summary>
        public static void AddSolidPair() {
            if (!FeatureFlags2.FeatureGate.IsEnabled(7680)) {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    // Four distinct corners are given, so the Solid fills a four-sided area;
                    // AutoCAD fills a triangle only when the fourth corner repeats the third.
                    Autodesk.AutoCAD.DatabaseServices.Solid filledTriangle = new Autodesk.AutoCAD.DatabaseServices.Solid(new Autodesk.AutoCAD.Geometry.Point3d(28.166, 198.59, 203.2), new Autodesk.AutoCAD.Geometry.Point3d(136.91, 215.204, 14.2), new Autodesk.AutoCAD.Geometry.Point3d(77.121, 232.18, 22.226), new Autodesk.AutoCAD.Geometry.Point3d(19.162, 191.154, 99.159));
                    filledTriangle.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(filledTriangle);
                    transaction.AddNewlyCreatedDBObject(filledTriangle, true);
                    // The second solid follows the same steps, and both share the one Commit, so
                    // either both are saved or neither is.
                    Autodesk.AutoCAD.DatabaseServices.Solid secondTriangle = new Autodesk.AutoCAD.DatabaseServices.Solid(new Autodesk.AutoCAD.Geometry.Point3d(1.2, 228.125, 45.152), new Autodesk.AutoCAD.Geometry.Point3d(92.5, 50.97, 230.51), new Autodesk.AutoCAD.Geometry.Point3d(21.171, 160.251, 199.127), new Autodesk.AutoCAD.Geometry.Point3d(239.219, 251.22, 129.9));
                    secondTriangle.SetDatabaseDefaults();
                    blockTableRecord.AppendEntity(secondTriangle);
                    transaction.AddNewlyCreatedDBObject(secondTriangle, true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to AddSolids3.
        /// </summary>
        public static void RunSolidSetup() {
            AddSolids3();
        }
        /// <summary>
        /// Builds a RotatedDimension with fixed points in the same steps as AddRotatedDimension,
        /// but runs when gate 7684 is off.
        /// </summary>
        public static void AddAlignedDimension() {
            if (!FeatureFlags2.FeatureGate.IsEnabled(7684)) {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.RotatedDimension dimension = new Autodesk.AutoCAD.DatabaseServices.RotatedDimension();
                    dimension.SetDatabaseDefaults();
                    dimension.XLine1Point = new Autodesk.AutoCAD.Geometry.Point3d(93.222, 80.14, 213.222);
                    dimension.XLine2Point = new Autodesk.AutoCAD.Geometry.Point3d(241.113, 64.13, 153.31);
                    // Rotation is in radians, so 189.71 is taken as that many radians.
                    dimension.Rotation = 189.71;
                    dimension.DimLinePoint = new Autodesk.AutoCAD.Geometry.Point3d(11.101, 234.113, 121.248);
                    dimension.DimensionStyle = database.Dimstyle;
                    blockTableRecord.AppendEntity(dimension);
                    transaction.AddNewlyCreatedDBObject(dimension, true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to AddPolyline.
        /// </summary>
        public static void RunAuxiliarySetup() {
            AddPolyline();
        }
        /// <summary>
        /// Adds one spline through three fit points with given end tangents when gate 7688 is off.
        /// </summary>
        public static void AddSpline2() {
            if (!FeatureFlags2.FeatureGate.IsEnabled(7688)) {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.Geometry.Point3dCollection controlPoints = new Autodesk.AutoCAD.Geometry.Point3dCollection();
                    controlPoints.Add(new Autodesk.AutoCAD.Geometry.Point3d(215.156, 39.59, 9.12));
                    controlPoints.Add(new Autodesk.AutoCAD.Geometry.Point3d(123.121, 30.223, 143.174));
                    controlPoints.Add(new Autodesk.AutoCAD.Geometry.Point3d(13.8, 81.63, 37.245));
                    Autodesk.AutoCAD.Geometry.Vector3d direction1 = new Autodesk.AutoCAD.Geometry.Vector3d(251.9, 29.9, 69.7);
                    Autodesk.AutoCAD.Geometry.Vector3d direction2 = new Autodesk.AutoCAD.Geometry.Vector3d(3.167, 73.149, 234.253);
                    // This Spline constructor takes fit points, start and end tangent vectors, an
                    // order and a fit tolerance; order 4 gives a cubic curve.
                    Autodesk.AutoCAD.DatabaseServices.Spline spline = new Autodesk.AutoCAD.DatabaseServices.Spline(controlPoints, direction1, direction2, 4, 105.129);
                    spline.SetDatabaseDefaults();
                    // Replaces control point 0 of the fitted curve with a fixed point after
                    // SetDatabaseDefaults has run.
                    spline.SetControlPointAt(0, new Autodesk.AutoCAD.Geometry.Point3d(199.94, 37.239, 115.18));
                    blockTableRecord.AppendEntity(spline);
                    transaction.AddNewlyCreatedDBObject(spline, true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to RunGridPass.
        /// </summary>
        public void RunEntityCheck() {
            RunGridPass();
        }
        /// <summary>
        /// Forwards to RunGroupingStep.
        /// </summary>
        public static void RunPolylineSetup() {
            RunGroupingStep();
        }
        /// <summary>
        /// Forwards to AddTwoSolids.
        /// </summary>
        public static void RunBoxSetup() {
            AddTwoSolids();
        }
        /// <summary>
        /// Returns text decoded from a byte array with the encoding that GetCodePage(52) names.
        /// </summary>
        public static string GetUtf16Text() {
            byte[] byteArray = null;
            // The array is filled only when gate 7692 is off; every second byte is zero, the
            // layout of little-endian two-byte units.
            if (!FeatureFlags2.FeatureGate.IsEnabled(7692)) {
                byteArray = new byte[] {
            67,
            0,
            111,
            0,
            108,
            0,
            111,
            0,
            114,
            0,
            76,
            0,
            105,
            0,
            110,
            0,
            101,
            0,
            116,
            0,
            121,
            0,
            112,
            0,
            101,
            0
        };
            }
            // The same gate value 52 picks the encoding here and in GetUtf16Path.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(byteArray);
        }
        /// <summary>
        /// Row grouping with the same rule as BuildValueSegments: descending Y, a split when the
        /// gap from the row's first edge exceeds Scale * RowGapFactor, and a final row always added.
        /// </summary>
        public void BuildSecondValueSegments() {
            // Runs only when gate 7696 is on, the opposite test from BuildValueSegments; both
            // write the same Groups and RowCount, so whichever runs last decides the rows.
            if (FeatureFlags2.FeatureGate.IsEnabled(7696)) {
                RowCount = -1;
                System.Array.Resize(ref Groups, RowCount + 1);
                // As in BuildValueSegments, index 0 is read at once, so at least one edge must
                // exist.
                double lastY = HorizontalEdges[0].GetY();
                int startIndex = 0;
                for (int i = 0; i <= HorizontalCount; i++) {
                    if (lastY - HorizontalEdges[i].GetY() > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor) {
                        RowCount += 1;
                        System.Array.Resize(ref Groups, RowCount + 1);
                        int endIndex = i - 1;
                        // Each DrawingSamples2 gets the whole HorizontalEdges array plus an
                        // inclusive index range, not a sub-array.
                        Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, startIndex, endIndex);
                        startIndex = i;
                        lastY = HorizontalEdges[i].GetY();
                    }
                }
                RowCount += 1;
                System.Array.Resize(ref Groups, RowCount + 1);
                // The last row closes at HorizontalCount; with no split at all, it spans every
                // edge.
                Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, startIndex, HorizontalCount);
            }
        }
        /// <summary>
        /// Forwards to ShowDistancePrompt.
        /// </summary>
        public static void RunMeasureSetup() {
            ShowDistancePrompt();
        }
        /// <summary>
        /// Adds one three-vertex lightweight polyline to model space when gate 7700 is off.
        /// </summary>
        public static void AddPolyline() {
            if (!FeatureFlags2.FeatureGate.IsEnabled(7700)) {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Polyline disconsolatePolyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    disconsolatePolyline.SetDatabaseDefaults();
                    // AddVertexAt takes the index, a 2D point, the bulge, and the start and end
                    // widths of the segment that begins at that vertex.
                    disconsolatePolyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(34.63, 248.211), 79.166, 97.19, 209.62);
                    disconsolatePolyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(141.244, 12.105), 166.3, 247.216, 243.178);
                    disconsolatePolyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(101.13, 161.156), 163.189, 3.99, 42.189);
                    // The polyline is left open, so the bulge and widths given on the last vertex
                    // shape no segment.
                    blockTableRecord.AppendEntity(disconsolatePolyline);
                    transaction.AddNewlyCreatedDBObject(disconsolatePolyline, true);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to BuildSegments2.
        /// </summary>
        public void RunPointSetup() {
            BuildSegments2();
        }
        /// <summary>
        /// Returns HasEnoughSegments unchanged; CheckSegmentsReady gives the same result.
        /// </summary>
        public bool CheckState() {
            return HasEnoughSegments();
        }
        public bool CheckSegmentsReady() {
            return HasEnoughSegments();
        }
        /// <summary>
        /// Forwards to RunGridSetup.
        /// </summary>
        public static void RunFinalStep() {
            RunGridSetup();
        }
        /// <summary>
        /// Forwards to RunLayerDemo.
        /// </summary>
        public static void RunCleanup() {
            RunLayerDemo();
        }
        /// <summary>
        /// Returns a fixed three-digit string; there is no gate check, so the result never depends
        /// on FeatureGate.
        /// </summary>
        public static string GetDigitsText() {
            byte[] byteArray;
            byteArray = new byte[] { 50, // '2'
            52, // '4'
            49  // '1'
            };
            // UTF8 maps each of these single bytes to one character.
            return System.Text.Encoding.UTF8.GetString(byteArray);
        }
        /// <summary>
        /// Forwards to CreateOffLayerWithCircle.
        /// </summary>
        public static void RunExportStep() {
            CreateOffLayerWithCircle();
        }
        /// <summary>
        /// Forwards to RunO0gStep.
        /// </summary>
        public static void RunSecondaryStep() {
            RunO0gStep();
        }
        /// <summary>
        /// Decodes a fixed byte array with the encoding from GetCodePage(52), as GetUtf16Text does.
        /// </summary>
        public static string GetUtf16Path() {
            byte[] byteArray = null;
            // Filled only when gate 7708 is off; as in GetUtf16Text, each byte is followed by a
            // zero.
            if (!FeatureFlags2.FeatureGate.IsEnabled(7708)) {
                byteArray = new byte[] {
            99,
            0,
            58,
            0,
            92,
            0,
            109,
            0,
            121,
            0,
            32,
            0,
            100,
            0,
            111,
            0,
            99,
            0,
            117,
            0,
            109,
            0,
            101,
            0,
            110,
            0,
            116,
            0,
            115,
            0,
            92,
            0
        };
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(byteArray);
        }
    }
}
