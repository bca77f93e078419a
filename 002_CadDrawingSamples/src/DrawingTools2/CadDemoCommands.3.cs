/*
 * Collects AutoCAD command bodies for the active drawing: builders that turn fixed byte arrays
 * into strings, transactions that add layers, circles, dimensions and solids or freeze layers,
 * selection prompts that report a count in an alert, and routines that sort 2D edges and group
 * them into rows. Most bodies run only on one outcome of FeatureFlags2.FeatureGate.IsEnabled for a
 * numeric id, so the same call can do nothing. RecordEdge fills HorizontalEdges and
 * HorizontalCount, which BuildSpans later reads, so edges must be recorded before spans are built.
 * Many short methods only forward to members declared elsewhere in the class.
 */
namespace DrawingTools2
{
  public partial class CadDemoCommands
  {

    public static string ReadEncodedText()
    {
      // Stays null unless gate 7096 is off; only the else branch allocates the buffer that the
      // writes after the branch also fill.
      byte[] bytes=default(byte[]);
      if(FeatureFlags2.FeatureGate.IsEnabled(7096))
      {
      }
      else
      {
        // UTF-32 uses four bytes per character, so 124 bytes decode to 31 characters; the array
        // starts zeroed, and each code is written to the low byte of its group.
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
      // The second half of the buffer is written outside the gated branch, so both halves together
      // make the full text.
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
      bytes[112] = 50;
      bytes[113] = 0;
      bytes[114] = 0;
      bytes[115] = 0;
      bytes[116] = 50;
      bytes[117] = 0;
      bytes[118] = 0;
      bytes[119] = 0;
      bytes[120] = 52;
      bytes[121] = 0;
      bytes[122] = 0;
      bytes[123] = 0;
      // Encoding.UTF32 reads little-endian, which is why each character's value sits in the first
      // byte of its four-byte group.
      return System.Text.Encoding.UTF32.GetString(bytes);
    }

    public static void RunPrimaryCommand()
    {
      AddCircle2();
    }

    public static void RunSecondaryCommand()
    {
      RunLineDemoEntry();
    }

    /// <summary>
    /// Makes sure a layer named by GetAbbreviation exists, switches it off, and adds a circle on it
    /// in model space, all in one transaction.
    /// </summary>
    public static void CreateOffLayerWithCircle()
    {
      if(FeatureFlags2.FeatureGate.IsEnabled(7100))
      {
      }
      else
      {

            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
            {
              Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layer;

              // Opened for read first; UpgradeOpen below raises it to write only when a new layer
              // has to be added.
              Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;

              string layerName = GetAbbreviation();

              Autodesk.AutoCAD.DatabaseServices.LayerTableRecord newLayer;

              // Reuses an existing layer of the same name, so running the command twice creates no
              // duplicate layer but adds a second circle.
              if (!layerTable.Has(layerName))
              {
                newLayer = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                newLayer.Name = layerName;
                layer = newLayer;
                layerTable.UpgradeOpen();
                layerTable.Add(layer);
                // Registers the new record with the transaction so it is committed or discarded
                // along with it.
                tr.AddNewlyCreatedDBObject(layer, true);
              }
              else
              {
                layer = tr.GetObject(layerTable[layerName], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
              }

              // Applied to both new and existing layers, so a layer that was on is turned off
              // again.
              layer.IsOff = true;

              Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

              Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = tr.GetObject(blockTable [Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

              Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();

              circle.SetDatabaseDefaults();
              circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(2.00, 2.00, 0.00);
              circle.Radius = 1.00;
              // Assigned by name, which works because the layer was added to the table earlier in
              // this transaction.
              circle.Layer = layerName;
              modelSpace.AppendEntity(circle);
              tr.AddNewlyCreatedDBObject(circle, true);
              // Without Commit, disposing the transaction at the end of the using block discards
              // the layer and the circle.
              tr.Commit();
            }
      }
    }

    public void RunDimensionCommand()
    {
      BuildSegments2();
    }

    /// <summary>
    /// Drops the Z coordinates and hands the 2D points to DrawEdge, either as they are or after
    /// ForwardPoint2dCopy, depending on the drawing mode; any other mode draws nothing.
    /// </summary>
    public void DrawLine(Autodesk.AutoCAD.Geometry.Point3d start, Autodesk.AutoCAD.Geometry.Point3d end)
    {
      if(Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.Direct)
      {
        DrawEdge(new Autodesk.AutoCAD.Geometry.Point2d(start.X, start.Y), new Autodesk.AutoCAD.Geometry.Point2d(end.X, end.Y));
      }
      else if(Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.Transformed)
      {
        DrawEdge(CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Autodesk.AutoCAD.Geometry.Point2d(start.X, start.Y)), CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Autodesk.AutoCAD.Geometry.Point2d(end.X, end.Y)));
      }
    }

    public static void RunLineCommand()
    {
      RunPointStep();
    }

    public static void RunCountCommand()
    {
      RunSelectionCount();
    }

    public static void RunFreezeCommand()
    {
      FreezeMatchingLayers2();
    }

    public static string GetEncodedLabel()
    {
      byte[] bytes=default(byte[]);
      if(FeatureFlags2.FeatureGate.IsEnabled(7104))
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
      // Each character is two bytes here, but the decoded text depends on whichever encoding
      // GetEncoding returns for the code page that GetCodePage(52) yields.
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
    }

    /// <summary>
    /// When gate 7108 is on, freezes every layer whose name begins, ignoring case, with the text
    /// from GetCodeText.
    /// </summary>
    public static void FreezeMatchingLayers2()
    {
      if(FeatureFlags2.FeatureGate.IsEnabled(7108))
      {

            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
            {
              Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;

              foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId layerId in layerTable)
              {
                Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layer = tr.GetObject(layerId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;

                // The current layer (db.Clayer) is left out because AutoCAD cannot freeze the
                // current layer; GetCodeText is called again for each layer.
                if (layer.Name.StartsWith(GetCodeText(), System.StringComparison.OrdinalIgnoreCase) && layer.ObjectId != db.Clayer)
                {
                  // Records are opened for read while scanning and upgraded only for the layers
                  // that match.
                  layer.UpgradeOpen();
                  layer.IsFrozen = true;
                }
              }
              tr.Commit();
            }
      }
    }

    /// <summary>
    /// Unlike DrawLine, passes the 3D points on unchanged and checks no drawing mode.
    /// </summary>
    public void DrawSegment(Autodesk.AutoCAD.Geometry.Point3d start, Autodesk.AutoCAD.Geometry.Point3d end)
    {
      AddEdgeFromPoints3d(start, end);
    }

    public static void RunPointStep()
    {
      CloseDocument();
    }

    public bool CheckReady()
    {
      return HasValidColumns();
    }

    public static void RunRefreshStep()
    {
      RunLayerStatePrep();
    }

    public void RunCleanupStep()
    {
      ProcessPending();
    }

    /// <summary>
    /// Sorts an edge as horizontal or vertical by comparing its coordinate differences with
    /// tolerances scaled by Settings.Tolerances.Scale; edges that are neither aligned nor long
    /// enough are dropped. For example, with AlignmentTolerance 0.1, MinLength 1 and Scale 2, the
    /// edge (0,0)-(5,0.15) has dy 0.15 ≤ 0.2 and dx 5 &gt; 2, so it is kept as horizontal.
    /// </summary>
    public void RecordEdge(Autodesk.AutoCAD.Geometry.Point2d start, Autodesk.AutoCAD.Geometry.Point2d end)
    {
      if(FeatureFlags2.FeatureGate.IsEnabled(7112))
      {
      }
      else
      {

            // The horizontal test comes first, so a short, nearly horizontal edge is dropped here
            // and never tested as vertical.
            if (System.Math.Abs(start.Y - end.Y) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale)
            {
              if (System.Math.Abs(start.X - end.X) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
              {
                // The counts hold the index of the last stored edge, so each array is resized to
                // count+1 and the new edge goes at that index; each add copies the whole array.
                HorizontalCount += 1;
                System.Array.Resize<CurveModels.HorizontalEdge>(ref HorizontalEdges, HorizontalCount + 1);
                HorizontalEdges[HorizontalCount] = new CurveModels.HorizontalEdge(start, end);
              }
            }
            else if(System.Math.Abs(start.X - end.X) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale && System.Math.Abs(start.Y - end.Y) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
            {
              VerticalCount += 1;
              // Vertical edges are kept as AnnotationDemo.EntityDrawingDemo in their own array and
              // count, apart from the horizontal ones.
              System.Array.Resize<AnnotationDemo.EntityDrawingDemo>(ref VerticalEdges, VerticalCount + 1);
              VerticalEdges[VerticalCount] = new AnnotationDemo.EntityDrawingDemo(start, end);
            }
      }
    }

    /// <summary>
    /// When gate 7116 is on, prompts for a selection limited by a three-part filter and shows the
    /// number of selected entities, or an error text if the prompt does not return OK.
    /// </summary>
    public static void CountSelectedEntities4()
    {
      if(FeatureFlags2.FeatureGate.IsEnabled(7116))
      {

            Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

            Autodesk.AutoCAD.DatabaseServices.TypedValue[] filterValues = new Autodesk.AutoCAD.DatabaseServices.TypedValue[3];
            // DXF group 62 is the colour number, 0 the entity type and 48 the linetype scale; an
            // object must match all three entries to be selectable.
            filterValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(62, 241), 0);
            filterValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetCircleTypeName()), 1);
            filterValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(48, GetEncodedCodeLabel()), 2);

            Autodesk.AutoCAD.EditorInput.SelectionFilter filter=new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterValues);

            Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.GetSelection(filter);
            // Any status other than OK, such as a cancelled prompt, takes the else branch and
            // shows the error text.
            if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
              Autodesk.AutoCAD.EditorInput.SelectionSet selection = result.Value;
              Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetWideNoticeText() + selection.Count.ToString());
            }

