/*
 * Supplies the main form with three groups of members that share only the form's text boxes, its
 * combo box and validationErrors. Static builders fill fixed byte arrays and decode them with
 * UTF-8, UTF-7, UTF-32 or a code page returned by FeatureGate.GetCodePage, and ValidateAngle2 uses
 * one of them as its error text. Each drawing routine starts a transaction on the active AutoCAD
 * document, appends new entities to model space and commits, and runs only when its FeatureGate
 * check comes out the required way. Event handlers forward to other handlers, validate a text box
 * and cancel the event on bad input, or read the dialog fields, prompt for a point and pass
 * everything to StartRadialPattern.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using A=Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Colors;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
namespace CadDrawingTools2
{
    public partial class MainForm : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Decodes a 24-byte buffer as UTF-32, which uses four bytes per character, so the result
        /// has six characters. The buffer is allocated and its first twelve bytes are written only
        /// in the branch taken when the FeatureGate flag is off. The last twelve bytes are written
        /// after the branch.
        /// </summary>
        public static  string BuildUtf32Label()
        {
            byte[] labelBytes = null;
            if (global::FeatureFlags2.FeatureGate.IsEnabled(25860))
            {
            }
            else
            {
                labelBytes = new byte[24];
                labelBytes[0] = 67;
                labelBytes[1] = 0;
                labelBytes[2] = 0;
                labelBytes[3] = 0;
                labelBytes[4] = 101;
                labelBytes[5] = 0;
                labelBytes[6] = 0;
                labelBytes[7] = 0;
                labelBytes[8] = 110;
                labelBytes[9] = 0;
                labelBytes[10] = 0;
                labelBytes[11] = 0;
            }

            labelBytes[12] = 116;
            labelBytes[13] = 0;
            labelBytes[14] = 0;
            labelBytes[15] = 0;
            labelBytes[16] = 101;
            labelBytes[17] = 0;
            labelBytes[18] = 0;
            labelBytes[19] = 0;
            labelBytes[20] = 114;
            labelBytes[21] = 0;
            labelBytes[22] = 0;
            labelBytes[23] = 0;
            // Encoding.UTF32 is little-endian, so each group of four bytes is read low byte first.
            return global::System.Text.Encoding.UTF32.GetString(labelBytes);
        }

        public static  void InitializeAppState()
        {
            ImportLayerStateFile7();
        }

        public  void OnLoadRequested(object sender, global::System.EventArgs e)
        {
            ClearValidationOnShown(sender, e);
        }

        /// <summary>
        /// Decodes eight fixed bytes with the encoding for the code page that
        /// FeatureGate.GetCodePage returns. The number of characters depends on that encoding,
        /// because a multi-byte code page can join two bytes into one character.
        /// </summary>
        public static  string BuildGbkText()
        {
            byte[] textBytes = new byte[8];
            textBytes[0] = 208;
            textBytes[1] = 232;
            textBytes[2] = 206;
            textBytes[3] = 170;
            textBytes[4] = 213;
            textBytes[5] = 251;
            textBytes[6] = 202;
            textBytes[7] = 253;
            // Encoding.GetEncoding throws when the runtime does not know the returned code page.
            return global::System.Text.Encoding.GetEncoding(global::FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(textBytes);
        }
        public  void OnLinkClicked(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HandleHelpLinkClicked(sender, e);
        }
        public  void ValidateFieldsHandler(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            OnValueTextBoxValidating(sender, e);
        }
        public  void OnSettingsShown(object sender, global::System.EventArgs e)
        {
            OnFormShown3(sender, e);
        }
        public  void OnFormActivated2(object sender, global::System.EventArgs e)
        {
            ForwardSecondEvent(sender, e);
        }
        /// <summary>
        /// Validating handler for CodeTextBox that uses one message for a rejected number and
        /// another for text that does not parse. Setting e.Cancel keeps focus in the box until the
        /// input passes.
        /// </summary>
        public  void ValidateRadius(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                double value = global::System.Convert.ToDouble(CodeTextBox.Text);
                // This is an exact floating-point comparison. "112" and "112.0" both parse to 112
                // and are rejected, while "112.0001" passes.
                if (value == 112)
                {
                    validationErrors.SetError(CodeTextBox, GetRangeErrorText());
                    e.Cancel = true;
                }
            }
            catch
            {
                // Reached only when parsing failed, so this message is for text that is not a
                // number, not for a number out of range.
                validationErrors.SetError(CodeTextBox, GetEncodedTitle());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Decodes six bytes as UTF-8. Every byte is below 128, so each byte becomes one character
        /// and the result is six characters long.
        /// </summary>
        public static  string BuildLabelUtf8()
        {
            byte[] labelBytes = new byte[6];
            labelBytes[0] = 67;
            labelBytes[1] = 101;
            labelBytes[2] = 110;
            labelBytes[3] = 116;
            labelBytes[4] = 101;
            labelBytes[5] = 114;
            return global::System.Text.Encoding.UTF8.GetString(labelBytes);
        }

        /// <summary>
        /// When its FeatureGate flag is on, draws rings nested regular polygons around center and
        /// adds their edges to model space as Line entities in one transaction. radius acts as the
        /// side length of the first polygon. Each later ring is turned a further angle degrees and
        /// shrunk so that its vertices fall on the previous ring's edges. colorMode picks how the
        /// ACI colour changes from line to line. The shapes are meaningful for three or more sides,
        /// and a rings value of zero or less adds nothing.
        /// </summary>
        public static  void DrawSpiralLines(global::Autodesk.AutoCAD.Geometry.Point2d center, int sides, double radius, double angle, int rings, int colorMode)
        {
            if (global::FeatureFlags2.FeatureGate.IsEnabled(25864))
            {
                global::Autodesk.AutoCAD.ApplicationServices.Document doc = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                global::Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
                // If an exception leaves the using block before Commit, disposing the transaction
                // aborts it and none of the lines are kept.
                using (global::Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    // The block table is only read, but model space is opened for write because
                    // entities are appended to it.
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = (global::Autodesk.AutoCAD.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId, global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = (global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(blockTable[global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                    // The lines are collected first so the colouring loop below can count them in
                    // drawing order, ring by ring.
                    global::System.Collections.Generic.List<global::Autodesk.AutoCAD.DatabaseServices.Line> lines = new global::System.Collections.Generic.List<global::Autodesk.AutoCAD.DatabaseServices.Line>();
                    // The step angle is a full turn divided by the side count, so sides must be
                    // non-zero. With sides of 0 this yields infinity instead of throwing.
                    double stepAngle = 6.2831853071795862 / sides;
                    // Converts the user's angle from degrees into the radians RotateBy expects
                    // before it is used as the per-ring rotation.
                    angle = angle * 3.1415926535897931 / 180;
                    // This is half of a regular polygon's interior angle, ((n − 2)π/n) / 2. For 4
                    // sides it is π/4 (45°), and for 6 sides it is π/3 (60°).
                    double halfAngle = (sides - 2) * 3.1415926535897931 / (2 * sides);
                    // cos(halfAngle) equals sin(π/sides), so this is (radius/2)/sin(π/sides), the
                    // circumradius of a polygon whose side length is radius. For 4 sides and
                    // radius 10 it gives 5 / 0.7071 ≈ 7.071.
                    double vertexRadius = radius / 2 / global::System.Math.Cos(halfAngle);
                    // One array serves every ring, and each ring overwrites all of its entries
                    // before building that ring's edges.
                    global::Autodesk.AutoCAD.Geometry.Point2d[] points = new global::Autodesk.AutoCAD.Geometry.Point2d[sides];
                    global::System.Int32 ring;
                    for (ring = 0; ring < rings; ring++)
                    {
                        // The first vertex sits on the +X side of center at the current vertex
                        // radius and is turned by angle × ring, so ring 0 is unrotated and ring k
                        // is turned k steps.
                        points[0] = new global::Autodesk.AutoCAD.Geometry.Point2d(center.X + vertexRadius, center.Y).RotateBy(angle * ring, center);
                        // Applies the law of sines to the triangle of center, old vertex and the
                        // new vertex on the old edge, whose angles are halfAngle at the old
                        // vertex, angle at the center and π − halfAngle − angle at the new vertex.
                        // For 4 sides at 10°, sin45°/sin125° ≈ 0.7071/0.8192 ≈ 0.863, so 7.071
                        // becomes about 6.10. With an angle of 0 the ratio is 1 and the rings
                        // coincide. This runs after points[0] is placed, so it only sizes the next
                        // ring.
                        vertexRadius = vertexRadius * global::System.Math.Sin(halfAngle) / global::System.Math.Sin(3.1415926535897931 - halfAngle - angle);
                        // Each further vertex is the previous one turned by stepAngle about
                        // center. This loop adds sides − 1 edges, each from the previous vertex to
                        // the current one.
                        for (global::System.Int32 side = 1; side < sides; side++)
                        {
                            points[side] = points[side - 1].RotateBy(stepAngle, center);
                            lines.Add(new global::Autodesk.AutoCAD.DatabaseServices.Line(new global::Autodesk.AutoCAD.Geometry.Point3d(points[side - 1].X, points[side - 1].Y, 0), new global::Autodesk.AutoCAD.Geometry.Point3d(points[side].X, points[side].Y, 0)));
                        }

                        // The closing edge joins the last vertex back to the first, so each ring
                        // adds exactly sides lines and the list ends up with sides × rings lines.
                        lines.Add(new global::Autodesk.AutoCAD.DatabaseServices.Line(new global::Autodesk.AutoCAD.Geometry.Point3d(points[sides - 1].X, points[sides - 1].Y, 0), new global::Autodesk.AutoCAD.Geometry.Point3d(points[0].X, points[0].Y, 0)));
                    }

                    // The index starts at 0 and stays there for any colorMode other than 0 to 3.
                    // AutoCAD treats colour index 0 as ByBlock.
                    global::System.Int32 colorIndex = 0;
                    // Starting at −1 means the first increment gives 0, and 0 % sides == 0 changes
                    // the colour on the very first line.
                    global::System.Int32 lineCounter = -1;
                    global::System.Random random = new global::System.Random();
                    foreach (global::Autodesk.AutoCAD.DatabaseServices.Line line in lines)
                    {
                        // Database defaults are applied before ColorIndex is set below, so the
                        // explicit colour replaces the default one.
                        line.SetDatabaseDefaults();
                        if (colorMode == 0)
                        {
                            lineCounter++;
                            if (lineCounter % sides == 0)
                            {
                                colorIndex++;
                                // Wrapping 256 back to 1 keeps the index in 1–255, which avoids 0
                                // (ByBlock) and 256 (ByLayer).
                                if (colorIndex >= 256)
                                {
                                    colorIndex = 1;
                                }
                            }
                        }
                        else
                        {
                            // Mode 1 moves to the next index on every line (1, 2, 3, …) and wraps
                            // after 255.
                            if (colorMode == 1)
                            {
                                colorIndex++;
                                if (colorIndex >= 256)
                                {
                                    colorIndex = 1;
                                }
                            }
                            else
                            {
                                // Mode 2 picks one random index per ring. random.Next(256) returns
                                // 0–255, so ByBlock (0) can be chosen.
                                if (colorMode == 2)
                                {
                                    lineCounter++;
                                    if (lineCounter % sides == 0)
                                    {
                                        colorIndex = random.Next(256);
                                    }
                                }
                                else
                                {
                                    // Mode 3 picks a new random index for each line.
                                    if (colorMode == 3)
                                    {
                                        colorIndex = random.Next(256);
                                    }
                                }
                            }
                        }

                        line.ColorIndex = colorIndex;
                        // AppendEntity followed by AddNewlyCreatedDBObject ties each new line to
                        // the transaction, so it is committed or aborted with it.
                        modelSpace.AppendEntity(line);
                        tr.AddNewlyCreatedDBObject(line, true);
                    }

                    // Committing here writes all the appended lines to the drawing at once.
                    tr.Commit();
                }
            }
        }

        public  void OnClosingForm(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            ValidateFormSettings(sender, e);
        }

        public static  void RunSpiralDemo()
        {
            ResetGraphicsState();
        }

        /// <summary>
        /// Decodes 31 bytes as UTF-7. The first sixteen bytes are allocated and written only in the
        /// branch taken when the FeatureGate flag is off, and the last fifteen are written after
        /// the branch.
        /// </summary>
        public static  string BuildStatusMessage()
        {
            byte[] messageBytes = null;
            if (global::FeatureFlags2.FeatureGate.IsEnabled(25868))
            {
            }
            else
            {
                messageBytes = new byte[31];
                messageBytes[0] = 69;
                messageBytes[1] = 114;
                messageBytes[2] = 97;
                messageBytes[3] = 115;
                messageBytes[4] = 101;
                messageBytes[5] = 32;
                messageBytes[6] = 116;
                messageBytes[7] = 104;
                messageBytes[8] = 101;
                messageBytes[9] = 32;
                messageBytes[10] = 110;
                messageBytes[11] = 101;
                messageBytes[12] = 119;
                messageBytes[13] = 108;
                messageBytes[14] = 121;
                messageBytes[15] = 32;
            }

            messageBytes[16] = 97;
            messageBytes[17] = 100;
            messageBytes[18] = 100;
            messageBytes[19] = 101;
            messageBytes[20] = 100;
            messageBytes[21] = 32;
            messageBytes[22] = 112;
            messageBytes[23] = 111;
            messageBytes[24] = 108;
            messageBytes[25] = 121;
            messageBytes[26] = 108;
            messageBytes[27] = 105;
            messageBytes[28] = 110;
            messageBytes[29] = 101;
            messageBytes[30] = 46;
            // UTF-7 passes printable ASCII through unchanged, except that '+' starts a shifted
            // base64 sequence.
            return global::System.Text.Encoding.UTF7.GetString(messageBytes);
        }
        public  void OnDrawArcClicked(object sender, global::System.EventArgs e)
        {
            ResetComboSelection(sender, e);
        }

        /// <summary>
        /// When its FeatureGate flag is off, hatches an arc closed by a chord as the outer loop and
        /// adds a circle as a second loop. It then evaluates the fill and commits everything in one
        /// transaction.
        /// </summary>
        public static  void DrawArcHatchSample()
        {
            if (global::FeatureFlags2.FeatureGate.IsEnabled(25872))
            {
            }
            else
            {
                global::Autodesk.AutoCAD.DatabaseServices.Database db = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (global::Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = (global::Autodesk.AutoCAD.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId, global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = (global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(blockTable[global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                    // The Arc constructor takes center, radius, start angle and end angle, with
                    // the angles in radians measured counter-clockwise.
                    global::Autodesk.AutoCAD.DatabaseServices.Arc arc = new global::Autodesk.AutoCAD.DatabaseServices.Arc(new global::Autodesk.AutoCAD.Geometry.Point3d(19.49, 101.35, 125.171), 66.247, 105.29, 144.141592);
                    arc.SetDatabaseDefaults();
                    modelSpace.AppendEntity(arc);
                    tr.AddNewlyCreatedDBObject(arc, true);
                    // The chord joins the arc's own end points, which closes the arc into a
                    // bounded region.
                    global::Autodesk.AutoCAD.DatabaseServices.Line chord = new global::Autodesk.AutoCAD.DatabaseServices.Line(arc.StartPoint, arc.EndPoint);
                    chord.SetDatabaseDefaults();
                    modelSpace.AppendEntity(chord);
                    tr.AddNewlyCreatedDBObject(chord, true);
                    // Boundary loops are given as object ids, which the arc and chord only have
                    // after they have been appended to the database.
                    global::Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection loopIds = new global::Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    loopIds.Add(arc.ObjectId);
                    loopIds.Add(chord.ObjectId);
                    global::Autodesk.AutoCAD.DatabaseServices.Hatch hatch = new global::Autodesk.AutoCAD.DatabaseServices.Hatch();
                    // The hatch is put into the database before its pattern, associativity and
                    // loops are set, because an associative hatch works with database-resident
                    // boundary objects.
                    modelSpace.AppendEntity(hatch);
                    tr.AddNewlyCreatedDBObject(hatch, true);
                    hatch.SetDatabaseDefaults();
                    // The predefined pattern name comes from GetUtf32Label3.
                    hatch.SetHatchPattern(global::Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, GetUtf32Label3());
                    // This must be set before AppendLoop so that the hatch follows later edits to
                    // the arc, chord and circle.
                    hatch.Associative = true;
                    hatch.AppendLoop(global::Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, loopIds);
                    global::Autodesk.AutoCAD.DatabaseServices.Circle circle = new global::Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new global::Autodesk.AutoCAD.Geometry.Point3d(71.165, 223.18, 192.52);
                    circle.Radius = 205.174;
                    modelSpace.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    // The same id collection is reused, and clearing it leaves the circle as the
                    // only member of the second loop.
                    loopIds.Clear();
                    loopIds.Add(circle.ObjectId);
                    hatch.AppendLoop(global::Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, loopIds);
                    // Computes the fill from all loops appended so far, so it has to follow the
                    // last AppendLoop.
                    hatch.EvaluateHatch(true);
                    tr.Commit();
                }
            }
        }
        public  void OnCommandStarted(object sender, global::System.EventArgs e)
        {
            ClearErrorsOnTextChanged(sender, e);
        }
        public  void OnActivatedRelay(object sender, global::System.EventArgs e)
        {
            HandleFormActivated(sender, e);
        }
        /// <summary>
        /// Passes all arguments unchanged to DrawSpiralLines, so the same FeatureGate check
        /// applies.
        /// </summary>
        public static  void RenderSpiral(global::Autodesk.AutoCAD.Geometry.Point2d center, int sides, double radius, double angle, int rings, int colorMode)
        {
            DrawSpiralLines(center, sides, radius, angle, rings, colorMode);
        }
        /// <summary>
        /// Setting Cancel to false lets the window close even when an earlier failed validation had
        /// set it to true.
        /// </summary>
        public  void AllowFormClose2(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// Uses the same 24-byte, six-character UTF-32 layout as BuildUtf32Label, but under a
        /// different FeatureGate flag.
        /// </summary>
        public static  string BuildUtf32Caption()
        {
            byte[] captionBytes = null;
            if (global::FeatureFlags2.FeatureGate.IsEnabled(25876))
            {
            }
            else
            {
                captionBytes = new byte[24];
                captionBytes[0] = 67;
                captionBytes[1] = 0;
                captionBytes[2] = 0;
                captionBytes[3] = 0;
                captionBytes[4] = 101;
                captionBytes[5] = 0;
                captionBytes[6] = 0;
                captionBytes[7] = 0;
                captionBytes[8] = 110;
                captionBytes[9] = 0;
                captionBytes[10] = 0;
                captionBytes[11] = 0;
            }

            captionBytes[12] = 116;
            captionBytes[13] = 0;
            captionBytes[14] = 0;
            captionBytes[15] = 0;
            captionBytes[16] = 101;
            captionBytes[17] = 0;
            captionBytes[18] = 0;
            captionBytes[19] = 0;
            captionBytes[20] = 114;
            captionBytes[21] = 0;
            captionBytes[22] = 0;
            captionBytes[23] = 0;
            return global::System.Text.Encoding.UTF32.GetString(captionBytes);
        }
        public  void OnPreviewRequested(object sender, global::System.EventArgs e)
        {
            OnDocumentChangedRelay(sender, e);
        }

        /// <summary>
        /// Decodes 33 bytes as UTF-8. The first seventeen bytes are allocated and written only in
        /// the branch taken when the FeatureGate flag is off.
        /// </summary>
        public static  string BuildLispFilePath()
        {
            byte[] pathBytes = null;
            if (global::FeatureFlags2.FeatureGate.IsEnabled(25880))
            {
            }
            else
            {
                pathBytes = new byte[33];
                pathBytes[0] = 99;
                pathBytes[1] = 58;
                pathBytes[2] = 92;
                pathBytes[3] = 109;
                pathBytes[4] = 121;
                pathBytes[5] = 32;
                pathBytes[6] = 100;
                pathBytes[7] = 111;
                pathBytes[8] = 99;
                pathBytes[9] = 117;
                pathBytes[10] = 109;
                pathBytes[11] = 101;
                pathBytes[12] = 110;
                pathBytes[13] = 116;
                pathBytes[14] = 115;
                pathBytes[15] = 92;
                pathBytes[16] = 67;
            }

            pathBytes[17] = 111;
            pathBytes[18] = 108;
            pathBytes[19] = 111;
            pathBytes[20] = 114;
            pathBytes[21] = 76;
            pathBytes[22] = 105;
            pathBytes[23] = 110;
            pathBytes[24] = 101;
            pathBytes[25] = 116;
            pathBytes[26] = 121;
            pathBytes[27] = 112;
            pathBytes[28] = 101;
            pathBytes[29] = 46;
            pathBytes[30] = 108;
            pathBytes[31] = 97;
            pathBytes[32] = 115;
            return global::System.Text.Encoding.UTF8.GetString(pathBytes);
        }

        /// <summary>
        /// Decodes ten fixed bytes with the encoding for the code page returned by
        /// FeatureGate.GetCodePage. How many characters result depends on that encoding.
        /// </summary>
        public static  string BuildGbkMessage()
        {
            byte[] messageBytes = new byte[10];
            messageBytes[0] = 0;
            messageBytes[1] = 151;
            messageBytes[2] = 58;
            messageBytes[3] = 78;
            messageBytes[4] = 110;
            messageBytes[5] = 109;
            messageBytes[6] = 185;
            messageBytes[7] = 112;
            messageBytes[8] = 112;
            messageBytes[9] = 101;
            return global::System.Text.Encoding.GetEncoding(global::FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(messageBytes);
        }
        public  void OnToolbarClicked(object sender, global::System.EventArgs e)
        {
            OnPatternChanged(sender, e);
        }

        /// <summary>
        /// Decodes sixteen bytes with the code page returned by FeatureGate.GetCodePage. The first
        /// eight bytes are allocated and written only when the FeatureGate flag is off.
        /// ValidateAngle2 shows the result as its out-of-range message.
        /// </summary>
        public static  string BuildWarningText()
        {
            byte[] warningBytes = null;
            if (global::FeatureFlags2.FeatureGate.IsEnabled(25884))
            {
            }
            else
            {
                warningBytes = new byte[16];
                warningBytes[0] = 13;
                warningBytes[1] = 78;
                warningBytes[2] = 253;
                warningBytes[3] = 128;
                warningBytes[4] = 15;
                warningBytes[5] = 92;
                warningBytes[6] = 142;
                warningBytes[7] = 78;
            }

            warningBytes[8] = 22;
            warningBytes[9] = 98;
            warningBytes[10] = 73;
            warningBytes[11] = 123;
            warningBytes[12] = 142;
            warningBytes[13] = 78;
            warningBytes[14] = 48;
            warningBytes[15] = 0;
            return global::System.Text.Encoding.GetEncoding(global::FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(warningBytes);
        }
        public  void OnValidatingFieldsRelay(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            ValidateFieldsHandler(sender, e);
        }
        /// <summary>
        /// Validating handler for CodeTextBox that rejects only an exact zero, so negative values
        /// and values like 0.0001 pass. A parse failure gets a separate message.
        /// </summary>
        public  void ValidateRadiusNotZero(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                double value = global::System.Convert.ToDouble(CodeTextBox.Text);
                // Both "0" and "0.0" parse to exactly zero and are rejected.
                if (value == 0)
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
        /// Removes the messages that the validators in this class set through validationErrors.
        /// </summary>
        public  void OnErrorsCleared(object sender, global::System.EventArgs e)
        {
            validationErrors.Clear();
        }

        /// <summary>
        /// Decodes 22 bytes as UTF-7. The first eleven bytes are allocated and written only in the
        /// branch taken when the FeatureGate flag is off.
        /// </summary>
        public static  string BuildHelpText()
        {
            byte[] helpBytes = null;
            if (global::FeatureFlags2.FeatureGate.IsEnabled(25888))
            {
            }
            else
            {
                helpBytes = new byte[22];
                helpBytes[0] = 43;
                helpBytes[1] = 84;
                helpBytes[2] = 103;
                helpBytes[3] = 50;
                helpBytes[4] = 65;
                helpBytes[5] = 47;
                helpBytes[6] = 86;
                helpBytes[7] = 119;
                helpBytes[8] = 80;
                helpBytes[9] = 84;
                helpBytes[10] = 111;
            }

            helpBytes[11] = 53;
            helpBytes[12] = 105;
            helpBytes[13] = 70;
            helpBytes[14] = 110;
            helpBytes[15] = 116;
            helpBytes[16] = 74;
            helpBytes[17] = 84;
            helpBytes[18] = 111;
            helpBytes[19] = 52;
            helpBytes[20] = 45;
            helpBytes[21] = 48;
            return global::System.Text.Encoding.UTF7.GetString(helpBytes);
        }

        /// <summary>
        /// Decodes 20 bytes as UTF-32, which gives five four-byte characters. The gated first ten
        /// bytes end in the middle of the third character (bytes 8–11), so that character takes
        /// bytes from both parts.
        /// </summary>
        public static  string BuildDialogTitle()
        {
            byte[] titleBytes = null;
            if (global::FeatureFlags2.FeatureGate.IsEnabled(25892))
            {
            }
            else
            {
                titleBytes = new byte[20];
                titleBytes[0] = 13;
                titleBytes[1] = 78;
                titleBytes[2] = 0;
                titleBytes[3] = 0;
                titleBytes[4] = 253;
                titleBytes[5] = 128;
                titleBytes[6] = 0;
                titleBytes[7] = 0;
                titleBytes[8] = 15;
                titleBytes[9] = 92;
            }

            titleBytes[10] = 0;
            titleBytes[11] = 0;
            titleBytes[12] = 142;
            titleBytes[13] = 78;
            titleBytes[14] = 0;
            titleBytes[15] = 0;
            titleBytes[16] = 51;
            titleBytes[17] = 0;
            titleBytes[18] = 0;
            titleBytes[19] = 0;
            return global::System.Text.Encoding.UTF32.GetString(titleBytes);
        }
        /// <summary>
        /// OpenHelpLinkOne receives null instead of this handler's event arguments.
        /// </summary>
        public  void OnHelpRequested2(object sender, global::System.EventArgs e)
        {
            OpenHelpLinkOne(sender, null);
        }
        public  void OnRelayEvent(object sender, global::System.EventArgs e)
        {
            ClearErrorsOnTextChanged(sender, e);
        }
        public  void OnValidatingOptions(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            OnFormClosingPrompt(sender, e);
        }
        /// <summary>
        /// Validating handler for ValueTextBox. Convert.ToInt32 on a string rejects decimals such
        /// as "12.5" with FormatException, and those go to the second message. Whole numbers below
        /// 212 are rejected, so "100" fails and "212" or "300" pass.
        /// </summary>
        public  void ValidateSegmentCount(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                double value = global::System.Convert.ToInt32(ValueTextBox.Text);
                if (value < 212)
                {
                    validationErrors.SetError(ValueTextBox, GetCountErrorText());
                    e.Cancel = true;
                }
            }
            catch
            {
                validationErrors.SetError(ValueTextBox, GetEncodedLabel1());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clears any pending cancel so the form can close whatever validation state its controls
        /// are in.
        /// </summary>
        public  void AllowFormExit(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = false;
        }
        public  void OnRunRequested(object sender, global::System.EventArgs e)
        {
            OnOptionChanged(sender, e);
        }
        public static  void RunInitialSetup()
        {
            LaunchDialogCommand();
        }
        /// <summary>
        /// Validating handler for InputTextBox that rejects values of 235 or less, including 235
        /// itself, with BuildWarningText. Text that does not parse gets GetUtf32Text3 instead.
        /// </summary>
        public  void ValidateAngle2(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                double value = global::System.Convert.ToDouble(InputTextBox.Text);
                if (value <= 235)
                {
                    validationErrors.SetError(InputTextBox, BuildWarningText());
                    e.Cancel = true;
                }
            }
            catch
            {
                validationErrors.SetError(InputTextBox, GetUtf32Text3());
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Validating handler for ValueTextBox that requires a whole number of at least 5, so "4"
        /// is rejected and "5" passes. Decimal text throws in Convert.ToInt32 and gets the second
        /// message.
        /// </summary>
        public  void ValidateMinSegments(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                double value = global::System.Convert.ToInt32(ValueTextBox.Text);
                if (value < 5)
                {
                    validationErrors.SetError(ValueTextBox, GetSuccessText());
                    e.Cancel = true;
                }
            }
            catch
            {
                validationErrors.SetError(ValueTextBox, GetEncodedTypeName());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// When its FeatureGate flag is on, adds a three-vertex polyline, redraws so it shows,
        /// waits on an alert and then erases it before committing. The drawing is therefore left as
        /// it was, and the polyline is visible only while the alert is open.
        /// </summary>
        public static  void DrawPolylineDemo()
        {
            if (global::FeatureFlags2.FeatureGate.IsEnabled(25896))
            {
                global::Autodesk.AutoCAD.ApplicationServices.Document doc = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                global::Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
                using (global::Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = (global::Autodesk.AutoCAD.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId, global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = (global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(blockTable[global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                    global::Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new global::Autodesk.AutoCAD.DatabaseServices.Polyline();
                    polyline.SetDatabaseDefaults();
                    // AddVertexAt takes index, point, bulge, start width and end width. The bulge
                    // is the tangent of a quarter of the included angle of the arc segment that
                    // starts at this vertex.
                    polyline.AddVertexAt(0, new global::Autodesk.AutoCAD.Geometry.Point2d(152.232, 51.69), 170.182, 233.149, 199.236);
                    polyline.AddVertexAt(1, new global::Autodesk.AutoCAD.Geometry.Point2d(70.111, 59.167), 41.131, 135.158, 77.9);
                    polyline.AddVertexAt(2, new global::Autodesk.AutoCAD.Geometry.Point2d(244.85, 93.7), 116.129, 124.24, 219.25);
                    modelSpace.AppendEntity(polyline);
                    tr.AddNewlyCreatedDBObject(polyline, true);
                    // Regen redraws the view so the polyline, which is not yet committed, can be
                    // seen behind the alert.
                    doc.Editor.Regen();
                    // ShowAlertDialog is modal, so the erase below waits until the user dismisses
                    // the alert.
                    global::Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetWarningMessage());
                    // Erasing inside the same transaction means that the commit adds nothing.
                    polyline.Erase(true);
                    tr.Commit();
                }
            }
        }
        public  void OnDemoRequested(object sender, global::System.EventArgs e)
        {
            HandleCancelRequest(sender, e);
        }
        /// <summary>
        /// Sets the combo to its first entry.
        /// </summary>
        public  void OnDefaultColorSelected(object sender, global::System.EventArgs e)
        {
            OptionComboBox.SelectedIndex = 0;
        }
        public  void OnResetRequested(object sender, global::System.EventArgs e)
        {
            HandleLoadEvent(sender, e);
        }
        public  void OnValidatingForm(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            OnValueTextBoxValidating(sender, e);
        }
        public  void OnPreviewChangedRelay(object sender, global::System.EventArgs e)
        {
            OnPreviewChanged(sender, e);
        }
        /// <summary>
        /// Builds the same structure as DrawArcHatchSample, with different geometry and run when
        /// its FeatureGate flag is on. The pattern name comes from FeatureGate.GetCodePage.
        /// </summary>
        public static  void DrawHatchedArc()
        {
            if (global::FeatureFlags2.FeatureGate.IsEnabled(25900))
            {
                global::Autodesk.AutoCAD.DatabaseServices.Database db = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (global::Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
                {
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = (global::Autodesk.AutoCAD.DatabaseServices.BlockTable)tr.GetObject(db.BlockTableId, global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead);
                    global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = (global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord)tr.GetObject(blockTable[global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite);
                    global::Autodesk.AutoCAD.DatabaseServices.Arc arc = new global::Autodesk.AutoCAD.DatabaseServices.Arc(new global::Autodesk.AutoCAD.Geometry.Point3d(34.18, 155.235, 58.52), 120.158, 155.24, 76.141596);
                    arc.SetDatabaseDefaults();
                    modelSpace.AppendEntity(arc);
                    tr.AddNewlyCreatedDBObject(arc, true);
                    global::Autodesk.AutoCAD.DatabaseServices.Line chord = new global::Autodesk.AutoCAD.DatabaseServices.Line(arc.StartPoint, arc.EndPoint);
                    chord.SetDatabaseDefaults();
                    modelSpace.AppendEntity(chord);
                    tr.AddNewlyCreatedDBObject(chord, true);
                    global::Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection loopIds = new global::Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
                    loopIds.Add(arc.ObjectId);
                    loopIds.Add(chord.ObjectId);
                    global::Autodesk.AutoCAD.DatabaseServices.Hatch hatch = new global::Autodesk.AutoCAD.DatabaseServices.Hatch();
                    modelSpace.AppendEntity(hatch);
                    tr.AddNewlyCreatedDBObject(hatch, true);
                    hatch.SetDatabaseDefaults();
                    hatch.SetHatchPattern(global::Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, FeatureFlags2.FeatureGate.GetCodePage(66007));
                    hatch.Associative = true;
                    hatch.AppendLoop(global::Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, loopIds);
                    global::Autodesk.AutoCAD.DatabaseServices.Circle circle = new global::Autodesk.AutoCAD.DatabaseServices.Circle();
                    circle.SetDatabaseDefaults();
                    circle.Center = new global::Autodesk.AutoCAD.Geometry.Point3d(236.197, 175.234, 34.191);
                    circle.Radius = 214.205;
                    modelSpace.AppendEntity(circle);
                    tr.AddNewlyCreatedDBObject(circle, true);
                    loopIds.Clear();
                    loopIds.Add(circle.ObjectId);
                    hatch.AppendLoop(global::Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, loopIds);
                    hatch.EvaluateHatch(true);
                    tr.Commit();
                }
            }
        }
        public  void AllowWindowClose(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// When its FeatureGate flag is on, reads sides from ValueTextBox, radius from
        /// InputTextBox, angle from CodeTextBox, rings from NameTextBox and the colour mode from
        /// the combo box index. All four texts are parsed before the point prompt, so the prompt
        /// appears only once they all parse.
        /// </summary>
        public  void OnPickPointClicked(object sender, global::System.EventArgs e)
        {
            if (global::FeatureFlags2.FeatureGate.IsEnabled(25904))
            {
                global::System.Int32 sides = global::System.Convert.ToInt32(ValueTextBox.Text);
                global::System.Double radius = global::System.Convert.ToDouble(InputTextBox.Text);
                global::System.Double angle = global::System.Convert.ToDouble(CodeTextBox.Text);
                global::System.Int32 rings = global::System.Convert.ToInt32(NameTextBox.Text);
                global::System.Int32 colorMode = global::System.Convert.ToInt32(OptionComboBox.SelectedIndex);
                global::Autodesk.AutoCAD.ApplicationServices.Document doc = global::Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                // GetPoint returns a result with a status, and any status other than OK, such as
                // the user pressing Escape, skips the drawing.
                global::Autodesk.AutoCAD.EditorInput.PromptPointResult pointResult = doc.Editor.GetPoint(global::FeatureFlags2.FeatureGate.GetCodePage(42644));
                if (pointResult.Status == global::Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
                {
                    global::Autodesk.AutoCAD.Geometry.Point3d picked = pointResult.Value;
                    // The picked point's Z is dropped, and only its X and Y form the 2D center.
                    StartRadialPattern(new global::Autodesk.AutoCAD.Geometry.Point2d(picked.X, pointResult.Value.Y), sides, radius, angle, rings, colorMode);
                }

                // Close runs whether or not a point was picked.
                Close();
            }
        }

        /// <summary>
        /// Decodes 15 bytes as UTF-8. The first eight bytes are allocated and written only in the
        /// branch taken when the FeatureGate flag is off.
        /// </summary>
        public static  string BuildPromptText()
        {
            byte[] promptBytes = null;
            if (global::FeatureFlags2.FeatureGate.IsEnabled(25908))
            {
            }
            else
            {
                promptBytes = new byte[15];
                promptBytes[0] = 233;
                promptBytes[1] = 156;
                promptBytes[2] = 128;
                promptBytes[3] = 228;
                promptBytes[4] = 184;
                promptBytes[5] = 186;
                promptBytes[6] = 230;
                promptBytes[7] = 181;
            }

            promptBytes[8] = 174;
            promptBytes[9] = 231;
            promptBytes[10] = 130;
            promptBytes[11] = 185;
            promptBytes[12] = 230;
            promptBytes[13] = 149;
            promptBytes[14] = 176;
            return global::System.Text.Encoding.UTF8.GetString(promptBytes);
        }
    }
}
