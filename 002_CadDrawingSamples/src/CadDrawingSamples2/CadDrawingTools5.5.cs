/*
 * Static AutoCAD commands for one part of a partial class: they count selected entities, add
 * rotated dimensions and a circle to model space, copy a layer record under a new name, change the
 * current text style's typeface, ask for a distance, and select entities through typed-value
 * filters. Each command gets the active document itself, so no state is shared between them. Edits
 * follow one order: start a transaction, open the table, append or add the object, register it
 * with the transaction, then commit. Message texts come from string helpers that decode byte
 * arrays with various encodings, and many of these return null while their FeatureGate flag is on.
 * The remaining methods only forward to other members.
 */
namespace CadDrawingSamples2
{
    using System;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    using Autodesk.AutoCAD.EditorInput;

    using Autodesk.AutoCAD.GraphicsInterface;

    
    using Autodesk.AutoCAD.Runtime;
    
    using Autodesk.AutoCAD.ApplicationServices;
    using System.Windows.Forms;
    

    
    using System.Text;

    



    using System.ServiceModel;

    

    


    

    
    using System.Xml.Serialization;
    using Exception = Autodesk.AutoCAD.Runtime.Exception;
    using Point = System.Drawing.Point;
    using Solid = Autodesk.AutoCAD.DatabaseServices.Solid;
    using Surface = Autodesk.AutoCAD.DatabaseServices.Surface;
    using Window = Autodesk.AutoCAD.Windows.Window;

    public partial class CadDrawingTools5
    {
        
        
        /// <summary>
        /// Reports two counts in turn: first the entities in the pickfirst (implied) selection,
        /// then the entities the user picks at a fresh prompt. Nothing runs unless gate 34968 is
        /// enabled.
        /// </summary>
        public static void ReportSelectionCounts()
        {
if(FeatureFlags2.FeatureGate.IsEnabled(34968))
      {
    Autodesk.AutoCAD.EditorInput.Editor ed=Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

      //Get pickfirst set 
      Autodesk.AutoCAD.EditorInput.PromptSelectionResult selRes = ed.SelectImplied();

      // SelectImplied gives OK only when entities were already selected before the call; otherwise
      // the alert text comes from GetLabelPart5 and no count is shown.
      if(selRes.Status == PromptStatus.OK)
      {
         // There are selected entities
         // Put up a message box showing how many
         Autodesk.AutoCAD.EditorInput.SelectionSet sSet = selRes.Value;
         // The count is appended after the prefix text, so a pickfirst set of 4 entities shows the
         // prefix followed by "4".
         Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectCountMessage() + sSet.Count.ToString());
      }else
      {
        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetLabelPart5());
      }


      // clear the PickFirst set
      Autodesk.AutoCAD.DatabaseServices.ObjectId[] ids=new Autodesk.AutoCAD.DatabaseServices.ObjectId[] {};
      // An empty id array empties the pickfirst set, so the implied selection just reported is no
      // longer the document's selection when the prompt below runs.
      ed.SetImpliedSelection(ids);

      // The user picks interactively here; cancelling or selecting nothing gives a non-OK status
      // and the zero-selection message.
      selRes=ed.GetSelection();

