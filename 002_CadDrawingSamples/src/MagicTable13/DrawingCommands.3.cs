 /*
  * Static AutoCAD helpers that act on the active document: some add a text entity to model space
  * inside a transaction, one asks for five points and reports the area they enclose, one imports
  * layer states from a file, and one counts the text entities the user selects. Most of the
  * remaining methods build a string from a byte array through a chosen encoding, often only when a
  * FeatureFlags2.FeatureGate check passes, and the command methods use those strings as prompts,
  * filter values and text. Parameterless Run* methods each forward to a single other method.
  * Nothing is shared between calls except the active document and its database.
  */
 using System;
using System.Text;
using System.Management;
using System.IO;
using Autodesk.AutoCAD.Runtime;
using a = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace MagicTable13
{
    public partial class DrawingCommands
    {
        /// <summary>
        /// Runs only when gate 12744 is enabled and otherwise does nothing. It opens model space,
        /// creates one DBText, appends it, registers it with the transaction and commits, all in
        /// that order.
        /// </summary>
        public static void AddSampleText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(12744))
            {
                // The entity goes into the database of whichever document is active when the
                // method runs.
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                // The using block disposes the transaction; if an exception stops it before
                // Commit, disposal aborts it and the text is not added.
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // Get the block table record
                    BlockTable blkTbl = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // The block table is only read to look up the model space id, but model space
                    // must be opened ForWrite because AppendEntity changes it.
                    BlockTableRecord cs = tr.GetObject(blkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Create a Text object and set its position and contents
                    DBText txt = new DBText();
                    // Applies the database's current layer, color and other entity defaults first,
                    // so the explicit settings below are not overwritten.
                    txt.SetDatabaseDefaults();

                    // Inserted at (3, 3, 0) in drawing units, with a character height of 0.5.
                    txt.Position = new Autodesk.AutoCAD.Geometry.Point3d(3, 3, 0);
                    txt.Height = .5;
                    txt.TextString = GetHelloWorldText();
                    // Oblique is an angle in radians, so 0.707 slants the characters by about 40.5
                    // degrees (0.707 × 180 / π).
                    txt.Oblique = .707;

                    // Append the text object to the blocktable record
                    cs.AppendEntity(txt);

                    // Notify the transaction of the additions
                    tr.AddNewlyCreatedDBObject(txt, true);

                    // Commit the changes and dispose of the transaction
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Wrapper that only calls AddSampleText, so the same feature gate applies.
        /// </summary>
        public static void RunAddSampleText()
        {
            AddSampleText();
        }

        /// <summary>
        /// Builds a short string by decoding three fixed bytes as UTF-8.
        /// </summary>
        public static string GetOrMarker()
        {
            byte[] bytes = { 111, 114, 62 };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public static void RunNamedObjectReport()
        {
            RunThirteenthCommand();
        }

        /// <summary>
        /// The encoding is looked up from the code page that FeatureGate.GetCodePage(170) returns,
        /// so the resulting text depends on that value.
        /// </summary>
        public static string GetViewName()
        {
            byte[] bytes = { 86, 105, 101, 119, 49 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// The bytes are assigned only when gate 12748 is disabled. They are read as UTF-7, one
        /// byte per character.
        /// </summary>
        public static string GetObjectsSelectedMessageA()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(12748))
            {
                bytes = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32 };
            }
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static void RunTaskF()
        {
            DrawLabelsInModelSpace();
        }

        /// <summary>
        /// The array holds a zero byte after each character byte, which decodes to the intended
        /// characters only when the encoding returned for GetCodePage(52) uses two-byte
        /// little-endian units.
        /// </summary>
        public static string GetCenterText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(12752))
            {
                bytes = new byte[] { 67, 0x00, 101, 0x00, 110, 0x00, 116, 0x00, 101, 0x00, 114, 0x00 };
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Same pattern as GetObjectsSelectedMessageA, but controlled by gate 12756 and with one
        /// extra trailing byte.
        /// </summary>
        public static string GetObjectsSelectedMessageB()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(12756))
            {
                bytes = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 48 };
            }
            return System.Text.Encoding.UTF7.GetString(bytes);
        }


        /// <summary>
        /// Same bytes and UTF-7 decoding as GetObjectsSelectedMessageA, controlled by gate 12760
        /// instead.
        /// </summary>
        public static string GetObjectsSelectedMessageC()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(12760))
            {
                bytes = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32 };
            }
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Each character takes four bytes, a low byte followed by three zeros, which fits
        /// Encoding.UTF32 because that encoding is little-endian.
        /// </summary>
        public static string GetFontFilePath2()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(12764))
            {
                bytes = new byte[] { 67, 0x00, 0x00, 0x00, 58, 0x00, 0x00, 0x00, 47, 0x00, 0x00, 0x00, 65, 0x00, 0x00, 0x00, 117, 0x00, 0x00, 0x00, 116, 0x00, 0x00, 0x00, 111, 0x00, 0x00, 0x00, 67, 0x00, 0x00, 0x00, 65, 0x00, 0x00, 0x00, 68, 0x00, 0x00, 0x00, 47, 0x00, 0x00, 0x00, 70, 0x00, 0x00, 0x00, 111, 0x00, 0x00, 0x00, 110, 0x00, 0x00, 0x00, 116, 0x00, 0x00, 0x00, 115, 0x00, 0x00, 0x00, 47, 0x00, 0x00, 0x00, 98, 0x00, 0x00, 0x00, 105, 0x00, 0x00, 0x00, 103, 0x00, 0x00, 0x00, 102, 0x00, 0x00, 0x00, 111, 0x00, 0x00, 0x00, 110, 0x00, 0x00, 0x00, 116, 0x00, 0x00, 0x00, 46, 0x00, 0x00, 0x00, 115, 0x00, 0x00, 0x00, 104, 0x00, 0x00, 0x00, 120, 0x00, 0x00, 0x00 };
            }
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Unlike its sibling methods this one decodes with UTF-8; the bytes are assigned only when
        /// gate 12768 is disabled.
        /// </summary>
        public static string GetObjectsSelectedMessageD()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(12768))
            {
                bytes = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 55, 51 };
            }
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public static string GetObjectsSelectedMessageE()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(12772))
            {
                bytes = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 49, 51, 53 };
            }
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Supplies the text content for AddSampleText. The bytes are in the same
        /// four-bytes-per-character layout and are decoded with UTF-32.
        /// </summary>
        public static string GetHelloWorldText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(12776))
            {
                bytes = new byte[] { 72, 0x00, 0x00, 0x00, 101, 0x00, 0x00, 0x00, 108, 0x00, 0x00, 0x00, 108, 0x00, 0x00, 0x00, 111, 0x00, 0x00, 0x00, 44, 0x00, 0x00, 0x00, 32, 0x00, 0x00, 0x00, 87, 0x00, 0x00, 0x00, 111, 0x00, 0x00, 0x00, 114, 0x00, 0x00, 0x00, 108, 0x00, 0x00, 0x00, 100, 0x00, 0x00, 0x00, 46, 0x00, 0x00, 0x00 };
            }
            return System.Text.Encoding.UTF32.GetString(bytes);
        }


        public static void RunTaskK7()
        {
            RestoreSavedLayers();
        }


        /// <summary>
        /// Its result is the value of the DxfCode.Start entry in the selection filter built by
        /// CountSelectedEntities, so only entities of that type can be picked there.
        /// </summary>
        public static string GetTextKeyword()
        {
            byte[] bytes = { 84, 69, 88, 84 };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }


        /// <summary>
        /// Two-byte little-endian layout like GetCenterText, decoded through the encoding for
        /// GetCodePage(52).
        /// </summary>
        public static string GetInvalidSelectionMessage2()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(12780))
            {
                bytes = new byte[] { 78, 0x00, 117, 0x00, 109, 0x00, 98, 0x00, 101, 0x00, 114, 0x00, 32, 0x00, 111, 0x00, 102, 0x00, 32, 0x00, 111, 0x00, 98, 0x00, 106, 0x00, 101, 0x00, 99, 0x00, 116, 0x00, 115, 0x00, 32, 0x00, 105, 0x00, 110, 0x00, 32, 0x00, 80, 0x00, 105, 0x00, 99, 0x00, 107, 0x00, 102, 0x00, 105, 0x00, 114, 0x00, 115, 0x00, 116, 0x00, 32, 0x00, 115, 0x00, 101, 0x00, 108, 0x00, 101, 0x00, 99, 0x00, 116, 0x00, 105, 0x00, 111, 0x00, 110, 0x00, 58, 0x00, 32, 0x00 };
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Runs only when gate 12784 is enabled and follows the same transaction steps as
        /// AddSampleText, with different placement, height and text source.
        /// </summary>
        public static void AddLargeSampleText()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(12784))
            {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // Get the block table record
                    BlockTable blkTbl = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord cs = tr.GetObject(blkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Create a Text object and set its position and contents
                    DBText txt = new DBText();
                    txt.SetDatabaseDefaults();

                    // The nonzero Z value of 133.232 places this text above the XY plane, at
                    // height 139.7.
                    txt.Position = new Autodesk.AutoCAD.Geometry.Point3d(32.31, 164.2, 133.232);
                    txt.Height = 139.7;
                    txt.TextString = GreetingText();

                    // Append the text object to the blocktable record
                    cs.AppendEntity(txt);

                    // Notify the transaction of the additions
                    tr.AddNewlyCreatedDBObject(txt, true);

                    // Commit the changes and dispose of the transaction
                    tr.Commit();
                }
            }
        }


        /// <summary>
        /// Decoded through the encoding for GetCodePage(170), like GetViewName.
        /// </summary>
        public static string GetCenterKeyword()
        {
            byte[] bytes = { 67, 101, 110, 116, 101, 114 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// The bytes use the two-byte layout, so they depend on the encoding returned for
        /// GetCodePage(52) being two-byte little-endian.
        /// </summary>
        public static string GetCircleCommandText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(12788))
            {
                bytes = new byte[] { 46, 0x00, 95, 0x00, 99, 0x00, 105, 0x00, 114, 0x00, 99, 0x00, 108, 0x00, 101, 0x00, 32, 0x00, 49, 0x00, 53, 0x00, 57, 0x00, 44, 0x00, 50, 0x00, 49, 0x00, 51, 0x00, 44, 0x00, 49, 0x00, 50, 0x00, 32, 0x00, 49, 0x00, 53, 0x00, 54, 0x00, 32, 0x00 };
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }


        /// <summary>
        /// global:: is required here because, inside namespace MagicTable13, the bare name
        /// DrawingCommands would resolve to this partial class.
        /// </summary>
        public static void RunCircleCommand2()
        {
            global::DrawingCommands.RunZoomCommand();
        }

        public static void RunTaskB()
        {
            AddLargeSampleText();
        }


        public static void RunTaskC()
        {
            CreatePolylineFromPicks();
        }

        /// <summary>
        /// One byte per character, decoded through the encoding for GetCodePage(170); the bytes are
        /// assigned only when gate 12792 is disabled.
        /// </summary>
        public static string GetArcCommandText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(12792))
            {
                bytes = new byte[] { 46, 95, 99, 105, 114, 99, 108, 101, 32, 50, 52, 51, 44, 57, 49, 44, 49, 52, 50, 32, 57, 56, 32 };
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }


        public static void RunTaskD()
        {
            RunLayerStateImport();
        }


        public static void RunTaskE()
        {
            CountSelectedEntities();
        }


        /// <summary>
        /// Four-bytes-per-character layout decoded with UTF-32; the bytes are assigned only when
        /// gate 12796 is disabled.
        /// </summary>
        public static string GetSelectedObjectsCountText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(12796))
            {
                bytes = new byte[] { 78, 0x00, 0x00, 0x00, 117, 0x00, 0x00, 0x00, 109, 0x00, 0x00, 0x00, 98, 0x00, 0x00, 0x00, 101, 0x00, 0x00, 0x00, 114, 0x00, 0x00, 0x00, 32, 0x00, 0x00, 0x00, 111, 0x00, 0x00, 0x00, 102, 0x00, 0x00, 0x00, 32, 0x00, 0x00, 0x00, 111, 0x00, 0x00, 0x00, 98, 0x00, 0x00, 0x00, 106, 0x00, 0x00, 0x00, 101, 0x00, 0x00, 0x00, 99, 0x00, 0x00, 0x00, 116, 0x00, 0x00, 0x00, 115, 0x00, 0x00, 0x00, 32, 0x00, 0x00, 0x00, 115, 0x00, 0x00, 0x00, 101, 0x00, 0x00, 0x00, 108, 0x00, 0x00, 0x00, 101, 0x00, 0x00, 0x00, 99, 0x00, 0x00, 0x00, 116, 0x00, 0x00, 0x00, 101, 0x00, 0x00, 0x00, 100, 0x00, 0x00, 0x00, 58, 0x00, 0x00, 0x00, 32, 0x00, 0x00, 0x00, 56, 0x00, 0x00, 0x00, 55, 0x00, 0x00, 0x00 };
            }
            return System.Text.Encoding.UTF32.GetString(bytes);
        }



        public static void RunTaskJ()
        {
            DeleteNamedView2();
        }


        /// <summary>
        /// Produces the same bytes and encoding as GetRightLabel.
        /// </summary>
        public static string GetRightKeyword()
        {
            byte[] bytes = { 82, 105, 103, 104, 116 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static string GetRightLabel()
        {
            byte[] bytes = { 82, 105, 103, 104, 116 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }


        /// <summary>
        /// Unlike the text methods, this one runs only when its gate (12800) is disabled. It
        /// collects five picked points and builds a closed polyline from them in memory. It then
        /// shows the polyline's area and disposes it without adding it to the drawing.
        /// </summary>
        public static void CreatePolylineFromPicks()
        {
            if (!FeatureFlags2.FeatureGate.IsEnabled(12800))
            {
                Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                Autodesk.AutoCAD.Geometry.Point2dCollection vertices2 = new Autodesk.AutoCAD.Geometry.Point2dCollection();

                PromptPointOptions pPtOpts = new PromptPointOptions("");
                // Each pick gets its own prompt text, taken from FeatureGate.GetCodePage with a
                // different argument.
                pPtOpts.Message = FeatureFlags2.FeatureGate.GetCodePage(302);
                PromptPointResult pPtRes;
                pPtRes = doc.Editor.GetPoint(pPtOpts);
                // Only X and Y are kept, so the area is measured in the XY plane. The point is
                // stored before its status is checked.
                vertices2.Add(new Autodesk.AutoCAD.Geometry.Point2d(pPtRes.Value.X, pPtRes.Value.Y));


                // Exit if the user presses ESC or cancels the command
                if (pPtRes.Status != PromptStatus.Cancel)
                {
                    // Four more picks, for i = 1 to 4, added to the first one give the five
                    // vertices, indices 0 to 4, that are used below.
                    for (int i = 1; i <= 4; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                pPtOpts.Message = FeatureFlags2.FeatureGate.GetCodePage(350);
                                break;
                            case 2:
                                pPtOpts.Message = FeatureFlags2.FeatureGate.GetCodePage(400);
                                break;
                            case 3:
                                pPtOpts.Message = FeatureFlags2.FeatureGate.GetCodePage(448);
                                break;
                            case 4:
                                pPtOpts.Message = FeatureFlags2.FeatureGate.GetCodePage(498);
                                break;
                        }

                        // Use the previous point as the base point
                        pPtOpts.UseBasePoint = true;
                        // Each new pick uses the previous point as its base, so AutoCAD draws a
                        // rubber-band line from the last vertex while the user picks.
                        pPtOpts.BasePoint = pPtRes.Value;
                        pPtRes = doc.Editor.GetPoint(pPtOpts);

                        vertices2.Add(new Autodesk.AutoCAD.Geometry.Point2d(pPtRes.Value.X, pPtRes.Value.Y));


                        // Exit if the user presses ESC or cancels the command
                        if (pPtRes.Status == PromptStatus.Cancel)
                        {
                            // Cancelling any of the later picks ends the method, and the partly
                            // collected vertices are dropped.
                            return;

                        }
                    }


                    // The polyline is never appended to a block table record; it exists only to
                    // compute Area and is disposed when the using block ends.
                    using (Polyline pline = new Polyline())
                    {
                        pline.AddVertexAt(0, vertices2[0], 0.0, 0.0, 0.0);
                        pline.AddVertexAt(1, vertices2[1], 0.0, 0.0, 0.0);
                        pline.AddVertexAt(2, vertices2[2], 0.0, 0.0, 0.0);
                        pline.AddVertexAt(3, vertices2[3], 0.0, 0.0, 0.0);
                        pline.AddVertexAt(4, vertices2[4], 0.0, 0.0, 0.0);
                        // Closing adds the segment from the last vertex back to the first. For
                        // example, picks (0,0), (4,0), (4,3), (0,3), (0,0) give an area of 4 × 3 =
                        // 12.
                        pline.Closed = true;

                        // The area is a double, so it is appended to the AreaPrefix() text in its
                        // default string format.
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(AreaPrefix() + pline.Area);



                    }
                }
            }
        }

        /// <summary>
        /// Imports layer states into the active database's LayerStateManager from the path returned
        /// by ScriptPath().
        /// </summary>
        public static void RunLayerStateImport()
        {
            var ldb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            var laymess = ldb.LayerStateManager;

            // check file exist
            string LayerFile = ScriptPath();
            // If the file does not exist, the method does nothing and shows no message.
            if (System.IO.File.Exists(LayerFile))
            {
                try
                {
                    laymess.ImportLayerState(LayerFile);
                }
                catch (System.Exception ex)
                {
                    // Import errors are shown to the user as an alert dialog rather than passed on
                    // to the caller.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message);
                }
            }
        }


        public static void RunLayerStateImport2()
        {
            // This call goes to a DrawingCommands class in the CadCommands namespace, not to this
            // partial class.
            CadCommands.DrawingCommands.RunOctodecimalAction();
        }


        public static void RunTaskG()
        {
            DrawSecondLabelSet();
        }

        public static void RunTaskH()
        {
            ShowSelectionCount2();
        }

        /// <summary>
        /// Prompts the user to select objects, letting only entities whose type matches
        /// GetTextKeyword() through, and then reports the count in an alert.
        /// </summary>
        public static void CountSelectedEntities()
        {
            var app = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
     

            // adds a new filter
            var filterList = new[] {
            new TypedValue((int)DxfCode.Start, GetTextKeyword())
            };

            // Assign the filter to the selection
            var selFilter = new SelectionFilter(filterList);


            // Get the entities
            PromptSelectionResult selRes = app.GetSelection(selFilter);

            // Check the prompt result status
            if (selRes.Status == PromptStatus.OK)
            {
                // Get the selection set
                SelectionSet selSet = selRes.Value;

                // The count prefix comes from CadCommands.DrawingCommands. If the user picks three
                // matching entities, the alert shows that prefix followed by "3".
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountPrefix() + selSet.Count.ToString());

            }
            else
            {
                // Any status other than OK, such as a cancel or an empty selection, leads here and
                // shows a fixed message.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
            }
        }
    }
}
