/*
 * Static helpers on the form fall into three groups. Some open a transaction on the active
 * document's database, change the layer table or model space, and commit. Some decode fixed byte
 * arrays with UTF-8, UTF-32 or a code page chosen through FeatureGate.GetCodePage. The rest are
 * parameterless wrappers that forward to other routines. Two methods check FeatureGate.IsEnabled
 * first, so the gate decides what they do, and no method keeps state between calls.
 */
namespace PolylineTools
{
    using System.Text;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Copies an existing layer under a new name. The source record is found by the name from
        /// GetLayerName, cloned, renamed and added as a separate layer, and the source itself is
        /// left unchanged.
        /// </summary>
        public static void CreateLayer()
        {
            Autodesk.AutoCAD.DatabaseServices.Database workingDatabase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = workingDatabase.TransactionManager.StartTransaction())
            {
                // The table is opened for write because the cloned record is added to it below.
                Autodesk.AutoCAD.DatabaseServices.LayerTable layers = trans.GetObject(workingDatabase.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
                // The name lookup needs that layer to exist. Clone gives a detached copy carrying
                // the source layer's settings, so the source only needs to be opened for read.
                Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord = ((Autodesk.AutoCAD.Runtime.RXObject) trans.GetObject(layers[CadDrawingTools4.CadDrawingHelper.GetLayerName()], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false)).Clone() as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
                layerTableRecord.Name = FeatureFlags2.FeatureGate.GetCodePage(0xa624);
                layers.Add(layerTableRecord);
                // The new record is registered with the transaction after Add so that it is saved
                // together with the table change.
                trans.AddNewlyCreatedDBObject(layerTableRecord, true);
                // Without Commit, disposing the transaction discards the new layer.
                trans.Commit();
            }
        }

        public static void InvokeLayerCommand()
        {
            CreateLayer();
        }

        public static void AddRadialDimension5()
        {
            // When the gate is off, the method returns without touching the drawing.
            if (FeatureFlags2.FeatureGate.IsEnabled(0x4a08))
            {
                Autodesk.AutoCAD.DatabaseServices.Database workingDatabase = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction trans = workingDatabase.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt = trans.GetObject(workingDatabase.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead, false) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord space = trans.GetObject(bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite, false) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.RadialDimension dimension = new Autodesk.AutoCAD.DatabaseServices.RadialDimension();
                    // Defaults are applied first so they do not overwrite the geometry and style
                    // set next.
                    dimension.SetDatabaseDefaults();
                    dimension.Center = new Autodesk.AutoCAD.Geometry.Point3d(90.21, 211.139, 30.1);
                    dimension.ChordPoint = new Autodesk.AutoCAD.Geometry.Point3d(18.104, 151.103, 98.129);
                    dimension.LeaderLength = 51.146;
                    // Uses the drawing's current dimension style rather than a fixed one.
                    dimension.DimensionStyle = workingDatabase.Dimstyle;
                    // The entity is appended to model space and then registered with the
                    // transaction so that Commit saves it.
                    space.AppendEntity(dimension);
                    trans.AddNewlyCreatedDBObject(dimension, true);
                    trans.Commit();
                }
            }
        }

        public static string GetServiceAddress()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(0x4a0c))
            {
            }
            else
            {
                // Only this branch fills the array, with 29 bytes. The assignments below rewrite
                // indexes 15 to 28 before the whole array is read as UTF-8.
                bytes = new byte[] { 
                    0x68, 0x74, 0x74, 0x70, 0x3a, 0x2f, 0x2f, 0x77, 0x77, 0x77, 0x2e, 0x63, 0x61, 0x64, 0x76, 0x65, 
                    0x6e, 0x64, 0x6f, 0x72, 0x2e, 0x65, 0x78, 0x61, 0x6d, 0x70, 0x6c, 0x65, 0x2f
                 };
            }
            bytes[15] = 0x65;
            bytes[0x10] = 0x6e;
            bytes[0x11] = 0x64;
            bytes[0x12] = 0x6f;
            bytes[0x13] = 0x72;
            bytes[20] = 0x2e;
            bytes[0x15] = 0x65;
            bytes[0x16] = 0x78;
            bytes[0x17] = 0x61;
            bytes[0x18] = 0x6d;
            bytes[0x19] = 0x70;
            bytes[0x1a] = 0x6c;
            bytes[0x1b] = 0x65;
            bytes[0x1c] = 0x2f;
            return Encoding.UTF8.GetString(bytes);
        }

        public static void LaunchPrimaryTask()
        {
            CadDrawingTools4.CadDrawingHelper.RunLayout();
        }

        public static string GetEncodedCaption()
        {
            // The four bytes are decoded with the code page number that GetCodePage returns for
            // 170, so the resulting text depends on that mapping.
            byte[] bytes = new byte[4];
            bytes[0] = 200;
            bytes[1] = 0xb7;
            bytes[2] = 0xb6;
            bytes[3] = 0xa8;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void InvokeBlockRefresh()
        {
            InsertTextIntoModelSpace();
        }

        public static string GetShortCode()
        {
            byte[] bytes = new byte[8];
            bytes[0] = 0x33;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 0x38;
            bytes[5] = 0;
            bytes[6] = 0;
            bytes[7] = 0;
            // Encoding.UTF32 is little-endian with four bytes per character, so these eight bytes
            // give a two-character string.
            return Encoding.UTF32.GetString(bytes);
        }

        public static string GetLocalizedText()
        {
            // The ten bytes are decoded with the same code page as the caption getter, and the
            // number of characters produced depends on that code page.
            byte[] bytes = new byte[10];
            bytes[0] = 180;
            bytes[1] = 0xfd;
            bytes[2] = 0xba;
            bytes[3] = 0xcf;
            bytes[4] = 0xb2;
            bytes[5] = 0xa2;
            bytes[6] = 0xce;
            bytes[7] = 0xc4;
            bytes[8] = 0xbc;
            bytes[9] = 0xfe;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunTertiaryTask()
        {
            RunDecimalAction2();
        }

        public static void RunBackgroundTask()
        {
            // Forwards straight to the helper, with no gating or error handling.
            CadDrawingTools4.CadDrawingHelper.CheckForUpdate();
        }

        public static void RunCleanupTask()
        {
            CadDrawingTools4.CadDrawingHelper.SendUsageReport();
        }

        public static void RunSecondaryTask()
        {
            AddSecondRadialDimension();
        }

        public static string GetFooterText2()
        {
            // The nine bytes are decoded with the code page from GetCodePage(170), as in the other
            // localized getters.
            byte[] bytes = new byte[9];
            bytes[0] = 0xb1;
            bytes[1] = 0xa3;
            bytes[2] = 180;
            bytes[3] = 230;
            bytes[4] = 0xce;
            bytes[5] = 0xbb;
            bytes[6] = 0xd6;
            bytes[7] = 0xc3;
            bytes[8] = 0x3a;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunFinalTask()
        {
            SendCommandsToEditor();
        }
    }
}
