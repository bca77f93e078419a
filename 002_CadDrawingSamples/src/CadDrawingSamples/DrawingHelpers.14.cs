/*
 * Helpers for the AutoCAD editor that draw circles, an xline, an aligned dimension and text labels
 * into the active drawing's model space, copy new circles into a document created from a template,
 * and run filtered or pickfirst selections that report a count in an alert dialog. Most routines
 * sit behind a FeatureFlags2.FeatureGate check: some run only while their gate is off, others only
 * while it is on. Prompt texts and system variable names come from small helpers that turn byte
 * tables into strings with UTF-8, UTF-7 or a code page returned by FeatureGate.GetCodePage. The
 * drawing routines share one order of steps: open the block table for read, open model space for
 * write, create and set up the entity, append it, register it with the transaction, then commit.
 * Many members only forward to other helpers of this partial class.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;

namespace CadDrawingSamples
{
	public static partial class DrawingHelpers
	{

		/// <summary>
		/// Creates two circles in the active drawing, opens a new document from a template, and
		/// copies the circles into that document's model space with WblockCloneObjects. The circle
		/// ids collected in the first transaction are the only data passed to the second.
		/// </summary>
		public static void CopyCirclesToNewDocument3()
		{
            // The whole routine runs only while gate 16732 is off; otherwise it returns without
            // touching any document.
            if (!FeatureFlags2.FeatureGate.IsEnabled(16732))
            {
                
			ObjectIdCollection circleIds = new ObjectIdCollection();
			
			Document sourceDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			
			Database sourceDatabase = sourceDocument.Database;
			
            // Both the document lock and the transaction are disposed when this block ends, so the
            // circles are written and the lock released before the new document is created.
            using (sourceDocument.LockDocument())
            using (Transaction transaction = sourceDatabase.TransactionManager.StartTransaction())
			{
				
				BlockTable blockTable = transaction.GetObject(sourceDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
				
				// Model space must be opened for write because AppendEntity changes its contents.
				BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				
				Circle firstCircle = new Circle();
				
				firstCircle.SetDatabaseDefaults();
				
				firstCircle.Center = new Point3d(225.95, 234.192, 199.22);
				
				firstCircle.Radius = 62.111;
				
				modelSpace.AppendEntity(firstCircle);
				
				// Registering the new circle with the transaction lets the commit keep it; without
				// this the entity would not be managed by the transaction.
				transaction.AddNewlyCreatedDBObject(firstCircle, true);
				
				Circle secondCircle = new Circle();
				
				secondCircle.SetDatabaseDefaults();
				
				secondCircle.Center = new Point3d(196.195, 108.9, 21.149);
				
				secondCircle.Radius = 230.1;
				
				modelSpace.AppendEntity(secondCircle);
				
				transaction.AddNewlyCreatedDBObject(secondCircle, true);
				
				// Ids are read only after AppendEntity, which is the step that gives each circle
				// its ObjectId in the database.
				circleIds = new ObjectIdCollection();
				
				circleIds.Add(firstCircle.ObjectId);
				
				circleIds.Add(secondCircle.ObjectId);
				
				// The commit has to come before cloning: if the transaction were disposed without
				// it, the circles would be rolled back and the collected ids would no longer refer
				// to live objects.
				transaction.Commit();
			
            }
		
		// The system variable's name comes from GetLocalRootPrefixUtf16, and its value is taken as
		// the folder part of the template file name.
		string templatePath = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(GetLocalRootPrefixUtf16()) as string;
		
		// Plain string concatenation with no separator added, so the folder value and
		// GetTemplatePath must supply the path separator between them.
		string templateFile = templatePath + GetTemplatePath();
		
		var documentManager = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager;
		
		// Creates and opens a document based on the template; it does not become the active
		// document until the assignment at the end.
		var newDocument = Autodesk.AutoCAD.ApplicationServices.DocumentCollectionExtension.Add(documentManager, templateFile);
		
		var newDatabase = newDocument.Database;
		
		// The new document is not the one the routine started in, so it is locked explicitly
		// before its database is written.
		using (newDocument.LockDocument()) 
		using (Transaction cloneTransaction = newDatabase.TransactionManager.StartTransaction())
			{

				BlockTable newBlockTable = cloneTransaction.GetObject(newDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;
				
				// Read access is enough here because only the ObjectId of model space is used, as
				// the owner for the cloned objects.
				BlockTableRecord newModelSpace = cloneTransaction.GetObject(newBlockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
				
				IdMapping idMapping = new IdMapping();
				
				// Copies the circles across databases into the new model space.
				// DuplicateRecordCloning.Ignore keeps any matching records already in the target,
				// and false means id translation finishes inside this call.
				sourceDatabase.WblockCloneObjects(circleIds, newModelSpace.ObjectId, idMapping, DuplicateRecordCloning.Ignore, false);
				
				cloneTransaction.Commit();
			
            }
				
				// Makes the new document current only after its transaction has committed, so it
				// is shown with the circles already in place.
				documentManager.MdiActiveDocument = newDocument;
			
            }
				
		}
			
		
        /// <summary>
        /// Forwards to AddTextLabels, which does nothing unless gate 16780 is on.
        /// </summary>
        public static void RunLabelCommand()
        {
            AddTextLabels();
        }
        public static void ProcessPoint3(Point3d point)
        {
            ProcessPoint3d3(point);
        }
        /// <summary>
        /// Returns the message prefix as UTF-8 text. The byte table is assigned only while gate
        /// 16736 is off.
        /// </summary>
        public static string GetSelectedCountMessage2()
        {
            byte[] messageBytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16736))
            {
                messageBytes = new byte[]{78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 49, 56, 54};
            }
			
            return System.Text.Encoding.UTF8.GetString(messageBytes);
        }
        public static void RunSelectionCountCommand()
        {
            RunExportStep();
        }
        public static void RunEntityCommand()
        {
            RunLayerCommand();
        }
        /// <summary>
        /// Decodes its byte table with UTF-7. The table is assigned only while gate 16740 is off.
        /// </summary>
        public static string GetLocalRootPrefixUtf7()
        {
            byte[] prefixBytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16740))
            {
                prefixBytes = new byte[]{76, 79, 67, 65, 76, 82, 79, 79, 84, 80, 82, 69, 70, 73, 88};
            }

            return System.Text.Encoding.UTF7.GetString(prefixBytes);
        }
        /// <summary>
        /// The text depends on the code page that FeatureGate.GetCodePage returns for 170, not on a
        /// fixed encoding.
        /// </summary>
        public static string GetOpeningTag()
        {
            byte[] tagBytes = new byte[]{60, 111, 114};

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(tagBytes);
        }
        public static void RunLeftCommand()
        {
            RunStepTwo();
        }
        public static string GetLeftKeyword()
        {
            byte[] keywordBytes = new byte[]{76, 101, 102, 116};

            return System.Text.Encoding.UTF8.GetString(keywordBytes);
        }
        /// <summary>
        /// Every second byte of this table is zero, and decoding uses the code page that
        /// GetCodePage returns for 52; GetLeftKeywordUtf16 and GetLocalRootPrefixUtf16 use the same
        /// one.
        /// </summary>
        public static string GetTextKeywordUtf16()
        {
            byte[] keywordBytes = new byte[]{84, 0, 69, 0, 88, 0, 84, 0};

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(keywordBytes);
        }
        /// <summary>
        /// Prompts for a selection limited by a four-entry filter and shows the number of picked
        /// objects, or a status message when the prompt does not end with OK. It runs only while
        /// gate 16744 is off.
        /// </summary>
        public static void SelectAndCountEntities()
        {

            if (!FeatureFlags2.FeatureGate.IsEnabled(16744))
            {
                
			Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
			
			// The two operator entries enclose the two entity-type entries (DxfCode.Start is the
			// type group), so the operator strings from GetUtf32Header and BuildTextUtf8B decide
			// how the two types are combined.
			TypedValue[] filterValues = new TypedValue[4];
			filterValues[0] = new TypedValue((int)DxfCode.Operator, GetUtf32Header());
			filterValues[1] = new TypedValue((int)DxfCode.Start, GetTagText());
			filterValues[2] = new TypedValue((int)DxfCode.Start, GetTextEntityTypeName());
			filterValues[3] = new TypedValue((int)DxfCode.Operator, BuildTextUtf8B());
			SelectionFilter filter = new SelectionFilter(filterValues);
			
			// GetSelection lets the user pick interactively; the filter limits which objects can
			// enter the set.
			PromptSelectionResult selectionResult = editor.GetSelection(filter);
			
			// Any status other than OK, such as a cancelled prompt, takes the else branch, and no
			// count is shown then.
			if (selectionResult.Status == PromptStatus.OK)
			{
					
					SelectionSet selectionSet = selectionResult.Value;
					
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUnitsMessage() + selectionSet.Count.ToString());
				}
			else
			
			{
				
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUtf7Status());
			}

            }
					
		
		}
			
		
        /// <summary>
        /// Same flow as SelectAndCountEntities, but the filter uses raw DXF group codes. It runs
        /// only while gate 16748 is off, and RunFilterCommand calls it.
        /// </summary>
        public static void SelectFilteredEntities()
        {

            if (!FeatureFlags2.FeatureGate.IsEnabled(16748))
            {
                
			Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
			
			// Group 0 holds the entity type name, -4 holds a conditional operator string, and
			// group 40 is compared with the value 5. The order of the entries is the order the
			// selection filter evaluates them in.
			TypedValue[] filterValues = new TypedValue[3];
			filterValues[0] = new TypedValue(0, GetCircleTagUtf32());
			filterValues[1] = new TypedValue(-4, BuildTextEncodedB());
			filterValues[2] = new TypedValue(40, 5);
			SelectionFilter filter = new SelectionFilter(filterValues);
			
			PromptSelectionResult selectionResult = editor.GetSelection(filter);
			
			if (selectionResult.Status == PromptStatus.OK)
			{
					
					SelectionSet selectionSet = selectionResult.Value;
					
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetCountPrefixText() + selectionSet.Count.ToString());
				}
			else
			
			{
				
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(BuildTextUtf32C());
			}

            }
					
		
		}
			
		
        public static void ZoomExtentsWithMargin2(Extents3d extents, double margin)
        {
            ZoomExtentsWithMargin(extents, margin);
        }
        public static string GetMTextKeyword()
        {
            byte[] keywordBytes = new byte[]{77, 84, 69, 88, 84};

            return System.Text.Encoding.UTF8.GetString(keywordBytes);
        }
        public static void RunCountCommand()
        {
            RunSelectionCountCommand();
        }
        public static string GetLeftKeywordUtf16()
        {
            byte[] keywordBytes = new byte[]{76, 0, 101, 0, 102, 0, 116, 0};

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(keywordBytes);
        }
        public static Point2d TransformPoint2dA(Point2d point)
        {
            return TransformPoint2d(point);
        }
        public static void ProcessPoint3d3(Point3d point)
        {
            AddPointEntity3(point);
        }
        /// <summary>
        /// Reports the count of the pickfirst (implied) selection, then clears it and asks for a
        /// fresh selection and reports that count. It runs only while gate 16752 is off.
        /// </summary>
        public static void ReportImpliedAndNewSelection()
        {

            if (!FeatureFlags2.FeatureGate.IsEnabled(16752))
            {
                
			SelectionSet selectionSet;
			
			Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
			
			// SelectImplied reads the selection made before the command started; it does not
			// prompt the user.
			PromptSelectionResult selectionResult = editor.SelectImplied();
			
			if (selectionResult.Status == PromptStatus.OK)
			{
				
				selectionSet = selectionResult.Value;
				
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetCodePagePrompt() + selectionSet.Count.ToString());
			}
			else
			
			{
				
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoticeText());
			}
            
			
			// Clearing the implied selection with an empty array makes the following GetSelection
			// prompt for new objects rather than reuse the earlier set.
			ObjectId[] emptySelection = new ObjectId[0];
			
			editor.SetImpliedSelection(emptySelection);
			
			selectionResult = editor.GetSelection();
			
			if (selectionResult.Status == PromptStatus.OK)
			{
				
				selectionSet = selectionResult.Value;
				
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUtf8Message() + selectionSet.Count.ToString());
			}
			else
			
			{
				
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetCodePageText2());
			}

            }
					
		
		}
			
			
		
        public static void RunPolylineCommand()
        {
            RunPolylineSample();
        }
        public static void RunFilterCommand()
        {
            SelectFilteredEntities();
        }
        public static void RunXlineCommand()
        {
            RunLayerSample();
        }
        /// <summary>
        /// Adds an infinite construction line through basePoint, pointing toward directionPoint. It
        /// runs only while gate 16756 is off.
        /// </summary>
        public static void DrawXline(Point3d basePoint, Point3d directionPoint)
        {

            if (!FeatureFlags2.FeatureGate.IsEnabled(16756))
            {
                
			Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			
			Database database = document.Database;
			
            // Unlike CopyCirclesToNewDocument3, no document lock is taken here; the transaction
            // alone covers the write to the active database.
            using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				
				BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				
				Xline xline = new Xline();
				
				xline.BasePoint = basePoint;
				
				// The X and Y parts are directionPoint minus basePoint, and Z is the constant 246.
				// For example, a base of (10,10) and a direction point of (13,14) give (3, 4,
				// 246).
				xline.UnitDir = new Vector3d(directionPoint.X - basePoint.X, directionPoint.Y - basePoint.Y, 246);
				
				// SetDatabaseDefaults is called after the geometry is set; the defaults it applies
				// come from the database.
				xline.SetDatabaseDefaults();
				
				modelSpace.AppendEntity(xline);
				
				transaction.AddNewlyCreatedDBObject(xline, true);
				
				transaction.Commit();
			
            }

	}
			
		
		}
			
		
        public static void RunDimensionCommand()
        {
            RunXlineDemo();
        }
        public static void RunTextCommand2()
        {
            RunCloneSample();
        }
        public static string GetAnsiCodeName()
        {
            byte[] nameBytes = new byte[]{65, 78, 83, 73, 51, 49};

            return System.Text.Encoding.UTF8.GetString(nameBytes);
        }
        /// <summary>
        /// The byte table is assigned only while gate 16760 is off. Decoding uses the code page
        /// GetCodePage returns for 52.
        /// </summary>
        public static string GetPdmodeVariableName()
        {
            byte[] nameBytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16760))
            {
                nameBytes = new byte[]{80, 0, 68, 0, 77, 0, 79, 0, 68, 0, 69, 0};
            }

            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(nameBytes);
        }
        public static string GetPdmodeKeyword()
        {
            byte[] keywordBytes = new byte[]{80, 68, 77, 79, 68, 69};

            return System.Text.Encoding.UTF7.GetString(keywordBytes);
        }
        /// <summary>
        /// Adds an aligned dimension between two fixed extension-line points. Unlike most routines
        /// here, it runs only while gate 16764 is on.
        /// </summary>
        public static void AddAlignedDimension()
        {

            if (FeatureFlags2.FeatureGate.IsEnabled(16764))
            {
                    
			Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			
            using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				
				BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				
				AlignedDimension dimension = new AlignedDimension();
				
				dimension.SetDatabaseDefaults();
				
				dimension.XLine1Point = new Point3d(189.13, 138.1, 143.36);
				
				dimension.XLine2Point = new Point3d(93.79, 246.59, 62.78);
				
				dimension.DimLinePoint = new Point3d(65.21, 159.102, 92.6);
				
				// Uses the database's current dimension style, so the look follows whatever style
				// is current when this runs.
				dimension.DimensionStyle = database.Dimstyle;
				
				// A non-empty DimensionText replaces the measured value shown on the dimension, so
				// the displayed text depends on GetValuePlaceholderText.
				dimension.DimensionText = GetValuePlaceholderText();
				
				modelSpace.AppendEntity(dimension);
				
				transaction.AddNewlyCreatedDBObject(dimension, true);
				
				transaction.Commit();
			
            }

	}
			
		
		}
			
		
        public static Point2d ConvertPoint2d(Point2d point)
        {
            return ProjectPoint2d4(point);
        }
			
		
        /// <summary>
        /// Same two-step flow as ReportImpliedAndNewSelection, except that it runs only while gate
        /// 16768 is on and the second count uses GetSelectedCountMessage as its prefix.
        /// </summary>
        public static void SelectAndReportImplied()
        {

            if (FeatureFlags2.FeatureGate.IsEnabled(16768))
            {
                
			SelectionSet selectionSet;
			
			Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
			
			PromptSelectionResult selectionResult = editor.SelectImplied();
			
			if (selectionResult.Status == PromptStatus.OK)
			{
				
				selectionSet = selectionResult.Value;
				
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetCodePagePrompt() + selectionSet.Count.ToString());
			}
			else
			
			{
				
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoticeText());
			}

            
			
			ObjectId[] emptySelection = new ObjectId[0];
			
			editor.SetImpliedSelection(emptySelection);
			
			selectionResult = editor.GetSelection();
			
			if (selectionResult.Status == PromptStatus.OK)
			{
				
				selectionSet = selectionResult.Value;
				
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountMessage() + selectionSet.Count.ToString());
			}
			else
			
			{
				
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetCodePageText2());
			}

            }
					
		
		}
			
			
		
        public static void RunRectangleCommand()
        {
            RunSixteenthStage();
        }
			
		
		/// <summary>
		/// Supplies the system variable name that CopyCirclesToNewDocument3 reads to build the
		/// template path. The byte table is assigned only while gate 16776 is off.
		/// </summary>
		public static string GetLocalRootPrefixUtf16()
		{
            byte[] prefixBytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(16776))
            {
                
			prefixBytes = new byte[]{76, 0, 79, 0, 67, 0, 65, 0, 76, 0, 82, 0, 79, 0, 79, 0, 84, 0, 80, 0, 82, 0, 69, 0, 70, 0, 73, 0, 88, 0};
            }
			
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(prefixBytes);
		}
			
			
		
        /// <summary>
        /// Forwards unchanged to DrawExtentsOutline with the same extents and factor.
        /// </summary>
        public static void ZoomWindow(Extents3d extents, double factor)
        {
            DrawExtentsOutline(extents, factor);
        }
        public static void DrawRectangle(Point2d firstCorner, Point2d secondCorner, double offset)
        {
            AddRectanglePolyline3(firstCorner, secondCorner, offset);
        }
        /// <summary>
        /// Writes three text labels stacked along Y, each with a different horizontal
        /// justification, and puts a point marker at each label's alignment point. It runs only
        /// while gate 16780 is on.
        /// </summary>
        public static void AddTextLabels()
        {

            if (FeatureFlags2.FeatureGate.IsEnabled(16780))
            {
                
            using (Transaction transaction = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction())
			{
				
				BlockTable blockTable = transaction.GetObject(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.BlockTableId, OpenMode.ForRead) as BlockTable;
				
				BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				
				// labels and horizontalModes are matched by index through modeIndex, so both
				// arrays must keep the same length and order.
				string[] labels = new string[3];
				labels[0] = GetLeftText();
				labels[1] = GetCenterLabel();
				labels[2] = GetShortLabel2();
				
				int[] horizontalModes = new int[3];
				horizontalModes[0] = (int)TextHorizontalMode.TextCenter;
				horizontalModes[1] = (int)TextHorizontalMode.TextMid;
				horizontalModes[2] = (int)TextHorizontalMode.TextRight;
				
				Point3d textPosition = new Point3d(158.129, 187.226, 28.7);
				
				Point3d alignmentPoint = new Point3d(57.61, 34.149, 62.242);
				
				int modeIndex = 0;
				
				foreach (string label in labels)
				{
					
					DBText text = new DBText();
					
					text.SetDatabaseDefaults();
					
					text.Position = textPosition;
					
					text.Height = 103.109;
					
					text.TextString = label;
					
					text.HorizontalMode = (TextHorizontalMode)horizontalModes[modeIndex];
					
					// TextCenter, TextMid and TextRight all rank above TextLeft, so each of these
					// three labels gets an AlignmentPoint.
					if (text.HorizontalMode > TextHorizontalMode.TextLeft)
					{
						
						text.AlignmentPoint = alignmentPoint;
					}
					
					modelSpace.AppendEntity(text);
					
					transaction.AddNewlyCreatedDBObject(text, true);
					
					// The marker is placed at the alignment point used for this label, so each
					// label and its marker share a location.
					DBPoint marker = new DBPoint(alignmentPoint);
					
					marker.SetDatabaseDefaults();
					
					// Colour index 27 sets the marker's colour directly rather than taking it from
					// the layer.
					marker.ColorIndex = 27;
					
					modelSpace.AppendEntity(marker);
					
					transaction.AddNewlyCreatedDBObject(marker, true);
					
					// Moves the next label up by 218.203 and sets Z to 62.195. From Y 187.226 the
					// second label sits at 405.429 and the third at 623.632.
					textPosition = new Point3d(textPosition.X, textPosition.Y + 218.203, 62.195);
					
					// After the first label, the alignment point equals the position, so only the
					// first label uses the separate starting alignment point.
					alignmentPoint = textPosition;
					
					modeIndex++;
				}
				
				// Sets the system variable named by GetPdModeName2 to 25; this runs inside the
				// open transaction, before the commit.
				Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable(GetPdModeName2(), 25);
				
				transaction.Commit();
			
            }

	}
			
		
		}
			
		
        /// <summary>
        /// Returns whatever ForwardExtents3d gives for the extents passed in.
        /// </summary>
        public static Extents3d ConvertExtents3d(Extents3d extents)
        {
            return ForwardExtents3d(extents);
        }
			

    }
}
