/*
 * Static helpers for an AutoCAD plug-in. Most methods decode byte arrays into message or command
 * text; several pass an id to FeatureFlags2.FeatureGate.GetCodePage and hand the result to
 * Encoding.GetEncoding. The remaining methods act on the active document: they restore a layer
 * state, delete a named view, prompt for a filtered selection and alert its count, show a modal
 * form, or draw labelled text with point markers in model space. Several bodies are guarded by
 * FeatureGate.IsEnabled with a numeric id. The drawing methods open model space for write inside a
 * transaction, add the entities, set a system variable and then commit.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;

using System.Text;
using System.Management;
using Acad = Autodesk.AutoCAD.ApplicationServices.Application;

namespace MagicTable13
{
    /// <summary>
    /// Drawing commands and message texts.
    /// </summary>
    public partial class DrawingCommands
    {
        /// <summary>
        /// Gets the "Yes" label text.
        /// </summary>
        /// <returns>Label text.</returns>
        public static string YesLabel() =>
            System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[] { 89, 0, 101, 0, 115, 0 });

        /// <summary>
        /// Gets the greeting text.
        /// </summary>
        /// <returns>Greeting text.</returns>
        public static string GreetingText()
        {
            // The branch taken depends on FeatureGate.IsEnabled for id 12188. The decoded text
            // depends on which code page GetCodePage(170) maps to, because the bytes are decoded
            // with that encoding.
            if (!FeatureFlags2.FeatureGate.IsEnabled(12188))
            {
                return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] {  72, 101, 108, 108, 111, 44, 32, 87, 111, 114, 108, 100, 46 });
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] {  72, 101, 108, 108, 111, 44, 32, 87, 111, 114, 108, 100, 46 });
        }

        /// <summary>
        /// Restores a saved layer state of the active document, if it exists.
        /// </summary>
        /// <remarks>The layer state name is retrieved from the GetLinetypeName method. Only the
        /// color and linetype properties of the layers are restored.</remarks>
        public static void RestoreSavedLayers()
        {
            // MdiActiveDocument is null when no drawing is open, so this chain throws a
            // NullReferenceException in that case.
            var layStMan = Acad.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            
            // The layer state name comes from global::DrawingCommands, a type in the global
            // namespace. It is not this partial class in MagicTable13.
            var layerStateName = global::DrawingCommands.GetLinetypeName();

            // Checking HasLayerState first means a missing name leaves the drawing unchanged
            // instead of reaching RestoreLayerState.
            if (layStMan.HasLayerState(layerStateName))
            {
                // Only the Color and LineType masks are combined, so other properties stored in
                // the layer state are not applied to the layers.
                layStMan.RestoreLayerState(layerStateName, ObjectId.Null, 60, LayerStateMasks.Color | LayerStateMasks.LineType);
            }
        }

        /// <summary>
        /// Returns the prefix text for the polyline area message.
        /// </summary>
        /// <returns>The prefix text.</returns>
        public static string AreaPrefix()
        {
            // Guarded by gate id 12192. Both branches decode with the encoding from
            // GetCodePage(170).
            if (FeatureFlags2.FeatureGate.IsEnabled(12192))
            {
                return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { 65, 114, 101, 97, 32, 111, 102, 32, 112, 111, 108, 121, 108, 105, 110, 101, 58, 32 });
            }
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { 65, 114, 101, 97, 32, 111, 102, 32, 112, 111, 108, 121, 108, 105, 110, 101, 58, 32 });
        }

        /// <summary>
        /// Shows the settings form as a modal dialog.
        /// </summary>
        /// <remarks>The user has to close the dialog before continuing.</remarks>
        public static void ShowSettingsDialog()
        {
            // The using declaration disposes the form when the method returns. Because the dialog
            // is modal, that happens only after the user closes it.
            using var csloadForm =  new CadDrawingTools2.MainForm();
            // ShowModalDialog blocks this call until the form closes, and shows the form with
            // AutoCAD's main window as its owner.
            Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(csloadForm);
        }

        /// <summary>
        /// Retrieves the message for an empty Pickfirst selection.
        /// </summary>
        /// <returns>Message text.</returns>
        public static string PickfirstEmptyMessage()
        {
            // Unlike most getters here, this one decodes with the fixed UTF8 encoding rather than
            // a code page from FeatureGate.
            if (!FeatureFlags2.FeatureGate.IsEnabled(12196))
            {
                return System.Text.Encoding.UTF8.GetString(new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 105, 110, 32, 80, 105, 99, 107, 102, 105, 114, 115, 116, 32, 115, 101, 108, 101, 99, 116, 105, 111, 110, 58, 32, 48 });
            }
            return System.Text.Encoding.UTF8.GetString(new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 105, 110, 32, 80, 105, 99, 107, 102, 105, 114, 115, 116, 32, 115, 101, 108, 101, 99, 116, 105, 111, 110, 58, 32, 48 });
        }

        /// <summary>
        /// Gets the prefix text for the number of selected objects.
        /// </summary>
        /// <returns>Alert text.</returns>
        public static string SelectedObjectsPrefix() =>
            System.Text.Encoding.UTF32.GetString(new byte[] { 78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0, 106, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 100, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0 });

        /// <summary>
        /// Gets feedback text about the Pickfirst selection.
        /// </summary>
        /// <returns>Alert text.</returns>
        public static string PickfirstSelectionMessage() =>
            System.Text.Encoding.UTF32.GetString(new byte[] { 78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0, 106, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 32, 0, 0, 0, 80, 0, 0, 0, 105, 0, 0, 0, 99, 0, 0, 0, 107, 0, 0, 0, 102, 0, 0, 0, 105, 0, 0, 0, 114, 0, 0, 0, 115, 0, 0, 0, 116, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 105, 0, 0, 0, 111, 0, 0, 0, 110, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0, 50, 0, 0, 0, 51, 0, 0, 0, 52, 0, 0, 0 });

        /// <summary>
        /// Gets feedback text about the number of selected objects.
        /// </summary>
        /// <returns>Alert text.</returns>
        public static string ObjectsSelectedMessage() =>
            System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 49, 48, 51 });

        /// <summary>
        /// Adds label texts and points to the model space.
        /// </summary>
        /// <remarks>This method requires an active AutoCAD document and modifies its
        /// database by adding new text and points to the model space.</remarks>
        public static void DrawLabelsInModelSpace()
        {
            // The whole body runs only when gate 12212 is enabled. Otherwise no entities are added
            // and the system variable is left unchanged.
            if (FeatureFlags2.FeatureGate.IsEnabled(12212))
            {
                var acDatabase = Acad.DocumentManager.MdiActiveDocument.Database;
                // Entities added here become permanent only on Commit. If an exception occurs
                // first, disposing the transaction aborts it and rolls back everything added.
                using (Transaction acgTransaction = acDatabase.TransactionManager.StartTransaction())
                {
                    // The block table is opened only for read, to look up the ObjectId of the
                    // model space record, which is opened for write.
                    var acBlockTable = acgTransaction.GetObject(acDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var acBlockTableRecord = acgTransaction.GetObject(acBlockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // Each label is paired by index with an entry of alin, so the two arrays must
                    // keep the same length and order.
                    string[] textStr = new string[3] { LeftLabel(), GetCenterText(), RightLabel() };
                    // After the cast, 0, 1 and 2 become TextLeft, TextCenter and TextRight, so the
                    // labels are left-, centre- and right-justified in turn.
                    int[] alin = new int[3] { 0, 1, 2 };
                    // Only the first label uses these coordinates directly; the loop derives the
                    // later positions from them.
                    Point3d point = new Point3d(123.166, 9.226, 250.68);
                    Point3d pointAlign = new Point3d(6.28, 236.211, 193.225);
                    int i = 0;           
                    foreach (string textStr2 in textStr)
                    {
                        DBText acText = new DBText();
                        // SetDatabaseDefaults gives the new text the database's current layer,
                        // color, linetype and other default properties before the explicit values
                        // are set.
                        acText.SetDatabaseDefaults();
                        acText.Position =point;
                        acText.Height = 98.201;
                        acText.TextString = textStr2;
                        acText.HorizontalMode = (TextHorizontalMode)alin[i];

                        // Text that is not left-justified is placed by AlignmentPoint rather than
                        // Position. So the first label sits at point, and the centre and right
                        // labels use pointAlign.
                        if (acText.HorizontalMode > TextHorizontalMode.TextLeft)
                        {
                            acText.AlignmentPoint = pointAlign;
                        }
                        acBlockTableRecord.AppendEntity(acText);
                        acgTransaction.AddNewlyCreatedDBObject(acText, true);
                        // A marker is added at pointAlign on every pass, including the first,
                        // where pointAlign (6.28, 236.211, 193.225) differs from the text
                        // position.
                        DBPoint acPoint = new DBPoint(pointAlign);
                        acPoint.SetDatabaseDefaults();
                        // ACI color index 76 overrides the default color that SetDatabaseDefaults
                        // assigned.
                        acPoint.ColorIndex = 76;
 
                        acBlockTableRecord.AppendEntity(acPoint);
                        acgTransaction.AddNewlyCreatedDBObject(acPoint, true);                       
                        // X is kept, Y rises by 254.25 and Z is reset to 7.42. Y goes 9.226, then
                        // 263.476, then 517.726.
                        point = new Point3d(point.X, point.Y + 254.25, 7.42);
                        // From the second pass on, the alignment point equals the position, so the
                        // centre and right labels and their markers share one location.
                        pointAlign = point;
                        i++;
                    }
                    // The system variable named by DecodeUtf8Variable is set to 82 before the
                    // commit, while the transaction is still open.
                    Acad.SetSystemVariable(DecodeUtf8Variable(), 82);
                    acgTransaction.Commit();
                }
            }
        }

        /// <summary>
        /// Returns the left label text.
        /// </summary>
        /// <returns>Label text.</returns>
        public static string LeftLabel() =>
            System.Text.Encoding.UTF7.GetString(new byte[] { 76, 101, 102, 116 });

        /// <summary>
        /// Returns the right label text.
        /// </summary>
        /// <returns>Label text.</returns>
        public static string RightLabel() =>
            System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { 82, 105, 103, 104, 116 });

        /// <summary>
        /// Initiates a selection process in AutoCAD and displays the number of selected objects.
        /// </summary>
        public static void ShowSelectionCount2()
        { 
            // The editor of the active document issues the selection prompt.
            var acEditor =  Acad.DocumentManager.MdiActiveDocument.Editor;
            TypedValue[] filterList = new TypedValue[163];
            // Only this slot of the filter array is filled: group code 179 with the value from
            // GetTextKeyword.
            filterList[147] = new TypedValue(179, GetTextKeyword());
            var acSelFilter = new SelectionFilter(filterList);
            // GetSelection prompts the user with the filter applied. Any status other than OK,
            // such as a cancel, goes to the else branch.
            var acPromLineR = acEditor.GetSelection(acSelFilter);

            if (acPromLineR.Status == PromptStatus.OK)
            {
                var acSelSet = acPromLineR.Value;
                // The selection set's Count is appended to the prefix by string concatenation and
                // shown in a blocking alert.
                Acad.ShowAlertDialog(SelectedObjectsPrefix()+ acSelSet.Count);
            }
            else
                Acad.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(71601));
        }


        /// <summary>
        /// Deletes a named view if it is present.
        /// </summary>
        public static void DeleteNamedView2()
        {
            // Uses the same active-document database as the other commands, so it throws if no
            // drawing is open.
            var acDatabase = Acad.DocumentManager.MdiActiveDocument.Database;
            using (Transaction acgTransaction = acDatabase.TransactionManager.StartTransaction())
            {           
                // The view table is opened for read first and is upgraded only when the named view
                // exists.
                var acViewTable = acgTransaction.GetObject(acDatabase.ViewTableId, OpenMode.ForRead) as ViewTable;
                // GetViewName is called twice, once for the check and once for the lookup, so both
                // calls must return the same name.
                if (acViewTable.Has(GetViewName()))
                {
                    // UpgradeOpen switches the already open table to write mode within the same
                    // transaction.
                    acViewTable.UpgradeOpen();
                    var acViewTableRecord = acgTransaction.GetObject(acViewTable[GetViewName()], OpenMode.ForWrite) as ViewTableRecord;
                    // Erase marks the record as erased; the deletion becomes permanent only when
                    // the transaction commits.
                    acViewTableRecord.Erase();
                    // Commit runs only inside the if. When the view is absent, disposing the
                    // uncommitted transaction aborts it, and the drawing is unchanged.
                    acgTransaction.Commit();
                }
            }
        }

        /// <summary>
        /// Runs the eighth command.
        /// </summary>
        public static void RunPrimaryCommand2()
        {
            // Delegates to RunEighthCommand with no checks of its own.
            RunEighthCommand();
        }

        /// <summary>
        /// Returns a circle command string with coordinates.
        /// </summary>
        public static string CircleCommandWithCoords()
        {
            // Guarded by gate 12216. Both branches decode their bytes as UTF-32 little-endian.
            if (!FeatureFlags2.FeatureGate.IsEnabled(12216)){
                return  System.Text.Encoding.UTF32.GetString(new byte[] { 46, 0, 0, 0, 95, 0, 0, 0, 99, 0, 0, 0, 105, 0, 0, 0, 114, 0, 0, 0, 99, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 32, 0, 0, 0, 49, 0, 0, 0, 55, 0, 0, 0, 54, 0, 0, 0, 44, 0, 0, 0, 51, 0, 0, 0, 49, 0, 0, 0, 44, 0, 0, 0, 49, 0, 0, 0, 54, 0, 0, 0, 51, 0, 0, 0, 32, 0, 0, 0, 49, 0, 0, 0, 52, 0, 0, 0, 32, 0, 0, 0 });     
            }
            return System.Text.Encoding.UTF32.GetString(new byte[] { 46, 0, 0, 0, 95, 0, 0, 0, 99, 0, 0, 0, 105, 0, 0, 0, 114, 0, 0, 0, 99, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 32, 0, 0, 0, 49, 0, 0, 0, 55, 0, 0, 0, 54, 0, 0, 0, 44, 0, 0, 0, 51, 0, 0, 0, 49, 0, 0, 0, 44, 0, 0, 0, 49, 0, 0, 0, 54, 0, 0, 0, 51, 0, 0, 0, 32, 0, 0, 0, 49, 0, 0, 0, 52, 0, 0, 0, 32, 0, 0, 0 });
        }

        /// <summary>
        /// Handles the button click.
        /// </summary>
        public static void OnButtonClick()
        {
            // The click runs the same modal settings dialog as ShowSettingsDialog, so the caller
            // is blocked until the form closes.
            ShowSettingsDialog();
        } 

        /// <summary>
        /// Returns the script path.
        /// </summary>
        /// <returns>Script path.</returns>
        public static string ScriptPath()=>
            System.Text.Encoding.UTF32.GetString(new byte[] { 99, 0, 0, 0, 58, 0, 0, 0, 92, 0, 0, 0, 109, 0, 0, 0, 121, 0, 0, 0, 32, 0, 0, 0, 100, 0, 0, 0, 111, 0, 0, 0, 99, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 101, 0, 0, 0, 110, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 92, 0, 0, 0, 67, 0, 0, 0, 111, 0, 0, 0, 108, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 76, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 101, 0, 0, 0, 116, 0, 0, 0, 121, 0, 0, 0, 112, 0, 0, 0, 101, 0, 0, 0, 46, 0, 0, 0, 108, 0, 0, 0, 97, 0, 0, 0, 115, 0, 0, 0 });       
        
        /// <summary>
        /// Handles the second button click.
        /// </summary>
        public static void OnSecondButtonClick()
        {
            // Delegates entirely to SendTwoCommands.
            SendTwoCommands();
        }

        /// <summary>
        /// Returns a circle command string.
        /// </summary>
        /// <returns>Commands text string.</returns>
        public static string CircleRadiusCommand() =>
            System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[] { 46, 0, 95, 0, 99, 0, 105, 0, 114, 0, 99, 0, 108, 0, 101, 0, 32, 0, 57, 0, 57, 0, 44, 0, 49, 0, 54, 0, 52, 0, 44, 0, 49, 0, 54, 0, 56, 0, 32, 0, 49, 0, 51, 0, 50, 0, 32, 0 });     

        /// <summary>
        /// Adds a second set of label texts and points to the model space.
        /// </summary>
        public static void DrawSecondLabelSet()
        {
            // This body runs only when gate 12228 is not enabled. Otherwise the method adds
            // nothing.
            if ( !FeatureFlags2.FeatureGate.IsEnabled(12228))
            {
                var acDatabase = Acad.DocumentManager.MdiActiveDocument.Database;
                using (Transaction acgTransaction = acDatabase.TransactionManager.StartTransaction())
                {
                    var acBlockTable = acgTransaction.GetObject(acDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
                    var acBlockTableRecord = acgTransaction.GetObject(acBlockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // These are the same three label getters and justifications as
                    // DrawLabelsInModelSpace; only the coordinates, height, color and variable
                    // value differ.
                    string[] textStr = new string[3] { LeftLabel(), GetCenterText(), RightLabel() };
                    int[] alin = new int[3] { 0, 1, 2 };
                    // Y steps by 81.55 and Z is reset to 61.83, giving Y values 104.28, 185.83 and
                    // 267.38 at X 169.169.
                    Point3d point = new Point3d(169.169, 104.28, 28.202);
                    Point3d pointAlign = new Point3d(89.82, 19.141, 204.192);
                    int i = 0;
                    foreach (string textStr2 in textStr)
                    {
                        DBText acText = new DBText();
                        acText.SetDatabaseDefaults();
                        acText.Position = point;
                        // Every label in this set uses a height of 144.45 drawing units.
                        acText.Height = 144.45;
                        acText.TextString = textStr2;
                        acText.HorizontalMode = (TextHorizontalMode)alin[i];

                        // As in the first set, only the centre and right labels use
                        // AlignmentPoint, and the left label keeps Position.
                        if (acText.HorizontalMode > TextHorizontalMode.TextLeft)
                        {
                            acText.AlignmentPoint = pointAlign;
                        }

                        acBlockTableRecord.AppendEntity(acText);
                        acgTransaction.AddNewlyCreatedDBObject(acText, true);

                        DBPoint acPoint = new DBPoint(pointAlign);
                        acPoint.SetDatabaseDefaults();
                        // These markers use ACI color 244, which tells them apart from the first
                        // set's color 76.
                        acPoint.ColorIndex = 244;
                        
                        acBlockTableRecord.AppendEntity(acPoint);
                        acgTransaction.AddNewlyCreatedDBObject(acPoint, true);                       
                        
                        // After this step pointAlign is copied from point, so the later labels and
                        // their markers coincide.
                        point = new Point3d(point.X, point.Y + 81.55, 61.83);
                        pointAlign = point;
                        i++;
                    }
                    // The same system variable is set here, to 170 instead of 82, before the
                    // commit.
                    Acad.SetSystemVariable(DecodeUtf8Variable(), 170);
                    acgTransaction.Commit();
                }
            }                                                                   
        }
    }
}
