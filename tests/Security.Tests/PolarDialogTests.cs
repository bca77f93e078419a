using System;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The polar line pattern dialog of both plug-ins (002 MainForm, 001 CadToolsForm): the form is
    /// shown, its boxes filled, its confirm button clicked, and the point prompt answered from the
    /// host's input; model space then holds the pattern.
    /// </summary>
    public class PolarDialogTests
    {
        private static string[] ModelSpaceLines()
        {
            return StandInHost.DumpModelSpace().Where(l => l.StartsWith("LINE ")).ToArray();
        }

        [Fact]
        public void MainFormConfirmDrawsSixSidedRingsAtPickedPoint()
        {
            StandInHost.Reset();
            StandInHost.Input = new StringReader("5,5\n");
            using (var form = new CadDrawingTools2.MainForm())
            {
                form.Show();
                form.ValueTextBox.Text = "6";
                form.InputTextBox.Text = "10";
                form.CodeTextBox.Text = "15";
                form.NameTextBox.Text = "3";
                form.OptionComboBox.SelectedIndex = 0;
                form.ConfirmButton.PerformClick();
            }

            string[] lines = ModelSpaceLines();
            Assert.Equal(18, lines.Length);
            Assert.Contains("start=15,5,0", lines[0]);
            // Mode 0 gives each ring of six lines its own colour.
            Assert.All(lines.Take(6), l => Assert.Contains("color=1 ", l));
            Assert.All(lines.Skip(12), l => Assert.Contains("color=3 ", l));
        }

        [Fact]
        public void CadToolsFormConfirmDrawsSixSidedRingsAtPickedPoint()
        {
            StandInHost.Reset();
            StandInHost.Input = new StringReader("5,5\n");
            using (var form = new CadDrawingTools2.CadToolsForm())
            {
                form.Show();
                form.CountBox.Text = "6";
                form.AngleBox.Text = "10";
                form.InputTextBox.Text = "15";
                form.CodeTextBox.Text = "3";
                form.ModeComboBox.SelectedIndex = 1;
                form.ConfirmButton.PerformClick();
            }

            string[] lines = ModelSpaceLines();
            Assert.Equal(18, lines.Length);
            Assert.Contains("start=15,5,0", lines[0]);
            // Mode 1 steps the colour on every line.
            Assert.Contains("color=18 ", lines[17]);
        }

        /// <summary>
        /// The polar twins of both dialogs draw the rings their dialog's pattern draws, line for
        /// line, with the same colours: six-sided rings of radius 10 about 5,5, flat.
        /// </summary>
        [Fact]
        public void PolarTwinsMatchTheirDialogsPattern()
        {
            var center = new Autodesk.AutoCAD.Geometry.Point2d(5, 5);
            Func<Action, string[]> draw = routine =>
            {
                StandInHost.Reset();
                routine();
                return ModelSpaceLines().Select(l => l.Substring(l.IndexOf(" layer="))).ToArray();
            };
            string[] expected = draw(() => CadDrawingTools2.MainForm.DrawSpiralLines(center, 6, 10, 15, 3, 1));
            Assert.Equal(18, expected.Length);
            Assert.Contains("start=15,5,0", expected[0]);
            Assert.Equal(expected, draw(() => CadDrawingTools2.MainForm.DrawRadialLines(center, 6, 10, 15, 3, 1)));
            Assert.Equal(expected, draw(() => CadDrawingTools2.MainForm.DrawPatternLines(center, 6, 10, 15, 3, 1)));
            Assert.Equal(expected, draw(() => CadDrawingTools2.MainForm.DrawRotatedLineFan(center, 6, 10, 15, 3, 1)));
            Assert.Equal(expected, draw(() => CadDrawingTools2.MainForm.DrawPolarLatticeLines(center, 6, 10, 15, 3, 1)));

            expected = draw(() => CadDrawingTools2.CadToolsForm.DrawPattern(center, 6, 10, 15, 3, 1));
            Assert.Equal(18, expected.Length);
            Assert.Equal(expected, draw(() => CadDrawingTools2.CadToolsForm.DrawRotatedLineArray(center, 6, 10, 15, 3, 1)));
        }

        [Fact]
        public void CountBelowThreeIsRefusedInBothDialogs()
        {
            StandInHost.Reset();
            using (var form = new CadDrawingTools2.MainForm())
            {
                form.Show();
                // Leaving the box (as Tab does) runs its validator; a refused count keeps the focus.
                form.ActiveControl = form.ValueTextBox;
                form.ValueTextBox.Text = "2";
                form.ActiveControl = form.NameTextBox;
                Assert.Same(form.ValueTextBox, form.ActiveControl);
                Assert.NotEqual("", form.validationErrors.GetError(form.ValueTextBox));

                form.ValueTextBox.Text = "6";
                form.ActiveControl = form.NameTextBox;
                Assert.Same(form.NameTextBox, form.ActiveControl);
                Assert.Equal("", form.validationErrors.GetError(form.ValueTextBox));
            }
            using (var form = new CadDrawingTools2.CadToolsForm())
            {
                form.Show();
                form.ActiveControl = form.CountBox;
                form.CountBox.Text = "2";
                form.ActiveControl = form.CodeTextBox;
                Assert.Same(form.CountBox, form.ActiveControl);
                Assert.NotEqual("", form.InputErrorProvider.GetError(form.CountBox));
            }
        }
    }
}
