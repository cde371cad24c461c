using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Velsalor.Resource;

namespace Velsalor
{
    /// <summary>
    /// The drive tab's constructor and the members its other halves call: the sequence loaded for
    /// preview, the real frame rate, the export of sequences to video files.
    /// </summary>
    public partial class ui_external_ssd
    {
        private bool m_image_processing_hooked;

        #region Constructor
        /// <summary>
        /// The tab of an SSD drive: the drive's sequences listed, the first one loaded for
        /// preview. cam_system gives the open project that sequences are saved to and the FPN
        /// correction data.
        /// </summary>
        unsafe public ui_external_ssd(CamSystem* cam_system, Drive.SSDBase drive, Application.Logging logger)
        {
            m_camSystem = cam_system;
            m_drive = drive;
            m_logger = logger;
            m_current_sequence_header = new Drive.SequenceHeader();
            m_processing_parameter = new Project.ProcessingParameter();
            m_thumbnails = new List<Imaging.RawImageData>();
            m_image = null;
            m_current_sequence = -1;
            m_playback_is_stopped = true;
            m_playback_stop = true;
            m_playback_speed = 1.0;
            // Correction is on by default; it is applied only where the camera's FPN data exists.
            m_correct_fpn = true;

            bool initCompleted = false;
            try
            {
                InitializeComponent();
                InitializeProcessingParameter();
                InitializeControls();
                LoadUIHistogram();
                ShowPanelRight(false);
                if (m_drive != null)
                {
                    InitializeSequenceList();
                    if (m_sequences > 0)
                    {
                        m_lbSequences.SelectedIndex = 0;
                        SelectSequence(0);
                    }
                }
                UpdateControls();
                OnInitializationDone(this);
                initCompleted = true;
            }
            finally
            {
                if (!initCompleted)
                {
                    Dispose();
                }
            }
        }
        #endregion

        #region Utility
        /// <summary>
        /// Waits msec milliseconds while the form keeps handling its messages
        /// (Module1.SleepWithEvents).
        /// </summary>
        private static void Delay(int msec)
        {
            global::Module1.SleepWithEvents(msec);
        }

        /// <summary>
        /// The header keeps the real frame rate as the bit pattern of an IEEE 754 double; 0 or a
        /// pattern that is no finite positive number gives 0.
        /// </summary>
        private static double ConvertFrameRateRealHexToDouble(ulong real_fps_hex)
        {
            double value = BitConverter.Int64BitsToDouble((long)real_fps_hex);
            if (double.IsNaN(value) || double.IsInfinity(value) || value <= 0.0)
            {
                return 0.0;
            }
            return value;
        }

        /// <summary>
        /// Asks a running playback to end and waits for it, at most 10 s, as the callers in the
        /// other half do before they use the drive.
        /// </summary>
        private void StopPlayback()
        {
            m_playback_stop = true;
            int tick = Environment.TickCount;
            while (m_playback_is_stopped == false && (Environment.TickCount - tick) < 10000)
            {
                Delay(20);
            }
        }
        #endregion

        #region Sequence
        /// <summary>
        /// Loads sequence sequence_no (0-based) of the drive for preview: its header and details,
        /// the markers over all of its frames, the FPN correction data of its camera, an image of
        /// its size and a new view, which then shows the first frame.
        /// </summary>
        unsafe private void SelectSequence(long sequence_no)
        {
            if (m_drive == null || sequence_no < 0 || sequence_no >= m_sequences)
            {
                return;
            }
            StopPlayback();
            if (m_drive.SetCurrentSeq((ulong)sequence_no) != 0 || m_drive.GetSequenceHeader((ulong)sequence_no, m_current_sequence_header) != 0)
            {
                LogMessageError("Read header of sequence " + (sequence_no + 1) + ".");
                return;
            }
            m_current_sequence = sequence_no;

            ulong frames = m_current_sequence_header.frames;
            m_sequence_first_image = 0;
            m_sequence_last_image = (frames > 0) ? frames - 1 : 0;
            m_sequence_set_in = m_sequence_first_image;
            m_sequence_set_out = m_sequence_last_image;
            m_sequence_current_image = 0;

            LoadFPNCorrectionData();

            Package.Free(m_image);
            m_image = NativeImage.Create(m_current_sequence_header.resolution_x, m_current_sequence_header.resolution_y, m_current_sequence_header.color_mode != 0, m_current_sequence_header.bayer_format);
            ReadTimestamps();
            CreateImageView();

            SequenceDetails(m_current_sequence_header, sequence_no);
            LoadUIImageProcessing();
            HookImageProcessing();
            ShowImage(0);
        }

