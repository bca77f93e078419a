/*
 * Draws sample entities into model space of the active AutoCAD drawing inside transactions.
 * CreateCircleAndLines nests three transactions to show how an inner abort undoes only the changes
 * made inside it, while the outer commits keep the rest. AddPolyline adds one three-vertex
 * polyline in a single transaction. Each drawing method first checks a feature gate and returns
 * early depending on its result. RunLicenseValidation asks the component-model license manager to
 * validate this class.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using TransactionManager = Autodesk.AutoCAD.DatabaseServices.TransactionManager;

namespace App.Drawing
{
  public partial class DrawingSamples2
  {
    public static void CreateCircleAndLines()
    {
      // Returns early when this gate is enabled, which is the opposite of the check in
      // AddPolyline.
      if (FeatureFlags2.FeatureGate.IsEnabled(34092))
        return;
      Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
      Database database = mdiActiveDocument.Database;
      TransactionManager transactionManager = database.TransactionManager;
      using (Transaction transaction = transactionManager.StartTransaction())
      {
        // Reports the number of open transactions at each depth: 1 here, 2 and 3 in the nested
        // blocks, then 2 and 1 again as each inner block closes.
        mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
        BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
        BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
        Circle circle1 = new Circle();
        ((Entity) circle1).SetDatabaseDefaults();
        circle1.Center = new Point3d(67.173, 2.55, 91.13);
        circle1.Radius = 102.145;
        blockTableRecord.AppendEntity((Entity) circle1);
        // The circle belongs to the outer transaction, so it is kept only if the final commit of
        // that transaction runs.
        transaction.AddNewlyCreatedDBObject((DBObject) circle1, true);
        using (Transaction transaction1 = transactionManager.StartTransaction())
        {
          mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
          ((Entity) circle1).ColorIndex = 43;
          Line line1 = new Line(new Point3d(108.88, 199.48, 189.18), new Point3d(27.57, 186.227, 195.111));
          ((Entity) line1).SetDatabaseDefaults();
          ((Entity) line1).ColorIndex = 57;
          blockTableRecord.AppendEntity((Entity) line1);
          // The line belongs to transaction1, but it becomes permanent only when the outer
          // transaction also commits.
          transaction1.AddNewlyCreatedDBObject((DBObject) line1, true);
          using (Transaction transaction2 = transactionManager.StartTransaction())
          {
            mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
            ((Entity) circle1).ColorIndex = 167;
            mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(36828));
            // Redraws the view so the color 167 shows before the user is asked whether to keep it.
            mdiActiveDocument.Editor.Regen();
            PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions("");
            ((PromptOptions) promptKeywordOptions).Message = FeatureFlags2.FeatureGate.GetCodePage(42260);
            PromptKeywordOptions keywordOptions = promptKeywordOptions;
            ((PromptOptions) keywordOptions).Keywords.Add(DrawingSamples2.GetUtf7YesText());
            ((PromptOptions) keywordOptions).Keywords.Add(DrawingSamples2.GetUtf32Label());
            ((PromptOptions) keywordOptions).Keywords.Default = DrawingSamples2.GetNoKeywordDefault();
            keywordOptions.AllowNone = true;
            // A matching keyword aborts only transaction2, which undoes the change to 167 and
            // leaves the circle at 43, while the line and the circle stay in the drawing.
            if (mdiActiveDocument.Editor.GetKeywords(keywordOptions).StringResult == DrawingSamples2.GetUnicodeLabel())
              transaction2.Abort();
            else
              transaction2.Commit();
          }
          mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
          transaction1.Commit();
        }
        mdiActiveDocument.Editor.WriteMessage(FeatureFlags2.FeatureGate.GetCodePage(42192) + transactionManager.NumberOfActiveTransactions.ToString());
        transaction.Commit();
      }
    }

    public static void AddPolyline()
    {
      if (!FeatureFlags2.FeatureGate.IsEnabled(34096))
        return;
      Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
      using (Transaction transaction = database.TransactionManager.StartTransaction())
      {
        BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
        BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
        Polyline polyline = new Polyline();
        ((Entity) polyline).SetDatabaseDefaults();
        // The arguments are index, point, bulge, start width and end width, and indices 0, 1 and 2
        // add the vertices in order.
        polyline.AddVertexAt(0, new Point2d(112.6, 253.207), 107.31, 71.205, 56.224);
        polyline.AddVertexAt(1, new Point2d(146.55, 203.127), 171.154, 21.95, 182.55);
        polyline.AddVertexAt(2, new Point2d(248.31, 158.139), 126.245, 164.56, 179.93);
        blockTableRecord.AppendEntity((Entity) polyline);
        transaction.AddNewlyCreatedDBObject((DBObject) polyline, true);
        transaction.Commit();
      }
    }

    public static void RunLicenseValidation()
    {
      // Throws a LicenseException when no valid license can be granted for this type.
      LicenseManager.Validate(typeof(DrawingSamples2));
    }
  }
}
