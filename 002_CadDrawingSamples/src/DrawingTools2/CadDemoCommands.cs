/*
 * Wraps AutoCAD operations on the active document behind a partial command class, and many public
 * members only forward to other members of that class. The members that do work either open a
 * transaction on the active database to add fixed entities to model space or change layers, or
 * keep a shared segment set in the HorizontalEdges and VerticalEdges arrays and their counts.
 * ClassifySegment fills that set, and DrawBoundingBox and BuildCrossingGrid read it, so segments
 * must be classified before either of them runs. Most working members first check a numbered
 * FeatureGate switch, and several return text decoded from fixed byte tables.
 */
using System;
using System.ComponentModel;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using AnnotationDemo;
using AutoCadSamples2;
using CadDrawingSamples;
using CadDrawingSamples2;
using Licensing;

namespace DrawingTools2
{
	public partial class CadDemoCommands
	{
		public static void InitializeSegments()
		{
			AddCircleToModelSpace2();
		}

		public static void ResetSegments2()
		{
			RunFinalStep();
		}

		public void AddSegment3(Point2d a, Point2d b)
		{
			RecordPlanarEdge(a, b);
		}

		public Selection.GridCell[,] GetCrossings()
		{
			return GetGridCells2();
		}

		/// <summary>
		/// Sorts a 2D segment into the horizontal or vertical set, using tolerances scaled by
		/// Settings.Tolerances.Scale, and only while gate 6960 is on. With alignment 0.01, min
		/// length 1 and scale 1, a=(0,0) and b=(5,0.005) gives dy 0.005 &lt;= 0.01 and dx 5 &gt; 1,
		/// so the segment is stored as a HorizontalEdge. A segment that passes the Y test but is
		/// too short is dropped, because the vertical branch is an else-if.
		/// </summary>
		public void ClassifySegment(Point2d a, Point2d b)
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(6960))
			{
				if (Math.Abs(a.Y - b.Y) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale)
				{
					if (Math.Abs(a.X - b.X) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
					{
						// The count is raised before the resize to count+1, so after the store it
						// is the index of the last edge, not the number of edges.
						HorizontalCount += 1;
						Array.Resize<CurveModels.HorizontalEdge>(ref HorizontalEdges, HorizontalCount + 1);
						HorizontalEdges[HorizontalCount] = new CurveModels.HorizontalEdge(a, b);
						return;
					}
				}
				else if (Math.Abs(a.X - b.X) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale && Math.Abs(a.Y - b.Y) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
				{
					VerticalCount += 1;
					Array.Resize<EntityDrawingDemo>(ref VerticalEdges, VerticalCount + 1);
					VerticalEdges[VerticalCount] = new EntityDrawingDemo(a, b);
				}
			}
		}

		/// <summary>
		/// Asks the user for a distance in the editor, where the user may type a value or pick
		/// points. A cancelled or failed prompt leaves silently, and only an OK result is appended
		/// to the alert text.
		/// </summary>
		public static void PromptDistanceAndShow()
		{
			PromptDoubleResult distance = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(FeatureFlags2.FeatureGate.GetCodePage(42302));
			if (distance.Status != PromptStatus.OK)
			{
				return;
			}
			Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(42342) + distance.Value);
		}

		public static void ClearRecordedPoints()
		{
			RunSetupEntry();
		}

		public static void LoadSettings()
		{
			RunExtraStep();
		}

		public static void SaveSettings()
		{
			ExportLayerState2();
		}

		/// <summary>
		/// Each count holds the last stored index, so a value of 0 or more means ClassifySegment
		/// has stored at least one edge of that kind.
		/// </summary>
		public bool HasEnoughHorizontalSegments()
		{
			return (HorizontalCount >= 0 && VerticalCount >= 0);
		}

		public static void DrawOutline()
		{
			AddWidePolylineToModelSpace();
		}

		public static void ExportResults()
		{
			ExportNamedLayerState2();
		}

		public void ProcessPending()
		{
			RunMeasure();
		}

		public static void ValidateInput()
		{
			ShowDistanceDialog();
		}

		public static void PrepareOrdinates()
		{
			RunOrdinatePrep();
		}