        /// <summary>
        /// Makes the display pixels of the raw pixels just read and gives the image the
        /// processing values: the view processes an image that belongs to no footage by the
        /// values the image holds.
        /// </summary>
        unsafe private void PrepareImage()
        {
            NativeImage.Demosaic(m_image);
            NativeImage.Process(m_image, m_processing_parameter);
        }

        /// <summary>
        /// After each change in the processing panel (whose handlers store the value and redraw)
        /// the image takes the new values and is drawn again with them.
        /// </summary>
        private void HookImageProcessing()
        {
            if (m_uiImageProcessing == null || m_image_processing_hooked)
            {
                return;
            }
            m_image_processing_hooked = true;
            m_uiImageProcessing.BrightnessChanged += delegate { OnImageProcessingChanged(); };
            m_uiImageProcessing.BrightnessRedChanged += delegate { OnImageProcessingChanged(); };
            m_uiImageProcessing.BrightnessGreenChanged += delegate { OnImageProcessingChanged(); };
            m_uiImageProcessing.BrightnessBlueChanged += delegate { OnImageProcessingChanged(); };
            m_uiImageProcessing.HUEChanged += delegate { OnImageProcessingChanged(); };
            m_uiImageProcessing.SaturationChanged += delegate { OnImageProcessingChanged(); };
            m_uiImageProcessing.GammaChanged += delegate { OnImageProcessingChanged(); };
            m_uiImageProcessing.ContrastChanged += delegate { OnImageProcessingChanged(); };
            m_uiImageProcessing.FalseColorChanged += delegate { OnImageProcessingChanged(); };
            m_uiImageProcessing.EdgeDetectionChanged += delegate { OnImageProcessingChanged(); };
        }

        /// <summary>
        /// While playback runs, the next frame read takes the new values.
        /// </summary>
        unsafe private void OnImageProcessingChanged()
        {
            if (m_uiImageView != null && m_image != null && m_playback_is_stopped)
            {
                m_uiImageView.LockImageCreation();
                NativeImage.Process(m_image, m_processing_parameter);
                m_uiImageView.UnlockImageCreation();
                m_uiImageView.Actualize();
            }
        }

        /// <summary>
        /// The time marker of the trigger frame is the reference of the times shown; the step
        /// between two frames moves the time on while playback shows a frame more than once.
        /// </summary>
        unsafe private void ReadTimestamps()
        {
            ulong time_first = 0;
            ulong time_second = 0;
            byte* buffer = global::Module1.GetRawData(m_image);
            m_timestamp_reference = 0;
            if (m_drive.GetFrame((ulong)m_current_sequence_header.trigger_position, ref m_timestamp_reference, buffer) != 0)
            {
                m_timestamp_reference = 0;
            }
            if (m_current_sequence_header.frames > 1 && m_drive.GetFrame(0, ref time_first, buffer) == 0 && m_drive.GetFrame(1, ref time_second, buffer) == 0 && time_second > time_first)
            {
                m_timestamp_difference = time_second - time_first;
            }
            else
            {
                m_timestamp_difference = (m_current_sequence_header.fps > 0) ? 1000000UL / m_current_sequence_header.fps : 0;
            }
        }

