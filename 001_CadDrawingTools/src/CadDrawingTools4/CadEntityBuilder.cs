/*
 * Static AutoCAD commands that work on the active document and its database. Several add entities
 * to model space: a large radial dimension, two closed six-vertex polylines rotated about the
 * current UCS Z axis, an arc dimension, and a circle plus a line built in three nested
 * transactions. Three others purge and then erase a layer named by
 * FeatureFlags.FeatureGate.GetString, two restore a named layer state, and one sets the current
 * linetype. Each method that uses a transaction commits only at its end, so an early exit or an
 * exception leaves the drawing unchanged when the transaction is disposed. Most entry points first
 * call FeatureFlags.FeatureGate.Check with a numeric key, and the RunPart methods are one-line
 * wrappers around the commands.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using System.Text;

namespace CadDrawingTools4
{
  public partial class CadEntityBuilder
  {
    /// <summary>
    /// Adds one RadialDimensionLarge, the jogged radius dimension, to model space using the
    /// drawing's current dimension style. It returns before any transaction is opened when the gate
    /// check at key 24304 is true.
    /// </summary>
    public static void CreateRadialDimensionLarge()
    {
      if (FeatureFlags.FeatureGate.Check(24304))
      {
        return;
      }
      Autodesk.AutoCAD.DatabaseServices.Database
        db =
          Autodesk
          .AutoCAD
          .ApplicationServices
          .Application
          .DocumentManager
          .MdiActiveDocument
          .Database;
      // Disposing the transaction without calling Commit aborts it, so if any step below throws,
      // the dimension is not added.
      using (Transaction tr = db.TransactionManager.StartTransaction())
      {
        BlockTable bt;
        // The block table only needs read access. The model space record it points to is opened
        // for write because AppendEntity modifies that record.
        bt = (BlockTable)
        tr.GetObject(db.BlockTableId,OpenMode.ForRead, false);
        BlockTableRecord btr;


        btr =
        (BlockTableRecord)tr.GetObject(
          bt[BlockTableRecord.ModelSpace],OpenMode.ForWrite, false
        );
        Autodesk.AutoCAD.DatabaseServices.RadialDimensionLarge
          acPoly = new Autodesk.AutoCAD.DatabaseServices.RadialDimensionLarge();
        // SetDatabaseDefaults runs before the geometry is set and gives the new dimension the
        // database's current layer, color, linetype and similar defaults.
        acPoly.SetDatabaseDefaults();
        // Center is the center of the measured arc and ChordPoint lies on the arc. OverrideCenter
        // and JogPoint place the jogged leader, and all four are WCS points.
        acPoly.Center =
          new Point3d(-106.114, -220.145, 165.37);
        acPoly.ChordPoint =
        new Point3d(174.62, 215.43, 176.201);
        acPoly.OverrideCenter =
        new Point3d(70.34, 45.21, 112.171);
        acPoly.JogPoint =
        new Point3d(182.119, 54.198, 59.139);
        // JogAngle is in radians.
        acPoly.JogAngle = 245.711;
        acPoly.DimensionStyle = db.Dimstyle;
        // AppendEntity gives the entity an ObjectId in model space. AddNewlyCreatedDBObject must
        // follow so that the transaction owns the new object and keeps or discards it with the
        // commit or abort.
        btr.AppendEntity(acPoly);
        tr.AddNewlyCreatedDBObject(acPoly, true);
        tr.Commit();
      }
    }

    /// <summary>
    /// Builds a closed six-vertex lightweight polyline, rotates it about the current UCS Z axis and
    /// adds it to model space.
    /// </summary>
    public static void CreateRotatedPolyline()
    {
      // Unlike CreateRadialDimensionLarge, this body runs only when the gate check at key 24308
      // returns true. Otherwise the method does nothing.
      if (FeatureFlags.FeatureGate.Check(24308))
      {
        Autodesk.AutoCAD.ApplicationServices.Document
          doc =
            Autodesk
            .AutoCAD
            .ApplicationServices
            .Application
            .DocumentManager
            .MdiActiveDocument;
        Autodesk.AutoCAD.DatabaseServices.Database
          db =
            doc.Database;
        using (Autodesk.AutoCAD.DatabaseServices.Transaction
          tr = db.TransactionManager.StartTransaction())
        {
          BlockTable bt;
          bt = (BlockTable)
          tr.GetObject(db.BlockTableId,OpenMode.ForRead, false);
          BlockTableRecord btr;
          btr =
            (BlockTableRecord)
            tr.GetObject(
              bt[BlockTableRecord.ModelSpace],OpenMode.ForWrite, false
            );
          Autodesk.AutoCAD.DatabaseServices.Polyline
            acPoly =
            new Autodesk.AutoCAD.DatabaseServices.Polyline();
          acPoly.SetDatabaseDefaults();
          // The first argument of AddVertexAt is the insert index, and it must not exceed the
          // current vertex count. The three numbers after the point are the bulge, the start width
          // and the end width.
          acPoly.AddVertexAt(
            0,new Point2d(84.103, 41.1),
          252.19,
            153.169,
          152.163
          );
          acPoly.AddVertexAt(
            1, new Point2d(29.225, 247.148),
          197.186,
          104.176,
          150.23
          );
          acPoly.AddVertexAt(
            2,
          new Point2d(80.199, 145.213),
            37.2,
          71.178,
            65.165
            );
          acPoly.AddVertexAt(
            3,
          new Point2d(212.178, 215.215),
          167.19,
            132.151,
          129.141
          );
          acPoly.AddVertexAt(
            4,
          new Point2d(174.237, 120.232),
          121.239,
            92.159,
          148.41
          );
          acPoly.AddVertexAt(
            5, new Point2d(
                   221.24, 98.211
                 ),
          39.154,
          151.99,
          229.98
          );
          // Closed adds a segment from the last vertex back to the first, and that segment takes
          // the bulge and widths given at index 5.
          acPoly.Closed = true;
          // The UCS is read from the editor, so the rotation axis follows whichever UCS is current
          // at run time. If its Z axis is not parallel to the WCS Z axis, the polyline's plane
          // tilts.
          Autodesk.AutoCAD.Geometry.CoordinateSystem3d ucs =
            doc
            .Editor
            .CurrentUserCoordinateSystem
            .CoordinateSystem3d;
          // Matrix3d.Rotation takes radians, so 233.7854 is about 37.21 full turns. Only the
          // remainder matters: 233.7854 − 37 × 2π ≈ 1.3075 rad ≈ 74.9°, about the point (14.69,
          // 188.238, 19.17). The transform runs before AppendEntity, so the polyline enters the
          // database already rotated.
          acPoly.TransformBy(
            Autodesk.AutoCAD.Geometry.Matrix3d.Rotation(233.7854,
              ucs.Zaxis, new Point3d(
                           14.69, 188.238, 19.17
                         )));
          btr.AppendEntity(acPoly);
          tr.AddNewlyCreatedDBObject(acPoly, true);
          tr.Commit();
        }
      }
    }

    /// <summary>
    /// Returns text decoded as UTF-8 from a fixed 13-byte table.
    /// </summary>
    public static string BuildGreetingText()
    {
      byte[] bytes = null;
      // The array is allocated and positions 0 to 6 are filled only inside this branch. Positions
      // 7 to 12 are written after it.
      if (!FeatureFlags.FeatureGate.Check(24312))
      {
        bytes = new byte[13];
        bytes[0] = 72;
        bytes[1] = 101;
        bytes[2] = 108;
        bytes[3] = 108;
        bytes[4] = 111;
        bytes[5] = 44;
        bytes[6] = 32;
      }
      bytes[7] = 87;
      bytes[8] = 111;
      bytes[9] = 114;
      bytes[10] = 108;
      bytes[11] = 100;
      bytes[12] = 46;
      // Encoding.UTF8.GetString replaces invalid byte sequences with U+FFFD instead of throwing.
      return
      Encoding
      .UTF8
      .GetString(bytes);
    }

    /// <summary>
    /// Deletes the layer whose name comes from GetString(71001), but only when Purge reports it
    /// unused. The whole body runs only when the gate check at key 24316 is true.
    /// </summary>
    public static void PurgeLayerByName()
    {
      if (FeatureFlags.FeatureGate.Check(24316))
      {
        Autodesk.AutoCAD.DatabaseServices.Database
          db =
            Autodesk
            .AutoCAD
            .ApplicationServices
            .Application
            .DocumentManager
            .MdiActiveDocument
            .Database;
        using (Autodesk.AutoCAD.DatabaseServices.Transaction
          tr = db.TransactionManager.StartTransaction())
        {
          LayerTable lt;
          lt = (LayerTable)
          tr.GetObject(db.LayerTableId,OpenMode.ForRead, false);
          // LayerTable.Has returns false for a name that is not in the table. In that case the
          // transaction is disposed uncommitted, which changes nothing.
          string layerName = FeatureFlags.FeatureGate.GetString(71001);
          if (
            lt.Has(layerName)
          )
          {
            ObjectIdCollection
              ids = new ObjectIdCollection();
            ids.Add(lt[layerName]);
            // Database.Purge removes from the collection every id that cannot be purged, so the id
            // survives only when nothing still depends on the layer. With one id passed in, Count
            // ends as 1 when the layer is purgeable and 0 otherwise.
            db.Purge(ids);
            if (ids.Count > 0)
            {
              Autodesk.AutoCAD.DatabaseServices.LayerTableRecord
                ltr =
                  (Autodesk.AutoCAD.DatabaseServices.LayerTableRecord)
                  tr.GetObject(
                    ids[0],OpenMode.ForWrite, false
                  );
              // Erase and Commit share one try block, so if Erase throws, the transaction is never
              // committed and is aborted on dispose. The alert shows the prefix from
              // GetErrorPrefix followed by the exception message.
              try
              {
                ltr.Erase(true);
                tr.Commit();
              }
              catch (System.Exception ex)
              {
                Autodesk.AutoCAD.ApplicationServices.Application
                     .ShowAlertDialog(
                   GetErrorPrefix()
                   + ex.Message);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Follows the same steps as CreateRotatedPolyline with different vertices, rotation angle and
    /// pivot. It returns early when the gate check at key 24320 is true.
    /// </summary>
    public static void CreateSecondRotatedPolyline()
    {
      if (FeatureFlags.FeatureGate.Check(24320))
      {
        return;
      }

      Autodesk.AutoCAD.ApplicationServices.Document
        doc =
          Autodesk.
            AutoCAD.
            ApplicationServices.
            Application.DocumentManager.MdiActiveDocument;
      Autodesk.AutoCAD.DatabaseServices.Database
        db =
          doc
          .Database;
      using (Autodesk.AutoCAD.DatabaseServices.Transaction
        tr = db.TransactionManager.StartTransaction())
      {
        BlockTable bt; bt = (BlockTable)
        tr.GetObject(db.BlockTableId,OpenMode.ForRead, false);
        BlockTableRecord btr;
        btr = (BlockTableRecord)tr.GetObject(
          bt[BlockTableRecord.ModelSpace],OpenMode.ForWrite, false
        );
        Autodesk.AutoCAD.DatabaseServices.Polyline acPoly =
        new Autodesk.AutoCAD.DatabaseServices.Polyline();
        acPoly.SetDatabaseDefaults();
        // The bulges here range from 9.167 to 250.172, so every segment is an arc sweeping well
        // over a semicircle. For example, tan(θ/4) = 9.167 gives θ ≈ 335°. Start and end widths
        // differ at each vertex, so each segment tapers.
        acPoly.AddVertexAt(
          0,
        new Point2d(230.79, 64.25),
          9.167,
          172.114,
        27.11
        );
        acPoly.AddVertexAt(
          1,
        new Point2d(193.228, 17.166),
        91.171,
          177.188,
        64.226
        );
        acPoly.AddVertexAt(
          2, new Point2d(
                249.218, 226.69
              ),
        215.149,
          144.22,
        61.213
        );
        acPoly.AddVertexAt(
          3,
        new Point2d(
                 72.108,
                 1.243),
        250.172,
          67.144,
        151.194
        );
        acPoly.AddVertexAt(
          4,
        new Point2d(238.221, 117.76),
        208.156,
          119.74,
        42.16
        );
        acPoly.AddVertexAt(
          5, new Point2d(
                195.85, 102.55
              ),
        195.207,
          23.226,
        5.5
        );
        // The closing segment uses the bulge and widths given at index 5.
        acPoly.Closed = true;
        Autodesk.AutoCAD.Geometry.CoordinateSystem3d ucs =
        doc
          .Editor
          .CurrentUserCoordinateSystem
          .CoordinateSystem3d;
        // 117.7858 rad minus 18 × 2π leaves about 4.6885 rad, roughly 268.6°. The rotation is
        // about the pivot (157.164, 165.104, 177.6) on the current UCS Z axis.
        acPoly
          .TransformBy(
            Autodesk.AutoCAD.Geometry.Matrix3d.Rotation(117.7858,
              ucs
                      .Zaxis, new Point3d(
                               157.164,
                               165.104,
                               177.6
                             )));
        btr.AppendEntity(acPoly);
        tr.AddNewlyCreatedDBObject(acPoly, true);
        tr.Commit();
      }
    }

    /// <summary>
    /// Each RunPart method calls one command method and adds no logic of its own.
    /// </summary>
    public static void RunPartOne()
    {
      CreateRadialDimensionLarge();
    }

    /// <summary>
    /// Follows the same purge-then-erase steps as PurgeLayerByName for the layer named by
    /// GetString(71002). It returns early when the gate check at key 24324 is true, and its alert
    /// prefix comes from GetErrorPrefixUtf7.
    /// </summary>
    public static void PurgeLayerWithLimit()
    {
      if (FeatureFlags.FeatureGate.Check(24324))
      {
        return;
      }
      Autodesk.AutoCAD.DatabaseServices.Database
        db =
          Autodesk
                 .AutoCAD
                 .ApplicationServices
                 .Application.DocumentManager
                 .MdiActiveDocument.Database;
      using (Autodesk.AutoCAD.DatabaseServices.Transaction
        tr = db.TransactionManager.StartTransaction())
      {
        LayerTable lt;
        lt =
          (LayerTable)
          tr.GetObject(db.LayerTableId,OpenMode.ForRead, false);
        string layerName = FeatureFlags.FeatureGate.GetString(71002);
        if (
          lt.Has(layerName)
        )
        {
          ObjectIdCollection ids = new ObjectIdCollection();
          ids.Add(lt[layerName]);
          db.Purge(ids);
          // Erase is reached only when the id is still in the collection after Purge.
          if (ids.Count > 0)
          {
            Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ltr =
                      (Autodesk.AutoCAD.DatabaseServices.LayerTableRecord)
            tr.GetObject(ids[0],OpenMode.ForWrite, false);
            try
            {
              ltr.Erase(true);
              tr.Commit();
            }
            catch (System.Exception ex)
            {
              Autodesk
               .AutoCAD
               .ApplicationServices
               .Application.ShowAlertDialog(GetErrorPrefixUtf7
                 () + ex.Message);
            }
          }
        }
      }
    }

    public static void RunPartTwo()
    {
      CreateRotatedPolyline();
    }

    /// <summary>
    /// Decodes a 28-byte table with Encoding.UTF32, which is little-endian with four bytes per code
    /// unit, so 28 bytes yield 7 characters.
    /// </summary>
    public static string GetUtf32Label()
    {
      byte[] bytes = null;
      // The array is allocated and positions 0 to 13 are filled only inside this branch. Positions
      // 14 to 27 are written after it.
      if (!FeatureFlags.FeatureGate.Check(24328))
      {
        bytes = new byte[28];
        bytes[0] = 69;
        bytes[1] = 0;
        bytes[2] = 0;
        bytes[3] = 0;
        bytes[4] = 114;
        bytes[5] = 0;
        bytes[6] = 0;
        bytes[7] = 0;
        bytes[8] = 114;
        bytes[9] = 0;
        bytes[10] = 0;
        bytes[11] = 0;
        bytes[12] = 111;
        bytes[13] = 0;
      }
      bytes[14] = 0;
      bytes[15] = 0;
      bytes[16] = 114;
      bytes[17] = 0;
      bytes[18] = 0;
      bytes[19] = 0;
      bytes[20] = 58;
      bytes[21] = 0;
      bytes[22] = 0;
      bytes[23] = 0;
      bytes[24] = 10;
      bytes[25] = 0;
      bytes[26] = 0;
      bytes[27] = 0;
      return
      Encoding
            .UTF32
            .GetString(bytes);
    }

    public static void RunPartThree()
    {
      PurgeLayerByName();
    }

    public static void RunPartFour()
    {
      CreateSecondRotatedPolyline();
    }

    public static void RunPartFive()
    {
      PurgeLayerWithLimit();
    }

    public static void RunPartSix()
    {
      RestoreLayerStateIfExists();
    }

    /// <summary>
    /// Restores a named layer state on the active drawing. No transaction is opened, because the
    /// LayerStateManager is called on the database itself.
    /// </summary>
    public static void RestoreLayerStateIfExists()
    {
      Autodesk.AutoCAD.DatabaseServices.LayerStateManager
              lsm = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.
              Database.LayerStateManager;
      string stateName = GetLayerStateName();
      // HasLayerState guards the restore, so a missing state name does nothing.
      if (lsm
        .
        HasLayerState(stateName))
      {
        // ObjectId.Null passes no viewport, and the mask limits the restore to each layer's color
        // and linetype. The integer flags argument is 124 here and 1 in RestoreAltLayerState,
        // which is the only difference between the two methods.
        lsm
        .
        RestoreLayerState(stateName, Autodesk.AutoCAD.DatabaseServices.ObjectId.Null,
        124,
        Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.Color
        | Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.LineType);
      }
    }

    /// <summary>
    /// Decodes 14 bytes with the encoding whose name GetString(84) returns. Encoding.GetEncoding
    /// throws ArgumentException when no encoding has that name.
    /// </summary>
    public static string GetUnicodeEncodedLabel()
    {
      byte[] bytes = null;
      // The array is allocated and positions 0 to 6 are filled inside this branch. Positions 7 to
      // 13 are written after it.
      if (!FeatureFlags.FeatureGate.Check(24332))
      {
        bytes = new byte[14];
        bytes[0] = 69;
        bytes[1] = 0;
        bytes[2] = 114;
        bytes[3] = 0;
        bytes[4] = 114;
        bytes[5] = 0;
        bytes[6] = 111;
      }
      bytes[7] = 0;
      bytes[8] = 114;
      bytes[9] = 0;
      bytes[10] = 58;
      bytes[11] = 0;
      bytes[12] = 10;
      bytes[13] = 0;
      return
      Encoding
      .GetEncoding(
        FeatureFlags.FeatureGate.GetString(
          84)
      )
      .GetString(bytes);
    }

    public static void RunPartSeven()
    {
      SetActiveLinetypeByName();
    }

    /// <summary>
    /// Forwards the index unchanged to ApplyIndex, which passes it on to TrimEntries.
    /// </summary>
    public void ForwardToIndexHandler(
      int index)
    {
      ApplyIndex(index);
    }

    public static void RunPartEight()
    {
      RestoreAltLayerState();
    }

    public static void RunPartNine()
    {
      CreateArcDimension();
    }

    /// <summary>
    /// Makes the linetype named by CadUtilities.DrawingCommands.GetColorLinetypeName the current
    /// linetype for new entities. It does nothing when the linetype table has no such name.
    /// </summary>
    public static void SetActiveLinetypeByName()
    {
      Autodesk.AutoCAD.DatabaseServices.Database
        db =
          Autodesk
          .AutoCAD
          .ApplicationServices
          .Application.DocumentManager.MdiActiveDocument.Database;
      using (Autodesk.AutoCAD.DatabaseServices.Transaction
        tr = db.TransactionManager.StartTransaction())
      {
        LinetypeTable ltt;
        ltt = (Autodesk.AutoCAD.DatabaseServices.LinetypeTable)tr
      .GetObject(db.LinetypeTableId, OpenMode.ForRead, false);
        string linetypeName = CadUtilities.DrawingCommands.GetColorLinetypeName();
        if (
          ltt.Has(linetypeName)
        )
        {
          // Celtype takes the ObjectId of the linetype table record. Commit sits inside the if, so
          // when the name is missing, the transaction is simply disposed.
          db.Celtype = ltt[linetypeName];
          tr.Commit();
        }
      }
    }

    /// <summary>
    /// Uses the same state name and mask as RestoreLayerStateIfExists and differs only in its flags
    /// argument.
    /// </summary>
    public static void RestoreAltLayerState()
    {
      Autodesk.AutoCAD.DatabaseServices.LayerStateManager
           lsm = Autodesk.AutoCAD.ApplicationServices.Application
            .DocumentManager.MdiActiveDocument.Database.LayerStateManager;
      string stateName = GetLayerStateName();
      if (lsm
        .
        HasLayerState(stateName))
      {
        lsm
        .
        RestoreLayerState(stateName, Autodesk.AutoCAD.DatabaseServices.ObjectId.Null,
        1,
        Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.Color
        | Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.LineType);
      }
    }

    public static void RunPartTen()
    {
      PurgeConfiguredLayer();
    }

    /// <summary>
    /// Decodes a fixed eight-byte table with Encoding.UTF7. GetUtf7LabelTwo holds the same bytes
    /// and so returns the same string.
    /// </summary>
    public static string GetUtf7Text()
    {
      byte[] bytes =
      {
        80,
        108,
        97,
        121,
        66,
        105,
        108,
        108
      };
      return
      Encoding
      .UTF7
      .GetString(
        bytes);
    }

    public static void RunPartEleven()
    {
      DrawCircleAndLineWithPrompt();
    }

    /// <summary>
    /// Uses the same bytes and the same encoding lookup as GetUnicodeEncodedLabel and differs only
    /// in the gate key, 24336.
    /// </summary>
    public static string GetUnicodeEncodedLabelTwo()
    {
      byte[] bytes = null;
      if (!FeatureFlags.FeatureGate.Check(24336))
      {
        bytes = new byte[14];
        bytes[0] = 69;
        bytes[1] = 0;
        bytes[2] = 114;
        bytes[3] = 0;
        bytes[4] = 114;
        bytes[5] = 0;
        bytes[6] = 111;
      }
      bytes[7] = 0;
      bytes[8] = 114;
      bytes[9] = 0;
      bytes[10] = 58;
      bytes[11] = 0;
      bytes[12] = 10;
      bytes[13] = 0;
      return
      Encoding
      .GetEncoding(
        FeatureFlags.FeatureGate.GetString(
          84)
      )
      .GetString(bytes);
    }

    public static void RunPartTwelve()
    {
      RestoreSavedLayerState();
    }

    /// <summary>
    /// Passes the coordinate pair unchanged to HasCrossingSegment and returns its answer.
    /// </summary>
    public bool TestPoint(double xv,
         double yv)
    {
      return HasCrossingSegment(xv, yv);
    }

    public static void RunPartThirteen()
    {
      DrawCircleAndLines();
    }

    /// <summary>
    /// Adds one arc-length dimension to model space. It is skipped when the gate check at key 24340
    /// is true.
    /// </summary>
    public static void CreateArcDimension()
    {
      if (FeatureFlags.FeatureGate.Check(24340))
      {
        return;
      }
      Autodesk.AutoCAD.DatabaseServices.Database
        db =
          Autodesk
                 .AutoCAD
                 .ApplicationServices
                 .Application
                 .DocumentManager
                 .MdiActiveDocument
                 .Database;
      using (Autodesk.AutoCAD.DatabaseServices.Transaction
        tr = db.TransactionManager.StartTransaction())
      {
        Autodesk.AutoCAD.DatabaseServices.BlockTable
          bt;
        bt =
          (Autodesk
          .AutoCAD
          .DatabaseServices
          .BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead,
                    false);
        Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr;
        btr =
          (Autodesk
          .AutoCAD
          .DatabaseServices
          .BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace],
                                           OpenMode.ForWrite, false);
        // The constructor takes the arc center, the two extension-line points and a point on the
        // dimension arc. It then takes the dimension text from GetString(71005) and the current
        // dimension style id from db.Dimstyle.
        Autodesk.AutoCAD.DatabaseServices.ArcDimension acArc =
          new Autodesk.AutoCAD.DatabaseServices.ArcDimension(new Point3d(103.248, 45.132, 103.24),
            new Point3d(9.91, 38.203, 250.136),
            new Point3d(177.71,
                            26.175, 116.167),
            new Point3d(193.17,
                            223.238, 83.139),
          FeatureFlags.FeatureGate.GetString(71005), db.Dimstyle);
        // Here SetDatabaseDefaults runs after construction, so defaults such as layer and color
        // are applied to the already built dimension.
        acArc
          .SetDatabaseDefaults();
        btr.AppendEntity(acArc);
        tr.AddNewlyCreatedDBObject(acArc, true);
        tr.Commit();
      }
    }

    /// <summary>
    /// Follows the same purge-then-erase steps for the layer named by GetString(71003) and returns
    /// early when the gate check at key 24344 is true. Its alert prefix comes from
    /// GetErrorPrefixDefault.
    /// </summary>
    public static void PurgeConfiguredLayer()
    {
      if (FeatureFlags.FeatureGate.Check(24344))
      {
        return;
      }
      Autodesk.AutoCAD.DatabaseServices.Database
        db =
          Autodesk
                 .AutoCAD
                 .ApplicationServices
                 .Application
                 .DocumentManager
                 .MdiActiveDocument
                 .Database;
      using (Autodesk.AutoCAD.DatabaseServices.Transaction
        tr = db.TransactionManager.StartTransaction())
      {
        LayerTable lt;
        lt =
          (LayerTable)
          tr.GetObject(db.LayerTableId,OpenMode.ForRead, false);
        string layerName =
          FeatureFlags.FeatureGate.GetString(71003)
          ;
        if (
          lt
            .Has(
              layerName)
        )
        {
          ObjectIdCollection
            ids = new ObjectIdCollection();
          ids
            .Add(
              lt[layerName]);
          db.Purge(
            ids);
          if (ids.Count > 0)
          {
            Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ltr =
                      (Autodesk.AutoCAD.DatabaseServices.LayerTableRecord)
              tr
                .GetObject(ids[0],
                OpenMode.ForWrite,
                    false);
            try
            {
              ltr.Erase(true);
              tr.Commit();
            }
            catch (System.Exception ex)
            {
              Autodesk.AutoCAD.ApplicationServices.Application
                   .ShowAlertDialog(
               GetErrorPrefixDefault() + ex.Message);
            }
          }
        }
      }
    }

    /// <summary>
    /// Decodes a 52-byte table as little-endian UTF-32, giving 13 characters. Positions 0 to 25 are
    /// filled inside the branch under the gate check at key 24348, and positions 26 to 51 are
    /// written after it.
    /// </summary>
    public static string GetUtf32Text()
    {
      byte[] bytes = null;
      if (!FeatureFlags.FeatureGate.Check(24348))
      {
        bytes = new byte[52];
        bytes[0] = 67;
        bytes[1] = 0;
        bytes[2] = 0;
        bytes[3] = 0;
        bytes[4] = 111;
        bytes[5] = 0;
        bytes[6] = 0;
        bytes[7] = 0;
        bytes[8] = 108;
        bytes[9] = 0;
        bytes[10] = 0;
        bytes[11] = 0;
        bytes[12] = 111;
        bytes[13] = 0;
        bytes[14] = 0;
        bytes[15] = 0;
        bytes[16] = 114;
        bytes[17] = 0;
        bytes[18] = 0;
        bytes[19] = 0;
        bytes[20] = 76;
        bytes[21] = 0;
        bytes[22] = 0;
        bytes[23] = 0;
        bytes[24] = 105;
        bytes[25] = 0;
      }
      bytes[26] = 0;
      bytes[27] = 0;
      bytes[28] = 110;
      bytes[29] = 0;
      bytes[30] = 0;
      bytes[31] = 0;
      bytes[32] = 101;
      bytes[33] = 0;
      bytes[34] = 0;
      bytes[35] = 0;
      bytes[36] = 116;
      bytes[37] = 0;
      bytes[38] = 0;
      bytes[39] = 0;
      bytes[40] = 121;
      bytes[41] = 0;
      bytes[42] = 0;
      bytes[43] = 0;
      bytes[44] = 112;
      bytes[45] = 0;
      bytes[46] = 0;
      bytes[47] = 0;
      bytes[48] = 101;
      bytes[49] = 0;
      bytes[50] = 0;
      bytes[51] = 0;
      return
      Encoding
            .UTF32
            .GetString(bytes);
    }

    public static string GetUtf7LabelTwo()
    {
      byte[] bytes =
      {
        80,
        108,
        97,
        121,
        66,
        105,
        108,
        108
      };
      return
      Encoding
      .UTF7
      .GetString(
        bytes);
    }

    /// <summary>
    /// Decodes two fixed bytes as UTF-8.
    /// </summary>
    public static string GetUtf8Label()
    {
      byte[] bytes =
      {
        78,
        111
      };
      return
      Encoding
      .UTF8
      .GetString(
        bytes);
    }

    /// <summary>
    /// Passes the index straight to TrimEntries. ForwardToIndexHandler reaches TrimEntries through
    /// this method, while ProcessSegmentIndex calls it directly.
    /// </summary>
    public void ApplyIndex(
      int index)
    {
      TrimEntries(index);
    }

    public static void RunPartFourteen()
    {
      CloneLayerRecord();
    }

    /// <summary>
    /// Creates a circle in an outer transaction, then a line and a color change in a second one,
    /// then a further color change in a third that the user may abort. It returns early when the
    /// gate check at key 24352 is true.
    /// </summary>
    public static void DrawCircleAndLineWithPrompt()
    {
      if (FeatureFlags.FeatureGate.Check(24352))
      {
        return;
      }
      Autodesk.AutoCAD.ApplicationServices.Document doc;
      Autodesk.AutoCAD.DatabaseServices.TransactionManager tm;
      Autodesk.AutoCAD.DatabaseServices.Database db;
      doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
      db = doc.Database;
      tm = db.TransactionManager;
      using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = tm.StartTransaction())
      {
        // Prints the text from GetString(42218) followed by the number of open transactions. The
        // five such calls report 1, 2, 3, 2 and 1 as the nesting deepens and unwinds.
        doc.Editor.WriteMessage(FeatureFlags.FeatureGate.GetString(42218) + tm.NumberOfActiveTransactions.ToString());
        BlockTable bt;
        bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead, false);
        BlockTableRecord btr;
        btr = (BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite, false);
        Autodesk.AutoCAD.DatabaseServices.Circle c;
        c = new Autodesk.AutoCAD.DatabaseServices.Circle();
        c.SetDatabaseDefaults();
        c.Center = new Point3d(159.152, 54.126, 216.21);
        c.Radius = 121.184;
        btr.AppendEntity(c);
        tr.AddNewlyCreatedDBObject(c, true);

        // tr2 is started while tr is still open, so it nests inside tr. Committing tr2 only folds
        // its changes into tr, and nothing reaches the drawing until tr commits at the end.
        Autodesk.AutoCAD.DatabaseServices.Transaction tr2 = tm.StartTransaction();
        using (tr2)
        {
          doc.Editor.WriteMessage(FeatureFlags.FeatureGate.GetString(42218) + tm.NumberOfActiveTransactions.ToString());
          // The circle belongs to tr, but a change made while tr2 is the innermost transaction is
          // undone if tr2 is aborted.
          c.ColorIndex = 50;
          Autodesk.AutoCAD.DatabaseServices.Line ln;
          ln = new Autodesk.AutoCAD.DatabaseServices.Line(new Point3d(140.93, 145.185, 64.24), new Point3d(136.127, 59.156, 94.54));
          ln.SetDatabaseDefaults();
          ln.ColorIndex = 239;
          btr.AppendEntity(ln);
          // The line is appended to the model space record opened by tr but registered with tr2,
          // so it is kept or dropped together with tr2.
          tr2.AddNewlyCreatedDBObject(ln, true);

          Autodesk.AutoCAD.DatabaseServices.Transaction tr3 = tm.StartTransaction();
          using (tr3)
          {
            doc.Editor.WriteMessage(FeatureFlags.FeatureGate.GetString(42218) + tm.NumberOfActiveTransactions.ToString());
            // Color 68 replaces the 50 set under tr2. If tr3 is aborted, the circle returns to 50.
            c.ColorIndex = 68;
            doc.Editor.WriteMessage(FeatureFlags.FeatureGate.GetString(35108));
            // Regen redraws the display so the circle shows color 68 before the question is asked.
            doc.Editor.Regen();
            Autodesk.AutoCAD.EditorInput.PromptKeywordOptions pko;
            // The empty constructor message is replaced by the prompt from GetString(42286).
            // GetNegativeKeyword is both an accepted keyword and the default, and AllowNone lets
            // the user answer with Enter alone.
            pko = new Autodesk.AutoCAD.EditorInput.PromptKeywordOptions("");
            pko.Message = FeatureFlags.FeatureGate.GetString(42286);
            pko.Keywords.Add(GetYesKeyword());
            pko.Keywords.Add(GetNegativeKeyword());
            pko.Keywords.Default = GetNegativeKeyword();
            pko.AllowNone = true;
            // Only a result equal to GetYesKeyword aborts tr3. Any other result commits it and
            // keeps color 68.
            if (doc.Editor.GetKeywords(pko).StringResult == GetYesKeyword())
            {
              tr3.Abort();
            }
            else
            {
              tr3.Commit();
            }
          }

          // tr3 has been disposed at this point, so the reported count drops back by one.
          doc.Editor.WriteMessage(FeatureFlags.FeatureGate.GetString(42218) + tm.NumberOfActiveTransactions.ToString());
          tr2.Commit();
        }

        doc.Editor.WriteMessage(FeatureFlags.FeatureGate.GetString(42218) + tm.NumberOfActiveTransactions.ToString());

        // This commit writes the circle, the line and whichever circle color survived to the
        // database.
        tr.Commit();
      }
    }

    public static void RunPartFifteen()
    {
      AddPolylineToModelSpace();
    }

    /// <summary>
    /// Does the same forwarding as ApplyIndex, passing the index unchanged to TrimEntries.
    /// </summary>
    public void ProcessSegmentIndex(
      int index)
    {
      TrimEntries(index);
    }
  }
}
