/*
 * Adds sample entities to the model space of the active AutoCAD drawing, works with the drawing's
 * layer states and selection, and builds display strings by decoding fixed byte arrays with
 * several text encodings. Each drawing method first checks a FeatureFlags2.FeatureGate flag. Some
 * return when their gate is on and others when it is off. Past that check, each opens the block
 * table for read and model space for write inside one transaction, appends the new entity,
 * registers it with the transaction and commits. Each string method fills one byte array in two
 * stages around a gate check and decodes the whole array at the end. Filter values, messages and
 * names come from sibling methods of this partial class, and many small Run...Helper methods only
 * forward to one of them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Management;
using Microsoft.Office.Interop.Excel;
using Acmgd = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using app = Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;

namespace CadDrawingTools2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds a spline through three fit points with given start and end tangents, then moves
        /// its first control point before adding it to model space. It does nothing when gate 24036
        /// is enabled.
        /// </summary>
        public static void DrawSpline()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(24036)) return;
            // A document must be active, because its Database is read straight from
            // MdiActiveDocument with no other lookup.
            var db = Autodesk.AutoCAD.ApplicationServices.Core.
                Application.DocumentManager.MdiActiveDocument.Database;
            // Everything opened or created below belongs to this transaction. If the using block
            // is left before Commit, disposing the transaction aborts it and no change reaches the
            // drawing.
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var bt = tr.GetObject(db.BlockTableId,
                    OpenMode.ForRead) as BlockTable;
                // The block table is only read to find the model-space record, but that record
                // must be opened for write because AppendEntity changes it.
                var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite) as BlockTableRecord;
                var col = new Point3dCollection();
                col.Add(new Point3d(123.247, 10.3, 190.152));
                col.Add(new Point3d(220.155, 116.2, 143.179));
                col.Add(new Point3d(88.128, 74.131, 40.71));
                var tan1 = new Vector3d(188.16, 203.191, 161.108);
                var tan2 = new Vector3d(116.12, 124.192, 187.193);
                // The arguments are the fit points, the start tangent, the end tangent, order 2
                // and fit tolerance 66.247. The tangents set the curve's direction at the first
                // and last fit point.
                var sp = new Autodesk.AutoCAD.DatabaseServices.Spline(col, tan1, tan2, 2, 66.247);
                // SetDatabaseDefaults gives the new entity the current layer, color, linetype and
                // similar settings of the active database.
                sp.SetDatabaseDefaults();
                // Index 0 is the first control point, so this overwrites the first of the control
                // points computed from the fit points and tangents.
                sp.SetControlPointAt(0, new Point3d(117.22, 245.142, 236.75));
                btr.AppendEntity(sp);
                // Passing true hands the new spline to the transaction, so it is written on Commit
                // and closed when the transaction ends.
                tr.AddNewlyCreatedDBObject(sp, true);
                tr.Commit();
            }
        }

        public static void RunSplineHelper()
        {
            // Pure forwarder with no gate or check of its own; any guard is inside
            // AddSplineToModelSpace2.
            AddSplineToModelSpace2();
        }

        public static string GetUtf7Text()
        {
            // Ten bytes are decoded with UTF-7. That encoding can pack several characters into one
            // run, so the string length need not match the byte count.
            byte[] arr=new byte[10];
            arr[0]=43;
            arr[1]=98;
            arr[2]=104;
            arr[3]=66;
            arr[4]=84;
            arr[5]=50;
            arr[6]=73;
            arr[7]=74;
            arr[8]=121;
            arr[9]=45;
            return UTF7Encoding.UTF7.GetString(arr);
        }

        public static void RunPolylineHelper()
        {
            RunAddStep();
        }

        public static string GetUtf8Text()
        {
            // The array is allocated inside the gate block, where the first six of its twelve
            // bytes are set. The last six are set after the block, and all twelve are decoded
            // together as UTF-8.
            byte[] arr = default;
            if(!FeatureFlags2.FeatureGate.IsEnabled(24040))
            {
                arr=new byte[12];
                arr[0]=233;
                arr[1]=128;
                arr[2]=144;
                arr[3]=232;
                arr[4]=190;
                arr[5]=185;
            }
            arr[6]=233;
            arr[7]=154;
            arr[8]=143;
            arr[9]=230;
            arr[10]=156;
            arr[11]=186;
            return UTF8Encoding.UTF8.GetString(arr);
        }

        public static void SelectEntitiesAndReport()
        {
            // Returns before any prompt appears when gate 24044 is enabled.
            if (FeatureFlags2.FeatureGate.IsEnabled(24044)) return;
            var ed = Autodesk.AutoCAD.ApplicationServices.Core.
                Application.DocumentManager.MdiActiveDocument.Editor;
            // The two entity types sit between the opening and closing operators, so either
            // one passes the filter.
            var dxfs = new TypedValue[4];
            // DXF code -4 marks a conditional operator, so slots 0 and 3 open and close the group,
            // while code 0 entries test the entity type name. Keep this slot order, or the
            // grouping the filter relies on breaks.
            dxfs.SetValue(new TypedValue(-4, GetMarkupText()), 0);
            dxfs.SetValue(new TypedValue(0, DecodeCodePageSeven()), 1);
            dxfs.SetValue(new TypedValue(0, LvsFLtylWW0()), 2);
            dxfs.SetValue(new TypedValue(-4, GetUtf8Fragment()), 3);
            SelectionFilter dx = new SelectionFilter(dxfs);
            // GetSelection prompts the user in the editor and returns only objects that pass the
            // filter. Any status other than OK, such as a cancelled prompt, takes the else branch.
            var res = ed.GetSelection(dx);
            if (res.Status == PromptStatus.OK)
            {
                var ess = res.Value;
                // The count is appended to the message text with no separator added here. For
                // example, with three matches the alert shows the message followed directly by 3.
                Autodesk.AutoCAD.ApplicationServices.Core.
                    Application.ShowAlertDialog(GetSelectionMessage() + ess.Count.ToString());
            }
            else
                Autodesk.AutoCAD.ApplicationServices.Core.
                    Application.ShowAlertDialog(GetObjectsSelectedMessage());
        }

        /// <summary>
        /// Only forwards to GetCodePageKeyword. SelectEntitiesAndReport uses the result as the
        /// second entity type in its filter.
        /// </summary>
        public static string LvsFLtylWW0()
        {
            return GetCodePageKeyword();
        }

        public static string GetAnsiText()
        {
            byte[] arr = default;
            // Twenty-six bytes are set: indexes 0 to 14 inside the gate block and 15 to 25 after
            // it. They are decoded with the encoding that Encoding.GetEncoding returns for
            // FeatureGate.GetCodePage(170).
            if(!FeatureFlags2.FeatureGate.IsEnabled(24048))
            {
                arr=new byte[26];
                arr[0]=104;
                arr[1]=116;
                arr[2]=116;
                arr[3]=112;
                arr[4]=58;
                arr[5]=47;
                arr[6]=47;
                arr[7]=119;
                arr[8]=119;
                arr[9]=119;
                arr[10]=46;
                arr[11]=118;
                arr[12]=101;
                arr[13]=110;
                arr[14]=100;
            }
            arr[15]=111;
            arr[16]=114;
            arr[17]=46;
            arr[18]=101;
            arr[19]=120;
            arr[20]=97;
            arr[21]=109;
            arr[22]=112;
            arr[23]=108;
            arr[24]=101;
            arr[25]=47;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(arr);
        }

        public static string GetPathText()
        {
            byte[] arr = default;
            // Twenty-eight bytes are split evenly, fourteen inside the gate block and fourteen
            // after it. They are decoded through the same GetCodePage(170) lookup as GetAnsiText.
            if(!FeatureFlags2.FeatureGate.IsEnabled(24052))
            {
                arr=new byte[28];
                arr[0]=67;
                arr[1]=58;
                arr[2]=47;
                arr[3]=65;
                arr[4]=117;
                arr[5]=116;
                arr[6]=111;
                arr[7]=67;
                arr[8]=65;
                arr[9]=68;
                arr[10]=47;
                arr[11]=70;
                arr[12]=111;
                arr[13]=110;
            }
            arr[14]=116;
            arr[15]=115;
            arr[16]=47;
            arr[17]=98;
            arr[18]=105;
            arr[19]=103;
            arr[20]=102;
            arr[21]=111;
            arr[22]=110;
            arr[23]=116;
            arr[24]=46;
            arr[25]=115;
            arr[26]=104;
            arr[27]=120;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(arr);
        }

        public static void RunTextHelper()
        {
            // Forwards to AddRadialDimensionToModelSpace and passes nothing through.
            AddRadialDimensionToModelSpace();
        }

        public static string GetUtf32Text()
        {
            byte[] arr = default;
            // UTF32Encoding.UTF32 reads little-endian four-byte units, so 112 bytes give 28
            // characters. Each unit here is one value byte followed by three zero bytes.
            if(!FeatureFlags2.FeatureGate.IsEnabled(24056))
            {
                arr=new byte[112];
                arr[0]=67;
                arr[1]=0;
                arr[2]=0;
                arr[3]=0;
                arr[4]=58;
                arr[5]=0;
                arr[6]=0;
                arr[7]=0;
                arr[8]=47;
                arr[9]=0;
                arr[10]=0;
                arr[11]=0;
                arr[12]=65;
                arr[13]=0;
                arr[14]=0;
                arr[15]=0;
                arr[16]=117;
                arr[17]=0;
                arr[18]=0;
                arr[19]=0;
                arr[20]=116;
                arr[21]=0;
                arr[22]=0;
                arr[23]=0;
                arr[24]=111;
                arr[25]=0;
                arr[26]=0;
                arr[27]=0;
                arr[28]=67;
                arr[29]=0;
                arr[30]=0;
                arr[31]=0;
                arr[32]=65;
                arr[33]=0;
                arr[34]=0;
                arr[35]=0;
                arr[36]=68;
                arr[37]=0;
                arr[38]=0;
                arr[39]=0;
                arr[40]=47;
                arr[41]=0;
                arr[42]=0;
                arr[43]=0;
                arr[44]=70;
                arr[45]=0;
                arr[46]=0;
                arr[47]=0;
                arr[48]=111;
                arr[49]=0;
                arr[50]=0;
                arr[51]=0;
                arr[52]=110;
                arr[53]=0;
                arr[54]=0;
                arr[55]=0;
            }
            // Bytes 56 to 111, which are characters 14 to 27, are set outside the gate block.
            arr[56]=116;
            arr[57]=0;
            arr[58]=0;
            arr[59]=0;
            arr[60]=115;
            arr[61]=0;
            arr[62]=0;
            arr[63]=0;
            arr[64]=47;
            arr[65]=0;
            arr[66]=0;
            arr[67]=0;
            arr[68]=98;
            arr[69]=0;
            arr[70]=0;
            arr[71]=0;
            arr[72]=105;
            arr[73]=0;
            arr[74]=0;
            arr[75]=0;
            arr[76]=103;
            arr[77]=0;
            arr[78]=0;
            arr[79]=0;
            arr[80]=102;
            arr[81]=0;
            arr[82]=0;
            arr[83]=0;
            arr[84]=111;
            arr[85]=0;
            arr[86]=0;
            arr[87]=0;
            arr[88]=110;
            arr[89]=0;
            arr[90]=0;
            arr[91]=0;
            arr[92]=116;
            arr[93]=0;
            arr[94]=0;
            arr[95]=0;
            arr[96]=46;
            arr[97]=0;
            arr[98]=0;
            arr[99]=0;
            arr[100]=115;
            arr[101]=0;
            arr[102]=0;
            arr[103]=0;
            arr[104]=104;
            arr[105]=0;
            arr[106]=0;
            arr[107]=0;
            arr[108]=120;
            arr[109]=0;
            arr[110]=0;
            arr[111]=0;
            return UTF32Encoding.UTF32.GetString(arr);
        }

        public static void RunSpatialHelper()
        {
            // Same target as RunCleanupHelper and RunInstanceHelper: all three end in
            // ImportLayerStateFile6.
            ImportLayerStateFile6();
        }

        public static void RunViewHelper()
        {
            RunActionFour();
        }

        public static string GetUtf8Label5()
        {
            byte[] arr = default;
            // Thirteen bytes are decoded as UTF-8 with the first-stage bytes at indexes 0 to 6. A
            // UTF-8 character can span several bytes, so this split need not fall on a character
            // boundary, and only the full array is decoded.
            if(!FeatureFlags2.FeatureGate.IsEnabled(24060))
            {
                arr=new byte[13];
                arr[0]=230;
                arr[1]=151;
                arr[2]=139;
                arr[3]=232;
                arr[4]=189;
                arr[5]=172;
                arr[6]=232;
            }
            arr[7]=167;
            arr[8]=146;
            arr[9]=229;
            arr[10]=186;
            arr[11]=166;
            arr[12]=58;
            return UTF8Encoding.UTF8.GetString(arr);
        }

        public static void DrawPolyline()
        {
            // Skipped when gate 24064 is enabled.
            if (FeatureFlags2.FeatureGate.IsEnabled(24064)) return;
            var db = Autodesk.AutoCAD.ApplicationServices.Core.
                Application.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var bt = tr.GetObject(db.BlockTableId,
                    OpenMode.ForRead) as BlockTable;
                var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite) as BlockTableRecord;
                var poly = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                poly.SetDatabaseDefaults();
                // Each call takes an index, a 2D point, a bulge, a start width and an end width.
                // Bulge 0 and zero widths give straight, thin segments, so (2,4), (4,2) and (6,4)
                // make an open V with two segments, each sqrt(8) ≈ 2.83 long.
                poly.AddVertexAt(0, new Point2d(2.0, 4.0), 0, 0.0, 0.0);
                poly.AddVertexAt(1, new Point2d(4.0, 2.0), 0, 0.0, 0.0);
                poly.AddVertexAt(2, new Point2d(6.0, 4.0), 0, 0.0, 0.0);
                btr.AppendEntity(poly);
                tr.AddNewlyCreatedDBObject(poly, true);
                tr.Commit();
            }
        }

        public static string GetUtf7Label2()
        {
            byte[] arr = default;
            // Thirteen bytes are decoded with UTF-7: seven are set in the gate block and six after
            // it.
            if(!FeatureFlags2.FeatureGate.IsEnabled(24068))
            {
                arr=new byte[13];
                arr[0]=69;
                arr[1]=120;
                arr[2]=116;
                arr[3]=101;
                arr[4]=114;
                arr[5]=105;
                arr[6]=111;
            }
            arr[7]=114;
            arr[8]=32;
            arr[9]=87;
            arr[10]=97;
            arr[11]=108;
            arr[12]=108;
            return UTF7Encoding.UTF7.GetString(arr);
        }

        public static void DrawWidePolyline()
        {
            // Unlike DrawPolyline, this runs only when its gate, 24072, is enabled.
            if (!FeatureFlags2.FeatureGate.IsEnabled(24072)) return;
            var db = Autodesk.AutoCAD.ApplicationServices.Core.
                Application.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var bt = tr.GetObject(db.BlockTableId,
                    OpenMode.ForRead) as BlockTable;
                var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite) as BlockTableRecord;
                var poly = new Autodesk.AutoCAD.DatabaseServices.Polyline();
                poly.SetDatabaseDefaults();
                // The third argument is the bulge of the segment that starts at this vertex, the
                // tangent of a quarter of its included angle. The last two arguments are that
                // segment's start and end widths, so these values give wide, curved segments.
                poly.AddVertexAt(0, new Point2d(19.25, 217.205), 89.54, 151.13, 18.234);
                poly.AddVertexAt(1, new Point2d(56.125, 219.203), 221.155, 166.34, 177.12);
                poly.AddVertexAt(2, new Point2d(63.42, 234.94), 164.135, 112.115, 85.193);
                poly.AddVertexAt(3, new Point2d(249.154, 53.8), 68.115, 249.6, 169.182);
                poly.AddVertexAt(4, new Point2d(162.8, 110.113), 16.132, 178.113, 144.67);
                btr.AppendEntity(poly);
                tr.AddNewlyCreatedDBObject(poly, true);
                // The polyline stays open for write in this transaction after being added, so the
                // edits below are stored on Commit. A negative bulge, here -106.187, turns the
                // segment from vertex 3 to vertex 4 clockwise.
                poly.SetBulgeAt(3, -106.187);
                // Index 5 comes after the five existing vertices, which makes six in all.
                poly.AddVertexAt(5, new Point2d(227.251, 146.17), 156.158, 150.229, 168.132);
                // Replaces the widths vertex 4 was given when added (178.113 and 144.67), so the
                // segment from vertex 4 to vertex 5 now tapers from 150.213 to 51.4.
                poly.SetStartWidthAt(4, 150.213);
                poly.SetEndWidthAt(4, 51.4);
                // Closing adds a segment from vertex 5 back to vertex 0. That segment uses vertex
                // 5's bulge of 156.158 and its widths of 150.229 to 168.132.
                poly.Closed = true;
                tr.Commit();
            }
        }

        public static string GetCodePageLabel()
        {
            byte[] arr = default;
            // Fifty-six bytes are set, indexes 0 to 27 in the gate block and 28 to 55 after it.
            // The encoding comes from GetCodePage(52), not the 170 used by GetAnsiText and
            // GetPathText.
            if(!FeatureFlags2.FeatureGate.IsEnabled(24076))
            {
                arr=new byte[56];
                arr[0]=67;
                arr[1]=0;
                arr[2]=58;
                arr[3]=0;
                arr[4]=47;
                arr[5]=0;
                arr[6]=65;
                arr[7]=0;
                arr[8]=117;
                arr[9]=0;
                arr[10]=116;
                arr[11]=0;
                arr[12]=111;
                arr[13]=0;
                arr[14]=67;
                arr[15]=0;
                arr[16]=65;
                arr[17]=0;
                arr[18]=68;
                arr[19]=0;
                arr[20]=47;
                arr[21]=0;
                arr[22]=70;
                arr[23]=0;
                arr[24]=111;
                arr[25]=0;
                arr[26]=110;
                arr[27]=0;
            }
            arr[28]=116;
            arr[29]=0;
            arr[30]=115;
            arr[31]=0;
            arr[32]=47;
            arr[33]=0;
            arr[34]=98;
            arr[35]=0;
            arr[36]=105;
            arr[37]=0;
            arr[38]=103;
            arr[39]=0;
            arr[40]=102;
            arr[41]=0;
            arr[42]=111;
            arr[43]=0;
            arr[44]=110;
            arr[45]=0;
            arr[46]=116;
            arr[47]=0;
            arr[48]=46;
            arr[49]=0;
            arr[50]=115;
            arr[51]=0;
            arr[52]=104;
            arr[53]=0;
            arr[54]=120;
            arr[55]=0;
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(arr);
        }

        public static void RunLayerHelper()
        {
            // Forwards to ImportLayerStateFile5.
            ImportLayerStateFile5();
        }

        public static void AddTextEntity2()
        {
            // Skipped when gate 24080 is enabled.
            if (FeatureFlags2.FeatureGate.IsEnabled(24080)) return;
            var db = Autodesk.AutoCAD.ApplicationServices.Core.
                Application.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var bt = tr.GetObject(db.BlockTableId,
                    OpenMode.ForRead) as BlockTable;
                var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite) as BlockTableRecord;
                var txt = new DBText();
                txt.SetDatabaseDefaults();
                txt.Position = new Point3d(8.213, 201.103, 15.15);
                // Position is the insertion point, and Height 137.119 is the character height in
                // drawing units.
                txt.Height = 137.119;
                // The text shown is whatever FeatureGate.GetCodePage(66004) returns.
                txt.TextString = FeatureFlags2.FeatureGate.GetCodePage(66004);
                // IsMirroredInX flips the text so it reads backwards along its baseline.
                txt.IsMirroredInX = true;
                btr.AppendEntity(txt);
                tr.AddNewlyCreatedDBObject(txt, true);
                tr.Commit();
            }
        }

        public static void RunStyleHelper()
        {
            RunCleanupTask();
        }

        public static void RunBlockHelper()
        {
            ShowFilteredSelectionCount();
        }

        /// <summary>
        /// The only instance method among these helpers, so it needs a MainForm object even though
        /// it calls the static ImportLayerStateFile6.
        /// </summary>
        public void RunInstanceHelper()
        {
            ImportLayerStateFile6();
        }

        public static void ImportLayerStateFile4()
        {
            // The layer state manager belongs to the active drawing's database, so an imported
            // state is added to that drawing. No transaction is used here.
            LayerStateManager lsMgr = Autodesk.AutoCAD.ApplicationServices.Core.
                Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string lsPath = GetLayerStateFilePath();
            // A missing file is skipped without any message; only an existing path reaches
            // ImportLayerState.
            if (File.Exists(lsPath))
            {
                try
                {
                    lsMgr.ImportLayerState(lsPath);
                }
                catch (System.Exception ex)
                {
                    // Any exception from the import becomes an alert showing its message, and the
                    // method then returns normally.
                    Autodesk.AutoCAD.ApplicationServices.Core.
                        Application.ShowAlertDialog(ex.Message);
                }
            }
        }

        public static void RunLayoutHelper()
        {
            ImportLayerStateFile3();
        }

        public static void AddCircle()
        {
            // Runs only when gate 24084 is enabled.
            if (!FeatureFlags2.FeatureGate.IsEnabled(24084)) return;
            var db = Autodesk.AutoCAD.ApplicationServices.Core.
                Application.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var bt = tr.GetObject(db.BlockTableId,
                    OpenMode.ForRead) as BlockTable;
                var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite) as BlockTableRecord;
                var circ = new Circle();
                circ.SetDatabaseDefaults();
                // With the default normal, a center Z of 181.244 places the circle in a plane
                // parallel to XY at that height.
                circ.Center = new Point3d(48.183, 200.5, 181.244);
                circ.Radius = 50.71;
                btr.AppendEntity(circ);
                tr.AddNewlyCreatedDBObject(circ, true);
                tr.Commit();
            }
        }

        public static void RestoreNamedLayerState3()
        {
            LayerStateManager lsMgr = Autodesk.AutoCAD.ApplicationServices.Core.
                Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            // The layer state name is the value FeatureGate.GetCodePage(66005) returns.
            string lsName = FeatureFlags2.FeatureGate.GetCodePage(66005);
            // When the drawing has no state by that name, nothing is restored and no message
            // appears.
            if (lsMgr.HasLayerState(lsName))
            {
                // ObjectId.Null passes no viewport. The mask limits the restore to each layer's
                // color and linetype, leaving its other saved properties as they are.
                lsMgr.RestoreLayerState(lsName, ObjectId.Null, 0x40, LayerStateMasks.Color | LayerStateMasks.LineType);
            }
        }

        public static void RunEntityHelper()
        {
            AddTextEntity();
        }

        public static void RunTableHelper()
        {
            AddOrdinateDimension5();
        }

        public static void RunExportHelper()
        {
            AddOrdinateDimension8();
        }

        public static string GetUtf32Caption()
        {
            byte[] arr = default;
            // Fifty-two bytes give thirteen UTF-32 characters. The gate block stops at index 25,
            // partway through the seventh four-byte unit (24 to 27), so that character is split
            // across both stages.
            if(!FeatureFlags2.FeatureGate.IsEnabled(24088))
            {
                arr=new byte[52];
                arr[0]=69;
                arr[1]=0;
                arr[2]=0;
                arr[3]=0;
                arr[4]=120;
                arr[5]=0;
                arr[6]=0;
                arr[7]=0;
                arr[8]=116;
                arr[9]=0;
                arr[10]=0;
                arr[11]=0;
                arr[12]=101;
                arr[13]=0;
                arr[14]=0;
                arr[15]=0;
                arr[16]=114;
                arr[17]=0;
                arr[18]=0;
                arr[19]=0;
                arr[20]=105;
                arr[21]=0;
                arr[22]=0;
                arr[23]=0;
                arr[24]=111;
                arr[25]=0;
            }
            arr[26]=0;
            arr[27]=0;
            arr[28]=114;
            arr[29]=0;
            arr[30]=0;
            arr[31]=0;
            arr[32]=32;
            arr[33]=0;
            arr[34]=0;
            arr[35]=0;
            arr[36]=87;
            arr[37]=0;
            arr[38]=0;
            arr[39]=0;
            arr[40]=97;
            arr[41]=0;
            arr[42]=0;
            arr[43]=0;
            arr[44]=108;
            arr[45]=0;
            arr[46]=0;
            arr[47]=0;
            arr[48]=108;
            arr[49]=0;
            arr[50]=0;
            arr[51]=0;
            return UTF32Encoding.UTF32.GetString(arr);
        }

        public static void AddOrdinateDimension6()
        {
            // Runs only when gate 24092 is enabled.
            if (!FeatureFlags2.FeatureGate.IsEnabled(24092)) return;
            var db = Autodesk.AutoCAD.ApplicationServices.Core.
                Application.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var bt = tr.GetObject(db.BlockTableId,
                    OpenMode.ForRead) as BlockTable;
                var btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],
                    OpenMode.ForWrite) as BlockTableRecord;
                var ord = new OrdinateDimension();
                ord.SetDatabaseDefaults();
                // UsingXAxis true makes the dimension measure the X ordinate of the defining
                // point. Origin is not set here, so the new object's default origin applies.
                ord.UsingXAxis = true;
                ord.DefiningPoint = new Point3d(182.177, 15.179, 38.205);
                ord.LeaderEndPoint = new Point3d(245.125, 162.223, 97.98);
                // Assigns the drawing's current dimension style, db.Dimstyle, to the dimension.
                ord.DimensionStyle = db.Dimstyle;
                btr.AppendEntity(ord);
                tr.AddNewlyCreatedDBObject(ord, true);
                tr.Commit();
            }
        }

        public static void PurgeLayerByName()
        {
            // Runs only when gate 24096 is enabled.
            if (!FeatureFlags2.FeatureGate.IsEnabled(24096)) return;
            var db = Autodesk.AutoCAD.ApplicationServices.Core.
                Application.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var lt = tr.GetObject(db.LayerTableId,
                    OpenMode.ForRead) as LayerTable;
                // The layer to remove is named by BuildAbcTextUtf7. The layer table only needs
                // read access to test for that name and fetch its id.
                string layName = BuildAbcTextUtf7();
                if (lt.Has(layName))
                {
                    var objIds = new ObjectIdCollection();
                    objIds.Add(lt[layName]);
                    // Purge changes the collection in place, removing any id that is still
                    // referenced. An empty collection afterwards means the layer is in use, so
                    // nothing is erased and the transaction ends without a commit.
                    db.Purge(objIds);
                    if (objIds.Count > 0)
                    {
                        var ltr = tr.GetObject(objIds[0], OpenMode.ForWrite) as LayerTableRecord;
                        // Commit comes right after Erase inside the try. If Erase throws, the
                        // transaction is disposed uncommitted and the layer stays in the drawing.
                        try
                        {
                            ltr.Erase(true);
                            tr.Commit();
                        }
                        catch (System.Exception ex)
                        {
                            // The error prefix from GetErrorPrefix goes before the exception
                            // message in the alert.
                            Autodesk.AutoCAD.ApplicationServices.Core.
                                Application.ShowAlertDialog(GetErrorPrefix() + ex.Message);
                        }
                    }
                }
            }
        }

        public static void RunImportHelper()
        {
            // Forwards to ImportLayerState2.
            ImportLayerState2();
        }

        public static string GetUtf32Caption2()
        {
            byte[] arr = default;
            // Same layout as GetUtf32Caption: 52 bytes give thirteen characters, with the gate
            // block ending at index 25 inside the seventh character.
            if(!FeatureFlags2.FeatureGate.IsEnabled(24100))
            {
                arr=new byte[52];
                arr[0]=66;
                arr[1]=0;
                arr[2]=0;
                arr[3]=0;
                arr[4]=101;
                arr[5]=0;
                arr[6]=0;
                arr[7]=0;
                arr[8]=102;
                arr[9]=0;
                arr[10]=0;
                arr[11]=0;
                arr[12]=111;
                arr[13]=0;
                arr[14]=0;
                arr[15]=0;
                arr[16]=114;
                arr[17]=0;
                arr[18]=0;
                arr[19]=0;
                arr[20]=101;
                arr[21]=0;
                arr[22]=0;
                arr[23]=0;
                arr[24]=32;
                arr[25]=0;
            }
            arr[26]=0;
            arr[27]=0;
            arr[28]=101;
            arr[29]=0;
            arr[30]=0;
            arr[31]=0;
            arr[32]=120;
            arr[33]=0;
            arr[34]=0;
            arr[35]=0;
            arr[36]=116;
            arr[37]=0;
            arr[38]=0;
            arr[39]=0;
            arr[40]=101;
            arr[41]=0;
            arr[42]=0;
            arr[43]=0;
            arr[44]=110;
            arr[45]=0;
            arr[46]=0;
            arr[47]=0;
            arr[48]=100;
            arr[49]=0;
            arr[50]=0;
            arr[51]=0;
            return UTF32Encoding.UTF32.GetString(arr);
        }

        public static void RunCleanupHelper()
        {
            // Forwards to ImportLayerStateFile6, like RunSpatialHelper.
            ImportLayerStateFile6();
        }
    }
}
