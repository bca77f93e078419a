/*
 * Draws sample entities (circles, a hatched circle, single-line text and a closed polyline) into
 * the model space of the active drawing, freezes layers whose names start with a given prefix, and
 * sets the description of the current linetype. Each of these routines opens its own transaction
 * on the active document's database, makes its changes and commits, so they share no state except
 * that database and can run in any order. Many short methods forward to another routine, in some
 * cases through two levels. The string helpers each fill a fixed byte table and decode it with a
 * chosen encoding: UTF-8, UTF-7, UTF-32, or a code page looked up through
 * FeatureFlags2.FeatureGate.GetCodePage.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;

namespace AutoCadSamples2
{
    public partial class DrawingSamples2
    {
        /// <summary>
        /// Fills 26 bytes in which every odd index is zero, then decodes them with the encoding for
        /// the code page that FeatureFlags2.FeatureGate.GetCodePage returns for 52, so the text
        /// depends entirely on that lookup.
        /// </summary>
        public static string GetHelloWorldText()
        {
            byte[] byteArray;
            byteArray = new byte[26];
            byteArray[0] = 72;
            byteArray[1] = 0;
            byteArray[2] = 101;
            byteArray[3] = 0;
            byteArray[4] = 108;
            byteArray[5] = 0;
            byteArray[6] = 108;
            byteArray[7] = 0;
            byteArray[8] = 111;
            byteArray[9] = 0;
            byteArray[10] = 44;
            byteArray[11] = 0;
            byteArray[12] = 32;
            byteArray[13] = 0;
            byteArray[14] = 87;
            byteArray[15] = 0;
            byteArray[16] = 111;
            byteArray[17] = 0;
            byteArray[18] = 114;
            byteArray[19] = 0;
            byteArray[20] = 108;
            byteArray[21] = 0;
            byteArray[22] = 100;
            byteArray[23] = 0;
            byteArray[24] = 46;
            byteArray[25] = 0;
            // Encoding.GetEncoding throws if the number passed to it is not a code page the
            // runtime provides, so a bad lookup result surfaces here as an exception rather than
            // as wrong text.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(byteArray);
        }

        /// <summary>
        /// Each character takes four bytes, with the last three zero in every group, matching the
        /// little-endian layout that the parameterless UTF32Encoding reads; the 28 bytes give seven
        /// code points.
        /// </summary>
        public static string GetCurrentLabel2()
        {
            byte[] byteArray;
            byteArray = new byte[28];
            byteArray[0] = 67;
            byteArray[1] = 0;
            byteArray[2] = 0;
            byteArray[3] = 0;
            byteArray[4] = 117;
            byteArray[5] = 0;
            byteArray[6] = 0;
            byteArray[7] = 0;
            byteArray[8] = 114;
            byteArray[9] = 0;
            byteArray[10] = 0;
            byteArray[11] = 0;
            byteArray[12] = 114;
            byteArray[13] = 0;
            byteArray[14] = 0;
            byteArray[15] = 0;
            byteArray[16] = 101;
            byteArray[17] = 0;
            byteArray[18] = 0;
            byteArray[19] = 0;
            byteArray[20] = 110;
            byteArray[21] = 0;
            byteArray[22] = 0;
            byteArray[23] = 0;
            byteArray[24] = 116;
            byteArray[25] = 0;
            byteArray[26] = 0;
            byteArray[27] = 0;
            return (new System.Text.UTF32Encoding()).GetString(byteArray);
        }

        /// <summary>
        /// Decodes five single-byte values through the code page returned for 170; GetPaperName2
        /// holds the same bytes but decodes them as UTF-8, so the two agree only where both
        /// encodings map these bytes alike.
        /// </summary>
        public static string GetPaperLabel()
        {
            byte[] byteArray;
            byteArray = new byte[5];
            byteArray[0] = 80;
            byteArray[1] = 97;
            byteArray[2] = 112;
            byteArray[3] = 101;
            byteArray[4] = 114;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(byteArray);
        }

        /// <summary>Creates circle</summary>
        public static void AddCircleToModelSpace()
        {
            // Takes the database of whichever document is active at call time, so the circle goes
            // into the drawing that has focus then.
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            // Everything opened or created below belongs to this transaction; if an exception
            // skips Commit, disposing it at the end of the using block aborts it and the drawing
            // is left unchanged.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                // The block table is only read to look up the model space id; model space must be
                // opened for write because AppendEntity changes it.
                BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle circle = new Circle();
                // Applies the current layer, color, linetype and similar settings before the
                // specific center and radius are set.
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(247.16, 173.137, 103.215);
                circle.Radius = 194.155;
                // AppendEntity gives the circle its ObjectId in model space;
                // AddNewlyCreatedDBObject then hands it to the transaction, so it is committed or
                // rolled back with the rest.
                ms.AppendEntity(circle);
                tr.AddNewlyCreatedDBObject(circle, true);
                tr.Commit();
            }
        }

        /// <summary>
        /// Pure forwarding; RunEntityCommand2 does exactly the same.
        /// </summary>
        public static void RunForwardedCommand()
        {
            AddCircleToModelSpace();
        }

        /// <summary>
        /// Same pattern as GetHelloWorldText: 56 bytes with zero at every odd index, decoded
        /// through the code page returned for 52, so changing that lookup changes both strings.
        /// </summary>
        public static string GetSelectionMessage3()
        {
            byte[] byteArray;
            byteArray = new byte[56];
            byteArray[0] = 78;
            byteArray[1] = 0;
            byteArray[2] = 117;
            byteArray[3] = 0;
            byteArray[4] = 109;
            byteArray[5] = 0;
            byteArray[6] = 98;
            byteArray[7] = 0;
            byteArray[8] = 101;
            byteArray[9] = 0;
            byteArray[10] = 114;
            byteArray[11] = 0;
            byteArray[12] = 32;
            byteArray[13] = 0;
            byteArray[14] = 111;
            byteArray[15] = 0;
            byteArray[16] = 102;
            byteArray[17] = 0;
            byteArray[18] = 32;
            byteArray[19] = 0;
            byteArray[20] = 111;
            byteArray[21] = 0;
            byteArray[22] = 98;
            byteArray[23] = 0;
            byteArray[24] = 106;
            byteArray[25] = 0;
            byteArray[26] = 101;
            byteArray[27] = 0;
            byteArray[28] = 99;
            byteArray[29] = 0;
            byteArray[30] = 116;
            byteArray[31] = 0;
            byteArray[32] = 115;
            byteArray[33] = 0;
            byteArray[34] = 32;
            byteArray[35] = 0;
            byteArray[36] = 115;
            byteArray[37] = 0;
            byteArray[38] = 101;
            byteArray[39] = 0;
            byteArray[40] = 108;
            byteArray[41] = 0;
            byteArray[42] = 101;
            byteArray[43] = 0;
            byteArray[44] = 99;
            byteArray[45] = 0;
            byteArray[46] = 116;
            byteArray[47] = 0;
            byteArray[48] = 101;
            byteArray[49] = 0;
            byteArray[50] = 100;
            byteArray[51] = 0;
            byteArray[52] = 58;
            byteArray[53] = 0;
            byteArray[54] = 32;
            byteArray[55] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(byteArray);
        }

        /// <summary>Hatch Circle</summary>
        public static void AddHatchedCircle2()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // Create circle
                Circle circle = new Circle();
                // The circle is created and added as in AddCircleToModelSpace; it has to be in the
                // database before its ObjectId can serve as a hatch boundary.
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(70.157, 211.233, 69.86);
                circle.Radius = 21.33;
                ms.AppendEntity(circle);
                tr.AddNewlyCreatedDBObject(circle, true);
                // Create boundary
                ObjectIdCollection ids = new ObjectIdCollection();
                // The id is valid only after AppendEntity above; this collection is the single
                // boundary the hatch loop refers to.
                ids.Add(circle.ObjectId);
                // Create hatch
                Hatch hatch = new Hatch();
                // The hatch is added to model space before its pattern and associativity are set,
                // because an associative hatch links to boundary objects in the database and must
                // itself be database-resident first.
                ms.AppendEntity(hatch);
                tr.AddNewlyCreatedDBObject(hatch, true);
                hatch.SetDatabaseDefaults();
                // The pattern name from GetAnsiHatchName is looked up among the predefined
                // patterns.
                hatch.SetHatchPattern(HatchPatternType.PreDefined, GetAnsiHatchName());
                hatch.Associative = true;
                // Builds the outermost loop from the circle's id; with Associative set first, the
                // hatch follows later edits to the circle.
                hatch.AppendLoop(HatchLoopTypes.Outermost, ids);
                // EvaluateHatch builds the pattern geometry from the loop just appended, so it
                // must come after AppendLoop.
                hatch.EvaluateHatch(true);

                tr.Commit();
            }
        }

        public static void AddFirstTextEntity()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                DBText dBText = new DBText();
                dBText.SetDatabaseDefaults();
                // Position is the insertion point; with the default left justification it is where
                // the text baseline starts.
                dBText.Position = new Point3d(54.23, 45.235, 53.89);
                dBText.Height = 179.107;
                dBText.TextString = GetHelloWorldMessage();
                // Oblique is an angle in radians, not degrees.
                dBText.Oblique = 76.71;
                ms.AppendEntity(dBText);
                tr.AddNewlyCreatedDBObject(dBText, true);
                tr.Commit();
            }
        }

        public static void RunHatchCommand3()
        {
            // Forwards to InvokeCommandG.
            InvokeCommandG();
        }

        public static void RunSecondaryCommand2()
        {
            // AddHatchedCircle2 is also reached through RunSecondaryCommandWrapper, which calls
            // this method.
            AddHatchedCircle2();
        }

        /// <summary>
        /// Holds the same five bytes as GetPaperLabel but decodes them as UTF-8 instead of through
        /// the code-page lookup.
        /// </summary>
        public static string GetPaperName2()
        {
            byte[] byteArray;
            byteArray = new byte[5];
            byteArray[0] = 80;
            byteArray[1] = 97;
            byteArray[2] = 112;
            byteArray[3] = 101;
            byteArray[4] = 114;
            return System.Text.Encoding.UTF8.GetString(byteArray);
        }

        public static void RunPendingCommand()
        {
            RunFifthPhase();
        }

        /// <summary>
        /// Twenty-nine single-byte values decoded through the code page returned for 170;
        /// GetSelectedCountZeroMessage holds an identical table and lookup, so the two return the
        /// same string and should be changed together.
        /// </summary>
        public static string GetNoSelectionMessage()
        {
            byte[] byteArray;
            byteArray = new byte[29];
            byteArray[0] = 78;
            byteArray[1] = 117;
            byteArray[2] = 109;
            byteArray[3] = 98;
            byteArray[4] = 101;
            byteArray[5] = 114;
            byteArray[6] = 32;
            byteArray[7] = 111;
            byteArray[8] = 102;
            byteArray[9] = 32;
            byteArray[10] = 111;
            byteArray[11] = 98;
            byteArray[12] = 106;
            byteArray[13] = 101;
            byteArray[14] = 99;
            byteArray[15] = 116;
            byteArray[16] = 115;
            byteArray[17] = 32;
            byteArray[18] = 115;
            byteArray[19] = 101;
            byteArray[20] = 108;
            byteArray[21] = 101;
            byteArray[22] = 99;
            byteArray[23] = 116;
            byteArray[24] = 101;
            byteArray[25] = 100;
            byteArray[26] = 58;
            byteArray[27] = 32;
            byteArray[28] = 48;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(byteArray);
        }

        public static void RunQueuedCommand()
        {
            AddFirstTextEntity();
        }

        public static void RunSecondaryRoutineWrapper()
        {
            // Runs the prefix freeze that takes its prefix from GetUtf32Label.
            FreezeLayersByPrefix4();
        }

        /// <summary>
        /// Decodes thirteen single-byte values with Encoding.UTF7 instead of the code-page lookup
        /// used by most helpers.
        /// </summary>
        public static string GetGreetingUtf7()
        {
            byte[] byteArray;
            byteArray = new byte[13];
            byteArray[0] = 72;
            byteArray[1] = 101;
            byteArray[2] = 108;
            byteArray[3] = 108;
            byteArray[4] = 111;
            byteArray[5] = 44;
            byteArray[6] = 32;
            byteArray[7] = 87;
            byteArray[8] = 111;
            byteArray[9] = 114;
            byteArray[10] = 108;
            byteArray[11] = 100;
            byteArray[12] = 46;
            return System.Text.Encoding.UTF7.GetString(byteArray);
        }

        /// <summary>
        /// Unlike its static neighbours this is an instance method, so it needs a DrawingSamples2
        /// object; the argument passes straight to ForwardIntValue.
        /// </summary>
        public void RunWithIndex(int a)
        {
            ForwardIntValue(a);
        }

        public static void RunLayerCommand2()
        {
            RunStepFifteen();
        }

        /// <summary>Frozen Layers</summary>
        public static void FreezeLayersByPrefix4()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Open the Layer table for read
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                // Visits every record id in the layer table; each record is opened inside the same
                // transaction.
                foreach (ObjectId id in lt)
                {
                    // Opened for read so that only matching layers are later promoted to write
                    // access by UpgradeOpen.
                    LayerTableRecord ltr = tr.GetObject(id, OpenMode.ForRead) as LayerTableRecord;
                    // Prefix match with ordinal rules that ignore case, using the prefix from
                    // GetUtf32Label; with a prefix "Wall", layers "WALL-1" and "wall" match but
                    // "OldWall" does not. The current layer is skipped because AutoCAD does not
                    // allow freezing it.
                    if (ltr.Name.StartsWith(GetUtf32Label(), System.StringComparison.OrdinalIgnoreCase)
                        && ltr.ObjectId != db.Clayer)
                    {
                        ltr.UpgradeOpen();
                        ltr.IsFrozen = true;
                    }
                }
                // All freezes are written in one commit; an exception on any layer aborts the
                // whole batch.
                tr.Commit();
            }
        }

        public static void RunLayerFreezeCommand()
        {
            // Goes to the freeze variant whose prefix comes from ReadUtf32Short; RunFreezeWrapper
            // reaches the same routine through this method.
            FreezeLayersByPattern();
        }

        public static string GetAbcText2()
        {
            byte[] byteArray;
            byteArray = new byte[6];
            byteArray[0] = 65;
            byteArray[1] = 0;
            byteArray[2] = 66;
            byteArray[3] = 0;
            byteArray[4] = 67;
            byteArray[5] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(byteArray);
        }

        /// <summary>Frozen Layers</summary>
        public static void FreezeLayersByPattern()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Open the Layer table for read
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                foreach (ObjectId id in lt)
                {
                    LayerTableRecord ltr = tr.GetObject(id, OpenMode.ForRead) as LayerTableRecord;
                    // Same test as FreezeLayersByPrefix4, but the prefix comes from
                    // ReadUtf32Short; the current-layer exclusion is needed for the same reason.
                    if (ltr.Name.StartsWith(ReadUtf32Short(), System.StringComparison.OrdinalIgnoreCase)
                        && ltr.ObjectId != db.Clayer)
                    {
                        ltr.UpgradeOpen();
                        ltr.IsFrozen = true;
                    }
                }
                tr.Commit();
            }
        }

        public static void RunLayerPatternCommand()
        {
            SetLinetypeAsciiDescriptionFromResource();
        }

        public static void RunExtraCommand()
        {
            // RunPolylineCommandWrapper calls the same routine.
            AddScaledPolyline3();
        }

        public static void RunFinalCommand2()
        {
            AddCircleAndClone();
        }

        /// <summary>Draw Polyline</summary>
        public static void AddScaledPolyline3()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Polyline polyline = new Polyline();
                polyline.SetDatabaseDefaults();
                // Arguments are index, point, bulge, start width and end width; the bulge shapes
                // the segment that starts at this vertex (0 is straight, a magnitude above 1 gives
                // an arc larger than a semicircle), and the widths taper along it.
                polyline.AddVertexAt(0, new Point2d(200.142, 119.1), 73.181, 250.112, 168.114);
                polyline.AddVertexAt(1, new Point2d(111.15, 67.157), 127.153, 160.157, 147.5);
                polyline.AddVertexAt(2, new Point2d(129.179, 69.196), 130.149, 116.63, 212.172);
                polyline.AddVertexAt(3, new Point2d(159.82, 122.122), 188.75, 116.161, 20.11);
                polyline.AddVertexAt(4, new Point2d(233.5, 134.109), 177.26, 128.246, 16.101);
                polyline.AddVertexAt(5, new Point2d(53.13, 195.196), 132.52, 102.252, 106.158);
                // Closing adds a segment from vertex 5 back to vertex 0, drawn with vertex 5's
                // bulge and widths.
                polyline.Closed = true;
                // Each point moves to base + 68.216 × (point − base); vertex 0 becomes x = 247.24
                // + 68.216 × (200.142 − 247.24) ≈ −2965.60 and y = 36.6 + 68.216 × (119.1 − 36.6)
                // ≈ 5664.42. The transform is applied before the polyline enters the database.
                polyline.TransformBy(Matrix3d.Scaling(68.216, new Point3d(247.24, 36.6, 220.86)));
                ms.AppendEntity(polyline);
                tr.AddNewlyCreatedDBObject(polyline, true);
                tr.Commit();
            }
        }

        public static void AddCircleAndClone()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // Create circle
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(93.224, 213.228, 72.242);
                circle.Radius = 226.139;
                ms.AppendEntity(circle);
                tr.AddNewlyCreatedDBObject(circle, true);
                // Create another circle
                Circle circle2 = circle.Clone() as Circle;
                // Only the radius changes, so the two circles are concentric.
                circle2.Radius = 61.44;
                ms.AppendEntity(circle2);
                tr.AddNewlyCreatedDBObject(circle2, true);
                tr.Commit();
            }
        }

        /// <summary>
        /// Six single-byte values decoded as UTF-8.
        /// </summary>
        public static string GetCircleCommandName2()
        {
            byte[] byteArray;
            byteArray = new byte[6];
            byteArray[0] = 67;
            byteArray[1] = 73;
            byteArray[2] = 82;
            byteArray[3] = 67;
            byteArray[4] = 76;
            byteArray[5] = 69;
            return System.Text.Encoding.UTF8.GetString(byteArray);
        }

        public static void RunSecondaryCommandWrapper()
        {
            // Two-level chain: RunSecondaryCommand2 in turn calls AddHatchedCircle2.
            RunSecondaryCommand2();
        }

        public static void RunTertiaryCommand()
        {
            RunSetLayerSample();
        }

        public static void AddSecondTextEntity()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                DBText dBText = new DBText();
                // Built like AddFirstTextEntity, with its own position, height and oblique angle
                // and with text from GetGreetingText.
                dBText.SetDatabaseDefaults();
                dBText.Position = new Point3d(173.155, 29.26, 132.41);
                dBText.Height = 130.56;
                dBText.TextString = GetGreetingText();
                dBText.Oblique = 165.707;
                ms.AppendEntity(dBText);
                tr.AddNewlyCreatedDBObject(dBText, true);
                tr.Commit();
            }
        }

        /// <summary>
        /// Instance method like RunWithIndex; the argument passes unchanged to ProcessIndex3.
        /// </summary>
        public void RunWithOffset(int a)
        {
            ProcessIndex3(a);
        }

        public static void RunPolylineCommandWrapper()
        {
            AddScaledPolyline3();
        }

        public static void RunDeferredCommand()
        {
            // Forwards to RunStepSix.
            RunStepSix();
        }

        /// <summary>Linetypes description</summary>
        public static void SetLinetypeDescription5()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // db.Celtype is the linetype assigned to new entities; if that is ByLayer or
                // ByBlock, the description of that record is the one changed. It is opened for
                // write directly because it is always modified.
                LinetypeTableRecord ltr = tr.GetObject(db.Celtype, OpenMode.ForWrite) as LinetypeTableRecord;
                // The text written as the description comes from GetExteriorWallLabel2.
                ltr.AsciiDescription = GetExteriorWallLabel2();
                tr.Commit();
            }
        }

        /// <summary>
        /// Same bytes and code-page lookup as GetNoSelectionMessage.
        /// </summary>
        public static string GetSelectedCountZeroMessage()
        {
            byte[] byteArray;
            byteArray = new byte[29];
            byteArray[0] = 78;
            byteArray[1] = 117;
            byteArray[2] = 109;
            byteArray[3] = 98;
            byteArray[4] = 101;
            byteArray[5] = 114;
            byteArray[6] = 32;
            byteArray[7] = 111;
            byteArray[8] = 102;
            byteArray[9] = 32;
            byteArray[10] = 111;
            byteArray[11] = 98;
            byteArray[12] = 106;
            byteArray[13] = 101;
            byteArray[14] = 99;
            byteArray[15] = 116;
            byteArray[16] = 115;
            byteArray[17] = 32;
            byteArray[18] = 115;
            byteArray[19] = 101;
            byteArray[20] = 108;
            byteArray[21] = 101;
            byteArray[22] = 99;
            byteArray[23] = 116;
            byteArray[24] = 101;
            byteArray[25] = 100;
            byteArray[26] = 58;
            byteArray[27] = 32;
            byteArray[28] = 48;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(byteArray);
        }

        /// <summary>
        /// Six single-byte values decoded as UTF-8.
        /// </summary>
        public static string GetCenterLabel2()
        {
            byte[] byteArray;
            byteArray = new byte[6];
            byteArray[0] = 67;
            byteArray[1] = 101;
            byteArray[2] = 110;
            byteArray[3] = 116;
            byteArray[4] = 101;
            byteArray[5] = 114;
            return System.Text.Encoding.UTF8.GetString(byteArray);
        }

        /// <summary>
        /// Eight bytes forming two four-byte little-endian units, the same layout as
        /// GetCurrentLabel2, here decoded with the shared Encoding.UTF32 instance.
        /// </summary>
        public static string GetComparisonText2()
        {
            byte[] byteArray;
            byteArray = new byte[8];
            byteArray[0] = 62;
            byteArray[1] = 0;
            byteArray[2] = 0;
            byteArray[3] = 0;
            byteArray[4] = 61;
            byteArray[5] = 0;
            byteArray[6] = 0;
            byteArray[7] = 0;
            return System.Text.Encoding.UTF32.GetString(byteArray);
        }

        public static void RunSelectionCommand2()
        {
            // Forwards to ShowSelectionCount4.
            ShowSelectionCount4();
        }

        public static void RunStepCommand()
        {
            AddSecondTextEntity();
        }

        public static void RunEntityCommand2()
        {
            // Same target as RunForwardedCommand, so both add an identical circle.
            AddCircleToModelSpace();
        }

        /// <summary>
        /// Five single-byte values decoded through the code page returned for 170.
        /// </summary>
        public static string GetMtextCommandName()
        {
            byte[] byteArray;
            byteArray = new byte[5];
            byteArray[0] = 77;
            byteArray[1] = 84;
            byteArray[2] = 69;
            byteArray[3] = 88;
            byteArray[4] = 84;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(byteArray);
        }

        public static void RunDimensionCommand()
        {
            RunIndexDemo();
        }

        /// <summary>
        /// Four single-byte values decoded as UTF-8.
        /// </summary>
        public static string GetDoorLabel()
        {
            byte[] byteArray;
            byteArray = new byte[4];
            byteArray[0] = 68;
            byteArray[1] = 111;
            byteArray[2] = 111;
            byteArray[3] = 114;
            return System.Text.Encoding.UTF8.GetString(byteArray);
        }

        public static void RunBlockCommand()
        {
            RunAddCirclesCommand();
        }

        public static void RunViewCommand()
        {
            AddSolidPair2();
        }

        public static void RunPlotCommand()
        {
            RunSampleDemo();
        }

        public static void RunFreezeWrapper()
        {
            // Two-level chain ending in FreezeLayersByPattern.
            RunLayerFreezeCommand();
        }

        public static void RunFinalWrapper()
        {
            // Sets the description of the current linetype through SetLinetypeDescription5.
            SetLinetypeDescription5();
        }
    }
}
