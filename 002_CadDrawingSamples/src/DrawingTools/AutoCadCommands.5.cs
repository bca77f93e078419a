/*
 * Static AutoCAD routines for one partial class that edit the active document's drawing, plus
 * helpers that build display strings from byte arrays. Each database routine follows the same
 * order: get the active database, start a transaction, open a symbol table for read, open the
 * record it changes for write, then commit. New entities are added with AppendEntity and then
 * AddNewlyCreatedDBObject before Commit. Layer routines collect layer ids, let Database.Purge drop
 * the ids that are still referenced, and erase what is left. Many routines run only when
 * FeatureGate.IsEnabled returns a given result for a numeric id, and the helpers' decoded strings
 * feed the layer lookups and alert dialogs.
 */
namespace DrawingTools
{
    using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
	using LicenseKeyProvider = Licensing.LicenseKeyProvider;
	using Exception = System.Exception;

    [System.ComponentModel.LicenseProvider(typeof(LicenseKeyProvider))]

    public partial class AutoCadCommands
    {
        /// <summary>
        /// Adds one line to model space only when gate 8288 reports disabled; otherwise it returns
        /// without opening the database. The endpoints have different Z values, 14.56 and 12.188,
        /// so the line does not lie in a plane of constant Z.
        /// </summary>
        public static void AddLineToModelSpace()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8288) == false)
            {
                // Reads the database of the document active in the MDI window, so a drawing must
                // be open when this runs.
                Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                // Objects opened through this transaction stay valid only inside the using block,
                // and disposing the transaction without Commit discards every change made through
                // it.
                using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable acBlkTbl;
                    // The block table is only read here, to look up the ModelSpace entry, so read
                    // access is enough.
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord acBlkTblRec;
                    // Model space is opened for write because AppendEntity modifies this record.
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                                                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    Autodesk.AutoCAD.DatabaseServices.Line acLine = new Autodesk.AutoCAD.DatabaseServices.Line(
                                                          new Autodesk.AutoCAD.Geometry.Point3d(16.37, 172.136, 14.56),
                                                          new Autodesk.AutoCAD.Geometry.Point3d(129.6, 231.123, 12.188));
                    // Gives the new line the database's current settings, such as layer, color and
                    // linetype, before it is added, so it matches what the user has set as
                    // current.
                    acLine.SetDatabaseDefaults();

                    // Add the new object to the block table record and the transaction
                    acBlkTblRec.AppendEntity(acLine);
                    // This call must follow AppendEntity, which gives the line its ObjectId, and
                    // passing true makes the transaction own the line so an abort removes it
                    // again.
                    acTrans.AddNewlyCreatedDBObject(acLine, true);

                    // Save the new object to the database
                    acTrans.Commit();
                }
            }
        }


        /// <summary>
        /// Each numbered pass method here makes exactly one parameterless call and adds no checks,
        /// arguments or return value, so what a pass does is set entirely by its target.
        /// </summary>
        public static void RunFirstPass()
        {
            InvokeCfStep();
        }

        public static void RunSecondPass()
        {
            DeleteNamedView3();
        }

        public static void RunThirdPass()
        {
            AddArcDimension3();
        }

        public static void RunFourthPass()
        {
            ImportLayerStateFile6();
        }

        /// <summary>
        /// Passes the drawing limits to ZoomWindowAroundPoint. The 2D limit corners are lifted to
        /// 3D with Z 229 for the minimum and 207 for the maximum, the third point is the origin,
        /// and the height is 17.
        /// </summary>
        public static void DrawDrawingExtentsBox()
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;

            // pMin.X and db.Limmin.Y come from the same limits point, so the first corner is
            // exactly Limmin with a Z value added.
            Autodesk.AutoCAD.Geometry.Point2d pMin = db.Limmin;

            // A Point3d made with its parameterless constructor is the origin (0,0,0).
            ZoomWindowAroundPoint(new Autodesk.AutoCAD.Geometry.Point3d(pMin.X, db.Limmin.Y, 229),
                                       new Autodesk.AutoCAD.Geometry.Point3d(db.Limmax.X, db.Limmax.Y, 207),
                                       new Autodesk.AutoCAD.Geometry.Point3d(), 17);
        }

        public static void RunFifthPass()
        {
            AddAngularDimension3();
        }

        public static void RunSixthPass()
        {
            CreateDocumentWithCircle3();
        }

        /// <summary>
        /// Erases a named view from the view table when the existence check finds it; in every
        /// other case it leaves the table unchanged.
        /// </summary>
        public static void DeleteNamedView2()
        {
            Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.ViewTable vt;
                vt = acTrans.GetObject(acCurDb.ViewTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.ViewTable;

                // The view table is opened read-only first, so the common case where no view
                // matches needs no write access.
                if (vt.Has(GetViewNameUtf8()) == true)
                {
                    // UpgradeOpen switches the already-open view table from read to write inside
                    // the same transaction, and this happens only once a view is known to exist.
                    vt.UpgradeOpen();
                    Autodesk.AutoCAD.DatabaseServices.ViewTableRecord vtr;
                    vtr = acTrans.GetObject(vt[GetViewNameAnsi()], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.ViewTableRecord;

                    // Erase only marks the record as erased, and that becomes permanent at the
                    // Commit below. When the check fails, the transaction is disposed without a
                    // commit, and nothing has been changed.
                    vtr.Erase();
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// This pass calls RunTwelfthPass, so the seventh and twelfth passes both end in
        /// ApplyTextStyleFonts.
        /// </summary>
        public static void RunSeventhPass()
        {
            RunTwelfthPass();
        }

        /// <summary>
        /// Three bytes in the ASCII range decode under UTF-8 to one character each, giving a
        /// three-character string, which DeleteLayerIfLarge uses as the layer name it looks for.
        /// </summary>
        public static string GetAsciiLetters()
        {
            byte[] utf8_0 = new byte[] {
                0x41,
                0x42,
                0x43
            };
            return System.Text.Encoding.UTF8.GetString(utf8_0);
        }
        /// <summary>
        /// Opens the current text style record for write and replaces both of its font file names,
        /// then commits without any checks. Database.Textstyle holds the ObjectId of the current
        /// text style.
        /// </summary>
        public static void SetTextStyleFonts()
        {
            Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
            {
                Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord textStyleRecord;
                textStyleRecord = acTrans.GetObject(acCurDb.Textstyle, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord;

                // The big font file name and the primary font file name are assigned exactly as
                // the two helpers return them.
                textStyleRecord.BigFontFileName = DecodeUtf32Path();
                textStyleRecord.FileName = GetLinetypeFilePath();

                acTrans.Commit();
            }
        }

        public static void RunEighthPass()
        {
            RunViewRoutine();
        }

        /// <summary>
        /// All three points are the origin, so the minimum, maximum and center given to
        /// ZoomWindowAroundPoint coincide and only the height, 1.01075, differs from the other
        /// callers.
        /// </summary>
        public static void DrawSampleBox()
        {
            ZoomWindowAroundPoint(new Autodesk.AutoCAD.Geometry.Point3d(), new Autodesk.AutoCAD.Geometry.Point3d(), new Autodesk.AutoCAD.Geometry.Point3d(), 1.01075);
        }

        public static void RunNinthPass()
        {
            PurgeUnusedLayers();
        }

        /// <summary>
        /// Builds a 13-byte buffer and decodes it with the encoding for the code page that
        /// GetCodePage(170) returns. The array literal is evaluated only on the branch where gate
        /// 8292 reports disabled.
        /// </summary>
        public static string GetHelloWorldText()
        {
            byte[] byte_0 = default;
			if (FeatureFlags2.FeatureGate.IsEnabled(8292) == false)
			{
				byte_0 = new byte[]{0x48, 0x65, 0x6C, 0x6C, 0x6F,
					0x2C, 0x20, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0};
			}

            // Overwrites the six zero bytes at indexes 7 through 12, so none of the 13 bytes is
            // zero when the buffer is decoded.
            byte_0[7] = 0x57;
		byte_0[8] = 0x6F;
		byte_0[9] = 0x72;
		byte_0[10] = 0x6C;
		byte_0[11] = 0x64;
		byte_0[12] = 0x2E;
			// The result depends on the code page that GetCodePage(170) maps to, and GetAbcLatin
			// uses the same id.
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(byte_0);
        }

        /// <summary>
        /// When gate 8296 is enabled, erases every layer that Database.Purge reports as
        /// unreferenced, in one transaction.
        /// </summary>
        public static void PurgeUnusedLayers()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8296))
            {
                Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable acLyrTbl;
                    acLyrTbl = acTrans.GetObject(acCurDb.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;

                    Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection purgeList = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    // Every layer id goes into the list, including ids that cannot be purged,
                    // because Purge is what decides which of them can go.
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in acLyrTbl)
                    {
                        purgeList.Add(id);
                    }
                    // Database.Purge removes from the collection every id that is still
                    // referenced, so afterwards the list holds only layers that can be erased. If
                    // no layer is free, the list is empty and the loop below does nothing.
                    acCurDb.Purge(purgeList);

                    Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord acLyrTblRec;
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in purgeList)
                    {
                        // Each remaining layer is opened for write one at a time inside the
                        // transaction, so a failure on one record does not stop the others from
                        // being opened.
                        acLyrTblRec = acTrans.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord;
                        try
                        {
                            // Erase(true) marks the layer as erased, and the try block keeps one
                            // failing layer from ending the loop.
                            acLyrTblRec.Erase(true);
                        }
                        catch (Exception ex)
                        {
                            // The alert shows the error prefix followed by the exception message,
                            // and the loop goes on to the next id.
                            AcadApp.ShowAlertDialog(GetErrorPrefix2() + ex.Message);
                        }
                    }
                    // Commit is reached even when the list was empty or some erasures failed, so
                    // every layer that was erased successfully stays erased.
                    acTrans.Commit();
                }
            }
        }


        /// <summary>
        /// Selects objects with a crossing window between two fixed 3D corners and reports the
        /// result in an alert dialog.
        /// </summary>
        public static void ShowCrossingSelectionCount()
        {
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult psr;
            // A crossing window selects objects that lie inside the window and also objects that
            // cross its edges.
            psr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(new Autodesk.AutoCAD.Geometry.Point3d(22.107, 17.81, 254.72), new Autodesk.AutoCAD.Geometry.Point3d(247.112, 205.141, 111.115));

            // The status is OK only when the selection produced a set. Any other status, including
            // an empty window, goes to the else branch.
            if (psr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                Autodesk.AutoCAD.EditorInput.SelectionSet ss = psr.Value;
                // Appends the selection count to the label, so a window that catches 4 objects
                // shows the label text followed by "4".
                AcadApp.ShowAlertDialog(GetSelectionCountLabel() + ss.Count.ToString());
            }
            else
            {
                AcadApp.ShowAlertDialog(GetSelectionNoticeText());
            }
        }

        /// <summary>
        /// Uses the same collect, purge and erase steps as PurgeUnusedLayers, but is gated on id
        /// 8300 and builds its alert with GetErrorLabel. A change to the purge logic has to be made
        /// in each of these copies.
        /// </summary>
        public static void PurgeUnusedLayersAlt()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8300))
            {
                Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable acLyrTbl;
                    acLyrTbl = acTrans.GetObject(acCurDb.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;

                    Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection purgeList = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in acLyrTbl)
                    {
                        purgeList.Add(id);
                    }
                    acCurDb.Purge(purgeList);

                    Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord acLyrTblRec;
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in purgeList)
                    {
                        acLyrTblRec = acTrans.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord;
                        try
                        {
                            acLyrTblRec.Erase(true);
                        }
                        catch (Exception ex)
                        {
                            AcadApp.ShowAlertDialog(GetErrorLabel() + ex.Message);
                        }
                    }
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Shows the direction angle of the vector from pnt1 to pnt2 in an alert dialog.
        /// </summary>
        public static void ShowAngleBetweenPoints()
        {
            Autodesk.AutoCAD.Geometry.Point2d pnt1 = new Autodesk.AutoCAD.Geometry.Point2d(127.23, 200.252);
            Autodesk.AutoCAD.Geometry.Point2d pnt2 = new Autodesk.AutoCAD.Geometry.Point2d(241.22, 196.84);
            // The vector is pnt2 minus pnt1, which is (113.99, -3.412). Angle measures
            // counterclockwise from the +X axis in radians in the range 0 to 2π, so this slight
            // downward slope gives about 2π − 0.0299 ≈ 6.2533 rather than a negative value.
            double dAngle = pnt1.GetVectorTo(pnt2).Angle;
            // The double is converted with ToString using the current culture, so the decimal
            // separator depends on the machine's regional settings.
            AcadApp.ShowAlertDialog(GetAngleFromAxisHint() + dAngle.ToString());
        }

        /// <summary>
        /// Six bytes arranged as value and zero pairs are decoded with the encoding for
        /// GetCodePage(52), so how many characters come out depends on the code page that id maps
        /// to.
        /// </summary>
        public static string GetOrText()
        {
            byte[] utf16_0 = new byte[] {
                0x6F,
                0x00,
                0x72,
                0x00,
                0x3E,
                0x00
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(utf16_0);
        }
        /// <summary>
        /// When gate 8304 is enabled, adds one radial dimension to model space, using the same
        /// open, append, register and commit order as AddLineToModelSpace.
        /// </summary>
        public static void AddRadialDimension3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8304))
            {
                Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                                                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    // Create a new object
                    Autodesk.AutoCAD.DatabaseServices.RadialDimension acPrim = new Autodesk.AutoCAD.DatabaseServices.RadialDimension();
                    acPrim.SetDatabaseDefaults();

                    // Assign it's properties
                    acPrim.Center = new Autodesk.AutoCAD.Geometry.Point3d(0.0, 0.0, 0.0);
                    // With the center at the origin, the chord point (5,5,0) makes the measured
                    // radius √50 ≈ 7.071.
                    acPrim.ChordPoint = new Autodesk.AutoCAD.Geometry.Point3d(5.0, 5.0, 0.0);
                    // The leader length of 5.0 sets how far the dimension leader extends from the
                    // chord point.
                    acPrim.LeaderLength = 5.0;
                    // Database.Dimstyle is the id of the current dimension style, so the dimension
                    // follows whatever style is current when this runs.
                    acPrim.DimensionStyle = acCurDb.Dimstyle;

                    // Add the new object to the block table record and the transaction
                    acBlkTblRec.AppendEntity(acPrim);
                    acTrans.AddNewlyCreatedDBObject(acPrim, true);

                    // Save the new object to the database
                    acTrans.Commit();
                }
            }
        }


        /// <summary>
        /// Has the same shape as DrawDrawingExtentsBox: the limit corners get Z values 128 and 23,
        /// the third point is the origin, and the height passed on is 137.
        /// </summary>
        public static void DrawLimitsBox()
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;

            Autodesk.AutoCAD.Geometry.Point2d pMin = db.Limmin;

            ZoomWindowAroundPoint(new Autodesk.AutoCAD.Geometry.Point3d(pMin.X, db.Limmin.Y, 128),
                                       new Autodesk.AutoCAD.Geometry.Point3d(db.Limmax.X, db.Limmax.Y, 23),
                                       new Autodesk.AutoCAD.Geometry.Point3d(), 137);
        }

        /// <summary>
        /// When gate 8308 is enabled, erases the layer named by GetAsciiLetters, but only if the
        /// layer exists and Purge reports it unreferenced.
        /// </summary>
        public static void DeleteLayerIfLarge()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8308))
            {
                Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable acLyrTbl;
                    acLyrTbl = acTrans.GetObject(acCurDb.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;

                    string sLayerName = GetAsciiLetters();
                    // The existence check protects the indexer lookup below, which needs a name
                    // that is in the table.
                    if (acLyrTbl.Has(sLayerName))
                    {
                        Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection purgeList = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                        purgeList.Add(acLyrTbl[sLayerName]);
                        // Purge keeps the id in the list only if nothing references the layer. A
                        // layer that is in use empties the list.
                        acCurDb.Purge(purgeList);

                        // An empty list means the layer is still referenced, so nothing is erased
                        // and the transaction ends without a commit, having changed nothing.
                        if (purgeList.Count > 0)
                        {
                            Autodesk.AutoCAD.DatabaseServices.LayerTableRecord acLyrTblRec;
                            acLyrTblRec = acTrans.GetObject(purgeList[0], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                            try
                            {
                                acLyrTblRec.Erase(true);
                                // Commit sits inside the try block, so if Erase throws, the commit
                                // is skipped, disposal aborts the transaction, and the layer table
                                // is left as it was.
                                acTrans.Commit();
                            }
                            catch (Exception ex)
                            {
                                AcadApp.ShowAlertDialog(GetErrorPrefixText() + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When gate 8312 is enabled, adds a two-line angular dimension to model space, using the
        /// same open, append, register and commit order as the other creators.
        /// </summary>
        public static void AddAngularDimension()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8312))
            {
                Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                                                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    // Create a new object
                    Autodesk.AutoCAD.DatabaseServices.LineAngularDimension2 acPrim = new Autodesk.AutoCAD.DatabaseServices.LineAngularDimension2();
                    acPrim.SetDatabaseDefaults();

                    // Assign it's properties
                    acPrim.XLine1Start = new Autodesk.AutoCAD.Geometry.Point3d(0.0, 5.0, 0.0);
                    acPrim.XLine1End = new Autodesk.AutoCAD.Geometry.Point3d(1.0, 7.0, 0.0);
                    acPrim.XLine2Start = new Autodesk.AutoCAD.Geometry.Point3d(0.0, 5.0, 0.0);
                    acPrim.XLine2End = new Autodesk.AutoCAD.Geometry.Point3d(1.0, 3.0, 0.0);
                    // The arc point (3,5) lies on the bisector of the two lines, 3 units from
                    // their shared vertex, which places the dimension arc in the opening on the +X
                    // side.
                    acPrim.ArcPoint = new Autodesk.AutoCAD.Geometry.Point3d(3.0, 5.0, 0.0);
                    acPrim.DimensionStyle = acCurDb.Dimstyle;

                    // Add the new object to the block table record and the transaction
                    acBlkTblRec.AppendEntity(acPrim);
                    acTrans.AddNewlyCreatedDBObject(acPrim, true);

                    // Save the new object to the database
                    acTrans.Commit();
                }
            }
        }


        /// <summary>
        /// Twenty bytes decode under UTF-32 as five 4-byte characters. The array literal is
        /// evaluated only on the branch where gate 8316 reports disabled.
        /// </summary>
        public static string GetUtf32Label()
        {
            byte[] utf32_0 = default;
			if (FeatureFlags2.FeatureGate.IsEnabled(8316) == false)
			{
				utf32_0 = new byte[]{0x56, 0x0, 0x0, 0x0, 0x69, 0x0,
					0x0, 0x0, 0x65, 0x0, 0x0, 0x0, 0x77, 0x0,
					0x0, 0x0, 0x31, 0x0, 0x0, 0x0};
			}

			// Encoding.UTF32 is little-endian, so in each group of four bytes the first byte holds
			// the low-order bits.
			return System.Text.Encoding.UTF32.GetString(utf32_0);
        }
        public static void RunTenthPass()
        {
            CreateArcDimension();
        }

        /// <summary>
        /// Does the same as DeleteLayerIfLarge, but is gated on id 8320, gets the layer name from
        /// GetLayerName, and builds its alert with GetErrorPrefix6.
        /// </summary>
        public static void DeleteNamedLayerIfLarge()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8320))
            {
                Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable acLyrTbl;
                    acLyrTbl = acTrans.GetObject(acCurDb.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;

                    // GetLayerName decodes the same byte values as GetAsciiLetters, but through
                    // UTF-7 instead of UTF-8.
                    string sLayerName = GetLayerName();
                    if (acLyrTbl.Has(sLayerName))
                    {
                        Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection purgeList = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                        purgeList.Add(acLyrTbl[sLayerName]);
                        acCurDb.Purge(purgeList);

                        if (purgeList.Count > 0)
                        {
                            Autodesk.AutoCAD.DatabaseServices.LayerTableRecord acLyrTblRec;
                            acLyrTblRec = acTrans.GetObject(purgeList[0], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                            try
                            {
                                acLyrTblRec.Erase(true);
                                acTrans.Commit();
                            }
                            catch (Exception ex)
                            {
                                AcadApp.ShowAlertDialog(GetErrorPrefix6() + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Five ASCII-range bytes decode under UTF-8 to a five-character string.
        /// </summary>
        public static string GetViewLabel()
        {
            byte[] utf8_0 = new byte[] {
                0x56,
                0x69,
                0x65,
                0x77,
                0x31
            };
            return System.Text.Encoding.UTF8.GetString(utf8_0);
        }

        /// <summary>
        /// In UTF-7 a plus sign opens a shifted base64 run that a minus sign closes, and the bytes
        /// after the minus are decoded one character each.
        /// </summary>
        public static string GetUtf7Label()
        {
            byte[] utf7_0 = new byte[] {
                0x2B,
                0x41,
                0x44,
                0x77,
                0x2D,
                0x6F,
                0x72
            };
            return System.Text.Encoding.UTF7.GetString(utf7_0);
        }

        /// <summary>
        /// Decodes the same three bytes as GetAsciiLetters, but with the code page from
        /// GetCodePage(170), which GetHelloWorldText also uses.
        /// </summary>
        public static string GetAbcLatin()
        {
            byte[] byte_0 = new byte[] {
                0x41,
                0x42,
                0x43
            };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(byte_0);
        }
        public static void RunEleventhPass()
        {
            CreateDbText();
        }

        /// <summary>
        /// When gate 8324 is enabled, adds an open lightweight polyline with three vertices to
        /// model space.
        /// </summary>
        public static void AddPolylineTriangle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8324))
            {
                Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId,
                                                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                                                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                    // Create a polyline with two segments (3 points)
                    Autodesk.AutoCAD.DatabaseServices.Polyline acPoly = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                    acPoly.SetDatabaseDefaults();

                    // The AddVertexAt arguments are index, point, bulge, start width and end
                    // width. A bulge is the tangent of a quarter of the segment's included angle,
                    // so 116.2 gives 4·atan(116.2) ≈ 358°, which is almost a full circle.
                    acPoly.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(232.136, 236.138), 116.2, 181.1, 219.92);
                    // Vertex indexes must run from 0 up to the current vertex count, so vertices
                    // 0, 1 and 2 are appended in order.
                    acPoly.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(74.246, 244.82), 246.225, 177.6, 45.9);
                    // Because the polyline is not closed, no segment starts at this last vertex,
                    // and its bulge and widths shape nothing that is drawn.
                    acPoly.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(19.56, 246.202), 150.143, 93.101, 138.54);

                    // Add the new object to the block table record and the transaction
                    acBlkTblRec.AppendEntity(acPoly);
                    acTrans.AddNewlyCreatedDBObject(acPoly, true);

                    // Save the new object to the database
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Besides being the twelfth pass, this method is also the target that RunSeventhPass
        /// calls.
        /// </summary>
        public static void RunTwelfthPass()
        {
            ApplyTextStyleFonts();
        }

        public static void RunThirteenthPass()
        {
            CountFilteredEntities();
        }

        /// <summary>
        /// The five bytes contain no plus sign, so UTF-7 opens no shifted run and each byte decodes
        /// to one character.
        /// </summary>
        public static string GetTextLabel()
        {
            byte[] utf7_0 = new byte[] {
                0x4D,
                0x54,
                0x45,
                0x58,
                0x54
            };
            return System.Text.Encoding.UTF7.GetString(utf7_0);
        }

        public static void RunFourteenthPass()
        {
            AddTextToModelSpace3();
        }

        /// <summary>
        /// Twelve bytes decode under UTF-32 as three characters. The array literal is evaluated
        /// only on the branch where gate 8328 reports disabled.
        /// </summary>
        public static string GetOrTextUtf32()
        {
            byte[] utf32_0 = default;
			if (FeatureFlags2.FeatureGate.IsEnabled(8328) == false)
			{
				utf32_0 = new byte[]{0x6F, 0x0, 0x0, 0x0, 0x72, 0x0,
					0x0, 0x0, 0x3E, 0x0, 0x0, 0x0};
			}

			return System.Text.Encoding.UTF32.GetString(utf32_0);
        }
        public static void RunFifteenthPass()
        {
            AddRadialDimension6();
        }

        public static void RunSixteenthPass()
        {
            CreateDocumentWithCircle4();
        }

        public static void RunSeventeenthPass()
        {
            RunLayoutSetup();
        }
        public static void RunEighteenthPass()
        {
            CountCrossingSelection();
        }

        /// <summary>
        /// All three points are the origin, as in DrawSampleBox, and only the height differs,
        /// 242.1078.
        /// </summary>
        public static void DrawLargeSampleBox()
        {
            ZoomWindowAroundPoint(new Autodesk.AutoCAD.Geometry.Point3d(), new Autodesk.AutoCAD.Geometry.Point3d(), new Autodesk.AutoCAD.Geometry.Point3d(), 242.1078);
        }

        /// <summary>
        /// Passes all four of its arguments unchanged to ZoomWindowAroundPoint, while the other
        /// zoom callers here build fixed values instead.
        /// </summary>
        public static void DrawBox(Autodesk.AutoCAD.Geometry.Point3d ptMin, Autodesk.AutoCAD.Geometry.Point3d ptMax, Autodesk.AutoCAD.Geometry.Point3d ptCenter, double dHeight)
        {
            ZoomWindowAroundPoint(ptMin, ptMax, ptCenter, dHeight);
        }

        /// <summary>
        /// Twenty-eight ASCII-range bytes decode under UTF-8 to a 28-character label, which
        /// ShowCrossingSelectionCount puts before the count. The array literal is evaluated only on
        /// the branch where gate 8332 reports disabled.
        /// </summary>
        public static string GetSelectionCountLabel()
        {
            byte[] byte_0 = default;
			if (FeatureFlags2.FeatureGate.IsEnabled(8332) == false)
			{
				byte_0 = new byte[]{0x4E, 0x75, 0x6D, 0x62, 0x65,
					0x72, 0x20, 0x6F, 0x66, 0x20, 0x6F, 0x62, 0x6A,
					0x65, 0x63, 0x74, 0x73, 0x20, 0x73, 0x65, 0x6C,
					0x65, 0x63, 0x74, 0x65, 0x64, 0x3A, 0x20};
			}

			return System.Text.Encoding.UTF8.GetString(byte_0);
        }
        /// <summary>
        /// This is the third copy of the collect, purge and erase layer routine, gated on id 8336,
        /// with its alert text coming from ReadUtf8ErrorPrefix.
        /// </summary>
        public static void PurgeUnusedLayersThird()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(8336))
            {
                Autodesk.AutoCAD.DatabaseServices.Database acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.LayerTable acLyrTbl;
                    acLyrTbl = acTrans.GetObject(acCurDb.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;

                    Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection purgeList = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in acLyrTbl)
                    {
                        purgeList.Add(id);
                    }
                    acCurDb.Purge(purgeList);

                    Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord acLyrTblRec;
                    foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in purgeList)
                    {
                        acLyrTblRec = acTrans.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord;
                        try
                        {
                            acLyrTblRec.Erase(true);
                        }
                        catch (Exception ex)
                        {
                            AcadApp.ShowAlertDialog(ReadUtf8ErrorPrefix() + ex.Message);
                        }
                    }
                    acTrans.Commit();
                }
            }
        }

        /// <summary>
        /// DeleteNamedLayerIfLarge uses the three-byte UTF-7 result as the layer name it looks up.
        /// </summary>
        public static string GetLayerName()
        {
            byte[] utf7_0 = new byte[] {
                0x41,
                0x42,
                0x43
            };
            return System.Text.Encoding.UTF7.GetString(utf7_0);
        }

        public static void RunNineteenthPass()
        {
            RunFinalRoutine();
        }

        public static void RunTwentiethPass()
        {
            AddCirclesWithLinetype();
        }

    }

}
