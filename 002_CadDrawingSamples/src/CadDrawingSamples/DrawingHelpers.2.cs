/*
 * Groups gated AutoCAD routines that add entities to the active drawing's model space, run
 * selection prompts that report counts in alert dialogs, and build strings from byte arrays. Each
 * drawing routine follows the same path: open the block table for read, open model space for
 * write, append new entities, register each with AddNewlyCreatedDBObject, then commit. If Commit
 * is not reached before the using block disposes the transaction, none of the additions are kept.
 * Many routines are wrapped in FeatureFlags2.FeatureGate.IsEnabled checks; some run only when
 * their gate is on, while others return early when it is on. The one-line Run methods only forward
 * to other members of DrawingHelpers, and the string helpers feed text into dialogs, selection
 * filters and dimensions.
 */
using System.ComponentModel;
using Licensing;

namespace CadDrawingSamples
{
   public static partial class DrawingHelpers
   {
      /// <summary>
      /// Runs only when gate 15968 is on. Builds an arc and closes it with a chord line between its
      /// end points, and uses the two as the outer boundary of an associative hatch. It then adds a
      /// circle as a second boundary loop and evaluates the hatch before committing.
      /// </summary>
      public static void DrawHatchedShapes2()
      {
         if (FeatureFlags2.FeatureGate.IsEnabled(15968))
         {
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            // Every object opened or created through this transaction is closed when the using
            // block disposes it, and the additions are rolled back unless Commit has run.
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
               Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
               // Model space is opened for write because AppendEntity changes it; the block table
               // only needs read access to look up the model space record id.
               Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
               // The Arc constructor takes center, radius, start angle and end angle, with angles
               // in radians, so 109.197 and 83.141595 are radian values, not degrees.
               Autodesk.AutoCAD.DatabaseServices.Arc arc = new Autodesk.AutoCAD.DatabaseServices.Arc(new Autodesk.AutoCAD.Geometry.Point3d(20.99, 50.42, 0.0), 142.235, 109.197, 83.141595);
               arc.SetDatabaseDefaults();
               modelSpace.AppendEntity(arc);
               transaction.AddNewlyCreatedDBObject(arc, true);
               // The line joins the arc's computed start and end points, so the arc and line
               // together form a closed loop the hatch can use.
               Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(arc.StartPoint, arc.EndPoint);
               line.SetDatabaseDefaults();
               modelSpace.AppendEntity(line);
               transaction.AddNewlyCreatedDBObject(line, true);
               // AppendLoop reads boundaries by ObjectId, so both entities must already be in the
               // database, which the calls just above ensure.
               Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection loopIds = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
               loopIds.Add(arc.ObjectId);
               loopIds.Add(line.ObjectId);
               Autodesk.AutoCAD.DatabaseServices.Hatch hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch();
               // The hatch is put into model space and the transaction before its pattern,
               // associativity and loops are set, because an associative hatch must be
               // database-resident to link to its boundary objects.
               modelSpace.AppendEntity(hatch);
               transaction.AddNewlyCreatedDBObject(hatch, true);
               hatch.SetDatabaseDefaults();
               hatch.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, GetHatchPatternName());
               // With Associative true, the hatch follows later edits to the arc, line and circle
               // it was built from.
               hatch.Associative = true;
               hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, loopIds);
               Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
               circle.SetDatabaseDefaults();
               circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(77.212, 212.53, 0.0);
               circle.Radius = 187.42;
               modelSpace.AppendEntity(circle);
               transaction.AddNewlyCreatedDBObject(circle, true);
               // The same collection is cleared and reused, so the second loop holds only the
               // circle.
               loopIds.Clear();
               loopIds.Add(circle.ObjectId);
               hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, loopIds);
               // Called after both loops are appended, so the computed fill takes the outer
               // arc-and-line loop and the circle loop into account.
               hatch.EvaluateHatch(true);
               transaction.Commit();
            }
         }
      }

      /// <summary>
      /// Runs only when gate 15972 is on. Adds one construction line through basePoint, with its
      /// direction taken from the X and Y offsets to directionPoint.
      /// </summary>
      public static void AddXlineFromPoints2(Autodesk.AutoCAD.Geometry.Point3d basePoint, Autodesk.AutoCAD.Geometry.Point3d directionPoint)
      {
         if (FeatureFlags2.FeatureGate.IsEnabled(15972))
         {
            Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database database = document.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
               Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
               Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
               Autodesk.AutoCAD.DatabaseServices.Xline xline = new Autodesk.AutoCAD.DatabaseServices.Xline();
               xline.BasePoint = basePoint;
               // The direction's Z is fixed at 54 and directionPoint.Z is ignored. For base
               // (0,0,0) and direction point (10,5,3) the vector is (10,5,54); equal X and Y in
               // both points leave (0,0,54).
               xline.UnitDir = new Autodesk.AutoCAD.Geometry.Vector3d(directionPoint.X - basePoint.X, directionPoint.Y - basePoint.Y, 54);
               xline.SetDatabaseDefaults();
               modelSpace.AppendEntity(xline);
               transaction.AddNewlyCreatedDBObject(xline, true);
               transaction.Commit();
            }
         }
      }

      /// <summary>
      /// Forwards to RunPolylineCommand and adds no gate or arguments of its own.
      /// </summary>
      public static void RunDefaultDrawing()
      {
         RunPolylineCommand();
      }

      /// <summary>
      /// Same as AddXlineFromPoints2 but with the gate inverted: it returns without drawing when
      /// gate 15976 is on and adds the Xline otherwise.
      /// </summary>
      public static void AddXlineFromPointsAlt(Autodesk.AutoCAD.Geometry.Point3d basePoint, Autodesk.AutoCAD.Geometry.Point3d directionPoint)
      {
         if (FeatureFlags2.FeatureGate.IsEnabled(15976))
         {
            return;
         }
         Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
         Autodesk.AutoCAD.DatabaseServices.Database database = document.Database;
         using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
            Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
            Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
            Autodesk.AutoCAD.DatabaseServices.Xline xline = new Autodesk.AutoCAD.DatabaseServices.Xline();
            xline.BasePoint = basePoint;
            // Uses the same direction rule as AddXlineFromPoints2 but fixes Z at 217. For example,
            // base (1,2,0) and direction point (4,6,0) give (3,4,217).
            xline.UnitDir = new Autodesk.AutoCAD.Geometry.Vector3d(directionPoint.X - basePoint.X, directionPoint.Y - basePoint.Y, 217);
            xline.SetDatabaseDefaults();
            modelSpace.AppendEntity(xline);
            transaction.AddNewlyCreatedDBObject(xline, true);
            transaction.Commit();
         }
      }

      /// <summary>
      /// Fills a 12-byte array and decodes it with the encoding whose code page
      /// FeatureGate.GetCodePage(52) returns. Allocation and bytes 0 to 5 happen only when gate
      /// 15980 is off; bytes 6 to 11 are written after the branch.
      /// </summary>
      public static string GetEncodedNameA()
      {
         byte[] bytes = null;
         if (!FeatureFlags2.FeatureGate.IsEnabled(15980))
         {
            bytes = new byte[12];
            bytes[0] = 67;
            bytes[1] = 0;
            bytes[2] = 101;
            bytes[3] = 0;
            bytes[4] = 110;
            bytes[5] = 0;
         }
         bytes[6] = 116;
         bytes[7] = 0;
         bytes[8] = 101;
         bytes[9] = 0;
         bytes[10] = 114;
         bytes[11] = 0;
         // The code page is looked up at run time, so the same bytes can decode differently if
         // GetCodePage returns a different value.
         return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
      }

      /// <summary>
      /// Runs only when gate 15984 is off. Adds a point entity at position and then changes the
      /// drawing's point display settings.
      /// </summary>
      public static void AddPointAndSetMarker(Autodesk.AutoCAD.Geometry.Point3d position)
      {
         if (!FeatureFlags2.FeatureGate.IsEnabled(15984))
         {
            Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.DatabaseServices.Database database = document.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
               Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
               Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
               Autodesk.AutoCAD.DatabaseServices.DBPoint point = new Autodesk.AutoCAD.DatabaseServices.DBPoint(position);
               point.SetDatabaseDefaults();
               modelSpace.AppendEntity(point);
               transaction.AddNewlyCreatedDBObject(point, true);
               // Pdmode and Pdsize are drawing-wide settings, so these values change how every
               // point in the drawing is displayed, not only the one just added.
               database.Pdmode = 120;
               database.Pdsize = 109;
               transaction.Commit();
            }
         }
      }

      /// <summary>
      /// Forwards to RunSecondaryRoutine.
      /// </summary>
      public static void RunPointSetup()
      {
         RunSecondaryRoutine();
      }

      /// <summary>
      /// Passes extents and margin unchanged to DrawExtentsOutline and does no other work itself.
      /// </summary>
      public static void ZoomToExtentsWithMargin(Autodesk.AutoCAD.DatabaseServices.Extents3d extents, double margin)
      {
         DrawExtentsOutline(extents, margin);
      }

      /// <summary>
      /// Forwards to RunCleanup2.
      /// </summary>
      public static void RunExtentsZoom()
      {
         RunCleanup2();
      }

      /// <summary>
      /// Decodes a fixed six-byte array with the encoding for the code page that GetCodePage(170)
      /// returns. Unlike the neighbouring byte builders, it has no gate.
      /// </summary>
      public static string GetEncodedNameB()
      {
         return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[6] { 67, 101, 110, 116, 101, 114 });
      }

      /// <summary>
      /// Uses the same layout as GetEncodedNameA: a 12-byte array whose bytes 0 to 5 are set only
      /// when gate 15988 is off. Bytes 6 to 11 follow, and the array is decoded with the code page
      /// from GetCodePage(52).
      /// </summary>
      public static string GetEncodedNameC()
      {
         byte[] bytes = null;
         if (!FeatureFlags2.FeatureGate.IsEnabled(15988))
         {
            bytes = new byte[12];
            bytes[0] = 80;
            bytes[1] = 0;
            bytes[2] = 68;
            bytes[3] = 0;
            bytes[4] = 77;
            bytes[5] = 0;
         }
         bytes[6] = 79;
         bytes[7] = 0;
         bytes[8] = 68;
         bytes[9] = 0;
         bytes[10] = 69;
         bytes[11] = 0;
         return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
      }

      /// <summary>
      /// Forwards to RunSixthPass.
      /// </summary>
      public static void RunDimensionSetup()
      {
         RunSixthPass();
      }

      /// <summary>
      /// Returns early when gate 15992 is on; otherwise adds one aligned dimension to model space.
      /// </summary>
      public static void AddAlignedDimension7()
      {
         if (FeatureFlags2.FeatureGate.IsEnabled(15992))
         {
            return;
         }
         Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
         using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
            Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
            Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
            Autodesk.AutoCAD.DatabaseServices.AlignedDimension dimension = new Autodesk.AutoCAD.DatabaseServices.AlignedDimension();
            dimension.SetDatabaseDefaults();
            // XLine1Point and XLine2Point are the two measured points, and DimLinePoint places the
            // dimension line between or beside them.
            dimension.XLine1Point = new Autodesk.AutoCAD.Geometry.Point3d(80.87, 96.147, 62.102);
            dimension.XLine2Point = new Autodesk.AutoCAD.Geometry.Point3d(213.22, 3.212, 199.189);
            dimension.DimLinePoint = new Autodesk.AutoCAD.Geometry.Point3d(75.205, 134.113, 216.64);
            // Takes the drawing's current dimension style id, so the dimension's appearance
            // follows whatever style is current when this runs.
            dimension.DimensionStyle = database.Dimstyle;
            // Setting DimensionText replaces the displayed measured value with the string returned
            // by GetUtf7MessageText.
            dimension.DimensionText = GetUtf7MessageText();
            modelSpace.AppendEntity(dimension);
            transaction.AddNewlyCreatedDBObject(dimension, true);
            transaction.Commit();
         }
      }

      /// <summary>
      /// Forwards to RunSecondaryAction.
      /// </summary>
      public static void RunSecondaryActionCommand()
      {
         RunSecondaryAction();
      }

      /// <summary>
      /// Forwards to RunSampleFive.
      /// </summary>
      public static void RunLayerDemo()
      {
         RunSampleFive();
      }

      /// <summary>
      /// Forwards to DrawHatchedShapes2, so it draws nothing unless gate 15968 is on.
      /// </summary>
      public static void RunTransactionDemo()
      {
         DrawHatchedShapes2();
      }

      /// <summary>
      /// Builds 60 bytes that are decoded as UTF-32 at four bytes per character, giving 15
      /// characters. Bytes 0 to 29 are set only when gate 15996 is off, and bytes 30 to 59 are set
      /// afterward.
      /// </summary>
      public static string GetEncodedNameD()
      {
         byte[] bytes = null;
         if (!FeatureFlags2.FeatureGate.IsEnabled(15996))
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
         // Encoding.UTF32 is little-endian, so each four-byte group is read with its low byte
         // first.
         return System.Text.Encoding.UTF32.GetString(bytes);
      }

      /// <summary>
      /// Forwards to AddTextToModelSpace3.
      /// </summary>
      public static void RunTextDemo3()
      {
         AddTextToModelSpace3();
      }

      /// <summary>
      /// Returns early when gate 16000 is on. Otherwise it prompts for a filtered selection and
      /// shows either the count or a fallback message.
      /// </summary>
      public static void CountFilteredSelection2()
      {
         if (FeatureFlags2.FeatureGate.IsEnabled(16000))
         {
            return;
         }
         Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
         // Entries 0 and 3 use group code -4, the conditional-operator code, around two group code
         // 0 entity-type tests at 1 and 2. All four strings come from helper methods, so the
         // filter's meaning depends on what they return.
         Autodesk.AutoCAD.DatabaseServices.TypedValue[] filterValues = new Autodesk.AutoCAD.DatabaseServices.TypedValue[4];
         filterValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetTagOpen()), 0);
         filterValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetTextTag()), 1);
         filterValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetUtf7Token()), 2);
         filterValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetSeparatorText()), 3);
         Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterValues);
         // GetSelection prompts the user and keeps only objects that pass the filter.
         Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.GetSelection(filter);
         // Any status other than OK, such as a cancelled prompt, falls through to the alert from
         // GetSelectedCountMessage2.
         if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK) {
            Autodesk.AutoCAD.EditorInput.SelectionSet selection = result.Value;
            // The count is appended to the prefix text; three matching objects show the prefix
            // followed by 3.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUnitsMessage() + selection.Count.ToString());
            return;
         }
         Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountMessage2());
      }

      /// <summary>
      /// Forwards to CountImpliedAndSetSelection.
      /// </summary>
      public static void RunSelectionCountDemo2()
      {
         CountImpliedAndSetSelection();
      }

      /// <summary>
      /// Ignores point and always returns Point3d.Origin, which is (0,0,0).
      /// </summary>
      public static Autodesk.AutoCAD.Geometry.Point3d GetOrigin(Autodesk.AutoCAD.Geometry.Point3d point)
      {
         Autodesk.AutoCAD.Geometry.Point3d origin = Autodesk.AutoCAD.Geometry.Point3d.Origin;
         return origin;
      }

      /// <summary>
      /// Returns early when gate 16004 is on. Otherwise it reports the count of the existing
      /// pickfirst selection, clears it, then prompts for a new selection and reports that count.
      /// </summary>
      public static void CountImpliedAndSetSelection()
      {
         if (FeatureFlags2.FeatureGate.IsEnabled(16004))
         {
            return;
         }
         Autodesk.AutoCAD.EditorInput.SelectionSet selection;
         Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
         // SelectImplied reads the objects already selected before the call; when there are none,
         // the status is not OK and the text from BuildSecondTextBlock is shown instead.
         Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.SelectImplied();
         if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK) {
            selection = result.Value;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetCodePagePrompt() + selection.Count.ToString());
         } else {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(BuildSecondTextBlock());
         }
         // Passing an empty id array clears the implied selection, so the objects counted above
         // are deselected before the fresh prompt.
         Autodesk.AutoCAD.DatabaseServices.ObjectId[] ids = new Autodesk.AutoCAD.DatabaseServices.ObjectId[0];
         editor.SetImpliedSelection(ids);
         // GetSelection without a filter accepts any object type; a status other than OK shows the
         // warning text instead of a count.
         result = editor.GetSelection();
         if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK) {
            selection = result.Value;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedObjectMessage() + selection.Count.ToString());
            return;
         }
         Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionWarningText());
      }

      /// <summary>
      /// Follows the same sequence as CountImpliedAndSetSelection, but runs only when gate 16008 is
      /// on and takes its texts from a different set of message helpers.
      /// </summary>
      public static void CountSelectionPreview()
      {
         if (FeatureFlags2.FeatureGate.IsEnabled(16008))
         {
            Autodesk.AutoCAD.EditorInput.SelectionSet selection;
            Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.SelectImplied();
            if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK) {
               selection = result.Value;
               Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetEncodedMessageFour() + selection.Count.ToString());
            } else {
               Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUtf8Message2());
            }
            Autodesk.AutoCAD.DatabaseServices.ObjectId[] ids = new Autodesk.AutoCAD.DatabaseServices.ObjectId[0];
            editor.SetImpliedSelection(ids);
            result = editor.GetSelection();
            if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK) {
               selection = result.Value;
               Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountPrefixLocalized() + selection.Count.ToString());
               return;
            }
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionStatus());
         }
      }

      /// <summary>
      /// Passes both points and the bulge unchanged to DrawArcSegment2D.
      /// </summary>
      public static void RunArcPlacement(Autodesk.AutoCAD.Geometry.Point2d startPoint, Autodesk.AutoCAD.Geometry.Point2d endPoint,
         double bulge)
      {
         DrawArcSegment2D(startPoint, endPoint, bulge);
      }

      /// <summary>
      /// Builds 124 bytes decoded as UTF-32, which gives 31 characters. Bytes 0 to 61 are set only
      /// when gate 16012 is off and bytes 62 to 123 afterward, so the character in bytes 60 to 63
      /// is split across both steps.
      /// </summary>
      public static string GetEncodedNameE()
      {
         byte[] bytes = null;
         if (!FeatureFlags2.FeatureGate.IsEnabled(16012))
         {
            bytes = new byte[124];
            bytes[0] = 78;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 117;
            bytes[5] = 0;
            bytes[6] = 0;
            bytes[7] = 0;
            bytes[8] = 109;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            bytes[12] = 98;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[16] = 101;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 114;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            bytes[24] = 32;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 111;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 102;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 32;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 111;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 98;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 106;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            bytes[52] = 101;
            bytes[53] = 0;
            bytes[54] = 0;
            bytes[55] = 0;
            bytes[56] = 99;
            bytes[57] = 0;
            bytes[58] = 0;
            bytes[59] = 0;
            bytes[60] = 116;
            bytes[61] = 0;
         }
         bytes[62] = 0;
         bytes[63] = 0;
         bytes[64] = 115;
         bytes[65] = 0;
         bytes[66] = 0;
         bytes[67] = 0;
         bytes[68] = 32;
         bytes[69] = 0;
         bytes[70] = 0;
         bytes[71] = 0;
         bytes[72] = 115;
         bytes[73] = 0;
         bytes[74] = 0;
         bytes[75] = 0;
         bytes[76] = 101;
         bytes[77] = 0;
         bytes[78] = 0;
         bytes[79] = 0;
         bytes[80] = 108;
         bytes[81] = 0;
         bytes[82] = 0;
         bytes[83] = 0;
         bytes[84] = 101;
         bytes[85] = 0;
         bytes[86] = 0;
         bytes[87] = 0;
         bytes[88] = 99;
         bytes[89] = 0;
         bytes[90] = 0;
         bytes[91] = 0;
         bytes[92] = 116;
         bytes[93] = 0;
         bytes[94] = 0;
         bytes[95] = 0;
         bytes[96] = 101;
         bytes[97] = 0;
         bytes[98] = 0;
         bytes[99] = 0;
         bytes[100] = 100;
         bytes[101] = 0;
         bytes[102] = 0;
         bytes[103] = 0;
         bytes[104] = 58;
         bytes[105] = 0;
         bytes[106] = 0;
         bytes[107] = 0;
         bytes[108] = 32;
         bytes[109] = 0;
         bytes[110] = 0;
         bytes[111] = 0;
         bytes[112] = 49;
         bytes[113] = 0;
         bytes[114] = 0;
         bytes[115] = 0;
         bytes[116] = 56;
         bytes[117] = 0;
         bytes[118] = 0;
         bytes[119] = 0;
         bytes[120] = 54;
         bytes[121] = 0;
         bytes[122] = 0;
         bytes[123] = 0;
         return System.Text.Encoding.UTF32.GetString(bytes);
      }

      /// <summary>
      /// Runs only when gate 16016 is on. Makes sure a layer named by GetEncodedTextTen exists,
      /// then adds a circle on that layer.
      /// </summary>
      public static void AddCircleOnNewLayer2()
      {
         if (FeatureFlags2.FeatureGate.IsEnabled(16016))
         {
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
               Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = transaction.GetObject(database.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
               string layerName = GetEncodedTextTen();
               // Has checks the name first, because adding a record whose name already exists
               // fails; on repeat runs the existing layer is reused.
               if (!layerTable.Has(layerName)) {
                  Autodesk.AutoCAD.DatabaseServices.LayerTableRecord newLayer = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                  newLayer.Name = layerName;
                  Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layer = newLayer;
                  // The table was opened for read, and UpgradeOpen switches it to write only when
                  // a record actually has to be added.
                  layerTable.UpgradeOpen();
                  layerTable.Add(layer);
                  // The new layer is registered with the transaction so that it is committed
                  // together with the circle.
                  transaction.AddNewlyCreatedDBObject(layer, true);
               }
               Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
               Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
               Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
               circle.SetDatabaseDefaults();
               // The center has a Z of 137.158, so the circle sits above the XY plane rather than
               // on it.
               circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(152.97, 130.142, 137.158);
               circle.Radius = 247.213;
               // Assigning the layer by name works because the layer either existed already or was
               // added earlier in this same transaction.
               circle.Layer = layerName;
               modelSpace.AppendEntity(circle);
               transaction.AddNewlyCreatedDBObject(circle, true);
               transaction.Commit();
            }
         }
      }

      /// <summary>
      /// Decodes three fixed bytes as UTF-8, with no gate and no code page lookup.
      /// </summary>
      public static string GetEncodedNameF()
      {
         return System.Text.Encoding.UTF8.GetString(new byte[3] { 65, 66, 67 });
      }

      /// <summary>
      /// Builds 62 bytes decoded with the code page from GetCodePage(52). Bytes 0 to 30 are set
      /// only when gate 16020 is off, and bytes 31 to 61 are set after the branch.
      /// </summary>
      public static string GetEncodedNameG()
      {
         byte[] bytes = null;
         if (!FeatureFlags2.FeatureGate.IsEnabled(16020))
         {
            bytes = new byte[62];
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
            bytes[28] = 99;
            bytes[29] = 0;
            bytes[30] = 116;
         }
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
         bytes[56] = 49;
         bytes[57] = 0;
         bytes[58] = 56;
         bytes[59] = 0;
         bytes[60] = 53;
         bytes[61] = 0;
         return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
      }

      /// <summary>
      /// Builds 20 bytes decoded as UTF-32, which gives five characters. Bytes 0 to 9 are set only
      /// when gate 16024 is off and bytes 10 to 19 afterward, so the third character's four bytes
      /// span both steps.
      /// </summary>
      public static string GetEncodedNameH()
      {
         byte[] bytes = null;
         if (!FeatureFlags2.FeatureGate.IsEnabled(16024))
         {
            bytes = new byte[20];
            bytes[0] = 77;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 84;
            bytes[5] = 0;
            bytes[6] = 0;
            bytes[7] = 0;
            bytes[8] = 69;
            bytes[9] = 0;
         }
         bytes[10] = 0;
         bytes[11] = 0;
         bytes[12] = 88;
         bytes[13] = 0;
         bytes[14] = 0;
         bytes[15] = 0;
         bytes[16] = 84;
         bytes[17] = 0;
         bytes[18] = 0;
         bytes[19] = 0;
         return System.Text.Encoding.UTF32.GetString(bytes);
      }
   }

}
