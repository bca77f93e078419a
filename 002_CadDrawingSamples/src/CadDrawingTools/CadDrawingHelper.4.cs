/*
 * Static AutoCAD routines that add entities to a drawing, purge or copy layers, and build short
 * strings from fixed byte arrays. Each drawing routine takes a document, either the active one or
 * a new one made from a template. It then starts a transaction, opens the block table for read and
 * model space for write, appends entities, registers each with AddNewlyCreatedDBObject and
 * commits. Most routines first ask FeatureFlags2.FeatureGate.IsEnabled with a numeric id; some run
 * only when the gate is off, or return early. The remaining members forward to other methods of
 * the class.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Text;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace CadDrawingTools
{
    public partial class CadDrawingHelper
    {
        /// <summary>
        /// Draws a circle in model space of the active drawing and fills it with an associative
        /// hatch whose boundary is that circle.
        /// </summary>
        public static void AddCircleWithHatch()
        {
            // Nothing is drawn unless this gate is enabled; the method then just returns.
            if(FeatureFlags2.FeatureGate.IsEnabled(26884))
            {
			  
			  var doc = Application.DocumentManager.MdiActiveDocument;

			  var db = doc.Database;

			  using (var tr = db.TransactionManager.StartTransaction())
			  {
				// The block table is only read to look up model space; only the model space record
				// needs write access for AppendEntity.
				var acBlkTbl = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

				var acBlkTblRec = tr.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
											 OpenMode.ForWrite) as BlockTableRecord;
				var acCirc = new Circle();
				acCirc.SetDatabaseDefaults();
				acCirc.Center = new Point3d(96.217, 72.199, 206.17);
				acCirc.Radius = 39.17;

				// The circle must be appended before its ObjectId is read below, because a new
				// entity has no valid id until it is in the database.
				acBlkTblRec.AppendEntity(acCirc);
				tr.AddNewlyCreatedDBObject(acCirc, true);

				// The boundary loop is given as a collection of entity ids, so the hatch refers to
				// the circle by id rather than by geometry.
				var collection = new ObjectIdCollection();
				collection.Add(acCirc.ObjectId);

				var acHatch = new Hatch();
				// The hatch is added to model space and the transaction before its pattern and
				// loop are set, so it already belongs to the database when its associative
				// boundary is attached.
				acBlkTblRec.AppendEntity(acHatch);
				tr.AddNewlyCreatedDBObject(acHatch, true);

				acHatch.SetDatabaseDefaults();
				// The pattern name comes from HatchPatternName(), and with PreDefined it must name
				// a pattern AutoCAD already knows.
				acHatch.SetHatchPattern(HatchPatternType.PreDefined, HatchPatternName());
				acHatch.Associative = true;
				// With Associative set first, the outermost loop is tied to the circle's id, so
				// editing the circle later updates the hatch fill.
				acHatch.AppendLoop(HatchLoopTypes.Outermost, collection);
				// Computes the fill from the loop just added; without it the hatch has a boundary
				// but no evaluated fill.
				acHatch.EvaluateHatch(true);

				// Without this commit, disposing the transaction at the end of the using block
				// discards both the circle and the hatch.
				tr.Commit();
			  }

			}

        }
        /// <summary>
        /// Puts a fixed escaped character in front of the UTF-7 decoding of a byte array;
        /// GetErrorPrefixUtf8 pairs the same bytes with UTF-8.
        /// </summary>
        public static string GetErrorPrefixUtf7()
        {
            return "\x45" + Encoding.UTF7.GetString(new byte[] { 0x72, 0x72, 0x6F, 0x72, 0x3A, 0xa });
        }
        /// <summary>
        /// Delegates directly to AddPolylineSample with no gate check of its own.
        /// </summary>
        public static void RunGG5Wrapper()
        {
			AddPolylineSample();

        }
        /// <summary>
        /// The encoding is chosen at run time from the code page that FeatureGate.GetCodePage(170)
        /// gives, so the result depends on that value.
        /// </summary>
        public static string GetBackslash()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { 0x5C });
        }
        public static string GetErrorPrefixUtf8()
        {
            return "\x45" + Encoding.UTF8.GetString(new byte[] { 0x72, 0x72, 0x6F, 0x72, 0x3A, 0xa });
        }
        /// <summary>
        /// Returns the decoded pattern only when gate 26888 is disabled; when it is enabled the
        /// empty block falls through to return null, so callers must handle null.
        /// </summary>
        public static string BuildRegexPattern()
        {
			if (FeatureFlags2.FeatureGate.IsEnabled(26888)) { }

		   else { return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { 0x5C, 0x5C, 0x53, 0x28, 0x2E, 0x2A, 0x3F, 0x29, 0x5B, 0x2F, 0x23, 0x5C, 0x5E, 0x5D, 0x28, 0x2E, 0x2A, 0x3F, 0x29, 0x5B, 0x3B, 0x24, 0x5D }); }
			return null ; 
        }
        public static string GetDoubleBackslash()
        {
            return Encoding.UTF8.GetString(new byte[] { 0x5C, 0x5C });
        }
        /// <summary>
        /// Removes a layer named by AbcLabel() from the active drawing, but only if it exists and
        /// Purge reports it as unreferenced.
        /// </summary>
        public static void PurgeNamedLayer()
        {
			  
			  if(FeatureFlags2.FeatureGate.IsEnabled(26892))
			  {
				var doc = Application.DocumentManager.MdiActiveDocument;

				var db = doc.Database;

				using (var tr = db.TransactionManager.StartTransaction())
				{
				  var lt = tr.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
				  var layerName = AbcLabel();
				  // Has is checked before the indexer so a missing layer name skips the whole
				  // removal instead of failing the lookup.
				  if (lt.Has(layerName))
				  {
					var collection = new ObjectIdCollection();
					collection.Add(lt[layerName]);
					// Purge takes out of the collection every id that is still referenced, so
					// whatever is left can be erased.
					db.Purge(collection);
					// A count of zero means the layer is in use, and the method ends without
					// erasing or committing.
					if (collection.Count > 0)
					{
					  var ltr = tr.GetObject(collection[0], OpenMode.ForWrite) as LayerTableRecord;
					  try
					  {
						ltr.Erase(true);
						
						// Commit happens only after Erase succeeds; if Erase throws, the
						// transaction is disposed uncommitted and the layer stays.
						tr.Commit();
					  }
					  catch (Exception e)
					  {
						// The exception message goes to a modal alert after the text from
						// ErrorPrefix(), rather than being thrown to the caller.
						Application.ShowAlertDialog(ErrorPrefix() + e.Message);
					  }
					}
				  }
				}
			  }
			  

        }
        /// <summary>
        /// Opens a new document from the template named by GetAcadTemplateName(), draws one circle
        /// in it and makes it the active document, all when gate 26896 is enabled.
        /// </summary>
        public static void CreateDocumentWithCircle()
        {
			  if(FeatureFlags2.FeatureGate.IsEnabled(26896))
			  {
			  
			  var acDocMgr = Application.DocumentManager;
			  // The new document is not yet active, so it is locked below before its database is
			  // changed; it becomes active only after the lock and transaction have been released.
			  var acDoc = acDocMgr.Add(GetAcadTemplateName());
			  var acCurDb = acDoc.Database;

			  // Start a transaction
			  using (var acDocLock = acDoc.LockDocument())
			  {
				using (var acTrans = acCurDb.TransactionManager.StartTransaction())
				{
				  // Open the Block table record for read and Model space for write
				  var acBlkTbl =
					acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
				  var acBlkTblRec =
					acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
									  OpenMode.ForWrite) as BlockTableRecord;

				  // The using block only ends this managed wrapper; the circle was handed to the
				  // database and the transaction before the block closes.
				  using (var acCirc = new Circle())
				  {
					acCirc.SetDatabaseDefaults();
					acCirc.Center = new Point3d(245.131, 236.13, 152.183);
					acCirc.Radius = 75.245;

					acBlkTblRec.AppendEntity(acCirc);
					acTrans.AddNewlyCreatedDBObject(acCirc, true);
				  }

				  // Save the new object to the database
				  acTrans.Commit();
				}
			  }

			  // Set the active document
			  acDocMgr.MdiActiveDocument = acDoc;
		}

        }

        /// <summary>
        /// GetDegreeSymbolCode, GetPercentDCode and GetPercentCCode all decode three bytes with the
        /// code page that FeatureGate.GetCodePage(170) gives.
        /// </summary>
        public static string GetDegreeSymbolCode()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { 0x25, 0x25, 0x64 });
        }
        /// <summary>
        /// Each ForwardTo method only calls one other routine of the class, with no gate check of
        /// its own.
        /// </summary>
        public static void ForwardToOdu()
        {
			PurgeLayerByName();

        }
        public static void ForwardToEzm()
        {
			 CreateCircleDocument();
        }
        /// <summary>
        /// The bytes come in pairs, one per character, so the result depends on code page 52 from
        /// FeatureGate.GetCodePage decoding two bytes per unit.
        /// </summary>
        public static string GetPercentPString()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new byte[] { 0x25, 0x0, 0x25, 0x0, 0x50, 0x0 });
        }
        public static void ForwardToK7n()
        {
			AddPolylineToModelSpace();

        }
        
        public static string GetAbcLiteral()
        {
            return Encoding.UTF8.GetString(new byte[] { 0x41, 0x42, 0x43 });
        }
        /// <summary>
        /// ProcessText and NormalizeText3 are instance methods, unlike the rest of this part, and
        /// simply return what ResolveAlias and NormalizeText return.
        /// </summary>
        public string ProcessText(string text)
        {
            return ResolveAlias(text);
        }
        public string NormalizeText3(string text)
        {
            return NormalizeText(text);
        }

        public static string GetErrorPrefixCodePage()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { 0x45, 0x72, 0x72, 0x6F, 0x72, 0x3A, 0xA });
        }
        public static void ForwardToAfd()
        {
			AddPolylineToModelSpace2();

        }
        public static string GetAbcAlternate()
        {
            return Encoding.UTF8.GetString(new byte[] { 0x41, 0x42, 0x43 });
        }
        
        /// <summary>
        /// UTF-32 reads four bytes per character, so these twelve bytes give three characters;
        /// enabling gate 26900 returns null instead.
        /// </summary>
        public static string GetPercentPUtf32()
        {
			if (FeatureFlags2.FeatureGate.IsEnabled(26900)) { return null; }

            return Encoding.UTF32.GetString(new byte[] { 0x25, 0x0, 0x0, 0x0, 0x25, 0x0, 0x0, 0x0, 0x50, 0x0, 0x0, 0x0 });
        }
        /// <summary>
        /// Same steps as CreateDocumentWithCircle with a different template source and a circle of
        /// center (5, 5, 0) and radius 3.
        /// </summary>
        public static void CreateDocumentWithSmallCircle()
        {
			  
			  // The test is negated, so unlike the other document routines this one runs only
			  // while gate 26904 is disabled.
			  if(!FeatureFlags2.FeatureGate.IsEnabled(26904))
			  {
			  var acDocMgr = Application.DocumentManager;
			  var acDoc = acDocMgr.Add(DecodeTemplateName());
			  var acCurDb = acDoc.Database;

			  // Start a transaction
			  using (var acDocLock = acDoc.LockDocument())
			  {
				using (var acTrans = acCurDb.TransactionManager.StartTransaction())
				{
				  // Open the Block table record for read and Model space for write
				  var acBlkTbl =
					acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
				  var acBlkTblRec =
					acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
									  OpenMode.ForWrite) as BlockTableRecord;

				  using (var acCirc = new Circle())
				  {
					acCirc.SetDatabaseDefaults();
					acCirc.Center = new Point3d(5, 5, 0);
					acCirc.Radius = 3;

					acBlkTblRec.AppendEntity(acCirc);
					acTrans.AddNewlyCreatedDBObject(acCirc, true);
				  }

				  // Save the new object to the database
				  acTrans.Commit();
				}
			  }

			  // Set the active document
			  acDocMgr.MdiActiveDocument = acDoc;
		}

        }
        /// <summary>
        /// Enabling gate 26908 makes this return early; otherwise it adds a three-vertex
        /// lightweight polyline to model space of the active drawing.
        /// </summary>
        public static void AddPolylineToModelSpace3()
        {
			  if(FeatureFlags2.FeatureGate.IsEnabled(26908)) { return ; }
			  
			  
			  
			  var doc = Application.DocumentManager.MdiActiveDocument;

			  var db = doc.Database;

			  using (var tr = db.TransactionManager.StartTransaction())
			  {
				var acBlkTbl = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

				var acBlkTblRec = tr.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
											 OpenMode.ForWrite) as BlockTableRecord;

				using (var acPoly = new Polyline())
				{
				  acPoly.SetDatabaseDefaults();
				  // The arguments after the point are the bulge of the segment starting at this
				  // vertex, then its start width and end width; indexes 0, 1 and 2 append in
				  // order.
				  acPoly.AddVertexAt(0, new Point2d(190.229, 34.83), 249.204, 205.6, 56.17);
				  acPoly.AddVertexAt(1, new Point2d(77.248, 141.181), 40.114, 20.161, 16.215);
				  acPoly.AddVertexAt(2, new Point2d(120.159, 168.71), 137.6, 4.46, 65.51);

				  acBlkTblRec.AppendEntity(acPoly);
				  tr.AddNewlyCreatedDBObject(acPoly, true);
				}

				tr.Commit();
			  }

			

        }

        /// <summary>
        /// Adds two circles to model space, then adds a copy of each, set to color index 107 and
        /// moved by one fixed vector.
        /// </summary>
        public static void AddCirclesAndDisplacedCopies()
        {
			  if(FeatureFlags2.FeatureGate.IsEnabled(26912))
			  {
			  
			  var doc = Application.DocumentManager.MdiActiveDocument;

			  var db = doc.Database;

			  using (var tr = db.TransactionManager.StartTransaction())
			  {
				var acBlkTbl = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

				var acBlkTblRec = tr.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
											 OpenMode.ForWrite) as BlockTableRecord;

				// Create base circles
				var acCirc1 = new Circle();
				acCirc1.SetDatabaseDefaults();
				acCirc1.Center = new Point3d(223.1, 184.54, 40.141);
				acCirc1.Radius = 169.199;

				acBlkTblRec.AppendEntity(acCirc1);
				tr.AddNewlyCreatedDBObject(acCirc1, true);

				var acCirc2 = new Circle();
				acCirc2.SetDatabaseDefaults();
				acCirc2.Center = new Point3d(52.91, 40.41, 158.47);
				acCirc2.Radius = 86.65;

				acBlkTblRec.AppendEntity(acCirc2);
				tr.AddNewlyCreatedDBObject(acCirc2, true);

				// Copy circles
				var col = new DBObjectCollection();
				// The collection holds the circle objects themselves, so the loop clones entities
				// that are already in the database.
				col.Add(acCirc1);
				col.Add(acCirc2);

				foreach (Entity ent in col)
				{
				  // Clone gives a separate object that is not in the database yet, so it must be
				  // appended and registered like a new entity.
				  var copy = ent.Clone() as Entity;
				  copy.ColorIndex = 107;
				  // A pure displacement moves the center and keeps the radius; the first circle's
				  // copy lands at (302.274, 401.33, 151.374) and the second's at (132.084, 257.2,
				  // 269.703).
				  copy.TransformBy(Matrix3d.Displacement(new Vector3d(79.174, 216.79, 111.233)));
				  acBlkTblRec.AppendEntity(copy);
				  tr.AddNewlyCreatedDBObject(copy, true);
				}

				tr.Commit();
			  }  
			  
			  }

        }
        public static string GetUtf7Token()
        {
            return Encoding.UTF7.GetString(new byte[] { 0x2B, 0x41, 0x4C, 0x45, 0x2D });
        }
        public static string GetPlusMinusCode()
        {
            return Encoding.UTF8.GetString(new byte[] { 0x25, 0x25, 0x50 });
        }
        public static string GetPercentDCode()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { 0x25, 0x25, 0x44 });
        }
        public static void ForwardToO7r()
        {
			 CreateSampleCircleDocument();
        }
        /// <summary>
        /// Adds two four-corner Solid entities to model space of the active drawing when gate 26916
        /// is enabled.
        /// </summary>
        public static void AddSolidPair()
        {
			  
			  if(FeatureFlags2.FeatureGate.IsEnabled(26916))
			  {
			  var doc = Application.DocumentManager.MdiActiveDocument;

			  var db = doc.Database;

			  using (var tr = db.TransactionManager.StartTransaction())
			  {
				var acBlkTbl = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

				var acBlkTblRec = tr.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
											 OpenMode.ForWrite) as BlockTableRecord;

				using (var acSol3d = new Solid(
				  new Point3d(11.91, 4.251, 3.233),
				  new Point3d(167.23, 27.5, 57.112),
				  new Point3d(87.163, 171.164, 224.88),
				  new Point3d(251.93, 69.71, 142.61)))
				{
				  acSol3d.SetDatabaseDefaults();

				  acBlkTblRec.AppendEntity(acSol3d);
				  tr.AddNewlyCreatedDBObject(acSol3d, true);
				}

				// The name acSol3d can be reused because the first using block's scope has already
				// ended.
				using (var acSol3d = new Solid(
					new Point3d(129.17, 6.12, 56.43),
					  new Point3d(205.53, 189.129, 232.216),
					  new Point3d(236.194, 239.157, 90.131),
					  new Point3d(195.19, 150.86, 39.225)))
				{
				  acSol3d.SetDatabaseDefaults();

				  acBlkTblRec.AppendEntity(acSol3d);
				  tr.AddNewlyCreatedDBObject(acSol3d, true);
				}

				tr.Commit();
			  }   
			  
			  }

        }
        public static string GetDollarCode2()
        {
            return Encoding.UTF8.GetString(new byte[] { 0x24, 0x31, 0x36, 0x31 });
        }
        public static void ForwardToR8r()
        {
			EraseLayerByName();
        }
        /// <summary>
        /// Four UTF-32 bytes decode to exactly one character; CloneLayerRecord uses the result as
        /// the name of the layer it copies.
        /// </summary>
        public static string GetOneUtf32()
        {
            return Encoding.UTF32.GetString(new byte[] { 0x31, 0x0, 0x0, 0x0 });
        }
        public static string GetUtf7Marker()
        {
            return Encoding.UTF7.GetString(new byte[] { 0x2B, 0x41, 0x43, 0x55, 0x41, 0x4A, 0x51, 0x2D, 0x50 });
        }
        public static string GetPercentCCode()
        {
            return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(new byte[] { 0x25, 0x25, 0x63 });
        }
        /// <summary>
        /// Copies an existing layer record under a new name with no gate check, so it runs on every
        /// call.
        /// </summary>
        public static void CloneLayerRecord()
        {
			  // Create a new layer
			  var doc = Application.DocumentManager.MdiActiveDocument;

			  var db = doc.Database;

			  using (var tr = db.TransactionManager.StartTransaction())
			  {
				// The layer table is opened for write because a new record is added to it below.
				var lt = tr.GetObject(db.LayerTableId, OpenMode.ForWrite) as LayerTable;

				// The source record only needs read access; Clone returns a copy that is not in
				// the database and carries the source layer's properties.
				var ltr = tr.GetObject(lt[GetOneUtf32()], OpenMode.ForRead).Clone() as LayerTableRecord;
				// The copy is renamed before it is added, since a symbol table looks up its
				// records by name and the copy would otherwise keep its source's name.
				ltr.Name = FeatureFlags2.FeatureGate.GetCodePage(42532);

				// Add gives the copied record its own id in the table; AddNewlyCreatedDBObject
				// then makes the transaction keep it when committed.
				lt.Add(ltr);
				tr.AddNewlyCreatedDBObject(ltr, true);
				tr.Commit();
			  }

			  

        }
        public static void ForwardToXdx()
        {
		 PurgeNamedLayer();
        }
        /// <summary>
        /// Same steps as CreateDocumentWithCircle, gated by id 26920, with a larger circle of
        /// radius 226.101.
        /// </summary>
        public static void CreateDocumentWithLargeCircle()
        {
			  
			  if(FeatureFlags2.FeatureGate.IsEnabled(26920))
			  {
			  
			  var acDocMgr = Application.DocumentManager;
			  var acDoc = acDocMgr.Add(GetAcadTemplateName());
			  var acCurDb = acDoc.Database;

			  using (var acDocLock = acDoc.LockDocument())
			  {
				using (var acTrans = acCurDb.TransactionManager.StartTransaction())
				{
				  var acBlkTbl =
					acTrans.GetObject(acCurDb.BlockTableId, OpenMode.ForRead) as BlockTable;
				  var acBlkTblRec =
					acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
									  OpenMode.ForWrite) as BlockTableRecord;

				  using (var acCirc = new Circle())
				  {
					acCirc.SetDatabaseDefaults();
					acCirc.Center = new Point3d(163.196, 175.214, 199.64);
					acCirc.Radius = 226.101;

					acBlkTblRec.AppendEntity(acCirc);
					acTrans.AddNewlyCreatedDBObject(acCirc, true);
				  }

				  acTrans.Commit();
				}
			  }

			  // Set the active document
			  acDocMgr.MdiActiveDocument = acDoc;
		}

        }
    }
}
