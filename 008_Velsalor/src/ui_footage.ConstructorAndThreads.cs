using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Velsalor.Project;
using Velsalor.Tracking;

namespace Velsalor
{
    /// <summary>
    /// The footage tab's construction and release, the thread that reads and shows the current
    /// image, the tracking thread and the members the other pieces call. Image numbers
    /// (m_currentImage, the range's first, last, set-in and set-out) count from 0; in a group
    /// they are the group's numbers, and the footage shows its own image at the same distance
    /// from its trigger.
    /// </summary>
    public partial class ui_footage
    {
        /// <summary>
        /// A footage tab: the footage alone (is_part_of_group false), or one footage of a group,
        /// shown along the group's group_images images with their trigger at
        /// group_trigger_position.
        /// </summary>
        public unsafe ui_footage(Footage footage, bool is_part_of_group, long group_images, long group_trigger_position, Velsalor.Application.Logging logger)
        {
            m_footage = footage;
            m_is_part_of_group = is_part_of_group;
            m_group_images = group_images;
            m_group_trigger_position = group_trigger_position;
            m_logger = logger;
            m_playback_speed = 1.0;
            m_image_no_increment = 0.0;
            m_is_read_image_thread_stopped = true;
            m_is_playback_thread_stopped = true;
            m_is_tracking_thread_stopped = true;
            m_add_measurement_type = Measurement.Type.None;
            m_add_tracking_object_type = Tracking.Type.None;
            m_mutex_current_image_no = new System.Threading.Mutex();
            m_mutex_thread_read_image = new System.Threading.Mutex();
            m_mutex_thread_tracking = new System.Threading.Mutex();
            m_thumbnails_raw = new List<IDisposable>();
            m_timestamp_reference = footage.TimemarkerReference();

            long images = GetTotalSequenceLength();
            m_range_footage = new FootageRange();
            m_range_footage.first_image = 0;
            m_range_footage.last_image = (int)Math.Max(0, images - 1);
            m_range_footage.set_in = 0;
            m_range_footage.set_out = m_range_footage.last_image;
            m_range_footage.current_image = 0;
            m_currentImage = 0;

            bool initialized = false;
            try
            {
                InitializeComponent();

                m_image = NativeImage.Create(footage);

                ui_image_view view = new ui_image_view(footage, images, GetTotalSequenceTriggerPosition());
                m_uiImageView = view;
                view.Dock = DockStyle.Fill;
                view.SetInChanged += OnSetInChanged;
                view.SetOutChanged += OnSetOutChanged;
                view.SelectImage += OnSelectImage;
                view.LeftMouseButtonClick += OnLeftMouseButtonClick;
                view.RightMouseButtonClick += OnRightMouseButtonClick;
                view.MiddleMouseButtonZoomFit += OnMiddleMouseButtonZoomFit;
                view.MouseWheelZoomIn += OnMouseWheelZoomIn;
                view.MouseWheelZoomOut += OnMouseWheelZoomOut;
                view.ImageIsShown += OnImageIsShown;
                view.SetStatusText += OnSetStatusText;
                Controls.Add(view);
                // In front, so it is docked last and fills what the ribbon and the panels leave.
                view.BringToFront();

                InitializeControls();
                InitializeContextMenuMeasurements();
                InitializeContextMenuOverlays();
                InitializeContextMenuTrackingObjects();
                // The processing panel and the histogram are made once and shown by their buttons.
                LoadUIImageProcessing();
                LoadUIHistogram();
                ShowPanelHistogram(false);
                ShowPanelRight(false);

                SetMinimumZoomFactor(footage.ResolutionX(), footage.ResolutionY(), view);
                ActualizeRotateControls();
                m_rbtnImageMirrorHorizontal.Down = view.MirrorHorizontal();
                m_rbtnImageMirrorVertical.Down = view.MirrorVertical();
                SetStatusRotation(view.Rotation());
                SetStatusZoom(view.ZoomFactor());
                view.SetMarkerSetIn(m_range_footage.set_in + 1);
                view.SetMarkerSetOut(m_range_footage.set_out + 1);
                view.ActualizeThumbnails();

                // The first image is shown by the read thread; then the window is ready.
                StartThreadRead();
                OnInitializationDone(this);
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private bool m_released;

        /// <summary>Stops the threads and releases the views, the image and the range, once.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && !m_released)
            {
                m_released = true;
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The footage's own image shown at image_no of the tab: the same image alone; in a group,
        /// the image as far from the footage's trigger as image_no is from the group's trigger.
        /// -1 when the footage has no image there.
        /// </summary>
        public long FootageImageNumber(long image_no)
        {
            long own = image_no + GetTriggerPositionOffset();
            return (own >= 0 && own < m_footage.NumberOfImages()) ? own : -1;
        }

        /// <summary>The tab's current image number.</summary>
        public long CurrentImageNo()
        {
            return m_currentImage;
        }

        /// <summary>The tab's range: first and last image, set-in and set-out.</summary>
        public FootageRange Range()
        {
            return m_range_footage;
        }

        /// <summary>The image view of the tab.</summary>
        public ui_image_view ImageView()
        {
            return m_uiImageView;
        }

        /// <summary>The forward, stop and backward tracking buttons are shown while tracking is activated.</summary>
        private void ShowButtonsTrackingControl(bool show)
        {
            DevExpress.XtraBars.BarItemVisibility visibility = show ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            m_rbtnTrackingForward.Visibility = visibility;
            m_rbtnTrackingStop.Visibility = visibility;
            m_rbtnTrackingBackward.Visibility = visibility;
        }

        /// <summary>
        /// Follows the footage's tracking markers from the current image towards set-out (or
        /// set-in, reverse), one image at a time, until the user stops, the mark is reached or
        /// every marker is lost.
        /// </summary>
        public void TrackingStart(bool reverse)
        {
            if (m_uiImageView == null || IsThreadTrackingIsRunning())
                return;
            m_tracking_reverse = reverse;
            m_mutex_thread_tracking.WaitOne();
            m_stop_tracking_thread = false;
            m_mutex_thread_tracking.ReleaseMutex();
            m_tracking_started = true;
            m_dockPanelTrackingObjects.Enabled = false;
            EnableControlsPlayBack(false);
            SetControlsTrackingStart();
            StartThreadTracking();
        }

        /// <summary>
        /// Shows the current image whenever it changes (or a redraw is asked for with m_new_image)
        /// until asked to stop: reads the footage's image into the native image, hands it to the
        /// view (which applies the processing and draws the overlays), updates the histogram and
        /// the tracking data, and sets the playback step from the time the image took.
        /// </summary>
        private unsafe void m_threadReadImage_DoWork(object sender, DoWorkEventArgs e)
        {
            m_is_read_image_thread_stopped = false;
            m_mutex_thread_read_image.WaitOne();
            m_stop_read_image_thread = false;
            m_mutex_thread_read_image.ReleaseMutex();
            long shown = -1;
            m_start_read_image_tick = Environment.TickCount;
            while (!m_stop_read_image_thread)
            {
                LockCurrentImageNo();
                long image_no = m_currentImage;
                UnLockCurrentImageNo();
                if (image_no != shown || m_new_image)
                {
                    m_new_image = false;
                    ShowImage(image_no);
                    shown = image_no;
                }
                else if (m_image_is_shown)
                {
                    Module1.SleepWithEvents(1);
                    continue;
                }
                // After an image is shown, or when playback asks again for the image shown (a
                // step of less than one image), the step for the time gone by is set: at speed 1
                // 10 ms make one image, 100 images a second.
                int tick = Environment.TickCount;
                m_image_no_increment = m_playback_speed * Math.Max(1, tick - m_start_read_image_tick) / 10.0;
                m_start_read_image_tick = tick;
                m_image_is_shown = true;
            }
            m_stop_read_image_tick = Environment.TickCount;
            // Set here, not only in RunWorkerCompleted: that runs on the UI thread, and the export
            // waits for this flag there.
            m_is_read_image_thread_stopped = true;
        }

        private unsafe void ShowImage(long image_no)
        {
            ui_image_view view = m_uiImageView;
            if (view == null)
                return;
            long own = FootageImageNumber(image_no);
            ulong time_marker = 0;
            // The image export's "current image" is the one shown.
            FootageRange range = m_range_footage;
            if (range != null)
                range.current_image = (int)image_no;
            view.LockImageCreation();
            try
            {
                if (own < 0 || !NativeImage.Read(m_image, m_footage, (uint)own, out time_marker))
                {
                    // No image of this footage here (a group's image before or after it): black.
                    NativeImage.Fill(m_image, new byte[m_footage.ResolutionX() * m_footage.ResolutionY()]);
                }
                m_current_time_marker = time_marker;
                view.Image(m_image, image_no, time_marker);
            }
            finally
            {
                view.UnlockImageCreation();
            }
            if (m_show_histogram && m_uiHistogram != null)
                m_uiHistogram.ShowHistogram(m_image);
            if (m_tracking_activated && m_uiTrackingData != null)
                m_uiTrackingData.SetImageNumber((int)image_no);
        }

        /// <summary>
        /// The tracking thread: a Tracker per tracking marker follows it onto each next image; the
        /// image is shown and its points added to the tracking data's charts.
        /// </summary>
        private unsafe void m_threadTracking_DoWork(object sender, DoWorkEventArgs e)
        {
            m_is_tracking_thread_stopped = false;
            var markers = new List<TrackingMarker>();
            var trackers = new List<Tracker>();
            for (int i = 0; i < m_footage.GetNumberOfTrackingObjects(); i++)
            {
                TrackingMarker marker = m_footage.GetTrackingObject(i) as TrackingMarker;
                if (marker != null)
                {
                    markers.Add(marker);
                    trackers.Add(new Tracker());
                }
            }
            int width = m_footage.ResolutionX(), height = m_footage.ResolutionY();
            byte[] frame = new byte[width * height];
            long image_no = m_currentImage;
            int step = m_tracking_reverse ? -1 : 1;
            while (!m_stop_tracking_thread && markers.Count > 0)
            {
                long own = FootageImageNumber(image_no);
                if (own < 0)
                    break;
                ulong time_marker = 0;
                bool read;
                fixed (byte* pixels = frame)
                {
                    read = m_footage.GetImage((uint)own, (sbyte*)pixels, &time_marker);
                }
                if (!read)
                    break;
                int found = 0;
                for (int i = 0; i < markers.Count; i++)
                {
                    if (trackers[i] != null && trackers[i].Follow(markers[i], (int)own, frame, width, height, time_marker))
                        found++;
                    else
                        trackers[i] = null;
                }
                if (found == 0)
                    break;
                SetCurrentImageNo((int)image_no);
                if (m_uiTrackingData != null)
                    m_uiTrackingData.AddPointToChart((int)own);
                long next = image_no + step;
                if (next < GetSetIn() || next > GetSetOut())
                    break;
                image_no = next;
            }
        }
    }
}
