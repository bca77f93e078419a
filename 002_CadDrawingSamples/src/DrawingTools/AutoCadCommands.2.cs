/*
 * Adds drawing commands to AutoCadCommands that act on the active document's database, or on a new
 * one. Each command opens a transaction, gets a symbol table or model space, then creates, changes
 * or erases objects and commits. Many members are gated by FeatureFlags2.FeatureGate.IsEnabled
 * with a numeric key: some run only when the gate is enabled, others only when it is disabled.
 * String getters build labels and paths from byte arrays using UTF-8, UTF-7 or a code page from
 * FeatureGate.GetCodePage. The RunStepNN methods each forward to one other method, sometimes
 * through another RunStep.
 */
namespace DrawingTools
{
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.EditorInput;
    using Autodesk.AutoCAD.Geometry;
    using System;
    using System.Text;
    using System.IO;
    using App = Autodesk.AutoCAD.ApplicationServices;

    public partial class AutoCadCommands
    {
    /// <summary>
    /// Does nothing unless gate 7940 reports disabled. It creates a document, draws one circle in
    /// its model space, then makes it the active document.
    /// </summary>
    public static void CreateDocumentWithCircle3()
    {
    if (!FeatureFlags2.FeatureGate.IsEnabled(7940))
{
    App.DocumentCollection manager = App.Core.Application.DocumentManager;
    // Add opens a new document from the template path that GetTemplateFileName2 returns; this
    // document is not yet the active one.
    Document document = manager.Add(AutoCadCommands.GetTemplateFileName2());
    Database workingDatabase = document.Database;
    // The new document is not the active one, so its database is locked before it is written to.
    // The lock is released before the document is activated.
    using (DocumentLock lock2 = document.LockDocument())
    {
        using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
        {
            // The block table is opened only to look up the model space id, so read access is
            // enough. Model space must be opened for write because an entity is appended to it.
            BlockTable table = transaction.GetObject(workingDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            Circle entity = new Circle();
            // Defaults such as layer and color are applied before the geometry is set, so the
            // center and radius that follow are not overwritten.
            entity.SetDatabaseDefaults();
            entity.Center = new Point3d(220.114, 15.13, 208.8);
            entity.Radius = 150.2;
            // AppendEntity adds the circle to model space, and AddNewlyCreatedDBObject lets the
            // transaction track the new object. Both calls are needed before Commit.
            record.AppendEntity(entity);
            transaction.AddNewlyCreatedDBObject(entity, true);
            // Without this Commit, disposing the transaction aborts it and the circle is
            // discarded.
            transaction.Commit();
        }
    }
    // Activation comes after the using blocks, so the lock and the transaction are already closed.
    manager.MdiActiveDocument = document;
}
    }

    /// <summary>
    /// Each RunStep method forwards to one method and adds no logic of its own.
    /// </summary>
    public static void RunStep01()
    {
    RunTwentyFifthHelper2();
    }

    public static void RunStep02()
    {
    RunTwentyFourthHelper2();
    }

    /// <summary>
    /// Returns null when gate 7944 is enabled, so callers that concatenate or display the result
    /// must handle null.
    /// </summary>
    public static string GetSelectedCountPrefix2()
    {
    if (!FeatureFlags2.FeatureGate.IsEnabled(7944))
    {
    byte[] bytes = new byte[] { 
        0x4e, 0x75, 0x6d, 0x62, 0x65, 0x72, 0x20, 0x6f, 0x66, 0x20, 0x6f, 0x62, 0x6a, 0x65, 0x63, 0x74, 
        0x73, 0x20, 0x73, 0x65, 0x6c, 0x65, 0x63, 0x74, 0x65, 0x64, 0x3a, 0x20
     };
    return Encoding.UTF8.GetString(bytes);
}
    return null;
    }

    public static string GetViewOneName2()
    {
    byte[] bytes = new byte[] { 0x56, 0x69, 0x65, 0x77, 0x31 };
    return Encoding.UTF8.GetString(bytes);
    }

    public static void RunStep03()
    {
    RunLateRoutine();
    }

    public static void RunStep04()
    {
    AddPolylineTriangle();
    }

    /// <summary>
    /// Returns null when gate 7948 is enabled; otherwise it decodes the bytes as UTF-8.
    /// </summary>
    public static string GetLinetypeFilePath3()
    {
    if (!FeatureFlags2.FeatureGate.IsEnabled(7948))
    {
    byte[] bytes = new byte[] { 
        0x63, 0x3a, 0x5c, 0x6d, 0x79, 0x20, 0x64, 0x6f, 0x63, 0x75, 0x6d, 0x65, 0x6e, 0x74, 0x73, 0x5c, 
        0x43, 0x6f, 0x6c, 0x6f, 0x72, 0x4c, 0x69, 0x6e, 0x65, 0x74, 0x79, 0x70, 0x65, 0x2e, 0x6c, 0x61, 
        0x73
     };
    return Encoding.UTF8.GetString(bytes);
}
    return null;
    }

    public static void ShowAngleBetweenPoints3()
    {
    // Despite its name, vector is the start point. GetVectorTo gives d minus it, (15.62, 82.33).
    // Angle is measured from the positive X axis in radians, here about atan2(82.33, 15.62) ≈
    // 1.383.
    Point2d vector = new Point2d(2.63, 35.66);
    Point2d d = new Point2d(18.25, 117.99);
    // ToString uses the current culture's number format, so the decimal separator can vary.
    App.Core.Application.ShowAlertDialog(GetAngleFromAxisLabel() + vector.GetVectorTo(d).Angle.ToString());
    }

    public static void RunStep05()
    {
    DrawModelSpacePolyline();
    }

    /// <summary>
    /// Unlike most gated methods here, this one runs only when gate 7952 is enabled.
    /// </summary>
    public static void AddPolylineToModelSpace()
    {
    if (FeatureFlags2.FeatureGate.IsEnabled(7952))
    {
        Database workingDatabase = App.Core.Application.DocumentManager.MdiActiveDocument.Database;
        using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
        {
            BlockTable table = transaction.GetObject(workingDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            Polyline entity = new Polyline();
            entity.SetDatabaseDefaults();
            // Each vertex has a bulge of 0, which gives a straight segment, and start and end
            // widths of 0. Closed is not set, so the three points (2,4), (4,2) and (6,4) form two
            // segments.
            entity.AddVertexAt(0, new Point2d(2.0, 4.0), 0.0, 0.0, 0.0);
            entity.AddVertexAt(1, new Point2d(4.0, 2.0), 0.0, 0.0, 0.0);
            entity.AddVertexAt(2, new Point2d(6.0, 4.0), 0.0, 0.0, 0.0);
            record.AppendEntity(entity);
            transaction.AddNewlyCreatedDBObject(entity, true);
            transaction.Commit();
        }
    }
    }

    public static string GetOrPromptText()
    {
    byte[] bytes = new byte[] { 0x6f, 0, 0x72, 0, 0x3e, 0 };
    // The text depends on the encoding that GetCodePage(0x34) selects. GetEncoding throws if that
    // code page is unknown.
    return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(bytes);
    }

    public static void RunStep06()
    {
    ShowCrossingSelectionCount4();
    }

    public static void RunStep07()
    {
    CreateCircles();
    }

    public static void RunStep08()
    {
    DrawArcDimension();
    }

    public static void RunStep09()
    {
    RunEleventhPass();
    }

    public static string GetViewNameFromCodePage()
    {
    byte[] bytes = new byte[] { 0x56, 0x69, 0x65, 0x77, 0x31 };
    return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    /// <summary>
    /// Returns null when gate 7956 is enabled; otherwise it decodes with the code page from
    /// GetCodePage(0x34).
    /// </summary>
    public static string GetBorderName()
    {
    if (!FeatureFlags2.FeatureGate.IsEnabled(7956))
    {
    byte[] bytes = new byte[] { 
        0x42, 0, 0x6f, 0, 0x72, 0, 100, 0, 0x65, 0, 0x72, 0
     };
    return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(bytes);
}
    return null;
    }

    public static void ShowCrossingSelectionCount2()
    {
    // A crossing window selects objects that lie inside the two corners or cross its boundary.
    PromptSelectionResult result = App.Core.Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(new Point3d(131.89, 170.14, 163.105), new Point3d(13.13, 102.248, 155.222));
    // Any status other than OK, such as an empty selection or a cancel, goes to the notice branch.
    if (result.Status == PromptStatus.OK)
    {
        SelectionSet set = result.Value;
        // The count is appended to the label by string concatenation, so a null label still shows
        // the number.
        App.Core.Application.ShowAlertDialog(GetSelectionCountLabel() + set.Count);
    }
    else
    {
        App.Core.Application.ShowAlertDialog(GetSelectionNoticeText());
    }
    }

    public static void RunStep10()
    {
    RunTwentySecondHelper();
    }

    /// <summary>
    /// Reaches ShowCrossingSelectionCount through RunStep35.
    /// </summary>
    public static void RunStep11()
    {
    RunStep35();
    }

    public static void RunStep12()
    {
    AddNamedView();
    }

    public static void RunStep13()
    {
    RunTwentyThirdHelper();
    }

    /// <summary>
    /// Looks up a view by one getter's name and erases the record at the index from another getter.
    /// </summary>
    public static void DeleteNamedView5()
    {
    Database workingDatabase = App.Core.Application.DocumentManager.MdiActiveDocument.Database;
    using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
    {
        ViewTable table = transaction.GetObject(workingDatabase.ViewTableId, OpenMode.ForRead) as ViewTable;
        if (table.Has(AutoCadCommands.GetViewLabel3()))
        {
            // The table is upgraded to write access before the record is erased.
            table.UpgradeOpen();
            (transaction.GetObject(table[AutoCadCommands.GetViewOneTitle()], OpenMode.ForWrite) as ViewTableRecord).Erase();
            // Commit happens only inside the branch. If the view is absent, the transaction is
            // disposed uncommitted and the database is unchanged.
            transaction.Commit();
        }
    }
    }

    public static void RunStep14()
    {
    DeleteNamedView4();
    }

    /// <summary>
    /// Returns null when gate 7960 is enabled; otherwise it decodes the bytes as UTF-7.
    /// </summary>
    public static string GetObjectCountLabel2()
    {
    if (!FeatureFlags2.FeatureGate.IsEnabled(7960))
    {
    byte[] bytes = new byte[] { 
        0x4e, 0x75, 0x6d, 0x62, 0x65, 0x72, 0x20, 0x6f, 0x66, 0x20, 0x6f, 0x62, 0x6a, 0x65, 0x63, 0x74, 
        0x73, 0x20, 0x73, 0x65, 0x6c, 0x65, 0x63, 0x74, 0x65, 0x64, 0x3a, 0x20
     };
    return Encoding.UTF7.GetString(bytes);
}
    return null;
    }

    public static void RunStep15()
    {
    DrawArcDimension2();
    }

    public static string GetMtextTypeName()
    {
    byte[] bytes = new byte[] { 0x4d, 0x54, 0x45, 0x58, 0x54 };
    return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    public static void RunStep16()
    {
    PurgeLayerByName2();
    }

    /// <summary>
    /// Returns null when gate 7964 is enabled. Otherwise the result depends on the code page that
    /// GetCodePage(0x34) selects.
    /// </summary>
    public static string GetItalicFontPath3()
    {
    if (!FeatureFlags2.FeatureGate.IsEnabled(7964))
    {
    byte[] bytes = new byte[] { 
        0x43, 0, 0x3a, 0, 0x2f, 0, 0x41, 0, 0x75, 0, 0x74, 0, 0x6f, 0, 0x43, 0, 
        0x41, 0, 0x44, 0, 0x2f, 0, 70, 0, 0x6f, 0, 110, 0, 0x74, 0, 0x73, 0, 
        0x2f, 0, 0x69, 0, 0x74, 0, 0x61, 0, 0x6c, 0, 0x69, 0, 0x63, 0, 0x2e, 0, 
        0x73, 0, 0x68, 0, 120, 0
     };
    return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(bytes);
}
    return null;
    }

    /// <summary>
    /// Runs only when gate 7968 is disabled, and adds the view only if the table lacks the name
    /// from GetViewOneName.
    /// </summary>
    public static void CreateNamedView4()
    {
    if (!FeatureFlags2.FeatureGate.IsEnabled(7968))
    {
    Document mdiActiveDocument = App.Core.Application.DocumentManager.MdiActiveDocument;
    Database workingDatabase = mdiActiveDocument.Database;
    using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
    {
        ViewTable table = transaction.GetObject(workingDatabase.ViewTableId, OpenMode.ForRead) as ViewTable;
        if (!table.Has(GetViewOneName()))
        {
            // Adding a record needs the table open for write, so the read-opened table is upgraded
            // first.
            table.UpgradeOpen();
            ViewTableRecord newViewTableRecord = new ViewTableRecord();
            newViewTableRecord.Name = AutoCadCommands.DecodeUtf8Label2();
            table.Add(newViewTableRecord);
            // The record is registered with the transaction only after table.Add has given it an
            // owner.
            transaction.AddNewlyCreatedDBObject(newViewTableRecord, true);
            // The new record has default view settings, and SetCurrentView applies them to the
            // current viewport.
            mdiActiveDocument.Editor.SetCurrentView(newViewTableRecord);
            transaction.Commit();
        }
    }
}
    }

    /// <summary>
    /// Decodes the bytes as UTF-7.
    /// </summary>
    public static string GetEncodedLabel()
    {
    byte[] bytes = new byte[] { 0x2b, 0x41, 0x44, 0x77, 0x41, 80, 0x67, 0x2d };
    return Encoding.UTF7.GetString(bytes);
    }

    public static void RunStep17()
    {
    RunStep38();
    }

    /// <summary>
    /// Reaches SetTextStyleFonts3 through RunStep19.
    /// </summary>
    public static void RunStep18()
    {
    RunStep19();
    }

    public static void RunStep19()
    {
    SetTextStyleFonts3();
    }

    public static void RunStep20()
    {
    ShowAngleBetweenPoints2();
    }

    public static void RunStep21()
    {
    RunTwelfthHelper();
    }

    public static void RunStep22()
    {
    RunStep32();
    }

    public static void RunStep23()
    {
    DeleteViewByName();
    }

    /// <summary>
    /// Textstyle is the id of the current text style. Only that style's font and big font file
    /// names change, and only once Commit runs.
    /// </summary>
    public static void SetTextStyleFonts5()
    {
    Database workingDatabase = App.Core.Application.DocumentManager.MdiActiveDocument.Database;
    using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
    {
        TextStyleTableRecord record = transaction.GetObject(workingDatabase.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
        record.BigFontFileName = AutoCadCommands.GetBigFontFilePath();
        record.FileName = AutoCadCommands.GetFontFilePath();
        transaction.Commit();
    }
    }

    public static string GetViewLabel2()
    {
    byte[] bytes = new byte[] { 0x56, 0x69, 0x65, 0x77, 0x31 };
    return Encoding.UTF7.GetString(bytes);
    }

    /// <summary>
    /// Passes all four arguments to RelayArcCall unchanged.
    /// </summary>
    public static void DrawThreePointEntity(Point3d firstPoint, Point3d secondPoint, Point3d thirdPoint, double value)
    {
    AutoCadCommands.RelayArcCall(firstPoint, secondPoint, thirdPoint, value);
    }

    public static string GetViewLabelUtf7()
    {
    byte[] bytes = new byte[] { 0x56, 0x69, 0x65, 0x77, 0x31 };
    return Encoding.UTF7.GetString(bytes);
    }

    /// <summary>
    /// The text depends on the code page that GetCodePage(170) selects.
    /// </summary>
    public static string GetErrorPrefix4()
    {
    byte[] bytes = new byte[] { 0x45, 0x72, 0x72, 0x6f, 0x72, 0x3a, 10 };
    return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    public static void RunStep24()
    {
    DrawLineInModelSpace();
    }

    public static string GetViewportTableName2()
    {
    byte[] bytes = new byte[] { 0x43, 0x56, 80, 0x4f, 0x52, 0x54 };
    return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    public static void RunStep25()
    {
    SelectEntitiesAndReport3();
    }

    /// <summary>
    /// Reaches AddLineToModelSpace through RunStep30.
    /// </summary>
    public static void RunStep26()
    {
    RunStep30();
    }

    public static void RunStep27()
    {
    DrawAngularDimension();
    }

    /// <summary>
    /// Passes all four arguments to ZoomWindowAroundPointDemo unchanged.
    /// </summary>
    public static void DrawThreePointEntityAlt(Point3d firstPoint, Point3d secondPoint, Point3d thirdPoint, double value)
    {
    AutoCadCommands.ZoomWindowAroundPointDemo(firstPoint, secondPoint, thirdPoint, value);
    }

    /// <summary>
    /// Imports a layer state file only if File.Exists confirms the path; a missing or null path
    /// makes it return silently.
    /// </summary>
    public static void ImportLayerStateFile5()
    {
    LayerStateManager layerStateManager = App.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
    string f = GetLinetypeFileNameUnicode();
    if (File.Exists(f))
    {
        // A failing import is reported in an alert dialog instead of being thrown to the caller.
        try
        {
            layerStateManager.ImportLayerState(f);
        }
        catch (System.Exception exception)
        {
            App.Core.Application.ShowAlertDialog(exception.Message);
        }
    }
    }

    public static void RunStep28()
    {
    RunCnGStep();
    }

    /// <summary>
    /// Follows the same steps as SetTextStyleFonts5 but takes both file names from other getters.
    /// </summary>
    public static void ApplyTextStyleFontsAlt()
    {
    Database workingDatabase = App.Core.Application.DocumentManager.MdiActiveDocument.Database;
    using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
    {
        TextStyleTableRecord record = transaction.GetObject(workingDatabase.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
        record.BigFontFileName = AutoCadCommands.GetBigFontFilePathAlt();
        record.FileName = GetLinetypeFilePath();
        transaction.Commit();
    }
    }

    public static void RunStep29()
    {
    AddLineEntity();
    }

    /// <summary>
    /// Runs only when gate 7972 is enabled and adds one line with two 3D endpoints to model space.
    /// </summary>
    public static void AddLineToModelSpace3()
    {
    if (FeatureFlags2.FeatureGate.IsEnabled(7972))
    {
        Database workingDatabase = App.Core.Application.DocumentManager.MdiActiveDocument.Database;
        using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
        {
            BlockTable table = transaction.GetObject(workingDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            Line entity = new Line(new Point3d(79.6, 97.51, 92.102), new Point3d(220.194, 248.72, 132.111));
            // SetDatabaseDefaults after the constructor keeps the endpoints and fills in
            // properties such as layer and color.
            entity.SetDatabaseDefaults();
            record.AppendEntity(entity);
            transaction.AddNewlyCreatedDBObject(entity, true);
            transaction.Commit();
        }
    }
    }

    public static void RunStep30()
    {
    AddLineToModelSpace();
    }

    public static void RunStep31()
    {
    RunSixthHelper2();
    }

    public static void RunStep32()
    {
    DeleteNamedView2();
    }

    public static void RunStep33()
    {
    RunNinthHelper();
    }

    public static string GetViewNameFromEncoding()
    {
    byte[] bytes = new byte[] { 0x56, 0x69, 0x65, 0x77, 0x31 };
    return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    /// <summary>
    /// Sets the current text style's big font and font file names from two other getters, then
    /// commits.
    /// </summary>
    public static void ApplyTextStyleFontsOther()
    {
    Database workingDatabase = App.Core.Application.DocumentManager.MdiActiveDocument.Database;
    using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
    {
        TextStyleTableRecord record = transaction.GetObject(workingDatabase.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
        record.BigFontFileName = AutoCadCommands.GetAutoCadPathText();
        record.FileName = AutoCadCommands.GetItalicFontPath2();
        transaction.Commit();
    }
    }

    /// <summary>
    /// Returns null when gate 7976 is enabled; otherwise it decodes with the code page from
    /// GetCodePage(170).
    /// </summary>
    public static string GetHelloWorldText3()
    {
    if (!FeatureFlags2.FeatureGate.IsEnabled(7976))
    {
    byte[] bytes = new byte[] { 
        0x48, 0x65, 0x6c, 0x6c, 0x6f, 0x2c, 0x20, 0x57, 0x6f, 0x72, 0x6c, 100, 0x2e
     };
    return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
}
    return null;
    }

    public static void RunStep34()
    {
    SetTextStyleFonts();
    }

    public static string GetMtextName()
    {
    byte[] bytes = new byte[] { 0x4d, 0x54, 0x45, 0x58, 0x54 };
    return Encoding.UTF7.GetString(bytes);
    }

    /// <summary>
    /// Runs only when gate 7980 is enabled. It measures the angle between two lines, each given by
    /// a start point and an end point.
    /// </summary>
    public static void AddAngularDimensionToModelSpace()
    {
    if (FeatureFlags2.FeatureGate.IsEnabled(7980))
    {
        Database workingDatabase = App.Core.Application.DocumentManager.MdiActiveDocument.Database;
        using (Transaction transaction = workingDatabase.TransactionManager.StartTransaction())
        {
            BlockTable table = transaction.GetObject(workingDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
            BlockTableRecord record = transaction.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            LineAngularDimension2 entity = new LineAngularDimension2();
            entity.SetDatabaseDefaults();
            entity.XLine1Start = new Point3d(69.1, 224.41, 211.45);
            entity.XLine1End = new Point3d(235.204, 212.132, 209.205);
            entity.XLine2Start = new Point3d(248.108, 229.122, 87.168);
            entity.XLine2End = new Point3d(239.89, 174.142, 169.109);
            // ArcPoint places the dimension arc and so decides which of the angles between the
            // lines is dimensioned.
            entity.ArcPoint = new Point3d(240.156, 249.14, 222.117);
            // The style is assigned after SetDatabaseDefaults, so this explicit value is kept and
            // the dimension uses the database's current dimension style.
            entity.DimensionStyle = workingDatabase.Dimstyle;
            record.AppendEntity(entity);
            transaction.AddNewlyCreatedDBObject(entity, true);
            transaction.Commit();
        }
    }
    }

    public static void RunStep35()
    {
    ShowCrossingSelectionCount();
    }

    public static void RunStep36()
    {
    PurgeUnusedLayersAlt();
    }

    public static void RunStep37()
    {
    RunLinetypeSetup();
    }

    /// <summary>
    /// Forwards to AddRadialDimension3; RunStep17 also reaches it.
    /// </summary>
    public static void RunStep38()
    {
    AddRadialDimension3();
    }

    /// <summary>
    /// RunStep39 and RunStep40 forward to two layer deletion methods with similar names.
    /// </summary>
    public static void RunStep39()
    {
    DeleteLayerIfLarge();
    }

    public static void RunStep40()
    {
    DeleteNamedLayerIfLarge();
    }
}
}
