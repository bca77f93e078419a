/*
 * Static helpers for an AutoCAD session that build text from byte arrays and, inside transactions
 * on the active drawing's database, add entities to model space or create and lock a layer. Each
 * text helper fills an array and decodes it with UTF-32, UTF-7 or a code page returned by
 * FeatureGate.GetCodePage. The drawing code uses some of these strings as a layer name, feature
 * control frame text or area message prefix. Each drawing or prompting routine is wrapped in a
 * FeatureGate.IsEnabled check with its own number, so that gate can switch off the whole routine.
 * The XML pair copies element texts from ConfigDocument into SettingsMap and writes them back, and
 * save needs the map to hold every element name. The RunSetupStep methods only forward to other
 * helpers.
 */
using System;
using System.Text;

using ACAD = Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using System.ComponentModel;
using System.Resources;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel.Design;
using System.Management;
using System.Xml.Serialization;

using Autodesk.AutoCAD.LayerFilters;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.PlottingServices;
using Autodesk.AutoCAD.LayerManager;
using Exception = System.Exception;
using Document = Autodesk.AutoCAD.ApplicationServices.Document;
using FeatureFlags2;
using Licensing;


namespace CadDrawingTools3
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Returns the characters held in a 44-byte UTF-32 buffer; at four bytes per character that
        /// is 11 characters.
        /// </summary>
        public static string BuildUtf32LabelA()
        {
            // Starts as null; the 44-byte array is allocated inside the gate branch below.
            byte[] bytes = default;
            if (!FeatureGate.IsEnabled(6524))
            {
                bytes = new byte[44];
                bytes[0] = 67;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 114;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 101;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 97;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 116;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 101;
                bytes[21] = 0;
            }
            bytes[22] = 0;
            bytes[23] = 0;
            bytes[24] = 69;
            bytes[25] = 0;
            bytes[26] = 0;
            bytes[27] = 0;
            bytes[28] = 120;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 99;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 101;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 108;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            // Encoding.UTF32 is little-endian, so each character's code sits in the first byte of
            // its group of four and the other three bytes are zero.
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to ResetSettings and adds nothing of its own.
        /// </summary>
        public static void RunSetupStepA2()
        {
            ResetSettings();
        }
        /// <summary>
        /// Supplies the text that PromptPolylineArea2 puts before the area value, decoded from 18
        /// bytes.
        /// </summary>
        public static string GetAreaMessagePrefix()
        {
            byte[] bytes = default;
            if (!FeatureGate.IsEnabled(6528))
            {
                bytes = new byte[18];
                bytes[0] = 65;
                bytes[1] = 114;
                bytes[2] = 101;
                bytes[3] = 97;
                bytes[4] = 32;
                bytes[5] = 111;
                bytes[6] = 102;
                bytes[7] = 32;
                bytes[8] = 112;
            }
            bytes[9] = 111;
            bytes[10] = 108;
            bytes[11] = 121;
            bytes[12] = 108;
            bytes[13] = 105;
            bytes[14] = 110;
            bytes[15] = 101;
            bytes[16] = 58;
            bytes[17] = 32;
            // Every byte is below 128 and none is the UTF-7 shift byte 43, so UTF-7 maps each byte
            // to one character and the result has 18 characters.
            return Encoding.UTF7.GetString(bytes);
        }


        /// <summary>
        /// Forwards to RunSecondaryDrawing.
        /// </summary>
        public static void RunSetupStepB2()
        {
            RunSecondaryDrawing();
        }
        /// <summary>
        /// Decodes six fixed bytes with whatever encoding FeatureGate.GetCodePage(52) names, so the
        /// result depends on that encoding: three characters if it reads two bytes per character,
        /// six if it reads one.
        /// </summary>
        public static string GetShortTextCodePage()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 65;
            bytes[1] = 0;
            bytes[2] = 66;
            bytes[3] = 0;
            bytes[4] = 67;
            bytes[5] = 0;
            // Encoding.GetEncoding throws if the returned code page is unknown or not available on
            // the runtime, so this method fails rather than returning text in that case.
            Encoding x = System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52));
            return x.GetString(bytes);
        }
        /// <summary>
        /// Prompts for five points, builds a closed polyline through them in memory, and shows its
        /// area in an alert. The polyline is never added to the drawing. The method runs only when
        /// FeatureGate.IsEnabled(6532) returns false.
        /// </summary>
        public static void PromptPolylineArea2()
        {
            if (!FeatureGate.IsEnabled(6532))
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                // Collects the picked points in order; the five vertex indexes below assume
                // exactly five entries.
                Point2dCollection points = new Point2dCollection();
                PromptPointOptions pointOptions = new PromptPointOptions("");
                // The prompt text is the string FeatureGate.GetCodePage(302) returns; the four
                // later prompts take theirs from the same method with other numbers.
                pointOptions.Message = FeatureGate.GetCodePage(302);
                PromptPointResult pointResult = doc.Editor.GetPoint(pointOptions);
                // The first point is stored before its status is checked; on Cancel the method
                // simply ends and the collection is discarded.
                points.Add(new Point2d(pointResult.Value.X, pointResult.Value.Y));

                // Only a Cancel status stops the prompting here; any other status goes on with
                // whatever Value holds.
                if (pointResult.Status != PromptStatus.Cancel)
                {

                    // Four more picks bring the total to five points, one for each AddVertexAt
                    // call below.
                    for (int j = 1; j <= 4; j++)
                    {
                        // Selects the prompt text for this pick; for example j = 3 takes
                        // FeatureGate.GetCodePage(448).
                        int step = j;
                        switch (step)
                        {
                            case (1): pointOptions.Message = FeatureGate.GetCodePage(350); break;
                            case (2): pointOptions.Message = FeatureGate.GetCodePage(400); break;
                            case (3): pointOptions.Message = FeatureGate.GetCodePage(448); break;
                            case (4): pointOptions.Message = FeatureGate.GetCodePage(498); break;
                        };
                        pointOptions.UseBasePoint = true;
                        // BasePoint is moved to the last picked point before every prompt, so each
                        // pick shows a rubber-band line from the previous point.
                        pointOptions.BasePoint = pointResult.Value;
                        pointResult = doc.Editor.GetPoint(pointOptions);
                        // The point is added before the Cancel check, so a cancelled pick is
                        // stored but never used because the method returns.
                        points.Add(new Point2d(pointResult.Value.X, pointResult.Value.Y));

                        if (pointResult.Status == PromptStatus.Cancel) return;
                    }

                    // The using block disposes the unattached polyline once its area has been
                    // read.
                    using (Polyline polyline = new Polyline())
                    {

                        // Zero bulge gives straight segments and the zero widths give no width;
                        // Point2d keeps only X and Y, so the area is measured in the XY plane.
                        polyline.AddVertexAt(0, points[0], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(1, points[1], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(2, points[2], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(3, points[3], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(4, points[4], 0.0, 0.0, 0.0);
                        // Closing adds the segment from the fifth vertex back to the first. For
                        // example, corners (0,0), (4,0), (4,3), (2,5), (0,3) give an area of 16:
                        // the 12 of the rectangle plus 4 for the triangle on top.
                        polyline.Closed = true;

                        // Area.ToString formats with the current culture, so the decimal separator
                        // follows the user's regional settings.
                        ACAD.Application.ShowAlertDialog(GetAreaMessagePrefix() + polyline.Area.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Decodes 18 bytes with the encoding FeatureGate.GetCodePage(170) names; the first nine
        /// bytes are set inside the gate branch.
        /// </summary>
        public static string GetEncodedTextA()
        {
            byte[] bytes = default;
            if (!FeatureGate.IsEnabled(6536))
            {
                bytes = new byte[18];
                bytes[0] = 73;
                bytes[1] = 115;
                bytes[2] = 67;
                bytes[3] = 101;
                bytes[4] = 108;
                bytes[5] = 108;
                bytes[6] = 66;
                bytes[7] = 111;
                bytes[8] = 114;
            }
            bytes[9] = 100;
            bytes[10] = 101;
            bytes[11] = 114;
            bytes[12] = 65;
            bytes[13] = 114;
            bytes[14] = 111;
            bytes[15] = 117;
            bytes[16] = 110;
            bytes[17] = 100;
            // The same code page lookup is shared with GetXmlFileSuffix, GetEncodedNameB and
            // GetAsciiKeyA, so a change in what it returns affects all four.
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Forwards to RunStepOneAgain.
        /// </summary>
        public static void RunSetupStepC2()
        {
            RunStepOneAgain();
        }
        /// <summary>
        /// Runs AddTwoCirclesWithCopies first and then ShowGreeting.
        /// </summary>
        public static void RunSetupStepsD()
        {
            AddTwoCirclesWithCopies();
            ShowGreeting();
        }
        /// <summary>
        /// Ensures the active drawing has a layer with the name GetShortCodeStringAlt returns,
        /// creating it if absent, and locks it. Unlike most routines here, it runs only when
        /// FeatureGate.IsEnabled(6540) returns true.
        /// </summary>
        public static void CreateLockedLayer()
        {
            if (FeatureGate.IsEnabled(6540))
            {
                Database acCurDB;
                acCurDB = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction AcTrans = acCurDB.TransactionManager.StartTransaction())
                {
                    LayerTable AcLyrTbl;
                    // The table is opened for read, and UpgradeOpen promotes it to write only when
                    // a record must be added.
                    AcLyrTbl = AcTrans.GetObject(acCurDB.LayerTableId, OpenMode.ForRead) as LayerTable;

                    string sLayerName = GetShortCodeStringAlt();
                    LayerTableRecord AcLyrTblRec;

                    // Checking Has first means an existing name is opened instead of being added a
                    // second time.
                    if (!AcLyrTbl.Has(sLayerName))
                    {
                        AcLyrTblRec = new LayerTableRecord();

                        // Assign the layer a name   
                        AcLyrTblRec.Name = sLayerName;

                        // Upgrade the Layer table for write   
                        AcLyrTbl.UpgradeOpen();

                        // Append the new layer to the Layer table and the transaction   
                        AcLyrTbl.Add(AcLyrTblRec);
                        // Registers the new record with the transaction, so it is kept on Commit
                        // and dropped if the transaction is disposed without one.
                        AcTrans.AddNewlyCreatedDBObject(AcLyrTblRec, true);
                    }
                    else
                    {
                        // An existing layer is opened ForWrite because IsLocked is changed below.
                        AcLyrTblRec = AcTrans.GetObject(AcLyrTbl[sLayerName], OpenMode.ForWrite) as LayerTableRecord;
                    }

                    // Applies on both paths, so a new layer is created locked and an existing one
                    // ends up locked whatever its earlier state.
                    AcLyrTblRec.IsLocked = true;

                    // Without Commit, disposing the transaction would roll back both the new layer
                    // and the lock.
                    AcTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Writes SettingsMap back into the element children of the root and saves to ConfigPath.
        /// Only elements already in the document are written, so keys added to the map but absent
        /// from the file are dropped.
        /// </summary>
        public static void SaveXmlSettings()
        {
            // Walks only the root's direct children; deeper elements are not written.
            foreach (XmlNode xn in ConfigDocument.DocumentElement.ChildNodes)
            {
                // Comments, whitespace and other non-element nodes are skipped and saved
                // unchanged.
                if (xn.NodeType == XmlNodeType.Element)
                {
                    // The dictionary indexer throws KeyNotFoundException for an element name
                    // missing from the map, which stops the save before anything is written.
                    xn.InnerText = SettingsMap[xn.Name];
                }
            }
            // Saves the whole document, including the nodes not touched above, to ConfigPath.
            ConfigDocument.Save(ConfigPath);


        }
        /// <summary>
        /// Rebuilds SettingsMap from the root's direct element children, mapping each element name
        /// to its inner text.
        /// </summary>
        public static void LoadXmlSettings()
        {
            // A fresh dictionary replaces the old one before reading, so a failure partway leaves
            // only the entries read so far.
            SettingsMap = new Dictionary<string, string>();
            foreach (XmlNode xn in ConfigDocument.DocumentElement.ChildNodes)
                if (xn.NodeType == XmlNodeType.Element)
                {
                    // Dictionary.Add throws ArgumentException on a repeated key, so two sibling
                    // elements with the same name make the load fail at the second one.
                    SettingsMap.Add(xn.Name, xn.InnerText);

                }
        }
        /// <summary>
        /// Decodes 21 bytes with UTF-7; all are plain single-byte values, so the result has 21
        /// characters.
        /// </summary>
        public static string GetAlignmentKeyText()
        {
            byte[] bytes = default;
            if (!FeatureGate.IsEnabled(6544))
            {
                bytes = new byte[21];
                bytes[0] = 72;
                bytes[1] = 111;
                bytes[2] = 114;
                bytes[3] = 105;
                bytes[4] = 122;
                bytes[5] = 111;
                bytes[6] = 110;
                bytes[7] = 116;
                bytes[8] = 97;
                bytes[9] = 108;
                bytes[10] = 65;
            }
            bytes[11] = 108;
            bytes[12] = 97;
            bytes[13] = 108;
            bytes[14] = 105;
            bytes[15] = 103;
            bytes[16] = 110;
            bytes[17] = 109;
            bytes[18] = 101;
            bytes[19] = 110;
            bytes[20] = 116;
            return Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Fills SettingsMap exactly as LoadXmlSettings does, with the same failure on a repeated
        /// element name.
        /// </summary>
        public static void LoadXmlSettingsAlt()
        {
            SettingsMap = new Dictionary<string, string>();
            foreach (XmlNode xn in ConfigDocument.DocumentElement.ChildNodes)
            {
                if (xn.NodeType == XmlNodeType.Element)
                {
                    SettingsMap.Add(xn.Name, xn.InnerText);

                }
            }
        }
        /// <summary>
        /// Decodes 21 bytes with the encoding FeatureGate.GetCodePage(170) names; the first eleven
        /// bytes are set inside the gate branch.
        /// </summary>
        public static string GetXmlFileSuffix()
        {
            byte[] bytes = default;
            if (!FeatureGate.IsEnabled(6548))
            {
                bytes = new byte[21];
                bytes[0] = 92;
                bytes[1] = 77;
                bytes[2] = 97;
                bytes[3] = 103;
                bytes[4] = 105;
                bytes[5] = 99;
                bytes[6] = 84;
                bytes[7] = 97;
                bytes[8] = 98;
                bytes[9] = 108;
                bytes[10] = 101;
            }
            bytes[11] = 67;
            bytes[12] = 111;
            bytes[13] = 110;
            bytes[14] = 102;
            bytes[15] = 105;
            bytes[16] = 103;
            bytes[17] = 46;
            bytes[18] = 120;
            bytes[19] = 109;
            bytes[20] = 108;
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Forwards to CreateOrLockDefaultLayer.
        /// </summary>
        public static void RunSetupStepE()
        {
            CreateOrLockDefaultLayer();
        }

        /// <summary>
        /// Decodes 26 bytes with the encoding from FeatureGate.GetCodePage(52), the same lookup
        /// GetShortTextCodePage uses.
        /// </summary>
        public static string GetUnicodeMessageA()
        {
            byte[] bytes = default;
            if (!FeatureGate.IsEnabled(6552))
            {
                bytes = new byte[26];
                bytes[0] = 72;
                bytes[1] = 0;
                bytes[2] = 101;
                bytes[3] = 0;
                bytes[4] = 108;
                bytes[5] = 0;
                bytes[6] = 108;
                bytes[7] = 0;
                bytes[8] = 111;
                bytes[9] = 0;
                bytes[10] = 44;
                bytes[11] = 0;
                bytes[12] = 32;
            }
            bytes[13] = 0;
            bytes[14] = 87;
            bytes[15] = 0;
            bytes[16] = 111;
            bytes[17] = 0;
            bytes[18] = 114;
            bytes[19] = 0;
            bytes[20] = 108;
            bytes[21] = 0;
            bytes[22] = 100;
            bytes[23] = 0;
            bytes[24] = 46;
            bytes[25] = 0;
            // Every second byte is zero, so the character count depends on whether the chosen
            // encoding reads one byte or two per character.
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }
        /// <summary>
        /// Decodes 12 bytes with the encoding from FeatureGate.GetCodePage(170); the first six are
        /// set inside the gate branch.
        /// </summary>
        public static string GetEncodedNameB()
        {
            byte[] bytes = default;
            if (!FeatureGate.IsEnabled(6556))
            {
                bytes = new byte[12];
                bytes[0] = 82;
                bytes[1] = 111;
                bytes[2] = 119;
                bytes[3] = 67;
                bytes[4] = 111;
                bytes[5] = 110;
            }
            bytes[6] = 110;
            bytes[7] = 101;
            bytes[8] = 99;
            bytes[9] = 116;
            bytes[10] = 111;
            bytes[11] = 114;
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Forwards to RunCommitAction.
        /// </summary>
        public static void RunSetupStepF()
        {
            RunCommitAction();
        }
        /// <summary>
        /// Decodes six fixed bytes with the FeatureGate.GetCodePage(170) encoding; there is no gate
        /// check here.
        /// </summary>
        public static string GetAsciiKeyA()
        {
            byte[] bytes = new byte[6];
            bytes[0] = 80;
            bytes[1] = 68;
            bytes[2] = 77;
            bytes[3] = 79;
            bytes[4] = 68;
            bytes[5] = 69;
            return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }
        /// <summary>
        /// Forwards to RunCommitStep.
        /// </summary>
        public static void RunSetupStepG()
        {
            RunCommitStep();
        }
        /// <summary>
        /// Follows the same steps as CreateLockedLayer, but takes the layer name from GetAbcText
        /// and runs only when FeatureGate.IsEnabled(6560) returns true.
        /// </summary>
        public static void CreateOrLockDefaultLayer()
        {
            if (FeatureGate.IsEnabled(6560))
            {
                Database acCurDB;
                acCurDB = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction AcTrans = acCurDB.TransactionManager.StartTransaction())
                {
                    LayerTable AcLyrTbl;
                    AcLyrTbl = AcTrans.GetObject(acCurDB.LayerTableId, OpenMode.ForRead) as LayerTable;

                    // The layer name is read inside the transaction, so if GetAbcText throws, the
                    // transaction is disposed without committing.
                    string sLayerName = GetAbcText();
                    LayerTableRecord AcLyrTblRec;

                    if (!AcLyrTbl.Has(sLayerName))
                    {
                        AcLyrTblRec = new LayerTableRecord();

                        // Assign the layer a name   
                        AcLyrTblRec.Name = sLayerName;

                        // Upgrade the Layer table for write   
                        AcLyrTbl.UpgradeOpen();

                        // Append the new layer to the Layer table and the transaction   
                        AcLyrTbl.Add(AcLyrTblRec);
                        AcTrans.AddNewlyCreatedDBObject(AcLyrTblRec, true);
                    }
                    else
                    {
                        AcLyrTblRec = AcTrans.GetObject(AcLyrTbl[sLayerName], OpenMode.ForWrite) as LayerTableRecord;
                    }

                    // Runs for both a new and an existing layer, so after Commit the named layer
                    // is always locked.
                    AcLyrTblRec.IsLocked = true;

                    AcTrans.Commit();
                }
            }
        }

        /// <summary>
        /// Decodes 56 bytes as UTF-32, which gives 14 characters; the first 28 bytes are set inside
        /// the gate branch.
        /// </summary>
        public static string GetUtf32KeyB()
        {
            byte[] bytes = default;
            if (!FeatureGate.IsEnabled(6564))
            {
                bytes = new byte[56];
                bytes[0] = 82;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 97;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 110;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 103;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 101;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 84;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
                bytes[24] = 101;
                bytes[25] = 0;
                bytes[26] = 0;
                bytes[27] = 0;
            }
            bytes[28] = 120;
            bytes[29] = 0;
            bytes[30] = 0;
            bytes[31] = 0;
            bytes[32] = 116;
            bytes[33] = 0;
            bytes[34] = 0;
            bytes[35] = 0;
            bytes[36] = 83;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 116;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 121;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 108;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            bytes[52] = 101;
            bytes[53] = 0;
            bytes[54] = 0;
            bytes[55] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Forwards to AddDisplacedCircle2.
        /// </summary>
        public static void RunSetupStepH()
        {
            AddDisplacedCircle2();
        }
        /// <summary>
        /// Adds one circle to model space and moves it by a fixed vector before appending it. Runs
        /// only when FeatureGate.IsEnabled(6568) returns false.
        /// </summary>
        public static void AddDisplacedCircle2()
        {
            if (!FeatureGate.IsEnabled(6568))
            {
                Database acCurDB;
                acCurDB = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction acTrans = acCurDB.TransactionManager.StartTransaction())
                {
                    // Open the Block table for read
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDB.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // Open the Block table record Model space for write
                    BlockTableRecord acBlkTblRec;
                    // Model space is opened ForWrite because AppendEntity changes it.
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite) as BlockTableRecord;

                    // Create the circle object
                    Circle acCirc = new Circle();

                    // Set the default properties for the circle
                    acCirc.SetDatabaseDefaults();

                    // Create and assign a point to the center property of the circle
                    acCirc.Center = new Point3d(132.81, 128.34, 200.159);

                    // Assign the radius property of the circle
                    acCirc.Radius = 126.187;

                    Vector3d dispVec;

                    // The vector from the first point to the second is (128.531, -117.539, 22.73).
                    dispVec = new Point3d(115.59, 232.189, 145.62)
                        .GetVectorTo(new Point3d(244.121, 114.65, 168.35));

                    // Displacement moves the center from (132.81, 128.34, 200.159) to (261.341,
                    // 10.801, 222.889); a pure translation leaves the radius of 126.187 unchanged.
                    acCirc.TransformBy(Matrix3d.Displacement(dispVec));

                    // Add the new object to Model space and the transaction
                    acBlkTblRec.AppendEntity(acCirc);

                    // The entity must be appended to model space before it is registered with the
                    // transaction; Commit below then makes it permanent.
                    acTrans.AddNewlyCreatedDBObject(acCirc, true);

                    // Save the new object to the database
                    acTrans.Commit();

                }
            }
        }
        /// <summary>
        /// Does the same as PromptPolylineArea2, with the same five prompts, but runs under
        /// FeatureGate.IsEnabled(6572) and takes its message prefix from GetAreaLabelPrefix2.
        /// </summary>
        public static void PromptPolylineAreaAlt()
        {
            if (!FeatureGate.IsEnabled(6572))
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Point2dCollection points = new Point2dCollection();
                PromptPointOptions pointOptions = new PromptPointOptions("");
                pointOptions.Message = FeatureGate.GetCodePage(302);
                PromptPointResult pointResult = doc.Editor.GetPoint(pointOptions);
                points.Add(new Point2d(pointResult.Value.X, pointResult.Value.Y));

                if (pointResult.Status != PromptStatus.Cancel)
                {

                    // Four follow-up picks give the five points that the five AddVertexAt calls
                    // below expect.
                    for (int j = 1; j <= 4; j++)
                    {
                        int step = j;
                        switch (step)
                        {
                            case (1): pointOptions.Message = FeatureGate.GetCodePage(350); break;
                            case (2): pointOptions.Message = FeatureGate.GetCodePage(400); break;
                            case (3): pointOptions.Message = FeatureGate.GetCodePage(448); break;
                            case (4): pointOptions.Message = FeatureGate.GetCodePage(498); break;
                        };
                        pointOptions.UseBasePoint = true;
                        pointOptions.BasePoint = pointResult.Value;
                        // Each pick is relative to the previous one because BasePoint was just set
                        // to the last result.
                        pointResult = doc.Editor.GetPoint(pointOptions);
                        points.Add(new Point2d(pointResult.Value.X, pointResult.Value.Y));

                        // Cancelling any later pick ends the method without showing an area.
                        if (pointResult.Status == PromptStatus.Cancel) return;
                    }

                    using (Polyline polyline = new Polyline())
                    {

                        polyline.AddVertexAt(0, points[0], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(1, points[1], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(2, points[2], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(3, points[3], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(4, points[4], 0.0, 0.0, 0.0);
                        polyline.Closed = true;

                        // The area is computed only after Closed is set, so it includes the
                        // closing edge from the last point back to the first.
                        ACAD.Application.ShowAlertDialog(GetAreaLabelPrefix2() + polyline.Area.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Decodes four plain bytes with UTF-7 into a four-character string, with no gate check.
        /// </summary>
        public static string GetLeftKeyword()
        {
            byte[] bytes = new byte[4];
            bytes[0] = 76;
            bytes[1] = 101;
            bytes[2] = 102;
            bytes[3] = 116;
            return System.Text.Encoding.UTF7.GetString(bytes);
        }
        /// <summary>
        /// Forwards to AddFeatureControlFrame4.
        /// </summary>
        public static void RunSetupStepI()
        {
            AddFeatureControlFrame4();
        }
        /// <summary>
        /// Forwards to RunTertiaryStep2.
        /// </summary>
        public static void RunSetupStepJ()
        {
            RunTertiaryStep2();
        }
        /// <summary>
        /// Adds one feature control frame to model space at a fixed location, with its text taken
        /// from GetFieldFormatTwo. Runs only when FeatureGate.IsEnabled(6576) returns false.
        /// </summary>
        public static void AddFeatureControlFrame4()
        {
            if (!FeatureGate.IsEnabled(6576))
            {
                Database acCurDB;
                acCurDB = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction acTrans = acCurDB.TransactionManager.StartTransaction())
                {
                    // Open the Block table for read
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDB.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // Open the Block table record Model space for write
                    BlockTableRecord acBlkTblRec;
                    // Model space is opened ForWrite because AppendEntity changes it.
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    // Create the feature control frame object
                    FeatureControlFrame acFCF = new FeatureControlFrame();

                    // Set the default properties for the feature control frame
                    acFCF.SetDatabaseDefaults();

                    // SetDatabaseDefaults runs first, so the text assigned here is what the frame
                    // keeps.
                    acFCF.Text = GetFieldFormatTwo();

                    // Create and assign a point to the location property of the feature control frame
                    acFCF.Location = new Point3d(22.228, 225.71, 98.81);

                    // Add the new object to Model space and the transaction
                    acBlkTblRec.AppendEntity(acFCF);

                    // Append and register happen before Commit; each call creates a new frame, so
                    // repeated calls stack frames at the same location.
                    acTrans.AddNewlyCreatedDBObject(acFCF, true);

                    // Save the new object to the database
                    acTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Forwards to RunFinalizeAction.
        /// </summary>
        public static void RunSetupStepK()
        {
            RunFinalizeAction();
        }
        /// <summary>
        /// Calls the same method as RunSetupStepI, so running both adds two identical frames.
        /// </summary>
        public static void RunSetupStepL()
        {
            AddFeatureControlFrame4();
        }
        /// <summary>
        /// Decodes 72 bytes as UTF-32, which gives 18 characters; the first 36 bytes are set inside
        /// the gate branch.
        /// </summary>
        public static string GetUtf32MessageB()
        {
            byte[] bytes = default;
            if (!FeatureGate.IsEnabled(6580))
            {
                bytes = new byte[72];
                bytes[0] = 65;
                bytes[1] = 0;
                bytes[2] = 0;
                bytes[3] = 0;
                bytes[4] = 114;
                bytes[5] = 0;
                bytes[6] = 0;
                bytes[7] = 0;
                bytes[8] = 101;
                bytes[9] = 0;
                bytes[10] = 0;
                bytes[11] = 0;
                bytes[12] = 97;
                bytes[13] = 0;
                bytes[14] = 0;
                bytes[15] = 0;
                bytes[16] = 32;
                bytes[17] = 0;
                bytes[18] = 0;
                bytes[19] = 0;
                bytes[20] = 111;
                bytes[21] = 0;
                bytes[22] = 0;
                bytes[23] = 0;
                bytes[24] = 102;
                bytes[25] = 0;
                bytes[26] = 0;
                bytes[27] = 0;
                bytes[28] = 32;
                bytes[29] = 0;
                bytes[30] = 0;
                bytes[31] = 0;
                bytes[32] = 112;
                bytes[33] = 0;
                bytes[34] = 0;
                bytes[35] = 0;
            }
            bytes[36] = 111;
            bytes[37] = 0;
            bytes[38] = 0;
            bytes[39] = 0;
            bytes[40] = 108;
            bytes[41] = 0;
            bytes[42] = 0;
            bytes[43] = 0;
            bytes[44] = 121;
            bytes[45] = 0;
            bytes[46] = 0;
            bytes[47] = 0;
            bytes[48] = 108;
            bytes[49] = 0;
            bytes[50] = 0;
            bytes[51] = 0;
            bytes[52] = 105;
            bytes[53] = 0;
            bytes[54] = 0;
            bytes[55] = 0;
            bytes[56] = 110;
            bytes[57] = 0;
            bytes[58] = 0;
            bytes[59] = 0;
            bytes[60] = 101;
            bytes[61] = 0;
            bytes[62] = 0;
            bytes[63] = 0;
            bytes[64] = 58;
            bytes[65] = 0;
            bytes[66] = 0;
            bytes[67] = 0;
            bytes[68] = 32;
            bytes[69] = 0;
            bytes[70] = 0;
            bytes[71] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
        /// <summary>
        /// Adds an ordinate dimension to model space using the drawing's current dimension style.
        /// Runs only when FeatureGate.IsEnabled(6584) returns false.
        /// </summary>
        public static void AddOrdinateDimension()
        {
            if (!FeatureGate.IsEnabled(6584))
            {
                Database acCurDB;
                acCurDB = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

                using (Transaction acTrans = acCurDB.TransactionManager.StartTransaction())
                {
                    // Open the Block table for read
                    BlockTable acBlkTbl;
                    acBlkTbl = acTrans.GetObject(acCurDB.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // Open the Block table record Model space for write
                    BlockTableRecord acBlkTblRec;
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite) as BlockTableRecord;

                    // Create the Ordinate Dimension object
                    OrdinateDimension acOdinD = new OrdinateDimension();

                    // Set the default properties for the Ordinate Dimension
                    acOdinD.SetDatabaseDefaults();

                    // With UsingXAxis true, the dimension reports the X-axis ordinate of
                    // DefiningPoint rather than the Y-axis ordinate; Origin is left at its
                    // default.
                    acOdinD.UsingXAxis = true;

                    // Create and assign a position to the Ordinate
                    // Dimension object
                    acOdinD.DefiningPoint = new Point3d(29.2, 162.8, 93.204);

                    // Create and assign a position to the Dimension line
                    // location of the Ordinate Dimension object
                    acOdinD.LeaderEndPoint = new Point3d(209.112, 153.57, 211.177);

                    // Assign the current dimension style to the
                    // Ordinate Dimension object
                    acOdinD.DimensionStyle = acCurDB.Dimstyle;

                    // Add the new object to Model space and the transaction
                    acBlkTblRec.AppendEntity(acOdinD);
                    // The dimension is appended and registered inside the transaction, so it
                    // persists only when Commit runs.
                    acTrans.AddNewlyCreatedDBObject(acOdinD, true);

                    // Committ the changes and dispose of the transaction
                    acTrans.Commit();
                }
            }
        }
        /// <summary>
        /// Decodes four bytes as UTF-32, which gives exactly one character, the one whose code is
        /// in the first byte.
        /// </summary>
        public static string GetUtf32SingleChar()
        {
            byte[] bytes = new byte[4];
            bytes[0] = 110;
            bytes[1] = 0;
            bytes[2] = 0;
            bytes[3] = 0;
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
    }
}
