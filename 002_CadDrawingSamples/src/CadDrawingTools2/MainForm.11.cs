/*
 * Groups static helpers of the MainForm partial class. Some fill a byte array and decode it with a
 * chosen encoding; others open the active drawing's database in a transaction and either add one
 * entity to model space or purge a named layer. There are also one-line wrappers that forward to
 * other MainForm members, and a layout method that creates the dialog's controls and wires them to
 * handlers. Most branches turn on FeatureFlags2.FeatureGate.IsEnabled with a numeric key. Many
 * encoding names, control names and text values come from FeatureGate.GetCodePage lookups. The
 * drawing routines share no state; each gets the database, writes and commits inside its own
 * transaction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
namespace CadDrawingTools2
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Decodes a 13-byte array with the encoding named by GetCodePage(170). Bytes 0 to 6 are
		/// assigned only when gate 25192 is off, and bytes 7 to 12 are assigned after the branch on
		/// every path.
		/// </summary>
		public static string GetGreeting()
		{
			byte[] a = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(25192))
			{
			}
			else
			{
				a = new byte[13];
				a[0] = 72;
				a[1] = 101;
				a[2] = 108;
				a[3] = 108;
				a[4] = 111;
				a[5] = 44;
				a[6] = 32;
			}
			a[7] = 87;
			a[8] = 111;
			a[9] = 114;
			a[10] = 108;
			a[11] = 100;
			a[12] = 46;
			// Encoding.GetEncoding resolves the looked-up string at run time, so the resulting
			// text depends on which encoding it names. GetEncoding throws if the name is not a
			// known encoding.
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(a);
		}
		/// <summary>
		/// Adds a three-vertex polyline to model space of the active drawing, only when gate 25196
		/// is on.
		/// </summary>
		public static void AddPolylineToModelSpace4()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(25196))
			{
				Database database = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				// Disposing the transaction without Commit aborts it, so nothing reaches the
				// drawing unless the final Commit runs.
				using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					// The block table is only read to look up model space. Model space is opened
					// for write because AppendEntity needs a writable record.
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					// Applies the database's current defaults, such as layer and color, before the
					// vertices are set.
					polyline.SetDatabaseDefaults();
					// After the point come bulge, start width and end width for the segment
					// leaving this vertex. A bulge of 12.17 is non-zero, so this segment is drawn
					// as an arc rather than a straight line.
					polyline.AddVertexAt(0, new Point2d(124.177, 12.35), 12.17, 222.62, 146.114);
					polyline.AddVertexAt(1, new Point2d(51.83, 137.17), 85.154, 206.115, 173.1);
					polyline.AddVertexAt(2, new Point2d(135.91, 50.7), 171.74, 20.15, 107.114);
					blockTableRecord.AppendEntity(polyline);
					// Registers the new entity with the transaction so it is committed or rolled
					// back together with model space.
					transaction.AddNewlyCreatedDBObject(polyline, true);
					transaction.Commit();
				}
			}
		}
		/// <summary>
		/// Decodes a two-byte array with UTF-7; no feature gate applies.
		/// </summary>
		public static string GetNumericCode2()
		{
			byte[] a = new byte[2];
			a[0] = 52;
			a[1] = 54;
			return System.Text.Encoding.UTF7.GetString(a);
		}
		/// <summary>
		/// Forwards to ShowTextSetupDialog.
		/// </summary>
		public static void InitializeForm()
		{
			ShowTextSetupDialog();
		}
		/// <summary>
		/// Creates, positions and wires the dialog's twelve controls, only when gate 25200 is off.
		/// When the gate is on, nothing is created and the control fields keep their current
		/// values.
		/// </summary>
		public void InitializeComponent4()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(25200))
			{
			}
			else
			{
				TitleLabel2 = new global::System.Windows.Forms.Label();
				TitleLabel = new global::System.Windows.Forms.Label();
				DetailLabel = new global::System.Windows.Forms.Label();
				DescriptionLabel2 = new global::System.Windows.Forms.Label();
				InputTextBox = new global::System.Windows.Forms.TextBox();
				OptionComboBox = new global::System.Windows.Forms.ComboBox();
				DescriptionLabel = new global::System.Windows.Forms.Label();
				ConfirmButton = new global::System.Windows.Forms.Button();
				HelpLinkLabel = new global::System.Windows.Forms.LinkLabel();
				ValueTextBox = new global::System.Windows.Forms.TextBox();
				NameTextBox = new global::System.Windows.Forms.TextBox();
				CodeTextBox = new global::System.Windows.Forms.TextBox();
				// SuspendLayout is paired with ResumeLayout(false) and PerformLayout at the end,
				// so layout runs once after every property is set rather than after each change.
				this.SuspendLayout();
				TitleLabel2.AutoSize = true;
				TitleLabel2.Location = new Point(19, 78);
				// Control names come from GetCodePage lookups, so Name values are determined at
				// run time.
				TitleLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
				TitleLabel2.Size = new Size(156, 31);
				TitleLabel2.TabIndex = 48;
				// Each control's text is produced by a MainForm helper when this method runs, not
				// when the control is shown.
				TitleLabel2.Text = GetPromptLabelText();
				TitleLabel.AutoSize = true;
				TitleLabel.Location = new Point(244, 203);
				TitleLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(848);
				TitleLabel.Size = new Size(153, 50);
				TitleLabel.TabIndex = 115;
				TitleLabel.Text = GetUtf7Text3();
				DetailLabel.AutoSize = true;
				DetailLabel.Location = new Point(218, 49);
				DetailLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
				DetailLabel.Size = new Size(222, 131);
				DetailLabel.TabIndex = 23;
				DetailLabel.Text = GetUtf8Label5();
				DescriptionLabel2.AutoSize = true;
				DescriptionLabel2.Location = new Point(197, 253);
				DescriptionLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
				DescriptionLabel2.Size = new Size(39, 180);
				DescriptionLabel2.TabIndex = 105;
				DescriptionLabel2.Text = GetUtf7Text2();
				InputTextBox.Location = new Point(9, 157);
				InputTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
				InputTextBox.Size = new Size(30, 69);
				InputTextBox.TabIndex = 48;
				InputTextBox.Text = GetNumberText();
				// TextChanged fires on every edit. Validating fires when focus leaves the box, and
				// its handler can cancel that focus change through CancelEventArgs.Cancel.
				InputTextBox.TextChanged += new EventHandler(ClearErrorsOnTextChanged);
				InputTextBox.Validating += new CancelEventHandler(OnInputValidating);
				// DropDownList allows picking only from the items added below; the user cannot
				// type free text.
				OptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				OptionComboBox.FormattingEnabled = true;
				// The four item strings are computed once here. GetUtf32Text4 supplies the second
				// item.
				OptionComboBox.Items.AddRange(new object[4] { ReadCodePageBytes(), GetUtf32Text4(), GetUtf8Label2(), GetUtf8Text() });
				OptionComboBox.Location = new Point(15, 188);
				OptionComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
				OptionComboBox.Size = new Size(229, 33);
				OptionComboBox.TabIndex = 179;
				DescriptionLabel.AutoSize = true;
				DescriptionLabel.Location = new Point(64, 31);
				DescriptionLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
				DescriptionLabel.Size = new Size(193, 159);
				DescriptionLabel.TabIndex = 218;
				DescriptionLabel.Text = BuildUtf32Code();
				ConfirmButton.Location = new Point(190, 216);
				ConfirmButton.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
				ConfirmButton.Size = new Size(147, 50);
				ConfirmButton.TabIndex = 154;
				ConfirmButton.Text = DecodeCodePageText();
				ConfirmButton.UseVisualStyleBackColor = true;
				// A click on the confirm button runs OnConfirmClick.
				ConfirmButton.Click += new EventHandler(OnConfirmClick);
				HelpLinkLabel.AutoSize = true;
				HelpLinkLabel.Location = new Point(29, 18);
				HelpLinkLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1164);
				HelpLinkLabel.Size = new Size(224, 164);
				HelpLinkLabel.TabIndex = 64;
				HelpLinkLabel.TabStop = true;
				HelpLinkLabel.Text = GetAnsiText();
				// LinkClicked on the link label runs HandleLinkClicked.
				HelpLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(HandleLinkClicked);
				ValueTextBox.Location = new Point(225, 87);
				ValueTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
				ValueTextBox.Size = new Size(86, 237);
				ValueTextBox.TabIndex = 61;
				ValueTextBox.Text = DecodeUtf32Short();
				// ValueTextBox edits run OnFormShown, and leaving the box runs
				// OnValueTextBoxValidating.
				ValueTextBox.TextChanged += new EventHandler(OnFormShown);
				ValueTextBox.Validating += new CancelEventHandler(OnValueTextBoxValidating);
				NameTextBox.Location = new Point(90, 43);
				NameTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
				NameTextBox.Size = new Size(244, 117);
				NameTextBox.TabIndex = 48;
				// The name box starts with the string from GetCodePage(66020), not from a MainForm
				// helper.
				NameTextBox.Text = FeatureFlags2.FeatureGate.GetCodePage(66020);
				NameTextBox.TextChanged += new EventHandler(OnSettingsChanged2);
				NameTextBox.Validating += new CancelEventHandler(ValidateNameValue);
				CodeTextBox.Location = new Point(239, 212);
				CodeTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
				CodeTextBox.Size = new Size(229, 15);
				CodeTextBox.TabIndex = 180;
				CodeTextBox.Text = GetNumericText();
				// CodeTextBox edits run HandleCloseClick, and leaving the box runs
				// ValidateRadiusNotZero.
				CodeTextBox.TextChanged += new EventHandler(HandleCloseClick);
				CodeTextBox.Validating += new CancelEventHandler(ValidateRadiusNotZero);
				// Pressing Enter anywhere in the dialog triggers ConfirmButton's click.
				this.AcceptButton = ConfirmButton;
				// With AutoScaleMode.Font, controls are rescaled by the ratio of the runtime
				// font's size to this 6 by 12 base.
				this.AutoScaleDimensions = new SizeF(6f, 12f);
				this.AutoScaleMode = AutoScaleMode.Font;
				this.ClientSize = new Size(317, 155);
				// Controls are added in reverse of their creation order, which sets their z-order.
				this.Controls.Add(NameTextBox);
				this.Controls.Add(ValueTextBox);
				this.Controls.Add(HelpLinkLabel);
				this.Controls.Add(ConfirmButton);
				this.Controls.Add(DescriptionLabel);
				this.Controls.Add(OptionComboBox);
				this.Controls.Add(CodeTextBox);
				this.Controls.Add(InputTextBox);
				this.Controls.Add(DescriptionLabel2);
				this.Controls.Add(DetailLabel);
				this.Controls.Add(TitleLabel);
				this.Controls.Add(TitleLabel2);
				// A fixed border with no maximize or minimize box keeps the dialog at its client
				// size of 317 by 155.
				this.FormBorderStyle = FormBorderStyle.FixedDialog;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
				this.StartPosition = FormStartPosition.CenterScreen;
				// The title comes from GetEncodedLabel.
				this.Text = GetEncodedLabel();
				// FormClosing runs HandleFormClosing, and Load runs OnFormLoad once before the
				// form is first shown.
				this.FormClosing += new FormClosingEventHandler(HandleFormClosing);
				this.Load += new EventHandler(OnFormLoad);
				this.ResumeLayout(false);
				this.PerformLayout();
			}
		}
		/// <summary>
		/// Forwards to RunSplineSample.
		/// </summary>
		public static void OpenMainForm()
		{
			RunSplineSample();
		}
		/// <summary>
		/// Adds single-line text to model space, only when gate 25204 is off. The text comes from
		/// GetCodePage(66001), at height 72.7.
		/// </summary>
		public static void AddTextToModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(25204))
			{
			}
			else
			{
				Database database = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					DBText dBText = new DBText();
					dBText.SetDatabaseDefaults();
					dBText.Position = new Point3d(43.125, 177.202, 36.231);
					dBText.Height = 72.7;
					dBText.TextString = FeatureFlags2.FeatureGate.GetCodePage(66001);
					// IsMirroredInX draws the text backwards, flipped left to right.
					dBText.IsMirroredInX = true;
					blockTableRecord.AppendEntity(dBText);
					transaction.AddNewlyCreatedDBObject(dBText, true);
					transaction.Commit();
				}
			}
		}
		/// <summary>
		/// Decodes a six-byte array with UTF-8; no feature gate applies.
		/// </summary>
		public static string GetCircleTypeName()
		{
			byte[] a = new byte[6];
			a[0] = 67;
			a[1] = 73;
			a[2] = 82;
			a[3] = 67;
			a[4] = 76;
			a[5] = 69;
			return System.Text.Encoding.UTF8.GetString(a);
		}
		/// <summary>
		/// Supplies the dialog title in InitializeComponent4. It decodes 34 bytes with the encoding
		/// named by GetCodePage(52). Bytes 0 to 16 are assigned only when gate 25208 is off, and
		/// bytes 17 to 33 on every path.
		/// </summary>
		public static string GetEncodedLabel()
		{
			byte[] a = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(25208))
			{
			}
			else
			{
				a = new byte[34];
				a[0] = 87;
				a[1] = 0;
				a[2] = 104;
				a[3] = 0;
				a[4] = 105;
				a[5] = 0;
				a[6] = 114;
				a[7] = 0;
				a[8] = 108;
				a[9] = 0;
				a[10] = 80;
				a[11] = 0;
				a[12] = 111;
				a[13] = 0;
				a[14] = 108;
				a[15] = 0;
				a[16] = 121;
			}
			a[17] = 0;
			a[18] = 103;
			a[19] = 0;
			a[20] = 111;
			a[21] = 0;
			a[22] = 110;
			a[23] = 0;
			a[24] = 49;
			a[25] = 0;
			a[26] = 46;
			a[27] = 0;
			a[28] = 49;
			a[29] = 0;
			a[30] = 55;
			a[31] = 0;
			a[32] = 54;
			a[33] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(a);
		}
		/// <summary>
		/// Adds an ordinate dimension to model space, only when gate 25212 is off.
		/// </summary>
		public static void AddOrdinateDimension5()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(25212))
			{
			}
			else
			{
				Database database = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					OrdinateDimension ordinateDimension = new OrdinateDimension();
					ordinateDimension.SetDatabaseDefaults();
					// UsingXAxis set to true makes this an X-datum ordinate, so the dimension
					// reports the defining point's X coordinate.
					ordinateDimension.UsingXAxis = true;
					ordinateDimension.DefiningPoint = new Point3d(108.61, 83.19, 218.223);
					// The leader runs from the defining point to this end point, where the
					// measurement text is placed.
					ordinateDimension.LeaderEndPoint = new Point3d(35.86, 153.235, 109.114);
					// Database.Dimstyle is the id of the drawing's current dimension style, so the
					// dimension follows whatever style is current.
					ordinateDimension.DimensionStyle = database.Dimstyle;
					blockTableRecord.AppendEntity(ordinateDimension);
					transaction.AddNewlyCreatedDBObject(ordinateDimension, true);
					transaction.Commit();
				}
			}
		}
		/// <summary>
		/// Decodes 16 bytes as UTF-32, which uses four bytes per character, so the result has 16 /
		/// 4 = 4 characters. Bytes for the first two characters are assigned only when gate 25216
		/// is off.
		/// </summary>
		public static string GetUtf32Text4()
		{
			byte[] a = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(25216))
			{
			}
			else
			{
				a = new byte[16];
				a[0] = 16;
				a[1] = 144;
				a[2] = 0;
				a[3] = 0;
				a[4] = 185;
				a[5] = 143;
				a[6] = 0;
				a[7] = 0;
			}
			a[8] = 16;
			a[9] = 110;
			a[10] = 0;
			a[11] = 0;
			a[12] = 216;
			a[13] = 83;
			a[14] = 0;
			a[15] = 0;
			return System.Text.Encoding.UTF32.GetString(a);
		}
		/// <summary>
		/// Decodes 28 bytes with UTF-7. Bytes 0 to 13 are assigned only when gate 25220 is off, and
		/// bytes 14 to 27 on every path.
		/// </summary>
		public static string GetSelectionMessagePrefix()
		{
			byte[] a = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(25220))
			{
			}
			else
			{
				a = new byte[28];
				a[0] = 78;
				a[1] = 117;
				a[2] = 109;
				a[3] = 98;
				a[4] = 101;
				a[5] = 114;
				a[6] = 32;
				a[7] = 111;
				a[8] = 102;
				a[9] = 32;
				a[10] = 111;
				a[11] = 98;
				a[12] = 106;
				a[13] = 101;
			}
			a[14] = 99;
			a[15] = 116;
			a[16] = 115;
			a[17] = 32;
			a[18] = 115;
			a[19] = 101;
			a[20] = 108;
			a[21] = 101;
			a[22] = 99;
			a[23] = 116;
			a[24] = 101;
			a[25] = 100;
			a[26] = 58;
			a[27] = 32;
			return System.Text.Encoding.UTF7.GetString(a);
		}
		/// <summary>
		/// Forwards to AddPolylineToModelSpace3.
		/// </summary>
		public static void RunBatchPlot()
		{
			AddPolylineToModelSpace3();
		}
		/// <summary>
		/// Forwards to AddScaledPolyline.
		/// </summary>
		public static void ExecuteCleanup()
		{
			AddScaledPolyline();
		}
		/// <summary>
		/// Forwards to PurgeNamedLayer, as RunLayerPurge does.
		/// </summary>
		public static void ExecuteLayerCheck()
		{
			PurgeNamedLayer();
		}
		/// <summary>
		/// Decodes a five-byte array with UTF-7; no feature gate applies.
		/// </summary>
		public static string GetMTextTypeName()
		{
			byte[] a = new byte[5];
			a[0] = 77;
			a[1] = 84;
			a[2] = 69;
			a[3] = 88;
			a[4] = 84;
			return System.Text.Encoding.UTF7.GetString(a);
		}
		/// <summary>
		/// Decodes ten bytes with the encoding named by GetCodePage(52), the same lookup
		/// GetEncodedLabel uses.
		/// </summary>
		public static string GetStatusText()
		{
			byte[] a = new byte[10];
			a[0] = 29;
			a[1] = 82;
			a[2] = 203;
			a[3] = 89;
			a[4] = 185;
			a[5] = 143;
			a[6] = 127;
			a[7] = 149;
			a[8] = 58;
			a[9] = 0;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(a);
		}
		/// <summary>
		/// Forwards to PurgeNamedLayer.
		/// </summary>
		public static void RunLayerPurge()
		{
			PurgeNamedLayer();
		}
		/// <summary>
		/// Erases the layer named by GetCodePage(66002), but only when gate 25224 is on, the layer
		/// exists and nothing in the drawing references it.
		/// </summary>
		public static void PurgeLayerIfUnused()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(25224))
			{
				Database database = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
					string name = FeatureFlags2.FeatureGate.GetCodePage(66002);
					if (layerTable.Has(name))
					{
						ObjectIdCollection objectIdCollection = new ObjectIdCollection();
						objectIdCollection.Add(layerTable[name]);
						// Database.Purge removes from the collection every id that is still
						// referenced. If the layer is in use, Count drops to 0 and nothing is
						// erased.
						database.Purge(objectIdCollection);
						if (objectIdCollection.Count > 0)
						{
							LayerTableRecord layerTableRecord = transaction.GetObject(objectIdCollection[0], OpenMode.ForWrite) as LayerTableRecord;
							try
							{
								// Commit follows Erase inside the try block. If Erase throws, the
								// alert is shown and the transaction is disposed uncommitted,
								// which rolls back the erase. When no layer is erased, the
								// transaction also ends without Commit, so nothing changes.
								layerTableRecord.Erase(true);
								transaction.Commit();
							}
							catch (global::System.Exception ex)
							{
								// The alert text is the GetErrorPrefix string followed by the
								// exception's message.
								global::Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetErrorPrefix() + ex.Message);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Decodes four bytes with the encoding named by GetCodePage(52).
		/// </summary>
		public static string GetSeparatorText2()
		{
			byte[] a = new byte[4];
			a[0] = 53;
			a[1] = 0;
			a[2] = 51;
			a[3] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(a);
		}
		/// <summary>
		/// Supplies the prefix placed before exception messages in PurgeLayerIfUnused's alert.
		/// </summary>
		public static string GetErrorPrefix()
		{
			byte[] a = new byte[7];
			a[0] = 69;
			a[1] = 114;
			a[2] = 114;
			a[3] = 111;
			a[4] = 114;
			a[5] = 58;
			a[6] = 10;
			return System.Text.Encoding.UTF7.GetString(a);
		}
		/// <summary>
		/// Adds single-line text from GetLabelText to model space at height 58.61, only when gate
		/// 25228 is off.
		/// </summary>
		public static void AddTextLabelToModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(25228))
			{
			}
			else
			{
				Database database = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					DBText dBText = new DBText();
					dBText.SetDatabaseDefaults();
					dBText.Position = new Point3d(185.221, 168.142, 74.183);
					dBText.Height = 58.61;
					dBText.TextString = GetLabelText();
					blockTableRecord.AppendEntity(dBText);
					transaction.AddNewlyCreatedDBObject(dBText, true);
					transaction.Commit();
				}
			}
		}
		/// <summary>
		/// Forwards to ExecuteStartupTask.
		/// </summary>
		public static void RunAddText()
		{
			ExecuteStartupTask();
		}
		/// <summary>
		/// Follows the same purge-then-erase steps as PurgeLayerIfUnused, under gate 25232. It
		/// differs only in taking the layer name from ReadUtf32Label and the alert prefix from
		/// GetErrorPrefix2.
		/// </summary>
		public static void PurgeLayerWithErase()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(25232))
			{
				Database database = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
					string name = ReadUtf32Label();
					if (layerTable.Has(name))
					{
						ObjectIdCollection objectIdCollection = new ObjectIdCollection();
						objectIdCollection.Add(layerTable[name]);
						database.Purge(objectIdCollection);
						if (objectIdCollection.Count > 0)
						{
							LayerTableRecord layerTableRecord = transaction.GetObject(objectIdCollection[0], OpenMode.ForWrite) as LayerTableRecord;
							try
							{
								layerTableRecord.Erase(true);
								transaction.Commit();
							}
							catch (global::System.Exception ex)
							{
								global::Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetErrorPrefix2() + ex.Message);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Decodes 54 bytes with the encoding named by GetCodePage(52). Bytes 0 to 26 are assigned
		/// only when gate 25236 is off, and bytes 27 to 53 on every path.
		/// </summary>
		public static string GetFontFilePath2()
		{
			byte[] a = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(25236))
			{
			}
			else
			{
				a = new byte[54];
				a[0] = 67;
				a[1] = 0;
				a[2] = 58;
				a[3] = 0;
				a[4] = 47;
				a[5] = 0;
				a[6] = 65;
				a[7] = 0;
				a[8] = 117;
				a[9] = 0;
				a[10] = 116;
				a[11] = 0;
				a[12] = 111;
				a[13] = 0;
				a[14] = 67;
				a[15] = 0;
				a[16] = 65;
				a[17] = 0;
				a[18] = 68;
				a[19] = 0;
				a[20] = 47;
				a[21] = 0;
				a[22] = 70;
				a[23] = 0;
				a[24] = 111;
				a[25] = 0;
				a[26] = 110;
			}
			a[27] = 0;
			a[28] = 116;
			a[29] = 0;
			a[30] = 115;
			a[31] = 0;
			a[32] = 47;
			a[33] = 0;
			a[34] = 105;
			a[35] = 0;
			a[36] = 116;
			a[37] = 0;
			a[38] = 97;
			a[39] = 0;
			a[40] = 108;
			a[41] = 0;
			a[42] = 105;
			a[43] = 0;
			a[44] = 99;
			a[45] = 0;
			a[46] = 46;
			a[47] = 0;
			a[48] = 115;
			a[49] = 0;
			a[50] = 104;
			a[51] = 0;
			a[52] = 120;
			a[53] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(a);
		}
		/// <summary>
		/// Forwards to ApplyStyleFontNames.
		/// </summary>
		public static void RunFontSetup()
		{
			ApplyStyleFontNames();
		}
		/// <summary>
		/// Decodes one byte with the encoding named by GetCodePage(170), the same lookup
		/// GetGreeting uses.
		/// </summary>
		public static string GetSingleDigitText()
		{
			byte[] a = new byte[1];
			a[0] = 53;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(a);
		}
		/// <summary>
		/// Forwards to RunSecondaryDrawing.
		/// </summary>
		public static void RunCleanup3()
		{
			RunSecondaryDrawing();
		}
	}
}
