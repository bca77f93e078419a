/*
 * Commands and helpers that act on the active AutoCAD document. They set fonts on the current text
 * style, prompt for a selection filtered by entity type and report how many objects were picked,
 * place three text entities with different justifications next to point markers, import a layer
 * state file, and measure the area of a closed outline picked as five points. Many small helpers
 * build a string by filling a byte array and decoding it with UTF-8, UTF-7, UTF-32 or an encoding
 * chosen by FeatureGate.GetCodePage. Each helper branch is switched by a FeatureGate.IsEnabled id.
 * The Run* methods only forward to these methods or to methods on other DrawingCommands classes.
 */
using System;
using FeatureFlags2;
using System.ComponentModel;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.ServiceModel;
using System.Management;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Web.Services;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices.Filters;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Colors;
using Microsoft.Win32;

public partial class DrawingCommands {
    /// <summary>
    /// Opens the database's current text style for writing, then sets its big-font file name and
    /// its font file name from two helpers on other classes. The changes are saved only when the
    /// transaction commits.
    /// </summary>
    public static void ApplyTextStyleFonts2() {
        Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
            // database.Textstyle is the id of the current text style, so whichever style is
            // current gets edited. ForWrite is needed because both file name properties are
            // assigned.
            Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord textStyle = transaction.GetObject(database.Textstyle, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord;
            textStyle.BigFontFileName = MagicTable13.DrawingCommands.DecodeUtf7Path();
            textStyle.FileName = CadCommands.DrawingCommands.GetFontFilePath();
            // Without this Commit, disposing the transaction at the end of the using block would
            // roll both font assignments back.
            transaction.Commit();
        }
    }

    /// <summary>
    /// Same steps as ApplyTextStyleFonts2, except the big-font file name comes from MagicTable13's
    /// GetFontFilePath2 instead of DecodeUtf7Path. RunAuxiliaryCommand is what calls it.
    /// </summary>
    public static void ApplyAlternateTextStyleFonts() {
        Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
        using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
            Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord textStyle = transaction.GetObject(database.Textstyle, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord;
            textStyle.BigFontFileName = MagicTable13.DrawingCommands.GetFontFilePath2();
            textStyle.FileName = CadCommands.DrawingCommands.GetFontFilePath();
            transaction.Commit();
        }
    }

