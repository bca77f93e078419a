/*
 * Adds sample entities to the active AutoCAD drawing and supplies short strings, decoded from
 * fixed byte arrays, that feed prompts, selection filters and alert messages. Each drawing method
 * opens its own transaction on the active document's database and opens the block table for read.
 * It then opens a target space for write, appends a new entity, registers it with the transaction
 * and commits. The RunStep methods are parameterless entry points that each forward to one method,
 * and several steps reach the same method, so the same entity can be added more than once. The
 * instance members either forward to other members of the class or scan its segment list against a
 * tolerance.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Management;
using System.ServiceModel;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.PlottingServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Windows;

namespace AutoCadSamples2
{
    public partial class DrawingSamples2
    {
        /// <summary>
        /// Decodes a fixed byte array as UTF-7. ShowSelectionCount4 shows the result when the
        /// selection prompt does not return OK.
        /// </summary>
        public static string GetZeroSelectionText()
        {
            byte[] data = { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 48 };
            return System.Text.Encoding.UTF7.GetString(data);
        }

        /// <summary>
        /// Every byte here is below 128 and none is the UTF-7 shift byte, so each byte maps to one
        /// character and the result has five characters.
        /// </summary>
        public static string ReadUtf7Short()
        {
            byte[] data = { 80, 97, 112, 101, 114 };
            return System.Text.Encoding.UTF7.GetString(data);
        }

        /// <summary>
        /// The bytes come in pairs with a zero second byte, and they are decoded with whatever
        /// encoding GetCodePage(52) selects. With a two-byte little-endian encoding, the six bytes
        /// give three characters.
        /// </summary>
        public static string ReadCodePageToken()
        {  
            byte[] data = { 111, 0, 114, 0, 62, 0};  
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(data);
        }
        
        /// <summary>
        /// Encoding.UTF32 is little-endian with four bytes per character, so these 24 bytes give
        /// six characters. ShowSelectionCount4 uses the result as the entity-type value of its
        /// selection filter.
        /// </summary>
        public static string ReadUtf32Keyword()
        {
            byte[] data = { 67, 0, 0, 0, 73, 0, 0, 0, 82, 0, 0, 0, 67, 0, 0, 0, 76, 0, 0, 0, 69, 0, 0, 0 };
            return System.Text.Encoding.UTF32.GetString(data);
        }

        /// <summary>
        /// Appends one closed, arc-segmented polyline to model space and scales it about a fixed
        /// base point. Every call adds a new polyline, even if one was added before.
        /// </summary>
        public static void AddScaledPolyline4()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction acTrans = db.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                // The block table is only read here, to look up model space, so read access is
                // enough.
                acBlkTbl = acTrans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite) as BlockTableRecord;

                Polyline acPoly = new Polyline();
                acPoly.SetDatabaseDefaults();
                // The arguments are the vertex index, the vertex point, the bulge, the start width
                // and the end width. The bulge is the tangent of a quarter of the arc's included
                // angle, so 204.23 gives about 4 × 89.72 = 358.9 degrees, nearly a full circle.
                acPoly.AddVertexAt(0, new Point2d(152.165, 196.22), 204.23, 143.136, 95.252);
                acPoly.AddVertexAt(1, new Point2d(176.6, 56.81), 125.27, 177.3, 134.163);
                acPoly.AddVertexAt(2, new Point2d(233.9, 193.189), 161.168, 72.85, 210.83);
                acPoly.AddVertexAt(3, new Point2d(40.16, 141.31), 150.62, 247.233, 244.21);
                acPoly.AddVertexAt(4, new Point2d(48.109, 56.32), 74.217, 137.51, 6.201);
                acPoly.AddVertexAt(5, new Point2d(208.188, 106.84), 16.118, 231.64, 10.43);
                // Closing adds a sixth segment from vertex 5 back to vertex 0, and that segment
                // takes vertex 5's bulge and widths.
                acPoly.Closed = true;
                // Scaling moves each point away from the base point by the factor. For vertex 0, X
                // becomes 20.152 + 118.3 × (152.165 − 20.152) ≈ 15637.29.
                acPoly.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(118.3,new Point3d(20.152, 196.95, 132.116)));
                            
                // The entity must be appended to the space before the transaction is told about
                // it. If Commit is not reached, disposing the transaction aborts it and the
                // polyline is discarded.
                acBlkTblRec.AppendEntity(acPoly);
                acTrans.AddNewlyCreatedDBObject(acPoly, true);

                acTrans.Commit();
            }
        }

        /// <summary>
        /// These 16 UTF-32 bytes decode to four characters.
        /// </summary>
        public static string ReadUtf32Short()
        {
            byte[] data = { 68, 0, 0, 0, 111, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0 };
            return System.Text.Encoding.UTF32.GetString(data);
        }
        /// <summary>
        /// Adds two independent four-corner Solid entities to model space in a single transaction,
        /// so either both are kept or neither is.
        /// </summary>
        public static void AddSolidPair2()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction acTrans = db.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                OpenMode.ForWrite) as BlockTableRecord;

                Solid acSol3D1;
                // A Solid joins its first two corners to its last two in zig-zag order (1-2, then
                // 3-4). Corners listed in perimeter order therefore produce a crossed bow-tie
                // shape.
                acSol3D1 = new Solid(new Point3d(238.148, 195.5, 17.39), new Point3d(209.172, 168.34, 192.7), new Point3d(213.245, 66.197, 253.22), new Point3d(7.192, 171.101, 50.143));
                // Applies the database's current default properties (layer, color and so on) to
                // the new entity before it is appended.
                acSol3D1.SetDatabaseDefaults();
                acBlkTblRec.AppendEntity(acSol3D1);
                acTrans.AddNewlyCreatedDBObject(acSol3D1, true);

                Solid acSol3D2;
                acSol3D2 = new Solid(new Point3d(76.144, 46.64, 141.102), new Point3d(6.37, 34.162, 49.25), new Point3d(135.178, 161.192, 32.236), new Point3d(189.27, 149.17, 31.127));
                acSol3D2.SetDatabaseDefaults();
                acBlkTblRec.AppendEntity(acSol3D2);
                acTrans.AddNewlyCreatedDBObject(acSol3D2, true);

                acTrans.Commit();
            }
        }
        /// <summary>
        /// Encoding.UTF32 turns these 120 bytes into 30 characters, four bytes each.
        /// </summary>
        public static string ReadUtf32Sentence()
        {
            byte[] data = { 78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0, 106, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 100, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0, 53, 0, 0, 0, 56, 0, 0, 0 };
            return System.Text.Encoding.UTF32.GetString(data);
        }
        /// <summary>
        /// Forwards the count unchanged to ProcessIndex.
        /// </summary>
        public void ProcessIndex4(int _Count)
        {
            ProcessIndex(_Count);
        }

        /// <summary>
        /// Returns true as soon as one segment ends more than the scale tolerance to the left of
        /// _cmdIdx and also starts more than that tolerance to the right of _idx. For example, with
        /// a tolerance of 0.01, _cmdIdx = 10 and _idx = 5, a segment from X = 6 to X = 9.5 matches.
        /// </summary>
        public bool HasSegmentCrossing(double _idx, double _cmdIdx)
        {
            // The scan covers indices 50 through LastIndex inclusive. If LastIndex is below 50,
            // the loop does not run and the result is false.
            for (int i = 50; i <= LastIndex; i++)
            {
                Autodesk.AutoCAD.Geometry.Point2d LoEngPoint = Segments[i].GetEndPoint();

                // The comparisons are strict, so an end point exactly one tolerance away does not
                // count.
                if ((LoEngPoint.X - _cmdIdx) < 1 * -Settings.Tolerances.Scale)
                {
                    if ((Segments[i].GetStartPoint().X - _idx) > 1 * Settings.Tolerances.Scale)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Appends a single fixed circle to model space. Repeated calls stack identical circles.
        /// </summary>
        public static void AddCircle()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction acTrans = db.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                OpenMode.ForWrite) as BlockTableRecord;

                Circle acCir = new Circle();
                acCir.SetDatabaseDefaults();
                // The circle keeps its default normal, so it lies in a plane parallel to XY at Z =
                // 81.157.
                acCir.Center = new Point3d(173.222, 42.197, 81.157);
                acCir.Radius = 225.109;
                acBlkTblRec.AppendEntity(acCir);
                acTrans.AddNewlyCreatedDBObject(acCir, true);

                acTrans.Commit();
            }
        }
        /// <summary>
        /// Each RunStep method takes no arguments and only delegates, so a change to the target
        /// method changes every step that calls it.
        /// </summary>
        public static void RunStepOne()
        {
            InvokeCommandB();
        }
        public static void RunStepTwo()
        {
            // RunStepSeventeen makes the same call, so running both steps adds two identical
            // polylines.
            AddScaledPolyline4();
        }

        public static string ReadUtf32Pair()
        {
            byte[] data = { 62, 0, 0, 0, 61, 0, 0, 0 };
            return System.Text.Encoding.UTF32.GetString(data);
        }
        public static string ReadUtf32Tag()
        {
            byte[] data = { 111, 0, 0, 0, 114, 0, 0, 0, 62, 0, 0, 0 };
            return System.Text.Encoding.UTF32.GetString(data);
        }
        public static void RunStepThree()
        {
            // RunStepSixteen makes the same call, so running both steps adds two pairs of solids.
            AddSolidPair2();
        }
        public static void RunStepFour()
        {
            RunAuxDemo();
        }
        public static void RunStepFive()
        {
            RunMenuCommandA();
        }

        /// <summary>
        /// Same pattern as AddScaledPolyline4 with its own vertices and a larger scale factor.
        /// </summary>
        public static void AddSecondPolyline()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction acTrans = db.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite) as BlockTableRecord;

                Polyline acPoly = new Polyline();
                acPoly.SetDatabaseDefaults();
                acPoly.AddVertexAt(0, new Point2d(157.174, 245.192), 43.85, 134.129, 94.111);
                acPoly.AddVertexAt(1, new Point2d(159.77, 227.49), 207.208, 180.66, 47.129);
                acPoly.AddVertexAt(2, new Point2d(181.201, 254.185), 106.36, 136.134, 122.5);
                acPoly.AddVertexAt(3, new Point2d(223.45, 72.218), 251.64, 255.137, 245.137);
                acPoly.AddVertexAt(4, new Point2d(62.139, 41.32), 227.2, 243.171, 67.69);
                acPoly.AddVertexAt(5, new Point2d(155.249, 45.193), 113.235, 99.249, 216.244);
                acPoly.Closed = true;
                // For vertex 0, X becomes 110.183 + 200.224 × (157.174 − 110.183) ≈ 9518.91.
                acPoly.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(200.224, new Point3d(110.183, 232.244, 213.116)));
                
                acBlkTblRec.AppendEntity(acPoly);
                acTrans.AddNewlyCreatedDBObject(acPoly, true);

                acTrans.Commit();
            }
        }

        /// <summary>
        /// Forwards q unchanged to TrimRecords.
        /// </summary>
        public void ProcessCount(int q)
        {
            TrimRecords(q);
        }

        /// <summary>
        /// Uses the same code-page lookup as ReadCodePageToken, so both strings change together if
        /// GetCodePage(52) changes.
        /// </summary>
        public static string ReadEncodedTag()
        {
            byte[] data = { 60, 0, 111, 0, 114, 0};
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(data);
        }
        /// <summary>
        /// Ensures a layer named by GetAbcText2 exists and is turned off, then puts a small circle
        /// on it. The circle is stored in the drawing but is not displayed while the layer stays
        /// off.
        /// </summary>
        public static void AddHiddenLayerCircle()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction acTrans = db.TransactionManager.StartTransaction())
            {
                LayerTable acLyrTbl;
                acLyrTbl = acTrans.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                string sLayerName = GetAbcText2();

                LayerTableRecord acLyrTblRec;
                // A missing layer is created within this transaction, so the name assigned to the
                // circle below resolves before commit.
                if (!acLyrTbl.Has(sLayerName))
                {
                    acLyrTblRec = new LayerTableRecord();
                    acLyrTblRec.Name = sLayerName;

                    // The table was opened for read, so it must be upgraded to write before Add.
                    // Add must come before AddNewlyCreatedDBObject.
                    acLyrTbl.UpgradeOpen();
                    acLyrTbl.Add(acLyrTblRec);
                    acTrans.AddNewlyCreatedDBObject(acLyrTblRec, true);
                }
                else
                {
                    // Open the Layer table record
                    acLyrTblRec = acTrans.GetObject(acLyrTbl[sLayerName], OpenMode.ForWrite) as LayerTableRecord;
                }

                // Turn off the layer
                acLyrTblRec.IsOff = true;

                // Open the Block table for read
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(db.BlockTableId , OpenMode.ForRead) as BlockTable;

                // Open the Block table record Model space for write
                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                // A unit-radius circle centred at (2, 2, 0).
                Autodesk.AutoCAD.Geometry.Point3d centerPoint = new Point3d(2.0, 2.0, 0.0);
                Circle acCirc = new Circle();
                acCirc.SetDatabaseDefaults();
                acCirc.Center = centerPoint ;
                acCirc.Radius = 1.0;
                acCirc.Layer = sLayerName;

                acBlkTblRec.AppendEntity(acCirc);
                acTrans.AddNewlyCreatedDBObject(acCirc, true);

                acTrans.Commit();
            }
        }

        public static void RunStepSix()
        {
            AddCircle();
        }

        public static void RunStepSeven()
        {
            AddSecondPolyline();
        }
        public static void RunStepEight()
        {
            AddHiddenLayerCircle();
        }

        public static void RunStepNine()
        {
            ShowSelectionCount4();
        }

        /// <summary>
        /// Prompts the user to select objects through a three-part filter and reports how many
        /// passed it.
        /// </summary>
        public static void ShowSelectionCount4()
        {
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            // DXF group 0 holds the entity type, and group -4 holds a relational operator string.
            // That operator applies to the group-40 test that follows it.
            TypedValue[] acTypValAr = new TypedValue[3];
            acTypValAr.SetValue(new TypedValue(0, ReadUtf32Keyword()), 0);
            acTypValAr.SetValue(new TypedValue(-4, GetAsciiTextC()), 1);
            acTypValAr.SetValue(new TypedValue(40, 164), 2);
            SelectionFilter acSelFtr = new SelectionFilter(acTypValAr);
            PromptSelectionResult psr = ed.GetSelection(acSelFtr);
            // A cancelled prompt or an empty selection leaves Status other than OK, so the count
            // label is shown only for a real selection.
            if (psr.Status == PromptStatus.OK)
            {
                SelectionSet ss = psr.Value;
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionCountLabelAlt() + ss.Count.ToString());
            }
            else
            {
                Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetZeroSelectionText());
            }
        }

        /// <summary>
        /// Asks which space to draw in, then appends one fixed line to the chosen block table
        /// record.
        /// </summary>
        public static void PromptAndAddLine()
        {
            Document _doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = _doc.Database;

            using (Transaction acTrans = db.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                // Prompt the user to select the targeted drawing space
                PromptKeywordOptions pKeyOpts = new PromptKeywordOptions("");
                // The prompt text is the string returned by FeatureGate.GetCodePage(42398).
                pKeyOpts.Message = FeatureFlags2.FeatureGate.GetCodePage(42398);
                pKeyOpts.Keywords.Add(GetModelKeyword());
                pKeyOpts.Keywords.Add(CadDrawingTools4.CadDrawingHelper.GetPaperKeyword());
                pKeyOpts.Keywords.Add(GetCurrentUtf8());
                // AllowNone = false rejects a bare Enter, so only a keyword or a cancel ends the
                // prompt.
                pKeyOpts.AllowNone = false;
                pKeyOpts.AppendKeywordsToMessage = true;
                PromptResult pKeyRes;
                pKeyRes = _doc.Editor.GetKeywords(pKeyOpts);
                // Returning here skips Commit, so the transaction aborts when it is disposed.
                // Nothing has been written at this point anyway.
                if (pKeyRes.Status != PromptStatus.OK)
                {
                    return;
                }

                BlockTableRecord acBlkTblRec;
                // The result is compared with GetModelNameUtf16() and GetPaperAsciiText(), not with the
                // keyword getters above. The strings must match exactly, case included, to reach
                // the model or paper branch. Any other accepted keyword falls to the current
                // space.
                if (pKeyRes.StringResult == GetModelNameUtf16())
                {
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                    OpenMode.ForWrite) as BlockTableRecord;
                }
                else if (pKeyRes.StringResult == GetPaperAsciiText())
                {
                    acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.PaperSpace],
                        OpenMode.ForWrite) as BlockTableRecord;
                }
                else
                {
                    // CurrentSpaceId is whichever space is active in the drawing, model or a paper
                    // layout.
                    acBlkTblRec = acTrans.GetObject(db.CurrentSpaceId,
                       OpenMode.ForWrite) as BlockTableRecord;
                }

                // The line is built before SetDatabaseDefaults, which applies only properties such
                // as layer and color and leaves the end points unchanged.
                Line acLine = new Line(new Point3d(47.23, 95.16, 93.215), new Point3d(67.112, 27.108, 77.19));
                acLine.SetDatabaseDefaults();
                acBlkTblRec.AppendEntity(acLine);
                acTrans.AddNewlyCreatedDBObject(acLine, true);

                acTrans.Commit();
            }
        }

        public static void RunStepTen()
        {
            AddFirstTextEntity();
        }

        public static void RunStepEleven()
        {
            SetLinetypeAsciiDescription();
        }

        public static void RunStepTwelve()
        {
            PromptAndAddLine();
        }

        public static void RunStepThirteen()
        {
            AddCircleWithHatch();
        }

        /// <summary>
        /// The six bytes are all below 128 and decode to six characters under UTF-7.
        /// </summary>
        public static string ReadUtf7Word()
        {
            byte[] data = { 67, 73, 82, 67, 76, 69 };
            return System.Text.Encoding.UTF7.GetString(data);
        }
        public static void RunStepFourteen()
        {
            AddSecondCircle();
        }

        /// <summary>
        /// Same as AddCircle with a different fixed center and radius.
        /// </summary>
        public static void AddSecondCircle()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction acTrans = db.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                OpenMode.ForWrite) as BlockTableRecord;

                Circle acCir = new Circle();
                acCir.SetDatabaseDefaults();
                acCir.Center = new Point3d(114.153, 84.185, 179.106);
                acCir.Radius = 81.209;
                acBlkTblRec.AppendEntity(acCir);
                acTrans.AddNewlyCreatedDBObject(acCir, true);

                acTrans.Commit();
            }
        }

        public static void RunStepFifteen()
        {
            RunLineAlias();
        }

        public static void RunStepSixteen()
        {
            // Duplicates RunStepThree.
            AddSolidPair2();
        }

        public static void RunStepSeventeen()
        {
            // Duplicates RunStepTwo, and each run appends another scaled polyline.
            AddScaledPolyline4();
        }
    }
}
