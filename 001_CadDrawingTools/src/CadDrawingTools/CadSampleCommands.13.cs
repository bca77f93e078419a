/*
 * Adds one aligned dimension to the model space of the active drawing inside a single transaction,
 * and offers static entry points that forward to other members of this partial class, plus a label
 * string decoded from fixed UTF-32 bytes.
 */
namespace CadDrawingTools {
    using System;
    using System.Text;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;

    public partial class CadSampleCommands : IComparable<CadSampleCommands> {
        public static void AddAlignedDimension5() {
            Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction()) {
                // The block table is only read to look up the model space id, so read access is
                // enough.
                Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
                // Model space must be open for write because the new dimension is appended to it.
                Autodesk.AutoCAD.DatabaseServices.BlockTableRecord btr = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                Autodesk.AutoCAD.DatabaseServices.AlignedDimension dimension = new Autodesk.AutoCAD.DatabaseServices.AlignedDimension();
                // Database defaults are applied before the properties below override some of them.
                dimension.SetDatabaseDefaults();
                dimension.XLine1Point = new Autodesk.AutoCAD.Geometry.Point3d(245.12, 127.22, 222.174);
                dimension.XLine2Point = new Autodesk.AutoCAD.Geometry.Point3d(250.96, 199.217, 197.69);
                dimension.DimLinePoint = new Autodesk.AutoCAD.Geometry.Point3d(142.236, 215.251, 122.6);
                dimension.DimensionStyle = database.Dimstyle;
                // Setting DimensionText replaces the measured value shown on the dimension.
                dimension.DimensionText = GetUnicodeMarkup();
                btr.AppendEntity(dimension);
                // The transaction must register the appended entity; if Commit is not reached,
                // disposing the transaction discards the dimension.
                transaction.AddNewlyCreatedDBObject(dimension, true);
                transaction.Commit();
            }
        }

        public static void Execute() {
            RepeatFifthAction();
        }

        public static string BuildLabelText() {
            // UTF32 here reads four little-endian bytes per character.
            return System.Text.Encoding.UTF32.GetString(new byte[] { 68, 0, 0, 0, 111, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0 });
        }

        public static void RunCommand() {
            RunStepFifteen();
        }
    }
}