        /// <summary>
        /// Reads the FPN correction data of the sequence's camera when the camera system has them:
        /// the sequence's window is taken from the middle of the full-size data, as FootagesSave
        /// does, and the button for the correction is enabled only then.
        /// </summary>
        unsafe private void LoadFPNCorrectionData()
        {
            m_correct_fpn_possible = false;
            m_fpn_correction_data = null;
            m_fpn_correction_data_cropped = null;
            m_current_camera_serial_number = m_current_sequence_header.serial_number_camera;
            if (m_camSystem != null && !String.IsNullOrEmpty(m_current_camera_serial_number) && Camsystem.IsFPNDataAvailable(m_camSystem, m_current_camera_serial_number))
            {
                if (Camsystem.LoadFPNData(m_camSystem, m_current_camera_serial_number, ref m_fpn_correction_data, ref m_fpn_data_res_x, ref m_fpn_data_res_y))
                {
                    m_current_sequence_header.offset_x = m_fpn_data_res_x / 2 - m_current_sequence_header.resolution_x / 2;
                    m_current_sequence_header.offset_y = m_fpn_data_res_y / 2 - m_current_sequence_header.resolution_y / 2;
                    Imaging.Manipulation.Average(m_fpn_correction_data, ref m_fpn_correction_data_average);
                    InitializeCroppedFPNCorrectionData();
                    m_correct_fpn_possible = true;
                }
            }
            m_rbtnCorrectionFPNEnable.Enabled = m_correct_fpn_possible;
        }

        /// <summary>
        /// A new view for the loaded sequence, filling the space between the panels, with its
        /// navigator over the sequence's frames, mirrored and turned as the view it replaces.
        /// </summary>
        private void CreateImageView()
        {
            bool mirror_horizontal = GetMirrorHorizontal();
            bool mirror_vertical = GetMirrorVertical();
            double rotation = GetRotationAngle();
            if (m_uiImageView != null)
            {
                Controls.Remove(m_uiImageView);
                m_uiImageView.Dispose();
                m_uiImageView = null;
            }
            ui_image_view view = new ui_image_view(null, (long)m_current_sequence_header.frames, m_current_sequence_header.trigger_position);
            view.MirrorHorizontal(mirror_horizontal);
            view.MirrorVertical(mirror_vertical);
            view.Rotation(rotation);
            view.Dock = DockStyle.Fill;
            view.SetInChanged += OnSetInChanged;
            view.SetOutChanged += OnSetOutChanged;
            view.SelectImage += OnSelectImage;
            view.RightMouseButtonClick += OnRightMouseButtonClick;
            view.MiddleMouseButtonZoomFit += OnMiddleMouseButtonZoomFit;
            view.MouseWheelZoomIn += OnMouseWheelZoomIn;
            view.MouseWheelZoomOut += OnMouseWheelZoomOut;
            view.ImageIsShown += OnImageIsShown;
            view.SetStatusText += OnSetStatusText;
            Controls.Add(view);
            view.BringToFront();
            m_uiImageView = view;
            SetMinimumZoomFactor(m_current_sequence_header.resolution_x, m_current_sequence_header.resolution_y, view);
            SetStatusZoom(view.ZoomFactor());
            SetStatusRotation(view.Rotation());
        }
        #endregion
        #region Export
        /// <summary>
        /// Writes each selected sequence to a video file: the export dialog, preset from the
        /// settings as the footage tab's, gives the folder, the name, the codec, colour or grey,
        /// the frame rate and the slow-motion factor; sequence i of the selection goes to
        /// &lt;folder&gt;/&lt;name&gt;_i.avi, every step-th of its frames (UI.Export.Step)
        /// FPN-corrected, processed, mirrored and turned as the preview shows them. The dialog
        /// opens again after a folder that does not exist or cannot be written. The progress
        /// dialog can cancel; a cancelled or failed file is deleted.
        /// </summary>
        unsafe private void ExportSequencesToAVI(System.Windows.Forms.ListBox.SelectedObjectCollection items_selected)
        {
            if (m_drive == null || items_selected == null || items_selected.Count == 0)
            {
                return;
            }
            string folder, name;
            uint fourcc;
            int framerate, slowmotion;
            bool color;
            Configuration.Application config = Configuration.Application.GetInstance();
            using (ui_export_video dialog = new ui_export_video(m_logger))
            {
                dialog.OverlaySelectionEnable(false);
                dialog.ExportPath(config.ExportVideoDirectory());
                dialog.Codec(config.ExportVideoCodec());
                dialog.Color(config.ExportVideoColor());
                dialog.FramerateOutput(config.ExportVideoFramerateOutput());
                dialog.SlowMotionFactor(config.ExportVideoSlowMotionFactor());
                while (true)
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    config.ExportVideoDirectory(dialog.ExportPath());
                    config.ExportVideoCodec(dialog.Codec());
                    config.ExportVideoColor(dialog.Color());
                    config.ExportVideoFramerateOutput(dialog.FramerateOutput());
                    config.ExportVideoSlowMotionFactor(dialog.SlowMotionFactor());
                    if (ui_export_video.FolderUsable(this, dialog.ExportPath()))
                    {
                        break;
                    }
                }
                folder = dialog.ExportPath();
                name = dialog.ExportName();
                fourcc = dialog.Fourcc();
                color = dialog.Color();
                framerate = Math.Max(1, dialog.FramerateOutput());
                slowmotion = dialog.SlowMotionFactor();
            }
            long last_seq = m_current_sequence;
            StopPlayback();
            Enabled = false;
            raise_EnableParentFormEvent(this, false);

