namespace DrawingSamples
{
    using Autodesk.AutoCAD.ApplicationServices.Core;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    using FeatureFlags2;
    using System;
    using System.Reflection;
    using System.Text;
    using Microsoft.Win32;
    using Autodesk.AutoCAD.Runtime;
    public partial class DrawingCommands
    {
        public static void AddMTextToModelSpace2()
        {
            // The rest of the method runs only when gate 30068 is off. If it is on, nothing is
            // added to the drawing.
            if (FeatureGate.IsEnabled(30068))
            {
                return;
            }
            Autodesk.AutoCAD.DatabaseServices.Database doc = Application.DocumentManager.MdiActiveDocument.Database;
            // Disposing the transaction without reaching Commit rolls it back. If any step throws,
            // no text is left half-added.
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                BlockTable table = tr.GetObject(doc.BlockTableId, OpenMode.ForRead) as BlockTable;
                // Model space is opened for write because AppendEntity changes the record. Opening
                // it for read would make the append fail.
                BlockTableRecord space = tr.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                MText modelTxt = new MText();
                // Set the database defaults before the other properties. Calling it afterwards
                // would reset values assigned on the following lines.
                modelTxt.SetDatabaseDefaults();
                modelTxt.Location = new Point3d(9.186, 156.97, 22.239);
                modelTxt.Width = 87.24;
                modelTxt.Contents = GetMTextSampleContents();
                space.AppendEntity(modelTxt);
                // The new object must be registered with the transaction after AppendEntity, or it
                // is not owned by the transaction when it commits.
                tr.AddNewlyCreatedDBObject(modelTxt, true);
                tr.Commit();
            }
        }
        public static void RunTriggerSeventhAction()
        {
            AddRadialDimension3();
        }
        public static void RunAddCircles()
        {
            InvokeHatchHelper();
        }
        public static void RunShowGreeting()
        {
            AddMTextWithLeader3();
        }
        public static string BuildGreetingText()
        {
            // Each character here takes two bytes, so 26 bytes decode to 13 characters. The code
            // page used comes from FeatureGate.GetCodePage(52).
            byte[] modelTxt = new byte[26];
            if (FeatureGate.IsEnabled(30072))
            {
                // Callers get null when gate 30072 is on and must handle it.
                return default(string);
            }
            modelTxt[0] = 72;
            modelTxt[1] = 0;
            modelTxt[2] = 101;
            modelTxt[3] = 0;
            modelTxt[4] = 108;
            modelTxt[5] = 0;
            modelTxt[6] = 108;
            modelTxt[7] = 0;
            modelTxt[8] = 111;
            modelTxt[9] = 0;
            modelTxt[10] = 44;
            modelTxt[11] = 0;
            modelTxt[12] = 32;
            modelTxt[13] = 0;
            modelTxt[14] = 87;
            modelTxt[15] = 0;
            modelTxt[16] = 111;
            modelTxt[17] = 0;
            modelTxt[18] = 114;
            modelTxt[19] = 0;
            modelTxt[20] = 108;
            modelTxt[21] = 0;
            modelTxt[22] = 100;
            modelTxt[23] = 0;
            modelTxt[24] = 46;
            modelTxt[25] = 0;
            // The decoded result depends on the encoding returned for 52. Changing that code page
            // changes the text even though the bytes stay the same.
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(modelTxt);
        }
        public static void RunLayerSetup()
        {
            AddLayeredCircle();
        }
        public static void RunCleanupStep()
        {
            InvokeSeventeenthSample();
        }
        public static void AddCirclesWithCopies()
        {
            if (FeatureGate.IsEnabled(30076))
            {
                return;
            }
            Autodesk.AutoCAD.DatabaseServices.Database doc = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                BlockTable table = tr.GetObject(doc.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord space = tr.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle outer = new Circle();
                outer.SetDatabaseDefaults();
                outer.Center = new Point3d(186.69, 74.132, 197.75);
                outer.Radius = 175.105;
                space.AppendEntity(outer);
                tr.AddNewlyCreatedDBObject(outer, true);
                Circle inner = new Circle();
                inner.SetDatabaseDefaults();
                inner.Center = new Point3d(204.9, 14.82, 81.195);
                inner.Radius = 29.144;
                space.AppendEntity(inner);
                tr.AddNewlyCreatedDBObject(inner, true);
                // The collection holds only the two circles added above, so exactly two copies are
                // made.
                DBObjectCollection objs = new DBObjectCollection();
                objs.Add(outer);
                objs.Add(inner);
                foreach (Autodesk.AutoCAD.DatabaseServices.Entity ent in objs)
                {
                    // The clone is a new, unowned entity. It has to be appended and registered
                    // just like the originals.
                    Autodesk.AutoCAD.DatabaseServices.Entity color = (ent.Clone() as Autodesk.AutoCAD.DatabaseServices.Entity);
                    color.ColorIndex = 58;
                    // Each copy is moved by the same vector, so the offset between the two circles
                    // stays the same. For example, the outer copy's centre becomes (222.04,
                    // 218.371, 236.87).
                    color.TransformBy(Matrix3d.Displacement(new Vector3d(35.35, 144.239, 39.12)));
                    space.AppendEntity(color);
                    tr.AddNewlyCreatedDBObject(color, true);
                }
                tr.Commit();
            }
        }
        /// <summary>
        /// Writes an auto-load entry under the current user's product key. The Registry.CurrentUser
        /// path means no machine-wide rights are needed.
        /// </summary>
        public void RegisterAppInRegistry()
        {
            if (FeatureGate.IsEnabled(30080))
            {
                return;
            }
            string installedKey = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.UserRegistryProductRootKey;
            // OpenSubKey returns null if the product key is missing, and the next line would then
            // throw. The key is opened read-only because only the child key is written.
            RegistryKey masterKey = Registry.CurrentUser.OpenSubKey(installedKey);
            // This key is opened writable because CreateSubKey below needs write access.
            RegistryKey appKey = masterKey.OpenSubKey(GetApplicationsKeyName(), true);
            string codeBase = Assembly.GetExecutingAssembly().Location;
            // CreateSubKey opens the entry if it already exists, so registering twice updates the
            // same values rather than adding a duplicate.
            RegistryKey addinKey = appKey.CreateSubKey(RegistryKeyName);
            addinKey.SetValue(GetDescriptionValueName(), RegistryKeyName, RegistryValueKind.String);
            // The value 14 is stored as a DWORD. Readers of this entry expect a number, not a
            // string.
            addinKey.SetValue(GetLoadCtrlKeyName(), 14, RegistryValueKind.DWord);
            // This stores the path of this assembly on disk, so the entry goes stale if the file
            // is moved.
            addinKey.SetValue(GetLoaderName(), codeBase, RegistryValueKind.String);
            addinKey.SetValue(GetManagedText(), 1, RegistryValueKind.DWord);
            appKey.Close();
            masterKey.Close();
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(BuildMagicTableText());
        }
        public static string GetLoadCtrlKeyName()
        {
            byte[] bytes = new byte[9];
            bytes[0] = 76;
            bytes[1] = 79;
            bytes[2] = 65;
            bytes[3] = 68;
            bytes[4] = 67;
            bytes[5] = 84;
            bytes[6] = 82;
            bytes[7] = 76;
            bytes[8] = 83;
            // These are single-byte characters, so 9 bytes decode to 9 characters.
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void RunPolylineTask()
        {
            RunArcTask();
        }
        public static void RunStartupSetup()
        {
            SendStartupCommands6();
        }
        public static void RunDrawingSetup()
        {
            DrawClosedPolyline();
        }
        public static string GetApplicationsKeyName3()
        {
            byte[] bytes = default(byte[]);
            if (FeatureGate.IsEnabled(30084))
            {
                return default(string);
            }
            bytes = new byte[12];
            bytes[0] = 65;
            bytes[1] = 112;
            bytes[2] = 112;
            bytes[3] = 108;
            bytes[4] = 105;
            bytes[5] = 99;
            bytes[6] = 97;
            bytes[7] = 116;
            bytes[8] = 105;
            bytes[9] = 111;
            bytes[10] = 110;
            bytes[11] = 115;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void SaveLayerStateIfMissing()
        {
            Autodesk.AutoCAD.DatabaseServices.LayerStateManager lsm = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string states = BuildColorLinetypeName();
            if (!lsm.HasLayerState(states))
            {
                // Only colour and linetype are captured. ObjectId.Null means no viewport is given.
                // The existence check above means an existing state with this name is never
                // overwritten.
                lsm.SaveLayerState(states, LayerStateMasks.Color | LayerStateMasks.LineType, ObjectId.Null);
            }
        }
        public static void SendStartupCommands5()
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Application.DocumentManager.MdiActiveDocument;
            // SendStringToExecute queues the string instead of running it at once. The two strings
            // run in the order they are sent, after the current command finishes. The trailing
            // false arguments mean the command is not echoed.
            doc.SendStringToExecute(GetUtf7Sample(), true, false, false);
            doc.SendStringToExecute(GetZoomAllScript(), true, false, false);
        }
        public static string GetTextLabel()
        {
            byte[] bytes = default(byte[]);
            if (FeatureGate.IsEnabled(30088))
            {
                return default(string);
            }
            // UTF-32 uses four bytes per character, so 16 bytes give 4 characters.
            bytes = new byte[16];
            bytes[0] = 68;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 111;
            bytes[5] = 0;
            bytes[6] = 0;
            bytes[7] = 0;
            bytes[8] = 111;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            bytes[12] = 114;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static string GetCenterKeyName()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 67;
            bytes[1] = 101;
            bytes[2] = 110;
            bytes[3] = 116;
            bytes[4] = 101;
            bytes[5] = 114;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static string GetZoomAllCommand()
        {
            byte[] bytes = default(byte[]);
            if (FeatureGate.IsEnabled(30092))
            {
                return default(string);
            }
            // 24 bytes at two bytes per character give 12 characters.
            bytes = new byte[24];
            bytes[0] = 46;
            bytes[1] = 0;
            bytes[2] = 95;
            bytes[3] = 0;
            bytes[4] = 122;
            bytes[5] = 0;
            bytes[6] = 111;
            bytes[7] = 0;
            bytes[8] = 111;
            bytes[9] = 0;
            bytes[10] = 109;
            bytes[11] = 0;
            bytes[12] = 32;
            bytes[13] = 0;
            bytes[14] = 95;
            bytes[15] = 0;
            bytes[16] = 97;
            bytes[17] = 0;
            bytes[18] = 108;
            bytes[19] = 0;
            bytes[20] = 108;
            bytes[21] = 0;
            bytes[22] = 32;
            bytes[23] = 0;
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static void RunZoomAll()
        {
            RunFinalCommand();
        }
        public static void RunCircleDemo()
        {
            InvokeMTextHelper();
        }
        public static string GetLoadCtrlKeyNameUtf7()
        {
            byte[] bytes = new byte[9];
            bytes[0] = 76;
            bytes[1] = 79;
            bytes[2] = 65;
            bytes[3] = 68;
            bytes[4] = 67;
            bytes[5] = 84;
            bytes[6] = 82;
            bytes[7] = 76;
            bytes[8] = 83;
            // This uses the same bytes as GetLoadCtrlKeyName but decodes them with UTF-7. For
            // bytes below 128 that are not '+', this gives the same characters.
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        public void UnregisterAppFromRegistry()
        {
            // Unlike the other gated methods, this body runs only when gate 30096 is on.
            if (FeatureGate.IsEnabled(30096))
            {
                string installedKey = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.UserRegistryProductRootKey;
                RegistryKey masterKey = Registry.CurrentUser.OpenSubKey(installedKey);
                RegistryKey appKey = masterKey.OpenSubKey(GetApplicationsKeyword(), true);
                try
                {
                    var names = appKey.GetSubKeyNames();
                    foreach (var name in names)
                    {
                        // The comparison ignores case, matching how registry key names are compared.
                        // The loop stops after the first match, so at most one tree is deleted.
                        if (string.Compare(name, RegistryKeyName, true) == 0)
                        {
                            // DeleteSubKeyTree removes the entry together with everything under it.
                            appKey.DeleteSubKeyTree(RegistryKeyName);
                            break;
                        }
                    }
                }
                finally
                {
                    appKey.Close();
                    masterKey.Close();
                }
                Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetMagicTableUninstalledMessage());
            }
        }
        public static string GetCircleName()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 67;
            bytes[1] = 105;
            bytes[2] = 114;
            bytes[3] = 99;
            bytes[4] = 108;
            bytes[5] = 101;
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        public static void RunDoorDemo()
        {
            RunTwentyFirstStep();
        }
        public static void RunDoorDemoAlt()
        {
            RunNinthCadSample();
        }
        public static string GetDoorName()
        {
            byte[] bytes = new byte[4];
            bytes[0] = 68;
            bytes[1] = 111;
            bytes[2] = 111;
            bytes[3] = 114;
            // This decodes with the code page for 170, while GetDoorNameUtf16 uses 52 with
            // two-byte characters. Both start from the same character codes.
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        public static string GetDoorNameUtf16()
        {
            byte[] bytes = new byte[8];
            bytes[0] = 68;
            bytes[1] = 0;
            bytes[2] = 111;
            bytes[3] = 0;
            bytes[4] = 111;
            bytes[5] = 0;
            bytes[6] = 114;
            bytes[7] = 0;
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        public static void RunLinetypeDemo()
        {
            AddLinetypeCircle2();
        }
        public static void RunScaleDemo()
        {
            DrawScaledPolyline4();
        }
        public static void AddScaledPolyline3()
        {
            if (FeatureGate.IsEnabled(30100))
            {
                return;
            }
            Autodesk.AutoCAD.DatabaseServices.Database doc = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                BlockTable table = tr.GetObject(doc.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord space = tr.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Polyline poly = new Polyline();
                poly.SetDatabaseDefaults();
                // The first argument is the vertex index. The last three are bulge, start width
                // and end width.
                poly.AddVertexAt(0, new Point2d(95.9, 190.15), 70.57, 251.146, 105.26);
                poly.AddVertexAt(1, new Point2d(69.187, 225.49), 31.123, 102.41, 63.77);
                poly.AddVertexAt(2, new Point2d(197.35, 152.104), 254.23, 151.155, 135.201);
                poly.AddVertexAt(3, new Point2d(64.167, 106.142), 112.25, 255.129, 227.33);
                poly.AddVertexAt(4, new Point2d(148.228, 149.235), 56.145, 53.31, 183.6);
                poly.AddVertexAt(5, new Point2d(27.67, 155.253), 221.58, 21.25, 205.147);
                // Closing the polyline joins the last vertex back to the first, so six vertices
                // give six segments.
                poly.Closed = true;
                // Scaling by 145.16 about this base point multiplies each point's distance from
                // the base by 145.16. Widths scale along with the geometry.
                poly.TransformBy(Matrix3d.Scaling(145.16, new Point3d(123.58, 199.145, 12.108)));
                space.AppendEntity(poly);
                tr.AddNewlyCreatedDBObject(poly, true);
                tr.Commit();
            }
        }
        public static string GetSelectObjectsPrompt()
        {
            byte[] bytes = default(byte[]);
            if (FeatureGate.IsEnabled(30104))
            {
                return default(string);
            }
            // 112 bytes at four bytes per character give 28 characters.
            bytes = new byte[112];
            bytes[0] = 78;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            bytes[4] = 117;
            bytes[5] = 0;
            bytes[6] = 0;
            bytes[7] = 0;
            bytes[8] = 109;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            bytes[12] = 98;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[16] = 101;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 114;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            bytes[24] = 32;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 111;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 102;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 32;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 111;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 98;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 106;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            bytes[52] = 101;
            bytes[53] = 0;
            bytes[54] = 0;
            bytes[55] = 0;
            bytes[56] = 99;
            bytes[57] = 0;
            bytes[58] = 0;
            bytes[59] = 0;
            bytes[60] = 116;
            bytes[61] = 0;
            bytes[62] = 0;
            bytes[63] = 0;
            bytes[64] = 115;
            bytes[65] = 0;
            bytes[66] = 0;
            bytes[67] = 0;
            bytes[68] = 32;
            bytes[69] = 0;
            bytes[70] = 0;
            bytes[71] = 0;
            bytes[72] = 115;
            bytes[73] = 0;
            bytes[74] = 0;
            bytes[75] = 0;
            bytes[76] = 101;
            bytes[77] = 0;
            bytes[78] = 0;
            bytes[79] = 0;
            bytes[80] = 108;
            bytes[81] = 0;
            bytes[82] = 0;
            bytes[83] = 0;
            bytes[84] = 101;
            bytes[85] = 0;
            bytes[86] = 0;
            bytes[87] = 0;
            bytes[88] = 99;
            bytes[89] = 0;
            bytes[90] = 0;
            bytes[91] = 0;
            bytes[92] = 116;
            bytes[93] = 0;
            bytes[94] = 0;
            bytes[95] = 0;
            bytes[96] = 101;
            bytes[97] = 0;
            bytes[98] = 0;
            bytes[99] = 0;
            bytes[100] = 100;
            bytes[101] = 0;
            bytes[102] = 0;
            bytes[103] = 0;
            bytes[104] = 58;
            bytes[105] = 0;
            bytes[106] = 0;
            bytes[107] = 0;
            bytes[108] = 32;
            bytes[109] = 0;
            bytes[110] = 0;
            bytes[111] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        public static void RunFinalTask()
        {
            InvokeStepSeven();
        }
        public static void RunPromptTask()
        {
            RunSecondPolylineStep();
        }
        public static void RunCommandTask()
        {
            SendStartupCommands7();
        }
        public static void RunLayerTask()
        {
            DrawCircleOnNewLayer();
        }
        public static void AddRotatedPolyline()
        {
            if (FeatureGate.IsEnabled(30108))
            {
                return;
            }
            Autodesk.AutoCAD.DatabaseServices.Database doc = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                BlockTable table = tr.GetObject(doc.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord space = tr.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Polyline poly = new Polyline();
                poly.SetDatabaseDefaults();
                poly.AddVertexAt(0, new Point2d(12.131, 138.148), 192.79, 182.48, 190.1);
                poly.AddVertexAt(1, new Point2d(162.17, 249.246), 163.81, 206.13, 12.24);
                poly.AddVertexAt(2, new Point2d(113.12, 79.6), 79.72, 20.98, 234.2);
                poly.AddVertexAt(3, new Point2d(227.122, 226.183), 150.233, 10.214, 206.62);
                poly.AddVertexAt(4, new Point2d(22.126, 133.143), 143.248, 54.7, 246.78);
                poly.AddVertexAt(5, new Point2d(2.19, 19.7), 132.1, 111.28, 93.121);
                poly.Closed = true;
                // Despite the method name, only a scaling is applied here. It uses a factor of
                // 192.89 about the given base point.
                poly.TransformBy(Matrix3d.Scaling(192.89, new Point3d(45.128, 20.235, 187.228)));
                space.AppendEntity(poly);
                tr.AddNewlyCreatedDBObject(poly, true);
                tr.Commit();
            }
        }
        public static void RunPolylineDemo()
        {
            AddRotatedPolyline();
        }
        public static void RunSelectDemo()
        {
            CountSelectedEntities();
        }
        public static void RunRegisterTask()
        {
            new DrawingCommands().RegisterApplication();
        }
        public static void AddClosedPolyline()
        {
            // This body runs only when gate 30112 is on.
            if (FeatureGate.IsEnabled(30112))
            {
                Autodesk.AutoCAD.DatabaseServices.Database doc = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = doc.TransactionManager.StartTransaction())
                {
                    BlockTable table = tr.GetObject(doc.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord space = tr.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Polyline poly = new Polyline();
                    poly.SetDatabaseDefaults();
                    poly.AddVertexAt(0, new Point2d(27.92, 62.6), 198.79, 61.2, 241.28);
                    poly.AddVertexAt(1, new Point2d(179.12, 26.49), 43.65, 54.122, 44.169);
                    poly.AddVertexAt(2, new Point2d(87.254, 4.74), 217.18, 38.4, 243.177);
                    poly.AddVertexAt(3, new Point2d(163.106, 129.166), 97.187, 195.205, 161.17);
                    poly.AddVertexAt(4, new Point2d(184.203, 79.71), 75.12, 169.175, 246.6);
                    poly.AddVertexAt(5, new Point2d(76.6, 64.56), 124.118, 137.219, 238.41);
                    poly.Closed = true;
                    poly.TransformBy(Matrix3d.Scaling(80.204, new Point3d(105.175, 175.133, 223.123)));
                    space.AppendEntity(poly);
                    tr.AddNewlyCreatedDBObject(poly, true);
                    tr.Commit();
                }
            }
        }
        public static void RunArcTask()
        {
            RunSampleFifteen();
        }
        public static void AddLinetypeCircle()
        {
            // This body runs only when gate 30116 is on.
            if (FeatureGate.IsEnabled(30116))
            {
                Autodesk.AutoCAD.DatabaseServices.Database doc = Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = doc.TransactionManager.StartTransaction())
                {
                    LinetypeTable ltt = tr.GetObject(doc.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                    string lineType = GetCenterKeyword();
                    // The linetype is loaded only when it is missing, because loading an existing
                    // name again would fail. This must happen before the Linetype assignment
                    // below, which needs the name to exist in the table.
                    if (!ltt.Has(lineType))
                    {
                        // The linetype table is already open for read in this transaction, and the
                        // load adds a record to it within the same database.
                        doc.LoadLineTypeFile(lineType, GetLinetypeFileName2());
                    }
                    BlockTable table = tr.GetObject(doc.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord space = tr.GetObject(table[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    Circle circle = new Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Point3d(41.64, 252.24, 184.162);
                    circle.Radius = 40.214;
                    // The name is assigned after SetDatabaseDefaults, so it overrides the default
                    // linetype.
                    circle.Linetype = lineType;
                    space.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    tr.Commit();
                }
            }
        }
    }
}
