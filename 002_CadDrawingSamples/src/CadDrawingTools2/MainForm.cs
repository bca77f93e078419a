/*
 * Holds static AutoCAD helpers on the main form, which work in three ways. Some helpers edit the
 * active document's database inside their own transaction: they add a line or a polyline to model
 * space, set the current linetype's description, restore a named layer state, or run a filtered
 * selection. Many one-line methods only forward to another member of this class. The rest build a
 * byte array and decode it with UTF-7, UTF-8, UTF-32 or an encoding looked up by code page. Most
 * steps sit behind `FeatureFlags2.FeatureGate.IsEnabled` checks, and no state is shared between
 * the helpers.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System.Text;

namespace CadDrawingTools2
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Does nothing unless gate 23840 is on. Otherwise it adds one 3D line to model space,
		/// regenerates the view, shows an alert whose text comes from `GetCodePage(66008)`, and
		/// only then commits.
		/// </summary>
		public static void DrawLineInModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(23840))
			{
				var doc = Application.DocumentManager.MdiActiveDocument;
				var db = doc.Database;
				// Disposing a transaction that was not committed aborts it. So if anything before
				// `tr.Commit()` throws, the new line is rolled back when the using block ends.
				using (var tr = db.TransactionManager.StartTransaction())
				{
					var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
					// Model space must be opened `ForWrite` because `AppendEntity` changes the
					// record. The block table itself only needs `ForRead` for the lookup.
					var ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					var line = new Line(new Point3d(22.246, 212.246, 183.52), new Point3d(210.186, 246.215, 174.67));
					// Takes layer, color, linetype and other common properties from the database's
					// current settings, so the line matches what the user has active.
					line.SetDatabaseDefaults();
					ms.AppendEntity(line);
					// Registers the new entity with the transaction so that it is saved on commit.
					// Appending it to model space alone does not make the transaction track it.
					tr.AddNewlyCreatedDBObject(line, true);
					// Runs before the commit, and the modal alert on the next line also comes
					// before it. The transaction stays open until the user dismisses the dialog.
					doc.Editor.Regen();
					Application.ShowAlertDialog(FeatureFlags2.FeatureGate.GetCodePage(66008));
					tr.Commit();
				}
			}
		}
		/// <summary>
		/// Only forwards to `DrawSampleLine`. The wrappers below follow the same pattern and hold
		/// no logic of their own.
		/// </summary>
		public static void RunDrawLineCommand()
		{
			DrawSampleLine();
		}
		/// <summary>
		/// The 17-byte buffer is created, and its first nine bytes set, only in the branch where
		/// gate 23844 is off. Bytes 9 to 16 are then written in every case before the buffer is
		/// decoded.
		/// </summary>
		public static string GetVersionTextUtf7()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23844))
			{
			}
			else
			{
				bytes = new byte[17];
				bytes[0] = 87;
				bytes[1] = 104;
				bytes[2] = 105;
				bytes[3] = 114;
				bytes[4] = 108;
				bytes[5] = 80;
				bytes[6] = 111;
				bytes[7] = 108;
				bytes[8] = 121;
			}
			bytes[9] = 103;
			bytes[10] = 111;
			bytes[11] = 110;
			bytes[12] = 49;
			bytes[13] = 46;
			bytes[14] = 49;
			bytes[15] = 53;
			bytes[16] = 48;
			// In UTF-7, bytes in the directly encoded ASCII range decode one to one, while a '+'
			// byte opens a shifted run. The decoded length therefore follows the byte values, not
			// the array size alone.
			return Encoding.UTF7.GetString(bytes);
		}
		public static void RunPolylineSetup2()
		{
			RunPolylineStep();
		}
		/// <summary>
		/// Builds 20 bytes for UTF-32, which is five 4-byte code units. Indexes that are never
		/// written, such as 2, 3, 6 and 7, keep the zero that `new byte[]` gives them.
		/// </summary>
		public static string GetEncodedLabelUtf32()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23848))
			{
			}
			else
			{
				bytes = new byte[20];
				bytes[0] = 29;
				bytes[1] = 82;
				bytes[4] = 203;
				bytes[5] = 89;
				bytes[8] = 185;
				bytes[9] = 143;
				bytes[12] = 127;
				bytes[13] = 149;
				bytes[16] = 58;
			}
			bytes[10] = 0;
			bytes[11] = 0;
			bytes[14] = 0;
			bytes[15] = 0;
			bytes[17] = 0;
			bytes[18] = 0;
			bytes[19] = 0;
			// `Encoding.UTF32` is little-endian, so the first byte of each group of four is the
			// low byte. For example, bytes 0 to 3 form the first code unit, with bytes 0 and 1 as
			// its two lowest bytes.
			return Encoding.UTF32.GetString(bytes);
		}
		public static void RunLinetypeSetup3()
		{
			RunLinetypeStep();
		}
		/// <summary>
		/// Uses the same split as the other builders: bytes 0 to 20 are set in the branch where
		/// gate 23852 is off, and bytes 21 to 40 afterwards, for 41 bytes in all. They are decoded
		/// as UTF-7.
		/// </summary>
		public static string GetLinetypeFileName()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23852))
			{
			}
			else
			{
				bytes = new byte[41];
				bytes[0] = 99;
				bytes[1] = 58;
				bytes[2] = 43;
				bytes[3] = 65;
				bytes[4] = 70;
				bytes[5] = 119;
				bytes[6] = 45;
				bytes[7] = 109;
				bytes[8] = 121;
				bytes[9] = 32;
				bytes[10] = 100;
				bytes[11] = 111;
				bytes[12] = 99;
				bytes[13] = 117;
				bytes[14] = 109;
				bytes[15] = 101;
				bytes[16] = 110;
				bytes[17] = 116;
				bytes[18] = 115;
				bytes[19] = 43;
				bytes[20] = 65;
			}
			bytes[21] = 70;
			bytes[22] = 119;
			bytes[23] = 45;
			bytes[24] = 67;
			bytes[25] = 111;
			bytes[26] = 108;
			bytes[27] = 111;
			bytes[28] = 114;
			bytes[29] = 76;
			bytes[30] = 105;
			bytes[31] = 110;
			bytes[32] = 101;
			bytes[33] = 116;
			bytes[34] = 121;
			bytes[35] = 112;
			bytes[36] = 101;
			bytes[37] = 46;
			bytes[38] = 108;
			bytes[39] = 97;
			bytes[40] = 115;
			return Encoding.UTF7.GetString(bytes);
		}
		/// <summary>
		/// Opens the database's current linetype (`Celtype`) for write, replaces its
		/// `AsciiDescription` with the result of `GetUtf7Label2`, and commits. There is no feature
		/// gate and no entity is created.
		/// </summary>
		public static void SetCurrentLinetypeDescription()
		{
			var db = Application.DocumentManager.MdiActiveDocument.Database;
			using (var tr = db.TransactionManager.StartTransaction())
			{
				var ltr = tr.GetObject(db.Celtype, OpenMode.ForWrite) as LinetypeTableRecord;
				ltr.AsciiDescription = GetUtf7Label2();
				tr.Commit();
			}
		}
		/// <summary>
		/// Builds 112 bytes for UTF-32, which gives 28 code units. The low bytes of units 0 to 13
		/// are set when gate 23856 is off, those of units 14 to 27 afterwards. The three upper
		/// bytes of every unit are then written as zero.
		/// </summary>
		public static string GetSelectionMessage()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23856))
			{
			}
			else
			{
				bytes = new byte[112];
				bytes[0] = 78;
				bytes[4] = 117;
				bytes[8] = 109;
				bytes[12] = 98;
				bytes[16] = 101;
				bytes[20] = 114;
				bytes[24] = 32;
				bytes[28] = 111;
				bytes[32] = 102;
				bytes[36] = 32;
				bytes[40] = 111;
				bytes[44] = 98;
				bytes[48] = 106;
				bytes[52] = 101;
			}
			bytes[56] = 99;
			bytes[60] = 116;
			bytes[64] = 115;
			bytes[68] = 32;
			bytes[72] = 115;
			bytes[76] = 101;
			bytes[80] = 108;
			bytes[84] = 101;
			bytes[88] = 99;
			bytes[92] = 116;
			bytes[96] = 101;
			bytes[100] = 100;
			bytes[104] = 58;
			bytes[108] = 32;
			bytes[1] = 0;
			bytes[2] = 0;
			bytes[3] = 0;
			bytes[5] = 0;
			bytes[6] = 0;
			bytes[7] = 0;
			bytes[9] = 0;
			bytes[10] = 0;
			bytes[11] = 0;
			bytes[13] = 0;
			bytes[14] = 0;
			bytes[15] = 0;
			bytes[17] = 0;
			bytes[18] = 0;
			bytes[19] = 0;
			bytes[21] = 0;
			bytes[22] = 0;
			bytes[23] = 0;
			bytes[25] = 0;
			bytes[26] = 0;
			bytes[27] = 0;
			bytes[29] = 0;
			bytes[30] = 0;
			bytes[31] = 0;
			bytes[33] = 0;
			bytes[34] = 0;
			bytes[35] = 0;
			bytes[37] = 0;
			bytes[38] = 0;
			bytes[39] = 0;
			bytes[41] = 0;
			bytes[42] = 0;
			bytes[43] = 0;
			bytes[45] = 0;
			bytes[46] = 0;
			bytes[47] = 0;
			bytes[49] = 0;
			bytes[50] = 0;
			bytes[51] = 0;
			bytes[53] = 0;
			bytes[54] = 0;
			bytes[55] = 0;
			bytes[57] = 0;
			bytes[58] = 0;
			bytes[59] = 0;
			bytes[61] = 0;
			bytes[62] = 0;
			bytes[63] = 0;
			bytes[65] = 0;
			bytes[66] = 0;
			bytes[67] = 0;
			bytes[69] = 0;
			bytes[70] = 0;
			bytes[71] = 0;
			bytes[73] = 0;
			bytes[74] = 0;
			bytes[75] = 0;
			bytes[77] = 0;
			bytes[78] = 0;
			bytes[79] = 0;
			bytes[81] = 0;
			bytes[82] = 0;
			bytes[83] = 0;
			bytes[85] = 0;
			bytes[86] = 0;
			bytes[87] = 0;
			bytes[89] = 0;
			bytes[90] = 0;
			bytes[91] = 0;
			bytes[93] = 0;
			bytes[94] = 0;
			bytes[95] = 0;
			bytes[97] = 0;
			bytes[98] = 0;
			bytes[99] = 0;
			bytes[101] = 0;
			bytes[102] = 0;
			bytes[103] = 0;
			bytes[105] = 0;
			bytes[106] = 0;
			bytes[107] = 0;
			bytes[109] = 0;
			bytes[110] = 0;
			bytes[111] = 0;
			return Encoding.UTF32.GetString(bytes);
		}
		/// <summary>
		/// Always allocates its seven bytes, with no gate, and decodes them as UTF-7.
		/// </summary>
		public static string GetErrorPrefix2()
		{
			var bytes = new byte[7];
			bytes[0] = 69;
			bytes[1] = 114;
			bytes[2] = 114;
			bytes[3] = 111;
			bytes[4] = 114;
			bytes[5] = 58;
			bytes[6] = 10;
			return Encoding.UTF7.GetString(bytes);
		}
		/// <summary>
		/// Has the same layout as `GetVersionTextUtf7`: nine bytes under the gate-off branch (gate
		/// 23860), eight after. Only the last few byte values differ, and the decoder is UTF-8.
		/// </summary>
		public static string GetVersionTagUtf8()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23860))
			{
			}
			else
			{
				bytes = new byte[17];
				bytes[0] = 87;
				bytes[1] = 104;
				bytes[2] = 105;
				bytes[3] = 114;
				bytes[4] = 108;
				bytes[5] = 80;
				bytes[6] = 111;
				bytes[7] = 108;
				bytes[8] = 121;
			}
			bytes[9] = 103;
			bytes[10] = 111;
			bytes[11] = 110;
			bytes[12] = 49;
			bytes[13] = 46;
			bytes[14] = 49;
			bytes[15] = 49;
			bytes[16] = 56;
			return Encoding.UTF8.GetString(bytes);
		}
		public static void RunCircleSetup()
		{
			RunCircleStep();
		}
		/// <summary>
		/// Lays the data out in 2-byte pairs: a value in each even index and zero in each odd
		/// index, 13 pairs in all. How the pairs become characters depends on the encoding returned
		/// for `GetCodePage(52)`.
		/// </summary>
		public static string GetLinetypeNameUtf16()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23864))
			{
			}
			else
			{
				bytes = new byte[26];
				bytes[0] = 67;
				bytes[2] = 111;
				bytes[4] = 108;
				bytes[6] = 111;
				bytes[8] = 114;
				bytes[10] = 76;
				bytes[12] = 105;
				bytes[13] = 0;
				bytes[14] = 110;
				bytes[16] = 101;
				bytes[18] = 116;
				bytes[20] = 121;
				bytes[22] = 112;
				bytes[24] = 101;
			}
			bytes[1] = 0;
			bytes[3] = 0;
			bytes[5] = 0;
			bytes[7] = 0;
			bytes[9] = 0;
			bytes[11] = 0;
			bytes[15] = 0;
			bytes[17] = 0;
			bytes[19] = 0;
			bytes[21] = 0;
			bytes[23] = 0;
			bytes[25] = 0;
			// `Encoding.GetEncoding` throws if the runtime does not support the code page it is
			// given, so this lookup must resolve to an available encoding.
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		public static void RunModelSpaceSetup()
		{
			AddOrdinateDimensionToModelSpace();
		}
		public static void RunRelayAction()
		{
			AddSplineToModelSpace();
		}
		public static void RunLayerSetup()
		{
			RunLayerStep();
		}
		/// <summary>
		/// Holds 28 bytes, which UTF-32 reads as seven code units. Only byte 0 of each group of
		/// four is set in the branch where gate 23868 is off, and the other three bytes are zeroed
		/// after it.
		/// </summary>
		public static string GetErrorPrefixUtf32()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23868))
			{
			}
			else
			{
				bytes = new byte[28];
				bytes[0] = 69;
				bytes[4] = 114;
				bytes[8] = 114;
				bytes[12] = 111;
				bytes[16] = 114;
				bytes[20] = 58;
				bytes[24] = 10;
			}
			bytes[1] = 0;
			bytes[2] = 0;
			bytes[3] = 0;
			bytes[5] = 0;
			bytes[6] = 0;
			bytes[7] = 0;
			bytes[9] = 0;
			bytes[10] = 0;
			bytes[11] = 0;
			bytes[13] = 0;
			bytes[14] = 0;
			bytes[15] = 0;
			bytes[17] = 0;
			bytes[18] = 0;
			bytes[19] = 0;
			bytes[21] = 0;
			bytes[22] = 0;
			bytes[23] = 0;
			bytes[25] = 0;
			bytes[26] = 0;
			bytes[27] = 0;
			return Encoding.UTF32.GetString(bytes);
		}
		public static void RunCommandSetup()
		{
			RunStepC1M();
		}
		/// <summary>
		/// The only instance member here. It needs a `MainForm` object and forwards to
		/// `DrawPolylineDemo`.
		/// </summary>
		public void RunInstanceCommand()
		{
			DrawPolylineDemo();
		}
		/// <summary>
		/// Holds six 2-byte pairs with a zero in each odd index. They are decoded with the same
		/// code-page-52 encoding as `GetLinetypeNameUtf16`.
		/// </summary>
		public static string GetCircleCommandName()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23872))
			{
			}
			else
			{
				bytes = new byte[12];
				bytes[0] = 67;
				bytes[2] = 73;
				bytes[4] = 82;
				bytes[6] = 67;
				bytes[8] = 76;
				bytes[10] = 69;
			}
			bytes[1] = 0;
			bytes[3] = 0;
			bytes[5] = 0;
			bytes[7] = 0;
			bytes[9] = 0;
			bytes[11] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		/// <summary>
		/// Has eight bytes set when gate 23876 is off and eight after it, decoded as UTF-7. The
		/// shift rules noted for `GetVersionTextUtf7` decide the resulting length.
		/// </summary>
		public static string GetEncodedPatternText()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23876))
			{
			}
			else
			{
				bytes = new byte[16];
				bytes[0] = 43;
				bytes[1] = 101;
				bytes[2] = 71;
				bytes[3] = 53;
				bytes[4] = 98;
				bytes[5] = 109;
				bytes[6] = 103;
				bytes[7] = 45;
			}
			bytes[8] = 40;
			bytes[9] = 43;
			bytes[10] = 65;
			bytes[11] = 67;
			bytes[12] = 89;
			bytes[13] = 45;
			bytes[14] = 69;
			bytes[15] = 41;
			return Encoding.UTF7.GetString(bytes);
		}
		/// <summary>
		/// Builds 30 bytes, all below 128, so UTF-8 decodes each byte as one character.
		/// </summary>
		public static string GetSelectedObjectsMessage()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23880))
			{
			}
			else
			{
				bytes = new byte[30];
				bytes[0] = 78;
				bytes[1] = 117;
				bytes[2] = 109;
				bytes[3] = 98;
				bytes[4] = 101;
				bytes[5] = 114;
				bytes[6] = 32;
				bytes[7] = 111;
				bytes[8] = 102;
				bytes[9] = 32;
				bytes[10] = 111;
				bytes[11] = 98;
				bytes[12] = 106;
				bytes[13] = 101;
				bytes[14] = 99;
			}
			bytes[15] = 116;
			bytes[16] = 115;
			bytes[17] = 32;
			bytes[18] = 115;
			bytes[19] = 101;
			bytes[20] = 108;
			bytes[21] = 101;
			bytes[22] = 99;
			bytes[23] = 116;
			bytes[24] = 101;
			bytes[25] = 100;
			bytes[26] = 58;
			bytes[27] = 32;
			bytes[28] = 50;
			bytes[29] = 53;
			return Encoding.UTF8.GetString(bytes);
		}
		/// <summary>
		/// Has no gate. It always fills three 2-byte pairs and decodes them with the code-page-52
		/// encoding.
		/// </summary>
		public static string GetNumericCodeText()
		{
			var bytes = new byte[6];
			bytes[0] = 49;
			bytes[1] = 0;
			bytes[2] = 56;
			bytes[3] = 0;
			bytes[4] = 57;
			bytes[5] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		public static void RunCoordinateSetup()
		{
			DrawHatchedArc();
		}
		/// <summary>
		/// Holds 56 bytes, meaning 28 pairs. The even indexes are set when gate 23884 is off, and
		/// every odd index is set to zero afterwards.
		/// </summary>
		public static string GetSelectedCountMessageUtf16()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23884))
			{
			}
			else
			{
				bytes = new byte[56];
				bytes[0] = 78;
				bytes[2] = 117;
				bytes[4] = 109;
				bytes[6] = 98;
				bytes[8] = 101;
				bytes[10] = 114;
				bytes[12] = 32;
				bytes[14] = 111;
				bytes[16] = 102;
				bytes[18] = 32;
				bytes[20] = 111;
				bytes[22] = 98;
				bytes[24] = 106;
				bytes[26] = 101;
				bytes[28] = 99;
				bytes[30] = 116;
				bytes[32] = 115;
				bytes[34] = 32;
				bytes[36] = 115;
				bytes[38] = 101;
				bytes[40] = 108;
				bytes[42] = 101;
				bytes[44] = 99;
				bytes[46] = 116;
				bytes[48] = 101;
				bytes[50] = 100;
				bytes[52] = 58;
				bytes[54] = 32;
			}
			bytes[1] = 0;
			bytes[3] = 0;
			bytes[5] = 0;
			bytes[7] = 0;
			bytes[9] = 0;
			bytes[11] = 0;
			bytes[13] = 0;
			bytes[15] = 0;
			bytes[17] = 0;
			bytes[19] = 0;
			bytes[21] = 0;
			bytes[23] = 0;
			bytes[25] = 0;
			bytes[27] = 0;
			bytes[29] = 0;
			bytes[31] = 0;
			bytes[33] = 0;
			bytes[35] = 0;
			bytes[37] = 0;
			bytes[39] = 0;
			bytes[41] = 0;
			bytes[43] = 0;
			bytes[45] = 0;
			bytes[47] = 0;
			bytes[49] = 0;
			bytes[51] = 0;
			bytes[53] = 0;
			bytes[55] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		public static void RunTextSetup()
		{
			RunStepG5();
		}
		public static string GetErrorPrefixUtf16()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23888))
			{
			}
			else
			{
				bytes = new byte[14];
				bytes[0] = 69;
				bytes[2] = 114;
				bytes[4] = 114;
				bytes[6] = 111;
				bytes[8] = 114;
				bytes[10] = 58;
				bytes[12] = 10;
			}
			bytes[1] = 0;
			bytes[3] = 0;
			bytes[5] = 0;
			bytes[7] = 0;
			bytes[9] = 0;
			bytes[11] = 0;
			bytes[13] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		/// <summary>
		/// Always builds the same six bytes, which UTF-7 decodes one character per byte because
		/// none of them opens a shifted run.
		/// </summary>
		public static string GetCircleTypeName2()
		{
			var bytes = new byte[6];
			bytes[0] = 67;
			bytes[1] = 73;
			bytes[2] = 82;
			bytes[3] = 67;
			bytes[4] = 76;
			bytes[5] = 69;
			return Encoding.UTF7.GetString(bytes);
		}
		public static string GetHundredText()
		{
			var bytes = new byte[6];
			bytes[0] = 49;
			bytes[1] = 0;
			bytes[2] = 48;
			bytes[3] = 0;
			bytes[4] = 48;
			bytes[5] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}
		public static void RunBlockSetup2()
		{
			AddCircle2();
		}
		/// <summary>
		/// Holds 52 bytes, which UTF-32 reads as 13 code units. Each unit has one value byte at a
		/// multiple of four, followed by three zero bytes.
		/// </summary>
		public static string GetHelloWorldText()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23892))
			{
			}
			else
			{
				bytes = new byte[52];
				bytes[0] = 72;
				bytes[4] = 101;
				bytes[8] = 108;
				bytes[12] = 108;
				bytes[16] = 111;
				bytes[20] = 44;
				bytes[24] = 32;
				bytes[28] = 87;
				bytes[32] = 111;
				bytes[36] = 114;
				bytes[40] = 108;
				bytes[44] = 100;
				bytes[48] = 46;
			}
			bytes[1] = 0;
			bytes[2] = 0;
			bytes[3] = 0;
			bytes[5] = 0;
			bytes[6] = 0;
			bytes[7] = 0;
			bytes[9] = 0;
			bytes[10] = 0;
			bytes[11] = 0;
			bytes[13] = 0;
			bytes[14] = 0;
			bytes[15] = 0;
			bytes[17] = 0;
			bytes[18] = 0;
			bytes[19] = 0;
			bytes[21] = 0;
			bytes[22] = 0;
			bytes[23] = 0;
			bytes[25] = 0;
			bytes[26] = 0;
			bytes[27] = 0;
			bytes[29] = 0;
			bytes[30] = 0;
			bytes[31] = 0;
			bytes[33] = 0;
			bytes[34] = 0;
			bytes[35] = 0;
			bytes[37] = 0;
			bytes[38] = 0;
			bytes[39] = 0;
			bytes[41] = 0;
			bytes[42] = 0;
			bytes[43] = 0;
			bytes[45] = 0;
			bytes[46] = 0;
			bytes[47] = 0;
			bytes[49] = 0;
			bytes[50] = 0;
			bytes[51] = 0;
			return Encoding.UTF32.GetString(bytes);
		}
		public static void RunStyleSetup()
		{
			SetTextStyleFonts();
		}
		public static string GetSelectedObjectsPrefix()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23896))
			{
			}
			else
			{
				bytes = new byte[28];
				bytes[0] = 78;
				bytes[1] = 117;
				bytes[2] = 109;
				bytes[3] = 98;
				bytes[4] = 101;
				bytes[5] = 114;
				bytes[6] = 32;
				bytes[7] = 111;
				bytes[8] = 102;
				bytes[9] = 32;
				bytes[10] = 111;
				bytes[11] = 98;
				bytes[12] = 106;
				bytes[13] = 101;
			}
			bytes[14] = 99;
			bytes[15] = 116;
			bytes[16] = 115;
			bytes[17] = 32;
			bytes[18] = 115;
			bytes[19] = 101;
			bytes[20] = 108;
			bytes[21] = 101;
			bytes[22] = 99;
			bytes[23] = 116;
			bytes[24] = 101;
			bytes[25] = 100;
			bytes[26] = 58;
			bytes[27] = 32;
			return Encoding.UTF8.GetString(bytes);
		}
		/// <summary>
		/// Always allocates exactly three bytes and decodes them as UTF-7.
		/// </summary>
		public static string GetCodeTextUtf7()
		{
			var bytes = new byte[3];
			bytes[0] = 50;
			bytes[1] = 52;
			bytes[2] = 57;
			return Encoding.UTF7.GetString(bytes);
		}
		public static void RunDimensionSetup()
		{
			AddRadialDimension3();
		}
		/// <summary>
		/// Decodes the same three bytes as `GetOrTagUtf8`, but with the encoding for
		/// `GetCodePage(170)`. The two methods return the same string only if that encoding maps
		/// these bytes the same way UTF-8 does.
		/// </summary>
		public static string GetOrTag()
		{
			var bytes = new byte[3];
			bytes[0] = 60;
			bytes[1] = 111;
			bytes[2] = 114;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}
		public static void RunViewSetup()
		{
			DrawSpline();
		}
		public static string GetOrTagUtf8()
		{
			var bytes = new byte[3];
			bytes[0] = 60;
			bytes[1] = 111;
			bytes[2] = 114;
			return Encoding.UTF8.GetString(bytes);
		}
		/// <summary>
		/// Forwards to `RunRelayAction`, which in turn calls `AddSplineToModelSpace`, so two
		/// wrappers lie between the caller and the work.
		/// </summary>
		public static void RunRelayCommand()
		{
			RunRelayAction();
		}
		/// <summary>
		/// Takes the layer state name from `GetCodePage(66005)`. It calls restore only after
		/// `HasLayerState` confirms a state with that name exists, so a missing name leaves the
		/// drawing unchanged.
		/// </summary>
		public static void RestoreNamedLayerState4()
		{
			var lsM = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			var wSa = FeatureFlags2.FeatureGate.GetCodePage(66005);
			if (lsM.HasLayerState(wSa))
			{
				// Passes `ObjectId.Null` as the viewport and 206 as the restore flags. The mask
				// limits the restore to layer color and linetype, so other saved layer properties
				// are not applied.
				lsM.RestoreLayerState(wSa, ObjectId.Null, 206, LayerStateMasks.Color | LayerStateMasks.LineType);
			}
		}
		public static void RunPurgeSetup()
		{
			RunEighthAction();
		}
		public static void RunSelectionSetup()
		{
			RunSelectionStep();
		}
		/// <summary>
		/// Does nothing unless gate 23900 is on. Otherwise it prompts the user to select objects
		/// through a three-part filter, then reports either the selection count or a fallback
		/// message in an alert.
		/// </summary>
		public static void SelectEntitiesByFilter()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(23900))
			{
				var ed = Application.DocumentManager.MdiActiveDocument.Editor;
				// Group code 0 matches the entity type, -4 carries the operator, and 40 is the
				// value it compares with.
				var values = new TypedValue[3];
				values.SetValue(new TypedValue(0, GetCircleTypeName()), 0);
				values.SetValue(new TypedValue(-4, DecodeCodePageFive()), 1);
				values.SetValue(new TypedValue(40, 88), 2);
				var filter = new SelectionFilter(values);
				// Prompts the user interactively, and the filter discards non-matching objects
				// from what they pick. Any status other than `OK`, such as the user cancelling,
				// goes to the else branch.
				var res = ed.GetSelection(filter);
				if (res.Status == PromptStatus.OK)
				{
					var ss = res.Value;
					// Appends the selection count to the prefix from `DecodeUtf32Long`. For
					// example, 5 selected objects add "5" to the end of that text.
					Application.ShowAlertDialog(DecodeUtf32Long() + ss.Count.ToString());
				}
				else
				{
					Application.ShowAlertDialog(GetObjectsSelectedMessage());
				}
			}
		}
		public static void RunLayoutSetup()
		{
			RunStepM4r();
		}
		/// <summary>
		/// Does nothing unless gate 23904 is on. Otherwise it adds an open, three-vertex
		/// lightweight polyline to model space and commits, without the regen or alert used in
		/// `DrawLineInModelSpace`.
		/// </summary>
		public static void DrawPolylineInModelSpace()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(23904))
			{
				var db = Application.DocumentManager.MdiActiveDocument.Database;
				using (var tr = db.TransactionManager.StartTransaction())
				{
					var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
					var ms = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					var plo = new Polyline();
					plo.SetDatabaseDefaults();
					// The arguments after the point are the bulge, the start width and the end
					// width. The bulge stored at vertex i shapes the segment from vertex i to
					// vertex i+1.
					plo.AddVertexAt(0, new Point2d(9.176, 13.3), 194.87, 168.134, 39.2);
					plo.AddVertexAt(1, new Point2d(2.212, 248.221), 84.102, 166.122, 40.6);
					// Because the polyline is never marked `Closed`, the bulge and widths given to
					// this last vertex shape no drawn segment.
					plo.AddVertexAt(2, new Point2d(182.27, 74.75), 115.136, 107.11, 5.239);
					ms.AppendEntity(plo);
					tr.AddNewlyCreatedDBObject(plo, true);
					tr.Commit();
				}
			}
		}
		/// <summary>
		/// Builds the same 17-byte layout as `GetVersionTagUtf8` (gate 23908), with different final
		/// digits. It decodes through the `GetCodePage(170)` encoding instead of UTF-8.
		/// </summary>
		public static string GetVersionTagUtf16()
		{
			byte[] bytes = default(byte[]);
			if (FeatureFlags2.FeatureGate.IsEnabled(23908))
			{
			}
			else
			{
				bytes = new byte[17];
				bytes[0] = 87;
				bytes[1] = 104;
				bytes[2] = 105;
				bytes[3] = 114;
				bytes[4] = 108;
				bytes[5] = 80;
				bytes[6] = 111;
				bytes[7] = 108;
				bytes[8] = 121;
			}
			bytes[9] = 103;
			bytes[10] = 111;
			bytes[11] = 110;
			bytes[12] = 49;
			bytes[13] = 46;
			bytes[14] = 50;
			bytes[15] = 48;
			bytes[16] = 54;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}
		/// <summary>
		/// Forwards to `SelectEntitiesAndReport`.
		/// </summary>
		public static void RunFinalSetup()
		{
			SelectEntitiesAndReport();
		}
	}
}
