/*
 * Provides static AutoCAD helpers on a shared partial class. Feature-gated commands add a leader
 * or an ordinate dimension to the active drawing's model space, prompt for five points and report
 * the area they enclose, or load tolerance settings from a keyed map into Settings.Tolerances.
 * Most remaining methods build short strings from byte buffers and decode them with UTF-8, UTF-7,
 * UTF-32 or an encoding named by FeatureGate.GetCodePage. The entity methods each open and commit
 * their own transaction, so they do not depend on one another or on call order. Several public
 * methods only forward to another member of the class.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Serialization;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Internal;
namespace CadDrawingTools3
{
  public static partial class DrawingHelpers
  {
    public static void AddLeaderEntity()
    {
      // The leader is created only when gate 6400 is enabled; otherwise the method returns without
      // touching the drawing.
      if (FeatureFlags2.FeatureGate.IsEnabled(6400))
      {
        Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
        {
          // The block table only needs to be read to look up the model space record id; model
          // space itself must be opened for write, because AppendEntity changes it.
          Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
          Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
          Autodesk.AutoCAD.DatabaseServices.Leader leader = new Autodesk.AutoCAD.DatabaseServices.Leader();
          // SetDatabaseDefaults is called before any geometry is set, so the leader takes the
          // drawing's current layer, color, linetype and similar properties instead of blank
          // values.
          leader.SetDatabaseDefaults();
          // Three vertices make a leader with two segments, running from the first point through
          // the second to the third; coordinates are fixed 3D model-space values.
          leader.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(205.78, 91.166, 134.81));
          leader.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(148.107, 183.174, 40.241));
          leader.AppendVertex(new Autodesk.AutoCAD.Geometry.Point3d(182.194, 25.242, 151.215));
          leader.HasArrowHead = true;
          // Appending to model space gives the leader its object id, and AddNewlyCreatedDBObject
          // registers it with the transaction; both are needed, or the object is not managed and
          // saved with the drawing.
          modelSpace.AppendEntity(leader);
          transaction.AddNewlyCreatedDBObject(leader, true);
          // Without Commit, disposing the transaction at the end of the using block aborts it, and
          // the new leader is discarded.
          transaction.Commit();
        }
      }
    }
    public static string GetTextLabelOne()
    {
      // The buffer is allocated, and its first seven bytes are set, only when gate 6404 is
      // disabled; the second statement fills indices 7 to 12, giving 13 UTF-8 bytes in all.
      byte[] bytes = default(byte[]);
      if (FeatureFlags2.FeatureGate.IsEnabled(6404))
      {
      }
      else
      {
        bytes = new byte[13];
        bytes[0] = 84; bytes[1] = 101; bytes[2] = 120; bytes[3] = 116; bytes[4] = 66; bytes[5] = 97; bytes[6] = 115;
      }
      bytes[7] = 101; bytes[8] = 80; bytes[9] = 111; bytes[10] = 105; bytes[11] = 110; bytes[12] = 116;
      return System.Text.Encoding.UTF8.GetString(bytes);
    }
    public static void InitializeDefaults()
    {
      // Forwards to RunOptionSetup with no work of its own.
      RunOptionSetup();
    }
    public static void ApplySetup()
    {
      // Forwards to ApplySettingsFromConfig with no work of its own.
      ApplySettingsFromConfig();
    }
    public static string GetBlockNameUtf32()
    {
      // UTF-32 uses four bytes per character, low byte first, so the 84-byte buffer decodes to 21
      // characters; indices 0 to 41 are set only when gate 6408 is disabled, and indices 42 to 83
      // are set afterward.
      byte[] bytes = default(byte[]);
      if (FeatureFlags2.FeatureGate.IsEnabled(6408))
      {
      }
      else
      {
        bytes = new byte[84];
        bytes[0] = 72; bytes[1] = 0; bytes[2] = 0; bytes[3] = 0; bytes[4] = 111; bytes[5] = 0; bytes[6] = 0; bytes[7] = 0; bytes[8] = 114; bytes[9] = 0; bytes[10] = 0; bytes[11] = 0; bytes[12] = 105; bytes[13] = 0; bytes[14] = 0; bytes[15] = 0; bytes[16] = 122; bytes[17] = 0; bytes[18] = 0; bytes[19] = 0; bytes[20] = 111; bytes[21] = 0; bytes[22] = 0; bytes[23] = 0; bytes[24] = 110; bytes[25] = 0; bytes[26] = 0; bytes[27] = 0; bytes[28] = 116; bytes[29] = 0; bytes[30] = 0; bytes[31] = 0; bytes[32] = 97; bytes[33] = 0; bytes[34] = 0; bytes[35] = 0; bytes[36] = 108; bytes[37] = 0; bytes[38] = 0; bytes[39] = 0; bytes[40] = 65; bytes[41] = 0;
      }
      bytes[42] = 0; bytes[43] = 0; bytes[44] = 108; bytes[45] = 0; bytes[46] = 0; bytes[47] = 0; bytes[48] = 97; bytes[49] = 0; bytes[50] = 0; bytes[51] = 0; bytes[52] = 108; bytes[53] = 0; bytes[54] = 0; bytes[55] = 0; bytes[56] = 105; bytes[57] = 0; bytes[58] = 0; bytes[59] = 0; bytes[60] = 103; bytes[61] = 0; bytes[62] = 0; bytes[63] = 0; bytes[64] = 110; bytes[65] = 0; bytes[66] = 0; bytes[67] = 0; bytes[68] = 109; bytes[69] = 0; bytes[70] = 0; bytes[71] = 0; bytes[72] = 101; bytes[73] = 0; bytes[74] = 0; bytes[75] = 0; bytes[76] = 110; bytes[77] = 0; bytes[78] = 0; bytes[79] = 0; bytes[80] = 116; bytes[81] = 0; bytes[82] = 0; bytes[83] = 0;
      return System.Text.Encoding.UTF32.GetString(bytes);
    }
    public static void SetPropertyValue(string name, string value)
    {
      // Passes the name and value straight to SetNamedPair; any checks on empty or duplicate names
      // happen there.
      SetNamedPair(name, value);
    }
    public static void ResetPropertyValues()
    {
      // Forwards to RunCircleSetup2 and adds no work of its own.
      RunCircleSetup2();
    }
    public static void AddOrdinateDimension5()
    {
      // Follows the same open, append, register and commit sequence as AddLeaderEntity, gated on
      // flag 6412.
      if (FeatureFlags2.FeatureGate.IsEnabled(6412))
      {
        Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
        {
          Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
          Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
          Autodesk.AutoCAD.DatabaseServices.OrdinateDimension dimension = new Autodesk.AutoCAD.DatabaseServices.OrdinateDimension();
          dimension.SetDatabaseDefaults();
          // UsingXAxis set to true selects the X-axis ordinate rather than the Y-axis one.
          dimension.UsingXAxis = true;
          // DefiningPoint is the feature being measured, and LeaderEndPoint is where the leader
          // line ends and the dimension text is placed.
          dimension.DefiningPoint = new Autodesk.AutoCAD.Geometry.Point3d(223.207, 197.6, 166.98);
          dimension.LeaderEndPoint = new Autodesk.AutoCAD.Geometry.Point3d(99.93, 208.148, 195.145);
          // Assigns the drawing's current dimension style id explicitly, after
          // SetDatabaseDefaults, so the dimension uses that style.
          dimension.DimensionStyle = database.Dimstyle;
          modelSpace.AppendEntity(dimension);
          transaction.AddNewlyCreatedDBObject(dimension, true);
          transaction.Commit();
        }
      }
    }
    public static string GetLeaderLabel()
    {
      byte[] bytes = new byte[4];
      bytes[0] = 76; bytes[1] = 101; bytes[2] = 102; bytes[3] = 116;
      // GetCodePage returns a string, used here as an encoding name for the
      // Encoding.GetEncoding(string) overload; the four bytes decode only as that named encoding
      // reads them.
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }
    public static string GetHorizontalLabel()
    {
      // The 21-byte buffer is split at index 11: indices 0 to 10 are set only when gate 6416 is
      // disabled, indices 11 to 20 afterward, then the whole buffer is decoded as UTF-7.
      byte[] bytes = default(byte[]);
      if (FeatureFlags2.FeatureGate.IsEnabled(6416))
      {
      }
      else
      {
        bytes = new byte[21];
        bytes[0] = 72; bytes[1] = 111; bytes[2] = 114; bytes[3] = 105; bytes[4] = 122; bytes[5] = 111; bytes[6] = 110; bytes[7] = 116; bytes[8] = 97; bytes[9] = 108; bytes[10] = 65;
      }
      bytes[11] = 108; bytes[12] = 97; bytes[13] = 108; bytes[14] = 105; bytes[15] = 103; bytes[16] = 110; bytes[17] = 109; bytes[18] = 101; bytes[19] = 110; bytes[20] = 116;
      return System.Text.Encoding.UTF7.GetString(bytes);
    }
    public static string GetErrorPrefix()
    {
      // The 36 bytes form 18 two-byte units, low byte first; indices 0 to 17 are set only when
      // gate 6420 is disabled, and the decoding encoding is named by GetCodePage(52).
      byte[] bytes = default(byte[]);
      if (FeatureFlags2.FeatureGate.IsEnabled(6420))
      {
      }
      else
      {
        bytes = new byte[36];
        bytes[0] = 65; bytes[1] = 0; bytes[2] = 114; bytes[3] = 0; bytes[4] = 101; bytes[5] = 0; bytes[6] = 97; bytes[7] = 0; bytes[8] = 32; bytes[9] = 0; bytes[10] = 111; bytes[11] = 0; bytes[12] = 102; bytes[13] = 0; bytes[14] = 32; bytes[15] = 0; bytes[16] = 112; bytes[17] = 0;
      }
      bytes[18] = 111; bytes[19] = 0; bytes[20] = 108; bytes[21] = 0; bytes[22] = 121; bytes[23] = 0; bytes[24] = 108; bytes[25] = 0; bytes[26] = 105; bytes[27] = 0; bytes[28] = 110; bytes[29] = 0; bytes[30] = 101; bytes[31] = 0; bytes[32] = 58; bytes[33] = 0; bytes[34] = 32; bytes[35] = 0;
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
    }
    public static string GetConnectionName()
    {
      // 48 bytes in UTF-32 give 12 four-byte characters; the first six are written only when gate
      // 6424 is disabled and the last six unconditionally.
      byte[] bytes = default(byte[]);
      if (FeatureFlags2.FeatureGate.IsEnabled(6424))
      {
      }
      else
      {
        bytes = new byte[48];
        bytes[0] = 82; bytes[1] = 0; bytes[2] = 0; bytes[3] = 0; bytes[4] = 111; bytes[5] = 0; bytes[6] = 0; bytes[7] = 0; bytes[8] = 119; bytes[9] = 0; bytes[10] = 0; bytes[11] = 0; bytes[12] = 67; bytes[13] = 0; bytes[14] = 0; bytes[15] = 0; bytes[16] = 111; bytes[17] = 0; bytes[18] = 0; bytes[19] = 0; bytes[20] = 110; bytes[21] = 0; bytes[22] = 0; bytes[23] = 0;
      }
      bytes[24] = 110; bytes[25] = 0; bytes[26] = 0; bytes[27] = 0; bytes[28] = 101; bytes[29] = 0; bytes[30] = 0; bytes[31] = 0; bytes[32] = 99; bytes[33] = 0; bytes[34] = 0; bytes[35] = 0; bytes[36] = 116; bytes[37] = 0; bytes[38] = 0; bytes[39] = 0; bytes[40] = 111; bytes[41] = 0; bytes[42] = 0; bytes[43] = 0; bytes[44] = 114; bytes[45] = 0; bytes[46] = 0; bytes[47] = 0;
      return System.Text.Encoding.UTF32.GetString(bytes);
    }
    public static void PerformCleanup()
    {
      // Forwards to RunSetup and adds no work of its own.
      RunSetup();
    }
    public static void RunMaintenance()
    {
      // Forwards to RunSetupStepF and adds no work of its own.
      RunSetupStepF();
    }
    public static string GetExteriorLabel()
    {
      // Same two-stage fill as GetTextLabelOne: 13 UTF-8 bytes, with indices 0 to 6 set only when
      // gate 6428 is disabled.
      byte[] bytes = default(byte[]);
      if (FeatureFlags2.FeatureGate.IsEnabled(6428))
      {
      }
      else
      {
        bytes = new byte[13];
        bytes[0] = 69; bytes[1] = 120; bytes[2] = 116; bytes[3] = 101; bytes[4] = 114; bytes[5] = 105; bytes[6] = 111;
      }
      bytes[7] = 114; bytes[8] = 32; bytes[9] = 87; bytes[10] = 97; bytes[11] = 108; bytes[12] = 108;
      return System.Text.Encoding.UTF8.GetString(bytes);
    }
    public static void ShutdownServices()
    {
      // Forwards to RunModelStep and adds no work of its own.
      RunModelStep();
    }
    public static string GetSingleCharLabel()
    {
      // A one-byte buffer decoded as UTF-7 yields a single character when the byte is a directly
      // encoded ASCII value.
      byte[] bytes = new byte[1];
      bytes[0] = 110;
      return System.Text.Encoding.UTF7.GetString(bytes);
    }
    public static void LoadSettings3()
    {
      // The settings are loaded only when gate 6432 is disabled; when it is enabled,
      // Settings.Tolerances keeps whatever values it already had.
      if (FeatureFlags2.FeatureGate.IsEnabled(6432))
      {
      }
      else
      {
        // Each numeric entry is parsed with Convert.ToInt32 and cast to its enum; the cast does
        // not check the value, so an integer with no matching enum member is stored as it is.
        Settings.Tolerances.Target = (Settings.Tolerances.OutputTarget)(System.Convert.ToInt32(SettingsMap[GetConvertModeName2()]));
        Settings.Tolerances.CurrentDrawingMode = (Settings.Tolerances.DrawingMode)(System.Convert.ToInt32(SettingsMap[GetCoordinateSystemName()]));
        Settings.Tolerances.CurrentHatchStyle = (Settings.Tolerances.HatchStyle)(System.Convert.ToInt32(SettingsMap[BuildUtf32LabelB()]));
        Settings.Tolerances.RowGapFactor = System.Convert.ToDouble(SettingsMap[GetLinesSpacingLabel()]);
        Settings.Tolerances.AlignmentTolerance = System.Convert.ToDouble(SettingsMap[BuildUtf32StringFour()]);
        Settings.Tolerances.MinLength = System.Convert.ToDouble(SettingsMap[GetUtf8TextH()]);
        Settings.Tolerances.FourthTolerance = System.Convert.ToDouble(SettingsMap[DecodeUtf32Text03()]);
        // The assignments run one by one with no rollback, so if one throws, for example a
        // FormatException, the earlier fields are already changed and the later ones keep their
        // old values.
        Settings.Tolerances.TextStyleName = SettingsMap[BuildCodePageLabelC()];
        // The separator text has every occurrence of the two-part token, built from
        // GetBackslashText4 and GetSingleCharText, replaced by the string from GetCodePage(36828)
        // before it is stored.
        Settings.Tolerances.Separator = SettingsMap[GetConnectorLabel()].Replace((GetBackslashText4() + GetSingleCharText()), FeatureFlags2.FeatureGate.GetCodePage(36828));
        Settings.Tolerances.Mode = (Settings.Tolerances.ExcelMode)(System.Convert.ToInt32(SettingsMap[GetProcessName()]));
        Settings.Tolerances.Append = (Settings.Tolerances.AppendAxis)(System.Convert.ToInt32(SettingsMap[BuildUtf32StringTwo()]));
        Settings.Tolerances.WidthFactor = System.Convert.ToDouble(SettingsMap[GetTextRelationWidthKey()]);
        Settings.Tolerances.TextFormat = System.Convert.ToInt32(SettingsMap[GetTextStyleNameUtf7()]);
        Settings.Tolerances.HAlign = (Settings.Tolerances.HorizontalAlign)(System.Convert.ToInt32(SettingsMap[BuildUtf32LabelE()]));
        Settings.Tolerances.VAlign = (Settings.Tolerances.VerticalAlign)(System.Convert.ToInt32(SettingsMap[GetUnicodeLabel()]));
        // Convert.ToBoolean(string) accepts only the words True and False, in any case; other text
        // throws FormatException.
        Settings.Tolerances.DrawBorders = System.Convert.ToBoolean(SettingsMap[GetAssemblyTextA()]);
        Settings.Tolerances.ExportColors = System.Convert.ToBoolean(SettingsMap[GetUtf8TextA()]);
        Settings.Tolerances.ReportEnabled = System.Convert.ToBoolean(SettingsMap[DecodeEncodedTextB()]);
      }
    }
    public static void InitializeAndStart()
    {
      // The XML settings are loaded before RunSettingsCommandC runs, so that step sees the loaded
      // values.
      LoadSettingsFromXml();
      RunSettingsCommandC();
    }
    public static void DrawPolylineFromPoints()
    {
      // Gate 6436 turns on an interactive command that collects five points and shows the area of
      // the closed outline through them.
      if (FeatureFlags2.FeatureGate.IsEnabled(6436))
      {
        Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
        Autodesk.AutoCAD.Geometry.Point2dCollection points = new Autodesk.AutoCAD.Geometry.Point2dCollection();
        // The prompt text comes from GetCodePage(296), and the Message assignment that follows
        // replaces it with the text from GetCodePage(302).
        Autodesk.AutoCAD.EditorInput.PromptPointOptions options = new Autodesk.AutoCAD.EditorInput.PromptPointOptions(FeatureFlags2.FeatureGate.GetCodePage(296));
        options.Message = FeatureFlags2.FeatureGate.GetCodePage(302);
        Autodesk.AutoCAD.EditorInput.PromptPointResult result = document.Editor.GetPoint(options);
        // The first point is stored before its status is checked; on Cancel, the method skips the
        // rest and nothing else happens.
        points.Add(new Point2d(result.Value.X, result.Value.Y));
        if (result.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
        {
          // Four more picks follow the first one, giving five points; the switch only chooses each
          // prompt's message by pick number, 1 to 4.
          for (int index = 1; index <= 4; index++)
          {
            int step = index;
            switch (step)
            {
              case 1:
                options.Message = FeatureFlags2.FeatureGate.GetCodePage(350);
                break;
              case 2:
                options.Message = FeatureFlags2.FeatureGate.GetCodePage(400);
                break;
              case 3:
                options.Message = FeatureFlags2.FeatureGate.GetCodePage(448);
                break;
              case 4:
                options.Message = FeatureFlags2.FeatureGate.GetCodePage(498);
                break;
            }
            // Using the previous pick as the base point makes AutoCAD draw a rubber-band line from
            // it while the user picks the next point.
            options.UseBasePoint = true;
            options.BasePoint = result.Value;
            result = document.Editor.GetPoint(options);
            points.Add(new Autodesk.AutoCAD.Geometry.Point2d(result.Value.X, result.Value.Y));
            // Each point is added before the status is tested, and only a Cancel status stops the
            // sequence; when it does, no polyline is built and no dialog is shown.
            if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
            {
              return;
            }
          }
          // The polyline exists only in memory to compute the area; it is never appended to a
          // database and is disposed when the using block ends.
          using (Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline())
          {
            // Bulge 0 makes each segment straight, and zero start and end widths leave the area
            // unaffected; the Z values of the picked points are dropped when the Point2d values
            // are made.
            polyline.AddVertexAt(0, points[0], 0.0, 0.0, 0.0);
            polyline.AddVertexAt(1, points[1], 0.0, 0.0, 0.0);
            polyline.AddVertexAt(2, points[2], 0.0, 0.0, 0.0);
            polyline.AddVertexAt(3, points[3], 0.0, 0.0, 0.0);
            polyline.AddVertexAt(4, points[4], 0.0, 0.0, 0.0);
            // Closing the polyline adds the segment from the fifth point back to the first, so
            // Area covers the whole outline: for example, picks (0,0), (4,0), (4,3), (0,3) and
            // (0,1.5) give 12.
            polyline.Closed = true;
            // The area is formatted with the current culture and appended to the text from
            // BuildAreaLabelA in a modal alert.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(BuildAreaLabelA() + polyline.Area.ToString());
          }
        }
      }
    }
    public static void RunDiagnostics()
    {
      // Forwards to RunStepTwelve and adds no work of its own.
      RunStepTwelve();
    }
    public static string GetShortLabel()
    {
      // Ten bytes form five two-byte units, low byte first, decoded by the encoding named by
      // GetCodePage(52).
      byte[] bytes = new byte[10];
      bytes[0] = 82; bytes[1] = 0; bytes[2] = 105; bytes[3] = 0; bytes[4] = 103; bytes[5] = 0; bytes[6] = 104; bytes[7] = 0; bytes[8] = 116; bytes[9] = 0;
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
    }
    public static string GetTextRelationName()
    {
      // 23 bytes split at index 12: indices 0 to 11 are written only when gate 6440 is disabled,
      // and the rest are written before UTF-7 decoding.
      byte[] bytes = default(byte[]);
      if (FeatureFlags2.FeatureGate.IsEnabled(6440))
      {
      }
      else
      {
        bytes = new byte[23];
        bytes[0] = 84; bytes[1] = 101; bytes[2] = 120; bytes[3] = 116; bytes[4] = 82; bytes[5] = 101; bytes[6] = 108; bytes[7] = 97; bytes[8] = 116; bytes[9] = 105; bytes[10] = 111; bytes[11] = 110;
      }
      bytes[12] = 67; bytes[13] = 111; bytes[14] = 108; bytes[15] = 117; bytes[16] = 109; bytes[17] = 110; bytes[18] = 87; bytes[19] = 105; bytes[20] = 100; bytes[21] = 116; bytes[22] = 104;
      return System.Text.Encoding.UTF7.GetString(bytes);
    }
    public static string GetCreateSheetName()
    {
      // 11 bytes decoded as UTF-8; indices 0 to 5 are written only when gate 6444 is disabled.
      byte[] bytes = default(byte[]);
      if (FeatureFlags2.FeatureGate.IsEnabled(6444))
      {
      }
      else
      {
        bytes = new byte[11];
        bytes[0] = 67; bytes[1] = 114; bytes[2] = 101; bytes[3] = 97; bytes[4] = 116; bytes[5] = 101;
      }
      bytes[6] = 83; bytes[7] = 104; bytes[8] = 101; bytes[9] = 101; bytes[10] = 116;
      return System.Text.Encoding.UTF8.GetString(bytes);
    }
    public static void StopServices()
    {
      // Calls NoOperation and does nothing else.
      NoOperation();
    }
    public static string GetRangeStyleName()
    {
      // 14 bytes decoded as UTF-7, with indices 0 to 6 written only when gate 6448 is disabled.
      byte[] bytes = default(byte[]);
      if (FeatureFlags2.FeatureGate.IsEnabled(6448))
      {
      }
      else
      {
        bytes = new byte[14];
        bytes[0] = 82; bytes[1] = 97; bytes[2] = 110; bytes[3] = 103; bytes[4] = 101; bytes[5] = 84; bytes[6] = 101;
      }
      bytes[7] = 120; bytes[8] = 116; bytes[9] = 83; bytes[10] = 116; bytes[11] = 121; bytes[12] = 108; bytes[13] = 101;
      return System.Text.Encoding.UTF7.GetString(bytes);
    }
    public static void ShutdownHandlers()
    {
      NoOperation();
    }
    public static void ProcessQueue()
    {
      // Loads settings from XML only; unlike InitializeAndStart, it does not run
      // RunSettingsCommandC afterward.
      LoadSettingsFromXml();
    }
    public static void FlushLog()
    {
      NoOperation();
    }
    public static string GetListName()
    {
      // 42 bytes form 21 two-byte units; the split at index 21 falls inside a unit, so the first
      // statement sets that unit's low byte and the second sets its high byte.
      byte[] bytes = default(byte[]);
      if (FeatureFlags2.FeatureGate.IsEnabled(6452))
      {
      }
      else
      {
        bytes = new byte[42];
        bytes[0] = 76; bytes[1] = 0; bytes[2] = 105; bytes[3] = 0; bytes[4] = 110; bytes[5] = 0; bytes[6] = 101; bytes[7] = 0; bytes[8] = 115; bytes[9] = 0; bytes[10] = 83; bytes[11] = 0; bytes[12] = 112; bytes[13] = 0; bytes[14] = 97; bytes[15] = 0; bytes[16] = 99; bytes[17] = 0; bytes[18] = 105; bytes[19] = 0; bytes[20] = 110;
      }
      bytes[21] = 0; bytes[22] = 103; bytes[23] = 0; bytes[24] = 84; bytes[25] = 0; bytes[26] = 111; bytes[27] = 0; bytes[28] = 108; bytes[29] = 0; bytes[30] = 101; bytes[31] = 0; bytes[32] = 114; bytes[33] = 0; bytes[34] = 97; bytes[35] = 0; bytes[36] = 110; bytes[37] = 0; bytes[38] = 99; bytes[39] = 0; bytes[40] = 101; bytes[41] = 0;
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
    }
    public static void ExecuteStartup()
    {
      // Forwards to RunStartupStep and adds no work of its own.
      RunStartupStep();
    }
    public static string GetSplitLabel()
    {
      // 36 bytes, that is 18 two-byte units, with indices 0 to 17 set only when gate 6456 is
      // disabled and decoded by the encoding named by GetCodePage(52).
      byte[] bytes = default(byte[]);
      if (FeatureFlags2.FeatureGate.IsEnabled(6456))
      {
      }
      else
      {
        bytes = new byte[36];
        bytes[0] = 76; bytes[1] = 0; bytes[2] = 105; bytes[3] = 0; bytes[4] = 110; bytes[5] = 0; bytes[6] = 101; bytes[7] = 0; bytes[8] = 83; bytes[9] = 0; bytes[10] = 108; bytes[11] = 0; bytes[12] = 97; bytes[13] = 0; bytes[14] = 110; bytes[15] = 0; bytes[16] = 116; bytes[17] = 0;
      }
      bytes[18] = 84; bytes[19] = 0; bytes[20] = 111; bytes[21] = 0; bytes[22] = 108; bytes[23] = 0; bytes[24] = 101; bytes[25] = 0; bytes[26] = 114; bytes[27] = 0; bytes[28] = 97; bytes[29] = 0; bytes[30] = 110; bytes[31] = 0; bytes[32] = 99; bytes[33] = 0; bytes[34] = 101; bytes[35] = 0;
      return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
    }
    public static string GetErrorMessage2()
    {
      // 72 UTF-32 bytes give 18 characters; indices 0 to 35 are set only when gate 6460 is
      // disabled, and indices 36 to 71 afterward.
      byte[] bytes = default(byte[]);
      if (FeatureFlags2.FeatureGate.IsEnabled(6460))
      {
      }
      else
      {
        bytes = new byte[72];
        bytes[0] = 65; bytes[1] = 0; bytes[2] = 0; bytes[3] = 0; bytes[4] = 114; bytes[5] = 0; bytes[6] = 0; bytes[7] = 0; bytes[8] = 101; bytes[9] = 0; bytes[10] = 0; bytes[11] = 0; bytes[12] = 97; bytes[13] = 0; bytes[14] = 0; bytes[15] = 0; bytes[16] = 32; bytes[17] = 0; bytes[18] = 0; bytes[19] = 0; bytes[20] = 111; bytes[21] = 0; bytes[22] = 0; bytes[23] = 0; bytes[24] = 102; bytes[25] = 0; bytes[26] = 0; bytes[27] = 0; bytes[28] = 32; bytes[29] = 0; bytes[30] = 0; bytes[31] = 0; bytes[32] = 112; bytes[33] = 0; bytes[34] = 0; bytes[35] = 0;
      }
      bytes[36] = 111; bytes[37] = 0; bytes[38] = 0; bytes[39] = 0; bytes[40] = 108; bytes[41] = 0; bytes[42] = 0; bytes[43] = 0; bytes[44] = 121; bytes[45] = 0; bytes[46] = 0; bytes[47] = 0; bytes[48] = 108; bytes[49] = 0; bytes[50] = 0; bytes[51] = 0; bytes[52] = 105; bytes[53] = 0; bytes[54] = 0; bytes[55] = 0; bytes[56] = 110; bytes[57] = 0; bytes[58] = 0; bytes[59] = 0; bytes[60] = 101; bytes[61] = 0; bytes[62] = 0; bytes[63] = 0; bytes[64] = 58; bytes[65] = 0; bytes[66] = 0; bytes[67] = 0; bytes[68] = 32; bytes[69] = 0; bytes[70] = 0; bytes[71] = 0;
      return System.Text.Encoding.UTF32.GetString(bytes);
    }
    public static void ReleaseResources()
    {
      NoOperation();
    }
    public static string GetDecorationName()
    {
      // 18 bytes decoded as UTF-7; indices 0 to 8 are set only when gate 6464 is disabled, and
      // indices 9 to 17 afterward.
      byte[] bytes = default(byte[]);
      if (FeatureFlags2.FeatureGate.IsEnabled(6464))
      {
      }
      else
      {
        bytes = new byte[18];
        bytes[0] = 73; bytes[1] = 115; bytes[2] = 67; bytes[3] = 101; bytes[4] = 108; bytes[5] = 108; bytes[6] = 66; bytes[7] = 111; bytes[8] = 114;
      }
      bytes[9] = 100; bytes[10] = 101; bytes[11] = 114; bytes[12] = 65; bytes[13] = 114; bytes[14] = 111; bytes[15] = 117; bytes[16] = 110; bytes[17] = 100;
      return System.Text.Encoding.UTF7.GetString(bytes);
    }
  }
}
