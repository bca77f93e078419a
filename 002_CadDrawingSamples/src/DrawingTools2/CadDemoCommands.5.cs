using System;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using AcadApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace DrawingTools2
{
public partial class CadDemoCommands
{

	public static void RunMainPass()
	{
		StartRoutineA();
	}// End Sub Metoda



	public static void CreateHiddenLayerWithCircle()
	{
		if (FeatureFlags2.FeatureGate.IsEnabled(7188))
		{
			Database db = AcadApplication.DocumentManager.MdiActiveDocument.Database;
			using (Transaction tr = db.TransactionManager.StartTransaction())
			{
				// Otwarcie/Utworzenie warstwy
				LayerTable LayerTableID = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
				string LayerName = GetAbcToken();
				LayerTableRecord layer;
				// Has is checked first because adding a second record with an existing name fails.
				if (!LayerTableID.Has(LayerName))
				{
					var _with1 = new LayerTableRecord();
					_with1.Name = LayerName;
					layer = _with1;
					// The table was opened for read and must be upgraded before Add.
					LayerTableID.UpgradeOpen();
					LayerTableID.Add(layer);
					// The record must be registered with the transaction so it is committed or
					// discarded with it.
					tr.AddNewlyCreatedDBObject(layer, true);
				}
				else
				{
					// An existing layer is opened for write so that IsOff can be set below.
					layer = tr.GetObject(LayerTableID[LayerName], OpenMode.ForWrite) as LayerTableRecord;
				}
				// Applies to both new and existing layers, so a layer that was turned on ends up
				// off again after each run.
				layer.IsOff = true;
				// Otwarcie/Utworzenie przestrzeni modelu
				BlockTable BlockTableID = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord ModelSpaceID = tr.GetObject(BlockTableID[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				// Rysowanie obiektu
				var _with2 = new Circle();
				_with2.SetDatabaseDefaults();
				_with2.Center = new Point3d(235.239, 211.166, 101.143);
				_with2.Radius = 55.132;
				// Assigned by name. This works because the layer exists or was added earlier in
				// this transaction.
				_with2.Layer = LayerName;
				// AppendEntity comes before AddNewlyCreatedDBObject, which registers the new
				// circle with the transaction.
				ModelSpaceID.AppendEntity(_with2);
				tr.AddNewlyCreatedDBObject(_with2, true);
				// Zatwierdzenie zmian
				tr.Commit();
			}
		}
	}// End Sub Metoda



	/// <summary>
	/// Drops Z and draws in 2D. In PlanAndProfile mode both points pass through ForwardPoint2dCopy
	/// first. Any other mode draws nothing.
	/// </summary>
	public void AddProjectedSegment2(Point3d StartPoint, Point3d EndPoint)
	{
		if (Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.PlanOnly)
		{
			// Tworzenie linii dla rzutu Wyłącznie Plan
			DrawEdge(new Point2d(StartPoint.X, StartPoint.Y), new Point2d(EndPoint.X, EndPoint.Y));
		}
		else if (Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.PlanAndProfile)
		{
			// Tworzenie linii dla rzutu Plan+Profil
			DrawEdge(CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Point2d(StartPoint.X, StartPoint.Y)), CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Point2d(EndPoint.X, EndPoint.Y)));
		}
	}// End Sub Metoda



	/// <summary>
	/// Builds the text from two byte halves copied at offsets 0 and 14 of a 28-byte buffer and
	/// decodes it with the code page returned by GetCodePage(170).
	/// </summary>
	public static string GetAsciiNoticeText()
	{
		// Rozszyfrowanie stringu
		byte[] Tmp3 = null;
		if (!FeatureFlags2.FeatureGate.IsEnabled(7192))
		{
			Tmp3 = new byte[28];
			new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101 }.CopyTo(Tmp3, 0);
		}
		new byte[] { 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32 }.CopyTo(Tmp3, 14);
		return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(Tmp3);
	}// End Sub Metoda



	public void RunSecondaryPass()
	{
		RefreshSampleCache();
	}// End Sub Metoda



	public static void RunTertiaryPass()
	{
		RunSampleDemo();
	}// End Sub Metoda



	public static void RunAuxiliaryPass()
	{
		PrepareSamples();
	}// End Sub Metoda



	/// <summary>
	/// Two parts are joined at offset 7 of a 13-byte buffer and decoded with the same code page
	/// lookup.
	/// </summary>
	public static string GetAsciiTypeText()
	{
		// Rozszyfrowanie stringu
		byte[] Tmp173 = null;
		if (!FeatureFlags2.FeatureGate.IsEnabled(7196))
		{
			Tmp173 = new byte[13];
			new byte[] { 67, 111, 108, 111, 114, 76, 105 }.CopyTo(Tmp173, 0);
		}
		new byte[] { 110, 101, 116, 121, 112, 101 }.CopyTo(Tmp173, 7);
		return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(Tmp173);
	}// End Sub Metoda



	public static void RunPartitionPass()
	{
		AddUnitSpline();
	}// End Sub Metoda



	public void RunLycPass()
	{
		RunLycStep();
	}// End Sub Metoda



	public static void RunPaddingPass()
	{
		AddSamplePolyline();
	}// End Sub Metoda



	public Selection.GridCell[,] GetGridCells5()
	{
		return GetGridCellsBuffer();
	}// End Sub Metoda



	public void AddSegment3d(Point3d StartPoint, Point3d EndPoint)
	{
		DrawSegment(StartPoint, EndPoint);
	}// End Sub Metoda



	/// <summary>
	/// UTF-32 uses 4 bytes per character, so 12 bytes give 3 characters. Encoding.UTF32 reads them
	/// little-endian, and the split at offset 6 falls inside the second character.
	/// </summary>
	public static string GetUtf32Text()
	{
		byte[] Tmp5 = null;
		if (!FeatureFlags2.FeatureGate.IsEnabled(7200))
		{
			Tmp5 = new byte[12];
			new byte[] { 65, 0, 0, 0, 66, 0 }.CopyTo(Tmp5, 0);
		}
		new byte[] { 0, 0, 67, 0, 0, 0 }.CopyTo(Tmp5, 6);
		return Encoding.UTF32.GetString(Tmp5);
	}// End Sub Metoda



	/// <summary>
	/// Same behavior as AddProjectedSegment2: Z is dropped, and modes other than the two handled
	/// draw nothing.
	/// </summary>
	public void AddFlattenedSegment(Point3d StartPoint, Point3d EndPoint)
	{
		if (Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.PlanOnly)
		{
			// Tworzenie linii dla rzutu Wyłącznie Plan
			DrawEdge(new Point2d(StartPoint.X, StartPoint.Y), new Point2d(EndPoint.X, EndPoint.Y));
		}
		else if (Settings.Tolerances.CurrentDrawingMode == Settings.Tolerances.DrawingMode.PlanAndProfile)
		{
			// Tworzenie linii dla rzutu Plan+Profil
			DrawEdge(CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Point2d(StartPoint.X, StartPoint.Y)), CadDrawingSamples.DrawingHelpers.ForwardPoint2dCopy(new Point2d(EndPoint.X, EndPoint.Y)));
		}
	}// End Sub Metoda



	/// <summary>
	/// 52 bytes at 4 per character give 13 characters. The second part starts at byte 26, in the
	/// middle of a character.
	/// </summary>
	public static string GetUtf32TypeText()
	{
		byte[] Tmp6 = null;
		if (!FeatureFlags2.FeatureGate.IsEnabled(7204))
		{
			Tmp6 = new byte[52];
			new byte[] { 67, 0, 0, 0, 111, 0, 0, 0, 108, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 76, 0, 0, 0, 105, 0 }.CopyTo(Tmp6, 0);
		}
		new byte[] { 0, 0, 110, 0, 0, 0, 101, 0, 0, 0, 116, 0, 0, 0, 121, 0, 0, 0, 112, 0, 0, 0, 101, 0, 0, 0 }.CopyTo(Tmp6, 26);
		return Encoding.UTF32.GetString(Tmp6);
	}// End Sub Metoda



	public static void FreezeMatchingLayers()
	{
		if (FeatureFlags2.FeatureGate.IsEnabled(7208))
			return;
		Database db = AcadApplication.DocumentManager.MdiActiveDocument.Database;
		using (Transaction tr = db.TransactionManager.StartTransaction())
		{
			// Otwarcie tabeli warstw
			LayerTable LayerTableID = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
			// Pętla po wszystkich warstwach
			foreach (ObjectId LayerId in LayerTableID)
			{
				LayerTableRecord LayerTableRecordID = tr.GetObject(LayerId, OpenMode.ForRead) as LayerTableRecord;
				// Matches the prefix case-insensitively. The current layer (db.Clayer) is skipped
				// because the current layer cannot be frozen.
				if (LayerTableRecordID.Name.StartsWith(BuildHeaderText(), StringComparison.OrdinalIgnoreCase) && LayerTableRecordID.ObjectId != db.Clayer)
				{
					// Records are opened for read and upgraded only when they match, so unmatched
					// layers are never opened for write.
					LayerTableRecordID.UpgradeOpen();
					LayerTableRecordID.IsFrozen = true;
				}
			}
			// Zatwierdzenie zmian
			tr.Commit();
		}
	}// End Sub Metoda



	public static void CreateRadialDimension()
	{
		if (FeatureFlags2.FeatureGate.IsEnabled(7212))
			return;
		Database db = AcadApplication.DocumentManager.MdiActiveDocument.Database;
		using (Transaction tr = db.TransactionManager.StartTransaction())
		{
			// Otwarcie/Utworzenie przestrzeni modelu
			BlockTable BlockTableID = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
			BlockTableRecord ModelSpaceID = tr.GetObject(BlockTableID[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
			// Rysowanie obiektu
			var _with3 = new RadialDimension();
			_with3.SetDatabaseDefaults();
			// Center, chord point and leader length are fixed model-space coordinates, and the Z
			// values are nonzero.
			_with3.Center = new Point3d(159.107, 66.24, 219.65);
			_with3.ChordPoint = new Point3d(170.135, 164.234, 72.219);
			_with3.LeaderLength = 240.137;
			// Uses the drawing's current dimension style rather than a fixed one.
			_with3.DimensionStyle = db.Dimstyle;
			ModelSpaceID.AppendEntity(_with3);
			tr.AddNewlyCreatedDBObject(_with3, true);
			// Zatwierdzenie zmian
			tr.Commit();
		}
	}// End Sub Metoda



	public void QueuePlanarSegment(Point2d StartPoint, Point2d EndPoint)
	{
		QueueSegment(StartPoint, EndPoint);
	}// End Sub Metoda



	public static void RunPostProcessPass()
	{
		RunPostProcess2();
	}// End Sub Metoda



	public static void RunFinalPass()
	{
		RunFinalStep();
	}// End Sub Metoda



	public void StorePlanarSegment(Point2d StartPoint, Point2d EndPoint)
	{
		ApplyPoint2dPair(StartPoint, EndPoint);
	}// End Sub Metoda



	/// <summary>
	/// 112 bytes give 28 UTF-32 characters, split evenly at byte 56.
	/// </summary>
	public static string GetUtf32NoticeText()
	{
		byte[] Tmp9 = null;
		if (!FeatureFlags2.FeatureGate.IsEnabled(7216))
		{
			Tmp9 = new byte[112];
			new byte[] { 78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0, 106, 0, 0, 0, 101, 0, 0, 0 }.CopyTo(Tmp9, 0);
		}
		new byte[] { 99, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 100, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0 }.CopyTo(Tmp9, 56);
		return Encoding.UTF32.GetString(Tmp9);
	}// End Sub Metoda



	public static void RunMergePass()
	{
		FinalizeGeometry();
	}// End Sub Metoda



	public void ForwardPlanarSegment(Point2d StartPoint, Point2d EndPoint)
	{
		StorePlanarSegment(StartPoint, EndPoint);
	}// End Sub Metoda



	public static void RunFilterPass()
	{
		StartRoutineF();
	}// End Sub Metoda



	public static void CountPrimarySelection()
	{
		if (FeatureFlags2.FeatureGate.IsEnabled(7220))
			return;
		Editor editor = AcadApplication.DocumentManager.MdiActiveDocument.Editor;
		TypedValue[] filterValues = new TypedValue[3];
		filterValues[0] = new TypedValue(62, 117);
		filterValues[1] = new TypedValue(0, GetCodePageText());
		filterValues[2] = new TypedValue(48, GetDigitsText());
		var SSFType = new SelectionFilter(filterValues);
		// Only entities matching every filter pair can be picked. Any status other than OK,
		// including a cancelled or empty pick, shows the alternate message.
		PromptSelectionResult result = editor.GetSelection(SSFType);
		if (result.Status == PromptStatus.OK)
		{
			SelectionSet selection = result.Value;
			AcadApplication.ShowAlertDialog(GetSelectionPrefix() + selection.Count.ToString());
		}
		else
		{
			AcadApplication.ShowAlertDialog(GetEncodedErrorText());
		}
	}// End Sub Metoda



	/// <summary>
	/// Horizontal is tested first, so a segment within tolerance on both axes is judged on X length
	/// only. A very short one lands in neither array. Tolerances are scaled by
	/// Settings.Tolerances.Scale; e.g. AlignmentTolerance 0.01 with Scale 100 allows a 1-unit Y
	/// difference.
	/// </summary>
	public void ClassifyAndStoreSegment(Point2d StartPoint, Point2d EndPoint)
	{
		// Returns when the gate is enabled, the opposite of StoreSegmentWhenActive, which runs
		// only when the same kind of gate is enabled.
		if (FeatureFlags2.FeatureGate.IsEnabled(7224))
			return;
		// Sprawdzenie czy linia jest pozioma czy pionowa
		if (Math.Abs(StartPoint.Y - EndPoint.Y) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale)
		{
			// Ustawienie warunku na długość linii
			if (Math.Abs(StartPoint.X - EndPoint.X) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
			{
				// Tworzenie nowego egzemplarza elementu w tablicy oraz dodanie współprzędnych: Początek, Koniec
				HorizontalCount += 1;
				Array.Resize(ref HorizontalEdges, HorizontalCount + 1);
				HorizontalEdges[HorizontalCount] = new CurveModels.HorizontalEdge(StartPoint, EndPoint);
			}
		}
		else if (Math.Abs(StartPoint.X - EndPoint.X) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale && Math.Abs(StartPoint.Y - EndPoint.Y) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
		{
			// Tworzenie nowego egzemplarza elementu w tablicy oraz dodanie współprzędnych: Początek, Koniec
			VerticalCount += 1;
			Array.Resize(ref VerticalEdges, VerticalCount + 1);
			VerticalEdges[VerticalCount] = new AnnotationDemo.EntityDrawingDemo(StartPoint, EndPoint);
		}
	}// End Sub Metoda



	public static void CountSecondarySelection()
	{
		if (FeatureFlags2.FeatureGate.IsEnabled(7228))
			return;
		Editor editor = AcadApplication.DocumentManager.MdiActiveDocument.Editor;
		TypedValue[] filterValues = new TypedValue[3];
		filterValues[0] = new TypedValue(62, 111);
		filterValues[1] = new TypedValue(0, GetCircleKeyword());
		filterValues[2] = new TypedValue(48, GetZeroToken());
		var SSFType = new SelectionFilter(filterValues);
		// As in CountPrimarySelection, only an OK status reports a count. Anything else shows the
		// fallback message.
		PromptSelectionResult result = editor.GetSelection(SSFType);
		if (result.Status == PromptStatus.OK)
		{
			SelectionSet selection = result.Value;
			AcadApplication.ShowAlertDialog(GetMessageHeader() + selection.Count.ToString());
		}
		else
		{
			AcadApplication.ShowAlertDialog(GetEncodedErrorText());
		}
	}// End Sub Metoda





	public static void RunAlignPass()
	{
		StartRoutineJ();
	}// End Sub Metoda



	/// <summary>
	/// Groups horizontal edges into rows by their Y values. Each group takes a start and end index
	/// range of HorizontalEdges.
	/// </summary>
	public void BuildSegmentGroups()
	{
		if (FeatureFlags2.FeatureGate.IsEnabled(7232))
			return;
		// Rozmiar pierwszej tablicy inicjowany odpowiednio w zależności od ilości elementów drugiej tablicy.
		RowCount = -1;
		Array.Resize(ref Groups, RowCount + 1);
		// Przypisanie wartości Y jako odniesienie
		double valuez = HorizontalEdges[0].GetY();
		// Pozycja elementu poczatkowego tablicy pierwszej od ktorego zostanie przekopiowany zakres
		int start = 0;
		// Pentla przepisywania elementow 2 tablicy do pierwszej
		{
			// Pentla po kolejnych wartosciach wspolzednej Y
			int limitval = 0; var _val1 = limitval; 
			int i = _val1;
			for (; i <= HorizontalCount; i++)
			{
				// Warunek porownujacy wartosci z elementow tablicy
				if (valuez - HorizontalEdges[i].GetY() > Settings.Tolerances.Scale * Settings.Tolerances.RowGapFactor)
				{
					// Zabezpieczenie przed przekroczeniem
					RowCount += 1;
					Array.Resize(ref Groups, RowCount + 1);
					// Przypisanie wartości indexu końcowego
					int minVal = i - 1; var _minVal1 = minVal; 
					int end = _minVal1;
					// Przekopiowanie wartości do 1. tablicy
					Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, start, end);
					// Przypisanie nowej wartości indexu pocztkowego 
					start = i;
					// Aktualizacja wartosci porownywanej
					valuez = HorizontalEdges[i].GetY();
				}
			}
		}
		// Zabezpieczenie przed przekroczeniem
		RowCount += 1;
		// The last run has no following drop to close it, so it is stored here up to
		// HorizontalCount.
		Array.Resize(ref Groups, RowCount + 1);
		// Przekopiowanie wartości ostatniej serii do 1. tablicy
		Groups[RowCount] = new AutoCadSamples2.DrawingSamples2(HorizontalEdges, start, HorizontalCount);
	}// End Sub Metoda



	public Selection.GridCell[,] GetGridCellsAlternate()
	{
		return GetGridCells3();
	}// End Sub Metoda



	/// <summary>
	/// Same classification as ClassifyAndStoreSegment, but it runs only while the gate is enabled.
	/// </summary>
	public void StoreSegmentWhenActive(Point2d StartPoint, Point2d EndPoint)
	{
		if (FeatureFlags2.FeatureGate.IsEnabled(7236))
		{
			if (Math.Abs(StartPoint.Y - EndPoint.Y) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale)
			{
				// Ustawienie warunku na długość linii
				if (Math.Abs(StartPoint.X - EndPoint.X) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
				{
					// Tworzenie nowego egzemplarza elementu w tablicy oraz dodanie współprzędnych: Początek, Koniec
					HorizontalCount += 1;
					Array.Resize(ref HorizontalEdges, HorizontalCount + 1);
					HorizontalEdges[HorizontalCount] = new CurveModels.HorizontalEdge(StartPoint, EndPoint);
				}
			}
			else if (Math.Abs(StartPoint.X - EndPoint.X) <= Settings.Tolerances.AlignmentTolerance * Settings.Tolerances.Scale && Math.Abs(StartPoint.Y - EndPoint.Y) > Settings.Tolerances.MinLength * Settings.Tolerances.Scale)
			{
				// Tworzenie nowego egzemplarza elementu w tablicy oraz dodanie współprzędnych: Początek, Koniec
				VerticalCount += 1;
				Array.Resize(ref VerticalEdges, VerticalCount + 1);
				VerticalEdges[VerticalCount] = new AnnotationDemo.EntityDrawingDemo(StartPoint, EndPoint);
			}
		}
	}// End Sub Metoda



	/// <summary>
	/// Left and right bounds come only from horizontal edges, and bottom and top only from vertical
	/// edges. The four lines drawn form the outline rectangle.
	/// </summary>
	public void DrawSegmentBounds()
	{
		if (FeatureFlags2.FeatureGate.IsEnabled(7240))
		{
			// Przypisanie wartości granicznych domyślnie. Wymagane do ustalania nowych granic
			double LeftBorderBox = double.MaxValue;
			double DownBorderBox = double.MaxValue;
			double RightBorderBox = double.MinValue;
			double UpBorderBox = double.MinValue;
			// Pentla liczaca wartości graniczne dla elementów w 1. tablicy
			for (int i = 0; i <= HorizontalEdges.Length - 1; i++)
			{
				// X - Lewa wartość graniczna
				if (LeftBorderBox > HorizontalEdges[i].GetStartPoint().X)
				{
					var _pt = HorizontalEdges[i].GetStartPoint();
					LeftBorderBox = _pt.X;
				}
				// X - Prawa wartość graniczna
				if (RightBorderBox < HorizontalEdges[i].GetEndPoint().X)
				{
					var _pt = HorizontalEdges[i].GetEndPoint();
					RightBorderBox = _pt.X;
				}
			}
			// Pentla liczaca wartości graniczne dla elementów w 2. tablicy
			for (int e = 0; e <= VerticalEdges.Length - 1; e++)
			{
				// Y - Dolna wartość graniczna
				if (DownBorderBox > VerticalEdges[e].GetStartPoint().Y)
				{
					var _pt = VerticalEdges[e].GetStartPoint();
					DownBorderBox = _pt.Y;
				}
				// Y - Górna wartość graniczna
				if (UpBorderBox < VerticalEdges[e].GetEndPoint().Y)
				{
					UpBorderBox = VerticalEdges[e].GetEndPoint().Y;
				}
			}
			// Rysowanie obramowania
			DrawEdge(new Point2d(LeftBorderBox, UpBorderBox), new Point2d(RightBorderBox, UpBorderBox));
			DrawEdge(new Point2d(LeftBorderBox, DownBorderBox), new Point2d(RightBorderBox, DownBorderBox));
			DrawEdge(new Point2d(LeftBorderBox, DownBorderBox), new Point2d(LeftBorderBox, UpBorderBox));
			DrawEdge(new Point2d(RightBorderBox, DownBorderBox), new Point2d(RightBorderBox, UpBorderBox));
		}
	}// End Sub Metoda



	public void RunCommitPass()
	{
		RunFinalizeStep();
	}// End Sub Metoda



	public static void RunDisplayPass()
	{
		RunBoxSetup();
	}// End Sub Metoda



}// End Class
}// End Namespace