      if(selRes.Status == PromptStatus.OK)
      {
         // There are more selected entities
         // Put up a message box showing how many
         Autodesk.AutoCAD.EditorInput.SelectionSet sSet = selRes.Value;
         // BuildSelectedObjectsTextUtf32 returns null while its gate is on, and C# concatenates
         // null as empty, so the alert would then show only the number, e.g. "7".
         Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(BuildSelectedObjectsTextUtf32() + sSet.Count.ToString());
      }else
      {
         Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetZeroSelectionMessage());
      }
      }}public static void RunSelectionReport(){RunCleanupPass();}
        /// <summary>
        /// Returns null when gate 34972 is enabled; otherwise it decodes 112 bytes as UTF-32, four
        /// bytes per character, which gives 28 characters.
        /// </summary>
        public static string BuildSelectedObjectsTextUtf32 ()
        {
string strNo_objects_selected=default(string);
if(!global::FeatureFlags2.FeatureGate.IsEnabled(34972)){
// UTF-32 here is little-endian, so each character is one low byte followed by three zero bytes;
// the array must stay a multiple of four long.
System.Byte[] b=new Byte[112];
            {b[0]= 78;b[1]= 0;b[2]= 0;b[3]= 0;b[4]= 117;b[5]= 0;b[6]= 0;b[7]= 0;b[8]= 109;b[9]= 0;b[10]= 0;b[11]= 0;b[12]= 98;b[13]= 0;b[14]= 0;b[15]= 0;b[16]= 101;b[17]= 0;b[18]= 0;b[19]= 0;b[20]= 114;b[21]= 0;b[22]= 0;b[23]= 0;b[24]= 32;b[25]= 0;b[26]= 0;b[27]= 0;b[28]= 111;b[29]= 0;b[30]= 0;b[31]= 0;b[32]= 102;b[33]= 0;b[34]= 0;b[35]= 0;b[36]= 32;b[37]= 0;b[38]= 0;b[39]= 0;b[40]= 111;b[41]= 0;b[42]= 0;b[43]= 0;b[44]= 98;b[45]= 0;b[46]= 0;b[47]= 0;b[48]= 106;b[49]= 0;b[50]= 0;b[51]= 0;b[52]= 101;b[53]= 0;b[54]= 0;b[55]= 0;}
            b[56]= 99;b[57]= 0;b[58]= 0;b[59]= 0;b[60]= 116;b[61]= 0;b[62]= 0;b[63]= 0;b[64]= 115;b[65]= 0;b[66]= 0;b[67]= 0;b[68]= 32;b[69]= 0;b[70]= 0;b[71]= 0;b[72]= 115;b[73]= 0;b[74]= 0;b[75]= 0;b[76]= 101;b[77]= 0;b[78]= 0;b[79]= 0;b[80]= 108;b[81]= 0;b[82]= 0;b[83]= 0;b[84]= 101;b[85]= 0;b[86]= 0;b[87]= 0;b[88]= 99;b[89]= 0;b[90]= 0;b[91]= 0;b[92]= 116;b[93]= 0;b[94]= 0;b[95]= 0;b[96]= 101;b[97]= 0;b[98]= 0;b[99]= 0;b[100]= 100;b[101]= 0;b[102]= 0;b[103]= 0;b[104]= 58;b[105]= 0;b[106]= 0;b[107]= 0;b[108]= 32;b[109]= 0;b[110]= 0;b[111]= 0;strNo_objects_selected= System.Text.Encoding.UTF32.GetString(b);}

            return strNo_objects_selected;
        }
/// <summary>
/// The initial literal never reaches the caller, because it is always replaced by three bytes
/// decoded as UTF-8; this helper has no gate.
/// </summary>
public static string ReadAbcUtf8() {
string strObjects_in_set="ABC";
{
   System.Byte[] b=new System.Byte[3];
   b[0]=0x41;
   b[1]=0x42;
   b[2]=0x43;
   strObjects_in_set= System.Text.Encoding.UTF8.GetString(b);
}

            return strObjects_in_set;
        }
