/*
 * Keeps the settings panel and the camera in step in both directions. Fill methods read the camera
 * and write the controls. While they do, they hold a per-section changed_by_software flag, so the
 * change events their own writes raise do not send anything back. User handlers test that flag,
 * write to the camera, then usually call a fill method again so the controls show what the camera
 * kept. The lists must be filled by ActualizeControls before the fill methods run, because
 * SelectValue can only select an item that already exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velsalor.Device.Camera;

namespace Velsalor
{
    /// <summary>
    /// The settings panel's members that fill its controls from the camera and send the user's
    /// changes to it. Values the camera tab applies (size, frame rate, frames to acquire, sync,
    /// trigger source, ROI sensitivity, recording mode, multi slope, description) go out through
    /// the panel's events; exposure, gain, trigger position, recording index, segments, SSD and lens
    /// are set on the camera here.
    /// </summary>
    public partial class ui_camera_setup
    {
        /// <summary>
        /// Reads the captions and keeps each group's expanded height before ReposControls can
        /// collapse it; a collapsed group keeps only its 25-pixel caption.
        /// </summary>
        void InitializeControls()
        {
            // The captions are read before the heights are taken.
            ReadResourcesStandard();
            ReadResourcesSensorSensitvity();
            ReadResourceSSD();
            m_minimized_height_image_format = 25;
            // The expanded height is read from the group's current size, so this must run while
            // the groups still have their full height.
            m_maximized_height_image_format = m_gpImageFormat.Size.Height;
            m_minimized_height_sensor_sensitivity = 25;
            m_maximized_height_sensor_sensitivity = m_gpSensorSensitivity.Size.Height;
            m_minimized_height_ssd = 25;
            m_maximized_height_ssd = m_gpSSD.Size.Height;
            // Each of these initializers sets up its own section.
            InitializRecording();
            InitializTrigger();
            InitializLens();
        }

        /// <summary>
        /// Fills the lists the camera offers: sizes, gains, multi-slope modes, recording modes,
        /// sync modes, trigger sources and SSD backup modes. Nothing is sent while they fill.
        /// </summary>
        unsafe void ActualizeControls()
        {
            // Clearing lists and adding items can raise SelectedIndexChanged. With every section
            // flag set, none of those handlers writes to the camera.
            m_imageformat_setup_changed_by_software = true;
            m_sensor_sensitivity_setup_changed_by_software = true;
            m_recording_setup_changed_by_software = true;
            m_trigger_setup_changed_by_software = true;
            m_ssd_setup_changed_by_software = true;

            m_cbSizeList.Items.Clear();
            m_cbGain.Items.Clear();
            m_cbMultiSlopeMode.Items.Clear();
            m_cbRecordingMode.Items.Clear();
            m_cbSynchronization.Items.Clear();
            m_cbTriggerSource.Items.Clear();
            m_cbBackupModeSSD.Items.Clear();
            m_cbNumberOfSequences.Items.Clear();
            m_cbRecordingQuality.Items.Clear();

            // Each size item keeps the SensorResolution object itself. ActualizeStandard later
            // casts it back to compare x and y.
            foreach (SensorResolution res in CameraControl.GetResolutionList())
            {
                m_cbSizeList.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxPtrItem(res.x + " x " + res.y, res));
            }
            // Each value once: Gain has aliases (GAIN_1 for GAIN_X1, ...).
            foreach (Gain gain in new SortedSet<Gain>((Gain[])Enum.GetValues(typeof(Gain))))
            {
                // The label drops the GAIN_ prefix and turns the remaining underscores into dots.
                // For example, GAIN_1 shows as 1, and a name like GAIN_1_5 would show as 1.5.
                m_cbGain.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(gain.ToString().Replace("GAIN_", "").Replace('_', '.'), (int)gain));
            }
            foreach (MultiSlopeMode mode in Enum.GetValues(typeof(MultiSlopeMode)))
            {
                m_cbMultiSlopeMode.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(mode.ToString(), (int)mode));
            }
            m_cbRecordingMode.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(Velsalor.Resource.Localization.GetString("RSTR_SINGLE_SEQUENCE", "Single sequence"), (int)AcquisitionMode.ACQ_MODE_SINGLE_SEQUENCE));
            m_cbRecordingMode.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(Velsalor.Resource.Localization.GetString("RSTR_MULTI_SEQUENCE", "Multi sequence"), (int)AcquisitionMode.ACQ_MODE_MULTI_SEQUENCE));
            m_cbRecordingMode.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(Velsalor.Resource.Localization.GetString("RSTR_MULTI_SEGMENT", "Multi segment"), (int)AcquisitionMode.ACQ_MODE_MULTI_SEGMENT));
            // i doubles each pass, giving the choices 1, 2, 4, 8 and 16.
            for (int i = 1; i <= 16; i *= 2)
            {
                m_cbNumberOfSequences.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(System.Convert.ToString(i), i));
            }
            m_cbRecordingQuality.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem("8 Bit", (int)SensorFormat.SENSOR_8_BIT));
            m_cbSynchronization.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(Velsalor.Resource.Localization.GetString("RSTR_SYNC_INTERNAL", "Internal (master)"), (int)SyncMode.SYNC_INT));
            m_cbSynchronization.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(Velsalor.Resource.Localization.GetString("RSTR_SYNC_EXTERNAL", "External (slave)"), (int)SyncMode.SYNC_EXT));
            m_cbTriggerSource.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(Velsalor.Resource.Localization.GetString("RSTR_TRIGGER_KEYBOARD", "Software"), (int)TriggerMode.TRIGGER_KEYBOARD));
            m_cbTriggerSource.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(Velsalor.Resource.Localization.GetString("RSTR_TRIGGER_EXT_TTL", "External TTL"), (int)TriggerMode.TRIGGER_EXT_TTL));
            m_cbTriggerSource.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(Velsalor.Resource.Localization.GetString("RSTR_TRIGGER_EXT_SWITCH", "External switch"), (int)TriggerMode.TRIGGER_EXT_SWITCH));
            m_cbTriggerSource.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(Velsalor.Resource.Localization.GetString("RSTR_TRIGGER_AUTO", "Image (auto)"), (int)TriggerMode.TRIGGER_AUTO));
            m_cbBackupModeSSD.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(Velsalor.Resource.Localization.GetString("RSTR_BACKUP_MANUAL", "Manual"), (int)BackupModeSSD.BAK_MODE_SSD_MANUAL));
            m_cbBackupModeSSD.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(Velsalor.Resource.Localization.GetString("RSTR_BACKUP_AUTO", "Auto"), (int)BackupModeSSD.BAK_MODE_SSD_AUTO));
            m_cbBackupModeSSD.Items.Add(new Velsalor.DotNet.WinForm.ComboBoxItem(Velsalor.Resource.Localization.GetString("RSTR_BACKUP_AUTO_MULTI", "Auto multi"), (int)BackupModeSSD.BAK_MODE_SSD_AUTO_MULTI));
            // Selects the 8 Bit item, the only one added.
            if (m_cbRecordingQuality.Items.Count > 0)
            {
                m_cbRecordingQuality.SelectedIndex = 0;
            }

            // The flags are cleared only after every list is filled and selected.
            m_imageformat_setup_changed_by_software = false;
            m_sensor_sensitivity_setup_changed_by_software = false;
            m_recording_setup_changed_by_software = false;
            m_trigger_setup_changed_by_software = false;
            m_ssd_setup_changed_by_software = false;
        }

        /// <summary>Fills every section again from the camera (after a camera setup was loaded).</summary>
        public void Actualize()
        {
            // Sensitivity and recording are called with all set, so their combo boxes are also
            // reselected from the camera.
            ActualizeStandard();
            ActualizeSensorSensitivity(true);
            ActualizeRecording(true);
            ActualizeSSD();
            ActualizeTrigger();
            ActualizeLens();
        }

        /// <summary>Selects the combo box item whose value is value; none when no item has it.</summary>
        static void SelectValue(ComboBox box, int value)
        {
            // If more than one item has the value, the last one wins. If none has it, index stays
            // -1 and the box shows no selection. Setting SelectedIndex raises
            // SelectedIndexChanged, so callers hold their section flag while calling this.
            int index = -1;
            for (int i = 0; i < box.Items.Count; i++)
            {
                Velsalor.DotNet.WinForm.ComboBoxItem item = box.Items[i] as Velsalor.DotNet.WinForm.ComboBoxItem;
                if (item != null && item.Value() == value)
                {
                    index = i;
                }
            }
            box.SelectedIndex = index;
        }

        /// <summary>Image format: size, its limits and increments, frame rate and exposure with their ranges.</summary>
        unsafe void ActualizeStandard()
        {
            if (m_camera == null)
            {
                return;
            }
            m_imageformat_setup_changed_by_software = true;
            int x, y;
            CameraControl.GetResolution(m_camera, out x, out y);
            m_tbImageWidth.Text = System.Convert.ToString(x);
            m_tbImageHeight.Text = System.Convert.ToString(y);
            // The limits and increments come from CameraControl's properties, not from the camera
            // pointer.
            m_lbSizeMinX.Text = System.Convert.ToString(CameraControl.SensorMinX);
            m_lbSizeMinY.Text = System.Convert.ToString(CameraControl.SensorMinY);
            m_lbSizeMaxX.Text = System.Convert.ToString(CameraControl.SensorMaxX);
            m_lbSizeMaxY.Text = System.Convert.ToString(CameraControl.SensorMaxY);
            m_lbIncrementX.Text = System.Convert.ToString(CameraControl.SensorIncX);
            m_lbIncrementY.Text = System.Convert.ToString(CameraControl.SensorIncY);
            // A size with no exact x and y match in the list leaves the list unselected, while the
            // width and height boxes still show the camera's values.
            int selected = -1;
            for (int i = 0; i < m_cbSizeList.Items.Count; i++)
            {
                SensorResolution res = (SensorResolution)((Velsalor.DotNet.WinForm.ComboBoxPtrItem)m_cbSizeList.Items[i]).Pointer();
                if (res.x == x && res.y == y)
                {
                    selected = i;
                }
            }
            m_cbSizeList.SelectedIndex = selected;
            int fps = CameraControl.GetFrameRate(m_camera);
            m_tbFrameRate.Text = System.Convert.ToString(fps);
            // fps is an int, so this shows whole numbers with three zero decimals: 500 shows as
            // 500.000.
            m_lbPreciseFrameRateData.Text = fps.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
            m_lbFrameRateMinData.Text = System.Convert.ToString(CameraControl.GetFrameRateMin(m_camera));
            m_lbFrameRateMaxData.Text = System.Convert.ToString(CameraControl.GetFrameRateMax(m_camera));
            m_tbExposureTime.Text = System.Convert.ToString(CameraControl.GetExposure(m_camera));
            m_lbExposureTimeMinData.Text = System.Convert.ToString(CameraControl.GetExposureMin(m_camera));
            m_lbExposureTimeMaxData.Text = System.Convert.ToString(CameraControl.GetExposureMax(m_camera));
            // The Set buttons start disabled, since the boxes now hold the camera's own values.
            m_btnSetSize.Enabled = false;
            m_btnSetFramerate.Enabled = false;
            m_btnSetExposureTime.Enabled = false;
            m_imageformat_setup_changed_by_software = false;
        }

        /// <summary>Gain and multi slope; the thresholds (0..99999) are shown in percent.</summary>
        unsafe void ActualizeSensorSensitivity(bool all)
        {
            if (m_camera == null)
            {
                return;
            }
            m_sensor_sensitivity_setup_changed_by_software = true;
            MultiSlopeMode mode;
            int double_value, triple_value;
            CameraControl.GetMultiSlope(m_camera, out mode, out double_value, out triple_value);
            if (all)
            {
                SelectValue(m_cbGain, (int)CameraControl.GetGain(m_camera));
                SelectValue(m_cbMultiSlopeMode, (int)mode);
            }
            // Integer scaling to percent. For example, 50000 * 100 / 99999 = 50 and 99999 gives
            // 100.
            m_trackBarMultiSlopeDoubleThreshold.Value = double_value * 100 / 99999;
            m_trackBarMultiSlopeTripleThreshold.Value = triple_value * 100 / 99999;
            // The double threshold applies to every mode except NONE, and the triple threshold
            // only to TRIPEL.
            m_trackBarMultiSlopeDoubleThreshold.Enabled = mode != MultiSlopeMode.NONE;
            m_trackBarMultiSlopeTripleThreshold.Enabled = mode == MultiSlopeMode.TRIPEL;
            m_sensor_sensitivity_setup_changed_by_software = false;
        }

        /// <summary>
        /// Recording: frames to acquire and their maximum, the recording time they take at the
        /// frame rate, the trigger position, and with all also the recording mode and its sequences,
        /// index and segments.
        /// </summary>
        unsafe void ActualizeRecording(bool all)
        {
            if (m_camera == null)
            {
                return;
            }
            m_recording_setup_changed_by_software = true;
            int frames = CameraControl.GetFramesToAcquire(m_camera);
            int fps = CameraControl.GetFrameRate(m_camera);
            m_tbFramesToAcquire.Text = System.Convert.ToString(frames);
            m_lbFramesToAcquireMaxData.Text = System.Convert.ToString(CameraControl.GetFramesToAcquireMax(m_camera));
            // Divided in double. For example, 1000 frames at 500 fps shows 2.000.
            m_lbRecordingTimeData.Text = ((double)frames / fps).ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
            AcquisitionMode mode = CameraControl.GetAcquisitionMode(m_camera);
            if (all)
            {
                SelectValue(m_cbRecordingMode, (int)mode);
                SelectValue(m_cbNumberOfSequences, CameraControl.GetNumberOfSequences(m_camera));
            }
            // The mode and sequence count are cached in fields after each refresh.
            m_selected_acquisition_mode = mode;
            m_number_of_sequences = CameraControl.GetNumberOfSequences(m_camera);
            bool multi = mode != AcquisitionMode.ACQ_MODE_SINGLE_SEQUENCE;
            m_cbNumberOfSequences.Enabled = multi;
            // The maximum is at least 1, so a sequence count of 0 still leaves the range 1..1. The
            // camera's index is only capped at the top.
            m_ctrlRecordingIndex.Maximum = Math.Max(1, m_number_of_sequences);
            m_ctrlRecordingIndex.Value = Math.Min(m_ctrlRecordingIndex.Maximum, CameraControl.GetRecordingIndex(m_camera));
            m_ctrlRecordingIndex.Enabled = multi;
            // Segments from the camera are clamped into the control's range before they are shown.
            m_ctrlNumberOfSegments.Value = Math.Max(m_ctrlNumberOfSegments.Minimum, Math.Min(m_ctrlNumberOfSegments.Maximum, CameraControl.GetSegments(m_camera)));
            m_ctrlNumberOfSegments.Enabled = mode == AcquisitionMode.ACQ_MODE_MULTI_SEGMENT;
            // Integer division, with segments floored at 1. For example, 1000 frames in 3 segments
            // shows 333.
            m_lbRecordingSegmentLengthData.Text = System.Convert.ToString(frames / Math.Max(1, CameraControl.GetSegments(m_camera)));
            // InitializeTriggerPosition gives the camera the bar's old position: the camera's own is set again.
            int trigger_position = CameraControl.GetTriggerPosition(m_camera);
            // The bar's range is rebuilt from frames first, so the camera's position can land on
            // the new range.
            InitializeTriggerPosition(frames);
            SetTriggerPosition(trigger_position);
            m_btnSetFramesToAcquire.Enabled = false;
            m_recording_setup_changed_by_software = false;
        }

        /// <summary>The trigger range follows the camera's frames to acquire.</summary>
        unsafe void InitializeTriggerPosition()
        {
            if (m_camera != null)
            {
                // The range comes from the camera's current frames to acquire. Nothing happens
                // without a camera.
                InitializeTriggerPosition(CameraControl.GetFramesToAcquire(m_camera));
            }
        }

        /// <summary>SSD backup mode, its number of sequences and the description.</summary>
        unsafe void ActualizeSSD()
        {
            if (m_camera == null)
            {
                return;
            }
            m_ssd_setup_changed_by_software = true;
            m_selected_backup_mode_ssd = CameraControl.GetBackupModeSSD(m_camera);
            SelectValue(m_cbBackupModeSSD, (int)m_selected_backup_mode_ssd);
            int sequences = CameraControl.GetSequencesSSD(m_camera);
            // The bar takes a clamped value, while the box shows the camera's raw count.
            m_trackBarSequencesSSD.Value = Math.Max(m_trackBarSequencesSSD.Properties.Minimum, Math.Min(m_trackBarSequencesSSD.Properties.Maximum, sequences));
            m_tbSequencesSSD.Text = System.Convert.ToString(sequences);
            bool multi = m_selected_backup_mode_ssd == BackupModeSSD.BAK_MODE_SSD_AUTO_MULTI;
            // Sequence controls are enabled only for auto multi backup.
            m_trackBarSequencesSSD.Enabled = multi;
            m_tbSequencesSSD.Enabled = multi;
            m_tbDescriptionSSD.Text = CameraControl.GetDescription(m_camera);
            m_ssd_setup_changed_by_software = false;
        }

        /// <summary>Sync mode, trigger source and the image trigger's ROI sensitivity (only for the auto trigger).</summary>
        unsafe void ActualizeTrigger()
        {
            if (m_camera == null)
            {
                return;
            }
            m_trigger_setup_changed_by_software = true;
            SelectValue(m_cbSynchronization, (int)CameraControl.GetSyncMode(m_camera));
            TriggerMode mode = CameraControl.GetTriggerMode(m_camera);
            SelectValue(m_cbTriggerSource, (int)mode);
            // The sensitivity is clamped into the control's range. The control is enabled only for
            // the image trigger.
            m_ctrlImageROISensitivity.Value = Math.Max(m_ctrlImageROISensitivity.Minimum, Math.Min(m_ctrlImageROISensitivity.Maximum, CameraControl.GetSensitivity(m_camera)));
            m_ctrlImageROISensitivity.Enabled = mode == TriggerMode.TRIGGER_AUTO;
            m_trigger_setup_changed_by_software = false;
        }

        /// <summary>Focus position and aperture of the lens.</summary>
        unsafe void ActualizeLens()
        {
            if (m_camera == null)
            {
                return;
            }
            m_lens_focus_position_changed_by_software = true;
            m_lens_aperture_position_changed_by_software = true;
            // Both bars are clamped into their ranges. Because their change flags are held, these
            // writes do not start the lens worker.
            m_trackBarLensFocus.Value = Math.Max(m_trackBarLensFocus.Properties.Minimum, Math.Min(m_trackBarLensFocus.Properties.Maximum, CameraControl.GetFocus(m_camera)));
            m_trackBarLensAperture.Value = Math.Max(m_trackBarLensAperture.Properties.Minimum, Math.Min(m_trackBarLensAperture.Properties.Maximum, CameraControl.GetAperture(m_camera)));
            // The f-stop is 1.4 times the square root of 2 raised to the camera's raw aperture,
            // not to the clamped bar value. For example, 0 gives f/1.4, 2 gives f/2.8 and 4 gives
            // f/5.6.
            m_lbLensApertureFStopValue.Text = "f/" + (1.4 * Math.Pow(Math.Sqrt(2), CameraControl.GetAperture(m_camera))).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
            m_lens_focus_position_changed_by_software = false;
            m_lens_aperture_position_changed_by_software = false;
        }

        /// <summary>Sends the exposure box's value to the camera; an empty box sends nothing.</summary>
        unsafe void SetExposure()
        {
            int exposure;
            // Text that is not a whole number also sends nothing. No section flag is tested here.
            if (m_camera != null && int.TryParse(m_tbExposureTime.Text, out exposure))
            {
                CameraControl.SetExposure(m_camera, exposure);
            }
        }

        /// <summary>The image trigger's ROI sensitivity goes to the camera tab, which owns the trigger ROI.</summary>
        void SetROISensitivity(int value)
        {
            // Skipped while ActualizeTrigger fills the control.
            if (!m_trigger_setup_changed_by_software)
            {
                raise_ImageROISensitivityChanged(this, value);
            }
        }

        /// <summary>
        /// Sets the trigger position on the camera (clamped to 1 .. frames - 1) and shows what the
        /// camera keeps in the bar and the box.
        /// </summary>
        unsafe void SetTriggerPosition(int position)
        {
            if (m_camera == null)
            {
                return;
            }
            // The box and the bar then show what the camera read back, which may differ from
            // position.
            CameraControl.SetTriggerPosition(m_camera, position);
            int current = CameraControl.GetTriggerPosition(m_camera);
            // The caller's flag is saved and restored, so a call from ActualizeRecording keeps it
            // set. Setting it here stops the bar's ValueChanged from calling back into this
            // method.
            bool software = m_recording_setup_changed_by_software;
            m_recording_setup_changed_by_software = true;
            // A value outside the bar's range leaves the bar where it was, but the box still shows
            // it.
            if (current >= m_trackBarTriggerPosition.Properties.Minimum && current <= m_trackBarTriggerPosition.Properties.Maximum)
            {
                m_trackBarTriggerPosition.Value = current;
            }
            m_tbTriggerPosition.Text = System.Convert.ToString(current);
            m_recording_setup_changed_by_software = software;
        }

        unsafe void SetSSDSequences(int sequences)
        {
            // Skipped while ActualizeSSD fills the controls.
            if (m_camera != null && !m_ssd_setup_changed_by_software)
            {
                CameraControl.SetSequencesSSD(m_camera, sequences);
            }
        }

        private void m_cbTriggerSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_trigger_setup_changed_by_software)
            {
                Velsalor.DotNet.WinForm.ComboBoxItem item = (Velsalor.DotNet.WinForm.ComboBoxItem)m_cbTriggerSource.SelectedItem;
                if (item != null)
                {
                    unsafe
                    {
                        if (m_camera != null)
                        {
                            CameraControl.SetTriggerMode(m_camera, (TriggerMode)item.Value());
                        }
                    }
                    // The event is raised even without a camera. The refill then shows the source
                    // the camera kept and enables or disables the sensitivity control.
                    raise_TriggerSourceChanged(this);
                    ActualizeTrigger();
                }
            }
        }

        /// <summary>The camera records 8-bit frames only, so the dynamics choice has one item.</summary>
        private void m_cbRecordingQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private unsafe void m_ctrlNumberOfSegments_ValueChanged(object sender, EventArgs e)
        {
            if (!m_recording_setup_changed_by_software && m_camera != null)
            {
                CameraControl.SetSegments(m_camera, System.Convert.ToInt32(m_ctrlNumberOfSegments.Value));
                // The refill passes false, so the combo boxes keep their selection while segment
                // length and trigger range update.
                ActualizeRecording(false);
            }
        }

        private unsafe void m_ctrlRecordingIndex_ValueChanged(object sender, EventArgs e)
        {
            if (!m_recording_setup_changed_by_software && m_camera != null)
            {
                // No refill follows; the control keeps the value the user entered.
                CameraControl.SetRecordingIndex(m_camera, System.Convert.ToInt32(m_ctrlRecordingIndex.Value));
            }
        }

        private unsafe void m_cbNumberOfSequences_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_recording_setup_changed_by_software && m_camera != null)
            {
                Velsalor.DotNet.WinForm.ComboBoxItem item = (Velsalor.DotNet.WinForm.ComboBoxItem)m_cbNumberOfSequences.SelectedItem;
                if (item != null)
                {
                    CameraControl.SetNumberOfSequences(m_camera, item.Value());
                    // The refill raises the recording index maximum to the new sequence count.
                    ActualizeRecording(false);
                }
            }
        }

        /// <summary>The recording mode is set on the camera; the camera tab is told so it can rebuild its memory view.</summary>
        private unsafe void m_cbRecordingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_recording_setup_changed_by_software && m_camera != null)
            {
                Velsalor.DotNet.WinForm.ComboBoxItem item = (Velsalor.DotNet.WinForm.ComboBoxItem)m_cbRecordingMode.SelectedItem;
                if (item != null)
                {
                    CameraControl.SetAcquisitionMode(m_camera, (AcquisitionMode)item.Value());
                    raise_RecordingModeChanged(this);
                    // Reselects the mode the camera actually kept. The section flag is held during
                    // the refill, so this handler is not entered again.
                    ActualizeRecording(true);
                }
            }
        }

        private void m_tbTriggerPosition_Leave(object sender, EventArgs e)
        {
            int position;
            // Not flag-guarded: leaving the box always sends a parsable value, and unparsable text
            // is ignored.
            if (int.TryParse(m_tbTriggerPosition.Text, out position))
            {
                SetTriggerPosition(position);
            }
        }

        private void m_trackBarTriggerPosition_ValueChanged(object sender, EventArgs e)
        {
            // Ignores the writes SetTriggerPosition itself makes to the bar.
            if (!m_recording_setup_changed_by_software)
            {
                SetTriggerPosition(m_trackBarTriggerPosition.Value);
            }
        }

        private unsafe void m_trackBarLensFocus_ValueChanged(object sender, EventArgs e)
        {
            // While the worker is busy, a change starts nothing. The worker reads the bars only
            // when it begins, so later moves wait until the next change after it ends.
            if (!m_lens_focus_position_changed_by_software && m_camera != null && !m_threadSetLens.IsBusy)
            {
                m_threadSetLens.RunWorkerAsync();
            }
        }

        private unsafe void m_cbGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_sensor_sensitivity_setup_changed_by_software && m_camera != null)
            {
                Velsalor.DotNet.WinForm.ComboBoxItem item = (Velsalor.DotNet.WinForm.ComboBoxItem)m_cbGain.SelectedItem;
                if (item != null)
                {
                    // No refill follows, so the box keeps the user's choice.
                    CameraControl.SetGain(m_camera, (Gain)item.Value());
                }
            }
        }

        /// <summary>Moves the lens to the bars' focus and aperture (the bars are read on the UI thread's values).</summary>
        private unsafe void m_threadSetLens_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int focus = 0, aperture = 0;
            // Invoke runs the read on the UI thread and blocks the worker until it is done. The
            // camera calls then run on the worker thread.
            Invoke(new Action(() => { focus = m_trackBarLensFocus.Value; aperture = m_trackBarLensAperture.Value; }));
            if (m_camera != null)
            {
                CameraControl.SetFocus(m_camera, focus);
                CameraControl.SetAperture(m_camera, aperture);
            }
        }

        private void m_tbSequencesSSD_Leave(object sender, EventArgs e)
        {
            int sequences;
            if (int.TryParse(m_tbSequencesSSD.Text, out sequences))
            {
                // The refill makes the box show the count the camera kept.
                SetSSDSequences(sequences);
                ActualizeSSD();
            }
        }

        private unsafe void m_cbBackupModeSSD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_ssd_setup_changed_by_software && m_camera != null)
            {
                Velsalor.DotNet.WinForm.ComboBoxItem item = (Velsalor.DotNet.WinForm.ComboBoxItem)m_cbBackupModeSSD.SelectedItem;
                if (item != null)
                {
                    CameraControl.SetBackupModeSSD(m_camera, (BackupModeSSD)item.Value());
                    // The refill enables or disables the sequence controls for the new mode.
                    ActualizeSSD();
                }
            }
        }
    }
}
