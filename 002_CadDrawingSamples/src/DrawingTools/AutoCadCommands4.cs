/*
 * Holds static AutoCAD helpers of two kinds. String getters build a byte array, often only when a
 * FeatureGate flag is off, and decode it with an Encoding: either the code page
 * FeatureGate.GetCodePage returns or a fixed UTF-7, UTF-8 or UTF-32. Drawing routines open a
 * transaction on the active document's database, append entities to model space and commit, so
 * nothing is saved unless Commit runs. The gate polarity differs between methods: some return when
 * their flag is enabled, others when it is not. Several methods only forward to other members of
 * the class.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Licensing;
using FeatureFlags2;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace DrawingTools
{
    public partial class AutoCadCommands
    {
        /// <summary>
        /// Fills the array only when feature 7984 reports disabled, then decodes it with the
        /// encoding for the code page that FeatureGate.GetCodePage(52) returns. If the gate is
        /// enabled, the array stays null, and Encoding.GetString throws ArgumentNullException for a
        /// null array. The getters below repeat this pattern with other gate numbers.
        /// </summary>
        public static string GetItalicFontPath2()
        {
            byte[] bytes = default(byte[]);
            if (!FeatureGate.IsEnabled(7984))
            {
                bytes = new byte[] { 67, 0, 58, 0, 47, 0, 65, 0, 117, 0, 116, 0, 111, 0, 67, 0, 65, 0, 68, 0, 47, 0, 70, 0, 111, 0, 110, 0,
                    116, 0, 115, 0, 47, 0, 105, 0, 116, 0, 97, 0, 108, 0, 105, 0, 99, 0, 46, 0, 115, 0, 104, 0, 120, 0 };
            }
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Returns early when feature 7988 is enabled. Otherwise it temporarily switches the
        /// current linetype, draws two circles in model space that inherit it, and restores the
        /// previous linetype before committing.
        /// </summary>
        public static void DrawCirclesWithLinetype()
        {
            if (FeatureGate.IsEnabled(7988))
                return;

            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                // Saved so it can be put back at the end; only the two circles below should get
                // the temporary linetype.
                ObjectId previousLinetype = database.Celtype;
                // Sets the database-wide linetype scale, which is never restored. Dash size is
                // this value times each entity's own scale: the first circle gets 64.8 × 163.35 =
                // 10585.08, and the second gets 64.8 × its default, which SetDatabaseDefaults
                // takes from the current entity linetype scale.
                database.Ltscale = 64.8;
                LinetypeTable linetypeTable = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                // The linetype is loaded from the file GetLinetypeFileName names only when the
                // table lacks it, so repeated runs do not reload it; the indexer below needs the
                // record to exist.
                string linetypeName = DecodeUtf32Label();
                if (!linetypeTable.Has(linetypeName))
                    database.LoadLineTypeFile(linetypeName, GetLinetypeFileName());
                // Must come before the circles are created, because SetDatabaseDefaults copies the
                // database's current linetype onto each new entity.
                database.Celtype = linetypeTable[linetypeName];

                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                // Model space is opened for write because AppendEntity changes it; the block table
                // is only read.
                BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

                Circle firstCircle = new Circle();
                firstCircle.SetDatabaseDefaults();
                firstCircle.Center = new Point3d(195.8, 18.207, 77.149);
                firstCircle.Radius = 165.116;
                firstCircle.LinetypeScale = 163.35;
                modelSpace.AppendEntity(firstCircle);
                // Registers the circle with the transaction, so it is closed on commit or
                // discarded if the transaction is disposed uncommitted.
                transaction.AddNewlyCreatedDBObject(firstCircle, true);

                Circle secondCircle = new Circle();
                secondCircle.SetDatabaseDefaults();
                secondCircle.Center = new Point3d(103.237, 144.2, 78.21);
                secondCircle.Radius = 154.119;
                modelSpace.AppendEntity(secondCircle);
                transaction.AddNewlyCreatedDBObject(secondCircle, true);

                // Restores the saved linetype so later entities no longer inherit the temporary
                // one; the circles keep the linetype they were given.
                database.Celtype = previousLinetype;
                transaction.Commit();
            }
        }

        /// <summary>
        /// Gated by feature 7992 and decoded with code page 170 instead of 52.
        /// </summary>
        public static string GetObjectCountMessage()
        {
            byte[] bytes = default(byte[]);
            if (!FeatureGate.IsEnabled(7992))
            {
                bytes = new byte[] { 78, 117, 109, 98, 101, 114, 32, 111, 102, 32, 111, 98, 106, 101, 99,
                    116, 115, 32, 115, 101, 108, 101, 99, 116, 101, 100, 58, 32, 57, 48 };
            }
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        public static string GetBigFontFilePath()
        {
            byte[] bytes = default(byte[]);
            if (!FeatureGate.IsEnabled(7996))
            {
                bytes = new byte[] { 67, 0, 58, 0, 47, 0, 65, 0, 117, 0, 116, 0, 111, 0, 67, 0, 65, 0, 68, 0, 47, 0, 70, 0, 111, 0, 110, 0,
                    116, 0, 115, 0, 47, 0, 98, 0, 105, 0, 103, 0, 102, 0, 111, 0, 110, 0, 116, 0, 46, 0, 115, 0, 104, 0, 120, 0 };
            }
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Builds its array unconditionally, so this getter never passes null to GetString.
        /// </summary>
        public static string GetViewNameUnicode2()
        {
            byte[] bytes = new byte[] { 86, 0, 105, 0, 101, 0, 119, 0, 49, 0 };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static string GetSelectedCountMessage()
        {
            byte[] bytes = default(byte[]);
            if (!FeatureGate.IsEnabled(8000))
            {
                bytes = new byte[] { 78, 0, 117, 0, 109, 0, 98, 0, 101, 0, 114, 0, 32, 0, 111, 0, 102, 0, 32, 0, 111, 0, 98, 0, 106, 0, 101, 0, 99, 0, 116,
                    0, 115, 0, 32, 0, 115, 0, 101, 0, 108, 0, 101, 0, 99, 0, 116, 0, 101, 0, 100, 0, 58, 0, 32, 0, 49, 0, 48, 0, 51, 0 };
            }
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }



        public static string GetTextTypeName3()
        {
            byte[] bytes = new byte[] { 84, 0, 69, 0, 88, 0, 84, 0 };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        /// <summary>
        /// Imports layer states into the active database from the path GetLinetypeFilePath2
        /// returns, without opening a transaction.
        /// </summary>
        public static void ImportLayerStateFile2()
        {
            LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
            string fileName = GetLinetypeFilePath2();
            // A missing file is skipped without notice; only an exception thrown by the import
            // reaches the user, as an alert showing its message.
            if (System.IO.File.Exists(fileName))
            {
                try
                {
                    layerStateManager.ImportLayerState(fileName);
                }
                catch (System.Exception ex)
                {
                    Application.ShowAlertDialog(ex.Message);
                }
            }
        }

        /// <summary>
        /// Decoded as UTF-32, so every four bytes form one character. The array is built only when
        /// feature 8008 is off.
        /// </summary>
        public static string GetAngleFromXAxisLabel2()
        {
            byte[] bytes = default(byte[]);
            if (!FeatureGate.IsEnabled(8008))
            {
                bytes = new byte[] { 65, 0, 0, 0, 110, 0, 0, 0, 103, 0, 0, 0, 108, 0, 0, 0, 101, 0, 0, 0, 32, 0, 0, 0, 102, 0, 0, 0, 114, 0, 0, 0, 111, 0, 0, 0,
                    109, 0, 0, 0, 32, 0, 0, 0, 88, 0, 0, 0, 65, 0, 0, 0, 120, 0, 0, 0, 105, 0, 0, 0, 115, 0, 0, 0, 58, 0, 0, 0, 32, 0, 0, 0 };
            }
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Passes all four arguments unchanged to ZoomWindowAroundPointAlt and adds no logic of its
        /// own.
        /// </summary>
        public static void DrawPointsScaled(Point3d first, Point3d second, Point3d third, double scale)
        {
            ZoomWindowAroundPointAlt(first, second, third, scale);
        }

        /// <summary>
        /// Always decodes the same fixed bytes with UTF-7; no gate applies.
        /// </summary>
        public static string GetAbcString()
        {
            byte[] bytes = new byte[] { 65, 66, 67 };
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// RunStepOne2, RunStepTwo2 and RunStepThree2 each forward to a single other member with no
        /// checks of their own.
        /// </summary>
        public static void RunStepOne2()
        {
            RunDnfStep();
        }

        public static void RunStepTwo2()
        {
            RunStepTwo();
        }

        public static void RunStepThree2()
        {
            RunEighthHelper2();
        }

        public static string GetOrDelimiter()
        {
            byte[] bytes = new byte[] { 111, 114, 62 };
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Rewrites the font files of the current text style, the record database.Textstyle points
        /// to, so the change affects every text object that uses that style once committed.
        /// </summary>
        public static void SetTextStyleFonts4()
        {
            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                TextStyleTableRecord textStyle = transaction.GetObject(database.Textstyle, OpenMode.ForWrite) as TextStyleTableRecord;
                // The big-font and main-font names come from two separate decoders,
                // DecodeUtf32Path and DecodeUtf8Path.
                textStyle.BigFontFileName = DecodeUtf32Path();
                textStyle.FileName = DecodeUtf8Path();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Gated by feature 8016; otherwise it follows the code-page-52 pattern.
        /// </summary>
        public static string GetBorderName2()
        {
            byte[] bytes = default(byte[]);
            if (!FeatureGate.IsEnabled(8016))
            {
                bytes = new byte[] { 66, 0, 111, 0, 114, 0, 100, 0, 101, 0, 114, 0 };
            }
            return Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(bytes);
        }

        public static void RunSetup()
        {
            RunSetupRoutine();
        }

        /// <summary>
        /// Unlike the UTF-32 getter above, this one decodes its bytes with UTF-7 and is gated by
        /// feature 8020.
        /// </summary>
        public static string GetAngleFromXAxisPrompt()
        {
            byte[] bytes = default(byte[]);
            if (!FeatureGate.IsEnabled(8020))
            {
                bytes = new byte[] { 65, 110, 103, 108, 101, 32, 102, 114, 111, 109, 32, 88, 65, 120, 105, 115, 58, 32 };
            }
            return Encoding.UTF7.GetString(bytes);
        }

        /// <summary>
        /// Unconditional, decoded with code page 170.
        /// </summary>
        public static string GetViewportTableLabel()
        {
            byte[] bytes = new byte[] { 67, 86, 80, 79, 82, 84 };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Forwards to RunFifthSample in DrawingSamples.DrawingCommands.
        /// </summary>
        public static void RunStepFive()
        {
            DrawingSamples.DrawingCommands.RunFifthSample();
        }

        /// <summary>
        /// Inverted gate: this routine runs only when feature 8024 is enabled.
        /// </summary>
        public static void AddLineEntity()
        {
            if (!FeatureGate.IsEnabled(8024))
                return;

            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                // The segment runs 7 units along X and −2 along Y, so its length is √53 ≈ 7.28
                // drawing units, in the XY plane at Z = 0.
                Line line = new Line(new Point3d(5, 5, 0), new Point3d(12, 3, 0));
                // Called after construction so the line picks up the database's current layer,
                // color and linetype.
                line.SetDatabaseDefaults();
                modelSpace.AppendEntity(line);
                transaction.AddNewlyCreatedDBObject(line, true);
                transaction.Commit();
            }
        }


        /// <summary>
        /// Returns when feature 8028 is enabled. Otherwise it adds an angular dimension measured
        /// between two lines, each defined by a start and an end point.
        /// </summary>
        public static void AddAngularDimension2()
        {
            if (FeatureGate.IsEnabled(8028))
                return;

            Database database = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction transaction = database.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                LineAngularDimension2 dimension = new LineAngularDimension2();
                dimension.SetDatabaseDefaults();
                dimension.XLine1Start = new Point3d(92.223, 123.138, 208.129);
                dimension.XLine1End = new Point3d(114.228, 215.171, 194.109);
                dimension.XLine2Start = new Point3d(234.137, 90.161, 79.143);
                dimension.XLine2End = new Point3d(58.45, 246.191, 229.238);
                // The arc point selects which of the angles formed by the two lines is dimensioned
                // and where the dimension arc is drawn.
                dimension.ArcPoint = new Point3d(172.91, 222.95, 200.234);
                // Assigns the database's current dimension style explicitly after the defaults are
                // applied.
                dimension.DimensionStyle = database.Dimstyle;
                modelSpace.AppendEntity(dimension);
                transaction.AddNewlyCreatedDBObject(dimension, true);
                transaction.Commit();
            }
        }

        public static string GetErrorPrefix5()
        {
            byte[] bytes = new byte[] { 69, 114, 114, 111, 114, 58, 10 };
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// Same gate-then-decode pattern under feature 8032, but decoded with code page 170.
        /// </summary>
        public static string GetBigFontFilePathAlt()
        {
            byte[] bytes = default(byte[]);
            if (!FeatureGate.IsEnabled(8032))
            {
                bytes = new byte[] { 67, 58, 47, 65, 117, 116, 111, 67, 65, 68, 47, 70, 111, 110,
                    116, 115, 47, 98, 105, 103, 102, 111, 110, 116, 46, 115, 104, 120 };
            }
            return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
        }

        /// <summary>
        /// GetViewNameUtf322 and GetViewNameUtf32Alt decode identical arrays with UTF-32 and differ
        /// only in their gate numbers, 8036 and 8040.
        /// </summary>
        public static string GetViewNameUtf322()
        {
            byte[] bytes = default(byte[]);
            if (!FeatureGate.IsEnabled(8036))
            {
                bytes = new byte[] { 86, 0, 0, 0, 105, 0, 0, 0, 101, 0, 0, 0, 119, 0, 0, 0, 49, 0, 0, 0 };
            }
            return Encoding.UTF32.GetString(bytes);
        }

        public static string GetViewNameUtf32Alt()
        {
            byte[] bytes = default(byte[]);
            if (!FeatureGate.IsEnabled(8040))
            {
                bytes = new byte[] { 86, 0, 0, 0, 105, 0, 0, 0, 101, 0, 0, 0, 119, 0, 0, 0, 49, 0, 0, 0 };
            }
            return Encoding.UTF32.GetString(bytes);
        }

        /// <summary>
        /// Forwards to AddPolylineTriangle.
        /// </summary>
        public static void RunStepSix()
        {
            AddPolylineTriangle();
        }
    }
}
