/*
 * Builds the options dialog's controls and provides static helpers that edit the drawing open in
 * AutoCAD. InitializeComponent2 creates the controls, suspends layout on the form and its four
 * group boxes, and sets each control's position, size, tab order, text and event handlers. It then
 * adds the groups and buttons to the form and resumes layout in the reverse order. Control names
 * come from FeatureFlags.FeatureGate.awcVUJRWe60 with an integer key, and captions come from
 * parameterless helper methods. CreateLayer, AddTextToModelSpace and SetTextStyleFont each open
 * one transaction on the active document's database, change one table or record, and commit; the
 * Invoke* methods forward to them.
 */
namespace AutoCadTools2
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.GraphicsInterface;

    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Builds the whole control tree in one pass. Each container's layout is suspended until
        /// every property is set, so positions are computed once at the end rather than after each
        /// assignment.
        /// </summary>
        public void InitializeComponent2()
        {
            // When TyKVU0Dokl2(6724) returns true, the method returns before anything is created,
            // so no controls are added and the form shows nothing.
            if (FeatureFlags.FeatureGate.TyKVU0Dokl2(6724))
            {
                return;
            }
            // ValidationErrors is built with this container below, so disposing Components also
            // disposes the ErrorProvider.
            Components = new Container();
            PrimaryGroup = new GroupBox();
            BrowseSourceButton = new Button();
            AmountTextBox = new TextBox();
            AltRadio = new RadioButton();
            DefaultRadio = new RadioButton();
            ChoicesGroup = new GroupBox();
            IncludeSettingsCheck = new CheckBox();
            IncludeLayersCheck = new CheckBox();
            EnableLoggingCheckBox = new CheckBox();
            NoteLabel = new Label();
            FilterTextBox = new TextBox();
            BrowseButton = new Button();
            BrowseFolderButton = new Button();
            FirstChoiceRadio = new RadioButton();
            ExportModeRadio = new RadioButton();
            DetailsGroup = new GroupBox();
            OutputPathLabel = new Label();
            DescriptionLabel = new Label();
            DetailLabel = new Label();
            NameTextBox = new TextBox();
            DetailTextBox = new TextBox();
            DescriptionTextBox = new TextBox();
            ExportButton = new Button();
            DeleteViewButton = new Button();
            HelpLink = new LinkLabel();
            OpenDialog = new OpenFileDialog();
            ValidationErrors = new ErrorProvider(Components);
            FolderDialog = new FolderBrowserDialog();
            SaveDialog = new SaveFileDialog();
            FormatGroup = new GroupBox();
            FormatLabel = new Label();
            FormatComboBox = new ComboBox();
            ComboLabel = new Label();
            // Each SuspendLayout here, and the BeginInit below, is paired with a ResumeLayout or
            // EndInit at the end of the method; an unpaired call would leave that container's
            // layout or the provider's initialization pending.
            PrimaryGroup.SuspendLayout();
            ChoicesGroup.SuspendLayout();
            DetailsGroup.SuspendLayout();
            (ValidationErrors as ISupportInitialize).BeginInit();
            FormatGroup.SuspendLayout();
            SuspendLayout();
            // PrimaryGroup owns these four controls, so their locations are relative to the group
            // and not to the form.
            PrimaryGroup.Controls.Add(BrowseSourceButton);
            PrimaryGroup.Controls.Add(AmountTextBox);
            PrimaryGroup.Controls.Add(AltRadio);
            PrimaryGroup.Controls.Add(DefaultRadio);
            PrimaryGroup.Location = new Point(241, 131);
            // The string passed to Name is what Controls.Find and the string indexer of
            // ControlCollection match on; every control's Name uses a different awcVUJRWe60 key,
            // and the keys rise in the order the controls are set up.
            PrimaryGroup.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1268);
            PrimaryGroup.Size = new Size(401, 170);
            // Tab order within a container follows TabIndex. In PrimaryGroup the order is
            // AmountTextBox (27), BrowseSourceButton (40), AltRadio (47), DefaultRadio (165).
            // TabStop false on the group means focus skips the box itself and goes to its
            // children.
            PrimaryGroup.TabIndex = 144;
            PrimaryGroup.TabStop = false;
            PrimaryGroup.Text = FBjgWVZ51U3();
            BrowseSourceButton.Location = new Point(154, 47);
            BrowseSourceButton.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1336);
            BrowseSourceButton.Size = new Size(241, 45);
            BrowseSourceButton.TabIndex = 40;
            BrowseSourceButton.Text = D3qgm1rNRY4();
            BrowseSourceButton.UseVisualStyleBackColor = true;
            BrowseSourceButton.Click += BrowseSourceButton_Click;
            AmountTextBox.Location = new Point(144, 202);
            AmountTextBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1352);
            AmountTextBox.Size = new Size(222, 47);
            AmountTextBox.TabIndex = 27;
            AmountTextBox.Text = aWBgAUJqDbF();
            // TextChanged fires on every edit, while Validating fires only when focus leaves the
            // box and can cancel the move through CancelEventArgs.
            AmountTextBox.TextChanged += AmountTextBox_TextChanged;
            AmountTextBox.Validating += AmountTextBox_Validating;
            AltRadio.AutoSize = true;
            AltRadio.Location = new Point(10, 55);
            AltRadio.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1436);
            AltRadio.Size = new Size(26, 208);
            AltRadio.TabIndex = 47;
            AltRadio.Text = BL2g5WkxJOZ();
            AltRadio.UseVisualStyleBackColor = true;
            DefaultRadio.AutoSize = true;
            // DefaultRadio starts selected. AltRadio shares PrimaryGroup with it, so the two are
            // exclusive and AltRadio starts cleared.
            DefaultRadio.Checked = true;
            DefaultRadio.Location = new Point(89, 95);
            DefaultRadio.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1452);
            DefaultRadio.Size = new Size(17, 230);
            DefaultRadio.TabIndex = 165;
            DefaultRadio.TabStop = true;
            DefaultRadio.Text = in8geh7XdN0();
            DefaultRadio.UseVisualStyleBackColor = true;
            // The handler is attached after Checked is set, so the initial true value does not
            // raise DefaultRadio_CheckedChanged. AltRadio has no handler of its own; choosing it
            // clears DefaultRadio, which raises this handler.
            DefaultRadio.CheckedChanged += DefaultRadio_CheckedChanged;
            ChoicesGroup.Controls.Add(IncludeSettingsCheck);
            ChoicesGroup.Controls.Add(IncludeLayersCheck);
            ChoicesGroup.Controls.Add(EnableLoggingCheckBox);
            ChoicesGroup.Controls.Add(NoteLabel);
            ChoicesGroup.Controls.Add(FilterTextBox);
            ChoicesGroup.Controls.Add(BrowseButton);
            ChoicesGroup.Controls.Add(BrowseFolderButton);
            ChoicesGroup.Controls.Add(FirstChoiceRadio);
            ChoicesGroup.Controls.Add(ExportModeRadio);
            ChoicesGroup.Location = new Point(116, 150);
            ChoicesGroup.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1536);
            ChoicesGroup.Size = new Size(403, 152);
            ChoicesGroup.TabIndex = 66;
            ChoicesGroup.TabStop = false;
            ChoicesGroup.Text = SRWgFyanRQ7();
            IncludeSettingsCheck.AutoSize = true;
            // Checked and CheckState are both set to the checked state, and the handler below is
            // attached afterwards, so this starting value does not run
            // IncludeSettingsCheck_CheckedChanged.
            IncludeSettingsCheck.Checked = true;
            IncludeSettingsCheck.CheckState = CheckState.Checked;
            IncludeSettingsCheck.Location = new Point(84, 220);
            IncludeSettingsCheck.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1620);
            IncludeSettingsCheck.Size = new Size(205, 103);
            IncludeSettingsCheck.TabIndex = 67;
            IncludeSettingsCheck.Text = GCugHsRWTuG();
            IncludeSettingsCheck.UseVisualStyleBackColor = true;
            IncludeSettingsCheck.CheckedChanged += IncludeSettingsCheck_CheckedChanged;
            IncludeLayersCheck.AutoSize = true;
            // Same pattern as IncludeSettingsCheck: it starts checked, and the handler on the
            // following lines is attached only after that.
            IncludeLayersCheck.Checked = true;
            IncludeLayersCheck.CheckState = CheckState.Checked;
            IncludeLayersCheck.Location = new Point(74, 70);
            IncludeLayersCheck.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1704);
            IncludeLayersCheck.Size = new Size(235, 120);
            IncludeLayersCheck.TabIndex = 228;
            IncludeLayersCheck.Text = P8CgJe3Z2J9();
            IncludeLayersCheck.UseVisualStyleBackColor = true;
            IncludeLayersCheck.CheckedChanged += IncludeLayersCheck_CheckedChanged;
            // EnableLoggingCheckBox gets no event handler here, so its state can only be read
            // later rather than reacted to.
            EnableLoggingCheckBox.AutoSize = true;
            EnableLoggingCheckBox.Location = new Point(206, 60);
            EnableLoggingCheckBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1720);
            EnableLoggingCheckBox.Size = new Size(90, 16);
            EnableLoggingCheckBox.TabIndex = 47;
            EnableLoggingCheckBox.Text = uUgg8ChUtU1();
            EnableLoggingCheckBox.UseVisualStyleBackColor = true;
            NoteLabel.AutoSize = true;
            NoteLabel.Location = new Point(174, 53);
            NoteLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1788);
            NoteLabel.Size = new Size(137, 8);
            NoteLabel.TabIndex = 165;
            NoteLabel.Text = DecodeUtf32Text();
            // FilterTextBox is wired like AmountTextBox, with both a TextChanged and a Validating
            // handler, and it starts with the text from DecodeCodePageBytes.
            FilterTextBox.Location = new Point(111, 215);
            FilterTextBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1806);
            FilterTextBox.Size = new Size(178, 33);
            FilterTextBox.TabIndex = 81;
            FilterTextBox.Text = DecodeCodePageBytes();
            FilterTextBox.TextChanged += FilterTextBox_TextChanged;
            FilterTextBox.Validating += FilterTextBox_Validating;
            BrowseButton.Location = new Point(50, 137);
            BrowseButton.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1824);
            BrowseButton.Size = new Size(72, 76);
            BrowseButton.TabIndex = 185;
            BrowseButton.Text = LgSg5RGrTdN();
            BrowseButton.UseVisualStyleBackColor = true;
            BrowseButton.Click += BrowseButton_Click;
            BrowseFolderButton.Location = new Point(146, 202);
            BrowseFolderButton.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1842);
            BrowseFolderButton.Size = new Size(50, 157);
            BrowseFolderButton.TabIndex = 219;
            BrowseFolderButton.Text = IkWgQ8tuJLg();
            BrowseFolderButton.UseVisualStyleBackColor = true;
            BrowseFolderButton.Click += BrowseFolderButton_Click;
            // FirstChoiceRadio and ExportModeRadio are the only radio buttons in ChoicesGroup, so
            // they form their own exclusive pair, separate from the pair in PrimaryGroup.
            FirstChoiceRadio.AutoSize = true;
            FirstChoiceRadio.Location = new Point(62, 14);
            FirstChoiceRadio.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1928);
            FirstChoiceRadio.Size = new Size(96, 94);
            FirstChoiceRadio.TabIndex = 138;
            FirstChoiceRadio.TabStop = true;
            FirstChoiceRadio.Text = LQKg07eLULV();
            FirstChoiceRadio.UseVisualStyleBackColor = true;
            ExportModeRadio.AutoSize = true;
            // ExportModeRadio starts selected. Its CheckedChanged handler is attached afterwards,
            // and because it is the only handler in this pair, it runs when either button is
            // chosen.
            ExportModeRadio.Checked = true;
            ExportModeRadio.Location = new Point(195, 75);
            ExportModeRadio.Name = FeatureFlags.FeatureGate.awcVUJRWe60(1946);
            ExportModeRadio.Size = new Size(161, 235);
            ExportModeRadio.TabIndex = 97;
            ExportModeRadio.TabStop = true;
            ExportModeRadio.Text = LoadUtf8LabelA();
            ExportModeRadio.UseVisualStyleBackColor = true;
            ExportModeRadio.CheckedChanged += ExportModeRadio_CheckedChanged;
            // DetailsGroup holds three labels and three text boxes. Each text box gets both a
            // TextChanged and a Validating handler.
            DetailsGroup.Controls.Add(OutputPathLabel);
            DetailsGroup.Controls.Add(DescriptionLabel);
            DetailsGroup.Controls.Add(DetailLabel);
            DetailsGroup.Controls.Add(NameTextBox);
            DetailsGroup.Controls.Add(DetailTextBox);
            DetailsGroup.Controls.Add(DescriptionTextBox);
            DetailsGroup.Location = new Point(29, 262);
            DetailsGroup.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2016);
            DetailsGroup.Size = new Size(400, 183);
            DetailsGroup.TabIndex = 246;
            DetailsGroup.TabStop = false;
            DetailsGroup.Text = GetEncodedLabelA();
            OutputPathLabel.AutoSize = true;
            OutputPathLabel.Location = new Point(64, 13);
            OutputPathLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2062);
            OutputPathLabel.Size = new Size(190, 242);
            OutputPathLabel.TabIndex = 210;
            OutputPathLabel.Text = Slwg0xW9R9k();
            DescriptionLabel.AutoSize = true;
            DescriptionLabel.Location = new Point(124, 42);
            DescriptionLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2132);
            DescriptionLabel.Size = new Size(173, 22);
            DescriptionLabel.TabIndex = 17;
            DescriptionLabel.Text = khsgx5NAip6();
            DetailLabel.AutoSize = true;
            DetailLabel.Location = new Point(192, 254);
            DetailLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2334);
            DetailLabel.Size = new Size(159, 191);
            DetailLabel.TabIndex = 83;
            DetailLabel.Text = DecodeCodePageText();
            NameTextBox.Location = new Point(4, 10);
            NameTextBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2352);
            NameTextBox.Size = new Size(188, 52);
            NameTextBox.TabIndex = 241;
            NameTextBox.Text = vu4gAvys2p3();
            NameTextBox.TextChanged += NameTextBox_TextChanged;
            NameTextBox.Validating += NameTextBox_Validating;
            DetailTextBox.Location = new Point(212, 43);
            DetailTextBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2422);
            DetailTextBox.Size = new Size(125, 225);
            DetailTextBox.TabIndex = 36;
            DetailTextBox.Text = rIUgxWM9f1p();
            DetailTextBox.TextChanged += DetailTextBox_TextChanged;
            DetailTextBox.Validating += DetailTextBox_Validating;
            DescriptionTextBox.Location = new Point(199, 191);
            DescriptionTextBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2440);
            DescriptionTextBox.Size = new Size(52, 45);
            DescriptionTextBox.TabIndex = 136;
            DescriptionTextBox.Text = SfBgWBRv3pF();
            DescriptionTextBox.TextChanged += DescriptionTextBox_TextChanged;
            DescriptionTextBox.Validating += DescriptionTextBox_Validating;
            // ExportButton, DeleteViewButton and HelpLink are added straight to the form, not to a
            // group. At form level the tab order is ExportButton (64), ChoicesGroup (66),
            // DeleteViewButton (75), PrimaryGroup (144), FormatGroup (205), HelpLink (226),
            // DetailsGroup (246).
            ExportButton.Location = new Point(338, 460);
            ExportButton.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2526);
            ExportButton.Size = new Size(133, 13);
            ExportButton.TabIndex = 64;
            ExportButton.Text = gBigAWPLnXR();
            ExportButton.UseVisualStyleBackColor = true;
            ExportButton.Click += ExportButton_Click;
            DeleteViewButton.Location = new Point(259, 459);
            DeleteViewButton.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2596);
            DeleteViewButton.Size = new Size(21, 96);
            DeleteViewButton.TabIndex = 75;
            DeleteViewButton.Text = W93g0p18Sk6();
            DeleteViewButton.UseVisualStyleBackColor = true;
            DeleteViewButton.Click += DeleteViewButton_Click;
            // HelpLink reacts through LinkClicked, which fires when the link text is clicked,
            // rather than through Click.
            HelpLink.AutoSize = true;
            HelpLink.Location = new Point(77, 475);
            HelpLink.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2642);
            HelpLink.Size = new Size(197, 172);
            HelpLink.TabIndex = 226;
            HelpLink.TabStop = true;
            HelpLink.Text = KV2gmn8LaNn();
            HelpLink.LinkClicked += HelpLink_LinkClicked;
            // Only OpenDialog gets a property here, its starting FileName; FolderDialog and
            // SaveDialog keep their defaults.
            OpenDialog.FileName = reYgjiZ2egq();
            // Setting ContainerControl to this form lets the ErrorProvider show its error icons
            // beside this form's controls.
            ValidationErrors.ContainerControl = this;


            FormatGroup.Controls.Add(FormatLabel);
            FormatGroup.Controls.Add(FormatComboBox);
            FormatGroup.Controls.Add(ComboLabel);
            FormatGroup.Location = new Point(152, 374);
            FormatGroup.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2660);
            FormatGroup.Size = new Size(400, 73);
            FormatGroup.TabIndex = 205;
            FormatGroup.TabStop = false;
            FormatGroup.Text = fkngjL3vIv5();
            FormatLabel.AutoSize = true;
            FormatLabel.Location = new Point(198, 86);
            FormatLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2706);
            FormatLabel.Size = new Size(107, 225);
            FormatLabel.TabIndex = 66;
            FormatLabel.Text = DecodeBytesB();

            // DropDownList lets the user pick only from the five items below and not type text. No
            // SelectedIndex is set, so the box starts with index -1 and nothing shown.
            FormatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            FormatComboBox.FormattingEnabled = true;
            // The items are added in this order, so their indexes 0 to 4 match the getters
            // g0Sg88KNON5 through CKpg08JJ2rm.
            FormatComboBox.Items.AddRange(new object[]
            {
                g0Sg88KNON5(),
                WV7gvml9DHD(),
                EPJgjacLmV7(),
                m0DgKq40qZH(),
                CKpg08JJ2rm()
            });
            FormatComboBox.Location = new Point(18, 174);
            FormatComboBox.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2724);
            FormatComboBox.Size = new Size(70, 98);
            FormatComboBox.TabIndex = 237;
            // SelectionChangeCommitted fires only when the user commits a choice, not when code
            // sets SelectedIndex. Selecting an item from code therefore does not run
            // FormatComboBox_SelectionChangeCommitted.
            FormatComboBox.SelectionChangeCommitted += FormatComboBox_SelectionChangeCommitted;
            ComboLabel.AutoSize = true;
            ComboLabel.Location = new Point(225, 228);
            ComboLabel.Name = FeatureFlags.FeatureGate.awcVUJRWe60(2742);
            ComboLabel.Size = new Size(57, 110);
            ComboLabel.TabIndex = 74;
            ComboLabel.Text = oj3gmGE7cLK();
            // Scaling is based on a font cell of 6 by 12. If the form's font measures 7 by 14 at
            // run time, widths scale by 7/6 and heights by 14/12, so a 400-wide group becomes
            // about 467 wide.
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(425, 497);
            // Controls added earlier sit higher in the z-order, so where controls overlap,
            // FormatGroup draws above the rest and PrimaryGroup sits at the back.
            Controls.Add(FormatGroup);
            Controls.Add(HelpLink);
            Controls.Add(DeleteViewButton);
            Controls.Add(ExportButton);
            Controls.Add(DetailsGroup);
            Controls.Add(ChoicesGroup);
            Controls.Add(PrimaryGroup);
            // FixedDialog with no maximize or minimize box gives a dialog that cannot be resized.
            // It opens centred on the screen because of StartPosition.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = FeatureFlags.FeatureGate.awcVUJRWe60(3036);
            StartPosition = FormStartPosition.CenterScreen;
            Text = hpkgQCExHO7();
            // These three form-level handlers are attached last, after every child control has
            // been set up.
            FormClosing += OptionsForm_FormClosing;
            Load += OptionsForm_Load;
            KeyDown += OptionsForm_KeyDown;
            // Each ResumeLayout(false) ends suspension without laying out at once, and the
            // following PerformLayout then runs one layout pass. The groups are resumed before the
            // form so that their sizes are final when the form lays them out.
            PrimaryGroup.ResumeLayout(false);
            PrimaryGroup.PerformLayout();
            ChoicesGroup.ResumeLayout(false);
            ChoicesGroup.PerformLayout();
            DetailsGroup.ResumeLayout(false);
            DetailsGroup.PerformLayout();
            (ValidationErrors as ISupportInitialize).EndInit();
            FormatGroup.ResumeLayout(false);
            FormatGroup.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Decodes a fixed two-byte array with Encoding.UTF7. It takes no input, so every call
        /// returns the same string.
        /// </summary>
        public static string BuildUtf7String()
        {
            byte[] bytes = new byte[2]
            {
            78,
            111
            };
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Decodes a fixed six-byte array with Encoding.UTF8. It takes no input, so every call
        /// returns the same string.
        /// </summary>
        public static string BuildUtf8String()
        {
            byte[] bytes = new byte[6]
            {
            65,
            78,
            83,
            73,
            51,
            49
            };
            return Encoding.UTF8.GetString(bytes);
        }


        /// <summary>
        /// Calls CreateLayer with no checks of its own, so any exception thrown there reaches this
        /// method's caller.
        /// </summary>
        public static void InvokeLayerCreation()
        {
            CreateLayer();
        }


        /// <summary>
        /// Forwards to AddTextToModelSpace, so the TyKVU0Dokl2(6728) gate inside it decides whether
        /// any text is added.
        /// </summary>
        public static void InvokeTextInsertion()
        {
            AddTextToModelSpace();
        }

        /// <summary>
        /// Decodes the same six bytes as BuildUtf8String, but with the encoding named by
        /// awcVUJRWe60(0). Encoding.GetEncoding throws ArgumentException when that name is not a
        /// known encoding.
        /// </summary>
        public static string GetCodePageTextOne()
        {
            byte[] bytes = new byte[6]
            {
            65,
            78,
            83,
            73,
            51,
            49
            };
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to SetTextStyleFont, as InvokeSecondaryCommand does.
        /// </summary>
        public static void InvokeStyleUpdate()
        {
            SetTextStyleFont();
        }

        /// <summary>
        /// Copies an existing layer under a new name. It looks up the layer named by Jv7g5V8B5uI,
        /// clones its record, renames the clone to awcVUJRWe60(42104), and adds it to the layer
        /// table in one transaction. If anything throws before Commit, disposing the transaction
        /// aborts it and the layer table is left unchanged.
        /// </summary>
        public static void CreateLayer()
        {
            Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database database = mdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                // The layer table is opened for write because Add below changes it. Opening it for
                // read would make Add fail.
                LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForWrite) as LayerTable;
                // The LayerTable indexer needs the source layer to exist in this drawing; a
                // missing name fails here, before anything is changed.
                ObjectId objectId = layerTable[Jv7g5V8B5uI()];
                // Cloning gives a new record that keeps the source layer's properties. The source
                // record, opened only for read, stays as it is.
                LayerTableRecord layerTableRecord = transaction.GetObject(objectId, OpenMode.ForRead).Clone() as LayerTableRecord;
                layerTableRecord.Name = FeatureFlags.FeatureGate.awcVUJRWe60(42104);
                // The clone must be added to the table before AddNewlyCreatedDBObject registers it
                // with the transaction. Adding a second layer with the same name fails at this
                // Add.
                layerTable.Add(layerTableRecord);
                transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Adds one MText entity to model space, but only when TyKVU0Dokl2(6728) returns true;
        /// otherwise it returns without opening the database. It runs in one transaction that opens
        /// the block table for read and only the model space record for write.
        /// </summary>
        public static void AddTextToModelSpace()
        {
            if (!FeatureFlags.FeatureGate.TyKVU0Dokl2(6728))
            {
                return;
            }
            Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord btr = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                MText mText = new MText();
                // SetDatabaseDefaults copies the database's current defaults, such as layer and
                // text style, to the new entity. The explicit settings that follow override only
                // location, width and contents.
                mText.SetDatabaseDefaults();
                // The text is always placed at the same point, (182.2, 84.156, 142.129), and wraps
                // within a width of 112.2 drawing units.
                mText.Location = new Autodesk.AutoCAD.Geometry.Point3d(182.2, 84.156, 142.129);
                mText.Width = 112.2;
                mText.Contents = yiZgHiPOOCI();
                // The entity is appended to model space first and then registered with the
                // transaction. Without the second step the transaction would not manage the new
                // object.
                btr.AppendEntity(mText);
                transaction.AddNewlyCreatedDBObject(mText, true);
                transaction.Commit();
            }
        }



        /// <summary>
        /// Decodes a fixed five-byte array with the same encoding lookup as GetCodePageTextOne, so
        /// an unknown encoding name makes it throw in the same way.
        /// </summary>
        public static string GetCodePageTextTwo()
        {
            byte[] bytes = new byte[5]
            {
            86,
            105,
            101,
            119,
            49
            };
            return Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(0)).GetString(bytes);
        }



        /// <summary>
        /// Does the same as InvokeTextInsertion: both forward to AddTextToModelSpace and are
        /// subject to its gate.
        /// </summary>
        public static void InvokeViewSetup()
        {
            AddTextToModelSpace();
        }


        /// <summary>
        /// Does the same as InvokeStyleUpdate: both forward to SetTextStyleFont.
        /// </summary>
        public static void InvokeSecondaryCommand()
        {
            SetTextStyleFont();
        }

        /// <summary>
        /// Changes the typeface of the drawing's current text style, the record that
        /// database.Textstyle points to, to the name from KDggFX7NlCH. Bold, italic, character set
        /// and pitch-and-family are copied from the existing FontDescriptor, so only the typeface
        /// changes.
        /// </summary>
        public static void SetTextStyleFont()
        {
            Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database database = mdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                TextStyleTableRecord textStyleTableRecord = (TextStyleTableRecord)transaction.GetObject(database.Textstyle, OpenMode.ForWrite);
                FontDescriptor font = textStyleTableRecord.Font;
                // A new FontDescriptor is built because the style's Font is replaced as a whole
                // value rather than edited field by field.
                FontDescriptor font2 = new FontDescriptor(KDggFX7NlCH(), font.Bold, font.Italic, font.CharacterSet, font.PitchAndFamily);
                textStyleTableRecord.Font = font2;
                // Regen asks the editor to regenerate the display so text drawn in this style
                // shows the new font; it runs before the transaction commits.
                mdiActiveDocument.Editor.Regen();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Each getter here returns awcVUJRWe60 for a fixed key. The keys step by 4 from 99508 to
        /// 99636, except 99616, where Jv7g5V8B5uI calls CadEntityBuilder instead. Each getter is
        /// called where its caption or value is used, so changing a key changes only that one text.
        /// </summary>
        private static string BL2g5WkxJOZ() { return FeatureFlags.FeatureGate.awcVUJRWe60(99508); }
        private static string in8geh7XdN0() { return FeatureFlags.FeatureGate.awcVUJRWe60(99512); }
        private static string SRWgFyanRQ7() { return FeatureFlags.FeatureGate.awcVUJRWe60(99516); }
        private static string GCugHsRWTuG() { return FeatureFlags.FeatureGate.awcVUJRWe60(99520); }
        private static string P8CgJe3Z2J9() { return FeatureFlags.FeatureGate.awcVUJRWe60(99524); }
        private static string uUgg8ChUtU1() { return FeatureFlags.FeatureGate.awcVUJRWe60(99528); }
        private static string LgSg5RGrTdN() { return FeatureFlags.FeatureGate.awcVUJRWe60(99532); }
        private static string IkWgQ8tuJLg() { return FeatureFlags.FeatureGate.awcVUJRWe60(99536); }
        private static string LQKg07eLULV() { return FeatureFlags.FeatureGate.awcVUJRWe60(99540); }
        private static string Slwg0xW9R9k() { return FeatureFlags.FeatureGate.awcVUJRWe60(99544); }
        private static string khsgx5NAip6() { return FeatureFlags.FeatureGate.awcVUJRWe60(99548); }
        private static string vu4gAvys2p3() { return FeatureFlags.FeatureGate.awcVUJRWe60(99552); }
        private static string rIUgxWM9f1p() { return FeatureFlags.FeatureGate.awcVUJRWe60(99556); }
        private static string SfBgWBRv3pF() { return FeatureFlags.FeatureGate.awcVUJRWe60(99560); }
        private static string gBigAWPLnXR() { return FeatureFlags.FeatureGate.awcVUJRWe60(99564); }
        private static string W93g0p18Sk6() { return FeatureFlags.FeatureGate.awcVUJRWe60(99568); }
        private static string KV2gmn8LaNn() { return FeatureFlags.FeatureGate.awcVUJRWe60(99572); }
        private static string reYgjiZ2egq() { return FeatureFlags.FeatureGate.awcVUJRWe60(99576); }
        private static string fkngjL3vIv5() { return FeatureFlags.FeatureGate.awcVUJRWe60(99580); }
        /// <summary>
        /// DecodeBytesB follows the same pattern as its neighbours despite its name: it returns the
        /// awcVUJRWe60 string for key 99584 and decodes no bytes itself.
        /// </summary>
        private static string DecodeBytesB() { return FeatureFlags.FeatureGate.awcVUJRWe60(99584); }
        /// <summary>
        /// These five getters, keys 99588 to 99604, supply the FormatComboBox items in index order
        /// 0 to 4.
        /// </summary>
        private static string g0Sg88KNON5() { return FeatureFlags.FeatureGate.awcVUJRWe60(99588); }
        private static string WV7gvml9DHD() { return FeatureFlags.FeatureGate.awcVUJRWe60(99592); }
        private static string EPJgjacLmV7() { return FeatureFlags.FeatureGate.awcVUJRWe60(99596); }
        private static string m0DgKq40qZH() { return FeatureFlags.FeatureGate.awcVUJRWe60(99600); }
        private static string CKpg08JJ2rm() { return FeatureFlags.FeatureGate.awcVUJRWe60(99604); }
        private static string oj3gmGE7cLK() { return FeatureFlags.FeatureGate.awcVUJRWe60(99608); }
        private static string hpkgQCExHO7() { return FeatureFlags.FeatureGate.awcVUJRWe60(99612); }
        /// <summary>
        /// Supplies the name of the layer that CreateLayer copies. It comes from
        /// CadDrawingTools4.CadEntityBuilder.GetSourceLayerName rather than awcVUJRWe60, so that
        /// layer must exist in the active drawing.
        /// </summary>
        private static string Jv7g5V8B5uI() { return CadDrawingTools4.CadEntityBuilder.GetSourceLayerName(); }
        /// <summary>
        /// The text from this getter becomes the MText contents in AddTextToModelSpace.
        /// </summary>
        private static string yiZgHiPOOCI() { return FeatureFlags.FeatureGate.awcVUJRWe60(99620); }
        /// <summary>
        /// The string from this getter becomes the new typeface name in SetTextStyleFont.
        /// </summary>
        private static string KDggFX7NlCH() { return FeatureFlags.FeatureGate.awcVUJRWe60(99624); }
        private static string FBjgWVZ51U3() { return FeatureFlags.FeatureGate.awcVUJRWe60(99628); }
        private static string D3qgm1rNRY4() { return FeatureFlags.FeatureGate.awcVUJRWe60(99632); }
        private static string aWBgAUJqDbF() { return FeatureFlags.FeatureGate.awcVUJRWe60(99636); }
    }
}
