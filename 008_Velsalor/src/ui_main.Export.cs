/*
 * The Export videos command. Its dialog starts from the stored export settings, and each OK writes
 * the dialog's choices back to those settings. When the folder is usable, ExportVideos collects
 * the listed footages and passes them, with one VideoExportData built from the dialog, to
 * UI.Export.Videos. The window shows a wait cursor and takes no input during the export, and the
 * finally block restores it even if the export throws.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Velsalor.Resource;

namespace Velsalor
{
    public partial class ui_main
    {
        /// <summary>
        /// Project → Export videos: the footages chosen in ui_export_video_multi_footages are each
        /// written to a video of their own through UI.Export.Videos. The dialog opens again after a
        /// folder that does not exist or cannot be written.
        /// </summary>
        private void m_bbiExportVideos_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no project open, the command does nothing.
            if (m_project == null)
            {
                return;
            }
            Configuration.Application config = Configuration.Application.GetInstance();
            using (ui_export_video_multi_footages dialog = new ui_export_video_multi_footages(m_project, m_logger))
            {
                dialog.ExportPath(config.ExportVideoDirectory());
                dialog.Codec(config.ExportVideoCodec());
                dialog.Color(config.ExportVideoColor());
                dialog.Overlay(config.ExportVideoOverlay());
                dialog.FramerateOutput(config.ExportVideoFramerateOutput());
                dialog.SlowMotionFactor(config.ExportVideoSlowMotionFactor());
                // Cancel ends the loop. Choices are stored before the folder check, so they are
                // kept even when the folder is rejected.
                while (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    config.ExportVideoDirectory(dialog.ExportPath());
                    config.ExportVideoCodec(dialog.Codec());
                    config.ExportVideoColor(dialog.Color());
                    config.ExportVideoOverlay(dialog.Overlay());
                    config.ExportVideoFramerateOutput(dialog.FramerateOutput());
                    config.ExportVideoSlowMotionFactor(dialog.SlowMotionFactor());
                    if (!ui_export_video.FolderUsable(this, dialog.ExportPath()))
                    {
                        continue;
                    }
                    ExportVideos(dialog);
                    return;
                }
            }
        }

        private void ExportVideos(ui_export_video_multi_footages dialog)
        {
            List<Project.Footage> footages = new List<Project.Footage>();
            // Each list item carries its footage in Object(). The cast expects every item to hold
            // a Project.Footage.
            foreach (DotNet.WinForm.ListViewItem item in dialog.FootageList())
            {
                footages.Add((Project.Footage)item.Object());
            }
            // Both objects are disposed when the export ends or fails.
            using (Imaging.VideoExportData data = new Imaging.VideoExportData())
            using (UI.Export export = new UI.Export())
            {
                data.Name(dialog.ExportName());
                data.Path(dialog.ExportPath());
                // The exporter gets the codec as the dialog's FOURCC, while the settings keep the
                // value of Codec().
                data.CodecFOURCC(dialog.Fourcc());
                data.Overlays(dialog.Overlay());
                data.Color(dialog.Color());
                data.FramerateOutput(dialog.FramerateOutput());
                data.SlowMotionFactor(dialog.SlowMotionFactor());
                LogMessageInfo("Export " + footages.Count + " footage(s) of project '" + m_project.Name() + "' to '" + data.Path() + "'.");
                this.Cursor = Cursors.WaitCursor;
                // The whole form, not only the ribbon and panes, is disabled, and the finally
                // block enables it again.
                this.Enabled = false;
                try
                {
                    export.Videos(data, footages);
                }
                finally
                {
                    this.Enabled = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }
    }
}
