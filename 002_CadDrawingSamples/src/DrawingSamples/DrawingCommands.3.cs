/*
 * A partial command class that draws sample entities into an AutoCAD drawing and builds short
 * strings from byte arrays. Each drawing method takes the active document's database, starts a
 * transaction and opens model space for writing. It then creates, configures and appends entities,
 * registers each one with the transaction, and commits. Most bodies run only on one side of a
 * `FeatureGate.IsEnabled` check: some when the key is enabled, others when it is disabled. The
 * string helpers copy two byte chunks into one fixed-size buffer and decode it, and the results
 * feed the drawing and selection methods. The remaining `Run*Command` methods only forward to
 * other methods of the class.
 */
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ServiceModel;
namespace DrawingSamples {
   public partial class DrawingCommands {
      /// <summary>
      /// Builds one associative hatch with two loops. The outer loop is an arc closed by its chord.
      /// The second loop is a separate circle. The hatch is evaluated only after both loops are
      /// attached.
      /// </summary>
      public static void DrawHatchedArcAndCircle() {
         // The drawing runs only when this key is enabled; otherwise the method does nothing.
         if (FeatureFlags2.FeatureGate.IsEnabled(30120))        {
            Autodesk.AutoCAD.DatabaseServices.Database db_0 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            // Nothing reaches the drawing unless `Commit` is called; disposing an uncommitted
            // transaction aborts every change made inside it.
            using(Autodesk.AutoCAD.DatabaseServices.Transaction trans_0 = db_0.TransactionManager.StartTransaction()){
               Autodesk.AutoCAD.DatabaseServices.BlockTable bt_0 = trans_0.GetObject(db_0.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
               // Model space must be opened `ForWrite`, because `AppendEntity` modifies the block
               // table record.
               Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr_0 = trans_0.GetObject(bt_0[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
               // The arguments are the center, the radius, and the start and end angles in
               // radians, measured counterclockwise.
               Autodesk.AutoCAD.DatabaseServices.Arc arc_0 = new Autodesk.AutoCAD.DatabaseServices.Arc(new Autodesk.AutoCAD.Geometry.Point3d(72.172, 137.233, 0.0), 167.62, 194.23, 145.141593);
               arc_0.SetDatabaseDefaults();
               btr_0.AppendEntity(arc_0);
               trans_0.AddNewlyCreatedDBObject(arc_0, true);
               // The line joins the arc's two endpoints so that arc plus chord form a closed
               // boundary, which a hatch loop needs.
               Autodesk.AutoCAD.DatabaseServices.Line line_0 = new Autodesk.AutoCAD.DatabaseServices.Line(arc_0.StartPoint, arc_0.EndPoint);
               line_0.SetDatabaseDefaults();
               btr_0.AppendEntity(line_0);
               trans_0.AddNewlyCreatedDBObject(line_0, true);
               // Loops are given as object IDs, so both boundary entities must already be in the
               // database before they are added here.
               Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection objectIdCollection_5 = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
               objectIdCollection_5.Add(arc_0.ObjectId);
               objectIdCollection_5.Add(line_0.ObjectId);
               Autodesk.AutoCAD.DatabaseServices.Hatch hatch_0 = new Autodesk.AutoCAD.DatabaseServices.Hatch();
               // The hatch is appended and registered before it is configured, so that its
               // associative loops can link to entities in the same database.
               btr_0.AppendEntity(hatch_0);
               trans_0.AddNewlyCreatedDBObject(hatch_0, true);
               hatch_0.SetDatabaseDefaults();
               hatch_0.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, GetHatchPatternName3() );
               // With associativity on, the hatch is tied to the boundary object IDs and updates
               // when those entities are edited.
               hatch_0.Associative = true;
               hatch_0.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, objectIdCollection_5);
               Autodesk.AutoCAD.DatabaseServices.Circle circle_3 = new Autodesk.AutoCAD.DatabaseServices.Circle();
               circle_3.SetDatabaseDefaults();
               circle_3.Center = new Autodesk.AutoCAD.Geometry.Point3d(2.11, 157.129, 0.0);
               circle_3.Radius = 214.19;
               btr_0.AppendEntity(circle_3);
               trans_0.AddNewlyCreatedDBObject(circle_3, true);
               // The collection is reused, so it is cleared first; otherwise the second loop would
               // also contain the arc and the line.
               objectIdCollection_5.Clear();
               objectIdCollection_5.Add(circle_3.ObjectId);
               hatch_0.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, objectIdCollection_5);
               // `EvaluateHatch` computes the fill from every loop appended so far, so it has to
               // come after the last `AppendLoop`.
               hatch_0.EvaluateHatch(true);
               trans_0.Commit();
            }
         }
      }
      /// <summary>
      /// Like the other `Run*Command` methods, this only forwards to another method and adds no
      /// logic of its own.
      /// </summary>
      public static void RunFirstCommand() {
         RunFirstSample();
      }
      public static void RunSecondCommand() {
         RunSeventhPolylineStep();
      }
      public static void RunThirdCommand() {
         RunThirdSample();
      }
      public static void DrawRadialDimension2() {
         // The if-branch is empty, so the dimension is created only when this key is disabled.
         if (FeatureFlags2.FeatureGate.IsEnabled(30124))        {
         } else         {
            Autodesk.AutoCAD.DatabaseServices.Database db_1 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using(Autodesk.AutoCAD.DatabaseServices.Transaction trans_1 = db_1.TransactionManager.StartTransaction()){
               Autodesk.AutoCAD.DatabaseServices.BlockTable bt_1 = trans_1.GetObject(db_1.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
               Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr_1 = trans_1.GetObject(bt_1[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
               Autodesk.AutoCAD.DatabaseServices.RadialDimension radialDimension_5 = new Autodesk.AutoCAD.DatabaseServices.RadialDimension();
               radialDimension_5.SetDatabaseDefaults();
               radialDimension_5.Center = new Autodesk.AutoCAD.Geometry.Point3d(140.151, 216.14, 96.11);
               // The radius shown is the distance from `Center` to `ChordPoint`. `LeaderLength`
               // extends the dimension line beyond the chord point.
               radialDimension_5.ChordPoint = new Autodesk.AutoCAD.Geometry.Point3d(243.14, 167.151, 223.64);
               radialDimension_5.LeaderLength = 16.32;
               // The dimension uses the database's current dimension style instead of a fixed one.
               radialDimension_5.DimensionStyle = db_1.Dimstyle;
               btr_1.AppendEntity(radialDimension_5);
               trans_1.AddNewlyCreatedDBObject(radialDimension_5, true);
               trans_1.Commit();
            }
         }
      }
      public static void RunFourthCommand() {
         RunPolylineCreation();
      }
      public static void AddMTextNote2() {
         // The note is added only when this key is disabled.
         if (FeatureFlags2.FeatureGate.IsEnabled(30128))        {
         } else         {
            Autodesk.AutoCAD.DatabaseServices.Database db_2 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using(Autodesk.AutoCAD.DatabaseServices.Transaction trans_2 = db_2.TransactionManager.StartTransaction()){
               Autodesk.AutoCAD.DatabaseServices.BlockTable bt_2 = trans_2.GetObject(db_2.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
               Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr_2 = trans_2.GetObject(bt_2[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
               Autodesk.AutoCAD.DatabaseServices.MText mText_0 = new Autodesk.AutoCAD.DatabaseServices.MText();
               mText_0.SetDatabaseDefaults();
               mText_0.Location = new Autodesk.AutoCAD.Geometry.Point3d(2.0, 2.0, 0.0);
               // `Width` sets the column width in drawing units, and the contents wrap at that
               // width.
               mText_0.Width = 4.0;
               mText_0.Contents = GetMTextSentence();
               btr_2.AppendEntity(mText_0);
               trans_2.AddNewlyCreatedDBObject(mText_0, true);
               trans_2.Commit();
            }
         }
      }
      /// <summary>
      /// Unlike most commands in this class, this is an instance method, so callers need a
      /// `DrawingCommands` object.
      /// </summary>
      public void RunFifthCommand() {
         RunSixthSample();
      }
      public static string GetMagicTableUninstalledMessage() {
         byte[] bytes = default(byte[]);
         if (FeatureFlags2.FeatureGate.IsEnabled(30132))         {
         } else         {
            // With the gate off, a 23-byte buffer is allocated. The first chunk fills bytes 0–11,
            // and the 11-byte chunk below fills bytes 12–22, so together they cover the buffer
            // exactly.
            bytes = new byte[23];
            new byte[]              {                 77, 97, 103, 105, 99, 84, 97, 98, 108, 101, 
                 32, 85
              }.CopyTo(bytes, 0);
         }
         new byte[]              {                 110, 105, 110, 115, 116, 97, 108, 108, 101, 100, 
                 46
              }.CopyTo(bytes, 12);
         // The result is decoded as UTF-7, not with a configurable code page as some of the other
         // helpers do.
         return System.Text.Encoding.UTF7.GetString(bytes);
      }
      public static void RunSixthCommand() {
         InvokeStepTwo();
      }
      /// <summary>
      /// Prompts the user for a filtered selection and reports either the number of matching
      /// entities or a status message.
      /// </summary>
      public static void CountSelectedEntities() {
         Autodesk.AutoCAD.EditorInput.Editor editor_0 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
         // Entry 0 matches the entity type; entry 1 uses DXF code 1001 (extended-data application
         // name) with the name from GetAppName.
         Autodesk.AutoCAD.DatabaseServices.TypedValue[] typedValue_22 = new Autodesk.AutoCAD.DatabaseServices.TypedValue[2];
         typedValue_22[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetCircleCommandName() );
         // A filter list without logical operators is combined with AND, so an entity must match
         // the type and also carry extended data under this application name.
         typedValue_22[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)Autodesk.AutoCAD.DatabaseServices.DxfCode.ExtendedDataRegAppName, GetAppName() );
         Autodesk.AutoCAD.EditorInput.SelectionFilter selectionFilter_2 = new Autodesk.AutoCAD.EditorInput.SelectionFilter(typedValue_22);
         Autodesk.AutoCAD.EditorInput.PromptSelectionResult promptSelectionResult_2 = editor_0.GetSelection(selectionFilter_2);
         // Any status other than OK, such as a cancelled prompt, falls through to the else branch.
         if (promptSelectionResult_2.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)         {
            Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet_2 = promptSelectionResult_2.Value;
            // The label and the count are joined by string concatenation; for example, a prefix
            // followed by `3` for three selected entities.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountLabel() + selectionSet_2.Count.ToString() );
         } else         {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetStatusText16() );
         }
      }
      public static void DrawCircleOnNewLayer() {
         // The circle and its layer are created only when this key is enabled.
         if (FeatureFlags2.FeatureGate.IsEnabled(30136))        {
            Autodesk.AutoCAD.DatabaseServices.Database db_3 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using(Autodesk.AutoCAD.DatabaseServices.Transaction trans_3 = db_3.TransactionManager.StartTransaction()){
               // The layer table is opened for reading first and is upgraded to write access only
               // if a layer actually has to be added.
               Autodesk.AutoCAD.DatabaseServices.LayerTable lt_3 = trans_3.GetObject(db_3.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
               string layerName_1 = GetCenterValue();
               if (!(lt_3.Has(layerName_1) ))               {
                  Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ltr_1 = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                  ltr_1.Name = layerName_1;
                  lt_3.UpgradeOpen();
                  lt_3.Add(ltr_1);
                  // A new layer table record must be registered with the transaction after `Add`,
                  // or it is not managed and committed with the rest.
                  trans_3.AddNewlyCreatedDBObject(ltr_1, true);
               }
               Autodesk.AutoCAD.DatabaseServices.BlockTable bt_3 = trans_3.GetObject(db_3.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
               Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr_3 = trans_3.GetObject(bt_3[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
               Autodesk.AutoCAD.DatabaseServices.Circle circle_8 = new Autodesk.AutoCAD.DatabaseServices.Circle();
               circle_8.SetDatabaseDefaults();
               circle_8.Center = new Autodesk.AutoCAD.Geometry.Point3d(182.36, 140.79, 124.109);
               circle_8.Radius = 222.193;
               // Assigning a layer by name needs that layer to exist in the database, which the
               // block above ensures on both paths.
               circle_8.Layer = layerName_1;
               btr_3.AppendEntity(circle_8);
               trans_3.AddNewlyCreatedDBObject(circle_8, true);
               trans_3.Commit();
            }
         }
      }
      public static string GetLoaderKeyword() {
         byte[] bytes = default(byte[]);
         if (FeatureFlags2.FeatureGate.IsEnabled(30140))         {
         } else         {
            // With the gate off, a 24-byte buffer is allocated. UTF-32 uses four bytes per
            // character, so the buffer holds six characters, three from each 12-byte chunk.
            bytes = new byte[24];
            new byte[]              {                 76, 0, 0, 0, 79, 0, 0, 0, 65, 0, 
                 0, 0
              }.CopyTo(bytes, 0);
         }
         new byte[]              {                 68, 0, 0, 0, 69, 0, 0, 0, 82, 0, 
                 0, 0
              }.CopyTo(bytes, 12);
         // `Encoding.UTF32` is little-endian, which matches the low-byte-first layout of each
         // four-byte group.
         return System.Text.Encoding.UTF32.GetString(bytes);
      }
      public static void SendStartupCommands7() {
         Autodesk.AutoCAD.ApplicationServices.Document document_21 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
         // `SendStringToExecute` queues the text and does not run it at once. The two strings run
         // in the order sent, after the current command returns. The flags activate the document,
         // do not wrap up an inactive document, and do not echo the command.
         document_21.SendStringToExecute(BuildCircleCommandText(), true, false, false);
         document_21.SendStringToExecute(GetZoomAllCommand2(), true, false, false);
      }
      public static string GetAppName() {
         // The six bytes are decoded with the code page returned by `FeatureGate.GetCodePage`, so
         // the text depends on that lookup. `CountSelectedEntities` uses the result as its
         // extended-data application filter.
         byte[] bytes_3 = new byte[]{77,89,95,65,80,80};
return
 System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes_3 );
      }
      public static string GetSelectionCountPrefix2() {
         byte[] bytes = default(byte[]);
         if (FeatureFlags2.FeatureGate.IsEnabled(30144))         {
         } else         {
            // With the gate off, a 28-byte buffer is allocated, and two 14-byte chunks fill
            // offsets 0 and 14 exactly.
            bytes = new byte[28];
            new byte[]              {                 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 
                 111, 98, 106, 101
              }.CopyTo(bytes, 0);
         }
         new byte[]              {                 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 
                 100, 58, 32
              }.CopyTo(bytes, 14);
         // Decoding uses the code page looked up for key 170, the same lookup `GetAppName` uses.
         return
        System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes );
      }
      public static string GetApplicationsLabel2() {
         byte[] bytes = default(byte[]);
         if (FeatureFlags2.FeatureGate.IsEnabled(30148))         {
         } else         {
            // Two 12-byte chunks fill this 24-byte buffer at offsets 0 and 12. The bytes are
            // decoded with the code page returned for key 52.
            bytes = new byte[24];
            new byte[]              {                 65, 0, 112, 0, 112, 0, 108, 0, 105, 0, 
                 99, 0
              }.CopyTo(bytes, 0);
         }
         new byte[]              {                 97, 0, 116, 0, 105, 0, 111, 0, 110, 0, 
                 115, 0
              }.CopyTo(bytes, 12);
         return
        System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes );
      }
      public static void DrawScaledPolyline() {
         // The closed polyline is created only when this key is disabled.
         if (FeatureFlags2.FeatureGate.IsEnabled(30152))         {
         } else         {
            Autodesk.AutoCAD.DatabaseServices.Database db_4 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using(Autodesk.AutoCAD.DatabaseServices.Transaction trans_4 = db_4.TransactionManager.StartTransaction()){
               Autodesk.AutoCAD.DatabaseServices.BlockTable bt_4 = trans_4.GetObject(db_4.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
               Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr_4 = trans_4.GetObject(bt_4[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
               Autodesk.AutoCAD.DatabaseServices.Polyline polyline_7 = new Autodesk.AutoCAD.DatabaseServices.Polyline();
               polyline_7.SetDatabaseDefaults();
               // `AddVertexAt` takes the index, the 2D point, the bulge of the segment that starts
               // at that vertex, and that segment's start and end widths.
               polyline_7.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(180.9, 48.3), 161.248, 79.99, 37.4);
               polyline_7.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(26.162, 228.95), 221.209, 182.216, 205.63);
               polyline_7.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(179.17, 253.104), 140.25, 117.17, 183.44);
               polyline_7.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(70.81, 166.248), 58.226, 130.173, 116.147);
               polyline_7.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(73.92, 189.1), 174.31, 132.206, 204.73);
               polyline_7.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(22.166, 32.33), 57.108, 54.238, 122.113);
               // Closing the polyline adds a segment from the last vertex back to the first, and
               // that segment uses the last vertex's bulge and widths.
               polyline_7.Closed = true;
               // Scaling about a base point maps each point p to base + 107.224·(p − base). For
               // example, x = 180.9 becomes 93.148 + 107.224·87.752 ≈ 9502.27. The elevation, 0 by
               // default, becomes 152.212·(1 − 107.224) ≈ −16168.57.
               polyline_7.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(107.224, new Autodesk.AutoCAD.Geometry.Point3d(93.148, 184.229, 152.212)));
               btr_4.AppendEntity(polyline_7);
               trans_4.AddNewlyCreatedDBObject(polyline_7, true);
               trans_4.Commit();
            }
         }
      }
      public static void RunSeventhCommand() {
         InvokeSixteenthSample();
      }
      public static void RunEighthCommand() {
         // This goes through `RunTenthCommand`, so it ends up in `RunTenthSample` by way of two
         // forwards.
         RunTenthCommand();
      }
      public static void RunNinthCommand() {
         AddRadialDimensionToModelSpace();
      }
      public static void RunTenthCommand() {
         RunTenthSample();
      }
      /// <summary>
      /// The buffer layout and bytes match `GetSelectionCountPrefix2`, but the result is decoded as
      /// UTF-7 instead of with the looked-up code page.
      /// </summary>
      public static string GetSelectionCountPrefixUtf7() {
         byte[] bytes = default(byte[]);
         if (FeatureFlags2.FeatureGate.IsEnabled(30156))         {
         } else         {
            bytes = new byte[28];
            new byte[]              {                 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 
                 111, 98, 106, 101
              }.CopyTo(bytes, 0);
         }
         new byte[]              {                 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 
                 100, 58, 32
              }.CopyTo(bytes, 14);
         return System.Text.Encoding.UTF7.GetString(bytes );
      }
      public static void RunEleventhCommand() {
         RunSampleEleven();
      }
      public static string GetCenterKeyword2() {
         byte[] bytes = default(byte[]);
         if (FeatureFlags2.FeatureGate.IsEnabled(30160))         {
         } else         {
            // With the gate off, this builds a 24-byte UTF-32 buffer of six characters, three from
            // each chunk, just like `GetLoaderKeyword`.
            bytes = new byte[24];
            new byte[]              {                 67, 0, 0, 0, 101, 0, 0, 0, 110, 0, 
                 0, 0
              }.CopyTo(bytes, 0);
         }
         new byte[]              {                 116, 0, 0, 0, 101, 0, 0, 0, 114, 0, 
                 0, 0
              }.CopyTo(bytes, 12);
         return System.Text.Encoding.UTF32.GetString(bytes);
      }
      /// <summary>
      /// This has the same buffer layout, bytes and UTF-7 decoding as
      /// `GetMagicTableUninstalledMessage`; only the gate key differs.
      /// </summary>
      public static string GetMagicTableUninstalledNotice() {
         byte[] bytes = default(byte[]);
         if (FeatureFlags2.FeatureGate.IsEnabled(30164))         {
         } else         {
            bytes = new byte[23];
            new byte[]              {                 77, 97, 103, 105, 99, 84, 97, 98, 108, 101, 
                 32, 85
              }.CopyTo(bytes, 0);
         }
         new byte[]              {                 110, 105, 110, 115, 116, 97, 108, 108, 101, 100, 
                 46
              }.CopyTo(bytes, 12);
         return System.Text.Encoding.UTF7.GetString(bytes);
      }
      public static void RunTwelfthCommand() {
         RunSampleFourteen();
      }
      public static string GetMTextSampleContents() {
         byte[] bytes = default(byte[]);
         if (FeatureFlags2.FeatureGate.IsEnabled(30168))         {
         } else         {
            // With the gate off, an 86-byte buffer is allocated. Both chunks are 43 bytes long,
            // and the second is copied at offset 43, so the two only form valid text when placed
            // together.
            bytes = new byte[86];
            new byte[]              {                 84, 0, 104, 0, 105, 0, 115, 0, 32, 0, 
                 105, 0, 115, 0, 32, 0, 97, 0, 32, 0, 116, 0, 101, 0, 120, 0, 
                 116, 0, 32, 0, 115, 0, 116, 0, 114, 0, 105, 0, 110, 0, 103, 0, 
                 32
              }.CopyTo(bytes, 0);
         }
         new byte[]              {                 0, 102, 0, 111, 0, 114, 0, 32, 0, 116, 0, 
                 104, 0, 101, 0, 32, 0, 77, 0, 84, 0, 101, 0, 120, 0, 116, 0, 
                 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0, 116, 0, 46, 0
              }.CopyTo(bytes, 43);
         // The text is decoded with the code page returned for key 52, the same lookup
         // `GetApplicationsLabel2` uses.
         return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
      }
      public static void RunThirteenthCommand() {
         RunBuildStep();
      }
      /// <summary>
      /// `DrawHatchedArcAndCircle` passes the result as a predefined hatch pattern name, so it has
      /// to match a pattern that AutoCAD can load.
      /// </summary>
      public static string GetHatchPatternName3() {
         byte[] bytes = default(byte[]);
         if (FeatureFlags2.FeatureGate.IsEnabled(30172))         {
         } else         {
            // With the gate off, two 12-byte chunks at offsets 0 and 12 give six UTF-32
            // characters.
            bytes = new byte[24];
            new byte[]              {                 65, 0, 0, 0, 78, 0, 0, 0, 83, 0, 
                 0, 0
              }.CopyTo(bytes, 0);
         }
         new byte[]              {                 73, 0, 0, 0, 51, 0, 0, 0, 49, 0, 
                 0, 0
              }.CopyTo(bytes, 12);
         return System.Text.Encoding.UTF32.GetString(bytes);
      }
      public static void RunFourteenthCommand() {
         RunSampleStep8();
      }
      /// <summary>
      /// This is the second instance method among the forwarding commands; it needs a
      /// `DrawingCommands` object to call.
      /// </summary>
      public void RunFifteenthCommand() {
         UnregisterAppFromRegistry();
      }
      public static void RunSixteenthCommand() {
         DrawOffsetCircles();
      }
      public static void RunSeventeenthCommand() {
         RunAddCircles();
      }
   }
}
