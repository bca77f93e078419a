/*
 * Reads stored settings into the shared Tolerances values, writes single values back to an XML
 * configuration file, and adds sample entities to the model space of the active drawing: a scaled
 * closed polyline, a feature control frame, and rows of text with marker points. It can also
 * prompt the user for five points and show the area they enclose. Settings keys, prompts and
 * entity text come from helper methods that build byte arrays and decode them with a chosen
 * Encoding. Most drawing and settings methods act only when FeatureGate.IsEnabled returns true for
 * their numeric id; the point-picking method acts only when it returns false. The many one-line
 * Invoke and Run methods pass control straight to other members of the class. Shared state is
 * SettingsMap, read by the loader, and ConfigDocument with ConfigPath, used by the XML writer.
 */
using Autodesk.AutoCAD.ApplicationServices;
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Xml;
using Autodesk.AutoCAD.EditorInput;
using FeatureFlags2;
using Autodesk.AutoCAD.Runtime;
using Settings;
using System.Text;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadDrawingTools3
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Copies every setting the drawing code needs from SettingsMap into Tolerances, one key
        /// per field. Each key string comes from a decoding helper, so renaming a key means
        /// changing that helper's bytes, not this method. The assignments run in order, so if one
        /// conversion throws, the fields above it are already updated and the ones below keep their
        /// old values.
        /// </summary>
        public static void LoadSettingsFromValues()
        {
            // When the gate is off, nothing is read and Tolerances keeps whatever values it
            // already had.
            if (FeatureGate.IsEnabled(6468))
            {
                // Convert.ToInt32 parses the stored text as an integer, which is then cast to the
                // enum. The cast does not check that the number matches a defined member, so for
                // example a stored 7 still becomes (OutputTarget)7.
                Tolerances.Target = (Tolerances.OutputTarget)Convert.ToInt32(SettingsMap[DecodeGbkLabelA()]);
                Tolerances.CurrentDrawingMode = (Tolerances.DrawingMode)Convert.ToInt32(SettingsMap[DecodeLabelK()]);
                Tolerances.CurrentHatchStyle = (Tolerances.HatchStyle)Convert.ToInt32(SettingsMap[GetTextLabelOne()]);
                Tolerances.RowGapFactor = Convert.ToDouble(SettingsMap[GetUtf7TextA()]);
                Tolerances.AlignmentTolerance = Convert.ToDouble(SettingsMap[GetLineSlantToleranceName()]);
                Tolerances.MinLength = Convert.ToDouble(SettingsMap[DecodeSheetLabelA()]);
                Tolerances.FourthTolerance = Convert.ToDouble(SettingsMap[GetSpacingCharacterName()]);
                // The text style name is taken as stored, with no conversion or check.
                Tolerances.TextStyleName = SettingsMap[DecodeEncodedText01()];
                // Before the separator is stored, each occurrence of the two-part sequence built
                // from GetUtf8SingleChar and GetNullLabel is replaced with the string returned by
                // FeatureGate.GetCodePage(36828). This lets the file hold a plain escape sequence
                // where the real separator is wanted.
                Tolerances.Separator = SettingsMap[GetConnectorLabel()].Replace(GetUtf8SingleChar() + GetNullLabel(), FeatureGate.GetCodePage(36828));
                Tolerances.Mode = (Tolerances.ExcelMode)Convert.ToInt32(SettingsMap[GetProcessName()]);
                Tolerances.Append = (Tolerances.AppendAxis)Convert.ToInt32(SettingsMap[DecodeLongTextC()]);
                Tolerances.WidthFactor = Convert.ToDouble(SettingsMap[GetWideColumnText()]);
                Tolerances.TextFormat = Convert.ToInt32(SettingsMap[GetRangeStyleName()]);
                Tolerances.HAlign = (Tolerances.HorizontalAlign)Convert.ToInt32(SettingsMap[GetAlignmentKeyText()]);
                Tolerances.VAlign = (Tolerances.VerticalAlign)Convert.ToInt32(SettingsMap[GetAssemblyTextB()]);
                // Convert.ToBoolean on a string accepts only True or False, in any letter case,
                // and throws FormatException on anything else, including 1 or 0.
                Tolerances.DrawBorders = Convert.ToBoolean(SettingsMap[GetAssemblyTextA()]);
                Tolerances.ExportColors = Convert.ToBoolean(SettingsMap[GetApplyTextColorName()]);
                Tolerances.ReportEnabled = Convert.ToBoolean(SettingsMap[GetResponseLabel()]);
            }
        }

        /// <summary>
        /// Adds one closed six-vertex polyline to model space, scaled about a fixed base point,
        /// inside a single transaction.
        /// </summary>
        public static void AddClosedPolylineToModelSpace()
        {
            if (FeatureGate.IsEnabled(6472))
            {
                // This works on whichever drawing is active at the moment of the call.
                Database adbTable = Application.DocumentManager.MdiActiveDocument.Database;
                // If the using block ends without Commit, for example because an exception is
                // thrown, the transaction is aborted and model space is left unchanged.
                using (Transaction Xtran = adbTable.TransactionManager.StartTransaction())
                {
                    // The block table is only read, to find the model space record; only that
                    // record is opened for write.
                    BlockTable Tab = Xtran.GetObject(adbTable.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = Xtran.GetObject(Tab[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline pline = new Polyline();
                    // Defaults such as layer and color are applied before geometry, so the vertex
                    // data set below is not overwritten.
                    pline.SetDatabaseDefaults();
                    // AddVertexAt takes the index, the 2D point, the bulge, the start width and
                    // the end width. A nonzero bulge makes the segment to the next vertex an arc,
                    // and the two widths taper that segment.
                    pline.AddVertexAt(0, new Point2d(89.115, 203.176), 235.163, 170.172, 157.16);
                    pline.AddVertexAt(1, new Point2d(81.205, 187.116), 164.104, 62.125, 239.167);
                    pline.AddVertexAt(2, new Point2d(131.107, 45.71), 39.29, 30.141, 252.5);
                    pline.AddVertexAt(3, new Point2d(193.1, 95.222), 184.14, 28.96, 247.56);
                    pline.AddVertexAt(4, new Point2d(39.91, 75.78), 59.181, 245.206, 213.8);
                    pline.AddVertexAt(5, new Point2d(246.239, 97.132), 164.124, 141.143, 16.164);
                    // Closing the polyline adds a final segment from vertex 5 back to vertex 0,
                    // which uses vertex 5's bulge and widths.
                    pline.Closed = true;
                    // Scaling multiplies each vertex's distance from the base point by 32.128. For
                    // example, a vertex 1 unit from the base point ends up 32.128 units from it.
                    // The transform is applied before the entity joins the database.
                    pline.TransformBy(Matrix3d.Scaling(32.128, new Point3d(13.177, 21.197, 175.48)));
                    // AppendEntity must come before AddNewlyCreatedDBObject, which registers the
                    // new object with the transaction so that it is committed or rolled back with
                    // it.
                    btr.AppendEntity(pline);
                    Xtran.AddNewlyCreatedDBObject(pline, true);
                    Xtran.Commit();
                }
            }
        }

        public static void RunPolylineBuilder()
        {
            RunPolylineCommand();
        }

        public static void RunSecondStage()
        {
            RunQuaternaryDrawing();
        }

        /// <summary>
        /// Assembles 22 bytes and decodes them with the encoding named by
        /// FeatureGate.GetCodePage(52). How many characters come out depends on that encoding.
        /// </summary>
        public static string DecodeEncodedNameA()
        {
            byte[] array = null;
            if (FeatureGate.IsEnabled(6476))
            {

            }
            else
            {

                // The array is created and its leading bytes are filled only in the branch taken
                // when the gate is off; the bytes from index 11 onward are set after the branch.
                array = new byte[22];
                array[0] = 67;
                array[1] = 0;
                array[2] = 111;
                array[3] = 0;
                array[4] = 110;
                array[5] = 0;
                array[6] = 118;
                array[7] = 0;
                array[8] = 101;
                array[9] = 0;
                array[10] = 114;
            }
            array[11] = 0;
            array[12] = 116;
            array[13] = 0;
            array[14] = 77;
            array[15] = 0;
            array[16] = 111;
            array[17] = 0;
            array[18] = 100;
            array[19] = 0;
            array[20] = 101;
            array[21] = 0;
            // The same byte table would give a different string under a different code page, so
            // the code page and the bytes must change together.
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(array);
        }

        /// <summary>
        /// Builds 18 bytes and decodes them as UTF-7. The first nine are set only when the gate is
        /// off, and the last nine always.
        /// </summary>
        public static string DecodeUtf7Text()
        {
            byte[] array = null;
            if (FeatureGate.IsEnabled(6480))
            {

            }
            else
            {

                array = new byte[18];
                array[0] = 76;
                array[1] = 105;
                array[2] = 110;
                array[3] = 101;
                array[4] = 83;
                array[5] = 108;
                array[6] = 97;
                array[7] = 110;
                array[8] = 116;
            }
            array[9] = 84;
            array[10] = 111;
            array[11] = 108;
            array[12] = 101;
            array[13] = 114;
            array[14] = 97;
            array[15] = 110;
            array[16] = 99;
            array[17] = 101;
            // In UTF-7, bytes in the directly encoded ASCII set come out as the same characters,
            // while a plus sign would start a shifted base64 run.
            return Encoding.UTF7.GetString(array);
        }

        /// <summary>
        /// Builds a 72-byte UTF-32 table. At four bytes per character, that yields 18 characters.
        /// </summary>
        public static string DecodeUtf32Text()
        {
            byte[] array = null;
            if (FeatureGate.IsEnabled(6484))
            {

            }
            else
            {

                // Bytes 0 to 35, the first nine characters, are filled only when gate 6484 is off;
                // bytes 36 to 71 are set after the branch.
                array = new byte[72];
                array[0] = 73;
                array[1] = 0;
                array[2] = 0;
                array[3] = 0;
                array[4] = 115;
                array[5] = 0;
                array[6] = 0;
                array[7] = 0;
                array[8] = 67;
                array[9] = 0;
                array[10] = 0;
                array[11] = 0;
                array[12] = 101;
                array[13] = 0;
                array[14] = 0;
                array[15] = 0;
                array[16] = 108;
                array[17] = 0;
                array[18] = 0;
                array[19] = 0;
                array[20] = 108;
                array[21] = 0;
                array[22] = 0;
                array[23] = 0;
                array[24] = 66;
                array[25] = 0;
                array[26] = 0;
                array[27] = 0;
                array[28] = 111;
                array[29] = 0;
                array[30] = 0;
                array[31] = 0;
                array[32] = 114;
                array[33] = 0;
                array[34] = 0;
                array[35] = 0;
            }
            array[36] = 100;
            array[37] = 0;
            array[38] = 0;
            array[39] = 0;
            array[40] = 101;
            array[41] = 0;
            array[42] = 0;
            array[43] = 0;
            array[44] = 114;
            array[45] = 0;
            array[46] = 0;
            array[47] = 0;
            array[48] = 65;
            array[49] = 0;
            array[50] = 0;
            array[51] = 0;
            array[52] = 114;
            array[53] = 0;
            array[54] = 0;
            array[55] = 0;
            array[56] = 111;
            array[57] = 0;
            array[58] = 0;
            array[59] = 0;
            array[60] = 117;
            array[61] = 0;
            array[62] = 0;
            array[63] = 0;
            array[64] = 110;
            array[65] = 0;
            array[66] = 0;
            array[67] = 0;
            array[68] = 100;
            array[69] = 0;
            array[70] = 0;
            array[71] = 0;
            // Encoding.UTF32 reads little-endian, so the first of each group of four bytes is the
            // low byte. A length that is not a multiple of four would produce a replacement
            // character at the end.
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// Adds one feature control frame at a fixed location in model space, using the same
        /// transaction pattern as the polyline method.
        /// </summary>
        public static void AddFeatureControlFrame5()
        {
            if (FeatureGate.IsEnabled(6488))
            {
                Database adbTable = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction Xtran = adbTable.TransactionManager.StartTransaction())
                {
                    BlockTable Tab = Xtran.GetObject(adbTable.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = Xtran.GetObject(Tab[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    FeatureControlFrame fcf = new FeatureControlFrame();
                    fcf.SetDatabaseDefaults();
                    // The frame's content is the string from GetCodePageWideTemplate, which uses
                    // the feature control frame text codes.
                    fcf.Text = GetCodePageWideTemplate();
                    // Only the insertion point is set; direction, normal and dimension style stay
                    // at the database defaults.
                    fcf.Location = new Point3d(75.187, 208.39, 230.4);
                    btr.AppendEntity(fcf);
                    Xtran.AddNewlyCreatedDBObject(fcf, true);
                    Xtran.Commit();
                }
            }
        }

        /// <summary>
        /// Writes nodeValue into the first node matched by the XPath in node, relative to the root
        /// element of ConfigDocument, and then saves the whole file.
        /// </summary>
        public static void SetXmlNodeValue3(string node, string nodeValue)
        {
            // SelectSingleNode returns only the first match. The XPath must match a node for the
            // assignment below to succeed.
            XmlNode node2 = ConfigDocument.DocumentElement.SelectSingleNode(node);
            // InnerText replaces the text of the node, so an element node works as well as an
            // attribute or a text node.
            node2.InnerText = nodeValue;
            // The whole document is saved to ConfigPath on every call, so updating several values
            // means rewriting the file once per value.
            ConfigDocument.Save(ConfigPath);
        }

        /// <summary>
        /// Builds eight bytes with no gate check and decodes them with the encoding named by
        /// FeatureGate.GetCodePage(170), the same code page used by DecodeGbkLabelA and
        /// DecodeShortAsciiLabel.
        /// </summary>
        public static string DecodeEncodedTextB()
        {
            byte[] array = new byte[8];
            array[0] = 73;
            array[1] = 115;
            array[2] = 82;
            array[3] = 101;
            array[4] = 112;
            array[5] = 111;
            array[6] = 114;
            array[7] = 116;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(array);
        }

        public static void InvokeSetupStep()
        {
            RunFifthStage();
        }

        public static void InvokeCleanupStep()
        {
            RunSetupStepE();
        }

        /// <summary>
        /// Produces the key under which LoadSettingsFromValues reads Tolerances.Append. The 44
        /// UTF-32 bytes make 11 characters, and the first 22 bytes are filled only when gate 6492
        /// is off.
        /// </summary>
        public static string DecodeLongTextC()
        {
            byte[] array = null;
            if (FeatureGate.IsEnabled(6492))
            {

            }
            else
            {

                array = new byte[44];
                array[0] = 67;
                array[1] = 0;
                array[2] = 0;
                array[3] = 0;
                array[4] = 114;
                array[5] = 0;
                array[6] = 0;
                array[7] = 0;
                array[8] = 101;
                array[9] = 0;
                array[10] = 0;
                array[11] = 0;
                array[12] = 97;
                array[13] = 0;
                array[14] = 0;
                array[15] = 0;
                array[16] = 116;
                array[17] = 0;
                array[18] = 0;
                array[19] = 0;
                array[20] = 101;
                array[21] = 0;
            }
            array[22] = 0;
            array[23] = 0;
            array[24] = 83;
            array[25] = 0;
            array[26] = 0;
            array[27] = 0;
            array[28] = 104;
            array[29] = 0;
            array[30] = 0;
            array[31] = 0;
            array[32] = 101;
            array[33] = 0;
            array[34] = 0;
            array[35] = 0;
            array[36] = 101;
            array[37] = 0;
            array[38] = 0;
            array[39] = 0;
            array[40] = 116;
            array[41] = 0;
            array[42] = 0;
            array[43] = 0;
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// Prompts for five points, each after the first with a rubber band from the previous pick.
        /// It builds a closed straight-segment polyline in memory and shows its area in an alert.
        /// Nothing is added to the drawing.
        /// </summary>
        public static void PickPolylinePointsAndShowArea()
        {

            // The gate check is inverted compared with the drawing methods: an enabled gate means
            // the method does nothing.
            if (FeatureGate.IsEnabled(6496)) return;

            Document doc = Application.DocumentManager.MdiActiveDocument;

            Point2dCollection p2Col = new Point2dCollection();

            // The prompt is created with an empty message and filled from FeatureGate.GetCodePage
            // just below; the same options object is reused for every later prompt.
            PromptPointOptions ppOpt = new PromptPointOptions("");
            ppOpt.Message = FeatureGate.GetCodePage(302);
            PromptPointResult ppRes = doc.Editor.GetPoint(ppOpt);

            // The first point is stored before its status is checked. If that prompt is cancelled,
            // the method stores a point and then skips everything else.
            p2Col.Add(new Point2d(ppRes.Value.X, ppRes.Value.Y));

            // Only Cancel is treated as stopping; other statuses carry on with whatever Value
            // holds.
            if (ppRes.Status != PromptStatus.Cancel)
            {

                // Four more prompts plus the first give exactly five points, stored at indexes 0
                // to 4, which is what the vertex calls below read.
                for (int i = 1; i <= 4; i++)
                {
                    // Each pass picks its own prompt string by its loop number, 1 to 4.
                    int i2 = i;
                    switch (i2)
                    {
                        case 1:
                            ppOpt.Message = FeatureGate.GetCodePage(350);
                            break;
                        case 2:
                            ppOpt.Message = FeatureGate.GetCodePage(400);
                            break;
                        case 3:
                            ppOpt.Message = FeatureGate.GetCodePage(448);
                            break;
                        case 4:
                            ppOpt.Message = FeatureGate.GetCodePage(498);
                            break;
                        default:
                            break;
                    }
                    // Using the last picked point as the base point makes the editor draw a
                    // rubber-band line from it while the user picks the next one.
                    ppOpt.UseBasePoint = true;
                    ppOpt.BasePoint = ppRes.Value;
                    ppRes = doc.Editor.GetPoint(ppOpt);
                    // The point is added before the cancel check, so a cancelled prompt still adds
                    // one entry, but the method then returns without showing an area.
                    p2Col.Add(new Point2d(ppRes.Value.X, ppRes.Value.Y));

                    if (ppRes.Status == PromptStatus.Cancel)
                    {
                        return;
                    }
                }

                // The polyline is never appended to a database; the using block disposes of it
                // once the area has been shown.
                using (Polyline pline = new Polyline())
                {
                    // Zero bulge and widths make every edge straight. For example, picks at (0,0),
                    // (10,0), (10,10), (0,10) and (0,5) close into a 10-by-10 square with area
                    // 100.
                    pline.AddVertexAt(0, p2Col[0], 0.0, 0.0, 0.0);
                    pline.AddVertexAt(1, p2Col[1], 0.0, 0.0, 0.0);
                    pline.AddVertexAt(2, p2Col[2], 0.0, 0.0, 0.0);
                    pline.AddVertexAt(3, p2Col[3], 0.0, 0.0, 0.0);
                    pline.AddVertexAt(4, p2Col[4], 0.0, 0.0, 0.0);
                    pline.Closed = true;
                    // Area is read only after Closed is set, so it covers the shape closed back to
                    // the first pick. The number is joined to the label through its default string
                    // form.
                    Application.ShowAlertDialog(GetAreaLabelPrefix2() + pline.Area);

                }
            }
        }

        /// <summary>
        /// Decodes one byte with the code page from FeatureGate.GetCodePage(170).
        /// DecodeUtf8SingleByte decodes the same byte as UTF-8.
        /// </summary>
        public static string DecodeSingleByteText()
        {
            byte[] array = new byte[1];
            array[0] = 110;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(array);
        }

        /// <summary>
        /// Builds 16 bytes and decodes them as UTF-7. Bytes 0 to 7 are set only when gate 6500 is
        /// off.
        /// </summary>
        public static string DecodeUtf7Word()
        {
            byte[] array = null;
            if (FeatureGate.IsEnabled(6500))
            {

            }
            else
            {

                array = new byte[16];
                array[0] = 68;
                array[1] = 105;
                array[2] = 102;
                array[3] = 102;
                array[4] = 82;
                array[5] = 111;
                array[6] = 119;
                array[7] = 67;
            }
            array[8] = 111;
            array[9] = 110;
            array[10] = 110;
            array[11] = 101;
            array[12] = 99;
            array[13] = 116;
            array[14] = 111;
            array[15] = 114;
            return Encoding.UTF7.GetString(array);
        }

        /// <summary>
        /// InvokeFinalizeStep, InvokeOutlineStep and InvokeEntityStep all lead to the same
        /// point-picking prompt, so changing that method changes all three.
        /// </summary>
        public static void InvokeFinalizeStep()
        {
            PickPolylinePointsAndShowArea();
        }

        public static void InvokeOutlineStep()
        {
            PickPolylinePointsAndShowArea();
        }

        public static void InvokeAuxiliaryStep()
        {
            ProcessQueue();
        }

        public static string DecodeUtf8SingleByte()
        {
            byte[] array = new byte[1];
            array[0] = 110;
            return Encoding.UTF8.GetString(array);
        }

        public static void InvokeBlockStep()
        {
            RunTextStyleSample();
        }

        public static void InvokeEntityStep()
        {
            PickPolylinePointsAndShowArea();
        }

        /// <summary>
        /// Uses byte-for-byte the same table as DecodeLongTextC but is guarded by gate 6504, so
        /// both return the same text when their gates are off.
        /// </summary>
        public static string DecodeUtf32Label()
        {
            byte[] array = null;
            if (FeatureGate.IsEnabled(6504))
            {

            }
            else
            {

                array = new byte[44];
                array[0] = 67;
                array[1] = 0;
                array[2] = 0;
                array[3] = 0;
                array[4] = 114;
                array[5] = 0;
                array[6] = 0;
                array[7] = 0;
                array[8] = 101;
                array[9] = 0;
                array[10] = 0;
                array[11] = 0;
                array[12] = 97;
                array[13] = 0;
                array[14] = 0;
                array[15] = 0;
                array[16] = 116;
                array[17] = 0;
                array[18] = 0;
                array[19] = 0;
                array[20] = 101;
                array[21] = 0;
            }
            array[22] = 0;
            array[23] = 0;
            array[24] = 83;
            array[25] = 0;
            array[26] = 0;
            array[27] = 0;
            array[28] = 104;
            array[29] = 0;
            array[30] = 0;
            array[31] = 0;
            array[32] = 101;
            array[33] = 0;
            array[34] = 0;
            array[35] = 0;
            array[36] = 101;
            array[37] = 0;
            array[38] = 0;
            array[39] = 0;
            array[40] = 116;
            array[41] = 0;
            array[42] = 0;
            array[43] = 0;
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// Provides the key for Tolerances.Target in LoadSettingsFromValues. It builds 11 bytes, of
        /// which the first six are filled only when gate 6508 is off.
        /// </summary>
        public static string DecodeGbkLabelA()
        {
            byte[] array = null;
            if (FeatureGate.IsEnabled(6508))
            {

            }
            else
            {

                array = new byte[11];
                array[0] = 67;
                array[1] = 111;
                array[2] = 110;
                array[3] = 118;
                array[4] = 101;
                array[5] = 114;
            }
            array[6] = 116;
            array[7] = 77;
            array[8] = 111;
            array[9] = 100;
            array[10] = 101;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(array);
        }

        public static void InvokeSubStep()
        {
            AddTextRowsAndPointsToModelSpace();
        }

        /// <summary>
        /// Adds the text rows first, then calls RunSettingsCommandC, in that order.
        /// </summary>
        public static void RunPairedSteps()
        {
            AddTextRowsAndPointsToModelSpace();
            RunSettingsCommandC();
        }

        /// <summary>
        /// Builds 22 bytes and decodes them with the encoding named by FeatureGate.GetCodePage(52),
        /// the same as DecodeEncodedNameA and DecodeUnicodeWordB.
        /// </summary>
        public static string DecodeUnicodeLabelC()
        {
            byte[] array = null;
            if (FeatureGate.IsEnabled(6512))
            {

            }
            else
            {

                array = new byte[22];
                array[0] = 67;
                array[1] = 0;
                array[2] = 114;
                array[3] = 0;
                array[4] = 101;
                array[5] = 0;
                array[6] = 97;
                array[7] = 0;
                array[8] = 116;
                array[9] = 0;
                array[10] = 101;
            }
            array[11] = 0;
            array[12] = 69;
            array[13] = 0;
            array[14] = 120;
            array[15] = 0;
            array[16] = 99;
            array[17] = 0;
            array[18] = 101;
            array[19] = 0;
            array[20] = 108;
            array[21] = 0;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(array);
        }

        /// <summary>
        /// Adds the circles first, then calls ShowGreeting.
        /// </summary>
        public static void RunTwoStages()
        {
            AddTwoCirclesWithCopies();
            ShowGreeting();
        }

        public static void InvokeGateStep()
        {
            AddTextRowsAndPointsToModelSpace();
        }

        public static void InvokeRelayStep()
        {
            AddTextRowsAndPointsToModelSpace();
        }

        /// <summary>
        /// Adds three single-line texts, each with a colored point marker, stacked upward in model
        /// space. The marker shows where each text's alignment point lies. It then sets a system
        /// variable and commits everything in one transaction.
        /// </summary>
        public static void AddTextRowsAndPointsToModelSpace()
        {

            if (FeatureGate.IsEnabled(6516))
            {
                Database adbTable = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction Xtran = adbTable.TransactionManager.StartTransaction())
                {
                    BlockTable Tab = Xtran.GetObject(adbTable.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord btr = Xtran.GetObject(Tab[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The three text strings and the three values in array2 are paired by
                    // position, so both arrays must keep the same length.
                    string[] array = new string[]
                    {
                    DecodeLabelW(),
                    DecodeLabelThree(),
                    GetRightLabel()
                    };
                    // Cast below to TextHorizontalMode, where 0, 1 and 2 mean left, center and
                    // right.
                    int[] array2 = new int[]
                    {
                    0,
                    1,
                    2
                    };
                    // point is the insertion position of the current row, and point2 is its
                    // alignment point and marker location.
                    Point3d point = new Point3d(100.219, 199.179, 165.14);
                    Point3d point2 = new Point3d(250.223, 162.201, 39.102);
                    int modeIndex = 0;

                    // modeIndex advances with each string and selects that row's entry in array2.
                    foreach (string text in array)
                    {
                        DBText plain = new DBText();
                        plain.SetDatabaseDefaults();
                        plain.Position = point;
                        plain.Height = 224.15;
                        plain.TextString = text;
                        // The horizontal mode is set before AlignmentPoint because the text uses
                        // that point only for modes other than left.
                        plain.HorizontalMode = (TextHorizontalMode)array2[modeIndex];
                        // For the first row the mode is 0, left, so no alignment point is set and
                        // the text sits at Position. The second and third rows are aligned to
                        // point2.
                        if ((int)plain.HorizontalMode > 0)
                        {
                            plain.AlignmentPoint = point2;
                        }
                        btr.AppendEntity(plain);
                        Xtran.AddNewlyCreatedDBObject(plain, true);
                        // The marker goes at point2 even for the first, left-aligned row. That
                        // row's marker is therefore at (250.223, 162.201, 39.102), away from its
                        // text.
                        DBPoint plain2 = new DBPoint(point2);
                        plain2.SetDatabaseDefaults();
                        plain2.ColorIndex = 161;
                        btr.AppendEntity(plain2);
                        Xtran.AddNewlyCreatedDBObject(plain2, true);
                        // The next row moves up by 87.176. The Y values run 199.179, then 286.355,
                        // then 373.531, and from the second row on the Z value becomes 189.154.
                        point = new Point3d(point.X, point.Y + 87.176, 189.154);
                        // After the first row, the alignment point and marker equal the new
                        // position, so rows two and three are aligned on their own insertion
                        // point.
                        point2 = point;
                        modeIndex++;
                    }
                    // The system variable, named by GetPointModeVariableName, is set once after
                    // all the markers are created, and it changes the setting for the whole
                    // drawing.
                    Application.SetSystemVariable(GetPointModeVariableName(), 68);
                    Xtran.Commit();
                }
            }
        }

        public static void InvokeCommitStep()
        {
            CreateLockedLayer();
        }

        /// <summary>
        /// Builds 34 bytes, of which bytes 0 to 16 are filled only when gate 6520 is off, and
        /// decodes them with the code page from FeatureGate.GetCodePage(52).
        /// </summary>
        public static string DecodeUnicodeWordB()
        {
            byte[] array = null;
            if (FeatureGate.IsEnabled(6520))
            {

            }
            else
            {

                array = new byte[34];
                array[0] = 86;
                array[1] = 0;
                array[2] = 101;
                array[3] = 0;
                array[4] = 114;
                array[5] = 0;
                array[6] = 116;
                array[7] = 0;
                array[8] = 105;
                array[9] = 0;
                array[10] = 99;
                array[11] = 0;
                array[12] = 65;
                array[13] = 0;
                array[14] = 108;
                array[15] = 0;
                array[16] = 97;
            }
            array[17] = 0;
            array[18] = 108;
            array[19] = 0;
            array[20] = 105;
            array[21] = 0;
            array[22] = 103;
            array[23] = 0;
            array[24] = 110;
            array[25] = 0;
            array[26] = 109;
            array[27] = 0;
            array[28] = 101;
            array[29] = 0;
            array[30] = 110;
            array[31] = 0;
            array[32] = 116;
            array[33] = 0;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(array);
        }

        /// <summary>
        /// Reaches the point-picking prompt through InvokeOutlineStep, which adds one extra call on
        /// the way.
        /// </summary>
        public static void RunOutlineWrapper()
        {
            InvokeOutlineStep();
        }

        public static void InvokeVfbStep()
        {
            InvokeSeptenaryRoutine();
        }

        public static void InvokeNtaStep()
        {
            RunPolylineSetup();
        }

        public static void NoOpHook()
        {
        }

        /// <summary>
        /// Builds six bytes with no gate check and decodes them with the code page from
        /// FeatureGate.GetCodePage(170).
        /// </summary>
        public static string DecodeShortAsciiLabel()
        {
            byte[] array = new byte[6];
            array[0] = 67;
            array[1] = 101;
            array[2] = 110;
            array[3] = 116;
            array[4] = 101;
            array[5] = 114;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(array);
        }

        /// <summary>
        /// InvokeU9Step, InvokeWaStep and InvokeKuStep each pass control to one other member with
        /// no argument or check of their own.
        /// </summary>
        public static void InvokeU9Step()
        {
            LoadAllConfig();
        }

        public static void InvokeWaStep()
        {
            AddFeatureControlFrame7();
        }

        public static void InvokeKuStep()
        {
            RunAvrCommand();
        }
    }
}
