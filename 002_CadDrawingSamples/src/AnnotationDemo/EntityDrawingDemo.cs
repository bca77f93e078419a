/*
 * Builds sample entities in the active drawing's model space: multiline text with a leader,
 * single-line text, a circle, a hatched arc-and-line region, and a circle and line under nested
 * transactions. Each drawing method first checks a numbered FeatureGate and may return early. Some
 * return when the gate is enabled and others when it is not. Text for contents and prompts comes
 * from small getters that decode fixed byte arrays, each with its own encoding. The Invoke methods
 * forward to one drawing or selection method, some through a chain of two or three calls.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using FeatureFlags2;

namespace AnnotationDemo
{
    public partial class EntityDrawingDemo : global::System.IComparable<global::AnnotationDemo.EntityDrawingDemo>
    {

        #region Public methods

        
        /// <summary>
        /// Adds an MText and a three-vertex leader to model space in one transaction, then links
        /// the leader to the text so it ends at it.
        /// </summary>
        public static void CreateMTextWithLeader() {
            // Draws only when gate 13928 is off.
            if (FeatureGate.IsEnabled(13928)) return;
			Database database = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				// Model space is opened for write because AppendEntity changes the record.
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				MText text = new MText();
				text.SetDatabaseDefaults();
				text.Contents = GetHelloWorldText();
				text.Location = new Point3d(67.224, 239.49, 131.31);
				// Width sets the wrapping width of the multiline text in drawing units.
				text.Width = 95.15;
				blockTableRecord.AppendEntity(text);
				// Registering the new object with the transaction ties it to this transaction's
				// commit.
				transaction.AddNewlyCreatedDBObject(text, true);
				Leader leader = new Leader();
				leader.SetDatabaseDefaults();
				leader.AppendVertex(new Point3d(40.26, 53.245, 155.125));
				leader.AppendVertex(new Point3d(68.25, 242.75, 69.5));
				leader.AppendVertex(new Point3d(244.176, 166.225, 242.216));
				leader.HasArrowHead = true;
				blockTableRecord.AppendEntity(leader);
				transaction.AddNewlyCreatedDBObject(leader, true);
				// The annotation can only be set by ObjectId, so the text must already be appended
				// to model space.
				leader.Annotation = text.ObjectId;
				// Recomputes the leader geometry so it matches the attached annotation.
				leader.EvaluateLeader();
				// Nothing is saved without this commit; disposing an uncommitted transaction at
				// the end of the using block rolls back every added entity.
				transaction.Commit();
			}
        }

        
        /// <summary>
        /// Adds one single-line text entity at a fixed position, with its string from
        /// GetGreetingText. It runs only when gate 13932 is off.
        /// </summary>
        public static void CreateDBText() {
            if (FeatureGate.IsEnabled(13932)) return;
			Database database = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				DBText dbtext = new DBText();
				dbtext.SetDatabaseDefaults();
				dbtext.Position = new Point3d(138.195, 100.224, 161.125);
				// Height is the text height in drawing units and replaces the database default set
				// just above.
				dbtext.Height = 170.147;
				dbtext.TextString = GetGreetingText();
				blockTableRecord.AppendEntity(dbtext);
				transaction.AddNewlyCreatedDBObject(dbtext, true);
				transaction.Commit();
			}
        }

        
        /// <summary>
        /// Goes through InvokeLineStep to AddLineToChosenSpace; nothing on this path creates a
        /// circle itself.
        /// </summary>
        public static void InvokeCircleStep() {
            InvokeLineStep();
        }

        
        /// <summary>
        /// Same target as InvokeArcStep: both run CreateArcLineHatch.
        /// </summary>
        public static void InvokeHatchStep() {
            CreateArcLineHatch();
        }

        
        /// <summary>
        /// Decodes a fixed byte array as UTF-32. The array is filled only when gate 13936 is off.
        /// </summary>
        public static string GetHelloWorldUtf32Text() {
            byte[] array = null;
			if (!FeatureGate.IsEnabled(13936))
			{
				array = new byte[]
				{
					72, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 108, 0, 0, 0,
					111, 0, 0, 0, 44, 0, 0, 0, 32, 0, 0, 0, 87, 0, 0, 0,
					111, 0, 0, 0, 114, 0, 0, 0, 108, 0, 0, 0, 100, 0, 0, 0,
					46, 0, 0, 0
				};
			}
			// The whole array is decoded because its length comes from array.Length.
			return Encoding.UTF32.GetString(array, 0, array.Length);
        }

        
        /// <summary>
        /// Shows nesting with three transactions, one inside another. It adds a circle in the outer
        /// one, recolours it and adds a line in the middle one, then recolours it again in the
        /// inner one. The user's keyword choice decides whether the inner change is kept.
        /// </summary>
        public static void CreateCircleAndLineWithKeywords() {
            // Unlike most drawing methods, this returns when the gate is off.
            if (!FeatureGate.IsEnabled(13940)) return;
			Document mdiActiveDocument = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			Database database = mdiActiveDocument.Database;
			global::Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = database.TransactionManager;
			using (Transaction transaction2 = transactionManager.StartTransaction())
			{
				// Prints the active transaction count, which is 1 at this point.
				mdiActiveDocument.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
				BlockTable blockTable = transaction2.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction2.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(100.82, 19.236, 84.81);
				circle.Radius = 212.169;
				blockTableRecord.AppendEntity(circle);
				transaction2.AddNewlyCreatedDBObject(circle, true);
				// Starts a second transaction while the first is open, so the next count printed
				// is 2.
				using (Transaction transaction = transactionManager.StartTransaction())
				{
					mdiActiveDocument.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
					// The circle opened in the outer transaction is changed here, so this change
					// belongs to the middle transaction.
					circle.ColorIndex = 164;
					Line line = new Line(new Point3d(10.5, 175.31, 227.144), new Point3d(233.108, 244.156, 51.65));
					line.SetDatabaseDefaults();
					line.ColorIndex = 233;
					blockTableRecord.AppendEntity(line);
					transaction.AddNewlyCreatedDBObject(line, true);
					// Starts the innermost transaction; the count printed next is 3.
					using (Transaction transaction3 = transactionManager.StartTransaction())
					{
						mdiActiveDocument.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
						// This colour change is the one the prompt below keeps or discards.
						circle.ColorIndex = 204;
						mdiActiveDocument.Editor.WriteMessage(FeatureGate.GetCodePage(36828));
						// Regen redraws the screen so the user sees colour 204 before answering.
						mdiActiveDocument.Editor.Regen();
						PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions(GetExteriorWallText())
						{
							Message = FeatureGate.GetCodePage(42260)
						};
						promptKeywordOptions.Keywords.Add(CadDrawingCommands.DrawingCommands.GetYesLabel());
						promptKeywordOptions.Keywords.Add(GetNoKeyword());
						promptKeywordOptions.Keywords.Default = CadDrawingCommands.DrawingCommands.GetYesLabel();
						// AllowNone lets a bare Enter through, and Enter then returns the default
						// keyword, the yes label.
						promptKeywordOptions.AllowNone = true;
						// Only an exact match with the no keyword aborts. Any other result
						// commits, including Enter.
						if (mdiActiveDocument.Editor.GetKeywords(promptKeywordOptions).StringResult == GetNoKeyword())
						{
							// Aborting the innermost transaction undoes only its own change. The
							// circle goes back to colour 164, and the line and the circle stay.
							transaction3.Abort();
						}
						else
						{
							transaction3.Commit();
						}
					}
					// The inner transaction has been disposed, so the count printed is 2 again.
					mdiActiveDocument.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
					transaction.Commit();
				}
				mdiActiveDocument.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
				// An inner commit only passes its changes up to the enclosing transaction; this
				// outer commit is what saves the circle, line and colours.
				transaction2.Commit();
			}
        }

        
        /// <summary>
        /// Only forwards to AddLineToChosenSpace.
        /// </summary>
        public static void InvokeLineStep() {
            AddLineToChosenSpace();
        }

        
        /// <summary>
        /// Decodes a fixed byte array. The array is filled only when gate 13944 is off.
        /// </summary>
        public static string GetHelloWorldText() {
            byte[] array = null;
			if (!FeatureGate.IsEnabled(13944))
			{
				array = new byte[] { 72, 101, 108, 108, 111, 44, 32, 87, 111, 114, 108, 100, 46 };
			}
			// The encoding is looked up from the value FeatureGate.GetCodePage(170) returns;
			// GetColorLinetypeKeyword uses the same lookup.
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(array, 0, array.Length);
        }

        
        /// <summary>
        /// Supplies the prompt text for the keyword prompt in CreateCircleAndLineWithKeywords. The
        /// array is filled only when gate 13948 is off.
        /// </summary>
        public static string GetExteriorWallText() {
            byte[] array = null;
			if (!FeatureGate.IsEnabled(13948))
			{
				array = new byte[] { 69, 120, 116, 101, 114, 105, 111, 114, 32, 87, 97, 108, 108 };
			}
			// Decodes with UTF-7, unlike the other getters here.
			return Encoding.UTF7.GetString(array, 0, array.Length);
        }

        
        /// <summary>
        /// Three hops: InvokeCircleKeywordSequence, then InvokeCircleKeywordStep, then
        /// CreateCircleAndLineWithKeywords.
        /// </summary>
        public static void InvokeTextStep() {
            InvokeCircleKeywordSequence();
        }

        
        /// <summary>
        /// Decodes a fixed byte array, filled only when gate 13952 is off.
        /// </summary>
        public static string GetSelectionMessage() {
            byte[] array = null;
			if (!FeatureGate.IsEnabled(13952))
			{
				array = new byte[]
				{
					78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0,
					102, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0, 116, 0,
					115, 0, 32, 0, 115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0,
					101, 0, 100, 0, 58, 0, 32, 0, 49, 0, 56, 0, 52, 0
				};
			}
			// Uses the encoding from FeatureGate.GetCodePage(52), the same as
			// GetColorLinetypeUnicodeKeyword.
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(array, 0, array.Length);
        }

        
        /// <summary>
        /// Builds a closed boundary from an arc and the chord joining its ends. It adds a hatch
        /// whose outer loop is that boundary and whose second loop is a separate circle, all in one
        /// transaction.
        /// </summary>
        public static void CreateArcLineHatch() {
            // Runs only when gate 13956 is enabled.
            if (!FeatureGate.IsEnabled(13956)) return;
			Database database = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				// Arguments are centre, radius 5.5, then start and end angles, which the Arc
				// constructor takes in radians.
				Arc arc = new Arc(new Point3d(247.13, 182.69, 0.0), 5.5, 98.187, 212.141596);
				arc.SetDatabaseDefaults();
				blockTableRecord.AppendEntity(arc);
				transaction.AddNewlyCreatedDBObject(arc, true);
				// Joining the arc's own end points closes the region, so the two curves form one
				// loop.
				Line line = new Line(arc.StartPoint, arc.EndPoint);
				line.SetDatabaseDefaults();
				blockTableRecord.AppendEntity(line);
				transaction.AddNewlyCreatedDBObject(line, true);
				ObjectIdCollection objectIdCollection = new ObjectIdCollection();
				objectIdCollection.Add(arc.ObjectId);
				objectIdCollection.Add(line.ObjectId);
				Hatch hatch = new Hatch();
				// The hatch is added to the database before its loops are set, because associative
				// loops refer to boundary objects by ObjectId in the same database.
				blockTableRecord.AppendEntity(hatch);
				transaction.AddNewlyCreatedDBObject(hatch, true);
				hatch.SetDatabaseDefaults();
				hatch.SetHatchPattern(HatchPatternType.PreDefined, DrawingSamples.DrawingCommands.GetHatchPatternName2());
				// Associative makes the hatch follow later edits to the arc, line and circle.
				hatch.Associative = true;
				// The arc and line ids together form the outermost loop.
				hatch.AppendLoop(HatchLoopTypes.Outermost, objectIdCollection);
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(242.232, 3.199, 0.0);
				circle.Radius = 191.123;
				blockTableRecord.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				// The id collection is reused, so clearing it leaves only the circle for the
				// second loop.
				objectIdCollection.Clear();
				objectIdCollection.Add(circle.ObjectId);
				hatch.AppendLoop(HatchLoopTypes.Default, objectIdCollection);
				// Computes the hatch fill from the two loops; without this the boundaries are set
				// but the hatch is not evaluated.
				hatch.EvaluateHatch(true);
				transaction.Commit();
			}
        }

        
        /// <summary>
        /// Same target as InvokeHatchStep.
        /// </summary>
        public static void InvokeArcStep() {
            CreateArcLineHatch();
        }

        
        /// <summary>
        /// Decodes a fixed byte array as UTF-8. The array is filled only when gate 13960 is off.
        /// </summary>
        public static string GetPickfirstPromptText() {
            byte[] array = null;
			if (!FeatureGate.IsEnabled(13960))
			{
				array = new byte[]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116,
					115, 32, 105, 110, 32, 80, 105, 99, 107, 102, 105, 114, 115, 116, 32, 115,
					101, 108, 101, 99, 116, 105, 111, 110, 58, 32
				};
			}
			return Encoding.UTF8.GetString(array, 0, array.Length);
        }

        
        /// <summary>
        /// Only forwards to CountSelectedEntities.
        /// </summary>
        public static void InvokeSelectionStep() {
            CountSelectedEntities();
        }

        
        /// <summary>
        /// Adds one circle of radius 11.7 to model space. It runs only when gate 13964 is off.
        /// </summary>
        public static void CreateCircle() {
            if (FeatureGate.IsEnabled(13964)) return;
			Database database = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(86.128, 56.15, 177.5);
				circle.Radius = 11.7;
				blockTableRecord.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				transaction.Commit();
			}
        }

        
        /// <summary>
        /// Second link of the chain from InvokeTextStep to CreateCircleAndLineWithKeywords.
        /// </summary>
        public static void InvokeCircleKeywordSequence() {
            InvokeCircleKeywordStep();
        }

        
        /// <summary>
        /// Only forwards to CreateCirclesWithKeywordPrompt.
        /// </summary>
        public static void InvokeKeywordStep() {
            CreateCirclesWithKeywordPrompt();
        }

        
        public static void InvokeCircleKeywordStep() {
            CreateCircleAndLineWithKeywords();
        }

        
        /// <summary>
        /// Follows the same three-transaction pattern as CreateCircleAndLineWithKeywords, with
        /// different geometry and colours (60, 161, 125) and a different prompt string. Its gate is
        /// the reverse: it returns when gate 13968 is enabled. Aborting the inner transaction puts
        /// the circle back to colour 60.
        /// </summary>
        public static void CreateCirclesWithKeywordPrompt() {
            if (FeatureGate.IsEnabled(13968)) return;
			Document mdiActiveDocument = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			Database database = mdiActiveDocument.Database;
			global::Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = database.TransactionManager;
			using (Transaction transaction2 = transactionManager.StartTransaction())
			{
				mdiActiveDocument.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
				BlockTable blockTable = transaction2.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction2.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(171.175, 127.75, 170.47);
				circle.Radius = 121.94;
				blockTableRecord.AppendEntity(circle);
				transaction2.AddNewlyCreatedDBObject(circle, true);
				using (Transaction transaction = transactionManager.StartTransaction())
				{
					mdiActiveDocument.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
					circle.ColorIndex = 60;
					Line line = new Line(new Point3d(121.215, 205.94, 134.166), new Point3d(161.208, 204.1, 73.191));
					line.SetDatabaseDefaults();
					line.ColorIndex = 161;
					blockTableRecord.AppendEntity(line);
					transaction.AddNewlyCreatedDBObject(line, true);
					using (Transaction transaction3 = transactionManager.StartTransaction())
					{
						mdiActiveDocument.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
						circle.ColorIndex = 125;
						mdiActiveDocument.Editor.WriteMessage(FeatureGate.GetCodePage(36828));
						mdiActiveDocument.Editor.Regen();
						PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions(GetColorLinetypeKeyword())
						{
							Message = FeatureGate.GetCodePage(42260)
						};
						promptKeywordOptions.Keywords.Add(CadDrawingCommands.DrawingCommands.GetYesLabel());
						promptKeywordOptions.Keywords.Add(GetNoKeyword());
						promptKeywordOptions.Keywords.Default = CadDrawingCommands.DrawingCommands.GetYesLabel();
						// Enter returns the yes label as the default, which is not the no keyword,
						// so the inner transaction commits.
						promptKeywordOptions.AllowNone = true;
						if (mdiActiveDocument.Editor.GetKeywords(promptKeywordOptions).StringResult == GetNoKeyword())
						{
							transaction3.Abort();
						}
						else
						{
							transaction3.Commit();
						}
					}
					mdiActiveDocument.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
					transaction.Commit();
				}
				mdiActiveDocument.Editor.WriteMessage(FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
				transaction2.Commit();
			}
        }

        
        /// <summary>
        /// Supplies the prompt text for CreateCirclesWithKeywordPrompt. The array is filled only
        /// when gate 13972 is off.
        /// </summary>
        public static string GetColorLinetypeKeyword() {
            byte[] array = null;
			if (!FeatureGate.IsEnabled(13972))
			{
				array = new byte[] { 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101 };
			}
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(array, 0, array.Length);
        }

        
        /// <summary>
        /// Decodes a fixed byte array with the encoding from FeatureGate.GetCodePage(52). The array
        /// is filled only when gate 13976 is off.
        /// </summary>
        public static string GetColorLinetypeUnicodeKeyword() {
            byte[] array = null;
			if (!FeatureGate.IsEnabled(13976))
			{
				array = new byte[]
				{
					67, 0, 111, 0, 108, 0, 111, 0, 114, 0, 76, 0, 105, 0,
					110, 0, 101, 0, 116, 0, 121, 0, 112, 0, 101, 0
				};
			}
			return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(array, 0, array.Length);
        }

        #endregion
    }
}
