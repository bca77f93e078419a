/*
 * Adds text, point and circle entities to the active drawing's model space, reports selection
 * counts in alert dialogs, and supplies short strings decoded from embedded byte arrays. Each
 * drawing method opens the block table for reading, opens model space for writing inside one
 * transaction, appends new entities, registers each with the transaction and commits. The
 * selection methods prompt through the active document's editor and build their messages from the
 * string getters in this class. Most workers first check FeatureFlags2.FeatureGate.IsEnabled; some
 * return when the gate is on and others when it is off. The Run*Action methods only forward to
 * these workers, and several of them forward to the same one.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.CompilerServices;

namespace CadCommands
{
public partial class DrawingCommands
{
/// <summary>
/// Writes three text entities, each with a marker point, in a column in model space. Each text gets
/// the next of three horizontal modes.
/// </summary>
public static void AddLabeledPointsToModelSpace()
{
    // This gate skips the method when it is enabled, which is the opposite of the
    // ReportSelectionCounts and AddLayerAndCircle gates.
    if (FeatureFlags2.FeatureGate.IsEnabled(12128))
	{
		return;
	}
	Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
	using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
	{
		// In this GetObject call, false leaves erased objects unopened and true forces the open
		// even on a locked layer. The block table is only read for the model space id, so ForRead
		// is enough.
		Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false, true) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
		Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false, true) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

		// textStrings and hJust are indexed in parallel through loopCnt, so both arrays must keep
		// the same length. A longer textStrings would make hJust[loopCnt] throw.
		string[] textStrings = new string[] { GetLeftLabel(), GetCenterText(), MagicTable13.DrawingCommands.RightLabel() };
		// 0, 1 and 2 cast to TextHorizontalMode as TextLeft, TextCenter and TextRight.
		int[] hJust = new int[] { 0, 1, 2 };

		Autodesk.AutoCAD.Geometry.Point3d tPos = new Autodesk.AutoCAD.Geometry.Point3d(81.165, 14.106, 31.19);
		Autodesk.AutoCAD.Geometry.Point3d aPos = new Autodesk.AutoCAD.Geometry.Point3d(198.186, 206.108, 54.177);

		int loopCnt = 0;
		foreach (string txt in textStrings)
		{
			// Each text is appended to model space and then passed to AddNewlyCreatedDBObject.
			// Without that second call the transaction would not manage the new object.
			Autodesk.AutoCAD.DatabaseServices.DBText text = new Autodesk.AutoCAD.DatabaseServices.DBText();
			text.SetDatabaseDefaults();
			text.Position = tPos;
			text.Height = 124.38;
			text.TextString = txt;
			text.HorizontalMode = (Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode)(hJust[loopCnt]);
			// A left-justified text is placed by Position. Any other horizontal mode is placed by
			// AlignmentPoint, so only the non-left texts get aPos.
			if (((int)text.HorizontalMode) > 0)
			{
				text.AlignmentPoint = aPos;
			}
			btr.AppendEntity(text);
			trans.AddNewlyCreatedDBObject(text, true);

			// The first point lands on the starting aPos (198.186, 206.108, 54.177). Later points
			// land on the text position, because aPos is copied from tPos at the bottom of the
			// loop.
			Autodesk.AutoCAD.DatabaseServices.DBPoint point = new Autodesk.AutoCAD.DatabaseServices.DBPoint(aPos);
			point.SetDatabaseDefaults();
			point.ColorIndex = 68;
			btr.AppendEntity(point);
			trans.AddNewlyCreatedDBObject(point, true);

			// Y grows by 98.17 per pass but Z is reset to 73.255 rather than accumulated. After
			// the first pass the text sits at (81.165, 112.276, 73.255), and after the second pass
			// it sits at (81.165, 210.446, 73.255).
			tPos = new Autodesk.AutoCAD.Geometry.Point3d(tPos.X, tPos.Y + 98.17, 73.255);
			aPos = tPos;
			loopCnt++;
		}

		// The system variable is changed before Commit, while the transaction is still open.
		Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable(DrawingTools.DrawingCommands.GetPointModeName(), 178);

		// Without Commit, disposing the transaction at the end of the using block discards every
		// entity added above.
		trans.Commit();
	}
}
public static void RunPrimaryAction2()
{
AddLabeledPointsToModelSpace();
}
public static void RunSecondaryAction()
{
    ReportSelectionCounts();
}
/// <summary>
/// Returns text decoded from the embedded bytes, using the encoding chosen by
/// FeatureGate.GetCodePage(52). The byte array is assigned only when gate 12132 is off.
/// </summary>
public static string GetDocumentFolderPath()
{
    byte[] bin = null;
    if (!FeatureFlags2.FeatureGate.IsEnabled(12132))
	{
		bin = new byte[] { 99, 0, 58, 0, 92, 0, 109, 0, 121, 0, 32, 0, 100, 0, 111, 0, 99, 0, 117, 0, 109, 0, 101, 0, 110, 0, 116, 0, 115, 0, 92, 0, 67, 0, 111, 0, 108, 0, 111, 0, 114, 0, 76, 0, 105, 0, 110, 0, 101, 0, 116, 0, 121, 0, 112, 0, 101, 0, 46, 0, 108, 0, 97, 0, 115, 0 };
	}
	return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bin);
}
public static void RunTertiaryAction()
{
CountFilteredSelection();
}
/// <summary>
/// Shows two alert dialogs. The first reports the pickfirst (implied) selection, and the second
/// reports a new interactive selection.
/// </summary>
public static void ReportSelectionCounts()
{
    if (!FeatureFlags2.FeatureGate.IsEnabled(12136))
	{
		return;
	}
	Autodesk.AutoCAD.EditorInput.Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
	Autodesk.AutoCAD.EditorInput.PromptSelectionResult psr;
	Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet;
	// SelectImplied reads whatever the user had already selected before the command ran. A status
	// other than OK leads to the fallback message.
	psr = ed.SelectImplied();
	if (psr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
	{
		selectionSet = psr.Value;
		Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetPickfirstSelectionPrefix() + selectionSet.Count.ToString());
	}
	else
	{
		Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetPickfirstSelectionPrefixUtf7());
	}

	// Clearing the implied selection with an empty id array stops the next GetSelection call from
	// picking up the same pickfirst set, so the user is prompted afresh.
	ed.SetImpliedSelection(new Autodesk.AutoCAD.DatabaseServices.ObjectId[0]);
	psr = ed.GetSelection();

	if (psr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
	{
		selectionSet = psr.Value;
		Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountPrefix() + selectionSet.Count.ToString());
	}
	else
	{
		// A cancelled or empty prompt shows the fixed text from GetSelectedCountZeroText instead
		// of a computed count.
		Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountZeroText());
	}
}
/// <summary>
/// Its result is the entity-type value used by the selection filter in CountFilteredSelection.
/// </summary>
public static string GetCircleEntityName()
{
byte[] bin = new byte[] { 67, 73, 82, 67, 76, 69 };
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bin);
}
/// <summary>
/// Shows CadDrawingTools2.MainForm modally. The using declaration disposes the form once the dialog
/// closes.
/// </summary>
public static void ShowAboutDialog()
{
using var mainForm = new CadDrawingTools2.MainForm();
Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(mainForm);
}
public static void RunQuaternaryAction()
{
MagicTable13.DrawingCommands.SendTwoCommands();
}
public static void RunQuinaryAction()
{
AddLayerAndCircle();
}
/// <summary>
/// Decodes with UTF8. The byte array is assigned only when gate 12140 is off.
/// </summary>
public static string GetColorLinetypeKeyword()
{
    byte[] bytes = null;
    if (!FeatureFlags2.FeatureGate.IsEnabled(12140))
	{
		bytes = new byte[] { 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 };
	}
	return System.Text.Encoding.UTF8.GetString(bytes);
}
public static void RunSenaryAction()
{
AddTextEntity();
}
public static void RunSeptenaryAction()
{
AddTextAndPointsWithColor();
}
public static void RunOctonaryAction()
{
ShowAboutDialog();
}
public static void RunNonaryAction()
{
AddLabeledPointsToModelSpace();
}
/// <summary>
/// Makes sure a layer exists, then adds a circle on it to model space. Everything happens in one
/// transaction.
/// </summary>
public static void AddLayerAndCircle()
{
    if (!FeatureFlags2.FeatureGate.IsEnabled(12144))
	{
		return;
	}
	Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
	using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
	{
		Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = trans.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false, true) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
		// Here GetCodePage supplies a layer name, not an encoding. The same string is used both
		// for the lookup and for the circle's Layer.
		string layerName = FeatureFlags2.FeatureGate.GetCodePage(71603);
		if (!layerTable.Has(layerName))
		{
			Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
			layerTableRecord.Name = layerName;
			// The layer table was opened ForRead, so it must be upgraded to write before Add. A
			// layer that already exists is reused, and nothing is added for it.
			layerTable.UpgradeOpen();
			layerTable.Add(layerTableRecord);
			trans.AddNewlyCreatedDBObject(layerTableRecord, true);
		}

		Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false, true) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
		Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false, true) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

		Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
		circle.SetDatabaseDefaults();
		circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(68.222, 91.114, 146.23);
		circle.Radius = 7.177;
		// Setting Layer by name works here because the new layer record was already added to the
		// table earlier in the same transaction.
		circle.Layer = layerName;

		btr.AppendEntity(circle);
		trans.AddNewlyCreatedDBObject(circle, true);
		trans.Commit();
	}
}
public static void RunDenaryAction()
{
ReportSelectionCounts();
}
public static void RunUndenaryAction()
{
CountFilteredSelection();
}
public static string GetLeftText()
{
byte[] bin = new byte[] { 76, 0, 101, 0, 102, 0, 116, 0 };
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bin);
}
public static string GetOrSeparator()
{
byte[] bin = new byte[] { 111, 0, 114, 0, 62, 0 };
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bin);
}
/// <summary>
/// Decodes with UTF7. The byte array is assigned only when gate 12148 is off.
/// </summary>
public static string GetFontFilePath()
{
    byte[] data = null;
    if (!FeatureFlags2.FeatureGate.IsEnabled(12148))
	{
		data = new byte[] { 67, 58, 47, 65, 117, 116, 111, 67, 65, 68, 47, 70, 111, 110, 116, 115, 47, 105, 116, 97, 108, 105, 99, 46, 115, 104, 120 };
	}
	return System.Text.Encoding.UTF7.GetString(data);
}
public static void RunDuodecimalAction()
{
AddLayerAndCircle();
}
public static void RunTredecimalAction()
{
AddTextEntity();
}
/// <summary>
/// Adds one text entity to model space, with its string from
/// DrawingTools.DrawingCommands.GetGreetingMessage.
/// </summary>
public static void AddTextEntity()
{
    if (FeatureFlags2.FeatureGate.IsEnabled(12152))
	{
		return;
	}
	Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
	using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
	{
		Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false, true) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
		Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false, true) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

		Autodesk.AutoCAD.DatabaseServices.DBText text = new Autodesk.AutoCAD.DatabaseServices.DBText();
		text.SetDatabaseDefaults();
		text.Position = new Autodesk.AutoCAD.Geometry.Point3d(42.206, 2.6, 8.29);
		text.Height = 122.82;
		text.TextString = DrawingTools.DrawingCommands.GetGreetingMessage();
		// Oblique is assigned the raw value 32.709.
		text.Oblique = 32.709;

		btr.AppendEntity(text);
		trans.AddNewlyCreatedDBObject(text, true);
		trans.Commit();
	}
}
public static void RunQuattuordecimalAction()
{
global::DrawingCommands.RunExportCommand();
}
public static string GetTextEntityName2()
{
byte[] bin = new byte[] { 84, 69, 88, 84 };
return System.Text.Encoding.UTF8.GetString(bin);
}
public static void RunQuindecimalAction()
{
AddTextAndPointsWithColor();
}
public static string GetViewName2()
{
byte[] bin = new byte[] { 86, 105, 101, 119, 49 };
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bin);
}
/// <summary>
/// Follows the same column layout as AddLabeledPointsToModelSpace but with a different start, a
/// different height, a different point color and a step of 217.222. From Y 30.207 the texts sit at
/// 30.207, 247.429 and 464.651, and Z is held at 105.19 after the first text.
/// </summary>
public static void AddTextAndPointsWithColor()
{
    if (FeatureFlags2.FeatureGate.IsEnabled(12156))
	{
		return;
	}
	Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
	using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
	{
		Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false, true) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
		Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false, true) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

		string[] textStrings = new string[] { GetLeftLabel(), GetCenterText(), MagicTable13.DrawingCommands.RightLabel() };
		int[] hJust = new int[] { 0, 1, 2 };

		Autodesk.AutoCAD.Geometry.Point3d tPos = new Autodesk.AutoCAD.Geometry.Point3d(205.233, 30.207, 190.207);
		Autodesk.AutoCAD.Geometry.Point3d aPos = new Autodesk.AutoCAD.Geometry.Point3d(174.76, 161.199, 83.47);

		int loopCnt = 0;
		foreach (string txt in textStrings)
		{
			Autodesk.AutoCAD.DatabaseServices.DBText text = new Autodesk.AutoCAD.DatabaseServices.DBText();
			text.SetDatabaseDefaults();
			text.Position = tPos;
			text.Height = 252.81;
			text.TextString = txt;
			text.HorizontalMode = (Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode)(hJust[loopCnt]);
			if (((int)text.HorizontalMode) > 0)
			{
				// Only the centered and right-justified texts use AlignmentPoint. For the second
				// text it equals that text's own Position.
				text.AlignmentPoint = aPos;
			}
			btr.AppendEntity(text);
			trans.AddNewlyCreatedDBObject(text, true);

			Autodesk.AutoCAD.DatabaseServices.DBPoint point = new Autodesk.AutoCAD.DatabaseServices.DBPoint(aPos);
			point.SetDatabaseDefaults();
			point.ColorIndex = 206;
			btr.AppendEntity(point);
			trans.AddNewlyCreatedDBObject(point, true);

			tPos = new Autodesk.AutoCAD.Geometry.Point3d(tPos.X, tPos.Y + 217.222, 105.19);
			aPos = tPos;
			loopCnt++;
		}

		Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable(DrawingTools.DrawingCommands.GetPointModeName(), 216);

		trans.Commit();
	}
}
public static string GetNoText()
{
byte[] bin = new byte[] { 78, 0, 111, 0 };
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bin);
}
public static void RunSexdecimalAction()
{
global::DrawingCommands.RunPurgeCommand();
}
public static void RunSeptendecimalAction()
{
ShowAboutDialog();
}
public static void RunOctodecimalAction()
{
PleoTi06ouGjxHuxGn.DrawingCommands.ImportLayerStateFile();
}
/// <summary>
/// Returns the message CountFilteredSelection and ReportSelectionCounts show when the selection
/// prompt does not return OK.
/// </summary>
public static string GetSelectedCountZeroText()
{
    byte[] bin = null;
    if (!FeatureFlags2.FeatureGate.IsEnabled(12160))
	{
		bin = new byte[] { 78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0, 102, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0, 116, 0, 115, 0, 32, 0, 115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0, 101, 0, 100, 0, 58, 0, 32, 0, 48, 0 };
	}
	return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bin);
}
public static void RunNovendecimalAction()
{
AddLabeledPointsToModelSpace();
}
/// <summary>
/// Runs a selection prompt that only accepts entities of the type string returned by
/// GetCircleEntityName. The filter has no feature gate.
/// </summary>
public static void CountFilteredSelection()
{
Autodesk.AutoCAD.EditorInput.Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
Autodesk.AutoCAD.DatabaseServices.TypedValue[] filList = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
// DXF group code 0 filters on the entity type name. With a single TypedValue, the filter checks
// only that type.
filList.SetValue(new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetCircleEntityName()), 0);
Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filList);
Autodesk.AutoCAD.EditorInput.PromptSelectionResult psr = ed.GetSelection(filter);
if (psr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
{
    Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet = psr.Value;
    // The count covers only the entities that passed the filter, not everything the user picked.
    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountPrefix() + selectionSet.Count.ToString());
}
else
{
Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountZeroText());
}
}
public static string GetLeftLabel()
{
byte[] bytes = new byte[] { 76, 101, 102, 116 };
return System.Text.Encoding.UTF8.GetString(bytes);
}
/// <summary>
/// Used as the prefix before the pickfirst count in ReportSelectionCounts. The same bytes are
/// decoded with UTF7 in GetPickfirstSelectionPrefixUtf7.
/// </summary>
public static string GetPickfirstSelectionPrefix()
{
    byte[] bin = null;
    if (!FeatureFlags2.FeatureGate.IsEnabled(12164))
	{
		bin = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 105, 110, 32, 80, 105, 99, 107, 102, 105, 114, 115, 116, 32, 115, 101, 108, 101, 99, 116, 105, 111, 110, 58, 32 };
	}
	return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bin);
}
public static string GetSelectedCountText()
{
    byte[] data = null;
    if (!FeatureFlags2.FeatureGate.IsEnabled(12168))
	{
		data = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 49, 48, 54 };
	}
	return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(data);
}
/// <summary>
/// Used as the whole message when no pickfirst set exists. It decodes with UTF7, not with the
/// GetCodePage encoding.
/// </summary>
public static string GetPickfirstSelectionPrefixUtf7()
{
    byte[] bin = null;
    if (!FeatureFlags2.FeatureGate.IsEnabled(12172))
	{
		bin = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 105, 110, 32, 80, 105, 99, 107, 102, 105, 114, 115, 116, 32, 115, 101, 108, 101, 99, 116, 105, 111, 110, 58, 32 };
	}
	return System.Text.Encoding.UTF7.GetString(bin);
}
/// <summary>
/// Both selection reports append the selection count to this prefix. It decodes with UTF8 only when
/// gate 12176 is off.
/// </summary>
public static string GetSelectedCountPrefix()
{
    byte[] data = null;
    if (!FeatureFlags2.FeatureGate.IsEnabled(12176))
	{
		data = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32 };
	}
	return System.Text.Encoding.UTF8.GetString(data);
}
public static void RunVigesimalAction()
{
ReportSelectionCounts();
}
public static string GetHelloWorldText()
{
byte[] data = null;
if (!FeatureFlags2.FeatureGate.IsEnabled(12180))
{
	data = new byte[] { 72, 101, 108, 108, 111, 44, 32, 87, 111, 114, 108, 100, 46 };
}
return System.Text.Encoding.UTF7.GetString(data);
}
public static string GetMTextEntityName()
{
byte[] bin = new byte[] { 77, 84, 69, 88, 84 };
return System.Text.Encoding.UTF7.GetString(bin);
}
public static string GetSelectedCount35Text()
{
    byte[] data = null;
    if (!FeatureFlags2.FeatureGate.IsEnabled(12184))
	{
		data = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 51, 53 };
	}
	return System.Text.Encoding.UTF7.GetString(data);
}
/// <summary>
/// Supplies the second of the three labels, which the label loops draw with horizontal mode 1.
/// </summary>
public static string GetCenterText()
{
byte[] bin = new byte[] { 67, 101, 110, 116, 101, 114 };
return System.Text.Encoding.UTF8.GetString(bin);
}
}
}
