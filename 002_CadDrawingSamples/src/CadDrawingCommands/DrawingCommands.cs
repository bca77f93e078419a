/*
 * AutoCAD command handlers for the active document. One prompts for five chained points and shows
 * the area of the closed polyline they form. Others report how many objects the pickfirst set
 * holds and how many a fresh selection returns, sometimes through a type filter. Another shows a
 * modal form, and another erases a named view from the view table. String helpers fill byte arrays
 * and decode them with a chosen encoding, most handler bodies run only on a FeatureGate answer,
 * and many small wrappers forward to these handlers.
 */
namespace CadDrawingCommands {
    using CadDrawingTools2;
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.EditorInput;
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.AutoCAD.Runtime;
    using Autodesk.AutoCAD.Windows;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;
    using AcApplication = Autodesk.AutoCAD.ApplicationServices.Application;
    
    
    public partial class DrawingCommands {
        
        /// <summary>
        /// Builds a five-vertex closed polygon from user picks and shows its area in an alert;
        /// nothing is added to the drawing. The body runs only when the gate for 13156 reports
        /// enabled, and every prompt text comes from FeatureGate.GetCodePage.
        /// </summary>
        public static void PickPolylinePoints() {
            if (FeatureFlags2.FeatureGate.IsEnabled(13156)) {
                Document acDoc = AcApplication.DocumentManager.MdiActiveDocument;
                // Vertices are collected as Point2d because lightweight Polyline vertices are 2D;
                // the Z of each picked point is dropped.
                Point2dCollection pointCol = new Point2dCollection();
                PromptPointOptions promPointOpt = 
                        new PromptPointOptions("");
                promPointOpt.Message = 
                    FeatureFlags2.FeatureGate.GetCodePage(302);
                PromptPointResult promPointRes = 
                    acDoc.Editor.GetPoint(promPointOpt);
                // The first point is stored before its status is checked; on cancel the collection
                // is simply abandoned.
                pointCol.Add(
                    new Point2d(promPointRes.Value.X, promPointRes.Value.Y));
                // Only Cancel is tested, so any other status carries on with whatever Value the
                // result holds.
                if (promPointRes.Status != PromptStatus.Cancel) {
                    // Four more passes, so with the first point the collection reaches exactly
                    // five entries, matching indices 0 to 4 used below.
                    for (int pointValue = 1; 
                            (pointValue <= 4); pointValue++) {
                        // Each pass swaps in a different prompt text, keyed by pass number; the
                        // Message object is reused across prompts.
                        switch (pointValue) {
                            case 1:
                                promPointOpt.Message = 
                                    FeatureFlags2.FeatureGate.GetCodePage(350);
                                break;
                            case 2:
                                promPointOpt.Message = 
                                    FeatureFlags2.FeatureGate.GetCodePage(400);
                                break;
                            case 3:
                                promPointOpt.Message = 
                                    FeatureFlags2.FeatureGate.GetCodePage(448);
                                break;
                            case 4:
                                promPointOpt.Message = 
                                    FeatureFlags2.FeatureGate.GetCodePage(498);
                                break;
                        }
                        // Because promPointRes is reassigned each pass, the rubber-band base
                        // follows the chain: the second pick is anchored at the first, the third
                        // at the second, and so on.
                        promPointOpt.UseBasePoint = true;
                        promPointOpt.BasePoint = promPointRes.Value;
                        promPointRes = acDoc.Editor.GetPoint(promPointOpt);
                        pointCol.Add(
                            new Point2d(promPointRes.Value.X, promPointRes.Value.Y));
                        // The check comes after the Add, but returning here drops the whole
                        // collection, so no partial polygon is ever measured or reported.
                        if (promPointRes.Status == PromptStatus.Cancel) {
                            return;
                        }
                    }
                    // The polyline lives only in memory and is disposed at the end of the block;
                    // it is never appended to a block table record, so nothing is drawn.
                    using (Polyline polyLine = new Polyline()) {
                        // Arguments are index, point, bulge, start width, end width; a zero bulge
                        // makes every segment straight.
                        polyLine.AddVertexAt(0, pointCol[0], 0, 0, 0);
                        polyLine.AddVertexAt(1, pointCol[1], 0, 0, 0);
                        polyLine.AddVertexAt(2, pointCol[2], 0, 0, 0);
                        polyLine.AddVertexAt(3, pointCol[3], 0, 0, 0);
                        polyLine.AddVertexAt(4, pointCol[4], 0, 0, 0);
                        // Closing adds the segment from vertex 4 back to vertex 0. Example: picks
                        // (0,0), (4,0), (4,3), (2,5), (0,3) give a shoelace sum of 0+12+14+6+0 =
                        // 32, so Area is 16.
                        polyLine.Closed = true;
                        // The alert is AreaPrefix() followed by the double formatted with the
                        // current culture.
                        AcApplication.ShowAlertDialog(
                                (MagicTable13.DrawingCommands.AreaPrefix() + polyLine.Area.ToString()));
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs the same five-point area prompt as PickPolylinePoints, with the same gate.
        /// </summary>
        public static void RunDeferredPointCapture() {
            PickPolylinePoints();
        }
        
        /// <summary>
        /// Fills a 30-byte array and decodes it with the encoding named by GetCodePage(170). Bytes
        /// 0 to 14 are written inside the gated block that also allocates the array, and bytes 15
        /// to 29 are written after it.
        /// </summary>
        public static string BuildObjectSelectedNotice() {
            byte[] value = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(13160)) {
                value = new byte[30];
                value[0] = 78;
                value[1] = 117;
                value[2] = 109;
                value[3] = 98;
                value[4] = 101;
                value[5] = 114;
                value[6] = 32;
                value[7] = 111;
                value[8] = 102;
                value[9] = 32;
                value[10] = 111;
                value[11] = 98;
                value[12] = 106;
                value[13] = 101;
                value[14] = 99;
            }
            value[15] = 116;
            value[16] = 115;
            value[17] = 32;
            value[18] = 115;
            value[19] = 101;
            value[20] = 108;
            value[21] = 101;
            value[22] = 99;
            value[23] = 116;
            value[24] = 101;
            value[25] = 100;
            value[26] = 58;
            value[27] = 32;
            value[28] = 54;
            value[29] = 55;
            // The resulting text depends on which encoding that value selects; the same bytes can
            // decode differently under another code page.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(value);
        }
        
        /// <summary>
        /// Forwards to PickSecondPolylinePoints, whose gate sense is the reverse of
        /// PickPolylinePoints.
        /// </summary>
        public static void RunWrapCommand() {
            PickSecondPolylinePoints();
        }
        
        /// <summary>
        /// Forwards to the single-type filtered selection.
        /// </summary>
        public static void RunSecondaryCommand3() {
            SelectByTypedFilter();
        }
        
        /// <summary>
        /// Six fixed bytes decoded as UTF-8, with no gate check, so the result is always the same
        /// string.
        /// </summary>
        public static string GetKeywordLabelUtf8() {
            byte[] value = new byte[6];
            value[0] = 67;
            value[1] = 101;
            value[2] = 110;
            value[3] = 116;
            value[4] = 101;
            value[5] = 114;
            return Encoding.UTF8.GetString(value);
        }
        
        /// <summary>
        /// Forwards to the four-entry filtered selection.
        /// </summary>
        public static void RunTertiaryCommand() {
            SelectWithFourFilters();
        }
        
        /// <summary>
        /// Twelve bytes laid out as low byte then zero byte, a little-endian two-byte layout. The
        /// encoding named by GetCodePage(52) must read that layout for six characters to come out;
        /// bytes 0 to 5 are written only inside the gated block.
        /// </summary>
        public static string GetUnicodeLabelA() {
            byte[] value = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(13164)) {
                value = new byte[12];
                value[0] = 80;
                value[1] = 0;
                value[2] = 68;
                value[3] = 0;
                value[4] = 77;
                value[5] = 0;
            }
            value[6] = 79;
            value[7] = 0;
            value[8] = 68;
            value[9] = 0;
            value[10] = 69;
            value[11] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(value);
        }
        
        /// <summary>
        /// Forwards to the handler that clears the pickfirst set before prompting.
        /// </summary>
        public static void RunQuaternaryCommand() {
            ReportEmptyImpliedSelection();
        }
        
        /// <summary>
        /// Three fixed bytes decoded with the encoding from GetCodePage(170), with no gate check.
        /// </summary>
        public static string GetYesLabel() {
            byte[] value = new byte[3];
            value[0] = 89;
            value[1] = 101;
            value[2] = 115;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(value);
        }
        
        /// <summary>
        /// Reports the pickfirst count, replaces the implied selection, then runs an unfiltered
        /// interactive selection and reports that count. The body runs only when the gate for 13168
        /// reports enabled.
        /// </summary>
        public static void ReportImpliedSelectionCount() {
            if (FeatureFlags2.FeatureGate.IsEnabled(13168)) {
                Editor edt = AcApplication.DocumentManager.MdiActiveDocument.Editor;
                // SelectImplied reads the objects already selected when the command started,
                // without prompting.
                PromptSelectionResult psr = edt.SelectImplied();
                // Any status other than OK, such as nothing being preselected, falls to
                // PickfirstEmptyMessage.
                if ((psr.Status == PromptStatus.OK))
                {
                    SelectionSet acSSet = psr.Value;
                    AcApplication.ShowAlertDialog((PleoTi06ouGjxHuxGn.DrawingCommands.GetPickfirstMessagePrefix() + acSSet.Count.ToString()));
                }
                else
                {
                    AcApplication.ShowAlertDialog(MagicTable13.DrawingCommands.PickfirstEmptyMessage());
                }
                // A freshly allocated array holds 92 default ObjectId values, and this array is
                // what SetImpliedSelection receives.
                ObjectId[] ids = new ObjectId[92];
                edt.SetImpliedSelection(ids);
                // No filter is given, so any entity may be picked; a cancelled or empty prompt
                // lands in the zero-count branch.
                psr = edt.GetSelection();
                if ((psr.Status == PromptStatus.OK))
                {
                    SelectionSet acSSet = psr.Value;
                    AcApplication.ShowAlertDialog((CadCommands.DrawingCommands.GetSelectedCountPrefix() + acSSet.Count.ToString()));
                }
                else
                {
                    AcApplication.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
                }
            }
        }
        
        /// <summary>
        /// Two-level forward: RunTertiaryCommand, then SelectWithFourFilters.
        /// </summary>
        public static void RunTertiaryWrapper() {
            RunTertiaryCommand();
        }
        
        /// <summary>
        /// Same handler as RunWfvCommand.
        /// </summary>
        public static void RunSelectionAlias() {
            ReportImpliedSelectionCount();
        }
        
        /// <summary>
        /// Prompts for a selection that only accepts entities of one type and reports the count.
        /// DXF group code 0 is the entity-type code, so the name from GetCircleEntityName() decides
        /// which entities can be picked.
        /// </summary>
        public static void SelectByTypedFilter() {
            Editor edt = AcApplication.DocumentManager.MdiActiveDocument.Editor;
            // SetValue(value, 0) below is the same as assigning typeVal[0]; the array length must
            // match the number of filter entries.
            TypedValue[] typeVal = new TypedValue[1];
            typeVal.SetValue(new TypedValue(0, CadCommands.DrawingCommands.GetCircleEntityName()), 0);
            SelectionFilter selFilter = new SelectionFilter(typeVal);
            PromptSelectionResult psr = edt.GetSelection(selFilter);
            // A selection where every picked object was rejected by the filter comes back without
            // OK, so the zero-count text is shown.
            if ((psr.Status == PromptStatus.OK))
            {
                SelectionSet acSSet = psr.Value;
                AcApplication.ShowAlertDialog((CadCommands.DrawingCommands.GetSelectedCountPrefix() + acSSet.Count.ToString()));
            }
            else
            {
                AcApplication.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
            }
        }
        
        /// <summary>
        /// ShowModalDialog blocks until the user closes the form, so the using block disposes it
        /// only after it is dismissed.
        /// </summary>
        public static void ShowModalForm() {
            using (MainForm mainForm = new MainForm()) {
                AcApplication.ShowModalDialog(mainForm);
            }
        }
        
        public static void RunGatewayCommand() {
            ShowModalForm();
        }
        
        /// <summary>
        /// Forwards to the variant that passes a 121-element id array.
        /// </summary>
        public static void RunYCommand() {
            ReportImpliedSelectionWithBuffer();
        }
        
        /// <summary>
        /// Filtered selection over two entity types. Entries 0 and 3 use code -4, the DXF
        /// conditional-operator code, so they bracket the two type entries; the filter only works
        /// if GetMarkupFragment and GetOrSeparator return a matching open and close pair. The body
        /// runs only when the gate for 13172 reports disabled.
        /// </summary>
        public static void SelectWithFourFilters() {
            if (!FeatureFlags2.FeatureGate.IsEnabled(13172)) {
                Editor edt = AcApplication.DocumentManager.MdiActiveDocument.Editor;
                TypedValue[] typeVal = new TypedValue[4];
                typeVal.SetValue(new TypedValue(-4, DrawingTools.DrawingCommands.GetMarkupFragment()), 0);
                // Entries 1 and 2 both use group code 0, so between the operators they are
                // alternatives for the entity type.
                typeVal.SetValue(new TypedValue(0, CadCommands.DrawingCommands.GetTextEntityName2()), 1);
                typeVal.SetValue(new TypedValue(0, CadCommands.DrawingCommands.GetMTextEntityName()), 2);
                typeVal.SetValue(new TypedValue(-4, CadCommands.DrawingCommands.GetOrSeparator()), 3);
                SelectionFilter selFilter = new SelectionFilter(typeVal);
                PromptSelectionResult psr = edt.GetSelection(selFilter);
                if ((psr.Status == PromptStatus.OK))
                {
                    SelectionSet acSSet = psr.Value;
                    AcApplication.ShowAlertDialog((CadCommands.DrawingCommands.GetSelectedCountPrefix() + acSSet.Count.ToString()));
                }
                else
                {
                    AcApplication.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
                }
            }
        }
        
        /// <summary>
        /// Shares the modal form handler with RunGatewayCommand and ShowFormCommand.
        /// </summary>
        public static void RunOfnCommand() {
            ShowModalForm();
        }
        
        public static void RunWfvCommand() {
            ReportImpliedSelectionCount();
        }
        
        /// <summary>
        /// Same byte layout and gated split as BuildObjectSelectedNotice except for bytes 28 and
        /// 29, but decoded with Encoding.UTF7 rather than a chosen code page.
        /// </summary>
        public static string GetSelectedCountNoticeUtf7() {
            byte[] value = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(13176)) {
                value = new byte[30];
                value[0] = 78;
                value[1] = 117;
                value[2] = 109;
                value[3] = 98;
                value[4] = 101;
                value[5] = 114;
                value[6] = 32;
                value[7] = 111;
                value[8] = 102;
                value[9] = 32;
                value[10] = 111;
                value[11] = 98;
                value[12] = 106;
                value[13] = 101;
                value[14] = 99;
            }
            value[15] = 116;
            value[16] = 115;
            value[17] = 32;
            value[18] = 115;
            value[19] = 101;
            value[20] = 108;
            value[21] = 101;
            value[22] = 99;
            value[23] = 116;
            value[24] = 101;
            value[25] = 100;
            value[26] = 58;
            value[27] = 32;
            value[28] = 49;
            value[29] = 49;
            return Encoding.UTF7.GetString(value);
        }
        
        /// <summary>
        /// Same report-then-reselect flow as ReportImpliedSelectionCount, but the body runs when
        /// the gate for 13180 reports disabled, and the implied selection is cleared before the
        /// second prompt.
        /// </summary>
        public static void ReportEmptyImpliedSelection() {
            if (!FeatureFlags2.FeatureGate.IsEnabled(13180)) {
                Editor edt = AcApplication.DocumentManager.MdiActiveDocument.Editor;
                PromptSelectionResult psr = edt.SelectImplied();
                if ((psr.Status == PromptStatus.OK))
                {
                    SelectionSet acSSet = psr.Value;
                    AcApplication.ShowAlertDialog((PleoTi06ouGjxHuxGn.DrawingCommands.GetPickfirstMessagePrefix() + acSSet.Count.ToString()));
                }
                else
                {
                    AcApplication.ShowAlertDialog(MagicTable13.DrawingCommands.PickfirstEmptyMessage());
                }
                // An empty array clears the pickfirst set, so the GetSelection that follows asks
                // the user instead of reusing the earlier set.
                ObjectId[] ids = new ObjectId[0];
                edt.SetImpliedSelection(ids);
                psr = edt.GetSelection();
                if ((psr.Status == PromptStatus.OK))
                {
                    SelectionSet acSSet = psr.Value;
                    AcApplication.ShowAlertDialog((CadCommands.DrawingCommands.GetSelectedCountPrefix() + acSSet.Count.ToString()));
                }
                else
                {
                    AcApplication.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
                }
            }
        }
        
        /// <summary>
        /// A 132-byte buffer is 33 four-byte units, and Encoding.UTF32 reads them little-endian, so
        /// 33 characters result. Bytes 0 to 65 are written inside the gated block and bytes 66 to
        /// 131 after it.
        /// </summary>
        public static string GetUtf32Label2() {
            byte[] value = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(13184)) {
                value = new byte[132];
                value[0] = 99;
                value[1] = 0;
                value[2] = 0;
                value[3] = 0;
                value[4] = 58;
                value[5] = 0;
                value[6] = 0;
                value[7] = 0;
                value[8] = 92;
                value[9] = 0;
                value[10] = 0;
                value[11] = 0;
                value[12] = 109;
                value[13] = 0;
                value[14] = 0;
                value[15] = 0;
                value[16] = 121;
                value[17] = 0;
                value[18] = 0;
                value[19] = 0;
                value[20] = 32;
                value[21] = 0;
                value[22] = 0;
                value[23] = 0;
                value[24] = 100;
                value[25] = 0;
                value[26] = 0;
                value[27] = 0;
                value[28] = 111;
                value[29] = 0;
                value[30] = 0;
                value[31] = 0;
                value[32] = 99;
                value[33] = 0;
                value[34] = 0;
                value[35] = 0;
                value[36] = 117;
                value[37] = 0;
                value[38] = 0;
                value[39] = 0;
                value[40] = 109;
                value[41] = 0;
                value[42] = 0;
                value[43] = 0;
                value[44] = 101;
                value[45] = 0;
                value[46] = 0;
                value[47] = 0;
                value[48] = 110;
                value[49] = 0;
                value[50] = 0;
                value[51] = 0;
                value[52] = 116;
                value[53] = 0;
                value[54] = 0;
                value[55] = 0;
                value[56] = 115;
                value[57] = 0;
                value[58] = 0;
                value[59] = 0;
                value[60] = 92;
                value[61] = 0;
                value[62] = 0;
                value[63] = 0;
                value[64] = 67;
                value[65] = 0;
            }
            value[66] = 0;
            value[67] = 0;
            value[68] = 111;
            value[69] = 0;
            value[70] = 0;
            value[71] = 0;
            value[72] = 108;
            value[73] = 0;
            value[74] = 0;
            value[75] = 0;
            value[76] = 111;
            value[77] = 0;
            value[78] = 0;
            value[79] = 0;
            value[80] = 114;
            value[81] = 0;
            value[82] = 0;
            value[83] = 0;
            value[84] = 76;
            value[85] = 0;
            value[86] = 0;
            value[87] = 0;
            value[88] = 105;
            value[89] = 0;
            value[90] = 0;
            value[91] = 0;
            value[92] = 110;
            value[93] = 0;
            value[94] = 0;
            value[95] = 0;
            value[96] = 101;
            value[97] = 0;
            value[98] = 0;
            value[99] = 0;
            value[100] = 116;
            value[101] = 0;
            value[102] = 0;
            value[103] = 0;
            value[104] = 121;
            value[105] = 0;
            value[106] = 0;
            value[107] = 0;
            value[108] = 112;
            value[109] = 0;
            value[110] = 0;
            value[111] = 0;
            value[112] = 101;
            value[113] = 0;
            value[114] = 0;
            value[115] = 0;
            value[116] = 46;
            value[117] = 0;
            value[118] = 0;
            value[119] = 0;
            value[120] = 108;
            value[121] = 0;
            value[122] = 0;
            value[123] = 0;
            value[124] = 97;
            value[125] = 0;
            value[126] = 0;
            value[127] = 0;
            value[128] = 115;
            value[129] = 0;
            value[130] = 0;
            value[131] = 0;
            return Encoding.UTF32.GetString(value);
        }
        
