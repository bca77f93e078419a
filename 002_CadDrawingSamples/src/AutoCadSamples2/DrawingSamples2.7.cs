/*
 * Collects AutoCAD sample routines in one partial class. Some prompt the user for a filtered
 * selection and report the count in an alert. Others open the active drawing's database in a
 * transaction and append polylines, solids or a line, or switch the current layer. Most routines
 * run on only one side of a FeatureFlags2.FeatureGate check keyed by a numeric id, so the gate
 * state decides whether a call does anything. Filter values, keywords and messages come from small
 * helpers that fill a byte buffer and decode it with a chosen encoding. The RunXxxPhase methods
 * are one-line entry points into these routines, and two instance methods work on the class's
 * Segments and LastIndex members.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace AutoCadSamples2
{
    public partial class DrawingSamples2
    {
        /// <summary>
        /// Allocates a 16-byte buffer and sets its first eight bytes only when gate 32208 is off.
        /// It then writes bytes 8 to 15 and decodes all 16 as UTF-32, where each group of four
        /// bytes forms one character, so the result has four characters.
        /// </summary>
        public static string GetUtf32Label()
        {
            byte[] buffer = null;

            if (FeatureFlags2.FeatureGate.IsEnabled(32208))
            {
            }
			else
			{
            	buffer = new byte[16];
            	buffer[0] = 0x44;
            	buffer[1] = 0;
            	buffer[2] = 0;
            	buffer[3] = 0;
            	buffer[4] = 0x6f;
            	buffer[5] = 0;
            	buffer[6] = 0;
            	buffer[7] = 0;
            }
            buffer[8] = 0x6f;
            buffer[9] = 0;
            buffer[10] = 0;
            buffer[11] = 0;
            buffer[12] = 0x72;
            buffer[13] = 0;
            buffer[14] = 0;
            buffer[15] = 0;
            return System.Text.Encoding.UTF32.GetString(buffer);
        }

		/// <summary>
		/// Allocates a 31-byte buffer and sets bytes 0 to 15 only when gate 32212 is off. It sets
		/// bytes 16 to 30 after the branch and decodes the whole buffer with UTF-7.
		/// </summary>
		public static string GetUtf7Message()
		{
		    byte[] buffer = null;
		
		    if (FeatureFlags2.FeatureGate.IsEnabled(32212))
		    {
			}
			else
			{
		        buffer = new byte[31];
		        buffer[0] = 0x4e;
		        buffer[1] = 0x75;
		        buffer[2] = 0x6d;
		        buffer[3] = 0x62;
		        buffer[4] = 0x65;
		        buffer[5] = 0x72;
		        buffer[6] = 0x20;
		        buffer[7] = 0x6f;
		        buffer[8] = 0x66;
		        buffer[9] = 0x20;
		        buffer[10] = 0x6f;
		        buffer[11] = 0x62;
		        buffer[12] = 0x6a;
		        buffer[13] = 0x65;
		        buffer[14] = 0x63;
		        buffer[15] = 0x74;
		    }
		    buffer[16] = 0x73;
		    buffer[17] = 0x20;
		    buffer[18] = 0x73;
		    buffer[19] = 0x65;
		    buffer[20] = 0x6c;
		    buffer[21] = 0x65;
		    buffer[22] = 0x63;
		    buffer[23] = 0x74;
		    buffer[24] = 0x65;
		    buffer[25] = 0x64;
		    buffer[26] = 0x3a;
		    buffer[27] = 0x20;
		    buffer[28] = 0x31;
		    buffer[29] = 0x35;
		    buffer[30] = 0x35;
		    return System.Text.Encoding.UTF7.GetString(buffer);
		}

        /// <summary>
        /// When gate 32216 is on, prompts for a selection restricted by a four-entry filter and
        /// shows an alert with a prefix string followed by the selected count. With the gate off it
        /// does nothing.
        /// </summary>
        public static void ShowFilteredSelectionCount2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32216))
            {
                Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

                // AutoCAD reads group code -4 as a conditional operator and group code 0 as an
                // entity type name. Here the two operator entries sit at positions 0 and 3, around
                // the two type entries, so the entry order is part of the filter's meaning.
                TypedValue[] filterList = new TypedValue[4];
                filterList.SetValue(new TypedValue(-4, GetUnicodeTextC()), 0);
                filterList.SetValue(new TypedValue(0, GetTextKeyword()), 1);
                filterList.SetValue(new TypedValue(0, GetTextEntityName()), 2);
                filterList.SetValue(new TypedValue(-4, ReadCodePageToken()), 3);
                SelectionFilter sf = new SelectionFilter(filterList);

                // GetSelection prompts in the editor and admits only objects that pass the filter;
                // the call returns once the user finishes or cancels.
                PromptSelectionResult psr = editor.GetSelection(sf);

                // Any status other than OK, such as a cancel or an error, goes to the no-selection
                // alert, and psr.Value is never read.
                if (psr.Status == PromptStatus.OK)
                {
                    SelectionSet results = psr.Value;
                    // Prefix and count are joined with no separator, so any spacing must be inside
                    // the prefix; three selected objects give the prefix followed by "3".
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedObjectsPrefix2() + results.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoSelectionMessage());
                }
            }
        }

        /// <summary>
        /// When gate 32220 is on, filters with three entries: an entity type, an operator from
        /// GetFilterValueA, and group code 40 compared with 248. AutoCAD applies a -4 relational
        /// operator to the entry that follows it, so entries 1 and 2 must keep their order.
        /// </summary>
        public static void ShowFilteredCountSimple()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32220))
            {
                Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

                TypedValue[] filterList = new TypedValue[3];
                filterList.SetValue(new TypedValue(0, GetFirstFilterValueText()), 0);
                filterList.SetValue(new TypedValue(-4, GetFilterValueA()), 1);
                filterList.SetValue(new TypedValue(40, 248), 2);
                SelectionFilter sf = new SelectionFilter(filterList);

                PromptSelectionResult psr = editor.GetSelection(sf);

                if (psr.Status == PromptStatus.OK)
                {
                    SelectionSet results = psr.Value;
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSolidStatusTextD() + results.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoSelectionMessage());
                }
            }
        }

		/// <summary>
		/// Passes the index unchanged to RemoveEntriesFrom; no range check is done here.
		/// </summary>
		public void ProcessEntityIndex(int index)
		{
			RemoveEntriesFrom(index);
		}

		/// <summary>
		/// Decodes six constant bytes as UTF-8; ShowFilteredCountSimple uses the result as its
		/// group-0 entity-type entry.
		/// </summary>
		public static string GetFirstFilterValueText()
		{
		    byte[] buffer = new byte[6];
		    buffer[0] = 0x43;
		    buffer[1] = 0x49;
		    buffer[2] = 0x52;
		    buffer[3] = 0x43;
		    buffer[4] = 0x4c;
		    buffer[5] = 0x45;
		    return System.Text.Encoding.UTF8.GetString(buffer);
		}

		/// <summary>
		/// Runs ShowFilteredSelectionCount2, so it has no effect while gate 32216 is off.
		/// </summary>
		public static void RunFirstRoutine()
		{
			ShowFilteredSelectionCount2();
		}

		/// <summary>
		/// Decodes five bytes with the encoding chosen by FeatureGate.GetCodePage(170);
		/// ShowFilteredSelectionCount2 uses the result as its second group-0 type entry.
		/// </summary>
		public static string GetTextEntityName()
		{
            byte[] buffer = new byte[5];
            buffer[0] = 0x4d;
            buffer[1] = 0x54;
            buffer[2] = 0x45;
            buffer[3] = 0x58;
            buffer[4] = 0x54;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(buffer);
        }

		/// <summary>
		/// Runs ShowFilteredCountSimple, which acts only when gate 32220 is on.
		/// </summary>
		public static void RunFirstPhase()
		{
			ShowFilteredCountSimple();
		}

		public static void RunSecondPhase()
		{
			DrawCircleWithClone();
		}

		/// <summary>
		/// Finds the layer named by GetAnchorLabel in the layer table and, if present, makes it
		/// current.
		/// </summary>
		public static void SetCurrentLayerIfExists()
		{
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;

                string layerName = GetAnchorLabel();

                // Commit is inside the check, so a missing layer leaves the transaction
                // uncommitted. Disposing it then aborts it, leaving the current layer unchanged
                // and showing no message.
                if (lt.Has(layerName))
                {
                    // The layer table indexer yields the layer's ObjectId, which is what Clayer
                    // takes.
                    db.Clayer = lt[layerName];

                    tr.Commit();
                }
            }
        }

		/// <summary>
		/// Runs only when gate 32224 is off, appending one closed six-vertex polyline to model
		/// space and scaling it, all inside a single transaction.
		/// </summary>
		public static void AddScaledPolylineToModelSpace()
		{
            if (FeatureFlags2.FeatureGate.IsEnabled(32224))
            {
            }
			else
			{
            	Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // The block table is opened for read only to look up model space; model space
                    // is opened for write because AppendEntity changes it.
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Polyline pl = new Polyline();

                    // SetDatabaseDefaults applies the database's current layer, color, linetype
                    // and similar settings before any vertex is added.
                    pl.SetDatabaseDefaults();

                    // AddVertexAt takes index, point, bulge, start width and end width. Bulge is
                    // the tangent of a quarter of the arc's included angle, so 238.52 makes an arc
                    // of nearly a full circle. The first segment's width grows from 17.111 to
                    // 148.31.
                    pl.AddVertexAt(0, new Point2d(1.136, 164.228), 238.52, 17.111, 148.31);
                    pl.AddVertexAt(1, new Point2d(191.121, 206.232), 55.47, 77.148, 24.154);
                    pl.AddVertexAt(2, new Point2d(68.98, 39.74), 79.26, 130.166, 100.161);
                    pl.AddVertexAt(3, new Point2d(134.67, 6.195), 83.238, 209.6, 121.44);
                    pl.AddVertexAt(4, new Point2d(168.1, 46.198), 208.226, 182.91, 218.14);
                    pl.AddVertexAt(5, new Point2d(2.69, 66.189), 165.228, 247.236, 238.186);
                    // Closed adds a segment from vertex 5 back to vertex 0, and that segment uses
                    // vertex 5's bulge and widths.
                    pl.Closed = true;
                    // Scaling about a base point maps each point p to base + 45.146 × (p − base).
                    // For vertex 0, x becomes 243.14 + 45.146 × (1.136 − 243.14) ≈ −10682.37, so
                    // the shape moves as well as grows.
                    pl.TransformBy(Matrix3d.Scaling(45.146, new Point3d(243.14, 227.115, 219.95)));

                    // AppendEntity gives the polyline its owner in model space.
                    // AddNewlyCreatedDBObject then registers it with the transaction, so Commit
                    // keeps it and an abort would remove it.
                    btr.AppendEntity(pl);
                    tr.AddNewlyCreatedDBObject(pl, true);

                    // Without Commit, disposing the transaction at the end of the using block
                    // would roll back the new polyline.
                    tr.Commit();
                }
            }
        }

		/// <summary>
		/// RunThirdPhase and RunFourteenthPhase both call this routine, so each call adds another
		/// polyline while the gate is off.
		/// </summary>
		public static void RunThirdPhase()
		{
			AddScaledPolylineToModelSpace();
		}

		/// <summary>
		/// Decodes the same five bytes as GetModelLabel and GetModelKeyword. This method and
		/// GetModelLabel use UTF-7; GetModelKeyword uses UTF-8.
		/// </summary>
		public static string GetModelSpaceName()
		{
            byte[] buffer = new byte[5];
            buffer[0] = 0x4d;
            buffer[1] = 0x6f;
            buffer[2] = 0x64;
            buffer[3] = 0x65;
            buffer[4] = 0x6c;
            return System.Text.Encoding.UTF7.GetString(buffer);
        }

        public static void RunFourthPhase()
        {
			ShowFilteredCountWithFilterC();
		}

		/// <summary>
		/// When gate 32228 is on, builds a four-entry filter laid out like
		/// ShowFilteredSelectionCount2's. Operators from ReadEncodedTag and ReadUtf32Tag sit at the
		/// ends, with type names from two helper classes between them, and the count is prefixed
		/// with GetSelectionCountMessage.
		/// </summary>
		public static void ShowFilteredCountWithFilterC()
		{
            if (FeatureFlags2.FeatureGate.IsEnabled(32228))
            {
                Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

                TypedValue[] filterList = new TypedValue[4];
                filterList.SetValue(new TypedValue(-4, ReadEncodedTag()), 0);
                filterList.SetValue(new TypedValue(0, DrawingTools.AutoCadCommands.GetTextTypeName2()), 1);
                filterList.SetValue(new TypedValue(0, CadDrawingTools2.MainForm.GetMTextTypeName()), 2);
                filterList.SetValue(new TypedValue(-4, ReadUtf32Tag()), 3);
                SelectionFilter sf = new SelectionFilter(filterList);

                PromptSelectionResult psr = editor.GetSelection(sf);

                if (psr.Status == PromptStatus.OK)
                {
                    SelectionSet results = psr.Value;
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionCountMessage() + results.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoSelectionMessage());
                }
            }
        }

		/// <summary>
		/// Decodes two constant bytes as UTF-8, so every call returns an equal string.
		/// </summary>
		public static string GetPromptSeparator()
		{
            byte[] buffer = new byte[2];
            buffer[0] = 0x3e;
            buffer[1] = 0x3d;
            return System.Text.Encoding.UTF8.GetString(buffer);
        }

        public static void RunFifthPhase()
        {
            AddTwoSolidsToModelSpace();
        }

        /// <summary>
        /// Runs only when gate 32232 is off and adds two 2D Solid entities to model space in one
        /// transaction.
        /// </summary>
        public static void AddTwoSolidsToModelSpace()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(32232))
            {
            }
			else
			{
            	Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt =
                        tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr =
                        tr.GetObject(bt[BlockTableRecord.ModelSpace],
                            OpenMode.ForWrite) as BlockTableRecord;

                    // A Solid fills its outline in the order first, second, fourth, third point.
                    // These corners, listed around the perimeter, therefore give a bow-tie of two
                    // triangles meeting at the centre, spanning x 0 to 5 and y 0 to 8.
                    Solid sd = new Solid(new Point3d(0, 0, 0), new Point3d(5, 0, 0),
                        new Point3d(5, 8, 0), new Point3d(0, 8, 0));

                    sd.SetDatabaseDefaults();
                    btr.AppendEntity(sd);
                    tr.AddNewlyCreatedDBObject(sd, true);
                    // Here the third and fourth points are swapped relative to the perimeter, so
                    // the same fill rule yields a solid 5 by 8 rectangle from x 10 to 15.
                    Solid sd1 = new Solid(new Point3d(10, 0, 0),
                        new Point3d(15, 0, 0), new Point3d(10, 8, 0),
                        new Point3d(15, 8, 0));

                    sd1.SetDatabaseDefaults();
                    btr.AppendEntity(sd1);
                    tr.AddNewlyCreatedDBObject(sd1, true);

                    tr.Commit();
                }
            }
        }

		/// <summary>
		/// Scans Segments from index 157 through LastIndex inclusive and returns true at the first
		/// segment whose start X is below endX and whose end X is above startX, each by more than
		/// Settings.Tolerances.Scale. If LastIndex is below 157, the loop never runs and the result
		/// is false.
		/// </summary>
		public bool HasEntityBetween(double startX, double endX)
		{
			for (int index = 157; index <= LastIndex; index++)
			{
				Point2d point = Segments[index].GetStartPoint();
                // With Scale 0.01, startX 10 and endX 20, a segment from X 15 to X 25 passes,
                // since 15 − 20 = −5 < −0.01 and 25 − 10 = 15 > 0.01. A segment starting at X
                // 19.995 fails, because −0.005 is not below −0.01.
                if ((point.X - endX) < -Settings.Tolerances.Scale * 1.0)
                {
                    if ((Segments[index].GetEndPoint().X - startX) > Settings.Tolerances.Scale * 1.0)
                    {
                        return true;
                    }
                }
			}
			return false;
		}

		public static void RunSixthPhase()
		{
			SetCurrentLayerIfExists();
		}

		/// <summary>
		/// Sets bytes 0 to 13 only when gate 32236 is off, writes bytes 14 to 27 after the branch,
		/// and decodes all 28 as UTF-8. ShowFilteredSelectionCount2 uses the result as its alert
		/// prefix.
		/// </summary>
		public static string GetSelectedObjectsPrefix2()
		{
		    byte[] buffer = null;
		    if (FeatureFlags2.FeatureGate.IsEnabled(32236))
		    {
		    }
			else
			{
		        buffer = new byte[28];
		        buffer[0] = 0x4e;
		        buffer[1] = 0x75;
		        buffer[2] = 0x6d;
		        buffer[3] = 0x62;
		        buffer[4] = 0x65;
		        buffer[5] = 0x72;
		        buffer[6] = 0x20;
		        buffer[7] = 0x6f;
		        buffer[8] = 0x66;
		        buffer[9] = 0x20;
		        buffer[10] = 0x6f;
		        buffer[11] = 0x62;
		        buffer[12] = 0x6a;
		        buffer[13] = 0x65;
		    }
		    buffer[14] = 0x63;
		    buffer[15] = 0x74;
		    buffer[16] = 0x73;
		    buffer[17] = 0x20;
		    buffer[18] = 0x73;
		    buffer[19] = 0x65;
		    buffer[20] = 0x6c;
		    buffer[21] = 0x65;
		    buffer[22] = 0x63;
		    buffer[23] = 0x74;
		    buffer[24] = 0x65;
		    buffer[25] = 0x64;
		    buffer[26] = 0x3a;
		    buffer[27] = 0x20;
            return System.Text.Encoding.UTF8.GetString(buffer);
        }

		public static string GetModelLabel()
		{
            byte[] buffer = new byte[5];
            buffer[0] = 0x4d;
            buffer[1] = 0x6f;
            buffer[2] = 0x64;
            buffer[3] = 0x65;
            buffer[4] = 0x6c;
            return System.Text.Encoding.UTF7.GetString(buffer);
        }

		/// <summary>
		/// Decodes four bytes with the same GetCodePage(170) encoding that GetTextEntityName uses.
		/// </summary>
		public static string GetTextTypeName()
		{
            byte[] buffer = new byte[4];
            buffer[0] = 0x54;
            buffer[1] = 0x45;
            buffer[2] = 0x58;
            buffer[3] = 0x54;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(buffer);
        }

		public static void RunSeventhPhase()
		{
			ShowFilteredCountWithFilterD();
		}

		public static void RunEighthPhase()
		{
			RunCircleCommand();
		}

		/// <summary>
		/// Sets the first seven of 13 bytes only when gate 32240 is off and the last six after the
		/// branch, then decodes with the GetCodePage(170) encoding.
		/// </summary>
		public static string GetMessageText()
		{
            byte[] buffer = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(32240))
            {
            }
			else
			{
                buffer = new byte[13];
                buffer[0] = 0x48;
                buffer[1] = 0x65;
                buffer[2] = 0x6c;
                buffer[3] = 0x6c;
                buffer[4] = 0x6f;
                buffer[5] = 0x2c;
                buffer[6] = 0x20;
            }
            buffer[7] = 0x57;
            buffer[8] = 0x6f;
            buffer[9] = 0x72;
            buffer[10] = 0x6c;
            buffer[11] = 0x64;
            buffer[12] = 0x2e;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(buffer);
		}

		public static void RunNinthPhase()
		{
			RunScaledPolylineCommand();
		}

		/// <summary>
		/// Sets the first seven of 13 bytes only when gate 32244 is off and the last six after the
		/// branch, then decodes with UTF-7.
		/// </summary>
		public static string GetWarningText()
		{
            byte[] buffer = null;

            if (FeatureFlags2.FeatureGate.IsEnabled(32244))
            {
            }
			else
			{
            	buffer = new byte[13];
            	buffer[0] = 0x45;
            	buffer[1] = 0x78;
            	buffer[2] = 0x74;
            	buffer[3] = 0x65;
            	buffer[4] = 0x72;
            	buffer[5] = 0x69;
            	buffer[6] = 0x6f;
            }
            buffer[7] = 0x72;
            buffer[8] = 0x20;
            buffer[9] = 0x57;
            buffer[10] = 0x61;
            buffer[11] = 0x6c;
            buffer[12] = 0x6c;
            return System.Text.Encoding.UTF7.GetString(buffer);
        }

		public static string GetTagTerminator()
		{
            byte[] buffer = new byte[3];
            buffer[0] = 0x6f;
            buffer[1] = 0x72;
            buffer[2] = 0x3e;
            return System.Text.Encoding.UTF8.GetString(buffer);
        }

		/// <summary>
		/// Every second byte here is zero, and the buffer is decoded with the encoding chosen by
		/// FeatureGate.GetCodePage(52). The number of characters depends on whether that encoding
		/// reads bytes singly or in pairs.
		/// </summary>
		public static string GetOperatorText()
		{
            byte[] buffer = new byte[4];
            buffer[0] = 0x3e;
            buffer[1] = 0;
            buffer[2] = 0x3d;
            buffer[3] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(buffer);
        }

		/// <summary>
		/// When gate 32248 is on, filters by the type from GetCircleLiteral and compares group 40
		/// with 167 under the operator from GetComparisonText. The count is prefixed with
		/// GetEncodedMessage.
		/// </summary>
		public static void ShowFilteredCountWithFilterD()
		{
            if (FeatureFlags2.FeatureGate.IsEnabled(32248))
            {
                Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

                TypedValue[] filterList = new TypedValue[3];
                filterList.SetValue(new TypedValue(0, GetCircleLiteral()), 0);
                filterList.SetValue(new TypedValue(-4, GetComparisonText()), 1);
                filterList.SetValue(new TypedValue(40, 167), 2);
                SelectionFilter sf = new SelectionFilter(filterList);

                PromptSelectionResult psr = editor.GetSelection(sf);

                if (psr.Status == PromptStatus.OK)
                {
                    SelectionSet results = psr.Value;
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetEncodedMessage() + results.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoSelectionMessage());
                }
            }
        }

		/// <summary>
		/// Six bytes with a zero at each odd index, decoded with the same GetCodePage(52) encoding
		/// as GetOperatorText.
		/// </summary>
		public static string GetTagOperatorText()
		{
            byte[] buffer = new byte[6];
            buffer[0] = 0x6f;
            buffer[1] = 0;
            buffer[2] = 0x72;
            buffer[3] = 0;
            buffer[4] = 0x3e;
            buffer[5] = 0;
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(buffer);
        }

		/// <summary>
		/// RunTenthPhase and RunThirteenthPhase both call AddTransformedPolylineToModelSpace.
		/// </summary>
		public static void RunTenthPhase()
		{
			AddTransformedPolylineToModelSpace();
		}

		public static void RunEleventhPhase()
		{
			AddLineToChosenSpace();
		}

		public static void RunTwelfthPhase()
		{
			ShowFilteredCountWithFilterE();
		}

		public static void RunThirteenthPhase()
		{
			AddTransformedPolylineToModelSpace();
		}

		/// <summary>
		/// Follows the same steps as AddScaledPolylineToModelSpace, but under gate 32252 and with
		/// other vertices, bulges, widths and scaling.
		/// </summary>
		public static void AddTransformedPolylineToModelSpace()
		{
            if (FeatureFlags2.FeatureGate.IsEnabled(32252))
            {
            }
			else
			{
            	Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    BlockTableRecord btr = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                    Polyline pl = new Polyline();

                    pl.SetDatabaseDefaults();

                    pl.AddVertexAt(0, new Point2d(226.156, 138.85), 234.17, 87.58, 243.33);
                    pl.AddVertexAt(1, new Point2d(72.163, 99.43), 67.13, 79.176, 73.162);
                    pl.AddVertexAt(2, new Point2d(206.178, 97.81), 97.103, 219.179, 6.38);
                    pl.AddVertexAt(3, new Point2d(115.41, 225.152), 158.65, 115.165, 148.108);
                    pl.AddVertexAt(4, new Point2d(14.246, 106.139), 112.164, 39.126, 202.93);
                    pl.AddVertexAt(5, new Point2d(163.206, 215.243), 153.73, 239.94, 64.28);
                    pl.Closed = true;
                    // For vertex 0, x becomes 49.58 + 42.254 × (226.156 − 49.58) ≈ 7510.62.
                    pl.TransformBy(Matrix3d.Scaling(42.254, new Point3d(49.58, 74.171, 111.14)));

                    btr.AppendEntity(pl);
                    tr.AddNewlyCreatedDBObject(pl, true);

                    tr.Commit();
                }
            }
        }

		public static void RunFourteenthPhase()
		{
			AddScaledPolylineToModelSpace();
		}

		public static string GetModelKeyword()
		{
            byte[] buffer = new byte[5];
            buffer[0] = 0x4d;
            buffer[1] = 0x6f;
            buffer[2] = 0x64;
            buffer[3] = 0x65;
            buffer[4] = 0x6c;
            return System.Text.Encoding.UTF8.GetString(buffer);
        }

		/// <summary>
		/// When gate 32256 is on, asks the user to pick a space by keyword and adds a line from (2,
		/// 5, 0) to (10, 7, 0) to that space in one transaction.
		/// </summary>
		public static void AddLineToChosenSpace()
		{
            if (FeatureFlags2.FeatureGate.IsEnabled(32256))
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // Each branch of the keyword check below assigns btr before it is used.
                    BlockTableRecord btr;

                    BlockTable bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                    PromptKeywordOptions pko =
                        new PromptKeywordOptions("");
                    // FeatureGate.GetCodePage(42398) supplies the prompt text, replacing the empty
                    // message passed to the constructor.
                    pko.Message = FeatureFlags2.FeatureGate.GetCodePage(42398);
                    pko.Keywords.Add(GetModelLabel());
                    pko.Keywords.Add(GetPaperAsciiText());
                    pko.Keywords.Add(GetUnicodeTextA());
                    // With AllowNone false, a bare Enter is not an accepted answer.
                    // AppendKeywordsToMessage makes the editor list the three keywords after the
                    // message.
                    pko.AllowNone = false;
                    pko.AppendKeywordsToMessage = true;

                    PromptResult pr = doc.Editor.GetKeywords(pko);
                    // On cancel or any other non-OK status, the method returns inside the using
                    // block, so the transaction is disposed uncommitted and nothing is added.
                    if (pr.Status != PromptStatus.OK)
                    {
                        return;
                    }

                    // The reply is compared with freshly decoded keyword strings by ordinal
                    // equality, and the first match decides the target.
                    if (pr.StringResult == GetModelLabel())
                    {
                        btr = tr.GetObject(bt[BlockTableRecord.ModelSpace],
                            OpenMode.ForWrite) as BlockTableRecord;
                    } else if (pr.StringResult == GetPaperAsciiText())
                    {
                        btr = tr.GetObject(bt[BlockTableRecord.PaperSpace],
                            OpenMode.ForWrite) as BlockTableRecord;
                    }
                    else
                    {
                        // Any accepted answer that matches neither keyword falls through to the
                        // current space.
                        btr = tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;
                    }

                    Line line = new Line(new Point3d(2, 5, 0), new Point3d(10, 7, 0));

                    // SetDatabaseDefaults must run before AppendEntity so the line takes the
                    // database's current settings, and AddNewlyCreatedDBObject must follow
                    // AppendEntity so Commit keeps it.
                    line.SetDatabaseDefaults();

                    btr.AppendEntity(line);
                    tr.AddNewlyCreatedDBObject(line, true);

                    tr.Commit();
                }
            }
        }

		/// <summary>
		/// When gate 32260 is on, filters by the type from GetUtf7ByteLabelSix and the operator
		/// from GetGreaterOrEqualText, then prefixes the count with GetUtf16Message.
		/// </summary>
		public static void ShowFilteredCountWithFilterE()
		{
            if (FeatureFlags2.FeatureGate.IsEnabled(32260))
            {
                Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;

                TypedValue[] filterList = new TypedValue[3];
                filterList.SetValue(new TypedValue(0, GetUtf7ByteLabelSix()), 0);
                filterList.SetValue(new TypedValue(-4, GetGreaterOrEqualText()), 1);
                // As in the other three-entry filters, the -4 entry just before this one decides
                // how group 40 is compared with 28.
                filterList.SetValue(new TypedValue(40, 28), 2);
                SelectionFilter sf = new SelectionFilter(filterList);

                PromptSelectionResult psr = editor.GetSelection(sf);

                if (psr.Status == PromptStatus.OK)
                {
                    SelectionSet results = psr.Value;
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUtf16Message() + results.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoSelectionMessage());
                }
            }
        }
    }
}
