using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Velsalor.Tests
{
    /// <summary>
    /// A test class with a temporary folder of its own, velsalor-NAME- and a new GUID, deleted
    /// after each test.
    /// </summary>
    public abstract class FolderTests : IDisposable
    {
        protected readonly string m_folder;

        protected FolderTests(string name)
        {
            m_folder = Path.Combine(Path.GetTempPath(), "velsalor-" + name + "-" + Guid.NewGuid().ToString("N"));
        }

        public void Dispose()
        {
            if (Directory.Exists(m_folder))
                Directory.Delete(m_folder, true);
        }
    }

    /// <summary>What the test classes use to drive forms and read their parts.</summary>
    internal static class Ui
    {
        /// <summary>A logger writing into a new temporary folder, velsalor-NAME- and a new GUID.</summary>
        internal static Velsalor.Application.Logging NewLogger(string name)
        {
            return new Velsalor.Application.Logging(Path.Combine(Path.GetTempPath(), "velsalor-" + name + "-" + Guid.NewGuid().ToString("N")), "test.log");
        }

        internal static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>A click as WinForms raises it; PerformClick does nothing on a form that is not shown.</summary>
        internal static void Click(object control)
        {
            control.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null).Invoke(control, new object[] { EventArgs.Empty });
        }

        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
