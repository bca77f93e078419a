/*
 * Builds short strings from fixed byte tables and makes drawing-database, layer, registry and
 * command-line changes in the active AutoCAD document. Most text builders fill their byte array
 * only while their numbered FeatureFlags2.FeatureGate gate is off. They then decode it as UTF-32,
 * UTF-8 or UTF-7, or with an encoding picked by code page through GetCodePage. The polyline
 * builders and the layer freezer open the active database in one transaction, change model space
 * or the layer table, and commit. The command-pair senders queue two strings on the command line,
 * and each numbered Run method only forwards to one other method.
 */
using System;

namespace DrawingSamples
{
	public partial class DrawingCommands
	{
		/// <summary>
		/// Every four bytes of this table form one UTF-32 code unit, so the 172 bytes decode to 43
		/// characters; the array is filled only while gate 30464 is off.
		/// </summary>
		public static string BuildUtf32Text3()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(30464))
			{
				array = new byte[172]
				{
					84, 0, 0, 0, 104, 0, 0, 0, 105, 0,
					0, 0, 115, 0, 0, 0, 32, 0, 0, 0,
					105, 0, 0, 0, 115, 0, 0, 0, 32, 0,
					0, 0, 97, 0, 0, 0, 32, 0, 0, 0,
					116, 0, 0, 0, 101, 0, 0, 0, 120, 0,
					0, 0, 116, 0, 0, 0, 32, 0, 0, 0,
					115, 0, 0, 0, 116, 0, 0, 0, 114, 0,
					0, 0, 105, 0, 0, 0, 110, 0, 0, 0,
					103, 0, 0, 0, 32, 0, 0, 0, 102, 0,
					0, 0, 111, 0, 0, 0, 114, 0, 0, 0,
					32, 0, 0, 0, 116, 0, 0, 0, 104, 0,
					0, 0, 101, 0, 0, 0, 32, 0, 0, 0,
					77, 0, 0, 0, 84, 0, 0, 0, 101, 0,
					0, 0, 120, 0, 0, 0, 116, 0, 0, 0,
					32, 0, 0, 0, 111, 0, 0, 0, 98, 0,
					0, 0, 106, 0, 0, 0, 101, 0, 0, 0,
					99, 0, 0, 0, 116, 0, 0, 0, 46, 0,
					0, 0
				};
			}
			return global::System.Text.Encoding.UTF32.GetString(array);
		}

		/// <summary>
		/// Appends one closed six-vertex polyline to model space, enlarged about a fixed 3D base
		/// point; when gate 30468 is on it returns before opening anything, so no transaction is
		/// started.
		/// </summary>
		public static void AddScaledPolylineOne()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(30468))
			{
				return;
			}
			// Always works on whichever document is active in the MDI at call time, not on a
			// document passed in.
			Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction();
			// The block table is only read to look up the model space record, which is opened for
			// write because AppendEntity modifies it.
			Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
			Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
			Autodesk.AutoCAD.DatabaseServices.Polyline outline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
			outline.SetDatabaseDefaults();
			// The arguments are index, point, bulge, start width and end width. A bulge is the
			// tangent of a quarter of the arc's included angle, so 4·atan(119.153) ≈ 358°: this
			// segment is an arc sweeping nearly a full circle. Every bulge here is above 47, so
			// all six segments behave this way.
			outline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(124.13, 13.231), 119.153, 85.228, 173.248);
			outline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(41.161, 129.151), 47.114, 210.202, 204.103);
			outline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(54.187, 159.42), 185.255, 184.228, 109.42);
			outline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(31.76, 133.68), 158.193, 238.2, 195.49);
			outline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(145.247, 199.212), 129.249, 234.152, 128.147);
			outline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(220.214, 82.72), 77.224, 86.45, 201.14);
			// Closing adds the segment from vertex 5 back to vertex 0, drawn with vertex 5's bulge
			// of 77.224.
			outline.Closed = true;
			Autodesk.AutoCAD.Geometry.Point3d scaleBase = new Autodesk.AutoCAD.Geometry.Point3d(130.53, 18.234, 212.17);
			// Scaling about the base maps each point p to base + 215.72·(p − base). For vertex 0,
			// x becomes 130.53 + 215.72·(124.13 − 130.53) = −1250.078 and y becomes 18.234 +
			// 215.72·(13.231 − 18.234) ≈ −1061.013.
			outline.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(215.72, scaleBase));
			// The entity must be appended to the database before the transaction can take it over.
			// Commit comes last, because disposing the transaction without committing rolls every
			// change back.
			modelSpace.AppendEntity(outline);
			transaction.AddNewlyCreatedDBObject(outline, add: true);
			transaction.Commit();
		}

		/// <summary>
		/// Pure forwarder; the gate check happens inside AddScaledPolylineOne.
		/// </summary>
		public static void RunFirstPolylineStep()
		{
			AddScaledPolylineOne();
		}

		public static void RunSecondPolylineStep()
		{
			AddScaledPolylineTwo();
		}

		/// <summary>
		/// Same steps as AddScaledPolylineOne but with its own vertices, base point, factor and
		/// gate 30472. For vertex 0, x becomes 81.8 + 232.4·(191.187 − 81.8) = 25503.3388.
		/// </summary>
		public static void AddScaledPolylineTwo()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(30472))
			{
				return;
			}
			Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction();
			Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable = transaction.GetObject(database.BlockTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
			Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace = transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
			Autodesk.AutoCAD.DatabaseServices.Polyline outline = new Autodesk.AutoCAD.DatabaseServices.Polyline();
			outline.SetDatabaseDefaults();
			outline.AddVertexAt(0, new Autodesk.AutoCAD.Geometry.Point2d(191.187, 11.101), 113.106, 104.228, 94.255);
			outline.AddVertexAt(1, new Autodesk.AutoCAD.Geometry.Point2d(82.144, 119.151), 231.84, 36.34, 73.208);
			outline.AddVertexAt(2, new Autodesk.AutoCAD.Geometry.Point2d(89.149, 123.223), 106.169, 238.19, 235.115);
			outline.AddVertexAt(3, new Autodesk.AutoCAD.Geometry.Point2d(63.112, 185.76), 245.3, 136.146, 144.204);
			outline.AddVertexAt(4, new Autodesk.AutoCAD.Geometry.Point2d(130.213, 158.12), 40.246, 180.122, 40.178);
			outline.AddVertexAt(5, new Autodesk.AutoCAD.Geometry.Point2d(227.99, 118.234), 146.255, 190.246, 76.2);
			outline.Closed = true;
			Autodesk.AutoCAD.Geometry.Point3d scaleBase = new Autodesk.AutoCAD.Geometry.Point3d(81.8, 222.156, 95.7);
			outline.TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(232.4, scaleBase));
			modelSpace.AppendEntity(outline);
			transaction.AddNewlyCreatedDBObject(outline, add: true);
			transaction.Commit();
		}

		public static void RunThirdPolylineStep()
		{
			DrawScaledClosedPolyline();
		}

		public static void RunFourthPolylineStep()
		{
			DrawDenseScaledPolyline();
		}

		/// <summary>
		/// Decodes 12 bytes with the encoding for the code page returned by GetCodePage(52), so the
		/// resulting length depends on that code page; gate 30476 controls the fill.
		/// </summary>
		public static string BuildAnsiText2()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(30476))
			{
				array = new byte[12]
				{
					65, 0, 78, 0, 83, 0, 73, 0, 51, 0,
					49, 0
				};
			}
			global::System.Text.Encoding encoding = global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52));
			return encoding.GetString(array);
		}


		/// <summary>
		/// Decodes 21 single bytes with the code page from GetCodePage(170); the fill is controlled
		/// by gate 30484.
		/// </summary>
		public static string BuildMagicTableText()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(30484))
			{
				array = new byte[21]
				{
					77, 97, 103, 105, 99, 84, 97, 98, 108, 101,
					32, 73, 110, 115, 116, 97, 108, 108, 101, 100,
					46
				};
			}
			global::System.Text.Encoding encoding = global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170));
			return encoding.GetString(array);
		}

		public static void RunFifthPolylineStep()
		{
			DrawScaledPolyline();
		}

		/// <summary>
		/// Same pattern with 11 bytes, gate 30488 and code page GetCodePage(170).
		/// </summary>
		public static string BuildDescriptionKeyText()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(30488))
			{
				array = new byte[11]
				{
					68, 69, 83, 67, 82, 73, 80, 84, 73, 79,
					78
				};
			}
			global::System.Text.Encoding encoding = global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170));
			return encoding.GetString(array);
		}

		public static void RunSixthPolylineStep()
		{
			DrawArcHatchWithCircle();
		}

		public static void RunSeventhPolylineStep()
		{
			DrawPolylineShape();
		}

		public static void RunEighthPolylineStep()
		{
			AddScaledPolylineToModelSpace();
		}

		/// <summary>
		/// Freezes every layer whose name starts with GetDoorName(), compared case-insensitively,
		/// except the current layer; gate 30492 skips the whole method.
		/// </summary>
		public static void FreezeLayersByPrefix()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(30492))
			{
				return;
			}
			Autodesk.AutoCAD.DatabaseServices.Database database = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
			using Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction();
			// If the layer table does not cast, the loop is skipped, but Commit still runs on an
			// empty change set.
			if (transaction.GetObject(database.LayerTableId, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) is Autodesk.AutoCAD.DatabaseServices.LayerTable layerTable)
			{
				foreach (Autodesk.AutoCAD.DatabaseServices.ObjectId item in layerTable)
				{
					// The && chain short-circuits, so GetDoorName is evaluated only for records
					// that cast. Database.Clayer is excluded because AutoCAD does not allow
					// freezing the current layer.
					if (transaction.GetObject(item, Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) is Autodesk.AutoCAD.DatabaseServices.LayerTableRecord layerTableRecord && layerTableRecord.Name.StartsWith(GetDoorName(), StringComparison.OrdinalIgnoreCase) && layerTableRecord.ObjectId != database.Clayer)
					{
						// Only matching records are upgraded to write, so layers that do not match
						// are never opened for write.
						layerTableRecord.UpgradeOpen();
						layerTableRecord.IsFrozen = true;
					}
				}
			}
			transaction.Commit();
		}

		/// <summary>
		/// 25 bytes decoded with GetCodePage(170); SendFirstCommandPair queues this result on the
		/// command line.
		/// </summary>
		public static string BuildCircleCommandText2()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(30496))
			{
				array = new byte[25]
				{
					46, 95, 99, 105, 114, 99, 108, 101, 32, 49,
					54, 57, 44, 49, 57, 50, 44, 49, 53, 54,
					32, 49, 55, 48, 32
				};
			}
			global::System.Text.Encoding encoding = global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170));
			return encoding.GetString(array);
		}

		public static void RunNinthPolylineStep()
		{
			RunPolylineTask();
		}

		public static void RunTenthPolylineStep()
		{
			CreateClosedPolyline();
		}

		/// <summary>
		/// Same bytes and code page as BuildColorLinetypeUnicodeName; the two return the same text
		/// and differ only in the gate that controls the fill (30500 here, 30520 there).
		/// </summary>
		public static string BuildColorLinetypeName()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(30500))
			{
				array = new byte[26]
				{
					67, 0, 111, 0, 108, 0, 111, 0, 114, 0,
					76, 0, 105, 0, 110, 0, 101, 0, 116, 0,
					121, 0, 112, 0, 101, 0
				};
			}
			global::System.Text.Encoding encoding = global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52));
			return encoding.GetString(array);
		}

		/// <summary>
		/// 24 bytes decoded with GetCodePage(52), filled while gate 30504 is off.
		/// </summary>
		public static string BuildApplicationsKeyText()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(30504))
			{
				array = new byte[24]
				{
					65, 0, 112, 0, 112, 0, 108, 0, 105, 0,
					99, 0, 97, 0, 116, 0, 105, 0, 111, 0,
					110, 0, 115, 0
				};
			}
			global::System.Text.Encoding encoding = global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52));
			return encoding.GetString(array);
		}

		public static void RunEleventhStep2()
		{
			SendFirstCommandPair();
		}

		public static void RunTwelfthStep2()
		{
			RunEighthCadSample();
		}

		public static void RunThirteenthStep()
		{
			SendSecondCommandPair();
		}

		/// <summary>
		/// 28 single bytes decoded with GetCodePage(170), filled while gate 30508 is off.
		/// </summary>
		public static string BuildSelectedCountMessage()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(30508))
			{
				array = new byte[28]
				{
					78, 117, 109, 98, 101, 114, 32, 111, 102, 32,
					111, 98, 106, 101, 99, 116, 115, 32, 115, 101,
					108, 101, 99, 116, 101, 100, 58, 32
				};
			}
			global::System.Text.Encoding encoding = global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170));
			return encoding.GetString(array);
		}

		/// <summary>
		/// 84 bytes decoded as UTF-32 give 21 characters; the fill is controlled by gate 30512.
		/// </summary>
		public static string BuildTableInstalledMessage()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(30512))
			{
				array = new byte[84]
				{
					77, 0, 0, 0, 97, 0, 0, 0, 103, 0,
					0, 0, 105, 0, 0, 0, 99, 0, 0, 0,
					84, 0, 0, 0, 97, 0, 0, 0, 98, 0,
					0, 0, 108, 0, 0, 0, 101, 0, 0, 0,
					32, 0, 0, 0, 73, 0, 0, 0, 110, 0,
					0, 0, 115, 0, 0, 0, 116, 0, 0, 0,
					97, 0, 0, 0, 108, 0, 0, 0, 108, 0,
					0, 0, 101, 0, 0, 0, 100, 0, 0, 0,
					46, 0, 0, 0
				};
			}
			return global::System.Text.Encoding.UTF32.GetString(array);
		}

		/// <summary>
		/// Decoded directly as UTF-8 rather than through GetCodePage, so the result does not depend
		/// on a looked-up code page.
		/// </summary>
		public static string BuildApplicationsUtf8Text()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(30516))
			{
				array = new byte[12]
				{
					65, 112, 112, 108, 105, 99, 97, 116, 105, 111,
					110, 115
				};
			}
			return global::System.Text.Encoding.UTF8.GetString(array);
		}

		public static string BuildColorLinetypeUnicodeName()
		{
			byte[] array = null;
			if (!FeatureFlags2.FeatureGate.IsEnabled(30520))
			{
				array = new byte[26]
				{
					67, 0, 111, 0, 108, 0, 111, 0, 114, 0,
					76, 0, 105, 0, 110, 0, 101, 0, 116, 0,
					121, 0, 112, 0, 101, 0
				};
			}
			global::System.Text.Encoding encoding = global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(52));
			return encoding.GetString(array);
		}

		/// <summary>
		/// No gate here: the 4-byte array is always built before decoding with GetCodePage(170).
		/// </summary>
		public static string BuildDoorText()
		{
			byte[] array = new byte[4] { 68, 111, 111, 114 };
			global::System.Text.Encoding encoding = global::System.Text.Encoding.GetEncoding(FeatureFlags2.FeatureGate.GetCodePage(170));
			return encoding.GetString(array);
		}

		public static void RunFourteenthStep()
		{
			RunLayerSetup();
		}

		public static void RunFifteenthStep()
		{
			SendThirdCommandPair();
		}

		public static void RunSixteenthStep()
		{
			InvokeNinthSample();
		}

		/// <summary>
		/// SendStringToExecute queues text that runs after the current command returns, so the two
		/// strings execute in the order sent. echoCommand false keeps them from being echoed on the
		/// command line.
		/// </summary>
		public static void SendFirstCommandPair()
		{
			Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			mdiActiveDocument.SendStringToExecute(BuildCircleCommandText2(), activate: true, wrapUpInactiveDoc: false, echoCommand: false);
			mdiActiveDocument.SendStringToExecute(GetCommandText(), activate: true, wrapUpInactiveDoc: false, echoCommand: false);
		}

		/// <summary>
		/// Same queueing as SendFirstCommandPair, with the two strings taken from
		/// GetEncodedCommandText and GetPromptCommand.
		/// </summary>
		public static void SendSecondCommandPair()
		{
			Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			mdiActiveDocument.SendStringToExecute(GetEncodedCommandText(), activate: true, wrapUpInactiveDoc: false, echoCommand: false);
			mdiActiveDocument.SendStringToExecute(GetPromptCommand(), activate: true, wrapUpInactiveDoc: false, echoCommand: false);
		}

		public static void RunSeventeenthStep()
		{
			SendDocumentCommands();
		}

		/// <summary>
		/// Same queueing again, with BuildCircleCommandText followed by GetSpaceCommand.
		/// </summary>
		public static void SendThirdCommandPair()
		{
			Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			mdiActiveDocument.SendStringToExecute(BuildCircleCommandText(), activate: true, wrapUpInactiveDoc: false, echoCommand: false);
			mdiActiveDocument.SendStringToExecute(GetSpaceCommand(), activate: true, wrapUpInactiveDoc: false, echoCommand: false);
		}

		/// <summary>
		/// Instance method, and the reverse of the other gates: it acts only when gate 30524 is on.
		/// It deletes a subkey under the current user's product registry root and then reports on
		/// the editor.
		/// </summary>
		public void RemoveRegistrySubKey()
		{
			if (FeatureFlags2.FeatureGate.IsEnabled(30524))
			{
				string userRegistryProductRootKey = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.Current.UserRegistryProductRootKey;
				// The product root is opened read-only; only the child opened next is writable,
				// because the deletion happens inside it.
				Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(userRegistryProductRootKey);
				Microsoft.Win32.RegistryKey registryKey2 = registryKey.OpenSubKey(GetApplicationsLabel2(), writable: true);
				try
				{
					string[] subKeyNames = registryKey2.GetSubKeyNames();
					foreach (string text in subKeyNames)
					{
						// Names are compared case-insensitively, so at most one subtree is deleted
						// before the loop stops.
						if (string.Compare(text, RegistryKeyName, ignoreCase: true) == 0)
						{
							registryKey2.DeleteSubKeyTree(RegistryKeyName);
							break;
						}
					}
				}
				finally
				{
					// The finally block closes both keys even if enumeration or deletion throws;
					// the editor message is written only when that block completes normally.
					registryKey2.Close();
					registryKey.Close();
				}
				Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(GetUninstalledMessage());
			}
		}

		public static void RunEighteenthStep()
		{
			DrawRadialDimension();
		}

		public static void RunNineteenthStep()
		{
			DrawRotatedDimension();
		}

		/// <summary>
		/// No gate: the 6-byte table is always decoded with UTF-7.
		/// </summary>
		public static string BuildCircleText()
		{
			byte[] bytes = new byte[6] { 67, 105, 114, 99, 108, 101 };
			return global::System.Text.Encoding.UTF7.GetString(bytes);
		}

		public static void RunTwentiethStep()
		{
			SendStartupCommands4();
		}

		public static void RunTwentyFirstStep()
		{
			FreezeLayersByPrefix();
		}

		/// <summary>
		/// Two-level forwarding chain: RunFirstPolylineStep calls AddScaledPolylineOne.
		/// </summary>
		public static void RunFirstPolylineStepAgain()
		{
			RunFirstPolylineStep();
		}

		/// <summary>
		/// Instance forwarder, so it needs an object of the class, unlike the static Run methods.
		/// </summary>
		public void RunInstanceStepOne()
		{
			RegisterAddIn();
		}

		public static void RunTwentySecondStep()
		{
			AddLayerCircleSecond();
		}

		public void RunInstanceStepTwo()
		{
			RegisterApplicationVariant();
		}
	}
}
