/*
 * Adds sample entities to the model space of the active AutoCAD drawing (closed scaled polylines,
 * an arc-and-chord hatch with a circle loop, and MText) and supplies fixed strings decoded from
 * byte arrays. Each drawing method opens a transaction, opens the block table for read and model
 * space for write, builds one entity set, appends it, registers it with AddNewlyCreatedDBObject
 * and commits; leaving the using block without Commit discards the changes. Every drawing method
 * and many string getters first consult FeatureGate with a numeric id: some drawing methods skip
 * work when the gate is enabled, others run only then, and gated getters throw
 * NullReferenceException when enabled. The RunSampleStepN methods each forward to one other
 * method, DrawMTextSample takes its text from GetMTextContents2, and SendDocumentCommands2 queues
 * two command strings on the active document.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using FeatureFlags2;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace DrawingSamples
{
public partial class DrawingCommands
{
  /// <summary>
  /// Builds a six-vertex closed polyline, halves it about (4, 4.25) and adds it to model space in
  /// one transaction.
  /// </summary>
  public static void DrawScaledClosedPolyline()
  {
    // Inverted gate: an enabled flag skips the drawing entirely, the opposite of
    // DrawArcHatchWithCircle and the two dense polyline methods.
    if (FeatureGate.IsEnabled(30708))
      return;
    // MdiActiveDocument is null when no drawing is open, so this line needs an active document to
    // succeed.
    Autodesk.AutoCAD.DatabaseServices.Database database = Application.DocumentManager.MdiActiveDocument.Database;
    using (Transaction transaction = database.TransactionManager.StartTransaction())
    {
      // The block table only needs read access to look up the model space id; model space itself
      // is opened for write because entities are appended to it.
      BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
      BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
      Polyline polyline1 = new Polyline();
      // SetDatabaseDefaults gives the new polyline the database's current layer, color, linetype
      // and similar settings before it becomes resident.
      polyline1.SetDatabaseDefaults();
      // polyline2 through polyline7 are aliases of polyline1, not copies, so every AddVertexAt
      // below grows the same polyline; the Point2d values are structs and are copied on
      // assignment.
      Polyline polyline2 = polyline1;
      Point2d point2d1 = new Point2d(1.0, 2.0);
      Point2d point2d2 = point2d1;
      // The arguments after the point are bulge, start width and end width of the segment leaving
      // this vertex; all zero gives straight, zero-width segments. Indices 0 to 5 each equal the
      // current vertex count, so every call appends at the end.
      polyline2.AddVertexAt(0, point2d2, 0.0, 0.0, 0.0);
      Polyline polyline3 = polyline1;
      point2d1 = new Point2d(1.0, 3.0);
      Point2d point2d3 = point2d1;
      polyline3.AddVertexAt(1, point2d3, 0.0, 0.0, 0.0);
      Polyline polyline4 = polyline1;
      point2d1 = new Point2d(2.0, 3.0);
      Point2d point2d4 = point2d1;
      polyline4.AddVertexAt(2, point2d4, 0.0, 0.0, 0.0);
      Polyline polyline5 = polyline1;
      point2d1 = new Point2d(3.0, 3.0);
      Point2d point2d5 = point2d1;
      polyline5.AddVertexAt(3, point2d5, 0.0, 0.0, 0.0);
      Polyline polyline6 = polyline1;
      point2d1 = new Point2d(4.0, 4.0);
      Point2d point2d6 = point2d1;
      polyline6.AddVertexAt(4, point2d6, 0.0, 0.0, 0.0);
      Polyline polyline7 = polyline1;
      point2d1 = new Point2d(4.0, 2.0);
      Point2d point2d7 = point2d1;
      polyline7.AddVertexAt(5, point2d7, 0.0, 0.0, 0.0);
      // Closing adds the segment from the last vertex (4,2) back to the first (1,2) without adding
      // a seventh vertex.
      polyline1.Closed = true;
      // Scaling by 0.5 about (4, 4.25) maps each point p to base + 0.5·(p − base): (1,2) becomes
      // (2.5, 3.125) and (4,4) becomes (4, 4.125).
      Matrix3d matrix3d1 = Matrix3d.Scaling(0.5, new Point3d(4.0, 4.25, 0.0));
      ((Entity) polyline1).TransformBy(matrix3d1);
      // AppendEntity has to come before AddNewlyCreatedDBObject, because the transaction can only
      // track an object that is already in the database.
      blockTableRecord.AppendEntity((Entity) polyline1);
      transaction.AddNewlyCreatedDBObject((DBObject) polyline1, true);
      // Without Commit, disposing the transaction at the end of the using block would abort it and
      // the polyline would not be kept.
      transaction.Commit();
    }
  }

  /// <summary>
  /// Decodes a fixed six-byte array with UTF-7; there is no gate, so the result does not vary
  /// between calls.
  /// </summary>
  public static string GetCenterName2()
  {
    return Encoding.UTF7.GetString(new byte[6]
    {
      (byte) 67,
      (byte) 101,
      (byte) 110,
      (byte) 116,
      (byte) 101,
      (byte) 114
    });
  }

  /// <summary>
  /// Thin wrapper that forwards to one other sample method, the same shape as every RunSampleStepN
  /// method.
  /// </summary>
  public static void RunSampleStep1()
  {
    InvokeTenthSample();
  }

  public static void RunSampleStep2()
  {
    AddMTextWithLeader();
  }

  public static void RunSampleStep3()
  {
    RunThirdSample();
  }

  /// <summary>
  /// Decodes the same 43-byte array as GetMTextContents2, but with the encoding for the code page
  /// that FeatureGate.GetCodePage(170) returns, so the text can differ from the UTF-8 result.
  /// </summary>
  public static string GetMTextSentence()
  {
    // An enabled gate makes this getter throw instead of returning a string; callers get no
    // fallback value.
    if (FeatureGate.IsEnabled(30712))
      throw new NullReferenceException();
    // Encoding.GetEncoding throws if the returned code page number is out of range or not
    // supported on the running platform.
    return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[43]
    {
      (byte) 84,
      (byte) 104,
      (byte) 105,
      (byte) 115,
      (byte) 32,
      (byte) 105,
      (byte) 115,
      (byte) 32,
      (byte) 97,
      (byte) 32,
      (byte) 116,
      (byte) 101,
      (byte) 120,
      (byte) 116,
      (byte) 32,
      (byte) 115,
      (byte) 116,
      (byte) 114,
      (byte) 105,
      (byte) 110,
      (byte) 103,
      (byte) 32,
      (byte) 102,
      (byte) 111,
      (byte) 114,
      (byte) 32,
      (byte) 116,
      (byte) 104,
      (byte) 101,
      (byte) 32,
      (byte) 77,
      (byte) 84,
      (byte) 101,
      (byte) 120,
      (byte) 116,
      (byte) 32,
      (byte) 111,
      (byte) 98,
      (byte) 106,
      (byte) 101,
      (byte) 99,
      (byte) 116,
      (byte) 46
    });
  }

  /// <summary>
  /// Same shape as GetCenterName2: an ungated UTF-7 decode of a six-byte array.
  /// </summary>
  public static string GetLoaderName()
  {
    return Encoding.UTF7.GetString(new byte[6]
    {
      (byte) 76,
      (byte) 79,
      (byte) 65,
      (byte) 68,
      (byte) 69,
      (byte) 82
    });
  }

  public static void RunSampleStep4()
  {
    InvokeSecondaryHelper();
  }

  public static void RunSampleStep5()
  {
    SaveLayerStateIfMissing7();
  }

  /// <summary>
  /// Runs only when gate 30716 is enabled. In one transaction it draws an arc, a line joining the
  /// arc's endpoints, an associative hatch bounded by those two, and a circle that becomes a second
  /// hatch loop.
  /// </summary>
  public static void DrawArcHatchWithCircle()
  {
    if (FeatureGate.IsEnabled(30716))
    {
      Autodesk.AutoCAD.DatabaseServices.Database database = Application.DocumentManager.MdiActiveDocument.Database;
      using (Transaction transaction = database.TransactionManager.StartTransaction())
      {
        BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
        BlockTableRecord blockTableRecord1 = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
        // Arc takes center, radius, then start and end angles in radians, measured
        // counterclockwise.
        Arc arc = new Arc(new Point3d(10.115, 102.116, 0.0), 147.214, 149.242, 170.141592);
        ((Entity) arc).SetDatabaseDefaults();
        blockTableRecord1.AppendEntity((Entity) arc);
        transaction.AddNewlyCreatedDBObject((DBObject) arc, true);
        // The chord from the arc's start point to its end point closes the open arc into a
        // boundary the hatch can use as one loop.
        Line line = new Line(((Curve) arc).StartPoint, ((Curve) arc).EndPoint);
        ((Entity) line).SetDatabaseDefaults();
        blockTableRecord1.AppendEntity((Entity) line);
        transaction.AddNewlyCreatedDBObject((DBObject) line, true);
        // These ObjectIds are only valid because the arc and line were appended and registered
        // above; hatch loops refer to boundary entities by id.
        ObjectIdCollection objectIds = new ObjectIdCollection();
        objectIds.Add(((DBObject) arc).ObjectId);
        objectIds.Add(((DBObject) line).ObjectId);
        // The hatch is made database-resident before its pattern, Associative flag and loops are
        // set, because associativity links it to boundary objects in the same database.
        Hatch hatch = new Hatch();
        blockTableRecord1.AppendEntity((Entity) hatch);
        transaction.AddNewlyCreatedDBObject((DBObject) hatch, true);
        ((Entity) hatch).SetDatabaseDefaults();
        hatch.SetHatchPattern(HatchPatternType.PreDefined, GetHatchPatternName2());
        hatch.Associative = true;
        // The outermost loop is formed from the arc and the chord together.
        hatch.AppendLoop(HatchLoopTypes.Outermost, objectIds);
        Circle circle = new Circle();
        ((Entity) circle).SetDatabaseDefaults();
        circle.Center = new Point3d(41.57, 243.197, 0.0);
        circle.Radius = 87.46;
        blockTableRecord1.AppendEntity((Entity) circle);
        transaction.AddNewlyCreatedDBObject((DBObject) circle, true);
        // The same collection is reused for the second loop; clearing it keeps the arc and line
        // ids out of the circle loop.
        objectIds.Clear();
        objectIds.Add(((DBObject) circle).ObjectId);
        // The second loop holds only the circle centered at (41.57, 243.197) with radius 87.46.
        hatch.AppendLoop(HatchLoopTypes.Default, objectIds);
        // Computes the hatch fill only after both loops are attached, so the fill reflects both
        // boundaries.
        hatch.EvaluateHatch(true);
        transaction.Commit();
      }
    }
  }

  public static void RunSampleStep6()
  {
    RunFifthPolylineStep();
  }

  /// <summary>
  /// Gate 30720 makes this throw; otherwise it decodes a 20-byte array with UTF-7. GetZoomAllScript
  /// decodes an identical array with the same encoding, so the two return equal strings and differ
  /// only in gate id.
  /// </summary>
  public static string GetZoomAllCommand2()
  {
    if (FeatureGate.IsEnabled(30720))
      throw new NullReferenceException();
    return Encoding.UTF7.GetString(new byte[20]
    {
      (byte) 46,
      (byte) 43,
      (byte) 65,
      (byte) 70,
      (byte) 56,
      (byte) 45,
      (byte) 122,
      (byte) 111,
      (byte) 111,
      (byte) 109,
      (byte) 32,
      (byte) 43,
      (byte) 65,
      (byte) 70,
      (byte) 56,
      (byte) 45,
      (byte) 97,
      (byte) 108,
      (byte) 108,
      (byte) 32
    });
  }

  /// <summary>
  /// Gated by 30724 instead of 30720; otherwise the same as GetZoomAllCommand2.
  /// </summary>
  public static string GetZoomAllScript()
  {
    if (FeatureGate.IsEnabled(30724))
      throw new NullReferenceException();
    return Encoding.UTF7.GetString(new byte[20]
    {
      (byte) 46,
      (byte) 43,
      (byte) 65,
      (byte) 70,
      (byte) 56,
      (byte) 45,
      (byte) 122,
      (byte) 111,
      (byte) 111,
      (byte) 109,
      (byte) 32,
      (byte) 43,
      (byte) 65,
      (byte) 70,
      (byte) 56,
      (byte) 45,
      (byte) 97,
      (byte) 108,
      (byte) 108,
      (byte) 32
    });
  }

  public static void RunSampleStep7()
  {
    RunRegisterAddIn();
  }

  /// <summary>
  /// UTF-32 here reads four bytes per character, little-endian, so the 24-byte array yields six
  /// characters.
  /// </summary>
  public static string GetAppNameUtf32()
  {
    if (FeatureGate.IsEnabled(30728))
      throw new NullReferenceException();
    return Encoding.UTF32.GetString(new byte[24]
    {
      (byte) 77,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 89,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 95,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 65,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 80,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 80,
      (byte) 0,
      (byte) 0,
      (byte) 0
    });
  }

  /// <summary>
  /// Ungated callers get a fixed UTF-8 decode; DrawMTextSample uses the result as MText contents,
  /// so enabling gate 30732 makes that drawing fail.
  /// </summary>
  public static string GetMTextContents2()
  {
    if (FeatureGate.IsEnabled(30732))
      throw new NullReferenceException();
    return Encoding.UTF8.GetString(new byte[43]
    {
      (byte) 84,
      (byte) 104,
      (byte) 105,
      (byte) 115,
      (byte) 32,
      (byte) 105,
      (byte) 115,
      (byte) 32,
      (byte) 97,
      (byte) 32,
      (byte) 116,
      (byte) 101,
      (byte) 120,
      (byte) 116,
      (byte) 32,
      (byte) 115,
      (byte) 116,
      (byte) 114,
      (byte) 105,
      (byte) 110,
      (byte) 103,
      (byte) 32,
      (byte) 102,
      (byte) 111,
      (byte) 114,
      (byte) 32,
      (byte) 116,
      (byte) 104,
      (byte) 101,
      (byte) 32,
      (byte) 77,
      (byte) 84,
      (byte) 101,
      (byte) 120,
      (byte) 116,
      (byte) 32,
      (byte) 111,
      (byte) 98,
      (byte) 106,
      (byte) 101,
      (byte) 99,
      (byte) 116,
      (byte) 46
    });
  }

  public static void RunSampleStep8()
  {
    RunMaintenanceStep();
  }

  /// <summary>
  /// Ungated UTF-8 decode of a nine-byte array.
  /// </summary>
  public static string GetLoadControlName()
  {
    return Encoding.UTF8.GetString(new byte[9]
    {
      (byte) 76,
      (byte) 79,
      (byte) 65,
      (byte) 68,
      (byte) 67,
      (byte) 84,
      (byte) 82,
      (byte) 76,
      (byte) 83
    });
  }

  /// <summary>
  /// Ungated UTF-7 decode of an eight-byte array.
  /// </summary>
  public static string GetLinetypeFileName2()
  {
    return Encoding.UTF7.GetString(new byte[8]
    {
      (byte) 97,
      (byte) 99,
      (byte) 97,
      (byte) 100,
      (byte) 46,
      (byte) 108,
      (byte) 105,
      (byte) 110
    });
  }

  /// <summary>
  /// GetCenterLabel, GetCenterTag and GetCenterValue decode identical arrays with UTF-8, so all
  /// three return equal strings.
  /// </summary>
  public static string GetCenterLabel()
  {
    return Encoding.UTF8.GetString(new byte[6]
    {
      (byte) 67,
      (byte) 101,
      (byte) 110,
      (byte) 116,
      (byte) 101,
      (byte) 114
    });
  }

  /// <summary>
  /// The result depends on the code page returned by FeatureGate.GetCodePage(52);
  /// GetZoomAllWideText, GetCircleName2 and GetApplicationsUnicodeText use the same lookup and fail
  /// the same way if that code page is unsupported.
  /// </summary>
  public static string GetMTextContentsUnicode()
  {
    if (FeatureGate.IsEnabled(30736))
      throw new NullReferenceException();
    return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new byte[86]
    {
      (byte) 84,
      (byte) 0,
      (byte) 104,
      (byte) 0,
      (byte) 105,
      (byte) 0,
      (byte) 115,
      (byte) 0,
      (byte) 32,
      (byte) 0,
      (byte) 105,
      (byte) 0,
      (byte) 115,
      (byte) 0,
      (byte) 32,
      (byte) 0,
      (byte) 97,
      (byte) 0,
      (byte) 32,
      (byte) 0,
      (byte) 116,
      (byte) 0,
      (byte) 101,
      (byte) 0,
      (byte) 120,
      (byte) 0,
      (byte) 116,
      (byte) 0,
      (byte) 32,
      (byte) 0,
      (byte) 115,
      (byte) 0,
      (byte) 116,
      (byte) 0,
      (byte) 114,
      (byte) 0,
      (byte) 105,
      (byte) 0,
      (byte) 110,
      (byte) 0,
      (byte) 103,
      (byte) 0,
      (byte) 32,
      (byte) 0,
      (byte) 102,
      (byte) 0,
      (byte) 111,
      (byte) 0,
      (byte) 114,
      (byte) 0,
      (byte) 32,
      (byte) 0,
      (byte) 116,
      (byte) 0,
      (byte) 104,
      (byte) 0,
      (byte) 101,
      (byte) 0,
      (byte) 32,
      (byte) 0,
      (byte) 77,
      (byte) 0,
      (byte) 84,
      (byte) 0,
      (byte) 101,
      (byte) 0,
      (byte) 120,
      (byte) 0,
      (byte) 116,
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
      (byte) 46,
      (byte) 0
    });
  }

  public static void RunSampleStep9()
  {
    CreateLinetypeAndCircle();
  }

  public static void RunSampleStep10()
  {
    SendStartupCommands8();
  }

  /// <summary>
  /// Gated by 30740 and decoded through the GetCodePage(52) encoding like GetMTextContentsUnicode.
  /// </summary>
  public static string GetZoomAllWideText()
  {
    if (FeatureGate.IsEnabled(30740))
      throw new NullReferenceException();
    return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new byte[24]
    {
      (byte) 46,
      (byte) 0,
      (byte) 95,
      (byte) 0,
      (byte) 122,
      (byte) 0,
      (byte) 111,
      (byte) 0,
      (byte) 111,
      (byte) 0,
      (byte) 109,
      (byte) 0,
      (byte) 32,
      (byte) 0,
      (byte) 95,
      (byte) 0,
      (byte) 97,
      (byte) 0,
      (byte) 108,
      (byte) 0,
      (byte) 108,
      (byte) 0,
      (byte) 32,
      (byte) 0
    });
  }

  /// <summary>
  /// UTF-7 decode of 12 bytes, gated by 30744.
  /// </summary>
  public static string GetApplicationsKeyword()
  {
    if (FeatureGate.IsEnabled(30744))
      throw new NullReferenceException();
    return Encoding.UTF7.GetString(new byte[12]
    {
      (byte) 65,
      (byte) 112,
      (byte) 112,
      (byte) 108,
      (byte) 105,
      (byte) 99,
      (byte) 97,
      (byte) 116,
      (byte) 105,
      (byte) 111,
      (byte) 110,
      (byte) 115
    });
  }

  /// <summary>
  /// Gated by 30748 and decoded through the GetCodePage(52) encoding.
  /// </summary>
  public static string GetCircleName2()
  {
    if (FeatureGate.IsEnabled(30748))
      throw new NullReferenceException();
    return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new byte[12]
    {
      (byte) 67,
      (byte) 0,
      (byte) 105,
      (byte) 0,
      (byte) 114,
      (byte) 0,
      (byte) 99,
      (byte) 0,
      (byte) 108,
      (byte) 0,
      (byte) 101,
      (byte) 0
    });
  }

  public static void RunSampleStep11()
  {
    DrawArcHatchAndCircle();
  }

  public static string GetCenterTag()
  {
    return Encoding.UTF8.GetString(new byte[6]
    {
      (byte) 67,
      (byte) 101,
      (byte) 110,
      (byte) 116,
      (byte) 101,
      (byte) 114
    });
  }

  public static string GetCenterValue()
  {
    return Encoding.UTF8.GetString(new byte[6]
    {
      (byte) 67,
      (byte) 101,
      (byte) 110,
      (byte) 116,
      (byte) 101,
      (byte) 114
    });
  }

  public static void RunSampleStep12()
  {
    RunSampleSeventeen();
  }

  /// <summary>
  /// UTF-32 reads four bytes per character, so the 48-byte array yields 12 characters; gated by
  /// 30752.
  /// </summary>
  public static string GetApplicationsWideText()
  {
    if (FeatureGate.IsEnabled(30752))
      throw new NullReferenceException();
    return Encoding.UTF32.GetString(new byte[48]
    {
      (byte) 65,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 112,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 112,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 108,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 105,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 99,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 97,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 116,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 105,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 111,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 110,
      (byte) 0,
      (byte) 0,
      (byte) 0,
      (byte) 115,
      (byte) 0,
      (byte) 0,
      (byte) 0
    });
  }

  /// <summary>
  /// Runs only when gate 30756 is enabled; follows the DrawScaledClosedPolyline steps but with
  /// nonzero bulges and widths and a 10.14 scale factor.
  /// </summary>
  public static void DrawDenseScaledPolyline()
  {
    if (FeatureGate.IsEnabled(30756))
    {
      Autodesk.AutoCAD.DatabaseServices.Database database = Application.DocumentManager.MdiActiveDocument.Database;
      using (Transaction transaction = database.TransactionManager.StartTransaction())
      {
        BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
        BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
        Polyline polyline1 = new Polyline();
        polyline1.SetDatabaseDefaults();
        // As above, polyline2 to polyline7 all refer to polyline1.
        Polyline polyline2 = polyline1;
        Point2d point2d1 = new Point2d(37.5, 165.13);
        Point2d point2d2 = point2d1;
        // These three values are the bulge and the start and end widths of the segment leaving
        // vertex 0; a nonzero bulge makes that segment an arc instead of a straight line.
        double inBulgeOut1 = 173.148;
        double inBulgeOut2 = 163.151;
        double inBulgeOut3 = 145.115;
        polyline2.AddVertexAt(0, point2d2, inBulgeOut1, inBulgeOut2, inBulgeOut3);
        Polyline polyline3 = polyline1;
        point2d1 = new Point2d(170.12, 169.5);
        Point2d point2d3 = point2d1;
        double inBulgeOut4 = 197.252;
        double inBulgeOut5 = 24.99;
        double inBulgeOut6 = 40.158;
        polyline3.AddVertexAt(1, point2d3, inBulgeOut4, inBulgeOut5, inBulgeOut6);
        Polyline polyline4 = polyline1;
        point2d1 = new Point2d(56.84, 194.87);
        Point2d point2d4 = point2d1;
        double inBulgeOut7 = 164.57;
        double inBulgeOut8 = 95.25;
        double inBulgeOut9 = 161.162;
        polyline4.AddVertexAt(2, point2d4, inBulgeOut7, inBulgeOut8, inBulgeOut9);
        Polyline polyline5 = polyline1;
        point2d1 = new Point2d(198.236, 9.147);
        Point2d point2d5 = point2d1;
        double inBulgeOut10 = 244.132;
        double inBulgeOut11 = 211.6;
        double inBulgeOut12 = 208.175;
        polyline5.AddVertexAt(3, point2d5, inBulgeOut10, inBulgeOut11, inBulgeOut12);
        Polyline polyline6 = polyline1;
        point2d1 = new Point2d(228.112, 7.5);
        Point2d point2d6 = point2d1;
        double inBulgeOut13 = 124.225;
        double inBulgeOut14 = 252.193;
        double inBulgeOut15 = 3.217;
        polyline6.AddVertexAt(4, point2d6, inBulgeOut13, inBulgeOut14, inBulgeOut15);
        Polyline polyline7 = polyline1;
        point2d1 = new Point2d(171.25, 82.75);
        Point2d point2d7 = point2d1;
        double inBulgeOut16 = 86.24;
        double inBulgeOut17 = 107.56;
        double inBulgeOut18 = 120.21;
        polyline7.AddVertexAt(5, point2d7, inBulgeOut16, inBulgeOut17, inBulgeOut18);
        // Closing makes vertex 5's bulge and widths apply to the segment back to vertex 0.
        polyline1.Closed = true;
        // The base point has z = 9.148, so the plane moves too: elevation 0 maps to 9.148 +
        // 10.14·(0 − 9.148) ≈ −83.61. In plan, vertex (37.5, 165.13) maps to (70.189 + 10.14·(37.5
        // − 70.189), 42.5 + 10.14·(165.13 − 42.5)) ≈ (−261.28, 1285.97).
        Matrix3d matrix3d = Matrix3d.Scaling(10.14, new Point3d(70.189, 42.5, 9.148));
        ((Entity) polyline1).TransformBy(matrix3d);
        blockTableRecord.AppendEntity((Entity) polyline1);
        transaction.AddNewlyCreatedDBObject((DBObject) polyline1, true);
        transaction.Commit();
      }
    }
  }

  /// <summary>
  /// SendStringToExecute queues each string to run after the current command returns, in the order
  /// sent; the flags activate the document, do not wrap up an inactive document and do not echo the
  /// command.
  /// </summary>
  public static void SendDocumentCommands2()
  {
    Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
    mdiActiveDocument.SendStringToExecute(GetEncodedCommandText(), true, false, false);
    mdiActiveDocument.SendStringToExecute(GetZoomAllCommand(), true, false, false);
  }

  /// <summary>
  /// Instance method, unlike most wrappers, so calling it needs a DrawingCommands object.
  /// </summary>
  public void RunSampleStep13()
  {
    RemoveProductRegistryKey();
  }

  public static void RunSampleStep14()
  {
    LoadConfiguration();
  }

  /// <summary>
  /// Runs only when gate 30760 is enabled; same construction as DrawDenseScaledPolyline with
  /// different vertices, bulges and widths.
  /// </summary>
  public static void DrawScaledPolylineWithSixVertices()
  {
    if (FeatureGate.IsEnabled(30760))
    {
      Autodesk.AutoCAD.DatabaseServices.Database database = Application.DocumentManager.MdiActiveDocument.Database;
      using (Transaction transaction = database.TransactionManager.StartTransaction())
      {
        BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
        BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
        Polyline polyline1 = new Polyline();
        polyline1.SetDatabaseDefaults();
        Polyline polyline2 = polyline1;
        Point2d point2d1 = new Point2d(52.25, 107.51);
        Point2d point2d2 = point2d1;
        double inBulgeOut1 = 152.107;
        double inBulgeOut2 = 221.254;
        double inBulgeOut3 = 80.81;
        // Bulge first, then start and end width, for the segment leaving vertex 0.
        polyline2.AddVertexAt(0, point2d2, inBulgeOut1, inBulgeOut2, inBulgeOut3);
        Polyline polyline3 = polyline1;
        point2d1 = new Point2d(89.1, 10.39);
        Point2d point2d3 = point2d1;
        double inBulgeOut4 = 40.108;
        double inBulgeOut5 = 6.28;
        double inBulgeOut6 = 88.3;
        polyline3.AddVertexAt(1, point2d3, inBulgeOut4, inBulgeOut5, inBulgeOut6);
        Polyline polyline4 = polyline1;
        point2d1 = new Point2d(125.134, 183.78);
        Point2d point2d4 = point2d1;
        double inBulgeOut7 = 103.138;
        double inBulgeOut8 = 181.175;
        double inBulgeOut9 = 166.191;
        polyline4.AddVertexAt(2, point2d4, inBulgeOut7, inBulgeOut8, inBulgeOut9);
        Polyline polyline5 = polyline1;
        point2d1 = new Point2d(118.191, 25.102);
        Point2d point2d5 = point2d1;
        double inBulgeOut10 = 113.68;
        double inBulgeOut11 = 198.173;
        double inBulgeOut12 = 241.168;
        polyline5.AddVertexAt(3, point2d5, inBulgeOut10, inBulgeOut11, inBulgeOut12);
        Polyline polyline6 = polyline1;
        point2d1 = new Point2d(195.75, 130.26);
        Point2d point2d6 = point2d1;
        double inBulgeOut13 = 131.43;
        double inBulgeOut14 = 161.1;
        double inBulgeOut15 = 126.43;
        polyline6.AddVertexAt(4, point2d6, inBulgeOut13, inBulgeOut14, inBulgeOut15);
        Polyline polyline7 = polyline1;
        point2d1 = new Point2d(75.126, 228.124);
        Point2d point2d7 = point2d1;
        double inBulgeOut16 = 74.4;
        double inBulgeOut17 = 84.74;
        double inBulgeOut18 = 160.17;
        polyline7.AddVertexAt(5, point2d7, inBulgeOut16, inBulgeOut17, inBulgeOut18);
        polyline1.Closed = true;
        // Scaling by 88.135 about a base with z = 251.193 moves elevation 0 to 251.193 −
        // 88.135·251.193 ≈ −21887.70, and each plan coordinate c to base + 88.135·(c − base).
        Matrix3d matrix3d = Matrix3d.Scaling(88.135, new Point3d(147.75, 15.194, 251.193));
        ((Entity) polyline1).TransformBy(matrix3d);
        blockTableRecord.AppendEntity((Entity) polyline1);
        transaction.AddNewlyCreatedDBObject((DBObject) polyline1, true);
        transaction.Commit();
      }
    }
  }

  public static void RunSampleStep15()
  {
    DrawRadialDimension2();
  }

  public static void RunSampleStep16()
  {
    RunNinthPolylineStep();
  }

  public static void RunSampleStep17()
  {
    RunHatchStep2();
  }

  /// <summary>
  /// Instance method that forwards to a static helper on another class.
  /// </summary>
  public void RunSampleStep18()
  {
    DrawingTools.AutoCadCommands.ZoomToDrawingLimits2();
  }

  /// <summary>
  /// Skips when gate 30764 is enabled; otherwise adds one MText entity to model space.
  /// </summary>
  public static void DrawMTextSample()
  {
    if (FeatureGate.IsEnabled(30764))
      return;
    Autodesk.AutoCAD.DatabaseServices.Database database = Application.DocumentManager.MdiActiveDocument.Database;
    using (Transaction transaction = database.TransactionManager.StartTransaction())
    {
      BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
      BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
      MText mText = new MText();
      mText.SetDatabaseDefaults();
      // The insertion point's z of 243.243 places the text above the XY plane; Width sets the wrap
      // width in drawing units.
      mText.Location = new Point3d(213.165, 158.1, 243.243);
      mText.Width = 203.55;
      // If gate 30732 is enabled this call throws inside the using block; the MText is never
      // appended and the transaction is disposed without Commit, so nothing is written.
      mText.Contents = GetMTextContents2();
      blockTableRecord.AppendEntity((Entity) mText);
      transaction.AddNewlyCreatedDBObject((DBObject) mText, true);
      transaction.Commit();
    }
  }

  public static void RunSampleStep19()
  {
    FreezeLayersWithPrefix();
  }

  /// <summary>
  /// Gated by 30768 and decoded with the GetCodePage(52) encoding, like GetMTextContentsUnicode.
  /// </summary>
  public static string GetApplicationsUnicodeText()
  {
    if (FeatureGate.IsEnabled(30768))
      throw new NullReferenceException();
    return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new byte[24]
    {
      (byte) 65,
      (byte) 0,
      (byte) 112,
      (byte) 0,
      (byte) 112,
      (byte) 0,
      (byte) 108,
      (byte) 0,
      (byte) 105,
      (byte) 0,
      (byte) 99,
      (byte) 0,
      (byte) 97,
      (byte) 0,
      (byte) 116,
      (byte) 0,
      (byte) 105,
      (byte) 0,
      (byte) 111,
      (byte) 0,
      (byte) 110,
      (byte) 0,
      (byte) 115,
      (byte) 0
    });
  }
}
}
