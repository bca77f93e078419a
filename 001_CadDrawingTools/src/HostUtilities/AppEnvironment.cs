/*
 * Small host helpers: a check of the current culture, the folder of the executing assembly, and a
 * file picker.
 */
using System;

namespace HostUtilities
{
    internal static class AppEnvironment
    {
        #region Sys

        internal static bool IsSupportedCulture()
        {
            // Matches the current thread culture name against seven constants with exact,
            // case-sensitive string equality; any other name gives false.
            string s = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            if (s == StringConst.SupportedCulture1 || s == StringConst.SupportedCulture2 || s == StringConst.SupportedCulture3 ||
                s == StringConst.SupportedCulture4 || s == StringConst.SupportedCulture5 || s == StringConst.SupportedCulture6 ||
                s == StringConst.SupportedCulture7)
            {
                return true;
            }
            else return false;
        }

        internal static string GetExecutableFolder()
        {
            string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Keeps the text before the last separator, so the result has no trailing separator.
            // If no separator is found, LastIndexOf returns -1 and Substring throws.
            return path.Substring(0, path.LastIndexOf(StringConst.PathSeparator));
        }

        internal static string BrowseForFile()
        {
            // Returned unchanged when the dialog is cancelled, so callers get an empty string
            // rather than null.
            string path = string.Empty;

            using (System.Windows.Forms.OpenFileDialog OpenDlg = new System.Windows.Forms.OpenFileDialog())
            {
                OpenDlg.InitialDirectory = StringConst.TemplateInitialDirectory;
                OpenDlg.Filter = StringConst.TemplateFileFilter;
                if (OpenDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    path = OpenDlg.FileName;
                }
            }

            return path;
        }

        #endregion
    }
}