        /// <summary>
        /// Same flow as ReportImpliedSelectionCount, gated on 13188 reporting enabled, with a
        /// 121-element id array passed to SetImpliedSelection.
        /// </summary>
        public static void ReportImpliedSelectionWithBuffer() {
            if (FeatureFlags2.FeatureGate.IsEnabled(13188)) {
                Editor edt = AcApplication.DocumentManager.MdiActiveDocument.Editor;
                PromptSelectionResult psr = edt.SelectImplied();
                if ((psr.Status == PromptStatus.OK))
                {
                    SelectionSet acSSet = psr.Value;
                    AcApplication.ShowAlertDialog((PleoTi06ouGjxHuxGn.DrawingCommands.GetPickfirstMessagePrefix() + acSSet.Count.ToString()));
                }
                else
                {
                    AcApplication.ShowAlertDialog(MagicTable13.DrawingCommands.PickfirstEmptyMessage());
                }
                ObjectId[] ids = new ObjectId[121];
                edt.SetImpliedSelection(ids);
                psr = edt.GetSelection();
                if ((psr.Status == PromptStatus.OK))
                {
                    SelectionSet acSSet = psr.Value;
                    AcApplication.ShowAlertDialog((CadCommands.DrawingCommands.GetSelectedCountPrefix() + acSSet.Count.ToString()));
                }
                else
                {
                    AcApplication.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
                }
            }
        }
        
