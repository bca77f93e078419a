/*
 * Partial form code for AutoCAD drawing tools: selection counting commands, input validation,
 * placement and many one-line relays. The count commands ask the user for a selection filtered by
 * entity type and report its size in an alert. The Validating handlers parse a text box, mark bad
 * input on InputErrorProvider and set e.Cancel so focus stays in that box. ConfirmPlacement reads
 * CountBox, AngleBox, InputTextBox, CodeTextBox and ModeComboBox, asks for a point, passes
 * everything to DrawRotatedLineArray and closes the form. The rest forward to other handlers or
 * rebuild label and message text from byte arrays.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml.Serialization;
using FeatureFlags;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace CadDrawingTools2
{
	public partial class CadToolsForm : Form
	{
		/// <summary>
		/// Asks the user to pick objects, keeping only entities whose type matches the text from
		/// DecodeStoredTextG, then shows the number picked or an error alert.
		/// </summary>
		public static void CountSelectedEntities3()
		{
			Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
			Editor editor = mdiActiveDocument.Editor;
			// The list has one entry, group code 0, which AutoCAD matches against the entity type
			// name, so objects of any other type are dropped from the selection.
			TypedValue[] filterList_ = new TypedValue[1];
			filterList_[0] = new TypedValue(0, DecodeStoredTextG());
			SelectionFilter filter = new SelectionFilter(filterList_);
			PromptSelectionResult selection = editor.GetSelection(filter);
			// Any status other than OK, such as the user cancelling or picking nothing that passes
			// the filter, shows the error text and no count.
			if (selection.Status == PromptStatus.OK)
			{
				SelectionSet value = selection.Value;
				// The count is appended to the prefix by string concatenation, so it appears in
				// the current culture's integer format.
				Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectedCountPrefix() + value.Count);
			}
			else
			{
				Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionErrorText());
			}
		}

		/// <summary>
		/// Forwards to RunPrimaryCommand; it does nothing else.
		/// </summary>
		public static void InvokeInitialization()
		{
			RunPrimaryCommand();
		}

		/// <summary>
		/// Validating handler for InputTextBox; both failure paths set e.Cancel, which keeps focus
		/// in the box until the text passes.
		/// </summary>
		public void ValidateRotationBox(object sender, CancelEventArgs e)
		{
			try
			{
				double num = Convert.ToDouble(InputTextBox.Text);
				// The test is exact equality, so only a value of exactly 44 is rejected here; 43.9
				// and 45 both pass.
				if (num == 44.0)
				{
					InputErrorProvider.SetError(InputTextBox, GetRotationErrorText());
					e.Cancel = true;
				}
			}
			catch
			{
				InputErrorProvider.SetError(InputTextBox, GetSpacingPromptText());
				e.Cancel = true;
			}
		}

		public static string GetLayerLabel()
		{
			// UTF32 here is little-endian with four bytes per character, so these 52 bytes decode
			// to 13 characters.
			byte[] bytes = new byte[]
			{
				67,
				0,
				0,
				0,
				111,
				0,
				0,
				0,
				108,
				0,
				0,
				0,
				111,
				0,
				0,
				0,
				114,
				0,
				0,
				0,
				76,
				0,
				0,
				0,
				105,
				0,
				0,
				0,
				110,
				0,
				0,
				0,
				101,
				0,
				0,
				0,
				116,
				0,
				0,
				0,
				121,
				0,
				0,
				0,
				112,
				0,
				0,
				0,
				101,
				0,
				0,
				0
			};
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// Decodes six bytes with UTF8. GetSimpleTag and GetDefaultTagName hold the same bytes but
		/// decode them with UTF7.
		/// </summary>
		public static string GetCircleTag()
		{
			byte[] bytes = new byte[]
			{
				67,
				73,
				82,
				67,
				76,
				69
			};
			return Encoding.UTF8.GetString(bytes);
		}

		public static string GetSelectedObjectsMessage()
		{
			byte[] bytes = new byte[]
			{
				78,
				117,
				109,
				98,
				101,
				114,
				32,
				111,
				102,
				32,
				111,
				98,
				106,
				101,
				99,
				116,
				115,
				32,
				115,
				101,
				108,
				101,
				99,
				116,
				101,
				100,
				58,
				32,
				49,
				54,
				53
			};
			return Encoding.UTF8.GetString(bytes);
		}

		public void RefreshCountField(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		public void RefreshWidthField(object sender, EventArgs e)
		{
			HandleTypeChanged(sender, e);
		}

		/// <summary>
		/// The bytes are laid out two per character, so the result is only as intended when the
		/// encoding chosen by FeatureGate.awcVUJRWe60(84) reads two-byte units.
		/// </summary>
		public static string GetCircleLabel()
		{
			byte[] bytes = new byte[]
			{
				67,
				0,
				73,
				0,
				82,
				0,
				67,
				0,
				76,
				0,
				69,
				0
			};
			return Encoding.GetEncoding(FeatureGate.awcVUJRWe60(84)).GetString(bytes);
		}

		/// <summary>
		/// Holds the same bytes and uses the same encoding call as GetSelectionPromptText, so the
		/// two return the same text.
		/// </summary>
		public static string GetObjectsNumberMessage()
		{
			byte[] bytes = new byte[]
			{
				78,
				117,
				109,
				98,
				101,
				114,
				32,
				111,
				102,
				32,
				111,
				98,
				106,
				101,
				99,
				116,
				115,
				32,
				115,
				101,
				108,
				101,
				99,
				116,
				101,
				100,
				58,
				32
			};
			return Encoding.GetEncoding(FeatureGate.awcVUJRWe60(0)).GetString(bytes);
		}

		/// <summary>
		/// Holds exactly the same bytes as GetSpacingPromptText and decodes them with UTF8 the same
		/// way.
		/// </summary>
		public static string GetWidthPromptText()
		{
			byte[] bytes = new byte[]
			{
				233,
				156,
				128,
				228,
				184,
				186,
				230,
				181,
				174,
				231,
				130,
				185,
				230,
				149,
				176
			};
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Validating handler for AngleBox that rejects any value at or below 199 and any text that
		/// will not parse.
		/// </summary>
		public void ValidateWidthBox(object sender, CancelEventArgs e)
		{
			try
			{
				double num = Convert.ToDouble(AngleBox.Text);
				// The bound is inclusive: 199 is rejected and 199.5 passes.
				if (num <= 199.0)
				{
					InputErrorProvider.SetError(AngleBox, GetWidthErrorText());
					e.Cancel = true;
				}
			}
			catch
			{
				// A parse failure gets the text FeatureGate.GetText returns for 64003 instead of
				// the range message from GetWidthErrorText.
				InputErrorProvider.SetError(AngleBox, FeatureFlags.FeatureGate.GetText(64003));
				e.Cancel = true;
			}
		}

		public static string GetPromptCaption()
		{
			byte[] bytes = new byte[]
			{
				233,
				156,
				128,
				228,
				184,
				186,
				230,
				149,
				180,
				230,
				149,
				176
			};
			return Encoding.UTF8.GetString(bytes);
		}

		public void HandleStyleChanged(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		public static void RunSetup2()
		{
			SetTextStyleFonts();
		}

		public void ValidateOnClosing(object sender, CancelEventArgs e)
		{
			OnCountValidating(sender, e);
		}

		/// <summary>
		/// Click handler that turns the form's inputs into a rotated line array at a point the user
		/// picks in the drawing.
		/// </summary>
		public void ConfirmPlacement(object sender, EventArgs e)
		{
			// All five conversions run before the point prompt, so text that does not convert
			// throws here, before any prompt is shown and before Close is reached.
			int sharedel2 = Convert.ToInt32(CountBox.Text);
			double sharedel3 = Convert.ToDouble(AngleBox.Text);
			double sharedel4 = Convert.ToDouble(InputTextBox.Text);
			int sharedel5 = Convert.ToInt32(CodeTextBox.Text);
			// SelectedIndex is already an int, and it is -1 when nothing is selected; that value
			// is passed on as is.
			int sharedel6 = Convert.ToInt32(ModeComboBox.SelectedIndex);
			Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
			Editor editor = mdiActiveDocument.Editor;
			PromptPointResult point = editor.GetPoint(FeatureGate.awcVUJRWe60(42706));
			if (point.Status == PromptStatus.OK)
			{
				Point3d value = point.Value;
				// Only X and Y of the picked point are kept; Z is dropped when the Point2d is
				// built.
				DrawRotatedLineArray(new Point2d(value.X, point.Value.Y), sharedel2, sharedel3, sharedel4, sharedel5, sharedel6);
			}
			// Runs whether or not a point was picked, so cancelling the point prompt still closes
			// the form.
			base.Close();
		}

		public static void ShowPlacementHelp()
		{
			ClearPlacementState();
		}

		public static string GetBlockName()
		{
			byte[] bytes = new byte[]
			{
				65,
				78,
				83,
				73,
				51,
				49
			};
			// Six bytes decoded with UTF7; the trailing comment records the resulting name.
			return Encoding.UTF7.GetString(bytes);
		}    //ANSI31

		public static void ResetPlacementState()
		{
			DeleteSavedLayerState();
		}

		public static void ClearPlacementState()
		{
			DeleteNamedLayerState();
		}

		public static void LoadPlacementDefaults()
		{
			ApplyTextStyleFonts();
		}

		public static void SavePlacementDefaults()
		{
			RenameLayerStateIfFree();
		}

		public void ValidatePlacementClosing(object sender, CancelEventArgs e)
		{
			OnCountValidating(sender, e);
		}

		/// <summary>
		/// Same flow as CountSelectedEntities3, but the type filter text comes from GetAsciiTag.
		/// </summary>
		public static void CountSelectedBlocks()
		{
			Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
			Editor editor = mdiActiveDocument.Editor;
			TypedValue[] filterList_ = new TypedValue[1];
			filterList_[0] = new TypedValue(0, GetAsciiTag());
			SelectionFilter filter = new SelectionFilter(filterList_);
			PromptSelectionResult selection = editor.GetSelection(filter);
			if (selection.Status == PromptStatus.OK)
			{
				SelectionSet value = selection.Value;
				Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectedCountPrefix() + value.Count);
			}
			else
			{
				Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionErrorText());
			}
		}

		/// <summary>
		/// Same checks as ValidateWidthBox but with a lower bound: 139 is rejected and 139.5
		/// passes.
		/// </summary>
		public void ValidateWidthLimit(object sender, CancelEventArgs e)
		{
			try
			{
				double num = Convert.ToDouble(AngleBox.Text);
				if (num <= 139.0)
				{
					InputErrorProvider.SetError(AngleBox, GetWidthErrorText());
					e.Cancel = true;
				}
			}
			catch
			{
				InputErrorProvider.SetError(AngleBox, FeatureFlags.FeatureGate.GetText(64003));
				e.Cancel = true;
			}
		}

		public void RelayEventA(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		/// <summary>
		/// Holds the same bytes as GetLayerTagText and decodes them through the same encoding call.
		/// </summary>
		public static string GetWidthErrorText()
		{
			byte[] bytes = new byte[]
			{
				13,
				78,
				253,
				128,
				15,
				92,
				142,
				78,
				22,
				98,
				73,
				123,
				142,
				78,
				48,
				0
			};
			return Encoding.GetEncoding(FeatureGate.awcVUJRWe60(84)).GetString(bytes);
		}

		/// <summary>
		/// Forwards to ResetModeSelection, as HandleDialogLoad and HandleFormActivated also do.
		/// </summary>
		public void HandleFormShown(object sender, EventArgs e)
		{
			ResetModeSelection(sender, e);
		}

		public void ValidateLayerClosing(object sender, CancelEventArgs e)
		{
			ValidateRotationBox(sender, e);
		}

		/// <summary>
		/// Twenty-four bytes at four per character under UTF32 give six characters.
		/// </summary>
		public static string GetCircleLabelWide()
		{
			byte[] bytes = new byte[]
			{
				67,
				0,
				0,
				0,
				73,
				0,
				0,
				0,
				82,
				0,
				0,
				0,
				67,
				0,
				0,
				0,
				76,
				0,
				0,
				0,
				69,
				0,
				0,
				0
			};
			return Encoding.UTF32.GetString(bytes);
		}

		/// <summary>
		/// Decoded with the encoding from FeatureGate.awcVUJRWe60(0); the same array decoded with
		/// another encoding gives different text.
		/// </summary>
		public static string GetRotationErrorText()
		{
			byte[] bytes = new byte[]
			{
				208,
				232,
				206,
				170,
				184,
				161,
				181,
				227,
				202,
				253
			};
			return Encoding.GetEncoding(FeatureGate.awcVUJRWe60(0)).GetString(bytes);
		}

		/// <summary>
		/// Convert.ToInt32 refuses fractional text such as "3.5" and values beyond the int range;
		/// both go to the catch. The parsed count is widened to double only for the comparison
		/// against 3.
		/// </summary>
		public void ValidateCountBox(object sender, CancelEventArgs e)
		{
			try
			{
				double num = Convert.ToInt32(CountBox.Text);
				// Counts from 3 upward pass, so 2 is the largest value that is rejected.
				if (num < 3.0)
				{
					InputErrorProvider.SetError(CountBox, FeatureFlags.FeatureGate.GetText(64001));
					e.Cancel = true;
				}
			}
			catch
			{
				// Reached by text that is not a whole number or lies outside the int range, and
				// shows GetPromptText rather than the range message from 64001.
				InputErrorProvider.SetError(CountBox, GetPromptText());
				e.Cancel = true;
			}
		}

		public void HandleTypeChanged(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		/// <summary>
		/// Twenty bytes under UTF32 decode to five characters.
		/// </summary>
		public static string GetCountLabelWide()
		{
			byte[] bytes = new byte[]
			{
				13,
				78,
				0,
				0,
				253,
				128,
				0,
				0,
				15,
				92,
				0,
				0,
				142,
				78,
				0,
				0,
				51,
				0,
				0,
				0
			};
			return Encoding.UTF32.GetString(bytes);
		}

		public static string GetSpacingPromptText()
		{
			byte[] bytes = new byte[]
			{
				233,
				156,
				128,
				228,
				184,
				186,
				230,
				181,
				174,
				231,
				130,
				185,
				230,
				149,
				176
			};
			return Encoding.UTF8.GetString(bytes);
		}

		public static string GetSimpleTag()
		{
			byte[] bytes = new byte[]
			{
				67,
				73,
				82,
				67,
				76,
				69
			};
			return Encoding.UTF7.GetString(bytes);
		}

		public static string GetLayerTagText()
		{
			byte[] bytes = new byte[]
			{
				13,
				78,
				253,
				128,
				15,
				92,
				142,
				78,
				22,
				98,
				73,
				123,
				142,
				78,
				48,
				0
			};
			return Encoding.GetEncoding(FeatureGate.awcVUJRWe60(84)).GetString(bytes);
		}

		/// <summary>
		/// Its first eight bytes match those of GetLayerTagText, but the array is shorter, so the
		/// result is a different, shorter string.
		/// </summary>
		public static string GetBlockTagText()
		{
			byte[] bytes = new byte[]
			{
				13,
				78,
				253,
				128,
				15,
				92,
				142,
				78,
				51,
				0
			};

			return Encoding.GetEncoding(FeatureGate.awcVUJRWe60(84)).GetString(bytes);
		}

		/// <summary>
		/// Unlike most relays here, this one forwards to OnLineButtonClick rather than
		/// OnFieldTextChangedClear.
		/// </summary>
		public void HandleRotationChanged(object sender, EventArgs e)
		{
			OnLineButtonClick(sender, e);
		}

		public void RelayEventB(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		public static void ResetAllSettings()
		{
			DeleteLayerStateByName();
		}

		public static string GetDefaultTagName()
		{
			byte[] bytes = new byte[]
			{
				67,
				73,
				82,
				67,
				76,
				69
			};
			return Encoding.UTF7.GetString(bytes);
		}

		public void HandleWidthChanged(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		public static void StartPointPicking()
		{
			ShowAngleBetweenPoints();
		}

		public void ValidateFormExit(object sender, CancelEventArgs e)
		{
			OnCountValidating(sender, e);
		}

		public void RelayEventC(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		public static void RefreshLayerList()
		{
			RunDimensionCleanupCommand();
		}

		public void HandleLayerChanged(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		public static void BuildSelectionFilter()
		{
			CountSelectedEntities2();
		}

		public static void ApplyPlacementStyle()
		{
			SetTextStyleFonts();
		}

		public void HandleStyleSelected(object sender, EventArgs e)
		{
			OnFieldTextChangedClear(sender, e);
		}

		public static string GetColorLabel()
		{
			byte[] bytes = new byte[]
			{
				67,
				111,
				108,
				111,
				114,
				76,
				105,
				110,
				101,
				116,
				121,
				112,
				101
			};
			return Encoding.GetEncoding(FeatureGate.awcVUJRWe60(0)).GetString(bytes);
		}

		public static void RecalculatePlacement()
		{
			AddOrdinateDimensionAtPoints();
		}

		/// <summary>
		/// Body is the same as ConfirmPlacement: same inputs, same prompt, same call, and the form
		/// closes whether or not a point is picked.
		/// </summary>
		public void ConfirmPlacementFromDialog(object sender, EventArgs e)
		{
			int sharedel2 = Convert.ToInt32(CountBox.Text);
			double sharedel3 = Convert.ToDouble(AngleBox.Text);
			double sharedel4 = Convert.ToDouble(InputTextBox.Text);
			int sharedel5 = Convert.ToInt32(CodeTextBox.Text);
			int sharedel6 = Convert.ToInt32(ModeComboBox.SelectedIndex);
			Autodesk.AutoCAD.ApplicationServices.Document mdiActiveDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
			Editor editor = mdiActiveDocument.Editor;
			PromptPointResult point = editor.GetPoint(FeatureGate.awcVUJRWe60(42706));
			if (point.Status == PromptStatus.OK)
			{
				Point3d value = point.Value;
				DrawRotatedLineArray(new Point2d(value.X, point.Value.Y), sharedel2, sharedel3, sharedel4, sharedel5, sharedel6);
			}
			base.Close();
		}

		public static void CheckDefaultLayer()
		{
			AddLineToChosenSpace();
		}

		/// <summary>
		/// Forwards the FormClosing arguments to AllowFormClosing, which decides whether the close
		/// goes ahead.
		/// </summary>
		public void ValidateFormClosing(object sender, FormClosingEventArgs e)
		{
			AllowFormClosing(sender, e);
		}

		/// <summary>
		/// Setting SelectedIndex to 0 throws ArgumentOutOfRangeException if the combo box has no
		/// items.
		/// </summary>
		public void ResetComboSelection(object sender, EventArgs e)
		{
			ModeComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Same structure as ValidateRotationBox, but the one rejected value is exactly 32.
		/// </summary>
		public void ValidateRotationLimit(object sender, CancelEventArgs e)
		{
			try
			{
				double num = Convert.ToDouble(InputTextBox.Text);
				if (num == 32.0)
				{
					InputErrorProvider.SetError(InputTextBox, GetRotationErrorText());
					e.Cancel = true;
				}
			}
			catch
			{
				InputErrorProvider.SetError(InputTextBox, GetSpacingPromptText());
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Fifty-six bytes laid out two per character, decoded with the encoding from
		/// FeatureGate.awcVUJRWe60(84).
		/// </summary>
		public static string GetRotationLabel()
		{
			byte[] bytes = new byte[]
			{
				78,
				0,
				117,
				0,
				109,
				0,
				98,
				0,
				101,
				0,
				114,
				0,
				32,
				0,
				111,
				0,
				102,
				0,
				32,
				0,
				111,
				0,
				98,
				0,
				106,
				0,
				101,
				0,
				99,
				0,
				116,
				0,
				115,
				0,
				32,
				0,
				115,
				0,
				101,
				0,
				108,
				0,
				101,
				0,
				99,
				0,
				116,
				0,
				101,
				0,
				100,
				0,
				58,
				0,
				32,
				0
			};
			return Encoding.GetEncoding(FeatureGate.awcVUJRWe60(84)).GetString(bytes);
		}

		public void HandleDialogLoad(object sender, EventArgs e)
		{
			ResetModeSelection(sender, e);
		}

		/// <summary>
		/// UTF32 layout, four bytes per character; the trailing comment shows the decoded text.
		/// </summary>
		public static string GetRotationDescription()
		{
			byte[] bytes = new byte[]
			{
				78,
				0,
				0,
				0,
				117,
				0,
				0,
				0,
				109,
				0,
				0,
				0,
				98,
				0,
				0,
				0,
				101,
				0,
				0,
				0,
				114,
				0,
				0,
				0,
				32,
				0,
				0,
				0,
				111,
				0,
				0,
				0,
				102,
				0,
				0,
				0,
				32,
				0,
				0,
				0,
				111,
				0,
				0,
				0,
				98,
				0,
				0,
				0,
				106,
				0,
				0,
				0,
				101,
				0,
				0,
				0,
				99,
				0,
				0,
				0,
				116,
				0,
				0,
				0,
				115,
				0,
				0,
				0,
				32,
				0,
				0,
				0,
				115,
				0,
				0,
				0,
				101,
				0,
				0,
				0,
				108,
				0,
				0,
				0,
				101,
				0,
				0,
				0,
				99,
				0,
				0,
				0,
				116,
				0,
				0,
				0,
				101,
				0,
				0,
				0,
				100,
				0,
				0,
				0,
				58,
				0,
				0,
				0,
				32,
				0,
				0,
				0,
				50,
				0,
				0,
				0,
				50,
				0,
				0,
				0,
				48,
				0,
				0,
				0
			};
			return Encoding.UTF32.GetString(bytes);
		}    //Number of objects selected: 220

		/// <summary>
		/// Clears every error set on InputErrorProvider, not only the one for the control that
		/// raised the event.
		/// </summary>
		public void ClearErrors(object sender, EventArgs e)
		{
			InputErrorProvider.Clear();
		}

		public void OpenHelpLink2(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OnWebsiteLinkClicked(sender, e);
		}

		/// <summary>
		/// Passes null in place of LinkLabelLinkClickedEventArgs, so OnWebsiteLinkClicked must not
		/// read its event argument on this path.
		/// </summary>
		public void HandleHelpRequest(object sender, EventArgs e)
		{
			OnWebsiteLinkClicked(sender, null);
		}

		public void HandleFormActivated(object sender, EventArgs e)
		{
			ResetModeSelection(sender, e);
		}

		public static string GetSelectionPromptText()
		{
			byte[] bytes = new byte[]
			{
				78,
				117,
				109,
				98,
				101,
				114,
				32,
				111,
				102,
				32,
				111,
				98,
				106,
				101,
				99,
				116,
				115,
				32,
				115,
				101,
				108,
				101,
				99,
				116,
				101,
				100,
				58,
				32
			};
			return Encoding.GetEncoding(FeatureGate.awcVUJRWe60(0)).GetString(bytes);
		}

		/// <summary>
		/// Nine single bytes decoded with the encoding from FeatureGate.awcVUJRWe60(0).
		/// </summary>
		public static string GetDialogTitle()
		{
			byte[] bytes = new byte[]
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
			};
			return Encoding.GetEncoding(FeatureGate.awcVUJRWe60(0)).GetString(bytes);
		}

		/// <summary>
		/// Goes through HandleStyleChanged, which in turn calls OnFieldTextChangedClear, so it ends
		/// at the same handler as the RelayEvent methods.
		/// </summary>
		public void ForwardCountRefresh(object sender, EventArgs e)
		{
			HandleStyleChanged(sender, e);
		}

		public void ValidateClosingEvent(object sender, CancelEventArgs e)
		{
			OnCountValidating(sender, e);
		}

		public void RelayEventD(object sender, EventArgs e)
		{
			// Like RelayEventA, B and C, this only forwards to OnFieldTextChangedClear.
			OnFieldTextChangedClear(sender, e);
		}
	}
}
