/*
 * Adds demo geometry to the model space of the active AutoCAD drawing, and builds short strings by
 * decoding fixed byte buffers with UTF-8, UTF-7, UTF-32 or a code page whose name comes from
 * FeatureFlags.FeatureGate.GetString. The drawing methods share one path: get the active
 * document's Database, start a Transaction, open the BlockTable for read and the model-space
 * BlockTableRecord for write, append each new entity and register it with AddNewlyCreatedDBObject,
 * then commit. DrawOffsetPolyline, RunKeywordPromptDemo and AddLinetypeCircles return at once when
 * their numbered gate is set, while AddMTextEntity draws only when its gate is set. Prompt text,
 * keywords and MText contents come from numbered GetString lookups. Several Run* methods only
 * forward to other drawing methods.
 */
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;

namespace AutoCadTools2
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Draws a six-vertex polyline and the curves offset from it by 147.121 units, all in one
        /// transaction. If anything throws before Commit, disposing the uncommitted transaction
        /// leaves neither the polyline nor its offsets in the drawing.
        /// </summary>
        public static void DrawOffsetPolyline()
        {
        	if (FeatureFlags.FeatureGate.IsSet(6116))
        		return;
			Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
				polyline.SetDatabaseDefaults();
				// After the point, the arguments are bulge, start width and end width. Inserting
				// at indices 0 to 5 in turn keeps the vertices in the listed order. Closed is
				// never set, so the polyline stays open.
				polyline.AddVertexAt(0, new Point2d(17.36, 115.53), 52.214, 180.4, 38.99);
				polyline.AddVertexAt(1, new Point2d(138.178, 241.88), 143.121, 215.22, 217.155);
				polyline.AddVertexAt(2, new Point2d(221.112, 18.205), 61.3, 117.3, 185.54);
				polyline.AddVertexAt(3, new Point2d(71.139, 6.31), 53.168, 4.181, 62.228);
				polyline.AddVertexAt(4, new Point2d(69.216, 68.41), 214.93, 197.175, 131.2);
				polyline.AddVertexAt(5, new Point2d(221.7, 4.36), 102.154, 150.143, 9.169);
				blockTableRecord.AppendEntity(polyline);
				transaction.AddNewlyCreatedDBObject(polyline, true);
				// GetOffsetCurves returns new objects that are not yet in the database. The loop
				// appends each one to model space and registers it, so the commit keeps it. The
				// loop works for any count the call returns, including none.
				DBObjectCollection dBObjectCollection = polyline.GetOffsetCurves(147.121);
				foreach (Entity entity in dBObjectCollection)
				{
					blockTableRecord.AppendEntity(entity);
					transaction.AddNewlyCreatedDBObject(entity, true);
				}
				transaction.Commit();
			}
        }
        /// <summary>
        /// Forwards to RunCircleLinetypeDemo without testing any gate itself.
        /// </summary>
        public static void RunOffsetDemo()
        {
        	RunCircleLinetypeDemo();
        }
        /// <summary>
        /// Encoding.UTF32 is little-endian and reads four bytes per character, so the 16-byte
        /// buffer yields four characters. Each character is built from the low two bytes of its
        /// group, and the upper two bytes stay zero from allocation.
        /// </summary>
        public static string DecodeUtf32Text()
        {
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsSet(6120))
			{
				array = new byte[16];
				array[0] = 135;
				array[1] = 101;
				array[4] = 246;
				array[5] = 78;
			}
			array[8] = 112;
			array[9] = 101;
			array[12] = 238;
			array[13] = 118;
			return Encoding.UTF32.GetString(array);
        }

		/// <summary>
		/// None of these six bytes starts a UTF-7 shift sequence, so each byte decodes to one
		/// character.
		/// </summary>
		public static string DecodeUtf7Text4()
		{
			byte[] array = new byte[]
			{
				65,
				78,
				83,
				73,
				51,
				49
			};
			return Encoding.UTF7.GetString(array);
		}

		/// <summary>
		/// UTF-8 turns each byte below 128 into one character, so six bytes give six characters.
		/// </summary>
		public static string DecodeUtf8Word()
		{
			byte[] array = new byte[]
			{
				66,
				111,
				114,
				100,
				101,
				114
			};
			return Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// Bytes 233 and 229 are UTF-8 lead bytes of three-byte sequences, each followed by two
		/// continuation bytes, so the six bytes decode to two characters.
		/// </summary>
		public static string DecodeUtf8Chars()
		{
			byte[] array = new byte[]
			{
				233,
				131,
				168,
				229,
				136,
				134
			};
			return Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// The 12 bytes are decoded with the encoding named by GetString(84), so the number of
		/// characters depends on that encoding.
		/// </summary>
		public static string DecodeCodePageText2()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsSet(6124))
			{
				array = new byte[12];
				array[0] = 254;
				array[1] = 86;
				array[2] = 184;
				array[3] = 126;
				array[4] = 249;
				array[5] = 91;
			}
			array[6] = 148;
			array[7] = 94;
			array[8] = 238;
			array[9] = 118;
			array[10] = 85;
			array[11] = 95;
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(84)).GetString(array);
		}

		/// <summary>
		/// Three bytes below 128 decode to three characters.
		/// </summary>
		public static string DecodeUtf8Short()
		{
			byte[] array = new byte[]
			{
				100,
				119,
				103
			};
			return Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// Shows nested transactions. An outer transaction adds a circle, a second transaction
		/// recolors it and adds a line, and a third recolors it again. A keyword prompt then
		/// decides whether that third level is kept.
		/// </summary>
		public static void RunKeywordPromptDemo()
		{
			if (FeatureFlags.FeatureGate.IsSet(6128))
				return;
			Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
			Database database = mdiActiveDocument.Database;
			Autodesk.AutoCAD.DatabaseServices.TransactionManager transactionManager = database.TransactionManager;
			using (Transaction transaction = transactionManager.StartTransaction())
			{
				// Each message ends with the active transaction count. The count reads 1 here, 2
				// inside transaction2 and 3 inside transaction3, then 2 and 1 again as the inner
				// transactions close.
				mdiActiveDocument.Editor.WriteMessage(FeatureFlags.FeatureGate.GetString(42218) + transactionManager.NumberOfActiveTransactions.ToString());
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(75.212, 148.239, 231.117);
				circle.Radius = 2.27;
				blockTableRecord.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				// Starting another transaction while the first is still open nests it inside the
				// first.
				Transaction transaction2 = transactionManager.StartTransaction();
				using (transaction2)
				{
					mdiActiveDocument.Editor.WriteMessage(FeatureFlags.FeatureGate.GetString(42218) + transactionManager.NumberOfActiveTransactions.ToString());
					circle.ColorIndex = 137;
					Autodesk.AutoCAD.DatabaseServices.Line line = new Autodesk.AutoCAD.DatabaseServices.Line(new Point3d(170.182, 143.111, 238.24), new Point3d(220.18, 62.9, 162.67));
					line.SetDatabaseDefaults();
					line.ColorIndex = 1;
					blockTableRecord.AppendEntity(line);
					transaction2.AddNewlyCreatedDBObject(line, true);
					Transaction transaction3 = transactionManager.StartTransaction();
					using (transaction3)
					{
						mdiActiveDocument.Editor.WriteMessage(FeatureFlags.FeatureGate.GetString(42218) + transactionManager.NumberOfActiveTransactions.ToString());
						circle.ColorIndex = 253;
						mdiActiveDocument.Editor.WriteMessage(FeatureFlags.FeatureGate.GetString(35108));
						// Regen redraws the view, so the circle's current color shows before the
						// prompt waits for input.
						mdiActiveDocument.Editor.Regen();
						// The prompt offers two keywords and a default. AllowNone lets the user
						// press Enter without typing a keyword.
						PromptKeywordOptions promptKeywordOptions = new PromptKeywordOptions("");
						promptKeywordOptions.Message = FeatureFlags.FeatureGate.GetString(42286);
						promptKeywordOptions.Keywords.Add(GetFirstKeyword());
						promptKeywordOptions.Keywords.Add(GetSecondKeyword());
						promptKeywordOptions.Keywords.Default = GetDefaultKeyword();
						promptKeywordOptions.AllowNone = true;
						// Only a result equal to GetAbortKeyword aborts transaction3, which
						// discards what was done inside it. Any other result commits that work up
						// into transaction2.
						if (mdiActiveDocument.Editor.GetKeywords(promptKeywordOptions).StringResult == GetAbortKeyword())
						{
							transaction3.Abort();
						}
						else
						{
							transaction3.Commit();
						}
					}
					mdiActiveDocument.Editor.WriteMessage(FeatureFlags.FeatureGate.GetString(42218) + transactionManager.NumberOfActiveTransactions.ToString());
					// Committing a nested transaction merges its changes into the enclosing one.
					// Nothing reaches the database until the outer Commit.
					transaction2.Commit();
				}
				mdiActiveDocument.Editor.WriteMessage(FeatureFlags.FeatureGate.GetString(42218) + transactionManager.NumberOfActiveTransactions.ToString());
				transaction.Commit();
			}
		}

		/// <summary>
		/// Twelve bytes give three UTF-32 characters, each taken from the low byte of its four-byte
		/// group.
		/// </summary>
		public static string DecodeUtf32Pair()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsSet(6132))
			{
				array = new byte[12];
				array[0] = 49;
				array[4] = 48;
			}
			array[8] = 48;
			return Encoding.UTF32.GetString(array);
		}

		/// <summary>
		/// Twelve bytes give three UTF-32 characters, each built from the two low bytes of its
		/// group.
		/// </summary>
		public static string DecodeUtf32Code()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsSet(6136))
			{
				array = new byte[12];
				array[0] = 135;
				array[1] = 101;
				array[4] = 246;
				array[5] = 78;
			}
			array[8] = 57;
			array[9] = 89;
			return Encoding.UTF32.GetString(array);
		}

		/// <summary>
		/// The bytes are decoded with the encoding named by GetString(84). With a single-byte code
		/// page, each zero byte would come out as a NUL character.
		/// </summary>
		public static string DecodeCodePageShort()
		{
			byte[] array = new byte[]
			{
				100,
				0,
				119,
				0,
				103,
				0
			};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(84)).GetString(array);
		}

		/// <summary>
		/// Forwards to AddMTextEntity, which draws only when gate 6144 is set.
		/// </summary>
		public static void RunSequenceDemo()
		{
        	AddMTextEntity();
        }

		/// <summary>
		/// Four bytes are decoded with the encoding named by GetString(84).
		/// </summary>
		public static string DecodeCodePageBytes()
		{
			byte[] array = new byte[]
			{
				76,
				104,
				98,
				151
			};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(84)).GetString(array);
		}

		/// <summary>
		/// Forwards to AddMTextEntity.
		/// </summary>
		public static void RunHelperTwo()
        {
        	AddMTextEntity();
        }

		/// <summary>
		/// Eight bytes give two UTF-32 characters. The whole buffer is a literal, so no gate is
		/// involved.
		/// </summary>
		public static string DecodeUtf32Sample()
		{
			byte[] array = new byte[]
			{
				214,
				83,
				0,
				0,
				136,
				109,
				0,
				0
			};
			return Encoding.UTF32.GetString(array);
		}

		/// <summary>
		/// The 124 bytes form 31 four-byte groups. Only the first byte of each group is set, so
		/// each decoded character has a code below 256.
		/// </summary>
		public static string DecodeUtf32Message()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsSet(6140))
			{
				array = new byte[124];
				array[0] = 69;
				array[4] = 114;
				array[8] = 97;
				array[12] = 115;
				array[16] = 101;
				array[20] = 32;
				array[24] = 116;
				array[28] = 104;
				array[32] = 101;
				array[36] = 32;
				array[40] = 110;
				array[44] = 101;
				array[48] = 119;
				array[52] = 108;
				array[56] = 121;
				array[60] = 32;
			}
			array[64] = 97;
			array[68] = 100;
			array[72] = 100;
			array[76] = 101;
			array[80] = 100;
			array[84] = 32;
			array[88] = 112;
			array[92] = 111;
			array[96] = 108;
			array[100] = 121;
			array[104] = 108;
			array[108] = 105;
			array[112] = 110;
			array[116] = 101;
			array[120] = 46;
			return Encoding.UTF32.GetString(array);
		}

		/// <summary>
		/// Forwards to CreatePolylineExplodedIntoBlock.
		/// </summary>
		public static void RunCommandStub()
        {
        	CreatePolylineExplodedIntoBlock();
        }

		/// <summary>
		/// Forwards to AddMTextEntity.
		/// </summary>
		public static void RunInitDemo()
        {
        	AddMTextEntity();
        }

		/// <summary>
		/// This method uses GetString(0) for the encoding name, a different key from the methods
		/// that use 84.
		/// </summary>
		public static string DecodeCodePageSample()
		{
			byte[] array = new byte[]
			{
				215,
				192,
				195,
				230
			};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(array);
		}
		/// <summary>
		/// Works in the opposite sense to the other gated drawing methods: it adds a multi-line
		/// text entity only when gate 6144 is set, and does nothing otherwise.
		/// </summary>
		public static void AddMTextEntity()
		{
			if (FeatureFlags.FeatureGate.IsSet(6144))
			{
				Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					MText mText = new MText();
					mText.SetDatabaseDefaults();
					mText.Location = new Point3d(47.6, 162.128, 23.248);
					// Width is the wrapping width, so text lines longer than 124.28 units wrap.
					mText.Width = 124.28;
					mText.Contents = GetMTextContents();
					blockTableRecord.AppendEntity(mText);
					transaction.AddNewlyCreatedDBObject(mText, true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// UTF-7 decodes the 28 bytes into the returned string.
		/// </summary>
		public static string DecodeUtf7Message()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsSet(6148))
			{
				array = new byte[28];
				array[0] = 78;
				array[1] = 117;
				array[2] = 109;
				array[3] = 98;
				array[4] = 101;
				array[5] = 114;
				array[6] = 32;
				array[7] = 111;
				array[8] = 102;
				array[9] = 32;
				array[10] = 111;
				array[11] = 98;
				array[12] = 106;
				array[13] = 101;
			}
			array[14] = 99;
			array[15] = 116;
			array[16] = 115;
			array[17] = 32;
			array[18] = 115;
			array[19] = 101;
			array[20] = 108;
			array[21] = 101;
			array[22] = 99;
			array[23] = 116;
			array[24] = 101;
			array[25] = 100;
			array[26] = 58;
			array[27] = 32;
			return Encoding.UTF7.GetString(array);
		}

		/// <summary>
		/// Draws two circles with a named linetype. It saves the current linetype first and
		/// restores it before commit.
		/// </summary>
		public static void AddLinetypeCircles()
		{
			if (FeatureFlags.FeatureGate.IsSet(6152))
				return;
			Database database = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				// The saved linetype is put back afterwards, so entities created later do not
				// inherit the one set here.
				ObjectId celtype = database.Celtype;
				// Ltscale is the drawing-wide linetype scale and is left at this value when the
				// method returns.
				database.Ltscale = 23.189;
				LinetypeTable linetypeTable = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
				string text = GetLinetypeName();
				// The linetype is loaded from the file named by GetLinetypeFileName only when the
				// table does not already hold it.
				if (!linetypeTable.Has(text))
				{
					database.LoadLineTypeFile(text, GetLinetypeFileName());
				}
				// Setting the current linetype makes SetDatabaseDefaults give it to both circles
				// below.
				database.Celtype = linetypeTable[text];
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(218.21, 82.72, 182.211);
				circle.Radius = 123.132;
				// The effective pattern scale is the global scale times the entity scale: 23.189 ×
				// 222.29 ≈ 5154.68. The second circle keeps the entity scale that
				// SetDatabaseDefaults gives it.
				circle.LinetypeScale = 222.29;
				blockTableRecord.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				Circle circle2 = new Circle();
				circle2.SetDatabaseDefaults();
				circle2.Center = new Point3d(4.92, 8.2, 159.164);
				circle2.Radius = 8.39;
				blockTableRecord.AppendEntity(circle2);
				transaction.AddNewlyCreatedDBObject(circle2, true);
				database.Celtype = celtype;
				transaction.Commit();
			}
		}

		/// <summary>
		/// UTF-7 decodes the 18 bytes into the returned string.
		/// </summary>
		public static string DecodeUtf7Token()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsSet(6156))
			{
				array = new byte[18];
				array[0] = 43;
				array[1] = 85;
				array[2] = 119;
				array[3] = 86;
				array[4] = 85;
				array[5] = 75;
				array[6] = 49;
				array[7] = 116;
				array[8] = 81;
			}
			array[9] = 90;
			array[10] = 89;
			array[11] = 100;
			array[12] = 79;
			array[13] = 57;
			array[14] = 108;
			array[15] = 107;
			array[16] = 53;
			array[17] = 45;
			return Encoding.UTF7.GetString(array);
		}

		/// <summary>
		/// Four bytes are decoded with the encoding named by GetString(0).
		/// </summary>
		public static string DecodeCodePageToken()
		{
			byte[] array = new byte[]
			{
				206,
				196,
				188,
				254
			};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetString(0)).GetString(array);
		}

		/// <summary>
		/// Twenty bytes give five UTF-32 characters.
		/// </summary>
		public static string DecodeUtf32Token()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsSet(6160))
			{
				array = new byte[20];
				array[0] = 221;
				array[1] = 79;
				array[4] = 88;
				array[5] = 91;
				array[8] = 77;
				array[9] = 79;
			}
			array[12] = 110;
			array[13] = 127;
			array[16] = 58;
			return Encoding.UTF32.GetString(array);
		}

		/// <summary>
		/// Forwards to AddLinetypeCircles.
		/// </summary>
		public static void RunFinalStep()
        {
			AddLinetypeCircles();
        }

        /// <summary>
        /// The keyword strings come from fixed GetString keys. RunKeywordPromptDemo compares the
        /// prompt result against GetAbortKeyword to decide whether transaction3 is aborted.
        /// </summary>
        private static string GetFirstKeyword() { return FeatureFlags.FeatureGate.GetString(99000); }
        private static string GetSecondKeyword() { return FeatureFlags.FeatureGate.GetString(99004); }
        private static string GetDefaultKeyword() { return FeatureFlags.FeatureGate.GetString(99008); }
        private static string GetAbortKeyword() { return FeatureFlags.FeatureGate.GetString(99012); }
        private static string GetMTextContents() { return FeatureFlags.FeatureGate.GetString(99016); }
        /// <summary>
        /// The linetype name comes from CadToolsForm.GetBorderLinetypeName. AddLinetypeCircles
        /// loads that linetype if the drawing lacks it.
        /// </summary>
        private static string GetLinetypeName() { return CadDrawingTools2.CadToolsForm.GetBorderLinetypeName(); }
	}
}
