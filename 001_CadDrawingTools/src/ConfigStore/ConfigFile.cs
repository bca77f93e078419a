/*
 * Keeps the settings XML in a per-user copy under the application data folder and moves its values
 * into the static AppSettings fields. The static constructor runs once, before the first use of
 * any member. It creates or refreshes that copy from the file beside the executing assembly, then
 * loads it into Document, which GetValue and SetValue share. LoadSettings reads its keys through
 * GetValue and converts each one into a typed AppSettings field. SetValue writes one tag and saves
 * the whole file at once.
 */
using System;
using System.Xml;
using System.IO;
using System.Reflection;

using HostUtilities;
using AppSettings = GeometryConstants.ExportOptions;

namespace ConfigStore
{
    internal static class ConfigFile
    {
        #region Var

        /// <summary>
        /// Shared parsed copy of the per-user file. GetValue and SetValue both query its root
        /// element, and whitespace is preserved so that saving keeps the file layout.
        /// </summary>
        internal static XmlDocument Document;
        internal static string DocumentPath;

        #endregion

        #region Sys

        static ConfigFile()
        {
            Document = new XmlDocument();
            // A null resolver stops the loader from fetching external resources, such as DTDs,
            // that the file refers to.
            Document.XmlResolver = null;
            //Копіювання файлу конфігурації в дані програм
            string sourceFileName = AppEnvironment.GetExecutableFolder() + StringConst.ConfigFileName;
            string destFolderConfig = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringConst.ConfigFolderName;
            string destFileConfig = destFolderConfig + StringConst.ConfigFileName;

            if (!Directory.Exists(destFolderConfig))
            {
                Directory.CreateDirectory(destFolderConfig);
            }
            //Копіювання файлу.Якщо файлу не існує - копіюю завжди. Якщо існує - копіюю тільки тоді, коли версія бібліотеки більша ніж версія файлу конфігурації в даних програм.
            if (!File.Exists(destFileConfig)) //Якщо файлу в даних програм немає, копіюю файл конфігурації
            {
                File.Copy(sourceFileName, destFileConfig);
            }
            else
            {
                // If the stored file cannot be read or the copy fails, the outer catch swallows
                // the error and the existing per-user file is used as it is.
                try
                {
                    Version sourceVersion = Assembly.GetExecutingAssembly().GetName().Version;  //Версія dll бібліотеки 
                    Version destVersion = null;

                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.PreserveWhitespace = true;
                    doc.Load(destFileConfig);
                    XmlNode node = doc.DocumentElement.SelectSingleNode(StringConst.ConfigVersionKey);
                    try
                    {
                        destVersion = new Version(node.InnerText);
                    }
                    catch {
                        // A missing version tag (a null node) or text that is not a version counts
                        // as 1.0, so any assembly newer than 1.0 replaces the file.
                        destVersion = new Version(1, 0);
                    }
                    if (destVersion < sourceVersion)
                    {
                        File.Copy(sourceFileName, destFileConfig, true);
                    }
                }
                catch { }

            }
            DocumentPath = destFileConfig;

            Document.PreserveWhitespace = true;
            // Load throws here if the file is missing or malformed, which fails the type
            // initializer, so every later use of ConfigFile throws TypeInitializationException.
            Document.Load(DocumentPath);
        }

        #endregion

        internal static void LoadSettings()
        {
            AppSettings.CurrentProcessingMode = (AppSettings.ProcessingMode)Convert.ToInt32(GetValue(StringConst.ProcessingModeKey));
            AppSettings.CurrentSegmentMode = (AppSettings.SegmentMode)Convert.ToInt32(GetValue(StringConst.SegmentModeKey));
            AppSettings.CurrentOutputMode = (AppSettings.OutputMode)Convert.ToInt32(GetValue(StringConst.OutputModeKey));

            AppSettings.GroupTolerance = Convert.ToDouble(GetValue(StringConst.GroupToleranceKey));
            AppSettings.AlignmentTolerance = Convert.ToDouble(GetValue(StringConst.AlignmentToleranceKey));
            AppSettings.MinSegmentLength = Convert.ToDouble(GetValue(StringConst.MinSegmentLengthKey));
            AppSettings.TextHeight = Convert.ToDouble(GetValue(StringConst.TextHeightKey));
            AppSettings.TextStyle = GetValue(StringConst.TextStyleKey);
            // The stored format string goes through a text substitution before it is kept.
            AppSettings.NumberFormat = GetValue(StringConst.NumberFormatKey).Replace(StringConst.NumberFormatSearch, StringConst.NumberFormatReplacement);

            AppSettings.CurrentHatchStyle = (AppSettings.HatchStyle)Convert.ToInt32(GetValue(StringConst.HatchStyleKey));
            AppSettings.CurrentLayerKind = (AppSettings.LayerKind)Convert.ToInt32(GetValue(StringConst.LayerKindKey));
            AppSettings.HatchScale = Convert.ToDouble(GetValue(StringConst.HatchScaleKey));
            AppSettings.LayerColor = Convert.ToInt32(GetValue(StringConst.LayerColorKey));

            AppSettings.CurrentPatternKind = (AppSettings.PatternKind)Convert.ToInt32(GetValue(StringConst.PatternKindKey));
            AppSettings.CurrentColorMode = (AppSettings.ColorMode)Convert.ToInt32(GetValue(StringConst.ColorModeKey));

            // Convert.ToBoolean accepts only True or False, in any letter case; other text throws
            // FormatException.
            AppSettings.AddFrame = Convert.ToBoolean(GetValue(StringConst.AddFrameKey));
            AppSettings.MergeCells = Convert.ToBoolean(GetValue(StringConst.MergeCellsKey));
            AppSettings.KeepSource = Convert.ToBoolean(GetValue(StringConst.KeepSourceKey));
        }

        internal static void Reset()
        {

        }

        internal static void SetValue(string tagName, string value)
        {   

            // The tag is an XPath evaluated relative to the root element. An unmatched path
            // returns null, so the next line throws and nothing is saved.
            XmlNode node = Document.DocumentElement.SelectSingleNode(tagName);
            node.InnerText = value;
            // The whole document is saved on every call, so several changes mean several writes to
            // disk.
            Document.Save(DocumentPath);
        }

        internal static string GetValue(string tag)
        {

            // The same null rule applies here. InnerText flattens any child markup into plain
            // text.
            XmlNode node = Document.DocumentElement.SelectSingleNode(tag);
            string value = node.InnerText;
            return value;
        }
    }
}
