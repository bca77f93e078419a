/*
 * Builds drawing content in the active document's database: radial, arc and angular dimensions, a
 * single-line text entity, named views, text style font settings, a view zoom and a layer purge.
 * Most methods are gated by a numbered feature check, and the gate returns early when enabled for
 * some methods and when disabled for others. Each database edit follows one transaction pattern:
 * open the table for read, then the owner for write, append the entity, register it with the
 * transaction and commit. Short wrapper methods forward to steps defined elsewhere in the class,
 * and small decoder methods turn byte tables into the names, labels and paths those steps use.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Licensing;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace DrawingTools
{
	public partial class AutoCadCommands
	{
		/// <summary>
		/// Adds one radial dimension to model space at fixed coordinates, using the database's
		/// current dimension style, and does nothing unless feature gate 8504 is enabled.
		/// </summary>
		public static void AddRadialDimension()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(8504))
			{
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			// Disposing a transaction that was never committed aborts it, so any exception before
			// Commit leaves the drawing unchanged.
			Transaction transaction = database.TransactionManager.StartTransaction();
			try
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				// Model space is opened for write because AppendEntity changes its contents, while
				// the block table only needs reading to look up the record id.
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				RadialDimension radialDimension = new RadialDimension();
				// Defaults are applied before the explicit properties, so they cannot overwrite
				// the center, chord point, leader length or style set below.
				radialDimension.SetDatabaseDefaults();
				radialDimension.Center = new Point3d(160.208, 168.11, 119.145);
				radialDimension.ChordPoint = new Point3d(12.181, 23.141, 37.178);
				radialDimension.LeaderLength = 178.43;
				radialDimension.DimensionStyle = database.Dimstyle;
				blockTableRecord.AppendEntity(radialDimension);
				// AppendEntity and AddNewlyCreatedDBObject are both needed: the first gives the
				// entity an owner, and the second lets the transaction track it so the commit
				// keeps it.
				transaction.AddNewlyCreatedDBObject(radialDimension, true);
				transaction.Commit();
			}
			finally
			{
				if (transaction != null)
				{
					((IDisposable)transaction).Dispose();
				}
			}
		}

		public static void RunRadialDimensionDemo()
		{
			AddRadialDimension();
		}

		public static void InvokeTextStep()
		{
			ExecuteStageTwo();
		}

		public static void InvokeViewStep()
		{
			CreateNamedView();
		}

		/// <summary>
		/// Decodes a fixed byte table as UTF-8 with no gate, so it returns the same string on every
		/// call.
		/// </summary>
		public static string DecodeUtf8Template()
		{
			return Encoding.UTF8.GetString(new byte[8]
			{
				97,
				99,
				97,
				100,
				46,
				100,
				119,
				116
			});
		}

		public static string DecodeUtf8Prompt()
		{
			byte[] bytes = null;
			// The table is assigned only while gate 8508 is disabled.
			if (!FeatureFlags2.FeatureGate.IsEnabled(8508))
			{
				bytes = new byte[18]
				{
					65,
					110,
					103,
					108,
					101,
					32,
					102,
					114,
					111,
					109,
					32,
					88,
					65,
					120,
					105,
					115,
					58,
					32
				};
			}
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Adds a DBText entity to model space whose content comes from GetGreetingMessage, at a
		/// fixed position and height, and only when gate 8512 is enabled.
		/// </summary>
		public static void AddDbTextEntity()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(8512))
			{
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			Transaction transaction = database.TransactionManager.StartTransaction();
			try
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				DBText dBText = new DBText();
				dBText.SetDatabaseDefaults();
				dBText.Position = new Point3d(103.239, 126.201, 244.49);
				dBText.Height = 12.52;
				dBText.TextString = GetGreetingMessage();
				blockTableRecord.AppendEntity(dBText);
				transaction.AddNewlyCreatedDBObject(dBText, true);
				transaction.Commit();
			}
			finally
			{
				if (transaction != null)
				{
					((IDisposable)transaction).Dispose();
				}
			}
		}

		/// <summary>
		/// UTF-32 reads four bytes per character, so a table given to this decoder must have a
		/// length that is a multiple of four.
		/// </summary>
		public static string DecodeUtf32Label()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(8516))
			{
				bytes = new byte[24]
				{
					66,
					0,
					0,
					0,
					111,
					0,
					0,
					0,
					114,
					0,
					0,
					0,
					100,
					0,
					0,
					0,
					101,
					0,
					0,
					0,
					114,
					0,
					0,
					0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// Prompts the user to select objects through an entity filter and shows an alert with the
		/// count of the selection, or a notice when the prompt does not end with OK; this is
		/// skipped when gate 8520 is enabled.
		/// </summary>
		public static void SelectEntitiesAndReport()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(8520))
			{
				return;
			}
			Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
			TypedValue[] values = new TypedValue[4];
			// Group code -4 marks an operator entry that brackets the conditions inside it, and
			// group code 0 matches the entity type name; here two type conditions sit between the
			// opening and closing operator entries.
			values[0] = new TypedValue(-4, GetOpenTagPrefixUtf8());
			values[1] = new TypedValue(0, GetTextTypeName2());
			values[2] = new TypedValue(0, GetMtextTypeName());
			values[3] = new TypedValue(-4, GetClosingTagSuffix());
			TypedValue[] filterList = values;
			SelectionFilter filter = new SelectionFilter(filterList);
			// GetSelection only returns objects that pass the filter, so the reported count
			// includes matching entities alone.
			PromptSelectionResult selection = editor.GetSelection(filter);
			if (selection.Status == PromptStatus.OK)
			{
				SelectionSet value = selection.Value;
				// The count is appended to the label by string concatenation.
				Application.ShowAlertDialog(GetObjectCountLabel2() + value.Count);
			}
			else
			{
				Application.ShowAlertDialog(GetSelectionNoticeText());
			}
		}

		public static void InvokeSelectStep()
		{
			SelectEntitiesAndReport();
		}

		/// <summary>
		/// Erases a named view found in the view table and commits only when the lookup name
		/// exists, so in any other case the transaction is disposed without changes.
		/// </summary>
		public static void EraseNamedView()
		{
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			Transaction transaction = database.TransactionManager.StartTransaction();
			try
			{
				ViewTable viewTable = transaction.GetObject(database.ViewTableId, OpenMode.ForRead) as ViewTable;
				string name = GetViewNameUtf8();
				if (viewTable.Has(name))
				{
					// UpgradeOpen switches the table from read to write before the record is
					// opened for erasing.
					viewTable.UpgradeOpen();
					ObjectId id = viewTable[GetViewNameAnsi()];
					ViewTableRecord viewTableRecord = transaction.GetObject(id, OpenMode.ForWrite) as ViewTableRecord;
					viewTableRecord.Erase();
					transaction.Commit();
				}
			}
			finally
			{
				if (transaction != null)
				{
					((IDisposable)transaction).Dispose();
				}
			}
		}

		public static void InvokeAmStep()
		{
			DrawPolylineInModelSpace();
		}

		public static void InvokeFuxStep()
		{
			PurgeUnusedLayers2();
		}

		/// <summary>
		/// Creates an arc dimension from four fixed points, a dimension text from DecodeUtf8Tag and
		/// the current dimension style, and only when gate 8524 is enabled.
		/// </summary>
		public static void AddArcDimension()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(8524))
			{
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			Transaction transaction = database.TransactionManager.StartTransaction();
			try
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				ArcDimension arcDimension = new ArcDimension(new Point3d(158.3, 194.186, 234.239), new Point3d(71.2, 76.62, 165.108), new Point3d(181.14, 18.2, 126.7), new Point3d(116.71, 102.7, 97.195), DecodeUtf8Tag(), database.Dimstyle);
				arcDimension.SetDatabaseDefaults();
				blockTableRecord.AppendEntity(arcDimension);
				transaction.AddNewlyCreatedDBObject(arcDimension, true);
				transaction.Commit();
			}
			finally
			{
				if (transaction != null)
				{
					((IDisposable)transaction).Dispose();
				}
			}
		}

		/// <summary>
		/// Adds a named view record and makes it the editor's current view when the lookup name is
		/// not yet in the view table; this is skipped when gate 8528 is enabled.
		/// </summary>
		public static void CreateNamedView2()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(8528))
			{
				return;
			}
			Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
			Database database = mdiActiveDocument.Database;
			Transaction transaction = database.TransactionManager.StartTransaction();
			try
			{
				ViewTable viewTable = transaction.GetObject(database.ViewTableId, OpenMode.ForRead) as ViewTable;
				string name = GetViewOneKey();
				if (!viewTable.Has(name))
				{
					viewTable.UpgradeOpen();
					ViewTableRecord record = new ViewTableRecord
					{
						Name = GetViewOneName()
					};
					viewTable.Add(record);
					transaction.AddNewlyCreatedDBObject(record, add: true);
					// The new record is registered with the transaction before the editor shows
					// it, and Commit then makes both the table entry and the view change
					// permanent.
					mdiActiveDocument.Editor.SetCurrentView(record);
					transaction.Commit();
				}
			}
			finally
			{
				if (transaction != null)
				{
					((IDisposable)transaction).Dispose();
				}
			}
		}

		/// <summary>
		/// Decodes its table with the encoding for the code page that GetCodePage(52) returns, so
		/// the resulting text depends on that code page.
		/// </summary>
		public static string DecodeCodePageLabelA()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(8532))
			{
				bytes = new byte[16]
				{
					97,
					0,
					99,
					0,
					97,
					0,
					100,
					0,
					46,
					0,
					100,
					0,
					119,
					0,
					116,
					0
				};
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		/// <summary>
		/// Uses the same code-page lookup as DecodeCodePageLabelA with a fixed table and no gate.
		/// </summary>
		public static string DecodeCodePageLabelB()
		{
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[10]
			{
				86,
				0,
				105,
				0,
				101,
				0,
				119,
				0,
				49,
				0
			});
		}

		/// <summary>
		/// Adds a two-line angular dimension: two defining line segments plus an arc point that
		/// places the dimension arc; this is skipped when gate 8536 is enabled.
		/// </summary>
		public static void AddLineAngularDimension()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(8536))
			{
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			Transaction transaction = database.TransactionManager.StartTransaction();
			try
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				LineAngularDimension2 lineAngularDimension = new LineAngularDimension2();
				lineAngularDimension.SetDatabaseDefaults();
				lineAngularDimension.XLine1Start = new Point3d(32.241, 90.125, 212.7);
				lineAngularDimension.XLine1End = new Point3d(13.188, 243.226, 191.239);
				lineAngularDimension.XLine2Start = new Point3d(155.25, 159.95, 12.94);
				lineAngularDimension.XLine2End = new Point3d(36.97, 155.201, 252.214);
				lineAngularDimension.ArcPoint = new Point3d(163.65, 120.13, 26.9);
				lineAngularDimension.DimensionStyle = database.Dimstyle;
				blockTableRecord.AppendEntity(lineAngularDimension);
				transaction.AddNewlyCreatedDBObject(lineAngularDimension, true);
				transaction.Commit();
			}
			finally
			{
				if (transaction != null)
				{
					((IDisposable)transaction).Dispose();
				}
			}
		}

		public static void InvokeCfStep()
		{
			PurgeUnusedLayers3();
		}

		public static void InvokeT23Step()
		{
			AddAngularDimensionInModelSpace();
		}

		public static void InvokeQaStep()
		{
			DrawCirclesWithLinetype();
		}

		public static void InvokeAglStep()
		{
			ImportLayerStateFile2();
		}

		/// <summary>
		/// Forwards through InvokeI3gStep, which in turn calls ShowFixedAngle.
		/// </summary>
		public static void InvokeKlwStep()
		{
			InvokeI3gStep();
		}

		/// <summary>
		/// Changes the font file and big font file of the database's current text style in place,
		/// so every text entity that uses that style picks up the change after commit.
		/// </summary>
		public static void SetTextStyleFonts2()
		{
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			Transaction transaction = database.TransactionManager.StartTransaction();
			try
			{
				TextStyleTableRecord textStyleTableRecord = transaction.GetObject(database.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
				textStyleTableRecord.BigFontFileName = DecodeUtf32Path();
				textStyleTableRecord.FileName = GetLinetypeFilePath();
				transaction.Commit();
			}
			finally
			{
				if (transaction != null)
				{
					((IDisposable)transaction).Dispose();
				}
			}
		}

		/// <summary>
		/// Decodes a fixed five-byte table as UTF-7 with no gate.
		/// </summary>
		public static string DecodeUtf7Text()
		{
			return Encoding.UTF7.GetString(new byte[5]
			{
				77,
				84,
				69,
				88,
				84
			});
		}

		public static void InvokeCb9Step()
		{
			SetTextStyleFonts4();
		}

		public static void InvokeRiiStep()
		{
			AddAngularDimension2();
		}

		public static void InvokeI3gStep()
		{
			ShowFixedAngle();
		}

		/// <summary>
		/// Zooms the current view to a point window, or recenters it on dCenter when dCenter is not
		/// the origin, optionally scaling the view size by dMagnifyFactor; it runs only when gate
		/// 8540 is enabled.
		/// </summary>
		public static void ZoomViewToPoints(Point3d pMin, Point3d pMax, Point3d dCenter, double dMagnifyFactor)
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(8540))
			{
				return;
			}
			Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
			Database database = mdiActiveDocument.Database;
			// Reads the integer system variable named by GetCvportTableName; a value of 1 selects
			// paper-space extents in the branch below.
			int viewportValue = Convert.ToInt32(Application.GetSystemVariable(GetCvportTableName()));
			// When both corners are the origin, the caller is asking for drawing extents:
			// model-space extents when TileMode is on, paper-space extents when the variable is 1,
			// and model-space extents otherwise.
			if (database.TileMode)
			{
				if (pMin.Equals(default(Point3d)) && pMax.Equals(default(Point3d)))
				{
					pMin = database.Extmin;
					pMax = database.Extmax;
				}
			}
			else if (viewportValue == 1)
			{
				if (pMin.Equals(default(Point3d)) && pMax.Equals(default(Point3d)))
				{
					pMin = database.Pextmin;
					pMax = database.Pextmax;
				}
			}
			else if (pMin.Equals(default(Point3d)) && pMax.Equals(default(Point3d)))
			{
				pMin = database.Extmin;
				pMax = database.Extmax;
			}
			Transaction transaction = database.TransactionManager.StartTransaction();
			try
			{
				ViewTableRecord viewTableRecord = mdiActiveDocument.Editor.GetCurrentView();
				try
				{
					Extents3d extents;
					// Composes the display-to-world matrix from the view direction plane, the
					// target offset and the negated twist; it is inverted below so that world
					// points can be moved into view coordinates.
					Matrix3d matrix3d = Matrix3d.PlaneToWorld((viewTableRecord as AbstractViewTableRecord).ViewDirection);
					matrix3d = Matrix3d.Displacement((viewTableRecord as AbstractViewTableRecord).Target - Point3d.Origin) * matrix3d;
					matrix3d = Matrix3d.Rotation(0.0 - (viewTableRecord as AbstractViewTableRecord).ViewTwist, (viewTableRecord as AbstractViewTableRecord).ViewDirection, (viewTableRecord as AbstractViewTableRecord).Target) * matrix3d;
					// A nonzero center replaces the window with one the size of the current view
					// around dCenter; for example, a 200 by 100 view centered on (50,50) gives
					// corners (-50,0) and (150,100).
					if (dCenter.DistanceTo(Point3d.Origin) != 0.0)
					{
						pMin = new Point3d(dCenter.X - (viewTableRecord as AbstractViewTableRecord).Width / 2.0, dCenter.Y - (viewTableRecord as AbstractViewTableRecord).Height / 2.0, 0.0);
						pMax = new Point3d((viewTableRecord as AbstractViewTableRecord).Width / 2.0 + dCenter.X, (viewTableRecord as AbstractViewTableRecord).Height / 2.0 + dCenter.Y, 0.0);
					}
					// A temporary line is used only to get ordered extents: corners (10,5,0) and
					// (2,8,0) become the minimum (2,5,0) and maximum (10,8,0).
					Line line = new Line(pMin, pMax);
					try
					{
						Extents3d geometricExtents = ((Entity)line as Curve).GeometricExtents;
						extents = new Extents3d(geometricExtents.MinPoint, ((Entity)line as Curve).GeometricExtents.MaxPoint);
					}
					finally
					{
						((IDisposable)line)?.Dispose();
					}
					// The aspect ratio is taken before any change to the view, so the new size
					// keeps the screen's proportions.
					double aspectRatio = (viewTableRecord as AbstractViewTableRecord).Width / (viewTableRecord as AbstractViewTableRecord).Height;
					matrix3d = matrix3d.Inverse();
					extents.TransformBy(matrix3d);
					double width;
					double height;
					Point2d centerPoint;
					// With a center given, the current view size is kept, and dCenter is moved
					// into view coordinates only when no magnification factor is supplied.
					if (dCenter.DistanceTo(Point3d.Origin) != 0.0)
					{
						width = (viewTableRecord as AbstractViewTableRecord).Width;
						height = (viewTableRecord as AbstractViewTableRecord).Height;
						if (dMagnifyFactor == 0.0)
						{
							dCenter = dCenter.TransformBy(matrix3d);
						}
						centerPoint = new Point2d(dCenter.X, dCenter.Y);
					}
					else
					{
						width = extents.MaxPoint.X - extents.MinPoint.X;
						height = extents.MaxPoint.Y - extents.MinPoint.Y;
						centerPoint = new Point2d((extents.MaxPoint.X + extents.MinPoint.X) * 0.5, (extents.MaxPoint.Y + extents.MinPoint.Y) * 0.5);
					}
					// A window wider than the screen's proportion gets a taller height: with
					// aspect 2 and a window 300 by 100, 300 is greater than 200, so the height
					// becomes 150.
					if (width > height * aspectRatio)
					{
						height = width / aspectRatio;
					}
					// A factor of zero leaves the size unchanged, so the call only recenters the
					// view.
					if (dMagnifyFactor != 0.0)
					{
						(viewTableRecord as AbstractViewTableRecord).Height = height * dMagnifyFactor;
						(viewTableRecord as AbstractViewTableRecord).Width = width * dMagnifyFactor;
					}
					(viewTableRecord as AbstractViewTableRecord).CenterPoint = centerPoint;
					// SetCurrentView applies the edited record to the editor; the record is
					// disposed after that.
					mdiActiveDocument.Editor.SetCurrentView(viewTableRecord);
				}
				finally
				{
					((IDisposable)viewTableRecord)?.Dispose();
				}
				transaction.Commit();
			}
			finally
			{
				((IDisposable)transaction)?.Dispose();
			}
		}

		/// <summary>
		/// Uses the same UTF-32 decoding as DecodeUtf32Label, gated by 8544.
		/// </summary>
		public static string DecodeUtf32Code()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(8544))
			{
				bytes = new byte[12]
				{
					65,
					0,
					0,
					0,
					66,
					0,
					0,
					0,
					67,
					0,
					0,
					0
				};
			}
			return Encoding.UTF32.GetString(bytes);
		}

		public static void InvokeYulStep()
		{
			CreateDocumentWithCircle2();
		}

		public static void InvokeS1Step()
		{
			RunSeventeenthPass();
		}

		/// <summary>
		/// Purges a named layer when the database reports it as removable; this is skipped when
		/// gate 8548 is enabled.
		/// </summary>
		public static void PurgeLayerIfUnused()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(8548))
			{
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			Transaction transaction = database.TransactionManager.StartTransaction();
			try
			{
				LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
				string text = GetAsciiLetters();
				if (layerTable.Has(text))
				{
					ObjectIdCollection objectIdCollection = new ObjectIdCollection();
					objectIdCollection.Add(layerTable[text]);
					// Purge removes from the collection every id still referenced in the drawing,
					// so a remaining entry means the layer is unused and can be erased.
					database.Purge(objectIdCollection);
					if (objectIdCollection.Count > 0)
					{
						LayerTableRecord layerTableRecord = transaction.GetObject(objectIdCollection[0], OpenMode.ForWrite) as LayerTableRecord;
						try
						{
							// An erase failure is caught, shown in an alert with its message and
							// left uncommitted, so disposing the transaction rolls back the
							// change.
							layerTableRecord.Erase(true);
							transaction.Commit();
						}
						catch (System.Exception exception)
						{
							Application.ShowAlertDialog(GetErrorLabel() + exception.Message);
						}
					}
				}
			}
			finally
			{
				if (transaction != null)
				{
					((IDisposable)transaction).Dispose();
				}
			}
		}

		/// <summary>
		/// Decodes a UTF-8 path table while gate 8552 is disabled; the result is used as a file
		/// path.
		/// </summary>
		public static string DecodeUtf8Path()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(8552))
			{
				bytes = new byte[27]
				{
					67,
					58,
					47,
					65,
					117,
					116,
					111,
					67,
					65,
					68,
					47,
					70,
					111,
					110,
					116,
					115,
					47,
					105,
					116,
					97,
					108,
					105,
					99,
					46,
					115,
					104,
					120
				};
			}
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Decodes a path table with the same code-page lookup as DecodeCodePageLabelA while gate
		/// 8556 is disabled.
		/// </summary>
		public static string DecodeCodePageLinetype()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(8556))
			{
				bytes = new byte[66]
				{
					99,
					0,
					58,
					0,
					92,
					0,
					109,
					0,
					121,
					0,
					32,
					0,
					100,
					0,
					111,
					0,
					99,
					0,
					117,
					0,
					109,
					0,
					101,
					0,
					110,
					0,
					116,
					0,
					115,
					0,
					92,
					0,
					67,
					0,
					111,
					0,
					108,
					0,
					111,
					0,
					114,
					0,
					76,
					0,
					105,
					0,
					110,
					0,
					101,
					0,
					116,
					0,
					121,
					0,
					112,
					0,
					101,
					0,
					46,
					0,
					108,
					0,
					97,
					0,
					115,
					0
				};
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
	}
}