        public static void RunE6Command() {
            PickPolylinePoints();
        }
        
        /// <summary>
        /// Forwards to RunCircleAndLineDemo in the PleoTi06ouGjxHuxGn.DrawingCommands class.
        /// </summary>
        public static void RunGkfCommand() {
            PleoTi06ouGjxHuxGn.DrawingCommands.RunCircleAndLineDemo();
        }
        
        /// <summary>
        /// Five fixed bytes decoded as UTF-8. DeleteNamedView calls this twice, so the Has check
        /// and the indexer always look up the same name.
        /// </summary>
        public static string GetViewNameUtf8() {
            byte[] value = new byte[5];
            value[0] = 86;
            value[1] = 105;
            value[2] = 101;
            value[3] = 119;
            value[4] = 49;
            return Encoding.UTF8.GetString(value);
        }
        
        /// <summary>
        /// 52 bytes make 13 little-endian UTF-32 units; bytes 0 to 25 are written inside the gated
        /// block, so the split falls inside a unit.
        /// </summary>
        public static string GetUtf32Message() {
            byte[] value = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(13192)) {
                value = new byte[52];
                value[0] = 72;
                value[1] = 0;
                value[2] = 0;
                value[3] = 0;
                value[4] = 101;
                value[5] = 0;
                value[6] = 0;
                value[7] = 0;
                value[8] = 108;
                value[9] = 0;
                value[10] = 0;
                value[11] = 0;
                value[12] = 108;
                value[13] = 0;
                value[14] = 0;
                value[15] = 0;
                value[16] = 111;
                value[17] = 0;
                value[18] = 0;
                value[19] = 0;
                value[20] = 44;
                value[21] = 0;
                value[22] = 0;
                value[23] = 0;
                value[24] = 32;
                value[25] = 0;
            }
            value[26] = 0;
            value[27] = 0;
            value[28] = 87;
            value[29] = 0;
            value[30] = 0;
            value[31] = 0;
            value[32] = 111;
            value[33] = 0;
            value[34] = 0;
            value[35] = 0;
            value[36] = 114;
            value[37] = 0;
            value[38] = 0;
            value[39] = 0;
            value[40] = 108;
            value[41] = 0;
            value[42] = 0;
            value[43] = 0;
            value[44] = 100;
            value[45] = 0;
            value[46] = 0;
            value[47] = 0;
            value[48] = 46;
            value[49] = 0;
            value[50] = 0;
            value[51] = 0;
            return Encoding.UTF32.GetString(value);
        }
        
