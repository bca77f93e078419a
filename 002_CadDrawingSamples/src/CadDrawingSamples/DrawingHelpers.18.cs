/*
 * Holds AutoCAD sample commands, thin step wrappers and text helpers for one partial
 * DrawingHelpers class. Several Add methods each open a transaction on the active document, append
 * one entity to model space and commit. The selection methods prompt the editor and show counts or
 * status messages in alert dialogs. Most text helpers join two byte halves into one buffer and
 * decode it with a fixed encoding. Each sample runs only if FeatureFlags2.FeatureGate.IsEnabled
 * returns the value its branch tests, which is true for some methods and false for others.
 */
using System;
using System.Text;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingSamples
{
	public static partial class DrawingHelpers
	{
		/// <summary>
		/// Builds a 62-byte buffer from two 31-byte halves and decodes it with the encoding that
		/// FeatureFlags2.FeatureGate.GetCodePage picks for its argument.
		/// </summary>
		public static string GetCodePageText2()
		{
			byte[] b = default(byte[]);
			// The buffer is created and its first half filled only when this gate reports
			// disabled.
			if (!FeatureFlags2.FeatureGate.IsEnabled(16952))
			{
				b = new byte[62];
				Array.Copy(new byte[31]
				{
					78, 0, 117, 0, 109, 0, 98, 0, 101, 0,
					114, 0, 32, 0, 111, 0, 102, 0, 32, 0,
					111, 0, 98, 0, 106, 0, 101, 0, 99, 0,
					116
				}, b, 31);
			}
			byte[] obj = new byte[31]
			{
				0, 115, 0, 32, 0, 115, 0, 101, 0, 108,
				0, 101, 0, 99, 0, 116, 0, 101, 0, 100,
				0, 58, 0, 32, 0, 49, 0, 52, 0, 57,
				0
			};
			// The second half goes at offset 31, right after the first. Because the whole buffer
			// is decoded at once, a split inside a multi-byte character does not matter.
			Array.Copy(obj, 0, b, 31, 31);
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b);
		}

		/// <summary>
		/// The numbered Run*Step methods only forward to other routines, so changing which routine
		/// a step runs means editing just its one-line body.
		/// </summary>
		public static void RunFirstStep()
		{
			RunPrimaryRoutine();
		}

		/// <summary>
		/// Passes the point through to NormalizePoint unchanged, so the result is whatever that
		/// method returns.
		/// </summary>
		public static Point3d ConvertPoint3d3(Point3d src)
		{
			return NormalizePoint(src);
		}

		public static void RunSecondStep()
		{
			RunFilterCommand();
		}

		public static string GetUtf8Label3()
		{
			byte[] b = new byte[4]
			{
				76,
				101,
				102,
				116
			};
			return Encoding.UTF8.GetString(b);
		}

		public static void RunThirdStep()
		{
			RunPolylineSample();
		}

		/// <summary>
		/// Prompts for a selection restricted by a four-entry filter and reports either the number
		/// of selected objects or a status message.
		/// </summary>
		public static void SelectFilteredEntities3()
		{
			// The sample runs only when gate 16956 reports disabled, so an enabled gate makes this
			// a no-op.
			if (!FeatureFlags2.FeatureGate.IsEnabled(16956))
			{
				Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
				// Group code -4 marks filter operators, so entries 0 and 3 bracket the two
				// entity-type tests (code 0) in entries 1 and 2. Their order must stay paired for
				// the filter to be valid.
				Autodesk.AutoCAD.DatabaseServices.TypedValue[] values = new Autodesk.AutoCAD.DatabaseServices.TypedValue[4];
				values[0] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, GetEncodedFragment());
				values[1] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetUtf32Caption());
				values[2] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetCodePageText());
				values[3] = new Autodesk.AutoCAD.DatabaseServices.TypedValue(-4, BuildTextUtf8B());
				Autodesk.AutoCAD.EditorInput.SelectionFilter filter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(values);
				Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.GetSelection(filter);
				// Any status other than OK, such as a cancelled prompt, shows the fallback
				// message, and no count is read.
				if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
				{
					Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet = result.Value;
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUtf7PromptTwo() + selectionSet.Count.ToString());
				}
				else
				{
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUtf7Status());
				}
			}
		}

		public static void RunFourthStep()
		{
			RunNinthStage();
		}

		public static void RunFifthStep()
		{
			ReportSelections();
		}

		/// <summary>
		/// Reports two counts in turn: first the pickfirst set already selected when the method
		/// starts, then a fresh interactive selection.
		/// </summary>
		public static void ReportSelections()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(16960))
			{
				Autodesk.AutoCAD.EditorInput.Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
				// SelectImplied returns the objects selected before the call, so no prompt appears
				// at this step.
				Autodesk.AutoCAD.EditorInput.PromptSelectionResult result = editor.SelectImplied();
				Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet = default(Autodesk.AutoCAD.EditorInput.SelectionSet);
				if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
				{
					selectionSet = result.Value;
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetCodePagePrompt() + selectionSet.Count.ToString());
				}
				else
				{
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetNoticeText());
				}
				// Setting an empty implied selection clears the pickfirst set, so the following
				// GetSelection count comes from what the user picks now and not from the earlier
				// selection.
				Autodesk.AutoCAD.DatabaseServices.ObjectId[] value = new Autodesk.AutoCAD.DatabaseServices.ObjectId[0];
				editor.SetImpliedSelection(value);
				// The same result variable is reused, so the first status has already been handled
				// before this point.
				result = editor.GetSelection();
				if (result.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
				{
					selectionSet = result.Value;
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetUtf8Message() + selectionSet.Count.ToString());
				}
				else
				{
					Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetCodePageText2());
				}
			}
		}

		/// <summary>
		/// UTF-32 uses four bytes per character, so the 24-byte buffer decodes to six characters,
		/// three from each 12-byte half.
		/// </summary>
		public static string GetUtf32Text()
		{
			byte[] b = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(16964))
			{
				b = new byte[24];
				Array.Copy(new byte[12]
				{
					67, 0, 0, 0, 73, 0, 0, 0, 82, 0,
					0, 0
				}, b, 12);
			}
			byte[] obj = new byte[12]
			{
				67, 0, 0, 0, 76, 0, 0, 0, 69, 0,
				0, 0
			};
			Array.Copy(obj, 0, b, 12, 12);
			return Encoding.UTF32.GetString(b);
		}

		/// <summary>
		/// Creates a circle in model space and then moves it by a displacement. It runs only when
		/// gate 16968 reports enabled, the opposite of the selection samples.
		/// </summary>
		public static void AddCircle()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(16968))
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				// Disposing the transaction without reaching Commit abandons the changes, so an
				// exception leaves the drawing unchanged.
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					// Model space is opened ForWrite because AppendEntity changes the record. The
					// block table itself is only read.
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
					// SetDatabaseDefaults comes before the explicit values, so it does not
					// overwrite the center and radius.
					circle.SetDatabaseDefaults();
					circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(215.76, 80.168, 141.18);
					circle.Radius = 100.144;
					Autodesk.AutoCAD.Geometry.Point3d point3d = new Autodesk.AutoCAD.Geometry.Point3d(125.8, 211.104, 165.18);
					Autodesk.AutoCAD.Geometry.Point3d point3d2 = new Autodesk.AutoCAD.Geometry.Point3d(24.23, 30.113, 107.168);
					// The displacement is point3d2 minus point3d, which is (-101.57, -180.991,
					// -58.012). Applied to the center (215.76, 80.168, 141.18), it places the
					// circle at (114.19, -100.823, 83.168) with the radius unchanged.
					Autodesk.AutoCAD.Geometry.Vector3d vector3d = point3d.GetVectorTo(point3d2);
					circle.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(vector3d));
					blockTableRecord.AppendEntity(circle);
					// The new object must be registered with the transaction after it is appended,
					// so that it is committed with the transaction.
					transaction.AddNewlyCreatedDBObject(circle, add: true);
					transaction.Commit();
				}
			}
		}

		public static void RunSixthStep()
		{
			RunQuaternaryRoutine2();
		}

		public static void RunSeventhStep()
		{
			SelectFilteredEntities3();
		}

		/// <summary>
		/// Decodes 124 bytes as UTF-32, giving 31 characters. Each 62-byte half ends partway
		/// through a character, so the halves are valid only once joined.
		/// </summary>
		public static string GetUtf32Message()
		{
			byte[] b = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(16972))
			{
				b = new byte[124];
				Array.Copy(new byte[62]
				{
					78, 0, 0, 0, 117, 0, 0, 0, 109, 0,
					0, 0, 98, 0, 0, 0, 101, 0, 0, 0,
					114, 0, 0, 0, 32, 0, 0, 0, 111, 0,
					0, 0, 102, 0, 0, 0, 32, 0, 0, 0,
					111, 0, 0, 0, 98, 0, 0, 0, 106, 0,
					0, 0, 101, 0, 0, 0, 99, 0, 0, 0,
					116, 0
				}, b, 62);
			}
			byte[] obj = new byte[62]
			{
				0, 0, 115, 0, 0, 0, 32, 0, 0, 0,
				115, 0, 0, 0, 101, 0, 0, 0, 108, 0,
				0, 0, 101, 0, 0, 0, 99, 0, 0, 0,
				116, 0, 0, 0, 101, 0, 0, 0, 100, 0,
				0, 0, 58, 0, 0, 0, 32, 0, 0, 0,
				49, 0, 0, 0, 48, 0, 0, 0, 55, 0,
				0, 0
			};
			Array.Copy(obj, 0, b, 62, 62);
			return Encoding.UTF32.GetString(b);
		}

		/// <summary>
		/// Same pattern as GetUtf32Message, but with 112 bytes split into two 56-byte halves,
		/// giving 28 UTF-32 characters with 14 in each half.
		/// </summary>
		public static string GetUtf32Prefix()
		{
			byte[] b = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(16976))
			{
				b = new byte[112];
				Array.Copy(new byte[56]
				{
					78, 0, 0, 0, 117, 0, 0, 0, 109, 0,
					0, 0, 98, 0, 0, 0, 101, 0, 0, 0,
					114, 0, 0, 0, 32, 0, 0, 0, 111, 0,
					0, 0, 102, 0, 0, 0, 32, 0, 0, 0,
					111, 0, 0, 0, 98, 0, 0, 0, 106, 0,
					0, 0, 101, 0, 0, 0
				}, b, 56);
			}
			byte[] obj = new byte[56]
			{
				99, 0, 0, 0, 116, 0, 0, 0, 115, 0,
				0, 0, 32, 0, 0, 0, 115, 0, 0, 0,
				101, 0, 0, 0, 108, 0, 0, 0, 101, 0,
				0, 0, 99, 0, 0, 0, 116, 0, 0, 0,
				101, 0, 0, 0, 100, 0, 0, 0, 58, 0,
				0, 0, 32, 0, 0, 0
			};
			Array.Copy(obj, 0, b, 56, 56);
			return Encoding.UTF32.GetString(b);
		}

		/// <summary>
		/// Creates a multiline text entity in model space, gated like AddCircle on an enabled flag.
		/// </summary>
		public static void AddMText()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(16980))
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.MText mText = new Autodesk.AutoCAD.DatabaseServices.MText();
					mText.SetDatabaseDefaults();
					mText.Location = new Autodesk.AutoCAD.Geometry.Point3d(197.235, 229.101, 201.169);
					// Width sets the wrap width of the multiline text. The contents come from
					// GetEncodedTextTwelve, not from the markup builders in this file.
					mText.Width = 32.228;
					mText.Contents = GetEncodedTextTwelve();
					blockTableRecord.AppendEntity(mText);
					transaction.AddNewlyCreatedDBObject(mText, add: true);
					transaction.Commit();
				}
			}
		}

		public static void RunEighthStep()
		{
			RunHelperEight();
		}

		/// <summary>
		/// Joins a 27-byte and a 26-byte half into 53 bytes and decodes them as UTF-8, so the
		/// second half starts at offset 27.
		/// </summary>
		public static string GetUtf8Markup()
		{
			byte[] b = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(16984))
			{
				b = new byte[53];
				Array.Copy(new byte[27]
				{
					123, 123, 92, 72, 49, 46, 53, 120, 59, 32,
					66, 105, 103, 32, 116, 101, 120, 116, 125, 92,
					65, 50, 59, 32, 111, 118, 101
				}, b, 27);
			}
			byte[] obj = new byte[26]
			{
				114, 32, 116, 101, 120, 116, 92, 65, 49, 59,
				47, 92, 65, 48, 59, 117, 110, 100, 101, 114,
				32, 116, 101, 120, 116, 125
			};
			Array.Copy(obj, 0, b, 27, 26);
			return Encoding.UTF8.GetString(b);
		}

		public static void RunNinthStep()
		{
			RunPendingOperation();
		}

		/// <summary>
		/// Decodes four fixed bytes with the gate-selected code page for argument 52, the same
		/// lookup used by GetCodePageText2 and GetCodePageMarkup.
		/// </summary>
		public static string GetCodePageSymbols()
		{
			byte[] b = new byte[4]
			{
				62,
				0,
				61,
				0
			};
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b);
		}

		/// <summary>
		/// Adds a single-line text entity to model space with the string from GetHelloWorldText. It
		/// follows the same transaction steps as AddCircle.
		/// </summary>
		public static void AddDBText()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(16988))
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.DBText dBText = new Autodesk.AutoCAD.DatabaseServices.DBText();
					dBText.SetDatabaseDefaults();
					dBText.Position = new Autodesk.AutoCAD.Geometry.Point3d(181.13, 60.116, 205.101);
					// Height is in drawing units. The value set here replaces the database default
					// applied two lines earlier.
					dBText.Height = 162.135;
					dBText.TextString = GetHelloWorldText();
					blockTableRecord.AppendEntity(dBText);
					transaction.AddNewlyCreatedDBObject(dBText, add: true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Builds 94 bytes from two 47-byte halves and decodes them as UTF-7, so both halves form
		/// one encoded stream before decoding.
		/// </summary>
		public static string GetUtf7Text2()
		{
			byte[] b = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(16992))
			{
				b = new byte[94];
				Array.Copy(new byte[47]
				{
					43, 65, 72, 115, 65, 101, 119, 66, 99, 45,
					72, 49, 46, 53, 120, 43, 65, 68, 115, 45,
					32, 66, 105, 103, 32, 116, 101, 120, 116, 43,
					65, 72, 48, 65, 88, 65, 45, 65, 50, 43,
					65, 68, 115, 45, 32, 111, 118
				}, b, 47);
			}
			byte[] obj = new byte[47]
			{
				101, 114, 32, 116, 101, 120, 116, 43, 65, 70,
				119, 45, 65, 49, 43, 65, 68, 115, 45, 47,
				43, 65, 70, 119, 45, 65, 48, 43, 65, 68,
				115, 45, 117, 110, 100, 101, 114, 32, 116, 101,
				120, 116, 43, 65, 72, 48, 45
			};
			Array.Copy(obj, 0, b, 47, 47);
			return Encoding.UTF7.GetString(b);
		}

		/// <summary>
		/// Builds 106 bytes from two 53-byte halves and decodes them with the code page for
		/// argument 52. Each half ends partway through a two-byte unit, so only the joined buffer
		/// decodes as written.
		/// </summary>
		public static string GetCodePageMarkup()
		{
			byte[] b = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(16996))
			{
				b = new byte[106];
				Array.Copy(new byte[53]
				{
					123, 0, 123, 0, 92, 0, 72, 0, 49, 0,
					46, 0, 53, 0, 120, 0, 59, 0, 32, 0,
					66, 0, 105, 0, 103, 0, 32, 0, 116, 0,
					101, 0, 120, 0, 116, 0, 125, 0, 92, 0,
					65, 0, 50, 0, 59, 0, 32, 0, 111, 0,
					118, 0, 101
				}, b, 53);
			}
			byte[] obj = new byte[53]
			{
				0, 114, 0, 32, 0, 116, 0, 101, 0, 120,
				0, 116, 0, 92, 0, 65, 0, 49, 0, 59,
				0, 47, 0, 92, 0, 65, 0, 48, 0, 59,
				0, 117, 0, 110, 0, 100, 0, 101, 0, 114,
				0, 32, 0, 116, 0, 101, 0, 120, 0, 116,
				0, 125, 0
			};
			Array.Copy(obj, 0, b, 53, 53);
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(b);
		}

		/// <summary>
		/// Adds a construction line through a in the direction of b, gated on a disabled flag.
		/// </summary>
		public static void AddXline2(Point3d a, Point3d b)
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(17000))
			{
				Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				Autodesk.AutoCAD.DatabaseServices.Database database = mdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Xline xline = new Autodesk.AutoCAD.DatabaseServices.Xline();
					xline.BasePoint = a;
					// The direction keeps only the X and Y differences. For a = (0,0,0) and b =
					// (3,4,5), it is (3,4,0), so the line always lies parallel to the XY plane.
					xline.UnitDir = new Autodesk.AutoCAD.Geometry.Vector3d(b.X - a.X, b.Y - a.Y, 0.0);
					// SetDatabaseDefaults is called after the geometry here, which only affects
					// properties such as layer and color. Base point and direction are not
					// changed.
					xline.SetDatabaseDefaults();
					blockTableRecord.AppendEntity(xline);
					transaction.AddNewlyCreatedDBObject(xline, add: true);
					transaction.Commit();
				}
			}
		}

		public static void RunTenthStep()
		{
			RunLeftCommand();
		}

		/// <summary>
		/// Lifts the 2D point to Z = 0, passes it through NormalizePoint2 and keeps only X and Y.
		/// For example, (3,4) goes in as (3,4,0), and any Z the transform produces is dropped.
		/// </summary>
		public static Point2d ProjectPoint2d4(Point2d src)
		{
			Point3d obj = NormalizePoint2(new Point3d(src.X, src.Y, 0.0));
			return new Point2d(obj.X, obj.Y);
		}

		/// <summary>
		/// Decodes two bytes with the code page for argument 170, a different lookup from the
		/// argument 52 used elsewhere in this file.
		/// </summary>
		public static string GetCodePageSeparator()
		{
			byte[] b = new byte[2]
			{
				62,
				61
			};
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(b);
		}

		public static string GetUtf8Word()
		{
			byte[] b = new byte[5]
			{
				82,
				105,
				103,
				104,
				116
			};
			return Encoding.UTF8.GetString(b);
		}

		/// <summary>
		/// OffsetPoint3d and NormalizePoint3d only forward to ToWorldPoint and TransformPoint3d3,
		/// so their results are whatever those methods return.
		/// </summary>
		public static Point3d OffsetPoint3d(Point3d src)
		{
			return ToWorldPoint(src);
		}

		public static Point3d NormalizePoint3d(Point3d src)
		{
			return TransformPoint3d3(src);
		}

		/// <summary>
		/// Joins a 9-byte half and an 8-byte half into 17 bytes and decodes them with the code page
		/// for argument 170.
		/// </summary>
		public static string GetCodePagePath()
		{
			byte[] b = default(byte[]);
			if (!FeatureFlags2.FeatureGate.IsEnabled(17004))
			{
				b = new byte[17];
				Array.Copy(new byte[9]
				{
					84, 101, 109, 112, 108, 97, 116, 101, 92
				}, b, 9);
			}
			byte[] obj = new byte[8]
			{
				97, 99, 97, 100, 46, 100, 119, 116
			};
			Array.Copy(obj, 0, b, 9, 8);
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(b);
		}

		public static void RunEleventhStep()
		{
			RunHelperFour();
		}

		public static void RunTwelfthStep()
		{
			RunCloneDemo();
		}

		/// <summary>
		/// Calls AddCircle directly, so this step still depends on gate 16968 being enabled.
		/// </summary>
		public static void RunThirteenthStep()
		{
			AddCircle();
		}
	}
}
