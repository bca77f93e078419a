/*
 * Static helpers on the main form fall into three groups. Two methods add an entity to the active
 * drawing's model space in a single transaction, each gated by a feature flag. Several methods
 * build strings from byte arrays with UTF-7, UTF-8, UTF-32 or a code page looked up through
 * FeatureFlags2.FeatureGate.GetCodePage. Some methods just forward to polyline setup routines.
 * Several decoders assemble their buffer in two chunks, and the first chunk is written only when a
 * flag is off.
 */
using System;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;

namespace PolylineTools
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        public static void AddRadialDimension2()
        {
            // The dimension is created only when flag 19084 is enabled; otherwise the method
            // returns without opening a transaction.
            if (FeatureFlags2.FeatureGate.IsEnabled(19084)) {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    // Model space must be opened ForWrite because AppendEntity adds a record to
                    // it, while the block table is only read to look up the model space id.
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.RadialDimension radialDimension = new Autodesk.AutoCAD.DatabaseServices.RadialDimension();
                    // Defaults such as layer and colour are applied first so the explicit geometry
                    // and style set below are not overwritten by them.
                    radialDimension.SetDatabaseDefaults();
                    radialDimension.Center = new Autodesk.AutoCAD.Geometry.Point3d(196.137, 210.118, 173.54);
                    radialDimension.ChordPoint = new Autodesk.AutoCAD.Geometry.Point3d(219.154, 154.13, 3.38);
                    radialDimension.LeaderLength = 166.107;
                    // The dimension takes the database's current dimension style rather than a
                    // fixed one.
                    radialDimension.DimensionStyle = database.Dimstyle;
                    modelSpace.AppendEntity(radialDimension);
                    // AppendEntity places the object in model space, and AddNewlyCreatedDBObject
                    // lets the transaction track it so the commit persists it.
                    transaction.AddNewlyCreatedDBObject(radialDimension, true);
                    // Disposing the transaction without this Commit would abort it and discard the
                    // new dimension.
                    transaction.Commit();
                }
            }
        }
        public static string DecodeUtf7Text()
        {
            byte[] bytes = new byte[] { 0x2B, 0x65, 0x47, 0x35, 0x62, 0x6D, 0x67, 0x2D };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static string DecodeUtf8Text()
        {
            byte[] bytes = null;
            // The first chunk is copied only when flag 19088 is off; for example, the 12-byte
            // buffer takes 6 bytes at offset 0 here and 6 more at offset 6 below.
            if (FeatureFlags2.FeatureGate.IsEnabled(19088)) { } else {
                bytes = new byte[12];
                new byte[] { 0xE9, 0x80, 0x89, 0xE5, 0x8F, 0x96, }.CopyTo(bytes, 0);
            }
            new byte[] { 
                0xE6, 0x96, 0x87, 0xE4, 0xBB, 0xB6
            }.CopyTo(bytes, 6);
            // The UTF-8 decoder reads all 12 bytes, so both chunks must be filled for the intended
            // text.
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void InvokeFirstSetupStep()
        {
            AddPolylineToModelSpace4();
        }
        public static void InvokeSecondSetupStep()
        {
            AddSecondPolylineToModelSpace();
        }
        public void RunFormSetupStep()
        {
            LoadSettings();
        }
        public static void InvokeThirdSetupStep()
        {
            AddPolylineToModelSpace6();
        }
        public static string DecodeGreetingText()
        {
            byte[] bytes = null;
            // This uses the same two-chunk layout with flag 19092: a 13-byte buffer, 7 bytes at
            // offset 0 and 6 bytes at offset 7.
            if (FeatureFlags2.FeatureGate.IsEnabled(19092)) { } else {
                bytes = new byte[13];
                new byte[] { 0x48, 0x65, 0x6C, 0x6C, 0x6F, 0x2C, 0x20, }.CopyTo(bytes, 0);
            }
            new byte[] { 
                0x57, 0x6F, 0x72, 0x6C, 0x64, 0x2E
            }.CopyTo(bytes, 7);
            // The code page is not fixed here; GetCodePage(170) supplies it, so the same bytes can
            // decode differently if that mapping changes.
            return System.Text.Encoding.GetEncoding (FeatureFlags2.FeatureGate.GetCodePage (170)).GetString (bytes);
        }
        public static string DecodeLegacyCodePageText()
        {
            byte[] bytes = new byte[] { 0x4C, 0x88, 0xF4, 0x95, 0xDD, 0x8D, 0x3A, 0x00, };
            // The decoded text depends entirely on the code page returned by GetCodePage(52),
            // which DecodeLegacyShortText and DecodeLegacyLabel also use.
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static void InvokeFourthSetupStep()
        {
            // This calls RunPolylineSetup on the MainForm in the CadDrawingTools2 namespace, not
            // on this partial class.
            CadDrawingTools2.MainForm.RunPolylineSetup();
        }
        public static string DecodeUtf32LabelA()
        {
            byte[] bytes = null;
            // Encoding.UTF32 reads little-endian 4-byte units, so this 20-byte buffer (10 bytes
            // plus 10 at offset 10) yields 5 characters.
            if (FeatureFlags2.FeatureGate.IsEnabled(19096)) { } else {
                bytes = new byte[20];
                new byte[] { 0x85, 0x5F, 0x00, 0x00, 0x08, 0x54, 0x00, 0x00, 0x76, 0x5E, }.CopyTo(bytes, 0);
            }
            new byte[] { 
                0x00, 0x00, 0x87, 0x65, 0x00, 0x00, 0xF6, 0x4E, 0x00, 0x00
            }.CopyTo(bytes, 10);
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static string DecodeUtf32LabelB()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(19100)) { } else {
                // This 16-byte buffer is split 8 and 8 and decodes as 4 UTF-32 characters.
                bytes = new byte[16];
                new byte[] { 0x87, 0x65, 0x00, 0x00, 0xF6, 0x4E, 0x00, 0x00, }.CopyTo(bytes, 0);
            }
            new byte[] { 
                0x70, 0x65, 0x00, 0x00, 0xEE, 0x76, 0x00, 0x00
            }.CopyTo(bytes, 8);
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static string DecodeLegacyShortText()
        {
            byte[] bytes = new byte[] { 0x64, 0x00, 0x78, 0x00, 0x66, 0x00, };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static string DecodeLegacyLabel()
        {
            byte[] bytes = new byte[] { 0xCF, 0x6B, 0x4C, 0x88, 0x70, 0x65, 0xEE, 0x76, 0x3A, 0x00 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static string DecodeUtf7Name2()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(19104)) { } else {
                // The 13-byte buffer is filled as 7 bytes at offset 0 and 6 at offset 7, and UTF-7
                // decodes it.
                bytes = new byte[13];
                new byte[] { 0x2B, 0x6B, 0x41, 0x6C, 0x54, 0x31, 0x6D, }.CopyTo(bytes, 0);
            }
            new byte[] { 
                0x57, 0x48, 0x54, 0x76, 0x59, 0x2D
            }.CopyTo(bytes, 7);
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public static void AddCircleWithLinetype()
        {
            // Unlike AddRadialDimension2, this method runs only when its flag, 19108, is disabled.
            if (FeatureFlags2.FeatureGate.IsEnabled(19108)) {} else {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                    Autodesk.AutoCAD.DatabaseServices.LinetypeTable linetypeTable = transaction.GetObject(database.LinetypeTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LinetypeTable;
                    string linetype = BuildUtf7String();
                    // The linetype must exist in the linetype table before the circle can
                    // reference it, so it is loaded from the file named by GetLinetypeFileName
                    // only when missing.
                    if (!linetypeTable.Has(linetype)) {
                        database.LoadLineTypeFile(linetype, GetLinetypeFileName());
                    }
                    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(185.98, 70.21, 176.19);
                    circle.Radius = 241.57;
                    // The circle refers to the linetype by name, which is the same string that was
                    // checked and loaded above.
                    circle.Linetype = linetype;
                    modelSpace.AppendEntity(circle);
                    transaction.AddNewlyCreatedDBObject(circle, true);
                    transaction.Commit();
                }
            }
        }
        public static string DecodeUtf32Value()
        {
            // These 8 bytes form two 4-byte UTF-32 units, so the result has 2 characters.
            byte[] bytes = new byte[] { 0xD6, 0x53, 0x00, 0x00, 0x88, 0x6D, 0x00, 0x00};
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static string DecodeCodePageValue()
        {
            // These 4 bytes are decoded with the code page from GetCodePage(170), the same lookup
            // DecodeGreetingText uses.
            byte[] bytes = new byte[] {  
                0xB1, 0xA3, 0xB4, 0xE6
            };
            return System.Text.Encoding.GetEncoding (FeatureFlags2.FeatureGate.GetCodePage (170)).GetString (bytes);
        }
    }
}
