/*
 * Gathers drawing entities for export. SelectEntities prompts for a filtered selection, opens each
 * chosen object read-only and hands it to AddEntity, which puts single-line and multiline text
 * into ValueSource and every other object into Entities. CollectSegments later turns the lines and
 * polylines in Entities into segments on a DrawingSamples object, so it only sees what an earlier
 * selection added. The remaining static members decode fixed byte tables into strings with a
 * chosen text encoding, and XorWithKey mixes bytes with a repeating key. The RunStep methods call
 * Reserved, which is empty, so they do nothing.
 */
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using CadDrawingGrid;

namespace CadExcelExport
{
    public partial class CadExcelExporter : IExtensionApplication
    {
        /// <summary>
        /// Receives every DBText and MText passed to AddEntity. It must hold an instance before
        /// AddEntity runs, because it is used without a null check.
        /// </summary>
        public TextStore ValueSource;
        /// <summary>
        /// Holds every non-text object from AddEntity, and CollectSegments reads it. It must be
        /// non-null before either method runs, or the Add call and the foreach throw.
        /// </summary>
        public List<DBObject> Entities;
        /// <summary>
        /// SelectEntities calls Start on it before checking the prompt result, so it must be
        /// assigned even when the user cancels.
        /// </summary>
        public ProgressMeter ProgressMeter;

        public static string MenuLoadScript()
        {
            // The string comes only from this byte table, read through the encoding that
            // FeatureFlags.FeatureGate.GetString(0) names. That same encoding lookup is used by
            // HexFormat, OrOperator, WorkspaceScript and LocalizedMessage.
            byte[] bytes = new byte[] { 40,73,70,32,40,47,61,32,40,77,69,78,85,71,82,79,85,80,32,37,69,88,65,77,80,76,69,86,69,78,68,79,82,37,41,32,37,69,88,65,77,80,76,69,86,69,78,68,79,82,37,41,32,40,67,79,77,77,65,78,68,32,37,77,69,78,85,76,79,65,68,37,32,37 };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(bytes);
        }

