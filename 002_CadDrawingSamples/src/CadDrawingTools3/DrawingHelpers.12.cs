/*
 * Gives the drawing-sample commands their strings and actions. Many string getters decode a fixed
 * byte array with a chosen encoding, and most of them return null when a numbered gate in
 * FeatureFlags2.FeatureGate is enabled. Two methods each add an MText and a leader attached to it
 * to model space in a single transaction. Thin wrappers forward to other helpers. One method
 * copies SettingsMap values into the child elements of ConfigDocument and saves the document to
 * ConfigPath.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Geometry;
using System.Xml;

namespace CadDrawingTools3;

public static partial class DrawingHelpers
{
    /// <summary>
    /// This getter has no gate, so it decodes the same bytes as UTF-8 on every call and never
    /// returns null.
    /// </summary>
    public static string GetUtf8Literal() => System.Text.Encoding.UTF8.GetString([73, 115, 82, 101, 112, 111, 114, 116]);

    public static void RunCircleCommand()
    {
        RunCircleCommand2();
    }
    public static void RunModelStep()
    {
        AddAnnotationLeaderWithText();
    }

    public static void RunSecondaryStep2()
    {
        RunSetupStep();
    }
    public static string GetShortUtf7Text() => System.Text.Encoding.UTF7.GetString([76, 101, 102, 116]);
    /// <summary>
    /// Returns null when gate 6160 is on. Otherwise the bytes are read as UTF-32 with four bytes
    /// per character, low byte first, so the array is four times the character count.
    /// </summary>
    public static string GetUtf32Text() => FeatureFlags2.FeatureGate.IsEnabled(6160) ? null : System.Text.Encoding.UTF32.GetString([72, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 105, 0, 0, 0, 122, 0, 0, 0, 111, 0, 0, 0, 110, 0, 0, 0, 116, 0, 0, 0, 97, 0, 0, 0, 108, 0, 0, 0, 65, 0, 0, 0, 108, 0, 0, 0, 97, 0, 0, 0, 108, 0, 0, 0, 105, 0, 0, 0, 103, 0, 0, 0, 110, 0, 0, 0, 109, 0, 0, 0, 101, 0, 0, 0, 110, 0, 0, 0, 116, 0, 0, 0]);
    public static string GetSystemNameText()
    {
	    // The test is negated, so the string is produced only while gate 6164 is off. Turning the
	    // gate on makes callers receive null.
	    if (!FeatureFlags2.FeatureGate.IsEnabled(6164))
	    {
		    return System.Text.Encoding.UTF7.GetString([67, 111, 111, 114, 100, 105, 110, 97, 116, 101, 83, 121, 115, 116, 101, 109]);
	    }
	    
	    return null;
    }
    public static string GetModeNameUtf8()
    {
	    if (!FeatureFlags2.FeatureGate.IsEnabled(6168))
	    {
		    return System.Text.Encoding.UTF8.GetString([67, 111, 110, 118, 101, 114, 116, 77, 111, 100, 101]);
	    }
	    
	    return null;
    }
    public static string GetConnectorNameText()
    {
	    if (!FeatureFlags2.FeatureGate.IsEnabled(6172))
	    {
		    // These bytes are identical to the array in GetDiffConnectorText, but this getter
		    // decodes them as UTF-8 instead of UTF-7 and uses a different gate.
		    return System.Text.Encoding.UTF8.GetString([68, 105, 102, 102, 82, 111, 119, 67, 111, 110, 110, 101, 99, 116, 111, 114]);
	    }
	    
	    return null;
    }
    public static void AddAnnotationLeaderWithText()
    {
	    // Enabling gate 6176 turns this command into a no-op before the active document is
	    // touched.
	    if (FeatureFlags2.FeatureGate.IsEnabled(6176))
	    {
		    return;
	    }
	    
        // 获取图纸数据库
        var db = Application.DocumentManager.MdiActiveDocument.Database;

        // 启动一个事务
        using (var tr = db.TransactionManager.StartTransaction())
        {
            // 打开模型空间块表记录，打开它用于写入
            if (tr.GetObject(db.BlockTableId, OpenMode.ForRead) is not BlockTable bt)
            {
                // Returning inside the using block disposes the transaction without Commit, so
                // nothing is written.
                return;
            }

            if (tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) is not BlockTableRecord btr)
            {
                return;
            }

            // 创建一个MText对象
            var text = new MText();
            // Defaults are applied before the explicit properties so that Contents, Location and
            // Width are not overwritten by them.
            text.SetDatabaseDefaults();// 应用默认样式
            text.Contents = GetUnicodeMessageA();
            text.Location = new Point3d(217.72, 104.33, 142.226);
            // Width is the wrapping width in drawing units, so longer contents wrap onto more
            // lines instead of widening the text.
            text.Width = 43.153;
            
            // 将MText对象添加到数据库中
            btr.AppendEntity(text);
            // The text needs both steps: it must belong to model space and be registered with the
            // transaction. It has to be in the database to own the ObjectId used as the leader's
            // annotation below.
            tr.AddNewlyCreatedDBObject(text, true);
            
            // 将Leader对象添加到数据库中
            var leader = new Leader();
            leader.SetDatabaseDefaults();// 应用默认样式
            // Vertices are added in order, and the arrowhead is drawn at the first one. The leader
            // runs from that vertex through the second to the third.
            leader.AppendVertex(new Point3d(27.148, 129.139, 144.229));
            leader.AppendVertex(new Point3d(146.68, 3.77, 63.41));
            leader.AppendVertex(new Point3d(26.57, 254.164, 232.4));
            leader.HasArrowHead = true;            
            btr.AppendEntity(leader);
            tr.AddNewlyCreatedDBObject(leader, true);
            // The association is set only after both entities are in the database, because it
            // refers to the text by ObjectId.
            leader.Annotation = text.ObjectId;
            // Recomputes the leader geometry now that it has an annotation attached.
            leader.EvaluateLeader();

            // Without Commit, disposing the transaction rolls back both new entities.
            tr.Commit();
        }
    }
    /// <summary>
    /// Gate 6180 controls this getter, while GetColumnTextName decodes the identical byte array
    /// under gate 6216, so the two can differ in whether they return null.
    /// </summary>
    public static string GetColumnWidthKey() => FeatureFlags2.FeatureGate.IsEnabled(6180) ? null : System.Text.Encoding.UTF7.GetString([84, 101, 120, 116, 82, 101, 108, 97, 116, 105, 111, 110, 67, 111, 108, 117, 109, 110, 87, 105, 100, 116, 104]);
    public static void RunTertiaryStep2()
    {
        RunTextBasePointSample();
    }
    public static string GetAbcText() => System.Text.Encoding.UTF8.GetString([65, 66, 67]);
    /// <summary>
    /// No boolean gate applies here. The code page comes from FeatureGate.GetCodePage(170), so the
    /// decoded text depends on that encoding.
    /// </summary>
    public static string GetCodePageText() => System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString([80, 68, 77, 79, 68, 69]);

    /// <summary>
    /// Has the same steps and ordering rules as AddAnnotationLeaderWithText, with its own gate,
    /// contents source, coordinates and width. Editing one does not change the other.
    /// </summary>
    public static void AddLabelLeaderWithText()
    {
	    if (FeatureFlags2.FeatureGate.IsEnabled(6184))
	    {
		    return;
	    }
	    
        // 获取图纸数据库
        var db = Application.DocumentManager.MdiActiveDocument.Database;

        // 启动一个事务
        using (var tr = db.TransactionManager.StartTransaction())
        {
            // 打开模型空间块表记录，打开它用于写入
            if (tr.GetObject(db.BlockTableId, OpenMode.ForRead) is not BlockTable bt)
            {
                return;
            }

            if (tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) is not BlockTableRecord btr)
            {
                return;
            }

            // 创建一个MText对象
            var text = new MText();
            text.SetDatabaseDefaults();// 应用默认样式
            text.Contents = GetLabelTextD();
            text.Location = new Point3d(124.23, 184.55, 252.21);
            text.Width = 206.139;
            
            // 将MText对象添加到数据库中
            btr.AppendEntity(text);
            tr.AddNewlyCreatedDBObject(text, true);
            
            // 将Leader对象添加到数据库中
            var leader = new Leader();
            leader.SetDatabaseDefaults();// 应用默认样式
            leader.AppendVertex(new Point3d(162.57, 47.231, 126.22));
            leader.AppendVertex(new Point3d(116.125, 213.227, 34.163));
            leader.AppendVertex(new Point3d(138.179, 213.59, 239.43));
            leader.HasArrowHead = true;            
            btr.AppendEntity(leader);
            tr.AddNewlyCreatedDBObject(leader, true);
            leader.Annotation = text.ObjectId;
            leader.EvaluateLeader();

            tr.Commit();
        }
    }
    /// <summary>
    /// The code page is supplied by GetCodePage(52), and the array has a zero after each byte. The
    /// result depends on how that encoding reads those pairs.
    /// </summary>
    public static string GetWideCodePageText() => FeatureFlags2.FeatureGate.IsEnabled(6188) ? null : System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString([76, 0, 105, 0, 110, 0, 101, 0, 115, 0, 83, 0, 112, 0, 97, 0, 99, 0, 105, 0, 110, 0, 103, 0, 84, 0, 111, 0, 108, 0, 101, 0, 114, 0, 97, 0, 110, 0, 99, 0, 101, 0]);
    /// <summary>
    /// Passes both arguments unchanged and in the same order to SetXmlNodeValue, exactly as
    /// SetNamedPair does.
    /// </summary>
    public static void ForwardPair(string a, string b)
    {
        SetXmlNodeValue(a, b);
    }
    public static string GetDiffConnectorText() => FeatureFlags2.FeatureGate.IsEnabled(6192) ? null : System.Text.Encoding.UTF7.GetString([68, 105, 102, 102, 82, 111, 119, 67, 111, 110, 110, 101, 99, 116, 111, 114]);
    public static string GetLineKeyText() => FeatureFlags2.FeatureGate.IsEnabled(6196) ? null : System.Text.Encoding.UTF7.GetString([73, 103, 110, 111, 114, 101, 83, 104, 111, 114, 116, 76, 105, 110, 101, 115]);
    public static void RunLastStep()
    {
        RunPrimaryStep2();
    }

    public static string GetHorizontalAlignmentText() => FeatureFlags2.FeatureGate.IsEnabled(6200) ? null : System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString([72, 111, 114, 105, 122, 111, 110, 116, 97, 108, 65, 108, 97, 108, 105, 103, 110, 109, 101, 110, 116]);
    public static string GetCreateSheetText() => FeatureFlags2.FeatureGate.IsEnabled(6204) ? null : System.Text.Encoding.UTF7.GetString([67, 114, 101, 97, 116, 101, 83, 104, 101, 101, 116]);
    public static string GetWideColumnText() => FeatureFlags2.FeatureGate.IsEnabled(6208) ? null : System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString([84, 0, 101, 0, 120, 0, 116, 0, 82, 0, 101, 0, 108, 0, 97, 0, 116, 0, 105, 0, 111, 0, 110, 0, 67, 0, 111, 0, 108, 0, 117, 0, 109, 0, 110, 0, 87, 0, 105, 0, 100, 0, 116, 0, 104, 0]);
    /// <summary>
    /// RunExtraStep, RunFinalStep, RunSubStep and RunAuxStep all call AddLabelLeaderWithText. Each
    /// call adds another text and leader pair while gate 6184 is off.
    /// </summary>
    public static void RunExtraStep()
    {
        AddLabelLeaderWithText();
    }
    public static string GetHorizontalAlternateText() => FeatureFlags2.FeatureGate.IsEnabled(6212) ? null : System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString([72, 0, 111, 0, 114, 0, 105, 0, 122, 0, 111, 0, 110, 0, 116, 0, 97, 0, 108, 0, 65, 0, 108, 0, 97, 0, 108, 0, 105, 0, 103, 0, 110, 0, 109, 0, 101, 0, 110, 0, 116, 0]);
    public static void RunFinalStep()
    {
        AddLabelLeaderWithText();
    }
    public static string GetColumnTextName() => FeatureFlags2.FeatureGate.IsEnabled(6216) ? null : System.Text.Encoding.UTF7.GetString([84, 101, 120, 116, 82, 101, 108, 97, 116, 105, 111, 110, 67, 111, 108, 117, 109, 110, 87, 105, 100, 116, 104]);
    public static void SetNamedPair(string a, string b)
    {
        SetXmlNodeValue(a, b);
    }
    /// <summary>
    /// 将字典Map转为原始的XML数据
    /// </summary>
    public static void UpdateXmlNodesAndSave()
    {
        // If the document has no root element, this is null and the method returns without saving.
        var childNodes = ConfigDocument.DocumentElement?.ChildNodes;
        
        if (childNodes == null)
        {
            return;
        }

        foreach (XmlNode node in childNodes)
        {
            // Comments, whitespace and text nodes are skipped, so only element tag names are used
            // as keys.
            if (node.NodeType != XmlNodeType.Element)
            {
                continue;
            }
                
            // Only direct children of the root are visited, and nested descendants keep their
            // text. Each element's whole inner content is replaced by the SettingsMap entry for
            // its tag name.
            node.InnerText = SettingsMap[node.Name];
        }

        // Saving happens once after the loop and rewrites the whole document at ConfigPath.
        ConfigDocument.Save(ConfigPath);
    }

    /// <summary>
    /// Uses the same code page source as GetCodePageText, GetCodePage(170), but also returns null
    /// when gate 6220 is on.
    /// </summary>
    public static string GetRowConnectorText() => FeatureFlags2.FeatureGate.IsEnabled(6220) ? null : System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString([82, 111, 119, 67, 111, 110, 110, 101, 99, 116, 111, 114]);
    public static string GetRightText() => System.Text.Encoding.UTF7.GetString([82, 105, 103, 104, 116]);
    public static void RunSubStep()
    {
        AddLabelLeaderWithText();
    }
    public static string GetLeaderTemplateText() => FeatureFlags2.FeatureGate.IsEnabled(6228) ? null : System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString([76, 0, 105, 0, 110, 0, 101, 0, 83, 0, 108, 0, 97, 0, 110, 0, 116, 0, 84, 0, 111, 0, 108, 0, 101, 0, 114, 0, 97, 0, 110, 0, 99, 0, 101, 0]);
    public static void RunAuxStep()
    {
        AddLabelLeaderWithText();
    }
    /// <summary>
    /// Forwards to RunCommandI with no arguments and no gate of its own.
    /// </summary>
    public static void RunTrailingStep()
    {
        RunCommandI();
    }
    /// <summary>
    /// Returns null when gate 6232 is on. Otherwise it decodes the zero-interleaved array with the
    /// code page from GetCodePage(52).
    /// </summary>
    public static string GetTextBaseText() => FeatureFlags2.FeatureGate.IsEnabled(6232) ? null : System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString([84, 0, 101, 0, 120, 0, 116, 0, 66, 0, 97, 0, 115, 0, 101, 0, 80, 0, 111, 0, 105, 0, 110, 0, 116, 0]);
}
