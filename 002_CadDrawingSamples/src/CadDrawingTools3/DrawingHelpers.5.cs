/*
 * Groups static helpers of DrawingHelpers that copy stored settings into Settings.Tolerances,
 * write one value into the XML configuration, add sample entities to the active drawing's model
 * space, and build text keys by decoding byte arrays. Most getters build their array only while
 * their FeatureGate number is off. LoadConfiguration looks up SettingsMap with keys returned by
 * key-building methods and converts each entry to the type of its target field. The many Run
 * methods each forward to one other routine, so several entry points can reach the same drawing
 * code. SetConfigValue changes ConfigDocument in memory before saving it to ConfigPath.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using System.Resources;
using System.Text;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using System.Management;
using System.ServiceModel;
using Acad = Autodesk.AutoCAD.ApplicationServices.Core.Application;
namespace CadDrawingTools3
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Copies the stored settings into Settings.Tolerances, one field per SettingsMap key. Each
        /// key string comes from a separate method, so renaming a key means changing that method.
        /// Integer entries are cast to enums without a range check, so a stored 7 becomes enum
        /// value 7 even if no member has it. The assignments run in order, and a value that fails
        /// to convert throws at that line, leaving the fields above it updated and those below
        /// unchanged.
        /// </summary>
        public static void LoadConfiguration()
        {
            // Loading is skipped entirely when gate 5184 is on, so Settings.Tolerances keeps
            // whatever values it held before.
            if (FeatureFlags2.FeatureGate.IsEnabled(5184)) return;
            Settings.Tolerances.Target = (Settings.Tolerances.OutputTarget)Convert.ToInt32(SettingsMap[GetConvertModeName2()]);
            Settings.Tolerances.CurrentDrawingMode = (Settings.Tolerances.DrawingMode)Convert.ToInt32(SettingsMap[BuildUtf32LabelF()]);
            Settings.Tolerances.CurrentHatchStyle = (Settings.Tolerances.HatchStyle)Convert.ToInt32(SettingsMap[GetTextBasePointName2()]);
            Settings.Tolerances.RowGapFactor = Convert.ToDouble(SettingsMap[BuildCodePageLabelA()]);
            Settings.Tolerances.AlignmentTolerance = Convert.ToDouble(SettingsMap[DecodeUtf7Text()]);
            Settings.Tolerances.MinLength = Convert.ToDouble(SettingsMap[GetCodePageSheetName()]);
            Settings.Tolerances.FourthTolerance = Convert.ToDouble(SettingsMap[GetTitleLabelUtf32()]);
            Settings.Tolerances.TextStyleName = SettingsMap[DecodeUtf8LabelB()];
            // The stored separator has a two-character sequence, the GetBackslashText5 string
            // followed by the GetSingleCharText string, swapped for the string FeatureGate returns
            // for 36828. Every occurrence is replaced, not just the first.
            Settings.Tolerances.Separator = SettingsMap[DecodeUtf7Word()].Replace(GetBackslashText5() + GetSingleCharText(), FeatureFlags2.FeatureGate.GetCodePage(36828));
            Settings.Tolerances.Mode = (Settings.Tolerances.ExcelMode)Convert.ToInt32(SettingsMap[GetProcessName()]);
            Settings.Tolerances.Append = (Settings.Tolerances.AppendAxis)Convert.ToInt32(SettingsMap[DecodeLabelSix()]);
            Settings.Tolerances.WidthFactor = Convert.ToDouble(SettingsMap[GetColumnWidthKey()]);
            Settings.Tolerances.TextFormat = Convert.ToInt32(SettingsMap[DecodeUtf32TitleA()]);
            Settings.Tolerances.HAlign = (Settings.Tolerances.HorizontalAlign)Convert.ToInt32(SettingsMap[BuildUtf32LabelE()]);
            Settings.Tolerances.VAlign = (Settings.Tolerances.VerticalAlign)Convert.ToInt32(SettingsMap[DecodeLabelG()]);
            // Convert.ToBoolean accepts True and False in any letter case and throws
            // FormatException for other text such as 1 or yes.
            Settings.Tolerances.DrawBorders = Convert.ToBoolean(SettingsMap[GetAssemblyTextA()]);
            Settings.Tolerances.ExportColors = Convert.ToBoolean(SettingsMap[GetUtf7Token()]);
            Settings.Tolerances.ReportEnabled = Convert.ToBoolean(SettingsMap[DecodeEncodedTextB()]);
        }

        /// <summary>
        /// Forwards to RunSetupStepB2 with nothing done before or after; the other Run methods in
        /// this class follow the same single-call shape.
        /// </summary>
        public static void RunSetupStep()
        {
            RunSetupStepB2();
        }

        /// <summary>
        /// One of four entry points, with RunRecalculateStep, RunRefreshStep2 and RunLayoutStep,
        /// that all lead to AddFeatureControlFrame, so each call can add another frame to the
        /// drawing.
        /// </summary>
        public static void RunPrimaryStep()
        {
            AddFeatureControlFrame();
        }

        /// <summary>
        /// Has no FeatureGate check, so its one-byte array is always built and decoded with UTF-7.
        /// </summary>
        public static string GetNText()
        {
            byte[] bytes = new byte[1]
            {
                110
            };
            return Encoding.UTF7.GetString(bytes);
        }

        public static void RunSecondaryStep()
        {
            RunSetupStepC();
        }

        public static void RunTertiaryStep3()
        {
            RunStepFive();
        }

        public static void RunPreparationSteps()
        {
            AddTwoCirclesWithCopies();
            ShowGreeting();
        }

        /// <summary>
        /// The array holds UTF-32 little-endian code units at four bytes per character, so 92 bytes
        /// decode to 23 characters. When gate 5192 is on, obj stays null and Encoding.GetString
        /// throws ArgumentNullException instead of returning a key.
        /// </summary>
        public static string GetTextRelationWidthKey()
        {
            byte[] obj = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5192))
            {
                obj = new byte[92]
                {
                    84, 0, 0, 0, 101, 0, 0, 0, 120, 0,
                    0, 0, 116, 0, 0, 0, 82, 0, 0, 0,
                    101, 0, 0, 0, 108, 0, 0, 0, 97, 0,
                    0, 0, 116, 0, 0, 0, 105, 0, 0, 0,
                    111, 0, 0, 0, 110, 0, 0, 0, 67, 0,
                    0, 0, 111, 0, 0, 0, 108, 0, 0, 0,
                    117, 0, 0, 0, 109, 0, 0, 0, 110, 0,
                    0, 0, 87, 0, 0, 0, 105, 0, 0, 0,
                    100, 0, 0, 0, 116, 0, 0, 0, 104, 0,
                    0, 0
                };
            }
            return Encoding.UTF32.GetString(obj);
        }

        /// <summary>
        /// Decoded as UTF-7. With gate 5196 on the array is never created, and the decode on the
        /// return line throws ArgumentNullException.
        /// </summary>
        public static string GetTextBasePointName3()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5196))
            {
                bytes = new byte[13]
                {
                    84, 101, 120, 116, 66, 97, 115, 101, 80, 111,
                    105, 110, 116
                };
            }
            return Encoding.UTF7.GetString(bytes);
        }

        public static void RunFinalizeStep2()
        {
            RunStepY();
        }

        public static void RunCleanupStep()
        {
            RunCommandK();
        }

        public static void SetConfigValue(string xpath, string value)
        {
            // The path is evaluated relative to the root element. It may match an element, an
            // attribute or a text node: InnerText replaces the text of each.
            XmlNode xmlNode = ConfigDocument.DocumentElement.SelectSingleNode(xpath);
            // SelectSingleNode returns only the first match in document order, or null when
            // nothing matches. In that case this line throws NullReferenceException and nothing is
            // saved.
            xmlNode.InnerText = value;
            // The whole document is written back on every call, so setting ten values means ten
            // saves. If Save throws, the new text stays in ConfigDocument in memory but is not
            // written to the file.
            ConfigDocument.Save(ConfigPath);
        }

        /// <summary>
        /// Twenty UTF-32 bytes give five characters. With gate 5200 on, obj stays null and the
        /// decode throws.
        /// </summary>
        public static string GetRightLabel()
        {
            byte[] obj = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5200))
            {
                obj = new byte[20]
                {
                    82, 0, 0, 0, 105, 0, 0, 0, 103, 0,
                    0, 0, 104, 0, 0, 0, 116, 0, 0, 0
                };
            }
            return Encoding.UTF32.GetString(obj);
        }

        /// <summary>
        /// The result depends on the encoding that Encoding.GetEncoding resolves from
        /// FeatureGate.GetCodePage(52). GetApplyTextColorLabel holds the same array and decoding
        /// but checks gate 5216 instead of 5204.
        /// </summary>
        public static string GetApplyTextColorName()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5204))
            {
                bytes = new byte[32]
                {
                    73, 0, 115, 0, 65, 0, 112, 0, 112, 0,
                    108, 0, 121, 0, 84, 0, 101, 0, 120, 0,
                    116, 0, 67, 0, 111, 0, 108, 0, 111, 0,
                    114, 0
                };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void RunUpdateStep()
        {
            RunStepT();
        }

        /// <summary>
        /// Plain UTF-8 decode guarded by gate 5208. A null array left by the gate makes the decode
        /// throw ArgumentNullException.
        /// </summary>
        public static string GetTextRelationColumnWidth()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5208))
            {
                bytes = new byte[23]
                {
                    84, 101, 120, 116, 82, 101, 108, 97, 116, 105,
                    111, 110, 67, 111, 108, 117, 109, 110, 87, 105,
                    100, 116, 104
                };
            }
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Forwards to AddOrdinateDimension2 only.
        /// </summary>
        public static void RunDimensionStep2()
        {
            AddOrdinateDimension2();
        }

        /// <summary>
        /// Decoded with the encoding from FeatureGate.GetCodePage(170), the same lookup
        /// GetVerticalAlignmentLabel and GetExteriorWallLabel use.
        /// </summary>
        public static string GetRangeTextStyleName()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5212))
            {
                bytes = new byte[14]
                {
                    82, 97, 110, 103, 101, 84, 101, 120, 116, 83,
                    116, 121, 108, 101
                };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static string GetApplyTextColorLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5216))
            {
                bytes = new byte[32]
                {
                    73, 0, 115, 0, 65, 0, 112, 0, 112, 0,
                    108, 0, 121, 0, 84, 0, 101, 0, 120, 0,
                    116, 0, 67, 0, 111, 0, 108, 0, 111, 0,
                    114, 0
                };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Has no gate and always returns the one-byte UTF-8 string that LoadConfiguration puts in
        /// front of the GetSingleCharText string to form the sequence replaced in the separator.
        /// </summary>
        public static string GetBackslashText5()
        {
            byte[] bytes = new byte[1]
            {
                92
            };
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// With gate 5220 on, the array stays null and the UTF-8 decode throws
        /// ArgumentNullException.
        /// </summary>
        public static string GetConverterModeName2()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5220))
            {
                bytes = new byte[11]
                {
                    67, 111, 110, 118, 101, 114, 116, 77, 111, 100,
                    101
                };
            }
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// RunRoutineStep and RunExportStep are plain forwards, to InvokeSecondaryRoutine and
        /// RunSetupStepH respectively.
        /// </summary>
        public static void RunRoutineStep()
        {
            InvokeSecondaryRoutine();
        }

        public static void RunExportStep()
        {
            RunSetupStepH();
        }

        /// <summary>
        /// Sixteen bytes decoded through the same GetCodePage(52) lookup as the ApplyTextColor
        /// getters, behind gate 5224.
        /// </summary>
        public static string GetReportName()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5224))
            {
                bytes = new byte[16]
                {
                    73, 0, 115, 0, 82, 0, 101, 0, 112, 0,
                    111, 0, 114, 0, 116, 0
                };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Same body as RunPrimaryStep, so each call may add one more feature control frame.
        /// </summary>
        public static void RunRecalculateStep()
        {
            AddFeatureControlFrame();
        }

        public static void RunRefreshStep2()
        {
            AddFeatureControlFrame();
        }

        /// <summary>
        /// UTF-7 decode of a sixteen-byte array behind gate 5228.
        /// </summary>
        public static string GetIgnoreShortLinesKey()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5228))
            {
                bytes = new byte[16]
                {
                    73, 103, 110, 111, 114, 101, 83, 104, 111, 114,
                    116, 76, 105, 110, 101, 115
                };
            }
            return Encoding.UTF7.GetString(bytes);
        }

        public static void RunLayoutStep()
        {
            AddFeatureControlFrame();
        }

        /// <summary>
        /// The gate test is the reverse of the one in DrawSamplePolyline and LoadConfiguration: the
        /// frame is added only while gate 5232 is on.
        /// </summary>
        public static void AddFeatureControlFrame()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(5232)) return;
            // Requires an active document. With none, MdiActiveDocument is null and this line
            // throws before any transaction starts.
            Database database = Acad.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                // The block table is opened only for reading, to look up the model-space record.
                // Model space itself must be opened ForWrite because AppendEntity changes it.
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                FeatureControlFrame featureControlFrame = new FeatureControlFrame();
                // SetDatabaseDefaults gives the new frame the database's current layer, color,
                // linetype and other defaults before its own properties are set.
                featureControlFrame.SetDatabaseDefaults();
                featureControlFrame.Text = GetCodePageWideTemplate();
                // Fixed location with a nonzero Z, so the frame does not sit on the XY plane.
                featureControlFrame.Location = new Autodesk.AutoCAD.Geometry.Point3d(174.34, 68.55, 155.49);
                // AppendEntity must come before AddNewlyCreatedDBObject, and Commit must follow.
                // If the using block ends without Commit, the transaction is aborted and the frame
                // is discarded.
                blockTableRecord.AppendEntity(featureControlFrame);
                transaction.AddNewlyCreatedDBObject(featureControlFrame, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Same bytes as GetVerticalAlignmentLabel, but decoded as UTF-7 and guarded by gate 5236
        /// rather than 5252, so the two results need not match.
        /// </summary>
        public static string GetVerticalAlignmentName()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5236))
            {
                bytes = new byte[17]
                {
                    86, 101, 114, 116, 105, 99, 65, 108, 97, 108,
                    105, 103, 110, 109, 101, 110, 116
                };
            }
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// 84 UTF-32 bytes give 21 characters. With gate 5240 on, obj stays null and the decode
        /// throws.
        /// </summary>
        public static string GetHorizontalAlignmentName()
        {
            byte[] obj = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5240))
            {
                obj = new byte[84]
                {
                    72, 0, 0, 0, 111, 0, 0, 0, 114, 0,
                    0, 0, 105, 0, 0, 0, 122, 0, 0, 0,
                    111, 0, 0, 0, 110, 0, 0, 0, 116, 0,
                    0, 0, 97, 0, 0, 0, 108, 0, 0, 0,
                    65, 0, 0, 0, 108, 0, 0, 0, 97, 0,
                    0, 0, 108, 0, 0, 0, 105, 0, 0, 0,
                    103, 0, 0, 0, 110, 0, 0, 0, 109, 0,
                    0, 0, 101, 0, 0, 0, 110, 0, 0, 0,
                    116, 0, 0, 0
                };
            }
            return Encoding.UTF32.GetString(obj);
        }

        public static void RunTableStep()
        {
            RunPostProcess();
        }

        /// <summary>
        /// 72 bytes at four per character give 18 characters. Gate 5244 works as in the other
        /// UTF-32 getters.
        /// </summary>
        public static string GetLineSlantToleranceName()
        {
            byte[] obj = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5244))
            {
                obj = new byte[72]
                {
                    76, 0, 0, 0, 105, 0, 0, 0, 110, 0,
                    0, 0, 101, 0, 0, 0, 83, 0, 0, 0,
                    108, 0, 0, 0, 97, 0, 0, 0, 110, 0,
                    0, 0, 116, 0, 0, 0, 84, 0, 0, 0,
                    111, 0, 0, 0, 108, 0, 0, 0, 101, 0,
                    0, 0, 114, 0, 0, 0, 97, 0, 0, 0,
                    110, 0, 0, 0, 99, 0, 0, 0, 101, 0,
                    0, 0
                };
            }
            return Encoding.UTF32.GetString(obj);
        }

        /// <summary>
        /// Adds one closed six-vertex polyline to model space when gate 5248 is off. The gate sense
        /// matches LoadConfiguration and is the opposite of AddFeatureControlFrame.
        /// </summary>
        public static void DrawSamplePolyline()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(5248)) return;
            Database database = Acad.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Polyline p = new Polyline();
                p.SetDatabaseDefaults();
                // AddVertexAt needs an index from 0 to the current vertex count, so these calls
                // must stay in ascending order. Zero bulge and zero widths make every segment
                // straight and thin.
                p.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(1.0, 2.0), 0.0, 0.0, 0.0);
                p.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(1.0, 3.0), 0.0, 0.0, 0.0);
                p.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(2.0, 3.0), 0.0, 0.0, 0.0);
                p.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(3.0, 3.0), 0.0, 0.0, 0.0);
                p.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(4.0, 4.0), 0.0, 0.0, 0.0);
                p.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(4.0, 2.0), 0.0, 0.0, 0.0);
                // Closing adds a sixth segment, from the last vertex back to the first.
                p.Closed = true;
                // Scaling by 0.5 about (4, 4.25) halves each vertex's distance from that point.
                // For example, (1, 2) becomes (4 + 0.5 × (1 − 4), 4.25 + 0.5 × (2 − 4.25)) = (2.5,
                // 3.125), and (4, 4) moves to (4, 4.125).
                p.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(0.5, new Autodesk.AutoCAD.Geometry.Point3d(4.0, 4.25, 0.0)));
                blockTableRecord.AppendEntity(p);
                transaction.AddNewlyCreatedDBObject(p, addToTransaction: true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Decoded with the GetCodePage(170) encoding, behind gate 5252.
        /// </summary>
        public static string GetVerticalAlignmentLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5252))
            {
                bytes = new byte[17]
                {
                    86, 101, 114, 116, 105, 99, 65, 108, 97, 108,
                    105, 103, 110, 109, 101, 110, 116
                };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to SaveSettings. RunCommitStep2 below likewise forwards to RunMaintenance.
        /// </summary>
        public static void RunSaveStep()
        {
            SaveSettings();
        }

        public static void RunCommitStep2()
        {
            RunMaintenance();
        }

        /// <summary>
        /// A 13-byte array decoded through the GetCodePage(170) encoding. With gate 5256 on, the
        /// decode throws.
        /// </summary>
        public static string GetExteriorWallLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(5256))
            {
                bytes = new byte[13]
                {
                    69, 120, 116, 101, 114, 105, 111, 114, 32, 87,
                    97, 108, 108
                };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Startup only draws the sample polyline, so it adds nothing when gate 5248 is on.
        /// </summary>
        public static void RunStartupStep()
        {
            DrawSamplePolyline();
        }
    }
}
