/*
 * Adds entities and settings to the active AutoCAD drawing and supplies the strings they use. Each
 * drawing method opens a transaction on the active document's database, opens the table or space
 * record it needs, appends or edits objects and then commits. Because the transaction sits in a
 * using block, a method that returns before Commit leaves the drawing unchanged. Several methods
 * first check FeatureGate.IsEnabled and return early, some when the gate is on and one when it is
 * off. The string helpers decode fixed byte arrays with UTF-8, UTF-32, UTF-7 or a code page looked
 * up through FeatureGate.GetCodePage, and the Run methods simply forward to other sample methods.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Windows;
using System.ComponentModel;
using AcDocMan = Autodesk.AutoCAD.ApplicationServices.Core;

namespace AutoCadSamples2
{
public partial class DrawingSamples2
{
public static void PromptAndDrawLine()
{
// Returns before touching the document when this gate reports enabled; DrawMText uses the opposite
// test.
if (FeatureFlags2.FeatureGate.IsEnabled(32504))
{
return;
}
Document doc = AcDocMan.Application.DocumentManager.MdiActiveDocument;
Database db = doc.Database;
using (Transaction tr = db.TransactionManager.StartTransaction())
{
BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
// The prompt starts with an empty message that is filled in afterwards, and
// AppendKeywordsToMessage then lists the three keywords after that message.
PromptKeywordOptions options = new PromptKeywordOptions("");
options.Message = FeatureFlags2.FeatureGate.GetCodePage(42398);
options.Keywords.Add(GetModelUtf8());
options.Keywords.Add(GetPaperName());
options.Keywords.Add(GetCurrentUtf8());
// With AllowNone false, a bare Enter is not accepted as a reply, so the user must pick a keyword
// or cancel.
options.AllowNone = false;
options.AppendKeywordsToMessage = true;
PromptResult result = doc.Editor.GetKeywords(options);
// On cancel or any other non-OK status the transaction is disposed without Commit, so nothing is
// added.
if (result.Status != PromptStatus.OK)
{
return;
}
BlockTableRecord space;
// The reply is matched against GetModelUnicode and ReadUtf7Short rather than the calls that built
// the keyword list. Model or paper space is therefore picked only when those strings equal the
// reply exactly under ordinal ==.
if (result.StringResult == GetModelUnicode())
{
space = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
}
else if (result.StringResult == ReadUtf7Short())
{
space = tr.GetObject(blockTable[BlockTableRecord.PaperSpace], OpenMode.ForWrite) as BlockTableRecord;
}
else
{
// Any other accepted reply ends up here. The line then goes to whichever space is current.
space = tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
}
// Both end points are fixed and have different nonzero Z values, so the line is not flat in the XY
// plane.
Line line = new Line(new Point3d(127.74, 219.104, 20.175), new Point3d(164.59, 69.144, 120.53));
// SetDatabaseDefaults gives the new line the database's current layer, color, linetype and similar
// settings before it is appended.
line.SetDatabaseDefaults();
space.AppendEntity(line);
// The transaction must be told about the new object after AppendEntity so that the object is kept
// on Commit.
tr.AddNewlyCreatedDBObject(line, true);
tr.Commit();
}
}

public static string GetHelloWorldText2()
{
byte[] bytes = new byte[] { 72, 101, 108, 108, 111, 44, 32, 87, 111, 114, 108, 100, 46 };
// The code page number comes from FeatureGate.GetCodePage, and Encoding.GetEncoding throws if that
// code page is not available.
return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
}

public static void SetCurrentLinetypeDescription()
{
Database db = AcDocMan.Application.DocumentManager.MdiActiveDocument.Database;
using (Transaction tr = db.TransactionManager.StartTransaction())
{
// Celtype is the id of the current linetype. Its record is opened for write so that
// AsciiDescription can be replaced by GetExteriorWallText.
LinetypeTableRecord linetype = tr.GetObject(db.Celtype, OpenMode.ForWrite) as LinetypeTableRecord;
linetype.AsciiDescription = GetExteriorWallText();
tr.Commit();
}
}

/// <summary>
/// Forwards to RunSampleCommand with no extra logic; the other Run methods below forward the same
/// way.
/// </summary>
public static void RunLineSample()
{
RunSampleCommand();
}

public static void RunHelloSample()
{
AddFirstTextEntity();
}

/// <summary>
/// Instance wrapper that returns CompareCoordinates for the same two values.
/// </summary>
public bool CompareCoordinates2(double first, double second)
{
return CompareCoordinates(first, second);
}

public static string GetMTextSampleString()
{
byte[] bytes = new byte[] { 84, 104, 105, 115, 32, 105, 115, 32, 97, 32, 116, 101, 120, 116, 32, 115, 116, 114, 105, 110, 103, 32, 102, 111, 114, 32, 116, 104, 101, 32, 77, 84, 101, 120, 116, 32, 111, 98, 106, 101, 99, 116, 46 };
return Encoding.UTF8.GetString(bytes);
}

public static string GetHelloWorldUnicode()
{
byte[] bytes = new byte[] { 72, 0, 101, 0, 108, 0, 108, 0, 111, 0, 44, 0, 32, 0, 87, 0, 111, 0, 114, 0, 108, 0, 100, 0, 46, 0 };
return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
}

public static void RunHatchSample()
{
DrawCircleWithHatch();
}

public static string GetOpenTagText()
{
byte[] bytes = new byte[] { 60, 0, 111, 0, 114, 0 };
return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
}

public static string GetHelloWorldUtf32()
{
byte[] bytes = new byte[] { 72, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 108, 0, 0, 0, 111, 0, 0, 0, 44, 0, 0, 0, 32, 0, 0, 0, 87, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 108, 0, 0, 0, 100, 0, 0, 0, 46, 0, 0, 0 };
// Encoding.UTF32 reads four little-endian bytes per character.
return Encoding.UTF32.GetString(bytes);
}

public static void RunSetLayerSample()
{
RunUnicodeTextCommand();
}

public static string GetMTextSampleMessage()
{
byte[] bytes = new byte[] { 84, 104, 105, 115, 32, 105, 115, 32, 97, 32, 116, 101, 120, 116, 32, 115, 116, 114, 105, 110, 103, 32, 102, 111, 114, 32, 116, 104, 101, 32, 77, 84, 101, 120, 116, 32, 111, 98, 106, 101, 99, 116, 46 };
return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
}

public static void RunLayerSample()
{
RunViewCommand();
}

public static void FreezeLayersByPrefix3()
{
if (FeatureFlags2.FeatureGate.IsEnabled(32528))
{
return;
}
Database db = AcDocMan.Application.DocumentManager.MdiActiveDocument.Database;
using (Transaction tr = db.TransactionManager.StartTransaction())
{
LayerTable layerTable = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
foreach (ObjectId layerId in layerTable)
{
LayerTableRecord layer = tr.GetObject(layerId, OpenMode.ForRead) as LayerTableRecord;
// The prefix match ignores case. The current layer (db.Clayer) is skipped because AutoCAD does not
// allow the current layer to be frozen.
if (layer.Name.StartsWith(DrawingTools2.CadDemoCommands.GetLayerPrefix(), StringComparison.OrdinalIgnoreCase) && layer.ObjectId != db.Clayer)
{
// Records are opened for read and upgraded to write only when they match, so layers that are left
// alone are never opened for write.
layer.UpgradeOpen();
layer.IsFrozen = true;
}
}
tr.Commit();
}
}

public static string GetModelUnicode()
{
// PromptAndDrawLine compares the keyword reply with this value to choose model space.
byte[] bytes = new byte[] { 77, 0, 111, 0, 100, 0, 101, 0, 108, 0 };
return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
}

public static void DrawMText()
{
// Runs only when the gate is enabled, the reverse of the early returns in the other gated methods.
if (!FeatureFlags2.FeatureGate.IsEnabled(32536))
{
return;
}
Database db = AcDocMan.Application.DocumentManager.MdiActiveDocument.Database;
using (Transaction tr = db.TransactionManager.StartTransaction())
{
BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
MText mText = new MText();
mText.SetDatabaseDefaults();
mText.Location = new Point3d(140.182, 176.229, 85.77);
// Width sets the wrap width of the MText, and Location is its insertion point.
mText.Width = 247.139;
// The contents are decoded from a fixed UTF-8 byte array by GetMTextSampleString.
mText.Contents = GetMTextSampleString();
modelSpace.AppendEntity(mText);
tr.AddNewlyCreatedDBObject(mText, true);
tr.Commit();
}
}

public static string GetCircleCommandName()
{
byte[] bytes = new byte[] { 67, 0, 0, 0, 73, 0, 0, 0, 82, 0, 0, 0, 67, 0, 0, 0, 76, 0, 0, 0, 69, 0, 0, 0 };
return Encoding.UTF32.GetString(bytes);
}

public static string GetModelUtf8()
{
byte[] bytes = new byte[] { 77, 111, 100, 101, 108 };
// Supplies the first keyword of PromptAndDrawLine's prompt; the reply is matched against
// GetModelUnicode instead of this value.
return Encoding.UTF8.GetString(bytes);
}

public static void RunModelSample()
{
RunModelCommand();
}

public static string GetGreaterEqualsText()
{
byte[] bytes = new byte[] { 62, 61 };
return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
}

public static void SetCurrentLayerByName2()
{
Database db = AcDocMan.Application.DocumentManager.MdiActiveDocument.Database;
using (Transaction tr = db.TransactionManager.StartTransaction())
{
LayerTable layerTable = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
String layerName = CadCommands.DrawingCommands.GetCenterText();
// When the layer does not exist, the transaction is left without Commit and the current layer
// stays as it was.
if (layerTable.Has(layerName))
{
// Clayer takes the ObjectId of the layer record looked up by name.
db.Clayer = layerTable[layerName];
tr.Commit();
}
}
}

public static void RunOriginMTextSample()
{
AddOriginMText();
}

public static string GetMTextSampleUtf8()
{
byte[] bytes = new byte[] { 84, 104, 105, 115, 32, 105, 115, 32, 97, 32, 116, 101, 120, 116, 32, 115, 116, 114, 105, 110, 103, 32, 102, 111, 114, 32, 116, 104, 101, 32, 77, 84, 101, 120, 116, 32, 111, 98, 106, 101, 99, 116, 46 };
return Encoding.UTF8.GetString(bytes);
}

public static void RunSolidSample2()
{
RunThirdPhase();
}

public static void RunSelectionSample()
{
CountEntitiesByFilter();
}

public static string GetSelectionMessage2()
{
byte[] bytes = new byte[] { 78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0, 102, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0, 116, 0, 115, 0, 32, 0, 115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0, 101, 0, 100, 0, 58, 0, 32, 0 };
return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
}

public static string GetOrGreaterText()
{
byte[] bytes = new byte[] { 111, 114, 62 };
return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
}

public static void DrawSolids()
{
// Returns without drawing when this gate reports enabled.
if (FeatureFlags2.FeatureGate.IsEnabled(32552))
{
return;
}
Database db = AcDocMan.Application.DocumentManager.MdiActiveDocument.Database;
using (Transaction tr = db.TransactionManager.StartTransaction())
{
BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
BlockTableRecord modelSpace = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
// Each Solid is a filled shape defined by four corner points. Both solids are given defaults,
// appended and registered before the single Commit.
Solid solid = new Solid(new Point3d(118.123, 28.56, 153.125), new Point3d(215.252, 205.58, 74.249), new Point3d(130.15, 15.14, 224.47), new Point3d(36.109, 208.161, 138.78));
solid.SetDatabaseDefaults();
modelSpace.AppendEntity(solid);
tr.AddNewlyCreatedDBObject(solid, true);
Solid solid2 = new Solid(new Point3d(244.88, 132.68, 137.176), new Point3d(183.13, 56.107, 25.14), new Point3d(217.158, 132.12, 135.181), new Point3d(179.51, 120.58, 188.222));
solid2.SetDatabaseDefaults();
modelSpace.AppendEntity(solid2);
tr.AddNewlyCreatedDBObject(solid2, true);
tr.Commit();
}
}

public static string GetUtf7OrText()
{
byte[] bytes = new byte[] { 43, 65, 68, 119, 45, 111, 114 };
// Encoding.UTF7 decodes this array, whereas the other helpers use UTF-8, UTF-32 or a gated code
// page.
return Encoding.UTF7.GetString(bytes);
}

public static string GetPaperUtf32Text()
{
byte[] bytes = new byte[] { 80, 0, 0, 0, 97, 0, 0, 0, 112, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0 };
return Encoding.UTF32.GetString(bytes);
}

public static string GetCurrentUtf8()
{
byte[] bytes = new byte[] { 67, 117, 114, 114, 101, 110, 116 };
// Supplies the third keyword of PromptAndDrawLine's prompt. A reply matching neither of the
// compared strings places the line in the current space.
return Encoding.UTF8.GetString(bytes);
}
}
}
