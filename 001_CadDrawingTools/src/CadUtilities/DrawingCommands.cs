/*
 * Adds entities to the active AutoCAD drawing, counts filtered selections, manages layer states
 * and the current linetype, and builds label strings for its messages. Most RunXxxStep methods
 * only forward to one other method of the class, and RunRhtStep forwards twice. Each entity method
 * starts a transaction on the active document's database, opens model space for write, appends one
 * entity, registers it with the transaction and commits. Each count method builds a two-entry
 * selection filter, prompts the user and shows an alert with a label plus the count, or a fallback
 * text. Many members first check FeatureFlags.FeatureGate.IsEnabled with a numeric id, and which
 * branch does the work differs from method to method.
 */
namespace CadUtilities;

using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

public partial class DrawingCommands : IComparable<DrawingCommands>
{
   public static void RunKvjStep()
   {
      // Forwards to ListLayerNames with no extra work.
      ListLayerNames ();
   }

   public static void RunM5xStep()
   {
      RunHatchTask ();
   }

   /// <summary>
   /// The 26-byte array is created and bytes 0 to 12 are filled only in the else branch of the
   /// check on gate 23092. Bytes 13 to 25 are written after the branch, and the whole array is
   /// decoded with the encoding for the code page that FeatureGate.GetCodePage(84) returns.
   /// </summary>
   public static string GetLabelText()
   {
      byte[] bytes = default;
      
      if (FeatureFlags.FeatureGate.IsEnabled( 23092) )
      {
         
      }
      else 
      {
         bytes = new byte[26];
         bytes[0] = 67;
         bytes[1] = 0;
         bytes[2] = 111;
         bytes[3] = 0;
         bytes[4] = 108;
         bytes[5] = 0;
         bytes[6] = 111;
         bytes[7] = 0;
         bytes[8] = 114;
         bytes[9] = 0;
         bytes[10] = 76;
         bytes[11] = 0;
         bytes[12] = 105;
      }
      bytes[13] = 0;
      bytes[14] = 110;
      bytes[15] = 0;
      bytes[16] = 101;
      bytes[17] = 0;
      bytes[18] = 116;
      bytes[19] = 0;
      bytes[20] = 121;
      bytes[21] = 0;
      bytes[22] = 112;
      bytes[23] = 0;
      bytes[24] = 101;
      bytes[25] = 0;
      return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(84)).GetString(bytes);
   }

   /// <summary>
   /// Writes the same bytes in the same two stages as GetLabelText and decodes them with the same
   /// code page lookup. Only the gate id differs (23096).
   /// </summary>
   public static string GetAltLabelText()
   {
      byte[] bytes = default;
      
      if (FeatureFlags.FeatureGate.IsEnabled( 23096) )
      {
         
      }
      else 
      {
         bytes = new byte[26];
         bytes[0] = 67;
         bytes[1] = 0;
         bytes[2] = 111;
         bytes[3] = 0;
         bytes[4] = 108;
         bytes[5] = 0;
         bytes[6] = 111;
         bytes[7] = 0;
         bytes[8] = 114;
         bytes[9] = 0;
         bytes[10] = 76;
         bytes[11] = 0;
         bytes[12] = 105;
      }
      bytes[13] = 0;
      bytes[14] = 110;
      bytes[15] = 0;
      bytes[16] = 101;
      bytes[17] = 0;
      bytes[18] = 116;
      bytes[19] = 0;
      bytes[20] = 121;
      bytes[21] = 0;
      bytes[22] = 112;
      bytes[23] = 0;
      bytes[24] = 101;
      bytes[25] = 0;
      return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(84)).GetString(bytes);
   }

   public static void RunM05Step()
   {
      AddMTextToModelSpace ();
   }

   public static void RunVwyStep()
   {
      AddHatchedShapes ();
   }

   /// <summary>
   /// Does its work only when gate 23100 is enabled; otherwise it returns without touching the
   /// drawing.
   /// </summary>
   public static void AddPointEntity2()
   {
      if (FeatureFlags.FeatureGate.IsEnabled( 23100) )
      {
         Database database = Application.DocumentManager.MdiActiveDocument.Database;
         // The using block disposes the transaction, so any exception before Commit leaves the
         // database unchanged.
         using (Transaction transaction = database.TransactionManager.StartTransaction())
         {
            // Read access to the block table is enough, because only the model space record is
            // changed, and AppendEntity needs that record open for write.
            BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) 
               as BlockTable;
            BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], 
               OpenMode.ForWrite) as BlockTableRecord;
            DBPoint point = new DBPoint(new Point3d(172.11, 120.232, 2.202));
            point.SetDatabaseDefaults();
            modelSpace.AppendEntity(point);
            // Registering the new point with the transaction makes the transaction own it. The
            // point is committed or discarded along with the other changes.
            transaction.AddNewlyCreatedDBObject(point, true);
            // Pdmode and Pdsize are database-wide header values. They change how every point in
            // the drawing is displayed, not only this one.
            database.Pdmode = 34;
            database.Pdsize = 153.134;
            transaction.Commit();
         }
      }
   }

   /// <summary>
   /// Creates the 56-byte array and fills bytes 0 to 27 only when gate 23104 is disabled. Bytes 28
   /// to 55 are filled after the branch, then the array is decoded with the code page from
   /// GetCodePage(84). CountSelectedEntitiesB puts this text in front of the count.
   /// </summary>
   public static string GetSelectedCountLabel()
   {
      byte[] bytes = default;
      
      if (FeatureFlags.FeatureGate.IsEnabled( 23104) )
      {
         
      }
      else 
      {
         bytes = new byte[56];
         bytes[0] = 78;
         bytes[1] = 0;
         bytes[2] = 117;
         bytes[3] = 0;
         bytes[4] = 109;
         bytes[5] = 0;
         bytes[6] = 98;
         bytes[7] = 0;
         bytes[8] = 101;
         bytes[9] = 0;
         bytes[10] = 114;
         bytes[11] = 0;
         bytes[12] = 32;
         bytes[13] = 0;
         bytes[14] = 111;
         bytes[15] = 0;
         bytes[16] = 102;
         bytes[17] = 0;
         bytes[18] = 32;
         bytes[19] = 0;
         bytes[20] = 111;
         bytes[21] = 0;
         bytes[22] = 98;
         bytes[23] = 0;
         bytes[24] = 106;
         bytes[25] = 0;
         bytes[26] = 101;
         bytes[27] = 0;
      }
      bytes[28] = 99;
      bytes[29] = 0;
      bytes[30] = 116;
      bytes[31] = 0;
      bytes[32] = 115;
      bytes[33] = 0;
      bytes[34] = 32;
      bytes[35] = 0;
      bytes[36] = 115;
      bytes[37] = 0;
      bytes[38] = 101;
      bytes[39] = 0;
      bytes[40] = 108;
      bytes[41] = 0;
      bytes[42] = 101;
      bytes[43] = 0;
      bytes[44] = 99;
      bytes[45] = 0;
      bytes[46] = 116;
      bytes[47] = 0;
      bytes[48] = 101;
      bytes[49] = 0;
      bytes[50] = 100;
      bytes[51] = 0;
      bytes[52] = 58;
      bytes[53] = 0;
      bytes[54] = 32;
      bytes[55] = 0;
      return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(84)).GetString(bytes);
   }

   public static void RunHbaStep()
   {
      CountFilteredEntities ();
   }

   /// <summary>
   /// Builds a fixed five-byte array with no gate check and decodes it with the code page that
   /// GetCodePage(0) returns.
   /// </summary>
   public static string GetDelimiterText()
   {
      byte[] bytes = new byte[5];
      bytes[0] = 42;
      bytes[1] = 84;
      bytes[2] = 104;
      bytes[3] = 101;
      bytes[4] = 42;
      return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(bytes);
   }

   public static void RunFk1Step()
   {
      // Forwards to CountSelectedEntities.
      CountSelectedEntities ();
   }

   public static void RunYs3Step()
   {
      ShowLayerNamesAlternate ();
   }

   public static void RunCqmStep()
   {
      ShowLayerNamesLabelled ();
   }

   public static void RunZqgStep()
   {
      DeleteNamedLayerState ();
   }

   public static void RunWwfStep()
   {
      AddPointEntity ();
   }

   /// <summary>
   /// Unlike the point and dimension methods, this one does its work only when gate 23108 is
   /// disabled.
   /// </summary>
   public static void AddRotatedPolyline()
   {
      if (FeatureFlags.FeatureGate.IsEnabled( 23108) )
      {
         
      }
      else 
      {
         // The document is kept as well as its database because the rotation below needs the
         // editor's current UCS.
         Document document = Application.DocumentManager.MdiActiveDocument;
         Database database = document.Database;
         using (Transaction transaction = database.TransactionManager.StartTransaction())
         {
            BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) 
               as BlockTable;
            BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], 
               OpenMode.ForWrite) as BlockTableRecord;
            Polyline polyline = new Polyline();
            polyline.SetDatabaseDefaults();
            // The three values after each point are bulge, start width and end width for the
            // segment that starts at that vertex. Indices 0 to 5 append the vertices in order.
            polyline.AddVertexAt(0, new Point2d(19.242, 254.221), 213.232, 48.76, 231.192);
            polyline.AddVertexAt(1, new Point2d(81.42, 133.213), 21.109, 74.121, 56.175);
            polyline.AddVertexAt(2, new Point2d(95.239, 69.199), 87.12, 33.8, 248.247);
            polyline.AddVertexAt(3, new Point2d(14.8, 211.85), 235.215, 81.236, 197.169);
            polyline.AddVertexAt(4, new Point2d(217.12, 247.28), 133.202, 139.21, 138.148);
            polyline.AddVertexAt(5, new Point2d(121.148, 15.153), 14.145, 184.43, 223.199);
            // Closing adds a segment from vertex 5 back to vertex 0, and that segment uses vertex
            // 5's bulge and widths.
            polyline.Closed = true;
            CoordinateSystem3d ucs = document.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d;
            // Matrix3d.Rotation takes radians, so 254.7858 is about 40.55 full turns. After
            // removing 40 turns (251.3274) the net rotation is about 3.4584 rad, or 198.2 degrees,
            // about the UCS Z axis through the given point.
            polyline.TransformBy(Matrix3d.Rotation(254.7858, ucs.Zaxis, 
               new Point3d(28.54, 2.192, 129.115)));
            modelSpace.AppendEntity(polyline);
            transaction.AddNewlyCreatedDBObject(polyline, true);
            transaction.Commit();
         }
      }
   }

   /// <summary>
   /// Needs no transaction, because LayerStateManager acts directly on the database. The state is
   /// deleted only when HasLayerState finds the name, so an absent name is a no-op.
   /// </summary>
   public static void DeleteLayerStateA()
   {
      LayerStateManager manager = Application.DocumentManager.MdiActiveDocument.Database.
         LayerStateManager;
      string name = GetColorLinetypeName();
      if (manager.HasLayerState(name))
      {
         manager.DeleteLayerState(name);
      }
   }

   /// <summary>
   /// Same steps as DeleteLayerStateA, also using GetColorLinetypeName for the name. RunAygStep
   /// calls this one.
   /// </summary>
   public static void DeleteLayerStateB()
   {
      LayerStateManager manager = Application.DocumentManager.MdiActiveDocument.Database.
         LayerStateManager;
      string name = GetColorLinetypeName();
      if (manager.HasLayerState(name))
      {
         manager.DeleteLayerState(name);
      }
   }

   public static void RunP9oStep()
   {
      AddAlignedDimension ();
   }

   /// <summary>
   /// Encoding.UTF32 reads four little-endian bytes per code unit, so the 60 bytes give 15 units.
   /// Bytes 0 to 29 are set only when gate 23112 is disabled. The split falls inside the eighth
   /// unit (bytes 28 to 31), so two of its bytes come from each stage.
   /// </summary>
   public static string GetUtf32Label()
   {
      byte[] bytes = default;
      
      if (FeatureFlags.FeatureGate.IsEnabled( 23112) )
      {
         
      }
      else 
      {
         bytes = new byte[60];
         bytes[0] = 84;
         bytes[1] = 0;
         bytes[2] = 0;
         bytes[3] = 0;
         bytes[4] = 104;
         bytes[5] = 0;
         bytes[6] = 0;
         bytes[7] = 0;
         bytes[8] = 101;
         bytes[9] = 0;
         bytes[10] = 0;
         bytes[11] = 0;
         bytes[12] = 32;
         bytes[13] = 0;
         bytes[14] = 0;
         bytes[15] = 0;
         bytes[16] = 118;
         bytes[17] = 0;
         bytes[18] = 0;
         bytes[19] = 0;
         bytes[20] = 97;
         bytes[21] = 0;
         bytes[22] = 0;
         bytes[23] = 0;
         bytes[24] = 108;
         bytes[25] = 0;
         bytes[26] = 0;
         bytes[27] = 0;
         bytes[28] = 117;
         bytes[29] = 0;
      }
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
   /// Creates the 13-byte array and fills bytes 0 to 6 only when gate 23116 is disabled. Bytes 7 to
   /// 12 are filled after the branch, and the whole array is decoded as UTF-7.
   /// </summary>
   public static string GetUtf7Label()
   {
      byte[] bytes = default;
      
      if (FeatureFlags.FeatureGate.IsEnabled( 23116) )
      {
         
      }
      else 
      {
         bytes = new byte[13];
         bytes[0] = 43;
         bytes[1] = 65;
         bytes[2] = 67;
         bytes[3] = 111;
         bytes[4] = 45;
         bytes[5] = 84;
         bytes[6] = 104;
      }
      bytes[7] = 101;
      bytes[8] = 43;
      bytes[9] = 65;
      bytes[10] = 67;
      bytes[11] = 111;
      bytes[12] = 45;
      return Encoding.UTF7.GetString(bytes);
   }

   /// <summary>
   /// Holds the same bytes as GetEndMarkerTextB but decodes them with the code page from
   /// GetCodePage(0) instead of UTF-7. Bytes 0 to 6 are set only when gate 23120 is disabled.
   /// </summary>
   public static string GetEndMarkerText()
   {
      byte[] bytes = default;
      
      if (FeatureFlags.FeatureGate.IsEnabled( 23120) )
      {
         
      }
      else 
      {
         bytes = new byte[13];
         bytes[0] = 66;
         bytes[1] = 101;
         bytes[2] = 102;
         bytes[3] = 111;
         bytes[4] = 114;
         bytes[5] = 101;
         bytes[6] = 32;
      }
      bytes[7] = 101;
      bytes[8] = 120;
      bytes[9] = 116;
      bytes[10] = 101;
      bytes[11] = 110;
      bytes[12] = 100;
      return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(bytes);
   }

   /// <summary>
   /// Runs only when gate 23124 is enabled.
   /// </summary>
   public static void AddAlignedDimension2()
   {
      if (FeatureFlags.FeatureGate.IsEnabled( 23124) )
      {
         Database database = Application.DocumentManager.MdiActiveDocument.Database;
         using (Transaction transaction = database.TransactionManager.StartTransaction())
         {
            BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) 
               as BlockTable;
            BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], 
               OpenMode.ForWrite) as BlockTableRecord;
            AlignedDimension dimension = new AlignedDimension();
            dimension.SetDatabaseDefaults();
            // XLine1Point and XLine2Point are the two measured origins, and DimLinePoint sets
            // where the dimension line is placed.
            dimension.XLine1Point = new Point3d(66.98, 23.147, 159.62);
            dimension.XLine2Point = new Point3d(15.196, 236.86, 58.41);
            dimension.DimLinePoint = new Point3d(230.24, 10.127, 74.213);
            // Takes the database's current dimension style id, so the result follows whatever
            // style is current when the command runs.
            dimension.DimensionStyle = database.Dimstyle;
            // Setting DimensionText replaces the default measured text with the string returned
            // for id 71103.
            dimension.DimensionText = FeatureFlags.FeatureGate.GetString(71103);
            modelSpace.AppendEntity(dimension);
            transaction.AddNewlyCreatedDBObject(dimension, true);
            transaction.Commit();
         }
      }
   }

   /// <summary>
   /// Same steps as AddPointEntity2 with another position and size, gated on 23128. Because Pdmode
   /// and Pdsize are database-wide, whichever of the two runs last decides the size for all points.
   /// </summary>
   public static void AddSecondPointEntity()
   {
      if (FeatureFlags.FeatureGate.IsEnabled( 23128) )
      {
         Database database = Application.DocumentManager.MdiActiveDocument.Database;
         using (Transaction transaction = database.TransactionManager.StartTransaction())
         {
            BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) 
               as BlockTable;
            BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], 
               OpenMode.ForWrite) as BlockTableRecord;
            DBPoint point = new DBPoint(new Point3d(138.79, 199.33, 80.96));
            point.SetDatabaseDefaults();
            modelSpace.AppendEntity(point);
            transaction.AddNewlyCreatedDBObject(point, true);
            database.Pdmode = 34;
            database.Pdsize = 135.25;
            transaction.Commit();
         }
      }
   }

   /// <summary>
   /// Entries in a SelectionFilter array are ANDed, so an entity must match both the group-31 value
   /// and the 1001 xdata application name.
   /// </summary>
   public static void CountSelectedEntitiesA()
   {
      Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
      TypedValue[] values = new TypedValue[2];
      // SetValue takes the value first and the array index second.
      values.SetValue(new TypedValue(31, GetWildcardPattern()), 0);
      values.SetValue(new TypedValue(1001, GetAppName()), 1);
      SelectionFilter filter = new SelectionFilter(values);
      // GetSelection lets the user pick objects interactively, but only entities that pass the
      // filter are kept in the result.
      PromptSelectionResult result = editor.GetSelection(filter);
      // Only PromptStatus.OK shows a count. Any other status falls through to the alert text for
      // id 71110.
      if (result.Status == PromptStatus.OK)
      {
         SelectionSet selection = result.Value;
         // The count is appended after the label with no separator of its own, so spacing depends
         // on the label text.
         Application.ShowAlertDialog(GetSelectionCountLabel() + selection.Count.ToString());
         return;
      }
      Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71110));
   }

   /// <summary>
   /// Matches on group code 0, the entity type name from GetCircleName, and on the application name
   /// from GetAppName. Other statuses show the text for id 71111.
   /// </summary>
   public static void CountSelectedEntitiesB()
   {
      Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
      TypedValue[] values = new TypedValue[2];
      values.SetValue(new TypedValue(0, GetCircleName()), 0);
      values.SetValue(new TypedValue(1001, GetAppName()), 1);
      SelectionFilter filter = new SelectionFilter(values);
      PromptSelectionResult result = editor.GetSelection(filter);
      if (result.Status == PromptStatus.OK)
      {
         SelectionSet selection = result.Value;
         Application.ShowAlertDialog(GetSelectedCountLabel() + selection.Count.ToString());
         return;
      }
      Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71111));
   }

   /// <summary>
   /// Same flow as CountSelectedEntitiesB, but the type name comes from GetFilterTypeName, the
   /// label from GetSelectionCountMessage, and the fallback text from id 71112.
   /// </summary>
   public static void CountSelectedEntitiesC()
   {
      Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
      TypedValue[] values = new TypedValue[2];
      values.SetValue(new TypedValue(0, GetFilterTypeName()), 0);
      values.SetValue(new TypedValue(1001, GetAppName()), 1);
      SelectionFilter filter = new SelectionFilter(values);
      PromptSelectionResult result = editor.GetSelection(filter);
      if (result.Status == PromptStatus.OK)
      {
         SelectionSet selection = result.Value;
         Application.ShowAlertDialog(GetSelectionCountMessage() + selection.Count.ToString());
         return;
      }
      Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71112));
   }

   public static void RunIilStep()
   {
      ShowDistanceResult ();
   }

   public static void RunDpeStep()
   {
      AddPointEntity2 ();
   }

   public static void RunEfvStep()
   {
      AddRotatedPolyline ();
   }

   /// <summary>
   /// Both entries are ANDed as in the other count methods, here with group codes 10 and 141. The
   /// fallback alert uses id 71113.
   /// </summary>
   public static void CountSelectedEntitiesD()
   {
      Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
      TypedValue[] values = new TypedValue[2];
      values.SetValue(new TypedValue(10, GetWildcardPatternUtf7()), 0);
      values.SetValue(new TypedValue(141, GetTestWildcardPattern()), 1);
      SelectionFilter filter = new SelectionFilter(values);
      PromptSelectionResult result = editor.GetSelection(filter);
      if (result.Status == PromptStatus.OK)
      {
         SelectionSet selection = result.Value;
         Application.ShowAlertDialog(GetSelectionCountLabelUtf16() + selection.Count.ToString());
         return;
      }
      Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71113));
   }

   public static void RunLs4Step()
   {
      // Forwards to RunSelectionCountTask.
      RunSelectionCountTask ();
   }

   /// <summary>
   /// Decodes a fixed six-byte array as UTF-7, with no gate check.
   /// </summary>
   public static string GetShapeKeyword()
   {
      byte[] bytes = new byte[6];
      bytes[0] = 67;
      bytes[1] = 105;
      bytes[2] = 114;
      bytes[3] = 99;
      bytes[4] = 108;
      bytes[5] = 101;
      return Encoding.UTF7.GetString(bytes);
   }

   public static void RunAygStep()
   {
      DeleteLayerStateB ();
   }

   /// <summary>
   /// The linetype table is opened only for read, because only the record id is needed.
   /// </summary>
   public static void SetCurrentLinetype()
   {
      Database database = Application.DocumentManager.MdiActiveDocument.Database;
      using (Transaction transaction = database.TransactionManager.StartTransaction())
      {
         LinetypeTable linetypes = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead) 
            as LinetypeTable;
         string name = GetCenterName();
         // Celtype is set and the transaction committed only when the table has the name.
         // Otherwise the transaction is disposed without a commit and the current linetype stays
         // as it was.
         if (linetypes.Has(name))
         {
            database.Celtype = linetypes[name];
            transaction.Commit();
         }
      }
   }

   /// <summary>
   /// Decodes 28 bytes as UTF-8. Bytes 0 to 13 are filled only when gate 23132 is disabled, and
   /// bytes 14 to 27 always.
   /// </summary>
   public static string GetUtf8Label()
   {
      byte[] bytes = default;
      
      if (FeatureFlags.FeatureGate.IsEnabled( 23132) )
      {
         
      }
      else 
      {
         bytes = new byte[28];
         bytes[0] = 78;
         bytes[1] = 117;
         bytes[2] = 109;
         bytes[3] = 98;
         bytes[4] = 101;
         bytes[5] = 114;
         bytes[6] = 32;
         bytes[7] = 111;
         bytes[8] = 102;
         bytes[9] = 32;
         bytes[10] = 111;
         bytes[11] = 98;
         bytes[12] = 106;
         bytes[13] = 101;
      }
      bytes[14] = 99;
      bytes[15] = 116;
      bytes[16] = 115;
      bytes[17] = 32;
      bytes[18] = 115;
      bytes[19] = 101;
      bytes[20] = 108;
      bytes[21] = 101;
      bytes[22] = 99;
      bytes[23] = 116;
      bytes[24] = 101;
      bytes[25] = 100;
      bytes[26] = 58;
      bytes[27] = 32;
      return Encoding.UTF8.GetString(bytes);
   }

   /// <summary>
   /// Decodes 94 bytes as UTF-7. Bytes 0 to 46 are filled only when gate 23136 is disabled, and
   /// bytes 47 to 93 after the branch.
   /// </summary>
   public static string GetUtf7LongLabel()
   {
      byte[] bytes = default;
      
      if (FeatureFlags.FeatureGate.IsEnabled( 23136) )
      {
         
      }
      else 
      {
         bytes = new byte[94];
         bytes[0] = 43;
         bytes[1] = 65;
         bytes[2] = 72;
         bytes[3] = 115;
         bytes[4] = 65;
         bytes[5] = 101;
         bytes[6] = 119;
         bytes[7] = 66;
         bytes[8] = 99;
         bytes[9] = 45;
         bytes[10] = 72;
         bytes[11] = 49;
         bytes[12] = 46;
         bytes[13] = 53;
         bytes[14] = 120;
         bytes[15] = 43;
         bytes[16] = 65;
         bytes[17] = 68;
         bytes[18] = 115;
         bytes[19] = 45;
         bytes[20] = 32;
         bytes[21] = 66;
         bytes[22] = 105;
         bytes[23] = 103;
         bytes[24] = 32;
         bytes[25] = 116;
         bytes[26] = 101;
         bytes[27] = 120;
         bytes[28] = 116;
         bytes[29] = 43;
         bytes[30] = 65;
         bytes[31] = 72;
         bytes[32] = 48;
         bytes[33] = 65;
         bytes[34] = 88;
         bytes[35] = 65;
         bytes[36] = 45;
         bytes[37] = 65;
         bytes[38] = 50;
         bytes[39] = 43;
         bytes[40] = 65;
         bytes[41] = 68;
         bytes[42] = 115;
         bytes[43] = 45;
         bytes[44] = 32;
         bytes[45] = 111;
         bytes[46] = 118;
      }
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
      return Encoding.UTF7.GetString(bytes);
   }

   /// <summary>
   /// Bytes are identical to GetEndMarkerText, but here the array is decoded as UTF-7 and the gate
   /// id is 23140.
   /// </summary>
   public static string GetEndMarkerTextB()
   {
      byte[] bytes = default;
      
      if (FeatureFlags.FeatureGate.IsEnabled( 23140) )
      {
         
      }
      else 
      {
         bytes = new byte[13];
         bytes[0] = 66;
         bytes[1] = 101;
         bytes[2] = 102;
         bytes[3] = 111;
         bytes[4] = 114;
         bytes[5] = 101;
         bytes[6] = 32;
      }
      bytes[7] = 101;
      bytes[8] = 120;
      bytes[9] = 116;
      bytes[10] = 101;
      bytes[11] = 110;
      bytes[12] = 100;
      return Encoding.UTF7.GetString(bytes);
   }

   /// <summary>
   /// The 20 bytes give five UTF-32 code units. Bytes 0 to 9 are set only when gate 23144 is
   /// disabled, so the third unit (bytes 8 to 11) spans both stages.
   /// </summary>
   public static string GetUtf32ShortLabel()
   {
      byte[] bytes = default;
      
      if (FeatureFlags.FeatureGate.IsEnabled( 23144) )
      {
         
      }
      else 
      {
         bytes = new byte[20];
         bytes[0] = 42;
         bytes[1] = 0;
         bytes[2] = 0;
         bytes[3] = 0;
         bytes[4] = 84;
         bytes[5] = 0;
         bytes[6] = 0;
         bytes[7] = 0;
         bytes[8] = 104;
         bytes[9] = 0;
      }
      bytes[10] = 0;
      bytes[11] = 0;
      bytes[12] = 101;
      bytes[13] = 0;
      bytes[14] = 0;
      bytes[15] = 0;
      bytes[16] = 42;
      bytes[17] = 0;
      bytes[18] = 0;
      bytes[19] = 0;
      return Encoding.UTF32.GetString(bytes);
   }

   public static void RunR8gStep()
   {
      // Forwards to AddAlignedDimension2, which does nothing unless gate 23124 is enabled.
      AddAlignedDimension2 ();
   }

   public static void RunUejStep()
   {
      RunSample09 ();
   }

   public static void RunHgmStep()
   {
      RunSplineTask ();
   }

   public static void RunDtwStep()
   {
      // Forwards to AddSecondPointEntity, which is gated on 23128.
      AddSecondPointEntity ();
   }

   public static void RunHymStep()
   {
      CountSelectedEntitiesC ();
   }

   public static void RunRhtStep()
   {
      // Goes through RunWwfStep, which in turn calls AddPointEntity, so both entry points give the
      // same result.
      RunWwfStep ();
   }

   public static void RunNtHStep()
   {
      // Forwards to SetCurrentLinetype, which changes nothing when the linetype name is not in the
      // table.
      SetCurrentLinetype ();
   }
}