    /// <summary>
    /// Builds a 172-byte UTF-32 buffer, which decodes to 43 characters at four bytes each. The
    /// bytes come partly from an array initializer and partly from the assignments that follow.
    /// </summary>
    public static string GetPickfirstMessage() {
        byte[] bytes = null;
        if (FeatureGate.IsEnabled(12508)) {

        } else {
            // The initializer holds 86 bytes and fills indices 0 to 85. CopyTo at offset 0 works
            // only because the 172-byte target is larger than the source.
            bytes = new byte[172];
            new byte[] {
                78,
                0,
                0,
                0,
                117,
                0,
                0,
                0,
                109,
                0,
                0,
                0,
                98,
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
                111,
                0,
                0,
                0,
                102,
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
                98,
                0,
                0,
                0,
                106,
                0,
                0,
                0,
                101,
                0,
                0,
                0,
                99,
                0,
                0,
                0,
                116,
                0,
                0,
                0,
                115,
                0,
                0,
                0,
                32,
                0,
                0,
                0,
                105,
                0,
                0,
                0,
                110,
                0,
                0,
                0,
                32,
                0,
                0,
                0,
                80,
                0
            }.CopyTo(bytes, 0);
        }
        // The assignments pick up at index 86. They complete the four-byte group at 84 to 87,
        // which the initializer left half written, and then fill every group through index 171.
        bytes[86] = 0;
        bytes[87] = 0;
        bytes[88] = 105;
        bytes[89] = 0;
        bytes[90] = 0;
        bytes[91] = 0;
        bytes[92] = 99;
        bytes[93] = 0;
        bytes[94] = 0;
        bytes[95] = 0;
        bytes[96] = 107;
        bytes[97] = 0;
        bytes[98] = 0;
        bytes[99] = 0;
        bytes[100] = 102;
        bytes[101] = 0;
        bytes[102] = 0;
        bytes[103] = 0;
        bytes[104] = 105;
        bytes[105] = 0;
        bytes[106] = 0;
        bytes[107] = 0;
        bytes[108] = 114;
        bytes[109] = 0;
        bytes[110] = 0;
        bytes[111] = 0;
        bytes[112] = 115;
        bytes[113] = 0;
        bytes[114] = 0;
        bytes[115] = 0;
        bytes[116] = 116;
        bytes[117] = 0;
        bytes[118] = 0;
        bytes[119] = 0;
        bytes[120] = 32;
        bytes[121] = 0;
        bytes[122] = 0;
        bytes[123] = 0;
        bytes[124] = 115;
        bytes[125] = 0;
        bytes[126] = 0;
        bytes[127] = 0;
        bytes[128] = 101;
        bytes[129] = 0;
        bytes[130] = 0;
        bytes[131] = 0;
        bytes[132] = 108;
        bytes[133] = 0;
        bytes[134] = 0;
        bytes[135] = 0;
        bytes[136] = 101;
        bytes[137] = 0;
        bytes[138] = 0;
        bytes[139] = 0;
        bytes[140] = 99;
        bytes[141] = 0;
        bytes[142] = 0;
        bytes[143] = 0;
        bytes[144] = 116;
        bytes[145] = 0;
        bytes[146] = 0;
        bytes[147] = 0;
        bytes[148] = 105;
        bytes[149] = 0;
        bytes[150] = 0;
        bytes[151] = 0;
        bytes[152] = 111;
        bytes[153] = 0;
        bytes[154] = 0;
        bytes[155] = 0;
        bytes[156] = 110;
        bytes[157] = 0;
        bytes[158] = 0;
        bytes[159] = 0;
        bytes[160] = 58;
        bytes[161] = 0;
        bytes[162] = 0;
        bytes[163] = 0;
        bytes[164] = 32;
        bytes[165] = 0;
        bytes[166] = 0;
        bytes[167] = 0;
        bytes[168] = 56;
        bytes[169] = 0;
        bytes[170] = 0;
        bytes[171] = 0;
        // Encoding.UTF32 reads little-endian code units. Each group of four bytes, with the value
        // in the first byte and zeros after it, becomes one character.
        return System.Text.Encoding.UTF32.GetString(bytes);
    }

