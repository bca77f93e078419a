/*
 * Holds a Windows Forms dialog and static AutoCAD helpers that work on the active drawing. The
 * main path starts in a button handler, which reads the side count, size, turn angle, ring count
 * and colour mode from the form and asks the user to pick a point. DrawPattern then builds nested
 * rotated polygons as Line entities and writes them to model space in one transaction. Other
 * helpers add ordinate dimensions, count the entities picked through a type filter, or delete a
 * named layer state. Almost every action first checks a numeric FeatureFlags.FeatureGate id, and
 * the text helpers build their strings from byte arrays with various encodings.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
namespace CadDrawingTools2
{
	public partial class CadToolsForm : Form
	{
		/// <summary>
		/// When gate 13564 is on, opens model space for write inside a transaction and adds one
		/// ordinate dimension measured along X. It uses fixed defining and leader points and the
		/// drawing's current dimension style. If Commit is not reached, disposing the transaction
		/// abandons the new entity.
		/// </summary>
		public static void AddSampleDimensionFirst()
		{
			if (FeatureFlags.FeatureGate.IsEnabled(13564))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					OrdinateDimension ordinateDimension = new OrdinateDimension();
					// Defaults are applied first, so the explicit axis, points and style set below
					// override them.
					ordinateDimension.SetDatabaseDefaults();
					ordinateDimension.UsingXAxis = true;
					ordinateDimension.DefiningPoint = new Point3d(70.87, 174.199, 198.45);
					ordinateDimension.LeaderEndPoint = new Point3d(78.125, 152.11, 134.188);
					ordinateDimension.DimensionStyle = database.Dimstyle;
					blockTableRecord.AppendEntity(ordinateDimension);
					// The entity must be appended to its owner before the transaction is told
					// about it, so the transaction tracks an object that already sits in the model
					// space record.
					transaction.AddNewlyCreatedDBObject(ordinateDimension, true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Same steps as AddSampleDimensionFirst, but with gate 13572 and different fixed points.
		/// </summary>
		public static void AddSampleDimensionSecond()
		{
			if (FeatureFlags.FeatureGate.IsEnabled(13572))
			{
				Database database = Application.DocumentManager.MdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					OrdinateDimension ordinateDimension = new OrdinateDimension();
					ordinateDimension.SetDatabaseDefaults();
					ordinateDimension.UsingXAxis = true;
					ordinateDimension.DefiningPoint = new Point3d(159.9, 149.16, 7.63);
					ordinateDimension.LeaderEndPoint = new Point3d(102.3, 225.167, 161.137);
					ordinateDimension.DimensionStyle = database.Dimstyle;
					blockTableRecord.AppendEntity(ordinateDimension);
					transaction.AddNewlyCreatedDBObject(ordinateDimension, true);
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Prompts for a selection limited by an entity-type filter. On OK it shows
		/// GetSelectedCountPrefix followed by the count. Any other prompt status, such as a cancel,
		/// shows GetSelectionErrorText instead.
		/// </summary>
		public static void CountSelectedEntities2()
		{
			Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
			// Group code 0 is the DXF entity-type code, so only entities whose type matches
			// GetSelectionTypeName can be picked.
			TypedValue[] array = new TypedValue[1];
			array.SetValue(new TypedValue(0, CadToolsForm.GetSelectionTypeName()), 0);
			SelectionFilter filter = new SelectionFilter(array);
			PromptSelectionResult selection = editor.GetSelection(filter);
			if (selection.Status == PromptStatus.OK)
			{
				SelectionSet value = selection.Value;
				Application.ShowAlertDialog(CadToolsForm.GetSelectedCountPrefix() + value.Count.ToString());
				return;
			}
			Application.ShowAlertDialog(CadToolsForm.GetSelectionErrorText());
		}

		/// <summary>
		/// Identical to CountSelectedEntities2 except that the count is prefixed with
		/// GetObjectsNumberMessage.
		/// </summary>
		public static void CountSelectedEntitiesAlt()
		{
			Editor editor = Application.DocumentManager.MdiActiveDocument.Editor;
			TypedValue[] array = new TypedValue[1];
			array.SetValue(new TypedValue(0, CadToolsForm.GetSelectionTypeName()), 0);
			SelectionFilter filter = new SelectionFilter(array);
			PromptSelectionResult selection = editor.GetSelection(filter);
			if (selection.Status == PromptStatus.OK)
			{
				SelectionSet value = selection.Value;
				Application.ShowAlertDialog(CadToolsForm.GetObjectsNumberMessage() + value.Count.ToString());
				return;
			}
			Application.ShowAlertDialog(CadToolsForm.GetSelectionErrorText());
		}

		/// <summary>
		/// The layer state name comes from gate text 64006. The HasLayerState check means a drawing
		/// without that state is left untouched.
		/// </summary>
		public static void DeleteSavedLayerState()
		{
			Autodesk.AutoCAD.DatabaseServices.LayerStateManager layerStateManager = Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			string text = FeatureFlags.FeatureGate.GetText(64006);
			if (layerStateManager.HasLayerState(text))
			{
				layerStateManager.DeleteLayerState(text);
			}
		}

		/// <summary>
		/// Forwards to AddSampleDimensionFirst only, so it still depends on that method's gate.
		/// </summary>
		public static void RunSampleDimensions()
		{
			CadToolsForm.AddSampleDimensionFirst();
		}

		public static void RunDefaultPattern()
		{
			CadToolsForm.AddRotatedPolygonToModelSpace();
		}

		public static void ResetDrawing()
		{
			CadToolsForm.RunDimensionSetupCommand();
		}

		public static void RunIntroduction()
		{
			CadToolsForm.CountSelectedEntities3();
		}

		/// <summary>
		/// The three wrappers pass their arguments unchanged, so all gating and validation of
		/// values happens inside DrawPattern.
		/// </summary>
		public static void DrawPatternWithOptions(Point2d p, int n, double a1, double a2, int ci1, int ci2)
		{
			CadToolsForm.DrawPattern(p, n, a1, a2, ci1, ci2);
		}

		public static void DrawPatternOnDocument(Point2d p, int n, double a1, double a2, int ci1, int ci2)
		{
			CadToolsForm.DrawPattern(p, n, a1, a2, ci1, ci2);
		}

		public static void DrawPatternPreview(Point2d p, int n, double a1, double a2, int ci1, int ci2)
		{
			CadToolsForm.DrawPattern(p, n, a1, a2, ci1, ci2);
		}

		/// <summary>
		/// Draws ci1 regular n-sided polygons around centre p. The first has side length a1, and
		/// each next one is turned a2 degrees further and shrunk so that its corners touch the
		/// previous polygon's edges. All lines are collected first and then coloured and appended
		/// in a second pass, so colour runs follow drawing order. Nothing is written unless gate
		/// 13556 is on.
		/// </summary>
		public static void DrawPattern(Point2d p, int n, double a1, double a2, int ci1, int ci2)
		{
			if (FeatureFlags.FeatureGate.IsEnabled(13556))
			{
				Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
				Database database = mdiActiveDocument.Database;
				using (Transaction transaction = database.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = transaction.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = transaction.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					List<Line> list = new List<Line>();
					// Rotation step between neighbouring vertices of one polygon: a full turn over n.
					double num = 6.283185307179586 / (double)n;
					// The angle typed by the user is in degrees and is turned into radians before
					// use. For example, 90 becomes pi/2.
					a2 = a2 * 3.141592653589793 / 180.0;
					// Half of one interior angle. For n = 6 this is 4π/12 = π/3, half of 120
					// degrees.
					double num2 = (double)(n - 2) * 3.141592653589793 / (2.0 * (double)n);
					// Turns side length into circumradius, since cos(num2) = sin(π/n). For n = 4
					// and a1 = 10: num2 = π/4, so num3 = 5 / 0.7071 ≈ 7.071.
					double num3 = a1 / 2.0 / System.Math.Cos(num2);
					Point2d[] array = new Point2d[n];
					for (int i = 0; i < ci1; i++)
					{
						// The first corner sits on +X at the current radius and is turned a2·i
						// about p, so polygon i is rotated i steps in all.
						array[0] = new Point2d(p.X + num3, p.Y).RotateBy(a2 * (double)i, p);
						// Law of sines in the triangle formed by the centre, an old corner and the
						// new corner on the old edge gives the next radius. Square example with r
						// = 7.071 and a2 = 45°: sin(π/4) / sin(π/2) = 0.7071, giving r = 5.0. The
						// update comes after array[0], so polygon 0 keeps the starting radius.
						num3 = num3 * System.Math.Sin(num2) / System.Math.Sin(3.141592653589793 - num2 - a2);
						// Each pass adds n − 1 edges between consecutive corners, and the closing
						// edge below makes n lines per polygon, ci1·n in all. With ci1 of 0, the
						// transaction commits no lines.
						for (int j = 1; j < n; j++)
						{
							array[j] = array[j - 1].RotateBy(num, p);
							list.Add(new Line(new Point3d(array[j - 1].X, array[j - 1].Y, 0.0), new Point3d(array[j].X, array[j].Y, 0.0)));
						}
						list.Add(new Line(new Point3d(array[n - 1].X, array[n - 1].Y, 0.0), new Point3d(array[0].X, array[0].Y, 0.0)));
					}
					// num4 is the colour index. num5 starts at −1 so the first increment makes it
					// 0, which triggers the first colour step on line one.
					int num4 = 0;
					int num5 = -1;
					Random random = new Random();
					foreach (Line current in list)
					{
						// Defaults are set before ColorIndex, so the colour chosen below is the
						// one kept.
						current.SetDatabaseDefaults();
						// Mode 0 advances the colour once per group of n lines and wraps it back
						// inside the range.
						if (ci2 == 0)
						{
							num5++;
							if (num5 % n == 0)
							{
								num4++;
								if (num4 >= 256)
								{
									num4 = 1;
								}
							}
						}
						else if (ci2 == 1)
						{
							// Colour steps on every line, giving 1, 2, …, 255, then 1 again.
							num4++;
							if (num4 >= 256)
							{
								num4 = 1;
							}
						}
						else if (ci2 == 2)
						{
							num5++;
							if (num5 % n == 0)
							{
								// Random.Next(256) returns 0 to 255 and is drawn once per polygon
								// of n lines. This Random is created on each call.
								num4 = random.Next(256);
							}
						}
						else if (ci2 == 3)
						{
							// A fresh random index for every single line.
							num4 = random.Next(256);
						}
						// For any ci2 outside 0 to 3 (including a combo SelectedIndex of −1), num4
						// stays 0 for every line.
						current.ColorIndex = num4;
						blockTableRecord.AppendEntity(current);
						transaction.AddNewlyCreatedDBObject(current, true);
					}
					transaction.Commit();
				}
			}
		}

		/// <summary>
		/// Builds a 12-byte array and decodes it as UTF-8. The first six bytes are written only
		/// when gate 13600 is off; the last six are always written.
		/// </summary>
		public static string GetFallbackLabel()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(13600))
			{
				array = new byte[12];
				array[0] = 233;
				array[1] = 156;
				array[2] = 128;
				array[3] = 228;
				array[4] = 184;
				array[5] = 186;
			}
			array[6] = 230;
			array[7] = 149;
			array[8] = 180;
			array[9] = 230;
			array[10] = 149;
			array[11] = 176;
			return Encoding.UTF8.GetString(array);
		}

		/// <summary>
		/// Follows the same split-array shape with 29 bytes, where the gate 13596 check covers the
		/// first 15 bytes.
		/// </summary>
		public static string GetSelectionErrorText()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(13596))
			{
				array = new byte[29];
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
				array[14] = 99;
			}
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
			array[28] = 48;
			return Encoding.UTF8.GetString(array);
		}

		public static string GetAsciiCaption()
		{
			return Encoding.UTF7.GetString(new byte[]
			{
				65,
				78, 
				83,
				73,
				51,
				49
			});
		}

		/// <summary>
		/// Same shape with 31 bytes, but decoded with the encoding whose name is gate text 0 rather
		/// than UTF-8.
		/// </summary>
		public static string GetSelectionSummaryText()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(13604))
			{
				array = new byte[31];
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
				array[14] = 99;
				array[15] = 116;
			}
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
			array[28] = 50;
			array[29] = 53;
			array[30] = 52;
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(array);
		}

		public static string GetNoObjectsMessage()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(13592))
			{
				array = new byte[30];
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
				array[14] = 99;
			}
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
			array[28] = 54;
			array[29] = 48;
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(array);
		}

		/// <summary>
		/// Decodes a fixed byte array with the encoding named by gate text 0, so the result depends
		/// on that gate text.
		/// </summary>
		public static string GetPromptText()
		{
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(new byte[]
			{
				208,
				232, 
				206,
				170,
				213,
				251,
				202,
				253
			});
		}

		public static string GetLinetypeLabel()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(13568))
			{
				array = new byte[13];
				array[0] = 67;
				array[1] = 111;
				array[2] = 108;
				array[3] = 111;
				array[4] = 114;
				array[5] = 76;
				array[6] = 105;
			}
			array[7] = 110;
			array[8] = 101;
			array[9] = 116;
			array[10] = 121;
			array[11] = 112;
			array[12] = 101;
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(array);
		}

		/// <summary>
		/// Uses the encoding named by gate text 84, a different source from the gate text 0 used
		/// elsewhere.
		/// </summary>
		public static string GetWindowTitle()
		{
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(new byte[]
			{
				13,
				78, 
				253,
				128,
				73,
				123,
				142,
				78,
				48,
				0
			});
		}

		public static string GetHeaderText()
		{
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(new byte[]
			{
				0,
				151,
				58,
				78,
				116,
				101,
				112,
				101
			});
		}

		/// <summary>
		/// GetAsciiLabel, GetAsciiTag and GetSelectionTypeName decode the same six bytes with
		/// UTF-7. GetSelectionTypeName's result is the type filter used by both counting commands.
		/// </summary>
		public static string GetAsciiLabel()
		{
			return Encoding.UTF7.GetString(new byte[]
			{
				67,
				73,
				82,
				67,
				76,
				69
			});
		}

		/// <summary>
		/// Same bytes and layout as GetFallbackLabel, but gated on 13576.
		/// </summary>
		public static string GetUtf8Label()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(13576))
			{
				array = new byte[12];
				array[0] = 233;
				array[1] = 156;
				array[2] = 128;
				array[3] = 228;
				array[4] = 184;
				array[5] = 186;
			}
			array[6] = 230;
			array[7] = 149;
			array[8] = 180;
			array[9] = 230;
			array[10] = 149;
			array[11] = 176;
			return Encoding.UTF8.GetString(array);
		}

		public static void ShowSelectedCount()
		{
			CadToolsForm.ShowSelectionCount();
		}

		/// <summary>
		/// Same 31-byte split layout as GetSelectionSummaryText, gated on 13584 and differing only
		/// in its last three bytes.
		/// </summary>
		public static string GetSelectionCountMessage()
		{
			byte[] array = null;
			if (!FeatureFlags.FeatureGate.IsEnabled(13584))
			{
				array = new byte[31];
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
				array[14] = 99;
				array[15] = 116;
			}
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
			array[28] = 50;
			array[29] = 52;
			array[30] = 51;
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(array);
		}

		public static string GetNoticeText()
		{
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(new byte[]
			{
				178,
				187, 
				196,
				220,
				181,
				200,
				211,
				218, 
				48
			});
		}

		public static string GetAsciiTag()
		{
			return Encoding.UTF7.GetString(new byte[]
			{
				67,
				73, 
				82,
				67,
				76,
				69
			});
		}

		public static string GetSelectionTypeName()
		{
			return Encoding.UTF7.GetString(new byte[]
			{
				67,
				73,
				82,
				67,
				76,
				69
			});
		}

		public static void RunCleanup()
		{
			CadToolsForm.DeleteSavedLayerState();
		}

		public static void InitializeDefaults()
		{
			CadToolsForm.RunAuxiliaryCommand();
		}

		public static void RunStartup()
		{
			CadToolsForm.DrawCirclesWithLinetype();
		}

		public void OnInputValidating(object sender, CancelEventArgs e)
		{
			ValidateRotationBox(sender, e);
		}

		public void OnFormClosingConfirm(object sender, FormClosingEventArgs e)
		{
			AllowFormClosing(sender, e);
		}

		/// <summary>
		/// Does nothing when gate 13588 is on. Otherwise Convert throws on non-numeric text before
		/// any prompt appears.
		/// </summary>
		public void OnStartDrawing(object sender, EventArgs e)
		{
			if (FeatureFlags.FeatureGate.IsEnabled(13588))
			{
				return;
			}
			int num = Convert.ToInt32(this.CountBox.Text);
			// AngleBox goes in as a1, the side length, while InputTextBox goes in as a2, the
			// per-polygon turn in degrees. CodeTextBox supplies ci1, the polygon count.
			double num2 = Convert.ToDouble(this.AngleBox.Text);
			double num3 = Convert.ToDouble(this.InputTextBox.Text);
			int num4 = Convert.ToInt32(this.CodeTextBox.Text);
			int num5 = Convert.ToInt32(this.ModeComboBox.SelectedIndex);
			Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
			PromptPointResult point = mdiActiveDocument.Editor.GetPoint(FeatureFlags.FeatureGate.GetText(42706));
			if (point.Status == PromptStatus.OK)
			{
				Point3d value = point.Value;
				DrawPattern(new Point2d(value.X, point.Value.Y), num, num2, num3, num4, num5);
			}
			// The form closes whether or not a point was picked.
			base.Close();
		}

		public void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OnWebsiteLinkClicked(sender, e);
		}

		/// <summary>
		/// Same body as OnStartDrawing, gated on 13580.
		/// </summary>
		public void OnDrawButtonClick2(object sender, EventArgs e)
		{
			if (FeatureFlags.FeatureGate.IsEnabled(13580))
			{
				return;
			}
			int num = Convert.ToInt32(this.CountBox.Text);
			double num2 = Convert.ToDouble(this.AngleBox.Text);
			double num3 = Convert.ToDouble(this.InputTextBox.Text);
			int num4 = Convert.ToInt32(this.CodeTextBox.Text);
			int num5 = Convert.ToInt32(this.ModeComboBox.SelectedIndex);
			Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
			PromptPointResult point = mdiActiveDocument.Editor.GetPoint(FeatureFlags.FeatureGate.GetText(42706));
			if (point.Status == PromptStatus.OK)
			{
				Point3d value = point.Value;
				DrawPattern(new Point2d(value.X, point.Value.Y), num, num2, num3, num4, num5);
			}
			base.Close();
		}

		public void OnFormLoad(object sender, EventArgs e)
		{
			ResetModeSelection(sender, e);
		}

		public static void RunSetup()
		{
			CadToolsForm.SetTextStyleFonts();
		}

		public void OnInputFocused(object sender, EventArgs e)
		{
			// Clear removes every error the provider holds, not just the one for this control.
			this.InputErrorProvider.Clear();
		}

		public static void RunPostInit()
		{
			CadToolsForm.ApplyTextStyleFonts();
		}

		public void OnWebsiteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Starts whatever the HelpLink label text names through the shell.
			Process.Start(this.HelpLink.Text);
		}

		/// <summary>
		/// Checks CodeTextBox, the polygon count. A value below 97 sets gate text 64004 as the
		/// error, and text that does not parse uses GetHeaderText. Setting e.Cancel keeps focus on
		/// the box.
		/// </summary>
		public void ValidateColorCode(object sender, CancelEventArgs e)
		{
			try
			{
				double num = Convert.ToInt32(this.CodeTextBox.Text);
				if (num < 97.0)
				{
					this.InputErrorProvider.SetError(this.CodeTextBox, FeatureFlags.FeatureGate.GetText(64004));
					e.Cancel = true;
				}
			}
			catch
			{
				this.InputErrorProvider.SetError(this.CodeTextBox, GetHeaderText());
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Rejects fewer than 3 sides. This also keeps n from being 0, where DrawPattern divides by
		/// n. A parse failure shows GetPromptText.
		/// </summary>
		public void OnCountValidating(object sender, CancelEventArgs e)
		{
			try
			{
				double num = Convert.ToInt32(this.CountBox.Text);
				if (num < 3.0)
				{
					this.InputErrorProvider.SetError(this.CountBox, FeatureFlags.FeatureGate.GetText(64001));
					e.Cancel = true;
				}
			}
			catch
			{
				this.InputErrorProvider.SetError(this.CountBox, GetPromptText());
				e.Cancel = true;
			}
		}

		public void OnRangeValidating(object sender, CancelEventArgs e)
		{
			RelayValidatingEventB(sender, e);
		}

		/// <summary>
		/// The gate here works the other way round: drawing runs only when 13560 is on.
		/// </summary>
		public void OnOkButtonClick(object sender, EventArgs e)
		{
			if (FeatureFlags.FeatureGate.IsEnabled(13560))
			{
				int num = Convert.ToInt32(this.CountBox.Text);
				double num2 = Convert.ToDouble(this.AngleBox.Text);
				double num3 = Convert.ToDouble(this.InputTextBox.Text);
				int num4 = Convert.ToInt32(this.CodeTextBox.Text);
				int num5 = Convert.ToInt32(this.ModeComboBox.SelectedIndex);
				Document mdiActiveDocument = Application.DocumentManager.MdiActiveDocument;
				PromptPointResult point = mdiActiveDocument.Editor.GetPoint(FeatureFlags.FeatureGate.GetText(42706));
				if (point.Status == PromptStatus.OK)
				{
					Point3d value = point.Value;
					DrawPattern(new Point2d(value.X, point.Value.Y), num, num2, num3, num4, num5);
				}
				base.Close();
			}
		}

		public void OnCountValidating2(object sender, CancelEventArgs e)
		{
			OnCountValidating(sender, e);
		}

		public void OnColorValidating(object sender, CancelEventArgs e)
		{
			OnLengthValidating(sender, e);
		}

		public void OnErrorsReset(object sender, EventArgs e)
		{
			this.InputErrorProvider.Clear();
		}

		/// <summary>
		/// Clearing Cancel overrides a cancel set earlier in closing, such as one left by failed
		/// validation, so the form can still close with invalid fields.
		/// </summary>
		public void AllowFormCloseNow(object sender, FormClosingEventArgs e)
		{
			e.Cancel = false;
		}

		public void OnLinkHelpRequested(object sender, EventArgs e)
		{
			this.OnHelpRequested(sender, e);
		}

		public void OnHelpRequested(object sender, EventArgs e)
		{
			// Passes null event arguments; OnWebsiteLinkClicked reads only the label text.
			OnWebsiteLinkClicked(sender, null);
		}

		public void OnDialogShown(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		public void OnFormClosingPrompt(object sender, FormClosingEventArgs e)
		{
			AllowFormClosing(sender, e);
		}

		public void OnFieldValidating(object sender, CancelEventArgs e)
		{
			OnCountValidating(sender, e);
		}

		public void OnInputCancelValidating(object sender, CancelEventArgs e)
		{
			this.OnFieldValidating(sender, e);
		}

		public void OnFormValidating(object sender, CancelEventArgs e)
		{
			OnCountValidating(sender, e);
		}

		public void OnSpacingValidating(object sender, CancelEventArgs e)
		{
			ValidateRotationBox(sender, e);
		}

		public void OnFormEnter(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		public void OnClearErrors(object sender, EventArgs e)
		{
			this.InputErrorProvider.Clear();
		}

		public void OnAngleValidating(object sender, CancelEventArgs e)
		{
			OnFormValidating2(sender, e);
		}

		/// <summary>
		/// Same as AllowFormCloseNow; it is the target of both closing handlers.
		/// </summary>
		public void AllowFormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = false;
		}

		public void OnFormSizeChanged(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		public void OnRefreshRequested(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		public void OnSpacingChanged(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		public void OnInputChanged(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}
	}
}
