/*
 * Adds sample entities to the active drawing's model space, builds short strings from byte tables,
 * and turns sorted edge arrays into a grid of table cells. Each entity method opens its own
 * transaction and commits it, and each runs only on one outcome of a FeatureFlags2.FeatureGate
 * check. The segment and span builders fill Segments, Groups, ColumnCount and RowCount from
 * VerticalEdges and HorizontalEdges, and BuildGrid reads those fields by index to place cells and
 * decide merges. Most other public methods forward straight to another member of the partial
 * class.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace DrawingTools2
{
    public partial class CadDemoCommands
    {
		/// <summary>
		/// Shared with AddCircleOnHiddenLayer, which uses the result as the layer name to look up
		/// or create, so both must agree on the code page returned by FeatureGate.GetCodePage(52).
		/// </summary>
		public static string GetLayerName()
		{
			var layerBytes = new byte[] { 0x41, 0x00, 0x42, 0x00, 0x43, 0x00 };
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(layerBytes);
		}
		/// <summary>
		/// Unlike the other entity methods, this one draws only when gate 7512 is enabled rather
		/// than disabled.
		/// </summary>
		public static void AddWidePolylineToModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(7512))
			{
				var database = Application.DocumentManager.MdiActiveDocument.Database;
				// Commit is the last step; disposing the transaction without it would discard the
				// appended polyline.
				using (var transaction = database.TransactionManager.StartTransaction())
				{
					var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					var modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					var polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					// AddVertexAt takes index, point, bulge, start width and end width, so each
					// vertex sets the arc bulge and the width of the segment that starts there.
					polyline.AddVertexAt(0, new Point2d(217.135, 63.231), 93.108, 54.21, 145.12);
					polyline.AddVertexAt(1, new Point2d(203.19, 226.12), 215.7, 208.39, 29.23);
					polyline.AddVertexAt(2, new Point2d(35.166, 217.83), 186.153, 225.222, 59.97);
					modelSpace.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					transaction.Commit();
				}
			}
		}
		public void BuildDrawing()
		{
			RunCleanupCommand();
		}
		public static void RunStageTwo()
		{
			RunDemoCleanup();
		}
		public static string GetTagText()
		{
			var tagBytes = new byte[] { 0x37, 0x38 };
			return Encoding.UTF7.GetString(tagBytes);
		}
		public void ProcessRange3d(Point3d startPoint, Point3d endPoint)
		{
			ProcessLineSpan(startPoint, endPoint);
		}
		/// <summary>
		/// The 16 bytes decode as four UTF-32 code units of four bytes each, and only the first
		/// byte of every group is set; the first two groups are filled only when gate 7516 is off.
		/// </summary>
		public static string GetCodeText()
		{
			byte[] codeBytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(7516))
			{
				codeBytes = new byte[16];
				codeBytes[0] = 0x44;
				codeBytes[4] = 0x6f;
			}
			codeBytes[8] = 0x6f;
			codeBytes[12] = 0x72;
			return Encoding.UTF32.GetString(codeBytes);
		}
		public static void StartBuild()
		{
			RunBoundaryCommand();
		}
		public static void StartCleanup()
		{
			AddSecondPolyline();
		}
		public void ProcessPoints()
		{
			DrawBoundingBox4();
		}
		public static void PrepareSamples()
		{
			AddSecondCircle();
		}
		public static void ResetState()
		{
			SaveSettings();
		}
		/// <summary>
		/// The 64 bytes decode as sixteen UTF-32 code units; the first eight are set only when gate
		/// 7524 is off, and the last eight are always written.
		/// </summary>
		public static string GetPathText()
		{
			byte[] pathBytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(7524))
			{
				pathBytes = new byte[64];
				pathBytes[0] = 0x63;
				pathBytes[4] = 0x3a;
				pathBytes[8] = 0x5c;
				pathBytes[12] = 0x6d;
				pathBytes[16] = 0x79;
				pathBytes[20] = 0x20;
				pathBytes[24] = 0x64;
				pathBytes[28] = 0x6f;
			}
			pathBytes[32] = 0x63;
			pathBytes[36] = 0x75;
			pathBytes[40] = 0x6d;
			pathBytes[44] = 0x65;
			pathBytes[48] = 0x6e;
			pathBytes[52] = 0x74;
			pathBytes[56] = 0x73;
			pathBytes[60] = 0x5c;
			return Encoding.UTF32.GetString(pathBytes);
		}
		public static void ExportResults2()
		{
			RunCleanupStep2();
		}
		/// <summary>
		/// Each Solid is a filled four-corner entity and is appended and registered with the
		/// transaction before the next is built, so both are committed together.
		/// </summary>
		public static void AddSolidsToModelSpace()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(7528))
			{
				var database = Application.DocumentManager.MdiActiveDocument.Database;
				using (var transaction = database.TransactionManager.StartTransaction())
				{
					var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					var modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					var firstSolid = new Solid(new Point3d(94.136, 85.207, 103.87), new Point3d(168.46, 96.76, 253.59), new Point3d(210.17, 124.255, 194.225), new Point3d(130.108, 5.69, 70.16));
					firstSolid.SetDatabaseDefaults();
					modelSpace.AppendEntity(firstSolid);
					transaction.AddNewlyCreatedDBObject(firstSolid, true);
					var secondSolid = new Solid(new Point3d(189.178, 244.128, 194.197), new Point3d(208.32, 37.144, 147.242), new Point3d(180.12, 22.144, 163.75), new Point3d(141.13, 114.212, 147.247));
					secondSolid.SetDatabaseDefaults();
					modelSpace.AppendEntity(secondSolid);
					transaction.AddNewlyCreatedDBObject(secondSolid, true);
					transaction.Commit();
				}
			}
		}
		public static void LoadSettings2()
		{
			CountSelectedEntities();
		}
		public static void SaveSettings2()
		{
			StartRoutineQ();
		}
		public static void ApplyStyles()
		{
			RunTextStep();
		}
		/// <summary>
		/// Rotation is an angle in radians, measured for the dimension line, and DimensionStyle
		/// takes the database's current dimension style so the dimension follows its settings.
		/// </summary>
		public static void AddRotatedDimensionToModelSpace()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(7532))
			{
				var database = Application.DocumentManager.MdiActiveDocument.Database;
				using (var transaction = database.TransactionManager.StartTransaction())
				{
					var blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					var modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					var dimension = new RotatedDimension();
					dimension.SetDatabaseDefaults();
					dimension.XLine1Point = new Point3d(23.233, 206.187, 203.77);
					dimension.XLine2Point = new Point3d(185.34, 46.193, 3.35);
					dimension.Rotation = 144.71;
					dimension.DimLinePoint = new Point3d(159.232, 152.125, 227.132);
					dimension.DimensionStyle = database.Dimstyle;
					modelSpace.AppendEntity(dimension);
					transaction.AddNewlyCreatedDBObject(dimension, true);
					transaction.Commit();
				}
			}
		}
		public static void ValidateInput2()
		{
			RunFinalPass();
		}
		public static string GetAbbreviation()
		{
			var abbreviationBytes = new byte[] { 0x41, 0x42, 0x43 };
			return Encoding.UTF7.GetString(abbreviationBytes);
		}
		public static void ComputeOffsets()
		{
			RunNjrStep();
		}
		public static string GetExtensionText()
		{
			var extensionBytes = new byte[] { 0x2e, 0x6c, 0x61, 0x73 };
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(extensionBytes);
		}
		public void AddSegment2d2(Point2d startPoint, Point2d endPoint)
		{
			AddEdgeFromPoints2d(startPoint, endPoint);
		}
		public static void RefreshView()
		{
			AddRadialDimension();
		}
		/// <summary>
		/// Splits VerticalEdges into column boundaries, starting a new segment whenever an edge's X
		/// exceeds the first X of the current run by more than Scale * RowGapFactor. Example with
		/// threshold 2, X = 0, 1, 5, 6, 12 and VerticalCount 4: splits at index 2 and 4, giving
		/// runs [0..1], [2..3], [4..4] and ColumnCount 2, the index of the last segment.
		/// </summary>
		public void BuildSegmentsAlternate()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(7536))
			{
				// Starting at -1 and resizing to length zero drops any segments left by an earlier
				// run.
				ColumnCount = -1;
				System.Array.Resize(ref Segments, ColumnCount + 1);
				var lastX = VerticalEdges[0].X;
				var start = 0;
				var index = 0;
				// VerticalCount is treated as the last valid index, so the loop includes it.
				while (index <= VerticalCount)
				{
					if (VerticalEdges[index].X - lastX > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor)
					{
						ColumnCount += 1;
						System.Array.Resize(ref Segments, ColumnCount + 1);
						var end = index - 1;
						Segments[ColumnCount] = new CadDrawingSamples2.CadDrawingTools5(VerticalEdges, start, end);
						start = index;
						lastX = VerticalEdges[index].X;
					}
					index++;
				}
				// The run still open after the loop is closed here, so there is always at least
				// one segment.
				ColumnCount += 1;
				System.Array.Resize(ref Segments, ColumnCount + 1);
				Segments[ColumnCount] = new CadDrawingSamples2.CadDrawingTools5(VerticalEdges, start, VerticalCount);
			}
		}
		public static string GetCodeLabel()
		{
			var labelBytes = new byte[] { 0x43, 0x49, 0x52, 0x43, 0x4c, 0x45 };
			return Encoding.UTF7.GetString(labelBytes);
		}
		public static void StartRotatedSetup()
		{
			RunRotatedSetup();
		}
		/// <summary>
		/// Same grouping as BuildSegmentsAlternate, but gated by 7540, so the two can run
		/// independently.
		/// </summary>
		public void BuildSegmentsLate()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(7540))
			{
				ColumnCount = -1;
				System.Array.Resize(ref Segments, ColumnCount + 1);
				var lastX = VerticalEdges[0].X;
				var start = 0;
				var index = 0;
				while (index <= VerticalCount)
				{
					if (VerticalEdges[index].X - lastX > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor)
					{
						ColumnCount += 1;
						System.Array.Resize(ref Segments, ColumnCount + 1);
						var end = index - 1;
						Segments[ColumnCount] = new CadDrawingSamples2.CadDrawingTools5(VerticalEdges, start, end);
						start = index;
						lastX = VerticalEdges[index].X;
					}
					index++;
				}
				ColumnCount += 1;
				System.Array.Resize(ref Segments, ColumnCount + 1);
				Segments[ColumnCount] = new CadDrawingSamples2.CadDrawingTools5(VerticalEdges, start, VerticalCount);
			}
		}
		/// <summary>
		/// Throws NullReferenceException when gate 7544 is enabled. Otherwise it sorts both edge
		/// arrays around the unshown preparation steps, then reads Segments[c] and Segments[c + 1]
		/// as the left and right of column c and Groups[r] and Groups[r + 1] as the top and bottom
		/// of row r, so Segments needs ColumnCount + 1 entries and Groups needs RowCount + 1.
		/// </summary>
		public Selection.GridCell[,] BuildGrid()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(7544))
			{
				throw new NullReferenceException();
			}
			PrepareCrossings();
			System.Array.Sort(HorizontalEdges);
			RunSortCommand();
			System.Array.Sort(VerticalEdges);
			StartRoutineO();
			// Cells holds one cell per column, covering only the first row band.
			System.Array.Resize(ref Cells, ColumnCount);
			var cellIndex = 0;
			while (cellIndex <= ColumnCount - 1)
			{
				Cells[cellIndex] = new Selection.GridCell(new Point2d(Segments[cellIndex].X, Groups[0].FirstShapeY()), new Point2d(Segments[cellIndex + 1].X, Groups[1].FirstShapeY()), 0, cellIndex);
				cellIndex++;
			}
			var grid = new Selection.GridCell[RowCount, ColumnCount];
			var column = 0;
			// Columns are visited outermost and rows inner, so the cell above and the cell to the
			// left already exist when a cell's merge checks run.
			while (column <= ColumnCount - 1)
			{
				var row = 0;
				while (row <= RowCount - 1)
				{
					grid[row, column] = new Selection.GridCell(new Point2d(Segments[column].X, Groups[row].FirstShapeY()), new Point2d(Segments[column + 1].X, Groups[row + 1].FirstShapeY()), row, column);
					// Vertical merge check. left and right are the union of this cell's X extent
					// and the X extent of the cell in the row above, so the row line must cover
					// both widths.
					if (row > 0)
					{
						double left;
						var minPoint = grid[row, column].GetMinPoint();
						if (!(minPoint.X < grid[row - 1, column].GetMinPoint().X))
						{
							left = grid[row - 1, column].GetMinPoint().X;
						}
						else
						{
							left = grid[row, column].GetMinPoint().X;
						}
						double right;
						var maxPoint = grid[row, column].GetMaxPoint();
						if (maxPoint.X > grid[row - 1, column].GetMaxPoint().X)
						{
							right = grid[row, column].GetMaxPoint().X;
						}
						else
						{
							right = grid[row - 1, column].GetMaxPoint().X;
						}
						if (!Groups[row].HasSegmentAcross(left, right))
						{
							grid[row, column].MergeWith(grid[row - 1, column]);
						}
					}
					// Horizontal merge check: bottom and top are the union of this cell's Y extent
					// and its left neighbour's, and the cell merges left when
					// Segments[column].HasPointOutsideBand reports false for that band.
					if (column > 0)
					{
						double bottom;
						var minPoint = grid[row, column].GetMinPoint();
						if (!(minPoint.Y < grid[row, column - 1].GetMinPoint().Y))
						{
							bottom = grid[row, column - 1].GetMinPoint().Y;
						}
						else
						{
							bottom = grid[row, column].GetMinPoint().Y;
						}
						double top;
						var maxPoint = grid[row, column].GetMaxPoint();
						if (!(maxPoint.Y > grid[row, column - 1].GetMaxPoint().Y))
						{
							top = grid[row, column - 1].GetMaxPoint().Y;
						}
						else
						{
							top = grid[row, column].GetMaxPoint().Y;
						}
						if (!Segments[column].HasPointOutsideBand(bottom, top))
						{
							grid[row, column].MergeWith(grid[row, column - 1]);
						}
					}
					row++;
				}
				column++;
			}
			return grid;
		}
		public static void RunPostProcess2()
		{
			RunSolidSetup2();
		}
		/// <summary>
		/// Gets or creates the layer named by GetLayerName, switches it off, and places a circle on
		/// it, all in one transaction.
		/// </summary>
		public static void AddCircleOnHiddenLayer()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(7548))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					LayerTable layerTable = (LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead);
					string layerName = GetLayerName();
					LayerTableRecord layer;
					// The layer table is opened for read and upgraded to write only when a new
					// layer has to be added; an existing layer is opened for write instead so
					// IsOff can be set.
					if (!layerTable.Has(layerName))
					{
						LayerTableRecord newLayer = new LayerTableRecord() { Name = layerName };
						layer = newLayer;
						layerTable.UpgradeOpen();
						layerTable.Add(layer);
						transaction.AddNewlyCreatedDBObject(layer, true);
					}
					else
					{
						layer = (LayerTableRecord)transaction.GetObject(layerTable[layerName], OpenMode.ForWrite);
					}
					// Applies to both a new and an existing layer, so the layer ends up off even
					// if it was on before.
					layer.IsOff = true;
					BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
					BlockTableRecord modelSpace = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(164.111, 107.4, 229.245);
					circle.Radius = 45.233;
					// The layer record is created or found earlier in this transaction, so this
					// name refers to an existing layer when the circle is appended.
					circle.Layer = layerName;
					modelSpace.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					transaction.Commit();
				}
			}
		}
		public void UpdateLayout()
		{
			RunPointSetup();
		}
		public void ProcessLineSpan(Point3d startPoint, Point3d endPoint)
		{
			ForwardDrawSegment(startPoint, endPoint);
		}
		/// <summary>
		/// Splits HorizontalEdges into row groups by Y, starting a new group only when the current
		/// edge lies more than Scale * RowGapFactor below the first edge of the open group; an edge
		/// above it never splits. Example with threshold 2 and Y = 10, 9, 5: index 2 gives 10 - 5 =
		/// 5, so the groups are [0..1] and [2..HorizontalCount], and RowCount ends as the last
		/// group index.
		/// </summary>
		public void BuildSpansFromSamples()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(7552))
			{
				// Resetting to -1 and resizing to zero clears groups from an earlier run before
				// rebuilding.
				RowCount = -1;
				System.Array.Resize(ref Groups, RowCount + 1);
				var lastY = HorizontalEdges[0].GetY();
				var start = 0;
				var index = 0;
				while (index <= HorizontalCount)
				{
					if (lastY - HorizontalEdges[index].GetY() > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor)
					{
						RowCount += 1;
						System.Array.Resize(ref Groups, RowCount + 1);
						var end = index - 1;
						Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, start, end);
						start = index;
						lastY = HorizontalEdges[index].GetY();
					}
					index++;
				}
				// The group still open when the loop ends is added here, so Groups always gets at
				// least one entry.
				RowCount += 1;
				System.Array.Resize(ref Groups, RowCount + 1);
				Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, start, HorizontalCount);
			}
		}
		public static void SyncStates()
		{
			ClearRecordedPoints();
		}
		public bool IsReady2()
		{
			return HasPendingEdges();
		}
		public static void ResolveConfig()
		{
			RunGridPrep();
		}
		public static void RefreshCache()
		{
			RunLineCommand();
		}
		public void RedrawScene()
		{
			RunDimensionStep();
		}
		/// <summary>
		/// Same byte table as GetAbbreviation, but decoded with UTF-8 instead of UTF-7.
		/// </summary>
		public static string GetAbbreviationUtf8()
		{
			var abbreviationBytes = new byte[] { 0x41, 0x42, 0x43 };
			return Encoding.UTF8.GetString(abbreviationBytes);
		}
    }
}