		/// <summary>
		/// Decodes a fixed eight-byte table with the encoding whose code page comes from
		/// GetCodePage(52), so the resulting text depends on that code page.
		/// </summary>
		public static string GetLayerNameBytes()
		{
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[8]
			{
				46,
				0,
				108,
				0,
				97,
				0,
				115,
				0
			});
		}

		public void FinishProcessing()
		{
			RunFinishStep();
		}

		public static void Reset()
		{
			ResetState();
		}

		public static void AddRadialDimension3()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(6964))
			{
				// Model space is opened for write inside one transaction. Disposing the using
				// block without Commit discards every change.
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					RadialDimension radialDimension = new RadialDimension();
					radialDimension.SetDatabaseDefaults();
					radialDimension.Center = new Point3d(126.171, 38.75, 18.83);
					radialDimension.ChordPoint = new Point3d(11.161, 88.22, 179.221);
					radialDimension.LeaderLength = 161.208;
					radialDimension.DimensionStyle = database.Dimstyle;
					blockTableRecord.AppendEntity(radialDimension);
					// Registering the new entity with the transaction is what lets Commit write it
					// to the database. AppendEntity alone does not hand it to the transaction.
					transaction.AddNewlyCreatedDBObject(radialDimension, add: true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Drops Z from both points. Planar mode draws the XY pair as is, and Projected mode first
		/// passes each point through ForwardPoint2dCopy. Any other mode draws nothing.
		/// </summary>
		public void AddProjectedSegment3(Point3d a, Point3d b)
		{
			if (Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.Planar)
			{
				DrawEdge(new Point2d(a.X, a.Y), new Point2d(b.X, b.Y));
			}
			else if (Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.Projected)
			{
				DrawEdge(DrawingHelpers.ForwardPoint2dCopy(new Point2d(a.X, a.Y)), DrawingHelpers.ForwardPoint2dCopy(new Point2d(b.X, b.Y)));
			}
		}

		public void UpdateViews()
		{
			RunBuildStep();
		}

		public static void RefreshLayers()
		{
			RunTertiaryPass();
		}

		public static void CloseDocument()
		{
			RunPrimaryCommand();
		}

		public static void AddSolids4()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(6968))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					// Each Solid is built from four corner points, and two are appended in the
					// same transaction, so both are committed together or neither is.
					Solid solid = new Solid(new Point3d(223.242, 145.148, 191.82), new Point3d(123.193, 144.251, 78.214), new Point3d(241.154, 96.11, 168.43), new Point3d(150.102, 242.132, 28.197));
					solid.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(solid);
					transaction.AddNewlyCreatedDBObject(solid, add: true);
					Solid solid2 = new Solid(new Point3d(134.171, 5.3, 216.219), new Point3d(229.107, 195.79, 218.198), new Point3d(167.1, 42.205, 130.117), new Point3d(88.131, 105.129, 122.163));
					solid2.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(solid2);
					transaction.AddNewlyCreatedDBObject(solid2, add: true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Exports only when the layer state named by GetLookupText exists. The path joins the
		/// folder token, the name and the extension with no separator added between them.
		/// </summary>
		public static void ExportLayerStateToFile()
		{
			LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			string layerStateName = GetLookupText();
			if (layerStateManager.HasLayerState(layerStateName))
			{
				layerStateManager.ExportLayerState(layerStateName, GetDocumentsFolderToken() + layerStateName + GetPointCloudExtension());
			}
		}

		public static void RunLayerCommand()
		{
			FreezeMatchingLayers();
		}

		public static void ApplyLayerState()
		{
			AutoCadSamples.AnnotationCommands.RestoreLayerStateIfPresent();
		}

		public static void FreezeLayersByPrefix()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(6972))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
					foreach (ObjectId item in layerTable)
					{
						LayerTableRecord layer = transaction.GetObject(item, OpenMode.ForRead) as LayerTableRecord;
						// The prefix test ignores case. The current layer is skipped because
						// AutoCAD does not allow freezing it, and only matching layers are
						// upgraded to write.
						if (layer.Name.StartsWith(GetSceneLabel(), StringComparison.OrdinalIgnoreCase) && layer.ObjectId != database.Clayer)
						{
							layer.UpgradeOpen();
							layer.IsFrozen = true;
						}
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// While gate 6976 is off, this decodes the fixed 60-byte table with the code page from
		/// GetCodePage(52).
		/// </summary>
		public static string GetErrorMessageBytes()
		{
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(FeatureFlags2.FeatureGate.IsEnabled(6976) ? null : new byte[60]
			{
				78,
				0,
				117,
				0,
				109,
				0,
				98,
				0,
				101,
				0,
				114,
				0,
				32,
				0,
				111,
				0,
				102,
				0,
				32,
				0,
				111,
				0,
				98,
				0,
				106,
				0,
				101,
				0,
				99,
				0,
				116,
				0,
				115,
				0,
				32,
				0,
				115,
				0,
				101,
				0,
				108,
				0,
				101,
				0,
				99,
				0,
				116,
				0,
				101,
				0,
				100,
				0,
				58,
				0,
				32,
				0,
				49,
				0,
				51,
				0
			});
		}

		public static void ShowHelp()
		{
			ShowDistance();
		}

		public void RebuildGroups()
		{
			RunGridRefresh();
		}

		public static void OpenSettings()
		{
			StartRoutineE();
		}

		public static void SetDefaults()
		{
			RunCommitStep();
		}

		public static void ResetCounters()
		{
			RunColumnSetup();
		}

		/// <summary>
		/// While gate 6984 is off, this decodes a 13-byte table with the code page from
		/// GetCodePage(170).
		/// </summary>
		public static string GetLinetypeTextBytes()
		{
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(FeatureFlags2.FeatureGate.IsEnabled(6984) ? null : new byte[13]
			{
				67,
				111,
				108,
				111,
				114,
				76,
				105,
				110,
				101,
				116,
				121,
				112,
				101
			});
		}

		/// <summary>
		/// Same transaction pattern as AddRadialDimension3, with its own center, chord point and
		/// leader length. The dimension uses the database's current dimension style.
		/// </summary>
		public static void AddLeaderRadialDimension()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(6988))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					RadialDimension radialDimension = new RadialDimension();
					radialDimension.SetDatabaseDefaults();
					radialDimension.Center = new Point3d(152.8, 164.2, 34.237);
					radialDimension.ChordPoint = new Point3d(11.53, 42.149, 158.147);
					radialDimension.LeaderLength = 70.214;
					radialDimension.DimensionStyle = database.Dimstyle;
					blockTableRecord.AppendEntity(radialDimension);
					transaction.AddNewlyCreatedDBObject(radialDimension, add: true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Only start points feed the minimums and only end points the maximums. Horizontal edges
		/// give the X range and vertical edges the Y range. Example: horizontals (0,0)-(10,0) and
		/// (2,5)-(8,5) with a vertical (0,0)-(0,5) give minX 0, maxX 10, minY 0, maxY 5.
		/// </summary>
		public void DrawBoundingBox()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(6992))
			{
				double minX = double.MaxValue;
				double minY = double.MaxValue;
				double maxX = double.MinValue;
				double maxY = double.MinValue;
				for (int i = 0; i <= HorizontalEdges.Length - 1; i++)
				{
					if (minX > HorizontalEdges[i].GetStartPoint().X)
					{
						minX = HorizontalEdges[i].GetStartPoint().X;
					}
					if (maxX < HorizontalEdges[i].GetEndPoint().X)
					{
						maxX = HorizontalEdges[i].GetEndPoint().X;
					}
				}
				for (int j = 0; j <= VerticalEdges.Length - 1; j++)
				{
					if (minY > VerticalEdges[j].GetStartPoint().Y)
					{
						minY = VerticalEdges[j].GetStartPoint().Y;
					}
					if (maxY < VerticalEdges[j].GetEndPoint().Y)
					{
						maxY = VerticalEdges[j].GetEndPoint().Y;
					}
				}
				// Draws the rectangle's top, bottom, left and right sides in that order through
				// DrawEdge.
				DrawEdge(new Point2d(minX, maxY), new Point2d(maxX, maxY));
				DrawEdge(new Point2d(minX, minY), new Point2d(maxX, minY));
				DrawEdge(new Point2d(minX, minY), new Point2d(minX, maxY));
				DrawEdge(new Point2d(maxX, minY), new Point2d(maxX, maxY));
			}
		}

		public static void ComputeExtents()
		{
			RunMeasureCommand();
		}

		/// <summary>
		/// Adds one circle with a fixed center and radius to model space when gate 6996 is on.
		/// </summary>
		public static void AddCircle2()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(6996))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(252.216, 34.191, 127.97);
					circle.Radius = 231.251;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, add: true);
					transaction.Commit();
				}
			}
		}

		public static void ShowStatus()
		{
			StartCleanup();
		}

		/// <summary>
		/// LicenseManager.Validate throws a LicenseException when no valid license can be granted
		/// for this type.
		/// </summary>
		public static void CheckLicense()
		{
			System.ComponentModel.LicenseManager.Validate(typeof(CadDemoCommands));
		}

		/// <summary>
		/// Forwards to ResetSegments2, which in turn calls RunFinalStep.
		/// </summary>
		public static void RestartSession()
		{
			ResetSegments2();
		}

		/// <summary>
		/// Decodes a fixed three-byte table as UTF-8.
		/// </summary>
		public static string GetVersionText()
		{
			return Encoding.UTF8.GetString(new byte[3]
			{
				49,
				48,
				50
			});
		}

		public void ApplyFilter()
		{
			ProcessPoints();
		}

		public void CalculateSpacing()
		{
			GroupSegments();
		}

		public static void RunXdfCommand()
		{
			RunXdfStep();
		}

		public void ProcessVertical()
		{
			BuildSegments2();
		}

		/// <summary>
		/// Builds the grid only while gate 7000 is off. The helper steps and the two sorts run in
		/// this fixed order before any cell is built from Segments and Groups.
		/// </summary>
		public Selection.GridCell[,] BuildCrossingGrid()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(7000))
			{
				PrepareCrossings();
				Array.Sort(HorizontalEdges);
				RunSortCommand();
				Array.Sort(VerticalEdges);
				StartRoutineO();
				// The one-dimensional Cells field keeps a single row built from Groups[0] and
				// Groups[1]. Segments must hold ColumnCount+1 entries, since column i reads
				// Segments[i+1].
				Array.Resize<Selection.GridCell>(ref Cells, ColumnCount);
				for (int i = 0; i <= ColumnCount - 1; i++)
				{
					Cells[i] = new Selection.GridCell(new Point2d(Segments[i].X, Groups[0].FirstShapeY()), new Point2d(Segments[i + 1].X, Groups[1].FirstShapeY()), 0, i);
				}
				// Each cell spans from one column's X to the next column's X. In height it spans
				// from one row group's first Y to the next group's first Y.
				Selection.GridCell[,] array = new Selection.GridCell[RowCount, ColumnCount];
				// Columns are the outer loop and rows the inner loop, so the cells below (k-1) and
				// to the left (j-1) already exist when cell (k,j) is compared with them. Groups
				// must hold RowCount+1 entries.
				for (int j = 0; j <= ColumnCount - 1; j++)
				{
					for (int k = 0; k <= RowCount - 1; k++)
					{
						array[k, j] = new Selection.GridCell(new Point2d(Segments[j].X, Groups[k].FirstShapeY()), new Point2d(Segments[j + 1].X, Groups[k + 1].FirstShapeY()), k, j);
						if (k > 0)
						{
							// left takes the smaller and right the larger of the two cells' X
							// bounds, so together they cover both cells. Example: spans 10-20 and
							// 12-25 give 10-25. The cell merges with the one below when
							// Groups[k].HasSegmentAcross is false for that span.
							double left = (!(array[k, j].GetMinPoint().X < array[k - 1, j].GetMinPoint().X)) ? array[k - 1, j].GetMinPoint().X : array[k, j].GetMinPoint().X;
							double right = ((!(array[k, j].GetMaxPoint().X <= array[k - 1, j].GetMaxPoint().X)) ? array[k, j].GetMaxPoint().X : array[k - 1, j].GetMaxPoint().X);
							if (!Groups[k].HasSegmentAcross(left, right))
							{
								array[k, j].MergeWith(array[k - 1, j]);
							}
						}
						if (j <= 0)
						{
							continue;
						}
						// bottom and top likewise take the smaller minimum Y and the larger
						// maximum Y of this cell and its left neighbour. The merge depends on
						// Segments[j].HasPointOutsideBand for that band.
						double bottom = (!(array[k, j].GetMinPoint().Y < array[k, j - 1].GetMinPoint().Y)) ? array[k, j - 1].GetMinPoint().Y : array[k, j].GetMinPoint().Y;
						double top = ((!(array[k, j].GetMaxPoint().Y > array[k, j - 1].GetMaxPoint().Y)) ? array[k, j - 1].GetMaxPoint().Y : array[k, j].GetMaxPoint().Y);
						if (!Segments[j].HasPointOutsideBand(bottom, top))
						{
							array[k, j].MergeWith(array[k, j - 1]);
						}
					}
				}
				return array;
			}
			// While gate 7000 is on, no grid is built and callers receive null.
			return null;
		}

		public static void FinalizeGeometry()
		{
			ResetSegments();
		}

		public Selection.GridCell[,] GetCrossingGrid()
		{
			return GetCellGrid();
		}
	}
}
