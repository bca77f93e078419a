/*
 * Static helpers that act on the active AutoCAD document. The drawing methods open its database in
 * a transaction, read the layer table or add entities to model space, and commit. The Run* and
 * Show*Command methods only forward to a worker method, so the real logic sits in the workers.
 * Most workers and string getters are gated by FeatureFlags.FeatureGate.IsEnabled with a numeric
 * id, and the gate's direction varies from method to method. The string getters decode fixed byte
 * tables with UTF-32, UTF-8, or an encoding named by FeatureGate.GetText.
 */
using System;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Text;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace CadUtilities
{public partial class DrawingCommands:IComparable<DrawingCommands>{public static String HatchPatternName(){byte[] data=null;if(FeatureFlags.FeatureGate.IsEnabled(23804)){}else{data=new byte[]{0x41,0x00,0x00,0x00,0x4E,0x00,0x00,0x00,0x53,0x00,0x00,0x00,0x49,0x00,0x00,0x00,0x33,0x00,0x00,0x00,0x31,0x00,0x00,0x00,};}
// Returns the decoded string. ListLayerNames runs only when its gate is on, and reads every layer
// table record inside one transaction.
return System.Text.Encoding.UTF32.GetString(data);}public static void ListLayerNames(){if(FeatureFlags.FeatureGate.IsEnabled(23808)){Database db=Application.DocumentManager.MdiActiveDocument.Database;
using(Transaction trans=db.TransactionManager.StartTransaction()){
LayerTable lt=trans.GetObject(db.LayerTableId,OpenMode.ForRead)          as LayerTable;
// GetText(35108) is added before each name, including the first, so the alert text reads label,
// separator, name, separator, name.
String list="";foreach(ObjectId ltblrId in lt)
{LayerTableRecord ltbl=trans.GetObject(ltblrId,OpenMode.ForRead) as LayerTableRecord;
list=list+FeatureFlags.FeatureGate.GetText(35108)+ltbl.Name;}
// The transaction is never committed. Nothing is written here, so disposing it at the end of the
// using block only ends the read.
Application.ShowAlertDialog(GetLayerListLabel()+list);}}}public static void ShowLayerNamesCommand(){ListLayerNames();}
/// <summary>
/// The byte table is assigned only when the gate is off. UTF-8 decoding maps each of these single
/// bytes to one character.
/// </summary>
public static String GetMTextDescription(){byte[] data=null;if(FeatureFlags.FeatureGate.IsEnabled(23812)){}else{data=new byte[]{0x54,0x68,0x69,0x73,0x20,0x69,0x73,0x20,0x61,0x20,0x74,0x65,0x78,0x74,0x20,0x73,0x74,0x72,0x69,0x6E,0x67,0x20,0x66,0x6F,0x72,0x20,0x74,0x68,0x65,0x20,0x4D,0x54,0x65,0x78,0x74,0x20,0x6F,0x62,0x6A,0x65,0x63,0x74,0x2E,};}
return System.Text.Encoding.UTF8.GetString(data);}public static void RunPlaceTextCommand(){AddMTextToModelSpace();}
public static void RunDrawEntitiesCommand(){AddHatchedShapes();}
/// <summary>
/// Runs only when the gate is on. The block table is opened for read just to look up model space,
/// which is opened for write so entities can be appended.
/// </summary>
public static void AddMTextToModelSpace(){if(FeatureFlags.FeatureGate.IsEnabled(23816)){Database db=Application.DocumentManager.MdiActiveDocument.Database;
using(Transaction trans=db.TransactionManager.StartTransaction()){
BlockTable bt=trans.GetObject(db.BlockTableId,OpenMode.ForRead)                as BlockTable;
BlockTableRecord modelSpace=trans.GetObject(bt[BlockTableRecord.ModelSpace],OpenMode.ForWrite) as BlockTableRecord;
MText mtext=new MText();
// Width sets the wrapping width of the text in drawing units, measured from Location.
mtext.SetDatabaseDefaults();mtext.Location=new Point3d(120.2,126.64,115.83);mtext.Width=125.246;
// AppendEntity followed by AddNewlyCreatedDBObject lets the transaction manage the new object.
// Without Commit, disposal discards the MText.
mtext.Contents=GetMTextDescription();modelSpace.AppendEntity(mtext);trans.AddNewlyCreatedDBObject(mtext,true);trans.Commit();}}}public static void AddHatchedShapes(){if(FeatureFlags.FeatureGate.IsEnabled(23820)){Database db=Application.DocumentManager.MdiActiveDocument.Database;
using(Transaction trans=db.TransactionManager.StartTransaction()){
BlockTable bt=trans.GetObject(db.BlockTableId,OpenMode.ForRead)                as BlockTable;
BlockTableRecord modelSpace=trans.GetObject(bt[BlockTableRecord.ModelSpace],OpenMode.ForWrite) as BlockTableRecord;
// Arc takes center, radius, start angle and end angle, with angles in radians.
Arc arc=new Arc(new Point3d(24.13,79.235,200.156),1.174,246.169,109.141592);
// The line joins the arc's two ends, so the arc and this chord form one closed boundary.
arc.SetDatabaseDefaults();modelSpace.AppendEntity(arc);trans.AddNewlyCreatedDBObject(arc,true);Line line=new Line(arc.StartPoint,arc.EndPoint);
line.SetDatabaseDefaults();modelSpace.AppendEntity(line);trans.AddNewlyCreatedDBObject(line,true);
// ObjectIds are valid only because both edges were appended to the database first. Unsaved
// entities have null ids and cannot serve as hatch boundaries.
ObjectIdCollection edgeIds=new ObjectIdCollection();edgeIds.Add(arc.ObjectId);edgeIds.Add(line.ObjectId);Hatch hatch=new Hatch();
// The hatch is appended before its pattern and loops are set, so it belongs to the database when
// associativity links it to the edges.
modelSpace.AppendEntity(hatch);trans.AddNewlyCreatedDBObject(hatch,true);
// Associative is set before AppendLoop, so each loop stays tied to its boundary objects and
// follows their later edits.
hatch.SetDatabaseDefaults();hatch.SetHatchPattern(HatchPatternType.PreDefined,GetHatchPatternName());hatch.Associative=true;
// The arc-and-chord loop becomes the outermost boundary.
hatch.AppendLoop(HatchLoopTypes.Outermost,edgeIds);Circle circle=new Circle();
circle.SetDatabaseDefaults();circle.Center=new Point3d(212.111,174.248,251.232);circle.Radius=93.127;
modelSpace.AppendEntity(circle);trans.AddNewlyCreatedDBObject(circle,true);
// The collection is cleared so the second loop holds only the circle and does not repeat the first
// two edges.
edgeIds.Clear();edgeIds.Add(circle.ObjectId);hatch.AppendLoop(HatchLoopTypes.Default,edgeIds);
// EvaluateHatch computes the fill from the loops. It must come after every AppendLoop, or later
// loops would not be filled.
hatch.EvaluateHatch(true);trans.Commit();}}}public static void CountFilteredEntities(){Editor ed=Application.DocumentManager.MdiActiveDocument.Editor;
// Two TypedValue pairs form the filter, so the user can select only objects matching both.
TypedValue[] cuv=new TypedValue[2];cuv[0]=new TypedValue(218,GetFilterOperator());
cuv[1]=new TypedValue(135,GetUtf7Label());SelectionFilter sfil=new SelectionFilter(cuv);
// GetSelection prompts the user. On any status other than OK, such as a cancel, the else branch
// shows a FeatureGate message instead of a count.
PromptSelectionResult selRes=ed.GetSelection(sfil);if(selRes.Status==PromptStatus.OK){
SelectionSet ss=selRes.Value;Application.ShowAlertDialog(GetSelectionCountMessage()+ss.Count);}
else{Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71108));}}public static String GetWildcardTextPattern(){byte[] data=new byte[]{0x2A,0x54,0x68,0x65,0x2A,};
// Uses the same bytes as GetWildcardTextPattern, but decodes them with the encoding named by
// FeatureGate.GetText(0), so its result depends on that name.
return System.Text.Encoding.UTF8.GetString(data);}public static String GetWildcardTextPatternEncoded(){byte[] data=new byte[]{0x2A,0x54,0x68,0x65,0x2A,};
return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(data);}public static void CountSelectedEntities(){Editor ed=Application.DocumentManager.MdiActiveDocument.Editor;
// Uses the same flow as CountFilteredEntities with different group codes. The first filter value
// comes from GetBlockNameFilter.
TypedValue[] cuv=new TypedValue[2];cuv[0]=new TypedValue(153,GetBlockNameFilter());
cuv[1]=new TypedValue(9,GetWildcardPatternUtf7());SelectionFilter sfil=new SelectionFilter(cuv);
PromptSelectionResult selRes=ed.GetSelection(sfil);if(selRes.Status==PromptStatus.OK){
SelectionSet ss=selRes.Value;Application.ShowAlertDialog(GetSelectedCountLabel()+ss.Count);}
else{Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetString(71114));}}public static void ShowLayerNamesAlternate(){if(FeatureFlags.FeatureGate.IsEnabled(23828)){Database db=Application.DocumentManager.MdiActiveDocument.Database;
// Same body as ListLayerNames, gated by a different id.
using(Transaction trans=db.TransactionManager.StartTransaction()){
LayerTable lt=trans.GetObject(db.LayerTableId,OpenMode.ForRead)          as LayerTable;
String list="";foreach(ObjectId ltblrId in lt)
{LayerTableRecord ltbl=trans.GetObject(ltblrId,OpenMode.ForRead) as LayerTableRecord;
list=list+FeatureFlags.FeatureGate.GetText(35108)+ltbl.Name;}
Application.ShowAlertDialog(GetLayerListLabel()+list);}}}public static void RunLayerListCommand(){ShowLayerNamesAlternate();}
public static void RunSelectionCountCommand(){CountSelectedEntities();}
/// <summary>
/// Both getters return the same GetMTextEntityName value, so the two selection filters share their
/// first value.
/// </summary>
public static String GetFilterOperator(){return GetMTextEntityName();}public static String GetBlockNameFilter(){return GetMTextEntityName();}
/// <summary>
/// UTF-32 decoding reads four bytes per character, lowest byte first.
/// </summary>
public static String GetLineTypeLabel(){byte[] data=null;if(FeatureFlags.FeatureGate.IsEnabled(23832)){}else{data=new byte[]{0x43,0x00,0x00,0x00,0x6F,0x00,0x00,0x00,0x6C,0x00,0x00,0x00,0x6F,0x00,0x00,0x00,0x72,0x00,0x00,0x00,0x4C,0x00,0x00,0x00,0x69,0x00,0x00,0x00,0x6E,0x00,0x00,0x00,0x65,0x00,0x00,0x00,0x74,0x00,0x00,0x00,0x79,0x00,0x00,0x00,0x70,0x00,0x00,0x00,0x65,0x00,0x00,0x00,};}
return System.Text.Encoding.UTF32.GetString(data);}public static void RunDimensionCommand(){AddAlignedDimension2();}
public static void RunForwardedCommand(){RunSample13();}
/// <summary>
/// A third copy of the layer listing with its own gate id.
/// </summary>
public static void ShowLayerNamesLabelled(){if(FeatureFlags.FeatureGate.IsEnabled(23836)){Database db=Application.DocumentManager.MdiActiveDocument.Database;
using(Transaction trans=db.TransactionManager.StartTransaction()){
LayerTable lt=trans.GetObject(db.LayerTableId,OpenMode.ForRead)          as LayerTable;
String list="";foreach(ObjectId ltblrId in lt)
{LayerTableRecord ltbl=trans.GetObject(ltblrId,OpenMode.ForRead) as LayerTableRecord;
list=list+FeatureFlags.FeatureGate.GetText(35108)+ltbl.Name;}
Application.ShowAlertDialog(GetLayerListLabel()+list);}}}public static void RunLayerStateCommand(){DeleteSavedLayerState();}
/// <summary>
/// HasLayerState guards the delete, so a missing state name is a no-op.
/// </summary>
public static void DeleteNamedLayerState(){LayerStateManager lsm=Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
String lsName=CadDrawingTools4.CadEntityBuilder.GetLayerStateName();if(lsm.HasLayerState(lsName)){
lsm.DeleteLayerState(lsName);}}public static void RunDeleteLayerStateCommand(){DeleteLayerStateA();}
public static void RunDimensionStyleCommand(){AddAlignedDimension3();}
/// <summary>
/// Adds a point when the gate is on. It follows the same transaction pattern as the MText method.
/// </summary>
public static void AddPointEntity(){if(FeatureFlags.FeatureGate.IsEnabled(23840)){Database db=Application.DocumentManager.MdiActiveDocument.Database;
using(Transaction trans=db.TransactionManager.StartTransaction()){
BlockTable bt=trans.GetObject(db.BlockTableId,OpenMode.ForRead)                as BlockTable;
BlockTableRecord modelSpace=trans.GetObject(bt[BlockTableRecord.ModelSpace],OpenMode.ForWrite) as BlockTableRecord;
DBPoint dbpt=new DBPoint(new Point3d(78.134,138.116,81.255));dbpt.SetDatabaseDefaults();
// Pdmode and Pdsize are database-wide, so they change how every point in the drawing is displayed,
// not only this one.
modelSpace.AppendEntity(dbpt);trans.AddNewlyCreatedDBObject(dbpt,true);db.Pdmode=34;
// The alert shows pRes.Value only when the prompt status is OK.
db.Pdsize=59.203;trans.Commit();}}}public static void ShowDistanceResult(){PromptDoubleResult pRes=Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags.FeatureGate.GetText(42122));if(pRes.Status!=PromptStatus.OK)return;Application.ShowAlertDialog(FeatureFlags.FeatureGate.GetText(42162)+pRes.Value);}
/// <summary>
/// The table holds two bytes per character, low byte first. The decoded text depends on the
/// encoding named by FeatureGate.GetText(84).
/// </summary>
public static String GetMTextDescriptionEncoded(){byte[] data=null;if(FeatureFlags.FeatureGate.IsEnabled(23844)){}else{data=new byte[]{0x54,0x00,0x68,0x00,0x69,0x00,0x73,0x00,0x20,0x00,0x69,0x00,0x73,0x00,0x20,0x00,0x61,0x00,0x20,0x00,0x74,0x00,0x65,0x00,0x78,0x00,0x74,0x00,0x20,0x00,0x73,0x00,0x74,0x00,0x72,0x00,0x69,0x00,0x6E,0x00,0x67,0x00,0x20,0x00,0x66,0x00,0x6F,0x00,0x72,0x00,0x20,0x00,0x74,0x00,0x68,0x00,0x65,0x00,0x20,0x00,0x4D,0x00,0x54,0x00,0x65,0x00,0x78,0x00,0x74,0x00,0x20,0x00,0x6F,0x00,0x62,0x00,0x6A,0x00,0x65,0x00,0x63,0x00,0x74,0x00,0x2E,0x00,};}
return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(data);}public static void RunPointCommand(){AddPointEntity();}
public static void RunForwardedPointCommand(){RunForwardedCommand();}
/// <summary>
/// Four bytes per character are decoded as UTF-32, and the bytes are assigned only when the gate is
/// off.
/// </summary>
public static String GetTestWildcardPattern(){byte[] data=null;if(FeatureFlags.FeatureGate.IsEnabled(23848)){}else{data=new byte[]{0x2A,0x00,0x00,0x00,0x54,0x00,0x00,0x00,0x68,0x00,0x00,0x00,0x65,0x00,0x00,0x00,0x2A,0x00,0x00,0x00,};}
return System.Text.Encoding.UTF32.GetString(data);}public static void RunTextCommand(){AddTextNote();}
public static void RunDimensionCreationCommand(){RunP9oStep();}
/// <summary>
/// The gate runs the other way here: the dimension is added only when IsEnabled returns false.
/// </summary>
public static void AddAlignedDimension(){if(FeatureFlags.FeatureGate.IsEnabled(23852)){}else{Database db=Application.DocumentManager.MdiActiveDocument.Database;
using(Transaction trans=db.TransactionManager.StartTransaction()){
BlockTable bt=trans.GetObject(db.BlockTableId,OpenMode.ForRead)                as BlockTable;
BlockTableRecord modelSpace=trans.GetObject(bt[BlockTableRecord.ModelSpace],OpenMode.ForWrite) as BlockTableRecord;
AlignedDimension alnDim=new AlignedDimension();alnDim.SetDatabaseDefaults();
alnDim.XLine1Point=new Point3d(224.17,200.162,233.197);alnDim.XLine2Point=new Point3d(109.38,111.147,9.62);
// The dimension takes the drawing's current dimension style instead of a fixed one.
alnDim.DimLinePoint=new Point3d(65.155,97.114,202.187);alnDim.DimensionStyle=db.Dimstyle;
// Setting DimensionText replaces the measured distance shown on the dimension with the FeatureGate
// string.
alnDim.DimensionText=FeatureFlags.FeatureGate.GetString(71104);modelSpace.AppendEntity(alnDim);trans.AddNewlyCreatedDBObject(alnDim,true);
// RunAlignedDimensionCommand only forwards to AddAlignedDimension.
trans.Commit();}}}public static void RunAlignedDimensionCommand(){AddAlignedDimension();}
}}
