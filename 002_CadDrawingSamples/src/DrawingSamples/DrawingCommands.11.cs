/*
 * Holds AutoCAD sample entry points: short wrappers that each call one drawing routine, routines
 * that add a radial dimension, a scaled closed polyline or a circle with a loaded linetype to
 * model space, and helpers that turn fixed byte arrays into strings. The string helpers share no
 * state; each decodes its own array on every call, through a code page from
 * FeatureFlags2.FeatureGate.GetCodePage or through a UTF-8, UTF-7 or UTF-32 encoder. Each drawing
 * routine runs alone on the active document's database in one transaction, and nothing is saved
 * unless that transaction commits.
 */
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace DrawingSamples {
	public partial class DrawingCommands {
	
		public static string BuildEncodedTextA() {
byte[] inputArr_1 = {((byte)78), ((byte)117), ((byte)109), ((byte)98), ((byte)101), ((byte)114), ((byte)32), ((byte)111), ((byte)102), ((byte)32), ((byte)111), ((byte)98), ((byte)106), ((byte)101), ((byte)99), ((byte)116), ((byte)115), ((byte)32), ((byte)115), ((byte)101), ((byte)108), ((byte)101), ((byte)99), ((byte)116), ((byte)101), ((byte)100), ((byte)58), ((byte)32)};
// GetEncoding throws if no encoding is registered for the returned code page; on .NET Core and
// later, code pages outside the built-in set need CodePagesEncodingProvider registered first.
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(inputArr_1);
}

		public static string BuildEncodedTextB() {
// Every second byte here is zero, a layout that fits an encoding reading two-byte little-endian
// units; which code page GetCodePage(52) returns is decided there.
byte[] inputArr_1 = {((byte)77), ((byte)0), ((byte)65), ((byte)0), ((byte)78), ((byte)0), ((byte)65), ((byte)0), ((byte)71), ((byte)0), ((byte)69), ((byte)0), ((byte)68), ((byte)0)};
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(inputArr_1);
}

		public static void InvokeFirstSample() {
RunFirstCadSample();
}

		/// <summary>
		/// Instance wrapper that reaches RunThirdCadSample through InvokeSixthSample, two calls
		/// deep.
		/// </summary>
		public void InvokeSecondSample() {
InvokeSixthSample();
}

		public static void InvokeThirdSample() {
RunSecondCadSample();
}

		public static void InvokeFourthSample() {
// A new DrawingCommands is built just for this call, so instance state set on any other
// DrawingCommands object is not seen by RemoveProfileRegistryKey2.
new DrawingCommands().RemoveProfileRegistryKey2();
}

		public static void InvokeFifthSample() {
RunSixteenthCadSample();
}

		public static string BuildEncodedTextC() {
byte[] inputArr_1 = {((byte)77), ((byte)0), ((byte)97), ((byte)0), ((byte)103), ((byte)0), ((byte)105), ((byte)0), ((byte)99), ((byte)0), ((byte)84), ((byte)0), ((byte)97), ((byte)0), ((byte)98), ((byte)0), ((byte)108), ((byte)0), ((byte)101), ((byte)0), ((byte)32), ((byte)0), ((byte)73), ((byte)0), ((byte)110), ((byte)0), ((byte)115), ((byte)0), ((byte)116), ((byte)0), ((byte)97), ((byte)0), ((byte)108), ((byte)0), ((byte)108), ((byte)0), ((byte)101), ((byte)0), ((byte)100), ((byte)0), ((byte)46), ((byte)0)};
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(inputArr_1);
}

		public void InvokeSixthSample() {
RunThirdCadSample();
}

		public static void InvokeSeventhSample() {
RunSixthCadSample();
}

		public static string BuildEncodedTextD() {
byte[] inputArr_1 = {((byte)72), ((byte)0), ((byte)101), ((byte)0), ((byte)108), ((byte)0), ((byte)108), ((byte)0), ((byte)111), ((byte)0), ((byte)44), ((byte)0), ((byte)32), ((byte)0), ((byte)87), ((byte)0), ((byte)111), ((byte)0), ((byte)114), ((byte)0), ((byte)108), ((byte)0), ((byte)100), ((byte)0), ((byte)46), ((byte)0)};
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(inputArr_1);
}

		public static void InvokeEighthSample() {
RunSeventhCadSample();
}

		public static string BuildEncodedTextUtf32() {
// UTF32Encoding() reads little-endian four-byte units, so the array length must stay a multiple of
// four; a partial unit at the end decodes to a replacement character.
byte[] inputArr_1 = {((byte)78), ((byte)0), ((byte)0), ((byte)0), ((byte)117), ((byte)0), ((byte)0), ((byte)0), ((byte)109), ((byte)0), ((byte)0), ((byte)0), ((byte)98), ((byte)0), ((byte)0), ((byte)0), ((byte)101), ((byte)0), ((byte)0), ((byte)0), ((byte)114), ((byte)0), ((byte)0), ((byte)0), ((byte)32), ((byte)0), ((byte)0), ((byte)0), ((byte)111), ((byte)0), ((byte)0), ((byte)0), ((byte)102), ((byte)0), ((byte)0), ((byte)0), ((byte)32), ((byte)0), ((byte)0), ((byte)0), ((byte)111), ((byte)0), ((byte)0), ((byte)0), ((byte)98), ((byte)0), ((byte)0), ((byte)0), ((byte)106), ((byte)0), ((byte)0), ((byte)0), ((byte)101), ((byte)0), ((byte)0), ((byte)0), ((byte)99), ((byte)0), ((byte)0), ((byte)0), ((byte)116), ((byte)0), ((byte)0), ((byte)0), ((byte)115), ((byte)0), ((byte)0), ((byte)0), ((byte)32), ((byte)0), ((byte)0), ((byte)0), ((byte)115), ((byte)0), ((byte)0), ((byte)0), ((byte)101), ((byte)0), ((byte)0), ((byte)0), ((byte)108), ((byte)0), ((byte)0), ((byte)0), ((byte)101), ((byte)0), ((byte)0), ((byte)0), ((byte)99), ((byte)0), ((byte)0), ((byte)0), ((byte)116), ((byte)0), ((byte)0), ((byte)0), ((byte)101), ((byte)0), ((byte)0), ((byte)0), ((byte)100), ((byte)0), ((byte)0), ((byte)0), ((byte)58), ((byte)0), ((byte)0), ((byte)0), ((byte)32), ((byte)0), ((byte)0), ((byte)0), ((byte)56), ((byte)0), ((byte)0), ((byte)0), ((byte)49), ((byte)0), ((byte)0), ((byte)0)};
return new System.Text.UTF32Encoding().GetString(inputArr_1);
}

		public static void AddRadialDimensionToModelSpace() {
// MdiActiveDocument is null when no drawing is open, and this line then throws before any
// transaction starts.
Autodesk.AutoCAD.DatabaseServices.Database dataBase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = dataBase.TransactionManager.StartTransaction())
{
// The block table is only read to find the model space record, which is the one object opened for
// write.
BlockTable bt = trans.GetObject(dataBase.BlockTableId, OpenMode.ForRead) as BlockTable;
BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
RadialDimension radial = new RadialDimension();
// Defaults such as layer and color come from the database; set them first so later property
// assignments are not overwritten.
radial.SetDatabaseDefaults();
radial.Center = new Point3d(193.95,147.52,230.212);
radial.ChordPoint = new Point3d(223.34,93.235,29.187);
radial.LeaderLength = 80.243;
// Uses the drawing's current dimension style, so the text and arrows look different from drawing
// to drawing.
radial.DimensionStyle = dataBase.Dimstyle;
// AppendEntity adds the object to model space and AddNewlyCreatedDBObject hands it to the
// transaction; both are needed, and without Commit the disposed transaction aborts and the entity
// is discarded.
btr.AppendEntity(radial);
trans.AddNewlyCreatedDBObject(radial, true);
trans.Commit();
}
}

		public static void InvokeRadialDimensionSample() {
RunRadialDimensionSample();
}

		public static void AddScaledPolylineToModelSpace() {
Autodesk.AutoCAD.DatabaseServices.Database dataBase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = dataBase.TransactionManager.StartTransaction())
{
BlockTable bt = trans.GetObject(dataBase.BlockTableId, OpenMode.ForRead) as BlockTable;
BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
Polyline poly = new Polyline();
poly.SetDatabaseDefaults();
// Each index equals the current vertex count, so every vertex is appended at the end; bulge 0
// gives straight segments and both widths 0 give a thin line.
poly.AddVertexAt(0, new Point2d(1, 2), 0,0,0);
poly.AddVertexAt(1, new Point2d(1, 3), 0,0,0);
poly.AddVertexAt(2, new Point2d(2, 3), 0,0,0);
poly.AddVertexAt(3, new Point2d(3, 3), 0,0,0);
poly.AddVertexAt(4, new Point2d(4, 4), 0,0,0);
poly.AddVertexAt(5, new Point2d(4, 2), 0,0,0);
// Closing adds a sixth segment from (4,2) back to (1,2) without repeating the first vertex.
poly.Closed = true;
// Each point p becomes base + 0.5·(p − base) with base (4, 4.25); for example (1,2) maps to (2.5,
// 3.125) and (4,4) to (4, 4.125). The transform is applied before the polyline is added to the
// database.
poly.TransformBy(Matrix3d.Scaling(0.5, new Point3d(4, 4.25,0)));
btr.AppendEntity(poly);
trans.AddNewlyCreatedDBObject(poly, true);
trans.Commit();
}
}

		public static string BuildEncodedTextE() {
byte[] inputArr_1 = {((byte)65), ((byte)112), ((byte)112), ((byte)108), ((byte)105), ((byte)99), ((byte)97), ((byte)116), ((byte)105), ((byte)111), ((byte)110), ((byte)115)};
// The default UTF8Encoding replaces invalid byte sequences instead of throwing, and adds no
// byte-order mark when decoding.
return new System.Text.UTF8Encoding().GetString(inputArr_1);
}

		public static void InvokeNinthSample() {
FreezeLayersByPrefix2();
}

		public static string BuildEncodedTextF() {
byte[] inputArr_1 = {((byte)67), ((byte)101), ((byte)110), ((byte)116), ((byte)101), ((byte)114)};
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(inputArr_1);
}

		public static string BuildEncodedTextG() {
byte[] inputArr_1 = {((byte)77), ((byte)97), ((byte)103), ((byte)105), ((byte)99), ((byte)84), ((byte)97), ((byte)98), ((byte)108), ((byte)101), ((byte)32), ((byte)85), ((byte)110), ((byte)105), ((byte)110), ((byte)115), ((byte)116), ((byte)97), ((byte)108), ((byte)108), ((byte)101), ((byte)100), ((byte)46)};
// For bytes below 128 other than '+', UTF-7 decoding gives the same characters as ASCII, and this
// array has no '+'.
return new System.Text.UTF7Encoding().GetString(inputArr_1);
}

		public static void InvokeTenthSample() {
RunSampleEight();
}

		public void InvokeEleventhSample() {
RunEighthCadSample();
}

		public static string BuildEncodedTextH() {
byte[] inputArr_1 = {((byte)76), ((byte)79), ((byte)65), ((byte)68), ((byte)67), ((byte)84), ((byte)82), ((byte)76), ((byte)83)};
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(inputArr_1);
}

		public static string BuildEncodedTextI() {
byte[] inputArr_1 = {((byte)65), ((byte)112), ((byte)112), ((byte)108), ((byte)105), ((byte)99), ((byte)97), ((byte)116), ((byte)105), ((byte)111), ((byte)110), ((byte)115)};
return new System.Text.UTF7Encoding().GetString(inputArr_1);
}

		public static void InvokeTwelfthSample() {
// Calls RunNestedCommand directly, with no transaction or document lock of its own here.
RunNestedCommand();
}

		public static void InvokeThirteenthSample() {
RunThirteenthCadSample();
}

		public static void InvokeFourteenthSample() {
RunNinthCadSample();
}

		public static void AddLinetypedCircleToModelSpace() {
Autodesk.AutoCAD.DatabaseServices.Database dataBase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = dataBase.TransactionManager.StartTransaction())
{
// The linetype table is only read here; the Has check decides whether the file must be loaded.
LinetypeTable lt = trans.GetObject(dataBase.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
string linetypeName = GetCenterKeyword();
// The linetype must exist in the table before circle.Linetype is assigned a name, because AutoCAD
// rejects names it does not have; the load is skipped when the name is already there, so running
// this twice loads it once.
if (!lt.Has(linetypeName)) {
dataBase.LoadLineTypeFile(linetypeName, GetLinetypeFileName2());
}
BlockTable bt = trans.GetObject(dataBase.BlockTableId, OpenMode.ForRead) as BlockTable;
BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
Circle circle = new Circle();
// Must come before the Linetype assignment, since SetDatabaseDefaults resets the linetype to the
// drawing's current one.
circle.SetDatabaseDefaults();
// Center has Z 143.119, so the circle lies in a plane parallel to XY at that height with the
// default normal.
circle.Center = new Point3d(189.46,24.8,143.119);
circle.Radius = 33.54;
circle.Linetype = linetypeName;
btr.AppendEntity(circle);
trans.AddNewlyCreatedDBObject(circle, true);
trans.Commit();
}
}

		public static string BuildEncodedTextJ() {
byte[] inputArr_1 = {((byte)68), ((byte)111), ((byte)111), ((byte)114)};
return new System.Text.UTF8Encoding().GetString(inputArr_1);
}

		public static string BuildEncodedTextK() {
// Same four-byte little-endian layout as BuildEncodedTextUtf32; the two arrays differ only in
// their last units.
byte[] inputArr_1 = {((byte)78), ((byte)0), ((byte)0), ((byte)0), ((byte)117), ((byte)0), ((byte)0), ((byte)0), ((byte)109), ((byte)0), ((byte)0), ((byte)0), ((byte)98), ((byte)0), ((byte)0), ((byte)0), ((byte)101), ((byte)0), ((byte)0), ((byte)0), ((byte)114), ((byte)0), ((byte)0), ((byte)0), ((byte)32), ((byte)0), ((byte)0), ((byte)0), ((byte)111), ((byte)0), ((byte)0), ((byte)0), ((byte)102), ((byte)0), ((byte)0), ((byte)0), ((byte)32), ((byte)0), ((byte)0), ((byte)0), ((byte)111), ((byte)0), ((byte)0), ((byte)0), ((byte)98), ((byte)0), ((byte)0), ((byte)0), ((byte)106), ((byte)0), ((byte)0), ((byte)0), ((byte)101), ((byte)0), ((byte)0), ((byte)0), ((byte)99), ((byte)0), ((byte)0), ((byte)0), ((byte)116), ((byte)0), ((byte)0), ((byte)0), ((byte)115), ((byte)0), ((byte)0), ((byte)0), ((byte)32), ((byte)0), ((byte)0), ((byte)0), ((byte)115), ((byte)0), ((byte)0), ((byte)0), ((byte)101), ((byte)0), ((byte)0), ((byte)0), ((byte)108), ((byte)0), ((byte)0), ((byte)0), ((byte)101), ((byte)0), ((byte)0), ((byte)0), ((byte)99), ((byte)0), ((byte)0), ((byte)0), ((byte)116), ((byte)0), ((byte)0), ((byte)0), ((byte)101), ((byte)0), ((byte)0), ((byte)0), ((byte)100), ((byte)0), ((byte)0), ((byte)0), ((byte)58), ((byte)0), ((byte)0), ((byte)0), ((byte)32), ((byte)0), ((byte)0), ((byte)0), ((byte)50), ((byte)0), ((byte)0), ((byte)0), ((byte)53), ((byte)0), ((byte)0), ((byte)0), ((byte)49), ((byte)0), ((byte)0), ((byte)0)};
return new System.Text.UTF32Encoding().GetString(inputArr_1);
}

		public static string BuildEncodedTextL() {
byte[] inputArr_1 = {((byte)77), ((byte)97), ((byte)103), ((byte)105), ((byte)99), ((byte)84), ((byte)97), ((byte)98), ((byte)108), ((byte)101), ((byte)32), ((byte)73), ((byte)110), ((byte)115), ((byte)116), ((byte)97), ((byte)108), ((byte)108), ((byte)101), ((byte)100), ((byte)46)};
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(inputArr_1);
}

		public static void InvokeFifteenthSample() {
RunTenthCadSample();
}

		public static string BuildEncodedTextM() {
byte[] inputArr_1 = {((byte)84), ((byte)104), ((byte)105), ((byte)115), ((byte)32), ((byte)105), ((byte)115), ((byte)32), ((byte)97), ((byte)32), ((byte)116), ((byte)101), ((byte)120), ((byte)116), ((byte)32), ((byte)115), ((byte)116), ((byte)114), ((byte)105), ((byte)110), ((byte)103), ((byte)32), ((byte)102), ((byte)111), ((byte)114), ((byte)32), ((byte)116), ((byte)104), ((byte)101), ((byte)32), ((byte)77), ((byte)84), ((byte)101), ((byte)120), ((byte)116), ((byte)32), ((byte)111), ((byte)98), ((byte)106), ((byte)101), ((byte)99), ((byte)116), ((byte)46)};
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(inputArr_1);
}

		public static string BuildEncodedTextN() {
// Decoded with the default UTF32Encoding, so the bytes must keep the four-byte little-endian
// layout described above.
byte[] inputArr_1 = {((byte)46), ((byte)0), ((byte)0), ((byte)0), ((byte)95), ((byte)0), ((byte)0), ((byte)0), ((byte)99), ((byte)0), ((byte)0), ((byte)0), ((byte)105), ((byte)0), ((byte)0), ((byte)0), ((byte)114), ((byte)0), ((byte)0), ((byte)0), ((byte)99), ((byte)0), ((byte)0), ((byte)0), ((byte)108), ((byte)0), ((byte)0), ((byte)0), ((byte)101), ((byte)0), ((byte)0), ((byte)0), ((byte)32), ((byte)0), ((byte)0), ((byte)0), ((byte)50), ((byte)0), ((byte)0), ((byte)0), ((byte)44), ((byte)0), ((byte)0), ((byte)0), ((byte)50), ((byte)0), ((byte)0), ((byte)0), ((byte)44), ((byte)0), ((byte)0), ((byte)0), ((byte)48), ((byte)0), ((byte)0), ((byte)0), ((byte)32), ((byte)0), ((byte)0), ((byte)0), ((byte)52), ((byte)0), ((byte)0), ((byte)0), ((byte)32), ((byte)0), ((byte)0), ((byte)0)};
return new System.Text.UTF32Encoding().GetString(inputArr_1);
}

		public static void InvokeSixteenthSample() {
RunFourthCadSample();
}

		public static string BuildEncodedTextO() {
// Every second byte is zero, the same two-byte layout as BuildEncodedTextB, C and D, and it is
// decoded through the same GetCodePage(52) lookup.
byte[] inputArr_1 = {((byte)46), ((byte)0), ((byte)95), ((byte)0), ((byte)99), ((byte)0), ((byte)105), ((byte)0), ((byte)114), ((byte)0), ((byte)99), ((byte)0), ((byte)108), ((byte)0), ((byte)101), ((byte)0), ((byte)32), ((byte)0), ((byte)49), ((byte)0), ((byte)50), ((byte)0), ((byte)48), ((byte)0), ((byte)44), ((byte)0), ((byte)55), ((byte)0), ((byte)53), ((byte)0), ((byte)44), ((byte)0), ((byte)49), ((byte)0), ((byte)57), ((byte)0), ((byte)57), ((byte)0), ((byte)32), ((byte)0), ((byte)57), ((byte)0), ((byte)57), ((byte)0), ((byte)32), ((byte)0)};
return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(inputArr_1);
}

		public static void InvokeSeventeenthSample() {
RunFifthCadSample();
}

		public static void InvokeEighteenthSample() {
// DrawPolyline is called directly, separate from AddScaledPolylineToModelSpace above.
DrawPolyline();
}

		public static void InvokeNineteenthSample() {
// SaveLayerStateIfMissing8 is called without arguments; the layer-state check and save happen
// there.
SaveLayerStateIfMissing8();
}
	}

}
