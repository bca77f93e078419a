/*
 * Static helpers for an AutoCAD add-in: short decoders that turn fixed byte arrays into strings
 * through UTF-32, UTF-7, UTF-8 or an encoding named by FeatureGate.GetCodePage, plus commands that
 * act on the active document. Each drawing change follows one pattern. It takes the
 * MdiActiveDocument database, starts a transaction, opens objects for read or write, changes them
 * and commits. The two polyline-area commands prompt for five points, build a closed in-memory
 * polyline and show its area in an alert. LoadSettingsFromTable copies string values from
 * SettingsMap into the static Settings.Tolerances members. Each Run... method forwards to exactly
 * one other method, and many bodies run only on one side of a FeatureGate.IsEnabled check.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System;
using System.ComponentModel;
using System.Text;

namespace CadDrawingTools3
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Decodes a fixed 32-byte array as UTF-32 when its gate is off; UTF-32 spends four bytes
        /// on each character, so the result is 8 characters long.
        /// </summary>
        public static string DecodeUtf32Text01()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6588))
            {
                bytes = new byte[32] { (byte)73U, 0, 0, 0, (byte)115U, 0, 0, 0, (byte)82U, 0, 0, 0, (byte)101U, 0, 0, 0, (byte)112U, 0, 0, 0, (byte)111U, 0, 0, 0, (byte)114U, 0, 0, 0, (byte)116U, 0, 0, 0 };
            }
            return Encoding.UTF32.GetString(bytes);
        }

        public static void RunStartupCommand()
        {
            // Forwards to AddLeaderToModelSpace, so nothing is drawn unless that method's gate is
            // enabled.
            AddLeaderToModelSpace();
        }

        /// <summary>
        /// Adds one three-vertex leader with an arrowhead to model space of the active drawing,
        /// inside a single transaction, only when its gate is enabled.
        /// </summary>
        public static void AddLeaderToModelSpace()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(6592))
            {
                Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // The block table is opened only for reading because it is used just to look
                    // up the model-space record id.
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space must be open ForWrite because AppendEntity changes its contents.
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Leader leader = new Autodesk.AutoCAD.DatabaseServices.Leader();
                    // SetDatabaseDefaults gives the new leader the working database's current
                    // layer, color, linetype and similar properties before any vertex is added.
                    leader.SetDatabaseDefaults();
                    // Vertices are appended in order and carry Z values, so the leader is not
                    // confined to the XY plane; the arrowhead drawn when HasArrowHead is true sits
                    // at the first vertex.
                    leader.AppendVertex(new Point3d(112.6300D, 73.1360D, 26.2530D));
                    leader.AppendVertex(new Point3d(188.1870D, 248.1770D, 238.2230D));
                    leader.AppendVertex(new Point3d(110.6100D, 112.1520D, 123.2400D));
                    leader.HasArrowHead = true;
                    // AppendEntity comes first so the leader gets an ObjectId in the database;
                    // AddNewlyCreatedDBObject then ties it to the transaction so Commit keeps it
                    // and an abort discards it.
                    modelSpace.AppendEntity(leader);
                    transaction.AddNewlyCreatedDBObject(leader, true);
                    // Without Commit, disposing the transaction at the end of the using block
                    // aborts it and the leader is dropped.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes a fixed 12-byte array with UTF-7 when its gate is off.
        /// </summary>
        public static string DecodeUtf7Text01()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6596))
            {
                bytes = new byte[12] { (byte)82U, (byte)111U, (byte)119U, (byte)67U, (byte)111U, (byte)110U, (byte)110U, (byte)101U, (byte)99U, (byte)116U, (byte)111U, (byte)114U };
            }
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Decodes 24 bytes with the encoding whose name GetCodePage(52) returns;
        /// Encoding.GetEncoding throws ArgumentException for a name it does not know, so the result
        /// depends entirely on that lookup.
        /// </summary>
        public static string DecodeEncodedText01()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6600))
            {
                bytes = new byte[24] { (byte)82U, 0, (byte)111U, 0, (byte)119U, 0, (byte)67U, 0, (byte)111U, 0, (byte)110U, 0, (byte)110U, 0, (byte)101U, 0, (byte)99U, 0, (byte)116U, 0, (byte)111U, 0, (byte)114U, 0 };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Decodes 21 bytes with the encoding named by GetCodePage(170) when the gate is off.
        /// </summary>
        public static string DecodeEncodedText02()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6604))
            {
                bytes = new byte[21] { (byte)76U, (byte)105U, (byte)110U, (byte)101U, (byte)115U, (byte)83U, (byte)112U, (byte)97U, (byte)99U, (byte)105U, (byte)110U, (byte)103U, (byte)84U, (byte)111U, (byte)108U, (byte)101U, (byte)114U, (byte)97U, (byte)110U, (byte)99U, (byte)101U };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Two hops: RunFirstStage calls RunFourthStage, which calls ShowPolylineArea2.
        /// </summary>
        public static void RunFirstStage()
        {
            RunFourthStage();
        }

        /// <summary>
        /// Forwards to RunSenaryDrawing.
        /// </summary>
        public static void RunSecondStage2()
        {
            RunSenaryDrawing();
        }

        /// <summary>
        /// Forwards straight to ShowPolylineArea2.
        /// </summary>
        public static void RunThirdStage()
        {
            ShowPolylineArea2();
        }

        /// <summary>
        /// 24 bytes decoded as UTF-32 give a 6-character string.
        /// </summary>
        public static string DecodeUtf32Text02()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6608))
            {
                bytes = new byte[24] { (byte)80U, 0, 0, 0, (byte)68U, 0, 0, 0, (byte)77U, 0, 0, 0, (byte)79U, 0, 0, 0, (byte)68U, 0, 0, 0, (byte)69U, 0, 0, 0 };
            }
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Not gated. It always decodes the same three bytes, all below 128, so each maps to one
        /// UTF-8 character and the result has length 3.
        /// </summary>
        public static string DecodeUtf8Text01()
        {
            return Encoding.UTF8.GetString(new byte[3] { (byte)65U, (byte)66U, (byte)67U });
        }

        /// <summary>
        /// Same pattern as DecodeEncodedText02 with a 20-byte array and the same GetCodePage(170)
        /// encoding.
        /// </summary>
        public static string DecodeEncodedText03()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6612))
            {
                bytes = new byte[20] { (byte)82U, (byte)111U, (byte)119U, (byte)115U, (byte)83U, (byte)112U, (byte)97U, (byte)99U, (byte)105U, (byte)110U, (byte)103U, (byte)84U, (byte)111U, (byte)108U, (byte)101U, (byte)114U, (byte)97U, (byte)110U, (byte)99U, (byte)101U };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Decodes 21 bytes with the GetCodePage(170) encoding; DecodeEncodedText06 holds an
        /// identical array and encoding, so both return equal strings.
        /// </summary>
        public static string DecodeEncodedText04()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6616))
            {
                bytes = new byte[21] { (byte)72U, (byte)111U, (byte)114U, (byte)105U, (byte)122U, (byte)111U, (byte)110U, (byte)116U, (byte)97U, (byte)108U, (byte)65U, (byte)108U, (byte)97U, (byte)108U, (byte)105U, (byte)103U, (byte)110U, (byte)109U, (byte)101U, (byte)110U, (byte)116U };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// 80 bytes decoded as UTF-32 give a 20-character string.
        /// </summary>
        public static string DecodeUtf32Text03()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6620))
            {
                bytes = new byte[80] { (byte)82U, 0, 0, 0, (byte)111U, 0, 0, 0, (byte)119U, 0, 0, 0, (byte)115U, 0, 0, 0, (byte)83U, 0, 0, 0, (byte)112U, 0, 0, 0, (byte)97U, 0, 0, 0, (byte)99U, 0, 0, 0, (byte)105U, 0, 0, 0, (byte)110U, 0, 0, 0, (byte)103U, 0, 0, 0, (byte)84U, 0, 0, 0, (byte)111U, 0, 0, 0, (byte)108U, 0, 0, 0, (byte)101U, 0, 0, 0, (byte)114U, 0, 0, 0, (byte)97U, 0, 0, 0, (byte)110U, 0, 0, 0, (byte)99U, 0, 0, 0, (byte)101U, 0, 0, 0 };
            }
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to ShowPolylineArea2.
        /// </summary>
        public static void RunFourthStage()
        {
            ShowPolylineArea2();
        }

        /// <summary>
        /// Forwards to RunThirdStep2.
        /// </summary>
        public static void RunFifthStage()
        {
            RunThirdStep2();
        }

        /// <summary>
        /// Forwards to ShowPolylineArea2.
        /// </summary>
        public static void RunSixthStage()
        {
            ShowPolylineArea2();
        }

        /// <summary>
        /// Prompts for five points, builds a closed polyline through them and shows its area. The
        /// polyline is never added to a database, so the drawing is unchanged.
        /// </summary>
        public static void ShowPolylineArea2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(6624))
            {
                Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Point2dCollection points = new Autodesk.AutoCAD.Geometry.Point2dCollection();
                // The empty constructor message is replaced at once by the prompt text returned
                // from GetCodePage.
                PromptPointOptions options = new PromptPointOptions("") { Message = FeatureFlags2.FeatureGate.GetCodePage(302) };
                PromptPointResult result = document.Editor.GetPoint(options);
                // The first point is stored before the status check, but on Cancel the method
                // skips everything that would use it.
                points.Add(new Point2d(result.Value.X, result.Value.Y));
                if (result.Status != PromptStatus.Cancel)
                {
                    // Runs for x = 1 to 4 and collects points two to five; the switch only picks
                    // the prompt text for each step.
                    for (int x = 1; x <= 4; x++)
                    {
                        switch (x)
                        {
                            case 1:
                                options.Message = FeatureFlags2.FeatureGate.GetCodePage(350);
                                break;
                            case 2:
                                options.Message = FeatureFlags2.FeatureGate.GetCodePage(400);
                                break;
                            case 3:
                                options.Message = FeatureFlags2.FeatureGate.GetCodePage(448);
                                break;
                            case 4:
                                options.Message = FeatureFlags2.FeatureGate.GetCodePage(498);
                                break;
                        }
                        // Using the previous pick as BasePoint makes the editor draw a rubber-band
                        // line from it, so each side is visible while the next point is chosen.
                        options.UseBasePoint = true;
                        options.BasePoint = result.Value;
                        result = document.Editor.GetPoint(options);
                        // Same store-then-check order as the first prompt. Only Cancel ends the
                        // command, with no alert; any other status is treated as a pick and its
                        // Value is stored.
                        points.Add(new Point2d(result.Value.X, result.Value.Y));
                        if (result.Status == PromptStatus.Cancel)
                        {
                            return;
                        }
                    }
                    // The polyline exists only to compute the area; the using block disposes it
                    // because it never joins a database.
                    using (Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline())
                    {
                        // Indexes 0 to 4 append the picks in order; bulge 0 makes every segment
                        // straight, and the widths are 0.
                        polyline.AddVertexAt(0, points[0], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(1, points[1], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(2, points[2], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(3, points[3], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(4, points[4], 0.0, 0.0, 0.0);
                        // Closing adds the segment from the last vertex back to the first so Area
                        // covers the whole outline; for picks (0,0),(1,0),(1,1),(0,1),(0,0) the
                        // area is 1.
                        polyline.Closed = true;
                        // The alert text is the GetAreaLabelPrefix2 result followed by the area,
                        // formatted with the current culture.
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetAreaLabelPrefix2() + polyline.Area.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 72 bytes decoded as UTF-32 give an 18-character string.
        /// </summary>
        public static string DecodeUtf32Text04()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6628))
            {
                bytes = new byte[72] { (byte)76U, 0, 0, 0, (byte)105U, 0, 0, 0, (byte)110U, 0, 0, 0, (byte)101U, 0, 0, 0, (byte)83U, 0, 0, 0, (byte)108U, 0, 0, 0, (byte)97U, 0, 0, 0, (byte)110U, 0, 0, 0, (byte)116U, 0, 0, 0, (byte)84U, 0, 0, 0, (byte)111U, 0, 0, 0, (byte)108U, 0, 0, 0, (byte)101U, 0, 0, 0, (byte)114U, 0, 0, 0, (byte)97U, 0, 0, 0, (byte)110U, 0, 0, 0, (byte)99U, 0, 0, 0, (byte)101U, 0, 0, 0 };
            }
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Same prompt, build and alert flow as ShowPolylineArea2, under a different gate and with
        /// the label from DecodeLabelEight; a change to one flow usually needs the same change in
        /// the other.
        /// </summary>
        public static void ShowSecondPolylineArea()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(6632))
            {
                Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Point2dCollection points = new Autodesk.AutoCAD.Geometry.Point2dCollection();
                PromptPointOptions options = new PromptPointOptions("") { Message = FeatureFlags2.FeatureGate.GetCodePage(302) };
                PromptPointResult result = document.Editor.GetPoint(options);
                points.Add(new Point2d(result.Value.X, result.Value.Y));
                if (result.Status != PromptStatus.Cancel)
                {
                    for (int x = 1; x <= 4; x++)
                    {
                        switch (x)
                        {
                            case 1:
                                options.Message = FeatureFlags2.FeatureGate.GetCodePage(350);
                                break;
                            case 2:
                                options.Message = FeatureFlags2.FeatureGate.GetCodePage(400);
                                break;
                            case 3:
                                options.Message = FeatureFlags2.FeatureGate.GetCodePage(448);
                                break;
                            case 4:
                                options.Message = FeatureFlags2.FeatureGate.GetCodePage(498);
                                break;
                        }
                        options.UseBasePoint = true;
                        options.BasePoint = result.Value;
                        result = document.Editor.GetPoint(options);
                        points.Add(new Point2d(result.Value.X, result.Value.Y));
                        if (result.Status == PromptStatus.Cancel)
                        {
                            return;
                        }
                    }
                    using (Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline())
                    {
                        polyline.AddVertexAt(0, points[0], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(1, points[1], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(2, points[2], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(3, points[3], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(4, points[4], 0.0, 0.0, 0.0);
                        polyline.Closed = true;
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(DecodeLabelEight() + polyline.Area.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Forwards to InvokeTertiaryRoutine.
        /// </summary>
        public static void RunSeventhStage()
        {
            InvokeTertiaryRoutine();
        }

        /// <summary>
        /// Not gated. It decodes a single byte with the encoding named by GetCodePage(170), so the
        /// result depends on that encoding.
        /// </summary>
        public static string DecodeSeparatorText()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[1] { 92 });
        }

        /// <summary>
        /// Forwards to RunPrepareAction.
        /// </summary>
        public static void RunEighthStage()
        {
            RunPrepareAction();
        }

        /// <summary>
        /// Forwards to RunSetupStepL.
        /// </summary>
        public static void RunNinthStage()
        {
            RunSetupStepL();
        }

        /// <summary>
        /// Decodes 28 bytes with the encoding named by GetCodePage(52) when the gate is off.
        /// </summary>
        public static string DecodeEncodedText05()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6636))
            {
                bytes = new byte[28] { (byte)82U, 0, (byte)97U, 0, (byte)110U, 0, (byte)103U, 0, (byte)101U, 0, (byte)84U, 0, (byte)101U, 0, (byte)120U, 0, (byte)116U, 0, (byte)83U, 0, (byte)116U, 0, (byte)121U, 0, (byte)108U, 0, (byte)101U, 0 };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Runs only when its gate is off. It copies each SettingsMap value, looked up by a key
        /// from a helper method, into a static Settings.Tolerances member, one by one. A conversion
        /// that throws partway leaves the earlier members already updated.
        /// </summary>
        public static void LoadSettingsFromTable()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(6640))
            {
                // Convert.ToInt32 throws FormatException for text that is not an integer and
                // returns 0 for null. The enum cast does not check range, so a stored 99 becomes
                // an unnamed enum value rather than an error.
                Settings.Tolerances.Target = (Settings.Tolerances.OutputTarget)Convert.ToInt32(SettingsMap[GetUnicodeTextA()]);
                Settings.Tolerances.CurrentDrawingMode = (Settings.Tolerances.DrawingMode)Convert.ToInt32(SettingsMap[GetSystemVariableNameUtf32()]);
                Settings.Tolerances.CurrentHatchStyle = (Settings.Tolerances.HatchStyle)Convert.ToInt32(SettingsMap[DecodeLabelTwelve()]);
                Settings.Tolerances.RowGapFactor = Convert.ToDouble(SettingsMap[GetUtf7TextA()]);
                Settings.Tolerances.AlignmentTolerance = Convert.ToDouble(SettingsMap[DecodeUtf7Text02()]);
                Settings.Tolerances.MinLength = Convert.ToDouble(SettingsMap[GetUtf8TextH()]);
                Settings.Tolerances.FourthTolerance = Convert.ToDouble(SettingsMap[BuildCodePageStringThree()]);
                // The text style name is copied as stored, with no conversion.
                Settings.Tolerances.TextStyleName = SettingsMap[DecodeUtf8LabelB()];
                // Every occurrence of the two-part sequence built from GetBackslashText4 and
                // GetSingleCharText is replaced by the GetCodePage(36828) text; all other
                // characters stay as they are.
                Settings.Tolerances.Separator = SettingsMap[GetConnectorLabel()].Replace(GetBackslashText4() + GetSingleCharText(), FeatureFlags2.FeatureGate.GetCodePage(36828));
                Settings.Tolerances.Mode = (Settings.Tolerances.ExcelMode)Convert.ToInt32(SettingsMap[GetProcessName()]);
                Settings.Tolerances.Append = (Settings.Tolerances.AppendAxis)Convert.ToInt32(SettingsMap[BuildUtf32StringTwo()]);
                Settings.Tolerances.WidthFactor = Convert.ToDouble(SettingsMap[GetTextRelationName()]);
                // TextFormat is read as an integer, so a value like "2.5" throws
                // FormatException instead of rounding.
                Settings.Tolerances.TextFormat = Convert.ToInt32(SettingsMap[GetTextStyleNameUtf7()]);
                // Like the other enum casts, out-of-range integers pass through unchecked.
                Settings.Tolerances.HAlign = (Settings.Tolerances.HorizontalAlign)Convert.ToInt32(SettingsMap[BuildUtf32LabelE()]);
                Settings.Tolerances.VAlign = (Settings.Tolerances.VerticalAlign)Convert.ToInt32(SettingsMap[GetLabelTextF()]);
                // Convert.ToBoolean accepts "True" or "False" in any letter case with surrounding
                // whitespace and returns false for null; "1" or "yes" throws FormatException.
                Settings.Tolerances.DrawBorders = Convert.ToBoolean(SettingsMap[GetCodePageWideName()]);
                Settings.Tolerances.ExportColors = Convert.ToBoolean(SettingsMap[GetUtf7TextA2()]);
                Settings.Tolerances.ReportEnabled = Convert.ToBoolean(SettingsMap[GetUtf8Literal()]);
            }
        }

        /// <summary>
        /// Not gated. Four bytes make exactly one UTF-32 character, so the result has length 1.
        /// </summary>
        public static string DecodeUtf32Separator()
        {
            return Encoding.UTF32.GetString(new byte[4] { 92, 0, 0, 0 });
        }

        /// <summary>
        /// Forwards to SetLinetypeDescription3.
        /// </summary>
        public static void RunTenthStage()
        {
            SetLinetypeDescription3();
        }

        /// <summary>
        /// Forwards to SetLinetypeDescription3.
        /// </summary>
        public static void RunEleventhStage()
        {
            SetLinetypeDescription3();
        }

        /// <summary>
        /// Not gated. It writes the GetErrorMessage text as the description of the drawing's
        /// current linetype (Celtype), changing that linetype table record in the active database.
        /// </summary>
        public static void SetLinetypeDescription3()
        {
            Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                // Celtype holds the id of the current linetype record; it is opened ForWrite
                // because its AsciiDescription is changed.
                LinetypeTableRecord linetype = transaction.GetObject(database.Celtype, OpenMode.ForWrite) as LinetypeTableRecord;
                linetype.AsciiDescription = GetErrorMessage();
                // Without Commit the description change is rolled back when the transaction is
                // disposed.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Forwards to SetLinetypeDescription3.
        /// </summary>
        public static void RunTwelfthStage()
        {
            SetLinetypeDescription3();
        }

        /// <summary>
        /// Decodes a fixed 18-byte array with UTF-7 when its gate is off.
        /// </summary>
        public static string DecodeUtf7Text02()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6644))
            {
                bytes = new byte[18] { (byte)76U, (byte)105U, (byte)110U, (byte)101U, (byte)83U, (byte)108U, (byte)97U, (byte)110U, (byte)116U, (byte)84U, (byte)111U, (byte)108U, (byte)101U, (byte)114U, (byte)97U, (byte)110U, (byte)99U, (byte)101U };
            }
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Returns the same string as DecodeEncodedText04, whose bytes and encoding are identical,
        /// but under its own gate.
        /// </summary>
        public static string DecodeEncodedText06()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6648))
            {
                bytes = new byte[21] { (byte)72U, (byte)111U, (byte)114U, (byte)105U, (byte)122U, (byte)111U, (byte)110U, (byte)116U, (byte)97U, (byte)108U, (byte)65U, (byte)108U, (byte)97U, (byte)108U, (byte)105U, (byte)103U, (byte)110U, (byte)109U, (byte)101U, (byte)110U, (byte)116U };
            }
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Decodes a fixed 20-byte array with UTF-7 when its gate is off.
        /// </summary>
        public static string DecodeUtf7Text03()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(6652))
            {
                bytes = new byte[20] { (byte)82U, (byte)111U, (byte)119U, (byte)115U, (byte)83U, (byte)112U, (byte)97U, (byte)99U, (byte)105U, (byte)110U, (byte)103U, (byte)84U, (byte)111U, (byte)108U, (byte)101U, (byte)114U, (byte)97U, (byte)110U, (byte)99U, (byte)101U };
            }
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Forwards to SetLinetypeDescription3.
        /// </summary>
        public static void RunThirteenthStage()
        {
            SetLinetypeDescription3();
        }
    }
}