public static void RunDimensionWrapper(){AddRotatedDimension3();}

        /// <summary>
        /// Adds one rotated dimension with fixed points to model space, and only when gate 34976 is
        /// enabled.
        /// </summary>
        public static void AddRotatedDimension3()
        {
    if(FeatureFlags2.FeatureGate.IsEnabled(34976))
      {
        Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        
        using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
        {
          Autodesk.AutoCAD.DatabaseServices.BlockTable bt;
          // Read mode is enough for the block table, because it is used only to look up the model
          // space record's id.
          bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
          
          Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr;
          // Model space must be open for write, because AppendEntity changes its contents.
          btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], 
                                      Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
          
          Autodesk.AutoCAD.DatabaseServices.RotatedDimension r = new Autodesk.AutoCAD.DatabaseServices.RotatedDimension();
          // SetDatabaseDefaults is called before the geometry is set, so the entity takes the
          // database's current layer, color and linetype settings.
          r.SetDatabaseDefaults();
          
          r.XLine1Point = new Autodesk.AutoCAD.Geometry.Point3d(145.9, 31.104, 201.25);
          r.XLine2Point = new Autodesk.AutoCAD.Geometry.Point3d(121.198, 31.95, 91.1);
          // The API reads Rotation in radians.
          r.Rotation = 178.707;
          r.DimLinePoint = new Autodesk.AutoCAD.Geometry.Point3d(106.12, 74.22, 90.9);
          
          // The database's current dimension style replaces whatever style the defaults gave the
          // dimension.
          r.DimensionStyle = db.Dimstyle;
          btr.AppendEntity(r);
          // Registering the new entity ties it to the transaction; without Commit, disposing the
          // transaction aborts it and the dimension is discarded.
          trans.AddNewlyCreatedDBObject(r, true);
          trans.Commit();
        }
      }
        }

        /// <summary>
        /// Forwards to AddSecondRotatedDimension, which acts only while its own gate is off.
        /// </summary>
        public static void RunRotatedDimensionWrapper () 
        {
    AddSecondRotatedDimension();
        }

        public static void RunCircleWrapper ()
        {
    AddCircle2();
        }

        public static void RunRadiusWrapper ()
        {
    AddRadialDimension();
        }

        /// <summary>
        /// Adds one circle to model space, and only when gate 34980 is enabled, following the same
        /// transaction steps as the dimension methods.
        /// </summary>
        public static void AddCircle2 ()
        {
       if(FeatureFlags2.FeatureGate.IsEnabled(34980))
      {
        Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        
        using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
        { 
          Autodesk.AutoCAD.DatabaseServices.BlockTable bt;
          bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
          
          Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr;
          btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                                      Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
          
          Autodesk.AutoCAD.DatabaseServices.Circle c = new Autodesk.AutoCAD.DatabaseServices.Circle();
          c.SetDatabaseDefaults();
          
          c.Center = new Autodesk.AutoCAD.Geometry.Point3d(99.55, 89.114, 176.252);
          // The circle keeps the default normal, so it lies in a plane parallel to XY at the
          // center's Z of 176.252.
          c.Radius = 147.81;
          btr.AppendEntity(c);
          trans.AddNewlyCreatedDBObject(c, true);
          trans.Commit();
        }
      }
        }

        public static void RunLayerCommand ()
        {
    ExecuteAlternateDrawing();
        }

        /// <summary>
        /// Copies the layer record found under GetLayerZeroName, renames the copy and adds it to
        /// the layer table; this method has no gate.
        /// </summary>
        public static void CloneLayerRecord2 ()
        {
        using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
        {
          Autodesk.AutoCAD.DatabaseServices.LayerTable lt;
          // The layer table is opened for write because Add changes it.
          lt = trans.GetObject(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerTableId,
                                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
          
          Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ltr;
          // Clone returns a copy that belongs to no database, so the source layer stays unchanged
          // and only the copy is renamed.
          ltr = trans.GetObject(lt[GetLayerZeroName()],
                                    OpenMode.ForRead).Clone() as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord; 
                                                          
          // Layer names are the table's keys, so the copy must get a name not yet in the table
          // before Add can accept it.
          ltr.Name = FeatureFlags2.FeatureGate.GetCodePage(42532);

          lt.Add(ltr);
          trans.AddNewlyCreatedDBObject(ltr, true);
          trans.Commit();
        }
        }

        /// <summary>
        /// Lets the user type a distance or pick two points. Any non-OK status, such as a cancel,
        /// ends the method without a message.
        /// </summary>
        public static void PromptForDistance ()
        {
        Autodesk.AutoCAD.EditorInput.PromptDoubleResult res;
        res = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
        if (res.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
        {
        return;
        }
        // The double is formatted with ToString, which follows the current culture, so the decimal
        // separator can differ between machines.
        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + res.Value.ToString());
        }

        public static void RunDistancePrompt ()
        {
    PromptForDistance();
        }
/// <summary>
/// As in ReadAbcUtf8, the literal is always replaced, but here the three bytes are decoded as
/// UTF-7.
/// </summary>
public static string GetAbcUtf7() {
string strEstablecer="ABC";
{
   System.Byte[] b=new System.Byte[3];
   b[0]=0x41;
   b[1]=0x42;
   b[2]=0x43;
   strEstablecer= System.Text.Encoding.UTF7.GetString(b);
}

            return strEstablecer;}
/// <summary>
/// Returns null when gate 34984 is enabled; otherwise it decodes 31 bytes as UTF-7.
/// </summary>
public static string GetSelectedCountMessageUtf7 ()
        {
string strNumber_of_objects_selected=default(string);
if(!global::FeatureFlags2.FeatureGate.IsEnabled(34984)){
System.Byte[] b=new Byte[31];
            {b[0]= 78;b[1]= 117;b[2]= 109;b[3]= 98;b[4]= 101;b[5]= 114;b[6]= 32;b[7]= 111;b[8]= 102;b[9]= 32;b[10]= 111;b[11]= 98;b[12]= 106;b[13]= 101;b[14]= 99;b[15]= 116;}
            b[16]= 115;b[17]= 32;b[18]= 115;b[19]= 101;b[20]= 108;b[21]= 101;b[22]= 99;b[23]= 116;b[24]= 101;b[25]= 100;b[26]= 58;b[27]= 32;b[28]= 49;b[29]= 57;b[30]= 53;strNumber_of_objects_selected= System.Text.Encoding.UTF7.GetString(b);}

            return strNumber_of_objects_selected;
        }

        public static void RunAuxiliaryWrapper ()
        {
    ShowDistanceAlert();
        }

        public static void RunObjectsSelectedMessage ()
        {
    ReportSelectionCounts();
        }

        public static void RunFontUpdate ()
        {
            RunLayerPass();
        }

        public static void RunFilterSample ()
        {
            SelectByFilter();
        }
/// <summary>
/// Supplies the prefix for SelectByFilter's count. It returns null when gate 34992 is enabled;
/// otherwise it decodes 28 bytes as UTF-7.
/// </summary>
public static string GetObjectsSelectedPrompt() {
string strBase_message=default(string);
if(!global::FeatureFlags2.FeatureGate.IsEnabled(34992)){
System.Byte[] b=new Byte[28];
            {b[0]= 78;b[1]= 117;b[2]= 109;b[3]= 98;b[4]= 101;b[5]= 114;b[6]= 32;b[7]= 111;b[8]= 102;b[9]= 32;b[10]= 111;b[11]= 98;b[12]= 106;b[13]= 101;}
            b[14]= 99;b[15]= 116;b[16]= 115;b[17]= 32;b[18]= 115;b[19]= 101;b[20]= 108;b[21]= 101;b[22]= 99;b[23]= 116;b[24]= 101;b[25]= 100;b[26]= 58;b[27]= 32;strBase_message= System.Text.Encoding.UTF7.GetString(b);}

            return strBase_message;}

        /// <summary>
        /// Changes only the typeface of the current text style and keeps its bold, italic,
        /// character set and pitch settings.
        /// </summary>
        public static void UpdateTextStyleFont ()
        {
 {
// get active document
Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

// get the current database
Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;

// open transaction and database
using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
{
    // upgrade to OpenMode.ForWrite
    Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord style = tr.GetObject(db.Textstyle, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord;

    // The current descriptor is read first so that its other attributes can be carried into the
    // new one.
    Autodesk.AutoCAD.GraphicsInterface.FontDescriptor currentFont = style.Font;

    Autodesk.AutoCAD.GraphicsInterface.FontDescriptor myFont =
        new Autodesk.AutoCAD.GraphicsInterface.FontDescriptor(GetLabelPart3(), currentFont.Bold, currentFont.Italic, currentFont.CharacterSet, currentFont.PitchAndFamily);

    // Assigning Font changes the record, which is why the style was opened for write above.
    style.Font = myFont;

    // Regen the drawing
    doc.Editor.Regen();

    // commit changes
    tr.Commit();
}
}}

        /// <summary>
        /// Has no gate and builds a new UTF7Encoding on each call; SelectByExtendedFilter uses the
        /// result as its opening conditional marker.
        /// </summary>
        public static string GetUtf7Prefix ()
        {
            {
                UTF7Encoding encoding = new UTF7Encoding();

                System.Byte[] buffer = new System.Byte[7];
                {
                    buffer[0] = 43;
                    buffer[1] = 65;
                    buffer[2] = 68;
                    buffer[3] = 119;
                    buffer[4] = 45;
                    buffer[5] = 111;
                    buffer[6] = 114;
                }
                // In UTF-7 some byte runs decode together, so the string's length need not equal
                // the seven bytes given.
                return encoding.GetString(buffer);
            }
        }

        public static void RunTextStyleSample ()
        {
    UpdateTextStyleFont();
        }

        /// <summary>
        /// Prompts for a selection restricted by a three-item filter and reports the count; it runs
        /// only when gate 34996 is enabled.
        /// </summary>
        public static void SelectByFilter()
        {
if(global::FeatureFlags2.FeatureGate.IsEnabled(34996))
      {
        Autodesk.AutoCAD.EditorInput.Editor ed;
        ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
        

        // In DXF group codes, 0 matches the entity type name, -4 holds a comparison operator that
        // applies to the next item, and 40 is a real value such as a circle's radius. Items not
        // grouped by operators must all match.
        Autodesk.AutoCAD.DatabaseServices.TypedValue[] tvs = new Autodesk.AutoCAD.DatabaseServices.TypedValue[3];
        tvs[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetCircleKeyword());
        tvs[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetSymbolPart2());
        // The radius entry is compared using the operator string from tvs[1].
        tvs[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(40, 252);
        
        Autodesk.AutoCAD.EditorInput.SelectionFilter sfilter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(tvs);
        Autodesk.AutoCAD.EditorInput.PromptSelectionResult slRes;
        // Only entities that pass the filter can be picked. If none are picked or the user
        // cancels, the status is not OK.
        slRes = ed.GetSelection(sfilter);

        if(slRes.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
        {
            // There are selected entities
            // Put up a message box showing how many
            Autodesk.AutoCAD.EditorInput.SelectionSet sSet = slRes.Value;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectsSelectedPrompt() + sSet.Count.ToString());
        }
        else
        {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetZeroSelectionMessage());
        } 
      }}

        /// <summary>
        /// Uses a four-item filter in which the two entity-type entries sit between a pair of -4
        /// markers, so the operator those markers name decides how the two types combine. It runs
        /// only when gate 35000 is enabled.
        /// </summary>
        public static void SelectByExtendedFilter()
        {
if(global::FeatureFlags2.FeatureGate.IsEnabled(35000))
      {
        Autodesk.AutoCAD.EditorInput.Editor ed;
        ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
        

        Autodesk.AutoCAD.DatabaseServices.TypedValue[] tvs = new Autodesk.AutoCAD.DatabaseServices.TypedValue[4];
        tvs[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetUtf7Prefix());
        tvs[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetLabelPart2());
        tvs[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetTextTypeName3());
        tvs[3] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetTagCloseText());

        Autodesk.AutoCAD.EditorInput.SelectionFilter sfilter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(tvs);
        Autodesk.AutoCAD.EditorInput.PromptSelectionResult slRes;
        slRes = ed.GetSelection(sfilter);

        if(slRes.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
        {
            // There are selected entities
            // Put up a message box showing how many
            Autodesk.AutoCAD.EditorInput.SelectionSet sSet = slRes.Value;
                // GetObjectsSelectedUtf32 returns null while gate 35008 is on, and then only the
                // count appears.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectsSelectedUtf32() + sSet.Count.ToString());
        }
        else
        {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetZeroSelectionMessage());
        } 
      }
        }

        /// <summary>
        /// Decodes six bytes as UTF-8; every byte is below 128, so each byte becomes one character.
        /// This helper has no gate.
        /// </summary>
        public static string GetCircleTypeName2()
        {
string L=default(string);
{
 System.Byte[] b = new Byte[6];
     {
       b[0] = 67;
       b[1] = 73;
       b[2] = 82;
       b[3] = 67;
       b[4] = 76;
       b[5] = 69;
 }     L = System.Text.Encoding.UTF8.GetString(b);
 }
            return L;
        }

        public static void RunTypeLookup()
        {
    RunTitleBlockPass();
        }

        public static void RunImpliedSelection()
        {
RunStep08();
        }
     
/// <summary>
/// Supplies the second entity type for SelectByExtendedFilter; the initial literal is always
/// replaced by five bytes decoded as UTF-7.
/// </summary>
public static string GetTextTypeName3() {
string L="ABC";
{
   System.Byte[] b=new System.Byte[5];
   b[0]=0x4d;
   b[1]=0x54;
   b[2]=0x45;
   b[3]=0x58;
   b[4]=0x54;
   L= System.Text.Encoding.UTF7.GetString(b);
}

            return L;
        }

/// <summary>
/// Uses the same bytes and UTF-8 decoding as ReadAbcUtf8, so both return equal strings.
/// </summary>
public static string GetAbcUtf8Copy() {
string L="ABC";
{
   System.Byte[] b=new System.Byte[3];
   b[0]=0x41;
   b[1]=0x42;
   b[2]=0x43;
   L= System.Text.Encoding.UTF8.GetString(b);
}

            return L;}
/// <summary>
/// Returns null when gate 35004 is enabled; otherwise it decodes 12 bytes as UTF-32, which gives
/// three characters.
/// </summary>
public static string GetNumberText() {
string strUnable_to_number=default(string);
if(!global::FeatureFlags2.FeatureGate.IsEnabled(35004)){
System.Byte[] b=new Byte[12];
            {b[0]= 49;b[1]= 0;b[2]= 0;b[3]= 0;b[4]= 52;b[5]= 0;}
            b[6]= 0;b[7]= 0;b[8]= 53;b[9]= 0;b[10]= 0;b[11]= 0;strUnable_to_number= System.Text.Encoding.UTF32.GetString(b);}

            return strUnable_to_number;}

        /// <summary>
        /// Repeats CloneLayerRecord2's steps with the same source layer and the same name source;
        /// RunLayerCloneWrapper calls it.
        /// </summary>
        public static void CloneLayerWithName()
        {
        using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
        {
          Autodesk.AutoCAD.DatabaseServices.LayerTable lt;
          lt = trans.GetObject(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerTableId,
                                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
          
          Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ltr;
          ltr = trans.GetObject(lt[GetLayerZeroName()],
                                    OpenMode.ForRead).Clone() as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord; 
                                                          
          ltr.Name = FeatureFlags2.FeatureGate.GetCodePage(42532);

          lt.Add(ltr);
          trans.AddNewlyCreatedDBObject(ltr, true);
          trans.Commit();
        }
        }

        /// <summary>
        /// Forwards to CloneLayerWithName, so each call tries to add one more layer record.
        /// </summary>
        public static void RunLayerCloneWrapper ()
        {
    CloneLayerWithName();
        }

        public static void RunTextWrapper ()
        {
    RunTextSample();
        }

        /// <summary>
        /// The same clone, rename and add sequence again; RunSampleWrapper reaches it.
        /// </summary>
        public static void CloneLayerAlternate ()
        {
        using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
        {
          Autodesk.AutoCAD.DatabaseServices.LayerTable lt;
          lt = trans.GetObject(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerTableId,
                                    Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
          
          Autodesk.AutoCAD.DatabaseServices.LayerTableRecord ltr;
          ltr = trans.GetObject(lt[GetLayerZeroName()],
                                    OpenMode.ForRead).Clone() as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord; 
                                                          
          ltr.Name = FeatureFlags2.FeatureGate.GetCodePage(42532);

          lt.Add(ltr);
          trans.AddNewlyCreatedDBObject(ltr, true);
          trans.Commit();
        }
        }

        /// <summary>
        /// Holds the same 112 bytes as BuildSelectedObjectsTextUtf32 but is controlled by its own
        /// gate, 35008, so the two can differ in whether they return null.
        /// </summary>
        public static string GetObjectsSelectedUtf32()
        {
string strNo_objects_selected=default(string);
if(!global::FeatureFlags2.FeatureGate.IsEnabled(35008)){
System.Byte[] b=new Byte[112];
            {b[0]= 78;b[1]= 0;b[2]= 0;b[3]= 0;b[4]= 117;b[5]= 0;b[6]= 0;b[7]= 0;b[8]= 109;b[9]= 0;b[10]= 0;b[11]= 0;b[12]= 98;b[13]= 0;b[14]= 0;b[15]= 0;b[16]= 101;b[17]= 0;b[18]= 0;b[19]= 0;b[20]= 114;b[21]= 0;b[22]= 0;b[23]= 0;b[24]= 32;b[25]= 0;b[26]= 0;b[27]= 0;b[28]= 111;b[29]= 0;b[30]= 0;b[31]= 0;b[32]= 102;b[33]= 0;b[34]= 0;b[35]= 0;b[36]= 32;b[37]= 0;b[38]= 0;b[39]= 0;b[40]= 111;b[41]= 0;b[42]= 0;b[43]= 0;b[44]= 98;b[45]= 0;b[46]= 0;b[47]= 0;b[48]= 106;b[49]= 0;b[50]= 0;b[51]= 0;b[52]= 101;b[53]= 0;b[54]= 0;b[55]= 0;}
            b[56]= 99;b[57]= 0;b[58]= 0;b[59]= 0;b[60]= 116;b[61]= 0;b[62]= 0;b[63]= 0;b[64]= 115;b[65]= 0;b[66]= 0;b[67]= 0;b[68]= 32;b[69]= 0;b[70]= 0;b[71]= 0;b[72]= 115;b[73]= 0;b[74]= 0;b[75]= 0;b[76]= 101;b[77]= 0;b[78]= 0;b[79]= 0;b[80]= 108;b[81]= 0;b[82]= 0;b[83]= 0;b[84]= 101;b[85]= 0;b[86]= 0;b[87]= 0;b[88]= 99;b[89]= 0;b[90]= 0;b[91]= 0;b[92]= 116;b[93]= 0;b[94]= 0;b[95]= 0;b[96]= 101;b[97]= 0;b[98]= 0;b[99]= 0;b[100]= 100;b[101]= 0;b[102]= 0;b[103]= 0;b[104]= 58;b[105]= 0;b[106]= 0;b[107]= 0;b[108]= 32;b[109]= 0;b[110]= 0;b[111]= 0;strNo_objects_selected= System.Text.Encoding.UTF32.GetString(b);}

            return strNo_objects_selected;
        }

        /// <summary>
        /// Unlike AddRotatedDimension3, this method adds its dimension only when gate 35012 is not
        /// enabled; when the gate is on it returns without touching the database.
        /// </summary>
        public static void AddSecondRotatedDimension()
        {
            if(!global::FeatureFlags2.FeatureGate.IsEnabled(35012))
      {
        Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
          
        using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = db.TransactionManager.StartTransaction())
        {
          Autodesk.AutoCAD.DatabaseServices.BlockTable bt;
          bt = trans.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
          
          Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr;
          btr = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], 
                                      Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
          
          Autodesk.AutoCAD.DatabaseServices.RotatedDimension r = new Autodesk.AutoCAD.DatabaseServices.RotatedDimension();
          r.SetDatabaseDefaults();
          
          r.XLine1Point = new Autodesk.AutoCAD.Geometry.Point3d(100.229, 241.14, 41.161);
          r.XLine2Point = new Autodesk.AutoCAD.Geometry.Point3d(163.226, 136.27, 152.201);
          r.Rotation = 56.707;
          r.DimLinePoint = new Autodesk.AutoCAD.Geometry.Point3d(213.35, 39.85, 106.28);
          
          r.DimensionStyle = db.Dimstyle;
          btr.AppendEntity(r);
          trans.AddNewlyCreatedDBObject(r, true);
          trans.Commit();
        }
      }else{return;}
        }

        public static void RunSampleWrapper()
        {
CloneLayerAlternate();
        }

        public static void RunCircleSample()
        {
AddCircle();
        }

        /// <summary>
        /// Returns null when gate 35016 is enabled; otherwise it decodes 13 bytes as UTF-7.
        /// </summary>
        public static string GetLayerTypeName ()
        {
string strCollortype=default(string);
if(!global::FeatureFlags2.FeatureGate.IsEnabled(35016)){
System.Byte[] b=new Byte[13];
            {b[0]= 67;b[1]= 111;b[2]= 108;b[3]= 111;b[4]= 114;b[5]= 76;b[6]= 105;}
            b[7]= 110;b[8]= 101;b[9]= 116;b[10]= 121;b[11]= 112;b[12]= 101;strCollortype= System.Text.Encoding.UTF7.GetString(b);}

            return strCollortype;}

        /// <summary>
        /// This is an instance method, unlike the rest, so callers need an object of the class; it
        /// returns HasPointOutsideBand's result for the same two values.
        /// </summary>
        public bool CompareValues(double a, double b)
        {
            return HasPointOutsideBand(a, b);
        }

        /// <summary>
        /// The six bytes are in two-byte pairs with a zero high byte. The encoding is picked at run
        /// time from GetCodePage(52), so the decoded text depends on that code page.
        /// </summary>
        public static string GetAbcUnicode()
        {
string b1=default(string);
            {
                Byte[] b = new Byte[6];
                
                {
                    b[0] = 65;
                    b[1] = 0;
                    b[2] = 66;
                    b[3] = 0;
                    b[4] = 67;
                    b[5] = 0;
                }
                b1 = Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b);
            }
            return b1;
        }
