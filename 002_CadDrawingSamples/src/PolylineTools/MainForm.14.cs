/*
 * Builds a licensed Windows Forms main window that validates its license and fills a shared static
 * path field when the type is first used. DecodeTextBlock turns a fixed UTF-32 byte table into a
 * string, writing the first twenty bytes only when the feature gate check returns false.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using FeatureFlags2;
using Licensing;

namespace PolylineTools
{
    [LicenseProvider(typeof(LicenseKeyProvider))]
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set once, in the static constructor, from DecodeSeventeenthText's result.
        /// </summary>
        public static String RegistryKeyPath;

        public static String DecodeTextBlock()
        {
            Byte[] textBytes = null;
            // Forty bytes at four per UTF-32 character give ten characters, five of which are set
            // in this branch.
            if (!FeatureGate.IsEnabled(0x55FC))
            {
                textBytes = new Byte[40];
                textBytes[0] = 0x52;
                textBytes[1] = 0;
                textBytes[2] = 0;
                textBytes[3] = 0;
                textBytes[4] = 0x56;
                textBytes[5] = 0;
                textBytes[6] = 0;
                textBytes[7] = 0;
                textBytes[8] = 0x5F;
                textBytes[9] = 0;
                textBytes[10] = 0;
                textBytes[11] = 0;
                textBytes[12] = 0x6C;
                textBytes[13] = 0;
                textBytes[14] = 0;
                textBytes[15] = 0;
                textBytes[0x10] = 0x62;
                textBytes[17] = 0;
                textBytes[0x12] = 0;
                textBytes[0x13] = 0;
            }
            textBytes[20] = 0x6c;
            textBytes[0x15] = 0;
            textBytes[0x16] = 0;
            textBytes[0x17] = 0;
            textBytes[0x18] = 0x53;
            textBytes[0x19] = 0;
            textBytes[0x1a] = 0;
            textBytes[0x1b] = 0;
            textBytes[0x1c] = 0x61;
            textBytes[0x1d] = 0;
            textBytes[30] = 0;
            textBytes[0x1f] = 0;
            textBytes[0x20] = 0x76;
            textBytes[0x21] = 0;
            textBytes[0x22] = 0;
            textBytes[0x23] = 0;
            textBytes[0x24] = 0x65;
            textBytes[0x25] = 0;
            textBytes[0x26] = 0;
            textBytes[0x27] = 0;
            // Encoding.UTF32 reads little-endian, so each four-byte group with only its low byte
            // set becomes one character.
            return Encoding.UTF32.GetString(textBytes);
        }

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once before MainForm is first used; if Validate throws, type initialization fails
        /// and no form can be created.
        /// </summary>
        static MainForm()
        {
            LicenseManager.Validate(typeof(MainForm));
            RegistryKeyPath = DecodeSeventeenthText();
        }
    }
}
