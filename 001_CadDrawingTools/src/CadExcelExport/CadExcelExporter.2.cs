/*
 * Connects an AutoCAD extension to a grid-building export step and supplies static helpers that
 * turn byte arrays into strings. Initialize, Terminate and several public entry points hand off to
 * core methods. Text entities (DBText, MText) are wrapped and collected in ValueSource, and every
 * other entity goes to Entities. ProcessGrid takes the segment set, builds a two-dimensional array
 * of cells from it, and offers every collected text item to every cell as a candidate. An
 * unknown-command handler can ask the user whether to open a link.
 */
using Autodesk.AutoCAD.ApplicationServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;

namespace CadExcelExport
{
	public partial class CadExcelExporter : IExtensionApplication
	{
		/// <summary>
		/// UTF-32 uses four bytes per character, so these 84 bytes decode to 21 characters.
		/// </summary>
		public static string GetFirstTextBlock()
		{
			byte[] bytes = new byte[84]
			{
				104, 0, 0, 0, 116, 0, 0, 0, 116, 0,
				0, 0, 112, 0, 0, 0, 58, 0, 0, 0,
				47, 0, 0, 0, 47, 0, 0, 0, 100, 0,
				0, 0, 108, 0, 0, 0, 46, 0, 0, 0,
				101, 0, 0, 0, 120, 0, 0, 0, 97, 0,
				0, 0, 109, 0, 0, 0, 112, 0, 0, 0,
				108, 0, 0, 0, 101, 0, 0, 0, 47, 0,
				0, 0, 50, 0, 0, 0, 49, 0, 0, 0,
				54, 0, 0, 0
			};
			return Encoding.UTF32.GetString(bytes);
		}

		public void Initialize()
		{
			InitializeCore();
		}

		public void OnUnknownCommand(object sender, UnknownCommandEventArgs e)
		{
			// Only the command name returned by QuickPlotCommand gets the prompt; the comparison
			// upper-cases the typed name first. Other unknown commands are ignored.
			if (e.GlobalCommandName.ToUpper() == QuickPlotCommand() && MessageBox.Show(FeatureFlags.FeatureGate.GetString(70106), ProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Runs only after the user answers Yes; the string from DownloadUrl is passed to
				// Process.Start as given.
				Process.Start(DownloadUrl());
			}
		}

		public static string GetSecondaryText()
		{
			byte[] bytes = new byte[8]
			{
				43, 65, 70, 56, 65, 88, 119, 45
			};
			// In UTF-7, a '+' starts a base64 run that ends at '-', and bytes outside such runs
			// are read as ASCII.
			return Encoding.UTF7.GetString(bytes);
		}

		public void Terminate()
		{
			TerminateCore();
		}

		public void ReloadCells()
		{
			ProcessGrid();
		}

		public void ResetState()
		{
			ResetStateCore();
		}

		public static string GetBaseText()
		{
			byte[] bytes = new byte[80]
			{
				104, 0, 0, 0, 116, 0, 0, 0, 116, 0,
				0, 0, 112, 0, 0, 0, 58, 0, 0, 0,
				47, 0, 0, 0, 47, 0, 0, 0, 104, 0,
				0, 0, 101, 0, 0, 0, 108, 0, 0, 0,
				112, 0, 0, 0, 46, 0, 0, 0, 101, 0,
				0, 0, 120, 0, 0, 0, 97, 0, 0, 0,
				109, 0, 0, 0, 112, 0, 0, 0, 108, 0,
				0, 0, 101, 0, 0, 0, 47, 0, 0, 0
			};
			return Encoding.UTF32.GetString(bytes);
		}

		public void RunExport()
		{
			RunExportCore();
		}

		/// <summary>
		/// Sorts an entity by type: DBText and MText become ComparedItem entries in ValueSource,
		/// which ProcessGrid later offers to the cells, and anything else goes to Entities.
		/// RecordEntity does the same.
		/// </summary>
		public void AddEntity2(DBObject entity)
		{
			if (entity is DBText)
			{
				ValueSource.Add(new PointSources.ComparedItem((DBText)entity));
			}
			else if (entity is MText)
			{
				ValueSource.Add(new PointSources.ComparedItem((MText)entity));
			}
			else
			{
				Entities.Add(entity);
			}
		}

		public static string GetEncodedText()
		{
			byte[] bytes = new byte[6]
			{
				71, 0, 69, 0, 84, 0
			};
			// The encoding name comes from FeatureGate at run time, and GetEncoding throws if that
			// name is not known.
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.DecodeString(84)).GetString(bytes);
		}

		public void FlushBuffers()
		{
			Reserved();
		}

		public void CommitChanges()
		{
			Reserved();
		}

		public static string GetAsciiText()
		{
			byte[] bytes = new byte[37]
			{
				43, 85, 113, 66, 82, 90, 81, 45, 72, 86,
				76, 105, 110, 101, 115, 76, 105, 115, 116, 43,
				108, 115, 90, 85, 67, 71, 74, 65, 100, 83,
				104, 108, 57, 112, 88, 48, 45
			};
			return Encoding.UTF7.GetString(bytes);
		}

		public static string ToText(byte[] data)
		{
			return BytesToText(data);
		}

		public bool IsReady()
		{
			return Segments.IsReady();
		}

