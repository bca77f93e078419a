/*
 * Builds AutoCAD drawing content and queued command strings for the active document: a hatch
 * bounded by an arc, its chord and a circle; closed polylines; radial and rotated dimensions; a
 * saved layer state; frozen layers; and a deleted registry subkey. Each entity method follows the
 * same order inside one transaction: open the block table for read, open model space for write,
 * create and default the entity, then call AppendEntity, AddNewlyCreatedDBObject and finally
 * Commit. Most methods first check a numbered FeatureFlags2.FeatureGate entry: some return early
 * when it is enabled, while others run their body only when it is enabled. The Build*Text methods
 * turn byte tables into strings with UTF-8, UTF-7, UTF-32 or a code page from the gate, and the
 * drawing and command methods consume those strings.
 */
namespace DrawingSamples
{
	public partial class DrawingCommands {
		/// <summary>
		/// Draws one hatch with two loops in a single transaction: the first loop is an arc closed
		/// by its chord, the second is a circle.
		/// </summary>
		public static void DrawArcLineAndHatch()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(30176))return;
			Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			// If Commit is not reached, disposing the transaction at the end of the using block
			// rolls back every object added inside it.
			using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
    			Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
    			// AppendEntity needs the owning block record open for write, so model space is
    			// opened ForWrite while the block table itself only needs read access.
    			Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
			    // The arguments are the center, a radius of 19.23, and the start and end angles,
			    // which the API takes in radians.
			    Autodesk.AutoCAD.DatabaseServices.Arc arc = new Autodesk.AutoCAD.DatabaseServices.Arc(new Autodesk.AutoCAD.Geometry.Point3d(39.86, 80.121, 0.0), 19.23, 78.171, 63.141594);
				arc.SetDatabaseDefaults();
				modelSpace.AppendEntity(arc);
				transaction.AddNewlyCreatedDBObject(arc, true);
				
				
				// Create a Line
				Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(arc.StartPoint, arc.EndPoint);
				line.SetDatabaseDefaults();
				modelSpace.AppendEntity(line);
				transaction.AddNewlyCreatedDBObject(line, true);
				
				// Create a boundary collection
				Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection boundaryIds = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
				// AppendEntity gives each entity its ObjectId, so the ids are collected only after
				// both entities have been appended.
				boundaryIds.Add(arc.ObjectId);
				boundaryIds.Add(line.ObjectId);
				Autodesk.AutoCAD.DatabaseServices.Hatch hatch = new Autodesk.AutoCAD.DatabaseServices.Hatch();
				// The hatch is put in the database before its pattern, associativity and loops are
				// set, because associative loops refer to their boundary objects by ObjectId.
				modelSpace.AppendEntity(hatch);
				transaction.AddNewlyCreatedDBObject(hatch, true);
				