            ui_status_progress_ext ui_status = new ui_status_progress_ext(ui_status_progress_ext.ProgressType.Increment, true, m_logger);
            ui_status.CancelByUser += OnCancelExportSequence;
            ui_status.InitializeProgress1(0, 0, (uint)items_selected.Count);
            ui_status.Message1("");
            ui_status.Message2(Localization.GetString("RSTR_MSG_EXPORT_VIDEO", "Export video..."));
            ui_status.Show();
            m_cancel_export = false;
            String status_string = Localization.GetString("RSTR_MSG_SAVE_FOOTAGES", "Sequence XXX of YYY");
            List<long> sequences = new List<long>();
            foreach (object item in items_selected)
            {
                sequences.Add(((Velsalor.DotNet.WinForm.ListViewItem)item).Value());
            }
            for (int i = 0; i < sequences.Count && !m_cancel_export; i++)
            {
                ui_status.Message1(status_string.Replace("XXX", System.Convert.ToString(i + 1)).Replace("YYY", System.Convert.ToString(sequences.Count)));
                string file = Path.Combine(folder, name + "_" + i + ".avi");
                if (!ExportSequence(sequences[i], file, fourcc, framerate, slowmotion, color, ui_status))
                {
                    LogMessageError("Export of sequence " + (sequences[i] + 1) + " to '" + file + "' failed.");
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }
                ui_status.IncrementProgress1();
            }
            ui_status.CloseForm();
            Enabled = true;
            raise_EnableParentFormEvent(this, true);
            SelectSequence(last_seq);
        }

