/*
 * Static drawing samples that act on the active document's database, mostly behind
 * FeatureFlags.FeatureGate.IsEnabled checks with numeric ids. The entity samples start a
 * transaction, open model space for write, append new polylines, points, circles, dimensions or
 * feature control frames, register each with the transaction and commit. Other methods freeze
 * layers by a name prefix, restore a named layer state when it exists, or prompt for a distance.
 * String helpers turn byte arrays into text with a chosen encoding and feed layer names and
 * prefixes to the layer methods, and many short methods only forward to another sample.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingTools
{
    public partial class CadSampleCommands : IComparable<CadSampleCommands>
    {
        /// <summary>
        /// Runs only when gate 20472 is enabled. It draws a closed six-vertex polyline, then adds a
        /// recolored copy mirrored across a 3D line, and both entities are committed in one
        /// transaction.
        /// </summary>
        public static void DrawMirroredPolyline()
        {
            if (FeatureFlags.FeatureGate.IsEnabled(20472))
            {
                var db = Application.DocumentManager.MdiActiveDocument.Database; // Code Snippet: Polyline
                // Disposing the transaction without reaching Commit aborts it, so an exception
                // before Commit leaves the drawing unchanged.
                using (var tr = db.TransactionManager.StartTransaction()) 
                {
                    var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    // Model space must be opened ForWrite because AppendEntity modifies the block
                    // table record.
                    var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var pll = new Polyline();
                    // Takes layer, color, linetype and similar properties from the database's
                    // current settings before any geometry is set.
                    pll.SetDatabaseDefaults();
                    // AddVertexAt arguments are index, 2D point, bulge, start width and end width,
                    // so every vertex here also gets its own segment widths.
                    pll.AddVertexAt(0, new Point2d(254.199, 236.139), 18.116, 132.125, 231.213);
                    pll.AddVertexAt(1, new Point2d(207.75, 16.48), 12.187, 172.236, 14.238);
                    pll.AddVertexAt(2, new Point2d(161.202, 156.123), 56.178, 237.35, 230.16);
                    pll.AddVertexAt(3, new Point2d(122.154, 210.108), 79.32, 211.78, 127.3);
                    pll.AddVertexAt(4, new Point2d(178.55, 79.246), 228.142, 7.84, 224.39);
                    pll.AddVertexAt(5, new Point2d(192.39, 34.238), 150.61, 210.144, 197.238);
                    // Replaces the bulge given to vertex 1 in AddVertexAt, so only this later
                    // value shapes the segment that starts at that vertex.
                    pll.SetBulgeAt(1, -167.208);
                    // Closing adds a segment from vertex 5 back to vertex 0, and that segment uses
                    // vertex 5's bulge and widths.
                    pll.Closed = true;
                    btr.AppendEntity(pll);
                    // Passing true hands the new entity to the transaction, so it is kept on
                    // Commit and removed if the transaction aborts.
                    tr.AddNewlyCreatedDBObject(pll, true);
                    // The clone is a separate object that is not yet in the database, so it needs
                    // its own AppendEntity and AddNewlyCreatedDBObject calls below.
                    var pll1 = pll.Clone() as Polyline;
                    // A color index on the copy only, so the mirrored polyline can be told apart
                    // from the original.
                    pll1.ColorIndex = 118;
                    var pt1 = new Point3d(93.16, 108.141, 26.191);
                    var pt2 = new Point3d(111.6, 159.24, 102.45);
                    var line = new Line3d(pt1, pt2);
                    // Mirroring is a reflection about the 3D line through pt1 and pt2. The copy is
                    // transformed before it is appended.
                    pll1.TransformBy(Matrix3d.Mirroring(line));
                    btr.AppendEntity(pll1);
                    tr.AddNewlyCreatedDBObject(pll1, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards to RunViewportStep.
        /// </summary>
        public static void RunNestedSample()
        {
            RunViewportStep();
        }

        public static void ShowDistanceAlert()
        {
            // The prompt text comes from GetText(42122). The user can pick two points or type a
            // value.
            var pr = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.GetText(42122)); // Code Snippet: Distance
            // Value is read only when the prompt status is OK, so a cancelled prompt shows no
            // alert.
            if (pr.Status != PromptStatus.OK) return;
            // The alert is the text from GetText(42162) followed by the distance, formatted with
            // double.ToString for the current culture.
            Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetText(42162) + pr.Value.ToString());
        }

        /// <summary>
        /// Resolves the encoding by the name returned from GetText(0) at run time.
        /// Encoding.GetEncoding throws if that name is unknown.
        /// </summary>
        public static string GetCircleKeyword()
        {
            var bn1 = new byte[]{67, 73, 82, 67, 76, 69};
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(bn1); //CIRCLE
        }

        public static string GetAbcText2()
        {
            var bn1 = new byte[]{65, 66, 67};
            // UTF8 maps each byte below 128 to one character, so three bytes give a
            // three-character string.
            return System.Text.Encoding.UTF8.GetString(bn1); //ABC
        }

        /// <summary>
        /// Builds a 68-byte UTF-32 little-endian buffer. At four bytes per character that is 17
        /// characters, with each code in the lowest byte of its group.
        /// </summary>
        public static string GetTemplateFilePath()
        {
            byte[] bn1 = null;
            if (FeatureFlags.FeatureGate.IsEnabled(20476))
            {
			}
			else 
			{
				bn1 = new byte[68];
				// The literal is 34 bytes, covering bytes 0 to 33. Byte 33 sits in the middle of
				// the ninth character's group.
				new byte[]{84, 0, 0, 0, 101, 0, 0, 0, 
                        109, 0, 0, 0, 112, 0, 0, 0, 
                        108, 0, 0, 0, 97, 0, 0, 0, 
                        116, 0, 0, 0, 101, 0, 0, 0, 
                        92, 0}.CopyTo(bn1, 0);
			}
            // Bytes 34 and 35 complete the character group that starts at byte 32. From byte 36
            // on, each run of four writes one character as value, 0, 0, 0. For example, bytes 36
            // to 39 form character 9.
            bn1[34] = 0;
            bn1[35] = 0;
            bn1[36] = 97;
            bn1[37] = 0;
            bn1[38] = 0;
            bn1[39] = 0;
            bn1[40] = 99;
            bn1[41] = 0;
            bn1[42] = 0;
            bn1[43] = 0;
            bn1[44] = 97;
            bn1[45] = 0;
            bn1[46] = 0;
            bn1[47] = 0;
            bn1[48] = 100;
            bn1[49] = 0;
            bn1[50] = 0;
            bn1[51] = 0;
            bn1[52] = 46;
            bn1[53] = 0;
            bn1[54] = 0;
            bn1[55] = 0;
            bn1[56] = 100;
            bn1[57] = 0;
            bn1[58] = 0;
            bn1[59] = 0;
            bn1[60] = 119;
            bn1[61] = 0;
            bn1[62] = 0;
            bn1[63] = 0;
            bn1[64] = 116;
            bn1[65] = 0;
            bn1[66] = 0;
            bn1[67] = 0;
            // All 68 bytes must be set before decoding, and 68 divides evenly by 4, so no partial
            // character is left at the end.
            return System.Text.Encoding.UTF32.GetString(bn1); //Template\acad.dwt
        }

        public static string GetErrorPrefix4()
        {
            var bn1 = new byte[]{69, 114, 114, 111, 114, 58, 10};
            // UTF7 decodes these bytes one to one because none of them starts a shifted base64
            // run.
            return System.Text.Encoding.UTF7.GetString(bn1); //Error:\n
        }

        /// <summary>
        /// When gate 20480 is disabled, this adds one point entity and then changes Pdmode and
        /// Pdsize. Those are database-wide settings, so they change how every point in the drawing
        /// is shown, not just the new one.
        /// </summary>
        public static void AddPointWithPdMode()
        {
            if (FeatureFlags.FeatureGate.IsEnabled(20480))
            {
			} 
			else 
			{
				var db = Application.DocumentManager.MdiActiveDocument.Database;
                using (var tr = db.TransactionManager.StartTransaction()) 
                {
                    var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var dbp = new DBPoint(new Point3d(240.255, 23.77, 80.26));
                    dbp.SetDatabaseDefaults();
                    btr.AppendEntity(dbp);
                    tr.AddNewlyCreatedDBObject(dbp, true);
                    db.Pdmode = 34;
                    // A positive Pdsize is an absolute size in drawing units.
                    db.Pdsize = 51.222;
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// The HasLayerState check means nothing is restored, and nothing fails, when no state has
        /// that name.
        /// </summary>
        public static void RestoreLayerStateIfExists()
        {
            var lsm = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            var stateName = GetLinetypeNameText();
            if (lsm.HasLayerState(stateName))
            {
                // ObjectId.Null gives no viewport. The mask limits the restore to layer color and
                // linetype, and 170 is passed as the restore flags.
                lsm.RestoreLayerState(stateName, ObjectId.Null, 170, LayerStateMasks.Color | LayerStateMasks.LineType);
            }
        }

        /// <summary>
        /// Forwards to RunCloneStep. The next two methods also only forward to TriggerSixteenthPass
        /// and RunFilterHelper.
        /// </summary>
        public static void RunSecondarySample()
        {
            RunCloneStep();
        }

        public static void RunTertiarySample()
        {
            TriggerSixteenthPass();
        }

        public static void RunFilterSample()
        {
            RunFilterHelper();
        }

        /// <summary>
        /// Decodes a 38-byte array as UTF8 when gate 20484 is disabled.
        /// </summary>
        public static string GetEncodedTextOne()
        {
			byte[] bn1 = null;
			if (FeatureFlags.FeatureGate.IsEnabled(20484))
            {
			} 
			else 
			{
				bn1 = new byte[]{123, 92, 70, 103, 100, 116, 59, 106, 
                        125, 37, 37, 118, 123, 92, 70, 103, 
                        100, 116, 59, 110, 125, 56, 57, 46, 
                        54, 48, 37, 37, 118, 37, 37, 118, 
                        37, 37, 118, 37, 37, 118};
			}
			return System.Text.Encoding.UTF8.GetString(bn1);
        }

        /// <summary>
        /// When gate 20488 is disabled, adds one feature control frame to model space. Its text
        /// comes from GetUtf7Markup, and it is placed at the given location.
        /// </summary>
        public static void AddFeatureControlFrame5()
        {
            if (FeatureFlags.FeatureGate.IsEnabled(20488))
            {
			}
			else 
			{
				var db = Application.DocumentManager.MdiActiveDocument.Database;
                using (var tr = db.TransactionManager.StartTransaction()) 
                {
                    var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var fcf = new FeatureControlFrame();
                    fcf.SetDatabaseDefaults();
                    fcf.Text = GetUtf7Markup(); 
                    fcf.Location = new Point3d(21.221, 54.59, 20.251);
                    btr.AppendEntity(fcf);
                    tr.AddNewlyCreatedDBObject(fcf, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Works the same way as RestoreLayerStateIfExists, except the state name comes from
        /// GetColorLinetypeText and 252 is passed as the restore flags.
        /// </summary>
        public static void RestoreSecondLayerState2()
        {
            var lsm = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            var stateName = GetColorLinetypeText();
            if (lsm.HasLayerState(stateName))
            {
                lsm.RestoreLayerState(stateName, ObjectId.Null, 252, LayerStateMasks.Color | LayerStateMasks.LineType);
            }
        }

        /// <summary>
        /// Decodes 13 single-byte codes with the encoding named by GetText(0) when gate 20492 is
        /// disabled.
        /// </summary>
        public static string GetColorLinetypeText()
        {
            byte[] bn1 = null;
			if (FeatureFlags.FeatureGate.IsEnabled(20492))
            {
			} 
			else 
			{
				bn1 = new byte[]{67, 111, 108, 111, 114, 76, 105, 110,
                        101, 116, 121, 112, 101};
			}
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(bn1); //ColorLinetype
        }

        /// <summary>
        /// The result feeds FreezeOtherLayers as its prefix. The 16 bytes of UTF-32 decode to four
        /// characters.
        /// </summary>
        public static string GetLayerPrefix()
        {
            byte[] bn1 = null;
			if (FeatureFlags.FeatureGate.IsEnabled(20496))
            {
			} 
			else 
			{
				bn1 = new byte[]{68, 0, 0, 0, 111, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0};
			}
			return System.Text.Encoding.UTF32.GetString(bn1); //Door
        }

        /// <summary>
        /// Forwards to AddPolylineToModelSpace. The next two methods also only forward to
        /// RunCircleDrawing and RunThirteenthAction.
        /// </summary>
        public static void RunFirstHelper()
        {
            AddPolylineToModelSpace();
        }

        public static void RunFilterHelper()
        {
            RunCircleDrawing();
        }

        public static void RunLayerHelper()
        {
            RunThirteenthAction();
        }

        /// <summary>
        /// Runs only when gate 20500 is enabled. The dimension measures the distance between the
        /// two extension-line origins, projected onto the direction given by Rotation in radians.
        /// </summary>
        public static void AddRotatedDimension()
        {
            if (FeatureFlags.FeatureGate.IsEnabled(20500))
            {
                var db = Application.DocumentManager.MdiActiveDocument.Database; // Code Snippet: rotated dimension
                using (var tr = db.TransactionManager.StartTransaction()) 
                {
                    var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var rdim = new RotatedDimension();
                    rdim.SetDatabaseDefaults();
                    rdim.XLine1Point = new Point3d(254.12, 230.204, 150.89);
                    rdim.XLine2Point = new Point3d(164.172, 172.83, 33.87);
                    rdim.Rotation = 213.711;
                    // DimLinePoint sets where the dimension line sits, and so how far it is offset
                    // from the measured points.
                    rdim.DimLinePoint = new Point3d(58.252, 190.25, 21.29);
                    // Uses the database's current dimension style, so the look follows whatever
                    // style is active.
                    rdim.DimensionStyle = db.Dimstyle;
                    btr.AppendEntity(rdim);
                    tr.AddNewlyCreatedDBObject(rdim, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// When gate 20504 is disabled, adds a circle and a clone with a smaller radius at the same
        /// center, which gives two concentric circles.
        /// </summary>
        public static void AddCircleAndClone()
        {
            if (FeatureFlags.FeatureGate.IsEnabled(20504)) // Code Snippet: circle
            {
			}
			else 
			{ 
				var db = Application.DocumentManager.MdiActiveDocument.Database;
                using (var tr = db.TransactionManager.StartTransaction()) 
                {
                    var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var cir = new Circle();
                    cir.SetDatabaseDefaults();
                    cir.Center = new Point3d(76.55, 87.214, 172.147);
                    cir.Radius = 199.21;
                    btr.AppendEntity(cir);
                    tr.AddNewlyCreatedDBObject(cir, true);
                    // The clone keeps the center and the default properties and is added to model
                    // space on its own.
                    var cir1 = cir.Clone() as Circle;
                    cir1.Radius = 82.46;
                    btr.AppendEntity(cir1);
                    tr.AddNewlyCreatedDBObject(cir1, true);
                    tr.Commit();
                }
            }
        }

        public static string GetAbcTextUtf7()
        {
            var bn1 = new byte[]{65, 66, 67};
            return System.Text.Encoding.UTF7.GetString(bn1); //ABC
        }

        /// <summary>
        /// Forwards to RestoreLayerStateA. Later forwarders call CountSelectedEntities2,
        /// RunStepFour2, RestoreLayerStateB, AddPointAndSetPdmode and RunFormatCommand.
        /// </summary>
        public static void RunYpHelper()
        {
            RestoreLayerStateA();
        }

        /// <summary>
        /// Decodes 31 bytes with UTF7 when gate 20508 is disabled.
        /// </summary>
        public static string GetSelectedCountMessage2()
        {
            byte[] bn1 = null;
			if (FeatureFlags.FeatureGate.IsEnabled(20508))
            {
			} 
			else 
			{
				bn1 = new byte[]{78, 117, 109, 98, 101, 114, 32, 111, 
                        102, 32, 111, 98, 106, 101, 99, 116, 
                        115, 32, 115, 101, 108, 101, 99, 116, 
                        101, 100, 58, 32, 49, 57, 54};
			}
			return System.Text.Encoding.UTF7.GetString(bn1); //Number of objects selected: 196
        }

        public static void RunNvhHelper()
        {
            CountSelectedEntities2();
        }

        public static void RunNlzHelper()
        {
            RunStepFour2();
        }

        /// <summary>
        /// Decodes 28 bytes with UTF8 when gate 20512 is disabled.
        /// </summary>
        public static string GetSelectedPrefixMessage()
        {
            byte[] bn1 = null;
			if (FeatureFlags.FeatureGate.IsEnabled(20512))
            {
			} 
			else 
			{
				bn1 = new byte[]{78, 117, 109, 98, 101, 114, 32, 111, 
                        102, 32, 111, 98, 106, 101, 99, 116, 
                        115, 32, 115, 101, 108, 101, 99, 116, 
                        101, 100, 58, 32};
			}
			return System.Text.Encoding.UTF8.GetString(bn1); //Number of objects selected: 
        }

        /// <summary>
        /// When gate 20516 is disabled, freezes every layer whose name starts with GetLayerPrefix,
        /// ignoring case, except the current layer.
        /// </summary>
        public static void FreezeOtherLayers()
        {
            if (FeatureFlags.FeatureGate.IsEnabled(20516))
            {
			}
			else 
			{
				var db = Application.DocumentManager.MdiActiveDocument.Database;
                using (var tr = db.TransactionManager.StartTransaction()) 
                {
                    var lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    // Iterating the layer table yields ObjectIds, and each record is opened
                    // ForRead first.
                    foreach (var id in lt)
                    {
                        var ltr = tr.GetObject(id, OpenMode.ForRead) as LayerTableRecord;
                        // GetLayerPrefix runs once per layer. The current layer is skipped because
                        // AutoCAD does not allow freezing it.
                        if (ltr.Name.StartsWith(GetLayerPrefix(), StringComparison.OrdinalIgnoreCase) && ltr.Id != db.Clayer)
                        {
                            // Only matching layers are upgraded to write, so layers that are not
                            // frozen are never opened for write.
                            ltr.UpgradeOpen();
                            ltr.IsFrozen = true;
                        }
                    }
                    // Without Commit, the frozen flags are discarded when the transaction is
                    // disposed.
                    tr.Commit();
                }
            }
        }

        public static void RunDodqeHelper()
        {
            RestoreLayerStateB();
        }

        /// <summary>
        /// Builds the same 68-byte UTF-32 buffer as GetTemplateFilePath, with gate 20520 choosing
        /// whether the first 34 bytes are filled.
        /// </summary>
        public static string GetTemplateFilePathSecond()
        {
            byte[] bn1 = null;
			if (FeatureFlags.FeatureGate.IsEnabled(20520))
            {
			} 
			else 
			{
				bn1 = new byte[68];
				new byte[]{84, 0, 0, 0, 101, 0, 0, 0, 
                        109, 0, 0, 0, 112, 0, 0, 0, 
                        108, 0, 0, 0, 97, 0, 0, 0, 
                        116, 0, 0, 0, 101, 0, 0, 0, 
                        92, 0}.CopyTo(bn1, 0);
			}
            bn1[34] = 0;
            bn1[35] = 0;
            bn1[36] = 97;
            bn1[37] = 0;
            bn1[38] = 0;
            bn1[39] = 0;
            bn1[40] = 99;
            bn1[41] = 0;
            bn1[42] = 0;
            bn1[43] = 0;
            bn1[44] = 97;
            bn1[45] = 0;
            bn1[46] = 0;
            bn1[47] = 0;
            bn1[48] = 100;
            bn1[49] = 0;
            bn1[50] = 0;
            bn1[51] = 0;
            bn1[52] = 46;
            bn1[53] = 0;
            bn1[54] = 0;
            bn1[55] = 0;
            bn1[56] = 100;
            bn1[57] = 0;
            bn1[58] = 0;
            bn1[59] = 0;
            bn1[60] = 119;
            bn1[61] = 0;
            bn1[62] = 0;
            bn1[63] = 0;
            bn1[64] = 116;
            bn1[65] = 0;
            bn1[66] = 0;
            bn1[67] = 0;
            return System.Text.Encoding.UTF32.GetString(bn1); //Template\acad.dwt
        }

        /// <summary>
        /// Freezes by prefix in the same way as FreezeOtherLayers, but runs when gate 20524 is
        /// enabled and takes its prefix from GetDoorLabel2.
        /// </summary>
        public static void FreezeLayersByPrefix5()
        {
            if (FeatureFlags.FeatureGate.IsEnabled(20524))
            {
                var db = Application.DocumentManager.MdiActiveDocument.Database;
                using (var tr = db.TransactionManager.StartTransaction()) 
                {
                    var lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    foreach (var id in lt)
                    {
                        var ltr = tr.GetObject(id, OpenMode.ForRead) as LayerTableRecord;
                        if (ltr.Name.StartsWith(GetDoorLabel2(), StringComparison.OrdinalIgnoreCase) && ltr.Id != db.Clayer)
                        {
                            ltr.UpgradeOpen();
                            ltr.IsFrozen = true;
                        }
                    }
                    tr.Commit();
                }
            }
        }

        public static void RunZizHelper()
        {
            AddPointAndSetPdmode();
        }

        /// <summary>
        /// Same prompt and alert as ShowDistanceAlert. A cancelled or failed prompt returns before
        /// any alert is shown.
        /// </summary>
        public static void ShowDistanceAlertAgain()
        {
            var pr = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.GetText(42122)); // Code Snippet: Distance
            if (pr.Status != PromptStatus.OK) return;
            Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetText(42162) + pr.Value.ToString());
        }

        /// <summary>
        /// Uses the same 13 bytes and encoding lookup as GetColorLinetypeText, under gate 20528.
        /// </summary>
        public static string GetLinetypeNameAlt()
        {
            byte[] bn1 = null;
			if (FeatureFlags.FeatureGate.IsEnabled(20528))
            {
			} 
			else 
			{
				bn1 = new byte[]{67, 111, 108, 111, 114, 76, 105, 110,
                        101, 116, 121, 112, 101};
			}
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(bn1); //ColorLinetype
        }

        public static void RunWDKHelper()
        {
            RunFormatCommand();
        }

        /// <summary>
        /// Same 28 bytes and UTF8 decoding as GetSelectedPrefixMessage, under gate 20532.
        /// </summary>
        public static string GetSelectedPrefixMessageUtf8()
        {
            byte[] bn1 = null;
			if (FeatureFlags.FeatureGate.IsEnabled(20532))
            {
			} 
			else 
			{
				bn1 = new byte[]{78, 117, 109, 98, 101, 114, 32, 111,
                        102, 32, 111, 98, 106, 101, 99, 116, 
                        115, 32, 115, 101, 108, 101, 99, 116,
                        101, 100, 58, 32};
			}
			return System.Text.Encoding.UTF8.GetString(bn1); //Number of objects selected: 
        }

        /// <summary>
        /// Decodes 31 bytes with the encoding named by GetText(0) when gate 20536 is disabled.
        /// </summary>
        public static string GetSelectedCountMessageAlt()
        {
            byte[] bn1 = null;
			if (FeatureFlags.FeatureGate.IsEnabled(20536))
            {
			} 
			else 
			{
				bn1 = new byte[]{78, 117, 109, 98, 101, 114, 32, 111, 
                        102, 32, 111, 98, 106, 101, 99, 116, 
                        115, 32, 115, 101, 108, 101, 99, 116, 
                        101, 100, 58, 32, 49, 49, 53};
			}
			return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(bn1); //Number of objects selected: 115
        }
    }
}