        /// <summary>
        /// Eight bytes form two UTF-32 units, giving a two-character string; there is no gate here.
        /// </summary>
        public static string GetUtf32Prefix() {
            byte[] value = new byte[8];
            value[0] = 78;
            value[1] = 0;
            value[2] = 0;
            value[3] = 0;
            value[4] = 111;
            value[5] = 0;
            value[6] = 0;
            value[7] = 0;
            return Encoding.UTF32.GetString(value);
        }
        
        /// <summary>
        /// Erases the view table record named by GetViewNameUtf8 from the active drawing, or does
        /// nothing if the table lacks that name.
        /// </summary>
        public static void DeleteNamedView() {
            Document doc;
            doc = AcApplication.DocumentManager.MdiActiveDocument;
            Database db;
            db = doc.Database;
            // Disposing a transaction that was never committed aborts it, so when the name is
            // absent nothing is written.
            using (Transaction trans = db.TransactionManager.StartTransaction()) {
                ViewTable viewTb = ((ViewTable)(trans.GetObject(db.ViewTableId, OpenMode.ForRead)));
                // The table is opened for read first and upgraded only when there is a record to
                // remove.
                if (viewTb.Has(GetViewNameUtf8())) {
                    viewTb.UpgradeOpen();
                    ((ViewTableRecord)(trans.GetObject(viewTb[GetViewNameUtf8()], OpenMode.ForWrite))).Erase();
                    // Commit sits inside the if, so the erase is kept only on the path that
                    // performed it.
                    trans.Commit();
                }
            }
        }
        
