/*
 * Part of a Windows Forms dialog class that drives AutoCAD drawing work. Instance event handlers
 * mostly forward to shared validation and error-clearing methods, which report bad input through
 * InputErrorProvider and set e.Cancel. Static command wrappers forward to drawing routines. The
 * drawing routines in this part add an ordinate dimension, draw nested rotated polygons, count a
 * filtered selection, remove a layer state and show a vector angle; each one works on the active
 * document. Small static helpers build prompt and label text by decoding fixed byte arrays.
 */
using System;

namespace CadDrawingTools2
{
    public partial class CadToolsForm :System.Windows.Forms.Form
    {
	     /// <summary>
	     /// Decodes a fixed byte array with UTF-32, so every four bytes give one character.
	     /// </summary>
	     public static System.String GetCircleEntityName()
	     {
		    return new System.Text.UTF32Encoding().GetString(new byte[]{67,0,0,0,73,0,0,0,82,0,0,0,67,0,0,0,76,0,0,0,69,0,0,0});
	     }

	    /// <summary>
	    /// Puts the mode list back on its first entry, so ModeComboBox must contain at least one
	    /// item.
	    /// </summary>
	    public   void ResetModeSelection(  System.Object sender,  System.EventArgs e)
	    {
		    this.ModeComboBox.SelectedIndex=0;
	    }

	    /// <summary>
	    /// Several validating handlers in this class share OnCountValidating, so changing that
	    /// method changes all of them.
	    /// </summary>
	    public   void ValidateFormFields(  System.Object sender,  System.ComponentModel.CancelEventArgs e)
	    {
		    OnCountValidating(sender,e);
	    }

	     public static void RunPrimaryCommand()
	     {
		    AddSampleOrdinateDimension ();
	     }

	     public static void AddOrdinateDimension()
	     {
		    // Works on whichever drawing is active when the command runs.
		    Autodesk.AutoCAD.DatabaseServices.Database database=Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
		    // Disposing the transaction without reaching Commit discards the new dimension.
		    using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction=database.TransactionManager.StartTransaction())
		    {
			    // The block table is only read here, to look up the model space record, which must
			    // be opened for write before anything can be appended to it.
			    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable=transaction.GetObject(database.BlockTableId,Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
			    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace=transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
			    Autodesk.AutoCAD.DatabaseServices.OrdinateDimension dimension=new Autodesk.AutoCAD.DatabaseServices.OrdinateDimension();
			    // Sets the database defaults first, so the properties assigned after it are the
			    // ones that stick.
			    dimension.SetDatabaseDefaults();
			    dimension.UsingXAxis=(true);
			    dimension.DefiningPoint=(new Autodesk.AutoCAD.Geometry.Point3d(156.176,191.49,222.139));
			    dimension.LeaderEndPoint=(new Autodesk.AutoCAD.Geometry.Point3d(49.245,53.45,12.116));
			    // Uses the drawing's current dimension style rather than the default style.
			    dimension.DimensionStyle=(database.Dimstyle);
			    // AppendEntity must come before AddNewlyCreatedDBObject, so the transaction takes
			    // charge of an object that already belongs to model space.
			    modelSpace.AppendEntity(dimension);
			    transaction.AddNewlyCreatedDBObject(dimension,true);
			    transaction.Commit();
		    }
	     }

	     public static void ShowTestVectorAngle()
	     {
		    Autodesk.AutoCAD.Geometry.Point2d start=new Autodesk.AutoCAD.Geometry.Point2d(229.1,76.199);
		    Autodesk.AutoCAD.Geometry.Point2d end=new Autodesk.AutoCAD.Geometry.Point2d(195.214,51.165);
		    // The vector from start to end is (-33.886, -25.034), so Angle, measured
		    // counterclockwise from the X axis, comes out at about 3.78 radians.
		    Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetXAxisAngleLabel()+start.GetVectorTo(end).Angle.ToString());
	     }

	     public static System.String GetLocalizedCaption()
	     {
		    return new System.Text.UTF32Encoding().GetString(new byte[]{13,78,0,0,253,128,0,0,15,92,0,0,142,78,0,0,51,0,0,0});
	     }

	     public static System.String GetSelectionStatusText()
	     {
		    // The encoding is chosen from whatever FeatureFlags.FeatureGate.awcVUJRWe60(84)
		    // returns, and the fixed bytes are then decoded with it.
		    return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(new byte[]{78,0,117,0,109,0,98,0,101,0,114,0,32,0,111,0,102,0,32,0,111,0,98,0,106,0,101,0,99,0,116,0,115,0,32,0,115,0,101,0,108,0,101,0,99,0,116,0,101,0,100,0,58,0,32,0,49,0,57,0,53,0});
	     }

