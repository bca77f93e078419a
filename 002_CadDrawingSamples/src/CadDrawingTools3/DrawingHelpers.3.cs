/*
 * Holds three kinds of static helpers for the DrawingHelpers partial class. Byte-table builders
 * fill a fixed byte array and turn it into a string with a chosen text encoding. One-line command
 * entry points forward to other helpers of the same class. A few routines act on the active
 * AutoCAD document: the circle and leader routines open a transaction on the active database, open
 * model space for write, append one new entity, register it and commit, while the polyline routine
 * prompts for five points and only reports the area of an in-memory polyline. Numeric gates on
 * FeatureFlags2.FeatureGate switch branches, and the same class supplies prompt texts and encoding
 * selectors.
 */
using System.Text;
using System.Xml;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
namespace CadDrawingTools3
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Builds a 24-byte table in which every value byte is followed by a zero byte, then
        /// decodes it with the encoding selected by GetCodePage(52). If that encoding reads two
        /// bytes per character, the 24 bytes give 12 characters. DecodeLabelC, DecodeLabelJ and
        /// DecodeLabelP build tables with the same pair layout and use the same selector.
        /// </summary>
        public static string DecodeUnicodeLabelA2()
        {
            byte[] bytes = null;
            // The array is allocated, and indices 0 through 11 are written, only in the else
            // branch, which runs when gate 4724 reports false.
            if (FeatureFlags2.FeatureGate.IsEnabled(4724))
            {
            }
            else
            {
                bytes = new byte[24];
                bytes[0] = (byte)82;
                bytes[1] = (byte)0;
                bytes[2] = (byte)111;
                bytes[3] = (byte)0;
                bytes[4] = (byte)119;
                bytes[5] = (byte)0;
                bytes[6] = (byte)67;
                bytes[7] = (byte)0;
                bytes[8] = (byte)111;
                bytes[9] = (byte)0;
                bytes[10] = (byte)110;
                bytes[11] = (byte)0;
            }
            // Indices 12 through 23 are written after the gate check, on whichever path reached
            // this point.
            bytes[12] = (byte)110;
            bytes[13] = (byte)0;
            bytes[14] = (byte)101;
            bytes[15] = (byte)0;
            bytes[16] = (byte)99;
            bytes[17] = (byte)0;
            bytes[18] = (byte)116;
            bytes[19] = (byte)0;
            bytes[20] = (byte)111;
            bytes[21] = (byte)0;
            bytes[22] = (byte)114;
            bytes[23] = (byte)0;
            string text;
            // GetCodePage returns a string, as its use for prompt messages shows, so this calls
            // Encoding.GetEncoding(string name), which throws ArgumentException for a name it does
            // not know.
            text = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
            return text;
        }

        /// <summary>
        /// Command entry point with no logic of its own; all the work happens in RunEighthStep.
        /// </summary>
        public static void RunPolylineCommand()
        {
            RunEighthStep();
        }

        /// <summary>
        /// Single-byte table of 21 entries decoded with the encoding from GetCodePage(170), giving
        /// 21 characters under a one-byte-per-character encoding. The array is allocated and bytes
        /// 0 to 10 are filled only when gate 4728 is off, and bytes 11 to 20 follow. DecodeLabelM
        /// has the same byte values and differs only in its gate number.
        /// </summary>
        public static string DecodeLabelB()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4728))
            {
            }
            else
            {
                bytes = new byte[21];
                bytes[0] = (byte)76;
                bytes[1] = (byte)105;
                bytes[2] = (byte)110;
                bytes[3] = (byte)101;
                bytes[4] = (byte)115;
                bytes[5] = (byte)83;
                bytes[6] = (byte)112;
                bytes[7] = (byte)97;
                bytes[8] = (byte)99;
                bytes[9] = (byte)105;
                bytes[10] = (byte)110;
            }
            bytes[11] = (byte)103;
            bytes[12] = (byte)84;
            bytes[13] = (byte)111;
            bytes[14] = (byte)108;
            bytes[15] = (byte)101;
            bytes[16] = (byte)114;
            bytes[17] = (byte)97;
            bytes[18] = (byte)110;
            bytes[19] = (byte)99;
            bytes[20] = (byte)101;
            string text;
            text = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
            return text;
        }

        /// <summary>
        /// When gate 4732 is on, asks the user for five points and shows the area of the closed
        /// shape they outline. The polyline is never added to the drawing. The first prompt has no
        /// base point, and each later prompt draws from the previous pick. Cancelling any prompt
        /// ends the method without a dialog.
        /// </summary>
        public static void PickPolylineAndShowArea()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(4732))
            {
                Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                // Only X and Y of each pick are kept, so the Z value is dropped and the area is
                // measured in the XY plane of the returned coordinates.
                Autodesk.AutoCAD.Geometry.Point2dCollection pColl = new Autodesk.AutoCAD.Geometry.Point2dCollection();
                Autodesk.AutoCAD.EditorInput.PromptPointOptions ppo;
                ppo = new Autodesk.AutoCAD.EditorInput.PromptPointOptions("");
                // The prompt object is reused for all five prompts; only Message, and later the
                // base point settings, change between calls.
                ppo.Message = FeatureFlags2.FeatureGate.GetCodePage(302);
                Autodesk.AutoCAD.EditorInput.PromptPointResult ppr;
                ppr = doc.Editor.GetPoint(ppo);
                // The point is stored before the status is checked; after a cancel the collection
                // is simply abandoned.
                pColl.Add(new Autodesk.AutoCAD.Geometry.Point2d(ppr.Value.X, ppr.Value.Y));
                // Only Cancel stops the command here; any other status carries on with the
                // returned Value.
                if (ppr.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
                {
                    int iPt = 0;
                    // Four more passes, so the collection ends with five points at indices 0
                    // through 4, the exact indices read when the polyline is built.
                    for (iPt = 1; iPt <= 4; iPt++)
                    {
                        // Each pass takes its own prompt text from GetCodePage with a different
                        // argument (350, 400, 448, 498), so the user sees a distinct message for
                        // points two through five.
                        switch (iPt)
                        {
                            case 1:
                                ppo.Message = FeatureFlags2.FeatureGate.GetCodePage(350);
                                break;

                            case 2:
                                ppo.Message = FeatureFlags2.FeatureGate.GetCodePage(400);
                                break;

                            case 3:
                                ppo.Message = FeatureFlags2.FeatureGate.GetCodePage(448);
                                break;

                            case 4:
                                ppo.Message = FeatureFlags2.FeatureGate.GetCodePage(498);
                                break;
                        }
                        // With a base point set, the editor draws a rubber-band line from the
                        // previous point while the user picks. Because ppr is overwritten on every
                        // pass, the third prompt is based on the second pick, the fourth on the
                        // third, and so on.
                        ppo.UseBasePoint = true;
                        ppo.BasePoint = ppr.Value;
                        ppr = doc.Editor.GetPoint(ppo);
                        pColl.Add(new Autodesk.AutoCAD.Geometry.Point2d(ppr.Value.X, ppr.Value.Y));
                        // A cancel at any of the four later prompts returns before the polyline is
                        // built, so no area dialog appears.
                        if (ppr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
                        {
                            return;
                        }
                    }
                    // The polyline exists only in memory and is disposed when the using block
                    // ends; the drawing is not changed.
                    using (Polyline Pline1 = new Polyline())
                    {
                        // Vertices follow pick order, with bulge 0 and start and end widths 0, so
                        // every segment is a straight line of zero width.
                        Pline1.AddVertexAt(0, pColl[0], 0.0, 0.0, 0.0);
                        Pline1.AddVertexAt(1, pColl[1], 0.0, 0.0, 0.0);
                        Pline1.AddVertexAt(2, pColl[2], 0.0, 0.0, 0.0);
                        Pline1.AddVertexAt(3, pColl[3], 0.0, 0.0, 0.0);
                        Pline1.AddVertexAt(4, pColl[4], 0.0, 0.0, 0.0);
                        // Closing adds the segment from the fifth point back to the first, so Area
                        // covers the whole five-sided figure. For picks (0,0), (10,0), (10,10),
                        // (5,15), (0,10) the area is 100 for the square plus 25 for the triangle
                        // on top, which is 125.
                        Pline1.Closed = true;
                        // The message is the prefix from GetAreaMessagePrefix2 followed by the
                        // area formatted with the current culture, so the decimal separator
                        // follows the user's regional settings.
                        Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetAreaMessagePrefix2() + Pline1.Area.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Command entry point that only calls AddCircleToModelSpace2, so gate 4736 decides whether
        /// a circle is drawn.
        /// </summary>
        public static void RunCircleCommand2()
        {
            AddCircleToModelSpace2();
        }

        /// <summary>
        /// Six bytes in pair layout, decoded with the GetCodePage(52) selector. Unlike most
        /// builders here, the array is allocated without any gate. That gives three characters if
        /// the encoding reads two bytes per character.
        /// </summary>
        public static string DecodeLabelC()
        {
            byte[] bytes = new byte[6];
            bytes[0] = (byte)86;
            bytes[1] = (byte)0;
            bytes[2] = (byte)101;
            bytes[3] = (byte)0;
            bytes[4] = (byte)114;
            bytes[5] = (byte)0;
            string text;
            text = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
            return text;
        }

        /// <summary>
        /// When gate 4736 is off, adds one circle to model space of the active drawing. The circle
        /// is placed first and then moved, so its final centre is the stated centre plus the
        /// displacement vector. Note that the gate polarity is the reverse of
        /// AddLeaderToModelSpace4.
        /// </summary>
        public static void AddCircleToModelSpace2()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(4736))
            {
            }
            else
            {
                // Uses the database of whichever document is active when the command runs.
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                // If an exception prevents Commit, disposing the transaction at the end of the
                // using block aborts it and the database is left unchanged.
                using (Transaction myT = db.TransactionManager.StartTransaction())
                {
                    // The block table is only read to look up the model space record, while the
                    // record itself must be opened for write because AppendEntity changes it.
                    BlockTable bt = (BlockTable)(myT.GetObject(db.BlockTableId, OpenMode.ForRead));
                    BlockTableRecord btr = (BlockTableRecord)(myT.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite));
                    Circle b_cir = new Circle();
                    // Assigns the current database defaults (layer, colour, linetype and similar)
                    // before any geometry is set, so the later property assignments are not
                    // overwritten.
                    b_cir.SetDatabaseDefaults();
                    // This centre is only the starting position; the translation below moves the
                    // circle before it is appended.
                    b_cir.Center = new Point3d(176.1670, 152.3100, 162.1900);
                    b_cir.Radius = 35.2160;
                    // The vector runs from the first point to the second: (27.0790, 37.8980,
                    // 138.5300). Adding it to the centre gives a final centre of (203.2460,
                    // 190.2080, 300.7200). A pure displacement leaves the radius at 35.2160.
                    Vector3d displacement = (new Point3d(173.1010, 98.2180, 97.6700)).GetVectorTo(new Point3d(200.1800, 136.1160, 236.2000));
                    b_cir.TransformBy(Matrix3d.Displacement(displacement));
                    // The entity must be appended to model space before AddNewlyCreatedDBObject
                    // can register it. Without that registration the transaction would not manage
                    // the new object on commit or abort.
                    btr.AppendEntity(b_cir);
                    myT.AddNewlyCreatedDBObject(b_cir, true);
                    myT.Commit();
                }
            }
        }

        /// <summary>
        /// Four bytes decoded with Encoding.UTF32, which is little-endian and uses four bytes per
        /// code unit, so this table yields exactly one character.
        /// </summary>
        public static string DecodeLabelD()
        {
            byte[] bytes = new byte[4];
            bytes[0] = (byte)110;
            bytes[1] = (byte)0;
            bytes[2] = (byte)0;
            bytes[3] = (byte)0;
            string text;
            text = System.Text.Encoding.UTF32.GetString(bytes);
            return text;
        }

        /// <summary>
        /// Command entry point that forwards to AddLeader.
        /// </summary>
        public static void RunLeaderCommand()
        {
            AddLeader();
        }

        /// <summary>
        /// Has an empty body; calling it has no effect.
        /// </summary>
        public static void DoNothing()
        {
        }

        /// <summary>
        /// Sixteen-byte single-byte table decoded with the GetCodePage(170) selector. The array and
        /// bytes 0 to 7 are set only when gate 4740 is off, and bytes 8 to 15 follow
        /// unconditionally.
        /// </summary>
        public static string DecodeLabelE()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4740))
            {
            }
            else
            {
                bytes = new byte[16];
                bytes[0] = (byte)73;
                bytes[1] = (byte)115;
                bytes[2] = (byte)65;
                bytes[3] = (byte)112;
                bytes[4] = (byte)112;
                bytes[5] = (byte)108;
                bytes[6] = (byte)121;
                bytes[7] = (byte)84;
            }
            bytes[8] = (byte)101;
            bytes[9] = (byte)120;
            bytes[10] = (byte)116;
            bytes[11] = (byte)67;
            bytes[12] = (byte)111;
            bytes[13] = (byte)108;
            bytes[14] = (byte)111;
            bytes[15] = (byte)114;
            string text;
            text = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
            return text;
        }

        /// <summary>
        /// Five bytes decoded with Encoding.UTF7, with no gate. UTF-7 decodes a run that begins
        /// with its shift byte as modified base64, so the number of characters returned need not
        /// equal the five input bytes.
        /// </summary>
        public static string DecodeLabelF()
        {
            byte[] bytes = new byte[5];
            bytes[0] = (byte)43;
            bytes[1] = (byte)65;
            bytes[2] = (byte)70;
            bytes[3] = (byte)119;
            bytes[4] = (byte)45;
            string text;
            text = System.Text.Encoding.UTF7.GetString(bytes);
            return text;
        }

        /// <summary>
        /// Command entry point that forwards to RunFinalStep2.
        /// </summary>
        public static void RunSettingsCommandA()
        {
            RunFinalStep2();
        }

        /// <summary>
        /// Sixty-eight bytes decoded as UTF-32, four bytes per character, giving 17 characters. The
        /// gate 4744 branch allocates the array and writes bytes 0 to 33. Because 34 is not a
        /// multiple of 4, the unit at bytes 32 to 35 is split between the gated block and the
        /// unconditional tail.
        /// </summary>
        public static string DecodeLabelG()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4744))
            {
            }
            else
            {
                bytes = new byte[68];
                bytes[0] = (byte)86;
                bytes[1] = (byte)0;
                bytes[2] = (byte)0;
                bytes[3] = (byte)0;
                bytes[4] = (byte)101;
                bytes[5] = (byte)0;
                bytes[6] = (byte)0;
                bytes[7] = (byte)0;
                bytes[8] = (byte)114;
                bytes[9] = (byte)0;
                bytes[10] = (byte)0;
                bytes[11] = (byte)0;
                bytes[12] = (byte)116;
                bytes[13] = (byte)0;
                bytes[14] = (byte)0;
                bytes[15] = (byte)0;
                bytes[16] = (byte)105;
                bytes[17] = (byte)0;
                bytes[18] = (byte)0;
                bytes[19] = (byte)0;
                bytes[20] = (byte)99;
                bytes[21] = (byte)0;
                bytes[22] = (byte)0;
                bytes[23] = (byte)0;
                bytes[24] = (byte)65;
                bytes[25] = (byte)0;
                bytes[26] = (byte)0;
                bytes[27] = (byte)0;
                bytes[28] = (byte)108;
                bytes[29] = (byte)0;
                bytes[30] = (byte)0;
                bytes[31] = (byte)0;
                bytes[32] = (byte)97;
                bytes[33] = (byte)0;
            }
            bytes[34] = (byte)0;
            bytes[35] = (byte)0;
            bytes[36] = (byte)108;
            bytes[37] = (byte)0;
            bytes[38] = (byte)0;
            bytes[39] = (byte)0;
            bytes[40] = (byte)105;
            bytes[41] = (byte)0;
            bytes[42] = (byte)0;
            bytes[43] = (byte)0;
            bytes[44] = (byte)103;
            bytes[45] = (byte)0;
            bytes[46] = (byte)0;
            bytes[47] = (byte)0;
            bytes[48] = (byte)110;
            bytes[49] = (byte)0;
            bytes[50] = (byte)0;
            bytes[51] = (byte)0;
            bytes[52] = (byte)109;
            bytes[53] = (byte)0;
            bytes[54] = (byte)0;
            bytes[55] = (byte)0;
            bytes[56] = (byte)101;
            bytes[57] = (byte)0;
            bytes[58] = (byte)0;
            bytes[59] = (byte)0;
            bytes[60] = (byte)110;
            bytes[61] = (byte)0;
            bytes[62] = (byte)0;
            bytes[63] = (byte)0;
            bytes[64] = (byte)116;
            bytes[65] = (byte)0;
            bytes[66] = (byte)0;
            bytes[67] = (byte)0;
            string text;
            text = System.Text.Encoding.UTF32.GetString(bytes);
            return text;
        }

        /// <summary>
        /// Eight bytes decoded as UTF-8, with no gate. Every value is below 128, so each byte
        /// decodes to one character and the result has eight characters.
        /// </summary>
        public static string DecodeLabelH()
        {
            byte[] bytes = new byte[8];
            bytes[0] = (byte)73;
            bytes[1] = (byte)115;
            bytes[2] = (byte)82;
            bytes[3] = (byte)101;
            bytes[4] = (byte)112;
            bytes[5] = (byte)111;
            bytes[6] = (byte)114;
            bytes[7] = (byte)116;
            string text;
            text = System.Text.Encoding.UTF8.GetString(bytes);
            return text;
        }

        /// <summary>
        /// Eighteen-byte single-byte table for the GetCodePage(170) selector. The array and bytes 0
        /// to 8 come from the branch taken when gate 4748 is off.
        /// </summary>
        public static string DecodeLabelI()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4748))
            {
            }
            else
            {
                bytes = new byte[18];
                bytes[0] = (byte)73;
                bytes[1] = (byte)115;
                bytes[2] = (byte)67;
                bytes[3] = (byte)101;
                bytes[4] = (byte)108;
                bytes[5] = (byte)108;
                bytes[6] = (byte)66;
                bytes[7] = (byte)111;
                bytes[8] = (byte)114;
            }
            bytes[9] = (byte)100;
            bytes[10] = (byte)101;
            bytes[11] = (byte)114;
            bytes[12] = (byte)65;
            bytes[13] = (byte)114;
            bytes[14] = (byte)111;
            bytes[15] = (byte)117;
            bytes[16] = (byte)110;
            bytes[17] = (byte)100;
            string text;
            text = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
            return text;
        }

        /// <summary>
        /// Passes the key and value unchanged to ForwardPair and adds nothing of its own.
        /// </summary>
        public static void UpdateSettingValue(string key, string value)
        {
            ForwardPair(key, value);
        }

        /// <summary>
        /// Twenty-six bytes in pair layout for the GetCodePage(52) selector. The gated branch for
        /// 4752 stops after byte 12, an odd split, so the pair at bytes 12 and 13 is written half
        /// inside the branch and half after it.
        /// </summary>
        public static string DecodeLabelJ()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4752))
            {
            }
            else
            {
                bytes = new byte[26];
                bytes[0] = (byte)72;
                bytes[1] = (byte)0;
                bytes[2] = (byte)101;
                bytes[3] = (byte)0;
                bytes[4] = (byte)108;
                bytes[5] = (byte)0;
                bytes[6] = (byte)108;
                bytes[7] = (byte)0;
                bytes[8] = (byte)111;
                bytes[9] = (byte)0;
                bytes[10] = (byte)44;
                bytes[11] = (byte)0;
                bytes[12] = (byte)32;
            }
            bytes[13] = (byte)0;
            bytes[14] = (byte)87;
            bytes[15] = (byte)0;
            bytes[16] = (byte)111;
            bytes[17] = (byte)0;
            bytes[18] = (byte)114;
            bytes[19] = (byte)0;
            bytes[20] = (byte)108;
            bytes[21] = (byte)0;
            bytes[22] = (byte)100;
            bytes[23] = (byte)0;
            bytes[24] = (byte)46;
            bytes[25] = (byte)0;
            string text;
            text = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
            return text;
        }

        /// <summary>
        /// Command entry point that forwards to RunSecondaryStep.
        /// </summary>
        public static void RunAvrCommand()
        {
            RunSecondaryStep();
        }

        /// <summary>
        /// Command entry point that forwards to RunRecalculateStep.
        /// </summary>
        public static void RunSettingsCommandB()
        {
            RunRecalculateStep();
        }

        /// <summary>
        /// Another entry point for AddCircleToModelSpace2; it draws the same circle under the same
        /// gate as RunCircleCommand2.
        /// </summary>
        public static void RunSettingsCommandC()
        {
            AddCircleToModelSpace2();
        }

        /// <summary>
        /// Sixteen-byte single-byte table for the GetCodePage(170) selector. The array and its
        /// first eight bytes are set only when gate 4756 is off.
        /// </summary>
        public static string DecodeLabelK()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4756))
            {
            }
            else
            {
                bytes = new byte[16];
                bytes[0] = (byte)67;
                bytes[1] = (byte)111;
                bytes[2] = (byte)111;
                bytes[3] = (byte)114;
                bytes[4] = (byte)100;
                bytes[5] = (byte)105;
                bytes[6] = (byte)110;
                bytes[7] = (byte)97;
            }
            bytes[8] = (byte)116;
            bytes[9] = (byte)101;
            bytes[10] = (byte)83;
            bytes[11] = (byte)121;
            bytes[12] = (byte)115;
            bytes[13] = (byte)116;
            bytes[14] = (byte)101;
            bytes[15] = (byte)109;
            string text;
            text = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
            return text;
        }

        /// <summary>
        /// Command entry point that forwards to RunFinalSetup.
        /// </summary>
        public static void RunSettingsCommandD()
        {
            RunFinalSetup();
        }

        /// <summary>
        /// Twenty-byte single-byte table for the GetCodePage(170) selector, allocated with bytes 0
        /// to 9 only when gate 4760 is off. DecodeLabelQ holds the same byte values under gate
        /// 4780.
        /// </summary>
        public static string DecodeLabelL()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4760))
            {
            }
            else
            {
                bytes = new byte[20];
                bytes[0] = (byte)82;
                bytes[1] = (byte)111;
                bytes[2] = (byte)119;
                bytes[3] = (byte)115;
                bytes[4] = (byte)83;
                bytes[5] = (byte)112;
                bytes[6] = (byte)97;
                bytes[7] = (byte)99;
                bytes[8] = (byte)105;
                bytes[9] = (byte)110;
            }
            bytes[10] = (byte)103;
            bytes[11] = (byte)84;
            bytes[12] = (byte)111;
            bytes[13] = (byte)108;
            bytes[14] = (byte)101;
            bytes[15] = (byte)114;
            bytes[16] = (byte)97;
            bytes[17] = (byte)110;
            bytes[18] = (byte)99;
            bytes[19] = (byte)101;
            string text;
            text = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
            return text;
        }

        /// <summary>
        /// Loads the XML settings first and then runs the circle command, so any settings the load
        /// applies are in place before the circle routine checks its gate.
        /// </summary>
        public static void RunAllSettingsCommands()
        {
            LoadXmlSettings();
            RunSettingsCommandC();
        }

        /// <summary>
        /// Command entry point that forwards to RunOffsetStep.
        /// </summary>
        public static void RunCommandE()
        {
            RunOffsetStep();
        }

        /// <summary>
        /// Calls AddLeaderToModelSpace4 directly. RunCommandH, RunCommandJ and RunCommandL do the
        /// same, and RunCommandI reaches it through RunCommandJ, so each adds the same leader when
        /// gate 4792 is on.
        /// </summary>
        public static void RunCommandF()
        {
            AddLeaderToModelSpace4();
        }

        /// <summary>
        /// Same 21 byte values as DecodeLabelB, decoded with the same selector. Only the gate
        /// differs: the array and bytes 0 to 10 are set when gate 4764 is off.
        /// </summary>
        public static string DecodeLabelM()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4764))
            {
            }
            else
            {
                bytes = new byte[21];
                bytes[0] = (byte)76;
                bytes[1] = (byte)105;
                bytes[2] = (byte)110;
                bytes[3] = (byte)101;
                bytes[4] = (byte)115;
                bytes[5] = (byte)83;
                bytes[6] = (byte)112;
                bytes[7] = (byte)97;
                bytes[8] = (byte)99;
                bytes[9] = (byte)105;
                bytes[10] = (byte)110;
            }
            bytes[11] = (byte)103;
            bytes[12] = (byte)84;
            bytes[13] = (byte)111;
            bytes[14] = (byte)108;
            bytes[15] = (byte)101;
            bytes[16] = (byte)114;
            bytes[17] = (byte)97;
            bytes[18] = (byte)110;
            bytes[19] = (byte)99;
            bytes[20] = (byte)101;
            string text;
            text = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
            return text;
        }

        /// <summary>
        /// Command entry point that forwards to RunBlockSetup3.
        /// </summary>
        public static void RunCommandG()
        {
            RunBlockSetup3();
        }

        /// <summary>
        /// Eleven bytes decoded as UTF-8. The array and bytes 0 to 5 are set only when gate 4768 is
        /// off. All values are below 128, giving eleven characters.
        /// </summary>
        public static string DecodeLabelN()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4768))
            {
            }
            else
            {
                bytes = new byte[11];
                bytes[0] = (byte)67;
                bytes[1] = (byte)114;
                bytes[2] = (byte)101;
                bytes[3] = (byte)97;
                bytes[4] = (byte)116;
                bytes[5] = (byte)101;
            }
            bytes[6] = (byte)69;
            bytes[7] = (byte)120;
            bytes[8] = (byte)99;
            bytes[9] = (byte)101;
            bytes[10] = (byte)108;
            string text;
            text = System.Text.Encoding.UTF8.GetString(bytes);
            return text;
        }

        public static void RunCommandH()
        {
            AddLeaderToModelSpace4();
        }

        /// <summary>
        /// Forwards to RunCommandJ, which in turn calls AddLeaderToModelSpace4.
        /// </summary>
        public static void RunCommandI()
        {
            RunCommandJ();
        }

        /// <summary>
        /// Eighteen bytes decoded with Encoding.UTF7, with the array and bytes 0 to 8 set when gate
        /// 4772 is off. No byte is the UTF-7 shift byte, so each ASCII-range byte decodes directly
        /// and the result has 18 characters.
        /// </summary>
        public static string DecodeLabelO()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4772))
            {
            }
            else
            {
                bytes = new byte[18];
                bytes[0] = (byte)76;
                bytes[1] = (byte)105;
                bytes[2] = (byte)110;
                bytes[3] = (byte)101;
                bytes[4] = (byte)83;
                bytes[5] = (byte)108;
                bytes[6] = (byte)97;
                bytes[7] = (byte)110;
                bytes[8] = (byte)116;
            }
            bytes[9] = (byte)84;
            bytes[10] = (byte)111;
            bytes[11] = (byte)108;
            bytes[12] = (byte)101;
            bytes[13] = (byte)114;
            bytes[14] = (byte)97;
            bytes[15] = (byte)110;
            bytes[16] = (byte)99;
            bytes[17] = (byte)101;
            string text;
            text = System.Text.Encoding.UTF7.GetString(bytes);
            return text;
        }

        /// <summary>
        /// Thirty-two bytes in pair layout for the GetCodePage(52) selector, or 16 characters under
        /// a two-byte encoding. The first 16 bytes and the array come from the branch taken when
        /// gate 4776 is off.
        /// </summary>
        public static string DecodeLabelP()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4776))
            {
            }
            else
            {
                bytes = new byte[32];
                bytes[0] = (byte)67;
                bytes[1] = (byte)0;
                bytes[2] = (byte)111;
                bytes[3] = (byte)0;
                bytes[4] = (byte)111;
                bytes[5] = (byte)0;
                bytes[6] = (byte)114;
                bytes[7] = (byte)0;
                bytes[8] = (byte)100;
                bytes[9] = (byte)0;
                bytes[10] = (byte)105;
                bytes[11] = (byte)0;
                bytes[12] = (byte)110;
                bytes[13] = (byte)0;
                bytes[14] = (byte)97;
                bytes[15] = (byte)0;
            }
            bytes[16] = (byte)116;
            bytes[17] = (byte)0;
            bytes[18] = (byte)101;
            bytes[19] = (byte)0;
            bytes[20] = (byte)83;
            bytes[21] = (byte)0;
            bytes[22] = (byte)121;
            bytes[23] = (byte)0;
            bytes[24] = (byte)115;
            bytes[25] = (byte)0;
            bytes[26] = (byte)116;
            bytes[27] = (byte)0;
            bytes[28] = (byte)101;
            bytes[29] = (byte)0;
            bytes[30] = (byte)109;
            bytes[31] = (byte)0;
            string text;
            text = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
            return text;
        }

        public static void RunCommandJ()
        {
            AddLeaderToModelSpace4();
        }

        /// <summary>
        /// Passes the key and value unchanged to StoreSettingPair.
        /// </summary>
        public static void ApplySettingPair(string key, string value)
        {
            StoreSettingPair(key, value);
        }

        /// <summary>
        /// Command entry point that forwards to RunLinetypeSample.
        /// </summary>
        public static void RunCommandK()
        {
            RunLinetypeSample();
        }

        /// <summary>
        /// Byte-for-byte the same table and selector as DecodeLabelL; only the gate number, 4780,
        /// differs.
        /// </summary>
        public static string DecodeLabelQ()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4780))
            {
            }
            else
            {
                bytes = new byte[20];
                bytes[0] = (byte)82;
                bytes[1] = (byte)111;
                bytes[2] = (byte)119;
                bytes[3] = (byte)115;
                bytes[4] = (byte)83;
                bytes[5] = (byte)112;
                bytes[6] = (byte)97;
                bytes[7] = (byte)99;
                bytes[8] = (byte)105;
                bytes[9] = (byte)110;
            }
            bytes[10] = (byte)103;
            bytes[11] = (byte)84;
            bytes[12] = (byte)111;
            bytes[13] = (byte)108;
            bytes[14] = (byte)101;
            bytes[15] = (byte)114;
            bytes[16] = (byte)97;
            bytes[17] = (byte)110;
            bytes[18] = (byte)99;
            bytes[19] = (byte)101;
            string text;
            text = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
            return text;
        }

        /// <summary>
        /// Sixty-four bytes decoded as UTF-32, giving 16 characters. The branch taken when gate
        /// 4784 is off allocates the array and writes bytes 0 to 31. That split falls on a
        /// four-byte boundary, so each character comes wholly from one block.
        /// </summary>
        public static string DecodeLabelR()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4784))
            {
            }
            else
            {
                bytes = new byte[64];
                bytes[0] = (byte)73;
                bytes[1] = (byte)0;
                bytes[2] = (byte)0;
                bytes[3] = (byte)0;
                bytes[4] = (byte)115;
                bytes[5] = (byte)0;
                bytes[6] = (byte)0;
                bytes[7] = (byte)0;
                bytes[8] = (byte)65;
                bytes[9] = (byte)0;
                bytes[10] = (byte)0;
                bytes[11] = (byte)0;
                bytes[12] = (byte)112;
                bytes[13] = (byte)0;
                bytes[14] = (byte)0;
                bytes[15] = (byte)0;
                bytes[16] = (byte)112;
                bytes[17] = (byte)0;
                bytes[18] = (byte)0;
                bytes[19] = (byte)0;
                bytes[20] = (byte)108;
                bytes[21] = (byte)0;
                bytes[22] = (byte)0;
                bytes[23] = (byte)0;
                bytes[24] = (byte)121;
                bytes[25] = (byte)0;
                bytes[26] = (byte)0;
                bytes[27] = (byte)0;
                bytes[28] = (byte)84;
                bytes[29] = (byte)0;
                bytes[30] = (byte)0;
                bytes[31] = (byte)0;
            }
            bytes[32] = (byte)101;
            bytes[33] = (byte)0;
            bytes[34] = (byte)0;
            bytes[35] = (byte)0;
            bytes[36] = (byte)120;
            bytes[37] = (byte)0;
            bytes[38] = (byte)0;
            bytes[39] = (byte)0;
            bytes[40] = (byte)116;
            bytes[41] = (byte)0;
            bytes[42] = (byte)0;
            bytes[43] = (byte)0;
            bytes[44] = (byte)67;
            bytes[45] = (byte)0;
            bytes[46] = (byte)0;
            bytes[47] = (byte)0;
            bytes[48] = (byte)111;
            bytes[49] = (byte)0;
            bytes[50] = (byte)0;
            bytes[51] = (byte)0;
            bytes[52] = (byte)108;
            bytes[53] = (byte)0;
            bytes[54] = (byte)0;
            bytes[55] = (byte)0;
            bytes[56] = (byte)111;
            bytes[57] = (byte)0;
            bytes[58] = (byte)0;
            bytes[59] = (byte)0;
            bytes[60] = (byte)114;
            bytes[61] = (byte)0;
            bytes[62] = (byte)0;
            bytes[63] = (byte)0;
            string text;
            text = System.Text.Encoding.UTF32.GetString(bytes);
            return text;
        }

        public static void RunCommandL()
        {
            AddLeaderToModelSpace4();
        }

        /// <summary>
        /// Thirteen-byte single-byte table for the GetCodePage(170) selector. The array and bytes 0
        /// to 6 are set only when gate 4788 is off.
        /// </summary>
        public static string DecodeLabelS()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4788))
            {
            }
            else
            {
                bytes = new byte[13];
                bytes[0] = (byte)84;
                bytes[1] = (byte)101;
                bytes[2] = (byte)120;
                bytes[3] = (byte)116;
                bytes[4] = (byte)66;
                bytes[5] = (byte)97;
                bytes[6] = (byte)115;
            }
            bytes[7] = (byte)101;
            bytes[8] = (byte)80;
            bytes[9] = (byte)111;
            bytes[10] = (byte)105;
            bytes[11] = (byte)110;
            bytes[12] = (byte)116;
            string text;
            text = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
            return text;
        }

        /// <summary>
        /// When gate 4792 is on, adds a three-vertex leader with an arrowhead to model space in a
        /// single committed transaction, following the same open, append, register and commit order
        /// as AddCircleToModelSpace2.
        /// </summary>
        public static void AddLeaderToModelSpace4()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(4792))
            {
                Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
                using (Transaction myT = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = (BlockTable)(myT.GetObject(db.BlockTableId, OpenMode.ForRead));
                    BlockTableRecord btr = (BlockTableRecord)(myT.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite));
                    Leader b_Lea = new Leader();
                    b_Lea.SetDatabaseDefaults();
                    // Vertices are appended in order, and the arrowhead is drawn at the first one.
                    // The segments run from the first point to the second and then on to the
                    // third.
                    b_Lea.AppendVertex(new Point3d(11.2280, 163.1380, 189.6000));
                    b_Lea.AppendVertex(new Point3d(108.5000, 231.1130, 240.2540));
                    b_Lea.AppendVertex(new Point3d(81.4000, 54.1980, 154.1220));
                    // Turns on the arrowhead after all vertices exist and before the leader is
                    // added to the database.
                    b_Lea.HasArrowHead = true;
                    btr.AppendEntity(b_Lea);
                    // Registers the leader with the transaction so that Commit saves it and an
                    // abort discards it.
                    myT.AddNewlyCreatedDBObject(b_Lea, true);
                    myT.Commit();
                }
            }
        }

        /// <summary>
        /// Forty-eight bytes decoded as UTF-32, giving 12 characters. Bytes 0 to 23 and the array
        /// come from the branch taken when gate 4796 is off, a split aligned to four-byte units.
        /// </summary>
        public static string DecodeLabelT()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4796))
            {
            }
            else
            {
                bytes = new byte[48];
                bytes[0] = (byte)82;
                bytes[1] = (byte)0;
                bytes[2] = (byte)0;
                bytes[3] = (byte)0;
                bytes[4] = (byte)111;
                bytes[5] = (byte)0;
                bytes[6] = (byte)0;
                bytes[7] = (byte)0;
                bytes[8] = (byte)119;
                bytes[9] = (byte)0;
                bytes[10] = (byte)0;
                bytes[11] = (byte)0;
                bytes[12] = (byte)67;
                bytes[13] = (byte)0;
                bytes[14] = (byte)0;
                bytes[15] = (byte)0;
                bytes[16] = (byte)111;
                bytes[17] = (byte)0;
                bytes[18] = (byte)0;
                bytes[19] = (byte)0;
                bytes[20] = (byte)110;
                bytes[21] = (byte)0;
                bytes[22] = (byte)0;
                bytes[23] = (byte)0;
            }
            bytes[24] = (byte)110;
            bytes[25] = (byte)0;
            bytes[26] = (byte)0;
            bytes[27] = (byte)0;
            bytes[28] = (byte)101;
            bytes[29] = (byte)0;
            bytes[30] = (byte)0;
            bytes[31] = (byte)0;
            bytes[32] = (byte)99;
            bytes[33] = (byte)0;
            bytes[34] = (byte)0;
            bytes[35] = (byte)0;
            bytes[36] = (byte)116;
            bytes[37] = (byte)0;
            bytes[38] = (byte)0;
            bytes[39] = (byte)0;
            bytes[40] = (byte)111;
            bytes[41] = (byte)0;
            bytes[42] = (byte)0;
            bytes[43] = (byte)0;
            bytes[44] = (byte)114;
            bytes[45] = (byte)0;
            bytes[46] = (byte)0;
            bytes[47] = (byte)0;
            string text;
            text = System.Text.Encoding.UTF32.GetString(bytes);
            return text;
        }

        /// <summary>
        /// Eighteen bytes decoded as UTF-8, with the array and bytes 0 to 8 set only when gate 4800
        /// is off. All values are below 128, giving 18 characters, the last of which is a space.
        /// </summary>
        public static string DecodeLabelU()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4800))
            {
            }
            else
            {
                bytes = new byte[18];
                bytes[0] = (byte)65;
                bytes[1] = (byte)114;
                bytes[2] = (byte)101;
                bytes[3] = (byte)97;
                bytes[4] = (byte)32;
                bytes[5] = (byte)111;
                bytes[6] = (byte)102;
                bytes[7] = (byte)32;
                bytes[8] = (byte)112;
            }
            bytes[9] = (byte)111;
            bytes[10] = (byte)108;
            bytes[11] = (byte)121;
            bytes[12] = (byte)108;
            bytes[13] = (byte)105;
            bytes[14] = (byte)110;
            bytes[15] = (byte)101;
            bytes[16] = (byte)58;
            bytes[17] = (byte)32;
            string text;
            text = System.Text.Encoding.UTF8.GetString(bytes);
            return text;
        }

        /// <summary>
        /// Treats key as an XPath expression evaluated from the root element of ConfigDocument,
        /// replaces the text of the first matching node, and writes the whole document back to
        /// ConfigPath. ConfigDocument must already hold a loaded document, because DocumentElement
        /// is null otherwise.
        /// </summary>
        public static void UpdateSettingAndSave(string key, string value)
        {
            // With a root such as <Config><Color>1</Color></Config>, the key Color selects the
            // Color element. If nothing matches, SelectSingleNode returns null and the next line
            // throws before anything is saved.
            XmlNode p = ConfigDocument.DocumentElement.SelectSingleNode(key);
            // Setting InnerText replaces every child of the node with a single text node, so any
            // nested elements under the matched node are removed.
            p.InnerText = value;
            // Rewrites the entire file on every call, including nodes that did not change.
            ConfigDocument.Save(ConfigPath);
        }

        /// <summary>
        /// Twenty-four bytes decoded as UTF-32, giving six characters. The array and bytes 0 to 11
        /// are set only when gate 4804 is off.
        /// </summary>
        public static string DecodeLabelV()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(4804))
            {
            }
            else
            {
                bytes = new byte[24];
                bytes[0] = (byte)80;
                bytes[1] = (byte)0;
                bytes[2] = (byte)0;
                bytes[3] = (byte)0;
                bytes[4] = (byte)68;
                bytes[5] = (byte)0;
                bytes[6] = (byte)0;
                bytes[7] = (byte)0;
                bytes[8] = (byte)77;
                bytes[9] = (byte)0;
                bytes[10] = (byte)0;
                bytes[11] = (byte)0;
            }
            bytes[12] = (byte)79;
            bytes[13] = (byte)0;
            bytes[14] = (byte)0;
            bytes[15] = (byte)0;
            bytes[16] = (byte)68;
            bytes[17] = (byte)0;
            bytes[18] = (byte)0;
            bytes[19] = (byte)0;
            bytes[20] = (byte)69;
            bytes[21] = (byte)0;
            bytes[22] = (byte)0;
            bytes[23] = (byte)0;
            string text;
            text = System.Text.Encoding.UTF32.GetString(bytes);
            return text;
        }

        /// <summary>
        /// Four bytes with no gate, decoded with the GetCodePage(170) selector. Under a
        /// one-byte-per-character encoding that gives four characters.
        /// </summary>
        public static string DecodeLabelW()
        {
            byte[] bytes = new byte[4];
            bytes[0] = (byte)76;
            bytes[1] = (byte)101;
            bytes[2] = (byte)102;
            bytes[3] = (byte)116;
            string text;
            text = System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
            return text;
        }
    }
}
