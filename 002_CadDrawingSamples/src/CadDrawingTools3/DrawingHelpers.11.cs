/*
 * Adds sample entities to the model space of the active AutoCAD drawing, rewrites the current
 * linetype's description, loads tolerance settings from a keyed map, and returns text decoded from
 * fixed byte tables. Each method that draws starts its own transaction on the active document's
 * database, opens the block table for read and model space for write, then appends and registers
 * each new entity before committing. Many methods first ask FeatureFlags2.FeatureGate about a
 * numbered gate: some draw only when it is enabled, others return early when it is, and the
 * byte-table getters build their table only when it is not. Several parameterless methods only
 * forward to other helpers of this partial class.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingTools3
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Places three single-line texts one above another, each with a different horizontal
        /// justification, plus a point marker at each text's alignment point; nothing is drawn
        /// unless gate 5940 is enabled.
        /// </summary>
        public static void DrawTextLabels()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(5940))
            {
                Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                // The using block disposes the transaction; if an exception is thrown before
                // Commit, disposal ends it uncommitted and none of the new entities stay in the
                // drawing.
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space must be opened ForWrite, because AppendEntity changes the
                    // record.
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    string[] labels = { GetLeftKeyword(), DecodeLabelThree(), GetRightLabel() };
                    // The values are cast to TextHorizontalMode below: 0 is TextLeft, 1 is
                    // TextCenter, 2 is TextRight, so the first label is left-justified and the
                    // other two are centered and right-justified.
                    int[] modes = { 0, 1, 2 };
                    Point3d position = new Point3d(186.15, 58.181, 138.32);
                    Point3d alignmentPoint = new Point3d(40.134, 60.195, 166.158);
                    int modeIndex = 0;
                    // modeIndex advances in step with labels, so labels and modes must stay the
                    // same length or modes[modeIndex] throws IndexOutOfRangeException.
                    foreach (string label in labels)
                    {
                        DBText text = new DBText();
                        text.SetDatabaseDefaults();
                        text.Position = position;
                        text.Height = 44.4;
                        text.TextString = label;
                        text.HorizontalMode = (TextHorizontalMode)modes[modeIndex];
                        // Left-justified text is placed by Position alone; any other horizontal
                        // mode is placed by AlignmentPoint, so it is assigned only for those
                        // modes.
                        if (text.HorizontalMode > TextHorizontalMode.TextLeft)
                        {
                            text.AlignmentPoint = alignmentPoint;
                        }
                        modelSpace.AppendEntity(text);
                        // Registering the new object with the transaction lets it commit or abort
                        // with the transaction; an appended entity that is not registered is not
                        // managed by it.
                        transaction.AddNewlyCreatedDBObject(text, true);
                        // The marker shows where the alignment point lies. For the first,
                        // left-justified label the text ignores that point, but the marker is
                        // still drawn at (40.134, 60.195, 166.158).
                        DBPoint point = new DBPoint(alignmentPoint);
                        point.SetDatabaseDefaults();
                        point.ColorIndex = 205;
                        modelSpace.AppendEntity(point);
                        transaction.AddNewlyCreatedDBObject(point, true);
                        // Each step raises Y by 86.16 and sets Z to 245.127, so the later labels
                        // sit at (186.15, 144.341, 245.127) and (186.15, 230.501, 245.127).
                        position = new Point3d(position.X, position.Y + 86.16, 245.127);
                        // From the second label on, the alignment point equals the new position,
                        // so those markers land on the same coordinates as the text positions.
                        alignmentPoint = position;
                        modeIndex++;
                    }
                    // The system variable is set inside the transaction, just before the commit
                    // that saves the new entities.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable(GetAsciiKeyA(), 49);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// The byte table exists only when gate 5944 is disabled; otherwise bytes stays null. The
        /// text encoding is the one FeatureGate.GetCodePage(52) selects.
        /// </summary>
        public static string GetUtf16LabelOne()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5944))
                bytes = new byte[] { 67, 0, 101, 0, 110, 0, 116, 0, 101, 0, 114, 0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Only forwards to AddLeaderToModelSpace; it draws no text itself.
        /// </summary>
        public static void RunTextLabelSample()
        {
            AddLeaderToModelSpace();
        }

        /// <summary>
        /// Draws two circles and a yellow-shifted copy of each, only when gate 5948 is enabled.
        /// </summary>
        public static void DrawCircleCopies2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(5948))
            {
                Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle firstCircle = new Circle();
                    firstCircle.SetDatabaseDefaults();
                    firstCircle.Center = new Point3d(96.222, 15.85, 164.11);
                    firstCircle.Radius = 90.25;
                    modelSpace.AppendEntity(firstCircle);
                    transaction.AddNewlyCreatedDBObject(firstCircle, true);
                    Circle secondCircle = new Circle();
                    secondCircle.SetDatabaseDefaults();
                    secondCircle.Center = new Point3d(124.182, 131.187, 184.139);
                    secondCircle.Radius = 43.13;
                    modelSpace.AppendEntity(secondCircle);
                    transaction.AddNewlyCreatedDBObject(secondCircle, true);
                    // The collection holds only the two circles just created, so the loop makes
                    // exactly two copies.
                    DBObjectCollection circles = new DBObjectCollection();
                    circles.Add(firstCircle);
                    circles.Add(secondCircle);
                    foreach (Entity entity in circles)
                    {
                        // The clone is not yet in the database, so it has to be appended to model
                        // space and registered with the transaction like any new entity.
                        Entity copy = entity.Clone() as Entity;
                        copy.ColorIndex = 51;
                        // The displacement moves the whole copy. The first copy's center becomes
                        // (96.222 + 179.75, 15.85 + 93.162, 164.11 + 120.133) = (275.972, 109.012,
                        // 284.243); its radius stays 90.25.
                        copy.TransformBy(Matrix3d.Displacement(new Vector3d(179.75, 93.162, 120.133)));
                        modelSpace.AppendEntity(copy);
                        transaction.AddNewlyCreatedDBObject(copy, true);
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Same pattern as DrawCircleCopies2 with other coordinates and color, but the gate is
        /// inverted: it draws only when gate 5952 is disabled.
        /// </summary>
        public static void DrawOffsetCircleCopies()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(5952))
                return;
            Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle firstCircle = new Circle();
                firstCircle.SetDatabaseDefaults();
                firstCircle.Center = new Point3d(50.5, 23.172, 117.247);
                firstCircle.Radius = 60.74;
                modelSpace.AppendEntity(firstCircle);
                transaction.AddNewlyCreatedDBObject(firstCircle, true);
                Circle secondCircle = new Circle();
                secondCircle.SetDatabaseDefaults();
                secondCircle.Center = new Point3d(207.214, 70.35, 130.48);
                secondCircle.Radius = 123.249;
                modelSpace.AppendEntity(secondCircle);
                transaction.AddNewlyCreatedDBObject(secondCircle, true);
                DBObjectCollection circles = new DBObjectCollection();
                circles.Add(firstCircle);
                circles.Add(secondCircle);
                foreach (Entity entity in circles)
                {
                    Entity copy = entity.Clone() as Entity;
                    copy.ColorIndex = 76;
                    // The first copy's center moves to (50.5 + 234.247, 23.172 + 32.22, 117.247 +
                    // 220.11) = (284.747, 55.392, 337.357).
                    copy.TransformBy(Matrix3d.Displacement(new Vector3d(234.247, 32.22, 220.11)));
                    modelSpace.AppendEntity(copy);
                    transaction.AddNewlyCreatedDBObject(copy, true);
                }
                transaction.Commit();
            }
        }

        public static void InvokeDeferredRefresh()
        {
            RunDeferredRefresh();
        }

        public static string GetShortCodeString()
        {
            // No gate here; the same fixed bytes are always decoded with the encoding that
            // GetCodePage(52) selects.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[] { 65, 0, 66, 0, 67, 0 });
        }

        /// <summary>
        /// Overwrites the description of whichever linetype is current in the drawing, not of a
        /// linetype looked up by name, with no gate check.
        /// </summary>
        public static void SetLinetypeDescription2()
        {
            Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                // Celtype holds the ObjectId of the current linetype; it is opened ForWrite
                // because its description is changed.
                LinetypeTableRecord linetype = transaction.GetObject(database.Celtype, OpenMode.ForWrite) as LinetypeTableRecord;
                linetype.AsciiDescription = DecodeLabelNine();
                transaction.Commit();
            }
        }

        public static string GetLinetypeNameString()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5956))
                bytes = new byte[] { 76, 0, 105, 0, 110, 0, 101, 0, 83, 0, 108, 0, 97, 0, 110, 0, 116, 0, 84, 0, 111, 0, 108, 0, 101, 0, 114, 0, 97, 0, 110, 0, 99, 0, 101, 0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetTextBasePointName2()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5960))
                bytes = new byte[] { 84, 0, 101, 0, 120, 0, 116, 0, 66, 0, 97, 0, 115, 0, 101, 0, 80, 0, 111, 0, 105, 0, 110, 0, 116, 0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void RunTextBasePointSample()
        {
            InvokeWaStep();
        }

        public static string GetTextBasePointNameAscii()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5964))
                bytes = new byte[] { 84, 101, 120, 116, 66, 97, 115, 101, 80, 111, 105, 110, 116 };
            // Unlike the two-byte-per-entry tables above, this table has one byte per entry and
            // uses the encoding chosen by GetCodePage(170).
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static string GetDiffRowConnectorName()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5968))
                bytes = new byte[] { 68, 105, 102, 102, 82, 111, 119, 67, 111, 110, 110, 101, 99, 116, 111, 114 };
            // UTF-8 decodes bytes below 128 one byte per character, so the result has one
            // character per table entry.
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public static string GetTextStyleNameUtf7()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5972))
                bytes = new byte[] { 82, 97, 110, 103, 101, 84, 101, 120, 116, 83, 116, 121, 108, 101 };
            // The UTF-7 decoder reads this table, whose bytes are all below 128, and the result is
            // later used as a settings key in LoadSettingsFromDictionary.
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static string GetShortCodeStringAlt()
        {
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[] { 65, 0, 66, 0, 67, 0 });
        }

        public static string GetPointModeVariableName()
        {
            // Always decodes the same six bytes with UTF-7; no gate check.
            return System.Text.Encoding.UTF7.GetString(new byte[] { 80, 68, 77, 79, 68, 69 });
        }

        public static void RunLeaderSample()
        {
            InvokeU9Step();
        }

        public static void RunTextStyleSample()
        {
            RunSixthStage();
        }

        public static void RunOffsetStep()
        {
            DrawLeaderWithArrow();
        }

        public static string GetTextStyleNameAlt()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5976))
                bytes = new byte[] { 84, 0, 101, 0, 120, 0, 116, 0, 66, 0, 97, 0, 115, 0, 101, 0, 80, 0, 111, 0, 105, 0, 110, 0, 116, 0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void RunDimensionSample()
        {
            RunDimensionStep();
        }

        /// <summary>
        /// Draws a three-vertex leader with an arrowhead, unless gate 5980 is enabled, in which
        /// case it returns at once.
        /// </summary>
        public static void DrawLeaderWithArrow()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(5980))
                return;
            Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Leader leader = new Leader();
                leader.SetDatabaseDefaults();
                // Vertices are joined in the order they are appended, giving two segments; the
                // arrowhead sits at this first vertex.
                leader.AppendVertex(new Point3d(5.102, 192.96, 5.19));
                leader.AppendVertex(new Point3d(155.195, 130.76, 196.205));
                leader.AppendVertex(new Point3d(59.9, 203.76, 14.38));
                leader.HasArrowHead = true;
                modelSpace.AppendEntity(leader);
                transaction.AddNewlyCreatedDBObject(leader, true);
                transaction.Commit();
            }
        }

        public static string GetInsertStringUtf32()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5984))
                bytes = new byte[] { 73, 0, 0, 0, 115, 0, 0, 0, 82, 0, 0, 0, 101, 0, 0, 0, 112, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 116, 0, 0, 0 };
            // UTF-32 reads four bytes per character, so the 32-byte table gives eight characters.
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Copies values from SettingsMap into the static Settings.Tolerances fields, only when
        /// gate 5988 is enabled. Each key comes from a helper in this class, and the value is
        /// converted according to the field's type.
        /// </summary>
        public static void LoadSettingsFromDictionary()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(5988))
            {
                // Casting an int to an enum does not check it against the defined members, so an
                // out-of-range stored number is kept as is rather than rejected.
                Settings.Tolerances.Target = (Settings.Tolerances.OutputTarget)System.Convert.ToInt32(SettingsMap[GetConvertModeName2()]);
                Settings.Tolerances.CurrentDrawingMode = (Settings.Tolerances.DrawingMode)System.Convert.ToInt32(SettingsMap[BuildUtf32LabelF()]);
                Settings.Tolerances.CurrentHatchStyle = (Settings.Tolerances.HatchStyle)System.Convert.ToInt32(SettingsMap[GetTextBasePointName3()]);
                Settings.Tolerances.RowGapFactor = System.Convert.ToDouble(SettingsMap[GetUtf7TextA()]);
                Settings.Tolerances.AlignmentTolerance = System.Convert.ToDouble(SettingsMap[DecodeUnicodeLabelA()]);
                Settings.Tolerances.MinLength = System.Convert.ToDouble(SettingsMap[GetUtf8TextH()]);
                Settings.Tolerances.FourthTolerance = System.Convert.ToDouble(SettingsMap[BuildCodePageStringThree()]);
                Settings.Tolerances.TextStyleName = SettingsMap[DecodeUtf8LabelB()];
                // The stored separator has each occurrence of the two-part text from
                // GetBackslashText4 and GetSingleCharText replaced by the value GetCodePage(36828)
                // returns.
                Settings.Tolerances.Separator = SettingsMap[GetConnectorLabel()].Replace(GetBackslashText4() + GetSingleCharText(), FeatureFlags2.FeatureGate.GetCodePage(36828));
                Settings.Tolerances.Mode = (Settings.Tolerances.ExcelMode)System.Convert.ToInt32(SettingsMap[GetProcessName()]);
                Settings.Tolerances.Append = (Settings.Tolerances.AppendAxis)System.Convert.ToInt32(SettingsMap[BuildUtf32StringTwo()]);
                Settings.Tolerances.WidthFactor = System.Convert.ToDouble(SettingsMap[GetTextRelationName()]);
                // The key for TextFormat is produced by GetTextStyleNameUtf7 in this file, so that
                // method's table and encoding must stay as they are to keep matching the stored
                // key.
                Settings.Tolerances.TextFormat = System.Convert.ToInt32(SettingsMap[GetTextStyleNameUtf7()]);
                Settings.Tolerances.HAlign = (Settings.Tolerances.HorizontalAlign)System.Convert.ToInt32(SettingsMap[BuildUtf32LabelE()]);
                Settings.Tolerances.VAlign = (Settings.Tolerances.VerticalAlign)System.Convert.ToInt32(SettingsMap[GetUnicodeLabel()]);
                // Convert.ToBoolean accepts only "True" or "False", ignoring case and surrounding
                // white space; any other text throws FormatException.
                Settings.Tolerances.DrawBorders = System.Convert.ToBoolean(SettingsMap[GetAssemblyTextA()]);
                Settings.Tolerances.ExportColors = System.Convert.ToBoolean(SettingsMap[GetUtf8TextA()]);
                Settings.Tolerances.ReportEnabled = System.Convert.ToBoolean(SettingsMap[DecodeEncodedTextB()]);
            }
        }

        /// <summary>
        /// Only forwards to RunDefaultSample; it does not call LoadSettingsFromDictionary.
        /// </summary>
        public static void RunSettingsLoad()
        {
            RunDefaultSample();
        }

        /// <summary>
        /// Passes the name and value straight on to SetXmlNodeValue.
        /// </summary>
        public static void AddSettingEntry(string name, string value)
        {
            SetXmlNodeValue(name, value);
        }

        public static string GetSystemVariableNameUtf32()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5992))
                bytes = new byte[] { 67, 0, 0, 0, 111, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 100, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 97, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 83, 0, 0, 0, 121, 0, 0, 0, 115, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 109, 0, 0, 0 };
            // As with the other UTF-32 table, four bytes make each character; bytes stays null
            // when gate 5992 is enabled.
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static string GetTextPointNameAscii()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5996))
                bytes = new byte[] { 84, 0, 101, 0, 120, 0, 116, 0, 66, 0, 97, 0, 115, 0, 101, 0, 80, 0, 111, 0, 105, 0, 110, 0, 116, 0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Only forwards to RunHatchAction.
        /// </summary>
        public static void RunPointSample()
        {
            RunHatchAction();
        }

        public static string GetConvertModeNameUtf7()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6000))
                bytes = new byte[] { 67, 111, 110, 118, 101, 114, 116, 77, 111, 100, 101 };
            // Gate 6000 controls whether the table is built; decoding uses UTF-7 as in
            // GetTextStyleNameUtf7.
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
    }
}