    /// <summary>
    /// Prompts for a selection limited to one entity type, whose name comes from
    /// GetCircleEntityName2. It then shows an alert with the prefix from GetObjectsSelectedPrefix
    /// followed by the number of objects picked.
    /// </summary>
    public static void SelectAndReportFirstFilter() {
        Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
        Autodesk.AutoCAD.DatabaseServices.TypedValue[] values = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
        // Group code 0 in a TypedValue filters by entity type name. As a result, GetSelection
        // accepts only entities of the type this string names.
        values[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetCircleEntityName2());
        Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(values);
        // GetSelection waits for the user. Objects that do not match the filter are not added to
        // the set.
        Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.GetSelection(filter);
        if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK) {
            Autodesk.AutoCAD.EditorInput.SelectionSet selection = result.Value;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectsSelectedPrefix() + selection.Count.ToString());
        } else {
            // Any status other than OK lands here, including a cancel and an empty pick. Each such
            // case shows the same fixed text from CadCommands.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
        }
    }

    /// <summary>
    /// Fills a 24-byte UTF-32 buffer, giving six characters. The initializer supplies bytes 0 to
    /// 11, and the assignments supply bytes 12 to 23. SelectAndReportFirstFilter uses the result as
    /// its entity type filter.
    /// </summary>
    public static string GetCircleEntityName2() {
        byte[] bytes = null;
        if (FeatureGate.IsEnabled(12512)) {

        } else {
            bytes = new byte[24];
            new byte[] {
                67,
                0,
                0,
                0,
                73,
                0,
                0,
                0,
                82,
                0,
                0,
                0
            }.CopyTo(bytes, 0);
        }
        // The assignments write the last three four-byte groups, one character per group, with
        // three zero bytes after each value byte.
        bytes[12] = 67;
        bytes[13] = 0;
        bytes[14] = 0;
        bytes[15] = 0;
        bytes[16] = 76;
        bytes[17] = 0;
        bytes[18] = 0;
        bytes[19] = 0;
        bytes[20] = 69;
        bytes[21] = 0;
        bytes[22] = 0;
        bytes[23] = 0;
        return System.Text.Encoding.UTF32.GetString(bytes);
    }

    /// <summary>
    /// Forwards to CreateTextAndPointsColumn.
    /// </summary>
    public static void RunTextCommand() {
        CreateTextAndPointsColumn();
    }

    /// <summary>
    /// Fills four bytes and decodes them as UTF-8. Each value is below 128, so each byte becomes
    /// one character and the result is four characters long.
    /// </summary>
    public static string GetTextEntityName() {
        byte[] bytes = new byte[4];
        bytes[0] = 84;
        bytes[1] = 69;
        bytes[2] = 88;
        bytes[3] = 84;
        return System.Text.Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// Builds the 28-byte prefix that SelectAndReportFirstFilter puts before the selection count.
    /// Bytes 0 to 13 come from the initializer and bytes 14 to 27 from the assignments.
    /// </summary>
    public static string GetObjectsSelectedPrefix() {
        byte[] bytes = null;
        if (FeatureGate.IsEnabled(12516)) {

        } else {
            bytes = new byte[28];
            new byte[] {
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
                101
            }.CopyTo(bytes, 0);
        }
        bytes[14] = 99;
        bytes[15] = 116;
        bytes[16] = 115;
        bytes[17] = 32;
        bytes[18] = 115;
        bytes[19] = 101;
        bytes[20] = 108;
        bytes[21] = 101;
        bytes[22] = 99;
        bytes[23] = 116;
        bytes[24] = 101;
        bytes[25] = 100;
        bytes[26] = 58;
        bytes[27] = 32;
        // UTF-7 maps each directly encoded ASCII byte to one character. These 28 bytes therefore
        // give one character per byte.
        return System.Text.Encoding.UTF7.GetString(bytes);
    }

    /// <summary>
    /// Forwards to SelectAndReportFirstFilter.
    /// </summary>
    public static void RunPrimaryCommand() {
        SelectAndReportFirstFilter();
    }

    /// <summary>
    /// Forwards to SelectAndReportSecondFilter.
    /// </summary>
    public static void RunSecondaryCommand2() {
        SelectAndReportSecondFilter();
    }

    /// <summary>
    /// Fills a 12-byte buffer, six bytes from the initializer and six from assignments, and decodes
    /// it as UTF-8.
    /// </summary>
    public static string GetZoomAllCommand() {
        byte[] bytes = null;
        if (FeatureGate.IsEnabled(12520)) {

        } else {
            bytes = new byte[12];
            new byte[] {
                46,
                95,
                122,
                111,
                111,
                109
            }.CopyTo(bytes, 0);
        }
        bytes[6] = 32;
        bytes[7] = 95;
        bytes[8] = 97;
        bytes[9] = 108;
        bytes[10] = 108;
        bytes[11] = 32;
        return System.Text.Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// Forwards to RunGkfCommand on CadDrawingCommands.DrawingCommands.
    /// </summary>
    public static void RunZoomCommand() {
        CadDrawingCommands.DrawingCommands.RunGkfCommand();
    }

    /// <summary>
    /// Forwards to ApplyAlternateTextStyleFonts.
    /// </summary>
    public static void RunAuxiliaryCommand() {
        ApplyAlternateTextStyleFonts();
    }

    /// <summary>
    /// Follows the same prompt-and-report flow as SelectAndReportFirstFilter. The filter type name
    /// comes from MagicTable13's DecodeUtf32Text, and the count prefix from CadCommands'
    /// GetSelectedCountPrefix.
    /// </summary>
    public static void SelectAndReportSecondFilter() {
        Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
        Autodesk.AutoCAD.DatabaseServices.TypedValue[] values = new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
        values[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, MagicTable13.DrawingCommands.DecodeUtf32Text());
        Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(values);
        Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.GetSelection(filter);
        if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK) {
            Autodesk.AutoCAD.EditorInput.SelectionSet selection = result.Value;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountPrefix() + selection.Count.ToString());
        } else {
            // Any non-OK status, such as a cancel, shows the same fixed text that the first filter
            // command uses.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(CadCommands.DrawingCommands.GetSelectedCountZeroText());
        }
    }

    /// <summary>
    /// Forwards to RunQuattuordecimalAction on CadCommands.DrawingCommands.
    /// </summary>
    public static void RunAlternateCommand() {
        CadCommands.DrawingCommands.RunQuattuordecimalAction();
    }

    /// <summary>
    /// Adds three text entities to model space, one per horizontal mode, each followed by a
    /// coloured point marker. All of it happens in one transaction. When gate 12524 is enabled, the
    /// method does nothing.
    /// </summary>
    public static void CreateTextAndPointsColumn() {
        if (FeatureGate.IsEnabled(12524)) {

        } else {
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                // The block table is only read to look up model space. Model space is opened
                // ForWrite because entities are appended to it.
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                // texts and modes are parallel arrays. modeIndex walks both, so the text at
                // position i gets mode i, and both arrays must keep the same length.
                string[] texts = new string[] {
                    GetLeftJustifyName(),
                    CadCommands.DrawingCommands.GetCenterText(),
                    MagicTable13.DrawingCommands.RightLabel()
                };
                // Cast to TextHorizontalMode, 0, 1 and 2 are TextLeft, TextCenter and TextRight.
                // The three texts therefore cover left, centre and right justification.
                int[] modes = new int[] {
                    0,
                    1,
                    2
                };
                // Trace of the positions: the first text goes at (45.183, 199.32, 178.64). Each
                // later text is 198.132 higher in Y with Z fixed at 14.94, so the next two land at
                // (45.183, 397.452, 14.94) and (45.183, 595.584, 14.94).
                Autodesk.AutoCAD.Geometry.Point3d position = new Autodesk.AutoCAD.Geometry.Point3d(45.183, 199.32, 178.64);
                Autodesk.AutoCAD.Geometry.Point3d alignment = new Autodesk.AutoCAD.Geometry.Point3d(35.48, 150.239, 155.97);
                int modeIndex = 0;
                foreach (string text in texts) {
                    Autodesk.AutoCAD.DatabaseServices.DBText dbText = new Autodesk.AutoCAD.DatabaseServices.DBText();
                    // SetDatabaseDefaults runs first, so layer, colour and style come from the
                    // database. The explicit properties set after it then override those defaults.
                    dbText.SetDatabaseDefaults();
                    dbText.Position = position;
                    dbText.Height = 77.213;
                    dbText.TextString = text;
                    dbText.HorizontalMode = (Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode) modes[modeIndex];
                    // Left-justified text is placed by Position alone. Centre and right modes
                    // anchor at AlignmentPoint, so that point is set only for modes above
                    // TextLeft.
                    if (dbText.HorizontalMode > Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode.TextLeft) {
                        dbText.AlignmentPoint = alignment;
                    }
                    modelSpace.AppendEntity(dbText);
                    // Registering the new entity with the transaction makes it commit or roll back
                    // together with the other entities.
                    transaction.AddNewlyCreatedDBObject(dbText, true);
                    // The marker sits at the current alignment point. On the first pass that is
                    // the separate (35.48, 150.239, 155.97); after that, alignment equals the
                    // text's own position.
                    Autodesk.AutoCAD.DatabaseServices.DBPoint point = new Autodesk.AutoCAD.DatabaseServices.DBPoint(alignment);
                    point.SetDatabaseDefaults();
                    point.ColorIndex = 69;
                    modelSpace.AppendEntity(point);
                    transaction.AddNewlyCreatedDBObject(point, true);
                    position = new Autodesk.AutoCAD.Geometry.Point3d(position.X, position.Y + 198.132, 14.94);
                    // From now on the alignment point follows the new position, so the centre and
                    // right texts anchor exactly where their markers are drawn.
                    alignment = position;
                    modeIndex = modeIndex + 1;
                }
                // Sets the system variable named by GetPointModeName to 250 before commit. That
                // variable controls how the DBPoint markers look.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable(DrawingTools.DrawingCommands.GetPointModeName(), 250);
                transaction.Commit();
            }
        }
    }

    public static void RunDrawingCommand() {
        // Forwards to MagicTable13's RunSixthCommand.
        MagicTable13.DrawingCommands.RunSixthCommand();
    }

    /// <summary>
    /// Fills a 13-byte buffer, seven bytes from the initializer and six from assignments, and
    /// decodes it as UTF-7.
    /// </summary>
    public static string GetLinetypeName() {
        byte[] bytes = null;
        if (FeatureGate.IsEnabled(12528)) {

        } else {
            bytes = new byte[13];
            new byte[] {
                67,
                111,
                108,
                111,
                114,
                76,
                105
            }.CopyTo(bytes, 0);
        }
        bytes[7] = 110;
        bytes[8] = 101;
        bytes[9] = 116;
        bytes[10] = 121;
        bytes[11] = 112;
        bytes[12] = 101;
        return System.Text.Encoding.UTF7.GetString(bytes);
    }

    /// <summary>
    /// Forwards to ImportLayerStateFile2.
    /// </summary>
    public static void RunLoadCommand() {
        ImportLayerStateFile2();
    }

    /// <summary>
    /// Forwards to ApplyTextStyleFonts2.
    /// </summary>
    public static void RunExportCommand() {
        ApplyTextStyleFonts2();
    }

    /// <summary>
    /// Imports a layer state file into the active database's LayerStateManager. The path comes from
    /// MagicTable13's ScriptPath.
    /// </summary>
    public static void ImportLayerStateFile2() {
        Autodesk.AutoCAD.DatabaseServices.LayerStateManager layerStates = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
        string path = MagicTable13.DrawingCommands.ScriptPath();
        // If the file does not exist, the method returns without importing and without any
        // message.
        if (System.IO.File.Exists(path)) {
            try {
                layerStates.ImportLayerState(path);
            }
            catch (System.Exception ex) {
                // Any exception from the import is shown as an alert with its message and is not
                // rethrown, so the calling command carries on normally.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message);
            }
        }
    }

    /// <summary>
    /// Fills a 31-byte buffer, 16 bytes from the initializer and 15 from assignments. It decodes
    /// the buffer with the encoding whose identifier FeatureGate.GetCodePage(170) returns.
    /// </summary>
    public static string GetObjectsSelectedNotice() {
        byte[] bytes = null;
        if (FeatureGate.IsEnabled(12532)) {

        } else {
            bytes = new byte[31];
            new byte[] {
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
                116
            }.CopyTo(bytes, 0);
        }
        bytes[16] = 115;
        bytes[17] = 32;
        bytes[18] = 115;
        bytes[19] = 101;
        bytes[20] = 108;
        bytes[21] = 101;
        bytes[22] = 99;
        bytes[23] = 116;
        bytes[24] = 101;
        bytes[25] = 100;
        bytes[26] = 58;
        bytes[27] = 32;
        bytes[28] = 49;
        bytes[29] = 48;
        bytes[30] = 51;
        // Which characters result depends on that encoding. Bytes above 127 would be read
        // differently from one code page to another.
        return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    /// <summary>
    /// Prompts for five points and shows the area of the closed outline through them. Unlike most
    /// methods here, it runs only when gate 12536 is enabled. Example: picks (0,0), (4,0), (4,3),
    /// (2,5), (0,3) give a shoelace sum of 0+12+14+6+0 = 32, so the alert reports 16.
    /// </summary>
    public static void DrawPolylineAndShowArea() {
        if (FeatureGate.IsEnabled(12536)) {
            Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.Geometry.Point2dCollection points = new Autodesk.AutoCAD.Geometry.Point2dCollection();
            Autodesk.AutoCAD.EditorInput.PromptPointOptions options;
            Autodesk.AutoCAD.EditorInput.PromptPointResult result;
            options = new Autodesk.AutoCAD.EditorInput.PromptPointOptions("");
            // Each prompt text is the value FeatureGate.GetCodePage returns for a fixed id: 302
            // here, then 350, 400, 448 and 498 for the four later points.
            options.Message = FeatureGate.GetCodePage(302);
            result = document.Editor.GetPoint(options);
            // The point is stored before the status is checked. A cancelled first pick still adds
            // an entry, but the Cancel test below then skips the rest of the method.
            points.Add(new Autodesk.AutoCAD.Geometry.Point2d(result.Value.X, result.Value.Y));
            // Only Cancel stops here. Other non-OK statuses go ahead using whatever Value the
            // result holds.
            if (result.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel) {
                // Indices 1 to 4 collect four more points. Together with the first pick, that
                // gives exactly the five points that AddVertexAt reads below.
                for (int index = 1; index <= 4; index++) {
                    int step = index;
                    switch (step) {
                        case 1:
                            options.Message = FeatureGate.GetCodePage(350);
                            break;
                        case 2:
                            options.Message = FeatureGate.GetCodePage(400);
                            break;
                        case 3:
                            options.Message = FeatureGate.GetCodePage(448);
                            break;
                        case 4:
                            options.Message = FeatureGate.GetCodePage(498);
                            break;
                    }
                    options.UseBasePoint = true;
                    // Using the previous pick as the base point draws a rubber-band line from it
                    // while the user picks the next point.
                    options.BasePoint = result.Value;
                    result = document.Editor.GetPoint(options);
                    points.Add(new Autodesk.AutoCAD.Geometry.Point2d(result.Value.X, result.Value.Y));
                    if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel) {
                        // Cancelling at any of the four later prompts ends the method with no
                        // polyline and no alert.
                        return;
                    }
                }
                // The polyline is never appended to the drawing. It exists only to compute Area,
                // and the using block disposes it afterwards.
                using (Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline()) {
                    polyline.AddVertexAt(0, points[0], 0, 0, 0);
                    polyline.AddVertexAt(1, points[1], 0, 0, 0);
                    polyline.AddVertexAt(2, points[2], 0, 0, 0);
                    polyline.AddVertexAt(3, points[3], 0, 0, 0);
                    polyline.AddVertexAt(4, points[4], 0, 0, 0);
                    // Closing the polyline adds the edge from the last vertex back to the first.
                    // Area then covers the whole five-sided outline with straight edges, because
                    // every bulge is 0.
                    polyline.Closed = true;
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(MagicTable13.DrawingCommands.AreaPrefix() + polyline.Area.ToString());
                }
            }
        }
    }

    /// <summary>
    /// Uses the same 13 bytes and the same UTF-7 decoding as GetLinetypeName, under gate 12540.
    /// </summary>
    public static string GetLinetypeNameFallback() {
        byte[] bytes = null;
        if (FeatureGate.IsEnabled(12540)) {

        } else {
            bytes = new byte[13];
            new byte[] {
                67,
                111,
                108,
                111,
                114,
                76,
                105
            }.CopyTo(bytes, 0);
        }
        bytes[7] = 110;
        bytes[8] = 101;
        bytes[9] = 116;
        bytes[10] = 121;
        bytes[11] = 112;
        bytes[12] = 101;
        return System.Text.Encoding.UTF7.GetString(bytes);
    }

    public static void RunCleanupCommand() {
        // Forwards to DeleteNamedView on CadDrawingCommands.DrawingCommands.
        CadDrawingCommands.DrawingCommands.DeleteNamedView();
    }

    /// <summary>
    /// Matches the layout of GetObjectsSelectedNotice for bytes 0 to 27, with different values at
    /// indices 28 to 30. It decodes as UTF-8 instead of through a looked-up code page.
    /// </summary>
    public static string GetObjectsSelectedNoticeB() {
        byte[] bytes = null;
        if (FeatureGate.IsEnabled(12544)) {

        } else {
            bytes = new byte[31];
            new byte[] {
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
                116
            }.CopyTo(bytes, 0);
        }
        bytes[16] = 115;
        bytes[17] = 32;
        bytes[18] = 115;
        bytes[19] = 101;
        bytes[20] = 108;
        bytes[21] = 101;
        bytes[22] = 99;
        bytes[23] = 116;
        bytes[24] = 101;
        bytes[25] = 100;
        bytes[26] = 58;
        bytes[27] = 32;
        bytes[28] = 49;
        bytes[29] = 56;
        bytes[30] = 49;
        return System.Text.Encoding.UTF8.GetString(bytes);
    }

    public static void RunPurgeCommand() {
        // Forwards to DeleteNamedLayerState on PleoTi06ouGjxHuxGn.DrawingCommands.
        PleoTi06ouGjxHuxGn.DrawingCommands.DeleteNamedLayerState();
    }

    /// <summary>
    /// Fills a 16-byte UTF-32 buffer, giving four characters. CreateTextAndPointsColumn uses it as
    /// the first text, which is paired with mode 0.
    /// </summary>
    public static string GetLeftJustifyName() {
        byte[] bytes = null;
        if (FeatureGate.IsEnabled(12548)) {

        } else {
            bytes = new byte[16];
            new byte[] {
                76,
                0,
                0,
                0,
                101,
                0,
                0,
                0
            }.CopyTo(bytes, 0);
        }
        // Bytes 8 to 15 finish the last two four-byte groups that the 8-byte initializer left
        // unwritten.
        bytes[8] = 102;
        bytes[9] = 0;
        bytes[10] = 0;
        bytes[11] = 0;
        bytes[12] = 116;
        bytes[13] = 0;
        bytes[14] = 0;
        bytes[15] = 0;
        return System.Text.Encoding.UTF32.GetString(bytes);
    }

    public static void RunForwardedCommand() {
        // Forwards to MagicTable13's SendTwoCommands.
        MagicTable13.DrawingCommands.SendTwoCommands();
    }

    public static void RunCloseCommand() {
        // Forwards to DrawPolylineAndShowArea.
        DrawPolylineAndShowArea();
    }

    /// <summary>
    /// Fills 26 bytes laid out as a value byte followed by a zero, thirteen times. The initializer
    /// ends partway through a pair, and the assignments continue at index 13. The bytes are decoded
    /// with the encoding for FeatureGate.GetCodePage(52).
    /// </summary>
    public static string GetColorLinetypeLabel() {
        byte[] bytes = null;
        if (FeatureGate.IsEnabled(12552)) {

        } else {
            bytes = new byte[26];
            new byte[] {
                67,
                0,
                111,
                0,
                108,
                0,
                111,
                0,
                114,
                0,
                76,
                0,
                105
            }.CopyTo(bytes, 0);
        }
        bytes[13] = 0;
        bytes[14] = 110;
        bytes[15] = 0;
        bytes[16] = 101;
        bytes[17] = 0;
        bytes[18] = 116;
        bytes[19] = 0;
        bytes[20] = 121;
        bytes[21] = 0;
        bytes[22] = 112;
        bytes[23] = 0;
        bytes[24] = 101;
        bytes[25] = 0;
        return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
    }

    /// <summary>
    /// Fills a 30-byte buffer, 15 bytes from the initializer and 15 from assignments. It decodes
    /// with the same GetCodePage(170) encoding as GetObjectsSelectedNotice.
    /// </summary>
    public static string GetObjectsErasedMessage() {
        byte[] bytes = null;
        if (FeatureGate.IsEnabled(12556)) {

        } else {
            bytes = new byte[30];
            new byte[] {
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
                99
            }.CopyTo(bytes, 0);
        }
        bytes[15] = 116;
        bytes[16] = 115;
        bytes[17] = 32;
        bytes[18] = 115;
        bytes[19] = 101;
        bytes[20] = 108;
        bytes[21] = 101;
        bytes[22] = 99;
        bytes[23] = 116;
        bytes[24] = 101;
        bytes[25] = 100;
        bytes[26] = 58;
        bytes[27] = 32;
        bytes[28] = 55;
        bytes[29] = 52;
        return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
    }

    /// <summary>
    /// Has the same body as DrawPolylineAndShowArea: five prompted points, a temporary closed
    /// polyline and an area alert. Here it is switched by gate 12560, so each command can be
    /// enabled on its own.
    /// </summary>
    public static void DrawPolylineWithVertices() {
        if (FeatureGate.IsEnabled(12560)) {
            Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Autodesk.AutoCAD.Geometry.Point2dCollection points = new Autodesk.AutoCAD.Geometry.Point2dCollection();
            Autodesk.AutoCAD.EditorInput.PromptPointOptions options;
            Autodesk.AutoCAD.EditorInput.PromptPointResult result;
            options = new Autodesk.AutoCAD.EditorInput.PromptPointOptions("");
            options.Message = FeatureGate.GetCodePage(302);
            result = document.Editor.GetPoint(options);
            points.Add(new Autodesk.AutoCAD.Geometry.Point2d(result.Value.X, result.Value.Y));
            if (result.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel) {
                for (int index = 1; index <= 4; index++) {
                    int step = index;
                    switch (step) {
                        case 1:
                            options.Message = FeatureGate.GetCodePage(350);
                            break;
                        case 2:
                            options.Message = FeatureGate.GetCodePage(400);
                            break;
                        case 3:
                            options.Message = FeatureGate.GetCodePage(448);
                            break;
                        case 4:
                            options.Message = FeatureGate.GetCodePage(498);
                            break;
                    }
                    options.UseBasePoint = true;
                    options.BasePoint = result.Value;
                    result = document.Editor.GetPoint(options);
                    // As in DrawPolylineAndShowArea, the point is added before the Cancel check,
                    // so a cancelled pick never reaches the polyline.
                    points.Add(new Autodesk.AutoCAD.Geometry.Point2d(result.Value.X, result.Value.Y));
                    if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel) {
                        return;
                    }
                }
                using (Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline()) {
                    polyline.AddVertexAt(0, points[0], 0, 0, 0);
                    polyline.AddVertexAt(1, points[1], 0, 0, 0);
                    polyline.AddVertexAt(2, points[2], 0, 0, 0);
                    polyline.AddVertexAt(3, points[3], 0, 0, 0);
                    polyline.AddVertexAt(4, points[4], 0, 0, 0);
                    polyline.Closed = true;
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(MagicTable13.DrawingCommands.AreaPrefix() + polyline.Area.ToString());
                }
            }
        }
    }

    public static void RunRedrawCommand() {
        // Forwards to DrawPolylineWithVertices.
        DrawPolylineWithVertices();
    }

    /// <summary>
    /// Fills a 48-byte UTF-32 buffer, giving twelve characters. The initializer supplies the first
    /// 24 bytes and the assignments the last 24.
    /// </summary>
    public static string GetZoomAllCommandText() {
        byte[] bytes = null;
        if (FeatureGate.IsEnabled(12564)) {

        } else {
            bytes = new byte[48];
            new byte[] {
                46,
                0,
                0,
                0,
                95,
                0,
                0,
                0,
                122,
                0,
                0,
                0,
                111,
                0,
                0,
                0,
                111,
                0,
                0,
                0,
                109,
                0,
                0,
                0
            }.CopyTo(bytes, 0);
        }
        bytes[24] = 32;
        bytes[25] = 0;
        bytes[26] = 0;
        bytes[27] = 0;
        bytes[28] = 95;
        bytes[29] = 0;
        bytes[30] = 0;
        bytes[31] = 0;
        bytes[32] = 97;
        bytes[33] = 0;
        bytes[34] = 0;
        bytes[35] = 0;
        bytes[36] = 108;
        bytes[37] = 0;
        bytes[38] = 0;
        bytes[39] = 0;
        bytes[40] = 108;
        bytes[41] = 0;
        bytes[42] = 0;
        bytes[43] = 0;
        bytes[44] = 32;
        bytes[45] = 0;
        bytes[46] = 0;
        bytes[47] = 0;
        // Decodes as little-endian UTF-32, so each four-byte group with its value in the first
        // byte becomes one character.
        return System.Text.Encoding.UTF32.GetString(bytes);
    }
}