	     public static void StartDrawingCommand ()
	     {
		    AddLineAndAlert();
	     }

	    public   void OnFieldValidatingA(  System.Object sender,  System.ComponentModel.CancelEventArgs e)
	    {
		    OnCountValidating(sender,e);
	    }

	    public   void OnSettingsChanged(  System.Object sender,  System.EventArgs e)
	    {
		    OnFieldTextChangedClear (sender,e);
	    }

	     public static System.String GetXAxisAngleLabel()
	     {
		    return new System.Text.UTF32Encoding().GetString(new byte[]{65,0,0,0,110,0,0,0,103,0,0,0,108,0,0,0,101,0,0,0,32,0,0,0,102,0,0,0,114,0,0,0,111,0,0,0,109,0,0,0,32,0,0,0,88,0,0,0,65,0,0,0,120,0,0,0,105,0,0,0,115,0,0,0,58,0,0,0,32,0,0,0});
	     }

	    public   void OnAngleFieldChanged(  System.Object sender,  System.EventArgs e)
	    {
		    OnFieldTextChangedClear(sender,e);
	    }

	     public static void RunHelperCommandA ()
	     {
		    ShowTestVectorAngle ();
	     }

	     public static void RunHelperCommandB()
	     {
		    ShowAngleBetweenPoints ();
	     }

	     public static System.String GetSelectionCountWarning()
	     {
		    return new System.Text.UTF32Encoding().GetString(new byte[]{78,0,0,0,117,0,0,0,109,0,0,0,98,0,0,0,101,0,0,0,114,0,0,0,32,0,0,0,111,0,0,0,102,0,0,0,32,0,0,0,111,0,0,0,98,0,0,0,106,0,0,0,101,0,0,0,99,0,0,0,116,0,0,0,115,0,0,0,32,0,0,0,115,0,0,0,101,0,0,0,108,0,0,0,101,0,0,0,99,0,0,0,116,0,0,0,101,0,0,0,100,0,0,0,58,0,0,0,32,0,0,0,51,0,0,0,57,0,0,0});
	     }

	    public   void OnCreateDimensionClicked(  System.Object sender,  System.EventArgs e)
	    {
		    ConfirmAndPlaceDimension(sender,e);
	    }

	    public   void OnFieldValidatingB(  System.Object sender,  System.ComponentModel.CancelEventArgs e)
	    {
		    OnCountValidating(sender,e);
	    }

	    public   void OnLengthValidating(  System.Object sender,  System.ComponentModel.CancelEventArgs e)
	    {
		    ValidateWidthBox (sender,e);
	    }

	    public   void ClearInputErrors(  System.Object sender,  System.EventArgs e)
	    {
		    this.InputErrorProvider.Clear();
	    }

	     public static void RunLineArrayMenuItem()
	     {
		    ApplyPlacementStyleCommand ();
	     }

	    public   void OnSelectionRequested(  System.Object sender,  System.EventArgs e)
	    {
		    ConfirmPlacementFromDialog(sender,e);
	    }

