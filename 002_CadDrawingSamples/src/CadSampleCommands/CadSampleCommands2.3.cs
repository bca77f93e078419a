/*
 * Holds static AutoCAD routines that work on the active document. Some open a transaction on its
 * database to change the current text style's font, or to add solids, multiline text and a leader
 * to model space. Others prompt for a distance, show an angle in an alert, compare the thread
 * culture with a set of names, or rename a layer state. Many methods only forward to another
 * method of the partial class. A group of small helpers rebuild strings from byte arrays using
 * different encodings; the culture check and the layer state rename use some of them. Each
 * database edit runs in its own transaction and is kept only when Commit is reached.
 */
using System.Text;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.GraphicsInterface;

using AcTables = Autodesk.AutoCAD.DatabaseServices;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadSampleCommands
{
[System.ComponentModel.LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
public static partial class CadSampleCommands2
{
    /// <summary>
    /// Changes only the typeface of the database's current text style. Bold, italic, character set
    /// and pitch-and-family are copied from the old FontDescriptor into the new one, because the
    /// descriptor is replaced as a whole rather than edited field by field.
    /// </summary>
    public static void ApplyTextStyleFont()
    {
        var doc = AcApp.DocumentManager.MdiActiveDocument;
        var db= doc.Database;
       
        using(var tr=db.TransactionManager.StartTransaction())
        {
        // Opened for write because Font is assigned below. The 'as' cast gives null instead of
        // throwing if the object is not a TextStyleTableRecord.
        var textStyle = tr.GetObject(db.Textstyle,OpenMode.ForWrite) as TextStyleTableRecord;
        
        FontDescriptor fd=textStyle.Font;
        FontDescriptor fd2=new FontDescriptor(GetPlayBillName(),fd.Bold,fd.Italic,fd.CharacterSet,fd.PitchAndFamily);
        textStyle.Font=fd2;
        
        // Regen redraws the drawing while the transaction is still open. The font change is kept
        // only by the Commit that follows; an exception before it discards the change when the
        // using block disposes the transaction.
        doc.Editor.Regen();
        tr.Commit();
        }
        
    }
    
    /// <summary>
    /// Asks for two points and shows the measured distance only when the status is OK. Cancel or
    /// any other status ends silently.
    /// </summary>
    public static void ShowPromptedDistance2()
    {  
    PromptDoubleResult p=AcApp.DocumentManager.MdiActiveDocument.Editor.GetDistance("Pick two points ");
    if(p.Status==PromptStatus.OK)
    AcApp.ShowAlertDialog("Distance picked: "+p.Value.ToString());
    }  
    
    /// <summary>
    /// Returns IsLayerStateReady's result unchanged.
    /// </summary>
    public static bool IsAvailable()
    {
      return IsLayerStateReady();
    }
    
    
    /// <summary>
    /// Shows the angle of the vector from p1 to p2 in radians, measured counter-clockwise from the
    /// X axis in the range 0 to 2π. Here the vector is (-106.589, -111.397), which lies in the
    /// third quadrant, so the value is about π + 0.807 ≈ 3.949.
    /// </summary>
    public static void ShowAngleBetweenPoints2()
    {
       Point2d p1=new Point2d(210.7500,243.1870);
       Point2d p2=new Point2d(104.1610,131.7900);
       // The text from FeatureGate.GetCodePage is concatenated directly in front of the angle's
       // default ToString output.
       AcApp.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(80108)+p1.GetVectorTo(p2).Angle.ToString());
    }

    
    /// <summary>
    /// Returns true when the current thread's culture name equals one of seven candidates. String
    /// == is an ordinal, case-sensitive comparison, so a name that differs only in letter case does
    /// not match.
    /// </summary>
    public static bool IsSupportedCulture()
{
    string cm=System.Threading.Thread.CurrentThread.CurrentCulture.Name;
    
    // The || chain short-circuits, so the remaining getters are not called once a match is found.
    if(cm==GetCnCode()||cm==GetLocaleTag()||cm==GetMoLocale()||cm==GetLocaleName()||cm==FeatureFlags2.FeatureGate.GetCodePage(80110)||cm==GetTitleSuffix()||cm==ReadEncodedTextSixteenth()) return true;
    return false;
}

    public static void InvokeStartup()
    {
     CopyCirclesToNewDocument2();
    }
    
    public static string GetLabel()
    {
      return CadDrawingTools2.MainForm.GetLabelText();
    }
    
    /// <summary>
    /// Does nothing itself beyond calling ListModelSpaceObjects.
    /// </summary>
    public static void ReleaseResources()
    {
       ListModelSpaceObjects();
    }
    
    public static void RefreshCache()
    {
     PrintModelSpaceIdsAndHandles();
    }
    
    /// <summary>
    /// The byte values are decoded as UTF-8. Values below 128 each produce exactly one character.
    /// </summary>
    public static string ReadEncodedTextFirst()
    {
        byte[] arr={80,108,97,121,66,105,108,108};
        return Encoding.UTF8.GetString(arr);
    }
    
    
    public static void InitializeLayers()
    {
       RunSixteenthStep();
    }
    
    
    public static void LoadDefaultStyles()
    {
       ApplyTextStyleFont();
    }
    
    public static string ReadEncodedTextSecond()
    {
        byte[] arr=new byte[]
        {
84,0,0,0,101,0,0,0,109,0,0,0,112,0,0,0,108,0,0,0,97,0,0,0,116,0,0,0,101,0,0,0,92,0,
0,0,97,0,0,0,99,0,0,0,97,0,0,0,100,0,0,0,46,0,0,0,100,0,0,0,119,0,0,0,116,0,0,0
        };
        // Encoding.UTF32 is little-endian with four bytes per character, so each 4-byte group
        // becomes one character.
        return Encoding.UTF32.GetString(arr);
    }
    
    public static void ApplyDimensionDefaults()
    {
      AddAngularDimension();
    }
    
    
    public static void ConfigureTextFormats()
    {
     AddAnnotationWithLeader();
    }
    
    public static string ReadEncodedTextThird()
    {
        byte[] arr={89,101,115};
        // UTF-7 leaves plain ASCII letters unchanged, so this returns the same text as
        // ReadEncodedTextFourth, which decodes identical bytes as UTF-8.
        return Encoding.UTF7.GetString(arr);
    }
    
    
    public static void UpdateLayerList()
    {
     ListLayerNames();
    }
    
    public static string ReadEncodedTextFourth()
    {
        byte[] arr={89,101,115};
        return Encoding.UTF8.GetString(arr);
    }
    
    /// <summary>
    /// Runs the same prompt-and-alert sequence as ShowPromptedDistance2. p.Value is formatted with
    /// the current culture.
    /// </summary>
    public static void ShowDistanceReport()
    {
        PromptDoubleResult p=AcApp.DocumentManager.MdiActiveDocument.Editor.GetDistance("Pick two points ");
        if(p.Status==PromptStatus.OK)
        AcApp.ShowAlertDialog("Distance picked: "+p.Value.ToString());
    
    }
    
    
    public static void ApplyDefaultSettings()
    {
     PromptAndShowDistance();
    }
    
    public static string ReadEncodedTextFifth()
    {
       byte[] arr={78,111};
       // GetEncoding by name throws if the runtime cannot supply that code page. Bytes below 128
       // decode the same as ASCII in it.
       return Encoding.GetEncoding("windows-1251").GetString(arr);
    }
    
    public static string ReadEncodedTextSixth()
    {
        byte[] arr={122,104,45,77,79};
        return Encoding.UTF8.GetString(arr);
    }
    
    public static string ReadEncodedTextSeventh()
    {
        byte[] arr=new byte[]
        {
78,117,109,98,101,114,32,111,102,32,111,98,106,101,99,116,115,32,115,101,108,101,99,116,101,100,58,32,53,48
        };
       return Encoding.GetEncoding("windows-1251").GetString(arr); 
    }
    
    public static string ReadEncodedTextEighth()
    {
       byte[] arr=new byte[] 
       {
84,104,101,32,108,97,121,101,114,115,32,105,110,32,116,104,105,115,32,100,114,97,119,105,110,103,32,97,114,101,58,32
       };
        return Encoding.UTF8.GetString(arr);
    }
    
    
    public static void ApplyLayerDefaults()
    {
        CloneLayerRecord2();
    }
    
    public static string ReadEncodedTextNinth()
    {
        byte[] arr=new byte[] 
        {
84,104,101,32,108,97,121,101,114,115,32,105,110,32,116,104,105,115,32,100,114,97,119,105,110,103,32,97,114,101,58,32
        };
       return Encoding.UTF7.GetString(arr);
    }
    
    
    public static void RestoreDefaults()
    {
        ResetDrawingState();
    }
    
    public static void SyncLayerStates()
    {
     RenameLayerStateIfAvailable();
    }
    
    public static string ReadEncodedTextTenth()
    {
        byte[] arr={122,104,45,84,87};
        return Encoding.GetEncoding("windows-1251").GetString(arr);
    }
    
    public static void RequestCacheRefresh()
    {
     RefreshCache();
    }
    
    public static string ReadEncodedTextEleventh()
    {
        byte[] arr={67,111,108,111,114,76,105,110,101,116,121,112,101};
        return Encoding.UTF7.GetString(arr);
    }
    
    
    public static void ClearLayerFilters()
    {
     RenameLayerStateIfPresent();
    }
    
    public static string GetDefaultLabel()
    {
     return GetTextCommandResult();
    }
    
    public static void RunLicenseCheck()
    {
      // LicenseManager.Validate asks the provider named in the class's LicenseProvider attribute
      // for a license. It throws LicenseException when none is granted and returns nothing on
      // success.
      System.ComponentModel.LicenseManager.Validate(typeof(CadSampleCommands2));
    }
    
    public static string ReadEncodedTextTwelfth()
    {
        byte[] arr=new byte[]
        {
78,117,109,98,101,114,32,111,102,32,111,98,106,101,99,116,115,32,115,101,108,101,99,116,101,100,58,32
        };
       return Encoding.GetEncoding("windows-1251").GetString(arr); 
    }
    
    public static string GetDefaultPath()
    {
       return FeatureFlags2.FeatureGate.GetCodePage(80103);
    }
    
    public static string ReadEncodedTextThirteenth()
    {
        byte[] arr=new byte[]
        {
78,0,0,0,117,0,0,0,109,0,0,0,98,0,0,0,101,0,0,0,114,0,0,0,32,0,0,0,111,0,0,0,102,0,0,0,32,0,0,0,111,0,0,0,98,0,0,0,106,0,0,0,101,0,0,0,99,0,0,0,116,0,
0,0,115,0,0,0,32,0,0,0,115,0,0,0,101,0,0,0,108,0,0,0,101,0,0,0,99,0,0,0,116,0,0,0,101,0,0,0,100,0,0,0,58,0,0,0,32,0,0,0,50,0,0,0,48,0,0,0,55,0,0,0
        };
       return Encoding.UTF32.GetString(arr);  
    }
    
    
    public static string ReadEncodedTextFourteenth()
    {
        byte[] arr=new byte[] 
        {
78,117,109,98,101,114,32,111,102,32,111,98,106,101,99,116,115,32,115,101,108,101,99,116,101,100,58,32,50,53,49
        };
        return Encoding.GetEncoding("windows-1251").GetString(arr);
    }
    
    public static string ReadEncodedTextFifteenth()
    {
        byte[] arr=new byte[]
        {
78,0,117,0,109,0,98,0,101,0,114,0,32,0,111,0,102,0,32,0,111,0,98,0,106,0,101,0,99,0,116,0,115,0,32,0,115,0,101,0,108,0,101,0,99,0,116,0,101,0,100,0,58,0,32,0
        };
       // The encoding name comes from FeatureGate.GetCodePage(52). The bytes are stored two per
       // character with the low byte first, so only a two-byte little-endian encoding reads each
       // pair as one character.
       return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(arr); 
    }
    
    public static void ShowStartupMessage()
    {
       ShowPromptedDistance();
    }
    
    public static void ShowAboutDialog()
    {
     ShowPromptedDistance2();
    }
    
    public static string ReadEncodedTextSixteenth()
    {
        byte[] arr={122,0,104,0,45,0,72,0,97,0,110,0,116,0};
        // Uses the same two-byte layout and encoding lookup as ReadEncodedTextFifteenth;
        // IsSupportedCulture compares its result with the culture name.
        return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(arr);
    }
    
    public static string ReadEncodedTextSeventeenth()
    {
        byte[] arr={67,111,108,111,114,76,105,110,101,116,121,112,101};
        return Encoding.GetEncoding("windows-1251").GetString(arr);
    }
    
    public static void OpenHelpTopic()
    {
     ShowDistanceReport();
    }
    
    public static void FlushPendingEdits()
    {
     DemoNestedTransactions();
    }
    
    public static string ReadEncodedTextEighteenth()
    {
        byte[] arr={67,111,108,111,114,76,105,110,101,116,121,112,101};
        return Encoding.UTF8.GetString(arr);
    }
    
    public static void ResetDrawingState()
    {
     DrawCircleWithKeywordPrompt();
    }
    
    public static void ApplyEntityStyles()
    {
     AddTwoSolids();
    }
    
    /// <summary>
    /// Renames the layer state only when the old name exists and the new name is not yet taken.
    /// Running it again, or when the target name already exists, leaves the layer states unchanged.
    /// </summary>
    public static void RenameLayerStateIfPresent()
    {
        // Acts directly on the active document's database; no transaction is opened here.
        var lsm=AcApp.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
    
        
        var old=ReadEncodedTextSeventeenth();
        var New=GetLinetypeLabelUtf8();
        if(lsm.HasLayerState(old)==true)
        {
          if(lsm.HasLayerState(New)==false)
          {
          lsm.RenameLayerState(old,New);
          }
        
        }
        
    }
    
    public static string GetDefaultName()
    {
       return FeatureFlags2.FeatureGate.GetCodePage(80105);
    }
    
    public static string ReadEncodedTextNineteenth()
    {
        byte[] arr=new byte[]
        {
67,0,0,0,111,0,0,0,108,0,0,0,111,0,0,0,114,0,0,0,76,0,0,0,105,0,0,0,110,0,0,0,101,0,0,0,116,0,0,0,121,0,0,0,112,0,0,0,101,0,0,0
        };
        return Encoding.UTF32.GetString(arr);
    }
    
    
    public static string ReadEncodedTextTwentieth()
    {
        byte[] arr={48};
       return Encoding.UTF8.GetString(arr); 
    }
    
    public static string ReadEncodedTextTwentyFirst()
    {
        byte[] arr={67,111,108,111,114,76,105,110,101,116,121,112,101};
        return Encoding.UTF8.GetString(arr);
    }
    
    public static void ApplyDimensionStyle()
    {
     AddAngularDimension();
    }
    
    /// <summary>
    /// Adds two four-corner Solid entities to model space in one transaction. SetDatabaseDefaults
    /// gives each of them the database's current defaults, such as layer and color, before it is
    /// appended.
    /// </summary>
    public static void AddSolidsToModelSpace2()
    {
      Database doc=AcApp.DocumentManager.MdiActiveDocument.Database;
     
     
     using(Transaction tr=doc.TransactionManager.StartTransaction())
     {
     BlockTable bt=tr.GetObject(doc.BlockTableId,OpenMode.ForRead) as BlockTable;
     // Model space must be opened for write before AppendEntity can add to it; the block table
     // itself is only read.
     BlockTableRecord btr=tr.GetObject(bt[BlockTableRecord.ModelSpace],OpenMode.ForWrite) as BlockTableRecord;
     var solid=new Solid(new Point3d(219.2600,98.1750,219.2490),new Point3d(160.1430,72.1,105.2),new Point3d(57.1290,59.1670,162.2020),new Point3d(86.1320,249.99,230.1170));
     solid.SetDatabaseDefaults();
     btr.AppendEntity(solid);
     // AddNewlyCreatedDBObject hands the new entity to the transaction, so Commit keeps it and an
     // aborted transaction discards it.
     tr.AddNewlyCreatedDBObject(solid,true);
     
     var solid2=new Solid(new Point3d(113.2,156.49,124.2230),new Point3d(94.1070,94.970,225.1100),new Point3d(222.1880,232.1020,208.1780),new Point3d(176.2470,228.1100,89.1240));
     solid2.SetDatabaseDefaults();
     btr.AppendEntity(solid2);
     tr.AddNewlyCreatedDBObject(solid2,true);
     
     tr.Commit();
     }
     
     
    }
    
    /// <summary>
    /// Returns CheckTrialStatus's result unchanged.
    /// </summary>
    public static bool HasPendingChanges()
    {
        return CheckTrialStatus();
    } 
    
    /// <summary>
    /// Creates an MText and a three-vertex Leader with an arrowhead, then attaches the text to the
    /// leader as its annotation. Both are committed together or not at all.
    /// </summary>
    public static void AddAnnotationWithLeader()
    {
     Database doc=AcApp.DocumentManager.MdiActiveDocument.Database;
     
     using(Transaction tr=doc.TransactionManager.StartTransaction())
     {
     BlockTable bt=tr.GetObject(doc.BlockTableId,OpenMode.ForRead) as BlockTable;
     BlockTableRecord btr=tr.GetObject(bt[BlockTableRecord.ModelSpace],OpenMode.ForWrite) as BlockTableRecord;
     var mtext=new MText();
     mtext.SetDatabaseDefaults();
     mtext.Contents=FeatureFlags2.FeatureGate.GetCodePage(80109);
     mtext.Location=new Point3d(98.1820,194.1900,245.2080);
     // Sets the wrapping width of the text box in drawing units; a width of 0 would mean no
     // wrapping.
     mtext.Width=64.2220;
     btr.AppendEntity(mtext);
     tr.AddNewlyCreatedDBObject(mtext,true);
     var ldr=new Leader();
     ldr.SetDatabaseDefaults();
     ldr.AppendVertex(new Point3d(83.1480,62.2,149.2500));
     ldr.AppendVertex(new Point3d(213.7400,195.1030,97.1980));
     ldr.AppendVertex(new Point3d(162.1800,78.8400,222.7000));
     ldr.HasArrowHead=true;
     btr.AppendEntity(ldr);
     tr.AddNewlyCreatedDBObject(ldr,true);
     // Annotation takes an ObjectId, so this step must come after the MText has been appended.
     // EvaluateLeader then recomputes the leader against its new annotation before Commit.
     ldr.Annotation=mtext.ObjectId;
     ldr.EvaluateLeader();
     tr.Commit();
     }
     
    }
    
    public static void ApplyDrawingUnits()
    {
        ShowDistanceDialog();
    }
    
    public static string GetDrawingTitle()
    {
     return FeatureFlags2.FeatureGate.GetCodePage(80104);
    }
    
    /// <summary>
    /// Does nothing itself beyond calling SaveLayerStateIfMissing2.
    /// </summary>
    public static void ExportLayerStates()
    {
        SaveLayerStateIfMissing2();
    }
}
}
