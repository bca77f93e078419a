/*
 * Supplies fixed strings decoded from byte arrays through UTF-8, UTF-32, UTF-7 or a code page
 * chosen by FeatureFlags2.FeatureGate. It also holds AutoCAD routines that change the active
 * drawing's entities, views or layers, and parameterless relays that forward to other members of
 * the partial class. Many routines and decoders first call FeatureGate.IsEnabled with a numeric
 * key. Most run their body only when the gate is off, but CreateDocumentWithCircle6,
 * AddScaledCircles and AddNamedView run only when it is on. Database edits share one pattern:
 * start a transaction, open tables ForRead and the record to change ForWrite, append, call
 * AddNewlyCreatedDBObject, then Commit, since leaving the using block without Commit discards the
 * changes.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Autodesk.AutoCAD.ApplicationServices;

namespace DrawingTools
{
  public partial class AutoCadCommands
  {
    /// <summary>
    /// The byte array is built only when the gate reports off; when it is on, bytes stays null and
    /// is passed to GetString as is. UTF-32 uses four little-endian bytes per character, so these
    /// 20 bytes give 5 characters.
    /// </summary>
    public static string DecodeUtf32Label2()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(8716))
      { }
        else
      bytes = new byte[] { 86, 0, 0, 0, 105, 0, 0, 0, 101, 0, 0, 0, 119, 0, 0, 0, 49, 0, 0, 0 };
      return System.Text.Encoding.UTF32.GetString(bytes);
    }

    /// <summary>
    /// Same gated UTF-32 pattern as DecodeUtf32Label2 under its own key. The array length is a
    /// multiple of four, as UTF-32 decoding needs whole four-byte units.
    /// </summary>
    public static string DecodeUtf32Message()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(8720))
      { }
        else
      bytes = new byte[] { 78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0, 106, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 100, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0, 49, 0, 0, 0, 48, 0, 0, 0, 53, 0, 0, 0 };
      return System.Text.Encoding.UTF32.GetString(bytes);
    }

    /// <summary>
    /// No gate here. The same bytes can yield different characters depending on which code page
    /// FeatureGate.GetCodePage returns for its argument.
    /// </summary>
    public static string DecodeCodePageText()
    {
      byte[] bytes = new byte[] { 97, 99, 97, 100, 46, 108, 105, 110 };
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    /// <summary>
    /// Parameterless relay that forwards straight to RunTwentyFirstHelper and keeps no state. The
    /// RunNthHelper2 members below follow the same shape.
    /// </summary>
    public static void RunFirstHelper2()
    {
      RunTwentyFirstHelper();
    }

    /// <summary>
    /// Passes its three points and the value to ZoomWindow unchanged and in the same order.
    /// </summary>
    public static void RelayArcCall(Autodesk.AutoCAD.Geometry.Point3d firstPoint, Autodesk.AutoCAD.Geometry.Point3d secondPoint, Autodesk.AutoCAD.Geometry.Point3d thirdPoint, double value)
    {
      ZoomWindow(firstPoint, secondPoint, thirdPoint, value);
    }

    /// <summary>
    /// Same gated UTF-32 decode as DecodeUtf32Label2, and its array matches that one byte for byte,
    /// but a separate gate key controls it.
    /// </summary>
    public static string DecodeUtf32Version()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(8724))
      { }
        else
      bytes = new byte[] { 86, 0, 0, 0, 105, 0, 0, 0, 101, 0, 0, 0, 119, 0, 0, 0, 49, 0, 0, 0 };
      return System.Text.Encoding.UTF32.GetString(bytes);
    }

    /// <summary>
    /// Code-page decode like DecodeCodePageText, with a different eight-byte array and no gate.
    /// </summary>
    public static string DecodeCodePageText2()
    {
      byte[] bytes = new byte[] { 97, 99, 97, 100, 46, 100, 119, 116 };
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    public static void RunSecondHelper2()
    {
      RunAyeStep();
    }

    /// <summary>
    /// Runs its body only when gate 8728 is off, and adds one RadialDimension to model space of the
    /// active drawing.
    /// </summary>
    public static void AddRadialDimension4()
    {
      if (FeatureFlags2.FeatureGate.IsEnabled(8728))
      { }
        else
      {
        // Get the current database and start the Transaction Manager
        Autodesk.AutoCAD.DatabaseServices.Database acCurDb;
        acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
        {
          Autodesk.AutoCAD.DatabaseServices.BlockTable acBlkTbl;
          acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

          Autodesk.AutoCAD.DatabaseServices.BlockTableRecord acBlkTblRec;
          acBlkTblRec = acTrans.GetObject(acBlkTbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
            Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

          // Create a new radial dimension and set its properties
          Autodesk.AutoCAD.DatabaseServices.RadialDimension acRad = new Autodesk.AutoCAD.DatabaseServices.RadialDimension();
          // SetDatabaseDefaults comes before the geometry so layer, color and similar properties
          // start from the database's current settings.
          acRad.SetDatabaseDefaults();
          // The measured radius is the distance from Center to ChordPoint: the deltas are
          // (-16.909, -59.872, 109.89), giving about 126.3 units.
          acRad.Center = new Autodesk.AutoCAD.Geometry.Point3d(51.126, 101.113, 5.247);
          acRad.ChordPoint = new Autodesk.AutoCAD.Geometry.Point3d(34.217, 41.241, 115.137);
          acRad.LeaderLength = 161.19;
          // Takes the drawing's current dimension style rather than whatever the new object
          // defaulted to.
          acRad.DimensionStyle = acCurDb.Dimstyle;

          // Add the new object to model space and update DB
          acBlkTblRec.AppendEntity(acRad);
          // Registers the appended entity with the transaction so that Commit keeps it together
          // with the model space change.
          acTrans.AddNewlyCreatedDBObject(acRad, true);

          acTrans.Commit();
        }
      }
    }

    public static string DecodeCodePageText3()
    {
      byte[] bytes = new byte[] { 97, 99, 97, 100, 46, 108, 105, 110 };
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    /// <summary>
    /// Ungated UTF-32 decode: 8 bytes give 2 characters.
    /// </summary>
    public static string DecodeUtf32Tag()
    {
      byte[] bytes = new byte[] { 60, 0, 0, 0, 62, 0, 0, 0 };
      return System.Text.Encoding.UTF32.GetString(bytes);
    }

    //importar estado de camadas
    public static void ImportLayerStateFile3()
    {
      // Reads the file name from GetLinetypeFileName2 and imports a layer state from it into the
      // active drawing's LayerStateManager. A missing file is skipped with no message. An
      // exception from ImportLayerState is shown in an alert instead of being propagated.
      Autodesk.AutoCAD.DatabaseServices.LayerStateManager acLyrStMgr;
      acLyrStMgr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

      String filename;
      filename = GetLinetypeFileName2();
      if (System.IO.File.Exists(filename))
      {
        try
        {
          acLyrStMgr.ImportLayerState(filename);
        }
        catch (System.Exception ex)
        {
          Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message);
        }
      }
    }

    /// <summary>
    /// Two single-byte values decoded through the code page from GetCodePage, with no gate.
    /// </summary>
    public static string DecodeCodePageTag()
    {
      byte[] bytes = new byte[] { 60, 62 };
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    /// <summary>
    /// Gated code-page decode: when gate 8732 is on, bytes stays null.
    /// </summary>
    public static string DecodeCodePageText4()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(8732))
      { }
        else
      bytes = new byte[] { 72, 101, 108, 108, 111, 44, 32, 87, 111, 114, 108, 100, 46 };
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    /// <summary>
    /// Decoded as UTF-8. Every byte here is below 128, so each byte is one character and the 31
    /// bytes give 31 characters. Gate 8736 controls whether the array is built.
    /// </summary>
    public static string GetObjectsSelected218Text()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(8736))
      { }
        else
      bytes = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 50, 49, 56 };
      return System.Text.Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// Gated UTF-32 decode under key 8740, following the same four-bytes-per-character rule.
    /// </summary>
    public static string DecodeUtf32Path()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(8740))
      { }
        else
      bytes = new byte[] { 67, 0, 0, 0, 58, 0, 0, 0, 47, 0, 0, 0, 65, 0, 0, 0, 117, 0, 0, 0, 116, 0, 0, 0, 111, 0, 0, 0, 67, 0, 0, 0, 65, 0, 0, 0, 68, 0, 0, 0, 47, 0, 0, 0, 70, 0, 0, 0, 111, 0, 0, 0, 110, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 47, 0, 0, 0, 98, 0, 0, 0, 105, 0, 0, 0, 103, 0, 0, 0, 102, 0, 0, 0, 111, 0, 0, 0, 110, 0, 0, 0, 116, 0, 0, 0, 46, 0, 0, 0, 115, 0, 0, 0, 104, 0, 0, 0, 120, 0, 0, 0 };
      return System.Text.Encoding.UTF32.GetString(bytes);
    }

    /// <summary>
    /// Entry point for AddRadialDimension4, which still checks its own gate.
    /// </summary>
    public static void RunThirdHelper2()
    {
      AddRadialDimension4();
    }

    public static void RunFourthHelper2()
    {
      RunTwentyThirdHelper2();
    }

    /// <summary>
    /// Ungated UTF-8 decode of five single-byte values, which gives five characters.
    /// </summary>
    public static string DecodeUtf8Label()
    {
      byte[] bytes = new byte[] { 86, 105, 101, 119, 49 };
      return System.Text.Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// Relays to ImportLayerStateFile3, which acts only when its file exists.
    /// </summary>
    public static void RunFifthHelper2()
    {
      ImportLayerStateFile3();
    }

    public static void RunSixthHelper2()
    {
      ShowCrossingSelectionCount3();
    }

    public static string DecodeUtf8Tag()
    {
      byte[] bytes = new byte[] { 60, 62 };
      return System.Text.Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// Relays to ImportLayerStateFileChecked, which differs from ImportLayerStateFile3 only in
    /// where the file name comes from.
    /// </summary>
    public static void RunSeventhHelper2()
    {
      ImportLayerStateFileChecked();
    }

    /// <summary>
    /// Two-step relay: RunSixteenthHelper2 in turn calls AddPolylineToModelSpace.
    /// </summary>
    public static void RunEighthHelper2()
    {
      RunSixteenthHelper2();
    }

    /// <summary>
    /// Relays to PurgeNamedLayer2, which only acts when gate 8744 is off.
    /// </summary>
    public static void RunNinthHelper2()
    {
      PurgeNamedLayer2();
    }

    public static string DecodeUtf8Label2()
    {
      byte[] bytes = new byte[] { 86, 105, 101, 119, 49 };
      return System.Text.Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// Selects through a crossing window between two fixed corners in the active editor without
    /// prompting for points, then reports the result in an alert.
    /// </summary>
    public static void ShowCrossingSelectionCount3()
    {
      Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
      Autodesk.AutoCAD.EditorInput.Editor acDocEd = acDoc.Editor;

      //Windows crossing selection  
      Autodesk.AutoCAD.EditorInput.PromptSelectionResult acSSPrompt;
      acSSPrompt = acDocEd.SelectCrossingWindow(new Autodesk.AutoCAD.Geometry.Point3d(197.93, 201.159, 198.242), new Autodesk.AutoCAD.Geometry.Point3d(28.137, 232.99, 55.225));

      // On OK the alert shows GetObjectCountLabel followed by the selection count; for three
      // objects the text is the label with 3 appended. Any other status, such as a cancel, shows
      // GetSelectionNoticeText instead.
      if (acSSPrompt.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
      {
        // If the prompt status is OK, objects were selected  
        Autodesk.AutoCAD.EditorInput.SelectionSet acSSet = acSSPrompt.Value;

        // Add a message box to show information about the selection  
        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectCountLabel() + acSSet.Count);
      }
      else
      {
        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionNoticeText());
      }
    }

    //importar estado de camadas
    public static void ImportLayerStateFileChecked()
    {
      // Same flow as ImportLayerStateFile3, except that the file name comes from
      // GetLinetypeFileNameUnicode. A path that does not exist does nothing.
      Autodesk.AutoCAD.DatabaseServices.LayerStateManager acLyrStMgr;
      acLyrStMgr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;

      String filename;
      filename = GetLinetypeFileNameUnicode();
      if (System.IO.File.Exists(filename))
      {
        try
        {
          acLyrStMgr.ImportLayerState(filename);
        }
        catch (System.Exception ex)
        {
          Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message);
        }
      }
    }

    /// <summary>
    /// Relays to CreateDocumentWithCircle6, whose body runs only when gate 8748 is on.
    /// </summary>
    public static void RunTenthHelper2()
    {
      CreateDocumentWithCircle6();
    }

    /// <summary>
    /// Ungated decode through Encoding.UTF7 of six single-byte values.
    /// </summary>
    public static string DecodeUtf7Text2()
    {
      byte[] bytes = new byte[] { 67, 86, 80, 79, 82, 84 };
      return System.Text.Encoding.UTF7.GetString(bytes);
    }

    public static void RunEleventhHelper2()
    {
      RunTwentyFifthHelper();
    }

    public static void RunTwelfthHelper2()
    {
      CountFilteredSelection();
    }

    public static void RunThirteenthHelper2()
    {
      ShowAngleBetweenPoints3();
    }

    public static void RunFourteenthHelper2()
    {
      RunLeaderCommand();
    }

    public static void RunFifteenthHelper2()
    {
      RunStep03();
    }

    public static void RunSixteenthHelper2()
    {
      AddPolylineToModelSpace();
    }

    public static void RunSeventeenthHelper2()
    {
      InvokeSelectStep();
    }

    /// <summary>
    /// Calls RunEleventhHelper, which has no 2 suffix and is a different member from
    /// RunEleventhHelper2.
    /// </summary>
    public static void RunEighteenthHelper2()
    {
      RunEleventhHelper();
    }

    public static void RunNineteenthHelper2()
    {
      RunStep20();
    }

    public static void RunTwentiethHelper2()
    {
      RunTableCommand();
    }

    public static void RunTwentyFirstHelper2()
    {
      ShowCrossingSelectionCount2();
    }

    public static void RunTwentySecondHelper2()
    {
      DeleteNamedView5();
    }

    /// <summary>
    /// Runs only when gate 8744 is off. Looks up the layer named by GetAbcString and erases it only
    /// if Database.Purge leaves its id in the collection, that is, only when nothing still
    /// references the layer.
    /// </summary>
    public static void PurgeNamedLayer2()
    {
      if (FeatureFlags2.FeatureGate.IsEnabled(8744))
      { }
        else
      {
        Autodesk.AutoCAD.DatabaseServices.Database acCurDb;
        acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

        using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
        {
          // Open the Layer table for read
          Autodesk.AutoCAD.DatabaseServices.LayerTable acLyrTbl;
          acLyrTbl = acTrans.GetObject(acCurDb.LayerTableId,
                                       Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;

          string sLayerName = GetAbcString();
          // When the layer is absent, the transaction is disposed without Commit, which aborts it,
          // but nothing had been changed.
          if (acLyrTbl.Has(sLayerName) == true)
          {
            Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection layerIds = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
            layerIds.Add(acLyrTbl[sLayerName]);
            // Purge edits layerIds in place and removes ids that cannot be purged. With one id
            // passed in, Count is 1 if the layer is unreferenced and 0 if it is in use.
            acCurDb.Purge(layerIds);

            if (layerIds.Count > 0)
            {
              Autodesk.AutoCAD.DatabaseServices.LayerTableRecord acLyrTblRec;
              acLyrTblRec = acTrans.GetObject(layerIds[0], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
              try
              {
                // If Erase throws, Commit is skipped and the alert shows GetErrorPrefix4 followed
                // by the message. Disposing the transaction then rolls the change back.
                acLyrTblRec.Erase(true);
                acTrans.Commit();
              }
              catch (System.Exception ex)
              {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetErrorPrefix4() + ex.Message);
              }
            }
          }
        }
      }
    }

    public static void RunTwentyThirdHelper2()
    {
      RunDrawingRoutine();
    }

    public static void RunTwentyFourthHelper2()
    {
      RunEighteenthPass();
    }

    /// <summary>
    /// Runs only when gate 8748 is on. Opens a new document from the template name returned by
    /// DecodeUtf8Template, adds one circle to its model space and then makes that document active.
    /// </summary>
    public static void CreateDocumentWithCircle6()
    {
      if (FeatureFlags2.FeatureGate.IsEnabled(8748))
      {
        // Get the document collection
        Autodesk.AutoCAD.ApplicationServices.DocumentCollection acDocMgr;
        acDocMgr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;

        // Add a new document to the collection
        Autodesk.AutoCAD.ApplicationServices.Document acDoc;
        acDoc = acDocMgr.Add(DecodeUtf8Template());

        Autodesk.AutoCAD.DatabaseServices.Database acNewDb;
        acNewDb = acDoc.Database;

        // Lock the new document
        using (Autodesk.AutoCAD.ApplicationServices.DocumentLock acLckDoc = acDoc.LockDocument())
        {
          // The transaction runs inside an explicit document lock because the new document is not
          // yet the active one. Both the lock and the transaction close before MdiActiveDocument
          // is switched.
          using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acNewDb.TransactionManager.StartTransaction())
          {
            // Open the Block table for read
            Autodesk.AutoCAD.DatabaseServices.BlockTable acBlkTbl;
            acBlkTbl = acTrans.GetObject(acNewDb.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

            // Open the Block table record Model space for write
            Autodesk.AutoCAD.DatabaseServices.BlockTableRecord acBlkTblRec;
            acBlkTblRec = acTrans.GetObject(acBlkTbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

            // Create a circle
            Autodesk.AutoCAD.DatabaseServices.Circle washer = new Autodesk.AutoCAD.DatabaseServices.Circle();
            washer.SetDatabaseDefaults();
            washer.Center = new Autodesk.AutoCAD.Geometry.Point3d(82.217, 122.21, 39.224);
            washer.Radius = 175.131;
            acBlkTblRec.AppendEntity(washer);
            acTrans.AddNewlyCreatedDBObject(washer, true);
            acTrans.Commit();
          }
        }

        // Set the new document current
        acDocMgr.MdiActiveDocument = acDoc;
      }
    }

    /// <summary>
    /// Gated UTF-32 decode: 20 bytes give 5 characters, and bytes stays null when gate 8752 is on.
    /// </summary>
    public static string DecodeUtf32Keyword()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(8752))
      { }
        else
      bytes = new byte[] { 77, 0, 0, 0, 84, 0, 0, 0, 69, 0, 0, 0, 88, 0, 0, 0, 84, 0, 0, 0 };
      return System.Text.Encoding.UTF32.GetString(bytes);
    }

    /// <summary>
    /// A default Point3d is the origin, so all three points passed to ZoomWindowAroundPointAlt are
    /// (0,0,0) and only 11.1079 is a chosen value.
    /// </summary>
    public static void RunDefaultDrawing()
    {
      ZoomWindowAroundPointAlt(new Autodesk.AutoCAD.Geometry.Point3d(), new Autodesk.AutoCAD.Geometry.Point3d(), new Autodesk.AutoCAD.Geometry.Point3d(), 11.1079);
    }

    /// <summary>
    /// Runs only when gate 8756 is on. Sets the current linetype to the one named by
    /// GetBorderLabel, loading it first if needed, then adds two circles and restores the previous
    /// current linetype before Commit.
    /// </summary>
    public static void AddScaledCircles()
    {
      if (FeatureFlags2.FeatureGate.IsEnabled(8756))
      {
        // Get the current database and start the Transaction Manager
        Autodesk.AutoCAD.DatabaseServices.Database acCurDb;
        acCurDb = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

        using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
        {
          Autodesk.AutoCAD.DatabaseServices.ObjectId acCurLtype;
          // Saves the current linetype so it can be put back after both circles are created.
          acCurLtype = acCurDb.Celtype;
          // current linetype database defaults
          acCurDb.Ltscale = 146.26;

          // check to see if the linetype is loaded, if not load it from the linetype file
          Autodesk.AutoCAD.DatabaseServices.LinetypeTable acLinTbl;
          // The Ltscale set just above applies to the whole drawing and, unlike Celtype, is not
          // restored, so it stays after Commit.
          acLinTbl = acTrans.GetObject(acCurDb.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LinetypeTable;

          string sLtypeName = GetBorderLabel();
          // Loads the linetype from the file named by GetLispFileName only when the table lacks
          // it. Without this the indexer on the next assignment would not find the name.
          if (acLinTbl.Has(sLtypeName) == false)
            acCurDb.LoadLineTypeFile(sLtypeName, GetLispFileName());

          // From here on, SetDatabaseDefaults on new entities picks up this linetype.
          acCurDb.Celtype = acLinTbl[sLtypeName];

          Autodesk.AutoCAD.DatabaseServices.BlockTable acBlkTbl;
          acBlkTbl = acTrans.GetObject(acCurDb.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

          Autodesk.AutoCAD.DatabaseServices.BlockTableRecord acBlkTblRec;
          acBlkTblRec = acTrans.GetObject(acBlkTbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

          Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
          circle.SetDatabaseDefaults();
          circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(103.212, 241.95, 160.101);
          circle.Radius = 88.35;
          // The effective dash scale is the global Ltscale times the entity scale: 146.26 × 52.3 ≈
          // 7649.4 for this circle. circle2 keeps whatever entity scale SetDatabaseDefaults gave
          // it.
          circle.LinetypeScale = 52.3;
          acBlkTblRec.AppendEntity(circle);
          acTrans.AddNewlyCreatedDBObject(circle, true);

          // create another circle that uses byLayer
          Autodesk.AutoCAD.DatabaseServices.Circle circle2 = new Autodesk.AutoCAD.DatabaseServices.Circle();
          circle2.SetDatabaseDefaults();
          circle2.Center = new Autodesk.AutoCAD.Geometry.Point3d(254.125, 24.173, 41.69);
          circle2.Radius = 134.52;
          acBlkTblRec.AppendEntity(circle2);
          acTrans.AddNewlyCreatedDBObject(circle2, true);

          // reset db.Celtype
          acCurDb.Celtype = acCurLtype;
          // Celtype is restored only after both circles have already taken the loaded linetype
          // through SetDatabaseDefaults. Restoring it earlier would change what circle2 receives.
          acTrans.Commit();
        }
      }
    }

    /// <summary>
    /// Chains through RunEleventhHelper2 to RunTwentyFifthHelper.
    /// </summary>
    public static void RunTwentyFifthHelper2()
    {
      RunEleventhHelper2();
    }

    public static void RunTwentySixthHelper2()
    {
      RunDdcStep();
    }

    /// <summary>
    /// Same bytes as DecodeCodePageText2, decoded through the same code page lookup.
    /// </summary>
    public static string DecodeCodePageText5()
    {
      byte[] bytes = new byte[] { 97, 99, 97, 100, 46, 100, 119, 116 };
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    public static string DecodeCodePageText6()
    {
      byte[] bytes = new byte[] { 65, 66, 67 };
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    /// <summary>
    /// Runs only when gate 8760 is on. Checks the View table for the name from GetViewLabel and, if
    /// it is absent, adds a view record named by GetViewName and makes that view current. When the
    /// view already exists, the transaction ends without Commit, and nothing is lost because
    /// nothing was written.
    /// </summary>
    public static void AddNamedView()
    {
      if (FeatureFlags2.FeatureGate.IsEnabled(8760))
      {
        Autodesk.AutoCAD.ApplicationServices.Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
        Autodesk.AutoCAD.DatabaseServices.Database acCurDb = acDoc.Database;

        using (Autodesk.AutoCAD.DatabaseServices.Transaction acTrans = acCurDb.TransactionManager.StartTransaction())
        {
          // Open the View table for read
          Autodesk.AutoCAD.DatabaseServices.ViewTable acViewTbl;
          acViewTbl = acTrans.GetObject(acCurDb.ViewTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.ViewTable;

          // See if the view exists 
          if (!acViewTbl.Has(GetViewLabel()))
          {
            // Open the View table for write
            acViewTbl.UpgradeOpen();
            // The UpgradeOpen just above is needed because the table was opened ForRead and Add
            // requires write access.
            Autodesk.AutoCAD.DatabaseServices.ViewTableRecord newView;
            newView = new Autodesk.AutoCAD.DatabaseServices.ViewTableRecord();

            newView.Name = GetViewName();

            // Add the new view to the View table

            acViewTbl.Add(newView);
            acTrans.AddNewlyCreatedDBObject(newView, true);

            // Make the new view current
            acDoc.Editor.SetCurrentView(newView);
            // SetCurrentView runs before Commit, while the new record is still held by the open
            // transaction.
            acTrans.Commit();
          }
        }
      }
    }

    public static void RunTwentySeventhHelper()
    {
      SetTextStyleFonts5();
    }

    public static void RunTwentyEighthHelper()
    {
      RunK7oAlias();
    }

    /// <summary>
    /// Ungated UTF-7 decode of three single-byte values.
    /// </summary>
    public static string DecodeUtf7Letters()
    {
      byte[] bytes = new byte[] { 65, 66, 67 };
      return System.Text.Encoding.UTF7.GetString(bytes);
    }

    /// <summary>
    /// Ungated code-page decode of three bytes through the code page returned by GetCodePage.
    /// </summary>
    public static string DecodeCodePageTag2()
    {
      byte[] bytes = new byte[] { 60, 111, 114 };
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }

  }
}
