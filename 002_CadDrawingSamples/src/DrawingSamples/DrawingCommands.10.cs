/*
 * Adds sample geometry (text with a leader, a radial dimension, circles on named layers or
 * linetypes, an arc-and-line boundary with a hatch) to the active drawing's model space, and
 * builds the names and messages those steps use from byte arrays. Each drawing method opens its
 * own transaction, appends new entities to model space, registers them with the transaction and
 * commits. Nothing is written unless Commit runs. Each drawing method first checks
 * FeatureFlags2.FeatureGate with a numeric id and may return early: some return when the gate is
 * enabled, others when it is not. RegisterAddIn writes values for this assembly under the host's
 * per-user registry key, and the many one-line Run and Send methods only forward to other
 * commands.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Microsoft.Win32;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace DrawingSamples
{
    public partial class DrawingCommands
    {
        /// <summary>
        /// Decodes six bytes with UTF-7. Every byte is below 128 and none is the '+' shift
        /// character, so each byte maps to exactly one character and the result has six characters.
        /// </summary>
        public static string GetLoaderToken()
        {
            var byteArray = new byte[] { 76, 79, 65, 68, 69, 82 };
            return System.Text.Encoding.UTF7.GetString(byteArray);
        }
        public static void AddMTextWithLeader3()
        {
            // The method returns early when this gate is enabled, so nothing is drawn and no
            // transaction is opened.
            if (FeatureFlags2.FeatureGate.IsEnabled(30772)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = database.TransactionManager.StartTransaction())
            {
                // The block table is only read to look up model space; only the model-space record
                // is opened for write, because it receives the new entities.
                BlockTable bt = tr.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                MText text = new MText();
                text.SetDatabaseDefaults();
                text.Contents = GetGreeting();
                text.Location = new Point3d(58.4, 40.63, 171.115);
                // A non-zero width makes the MText wrap its contents at 10.1 drawing units.
                text.Width = 10.1;
                btr.AppendEntity(text);
                tr.AddNewlyCreatedDBObject(text, true);

                // The leader gets three vertices in the order given; the arrowhead is drawn at the
                // first vertex.
                Leader leader = new Leader();
                leader.SetDatabaseDefaults();
                leader.AppendVertex(new Point3d(242.33, 172.243, 233.92));
                leader.AppendVertex(new Point3d(142.108, 47.92, 46.7));
                leader.AppendVertex(new Point3d(40.27, 108.221, 101.7));
                leader.HasArrowHead = true;
                btr.AppendEntity(leader);
                tr.AddNewlyCreatedDBObject(leader, true);
                // The annotation is linked only after both the text and the leader are
                // database-resident, because it is set by ObjectId; EvaluateLeader then recomputes
                // the leader geometry so it attaches to the text.
                leader.Annotation = text.ObjectId;
                leader.EvaluateLeader();
                tr.Commit();
            }
        }
        public static void AddRadialDimension3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30776)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = database.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                RadialDimension radialdimension = new RadialDimension();
                radialdimension.SetDatabaseDefaults();
                radialdimension.Center = new Point3d(14.62, 47.131, 22.19);
                radialdimension.ChordPoint = new Point3d(15.98, 234.162, 92.214);
                radialdimension.LeaderLength = 160.17;
                // The dimension takes the drawing's current dimension style, so its look follows
                // whatever style is active when the command runs.
                radialdimension.DimensionStyle = database.Dimstyle;
                btr.AppendEntity(radialdimension);
                tr.AddNewlyCreatedDBObject(radialdimension, true);

                tr.Commit();
            }
        }
        public static void RunRadialDimensionDemo()
        {
            RunRegistrationCommand();
        }
        public static void AddLayerCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30780)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = database.TransactionManager.StartTransaction())
            {
                // The layer table is opened for read and upgraded only when a new layer must be
                // added, so an existing layer is reused as is.
                LayerTable lt = tr.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                String layername = GetCenterText();
                // Creating the layer first matters because assigning a layer name that is not in
                // the table to the circle would fail.
                if (!lt.Has(layername))
                {
                    LayerTableRecord ltr = new LayerTableRecord();
                    ltr.Name = layername;
                    lt.UpgradeOpen();
                    lt.Add(ltr);
                    tr.AddNewlyCreatedDBObject(ltr, true);
                }
                BlockTable bt = tr.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(115.39, 78.139, 226.15);
                circle.Radius = 10.253;
                circle.Layer = layername;
                btr.AppendEntity(circle);
                tr.AddNewlyCreatedDBObject(circle, true);
                tr.Commit();
            }
        }
        public static void RunRegisterAddIn()
        {
            RunThirdSample();
        }
        public static void AddLayerCircleSecond()
        {
            // Same flow as AddLayerCircle, but the layer name comes from GetCenterName2 and the
            // circle has a different center and radius; an existing layer of that name is reused.
            if (FeatureFlags2.FeatureGate.IsEnabled(30788)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = database.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                String layername = GetCenterName2();
                if (!lt.Has(layername))
                {
                    LayerTableRecord ltr = new LayerTableRecord();
                    ltr.Name = layername;
                    lt.UpgradeOpen();
                    lt.Add(ltr);
                    tr.AddNewlyCreatedDBObject(ltr, true);
                }
                BlockTable bt = tr.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(85.48, 48.23, 153.209);
                circle.Radius = 12.53;
                circle.Layer = layername;
                btr.AppendEntity(circle);
                tr.AddNewlyCreatedDBObject(circle, true);
                tr.Commit();
            }
        }
        public static void RunLayerCircleDemo()
        {
            RunTwentySecondStep();
        }
        public void RunStepTenCommand()
        {
            RunStepTen();
        }

        public void RegisterAddIn()
        {
            // RegisterAddIn is an instance method because it reads this.RegistryKeyName for both
            // the subkey name and the description value.
            if (FeatureFlags2.FeatureGate.IsEnabled(30784)) return;
            string userRegistryProductRootKey = HostApplicationServices.Current.UserRegistryProductRootKey;
            //设置一个变量存储AutoCAD的注册表,CurrentUser表示指定系统表内容并访问，该参数必须要。
            RegistryKey date = Registry.CurrentUser.OpenSubKey(userRegistryProductRootKey);
            // The product subkey is opened writable (second argument true) because a new subkey is
            // created beneath it.
            RegistryKey registryKey = date.OpenSubKey(GetUtf8Text(), true);
            //获得该插件的地址，以便保存在注册表项里，这样以后启动时就知道从哪里找应用程序。
            string value = System.Reflection.Assembly.GetExecutingAssembly().Location;
            //为该应用程序在该AutoCAD的注册表下添加一项。
            RegistryKey date1 = registryKey.CreateSubKey(RegistryKeyName);
            // CreateSubKey opens the key if it already exists, so running this again overwrites
            // these four values rather than adding duplicates. Two values are strings (the key
            // name and the assembly path) and two are DWORDs (0x53 and 0xd5).
            date1.SetValue(BuildDescriptionKeyText(), this.RegistryKeyName, RegistryValueKind.String);
            date1.SetValue(GetLoadCtrlKeyNameUtf7(), 0x53, RegistryValueKind.DWord);
            date1.SetValue(BuildLayerKeywordText(), value, RegistryValueKind.String);
            date1.SetValue(GetProductTitle(), 0xd5, RegistryValueKind.DWord);
            // The product subkey is closed before its parent key, in reverse of the order they
            // were opened.
            registryKey.Close();
            date.Close();
            //打印出，成功载入的提示。
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetInstalledMessage());
        }
        public static void RunLinetypeSetup()
        {
            RunQueuedCommands();
        }
        public static void AddLinetypeCircle2()
        {
            // Unlike the layer-circle methods, this method proceeds only when the gate is enabled.
            if (!FeatureFlags2.FeatureGate.IsEnabled(30800)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = database.TransactionManager.StartTransaction())
            {
                LinetypeTable lt = tr.GetObject(database.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                String linetypename = GetCenterLabel();
                // A missing linetype is loaded from the file named by GetEncodedTextA. The name
                // must exist in the linetype table before the circle's Linetype is set to it.
                if (!lt.Has(linetypename))
                {
                    database.LoadLineTypeFile(linetypename, GetEncodedTextA());
                }
                BlockTable bt = tr.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(211.233, 209.156, 175.156);
                circle.Radius = 165.28;
                circle.Linetype = linetypename;
                btr.AppendEntity(circle);
                tr.AddNewlyCreatedDBObject(circle, true);
                tr.Commit();
            }
        }
        public static void RunGreetingDemo()
        {
            InvokeThirteenthSample();
        }
        public static void FreezeLayersByPrefix2()
        {
            // This method also proceeds only when the gate is enabled.
            if (!FeatureFlags2.FeatureGate.IsEnabled(30816)) return;
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = database.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                // Every layer in the table is visited; each record is opened for read and upgraded
                // only when it is about to be changed.
                foreach (ObjectId item in lt)
                {
                    LayerTableRecord ltr = tr.GetObject(item, OpenMode.ForRead) as LayerTableRecord;
                    // The prefix match ignores case, and the current layer is skipped because the
                    // current layer cannot be frozen. For example, with a prefix of "ab" a layer
                    // named "AB-1" is frozen unless it is current.
                    if (ltr.Name.StartsWith(GetDoorLabel(), StringComparison.OrdinalIgnoreCase) && ltr.ObjectId != database.Clayer)
                    {
                        ltr.UpgradeOpen();
                        ltr.IsFrozen = true;
                    }
                }
                tr.Commit();
            }
        }
        public static void AddArcLineHatch()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(30820)) return;
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // Arc angles are given in radians, here a start of 6.186 and an end of 102.141596,
                // around a center at z = 0.
                Arc arc = new Arc(new Point3d(90.185, 109.254, 0.0), 202.207, 6.186, 102.141596);
                arc.SetDatabaseDefaults();
                btr.AppendEntity(arc);
                tr.AddNewlyCreatedDBObject(arc, true);
                // The chord from the arc's start point to its end point closes the arc into one
                // region, so the two together form a valid outer boundary.
                Line line = new Line(arc.StartPoint, arc.EndPoint);
                line.SetDatabaseDefaults();
                btr.AppendEntity(line);
                tr.AddNewlyCreatedDBObject(line, true);
                ObjectIdCollection ids = new ObjectIdCollection();
                ids.Add(arc.ObjectId);
                ids.Add(line.ObjectId);
                Hatch hatch = new Hatch();
                // The hatch is appended and registered before its pattern, associativity and loops
                // are set, because an associative hatch links to its boundary objects by ObjectId
                // and must already be in the database.
                btr.AppendEntity(hatch);
                tr.AddNewlyCreatedDBObject(hatch, true);
                hatch.SetDatabaseDefaults();
                hatch.SetHatchPattern(HatchPatternType.PreDefined, BuildAnsiText2());
                hatch.Associative = true;
                hatch.AppendLoop(HatchLoopTypes.Outermost, ids);
                Circle circle = new Circle();
                circle.SetDatabaseDefaults();
                circle.Center = new Point3d(219.106, 127.23, 0.0);
                circle.Radius = 122.8;
                btr.AppendEntity(circle);
                tr.AddNewlyCreatedDBObject(circle, true);
                // The same id collection is cleared and reused, so the second loop holds only the
                // circle. Added as a Default loop, it is treated as a separate boundary of the
                // same hatch.
                ids.Clear();
                ids.Add(circle.ObjectId);
                hatch.AppendLoop(HatchLoopTypes.Default, ids);
                // EvaluateHatch computes the fill from both loops; without it the hatch would hold
                // its boundaries but no computed pattern.
                hatch.EvaluateHatch(true);
                tr.Commit();
            }
        }
        public static void RunHatchDemo()
        {
            RunCircleSample2();
        }
        
        /// <summary>
        /// Builds a UTF-32 string of 23 characters from a 92-byte buffer, four bytes per character
        /// with the low byte first.
        /// </summary>
        public static string GetUninstalledMessage()
        {
            byte[] b = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30792))
                ;
            else
            {
                // The first 46 bytes are copied in at index 0, ending partway through a character;
                // bytes 46 and 47 complete that character's four-byte group.
                b = new byte[92];
                new byte[]
					{
						(byte)'M', (byte)0, (byte)0, (byte)0, (byte)'a', (byte)0, (byte)0, (byte)0, (byte)'g', (byte)0, (byte)0, (byte)0, (byte)'i', (byte)0, (byte)0, (byte)0, (byte)'c', 
						(byte)0, (byte)0, (byte)0, (byte)'T', (byte)0, (byte)0, (byte)0, (byte)'a', (byte)0, (byte)0, (byte)0, (byte)'b', (byte)0, (byte)0, (byte)0, (byte)'l', 
						(byte)0, (byte)0, (byte)0, (byte)'e', (byte)0, (byte)0, (byte)0, (byte)' ', (byte)0, (byte)0, (byte)0, (byte)'U', (byte)0
					}.CopyTo(b, 0);
            }
            b[46] = (byte)0;
            b[47] = (byte)0;
            // Each remaining character byte sits at an index divisible by four (48, 52, ... 88),
            // followed by three zero bytes. Changing one character means changing its whole
            // four-byte group.
            b[48] = (byte)'n';
            b[49] = (byte)0;
            b[50] = (byte)0;
            b[51] = (byte)0;
            b[52] = (byte)'i';
            b[53] = (byte)0;
            b[54] = (byte)0;
            b[55] = (byte)0;
            b[56] = (byte)'n';
            b[57] = (byte)0;
            b[58] = (byte)0;
            b[59] = (byte)0;
            b[60] = (byte)'s';
            b[61] = (byte)0;
            b[62] = (byte)0;
            b[63] = (byte)0;
            b[64] = (byte)'t';
            b[65] = (byte)0;
            b[66] = (byte)0;
            b[67] = (byte)0;
            b[68] = (byte)'a';
            b[69] = (byte)0;
            b[70] = (byte)0;
            b[71] = (byte)0;
            b[72] = (byte)'l';
            b[73] = (byte)0;
            b[74] = (byte)0;
            b[75] = (byte)0;
            b[76] = (byte)'l';
            b[77] = (byte)0;
            b[78] = (byte)0;
            b[79] = (byte)0;
            b[80] = (byte)'e';
            b[81] = (byte)0;
            b[82] = (byte)0;
            b[83] = (byte)0;
            b[84] = (byte)'d';
            b[85] = (byte)0;
            b[86] = (byte)0;
            b[87] = (byte)0;
            b[88] = (byte)'.';
            b[89] = (byte)0;
            b[90] = (byte)0;
            b[91] = (byte)0;
            // Encoding.UTF32 reads little-endian by default, which matches the low-byte-first
            // layout built above.
            return Encoding.UTF32.GetString(b);
        }
        public static string GetDescriptionTag()
        {
            byte[] b = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30796))
                ;
            else
                b = new byte[]
					{
						(byte)'D', (byte)'E', (byte)'S', (byte)'C', (byte)'R', (byte)'I', (byte)'P', (byte)'T', (byte)'I', (byte)'O', (byte)'N'
					};
            // All 11 bytes are below 128 with no '+', so UTF-7 yields 11 characters, one per byte.
            return Encoding.UTF7.GetString(b);
        }
        public static void RunRegistrationStep()
        {
            RunFourteenthCommand();
        }
        public static string GetCenterKeyword()
        {
            // UTF-8 maps each of these six bytes, all below 128, to one character.
            var byteArray = new byte[] { 67, 101, 110, 116, 101, 114 };
            return System.Text.Encoding.UTF8.GetString(byteArray);
        }
        public static void RunFirstSetup()
        {
            DrawingTools.AutoCadCommands.PurgeUnusedLayers();
        }
        public static void RunBatchTasks()
        {
            RunStepFive();
        }
        public static void RunCleanupTasks()
        {
            InvokeScaledHelper();
        }
        public static void RunLinetypeSample2()
        {
            RunEighthSample();
        }
        public static string GetLinetypeLabel()
        {
            byte[] b = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30804))
                ;
            else
                b = new byte[]
					{
						(byte)'C', (byte)0, (byte)'o', (byte)0, (byte)'l', (byte)0, (byte)'o', (byte)0, (byte)'r', (byte)0, (byte)'L', 
						(byte)0, (byte)'i', (byte)0, (byte)'n', (byte)0, (byte)'e', (byte)0, (byte)'t', (byte)0, (byte)'y', 
						(byte)0, (byte)'p', (byte)0, (byte)'e', (byte)0
					};
            // The bytes are laid out two per character with the low byte first, 26 bytes for 13
            // characters. The code page used to decode them is not fixed here but comes from
            // FeatureGate.GetCodePage(52).
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b);
        }
        public static string GetApplicationsLabel3()
        {
            byte[] b = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30808))
                ;
            else
                b = new byte[]
					{
						(byte)'A', (byte)0, (byte)0, (byte)0, (byte)'p', (byte)0, (byte)0, (byte)0, (byte)'p', (byte)0, (byte)0, (byte)0, (byte)'l', (byte)0, (byte)0, (byte)0, 
						(byte)'i', (byte)0, (byte)0, (byte)0, (byte)'c', (byte)0, (byte)0, (byte)0, (byte)'a', (byte)0, (byte)0, (byte)0, (byte)'t', (byte)0, (byte)0, (byte)0, 
						(byte)'i', (byte)0, (byte)0, (byte)0, (byte)'o', (byte)0, (byte)0, (byte)0, (byte)'n', (byte)0, (byte)0, (byte)0, (byte)'s', (byte)0, (byte)0, (byte)0
					};
            // 48 bytes in four-byte little-endian groups decode to 12 characters.
            return Encoding.UTF32.GetString(b);
        }
        public static string GetGreetingText2()
        {
            byte[] b = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(30812))
                ;
            else
                b = new byte[]
					{
						(byte)'H', (byte)0, (byte)'e', (byte)0, (byte)'l', (byte)0, (byte)'l', (byte)0, (byte)'o', (byte)0, (byte)',', 
						(byte)0, (byte)' ', (byte)0, (byte)'W', (byte)0, (byte)'o', (byte)0, (byte)'r', (byte)0, (byte)'l', (byte)0, (byte)'d', 
						(byte)0, (byte)'.', (byte)0
					};
            // Built the same way as GetLinetypeLabel: 26 bytes, two per character, decoded with
            // the code page from GetCodePage(52).
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b);
        }

        public static void SendStartupCommands8()
        {
            Document document = Application.DocumentManager.MdiActiveDocument;
            // Both strings are queued on the active document and run after the current command
            // ends, in the order they are sent. The flags activate the document, do not wrap up an
            // inactive one, and do not echo the commands.
            document.SendStringToExecute(BuildEncodedTextN(), true, false, false);
            document.SendStringToExecute(GetZoomAllWideText(), true, false, false);
        }
        public static void SaveLayerStateIfMissing7()
        {
            LayerStateManager lsm = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string lsName = BuildColorLinetypeUnicodeName();
            // An existing layer state with this name is left untouched, so running this again does
            // not overwrite it.
            if (!lsm.HasLayerState(lsName))
            {
                // The state records only layer color and linetype, and ObjectId.Null means it is
                // not tied to any viewport.
                lsm.SaveLayerState(lsName, LayerStateMasks.Color | LayerStateMasks.LineType, ObjectId.Null);
            }
        }
        public static void RunLayerStateSetup()
        {
            RunPrepareStep();
        }
    }
}
