/*
 * Helpers for an AutoCAD extension that turn a grid of cells into delimited text, draw borders on
 * an Excel range, and rebuild fixed strings from byte tables through a chosen encoding; most of
 * them check a FeatureGate flag first. Many public methods only forward into members such as
 * RunStartupCheck, InitializeExtension or CheckActivationState. A separate path builds a
 * per-machine byte key from the first network adapter's address. It also compares a stored
 * activation key with text fetched through ForwardTextOne, recording the result in the shared
 * ActivationState field, either inline or on a new thread.
 */
using System;
using System.Text;
using System.Threading;
using System.Net.NetworkInformation;
using System.Web;
using System.Windows.Forms;
using Autodesk;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;

namespace CadExcelTools
{
    public partial class CadExcelExporter : IExtensionApplication
    {
        /// <summary>
        /// Walks the grid row by row using inclusive upper bounds, so a 2x3 grid gives u=1 and x=2.
        /// The row separator e follows every row but the last. Example with b="," and e=";" and
        /// cells [[A,B,C],[D,hidden,F]]: the first row gives "A,B,C;" and the second gives "D,,F",
        /// so the result is "A,B,C;D,,F".
        /// </summary>
        public static string JoinGridText(Selection.GridCell[,] a, string b, string e)
        {
            // With gate 0x57B8 enabled no cell is read and the caller gets an empty string, not
            // null.
            if (FeatureFlags2.FeatureGate.IsEnabled(0x57B8))
                return "";
            string t = "";
            int u = a.GetUpperBound(0);
            int x = a.GetUpperBound(1);
            for (int y = 0; y <= u; y++)
            {
                for (int z = 0; z <= x; z++)
                {
                    // A hidden cell adds only the column separator and skips GetText, even in the
                    // last column, so a row ending in a hidden cell ends with b.
                    if (a[y, z].IsHidden())
                    {
                        t += b;
                        continue;
                    }
                    t = (t + a[y, z].GetText()) + ((z != x) ? b : "");
                }
                t += ((y != u) ? e : "");
            }
            return t;
        }
        /// <summary>
        /// Both flag setters pass their argument on to RunStartupCheck, while the Run* entry points
        /// below always pass false.
        /// </summary>
        public void SetFlagPrimary(bool a)
        {
            RunStartupCheck(a);
        }
        public void SetFlagSecondary(bool a)
        {
            RunStartupCheck(a);
        }

