/*
 * Builds the controls of a fixed-size dialog when a feature gate allows it, and supplies static
 * helpers of three kinds: string getters that turn fixed byte arrays into text through UTF-7,
 * UTF-32, UTF-8 or an encoding named by FeatureGate.GetCodePage; AutoCAD routines that each add
 * one circle or line to model space inside a transaction; and RunAction methods that each forward
 * to one other method. Many of these paths first ask FeatureFlags2.FeatureGate.IsEnabled with a
 * distinct number. The answer decides whether the work happens at all, or whether a byte array is
 * null. The static helpers keep no shared state, so they can be called in any order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CadDrawingTools2
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creates and lays out twelve controls and sets the form's own properties, but only when
        /// gate 24312 returns true; when it returns false the method does nothing and every control
        /// field keeps whatever value it had before.
        /// </summary>
        public void InitializeComponent6()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(24312)) { 
                this.TitleLabel2 = new System.Windows.Forms.Label();
                this.TitleLabel = new System.Windows.Forms.Label();
                this.DetailLabel = new System.Windows.Forms.Label();
                this.DescriptionLabel2 = new System.Windows.Forms.Label();
                this.InputTextBox = new System.Windows.Forms.TextBox();
                this.OptionComboBox = new System.Windows.Forms.ComboBox();
                this.DescriptionLabel = new System.Windows.Forms.Label();
                this.ConfirmButton = new System.Windows.Forms.Button();
                this.HelpLinkLabel = new System.Windows.Forms.LinkLabel();
                this.ValueTextBox = new System.Windows.Forms.TextBox();
                this.NameTextBox = new System.Windows.Forms.TextBox();
                this.CodeTextBox = new System.Windows.Forms.TextBox();
                // SuspendLayout pauses layout while the properties below are set; it pairs with
                // ResumeLayout(false) and PerformLayout at the end, so layout runs once for the
                // finished form rather than after each assignment.
                this.SuspendLayout();
                // With AutoSize true the label sizes itself to its text, so the Size assigned a
                // few lines below is not the size it keeps once layout runs.
                this.TitleLabel2.AutoSize = true;
                this.TitleLabel2.Location = new System.Drawing.Point(12, 166);
                // Each control's Name comes from GetCodePage called with its own number, here 832,
                // instead of a literal.
                this.TitleLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
                this.TitleLabel2.Size = new System.Drawing.Size(84, 92);
                this.TitleLabel2.TabIndex = 15;
                // Texts come from getter methods, so each label shows whatever its getter returns
                // at the moment this method runs.
                this.TitleLabel2.Text = GetPromptLabelText();
                this.TitleLabel.AutoSize = true;
                this.TitleLabel.Location = new System.Drawing.Point(171, 209);
                this.TitleLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(848);
                this.TitleLabel.Size = new System.Drawing.Size(47, 123);
                this.TitleLabel.TabIndex = 232;
                this.TitleLabel.Text = GetEncodedLabelUtf32();
                this.DetailLabel.AutoSize = true;
                this.DetailLabel.Location = new System.Drawing.Point(98, 187);
                this.DetailLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
                this.DetailLabel.Size = new System.Drawing.Size(241, 191);
                this.DetailLabel.TabIndex = 96;
                this.DetailLabel.Text = GetUtf8Label5();
                this.DescriptionLabel2.AutoSize = true;
                this.DescriptionLabel2.Location = new System.Drawing.Point(190, 75);
                this.DescriptionLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
                this.DescriptionLabel2.Size = new System.Drawing.Size(221, 244);
                this.DescriptionLabel2.TabIndex = 48;
                this.DescriptionLabel2.Text = GetUtf7Text2();
                this.InputTextBox.Location = new System.Drawing.Point(140, 184);
                this.InputTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
                this.InputTextBox.Size = new System.Drawing.Size(40, 227);
                this.InputTextBox.TabIndex = 157;
                // The initial Text is assigned before TextChanged is subscribed, so this
                // assignment does not run ClearErrorsOnTextChanged; subscribing first would make
                // the handler fire during construction. The same order holds for the other three
                // text boxes.
                this.InputTextBox.Text = GetSeparatorText2();
                this.InputTextBox.TextChanged += new System.EventHandler(ClearErrorsOnTextChanged);
                // Validating runs when focus leaves the box; a handler that sets e.Cancel keeps
                // focus in it.
                this.InputTextBox.Validating += new System.ComponentModel.CancelEventHandler(OnInputValidating);
                // DropDownList lets the user pick only one of the entries added below;
                // SelectedIndex is not set, so it stays -1 until a choice is made.
                this.OptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.OptionComboBox.FormattingEnabled = true;
                // The four getters are called here in the order shown, and their results become
                // the list entries in that order.
                this.OptionComboBox.Items.AddRange(new object[] {
            GetCodePageLabel4(),
            DecodeEightByteText(),
            GetUtf32Text2(),
            GetUtf8Text()});
                this.OptionComboBox.Location = new System.Drawing.Point(63, 32);
                this.OptionComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
                this.OptionComboBox.Size = new System.Drawing.Size(244, 232);
                this.OptionComboBox.TabIndex = 218;
                this.DescriptionLabel.AutoSize = true;
                this.DescriptionLabel.Location = new System.Drawing.Point(206, 190);
                this.DescriptionLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
                this.DescriptionLabel.Size = new System.Drawing.Size(223, 114);
                this.DescriptionLabel.TabIndex = 195;
                this.DescriptionLabel.Text = BuildUtf32Code();
                this.ConfirmButton.Location = new System.Drawing.Point(159, 28);
                this.ConfirmButton.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
                this.ConfirmButton.Size = new System.Drawing.Size(233, 42);
                this.ConfirmButton.TabIndex = 151;
                this.ConfirmButton.Text = GetEncodedPatternText();
                this.ConfirmButton.UseVisualStyleBackColor = true;
                // ConfirmButton is also the form's AcceptButton below, so OnConfirmClick runs both
                // on a click and on Enter.
                this.ConfirmButton.Click += new System.EventHandler(OnConfirmClick);
                this.HelpLinkLabel.AutoSize = true;
                this.HelpLinkLabel.Location = new System.Drawing.Point(91, 69);
                this.HelpLinkLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1164);
                this.HelpLinkLabel.Size = new System.Drawing.Size(78, 179);
                this.HelpLinkLabel.TabIndex = 190;
                // TabStop true lets keyboard focus reach the link, so it can be activated without
                // the mouse.
                this.HelpLinkLabel.TabStop = true;
                this.HelpLinkLabel.Text = GetAnsiText();
                this.HelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(HandleLinkClicked);
                this.ValueTextBox.Location = new System.Drawing.Point(177, 40);
                this.ValueTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
                this.ValueTextBox.Size = new System.Drawing.Size(91, 246);
                this.ValueTextBox.TabIndex = 194;
                this.ValueTextBox.Text = GetNumericCode2();
                // ValueTextBox's TextChanged runs OnFormShown on every later edit of its text, not
                // on the initial value set just above.
                this.ValueTextBox.TextChanged += new System.EventHandler(OnFormShown);
                this.ValueTextBox.Validating += new System.ComponentModel.CancelEventHandler(OnValueTextBoxValidating);
                this.NameTextBox.Location = new System.Drawing.Point(101, 181);
                this.NameTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
                this.NameTextBox.Size = new System.Drawing.Size(67, 84);
                this.NameTextBox.TabIndex = 127;
                // NameTextBox is the only control whose initial text comes straight from
                // GetCodePage, here with 66020, rather than from a getter.
                this.NameTextBox.Text = FeatureFlags2.FeatureGate.GetCodePage(66020);
                this.NameTextBox.TextChanged += new System.EventHandler(OnSettingsChanged2);
                this.NameTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateNameValue);
                this.CodeTextBox.Location = new System.Drawing.Point(191, 218);
                this.CodeTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
                this.CodeTextBox.Size = new System.Drawing.Size(109, 178);
                this.CodeTextBox.TabIndex = 59;
                this.CodeTextBox.Text = BuildDigitsUtf32();
                this.CodeTextBox.TextChanged += new System.EventHandler(HandleCloseClick);
                this.CodeTextBox.Validating += new System.ComponentModel.CancelEventHandler(ValidateRadiusNotZero);
                // Pressing Enter anywhere in the dialog clicks ConfirmButton, unless the focused
                // control handles Enter itself.
                this.AcceptButton = this.ConfirmButton;
                // Sizes and positions above are given for a 6 by 12 font; with Font scaling, a
                // font measuring 9 by 18 scales everything by 1.5, so TitleLabel2's location
                // 12,166 becomes 18,249.
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(314, 148);
                // Controls added first sit at the front of the z-order, so where bounds overlap
                // NameTextBox is drawn over later ones such as TitleLabel2.
                this.Controls.Add(this.NameTextBox);
                this.Controls.Add(this.ValueTextBox);
                this.Controls.Add(this.HelpLinkLabel);
                this.Controls.Add(this.ConfirmButton);
                this.Controls.Add(this.DescriptionLabel);
                this.Controls.Add(this.OptionComboBox);
                this.Controls.Add(this.CodeTextBox);
                this.Controls.Add(this.InputTextBox);
                this.Controls.Add(this.DescriptionLabel2);
                this.Controls.Add(this.DetailLabel);
                this.Controls.Add(this.TitleLabel);
                this.Controls.Add(this.TitleLabel2);
                // FixedDialog, together with the disabled maximize and minimize boxes, keeps the
                // dialog at its designed size.
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = GetEncodedLabel();
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(HandleFormClosing);
                this.Load += new System.EventHandler(OnFormLoad);
                // ResumeLayout(false) ends the suspension without an immediate layout;
                // PerformLayout then forces the single pass.
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// Returns the UTF-7 decoding of a fixed 14-byte array only when gate 24316 is false; when
        /// it is true the array is null and Encoding.GetString throws ArgumentNullException. The
        /// other gated Decode methods follow the same pattern with their own numbers.
        /// </summary>
        public static string DecodeUtf7One()
        {
            byte[] decBytes7 = FeatureFlags2.FeatureGate.IsEnabled(24316) ? null : new byte[14] { 43, 85, 104, 49, 90, 121, 52, 43, 53, 108, 88, 56, 45, 58 };
            return System.Text.Encoding.UTF7.GetString(decBytes7);
        }

        /// <summary>
        /// UTF-32 here is little-endian with four bytes per character, so these 12 bytes yield
        /// three characters; gate 24320 true makes the array null instead.
        /// </summary>
        public static string DecodeUtf32Short()
        {
            byte[] decBytes7 = FeatureFlags2.FeatureGate.IsEnabled(24320) ? null : new byte[12] { 49, 0, 0, 0, 48, 0, 0, 0, 55, 0, 0, 0 };
            return System.Text.Encoding.UTF32.GetString(decBytes7);
        }

        /// <summary>
        /// The encoding is looked up by the name GetCodePage(52) returns; GetEncoding throws
        /// ArgumentException for an unknown name, and the resulting characters depend on that
        /// encoding. There is no gate, so the decode is always attempted.
        /// </summary>
        public static string DecodeCodePageEight()
        {
            byte[] strBytes5 = new byte[8] { 143, 150, 58, 103, 156, 152, 114, 130 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(strBytes5);
        }

        /// <summary>
        /// All 31 bytes are below 128, so UTF-8 maps each one to one character and the result is 31
        /// characters long when gate 24324 is false.
        /// </summary>
        public static string DecodeUtf8Message()
        {
            byte[] decBytes7 = FeatureFlags2.FeatureGate.IsEnabled(24324) ? null : new byte[31] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 49, 50, 51 };
            return System.Text.Encoding.UTF8.GetString(decBytes7);
        }

        /// <summary>
        /// Ungated: seven single-byte values, each below 128, decode to seven characters on every
        /// call.
        /// </summary>
        public static string DecodeUtf8ErrorPrefix()
        {
            byte[] decBytes7 = new byte[7] { 69, 114, 114, 111, 114, 58, 10 };
            return System.Text.Encoding.UTF8.GetString(decBytes7);
        }

        /// <summary>
        /// Forwards to ExecuteStepTwo with no gate or arguments.
        /// </summary>
        public static void RunActionFifteen()
        {
            ExecuteStepTwo();
        }

        /// <summary>
        /// In UTF-7 some characters are packed into multi-byte runs, so the 13 bytes can decode to
        /// fewer than 13 characters; gate 24328 true makes the array null.
        /// </summary>
        public static string DecodeUtf7Two()
        {
            byte[] decBytes7 = FeatureFlags2.FeatureGate.IsEnabled(24328) ? null : new byte[13] { 43, 107, 66, 67, 80, 117, 90, 97, 80, 90, 122, 111, 45 };
            return System.Text.Encoding.UTF7.GetString(decBytes7);
        }

        public static void RunActionFourteen()
        {
            ExecuteStepOne();
        }

        /// <summary>
        /// Ten bytes decoded with the same encoding name, GetCodePage(52), as the other
        /// DecodeCodePage methods except DecodeCodePageSeven.
        /// </summary>
        public static string DecodeCodePageTen()
        {
            byte[] decBytes7 = new byte[10] { 77, 0, 84, 0, 69, 0, 88, 0, 84, 0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(decBytes7);
        }

        /// <summary>
        /// Adds one circle to model space of the active drawing when gate 24332 is false; when it
        /// is true the empty branch runs and nothing changes.
        /// </summary>
        public static void AddCircleAtCenter()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(24332))
            { }
            else {
                // MdiActiveDocument is the drawing that currently has focus, so this needs an open
                // document.
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                // The using block disposes the transaction; if an exception skips Commit, disposal
                // aborts it and no circle is added.
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr =
                    db.TransactionManager.StartTransaction())
                {
                    // The block table is only read, to look up the model space record.
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt =
                        tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    // Model space is opened ForWrite because AppendEntity changes its contents.
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord currentSpace =
                        tr.GetObject
                            (bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                              Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite)
                          as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle circle =
                        new Autodesk.AutoCAD.DatabaseServices.Circle();
                    // SetDatabaseDefaults gives the circle the database's current layer, color,
                    // linetype and similar settings; center and radius are set afterward and are
                    // not touched by it.
                    circle.SetDatabaseDefaults();
                    // The new circle's normal is the Z axis, so it lies in the plane Z = 134.88,
                    // parallel to XY.
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(196.244, 56.186, 134.88);
                    // A radius of 228.59 gives a diameter of 457.18 and a circumference of about
                    // 2π × 228.59 ≈ 1436.27 drawing units.
                    circle.Radius = 228.59;
                    // AppendEntity must come before AddNewlyCreatedDBObject: it gives the circle
                    // its owner and object id, which the transaction needs to track it.
                    currentSpace.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    // Commit makes the circle a permanent part of the drawing.
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Forwards to RunSelectionCheck; each RunAction method calls exactly one method and adds
        /// no behavior of its own.
        /// </summary>
        public static void RunActionOne()
        {
            RunSelectionCheck();
        }

        public static void RunActionTwo()
        {
            RunSelectionSetup();
        }

        public static void RunActionThree()
        {
            AddOrdinateDimensionThree();
        }

        public static void RunActionFour()
        {
            ExecuteCleanup();
        }

        public static void RunActionFive()
        {
            ExecuteStepThree();
        }

        public static void RunActionSix()
        {
            RunModelSpaceSetup();
        }

        public static string DecodeUtf7Three()
        {
            byte[] decBytes7 = FeatureFlags2.FeatureGate.IsEnabled(24336) ? null : new byte[13] { 69, 120, 116, 101, 114, 105, 111, 114, 32, 87, 97, 108, 108 };
            return System.Text.Encoding.UTF7.GetString(decBytes7);
        }

        /// <summary>
        /// 112 bytes at four per character make 28 UTF-32 characters; gate 24340 true makes the
        /// array null.
        /// </summary>
        public static string DecodeUtf32Long()
        {
            byte[] decBytes7 = FeatureFlags2.FeatureGate.IsEnabled(24340) ? null : new byte[112] { 78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0, 106, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 100, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0 };
            return System.Text.Encoding.UTF32.GetString(decBytes7);
        }

        public static string DecodeUtf32Short2()
        {
            // 20 bytes give five UTF-32 characters; gate 24344 true makes the array null.
            byte[] decBytes7 = FeatureFlags2.FeatureGate.IsEnabled(24344) ? null : new byte[20] { 203, 101, 0, 0, 108, 143, 0, 0, 210, 137, 0, 0, 166, 94, 0, 0, 58, 0, 0, 0 };
            return System.Text.Encoding.UTF32.GetString(decBytes7);
        }

        /// <summary>
        /// Unlike the circle routines, this one runs only when its gate, 24348, returns true;
        /// otherwise it does nothing.
        /// </summary>
        public static void AddLineWithAlert()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(24348))
            {
                Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr =
                    db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt =
                        tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord currentSpace =
                        tr.GetObject
                            (bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                              Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite)
                          as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    // The segment spans deltas of 26.723, 69.751 and 76.981, so its length is
                    // √(714.12 + 4865.20 + 5926.07) ≈ 107.26.
                    Autodesk.AutoCAD.DatabaseServices.Line l =
                        new Autodesk.AutoCAD.DatabaseServices.Line
                            (
                                new Autodesk.AutoCAD.Geometry.Point3d(141.237, 84.5, 68.25),
                                new Autodesk.AutoCAD.Geometry.Point3d(167.96, 154.251, 145.231)
                          );
                    // Defaults are applied after construction, so the layer, color and linetype
                    // come from the database while the endpoints from the constructor are kept.
                    l.SetDatabaseDefaults();
                    currentSpace.AppendEntity(l);
                    tr.AddNewlyCreatedDBObject(l, true);
                    // Regen and the alert both happen while the transaction is still open; the
                    // line is committed only after ShowAlertDialog returns and Commit runs.
                    doc.Editor.Regen();
                    // The alert text is the string GetCodePage(66008) returns.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(66008));
                    tr.Commit();
                }
            }
        }

        public static void RunActionSeven()
        {
            ExecuteStepFour();
        }

        /// <summary>
        /// Same steps as AddCircleAtCenter under gate 24352: the circle is centered at 43.135,
        /// 207.28 in the plane Z = 79.37, with radius 177.103 and therefore diameter 354.206.
        /// </summary>
        public static void AddCircleWithRadius()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(24352))
            { }
            else {
                Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Autodesk.AutoCAD.DatabaseServices.Transaction tr =
                    db.TransactionManager.StartTransaction())
                {
                    Autodesk.AutoCAD.DatabaseServices.BlockTable bt =
                        tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord currentSpace =
                        tr.GetObject
                            (bt[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],
                              Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite)
                          as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    Autodesk.AutoCAD.DatabaseServices.Circle circle =
                        new Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(43.135, 207.28, 79.37);
                    circle.Radius = 177.103;
                    currentSpace.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    tr.Commit();
                }
            }
        }

        public static void RunActionEight()
        {
            RunStyleSetup();
        }

        /// <summary>
        /// Uses the same bytes and the same encoding name as DecodeCodePageEight, so the two return
        /// equal strings.
        /// </summary>
        public static string DecodeCodePageNine()
        {
            byte[] strBytes5 = new byte[8] { 143, 150, 58, 103, 156, 152, 114, 130 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(strBytes5);
        }

        /// <summary>
        /// Four bytes decoded with the encoding named by GetCodePage(52); there is no gate.
        /// </summary>
        public static string DecodeCodePageFive()
        {
            byte[] strBytes5 = new byte[4] { 62, 0, 61, 0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(strBytes5);
        }

        /// <summary>
        /// RunActionNine calls RunActionFive, which calls ExecuteStepThree, so a change to
        /// RunActionFive affects both entry points.
        /// </summary>
        public static void RunActionNine()
        {
            RunActionFive();
        }

        /// <summary>
        /// Three bytes, all below 128, give a three-character string on every call.
        /// </summary>
        public static string DecodeUtf8Digits()
        {
            byte[] decBytes7 = new byte[3] { 49, 51, 49 };
            return System.Text.Encoding.UTF8.GetString(decBytes7);
        }

        public static void RunActionTen()
        {
            RunLinetypeSetStep();
        }

        /// <summary>
        /// Ten bytes decoded with the encoding named by GetCodePage(52); the character count
        /// depends on that encoding.
        /// </summary>
        public static string DecodeCodePageSix()
        {
            byte[] strBytes5 = new byte[10] { 203, 101, 108, 143, 210, 137, 166, 94, 58, 0 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(strBytes5);
        }

        public static void RunActionEleven()
        {
            RunTextSetup();
        }

        /// <summary>
        /// The only decoder here that asks GetCodePage for 170 instead of 52, so its bytes are read
        /// with a different encoding.
        /// </summary>
        public static string DecodeCodePageSeven()
        {
            byte[] strBytes5 = new byte[4] { 84, 69, 88, 84 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(strBytes5);
        }

        /// <summary>
        /// Sixteen UTF-7 bytes, decoded only when gate 24356 is false; otherwise GetString receives
        /// null.
        /// </summary>
        public static string DecodeUtf7Four()
        {
            byte[] decBytes7 = FeatureFlags2.FeatureGate.IsEnabled(24356) ? null : new byte[16] { 43, 101, 71, 53, 98, 109, 103, 45, 40, 43, 65, 67, 89, 45, 69, 41 };
            return System.Text.Encoding.UTF7.GetString(decBytes7);
        }

        public static void RunActionTwelve()
        {
            ExecuteStepFive();
        }

        /// <summary>
        /// Six bytes decoded with the encoding named by GetCodePage(52), ungated.
        /// </summary>
        public static string DecodeCodePageEleven()
        {
            byte[] strBytes5 = new byte[6] { 16, 110, 216, 83, 114, 130 };
            return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(strBytes5);
        }

        /// <summary>
        /// Forwards to RunViewSetup with no gate.
        /// </summary>
        public static void RunActionThirteen()
        {
            RunViewSetup();
        }

        /// <summary>
        /// Thirteen bytes decoded as UTF-7 when gate 24360 is false; when it is true the null array
        /// makes GetString throw ArgumentNullException.
        /// </summary>
        public static string DecodeUtf7Greeting()
        {
            byte[] decBytes7 = FeatureFlags2.FeatureGate.IsEnabled(24360) ? null : new byte[13] { 72, 101, 108, 108, 111, 44, 32, 87, 111, 114, 108, 100, 46 };
            return System.Text.Encoding.UTF7.GetString(decBytes7);
        }
    }
}
