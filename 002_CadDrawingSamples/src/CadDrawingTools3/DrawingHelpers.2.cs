/*
 * Draws fixed geometry into the active AutoCAD drawing, moves values between a shared XML
 * configuration document (ConfigDocument, saved to ConfigPath) and the string-keyed SettingsMap,
 * and turns fixed byte arrays into label strings. Each drawing method opens one transaction, reads
 * the block table, opens model space for write, appends and registers new entities, then commits;
 * if an exception leaves the using block before Commit, the changes are discarded. Most methods
 * first call FeatureFlags2.FeatureGate.IsEnabled with a number, and their body runs only for the
 * result they test. Many short methods only forward to other helpers of this partial class.
 */
using System;
using System.ComponentModel;
using System.Management;
using System.Web.Services;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.ComponentModel.Design;
using System.Text;

using System.Xml.Serialization;


#region AutoCAD
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
#endregion

#region Excel
using EXCEL = Microsoft.Office.Interop.Excel;
#endregion
namespace CadDrawingTools3
{
public static partial class DrawingHelpers
{

		/// <summary>
		/// Decodes a fixed byte array with the encoding for the code page that
		/// FeatureGate.GetCodePage(170) returns; the array is filled only when gate 4660 is not
		/// enabled.
		/// </summary>
		public static string DecodeLabelOne()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4660))
			{
				bytes = new byte[] { 76, 105, 110, 101, 83, 108, 97, 110, 116, 84, 111, 108, 101, 114, 97, 110, 99, 101 };
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		/// <summary>
		/// Adds one circle to model space, and only when gate 4664 is enabled.
		/// </summary>
		public static void AddSingleCircle()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(4664))
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
					// Copies the database's current layer, color, linetype and similar defaults
					// onto the new circle, so it matches the drawing's current settings.
					circle.SetDatabaseDefaults();
					circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(177.215, 200.83, 57.39);
					circle.Radius = 1.61;
					// The displacement vector is second point minus first: (216.49-77.16,
					// 235.41-100.77, 211.96-154.107) = (139.33, 134.64, 57.853).
					Autodesk.AutoCAD.Geometry.Vector3d vector3d = new Autodesk.AutoCAD.Geometry.Point3d(77.16, 100.77, 154.107).GetVectorTo(new Autodesk.AutoCAD.Geometry.Point3d(216.49, 235.41, 211.96));
					// Moving by that vector puts the center at (316.545, 335.47, 115.243); a pure
					// displacement leaves the 1.61 radius unchanged.
					circle.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(vector3d));
					blockTableRecord.AppendEntity(circle);
					// Registering the new object with the transaction makes it part of the commit;
					// appending alone does not.
					transaction.AddNewlyCreatedDBObject(circle, true);
					transaction.Commit();
				}
			}
		}


		/// <summary>
		/// Runs only when gate 4668 is not enabled, and draws two circles plus a recolored, shifted
		/// copy of each, for four circles in one transaction.
		/// </summary>
		public static void DrawCirclesAndCopies()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(4668))
			{
				Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.Circle circle = new Autodesk.AutoCAD.DatabaseServices.Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Autodesk.AutoCAD.Geometry.Point3d(97.144, 68.155, 3.105);
					circle.Radius = 77.239;
					blockTableRecord.AppendEntity(circle);
					transaction.AddNewlyCreatedDBObject(circle, true);
					Autodesk.AutoCAD.DatabaseServices.Circle circle2 = new Autodesk.AutoCAD.DatabaseServices.Circle();
					circle2.SetDatabaseDefaults();
					circle2.Center = new Autodesk.AutoCAD.Geometry.Point3d(14.231, 90.49, 63.99);
					circle2.Radius = 158.34;
					blockTableRecord.AppendEntity(circle2);
					transaction.AddNewlyCreatedDBObject(circle2, true);
					// The collection only groups the two circles for iteration; both are already
					// in model space.
					Autodesk.AutoCAD.DatabaseServices.DBObjectCollection dBObjectCollection = new Autodesk.AutoCAD.DatabaseServices.DBObjectCollection();
					dBObjectCollection.Add(circle);
					dBObjectCollection.Add(circle2);
					foreach (Autodesk.AutoCAD.DatabaseServices.Entity entity2 in dBObjectCollection)
					{
						// Clone returns a copy that is not yet in the database, so it must be
						// appended and registered below to be saved.
						Autodesk.AutoCAD.DatabaseServices.Entity entity = (entity2.Clone() as Autodesk.AutoCAD.DatabaseServices.Entity);
						// Sets an explicit AutoCAD Color Index on the copy only, so the two copies
						// differ in color from the originals, which keep their database defaults.
						entity.ColorIndex = 151;
						// Each copy moves by the same vector; the first copy's center becomes
						// (207.024, 75.398, 180.282).
						entity.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(new Autodesk.AutoCAD.Geometry.Vector3d(109.88, 7.243, 177.177)));
						blockTableRecord.AppendEntity(entity);
						transaction.AddNewlyCreatedDBObject(entity, true);
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Same pattern as DecodeLabelOne, with gate 4672 and the code page from GetCodePage(52).
		/// </summary>
		public static string DecodeLabelTwo()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4672))
			{
				bytes = new byte[] { 76, 0, 105, 0, 110, 0, 101, 0, 115, 0, 83, 0, 112, 0, 97, 0, 99, 0, 105, 0, 110, 0, 103, 0, 84, 0, 111, 0, 108, 0, 101, 0, 114, 0, 97, 0, 110, 0, 99, 0, 101, 0 };
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		/// <summary>
		/// Writes SettingsMap back into the XML: each element directly under the root gets the map
		/// value stored under its element name, then the whole document is saved to ConfigPath.
		/// </summary>
		public static void SaveSettingsToConfig()
		{
			XmlNodeList nodes = ConfigDocument.DocumentElement.ChildNodes;
			foreach (XmlNode node in nodes)
			{
				// Comments, whitespace and other non-element nodes are skipped, so only element
				// names are used as map keys.
				if (node.NodeType == XmlNodeType.Element)
				{
					// Setting InnerText replaces all of the element's children with a single text
					// node.
					node.InnerText = SettingsMap[node.Name];
				}
			}
			ConfigDocument.Save(ConfigPath);
		}

		/// <summary>
		/// Decodes as UTF-32, where each character takes four bytes; the array is filled only when
		/// gate 4676 is not enabled.
		/// </summary>
		public static string DecodeLabelThree()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4676))
			{
				bytes = new byte[] { 67, 0, 0, 0, 101, 0, 0, 0, 110, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0 };
			}
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// Uses the same code page lookup as DecodeLabelOne but has no gate check, so the one-byte
		/// array is always decoded.
		/// </summary>
		public static string GetPathSeparator2()
		{
			byte[] bytes = new byte[] { 92 };
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170)).GetString(bytes);
		}

		/// <summary>
		/// Forwards to InvokeVfbStep.
		/// </summary>
		public static void RunPrimaryStep2()
		{
			InvokeVfbStep();
		}

		/// <summary>
		/// Passes both arguments unchanged to ForwardKeyValueB.
		/// </summary>
		public static void ForwardSettingPair(string key, string value)
		{
			ForwardKeyValueB(key, value);
		}

		/// <summary>
		/// When gate 4680 is not enabled, reads every Tolerances option from SettingsMap; each key
		/// comes from a helper method rather than a literal.
		/// </summary>
		public static void LoadSettingsIntoOptions()
		{
			if (!FeatureFlags2.FeatureGate.IsEnabled(4680))
			{
				// Casting Convert.ToInt32's result to an enum accepts any integer, even one with
				// no named member.
				Settings.Tolerances.Target = (Settings.Tolerances.OutputTarget)Convert.ToInt32(SettingsMap[GetConvertModeName2()]);
				Settings.Tolerances.CurrentDrawingMode = (Settings.Tolerances.DrawingMode)Convert.ToInt32(SettingsMap[BuildUtf7LabelB()]);
				Settings.Tolerances.CurrentHatchStyle = (Settings.Tolerances.HatchStyle)Convert.ToInt32(SettingsMap[GetTextBasePointName3()]);
				Settings.Tolerances.RowGapFactor = Convert.ToDouble(SettingsMap[GetUtf7TextA()]);
				Settings.Tolerances.AlignmentTolerance = Convert.ToDouble(SettingsMap[GetCodePageTableName()]);
				Settings.Tolerances.MinLength = Convert.ToDouble(SettingsMap[GetIgnoreSettingName()]);
				Settings.Tolerances.FourthTolerance = Convert.ToDouble(SettingsMap[BuildCodePageStringThree()]);
				Settings.Tolerances.TextStyleName = SettingsMap[DecodeUtf7Text01()];
				// Before storing, every occurrence of the two concatenated helper strings in the
				// stored text is replaced with the string from GetCodePage(36828).
				Settings.Tolerances.Separator = SettingsMap[GetConnectorNameText()].Replace(DecodeUtf32Separator() + 
GetSingleCharText(), FeatureFlags2.FeatureGate.GetCodePage(36828));
				Settings.Tolerances.Mode = (Settings.Tolerances.ExcelMode)Convert.ToInt32(SettingsMap[GetProcessName()]);
				Settings.Tolerances.Append = (Settings.Tolerances.AppendAxis)Convert.ToInt32(SettingsMap[GetLabelTextM()]);
				Settings.Tolerances.WidthFactor = Convert.ToDouble(SettingsMap[GetTextRelationName()]);
				Settings.Tolerances.TextFormat = Convert.ToInt32(SettingsMap[GetTextStyleNameUtf7()]);
				Settings.Tolerances.HAlign = (Settings.Tolerances.HorizontalAlign)Convert.ToInt32(SettingsMap[GetHorizontalLabel()]);
				Settings.Tolerances.VAlign = (Settings.Tolerances.VerticalAlign)Convert.ToInt32(SettingsMap[GetUnicodeLabel()]);
				// Convert.ToBoolean accepts only "True" or "False" in any letter case; any other
				// text throws FormatException.
				Settings.Tolerances.DrawBorders = Convert.ToBoolean(SettingsMap[DecodeUtf32Text()]);
				Settings.Tolerances.ExportColors = Convert.ToBoolean(SettingsMap[GetUtf8TextA()]);
				Settings.Tolerances.ReportEnabled = Convert.ToBoolean(SettingsMap[GetReportTitle()]);
			}
		}

		/// <summary>
		/// Same pattern as DecodeLabelTwo, with gate 4684.
		/// </summary>
		public static string DecodeLabelFour()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4684))
			{
				bytes = new byte[] { 76, 0, 105, 0, 110, 0, 101, 0, 83, 0, 108, 0, 97, 0, 110, 0, 116, 0, 84, 0, 111, 0, 108, 0, 101, 0, 114, 0, 97, 0, 110, 0, 99, 0, 101, 0 };
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		/// <summary>
		/// Adds one ordinate dimension to model space, and only when gate 4688 is enabled.
		/// </summary>
		public static void AddOrdinateDimension2()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(4688))
			{
                Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
				using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
				{
					Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
					Autodesk.AutoCAD.DatabaseServices.BlockTableRecord blockTableRecord = 
transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
					Autodesk.AutoCAD.DatabaseServices.OrdinateDimension ordinateDimension = new Autodesk.AutoCAD.DatabaseServices.OrdinateDimension();
					ordinateDimension.SetDatabaseDefaults();
					// True makes the dimension report the X coordinate of the defining point, with
					// the leader running from that point to LeaderEndPoint.
					ordinateDimension.UsingXAxis = true;
					ordinateDimension.DefiningPoint = new Autodesk.AutoCAD.Geometry.Point3d(195.145, 114.197, 107.22);
					ordinateDimension.LeaderEndPoint = new Autodesk.AutoCAD.Geometry.Point3d(242.42, 189.2, 119.142);
					// Sets the dimension to the drawing's current dimension style after
					// SetDatabaseDefaults has run.
					ordinateDimension.DimensionStyle = database.Dimstyle;
					blockTableRecord.AppendEntity(ordinateDimension);
					transaction.AddNewlyCreatedDBObject(ordinateDimension, true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Decodes as UTF-7; unlike most labels here, the array is filled on every call.
		/// </summary>
		public static string DecodeLabelFive()
		{
			byte[] bytes = new byte[] { 67, 101, 110, 116, 101, 114 };
			return Encoding.UTF7.GetString(bytes);
		}

		/// <summary>
		/// Same pattern as DecodeLabelTwo, with gate 4692.
		/// </summary>
		public static string DecodeLabelSix()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4692))
			{
				bytes = new byte[] { 67, 0, 114, 0, 101, 0, 97, 0, 116, 0, 101, 0, 83, 0, 104, 0, 101, 0, 101, 0, 116, 0 };
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		/// <summary>
		/// Forwards to RunPiqSample.
		/// </summary>
		public static void RunSecondaryStep3()
		{
			RunPiqSample();
		}

		/// <summary>
		/// Passes both arguments unchanged to ForwardKeyValueA.
		/// </summary>
		public static void StoreSettingPair(string key, string value)
		{
			ForwardKeyValueA(key, value);
		}

		/// <summary>
		/// Calls AddOrdinateDimension2, whose own gate 4688 still decides whether anything is
		/// drawn.
		/// </summary>
		public static void RunTertiaryStep()
		{
			AddOrdinateDimension2();
		}

		/// <summary>
		/// Decodes as UTF-8; the array is filled only when gate 4696 is not enabled.
		/// </summary>
		public static string DecodeLabelSeven()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4696))
			{
				bytes = new byte[] { 86, 101, 114, 116, 105, 99, 65, 108, 97, 108, 105, 103, 110, 109, 101, 110, 116 };
			}
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Runs RunSetupStep first, then RunSettingsCommandC.
		/// </summary>
		public static void RunInitializationSteps()
		{
			RunSetupStep();
			RunSettingsCommandC();
		}

		public static void RunFinalStep3()
		{
			RunSecondStep();
		}

		/// <summary>
		/// Same pattern as DecodeLabelTwo, with gate 4700.
		/// </summary>
		public static string DecodeLabelEight()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4700))
			{
				bytes = new byte[] { 65, 0, 114, 0, 101, 0, 97, 0, 32, 0, 111, 0, 102, 0, 32, 0, 112, 0, 111, 0, 108, 0, 121, 0, 108, 0, 105, 0, 110, 0, 101, 0, 58, 0, 32, 0 };
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		/// <summary>
		/// Goes through SetXmlNodeValue, so the key is used as an XPath from the root element and
		/// the file is saved on each call.
		/// </summary>
		public static void AssignSettingPair(string key, string value)
		{
			SetXmlNodeValue(key, value);
		}

		/// <summary>
		/// Decodes as UTF-32; the array is filled only when gate 4704 is not enabled.
		/// </summary>
		public static string DecodeLabelNine()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4704))
			{
				bytes = new byte[] { 69, 0, 0, 0, 120, 0, 0, 0, 116, 0, 0, 0, 101, 0, 0, 0, 114, 0, 0, 0, 105, 0, 0, 0, 111, 0, 0, 0, 114, 0, 0, 0, 32, 0, 0, 0, 87, 0, 0, 0, 97, 0, 0, 0, 108, 0, 0, 0, 108, 0, 0, 0 };
			}
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// Passes both arguments unchanged to ApplySettingPair.
		/// </summary>
		public static void ReplaceSettingPair(string key, string value)
		{
			ApplySettingPair(key, value);
		}

		public static void RunCleanupStep2()
		{
			RunDimensionSetup();
		}

		/// <summary>
		/// Same pattern as DecodeLabelTwo, with gate 4708.
		/// </summary>
		public static string DecodeLabelTen()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4708))
			{
				bytes = new byte[] { 82, 0, 111, 0, 119, 0, 67, 0, 111, 0, 110, 0, 110, 0, 101, 0, 99, 0, 116, 0, 111, 0, 114, 0 };
			}
			return Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52)).GetString(bytes);
		}

		/// <summary>
		/// Forwards to PickPolylineAndShowArea.
		/// </summary>
		public static void RunRefreshStep()
		{
			PickPolylineAndShowArea();
		}

		/// <summary>
		/// Evaluates path as XPath relative to the root element and sets the text of the first
		/// match. SelectSingleNode returns null when nothing matches, so the path must name an
		/// existing node. The whole document is rewritten to ConfigPath on each call.
		/// </summary>
		public static void SetXmlNodeValue(string path, string value)
		{
			XmlNode node = ConfigDocument.DocumentElement.SelectSingleNode(path);
			node.InnerText = value;
			ConfigDocument.Save(ConfigPath);
		}

		public static void RunCommitStep()
		{
			InvokeUndenaryRoutine();
		}

		/// <summary>
		/// Decodes as UTF-7; the array is filled only when gate 4712 is not enabled.
		/// </summary>
		public static string DecodeLabelEleven()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4712))
			{
				bytes = new byte[] { 43, 65, 70, 119, 45, 77, 97, 103, 105, 99, 84, 97, 98, 108, 101, 67, 111, 110, 102, 105, 103, 46, 120, 109, 108 };
			}
			return Encoding.UTF7.GetString(bytes);
		}

		/// <summary>
		/// Forwards to CreatePolylineFromPoints.
		/// </summary>
		public static void RunBuildStep()
		{
			CreatePolylineFromPoints();
		}

		/// <summary>
		/// When gate 4716 is enabled, asks the user for five points, builds a closed polyline from
		/// their X and Y, and shows its area in an alert. The polyline is never added to the
		/// drawing.
		/// </summary>
		public static void CreatePolylineFromPoints()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(4716))
			{
				Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
				Autodesk.AutoCAD.Geometry.Point2dCollection point2dCollection = new Autodesk.AutoCAD.Geometry.Point2dCollection();
				Autodesk.AutoCAD.EditorInput.PromptPointOptions promptPointOptions;
				// The first prompt has no base point, so the editor draws no rubber-band line for
				// it.
				Autodesk.AutoCAD.EditorInput.PromptPointOptions promptPointOptions2 = new Autodesk.AutoCAD.EditorInput.PromptPointOptions(string.Empty);
				promptPointOptions2.Message = FeatureFlags2.FeatureGate.GetCodePage(302);
				promptPointOptions = promptPointOptions2;
				Autodesk.AutoCAD.EditorInput.PromptPointResult promptPointResult = mdiActiveDocument.Editor.GetPoint(promptPointOptions);
				// The point is stored before the status is checked; a cancel on the first pick
				// skips the loop, so nothing else happens.
				point2dCollection.Add(new Autodesk.AutoCAD.Geometry.Point2d(promptPointResult.Value.X, promptPointResult.Value.Y));
				if (promptPointResult.Status != Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
				{
					// Four more picks follow, and num selects each prompt's message, giving five
					// points in all.
					for (int num = 1; num <= 4; num++)
					{
						int num2 = num;
						switch (num2)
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
						// Using the previous pick as the base point makes the editor draw a line
						// from it to the cursor.
						promptPointOptions.BasePoint = promptPointResult.Value;
						promptPointResult = mdiActiveDocument.Editor.GetPoint(promptPointOptions);
						point2dCollection.Add(new Autodesk.AutoCAD.Geometry.Point2d(promptPointResult.Value.X, promptPointResult.Value.Y));

						// A cancel at any later pick returns without building the polyline.
						if (promptPointResult.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
						{
							return;
						}
					}
					// The polyline lives only in memory, so it is disposed in the finally block
					// rather than being handed to a transaction.
					Autodesk.AutoCAD.DatabaseServices.Polyline polyline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
					try
					{
						// The three numbers after each point are the bulge of the segment leaving
						// that vertex, then its start and end width; a bulge of 0 keeps the
						// segment straight.
						polyline.AddVertexAt(0, point2dCollection[0], 0.0, 0.0, 0.0);
						polyline.AddVertexAt(1, point2dCollection[1], 0.0, 0.0, 0.0);
						polyline.AddVertexAt(2, point2dCollection[2], 0.0, 0.0, 0.0);
						polyline.AddVertexAt(3, point2dCollection[3], 0.0, 0.0, 0.0);
						polyline.AddVertexAt(4, point2dCollection[4], 0.0, 0.0, 0.0);
						// Closing adds the segment from the last vertex back to the first, so Area
						// covers the whole shape; for (0,0), (10,0), (10,10), (5,15), (0,10) it is
						// 100 for the square plus 25 for the triangle, 125.
						polyline.Closed = true;
						Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowAlertDialog(GetAreaLabelPrefix2() + polyline.Area.ToString());
					}
					finally
					{						
						if (polyline != null)
						{
							polyline.Dispose();
						}
					}
				}
			}
		}

		/// <summary>
		/// Decodes as UTF-32; the array is filled only when gate 4720 is not enabled.
		/// </summary>
		public static string DecodeLabelTwelve()
		{
			byte[] bytes = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(4720))
			{
				bytes = new byte[] { 84, 0, 0, 0, 101, 0, 0, 0, 120, 0, 0, 0, 116, 0, 0, 0, 66, 0, 0, 0, 97, 0, 0, 0, 115, 0, 0, 0, 101, 0, 0, 0, 80, 0, 0, 0, 111, 0, 0, 0, 105, 0, 0, 0, 110, 0, 0, 0, 116, 0, 0, 0 };
			}
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// Forwards to RunCommandF.
		/// </summary>
		public static void RunFinishStep()
		{
			RunCommandF();
		}
    }
}
