/*
 * Holds part of a WinForms dialog that drives AutoCAD: static routines that draw into the active
 * drawing, handlers that check the dialog's text boxes, and helpers that build strings from byte
 * tables. Most routines are wrapped in a FeatureFlags2.FeatureGate check, and the gate's sense
 * varies: some run only when the gate is on, others return at once when it is on. Each drawing
 * routine opens one transaction on the active document, opens the tables it needs, adds or changes
 * records, and commits. OnOkClicked reads the same text boxes that the Validate*Field handlers
 * check, asks the user for a point, and hands everything to StartRadialPattern. Many event
 * handlers only forward to another handler.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadDrawingTools2
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Adds one ordinate dimension to model space of the active drawing, only when gate 25704
        /// is on. The block table is opened for read and the model-space record for write inside
        /// one transaction. The dimension is appended, registered with the transaction, and
        /// committed together; disposing the transaction without Commit would discard it.
        /// </summary>
        public static void AddOrdinateDimension2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25704))
            {
                global::Autodesk.AutoCAD.DatabaseServices.Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead, false) as global::Autodesk.AutoCAD.DatabaseServices.BlockTable;
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], OpenMode.ForWrite, false) as global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                    global::Autodesk.AutoCAD.DatabaseServices.OrdinateDimension ordinateDimension = new global::Autodesk.AutoCAD.DatabaseServices.OrdinateDimension();
                    // SetDatabaseDefaults copies the database's current layer, color, linetype and
                    // similar settings onto the new entity. It runs before the explicit settings
                    // below so it does not overwrite them.
                    ordinateDimension.SetDatabaseDefaults();
                    // True makes the dimension measure the X ordinate of the defining point, that
                    // is, its horizontal offset from the dimension origin, which keeps its default
                    // value here.
                    ordinateDimension.UsingXAxis = true;
                    // DefiningPoint is the feature being measured, and LeaderEndPoint on the next
                    // line is where the leader ends and the text sits. Both are fixed world
                    // coordinates.
                    ordinateDimension.DefiningPoint = new global::Autodesk.AutoCAD.Geometry.Point3d(81.229, 219.2, 175.104);
                    ordinateDimension.LeaderEndPoint = new global::Autodesk.AutoCAD.Geometry.Point3d(65.217, 11.7, 38.145);
                    // Dimstyle holds the id of the drawing's current dimension style, so the
                    // dimension takes whatever style is current when this runs.
                    ordinateDimension.DimensionStyle = database.Dimstyle;
                    blockTableRecord.AppendEntity(ordinateDimension);
                    // AppendEntity only places the object in the record; AddNewlyCreatedDBObject
                    // hands it to the transaction so Commit keeps it.
                    transaction.AddNewlyCreatedDBObject(ordinateDimension, true);
                    transaction.Commit();
                }
            }
        }

        public static void RunAddOrdinateDimension()
        {
            RunLayerSetup2();
        }

        public void OnDimensionFormShown(object o1, EventArgs x2)
        {
            OnSettingsShown(o1, x2);
        }

        /// <summary>
        /// Builds a byte table in two stages and decodes it with the encoding named by
        /// FeatureFlags2.FeatureGate.GetCodePage(52). With gate 25708 off, six bytes are set and
        /// Array.Resize grows the array to 12, zero-filling the new slots. Indexes 6 to 11 are then
        /// written one by one, so the result does not depend on that zero fill. Every odd index
        /// holds zero.
        /// </summary>
        public static string GetEncodedLabelUtf16()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25708))
            {
                bytes = new byte[]
                {
                    67,
                    0,
                    101,
                    0,
                    110,
                    0
                };
                Array.Resize(ref bytes, 12);
            }
            bytes[6] = 116;
            bytes[7] = 0;
            bytes[8] = 101;
            bytes[9] = 0;
            bytes[10] = 114;
            bytes[11] = 0;
            return global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void ResetViewState()
        {
            InitializeDrawingState();
        }

        /// <summary>
        /// Decodes a fixed six-byte table with Encoding.UTF7. No gate is involved, so each call
        /// returns the same string.
        /// </summary>
        public static string GetUtf7Label()
        {
            byte[] bytes = new byte[]
            {
                67,
                101,
                110,
                116,
                101,
                114
            };
            return global::System.Text.Encoding.UTF7.GetString(bytes);
        }

        public void OnSettingsChanged4(object o1, EventArgs e2)
        {
            OnCloseClick(o1, e2);
        }

        public void OnFormValidating(object o1, CancelEventArgs e2)
        {
            ValidateAngle(o1, e2);
        }

        /// <summary>
        /// Gathers the dialog's inputs and, with a point the user picks, passes them to
        /// StartRadialPattern. Does nothing unless gate 25712 is on.
        /// </summary>
        public void OnOkClicked(object o1, EventArgs x2)
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25712))
            {
                int st_Height = Convert.ToInt32(this.ValueTextBox.Text);
                double st_TextHeight = Convert.ToDouble(this.InputTextBox.Text);
                double st_Preset = Convert.ToDouble(this.CodeTextBox.Text);
                int st_Angle = Convert.ToInt32(this.NameTextBox.Text);
                // SelectedIndex is already an int; it is -1 when nothing is selected, and
                // OnComboLoaded sets it to 0.
                int st_Thick = Convert.ToInt32(this.OptionComboBox.SelectedIndex);
                Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
                // The prompt text comes from GetCodePage(42644). Pressing Escape or cancelling
                // gives a status other than OK, and then no pattern is drawn.
                PromptPointResult point = mdiActiveDocument.Editor.GetPoint(FeatureFlags2.FeatureGate.GetCodePage(42644));
                if (point.Status == PromptStatus.OK)
                {
                    global::Autodesk.AutoCAD.Geometry.Point3d value = point.Value;
                    // Only X and Y of the picked point are kept; Z is dropped when the Point2d is
                    // built.
                    StartRadialPattern(new global::Autodesk.AutoCAD.Geometry.Point2d(value.X, point.Value.Y), st_Height, st_TextHeight, st_Preset, st_Angle, st_Thick);
                }
                // The form closes whether or not a point was picked, so cancelling the prompt also
                // ends the dialog.
                base.Close();
            }
        }

        /// <summary>
        /// Setting Cancel to false lets the form close even when a Validating handler has left a
        /// control invalid, because WinForms starts FormClosing with Cancel already true in that
        /// case.
        /// </summary>
        public void OnFormClosing(object o1, FormClosingEventArgs e2)
        {
            e2.Cancel = false;
        }

        public void OnFieldValidating(object o1, CancelEventArgs e2)
        {
            OnValueTextBoxValidating(o1, e2);
        }

        public static void InitializeDrawingState()
        {
            RunCleanup4();
        }

        public static void StartLeaderSetup()
        {
            RunLeaderSetup();
        }

        public static void StartPolylineSetup()
        {
            DrawPolylineAndAlert();
        }

        /// <summary>
        /// Makes sure a layer named by GetCodeLabel exists in the active drawing and, when a
        /// matching linetype is found, assigns a linetype to that layer. Runs only when gate 25716
        /// is on.
        /// </summary>
        public static void CreateLayerAndLinetype()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25716))
            {
                global::Autodesk.AutoCAD.DatabaseServices.Database database = Application.DocumentManager.MdiActiveDocument.Database;
                using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
                {
                    // The layer table is opened for read and upgraded only when a layer has to be
                    // added, so the case where the layer already exists stays read-only.
                    global::Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead, false) as global::Autodesk.AutoCAD.DatabaseServices.LayerTable;
                    string value = GetCodeLabel();
                    global::Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord;
                    if (!layerTable.Has(value))
                    {
                        global::Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord2 = new global::Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                        layerTableRecord2.Name = value;
                        layerTableRecord = layerTableRecord2;
                        // UpgradeOpen is required before Add because the table was opened ForRead,
                        // and Add needs write access.
                        layerTable.UpgradeOpen();
                        layerTable.Add(layerTableRecord);
                        // The record is added to the table first and then registered with the
                        // transaction, so Commit keeps it.
                        transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
                    }
                    else
                    {
                        // An existing layer is opened ForRead and upgraded below only if its
                        // linetype is going to change.
                        layerTableRecord = (transaction.GetObject(layerTable[value], OpenMode.ForRead, false) as global::Autodesk.AutoCAD.DatabaseServices.LayerTableRecord);
                    }
                    global::Autodesk.AutoCAD.DatabaseServices.LinetypeTable linetypeTable = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead, false) as global::Autodesk.AutoCAD.DatabaseServices.LinetypeTable;
                    // The presence check uses the name from GetTextLabelOne, while the id that is
                    // assigned comes from the table entry named by GetUnicodeLabel.
                    if (linetypeTable.Has(GetTextLabelOne()))
                    {
                        // A record that was just added is already open for write, and UpgradeOpen
                        // on an object already open for write throws, so the upgrade is done only
                        // for an existing layer opened ForRead.
                        if (!layerTableRecord.IsWriteEnabled) layerTableRecord.UpgradeOpen();
                        layerTableRecord.LinetypeObjectId = linetypeTable[GetUnicodeLabel()];
                    }
                    // When no linetype matches, the layer is still committed, created or
                    // unchanged, and keeps its current linetype.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Removes the error messages that the Validate*Field handlers set through
        /// validationErrors.
        /// </summary>
        public void OnErrorClear(object o1, EventArgs x2)
        {
            this.validationErrors.Clear();
        }

        /// <summary>
        /// Decodes a fixed ten-byte table with the encoding from GetCodePage(52). There is no gate,
        /// so the output never varies.
        /// </summary>
        public static string GetEncodedCaption()
        {
            byte[] bytes = new byte[]
            {
                13,
                78,
                253,
                128,
                15,
                92,
                142,
                78,
                49,
                0
            };
            return global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void InitializeHelpText()
        {
            RunSpiralDemo();
        }

        /// <summary>
        /// Draws a three-vertex polyline, shows it until the user dismisses an alert, then erases
        /// it. The gate is inverted here: the method returns at once when gate 25720 is on.
        /// </summary>
        public static void DrawTestPolyline()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25720))
            {
                return;
            }
            Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
            global::Autodesk.AutoCAD.DatabaseServices.Database database = mdiActiveDocument.Database;
            using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                global::Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead, false) as global::Autodesk.AutoCAD.DatabaseServices.BlockTable;
                global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], OpenMode.ForWrite, false) as global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
                global::Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new global::Autodesk.AutoCAD.DatabaseServices.Polyline();
                polyline.SetDatabaseDefaults();
                // AddVertexAt takes the index, the point, the bulge, the start width and the end
                // width. A non-zero bulge turns the segment that starts at that vertex into an arc
                // instead of a straight line.
                polyline.AddVertexAt(0, new global::Autodesk.AutoCAD.Geometry.Point2d(185.95, 169.113), 224.58, 226.35, 61.184);
                polyline.AddVertexAt(1, new global::Autodesk.AutoCAD.Geometry.Point2d(214.15, 147.11), 111.252, 164.152, 119.226);
                polyline.AddVertexAt(2, new global::Autodesk.AutoCAD.Geometry.Point2d(238.41, 129.21), 200.251, 138.2, 174.51);
                blockTableRecord.AppendEntity(polyline);
                transaction.AddNewlyCreatedDBObject(polyline, true);
                // Regen redraws the view, so the uncommitted polyline is visible while the modal
                // alert below blocks.
                mdiActiveDocument.Editor.Regen();
                // ShowAlertDialog is modal, so the erase that follows waits until the user closes
                // the alert.
                Application.ShowAlertDialog(GetStatusMessage());
                // Erasing before Commit leaves the drawing without the polyline afterwards; the
                // entity exists only to be seen during the alert.
                polyline.Erase(true);
                transaction.Commit();
            }
        }

        public static void RunDrawPolyline()
        {
            DrawPolyline();
        }

        /// <summary>
        /// With gate 25724 off, seven bytes are set and the array is grown to 14. Indexes 7 to 13
        /// are then written, and the whole array is decoded with Encoding.UTF7.
        /// </summary>
        public static string GetUtf7Caption()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25724))
            {
                bytes = new byte[]
                {
                    43,
                    84,
                    103,
                    50,
                    65,
                    47,
                    86
                };
                Array.Resize(ref bytes, 14);
            }
            bytes[7] = 119;
            bytes[8] = 80;
            bytes[9] = 84;
            bytes[10] = 111;
            bytes[11] = 52;
            bytes[12] = 45;
            bytes[13] = 49;
            return global::System.Text.Encoding.UTF7.GetString(bytes);
        }

        public static void RunInitialRefresh()
        {
            RunOrdinateSetup();
        }

        public static void StartLayerSetup4()
        {
            RunLayerSetup4();
        }

        /// <summary>
        /// Validating handler for ValueTextBox that rejects text that is not a whole number or is
        /// below 103. For example, "100" parses to 100, which is below 103, so the
        /// GetCountErrorText message is set and Cancel keeps focus on the box; "103" passes. For
        /// "7.5" or "abc", Convert.ToInt32 throws, and the catch sets the GetEncodedNetText message
        /// instead.
        /// </summary>
        public void ValidateCountField(object o1, CancelEventArgs e2)
        {
            try
            {
                // The int is widened to double only for the comparison. Text outside the int range
                // makes ToInt32 throw OverflowException, which also lands in the catch.
                double v = Convert.ToInt32(this.ValueTextBox.Text);
                if (v < 103.0)
                {
                    this.validationErrors.SetError(this.ValueTextBox, GetCountErrorText());
                    // Cancel = true stops focus from leaving the control while the value is
                    // rejected.
                    e2.Cancel = true;
                }
            }
            catch
            {
                this.validationErrors.SetError(this.ValueTextBox, GetEncodedNetText());
                e2.Cancel = true;
            }
        }

        /// <summary>
        /// With gate 25728 off, six bytes are set and the array is grown to 12. Indexes 6 to 11 are
        /// then written, and all twelve bytes are decoded with Encoding.UTF8.
        /// </summary>
        public static string GetUtf8Label()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25728))
            {
                bytes = new byte[]
                {
                    233,
                    156,
                    128,
                    228,
                    184,
                    186
                };
                Array.Resize(ref bytes, 12);
            }
            bytes[6] = 230;
            bytes[7] = 149;
            bytes[8] = 180;
            bytes[9] = 230;
            bytes[10] = 149;
            bytes[11] = 176;
            return global::System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Same as OnFormClosing: clearing Cancel lets the close go ahead even when validation has
        /// cancelled it.
        /// </summary>
        public void OnFormClosingAllow2(object o1, FormClosingEventArgs e2)
        {
            e2.Cancel = false;
        }

        /// <summary>
        /// Validating handler for InputTextBox that rejects values at or below 145, parsed with the
        /// current culture. For example, "145" is rejected with the GetRangeErrorText message,
        /// while "145.5" passes. Text that does not parse gets the GetCodePageLabel2 message
        /// instead.
        /// </summary>
        public void ValidateLengthField(object o1, CancelEventArgs e2)
        {
            try
            {
                double v = Convert.ToDouble(this.InputTextBox.Text);
                if (v <= 145.0)
                {
                    this.validationErrors.SetError(this.InputTextBox, GetRangeErrorText());
                    e2.Cancel = true;
                }
            }
            catch
            {
                this.validationErrors.SetError(this.InputTextBox, GetCodePageLabel2());
                e2.Cancel = true;
            }
        }

        /// <summary>
        /// Validating handler for CodeTextBox that rejects only the exact value 197. Any other
        /// number, such as 196.9 or 198, passes. Text that does not parse gets the
        /// GetNumericErrorText message.
        /// </summary>
        public void ValidateFirstValueField(object o1, CancelEventArgs e2)
        {
            try
            {
                double v = Convert.ToDouble(this.CodeTextBox.Text);
                if (v == 197.0)
                {
                    this.validationErrors.SetError(this.CodeTextBox, GetRangeErrorText());
                    e2.Cancel = true;
                }
            }
            catch
            {
                this.validationErrors.SetError(this.CodeTextBox, GetNumericErrorText());
                e2.Cancel = true;
            }
        }

        /// <summary>
        /// Encoding.UTF32 uses four bytes per unit, so the 20-byte array decodes to five units. The
        /// first stage, with gate 25732 off, sets ten bytes and stops partway through the third
        /// unit; writing indexes 10 and 11 completes it, and indexes 12 to 19 form the last two
        /// units.
        /// </summary>
        public static string GetUtf32Label5()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25732))
            {
                bytes = new byte[]
                {
                    0,
                    151,
                    0,
                    0,
                    58,
                    78,
                    0,
                    0,
                    110,
                    109
                };
                Array.Resize(ref bytes, 20);
            }
            bytes[10] = 0;
            bytes[11] = 0;
            bytes[12] = 185;
            bytes[13] = 112;
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[16] = 112;
            bytes[17] = 101;
            bytes[18] = 0;
            bytes[19] = 0;
            return global::System.Text.Encoding.UTF32.GetString(bytes);
        }

        public void OnErrorReset(object o1, EventArgs x2)
        {
            // Drops all errors currently shown by validationErrors, including errors on boxes
            // other than the sender.
            this.validationErrors.Clear();
        }

        public static void RunLayerCreation()
        {
            ApplyDefaultLinetypeLayer();
        }

        /// <summary>
        /// With gate 25736 off, six bytes are set and the array is grown to 12. Indexes 6 to 11 are
        /// then filled, and the result is decoded with the encoding from GetCodePage(52). Every odd
        /// index is zero.
        /// </summary>
        public static string GetAnsiLabel()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25736))
            {
                bytes = new byte[]
                {
                    65,
                    0,
                    78,
                    0,
                    83,
                    0
                };
                Array.Resize(ref bytes, 12);
            }
            bytes[6] = 73;
            bytes[7] = 0;
            bytes[8] = 51;
            bytes[9] = 0;
            bytes[10] = 49;
            bytes[11] = 0;
            return global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public void OnAnyChange(object o1, EventArgs x2)
        {
            OnFormActivated2(o1, x2);
        }

        /// <summary>
        /// Checks InputTextBox against a lower limit of 32, inclusive. For example, "32" is
        /// rejected with the GetRangeErrorText message, while "32.1" passes. Text that does not
        /// parse gets the GetNumericErrorText message.
        /// </summary>
        public void ValidateSecondLengthField(object o1, CancelEventArgs e2)
        {
            try
            {
                double v = Convert.ToDouble(this.InputTextBox.Text);
                if (v <= 32.0)
                {
                    this.validationErrors.SetError(this.InputTextBox, GetRangeErrorText());
                    e2.Cancel = true;
                }
            }
            catch
            {
                this.validationErrors.SetError(this.InputTextBox, GetNumericErrorText());
                e2.Cancel = true;
            }
        }

        public static void RunCommandSetup2()
        {
            RunLayerSetup5();
        }

        /// <summary>
        /// Passes the point and the five dialog values unchanged to DrawPatternLines, in the same
        /// order as the parameters.
        /// </summary>
        public static void DrawOrdinatePoint(global::Autodesk.AutoCAD.Geometry.Point2d point, int st_Height, double st_TextHeight, double st_Preset, int st_Angle, int st_Thick)
        {
            DrawPatternLines(point, st_Height, st_TextHeight, st_Preset, st_Angle, st_Thick);
        }

        /// <summary>
        /// With gate 25740 off, twelve bytes, three UTF-32 units, are set and the array is grown to
        /// 24. Indexes 12 to 23 add three more units, so the decoded result has six.
        /// </summary>
        public static string GetUtf32Caption4()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25740))
            {
                bytes = new byte[]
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
                    0
                };
                Array.Resize(ref bytes, 24);
            }
            bytes[12] = 116;
            bytes[13] = 0;
            bytes[14] = 0;
            bytes[15] = 0;
            bytes[16] = 101;
            bytes[17] = 0;
            bytes[18] = 0;
            bytes[19] = 0;
            bytes[20] = 114;
            bytes[21] = 0;
            bytes[22] = 0;
            bytes[23] = 0;
            return global::System.Text.Encoding.UTF32.GetString(bytes);
        }

        public static void RunLinetypeSetup()
        {
            DrawLeaderSample();
        }

        /// <summary>
        /// Follows the same steps as CreateLayerAndLinetype, but the layer name comes from
        /// GetUtf32Label2 and GetLinetypeNameUtf16 supplies the linetype name for both the check
        /// and the lookup. Returns at once when gate 25744 is on.
        /// </summary>
        public static void EnsureLayerWithLinetype()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(25744))
            {
                return;
            }
            global::Autodesk.AutoCAD.DatabaseServices.Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
            {
                global::Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead, false) as global::Autodesk.AutoCAD.DatabaseServices.LayerTable;
                string value = GetUtf32Label2();
                global::Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord;
                if (!layerTable.Has(value))
                {
                    global::Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord2 = new global::Autodesk.AutoCAD.DatabaseServices.LayerTableRecord();
                    layerTableRecord2.Name = value;
                    layerTableRecord = layerTableRecord2;
                    layerTable.UpgradeOpen();
                    layerTable.Add(layerTableRecord);
                    transaction.AddNewlyCreatedDBObject(layerTableRecord, true);
                }
                else
                {
                    layerTableRecord = (transaction.GetObject(layerTable[value], OpenMode.ForRead, false) as global::Autodesk.AutoCAD.DatabaseServices.LayerTableRecord);
                }
                global::Autodesk.AutoCAD.DatabaseServices.LinetypeTable linetypeTable = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead, false) as global::Autodesk.AutoCAD.DatabaseServices.LinetypeTable;
                if (linetypeTable.Has(GetLinetypeNameUtf16()))
                {
                    if (!layerTableRecord.IsWriteEnabled) layerTableRecord.UpgradeOpen();
                    layerTableRecord.LinetypeObjectId = linetypeTable[GetLinetypeNameUtf16()];
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Decodes a fixed six-byte table with the encoding from GetCodePage(170), which differs
        /// from the GetCodePage(52) used by most builders here.
        /// </summary>
        public static string GetAnsiLabel2()
        {
            byte[] bytes = new byte[]
            {
                65,
                78,
                83,
                73,
                51,
                49
            };
            return global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Decodes a fixed eight-byte table with the encoding from GetCodePage(52); there is no
        /// gate.
        /// </summary>
        public static string GetEncodedTypeName()
        {
            byte[] bytes = new byte[]
            {
                0,
                151,
                58,
                78,
                116,
                101,
                112,
                101
            };
            return global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Validating handler for CodeTextBox that rejects only the exact value 76, using the
        /// GetCodePageMessage text; every other number passes. Text that does not parse gets the
        /// GetEncodedLabel2 message.
        /// </summary>
        public void ValidateFirstLengthField(object o1, CancelEventArgs e2)
        {
            try
            {
                double v = Convert.ToDouble(this.CodeTextBox.Text);
                if (v == 76.0)
                {
                    this.validationErrors.SetError(this.CodeTextBox, GetCodePageMessage());
                    e2.Cancel = true;
                }
            }
            catch
            {
                this.validationErrors.SetError(this.CodeTextBox, GetEncodedLabel2());
                e2.Cancel = true;
            }
        }

        /// <summary>
        /// Validating handler for NameTextBox that needs a whole number of at least 119. For
        /// example, "118" is rejected with the BuildEncodedLabel text and "119" passes. "119.5"
        /// fails Convert.ToInt32 and gets the GetUtf7Code message.
        /// </summary>
        public void ValidateIntegerValueField(object o1, CancelEventArgs e2)
        {
            try
            {
                double v = Convert.ToInt32(this.NameTextBox.Text);
                if (v < 119.0)
                {
                    this.validationErrors.SetError(this.NameTextBox, BuildEncodedLabel());
                    e2.Cancel = true;
                }
            }
            catch
            {
                this.validationErrors.SetError(this.NameTextBox, GetUtf7Code());
                e2.Cancel = true;
            }
        }

        public void OnFormLoaded(object o1, EventArgs x2)
        {
            ResetComboSelection(o1, x2);
        }

        /// <summary>
        /// Decodes a fixed ten-byte table with the encoding from GetCodePage(52); there is no gate.
        /// </summary>
        public static string GetEncodedFormat()
        {
            byte[] bytes = new byte[]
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
            return global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// With gate 25748 off, six bytes are set, ending partway through the second four-byte
        /// unit. The array is grown to 12, and indexes 6 to 11 finish that unit and add a third, so
        /// the UTF-32 result has three units.
        /// </summary>
        public static string GetUtf32Short()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25748))
            {
                bytes = new byte[]
                {
                    65,
                    0,
                    0,
                    0,
                    66,
                    0
                };
                Array.Resize(ref bytes, 12);
            }
            bytes[6] = 0;
            bytes[7] = 0;
            bytes[8] = 67;
            bytes[9] = 0;
            bytes[10] = 0;
            bytes[11] = 0;
            return global::System.Text.Encoding.UTF32.GetString(bytes);
        }

        public void OnCancelValidating(object o1, CancelEventArgs e2)
        {
            OnValidatingCancelForm(o1, e2);
        }

        public void OnNotesValidating(object o1, CancelEventArgs e2)
        {
            OnValidatingRelay(o1, e2);
        }

        public void OnSummaryChanged(object o1, EventArgs x2)
        {
            HandleControlEnter(o1, x2);
        }

        public void OnSelectionChanged(object o1, EventArgs e2)
        {
            ClearErrorsOnTextChanged(o1, e2);
        }

        /// <summary>
        /// With gate 25752 off, 31 bytes are set. Because that count is odd, the first stage stops
        /// in the middle of a byte pair, and writing index 31 completes it. The array is grown to
        /// 62 and indexes 31 to 61 are filled before decoding with the encoding from
        /// GetCodePage(52).
        /// </summary>
        public static string GetPromptText()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25752))
            {
                bytes = new byte[]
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
                    32
                };
                Array.Resize(ref bytes, 62);
            }
            bytes[31] = 0;
            bytes[32] = 97;
            bytes[33] = 0;
            bytes[34] = 100;
            bytes[35] = 0;
            bytes[36] = 100;
            bytes[37] = 0;
            bytes[38] = 101;
            bytes[39] = 0;
            bytes[40] = 100;
            bytes[41] = 0;
            bytes[42] = 32;
            bytes[43] = 0;
            bytes[44] = 112;
            bytes[45] = 0;
            bytes[46] = 111;
            bytes[47] = 0;
            bytes[48] = 108;
            bytes[49] = 0;
            bytes[50] = 121;
            bytes[51] = 0;
            bytes[52] = 108;
            bytes[53] = 0;
            bytes[54] = 105;
            bytes[55] = 0;
            bytes[56] = 110;
            bytes[57] = 0;
            bytes[58] = 101;
            bytes[59] = 0;
            bytes[60] = 46;
            bytes[61] = 0;
            return global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public void OnShowHelp(object o1, EventArgs e2)
        {
            ResetComboSelection(o1, e2);
        }

        public void OnHelpRequested(object o1, EventArgs x2)
        {
            OnLoadRequested(o1, x2);
        }

        public void OnErrorCleared(object o1, EventArgs x2)
        {
            // Clears every error that validationErrors shows, so messages from earlier failed
            // checks disappear.
            this.validationErrors.Clear();
        }

        public static void RunDefaultDimensions()
        {
            ApplyDefaultLinetypeLayer();
        }

        public void OnErrorProviderReset(object o1, EventArgs x2)
        {
            // Same clearing as the handler above; errors come back only when a Validate*Field
            // handler runs again and rejects a value.
            this.validationErrors.Clear();
        }

        public void OnCommandDone(object o1, EventArgs x2)
        {
            OnTabChanged(o1, x2);
        }

        public void OnPreviewChanged(object o1, EventArgs x2)
        {
            ClearErrorsOnTextChanged(o1, x2);
        }

        public void OnOptionChanged(object o1, EventArgs e2)
        {
            HandleCancelClick(o1, e2);
        }

        public static void RunModelSpaceSetup2()
        {
            RunLayerDemo();
        }

        public void OnExitRequested(object o1, EventArgs e2)
        {
            ClearErrorsOnTextChanged(o1, e2);
        }

        public static void StartDimensionSample()
        {
            RunDimensionSample();
        }

        /// <summary>
        /// With gate 25756 off, eight bytes are set and the array is grown to 16. Indexes 8 to 15
        /// are written, and the array is decoded with Encoding.UTF7.
        /// </summary>
        public static string GetUtf7Title()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25756))
            {
                bytes = new byte[]
                {
                    43,
                    108,
                    119,
                    66,
                    79,
                    79,
                    109,
                    49
                };
                Array.Resize(ref bytes, 16);
            }
            bytes[8] = 117;
            bytes[9] = 99;
            bytes[10] = 76;
            bytes[11] = 108;
            bytes[12] = 108;
            bytes[13] = 99;
            bytes[14] = 65;
            bytes[15] = 45;
            return global::System.Text.Encoding.UTF7.GetString(bytes);
        }

        public void OnStartup(object o1, EventArgs e2)
        {
            OnSelectionChanged2(o1, e2);
        }

        public void OnItemRefresh(object o1, EventArgs e2)
        {
            OnFormShown2(o1, e2);
        }

        public void OnDataLoaded(object o1, EventArgs x2)
        {
            OnRefreshRequested(o1, x2);
        }

        public void OnDataBound(object o1, EventArgs x2)
        {
            ClearErrorsOnTextChanged(o1, x2);
        }

        public static void RunWindowLayout()
        {
            RunReset();
        }

        public void OnListChanged(object o1, EventArgs e2)
        {
            OnAddOrdinateDimensionsClick(o1, e2);
        }

        /// <summary>
        /// With gate 25760 off, 21 bytes are set and the array is grown to 41. The remaining 20
        /// bytes, indexes 21 to 40, are written before decoding with Encoding.UTF7.
        /// </summary>
        public static string GetUtf7PathHint()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25760))
            {
                bytes = new byte[]
                {
                    99,
                    58,
                    43,
                    65,
                    70,
                    119,
                    45,
                    109,
                    121,
                    32,
                    100,
                    111,
                    99,
                    117,
                    109,
                    101,
                    110,
                    116,
                    115,
                    43,
                    65
                };
                Array.Resize(ref bytes, 41);
            }
            bytes[21] = 70;
            bytes[22] = 119;
            bytes[23] = 45;
            bytes[24] = 67;
            bytes[25] = 111;
            bytes[26] = 108;
            bytes[27] = 111;
            bytes[28] = 114;
            bytes[29] = 76;
            bytes[30] = 105;
            bytes[31] = 110;
            bytes[32] = 101;
            bytes[33] = 116;
            bytes[34] = 121;
            bytes[35] = 112;
            bytes[36] = 101;
            bytes[37] = 46;
            bytes[38] = 108;
            bytes[39] = 97;
            bytes[40] = 115;
            return global::System.Text.Encoding.UTF7.GetString(bytes);
        }

        public void OnComboLoaded(object o1, EventArgs x2)
        {
            // Selects the first entry, which makes OptionComboBox yield 0 for OnOkClicked by
            // default. The combo box must hold at least one item, because setting index 0 on an
            // empty list throws ArgumentOutOfRangeException.
            this.OptionComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// With gate 25764 off, seven bytes are set and the array is grown to 13. Indexes 7 to 12
        /// are written, and the array is decoded with Encoding.UTF7. ValidateIntegerValueField uses
        /// the result as its message for text that does not parse.
        /// </summary>
        public static string GetUtf7Code()
        {
            byte[] bytes = null;
            if (!FeatureFlags2.FeatureGate.IsEnabled(25764))
            {
                bytes = new byte[]
                {
                    43,
                    108,
                    119,
                    66,
                    79,
                    79,
                    109
                };
                Array.Resize(ref bytes, 13);
            }
            bytes[7] = 86;
            bytes[8] = 48;
            bytes[9] = 90;
            bytes[10] = 88;
            bytes[11] = 65;
            bytes[12] = 45;
            return global::System.Text.Encoding.UTF7.GetString(bytes);
        }
    }
}
