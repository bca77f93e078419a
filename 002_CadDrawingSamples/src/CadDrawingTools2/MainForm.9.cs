/*
 * Adds static AutoCAD commands, string helpers and a dialog builder to MainForm. Each drawing
 * command gets the active document's database and opens model space for write inside a
 * transaction. It then appends a new entity, registers it with the transaction and commits; if the
 * commit is skipped, disposing the transaction discards the entity. Many commands and string
 * helpers first call FeatureGate.IsEnabled with a numeric key, and several RunXxxAction methods
 * only forward to another command, sometimes through another forwarder. The string helpers decode
 * fixed byte arrays, and InitializeComponent7 builds the dialog's controls from those helpers and
 * wires their event handlers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Text;
using FeatureFlags2;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadDrawingTools2
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Draws a three-vertex lightweight polyline in model space of the active drawing, only
		/// when FeatureGate.IsEnabled(24700) returns true.
		/// </summary>
		public static void DrawPolyline2()
		{
			if (FeatureGate.IsEnabled(24700))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					// The block table is opened only for reading because it is used just to look
					// up the model space record id.
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					// Model space must be opened ForWrite because AppendEntity changes it.
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					// Applies the database's current layer, color, linetype and similar settings
					// before the vertices are added.
					polyline.SetDatabaseDefaults();
					// The arguments are the vertex index, a point in the polyline's plane, the
					// bulge, the start width and the end width. A nonzero bulge makes the segment
					// to the next vertex an arc. Indices 0, 1, 2 append in order, and because
					// Closed is not set, three vertices give two segments.
					polyline.AddVertexAt(0, new Point2d(35.175, 31.66), 169.148, 172.171, 241.164);
					polyline.AddVertexAt(1, new Point2d(245.35, 49.16), 139.169, 187.72, 41.18);
					polyline.AddVertexAt(2, new Point2d(238.36, 118.149), 239.118, 179.169, 151.216);
					blockTableRecord.AppendEntity(polyline);
					// Must follow AppendEntity so the transaction takes ownership of the new
					// object; the Commit that follows writes it to the drawing.
					transaction.AddNewlyCreatedDBObject(polyline, add: true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Decodes a fixed table as little-endian UTF-32 at four bytes per character, so 108 bytes
		/// give 27 characters. The table is assigned only when FeatureGate.IsEnabled(24704) returns
		/// false. Otherwise array stays null, and Encoding.GetString throws ArgumentNullException
		/// for a null array.
		/// </summary>
		public static string GetUtf32Literal()
		{
			byte[] array = null;
			if (!FeatureGate.IsEnabled(24704))
			{
				array = new byte[108]
				{
					67, 0, 0, 0, 58, 0, 0, 0, 47, 0,
					0, 0, 65, 0, 0, 0, 117, 0, 0, 0,
					116, 0, 0, 0, 111, 0, 0, 0, 67, 0,
					0, 0, 65, 0, 0, 0, 68, 0, 0, 0,
					47, 0, 0, 0, 70, 0, 0, 0, 111, 0,
					0, 0, 110, 0, 0, 0, 116, 0, 0, 0,
					115, 0, 0, 0, 47, 0, 0, 0, 105, 0,
					0, 0, 116, 0, 0, 0, 97, 0, 0, 0,
					108, 0, 0, 0, 105, 0, 0, 0, 99, 0,
					0, 0, 46, 0, 0, 0, 115, 0, 0, 0,
					104, 0, 0, 0, 120, 0, 0, 0
				};
			}
			return Encoding.UTF32.GetString(array);
		}

		/// <summary>
		/// Imports a layer state file into the active drawing's LayerStateManager. If the path from
		/// GetLayerStateFilePath does not exist, nothing happens; File.Exists also returns false
		/// for a null or empty path. Any exception from the import is shown as an alert dialog
		/// instead of propagating to the caller.
		/// </summary>
		public static void ImportLayerState()
		{
			LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			string layerStatePath = GetLayerStateFilePath();
			if (File.Exists(layerStatePath))
			{
				try
				{
					layerStateManager.ImportLayerState(layerStatePath);
				}
				catch (Exception ex)
				{
					Application.ShowAlertDialog(ex.Message);
				}
			}
		}

		/// <summary>
		/// Uses the same gated pattern as GetUtf32Literal, with key 24708, but decodes 13 bytes
		/// with UTF-7.
		/// </summary>
		public static string GetPrefixText()
		{
			byte[] array = null;
			if (!FeatureGate.IsEnabled(24708))
			{
				array = new byte[13]
				{
					69, 120, 116, 101, 114, 105, 111, 114, 32, 87,
					97, 108, 108
				};
			}
			return Encoding.UTF7.GetString(array);
		}

		/// <summary>
		/// Prompts the user for a filtered selection and reports how many objects matched, only
		/// when FeatureGate.IsEnabled(24712) returns true.
		/// </summary>
		public static void CountSelectedEntities2()
		{
			if (FeatureGate.IsEnabled(24712))
			{
				Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
				// Group code 0 restricts the entity type to the name from GetFilterEntityType.
				// Group code -4 supplies a relational operator string from DecodeCodePageFive,
				// which applies to the entry after it. That entry compares group code 40 against
				// 5.
				TypedValue[] value = new TypedValue[3]
				{
					new TypedValue(0, GetFilterEntityType()),
					new TypedValue(-4, DecodeCodePageFive()),
					new TypedValue(40, 5)
				};
				SelectionFilter filter = new SelectionFilter(value);
				PromptSelectionResult selection = editor.GetSelection(filter);
				// Any status other than OK, such as a cancelled or empty selection, shows the
				// fallback message instead of a count.
				if (selection.Status == PromptStatus.OK)
				{
					SelectionSet value2 = selection.Value;
					// The count is appended to the prefix text; for example, a prefix P and three
					// matching objects give P followed by "3".
					Application.ShowAlertDialog(GetSelectionCountPrefix() + value2.Count.ToString());
				}
				else
				{
					Application.ShowAlertDialog(GetObjectsSelectedMessage());
				}
			}
		}

		/// <summary>
		/// Returns GetCircleTypeName unchanged; the selection filter in CountSelectedEntities2 uses
		/// it for group code 0.
		/// </summary>
		public static string GetFilterEntityType()
		{
			return GetCircleTypeName();
		}

		public static void RunFirstAction()
		{
			RunEntityHelper();
		}

		public static void RunSecondAction()
		{
			AddSecondLineToModelSpace();
		}

		/// <summary>
		/// Uses the same gated pattern as GetUtf32Literal, with key 24716, decoding 28 bytes with
		/// UTF-7.
		/// </summary>
		public static string GetObjectCountLabel()
		{
			byte[] array = null;
			if (!FeatureGate.IsEnabled(24716))
			{
				array = new byte[28]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
					108, 101, 99, 116, 101, 100, 58, 32
				};
			}
			return Encoding.UTF7.GetString(array);
		}

		public static void RunThirdAction()
		{
			AddArrowLeader();
		}

		/// <summary>
		/// Uses the same gated pattern as GetUtf32Literal, with key 24720, decoding 27 bytes with
		/// UTF-7.
		/// </summary>
		public static string GetFontFilePath()
		{
			byte[] array = null;
			if (!FeatureGate.IsEnabled(24720))
			{
				array = new byte[27]
				{
					67, 58, 47, 65, 117, 116, 111, 67, 65, 68,
					47, 70, 111, 110, 116, 115, 47, 105, 116, 97,
					108, 105, 99, 46, 115, 104, 120
				};
			}
			return Encoding.UTF7.GetString(array);
		}

		public static void RunFourthAction()
		{
			RunRelayCommand();
		}

		public static void RunFifthAction()
		{
			AddOrdinateDimension2();
		}

		public static void RunSixthAction()
		{
			RunStepDqv();
		}

		/// <summary>
		/// Takes two hops, through RunFifthAction to AddOrdinateDimension2, so it has the same
		/// effect as RunFifthAction.
		/// </summary>
		public static void RunSeventhAction()
		{
			RunFifthAction();
		}

		/// <summary>
		/// Takes two hops, through RunTenthAction to CreateLayerAndLinetype.
		/// </summary>
		public static void RunEighthAction()
		{
			RunTenthAction();
		}

		public static void RunNinthAction()
		{
			RunBlockHelper();
		}

		/// <summary>
		/// Uses the same gated UTF-32 pattern, with key 24724; 16 bytes give four characters.
		/// </summary>
		public static string GetShortTextValue()
		{
			byte[] array = null;
			if (!FeatureGate.IsEnabled(24724))
			{
				array = new byte[16]
				{
					143, 150, 0, 0, 58, 103, 0, 0, 156, 152,
					0, 0, 114, 130, 0, 0
				};
			}
			return Encoding.UTF32.GetString(array);
		}

		public static void RunTenthAction()
		{
			CreateLayerAndLinetype();
		}

		/// <summary>
		/// Uses the same gated UTF-32 pattern, with key 24728; 20 bytes give five characters.
		/// </summary>
		public static string GetEntityTypeName()
		{
			byte[] array = null;
			if (!FeatureGate.IsEnabled(24728))
			{
				array = new byte[20]
				{
					77, 0, 0, 0, 84, 0, 0, 0, 69, 0,
					0, 0, 88, 0, 0, 0, 84, 0, 0, 0
				};
			}
			return Encoding.UTF32.GetString(array);
		}

		public static void RunEleventhAction()
		{
			DrawTestPolyline();
		}

		public static void RunTwelfthAction()
		{
			EnsureLayerWithLinetype();
		}

		/// <summary>
		/// This helper is not gated. The nine bytes are decoded with the encoding that
		/// Encoding.GetEncoding returns for FeatureGate.GetCodePage(170), so bytes above 127 become
		/// whatever characters that code page assigns them.
		/// </summary>
		public static string GetEncodedLabel4()
		{
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(new byte[9]
			{
				179,
				245,
				202,
				188,
				177,
				223,
				179,
				164,
				58
			});
		}

		/// <summary>
		/// Form.Refresh invalidates the form and its child controls and repaints them immediately.
		/// </summary>
		public void RefreshView()
		{
			Refresh();
		}

		/// <summary>
		/// Adds a single-line text entity to model space, only when FeatureGate.IsEnabled(24732)
		/// returns true. The text string comes from FeatureGate.GetCodePage(66001).
		/// </summary>
		public static void AddMirroredText2()
		{
			if (FeatureGate.IsEnabled(24732))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					DBText dBText = new DBText();
					dBText.SetDatabaseDefaults();
					dBText.Position = new Point3d(113.221, 174.34, 226.78);
					dBText.Height = 57.186;
					dBText.TextString = FeatureFlags2.FeatureGate.GetCodePage(66001);
					// Mirrors the text in its X direction, so it is drawn backwards.
					dBText.IsMirroredInX = true;
					blockTableRecord.AppendEntity(dBText);
					transaction.AddNewlyCreatedDBObject(dBText, add: true);
					transaction.Commit();
				}
			}
		}

		public static void RunThirteenthAction()
		{
			ImportLayerStateFile6();
		}

		/// <summary>
		/// This helper is not gated; it decodes four bytes with UTF-8.
		/// </summary>
		public static string GetTextTypeName()
		{
			byte[] array = new byte[4]
			{
				84,
				69,
				88,
				84
			};
			return Encoding.UTF8.GetString(array);
		}

		public static void RunFourteenthAction()
		{
			AddOrdinateDimension4();
		}

		public static void RunFifteenthAction()
		{
			RunPolylineAction();
		}

		/// <summary>
		/// Builds the dialog's twelve controls, only when FeatureGate.IsEnabled(24736) returns
		/// true. If the gate returns false, the control fields keep their previous values and no
		/// handlers are attached.
		/// </summary>
		public void InitializeComponent7()
		{
			if (FeatureGate.IsEnabled(24736))
			{
				// Every control must be created before any property is set, because later
				// statements refer to the controls across one another.
				TitleLabel2 = new System.Windows.Forms.Label();
				TitleLabel = new System.Windows.Forms.Label();
				DetailLabel = new System.Windows.Forms.Label();
				DescriptionLabel2 = new System.Windows.Forms.Label();
				InputTextBox = new System.Windows.Forms.TextBox();
				OptionComboBox = new System.Windows.Forms.ComboBox();
				DescriptionLabel = new System.Windows.Forms.Label();
				ConfirmButton = new System.Windows.Forms.Button();
				HelpLinkLabel = new System.Windows.Forms.LinkLabel();
				ValueTextBox = new System.Windows.Forms.TextBox();
				NameTextBox = new System.Windows.Forms.TextBox();
				CodeTextBox = new System.Windows.Forms.TextBox();
				// Suspends layout so that the many position and size assignments do not each
				// trigger a layout pass; the matching ResumeLayout is at the end.
				SuspendLayout();
				TitleLabel2.AutoSize = true;
				TitleLabel2.Location = new System.Drawing.Point(63, 238);
				TitleLabel2.Name = FeatureGate.GetCodePage(832);
				TitleLabel2.Size = new System.Drawing.Size(102, 252);
				TitleLabel2.TabIndex = 90;
				TitleLabel2.Text = GetPromptLabelText();
				TitleLabel.AutoSize = true;
				TitleLabel.Location = new System.Drawing.Point(177, 205);
				TitleLabel.Name = FeatureGate.GetCodePage(848);
				TitleLabel.Size = new System.Drawing.Size(148, 209);
				TitleLabel.TabIndex = 133;
				TitleLabel.Text = DecodeUtf7One();
				DetailLabel.AutoSize = true;
				DetailLabel.Location = new System.Drawing.Point(122, 194);
				DetailLabel.Name = FeatureGate.GetCodePage(864);
				DetailLabel.Size = new System.Drawing.Size(93, 222);
				DetailLabel.TabIndex = 95;
				DetailLabel.Text = DecodeUtf32Short2();
				DescriptionLabel2.AutoSize = true;
				DescriptionLabel2.Location = new System.Drawing.Point(26, 156);
				DescriptionLabel2.Name = FeatureGate.GetCodePage(948);
				DescriptionLabel2.Size = new System.Drawing.Size(85, 61);
				DescriptionLabel2.TabIndex = 191;
				DescriptionLabel2.Text = GetUtf7Text2();
				InputTextBox.Location = new System.Drawing.Point(202, 212);
				InputTextBox.Name = FeatureGate.GetCodePage(964);
				InputTextBox.Size = new System.Drawing.Size(177, 137);
				InputTextBox.TabIndex = 212;
				InputTextBox.Text = GetNumberText();
				// Each text box gets a TextChanged handler and a Validating handler; the
				// CancelEventHandler can set Cancel to keep the focus in the box.
				InputTextBox.TextChanged += new System.EventHandler(ClearErrorsOnTextChanged);
				InputTextBox.Validating += new System.ComponentModel.CancelEventHandler(OnInputValidating);
				// DropDownList lets the user pick only one of the four items added below and never
				// type free text.
				OptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				OptionComboBox.FormattingEnabled = true;
				OptionComboBox.Items.AddRange(new object[4]
				{
					GetCodePageText2(),
					DecodeEightByteText(),
					GetUtf8Label2(),
					GetUtf8Text()
				});
				OptionComboBox.Location = new System.Drawing.Point(119, 73);
				OptionComboBox.Name = FeatureGate.GetCodePage(980);
				OptionComboBox.Size = new System.Drawing.Size(16, 20);
				OptionComboBox.TabIndex = 11;
				DescriptionLabel.AutoSize = true;
				DescriptionLabel.Location = new System.Drawing.Point(36, 77);
				DescriptionLabel.Name = FeatureGate.GetCodePage(1064);
				DescriptionLabel.Size = new System.Drawing.Size(253, 138);
				DescriptionLabel.TabIndex = 191;
				DescriptionLabel.Text = BuildUtf32Code();
				ConfirmButton.Location = new System.Drawing.Point(220, 92);
				ConfirmButton.Name = FeatureGate.GetCodePage(1148);
				ConfirmButton.Size = new System.Drawing.Size(200, 209);
				ConfirmButton.TabIndex = 167;
				ConfirmButton.Text = DecodeUtf7Four();
				ConfirmButton.UseVisualStyleBackColor = true;
				// OnConfirmClick runs on a click, and also when Enter is pressed, because
				// ConfirmButton becomes the AcceptButton below.
				ConfirmButton.Click += new System.EventHandler(OnConfirmClick);
				HelpLinkLabel.AutoSize = true;
				HelpLinkLabel.Location = new System.Drawing.Point(154, 208);
				HelpLinkLabel.Name = FeatureGate.GetCodePage(1164);
				HelpLinkLabel.Size = new System.Drawing.Size(149, 24);
				HelpLinkLabel.TabIndex = 163;
				HelpLinkLabel.TabStop = true;
				HelpLinkLabel.Text = GetHomepageUrl();
				HelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(HandleLinkClicked);
				ValueTextBox.Location = new System.Drawing.Point(7, 108);
				ValueTextBox.Name = FeatureGate.GetCodePage(1180);
				ValueTextBox.Size = new System.Drawing.Size(243, 149);
				ValueTextBox.TabIndex = 114;
				ValueTextBox.Text = GetNumericCode2();
				ValueTextBox.TextChanged += new System.EventHandler(OnFormShown);
				ValueTextBox.Validating += new System.ComponentModel.CancelEventHandler(OnValueTextBoxValidating);
				NameTextBox.Location = new System.Drawing.Point(12, 201);
				NameTextBox.Name = FeatureGate.GetCodePage(1198);
				NameTextBox.Size = new System.Drawing.Size(177, 106);
				NameTextBox.TabIndex = 61;
				NameTextBox.Text = FeatureFlags2.FeatureGate.GetCodePage(66020);
				NameTextBox.TextChanged += new System.EventHandler(OnSettingsChanged2);
				NameTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateNameValue);
				CodeTextBox.Location = new System.Drawing.Point(40, 94);
				CodeTextBox.Name = FeatureGate.GetCodePage(1216);
				CodeTextBox.Size = new System.Drawing.Size(58, 132);
				CodeTextBox.TabIndex = 133;
				CodeTextBox.Text = GetNumericCodeText();
				CodeTextBox.TextChanged += new System.EventHandler(HandleCloseClick);
				CodeTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateRadiusNotZero);
				// Pressing Enter anywhere in the form clicks ConfirmButton.
				base.AcceptButton = ConfirmButton;
				// Font-based scaling treats 6 by 12 as the design-time font size and resizes the
				// controls when the runtime font differs.
				AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
				base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				ClientSize = new System.Drawing.Size(316, 86);
				base.Controls.Add(NameTextBox);
				base.Controls.Add(ValueTextBox);
				base.Controls.Add(HelpLinkLabel);
				base.Controls.Add(ConfirmButton);
				base.Controls.Add(DescriptionLabel);
				base.Controls.Add(OptionComboBox);
				base.Controls.Add(CodeTextBox);
				base.Controls.Add(InputTextBox);
				base.Controls.Add(DescriptionLabel2);
				base.Controls.Add(DetailLabel);
				base.Controls.Add(TitleLabel);
				base.Controls.Add(TitleLabel2);
				FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				MaximizeBox = false;
				MinimizeBox = false;
				Name = FeatureGate.GetCodePage(1286);
				StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				Text = GetVersionTagUtf8();
				FormClosing += new System.Windows.Forms.FormClosingEventHandler(HandleFormClosing);
				Load += new System.EventHandler(OnFormLoad);
				// Layout is resumed without an immediate pass, and PerformLayout then lays out all
				// the added controls once.
				ResumeLayout(performLayout: false);
				PerformLayout();
			}
		}

		/// <summary>
		/// Sets the description text of the drawing's current linetype, which the database's
		/// Celtype identifies, and commits. The record is opened ForWrite because AsciiDescription
		/// changes it. This command is not gated.
		/// </summary>
		public static void SetLinetypeDescription2()
		{
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				LinetypeTableRecord linetypeTableRecord = transaction.GetObject(database.Celtype, OpenMode.ForWrite) as LinetypeTableRecord;
				linetypeTableRecord.AsciiDescription = FeatureFlags2.FeatureGate.GetCodePage(66006);
				transaction.Commit();
			}
		}

		/// <summary>
		/// This helper is not gated; it decodes three bytes with UTF-8.
		/// </summary>
		public static string GetSeparatorText3()
		{
			byte[] array = new byte[3]
			{
				111,
				114,
				62
			};
			return Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// This helper is not gated; it decodes two bytes with UTF-7.
		/// </summary>
		public static string GetNumericText()
		{
			byte[] array = new byte[2]
			{
				49,
				55
			};
			return Encoding.UTF7.GetString(array);
		}

		public static void RunSixteenthAction()
		{
			AddSecondOrdinateDimension();
		}

		/// <summary>
		/// Follows the gated pattern, with key 24740, but decodes the 13 bytes with the same
		/// FeatureGate-supplied code page as GetEncodedLabel4. If the gate is enabled, a null array
		/// reaches GetString, which throws ArgumentNullException.
		/// </summary>
		public static string GetGreetingText()
		{
			byte[] array = null;
			if (!FeatureGate.IsEnabled(24740))
			{
				array = new byte[13]
				{
					72, 101, 108, 108, 111, 44, 32, 87, 111, 114,
					108, 100, 46
				};
			}
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(array);
		}
	}
}
