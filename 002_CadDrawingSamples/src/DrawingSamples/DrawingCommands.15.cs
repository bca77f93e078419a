/*
 * Holds AutoCAD sample commands for the active document, plus helpers that build message and
 * command strings from byte arrays. The command methods follow one pattern: get the active
 * database, start a transaction, open the block table for read and model space for write, create
 * an entity, call SetDatabaseDefaults, append it, register it with the transaction, then commit.
 * Most commands run only when a FeatureGate.IsEnabled check with a fixed number gives the expected
 * result. The string helpers fill an array in two parts and decode it with UTF-32, UTF-7 or a code
 * page from FeatureGate.GetCodePage. The RunStep methods only forward to another command.
 */
using System;
using System.Text;
using Microsoft.Win32;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using FeatureFlags2;
using MT = Autodesk.AutoCAD.ApplicationServices.Application;

namespace DrawingSamples
{
	public partial class DrawingCommands
	{
		/// <summary>
		/// Asks for a selection filtered on an entity type (group code 0) and a group-code 1001
		/// extended-data application name, then reports how many objects passed the filter.
		/// </summary>
		public static void CountSelectedEntities2()
		{
			// The editor of the active MDI document runs the prompt, so a document must be open
			// when this is called.
			Editor mdiActiveEditor = MT.DocumentManager.MdiActiveDocument.Editor;
			// A SelectionFilter ANDs its entries, so an object is selected only if it matches both
			// the type name and the group-code 1001 application name.
			TypedValue[] array = new TypedValue[2];
			array.SetValue(new TypedValue(0, GetCircleName2()), 0);
			// A 1001 entry matches objects that carry extended data registered under that
			// application name; objects without that xdata are left out of the selection.
			array.SetValue(new TypedValue(1001, GetAppRegistryName()), 1);
			SelectionFilter filter = new SelectionFilter(array);
			PromptSelectionResult selection = mdiActiveEditor.GetSelection(filter);
			// Any other status, such as a cancelled or empty prompt, goes to the alert below
			// instead of the count.
			if (selection.Status == PromptStatus.OK)
			{
				SelectionSet value = selection.Value;
				// The count is appended to the prefix text as a plain decimal number, so 7
				// matching objects give the prefix followed by "7".
				MT.ShowAlertDialog(GetSelectionCountPrefixUtf7() + value.Count.ToString());
				return;
			}
			// This alert shows a fixed text from GetStatusText16 and does not report which status
			// came back.
			MT.ShowAlertDialog(GetStatusText16());
		}
		/// <summary>
		/// Forwards to RunLabelStep.
		/// </summary>
		public static void RunStepOne()
		{
			RunLabelStep();
		}
		/// <summary>
		/// Forwards to RunUpdateStep.
		/// </summary>
		public static void RunStepTwo()
		{
			RunUpdateStep();
		}
		/// <summary>
		/// Forwards to AddMTextToModelSpace2.
		/// </summary>
		public static void RunStepThree()
		{
			AddMTextToModelSpace2();
		}
		/// <summary>
		/// Builds a 48-byte UTF-32 buffer in two parts and decodes it, so the result has 12
		/// characters of 4 bytes each.
		/// </summary>
		public static string GetApplicationsLabel4()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(31312))
			{
				// Bytes 0 to 23 are filled only on this branch; bytes 24 to 47 below are always
				// written, so both parts are needed for the full string.
				array = new byte[48];

                array[0] = 65;
                array[1] = 0;
                array[2] = 0;
                array[3] = 0;
                array[4] = 112;
                array[5] = 0;
                array[6] = 0;
                array[7] = 0;
                array[8] = 112;
                array[9] = 0;
                array[10] = 0;
                array[11] = 0;
                array[12] = 108;
                array[13] = 0;
                array[14] = 0;
                array[15] = 0;
                array[16] = 105;
                array[17] = 0;
                array[18] = 0;
                array[19] = 0;
                array[20] = 99;
                array[21] = 0;
                array[22] = 0;
                array[23] = 0;
			}
			array[24] = 97;
			array[25] = 0;
			array[26] = 0;
			array[27] = 0;
			array[28] = 116;
			array[29] = 0;
			array[30] = 0;
			array[31] = 0;
			array[32] = 105;
			array[33] = 0;
			array[34] = 0;
			array[35] = 0;
			array[36] = 111;
			array[37] = 0;
			array[38] = 0;
			array[39] = 0;
			array[40] = 110;
			array[41] = 0;
			array[42] = 0;
			array[43] = 0;
			array[44] = 115;
			array[45] = 0;
			array[46] = 0;
			array[47] = 0;
			// UTF-32 here is little-endian, so each character is its low byte followed by three
			// zero bytes.
			return System.Text.Encoding.UTF32.GetString(array);
		}
		/// <summary>
		/// Forwards to RunSampleStep3.
		/// </summary>
		public static void RunStepFour()
		{
			RunSampleStep3();
		}
		/// <summary>
		/// Draws a closed lightweight polyline in model space, and only when gate 31316 reports
		/// disabled.
		/// </summary>
		public static void CreatePolylineInModelSpace()
		{
			if (!FeatureGate.IsEnabled(31316))
			{
				Database mdiActiveDocument = MT.DocumentManager.MdiActiveDocument.Database;
				using (Transaction tr = mdiActiveDocument.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = tr.GetObject(mdiActiveDocument.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Polyline polyline = new Polyline();
					polyline.SetDatabaseDefaults();
					// The five vertices are (1,1), (1,2), (2,2), (3,2) and (4,4), so segments 0 to
					// 3 join them in that order.
					polyline.AddVertexAt(0, new Point2d(1.0, 1.0), 0.0, 0.0, 0.0);
					polyline.AddVertexAt(1, new Point2d(1.0, 2.0), 0.0, 0.0, 0.0);
					polyline.AddVertexAt(2, new Point2d(2.0, 2.0), 0.0, 0.0, 0.0);
					polyline.AddVertexAt(3, new Point2d(3.0, 2.0), 0.0, 0.0, 0.0);
					polyline.AddVertexAt(4, new Point2d(4.0, 4.0), 0.0, 0.0, 0.0);
					// The polyline is appended and registered with the transaction before the
					// bulge, the sixth vertex and the widths are set; it is still open for write,
					// so these later edits are saved by the commit.
					blockTableRecord.AppendEntity(polyline);
					tr.AddNewlyCreatedDBObject(polyline, true);
					// Bulge is the tangent of a quarter of the arc's included angle, and a
					// negative value turns the arc clockwise, so segment 3 from (3,2) to (4,4)
					// becomes a clockwise arc.
					polyline.SetBulgeAt(3, -0.5);
					// Index 5 appends (4,1) after (4,4), which makes segment 4 the straight run
					// from (4,4) down to (4,1).
					polyline.AddVertexAt(5, new Point2d(4.0, 1.0), 0.0, 0.0, 0.0);
					// Segment 4 tapers from width 0.1 at (4,4) to 0.5 at (4,1).
					polyline.SetStartWidthAt(4, 0.1);
					polyline.SetEndWidthAt(4, 0.5);
					// Closing adds a last segment from (4,1) back to the first vertex (1,1).
					polyline.Closed = true;
					tr.Commit();
				}
			}
		}
		/// <summary>
		/// An instance method, since it reads this.RegistryKeyName; it deletes that subkey tree
		/// under the product's user registry root and runs only when gate 31320 reports enabled.
		/// </summary>
		public void RemoveProfileRegistryKey2()
		{
			if (FeatureGate.IsEnabled(31320))
			{
				// This path is relative to HKEY_CURRENT_USER, which is why it is opened from
				// Registry.CurrentUser.
				string userRegistryProductRootKey = HostApplicationServices.Current.UserRegistryProductRootKey;
				RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(userRegistryProductRootKey);
				// The second argument true opens this key writable, which DeleteSubKeyTree needs.
				RegistryKey registryKey2 = registryKey.OpenSubKey(GetApplicationsLabel3(), true);
				try
				{
					// Names are compared case-insensitively (the third argument of
					// string.Compare), and the loop stops after the first match, so at most one
					// subtree is deleted.
					foreach (string b in registryKey2.GetSubKeyNames())
					{
						if (string.Compare(b, this.RegistryKeyName, true) == 0)
						{
							registryKey2.DeleteSubKeyTree(this.RegistryKeyName);
							break;
						}
					}
				}
				finally
				{
					// Both keys are closed in the finally block, so they are released even if
					// enumeration or deletion throws.
					registryKey2.Close();
					registryKey.Close();
				}
				// The message is written whether or not a matching subkey was found.
				MT.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetMagicTableUninstalledMessage());
			}
		}
		/// <summary>
		/// Adds one rotated linear dimension to model space when gate 31324 reports disabled.
		/// </summary>
		public static void AddRotatedDimensionA()
		{
			if (!FeatureGate.IsEnabled(31324))
			{
				Database mdiActiveDocument = MT.DocumentManager.MdiActiveDocument.Database;
				using (Transaction tr = mdiActiveDocument.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = tr.GetObject(mdiActiveDocument.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					RotatedDimension rotatedDimension = new RotatedDimension();
					rotatedDimension.SetDatabaseDefaults();
					rotatedDimension.XLine1Point = new Point3d(6.238, 223.151, 90.7);
					rotatedDimension.XLine2Point = new Point3d(239.76, 151.114, 66.11);
					// AutoCAD reads Rotation in radians.
					rotatedDimension.Rotation = 254.71;
					rotatedDimension.DimLinePoint = new Point3d(246.45, 16.2, 10.155);
					// Dimstyle is the database's current dimension style id, so the dimension
					// takes whatever style is current.
					rotatedDimension.DimensionStyle = mdiActiveDocument.Dimstyle;
					blockTableRecord.AppendEntity(rotatedDimension);
					tr.AddNewlyCreatedDBObject(rotatedDimension, true);
					tr.Commit();
				}
			}
		}
		/// <summary>
		/// Forwards to DrawMTextWithLeader2.
		/// </summary>
		public static void RunStepFive()
		{
			DrawMTextWithLeader2();
		}
		/// <summary>
		/// Forwards to CreatePolylineInModelSpace, so the polyline is drawn only under that
		/// method's own gate check.
		/// </summary>
		public static void RunPolylineCreation()
		{
			CreatePolylineInModelSpace();
		}
		/// <summary>
		/// Forwards to SendDocumentCommands2.
		/// </summary>
		public static void RunStepSix()
		{
			SendDocumentCommands2();
		}
		/// <summary>
		/// Forwards to DrawHatchedArcAndCircle.
		/// </summary>
		public static void RunStepSeven()
		{
			DrawHatchedArcAndCircle();
		}
		/// <summary>
		/// Forwards to CreateArcHatchAndCircle.
		/// </summary>
		public static void RunStepEight()
		{
			CreateArcHatchAndCircle();
		}
		/// <summary>
		/// Forwards to InvokeStepFive.
		/// </summary>
		public static void RunStepNine()
		{
			InvokeStepFive();
		}
		/// <summary>
		/// Queues two command strings on the active document. SendStringToExecute runs them after
		/// the current command ends, in the order queued, with activate set to true and echo turned
		/// off.
		/// </summary>
		public static void SendStartupCommands6()
		{
			Document mdiActiveDocument = MT.DocumentManager.MdiActiveDocument;
			mdiActiveDocument.SendStringToExecute(BuildEncodedTextO(), true, false, false);
			mdiActiveDocument.SendStringToExecute(GetZoomAllCommandUtf7(), true, false, false);
		}
		/// <summary>
		/// Same steps as AddRotatedDimensionA with other points, but it runs when gate 31328
		/// reports enabled.
		/// </summary>
		public static void AddRotatedDimensionB()
		{
			if (FeatureGate.IsEnabled(31328))
			{
				Database mdiActiveDocument = MT.DocumentManager.MdiActiveDocument.Database;
				using (Transaction tr = mdiActiveDocument.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = tr.GetObject(mdiActiveDocument.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					RotatedDimension rotatedDimension = new RotatedDimension();
					rotatedDimension.SetDatabaseDefaults();
					rotatedDimension.XLine1Point = new Point3d(251.22, 74.96, 50.167);
					rotatedDimension.XLine2Point = new Point3d(138.158, 68.51, 114.141);
					rotatedDimension.Rotation = 164.711;
					rotatedDimension.DimLinePoint = new Point3d(128.14, 165.49, 152.131);
					rotatedDimension.DimensionStyle = mdiActiveDocument.Dimstyle;
					blockTableRecord.AppendEntity(rotatedDimension);
					tr.AddNewlyCreatedDBObject(rotatedDimension, true);
					tr.Commit();
				}
			}
		}
		/// <summary>
		/// Saves a layer state named by BuildColorLinetypeName, only if no state with that name
		/// exists yet, so calling it again leaves the first saved state as it was.
		/// </summary>
		public static void SaveCurrentLayerState2()
		{
			LayerStateManager layerStateManager = MT.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
			string @string = BuildColorLinetypeName();
			if (!layerStateManager.HasLayerState(@string))
			{
				// The mask records only layer color and linetype; ObjectId.Null means no viewport
				// is tied to the state.
				layerStateManager.SaveLayerState(@string, LayerStateMasks.Color | LayerStateMasks.LineType, ObjectId.Null);
			}
		}
		/// <summary>
		/// Decodes 12 bytes with the code page that FeatureGate.GetCodePage(52) returns; bytes 0 to
		/// 5 are filled only when gate 31332 reports disabled.
		/// </summary>
		public static string GetLoaderText()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(31332))
			{
				array = new byte[12];

                array[0] = 76;
                array[1] = 0;
                array[2] = 79;
                array[3] = 0;
                array[4] = 65;
                array[5] = 0;
            }
			array[6] = 68;
			array[7] = 0;
			array[8] = 69;
			array[9] = 0;
			array[10] = 82;
			array[11] = 0;
			return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(array);
        }
		/// <summary>
		/// An instance method forwarding to DrawMTextSample.
		/// </summary>
		public void RunStepTen()
		{
			DrawMTextSample();
		}
		/// <summary>
		/// Same two-part build as GetApplicationsLabel4: 48 bytes decoded as UTF-32 give 12
		/// characters, with bytes 0 to 23 written only when gate 31336 reports disabled.
		/// </summary>
		public static string GetZoomAllCommandUtf32()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(31336))
			{
				array = new byte[48];

                array[0] = 46;
                array[1] = 0;
                array[2] = 0;
                array[3] = 0;
                array[4] = 95;
                array[5] = 0;
                array[6] = 0;
                array[7] = 0;
                array[8] = 122;
                array[9] = 0;
                array[10] = 0;
                array[11] = 0;
                array[12] = 111;
                array[13] = 0;
                array[14] = 0;
                array[15] = 0;
                array[16] = 111;
                array[17] = 0;
                array[18] = 0;
                array[19] = 0;
                array[20] = 109;
                array[21] = 0;
                array[22] = 0;
                array[23] = 0;
			}
			array[24] = 32;
			array[25] = 0;
			array[26] = 0;
			array[27] = 0;
			array[28] = 95;
			array[29] = 0;
			array[30] = 0;
			array[31] = 0;
			array[32] = 97;
			array[33] = 0;
			array[34] = 0;
			array[35] = 0;
			array[36] = 108;
			array[37] = 0;
			array[38] = 0;
			array[39] = 0;
			array[40] = 108;
			array[41] = 0;
			array[42] = 0;
			array[43] = 0;
			array[44] = 32;
			array[45] = 0;
			array[46] = 0;
			array[47] = 0;
			return System.Text.Encoding.UTF32.GetString(array);
        }
		/// <summary>
		/// Forwards to RunSampleStep12.
		/// </summary>
		public static void RunStepEleven()
		{
			RunSampleStep12();
		}
		/// <summary>
		/// Adds a radial dimension when gate 31340 reports enabled; the center and chord point set
		/// the measured radius, and LeaderLength sets how far the leader extends.
		/// </summary>
		public static void AddRadialDimension()
		{
			if (FeatureGate.IsEnabled(31340))
			{
				Database mdiActiveDocument = MT.DocumentManager.MdiActiveDocument.Database;
				using (Transaction tr = mdiActiveDocument.TransactionManager.StartTransaction())
				{
					BlockTable blockTable = tr.GetObject(mdiActiveDocument.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					RadialDimension radialDimension = new RadialDimension();
					radialDimension.SetDatabaseDefaults();
					radialDimension.Center = new Point3d(55.67, 84.211, 22.161);
					radialDimension.ChordPoint = new Point3d(101.53, 200.99, 53.61);
					radialDimension.LeaderLength = 195.152;
					radialDimension.DimensionStyle = mdiActiveDocument.Dimstyle;
					blockTableRecord.AppendEntity(radialDimension);
					tr.AddNewlyCreatedDBObject(radialDimension, true);
					tr.Commit();
				}
			}
		}
		/// <summary>
		/// Forwards to RunPolylineDemo.
		/// </summary>
		public static void RunStepTwelve()
		{
			RunPolylineDemo();
		}
		/// <summary>
		/// Draws a circle with a named linetype and runs when gate 31344 reports enabled.
		/// </summary>
		public static void AddLinetypedCircle()
		{
			if (FeatureGate.IsEnabled(31344))
			{
				Database mdiActiveDocument = MT.DocumentManager.MdiActiveDocument.Database;
				using (Transaction tr = mdiActiveDocument.TransactionManager.StartTransaction())
				{
					LinetypeTable linetypeTable = tr.GetObject(mdiActiveDocument.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
					string text = GetCenterTag();
					// The linetype is loaded from the file named by GetModuleName only when the
					// table lacks it, so the name exists in the table when the circle's Linetype
					// is set below.
					if (!linetypeTable.Has(text))
					{
						mdiActiveDocument.LoadLineTypeFile(text, GetModuleName());
					}
					BlockTable blockTable = tr.GetObject(mdiActiveDocument.BlockTableId, OpenMode.ForRead) as BlockTable;
					BlockTableRecord blockTableRecord = tr.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
					Circle circle = new Circle();
					circle.SetDatabaseDefaults();
					circle.Center = new Point3d(41.62, 170.68, 226.13);
					circle.Radius = 201.155;
					// The linetype is set by name, not by id, and it resolves against the table
					// that was filled above.
					circle.Linetype = text;
					blockTableRecord.AppendEntity(circle);
					tr.AddNewlyCreatedDBObject(circle, true);
					tr.Commit();
				}
			}
		}
		/// <summary>
		/// Decodes 86 bytes with the code page from FeatureGate.GetCodePage(52); bytes 0 to 42 are
		/// filled only when gate 31348 reports disabled.
		/// </summary>
		public static string GetMTextObjectMessage()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(31348))
			{
				array = new byte[86];
                array[0] = 84;
                array[1] = 0;
                array[2] = 104;
                array[3] = 0;
                array[4] = 105;
                array[5] = 0;
                array[6] = 115;
                array[7] = 0;
                array[8] = 32;
                array[9] = 0;
                array[10] = 105;
                array[11] = 0;
                array[12] = 115;
                array[13] = 0;
                array[14] = 32;
                array[15] = 0;
                array[16] = 97;
                array[17] = 0;
                array[18] = 32;
                array[19] = 0;
                array[20] = 116;
                array[21] = 0;
                array[22] = 101;
                array[23] = 0;
                array[24] = 120;
                array[25] = 0;
                array[26] = 116;
                array[27] = 0;
                array[28] = 32;
                array[29] = 0;
                array[30] = 115;
                array[31] = 0;
                array[32] = 116;
                array[33] = 0;
                array[34] = 114;
                array[35] = 0;
                array[36] = 105;
                array[37] = 0;
                array[38] = 110;
                array[39] = 0;
                array[40] = 103;
                array[41] = 0;
                array[42] = 32;
			}
			// The split falls at index 43, inside a byte pair, so the unconditional part starts
			// with the second byte of a pair.
			array[43] = 0;
			array[44] = 102;
			array[45] = 0;
			array[46] = 111;
			array[47] = 0;
			array[48] = 114;
			array[49] = 0;
			array[50] = 32;
			array[51] = 0;
			array[52] = 116;
			array[53] = 0;
			array[54] = 104;
			array[55] = 0;
			array[56] = 101;
			array[57] = 0;
			array[58] = 32;
			array[59] = 0;
			array[60] = 77;
			array[61] = 0;
			array[62] = 84;
			array[63] = 0;
			array[64] = 101;
			array[65] = 0;
			array[66] = 120;
			array[67] = 0;
			array[68] = 116;
			array[69] = 0;
			array[70] = 32;
			array[71] = 0;
			array[72] = 111;
			array[73] = 0;
			array[74] = 98;
			array[75] = 0;
			array[76] = 106;
			array[77] = 0;
			array[78] = 101;
			array[79] = 0;
			array[80] = 99;
			array[81] = 0;
			array[82] = 116;
			array[83] = 0;
			array[84] = 46;
			array[85] = 0;
			return System.Text.Encoding.GetEncoding(FeatureGate.GetCodePage(52)).GetString(array);
        }

        /// <summary>
        /// Forwards to RunDeferredAction.
        /// </summary>
        public static void RunStepThirteen()
		{
			RunDeferredAction();
		}
		/// <summary>
		/// Decodes 84 bytes as UTF-32, which gives 21 characters; bytes 0 to 41 are filled only
		/// when gate 31352 reports disabled.
		/// </summary>
		public static string GetInstalledMessage2()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(31352))
			{
				array = new byte[84];
                array[0] = 77;
                array[1] = 0;
                array[2] = 0;
                array[3] = 0;
                array[4] = 97;
                array[5] = 0;
                array[6] = 0;
                array[7] = 0;
                array[8] = 103;
                array[9] = 0;
                array[10] = 0;
                array[11] = 0;
                array[12] = 105;
                array[13] = 0;
                array[14] = 0;
                array[15] = 0;
                array[16] = 99;
                array[17] = 0;
                array[18] = 0;
                array[19] = 0;
                array[20] = 84;
                array[21] = 0;
                array[22] = 0;
                array[23] = 0;
                array[24] = 97;
                array[25] = 0;
                array[26] = 0;
                array[27] = 0;
                array[28] = 98;
                array[29] = 0;
                array[30] = 0;
                array[31] = 0;
                array[32] = 108;
                array[33] = 0;
                array[34] = 0;
                array[35] = 0;
                array[36] = 101;
                array[37] = 0;
                array[38] = 0;
                array[39] = 0;
                array[40] = 32;
                array[41] = 0;
			}
			// The split at 42 falls inside a 4-byte character, so characters 10 and after depend
			// on bytes from both parts.
			array[42] = 0;
			array[43] = 0;
			array[44] = 73;
			array[45] = 0;
			array[46] = 0;
			array[47] = 0;
			array[48] = 110;
			array[49] = 0;
			array[50] = 0;
			array[51] = 0;
			array[52] = 115;
			array[53] = 0;
			array[54] = 0;
			array[55] = 0;
			array[56] = 116;
			array[57] = 0;
			array[58] = 0;
			array[59] = 0;
			array[60] = 97;
			array[61] = 0;
			array[62] = 0;
			array[63] = 0;
			array[64] = 108;
			array[65] = 0;
			array[66] = 0;
			array[67] = 0;
			array[68] = 108;
			array[69] = 0;
			array[70] = 0;
			array[71] = 0;
			array[72] = 101;
			array[73] = 0;
			array[74] = 0;
			array[75] = 0;
			array[76] = 100;
			array[77] = 0;
			array[78] = 0;
			array[79] = 0;
			array[80] = 46;
			array[81] = 0;
			array[82] = 0;
			array[83] = 0;
			return System.Text.Encoding.UTF32.GetString(array);
		}
		/// <summary>
		/// Forwards to RunStartupStep.
		/// </summary>
		public static void RunStepFourteen()
		{
			RunStartupStep();
		}
		/// <summary>
		/// Decodes 20 bytes with UTF-7, in which runs between '+' (43) and '-' (45) are base64 for
		/// characters, so the byte count does not match the character count. Bytes 0 to 9 are
		/// filled only when gate 31356 reports disabled.
		/// </summary>
		public static string GetZoomAllCommandUtf7()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(31356))
			{
				array = new byte[20];
				array[0] = 46;
				array[1] = 43;
				array[2] = 65;
				array[3] = 70;
				array[4] = 56;
				array[5] = 45;
				array[6] = 122;
				array[7] = 111;
				array[8] = 111;
				array[9] = 109;
			}
			array[10] = 32;
			array[11] = 43;
			array[12] = 65;
			array[13] = 70;
			array[14] = 56;
			array[15] = 45;
			array[16] = 97;
			array[17] = 108;
			array[18] = 108;
			array[19] = 32;
			return System.Text.Encoding.UTF7.GetString(array);
		}
		/// <summary>
		/// Calls ImportLayerStateFile on DrawingTools.AutoCadCommands rather than a method of this
		/// class.
		/// </summary>
		public static void RunStepFifteen()
		{
			DrawingTools.AutoCadCommands.ImportLayerStateFile();
		}
		/// <summary>
		/// Forwards to CreateScaledPolyline.
		/// </summary>
		public static void RunStepSixteen()
		{
			CreateScaledPolyline();
		}
		/// <summary>
		/// Freezes each layer whose name starts with the text from GetTextLabel, ignoring case, and
		/// runs only when gate 31360 reports disabled.
		/// </summary>
		public static void FreezeLayersWithPrefix2()
		{
			if (!FeatureGate.IsEnabled(31360))
			{
				Database mdiActiveDocument = MT.DocumentManager.MdiActiveDocument.Database;
				using (Transaction tr = mdiActiveDocument.TransactionManager.StartTransaction())
				{
					LayerTable layerTable = tr.GetObject(mdiActiveDocument.LayerTableId, OpenMode.ForRead) as LayerTable;
					foreach (ObjectId objectId in layerTable)
					{
						LayerTableRecord layerTableRecord = tr.GetObject(objectId, OpenMode.ForRead) as LayerTableRecord;
						// The current layer (Clayer) is skipped because AutoCAD cannot freeze the
						// current layer; GetTextLabel is called again for each layer.
						if (layerTableRecord.Name.StartsWith(GetTextLabel(), StringComparison.OrdinalIgnoreCase) && layerTableRecord.ObjectId != mdiActiveDocument.Clayer)
						{
							// Each record is opened for read and raised to write only when it
							// matches, so layers that stay unchanged are never opened for write.
							layerTableRecord.UpgradeOpen();
							layerTableRecord.IsFrozen = true;
						}
					}
					tr.Commit();
				}
			}
		}
		/// <summary>
		/// Forwards to DrawPolylineCommand.
		/// </summary>
		public static void RunStepSeventeen()
		{
			DrawPolylineCommand();
		}
		/// <summary>
		/// Forwards to AddRotatedDimensionA, so that method's gate check still applies.
		/// </summary>
		public static void RunStepEighteen()
		{
			AddRotatedDimensionA();
		}
		/// <summary>
		/// Decodes 52 bytes as UTF-32, which gives 13 characters; bytes 0 to 25 are filled only
		/// when gate 31364 reports disabled.
		/// </summary>
		public static string GetHelloWorldMessage()
		{
			byte[] array = default(byte[]);
			if (!FeatureGate.IsEnabled(31364))
			{
				array = new byte[52];
				array[0] = 72;
				array[1] = 0;
				array[2] = 0;
				array[3] = 0;
				array[4] = 101;
				array[5] = 0;
				array[6] = 0;
				array[7] = 0;
				array[8] = 108;
				array[9] = 0;
				array[10] = 0;
				array[11] = 0;
				array[12] = 108;
				array[13] = 0;
				array[14] = 0;
				array[15] = 0;
				array[16] = 111;
				array[17] = 0;
				array[18] = 0;
				array[19] = 0;
				array[20] = 44;
				array[21] = 0;
				array[22] = 0;
				array[23] = 0;
				array[24] = 32;
				array[25] = 0;
			}
			array[26] = 0;
			array[27] = 0;
			array[28] = 87;
			array[29] = 0;
			array[30] = 0;
			array[31] = 0;
			array[32] = 111;
			array[33] = 0;
			array[34] = 0;
			array[35] = 0;
			array[36] = 114;
			array[37] = 0;
			array[38] = 0;
			array[39] = 0;
			array[40] = 108;
			array[41] = 0;
			array[42] = 0;
			array[43] = 0;
			array[44] = 100;
			array[45] = 0;
			array[46] = 0;
			array[47] = 0;
			array[48] = 46;
			array[49] = 0;
			array[50] = 0;
			array[51] = 0;
			return System.Text.Encoding.UTF32.GetString(array);
        }
		/// <summary>
		/// Decodes six fixed bytes with the code page that FeatureGate.GetCodePage(170) returns,
		/// with no gate check, so the result depends only on that code page.
		/// </summary>
		public static string GetCenterText()
		{
			byte[] bytes = new byte[]
			{
				67,
				101,
				110,
				116,
				101,
				114
			};
			return Encoding.GetEncoding(FeatureGate.GetCodePage(170)).GetString(bytes);
		}
	}
}
