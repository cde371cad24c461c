/*
 * Handles the camera tab's ribbon clicks and settings-panel events and turns them into calls on
 * the camera, the image views and the open project. In a sync group, mode changes, live stop,
 * playback speed and footage saves are raised as events to the group instead of acting on this
 * camera alone. Live frames and saved footage both pass through CorrectFPN. CorrectFPN uses the
 * data that EnableFPNCorrection loads from the file RecordFPN writes, cropped to the current size.
 * Footage is written frame by frame from the memory or SSD sequence shown into the footage's file,
 * and SSD sequences are listed, edited, deleted and saved through CameraControl. UI updates coming
 * from other threads go through Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Velsalor.Device.Camera;
using Velsalor.Project;

namespace Velsalor
{
    /// <summary>
    /// The camera tab's ribbon handlers, the settings panel's events, snapshots, FPN correction,
    /// camera setups, saving footages to the project and the camera SSD's sequences.
    /// </summary>
    public unsafe partial class ui_camera
    {
        #region ribbon: modes, live, record

        private void m_rbmHome_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void m_rbmbtnAcquisition_ItemClick(object sender, ItemClickEventArgs e)
        {
            // In a sync group the mode change is raised to the group through the event rather than
            // applied to this tab alone; a standalone camera switches itself.
            if (m_part_of_sync_group)
            {
                raise_SetModeCameraAcquisitionEvent(this);
            }
            else
            {
                SetModeAcquisition();
            }
        }

        private void m_rbmbtnCameraMemory_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same split as acquisition: a sync group gets the request through its event, a
            // standalone camera switches directly.
            if (m_part_of_sync_group)
            {
                raise_SetModeCameraMemoryEvent(this);
            }
            else
            {
                SetModeCameraMemory();
            }
        }

        private void m_rbmbtnCameraSSD_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the two modes above, the SSD mode is always set on this tab alone, also
            // within a sync group.
            SetModeCameraSSD();
        }

        private void m_rbtnSettingsCamera_ItemClick(object sender, ItemClickEventArgs e)
        {
            TogglePanel(PanelMode.CameraSettings);
        }

        private void m_rbtnLivePlay_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Called with both flags false, whereas the restarts after a pause in this file pass
            // (false, true).
            StartLive(false, false);
        }

        private void m_rbtnLiveStop_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_part_of_sync_group)
            {
                // Live stop goes to the group with this camera and the 1000 wait passed on; alone,
                // StopLive gets the same 1000.
                raise_LiveStopEvent(this, m_camera, 1000);
            }
            else
            {
                StopLive(1000);
            }
        }

        private void m_rbtnRecordStart_ItemClick(object sender, ItemClickEventArgs e)
        {
            RecordStart(false);
        }

        private void m_rbtnRecordTrigger_ItemClick(object sender, ItemClickEventArgs e)
        {
            RecordTrigger(false);
        }

        private void m_rbtnRecordCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Cancel stops the recording with a 2000 wait, twice what the live stop passes.
            RecordStop(false, 2000);
        }

        #endregion

        #region ribbon: playback, sequences, markers

        private void m_rbtnPlaybackSkipToBegin_ItemClick(object sender, ItemClickEventArgs e)
        {
            PlayBackSkipToBegin(false);
        }

        private void m_rbtnPlaybackPrevImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            PlayBackPrev(false);
        }

        private void m_rbtnPlaybackReverse_ItemClick(object sender, ItemClickEventArgs e)
        {
            PlayBackStart(true, false);
        }

        private void m_rbtnPlaybackStop_ItemClick(object sender, ItemClickEventArgs e)
        {
            PlayBackStop(false);
        }

        private void m_rbtnPlaybackPlay_ItemClick(object sender, ItemClickEventArgs e)
        {
            PlayBackStart(false, false);
        }

        private void m_rbtnPlaybackNextImage_ItemClick(object sender, ItemClickEventArgs e)
        {
            PlayBackNext(false);
        }

        private void m_rbtnPlaybackSkipToEnd_ItemClick(object sender, ItemClickEventArgs e)
        {
            PlayBackSkipToEnd(false);
        }

        /// <summary>A speed picked in the box; in a sync group it is passed to the group.</summary>
        private void m_reditPlaybackSpeed_EditValueChanged(object sender, EventArgs e)
        {
            double speed;
            // The value is read with the invariant culture, so "1.5" parses the same on every
            // locale; null, text that is not a number, 0 and negatives all leave the speed as it
            // was.
            if (m_reditPlaybackSpeed.EditValue == null || !double.TryParse(System.Convert.ToString(m_reditPlaybackSpeed.EditValue, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out speed) || speed <= 0)
            {
                return;
            }
            // Stored before the group is told, so this tab uses the new speed at once.
            m_playback_speed = speed;
            // While m_playback_speed_changed_external is set the speed is only stored, so a value
            // that came from elsewhere is not raised to the group again.
            if (m_part_of_sync_group && !m_playback_speed_changed_external)
            {
                raise_PlayBackSpeedChangedEvent(this, speed);
            }
        }

        private void m_reditSequenceSelected_EditValueChanged(object sender, EventArgs e)
        {
            // While m_sequence_selection_disable_event is set, a change of the box is not acted
            // on.
            if (m_sequence_selection_disable_event || m_reditSequenceSelected.EditValue == null)
            {
                return;
            }
            int number;
            // The box counts from 1 and SelectSequence from 0: picking 3 selects index 2; 0,
            // negatives and non-numbers are ignored.
            if (int.TryParse(System.Convert.ToString(m_reditSequenceSelected.EditValue), out number) && number >= 1)
            {
                SelectSequence((uint)(number - 1));
            }
        }

        private void m_rbtnFootageSetIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetMarkerSetIn();
        }

        private void m_rbtnFootageSetOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetMarkerSetOut();
        }

        /// <summary>The set-in/set-out range of the sequence shown, saved to the project under a title the user gives.</summary>
        private void m_rbtnFootageSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog is disposed on every path, also when the user cancels.
            using (ui_camera_footage_save dialog = new ui_camera_footage_save(false))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // In a sync group the save is raised with this camera, title and description, and
                // no failure message is shown here; alone, a false result from
                // SaveFootageToProject shows why.
                if (m_part_of_sync_group)
                {
                    raise_FootageSaveToProject(this, m_camera, dialog.GetTitle(), dialog.GetDescription());
                }
                else if (!SaveFootageToProject(dialog.GetTitle(), dialog.GetDescription()))
                {
                    FootageSaveFailed(dialog.GetTitle());
                }
            }
        }

        /// <summary>The set-in/set-out range of the memory sequence shown, saved onto the camera's SSD.</summary>
        private void m_rbtnFootageSaveToSSD_ItemClick(object sender, ItemClickEventArgs e)
        {
            SaveRangeToSSD();
        }

        #endregion

        #region ribbon: image, zoom, analysis

        private void m_rbtnZoomIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZoomIn();
        }

        private void m_rbtnZoomOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZoomOut();
        }

        private void m_rbtnZoomOrigin_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no view in the current mode every zoom button does nothing.
            ui_image_view view = GetCurrentView();
            if (view != null)
            {
                // 100 percent is no longer a fit, so the Fit button is released before the view is
                // set.
                m_rbtnZoomFit.Down = false;
                view.ZoomFactor(100.0);
                // The status bar shows what the view reports back, not the 100 asked for.
                SetStatusBarZoom(view.ZoomFactor());
            }
        }

        private void m_rbtnZoomFit_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A check-style button: the click has already toggled Down. Every click fits the view
            // shown, as on the footage tab: Down may still be set from the view of another mode.
            m_rbtnZoomFit.Down = true;
            ZoomFit();
        }

        /// <summary>Fits the image into the view; the status bar shows the zoom it gives.</summary>
        public void ZoomFit()
        {
            ui_image_view view = GetCurrentView();
            if (view != null)
            {
                // ZoomFit returns the zoom in percent that SetStatusBarZoom writes.
                SetStatusBarZoom(view.ZoomFit());
            }
        }

        private void ZoomIn()
        {
            ui_image_view view = GetCurrentView();
            if (view != null)
            {
                // A step in or out leaves fit mode, so the Fit button is released; the view's new
                // zoom goes to the status bar.
                m_rbtnZoomFit.Down = false;
                SetStatusBarZoom(view.ZoomIn());
            }
        }

        private void ZoomOut()
        {
            ui_image_view view = GetCurrentView();
            if (view != null)
            {
                m_rbtnZoomFit.Down = false;
                SetStatusBarZoom(view.ZoomOut());
            }
        }

        /// <summary>
        /// Each right item sets an absolute angle, not a step from the current one.
        /// </summary>
        private void m_rbtnImageRotateRight_0_ItemClick(object sender, ItemClickEventArgs e) { Rotate(0.0); }
        private void m_rbtnImageRotateRight_90_ItemClick(object sender, ItemClickEventArgs e) { Rotate(90.0); }
        private void m_rbtnImageRotateRight_180_ItemClick(object sender, ItemClickEventArgs e) { Rotate(180.0); }
        private void m_rbtnImageRotateRight_270_ItemClick(object sender, ItemClickEventArgs e) { Rotate(270.0); }
        // The left menu counts counter-clockwise: left 90 is right 270.
        private void m_rbtnImageRotateLeft_0_ItemClick(object sender, ItemClickEventArgs e) { Rotate(0.0); }
        private void m_rbtnImageRotateLeft_90_ItemClick(object sender, ItemClickEventArgs e) { Rotate(270.0); }
        private void m_rbtnImageRotateLeft_180_ItemClick(object sender, ItemClickEventArgs e) { Rotate(180.0); }
        private void m_rbtnImageRotateLeft_270_ItemClick(object sender, ItemClickEventArgs e) { Rotate(90.0); }

        private void m_rmenuImageRotateRight_ItemDoubleClick(object sender, ItemClickEventArgs e)
        {
            // A double-click on the menu turns one step clockwise from the current angle: 270 + 90
            // = 360, and % 360 wraps it to 0.
            Rotate((GetRotationAngle() + 90.0) % 360.0);
        }

        private void m_rmenuImageRotateLeft_ItemDoubleClick(object sender, ItemClickEventArgs e)
        {
            // Adding 270 is a 90 step counter-clockwise without going negative: 0 + 270 gives 270,
            // 90 + 270 = 360 gives 0.
            Rotate((GetRotationAngle() + 270.0) % 360.0);
        }

        private void m_rbtnImageMirrorHorizontal_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The getter reads the current mirror state and the setter writes its inverse, so each
            // click toggles it.
            MirrorHorizontal(!MirrorHorizontal());
        }

        private void m_rbtnImageMirrorVertical_ItemClick(object sender, ItemClickEventArgs e)
        {
            MirrorVertical(!MirrorVertical());
        }

        /// <summary>
        /// The trigger ROI is kept in image coordinates and the view turns and mirrors the image
        /// with it, so nothing is converted here.
        /// </summary>
        private void TriggerRoiTransformImageCoordinatesToDisplayCoordinates(double angle, bool mirror_horizontal, bool mirror_vertical)
        {
        }

        private void m_rbtnImageProcessing_ItemClick(object sender, ItemClickEventArgs e)
        {
            TogglePanel(PanelMode.ImageProcessing);
        }

        /// <summary>The histogram of the frame shown, in the right panel; it follows the live view and playback.</summary>
        private void m_rbtnHistogram_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The toggle starts from the stored flag, not from Down; ShowHistogram then sets flag
            // and button together.
            ShowHistogram(!m_show_histogram);
        }

        public void ShowHistogram(bool show)
        {
            m_show_histogram = show;
            m_rbtnHistogram.Down = show;
            if (show)
            {
                // LoadUIHistogram comes first so m_uiHistogram exists before it is shown; the
                // frame shown fills it at once, without waiting for the next live frame or
                // playback step.
                LoadUIHistogram();
                m_uiHistogram.Show();
                m_dockPanelRight.Show();
                ShowHistogramOf(GetCurrentImage());
            }
            else
            {
                // The histogram control may never have been loaded, so it is hidden only if
                // present; the right dock panel is hidden either way.
                if (m_uiHistogram != null)
                {
                    m_uiHistogram.Hide();
                }
                m_dockPanelRight.Hide();
            }
        }

        /// <summary>The counts of the histogram shown, or null.</summary>
        public int[][] HistogramCounts()
        {
            // Null also when the histogram was never opened.
            return m_uiHistogram != null ? m_uiHistogram.Counts() : null;
        }

        private void m_rbtnImageGrid_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A plain toggle: the flag and the button's Down are set to the same value.
            m_grid = !m_grid;
            m_rbtnImageGrid.Down = m_grid;
        }

        private void m_rbtnImageThreadCross_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_thread_cross = !m_thread_cross;
            m_rbtnImageThreadCross.Down = m_thread_cross;
        }

        private void m_rbtnImageOverexposed_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The button is not read here; the change only triggers a redraw of the image view.
            RefreshImageView();
        }

        private void m_rbtnCommandExecute_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The command dialog gets the camera and the logger and runs modally; its result is
            // not used.
            using (ui_camera_command dialog = new ui_camera_command(m_camera, m_logger))
            {
                dialog.ShowDialog(this);
            }
        }

        #endregion

        #region snapshots

        /// <summary>The picture of the image shown (turned and mirrored as shown); in acquisition a live frame is taken if none is shown yet.</summary>
        private Bitmap TakePicture()
        {
            // All four must hold: acquisition mode, no live frame yet, no live thread grabbing on
            // its own, and a camera; then one frame is read, without a histogram, so there is an
            // image to take.
            if (m_ribbonMenuMode == RIBBONMENU_MODE_ACQUISITION && m_live_frame_no == 0 && !m_threadViewLiveIsRunning && m_camera != null)
            {
                GrabLiveFrame(false);
            }
            ui_image_view view = GetCurrentView();
            Velsalor.Imaging.Image* image = GetCurrentImage();
            if (view == null || image == null)
            {
                return null;
            }
            // The view's image creation is locked while the bitmap is made and unlocked in finally
            // even if ToBitmap throws, so the image is not rebuilt during the conversion.
            view.LockImageCreation();
            try
            {
                // The bitmap gets the view's mirroring and rotation, so the file looks as the
                // screen does.
                return NativeImage.ToBitmap(image, view.MirrorHorizontal(), view.MirrorVertical(), view.Rotation());
            }
            finally
            {
                view.UnlockImageCreation();
            }
        }

        /// <summary>
        /// One live frame at the camera's size into the live image and its view, under the live
        /// image's lock; with show_histogram its histogram is shown too. The live view calls it for
        /// every frame; a picture taken without the live view running calls it once, without.
        /// </summary>
        private void GrabLiveFrame(bool show_histogram)
        {
            int x, y;
            // The size is read on every grab, so a changed resolution is picked up on the next
            // frame.
            CameraControl.GetResolution(m_camera, out x, out y);
            // The live image's mutex is held for the whole grab, from reading into m_pixels_live
            // to filling the image, and released in finally.
            m_lockImageLive.WaitOne();
            try
            {
                // Buffer and image are rebuilt when the pixel count differs from the camera's x *
                // y, e.g. 640x480 (307200) to 320x240 (76800); the old native image is deleted
                // first.
                if (m_pixels_live == null || m_pixels_live.Length != x * y)
                {
                    NativeHeap.DeleteImage(m_image_view_live);
                    m_image_view_live = CreateImage(x, y);
                    m_pixels_live = new byte[x * y];
                }
                long frame;
                fixed (byte* p = m_pixels_live)
                {
                    // A frame grabber, when present, is read instead of the camera; either returns
                    // the frame number shown with the image.
                    frame = m_grabber != null ? Module1.ReadFrameGrabberFrame(m_grabber, p, x, y) : CameraControl.ReadLiveFrame(m_camera, p, m_pixels_live.Length);
                }
                // FPN is corrected in the byte buffer before it is copied into the image, so the
                // view, the histogram and snapshots all see the corrected frame.
                CorrectFPN(m_pixels_live, x, y);
                // The view's creation lock, the same one TakePicture takes, is taken inside the
                // live mutex.
                m_uiImageViewLive.LockImageCreation();
                try
                {
                    NativeImage.Fill(m_image_view_live, m_pixels_live);
                    m_uiImageViewLive.Image(m_image_view_live, frame, "");
                }
                finally
                {
                    m_uiImageViewLive.UnlockImageCreation();
                }
                if (show_histogram)
                {
                    ShowHistogramOf(m_image_view_live);
                }
                // Counts grabbed frames; TakePicture grabs one itself only while this is 0.
                m_live_frame_no++;
            }
            finally
            {
                m_lockImageLive.ReleaseMutex();
            }
        }

        /// <summary>
        /// PNG, GIF and JPG get their own extension; every other format, BMP_8Bit included, is
        /// written as .bmp.
        /// </summary>
        private static string Extension(Velsalor.Imaging.ImageFormat format)
        {
            switch (format)
            {
                case Velsalor.Imaging.ImageFormat.PNG: return ".png";
                case Velsalor.Imaging.ImageFormat.GIF: return ".gif";
                case Velsalor.Imaging.ImageFormat.JPG: return ".jpg";
                default: return ".bmp";
            }
        }

        /// <summary>
        /// The auto snapshot number increment: the image shown is written to the options' snapshot
        /// folder as &lt;name&gt;_&lt;serial&gt;_&lt;increment&gt; in the options' format, so the
        /// cameras of a sync group write the same number each under their own serial. Returns the
        /// file written, or null when no image is there. Called from any thread.
        /// </summary>
        public string SnapshotAuto(int increment)
        {
            Configuration.Application config = Configuration.Application.GetInstance();
            string directory = config.SnapshotAutoDirectory();
            // An empty folder option falls back to Snapshots under the user's personal folder.
            if (string.IsNullOrEmpty(directory))
            {
                directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Snapshots");
            }
            string name = config.SnapshotAutoName();
            if (string.IsNullOrEmpty(name))
            {
                name = "Snapshot";
            }
            Velsalor.Imaging.ImageFormat format = (Velsalor.Imaging.ImageFormat)config.SnapshotAutoFormat();
            // No image shown gives null, a warning in the log and no file.
            Bitmap picture = TakePicture();
            if (picture == null)
            {
                LogMessageWarning("Snapshot: no image to save.");
                return null;
            }
            try
            {
                // The folder is created if missing; CreateDirectory does nothing when it exists.
                Directory.CreateDirectory(directory);
                // The increment is padded to four digits: name Snapshot and increment 7 give
                // Snapshot_<serial>_0007.png for PNG; a file already there under that name is
                // overwritten.
                string file = Path.Combine(directory, name + "_" + m_serial + "_" + increment.ToString("D4") + Extension(format));
                // BMP_8Bit is converted to an 8-bit grey bitmap, which is saved and disposed;
                // other formats are saved as taken, through Convert.ToImageFormat.
                if (format == Velsalor.Imaging.ImageFormat.BMP_8Bit)
                {
                    using (Bitmap grey = ToGrey(picture))
                        grey.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else
                {
                    picture.Save(file, Velsalor.Convert.ToImageFormat(format));
                }
                LogMessageInfo("Snapshot saved: " + file);
                return file;
            }
            finally
            {
                // The taken picture is disposed on every path, also when saving throws.
                picture.Dispose();
            }
        }

        private static Bitmap ToGrey(Bitmap picture)
        {
            // An 8bpp indexed bitmap takes its colours from the palette, so entries 0..255 are set
            // to matching grey levels and each pixel byte is its grey value.
            Bitmap grey = new Bitmap(picture.Width, picture.Height, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            System.Drawing.Imaging.ColorPalette palette = grey.Palette;
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            // The Palette getter returns a copy, so the edited palette must be set back to take
            // effect.
            grey.Palette = palette;
            // LockBits gives direct write access; rows are Stride bytes apart, which can exceed
            // Width because rows are padded.
            System.Drawing.Imaging.BitmapData data = grey.LockBits(new Rectangle(0, 0, grey.Width, grey.Height), System.Drawing.Imaging.ImageLockMode.WriteOnly, grey.PixelFormat);
            try
            {
                for (int y = 0; y < grey.Height; y++)
                {
                    byte* row = (byte*)data.Scan0 + y * data.Stride;
                    for (int x = 0; x < grey.Width; x++)
                    {
                        Color c = picture.GetPixel(x, y);
                        // Luma in thousandths with integer division: pure red 255 gives 255 * 299
                        // / 1000 = 76, white gives 255.
                        row[x] = (byte)((c.R * 299 + c.G * 587 + c.B * 114) / 1000);
                    }
                }
            }
            finally
            {
                grey.UnlockBits(data);
            }
            return grey;
        }

        /// <summary>The image shown, saved where and as the user chooses.</summary>
        private void m_rbtnImageSnapshot_ItemClick(object sender, ItemClickEventArgs e)
        {
            Bitmap picture = TakePicture();
            if (picture == null)
            {
                return;
            }
            using (picture)
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PNG (*.png)|*.png|Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg";
                dialog.FileName = "Snapshot_" + m_serial;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    System.Drawing.Imaging.ImageFormat[] formats = { System.Drawing.Imaging.ImageFormat.Png, System.Drawing.Imaging.ImageFormat.Bmp, System.Drawing.Imaging.ImageFormat.Jpeg };
                    // FilterIndex counts from 1 in filter order (PNG, BMP, JPEG), so 2 picks Bmp;
                    // the clamp keeps any other value within 0..2.
                    picture.Save(dialog.FileName, formats[Math.Max(0, Math.Min(2, dialog.FilterIndex - 1))]);
                }
            }
        }

        private void EnableSnapshotAutoButton(bool enable)
        {
            // From another thread, Invoke runs this on the UI thread and waits until the button is
            // set.
            if (InvokeRequired)
            {
                Invoke(new EnableSnapshotAutoButtonDelegate(EnableSnapshotAutoButton), enable);
            }
            else
            {
                m_rbtnImageSnapshotAuto.Enabled = enable;
            }
        }

        #endregion

        #region FPN correction

        /// <summary>
        /// Records the fixed-pattern noise at the current size: the average of frames frames per
        /// pixel, written to the camera's FPN file (Int32 X, Int32 Y, X * Y Int32). The lens is to be
        /// covered. Returns false without a camera.
        /// </summary>
        public bool RecordFPN(int frames)
        {
            // Zero or negative frames also give false, so the division by frames below is never by
            // 0.
            if (m_camera == null || frames < 1)
            {
                return false;
            }
            // The live state is remembered and live stopped so this method reads every frame
            // itself; live restarts at the end only if it was running.
            bool live = IsLive();
            StopLive(1000);
            int x, y;
            CameraControl.GetResolution(m_camera, out x, out y);
            // Sums are long: adding up to 255 per frame per pixel stays in range for any frame
            // count an int can hold.
            long[] sum = new long[x * y];
            byte[] pixels = new byte[x * y];
            for (int f = 0; f < frames; f++)
            {
                fixed (byte* p = pixels)
                {
                    CameraControl.ReadLiveFrame(m_camera, p, pixels.Length);
                }
                for (int i = 0; i < pixels.Length; i++)
                {
                    sum[i] += pixels[i];
                }
            }
            string path = Module1.GetFpnFilePath(m_camSystem, m_serial);
            // Backslashes in the path become the platform's separator, and the folder is created
            // before the file.
            Directory.CreateDirectory(Path.GetDirectoryName(path.Replace('\\', Path.DirectorySeparatorChar)));
            using (BinaryWriter writer = new BinaryWriter(File.Create(path.Replace('\\', Path.DirectorySeparatorChar))))
            {
                // Layout: Int32 width, Int32 height, then width * height Int32 averages in pixel
                // order.
                writer.Write(x);
                writer.Write(y);
                for (int i = 0; i < sum.Length; i++)
                {
                    // Integer average, truncated: a pixel summing 250 over 16 frames writes 15.
                    writer.Write((int)(sum[i] / frames));
                }
            }
            LogMessageInfo("FPN correction data recorded: " + path);
            // If correction is on, the file just written is loaded again so the new data is used
            // at once.
            if (m_correctFPN)
            {
                EnableFPNCorrection(true);
            }
            if (live)
            {
                StartLive(false, true);
            }
            return true;
        }

        /// <summary>
        /// Switches the FPN correction on (loading the camera's FPN file) or off. On fails without a
        /// file; the state is returned.
        /// </summary>
        public bool EnableFPNCorrection(bool enable)
        {
            // Data and cached crop are cleared first, so a disable or a failed load leaves no old
            // data in use.
            m_cropped_correction_data_fpn = null;
            m_correctionDataFPN = null;
            if (enable && m_camSystem != null)
            {
                int[] data = null;
                int rx = 0, ry = 0;
                // Both the call's result and the data must be there; the file's size becomes the
                // largest frame CorrectFPN accepts.
                if (Module1.LoadFpnData(m_camSystem, m_serial, ref data, ref rx, ref ry) && data != null)
                {
                    m_correctionDataFPN = data;
                    m_fpn_correction_data_size = rx * ry;
                    m_sensor_size_max_x = rx;
                    m_sensor_size_max_y = ry;
                    // The mean of all noise values, kept so CorrectFPN subtracts noise relative to
                    // it and the overall brightness stays.
                    Velsalor.Imaging.Manipulation.Average(data, ref m_fpn_correction_data_average);
                }
            }
            // On is derived from whether data is loaded, so asking for on without a file returns
            // false and releases the button.
            m_correctFPN = m_correctionDataFPN != null;
            m_rbtnCorrectionFPNEnable.Down = m_correctFPN;
            RefreshImageView();
            return m_correctFPN;
        }

        public bool IsFPNCorrectionEnabled()
        {
            return m_correctFPN;
        }

        /// <summary>
        /// Takes the FPN off a frame: each pixel less its noise above the average, clamped to
        /// 0..255. A frame smaller than the data uses the data's centre (the ROI lies centred); a
        /// larger one is left as it is.
        /// </summary>
        private void CorrectFPN(byte[] pixels, int x, int y)
        {
            int[] data = m_correctionDataFPN;
            // No correction when off, without data, or when the frame is wider or taller than the
            // data.
            if (!m_correctFPN || data == null || x > m_sensor_size_max_x || y > m_sensor_size_max_y)
            {
                return;
            }
            int[] cropped = m_cropped_correction_data_fpn;
            // The crop is cached and rebuilt only when the pixel count changes; the resolution
            // handler also clears it.
            if (cropped == null || cropped.Length != x * y)
            {
                cropped = new int[x * y];
                // The centre is cut out: data 1280x1024 and a 640x480 frame start at (320, 272). A
                // failed crop leaves the frame uncorrected and caches nothing.
                if (!Velsalor.Imaging.Manipulation.Crop(data, cropped, m_sensor_size_max_x, m_sensor_size_max_y, (m_sensor_size_max_x - x) / 2, (m_sensor_size_max_y - y) / 2, x, y))
                {
                    return;
                }
                m_cropped_correction_data_fpn = cropped;
            }
            int average = m_fpn_correction_data_average;
            for (int i = 0; i < pixels.Length && i < cropped.Length; i++)
            {
                // Pixel 100 with noise 110 and average 105 gives 95; results below 0 or above 255
                // are clamped.
                int value = pixels[i] - cropped[i] + average;
                pixels[i] = (byte)(value < 0 ? 0 : value > 255 ? 255 : value);
            }
        }

        private void m_rbtnCorrectionFPNRecord_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The user must confirm with OK; Cancel records nothing.
            if (MessageBox.Show(this, Velsalor.Resource.Localization.GetString("RSTR_MSG_FPN_RECORD", "Cover the lens, then press OK to record the FPN correction data."), Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                // 16 frames are averaged; the cursor is set back after RecordFPN returns.
                RecordFPN(16);
                Cursor = Cursors.Default;
            }
        }

        private void m_rbtnCorrectionFPNEnable_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The click toggles Down itself; EnableFPNCorrection then sets Down from the real
            // state, and a failed switch-on is released here as well.
            if (!EnableFPNCorrection(!m_correctFPN) && !m_correctFPN && m_rbtnCorrectionFPNEnable.Down)
            {
                m_rbtnCorrectionFPNEnable.Down = false;
            }
        }

        #endregion

        #region camera setups

        /// <summary>
        /// Load: the main window is told when it listens; else the project's camera setups are
        /// offered in a menu and the one chosen is loaded into the camera.
        /// </summary>
        private void m_rbtnSettingsLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            // When the main window subscribed, it handles loading and no menu is built here.
            if (m_handlerCameraSetupLoadClick != null)
            {
                raise_CameraSetupLoadClick(this);
                return;
            }
            Velsalor.Project.Project project = null;
            if (m_camSystem != null)
            {
                // Without a camera system or a project the menu gets only the disabled no-setup
                // line.
                m_camSystem->GetProject(out project);
            }
            ContextMenuStrip menu = new ContextMenuStrip();
            for (int i = 0; project != null && i < project.GetNumberOfCameraSetups(); i++)
            {
                CameraSetup setup = project.GetCameraSetup(i);
                // setup is declared inside the loop, so each item's delegate loads its own setup
                // rather than the last one.
                menu.Items.Add(setup.Name(), null, delegate { CameraSetupLoad(setup); });
            }
            if (menu.Items.Count == 0)
            {
                menu.Items.Add(Velsalor.Resource.Localization.GetString("RSTR_MSG_NO_CAMERA_SETUP", "No camera setup in the project")).Enabled = false;
            }
            // The menu opens at the mouse pointer.
            menu.Show(Cursor.Position);
        }

        /// <summary>
        /// Save: the main window is told when it listens; else the user names the setup and the
        /// camera's settings are saved into the project under that name.
        /// </summary>
        private void m_rbtnSettingsSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_handlerCameraSetupSaveClick != null)
            {
                raise_CameraSetupSaveClick(this);
                return;
            }
            using (ui_camera_footage_save dialog = new ui_camera_footage_save(false))
            {
                dialog.Text = Velsalor.Resource.Localization.GetString("RSTR_CAMERA_SETUP_SAVE", "Save camera setup");
                // The serial is offered as the default name.
                dialog.SetTitle(m_serial);
                // A failed save (no project or empty name) shows the message; Cancel shows
                // nothing.
                if (dialog.ShowDialog(this) == DialogResult.OK && !CameraSetupSave(dialog.GetTitle()))
                {
                    MessageBox.Show(this, Velsalor.Resource.Localization.GetString("RSTR_MSG_SAVE_CAMERA_SETUP_FAILED", "The camera setup could not be saved. Is a project open?"));
                }
            }
        }

        /// <summary>The camera's settings as a camera setup named name, with the camera's serial.</summary>
        public CameraSetup CameraSetupCreate(string name)
        {
            CameraSetup setup = new CameraSetup();
            setup.Name(name);
            // A setup always carries the serial; without a camera it holds only name and serial.
            setup.Serial(m_serial);
            if (m_camera != null)
            {
                CameraControl.ToSetup(m_camera, setup);
            }
            return setup;
        }

        /// <summary>
        /// Saves the camera's settings into the open project as camera setup name (a setup of that
        /// name is replaced). False without a project.
        /// </summary>
        public bool CameraSetupSave(string name)
        {
            Velsalor.Project.Project project = null;
            if (m_camSystem == null || string.IsNullOrEmpty(name))
            {
                return false;
            }
            m_camSystem->GetProject(out project);
            if (project == null)
            {
                return false;
            }
            // A setup of that name is deleted before the new one is added, so names stay unique.
            if (project.GetCameraSetup(name) != null)
            {
                project.DeleteCameraSetup(name);
            }
            project.AddCameraSetup(CameraSetupCreate(name));
            // The project is written at once and the save raised, so listeners see the new setup.
            project.Save();
            raise_ProjectSave(this);
            return true;
        }

        /// <summary>Sets the camera from a camera setup and shows its values in the settings panel.</summary>
        public void CameraSetupLoad(CameraSetup setup)
        {
            if (m_camera == null || setup == null)
            {
                return;
            }
            // Live is stopped while the setup is applied and restarted only if it was running.
            bool live = IsLive();
            StopLive(1000);
            CameraControl.FromSetup(m_camera, setup);
            // The settings panel is refreshed from the camera so it shows the loaded values.
            if (m_uiCameraSetup != null)
            {
                m_uiCameraSetup.Actualize();
            }
            if (live)
            {
                StartLive(false, true);
            }
        }

        #endregion

        #region settings panel events

        private void OnRecordModeChanged(object sender)
        {
            LogMessageDebug("Recording mode: " + CameraControl.GetAcquisitionMode(m_camera));
        }

        private void OnSynchronizationModeChanged(object sender, SyncMode mode)
        {
            CameraControl.SetSyncMode(m_camera, mode);
        }

        /// <summary>The image trigger (auto) watches a ROI in the middle of the image.</summary>
        private void OnTriggerSourceChanged(object sender)
        {
            // Checked on every source change; a ROI is made only the first time auto trigger is
            // chosen, later changes keep the one there.
            m_is_trigger_mode_auto = CameraControl.GetTriggerMode(m_camera) == TriggerMode.TRIGGER_AUTO;
            if (m_is_trigger_mode_auto && m_trigger_roi == null)
            {
                int x, y;
                CameraControl.GetResolution(m_camera, out x, out y);
                // The ROI starts a quarter in on each side and is half the size: 800x600 gives a
                // 400x300 box at (200, 150).
                CreateTriggerROI(x / 4, y / 4, x / 2, y / 2);
            }
        }

        private void OnCameraSetupImageROISensitivityChanged(object sender, int value)
        {
            // The sensitivity is stored for the trigger ROI and sent to the camera.
            m_trigger_roi_sensitivity = value;
            CameraControl.SetSensitivity(m_camera, value);
        }

        /// <summary>A new size: the live view restarts at it.</summary>
        private void OnCameraSetupImageResolutionChanged(object sender, int res_x, int res_y)
        {
            bool live = IsLive();
            StopLive(1000);
            CameraControl.SetResolution(m_camera, res_x, res_y);
            // The cached FPN crop is dropped so the next frame crops for the new size, also when
            // the pixel count stays the same (640x480 to 480x640).
            m_cropped_correction_data_fpn = null;
            if (live)
            {
                StartLive(false, true);
            }
        }

        private void OnCameraSetupFramesToAcquireChanged(object sender, int frames)
        {
            CameraControl.SetFramesToAcquire(m_camera, frames);
        }

        private void OnCameraSetupDescriptionChanged(object sender, string text)
        {
            CameraControl.SetDescription(m_camera, text);
        }

        private void OnCameraSetupMultiSlopeChanged(object sender, MultiSlopeMode mode, int double_value, int triple_value)
        {
            CameraControl.SetMultiSlope(m_camera, mode, double_value, triple_value);
        }

        private void OnCameraSetupFrameRateChanged(object sender, int fps)
        {
            CameraControl.SetFrameRate(m_camera, fps);
            // The rate read back from the camera is raised, which may differ from the fps
            // requested.
            raise_FrameRateChanged(this, CameraControl.GetFrameRate(m_camera));
        }

        #endregion

        #region footage

        /// <summary>
        /// Saves the set-in/set-out range of the sequence shown (memory or SSD) to the open project
        /// as footage name. False without a project or a sequence.
        /// </summary>
        public bool SaveFootageToProject(string name, string description)
        {
            // A footage of that name in the project is not overwritten.
            if (m_camSystem == null || GetCurrentFootageRange() == null || Camsystem.IsFootageExist(m_camSystem, name))
            {
                return false;
            }
            // Only a successful save raises the project save.
            bool saved = FootageSave(name, description);
            if (saved)
            {
                raise_ProjectSave(this);
            }
            return saved;
        }

        /// <summary>
        /// Says why footage name was not saved, with the ribbon's Save to project messages: the
        /// name is the project's already, or no project is open.
        /// </summary>
        internal void FootageSaveFailed(string name)
        {
            // The name is checked again to tell the two failures apart; any other case is shown as
            // no project.
            if (m_camSystem != null && Camsystem.IsFootageExist(m_camSystem, name))
            {
                MessageBox.Show(this, Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SAVE_FOOTAGE_TO_PROJECT_FOOTAGE_EXIST_MESSAGE", "A footage with this name already exists!"), Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SAVE_FOOTAGE_TO_PROJECT_FOOTAGE_EXIST_TITLE", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(this, Velsalor.Resource.Localization.GetString("RSTR_MSG_SAVE_FOOTAGE_FAILED", "The footage could not be saved. Is a project open?"));
            }
        }

        /// <summary>
        /// Writes the set-in..set-out frames of the sequence shown into the footage's frame file
        /// (8-byte time marker, then the 8-bit frame, per frame) and sets the footage's values from
        /// the sequence and the camera.
        /// </summary>
        internal bool FootageSave(Footage footage, string name, string description)
        {
            FootageRange range = GetCurrentFootageRange();
            // The sequence comes from camera memory in memory mode and from the SSD in every other
            // mode.
            CameraControl.MemorySequence sequence = m_ribbonMenuMode == RIBBONMENU_MODE_CAMERA_MEMORY ? m_memorySequence : m_ssdSequence;
            if (footage == null || range == null || sequence == null)
            {
                return false;
            }
            // set-in and set-out may come in either order and are clamped to the sequence: set_in
            // 50, set_out 20 within 0..99 give first 20, last 50, 31 images.
            int first = Math.Max(range.first_image, Math.Min(range.set_in, range.set_out));
            int last = Math.Min(range.last_image, Math.Max(range.set_in, range.set_out));
            uint images = (uint)(last - first + 1);
            Velsalor.Project.Project project = null;
            m_camSystem->GetProject(out project);
            if (project == null)
            {
                return false;
            }
            string file = footage.SequenceFile();
            // One 8-bit pixel per byte, reused for every frame.
            byte[] pixels = new byte[sequence.Width * sequence.Height];
            _iobuf* stream = null;
            // fopen_s takes null-terminated bytes, so the path is UTF-8 and the mode "wb" ASCII,
            // each with a trailing 0, pinned only for the call.
            fixed (byte* p_path = Encoding.UTF8.GetBytes(file + "\0"))
            fixed (byte* p_mode = Encoding.ASCII.GetBytes("wb\0"))
            {
                // A file that cannot be opened is logged as an error and nothing is written.
                if (global::Module1.fopen_s(&stream, (sbyte*)p_path, (sbyte*)p_mode) != 0 || stream == null)
                {
                    LogMessageError("Footage file not written: " + file);
                    return false;
                }
            }
            bool written = true;
            try
            {
                // The loop ends at the first frame that cannot be read or written; the stream is
                // closed in finally either way.
                for (int i = first; i <= last && written; i++)
                {
                    ulong time_marker;
                    fixed (byte* p = pixels)
                    {
                        written = CameraControl.ReadMemoryFrame(sequence, i, p, out time_marker);
                        // Frames get the same FPN correction as the live view before they are
                        // written.
                        CorrectFPN(pixels, sequence.Width, sequence.Height);
                        // Each record is the 8-byte time marker then Width * Height bytes: 640x480
                        // gives 307208 bytes a frame.
                        written = written
                            && global::Module1.fwrite(&time_marker, 8, 1, stream) == 1
                            && global::Module1.fwrite(p, 1, (uint)pixels.Length, stream) == (uint)pixels.Length;
                    }
                }
            }
            finally
            {
                global::Module1.fclose(stream);
            }
            // After a failed read or write the footage's values are not set and false is returned.
            if (!written)
            {
                return false;
            }
            // The trigger frame's time is the reference for the time markers, also when the range does not
            // hold it; a stopped recording's trigger lies after its last frame and gets the time the tab shows.
            ulong reference;
            fixed (byte* p = pixels)
            {
                if (!CameraControl.ReadMemoryFrame(sequence, sequence.TriggerPosition, p, out reference))
                {
                    // Fallback: the trigger index scaled by 1,000,000 over the frame rate, e.g.
                    // position 500 at 1000 fps gives 500000; Math.Max keeps a 0 rate from dividing
                    // by 0.
                    reference = (ulong)sequence.TriggerPosition * 1000000UL / (ulong)Math.Max(1, sequence.Fps);
                }
            }
            footage.ResolutionX(sequence.Width);
            footage.ResolutionY(sequence.Height);
            footage.NumberOfImages(images);
            footage.BitsPerPixel((int)SensorFormat.SENSOR_8_BIT);
            footage.ColorMode(0);
            footage.BayerFormat(0);
            footage.ExposureTime(sequence.Exposure);
            // The trigger position is made relative to the first saved frame: trigger 40 and first
            // 20 give 20, negative when the range starts after the trigger.
            footage.TriggerPosition(sequence.TriggerPosition - first);
            footage.AcquisitionMode((int)CameraControl.GetAcquisitionMode(m_camera));
            // At least 1 sequence is recorded, also when the memory count is 0.
            footage.NumberOfSequences(Math.Max(1, m_memoryNumberOfSequences));
            footage.Framerate(sequence.Fps);
            footage.FramerateReal(sequence.Fps);
            footage.Description(description ?? "");
            footage.TimemarkerReference(reference);
            footage.Offset(0);
            footage.DisplayMirrorHorizontal(GetMirrorHorizontal());
            footage.DisplayMirrorVertical(GetMirrorVertical());
            footage.DisplayRotation(GetRotationAngle());
            footage.TriggeredBySoftware(m_triggered_by_software);
            // Marked as slave only in a sync group with external sync mode.
            footage.SlaveSequence(m_part_of_sync_group && CameraControl.GetSyncMode(m_camera) == SyncMode.SYNC_EXT);
            // The camera setup stored with the footage carries the footage's name.
            footage.CameraSetup(CameraSetupCreate(name));
            // Listeners get the first and last frame indices actually saved.
            raise_CameraMemoryFootageSaved(this, (uint)first, (uint)last);
            return true;
        }

        #endregion

        #region camera SSD

        /// <summary>Whether the camera has an SSD, as it named it among its features (+16).</summary>
        private bool HasCameraSSD()
        {
            // Without a camera this is false without asking isPageable.
            return m_camera != null && Module1.isPageable(m_camera);
        }

        /// <summary>Saves the set-in/set-out range of the memory sequence shown onto the camera's SSD, with the panel's description.</summary>
        public bool SaveRangeToSSD()
        {
            FootageRange range = GetCurrentFootageRange();
            // Only in camera memory mode with a range and a memory sequence; otherwise nothing is
            // saved.
            if (m_camera == null || m_ribbonMenuMode != RIBBONMENU_MODE_CAMERA_MEMORY || range == null || m_memorySequence == null)
            {
                return false;
            }
            // The status bar shows the saving text while the call runs and is cleared after,
            // whatever the result.
            SetStatusBarMessage(m_statusTextRecordSaveSSD);
            // set-in and set-out are put in order but not clamped here; the description is the
            // camera's current one.
            bool saved = CameraControl.SaveToSSD(m_camera, m_memorySequence, Math.Min(range.set_in, range.set_out), Math.Max(range.set_in, range.set_out), CameraControl.GetDescription(m_camera));
            SetStatusBarMessage("");
            return saved;
        }

        private void FillSSDSequenceList()
        {
            if (m_uiCameraSequencesSSD == null)
            {
                return;
            }
            // The list is cleared and refilled from m_ssdSequences as it stands.
            m_uiCameraSequencesSSD.Clear();
            m_uiCameraSequencesSSD.InformationName("SSD");
            m_uiCameraSequencesSSD.InformationSerial(m_serial);
            long used = 0;
            List<string> descriptions = new List<string>();
            foreach (CameraControl.MemorySequence sequence in m_ssdSequences)
            {
                // One byte per pixel: 100 frames of 640x480 take 30,720,000 bytes; the cast to
                // long keeps the product from overflowing int.
                used += (long)sequence.Frames * sequence.Width * sequence.Height;
                descriptions.Add(sequence.Description);
            }
            // Capacity is four times CameraControl.MemoryBytes; free is capacity less what the
            // sequences use.
            m_uiCameraSequencesSSD.InformationSize(CameraControl.MemoryBytes * 4, CameraControl.MemoryBytes * 4 - used);
            m_uiCameraSequencesSSD.InformationFormatVersion("1.0");
            m_uiCameraSequencesSSD.SequencesNumbers(m_ssdSequences.Count);
            m_uiCameraSequencesSSD.SequencesDescriptions(descriptions);
        }

        /// <summary>The details of an SSD sequence in the sequence list's detail panel.</summary>
        private void ShowSSDSequenceDetails(CameraControl.MemorySequence sequence)
        {
            // Nothing is shown without the sequence list, its detail panel or a sequence.
            ui_camera_ssd_sequences_details details = m_uiCameraSequencesSSD != null ? m_uiCameraSequencesSSD.SequenceDetails() : null;
            if (details == null || sequence == null)
            {
                return;
            }
            // Sequences are numbered from 1 by list position: the first is "Sequence - 1".
            details.SequenceName(Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES_SEQUENCE", "Sequence") + " - " + (m_ssdSequences.IndexOf(sequence) + 1));
            details.SerialNoCamera(m_serial);
            details.Resolution(sequence.Width, sequence.Height);
            details.ExposureTime(sequence.Exposure);
            details.Images(sequence.Frames);
            // Bit depth, colour mode and acquisition mode are fixed: every SSD sequence is shown
            // as 8-bit mono single sequence, with no Bayer or white balance fields.
            details.BitPerPixel(SensorFormat.SENSOR_8_BIT);
            details.ColorMode(ColorFormat.SENSOR_MONO);
            details.TriggerPosition(sequence.TriggerPosition);
            details.AcquisitionMode(AcquisitionMode.ACQ_MODE_SINGLE_SEQUENCE);
            details.Framerate(sequence.Fps);
            details.FramerateReal(sequence.Fps);
            details.ShowBayerFormat(false);
            details.ShowWBCoefficients(false);
            details.Description(sequence.Description);
            // The sequence's row is also selected in the list.
            m_uiCameraSequencesSSD.SelectedSequence(m_ssdSequences.IndexOf(sequence));
        }

        /// <summary>Deletes the selected SSD sequences (trailing ones; from the first selected on), or the one shown.</summary>
        private void DeleteSSDSequence()
        {
            // The active SSD sequence is the default; the first selected row in the list wins over
            // it.
            int index = (int)GetActiveSequenceSSD();
            if (m_uiCameraSequencesSSD != null && m_uiCameraSequencesSSD.SelectedIndicesSequences().Count > 0)
            {
                index = m_uiCameraSequencesSSD.SelectedIndicesSequences()[0];
            }
            // Everything from that index on is deleted, not just the one.
            DeleteSSDSequences(index);
        }

        /// <summary>Deletes the SSD sequences from index on; false past the end.</summary>
        public bool DeleteSSDSequences(int index)
        {
            if (m_camera == null || !CameraControl.DeleteSSDSequences(m_camera, index))
            {
                return false;
            }
            // After a successful delete the sequences are read again from the camera.
            RefreshSSDSequences();
            return true;
        }

        /// <summary>The SSD sequences' descriptions, in their order.</summary>
        public List<string> SSDSequenceDescriptions()
        {
            List<string> list = new List<string>();
            if (m_camera != null)
            {
                // Read from the camera on each call, not from m_ssdSequences.
                foreach (CameraControl.MemorySequence sequence in CameraControl.GetSSDSequences(m_camera))
                {
                    list.Add(sequence.Description);
                }
            }
            return list;
        }

        private void EditSSDSequenceDescription()
        {
            int index = (int)GetActiveSequenceSSD();
            // Without a shown SSD sequence there is nothing to edit.
            if (m_ssdSequence == null)
            {
                return;
            }
            using (ui_camera_ssd_edit_description dialog = new ui_camera_ssd_edit_description())
            {
                dialog.Description(m_ssdSequence.Description);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The new text goes to the active sequence's index; Cancel changes nothing.
                    SetSSDSequenceDescription(index, dialog.Description());
                }
            }
        }

        public bool SetSSDSequenceDescription(int index, string description)
        {
            if (m_camera == null || !CameraControl.SetSSDDescription(m_camera, index, description))
            {
                return false;
            }
            // The sequences are read back from the camera so the list shows the stored text.
            m_ssdSequences = CameraControl.GetSSDSequences(m_camera);
            // If the edited sequence is the one shown, it is replaced by the fresh copy so its
            // description is current.
            if (m_ssdSequence != null && m_ssdSequence.Index == index)
            {
                m_ssdSequence = m_ssdSequences[index];
            }
            FillSSDSequenceList();
            // An index past the end shows nothing in the details.
            ShowSSDSequenceDetails(index < m_ssdSequences.Count ? m_ssdSequences[index] : null);
            return true;
        }

        /// <summary>Formats the camera SSD: every sequence on it is deleted.</summary>
        private void FormatSSD(bool ask)
        {
            if (ask && MessageBox.Show(this, Velsalor.Resource.Localization.GetString("RSTR_MSG_SSD_FORMAT", "Delete all sequences on the camera SSD?"), Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // Deleting from index 0 removes every sequence.
            DeleteSSDSequences(0);
        }

        private void m_rbtnSSDRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            RefreshSSDSequences();
        }

        private void m_rbtnSSDFormat_ItemClick(object sender, ItemClickEventArgs e)
        {
            FormatSSD(true);
        }

        private void m_rbtnSequencesSSD_ItemClick(object sender, ItemClickEventArgs e)
        {
            TogglePanel(PanelMode.SequenceSSD);
        }

        /// <summary>
        /// Saves whole SSD sequences to the project: with ask the user gives each a title, else
        /// they are named &lt;serial&gt;_SSD_&lt;number&gt;. Returns the number saved.
        /// </summary>
        public int SaveSSDSequencesToProject(List<int> indices, bool ask)
        {
            int saved = 0;
            foreach (int index in indices)
            {
                // The default name counts from 1: index 0 gives <serial>_SSD_1; the default
                // description is the sequence's own, empty past the end.
                string name = m_serial + "_SSD_" + (index + 1);
                string description = index < m_ssdSequences.Count ? m_ssdSequences[index].Description : "";
                if (ask)
                {
                    // With more than one sequence the dialog is made with true; a cancel skips
                    // only this sequence and the loop goes on.
                    using (ui_camera_footage_save dialog = new ui_camera_footage_save(indices.Count > 1))
                    {
                        dialog.SetTitle(name);
                        dialog.SetDescription(description);
                        if (dialog.ShowDialog(this) != DialogResult.OK)
                        {
                            continue;
                        }
                        name = dialog.GetTitle();
                        description = dialog.GetDescription();
                    }
                }
                // The sequence is shown first because SaveFootageToProject saves the sequence
                // shown.
                ShowViewCameraSSD(index);
                if (m_ssdSequence != null && SaveFootageToProject(name, description))
                {
                    saved++;
                }
                else if (m_ssdSequence != null && ask)
                {
                    // The reason is shown only when the user was asked; an unasked failed save
                    // just isn't counted.
                    FootageSaveFailed(name);
                }
            }
            // Counts successful saves, e.g. 2 of 3 when one name already existed.
            return saved;
        }

        #endregion

        #region form

        private void ui_camera_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs before the form closes; closing is never cancelled here.
            PrepareForClose();
        }

        /// <summary>Stops the live view, playback and a running recording before the tab closes, and releases the frame grabber.</summary>
        private void PrepareForClose()
        {
            // The live and playback threads are stopped first, each with a 1000 wait, so they no
            // longer read from the camera while it is stopped.
            StopThreadViewLive(1000);
            StopThreadPlayBack(1000);
            // Only a busy recording thread stops the camera's recording.
            if (m_camera != null && m_threadRecord != null && m_threadRecord.IsBusy)
            {
                CameraControl.StopRecording(m_camera);
            }
            if (m_camera != null && CameraControl.GetMode(m_camera) == CameraMode.Live)
            {
                CameraControl.SetMode(m_camera, CameraMode.Stop);
            }
            // The grabber is released and set to null, so GrabLiveFrame would read from the camera
            // instead.
            Module1.ReleaseFrameGrabber(m_grabber);
            m_grabber = null;
        }

        private void EnableForm(bool enable)
        {
            if (InvokeRequired)
            {
                // Invoke waits, so the ribbon is enabled or disabled before the caller goes on;
                // the parent form is told in the same step.
                Invoke(new EnableFormDelegate(EnableForm), enable);
            }
            else
            {
                m_ribbonCamera.Enabled = enable;
                raise_EnableParentForm(this, enable);
            }
        }

        private void EnableRecordTriggerButton()
        {
            if (InvokeRequired)
            {
                Invoke(new EnableRecordTriggerButtonDelegate(EnableRecordTriggerButton));
            }
            else
            {
                m_rbtnRecordTrigger.Enabled = true;
            }
        }

        private void EnableSaveSequenceButtons()
        {
            if (InvokeRequired)
            {
                Invoke(new EnableSaveSequenceButtonsDelegate(EnableSaveSequenceButtons));
            }
            else
            {
                m_rbtnFootageSaveToProject.Enabled = true;
                // Save to SSD is enabled only in camera memory mode, matching the check in
                // SaveRangeToSSD.
                m_rbtnFootageSaveToSSD.Enabled = m_ribbonMenuMode == RIBBONMENU_MODE_CAMERA_MEMORY;
            }
        }

        private void SetStatusBarMessage(string message)
        {
            if (InvokeRequired)
            {
                // Status bar setters use BeginInvoke, so a worker thread queues the update and
                // does not wait for the UI thread.
                BeginInvoke(new SetStatusBarMessageDelegate(SetStatusBarMessage), message);
            }
            else
            {
                m_toolStripStatusInformation.Text = message;
            }
        }

        private void SetStatusBarPixelInformation(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SetStatusBarPixelInformationDelegate(SetStatusBarPixelInformation), message);
            }
            else
            {
                m_toolStripStatusPixelInformation.Text = message;
            }
        }

        private void SetStatusBarFps(double fps)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SetStatusBarFpsDelegate(SetStatusBarFps), fps);
            }
            else
            {
                // One decimal, invariant culture: 29.97 shows 30.0.
                m_toolStripFramerateValue.Text = fps.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        private void ShowStatusBarFps(bool enable)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ShowStatusBarFpsDelegate(ShowStatusBarFps), enable);
            }
            else
            {
                // Label and value are shown or hidden together.
                m_toolStripFramerateLabel.Visible = enable;
                m_toolStripFramerateValue.Visible = enable;
            }
        }

        private void SetStatusBarZoom(double value_in_percent)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SetStatusBarZoomDelegate(SetStatusBarZoom), value_in_percent);
            }
            else
            {
                // Rounded to whole percent: 150.4 shows 150 %.
                m_toolStripZoom.Text = value_in_percent.ToString("0", System.Globalization.CultureInfo.InvariantCulture) + " %";
            }
        }

        private void SetStatusBarRotation(double value_in_degree)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SetStatusBarRotationDelegate(SetStatusBarRotation), value_in_degree);
            }
            else
            {
                // Whole degrees with a degree sign: 90 shows 90 °.
                m_toolStripRotation.Text = value_in_degree.ToString("0", System.Globalization.CultureInfo.InvariantCulture) + " °";
            }
        }

        #endregion
    }
}
