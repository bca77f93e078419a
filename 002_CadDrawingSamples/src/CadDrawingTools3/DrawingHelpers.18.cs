/*
 * Adds sample entities and a locked layer to the active AutoCAD drawing. It also collects five
 * picked points into a closed polyline to report its area, and turns fixed byte tables into label
 * strings through a chosen text encoding. Nearly every method first asks
 * FeatureFlags2.FeatureGate.IsEnabled with its own number and works on only one side of that
 * answer; most act when the gate is off, while AppendFeatureControlFrame and
 * LoadSettingsFromConfig act when it is on. Methods that change the drawing each open one
 * transaction on the active document's database, open model space or the layer table, add or
 * change objects and commit. The label methods supply the keys LoadSettingsFromConfig uses to read
 * SettingsMap into Settings.Tolerances.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.ComponentModel;
using System.Xml;
using Licensing;
using System.Windows.Forms;
using System.Data;
using Microsoft.Office.Interop.Excel;
using System.Text;
using System.ServiceModel;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.EditorInput;

namespace CadDrawingTools3
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Makes sure a layer named by GetCodePageShort exists in the active drawing and leaves it
        /// locked. A missing layer is created and added, while an existing one is opened for write.
        /// Both paths reach the same IsLocked assignment, so a layer that is already locked is set
        /// locked again. Nothing happens when gate 6720 reports enabled.
        /// </summary>
        public static void EnsureLockedLayer()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(6720))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    LayerTableRecord layerTableRecord;

                    // Opened for read first and upgraded only when a record must be added, so when
                    // the layer already exists the table is never write-opened.
                    LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string layerName = GetCodePageShort();
                    if (!layerTable.Has(layerName))
                    {
                        layerTableRecord = new LayerTableRecord
                        {
                            Name = layerName
                        };

                        // Add needs the table open for write, and it was opened ForRead above;
                        // without this upgrade the Add call fails.
                        layerTable.UpgradeOpen();
                        layerTable.Add(layerTableRecord);
                        // Registers the new record with the transaction so it is committed or
                        // discarded together with it.
                        transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
                    }
                    else
                    {
                        // layerTable[layerName] gives the record's ObjectId; the record must be
                        // open ForWrite before IsLocked can be set.
                        layerTableRecord = transaction.GetObject(layerTable[layerName], OpenMode.ForWrite) as LayerTableRecord;
                    }

                    layerTableRecord.IsLocked = true;

                    // Without Commit, disposing the transaction at the end of the using block
                    // rolls back both the new layer and the lock.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Asks the user for five points in the active document's editor and shows the area of the
        /// closed polyline they form. Each prompt after the first takes its message from
        /// GetCodePage and uses the previous pick as base point. Cancelling the first pick skips
        /// the rest, and cancelling any later pick returns before anything is shown.
        /// </summary>
        public static void CollectPolylineVertices()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(6724))
            {
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Point2dCollection pointCollection = new Point2dCollection();
                PromptPointOptions promptPointOptions = new PromptPointOptions("")
                {
                    Message = FeatureFlags2.FeatureGate.GetCodePage(302)
                };
                PromptPointResult pointResult = document.Editor.GetPoint(promptPointOptions);
                // Only X and Y are kept, because the lightweight polyline built below takes 2D
                // vertices.
                pointCollection.Add(new Point2d(pointResult.Value.X, pointResult.Value.Y));

                if (pointResult.Status != PromptStatus.Cancel)
                {
                    // The loop asks for four more points, so a full run holds five points.
                    for (int i = 1; i <= 4; i++)
                    {
                        switch (i)
                        {
                            case 1:
                                promptPointOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(350);
                                break;
                            case 2:
                                promptPointOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(400);
                                break;
                            case 3:
                                promptPointOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(448);
                                break;
                            case 4:
                                promptPointOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(498);
                                break;
                        }

                        promptPointOptions.UseBasePoint = true;
                        // The previous pick becomes the base point, so the editor draws a
                        // rubber-band line from it while the next point is chosen.
                        promptPointOptions.BasePoint = pointResult.Value;
                        pointResult = document.Editor.GetPoint(promptPointOptions);
                        pointCollection.Add(new Point2d(pointResult.Value.X, pointResult.Value.Y));

                        if (pointResult.Status == PromptStatus.Cancel)
                            return;
                    }

                    // The polyline is never added to the database; it exists only to compute its
                    // area and is disposed when the using block ends.
                    using (Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline())
                    {
                        // One vertex for each collected point, in pick order.
                        polyline.AddVertexAt(0, pointCollection[0], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(1, pointCollection[1], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(2, pointCollection[2], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(3, pointCollection[3], 0.0, 0.0, 0.0);
                        polyline.AddVertexAt(4, pointCollection[4], 0.0, 0.0, 0.0);
                        // Closing adds the segment from the fifth point back to the first, and
                        // Area includes it. For example, picks (0,0), (4,0), (4,3), (2,5), (0,3)
                        // give 12 for the rectangle plus 4 for the triangle on top, so 16.
                        polyline.Closed = true;
                        // GetErrorMessage2 supplies the text shown before the area value.
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetErrorMessage2() + polyline.Area.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Forwards to CollectPolylineVertices, which does its own gate check.
        /// </summary>
        public static void RunLayerSetup2()
        {
            CollectPolylineVertices();
        }

        /// <summary>
        /// Decodes a fixed 14-byte table with UTF-7. The table is filled only when gate 6728
        /// reports disabled.
        /// </summary>
        public static string GetLabelOne()
        {
            var array = default(byte[]);

            if (FeatureFlags2.FeatureGate.IsEnabled(6728))
            {
            }
            else
            {
                array = new byte[14]
                {
                82, 97, 110, 103, 101, 84, 101,
                    120,
                116, 83, 116, 121, 108, 101
                };
            }

            return Encoding.UTF7.GetString(array);
        }

        /// <summary>
        /// Holds the same 16-byte table as GetDiffRowConnectorText and GetSecondaryConnectorLabel.
        /// It decodes the table with the encoding whose name GetCodePage(170) returns, so it
        /// matches the UTF-8 result of GetDiffRowConnectorText only if that encoding maps these
        /// bytes the same way.
        /// </summary>
        public static string GetConnectorLabel()
        {
            var array = default(byte[]);

            if (FeatureFlags2.FeatureGate.IsEnabled(6732))
            {
            }
            else
            {
                array = new byte[16]
                {
                68, 105, 102, 102, 82, 111, 119, 67,
                    111, 110, 110, 101, 99, 116, 111,
                    114
                };
            }

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }

        public static void RunFinalSetupStep()
        {
            RunFinalSetup2();
        }

        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        public static void EmptyHandler()
        {
        }

        public static void RunDeferredStep()
        {
            RunPlotSetup();
        }

        /// <summary>
        /// Builds a string from a 156-byte table decoded as UTF-32, which reads four bytes per
        /// character, so the table yields 39 characters when the gate is off.
        /// </summary>
        public static string GetWideLabelText()
        {
            var array = default(byte[]);

            if (FeatureFlags2.FeatureGate.IsEnabled(6736))
            {
            }
            else
            {
                array = new byte[156]
                {
                123, 0, 0, 0, 92, 0, 0, 0, 70, 0, 0, 0, 103, 0, 0, 0, 100,
                    0, 0, 0, 116, 0, 0, 0, 59, 0, 0, 0, 106, 0, 0, 0, 125,
                    0, 0, 0, 37,
                    0, 0, 0, 37, 0, 0, 0, 118, 0, 0, 0, 123, 0, 0, 0, 92, 0,
                    0, 0, 70, 0, 0, 0, 103, 0, 0, 0, 100, 0, 0, 0, 116, 0, 0,
                    0, 59, 0, 0, 0, 110, 0, 0, 0, 125, 0, 0, 0, 50, 0, 0, 0,
                    53, 0, 0, 0, 52, 0, 0, 0, 46, 0, 0, 0, 49, 0, 0, 0, 56,
                    0,
                    0, 0, 37, 0, 0, 0, 37, 0, 0, 0, 118, 0, 0, 0, 37, 0, 0,
                    0,
                    37, 0, 0, 0, 118, 0, 0, 0, 37, 0, 0, 0, 37, 0, 0, 0, 118,
                    0,
                    0, 0, 37, 0, 0, 0, 37, 0, 0, 0, 118, 0, 0, 0
                };
            }

            // Encoding.UTF32 is little-endian, so each group of four bytes is read low byte first.
            return Encoding.UTF32.GetString(array);
        }

        /// <summary>
        /// Decodes a 34-byte table with the encoding named by GetCodePage(52).
        /// LoadSettingsFromConfig uses the result as the key for VAlign.
        /// </summary>
        public static string GetUnicodeLabel()
        {
            var array = default(byte[]);

            if (FeatureFlags2.FeatureGate.IsEnabled(6740))
            {
            }
            else
            {
                array = new byte[34]
                {
                86, 0, 101, 0, 114, 0, 116, 0, 105, 0, 99, 0, 65, 0, 108, 0,
                    97, 0,
                    108, 0, 105, 0, 103, 0, 110, 0, 109, 0, 101, 0, 110, 0, 116,
                    0
                };
            }

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }

        /// <summary>
        /// Its result is the SettingsMap key for Settings.Tolerances.Target. GetConvertLabel holds
        /// the same bytes but decodes them with UTF-8 instead of the looked-up encoding.
        /// </summary>
        public static string GetModeKey()
        {
            var array = default(byte[]);

            if (FeatureFlags2.FeatureGate.IsEnabled(6744))
            {
            }
            else
            {
                array = new byte[11]
                {
                67, 111, 110, 118, 101, 114, 116, 77, 111, 100, 101
                };
            }

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }

        /// <summary>
        /// Decodes a 32-byte table through the same GetCodePage(52) encoding lookup that
        /// GetUnicodeLabel uses.
        /// </summary>
        public static string GetInternalLinesLabel()
        {
            var array = default(byte[]);

            if (FeatureFlags2.FeatureGate.IsEnabled(6748))
            {
            }
            else
            {
                array = new byte[32]
                {
                73, 0, 103, 0, 110, 0, 111, 0, 114, 0, 101, 0, 83, 0, 104, 0,
                    111,
                    0, 114, 0, 116, 0, 76, 0, 105, 0, 110, 0, 101, 0, 115, 0
                };
            }

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
        }

        /// <summary>
        /// Forwards to AppendFeatureControlFrame. RunPostProcess does the same, so calling both
        /// adds two frames when the gate is on.
        /// </summary>
        public static void RunDeferredRefresh()
        {
            AppendFeatureControlFrame();
        }

        /// <summary>
        /// Sets b as the inner text of the node that XPath a selects under the root of
        /// ConfigDocument, then saves the whole document to ConfigPath. a must select an existing
        /// node, because SelectSingleNode returns null when nothing matches and the next line
        /// dereferences the result. When a matches several nodes, only the first is changed.
        /// </summary>
        public static void UpdateConfigNode(string a, string b)
        {
            XmlNode oXmlNode = ConfigDocument.DocumentElement.SelectSingleNode(a);
            oXmlNode.InnerText = b;
            // Every call rewrites the file, so a series of updates saves once per value.
            ConfigDocument.Save(ConfigPath);
        }

        public static void RunPendingTask()
        {
            RunStepTen2();
        }

        public static void RunViewStep()
        {
            RunViewSetup();
        }

        /// <summary>
        /// Unlike most gated methods here, this one acts only when gate 6752 reports enabled. It
        /// appends to model space a feature control frame at a fixed point, with its text taken
        /// from GetFieldTemplateText.
        /// </summary>
        public static void AppendFeatureControlFrame()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(6752))
            {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    FeatureControlFrame featureControlFrame = new FeatureControlFrame();
                    // Takes layer, color and similar properties from the current database settings
                    // before the specific values are set.
                    featureControlFrame.SetDatabaseDefaults();
                    featureControlFrame.Text = GetFieldTemplateText();
                    featureControlFrame.Location = new Point3d(118.208, 205.201, 193.123);
                    blockTableRecord.AppendEntity(featureControlFrame);

                    // The entity must be registered with the transaction after AppendEntity so
                    // that it is committed or discarded together with it.
                    transaction.AddNewlyCreatedDBObject(featureControlFrame, true);

                    transaction.Commit();
                }
            }
        }

        public static void LoadSettingsFromConfig()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(6756))
            {
                Settings.Tolerances.Target = (Settings.Tolerances.OutputTarget)Convert.ToInt32(SettingsMap[GetModeKey()]);
                Settings.Tolerances.CurrentDrawingMode = (Settings.Tolerances.DrawingMode)Convert.ToInt32(SettingsMap[BuildUtf32LabelC()]);
                Settings.Tolerances.CurrentHatchStyle = (Settings.Tolerances.HatchStyle)Convert.ToInt32(SettingsMap[GetTextPointNameAscii()]);
                Settings.Tolerances.RowGapFactor = Convert.ToDouble(SettingsMap[GetLineSpacingLabel()]);
                Settings.Tolerances.AlignmentTolerance = Convert.ToDouble(SettingsMap[GetUtf8TextA2()]);
                Settings.Tolerances.MinLength = Convert.ToDouble(SettingsMap[GetUtf8TextH()]);
                Settings.Tolerances.FourthTolerance = Convert.ToDouble(SettingsMap[BuildCodePageStringThree()]);
                Settings.Tolerances.TextStyleName = SettingsMap[DecodeUtf8LabelB()];
                // Before the separator is stored, every occurrence of DecodeLabelF() followed by
                // GetSingleCharText() is replaced with GetCodePage(36828).
                Settings.Tolerances.Separator = SettingsMap[GetDiffRowConnectorName()].Replace(DecodeLabelF() + GetSingleCharText(), FeatureFlags2.FeatureGate.GetCodePage(36828));
                Settings.Tolerances.Mode = (Settings.Tolerances.ExcelMode)Convert.ToInt32(SettingsMap[GetCreateExtentLabel()]);
                Settings.Tolerances.Append = (Settings.Tolerances.AppendAxis)Convert.ToInt32(SettingsMap[BuildUtf32StringTwo()]);
                Settings.Tolerances.WidthFactor = Convert.ToDouble(SettingsMap[GetTextRelationName()]);
                Settings.Tolerances.TextFormat = Convert.ToInt32(SettingsMap[DecodeEncodedText05()]);
                Settings.Tolerances.HAlign = (Settings.Tolerances.HorizontalAlign)Convert.ToInt32(SettingsMap[GetUtf32TextC2()]);
                Settings.Tolerances.VAlign = (Settings.Tolerances.VerticalAlign)Convert.ToInt32(SettingsMap[GetUnicodeLabel()]);
                // Convert.ToBoolean on a string accepts only True or False, ignoring case and
                // surrounding white space; any other text throws FormatException.
                Settings.Tolerances.DrawBorders = Convert.ToBoolean(SettingsMap[DecodeLabelI()]);
                Settings.Tolerances.ExportColors = Convert.ToBoolean(SettingsMap[GetUtf8TextA()]);
                Settings.Tolerances.ReportEnabled = Convert.ToBoolean(SettingsMap[GetReportName()]);
            }
        }

        public static void RunDeferredCleanup()
        {
            RunStartupSequence();
        }

        public static void RunCircleSetup2()
        {
            RunLeaderSample();
        }

        public static void RunPostProcess()
        {
            AppendFeatureControlFrame();
        }

        /// <summary>
        /// Decodes a fixed 21-byte table with UTF-8. The table is filled only when gate 6760
        /// reports disabled.
        /// </summary>
        public static string GetAlignmentLabel() 
        {
            var array = default(byte[]);

            if (FeatureFlags2.FeatureGate.IsEnabled(6760))
            {
            }
            else
            {
                array = new byte[21]
                {
                72, 111, 114, 105, 122, 111, 110, 116, 97, 108, 65,
                    108, 97, 108, 105, 103, 110, 109, 101, 110,
                    116
                };
            }

            return Encoding.UTF8.GetString(array);
        }

        public static string GetConvertLabel()
        {
            var array = default(byte[]);

            if (FeatureFlags2.FeatureGate.IsEnabled(6764))
            {
            }
            else
            {
                array = new byte[11]
                {
                67, 111, 110, 118, 101, 114, 116, 77, 111, 100, 101
                };
            }

            return Encoding.UTF8.GetString(array);
        }

        /// <summary>
        /// Forwards to AppendOrdinateDimension, so it is governed by that method's gate.
        /// </summary>
        public static void RunInitStep()
        {
            AppendOrdinateDimension();
        }

        public static void RunFinalStep2()
        {
            RunCommandG();
        }

        /// <summary>
        /// One of three methods holding the same 16-byte table; this one decodes it with UTF-8.
        /// </summary>
        public static string GetDiffRowConnectorText()
        {
            var array = default(byte[]);

            if (FeatureFlags2.FeatureGate.IsEnabled(6768))
            {
            }
            else
            {
                array = new byte[16]
                {
                68, 105, 102, 102, 82, 111, 119, 67, 111, 110, 110, 101, 99,
                    116,
                    111, 114
                };
            }

            return Encoding.UTF8.GetString(array);
        }

        /// <summary>
        /// When gate 6772 reports disabled, adds to model space an ordinate dimension built from
        /// fixed points and the drawing's current dimension style.
        /// </summary>
        public static void AppendOrdinateDimension() 
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(6772))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    OrdinateDimension ordinateDimension = new OrdinateDimension();
                    ordinateDimension.SetDatabaseDefaults();
                    // With UsingXAxis true, the dimension reports the X coordinate of the defining
                    // point rather than the Y.
                    ordinateDimension.UsingXAxis = true;
                    ordinateDimension.DefiningPoint = new Point3d(72.121, 188.2, 51.207);
                    ordinateDimension.LeaderEndPoint = new Point3d(137.139, 189.193, 3.105);
                    // Links the dimension to the drawing's current dimension style by its
                    // ObjectId.
                    ordinateDimension.DimensionStyle = database.Dimstyle;
                    blockTableRecord.AppendEntity(ordinateDimension);

                    transaction.AddNewlyCreatedDBObject(ordinateDimension, true);

                    transaction.Commit();
                }
            }
        }

        public static void RunDimensionStep()
        {
            RunDimensionSetup();
        }

        public static void RunGeometryStep()
        {
            InvokeSenaryRoutine();
        }

        /// <summary>
        /// Uses the same table and the same GetCodePage(170) encoding lookup as GetConnectorLabel,
        /// so both return equal strings.
        /// </summary>
        public static string GetSecondaryConnectorLabel()
        {
            var array = default(byte[]);

            if (FeatureFlags2.FeatureGate.IsEnabled(6776))
            {
            }
            else
            {
                array = new byte[16]
                {
                68, 105, 102, 102, 82, 111, 119, 67,
                    111, 110, 110, 101, 99, 116, 111, 114
                };
            }

            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
        }

        public static void RunLineStep()
        {
            InvokeQuinaryRoutine();
        }

        /// <summary>
        /// Decodes a fixed 23-byte table with UTF-7 when gate 6780 reports disabled.
        /// </summary>
        public static string GetTextColumnLabel()
        {

            var array = default(byte[]);

            if (FeatureFlags2.FeatureGate.IsEnabled(6780))
            {
            }
            else
            {
                array = new byte[23]
                {
                84, 101, 120, 116, 82, 101,
                    108, 97, 116, 105, 111, 110, 67,
                    111, 108, 117, 109, 110, 87, 105, 100, 116, 104
                };
            }

            return Encoding.UTF7.GetString(array);
        }

        /// <summary>
        /// When gate 6784 reports disabled, adds one circle to model space. The circle is built at
        /// a fixed center and radius and then moved by a displacement.
        /// </summary>
        public static void AppendDisplacedCircle() 
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(6784))
            {
            }
            else
            {
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Circle cirlce = new Circle();
                    cirlce.SetDatabaseDefaults();
                    cirlce.Center = new Point3d(141.143, 129.146, 18.18);
                    cirlce.Radius = 133.125;

                    // GetVectorTo returns end minus start: (95.1-90.198, 139.203-225.86,
                    // 28.146-55.156) = (4.902, -86.657, -27.01). Applied to the center, this puts
                    // the circle at (146.045, 42.489, -8.83), and the radius stays 133.125 because
                    // a displacement does not scale.
                    Vector3d displaceVector = new Point3d(90.198, 225.86, 55.156).GetVectorTo(new Point3d(95.1, 139.203, 28.146));
                    cirlce.TransformBy(Matrix3d.Displacement(displaceVector));

                    blockTableRecord.AppendEntity(cirlce);

                    transaction.AddNewlyCreatedDBObject(cirlce, true);

                    transaction.Commit();
                }
            }
        }

        public static void RunFinalizeStep() 
        {
            RunStartupTasks2();
        }

        /// <summary>
        /// Forwards to RunCircleSetup with no work of its own.
        /// </summary>
        public static void RunPointStep()
        {
            RunCircleSetup();
        }

    }

}
