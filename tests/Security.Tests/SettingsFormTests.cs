using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The settings screens, shown without a modal wait and closed from the test: their layout
    /// runs, an accepted value is kept and a refused one holds the dialog back.
    /// </summary>
    public class SettingsFormTests
    {
        private static Form Show(string plugin, string typeName)
        {
            Form form = (Form)Activator.CreateInstance(Assembly.LoadFrom(plugin).GetType(typeName, true));
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void BatchOptionsFormRefusesAWrongNumberAndClosesOnCancel()
        {
            Form form = Show(HostRun.Plugin001, "AutoCadTools2.OptionsForm");
            try
            {
                Field<TextBox>(form, "FilterTextBox").Text = System.IO.Path.GetTempPath();
                Field<TextBox>(form, "DescriptionTextBox").Text = "2";
                TextBox detail = Field<TextBox>(form, "DetailTextBox");
                detail.Text = "12.5";
                Assert.True(form.ValidateChildren(ValidationConstraints.Enabled));

                detail.Text = "twelve";
                Assert.False(form.ValidateChildren(ValidationConstraints.Enabled));
                Assert.NotEqual(string.Empty, Field<ErrorProvider>(form, "ValidationErrors").GetError(detail));

                Field<Button>(form, "DeleteViewButton").PerformClick();
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                Assert.False(form.Visible);
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// A modal dialog, closed once it waits for the user, is disposed by the routine that
        /// showed it.
        /// </summary>
        [Fact]
        public void ModalDialogIsDisposedOnceClosed()
        {
            Form shown = null;
            EventHandler close = (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (shown == null && open.Modal)
                    {
                        shown = open;
                        shown.Close();
                        break;
                    }
                }
            };
            Application.Idle += close;
            try
            {
                CadDrawingCommands.DrawingCommands.ShowModalForm();
            }
            finally
            {
                Application.Idle -= close;
            }
            Assert.IsType<CadDrawingTools2.MainForm>(shown);
            Assert.True(shown.IsDisposed);
        }

        private static object Setting(Assembly plugin, string typeName, string name)
        {
            return plugin.GetType(typeName, true).GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }

        [Fact]
        public void ConfigurationFormAppliesToTheSettingsFileAndRefusesANegativeTolerance()
        {
            Form form = Show(HostRun.Plugin001, "Configuration.Forms.ConfigurationForm");
            Assembly plugin = form.GetType().Assembly;
            string path = (string)Setting(plugin, "ConfigStore.ConfigFile", "DocumentPath");
            TextBox tolerance = Field<TextBox>(form, "codeTextBox");
            string before = tolerance.Text;
            try
            {
                tolerance.Text = "0.75";
                Field<Button>(form, "applyButton").PerformClick();
                Assert.Equal(0.75, (double)Setting(plugin, "GeometryConstants.ExportOptions", "GroupTolerance"));
                var file = new System.Xml.XmlDocument();
                file.Load(path);
                Assert.Equal("0.75", file.DocumentElement.SelectSingleNode("GroupTolerance").InnerText);

                tolerance.Text = "-1";
                Assert.False(form.ValidateChildren(ValidationConstraints.None));
                Field<Button>(form, "okButton").PerformClick();
                Assert.True(form.Visible);
                file.Load(path);
                Assert.Equal("0.75", file.DocumentElement.SelectSingleNode("GroupTolerance").InnerText);
            }
            finally
            {
                tolerance.Text = before;
                Field<Button>(form, "applyButton").PerformClick();
                form.Dispose();
            }
        }

        [Fact]
        public void OptionsFormSavesForTheNextReadAndRefusesANegativeTolerance()
        {
            Assembly plugin = Assembly.LoadFrom(HostRun.Plugin002);
            Type loader = plugin.GetType("MagicTable.SettingsLoader", true);
            plugin.GetType("MagicTable.StartupChecks", true).GetMethod("Run").Invoke(null, null);
            string path = (string)loader.GetProperty("FilePath").GetValue(null);
            string before = System.IO.File.ReadAllText(path);
            Form form = Show(HostRun.Plugin002, "App.Options.OptionsForm");
            try
            {
                Assert.Equal(3, Field<TabControl>(form, "mainTabs").TabCount);
                TextBox rowGap = Field<TextBox>(form, "hostTextBox");
                rowGap.Text = "0.75";
                Field<Button>(form, "commandButton3").PerformClick();
                Assert.Contains("RowGapFactor=0.75", System.IO.File.ReadAllLines(path));
                loader.GetMethod("ReadSettings").Invoke(null, null);
                Assert.Equal(0.75, (double)Setting(plugin, "Settings.Tolerances", "RowGapFactor"));

                rowGap.Text = "-1";
                Assert.False(form.ValidateChildren(ValidationConstraints.None));
                Field<Button>(form, "applyButton").PerformClick();
                Assert.True(form.Visible);
                Assert.Contains("RowGapFactor=0.75", System.IO.File.ReadAllLines(path));
            }
            finally
            {
                form.Dispose();
                System.IO.File.WriteAllText(path, before);
            }
        }
    }
}
