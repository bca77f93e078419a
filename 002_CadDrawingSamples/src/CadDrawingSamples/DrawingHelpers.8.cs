/*
 * Adds geometry and text to the model space of the active AutoCAD document, builds strings by
 * decoding byte arrays, and forwards a set of numbered pass and transform calls to helpers
 * elsewhere in the partial class. Each method here that creates an entity follows the same steps:
 * open a transaction on the active database, open the block table for read and model space for
 * write, create the entity, call SetDatabaseDefaults, append it, register it with the transaction
 * and commit. Every method that opens a transaction first queries FeatureFlags2.FeatureGate with
 * its own number. Most of them work only when that gate is off, but AddTextNote and AddSolids work
 * only when it is on. AddTextNote takes its MText contents from GetEncodedTextFive, and
 * RunFirstPass, RunEighthPass and RunEleventhPass are the entry points here that reach
 * AddTextNote, DrawDisplacedCircle and PurgeLayer2.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Text;

namespace CadDrawingSamples
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Draws a closed four-vertex polyline around the box spanned by the two corners, pushed
        /// out by offset on each side, only when gate 16332 is off. The vertex formulas treat
        /// corner1 as lower-left and corner2 as upper-right: corner1 (0,0), corner2 (10,5) and
        /// offset 1 give (-1,-1), (11,-1), (11,6), (-1,6). With the corners swapped, for example
        /// corner1 (10,5) and corner2 (0,0), the same offset gives (9,4), (1,4), (1,1), (9,1),
        /// moving the edges inward instead.
        /// </summary>
        public static void DrawRectanglePolyline(Point2d corner1, Point2d corner2, double offset)
        {
            // When the gate is enabled the empty branch is taken, so no transaction is opened and
            // nothing is drawn.
            if (FeatureFlags2.FeatureGate.IsEnabled(16332))
            {
            }
            else
            {
                // MdiActiveDocument is the document in front, so the rectangle lands in whichever
                // drawing is active when the call runs.
                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // Model space is found through the block table by the ModelSpace name. The
                    // table only needs read access, but the model space record must be open for
                    // write so AppendEntity can add to it.
                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var polyline = new Polyline();
                    // SetDatabaseDefaults gives the new entity the working database's current
                    // settings, such as layer, color and linetype.
                    polyline.SetDatabaseDefaults();
                    // Indexes 0 to 3 are added in order, each with zero bulge and zero start and
                    // end width, so every side is a straight segment.
                    polyline.AddVertexAt(0, new Point2d(corner1.X - offset, corner1.Y - offset), 0, 0, 0);
                    polyline.AddVertexAt(1, new Point2d(corner2.X + offset, corner1.Y - offset), 0, 0, 0);
                    polyline.AddVertexAt(2, new Point2d(corner2.X + offset, corner2.Y + offset), 0, 0, 0);
                    polyline.AddVertexAt(3, new Point2d(corner1.X - offset, corner2.Y + offset), 0, 0, 0);
                    // Closed adds the segment from vertex 3 back to vertex 0, so four vertices are
                    // enough for all four sides.
                    polyline.Closed = true;
                    modelSpace.AppendEntity(polyline);
                    // Registering the new entity with the transaction lets Commit write it and
                    // lets the transaction close it. AppendEntity alone does not do that.
                    tr.AddNewlyCreatedDBObject(polyline, true);
                    // Without Commit, disposing the transaction at the end of the using block
                    // aborts it and the polyline is discarded.
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Outlines the X and Y span of a 3D box by passing its minimum and maximum corners, with Z
        /// dropped, to DrawRectangleOutline along with the unchanged offset.
        /// </summary>
        public static void DrawExtentsOutline(Extents3d extents, double offset)
        {
            Point3d minPoint = extents.MinPoint;
            DrawRectangleOutline(new Point2d(minPoint.X, extents.MinPoint.Y), new Point2d(extents.MaxPoint.X, extents.MaxPoint.Y), offset);
        }


        /// <summary>
        /// Runs AddTextNote, which adds its note only while gate 16352 is on.
        /// </summary>
        public static void RunFirstPass()
        {
            AddTextNote();
        }

        public static void RunSecondPass()
        {
            CloneCirclesToNewDocument3();
        }

        public static void RunThirdPass()
        {
            RunFinalizeAction();
        }

        public static void RunFourthPass()
        {
            ShowSelectionCount();
        }

        public static void RunFifthPass()
        {
            ReportImpliedSelectionCount();
        }

        /// <summary>
        /// Forwards the corners and offset unchanged to DrawArcBetweenPoints2D. No rectangle is
        /// built in this method itself.
        /// </summary>
        public static void DrawRectangleAlternate(Point2d corner1, Point2d corner2, double offset)
        {
            DrawArcBetweenPoints2D(corner1, corner2, offset);
        }

        public static Point3d TransformPoint3d(Point3d point)
        {
            return ToWorldPoint(point);
        }

        /// <summary>
        /// Adds a circle of radius 136.17 centred at (11.243, 138.2, 98.61) and then translates it,
        /// only when gate 16336 is off.
        /// </summary>
        public static void DrawDisplacedCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16336))
            {
            }
            else
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(11.243, 138.2, 98.61);
                    circle.Radius = 136.17;
                    // GetVectorTo gives end minus start: (158.128-231.17, 200.226-165.99,
                    // 137.217-241.165) = (-73.042, 34.236, -103.948).
                    Autodesk.AutoCAD.Geometry.Vector3d displacement = new Point3d(231.17, 165.99, 241.165).GetVectorTo(new Point3d(158.128, 200.226, 137.217));
                    // The displacement moves the centre to (-61.799, 172.436, -5.338). The radius
                    // stays 136.17 because a pure displacement neither scales nor rotates.
                    circle.TransformBy(Matrix3d.Displacement(displacement));
                    modelSpace.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Builds a 94-byte buffer and decodes it as UTF-7. When gate 16340 is off, the first 47
        /// bytes come from the inline array copied at index 0, and indexes 47 through 93 are
        /// written one by one afterwards.
        /// </summary>
        public static string GetEncodedTextTwelve()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(16340))
            {
            }
            else
            {
                bytes = new byte[94];
                new byte[]
                {
                    43, 65, 72, 115, 65, 101, 119, 66, 99, 45, 72, 49, 46, 53, 120, 43,
                    65, 68, 115, 45, 32, 66, 105, 103, 32, 116, 101, 120, 116, 43, 65, 72,
                    48, 65, 88, 65, 45, 65, 50, 43, 65, 68, 115, 45, 32, 111, 118
                }.CopyTo(bytes, 0);
            }
            // These writes pick up exactly where the 47-byte copy stops and run to the last index.
            // Changing the buffer length or the copied prefix without moving these indexes would
            // leave zero bytes in the buffer or overwrite copied ones.
            bytes[47] = 101;
            bytes[48] = 114;
            bytes[49] = 32;
            bytes[50] = 116;
            bytes[51] = 101;
            bytes[52] = 120;
            bytes[53] = 116;
            bytes[54] = 43;
            bytes[55] = 65;
            bytes[56] = 70;
            bytes[57] = 119;
            bytes[58] = 45;
            bytes[59] = 65;
            bytes[60] = 49;
            bytes[61] = 43;
            bytes[62] = 65;
            bytes[63] = 68;
            bytes[64] = 115;
            bytes[65] = 45;
            bytes[66] = 47;
            bytes[67] = 43;
            bytes[68] = 65;
            bytes[69] = 70;
            bytes[70] = 119;
            bytes[71] = 45;
            bytes[72] = 65;
            bytes[73] = 48;
            bytes[74] = 43;
            bytes[75] = 65;
            bytes[76] = 68;
            bytes[77] = 115;
            bytes[78] = 45;
            bytes[79] = 117;
            bytes[80] = 110;
            bytes[81] = 100;
            bytes[82] = 101;
            bytes[83] = 114;
            bytes[84] = 32;
            bytes[85] = 116;
            bytes[86] = 101;
            bytes[87] = 120;
            bytes[88] = 116;
            bytes[89] = 43;
            bytes[90] = 65;
            bytes[91] = 72;
            bytes[92] = 48;
            bytes[93] = 45;
            // UTF-7 is variable length, so the returned string is not 94 characters long. Its
            // length depends on the decoded content.
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Erases the layer named by GetTempLayerName only if it exists and passes the erase condition
        /// below. It does nothing when gate 16344 is on.
        /// </summary>
        public static void PurgeLayer2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16344))
            {
            }
            else
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    LayerTable layerTable = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    // Which layer is purged depends entirely on what GetTempLayerName returns.
                    string layerName = GetTempLayerName();
                    // Checking Has first means the layer table indexer is only used with a name
                    // already in the table.
                    if (layerTable.Has(layerName))
                    {
                        var ids = new ObjectIdCollection();
                        ids.Add(layerTable[layerName]);
                        // Purge removes from the collection every id that is still referenced in
                        // the database, so the layer id survives only if nothing uses that layer.
                        db.Purge(ids);
                        // An empty collection means the layer is still in use. The branch is then
                        // skipped and the transaction is disposed without Commit, which aborts it
                        // and leaves the drawing unchanged.
                        if (ids.Count > 0)
                        {
                            LayerTableRecord layer = tr.GetObject(ids[0], OpenMode.ForWrite) as LayerTableRecord;
                            try
                            {
                                // Erase(true) marks the layer record as erased, and the Commit
                                // that follows makes that permanent.
                                layer.Erase(true);
                                tr.Commit();
                            }
                            catch (Exception ex)
                            {
                                // If Erase or Commit throws, the message is shown after
                                // GetErrorPrefix. The transaction is then disposed uncommitted, so
                                // the erase does not persist.
                                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetErrorPrefix() + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decodes five bytes with UTF-7. GetEncodedTextThree holds the same bytes and uses the
        /// same decoder, so both methods return equal strings.
        /// </summary>
        public static string GetEncodedTextOne()
        {
            return Encoding.UTF7.GetString(new byte[]
            {
                    82,
                    105,
                    103,
                    104,
                    116
            });
        }

        /// <summary>
        /// Decodes two bytes with the encoding for whatever code page FeatureGate.GetCodePage
        /// returns for 170, so the result depends on that lookup.
        /// </summary>
        public static string GetEncodedTextTwo()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[]
            {
                    62,
                    61
            });
        }

        public static string GetEncodedTextThree()
        {
            return Encoding.UTF7.GetString(new byte[]
            {
                    82,
                    105,
                    103,
                    104,
                    116
            });
        }

        /// <summary>
        /// Encoding.UTF32 is little-endian with four bytes per character, so these eight bytes
        /// decode to exactly two characters, each taken from the low byte of its group.
        /// </summary>
        public static string GetEncodedTextFour()
        {
            return Encoding.UTF32.GetString(new byte[]
            {
                    62,
                    0,
                    0,
                    0,
                    61,
                    0,
                    0,
                    0
            });
        }

        /// <summary>
        /// Fills a 53-byte buffer and decodes it with the encoding for code page GetCodePage(170).
        /// When gate 16348 is off, 27 bytes are copied at index 0, and indexes 27 through 52 are
        /// then written singly. AddTextNote uses the result as its MText contents.
        /// </summary>
        public static string GetEncodedTextFive()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(16348))
            {
            }
            else
            {
                bytes = new byte[53];
                new byte[]
                {
                    123, 123, 92, 72, 49, 46, 53, 120, 59, 32, 66, 105, 103, 32, 116, 101,
                    120, 116, 125, 92, 65, 50, 59, 32, 111, 118, 101
                }.CopyTo(bytes, 0);
            }
            // These writes start at index 27, right after the copied prefix, and end at 52, the
            // last index of the buffer.
            bytes[27] = 114;
            bytes[28] = 32;
            bytes[29] = 116;
            bytes[30] = 101;
            bytes[31] = 120;
            bytes[32] = 116;
            bytes[33] = 92;
            bytes[34] = 65;
            bytes[35] = 49;
            bytes[36] = 59;
            bytes[37] = 47;
            bytes[38] = 92;
            bytes[39] = 65;
            bytes[40] = 48;
            bytes[41] = 59;
            bytes[42] = 117;
            bytes[43] = 110;
            bytes[44] = 100;
            bytes[45] = 101;
            bytes[46] = 114;
            bytes[47] = 32;
            bytes[48] = 116;
            bytes[49] = 101;
            bytes[50] = 120;
            bytes[51] = 116;
            bytes[52] = 125;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunSixthPass()
        {
            AddAlignedDimension();
        }

        public static void RunSeventhPass()
        {
            SelectFilteredEntities2();
        }

        public static Point2d TransformPoint2d(Point2d point)
        {
            return ProjectPoint2d4(point);
        }

        public static Extents3d TransformExtents3(Extents3d extents)
        {
            return TransformExtents2(extents);
        }

        /// <summary>
        /// Adds one MText note to model space only when gate 16352 is on, the reverse of the gate
        /// sense used by most drawing methods in this file.
        /// </summary>
        public static void AddTextNote()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16352))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var mtext = new MText();
                    mtext.SetDatabaseDefaults();
                    // Location is the insertion point. Width 4.5 is the width of the text boundary
                    // in drawing units, so longer contents wrap onto new lines.
                    mtext.Location = new Point3d(2.0, 2.0, 0.0);
                    mtext.Width = 4.5;
                    // The contents come from GetEncodedTextFive, so any change to that buffer
                    // changes the note's text.
                    mtext.Contents = GetEncodedTextFive();
                    modelSpace.AppendEntity(mtext);
                    tr.AddNewlyCreatedDBObject(mtext, true);
                    tr.Commit();
                }
            }
        }

        public static void RunEighthPass()
        {
            DrawDisplacedCircle();
        }

        public static void RunNinthPass()
        {
            RunPrimaryRoutine();
        }

        public static void ProcessPoint3d(Point3d point)
        {
            DrawPointMarker(point);
        }

        /// <summary>
        /// Decodes six bytes with the encoding for code page GetCodePage(52), the same lookup that
        /// GetEncodedTextNine and GetEncodedTextTen use.
        /// </summary>
        public static string GetEncodedTextEleven()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[]
            {
                    60,
                    0,
                    111,
                    0,
                    114,
                    0
            });
        }

        public static Extents3d ApplyExtentsTransform(Extents3d extents)
        {
            return ConvertExtents3d(extents);
        }

        /// <summary>
        /// Builds a 60-byte UTF-32 buffer, which is 15 characters at four bytes each. When gate
        /// 16356 is off, 30 bytes are copied at index 0, and indexes 30 through 59 are then written
        /// singly.
        /// </summary>
        public static string GetEncodedTextSix()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(16356))
            {
            }
            else
            {
                bytes = new byte[60];
                new byte[]
                {
                    84, 0, 0, 0, 104, 0, 0, 0, 101, 0,
                    0, 0, 32, 0, 0, 0, 118, 0, 0, 0,
                    97, 0, 0, 0, 108, 0, 0, 0, 117, 0
                }.CopyTo(bytes, 0);
            }
            // Index 30 falls in the middle of the eighth four-byte group (indexes 28 to 31). The
            // copied bytes and these writes therefore complete that character together, because
            // the split does not follow character boundaries.
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 101;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 32;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 105;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 115;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 32;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            bytes[52] = 60;
            bytes[53] = 0;
            bytes[54] = 0;
            bytes[55] = 0;
            bytes[56] = 62;
            bytes[57] = 0;
            bytes[58] = 0;
            bytes[59] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Follows the same pattern with a 176-byte UTF-32 buffer, which is 44 characters. When
        /// gate 16360 is off, 88 bytes (22 characters) are copied, and indexes 88 through 175 are
        /// then written one at a time.
        /// </summary>
        public static string GetEncodedTextSeven()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(16360))
            {
            }
            else
            {
                bytes = new byte[176];
                new byte[]
                {
                    78, 0, 0, 0, 117, 0, 0, 0, 109, 0,
                    0, 0, 98, 0, 0, 0, 101, 0, 0, 0,
                    114, 0, 0, 0, 32, 0, 0, 0, 111, 0,
                    0, 0, 102, 0, 0, 0, 32, 0, 0, 0,
                    111, 0, 0, 0, 98, 0, 0, 0, 106, 0,
                    0, 0, 101, 0, 0, 0, 99, 0, 0, 0,
                    116, 0, 0, 0, 115, 0, 0, 0, 32, 0,
                    0, 0, 105, 0, 0, 0, 110, 0, 0, 0,
                    32, 0, 0, 0, 80, 0, 0, 0
                }.CopyTo(bytes, 0);
            }
            // Here the copy ends on a four-byte boundary, so each run of four writes below forms
            // one whole character.
            bytes[88] = 105;
            bytes[89] = 0;
            bytes[90] = 0;
            bytes[91] = 0;
            bytes[92] = 99;
            bytes[93] = 0;
            bytes[94] = 0;
            bytes[95] = 0;
            bytes[96] = 107;
            bytes[97] = 0;
            bytes[98] = 0;
            bytes[99] = 0;
            bytes[100] = 102;
            bytes[101] = 0;
            bytes[102] = 0;
            bytes[103] = 0;
            bytes[104] = 105;
            bytes[105] = 0;
            bytes[106] = 0;
            bytes[107] = 0;
            bytes[108] = 114;
            bytes[109] = 0;
            bytes[110] = 0;
            bytes[111] = 0;
            bytes[112] = 115;
            bytes[113] = 0;
            bytes[114] = 0;
            bytes[115] = 0;
            bytes[116] = 116;
            bytes[117] = 0;
            bytes[118] = 0;
            bytes[119] = 0;
            bytes[120] = 32;
            bytes[121] = 0;
            bytes[122] = 0;
            bytes[123] = 0;
            bytes[124] = 115;
            bytes[125] = 0;
            bytes[126] = 0;
            bytes[127] = 0;
            bytes[128] = 101;
            bytes[129] = 0;
            bytes[130] = 0;
            bytes[131] = 0;
            bytes[132] = 108;
            bytes[133] = 0;
            bytes[134] = 0;
            bytes[135] = 0;
            bytes[136] = 101;
            bytes[137] = 0;
            bytes[138] = 0;
            bytes[139] = 0;
            bytes[140] = 99;
            bytes[141] = 0;
            bytes[142] = 0;
            bytes[143] = 0;
            bytes[144] = 116;
            bytes[145] = 0;
            bytes[146] = 0;
            bytes[147] = 0;
            bytes[148] = 105;
            bytes[149] = 0;
            bytes[150] = 0;
            bytes[151] = 0;
            bytes[152] = 111;
            bytes[153] = 0;
            bytes[154] = 0;
            bytes[155] = 0;
            bytes[156] = 110;
            bytes[157] = 0;
            bytes[158] = 0;
            bytes[159] = 0;
            bytes[160] = 58;
            bytes[161] = 0;
            bytes[162] = 0;
            bytes[163] = 0;
            bytes[164] = 32;
            bytes[165] = 0;
            bytes[166] = 0;
            bytes[167] = 0;
            bytes[168] = 53;
            bytes[169] = 0;
            bytes[170] = 0;
            bytes[171] = 0;
            bytes[172] = 52;
            bytes[173] = 0;
            bytes[174] = 0;
            bytes[175] = 0;
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Adds two four-point Solid entities in a single transaction, only when gate 16364 is on.
        /// One Commit writes both, and if anything throws before it, neither is kept.
        /// </summary>
        public static void AddSolids()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16364))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // A Solid fills its outline in the point order 1-2-4-3, not 1-2-3-4. Swapping
                    // the third and fourth points therefore turns the filled shape into a bow tie,
                    // or back again.
                    var firstSolid = new Solid(new Point3d(156.199, 57.175, 85.194), new Point3d(36.142, 230.31, 232.122), new Point3d(190.211, 116.151, 120.174), new Point3d(163.229, 228.152, 140.55));
                    // SetDatabaseDefaults runs after the constructor, so it sets properties such
                    // as layer and color and leaves the corners as given.
                    firstSolid.SetDatabaseDefaults();
                    modelSpace.AppendEntity(firstSolid);
                    tr.AddNewlyCreatedDBObject(firstSolid, true);
                    var secondSolid = new Solid(new Point3d(25.161, 94.15, 89.231), new Point3d(173.178, 78.165, 176.17), new Point3d(47.74, 83.235, 87.27), new Point3d(73.1, 195.23, 214.16));
                    secondSolid.SetDatabaseDefaults();
                    modelSpace.AppendEntity(secondSolid);
                    tr.AddNewlyCreatedDBObject(secondSolid, true);
                    tr.Commit();
                }
            }
        }

        public static void RunTenthPass()
        {
            CreateLayerAndCircle2();
        }

        /// <summary>
        /// Adds an aligned dimension measured between XLine1Point and XLine2Point, with the
        /// dimension line passing through DimLinePoint, only when gate 16368 is off.
        /// </summary>
        public static void AddAlignedDimension2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16368))
            {
            }
            else
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    var dimension = new AlignedDimension();
                    dimension.SetDatabaseDefaults();
                    dimension.XLine1Point = new Point3d(106.69, 67.68, 132.11);
                    dimension.XLine2Point = new Point3d(55.13, 203.167, 216.22);
                    dimension.DimLinePoint = new Point3d(160.119, 30.22, 82.3);
                    // db.Dimstyle is the id of the database's current dimension style, so the
                    // dimension follows whichever style is current when the method runs.
                    dimension.DimensionStyle = db.Dimstyle;
                    // Setting DimensionText replaces the text AutoCAD would otherwise build from
                    // the measured length with the string from GetValueTemplate.
                    dimension.DimensionText = GetValueTemplate();
                    modelSpace.AppendEntity(dimension);
                    tr.AddNewlyCreatedDBObject(dimension, true);
                    tr.Commit();
                }
            }
        }

        public static Extents3d TransformExtentsBounds(Extents3d extents)
        {
            return FlattenExtents2(extents);
        }

        /// <summary>
        /// Decodes six bytes with the same GetCodePage(170) lookup that GetEncodedTextTwo and
        /// GetEncodedTextFive use.
        /// </summary>
        public static string GetEncodedTextEight()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[]
            {
                    65,
                    78,
                    83,
                    73,
                    51,
                    49
            });
        }

        public static void RunEleventhPass()
        {
            PurgeLayer2();
        }

        /// <summary>
        /// Decodes ten bytes with the encoding for code page GetCodePage(52).
        /// </summary>
        public static string GetEncodedTextNine()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[]
            {
                    82,
                    0,
                    105,
                    0,
                    103,
                    0,
                    104,
                    0,
                    116,
                    0
            });
        }

        public static void RunTwelfthPass()
        {
            RunNoteDemo();
        }

        /// <summary>
        /// Builds a 12-byte buffer and decodes it with the GetCodePage(52) encoding. When gate
        /// 16372 is off, six bytes are copied at index 0, and indexes 6 through 11 are then written
        /// singly to fill the rest.
        /// </summary>
        public static string GetEncodedTextTen()
        {
            byte[] bytes = default;
            if (FeatureFlags2.FeatureGate.IsEnabled(16372))
            {
            }
            else
            {
                bytes = new byte[12];
                new byte[]
                {
                    67, 0, 101, 0, 110, 0
                }.CopyTo(bytes, 0);
            }
            bytes[6] = 116;
            bytes[7] = 0;
            bytes[8] = 101;
            bytes[9] = 0;
            bytes[10] = 114;
            bytes[11] = 0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
    }
}
