using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace CadDrawingTools3
{
	public static partial class DrawingHelpers
	{
		public static void DrawCircles()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(5392))
			{
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				// Both circles are appended to model space before the copy loop, so each clone is
				// a separate entity and the originals stay where they are.
				circle.Center = new Point3d(255.6, 249.138, 201.141);
				circle.Radius = 13.5;
				// AppendEntity must come before AddNewlyCreatedDBObject. The transaction only
				// tracks an object that already belongs to the database.
				blockTableRecord.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				Circle circle2 = new Circle();
				circle2.SetDatabaseDefaults();
				circle2.Center = new Point3d(210.181, 28.225, 220.244);
				circle2.Radius = 200.14;
				blockTableRecord.AppendEntity(circle2);
				transaction.AddNewlyCreatedDBObject(circle2, true);
				// The collection only groups the two circles so that one loop can copy both. It
				// does not own them; the transaction does.
				DBObjectCollection dBObjectCollection = new DBObjectCollection();
				dBObjectCollection.Add(circle);
				dBObjectCollection.Add(circle2);
				Entity entity;
				foreach (Entity item in dBObjectCollection)
				{
					// Clone gives a new entity that is not yet in the database. It has to be
					// appended and registered like a new circle, or it is lost when the
					// transaction ends.
					entity = (item.Clone() as Entity);
					entity.ColorIndex = 245;
					// Each copy moves by (48.216, 249.242, 209.76). The first circle's copy is
					// centred at (303.816, 498.38, 410.901), and the second at (258.397, 277.467,
					// 430.004).
					entity.TransformBy(Matrix3d.Displacement(new Vector3d(48.216, 249.242, 209.76)));
					blockTableRecord.AppendEntity(entity);
					transaction.AddNewlyCreatedDBObject(entity, true);
				}
				// Nothing reaches the drawing until Commit. Leaving the using block without it
				// rolls back both circles and their copies.
				transaction.Commit();
			}
		}

		public static void RunDrawCircles()
		{
			RunBwpSample();
		}

		public static void DrawDisplacedCircle()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(5396))
			{
				return;
			}
			Database database = Application.DocumentManager.MdiActiveDocument.Database;
			using (Transaction transaction = database.TransactionManager.StartTransaction())
			{
				BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
				BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
				Circle circle = new Circle();
				circle.SetDatabaseDefaults();
				circle.Center = new Point3d(65.152, 215.197, 195.11);
				circle.Radius = 75.243;
				Point3d value = new Point3d(204.25, 207.22, 187.79);
				Point3d value2 = new Point3d(63.84, 150.222, 191.59);
				// The vector runs from value to value2: (-140.41, -56.998, 3.8).
				Vector3d vectorTo = value.GetVectorTo(value2);
				// The displacement moves the centre from (65.152, 215.197, 195.11) to (-75.258,
				// 158.199, 198.91). The radius stays 75.243.
				circle.TransformBy(Matrix3d.Displacement(vectorTo));
				blockTableRecord.AppendEntity(circle);
				transaction.AddNewlyCreatedDBObject(circle, true);
				transaction.Commit();
			}
		}

		public static void InitializeDrawing()
		{
			RunInitStep();
			RunSettingsCommandC();
		}

		public static string GetTextBasePointName4()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5400))
			{
				array = new byte[13];
				array[0] = 84;
				array[1] = 101;
				array[2] = 120;
				array[3] = 116;
				array[4] = 66;
				array[5] = 97;
				array[6] = 115;
			}
			array[7] = 101;
			array[8] = 80;
			array[9] = 111;
			array[10] = 105;
			array[11] = 110;
			array[12] = 116;
			return Encoding.UTF8.GetString(array);
		}

		public static string GetBackslash()
		{
			// These four little-endian bytes form a single UTF-32 code unit, so the result is one
			// character long.
			byte[] array = new byte[4]
			{
				92,
				0,
				0,
				0
			};
			return Encoding.UTF32.GetString(array);
		}

		public static string GetCoordinateSystemName2()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5404))
			{
				array = new byte[16];
				array[0] = 67;
				array[1] = 111;
				array[2] = 111;
				array[3] = 114;
				array[4] = 100;
				array[5] = 105;
				array[6] = 110;
				array[7] = 97;
			}
			array[8] = 116;
			array[9] = 101;
			array[10] = 83;
			array[11] = 121;
			array[12] = 115;
			array[13] = 116;
			array[14] = 101;
			array[15] = 109;
			return Encoding.UTF8.GetString(array);
		}

		public static string GetHorizontalAlignmentName2()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5408))
			{
				array = new byte[21];
				array[0] = 72;
				array[1] = 111;
				array[2] = 114;
				array[3] = 105;
				array[4] = 122;
				array[5] = 111;
				array[6] = 110;
				array[7] = 116;
				array[8] = 97;
				array[9] = 108;
				array[10] = 65;
			}
			array[11] = 108;
			array[12] = 97;
			array[13] = 108;
			array[14] = 105;
			array[15] = 103;
			array[16] = 110;
			array[17] = 109;
			array[18] = 101;
			array[19] = 110;
			array[20] = 116;
			return Encoding.UTF8.GetString(array);
		}

		public static void ReloadSettings()
		{
			RunStartupCommand();
		}

		public static void ReloadConfig()
		{
			RunStepU();
		}

		public static void LoadConfigEntries()
		{
			// The map is replaced on every call, so entries from an earlier load never carry over.
			SettingsMap = new Dictionary<string, string>();
			XmlNodeList childNodes = ConfigDocument.DocumentElement.ChildNodes;
			// Only direct children of the root element are read. Comments, whitespace and
			// processing instructions are skipped by the element check.
			foreach (XmlNode item in childNodes)
			{
				if (item.NodeType == XmlNodeType.Element)
				{
					// InnerText joins all text under the element, including nested elements. Two
					// children with the same name make Add throw an ArgumentException and stop the
					// load part way.
					SettingsMap.Add(item.Name, item.InnerText);
				}
			}
		}

		public static void ApplySettingsFromConfig()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(5412))
			{
				// Every key must be present in SettingsMap, or the indexer throws
				// KeyNotFoundException and the settings before it stay applied while those after
				// it do not. The enum casts accept any integer, even one with no named member.
				Settings.Tolerances.Target = (Settings.Tolerances.OutputTarget)Convert.ToInt32(SettingsMap[BuildUtf32StringFive()]);
				Settings.Tolerances.CurrentDrawingMode = (Settings.Tolerances.DrawingMode)Convert.ToInt32(SettingsMap[BuildUtf32LabelF()]);
				Settings.Tolerances.CurrentHatchStyle = (Settings.Tolerances.HatchStyle)Convert.ToInt32(SettingsMap[GetTextPointName()]);
				Settings.Tolerances.RowGapFactor = Convert.ToDouble(SettingsMap[GetUtf7TextA()]);
				Settings.Tolerances.AlignmentTolerance = Convert.ToDouble(SettingsMap[GetLineSplitName()]);
				Settings.Tolerances.MinLength = Convert.ToDouble(SettingsMap[GetUtf8TextH()]);
				Settings.Tolerances.FourthTolerance = Convert.ToDouble(SettingsMap[GetRowSpacingLabelUtf8()]);
				Settings.Tolerances.TextStyleName = SettingsMap[DecodeLabelTen()];
				Settings.Tolerances.Separator = SettingsMap[GetConnectorLabel()].Replace(GetBackslashText5() + DecodeUtf8SingleByte(), FeatureFlags2.FeatureGate.GetCodePage(36828));
				Settings.Tolerances.Mode = (Settings.Tolerances.ExcelMode)Convert.ToInt32(SettingsMap[GetUtf32Text2()]);
				Settings.Tolerances.Append = (Settings.Tolerances.AppendAxis)Convert.ToInt32(SettingsMap[BuildUtf32StringTwo()]);
				Settings.Tolerances.WidthFactor = Convert.ToDouble(SettingsMap[BuildCodePageStringFour()]);
				Settings.Tolerances.TextFormat = Convert.ToInt32(SettingsMap[GetTextStyleLabel()]);
				Settings.Tolerances.HAlign = (Settings.Tolerances.HorizontalAlign)Convert.ToInt32(SettingsMap[GetHorizontalAlignmentLabel()]);
				Settings.Tolerances.VAlign = (Settings.Tolerances.VerticalAlign)Convert.ToInt32(SettingsMap[GetUnicodeLabel()]);
				// Convert.ToBoolean accepts only "True" or "False", in any case and with
				// surrounding spaces. "1" or "yes" throws FormatException.
				Settings.Tolerances.DrawBorders = Convert.ToBoolean(SettingsMap[GetLabelTextC()]);
				Settings.Tolerances.ExportColors = Convert.ToBoolean(SettingsMap[GetUtf8TextA()]);
				Settings.Tolerances.ReportEnabled = Convert.ToBoolean(SettingsMap[DecodeEncodedTextB()]);
			}
		}

		public static string GetIgnoreShortLinesName()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5416))
			{
				array = new byte[16];
				array[0] = 73;
				array[1] = 103;
				array[2] = 110;
				array[3] = 111;
				array[4] = 114;
				array[5] = 101;
				array[6] = 83;
				array[7] = 104;
			}
			array[8] = 111;
			array[9] = 114;
			array[10] = 116;
			array[11] = 76;
			array[12] = 105;
			array[13] = 110;
			array[14] = 101;
			array[15] = 115;
			return Encoding.UTF8.GetString(array);
		}

		public static void ResetSettings()
		{
			RunSetupStepI();
		}

		public static string GetTextRelationColumnWidthUtf32Name()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5420))
			{
				// Four bytes per character here, so the 92 bytes decode to 23 UTF-32 characters.
				array = new byte[92];
				array[0] = 84;
				array[1] = 0;
				array[2] = 0;
				array[3] = 0;
				array[4] = 101;
				array[5] = 0;
				array[6] = 0;
				array[7] = 0;
				array[8] = 120;
				array[9] = 0;
				array[10] = 0;
				array[11] = 0;
				array[12] = 116;
				array[13] = 0;
				array[14] = 0;
				array[15] = 0;
				array[16] = 82;
				array[17] = 0;
				array[18] = 0;
				array[19] = 0;
				array[20] = 101;
				array[21] = 0;
				array[22] = 0;
				array[23] = 0;
				array[24] = 108;
				array[25] = 0;
				array[26] = 0;
				array[27] = 0;
				array[28] = 97;
				array[29] = 0;
				array[30] = 0;
				array[31] = 0;
				array[32] = 116;
				array[33] = 0;
				array[34] = 0;
				array[35] = 0;
				array[36] = 105;
				array[37] = 0;
				array[38] = 0;
				array[39] = 0;
				array[40] = 111;
				array[41] = 0;
				array[42] = 0;
				array[43] = 0;
				array[44] = 110;
				array[45] = 0;
			}
			array[46] = 0;
			array[47] = 0;
			array[48] = 67;
			array[49] = 0;
			array[50] = 0;
			array[51] = 0;
			array[52] = 111;
			array[53] = 0;
			array[54] = 0;
			array[55] = 0;
			array[56] = 108;
			array[57] = 0;
			array[58] = 0;
			array[59] = 0;
			array[60] = 117;
			array[61] = 0;
			array[62] = 0;
			array[63] = 0;
			array[64] = 109;
			array[65] = 0;
			array[66] = 0;
			array[67] = 0;
			array[68] = 110;
			array[69] = 0;
			array[70] = 0;
			array[71] = 0;
			array[72] = 87;
			array[73] = 0;
			array[74] = 0;
			array[75] = 0;
			array[76] = 105;
			array[77] = 0;
			array[78] = 0;
			array[79] = 0;
			array[80] = 100;
			array[81] = 0;
			array[82] = 0;
			array[83] = 0;
			array[84] = 116;
			array[85] = 0;
			array[86] = 0;
			array[87] = 0;
			array[88] = 104;
			array[89] = 0;
			array[90] = 0;
			array[91] = 0;
			return Encoding.UTF32.GetString(array);
		}

		public static string GetLinesSpacingToleranceName()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5424))
			{
				array = new byte[21];
				array[0] = 76;
				array[1] = 105;
				array[2] = 110;
				array[3] = 101;
				array[4] = 115;
				array[5] = 83;
				array[6] = 112;
				array[7] = 97;
				array[8] = 99;
				array[9] = 105;
				array[10] = 110;
			}
			array[11] = 103;
			array[12] = 84;
			array[13] = 111;
			array[14] = 108;
			array[15] = 101;
			array[16] = 114;
			array[17] = 97;
			array[18] = 110;
			array[19] = 99;
			array[20] = 101;
			return Encoding.UTF8.GetString(array);
		}

		public static string GetTextRelationColumnWidthName()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5428))
			{
				array = new byte[23];
				array[0] = 84;
				array[1] = 101;
				array[2] = 120;
				array[3] = 116;
				array[4] = 82;
				array[5] = 101;
				array[6] = 108;
				array[7] = 97;
				array[8] = 116;
				array[9] = 105;
				array[10] = 111;
				array[11] = 110;
			}
			array[12] = 67;
			array[13] = 111;
			array[14] = 108;
			array[15] = 117;
			array[16] = 109;
			array[17] = 110;
			array[18] = 87;
			array[19] = 105;
			array[20] = 100;
			array[21] = 116;
			array[22] = 104;
			return Encoding.UTF8.GetString(array);
		}

		public static void LoadDrawingConfig()
		{
			RunTextLabelSample();
		}

		public static void RunDrawingSetup()
		{
			PickPolylineFromFivePoints();
		}

		public static string GetTextBasePointKey()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5432))
			{
				array = new byte[13];
				array[0] = 84;
				array[1] = 101;
				array[2] = 120;
				array[3] = 116;
				array[4] = 66;
				array[5] = 97;
				array[6] = 115;
			}
			array[7] = 101;
			array[8] = 80;
			array[9] = 111;
			array[10] = 105;
			array[11] = 110;
			array[12] = 116;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
		}

		public static string GetTextRelationColumnWidthValue()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5440))
			{
				array = new byte[23];
				array[0] = 84;
				array[1] = 101;
				array[2] = 120;
				array[3] = 116;
				array[4] = 82;
				array[5] = 101;
				array[6] = 108;
				array[7] = 97;
				array[8] = 116;
				array[9] = 105;
				array[10] = 111;
				array[11] = 110;
			}
			array[12] = 67;
			array[13] = 111;
			array[14] = 108;
			array[15] = 117;
			array[16] = 109;
			array[17] = 110;
			array[18] = 87;
			array[19] = 105;
			array[20] = 100;
			array[21] = 116;
			array[22] = 104;
			return Encoding.UTF8.GetString(array);
		}

		public static string GetCoordinateSystemUtf16Name()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5444))
			{
				// Two bytes per character here, so the 32 bytes decode to 16 characters.
				array = new byte[32];
				array[0] = 67;
				array[1] = 0;
				array[2] = 111;
				array[3] = 0;
				array[4] = 111;
				array[5] = 0;
				array[6] = 114;
				array[7] = 0;
				array[8] = 100;
				array[9] = 0;
				array[10] = 105;
				array[11] = 0;
				array[12] = 110;
				array[13] = 0;
				array[14] = 97;
				array[15] = 0;
			}
			array[16] = 116;
			array[17] = 0;
			array[18] = 101;
			array[19] = 0;
			array[20] = 83;
			array[21] = 0;
			array[22] = 121;
			array[23] = 0;
			array[24] = 115;
			array[25] = 0;
			array[26] = 116;
			array[27] = 0;
			array[28] = 101;
			array[29] = 0;
			array[30] = 109;
			array[31] = 0;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(array);
		}

		public static void ReloadConfigEntries()
		{
			SettingsMap = new Dictionary<string, string>();
			XmlNodeList childNodes = ConfigDocument.DocumentElement.ChildNodes;
			foreach (XmlNode item in childNodes)
			{
				if (item.NodeType == XmlNodeType.Element)
				{
					SettingsMap.Add(item.Name, item.InnerText);
				}
			}
		}

		public static void PickPolylineFromFivePoints()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(5448))
			{
				Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
				Point2dCollection point2dCollection = new Point2dCollection();
				// The first point is taken without a base point. Every later prompt draws a rubber
				// band from the previously picked point.
				PromptPointOptions promptPointOptions = new PromptPointOptions("")
				{
					Message = FeatureFlags2.FeatureGate.GetCodePage(302)
				};
				PromptPointResult point = mdiActiveDocument.Editor.GetPoint(promptPointOptions);
				point2dCollection.Add(new Point2d(point.Value.X, point.Value.Y));
				if (point.Status != PromptStatus.Cancel)
				{
					// Steps 1 to 4 ask for the second through fifth points, so the collection ends
					// with exactly five vertices, indices 0 to 4.
					for (int i = 1; i <= 4; i++)
					{
						switch (i)
						{
						case 1:
							promptPointOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(350);
							break;
						case 2:
							promptPointOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(400);
							break;
						case 3:
							promptPointOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(448);
							break;
						case 4:
							promptPointOptions.Message = FeatureFlags2.FeatureGate.GetCodePage(498);
							break;
						}
						promptPointOptions.UseBasePoint = true;
						// The base point is updated on each pass, so each prompt is anchored at
						// the previous pick.
						promptPointOptions.BasePoint = point.Value;
						point = mdiActiveDocument.Editor.GetPoint(promptPointOptions);
						point2dCollection.Add(new Point2d(point.Value.X, point.Value.Y));
						if (point.Status == PromptStatus.Cancel)
						{
							return;
						}
					}
					// The polyline is never added to the database. It only exists to compute the
					// area and is disposed at the end of the using block.
					using (Polyline polyline = new Polyline())
					{
						// A bulge of 0.0 makes each segment straight, and widths of 0.0 leave no
						// width. The area is therefore that of a straight-edged pentagon.
						polyline.AddVertexAt(0, point2dCollection[0], 0.0, 0.0, 0.0);
						polyline.AddVertexAt(1, point2dCollection[1], 0.0, 0.0, 0.0);
						polyline.AddVertexAt(2, point2dCollection[2], 0.0, 0.0, 0.0);
						polyline.AddVertexAt(3, point2dCollection[3], 0.0, 0.0, 0.0);
						polyline.AddVertexAt(4, point2dCollection[4], 0.0, 0.0, 0.0);
						// Closing the polyline adds the segment from the fifth point back to the
						// first. Area is computed over that closed outline.
						polyline.Closed = true;
						Application.ShowAlertDialog(BuildCodePageStringTwo() + polyline.Area);
					}
				}
			}
		}

		public static string GetCreateSheetName2()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5452))
			{
				array = new byte[11];
				array[0] = 67;
				array[1] = 114;
				array[2] = 101;
				array[3] = 97;
				array[4] = 116;
				array[5] = 101;
			}
			array[6] = 83;
			array[7] = 104;
			array[8] = 101;
			array[9] = 101;
			array[10] = 116;
			return Encoding.UTF7.GetString(array);
		}

		public static void RunSetup()
		{
			RunPrimaryDrawing();
		}

		public static string GetTextRelationColumnWidthAscii()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5456))
			{
				array = new byte[23];
				array[0] = 84;
				array[1] = 101;
				array[2] = 120;
				array[3] = 116;
				array[4] = 82;
				array[5] = 101;
				array[6] = 108;
				array[7] = 97;
				array[8] = 116;
				array[9] = 105;
				array[10] = 111;
				array[11] = 110;
			}
			array[12] = 67;
			array[13] = 111;
			array[14] = 108;
			array[15] = 117;
			array[16] = 109;
			array[17] = 110;
			array[18] = 87;
			array[19] = 105;
			array[20] = 100;
			array[21] = 116;
			array[22] = 104;
			return Encoding.UTF8.GetString(array);
		}

		public static string GetLetterN()
		{
			byte[] bytes = new byte[1]
			{
				110
			};
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		public static void LoadAllConfig()
		{
			LockLayerRecord();
		}

		public static string GetAreaMessagePrefix2()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5460))
			{
				array = new byte[18];
				array[0] = 65;
				array[1] = 114;
				array[2] = 101;
				array[3] = 97;
				array[4] = 32;
				array[5] = 111;
				array[6] = 102;
				array[7] = 32;
				array[8] = 112;
			}
			array[9] = 111;
			array[10] = 108;
			array[11] = 121;
			array[12] = 108;
			array[13] = 105;
			array[14] = 110;
			array[15] = 101;
			array[16] = 58;
			array[17] = 32;
			return Encoding.UTF8.GetString(array);
		}

		public static string GetHelloWorldText()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5464))
			{
				array = new byte[13];
				array[0] = 72;
				array[1] = 101;
				array[2] = 108;
				array[3] = 108;
				array[4] = 111;
				array[5] = 44;
				array[6] = 32;
			}
			array[7] = 87;
			array[8] = 111;
			array[9] = 114;
			array[10] = 108;
			array[11] = 100;
			array[12] = 46;
			return Encoding.UTF7.GetString(array);
		}

		public static void ShowGreeting()
		{
			RunExportStep();
		}

		public static void RunAllDemos()
		{
			AddTwoCirclesWithCopies();
			ShowGreeting();
		}

		public static string GetHorizontalAlignmentLabel2()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(5468))
			{
				array = new byte[21];
				array[0] = 72;
				array[1] = 111;
				array[2] = 114;
				array[3] = 105;
				array[4] = 122;
				array[5] = 111;
				array[6] = 110;
				array[7] = 116;
				array[8] = 97;
				array[9] = 108;
				array[10] = 65;
			}
			array[11] = 108;
			array[12] = 97;
			array[13] = 108;
			array[14] = 105;
			array[15] = 103;
			array[16] = 110;
			array[17] = 109;
			array[18] = 101;
			array[19] = 110;
			array[20] = 116;
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(array);
		}

		public static void RunPolylineDemo()
		{
			PickPolylineFromFivePoints();
		}

		public static void RunCoordinateDemo()
		{
			AddOrdinateDimension();
		}
	}
}
