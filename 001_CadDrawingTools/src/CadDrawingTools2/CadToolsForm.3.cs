/*
 * Part of a Windows Forms dialog class that also hosts AutoCAD routines: parameterless static
 * entry points and many event handlers that only pass their arguments on to other methods, three
 * routines that count a filtered user selection, validators that put errors on text boxes, a
 * confirm handler that reads the dialog and sends its values to DrawPattern at a picked point, and
 * routines that add ordinate dimensions to model space. The many Decode methods each build a fixed
 * byte array and return it as a string through a chosen Encoding. Several steps are gated by
 * FeatureFlags.FeatureGate.IsBlocked, and a blocked gate skips the work without any message.
 */
using System;
using System.Text;
using System.Windows.Forms;
namespace CadDrawingTools2;

public partial class CadToolsForm : Form
{
	public void OpenHelpLink(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		// Process.Start receives the link label's text as it stands, so whatever HelpLink.Text
		// holds is what gets started; HandleHelpLinkClickedSecond does the same thing.
		System.Diagnostics.Process.Start(HelpLink.Text);
	}

	public void ForwardLoadEvent(object sender, EventArgs e)
	{
		// Load handling ends in ResetModeSelection; RelayLoadEventB reaches it through this
		// method.
		ResetModeSelection(sender, e);
	}

	public static void RunMainCommand()
	{
		// The Run* and RunInitial/RunSecondary statics take no input and each calls exactly one
		// worker, so a change to the worker changes the entry point too.
		RunStartup();
	}

