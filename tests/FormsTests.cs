/*
 * Drives the application's WinForms dialogs without showing them. Each test builds a form, reaches
 * its controls through the shared Ui helpers by field name, and changes them or calls the form's
 * methods. It then checks what the form displays or what it wrote to the Configuration.Application
 * singleton. A test that changes a setting reads it first and writes it back in a finally block,
 * so a failing assertion doesn't leave a changed store for other tests. Forms and loggers are
 * disposed by their using blocks before that restore runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Velsalor.Tests.Ui;

// The forms read and write the one settings store that other tests change too.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Velsalor.Tests
{
    public class FormsTests
    {
        [Fact]
        public void InformationListsTheProjectsDirectory()
        {
            Configuration.Application settings = Configuration.Application.GetInstance();
            string before = settings.DirectoryProjects();
            try
            {
                // The assertion follows the constructor with nothing in between, so the form must
                // have filled its list by then. The setting therefore has to change before the
                // form is built.
                settings.DirectoryProjects("/srv/velsalor/projects");
                using (Velsalor.Application.Logging logger = NewLogger("forms"))
                using (ui_information information = new ui_information(logger))
                {
                    ListView directories = Find<ListView>(information, "m_lvDirectories");
                    // FindItemWithText matches an item's own text, the first column, and returns
                    // null when nothing matches. An absent row therefore fails on the next line
                    // with a NullReferenceException rather than an assertion message.
                    ListViewItem projects = directories.FindItemWithText("Projects");
                    Assert.Equal("/srv/velsalor/projects", projects.SubItems[1].Text);
                }
            }
            finally
            {
                settings.DirectoryProjects(before);
            }
        }

        /// <summary>
        /// Unchecking the box must change the stored setting at once, with no OK click and before
        /// the dialog is disposed.
        /// </summary>
        [Fact]
        public void VersionConflictCheckboxIsStoredAtOnce()
        {
            Configuration.Application settings = Configuration.Application.GetInstance();
            bool before = settings.ShowVersionConflictForm();
            try
            {
                settings.ShowVersionConflictForm(true);
                using (ui_version_conflict_camera dialog = new ui_version_conflict_camera())
                {
                    CheckBox show = Find<CheckBox>(dialog, "m_chkShowForm");
                    Assert.True(show.Checked);
                    show.Checked = false;
                    Assert.False(settings.ShowVersionConflictForm());
                }
            }
            finally
            {
                settings.ShowVersionConflictForm(before);
            }
        }

        /// <summary>
        /// The folder already exists. Accepting it must close the dialog with OK, keep the typed
        /// name and make that folder the projects directory.
        /// </summary>
        [Fact]
        public void NewProjectInAnExistingFolderIsAcceptedAndTheFolderKept()
        {
            Configuration.Application settings = Configuration.Application.GetInstance();
            string before = settings.DirectoryProjects();
            string folder = Path.Combine(Path.GetTempPath(), "velsalor-projects-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (ui_project_new dialog = new ui_project_new())
                {
                    Find<TextBox>(dialog, "m_tbLocation").Text = folder;
                    Find<TextBox>(dialog, "m_tbName").Text = "Drop test";
                    Click(Find<Button>(dialog, "m_btnOk"));
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    Assert.Equal("Drop test", dialog.GetName());
                }
                Assert.Equal(folder, settings.DirectoryProjects());
            }
            finally
            {
                settings.DirectoryProjects(before);
                // Directory.Delete without the recursive flag throws when the folder is gone or
                // not empty. So this also fails the test if the dialog removed the folder or wrote
                // into it.
                Directory.Delete(folder);
            }
        }

        /// <summary>
        /// In percent mode the bar's Maximum is 100, whatever numbers the constructor gets.
        /// SetProgress(150) goes beyond that, and the bar is expected to stop at 100.
        /// </summary>
        [Fact]
        public void StatusProgressShowsThePercentClampedTo100()
        {
            using (Velsalor.Application.Logging logger = NewLogger("forms"))
            using (ui_status_progress progress = new ui_status_progress(ui_status_progress.ProgressType.Percent, 10, 0, 1000, false, logger))
            {
                var bar = Find<DevExpress.XtraEditors.ProgressBarControl>(progress, "m_progressBar");
                Assert.Equal(100, bar.Maximum);
                progress.SetProgress(150);
                // The form's worker copies the value to the bar about every 10 ms.
                for (int i = 0; i < 200 && bar.Position != 100; i++) System.Threading.Thread.Sleep(10);
                // The loop above polls for at most 200 × 10 ms, two seconds, and stops early once
                // the worker has caught up. If the position still isn't 100 by then, this
                // assertion fails.
                Assert.Equal(100, bar.Position);
                progress.CloseForm();
            }
        }

        /// <summary>
        /// With 100 as the first argument, the step width is kept between 1 and 25, a quarter of
        /// 100. 40 is lowered to 25, 0 is raised to 1, and 7 is kept.
        /// </summary>
        [Fact]
        public void ExportImageStepWidthStaysWithinAQuarterOfTheImages()
        {
            using (Velsalor.Application.Logging logger = NewLogger("forms"))
            using (ui_export_image export = new ui_export_image(100, "Export", true, true, true, logger))
            {
                export.RangeStepWidth(40);
                Assert.Equal(25, export.RangeStepWidth());
                export.RangeStepWidth(0);
                Assert.Equal(1, export.RangeStepWidth());
                export.RangeStepWidth(7);
                Assert.Equal(7, export.RangeStepWidth());
            }
        }

        /// <summary>
        /// The labels that show a value (the splash's status, the export dialogs' folder, the
        /// camera panel's size limits) are a text line high: Mono draws nothing in a lower label.
        /// </summary>
        [Fact]
        public unsafe void ValueLabelsAreATextLineHigh()
        {
            // The camera setup form gets this native camera. The using blocks end inside the try,
            // so every form is disposed before the finally block destroys the camera.
            Device.Camera.CameraBase* camera = Module1.CreateCameraBase("");
            try
            {
                using (Velsalor.Application.Logging logger = NewLogger("forms"))
                using (Form splash = new ui_splashscreen(logger))
                using (Form video = new ui_export_video(logger))
                using (Form multi = new ui_export_video_multi_footages(null, logger))
                using (Form group = new ui_export_video_group(new Project.FootageGroup("g", 1, 0)))
                using (Form image = new ui_export_image(1, "", true, true, true, logger))
                using (Form setup = new ui_camera_setup(camera, logger))
                {
                    foreach (Label label in new[] { Find<Label>(splash, "m_lbStatusMessage"), Find<Label>(video, "m_lbPath"), Find<Label>(multi, "m_lbPath"),
                        Find<Label>(group, "m_lbPath"), Find<Label>(image, "m_lbPath"), Find<Label>(setup, "m_lbSizeMinX"), Find<Label>(setup, "m_lbSizeMinY"),
                        Find<Label>(setup, "m_lbSizeMaxX"), Find<Label>(setup, "m_lbSizeMaxY") })
                        Assert.True(label.Height >= label.PreferredHeight, label.Name + " " + label.Height + " < " + label.PreferredHeight);
                }
            }
            finally
            {
                Module1.DestroyCamera(camera);
            }
        }

        [Fact]
        public void MiniatureViewDrawsTheImageBorderOnBlack()
        {
            using (ui_miniature_view view = new ui_miniature_view())
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(view.ClientSize.Width, view.ClientSize.Height))
            {
                view.DrawImageBorder(new System.Drawing.Rectangle(10, 20, 30, 40));
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
                {
                    // OnPaint is protected, so it is reached through reflection with NonPublic.
                    // Calling it with a Graphics made from the bitmap paints the view into memory
                    // without showing it. If the lookup finds nothing, paint is null and Invoke
                    // throws.
                    MethodInfo paint = typeof(ui_miniature_view).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic);
                    paint.Invoke(view, new object[] { new PaintEventArgs(graphics, view.ClientRectangle) });
                }
                // Colours are compared as ARGB values because Color equality also compares names,
                // and the colour GetPixel returns is never the named Color.Lime.
                Assert.Equal(System.Drawing.Color.Lime.ToArgb(), bitmap.GetPixel(25, 40).ToArgb());
                Assert.Equal(System.Drawing.Color.Black.ToArgb(), bitmap.GetPixel(5, 5).ToArgb());
            }
        }
    }
}
