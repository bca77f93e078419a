/*
 * Wires WinForms events and static entry points of the partial MainForm to other handlers, and
 * adds entities to the model space of the active AutoCAD drawing. Many methods branch on
 * FeatureGate.IsEnabled with a numeric key, and several build label strings by decoding byte
 * arrays with a fixed encoding or with a code page from FeatureGate.GetCodePage. The drawing
 * routines open a transaction on the active document's database, open model space for write,
 * append new entities, register each with the transaction and commit. HandleOkClick reads the
 * form's fields, asks for a point in the editor, passes everything to StartRadialPattern and
 * closes the form. The validators parse a text box as an integer and set an error on
 * validationErrors, cancelling the event when parsing fails or the value is under a bound.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using FeatureFlags2;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadDrawingTools2 {
  public partial class MainForm : Form {

    public static void StartFormSetup() {
      RunDrawingDemo();
    }

    public void HandleFormClosingSave(object sender, FormClosingEventArgs e) {
      OnFormClosingCleanup3(sender, e);
    }

    public void ClearErrorsOnEvent(object sender, EventArgs e) {
      // Clear takes no control, so it resets the whole validationErrors object rather than one
      // field's error.
      validationErrors.Clear();
    }

    public static string DecodeHintText() {
      // Uses the same bytes and code-page key as GetEncodedHintText, so both return the same
      // string.
      return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[] {178, 187, 196, 220, 208, 161, 211, 218, 49});
    }

    public static void ImportLayerStateFile5() {
      // Works on the layer states of whichever document is active in the editor when the method
      // runs.
      LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
      string name = GetUtf7PathHint();
      // A path that does not exist is skipped without any message. Only failures during the import
      // itself reach the alert dialog.
      if (System.IO.File.Exists(name)) {
        try {
          layerStateManager.ImportLayerState(name);
        } catch (System.Exception ex) {
          Application.ShowAlertDialog(ex.Message);
        }
      }
    }

    public static void RunLayerImport() {
      ImportLayerState();
    }

    public void ValidateFormClosing(object sender, System.ComponentModel.CancelEventArgs e) {
      // OnValueTextBoxValidating is also the target of ValidateSettings and ValidateOnLeave.
      OnValueTextBoxValidating(sender, e);
    }

    public void ResetComboSelection(object sender, EventArgs e) {
      OptionComboBox.SelectedIndex = 0;
    }

    public void ValidateInputs(object sender, System.ComponentModel.CancelEventArgs e) {
      ValidateRadiusNotZero(sender, e);
    }

    public static void StartRadialPattern(Point2d point, int count, double d, double angelOfCrown, int color, int width) {
      // Passes its arguments to AddVertex in the same order; HandleOkClick is the caller shown
      // here.
      AddVertex(point, count, d, angelOfCrown, color, width);
    }

    public void ValidatePatternInput(object sender, System.ComponentModel.CancelEventArgs e) {
      OnValidatingInput2(sender, e);
    }

    public static void StartSpiralPattern(Point2d point, int count, double d, double angelOfCrown, int color, int width) {
      DrawSpiralLines(point, count, d, angelOfCrown, color, width);
    }

    public void HandleLoadEvent(object sender, EventArgs e) {
      OnFormLoad(sender, e);
    }

    public static void RunToolSetup() {
      AddTextToModelSpace();
    }

    public static void RunPatternCreation() {
      // RunPatternCreation, RunSampleSetup and RunPolarSetup all end in CreateClosedPolyline.
      CreateClosedPolyline();
    }

    public void ValidateSettings(object sender, System.ComponentModel.CancelEventArgs e) {
      OnValueTextBoxValidating(sender, e);
    }

    public void HandleSettingChanged(object sender, EventArgs e) {
      // ClearErrorsOnTextChanged is shared by this handler, HandleTextChanged2, HandleCloseClick
      // and HandleCancelRequest.
      ClearErrorsOnTextChanged(sender, e);
    }

    public static string GetUtf8Label3() {
      byte[] bytes = null;
      // The array is filled only while gate 25556 is off; otherwise bytes stays null when it
      // reaches GetString.
      if (!FeatureGate.IsEnabled(25556)) {
        bytes = new byte[] {228, 184, 141, 232, 131, 189, 231, 173, 137, 228, 186, 142, 48};
      }
      return Encoding.UTF8.GetString(bytes);
    }

    public static string GetUtf8Caption4() {
      byte[] bytes = null;
      if (!FeatureGate.IsEnabled(25560)) {
        bytes = new byte[] {228, 184, 141, 232, 131, 189, 229, 176, 143, 228, 186, 142, 49};
      }
      return Encoding.UTF8.GetString(bytes);
    }

    public void ClearErrorsOnChange(object sender, EventArgs e) {
      validationErrors.Clear();
    }

    public static void AddLeaderEntity2() {
      // Runs only when gate 25564 is on, the opposite test from AddLeaderSampleEntity.
      if (FeatureGate.IsEnabled(25564)) {
        Database database = Application.DocumentManager.MdiActiveDocument.Database;
        using (Transaction transaction = database.TransactionManager.StartTransaction()) {
          BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
          BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
          Leader leader = new Leader();
          // Defaults come from the database first, so layer, colour and the other common
          // properties match the drawing's current settings before the vertices are added.
          leader.SetDatabaseDefaults();
          leader.AppendVertex(new Point3d(88.101, 238.207, 94.124));
          leader.AppendVertex(new Point3d(139.132, 77.199, 148.166));
          leader.AppendVertex(new Point3d(188.13, 13.51, 60.226));
          leader.HasArrowHead = true;
          blockTableRecord.AppendEntity(leader);
          // Passing true lets the transaction take charge of the new leader. Without the Commit
          // that follows, disposing the transaction would undo the addition.
          transaction.AddNewlyCreatedDBObject(leader, true);
          transaction.Commit();
        }
      }
    }

    public void ClearErrorsOnLoad3(object sender, EventArgs e) {
      validationErrors.Clear();
    }

    public void HandleTextChanged2(object sender, EventArgs e) {
      ClearErrorsOnTextChanged(sender, e);
    }

    public static void DrawRadialLines(Point2d point, int count, double d, double angelOfCrown, int color, int width) {
      if (FeatureGate.IsEnabled(25568)) {
        Document activeDocument = Application.DocumentManager.MdiActiveDocument;
        Database database = activeDocument.Database;
        using (Transaction transaction = database.TransactionManager.StartTransaction()) {
          BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
          BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
          List<Line> list = new List<Line>();
          // The angular step between neighbouring points is a full turn divided by count. A
          // count of zero gives an infinite step here and an empty array below.
          double num = 6.283185307179586 / (double) count;
          // Turns the crown angle from degrees into radians, which RotateBy and Math.Sin both
          // take.
          angelOfCrown = angelOfCrown * 3.141592653589793 / 180.0;
          // With count 2 the numerator is zero, so num2 is 0 and the cosine on the next line is
          // 1.
          double num2 = ((double) count - 2.0) * 3.141592653589793 / (2.0 * (double) count);
          // Divides d by 2 and by cos(num2). With count 2 and d 20, this gives 20 / 2 / 1 = 10.
          d = d / 2.0 / System.Math.Cos(num2);
          // The array is reused on each outer pass, and every pass overwrites all count entries.
          Point2d[] array = new Point2d[count];
          // Each pass builds one closed ring of count points around point, so the list ends with
          // color times count lines.
          for (int i = 0; i < color; i++) {
            // The ring's first point lies d to the right of the centre, turned by i times the
            // crown angle, so each ring is rotated one more step than the one before.
            array[0] = new Point2d(point.X + d, point.Y).RotateBy(angelOfCrown * (double) i, point);
            // Scales d for the next ring by sin(num2) / sin(pi - num2 - crown). With a crown of 0
            // the ratio is 1 for any count, because sin(pi - x) equals sin(x). With count 4 and a
            // crown of 45 degrees, num2 is pi/4 and the ratio is 0.7071 / 1, so each ring is about
            // 29 percent smaller.
            d = d * System.Math.Sin(num2) / System.Math.Sin(3.141592653589793 - num2 - angelOfCrown);
            for (int j = 1; j < count; j++) {
              // Each point is the previous one turned by num about the centre. With count 4, num
              // is pi/2, so the four points sit 90 degrees apart.
              array[j] = array[j - 1].RotateBy(num, point);
              list.Add(new Line(new Point3d(array[j - 1].X, array[j - 1].Y, 0.0), new Point3d(array[j].X, array[j].Y, 0.0)));
            }

            // Closes the ring from the last point back to the first, so each pass adds count lines
            // rather than count minus 1.
            list.Add(new Line(new Point3d(array[count - 1].X, array[count - 1].Y, 0.0), new Point3d(array[0].X, array[0].Y, 0.0)));
          }
          // num3 is the colour index given to each line in turn, and num4 counts lines for the
          // modes that change colour only every so many lines. A width other than 0, 1, 2 or 3
          // leaves every line at the starting value of num3.
          int num3 = 0;
          int num4 = -1;
          // A single Random serves the whole call, so the random modes draw successive values from
          // one sequence.
          Random random = new Random();
          foreach (Line item in list) {
            // Defaults are applied before ColorIndex is set below, so the chosen index overrides
            // the default colour.
            item.SetDatabaseDefaults();
            if (width == 0) {
              num4++;
              // The colour changes once per ring of count lines.
              if (num4 % count == 0) {
                num3++;
                // Wrapping to 1 keeps the stepping modes within 1 to 255, so they never produce 0
                // or 256.
                if (num3 >= 256) {
                  num3 = 1;
                }
              }
            } else if (width == 1) {
              // Steps on every line: 1, 2, 3, and so on up to 255, then back to 1.
              num3++;
              if (num3 >= 256) {
                num3 = 1;
              }
            } else if (width == 2) {
              num4++;
              if (num4 % count == 0) {
                // random.Next(256) returns 0 to 255 inclusive.
                num3 = random.Next(256);
              }
            } else if (width == 3) {
              num3 = random.Next(256);
            }

            item.ColorIndex = num3;
            blockTableRecord.AppendEntity(item);
            transaction.AddNewlyCreatedDBObject(item, true);
          }
          transaction.Commit();
        }
      }
    }

    public static void RunCleanup() {
      RunFinalize();
    }

    public static void RunSampleSetup() {
      CreateClosedPolyline();
    }

    public void HandleRefresh(object sender, EventArgs e) {
      OnFormRefresh(sender, e);
    }

    public void ClearErrorsOnTextChange(object sender, EventArgs e) {
      validationErrors.Clear();
    }

    public static string GetEncodedPathText() {
      byte[] bytes = null;
      if (!FeatureGate.IsEnabled(25572)) {
        bytes = new byte[] {99, 0, 58, 0, 92, 0, 109, 0, 121, 0, 32, 0, 100, 0, 111, 0, 99, 0, 117, 0, 109, 0, 101, 0, 110, 0, 116, 0, 115, 0, 92, 0, 67, 0, 111, 0, 108, 0, 111, 0, 114, 0, 76, 0, 105, 0, 110, 0, 101, 0, 116, 0, 121, 0, 112, 0, 101, 0, 46, 0, 108, 0, 97, 0, 115, 0};
      }
      // The code page comes from key 52, the same key used by GetEncodedNetText,
      // GetEncodedNetLabel and GetUnicodeLabel.
      return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
    }

    public static string GetUtf32Text3() {
      byte[] bytes = null;
      if (!FeatureGate.IsEnabled(25576)) {
        bytes = new byte[] {0, 151, 0, 0, 58, 78, 0, 0, 110, 109, 0, 0, 185, 112, 0, 0, 112, 101, 0, 0};
      }
      // Encoding.UTF32 reads four little-endian bytes per character, so these 20 bytes give five
      // characters.
      return Encoding.UTF32.GetString(bytes);
    }

    public static void RunLayerSetup3() {
      RunDrawingSetup();
    }

    public static string GetUtf8Token() {
      // Has no gate, unlike most of its neighbours, so it returns the same string on every call.
      return Encoding.UTF8.GetString(new byte[] {65, 78, 83, 73, 51, 49});
    }

    public static string GetUtf32Label4() {
      byte[] bytes = null;
      if (!FeatureGate.IsEnabled(25580)) {
        bytes = new byte[] {13, 78, 0, 0, 253, 128, 0, 0, 15, 92, 0, 0, 142, 78, 0, 0, 22, 98, 0, 0, 73, 123, 0, 0, 142, 78, 0, 0, 48, 0, 0, 0};
      }
      // 32 bytes at four per character give eight characters.
      return Encoding.UTF32.GetString(bytes);
    }

    public static string GetEncodedToken() {
      // Uses the same code-page key as DecodeHintText but a different byte array.
      return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[] {178, 187, 196, 220, 181, 200, 211, 218, 48});
    }

    public static void RunPolarSetup() {
      CreateClosedPolyline();
    }

    public static void RunCircleSetup2() {
      RunPolylineSetup();
    }

    public void HandleButtonClick(object sender, EventArgs e) {
      OnRefreshClick(sender, e);
    }

    public static string GetEncodedHintText() {
      return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[] {178, 187, 196, 220, 208, 161, 211, 218, 49});
    }

    public void HandleCancelClick(object sender, EventArgs e) {
      OnShowHelp(sender, e);
    }

    public void HandleCloseClick(object sender, EventArgs e) {
      ClearErrorsOnTextChanged(sender, e);
    }

    public void ValidateSegmentCount2(object sender, System.ComponentModel.CancelEventArgs e) {
      try {
        // Convert.ToInt32 rejects decimal text such as 12.5 as well as non-numeric text, and both
        // go to the catch block. The integer is only widened to double for the comparison.
        double num = System.Convert.ToInt32(ValueTextBox.Text);
        // 184 is rejected with GetRadiusErrorText, while 185 and above pass.
        if (num < 185.0) {
          validationErrors.SetError(ValueTextBox, GetRadiusErrorText());
          // Setting Cancel keeps the Validating event from completing, so focus stays on the text
          // box.
          e.Cancel = true;
        }
      } catch {
        validationErrors.SetError(ValueTextBox, GetGbkLabel());
        e.Cancel = true;
      }
    }

    public void OpenHelpLink2(object sender, LinkLabelLinkClickedEventArgs e) {
      OnHelpLinkClicked(sender, e);
    }

    public void OpenTutorialLink(object sender, LinkLabelLinkClickedEventArgs e) {
      OnLinkOpen(sender, e);
    }

    public static string GetEncodedNetText() {
      return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new byte[] {0, 151, 58, 78, 116, 101, 112, 101});
    }

    public static string GetEncodedNetLabel() {
      // Same bytes and code-page key as GetEncodedNetText, so the two return identical strings.
      return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(new byte[] {0, 151, 58, 78, 116, 101, 112, 101});
    }
    public void ForwardDrawRequest(object sender, EventArgs e) {
      // Passes the event on to HandleRefresh, which in turn calls OnFormRefresh.
      HandleRefresh(sender, e);
    }

    public static string GetRadiusErrorText() {
      byte[] bytes = null;
      if (!FeatureGate.IsEnabled(25584)) {
        bytes = new byte[] {228, 184, 141, 232, 131, 189, 229, 176, 143, 228, 186, 142, 51};
      }
      return Encoding.UTF8.GetString(bytes);
    }

    public void ValidateDrawingInput(object sender, System.ComponentModel.CancelEventArgs e) {
      HandleFieldValidating(sender, e);
    }

    public void ClearErrorsOnReset(object sender, EventArgs e) {
      validationErrors.Clear();
    }

    public static string GetCountErrorText() {
      byte[] bytes = null;
      if (!FeatureGate.IsEnabled(25588)) {
        bytes = new byte[] {43, 108, 119, 66, 79, 79, 109, 86, 48, 90, 88, 65, 45};
      }
      return Encoding.UTF7.GetString(bytes);
    }

    public void HandleFormActivated(object sender, EventArgs e) {
      OnExitRequested(sender, e);
    }

    public static string GetUnicodeLabel() {
      byte[] bytes = null;
      if (!FeatureGate.IsEnabled(25592)) {
        bytes = new byte[] {67, 0, 101, 0, 110, 0, 116, 0, 101, 0, 114, 0};
      }
      return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
    }

    public static string GetUtf32Label3() {
      byte[] bytes = null;
      if (!FeatureGate.IsEnabled(25596)) {
        bytes = new byte[] {65, 0, 0, 0, 78, 0, 0, 0, 83, 0, 0, 0, 73, 0, 0, 0, 51, 0, 0, 0, 49, 0, 0, 0};
      }
      // 24 bytes at four per character give six characters.
      return Encoding.UTF32.GetString(bytes);
    }

    public static void RunAboutDialog() {
      ImportLayers();
    }

    public void ValidateOnLeave(object sender, System.ComponentModel.CancelEventArgs e) {
      OnValueTextBoxValidating(sender, e);
    }

    public static void RunLayerImportAlt() {
      ImportLayerState();
    }

    public void OpenLinkUrl(object sender, LinkLabelLinkClickedEventArgs e) {
      // The label's displayed text is the target handed to Process.Start, so changing that text
      // changes what is opened.
      Process.Start(HelpLinkLabel.Text);
    }

    public static void AddLeaderSampleEntity() {
      // Runs only when gate 25604 is off.
      if (!FeatureGate.IsEnabled(25604)) {
        Database database = Application.DocumentManager.MdiActiveDocument.Database;
        using (Transaction transaction = database.TransactionManager.StartTransaction()) {
          BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
          BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
          Leader leader = new Leader();
          leader.SetDatabaseDefaults();
          leader.AppendVertex(new Point3d(3.67, 254.2, 73.231));
          leader.AppendVertex(new Point3d(31.97, 234.6, 246.84));
          leader.AppendVertex(new Point3d(237.169, 184.24, 171.83));
          leader.HasArrowHead = true;
          blockTableRecord.AppendEntity(leader);
          transaction.AddNewlyCreatedDBObject(leader, true);
          transaction.Commit();
        }
      }
    }

    public void ValidateFormSettings(object sender, System.ComponentModel.CancelEventArgs e) {
      OnValidatingPoint(sender, e);
    }

    public void ValidateCountInput(object sender, System.ComponentModel.CancelEventArgs e) {
      OnNotesValidating(sender, e);
    }

    public void ValidateStepField(object sender, System.ComponentModel.CancelEventArgs e) {
      try {
        double num = System.Convert.ToInt32(NameTextBox.Text);
        // Same scheme as ValidateSegmentCount2 but for NameTextBox, with a bound of 104 and errors
        // from GetRangeErrorText and GetCountErrorText.
        if (num < 104.0) {
          validationErrors.SetError(NameTextBox, GetRangeErrorText());
          e.Cancel = true;
        }
      } catch {
        validationErrors.SetError(NameTextBox, GetCountErrorText());
        e.Cancel = true;
      }
    }

    public void HandleValueChanged(object sender, EventArgs e) {
      OnSettingsChanged(sender, e);
    }

    public static void RunDimensionAdd() {
      RunStartupActions();
    }

    public void HandleCancelRequest(object sender, EventArgs e) {
      ClearErrorsOnTextChanged(sender, e);
    }

    public void HandleOkRequest(object sender, EventArgs e) {
      OnCommandStarted(sender, e);
    }

    public void HandleOkClick(object sender, EventArgs e) {
      if (FeatureGate.IsEnabled(25608)) {
        // The fields map to count, distance, crown angle, colour and width in the order
        // StartRadialPattern takes them.
        int count = System.Convert.ToInt32(ValueTextBox.Text);
        double distance = System.Convert.ToDouble(InputTextBox.Text);
        double angle = System.Convert.ToDouble(CodeTextBox.Text);
        int color = System.Convert.ToInt32(NameTextBox.Text);
        // SelectedIndex is -1 when nothing is selected, and that value is passed through as width.
        int width = System.Convert.ToInt32(OptionComboBox.SelectedIndex);
        Document docActual = Application.DocumentManager.MdiActiveDocument;
        PromptPointResult pt1 = docActual.Editor.GetPoint(FeatureGate.GetCodePage(42644));
        // A cancelled or failed pick draws nothing, but the form still closes below.
        if (pt1.Status == PromptStatus.OK) {
          Point3d pt = pt1.Value;
          // The picked point's Z is dropped, and only X and Y become the pattern's centre.
          StartRadialPattern(new Point2d(pt.X, pt1.Value.Y), count, distance, angle, color, width);
        }
        // Close runs whether or not a point was picked, as long as the gate is on.
        Close();
      }
    }

    public void OpenDocumentationLink(object sender, LinkLabelLinkClickedEventArgs e) {
      HandleSupportLinkClicked(sender, e);
    }

    public static void RunOrdinateSetup() {
      RunSecondarySetup();
    }

    public static void AddOrdinateDimension7() {
      // Runs only when gate 25612 is off.
      if (!FeatureGate.IsEnabled(25612)) {
        Database database = Application.DocumentManager.MdiActiveDocument.Database;
        using (Transaction transaction = database.TransactionManager.StartTransaction()) {
          BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
          BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
          OrdinateDimension ordinateDimension = new OrdinateDimension();
          ordinateDimension.SetDatabaseDefaults();
          // With UsingXAxis true, the dimension measures the X ordinate of the defining point.
          ordinateDimension.UsingXAxis = true;
          ordinateDimension.DefiningPoint = new Point3d(220.18, 36.65, 21.203);
          ordinateDimension.LeaderEndPoint = new Point3d(228.23, 177.116, 7.184);
          // Uses the drawing's current dimension style.
          ordinateDimension.DimensionStyle = database.Dimstyle;
          blockTableRecord.AppendEntity(ordinateDimension);
          transaction.AddNewlyCreatedDBObject(ordinateDimension, true);
          transaction.Commit();
        }
      }
    }

    public static void RunLeaderSetup() {
      AddArrowLeader();
    }

    public void HandleFormShown(object sender, EventArgs e) {
      // Forwards to OnClearErrorsEvent rather than clearing validationErrors directly, as
      // ClearErrorsOnShown does.
      OnClearErrorsEvent(sender, e);
    }

    public void ClearErrorsOnShown(object sender, EventArgs e) {
      validationErrors.Clear();
    }

    public void ValidateOnFormClose(object sender, System.ComponentModel.CancelEventArgs e) {
      // Forwards the cancellable event, so whatever OnFormClosingCheck2 sets on e.Cancel is seen
      // by the caller.
      OnFormClosingCheck2(sender, e);
    }
  }
}