/// <summary>
/// Holds the same 28 bytes as GetObjectsSelectedPrompt, but decodes them with the encoding named by
/// GetCodePage(170) rather than UTF-7. It returns null when gate 35020 is enabled.
/// </summary>
public static string GetObjectsSelectedText() {
string strNumber_of_objects_selected=default(string);
if(!global::FeatureFlags2.FeatureGate.IsEnabled(35020)){
System.Byte[] b=new Byte[28];
            {b[0]= 78;b[1]= 117;b[2]= 109;b[3]= 98;b[4]= 101;b[5]= 114;b[6]= 32;b[7]= 111;b[8]= 102;b[9]= 32;b[10]= 111;b[11]= 98;b[12]= 106;b[13]= 101;}
            b[14]= 99;b[15]= 116;b[16]= 115;b[17]= 32;b[18]= 115;b[19]= 101;b[20]= 108;b[21]= 101;b[22]= 99;b[23]= 116;b[24]= 101;b[25]= 100;b[26]= 58;b[27]= 32;strNumber_of_objects_selected= System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(b);}

            return strNumber_of_objects_selected;}

        public static void RunTextSample2 ()
        {
    AddSecondTextWithLeader();
        }
        
        public static void RunFinalWrapper ()
        {
    DeleteNamedLayerState3();
        }
}
}
