using System;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Security.Tests
{
    /// <summary>
    /// A drawing opened in this process, for the tables the host's listing does not show.
    /// </summary>
    internal static class TestDrawing
    {
        /// <summary>Starts the stand-in afresh and opens a drawing made from the text as the active one.</summary>
        internal static Database Open(string drawingText)
        {
            StandInHost.Reset();
            string drawing = Path.Combine(Path.GetTempPath(), "tables-" + Guid.NewGuid().ToString("N") + ".dwg");
            File.WriteAllText(drawing, drawingText);
            StandInHost.OpenDrawing(drawing);
            File.Delete(drawing);
            return Application.DocumentManager.MdiActiveDocument.Database;
        }

        /// <summary>The layer of that name, or null where the drawing has none.</summary>
        internal static LayerTableRecord Layer(Database db, string name)
        {
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                LayerTable table = (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead);
                return table.Has(name) ? (LayerTableRecord)tr.GetObject(table[name], OpenMode.ForRead) : null;
            }
        }
    }
}