	     public static void ShowSelectionCount()
	     {
		    // Prompts the user to pick objects and, with the filter below, keeps only those whose
		    // DXF block-name value equals GetBlockName().
		    Autodesk.AutoCAD.EditorInput.Editor editor=Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
		    Autodesk.AutoCAD.DatabaseServices.TypedValue[] filterValues=new Autodesk.AutoCAD.DatabaseServices.TypedValue[1];
		    filterValues[0]=(new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)(Autodesk.AutoCAD.DatabaseServices.DxfCode.BlockName),GetBlockName()));
		    Autodesk.AutoCAD.EditorInput.SelectionFilter filter=new Autodesk.AutoCAD.EditorInput.SelectionFilter(filterValues);
		    Autodesk.AutoCAD.EditorInput.PromptSelectionResult result=editor.GetSelection(filter);
		    // Cancelling, an empty pick or an error all lead to the else branch, and that shows
		    // one message for all of them.
		    if(result.Status==Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
		    {
			    Autodesk.AutoCAD.EditorInput.SelectionSet selection=result.Value;
			    Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectedCountPrefix()+selection.Count.ToString());
		    }
		    else
		    {
			    Autodesk.AutoCAD.ApplicationServices.Application.ShowAlertDialog(GetSelectionErrorText());
		    }
	     }

	     public static void RunSelectionCleanup ()
	     {
		    ShowSelectionCount ();
	     }

	     /// <summary>
	     /// Removes the layer state named by GetLinetypeLabel from the active drawing. The
	     /// HasLayerState check means nothing is attempted when that state does not exist.
	     /// </summary>
	     public static void DeleteNamedLayerState()
	     {
		    Autodesk.AutoCAD.DatabaseServices.LayerStateManager manager=Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database.LayerStateManager;
		    System.String stateName=GetLinetypeLabel();
		    if(manager.HasLayerState(stateName))
		    {
			    manager.DeleteLayerState(stateName);
		    }
	     }

	     public static System.String GetSelectionErrorPrefix()
	     {
		    return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(new byte[]{78,0,117,0,109,0,98,0,101,0,114,0,32,0,111,0,102,0,32,0,111,0,98,0,106,0,101,0,99,0,116,0,115,0,32,0,115,0,101,0,108,0,101,0,99,0,116,0,101,0,100,0,58,0,32,0});
	     }

	    /// <summary>
	    /// Shared by the text-changed and selection-changed handlers, so editing any of those
	    /// fields removes every error marker on the form, not only the edited field's.
	    /// </summary>
	    public   void OnFieldTextChangedClear(  System.Object sender,  System.EventArgs e)
	    {
		    this.InputErrorProvider.Clear();
	    }

	    /// <summary>
	    /// Marks AngleBox as invalid, and sets e.Cancel so focus stays on it, when the text is not
	    /// a number or is 172 or less. For example, "172" is rejected and "172.5" is accepted.
	    /// </summary>
	    public   void ValidateLengthField(  System.Object sender,  System.ComponentModel.CancelEventArgs e)
	    {
		    try
		    {
			    double value=System.Convert.ToDouble(this.AngleBox.Text);
			    if(value<=172)
			    {
				    this.InputErrorProvider.SetError(this.AngleBox,GetWidthErrorText());
				    e.Cancel=true;
			    }
		    }
		    catch
		    {
			    this.InputErrorProvider.SetError(this.AngleBox,FeatureFlags.FeatureGate.GetText(64003));
			    e.Cancel=true;
		    }
	    }

	     public static System.String GetCircleTypeName()
	     {
		    // Decodes its bytes with UTF-8, one byte per character here, unlike the UTF-32
		    // helpers.
		    return new System.Text.UTF8Encoding().GetString(new byte[]{67,73,82,67,76,69});
	     }

	     /// <summary>
	     /// Passes all six arguments through unchanged.
	     /// </summary>
	     public static void StartLineArrayDrawing( Autodesk.AutoCAD.Geometry.Point2d center,  int sides,  double size,  double  angle,  int count,  int colorMode)
	     {
		    PlaceOrdinateFromFormA(center,sides,size,angle,count,colorMode);
	     }

	     public static System.String GetLocalizedHeadingText()
	     {
		    return new System.Text.UTF32Encoding().GetString(new byte[]{0,151,0,0,58,78,0,0,116,101,0,0,112,101,0,0});
	     }

	     public static void RunDimensionCleanupCommand ()
	     {
		    AddOrdinateDimension ();
	     }

	     public static System.String GetSelectionPromptTextFull()
	     {
		    return new System.Text.UTF32Encoding().GetString(new byte[]{78,0,0,0,117,0,0,0,109,0,0,0,98,0,0,0,101,0,0,0,114,0,0,0,32,0,0,0,111,0,0,0,102,0,0,0,32,0,0,0,111,0,0,0,98,0,0,0,106,0,0,0,101,0,0,0,99,0,0,0,116,0,0,0,115,0,0,0,32,0,0,0,115,0,0,0,101,0,0,0,108,0,0,0,101,0,0,0,99,0,0,0,116,0,0,0,101,0,0,0,100,0,0,0,58,0,0,0,32,0,0,0});
	     }

	    public   void OnFormClosing(  System.Object sender,  System.ComponentModel.CancelEventArgs e)
	    {
		    OnCountValidating(sender,e);
	    }

	     public static void RunDimensionSetupCommand ()
	     {
		    AddSampleDimensionFirst ();
	     }

	     public static void RunAngleDimensionCommand ()
	     {
		    ShowAngleBetweenPoints ();
	     }

	    /// <summary>
	    /// Requires a whole number of at least 221 in CodeTextBox. Text such as "3.5" fails
	    /// Convert.ToInt32 and goes to the catch, so any text that cannot be converted is reported
	    /// with GetHeaderText.
	    /// </summary>
	    public   void ValidateCountField(  System.Object sender,  System.ComponentModel.CancelEventArgs e)
	    {
		    try
		    {
			    // The int result is widened to double only for the comparison.
			    double value=System.Convert.ToInt32(this.CodeTextBox.Text);
			    if(value<221)
			    {
				    this.InputErrorProvider.SetError(this.CodeTextBox,FeatureFlags.FeatureGate.GetText(64004));
				    e.Cancel=true;
			    }
		    }
		    catch
		    {
			    this.InputErrorProvider.SetError(this.CodeTextBox,GetHeaderText());
			    e.Cancel=true;
		    }
	    }

	     public static System.String GetSelectedCountPrefix()
	     {
		    return new System.Text.UTF32Encoding().GetString(new byte[]{78,0,0,0,117,0,0,0,109,0,0,0,98,0,0,0,101,0,0,0,114,0,0,0,32,0,0,0,111,0,0,0,102,0,0,0,32,0,0,0,111,0,0,0,98,0,0,0,106,0,0,0,101,0,0,0,99,0,0,0,116,0,0,0,115,0,0,0,32,0,0,0,115,0,0,0,101,0,0,0,108,0,0,0,101,0,0,0,99,0,0,0,116,0,0,0,101,0,0,0,100,0,0,0,58,0,0,0,32,0,0,0});
	     }

	     public static void RunPrimaryLineCommand ()
	     {
		    AddLineToChosenSpace ();
	     }

	     public static void RunSecondaryCommand3 ()
	     {
		    CountSelectedBlocks ();
	     }

	     public static void RunStartupCommand ()
	     {
		    StartDrawingCommand ();
	     }

	    /// <summary>
	    /// Sets Cancel back to false, so the form closes even when an earlier step, such as a
	    /// failed validation, asked to cancel.
	    /// </summary>
	    public   void AllowFormClose2(  System.Object sender,  System.Windows.Forms.FormClosingEventArgs e)
	    {
		    e.Cancel=(false);
	    }

	     public static void ApplyPlacementStyleCommand ()
	     {
		    ApplyPlacementStyle ();
	     }

	    public   void OnFormValidating2(  System.Object sender,  System.ComponentModel.CancelEventArgs e)
	    {
		    OnCountValidating(sender,e);
	    }

	    public   void OnModeSelectionChanged(  System.Object sender,  System.EventArgs e)
	    {
		    OnFieldTextChangedClear(sender,e);
	    }

	     public static System.String GetLocalizedHintText()
	     {
		    return System.Text.Encoding.GetEncoding(FeatureFlags.FeatureGate.awcVUJRWe60(84)).GetString(new byte[]{13,78,253,128,15,92,142,78,49,0});
	     }

	     /// <summary>
	     /// Draws count nested regular polygons with the given number of sides, all centered on
	     /// center. The first has side length size, and each later one is turned a further angle
	     /// degrees. Every side becomes a separate Line in model space, colored according to
	     /// colorMode.
	     /// </summary>
	     public static void DrawRotatedLineArray ( Autodesk.AutoCAD.Geometry.Point2d center,  int sides,  double size,  double  angle,  int count,  int colorMode)
	     {
		    Autodesk.AutoCAD.ApplicationServices.Document document=Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
		    Autodesk.AutoCAD.DatabaseServices.Database database=document.Database;
		    using (Autodesk.AutoCAD.DatabaseServices.Transaction transaction=database.TransactionManager.StartTransaction())
		    {
			    Autodesk.AutoCAD.DatabaseServices.BlockTable blockTable=transaction.GetObject(database.BlockTableId,Autodesk.AutoCAD.DatabaseServices.OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;
			    Autodesk.AutoCAD.DatabaseServices.BlockTableRecord modelSpace=transaction.GetObject(blockTable[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace],Autodesk.AutoCAD.DatabaseServices.OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;
			    System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.Line>lines=new System.Collections.Generic.List<Autodesk.AutoCAD.DatabaseServices.Line>();
			    // Central angle between neighboring vertices, for example 90 degrees when sides is
			    // 4.
			    double stepAngle=6.283185307179586/sides;
			    // angle arrives in degrees and is converted to radians here. From this point on,
			    // it is used in radians.
			    angle=angle*Math.PI/180d;
			    // Half of the polygon's interior angle. For 4 sides, this is 2π/8 = π/4.
			    double cornerAngle=(sides-2)*Math.PI/(2*sides);
			    // Circumradius for side length size, because cos((n-2)π/2n) equals sin(π/n). For
			    // example, with 4 sides and size 10, the radius is 5 / 0.7071, about 7.071.
			    double radius=size/2d/Math.Cos(cornerAngle);
			    // The vertex array is reused for every ring. Each ring overwrites all of its
			    // entries before they are read.
			    Autodesk.AutoCAD.Geometry.Point2d[]points=new Autodesk.AutoCAD.Geometry.Point2d[sides];
			    for(int ring=0;ring<count;ring++)
			    {
				    // The first vertex of ring k sits on the +X side of center, turned by k times
				    // angle.
				    points[0]=new Autodesk.AutoCAD.Geometry.Point2d(center.X+radius,center.Y).RotateBy(angle*ring,center);
				    // Law of sines on the triangle formed by center, an old vertex and the point a
				    // turn of angle away. It shrinks the radius for the next ring, which is why it
				    // comes after points[0] is set. For example, with 4 sides and 15 degrees, the
				    // factor is 0.7071 / 0.866, about 0.8165, so 7.071 becomes about 5.774. With
				    // an angle of 0, the factor is 1 and the rings overlap.
				    radius=radius*Math.Sin(cornerAngle)/Math.Sin(Math.PI-cornerAngle-angle);
				    // Adds sides - 1 edges, one for each neighboring pair of vertices.
				    for(int index=1;index<sides;index++)
				    {
					    points[index]=points[index-1].RotateBy(stepAngle,center);
					    lines.Add(new Autodesk.AutoCAD.DatabaseServices.Line(new Autodesk.AutoCAD.Geometry.Point3d(points[index-1].X,points[index-1].Y,0.0),new Autodesk.AutoCAD.Geometry.Point3d(points[index].X,points[index].Y,0.0)));
				    }
				    // The closing edge from the last vertex back to the first brings each ring to
				    // exactly sides lines, so the list holds count times sides lines.
				    lines.Add(new Autodesk.AutoCAD.DatabaseServices.Line(new Autodesk.AutoCAD.Geometry.Point3d(points[sides-1].X,points[sides-1].Y,0.0),new Autodesk.AutoCAD.Geometry.Point3d(points[0].X,points[0].Y,0.0)));
			    }
			    // Lines are colored in the order they were added, ring by ring. If colorMode is
			    // not 0 to 3, color stays 0 for every line.
			    int color=0;
			    // Starts at -1 so the first increment gives 0. That passes the modulo test, so
			    // ring 0 gets its color on its first line.
			    int counter=-1;
			    System.Random random=new System.Random();
			    foreach(Autodesk.AutoCAD.DatabaseServices.Line line in lines)
			    {
				    line.SetDatabaseDefaults();
				    if(colorMode==0)
				    {
					    counter++;
					    // True once every sides lines, so each ring gets its own color. Ring k
					    // gets index (k mod 255) + 1.
					    if(counter%sides==0)
					    {
						    color++;
						    // Wraps from 255 back to 1, so this mode never produces index 0.
						    if(color>=256)
						    {
							    color=1;
						    }
					    }
				    }
				    else if(colorMode==1)
				    {
					    // Each line gets the next index, wrapping the same way.
					    color++;
					    if(color>=256)
					    {
						    color=1;
					    }
				    }
				    else if(colorMode==2)
				    {
					    counter++;
					    if(counter%sides==0)
					    {
						    // random.Next(256) returns 0 to 255, so index 0 is possible here.
						    color=random.Next(256);
					    }
				    }
				    else if(colorMode==3)
				    {
					    color=random.Next(256);
				    }
				    line.ColorIndex=color;
				    // Each line is appended to model space and then registered with the
				    // transaction, in the same order as for the dimension above.
				    modelSpace.AppendEntity(line);
				    transaction.AddNewlyCreatedDBObject(line,true);
			    }
			    // If count is 0, no lines were made, and the commit has nothing to add.
			    transaction.Commit();
		    }
	     }

	    public   void OnDrawButtonClick(  System.Object sender,  System.EventArgs e)
	    {
		    OnDrawButtonClick2(sender,e);
	    }

	    public   void OnLineButtonClick(  System.Object sender,  System.EventArgs e)
	    {
		    ConfirmPlacement(sender,e);
	    }

	     public static void RunCleanupCommand()
	     {
		    DeleteSavedLayerState();
	     }

	    public   void OpenWebsiteLink(  System.Object sender,  System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	    {
		    // Starts whatever the HelpLink label's text points to, through the shell, with no
		    // check on the text.
		    System.Diagnostics.Process.Start(this.HelpLink.Text);
	    }

	    public   void OnSelectionErrorsCleared(  System.Object sender,  System.EventArgs e)
	    {
		    this.InputErrorProvider.Clear();
	    }

	    public   void OnLinkLabelClicked(  System.Object sender,  System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	    {
		    OnWebsiteLinkClicked(sender,e);
	    }

    }

}