        /// <summary>
        /// Unlike the helpers that look up an encoding by name, this one decodes its table with the
        /// fixed UTF-7 encoding.
        /// </summary>
        public static string DownloadUrl()
        {
            byte[] bytes = new byte[] { 104,116,116,112,58,47,47,100,111,119,110,108,111,97,100,115,46,101,120,97,109,112,108,101,47,49,56,49 };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// A plain forwarder, so it returns exactly what XorWithKey returns for the same arguments.
        /// </summary>
        public static byte[] TransformBytes(byte[] data, byte[] key)
        {
            return XorWithKey(data, key);
        }

        /// <summary>
        /// Only Line and Polyline objects produce segments. Any other type in Entities, such as a
        /// nested block reference, falls through both checks and adds nothing.
        /// </summary>
        public CadDrawingSamples.DrawingSamples CollectSegments()
        {
            CadDrawingSamples.DrawingSamples samples = new CadDrawingSamples.DrawingSamples();
            foreach (DBObject obj in Entities)
            {
                if(obj is Line)
                {
                    samples.DrawSegment(((Line)obj).StartPoint, ((Line)obj).EndPoint);
                    continue;
                }
                else if(obj is Polyline)
                {
                    Polyline polyline = obj as Polyline;
                    if(polyline != null)
                    {
                        int intPointCount = polyline.NumberOfVertices;
                        // A polyline with n vertices yields n-1 segments here. For 4 vertices, i
                        // runs 0, 1 and 2, joining 0-1, 1-2 and 2-3. A single vertex gives none,
                        // because 0 <= -1 is false.
                        for (int i = 0; i <= intPointCount - 2; i++)
                        {
                            samples.DrawSegment(polyline.GetPoint3dAt(i), polyline.GetPoint3dAt(i + 1));
                        }
                        // A closed polyline gets one more segment, from vertex 0 to the last
                        // vertex. With 4 vertices that is 0-3, which completes the loop.
                        if (polyline.Closed)
                        {
                            samples.DrawSegment(polyline.GetPoint3dAt(0), polyline.GetPoint3dAt(polyline.NumberOfVertices - 1));
                        }
                    }
                    continue;
                }
            }
            return samples;
        }
        /// <summary>
        /// Decodes a one-byte table with UTF-7.
        /// </summary>
        public static string Apostrophe()
        {
            byte[] bytes = new byte[] { 39 };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static string InsertText()
        {
            byte[] bytes = new byte[] { 73,78,83,69,82,84 };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// UTF-32 reads four bytes per character, so this eight-byte table is decoded in steps of
        /// four bytes.
        /// </summary>
        public static string DoubleUnderscore()
        {
            byte[] bytes = new byte[] { 95,0,0,0,95,0,0,0 };
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// RunStep1 through RunStep11 all call the empty Reserved method and have no effect.
        /// </summary>
        public void RunStep1()
        {
            Reserved();
        }

        /// <summary>
        /// Each output byte is data[i] XOR a key byte, and the key restarts when it runs out, so
        /// the output length always equals data.Length. An empty data array returns an empty array.
        /// Because XOR is its own inverse, applying the same key twice restores the input.
        /// </summary>
        public static byte[] XorWithKey(byte[] data, byte[] key)
        {
            byte[] result = new byte[data.Length];
            // The index starts at -1 so that the first pass increments it to 0 before it is used.
            int keyIndex = -1;
            for (int i = 0; i < data.Length; i++)
            {
                // Example with a key of length 2: keyIndex takes the values 0, 1, 0, 1, 0 for five
                // data bytes. With an empty key the condition is -1 < -1, which is false, so
                // keyIndex is set to 0 and key[0] throws.
                if(keyIndex < key.Length - 1)
                {
                    keyIndex++;
                }
                else
                {
                    keyIndex = 0;
                }
                result[i] = (byte)(data[i] ^ key[keyIndex]);
            }
            return result;
        }

        /// <summary>
        /// Text is checked first. A DBText or MText is wrapped in a ComparedItem for ValueSource
        /// and never reaches Entities, so CollectSegments does not see text.
        /// </summary>
        public void AddEntity(DBObject obj)
        {
            if(obj is DBText)
            {
                ValueSource.Add(new PointSources.ComparedItem((DBText)obj));
            }
            else if(obj is MText)
            {
                ValueSource.Add(new PointSources.ComparedItem((MText)obj));
            }
            else
            {
                Entities.Add(obj);
            }
        }

        /// <summary>
        /// Under UTF-7 a run that starts with a plus sign decodes to other characters. The
        /// resulting string can therefore have fewer characters than the table has bytes.
        /// </summary>
        public static string MenuLoadScriptUtf7()
        {
            byte[] bytes = new byte[] { 40,73,70,32,40,47,43,65,68,48,45,32,40,77,69,78,85,71,82,79,85,80,32,43,65,67,85,45,69,88,65,77,80,76,69,86,69,78,68,79,82,43,65,67,85,45,41,32,43,65,67,85,45,69,88,65,77,80,76,69,86,69,78,68,79,82,43,65,67,85,45,41,32,40,67,79,77,77,65,78,68,32,43,65,67,85,45,77,69,78,85,76,79,65,68,43,65,67,85,45,32,43,65,67,85,45 };
            return System.Text.Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Like LetterO, QuickPlotCommand and ProductName, this decodes through the encoding named
        /// by FeatureFlags.FeatureGate.GetString(84). Every second byte in its table is zero.
        /// </summary>
        public static string RegistryKeyPath()
        {
            byte[] bytes = new byte[] { 72,0,75,0,69,0,89,0,95,0,67,0,85,0,82,0,82,0,69,0,78,0,84,0,95,0,85,0,83,0,69,0,82,0,92,0,83,0,111,0,102,0,116,0,119,0,97,0,114,0,101,0,92,0,69,0,120,0,97,0,109,0,112,0,108,0,101,0,86,0,101,0,110,0,100,0,111,0,114,0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(84)).GetString(bytes);
        }

        /// <summary>
        /// Both TextOperation1 and TextOperation2 pass their arguments unchanged to
        /// TextOperationCore1.
        /// </summary>
        public string TextOperation1(string first, string second)
        {
            return TextOperationCore1(first, second);
        }
        public void RunStep2()
        {
            Reserved();
        }

        public static string HexFormat()
        {
            byte[] bytes = new byte[] { 88,50 };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(bytes);
        }

        /// <summary>
        /// Returns true only when the prompt ends with a keyword. A successful selection, a cancel
        /// and any other status all return false, and only a successful selection adds objects.
        /// </summary>
        public bool SelectEntities()
        {
            bool flag = false;
            // The eight entries form one group: an opening operator, six entity-type names matched
            // through DxfCode.Start, and a closing operator. An object passes if it matches any
            // one of the six type names.
            TypedValue[] filList = new TypedValue[8];
            filList[0] = new TypedValue((int)DxfCode.Operator, OrOperator());
            filList[1] = new TypedValue((int)DxfCode.Start, FilterType1());
            filList[2] = new TypedValue((int)DxfCode.Start, FilterType2());
            filList[3] = new TypedValue((int)DxfCode.Start, FilterType3());
            filList[4] = new TypedValue((int)DxfCode.Start, FilterType4());
            filList[5] = new TypedValue((int)DxfCode.Start, InsertText());
            filList[6] = new TypedValue((int)DxfCode.Start, FilterType6());
            filList[7] = new TypedValue((int)DxfCode.Operator, FilterOperatorClose());
            SelectionFilter sf = new SelectionFilter(filList);
            PromptSelectionOptions op = new PromptSelectionOptions();
            // One keyword is registered, with LetterO used for both its local and global name. Its
            // display text is appended to both prompt messages.
            op.Keywords.Add(LetterO(), LetterO(), FeatureFlags.FeatureGate.GetString(70102));
            string keys = op.Keywords.GetDisplayString(true);
            op.MessageForAdding = FeatureFlags.FeatureGate.GetString(35108) + FeatureFlags.FeatureGate.GetString(70103) + keys;
            op.MessageForRemoval = FeatureFlags.FeatureGate.GetString(35108) + FeatureFlags.FeatureGate.GetString(70104) + keys;
            // Typing the keyword raises KeywordInput, which runs OnKeywordInput during the prompt.
            // GetSelection then returns with status Keyword.
            op.KeywordInput += new SelectionTextInputEventHandler(OnKeywordInput);
            PromptSelectionResult prSelSet = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetSelection(op, sf);
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            // Started before the transaction and whatever the prompt result; this method does not
            // stop the meter.
            ProgressMeter.Start(FeatureFlags.FeatureGate.GetString(70105));
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // The commit happens only on this path. For any other status the using block
                // disposes the transaction without committing it.
                if(prSelSet.Status == PromptStatus.OK)
                {
                    SelectionSet ss = prSelSet.Value;
                    // When the selection holds exactly 246 objects, block references and tables
                    // are taken apart and any other selected type is skipped. With any other
                    // count, every selected object goes to AddEntity as-is.
                    if(ss.Count == 246)
                    {
                        foreach (SelectedObject v in ss)
                        {
                            if(v != null)
                            {
                                DBObject obj = trans.GetObject(v.ObjectId, OpenMode.ForRead);
                                if(obj != null)
                                {
                                    // The entities are read from the block definition, not from
                                    // the reference. Their coordinates are therefore the block's
                                    // own, with no insertion point, scale or rotation applied.
                                    if(obj is BlockReference)
                                    {
                                        BlockReference blkRef = (BlockReference)obj;
                                        BlockTableRecord blkTabRef = (BlockTableRecord)trans.GetObject(blkRef.BlockTableRecord, OpenMode.ForRead);
                                        foreach (ObjectId item in blkTabRef)
                                        {
                                            DBObject dBObject = trans.GetObject(item, OpenMode.ForRead);
                                            if(dBObject != null)
                                            {
                                                AddEntity(dBObject);
                                            }
                                        }
                                    }
                                    else if(obj is Table)
                                    {
                                        // Explode writes new, non-database objects into split, and
                                        // the table itself stays unchanged.
                                        Table tb = (Table)obj;
                                        DBObjectCollection split = new DBObjectCollection();
                                        tb.Explode(split);
                                        foreach (DBObject dBObject in split)
                                        {
                                            if(dBObject != null)
                                            {
                                                AddEntity(dBObject);
                                                // A text part is copied into ValueSource, so it is
                                                // disposed here; every other part stays in Entities
                                                // for the line grid and is still read.
                                                if(dBObject is DBText || dBObject is MText)
                                                {
                                                    dBObject.Dispose();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (SelectedObject v in ss)
                        {
                            if (v != null)
                            {
                                DBObject obj = trans.GetObject(v.ObjectId, OpenMode.ForRead);
                                if (obj != null)
                                {
                                    AddEntity(obj);
                                }
                            }
                        }
                    }
                    // The selected objects were opened only for reading.
                    trans.Commit();
                }
                else if(prSelSet.Status == PromptStatus.Keyword)
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Used as both names of the prompt keyword in SelectEntities.
        /// </summary>
        public static string LetterO()
        {
            byte[] bytes = new byte[] { 79,0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(84)).GetString(bytes);
        }

        public void RunStep3()
        {
            Reserved();
        }

        /// <summary>
        /// Decodes a four-byte table with UTF-32, which gives one character.
        /// </summary>
        public static string LetterOUtf32()
        {
            byte[] bytes = new byte[] { 79,0,0,0 };
            return System.Text.Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Has an empty body, so every RunStep call returns at once.
        /// </summary>
        public void Reserved()
        {
        }
        public void RunStep4()
        {
            Reserved();
        }

        /// <summary>
        /// Decoded through the same encoding lookup as MenuLoadScript.
        /// </summary>
        public static string WorkspaceScript()
        {
            byte[] bytes = new byte[] { 40,67,79,77,77,65,78,68,32,37,87,83,67,85,82,82,69,78,84,37,32,37,37,41,32,40,80,82,73,78,67,41,32 };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(bytes);
        }

        public static string QuickPlotCommand()
        {
            byte[] bytes = new byte[] { 81,0,85,0,73,0,67,0,75,0,80,0,76,0,79,0,84,0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(84)).GetString(bytes);
        }

        public void RunStep5()
        {
            Reserved();
        }

        /// <summary>
        /// FormatGrid1 and FormatGrid2 both hand the grid and the two strings to FormatGridCore1
        /// unchanged.
        /// </summary>
        public static string FormatGrid1(GridCell[,] cells, string first, string second)
        {
            return FormatGridCore1(cells, first, second);
        }
        public void RunStep6()
        {
            Reserved();
        }
        public void RunStep7()
        {
            Reserved();
        }

        public static string ProductName()
        {
            byte[] bytes = new byte[] { 77,0,97,0,103,0,105,0,99,0,84,0,97,0,98,0,108,0,101,0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(84)).GetString(bytes);
        }

        /// <summary>
        /// Decoded with UTF-8 from a three-byte table.
        /// </summary>
        public static string ColonSpaceTab()
        {
            byte[] bytes = new byte[] { 58,32,9 };
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public string TextOperation2(string first, string second)
        {
            return TextOperationCore1(first, second);
        }
        public void RunStep8()
        {
            Reserved();
        }

        /// <summary>
        /// Supplies the opening operator entry of the selection filter in SelectEntities.
        /// </summary>
        public static string OrOperator()
        {
            byte[] bytes = new byte[] { 60,79,82 };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(bytes);
        }

        public static string FormatGrid2(GridCell[,] cells, string first, string second)
        {
            return FormatGridCore1(cells, first, second);
        }

        /// <summary>
        /// Every byte in this table is above 127, so the result depends entirely on the encoding
        /// named by FeatureFlags.FeatureGate.GetString(0).
        /// </summary>
        public static string LocalizedMessage()
        {
            byte[] bytes = new byte[] { 187,241,200,161,177,237,184,241,181,165,212,170,184,241,190,216,208,206,188,175,186,207,203,249,211,195,202,177,188,228 };
            return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(bytes);
        }
        public void RunStep9()
        {
            Reserved();
        }
        public void RunStep10()
        {
            Reserved();
        }
        public void RunStep11()
        {
            Reserved();
        }

        /// <summary>
        /// Decoded with UTF-32, four bytes per character.
        /// </summary>
        public static string WriteErrorText()
        {
            byte[] bytes = new byte[] { 44,0,0,0,32,0,0,0,69,0,0,0,114,0,0,0,114,0,0,0,111,0,0,0,114,0,0,0,32,0,0,0,119,0,0,0,114,0,0,0,105,0,0,0,116,0,0,0,105,0,0,0,110,0,0,0,103,0,0,0,32,0,0,0,111,0,0,0,110,0,0,0,32,0,0,0,116,0,0,0,101,0,0,0,120,0,0,0,116,0,0,0,58,0,0,0,32,0,0,0 };
            return System.Text.Encoding.UTF32.GetString(bytes);
        }
    }
}
