/*
 * Provides AutoCAD command helpers that report pickfirst and interactive selection counts, draw a
 * circle and a line through three nested transactions, measure the area of a five-point closed
 * polyline, count a filtered selection and erase a named view, plus methods that build label text
 * from byte arrays. Most actions and label builders first ask FeatureGate.IsEnabled with a numeric
 * id whether to run their body, and the text shown to the user comes from those label builders or
 * from sibling DrawingCommands classes. The label bytes are turned into strings with
 * Encoding.GetString, using UTF8, UTF32 or UTF7 directly or an encoding picked by
 * FeatureGate.GetCodePage. All drawing work goes through the active document's database and its
 * transaction manager, and several parameterless methods only forward to one action.
 */
using System.ComponentModel;
using System.Text;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using FeatureFlags2;
using Licensing;

using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.AutoCAD.ApplicationServices;
namespace MagicTable13
{
    [LicenseProvider(typeof(LicenseKeyProvider))]
    public partial class DrawingCommands
    {
        /// <summary>
        /// Runs once, before the first use of any member of the class. LicenseManager.Validate
        /// checks the license through the provider named in the LicenseProvider attribute. If it
        /// throws, the type initializer fails and every later call into the class throws
        /// TypeInitializationException.
        /// </summary>
        static DrawingCommands()
        {
            LicenseManager.Validate(typeof(DrawingCommands));
        }

		/// <summary>
		/// Runs only when gate 13272 is enabled. It reports the pickfirst set first, then replaces
		/// it and prompts for a fresh selection, so the two dialogs can show different counts.
		/// </summary>
		public static void ReportSelectionCounts2()
		{
			if (FeatureGate.IsEnabled(13272))
			{
				PromptSelectionResult promptSelectionResult;
				Editor editor = AcApp.DocumentManager.MdiActiveDocument.Editor;
				// The pickfirst set has to be read here, before SetImpliedSelection below
				// overwrites it.
				promptSelectionResult = editor.SelectImplied();
				if (promptSelectionResult.Status == PromptStatus.OK)
				{
					SelectionSet selectionSet = promptSelectionResult.Value;
					AcApp.ShowAlertDialog(GetInvalidSelectionMessage2() + selectionSet.Count.ToString());
				}
				else
				{
					AcApp.ShowAlertDialog(DrawingTools.DrawingCommands.GetSelectionStatusText());
				}
				ObjectId[] array = new ObjectId[183];
				editor.SetImpliedSelection(array);
				// Any status other than OK, such as a cancelled prompt, falls through to the
				// fallback message after the if.
				promptSelectionResult = editor.GetSelection();
				if (promptSelectionResult.Status == PromptStatus.OK)
				{
					SelectionSet selectionSet2 = promptSelectionResult.Value;
					AcApp.ShowAlertDialog(SelectedObjectsPrefix() + selectionSet2.Count.ToString());
					return;
				}
				AcApp.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountText());
			}
		}

        /// <summary>
        /// Sets only the even indices of a 56-byte array, so every odd byte stays zero. It decodes
        /// the result with the encoding whose code page FeatureGate.GetCodePage(52) returns.
        /// Indices 0 to 26 are written only inside the gate check, and 28 to 54 are written after
        /// it.
        /// </summary>
        public static string GetSelectedLabel()
        {
            byte[] array = null;
            if (!FeatureGate.IsEnabled(13276))
            {
                array = new byte[56];
                array[0] = 78;
                array[2] = 117;
                array[4] = 109;
                array[6] = 98;
                array[8] = 101;
                array[10] = 114;
                array[12] = 32;
                array[14] = 111;
                array[16] = 102;
                array[18] = 32;
                array[20] = 111;
                array[22] = 98;
                array[24] = 106;
                array[26] = 101;
            }
            array[28] = 99;
            array[30] = 116;
            array[32] = 115;
            array[34] = 32;
            array[36] = 115;
            array[38] = 101;
            array[40] = 108;
            array[42] = 101;
            array[44] = 99;
            array[46] = 116;
            array[48] = 101;
            array[50] = 100;
            array[52] = 58;
            array[54] = 32;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(array);
        }

        public static void InvokeSelectionReport()
        {
            ReportSelectionCounts2();
        }

		/// <summary>
		/// UTF32 reads four bytes per code point, and only the first byte of each group is set. The
		/// 24 bytes therefore decode to 6 characters, with indices 0, 4 and 8 written inside the
		/// gate check and 12, 16 and 20 after it.
		/// </summary>
		public static string GetShortLabel()
		{
			byte[] array = null;
			if (!FeatureGate.IsEnabled(13280))
			{
				array = new byte[24];
				array[0] = 67;
				array[4] = 101;
				array[8] = 110;
			}
			array[12] = 116;
			array[16] = 101;
			array[20] = 114;
			return Encoding.UTF32.GetString(array);
		}

