/*
 * Groups AutoCAD drawing routines, WinForms event relays, input validators and string-building
 * helpers for the main form. Each drawing routine first checks a FeatureGate flag and may return
 * early, then opens a transaction on the active document's database, adds layer records or
 * model-space entities, and commits. The validators parse a text box, set an error on the shared
 * validationErrors provider and cancel the Validating event on bad input, while several handlers
 * clear that provider again. The helpers turn byte arrays into text with UTF-7, UTF-8, UTF-32 or
 * the code page returned by FeatureGate.GetCodePage(52), and several of them supply the
 * validators' error messages.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadDrawingTools2
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Decodes a fixed byte array with the code page that FeatureGate.GetCodePage(52) returns;
		/// ValidateMinimumInteger shows the result when the value is below its minimum.
		/// </summary>
		public static string GetMinimumIntegerMessage()
		{
			byte[] array = new byte[]
			{
				13,
				78,
				253,
				128,
				15,
				92,
				142,
				78,
				51,
				0
			};
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
		}

		/// <summary>
		/// Relays the event to OnDrawArcClicked with the same arguments, so it can be attached as a
		/// control's handler.
		/// </summary>
		public void ForwardFirstEvent(object sender, EventArgs e)
		{
            OnDrawArcClicked(sender, e);
		}

		/// <summary>
		/// Makes sure the layer named by GetCodePage(66002) exists, then sets its linetype if the
		/// linetype table check passes; does nothing when flag 25412 is enabled.
		/// </summary>
		public static void ApplyDefaultLinetypeLayer()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(25412)) {
                return;
            }
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using(Transaction transaction = database.TransactionManager.StartTransaction())
			{
				// The table is opened for read and upgraded only when a record has to be added, so
				// the path for an existing layer never write-opens the table.
				LayerTable layerTable = (LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead);
				string name = FeatureFlags2.FeatureGate.GetCodePage(66002);
				LayerTableRecord layerTableRecord;
				if(layerTable.Has(name))
				{
					layerTableRecord = (LayerTableRecord)transaction.GetObject(layerTable[name], OpenMode.ForRead);
				}
				else
				{
					layerTableRecord = new LayerTableRecord
					{
						Name = name
					};
					// Add needs the table open for write, so the read-opened table is upgraded
					// first.
					layerTable.UpgradeOpen();
					layerTable.Add(layerTableRecord);
					// Registers the new record with the transaction so it is saved on Commit and
					// discarded if the transaction is disposed uncommitted.
					transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
				}
				LinetypeTable linetypeTable = (LinetypeTable)transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead);
				if(linetypeTable.Has(GetSeparatorText()))
				{
					// An existing layer was opened for read and must be upgraded before the
					// assignment; a newly created record is already writable, so it is not
					// upgraded again.
					if (!layerTableRecord.IsWriteEnabled) layerTableRecord.UpgradeOpen();
					layerTableRecord.LinetypeObjectId = linetypeTable[GetUtf7Label()];
				}
				// Without Commit, disposing the transaction rolls back both the new layer and the
				// linetype change.
				transaction.Commit();
			}
		}

		/// <summary>
		/// Decodes the bytes as UTF-32 when flag 25416 is disabled; UTF-32 uses four bytes per
		/// character, so 24 bytes give 6 characters.
		/// </summary>
		public static string GetUtf32Caption3()
		{
			byte[] array = default(byte[]);
			if(!FeatureFlags2.FeatureGate.IsEnabled(25416)) {
                array = new byte[]
				{
					67,
					0,
					0,
					0,
					101,
					0,
					0,
					0,
					110,
					0,
					0,
					0,
					116,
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
			return Encoding.UTF32.GetString(array);
		}

		/// <summary>
		/// Relays to ClearErrorsOnTextChanged, which clears every error on validationErrors.
		/// </summary>
		public void ForwardSecondEvent(object sender, EventArgs e)
		{
            ClearErrorsOnTextChanged(sender, e);
		}

		/// <summary>
		/// Relays the event unchanged to HandleStatusChanged.
		/// </summary>
		public void OnDocumentChangedRelay(object sender, EventArgs e)
		{
            HandleStatusChanged(sender, e);
		}

		/// <summary>
		/// Decodes a multi-byte UTF-8 array when flag 25420 is disabled; ValidateMeasureThreshold
		/// uses it as its parse-failure message.
		/// </summary>
		public static string GetUtf8Caption2()
		{
			byte[] array = default(byte[]);
			if(!FeatureFlags2.FeatureGate.IsEnabled(25420)) {
                array = new byte[]
				{
					233,
					156,
					128,
					228,
					184,
					186,
					230,
					181,
					174,
					231,
					130,
					185,
					230,
					149,
					176
				};
            }
			return Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// Same steps as ApplyDefaultLinetypeLayer, but gated by flag 25424 and using
		/// GetCaptionText2 and GetCenterLabel for the linetype check and lookup; RunLayerCommand
		/// calls it.
		/// </summary>
		public static void ApplyNamedLinetypeLayer()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(25424)) {
                return;
            }
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using(Transaction transaction = database.TransactionManager.StartTransaction())
			{
				LayerTable layerTable = (LayerTable)transaction.GetObject(database.LayerTableId, OpenMode.ForRead);
				string name = FeatureFlags2.FeatureGate.GetCodePage(66002);
				LayerTableRecord layerTableRecord;
				if(layerTable.Has(name))
				{
					layerTableRecord = (LayerTableRecord)transaction.GetObject(layerTable[name], OpenMode.ForRead);
				}
				else
				{
					layerTableRecord = new LayerTableRecord
					{
						Name = name
					};
					layerTable.UpgradeOpen();
					layerTable.Add(layerTableRecord);
					transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
				}
				LinetypeTable linetypeTable = (LinetypeTable)transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead);
				if(linetypeTable.Has(GetCaptionText2()))
				{
					if (!layerTableRecord.IsWriteEnabled) layerTableRecord.UpgradeOpen();
					layerTableRecord.LinetypeObjectId = linetypeTable[GetCenterLabel()];
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Runs DrawPolylineDemo; RunDrawDemoEntry reaches it through one more forwarding call.
		/// </summary>
		public static void RunDrawDemo()
		{
            DrawPolylineDemo();
		}

		/// <summary>
		/// Decodes with the same FeatureGate code page as GetMinimumIntegerMessage.
		/// </summary>
		public static string GetCodePageLabel2()
		{
			byte[] array = new byte[]
			{
				0,
				151,
				58,
				78,
				110,
				109,
				185,
				112,
				112,
				101
			};
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
		}

		public void ClearValidationErrors(object sender, EventArgs e)
		{
			validationErrors.Clear();
		}

		/// <summary>
		/// Accepts InputTextBox only if it parses to a number greater than 47: 47 is rejected and
		/// 47.5 passes. Setting e.Cancel keeps focus on the box until the input is corrected.
		/// </summary>
		public void ValidateMeasureMinimum(object sender, CancelEventArgs e)
		{
			try
			{
				double num = Convert.ToDouble(InputTextBox.Text);
				if(num <= 47)
				{
					validationErrors.SetError(InputTextBox, BuildHelpText());
					e.Cancel = true;
				}
			}
			catch
			{
				validationErrors.SetError(InputTextBox, GetUtf7Title());
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Forwards to ShowFilteredSelectionCount.
		/// </summary>
		public static void LaunchDialogCommand()
		{
            ShowFilteredSelectionCount();
		}

		/// <summary>
		/// Like ValidateMeasureMinimum but the bound is 49: 49 is rejected and 49.01 passes; the
		/// range message comes from GetRangeErrorText.
		/// </summary>
		public void ValidateMeasureThreshold(object sender, CancelEventArgs e)
		{
			try
			{
				double num = Convert.ToDouble(InputTextBox.Text);
				if(num <= 49)
				{
					validationErrors.SetError(InputTextBox, GetRangeErrorText());
					e.Cancel = true;
				}
			}
			catch
			{
				validationErrors.SetError(InputTextBox, GetUtf8Caption2());
				e.Cancel = true;
			}
		}

		/// <summary>
		/// All six bytes are below 128, so UTF-8 maps each byte to one character.
		/// </summary>
		public static string GetTextLabelOne()
		{
			byte[] array = new byte[]
			{
				67,
				101,
				110,
				116,
				101,
				114
			};
			return Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// Relays the link click to HandleLinkClicked.
		/// </summary>
		public void ForwardLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            HandleLinkClicked(sender, e);
		}

		/// <summary>
		/// Rejects CodeTextBox only when the parsed value equals 123 exactly; "123" and "123.0"
		/// fail, "123.5" passes. Unparsable text gets GetNumericErrorText.
		/// </summary>
		public void ValidateExactValue(object sender, CancelEventArgs e)
		{
			try
			{
				double num = Convert.ToDouble(CodeTextBox.Text);
				if(num == 123)
				{
					validationErrors.SetError(CodeTextBox, GetRangeErrorText());
					e.Cancel = true;
				}
			}
			catch
			{
				validationErrors.SetError(CodeTextBox, GetNumericErrorText());
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Builds a closed region from an arc and its chord, hatches it, and adds a circle as a
		/// second hatch loop; returns early when flag 25428 is enabled.
		/// </summary>
		public static void DrawArcLineHatchCircle()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(25428)) {
                return;
            }
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using(Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
				BlockTableRecord blockTableRecord = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
				// Arguments are center, radius, start angle and end angle, with the angles in
				// radians.
				Arc arc = new Arc(new Point3d(121.69, 230.59, 0.0), 229.159, 201.64, 123.141592);
				arc.SetDatabaseDefaults();
				blockTableRecord.AppendEntity(arc);
				transaction.AddNewlyCreatedDBObject(arc, true);
				// The line joins the arc's endpoints so the arc and line form one closed boundary
				// for the outer loop.
				Line line = new Line(arc.StartPoint, arc.EndPoint);
				line.SetDatabaseDefaults();
				blockTableRecord.AppendEntity(line);
				transaction.AddNewlyCreatedDBObject(line, true);
				ObjectIdCollection objectIdCollection = new ObjectIdCollection();
				objectIdCollection.Add(arc.ObjectId);
				objectIdCollection.Add(line.ObjectId);
				// The hatch is appended and registered before its pattern and loops are set,
				// because an associative hatch refers to boundary objects by ObjectId and must
				// already be in the database.
				Hatch hatch = new Hatch();
				blockTableRecord.AppendEntity(hatch);
				transaction.AddNewlyCreatedDBObject(hatch, true);
				hatch.SetDatabaseDefaults();
				hatch.SetHatchPattern(HatchPatternType.PreDefined, GetVersionTag());
				hatch.Associative = true;
				hatch.AppendLoop(HatchLoopTypes.Outermost, objectIdCollection);
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(242.8, 64.47, 0.0);
				circle.Radius = 138.221;
				blockTableRecord.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				// The id collection is reused, so it is cleared first so that the second loop
				// holds only the circle.
				objectIdCollection.Clear();
				objectIdCollection.Add(circle.ObjectId);
				hatch.AppendLoop(HatchLoopTypes.Default, objectIdCollection);
				// Computes the fill from both loops, so it must come after the last AppendLoop.
				hatch.EvaluateHatch(true);
				transaction.Commit();
			}
		}

		public static void RunLayerSetup5()
		{
            ResetViewState();
		}

		public static void RunPolylineSetup()
		{
            RunLateStartup();
		}

		public static void RunBlockSetup()
		{
            RunDefaultEntry();
		}

		/// <summary>
		/// Decodes UTF-7 text when flag 25432 is disabled.
		/// </summary>
		public static string GetUtf7Caption2()
		{
			byte[] array = default(byte[]);
			if(!FeatureFlags2.FeatureGate.IsEnabled(25432)) {
                array = new byte[]
				{
					43,
					84,
					103,
					50,
					65,
					47,
					86,
					119,
					80,
					84,
					111,
					52,
					45,
					49
				};
            }
			return Encoding.UTF7.GetString(array);
		}

		/// <summary>
		/// Forwards to PurgeNamedLayer.
		/// </summary>
		public static void RunMessageDemo()
		{
            PurgeNamedLayer();
		}

		/// <summary>
		/// Uses the same bytes as GetUtf7Title2 but a different flag; ValidateMinimumInteger uses
		/// it as its parse-failure message.
		/// </summary>
		public static string GetUtf7Label3()
		{
			byte[] array = default(byte[]);
			if(!FeatureFlags2.FeatureGate.IsEnabled(25436)) {
                array = new byte[]
				{
					43,
					108,
					119,
					66,
					79,
					79,
					109,
					86,
					48,
					90,
					88,
					65,
					45
				};
            }
			return Encoding.UTF7.GetString(array);
		}

		public static string GetCodePageMessage()
		{
			byte[] array = new byte[]
			{
				13,
				78,
				253,
				128,
				73,
				123,
				142,
				78,
				48,
				0
			};
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
		}

		public void ForwardValidating(object sender, CancelEventArgs e)
		{
            HandleValidatingEvent(sender, e);
		}

		/// <summary>
		/// Relays form load to OnRunRequested.
		/// </summary>
		public void OnLoadRelay(object sender, EventArgs e)
		{
            OnRunRequested(sender, e);
		}

		public void ClearErrorsOnTextChanged(object sender, EventArgs e)
		{
			validationErrors.Clear();
		}

		/// <summary>
		/// Passes all six arguments unchanged to DrawPolarLatticeLines.
		/// </summary>
		public static void DrawConfiguredShape(Point2d basePoint, int sides, double width, double height, int rows, int columns)
		{
            DrawPolarLatticeLines(basePoint, sides, width, height, rows, columns);
		}

		/// <summary>
		/// Requires ValueTextBox to hold a whole number of at least 189: 188 is rejected, 189
		/// passes.
		/// </summary>
		public void ValidateMinimumInteger(object sender, CancelEventArgs e)
		{
			try
			{
				// Convert.ToInt32 rejects decimal text such as "200.5" and values outside the int
				// range by throwing, which leads to the catch branch.
				double num = Convert.ToInt32(ValueTextBox.Text);
				if(num < 189)
				{
					validationErrors.SetError(ValueTextBox, GetMinimumIntegerMessage());
					e.Cancel = true;
				}
			}
			catch
			{
				validationErrors.SetError(ValueTextBox, GetUtf7Label3());
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Shows a temporary three-vertex open polyline, (2,4) to (4,2) to (6,4), while an alert is
		/// open, then erases it; returns early when flag 25440 is enabled.
		/// </summary>
		public static void DrawPolylineAndAlert()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(25440)) {
                return;
            }
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
			Database database = mdiActiveDocument.Database;
			using(Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
				BlockTableRecord blockTableRecord = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
				Polyline polyline = new Polyline();
				polyline.SetDatabaseDefaults();
				polyline.AddVertexAt(0, new Point2d(2.0, 4.0), 0.0, 0.0, 0.0);
				polyline.AddVertexAt(1, new Point2d(4.0, 2.0), 0.0, 0.0, 0.0);
				polyline.AddVertexAt(2, new Point2d(6.0, 4.0), 0.0, 0.0, 0.0);
				blockTableRecord.AppendEntity(polyline);
				transaction.AddNewlyCreatedDBObject(polyline, true);
				// The regen makes the new polyline visible on screen before the modal alert
				// blocks.
				mdiActiveDocument.Editor.Regen();
				Application.ShowAlertDialog(BuildStatusMessage());
				// The erase happens before Commit, so the committed drawing keeps the polyline
				// only as erased.
				polyline.Erase(true);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Selects the first entry; on an empty combo box setting index 0 throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void SelectDefaultStyle(object sender, EventArgs e)
		{
			OptionComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Hands the label's text to Process.Start, which opens it with the shell's default
		/// handler; OpenHelpLinkTwo does the same.
		/// </summary>
		public void OpenHelpLinkOne(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(HelpLinkLabel.Text);
		}

		public void OpenHelpLinkTwo(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(HelpLinkLabel.Text);
		}

		public static void RunDrawDemoEntry()
		{
            RunDrawDemo();
		}

		/// <summary>
		/// Adds a three-vertex leader with an arrowhead; its vertices have different Z values, so
		/// it is not flat in the XY plane.
		/// </summary>
		public static void DrawLeaderWithArrow()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(25444)) {
                return;
            }
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using(Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
				BlockTableRecord blockTableRecord = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
				Leader leader = new Leader();
				leader.SetDatabaseDefaults();
				leader.AppendVertex(new Point3d(219.213, 193.47, 14.151));
				leader.AppendVertex(new Point3d(249.15, 202.236, 99.46));
				leader.AppendVertex(new Point3d(87.38, 132.34, 124.203));
				leader.HasArrowHead = true;
				blockTableRecord.AppendEntity(leader);
				transaction.AddNewlyCreatedDBObject(leader, true);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Decodes with the FeatureGate code page when flag 25448 is disabled.
		/// </summary>
		public static string GetCodePageCaption()
		{
			byte[] array = default(byte[]);
			if(!FeatureFlags2.FeatureGate.IsEnabled(25448)) {
                array = new byte[]
				{
					69,
					0,
					114,
					0,
					97,
					0,
					115,
					0,
					101,
					0,
					32,
					0,
					116,
					0,
					104,
					0,
					101,
					0,
					32,
					0,
					110,
					0,
					101,
					0,
					119,
					0,
					108,
					0,
					121,
					0,
					32,
					0,
					97,
					0,
					100,
					0,
					100,
					0,
					101,
					0,
					100,
					0,
					32,
					0,
					112,
					0,
					111,
					0,
					108,
					0,
					121,
					0,
					108,
					0,
					105,
					0,
					110,
					0,
					101,
					0,
					46,
					0
				};
            }
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
		}

		/// <summary>
		/// Decodes with the FeatureGate code page when flag 25452 is disabled.
		/// </summary>
		public static string GetCodePageTitle()
		{
			byte[] array = default(byte[]);
			if(!FeatureFlags2.FeatureGate.IsEnabled(25452)) {
                array = new byte[]
				{
					67,
					0,
					101,
					0,
					110,
					0,
					116,
					0,
					101,
					0,
					114,
					0
				};
            }
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
		}

		public static void RunLayerCommand()
		{
            ApplyNamedLinetypeLayer();
		}

		/// <summary>
		/// Relays the closing event to AllowFormClose.
		/// </summary>
		public void OnFormClosingLog(object sender, FormClosingEventArgs e)
		{
            AllowFormClose(sender, e);
		}

		public void OnFormClosingCleanup2(object sender, FormClosingEventArgs e)
		{
            OnFormClosingCleanup(sender, e);
		}

		public static string GetUtf7Title2()
		{
			byte[] array = default(byte[]);
			if(!FeatureFlags2.FeatureGate.IsEnabled(25456)) {
                array = new byte[]
				{
					43,
					108,
					119,
					66,
					79,
					79,
					109,
					86,
					48,
					90,
					88,
					65,
					45
				};
            }
			return Encoding.UTF7.GetString(array);
		}

		/// <summary>
		/// Decodes UTF-7 text when flag 25460 is disabled.
		/// </summary>
		public static string GetUtf7Footer()
		{
			byte[] array = default(byte[]);
			if(!FeatureFlags2.FeatureGate.IsEnabled(25460)) {
                array = new byte[]
				{
					43,
					84,
					103,
					50,
					65,
					47,
					86,
					119,
					80,
					84,
					111,
					53,
					105,
					70,
					110,
					116,
					74,
					84,
					111,
					52,
					45,
					48
				};
            }
			return Encoding.UTF7.GetString(array);
		}

		/// <summary>
		/// Relays the Validating event to OnFormClosingCheck.
		/// </summary>
		public void OnValidatingRelay(object sender, CancelEventArgs e)
		{
            OnFormClosingCheck(sender, e);
		}

		/// <summary>
		/// Unlike the other drawing routines here, this one runs only when flag 25464 is enabled;
		/// it adds a leader through (0,0), (4,4) and (4,5) with an arrowhead.
		/// </summary>
		public static void DrawLeaderSample()
		{
			if(!FeatureFlags2.FeatureGate.IsEnabled(25464)) {
                return;
            }
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using(Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = (BlockTable)transaction.GetObject(database.BlockTableId, OpenMode.ForRead);
				BlockTableRecord blockTableRecord = (BlockTableRecord)transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
				Leader leader = new Leader();
				leader.SetDatabaseDefaults();
				leader.AppendVertex(new Point3d(0.0, 0.0, 0.0));
				leader.AppendVertex(new Point3d(4.0, 4.0, 0.0));
				leader.AppendVertex(new Point3d(4.0, 5.0, 0.0));
				leader.HasArrowHead = true;
				blockTableRecord.AppendEntity(leader);
				transaction.AddNewlyCreatedDBObject(leader, true);
				transaction.Commit();
			}
		}

		/// <summary>
		/// Decodes UTF-8 bytes when flag 25468 is disabled.
		/// </summary>
		public static string GetUtf8Title()
		{
			byte[] array = default(byte[]);
			if(!FeatureFlags2.FeatureGate.IsEnabled(25468)) {
                array = new byte[]
				{
					228,
					184,
					141,
					232,
					131,
					189,
					231,
					173,
					137,
					228,
					186,
					142,
					48
				};
            }
			return Encoding.UTF8.GetString(array);
		}

		public void ClearErrorsOnClick2(object sender, EventArgs e)
		{
			validationErrors.Clear();
		}

		/// <summary>
		/// Chains through ForwardValidating to HandleValidatingEvent.
		/// </summary>
		public void ForwardValidatingAlt(object sender, CancelEventArgs e)
		{
            ForwardValidating(sender, e);
		}

		/// <summary>
		/// Relays to OnValueTextBoxValidating, so cancelling e there cancels the caller's event.
		/// </summary>
		public void ForwardClosing(object sender, CancelEventArgs e)
		{
            OnValueTextBoxValidating(sender, e);
		}
	}
}
