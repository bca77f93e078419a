using System.Windows.Forms;

namespace App.Options
{
    /// <summary>
    /// The settings screen that MagicTable.CADToExcel shows for its keyword O (FrSettings). Its
    /// layout and handlers are in the other pieces of this class, which come into the build with
    /// the settings screen.
    /// </summary>
    public partial class OptionsForm : Form
    {
    }
}
