namespace MagicTable.Properties
{
    /// <summary>
    /// The logo the settings screens show, shipped beside their resources as Logo.png.
    /// </summary>
    public partial class Resources
    {
        public static System.Drawing.Bitmap GetLogo()
        {
            return new System.Drawing.Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Configuration.Forms.Logo.png"));
        }
    }
}