            else
              Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetEncodedErrorText());
      }
    }

    /// <summary>
    /// Splits the horizontal edges into row groups wherever Y drops by more than Scale *
    /// RowGapFactor from the row's first edge. For example, with a threshold of 0.5 and Ys 10, 9.8,
    /// 8, 7.9, index 2 closes group 0..1, and the loop end adds group 2..3, leaving RowCount at 1.
    /// </summary>
    public void BuildSpans()
    {
      if(FeatureFlags2.FeatureGate.IsEnabled(7120))
      {

            // Starts at -1 so the resize below empties Groups, and each added group raises
            // RowCount to its own index.
            RowCount = -1;

            System.Array.Resize<AutoCadSamples2.DrawingSamples2>(ref Groups, RowCount + 1);

            // Reads index 0, so at least one horizontal edge must be stored first; only downward
            // steps start a new row, so edges are expected in order of falling Y.
            double level = HorizontalEdges[0].GetY();

            int first = 0;

            for (int i = 0; i <= HorizontalCount; i++)
            {
              if (level - HorizontalEdges[i].GetY() > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor)
              {
                RowCount += 1;
                System.Array.Resize<AutoCadSamples2.DrawingSamples2>(ref Groups, RowCount + 1);
                int last = i - 1;
                Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, first, last);
                first = i;
                level = HorizontalEdges[i].GetY();
              }
            }

            // The open group running from first to the last stored edge is always added after the
            // loop, even when no split happened.
            RowCount += 1;

            System.Array.Resize<AutoCadSamples2.DrawingSamples2>(ref Groups, RowCount + 1);

            Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, first, HorizontalCount);
      }
    }

    /// <summary>
    /// When gate 7124 is on, adds an ordinate dimension on the X axis at fixed points in model
    /// space, using the drawing's current dimension style.
    /// </summary>
    public static void AddOrdinateDimension()
    {
      if(FeatureFlags2.FeatureGate.IsEnabled(7124))
      {

            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
            {
              Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

              Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = tr.GetObject(blockTable [Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

              Autodesk.AutoCAD.DatabaseServices.OrdinateDimension dimension = new Autodesk.AutoCAD.DatabaseServices.OrdinateDimension();

              dimension.SetDatabaseDefaults();
              dimension.UsingXAxis = true;
              dimension.DefiningPoint = new Autodesk.AutoCAD.Geometry.Point3d(54.198, 128.44, 204.38);
              dimension.LeaderEndPoint = new Autodesk.AutoCAD.Geometry.Point3d(38.54, 183.19, 201.143);
              dimension.DimensionStyle = db.Dimstyle;
              modelSpace.AppendEntity(dimension);
              tr.AddNewlyCreatedDBObject(dimension, true);
              tr.Commit();
            }
      }
    }

    /// <summary>
    /// When gate 7128 is on, adds two four-cornered Solid entities at fixed coordinates to model
    /// space in one transaction.
    /// </summary>
    public static void AddSolids()
    {
      if(FeatureFlags2.FeatureGate.IsEnabled(7128))
      {

            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
            {
              Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

              Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = tr.GetObject(blockTable [Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

              Autodesk.AutoCAD.DatabaseServices.Solid firstSolid = new Autodesk.AutoCAD.DatabaseServices.Solid(new Autodesk.AutoCAD.Geometry.Point3d(74.218, 71.26, 200.186), new Autodesk.AutoCAD.Geometry.Point3d(83.25, 67.7, 19.18), new Autodesk.AutoCAD.Geometry.Point3d(98.41, 108.154, 124.222), new Autodesk.AutoCAD.Geometry.Point3d(22.66, 125.137, 75.75));
              firstSolid.SetDatabaseDefaults();
              modelSpace.AppendEntity(firstSolid);
              // Each entity is appended to model space before it is registered with the
              // transaction, the same order used for the second solid.
              tr.AddNewlyCreatedDBObject(firstSolid, true);

              Autodesk.AutoCAD.DatabaseServices.Solid secondSolid = new Autodesk.AutoCAD.DatabaseServices.Solid(new Autodesk.AutoCAD.Geometry.Point3d(204.241, 201.185, 184.57), new Autodesk.AutoCAD.Geometry.Point3d(157.232, 31.252, 54.231), new Autodesk.AutoCAD.Geometry.Point3d(127.183, 88.107, 61.123), new Autodesk.AutoCAD.Geometry.Point3d(176.111, 101.97, 46.122));
              secondSolid.SetDatabaseDefaults();
              modelSpace.AppendEntity(secondSolid);
              tr.AddNewlyCreatedDBObject(secondSolid, true);
              tr.Commit();
            }
      }
    }

    public static void RunSolidStep()
    {
      StartBuild();
    }

    public void RunEdgeStep()
    {
      RunPointGridCleanup();
    }

    public static void RunExportStep2()
    {
      ComputeExtents();
    }

    /// <summary>
    /// Builds the same kind of UTF-32 buffer as ReadEncodedText but loops over short arrays,
    /// putting one code in the first byte of each four-byte group of the zeroed array.
    /// </summary>
    public static string GetEncodedSummary()
    {
      byte[] bytes=default(byte[]);
      if(FeatureFlags2.FeatureGate.IsEnabled(7132))
      {
      }
      else
      {
        // 120 bytes hold 30 characters; only the gated branch allocates, and the loop after it
        // fills the second half.
        bytes = new byte[120];
        byte[] head = { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99 };
        for (int i = 0; i < head.Length; i++)
        {
          bytes[i * 4] = head[i];
        }
      }
      byte[] tail = { 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 53, 57 };
      for (int i = 0; i < tail.Length; i++)
      {
        // Offset 60 is where the first 15 characters end, since 15 × 4 = 60.
        bytes[60 + i * 4] = tail[i];
      }
      return System.Text.Encoding.UTF32.GetString(bytes);
    }

    public static void RunSummaryStep()
    {
      AddRotatedDimension3();
    }

    /// <summary>
    /// Works like CountSelectedEntities4 with its own colour number and type and scale texts, but
    /// its body runs when gate 7136 is off; both share the same notice and error texts.
    /// </summary>
    public static void ShowSelectionCount()
    {
      if(FeatureFlags2.FeatureGate.IsEnabled(7136))
      {
      }
      else
      {

            Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

            Autodesk.AutoCAD.DatabaseServices.TypedValue[] filterValues = new Autodesk.AutoCAD.DatabaseServices.TypedValue[3];
            filterValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(62, 86), 0);
            filterValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetTokenAlpha()), 1);
            filterValues.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(48, GetTwoDigitToken()), 2);

            Autodesk.AutoCAD.EditorInput.SelectionFilter filter=new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterValues);

            Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.GetSelection(filter);
            if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
              Autodesk.AutoCAD.EditorInput.SelectionSet selection = result.Value;
              Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetWideNoticeText() + selection.Count.ToString());
            }

            else
              Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetEncodedErrorText());
      }
    }

    /// <summary>
    /// Only forwards the 2D points to ForwardPlanarEdge.
    /// </summary>
    public void AddEdge(Autodesk.AutoCAD.Geometry.Point2d start, Autodesk.AutoCAD.Geometry.Point2d end)
    {
      ForwardPlanarEdge(start, end);
    }

    public void RunFinishStep()
    {
      RebuildGroups();
    }

    public static void RunInitStep()
    {
      RunOfrStep();
    }

    public static void RunResetStep()
    {
      LoadSettings();
    }
  }
}
