/*
 * Adds sample entities to the active drawing's model space and turns fixed byte arrays into
 * strings, with several methods gated by FeatureFlags2.FeatureGate checks. Each drawing method
 * takes the active document's database, starts a transaction, opens the block table for read and
 * model space for write, appends a new entity, registers it with the transaction and commits. The
 * clone method follows that path under a document lock, then opens a second document from a
 * template and copies the new circles into it. Many other methods just forward to helpers in other
 * parts of the partial class, passing arguments unchanged.
 */
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using System.Windows.Forms;
using System.Management;

namespace CadDrawingSamples
{
    public static partial class DrawingHelpers
    {
        /// <summary>
        /// Runs only when gate 16244 is on. It makes sure a layer named by GetEncodedTextTen
        /// exists, then draws one fixed circle on it, all in one transaction so both changes commit
        /// together or neither does.
        /// </summary>
        public static void CreateLayerWithCircle()
        {
            if (FeatureFlags2.FeatureGate.IsEnabled(16244))
            {
                {
                    Database database = AcAp.DocumentManager.MdiActiveDocument.Database;

                    using (Transaction transaction = database.TransactionManager.StartTransaction())
                    {
                        LayerTable layerTable = transaction.GetObject(database.LayerTableId, OpenMode.ForRead) as LayerTable;
                        string layerName = GetEncodedTextTen();

                        // The Has check stops a second record with the same name from being added;
                        // if the layer exists, the table stays open for read and that layer is
                        // reused.
                        if (!layerTable.Has(layerName))
                        {
                            LayerTableRecord layerRecord = new LayerTableRecord();
                            layerRecord.Name = layerName;
                            // The table was opened for read, so it has to be upgraded to write
                            // before Add.
                            layerTable.UpgradeOpen();
                            layerTable.Add(layerRecord);
                            // Registering the record hands it to the transaction, which closes it
                            // and keeps it on commit.
                            transaction.AddNewlyCreatedDBObject(layerRecord, true);
                        }

                        BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                        BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                        Circle circle = new Circle();
                        circle.SetDatabaseDefaults();
                        circle.Center = new Point3d(34.240, 224.250, 119.144);
                        circle.Radius = 247.104;
                        // Assigning the layer by name works because the layer is known to exist by
                        // this point in the same transaction.
                        circle.Layer = layerName;
                        modelSpace.AppendEntity(circle);
                        transaction.AddNewlyCreatedDBObject(circle, true);
                        // Disposing the transaction without this commit would roll back both the
                        // layer and the circle.
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Decodes a fixed UTF-8 byte array when gate 16248 is off; when the gate is on, the array
        /// stays null and is passed to GetString as is.
        /// </summary>
        public static string GetValueMessage()
        {
            byte[] bytes = null;
            if (FeatureFlags2.FeatureGate.IsEnabled(16248))
            {
            }
            else
            {
                bytes = new byte[] { 0x54, 0x68, 0x65, 0x20, 0x76, 0x61, 0x6c, 0x75, 0x65, 0x20, 0x69, 0x73, 0x20, 0x3c, 0x3e };
            }
            return Encoding.UTF8.GetString(bytes);
        }

		/// <summary>
		/// Drops the Z coordinates of the extents and passes their min and max corners to
		/// DrawRectangle, with margin unchanged; extents from (1,2,5) to (4,6,9) give (1,2) and
		/// (4,6).
		/// </summary>
		public static void DrawExtentsRectangle(Autodesk.AutoCAD.DatabaseServices.Extents3d extents, double margin)
{
	Point3d minPoint = extents.MinPoint;
	DrawRectangle(new Point2d(minPoint.X, extents.MinPoint.Y),new Point2d(extents.MaxPoint.X,extents.MaxPoint.Y), margin);
}
        public static Point3d ConvertPoint3d(Point3d Ptr)
{
	return TransformPoint3d(Ptr);
}
        public static void RunRefreshStep()
{
	InvokeSolidDemo();
}

        public static void InsertPointEntity(Point3d Ptr)
{
	MarkPoint(Ptr);
}

        /// <summary>
        /// The decoding depends on the code page that FeatureGate.GetCodePage(170) returns;
        /// Encoding.GetEncoding throws if that code page is not available.
        /// </summary>
        public static string GetShortLabel2()
{
	byte[] labelBytes = { 0x52, 0x69, 0x67, 0x68, 0x74 };
	return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(labelBytes);
}

		public static void RunCleanupStep()
{
	PurgeLayer();
}
		public static void RunSetupStep()
{
	CopyCirclesAndCloneToNewDocument();
}

        public static string GetWideLabel()
{
	// The bytes come in pairs with a zero second byte, a two-byte layout, and are read with
	// whatever encoding GetCodePage(52) names, so the text depends on that encoding matching the
	// layout.
	byte[] labelBytes = { 0x52, 0x00, 0x69, 0x00, 0x67, 0x00, 0x68, 0x00, 0x74, 0x00 };
	return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(labelBytes);
}

        public static string GetUtf7Label()
{
	byte[] textBytes = { 0x43, 0x65, 0x6e, 0x74, 0x65, 0x72 };
	// UTF-7 reads plain ASCII letters as themselves, so these bytes decode one character per byte.
	return Encoding.UTF7.GetString(textBytes);
}

        /// <summary>
        /// Runs only when gate 16252 is off. It adds a DBPoint at the given position and, in the
        /// same transaction, sets the drawing-wide Pdmode and Pdsize variables, which change how
        /// every point in the database is shown, not just this one.
        /// </summary>
        public static void AddPointEntity(Point3d position)
{
	if (!FeatureFlags2.FeatureGate.IsEnabled(16252))
	{
		{

			Autodesk.AutoCAD.ApplicationServices.Document document = AcAp.DocumentManager.MdiActiveDocument;
			Database database = document.Database;

			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				DBPoint point = new DBPoint(position);
				point.SetDatabaseDefaults();
				modelSpace.AppendEntity(point);
				transaction.AddNewlyCreatedDBObject(point, true);

				database.Pdmode = 252;
				database.Pdsize = 209.000000000000;
				transaction.Commit();
			}
		}
	}
}

        public static void ForwardRectangle(Point2d lowerLeft, Point2d upperRight, double margin)
{
	ShowPlanarSegment(lowerLeft, upperRight, margin);
}

        /// <summary>
        /// Ignores its argument and always returns the world origin (0,0,0).
        /// </summary>
        public static Point3d GetOriginPoint(Point3d Ptr)
{
	Point3d origin = Point3d.Origin;
	return origin;
}
		public static void RunPaletteStep()
{
	DrawHatchedArcAndCircle();
}
		public static void RunSeventhPassStep()
{
	RunSeventhPass();
}
        public static void ForwardPointInsert(Point3d Ptr)
{
	AddPointEntity(Ptr);
}

        /// <summary>
        /// Decodes a UTF-8 prompt when gate 16256 is off; with the gate on, promptBytes stays null.
        /// </summary>
        public static string GetUtf8Prompt()
{
	byte[] promptBytes = null;
	if (FeatureFlags2.FeatureGate.IsEnabled(16256))
	{
	}
	else
	{
		promptBytes = new byte[] { 0x4e, 0x75, 0x6d, 0x62, 0x65, 0x72, 0x20, 0x6f, 0x66, 0x20, 0x6f, 0x62, 0x6a, 0x65, 0x63, 0x74, 0x73, 0x20, 0x69, 0x6e, 0x20, 0x50, 0x69, 0x63, 0x6b, 0x66, 0x69, 0x72, 0x73, 0x74, 0x20, 0x73, 0x65, 0x6c, 0x65, 0x63, 0x74, 0x69, 0x6f, 0x6e, 0x3a, 0x20 };
	}
	return Encoding.UTF8.GetString(promptBytes);
}
		public static void RunLayerStep()
{
	RunLayerCommand();
}
        public static void RunSelectionStep()
{
	SelectAndCountEntities();
}
		public static void RunPreviewStep()
{
	CountSelectionPreview();
}
		/// <summary>
		/// Reaches CountFilteredSelection through RunPersistStep, two calls deep.
		/// </summary>
		public static void RunExportStep()
{
	RunPersistStep();
}
		/// <summary>
		/// Same shape as GetUtf8Prompt, but gated by 16260 and decoded with UTF-7.
		/// </summary>
		public static string GetUtf7PromptTwo()
{
	byte[] promptBytes = null;
	if (FeatureFlags2.FeatureGate.IsEnabled(16260))
	{
	}
	else
	{
		promptBytes = new byte[] { 0x4e, 0x75, 0x6d, 0x62, 0x65, 0x72, 0x20, 0x6f, 0x66, 0x20, 0x6f, 0x62, 0x6a, 0x65, 0x63, 0x74, 0x73, 0x20, 0x73, 0x65, 0x6c, 0x65, 0x63, 0x74, 0x65, 0x64, 0x3a, 0x20 };
	}
	return Encoding.UTF7.GetString(promptBytes);
}
        public static string GetCodePageLabel()
{
	byte[] labelBytes = { 0x4c, 0x00, 0x65, 0x00, 0x66, 0x00, 0x74, 0x00 };
	return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(labelBytes);
}

        public static void RunLoadStep()
{
	AddAlignedDimension3();
}

        public static string GetUtf8Label2()
{
	byte[] labelBytes = { 0x41, 0x4e, 0x53, 0x49, 0x33, 0x31 };
	return Encoding.UTF8.GetString(labelBytes);
}
        public static Point3d ProcessPoint3d2(Point3d Ptr)
{
	return MapPoint(Ptr);
}
		public static void RunAuditStep()
{
	RunStepFour();
}
        /// <summary>
        /// Lifts the 2D point to Z = 135, passes it through ToWorldPoint and keeps only X and Y of
        /// the result; for (3,4) the call receives (3,4,135), and any Z in the result is dropped.
        /// </summary>
        public static Point2d ProjectPoint2d3(Point2d Ptr)
{
	Point3d projected = ToWorldPoint(new Point3d(Ptr.X, Ptr.Y, 135));
	return new Point2d(projected.X, projected.Y);
}
        public static Point2d ForwardPoint2d(Point2d Ptr)
{
	return ProjectPoint2d4(Ptr);
}
		public static void ZoomToExtents(Autodesk.AutoCAD.DatabaseServices.Extents3d extents, double margin)
{
	ZoomExtentsWithMargin2(extents, margin);
}
        public static void RunInitStep()
{
	AddTextToModelSpace2();
}

        public static string GetUtf7Text()
{
	byte[] textBytes = { 0x50, 0x44, 0x4d, 0x4f, 0x44, 0x45 };
	return Encoding.UTF7.GetString(textBytes);
}
        public static Autodesk.AutoCAD.DatabaseServices.Extents3d ForwardExtents3d(Autodesk.AutoCAD.DatabaseServices.Extents3d extents)
{
	return TransformExtents(extents);
}

		/// <summary>
		/// Runs only when gate 16264 is off. It draws a closed four-vertex polyline around the box
		/// from lowerLeft to upperRight, pushed out by margin on every side. With lowerLeft (0,0),
		/// upperRight (10,5) and margin 2 the vertices are (-2,-2), (12,-2), (12,7), (-2,7),
		/// counter-clockwise; a negative margin shrinks the box instead.
		/// </summary>
		public static void AddRectanglePolyline(Point2d lowerLeft, Point2d upperRight, double margin)
{
	if (!FeatureFlags2.FeatureGate.IsEnabled(16264))
	{
		{

			Autodesk.AutoCAD.ApplicationServices.Document document = AcAp.DocumentManager.MdiActiveDocument;
			Database database = document.Database;

			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Polyline polyline = new Polyline();
				polyline.SetDatabaseDefaults();
				// The three zeros give each vertex no bulge and zero start and end widths, so
				// every segment is straight.
				polyline.AddVertexAt(0, new Point2d(lowerLeft.X - margin, lowerLeft.Y - margin), 0, 0, 0);
				polyline.AddVertexAt(1, new Point2d(upperRight.X + margin, lowerLeft.Y - margin), 0, 0, 0);
				polyline.AddVertexAt(2, new Point2d(upperRight.X + margin, upperRight.Y + margin), 0, 0, 0);
				polyline.AddVertexAt(3, new Point2d(lowerLeft.X - margin, upperRight.Y + margin), 0, 0, 0);
				// Closing adds the fourth side, from the last vertex back to the first.
				polyline.Closed = true;
				modelSpace.AppendEntity(polyline);
				transaction.AddNewlyCreatedDBObject(polyline, true);
				transaction.Commit();
			}
		}
	}
}
        public static void RunPersistStep()
{
	CountFilteredSelection();
}

        /// <summary>
        /// Like GetOriginPoint, the argument is unused and the origin is returned.
        /// </summary>
        public static Point3d ReturnOriginPoint(Point3d Ptr)
{
	Point3d origin = Point3d.Origin;
	return origin;
}
		/// <summary>
		/// Forwards to RunPreviewStep, which in turn calls CountSelectionPreview.
		/// </summary>
		public static void RunPreviewRequest()
{
	RunPreviewStep();
}

        /// <summary>
        /// Encoding.UTF32 reads four bytes per character, low byte first, so each group of four
        /// bytes becomes one character; gate 16268 on leaves labelBytes null.
        /// </summary>
        public static string GetUtf32Label()
{
	byte[] labelBytes = null;
	if (FeatureFlags2.FeatureGate.IsEnabled(16268))
	{
	}
	else
	{
		labelBytes = new byte[] { 0x4e, 0x00, 0x00, 0x00, 0x75, 0x00, 0x00, 0x00, 0x6d, 0x00, 0x00, 0x00, 0x62, 0x00, 0x00, 0x00, 0x65, 0x00, 0x00, 0x00, 0x72, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x6f, 0x00, 0x00, 0x00, 0x66, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x6f, 0x00, 0x00, 0x00, 0x62, 0x00, 0x00, 0x00, 0x6a, 0x00, 0x00, 0x00, 0x65, 0x00, 0x00, 0x00, 0x63, 0x00, 0x00, 0x00, 0x74, 0x00, 0x00, 0x00, 0x73, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x73, 0x00, 0x00, 0x00, 0x65, 0x00, 0x00, 0x00, 0x6c, 0x00, 0x00, 0x00, 0x65, 0x00, 0x00, 0x00, 0x63, 0x00, 0x00, 0x00, 0x74, 0x00, 0x00, 0x00, 0x65, 0x00, 0x00, 0x00, 0x64, 0x00, 0x00, 0x00, 0x3a, 0x00, 0x00, 0x00, 0x20, 0x00, 0x00, 0x00, 0x36, 0x00, 0x00, 0x00, 0x33, 0x00, 0x00, 0x00 };
	}
	return Encoding.UTF32.GetString(labelBytes);
}

/// <summary>
/// Runs only when gate 16272 is on. It adds two concentric circles at the origin, radii 5 and 7, to
/// the active drawing and records their ids, then opens a new document from a template, copies
/// those circles into its model space and makes it the active document.
/// </summary>
public static void CloneCirclesToNewDocument2()
{
	if (FeatureFlags2.FeatureGate.IsEnabled(16272))
	{
		{
			Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection circleIds = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();

			Autodesk.AutoCAD.ApplicationServices.Document document = AcAp.DocumentManager.MdiActiveDocument;
			Database database = document.Database;

			// The lock covers the writes to the source database for the whole transaction.
			using (Autodesk.AutoCAD.ApplicationServices.DocumentLock sourceLock = document.LockDocument())
			{
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{

					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord modelSpace = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Circle innerCircle = new Circle();
					innerCircle.SetDatabaseDefaults();
					innerCircle.Center = new Point3d(0.000000000000000, 0.000000000000000, 0.000000000000000);
					innerCircle.Radius = 5.00000000000000;
					modelSpace.AppendEntity(innerCircle);
					transaction.AddNewlyCreatedDBObject(innerCircle, true);

					Circle outerCircle = new Circle();
					outerCircle.SetDatabaseDefaults();
					outerCircle.Center = new Point3d(0.000000000000000, 0.000000000000000, 0.000000000000000);
					outerCircle.Radius = 7.00000000000000;
					modelSpace.AppendEntity(outerCircle);
					transaction.AddNewlyCreatedDBObject(outerCircle, true);

					// Ids are read after AppendEntity, by which point each circle has its ObjectId
					// in the database.
					circleIds = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
					circleIds.Add(innerCircle.ObjectId);
					circleIds.Add(outerCircle.ObjectId);

					// Committing before cloning leaves the circles in the source database, where
					// WblockCloneObjects reads them.
					transaction.Commit();
				}
			}

// The template path is the string system variable named by GetRootPrefixKey joined directly to
// BuildPathText, with no separator added here.
string prefix = AcAp.GetSystemVariable(GetRootPrefixKey()) as string;
string templatePath = prefix + BuildPathText();

// Get the current document collection
			Autodesk.AutoCAD.ApplicationServices.DocumentCollection documents = AcAp.DocumentManager;

			// Create a new document
			Autodesk.AutoCAD.ApplicationServices.Document newDocument = documents.Add(templatePath);

			Database newDatabase = newDocument.Database;

			using (Autodesk.AutoCAD.ApplicationServices.DocumentLock targetLock = newDocument.LockDocument())
			{
				using (Transaction transaction = newDatabase.TransactionManager.StartTransaction())
				{
					BlockTable newBlockTable = transaction.GetObject(newDatabase.BlockTableId, OpenMode.ForRead) as BlockTable;

					// Model space is only read; only its ObjectId is used, as the owner of the
					// clones.
					BlockTableRecord newModelSpace = transaction.GetObject(newBlockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;

					// The clone call fills the IdMapping with source-to-clone id pairs; this
					// method does not read it afterwards.
					IdMapping idMapping = new IdMapping();

					// DuplicateRecordCloning.Ignore keeps an existing record in the new database
					// when a copied one has the same name, and the final false has id translation
					// finish within this call.
					database.WblockCloneObjects(circleIds, newModelSpace.ObjectId,idMapping, DuplicateRecordCloning.Ignore,false);

					transaction.Commit();
				}
			}

			// The new document becomes active only after both locks have been released.
			documents.MdiActiveDocument = newDocument;
		}
	}
}
        /// <summary>
        /// Reads two-byte pairs with the code page from GetCodePage(52), the same lookup
        /// GetWideLabel uses; gate 16276 on leaves promptBytes null.
        /// </summary>
        public static string GetCodePagePrompt()
{
	byte[] promptBytes = null;
	if (FeatureFlags2.FeatureGate.IsEnabled(16276))
	{
	}
	else
	{
		promptBytes = new byte[] { 0x4e, 0x00, 0x75, 0x00, 0x6d, 0x00, 0x62, 0x00, 0x65, 0x00, 0x72, 0x00, 0x20, 0x00, 0x6f, 0x00, 0x66, 0x00, 0x20, 0x00, 0x6f, 0x00, 0x62, 0x00, 0x6a, 0x00, 0x65, 0x00, 0x63, 0x00, 0x74, 0x00, 0x73, 0x00, 0x20, 0x00, 0x69, 0x00, 0x6e, 0x00, 0x20, 0x00, 0x50, 0x00, 0x69, 0x00, 0x63, 0x00, 0x6b, 0x00, 0x66, 0x00, 0x69, 0x00, 0x72, 0x00, 0x73, 0x00, 0x74, 0x00, 0x20, 0x00, 0x73, 0x00, 0x65, 0x00, 0x6c, 0x00, 0x65, 0x00, 0x63, 0x00, 0x74, 0x00, 0x69, 0x00, 0x6f, 0x00, 0x6e, 0x00, 0x3a, 0x00, 0x20, 0x00 };
	}
	return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(promptBytes);
}

        /// <summary>
        /// Same bytes as GetUtf7Label, but decoded with the code page from GetCodePage(170).
        /// </summary>
        public static string GetCodePageShortLabel()
{
	byte[] textBytes = { 0x43, 0x65, 0x6e, 0x74, 0x65, 0x72 };
	return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(textBytes);
}

 
        /// <summary>
        /// Forwards to ProjectPoint2d4, as ForwardPoint2d does, so both return the same result for
        /// the same input.
        /// </summary>
        public static Point2d ForwardPoint2dCopy(Point2d Ptr)
{
	return ProjectPoint2d4(Ptr);
}
		/// <summary>
		/// Runs only when gate 16280 is on, and is reached from RunLoadStep. It adds one aligned
		/// dimension between two fixed extension-line points, with the dimension line placed
		/// through DimLinePoint. It uses the database's current dimension style and replaces the
		/// measured text with GetSampleNoteText.
		/// </summary>
		public static void AddAlignedDimension3()
{
	if (FeatureFlags2.FeatureGate.IsEnabled(16280))
	{
		{
			Database cmpDB2 = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

			using (Transaction acTrans14Dim = cmpDB2.TransactionManager.StartTransaction())
			{
				BlockTable acBlkTbl14Dim = acTrans14Dim.GetObject(cmpDB2.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord acBlkTblRec = acTrans14Dim.GetObject(acBlkTbl14Dim[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

				AlignedDimension addim14 = new AlignedDimension();
				addim14.SetDatabaseDefaults();
				addim14.XLine1Point = new Point3d(91.600000000000000, 69.227000000000000, 33.198000000000000);
				addim14.XLine2Point = new Point3d(19.174000000000000, 104.500000000000000, 33.960000000000000);
				addim14.DimLinePoint = new Point3d(55.233000000000000, 53.204000000000000, 140.250000000000000);
				addim14.DimensionStyle = cmpDB2.Dimstyle;
				addim14.DimensionText = GetSampleNoteText();
				acBlkTblRec.AppendEntity(addim14);
				acTrans14Dim.AddNewlyCreatedDBObject(addim14, true);

				acTrans14Dim.Commit();
			}
		}
	}
}
    }
}
