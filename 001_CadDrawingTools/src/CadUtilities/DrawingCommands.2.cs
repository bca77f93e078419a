/*
 * Static AutoCAD commands that read or edit the active document's database. Each edit opens a
 * transaction, changes model space or symbol tables, and commits; the selection counters prompt
 * the user with a filter and report the count in an alert. Several methods are gated by numbered
 * checks in FeatureFlags.FeatureGate and do nothing when the check fails. Many Run*Task methods
 * only forward to another command, and their names often differ from what the target does. Fixed
 * strings come from byte arrays decoded with various encodings.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
namespace CadUtilities
{
public partial class DrawingCommands : IComparable<DrawingCommands>
{
/// <summary>
/// Read-only: the transaction is never committed, and disposing it only ends the read.
/// </summary>
public static void ListLayerNames2()
{
if (FeatureFlags.FeatureGate.IsEnabled(23856))
{
Database database = Application.DocumentManager.MdiActiveDocument.Database;
using (var transaction = database.TransactionManager.StartTransaction())
{
var layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
string names = "";
// Each layer ObjectId is opened for read so its Name can be read.
foreach (var current in layerTable)
{
LayerTableRecord layer = transaction.GetObject(current, OpenMode.ForRead) as LayerTableRecord;
// The separator from GetString(35108) goes before each name, not between names, so the text begins
// with a separator. With layers A and B it reads separator+A+separator+B.
names = names + FeatureFlags.FeatureGate.GetString(35108) + layer.Name;
}
// Shown only when the gate is enabled; when it is disabled the command gives no feedback.
Application.ShowAlertDialog(GetLayerListLabel() + names);
}
}
}
public static void RunLayerListTask()
{
ListLayerNames();
}
public static void RunObjectCountTask()
{
RunSample03();
}
/// <summary>
/// Adds one MText to model space. RunFormattedTextTask and RunAttributeTask both reach this method.
/// </summary>
public static void AddTextNote()
{
if (FeatureFlags.FeatureGate.IsEnabled(23860))
{
Database database = Application.DocumentManager.MdiActiveDocument.Database;
using (var transaction = database.TransactionManager.StartTransaction())
{
var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
// Model space has to be opened ForWrite before AppendEntity can add to it.
var modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
var mText = new MText();
mText.SetDatabaseDefaults();
// Insertion point in world coordinates. Width 222.144 sets the wrap width, not the text height.
mText.Location = new Autodesk.AutoCAD.Geometry.Point3d(220.139, 140.244, 77.245);
mText.Width = 222.144;
mText.Contents = GetMTextSampleTextUtf7();
modelSpace.AppendEntity(mText);
transaction.AddNewlyCreatedDBObject(mText, true);
// Without Commit, disposing the transaction would discard the new MText.
transaction.Commit();
}
}
}
public static void SetCurrentLinetype2()
{
Database database = Application.DocumentManager.MdiActiveDocument.Database;
using (var transaction = database.TransactionManager.StartTransaction())
{
var linetypeTable = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
string linetypeName = GetCenterName();
// The current linetype changes only if the named linetype is already loaded. If it is missing, the
// transaction is disposed uncommitted and nothing changes.
if (linetypeTable.Has(linetypeName))
{
database.Celtype = linetypeTable[linetypeName];
transaction.Commit();
}
}
}
public static void CountEntitiesByAppData()
{
var editor = Application.DocumentManager.MdiActiveDocument.Editor;
// Selection filter entries are combined with AND, so an entity must match both pairs. Group code
// 1001 is the extended-data application name, so only entities with xdata under GetAppName() can
// match.
var filterValues = new TypedValue[2];
filterValues.SetValue(new TypedValue(171, GetShapeKeyword()), 0);
filterValues.SetValue(new TypedValue(1001, GetAppName()), 1);
var filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterValues);
// Prompts the user to select. Any status other than OK, such as a cancel or an empty result, goes
// to the fallback alert.
var result = editor.GetSelection(filter);
if (result.Status == PromptStatus.OK)
{
var selection = result.Value;
Application.ShowAlertDialog(GetSelectionCountLabel() + selection.Count.ToString());
return;
}
Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71101));
}
public static void RunPointMarkerTask()
{
AddPointMarker();
}
public static void RunFormattedTextTask()
{
AddTextNote();
}
public static void RunSelectionReportTask()
{
DrawPointAndSetPdmode();
}
/// <summary>
/// Decoded as UTF-32, which uses four bytes per character, so the 212 bytes give 53 characters.
/// </summary>
public static string GetFormattedTextBody()
{
return System.Text.Encoding.UTF32.GetString(new byte[212]
{
123,
0,
0,
0,
123,
0,
0,
0,
92,
0,
0,
0,
72,
0,
0,
0,
49,
0,
0,
0,
46,
0,
0,
0,
53,
0,
0,
0,
120,
0,
0,
0,
59,
0,
0,
0,
32,
0,
0,
0,
66,
0,
0,
0,
105,
0,
0,
0,
103,
0,
0,
0,
32,
0,
0,
0,
116,
0,
0,
0,
101,
0,
0,
0,
120,
0,
0,
0,
116,
0,
0,
0,
125,
0,
0,
0,
92,
0,
0,
0,
65,
0,
0,
0,
50,
0,
0,
0,
59,
0,
0,
0,
32,
0,
0,
0,
111,
0,
0,
0,
118,
0,
0,
0,
101,
0,
0,
0,
114,
0,
0,
0,
32,
0,
0,
0,
116,
0,
0,
0,
101,
0,
0,
0,
120,
0,
0,
0,
116,
0,
0,
0,
92,
0,
0,
0,
65,
0,
0,
0,
49,
0,
0,
0,
59,
0,
0,
0,
47,
0,
0,
0,
92,
0,
0,
0,
65,
0,
0,
0,
48,
0,
0,
0,
59,
0,
0,
0,
117,
0,
0,
0,
110,
0,
0,
0,
100,
0,
0,
0,
101,
0,
0,
0,
114,
0,
0,
0,
32,
0,
0,
0,
116,
0,
0,
0,
101,
0,
0,
0,
120,
0,
0,
0,
116,
0,
0,
0,
125,
0,
0,
0
});
}
/// <summary>
/// The encoding is looked up by a name read from the gate. Its choice sets the length: a two-byte
/// encoding turns the 10 bytes into 5 characters, a single-byte one into 10.
/// </summary>
public static string GetTextLabel()
{
return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(84)).GetString(new byte[10]
{
77,
0,
84,
0,
69,
0,
88,
0,
84,
0
});
}
/// <summary>
/// Same prompt-and-count flow as CountEntitiesByAppData, with a different filter pair, count label
/// and fallback message.
/// </summary>
public static void CountMatchingEntities()
{
var editor = Application.DocumentManager.MdiActiveDocument.Editor;
var filterValues = new TypedValue[2];
filterValues.SetValue(new TypedValue(182, GetWildcardPattern()), 0);
filterValues.SetValue(new TypedValue(95, GetDelimiterText()), 1);
var filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterValues);
var result = editor.GetSelection(filter);
if (result.Status == PromptStatus.OK)
{
var selection = result.Value;
Application.ShowAlertDialog(GetSelectionCountMessage() + selection.Count.ToString());
return;
}
Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71109));
}
public static void RunSelectionCountTask()
{
CountSelectedEntitiesA();
}
public static void RunLayerStateTask()
{
CadDrawingTools3.PointXComparer.EnsureLayerStateSaved();
}
/// <summary>
/// Deletes only when the state exists, so a second run does nothing.
/// </summary>
public static void DeleteSavedLayerState()
{
var layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
string layerStateName = CadDrawingTools4.CadEntityBuilder.GetLayerStateName();
if (layerStateManager.HasLayerState(layerStateName))
{
layerStateManager.DeleteLayerState(layerStateName);
}
}
public static void RunLayerCleanupTask()
{
CadDrawingTools4.CadEntityBuilder.PurgeLayerByName();
}
/// <summary>
/// Same guarded deletion, but the state name comes from GetColorLinetypeName.
/// </summary>
public static void DeleteSavedLayerStateBackup()
{
var layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
string backupName = GetColorLinetypeName();
if (layerStateManager.HasLayerState(backupName))
{
layerStateManager.DeleteLayerState(backupName);
}
}
public static void RunBlockCleanupTask()
{
CadDrawingTools4.CadEntityBuilder.PurgeLayerWithLimit();
}
public static void RunDimensionTask()
{
RunSample01();
}
public static void RunTextStyleTask()
{
CadDrawingTools4.CadEntityBuilder.SetTextStyleFiles();
}
public static void RunHatchTask()
{
DrawHatchedArcAndCircle();
}
public static void RunViewportTask()
{
RunM05Step();
}
public static void RunXDataTask()
{
CountEntitiesByAppData();
}
public static void RunRegionTask()
{
AddHatchedArc();
}
public static string GetCaptionText()
{
return System.Text.Encoding.UTF32.GetString(new byte[24]
{
67,
0,
0,
0,
101,
0,
0,
0,
110,
0,
0,
0,
116,
0,
0,
0,
101,
0,
0,
0,
114,
0,
0,
0
});
}
public static void RunGroupTask()
{
RunSample08();
}
/// <summary>
/// Decoded with UTF-7 and used as a message prefix.
/// </summary>
public static string GetSelectionMessagePrefix()
{
return System.Text.Encoding.UTF7.GetString(new byte[28]
{
78,
117,
109,
98,
101,
114,
32,
111,
102,
32,
111,
98,
106,
101,
99,
116,
115,
32,
115,
101,
108,
101,
99,
116,
101,
100,
58,
32
});
}
public static void RunLineTypeTask()
{
SetCurrentLinetype2();
}
public static void RunLeaderTask()
{
AddAlignedDimension3();
}
/// <summary>
/// Used as the xdata application name in the 1001 filter entries of both app-data counters.
/// </summary>
public static string GetAppName()
{
return System.Text.Encoding.UTF8.GetString(new byte[6]
{
77,
89,
95,
65,
80,
80
});
}
public static void RunTableTask()
{
ListLayerNames2();
}
public static void RunAttributeTask()
{
AddTextNote();
}
/// <summary>
/// Adds one point and then changes the point display settings.
/// </summary>
public static void AddPointMarker()
{
if (FeatureFlags.FeatureGate.IsEnabled(23876))
{
Database database = Application.DocumentManager.MdiActiveDocument.Database;
using (var transaction = database.TransactionManager.StartTransaction())
{
var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
var modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
var dBPoint = new DBPoint(new Autodesk.AutoCAD.Geometry.Point3d(138.3, 173.204, 215.26));
dBPoint.SetDatabaseDefaults();
modelSpace.AppendEntity(dBPoint);
transaction.AddNewlyCreatedDBObject(dBPoint, true);
// Pdmode and Pdsize belong to the whole database, so they change how every point in the drawing is
// displayed, not just the new one.
database.Pdmode = 34;
database.Pdsize = 92.255;
transaction.Commit();
}
}
}
/// <summary>
/// Pairs the GetFilterTypeName value under group code 236 with the same xdata application filter.
/// </summary>
public static void CountEntitiesByFilterType()
{
var editor = Application.DocumentManager.MdiActiveDocument.Editor;
var filterValues = new TypedValue[2];
filterValues.SetValue(new TypedValue(236, GetFilterTypeName()), 0);
filterValues.SetValue(new TypedValue(1001, GetAppName()), 1);
var filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterValues);
var result = editor.GetSelection(filter);
if (result.Status == PromptStatus.OK)
{
var selection = result.Value;
Application.ShowAlertDialog(GetSelectionCountLabelUtf16() + selection.Count.ToString());
return;
}
Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71106));
}
public static void RunSplineTask()
{
CadDrawingTools5.CadCommands.DrawSpline();
}
public static void RunEllipseTask()
{
DrawDisplacedCircle();
}
public static void RunPolylineTask()
{
AddRotatedPolyline();
}
/// <summary>
/// Builds a hatch whose outer loop is the arc closed by its chord, plus a second loop from a
/// separate circle.
/// </summary>
public static void AddHatchedArc()
{
if (FeatureFlags.FeatureGate.IsEnabled(23880))
{
Database database = Application.DocumentManager.MdiActiveDocument.Database;
using (var transaction = database.TransactionManager.StartTransaction())
{
var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
var modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
// Arc arguments are center, radius, start angle and end angle, with the angles in radians.
var arc = new Arc(new Autodesk.AutoCAD.Geometry.Point3d(116.178, 216.137, 85.212), 139.16, 177.33, 50.141593);
arc.SetDatabaseDefaults();
modelSpace.AppendEntity(arc);
transaction.AddNewlyCreatedDBObject(arc, true);
// Joining the arc's endpoints with a line closes the arc into the boundary the outermost loop
// needs.
var line = new Autodesk.AutoCAD.DatabaseServices.Line(arc.StartPoint, arc.EndPoint);
line.SetDatabaseDefaults();
modelSpace.AppendEntity(line);
transaction.AddNewlyCreatedDBObject(line, true);
var objectIdCollection = new ObjectIdCollection();
objectIdCollection.Add(arc.ObjectId);
objectIdCollection.Add(line.ObjectId);
// The hatch is added to the database before its loops are set, because an associative hatch links
// to the boundary objects by ObjectId.
var hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch();
modelSpace.AppendEntity(hatch);
transaction.AddNewlyCreatedDBObject(hatch, true);
hatch.SetDatabaseDefaults();
hatch.SetHatchPattern(HatchPatternType.PreDefined, GetHatchPatternName());
hatch.Associative = true;
// The ObjectIds are of entities already appended above, so both boundary objects exist in the
// database.
hatch.AppendLoop(HatchLoopTypes.Outermost, objectIdCollection);
var circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
circle.SetDatabaseDefaults();
circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(18.98, 58.206, 215.58);
circle.Radius = 138.35;
modelSpace.AppendEntity(circle);
transaction.AddNewlyCreatedDBObject(circle, true);
// The same collection is reused for the next loop, so it is cleared to keep the arc and line out
// of it.
objectIdCollection.Clear();
objectIdCollection.Add(circle.ObjectId);
hatch.AppendLoop(HatchLoopTypes.Default, objectIdCollection);
// Computes the hatch fill from the loops. It runs after both loops are added so the second loop is
// included.
hatch.EvaluateHatch(true);
transaction.Commit();
}
}
}
public static void RunSolidTask()
{
AddHatchedShapes();
}
/// <summary>
/// The encoding name comes from gate string 0. The result is used as a filter value in
/// CountEntitiesByFilterType.
/// </summary>
public static string GetFilterTypeName()
{
return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(new byte[6]
{
67,
105,
114,
99,
108,
101
});
}
/// <summary>
/// Decoded as UTF-32 like GetFormattedTextBody, giving 53 characters from 212 bytes.
/// </summary>
public static string GetFormattedTextBodyAlt()
{
return System.Text.Encoding.UTF32.GetString(new byte[212]
{
123,
0,
0,
0,
123,
0,
0,
0,
92,
0,
0,
0,
72,
0,
0,
0,
49,
0,
0,
0,
46,
0,
0,
0,
53,
0,
0,
0,
120,
0,
0,
0,
59,
0,
0,
0,
32,
0,
0,
0,
66,
0,
0,
0,
105,
0,
0,
0,
103,
0,
0,
0,
32,
0,
0,
0,
116,
0,
0,
0,
101,
0,
0,
0,
120,
0,
0,
0,
116,
0,
0,
0,
125,
0,
0,
0,
92,
0,
0,
0,
65,
0,
0,
0,
50,
0,
0,
0,
59,
0,
0,
0,
32,
0,
0,
0,
111,
0,
0,
0,
118,
0,
0,
0,
101,
0,
0,
0,
114,
0,
0,
0,
32,
0,
0,
0,
116,
0,
0,
0,
101,
0,
0,
0,
120,
0,
0,
0,
116,
0,
0,
0,
92,
0,
0,
0,
65,
0,
0,
0,
49,
0,
0,
0,
59,
0,
0,
0,
47,
0,
0,
0,
92,
0,
0,
0,
65,
0,
0,
0,
48,
0,
0,
0,
59,
0,
0,
0,
117,
0,
0,
0,
110,
0,
0,
0,
100,
0,
0,
0,
101,
0,
0,
0,
114,
0,
0,
0,
32,
0,
0,
0,
116,
0,
0,
0,
101,
0,
0,
0,
120,
0,
0,
0,
116,
0,
0,
0,
125,
0,
0,
0
});
}
}
}