        /// <summary>
        /// Rebuilds a fixed label from its byte table using the encoding for code page
        /// GetCodePage(0xaa); when gate 0x57BC is enabled the table is replaced by null before
        /// decoding.
        /// </summary>
        public static string GetEncodedLabelOne()
        {
            byte[] a = FeatureFlags2.FeatureGate.IsEnabled(0x57BC) ? null : (new byte[] { 213, 226, 191, 201, 196, 220, 202, 199, 176, 178, 215, 176, 178, 187, 213, 253, 200, 183, 181, 188, 214, 194, 181, 196, 163, 172, 199, 235, 181, 189, 32, 104, 116, 116, 112, 58, 47, 47, 119, 119, 119, 46, 118, 101, 110, 100, 111, 114, 46, 101, 120, 97, 109, 112, 108, 101, 47, 32, 207, 194, 212, 216, 215, 238, 208, 194, 202, 212, 211, 195, 176, 230, 176, 178, 215, 176, 161, 163 });
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0xaa)).GetString(a);
        }

        /// <summary>
        /// Both ForwardText methods reach ForwardTextOneCore, ForwardTextTwo by way of
        /// ForwardTextOne; CheckActivationState uses this path to get the text it searches.
        /// </summary>
        public string ForwardTextOne(string a, string b)
        {
            return ForwardTextOneCore(a, b);
        }
        public string ForwardTextTwo(string a, string b)
        {
            return ForwardTextOne(a, b);
        }

        /// <summary>
        /// Builds a per-machine key by passing the adapter address text through EncodeText and
        /// MixBytes with a fixed 16-byte array.
        /// </summary>
        public static byte[] GetMachineKeyBytes()
        {
            string a = "";
            try
            {
                NetworkInterface[] b = NetworkInterface.GetAllNetworkInterfaces();
                // Only the first adapter in the list is used, and PhysicalAddress.ToString writes
                // its bytes as hex digits without separators. Any exception, including one from an
                // empty adapter list, is swallowed and leaves a as the empty string, so a key is
                // still returned.
                a = b[0].GetPhysicalAddress().ToString();
            }
            catch
            {
            }
            return MixBytes(EncodeText(a), new byte[]
            {
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00,
                0x00
            });
        }
        public void InvokeSetupStep()
        {
            RunStartupCheck(false);
        }
        public static string GetEncodedLabelTwo()
        {
            // Same pattern as the first label, but under gate 0x57C0 and decoded with code page
            // GetCodePage(0x34).
            byte[] a = FeatureFlags2.FeatureGate.IsEnabled(0x57C0) ? null : (new byte[] { 37, 0, 41, 0, 41, 0, 32, 0, 40, 0, 80, 0, 82, 0, 73, 0, 78, 0, 67, 0, 41, 0, 32, 0 });
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(a);
        }
        /// <summary>
        /// Has the (sender, UnknownCommandEventArgs) shape of AutoCAD's unknown-command event; the
        /// handling happens in HandleUnknownCommand.
        /// </summary>
        public void OnUnknownCommand2(object a, UnknownCommandEventArgs b)
        {
            HandleUnknownCommand(a, b);
        }

        public static byte[] ConvertTextToBytes(string a)
        {
            return EncodeText(a);
        }
        public static string BytesToHexString(byte[] a)
        {
            // Appends each byte in array order using the format string from GetHexFormat, with no
            // separator; an empty array gives an empty string. BytesToHexStringAlt has the same
            // body.
            StringBuilder b = new StringBuilder();
            foreach (byte e in a)
            {
                b.Append(e.ToString(GetHexFormat()));
            }
            return b.ToString();
        }

        public static string GetEncodedLabelThree()
        {
            byte[] a = FeatureFlags2.FeatureGate.IsEnabled(0x57C4) ? null : (new byte[] { 147, 143, 250, 81, 48, 82, 69, 0, 120, 0, 99, 0, 101, 0, 108, 0, 64, 98, 40, 117, 246, 101, 244, 149 });
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(a);
        }
        public void HandleCommandText(string a)
        {
            LogMessage(a);
        }

        /// <summary>
        /// IExtensionApplication entry point that AutoCAD calls when the assembly loads;
        /// RunInitialLoadStep reaches the same InitializeExtension.
        /// </summary>
        public void Initialize()
        {
            InitializeExtension();
        }
        public static string GetOpenMarker()
        {
            // The open and quote markers, the equals sign, the backslash and the keyword helpers
            // below build their strings with no gate check.
            byte[] a = new byte[] { 79, 0 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(a);
        }

        public void RunStartupTasks()
        {
            RunStartupCheck(false);
        }

        public void RunDeferredTasks()
        {
            // Starts CheckActivationState on its own thread instead of running it inline;
            // RunBackgroundStep does the same.
            StartBackgroundWorker();
        }
        public DrawingTools2.CadDemoCommands GetTableLayout()
        {
            return CreateTableLayout();
        }
        public void RunRefreshStep()
        {
            RefreshLayout();
        }

        public static string GetQuoteMarker()
        {
            byte[] a = new byte[] { 39, 0 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(a);
        }
        public static string GetEncodedLabelFour()
        {
            byte[] a = FeatureFlags2.FeatureGate.IsEnabled(0x57C8) ? null : (new byte[] { 100, 107, 72, 114, 44, 103, 242, 93, 49, 89, 72, 101, 1, 255, 247, 139, 48, 82, 32, 0, 104, 0, 116, 0, 116, 0, 112, 0, 58, 0, 47, 0, 47, 0, 119, 0, 119, 0, 119, 0, 46, 0, 118, 0, 101, 0, 110, 0, 100, 0, 111, 0, 114, 0, 46, 0, 101, 0, 120, 0, 97, 0, 109, 0, 112, 0, 108, 0, 101, 0, 47, 0, 32, 0, 11, 78, 125, 143, 0, 103, 176, 101, 72, 114, 2, 48 });
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(a);
        }
        public static string GetServiceAddress()
        {
            byte[] a = FeatureFlags2.FeatureGate.IsEnabled(0x57CC) ? null : (new byte[] { 104, 116, 116, 112, 58, 47, 47, 98, 108, 111, 103, 46, 118, 101, 110, 100, 111, 114, 46, 101, 120, 97, 109, 112, 108, 101, 47, 115, 47, 98, 108, 111, 103, 46, 104, 116, 109, 108 });
            // Decoded with UTF-7 instead of a code page; in UTF-7 a '+' byte starts a shifted
            // sequence, while other plain ASCII bytes read as themselves.
            return Encoding.UTF7.GetString(a);
        }
        public void RunRegistrationStep()
        {
            CheckActivationState();
        }
        public static string GetHttpMethod()
        {
            byte[] a = new byte[] { 71, 69, 84 };
            return Encoding.UTF7.GetString(a);
        }

        /// <summary>
        /// Acts only when gate 0x57D0 is enabled, which is the reverse of the text helpers, where
        /// an enabled gate skips the work. Inner horizontal and vertical lines get thin continuous
        /// borders and the four outer edges get medium ones, so the range shows as one framed
        /// table. Each border is set through its own interop call.
        /// </summary>
        public void ApplyTableBorders(Microsoft.Office.Interop.Excel.Range a)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(0x57D0))
            {
                a.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                a.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideHorizontal].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                a.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideVertical].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                a.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideVertical].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                a.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                a.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                a.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                a.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeLeft].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                a.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                a.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeRight].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
                a.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                a.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
            }
        }
        public void StartBackgroundWorker()
        {
            // The caller returns as soon as the thread starts, so ActivationState can change after
            // StartBackgroundWorker has already returned.
            new Thread(CheckActivationState).Start();
        }
        public static string GetEncodedLabelFive()
        {
            byte[] a = FeatureFlags2.FeatureGate.IsEnabled(0x57D4) ? null : (new byte[] { 40, 0, 67, 0, 79, 0, 77, 0, 77, 0, 65, 0, 78, 0, 68, 0, 32, 0, 37, 0, 87, 0, 83, 0, 67, 0, 85, 0, 82, 0, 82, 0, 69, 0, 78, 0, 84, 0, 37, 0, 32, 0, 37, 0, 37, 0, 41, 0, 32, 0, 40, 0, 80, 0, 82, 0, 73, 0, 78, 0, 67, 0, 41, 0, 32, 0 });
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(a);
        }

        public void RunPostLoadStep()
        {
            RunStartupCheck(false);
        }
        public static string GetEncodedLabelSix()
        {
            byte[] a = FeatureFlags2.FeatureGate.IsEnabled(0x57D8) ? null : (new byte[] { 44, 0, 0, 0, 32, 0, 0, 0, 69, 0, 0, 0, 114, 0, 0, 0, 114, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 119, 0, 0, 0, 114, 0, 0, 0, 105, 0, 0, 0, 116, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 103, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 110, 0, 0, 0, 32, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 120, 0, 0, 0, 116, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0 });
            // UTF-32 reads every four bytes as one character, so this table and the other UTF32
            // tables below hold four bytes per character.
            return Encoding.UTF32.GetString(a);
        }

        public static string GetFormatTokenText()
        {
            // Same bytes decoded as UTF-8, so each byte below 128 is one character.
            byte[] a = FeatureFlags2.FeatureGate.IsEnabled(0x57DC) ? null : (new byte[] { 37, 41, 41, 32, 40, 80, 82, 73, 78, 67, 41, 32 });
            return Encoding.UTF8.GetString(a);
        }
        public static string BytesToHexStringAlt(byte[] a)
        {
            StringBuilder b = new StringBuilder();
            foreach (byte e in a)
            {
                b.Append(e.ToString(GetHexFormat()));
            }
            return b.ToString();
        }
        public void CheckActivationState()
        {
            // ActivationState is a field shared with the worker thread started by
            // StartBackgroundWorker; once it holds 182 the check does nothing.
            if (ActivationState == 182)
                return;
            string a = ReadActivationKey(GetActivationKeyName());
            // An empty stored key stops the check before any text is fetched, so ActivationState
            // keeps its value.
            if (a == "")
                return;
            string b = ForwardTextOne(GetActivationSource(), GetActivationQuery());
            // string.Contains is an ordinal, case-sensitive substring test, so the stored key must
            // appear verbatim somewhere in the fetched text; if it does not, ActivationState is
            // left as it was.
            if (b.Contains(a))
                ActivationState = 199;
        }
        public static string GetEndpointUrl()
        {
            byte[] a = FeatureFlags2.FeatureGate.IsEnabled(0x57E0) ? null : (new byte[] { 104, 116, 116, 112, 58, 47, 47, 102, 105, 108, 101, 115, 46, 118, 101, 110, 100, 111, 114, 46, 101, 120, 97, 109, 112, 108, 101, 47, 49, 52, 57 });
            return Encoding.UTF7.GetString(a);
        }
        public void RunInitialLoadStep()
        {
            InitializeExtension();
        }
        public static string GetEncodedSourceText()
        {
            byte[] a = FeatureFlags2.FeatureGate.IsEnabled(0x57E4) ? null : (new byte[] { 100, 107, 0, 0, 72, 114, 0, 0, 44, 103, 0, 0, 242, 93, 0, 0, 49, 89, 0, 0, 72, 101, 0, 0, 1, 255, 0, 0, 247, 139, 0, 0, 48, 82, 0, 0, 32, 0, 0, 0, 104, 0, 0, 0, 116, 0, 0, 0, 116, 0, 0, 0, 112, 0, 0, 0, 58, 0, 0, 0, 47, 0, 0, 0, 47, 0, 0, 0, 119, 0, 0, 0, 119, 0, 0, 0, 119, 0, 0, 0, 46, 0, 0, 0, 118, 0, 0, 0, 101, 0, 0, 0, 110, 0, 0, 0, 100, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 46, 0, 0, 0, 101, 0, 0, 0, 120, 0, 0, 0, 97, 0, 0, 0, 109, 0, 0, 0, 112, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 47, 0, 0, 0, 32, 0, 0, 0, 11, 78, 0, 0, 125, 143, 0, 0, 0, 103, 0, 0, 176, 101, 0, 0, 72, 114, 0, 0, 2, 48, 0, 0 });
            return Encoding.UTF32.GetString(a);
        }
        public void RunFinalizeStep2()
        {
            // Terminate is the IExtensionApplication shutdown method; calling it here runs it
            // apart from AutoCAD's own call on unload.
            Terminate();
        }

        /// <summary>
        /// Same joining rules as JoinGridText, but gated by 0x57E8.
        /// </summary>
        public static string JoinGridTextAlt(Selection.GridCell[,] a, string b, string e)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(0x57E8))
                return "";
            string t = "";
            int u = a.GetUpperBound(0);
            int x = a.GetUpperBound(1);
            for (int y = 0; y <= u; y++)
            {
                for (int z = 0; z <= x; z++)
                {
                    if (a[y, z].IsHidden())
                    {
                        t += b;
                        continue;
                    }
                    t = (t + a[y, z].GetText()) + ((z != x) ? b : "");
                }
                t += ((y != u) ? e : "");
            }
            return t;
        }
        public static string GetEqualsSign()
        {
            byte[] a = new byte[] { 61 };
            return Encoding.UTF8.GetString(a);
        }
        public static string GetBackslash()
        {
            byte[] a = new byte[] { 92, 0 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0x34)).GetString(a);
        }

        /// <summary>
        /// Keeps only 0-9, a-f and A-F in their original order and case and drops everything else;
        /// "00-1A-2b" becomes "001A2b", and text with no hex digits gives an empty string.
        /// </summary>
        public static string FilterHexDigits(string a)
        {
            StringBuilder b = new StringBuilder();
            string t = a;
            for (int u = 0; u < t.Length; u++)
            {
                char e = t[u];
                if (e >= '0' && e <= '9' || (e >= 'a' && e <= 'f' || e >= 'A' && e <= 'F'))
                {
                    b.Append(e);
                }
            }
            return b.ToString();
        }
        public static string GetEncodedLabelSeven()
        {
            byte[] a = FeatureFlags2.FeatureGate.IsEnabled(0x57EC) ? null : (new byte[] { 71, 0, 0, 0, 69, 0, 0, 0, 84, 0, 0, 0 });
            return Encoding.UTF32.GetString(a);
        }
        /// <summary>
        /// RunValidationStep and RunRegistrationStep run the activation check inline on the calling
        /// thread, unlike RunBackgroundStep.
        /// </summary>
        public void RunValidationStep()
        {
            CheckActivationState();
        }
        public void RunBackgroundStep()
        {
            StartBackgroundWorker();
        }

        public static string GetEncodedSuffixText()
        {
            byte[] a = new byte[] { 43, 65, 70, 119, 45, 115 };
            return Encoding.UTF7.GetString(a);
        }
        public static string GetLineKeyword()
        {
            byte[] a = new byte[] { 76, 73, 78, 69 };
            return Encoding.UTF8.GetString(a);
        }
        public static string GetMTextKeyword()
        {
            byte[] a = new byte[] { 77, 84, 69, 88, 84 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(0xaa)).GetString(a);
        }
    }
}
