/*
 * Runs a startup check that looks for a file under the roaming application-data folder, sends
 * command strings to the active document and keeps a per-version flag in the registry. It also
 * runs a selection routine that sends picked entities, or the parts of picked blocks and tables,
 * to ProcessEntity. Many small static methods each build one string from a byte array and decode
 * it with UTF-8, UTF-7, UTF-32 or a code page from FeatureGate.GetCodePage, and many of them
 * assemble their bytes only when a FeatureGate check is false. RunStartupCheck and
 * PickAndExplodeEntities take their command, filter and keyword text from these builders, so
 * changing a builder's bytes changes what those routines send or match. The other methods each
 * pass one call straight through to another member.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Microsoft.Win32;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadExcelTools
{
  public partial class CadExcelExporter : IExtensionApplication
  {
    /// <summary>
    /// Finds a file in the application-data folder and, if it exists, sends a command string built
    /// around its path. Then, when force is true or this host version has not run before, it clears
    /// the registry flag, sends a second command string and writes a message. With force false, a
    /// missing file or an already-cleared flag ends the method silently.
    /// </summary>
    public void RunStartupCheck(bool force)
    {
      // A true gate ends the check before any file, registry or command work.
      if (FeatureFlags2.FeatureGate.IsEnabled(23624))
        return;
      string subKeyName = GetRegistryKeyPath();
      string environmentVariable = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + GetAppDataSubfolder();
      // Minor / 156 is integer division, so it adds 0 for any minor below 156 and version is Major
      // as a double. For host version 24.3 this gives 24.0, which is below 67.255 and so selects
      // GetVersionTag.
      double version = Convert.ToDouble(Application.Version.Major + Application.Version.Minor / 156);
      string str2;
      if (version < 67.255)
      {
        str2 = GetVersionTag();
      }
      else
      {
        str2 = GetCodePageText();
      }

      // The chosen file name is joined to the folder with GetBackslash, the same separator that is
      // swapped out below before the path goes into a command string.
      string str3 = environmentVariable + GetBackslash() + str2;
      if (!File.Exists(str3))
      {
        // Only a forced check reports the missing file; the unforced path just returns.
        if (force)
        {
          Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetMenuMissingMessage() + str3 + FeatureFlags2.FeatureGate.GetCodePage(42636) + GetMenuMissingSuffix());
        }
        return;
      }
      string str4 = str3.Replace(GetBackslash(), GetLispPathSeparator());
      string str5 = GetFormatTemplate() + str4 + GetFormatTokenText();
      // Every '%' in the assembled string becomes the character with code 238 before it is sent.
      string str6 = str5.Replace('%', Convert.ToChar(238));
      // Queues the text on the active document with activation on, no wrap-up of an inactive
      // document and no echo.
      Application.DocumentManager.MdiActiveDocument.SendStringToExecute(str6, true, false, false);
      // The value name includes the version computed above, so each host major version keeps its
      // own first-run flag.
      string name = GetFirstRunValuePrefix() + version.ToString();
      // Registry.GetValue returns the default true when the value is absent, so a first run reads
      // true. A stored "False" reads false, and a missing key yields null, which Convert.ToBoolean
      // turns into false.
      bool flag = Convert.ToBoolean(Registry.GetValue(subKeyName, name, true));
      if (!force && !flag)
      {
        return;
      }
      // Storing "False" before the second command means later unforced checks stop at the flag
      // test above.
      Registry.SetValue(subKeyName, name, false.ToString(), RegistryValueKind.String);
      string str7 = GetEncodedLabelFive();
      // Same '%' substitution as before, but with character code 245.
      string str8 = str7.Replace('%', Convert.ToChar(245));
      Application.DocumentManager.MdiActiveDocument.SendStringToExecute(str8, true, false, false);
      Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetWelcomeMessage());
    }

    /// <summary>
    /// Builds 16 bytes, which UTF-32 reads as four little-endian code units of four bytes each,
    /// giving four characters. Array.Resize keeps the first eight bytes and zero-fills up to 16,
    /// and the assignments below fill the third and fourth units.
    /// </summary>
    public static string GetUtf32Text2()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(23628))
      {

      }
      else
      {
        bytes = new byte[]{0X4C, 0X00, 0X00, 0X00, 0X49, 0X00, 0X00, 0X00}
        ;
        Array.Resize(ref bytes, 16);
      }

      bytes[8] = 0X4E;
      bytes[9] = 0X00;
      bytes[10] = 0X00;
      bytes[11] = 0X00;
      bytes[12] = 0X45;
      bytes[13] = 0X00;
      bytes[14] = 0X00;
      bytes[15] = 0X00;
      return Encoding.UTF32.GetString(bytes);
    }


    /// <summary>
    /// Calls to this method, including evaluation of their arguments, are dropped from builds where
    /// DEBUG is not defined.
    /// </summary>
    [Conditional("DEBUG")]
    public void LogDebugMessage(string message)
    {
      LogMessage(message);
    }

    public void ExplodeEntity(DBObject dbObject)
    {
      ProcessEntity(dbObject);
    }

    /// <summary>
    /// LookupTableValue, FormatTableKey and BuildTableKey all return JoinGridText with the same
    /// three arguments, so they give equal results for equal input.
    /// </summary>
    public static string LookupTableValue(Selection.GridCell[,] cells, string rowText, string columnText)
    {
      return JoinGridText(cells, rowText, columnText);
    }

    /// <summary>
    /// Prompts for a filtered selection and sends the picked objects, or their parts, to
    /// ProcessEntity. It returns true only when the user cancels the prompt; an OK selection or any
    /// other status returns false.
    /// </summary>
    public bool PickAndExplodeEntities()
    {
      bool flag = false;
      // Eight filter entries: the group code -4 operators at index 0 and 7 bracket a conditional
      // group, and the six code 0 entries between them each name an entity type.
      TypedValue[] array = new TypedValue[8];
      array.SetValue(new TypedValue(-4, GetUtf7ShortText()), 0);
      array.SetValue(new TypedValue(0, GetLineKeyword()), 1);
      array.SetValue(new TypedValue(0, GetFilterEntityType2()), 2);
      array.SetValue(new TypedValue(0, GetUtf32TextB()), 3);
      array.SetValue(new TypedValue(0, GetMTextKeyword()), 4);
      array.SetValue(new TypedValue(0, GetFilterEntityType5()), 5);
      array.SetValue(new TypedValue(0, GetFilterEntityType6()), 6);
      array.SetValue(new TypedValue(-4, GetEncodedMarkupText()), 7);
      SelectionFilter selFilter = new SelectionFilter(array);
      PromptSelectionOptions promptSelectionOptions = new PromptSelectionOptions();
      // The keyword is added before its display string is read, so both prompt messages end with
      // the keyword list.
      promptSelectionOptions.Keywords.Add(GetOpenMarker(), GetUtf7SymbolText(), MagicTable.Properties.Resources.cteKeywords1);
      string displayString = promptSelectionOptions.Keywords.GetDisplayString(true);
      promptSelectionOptions.MessageForAdding = FeatureFlags2.FeatureGate.GetCodePage(36828) + MagicTable.Properties.Resources.cteKeywords2 + displayString;
      promptSelectionOptions.MessageForRemoval = FeatureFlags2.FeatureGate.GetCodePage(36828) + MagicTable.Properties.Resources.cteKeywords3 + displayString;
      // The handler is attached before GetSelection, so keyword input typed during the prompt
      // reaches OnSelectionTextInput.
      promptSelectionOptions.KeywordInput += OnSelectionTextInput;
      PromptSelectionResult selection = Application.DocumentManager.MdiActiveDocument.Editor.GetSelection(promptSelectionOptions, selFilter);

      Database database = Application.DocumentManager.MdiActiveDocument.Database;
      // The progress meter starts whether or not the selection succeeded.
      Progress.Start(MagicTable.Properties.Resources.cteProgressMeter);
      using (Transaction transaction = database.TransactionManager.StartTransaction())
      {
        // Only an OK selection is processed and committed; any other status leaves the transaction
        // uncommitted.
        if (selection.Status == PromptStatus.OK)
        {
          SelectionSet value = selection.Value;
          // With exactly two objects picked, block references and tables are opened into their
          // parts, and any other kind of object in the pair is skipped. Any other count sends each
          // picked object to ProcessEntity as it is.
          if (value.Count == 2)
          {
            foreach (SelectedObject selectedObject in value)
            {
              if (selectedObject == null) continue;
              DBObject obj = transaction.GetObject(selectedObject.ObjectId, OpenMode.ForRead);
              if (!(obj == null))
              {
                if (obj is BlockReference)
                {
                  BlockReference blockReference = (BlockReference)obj;
                  BlockTableRecord blockTableRecord = (BlockTableRecord)transaction.GetObject(blockReference.BlockTableRecord, OpenMode.ForRead);
                  // Enumerating the block table record yields the ObjectIds of the block
                  // definition's entities, each opened read-only in the same transaction.
                  foreach (ObjectId objectId in blockTableRecord)
                  {
                    DBObject dBObject = transaction.GetObject(objectId, OpenMode.ForRead);
                    if (!(dBObject == null))
                    {
                      ProcessEntity(dBObject);
                    }
                  }
                  continue;
                }
                if (obj is Table)
                {
                  Table table = (Table)obj;
                  DBObjectCollection dBObjectCollection = new DBObjectCollection();
                  // Explode fills the collection with new objects that are not added to the
                  // database, so they are not tracked by the transaction.
                  table.Explode(dBObjectCollection);
                  foreach (DBObject current in dBObjectCollection)
                  {
                    if (!(current == null))
                    {
                      ProcessEntity(current);
                      // A text part is copied into the text table, so it is disposed here; every
                      // other part stays in SelectedObjects for the line grid and is still read.
                      if (current is DBText || current is MText)
                      {
                        current.Dispose();
                      }
                    }
                  }
                }
              }
            }
          }
          else
          {
            foreach (SelectedObject selectedObject2 in value)
            {
              if (selectedObject2 == null) continue;
              DBObject obj2 = transaction.GetObject(selectedObject2.ObjectId, OpenMode.ForRead);
              if (!(obj2 == null))
              {
                ProcessEntity(obj2);
              }
            }
          }
          // Commit comes after all ProcessEntity calls, so the read-only opens stay valid while
          // the entities are processed.
          transaction.Commit();
        }
        else if (selection.Status == PromptStatus.Cancel)
        {
          flag = true;
        }
      }
      return flag;
    }

    /// <summary>
    /// RunPrimaryCommand and the other RunXxxCommand methods each forward one call with no
    /// arguments and no added checks.
    /// </summary>
    public void RunPrimaryCommand()
    {
      RunExportWithProgress();
    }

    public static string GetUtf8ShortText()
    {
      byte[] bytes = new byte[]{0X47, 0X45, 0X54}
      ;
      return Encoding.UTF8.GetString(bytes);
    }


    /// <summary>
    /// The bytes are decoded as UTF-7, where a run of bytes can stand for characters outside ASCII,
    /// so a single byte value cannot be edited as if it were one character.
    /// </summary>
    public static string GetUtf7LongText()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(23632))
      {

      }
      else
      {
        bytes = new byte[]{0X2B, 0X6A, 0X39, 0X6C, 0X54, 0X37, 0X34, 0X44, 0X39, 0X5A, 0X69, 0X39, 0X62, 0X69, 0X59, 0X6A, 0X46, 0X54, 0X67, 0X31, 0X72, 0X59, 0X33, 0X68, 0X75, 0X57, 0X2F, 0X79, 0X42, 0X39, 0X48, 0X61, 0X45, 0X2F, 0X77, 0X79, 0X4C, 0X39, 0X31, 0X49, 0X77, 0X2D, 0X20,
          0X68, 0X74, 0X74, 0X70, 0X3A, 0X2F, 0X2F, 0X77, 0X77, 0X77, 0X2E, 0X76, 0X65, 0X6E, 0X64, 0X6F, 0X72, 0X2E, 0X65, 0X78, 0X61, 0X6D, 0X70, 0X6C, 0X65, 0X2F, 0X20,
          0X2B, 0X54, 0X67, 0X75, 0X50, 0X66, 0X57, 0X63, 0X41, 0X5A, 0X62, 0X43, 0X4C, 0X31, 0X58, 0X55, 0X6F, 0X63, 0X6B, 0X68, 0X62, 0X69, 0X59, 0X6A, 0X46, 0X4D, 0X41, 0X49, 0X2D}
        ;
      }

      return Encoding.UTF7.GetString(bytes);
    }


    public static string GetUtf8NoticeText()
    {
      byte[] bytes = new byte[]{0X4E, 0X6F, 0X74, 0X69, 0X63, 0X65}
      ;
      return Encoding.UTF8.GetString(bytes);
    }


    /// <summary>
    /// Grows the 15 initial bytes to 29, zero-filling indices 15 to 28, which the assignments below
    /// overwrite before UTF-7 decoding.
    /// </summary>
    public static string GetUtf7TagText()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(23636))
      {

      }
      else
      {
        bytes = new byte[]{0X2B, 0X54, 0X35, 0X31, 0X4F, 0X6B, 0X59, 0X39, 0X76, 0X54, 0X76, 0X61, 0X44, 0X33, 0X46}
        ;
        Array.Resize(ref bytes, 29);
      }

      bytes[15] = 0X4E;
      bytes[16] = 0X56;
      bytes[17] = 0X58;
      bytes[18] = 0X66;
      bytes[19] = 0X4A;
      bytes[20] = 0X53;
      bytes[21] = 0X6F;
      bytes[22] = 0X49;
      bytes[23] = 0X39;
      bytes[24] = 0X39;
      bytes[25] = 0X4D;
      bytes[26] = 0X41;
      bytes[27] = 0X49;
      bytes[28] = 0X2D;
      return Encoding.UTF7.GetString(bytes);
    }
    public void RunSecondaryCommand()
    {
      RunGuardedExport();
    }
    /// <summary>
    /// Decodes with the code page returned by GetCodePage(170), the same one used by
    /// GetEncodedUrlB, GetFormatTemplate and GetEncodedMarkupText.
    /// </summary>
    public static string GetEncodedUrlA()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(23640))
      {

      }
      else
      {
        bytes = new byte[]{0X68, 0X74, 0X74, 0X70, 0X3A, 0X2F, 0X2F, 0X73, 0X74, 0X6F, 0X72, 0X65, 0X2D, 0X72, 0X2E, 0X65, 0X78, 0X61, 0X6D, 0X70, 0X6C, 0X65, 0X2F, 0X31, 0X35, 0X39}
        ;
      }

      return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }


    public static string GetEncodedUrlB()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(23644))
      {

      }
      else
      {
        bytes = new byte[]{0X68, 0X74, 0X74, 0X70, 0X3A, 0X2F, 0X2F, 0X73, 0X74, 0X6F, 0X72, 0X65, 0X2D, 0X74, 0X2E, 0X65, 0X78, 0X61, 0X6D, 0X70, 0X6C, 0X65, 0X2F, 0X31, 0X33, 0X32}
        ;
      }

      return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }


    public static string GetUtf8SymbolText()
    {
      byte[] bytes = new byte[]{0X40}
      ;
      return Encoding.UTF8.GetString(bytes);
    }


    /// <summary>
    /// Supplies the opening -4 operator at index 0 of the selection filter.
    /// </summary>
    public static string GetUtf7ShortText()
    {
      byte[] bytes = new byte[]{0X2B, 0X41, 0X44, 0X77, 0X2D, 0X4F, 0X52}
      ;
      return Encoding.UTF7.GetString(bytes);
    }


    /// <summary>
    /// Supplies the text placed before the file path in RunStartupCheck. Its 37 initial bytes are
    /// resized to 74 and indices 37 to 73 are filled below, so the template is complete only after
    /// every assignment has run.
    /// </summary>
    public static string GetFormatTemplate()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(23648))
      {

      }
      else
      {
        bytes = new byte[]{0X28, 0X49, 0X46, 0X20, 0X28, 0X2F, 0X3D, 0X20, 0X28, 0X4D, 0X45, 0X4E, 0X55, 0X47, 0X52, 0X4F, 0X55, 0X50, 0X20, 0X25, 0X59, 0X49, 0X59, 0X55, 0X4E, 0X53, 0X4F, 0X46, 0X54, 0X57, 0X41, 0X52, 0X45, 0X25, 0X29, 0X20, 0X25}
        ;
        Array.Resize(ref bytes, 74);
      }

      bytes[37] = 0X59;
      bytes[38] = 0X49;
      bytes[39] = 0X59;
      bytes[40] = 0X55;
      bytes[41] = 0X4E;
      bytes[42] = 0X53;
      bytes[43] = 0X4F;
      bytes[44] = 0X46;
      bytes[45] = 0X54;
      bytes[46] = 0X57;
      bytes[47] = 0X41;
      bytes[48] = 0X52;
      bytes[49] = 0X45;
      bytes[50] = 0X25;
      bytes[51] = 0X29;
      bytes[52] = 0X20;
      bytes[53] = 0X28;
      bytes[54] = 0X43;
      bytes[55] = 0X4F;
      bytes[56] = 0X4D;
      bytes[57] = 0X4D;
      bytes[58] = 0X41;
      bytes[59] = 0X4E;
      bytes[60] = 0X44;
      bytes[61] = 0X20;
      bytes[62] = 0X25;
      bytes[63] = 0X4D;
      bytes[64] = 0X45;
      bytes[65] = 0X4E;
      bytes[66] = 0X55;
      bytes[67] = 0X4C;
      bytes[68] = 0X4F;
      bytes[69] = 0X41;
      bytes[70] = 0X44;
      bytes[71] = 0X25;
      bytes[72] = 0X20;
      bytes[73] = 0X25;
      return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }


    /// <summary>
    /// GetUtf7TabText and GetUtf8TabText decode the same single byte, one with UTF-7 and the other
    /// with UTF-8.
    /// </summary>
    public static string GetUtf7TabText()
    {
      byte[] bytes = new byte[]{9}
      ;
      return Encoding.UTF7.GetString(bytes);
    }

    /// <summary>
    /// Supplies the entity type at index 3 of the selection filter, using the same 8-to-16-byte
    /// UTF-32 layout as GetUtf32Text2.
    /// </summary>
    public static string GetUtf32TextB()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(23652))
      {

      }
      else
      {
        bytes = new byte[]{0X54, 0X00, 0X00, 0X00, 0X45, 0X00, 0X00, 0X00}
        ;
        Array.Resize(ref bytes, 16);
      }

      bytes[8] = 0X58;
      bytes[9] = 0X00;
      bytes[10] = 0X00;
      bytes[11] = 0X00;
      bytes[12] = 0X54;
      bytes[13] = 0X00;
      bytes[14] = 0X00;
      bytes[15] = 0X00;
      return Encoding.UTF32.GetString(bytes);
    }


    /// <summary>
    /// GetUtf8UrlA and GetUtf8UrlC hold identical bytes and both decode them as UTF-8, so they
    /// return equal strings.
    /// </summary>
    public static string GetUtf8UrlA()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(23656))
      {

      }
      else
      {
        bytes = new byte[]{0X68, 0X74, 0X74, 0X70, 0X3A, 0X2F, 0X2F, 0X77, 0X77, 0X77, 0X2E, 0X76, 0X65, 0X6E, 0X64, 0X6F, 0X72, 0X2E, 0X65, 0X78, 0X61, 0X6D, 0X70, 0X6C, 0X65, 0X2F}
        ;
      }

      return Encoding.UTF8.GetString(bytes);
    }
    public void RunTertiaryCommand()
    {
      CheckActivationState();
    }
    /// <summary>
    /// Returns the result of CheckLicenseCore unchanged.
    /// </summary>
    public bool CheckLicense()
    {
      return CheckLicenseCore();
    }

    public static string GetUtf8UrlB()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(23660))
      {

      }
      else
      {
        bytes = new byte[]{0X68, 0X74, 0X74, 0X70, 0X3A, 0X2F, 0X2F, 0X73, 0X74, 0X6F, 0X72, 0X65, 0X2D, 0X72, 0X2E, 0X65, 0X78, 0X61, 0X6D, 0X70, 0X6C, 0X65, 0X2F, 0X34, 0X37}
        ;
      }

      return Encoding.UTF8.GetString(bytes);
    }

    public static string GetUtf8TabText()
    {
      byte[] bytes = new byte[]{9}
      ;
      return Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// Supplies the local name of the keyword added to the selection prompt in
    /// PickAndExplodeEntities.
    /// </summary>
    public static string GetUtf7SymbolText()
    {
      byte[] bytes = new byte[]{0X4F}
      ;
      return Encoding.UTF7.GetString(bytes);
    }
    public void RunQuaternaryCommand()
    {
      ExportToExcel();
    }
    public void RunQuinaryCommand()
    {
      CopyTableToClipboard();
    }
    public void RunSenaryCommand()
    {
      BuildTable();
    }

    public static string FormatTableKey(Selection.GridCell[,] cells, string rowText, string columnText)
    {
      return JoinGridText(cells, rowText, columnText);
    }


    /// <summary>
    /// Grows six bytes to twelve and fills indices 6 to 11, then decodes with the code page from
    /// GetCodePage(52) rather than the 170 used by the other code-page builders.
    /// </summary>
    public static string GetEncodedInvLabel()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(23664))
      {

      }
      else
      {
        bytes = new byte[]{0X49, 0X00, 0X6E, 0X00, 0X76, 0X00}
        ;
        Array.Resize(ref bytes, 12);
      }

      bytes[6] = 0X52;
      bytes[7] = 0X00;
      bytes[8] = 0X4C;
      bytes[9] = 0X00;
      bytes[10] = 0X43;
      bytes[11] = 0X00;
      return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
    }


    /// <summary>
    /// Supplies the closing -4 operator at index 7 of the selection filter, paired with
    /// GetUtf7ShortText at index 0.
    /// </summary>
    public static string GetEncodedMarkupText()
    {
      byte[] bytes = new byte[]{0X4F, 0X52, 0X3E}
      ;
      return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
    }
    public void RunSeptenaryCommand()
    {
      StartBackgroundWorker();
    }

    /// <summary>
    /// Returns the array produced by EncodeText for the same text.
    /// </summary>
    public static byte[] EncodeToBytes(string text)
    {
      return EncodeText(text);
    }
    public void RunOctonaryCommand()
    {
      RunPostProcess();
    }

    public static string BuildTableKey(Selection.GridCell[,] cells, string rowText, string columnText)
    {
      return JoinGridText(cells, rowText, columnText);
    }

    /// <summary>
    /// Byte for byte the same as GetUtf32Text2 apart from the gate number, so when assembled both
    /// return the same four characters.
    /// </summary>
    public static string GetUtf32LabelB()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(23668))
      {

      }
      else
      {
        bytes = new byte[]{0X4C, 0X00, 0X00, 0X00, 0X49, 0X00, 0X00, 0X00}
        ;
        Array.Resize(ref bytes, 16);
      }

      bytes[8] = 0X4E;
      bytes[9] = 0X00;
      bytes[10] = 0X00;
      bytes[11] = 0X00;
      bytes[12] = 0X45;
      bytes[13] = 0X00;
      bytes[14] = 0X00;
      bytes[15] = 0X00;
      return Encoding.UTF32.GetString(bytes);
    }

    public static string GetUtf8UrlC()
    {
      byte[] bytes = null;
      if (FeatureFlags2.FeatureGate.IsEnabled(23672))
      {

      }
      else
      {
        bytes = new byte[]{0X68, 0X74, 0X74, 0X70, 0X3A, 0X2F, 0X2F, 0X77, 0X77, 0X77, 0X2E, 0X76, 0X65, 0X6E, 0X64, 0X6F, 0X72, 0X2E, 0X65, 0X78, 0X61, 0X6D, 0X70, 0X6C, 0X65, 0X2F}
        ;
      }

      return Encoding.UTF8.GetString(bytes);
    }
    /// <summary>
    /// Forwards to RunStartupTasks; the command's behavior lives entirely in that member.
    /// </summary>
    public void RunNonaryCommand()
    {
      RunStartupTasks();
    }
  }
}
