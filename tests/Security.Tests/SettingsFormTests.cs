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
    }
}