        /// <summary>
        /// Writes every step-th frame of one sequence; false when it was cancelled or ffmpeg
        /// failed. The sequence's header and FPN correction data are loaded as for the preview,
        /// which the caller loads again afterwards.
        /// </summary>
        unsafe private bool ExportSequence(long sequence_no, string file, uint fourcc, int framerate, int slowmotion, bool color, ui_status_progress_ext ui_status)
        {
            Drive.SequenceHeader header = m_current_sequence_header;
            if (m_drive.SetCurrentSeq((ulong)sequence_no) != 0 || m_drive.GetSequenceHeader((ulong)sequence_no, header) != 0 || header.frames == 0)
            {
                return false;
            }
            LoadFPNCorrectionData();
            int step = UI.Export.Step(header.fps, framerate, slowmotion);
            ui_status.InitializeProgress2(0, 0, (uint)((header.frames + (ulong)step - 1) / (ulong)step));
            bool mirror_horizontal = GetMirrorHorizontal();
            bool mirror_vertical = GetMirrorVertical();
            double rotation = GetRotationAngle();
            bool turned = rotation == 90.0 || rotation == 270.0;
            Size size = turned ? new Size(header.resolution_y, header.resolution_x) : new Size(header.resolution_x, header.resolution_y);
            // A grey export makes a mono image of the mosaic, as UI.Export's frames do.
            bool mosaic = header.color_mode != 0;
            Velsalor.Imaging.Image* image = NativeImage.Create(header.resolution_x, header.resolution_y, mosaic && color, mosaic ? header.bayer_format : (int)Velsalor.Device.Camera.BayerFormat.BAYER_NO);
            try
            {
                System.Threading.Tasks.Task<bool> task = Video.VideoWriter.Write(file, fourcc, framerate, size, ExportFrames(header, step, (IntPtr)image, color, mirror_horizontal, mirror_vertical, rotation, ui_status));
                while (!task.IsCompleted)
                {
                    Delay(20);
                }
                return !task.IsFaulted && task.Result && !m_cancel_export;
            }
            finally
            {
                NativeImage.Delete(image);
            }
        }

        /// <summary>
        /// Every step-th frame of the drive's current sequence as bitmaps, read while the video is
        /// written; a cancel ends them early.
        /// </summary>
        private IEnumerable<Bitmap> ExportFrames(Drive.SequenceHeader header, int step, IntPtr image, bool color, bool mirror_horizontal, bool mirror_vertical, double rotation, ui_status_progress_ext ui_status)
        {
            for (ulong frame = 0; frame < header.frames && !m_cancel_export; frame += (ulong)step)
            {
                Bitmap bitmap = ExportFrame(frame, image, color, mirror_horizontal, mirror_vertical, rotation);
                ui_status.IncrementProgress2();
                if (bitmap == null)
                {
                    yield break;
                }
                yield return bitmap;
            }
        }

        /// <summary>
        /// Frame frame of the current sequence as the preview shows it: FPN-corrected when the
        /// correction is on (as ReadImage), in colour or grey (without the false colour palette),
        /// processed, mirrored and turned.
        /// </summary>
        unsafe private Bitmap ExportFrame(ulong frame, IntPtr image_pointer, bool color, bool mirror_horizontal, bool mirror_vertical, double rotation)
        {
            Velsalor.Imaging.Image* image = (Velsalor.Imaging.Image*)image_pointer;
            ulong time_marker = 0;
            byte* pixels = global::Module1.GetRawData(image);
            if (m_drive.GetFrame(frame, ref time_marker, pixels) != 0)
            {
                return null;
            }
            if (m_correct_fpn_possible && m_correct_fpn && m_fpn_correction_data_cropped != null && !Imaging.Manipulation.Sub(pixels, m_fpn_correction_data_cropped, (int)m_fpn_correction_data_average, 0, 255, m_fpn_correction_data_cropped_size))
            {
                LogMessageError("FPN correction failed.");
            }
            if (color)
            {
                NativeImage.Demosaic(image);
            }
            else
            {
                NativeImage.DemosaicGrey(image);
            }
            UI.Export.ImageProcessing(image, m_processing_parameter);
            if (!color)
            {
                NativeImage.SetFalseColor(image, 0);
            }
            global::Module1.ProcessImage(image);
            return NativeImage.ToBitmap(image, mirror_horizontal, mirror_vertical, rotation);
        }
        #endregion
    }
}
