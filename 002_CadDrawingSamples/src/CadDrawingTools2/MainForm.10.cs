/*
 * Lays out a fixed-size dialog and provides static helpers for it and other callers: methods that
 * turn fixed byte arrays into strings, and routines that add a spline or a polyline to the active
 * drawing's model space. Many members first call FeatureFlags2.FeatureGate.IsEnabled with their
 * own number, and the result decides whether the body runs or, in the text getters, whether the
 * first part of the array is allocated and filled in the branch. The text getters decode with
 * UTF-7, UTF-8, UTF-32 or an encoding whose name FeatureGate.GetCodePage returns. Each drawing
 * routine opens its own transaction on the active document's database and commits it before
 * returning. Several parameterless methods only forward to one other routine.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
namespace CadDrawingTools2
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Creates, positions and wires the dialog's twelve controls, then sets the form's own
		/// properties, all inside one SuspendLayout/ResumeLayout pair; the whole body runs only
		/// when gate 24744 is enabled, so otherwise this method assigns none of the control fields
		/// and later code cannot rely on them being set here.
		/// </summary>
		public void InitializeComponent2()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(24744))
			{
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
				// Suspending layout stops the form from re-laying out after every property
				// assignment below; the pending layout is applied once at the end.
				this.SuspendLayout();
				TitleLabel2.AutoSize = true;
				TitleLabel2.Location = new System.Drawing.Point(60, 118);
				// Every control's Name comes from a GetCodePage lookup with its own number (832,
				// 848, 864 and so on), so names are resolved at run time rather than written as
				// literals.
				TitleLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
				TitleLabel2.Size = new System.Drawing.Size(252, 58);
				TitleLabel2.TabIndex = 241;
				// Each label's Text comes from a helper call at construction time, so the caption
				// is fixed when the dialog is built and is not refreshed later by this method.
				TitleLabel2.Text = ReadCodePageSentence();
				TitleLabel.AutoSize = true;
				TitleLabel.Location = new System.Drawing.Point(94, 12);
				TitleLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(848);
				TitleLabel.Size = new System.Drawing.Size(4, 9);
				TitleLabel.TabIndex = 7;
				TitleLabel.Text = GetUtf7Text3();
				DetailLabel.AutoSize = true;
				DetailLabel.Location = new System.Drawing.Point(188, 115);
				DetailLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
				DetailLabel.Size = new System.Drawing.Size(180, 186);
				DetailLabel.TabIndex = 128;
				DetailLabel.Text = GetEncodedLabel3();
				DescriptionLabel2.AutoSize = true;
				DescriptionLabel2.Location = new System.Drawing.Point(55, 186);
				DescriptionLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
				DescriptionLabel2.Size = new System.Drawing.Size(115, 104);
				DescriptionLabel2.TabIndex = 82;
				DescriptionLabel2.Text = GetUtf7Text2();
				// Text boxes get no AutoSize setting here, unlike the labels, so the Size given
				// below is the one that applies.
				InputTextBox.Location = new System.Drawing.Point(244, 33);
				InputTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
				InputTextBox.Size = new System.Drawing.Size(228, 151);
				InputTextBox.TabIndex = 214;
				InputTextBox.Text = GetNumericCode();
				// TextChanged fires on every edit, including the initial Text assignment above if
				// the handler is attached first; here it is attached after, so setting the default
				// value does not invoke it.
				InputTextBox.TextChanged += new System.EventHandler(ClearErrorsOnTextChanged);
				// Validating fires when focus leaves the box; the handler receives a
				// CancelEventArgs and can keep focus in the box by cancelling.
				InputTextBox.Validating += new System.ComponentModel.CancelEventHandler(OnInputValidating);
				// DropDownList lets the user only pick one of the listed items, never type free
				// text.
				OptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				OptionComboBox.FormattingEnabled = true;
				// Items are added in this order, so the four helper results sit at indexes 0 to 3
				// of the list.
				OptionComboBox.Items.AddRange(new object[] { GetCodePageText2(), DecodeEightByteText(), GetUtf8Label2(), GetUtf8Text() });
				OptionComboBox.Location = new System.Drawing.Point(13, 93);
				OptionComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
				OptionComboBox.Size = new System.Drawing.Size(245, 119);
				OptionComboBox.TabIndex = 191;
				DescriptionLabel.AutoSize = true;
				DescriptionLabel.Location = new System.Drawing.Point(52, 247);
				DescriptionLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
				DescriptionLabel.Size = new System.Drawing.Size(118, 204);
				DescriptionLabel.TabIndex = 26;
				DescriptionLabel.Text = BuildUtf32Code();
				ConfirmButton.Location = new System.Drawing.Point(59, 97);
				ConfirmButton.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
				ConfirmButton.Size = new System.Drawing.Size(194, 155);
				ConfirmButton.TabIndex = 190;
				ConfirmButton.Text = DecodeUtf7Four();
				ConfirmButton.UseVisualStyleBackColor = true;
				// Because the form's AcceptButton is also set to this button further down,
				// pressing Enter in the dialog raises this same Click handler.
				ConfirmButton.Click += new System.EventHandler(OnConfirmClick);
				HelpLinkLabel.AutoSize = true;
				HelpLinkLabel.Location = new System.Drawing.Point(35, 155);
				HelpLinkLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1164);
				HelpLinkLabel.Size = new System.Drawing.Size(107, 213);
				HelpLinkLabel.TabIndex = 121;
				// TabStop true lets keyboard users reach the link with Tab, in the order given by
				// its TabIndex of 121.
				HelpLinkLabel.TabStop = true;
				HelpLinkLabel.Text = GetAnsiText();
				HelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(HandleLinkClicked);
				ValueTextBox.Location = new System.Drawing.Point(200, 173);
				ValueTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
				ValueTextBox.Size = new System.Drawing.Size(67, 89);
				ValueTextBox.TabIndex = 35;
				ValueTextBox.Text = GetNumericCode2();
				ValueTextBox.TextChanged += new System.EventHandler(OnFormShown);
				ValueTextBox.Validating += new System.ComponentModel.CancelEventHandler(OnValueTextBoxValidating);
				NameTextBox.Location = new System.Drawing.Point(116, 46);
				NameTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
				NameTextBox.Size = new System.Drawing.Size(162, 27);
				NameTextBox.TabIndex = 145;
				// Unlike the other boxes, this default text comes straight from a GetCodePage
				// lookup instead of a helper method.
				NameTextBox.Text = FeatureFlags2.FeatureGate.GetCodePage(66020);
				NameTextBox.TextChanged += new System.EventHandler(OnSettingsChanged2);
				NameTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateNameValue);
				CodeTextBox.Location = new System.Drawing.Point(100, 75);
				CodeTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
				CodeTextBox.Size = new System.Drawing.Size(82, 175);
				CodeTextBox.TabIndex = 15;
				CodeTextBox.Text = DecodeUtf8Digits();
				CodeTextBox.TextChanged += new System.EventHandler(HandleCloseClick);
				CodeTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateRadiusNotZero);
				// Pressing Enter anywhere on the form clicks ConfirmButton.
				this.AcceptButton = ConfirmButton;
				// Font-based auto scaling treats the layout as designed for a 6 by 12 font cell,
				// and rescales control positions and sizes when the actual font differs.
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(315, 137);
				// The order of Controls.Add sets z-order: the first control added ends up in front
				// if controls overlap; tab order is driven by TabIndex, not by this order.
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
				// FixedDialog with both the maximize and minimize boxes off keeps the window at
				// its ClientSize of 315 by 135, not resizable by dragging.
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = GetEncodedLabel();
				// FormClosing and Load are wired last, after all controls exist, so their handlers
				// can rely on the controls having been created.
				this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(HandleFormClosing);
				this.Load += new System.EventHandler(OnFormLoad);
				// ResumeLayout(false) re-enables layout without running it immediately; the
				// following PerformLayout then lays out all controls in a single pass.
				this.ResumeLayout(false);
				this.PerformLayout();
			}
		}
		/// <summary>
		/// Builds a fresh four-byte array on every call and decodes it with UTF-7; no gate is
		/// consulted, so the result is the same each time.
		/// </summary>
		public static string GetTextKeyword()
		{
			byte[] bytes = new byte[4];
			bytes[0] = 84;
			bytes[1] = 69;
			bytes[2] = 88;
			bytes[3] = 84;
			return System.Text.Encoding.UTF7.GetString(bytes);
		}
		/// <summary>
		/// Decodes twenty bytes with Encoding.UTF32, which reads little-endian four-byte units, so
		/// the result has five characters.
		/// </summary>
		public static string GetUtf32Value()
		{
			byte[] bytes = default;
			// When gate 24748 is off, the branch allocates the array and fills positions 0 to 9;
			// positions 10 to 19 are written below in either case.
			if (FeatureFlags2.FeatureGate.IsEnabled(24748))
			{
			}
			else
			{
				bytes = new byte[20];
				bytes[0] = 203;
				bytes[1] = 101;
				bytes[2] = 0;
				bytes[3] = 0;
				bytes[4] = 108;
				bytes[5] = 143;
				bytes[6] = 0;
				bytes[7] = 0;
				bytes[8] = 210;
				bytes[9] = 137;
			}
			// The tail from index 10 onward is written after the branch, so the full twenty bytes
			// are only present once both parts have run.
			bytes[10] = 0;
			bytes[11] = 0;
			bytes[12] = 166;
			bytes[13] = 94;
			bytes[14] = 0;
			bytes[15] = 0;
			bytes[16] = 58;
			bytes[17] = 0;
			bytes[18] = 0;
			bytes[19] = 0;
			return System.Text.Encoding.UTF32.GetString(bytes);
		}
		/// <summary>
		/// Two bytes decoded with UTF-7, with no gate check.
		/// </summary>
		public static string GetShortCodeText()
		{
			byte[] bytes = new byte[2];
			bytes[0] = 50;
			bytes[1] = 56;
			return System.Text.Encoding.UTF7.GetString(bytes);
		}
		/// <summary>
		/// Thirty bytes decoded with the encoding whose name GetCodePage(170) returns; GetEncoding
		/// throws if that name is not a known encoding.
		/// </summary>
		public static string GetSelectionErrorMessage()
		{
			byte[] bytes = default;
			// With gate 24752 off, the branch allocates the array and writes indexes 0 to 14;
			// indexes 15 to 29 follow below.
			if (FeatureFlags2.FeatureGate.IsEnabled(24752))
			{
			}
			else
			{
				bytes = new byte[30];
				bytes[0] = 78;
				bytes[1] = 117;
				bytes[2] = 109;
				bytes[3] = 98;
				bytes[4] = 101;
				bytes[5] = 114;
				bytes[6] = 32;
				bytes[7] = 111;
				bytes[8] = 102;
				bytes[9] = 32;
				bytes[10] = 111;
				bytes[11] = 98;
				bytes[12] = 106;
				bytes[13] = 101;
				bytes[14] = 99;
			}
			bytes[15] = 116;
			bytes[16] = 115;
			bytes[17] = 32;
			bytes[18] = 115;
			bytes[19] = 101;
			bytes[20] = 108;
			bytes[21] = 101;
			bytes[22] = 99;
			bytes[23] = 116;
			bytes[24] = 101;
			bytes[25] = 100;
			bytes[26] = 58;
			bytes[27] = 32;
			bytes[28] = 55;
			bytes[29] = 51;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}
		/// <summary>
		/// Adds one spline to model space when gate 24756 is enabled; otherwise it does nothing. It
		/// needs an open active document, because it reads the database from MdiActiveDocument.
		/// </summary>
		public static void AddSplineToModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(24756))
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				// Disposing the transaction without reaching Commit discards every change made
				// inside it, so an exception anywhere below leaves the drawing untouched.
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					// The block table is only looked up, so read access is enough; model space is
					// opened for write because an entity is appended to it.
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
					Autodesk.AutoCAD.Geometry.Point3dCollection fitPoints = new Autodesk.AutoCAD.Geometry.Point3dCollection();
					fitPoints.Add(new Autodesk.AutoCAD.Geometry.Point3d(147.59, 173.36, 51.9));
					fitPoints.Add(new Autodesk.AutoCAD.Geometry.Point3d(14.36, 227.113, 103.45));
					fitPoints.Add(new Autodesk.AutoCAD.Geometry.Point3d(72.24, 122.78, 11.209));
					Autodesk.AutoCAD.Geometry.Vector3d startTangent = new Autodesk.AutoCAD.Geometry.Vector3d(85.102, 51.241, 144.207);
					Autodesk.AutoCAD.Geometry.Vector3d endTangent = new Autodesk.AutoCAD.Geometry.Vector3d(184.132, 167.117, 27.24);
					// Fit points plus start and end tangents define the curve; the last two
					// arguments are the order (12) and the fit tolerance (161.127).
					Autodesk.AutoCAD.DatabaseServices.Spline spline = new Autodesk.AutoCAD.DatabaseServices.Spline(fitPoints, startTangent, endTangent, 12, 161.127);
					// Applies the database's current defaults, such as layer, color and linetype,
					// before the spline is added.
					spline.SetDatabaseDefaults();
					// Overwrites control point 0, the first control point of the curve computed
					// from the fit data.
					spline.SetControlPointAt(0, new Autodesk.AutoCAD.Geometry.Point3d(121.178, 143.48, 129.61));
					modelSpace.AppendEntity(spline);
					// Registering the new object with the transaction makes it commit or abort
					// together with the transaction.
					transaction.AddNewlyCreatedDBObject(spline, true);
					transaction.Commit();
				}
			}
		}
		/// <summary>
		/// Only forwards to DrawSpline.
		/// </summary>
		public static void RunSplineSample()
		{
			DrawSpline();
		}
		/// <summary>
		/// Twelve bytes decoded as UTF-8; with gate 24760 off, the branch allocates the array and
		/// fills indexes 0 to 5, and indexes 6 to 11 are written after it.
		/// </summary>
		public static string GetUtf8Caption3()
		{
			byte[] bytes = default;
			if (FeatureFlags2.FeatureGate.IsEnabled(24760))
			{
			}
			else
			{
				bytes = new byte[12];
				bytes[0] = 233;
				bytes[1] = 128;
				bytes[2] = 144;
				bytes[3] = 232;
				bytes[4] = 190;
				bytes[5] = 185;
			}
			bytes[6] = 233;
			bytes[7] = 154;
			bytes[8] = 143;
			bytes[9] = 230;
			bytes[10] = 156;
			bytes[11] = 186;
			return System.Text.Encoding.UTF8.GetString(bytes);
		}
		/// <summary>
		/// Only forwards to RunSync.
		/// </summary>
		public static void RunPolylineSample()
		{
			RunSync();
		}
		/// <summary>
		/// Does the same as RunSplineSample: one call to DrawSpline.
		/// </summary>
		public static void RunSecondaryDrawing()
		{
			DrawSpline();
		}
		/// <summary>
		/// Four bytes decoded with the encoding named by GetCodePage(52), the same lookup used by
		/// the next method and by GetSelectionCountMessage and GetUnicodeTypeName.
		/// </summary>
		public static string GetUnicodeSymbolText()
		{
			byte[] bytes = new byte[4];
			bytes[0] = 62; bytes[1] = 0; bytes[2] = 61; bytes[3] = 0;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		/// <summary>
		/// Six bytes decoded with the GetCodePage(52) encoding, with no gate.
		/// </summary>
		public static string GetNameSuffix()
		{
			byte[] bytes = new byte[6];
			bytes[0] = 112; bytes[1] = 101; bytes[2] = 238; bytes[3] = 118; bytes[4] = 58; bytes[5] = 0;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		/// <summary>
		/// Sixty-two bytes decoded with the GetCodePage(52) encoding; with gate 24764 off, the
		/// branch allocates the array and fills indexes 0 to 30, and indexes 31 to 61 follow.
		/// </summary>
		public static string GetSelectionCountMessage()
		{
			byte[] bytes = default;
			if (FeatureFlags2.FeatureGate.IsEnabled(24764))
			{
			}
			else
			{
				bytes = new byte[62];
				bytes[0] = 78; bytes[1] = 0; bytes[2] = 117; bytes[3] = 0; bytes[4] = 109; bytes[5] = 0; bytes[6] = 98; bytes[7] = 0; bytes[8] = 101; bytes[9] = 0; bytes[10] = 114; bytes[11] = 0; bytes[12] = 32; bytes[13] = 0; bytes[14] = 111; bytes[15] = 0; bytes[16] = 102; bytes[17] = 0; bytes[18] = 32; bytes[19] = 0; bytes[20] = 111; bytes[21] = 0; bytes[22] = 98; bytes[23] = 0; bytes[24] = 106; bytes[25] = 0; bytes[26] = 101; bytes[27] = 0; bytes[28] = 99; bytes[29] = 0; bytes[30] = 116;
			}
			bytes[31] = 0; bytes[32] = 115; bytes[33] = 0; bytes[34] = 32; bytes[35] = 0; bytes[36] = 115; bytes[37] = 0; bytes[38] = 101; bytes[39] = 0; bytes[40] = 108; bytes[41] = 0; bytes[42] = 101; bytes[43] = 0; bytes[44] = 99; bytes[45] = 0; bytes[46] = 116; bytes[47] = 0; bytes[48] = 101; bytes[49] = 0; bytes[50] = 100; bytes[51] = 0; bytes[52] = 58; bytes[53] = 0; bytes[54] = 32; bytes[55] = 0; bytes[56] = 49; bytes[57] = 0; bytes[58] = 57; bytes[59] = 0; bytes[60] = 52; bytes[61] = 0;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		/// <summary>
		/// Unlike AddSplineToModelSpace, the drawing runs only when gate 24768 is disabled; it
		/// builds a five-vertex polyline, appends it, then edits it further before committing.
		/// </summary>
		public static void AddPolylineToModelSpace3()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(24768))
			{
			}
			else
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
					Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
					polyline.SetDatabaseDefaults();
					// AddVertexAt takes index, position, bulge, start width and end width, so
					// vertex 0 gets bulge 184.235 and widths 39.67 to 211.185.
					polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(92.118, 237.25), 184.235, 39.67, 211.185);
					polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(37.19, 214.1), 77.65, 94.222, 67.116);
					polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(25.98, 10.79), 57.41, 91.237, 167.82);
					polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(70.231, 186.166), 206.141, 108.218, 56.7);
					polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(124.192, 46.17), 117.15, 31.58, 255.2);
					// Edits made after AppendEntity and AddNewlyCreatedDBObject are still saved,
					// because the polyline stays open for write in this transaction until Commit.
					modelSpace.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					// Replaces vertex 3's bulge of 206.141; a negative bulge turns the segment
					// from vertex 3 to vertex 4 into a clockwise arc.
					polyline.SetBulgeAt(3, -129.93);
					// Index 5 is one past the last vertex, so this appends a sixth vertex; once
					// Closed is set, the closing segment runs from vertex 5 back to vertex 0.
					polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(16.105, 178.254), 231.23, 19.61, 197.204);
					// These widths replace the 31.58 and 255.2 given to vertex 4 when it was
					// added.
					polyline.SetStartWidthAt(4, 169.167);
					polyline.SetEndWidthAt(4, 209.114);
					polyline.Closed = true;
					transaction.Commit();
				}
			}
		}
		/// <summary>
		/// Seven bytes decoded with UTF-7, with no gate.
		/// </summary>
		public static string GetDecoratorText()
		{
			byte[] bytes = new byte[7];
			bytes[0] = 43; bytes[1] = 65; bytes[2] = 68; bytes[3] = 119; bytes[4] = 45; bytes[5] = 111; bytes[6] = 114;
			return System.Text.Encoding.UTF7.GetString(bytes);
		}
		/// <summary>
		/// Runs only when gate 24772 is enabled; it builds a closed six-vertex polyline, scales it,
		/// and only then adds it to model space.
		/// </summary>
		public static void AddScaledPolyline()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(24772))
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
					Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
					polyline.SetDatabaseDefaults();
					polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(250.103, 25.77), 233.13, 107.26, 143.242);
					polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(7.84, 86.61), 71.253, 154.172, 234.25);
					polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(65.212, 254.206), 192.251, 152.115, 83.9);
					polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(151.169, 195.26), 160.7, 37.96, 10.2);
					polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(54.227, 229.169), 70.2, 5.184, 160.115);
					polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(78.38, 68.79), 27.76, 111.129, 28.16);
					polyline.Closed = true;
					// Uniform scaling by 163.238 about the given point maps each coordinate as
					// centre plus factor times offset; for vertex 0, x becomes 189.172 + (250.103
					// - 189.172) * 163.238, about 10135.43.
					polyline.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(163.238, new Autodesk.AutoCAD.Geometry.Point3d(189.172, 121.46, 94.85)));
					// The transform is applied before the entity is appended, so the database only
					// ever receives the scaled geometry.
					modelSpace.AppendEntity(polyline);
					transaction.AddNewlyCreatedDBObject(polyline, true);
					transaction.Commit();
				}
			}
		}
		/// <summary>
		/// Only forwards to DrawPolyline.
		/// </summary>
		public static void RunClosedPolylineSample()
		{
			DrawPolyline();
		}
		/// <summary>
		/// An instance method, unlike the static wrappers around it; it also just calls DrawSpline.
		/// </summary>
		public void RunDrawingSequence()
		{
			DrawSpline();
		}
		/// <summary>
		/// Runs AddSplineToModelSpace, so nothing is drawn unless gate 24756 is enabled.
		/// </summary>
		public static void ExecuteStartupTask()
		{
			AddSplineToModelSpace();
		}
		/// <summary>
		/// Ten bytes decoded with the GetCodePage(52) encoding.
		/// </summary>
		public static string GetUnicodeTypeName()
		{
			byte[] bytes = new byte[10];
			bytes[0] = 77; bytes[1] = 0; bytes[2] = 84; bytes[3] = 0; bytes[4] = 69; bytes[5] = 0; bytes[6] = 88; bytes[7] = 0; bytes[8] = 84; bytes[9] = 0;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		/// <summary>
		/// Only forwards to RunPolylineSetup2.
		/// </summary>
		public static void RunCleanupTask()
		{
			RunPolylineSetup2();
		}
		/// <summary>
		/// Twenty-nine bytes decoded with UTF-7; with gate 24776 off, the branch allocates the
		/// array and fills indexes 0 to 14, and indexes 15 to 28 follow.
		/// </summary>
		public static string GetObjectsSelectedMessage()
		{
			byte[] bytes = default;
			if (FeatureFlags2.FeatureGate.IsEnabled(24776))
			{
			}
			else
			{
				bytes = new byte[29];
				bytes[0] = 78; bytes[1] = 117; bytes[2] = 109; bytes[3] = 98; bytes[4] = 101; bytes[5] = 114; bytes[6] = 32; bytes[7] = 111; bytes[8] = 102; bytes[9] = 32; bytes[10] = 111; bytes[11] = 98; bytes[12] = 106; bytes[13] = 101; bytes[14] = 99;
			}
			bytes[15] = 116; bytes[16] = 115; bytes[17] = 32; bytes[18] = 115; bytes[19] = 101; bytes[20] = 108; bytes[21] = 101; bytes[22] = 99; bytes[23] = 116; bytes[24] = 101; bytes[25] = 100; bytes[26] = 58; bytes[27] = 32; bytes[28] = 48;
			return System.Text.Encoding.UTF7.GetString(bytes);
		}
		/// <summary>
		/// Twenty-nine bytes decoded with the GetCodePage(170) encoding; with gate 24780 off, the
		/// branch allocates the array and fills indexes 0 to 14, and the rest are written after it.
		/// </summary>
		public static string GetHomepageUrl()
		{
			byte[] bytes = default;
			if (FeatureFlags2.FeatureGate.IsEnabled(24780))
			{
			}
			else
			{
				bytes = new byte[29];
				bytes[0] = 104; bytes[1] = 116; bytes[2] = 116; bytes[3] = 112; bytes[4] = 58; bytes[5] = 47; bytes[6] = 47; bytes[7] = 119; bytes[8] = 119; bytes[9] = 119; bytes[10] = 46; bytes[11] = 99; bytes[12] = 97; bytes[13] = 100; bytes[14] = 118;
			}
			bytes[15] = 101; bytes[16] = 110; bytes[17] = 100; bytes[18] = 111; bytes[19] = 114; bytes[20] = 46; bytes[21] = 101; bytes[22] = 120; bytes[23] = 97; bytes[24] = 109; bytes[25] = 112; bytes[26] = 108; bytes[27] = 101; bytes[28] = 47;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}
		/// <summary>
		/// Only forwards to RunPurgeLayerAction.
		/// </summary>
		public static void RunHomepageTask()
		{
			RunPurgeLayerAction();
		}
		/// <summary>
		/// Same steps as AddSplineToModelSpace, but it runs only when gate 24784 is disabled and
		/// uses order 4 with fit tolerance 150.77; control point 0 is again overwritten before the
		/// spline is appended and committed.
		/// </summary>
		public static void AddSplineWithControlPoint()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(24784))
			{
			}
			else
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = (Autodesk.AutoCAD.DatabaseServices.BlockTable)transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = (Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
					Autodesk.AutoCAD.Geometry.Point3dCollection fitPoints = new Autodesk.AutoCAD.Geometry.Point3dCollection();
					fitPoints.Add(new Autodesk.AutoCAD.Geometry.Point3d(188.162, 246.221, 183.102));
					fitPoints.Add(new Autodesk.AutoCAD.Geometry.Point3d(129.19, 129.56, 153.19));
					fitPoints.Add(new Autodesk.AutoCAD.Geometry.Point3d(117.191, 131.152, 34.61));
					Autodesk.AutoCAD.Geometry.Vector3d startTangent = new Autodesk.AutoCAD.Geometry.Vector3d(122.153, 215.27, 78.112);
					Autodesk.AutoCAD.Geometry.Vector3d endTangent = new Autodesk.AutoCAD.Geometry.Vector3d(26.171, 121.69, 192.204);
					Autodesk.AutoCAD.DatabaseServices.Spline spline = new Autodesk.AutoCAD.DatabaseServices.Spline(fitPoints, startTangent, endTangent, 4, 150.77);
					spline.SetDatabaseDefaults();
					spline.SetControlPointAt(0, new Autodesk.AutoCAD.Geometry.Point3d(18.187, 179.12, 251.102));
					modelSpace.AppendEntity(spline);
					transaction.AddNewlyCreatedDBObject(spline, true);
					transaction.Commit();
				}
			}
		}
	}
}