        public static void RunDrawingSample()
        {
            AddSampleText();
        }

        /// <summary>
        /// Runs when gate 13284 is off. The outer transaction adds a circle to model space, a
        /// second transaction recolors it and adds a line, and a third recolors it again and lets
        /// the user keep or drop that last change. The active-transaction count is printed at each
        /// level: 1, 2, 3, then 2 after the innermost is disposed, and 1 after the second is
        /// disposed.
        /// </summary>
        public static void DrawCircleAndLine()
        {
            if (!FeatureGate.IsEnabled(13284))
            {
                Document document = AcApp.DocumentManager.MdiActiveDocument;
                Database database = document.Database;
                Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = database.TransactionManager;
                using (Transaction transaction = transactionManager.StartTransaction())
                {
                    document.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
                    //Block table
                    BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
                    //Block table record
                    BlockTableRecord blockTableRecord = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                    Circle circle = new Circle();
                    // Applies the database's current defaults, such as layer and color, before the
                    // center and radius below are set.
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(236.45, 10.162, 4.15);
                    circle.Radius = 226.4;
                    blockTableRecord.AppendEntity(circle);
                    // This must follow AppendEntity. It ties the new circle to the outer
                    // transaction, so the circle exists in the drawing only once that transaction
                    // commits.
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    //Start second transaction.
                    Transaction transaction2 = transactionManager.StartTransaction();
                    try
                    {
                        document.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
                        // The circle belongs to the outer transaction, but this change is made
                        // while transaction2 is the innermost one, so aborting transaction2 would
                        // undo it.
                        circle.ColorIndex = 229;
                        Line line = new Line(new Point3d(155.169, 194.13, 247.34), new Point3d(117.117, 54.199, 130.67));
                        line.SetDatabaseDefaults();
                        line.ColorIndex = 85;
                        blockTableRecord.AppendEntity(line);
                        // The line is registered with transaction2 rather than the outer one, so
                        // the line's fate follows transaction2's commit or abort.
                        transaction2.AddNewlyCreatedDBObject(line, true);
                        //start the nested transaction
                        Transaction transaction3 = transactionManager.StartTransaction();
                        try
                        {
                            document.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
                            circle.ColorIndex = 237;
                            document.Editor.WriteMessage(FeatureGate.GetCodePage(36828));
                            // Regenerates the display so the user sees color 237 before answering
                            // the keyword prompt.
                            document.Editor.Regen();
                            PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions(FeatureGate.GetCodePage(12948));
                            promptKeywordOptions.Message = FeatureGate.GetCodePage(42260);
                            PromptKeywordOptions promptKeywordOptions2 = promptKeywordOptions;
                            promptKeywordOptions2.Keywords.Add(YesLabel());
                            promptKeywordOptions2.Keywords.Add(CadCommands.DrawingCommands.GetNoText());
                            promptKeywordOptions2.Keywords.Default = YesLabel();
                            // An empty response is accepted. Because its StringResult does not
                            // match the no keyword, it takes the Commit branch.
                            promptKeywordOptions2.AllowNone = true;
                            if (document.Editor.GetKeywords(promptKeywordOptions2).StringResult == CadCommands.DrawingCommands.GetNoText())
                            {
                                // Rolls back only what was changed inside transaction3, so the
                                // circle goes back to color 229 from transaction2, while the line
                                // and the circle stay.
                                transaction3.Abort();
                            }
                            else
                            {
                                transaction3.Commit();
                            }
                        }
                        finally
                        {
                            // Disposing a transaction that was neither committed nor aborted
                            // aborts it, so an exception in the prompt also discards the innermost
                            // change.
                            if (transaction3 != null)
                            {
                                transaction3.Dispose();
                            }
                        }
                        document.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
                        // Committing a nested transaction merges its changes into the enclosing
                        // one. Nothing reaches the database until the outer Commit below.
                        transaction2.Commit();
                    }
                    finally
                    {
                        if (transaction2 != null)
                        {
                            transaction2.Dispose();
                        }
                    }
                    document.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Runs when gate 13288 is off. It collects one starting point and four more points, each
        /// drawn with a rubber band from the previous pick. It then builds a closed polyline in
        /// memory only to read its area.
        /// </summary>
        public static void CreatePolylineArea()
        {
			if (!FeatureGate.IsEnabled(13288))
			{
				Document document = AcApp.DocumentManager.MdiActiveDocument;
				Point2dCollection point2dCollection = new Point2dCollection();
				PromptPointOptions promptPointOptions = new PromptPointOptions(FeatureGate.GetCodePage(248));
				promptPointOptions.Message = FeatureGate.GetCodePage(302);
				PromptPointOptions promptPointOptions2 = promptPointOptions;
				PromptPointResult promptPointResult = document.Editor.GetPoint(promptPointOptions2);
				point2dCollection.Add(new Point2d(promptPointResult.Value.X, promptPointResult.Value.Y));
				// Only a Cancel on the first prompt stops the method here; any other status goes
				// on to the loop.
				if (promptPointResult.Status != PromptStatus.Cancel)
				{
					for (int i = 1; i <= 4; i++)
					{
                        // Picks a different prompt message for each of the four follow-up points.
                        switch (i)
						{
						case 1:
							promptPointOptions2.Message = FeatureGate.GetCodePage(350);
							break;
						case 2:
							promptPointOptions2.Message = FeatureGate.GetCodePage(400);
							break;
						case 3:
							promptPointOptions2.Message = FeatureGate.GetCodePage(448);
							break;
						case 4:
							promptPointOptions2.Message = FeatureGate.GetCodePage(498);
							break;
						}
						promptPointOptions2.UseBasePoint = true;
						// Uses the point just picked as the base, so each prompt shows a line from
						// the last vertex.
						promptPointOptions2.BasePoint = promptPointResult.Value;
						promptPointResult = document.Editor.GetPoint(promptPointOptions2);
						point2dCollection.Add(new Point2d(promptPointResult.Value.X, promptPointResult.Value.Y));
						// A Cancel on any follow-up prompt leaves without building the polyline or
						// showing the area.
						if (promptPointResult.Status == PromptStatus.Cancel)
						{
							return;
						}
					}
					// The polyline is never appended to a block table record, so no database owns
					// it and the using block disposes it.
					using (Polyline polyline = new Polyline())
					{
						// Zero bulge and zero start and end widths give straight, thin segments
						// between consecutive picked points.
						polyline.AddVertexAt(0, point2dCollection[0], 0.0, 0.0, 0.0);
						polyline.AddVertexAt(1, point2dCollection[1], 0.0, 0.0, 0.0);
						polyline.AddVertexAt(2, point2dCollection[2], 0.0, 0.0, 0.0);
						polyline.AddVertexAt(3, point2dCollection[3], 0.0, 0.0, 0.0);
						polyline.AddVertexAt(4, point2dCollection[4], 0.0, 0.0, 0.0);
						// Closing adds the segment from the fifth point back to the first. For
						// example, picks (0,0), (4,0), (4,3), (0,3), (0,0) give an area of 12.
						polyline.Closed = true;
						AcApp.ShowAlertDialog(AreaPrefix() + polyline.Area.ToString());
					}
				}
			}
		}

        /// <summary>
        /// Unlike the drawing methods, this body runs only when gate 13292 is enabled. The user is
        /// prompted with a SelectionFilter, so only entities matching the filter's typed values can
        /// be picked, and the count or a fallback text is shown.
        /// </summary>
        public static void CountFilteredSelection()
        {
            if (FeatureGate.IsEnabled(13292))
            {
                Document document = AcApp.DocumentManager.MdiActiveDocument;
                Editor editor = document.Editor;
                TypedValue[] filter = new TypedValue[84];
                // Only indices 8, 9, 101 and 118 of the 84-slot array are assigned here; the other
                // slots keep their default TypedValue.
                filter[8] = new TypedValue(-255, DrawingTools.DrawingCommands.GetMarkupFragment());
                filter[101] = new TypedValue(250, GetTextKeyword());
                filter[9] = new TypedValue(195, CadCommands.DrawingCommands.GetMTextEntityName());
                filter[118] = new TypedValue(-93, DecodeUtf32Marker());
                SelectionFilter selectionFilter = new SelectionFilter(filter);
                PromptSelectionResult selection = editor.GetSelection(selectionFilter);
                if (selection.Status == PromptStatus.OK)
                {
                    SelectionSet value = selection.Value;
                    AcApp.ShowAlertDialog(SelectedObjectsPrefix() + value.Count.ToString());
                    return;
                }
                AcApp.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
            }
        }

        /// <summary>
        /// Forwards to CountFilteredSelection.
        /// </summary>
        public static void InvokeFilteredSelection()
        {
            CountFilteredSelection();
        }

        /// <summary>
        /// Forwards to CreatePolylineArea.
        /// </summary>
        public static void InvokePolylineDemo()
        {
            CreatePolylineArea();
        }

        /// <summary>
        /// Decodes four fixed bytes with the same GetCodePage(52) encoding that GetSelectedLabel
        /// uses.
        /// </summary>
        public static string GetAbbreviatedLabel()
        {
            byte[] array = new byte[4]
            {
                78,
                0,
                111,
                0
            };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(array);
        }

        /// <summary>
        /// Uses the same byte layout and encoding as GetSelectedLabel, under gate 13296 instead.
        /// </summary>
        public static string GetSelectionStatusText2()
        {
            byte[] array = null;
            if (!FeatureGate.IsEnabled(13296))
            {
                array = new byte[56];
                array[0] = 78;
                array[2] = 117;
                array[4] = 109;
                array[6] = 98;
                array[8] = 101;
                array[10] = 114;
                array[12] = 32;
                array[14] = 111;
                array[16] = 102;
                array[18] = 32;
                array[20] = 111;
                array[22] = 98;
                array[24] = 106;
                array[26] = 101;
            }
            array[28] = 99;
            array[30] = 116;
            array[32] = 115;
            array[34] = 32;
            array[36] = 115;
            array[38] = 101;
            array[40] = 108;
            array[42] = 101;
            array[44] = 99;
            array[46] = 116;
            array[48] = 101;
            array[50] = 100;
            array[52] = 58;
            array[54] = 32;
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(array);
        }

        /// <summary>
        /// All five bytes are below 128, so UTF8 decodes each one to a single character, giving a
        /// five-character string.
        /// </summary>
        public static string GetUtf8Word()
        {
          byte[] array = new byte[5]
          {
            82,
            105,
            103,
            104,
            116
          };
          return Encoding.UTF8.GetString(array);
        }

        /// <summary>
        /// Does not check a feature gate. The view is erased and the transaction committed only
        /// when the view table reports the name. Otherwise the transaction is disposed uncommitted,
        /// which leaves the database unchanged.
        /// </summary>
        public static void DeleteNamedView3()
        {
            Database database = AcApp.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                ViewTable viewTable = transaction.GetObject(database.ViewTableId, OpenMode.ForRead) as ViewTable;
                if (viewTable.Has(CadDrawingCommands.DrawingCommands.GetViewNameUtf8()))
                {
                    // Reopens the view table for write before the record is fetched for write and
                    // erased.
                    viewTable.UpgradeOpen();
                    // The indexer looks the record up by GetViewName(), so that name must also
                    // exist in the table, or the lookup throws.
                    ViewTableRecord viewTableRecord = transaction.GetObject(viewTable[GetViewName()], OpenMode.ForWrite) as ViewTableRecord;
                    viewTableRecord.Erase();
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes five fixed bytes with the encoding for the code page from
        /// FeatureGate.GetCodePage(170).
        /// </summary>
        public static string GetDefaultViewName()
        {
          byte[] array = new byte[5]
          {
            86,
            105,
            101,
            119,
            49
          };
          return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(array);
        }

        /// <summary>
        /// Follows the same pickfirst-then-prompt flow as ReportSelectionCounts2, but under gate
        /// 13300. Its messages come from PleoTi06ouGjxHuxGn.DrawingCommands, GetSelectedLabel and
        /// DrawingTools.DrawingCommands.
        /// </summary>
        public static void ReportImpliedAndExplicitSelection()
        {
            if (FeatureGate.IsEnabled(13300))
            {
                PromptSelectionResult promptSelectionResult;
                Editor editor = AcApp.DocumentManager.MdiActiveDocument.Editor;
                promptSelectionResult = editor.SelectImplied();
                if (promptSelectionResult.Status == PromptStatus.OK)
                {
                    SelectionSet selectionSet = promptSelectionResult.Value;
                    AcApp.ShowAlertDialog(PleoTi06ouGjxHuxGn.DrawingCommands.GetPickfirstMessagePrefix() + selectionSet.Count.ToString());
                }
                else
                {
                    AcApp.ShowAlertDialog(PleoTi06ouGjxHuxGn.DrawingCommands.GetAlternateCountMessage());
                }
                ObjectId[] array = new ObjectId[155];
                // Replaces the pickfirst set only after the count above has been reported.
                editor.SetImpliedSelection(array);
                promptSelectionResult = editor.GetSelection();
                if (promptSelectionResult.Status == PromptStatus.OK)
                {
                    SelectionSet selectionSet2 = promptSelectionResult.Value;
                    AcApp.ShowAlertDialog(GetSelectedLabel() + selectionSet2.Count.ToString());
                    return;
                }
                AcApp.ShowAlertDialog(DrawingTools.DrawingCommands.GetSelectionCountMessage());
            }
        }

		/// <summary>
		/// UTF32 with one set byte per four-byte group turns 120 bytes into 30 code points. Indices
		/// 0 to 56 are written inside the gate 13304 check, and 60 to 116 after it.
		/// </summary>
		public static string GetSelectedPromptText()
		{
			byte[] array = null;
			if (!FeatureGate.IsEnabled(13304))
			{
				array = new byte[120];
                array[0] = 78;
                array[4] = 117;
                array[8] = 109;
                array[12] = 98;
                array[16] = 101;
                array[20] = 114;
                array[24] = 32;
                array[28] = 111;
                array[32] = 102;
                array[36] = 32;
                array[40] = 111;
                array[44] = 98;
                array[48] = 106;
                array[52] = 101;
                array[56] = 99;
			}
            array[60] = 116;
            array[64] = 115;
            array[68] = 32;
            array[72] = 115;
            array[76] = 101;
            array[80] = 108;
            array[84] = 101;
            array[88] = 99;
            array[92] = 116;
            array[96] = 101;
            array[100] = 100;
            array[104] = 58;
            array[108] = 32;
            array[112] = 52;
            array[116] = 54;
			return Encoding.UTF32.GetString(array);
		}

        /// <summary>
        /// Forwards to ReportImpliedAndExplicitSelection.
        /// </summary>
        public static void RunObjectSelectionSample()
        {
            ReportImpliedAndExplicitSelection();
        }

        /// <summary>
        /// Fills all 31 indices, 0 to 15 inside the gate 13308 check and 16 to 30 after it, then
        /// decodes the bytes as UTF7.
        /// </summary>
        public static string GetUtf7CountText()
        {
            byte[] array = null;
            if (!FeatureGate.IsEnabled(13308))
            {
                array = new byte[31];
                array[0] = 78;
                array[1] = 117;
                array[2] = 109;
                array[3] = 98;
                array[4] = 101;
                array[5] = 114;
                array[6] = 32;
                array[7] = 111;
                array[8] = 102;
                array[9] = 32;
                array[10] = 111;
                array[11] = 98;
                array[12] = 106;
                array[13] = 101;
                array[14] = 99;
                array[15] = 116;
            }
            array[16] = 115;
            array[17] = 32;
            array[18] = 115;
            array[19] = 101;
            array[20] = 108;
            array[21] = 101;
            array[22] = 99;
            array[23] = 116;
            array[24] = 101;
            array[25] = 100;
            array[26] = 58;
            array[27] = 32;
            array[28] = 49;
            array[29] = 52;
            array[30] = 56;
            return Encoding.UTF7.GetString(array);
        }

        /// <summary>
        /// Uses the same split as GetUtf7CountText under gate 13312. Every byte is below 128, so
        /// UTF8 yields 31 characters.
        /// </summary>
        public static string GetObjectsSelectedMessage()
        {
            byte[] array = null;
            if (!FeatureGate.IsEnabled(13312))
            {
                array = new byte[31];
                array[0] = 78;
                array[1] = 117;
                array[2] = 109;
                array[3] = 98;
                array[4] = 101;
                array[5] = 114;
                array[6] = 32;
                array[7] = 111;
                array[8] = 102;
                array[9] = 32;
                array[10] = 111;
                array[11] = 98;
                array[12] = 106;
                array[13] = 101;
                array[14] = 99;
                array[15] = 116;
            }
            array[16] = 115;
            array[17] = 32;
            array[18] = 115;
            array[19] = 101;
            array[20] = 108;
            array[21] = 101;
            array[22] = 99;
            array[23] = 116;
            array[24] = 101;
            array[25] = 100;
            array[26] = 58;
            array[27] = 32;
            array[28] = 49;
            array[29] = 57;
            array[30] = 49;
            return Encoding.UTF8.GetString(array);
        }

        /// <summary>
        /// Forwards to DrawCircleAndLine.
        /// </summary>
        public static void RunCircleDrawing()
        {
            DrawCircleAndLine();
        }

        /// <summary>
        /// Forwards to DeleteNamedView on CadDrawingCommands.DrawingCommands, not to
        /// DeleteNamedView3 above.
        /// </summary>
        public static void RunViewDeletion()
        {
            CadDrawingCommands.DrawingCommands.DeleteNamedView();
        }

        public static void RunSelectionTest()
        {
            CountSelectedEntities();
        }
    }
}
