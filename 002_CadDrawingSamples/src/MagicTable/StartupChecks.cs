using System.IO;

namespace MagicTable
{
    /// <summary>Prepares what the command needs before it starts.</summary>
    public static class StartupChecks
    {
        /// <summary>
        /// On the first run the settings file shipped beside the assembly is copied to the user's
        /// application data folder, where the settings screen can change it.
        /// </summary>
        public static void Run()
        {
            string target = SettingsLoader.FilePath;
            if (!File.Exists(target))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                string source = Path.Combine(Path.GetDirectoryName(typeof(StartupChecks).Assembly.Location), SettingsLoader.FileName);
                File.Copy(source, target);
            }
        }
    }
}
