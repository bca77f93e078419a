/*
 * Defines static AutoCAD actions and a dialog layout as part of the MainForm class. Most actions
 * share one pattern on the active document's database: start a transaction, open the block table
 * for read and model space for write, then build an entity, apply database defaults, append it,
 * register it with the transaction and commit. Each action first checks
 * FeatureFlags2.FeatureGate.IsEnabled with its own id. Some return when the gate is on and others
 * return when it is off. Small helpers decode fixed byte arrays into strings for the selection
 * filter, dialog captions and alerts. Several Run* methods only forward to other actions.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadDrawingTools2
{
	public partial class MainForm : Form
	{

		/// <summary>
		/// Returns at once when gate 24548 is enabled; otherwise prompts for a filtered selection
		/// and reports either the number of objects picked or a fallback message.
		/// </summary>
		public static void SelectAndCountEntities()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(24548))
			{
				return;
			}

			Editor ceditor = Application.DocumentManager.MdiActiveDocument.Editor;
			TypedValue[] tpval = new TypedValue[4];
			// Group code -4 marks a filter operator and group code 0 matches an entity type name,
			// so the two type entries sit inside the operator pair opened here and closed by
			// GetBinaryEndText.
			tpval[0] = new TypedValue(-4, GetFilterOperatorText());
			tpval[1] = new TypedValue(0, GetLayerFilterText());
			tpval[2] = new TypedValue(0, BuildUtf32Name());
			tpval[3] = new TypedValue(-4, GetBinaryEndText());

			// Every entry of the TypedValue array goes into the filter; the two entity types
			// between the operators let an object of either type through.
			SelectionFilter sfil = new SelectionFilter(tpval);

            //Selection of the necessary objects
			PromptSelectionResult pselres = ceditor.GetSelection(sfil);
			// Any status other than OK, such as a cancelled or empty pick, takes the else branch,
			// so the count is shown only for a real selection.
			if (pselres.Status == PromptStatus.OK)
			{
				SelectionSet sset = pselres.Value;
				// For example, picking three matching objects shows the prefix text followed by
				// "3".
				Application.ShowAlertDialog(GetSelectionCountPrefix() + sset.Count.ToString());
			}
			else
			{
				Application.ShowAlertDialog(GetObjectsSelectedMessage());
			}
		}
		/// <summary>
		/// Decodes eight fixed bytes with the encoding named by GetCodePage(52); the result is one
		/// of the OptionComboBox items.
		/// </summary>
		public static string DecodeEightByteText() {
			byte[] b = new byte[8];
			b[0] = 16;
			b[1] = 144;
			b[2] = 185;
			b[3] = 143;
			b[4] = 16;
			b[5] = 110;
			b[6] = 216;
			b[7] = 83;
			// Encoding.GetEncoding throws ArgumentException when the name it gets is not a known
			// encoding.
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b);
		}
		public static void RunAddCircleAction()
		{
			AddCircle();
		}

		/// <summary>
		/// Unlike most actions here, this runs only when gate 24552 is enabled; it adds one circle
		/// of radius 36.54 to model space.
		/// </summary>
		public static void AddCircleToModelSpace()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(24552))
			{
				return;
			}

			Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

			using(Transaction trans = acCurDb.TransactionManager.StartTransaction())
			{

				BlockTable btab = (BlockTable)trans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead);
				// Model space must be opened ForWrite, because AppendEntity needs a record that is
				// open for write.
				BlockTableRecord brec = (BlockTableRecord)trans.GetObject(btab[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

				Circle circle = new Circle();

				// Defaults are applied before Center and Radius, so layer, color and linetype come
				// from the database while the geometry set afterwards stays in place.
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(181.32, 66.132, 92.168);
				circle.Radius = 36.54;
				

				// AppendEntity places the circle in model space, and AddNewlyCreatedDBObject hands
				// it to the transaction. If an exception occurs before Commit, disposing the
				// transaction aborts both steps.
				brec.AppendEntity(circle);
				trans.AddNewlyCreatedDBObject(circle, true);
				trans.Commit();
			}
		}

		public static void RunFirstDrawingCommand()
		{
			AddPolylineWithAlert2();
		}

		public static void RunSecondDrawingCommand()
		{
			AddSecondLineToModelSpace();
		}

		public static void RunThirdDrawingCommand()
		{
			AddHatchedArcLine();
		}
		/// <summary>
		/// Not gated. Restores the layer state whose name GetCodePage(66005) returns, but only its
		/// color and linetype settings. The HasLayerState check makes a missing state a no-op
		/// instead of a failed restore.
		/// </summary>
		public static void RestoreNamedLayerState2()
		{
			LayerStateManager layMan = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			string layerStateName = FeatureFlags2.FeatureGate.GetCodePage(66005);
			if (layMan.HasLayerState(layerStateName))
			{
				layMan.RestoreLayerState(layerStateName, ObjectId.Null, 66, LayerStateMasks.Color | LayerStateMasks.LineType);
			}
		}

		/// <summary>
		/// Returns when gate 24556 is enabled; otherwise adds one line between two fixed 3D points,
		/// regenerates the view and shows an alert.
		/// </summary>
		public static void AddLineToModelSpace() 
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(24556))
			{
				return;
			}
			Document acDoc = Application.DocumentManager.MdiActiveDocument;
  
			Database acCurDb = acDoc.Database;
 
			using(Transaction trans = acCurDb.TransactionManager.StartTransaction())
			{
   
				BlockTable btab = (BlockTable)trans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead);
				BlockTableRecord brec = (BlockTableRecord)trans.GetObject(
					btab[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
				Line line = new Line(
					new Point3d(247.21, 154.138, 27.107), 
					new Point3d(30.47, 2.1, 6.61));

				line.SetDatabaseDefaults();

				brec.AppendEntity(line);
				trans.AddNewlyCreatedDBObject(line, true);

				// Regen and the alert run before Commit. Because the alert dialog is modal, the
				// line is committed only after the user dismisses it.
				acDoc.Editor.Regen();

				Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(66008));
				trans.Commit();
			}
		}

		/// <summary>
		/// Decodes four fixed bytes with the same encoding lookup as DecodeEightByteText.
		/// </summary>
		public static string DecodeFourByteText() {
			byte[] b = new byte[4];
			b[0] = 50;
			b[1] = 0;
			b[2] = 52;
			b[3] = 0;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b);
		}

		/// <summary>
		/// Decodes three fixed bytes as UTF-7 rather than through GetCodePage.
		/// </summary>
		public static string GetAbcUtf7Text() {
			byte[] b = new byte[3];
			b[0] = 65;
			b[1] = 66;
			b[2] = 67;
			return System.Text.Encoding.UTF7.GetString(b);
		}

		/// <summary>
		/// Runs only when gate 24560 is enabled; it erases the layer named by BuildAbcTextUtf8 if
		/// the database reports that the layer can be purged.
		/// </summary>
		public static void PurgeUnusedLayer()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(24560))
			{
				return;
			}

			Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

			using(Transaction trans = acCurDb.TransactionManager.StartTransaction())
			{

				LayerTable ltab = (LayerTable)trans.GetObject(acCurDb.LayerTableId, OpenMode.ForRead);

				string layerName = BuildAbcTextUtf8();
				if(ltab.Has(layerName))
				{
					ObjectIdCollection layerSet = new ObjectIdCollection();
					layerSet.Add(ltab[layerName]);
					// Database.Purge removes from the collection every id that is still
					// referenced. An empty collection afterwards means the layer is in use, and
					// then nothing is erased or committed.
					acCurDb.Purge(layerSet);

					if(layerSet.Count > 0)
					{
						LayerTableRecord ltrec = (LayerTableRecord)trans.GetObject(layerSet[0], OpenMode.ForWrite);
						
						try
						{
							// Erase(true) marks the record as erased, and Commit makes that final.
							ltrec.Erase(true);
							trans.Commit();
						}
						catch(Exception ex)
						{
							// The catch branch does not commit, so the transaction is aborted when
							// the using block disposes it and the layer stays in place.
							Application.ShowAlertDialog(GetErrorPrefix() + ex.Message);
						}
					}
				}
			}
		}

		/// <summary>
		/// Does the same as RunLayerAction: both forward to PurgeNamedLayer.
		/// </summary>
		public static void RunPurgeLayerAction()
		{
			PurgeNamedLayer();
		}

		/// <summary>
		/// Returns when gate 24564 is enabled; otherwise adds an ordinate dimension that uses the
		/// database's current dimension style.
		/// </summary>
		public static void AddOrdinateDimensionToModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(24564))
			{
				return;
			}

			Document acDoc = Application.DocumentManager.MdiActiveDocument;
			Database acCurDb = acDoc.Database;

			using (Transaction trans = acCurDb.TransactionManager.StartTransaction())
			{
				BlockTable btab = (BlockTable)trans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead);
				BlockTableRecord brec = (BlockTableRecord)trans.GetObject(btab[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
				OrdinateDimension dim = new OrdinateDimension();

				dim.SetDatabaseDefaults();
				// With UsingXAxis true the dimension measures the X ordinate of DefiningPoint
				// (5,5,0). The leader runs 5 units along X to (10,5,0).
				dim.UsingXAxis = true;
				dim.DefiningPoint = new Point3d(5, 5, 0);
				dim.LeaderEndPoint = new Point3d(10, 5, 0);
				dim.DimensionStyle = acCurDb.Dimstyle;
				
				brec.AppendEntity(dim);
				trans.AddNewlyCreatedDBObject(dim, true);
				trans.Commit();
			}
		}
		/// <summary>
		/// Same steps as AddLineToModelSpace with other endpoints and gate 24568, including the
		/// modal alert before Commit; RunSecondDrawingCommand calls it.
		/// </summary>
		public static void AddSecondLineToModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(24568))
			{
				return;
			}

			Document acDoc = Application.DocumentManager.MdiActiveDocument;
			Database acCurDb = acDoc.Database;

			using(Transaction trans = acCurDb.TransactionManager.StartTransaction())
			{

				BlockTable btab = (BlockTable)trans.GetObject(
					acCurDb.BlockTableId, OpenMode.ForRead);

				BlockTableRecord brec = (BlockTableRecord)trans.GetObject(
					btab[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

				Line line = new Line(
					new Point3d(74.209, 67.159, 173.214), 
					new Point3d(12.143, 48.237, 245.225));
					
				line.SetDatabaseDefaults();

				brec.AppendEntity(line);
				trans.AddNewlyCreatedDBObject(line, true);

				acDoc.Editor.Regen();

				Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(66008));
				trans.Commit();
			}
		}

		/// <summary>
		/// Runs only when gate 24572 is enabled; it adds a spline fitted through three points with
		/// fixed start and end tangents.
		/// </summary>
		public static void AddSplineToModelSpace3()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(24572))
			{
				return;
			}

			Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

			using(Transaction trans = acCurDb.TransactionManager.StartTransaction())
			{

				BlockTable btab = (BlockTable)trans.GetObject(
					acCurDb.BlockTableId, OpenMode.ForRead);

				BlockTableRecord brec = (BlockTableRecord)trans.GetObject(
					btab[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

				Point3dCollection vertices = new Point3dCollection();

				vertices.Add(new Point3d(245.77, 68.62, 96.183));
				vertices.Add(new Point3d(205.81, 154.193, 110.196));
				vertices.Add(new Point3d(94.162, 68.161, 170.222));

				Vector3d vec1 = new Vector3d(108.174, 98.152, 9.243);
				Vector3d vec2 = new Vector3d(101.197, 174.25, 119.199);

				// The arguments are the fit points, start tangent, end tangent, order 4 (cubic)
				// and fit tolerance 219.8.
				Spline sp = new Spline(vertices, vec1, vec2, 4, 219.8);

				sp.SetDatabaseDefaults();
				// Moves the first control point after the spline is built from its fit data, so
				// the stored shape differs from the fitted one.
				sp.SetControlPointAt(0, new Point3d(113.229, 173.83, 111.1));
				brec.AppendEntity(sp);
				trans.AddNewlyCreatedDBObject(sp, true);
				trans.Commit();
			}
		}
		/// <summary>
		/// Builds the dialog's labels, text boxes, combo box, button and link label only when gate
		/// 24576 is enabled; when it is off, no control is created. The control names come from
		/// GetCodePage and the captions come from the decoding helpers.
		/// </summary>
		public void InitializeComponent5()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(24576))
			{
				TitleLabel2 = new Label();
				TitleLabel = new Label();
				DetailLabel = new Label();
				DescriptionLabel2 = new Label();
				InputTextBox = new TextBox();
				OptionComboBox = new ComboBox();
				DescriptionLabel = new Label();
				ConfirmButton = new Button();
				HelpLinkLabel = new LinkLabel();
				ValueTextBox = new TextBox();
				NameTextBox = new TextBox();
				CodeTextBox = new TextBox();
				// SuspendLayout defers layout while the positions and sizes are set;
				// ResumeLayout(false) and PerformLayout at the end apply them in one pass.
				SuspendLayout();
				TitleLabel2.AutoSize = true;
				TitleLabel2.Location = new System.Drawing.Point(46, 92);
				TitleLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
				TitleLabel2.Size = new System.Drawing.Size(213, 62);
				TitleLabel2.TabIndex = 42;
				TitleLabel2.Text = GetPromptLabelText();
				TitleLabel.AutoSize = true;
				TitleLabel.Location = new System.Drawing.Point(211, 252);
				TitleLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(848);
				TitleLabel.Size = new System.Drawing.Size(51, 29);
				TitleLabel.TabIndex = 61;
				TitleLabel.Text = GetUtf7Text3();
				DetailLabel.AutoSize = true;
				DetailLabel.Location = new System.Drawing.Point(156, 176);
				DetailLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
				DetailLabel.Size = new System.Drawing.Size(1, 204);
				DetailLabel.TabIndex = 37;
				DetailLabel.Text = GetUtf8Label5();
				DescriptionLabel2.AutoSize = true;
				DescriptionLabel2.Location = new System.Drawing.Point(251, 22);
				DescriptionLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
				DescriptionLabel2.Size = new System.Drawing.Size(209, 43);
				DescriptionLabel2.TabIndex = 135;
				DescriptionLabel2.Text = GetUtf7Text2();
				InputTextBox.Location = new System.Drawing.Point(93, 188);
				InputTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
				InputTextBox.Size = new System.Drawing.Size(203, 234);
				InputTextBox.TabIndex = 192;
				InputTextBox.Text = GetNumberText();
				// Each text box gets a TextChanged handler and a Validating handler. Validating
				// can cancel focus changes through its CancelEventArgs.
				InputTextBox.TextChanged += new System.EventHandler(ClearErrorsOnTextChanged);
				InputTextBox.Validating += new System.ComponentModel.CancelEventHandler(OnInputValidating);
				// DropDownList lets the user pick only the four items added below and not type
				// free text.
				OptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				OptionComboBox.FormattingEnabled = true;
				OptionComboBox.Items.AddRange(new object[] { GetCodePageText2(), DecodeEightByteText(), GetShortTextValue(), GetUtf8Text() });
				OptionComboBox.Location = new System.Drawing.Point(17, 110);
				OptionComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
				OptionComboBox.Size = new System.Drawing.Size(85, 39);
				OptionComboBox.TabIndex = 97;
				DescriptionLabel.AutoSize = true;
				DescriptionLabel.Location = new System.Drawing.Point(29, 27);
				DescriptionLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
				DescriptionLabel.Size = new System.Drawing.Size(196, 87);
				DescriptionLabel.TabIndex = 41;
				DescriptionLabel.Text = BuildUtf32Code();
				ConfirmButton.Location = new System.Drawing.Point(193, 37);
				ConfirmButton.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
				ConfirmButton.Size = new System.Drawing.Size(116, 32);
				ConfirmButton.TabIndex = 132;
				ConfirmButton.Text = BuildUtf7Marker();
				ConfirmButton.UseVisualStyleBackColor = true;
				ConfirmButton.Click += new System.EventHandler(OnConfirmClick);
				HelpLinkLabel.AutoSize = true;
				HelpLinkLabel.Location = new System.Drawing.Point(85, 181);
				HelpLinkLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1164);
				HelpLinkLabel.Size = new System.Drawing.Size(16, 119);
				HelpLinkLabel.TabIndex = 13;
				HelpLinkLabel.TabStop = true;
				HelpLinkLabel.Text = GetAnsiText();
				HelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(HandleLinkClicked);
				ValueTextBox.Location = new System.Drawing.Point(8, 144);
				ValueTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
				ValueTextBox.Size = new System.Drawing.Size(55, 154);
				ValueTextBox.TabIndex = 179;
				ValueTextBox.Text = GetCodeTextUtf7();
				ValueTextBox.TextChanged += new System.EventHandler(OnFormShown);
				ValueTextBox.Validating += new System.ComponentModel.CancelEventHandler(OnValueTextBoxValidating);
				NameTextBox.Location = new System.Drawing.Point(202, 38);
				NameTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
				NameTextBox.Size = new System.Drawing.Size(164, 114);
				NameTextBox.TabIndex = 145;
				NameTextBox.Text = FeatureFlags2.FeatureGate.GetCodePage(66020);
				NameTextBox.TextChanged += new System.EventHandler(OnSettingsChanged2);
				NameTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateNameValue);
				CodeTextBox.Location = new System.Drawing.Point(125, 103);
				CodeTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
				CodeTextBox.Size = new System.Drawing.Size(195, 143);
				CodeTextBox.TabIndex = 221;
				CodeTextBox.Text = DecodeUtf8Digits();
				CodeTextBox.TextChanged += new System.EventHandler(HandleCloseClick);
				CodeTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateRadiusNotZero);
				// AcceptButton makes the Enter key trigger ConfirmButton's Click handler.
				AcceptButton = ConfirmButton;
				AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
				AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				ClientSize = new System.Drawing.Size(318, 128);
				// The order of Controls.Add sets z-order: controls added earlier are drawn above
				// later ones where they overlap.
				Controls.Add(NameTextBox);
				Controls.Add(ValueTextBox);
				Controls.Add(HelpLinkLabel);
				Controls.Add(ConfirmButton);
				Controls.Add(DescriptionLabel);
				Controls.Add(OptionComboBox);
				Controls.Add(CodeTextBox);
				Controls.Add(InputTextBox);
				Controls.Add(DescriptionLabel2);
				Controls.Add(DetailLabel);
				Controls.Add(TitleLabel);
				Controls.Add(TitleLabel2);
				// The fixed dialog border and the disabled maximize and minimize boxes keep the
				// 318 by 128 client size.
				FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				MaximizeBox = false;
				MinimizeBox = false;
				Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
				StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				Text = GetVersionTextUtf7();
				FormClosing += new System.Windows.Forms.FormClosingEventHandler(HandleFormClosing);
				Load += new System.EventHandler(OnFormLoad);
				ResumeLayout(false);
				PerformLayout();
				return;
			}
		}

		/// <summary>
		/// Decodes a fourteen-byte array with the encoding from GetCodePage(52);
		/// InitializeComponent5 uses the result as TitleLabel2's text.
		/// </summary>
		public static string GetPromptLabelText() {
			byte[] b = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(24580))
			{
				b = new byte[14];
				b[0] = 99;
				b[1] = 107;
				b[2] = 26;
				b[3] = 89;
				b[4] = 185;
				b[5] = 143;
				b[6] = 98;
			}
			b[7] = 95;
			b[8] = 185;
			b[9] = 143;
			b[10] = 112;
			b[11] = 101;
			b[12] = 58;
			b[13] = 0;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b);
		}

		/// <summary>
		/// Returns when gate 24584 is enabled; otherwise adds a circle centered at (5,5,0) with
		/// radius 3, which spans x from 2 to 8.
		/// </summary>
		public static void AddSmallCircleToModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(24584))
			{
				return;
			}

			Database acCurDb = Application.DocumentManager.MdiActiveDocument.Database;

			using(Transaction trans = acCurDb.TransactionManager.StartTransaction())
			{

				BlockTable btab = (BlockTable)trans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead);
				BlockTableRecord brec = (BlockTableRecord)trans.GetObject(btab[BlockTableRecord.ModelSpace], OpenMode.ForWrite);

				Circle circle = new Circle();

				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(5, 5, 0);
				circle.Radius = 3;
				
				brec.AppendEntity(circle);
				trans.AddNewlyCreatedDBObject(circle, true);
				trans.Commit();
			}
		}

		/// <summary>
		/// Supplies the operator text for the first filter entry, under group code -4.
		/// </summary>
		public static string GetFilterOperatorText() {
			byte[] b = new byte[6];
			b[0] = 60;
			b[1] = 0;
			b[2] = 111;
			b[3] = 0;
			b[4] = 114;
			b[5] = 0;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b);
		}

		/// <summary>
		/// Forwards to RunTextHelper.
		/// </summary>
		public static void RunPolylineAction()
		{
			RunTextHelper();
		}

		/// <summary>
		/// Decodes eight fixed bytes with the encoding named by GetCodePage(170), which differs
		/// from the lookup that GetPromptLabelText uses.
		/// </summary>
		public static string GetSecondEncodedText() {
			byte[] b = new byte[8];
			b[0] = 203;
			b[1] = 230;
			b[2] = 187;
			b[3] = 250;
			b[4] = 209;
			b[5] = 213;
			b[6] = 201;
			b[7] = 171;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(b);
		}

		public static void RunLayerAction()
		{
			PurgeNamedLayer();
		}

		/// <summary>
		/// Decodes thirteen fixed bytes with the encoding named by GetCodePage(170).
		/// </summary>
		public static string GetGreetingText2() {
			byte[] b = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(24588))
			{
				b = new byte[13];
				b[0] = 72;
				b[1] = 101;
				b[2] = 108;
				b[3] = 108;
				b[4] = 111;
				b[5] = 44;
				b[6] = 32;
			}
			b[7] = 87;
			b[8] = 111;
			b[9] = 114;
			b[10] = 108;
			b[11] = 100;
			b[12] = 46;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(b);
		}

		/// <summary>
		/// Decodes three fixed bytes as UTF-8.
		/// </summary>
		public static string GetUtf8Fragment() {
			byte[] b = new byte[3];
			b[0] = 111;
			b[1] = 114;
			b[2] = 62;
			return System.Text.Encoding.UTF8.GetString(b);
		}

		public static void RunTextAction()
		{
			AddHatchedArcWithCircle();
		}

		/// <summary>
		/// Decodes four fixed bytes with the GetCodePage(170) encoding; GetLayerFilterText returns
		/// this string.
		/// </summary>
		public static string GetTextKeywordText() {
			byte[] b = new byte[4];
			b[0] = 84;
			b[1] = 69;
			b[2] = 88;
			b[3] = 84;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(b);
		}

		/// <summary>
		/// Its result fills a group code 0 entry in SelectAndCountEntities, so it matches an entity
		/// type and not a layer.
		/// </summary>
		public static string GetLayerFilterText() {
			return GetTextKeywordText();
		}
	}
}
