/*
 * Builds fixed strings from byte arrays, and runs drawing, selection, view, purge and import
 * operations on the active AutoCAD document. String getters decode their bytes with UTF-32, UTF-7
 * or an encoding chosen by FeatureFlags2.FeatureGate.GetCodePage. Many methods branch on
 * FeatureFlags2.FeatureGate.IsEnabled with a numeric id: some do their work only when the gate is
 * off, others only when it is on. Database edits open the block or layer table inside a
 * transaction and commit at the end. The many Run* and Forward* members just hand off to other
 * members, and no state is shared between calls.
 */
namespace DrawingTools
{
	public partial class AutoCadCommands
	{
		/// <summary>
		/// Builds a UTF-32 buffer in which each character takes four bytes: one value byte followed
		/// by three zeros. The 112 bytes therefore decode to 28 characters. Bytes 0 to 55 (14
		/// characters) are written in the branch taken when gate 7888 is off, and bytes 56 to 111
		/// are written after it.
		/// </summary>
		public static string GetFontFilePath() {
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(7888)) { }
			else {
				bytes = new byte[112];
				bytes[0] = (byte) 67;
				bytes[1] = (byte) 0;
				bytes[2] = (byte) 0;
				bytes[3] = (byte) 0;
				bytes[4] = (byte) 58;
				bytes[5] = (byte) 0;
				bytes[6] = (byte) 0;
				bytes[7] = (byte) 0;
				bytes[8] = (byte) 47;
				bytes[9] = (byte) 0;
				bytes[10] = (byte) 0;
				bytes[11] = (byte) 0;
				bytes[12] = (byte) 65;
				bytes[13] = (byte) 0;
				bytes[14] = (byte) 0;
				bytes[15] = (byte) 0;
				bytes[16] = (byte) 117;
				bytes[17] = (byte) 0;
				bytes[18] = (byte) 0;
				bytes[19] = (byte) 0;
				bytes[20] = (byte) 116;
				bytes[21] = (byte) 0;
				bytes[22] = (byte) 0;
				bytes[23] = (byte) 0;
				bytes[24] = (byte) 111;
				bytes[25] = (byte) 0;
				bytes[26] = (byte) 0;
				bytes[27] = (byte) 0;
				bytes[28] = (byte) 67;
				bytes[29] = (byte) 0;
				bytes[30] = (byte) 0;
				bytes[31] = (byte) 0;
				bytes[32] = (byte) 65;
				bytes[33] = (byte) 0;
				bytes[34] = (byte) 0;
				bytes[35] = (byte) 0;
				bytes[36] = (byte) 68;
				bytes[37] = (byte) 0;
				bytes[38] = (byte) 0;
				bytes[39] = (byte) 0;
				bytes[40] = (byte) 47;
				bytes[41] = (byte) 0;
				bytes[42] = (byte) 0;
				bytes[43] = (byte) 0;
				bytes[44] = (byte) 70;
				bytes[45] = (byte) 0;
				bytes[46] = (byte) 0;
				bytes[47] = (byte) 0;
				bytes[48] = (byte) 111;
				bytes[49] = (byte) 0;
				bytes[50] = (byte) 0;
				bytes[51] = (byte) 0;
				bytes[52] = (byte) 110;
				bytes[53] = (byte) 0;
				bytes[54] = (byte) 0;
				bytes[55] = (byte) 0;
			}
			// The last 14 characters are written on every call, whatever gate 7888 returned.
			bytes[56] = (byte) 116;
			bytes[57] = (byte) 0;
			bytes[58] = (byte) 0;
			bytes[59] = (byte) 0;
			bytes[60] = (byte) 115;
			bytes[61] = (byte) 0;
			bytes[62] = (byte) 0;
			bytes[63] = (byte) 0;
			bytes[64] = (byte) 47;
			bytes[65] = (byte) 0;
			bytes[66] = (byte) 0;
			bytes[67] = (byte) 0;
			bytes[68] = (byte) 98;
			bytes[69] = (byte) 0;
			bytes[70] = (byte) 0;
			bytes[71] = (byte) 0;
			bytes[72] = (byte) 105;
			bytes[73] = (byte) 0;
			bytes[74] = (byte) 0;
			bytes[75] = (byte) 0;
			bytes[76] = (byte) 103;
			bytes[77] = (byte) 0;
			bytes[78] = (byte) 0;
			bytes[79] = (byte) 0;
			bytes[80] = (byte) 102;
			bytes[81] = (byte) 0;
			bytes[82] = (byte) 0;
			bytes[83] = (byte) 0;
			bytes[84] = (byte) 111;
			bytes[85] = (byte) 0;
			bytes[86] = (byte) 0;
			bytes[87] = (byte) 0;
			bytes[88] = (byte) 110;
			bytes[89] = (byte) 0;
			bytes[90] = (byte) 0;
			bytes[91] = (byte) 0;
			bytes[92] = (byte) 116;
			bytes[93] = (byte) 0;
			bytes[94] = (byte) 0;
			bytes[95] = (byte) 0;
			bytes[96] = (byte) 46;
			bytes[97] = (byte) 0;
			bytes[98] = (byte) 0;
			bytes[99] = (byte) 0;
			bytes[100] = (byte) 115;
			bytes[101] = (byte) 0;
			bytes[102] = (byte) 0;
			bytes[103] = (byte) 0;
			bytes[104] = (byte) 104;
			bytes[105] = (byte) 0;
			bytes[106] = (byte) 0;
			bytes[107] = (byte) 0;
			bytes[108] = (byte) 120;
			bytes[109] = (byte) 0;
			bytes[110] = (byte) 0;
			bytes[111] = (byte) 0;
			// Encoding.UTF32 is little-endian, so the value-then-three-zeros order gives one code
			// point per four-byte group, for example 4 bytes to 1 character.
			return System.Text.Encoding.UTF32.GetString(bytes);
		}
		/// <summary>
		/// Decodes 18 bytes with UTF-7. Every value is below 128 and none is 43 (the UTF-7 shift
		/// character), so each byte maps to one character, giving 18. Bytes 0 to 8 come from the
		/// branch taken when gate 7892 is off, and bytes 9 to 17 are always set.
		/// </summary>
		public static string GetAngleFromAxisLabel() {
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(7892)) { }
			else {
				bytes = new byte[18];
				bytes[0] = (byte) 65;
				bytes[1] = (byte) 110;
				bytes[2] = (byte) 103;
				bytes[3] = (byte) 108;
				bytes[4] = (byte) 101;
				bytes[5] = (byte) 32;
				bytes[6] = (byte) 102;
				bytes[7] = (byte) 114;
				bytes[8] = (byte) 111;
			}
			bytes[9] = (byte) 109;
			bytes[10] = (byte) 32;
			bytes[11] = (byte) 88;
			bytes[12] = (byte) 65;
			bytes[13] = (byte) 120;
			bytes[14] = (byte) 105;
			bytes[15] = (byte) 115;
			bytes[16] = (byte) 58;
			bytes[17] = (byte) 32;
			return System.Text.Encoding.UTF7.GetString(bytes);
		}
		public static void RunLayerSetup() {
			PurgeLayerIfUnused();
		}
		/// <summary>
		/// Reaches CreateNamedView4 in two hops, through RunSecondarySetup.
		/// </summary>
		public static void RunViewSetup() {
			RunSecondarySetup();
		}
		public static void RunDimensionSetup() {
			AddAngularDimension();
		}
		/// <summary>
		/// Uses 13 single bytes: 7 are written when gate 7896 is off and 6 are always written. The
		/// decoded text depends on which code page GetCodePage(170) returns. Encoding.GetEncoding
		/// throws if that code page is not available.
		/// </summary>
		public static string GetGreetingText() {
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(7896)) { }
			else {
				bytes = new byte[13];
				bytes[0] = (byte) 72;
				bytes[1] = (byte) 101;
				bytes[2] = (byte) 108;
				bytes[3] = (byte) 108;
				bytes[4] = (byte) 111;
				bytes[5] = (byte) 44;
				bytes[6] = (byte) 32;
			}
			bytes[7] = (byte) 87;
			bytes[8] = (byte) 111;
			bytes[9] = (byte) 114;
			bytes[10] = (byte) 108;
			bytes[11] = (byte) 100;
			bytes[12] = (byte) 46;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}
		public static void RunTextSetup() {
			AddTextEntity();
		}
		public static void RunBlockSetup2() {
			SetTextStyleFonts();
		}
		public static void RunLayoutSetup() {
			ShowCrossingSelectionCount();
		}
		/// <summary>
		/// Passes all four arguments unchanged to ZoomToPointsInView; that method explains how zero
		/// points and the factor t are treated.
		/// </summary>
		public static void ForwardPoints(Autodesk.AutoCAD.Geometry.Point3d a, Autodesk.AutoCAD.Geometry.Point3d b, Autodesk.AutoCAD.Geometry.Point3d e, double t) {
			ZoomToPointsInView(a, b, e, t);
		}
		/// <summary>
		/// The ten bytes form five pairs, each a value byte followed by a zero, which suits a
		/// two-byte little-endian encoding. What string comes out depends on the code page that
		/// GetCodePage(52) returns.
		/// </summary>
		public static string GetViewOneName() {
			byte[] bytes = new byte[10];
			bytes[0] = (byte) 86;
			bytes[1] = (byte) 0;
			bytes[2] = (byte) 105;
			bytes[3] = (byte) 0;
			bytes[4] = (byte) 101;
			bytes[5] = (byte) 0;
			bytes[6] = (byte) 119;
			bytes[7] = (byte) 0;
			bytes[8] = (byte) 49;
			bytes[9] = (byte) 0;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		public static void RunStyleSetup() {
			SetTextStyleFonts2();
		}
		/// <summary>
		/// Runs only when gate 7900 is off. It opens the block table for read and model space for
		/// write, because appending an entity needs write access to the owning record.
		/// </summary>
		public static void DrawPolylineInModelSpace() {
			if (FeatureFlags2.FeatureGate.IsEnabled(7900)) { }
			else {
				Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) {
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = tr.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
					// Takes layer, color, linetype and similar properties from the current
					// settings of the working database before any vertex is added.
					polyline.SetDatabaseDefaults();
					// AddVertexAt takes index, point, bulge, start width and end width. A bulge is
					// the tangent of a quarter of the arc's included angle, so 220.32 gives about
					// 89.74 degrees times 4, an arc of roughly 359 degrees. Because Closed is
					// never set, the third vertex starts no segment.
					polyline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(59.195, 40.57), 220.32, 172.119, 150.142);
					polyline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(24.229, 25.2), 34.149, 210.4, 78.219);
					polyline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(140.49, 110.71), 144.8, 19.12, 88.203);
					// AppendEntity gives model space ownership of the polyline.
					// AddNewlyCreatedDBObject(true) ties it to the transaction, so disposing
					// without Commit would roll the addition back.
					modelSpace.AppendEntity(polyline);
					tr.AddNewlyCreatedDBObject(polyline, true);
					tr.Commit();
				}
			}
		}
		public static void RunSelectionSetup() {
			CountEntitiesInWindow();
		}
		/// <summary>
		/// Delegates to a static member of a different class, DrawingSamples.DrawingCommands, not
		/// to this partial class.
		/// </summary>
		public static void RunHatchSetup() {
			DrawingSamples.DrawingCommands.DrawHatchedArc();
		}
		/// <summary>
		/// Selects with a crossing window between two fixed corners, which picks objects inside the
		/// rectangle or touching its edges.
		/// </summary>
		public static void CountEntitiesInWindow() {
			Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(new Autodesk.AutoCAD.Geometry.Point3d(197.79, 235.158, 27.238), new Autodesk.AutoCAD.Geometry.Point3d(208.221, 173.57, 110.32));
			// Any status other than OK goes to the else branch and shows the text from
			// GetSelectionNoticeText instead of a count.
			if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK) {
				Autodesk.AutoCAD.EditorInput.SelectionSet selection = result.Value;
				// Appends the count as plain digits to the label, for example the label followed
				// by "3" when three objects are found.
				Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetObjectCountLabel() + selection.Count.ToString());
			} else Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetSelectionNoticeText());
		}
		public static void RunTableSetup() {
			PurgeUnusedLayersAlt();
		}
		public static void RunLinetypeSetup() {
			DrawLinetypeCircles();
		}
		public static void RunPlotSetup() {
			AddRadialDimension3();
		}
		/// <summary>
		/// Decodes five bytes, all below 128 and none 43, with UTF-7 into five characters.
		/// GetViewOneTitle and GetViewOneKey use the same bytes and encoding, so all three return
		/// the same string.
		/// </summary>
		public static string GetViewOneLabel() {
			byte[] bytes = new byte[5];
			bytes[0] = (byte) 86;
			bytes[1] = (byte) 105;
			bytes[2] = (byte) 101;
			bytes[3] = (byte) 119;
			bytes[4] = (byte) 49;
			return System.Text.Encoding.UTF7.GetString(bytes);
		}
		public static void RunImportSetup() {
			ImportLayerStateFile();
		}
		/// <summary>
		/// Builds 32 UTF-32 bytes, which decode to 8 characters. The first four characters are
		/// filled when gate 7904 is off and the last four always.
		/// </summary>
		public static string GetTemplateFileName() {
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(7904)) { }
			else {
				bytes = new byte[32];
				bytes[0] = (byte) 97;
				bytes[1] = (byte) 0;
				bytes[2] = (byte) 0;
				bytes[3] = (byte) 0;
				bytes[4] = (byte) 99;
				bytes[5] = (byte) 0;
				bytes[6] = (byte) 0;
				bytes[7] = (byte) 0;
				bytes[8] = (byte) 97;
				bytes[9] = (byte) 0;
				bytes[10] = (byte) 0;
				bytes[11] = (byte) 0;
				bytes[12] = (byte) 100;
				bytes[13] = (byte) 0;
				bytes[14] = (byte) 0;
				bytes[15] = (byte) 0;
			}
			bytes[16] = (byte) 46;
			bytes[17] = (byte) 0;
			bytes[18] = (byte) 0;
			bytes[19] = (byte) 0;
			bytes[20] = (byte) 100;
			bytes[21] = (byte) 0;
			bytes[22] = (byte) 0;
			bytes[23] = (byte) 0;
			bytes[24] = (byte) 119;
			bytes[25] = (byte) 0;
			bytes[26] = (byte) 0;
			bytes[27] = (byte) 0;
			bytes[28] = (byte) 116;
			bytes[29] = (byte) 0;
			bytes[30] = (byte) 0;
			bytes[31] = (byte) 0;
			return System.Text.Encoding.UTF32.GetString(bytes);
		}
		public static void RunExportSetup() {
			InvokeTextStep();
		}
		public static void RunUnitsSetup() {
			DeleteLayerIfLarge();
		}
		/// <summary>
		/// Builds 24 UTF-32 bytes, giving six characters. Characters 0 to 2 depend on gate 7908
		/// being off, and characters 3 to 5 are always written.
		/// </summary>
		public static string GetBorderLayerName() {
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(7908)) { }
			else {
				bytes = new byte[24];
				bytes[0] = (byte) 66;
				bytes[1] = (byte) 0;
				bytes[2] = (byte) 0;
				bytes[3] = (byte) 0;
				bytes[4] = (byte) 111;
				bytes[5] = (byte) 0;
				bytes[6] = (byte) 0;
				bytes[7] = (byte) 0;
				bytes[8] = (byte) 114;
				bytes[9] = (byte) 0;
				bytes[10] = (byte) 0;
				bytes[11] = (byte) 0;
			}
			bytes[12] = (byte) 100;
			bytes[13] = (byte) 0;
			bytes[14] = (byte) 0;
			bytes[15] = (byte) 0;
			bytes[16] = (byte) 101;
			bytes[17] = (byte) 0;
			bytes[18] = (byte) 0;
			bytes[19] = (byte) 0;
			bytes[20] = (byte) 114;
			bytes[21] = (byte) 0;
			bytes[22] = (byte) 0;
			bytes[23] = (byte) 0;
			return System.Text.Encoding.UTF32.GetString(bytes);
		}
		public static string GetViewOneTitle() {
			byte[] bytes = new byte[5];
			bytes[0] = (byte) 86;
			bytes[1] = (byte) 105;
			bytes[2] = (byte) 101;
			bytes[3] = (byte) 119;
			bytes[4] = (byte) 49;
			return System.Text.Encoding.UTF7.GetString(bytes);
		}
		public static void RunRegionSetup() {
			ExecuteStageSix();
		}
		/// <summary>
		/// Uses the same 18 bytes and UTF-7 decoding as GetAngleFromAxisLabel, but it is gated by
		/// 7912. With its gate off it returns the same text.
		/// </summary>
		public static string GetAngleFromAxisHint() {
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(7912)) { }
			else {
				bytes = new byte[18];
				bytes[0] = (byte) 65;
				bytes[1] = (byte) 110;
				bytes[2] = (byte) 103;
				bytes[3] = (byte) 108;
				bytes[4] = (byte) 101;
				bytes[5] = (byte) 32;
				bytes[6] = (byte) 102;
				bytes[7] = (byte) 114;
				bytes[8] = (byte) 111;
			}
			bytes[9] = (byte) 109;
			bytes[10] = (byte) 32;
			bytes[11] = (byte) 88;
			bytes[12] = (byte) 65;
			bytes[13] = (byte) 120;
			bytes[14] = (byte) 105;
			bytes[15] = (byte) 115;
			bytes[16] = (byte) 58;
			bytes[17] = (byte) 32;
			return System.Text.Encoding.UTF7.GetString(bytes);
		}
		/// <summary>
		/// Uses 16 bytes in value-then-zero pairs, giving eight pairs, decoded with the code page
		/// from GetCodePage(52), as in GetViewOneName. Bytes 0 to 7 depend on gate 7916 being off.
		/// </summary>
		public static string GetLinetypeFileName() {
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(7916)) { }
			else {
				bytes = new byte[16];
				bytes[0] = (byte) 97;
				bytes[1] = (byte) 0;
				bytes[2] = (byte) 99;
				bytes[3] = (byte) 0;
				bytes[4] = (byte) 97;
				bytes[5] = (byte) 0;
				bytes[6] = (byte) 100;
				bytes[7] = (byte) 0;
			}
			bytes[8] = (byte) 46;
			bytes[9] = (byte) 0;
			bytes[10] = (byte) 108;
			bytes[11] = (byte) 0;
			bytes[12] = (byte) 105;
			bytes[13] = (byte) 0;
			bytes[14] = (byte) 110;
			bytes[15] = (byte) 0;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		/// <summary>
		/// Passes its four arguments unchanged to DrawBox.
		/// </summary>
		public static void ForwardPointsAlt(Autodesk.AutoCAD.Geometry.Point3d a, Autodesk.AutoCAD.Geometry.Point3d b, Autodesk.AutoCAD.Geometry.Point3d e, double t) {
			DrawBox(a, b, e, t);
		}
		public static void RunTenthPassEntry() {
			RunTenthPass();
		}
		/// <summary>
		/// Builds 52 UTF-32 bytes, giving 13 characters. The gated part, written when gate 7920 is
		/// off, ends at byte 25, so the seventh character (bytes 24 to 27) is split between the
		/// branch and the code after it.
		/// </summary>
		public static string GetGreetingMessage() {
			byte[] bytes = null;
			if (FeatureFlags2.FeatureGate.IsEnabled(7920)) { }
			else {
				bytes = new byte[52];
				bytes[0] = (byte) 72;
				bytes[1] = (byte) 0;
				bytes[2] = (byte) 0;
				bytes[3] = (byte) 0;
				bytes[4] = (byte) 101;
				bytes[5] = (byte) 0;
				bytes[6] = (byte) 0;
				bytes[7] = (byte) 0;
				bytes[8] = (byte) 108;
				bytes[9] = (byte) 0;
				bytes[10] = (byte) 0;
				bytes[11] = (byte) 0;
				bytes[12] = (byte) 108;
				bytes[13] = (byte) 0;
				bytes[14] = (byte) 0;
				bytes[15] = (byte) 0;
				bytes[16] = (byte) 111;
				bytes[17] = (byte) 0;
				bytes[18] = (byte) 0;
				bytes[19] = (byte) 0;
				bytes[20] = (byte) 44;
				bytes[21] = (byte) 0;
				bytes[22] = (byte) 0;
				bytes[23] = (byte) 0;
				bytes[24] = (byte) 32;
				bytes[25] = (byte) 0;
			}
			// Bytes 26 and 27 are the upper zero bytes of the character begun inside the branch
			// above.
			bytes[26] = (byte) 0;
			bytes[27] = (byte) 0;
			bytes[28] = (byte) 87;
			bytes[29] = (byte) 0;
			bytes[30] = (byte) 0;
			bytes[31] = (byte) 0;
			bytes[32] = (byte) 111;
			bytes[33] = (byte) 0;
			bytes[34] = (byte) 0;
			bytes[35] = (byte) 0;
			bytes[36] = (byte) 114;
			bytes[37] = (byte) 0;
			bytes[38] = (byte) 0;
			bytes[39] = (byte) 0;
			bytes[40] = (byte) 108;
			bytes[41] = (byte) 0;
			bytes[42] = (byte) 0;
			bytes[43] = (byte) 0;
			bytes[44] = (byte) 100;
			bytes[45] = (byte) 0;
			bytes[46] = (byte) 0;
			bytes[47] = (byte) 0;
			bytes[48] = (byte) 46;
			bytes[49] = (byte) 0;
			bytes[50] = (byte) 0;
			bytes[51] = (byte) 0;
			return System.Text.Encoding.UTF32.GetString(bytes);
		}
		/// <summary>
		/// Uses the drawing limits as the two corners, with fixed Z values of 170 and 23, a zero
		/// center and a factor of 25. In ZoomToPointsInView the zero center selects the window
		/// path, so the view becomes 25 times the limits box. That happens only if gate 7928 is on.
		/// </summary>
		public static void ZoomToDrawingLimits2() {
			Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
			Autodesk.AutoCAD.Geometry.Point2d limMin = db.Limmin;
			ZoomToPointsInView(new Autodesk.AutoCAD.Geometry.Point3d(limMin.X, db.Limmin.Y, 170.0), new Autodesk.AutoCAD.Geometry.Point3d(db.Limmax.X, db.Limmax.Y, 23.0), new Autodesk.AutoCAD.Geometry.Point3d(), 25.0);
		}
		/// <summary>
		/// Runs only when gate 7924 is on. It puts every layer id into a collection, and db.Purge
		/// then reduces that collection in place to the ids it finds unreferenced. Only those ids
		/// are erased.
		/// </summary>
		public static void PurgeUnusedLayers2() {
			if (FeatureFlags2.FeatureGate.IsEnabled(7924)) {
				Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) {
					Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
					Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ids = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
					foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId layerId in layerTable) ids.Add(layerId);
					db.Purge(ids);
					Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord record;
					foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in ids) {
						record = tr.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord;
						// A failed erase shows an alert prefixed by GetErrorPrefix4 and the loop
						// goes on. The commit after the loop then keeps every erase that did
						// succeed.
						try {
							record.Erase(true);
						} catch (System.Exception ex) {
							Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetErrorPrefix4() + ex.Message);
						}
					}
					tr.Commit();
				}
			}
		}
		/// <summary>
		/// Decodes six single bytes with the code page from GetCodePage(170), so the text depends
		/// on that code page.
		/// </summary>
		public static string GetViewportTableName() {
			byte[] bytes = new byte[6];
			bytes[0] = (byte) 67;
			bytes[1] = (byte) 86;
			bytes[2] = (byte) 80;
			bytes[3] = (byte) 79;
			bytes[4] = (byte) 82;
			bytes[5] = (byte) 84;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}
		/// <summary>
		/// Changes the current view only when gate 7928 is on. a and b are window corners, e is an
		/// optional center and t scales the size. The integer read from the system variable named
		/// by GetViewportKeyword picks which extents replace a and b when both are the origin.
		/// Model space (TileMode true) uses Extmin and Extmax. Paper space with value 1 uses
		/// Pextmin and Pextmax. Any other paper-space value uses the model extents. A zero corner
		/// alone is kept.
		/// </summary>
		public static void ZoomToPointsInView(Autodesk.AutoCAD.Geometry.Point3d a, Autodesk.AutoCAD.Geometry.Point3d b, Autodesk.AutoCAD.Geometry.Point3d e, double t) {
			if (FeatureFlags2.FeatureGate.IsEnabled(7928)) {
				Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				Autodesk.AutoCAD.DatabaseServices.Database db = doc.Database;
				int viewportNumber = System.Convert.ToInt32(Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(GetViewportKeyword()));
				if (db.TileMode) {
					if (a.Equals(new Autodesk.AutoCAD.Geometry.Point3d())) {
						if (b.Equals(new Autodesk.AutoCAD.Geometry.Point3d())) {
							a = db.Extmin;
							b = db.Extmax;
						}
					}
				} else if (viewportNumber == 1) {
					if (a.Equals(new Autodesk.AutoCAD.Geometry.Point3d())) {
						if (b.Equals(new Autodesk.AutoCAD.Geometry.Point3d())) {
							a = db.Pextmin;
							b = db.Pextmax;
						}
					}
				} else if (a.Equals(new Autodesk.AutoCAD.Geometry.Point3d())) {
					if (b.Equals(new Autodesk.AutoCAD.Geometry.Point3d())) {
						a = db.Extmin;
						b = db.Extmax;
					}
				}
				Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction();
				try {
					Autodesk.AutoCAD.DatabaseServices.ViewTableRecord view = doc.Editor.GetCurrentView();
					try {
						Autodesk.AutoCAD.DatabaseServices.Extents3d extents;
						// Composes plane-to-world for the view direction, a shift to the target,
						// and a rotation by minus the twist. Its inverse, taken further down, maps
						// world points into the view's own coordinates.
						Autodesk.AutoCAD.Geometry.Matrix3d worldToEye = Autodesk.AutoCAD.Geometry.Matrix3d.PlaneToWorld(view.ViewDirection);
						worldToEye = Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(view.Target - Autodesk.AutoCAD.Geometry.Point3d.Origin) * worldToEye;
						worldToEye = Autodesk.AutoCAD.Geometry.Matrix3d.Rotation(-view.ViewTwist, view.ViewDirection, view.Target) * worldToEye;
						// A nonzero center e overrides a and b with a box the size of the current
						// view, centered on e. For a 400 by 200 view centered at (10,10), the
						// corners are (-190,-90) and (210,110).
						if (e.DistanceTo(Autodesk.AutoCAD.Geometry.Point3d.Origin) != 0.0) {
							a = new Autodesk.AutoCAD.Geometry.Point3d(e.X - view.Width / 2.0, e.Y - view.Height / 2.0, 0.0);
							b = new Autodesk.AutoCAD.Geometry.Point3d(view.Width / 2.0 + e.X, view.Height / 2.0 + e.Y, 0.0);
						}
						// This Line is used only to get an axis-aligned box around a and b. It is
						// never added to the database, so it is disposed in the finally block.
						Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(a, b);
						double ratio, width, height;
						Autodesk.AutoCAD.Geometry.Point2d center;
						try {
							Autodesk.AutoCAD.DatabaseServices.Extents3d lineExtents = line.GeometricExtents;
							extents = new Autodesk.AutoCAD.DatabaseServices.Extents3d(lineExtents.MinPoint, line.GeometricExtents.MaxPoint);
						} finally {
							if (line != null) (line as System.IDisposable).Dispose();
						}
						ratio = view.Width / view.Height;
						worldToEye = worldToEye.Inverse();
						// Moves the box into view coordinates, so that width and height below are
						// measured along the screen axes.
						extents.TransformBy(worldToEye);
						// With a center given, the current view size is kept. e is turned into
						// view coordinates only when t is 0; otherwise its world X and Y become
						// the center directly.
						if (e.DistanceTo(Autodesk.AutoCAD.Geometry.Point3d.Origin) != 0.0) {
							width = view.Width;
							height = view.Height;
							if (t == 0.0) e = e.TransformBy(worldToEye);
							center = new Autodesk.AutoCAD.Geometry.Point2d(e.X, e.Y);
						} else {
							// Without a center, size and center come from the transformed box, and
							// the center is the midpoint of its X and Y ranges.
							Autodesk.AutoCAD.Geometry.Point3d maxPoint = extents.MaxPoint;
							width = maxPoint.X - extents.MinPoint.X;
							{
								Autodesk.AutoCAD.Geometry.Point3d maxPointY = extents.MaxPoint;
								height = maxPointY.Y - extents.MinPoint.Y;
								{
									Autodesk.AutoCAD.Geometry.Point3d maxPointCenter = extents.MaxPoint;
									center = new Autodesk.AutoCAD.Geometry.Point2d((maxPointCenter.X + extents.MinPoint.X) * 0.5, (extents.MaxPoint.Y + extents.MinPoint.Y) * 0.5);
								}
							}
						}
						// Raises height so that width still fits at the view's aspect ratio.
						// Example: with a ratio of 2 and a box 100 by 20, 100 is greater than 40,
						// so height becomes 50. With t = 1 the view is then 100 by 50.
						if (width > height * ratio) height = width / ratio;
						// When t is 0.0, the view size is left unchanged and only the center
						// moves.
						if (t != 0.0) {
							view.Height = height * t;
							view.Width = width * t;
						}
						view.CenterPoint = center;
						// SetCurrentView applies the changed copy. The record is disposed
						// afterwards and the transaction is committed even though no object was
						// opened through it.
						doc.Editor.SetCurrentView(view);
					} finally {
						if (view != null) (view as System.IDisposable).Dispose();
					}
					tr.Commit();
				} finally {
					if (tr != null) (tr as System.IDisposable).Dispose();
				}
			}
		}
		/// <summary>
		/// Same steps as PurgeUnusedLayers2, but it runs only when gate 7932 is on and prefixes
		/// error alerts with GetErrorPrefix5.
		/// </summary>
		public static void PurgeUnusedLayers3() {
			if (FeatureFlags2.FeatureGate.IsEnabled(7932)) {
				Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) {
					Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable = tr.GetObject(db.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.LayerTable;
					Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ids = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
					foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId layerId in layerTable) ids.Add(layerId);
					db.Purge(ids);
					Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord record;
					foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId id in ids) {
						record = tr.GetObject(id, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord;
						try {
							record.Erase(true);
						} catch (System.Exception ex) {
							Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetErrorPrefix5() + ex.Message);
						}
					}
					tr.Commit();
				}
			}
		}
		/// <summary>
		/// Runs only when gate 7936 is off. The dimension measures the angle between the line
		/// through the two XLine1 points and the line through the two XLine2 points. ArcPoint
		/// places the dimension arc.
		/// </summary>
		public static void AddAngularDimensionInModelSpace() {
			if (FeatureFlags2.FeatureGate.IsEnabled(7936)) { }
			else {
				Autodesk.AutoCAD.DatabaseServices.Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) {
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = tr.GetObject(db.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = tr.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.LineAngularDimension2 dimension = new Autodesk.AutoCAD.DatabaseServices.LineAngularDimension2();
					dimension.SetDatabaseDefaults();
					dimension.XLine1Start = new Autodesk.AutoCAD.Geometry.Point3d(28.7, 93.87, 211.213);
					dimension.XLine1End = new Autodesk.AutoCAD.Geometry.Point3d(12.118, 198.77, 151.121);
					dimension.XLine2Start = new Autodesk.AutoCAD.Geometry.Point3d(30.117, 82.28, 13.165);
					dimension.XLine2End = new Autodesk.AutoCAD.Geometry.Point3d(104.3, 43.244, 222.158);
					dimension.ArcPoint = new Autodesk.AutoCAD.Geometry.Point3d(203.235, 182.26, 29.73);
					// Applies the drawing's current dimension style, overriding what
					// SetDatabaseDefaults assigned.
					dimension.DimensionStyle = db.Dimstyle;
					modelSpace.AppendEntity(dimension);
					tr.AddNewlyCreatedDBObject(dimension, true);
					tr.Commit();
				}
			}
		}
		public static string GetViewOneKey() {
			byte[] bytes = new byte[5];
			bytes[0] = (byte) 86;
			bytes[1] = (byte) 105;
			bytes[2] = (byte) 101;
			bytes[3] = (byte) 119;
			bytes[4] = (byte) 49;
			return System.Text.Encoding.UTF7.GetString(bytes);
		}
		public static void RunGridSetup() {
			RunFirstPass();
		}
		/// <summary>
		/// Decodes three single bytes with the code page from GetCodePage(170).
		/// </summary>
		public static string GetOrSymbolText() {
			byte[] bytes = new byte[3];
			bytes[0] = (byte) 60;
			bytes[1] = (byte) 111;
			bytes[2] = (byte) 114;
			return System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}
		public static void RunOsnapSetup() {
			DeleteNamedLayerIfLarge();
		}
		public static void RunUcsSetup() {
			RunThirteenthPass();
		}
		/// <summary>
		/// Takes the path from GetLinetypeFilePath3. File.Exists returns false for a missing, null
		/// or empty path, so in those cases nothing is imported and no message is shown.
		/// </summary>
		public static void ImportLayerStateFile() {
			Autodesk.AutoCAD.DatabaseServices.LayerStateManager layerStates = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			string fileName = GetLinetypeFilePath3();
			if (System.IO.File.Exists(fileName)) {
				try {
					// An import failure is reported by showing only the exception message. The
					// method then returns normally.
					layerStates.ImportLayerState(fileName);
				} catch (System.Exception ex) {
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(ex.Message);
				}
			}
		}
		/// <summary>
		/// Called by RunViewSetup and delegates again to CreateNamedView4.
		/// </summary>
		public static void RunSecondarySetup() {
			CreateNamedView4();
		}
	}
}
