/*
 * Adds sample entities to the model space of the active AutoCAD drawing, derives world-space
 * extents and points through ToWorldPoint, and returns fixed strings decoded from byte arrays.
 * Each drawing method opens the active document's database and starts a transaction. It opens the
 * block table for read and the model space record for write, appends each new entity, registers it
 * with the transaction, and then commits. Entity creation is gated by
 * FeatureFlags2.FeatureGate.IsEnabled: some methods draw only when their gate is on, others only
 * when it is off. Many public methods hold no logic and forward unchanged to other DrawingHelpers
 * members, and the text entities take their contents from string getters called at creation time.
 */
using System;
using System.ComponentModel;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingSamples
{
  public static partial class DrawingHelpers
  {
    /// <summary>
    /// Decodes a fixed byte array as UTF-32 little-endian, which takes four bytes per character.
    /// The array length must stay a multiple of four, or trailing bytes decode to a replacement
    /// character instead of text.
    /// </summary>
    public static string BuildShortCode()
    {
      return Encoding.UTF32.GetString(new byte[12]
      {
        (byte) 111,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 114,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 62,
        (byte) 0,
        (byte) 0,
        (byte) 0
      });
    }

    /// <summary>
    /// Adds an infinite construction line through pt to model space, but only when gate 16896 is
    /// enabled. With the gate off, the call returns without touching the database.
    /// </summary>
    public static void AddXlineBetweenPoints(Point3d pt, Point3d breakThroughPt)
    {
      if (FeatureFlags2.FeatureGate.IsEnabled(16896))
      {
        // Works on whichever document is active at call time. With no open document,
        // MdiActiveDocument is null and the next line throws.
        Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
        Autodesk.AutoCAD.DatabaseServices.Database database = mdiActiveDocument.Database;
        // If anything below throws before Commit, disposing the transaction aborts it, so no
        // partly built entity stays in the drawing.
        using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
        {
          // The block table is only read to look up the model space id. The model space record
          // itself must be opened for write, because AppendEntity modifies it.
          Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(((Autodesk.AutoCAD.DatabaseServices.SymbolTable) transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead))[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
          Autodesk.AutoCAD.DatabaseServices.Xline xline = new Autodesk.AutoCAD.DatabaseServices.Xline();
          xline.BasePoint = pt;
          // The direction takes its X and Y from the vector pt to breakThroughPt, but its Z
          // component is a fixed 4.0 rather than the Z difference. For example, pt (0,0,0) and
          // breakThroughPt (3,4,9) give the vector (3,4,4).
          xline.UnitDir = new Autodesk.AutoCAD.Geometry.Vector3d(breakThroughPt.X - pt.X, breakThroughPt.Y - pt.Y, 4.0);
          ((Autodesk.AutoCAD.DatabaseServices.Entity) xline).SetDatabaseDefaults();
          // AppendEntity gives the xline an ObjectId and its owner, and AddNewlyCreatedDBObject
          // then hands it to the transaction. Both steps must happen before Commit for the new
          // object to stay in the drawing.
          blockTableRecord.AppendEntity((Autodesk.AutoCAD.DatabaseServices.Entity) xline);
          transaction.AddNewlyCreatedDBObject((Autodesk.AutoCAD.DatabaseServices.DBObject) xline, true);
          transaction.Commit();
        }
      }
    }

    public static void ZoomExtentsWithMargin(Extents3d extents, double longer)
    {
      DrawingHelpers.ShowExtentsWithMargin(extents, longer);
    }

    public static void CenterViewOnPoint(Point3d pt)
    {
      DrawingHelpers.ForwardPointInsert(pt);
    }

    /// <summary>
    /// vec is passed to AddXline2 unchanged as its second argument; whether it is treated as a
    /// point or a direction is decided there.
    /// </summary>
    public static void DrawLineBetween(Point3d startPoint, Point3d vec)
    {
      DrawingHelpers.AddXline2(startPoint, vec);
    }

    public static Point3d ConvertPoint(Point3d point)
    {
      return DrawingHelpers.TransformPoint(point);
    }

    /// <summary>
    /// Uses the same rectangle helper as DrawExtentsRectangle2, passing both corners and the offset
    /// straight through.
    /// </summary>
    public static void ShowPlanarSegment(Point2d pt, Point2d breakThroughPt, double offset)
    {
      DrawingHelpers.AddRectanglePolyline3(pt, breakThroughPt, offset);
    }

    /// <summary>
    /// Draws an arc closed by a chord, hatches it associatively and adds a separate circle as a
    /// second hatch loop. Runs only when gate 16900 is off.
    /// </summary>
    public static void DrawArcLineHatchSample()
    {
      if (!FeatureFlags2.FeatureGate.IsEnabled(16900))
      {
        Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
        {
          Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(((Autodesk.AutoCAD.DatabaseServices.SymbolTable) transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead))[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
          // Arc takes the center, the radius, then the start and end angles in radians, and runs
          // counterclockwise from start to end. The angles are used as given, with no
          // normalisation.
          Autodesk.AutoCAD.DatabaseServices.Arc arc = new Autodesk.AutoCAD.DatabaseServices.Arc(new Point3d(134.82, 217.213, 0.0), 203.1, 123.142, 19.141594);
          ((Autodesk.AutoCAD.DatabaseServices.Entity) arc).SetDatabaseDefaults();
          blockTableRecord.AppendEntity((Autodesk.AutoCAD.DatabaseServices.Entity) arc);
          transaction.AddNewlyCreatedDBObject((Autodesk.AutoCAD.DatabaseServices.DBObject) arc, true);
          // The line joins the arc's own start and end points, closing the arc into a boundary. It
          // is built after the arc because those points are computed from the arc's geometry.
          Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(arc.StartPoint, arc.EndPoint);
          ((Autodesk.AutoCAD.DatabaseServices.Entity) line).SetDatabaseDefaults();
          blockTableRecord.AppendEntity((Autodesk.AutoCAD.DatabaseServices.Entity) line);
          transaction.AddNewlyCreatedDBObject((Autodesk.AutoCAD.DatabaseServices.DBObject) line, true);
          // Both boundary objects are already appended at this point, so their ObjectIds are
          // valid. An id read before AppendEntity would be null and unusable as a loop member.
          Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection idsToAppendLoop = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
          idsToAppendLoop.Add(((Autodesk.AutoCAD.DatabaseServices.Entity) arc).ObjectId);
          idsToAppendLoop.Add(((Autodesk.AutoCAD.DatabaseServices.Entity) line).ObjectId);
          Autodesk.AutoCAD.DatabaseServices.Hatch hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch();
          // The hatch is made database-resident before its pattern, associativity and loops are
          // set, so it already has an ObjectId when Associative links it to the boundary objects.
          blockTableRecord.AppendEntity((Autodesk.AutoCAD.DatabaseServices.Entity) hatch);
          transaction.AddNewlyCreatedDBObject((Autodesk.AutoCAD.DatabaseServices.DBObject) hatch, true);
          ((Autodesk.AutoCAD.DatabaseServices.Entity) hatch).SetDatabaseDefaults();
          // The pattern name comes from GetHatchPatternName and is looked up as a predefined
          // pattern, so it must name one the drawing can load.
          hatch.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, DrawingHelpers.GetHatchPatternName());
          hatch.Associative = true;
          // The arc and the line together make up the outermost loop. Loops built from object ids
          // need those objects to form a closed boundary end to end.
          hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, idsToAppendLoop);
          Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
          ((Autodesk.AutoCAD.DatabaseServices.Entity) circle).SetDatabaseDefaults();
          circle.Center = new Point3d(54.27, 233.9, 0.0);
          circle.Radius = 29.245;
          blockTableRecord.AppendEntity((Autodesk.AutoCAD.DatabaseServices.Entity) circle);
          transaction.AddNewlyCreatedDBObject((Autodesk.AutoCAD.DatabaseServices.DBObject) circle, true);
          // The same collection is reused for the second loop. Without Clear, the circle's loop
          // would also receive the arc and line ids.
          idsToAppendLoop.Clear();
          idsToAppendLoop.Add(((Autodesk.AutoCAD.DatabaseServices.Entity) circle).ObjectId);
          hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, idsToAppendLoop);
          // EvaluateHatch computes the fill from every loop appended so far, so it has to come
          // after the last AppendLoop.
          hatch.EvaluateHatch(true);
          transaction.Commit();
        }
      }
    }

    public static void RunDrawingDemo()
    {
      DrawingHelpers.RunTwentyFourthStage();
    }

    /// <summary>
    /// Decodes fixed bytes with a code page chosen at run time by
    /// FeatureFlags2.FeatureGate.GetCodePage(170), so the resulting string depends on what that
    /// lookup returns.
    /// </summary>
    public static string GetExportSuffix()
    {
      return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[15]
      {
        (byte) 76,
        (byte) 79,
        (byte) 67,
        (byte) 65,
        (byte) 76,
        (byte) 82,
        (byte) 79,
        (byte) 79,
        (byte) 84,
        (byte) 80,
        (byte) 82,
        (byte) 69,
        (byte) 70,
        (byte) 73,
        (byte) 88
      });
    }

    /// <summary>
    /// Transforms both corners through ToWorldPoint, then rebuilds the box from per-axis minimum
    /// and maximum. This keeps min below max even when the transform swaps or flips axes. For
    /// example, transformed corners (5,1) and (2,4) give min (2,1,174) and max (5,4,242).
    /// </summary>
    public static Extents3d NormalizeExtents2(Extents3d extents)
    {
      Point3d point3d1 = DrawingHelpers.ToWorldPoint(extents.MinPoint);
      Point3d point3d2 = DrawingHelpers.ToWorldPoint(extents.MaxPoint);
      double val1_1 = Math.Min(point3d1.X, point3d2.X);
      double val1_2 = Math.Min(point3d1.Y, point3d2.Y);
      double val2_1 = Math.Max(point3d1.X, point3d2.X);
      double val2_2 = Math.Max(point3d1.Y, point3d2.Y);
      // The transformed Z values are discarded, and the Z range is fixed at 174 to 242 for every
      // input.
      return new Extents3d(new Point3d(val1_1, val1_2, 174.0), new Point3d(val2_1, val2_2, 242.0));
    }

    /// <summary>
    /// Decoded as UTF-32 like BuildShortCode, with every character taking four bytes. Bytes must be
    /// inserted or removed in groups of four to keep the characters aligned.
    /// </summary>
    public static string GetCommandPrompt()
    {
      return Encoding.UTF32.GetString(new byte[112]
      {
        (byte) 78,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 117,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 109,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 98,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 101,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 114,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 32,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 111,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 102,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 32,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 111,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 98,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 106,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 101,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 99,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 116,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 115,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 32,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 115,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 101,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 108,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 101,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 99,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 116,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 101,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 100,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 58,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 32,
        (byte) 0,
        (byte) 0,
        (byte) 0
      });
    }

    /// <summary>
    /// Uses the same code page lookup and a byte array identical to GetExportSuffix's, so both
    /// methods return equal strings. Each method holds its own array, so editing one does not
    /// change the other.
    /// </summary>
    public static string GetExportTag()
    {
      return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[15]
      {
        (byte) 76,
        (byte) 79,
        (byte) 67,
        (byte) 65,
        (byte) 76,
        (byte) 82,
        (byte) 79,
        (byte) 79,
        (byte) 84,
        (byte) 80,
        (byte) 82,
        (byte) 69,
        (byte) 70,
        (byte) 73,
        (byte) 88
      });
    }

    /// <summary>
    /// startPoint is ignored, and the method returns the world origin (0,0,0) on every call.
    /// </summary>
    public static Point3d GetOriginPoint4(Point3d startPoint)
    {
      Point3d origin = Point3d.Origin;
      return origin;
    }

    /// <summary>
    /// Decoded as UTF-8. With every byte below 128, each byte maps to exactly one character, so the
    /// string has as many characters as the array has bytes.
    /// </summary>
    public static string GetObjectsSelectedMessage()
    {
      return Encoding.UTF8.GetString(new byte[29]
      {
        (byte) 78,
        (byte) 117,
        (byte) 109,
        (byte) 98,
        (byte) 101,
        (byte) 114,
        (byte) 32,
        (byte) 111,
        (byte) 102,
        (byte) 32,
        (byte) 111,
        (byte) 98,
        (byte) 106,
        (byte) 101,
        (byte) 99,
        (byte) 116,
        (byte) 115,
        (byte) 32,
        (byte) 115,
        (byte) 101,
        (byte) 108,
        (byte) 101,
        (byte) 99,
        (byte) 116,
        (byte) 101,
        (byte) 100,
        (byte) 58,
        (byte) 32,
        (byte) 50
      });
    }

    /// <summary>
    /// Lifts the 2D point to 3D at a fixed Z of 30 before calling ToWorldPoint, then drops Z from
    /// the result. The chosen Z affects the returned X and Y only if that transform mixes Z into
    /// them.
    /// </summary>
    public static Point2d ProjectPoint2dTo3d(Point2d point)
    {
      Point3d point3d = DrawingHelpers.ToWorldPoint(new Point3d(point.X, point.Y, 30.0));
      return new Point2d(point3d.X, point3d.Y);
    }

    /// <summary>
    /// Decoded with UTF-8 like GetObjectsSelectedMessage, but from its own separate array, so each
    /// string has to be edited on its own.
    /// </summary>
    public static string GetSelectedCountMessage()
    {
      return Encoding.UTF8.GetString(new byte[31]
      {
        (byte) 78,
        (byte) 117,
        (byte) 109,
        (byte) 98,
        (byte) 101,
        (byte) 114,
        (byte) 32,
        (byte) 111,
        (byte) 102,
        (byte) 32,
        (byte) 111,
        (byte) 98,
        (byte) 106,
        (byte) 101,
        (byte) 99,
        (byte) 116,
        (byte) 115,
        (byte) 32,
        (byte) 115,
        (byte) 101,
        (byte) 108,
        (byte) 101,
        (byte) 99,
        (byte) 116,
        (byte) 101,
        (byte) 100,
        (byte) 58,
        (byte) 32,
        (byte) 49,
        (byte) 48,
        (byte) 51
      });
    }

    /// <summary>
    /// Applies the same corner transform and min/max reordering as NormalizeExtents2. The only
    /// difference is the fixed Z range of 24 to 244.
    /// </summary>
    public static Extents3d ClampExtentsToZRange(Extents3d extents)
    {
      Point3d point3d1 = DrawingHelpers.ToWorldPoint(extents.MinPoint);
      Point3d point3d2 = DrawingHelpers.ToWorldPoint(extents.MaxPoint);
      double val1_1 = Math.Min(point3d1.X, point3d2.X);
      double val1_2 = Math.Min(point3d1.Y, point3d2.Y);
      double val2_1 = Math.Max(point3d1.X, point3d2.X);
      double val2_2 = Math.Max(point3d1.Y, point3d2.Y);
      // The input Z is not limited to a range: both Z values are replaced outright, with 24 for
      // the min corner and 244 for the max corner.
      return new Extents3d(new Point3d(val1_1, val1_2, 24.0), new Point3d(val2_1, val2_2, 244.0));
    }

    public static void RunSecondaryRoutine()
    {
      DrawingHelpers.RunSetupStepE();
    }

    /// <summary>
    /// Decoded as UTF-7, where a '+' starts a shifted base64 run ended by '-'. The decoded string
    /// can therefore be shorter than the array, and single bytes do not correspond one-for-one to
    /// characters.
    /// </summary>
    public static string GetUtf7Banner()
    {
      return Encoding.UTF7.GetString(new byte[94]
      {
        (byte) 43,
        (byte) 65,
        (byte) 72,
        (byte) 115,
        (byte) 65,
        (byte) 101,
        (byte) 119,
        (byte) 66,
        (byte) 99,
        (byte) 45,
        (byte) 72,
        (byte) 49,
        (byte) 46,
        (byte) 53,
        (byte) 120,
        (byte) 43,
        (byte) 65,
        (byte) 68,
        (byte) 115,
        (byte) 45,
        (byte) 32,
        (byte) 66,
        (byte) 105,
        (byte) 103,
        (byte) 32,
        (byte) 116,
        (byte) 101,
        (byte) 120,
        (byte) 116,
        (byte) 43,
        (byte) 65,
        (byte) 72,
        (byte) 48,
        (byte) 65,
        (byte) 88,
        (byte) 65,
        (byte) 45,
        (byte) 65,
        (byte) 50,
        (byte) 43,
        (byte) 65,
        (byte) 68,
        (byte) 115,
        (byte) 45,
        (byte) 32,
        (byte) 111,
        (byte) 118,
        (byte) 101,
        (byte) 114,
        (byte) 32,
        (byte) 116,
        (byte) 101,
        (byte) 120,
        (byte) 116,
        (byte) 43,
        (byte) 65,
        (byte) 70,
        (byte) 119,
        (byte) 45,
        (byte) 65,
        (byte) 49,
        (byte) 43,
        (byte) 65,
        (byte) 68,
        (byte) 115,
        (byte) 45,
        (byte) 47,
        (byte) 43,
        (byte) 65,
        (byte) 70,
        (byte) 119,
        (byte) 45,
        (byte) 65,
        (byte) 48,
        (byte) 43,
        (byte) 65,
        (byte) 68,
        (byte) 115,
        (byte) 45,
        (byte) 117,
        (byte) 110,
        (byte) 100,
        (byte) 101,
        (byte) 114,
        (byte) 32,
        (byte) 116,
        (byte) 101,
        (byte) 120,
        (byte) 116,
        (byte) 43,
        (byte) 65,
        (byte) 72,
        (byte) 48,
        (byte) 45
      });
    }

    public static void RunPrimaryRoutine2()
    {
      DrawingHelpers.AddDBTextEntity();
    }

    public static void StartDemoSession()
    {
      DrawingHelpers.AddAlignedDimension7();
    }

    /// <summary>
    /// Adds a single-line text entity to model space, but only when gate 16928 is off. With the
    /// gate on, the method does nothing.
    /// </summary>
    public static void AddDBTextEntity()
    {
      if (!FeatureFlags2.FeatureGate.IsEnabled(16928))
      {
        Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
        {
          Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(((Autodesk.AutoCAD.DatabaseServices.SymbolTable) transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead))[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
          Autodesk.AutoCAD.DatabaseServices.DBText dbText = new Autodesk.AutoCAD.DatabaseServices.DBText();
          ((Autodesk.AutoCAD.DatabaseServices.Entity) dbText).SetDatabaseDefaults();
          // Database defaults were applied on the line before, so the position, height and text
          // set here are the values kept.
          dbText.Position = new Point3d(81.177, 21.29, 106.94);
          dbText.Height = 238.174;
          // The text is fetched from GetHelloWorldText2 on each call, not cached, so a change
          // there shows up in every new entity.
          dbText.TextString = DrawingHelpers.GetHelloWorldText2();
          blockTableRecord.AppendEntity((Autodesk.AutoCAD.DatabaseServices.Entity) dbText);
          transaction.AddNewlyCreatedDBObject((Autodesk.AutoCAD.DatabaseServices.DBObject) dbText, true);
          transaction.Commit();
        }
      }
    }

    /// <summary>
    /// Passes the extents' min and max corners as the rectangle's two corners, with no world
    /// transform, and passes longer through as AddRectanglePolyline3's offset.
    /// </summary>
    public static void DrawExtentsRectangle2(Extents3d extents, double longer)
    {
      Point3d minPoint = extents.MinPoint;
      // Only X and Y of the extents reach AddRectanglePolyline3, so any Z range in the extents
      // has no effect on the rectangle.
      DrawingHelpers.AddRectanglePolyline3(new Point2d(minPoint.X, extents.MinPoint.Y), new Point2d(extents.MaxPoint.X, extents.MaxPoint.Y), longer);
    }

    /// <summary>
    /// The code page here comes from GetCodePage(52), not 170 as in the other code page methods.
    /// This string decodes under whatever encoding that lookup returns.
    /// </summary>
    public static string GetUnitsMessage()
    {
      return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[56]
      {
        (byte) 78,
        (byte) 0,
        (byte) 117,
        (byte) 0,
        (byte) 109,
        (byte) 0,
        (byte) 98,
        (byte) 0,
        (byte) 101,
        (byte) 0,
        (byte) 114,
        (byte) 0,
        (byte) 32,
        (byte) 0,
        (byte) 111,
        (byte) 0,
        (byte) 102,
        (byte) 0,
        (byte) 32,
        (byte) 0,
        (byte) 111,
        (byte) 0,
        (byte) 98,
        (byte) 0,
        (byte) 106,
        (byte) 0,
        (byte) 101,
        (byte) 0,
        (byte) 99,
        (byte) 0,
        (byte) 116,
        (byte) 0,
        (byte) 115,
        (byte) 0,
        (byte) 32,
        (byte) 0,
        (byte) 115,
        (byte) 0,
        (byte) 101,
        (byte) 0,
        (byte) 108,
        (byte) 0,
        (byte) 101,
        (byte) 0,
        (byte) 99,
        (byte) 0,
        (byte) 116,
        (byte) 0,
        (byte) 101,
        (byte) 0,
        (byte) 100,
        (byte) 0,
        (byte) 58,
        (byte) 0,
        (byte) 32,
        (byte) 0
      });
    }

    /// <summary>
    /// Builds a new string from three UTF-8 bytes on each call; nothing is cached between calls.
    /// </summary>
    public static string GetTagOpen()
    {
      return Encoding.UTF8.GetString(new byte[3]
      {
        (byte) 60,
        (byte) 111,
        (byte) 114
      });
    }

    /// <summary>
    /// Adds multiline text to model space only when gate 16936 is on, which is the opposite sense
    /// from the check in AddDBTextEntity.
    /// </summary>
    public static void AddMTextEntity()
    {
      if (FeatureFlags2.FeatureGate.IsEnabled(16936))
      {
        Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
        {
          Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(((Autodesk.AutoCAD.DatabaseServices.SymbolTable) transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead))[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
          Autodesk.AutoCAD.DatabaseServices.MText mtext = new Autodesk.AutoCAD.DatabaseServices.MText();
          ((Autodesk.AutoCAD.DatabaseServices.Entity) mtext).SetDatabaseDefaults();
          mtext.Location = new Point3d(199.143, 64.187, 88.184);
          // Width sets the wrapping width of the MText box, so content wider than it wraps onto
          // further lines.
          mtext.Width = 185.204;
          // Contents is parsed as MText content, so any formatting codes in the string from
          // GetEncodedTextTwelve are interpreted rather than shown as typed.
          mtext.Contents = DrawingHelpers.GetEncodedTextTwelve();
          blockTableRecord.AppendEntity((Autodesk.AutoCAD.DatabaseServices.Entity) mtext);
          transaction.AddNewlyCreatedDBObject((Autodesk.AutoCAD.DatabaseServices.DBObject) mtext, true);
          transaction.Commit();
        }
      }
    }

    /// <summary>
    /// Uses the same GetCodePage(170) lookup as GetExportSuffix, so its result also depends on the
    /// encoding that call selects.
    /// </summary>
    public static string GetEntityCountMessage()
    {
      return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[31]
      {
        (byte) 78,
        (byte) 117,
        (byte) 109,
        (byte) 98,
        (byte) 101,
        (byte) 114,
        (byte) 32,
        (byte) 111,
        (byte) 102,
        (byte) 32,
        (byte) 111,
        (byte) 98,
        (byte) 106,
        (byte) 101,
        (byte) 99,
        (byte) 116,
        (byte) 115,
        (byte) 32,
        (byte) 115,
        (byte) 101,
        (byte) 108,
        (byte) 101,
        (byte) 99,
        (byte) 116,
        (byte) 101,
        (byte) 100,
        (byte) 58,
        (byte) 32,
        (byte) 49,
        (byte) 54,
        (byte) 54
      });
    }

    /// <summary>
    /// A short fixed string decoded with the encoding from GetCodePage(170) and rebuilt from the
    /// array on every call.
    /// </summary>
    public static string GetErrorPrefix4()
    {
      return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[7]
      {
        (byte) 69,
        (byte) 114,
        (byte) 114,
        (byte) 111,
        (byte) 114,
        (byte) 58,
        (byte) 10
      });
    }

    /// <summary>
    /// A UTF-32 array with the same four-bytes-per-character layout as GetCommandPrompt, so length
    /// changes must come in groups of four.
    /// </summary>
    public static string GetTypeCheckMessage()
    {
      return Encoding.UTF32.GetString(new byte[60]
      {
        (byte) 84,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 104,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 101,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 32,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 118,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 97,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 108,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 117,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 101,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 32,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 105,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 115,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 32,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 60,
        (byte) 0,
        (byte) 0,
        (byte) 0,
        (byte) 62,
        (byte) 0,
        (byte) 0,
        (byte) 0
      });
    }

    public static void RunTextCommand()
    {
      DrawingHelpers.AddDBText();
    }

    public static void RunLayerCommand()
    {
      DrawingHelpers.CreateLayerWithCircle();
    }

    /// <summary>
    /// Decoded with UTF-7 like GetUtf7Banner, but from its own fixed array.
    /// </summary>
    public static string GetSelectedObjectMessage()
    {
      return Encoding.UTF7.GetString(new byte[28]
      {
        (byte) 78,
        (byte) 117,
        (byte) 109,
        (byte) 98,
        (byte) 101,
        (byte) 114,
        (byte) 32,
        (byte) 111,
        (byte) 102,
        (byte) 32,
        (byte) 111,
        (byte) 98,
        (byte) 106,
        (byte) 101,
        (byte) 99,
        (byte) 116,
        (byte) 115,
        (byte) 32,
        (byte) 115,
        (byte) 101,
        (byte) 108,
        (byte) 101,
        (byte) 99,
        (byte) 116,
        (byte) 101,
        (byte) 100,
        (byte) 58,
        (byte) 32
      });
    }
  }
}
