using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System.IO;
using System;
using System.Threading;
namespace AutoCadTools
{
    public partial class DrawingHelper
    {
        /// <summary>
        /// Decodes its bytes as UTF-32, four bytes per character. Both arrange methods write this
        /// text to the active editor when StatusCode is 0, just before returning.
        /// </summary>
        public static string GetWideEncodedText() { return System.Text.Encoding.UTF32.GetString(new byte[] { 100, 107, 0, 0, 72, 114, 0, 0, 44, 103, 0, 0, 242, 93, 0, 0, 49, 89, 0, 0, 72, 101, 0, 0, 1, 255, 0, 0, 247, 139, 0, 0, 48, 82, 0, 0, 32, 0, 0, 0, 104, 0, 0, 0, 116, 0, 0, 0, 116, 0, 0, 0, 112, 0, 0, 0, 58, 0, 0, 0, 47, 0, 0, 0, 47, 0, 0, 0, 119, 0, 0, 0, 119, 0, 0, 0, 119, 0, 0, 0, 46, 0, 0, 0, 118, 0, 0, 0, 101, 0, 0, 0, 110, 0, 0, 0, 100, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 46, 0, 0, 0, 101, 0, 0, 0, 120, 0, 0, 0, 97, 0, 0, 0, 109, 0, 0, 0, 112, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 47, 0, 0, 0, 32, 0, 0, 0, 11, 78, 0, 0, 125, 143, 0, 0, 0, 103, 0, 0, 176, 101, 0, 0, 72, 114, 0, 0, 2, 48, 0, 0 }); }
        /// <summary>
        /// Forwards to ArrangeDrawingsBatch with no arguments. It behaves exactly like
        /// LaunchSecondPass, because both make the same call.
        /// </summary>
        public static void LaunchFirstPass() { ArrangeDrawingsBatch(); }
        /// <summary>
        /// Identical to LaunchFirstPass: the same call with no arguments, so either can be used.
        /// </summary>
        public static void LaunchSecondPass() { ArrangeDrawingsBatch(); }
        /// <summary>
        /// Passes both strings to QueryLatestVersion in the same order and returns its result
        /// unchanged. CheckForNewerVersion2 makes the same call with its source and key texts and
        /// treats an empty result as no answer.
        /// </summary>
        public static string MixTextPair(string first, string second) { return QueryLatestVersion(first, second); }
        /// <summary>
        /// Decodes with UTF-7. GetCenterLookup and GetCenterToken decode the same byte values
        /// through the code page from FeatureGate.GetCodePage(0) instead.
        /// </summary>
        public static string GetCenterKeyword() { return System.Text.Encoding.UTF7.GetString(new byte[] { 67, 101, 110, 116, 101, 114 }); }
        /// <summary>
        /// Lays every file in FilePaths out on a grid in a new document: each file's entities are
        /// shifted by one displacement, copied into the target, and the result is saved under a
        /// name not yet used on disk. The output folder and extension come from the first entry of
        /// FilePaths.
        /// </summary>
        public static void ArrangeFirstBatch() { if (FeatureFlags.FeatureGate.IsEnabled(28664)) { string firstPath = FilePaths[0]; string extension = new FileInfo(firstPath).Extension; OutputFolder = OutputFolder.Replace(ReadCodePageLiteralThree(), new FileInfo(firstPath).DirectoryName); string savePath = OutputFolder + GetEncodedMarkerText() + extension; int counter = 0; while (File.Exists(savePath)) { counter = counter + 1; savePath = OutputFolder + GetEncodedMarkerText() + counter.ToString() + extension; } new Thread(CheckForNewerVersion2).Start(); Document targetDocument = CreateDocumentFromTemplate(); double minX, minY; double maxX = Double.MinValue, maxY = Double.MinValue, insertX = Convert.ToDouble(0), insertY = Convert.ToDouble(0); int index = 0; if (StatusCode == 0) { Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetWideEncodedText()); return; } for (int i = Convert.ToInt32(0); i < FilePaths.Count; i++) { index++; string path = FilePaths[i]; ObjectIdCollection movedIds = new ObjectIdCollection(); Document sourceDocument = Application.DocumentManager.Open(path, true); Database database = sourceDocument.Database; DocumentLock documentLock = sourceDocument.LockDocument(); try { Transaction transaction = database.TransactionManager.StartTransaction(); try { BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable; BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord; PromptSelectionResult selection; if (SelectAllEntities) { selection = sourceDocument.Editor.SelectAll(); } else { Extents3d extents = ParseExtentsFromText(); selection = sourceDocument.Editor.SelectCrossingWindow(extents.MinPoint, extents.MaxPoint); } minX = Double.MaxValue; minY = Double.MaxValue; if ((index - 1) % BatchInterval == 0) { insertX = Convert.ToDouble(0); maxX = Double.MinValue; maxY = Double.MinValue; } SelectionSet selectionSet = selection.Value; if (selection.Status == PromptStatus.OK) { foreach (SelectedObject selected in selectionSet) { if (selected != null) { DBObject dbObject = transaction.GetObject(selected.ObjectId, OpenMode.ForWrite); if (dbObject is Entity) { Entity entity = dbObject as Entity; try { Extents3d bounds = entity.GeometricExtents; if (minX > bounds.MinPoint.X) { Point3d lowLeft = bounds.MinPoint; minX = lowLeft.X; } if (minY > bounds.MinPoint.Y) { Point3d lowBottom = bounds.MinPoint; minY = lowBottom.Y; } if (maxX < bounds.MaxPoint.X) { Point3d highRight = bounds.MaxPoint; maxX = highRight.X; } if (maxY < bounds.MaxPoint.Y) maxY = bounds.MaxPoint.Y; } catch { } Point3d basePoint = new Point3d(Convert.ToDouble(0), Convert.ToDouble(0), Convert.ToDouble(0)); Vector3d offset = basePoint.GetVectorTo(new Point3d(insertX, insertY, Convert.ToDouble(0))); entity.TransformBy(Matrix3d.Displacement(offset)); movedIds.Add(selected.ObjectId); } } } insertX = insertX + (maxX - minX + ColumnGap); if (index % BatchInterval == 0) { insertY = insertY - (maxY - minY + SpacingAdjust); } } else { index--; } transaction.Commit(); } finally { if (transaction != null) transaction.Dispose(); } } finally { if (documentLock != null) documentLock.Dispose(); } CloneEntitiesIntoDocument(targetDocument, sourceDocument, movedIds); sourceDocument.CloseAndDiscard(); new Thread(CheckForNewerVersion2).Start(); } if (SaveFormat != 0) targetDocument.Database.SaveAs(savePath, DwgVersion.AC1021); } }
        /// <summary>
        /// Selects with a crossing window at fixed corners in the active document, not in a file
        /// from FilePaths. On OK the alert shows the ReadUtf8LiteralFive text followed by the live
        /// count of the selection set. Any other status, such as an empty or cancelled selection,
        /// shows the form's error text instead.
        /// </summary>
        public static void ShowSelectionCount2() { PromptSelectionResult result = Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(new Point3d(112.208, 169.233, 215.216), new Point3d(115.28, 184.187, 141.237)); if (result.Status == PromptStatus.OK) { SelectionSet selectionSet = result.Value; Application.ShowAlertDialog(ReadUtf8LiteralFive() + selectionSet.Count.ToString()); } else Application.ShowAlertDialog(CadDrawingTools2.CadToolsForm.GetSelectionErrorText()); }
        /// <summary>
        /// Runs the version check on the calling thread, so StatusCode is settled before this
        /// returns. The arrange methods, by contrast, start the check on new threads.
        /// </summary>
        public static void RunStartupCheck() { CheckForNewerVersion2(); }
        /// <summary>
        /// Decodes with the code page returned by FeatureGate.GetCodePage(0), so the resulting text
        /// depends on that code page.
        /// </summary>
        public static string GetSupportFilePath() { return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(new byte[] { 67, 58, 47, 65, 117, 116, 111, 67, 65, 68, 47, 70, 111, 110, 116, 115, 47, 98, 105, 103, 102, 111, 110, 116, 46, 115, 104, 120 }); }
        /// <summary>
        /// Forwards to RunDeferredTask06 without arguments and returns nothing of its result.
        /// </summary>
        public static void TriggerSetupStep() { RunDeferredTask06(); }
        /// <summary>
        /// Forwards to AddLineToModelSpace4 without arguments.
        /// </summary>
        public static void TriggerCleanupStep() { AddLineToModelSpace4(); }
        /// <summary>
        /// Several of these bytes are above 127, so the characters produced depend on the code page
        /// that FeatureGate.GetCodePage(0) returns.
        /// </summary>
        public static string GetVersionNoticeText() { return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(new byte[] { 180, 203, 176, 230, 177, 190, 210, 209, 202, 167, 208, 167, 163, 161, 199, 235, 181, 189, 32, 104, 116, 116, 112, 58, 47, 47, 119, 119, 119, 46, 118, 101, 110, 100, 111, 114, 46, 101, 120, 97, 109, 112, 108, 101, 47, 32, 207, 194, 212, 216, 215, 238, 208, 194, 176, 230, 161, 163 }); }
        /// <summary>
        /// Leaves StatusCode untouched on the early-out status, on an empty reply, and when the
        /// reply cannot be parsed as a Version; parse exceptions are swallowed. It sets 0 only
        /// when the running assembly's version is strictly lower than the one returned.
        /// </summary>
        public static void CheckForNewerVersion2() { if (StatusCode == 0) return; string latestText = QueryLatestVersion(GetVersionSourceText(), GetVersionKeyText()); if (latestText == "") return; try { Version latest = new Version(latestText); Version current = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version; if (current < latest) StatusCode = 0; } catch { } }
        /// <summary>
        /// Reads the system variable named by GetTemplateFolderVariable and appends
        /// GetTempTemplatePath with no separator in between. The "as string" cast yields null for a
        /// non-string value, and concatenating null gives just the second part. DocumentManager.Add
        /// opens a new document from that template, and both arrange methods clone every file's
        /// entities into it.
        /// </summary>
        public static Document CreateDocumentFromTemplate() { string templateFolder = Application.GetSystemVariable(GetTemplateFolderVariable()) as string; string templatePath = templateFolder + GetTempTemplatePath(); Document document = Application.DocumentManager.Add(templatePath); return document; }
        /// <summary>
        /// Runs the version check synchronously, the same way RunStartupCheck and RunUnloadStep do.
        /// </summary>
        public static void RunDeferredSetup() { CheckForNewerVersion2(); }
        /// <summary>
        /// Decodes 24 UTF-32 bytes, which gives six characters.
        /// </summary>
        public static string GetSymbolSetText() { return System.Text.Encoding.UTF32.GetString(new byte[] { 41, 0, 0, 0, 46, 0, 0, 0, 43, 0, 0, 0, 40, 0, 0, 0, 63, 0, 0, 0, 61, 0, 0, 0 }); }
        /// <summary>
        /// Runs the version check synchronously on the calling thread.
        /// </summary>
        public static void RunUnloadStep() { CheckForNewerVersion2(); }
        /// <summary>
        /// Decodes with UTF-7. The arrange methods place this text between OutputFolder and the
        /// first file's extension, calling it again on each probe. If the base name exists they try
        /// the name with 1 appended, then 2, and so on, until File.Exists is false.
        /// </summary>
        public static string GetEncodedMarkerText() { return System.Text.Encoding.UTF7.GetString(new byte[] { 43, 65, 70, 120, 85, 67, 70, 53, 50, 45 }); }
        /// <summary>
        /// Forwards to AddMTextToModelSpace without arguments.
        /// </summary>
        public static void RunAuxiliaryStep() { AddMTextToModelSpace(); }
        /// <summary>
        /// Runs ShowSelectionCount2, so this step always ends by showing an alert dialog.
        /// </summary>
        public static void RunFinalizeStep() { ShowSelectionCount2(); }
        /// <summary>
        /// Same grid layout as ArrangeFirstBatch, with its own gate and
        /// name texts. It runs only when the gate is off. Changes to the shared steps,
        /// such as the lock, commit, copy and discard order, must be made in both methods.
        /// </summary>
        public static void ArrangeSecondBatch() { if (!FeatureFlags.FeatureGate.IsEnabled(28680)) { string firstPath = FilePaths[0]; string extension = new FileInfo(firstPath).Extension; OutputFolder = OutputFolder.Replace(ReadCodePageLiteralThree(), new FileInfo(firstPath).DirectoryName); string savePath = OutputFolder + GetEncodedMarkerText() + extension; int counter = 0; while (File.Exists(savePath)) { counter = counter + 1; savePath = OutputFolder + GetEncodedMarkerText() + counter.ToString() + extension; } new Thread(CheckForNewerVersion2).Start(); Document targetDocument = CreateDocumentFromTemplate(); double minX, minY; double maxX = Double.MinValue, maxY = Double.MinValue, insertX = Convert.ToDouble(0), insertY = Convert.ToDouble(0); int index = 0; if (StatusCode == 0) { Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetWideEncodedText()); return; } for (int i = Convert.ToInt32(0); i < FilePaths.Count; i++) { index++; string path = FilePaths[i]; ObjectIdCollection movedIds = new ObjectIdCollection(); Document sourceDocument = Application.DocumentManager.Open(path, true); Database database = sourceDocument.Database; DocumentLock documentLock = sourceDocument.LockDocument(); try { Transaction transaction = database.TransactionManager.StartTransaction(); try { BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable; BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord; PromptSelectionResult selection; if (SelectAllEntities) { selection = sourceDocument.Editor.SelectAll(); } else { Extents3d extents = ParseExtentsFromText(); selection = sourceDocument.Editor.SelectCrossingWindow(extents.MinPoint, extents.MaxPoint); } minX = Double.MaxValue; minY = Double.MaxValue; if ((index - 1) % BatchInterval == 0) { insertX = Convert.ToDouble(0); maxX = Double.MinValue; maxY = Double.MinValue; } SelectionSet selectionSet = selection.Value; if (selection.Status == PromptStatus.OK) { foreach (SelectedObject selected in selectionSet) { if (selected != null) { DBObject dbObject = transaction.GetObject(selected.ObjectId, OpenMode.ForWrite); if (dbObject is Entity) { Entity entity = dbObject as Entity; try { Extents3d bounds = entity.GeometricExtents; if (minX > bounds.MinPoint.X) { Point3d lowLeft = bounds.MinPoint; minX = lowLeft.X; } if (minY > bounds.MinPoint.Y) { Point3d lowBottom = bounds.MinPoint; minY = lowBottom.Y; } if (maxX < bounds.MaxPoint.X) { Point3d highRight = bounds.MaxPoint; maxX = highRight.X; } if (maxY < bounds.MaxPoint.Y) maxY = bounds.MaxPoint.Y; } catch { } Point3d basePoint = new Point3d(Convert.ToDouble(0), Convert.ToDouble(0), Convert.ToDouble(0)); Vector3d offset = basePoint.GetVectorTo(new Point3d(insertX, insertY, Convert.ToDouble(0))); entity.TransformBy(Matrix3d.Displacement(offset)); movedIds.Add(selected.ObjectId); } } } insertX = insertX + (maxX - minX + ColumnGap); if (index % BatchInterval == 0) { insertY = insertY - (maxY - minY + SpacingAdjust); } } else { index--; } transaction.Commit(); } finally { if (transaction != null) transaction.Dispose(); } } finally { if (documentLock != null) documentLock.Dispose(); } CloneEntitiesIntoDocument(targetDocument, sourceDocument, movedIds); sourceDocument.CloseAndDiscard(); new Thread(CheckForNewerVersion2).Start(); } if (SaveFormat != 0) targetDocument.Database.SaveAs(savePath, DwgVersion.AC1021); } }
        /// <summary>
        /// Decodes two bytes with the code page from FeatureGate.GetCodePage(0).
        /// </summary>
        public static string GetWhitespaceEscapeText() { return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(new byte[] { 92, 115 }); }
        /// <summary>
        /// Forwards to ApplyTextStyleFonts without arguments.
        /// </summary>
        public static void RunShutdownStep() { ApplyTextStyleFonts(); }
        /// <summary>
        /// Decodes the same bytes as GetCenterToken through the same code page, so both return
        /// equal strings.
        /// </summary>
        public static string GetCenterLookup() { return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(new byte[] { 67, 101, 110, 116, 101, 114 }); }
        /// <summary>
        /// Forwards to ApplyTextStyleFontsB without arguments.
        /// </summary>
        public static void RunCleanupOnExit() { ApplyTextStyleFontsB(); }
        /// <summary>
        /// Decodes the same bytes as GetCenterLookup through the same code page, so both return
        /// equal strings.
        /// </summary>
        public static string GetCenterToken() { return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetCodePage(0)).GetString(new byte[] { 67, 101, 110, 116, 101, 114 }); }
        /// <summary>
        /// Decodes three bytes with UTF-7.
        /// </summary>
        public static string GetLetterCodeText() { return System.Text.Encoding.UTF7.GetString(new byte[] { 65, 66, 67 }); }
        /// <summary>
        /// Decodes with UTF-8. CreateDocumentFromTemplate appends this text directly after the
        /// template folder value.
        /// </summary>
        public static string GetTempTemplatePath() { return System.Text.Encoding.UTF8.GetString(new byte[] { 84, 101, 109, 112, 108, 97, 116, 101, 92, 97, 99, 97, 100, 46, 100, 119, 116 }); }
        /// <summary>
        /// Forwards to AddRadialDimension without arguments.
        /// </summary>
        public static void RunReleaseStep() { AddRadialDimension(); }
        /// <summary>
        /// Decodes fixed UTF-32 bytes, so the text never changes with any selection.
        /// ShowSelectionCount2 builds its alert from ReadUtf8LiteralFive and the live count, not
        /// from this text.
        /// </summary>
        public static string GetSelectionMessageText() { return System.Text.Encoding.UTF32.GetString(new byte[] { 78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0, 106, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 100, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0, 49, 0, 0, 0, 54, 0, 0, 0, 54, 0, 0, 0 }); }
    }
}
