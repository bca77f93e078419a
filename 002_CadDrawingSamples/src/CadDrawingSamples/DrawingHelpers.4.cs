/*
 * Groups static helpers for the active AutoCAD document with builders that turn fixed byte arrays
 * into strings. Most builders call FeatureGate.IsEnabled with a numeric id and fill the head of a
 * buffer only when that call returns false. They then copy a tail in right after the head and
 * decode the whole buffer with UTF-7, UTF-8, UTF-32 or a code page from FeatureGate.GetCodePage.
 * The drawing methods open the block or layer table inside a transaction, add entities to model
 * space or erase a layer, and commit last, so database changes made before an exception are rolled
 * back when the transaction is disposed. Some strings feed that drawing code: label texts, an
 * alert prefix and a system-variable name. Many public methods are one-line forwards to helpers
 * defined elsewhere in this partial class.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Text;

namespace CadDrawingSamples
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Assembles a 28-byte buffer from a 14-byte head and a 14-byte tail and decodes it as
        /// UTF-7. The head is written only when gate 16076 is reported off.
        /// </summary>
        public static string BuildSelectedObjectsMessage()
        {
            byte[] bytes = null;
            // The gate is negated, so the head is filled when IsEnabled returns false.
            bool flag = !global::FeatureFlags2.FeatureGate.IsEnabled(16076);
            if (flag)
            {
                // The length is 28 because the head is 14 bytes and the tail is 14 bytes, so
                // together they fill the buffer with no gap.
                bytes = new byte[28];
                new byte[]
                {
                    78,
                    117,
                    109,
                    98,
                    101,
                    114,
                    32,
                    111,
                    102,
                    32,
                    111,
                    98,
                    106,
                    101
                }.CopyTo(bytes, 0);
            }
            byte[] tail = new byte[]
            {
                99,
                116,
                115,
                32,
                115,
                101,
                108,
                101,
                99,
                116,
                101,
                100,
                58,
                32
            };
            // tail.Length is 14, so i runs from 0 to 13 and writes buffer indices 14 to 27, ending
            // on the buffer's last slot.
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[14 + i] = tail[i];
            }
            // GetString returns a new string built from the whole buffer. The buffer is not kept
            // afterwards.
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Decodes a fixed five-byte array as UTF-8 with no gate. CreateLabelledPoints uses it as
        /// the third of its three label strings.
        /// </summary>
        public static string GetRightLabel()
        {
            byte[] bytes = new byte[]
            {
                82,
                105,
                103,
                104,
                116
            };
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Decodes a fixed seven-byte array as UTF-7 with no gate. PurgeLayerByIndex puts it in
        /// front of the exception message in its alert.
        /// </summary>
        public static string GetErrorPrefix()
        {
            byte[] bytes = new byte[]
            {
                69,
                114,
                114,
                111,
                114,
                58,
                10
            };
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Forwards to RunLabelCommand and adds no logic of its own.
        /// </summary>
        public static void TriggerObjectCountReport()
        {
            RunLabelCommand();
        }

        /// <summary>
        /// Forwards to CreateLabelledPoints in this file, so it does nothing when gate 16096 is on.
        /// </summary>
        public static void RunPendingOperation()
        {
           CreateLabelledPoints();
        }

        /// <summary>
        /// Builds 28 bytes for UTF-32, which is seven four-byte units, low byte first. The head is
        /// written only when gate 16080 is off.
        /// </summary>
        public static string GetErrorHeader()
        {
            byte[] bytes = null;
            bool flag = !global::FeatureFlags2.FeatureGate.IsEnabled(16080);
            if (flag)
            {
                // The head is 14 bytes, which is not a multiple of 4, so the head ends two bytes
                // into the fourth unit. That unit spans bytes 12 to 15.
                bytes = new byte[28];
                new byte[]
                {
                    69,
                    0,
                    0,
                    0,
                    114,
                    0,
                    0,
                    0,
                    114,
                    0,
                    0,
                    0,
                    111,
                    0
                }.CopyTo(bytes, 0);
            }
            // The tail starts with the two zero bytes that finish that split unit. Bytes 12 and 13
            // come from the head, and tail[0] and tail[1] land at 14 and 15.
            byte[] tail = new byte[]
            {
                0,
                0,
                114,
                0,
                0,
                0,
                58,
                0,
                0,
                0,
                10,
                0,
                0,
                0
            };
            // The tail writes indices 14 to 27, completing units four to seven.
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[14 + i] = tail[i];
            }
            // Encoding.UTF32 reads little-endian four-byte units, so each unit's character value
            // sits in its first byte followed by three zeros.
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Removes the layer named by GetTempLayerName if the database reports it as purgeable. The
        /// gate is not negated here, so the method acts only when gate 16084 is on.
        /// </summary>
        public static void PurgeUnusedLayer2()
        {
            bool flag = global::FeatureFlags2.FeatureGate.IsEnabled(16084);
            if (flag)
            {
                // Works on the document that is active at call time. There is no document lock
                // here, unlike CopyCirclesToNewDocument2.
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // The table is opened only for reading because it is not changed. The layer
                    // record itself is opened for write later.
                    LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string layerName = GetTempLayerName();
                    // An absent layer skips everything, and the transaction is disposed without a
                    // commit. Nothing was opened for write, so the drawing is unchanged.
                    bool flag2 = layerTable.Has(layerName);
                    if (flag2)
                    {
                        ObjectIdCollection objectIdCollection = new ObjectIdCollection();
                        objectIdCollection.Add(layerTable[layerName]);
                        // Purge erases nothing itself. It drops from the collection any id that is
                        // still referenced, for example a layer that entities are on, and leaves
                        // ids that can be erased.
                        database.Purge(objectIdCollection);
                        // The erase runs only if the id is left in the collection.
                        bool flag3 = objectIdCollection.Count > 0;
                        if (flag3)
                        {
                            LayerTableRecord layerTableRecord = 
                                transaction.GetObject(objectIdCollection[0], OpenMode.ForWrite) as LayerTableRecord;
                            try
                            {
                                // Erase(true) marks the record erased inside this transaction. The
                                // commit that follows makes the change permanent.
                                layerTableRecord.Erase(true);
                                // Commit runs only after Erase succeeds. If Erase throws, the
                                // catch shows an alert and the using block disposes the
                                // transaction uncommitted, which undoes the erase.
                                transaction.Commit();
                            }
                            catch (Exception ex)
                            {
                                // The alert text is the prefix from GetErrorPrefix4 followed by
                                // the exception message. The exception is not rethrown.
                                Application.ShowAlertDialog(GetErrorPrefix4() + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses a 30-byte buffer split into a 15-byte head and a 15-byte tail, decoded with the
        /// code page that GetCodePage(170) returns. The head is written only when gate 16088 is
        /// off.
        /// </summary>
        public static string GetSelectionStatus()
        {
            byte[] bytes = null;
            bool flag = !global::FeatureFlags2.FeatureGate.IsEnabled(16088);
            if (flag)
            {
                bytes = new byte[30];
                new byte[]
                {
                    78,
                    117,
                    109,
                    98,
                    101,
                    114,
                    32,
                    111,
                    102,
                    32,
                    111,
                    98,
                    106,
                    101,
                    99
                }.CopyTo(bytes, 0);
            }
            byte[] tail = new byte[]
            {
                116,
                115,
                32,
                115,
                101,
                108,
                101,
                99,
                116,
                101,
                100,
                58,
                32,
                55,
                55
            };
            // The 15 tail bytes go to indices 15 to 29, directly after the 15-byte head.
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[15 + i] = tail[i];
            }
            // The code page is looked up on every call rather than stored.
            return Encoding.GetEncoding(global::FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to RunStepSeven with no arguments.
        /// </summary>
        public static void RunPrimaryAction()
        {
            RunStepSeven();
        }

        /// <summary>
        /// Passes both the extents and the distance unchanged to DrawExtentsOutline.
        /// </summary>
        public static void ShowExtentsWithMargin(Extents3d msw, double dist)
        {
            DrawExtentsOutline(msw, dist);
        }

        /// <summary>
        /// Uses 13 bytes: a 7-byte head written only when gate 16092 is off and a 6-byte tail. The
        /// buffer is decoded with the GetCodePage(170) code page.
        /// </summary>
        public static string GetHelloWorldText2()
        {
            byte[] bytes = null;
            bool flag = !global::FeatureFlags2.FeatureGate.IsEnabled(16092);
            if (flag)
            {
                bytes = new byte[13];
                new byte[]
                {
                    72,
                    101,
                    108,
                    108,
                    111,
                    44,
                    32
                }.CopyTo(bytes, 0);
            }
            byte[] tail = new byte[]
            {
                87,
                111,
                114,
                108,
                100,
                46
            };
            // The six tail bytes go to indices 7 to 12, which fill the buffer to its end.
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[7 + i] = tail[i];
            }
            return Encoding.GetEncoding(global::FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Adds three single-line texts to model space, with horizontal modes 0, 1 and 2, and puts
        /// a colour-239 point at each text's alignment point. It runs only when gate 16096 is off.
        /// </summary>
        public static void CreateLabelledPoints()
        {
            bool flag = !global::FeatureFlags2.FeatureGate.IsEnabled(16096);
            if (flag)
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // textStrings and alignments are parallel arrays: index picks the mode for the
                    // string being drawn.
                    string[] textStrings = new string[] { GetLeftText(), GetCenterLabel(), GetRightLabel() };
                    // The values 0, 1 and 2 cast to TextHorizontalMode give TextLeft, TextCenter
                    // and TextRight.
                    int[] alignments = new int[] { 0, 1, 2 };
                    // position and alignmentPoint change in the loop. Only the first text uses
                    // these two starting points as set here.
                    Autodesk.AutoCAD.Geometry.Point3d position = new Autodesk.AutoCAD.Geometry.Point3d(126.19, 180.218, 46.152);
                    Autodesk.AutoCAD.Geometry.Point3d alignmentPoint = new Autodesk.AutoCAD.Geometry.Point3d(128.223, 56.74, 198.79);
                    int index = 0;
                    foreach (string textString in textStrings)
                    {
                        DBText dBText = new DBText();
                        dBText.SetDatabaseDefaults();
                        dBText.Position = position;
                        dBText.Height = 251.118;
                        dBText.TextString = textString;
                        dBText.HorizontalMode = (TextHorizontalMode)alignments[index];
                        // Only non-left modes place text by AlignmentPoint. The left-aligned first
                        // text is placed by Position alone, while its marker point still goes to
                        // (128.223, 56.74, 198.79).
                        if (dBText.HorizontalMode != TextHorizontalMode.TextLeft)
                        {
                            dBText.AlignmentPoint = alignmentPoint;
                        }
                        blockTableRecord.AppendEntity(dBText);
                        transaction.AddNewlyCreatedDBObject(dBText, true);
                        // The marker is placed at alignmentPoint whether or not the text used it.
                        // Because of this, the first marker is away from the first text.
                        DBPoint dBPoint = new DBPoint(alignmentPoint);
                        dBPoint.SetDatabaseDefaults();
                        dBPoint.ColorIndex = 239;
                        blockTableRecord.AppendEntity(dBPoint);
                        transaction.AddNewlyCreatedDBObject(dBPoint, true);
                        // Moves up 78.79 in Y, keeps X and resets Z to 11.3. The second text gets
                        // (126.19, 259.008, 11.3) and the third gets (126.19, 337.798, 11.3).
                        position = new Autodesk.AutoCAD.Geometry.Point3d(position.X, position.Y + 78.79, 11.3);
                        // From the second text on, the alignment point equals the position, so
                        // each centred or right-aligned text and its marker share one point.
                        alignmentPoint = position;
                        index++;
                    }
                    // Sets the system variable named by GetUtf7Text to 233. This change goes
                    // through Application rather than the transaction, so it takes effect even if
                    // the commit is never reached.
                    Application.SetSystemVariable(GetUtf7Text(), 233);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Adds one text of height 0.5 at (2, 2, 0) in model space, with its string from
        /// GetHelloWorldText. It runs only when gate 16100 is off.
        /// </summary>
        public static void AddTextAtOrigin()
        {
            bool flag = !global::FeatureFlags2.FeatureGate.IsEnabled(16100);
            if (flag)
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    DBText dBText = new DBText();
                    dBText.SetDatabaseDefaults();
                    dBText.Position = new Autodesk.AutoCAD.Geometry.Point3d(2.0, 2.0, 0.0);
                    dBText.Height = 0.5;
                    dBText.TextString = GetHelloWorldText();
                    blockTableRecord.AppendEntity(dBText);
                    transaction.AddNewlyCreatedDBObject(dBText, true);
                    // The text is saved only on commit. An exception before this point leaves
                    // model space unchanged.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Lifts the 2D point to Z = 212, runs it through ToWorldPoint and keeps only X and Y. For
        /// example, (3, 4) becomes (3, 4, 212) before the call, and the Z of the result is dropped.
        /// </summary>
        public static Autodesk.AutoCAD.Geometry.Point2d ConvertTo2DAtElevation(Autodesk.AutoCAD.Geometry.Point2d pt)
        {
            Autodesk.AutoCAD.Geometry.Point3d point3d = ToWorldPoint(new Autodesk.AutoCAD.Geometry.Point3d(pt.X, pt.Y, 212.0));
            return new Autodesk.AutoCAD.Geometry.Point2d(point3d.X, point3d.Y);
        }

        /// <summary>
        /// Decodes a fixed six-byte array as UTF-8 with no gate.
        /// </summary>
        public static string GetAnsiStyleName()
        {
            byte[] bytes = new byte[]
            {
                65,
                78,
                83,
                73,
                51,
                49
            };
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Has the same 14 + 14 byte layout as BuildSelectedObjectsMessage, but uses gate 16104 and
        /// decodes as UTF-8.
        /// </summary>
        public static string GetObjectsSelectedText2()
        {
            byte[] bytes = null;
            bool flag = !global::FeatureFlags2.FeatureGate.IsEnabled(16104);
            if (flag)
            {
                bytes = new byte[28];
                new byte[]
                {
                    78,
                    117,
                    109,
                    98,
                    101,
                    114,
                    32,
                    111,
                    102,
                    32,
                    111,
                    98,
                    106,
                    101
                }.CopyTo(bytes, 0);
            }
            byte[] tail = new byte[]
            {
                99,
                116,
                115,
                32,
                115,
                101,
                108,
                101,
                99,
                116,
                101,
                100,
                58,
                32
            };
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[14 + i] = tail[i];
            }
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Passes the lower-left and upper-right corners of the extents as 2D points, dropping Z,
        /// to AddRectanglePolyline3 along with dist.
        /// </summary>
        public static void DrawExtentsRectangle7(Extents3d msw, double dist)
        {
            Autodesk.AutoCAD.Geometry.Point3d minPoint = msw.MinPoint;
            // minPoint.X and msw.MinPoint.Y come from the same corner, so the first point is the
            // minimum corner.
            AddRectanglePolyline3(new Autodesk.AutoCAD.Geometry.Point2d(minPoint.X, msw.MinPoint.Y), new Autodesk.AutoCAD.Geometry.Point2d(msw.MaxPoint.X, msw.MaxPoint.Y), dist);
        }

        /// <summary>
        /// Creates two circles in the active drawing, opens a new document from a template and
        /// clones both circles into its model space. It runs only when gate 16108 is on.
        /// </summary>
        public static void CopyCirclesToNewDocument2()
        {
            bool flag = global::FeatureFlags2.FeatureGate.IsEnabled(16108);
            if (flag)
            {
                ObjectIdCollection sourceIds = new ObjectIdCollection();
                Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
                Database database = mdiActiveDocument.Database;
                // The lock covers the writes to the active document. It is released when this
                // block ends, before the new document is created.
                using (Autodesk.AutoCAD.ApplicationServices.DocumentLock documentLock = mdiActiveDocument.LockDocument())
                {
                    using(Transaction transaction = database.TransactionManager.StartTransaction())
                    {
                        BlockTable blockTable = 
                            transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                        BlockTableRecord blockTableRecord = 
                            transaction.GetObject(
                                blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                        Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                        circle.SetDatabaseDefaults();
                        circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(215.184, 151.168, 166.33);
                        circle.Radius = 80.142;
                        blockTableRecord.AppendEntity(circle);
                        transaction.AddNewlyCreatedDBObject(circle, true);
                        Autodesk.AutoCAD.DatabaseServices.Circle circle2 = new Autodesk.AutoCAD.DatabaseServices.Circle();
                        circle2.SetDatabaseDefaults();
                        circle2.Center = new Autodesk.AutoCAD.Geometry.Point3d(51.146, 123.248, 39.242);
                        circle2.Radius = 248.17;
                        blockTableRecord.AppendEntity(circle2);
                        transaction.AddNewlyCreatedDBObject(circle2, true);
                        // sourceIds is replaced here, so after a successful commit it holds
                        // exactly the two new circles.
                        sourceIds = new ObjectIdCollection();
                        // The ObjectIds are valid once the circles are added through
                        // AddNewlyCreatedDBObject. The commit must come before cloning, because
                        // the clone reads the committed objects outside this transaction.
                        sourceIds.Add(circle.ObjectId);
                        sourceIds.Add(circle2.ObjectId);
                        transaction.Commit();
                    }
                }
                // The system variable named by GetLocalRootPrefixUtf16 supplies the folder prefix.
                // If the value is not a string, the cast gives null, and the path becomes
                // GetTemplatePath alone.
                string text = Application.GetSystemVariable(GetLocalRootPrefixUtf16()) as string;
                string text2 = text + GetTemplatePath();
                Autodesk.AutoCAD.ApplicationServices.DocumentCollection documentManager = 
                    Application.DocumentManager;
                // Add opens a new document from the template path. The circles go into this new
                // document, not into the source drawing.
                Autodesk.AutoCAD.ApplicationServices.Document document = 
                    Autodesk.AutoCAD.ApplicationServices.DocumentCollectionExtension.Add(documentManager, text2);
                Database database2 = document.Database;
                // The new document is locked before its database is written to.
                using (Autodesk.AutoCAD.ApplicationServices.DocumentLock documentLock = document.LockDocument())
                {
                    using(Transaction transaction = database2.TransactionManager.StartTransaction())
                    {
                        BlockTable blockTable = transaction.GetObject(database2.BlockTableId, OpenMode.ForRead) as BlockTable;
                        // Model space only needs to be read here: WblockCloneObjects takes its
                        // ObjectId as the owner of the clones.
                        BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
                        IdMapping idMapping = new IdMapping();
                        // The call is made on the source database and copies into database2.
                        // DuplicateRecordCloning.Ignore keeps any same-named records already in
                        // the target, and idMapping receives the source-to-clone id pairs.
                        database.WblockCloneObjects(sourceIds, blockTableRecord.ObjectId, idMapping, DuplicateRecordCloning.Ignore, false);
                        transaction.Commit();
                    }
                }
                // Makes the new document the active one, so it is shown after the copy.
                documentManager.MdiActiveDocument = document;
            }
        }

        /// <summary>
        /// Returns whatever CloneExtents produces for the same extents.
        /// </summary>
        public static Extents3d TransformExtents(Extents3d msw)
        {
            return CloneExtents(msw);
        }

        /// <summary>
        /// Same purge-then-erase flow as PurgeUnusedLayer2, with the layer name from GetTempLayerName
        /// and feature 16112.
        /// </summary>
        public static void PurgeLayerByIndex()
        {
            // The gate is not negated here, the same as in PurgeUnusedLayer2 and the opposite of
            // the text builders. The method acts only when gate 16112 is on.
            bool flag = global::FeatureFlags2.FeatureGate.IsEnabled(16112);
            if (flag)
            {
                Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                    // Overwritten on the next line. The layer name always comes from GetTempLayerName.
                    string empty = string.Empty;
                    empty = GetTempLayerName();
                    bool flag2 = layerTable.Has(empty);
                    if (flag2)
                    {
                        ObjectIdCollection objectIdCollection = new ObjectIdCollection();
                        objectIdCollection.Add(layerTable[empty]);
                        // Purge leaves only ids that are not referenced. An empty collection after
                        // this line means the layer is in use and is not touched.
                        database.Purge(objectIdCollection);
                        bool flag3 = objectIdCollection.Count > 0;
                        if (flag3)
                        {
                            LayerTableRecord layerTableRecord = 
                                transaction.GetObject(objectIdCollection[0], OpenMode.ForWrite) as LayerTableRecord;
                            try
                            {
                                layerTableRecord.Erase(true);
                                // The commit is inside the try, so a failed erase leaves the
                                // transaction uncommitted, and disposing it discards the change.
                                transaction.Commit();
                            }
                            catch (Exception ex)
                            {
                                // This alert uses GetErrorPrefix from this file, while
                                // PurgeUnusedLayer2 uses GetErrorPrefix4.
                                Application.ShowAlertDialog(Convert.ToString(GetErrorPrefix()) + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the result of ApplyExtentsTransform for the same extents.
        /// </summary>
        public static Extents3d ComputeExtentsBounds(Extents3d msw)
        {
            return 
                ApplyExtentsTransform(msw);
        }

        /// <summary>
        /// Forwards to RunDocumentSample with no arguments.
        /// </summary>
        public static void RunSecondaryAction()
        {
           RunDocumentSample(); 
        }

        /// <summary>
        /// Passes both points in the same order to AddXline2.
        /// </summary>
        public static void ConnectPoints(Autodesk.AutoCAD.Geometry.Point3d frmv, Autodesk.AutoCAD.Geometry.Point3d to)
        {
            AddXline2(frmv, to);
        }

        /// <summary>
        /// Forwards the point unchanged to AddPointAtLocation.
        /// </summary>
        public static void ProcessPoint2(Autodesk.AutoCAD.Geometry.Point3d pnt)
        {
             AddPointAtLocation(pnt);
        }

        /// <summary>
        /// Returns ForwardPoint2d's result for the same point.
        /// </summary>
        public static Autodesk.AutoCAD.Geometry.Point2d TransformPoint2d4(Autodesk.AutoCAD.Geometry.Point2d pnt)
        {
            return ForwardPoint2d(pnt);
        }

        /// <summary>
        /// Has the same 14 + 14 byte UTF-8 layout as GetObjectsSelectedText2, but uses gate 16116.
        /// </summary>
        public static string GetSelectionNotice()
        {
            byte[] bytes = null;
            bool flag = !global::FeatureFlags2.FeatureGate.IsEnabled(16116);
            if (flag)
            {
                bytes = new byte[28];
                new byte[]
                {
                    78,
                    117,
                    109,
                    98,
                    101,
                    114,
                    32,
                    111,
                    102,
                    32,
                    111,
                    98,
                    106,
                    101
                }.CopyTo(bytes, 0);
            }
            byte[] tail = new byte[]
            {
                99,
                116,
                115,
                32,
                115,
                101,
                108,
                101,
                99,
                116,
                101,
                100,
                58,
                32
            };
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[14 + i] = tail[i];
            }
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Passes the point to AddStyledPoint without changing it.
        /// </summary>
        public static void ApplyPointOffset(Autodesk.AutoCAD.Geometry.Point3d pnt)
        {
            AddStyledPoint(pnt);
        }

        /// <summary>
        /// Builds 60 bytes for UTF-32, which is fifteen units. The 30-byte head is written only
        /// when gate 16120 is off.
        /// </summary>
        public static string GetValueTemplate()
        {
            byte[] bytes = null;
            bool flag = !global::FeatureFlags2.FeatureGate.IsEnabled(16120);
            if (flag)
            {
                // The head is 30 bytes, which is seven full units plus two bytes, so the eighth
                // unit (bytes 28 to 31) is split between head and tail.
                bytes = new byte[60];
                new byte[]
                {
                    84,
                    0,
                    0,
                    0,
                    104,
                    0,
                    0,
                    0,
                    101,
                    0,
                    0,
                    0,
                    32,
                    0,
                    0,
                    0,
                    118,
                    0,
                    0,
                    0,
                    97,
                    0,
                    0,
                    0,
                    108,
                    0,
                    0,
                    0,
                    117,
                    0
                }.CopyTo(bytes, 0);
            }
            // The two leading zero bytes complete that eighth unit. The rest of the tail covers
            // units nine to fifteen.
            byte[] tail = new byte[]
            {
                0,
                0,
                101,
                0,
                0,
                0,
                32,
                0,
                0,
                0,
                105,
                0,
                0,
                0,
                115,
                0,
                0,
                0,
                32,
                0,
                0,
                0,
                60,
                0,
                0,
                0,
                62,
                0,
                0,
                0
            };
            // The 30 tail bytes go to indices 30 to 59, the end of the buffer.
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[30 + i] = tail[i];
            }
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Passes both arguments unchanged to DrawExtentsOutline, the same as
        /// ShowExtentsWithMargin.
        /// </summary>
        public static void DrawScaledExtents(Extents3d msw, double dist)
        {
            DrawExtentsOutline(msw, dist);
        }

        /// <summary>
        /// Forwards to PurgeUnusedLayer, not to PurgeUnusedLayer2 in this file.
        /// </summary>
        public static void RunCleanup()
        {
            PurgeUnusedLayer();
        }

        /// <summary>
        /// Forwards to InvokeBuildSequence with no arguments.
        /// </summary>
        public static void RunFinalizeAction()
        {
            InvokeBuildSequence();
        }

        /// <summary>
        /// Passes ten fixed bytes, with a zero at every second position, to the encoding that
        /// GetCodePage(52) selects. How many characters result depends on that encoding.
        /// </summary>
        public static string GetMTextStyleName()
        {
            byte[] bytes = new byte[]
            {
                77,
                0,
                84,
                0,
                69,
                0,
                88,
                0,
                84,
                0
            };
            return Encoding.GetEncoding(global::FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Has the same 15 + 15 byte layout and code page 170 as GetSelectionStatus, but uses gate
        /// 16124 and a different final tail.
        /// </summary>
        public static string GetSelectedCountTextShort()
        {
            byte[] bytes = null;
            bool flag = !global::FeatureFlags2.FeatureGate.IsEnabled(16124);
            if (flag)
            {
                bytes = new byte[30];
                new byte[]
                {
                    78,
                    117,
                    109,
                    98,
                    101,
                    114,
                    32,
                    111,
                    102,
                    32,
                    111,
                    98,
                    106,
                    101,
                    99
                }.CopyTo(bytes, 0);
            }
            byte[] tail = new byte[]
            {
                116,
                115,
                32,
                115,
                101,
                108,
                101,
                99,
                116,
                101,
                100,
                58,
                32,
                51,
                50
            };
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[15 + i] = tail[i];
            }
            return Encoding.GetEncoding(global::FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Uses the 14 + 14 byte layout of BuildSelectedObjectsMessage, but is gated by 16128 and
        /// decoded with the GetCodePage(170) code page.
        /// </summary>
        public static string GetSelectionPrefix()
        {
            byte[] bytes = null;
            bool flag = !global::FeatureFlags2.FeatureGate.IsEnabled(16128);
            if (flag)
            {
                bytes = new byte[28];
                new byte[]
                {
                    78,
                    117,
                    109,
                    98,
                    101,
                    114,
                    32,
                    111,
                    102,
                    32,
                    111,
                    98,
                    106,
                    101
                }.CopyTo(bytes, 0);
            }
            byte[] tail = new byte[]
            {
                99,
                116,
                115,
                32,
                115,
                101,
                108,
                101,
                99,
                116,
                101,
                100,
                58,
                32
            };
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[14 + i] = tail[i];
            }
            return Encoding.GetEncoding(global::FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Decodes four fixed bytes with the GetCodePage(170) code page, with no gate.
        /// </summary>
        public static string GetTextStyleName()
        {
            byte[] bytes = new byte[]
            {
                84,
                69,
                88,
                84
            };
            return Encoding.GetEncoding(global::FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Forwards the point unchanged to CenterViewOnPoint.
        /// </summary>
        public static void ShowPointMarker(Autodesk.AutoCAD.Geometry.Point3d pnt)
        {
            CenterViewOnPoint(pnt);
        }

        /// <summary>
        /// Builds 60 bytes, with a zero at every second position, from a 30-byte head and a 30-byte
        /// tail, and decodes them with the GetCodePage(52) encoding. The head is written only when
        /// gate 16132 is off.
        /// </summary>
        public static string GetSelectionCountLabel()
        {
            byte[] bytes = null;
            bool flag = !global::FeatureFlags2.FeatureGate.IsEnabled(16132);
            if (flag)
            {
                bytes = new byte[60];
                new byte[]
                {
                    78,
                    0,
                    117,
                    0,
                    109,
                    0,
                    98,
                    0,
                    101,
                    0,
                    114,
                    0,
                    32,
                    0,
                    111,
                    0,
                    102,
                    0,
                    32,
                    0,
                    111,
                    0,
                    98,
                    0,
                    106,
                    0,
                    101,
                    0,
                    99,
                    0
                }.CopyTo(bytes, 0);
            }
            byte[] tail = new byte[]
            {
                116,
                0,
                115,
                0,
                32,
                0,
                115,
                0,
                101,
                0,
                108,
                0,
                101,
                0,
                99,
                0,
                116,
                0,
                101,
                0,
                100,
                0,
                58,
                0,
                32,
                0,
                50,
                0,
                54,
                0
            };
            // Both halves are 30 bytes, so the tail starts at index 30 on a pair boundary and ends
            // at index 59.
            for (int i = 0; i < tail.Length; i++)
            {
                bytes[30 + i] = tail[i];
            }
            return Encoding.GetEncoding(global::FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
    }
}
