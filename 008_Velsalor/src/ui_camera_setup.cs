/*
 * Shows and edits the settings of one camera in a borderless, scrollable form made of six
 * collapsible group panels: image format, sensor sensitivity, recording, trigger, lens and SSD.
 * User edits in text boxes, combo boxes and track bars are mostly passed on by raising events such
 * as ResoultionChanged, FrameRateChanged or MultiSlopeChanged, and the Actualize methods for the
 * affected sections are called right after. The lens aperture goes through a background worker,
 * whose completion calls ActualizeLens. Each section has a "changed by software" flag; while it is
 * true, that section's handlers do nothing. Double-clicking a group toggles its collapsed flag,
 * and ReposControls then stacks all groups top to bottom again. The constructor order matters:
 * designer setup first, then control setup and the Actualize calls, and layout last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velsalor
{
    public partial class ui_camera_setup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl m_gpImageFormat;
        private DevExpress.XtraEditors.GroupControl m_gpTrigger;
        private System.Windows.Forms.ComboBox m_cbTriggerSource;
        private System.Windows.Forms.Label m_lbImageROISensitivity;
        private System.Windows.Forms.Label m_lbTriggerSource;
        private System.Windows.Forms.ComboBox m_cbSynchronization;
        private System.Windows.Forms.Label m_lbSynchronization;
        private System.Windows.Forms.NumericUpDown m_ctrlImageROISensitivity;
        private System.Windows.Forms.TextBox m_tbImageHeight;
        private System.Windows.Forms.TextBox m_tbImageWidth;
        private System.Windows.Forms.Label m_lbSize;
        private System.Windows.Forms.Label m_lbFrameRate;
        private System.Windows.Forms.TextBox m_tbFrameRate;
        private System.Windows.Forms.TextBox m_tbExposureTime;
        private System.Windows.Forms.Label m_lbExposureTime;
        private System.Windows.Forms.Button m_btnSetExposureTime;
        private System.Windows.Forms.Button m_btnSetFramerate;
        private System.Windows.Forms.Button m_btnSetSize;
        private DevExpress.XtraEditors.GroupControl m_gpRecording;
        private System.Windows.Forms.Label m_lbTriggerPosition;
        private System.Windows.Forms.Label m_lbRecordingTimeData;
        private System.Windows.Forms.Label m_lbRecordingTime;
        private System.Windows.Forms.Label m_lbFramesToAcquire;
        private System.Windows.Forms.Button m_btnSetFramesToAcquire;
        private System.Windows.Forms.TextBox m_tbFramesToAcquire;
        private DevExpress.XtraEditors.TrackBarControl m_trackBarTriggerPosition;
        private System.Windows.Forms.TextBox m_tbTriggerPosition;
        private System.Windows.Forms.Label m_lbRecordingMode;
        private System.Windows.Forms.ComboBox m_cbRecordingMode;
        private System.Windows.Forms.Label m_lbRecordingQuality;
        private System.Windows.Forms.ComboBox m_cbRecordingQuality;
        private System.Windows.Forms.NumericUpDown m_ctrlNumberOfSegments;
        private System.Windows.Forms.Label m_lbRecordingSegments;
        private System.Windows.Forms.NumericUpDown m_ctrlRecordingIndex;
        private System.Windows.Forms.Label m_lbNumberOfSequences;
        private System.Windows.Forms.ComboBox m_cbNumberOfSequences;
        private System.Windows.Forms.Label m_lbRecordingIndex;
        private System.Windows.Forms.Label m_lbPreciseFrameRateData;
        private System.Windows.Forms.Label m_lbPreciseFrameRate;
        /// <summary>
        /// Raw pointer to the camera object, handed in by the constructor. SetMultiSlope and the
        /// aperture handler act only when it is non-null.
        /// </summary>
        unsafe private Velsalor.Device.Camera.CameraBase* m_camera;
        /// <summary>
        /// May be null; the LogMessage helpers check it before each use.
        /// </summary>
        private Velsalor.Application.Logging m_logger;
        /// <summary>
        /// Collapse flags, one per group. The group's DoubleClick handler flips the flag, and
        /// ReposControls reads it to choose the collapsed or expanded height and caption icon.
        /// </summary>
        private bool m_minimize_image_format;
        private bool m_minimize_recording;
        private bool m_minimize_trigger;
        private bool m_minimize_lens;
        private bool m_minimize_sensor_sensitivity;
        private bool m_minimize_ssd;
        /// <summary>
        /// Expanded heights. The Initializ methods take them from the group's designer size, so the
        /// groups must still have their full size when those methods run.
        /// </summary>
        private int m_maximized_height_image_format;
        private int m_maximized_height_recording;
        private int m_maximized_height_trigger;
        private int m_maximized_height_lens;
        private int m_maximized_height_sensor_sensitivity;
        private int m_maximized_height_ssd;
        /// <summary>
        /// Collapsed heights passed to ReposControl. The recording, trigger and lens values are set
        /// to 25 in their Initializ methods.
        /// </summary>
        private int m_minimized_height_image_format;
        private int m_minimized_height_recording;
        private int m_minimized_height_sensor_sensitivity;
        private int m_minimized_height_ssd;
        private Velsalor.Device.Camera.AcquisitionMode m_selected_acquisition_mode;
        private Velsalor.Device.Camera.BackupModeSSD m_selected_backup_mode_ssd;
        private int m_number_of_sequences;
        private System.Windows.Forms.Label m_lbSizeMulti;
        private System.Windows.Forms.Label m_lbSizeMaxY;
        private System.Windows.Forms.Label m_lbSizeMultiMax;
        private System.Windows.Forms.Label m_lbSizeMaxX;
        private System.Windows.Forms.Label m_lbSizeMax;
        private System.Windows.Forms.Label m_lbSizeMinY;
        private System.Windows.Forms.Label m_lbSizeMultiMin;
        private System.Windows.Forms.Label m_lbSizeMinX;
        private System.Windows.Forms.Label m_lbSizeMin;
        private System.Windows.Forms.Label m_lbFrameRateMaxData;
        private System.Windows.Forms.Label m_lbFrameRateMax;
        private System.Windows.Forms.Label m_lbFrameRateMinData;
        private System.Windows.Forms.Label m_lbFrameRateMin;
        /// <summary>
        /// While one of these flags is true, the matching control handlers return without raising
        /// events or calling the camera.
        /// </summary>
        private bool m_imageformat_setup_changed_by_software;
        private bool m_recording_setup_changed_by_software;
        private bool m_sensor_sensitivity_setup_changed_by_software;
        private bool m_ssd_setup_changed_by_software;
        private bool m_trigger_setup_changed_by_software;
        private bool m_lens_aperture_position_changed_by_software;
        private bool m_lens_focus_position_changed_by_software;
        private DevExpress.XtraEditors.GroupControl m_gpLens;
        private DevExpress.XtraEditors.TrackBarControl m_trackBarLensFocus;
        private System.Windows.Forms.Label m_lbLensFocusPosition;
        private System.Windows.Forms.Label m_lbLensApertureFStop;
        private DevExpress.XtraEditors.TrackBarControl m_trackBarLensAperture;
        private System.Windows.Forms.Label m_lbLensApertureFStopValue;
        private int m_minimized_height_trigger;
        private System.Windows.Forms.Label m_lbRecordingSegmentLength;
        private System.Windows.Forms.Label m_lbRecordingSegmentLengthData;
        private System.Windows.Forms.Label m_lbExposureTimeMaxData;
        private System.Windows.Forms.Label m_lbExposureTimeMax;
        private System.Windows.Forms.Label m_lbExposureTimeMinData;
        private System.Windows.Forms.Label m_lbExposureTimeMin;
        private System.Windows.Forms.Label m_lbFramesToAcquireMaxData;
        private System.Windows.Forms.Label m_lbFramesToAcquireMax;
        private DevExpress.XtraEditors.GroupControl m_gpSensorSensitivity;
        private System.Windows.Forms.ComboBox m_cbGain;
        private System.Windows.Forms.Label m_lbGain;
        private System.Windows.Forms.Label m_lbMultiSlopeDoubleThreshold;
        private DevExpress.XtraEditors.TrackBarControl m_trackBarMultiSlopeDoubleThreshold;
        private System.Windows.Forms.ComboBox m_cbMultiSlopeMode;
        private System.Windows.Forms.Label m_lbMultiSlopeTripleThreshold;
        private DevExpress.XtraEditors.TrackBarControl m_trackBarMultiSlopeTripleThreshold;
        /// <summary>
        /// Caption icons for the groups. ReposControl uses image 1 for a collapsed group and image
        /// 0 for an expanded one.
        /// </summary>
        private DevExpress.Utils.ImageCollection m_imgcolProperies;
        /// <summary>
        /// Started by the aperture track bar handler. Its completion handler calls ActualizeLens.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_threadSetLens;
        private DevExpress.XtraEditors.GroupControl m_gpSSD;
        private DevExpress.XtraEditors.TrackBarControl m_trackBarSequencesSSD;
        private System.Windows.Forms.TextBox m_tbSequencesSSD;
        private System.Windows.Forms.ComboBox m_cbBackupModeSSD;
        private System.Windows.Forms.Label m_lbNumberOfSequencesSSD;
        private System.Windows.Forms.Label m_lbBackupModeSSD;
        private System.Windows.Forms.Label m_lbIncrementY;
        private System.Windows.Forms.Label m_lbIncrementX;
        private System.Windows.Forms.Label m_lbIncrement;
        private bool m_group_member= false;
        private System.Windows.Forms.Label m_lbDescriptionSSD;
        private System.Windows.Forms.TextBox m_tbDescriptionSSD;
        private System.Windows.Forms.ComboBox m_cbSizeList;
        private System.Windows.Forms.Label m_lbMultiSlopeMode;
        private int m_minimized_height_lens;

        /// <summary>
        /// The caller must pass a camera pointer (null is tolerated by the guarded paths) and an
        /// optional logger. InitializeComponent has to come first because every later call reads or
        /// writes designer-created controls. ReposControls is last, so it stacks the groups with
        /// the sizes and flags that the earlier calls leave behind.
        /// </summary>
        public unsafe ui_camera_setup(Velsalor.Device.Camera.CameraBase* camera, Velsalor.Application.Logging logger)
        {
            m_camera = camera;
            m_logger = logger;
            m_minimize_image_format = false;
            m_minimize_recording = false;
            m_minimize_trigger = false;
            m_minimize_lens = false;
            m_minimize_sensor_sensitivity = false;
            m_minimize_ssd = false;
            m_selected_acquisition_mode = Velsalor.Device.Camera.AcquisitionMode.ACQ_MODE_UNDEFINED;
            m_selected_backup_mode_ssd = Velsalor.Device.Camera.BackupModeSSD.BAK_MODE_SSD_UNDEFINED;
            m_number_of_sequences = 0;
            m_imageformat_setup_changed_by_software = false;
            m_recording_setup_changed_by_software = false;
            m_sensor_sensitivity_setup_changed_by_software = false;
            m_ssd_setup_changed_by_software = false;
            m_trigger_setup_changed_by_software = false;
            m_lens_aperture_position_changed_by_software = false;
            m_lens_focus_position_changed_by_software = false;
            m_group_member = false;

            // Creates all controls and wires their events. The change flags were already cleared
            // above, so handlers fired during setup would act.
            InitializeComponent();
            InitializeControls();
            ActualizeControls();
            ActualizeStandard();
            ActualizeSensorSensitivity(true);
            ActualizeRecording(true);
            ActualizeSSD();
            ActualizeTrigger();
            ActualizeLens();
            ReposControls();
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns components created with it, such as the
            // image collection. The base class disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the image-format captions from localized resources. Each lookup passes a resource
        /// key and an English text, and a colon is appended. Unit strings are joined with a space:
        /// "Framerate" + " " + "[FPS]" + ":" gives "Framerate [FPS]:" when the lookups return the
        /// given texts.
        /// </summary>
        void ReadResourcesStandard()
        {
            m_gpImageFormat.Text = Velsalor.Resource.Localization.GetString("RSTR_IMAGE_FORMAT", "Image format");
            m_lbSize.Text = Velsalor.Resource.Localization.GetString("RSTR_SIZE", "Size") + ":";
            m_lbSizeMin.Text = Velsalor.Resource.Localization.GetString("RSTR_SIZE_MIN", "Size min.") + ":";
            m_lbSizeMax.Text = Velsalor.Resource.Localization.GetString("RSTR_SIZE_MAX", "Size max.") + ":";
            m_lbIncrement.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SETUP_SENSORINCREMENT", "Increment") + ":";
            m_lbFrameRate.Text = Velsalor.Resource.Localization.GetString("RSTR_FRAMERATE", "Framerate") + " " + Velsalor.Resource.Localization.GetString("RSTR_FRAMERATE_UNIT", "[FPS]") + ":";
            m_lbFrameRateMin.Text = Velsalor.Resource.Localization.GetString("RSTR_FRAMERATE_MIN", "Framerate min.") + " " + Velsalor.Resource.Localization.GetString("RSTR_FRAMERATE_UNIT", "[FPS]") + ":";
            m_lbFrameRateMax.Text = Velsalor.Resource.Localization.GetString("RSTR_FRAMERATE_MAX", "Framerate max.") + " " + Velsalor.Resource.Localization.GetString("RSTR_FRAMERATE_UNIT", "[FPS]") + ":";
            m_lbPreciseFrameRate.Text = Velsalor.Resource.Localization.GetString("RSTR_FRAMERATE_PRECISE", "Precise Framerate") + " " + Velsalor.Resource.Localization.GetString("RSTR_FRAMERATE_UNIT", "[FPS]") + ":";
            m_lbExposureTime.Text = Velsalor.Resource.Localization.GetString("RSTR_EXPOSURE_TIME", "Exposure time") + " " + Velsalor.Resource.Localization.GetString("RSTR_EXPOSURE_TIME_UNIT", "[µs]") + ":";
            m_lbExposureTimeMin.Text = Velsalor.Resource.Localization.GetString("RSTR_EXPOSURE_TIME_MIN", "Exposure time min.") + " " + Velsalor.Resource.Localization.GetString("RSTR_EXPOSURE_TIME_UNIT", "[µs]") + ":";
            m_lbExposureTimeMax.Text = Velsalor.Resource.Localization.GetString("RSTR_EXPOSURE_TIME_MAX", "Exposure time max.") + " " + Velsalor.Resource.Localization.GetString("RSTR_EXPOSURE_TIME_UNIT", "[µs]") + ":";
        }

        /// <summary>
        /// Same lookup pattern for the sensor-sensitivity captions: gain, multi-slope mode and the
        /// double and triple thresholds.
        /// </summary>
        void ReadResourcesSensorSensitvity()
        {
            m_gpSensorSensitivity.Text = Velsalor.Resource.Localization.GetString("RSTR_SENSOR_SENSITIVITY", "Sensor sensitivity");
            m_lbGain.Text = Velsalor.Resource.Localization.GetString("RSTR_GAIN", "Gain") + ":";
            m_lbMultiSlopeMode.Text = Velsalor.Resource.Localization.GetString("RSTR_MULTI_SLOPE_MODE", "Multi slope mode") + ":";
            m_lbMultiSlopeDoubleThreshold.Text = Velsalor.Resource.Localization.GetString("RSTR_MULTI_SLOPE_DOUBLE_THRESHOLD", "Double threshold") + ":";
            m_lbMultiSlopeTripleThreshold.Text = Velsalor.Resource.Localization.GetString("RSTR_MULTI_SLOPE_TRIPLE_THRESHOLD", "Triple threshold") + ":";
        }

        /// <summary>
        /// Localized captions for the recording group. The "Dynamics" text is put on the label that
        /// belongs to m_cbRecordingQuality.
        /// </summary>
        void ReadResourcesRecording()
        {
            m_gpRecording.Text = Velsalor.Resource.Localization.GetString("RSTR_RECORDING", "Recording");
            m_lbFramesToAcquire.Text = Velsalor.Resource.Localization.GetString("RSTR_FRAMES_TO_ACQUIRE", "Frames to acquire") + ":";
            m_lbFramesToAcquireMax.Text = Velsalor.Resource.Localization.GetString("RSTR_FRAMES_TO_ACQUIRE_MAX", "Frames to acquire max.") + ":";
            m_lbRecordingTime.Text = Velsalor.Resource.Localization.GetString("RSTR_RECORDING_TIME", "Recording time") + " " + Velsalor.Resource.Localization.GetString("RSTR_RECORDING_TIME_UNIT", "[s]") + ":";
            m_lbTriggerPosition.Text = Velsalor.Resource.Localization.GetString("RSTR_TRIGGER_POSITION", "Trigger position") + ":";
            m_lbRecordingMode.Text = Velsalor.Resource.Localization.GetString("RSTR_RECORDING_MODE", "Recording mode") + ":";
            m_lbNumberOfSequences.Text = Velsalor.Resource.Localization.GetString("RSTR_SEQUENCES", "Sequences") + ":";
            m_lbRecordingIndex.Text = Velsalor.Resource.Localization.GetString("RSTR_RECORDING_INDEX", "Recording index") + ":";
            m_lbRecordingSegments.Text = Velsalor.Resource.Localization.GetString("RSTR_SEGMENTS", "Segments") + ":";
            m_lbRecordingSegmentLength.Text = Velsalor.Resource.Localization.GetString("RSTR_SEGMENT_LENGTH", "Segment length") + ":";
            m_lbRecordingQuality.Text = Velsalor.Resource.Localization.GetString("RSTR_DYNAMICS", "Dynamics") + ":";
        }

        /// <summary>
        /// Localized captions for the SSD group: backup mode, sequence count and description.
        /// </summary>
        void ReadResourceSSD()
        {
            m_gpSSD.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SETUP_SSD", "SSD");
            m_lbBackupModeSSD.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SETUP_SSD_BACKUP_MODE", "Backup mode") + ":";
            m_lbNumberOfSequencesSSD.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SETUP_SSD_SEQUENCES", "Sequences") + ":";
            m_lbDescriptionSSD.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SETUP_SSD_DESCRIPTION", "Description") + ":";
        }

        /// <summary>
        /// Localized captions for the trigger group. The ROI sensitivity label gets a "[%]" unit
        /// joined in the same way as the frame-rate label.
        /// </summary>
        void ReadResourcesTrigger()
        {
            m_gpTrigger.Text = Velsalor.Resource.Localization.GetString("RSTR_TRIGGER", "Trigger");
            m_lbSynchronization.Text = Velsalor.Resource.Localization.GetString("RSTR_SYNCHRONIZATION", "Synchronization") + ":";
            m_lbTriggerSource.Text = Velsalor.Resource.Localization.GetString("RSTR_TRIGGER_SOURCE", "Trigger Source") + ":";
            m_lbImageROISensitivity.Text = Velsalor.Resource.Localization.GetString("RSTR_IMAGE_ROI_SENSITIVITY", "Image ROI Sensitivity") + " " + Velsalor.Resource.Localization.GetString("RSTR_IMAGE_ROI_SENSITIVITY_UNIT", "[%]") + ":";
        }

        /// <summary>
        /// Localized lens captions. The aperture value label starts out empty instead of showing
        /// the designer placeholder.
        /// </summary>
        void ReadResourcesLens()
        {
            m_gpLens.Text = Velsalor.Resource.Localization.GetString("RSTR_LENS", "Lens");
            m_lbLensFocusPosition.Text = Velsalor.Resource.Localization.GetString("RSTR_LENS_FOCUS_POSITION", "Focus position");
            m_lbLensApertureFStop.Text = Velsalor.Resource.Localization.GetString("RSTR_LENS_FSTOP", "Aperture");
            // Cleared here so the raw placeholder text from the designer is never shown.
            m_lbLensApertureFStopValue.Text = "";
        }

        /// <summary>
        /// Reads the recording captions, then stores its heights. Collapsed is a fixed 25 pixels;
        /// expanded is the current group height, which is 314 in the designer.
        /// </summary>
        void InitializRecording()
        {
            ReadResourcesRecording();
            m_minimized_height_recording = 25;
            m_maximized_height_recording = m_gpRecording.Size.Height;

        }

        /// <summary>
        /// Same pattern for the trigger group: 25 collapsed, the designer height (108) expanded.
        /// </summary>
        void InitializTrigger()
        {
            ReadResourcesTrigger();
            m_minimized_height_trigger = 25;
            m_maximized_height_trigger = m_gpTrigger.Size.Height;
        }

        /// <summary>
        /// Same pattern for the lens group: 25 collapsed, the designer height (119) expanded.
        /// </summary>
        void InitializLens()
        {
            ReadResourcesLens();
            m_minimized_height_lens = 25;
            m_maximized_height_lens = m_gpLens.Size.Height;
        }

        /// <summary>
        /// Fits the trigger-position track bar to a new frame count. Zero frames only disables the
        /// bar and leaves its range as it was.
        /// </summary>
        void InitializeTriggerPosition(int framesToAcquire)
        {
            if (0 == framesToAcquire)
            {
                m_trackBarTriggerPosition.Enabled = false;
            }
            else
            {
                // The old value is read before the range changes, so the previous position can be
                // applied again afterwards through SetTriggerPosition.
                int position = m_trackBarTriggerPosition.Value;

                m_trackBarTriggerPosition.Properties.Minimum = 1;
                // The range is 1 to framesToAcquire-1. With 1000 frames, Maximum is 999 and, by
                // integer division, a tick mark falls every 100 frames.
                m_trackBarTriggerPosition.Properties.Maximum = framesToAcquire - 1;
                m_trackBarTriggerPosition.Properties.LargeChange = 10;
                m_trackBarTriggerPosition.Properties.SmallChange = 1;
                m_trackBarTriggerPosition.Properties.TickFrequency = framesToAcquire / 10;
                m_trackBarTriggerPosition.Enabled = true;

                SetTriggerPosition(position);
            }
        }


/// <summary>
/// Each LogMessage helper copies the logger into a local and skips logging when no logger was
/// given.
/// </summary>
void LogMessageDebug(string message)
        {
            Application.Logging logger = m_logger;
            if (logger != null)
            {
                logger.LogMessageDebug(message);
            }
        }

        void LogMessageInfo(string message)
        {
            Application.Logging logger = m_logger;
            if (logger != null)
            {
                logger.LogMessageInfo(message);
            }
        }

        void LogMessageWarning(string message)
        {
            Application.Logging logger = m_logger;
            if (logger != null)
            {
                logger.LogMessageWarning(message);
            }
        }

        void LogMessageError(string message)
        {
            Application.Logging logger = m_logger;
            if (logger != null)
            {
                logger.LogMessageError(message);
            }
        }

        void LogMessageCritical(string message)
        {
            Application.Logging logger = m_logger;
            if (logger != null)
            {
                logger.LogMessageCritical(message);
            }
        }

        /// <summary>
        /// Enables and shows a control together. DeactivateControl below does the reverse, so a
        /// hidden control also stops taking input.
        /// </summary>
        void ActivateControl(Control ctrl)
        {
            ctrl.Enabled = true;
            ctrl.Visible = true;
        }

        void DeactivateControl(Control ctrl)
        {
            ctrl.Enabled = false;
            ctrl.Visible = false;
        }

        /// <summary>
        /// Shifts a control vertically by delta pixels. A positive delta moves it down and a
        /// negative one moves it up.
        /// </summary>
        void MoveControlDirectionY(Control ctrl, int delta)
        {
            Point point = new Point();
            point = ctrl.Location;
            point.Y += delta;
            ctrl.Location = point;
        }

        /// <summary>
        /// Stacks all six groups from the image-format group's current Y downward. The call order
        /// below sets the vertical order, whatever the designer locations are. Example: with image
        /// format expanded at 0 (289 high), sensor sensitivity is placed at 291; if that one is
        /// expanded (169 high), recording is placed at 462.
        /// </summary>
        void ReposControls()
        {
            // Layout is suspended so the six size and location changes are applied as one batch.
            SuspendLayout();

            Point point = new Point();
            point = m_gpImageFormat.Location;
            int pos = point.Y;

            // group image format
            pos = ReposControl(m_gpImageFormat, pos, m_minimize_image_format, m_minimized_height_image_format, m_maximized_height_image_format);

            // group sensor sensitvity
            pos = ReposControl(m_gpSensorSensitivity, pos, m_minimize_sensor_sensitivity, m_minimized_height_sensor_sensitivity, m_maximized_height_sensor_sensitivity);

            // group recording
            pos = ReposControl(m_gpRecording, pos, m_minimize_recording, m_minimized_height_recording, m_maximized_height_recording);

            // group trigger
            pos = ReposControl(m_gpTrigger, pos, m_minimize_trigger, m_minimized_height_trigger, m_maximized_height_trigger);

            // group lens
            pos = ReposControl(m_gpLens, pos, m_minimize_lens, m_minimized_height_lens, m_maximized_height_lens);

            // group ssd
            pos = ReposControl(m_gpSSD, pos, m_minimize_ssd, m_minimized_height_ssd, m_maximized_height_ssd);


            // finalisation
            ResumeLayout();
            // Forces a repaint so the caption icons and new positions show at once.
            Refresh();
        }

        /// <summary>
        /// Sizes one group for its state, sets its caption icon, places it at position and returns
        /// the Y for the next group: position plus the new height plus a 2-pixel gap. Example: a
        /// collapsed group of 25 at 291 returns 318.
        /// </summary>
        int ReposControl(DevExpress.XtraEditors.GroupControl control, int position, bool minimized, int minimized_height, int maximized_height)
        {
            Point point = new Point();
            Size size = new Size();

            if (minimized)
            {
                control.CaptionImage = m_imgcolProperies.Images[1];

            }
            else
            {
                control.CaptionImage = m_imgcolProperies.Images[0];
            }

            size = control.Size;
            size.Height = (minimized ? minimized_height : maximized_height);
            control.Size = size;

            point = control.Location;
            point.Y = position;
            control.Location = point;

            position += (size.Height + 2);
            return position;
        }

        /// <summary>
        /// Parent.Parent must be a ui_camera; otherwise the cast throws, or a null parent raises
        /// NullReferenceException. Always returns true.
        /// </summary>
        bool StartLiveView()
        {
            ((Velsalor.ui_camera)(Parent.Parent)).StartLive(false, true);
            return true;
        }

        /// <summary>
        /// Same parent requirement as StartLiveView. Passes 1000 to StopLive and always returns
        /// true.
        /// </summary>
        bool StopLiveView()
        {
            ((Velsalor.ui_camera)(Parent.Parent)).StopLive(1000);
            return true;
        }


        /// <summary>
        /// Accepts digits and character code 8 (backspace), so the key filters below still allow
        /// deleting characters.
        /// </summary>
        bool IsNumber(char keydata)
        {
            bool value = true;
            if (!Char.IsDigit(keydata))
            {
                value = keydata == 8;
            }
            return value;
        }

        /// <summary>
        /// True only for character 13, the carriage return that the Enter key produces in KeyPress.
        /// </summary>
        bool IsEnter(char keydata)
        {
            bool value = false;
            value = keydata == 13;
            return value;
        }

        /// <summary>
        /// Delegate used to marshal EnableForm onto the UI thread.
        /// </summary>
        private delegate void EnableFormDelegate(bool enable);

        /// <summary>
        /// May be called from any thread. Off the UI thread it calls itself again through Invoke
        /// and blocks until the UI thread has run it.
        /// </summary>
        public void EnableForm(bool enable)
        {
            if (InvokeRequired)
            {
                EnableFormDelegate d = new EnableFormDelegate(EnableForm);
                Invoke(d, new object[] { enable });
            }
            else
            {
                // Only the listed editors are toggled. The Set buttons, size list, lens track bars
                // and SSD description box keep their state.
                SuspendLayout();

                m_tbImageWidth.Enabled = enable;
                m_tbImageHeight.Enabled = enable;
                m_tbFrameRate.Enabled = enable;
                m_tbExposureTime.Enabled = enable;
                m_cbGain.Enabled = enable;

                m_tbFramesToAcquire.Enabled = enable;
                m_trackBarTriggerPosition.Enabled = enable;
                m_tbTriggerPosition.Enabled = enable;
                m_cbRecordingMode.Enabled = enable;
                m_cbNumberOfSequences.Enabled = enable;
                m_ctrlRecordingIndex.Enabled = enable;
                m_ctrlNumberOfSegments.Enabled = enable;
                m_cbRecordingQuality.Enabled = enable;

                m_cbSynchronization.Enabled = enable;
                m_cbTriggerSource.Enabled = enable;
                m_ctrlImageROISensitivity.Enabled = enable;

                m_cbMultiSlopeMode.Enabled = enable;
                m_trackBarMultiSlopeDoubleThreshold.Enabled = enable;
                m_trackBarMultiSlopeTripleThreshold.Enabled = enable;

                m_cbBackupModeSSD.Enabled = enable;
                m_trackBarSequencesSSD.Enabled = enable;
                m_tbSequencesSSD.Enabled = enable;

                ResumeLayout();

                if (!enable)
                {
                    // Moves focus to the form, since the focused editor may just have been
                    // disabled.
                    Focus();
                }
            }
        }

        /// <summary>
        /// Reads the multi-slope mode and both threshold track bars and raises MultiSlopeChanged.
        /// The camera pointer is only checked for null here.
        /// </summary>
        private unsafe void SetMultiSlope()
        {
            if (m_camera != null)
            {
                Velsalor.DotNet.WinForm.ComboBoxItem item = (Velsalor.DotNet.WinForm.ComboBoxItem)m_cbMultiSlopeMode.SelectedItem;
                // Scales the 0-100 track bar to 0-99999 with integer math, multiplying before
                // dividing so small values keep their precision. Example: 49 * 99999 = 4899951, /
                // 100 = 48999; 100 maps to 99999.
                int double_value = m_trackBarMultiSlopeDoubleThreshold.Value * 99999 / 100;
                int triple_value = m_trackBarMultiSlopeTripleThreshold.Value * 99999 / 100;

                // The combo item's integer value is cast to MultiSlopeMode, so the combo must hold
                // ComboBoxItem entries built from that enum.
                raise_MultiSlopeChanged(this, ((Velsalor.Device.Camera.MultiSlopeMode)(item.Value())), double_value, triple_value);
            }
        }

        #region EventHandler Declarations

        // FrameToAcquireChanged event handler

        /// <summary> Event handler for FrameToAcquireChanged. </summary>
        public delegate void FrameToAcquireChangedEventHandler(object sender, Int32 frames);

        /// <summary> Add/Remove Event handler to the <see cref="FrameToAcquireChanged"/> event. </summary>
        public event FrameToAcquireChangedEventHandler FrameToAcquireChanged;

        /// <summary> Fire the FrameToAcquireChanged event. </summary>
        protected void raise_FrameToAcquireChanged(object value0, int value1) 
        {
            // The delegate is copied to a local so that a subscriber removed between the null
            // check and the call cannot cause a null invocation. Every raise method below follows
            // the same pattern.
            FrameToAcquireChangedEventHandler handler = FrameToAcquireChanged;
            if (handler != null) 
            {
                handler(value0, value1);
            }
        }



        // RecordingModeChanged event handler

        /// <summary> Event handler for RecordingModeChanged. </summary>
        public delegate void RecordingModeChangedEventHandler(object sender);

        /// <summary> Add/Remove Event handler to the <see cref="RecordingModeChanged"/> event. </summary>
        public event RecordingModeChangedEventHandler RecordingModeChanged;

        /// <summary> Fire the RecordingModeChanged event. </summary>
        protected void raise_RecordingModeChanged(object value0) 
        {

            // Passes only the sender; subscribers must read the new mode from elsewhere.
            RecordingModeChangedEventHandler handler = RecordingModeChanged;
            if (handler != null) 
            {
                handler(value0);
            }
        }


        // ResoultionChanged event handler

        /// <summary> Event handler for ResoultionChanged. </summary>
        public delegate void ResolutionChangedEventHandler(object sender, Int32 res_x, Int32 res_y);

        /// <summary> Add/Remove Event handler to the <see cref="ResoultionChanged"/> event. </summary>
        public event ResolutionChangedEventHandler ResoultionChanged;

        /// <summary> Fire the ResoultionChanged event. </summary>
        protected void raise_ResoultionChanged(object value0, int value1, int value2)
        {
            // Passes width and height as separate integers, in the order given by the caller.
            ResolutionChangedEventHandler handler = ResoultionChanged;
            if (handler != null)
            {
                handler(value0, value1, value2);
            }
        }


        // FrameRateChanged event handler

        /// <summary> Event handler for FrameRateChanged. </summary>
        public delegate void FrameRateChangedEventHandler(object sender, Int32 fps);

        /// <summary> Add/Remove Event handler to the <see cref="FrameRateChanged"/> event. </summary>
        public event FrameRateChangedEventHandler FrameRateChanged;

        /// <summary> Fire the FrameRateChanged event. </summary>
        protected void raise_FrameRateChanged(object value0, int value1) 
        {
            FrameRateChangedEventHandler handler = FrameRateChanged;
            if (handler != null) 
            {
                handler(value0, value1);
            }
        }


        // SequenceDescriptionChanged event handler

        /// <summary> Event handler for SequenceDescriptionChanged. </summary>
        public delegate void SequenceDescriptionChangedEventHandler(object sender, String text);

        /// <summary> Add/Remove Event handler to the <see cref="SequenceDescriptionChanged"/> event. </summary>
        public event SequenceDescriptionChangedEventHandler SequenceDescriptionChanged;

        /// <summary> Fire the SequenceDescriptionChanged event. </summary>
        protected void raise_SequenceDescriptionChanged(object value0, string value1)
        {
            // Sends the raw text of the description box, which the designer limits to 128
            // characters.
            SequenceDescriptionChangedEventHandler handler = SequenceDescriptionChanged;
            if (handler != null) 
            {
                handler(value0, value1);
            }
        }


        // SynchronizationModeChanged event handler
        /// <summary> Event handler for SynchronizationModeChanged. </summary>
        public delegate void SyncronizationModeChangedEventHandler(object sender, Velsalor.Device.Camera.SyncMode mode);

        /// <summary> Add/Remove Event handler to the <see cref="SynchronizationModeChanged"/> event. </summary>
        public event SyncronizationModeChangedEventHandler SynchronizationModeChanged;

        /// <summary> Fire the SynchronizationModeChanged event. </summary>
        protected void raise_SynchronizationModeChanged(object value0, Velsalor.Device.Camera.SyncMode value1)
        {
            // Invoked without braces; the pattern is otherwise the same as the other raise
            // methods.
            SyncronizationModeChangedEventHandler handler = SynchronizationModeChanged;
            if (handler != null) 
                handler(value0, value1);
        }



        // TriggerSourceChanged event handler

        /// <summary> Event handler for TriggerSourceChanged. </summary>
        public delegate void TriggerSourceChangedEventHandler(object sender);

        /// <summary> Add/Remove Event handler to the <see cref="TriggerSourceChanged"/> event. </summary>
        public event TriggerSourceChangedEventHandler TriggerSourceChanged;

        /// <summary> Fire the TriggerSourceChanged event. </summary>
        protected void raise_TriggerSourceChanged(object value0)
        {
            // Passes only the sender, like RecordingModeChanged.
            TriggerSourceChangedEventHandler handler = TriggerSourceChanged;
            if (handler != null) 
            {
                handler(value0);
            }
        }


        // ImageROISensitivityChanged event handler

        /// <summary> Event handler for ImageROISensitivityChanged. </summary>
        public delegate void ImageROISensitivityChangedEventHandler(object sender, Int32 value);

        /// <summary> Add/Remove Event handler to the <see cref="ImageROISensitivityChanged"/> event. </summary>
        public event ImageROISensitivityChangedEventHandler ImageROISensitivityChanged;

        /// <summary> Fire the ImageROISensitivityChanged event. </summary>
        protected void raise_ImageROISensitivityChanged(object value0, int value1)
        {
            // Sends the ROI sensitivity as a whole number, which the setup control keeps at 1 or
            // more.
            ImageROISensitivityChangedEventHandler handler = ImageROISensitivityChanged;
            if (handler != null) 
            {
                handler(value0, value1);
            }
        }


        // MultiSlopeChanged event handler

        /// <summary> Event handler for MultiSlopeChanged. </summary>
        public delegate void MultiSlopeChangedEventHandler(object sender, Velsalor.Device.Camera.MultiSlopeMode mode, Int32 double_value, Int32 triple_value);

        /// <summary> Add/Remove Event handler to the <see cref="MultiSlopeChanged"/> event. </summary>
        public event MultiSlopeChangedEventHandler MultiSlopeChanged;

        /// <summary> Fire the MultiSlopeChanged event. </summary>
        protected void raise_MultiSlopeChanged(object value0, Velsalor.Device.Camera.MultiSlopeMode value1, int value2, int value3)
        {
            // Forwards the mode and both thresholds as scaled by SetMultiSlope.
            MultiSlopeChangedEventHandler handler = MultiSlopeChanged;
            if (handler != null) 
            {
                handler(value0, value1, value2, value3);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        unsafe public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ui_camera_setup));
            this.m_gpImageFormat = new DevExpress.XtraEditors.GroupControl();
            this.m_lbIncrementY = new System.Windows.Forms.Label();
            this.m_lbIncrementX = new System.Windows.Forms.Label();
            this.m_lbIncrement = new System.Windows.Forms.Label();
            this.m_lbExposureTimeMaxData = new System.Windows.Forms.Label();
            this.m_lbExposureTimeMax = new System.Windows.Forms.Label();
            this.m_lbExposureTimeMinData = new System.Windows.Forms.Label();
            this.m_lbExposureTimeMin = new System.Windows.Forms.Label();
            this.m_lbFrameRateMaxData = new System.Windows.Forms.Label();
            this.m_lbFrameRateMax = new System.Windows.Forms.Label();
            this.m_lbFrameRateMinData = new System.Windows.Forms.Label();
            this.m_lbFrameRateMin = new System.Windows.Forms.Label();
            this.m_lbSizeMaxY = new System.Windows.Forms.Label();
            this.m_lbSizeMultiMax = new System.Windows.Forms.Label();
            this.m_lbSizeMaxX = new System.Windows.Forms.Label();
            this.m_lbSizeMax = new System.Windows.Forms.Label();
            this.m_lbSizeMinY = new System.Windows.Forms.Label();
            this.m_lbSizeMultiMin = new System.Windows.Forms.Label();
            this.m_lbSizeMinX = new System.Windows.Forms.Label();
            this.m_lbSizeMin = new System.Windows.Forms.Label();
            this.m_lbPreciseFrameRateData = new System.Windows.Forms.Label();
            this.m_lbPreciseFrameRate = new System.Windows.Forms.Label();
            this.m_btnSetExposureTime = new System.Windows.Forms.Button();
            this.m_btnSetFramerate = new System.Windows.Forms.Button();
            this.m_btnSetSize = new System.Windows.Forms.Button();
            this.m_tbExposureTime = new System.Windows.Forms.TextBox();
            this.m_lbExposureTime = new System.Windows.Forms.Label();
            this.m_tbFrameRate = new System.Windows.Forms.TextBox();
            this.m_lbFrameRate = new System.Windows.Forms.Label();
            this.m_lbSizeMulti = new System.Windows.Forms.Label();
            this.m_tbImageHeight = new System.Windows.Forms.TextBox();
            this.m_tbImageWidth = new System.Windows.Forms.TextBox();
            this.m_lbSize = new System.Windows.Forms.Label();
            this.m_cbSizeList = new System.Windows.Forms.ComboBox();
            this.m_gpTrigger = new DevExpress.XtraEditors.GroupControl();
            this.m_ctrlImageROISensitivity = new System.Windows.Forms.NumericUpDown();
            this.m_cbTriggerSource = new System.Windows.Forms.ComboBox();
            this.m_lbImageROISensitivity = new System.Windows.Forms.Label();
            this.m_lbTriggerSource = new System.Windows.Forms.Label();
            this.m_cbSynchronization = new System.Windows.Forms.ComboBox();
            this.m_lbSynchronization = new System.Windows.Forms.Label();
            this.m_gpRecording = new DevExpress.XtraEditors.GroupControl();
            this.m_lbRecordingSegmentLength = new System.Windows.Forms.Label();
            this.m_lbRecordingSegmentLengthData = new System.Windows.Forms.Label();
            this.m_lbFramesToAcquireMaxData = new System.Windows.Forms.Label();
            this.m_lbFramesToAcquireMax = new System.Windows.Forms.Label();
            this.m_lbRecordingQuality = new System.Windows.Forms.Label();
            this.m_cbRecordingQuality = new System.Windows.Forms.ComboBox();
            this.m_ctrlNumberOfSegments = new System.Windows.Forms.NumericUpDown();
            this.m_lbRecordingSegments = new System.Windows.Forms.Label();
            this.m_ctrlRecordingIndex = new System.Windows.Forms.NumericUpDown();
            this.m_lbRecordingIndex = new System.Windows.Forms.Label();
            this.m_lbNumberOfSequences = new System.Windows.Forms.Label();
            this.m_cbNumberOfSequences = new System.Windows.Forms.ComboBox();
            this.m_lbRecordingMode = new System.Windows.Forms.Label();
            this.m_cbRecordingMode = new System.Windows.Forms.ComboBox();
            this.m_tbTriggerPosition = new System.Windows.Forms.TextBox();
            this.m_trackBarTriggerPosition = new DevExpress.XtraEditors.TrackBarControl();
            this.m_btnSetFramesToAcquire = new System.Windows.Forms.Button();
            this.m_tbFramesToAcquire = new System.Windows.Forms.TextBox();
            this.m_lbTriggerPosition = new System.Windows.Forms.Label();
            this.m_lbRecordingTimeData = new System.Windows.Forms.Label();
            this.m_lbRecordingTime = new System.Windows.Forms.Label();
            this.m_lbFramesToAcquire = new System.Windows.Forms.Label();
            this.m_gpLens = new DevExpress.XtraEditors.GroupControl();
            this.m_lbLensApertureFStopValue = new System.Windows.Forms.Label();
            this.m_trackBarLensAperture = new DevExpress.XtraEditors.TrackBarControl();
            this.m_trackBarLensFocus = new DevExpress.XtraEditors.TrackBarControl();
            this.m_lbLensFocusPosition = new System.Windows.Forms.Label();
            this.m_lbLensApertureFStop = new System.Windows.Forms.Label();
            this.m_gpSensorSensitivity = new DevExpress.XtraEditors.GroupControl();
            this.m_lbMultiSlopeTripleThreshold = new System.Windows.Forms.Label();
            this.m_trackBarMultiSlopeTripleThreshold = new DevExpress.XtraEditors.TrackBarControl();
            this.m_lbMultiSlopeDoubleThreshold = new System.Windows.Forms.Label();
            this.m_trackBarMultiSlopeDoubleThreshold = new DevExpress.XtraEditors.TrackBarControl();
            this.m_cbMultiSlopeMode = new System.Windows.Forms.ComboBox();
            this.m_lbMultiSlopeMode = new System.Windows.Forms.Label();
            this.m_cbGain = new System.Windows.Forms.ComboBox();
            this.m_lbGain = new System.Windows.Forms.Label();
            this.m_imgcolProperies = new DevExpress.Utils.ImageCollection(this.components);
            this.m_threadSetLens = new System.ComponentModel.BackgroundWorker();
            this.m_gpSSD = new DevExpress.XtraEditors.GroupControl();
            this.m_lbDescriptionSSD = new System.Windows.Forms.Label();
            this.m_tbDescriptionSSD = new System.Windows.Forms.TextBox();
            this.m_trackBarSequencesSSD = new DevExpress.XtraEditors.TrackBarControl();
            this.m_tbSequencesSSD = new System.Windows.Forms.TextBox();
            this.m_cbBackupModeSSD = new System.Windows.Forms.ComboBox();
            this.m_lbNumberOfSequencesSSD = new System.Windows.Forms.Label();
            this.m_lbBackupModeSSD = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpImageFormat)).BeginInit();
            this.m_gpImageFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpTrigger)).BeginInit();
            this.m_gpTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctrlImageROISensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpRecording)).BeginInit();
            this.m_gpRecording.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctrlNumberOfSegments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctrlRecordingIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarTriggerPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarTriggerPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpLens)).BeginInit();
            this.m_gpLens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarLensAperture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarLensAperture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarLensFocus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarLensFocus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpSensorSensitivity)).BeginInit();
            this.m_gpSensorSensitivity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarMultiSlopeTripleThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarMultiSlopeTripleThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarMultiSlopeDoubleThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarMultiSlopeDoubleThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imgcolProperies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpSSD)).BeginInit();
            this.m_gpSSD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarSequencesSSD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarSequencesSSD.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_gpImageFormat
            // 
            this.m_gpImageFormat.Controls.Add(this.m_lbIncrementY);
            this.m_gpImageFormat.Controls.Add(this.m_lbIncrementX);
            this.m_gpImageFormat.Controls.Add(this.m_lbIncrement);
            this.m_gpImageFormat.Controls.Add(this.m_lbExposureTimeMaxData);
            this.m_gpImageFormat.Controls.Add(this.m_lbExposureTimeMax);
            this.m_gpImageFormat.Controls.Add(this.m_lbExposureTimeMinData);
            this.m_gpImageFormat.Controls.Add(this.m_lbExposureTimeMin);
            this.m_gpImageFormat.Controls.Add(this.m_lbFrameRateMaxData);
            this.m_gpImageFormat.Controls.Add(this.m_lbFrameRateMax);
            this.m_gpImageFormat.Controls.Add(this.m_lbFrameRateMinData);
            this.m_gpImageFormat.Controls.Add(this.m_lbFrameRateMin);
            this.m_gpImageFormat.Controls.Add(this.m_lbSizeMaxY);
            this.m_gpImageFormat.Controls.Add(this.m_lbSizeMultiMax);
            this.m_gpImageFormat.Controls.Add(this.m_lbSizeMaxX);
            this.m_gpImageFormat.Controls.Add(this.m_lbSizeMax);
            this.m_gpImageFormat.Controls.Add(this.m_lbSizeMinY);
            this.m_gpImageFormat.Controls.Add(this.m_lbSizeMultiMin);
            this.m_gpImageFormat.Controls.Add(this.m_lbSizeMinX);
            this.m_gpImageFormat.Controls.Add(this.m_lbSizeMin);
            this.m_gpImageFormat.Controls.Add(this.m_lbPreciseFrameRateData);
            this.m_gpImageFormat.Controls.Add(this.m_lbPreciseFrameRate);
            this.m_gpImageFormat.Controls.Add(this.m_btnSetExposureTime);
            this.m_gpImageFormat.Controls.Add(this.m_btnSetFramerate);
            this.m_gpImageFormat.Controls.Add(this.m_btnSetSize);
            this.m_gpImageFormat.Controls.Add(this.m_tbExposureTime);
            this.m_gpImageFormat.Controls.Add(this.m_lbExposureTime);
            this.m_gpImageFormat.Controls.Add(this.m_tbFrameRate);
            this.m_gpImageFormat.Controls.Add(this.m_lbFrameRate);
            this.m_gpImageFormat.Controls.Add(this.m_lbSizeMulti);
            this.m_gpImageFormat.Controls.Add(this.m_tbImageHeight);
            this.m_gpImageFormat.Controls.Add(this.m_tbImageWidth);
            this.m_gpImageFormat.Controls.Add(this.m_lbSize);
            this.m_gpImageFormat.Controls.Add(this.m_cbSizeList);
            this.m_gpImageFormat.Location = new System.Drawing.Point(0, 0);
            this.m_gpImageFormat.Name = "m_gpImageFormat";
            this.m_gpImageFormat.Size = new System.Drawing.Size(350, 289);
            this.m_gpImageFormat.TabIndex = 1;
            this.m_gpImageFormat.Text = "%IMAGEFORMAT%";
            this.m_gpImageFormat.DoubleClick += new System.EventHandler(this.m_gpImageFormat_DoubleClick);
            // 
            // m_lbIncrementY
            // 
            this.m_lbIncrementY.AutoSize = true;
            this.m_lbIncrementY.Location = new System.Drawing.Point(259, 100);
            this.m_lbIncrementY.Name = "m_lbIncrementY";
            this.m_lbIncrementY.Size = new System.Drawing.Size(32, 13);
            this.m_lbIncrementY.TabIndex = 54;
            this.m_lbIncrementY.Text = "Y = 0";
            // 
            // m_lbIncrementX
            // 
            this.m_lbIncrementX.AutoSize = true;
            this.m_lbIncrementX.Location = new System.Drawing.Point(177, 100);
            this.m_lbIncrementX.Name = "m_lbIncrementX";
            this.m_lbIncrementX.Size = new System.Drawing.Size(32, 13);
            this.m_lbIncrementX.TabIndex = 53;
            this.m_lbIncrementX.Text = "X = 0";
            // 
            // m_lbIncrement
            // 
            this.m_lbIncrement.AutoSize = true;
            this.m_lbIncrement.Location = new System.Drawing.Point(5, 100);
            this.m_lbIncrement.Name = "m_lbIncrement";
            this.m_lbIncrement.Size = new System.Drawing.Size(87, 13);
            this.m_lbIncrement.TabIndex = 50;
            this.m_lbIncrement.Text = "%INCREMENT%";
            // 
            // m_lbExposureTimeMaxData
            // 
            this.m_lbExposureTimeMaxData.AutoSize = true;
            this.m_lbExposureTimeMaxData.Location = new System.Drawing.Point(177, 266);
            this.m_lbExposureTimeMaxData.Name = "m_lbExposureTimeMaxData";
            this.m_lbExposureTimeMaxData.Size = new System.Drawing.Size(13, 13);
            this.m_lbExposureTimeMaxData.TabIndex = 49;
            this.m_lbExposureTimeMaxData.Text = "0";
            // 
            // m_lbExposureTimeMax
            // 
            this.m_lbExposureTimeMax.AutoSize = true;
            this.m_lbExposureTimeMax.Location = new System.Drawing.Point(5, 266);
            this.m_lbExposureTimeMax.Name = "m_lbExposureTimeMax";
            this.m_lbExposureTimeMax.Size = new System.Drawing.Size(137, 13);
            this.m_lbExposureTimeMax.TabIndex = 48;
            this.m_lbExposureTimeMax.Text = "%EXPOSURETIME_MAX%";
            // 
            // m_lbExposureTimeMinData
            // 
            this.m_lbExposureTimeMinData.AutoSize = true;
            this.m_lbExposureTimeMinData.Location = new System.Drawing.Point(177, 242);
            this.m_lbExposureTimeMinData.Name = "m_lbExposureTimeMinData";
            this.m_lbExposureTimeMinData.Size = new System.Drawing.Size(13, 13);
            this.m_lbExposureTimeMinData.TabIndex = 47;
            this.m_lbExposureTimeMinData.Text = "0";
            // 
            // m_lbExposureTimeMin
            // 
            this.m_lbExposureTimeMin.AutoSize = true;
            this.m_lbExposureTimeMin.Location = new System.Drawing.Point(5, 242);
            this.m_lbExposureTimeMin.Name = "m_lbExposureTimeMin";
            this.m_lbExposureTimeMin.Size = new System.Drawing.Size(134, 13);
            this.m_lbExposureTimeMin.TabIndex = 46;
            this.m_lbExposureTimeMin.Text = "%EXPOSURETIME_MIN%";
            // 
            // m_lbFrameRateMaxData
            // 
            this.m_lbFrameRateMaxData.AutoSize = true;
            this.m_lbFrameRateMaxData.Location = new System.Drawing.Point(177, 170);
            this.m_lbFrameRateMaxData.Name = "m_lbFrameRateMaxData";
            this.m_lbFrameRateMaxData.Size = new System.Drawing.Size(13, 13);
            this.m_lbFrameRateMaxData.TabIndex = 45;
            this.m_lbFrameRateMaxData.Text = "0";
            // 
            // m_lbFrameRateMax
            // 
            this.m_lbFrameRateMax.AutoSize = true;
            this.m_lbFrameRateMax.Location = new System.Drawing.Point(5, 170);
            this.m_lbFrameRateMax.Name = "m_lbFrameRateMax";
            this.m_lbFrameRateMax.Size = new System.Drawing.Size(118, 13);
            this.m_lbFrameRateMax.TabIndex = 44;
            this.m_lbFrameRateMax.Text = "%FRAMERATE_MAX%";
            // 
            // m_lbFrameRateMinData
            // 
            this.m_lbFrameRateMinData.AutoSize = true;
            this.m_lbFrameRateMinData.Location = new System.Drawing.Point(177, 146);
            this.m_lbFrameRateMinData.Name = "m_lbFrameRateMinData";
            this.m_lbFrameRateMinData.Size = new System.Drawing.Size(13, 13);
            this.m_lbFrameRateMinData.TabIndex = 43;
            this.m_lbFrameRateMinData.Text = "0";
            // 
            // m_lbFrameRateMin
            // 
            this.m_lbFrameRateMin.AutoSize = true;
            this.m_lbFrameRateMin.Location = new System.Drawing.Point(5, 146);
            this.m_lbFrameRateMin.Name = "m_lbFrameRateMin";
            this.m_lbFrameRateMin.Size = new System.Drawing.Size(115, 13);
            this.m_lbFrameRateMin.TabIndex = 42;
            this.m_lbFrameRateMin.Text = "%FRAMERATE_MIN%";
            // 
            // m_lbSizeMaxY
            // 
            this.m_lbSizeMaxY.Location = new System.Drawing.Point(260, 78);
            this.m_lbSizeMaxY.Name = "m_lbSizeMaxY";
            this.m_lbSizeMaxY.Size = new System.Drawing.Size(40, 17);
            this.m_lbSizeMaxY.TabIndex = 41;
            this.m_lbSizeMaxY.Text = "0";
            this.m_lbSizeMaxY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lbSizeMultiMax
            // 
            this.m_lbSizeMultiMax.AutoSize = true;
            this.m_lbSizeMultiMax.Location = new System.Drawing.Point(240, 78);
            this.m_lbSizeMultiMax.Name = "m_lbSizeMultiMax";
            this.m_lbSizeMultiMax.Size = new System.Drawing.Size(14, 13);
            this.m_lbSizeMultiMax.TabIndex = 40;
            this.m_lbSizeMultiMax.Text = "X";
            // 
            // m_lbSizeMaxX
            // 
            this.m_lbSizeMaxX.Location = new System.Drawing.Point(194, 78);
            this.m_lbSizeMaxX.Name = "m_lbSizeMaxX";
            this.m_lbSizeMaxX.Size = new System.Drawing.Size(40, 17);
            this.m_lbSizeMaxX.TabIndex = 39;
            this.m_lbSizeMaxX.Text = "0";
            this.m_lbSizeMaxX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lbSizeMax
            // 
            this.m_lbSizeMax.AutoSize = true;
            this.m_lbSizeMax.Location = new System.Drawing.Point(5, 78);
            this.m_lbSizeMax.Name = "m_lbSizeMax";
            this.m_lbSizeMax.Size = new System.Drawing.Size(76, 13);
            this.m_lbSizeMax.TabIndex = 38;
            this.m_lbSizeMax.Text = "%SIZE_MAX%";
            // 
            // m_lbSizeMinY
            // 
            this.m_lbSizeMinY.Location = new System.Drawing.Point(260, 54);
            this.m_lbSizeMinY.Name = "m_lbSizeMinY";
            this.m_lbSizeMinY.Size = new System.Drawing.Size(40, 17);
            this.m_lbSizeMinY.TabIndex = 37;
            this.m_lbSizeMinY.Text = "0";
            this.m_lbSizeMinY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lbSizeMultiMin
            // 
            this.m_lbSizeMultiMin.AutoSize = true;
            this.m_lbSizeMultiMin.Location = new System.Drawing.Point(240, 54);
            this.m_lbSizeMultiMin.Name = "m_lbSizeMultiMin";
            this.m_lbSizeMultiMin.Size = new System.Drawing.Size(14, 13);
            this.m_lbSizeMultiMin.TabIndex = 36;
            this.m_lbSizeMultiMin.Text = "X";
            // 
            // m_lbSizeMinX
            // 
            this.m_lbSizeMinX.Location = new System.Drawing.Point(194, 54);
            this.m_lbSizeMinX.Name = "m_lbSizeMinX";
            this.m_lbSizeMinX.Size = new System.Drawing.Size(40, 17);
            this.m_lbSizeMinX.TabIndex = 35;
            this.m_lbSizeMinX.Text = "0";
            this.m_lbSizeMinX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lbSizeMin
            // 
            this.m_lbSizeMin.AutoSize = true;
            this.m_lbSizeMin.Location = new System.Drawing.Point(5, 54);
            this.m_lbSizeMin.Name = "m_lbSizeMin";
            this.m_lbSizeMin.Size = new System.Drawing.Size(73, 13);
            this.m_lbSizeMin.TabIndex = 34;
            this.m_lbSizeMin.Text = "%SIZE_MIN%";
            // 
            // m_lbPreciseFrameRateData
            // 
            this.m_lbPreciseFrameRateData.AutoSize = true;
            this.m_lbPreciseFrameRateData.Location = new System.Drawing.Point(177, 194);
            this.m_lbPreciseFrameRateData.Name = "m_lbPreciseFrameRateData";
            this.m_lbPreciseFrameRateData.Size = new System.Drawing.Size(13, 13);
            this.m_lbPreciseFrameRateData.TabIndex = 33;
            this.m_lbPreciseFrameRateData.Text = "0";
            // 
            // m_lbPreciseFrameRate
            // 
            this.m_lbPreciseFrameRate.AutoSize = true;
            this.m_lbPreciseFrameRate.Location = new System.Drawing.Point(5, 194);
            this.m_lbPreciseFrameRate.Name = "m_lbPreciseFrameRate";
            this.m_lbPreciseFrameRate.Size = new System.Drawing.Size(135, 13);
            this.m_lbPreciseFrameRate.TabIndex = 32;
            this.m_lbPreciseFrameRate.Text = "%PRECISEFRAMERATE%";
            // 
            // m_btnSetExposureTime
            // 
            this.m_btnSetExposureTime.Enabled = false;
            this.m_btnSetExposureTime.Image = ((System.Drawing.Image)(resources.GetObject("m_btnSetExposureTime.Image")));
            this.m_btnSetExposureTime.Location = new System.Drawing.Point(321, 213);
            this.m_btnSetExposureTime.Name = "m_btnSetExposureTime";
            this.m_btnSetExposureTime.Size = new System.Drawing.Size(24, 24);
            this.m_btnSetExposureTime.TabIndex = 6;
            this.m_btnSetExposureTime.TabStop = false;
            this.m_btnSetExposureTime.UseVisualStyleBackColor = true;
            this.m_btnSetExposureTime.Click += new System.EventHandler(this.m_btnSetExposureTime_Click);
            // 
            // m_btnSetFramerate
            // 
            this.m_btnSetFramerate.Enabled = false;
            this.m_btnSetFramerate.Image = ((System.Drawing.Image)(resources.GetObject("m_btnSetFramerate.Image")));
            this.m_btnSetFramerate.Location = new System.Drawing.Point(321, 117);
            this.m_btnSetFramerate.Name = "m_btnSetFramerate";
            this.m_btnSetFramerate.Size = new System.Drawing.Size(24, 24);
            this.m_btnSetFramerate.TabIndex = 4;
            this.m_btnSetFramerate.TabStop = false;
            this.m_btnSetFramerate.UseVisualStyleBackColor = true;
            this.m_btnSetFramerate.Click += new System.EventHandler(this.m_btnSetFramerate_Click);
            // 
            // m_btnSetSize
            // 
            this.m_btnSetSize.Enabled = false;
            this.m_btnSetSize.Image = ((System.Drawing.Image)(resources.GetObject("m_btnSetSize.Image")));
            this.m_btnSetSize.Location = new System.Drawing.Point(321, 25);
            this.m_btnSetSize.Name = "m_btnSetSize";
            this.m_btnSetSize.Size = new System.Drawing.Size(24, 24);
            this.m_btnSetSize.TabIndex = 2;
            this.m_btnSetSize.TabStop = false;
            this.m_btnSetSize.UseVisualStyleBackColor = true;
            this.m_btnSetSize.Click += new System.EventHandler(this.m_btnSetSize_Click);
            // 
            // m_tbExposureTime
            // 
            this.m_tbExposureTime.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_tbExposureTime.Location = new System.Drawing.Point(177, 215);
            this.m_tbExposureTime.Name = "m_tbExposureTime";
            this.m_tbExposureTime.Size = new System.Drawing.Size(138, 20);
            this.m_tbExposureTime.TabIndex = 5;
            this.m_tbExposureTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_tbExposureTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbExposureTime_KeyDown);
            this.m_tbExposureTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbExposureTime_KeyPress);
            // 
            // m_lbExposureTime
            // 
            this.m_lbExposureTime.AutoSize = true;
            this.m_lbExposureTime.Location = new System.Drawing.Point(5, 218);
            this.m_lbExposureTime.Name = "m_lbExposureTime";
            this.m_lbExposureTime.Size = new System.Drawing.Size(108, 13);
            this.m_lbExposureTime.TabIndex = 14;
            this.m_lbExposureTime.Text = "%EXPOSURETIME%";
            // 
            // m_tbFrameRate
            // 
            this.m_tbFrameRate.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_tbFrameRate.Location = new System.Drawing.Point(177, 119);
            this.m_tbFrameRate.Name = "m_tbFrameRate";
            this.m_tbFrameRate.Size = new System.Drawing.Size(138, 20);
            this.m_tbFrameRate.TabIndex = 3;
            this.m_tbFrameRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_tbFrameRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbFrameRate_KeyDown);
            this.m_tbFrameRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbFrameRate_KeyPress);
            // 
            // m_lbFrameRate
            // 
            this.m_lbFrameRate.AutoSize = true;
            this.m_lbFrameRate.Location = new System.Drawing.Point(5, 122);
            this.m_lbFrameRate.Name = "m_lbFrameRate";
            this.m_lbFrameRate.Size = new System.Drawing.Size(89, 13);
            this.m_lbFrameRate.TabIndex = 12;
            this.m_lbFrameRate.Text = "%FRAMERATE%";
            // 
            // m_lbSizeMulti
            // 
            this.m_lbSizeMulti.AutoSize = true;
            this.m_lbSizeMulti.Location = new System.Drawing.Point(240, 30);
            this.m_lbSizeMulti.Name = "m_lbSizeMulti";
            this.m_lbSizeMulti.Size = new System.Drawing.Size(14, 13);
            this.m_lbSizeMulti.TabIndex = 11;
            this.m_lbSizeMulti.Text = "X";
            // 
            // m_tbImageHeight
            // 
            this.m_tbImageHeight.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_tbImageHeight.Location = new System.Drawing.Point(255, 27);
            this.m_tbImageHeight.Name = "m_tbImageHeight";
            this.m_tbImageHeight.Size = new System.Drawing.Size(60, 20);
            this.m_tbImageHeight.TabIndex = 1;
            this.m_tbImageHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_tbImageHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbImageHeight_KeyDown);
            this.m_tbImageHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbImageHeight_KeyPress);
            // 
            // m_tbImageWidth
            // 
            this.m_tbImageWidth.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_tbImageWidth.Location = new System.Drawing.Point(177, 27);
            this.m_tbImageWidth.Name = "m_tbImageWidth";
            this.m_tbImageWidth.Size = new System.Drawing.Size(60, 20);
            this.m_tbImageWidth.TabIndex = 0;
            this.m_tbImageWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_tbImageWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbImageWidth_KeyDown);
            this.m_tbImageWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbImageWidth_KeyPress);
            // 
            // m_lbSize
            // 
            this.m_lbSize.AutoSize = true;
            this.m_lbSize.Location = new System.Drawing.Point(5, 30);
            this.m_lbSize.Name = "m_lbSize";
            this.m_lbSize.Size = new System.Drawing.Size(47, 13);
            this.m_lbSize.TabIndex = 1;
            this.m_lbSize.Text = "%SIZE%";
            // 
            // m_cbSizeList
            // 
            this.m_cbSizeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbSizeList.FormattingEnabled = true;
            this.m_cbSizeList.Location = new System.Drawing.Point(177, 27);
            this.m_cbSizeList.Name = "m_cbSizeList";
            this.m_cbSizeList.Size = new System.Drawing.Size(168, 21);
            this.m_cbSizeList.TabIndex = 55;
            this.m_cbSizeList.SelectedIndexChanged += new System.EventHandler(this.m_cbSizeList_SelectedIndexChanged);
            // 
            // m_gpTrigger
            // 
            this.m_gpTrigger.Controls.Add(this.m_ctrlImageROISensitivity);
            this.m_gpTrigger.Controls.Add(this.m_cbTriggerSource);
            this.m_gpTrigger.Controls.Add(this.m_lbImageROISensitivity);
            this.m_gpTrigger.Controls.Add(this.m_lbTriggerSource);
            this.m_gpTrigger.Controls.Add(this.m_cbSynchronization);
            this.m_gpTrigger.Controls.Add(this.m_lbSynchronization);
            this.m_gpTrigger.Location = new System.Drawing.Point(0, 760);
            this.m_gpTrigger.Name = "m_gpTrigger";
            this.m_gpTrigger.Size = new System.Drawing.Size(350, 108);
            this.m_gpTrigger.TabIndex = 2;
            this.m_gpTrigger.Text = "%TRIGGER%";
            this.m_gpTrigger.DoubleClick += new System.EventHandler(this.m_gpTrigger_DoubleClick);
            // 
            // m_ctrlImageROISensitivity
            // 
            this.m_ctrlImageROISensitivity.Location = new System.Drawing.Point(177, 81);
            this.m_ctrlImageROISensitivity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_ctrlImageROISensitivity.Name = "m_ctrlImageROISensitivity";
            this.m_ctrlImageROISensitivity.Size = new System.Drawing.Size(168, 20);
            this.m_ctrlImageROISensitivity.TabIndex = 2;
            this.m_ctrlImageROISensitivity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_ctrlImageROISensitivity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_ctrlImageROISensitivity.Click += new System.EventHandler(this.m_ctrlImageROISensitivity_Click);
            this.m_ctrlImageROISensitivity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_ctrlImageROISensitivity_KeyUp);
            // 
            // m_cbTriggerSource
            // 
            this.m_cbTriggerSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbTriggerSource.FormattingEnabled = true;
            this.m_cbTriggerSource.Location = new System.Drawing.Point(177, 54);
            this.m_cbTriggerSource.Name = "m_cbTriggerSource";
            this.m_cbTriggerSource.Size = new System.Drawing.Size(168, 21);
            this.m_cbTriggerSource.TabIndex = 1;
            this.m_cbTriggerSource.SelectedIndexChanged += new System.EventHandler(this.m_cbTriggerSource_SelectedIndexChanged);
            // 
            // m_lbImageROISensitivity
            // 
            this.m_lbImageROISensitivity.AutoSize = true;
            this.m_lbImageROISensitivity.Location = new System.Drawing.Point(5, 84);
            this.m_lbImageROISensitivity.Name = "m_lbImageROISensitivity";
            this.m_lbImageROISensitivity.Size = new System.Drawing.Size(154, 13);
            this.m_lbImageROISensitivity.TabIndex = 3;
            this.m_lbImageROISensitivity.Text = "%IMAGE_ROI_SENSITIVITY%";
            // 
            // m_lbTriggerSource
            // 
            this.m_lbTriggerSource.AutoSize = true;
            this.m_lbTriggerSource.Location = new System.Drawing.Point(5, 57);
            this.m_lbTriggerSource.Name = "m_lbTriggerSource";
            this.m_lbTriggerSource.Size = new System.Drawing.Size(123, 13);
            this.m_lbTriggerSource.TabIndex = 2;
            this.m_lbTriggerSource.Text = "%TRIGGER_SOURCE%";
            // 
            // m_cbSynchronization
            // 
            this.m_cbSynchronization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbSynchronization.FormattingEnabled = true;
            this.m_cbSynchronization.Location = new System.Drawing.Point(177, 27);
            this.m_cbSynchronization.Name = "m_cbSynchronization";
            this.m_cbSynchronization.Size = new System.Drawing.Size(168, 21);
            this.m_cbSynchronization.TabIndex = 0;
            this.m_cbSynchronization.SelectedIndexChanged += new System.EventHandler(this.m_cbSynchronization_SelectedIndexChanged);
            // 
            // m_lbSynchronization
            // 
            this.m_lbSynchronization.AutoSize = true;
            this.m_lbSynchronization.Location = new System.Drawing.Point(5, 30);
            this.m_lbSynchronization.Name = "m_lbSynchronization";
            this.m_lbSynchronization.Size = new System.Drawing.Size(127, 13);
            this.m_lbSynchronization.TabIndex = 0;
            this.m_lbSynchronization.Text = "%SYNCHRONIZATION%";
            // 
            // m_gpRecording
            // 
            this.m_gpRecording.Controls.Add(this.m_lbRecordingSegmentLength);
            this.m_gpRecording.Controls.Add(this.m_lbRecordingSegmentLengthData);
            this.m_gpRecording.Controls.Add(this.m_lbFramesToAcquireMaxData);
            this.m_gpRecording.Controls.Add(this.m_lbFramesToAcquireMax);
            this.m_gpRecording.Controls.Add(this.m_lbRecordingQuality);
            this.m_gpRecording.Controls.Add(this.m_cbRecordingQuality);
            this.m_gpRecording.Controls.Add(this.m_ctrlNumberOfSegments);
            this.m_gpRecording.Controls.Add(this.m_lbRecordingSegments);
            this.m_gpRecording.Controls.Add(this.m_ctrlRecordingIndex);
            this.m_gpRecording.Controls.Add(this.m_lbRecordingIndex);
            this.m_gpRecording.Controls.Add(this.m_lbNumberOfSequences);
            this.m_gpRecording.Controls.Add(this.m_cbNumberOfSequences);
            this.m_gpRecording.Controls.Add(this.m_lbRecordingMode);
            this.m_gpRecording.Controls.Add(this.m_cbRecordingMode);
            this.m_gpRecording.Controls.Add(this.m_tbTriggerPosition);
            this.m_gpRecording.Controls.Add(this.m_trackBarTriggerPosition);
            this.m_gpRecording.Controls.Add(this.m_btnSetFramesToAcquire);
            this.m_gpRecording.Controls.Add(this.m_tbFramesToAcquire);
            this.m_gpRecording.Controls.Add(this.m_lbTriggerPosition);
            this.m_gpRecording.Controls.Add(this.m_lbRecordingTimeData);
            this.m_gpRecording.Controls.Add(this.m_lbRecordingTime);
            this.m_gpRecording.Controls.Add(this.m_lbFramesToAcquire);
            this.m_gpRecording.Location = new System.Drawing.Point(0, 467);
            this.m_gpRecording.Name = "m_gpRecording";
            this.m_gpRecording.Size = new System.Drawing.Size(350, 314);
            this.m_gpRecording.TabIndex = 4;
            this.m_gpRecording.Text = "%RECORDING%";
            this.m_gpRecording.DoubleClick += new System.EventHandler(this.m_gpRecording_DoubleClick);
            // 
            // m_lbRecordingSegmentLength
            // 
            this.m_lbRecordingSegmentLength.AutoSize = true;
            this.m_lbRecordingSegmentLength.Location = new System.Drawing.Point(5, 262);
            this.m_lbRecordingSegmentLength.Name = "m_lbRecordingSegmentLength";
            this.m_lbRecordingSegmentLength.Size = new System.Drawing.Size(126, 13);
            this.m_lbRecordingSegmentLength.TabIndex = 46;
            this.m_lbRecordingSegmentLength.Text = "%SEGMENT_LENGTH%";
            // 
            // m_lbRecordingSegmentLengthData
            // 
            this.m_lbRecordingSegmentLengthData.AutoSize = true;
            this.m_lbRecordingSegmentLengthData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.m_lbRecordingSegmentLengthData.Location = new System.Drawing.Point(177, 262);
            this.m_lbRecordingSegmentLengthData.Name = "m_lbRecordingSegmentLengthData";
            this.m_lbRecordingSegmentLengthData.Size = new System.Drawing.Size(13, 13);
            this.m_lbRecordingSegmentLengthData.TabIndex = 45;
            this.m_lbRecordingSegmentLengthData.Text = "0";
            // 
            // m_lbFramesToAcquireMaxData
            // 
            this.m_lbFramesToAcquireMaxData.AutoSize = true;
            this.m_lbFramesToAcquireMaxData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.m_lbFramesToAcquireMaxData.Location = new System.Drawing.Point(177, 55);
            this.m_lbFramesToAcquireMaxData.Name = "m_lbFramesToAcquireMaxData";
            this.m_lbFramesToAcquireMaxData.Size = new System.Drawing.Size(13, 13);
            this.m_lbFramesToAcquireMaxData.TabIndex = 44;
            this.m_lbFramesToAcquireMaxData.Text = "0";
            // 
            // m_lbFramesToAcquireMax
            // 
            this.m_lbFramesToAcquireMax.AutoSize = true;
            this.m_lbFramesToAcquireMax.Location = new System.Drawing.Point(5, 55);
            this.m_lbFramesToAcquireMax.Name = "m_lbFramesToAcquireMax";
            this.m_lbFramesToAcquireMax.Size = new System.Drawing.Size(159, 13);
            this.m_lbFramesToAcquireMax.TabIndex = 43;
            this.m_lbFramesToAcquireMax.Text = "%FRAMESTOACQUIRE_MAX%";
            // 
            // m_lbRecordingQuality
            // 
            this.m_lbRecordingQuality.AutoSize = true;
            this.m_lbRecordingQuality.Location = new System.Drawing.Point(5, 288);
            this.m_lbRecordingQuality.Name = "m_lbRecordingQuality";
            this.m_lbRecordingQuality.Size = new System.Drawing.Size(69, 13);
            this.m_lbRecordingQuality.TabIndex = 42;
            this.m_lbRecordingQuality.Text = "%QUALITY%";
            // 
            // m_cbRecordingQuality
            // 
            this.m_cbRecordingQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbRecordingQuality.FormattingEnabled = true;
            this.m_cbRecordingQuality.Location = new System.Drawing.Point(177, 285);
            this.m_cbRecordingQuality.Name = "m_cbRecordingQuality";
            this.m_cbRecordingQuality.Size = new System.Drawing.Size(168, 21);
            this.m_cbRecordingQuality.TabIndex = 8;
            this.m_cbRecordingQuality.SelectedIndexChanged += new System.EventHandler(this.m_cbRecordingQuality_SelectedIndexChanged);
            // 
            // m_ctrlNumberOfSegments
            // 
            this.m_ctrlNumberOfSegments.Location = new System.Drawing.Point(177, 234);
            this.m_ctrlNumberOfSegments.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.m_ctrlNumberOfSegments.Name = "m_ctrlNumberOfSegments";
            this.m_ctrlNumberOfSegments.Size = new System.Drawing.Size(168, 20);
            this.m_ctrlNumberOfSegments.TabIndex = 7;
            this.m_ctrlNumberOfSegments.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_ctrlNumberOfSegments.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.m_ctrlNumberOfSegments.ValueChanged += new System.EventHandler(this.m_ctrlNumberOfSegments_ValueChanged);
            // 
            // m_lbRecordingSegments
            // 
            this.m_lbRecordingSegments.AutoSize = true;
            this.m_lbRecordingSegments.Location = new System.Drawing.Point(5, 236);
            this.m_lbRecordingSegments.Name = "m_lbRecordingSegments";
            this.m_lbRecordingSegments.Size = new System.Drawing.Size(83, 13);
            this.m_lbRecordingSegments.TabIndex = 40;
            this.m_lbRecordingSegments.Text = "%SEGMENTS%";
            // 
            // m_ctrlRecordingIndex
            // 
            this.m_ctrlRecordingIndex.Location = new System.Drawing.Point(177, 208);
            this.m_ctrlRecordingIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_ctrlRecordingIndex.Name = "m_ctrlRecordingIndex";
            this.m_ctrlRecordingIndex.Size = new System.Drawing.Size(168, 20);
            this.m_ctrlRecordingIndex.TabIndex = 6;
            this.m_ctrlRecordingIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_ctrlRecordingIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_ctrlRecordingIndex.ValueChanged += new System.EventHandler(this.m_ctrlRecordingIndex_ValueChanged);
            // 
            // m_lbRecordingIndex
            // 
            this.m_lbRecordingIndex.AutoSize = true;
            this.m_lbRecordingIndex.Enabled = false;
            this.m_lbRecordingIndex.Location = new System.Drawing.Point(5, 210);
            this.m_lbRecordingIndex.Name = "m_lbRecordingIndex";
            this.m_lbRecordingIndex.Size = new System.Drawing.Size(121, 13);
            this.m_lbRecordingIndex.TabIndex = 38;
            this.m_lbRecordingIndex.Text = "%RECORDINGINDEX%";
            // 
            // m_lbNumberOfSequences
            // 
            this.m_lbNumberOfSequences.AutoSize = true;
            this.m_lbNumberOfSequences.Enabled = false;
            this.m_lbNumberOfSequences.Location = new System.Drawing.Point(5, 184);
            this.m_lbNumberOfSequences.Name = "m_lbNumberOfSequences";
            this.m_lbNumberOfSequences.Size = new System.Drawing.Size(89, 13);
            this.m_lbNumberOfSequences.TabIndex = 36;
            this.m_lbNumberOfSequences.Text = "%SEQUENCES%";
            // 
            // m_cbNumberOfSequences
            // 
            this.m_cbNumberOfSequences.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbNumberOfSequences.FormattingEnabled = true;
            this.m_cbNumberOfSequences.Location = new System.Drawing.Point(177, 181);
            this.m_cbNumberOfSequences.Name = "m_cbNumberOfSequences";
            this.m_cbNumberOfSequences.Size = new System.Drawing.Size(168, 21);
            this.m_cbNumberOfSequences.TabIndex = 5;
            this.m_cbNumberOfSequences.SelectedIndexChanged += new System.EventHandler(this.m_cbNumberOfSequences_SelectedIndexChanged);
            // 
            // m_lbRecordingMode
            // 
            this.m_lbRecordingMode.AutoSize = true;
            this.m_lbRecordingMode.Location = new System.Drawing.Point(5, 157);
            this.m_lbRecordingMode.Name = "m_lbRecordingMode";
            this.m_lbRecordingMode.Size = new System.Drawing.Size(120, 13);
            this.m_lbRecordingMode.TabIndex = 34;
            this.m_lbRecordingMode.Text = "%RECORDINGMODE%";
            // 
            // m_cbRecordingMode
            // 
            this.m_cbRecordingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbRecordingMode.FormattingEnabled = true;
            this.m_cbRecordingMode.Location = new System.Drawing.Point(177, 154);
            this.m_cbRecordingMode.Name = "m_cbRecordingMode";
            this.m_cbRecordingMode.Size = new System.Drawing.Size(168, 21);
            this.m_cbRecordingMode.TabIndex = 4;
            this.m_cbRecordingMode.SelectedIndexChanged += new System.EventHandler(this.m_cbRecordingMode_SelectedIndexChanged);
            // 
            // m_tbTriggerPosition
            // 
            this.m_tbTriggerPosition.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_tbTriggerPosition.Location = new System.Drawing.Point(295, 102);
            this.m_tbTriggerPosition.Name = "m_tbTriggerPosition";
            this.m_tbTriggerPosition.Size = new System.Drawing.Size(50, 20);
            this.m_tbTriggerPosition.TabIndex = 3;
            this.m_tbTriggerPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_tbTriggerPosition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbTriggerPosition_KeyDown);
            this.m_tbTriggerPosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbTriggerPosition_KeyPress);
            this.m_tbTriggerPosition.Leave += new System.EventHandler(this.m_tbTriggerPosition_Leave);
            // 
            // m_trackBarTriggerPosition
            // 
            this.m_trackBarTriggerPosition.EditValue = 49;
            this.m_trackBarTriggerPosition.Location = new System.Drawing.Point(177, 103);
            this.m_trackBarTriggerPosition.Name = "m_trackBarTriggerPosition";
            this.m_trackBarTriggerPosition.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.m_trackBarTriggerPosition.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_trackBarTriggerPosition.Properties.Maximum = 99;
            this.m_trackBarTriggerPosition.Properties.Minimum = 1;
            this.m_trackBarTriggerPosition.Properties.TickFrequency = 10;
            this.m_trackBarTriggerPosition.Size = new System.Drawing.Size(112, 45);
            this.m_trackBarTriggerPosition.TabIndex = 2;
            this.m_trackBarTriggerPosition.Value = 49;
            this.m_trackBarTriggerPosition.ValueChanged += new System.EventHandler(this.m_trackBarTriggerPosition_ValueChanged);
            // 
            // m_btnSetFramesToAcquire
            // 
            this.m_btnSetFramesToAcquire.Enabled = false;
            this.m_btnSetFramesToAcquire.Image = ((System.Drawing.Image)(resources.GetObject("m_btnSetFramesToAcquire.Image")));
            this.m_btnSetFramesToAcquire.Location = new System.Drawing.Point(321, 25);
            this.m_btnSetFramesToAcquire.Name = "m_btnSetFramesToAcquire";
            this.m_btnSetFramesToAcquire.Size = new System.Drawing.Size(24, 24);
            this.m_btnSetFramesToAcquire.TabIndex = 1;
            this.m_btnSetFramesToAcquire.TabStop = false;
            this.m_btnSetFramesToAcquire.UseVisualStyleBackColor = true;
            this.m_btnSetFramesToAcquire.Click += new System.EventHandler(this.m_btnSetFramesToAcquire_Click);
            // 
            // m_tbFramesToAcquire
            // 
            this.m_tbFramesToAcquire.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_tbFramesToAcquire.Location = new System.Drawing.Point(177, 27);
            this.m_tbFramesToAcquire.Name = "m_tbFramesToAcquire";
            this.m_tbFramesToAcquire.Size = new System.Drawing.Size(138, 20);
            this.m_tbFramesToAcquire.TabIndex = 0;
            this.m_tbFramesToAcquire.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_tbFramesToAcquire.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbFramesToAcquire_KeyDown);
            this.m_tbFramesToAcquire.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbFramesToAcquire_KeyPress);
            // 
            // m_lbTriggerPosition
            // 
            this.m_lbTriggerPosition.AutoSize = true;
            this.m_lbTriggerPosition.Location = new System.Drawing.Point(5, 105);
            this.m_lbTriggerPosition.Name = "m_lbTriggerPosition";
            this.m_lbTriggerPosition.Size = new System.Drawing.Size(123, 13);
            this.m_lbTriggerPosition.TabIndex = 29;
            this.m_lbTriggerPosition.Text = "%TRIGGERPOSITION%";
            // 
            // m_lbRecordingTimeData
            // 
            this.m_lbRecordingTimeData.AutoSize = true;
            this.m_lbRecordingTimeData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.m_lbRecordingTimeData.Location = new System.Drawing.Point(177, 80);
            this.m_lbRecordingTimeData.Name = "m_lbRecordingTimeData";
            this.m_lbRecordingTimeData.Size = new System.Drawing.Size(13, 13);
            this.m_lbRecordingTimeData.TabIndex = 25;
            this.m_lbRecordingTimeData.Text = "0";
            // 
            // m_lbRecordingTime
            // 
            this.m_lbRecordingTime.AutoSize = true;
            this.m_lbRecordingTime.Location = new System.Drawing.Point(5, 80);
            this.m_lbRecordingTime.Name = "m_lbRecordingTime";
            this.m_lbRecordingTime.Size = new System.Drawing.Size(114, 13);
            this.m_lbRecordingTime.TabIndex = 28;
            this.m_lbRecordingTime.Text = "%RECORDINGTIME%";
            // 
            // m_lbFramesToAcquire
            // 
            this.m_lbFramesToAcquire.AutoSize = true;
            this.m_lbFramesToAcquire.Location = new System.Drawing.Point(5, 30);
            this.m_lbFramesToAcquire.Name = "m_lbFramesToAcquire";
            this.m_lbFramesToAcquire.Size = new System.Drawing.Size(130, 13);
            this.m_lbFramesToAcquire.TabIndex = 27;
            this.m_lbFramesToAcquire.Text = "%FRAMESTOACQUIRE%";
            // 
            // m_gpLens
            // 
            this.m_gpLens.Controls.Add(this.m_lbLensApertureFStopValue);
            this.m_gpLens.Controls.Add(this.m_trackBarLensAperture);
            this.m_gpLens.Controls.Add(this.m_trackBarLensFocus);
            this.m_gpLens.Controls.Add(this.m_lbLensFocusPosition);
            this.m_gpLens.Controls.Add(this.m_lbLensApertureFStop);
            this.m_gpLens.Location = new System.Drawing.Point(0, 872);
            this.m_gpLens.Name = "m_gpLens";
            this.m_gpLens.Size = new System.Drawing.Size(350, 119);
            this.m_gpLens.TabIndex = 5;
            this.m_gpLens.Text = "%LENS%";
            this.m_gpLens.DoubleClick += new System.EventHandler(this.m_gpLens_DoubleClick);
            // 
            // m_lbLensApertureFStopValue
            // 
            this.m_lbLensApertureFStopValue.Location = new System.Drawing.Point(292, 78);
            this.m_lbLensApertureFStopValue.Name = "m_lbLensApertureFStopValue";
            this.m_lbLensApertureFStopValue.Size = new System.Drawing.Size(39, 13);
            this.m_lbLensApertureFStopValue.TabIndex = 9;
            this.m_lbLensApertureFStopValue.Text = "%APERTURE_FSTOP_VALUE%";
            // 
            // m_trackBarLensAperture
            // 
            this.m_trackBarLensAperture.EditValue = 49;
            this.m_trackBarLensAperture.Location = new System.Drawing.Point(177, 69);
            this.m_trackBarLensAperture.Name = "m_trackBarLensAperture";
            this.m_trackBarLensAperture.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.m_trackBarLensAperture.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_trackBarLensAperture.Properties.Maximum = 99;
            this.m_trackBarLensAperture.Properties.Minimum = 1;
            this.m_trackBarLensAperture.Properties.TickFrequency = 10;
            this.m_trackBarLensAperture.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.m_trackBarLensAperture.Size = new System.Drawing.Size(109, 45);
            this.m_trackBarLensAperture.TabIndex = 1;
            this.m_trackBarLensAperture.Value = 49;
            this.m_trackBarLensAperture.ValueChanged += new System.EventHandler(this.m_trackBarLensAperture_ValueChanged);
            // 
            // m_trackBarLensFocus
            // 
            this.m_trackBarLensFocus.EditValue = 49;
            this.m_trackBarLensFocus.Location = new System.Drawing.Point(177, 24);
            this.m_trackBarLensFocus.Name = "m_trackBarLensFocus";
            this.m_trackBarLensFocus.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.m_trackBarLensFocus.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_trackBarLensFocus.Properties.Maximum = 99;
            this.m_trackBarLensFocus.Properties.Minimum = 1;
            this.m_trackBarLensFocus.Properties.TickFrequency = 10;
            this.m_trackBarLensFocus.Size = new System.Drawing.Size(168, 45);
            this.m_trackBarLensFocus.TabIndex = 0;
            this.m_trackBarLensFocus.Value = 49;
            this.m_trackBarLensFocus.ValueChanged += new System.EventHandler(this.m_trackBarLensFocus_ValueChanged);
            // 
            // m_lbLensFocusPosition
            // 
            this.m_lbLensFocusPosition.AutoSize = true;
            this.m_lbLensFocusPosition.Location = new System.Drawing.Point(5, 31);
            this.m_lbLensFocusPosition.Name = "m_lbLensFocusPosition";
            this.m_lbLensFocusPosition.Size = new System.Drawing.Size(116, 13);
            this.m_lbLensFocusPosition.TabIndex = 2;
            this.m_lbLensFocusPosition.Text = "%FOCUS_POSITION%";
            // 
            // m_lbLensApertureFStop
            // 
            this.m_lbLensApertureFStop.AutoSize = true;
            this.m_lbLensApertureFStop.Location = new System.Drawing.Point(5, 78);
            this.m_lbLensApertureFStop.Name = "m_lbLensApertureFStop";
            this.m_lbLensApertureFStop.Size = new System.Drawing.Size(123, 13);
            this.m_lbLensApertureFStop.TabIndex = 1;
            this.m_lbLensApertureFStop.Text = "%APERTURE_FSTOP%";
            // 
            // m_gpSensorSensitivity
            // 
            this.m_gpSensorSensitivity.Controls.Add(this.m_lbMultiSlopeTripleThreshold);
            this.m_gpSensorSensitivity.Controls.Add(this.m_trackBarMultiSlopeTripleThreshold);
            this.m_gpSensorSensitivity.Controls.Add(this.m_lbMultiSlopeDoubleThreshold);
            this.m_gpSensorSensitivity.Controls.Add(this.m_trackBarMultiSlopeDoubleThreshold);
            this.m_gpSensorSensitivity.Controls.Add(this.m_cbMultiSlopeMode);
            this.m_gpSensorSensitivity.Controls.Add(this.m_lbMultiSlopeMode);
            this.m_gpSensorSensitivity.Controls.Add(this.m_cbGain);
            this.m_gpSensorSensitivity.Controls.Add(this.m_lbGain);
            this.m_gpSensorSensitivity.Location = new System.Drawing.Point(0, 295);
            this.m_gpSensorSensitivity.Name = "m_gpSensorSensitivity";
            this.m_gpSensorSensitivity.Size = new System.Drawing.Size(350, 169);
            this.m_gpSensorSensitivity.TabIndex = 6;
            this.m_gpSensorSensitivity.Text = "%SENSOR_SENSITVITY%";
            this.m_gpSensorSensitivity.DoubleClick += new System.EventHandler(this.m_gpSensorSensitivity_DoubleClick);
            // 
            // m_lbMultiSlopeTripleThreshold
            // 
            this.m_lbMultiSlopeTripleThreshold.AutoSize = true;
            this.m_lbMultiSlopeTripleThreshold.Location = new System.Drawing.Point(5, 124);
            this.m_lbMultiSlopeTripleThreshold.Name = "m_lbMultiSlopeTripleThreshold";
            this.m_lbMultiSlopeTripleThreshold.Size = new System.Drawing.Size(134, 13);
            this.m_lbMultiSlopeTripleThreshold.TabIndex = 24;
            this.m_lbMultiSlopeTripleThreshold.Text = "%TRIPLE_THRESHOLD%";
            // 
            // m_trackBarMultiSlopeTripleThreshold
            // 
            this.m_trackBarMultiSlopeTripleThreshold.EditValue = 49;
            this.m_trackBarMultiSlopeTripleThreshold.Location = new System.Drawing.Point(174, 121);
            this.m_trackBarMultiSlopeTripleThreshold.Name = "m_trackBarMultiSlopeTripleThreshold";
            this.m_trackBarMultiSlopeTripleThreshold.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.m_trackBarMultiSlopeTripleThreshold.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_trackBarMultiSlopeTripleThreshold.Properties.Maximum = 100;
            this.m_trackBarMultiSlopeTripleThreshold.Properties.ShowValueToolTip = true;
            this.m_trackBarMultiSlopeTripleThreshold.Properties.TickFrequency = 10;
            this.m_trackBarMultiSlopeTripleThreshold.Properties.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.m_trackBarMultiSlopeTripleThreshold_Properties_BeforeShowValueToolTip);
            this.m_trackBarMultiSlopeTripleThreshold.Size = new System.Drawing.Size(171, 45);
            this.m_trackBarMultiSlopeTripleThreshold.TabIndex = 3;
            this.m_trackBarMultiSlopeTripleThreshold.Value = 49;
            this.m_trackBarMultiSlopeTripleThreshold.ValueChanged += new System.EventHandler(this.m_trackBarMultiSlopeTripleThreshold_ValueChanged);
            // 
            // m_lbMultiSlopeDoubleThreshold
            // 
            this.m_lbMultiSlopeDoubleThreshold.AutoSize = true;
            this.m_lbMultiSlopeDoubleThreshold.Location = new System.Drawing.Point(5, 84);
            this.m_lbMultiSlopeDoubleThreshold.Name = "m_lbMultiSlopeDoubleThreshold";
            this.m_lbMultiSlopeDoubleThreshold.Size = new System.Drawing.Size(140, 13);
            this.m_lbMultiSlopeDoubleThreshold.TabIndex = 22;
            this.m_lbMultiSlopeDoubleThreshold.Text = "%DOUBLE_THRESHOLD%";
            // 
            // m_trackBarMultiSlopeDoubleThreshold
            // 
            this.m_trackBarMultiSlopeDoubleThreshold.EditValue = 49;
            this.m_trackBarMultiSlopeDoubleThreshold.Location = new System.Drawing.Point(174, 81);
            this.m_trackBarMultiSlopeDoubleThreshold.Name = "m_trackBarMultiSlopeDoubleThreshold";
            this.m_trackBarMultiSlopeDoubleThreshold.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.m_trackBarMultiSlopeDoubleThreshold.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_trackBarMultiSlopeDoubleThreshold.Properties.Maximum = 100;
            this.m_trackBarMultiSlopeDoubleThreshold.Properties.ShowValueToolTip = true;
            this.m_trackBarMultiSlopeDoubleThreshold.Properties.TickFrequency = 10;
            this.m_trackBarMultiSlopeDoubleThreshold.Properties.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.m_trackBarMultiSlopeDoubleThreshold_Properties_BeforeShowValueToolTip);
            this.m_trackBarMultiSlopeDoubleThreshold.Size = new System.Drawing.Size(171, 45);
            this.m_trackBarMultiSlopeDoubleThreshold.TabIndex = 2;
            this.m_trackBarMultiSlopeDoubleThreshold.Value = 49;
            this.m_trackBarMultiSlopeDoubleThreshold.ValueChanged += new System.EventHandler(this.m_trackBarMultiSlopeDoubleThreshold_ValueChanged);
            // 
            // m_cbMultiSlopeMode
            // 
            this.m_cbMultiSlopeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbMultiSlopeMode.FormattingEnabled = true;
            this.m_cbMultiSlopeMode.Location = new System.Drawing.Point(174, 54);
            this.m_cbMultiSlopeMode.Name = "m_cbMultiSlopeMode";
            this.m_cbMultiSlopeMode.Size = new System.Drawing.Size(171, 21);
            this.m_cbMultiSlopeMode.TabIndex = 1;
            this.m_cbMultiSlopeMode.SelectedIndexChanged += new System.EventHandler(this.m_cbMultiSlopeMode_SelectedIndexChanged);
            // 
            // m_lbMultiSlopeMode
            // 
            this.m_lbMultiSlopeMode.AutoSize = true;
            this.m_lbMultiSlopeMode.Location = new System.Drawing.Point(5, 57);
            this.m_lbMultiSlopeMode.Name = "m_lbMultiSlopeMode";
            this.m_lbMultiSlopeMode.Size = new System.Drawing.Size(135, 13);
            this.m_lbMultiSlopeMode.TabIndex = 19;
            this.m_lbMultiSlopeMode.Text = "%MULTI_SLOPE_MODE%";
            // 
            // m_cbGain
            // 
            this.m_cbGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbGain.FormattingEnabled = true;
            this.m_cbGain.Location = new System.Drawing.Point(174, 27);
            this.m_cbGain.Name = "m_cbGain";
            this.m_cbGain.Size = new System.Drawing.Size(171, 21);
            this.m_cbGain.TabIndex = 0;
            this.m_cbGain.SelectedIndexChanged += new System.EventHandler(this.m_cbGain_SelectedIndexChanged);
            // 
            // m_lbGain
            // 
            this.m_lbGain.AutoSize = true;
            this.m_lbGain.Location = new System.Drawing.Point(5, 30);
            this.m_lbGain.Name = "m_lbGain";
            this.m_lbGain.Size = new System.Drawing.Size(49, 13);
            this.m_lbGain.TabIndex = 18;
            this.m_lbGain.Text = "%GAIN%";
            // 
            // m_imgcolProperies
            // 
            this.m_imgcolProperies.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("m_imgcolProperies.ImageStream")));
            this.m_imgcolProperies.Images.SetKeyName(0, "icoPropertiesShown.png");
            this.m_imgcolProperies.Images.SetKeyName(1, "icoPropertiesHide.png");
            // 
            // m_threadSetLens
            // 
            this.m_threadSetLens.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_threadSetLens_DoWork);
            this.m_threadSetLens.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_threadSetLens_RunWorkerCompleted);
            // 
            // m_gpSSD
            // 
            this.m_gpSSD.Controls.Add(this.m_lbDescriptionSSD);
            this.m_gpSSD.Controls.Add(this.m_tbDescriptionSSD);
            this.m_gpSSD.Controls.Add(this.m_trackBarSequencesSSD);
            this.m_gpSSD.Controls.Add(this.m_tbSequencesSSD);
            this.m_gpSSD.Controls.Add(this.m_cbBackupModeSSD);
            this.m_gpSSD.Controls.Add(this.m_lbNumberOfSequencesSSD);
            this.m_gpSSD.Controls.Add(this.m_lbBackupModeSSD);
            this.m_gpSSD.Location = new System.Drawing.Point(0, 997);
            this.m_gpSSD.Name = "m_gpSSD";
            this.m_gpSSD.Size = new System.Drawing.Size(350, 162);
            this.m_gpSSD.TabIndex = 7;
            this.m_gpSSD.Text = "%SSD%";
            this.m_gpSSD.DoubleClick += new System.EventHandler(this.m_gpSSD_DoubleClick);
            // 
            // m_lbDescriptionSSD
            // 
            this.m_lbDescriptionSSD.AutoSize = true;
            this.m_lbDescriptionSSD.Location = new System.Drawing.Point(12, 109);
            this.m_lbDescriptionSSD.Name = "m_lbDescriptionSSD";
            this.m_lbDescriptionSSD.Size = new System.Drawing.Size(117, 13);
            this.m_lbDescriptionSSD.TabIndex = 9;
            this.m_lbDescriptionSSD.Text = "%SEQUENCES_SSD%";
            // 
            // m_tbDescriptionSSD
            // 
            this.m_tbDescriptionSSD.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_tbDescriptionSSD.Location = new System.Drawing.Point(177, 106);
            this.m_tbDescriptionSSD.MaxLength = 128;
            this.m_tbDescriptionSSD.Multiline = true;
            this.m_tbDescriptionSSD.Name = "m_tbDescriptionSSD";
            this.m_tbDescriptionSSD.Size = new System.Drawing.Size(168, 51);
            this.m_tbDescriptionSSD.TabIndex = 8;
            this.m_tbDescriptionSSD.Leave += new System.EventHandler(this.m_tbDescriptionSSD_Leave);
            // 
            // m_trackBarSequencesSSD
            // 
            this.m_trackBarSequencesSSD.EditValue = 20;
            this.m_trackBarSequencesSSD.Location = new System.Drawing.Point(177, 55);
            this.m_trackBarSequencesSSD.Name = "m_trackBarSequencesSSD";
            this.m_trackBarSequencesSSD.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.m_trackBarSequencesSSD.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.m_trackBarSequencesSSD.Properties.Maximum = 20;
            this.m_trackBarSequencesSSD.Properties.Minimum = 2;
            this.m_trackBarSequencesSSD.Properties.TickFrequency = 10;
            this.m_trackBarSequencesSSD.Size = new System.Drawing.Size(112, 45);
            this.m_trackBarSequencesSSD.TabIndex = 7;
            this.m_trackBarSequencesSSD.Value = 20;
            this.m_trackBarSequencesSSD.EditValueChanged += new System.EventHandler(this.m_trackBarSequencesSSD_EditValueChanged);
            // 
            // m_tbSequencesSSD
            // 
            this.m_tbSequencesSSD.Location = new System.Drawing.Point(295, 55);
            this.m_tbSequencesSSD.Name = "m_tbSequencesSSD";
            this.m_tbSequencesSSD.Size = new System.Drawing.Size(36, 20);
            this.m_tbSequencesSSD.TabIndex = 6;
            this.m_tbSequencesSSD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbSequencesSSD_KeyDown);
            this.m_tbSequencesSSD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbSequencesSSD_KeyPress);
            this.m_tbSequencesSSD.Leave += new System.EventHandler(this.m_tbSequencesSSD_Leave);
            // 
            // m_cbBackupModeSSD
            // 
            this.m_cbBackupModeSSD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbBackupModeSSD.FormattingEnabled = true;
            this.m_cbBackupModeSSD.Location = new System.Drawing.Point(177, 28);
            this.m_cbBackupModeSSD.Name = "m_cbBackupModeSSD";
            this.m_cbBackupModeSSD.Size = new System.Drawing.Size(168, 21);
            this.m_cbBackupModeSSD.TabIndex = 5;
            this.m_cbBackupModeSSD.SelectedIndexChanged += new System.EventHandler(this.m_cbBackupModeSSD_SelectedIndexChanged);
            // 
            // m_lbNumberOfSequencesSSD
            // 
            this.m_lbNumberOfSequencesSSD.AutoSize = true;
            this.m_lbNumberOfSequencesSSD.Location = new System.Drawing.Point(12, 58);
            this.m_lbNumberOfSequencesSSD.Name = "m_lbNumberOfSequencesSSD";
            this.m_lbNumberOfSequencesSSD.Size = new System.Drawing.Size(117, 13);
            this.m_lbNumberOfSequencesSSD.TabIndex = 1;
            this.m_lbNumberOfSequencesSSD.Text = "%SEQUENCES_SSD%";
            // 
            // m_lbBackupModeSSD
            // 
            this.m_lbBackupModeSSD.AutoSize = true;
            this.m_lbBackupModeSSD.Location = new System.Drawing.Point(12, 31);
            this.m_lbBackupModeSSD.Name = "m_lbBackupModeSSD";
            this.m_lbBackupModeSSD.Size = new System.Drawing.Size(126, 13);
            this.m_lbBackupModeSSD.TabIndex = 0;
            this.m_lbBackupModeSSD.Text = "%BACKUPMODE_SSD%";
            // 
            // ui_camera_setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(419, 1092);
            this.Controls.Add(this.m_gpSSD);
            this.Controls.Add(this.m_gpSensorSensitivity);
            this.Controls.Add(this.m_gpLens);
            this.Controls.Add(this.m_gpRecording);
            this.Controls.Add(this.m_gpTrigger);
            this.Controls.Add(this.m_gpImageFormat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ui_camera_setup";
            this.Text = "Camera Setup";
            ((System.ComponentModel.ISupportInitialize)(this.m_gpImageFormat)).EndInit();
            this.m_gpImageFormat.ResumeLayout(false);
            this.m_gpImageFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpTrigger)).EndInit();
            this.m_gpTrigger.ResumeLayout(false);
            this.m_gpTrigger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctrlImageROISensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpRecording)).EndInit();
            this.m_gpRecording.ResumeLayout(false);
            this.m_gpRecording.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctrlNumberOfSegments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctrlRecordingIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarTriggerPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarTriggerPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpLens)).EndInit();
            this.m_gpLens.ResumeLayout(false);
            this.m_gpLens.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarLensAperture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarLensAperture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarLensFocus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarLensFocus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpSensorSensitivity)).EndInit();
            this.m_gpSensorSensitivity.ResumeLayout(false);
            this.m_gpSensorSensitivity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarMultiSlopeTripleThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarMultiSlopeTripleThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarMultiSlopeDoubleThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarMultiSlopeDoubleThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imgcolProperies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gpSSD)).EndInit();
            this.m_gpSSD.ResumeLayout(false);
            this.m_gpSSD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarSequencesSSD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trackBarSequencesSSD)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Ignored while the trigger section is set by software or when nothing is selected. The
        /// new sync mode is raised first, and the follow-up work depends on whether master mode was
        /// chosen.
        /// </summary>
        private void m_cbSynchronization_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_trigger_setup_changed_by_software)
            {
                Velsalor.DotNet.WinForm.ComboBoxItem item = (Velsalor.DotNet.WinForm.ComboBoxItem)(m_cbSynchronization.SelectedItem);
                if (item != null)
                {
                    raise_SynchronizationModeChanged(this, (Velsalor.Device.Camera.SyncMode)(item.Value()));

                    Cursor = Cursors.WaitCursor;
                    // In master mode the frame rate from the text box is raised again and the
                    // exposure is sent again before the standard and recording sections are
                    // refreshed. Convert.ToInt32 throws on empty or non-numeric text, so the box
                    // must hold digits.
                    if (item.Value() == (int)(Velsalor.Device.Camera.SyncMode.SYNC_MODE_MASTER))
                    {
                        raise_FrameRateChanged(this, System.Convert.ToInt32(m_tbFrameRate.Text));
                        SetExposure();
                        ActualizeStandard();
                        ActualizeRecording(true);
                    }
                    else
                    {
                        // For any non-master mode only the standard section is refreshed.
                        ActualizeStandard();
                        // do not touch recording section
                    }
                    Cursor = Cursors.Default;

                }
            }
        }

        /// <summary>
        /// A click on the spin buttons changes Value, so the new value is sent here. KeyUp below
        /// covers typed values and arrow keys.
        /// </summary>
        private void m_ctrlImageROISensitivity_Click(object sender, EventArgs e)
        {
            decimal d = m_ctrlImageROISensitivity.Value;
            // Convert.ToInt32 rounds a decimal to the nearest whole number. The control has no
            // decimal places, so its value is already whole.
            SetROISensitivity(System.Convert.ToInt32(d));
        }

        private void m_ctrlImageROISensitivity_KeyUp(object sender, KeyEventArgs e)
        {
            decimal d = m_ctrlImageROISensitivity.Value;
            SetROISensitivity(System.Convert.ToInt32(d));
        }

        /// <summary>
        /// The editors are disabled while the new mode is sent and enabled again afterwards. Then
        /// the sensor section is refreshed with false.
        /// </summary>
        private void m_cbMultiSlopeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_sensor_sensitivity_setup_changed_by_software)
            {
                EnableForm(false);
                SetMultiSlope();
                EnableForm(true);
                ActualizeSensorSensitivity(false);
            }
        }

        /// <summary>
        /// Each track bar move sends the mode and both thresholds again, not just the changed one.
        /// </summary>
        private void m_trackBarMultiSlopeDoubleThreshold_ValueChanged(object sender, EventArgs e)
        {
            if (!m_sensor_sensitivity_setup_changed_by_software)
            {
                SetMultiSlope();
                ActualizeSensorSensitivity(false);
            }
        }

        private void m_trackBarMultiSlopeTripleThreshold_ValueChanged(object sender, EventArgs e)
        {
            if (!m_sensor_sensitivity_setup_changed_by_software)
            {
                SetMultiSlope();
                ActualizeSensorSensitivity(false);
            }
        }

        /// <summary>
        /// Parses both size text boxes, raises the resolution and refreshes the standard, recording
        /// and SSD sections, because frame limits can depend on image size. The Set button stays
        /// disabled until the next key edit enables it again.
        /// </summary>
        private void m_btnSetSize_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            int res_x = Convert.ToInt32(m_tbImageWidth.Text);
            int res_y = Convert.ToInt32(m_tbImageHeight.Text);
            raise_ResoultionChanged(this, res_x, res_y);
            ActualizeStandard();
            ActualizeRecording(true);
            ActualizeSSD();
            m_btnSetSize.Enabled = false;
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Raises the typed frame rate and refreshes the standard and recording sections. The SSD
        /// section is not refreshed on this path.
        /// </summary>
        private void m_btnSetFramerate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            raise_FrameRateChanged(this, System.Convert.ToInt32(m_tbFrameRate.Text));
            ActualizeStandard();
            ActualizeRecording(true);
            m_btnSetFramerate.Enabled = false;
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Only the standard section is refreshed after the exposure is sent.
        /// </summary>
        private void m_btnSetExposureTime_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SetExposure();
            ActualizeStandard();
            m_btnSetExposureTime.Enabled = false;
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Raises the frame count, then fits the trigger position to it before refreshing the
        /// recording and SSD sections.
        /// </summary>
        private void m_btnSetFramesToAcquire_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            int numframes = Convert.ToInt32(m_tbFramesToAcquire.Text);
            raise_FrameToAcquireChanged(this, numframes);
            InitializeTriggerPosition();
            ActualizeRecording(false);
            ActualizeSSD();
            m_btnSetFramesToAcquire.Enabled = false;
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Each double-click flips the group between collapsed and expanded and lays out all groups
        /// again, so the ones below move up or down.
        /// </summary>
        private void m_gpImageFormat_DoubleClick(object sender, EventArgs e)
        {
            m_minimize_image_format = !m_minimize_image_format;
            ReposControls();
        }

        private void m_gpRecording_DoubleClick(object sender, EventArgs e)
        {
            m_minimize_recording = !m_minimize_recording;
            ReposControls();
        }

        private void m_gpTrigger_DoubleClick(object sender, EventArgs e)
        {
            m_minimize_trigger = !m_minimize_trigger;
            ReposControls();
        }

        /// <summary>
        /// Delete produces no KeyPress character, so it is caught here to mark the size as edited.
        /// </summary>
        private void m_tbImageHeight_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                m_btnSetSize.Enabled = true;
            }
        }

        /// <summary>
        /// Enter triggers the Set button. PerformClick does nothing while the button is still
        /// disabled, so Enter with no prior edit has no effect. Any other non-digit key except
        /// backspace is swallowed, and an accepted key enables the button.
        /// </summary>
        private void m_tbImageHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (IsEnter(e.KeyChar))
            {
                m_btnSetSize.PerformClick();
            }
            else
            {
                if (!IsNumber(e.KeyChar))
                {
                    e.Handled = true;
                }
                else
                {
                    m_btnSetSize.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Delete has no KeyPress character, so this marks the width as edited.
        /// </summary>
        private void m_tbImageWidth_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                m_btnSetSize.Enabled = true;
            }
        }

        /// <summary>
        /// Same filter as the height box: Enter applies, digits and backspace are accepted and
        /// enable Set, and other characters are dropped.
        /// </summary>
        private void m_tbImageWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (IsEnter(e.KeyChar))
            {
                m_btnSetSize.PerformClick();
            }
            else
            {
                if (!IsNumber(e.KeyChar))
                {
                    e.Handled = true;
                }
                else
                {
                    m_btnSetSize.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Delete has no KeyPress character, so this marks the frame rate as edited.
        /// </summary>
        private void m_tbFrameRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                m_btnSetFramerate.Enabled = true;
            }
        }

        /// <summary>
        /// Enter applies the frame rate; only digits and backspace reach the box, so decimal points
        /// and minus signs cannot be typed.
        /// </summary>
        private void m_tbFrameRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (IsEnter(e.KeyChar))
            {
                m_btnSetFramerate.PerformClick();
            }
            else
            {
                if (!IsNumber(e.KeyChar))
                {
                    e.Handled = true;
                }
                else
                {
                    m_btnSetFramerate.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Delete has no KeyPress character, so this marks the exposure as edited.
        /// </summary>
        private void m_tbExposureTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                m_btnSetExposureTime.Enabled = true;
            }
        }

        /// <summary>
        /// Enter applies the exposure; digits and backspace are accepted and enable the Set button.
        /// </summary>
        private void m_tbExposureTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (IsEnter(e.KeyChar))
            {
                m_btnSetExposureTime.PerformClick();
            }
            else
            {
                if (!IsNumber(e.KeyChar))
                {
                    e.Handled = true;
                }
                else
                {
                    m_btnSetExposureTime.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Delete has no KeyPress character, so this marks the frame count as edited.
        /// </summary>
        private void m_tbFramesToAcquire_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                m_btnSetFramesToAcquire.Enabled = true;
            }
        }

        /// <summary>
        /// Enter applies the frame count; digits and backspace are accepted and enable the Set
        /// button.
        /// </summary>
        private void m_tbFramesToAcquire_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (IsEnter(e.KeyChar))
            {
                m_btnSetFramesToAcquire.PerformClick();
            }
            else
            {
                if (!IsNumber(e.KeyChar))
                {
                    e.Handled = true;
                }
                else
                {
                    m_btnSetFramesToAcquire.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Toggles the lens group between collapsed and expanded and restacks all groups.
        /// </summary>
        private void m_gpLens_DoubleClick(object sender, EventArgs e)
        {
            m_minimize_lens = !m_minimize_lens;
            ReposControls();
        }

        /// <summary>
        /// Starts the lens worker only when the move came from the user, a camera is present and
        /// the worker is idle. A move made while the worker is busy starts no new run.
        /// </summary>
        private void m_trackBarLensAperture_ValueChanged(object sender, EventArgs e)
        {
            if (!m_lens_aperture_position_changed_by_software)
            {
                unsafe
                {
                    if (m_camera != null)
                    {
                        if (!m_threadSetLens.IsBusy)
                        {
                            m_threadSetLens.RunWorkerAsync();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the sensor-sensitivity group and restacks all groups.
        /// </summary>
        private void m_gpSensorSensitivity_DoubleClick(object sender, EventArgs e)
        {
            m_minimize_sensor_sensitivity = !m_minimize_sensor_sensitivity;
            ReposControls();
        }

        /// <summary>
        /// Shows the raw track bar value as a percentage, for example "49 %", not the scaled value
        /// SetMultiSlope sends.
        /// </summary>
        private void m_trackBarMultiSlopeDoubleThreshold_Properties_BeforeShowValueToolTip(object sender, DevExpress.XtraEditors.TrackBarValueToolTipEventArgs e)
        {
            e.ShowArgs.ToolTip = String.Format("{0} %", m_trackBarMultiSlopeDoubleThreshold.Value);
        }

        /// <summary>
        /// Same tooltip format for the triple threshold.
        /// </summary>
        private void m_trackBarMultiSlopeTripleThreshold_Properties_BeforeShowValueToolTip(object sender, DevExpress.XtraEditors.TrackBarValueToolTipEventArgs e)
        {
            e.ShowArgs.ToolTip = String.Format("{0} %", m_trackBarMultiSlopeTripleThreshold.Value);
        }

        /// <summary>
        /// A BackgroundWorker started on the UI thread raises this on that thread, so ActualizeLens
        /// can touch controls directly.
        /// </summary>
        private void m_threadSetLens_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ActualizeLens();
        }

        /// <summary>
        /// Toggles the SSD group and restacks all groups.
        /// </summary>
        private void m_gpSSD_DoubleClick(object sender, EventArgs e)
        {
            m_minimize_ssd = !m_minimize_ssd;
            ReposControls();
        }

        /// <summary>
        /// Only digit characters pass. Backspace is swallowed too, so digits can be removed only
        /// with Delete or by selecting and typing over them.
        /// </summary>
        private void m_tbTriggerPosition_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void m_tbTriggerPosition_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return and Keys.Enter have the same value, so either test matches the Enter
            // key. An empty box makes Convert.ToInt32 throw.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                SetTriggerPosition(System.Convert.ToInt32(m_tbTriggerPosition.Text));
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Keeps the text box in step with the track bar, which the designer limits to 2-20, and
        /// sends the new count.
        /// </summary>
        private void m_trackBarSequencesSSD_EditValueChanged(object sender, EventArgs e)
        {
            int value = m_trackBarSequencesSSD.Value;
            m_tbSequencesSSD.Text = System.Convert.ToString(value);
            SetSSDSequences(m_trackBarSequencesSSD.Value);
        }

        /// <summary>
        /// Enter sends the typed count. The track bar is not moved here.
        /// </summary>
        private void m_tbSequencesSSD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                SetSSDSequences(System.Convert.ToInt32(m_tbSequencesSSD.Text));
            }
            else
            {
                e.Handled = false;
            }

        }

        /// <summary>
        /// Digits only. As in the trigger-position box, backspace is swallowed too.
        /// </summary>
        private void m_tbSequencesSSD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Raised every time focus leaves the box, whether or not the text changed.
        /// </summary>
        private void m_tbDescriptionSSD_Leave(object sender, EventArgs e)
        {
            raise_SequenceDescriptionChanged(this, m_tbDescriptionSSD.Text);
        }

        /// <summary>
        /// The wait cursor is set before the flag check, so it is reset to Arrow on both paths. A
        /// selection index of -1, as when the list is cleared, is ignored.
        /// </summary>
        private void m_cbSizeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (!m_imageformat_setup_changed_by_software)
            {
                if (m_cbSizeList.SelectedIndex >= 0)
                {
                    Velsalor.DotNet.WinForm.ComboBoxPtrItem item = (Velsalor.DotNet.WinForm.ComboBoxPtrItem)m_cbSizeList.SelectedItem;
                    // The item's pointer is cast to SensorResolution, so the list must be filled
                    // with ComboBoxPtrItem entries holding that type.
                    Velsalor.Device.Camera.SensorResolution res = (Velsalor.Device.Camera.SensorResolution)item.Pointer();
                    raise_ResoultionChanged(this, res.x, res.y);

                    // Refreshes the same three sections as the size Set button, since a new
                    // resolution can change frame and recording limits.
                    ActualizeStandard();
                    ActualizeRecording(true);
                    ActualizeSSD();
                }
            }
            Cursor = Cursors.Arrow;
        }

        #endregion
    }
}
