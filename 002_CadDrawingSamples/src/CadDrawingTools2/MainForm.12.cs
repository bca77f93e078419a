/*
 * Builds part of MainForm: a gated dialog layout, AutoCAD commands that add a radial dimension or
 * a text entity to model space, selection prompts that report how many filtered objects were
 * picked, layer state import and restore, and a change to the current text style's fonts. Around
 * these sit many small helpers that turn fixed byte arrays into strings with a chosen encoding,
 * and one-line Run methods that only forward to other static members. Many members are gated by
 * FeatureFlags2.FeatureGate.IsEnabled with a numeric key, and control names, entity text and
 * encoding names come from FeatureGate.GetCodePage. Database work follows one sequence: take the
 * active document's database, start a transaction, open the needed records, add or change objects,
 * then commit.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;

namespace CadDrawingTools2
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// RunStartup2, RunCleanup2 and RunReset2 all forward to AddCircle2, so each of them has
        /// the same effect.
        /// </summary>
        public static void RunStartup2() { AddCircle2(); }

        public static void RunCleanup2() { AddCircle2(); }

        /// <summary>
        /// Decodes a two-byte literal as UTF-8; no gate is checked, so the result is the same on
        /// every call.
        /// </summary>
        public static string GetTwoByteText()
        {
            byte[] bytes = { 49, 55 };
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Creates, places and wires the dialog's controls in the style of designer-generated
        /// layout code, but only when gate 25308 is enabled; otherwise no control field is assigned
        /// here and the form stays empty.
        /// </summary>
        public void InitializeComponent3()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25308))
            {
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
                // Layout is suspended while a dozen controls get their bounds and text, so the
                // form does not re-lay itself out after each property change; ResumeLayout and
                // PerformLayout at the end apply it once.
                this.SuspendLayout();
                this.TitleLabel2.AutoSize = true;
                this.TitleLabel2.Location = new System.Drawing.Point(30, 227);
                // Every control name is fetched from GetCodePage with its own key instead of a
                // literal, so changing what that method returns for a key renames the matching
                // control.
                this.TitleLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(832);
                this.TitleLabel2.Size = new System.Drawing.Size(61, 7);
                this.TitleLabel2.TabIndex = 38;
                this.TitleLabel2.Text = GetPromptLabelText();
                this.TitleLabel.AutoSize = true;
                this.TitleLabel.Location = new System.Drawing.Point(148, 130);
                this.TitleLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(848);
                this.TitleLabel.Size = new System.Drawing.Size(207, 235);
                this.TitleLabel.TabIndex = 139;
                this.TitleLabel.Text = GetUtf7Text3();
                this.DetailLabel.AutoSize = true;
                this.DetailLabel.Location = new System.Drawing.Point(61, 160);
                this.DetailLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(864);
                this.DetailLabel.Size = new System.Drawing.Size(239, 123);
                this.DetailLabel.TabIndex = 184;
                this.DetailLabel.Text = GetUtf8Label5();
                this.DescriptionLabel2.AutoSize = true;
                this.DescriptionLabel2.Location = new System.Drawing.Point(103, 247);
                this.DescriptionLabel2.Name = FeatureFlags2.FeatureGate.GetCodePage(948);
                this.DescriptionLabel2.Size = new System.Drawing.Size(227, 72);
                this.DescriptionLabel2.TabIndex = 230;
                this.DescriptionLabel2.Text = GetUtf7Text2();
                this.InputTextBox.Location = new System.Drawing.Point(243, 204);
                this.InputTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(964);
                this.InputTextBox.Size = new System.Drawing.Size(42, 170);
                this.InputTextBox.TabIndex = 103;
                this.InputTextBox.Text = GetNumberText();
                // TextChanged fires on each edit, while Validating fires when focus tries to
                // leave; a Validating handler that sets Cancel keeps focus in this box.
                this.InputTextBox.TextChanged += new System.EventHandler(this.ClearErrorsOnTextChanged);
                this.InputTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnInputValidating);
                // DropDownList lets the user pick only from the four items added next and not type
                // free text.
                this.OptionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.OptionComboBox.FormattingEnabled = true;
                this.OptionComboBox.Items.AddRange(new object[] { GetCodePageText2(), DecodeEightByteText(), GetUtf8Label2(), GetUtf8Text() });
                this.OptionComboBox.Location = new System.Drawing.Point(190, 77);
                this.OptionComboBox.Name = FeatureFlags2.FeatureGate.GetCodePage(980);
                this.OptionComboBox.Size = new System.Drawing.Size(139, 105);
                // TabIndex 1 is the lowest value on the form, so the combo box is first in tab
                // order.
                this.OptionComboBox.TabIndex = 1;
                this.DescriptionLabel.AutoSize = true;
                this.DescriptionLabel.Location = new System.Drawing.Point(33, 10);
                this.DescriptionLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1064);
                this.DescriptionLabel.Size = new System.Drawing.Size(47, 196);
                this.DescriptionLabel.TabIndex = 115;
                this.DescriptionLabel.Text = BuildUtf32Code();
                this.ConfirmButton.Location = new System.Drawing.Point(26, 230);
                this.ConfirmButton.Name = FeatureFlags2.FeatureGate.GetCodePage(1148);
                this.ConfirmButton.Size = new System.Drawing.Size(24, 215);
                this.ConfirmButton.TabIndex = 215;
                this.ConfirmButton.Text = DecodeUtf7Four();
                this.ConfirmButton.UseVisualStyleBackColor = true;
                // Because ConfirmButton is also set as the form's AcceptButton further down,
                // pressing Enter runs OnConfirmClick as well as a mouse click.
                this.ConfirmButton.Click += new System.EventHandler(this.OnConfirmClick);
                this.HelpLinkLabel.AutoSize = true;
                this.HelpLinkLabel.Location = new System.Drawing.Point(92, 10);
                this.HelpLinkLabel.Name = FeatureFlags2.FeatureGate.GetCodePage(1164);
                this.HelpLinkLabel.Size = new System.Drawing.Size(233, 242);
                this.HelpLinkLabel.TabIndex = 183;
                this.HelpLinkLabel.TabStop = true;
                this.HelpLinkLabel.Text = GetAnsiText();
                this.HelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HandleLinkClicked);
                this.ValueTextBox.Location = new System.Drawing.Point(255, 90);
                this.ValueTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1180);
                this.ValueTextBox.Size = new System.Drawing.Size(45, 168);
                this.ValueTextBox.TabIndex = 188;
                this.ValueTextBox.Text = GetNumericCode2();
                // Each edit in ValueTextBox runs OnFormShown, the handler wired here despite its
                // name.
                this.ValueTextBox.TextChanged += new System.EventHandler(this.OnFormShown);
                this.ValueTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnValueTextBoxValidating);
                this.NameTextBox.Location = new System.Drawing.Point(120, 180);
                this.NameTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1198);
                this.NameTextBox.Size = new System.Drawing.Size(30, 82);
                this.NameTextBox.TabIndex = 186;
                this.NameTextBox.Text = FeatureFlags2.FeatureGate.GetCodePage(66020);
                this.NameTextBox.TextChanged += new System.EventHandler(this.OnSettingsChanged2);
                this.NameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateNameValue);
                this.CodeTextBox.Location = new System.Drawing.Point(159, 60);
                this.CodeTextBox.Name = FeatureFlags2.FeatureGate.GetCodePage(1216);
                this.CodeTextBox.Size = new System.Drawing.Size(213, 54);
                this.CodeTextBox.TabIndex = 68;
                this.CodeTextBox.Text = DecodeUtf8Digits();
                // Each edit in CodeTextBox runs HandleCloseClick, and leaving the box runs
                // ValidateRadiusNotZero.
                this.CodeTextBox.TextChanged += new System.EventHandler(this.HandleCloseClick);
                this.CodeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateRadiusNotZero);
                this.AcceptButton = this.ConfirmButton;
                // With Font scaling, these 6 by 12 design dimensions are compared with the running
                // font's size and all control bounds are scaled by that ratio.
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(316, 28);
                // In WinForms the first control added sits at the front of the z-order, so
                // NameTextBox is drawn above any control it overlaps and TitleLabel2 is at the
                // back.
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
                // A fixed dialog border with both boxes off stops the user resizing, maximising or
                // minimising the form.
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = FeatureFlags2.FeatureGate.GetCodePage(1286);
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = GetEncodedLabel();
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
                this.Load += new System.EventHandler(this.OnFormLoad);
                // ResumeLayout(false) lifts the suspension without laying out at once;
                // PerformLayout then runs the single pending layout pass.
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// GetCodePageText, GetCodePageLabel5 and GetCodePageKeyword all decode with the encoding
        /// named by GetCodePage(170), so a change to that key's result changes all three strings.
        /// </summary>
        public static string GetCodePageText()
        {
            byte[] bytes = { 189, 165, 177, 228, 201, 171 };
            // Encoding.GetEncoding is called with the string GetCodePage returns, so the encoding
            // is looked up by name.
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static void RunRefresh() { AddSplineWithControlPoint(); }

        public static string GetUtf8Message()
        {
            // The literal array is used only when gate 25312 is off; when it is on the array is
            // null.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(25312) ? null : new byte[] { 233, 154, 143, 230, 156, 186, 233, 162, 156, 232, 137, 178 };
            return Encoding.UTF8.GetString(bytes);
        }

        public static string GetUtf8ErrorMessage()
        {
            // Uses the same gate pattern as GetUtf8Message with key 25316, decoding a fixed array
            // as UTF-8.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(25316) ? null : new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 57, 57 };
            return Encoding.UTF8.GetString(bytes);
        }

        public static void RunSync() { AddPolylineToModelSpace4(); }

        public static void RunReset2() { AddCircle2(); }

        public static void RunValidate() { AddOrdinateDimensionThree(); }

        public static string GetUtf7Text3()
        {
            // Key 25320 chooses between null and a literal that is read with the UTF-7 decoder, so
            // the bytes must follow UTF-7 rules for the text to come out as written.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(25320) ? null : new byte[] { 43, 85, 104, 49, 90, 121, 52, 43, 53, 108, 88, 56, 45, 58 };
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Adds one radial dimension to model space and commits it, unless gate 25324 is enabled.
        /// </summary>
        public static void AddRadialDimensionToModelSpace()
        {
            // This exits early when the gate is enabled, the opposite of AddTextEntity and the two
            // selection commands, which run only when their gates are enabled.
            if (FeatureFlags2.FeatureGate.IsEnabled(25324)) { return; }
            Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                // The block table is only read to find model space; model space itself must be
                // opened for write before an entity can be appended to it.
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                RadialDimension dimension = new RadialDimension();
                // Defaults are applied first so the explicit center, chord point, leader length
                // and style set next override them.
                dimension.SetDatabaseDefaults();
                dimension.Center = new Point3d(112.107, 131.155, 205.251);
                // ChordPoint is the point the dimension measures to from Center, and LeaderLength
                // sets how far the leader extends from that point.
                dimension.ChordPoint = new Point3d(140.61, 131.204, 88.183);
                dimension.LeaderLength = 170.91;
                // The dimension takes the database's current dimension style, so its look follows
                // whatever style is current when the command runs.
                dimension.DimensionStyle = database.Dimstyle;
                modelSpace.AppendEntity(dimension);
                // AppendEntity puts the dimension in model space, and AddNewlyCreatedDBObject
                // hands it to the transaction; without the second call the new object is not
                // managed by the transaction.
                transaction.AddNewlyCreatedDBObject(dimension, true);
                // Without Commit, disposing the transaction at the end of the using block rolls
                // the new dimension back.
                transaction.Commit();
            }
        }

        public static string GetCodePageLabel5()
        {
            byte[] bytes = { 202, 253, 196, 191, 58 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// GetFilterValue3 returns this same string, so it doubles as an entity type value in the
        /// selection filter of ShowFilteredSelectionCount.
        /// </summary>
        public static string GetCodePageKeyword()
        {
            byte[] bytes = { 77, 84, 69, 88, 84 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Prompts for a selection limited by a type filter and shows the picked count in an alert,
        /// only when gate 25328 is enabled.
        /// </summary>
        public static void ShowFilteredSelectionCount()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25328))
            {
                // The editor of the active document is used, so the prompt appears in whichever
                // drawing is current.
                Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                // The two entity types sit between the opening and closing operators, so an
                // object of either type is accepted into the selection.
                TypedValue[] filterValues = new TypedValue[] { new TypedValue(-4, GetOrTagUtf8()), new TypedValue(0, GetTextKeywordText()), new TypedValue(0, GetFilterValue3()), new TypedValue(-4, GetSeparatorText3()) };
                SelectionFilter filter = new SelectionFilter(filterValues);
                // GetSelection blocks until the user finishes or cancels, and the filter drops
                // non-matching objects from the set.
                PromptSelectionResult result = editor.GetSelection(filter);
                // Any status other than OK, such as a cancelled prompt or an empty selection,
                // shows the message with a count of 0.
                if (result.Status == PromptStatus.OK)
                {
                    SelectionSet selection = result.Value;
                    // The count is appended to the prefix string, so picking 12 objects shows the
                    // prefix followed by 12.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionCountPrefix() + selection.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectsSelectedMessage());
                }
            }
        }

        /// <summary>
        /// Forwards to ExecuteStepNine with no added logic.
        /// </summary>
        public static void RunEntityCount() { ExecuteStepNine(); }

        public static string GetFilterValue3()
        {
            return GetCodePageKeyword();
        }

        public static string GetUnicodeLiteral()
        {
            // Gate 25332 picks null or this literal, which is then decoded with the encoding named
            // by GetCodePage(52).
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(25332) ? null : new byte[] { 66, 0, 101, 0, 102, 0, 111, 0, 114, 0, 101, 0, 32, 0, 101, 0, 120, 0, 116, 0, 101, 0, 110, 0, 100, 0 };
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Returns a file path built from fixed UTF-8 bytes, or works on null when gate 25336 is
        /// enabled.
        /// </summary>
        public static string GetColorLinetypeStatePath()
        {
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(25336) ? null : new byte[] { 99, 58, 92, 109, 121, 32, 100, 111, 99, 117, 109, 101, 110, 116, 115, 92, 67, 111, 108, 111, 114, 76, 105, 110, 101, 116, 121, 112, 101, 46, 108, 97, 115 };
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Imports a layer state file into the active database when the file named by
        /// GetLinetypeFileName exists.
        /// </summary>
        public static void ImportLayerStateFile3()
        {
            LayerStateManager layerStates = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string fileName = GetLinetypeFileName();
            // When the file is missing the method returns quietly and nothing is imported or
            // shown.
            if (File.Exists(fileName))
            {
                // Any exception from the import is caught and its message shown in an alert, so
                // the failure does not reach the caller.
                try { layerStates.ImportLayerState(fileName); }
                catch (System.Exception ex) { Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message); }
            }
        }

        /// <summary>
        /// RunLayerImport2, RunSetupStep2 and RunPhaseTwo each forward to one other member with no
        /// added logic.
        /// </summary>
        public static void RunLayerImport2() { ImportLayerState2(); }

        public static void RunSetupStep2() { RunPolylineHelper(); }

        public static void RunPhaseTwo() { AddOrdinateDimensionTwo(); }

        /// <summary>
        /// Adds one single-line text entity to model space, only when gate 25340 is enabled.
        /// </summary>
        public static void AddTextEntity()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25340))
            {
                Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                    BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    DBText text = new DBText();
                    // Database defaults go on first, so the position, height, string and mirror
                    // flag set after them take effect.
                    text.SetDatabaseDefaults();
                    text.Position = new Point3d(151.247, 151.198, 119.218);
                    text.Height = 254.22;
                    // The text content comes from GetCodePage(66004), not from a literal.
                    text.TextString = FeatureFlags2.FeatureGate.GetCodePage(66004);
                    // IsMirroredInX flips the text's appearance in X without moving its Position.
                    text.IsMirroredInX = true;
                    modelSpace.AppendEntity(text);
                    transaction.AddNewlyCreatedDBObject(text, true);
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// RunTextStep forwards to OpenMainForm with no added logic.
        /// </summary>
        public static void RunTextStep() { OpenMainForm(); }

        /// <summary>
        /// Same prompt and alert flow as ShowFilteredSelectionCount, gated by key 25344, with a
        /// filter that adds a numeric test.
        /// </summary>
        public static void ShowFilteredSelectionCount2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25344))
            {
                Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                // The filter lists an entity type under code 0, then an operator under -4 directly
                // before group code 40 with the value 172, so that operator applies to the code 40
                // comparison.
                TypedValue[] filterValues = new TypedValue[] { new TypedValue(0, GetFilterValue4()), new TypedValue(-4, DecodeCodePageFive()), new TypedValue(40, 172) };
                SelectionFilter filter = new SelectionFilter(filterValues);
                PromptSelectionResult result = editor.GetSelection(filter);
                if (result.Status == PromptStatus.OK)
                {
                    SelectionSet selection = result.Value;
                    // The picked count is appended to the prefix from
                    // GetSelectedCountMessageUtf16; a cancelled or empty prompt takes the else
                    // branch instead.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectedCountMessageUtf16() + selection.Count.ToString());
                }
                else
                {
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectsSelectedMessage());
                }
            }
        }

        public static void RunAddStep() { AddCircle(); }

        /// <summary>
        /// Returns GetCircleTypeName unchanged, supplying the type value used in the second
        /// selection filter.
        /// </summary>
        public static string GetFilterValue4()
        {
            return GetCircleTypeName();
        }

        public static string GetUtf7ErrorMessage()
        {
            // Key 25348 gates a fixed array that is read with the UTF-7 decoder.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(25348) ? null : new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99, 116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 51, 48 };
            return Encoding.UTF7.GetString(bytes);
        }

        public static void RunSelectStep() { SelectAndCountEntities(); }

        public static string GetUtf32ErrorMessage()
        {
            // UTF32 here is little-endian with four bytes per character, so the array length must
            // stay a multiple of four for every character to decode.
            byte[] bytes = FeatureFlags2.FeatureGate.IsEnabled(25352) ? null : new byte[] { 78, 0, 0, 0, 117, 0, 0, 0, 109, 0, 0, 0, 98, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 102, 0, 0, 0, 32, 0, 0, 0, 111, 0, 0, 0, 98, 0, 0, 0, 106, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 115, 0, 0, 0, 32, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 99, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 100, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0, 50, 0, 0, 0, 51, 0, 0, 0, 56, 0, 0, 0 };
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Same check, import and alert sequence as ImportLayerStateFile3, with the path taken from
        /// GetLayerStateFilePath.
        /// </summary>
        public static void ImportLayerStateFromPath()
        {
            LayerStateManager layerStates = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string fileName = GetLayerStateFilePath();
            if (File.Exists(fileName))
            {
                try { layerStates.ImportLayerState(fileName); }
                catch (System.Exception ex) { Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message); }
            }
        }

        /// <summary>
        /// Restores a named layer state only when the active database already holds a state with
        /// that name, so a missing name does nothing.
        /// </summary>
        public static void RestoreLayerStateIfExists()
        {
            LayerStateManager layerStates = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            // The state name comes from GetCodePage(66005), so restore and lookup always use the
            // same name.
            string stateName = FeatureFlags2.FeatureGate.GetCodePage(66005);
            // The mask limits the restore to layer color and linetype, leaving every other layer
            // property as it is; ObjectId.Null passes no viewport.
            if (layerStates.HasLayerState(stateName)) { layerStates.RestoreLayerState(stateName, ObjectId.Null, 1, LayerStateMasks.Color | LayerStateMasks.LineType); }
        }

        /// <summary>
        /// Decodes a fixed UTF-8 array with no gate, so every call returns the same caption.
        /// </summary>
        public static string GetUtf8Caption()
        {
            byte[] bytes = { 231, 161, 174, 229, 174, 154, 40, 38, 69, 41 };
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// RunLayerStep forwards to RunStepMq5 with no added logic.
        /// </summary>
        public static void RunLayerStep() { RunStepMq5(); }

        /// <summary>
        /// Sets the big font file and main font file of the current text style in one transaction.
        /// </summary>
        public static void SetTextStyleFonts2()
        {
            Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                // database.Textstyle is the ID of the current text style, so this changes the
                // style in use and not a style chosen by name.
                TextStyleTableRecord textStyle = transaction.GetObject(database.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
                // Both font names are decoded by UTF-32 helpers and assigned as returned.
                textStyle.BigFontFileName = GetUtf32Text();
                textStyle.FileName = GetUtf32Literal();
                // Both font assignments are saved together on Commit; if the transaction is
                // disposed without it, the style keeps its old fonts.
                transaction.Commit();
            }
        }
    }
}
