/*
 * Holds configuration state for a set of CAD drawing commands, along with the commands themselves.
 * The static constructor loads ConfigDocument from ConfigPath. SaveSettings later writes
 * SettingsMap values into that document's top-level elements and saves it to the same path, so the
 * load must come before any save. Many string methods fill a fixed byte array and decode it with
 * UTF-8, UTF-7, UTF-32 or an encoding picked through FeatureFlags2.FeatureGate.GetCodePage, with
 * part of the array written inside a branch on FeatureGate.IsEnabled. The drawing methods, also
 * gated by IsEnabled, either prompt for points and report a polyline area or add circles and a
 * feature control frame to model space inside a transaction, and the Run… methods forward to these
 * or to other members of the partial class.
 */
namespace CadDrawingTools3
{
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.EditorInput;
    using Autodesk.AutoCAD.Geometry;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public static partial class DrawingHelpers
    {
        
        /// <summary>
        /// The current setting values, keyed by setting name.
        /// </summary>
        public static Dictionary<string, string> SettingsMap;
        
        /// <summary>
        /// The current XML configuration document, loaded from ConfigPath when the class is first
        /// used. It stays empty (no root element) when that file is missing.
        /// </summary>
        public static System.Xml.XmlDocument ConfigDocument = new System.Xml.XmlDocument();

        /// <summary>
        /// The path to the active XML configuration file: the settings file beside this assembly.
        /// </summary>
        public static string ConfigPath = System.IO.Path.GetDirectoryName(typeof(DrawingHelpers).Assembly.Location) + GetXmlFileSuffix();

        /// <summary>
        /// Runs once, after the field initializers and before the first use of any static member,
        /// so ConfigPath is already computed here. An exception from Load, such as one for
        /// malformed XML, surfaces as a TypeInitializationException and leaves the class unusable
        /// for the rest of the application domain.
        /// </summary>
        static DrawingHelpers()
        {
            // Skipping the load when the file is absent lets the class initialise without a
            // settings file instead of throwing FileNotFoundException.
            if (System.IO.File.Exists(ConfigPath))
            {
                ConfigDocument.Load(ConfigPath);
            }
        }
        
        /// <summary>
        /// Assembles 39 bytes and decodes them as UTF-8. Indexes 0 to 19 are written only when
        /// feature 4584 is off, and indexes 20 to 38 are written after the branch. Every value is
        /// below 128, so each byte decodes to exactly one character and the string has 39
        /// characters.
        /// </summary>
        public static string GetUtf8Template()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4584))
            {
            }
            else
            {
                // The array length must be one more than the highest index written below (38), or
                // the later assignments throw IndexOutOfRangeException.
                bytes = new byte[39];
                bytes[0] = 123;
                bytes[1] = 92;
                bytes[2] = 70;
                bytes[3] = 103;
                bytes[4] = 100;
                bytes[5] = 116;
                bytes[6] = 59;
                bytes[7] = 106;
                bytes[8] = 125;
                bytes[9] = 37;
                bytes[10] = 37;
                bytes[11] = 118;
                bytes[12] = 123;
                bytes[13] = 92;
                bytes[14] = 70;
                bytes[15] = 103;
                bytes[16] = 100;
                bytes[17] = 116;
                bytes[18] = 59;
                bytes[19] = 110;
            }
            // These writes complete the array. The values at indexes 21 to 26 are the only ones
            // that differ from GetCodePageTemplate's array, which otherwise matches this one but
            // is decoded with a code-page encoding.
            bytes[20] = 125;
            bytes[21] = 54;
            bytes[22] = 56;
            bytes[23] = 46;
            bytes[24] = 49;
            bytes[25] = 48;
            bytes[26] = 54;
            bytes[27] = 37;
            bytes[28] = 37;
            bytes[29] = 118;
            bytes[30] = 37;
            bytes[31] = 37;
            bytes[32] = 118;
            bytes[33] = 37;
            bytes[34] = 37;
            bytes[35] = 118;
            bytes[36] = 37;
            bytes[37] = 37;
            bytes[38] = 118;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        
        /// <summary>
        /// Decodes six fixed bytes with UTF-7. None of them is 43, the plus sign that opens a UTF-7
        /// shifted sequence, so each byte maps to one character and the result is six characters
        /// long.
        /// </summary>
        public static string GetUtf7Short()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 80;
            bytes[1] = 68;
            bytes[2] = 77;
            bytes[3] = 79;
            bytes[4] = 68;
            bytes[5] = 69;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        
        /// <summary>
        /// Builds 21 bytes and decodes them with UTF-7. Indexes 0 to 10 are written only when
        /// feature 4588 is off, and indexes 11 to 20 after the branch. No byte is 43, so the string
        /// has one character per byte.
        /// </summary>
        public static string GetUtf7Label()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4588))
            {
            }
            else
            {
                bytes = new byte[21];
                bytes[0] = 72;
                bytes[1] = 111;
                bytes[2] = 114;
                bytes[3] = 105;
                bytes[4] = 122;
                bytes[5] = 111;
                bytes[6] = 110;
                bytes[7] = 116;
                bytes[8] = 97;
                bytes[9] = 108;
                bytes[10] = 65;
            }
            bytes[11] = 108;
            bytes[12] = 97;
            bytes[13] = 108;
            bytes[14] = 105;
            bytes[15] = 103;
            bytes[16] = 110;
            bytes[17] = 109;
            bytes[18] = 101;
            bytes[19] = 110;
            bytes[20] = 116;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        
        /// <summary>
        /// Fills 11 bytes, with 0 to 5 under the feature-4592 check and 6 to 10 after it. It
        /// decodes them with the encoding Encoding.GetEncoding returns for the value
        /// FeatureGate.GetCodePage gives for 170. GetEncoding throws if that value names no
        /// encoding available in the runtime, and on .NET Core and later, legacy code pages need a
        /// registered provider such as CodePagesEncodingProvider.
        /// </summary>
        public static string GetConvertModeName()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4592))
            {
            }
            else
            {
                bytes = new byte[11];
                bytes[0] = 67;
                bytes[1] = 111;
                bytes[2] = 110;
                bytes[3] = 118;
                bytes[4] = 101;
                bytes[5] = 114;
            }
            bytes[6] = 116;
            bytes[7] = 77;
            bytes[8] = 111;
            bytes[9] = 100;
            bytes[10] = 101;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        
        /// <summary>
        /// Uses 16 bytes and feature 4596, with 0 to 7 written inside the branch and 8 to 15 after
        /// it, and decodes them as UTF-8. GetCodePageSheetName writes the identical byte values but
        /// decodes them with the code-page encoding, so the two return the same text only when that
        /// encoding maps these bytes as UTF-8 does.
        /// </summary>
        public static string GetUtf8Name()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4596))
            {
            }
            else
            {
                bytes = new byte[16];
                bytes[0] = 73;
                bytes[1] = 103;
                bytes[2] = 110;
                bytes[3] = 111;
                bytes[4] = 114;
                bytes[5] = 101;
                bytes[6] = 83;
                bytes[7] = 104;
            }
            bytes[8] = 111;
            bytes[9] = 114;
            bytes[10] = 116;
            bytes[11] = 76;
            bytes[12] = 105;
            bytes[13] = 110;
            bytes[14] = 101;
            bytes[15] = 115;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        
        /// <summary>
        /// Decodes three fixed bytes, with no feature check, using the same code-page encoding as
        /// GetConvertModeName.
        /// </summary>
        public static string GetCodePageShort()
        {
            byte[] bytes = new byte[3];
            bytes[0] = 65;
            bytes[1] = 66;
            bytes[2] = 67;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        
        /// <summary>
        /// Writes 34 bytes with 0 at every odd index, setting 0 to 16 when feature 4600 is off and
        /// 17 to 33 after the branch. The branch ends inside a pair: index 16 is set there and its
        /// zero partner 17 after it. Pairs of a value followed by 0 fit a little-endian two-byte
        /// encoding, which would give 17 characters. The encoding comes from
        /// FeatureGate.GetCodePage(52), which GetCodePageWideName and GetCodePageWideTemplate also
        /// use.
        /// </summary>
        public static string GetWideText()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4600))
            {
            }
            else
            {
                bytes = new byte[34];
                bytes[0] = 86;
                bytes[1] = 0;
                bytes[2] = 101;
                bytes[3] = 0;
                bytes[4] = 114;
                bytes[5] = 0;
                bytes[6] = 116;
                bytes[7] = 0;
                bytes[8] = 105;
                bytes[9] = 0;
                bytes[10] = 99;
                bytes[11] = 0;
                bytes[12] = 65;
                bytes[13] = 0;
                bytes[14] = 108;
                bytes[15] = 0;
                bytes[16] = 97;
            }
            bytes[17] = 0;
            bytes[18] = 108;
            bytes[19] = 0;
            bytes[20] = 105;
            bytes[21] = 0;
            bytes[22] = 103;
            bytes[23] = 0;
            bytes[24] = 110;
            bytes[25] = 0;
            bytes[26] = 109;
            bytes[27] = 0;
            bytes[28] = 101;
            bytes[29] = 0;
            bytes[30] = 110;
            bytes[31] = 0;
            bytes[32] = 116;
            bytes[33] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        
        public static void RunPendingTaskStep()
        {
            RunPendingTask();
        }
        
        /// <summary>
        /// Builds 16 bytes, with 0 to 7 under the feature-4604 check and 8 to 15 after it, and
        /// decodes them with UTF-7. No byte is 43, so each one yields a single character.
        /// GetCodePageTypeName holds the same values but decodes them through the code-page
        /// encoding.
        /// </summary>
        public static string GetUtf7Token()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4604))
            {
            }
            else
            {
                bytes = new byte[16];
                bytes[0] = 73;
                bytes[1] = 115;
                bytes[2] = 65;
                bytes[3] = 112;
                bytes[4] = 112;
                bytes[5] = 108;
                bytes[6] = 121;
                bytes[7] = 84;
            }
            bytes[8] = 101;
            bytes[9] = 120;
            bytes[10] = 116;
            bytes[11] = 67;
            bytes[12] = 111;
            bytes[13] = 108;
            bytes[14] = 111;
            bytes[15] = 114;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        
        /// <summary>
        /// Has the same body as RunFifthStep2. Both start the five-point area prompt, which does
        /// nothing unless feature 4628 is enabled.
        /// </summary>
        public static void RunSecondStep()
        {
            ShowPolylineAreaFromPoints();
        }
        
        /// <summary>
        /// Builds 21 bytes, writing 0 to 10 when feature 4608 is off and 11 to 20 after the branch,
        /// and decodes them with the encoding from GetCodePage(170).
        /// </summary>
        public static string GetCodePageSpacing()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4608))
            {
            }
            else
            {
                bytes = new byte[21];
                bytes[0] = 76;
                bytes[1] = 105;
                bytes[2] = 110;
                bytes[3] = 101;
                bytes[4] = 115;
                bytes[5] = 83;
                bytes[6] = 112;
                bytes[7] = 97;
                bytes[8] = 99;
                bytes[9] = 105;
                bytes[10] = 110;
            }
            bytes[11] = 103;
            bytes[12] = 84;
            bytes[13] = 111;
            bytes[14] = 108;
            bytes[15] = 101;
            bytes[16] = 114;
            bytes[17] = 97;
            bytes[18] = 110;
            bytes[19] = 99;
            bytes[20] = 101;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        
        public static void RunThirdStep2()
        {
            RunBlockSetup();
        }
        
        public static void RunFourthStep()
        {
            RunTrailingStep();
        }
        
        /// <summary>
        /// Works like GetUtf8Template: same length, same branch split at index 20 (here under
        /// feature 4612), and equal bytes outside indexes 21 to 26. It decodes with the code-page
        /// encoding rather than UTF-8.
        /// </summary>
        public static string GetCodePageTemplate()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4612))
            {
            }
            else
            {
                bytes = new byte[39];
                bytes[0] = 123;
                bytes[1] = 92;
                bytes[2] = 70;
                bytes[3] = 103;
                bytes[4] = 100;
                bytes[5] = 116;
                bytes[6] = 59;
                bytes[7] = 106;
                bytes[8] = 125;
                bytes[9] = 37;
                bytes[10] = 37;
                bytes[11] = 118;
                bytes[12] = 123;
                bytes[13] = 92;
                bytes[14] = 70;
                bytes[15] = 103;
                bytes[16] = 100;
                bytes[17] = 116;
                bytes[18] = 59;
                bytes[19] = 110;
            }
            bytes[20] = 125;
            bytes[21] = 50;
            bytes[22] = 55;
            bytes[23] = 46;
            bytes[24] = 49;
            bytes[25] = 56;
            bytes[26] = 49;
            bytes[27] = 37;
            bytes[28] = 37;
            bytes[29] = 118;
            bytes[30] = 37;
            bytes[31] = 37;
            bytes[32] = 118;
            bytes[33] = 37;
            bytes[34] = 37;
            bytes[35] = 118;
            bytes[36] = 37;
            bytes[37] = 37;
            bytes[38] = 118;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        
        /// <summary>
        /// Builds 18 bytes split at index 9 around the feature-4616 check and decodes them with the
        /// code-page encoding.
        /// </summary>
        public static string GetCodePageTableName()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4616))
            {
            }
            else
            {
                bytes = new byte[18];
                bytes[0] = 76;
                bytes[1] = 105;
                bytes[2] = 110;
                bytes[3] = 101;
                bytes[4] = 83;
                bytes[5] = 108;
                bytes[6] = 97;
                bytes[7] = 110;
                bytes[8] = 116;
            }
            bytes[9] = 84;
            bytes[10] = 111;
            bytes[11] = 108;
            bytes[12] = 101;
            bytes[13] = 114;
            bytes[14] = 97;
            bytes[15] = 110;
            bytes[16] = 99;
            bytes[17] = 101;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        
        /// <summary>
        /// Feature 4620 guards indexes 0 to 7. The full array matches GetUtf7Token's, but the
        /// decoding here goes through the GetCodePage(170) encoding.
        /// </summary>
        public static string GetCodePageTypeName()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4620))
            {
            }
            else
            {
                bytes = new byte[16];
                bytes[0] = 73;
                bytes[1] = 115;
                bytes[2] = 65;
                bytes[3] = 112;
                bytes[4] = 112;
                bytes[5] = 108;
                bytes[6] = 121;
                bytes[7] = 84;
            }
            bytes[8] = 101;
            bytes[9] = 120;
            bytes[10] = 116;
            bytes[11] = 67;
            bytes[12] = 111;
            bytes[13] = 108;
            bytes[14] = 111;
            bytes[15] = 114;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        
        public static void RunFifthStep2()
        {
            ShowPolylineAreaFromPoints();
        }
        
        /// <summary>
        /// Builds 12 bytes split at index 6 around feature 4624 and decodes them with UTF-7. None
        /// of them is 43, so the result has 12 characters.
        /// </summary>
        public static string GetUtf7Connector()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4624))
            {
            }
            else
            {
                bytes = new byte[12];
                bytes[0] = 82;
                bytes[1] = 111;
                bytes[2] = 119;
                bytes[3] = 67;
                bytes[4] = 111;
                bytes[5] = 110;
            }
            bytes[6] = 110;
            bytes[7] = 101;
            bytes[8] = 99;
            bytes[9] = 116;
            bytes[10] = 111;
            bytes[11] = 114;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        
        /// <summary>
        /// Asks for a series of points and shows the area of the closed polyline through them.
        /// </summary>
        public static void ShowPolylineAreaFromPoints()
        {
            // All work happens only when feature 4628 is enabled; otherwise the method returns
            // without prompting.
            if (FeatureFlags2.FeatureGate.IsEnabled(4628))
            {
                Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Point2dCollection points = new Autodesk.AutoCAD.Geometry.Point2dCollection();
                PromptPointOptions options;
                PromptPointResult result;
                int index;
                Polyline polyline;
                PromptPointOptions firstOptions = new Autodesk.AutoCAD.EditorInput.PromptPointOptions("");
                // The first prompt has no base point, so no rubber-band line is drawn for it. The
                // same options object is reused for the later prompts, so settings made in the
                // loop carry forward from one prompt to the next.
                firstOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(302);
                options = firstOptions;
                result = document.Editor.GetPoint(options);
                // The point is stored before the status is tested. On cancel it is never used,
                // because the method stops before the polyline is built.
                points.Add(new Autodesk.AutoCAD.Geometry.Point2d(result.Value.X,result.Value.Y));
                if (result.Status != PromptStatus.Cancel)
                {
                    // Four more prompts follow, so the collection ends with five points at indexes
                    // 0 to 4, which the vertex calls below read by index.
                    for (index = 1; index <= 4; index += 1)
                    {
                        int step = index;
                        // Picks this step's prompt message from FeatureGate.GetCodePage with 350,
                        // 400, 448 or 498. The loop bounds keep the step between 1 and 4, so a
                        // case always matches.
                        switch (step)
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
                        // Setting the base point to the previous pick makes the editor draw a
                        // rubber-band line from it while the user chooses the next point.
                        options.UseBasePoint = true;
                        options.BasePoint = result.Value;
                        result = document.Editor.GetPoint(options);
                        // Only X and Y are kept; the Z of each pick is dropped because the
                        // lightweight polyline takes 2D vertices.
                        points.Add(new Autodesk.AutoCAD.Geometry.Point2d(result.Value.X,result.Value.Y));
                        // A cancel at any of the four later prompts leaves without creating a
                        // polyline or showing a dialog.
                        if (result.Status == PromptStatus.Cancel)
                        {
                            return;
                        }
                    }
                    // The polyline is never appended to a database and exists only in memory to
                    // measure the area. This method therefore owns it and must dispose it.
                    polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    try
                    {
                        // Zero bulge gives straight segments, and the zero start and end widths do
                        // not affect the area.
                        polyline.AddVertexAt(0, points[0], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(1, points[1], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(2, points[2], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(3, points[3], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(4, points[4], 0.0, 0.0, 0.0);
                        // Closing adds the segment from the fifth point back to the first, so Area
                        // measures the enclosed region. For (0,0), (10,0), (10,10), (0,10), (0,5)
                        // the area is 100, because the fifth point lies on the closing edge.
                        polyline.Closed = true;
                        // Area.ToString() formats with the current culture, so the decimal
                        // separator shown follows the user's locale. The text before the number
                        // comes from GetAreaLabelPrefix2.
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetAreaLabelPrefix2() + polyline.Area.ToString());
                    }
                    finally
                    {
                        // The finally block releases the in-memory polyline even when AddVertexAt
                        // or the dialog throws.
                        if (!(polyline == null))
                        {
                            ((System.IDisposable)(polyline)).Dispose();
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds 36 bytes with zero at every odd index, writing 0 to 17 when feature 4632 is off
        /// and 18 to 35 after the branch. It decodes them with the GetCodePage(52) encoding; read
        /// as little-endian two-byte units, that is 18 characters.
        /// </summary>
        public static string GetCodePageWideName()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4632))
            {
            }
            else
            {
                bytes = new byte[36];
                bytes[0] = 73;
                bytes[1] = 0;
                bytes[2] = 115;
                bytes[3] = 0;
                bytes[4] = 67;
                bytes[5] = 0;
                bytes[6] = 101;
                bytes[7] = 0;
                bytes[8] = 108;
                bytes[9] = 0;
                bytes[10] = 108;
                bytes[11] = 0;
                bytes[12] = 66;
                bytes[13] = 0;
                bytes[14] = 111;
                bytes[15] = 0;
                bytes[16] = 114;
                bytes[17] = 0;
            }
            bytes[18] = 100;
            bytes[19] = 0;
            bytes[20] = 101;
            bytes[21] = 0;
            bytes[22] = 114;
            bytes[23] = 0;
            bytes[24] = 65;
            bytes[25] = 0;
            bytes[26] = 114;
            bytes[27] = 0;
            bytes[28] = 111;
            bytes[29] = 0;
            bytes[30] = 117;
            bytes[31] = 0;
            bytes[32] = 110;
            bytes[33] = 0;
            bytes[34] = 100;
            bytes[35] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        
        /// <summary>
        /// Decodes eight fixed bytes, with no feature check, using the GetCodePage(170) encoding.
        /// </summary>
        public static string GetCodePageShortName()
        {
            byte[] bytes = new byte[8];
            bytes[0] = 73;
            bytes[1] = 115;
            bytes[2] = 82;
            bytes[3] = 101;
            bytes[4] = 112;
            bytes[5] = 111;
            bytes[6] = 114;
            bytes[7] = 116;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        
        /// <summary>
        /// Builds 78 bytes as value-then-zero pairs and decodes them with the GetCodePage(52)
        /// encoding. The 39 low bytes repeat GetUtf8Template's values except at byte indexes 42 to
        /// 52, so as a two-byte encoding this gives a 39-character string with the same layout. The
        /// feature-4636 branch covers indexes 0 to 38, and 39 onward are written after it.
        /// </summary>
        public static string GetCodePageWideTemplate()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4636))
            {
            }
            else
            {
                bytes = new byte[78];
                bytes[0] = 123;
                bytes[1] = 0;
                bytes[2] = 92;
                bytes[3] = 0;
                bytes[4] = 70;
                bytes[5] = 0;
                bytes[6] = 103;
                bytes[7] = 0;
                bytes[8] = 100;
                bytes[9] = 0;
                bytes[10] = 116;
                bytes[11] = 0;
                bytes[12] = 59;
                bytes[13] = 0;
                bytes[14] = 106;
                bytes[15] = 0;
                bytes[16] = 125;
                bytes[17] = 0;
                bytes[18] = 37;
                bytes[19] = 0;
                bytes[20] = 37;
                bytes[21] = 0;
                bytes[22] = 118;
                bytes[23] = 0;
                bytes[24] = 123;
                bytes[25] = 0;
                bytes[26] = 92;
                bytes[27] = 0;
                bytes[28] = 70;
                bytes[29] = 0;
                bytes[30] = 103;
                bytes[31] = 0;
                bytes[32] = 100;
                bytes[33] = 0;
                bytes[34] = 116;
                bytes[35] = 0;
                bytes[36] = 59;
                bytes[37] = 0;
                bytes[38] = 110;
            }
            bytes[39] = 0;
            bytes[40] = 125;
            bytes[41] = 0;
            bytes[42] = 49;
            bytes[43] = 0;
            bytes[44] = 52;
            bytes[45] = 0;
            bytes[46] = 54;
            bytes[47] = 0;
            bytes[48] = 46;
            bytes[49] = 0;
            bytes[50] = 51;
            bytes[51] = 0;
            bytes[52] = 51;
            bytes[53] = 0;
            bytes[54] = 37;
            bytes[55] = 0;
            bytes[56] = 37;
            bytes[57] = 0;
            bytes[58] = 118;
            bytes[59] = 0;
            bytes[60] = 37;
            bytes[61] = 0;
            bytes[62] = 37;
            bytes[63] = 0;
            bytes[64] = 118;
            bytes[65] = 0;
            bytes[66] = 37;
            bytes[67] = 0;
            bytes[68] = 37;
            bytes[69] = 0;
            bytes[70] = 118;
            bytes[71] = 0;
            bytes[72] = 37;
            bytes[73] = 0;
            bytes[74] = 37;
            bytes[75] = 0;
            bytes[76] = 118;
            bytes[77] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Writes the current setting values into the configuration document and saves it.
        /// </summary>
        public static void SaveSettings()
        {
            // DocumentElement is null when the static constructor found no file, so this method
            // needs ConfigPath to have existed when the class was first used. SettingsMap has no
            // initializer here and must be assigned before the call.
            System.Xml.XmlNodeList nodes = ConfigDocument.DocumentElement.ChildNodes;
            foreach (System.Xml.XmlNode node in nodes)
            {
                // Comments, whitespace and other non-element children are skipped. Only direct
                // children of the root are visited, never deeper descendants.
                if (node.NodeType == System.Xml.XmlNodeType.Element)
                {
                    // The lookup uses the indexer, so a child element whose name is not a key
                    // throws KeyNotFoundException and nothing is saved. Assigning InnerText
                    // replaces any child nodes with a single text node. Keys with no matching
                    // element are ignored rather than added.
                    node.InnerText = SettingsMap[node.Name];
                }
            }

            // Overwrites the file at ConfigPath, the same file the constructor read.
            ConfigDocument.Save(ConfigPath);
        }
        
        /// <summary>
        /// Adds two circles to model space together with coloured, displaced copies.
        /// </summary>
        public static void AddTwoCirclesWithCopies()
        {
            // Acts only when feature 4640 is enabled.
            if (FeatureFlags2.FeatureGate.IsEnabled(4640))
            {
                Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                // If anything throws before Commit, disposing the transaction at the end of the
                // using block aborts it, so none of the circles is added.
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    // Model space is opened for write because entities are appended to it; the
                    // block table itself is only read.
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite)as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Circle firstCircle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    firstCircle.SetDatabaseDefaults();
                    firstCircle.Center = new Autodesk.AutoCAD.Geometry.Point3d(250.198, 227.174, 255.218);
                    firstCircle.Radius = 91.34;
                    // AppendEntity must come before AddNewlyCreatedDBObject. The first call makes
                    // the circle database-resident in model space, and the second lets the
                    // transaction manage and close it at commit.
                    modelSpace.AppendEntity(firstCircle);
                    transaction.AddNewlyCreatedDBObject(firstCircle,true);
                    Circle secondCircle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    secondCircle.SetDatabaseDefaults();
                    secondCircle.Center = new Autodesk.AutoCAD.Geometry.Point3d(7.175, 222.69, 150.1);
                    secondCircle.Radius = 223.131;
                    modelSpace.AppendEntity(secondCircle);
                    transaction.AddNewlyCreatedDBObject(secondCircle,true);
                    // The collection holds only the two originals, so copies appended inside the
                    // loop are not iterated again and the method adds four circles in total.
                    DBObjectCollection circles = new Autodesk.AutoCAD.DatabaseServices.DBObjectCollection();
                    circles.Add(firstCircle);
                    circles.Add(secondCircle);
                    Entity copy;
                    foreach (Autodesk.AutoCAD.DatabaseServices.Entity original in circles)
                    {
                        // Clone returns an object that is not in the database, so it has to be
                        // appended and registered like any new entity.
                        copy = (original.Clone()as Autodesk.AutoCAD.DatabaseServices.Entity);
                        // Colour index 99 replaces whatever colour the clone carried over from its
                        // original.
                        copy.ColorIndex = 99;
                        // A pure translation keeps the radius unchanged. For the first circle the
                        // centre moves from (250.198, 227.174, 255.218) to (252.380, 362.298,
                        // 291.347).
                        copy.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(new Autodesk.AutoCAD.Geometry.Vector3d(2.182, 135.124, 36.129)));
                        modelSpace.AppendEntity(copy);
                        transaction.AddNewlyCreatedDBObject(copy,true);
                    }

                    transaction.Commit();
                }

            }
        }
        
        /// <summary>
        /// Adds a feature control frame to model space.
        /// </summary>
        public static void AddFeatureControlFrame3()
        {
            // Unlike the other drawing methods, this one draws only when feature 4644 is disabled;
            // when it is enabled the method does nothing.
            if (FeatureFlags2.FeatureGate.IsEnabled(4644))
            {
            }
            else
            {
                Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite)as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    FeatureControlFrame frame = new Autodesk.AutoCAD.DatabaseServices.FeatureControlFrame();
                    // Defaults are applied first so they cannot replace the text and location set
                    // afterwards.
                    frame.SetDatabaseDefaults();
                    frame.Text = GetNumericFormatPattern();
                    frame.Location = new Autodesk.AutoCAD.Geometry.Point3d(7.142, 120.242, 135.237);
                    modelSpace.AppendEntity(frame);
                    transaction.AddNewlyCreatedDBObject(frame,true);
                    // Commit is the last step; without it the using block aborts the transaction
                    // and the frame is discarded.
                    transaction.Commit();
                }

            }
        }
        
        public static void RunSixthStep()
        {
            RunPrimaryAction();
        }
        
        public static void RunSeventhStep2()
        {
            AddModelOrdinateDimension();
        }
        
        /// <summary>
        /// Asks for a series of corner points and shows the area of the closed polyline through them.
        /// </summary>
        public static void ShowPolylineAreaFromCornerPoints()
        {
            // Identical to ShowPolylineAreaFromPoints except that it is gated by feature 4648. It
            // uses the same five prompts, the same cancel handling and the same in-memory closed
            // polyline, whose area is shown and which is then disposed.
            if (FeatureFlags2.FeatureGate.IsEnabled(4648))
            {
                Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Point2dCollection points = new Autodesk.AutoCAD.Geometry.Point2dCollection();
                PromptPointOptions options;
                PromptPointResult result;
                int index;
                Polyline polyline;
                PromptPointOptions firstOptions = new Autodesk.AutoCAD.EditorInput.PromptPointOptions("");
                firstOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(302);
                options = firstOptions;
                result = document.Editor.GetPoint(options);
                points.Add(new Autodesk.AutoCAD.Geometry.Point2d(result.Value.X,result.Value.Y));
                if (result.Status != PromptStatus.Cancel)
                {
                    for (index = 1; index <= 4; index += 1)
                    {
                        int step = index;
                        switch (step)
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
                        points.Add(new Autodesk.AutoCAD.Geometry.Point2d(result.Value.X,result.Value.Y));
                        if (result.Status == PromptStatus.Cancel)
                        {
                            return;
                        }
                    }
                    // Created only after all five picks succeed, and disposed in the finally block
                    // below because it never enters a database.
                    polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    try
                    {
                        polyline.AddVertexAt(0, points[0], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(1, points[1], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(2, points[2], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(3, points[3], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(4, points[4], 0.0, 0.0, 0.0);
                        polyline.Closed = true;
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetAreaLabelPrefix2() + polyline.Area.ToString());
                    }
                    finally
                    {
                        if (!(polyline == null))
                        {
                            ((System.IDisposable)(polyline)).Dispose();
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses the same 16 byte values as GetUtf8Name, split at index 8 around feature 4652, but
        /// decodes them with the GetCodePage(170) encoding.
        /// </summary>
        public static string GetCodePageSheetName()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4652))
            {
            }
            else
            {
                bytes = new byte[16];
                bytes[0] = 73;
                bytes[1] = 103;
                bytes[2] = 110;
                bytes[3] = 111;
                bytes[4] = 114;
                bytes[5] = 101;
                bytes[6] = 83;
                bytes[7] = 104;
            }
            bytes[8] = 111;
            bytes[9] = 114;
            bytes[10] = 116;
            bytes[11] = 76;
            bytes[12] = 105;
            bytes[13] = 110;
            bytes[14] = 101;
            bytes[15] = 115;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        
        public static string GetUtf8SingleChar()
        {
            // A single byte below 128, so UTF-8 yields a one-character string.
            byte[] bytes = new byte[1];
            bytes[0] = 92;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        
        public static void RunEighthStep()
        {
            RunPostProcessAction();
        }
        
        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        public static void NoOperation()
        {
        }
        
        /// <summary>
        /// Builds 44 bytes as four-byte groups whose last three bytes are zero and decodes them
        /// with Encoding.UTF32, which is little-endian, giving 11 characters. The feature-4656
        /// branch stops at index 21, inside the sixth group, so bytes 22 and 23 written after it
        /// complete that character.
        /// </summary>
        public static string GetUtf32Text2()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(4656))
            {
            }
            else
            {
                bytes = new byte[44];
                bytes[0] = 67;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 114;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 101;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 97;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 116;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 101;
                bytes[21] = 0;
            }
            bytes[22] = 0;
            bytes[23] = 0;
            bytes[24] = 69;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 120;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 99;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 101;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 108;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        
        /// <summary>
        /// Runs the corner-point variant, which does nothing unless feature 4648 is enabled.
        /// </summary>
        public static void RunNinthStep()
        {
            ShowPolylineAreaFromCornerPoints();
        }
    }
}