	public static void CountSelectedEntities()
	{
		// The editor of the active document is used, so a drawing must be open and active when
		// this runs.
		global::Autodesk.AutoCAD.EditorInput.Editor mdiActiveEditor = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
		global::Autodesk.AutoCAD.DatabaseServices.TypedValue[] Filter = new global::Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
		// Group code 0, the entity type, is matched against the text from GetAsciiLabel, so the
		// count covers only entities that pass this filter.
		Filter[0] = new global::Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetAsciiLabel());
		global::Autodesk.AutoCAD.EditorInput.SelectionFilter selectionFilter = new global::Autodesk.AutoCAD.EditorInput.SelectionFilter(Filter);
		// GetSelection prompts the user and keeps only objects whose type passes the filter, so a
		// window that also takes in other object types still counts only the matching ones.
		global::Autodesk.AutoCAD.EditorInput.PromptSelectionResult psr = mdiActiveEditor.GetSelection(selectionFilter);
		// Any status other than OK, such as a cancel or an empty pick, falls to the error alert
		// rather than showing a count of zero.
		if (psr.Status == global::Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
		{
			global::Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet = psr.Value;
			// The count is appended after the prefix text; with seven matching objects the alert
			// ends in "7".
			global::Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectedCountPrefix() + selectionSet.Count.ToString());
		}
		else
		{
			global::Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionErrorText());
		}
	}

	public static void RunSecondaryCommand2()
	{
		AddSampleDimensionSecond();
	}

	public void RelayGenericEventA(object sender, EventArgs e)
	{
		OnFieldTextChangedClear(sender, e);
	}

	public static void RunAuxiliaryCommand()
	{
		// Forwards to the variant that filters on GetCircleLabel.
		CountSelectedColorEntitiesAlt();
	}

	public static void CountSelectedColorEntities()
	{
		// Same flow as CountSelectedEntities, with the entity type from GetDefaultTagName.
		global::Autodesk.AutoCAD.EditorInput.Editor mdiActiveEditor = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
		global::Autodesk.AutoCAD.DatabaseServices.TypedValue[] Filter = new global::Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
		Filter[0] = new global::Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetDefaultTagName());
		global::Autodesk.AutoCAD.EditorInput.SelectionFilter selectionFilter = new global::Autodesk.AutoCAD.EditorInput.SelectionFilter(Filter);
		global::Autodesk.AutoCAD.EditorInput.PromptSelectionResult psr = mdiActiveEditor.GetSelection(selectionFilter);
		if (psr.Status == global::Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
		{
			global::Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet = psr.Value;
			// The message prefix comes from GetSelectionPromptTextFull here, not
			// GetSelectedCountPrefix, so the three counting routines differ only in filter text
			// and prefix.
			global::Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionPromptTextFull() + selectionSet.Count.ToString());
		}
		else
		{
			global::Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionErrorText());
		}
	}

	public static void RunDeferredTask()
	{
		// Only forwards; the counting happens in CountSelectedObjects2.
		CountSelectedObjects2();
	}

	public void RelayValidatingEventG(object sender, global::System.ComponentModel.CancelEventArgs e)
	{
		// Count validation is routed through OnCountValidating; RelayValidatingEventB, C, E and F
		// do the same, so they all share one rule.
		OnCountValidating(sender, e);
	}

	public static string DecodeStoredTextA()
	{
		// All eight bytes are fixed here, with no later writes, unlike most of the Decode methods
		// below.
		byte[] bytes = new byte[8]
		{
			(byte)0,
			(byte)151,
			(byte)58,
			(byte)78,
			(byte)116,
			(byte)101,
			(byte)112,
			(byte)101
		};
		// The encoding name comes from FeatureGate.GetText(84); Encoding.GetEncoding throws an
		// ArgumentException if that name is not a known encoding.
		return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(bytes);
	}

	public void RelayPlainEventA(object sender, EventArgs e)
	{
		OnFieldTextChangedClear(sender, e);
	}

	public void RelayValidatingEventA(object sender, global::System.ComponentModel.CancelEventArgs e)
	{
		OnAngleValidating(sender, e);
	}

	public void ValidateLengthBox(object sender, global::System.ComponentModel.CancelEventArgs e)
	{
		try
		{
			// Convert.ToInt32 accepts only whole-number text, so "3.5", empty text or a value
			// beyond Int32 range throws and lands in the catch; the result is widened to double
			// only for the comparison.
			double num = Convert.ToInt32(CountBox.Text);
			// Whole numbers below 3 are rejected. Setting Cancel keeps focus in the box until the
			// value passes.
			if (num < 3.0)
			{
				// Rejection shows the gated text 64001 next to CountBox; with "2" the check 2 < 3
				// fails and this runs, while "3" passes.
				InputErrorProvider.SetError(CountBox, FeatureFlags.FeatureGate.GetText(64001));
				e.Cancel = true;
			}
		}
		catch
		{
			// Text that does not parse gets a different message, from GetPromptText, so a format
			// error is worded apart from an out-of-range one.
			InputErrorProvider.SetError(CountBox, GetPromptText());
			e.Cancel = true;
		}
	}

	public static void RunPrimaryTask()
	{
		// Parameterless entry point that only calls BuildSelectionFilter.
		BuildSelectionFilter();
	}

	public void RouteHelpLinkClick(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		OnWebsiteLinkClicked(sender, e);
	}

	public static void PlaceOrdinateDimension(global::Autodesk.AutoCAD.Geometry.Point2d InsertionPoint, int NoOfColumns, double ColumnWidth, double RowHeight, int NoOfRows, int d3LayoutMethod)
	{
		// Arguments go to DrawPattern in the order received: point, an int, two doubles, an int,
		// then the layout index.
		DrawPattern(InsertionPoint, NoOfColumns, ColumnWidth, RowHeight, NoOfRows, d3LayoutMethod);
	}

	public static void CountSelectedColorEntitiesAlt()
	{
		global::Autodesk.AutoCAD.EditorInput.Editor mdiActiveEditor = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
		global::Autodesk.AutoCAD.DatabaseServices.TypedValue[] Filter = new global::Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
		// Same selection-and-count flow, with the entity type taken from GetCircleLabel.
		Filter[0] = new global::Autodesk.AutoCAD.DatabaseServices.TypedValue(0, GetCircleLabel());
		global::Autodesk.AutoCAD.EditorInput.SelectionFilter selectionFilter = new global::Autodesk.AutoCAD.EditorInput.SelectionFilter(Filter);
		global::Autodesk.AutoCAD.EditorInput.PromptSelectionResult psr = mdiActiveEditor.GetSelection(selectionFilter);
		if (psr.Status == global::Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
		{
			global::Autodesk.AutoCAD.EditorInput.SelectionSet selectionSet = psr.Value;
			global::Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionPromptText() + selectionSet.Count.ToString());
		}
		else
		{
			global::Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionErrorText());
		}
	}

	public void AllowFormClose(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
	{
		// Setting Cancel to false lets the close go ahead even if an earlier handler asked to keep
		// the form open.
		e.Cancel = false;
	}

	public void ConfirmAndPlaceDimension(object sender, EventArgs e)
	{
		// When gate 13892 is blocked the click does nothing and the form stays open.
		if (FeatureFlags.FeatureGate.IsBlocked(13892))
		{
		}
		else
		{
			// Each Convert call throws on text it cannot parse, and that happens before the point
			// prompt, so nothing is drawn and the form does not close.
			int NoOfColumns = Convert.ToInt32(CountBox.Text);
			double ColumnWidth = Convert.ToDouble(AngleBox.Text);
			double RowHeight = Convert.ToDouble(InputTextBox.Text);
			int NoOfRows = Convert.ToInt32(CodeTextBox.Text);
			// The combo box's selected index is passed as the last argument, so item order in
			// ModeComboBox decides the layout method.
			int d3LayoutMethod = Convert.ToInt32(ModeComboBox.SelectedIndex);
			global::Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
			// The prompt text for picking the point comes from gated text 42706.
			global::Autodesk.AutoCAD.EditorInput.PromptPointResult res = mdiActiveDocument.Editor.GetPoint(FeatureFlags.FeatureGate.GetText(42706));
			if (res.Status == global::Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
			{
				global::Autodesk.AutoCAD.Geometry.Point3d value = res.Value;
				// Only X and Y of the picked point are kept; Z is dropped when the 2D point is
				// built.
				PlaceOrdinateAtPoint(new global::Autodesk.AutoCAD.Geometry.Point2d(value.X, res.Value.Y), NoOfColumns, ColumnWidth, RowHeight, NoOfRows, d3LayoutMethod);
			}
			// Close runs whether the user picked a point or cancelled the prompt.
			Close();
		}
	}

	public static string DecodeStoredTextB()
	{
		byte[] bytes = default(byte[]);
		// The array is created only when gate 13896 is open; the writes below fill its zero tail
		// from index 8 on.
		if (!FeatureFlags.FeatureGate.IsBlocked(13896))
		{
			bytes = new byte[15]
			{
				(byte)178,
				(byte)187,
				(byte)196,
				(byte)220,
				(byte)208,
				(byte)161,
				(byte)211,
				(byte)218,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0
			};
		}
		bytes[8] = (byte)187;
		bytes[9] = (byte)242;
		bytes[10] = (byte)181;
		bytes[11] = (byte)200;
		bytes[12] = (byte)211;
		bytes[13] = (byte)218;
		bytes[14] = (byte)48;
		// Decoded with the encoding whose name is FeatureGate.GetText(0).
		return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(bytes);
	}

	public void RelayValidatingEventB(object sender, global::System.ComponentModel.CancelEventArgs e)
	{
		OnCountValidating(sender, e);
	}

	public static void PlaceOrdinateAtPoint(global::Autodesk.AutoCAD.Geometry.Point2d InsertPt, int aLayoutMethod, double tableWidth, double tableHeight, int numCols, int numRows)
	{
		// Arguments keep their positions on the way to DrawPattern even though the parameter names
		// here differ from the caller's locals; ConfirmAndPlaceDimension's count of columns
		// arrives in aLayoutMethod.
		ForwardOrdinatePlacement(InsertPt, aLayoutMethod, tableWidth, tableHeight, numCols, numRows);
	}

	public void HandleHelpLinkClickedSecond(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		System.Diagnostics.Process.Start(HelpLink.Text);
	}

	public static void RunInitialCommand()
	{
		AddSampleDimensionFirst();
	}

	public static string DecodeStoredTextC()
	{
		byte[] bytes = new byte[10]
		{
			(byte)208,
			(byte)232,
			(byte)206,
			(byte)170,
			(byte)184,
			(byte)161,
			(byte)181,
			(byte)227,
			(byte)202,
			(byte)253
		};
		// Ten fixed bytes decoded with the encoding named by GetText(0).
		return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(bytes);
	}

	public void RelayGenericEventB(object sender, EventArgs e)
	{
		OnFieldTextChangedClear(sender, e);
	}

	public void RelayHelpLinkClick(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		// Two hops: this calls RouteHelpLinkClick, which calls OnWebsiteLinkClicked.
		RouteHelpLinkClick(sender, e);
	}

	public static void AddSampleOrdinateDimension()
	{
		// A blocked gate 13900 skips the whole insert without notice.
		if (FeatureFlags.FeatureGate.IsBlocked(13900))
		{
		}
		else
		{
			global::Autodesk.AutoCAD.DatabaseServices.Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
			// The using block disposes the transaction; if Commit is not reached, disposal rolls
			// back and the dimension is not added.
			using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
				// The block table is opened for read only to look up model space, which is opened
				// for write because an entity is appended to it.
				global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord obj = transaction.GetObject(((global::Autodesk.AutoCAD.DatabaseServices.BlockTable)transaction.GetObject(database.BlockTableId, global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)) [global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
				global::Autodesk.AutoCAD.DatabaseServices.OrdinateDimension ordinateDimension = new global::Autodesk.AutoCAD.DatabaseServices.OrdinateDimension();
				// SetDatabaseDefaults runs before the explicit settings, so layer, color and
				// similar properties come from the database, and the lines below then override the
				// geometry and style.
				ordinateDimension.SetDatabaseDefaults();
				// With UsingXAxis true the dimension reports the X coordinate of the defining
				// point, here 5.
				ordinateDimension.UsingXAxis = true;
				ordinateDimension.DefiningPoint = new global::Autodesk.AutoCAD.Geometry.Point3d(5.0, 5.0, 0.0);
				ordinateDimension.LeaderEndPoint = new global::Autodesk.AutoCAD.Geometry.Point3d(10.0, 5.0, 0.0);
				// database.Dimstyle is the current dimension style, so the result follows
				// whichever style is current when this runs.
				ordinateDimension.DimensionStyle = database.Dimstyle;
				obj.AppendEntity(ordinateDimension);
				// AppendEntity puts the entity in model space and AddNewlyCreatedDBObject lets the
				// transaction manage it; both are needed before Commit.
				transaction.AddNewlyCreatedDBObject(ordinateDimension, addIt: true);
				transaction.Commit();
			}
		}
	}

	public static string DecodeStoredTextD()
	{
		byte[] bytes = default(byte[]);
		if (!FeatureFlags.FeatureGate.IsBlocked(13904))
		{
			// Created only when gate 13904 is open; the tail from index 7 is written after the
			// branch.
			bytes = new byte[14]
			{
				(byte)43,
				(byte)84,
				(byte)103,
				(byte)50,
				(byte)65,
				(byte)47,
				(byte)88,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0
			};
		}
		bytes[7] = (byte)116;
		bytes[8] = (byte)74;
		bytes[9] = (byte)84;
		bytes[10] = (byte)111;
		bytes[11] = (byte)52;
		bytes[12] = (byte)45;
		bytes[13] = (byte)48;
		// Encoding.UTF7 treats '+' as the start of a shifted base64 run and '-' as its end, so the
		// bytes are read as modified base64 rather than as plain characters.
		return Encoding.UTF7.GetString(bytes);
	}

	public static string DecodeStoredTextE()
	{
		byte[] bytes = default(byte[]);
		if (!FeatureFlags.FeatureGate.IsBlocked(13908))
		{
			// Created only when gate 13908 is open; indexes 8 to 15 are filled afterwards.
			bytes = new byte[16]
			{
				(byte)43,
				(byte)108,
				(byte)119,
				(byte)66,
				(byte)79,
				(byte)79,
				(byte)109,
				(byte)49,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0
			};
		}
		bytes[8] = (byte)117;
		bytes[9] = (byte)99;
		bytes[10] = (byte)76;
		bytes[11] = (byte)108;
		bytes[12] = (byte)108;
		bytes[13] = (byte)99;
		bytes[14] = (byte)65;
		bytes[15] = (byte)45;
		// Also decoded as UTF-7, so the same shift and base64 rules apply.
		return Encoding.UTF7.GetString(bytes);
	}

	public static void RunTertiaryTask()
	{
		// Entry point that only calls AddSecondRotatedPolygonToModelSpace.
		AddSecondRotatedPolygonToModelSpace();
	}

	public static void ForwardOrdinatePlacement(global::Autodesk.AutoCAD.Geometry.Point2d InsertionPoint, int aLayoutMethod, double tableWidth, double tableHeight, int numCols, int aNumRows)
	{
		// Passes straight through to DrawPattern in the same positional order.
		DrawPattern(InsertionPoint, aLayoutMethod, tableWidth, tableHeight, numCols, aNumRows);
	}

	public void ValidatePrecisionBox(object sender, global::System.ComponentModel.CancelEventArgs e)
	{
		try
		{
			// Same parsing as ValidateLengthBox, but for CodeTextBox with a floor of 11: "10" is
			// rejected and "11" passes.
			double num = Convert.ToInt32(CodeTextBox.Text);
			if (num < 11.0)
			{
				InputErrorProvider.SetError(CodeTextBox, FeatureFlags.FeatureGate.GetText(64004));
				e.Cancel = true;
			}
		}
		catch
		{
			// Parse failures here show GetHeaderText instead of gated text 64004.
			InputErrorProvider.SetError(CodeTextBox, GetHeaderText());
			e.Cancel = true;
		}
	}

	public static string DecodeStoredTextF()
	{
		byte[] bytes = default(byte[]);
		if (!FeatureFlags.FeatureGate.IsBlocked(13912))
		{
			// Created only when gate 13912 is open; two bytes per character are filled, so the
			// encoding named by GetText(84) is expected to read byte pairs.
			bytes = new byte[12]
			{
				(byte)65,
				(byte)0,
				(byte)78,
				(byte)0,
				(byte)83,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0
			};
		}
		bytes[6] = (byte)73;
		bytes[7] = (byte)0;
		bytes[8] = (byte)51;
		bytes[9] = (byte)0;
		bytes[10] = (byte)49;
		bytes[11] = (byte)0;
		return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(bytes);
	}

	public void SelectDefaultStyle(object sender, EventArgs e)
	{
		// Index 0 picks the first item; setting it on an empty combo box throws
		// ArgumentOutOfRangeException, so items must be present first.
		ModeComboBox.SelectedIndex = 0;
	}

	public void ValidateLengthBoxMax(object sender, global::System.ComponentModel.CancelEventArgs e)
	{
		try
		{
			// Same box and the same floor of 3 as ValidateLengthBox.
			double num = Convert.ToInt32(CountBox.Text);
			if (num < 3.0)
			{
				InputErrorProvider.SetError(CountBox, FeatureFlags.FeatureGate.GetText(64001));
				e.Cancel = true;
			}
		}
		catch
		{
			InputErrorProvider.SetError(CountBox, GetPromptText());
			e.Cancel = true;
		}
	}

	public static string DecodeStatusTextA()
	{
		byte[] bytes = default(byte[]);
		if (!FeatureFlags.FeatureGate.IsBlocked(13916))
		{
			// Created only when gate 13916 is open; the tail from index 14 is filled after the
			// branch.
			bytes = new byte[28]
			{
				(byte)78,
				(byte)117,
				(byte)109,
				(byte)98,
				(byte)101,
				(byte)114,
				(byte)32,
				(byte)111,
				(byte)102,
				(byte)32,
				(byte)111,
				(byte)98,
				(byte)106,
				(byte)101,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0
			};
		}
		bytes[14] = (byte)99;
		bytes[15] = (byte)116;
		bytes[16] = (byte)115;
		bytes[17] = (byte)32;
		bytes[18] = (byte)115;
		bytes[19] = (byte)101;
		bytes[20] = (byte)108;
		bytes[21] = (byte)101;
		bytes[22] = (byte)99;
		bytes[23] = (byte)116;
		bytes[24] = (byte)101;
		bytes[25] = (byte)100;
		bytes[26] = (byte)58;
		bytes[27] = (byte)32;
		return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(0)).GetString(bytes);
	}

	public static string DecodeStoredTextG()
	{
		byte[] bytes = default(byte[]);
		if (!FeatureFlags.FeatureGate.IsBlocked(13920))
		{
			// Created only when gate 13920 is open; UTF-32 below reads four bytes per character,
			// little-endian, so each code unit takes one byte and three zeros.
			bytes = new byte[24]
			{
				(byte)67,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)73,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)82,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0
			};
		}
		bytes[12] = (byte)67;
		bytes[13] = (byte)0;
		bytes[14] = (byte)0;
		bytes[15] = (byte)0;
		bytes[16] = (byte)76;
		bytes[17] = (byte)0;
		bytes[18] = (byte)0;
		bytes[19] = (byte)0;
		bytes[20] = (byte)69;
		bytes[21] = (byte)0;
		bytes[22] = (byte)0;
		bytes[23] = (byte)0;
		// Encoding.UTF32 is little-endian without a byte order mark, matching the low-byte-first
		// layout of the array.
		return Encoding.UTF32.GetString(bytes);
	}

	public void RelayGenericEventC(object sender, EventArgs e)
	{
		// RelayGenericEventA in turn calls OnFieldTextChangedClear, so this is two hops to the
		// same handler.
		RelayGenericEventA(sender, e);
	}

	public static string DecodeStoredTextH()
	{
		byte[] bytes = default(byte[]);
		if (!FeatureFlags.FeatureGate.IsBlocked(13924))
		{
			// Created only when gate 13924 is open; decoded as UTF-8, so multi-byte sequences span
			// the fixed part and the tail written after the branch.
			bytes = new byte[15]
			{
				(byte)233,
				(byte)156,
				(byte)128,
				(byte)228,
				(byte)184,
				(byte)186,
				(byte)230,
				(byte)181,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0
			};
		}
		bytes[8] = (byte)174;
		bytes[9] = (byte)231;
		bytes[10] = (byte)130;
		bytes[11] = (byte)185;
		bytes[12] = (byte)230;
		bytes[13] = (byte)149;
		bytes[14] = (byte)176;
		return Encoding.UTF8.GetString(bytes);
	}

	public static void PlaceOrdinateFromFormA(global::Autodesk.AutoCAD.Geometry.Point2d InsertPt, int aLayoutMethod, double tableWidth, double tableHeight, int numCols, int numRows)
	{
		// Another pass-through to DrawPattern with unchanged argument order.
		DrawPattern(InsertPt, aLayoutMethod, tableWidth, tableHeight, numCols, numRows);
	}

	public void RelayValidatingEventC(object sender, global::System.ComponentModel.CancelEventArgs e)
	{
		OnCountValidating(sender, e);
	}

	public void RelayValidatingEventD(object sender, global::System.ComponentModel.CancelEventArgs e)
	{
		// Range checks are routed to OnRangeValidating, unlike the count relays.
		OnRangeValidating(sender, e);
	}

	public void RelayHelpLinkClick2(object sender, global::System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		// Forwards to OpenHelpLink2, not to the OpenHelpLink above.
		OpenHelpLink2(sender, e);
	}

	public void RelayPlainEventB(object sender, EventArgs e)
	{
		OnFieldTextChangedClear(sender, e);
	}

	public static string DecodeStoredTextI()
	{
		byte[] bytes = default(byte[]);
		if (!FeatureFlags.FeatureGate.IsBlocked(13928))
		{
			// Created only when gate 13928 is open; four bytes per character, laid out for UTF-32
			// like DecodeStoredTextG.
			bytes = new byte[24]
			{
				(byte)65,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)78,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)83,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0
			};
		}
		bytes[12] = (byte)73;
		bytes[13] = (byte)0;
		bytes[14] = (byte)0;
		bytes[15] = (byte)0;
		bytes[16] = (byte)51;
		bytes[17] = (byte)0;
		bytes[18] = (byte)0;
		bytes[19] = (byte)0;
		bytes[20] = (byte)49;
		bytes[21] = (byte)0;
		bytes[22] = (byte)0;
		bytes[23] = (byte)0;
		return Encoding.UTF32.GetString(bytes);
	}

	public void RelayValidatingEventE(object sender, global::System.ComponentModel.CancelEventArgs e)
	{
		OnCountValidating(sender, e);
	}

	public static void RunQuaternaryTask()
	{
		// Entry point that only calls AddRotatedPolygonToModelSpace.
		AddRotatedPolygonToModelSpace();
	}

	public void RelayFormClosingEventA(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
	{
		// Forwards to AllowFormClosing; RelayFormClosingEventB does the same.
		AllowFormClosing(sender, e);
	}

	public static string DecodeStoredTextJ()
	{
		byte[] bytes = default(byte[]);
		if (!FeatureFlags.FeatureGate.IsBlocked(13932))
		{
			// Created only when gate 13932 is open; 72 bytes at four per character give 18 UTF-32
			// characters, half of them filled after the branch.
			bytes = new byte[72]
			{
				(byte)65,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)110,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)103,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)108,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)101,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)32,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)102,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)114,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)111,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0
			};
		}
		bytes[36] = (byte)109;
		bytes[37] = (byte)0;
		bytes[38] = (byte)0;
		bytes[39] = (byte)0;
		bytes[40] = (byte)32;
		bytes[41] = (byte)0;
		bytes[42] = (byte)0;
		bytes[43] = (byte)0;
		bytes[44] = (byte)88;
		bytes[45] = (byte)0;
		bytes[46] = (byte)0;
		bytes[47] = (byte)0;
		bytes[48] = (byte)65;
		bytes[49] = (byte)0;
		bytes[50] = (byte)0;
		bytes[51] = (byte)0;
		bytes[52] = (byte)120;
		bytes[53] = (byte)0;
		bytes[54] = (byte)0;
		bytes[55] = (byte)0;
		bytes[56] = (byte)105;
		bytes[57] = (byte)0;
		bytes[58] = (byte)0;
		bytes[59] = (byte)0;
		bytes[60] = (byte)115;
		bytes[61] = (byte)0;
		bytes[62] = (byte)0;
		bytes[63] = (byte)0;
		bytes[64] = (byte)58;
		bytes[65] = (byte)0;
		bytes[66] = (byte)0;
		bytes[67] = (byte)0;
		bytes[68] = (byte)32;
		bytes[69] = (byte)0;
		bytes[70] = (byte)0;
		bytes[71] = (byte)0;
		return Encoding.UTF32.GetString(bytes);
	}

	public static void RunQuinaryTask()
	{
		// Entry point that only calls AddPolylineToModelSpace.
		AddPolylineToModelSpace();
	}

	public static string DecodeStoredTextK()
	{
		byte[] bytes = default(byte[]);
		if (!FeatureFlags.FeatureGate.IsBlocked(13936))
		{
			// Created only when gate 13936 is open; two bytes per character, decoded with the
			// encoding named by GetText(84), and index 13 is written again below with the value it
			// already had.
			bytes = new byte[26]
			{
				(byte)67,
				(byte)0,
				(byte)111,
				(byte)0,
				(byte)108,
				(byte)0,
				(byte)111,
				(byte)0,
				(byte)114,
				(byte)0,
				(byte)76,
				(byte)0,
				(byte)105,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0
			};
		}
		bytes[13] = (byte)0;
		bytes[14] = (byte)110;
		bytes[15] = (byte)0;
		bytes[16] = (byte)101;
		bytes[17] = (byte)0;
		bytes[18] = (byte)116;
		bytes[19] = (byte)0;
		bytes[20] = (byte)121;
		bytes[21] = (byte)0;
		bytes[22] = (byte)112;
		bytes[23] = (byte)0;
		bytes[24] = (byte)101;
		bytes[25] = (byte)0;
		return Encoding.GetEncoding(FeatureFlags.FeatureGate.GetText(84)).GetString(bytes);
	}

	public void RelayValidatingEventF(object sender, global::System.ComponentModel.CancelEventArgs e)
	{
		OnCountValidating(sender, e);
	}

	public static string DecodeStoredTextL()
	{
		byte[] bytes = default(byte[]);
		if (!FeatureFlags.FeatureGate.IsBlocked(13940))
		{
			// Created only when gate 13940 is open; the tail from index 15 is filled after the
			// branch and the array is read as UTF-8.
			bytes = new byte[29]
			{
				(byte)78,
				(byte)117,
				(byte)109,
				(byte)98,
				(byte)101,
				(byte)114,
				(byte)32,
				(byte)111,
				(byte)102,
				(byte)32,
				(byte)111,
				(byte)98,
				(byte)106,
				(byte)101,
				(byte)99,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0,
				(byte)0
			};
		}
		bytes[15] = (byte)116;
		bytes[16] = (byte)115;
		bytes[17] = (byte)32;
		bytes[18] = (byte)115;
		bytes[19] = (byte)101;
		bytes[20] = (byte)108;
		bytes[21] = (byte)101;
		bytes[22] = (byte)99;
		bytes[23] = (byte)116;
		bytes[24] = (byte)101;
		bytes[25] = (byte)100;
		bytes[26] = (byte)58;
		bytes[27] = (byte)32;
		bytes[28] = (byte)48;
		return Encoding.UTF8.GetString(bytes);
	}

	public static void ShowAngleBetweenPoints()
	{
		global::Autodesk.AutoCAD.Geometry.Point2d point2d = new global::Autodesk.AutoCAD.Geometry.Point2d(27.103, 161.139);
		global::Autodesk.AutoCAD.Geometry.Point2d point2d2 = new global::Autodesk.AutoCAD.Geometry.Point2d(58.28, 99.112);
		// Vector2d.Angle gives the angle from the positive X axis in radians, from 0 up to 2π;
		// here the vector is (31.177, -62.027), which points below the axis, so the alert shows
		// about 5.178 radians (about 296.7 degrees).
		global::Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetXAxisAngleLabel() + point2d.GetVectorTo(point2d2).Angle.ToString());
	}

	public void RelayFormClosingEventB(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
	{
		AllowFormClosing(sender, e);
	}

	public static void AddOrdinateDimensionAtPoints()
	{
		// A blocked gate 13944 skips the insert without notice.
		if (FeatureFlags.FeatureGate.IsBlocked(13944))
		{
		}
		else
		{
			global::Autodesk.AutoCAD.DatabaseServices.Database database = global::Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
			using (global::Autodesk.AutoCAD.DatabaseServices.Transaction transaction = database.TransactionManager.StartTransaction())
			{
				global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord obj = transaction.GetObject(((global::Autodesk.AutoCAD.DatabaseServices.BlockTable)transaction.GetObject(database.BlockTableId, global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead)) [global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], global::Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as global::Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
				global::Autodesk.AutoCAD.DatabaseServices.OrdinateDimension ordinateDimension = new global::Autodesk.AutoCAD.DatabaseServices.OrdinateDimension();
				ordinateDimension.SetDatabaseDefaults();
				ordinateDimension.UsingXAxis = true;
				// These points carry nonzero Z values, unlike the flat points in
				// AddSampleOrdinateDimension; the transaction steps that follow are the same.
				ordinateDimension.DefiningPoint = new global::Autodesk.AutoCAD.Geometry.Point3d(37.57, 246.34, 109.221);
				ordinateDimension.LeaderEndPoint = new global::Autodesk.AutoCAD.Geometry.Point3d(153.128, 251.198, 185.212);
				ordinateDimension.DimensionStyle = database.Dimstyle;
				obj.AppendEntity(ordinateDimension);
				transaction.AddNewlyCreatedDBObject(ordinateDimension, addIt: true);
				transaction.Commit();
			}
		}
	}

	public void RelayLoadEventB(object sender, EventArgs e)
	{
		// Forwards to ForwardLoadEvent, which ends in ResetModeSelection.
		ForwardLoadEvent(sender, e);
	}
}
