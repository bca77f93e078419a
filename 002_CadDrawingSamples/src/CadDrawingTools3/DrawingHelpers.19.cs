/*
 * Adds entities and layer settings to the active AutoCAD drawing, and builds strings by decoding
 * fixed byte arrays. Each drawing method runs in one transaction on the active document's
 * database: it opens the tables it needs, creates or changes objects, and commits. If Commit is
 * not reached, disposing the transaction rolls everything back. Most methods first call
 * FeatureFlags2.FeatureGate.IsEnabled with a numeric id, and the result decides whether the body
 * runs or which part of a byte array gets filled. The Run methods each forward to one other helper
 * of this partial class.
 */
using System;
using System.Text;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

namespace CadDrawingTools3
{
	public static partial class DrawingHelpers
	{
		/// <summary>
		/// Puts an MText at (5,5,0) with a leader pointing at it, both in model space and in one
		/// transaction. Returns without touching the drawing when gate 6788 is enabled. The text
		/// contents come from GetUnicodeMessageA.
		/// </summary>
		public static void DrawMTextWithLeader()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(6788))
				return;
			Database mdl = Application.DocumentManager.MdiActiveDocument.Database;

			// Every object below is committed as one unit. An exception before Commit discards
			// both the MText and the leader.
			using (Transaction tr = mdl.TransactionManager.StartTransaction())
			{
				//get the ModelSpace
				BlockTable bt = tr.GetObject(mdl.BlockTableId, OpenMode.ForRead) as BlockTable;
				// Model space is opened for write because entities are appended to it. The block
				// table itself is only read for the lookup.
				BlockTableRecord modelSpace = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

				//Create the MText that will hold content for leader
				MText mText = new MText();
				// Fills layer, color, linetype and similar properties from the current database
				// settings before the specific values below override contents and placement.
				mText.SetDatabaseDefaults();
				mText.Contents = GetUnicodeMessageA();
				mText.Location = new Point3d(5, 5, 0);
				// A width of 2 drawing units sets where the text wraps. Location is the insertion
				// point the leader's last vertex is placed next to.
				mText.Width = 2;

				// Appending and registering the MText gives it an ObjectId, which the leader's
				// Annotation needs later.
				modelSpace.AppendEntity(mText);
				tr.AddNewlyCreatedDBObject(mText, true);

				//Create the leader
				Leader leader = new Leader();
				leader.SetDatabaseDefaults();
				// The path runs from the arrow tip at the origin, through (4,4,0), to (4,5,0).
				// That last vertex is one unit left of the text location (5,5,0), at the same
				// height.
				leader.AppendVertex(new Point3d(0, 0, 0));
				leader.AppendVertex(new Point3d(4, 4, 0));
				leader.AppendVertex(new Point3d(4, 5, 0));
				// The arrowhead is drawn at the first vertex, the origin.
				leader.HasArrowHead = true;

				modelSpace.AppendEntity(leader);
				tr.AddNewlyCreatedDBObject(leader, true);
				// The leader is added to the database before this assignment, so both objects have
				// ObjectIds when the MText is linked by its id.
				leader.Annotation = mText.ObjectId; // assign the annotation to the leader that we created
				// Recomputes the leader geometry against the newly attached annotation so its end
				// follows the text.
				leader.EvaluateLeader();

				tr.Commit();
			}
		}

		/// <summary>
		/// Forwards to ApplySetup.
		/// </summary>
		public static void RunMTextLeaderSample()
		{
			ApplySetup();
		}

		/// <summary>
		/// Decodes 52 bytes as UTF-32, four bytes per character with the high three bytes zero,
		/// giving 13 characters. Bytes 0 to 25 are allocated and written only when gate 6792 is not
		/// enabled. The rest are written in every case.
		/// </summary>
		public static string GetTextBaseName()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6792))
			{
				STResult = new Byte[52];
				STResult[0] = 0x54;
				STResult[1] = 0;
				STResult[2] = 0;
				STResult[3] = 0;
				STResult[4] = 0x65;
				STResult[5] = 0;
				STResult[6] = 0;
				STResult[7] = 0;
				STResult[8] = 0x78;
				STResult[9] = 0;
				STResult[10] = 0;
				STResult[11] = 0;
				STResult[12] = 0x74;
				STResult[13] = 0;
				STResult[14] = 0;
				STResult[15] = 0;
				STResult[16] = 0x42;
				STResult[17] = 0;
				STResult[18] = 0;
				STResult[19] = 0;
				STResult[20] = 0x61;
				STResult[21] = 0;
				STResult[22] = 0;
				STResult[23] = 0;
				STResult[24] = 0x73;
				STResult[25] = 0;
			}
			// The split at index 26 falls inside the seventh four-byte unit, so both parts are
			// needed for that character.
			STResult[26] = 0;
			STResult[27] = 0;
			STResult[28] = 0x65;
			STResult[29] = 0;
			STResult[30] = 0;
			STResult[31] = 0;
			STResult[32] = 0x50;
			STResult[33] = 0;
			STResult[34] = 0;
			STResult[35] = 0;
			STResult[36] = 0x6f;
			STResult[37] = 0;
			STResult[38] = 0;
			STResult[39] = 0;
			STResult[40] = 0x69;
			STResult[41] = 0;
			STResult[42] = 0;
			STResult[43] = 0;
			STResult[44] = 0x6e;
			STResult[45] = 0;
			STResult[46] = 0;
			STResult[47] = 0;
			STResult[48] = 0x74;
			STResult[49] = 0;
			STResult[50] = 0;
			STResult[51] = 0;
			// Encoding.UTF32 reads little-endian units without a byte-order mark, so the low byte
			// comes first in each group of four.
			return Encoding.UTF32.GetString(STResult);
		}

		/// <summary>
		/// Decodes 80 bytes with the code page returned by GetCodePage(52). Every odd index holds
		/// zero, giving 40 two-byte units. Gate 6796 decides whether bytes 0 to 39 are allocated
		/// and written. The even-indexed bytes 0 to 38 hold the same values as the first 20 bytes
		/// of GetFieldTemplateText and GetFieldFormatTwo.
		/// </summary>
		public static string GetFieldFormatTemplate()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6796))
			{
				STResult = new Byte[80];
				STResult[0] = 0x7b;
				STResult[1] = 0;
				STResult[2] = 0x5c;
				STResult[3] = 0;
				STResult[4] = 0x46;
				STResult[5] = 0;
				STResult[6] = 0x67;
				STResult[7] = 0;
				STResult[8] = 0x64;
				STResult[9] = 0;
				STResult[10] = 0x74;
				STResult[11] = 0;
				STResult[12] = 0x3b;
				STResult[13] = 0;
				STResult[14] = 0x6a;
				STResult[15] = 0;
				STResult[16] = 0x7d;
				STResult[17] = 0;
				STResult[18] = 0x25;
				STResult[19] = 0;
				STResult[20] = 0x25;
				STResult[21] = 0;
				STResult[22] = 0x76;
				STResult[23] = 0;
				STResult[24] = 0x7b;
				STResult[25] = 0;
				STResult[26] = 0x5c;
				STResult[27] = 0;
				STResult[28] = 0x46;
				STResult[29] = 0;
				STResult[30] = 0x67;
				STResult[31] = 0;
				STResult[32] = 0x64;
				STResult[33] = 0;
				STResult[34] = 0x74;
				STResult[35] = 0;
				STResult[36] = 0x3b;
				STResult[37] = 0;
				STResult[38] = 0x6e;
				STResult[39] = 0;
			}
			STResult[40] = 0x7d;
			STResult[41] = 0;
			STResult[42] = 0x32;
			STResult[43] = 0;
			STResult[44] = 0x34;
			STResult[45] = 0;
			STResult[46] = 0x31;
			STResult[47] = 0;
			STResult[48] = 0x2e;
			STResult[49] = 0;
			STResult[50] = 0x32;
			STResult[51] = 0;
			STResult[52] = 0x32;
			STResult[53] = 0;
			STResult[54] = 0x36;
			STResult[55] = 0;
			STResult[56] = 0x25;
			STResult[57] = 0;
			STResult[58] = 0x25;
			STResult[59] = 0;
			STResult[60] = 0x76;
			STResult[61] = 0;
			STResult[62] = 0x25;
			STResult[63] = 0;
			STResult[64] = 0x25;
			STResult[65] = 0;
			STResult[66] = 0x76;
			STResult[67] = 0;
			STResult[68] = 0x25;
			STResult[69] = 0;
			STResult[70] = 0x25;
			STResult[71] = 0;
			STResult[72] = 0x76;
			STResult[73] = 0;
			STResult[74] = 0x25;
			STResult[75] = 0;
			STResult[76] = 0x25;
			STResult[77] = 0;
			STResult[78] = 0x76;
			STResult[79] = 0;
			// The result depends on which encoding GetCodePage(52) names. The same call is used by
			// GetBackslashText2, GetIsReportName and GetTextBasePointName.
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(STResult);
		}

		/// <summary>
		/// Forwards to AddModelOrdinateDimension.
		/// </summary>
		public static void RunFormatSample()
		{
			AddModelOrdinateDimension();
		}

		/// <summary>
		/// Decodes one byte in the ASCII range with UTF-7, which yields a single character for it.
		/// </summary>
		public static string GetSeparatorText()
		{
			return Encoding.UTF7.GetString(new[]{(Byte)0x6e});
		}

		/// <summary>
		/// Forwards to RunOutlineWrapper.
		/// </summary>
		public static void RunDefaultSample()
		{
			RunOutlineWrapper();
		}

		/// <summary>
		/// Decodes 56 bytes as UTF-32, which gives 14 characters. Gate 6800 decides whether the
		/// first 28 bytes, seven characters, are allocated and written.
		/// </summary>
		public static string GetTextStyleLabel()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6800))
			{
				STResult = new Byte[56];
				STResult[0] = 0x52;
				STResult[1] = 0;
				STResult[2] = 0;
				STResult[3] = 0;
				STResult[4] = 0x61;
				STResult[5] = 0;
				STResult[6] = 0;
				STResult[7] = 0;
				STResult[8] = 0x6e;
				STResult[9] = 0;
				STResult[10] = 0;
				STResult[11] = 0;
				STResult[12] = 0x67;
				STResult[13] = 0;
				STResult[14] = 0;
				STResult[15] = 0;
				STResult[16] = 0x65;
				STResult[17] = 0;
				STResult[18] = 0;
				STResult[19] = 0;
				STResult[20] = 0x54;
				STResult[21] = 0;
				STResult[22] = 0;
				STResult[23] = 0;
				STResult[24] = 0x65;
				STResult[25] = 0;
				STResult[26] = 0;
				STResult[27] = 0;
			}
			STResult[28] = 0x78;
			STResult[29] = 0;
			STResult[30] = 0;
			STResult[31] = 0;
			STResult[32] = 0x74;
			STResult[33] = 0;
			STResult[34] = 0;
			STResult[35] = 0;
			STResult[36] = 0x53;
			STResult[37] = 0;
			STResult[38] = 0;
			STResult[39] = 0;
			STResult[40] = 0x74;
			STResult[41] = 0;
			STResult[42] = 0;
			STResult[43] = 0;
			STResult[44] = 0x79;
			STResult[45] = 0;
			STResult[46] = 0;
			STResult[47] = 0;
			STResult[48] = 0x6c;
			STResult[49] = 0;
			STResult[50] = 0;
			STResult[51] = 0;
			STResult[52] = 0x65;
			STResult[53] = 0;
			STResult[54] = 0;
			STResult[55] = 0;
			return Encoding.UTF32.GetString(STResult);
		}

		/// <summary>
		/// Adds an ordinate dimension to model space, but only when gate 6804 is enabled. This is
		/// the opposite sense from DrawMTextWithLeader's early return. RunFormatSample,
		/// RunOrdinateSample, RunConvertSample and RunBwpSample all forward here, so each call adds
		/// one more dimension.
		/// </summary>
		public static void AddModelOrdinateDimension()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(6804))
			{
				Database mdl = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction tr = mdl.TransactionManager.StartTransaction())
				{
					//get the ModelSpace
					BlockTable bt = tr.GetObject(mdl.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord modelSpace = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

					//create a new ordinateDimension
					OrdinateDimension ordinateDim = new OrdinateDimension();
					ordinateDim.SetDatabaseDefaults();
					// With UsingXAxis set, the dimension reports the X ordinate of DefiningPoint
					// rather than its Y.
					ordinateDim.UsingXAxis = true;
					ordinateDim.DefiningPoint = new Point3d(5, 5, 0);
					// The leader ends five units along +X from the defining point, at the same Y
					// and Z.
					ordinateDim.LeaderEndPoint = new Point3d(10, 5, 0);
					// mdl.Dimstyle is the id of the drawing's current dimension style. It replaces
					// whatever SetDatabaseDefaults assigned.
					ordinateDim.DimensionStyle = mdl.Dimstyle;

					modelSpace.AppendEntity(ordinateDim);
					tr.AddNewlyCreatedDBObject(ordinateDim, true);

					tr.Commit();
				}
			}
		}

		/// <summary>
		/// Forwards to AddModelOrdinateDimension.
		/// </summary>
		public static void RunOrdinateSample()
		{
			AddModelOrdinateDimension();
		}

		/// <summary>
		/// Decodes 16 bytes as UTF-8, one byte per character. Gate 6808 decides whether the first
		/// eight are allocated and written.
		/// </summary>
		public static string GetInnerLinesKey()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6808))
			{
				STResult = new Byte[16];
				STResult[0] = 0x49;
				STResult[1] = 0x67;
				STResult[2] = 0x6e;
				STResult[3] = 0x6f;
				STResult[4] = 0x72;
				STResult[5] = 0x65;
				STResult[6] = 0x53;
				STResult[7] = 0x68;
			}
			STResult[8] = 0x6f;
			STResult[9] = 0x72;
			STResult[10] = 0x74;
			STResult[11] = 0x4c;
			STResult[12] = 0x69;
			STResult[13] = 0x6e;
			STResult[14] = 0x65;
			STResult[15] = 0x73;
			return Encoding.UTF8.GetString(STResult);
		}

		/// <summary>
		/// Decodes 11 bytes as UTF-8. Gate 6812 decides whether the first six are allocated and
		/// written. The byte values match the non-zero bytes of GetConverterModeName, which stores
		/// them as UTF-32.
		/// </summary>
		public static string GetConvertModeName2()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6812))
			{
				STResult = new Byte[11];
				STResult[0] = 0x43;
				STResult[1] = 0x6f;
				STResult[2] = 0x6e;
				STResult[3] = 0x76;
				STResult[4] = 0x65;
				STResult[5] = 0x72;
			}
			STResult[6] = 0x74;
			STResult[7] = 0x4d;
			STResult[8] = 0x6f;
			STResult[9] = 0x64;
			STResult[10] = 0x65;
			return Encoding.UTF8.GetString(STResult);
		}

		/// <summary>
		/// Forwards to AddModelOrdinateDimension.
		/// </summary>
		public static void RunConvertSample()
		{
			AddModelOrdinateDimension();
		}

		/// <summary>
		/// Forwards to AddModelOrdinateDimension.
		/// </summary>
		public static void RunBwpSample()
		{
			AddModelOrdinateDimension();
		}

		/// <summary>
		/// Decodes 20 bytes as UTF-32, which gives five characters. Gate 6816 covers bytes 0 to 9,
		/// so the split falls inside the third unit.
		/// </summary>
		public static string GetRightHandTabName()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6816))
			{
				STResult = new Byte[20];
				STResult[0] = 0x52;
				STResult[1] = 0;
				STResult[2] = 0;
				STResult[3] = 0;
				STResult[4] = 0x69;
				STResult[5] = 0;
				STResult[6] = 0;
				STResult[7] = 0;
				STResult[8] = 0x67;
				STResult[9] = 0;
			}
			STResult[10] = 0;
			STResult[11] = 0;
			STResult[12] = 0x68;
			STResult[13] = 0;
			STResult[14] = 0;
			STResult[15] = 0;
			STResult[16] = 0x74;
			STResult[17] = 0;
			STResult[18] = 0;
			STResult[19] = 0;
			return Encoding.UTF32.GetString(STResult);
		}

		/// <summary>
		/// Forwards to RunTwelfthStage.
		/// </summary>
		public static void RunPiqSample()
		{
			RunTwelfthStage();
		}

		/// <summary>
		/// Forwards to AddFixedOrdinateDimension.
		/// </summary>
		public static void RunYaSample()
		{
			AddFixedOrdinateDimension();
		}

		/// <summary>
		/// Has an empty body, so a call has no effect.
		/// </summary>
		public static void DoNothing3()
		{
		}

		/// <summary>
		/// Forwards to InvokeDenaryRoutine.
		/// </summary>
		public static void RunExdSample()
		{
			InvokeDenaryRoutine();
		}

		/// <summary>
		/// Forwards to RunTextSetup.
		/// </summary>
		public static void RunTextSetupSample()
		{
			RunTextSetup();
		}

		/// <summary>
		/// Decodes 23 bytes as UTF-8. Gate 6820 decides whether the first 12 are allocated and
		/// written.
		/// </summary>
		public static string GetTextRelationName2()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6820))
			{
				STResult = new Byte[23];
				STResult[0] = 0x54;
				STResult[1] = 0x65;
				STResult[2] = 0x78;
				STResult[3] = 0x74;
				STResult[4] = 0x52;
				STResult[5] = 0x65;
				STResult[6] = 0x6c;
				STResult[7] = 0x61;
				STResult[8] = 0x74;
				STResult[9] = 0x69;
				STResult[10] = 0x6f;
				STResult[11] = 0x6e;
			}
			STResult[12] = 0x43;
			STResult[13] = 0x6f;
			STResult[14] = 0x6c;
			STResult[15] = 0x75;
			STResult[16] = 0x6d;
			STResult[17] = 0x6e;
			STResult[18] = 0x57;
			STResult[19] = 0x69;
			STResult[20] = 0x64;
			STResult[21] = 0x74;
			STResult[22] = 0x68;
			return Encoding.UTF8.GetString(STResult);
		}

		/// <summary>
		/// Decodes 18 bytes with UTF-7. Gate 6824 decides whether the first nine are allocated and
		/// written.
		/// </summary>
		public static string GetLineSplitName()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6824))
			{
				STResult = new Byte[18];
				STResult[0] = 0x4c;
				STResult[1] = 0x69;
				STResult[2] = 0x6e;
				STResult[3] = 0x65;
				STResult[4] = 0x53;
				STResult[5] = 0x6c;
				STResult[6] = 0x61;
				STResult[7] = 0x6e;
				STResult[8] = 0x74;
			}
			STResult[9] = 0x54;
			STResult[10] = 0x6f;
			STResult[11] = 0x6c;
			STResult[12] = 0x65;
			STResult[13] = 0x72;
			STResult[14] = 0x61;
			STResult[15] = 0x6e;
			STResult[16] = 0x63;
			STResult[17] = 0x65;
			return Encoding.UTF7.GetString(STResult);
		}

		/// <summary>
		/// Decodes 20 bytes with the code page from GetCodePage(170), a different argument from the
		/// 52 used elsewhere. Gate 6828 covers the first ten bytes.
		/// </summary>
		public static string GetRowSpacingText()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6828))
			{
				STResult = new Byte[20];
				STResult[0] = 0x52;
				STResult[1] = 0x6f;
				STResult[2] = 0x77;
				STResult[3] = 0x73;
				STResult[4] = 0x53;
				STResult[5] = 0x70;
				STResult[6] = 0x61;
				STResult[7] = 0x63;
				STResult[8] = 0x69;
				STResult[9] = 0x6e;
			}
			STResult[10] = 0x67;
			STResult[11] = 0x54;
			STResult[12] = 0x6f;
			STResult[13] = 0x6c;
			STResult[14] = 0x65;
			STResult[15] = 0x72;
			STResult[16] = 0x61;
			STResult[17] = 0x6e;
			STResult[18] = 0x63;
			STResult[19] = 0x65;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(STResult);
		}

		/// <summary>
		/// Adds an ordinate dimension built like AddModelOrdinateDimension's, but returns early
		/// when gate 6832 is enabled. Both points have non-zero Z, and the leader end differs from
		/// the defining point on all three axes.
		/// </summary>
		public static void AddFixedOrdinateDimension()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(6832))
				return;
			Database mdl = Application.DocumentManager.MdiActiveDocument.Database;

			using (Transaction tr = mdl.TransactionManager.StartTransaction())
			{
				//get the ModelSpace
				BlockTable bt = tr.GetObject(mdl.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord modelSpace = tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

				//create a new ordinateDimension
				OrdinateDimension ordinateDim = new OrdinateDimension();
				ordinateDim.SetDatabaseDefaults();
				ordinateDim.UsingXAxis = true;
				// The defining point supplies the reported X ordinate, 99.21, because UsingXAxis
				// is set above.
				ordinateDim.DefiningPoint = new Point3d(99.21, 101.225, 182.121);
				ordinateDim.LeaderEndPoint = new Point3d(35.3, 205.93, 239.19);
				ordinateDim.DimensionStyle = mdl.Dimstyle;

				modelSpace.AppendEntity(ordinateDim);
				tr.AddNewlyCreatedDBObject(ordinateDim, true);

				tr.Commit();
			}
		}

		/// <summary>
		/// Forwards to AddCircleToModelSpace2.
		/// </summary>
		public static void RunFixedOrdinateSample()
		{
			AddCircleToModelSpace2();
		}

		/// <summary>
		/// Decodes a two-byte buffer whose second byte is zero, using the GetCodePage(52) encoding.
		/// That is one two-byte unit, as in GetIsReportName.
		/// </summary>
		public static string GetBackslashText2()
		{
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(new[]{(Byte)0x5c,(Byte)0});
		}

		/// <summary>
		/// Decodes 16 bytes with the GetCodePage(52) encoding. Zeros at odd indexes give eight
		/// two-byte units. Gate 6836 covers the first eight bytes.
		/// </summary>
		public static string GetIsReportName()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6836))
			{
				STResult = new Byte[16];
				STResult[0] = 0x49;
				STResult[1] = 0;
				STResult[2] = 0x73;
				STResult[3] = 0;
				STResult[4] = 0x52;
				STResult[5] = 0;
				STResult[6] = 0x65;
				STResult[7] = 0;
			}
			STResult[8] = 0x70;
			STResult[9] = 0;
			STResult[10] = 0x6f;
			STResult[11] = 0;
			STResult[12] = 0x72;
			STResult[13] = 0;
			STResult[14] = 0x74;
			STResult[15] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(STResult);
		}

		/// <summary>
		/// Finds or creates a layer and locks it, but only when gate 6840 is enabled. Because an
		/// existing layer is reused, repeated calls leave one locked layer instead of adding
		/// duplicates.
		/// </summary>
		public static void EnsureLockedLayer2()
		{
			if(FeatureFlags2.FeatureGate.IsEnabled(6840))
			{
				Database mdl = Application.DocumentManager.MdiActiveDocument.Database;

				using (Transaction tr = mdl.TransactionManager.StartTransaction())
				{
					LayerTableRecord ltr;

					// get the LayerTable
					LayerTable lt = tr.GetObject(mdl.LayerTableId, OpenMode.ForRead) as LayerTable;

					// The same name is used for the lookup, the new record, and the indexer below,
					// so both branches refer to one layer.
					string layerName = GetUtf32TextE(); // set the name of the layer; we need to know it

					// if the layer doesn't exist, we can create it
					if (!lt.Has(layerName))
					{
						ltr = new LayerTableRecord();
						ltr.Name = layerName;

						// upgrade the layerTable to a write state and then add the new LayerTableRecord
						lt.UpgradeOpen();
						// Add puts the record into the table and gives it an ObjectId. It must
						// come after UpgradeOpen and before AddNewlyCreatedDBObject.
						lt.Add(ltr);

						// we need to notify the AutoCAD transaction about the new object
						tr.AddNewlyCreatedDBObject(ltr, true);
					}
					else // it does exist, so just grab it
					{
						// Opened for write because IsLocked is changed below. A record created in
						// the other branch is already writable.
						ltr = tr.GetObject(lt[layerName], OpenMode.ForWrite) as LayerTableRecord;
					}

					// The lock is set in both branches, so a layer that existed unlocked is locked
					// too.
					ltr.IsLocked = true; // turn the lock property to true
					// Commit the transaction
					tr.Commit();
				}
			}
		}

		/// <summary>
		/// Sets the description of the current linetype to GetExteriorLabel's result, with no gate
		/// check. Celtype can name the ByLayer or ByBlock record when one of those is current, and
		/// that record is then the one changed.
		/// </summary>
		public static void SetLinetypeDescription()
		{
			Database mdl = Application.DocumentManager.MdiActiveDocument.Database;

			using (Transaction tr = mdl.TransactionManager.StartTransaction())
			{
				LinetypeTableRecord ltr = tr.GetObject(mdl.Celtype, OpenMode.ForWrite) as LinetypeTableRecord;

				ltr.AsciiDescription = GetExteriorLabel();

				tr.Commit();
			}
		}

		/// <summary>
		/// Decodes 26 bytes with the GetCodePage(52) encoding, in two-byte units. Gate 6844 covers
		/// bytes 0 to 12, so the split falls inside the seventh unit. The non-zero values match
		/// those of GetTextBaseName, which stores them as UTF-32.
		/// </summary>
		public static string GetTextBasePointName()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6844))
			{
				STResult = new Byte[26];
				STResult[0] = 0x54;
				STResult[1] = 0;
				STResult[2] = 0x65;
				STResult[3] = 0;
				STResult[4] = 0x78;
				STResult[5] = 0;
				STResult[6] = 0x74;
				STResult[7] = 0;
				STResult[8] = 0x42;
				STResult[9] = 0;
				STResult[10] = 0x61;
				STResult[11] = 0;
				STResult[12] = 0x73;
			}
			STResult[13] = 0;
			STResult[14] = 0x65;
			STResult[15] = 0;
			STResult[16] = 0x50;
			STResult[17] = 0;
			STResult[18] = 0x6f;
			STResult[19] = 0;
			STResult[20] = 0x69;
			STResult[21] = 0;
			STResult[22] = 0x6e;
			STResult[23] = 0;
			STResult[24] = 0x74;
			STResult[25] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(STResult);
		}

		/// <summary>
		/// Forwards to RunSheetSetup.
		/// </summary>
		public static void RunLayerSample()
		{
			RunSheetSetup();
		}

		/// <summary>
		/// Forwards to RunThirteenthStage.
		/// </summary>
		public static void RunLinetypeSample()
		{
			RunThirteenthStage();
		}

		/// <summary>
		/// Decodes 39 bytes as UTF-8. Gate 6848 covers the first 20 bytes, which are identical to
		/// GetFieldFormatTwo's first 20. The two methods differ only in the tail written after the
		/// gate.
		/// </summary>
		public static string GetFieldTemplateText()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6848))
			{
				STResult = new Byte[39];
				STResult[0] = 0x7b;
				STResult[1] = 0x5c;
				STResult[2] = 0x46;
				STResult[3] = 0x67;
				STResult[4] = 0x64;
				STResult[5] = 0x74;
				STResult[6] = 0x3b;
				STResult[7] = 0x6a;
				STResult[8] = 0x7d;
				STResult[9] = 0x25;
				STResult[10] = 0x25;
				STResult[11] = 0x76;
				STResult[12] = 0x7b;
				STResult[13] = 0x5c;
				STResult[14] = 0x46;
				STResult[15] = 0x67;
				STResult[16] = 0x64;
				STResult[17] = 0x74;
				STResult[18] = 0x3b;
				STResult[19] = 0x6e;
			}
			STResult[20] = 0x7d;
			STResult[21] = 0x31;
			STResult[22] = 0x33;
			STResult[23] = 0x31;
			STResult[24] = 0x2e;
			STResult[25] = 0x32;
			STResult[26] = 0x33;
			STResult[27] = 0x25;
			STResult[28] = 0x25;
			STResult[29] = 0x76;
			STResult[30] = 0x25;
			STResult[31] = 0x25;
			STResult[32] = 0x76;
			STResult[33] = 0x25;
			STResult[34] = 0x25;
			STResult[35] = 0x76;
			STResult[36] = 0x25;
			STResult[37] = 0x25;
			STResult[38] = 0x76;
			return Encoding.UTF8.GetString(STResult);
		}

		/// <summary>
		/// Forwards to RunCleanupStep2.
		/// </summary>
		public static void RunFieldSample()
		{
			RunCleanupStep2();
		}

		/// <summary>
		/// Decodes 64 bytes as UTF-32, which gives 16 characters. Gate 6852 covers the first 32
		/// bytes, eight characters.
		/// </summary>
		public static string GetDiffOrientationName()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6852))
			{
				STResult = new Byte[64];
				STResult[0] = 0x44;
				STResult[1] = 0;
				STResult[2] = 0;
				STResult[3] = 0;
				STResult[4] = 0x69;
				STResult[5] = 0;
				STResult[6] = 0;
				STResult[7] = 0;
				STResult[8] = 0x66;
				STResult[9] = 0;
				STResult[10] = 0;
				STResult[11] = 0;
				STResult[12] = 0x66;
				STResult[13] = 0;
				STResult[14] = 0;
				STResult[15] = 0;
				STResult[16] = 0x52;
				STResult[17] = 0;
				STResult[18] = 0;
				STResult[19] = 0;
				STResult[20] = 0x6f;
				STResult[21] = 0;
				STResult[22] = 0;
				STResult[23] = 0;
				STResult[24] = 0x77;
				STResult[25] = 0;
				STResult[26] = 0;
				STResult[27] = 0;
				STResult[28] = 0x43;
				STResult[29] = 0;
				STResult[30] = 0;
				STResult[31] = 0;
			}
			STResult[32] = 0x6f;
			STResult[33] = 0;
			STResult[34] = 0;
			STResult[35] = 0;
			STResult[36] = 0x6e;
			STResult[37] = 0;
			STResult[38] = 0;
			STResult[39] = 0;
			STResult[40] = 0x6e;
			STResult[41] = 0;
			STResult[42] = 0;
			STResult[43] = 0;
			STResult[44] = 0x65;
			STResult[45] = 0;
			STResult[46] = 0;
			STResult[47] = 0;
			STResult[48] = 0x63;
			STResult[49] = 0;
			STResult[50] = 0;
			STResult[51] = 0;
			STResult[52] = 0x74;
			STResult[53] = 0;
			STResult[54] = 0;
			STResult[55] = 0;
			STResult[56] = 0x6f;
			STResult[57] = 0;
			STResult[58] = 0;
			STResult[59] = 0;
			STResult[60] = 0x72;
			STResult[61] = 0;
			STResult[62] = 0;
			STResult[63] = 0;
			return Encoding.UTF32.GetString(STResult);
		}

		/// <summary>
		/// Decodes 44 bytes as UTF-32, which gives 11 characters. Gate 6856 covers bytes 0 to 21,
		/// so the split falls inside the sixth unit.
		/// </summary>
		public static string GetCreateExecLabel()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6856))
			{
				STResult = new Byte[44];
				STResult[0] = 0x43;
				STResult[1] = 0;
				STResult[2] = 0;
				STResult[3] = 0;
				STResult[4] = 0x72;
				STResult[5] = 0;
				STResult[6] = 0;
				STResult[7] = 0;
				STResult[8] = 0x65;
				STResult[9] = 0;
				STResult[10] = 0;
				STResult[11] = 0;
				STResult[12] = 0x61;
				STResult[13] = 0;
				STResult[14] = 0;
				STResult[15] = 0;
				STResult[16] = 0x74;
				STResult[17] = 0;
				STResult[18] = 0;
				STResult[19] = 0;
				STResult[20] = 0x65;
				STResult[21] = 0;
			}
			STResult[22] = 0;
			STResult[23] = 0;
			STResult[24] = 0x45;
			STResult[25] = 0;
			STResult[26] = 0;
			STResult[27] = 0;
			STResult[28] = 0x78;
			STResult[29] = 0;
			STResult[30] = 0;
			STResult[31] = 0;
			STResult[32] = 0x63;
			STResult[33] = 0;
			STResult[34] = 0;
			STResult[35] = 0;
			STResult[36] = 0x65;
			STResult[37] = 0;
			STResult[38] = 0;
			STResult[39] = 0;
			STResult[40] = 0x6c;
			STResult[41] = 0;
			STResult[42] = 0;
			STResult[43] = 0;
			return Encoding.UTF32.GetString(STResult);
		}

		/// <summary>
		/// Decodes 44 bytes as UTF-32, split at byte 22 like GetCreateExecLabel but under gate
		/// 6860. Its non-zero bytes are the same values GetConvertModeName2 stores as UTF-8.
		/// </summary>
		public static string GetConverterModeName()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6860))
			{
				STResult = new Byte[44];
				STResult[0] = 0x43;
				STResult[1] = 0;
				STResult[2] = 0;
				STResult[3] = 0;
				STResult[4] = 0x6f;
				STResult[5] = 0;
				STResult[6] = 0;
				STResult[7] = 0;
				STResult[8] = 0x6e;
				STResult[9] = 0;
				STResult[10] = 0;
				STResult[11] = 0;
				STResult[12] = 0x76;
				STResult[13] = 0;
				STResult[14] = 0;
				STResult[15] = 0;
				STResult[16] = 0x65;
				STResult[17] = 0;
				STResult[18] = 0;
				STResult[19] = 0;
				STResult[20] = 0x72;
				STResult[21] = 0;
			}
			STResult[22] = 0;
			STResult[23] = 0;
			STResult[24] = 0x74;
			STResult[25] = 0;
			STResult[26] = 0;
			STResult[27] = 0;
			STResult[28] = 0x4d;
			STResult[29] = 0;
			STResult[30] = 0;
			STResult[31] = 0;
			STResult[32] = 0x6f;
			STResult[33] = 0;
			STResult[34] = 0;
			STResult[35] = 0;
			STResult[36] = 0x64;
			STResult[37] = 0;
			STResult[38] = 0;
			STResult[39] = 0;
			STResult[40] = 0x65;
			STResult[41] = 0;
			STResult[42] = 0;
			STResult[43] = 0;
			return Encoding.UTF32.GetString(STResult);
		}

		/// <summary>
		/// Forwards to InvokeBlockStep.
		/// </summary>
		public static void RunConverterSample()
		{
			InvokeBlockStep();
		}

		/// <summary>
		/// Decodes 40 bytes as UTF-8. The gate-6864 part matches GetFieldTemplateText's first 20
		/// bytes. The tail holds eight bytes between index 20 and the four repeated three-byte
		/// groups at the end, one more than GetFieldTemplateText's seven.
		/// </summary>
		public static string GetFieldFormatTwo()
		{
			System.Byte[] STResult = default;
			if(!FeatureFlags2.FeatureGate.IsEnabled(6864))
			{
				STResult = new Byte[40];
				STResult[0] = 0x7b;
				STResult[1] = 0x5c;
				STResult[2] = 0x46;
				STResult[3] = 0x67;
				STResult[4] = 0x64;
				STResult[5] = 0x74;
				STResult[6] = 0x3b;
				STResult[7] = 0x6a;
				STResult[8] = 0x7d;
				STResult[9] = 0x25;
				STResult[10] = 0x25;
				STResult[11] = 0x76;
				STResult[12] = 0x7b;
				STResult[13] = 0x5c;
				STResult[14] = 0x46;
				STResult[15] = 0x67;
				STResult[16] = 0x64;
				STResult[17] = 0x74;
				STResult[18] = 0x3b;
				STResult[19] = 0x6e;
			}
			STResult[20] = 0x7d;
			STResult[21] = 0x31;
			STResult[22] = 0x36;
			STResult[23] = 0x31;
			STResult[24] = 0x2e;
			STResult[25] = 0x32;
			STResult[26] = 0x32;
			STResult[27] = 0x38;
			STResult[28] = 0x25;
			STResult[29] = 0x25;
			STResult[30] = 0x76;
			STResult[31] = 0x25;
			STResult[32] = 0x25;
			STResult[33] = 0x76;
			STResult[34] = 0x25;
			STResult[35] = 0x25;
			STResult[36] = 0x76;
			STResult[37] = 0x25;
			STResult[38] = 0x25;
			STResult[39] = 0x76;
			return Encoding.UTF8.GetString(STResult);
		}
	}
}
