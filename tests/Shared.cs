using System;
using System.IO;
using System.Linq;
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

        /// <summary>
        /// A mono footage NAME of width x height frames, written to NAME.bin in the folder: image
        /// i has the time marker marker_step * i, and pixel(i, x, y) is the grey value of its
        /// pixel (x, y).
        /// </summary>
        protected Velsalor.Project.Footage NewFootage(string name, int width, int height, int frames, ulong marker_step, Func<int, int, int, int> pixel, int trigger = 0)
        {
            Directory.CreateDirectory(m_folder);
            Velsalor.Project.Footage footage = new Velsalor.Project.Footage();
            footage.Name(name);
            footage.ResolutionX(width);
            footage.ResolutionY(height);
            footage.NumberOfImages((uint)frames);
            footage.TriggerPosition(trigger);
            string bin = Path.Combine(m_folder, name + ".bin");
            footage.SequenceFile(bin);
            using (BinaryWriter writer = new BinaryWriter(File.Create(bin)))
            {
                for (int i = 0; i < frames; i++)
                {
                    writer.Write(marker_step * (ulong)i);
                    for (int y = 0; y < height; y++)
                        for (int x = 0; x < width; x++)
                            writer.Write((byte)pixel(i, x, y));
                }
            }
            return footage;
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

        /// <summary>
        /// Until disposed, answers the frame grabber's configuration file dialog when it shows, as
        /// the user does: hands the items it lists to listed, checks choice and presses OK.
        /// </summary>
        internal static IDisposable AnswerConfigFileDialog(string choice, Action<string[]> listed)
        {
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += delegate
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form is ui_camera_config_pcf_file && form.Visible)
                    {
                        CheckedListBox list = Find<CheckedListBox>(form, "m_clb_configuration_files");
                        listed?.Invoke(list.Items.Cast<object>().Select(item => item.ToString()).ToArray());
                        list.SetItemChecked(list.Items.IndexOf(choice), true);
                        Click(Find<Button>(form, "m_btnOK"));
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Until disposed, answers the folder dialog when it shows as the user does who picks the
        /// first folder under the desktop (the home folder) and presses OK.
        /// </summary>
        internal static IDisposable AnswerFolderDialog()
        {
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += delegate
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form.Visible && form.Text == "Browse For Folder")
                    {
                        TreeView tree = form.Controls.OfType<TreeView>().First();
                        tree.SelectedNode = tree.Nodes[0].Nodes[0];
                        ((Button)form.AcceptButton).PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
