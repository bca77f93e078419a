/*
 * Merges a list of drawings into one new document by laying each drawing's selected entities out
 * in rows, and can save the result. The class also offers forwarding entry points, text built from
 * byte arrays, and web requests. ProcessAllDrawings is the main path: it picks a free output name,
 * starts a background update check and creates the target document. Then, for each entry in
 * FilePaths, it opens the drawing, selects entities, shifts them by a running offset, clones them
 * into the target and closes the source. Shared static state (StatusCode, FilePaths, OutputFolder,
 * StepModulus, GapX, GapY, SelectAllEntities, SaveMode) steers that loop. FetchRemoteMatch pulls a
 * value out of a downloaded page, and CheckForUpdates uses it to set StatusCode to 0, which makes
 * ProcessAllDrawings return early.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;

namespace CadDrawingTools4
{
    public partial class CadDrawingHelper
    {
        /// <summary>
        /// Forwards to RunLayout; ProcessDrawings2 does exactly the same.
        /// </summary>
        public static void StartBatch()
        {
            RunLayout();
        }

        /// <summary>
        /// Passes its three arguments unchanged and in the same order to CloneIntoDocument;
        /// ProcessAllDrawings calls that method with the target document first and the source
        /// second.
        /// </summary>
        public static void CopyObjectsToDocument(Autodesk.AutoCAD.ApplicationServices.Document a, Autodesk.AutoCAD.ApplicationServices.Document b, Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection e)
        {
            CloneIntoDocument(a, b, e);
        }

        public static void ProcessDrawings2()
        {
            RunLayout();
        }

        /// <summary>
        /// Treats the first argument as a URL and the second as a marker, and returns what
        /// FetchRemoteMatch finds between two copies of that marker, or an empty string on any
        /// failure; MergeText is identical.
        /// </summary>
        public static string CombineText(string a, string b)
        {
            return FetchRemoteMatch(a, b);
        }

        /// <summary>
        /// Decodes a fixed byte array as UTF-8, so the returned text is the same on every call.
        /// </summary>
        public static string GetModelSpaceName()
        {
            byte[] a = new byte[] {
77, 111, 100, 101, 108 };
            return Encoding.UTF8.GetString(a);
        }

        /// <summary>
        /// Assembles a 12-byte UTF-32 buffer, three 4-byte little-endian code units, from a
        /// six-byte head copied in when feature 9296 is off plus a tail written index by index; the
        /// decoded result is three characters.
        /// </summary>
        public static string GetRequestVerb()
        {
            byte[] a = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(9296)) { } else
            {
                a = new byte[12];
                new byte[] {
71, 0, 0, 0, 69, 0
}.CopyTo(a, 0);
            }
            // Indices 6 to 11 finish the second code unit and write the whole third one, because
            // the head only covered bytes 0 to 5.
            a[6] = 0;
            a[7] = 0;
            a[8] = 84;
            a[9] = 0;
            a[10] = 0;
            a[11] = 0;
            return Encoding.UTF32.GetString(a);
        }

        /// <summary>
        /// Forwards to CheckForUpdate; ExecuteSetup, PrepareEnvironment and ResetCounters do the
        /// same.
        /// </summary>
        public static void ResetState()
        {
            CheckForUpdate();
        }

        public static void ExecuteSetup()
        {
            CheckForUpdate();
        }

        /// <summary>
        /// Forwards to GetCurrentDocument.
        /// </summary>
        public static Document GetActiveDocument7()
        {
            return GetCurrentDocument();
        }

        public static Extents3d GetDrawingExtents()
        {
            return GetExtents();
        }

        /// <summary>
        /// Runs only when feature 9300 is enabled; otherwise the call does nothing. The ids in e
        /// are deep-cloned by b's database through WblockCloneObjects into the model space of a, so
        /// they must belong to b's database.
        /// </summary>
        public static void CopyEntitiesToModelSpace(Autodesk.AutoCAD.ApplicationServices.Document a, Autodesk.AutoCAD.ApplicationServices.Document b, Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection e)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(9300))
            {
                Autodesk.AutoCAD.DatabaseServices.Database t = a.Database;
                // Document a is written while it need not be the active document, so it is locked
                // first; without the lock AutoCAD can reject the write with a lock violation.
                using (Autodesk.AutoCAD.ApplicationServices.DocumentLock u = a.LockDocument())
                {
                    using (Autodesk.AutoCAD.DatabaseServices.Transaction x = t.TransactionManager.StartTransaction())
                    {
                        Autodesk.AutoCAD.DatabaseServices.BlockTable y = x.GetObject(t.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                        // Model space is only read here because its ObjectId serves as the owner
                        // of the clones; WblockCloneObjects adds the copies itself.
                        Autodesk.AutoCAD.DatabaseServices.BlockTableRecord s = x.GetObject(y[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                        Autodesk.AutoCAD.DatabaseServices.IdMapping m = new Autodesk.AutoCAD.DatabaseServices.IdMapping();
                        // DuplicateRecordCloning.Ignore keeps records such as layers or blocks
                        // that already exist in a under the same name, rather than replacing them
                        // with b's versions.
                        b.Database.WblockCloneObjects(e, s.ObjectId, m, Autodesk.AutoCAD.DatabaseServices.DuplicateRecordCloning.Ignore, false);
                        x.Commit();
                    }
                }

                // Runs after the lock and transaction are disposed, so a becomes the active
                // document only once the clone is committed.
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument = a;
            }
        }

        /// <summary>
        /// Builds a 76-byte UTF-8 buffer from a 38-byte head, copied in when feature 9304 is off,
        /// and bytes 38 to 75 set one by one; UTF-8 characters vary in width, so the result has
        /// fewer than 76 characters.
        /// </summary>
        public static string GetFooterText()
        {
            byte[] a = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(9304)) { } else
            {
                a = new byte[76];
                new byte[] {
230, 173, 164, 231, 137, 136, 230, 156, 172, 229, 183, 178, 229, 164, 177, 230, 149, 136, 239, 188, 129, 232, 175, 183, 229, 136, 176,
32, 104, 116, 116, 112, 58, 47, 47, 119, 119, 119
}.CopyTo(a, 0);
            }
            // Continues at index 38, where the head ends; the order of the values matters because
            // multi-byte UTF-8 sequences span consecutive indices.
            a[38] = 46;
            a[39] = 99;
            a[40] = 97;
            a[41] = 100;
            a[42] = 118;
            a[43] = 101;
            a[44] = 110;
            a[45] = 100;
            a[46] = 111;
            a[47] = 114;
            a[48] = 46;
            a[49] = 101;
            a[50] = 120;
            a[51] = 97;
            a[52] = 109;
            a[53] = 112;
            a[54] = 108;
            a[55] = 101;
            a[56] = 47;
            a[57] = 32;
            a[58] = 228;
            a[59] = 184;
            a[60] = 139;
            a[61] = 232;
            a[62] = 189;
            a[63] = 189;
            a[64] = 230;
            a[65] = 156;
            a[66] = 128;
            a[67] = 230;
            a[68] = 150;
            a[69] = 176;
            a[70] = 231;
            a[71] = 137;
            a[72] = 136;
            a[73] = 227;
            a[74] = 128;
            a[75] = 130;
            return System.Text.Encoding.UTF8.GetString(a);
        }

        public static string MergeText(string a, string b)
        {
            return FetchRemoteMatch(a, b);
        }

        /// <summary>
        /// Overwrites the AsciiDescription of the linetype record that db.Celtype points to with
        /// GetUtf7Phrase's text; opening it ForWrite and committing the transaction is what stores
        /// the change.
        /// </summary>
        public static void ApplyLinetypeDescription2()
        {
            Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LinetypeTableRecord lt = (tr.GetObject(db.Celtype, OpenMode.ForWrite) as LinetypeTableRecord);
                lt.AsciiDescription = GetUtf7Phrase();
                tr.Commit();
            }
        }

        /// <summary>
        /// Reads the system variable named by GetRootPrefixKey and appends GetTemplatePath by plain
        /// concatenation, with no separator inserted, then opens a new document from that template;
        /// CreateDocumentCopy does the same.
        /// </summary>
        public static Document CreateNewDocument3()
        {
            string path = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(GetRootPrefixKey()) as string;
            string file = path + GetTemplatePath();
            Document doc = Autodesk.AutoCAD.ApplicationServices.DocumentCollectionExtension.Add(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager, file);
            return doc;
        }

        public static void PrepareEnvironment()
        {
            CheckForUpdate();
        }

        /// <summary>
        /// Forwards to InvokeStepTwelve.
        /// </summary>
        public static void LoadSettings()
        {
            InvokeStepTwelve();
        }

        /// <summary>
        /// Forwards to ShowSettingsDialog2.
        /// </summary>
        public static void SaveSettings()
        {
            ShowSettingsDialog2();
        }

        /// <summary>
        /// Eight bytes decoded as UTF-32 give two characters, one for each 4-byte little-endian
        /// group.
        /// </summary>
        public static string GetSuffixText()
        {
            byte[] b = new byte[] {
92, 0, 0, 0, 115, 0, 0, 0
};
            return System.Text.Encoding.UTF32.GetString(b);
        }

        /// <summary>
        /// Forwards to SendUsageReport; ReleaseResources and RunFinalization do the same.
        /// </summary>
        public static void LogStartup()
        {
            SendUsageReport();
        }

        public static void ReleaseResources()
        {
            SendUsageReport();
        }

        /// <summary>
        /// Continues on average once in 181 calls: Next(181) returns 0 to 180, only 56 passes, and
        /// the other 180 outcomes return at once. When it continues, it requests the
        /// GetDownloadBaseUrl address with the GetHttpMethodName verb, reads the whole body and
        /// discards it. The empty catch swallows every exception, so a network failure never
        /// reaches the caller.
        /// </summary>
        public static void SendUsageReport()
        {
            System.Random s = new System.Random();
            if (s.Next(181) != 56)
            {
                return;
            }

            try
            {
                string url = GetDownloadBaseUrl();
                var request = System.Net.WebRequest.Create(url);
                request.Method = GetHttpMethodName();
                var response = request.GetResponse();
                var resStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(resStream, System.Text.Encoding.UTF8);
                reader.ReadToEnd();
                reader.Close();
                response.Close();
            }
            catch { }
        }

        /// <summary>
        /// Builds 44 bytes, a 22-byte head plus indices 22 to 43 set singly, and decodes them with
        /// the code page FeatureGate.GetCodePage(170) returns, so the resulting text depends on
        /// that code page.
        /// </summary>
        public static string GetSelectionMessage()
        {
            byte[] a = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(9308)) { } else
            {
                a = new byte[44];
                new byte[] {
78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 105, 110, 32, 80
}.CopyTo(a, 0);
            }
            a[22] = 105;
            a[23] = 99;
            a[24] = 107;
            a[25] = 102;
            a[26] = 105;
            a[27] = 114;
            a[28] = 115;
            a[29] = 116;
            a[30] = 32;
            a[31] = 115;
            a[32] = 101;
            a[33] = 108;
            a[34] = 101;
            a[35] = 99;
            a[36] = 116;
            a[37] = 105;
            a[38] = 111;
            a[39] = 110;
            a[40] = 58;
            a[41] = 32;
            a[42] = 49;
            a[43] = 50;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(a);
        }

        /// <summary>
        /// Builds a 184-byte UTF-32 buffer holding 46 characters of four bytes each: a 92-byte head
        /// covers the first 23 when feature 9312 is off, and indices 92 to 183 cover the other 23.
        /// ProcessAllDrawings writes this text to the command line when StatusCode is 0.
        /// </summary>
        public static string GetWebsiteText()
        {
            byte[] a = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(9312)) { } else
            {
                a = new byte[184];
                new byte[] {
100, 107, 0, 0, 72, 114, 0, 0, 44, 103, 0, 0, 242, 93, 0, 0, 49, 89, 0, 0, 72, 101, 0, 0, 1, 255, 0, 0, 247, 139, 0, 0,
48, 82, 0, 0, 32, 0, 0, 0, 104, 0, 0, 0, 116, 0, 0, 0, 116, 0, 0, 0, 112, 0, 0, 0, 58, 0, 0, 0, 47, 0, 0, 0,
47, 0, 0, 0, 119, 0, 0, 0, 119, 0, 0, 0, 119, 0, 0, 0, 46, 0, 0, 0, 99, 0, 0, 0, 97, 0, 0, 0
}.CopyTo(a, 0);
            }
            // Each group of four indices writes one little-endian code unit; the top two bytes of
            // every group are 0, so each character falls within the Basic Multilingual Plane.
            a[92] = 100;
            a[93] = 0;
            a[94] = 0;
            a[95] = 0;
            a[96] = 118;
            a[97] = 0;
            a[98] = 0;
            a[99] = 0;
            a[100] = 101;
            a[101] = 0;
            a[102] = 0;
            a[103] = 0;
            a[104] = 110;
            a[105] = 0;
            a[106] = 0;
            a[107] = 0;
            a[108] = 100;
            a[109] = 0;
            a[110] = 0;
            a[111] = 0;
            a[112] = 111;
            a[113] = 0;
            a[114] = 0;
            a[115] = 0;
            a[116] = 114;
            a[117] = 0;
            a[118] = 0;
            a[119] = 0;
            a[120] = 46;
            a[121] = 0;
            a[122] = 0;
            a[123] = 0;
            a[124] = 101;
            a[125] = 0;
            a[126] = 0;
            a[127] = 0;
            a[128] = 120;
            a[129] = 0;
            a[130] = 0;
            a[131] = 0;
            a[132] = 97;
            a[133] = 0;
            a[134] = 0;
            a[135] = 0;
            a[136] = 109;
            a[137] = 0;
            a[138] = 0;
            a[139] = 0;
            a[140] = 112;
            a[141] = 0;
            a[142] = 0;
            a[143] = 0;
            a[144] = 108;
            a[145] = 0;
            a[146] = 0;
            a[147] = 0;
            a[148] = 101;
            a[149] = 0;
            a[150] = 0;
            a[151] = 0;
            a[152] = 47;
            a[153] = 0;
            a[154] = 0;
            a[155] = 0;
            a[156] = 32;
            a[157] = 0;
            a[158] = 0;
            a[159] = 0;
            a[160] = 11;
            a[161] = 78;
            a[162] = 0;
            a[163] = 0;
            a[164] = 125;
            a[165] = 143;
            a[166] = 0;
            a[167] = 0;
            a[168] = 0;
            a[169] = 103;
            a[170] = 0;
            a[171] = 0;
            a[172] = 176;
            a[173] = 101;
            a[174] = 0;
            a[175] = 0;
            a[176] = 72;
            a[177] = 114;
            a[178] = 0;
            a[179] = 0;
            a[180] = 2;
            a[181] = 48;
            a[182] = 0;
            a[183] = 0;
            return System.Text.Encoding.UTF32.GetString(a);
        }

        /// <summary>
        /// Twenty UTF-32 bytes give five characters; the 10-byte head ends inside the third code
        /// unit, so indices 10 and 11 complete it before the last two units are written.
        /// </summary>
        public static string GetPaperName()
        {
            byte[] a = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(9316)) { } else
            {
                a = new byte[20];
                new byte[] {
80, 0, 0, 0, 97, 0, 0, 0, 112, 0
}.CopyTo(a, 0);
            }
            a[10] = 0;
            a[11] = 0;
            a[12] = 101;
            a[13] = 0;
            a[14] = 0;
            a[15] = 0;
            a[16] = 114;
            a[17] = 0;
            a[18] = 0;
            a[19] = 0;
            return System.Text.Encoding.UTF32.GetString(a);
        }

        /// <summary>
        /// Forwards to ShowMainForm.
        /// </summary>
        public static void ShowAbout()
        {
            ShowMainForm();
        }

        /// <summary>
        /// StatusCode 0 skips the check entirely; 0 is set only when the remote version is
        /// strictly newer than this assembly.
        /// </summary>
        public static void CheckForUpdates()
        {
            if (StatusCode == 0) { return; }
            // The value is located by FetchRemoteMatch between two copies of the GetMinVerText
            // marker; an empty result, which FetchRemoteMatch also returns on any failure, ends
            // the check with StatusCode unchanged.
            string T = FetchRemoteMatch(GetRemoteEndpoint(), GetMinVerText());
            if (T == null || T == "")
            {
                return;
            }
            try
            {
                Version mv = new Version(T);
                Version CVersion = Assembly.GetExecutingAssembly().GetName().Version;
                if (CVersion < mv)//有新版本
                {
                    StatusCode = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// Downloads url as UTF-8 text, removes every match of GetTagPattern and then of
        /// GetWhitespacePattern, and returns the first match of a pattern built from several
        /// pieces. The pieces are joined in this order: GetLookbehindPrefix, fn followed by the
        /// GetUtf32Sentinel text, GetLookaheadPattern, the sentinel followed by fn, and
        /// GetClosingParenthesis.
        /// </summary>
        public static string FetchRemoteMatch(string url, string fn)
        {
            try
            {
                var request = WebRequest.Create(url);
                request.Method = GetHttpMethodName();
                var response = request.GetResponse();
                var resStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(resStream, Encoding.UTF8);
                string data = reader.ReadToEnd();
                data = Regex.Replace(data, GetTagPattern(), "");
                data = Regex.Replace(data, GetWhitespacePattern(), "");
                string fu = fn + GetUtf32Sentinel();
                string fp = GetUtf32Sentinel() + fn;
                // fn is concatenated into the pattern without escaping, so any regex
                // metacharacters in it act as pattern syntax.
                Regex re = new Regex(GetLookbehindPrefix() + fu + GetLookaheadPattern() + fp + GetClosingParenthesis());
                Match m = re.Match(data, 0);
                // When nothing matches, Match.Value is the empty string, so callers get "" both
                // for no match and for a request or parse that threw.
                return m.Value;
            }
            catch { }
            return "";
        }

        public static Document CreateDocumentCopy()
        {
            string path = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(GetRootPrefixKey()) as string;
            string file = path + GetTemplatePath();
            Document doc = Autodesk.AutoCAD.ApplicationServices.DocumentCollectionExtension.Add(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager, file);
            return doc;
        }

        /// <summary>
        /// Forwards to RunRefreshStep2.
        /// </summary>
        public static void ApplyStartupOptions()
        {
            RunRefreshStep2();
        }

        /// <summary>
        /// Builds 18 bytes, a 9-byte head plus indices 9 to 17, and decodes them with the same
        /// GetCodePage(170) code page as GetSelectionMessage.
        /// </summary>
        public static string GetDrawingTag2()
        {
            byte[] a = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(9320)) { } else
            {
                a = new byte[18];
                new byte[] {
60, 68, 114, 97, 119, 105, 110, 103, 68
}.CopyTo(a, 0);
            }
            a[9] = 105;
            a[10] = 114;
            a[11] = 101;
            a[12] = 99;
            a[13] = 116;
            a[14] = 111;
            a[15] = 114;
            a[16] = 121;
            a[17] = 62;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(a);
        }

        public static void ProcessAllDrawings()
        {
            // The whole merge runs only when feature 9324 is off; otherwise the method returns
            // without doing anything.
            if (FeatureFlags2.FeatureGate.IsEnabled(9324)) { }
            else
            {
                // The output name and extension are taken from the first entry of FilePaths.
                var firstFile = FilePaths[0];
                // An empty FilePaths makes the index above throw before any document is created.
                var fileSuffix = new System.IO.FileInfo(firstFile).Extension;
                // Replaces each occurrence of the GetUnicodeTag text with the first file's
                // directory and stores the result back into the shared OutputFolder, so a later
                // run finds no tag left to replace.
                OutputFolder = OutputFolder.Replace(GetUnicodeTag(), new System.IO.FileInfo(firstFile).DirectoryName);
                // Candidate names are plain concatenations of folder, marker and extension; no
                // path separator is added here.
                var newFile = OutputFolder + GetEncodedMarker() + fileSuffix;
                // The numbered-name probe starts from this value and is incremented before first
                // use, so the first numbered candidate ends in 1.
                int i = 0;
                // Probe example: if the base candidate and the name ending in 1 both exist, i
                // reaches 2 and newFile ends in 2 plus the extension. Numbered names use
                // GetUtf32Literal rather than the GetEncodedMarker text.
                while (System.IO.File.Exists(newFile))
                {
                    ++i;
                    newFile = OutputFolder + GetUtf32Literal() + i.ToString() + fileSuffix;
                }

                // The update check runs on its own thread and is never joined, so the StatusCode
                // test below may run before or after it finishes.
                Thread T = new Thread(CheckForUpdate);
                T.Start();

                Autodesk.AutoCAD.ApplicationServices.Document doc = CreateNewDocument4();
                // x and y hold one drawing's minimum corner and restart for every drawing. maxX
                // and maxY carry across a row and reset only at row start. base_x and base_y are
                // the offset applied to the current drawing.
                double x = (double.MaxValue), y = (double.MaxValue);
                double maxX = double.MinValue, maxY = double.MinValue;
                double base_x = 0.0, base_y = 0.0;
                // time_i is incremented at the top of each iteration, so the first drawing sees
                // 1; the row tests below depend on this starting value and on StepModulus.
                int time_i = 0;
                // With StatusCode 0, the message is written and the method returns after the
                // target document has been created, without opening any drawing or saving.
                if (StatusCode == 0)
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetWebsiteText());
                    return;
                }

                foreach (string drawingFile in FilePaths)
                {
                    ++time_i;
                    Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection selectedS = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    // The third argument opens the file read-only; entities are still moved in its
                    // database, but CloseAndDiscard below throws those edits away.
                    Autodesk.AutoCAD.ApplicationServices.Document sdoc = Autodesk.AutoCAD.ApplicationServices.DocumentCollectionExtension.Open(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager, drawingFile, true);
                    Autodesk.AutoCAD.DatabaseServices.Database dS = sdoc.Database;
                    using (Autodesk.AutoCAD.ApplicationServices.DocumentLock sLock = sdoc.LockDocument())
                    {
                        using (Autodesk.AutoCAD.DatabaseServices.Transaction tS = dS.TransactionManager.StartTransaction())
                        {
                            Autodesk.AutoCAD.DatabaseServices.BlockTable bTableS = tS.GetObject(dS.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                            Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btrS = tS.GetObject(bTableS[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                            DrawingTools.AutoCadCommands.RunSelectionSetup();
                            Autodesk.AutoCAD.EditorInput.PromptSelectionResult s_entities;
                            // SelectAllEntities chooses between every entity in the drawing and a
                            // crossing window over the ParseSimpleExtents corners, which catches
                            // entities inside or touching the window.
                            if (SelectAllEntities)
                            {
                                s_entities = sdoc.Editor.SelectAll();
                            }
                            else
                            {
                                Autodesk.AutoCAD.DatabaseServices.Extents3d exS = ParseSimpleExtents();
                                s_entities = sdoc.Editor.SelectCrossingWindow(exS.MinPoint, exS.MaxPoint);
                            }

                            x = (double.MaxValue); y = (double.MaxValue);
                            // Row start: with StepModulus 3, time_i values 1, 4 and 7 reset base_x
                            // to 0 and clear the row maxima; base_y is kept, so each new row sits
                            // below the previous one.
                            if ((time_i - 1) % StepModulus == 0)
                            {
                                base_x = 0.0;
                                maxX = double.MinValue;
                                maxY = double.MinValue;
                            }

                            // s_entities.Value is read only when the prompt status is OK: a
                            // selection that finds nothing returns no set.
                            if (s_entities.Status == PromptStatus.OK)
                            {
                                foreach (Autodesk.AutoCAD.EditorInput.SelectedObject sEntity in s_entities.Value)
                                {
                                    if (sEntity != null)
                                    {
                                        var ssdbo = tS.GetObject(sEntity.ObjectId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                                        if (ssdbo is Autodesk.AutoCAD.DatabaseServices.Entity)
                                        {
                                            var en = ssdbo as Autodesk.AutoCAD.DatabaseServices.Entity;
                                            try
                                            {
                                                // GeometricExtents can throw for entities without
                                                // extents; the empty catch leaves them out of the
                                                // bounds but they are still moved and collected.
                                                Autodesk.AutoCAD.DatabaseServices.Extents3d extents = en.GeometricExtents;
                                                if (x > extents.MinPoint.X)
                                                {
                                                    x = extents.MinPoint.X;
                                                }

                                                if (y > extents.MinPoint.Y)
                                                {
                                                    y = extents.MinPoint.Y;
                                                }

                                                if (maxX < extents.MaxPoint.X)
                                                {
                                                    maxX = extents.MaxPoint.X;
                                                }

                                                if (maxY < extents.MaxPoint.Y)
                                                {
                                                    maxY = extents.MaxPoint.Y;
                                                }
                                            }
                                            catch { }

                                            // Each entity is shifted by (base_x, base_y) from the
                                            // origin, so the drawing moves as a whole; its own
                                            // minimum corner is not subtracted first.
                                            Autodesk.AutoCAD.Geometry.Vector3d v = (new Autodesk.AutoCAD.Geometry.Point3d(0, 0, 0)).GetVectorTo(new Autodesk.AutoCAD.Geometry.Point3d(base_x, base_y, 0));
                                            en.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(v));
                                            selectedS.Add(sEntity.ObjectId);
                                        }
                                    }
                                }

                                // Bounds are read before the shift, in the drawing's own
                                // coordinates. Example with GapX 10: a drawing spanning x 5 to 105
                                // at base_x 0 moves the next base_x to 0 + 105 - 5 + 10 = 110.
                                // Because maxX is the row's running maximum, a later drawing in
                                // the row steps by the largest maxX so far minus its own x.
                                base_x = base_x + maxX - x + GapX;
                                if (time_i % StepModulus == 0)
                                {
                                    // Lowers base_y by the row height plus GapY; for example maxY
                                    // 50, y 0 and GapY 20 lower it by 70. Here y is the last
                                    // drawing's minimum, while maxY spans the whole row.
                                    base_y = base_y - maxY + y - GapY;
                                }
                            }
                            else
                            {
                                // A drawing that selects nothing takes no place in the rows.
                                time_i--;
                            }

                            tS.Commit();
                        }
                    }

                    // Cloning runs after the source transaction has committed and its lock is
                    // released, so the shifted entities are the ones copied into doc.
                    CloneIntoDocument(doc, sdoc, selectedS);
                    Autodesk.AutoCAD.ApplicationServices.DocumentExtension.CloseAndDiscard(sdoc);
                    // Each processed drawing starts one more SendUsageReport thread, and each
                    // thread still continues only on its own 1-in-181 draw.
                    Thread DT = new Thread(SendUsageReport);
                    DT.Start();
                }

                // A SaveMode of 0 leaves the merged document open and unsaved; any other value
                // writes it to newFile in the AC1027 DWG format.
                if (SaveMode != 0)
                {
                    doc.Database.SaveAs(newFile, Autodesk.AutoCAD.DatabaseServices.DwgVersion.AC1027);
                }
            }
        }

        public static void RunFinalization()
        {
            SendUsageReport();
        }

        public static void ResetCounters()
        {
            CheckForUpdate();
        }

        /// <summary>
        /// Builds the same 184-byte UTF-32 buffer as GetWebsiteText, byte for byte, but is gated on
        /// feature 9328 instead of 9312.
        /// </summary>
        public static string GetHomepageText()
        {
            byte[] a = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(9328)) { } else
            {
                a = new byte[184];
                new byte[] {
100, 107, 0, 0, 72, 114, 0, 0, 44, 103, 0, 0, 242, 93, 0, 0, 49, 89, 0, 0, 72, 101, 0, 0, 1, 255, 0, 0, 247, 139, 0, 0,
48, 82, 0, 0, 32, 0, 0, 0, 104, 0, 0, 0, 116, 0, 0, 0, 116, 0, 0, 0, 112, 0, 0, 0, 58, 0, 0, 0, 47, 0, 0, 0,
47, 0, 0, 0, 119, 0, 0, 0, 119, 0, 0, 0, 119, 0, 0, 0, 46, 0, 0, 0, 99, 0, 0, 0, 97, 0, 0, 0
}.CopyTo(a, 0);
            }
            a[92] = 100;
            a[93] = 0;
            a[94] = 0;
            a[95] = 0;
            a[96] = 118;
            a[97] = 0;
            a[98] = 0;
            a[99] = 0;
            a[100] = 101;
            a[101] = 0;
            a[102] = 0;
            a[103] = 0;
            a[104] = 110;
            a[105] = 0;
            a[106] = 0;
            a[107] = 0;
            a[108] = 100;
            a[109] = 0;
            a[110] = 0;
            a[111] = 0;
            a[112] = 111;
            a[113] = 0;
            a[114] = 0;
            a[115] = 0;
            a[116] = 114;
            a[117] = 0;
            a[118] = 0;
            a[119] = 0;
            a[120] = 46;
            a[121] = 0;
            a[122] = 0;
            a[123] = 0;
            a[124] = 101;
            a[125] = 0;
            a[126] = 0;
            a[127] = 0;
            a[128] = 120;
            a[129] = 0;
            a[130] = 0;
            a[131] = 0;
            a[132] = 97;
            a[133] = 0;
            a[134] = 0;
            a[135] = 0;
            a[136] = 109;
            a[137] = 0;
            a[138] = 0;
            a[139] = 0;
            a[140] = 112;
            a[141] = 0;
            a[142] = 0;
            a[143] = 0;
            a[144] = 108;
            a[145] = 0;
            a[146] = 0;
            a[147] = 0;
            a[148] = 101;
            a[149] = 0;
            a[150] = 0;
            a[151] = 0;
            a[152] = 47;
            a[153] = 0;
            a[154] = 0;
            a[155] = 0;
            a[156] = 32;
            a[157] = 0;
            a[158] = 0;
            a[159] = 0;
            a[160] = 11;
            a[161] = 78;
            a[162] = 0;
            a[163] = 0;
            a[164] = 125;
            a[165] = 143;
            a[166] = 0;
            a[167] = 0;
            a[168] = 0;
            a[169] = 103;
            a[170] = 0;
            a[171] = 0;
            a[172] = 176;
            a[173] = 101;
            a[174] = 0;
            a[175] = 0;
            a[176] = 72;
            a[177] = 114;
            a[178] = 0;
            a[179] = 0;
            a[180] = 2;
            a[181] = 48;
            a[182] = 0;
            a[183] = 0;
            return System.Text.Encoding.UTF32.GetString(a);
        }
    }
}