        /// <summary>
        /// 62 bytes in low-then-zero pairs make 31 two-byte units, decoded with the encoding from
        /// GetCodePage(52), like GetUnicodeLabelA. Bytes 0 to 30 are written in the gated block.
        /// </summary>
        public static string GetSelectedCountNoticeUnicode() {
            byte[] value = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(13196)) {
                value = new byte[62];
                value[0] = 78;
                value[1] = 0;
                value[2] = 117;
                value[3] = 0;
                value[4] = 109;
                value[5] = 0;
                value[6] = 98;
                value[7] = 0;
                value[8] = 101;
                value[9] = 0;
                value[10] = 114;
                value[11] = 0;
                value[12] = 32;
                value[13] = 0;
                value[14] = 111;
                value[15] = 0;
                value[16] = 102;
                value[17] = 0;
                value[18] = 32;
                value[19] = 0;
                value[20] = 111;
                value[21] = 0;
                value[22] = 98;
                value[23] = 0;
                value[24] = 106;
                value[25] = 0;
                value[26] = 101;
                value[27] = 0;
                value[28] = 99;
                value[29] = 0;
                value[30] = 116;
            }
            value[31] = 0;
            value[32] = 115;
            value[33] = 0;
            value[34] = 32;
            value[35] = 0;
            value[36] = 115;
            value[37] = 0;
            value[38] = 101;
            value[39] = 0;
            value[40] = 108;
            value[41] = 0;
            value[42] = 101;
            value[43] = 0;
            value[44] = 99;
            value[45] = 0;
            value[46] = 116;
            value[47] = 0;
            value[48] = 101;
            value[49] = 0;
            value[50] = 100;
            value[51] = 0;
            value[52] = 58;
            value[53] = 0;
            value[54] = 32;
            value[55] = 0;
            value[56] = 50;
            value[57] = 0;
            value[58] = 52;
            value[59] = 0;
            value[60] = 50;
            value[61] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(value);
        }
        
        /// <summary>
        /// 24 bytes form six little-endian UTF-32 units; bytes 0 to 11 are written only inside the
        /// gated block.
        /// </summary>
        public static string GetUtf32Token() {
            byte[] value = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(13200)) {
                value = new byte[24];
                value[0] = 80;
                value[1] = 0;
                value[2] = 0;
                value[3] = 0;
                value[4] = 68;
                value[5] = 0;
                value[6] = 0;
                value[7] = 0;
                value[8] = 77;
                value[9] = 0;
                value[10] = 0;
                value[11] = 0;
            }
            value[12] = 79;
            value[13] = 0;
            value[14] = 0;
            value[15] = 0;
            value[16] = 68;
            value[17] = 0;
            value[18] = 0;
            value[19] = 0;
            value[20] = 69;
            value[21] = 0;
            value[22] = 0;
            value[23] = 0;
            return Encoding.UTF32.GetString(value);
        }
        
        /// <summary>
        /// Calls DeleteNamedView; no view is created here.
        /// </summary>
        public static void RunViewCreateCommand() {
            DeleteNamedView();
        }
        
        /// <summary>
        /// The same five-point area flow as PickPolylinePoints, with the same prompts and vertex
        /// order, but the body runs when the gate for 13204 reports disabled.
        /// </summary>
        public static void PickSecondPolylinePoints() {
            if (!FeatureFlags2.FeatureGate.IsEnabled(13204)) {
                Document acDoc = AcApplication.DocumentManager.MdiActiveDocument;
                Point2dCollection pointCol = new Point2dCollection();
                PromptPointOptions promPointOpt = 
                        new PromptPointOptions("");
                promPointOpt.Message = 
                    FeatureFlags2.FeatureGate.GetCodePage(302);
                PromptPointResult promPointRes = 
                    acDoc.Editor.GetPoint(promPointOpt);
                pointCol.Add(
                    new Point2d(promPointRes.Value.X, promPointRes.Value.Y));
                // As in the first variant, only Cancel stops the flow, and a cancel on the first
                // pick skips the loop and the alert.
                if (promPointRes.Status != PromptStatus.Cancel) {
                    for (int pointValue = 1; 
                            (pointValue <= 4); pointValue++) {
                        switch (pointValue) {
                            case 1:
                                promPointOpt.Message = 
                                    FeatureFlags2.FeatureGate.GetCodePage(350);
                                break;
                            case 2:
                                promPointOpt.Message = 
                                    FeatureFlags2.FeatureGate.GetCodePage(400);
                                break;
                            case 3:
                                promPointOpt.Message = 
                                    FeatureFlags2.FeatureGate.GetCodePage(448);
                                break;
                            case 4:
                                promPointOpt.Message = 
                                    FeatureFlags2.FeatureGate.GetCodePage(498);
                                break;
                        }
                        promPointOpt.UseBasePoint = true;
                        promPointOpt.BasePoint = promPointRes.Value;
                        // Each new pick is anchored at the previous result, giving the same
                        // chained rubber-band as the first variant.
                        promPointRes = acDoc.Editor.GetPoint(promPointOpt);
                        pointCol.Add(
                            new Point2d(promPointRes.Value.X, promPointRes.Value.Y));
                        if (promPointRes.Status == PromptStatus.Cancel) {
                            return;
                        }
                    }
                    // Vertices 0 to 4 are read by fixed index, which relies on the loop having
                    // added exactly four points after the first.
                    using (Polyline polyLine = new Polyline()) {
                        polyLine.AddVertexAt(0, pointCol[0], 0, 0, 0);
                        polyLine.AddVertexAt(1, pointCol[1], 0, 0, 0);
                        polyLine.AddVertexAt(2, pointCol[2], 0, 0, 0);
                        polyLine.AddVertexAt(3, pointCol[3], 0, 0, 0);
                        polyLine.AddVertexAt(4, pointCol[4], 0, 0, 0);
                        polyLine.Closed = true;
                        AcApplication.ShowAlertDialog(
                                (MagicTable13.DrawingCommands.AreaPrefix() + polyLine.Area.ToString()));
                    }
                }
            }
        }
        
        public static void ShowFormCommand() {
            ShowModalForm();
        }
        
        /// <summary>
        /// Thirteen bytes decoded as UTF-8; bytes 0 to 6 are written only inside the gated block.
        /// </summary>
        public static string GetTypeLabelUtf8() {
            byte[] value = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(13208)) {
                value = new byte[13];
                value[0] = 67;
                value[1] = 111;
                value[2] = 108;
                value[3] = 111;
                value[4] = 114;
                value[5] = 76;
                value[6] = 105;
            }
            value[7] = 110;
            value[8] = 101;
            value[9] = 116;
            value[10] = 121;
            value[11] = 112;
            value[12] = 101;
            return Encoding.UTF8.GetString(value);
        }
        
        public static void RunLnpCommand() {
            PickSecondPolylinePoints();
        }
        
        /// <summary>
        /// Like BuildObjectSelectedNotice but 31 bytes long, with the gated block covering bytes 0
        /// to 15 and three trailing bytes written after it, decoded with the encoding from
        /// GetCodePage(170).
        /// </summary>
        public static string GetSelectedCountNoticeA() {
            byte[] value = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(13212)) {
                value = new byte[31];
                value[0] = 78;
                value[1] = 117;
                value[2] = 109;
                value[3] = 98;
                value[4] = 101;
                value[5] = 114;
                value[6] = 32;
                value[7] = 111;
                value[8] = 102;
                value[9] = 32;
                value[10] = 111;
                value[11] = 98;
                value[12] = 106;
                value[13] = 101;
                value[14] = 99;
                value[15] = 116;
            }
            value[16] = 115;
            value[17] = 32;
            value[18] = 115;
            value[19] = 101;
            value[20] = 108;
            value[21] = 101;
            value[22] = 99;
            value[23] = 116;
            value[24] = 101;
            value[25] = 100;
            value[26] = 58;
            value[27] = 32;
            value[28] = 49;
            value[29] = 54;
            value[30] = 48;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(value);
        }
    }
}
