/*
 * Adds entities and layers to the drawing database of the active AutoCAD document, and builds
 * short strings by decoding fixed byte arrays with a chosen text encoding. Each drawing method
 * fetches the active document's database, opens a transaction, opens the tables it needs for read
 * and upgrades them to write only when it adds something, appends new objects to model space and
 * registers them with the transaction before committing. Most bodies sit behind
 * FeatureFlags.FeatureGate.TyKVU0Dokl2 with a per-method integer; some run when it returns true
 * and others when it returns false. The layer methods share one layer name from GetAbcText, and
 * many parameterless Run methods only forward to another method.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;

namespace CadSamples
{
    [System.ComponentModel.LicenseProvider(typeof(Licensing.ResourceLicenseProvider))]
public static partial class DrawingSamples
{public static void CreateLayerWithLinetype()
         {
// The body runs only when TyKVU0Dokl2(25816) returns true; otherwise the method does nothing.
if (FeatureFlags.FeatureGate.TyKVU0Dokl2(25816))
{
// Every read and write below goes through this transaction; leaving the using block without
// reaching Commit aborts the transaction, so a failure part-way leaves the drawing unchanged.
Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database; using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
{
// The table is opened for read, and it is upgraded to write only if a layer has to be added.
Autodesk.AutoCAD.DatabaseServices.LayerTable lt = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
// CreateLayerAndCircle reads this same layer name, so the two methods work on one layer.
string layerName = GetAbcText();
Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ltr;
// When the layer is missing it is created; when it exists, its record is opened instead. Either
// way ltr refers to a record in the database afterwards.
if (!lt.Has(layerName))
{
ltr = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
// Add needs the table open for write, which is why UpgradeOpen comes first.
// AddNewlyCreatedDBObject hands the new record to the transaction so it is committed or rolled
// back with it.
ltr.Name = layerName; lt.UpgradeOpen(); lt.Add(ltr); tr.AddNewlyCreatedDBObject(ltr, addToOwnerModified: true);
}
else
{
// An existing record is opened for read, so it must be upgraded before its linetype can change.
ltr = tr.GetObject(lt[layerName], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
}
// The direct cast throws if the object is not a LinetypeTable, where the as casts above give null
// instead.
Autodesk.AutoCAD.DatabaseServices.LinetypeTable lineTypeTable = (Autodesk.AutoCAD.DatabaseServices.LinetypeTable)tr.GetObject(db.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
// The check uses GetUtf8CenterText and the lookup uses GetUtf7CenterText. Both are built from the
// same six bytes and differ only in the decoder applied.
if (lineTypeTable.Has(GetUtf8CenterText()))
{
// A record created above is already open for write, while an existing one was opened for read, so
// the upgrade runs only in the second case.
if (!ltr.IsWriteEnabled) ltr.UpgradeOpen(); ltr.LinetypeObjectId = lineTypeTable[GetUtf7CenterText()];
}
// The commit also runs when no linetype matched, so a new layer is kept even though it has no
// linetype assigned here.
tr.Commit(); }
 }
         }
/// <summary>
/// Forwards to EnsureLayerWithLinetype and does no gate check of its own.
/// </summary>
public static void RunLayerSetup()
{
EnsureLayerWithLinetype();}
public static void DrawHatchedArcLineSet()
{
// Runs only when TyKVU0Dokl2(25820) returns true.
if (FeatureFlags.FeatureGate.TyKVU0Dokl2(25820))
{
Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database; using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
{
Autodesk.AutoCAD.DatabaseServices.BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
// Model space is opened for write at once because four entities are appended to it.
Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
// The arguments are center, radius, start angle and end angle, with the angles in radians.
Autodesk.AutoCAD.DatabaseServices.Arc arc = new Autodesk.AutoCAD.DatabaseServices.Arc(new Autodesk.AutoCAD.Geometry.Point3d(225.139, 180.134, 66.248), 65.229, 94.69, 29.141594);
arc.SetDatabaseDefaults(); btr.AppendEntity(arc); tr.AddNewlyCreatedDBObject(arc, addToOwnerModified: true);
// The line joins the arc's two endpoints, so together the arc and the line enclose a closed region
// that can serve as one hatch loop.
Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(arc.StartPoint, arc.EndPoint); line.SetDatabaseDefaults();
btr.AppendEntity(line); tr.AddNewlyCreatedDBObject(line, addToOwnerModified: true);
// The ids are valid only because both entities were appended to the database just above. Entities
// outside the database have no usable ObjectId for a boundary.
Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ids = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
ids.Add(arc.ObjectId); ids.Add(line.ObjectId);
// The hatch is appended to model space before it is made associative and given loops, since
// associativity links it to boundary objects in the same database.
Autodesk.AutoCAD.DatabaseServices.Hatch hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch();
btr.AppendEntity(hatch); tr.AddNewlyCreatedDBObject(hatch, addToOwnerModified: true);
// Uses a predefined pattern whose name is returned by GetEncodedAnsi1.
hatch.SetDatabaseDefaults(); hatch.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, GetEncodedAnsi1());
hatch.Associative = true;
// The arc and the line together form the outermost loop.
hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, ids);
Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle(); circle.SetDatabaseDefaults();
circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(234.58, 27.158, 172.147); circle.Radius = 104.42;
// Clearing the collection and reusing it means the second loop holds only the circle.
btr.AppendEntity(circle); tr.AddNewlyCreatedDBObject(circle, addToOwnerModified: true); ids.Clear();
ids.Add(circle.ObjectId);
// EvaluateHatch runs after both loops are added so the fill is computed from the complete boundary
// set.
hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, ids); hatch.EvaluateHatch(evaluateBoundary: true);
tr.Commit(); }
 }
         }
/// <summary>
/// Calls DrawArcLineHatch, which is a different method from DrawHatchedArcLineSet above.
/// </summary>
public static void RunArcLineSet()
         {
DrawArcLineHatch();}
/// <summary>
/// The array is allocated only when TyKVU0Dokl2(25824) returns false.
/// </summary>
public static string GetUtf32Text()
{byte[] bytes = null;if (FeatureFlags.FeatureGate.TyKVU0Dokl2(25824)) { }
else
{
// 156 bytes at four bytes per UTF-32 code unit give 39 code units; Encoding.UTF32 reads them
// little-endian.
bytes = new byte[156];
bytes[0] = 123; bytes[1] = 0;bytes[2] = 0;bytes[3] = 0;bytes[4] = 92;bytes[5] = 0;bytes[6] = 0;bytes[7] = 0;bytes[8] = 70;bytes[9] = 0;bytes[10] = 0;bytes[11] = 0;bytes[12] = 103;bytes[13] = 0;bytes[14] = 0;bytes[15] = 0;bytes[16] = 100;bytes[17] = 0;bytes[18] = 0;bytes[19] = 0;bytes[20] = 116;bytes[21] = 0;bytes[22] = 0;bytes[23] = 0;bytes[24] = 59;bytes[25] = 0;bytes[26] = 0;bytes[27] = 0;bytes[28] = 106;bytes[29] = 0;bytes[30] = 0;bytes[31] = 0;bytes[32] = 125;bytes[33] = 0;bytes[34] = 0;bytes[35] = 0;bytes[36] = 37;bytes[37] = 0;bytes[38] = 0;bytes[39] = 0;bytes[40] = 37;bytes[41] = 0;bytes[42] = 0;bytes[43] = 0;bytes[44] = 118;bytes[45] = 0;bytes[46] = 0;bytes[47] = 0;bytes[48] = 123;bytes[49] = 0;bytes[50] = 0;bytes[51] = 0;bytes[52] = 92;bytes[53] = 0;bytes[54] = 0;bytes[55] = 0;bytes[56] = 70;bytes[57] = 0;bytes[58] = 0;bytes[59] = 0;bytes[60] = 103;bytes[61] = 0;bytes[62] = 0;bytes[63] = 0;bytes[64] = 100;bytes[65] = 0;bytes[66] = 0;bytes[67] = 0;bytes[68] = 116;bytes[69] = 0;bytes[70] = 0;bytes[71] = 0;bytes[72] = 59;bytes[73] = 0;bytes[74] = 0;bytes[75] = 0;bytes[76] = 110;bytes[77] = 0;
}
// The rest of the array, from index 78 to 155, is filled after the branch rather than inside it.
bytes[78] = 0; bytes[79] = 0;bytes[80] = 125;bytes[81] = 0;bytes[82] = 0;bytes[83] = 0;bytes[84] = 49;bytes[85] = 0;bytes[86] = 0;bytes[87] = 0;bytes[88] = 51;bytes[89] = 0;bytes[90] = 0;bytes[91] = 0;bytes[92] = 53;bytes[93] = 0;bytes[94] = 0;bytes[95] = 0;bytes[96] = 46;bytes[97] = 0;bytes[98] = 0;bytes[99] = 0;bytes[100] = 51;bytes[101] = 0;bytes[102] = 0;bytes[103] = 0;bytes[104] = 53;bytes[105] = 0;bytes[106] = 0;bytes[107] = 0;bytes[108] = 37;bytes[109] = 0;bytes[110] = 0;bytes[111] = 0;bytes[112] = 37;bytes[113] = 0;bytes[114] = 0;bytes[115] = 0;bytes[116] = 118;bytes[117] = 0;bytes[118] = 0;bytes[119] = 0;bytes[120] = 37;bytes[121] = 0;bytes[122] = 0;bytes[123] = 0;bytes[124] = 37;bytes[125] = 0;bytes[126] = 0;bytes[127] = 0;bytes[128] = 118;bytes[129] = 0;bytes[130] = 0;bytes[131] = 0;bytes[132] = 37;bytes[133] = 0;bytes[134] = 0;bytes[135] = 0;bytes[136] = 37;bytes[137] = 0;bytes[138] = 0;bytes[139] = 0;bytes[140] = 118;bytes[141] = 0;bytes[142] = 0;bytes[143] = 0;bytes[144] = 37;bytes[145] = 0;bytes[146] = 0;bytes[147] = 0;bytes[148] = 37;bytes[149] = 0;bytes[150] = 0;bytes[151] = 0;bytes[152] = 118;bytes[153] = 0;bytes[154] = 0;bytes[155] = 0;return System.Text.Encoding.UTF32.GetString(bytes);
 }
/// <summary>
/// Seven bytes decoded with UTF-7; GetUtf7SecondaryTag, GetUtf7HkTag and their UTF-8 or
/// other-encoding counterparts follow the same pattern with five bytes.
/// </summary>
public static string GetUtf7CultureTag()
{byte[] bytes = new byte[7];bytes[0] = 122;bytes[1] = 104;bytes[2] = 45;bytes[3] = 72;bytes[4] = 97;bytes[5] = 110;bytes[6] = 116;return System.Text.Encoding.UTF7.GetString(bytes);
 }
/// <summary>
/// Same target as RunOffsetSample.
/// </summary>
public static void RunDeferredFormat()
         {
CreateLayerWithLinetype();}
public static void CreateLayerAndCircle()
         {
// Unlike CreateLayerWithLinetype, the work here happens when TyKVU0Dokl2(25828) returns false.
if (FeatureFlags.FeatureGate.TyKVU0Dokl2(25828)) { }
else
{
Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database; using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
{
Autodesk.AutoCAD.DatabaseServices.LayerTable lt = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
string layerName = GetAbcText();
// Only creates the layer when it is missing. An existing layer is left unopened because nothing
// about it changes.
if (!lt.Has(layerName))
{
Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ltRecord = new Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
ltRecord.Name = layerName; lt.UpgradeOpen(); lt.Add(ltRecord); tr.AddNewlyCreatedDBObject(ltRecord, true);
}
// Both tables are read inside the same transaction, so a layer added above is already visible to
// the entity code below.
Autodesk.AutoCAD.DatabaseServices.BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle(); circle.SetDatabaseDefaults();
// Setting Layer by name depends on the layer existing, which the block above guarantees within
// this transaction.
circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(66.194, 206.233, 240.18); circle.Radius = 112.152; circle.Layer = layerName;
btr.AppendEntity(circle); tr.AddNewlyCreatedDBObject(circle, addToOwnerModified: true);
tr.Commit(); }
 }
         }
/// <summary>
/// The decoder is whatever Encoding.GetEncoding returns for the value of awcVUJRWe60(0).
/// GetEncodedSgTag uses the same pattern.
/// </summary>
public static string GetRightText()
{byte[] bytes = new byte[5];bytes[0] = 82;bytes[1] = 105;bytes[2] = 103;bytes[3] = 104;bytes[4] = 116;return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
 }
/// <summary>
/// The result is the prefix of the alert in ShowLayerStateNames2, placed before the list of names.
/// </summary>
public static string GetLayerStateMessage()
{byte[] bytes = null;if (FeatureFlags.FeatureGate.TyKVU0Dokl2(25832)) { }
else
{
// 45 bytes are allocated only when TyKVU0Dokl2(25832) returns false; the first 23 are set here.
bytes = new byte[45];
bytes[0] = 84;bytes[1] = 104;bytes[2] = 101;bytes[3] = 32;bytes[4] = 115;bytes[5] = 97;bytes[6] = 118;bytes[7] = 101;bytes[8] = 100;bytes[9] = 32;bytes[10] = 108;bytes[11] = 97;bytes[12] = 121;bytes[13] = 101;bytes[14] = 114;bytes[15] = 32;bytes[16] = 115;bytes[17] = 101;bytes[18] = 116;bytes[19] = 116;bytes[20] = 105;bytes[21] = 110;bytes[22] = 103;
}
// Indexes 23 to 44 are filled after the branch, and the whole array is decoded with the encoding
// from awcVUJRWe60(0).
bytes[23] = 115;bytes[24] = 32;bytes[25] = 105;bytes[26] = 110;bytes[27] = 32;bytes[28] = 116;bytes[29] = 104;bytes[30] = 105;bytes[31] = 115;bytes[32] = 32;bytes[33] = 100;bytes[34] = 114;bytes[35] = 97;bytes[36] = 119;bytes[37] = 105;bytes[38] = 110;bytes[39] = 103;bytes[40] = 32;bytes[41] = 97;bytes[42] = 114;bytes[43] = 101;bytes[44] = 58;return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
 }
/// <summary>
/// Follows the same split-fill pattern as GetLayerStateMessage, with gate value 25836 and a 26-byte
/// array.
/// </summary>
public static string GetGreetingText()
{byte[] bytes = null;if (FeatureFlags.FeatureGate.TyKVU0Dokl2(25836)) { }
else
{
bytes = new byte[26];
bytes[0] = 72;bytes[1] = 0;bytes[2] = 101;bytes[3] = 0;bytes[4] = 108;bytes[5] = 0;bytes[6] = 108;bytes[7] = 0;bytes[8] = 111;bytes[9] = 0;bytes[10] = 44;bytes[11] = 0;bytes[12] = 32;
}
// This decoder comes from awcVUJRWe60(84), not the value 0 used by GetRightText. GetLeftText and
// GetAbcWideText use the same 84 call.
bytes[13] = 0;bytes[14] = 87;bytes[15] = 0;bytes[16] = 111;bytes[17] = 0;bytes[18] = 114;bytes[19] = 0;bytes[20] = 108;bytes[21] = 0;bytes[22] = 100;bytes[23] = 0;bytes[24] = 46;bytes[25] = 0;return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(bytes);
 }
public static void RunGreetingSample()
{
AddTextAndPoints2();}
public static void RunSecondaryTask()
{
// RunSolidSample reaches the same method.
DrawHatchedArcLineSet();}
public static void RunPrimaryTask()
{CreateLayerAndCircle();}
public static void RunAuxiliaryTask()
{CreateOrdinateDimension();}
public static void RunNestedTask()
{ShowLayerStateNames2();}
/// <summary>
/// Same five bytes as GetUtf8Tag, decoded with UTF-7 instead of UTF-8.
/// </summary>
public static string GetUtf7SecondaryTag()
{byte[] bytes = new byte[5];bytes[0] = 122;bytes[1] = 104;bytes[2] = 45;bytes[3] = 77;bytes[4] = 79;return System.Text.Encoding.UTF7.GetString(bytes);
 }
public static string GetUtf8CenterText()
{byte[] bytes = new byte[6];bytes[0] = 67;bytes[1] = 101;bytes[2] = 110;bytes[3] = 116;bytes[4] = 101;bytes[5] = 114;return System.Text.Encoding.UTF8.GetString(bytes);
 }
public static string GetUtf7CenterText()
{byte[] bytes = new byte[6];bytes[0] = 67;bytes[1] = 101;bytes[2] = 110;bytes[3] = 116;bytes[4] = 101;bytes[5] = 114;return System.Text.Encoding.UTF7.GetString(bytes);
 }
public static void RunInnerTask()
         {
CreateFeatureFrameText();}
public static void RunCountedTask()
         {
CountSelectedObjects();}
/// <summary>
/// Returns the string that FeatureGate.GetString gives for key 71207, with no gate check.
/// </summary>
public static string GetForwardedText()
         {
return FeatureFlags.FeatureGate.GetString(71207);}
public static string GetEncodedSgTag()
{byte[] bytes = new byte[5];bytes[0] = 122;bytes[1] = 104;bytes[2] = 45;bytes[3] = 83;bytes[4] = 71;return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
 }
public static string GetUtf8Tag()
{byte[] bytes = new byte[5];bytes[0] = 122;bytes[1] = 104;bytes[2] = 45;bytes[3] = 77;bytes[4] = 79;return System.Text.Encoding.UTF8.GetString(bytes);
 }
/// <summary>
/// Creates one ordinate dimension in model space when TyKVU0Dokl2(25840) returns false.
/// </summary>
public static void CreateOrdinateDimension()
         {
if (FeatureFlags.FeatureGate.TyKVU0Dokl2(25840)) { }
else
{
Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database; using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
{
Autodesk.AutoCAD.DatabaseServices.BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
Autodesk.AutoCAD.DatabaseServices.OrdinateDimension dimension = new Autodesk.AutoCAD.DatabaseServices.OrdinateDimension();
// With UsingXAxis true, the dimension reports the X ordinate of the defining point.
dimension.SetDatabaseDefaults(); dimension.UsingXAxis = true;
// DefiningPoint is the point being measured; the origin stays at whatever SetDatabaseDefaults
// leaves.
dimension.DefiningPoint = new Autodesk.AutoCAD.Geometry.Point3d(58.2D, 6.159D, 159.183D);
// LeaderEndPoint places the text end of the leader, and the style is the database's current
// dimension style.
dimension.LeaderEndPoint = new Autodesk.AutoCAD.Geometry.Point3d(142.134, 218.86D, 145.115); dimension.DimensionStyle = db.Dimstyle;
// RunAuxiliaryTask and RunOrdinateSample both lead here.
btr.AppendEntity(dimension); tr.AddNewlyCreatedDBObject(dimension, addToOwnerModified: true); tr.Commit();
 }
}
         }
public static string GetUtf7AbcText()
{byte[] bytes = new byte[3];bytes[0] = 65;bytes[1] = 66;bytes[2] = 67;return System.Text.Encoding.UTF7.GetString(bytes);
 }
public static void RunTextSample()
         {
RunStepThree();}
public static void RunOrdinateSample()
         {
CreateOrdinateDimension();}
/// <summary>
/// Eight bytes decoded with the encoding from awcVUJRWe60(84).
/// </summary>
public static string GetLeftText()
{byte[] bytes = new byte[8];bytes[0] = 76;bytes[1] = 0;bytes[2] = 101;bytes[3] = 0;bytes[4] = 102;bytes[5] = 0;bytes[6] = 116;bytes[7] = 0;return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(bytes);
 }
/// <summary>
/// Shows an alert listing the names of the saved layer states when TyKVU0Dokl2(25844) returns
/// false.
/// </summary>
public static void ShowLayerStateNames2()
         {
if (FeatureFlags.FeatureGate.TyKVU0Dokl2(25844)) { }
else
{
Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database; using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
{
// The layer state manager belongs to the database, not to the transaction.
Autodesk.AutoCAD.DatabaseServices.LayerStateManager layerMan = db.LayerStateManager;
// forceCreate: true asks for the dictionary to be created if it is absent, so an id is returned
// for the lookup even when no layer states exist.
Autodesk.AutoCAD.DatabaseServices.DBDictionary dict = tr.GetObject(layerMan.LayerStatesDictionaryId(forceCreate: true), Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.DBDictionary;
// An empty dictionary leaves msg empty, and the alert then shows only the prefix.
string msg = "";
foreach (Autodesk.AutoCAD.DatabaseServices.DBDictionaryEntry entry in dict)
{
// Each key is preceded by the value of awcVUJRWe60(35108). For keys A and B the result is
// separator+A+separator+B, with no trailing separator.
msg = msg + FeatureFlags.FeatureGate.awcVUJRWe60(35108) + entry.Key;
}
// No Commit is called, so disposing the transaction aborts it; the method only reads.
Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetLayerStateMessage() + msg);
 }
}
         }
/// <summary>
/// Same target as RunNestedTask.
/// </summary>
public static void RunLayerStateNames()
         {
ShowLayerStateNames2();}
public static string GetUtf7HkTag()
{byte[] bytes = new byte[5];bytes[0] = 122;bytes[1] = 104;bytes[2] = 45;bytes[3] = 72;bytes[4] = 75;return System.Text.Encoding.UTF7.GetString(bytes);
 }
public static void RunTextDimensionSample()
         {
RunCopySample();}
public static string GetUtf8HkTag()
{byte[] bytes = new byte[5];bytes[0] = 122;bytes[1] = 104;bytes[2] = 45;bytes[3] = 72;bytes[4] = 75;return System.Text.Encoding.UTF8.GetString(bytes);
 }
/// <summary>
/// Calls ShowLayerStateNames, not ShowLayerStateNames2 above.
/// </summary>
public static void RunLayerStateSample()
         {
ShowLayerStateNames();}
/// <summary>
/// Reaches ShowLayerStateNames2 through RunNestedTask, two forwarding steps deep.
/// </summary>
public static void RunNestedTaskAlt()
         {
RunNestedTask();}
/// <summary>
/// Returns whatever IsReady reports, unchanged.
/// </summary>
public static bool IsFeatureEnabled()
         {
return IsReady();}
/// <summary>
/// Six bytes decoded with the encoding from awcVUJRWe60(84).
/// </summary>
public static string GetAbcWideText()
{byte[] bytes = new byte[6];bytes[0] = 65;bytes[1] = 0;bytes[2] = 66;bytes[3] = 0;bytes[4] = 67;bytes[5] = 0;return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(bytes);
 }
/// <summary>
/// Adds a feature control frame to model space when TyKVU0Dokl2(25848) returns true.
/// </summary>
public static void CreateFeatureFrameText()
         {
if (FeatureFlags.FeatureGate.TyKVU0Dokl2(25848))
{
Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database; using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
{
Autodesk.AutoCAD.DatabaseServices.BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
// SetDatabaseDefaults comes before the frame is appended, so it sets the default properties ahead
// of the frame joining model space.
Autodesk.AutoCAD.DatabaseServices.FeatureControlFrame fcf = new Autodesk.AutoCAD.DatabaseServices.FeatureControlFrame();
fcf.SetDatabaseDefaults();
// The frame's content is the string FeatureGate.GetString returns for key 71210.
fcf.Text = FeatureFlags.FeatureGate.GetString(71210);
// Location is the insertion point of the frame.
fcf.Location = new Autodesk.AutoCAD.Geometry.Point3d(62.9D, 158.247D, 57.254D);
btr.AppendEntity(fcf); tr.AddNewlyCreatedDBObject(fcf, addToOwnerModified: true);
// RunInnerTask and RunMirrorSample both lead here.
tr.Commit(); }
 }
}
/// <summary>
/// Calls CreateFeatureFrameAlt, not CreateFeatureFrameText.
/// </summary>
public static void RunFeatureFrameSample()
         {
CreateFeatureFrameAlt();}
public static void RunTextStyleSample()
         {
AddTextAndPoints();}
public static void RunSymbolSample()
{
AddFeatureFrame();}
public static void RunLeaderSample()
{
AddOriginFeatureFrame();}
public static void RunTableSample()
         {
DrawArcLineHatch();}
/// <summary>
/// Mirrors CreateFeatureFrameText but runs when TyKVU0Dokl2(25852) returns false.
/// </summary>
public static void CreateFeatureFrameAlt()
         {
if (FeatureFlags.FeatureGate.TyKVU0Dokl2(25852)) { }
else
{
Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database; using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
{
Autodesk.AutoCAD.DatabaseServices.BlockTable bt = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = tr.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
Autodesk.AutoCAD.DatabaseServices.FeatureControlFrame fcf = new Autodesk.AutoCAD.DatabaseServices.FeatureControlFrame();
fcf.SetDatabaseDefaults();
// Takes its text from key 71211 and uses a different location.
fcf.Text = FeatureFlags.FeatureGate.GetString(71211);
fcf.Location = new Autodesk.AutoCAD.Geometry.Point3d(148.206, 1.5D, 151.171D);
btr.AppendEntity(fcf); tr.AddNewlyCreatedDBObject(fcf, addToOwnerModified: true); tr.Commit();
 }
}
         }
/// <summary>
/// RunCopySample and RunTextDimensionSample lead to the same method.
/// </summary>
public static void RunBlockSample()
         {
CopyCirclesToNewDrawing();}
public static void RunViewportSample()
         {
SelectCrossingAndReport();}
public static void RunSolidSample()
         {
DrawHatchedArcLineSet();}
/// <summary>
/// Same five bytes as GetEncodedSgTag, decoded with UTF-8.
/// </summary>
public static string GetUtf8SgTag()
{byte[] bytes = new byte[5];bytes[0] = 122;bytes[1] = 104;bytes[2] = 45;bytes[3] = 83;bytes[4] = 71;return System.Text.Encoding.UTF8.GetString(bytes);
 }
/// <summary>
/// 28 bytes are allocated when TyKVU0Dokl2(25856) returns false; indexes 0 to 13 are set in the
/// branch.
/// </summary>
public static string GetObjectSelectedMessage()
{byte[] bytes = null;if (FeatureFlags.FeatureGate.TyKVU0Dokl2(25856)) { }
else
{
bytes = new byte[28];
bytes[0] = 78;bytes[1] = 117;bytes[2] = 109;bytes[3] = 98;bytes[4] = 101;bytes[5] = 114;bytes[6] = 32;bytes[7] = 111;bytes[8] = 102;bytes[9] = 32;bytes[10] = 111;bytes[11] = 98;bytes[12] = 106;bytes[13] = 101;
}
// Indexes 14 to 27 are set after the branch, and the whole array is decoded with UTF-7.
bytes[14] = 99;bytes[15] = 116;bytes[16] = 115;bytes[17] = 32;bytes[18] = 115;bytes[19] = 101;bytes[20] = 108;bytes[21] = 101;bytes[22] = 99;bytes[23] = 116;bytes[24] = 101;bytes[25] = 100;bytes[26] = 58;bytes[27] = 32;return System.Text.Encoding.UTF7.GetString(bytes);
 }
/// <summary>
/// RunPrimaryTask reaches the same method directly.
/// </summary>
public static void RunMoveSample()
         {
CreateLayerAndCircle();}
/// <summary>
/// Reaches CreateLayerAndCircle through RunMoveSample.
/// </summary>
public static void RunMoveSampleAlt()
         {
RunMoveSample();}
public static void RunCopySample()
         {
CopyCirclesToNewDrawing();}
public static void RunRotateSample()
         {
AddLine();}
public static void RunScaleSample()
         {
AddExplodedPolyline();}
/// <summary>
/// Same target as RunInnerTask.
/// </summary>
public static void RunMirrorSample()
         {
CreateFeatureFrameText();}
public static void RunOffsetSample()
         {
// Same target as RunDeferredFormat.
CreateLayerWithLinetype();}
}
}
