using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Velsalor.Tests
{
    public class FormsTests
    {
        private static Velsalor.Application.Logging NewLogger()
        {
            return new Velsalor.Application.Logging(Path.Combine(Path.GetTempPath(), "velsalor-forms-" + Guid.NewGuid().ToString("N")), "test.log");
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // A click as WinForms raises it; PerformClick does nothing on a form that is not shown.
        private static void Click(Control control)
        {
            control.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void OptionsStoreTheChosenProjectStartModeOnOk()
        {
            Configuration.Application settings = Configuration.Application.GetInstance();
            int before = settings.StartModeProject();
            try
            {
                settings.StartModeProject((int)ProjectStartMode.Implicit);
                using (Velsalor.Application.Logging logger = NewLogger())
                using (ui_options options = new ui_options(logger))
                {
                    Assert.True(Find<RadioButton>(options, "m_rbProjectAtStartNo").Checked);
                    Find<RadioButton>(options, "m_rbProjectAtStartLast").Checked = true;
                    Click(Find<Button>(options, "m_btnOk"));
                }
                Assert.Equal((int)ProjectStartMode.Last, settings.StartModeProject());
            }
            finally
            {
                settings.StartModeProject(before);
            }
        }
    }
}