		/// <summary>
		/// Builds a byte key from the physical address of the first network interface returned. If
		/// there is no interface or the lookup throws, the text stays empty and that empty text is
		/// passed on.
		/// </summary>
		public static byte[] ComputeHardwareKey()
		{
			string text = "";
			try
			{
				NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
				text = interfaces[0].GetPhysicalAddress().ToString();
			}
			catch
			{
			}
			byte[] key = new byte[16];
			return XorWithKey(TextToBytes(text), key);
		}

		public static string GetSeparatorText()
		{
			byte[] bytes = new byte[2]
			{
				64, 0
			};
			return Encoding.GetEncoding(FeatureFlags.FeatureGate.DecodeString(84)).GetString(bytes);
		}

		public static string GetHeaderText2()
		{
			byte[] bytes = new byte[60]
			{
				183, 131, 0, 0, 214, 83, 0, 0, 104, 136,
				0, 0, 60, 104, 0, 0, 85, 83, 0, 0,
				67, 81, 0, 0, 60, 104, 0, 0, 233, 119,
				0, 0, 98, 95, 0, 0, 198, 150, 0, 0,
				8, 84, 0, 0, 64, 98, 0, 0, 40, 117,
				0, 0, 246, 101, 0, 0, 244, 149, 0, 0
			};
			// 60 bytes in UTF-32 give 15 characters.
			return Encoding.UTF32.GetString(bytes);
		}

		public void LoadLayers()
		{
			Reserved();
		}

		public static byte[] EncodeText(string text)
		{
			return TextToBytes(text);
		}

		/// <summary>
		/// Pumps pending Windows messages so the UI can repaint during long work.
		/// </summary>
		public void RefreshDisplay()
		{
			System.Windows.Forms.Application.DoEvents();
		}

		public void ScanEntities()
		{
			SelectEntities();
		}

		public CadDrawingSamples.DrawingSamples CreateSource()
		{
			return CollectSegments();
		}

		/// <summary>
		/// 8 bytes in UTF-32 give two characters.
		/// </summary>
		public static string GetUnderscoreText()
		{
			byte[] bytes = new byte[8]
			{
				95, 0, 0, 0, 95, 0, 0, 0
			};
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// Segments is rebuilt only in processing mode 0. In any other mode it must already be set,
		/// or the IsReady call fails.
		/// </summary>
		public void ProcessGrid()
		{
			if (GeometryConstants.ExportOptions.CurrentProcessingMode == 0)
			{
				Segments = CollectSegments();
			}
			if (!Segments.IsReady())
			{
				Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(FeatureFlags.FeatureGate.GetString(70107));
				// Leaves Cells unchanged when the segments are not ready.
				return;
			}
			Cells = Segments.BuildGridCells();
			// GetUpperBound returns the last index, so the loops use <=. A 3×4 grid with 5 items
			// makes 60 AddCandidate calls, and an empty ValueSource makes none.
			for (int row = 0; row <= Cells.GetUpperBound(0); row++)
			{
				for (int column = 0; column <= Cells.GetUpperBound(1); column++)
				{
					for (int index = 0; index <= ValueSource.GetCount() - 1; index++)
					{
						Cells[row, column].AddCandidate(ValueSource.GetItem(index));
					}
				}
			}
			// Progress advances once per call, after the whole grid is filled.
			ProgressMeter.MeterProgress();
			System.Windows.Forms.Application.DoEvents();
		}

		public static string GetClosingText()
		{
			byte[] bytes = new byte[1]
			{
				41
			};
			return Encoding.UTF7.GetString(bytes);
		}

		public static string GetPrimaryText()
		{
			byte[] bytes = new byte[80]
			{
				104, 0, 0, 0, 116, 0, 0, 0, 116, 0,
				0, 0, 112, 0, 0, 0, 58, 0, 0, 0,
				47, 0, 0, 0, 47, 0, 0, 0, 104, 0,
				0, 0, 101, 0, 0, 0, 108, 0, 0, 0,
				112, 0, 0, 0, 46, 0, 0, 0, 101, 0,
				0, 0, 120, 0, 0, 0, 97, 0, 0, 0,
				109, 0, 0, 0, 112, 0, 0, 0, 108, 0,
				0, 0, 101, 0, 0, 0, 47, 0, 0, 0
			};
			return Encoding.UTF32.GetString(bytes);
		}

		public CadDrawingSamples.DrawingSamples CreateDefaultSource()
		{
			return CollectSegments();
		}

		/// <summary>
		/// Same dispatch as AddEntity2.
		/// </summary>
		public void RecordEntity(DBObject entity)
		{
			if (entity is DBText)
			{
				ValueSource.Add(new PointSources.ComparedItem((DBText)entity));
			}
			else if (entity is MText)
			{
				ValueSource.Add(new PointSources.ComparedItem((MText)entity));
			}
			else
			{
				Entities.Add(entity);
			}
		}

		public CadExcelExporter()
		{
		}

		/// <summary>
		/// Runs once, before the type is first used. If LicenseManager.Validate throws, the type
		/// cannot be initialized, so the static fields below are never set.
		/// </summary>
		static CadExcelExporter()
		{
			LicenseManager.Validate(typeof(CadExcelExporter));
			RandomMask = null;
			ScanStep = 1;
			ScanStride = 1;
		}
	}
}