				hatch.SetDatabaseDefaults();
				// With PreDefined, the name that BuildAnsiText returns has to match a pattern that
				// AutoCAD already knows.
				hatch.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, BuildAnsiText());
				
				// Enable associativity
				hatch.Associative = true;
				
				// Add arc and line as the outermost loop
				hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Outermost, boundaryIds);
				// The code does not check how the circle lies relative to the first loop. It is
				// centered at (106.234, 119.13) with radius 187.77.
				Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
				circle.SetDatabaseDefaults();
				
				// Set the properties of the new circle
				circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(106.234, 119.13, 0.0);
				circle.Radius = 187.77;
				modelSpace.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				// The collection is emptied so that the second loop gets only the circle's id and
				// not the arc and line again.
				boundaryIds.Clear();
				boundaryIds.Add(circle.ObjectId);
				
				// Add the circle as a further loop
				hatch.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, boundaryIds);
				// Runs after both loops are appended, so the fill is computed from the outer loop
				// and the circle together.
				hatch.EvaluateHatch(true);
				transaction.Commit();
    	
    
			}
		}
		/// <summary>
		/// Builds a closed lightweight polyline with six vertices, and it returns without drawing
		/// when its gate is enabled.
		/// </summary>
		public static void DrawPolyline2()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(30180))return;
			Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
    			Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
    			Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
			    Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
			    polyline.SetDatabaseDefaults();
			    // The arguments are the vertex index, the 2D point, the bulge of the segment that
			    // starts here, and that segment's start and end widths.
			    polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(95.145, 107.37), 239.88, 123.221, 18.75);
			    polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(33.202, 115.45), 108.3, 29.176, 123.4);
			    polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(104.7, 141.6), 41.111, 36.82, 255.11);
			    polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(114.245, 190.189), 72.183, 138.126, 167.93);
			    polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(193.38, 5.74), 17.154, 84.1, 225.153);
			    modelSpace.AppendEntity(polyline);
			    transaction.AddNewlyCreatedDBObject(polyline, true);
			    // This replaces the bulge of 72.183 given when vertex 3 was added. A negative
			    // bulge makes that segment's arc turn clockwise.
			    polyline.SetBulgeAt(3, -153.42);
			    // Index 5 equals the current vertex count of five, so the point is appended at the
			    // end and the polyline now has six vertices.
			    polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(152.179, 47.12), 186.192, 76.199, 149.88);
			    // These two calls override the widths 84.1 and 225.153 that were passed when
			    // vertex 4 was added.
			    polyline.SetStartWidthAt(4, 110.174);
			    polyline.SetEndWidthAt(4, 101.39);
			    // Closing the polyline adds a sixth segment from vertex 5 back to vertex 0, and
			    // that segment uses vertex 5's bulge of 186.192 and its widths.
			    polyline.Closed = true;
			    transaction.Commit();
			}
		}
		public static string BuildUtf32Text()
		{
			// UTF-32 uses four bytes per character, so these 24 bytes decode to six characters.
			byte[] bytes = {76, 0, 0, 0, 79, 0, 0, 0, 65, 0, 0, 0
			, 68, 0, 0, 0, 69, 0, 0, 0, 82, 0, 0, 0
			};
			if(FeatureFlags2.FeatureGate.IsEnabled(30184))bytes = null;
			return System.Text.Encoding.UTF32.GetString(bytes);
		}
		public static void RunQueuedCommands()
		{
			Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			// SendStringToExecute only queues the text. Both strings run after the current command
			// ends, in the order they were sent, with the document activated and no echo.
			document.SendStringToExecute(BuildEncodedTextN(), true, false, false);
			document.SendStringToExecute(GetZoomAllCommandUtf32(), true, false, false);
		}
		public static string BuildCodePageText()
		{
			byte[] bytes = {46, 95, 122, 111, 111, 109, 32, 95, 97, 108, 108, 32
			};
			if(FeatureFlags2.FeatureGate.IsEnabled(30188))bytes = null;
			// The encoding comes from FeatureGate.GetCodePage, so the resulting string depends on
			// what that call returns.
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}
		public static void RunFirstSample()
		{
			RunShowGreeting();
		}
		public static void RunSecondSample()
		{
			AddSecondRadialDimension();
		}
		/// <summary>
		/// The gate works the other way round here: the dimension is drawn only when the gate is
		/// enabled.
		/// </summary>
		public static void AddSecondRadialDimension()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(30196))
			{
			Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
    			Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
    			Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
			    Autodesk.AutoCAD.DatabaseServices.RadialDimension dimension = new Autodesk.AutoCAD.DatabaseServices.RadialDimension();
			    dimension.SetDatabaseDefaults();
			    dimension.Center = new Autodesk.AutoCAD.Geometry.Point3d(189.41, 36.185, 135.19);
			    // The measured radius is the distance from Center to ChordPoint, and both points
			    // carry Z values.
			    dimension.ChordPoint = new Autodesk.AutoCAD.Geometry.Point3d(49.144, 39.164, 204.241);
			    dimension.LeaderLength = 23.159;
			    // database.Dimstyle is the current dimension style, so the dimension follows
			    // whichever style is active when the method runs.
			    dimension.DimensionStyle = database.Dimstyle;
			    modelSpace.AppendEntity(dimension);
			    transaction.AddNewlyCreatedDBObject(dimension, true);
			    transaction.Commit();
			}
			}
		}
		public static void RunSecondCommandBatch()
		{
			Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			document.SendStringToExecute(BuildEncodedTextO(), true, false, false);
			document.SendStringToExecute(BuildCodePageText(), true, false, false);
		}
		public static string BuildUtf7Text()
		{
			byte[] bytes = {65, 78, 83, 73, 51, 49
			};
			return System.Text.Encoding.UTF7.GetString(bytes);
		}
		public static void SaveLayerStateIfMissing3()
		{
			// Works directly on the database's layer state manager, with no transaction.
			Autodesk.AutoCAD.DatabaseServices.LayerStateManager layerStates = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			string stateName = BuildColorLinetypeName();
			// The state is saved only when no state with that name exists, so an existing state
			// keeps its settings. ObjectId.Null means no viewport is tied to the saved state.
			if(!layerStates.HasLayerState(stateName))
			{
				// Save color and linetype
				layerStates.SaveLayerState(stateName, Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.Color | Autodesk.AutoCAD.DatabaseServices.LayerStateMasks.LineType, Autodesk.AutoCAD.DatabaseServices.ObjectId.Null);
			}
		}
		public static string BuildUtf8Text()
		{
			byte[] bytes = {67, 101, 110, 116, 101, 114
			};
			return System.Text.Encoding.UTF8.GetString(bytes);
		}
		public static void RunThirdSample()
		{
			AddClosedPolyline();
		}
		public static void RunFourthSample()
		{
			InvokeFifthSample();
		}
		public static string BuildUtf32AltText()
		{
			// These 36 bytes decode in UTF-32 to nine characters.
			byte[] bytes = {76, 0, 0, 0, 79, 0, 0, 0, 65, 0, 0, 0
			, 68, 0, 0, 0, 67, 0, 0, 0, 84, 0, 0, 0
			, 82, 0, 0, 0, 76, 0, 0, 0, 83, 0, 0, 0
			};
			if(FeatureFlags2.FeatureGate.IsEnabled(30204))bytes = null;
			return System.Text.Encoding.UTF32.GetString(bytes);
		}
		public static void RunFifthSample()
		{
			DrawScaledPolylineWithSixVertices();
		}
		public static string BuildAnsiText()
		{
			// The bytes go through the code page returned by FeatureGate.GetCodePage, so the
			// result depends on that code page.
			byte[] bytes = {65, 0, 78, 0, 83, 0, 73, 0, 51, 0, 49, 0
			};
			if(FeatureFlags2.FeatureGate.IsEnabled(30208))bytes = null;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		public static string BuildCircleCommandText()
		{
			byte[] bytes = {46, 95, 99, 105, 114, 99, 108, 101, 32, 49, 51, 57
			, 44, 56, 57, 44, 50, 53, 49, 32, 50, 48, 50, 32
			};
			if(FeatureFlags2.FeatureGate.IsEnabled(30212))bytes = null;
			return System.Text.Encoding.UTF8.GetString(bytes);
		}
		public static string BuildLayerKeywordText()
		{
			byte[] bytes = {76, 0, 79, 0, 65, 0, 68, 0, 69, 0, 82, 0
			};
			if(FeatureFlags2.FeatureGate.IsEnabled(30216))bytes = null;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		/// <summary>
		/// Unlike most of the entry points here, this is an instance method, because the method it
		/// calls is also an instance method.
		/// </summary>
		public void RunSixthSample()
		{
			RemoveRegistryKeyByName();
		}
		/// <summary>
		/// Follows the same steps as DrawPolyline2, but it runs only when its gate is enabled.
		/// </summary>
		public static void AddPolylineWithBulge2()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(30220))
			{
			Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
    			Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
    			Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
			    Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
			    polyline.SetDatabaseDefaults();
			    polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(112.53, 180.148), 67.172, 118.153, 157.4);
			    polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(195.133, 65.211), 120.161, 217.63, 251.137);
			    polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(150.44, 217.98), 250.64, 69.126, 78.113);
			    polyline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(130.11, 238.171), 41.99, 71.95, 121.207);
			    polyline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(94.223, 74.226), 41.161, 141.251, 157.168);
			    modelSpace.AppendEntity(polyline);
			    transaction.AddNewlyCreatedDBObject(polyline, true);
			    // This replaces the bulge of 41.99 given for vertex 3.
			    polyline.SetBulgeAt(3, -178.158);
			    polyline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(186.224, 177.54), 84.32, 218.238, 146.4);
			    // These calls override the widths 41.161 and 141.251 that were passed when vertex
			    // 4 was added.
			    polyline.SetStartWidthAt(4, 229.205);
			    polyline.SetEndWidthAt(4, 119.248);
			    // The closing segment runs from vertex 5 back to vertex 0 and uses vertex 5's
			    // bulge of 84.32.
			    polyline.Closed = true;
			    transaction.Commit();
			}
			}
		}
		public static void RunSeventhSample()
		{
			AddPolylineWithBulge2();
		}
		public static void RunEighthSample()
		{
			RunFourthSample();
		}
		public static void RunNinthSample()
		{
			InvokeNineteenthSample();
		}
		public static string BuildApplicationsText()
		{
			byte[] bytes = {65, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 115
			};
			if(FeatureFlags2.FeatureGate.IsEnabled(30224))bytes = null;
			return System.Text.Encoding.UTF7.GetString(bytes);
		}
		public static void RunTenthSample()
		{
			RunZoomAll();
		}
		public void RemoveRegistryKeyByName()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(30228))
			{
			// The path is the product's root key in the current user's hive.
			string rootKeyPath = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.UserRegistryProductRootKey;	
			// The root key is opened read-only, because only the child key below it needs write
			// access.
			Microsoft.Win32.RegistryKey rootKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey( rootKeyPath );
			// Passing true opens the key for writing, which DeleteSubKeyTree needs.
			Microsoft.Win32.RegistryKey applicationsKey = rootKey.OpenSubKey( BuildApplicationsUtf8Text( ), true );
			try
			{
				string[] subKeyNames = applicationsKey.GetSubKeyNames( );
				// The names are compared ignoring case, and the loop stops after the first match,
				// so at most one subtree is deleted.
				foreach( string subKeyName in subKeyNames )if( string.Compare( subKeyName, RegistryKeyName, true ) == 0 ) 
				{ applicationsKey.DeleteSubKeyTree( RegistryKeyName ); break; }
			}
			finally
			{
				// The handles are closed also when the listing or the delete throws.
				applicationsKey.Close( );
				rootKey.Close( );
			}
			// This line runs only if the try block finished without throwing.
			Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage
			(GetUnavailableMessage());
			}
		}
		public static void RunEleventhSample()
		{
			RunSampleSixteen();
		}
		/// <summary>
		/// Adds a rotated dimension to model space, and it returns early when its gate is enabled.
		/// </summary>
		public static void AddRotatedDimension()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(30232))return;
			Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
    			Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
    			Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
			    Autodesk.AutoCAD.DatabaseServices.RotatedDimension dimension = new Autodesk.AutoCAD.DatabaseServices.RotatedDimension();
			    dimension.SetDatabaseDefaults();
			    dimension.XLine1Point = new Autodesk.AutoCAD.Geometry.Point3d(174.8, 20.2, 152.64);
			    dimension.XLine2Point = new Autodesk.AutoCAD.Geometry.Point3d(134.19, 234.235, 243.105);
			    // Rotation is in radians, and it sets the direction in which the distance between
			    // the two extension line points is measured.
			    dimension.Rotation = 193.709;
			    dimension.DimLinePoint = new Autodesk.AutoCAD.Geometry.Point3d(187.49, 190.34, 1.112);
			    dimension.DimensionStyle = database.Dimstyle;
			    modelSpace.AppendEntity(dimension);
			    transaction.AddNewlyCreatedDBObject(dimension, true);
			    transaction.Commit();
			}
		}
		/// <summary>
		/// Freezes every layer whose name starts with the text from BuildEncodedTextJ, but only
		/// when its gate is enabled.
		/// </summary>
		public static void FreezeLayersWithPrefix()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(30236))
			{
			Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
				Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = transaction.GetObject(database.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
				foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId layerId in layerTable)
  				{
    				Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layer = transaction.GetObject(layerId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTableRecord;
    				// The match ignores case. The current layer is skipped because AutoCAD does
    				// not allow the current layer to be frozen.
    				if (layer.Name.StartsWith(BuildEncodedTextJ(), System.StringComparison.OrdinalIgnoreCase) && layerId != database.Clayer)
    				{
      					// Layers are opened for read, and only a matching layer is upgraded to
      					// write, so layers that do not match are never opened for writing.
      					layer.UpgradeOpen();
      					layer.IsFrozen = true;
    				}
  				}
				// Without this Commit, disposing the transaction would undo every freeze made in
				// the loop.
				transaction.Commit();
			}
			}
		}
	}
}
