/*
 * Holds the footage window's helpers for button states, the in/out markers, adding measurements
 * and tracking objects, status bar text, shutdown, and the window's events. The marker setters
 * clamp an image number against the bounds in m_range_footage, store it there and pass the stored
 * value to m_uiImageView. The add methods create an object from a click position and the footage
 * resolution, register it with m_footage, then refresh the lists, the image view and, for
 * tracking, the tracking data window. The status setters and ExternalClose can be called from any
 * thread, because each one re-invokes itself on the UI thread first.
 */
using System.Windows.Forms;
namespace Velsalor
{
public partial class ui_footage : Form
{
    /// <summary>
    /// Sets the idle playback state: every playback, navigation and export button can be used
    /// except Stop, which only applies while playback runs.
    /// </summary>
    public void SetControlsPlayBackStop()
    {
        m_rbtnFootagePlay.Enabled = true;
        m_rbtnFootageReverse.Enabled = true;
        m_rbtnFootageStop.Enabled = false;
        m_rbtnFootageNextImage.Enabled = true;
        m_rbtnFootagePrevImage.Enabled = true;
        m_rbtnFootageSkipToBegin.Enabled = true;
        m_rbtnFootageSkipToEnd.Enabled = true;
        m_rbtnFootageExportImage.Enabled = true;
        m_rbtnFootageExportVideo.Enabled = true;
    }

    public void SetControlsTrackingStop()
    {
        // Stop is enabled only while tracking runs, and the direction and export buttons only
        // while it does not.
        m_rbtnTrackingStop.Enabled = false;
        m_rbtnTrackingBackward.Enabled = true;
        m_rbtnTrackingForward.Enabled = true;
        m_rbtnFootageExportImage.Enabled = true;
        m_rbtnFootageExportVideo.Enabled = true;
    }

    /// <summary>
    /// Mirrors SetControlsTrackingStop: while tracking runs, the image and video exports are
    /// disabled as well as the two direction buttons.
    /// </summary>
    public void SetControlsTrackingStart()
    {
        m_rbtnTrackingStop.Enabled = true;
        m_rbtnTrackingBackward.Enabled = false;
        m_rbtnTrackingForward.Enabled = false;
        m_rbtnFootageExportImage.Enabled = false;
        m_rbtnFootageExportVideo.Enabled = false;
    }

    /// <summary>
    /// Switches the whole playback ribbon panel in one step instead of setting each of its buttons.
    /// </summary>
    public void EnableControlsPlayBack(bool enable)
    {
        m_ribbonFootagePlayBack.Enabled = enable;
    }

    /// <summary>
    /// WaitOne has no timeout here, so this blocks until the mutex is free, and each call must be
    /// paired with UnLockCurrentImageNo on the same thread, since a Mutex can only be released by
    /// the thread that owns it.
    /// </summary>
    private void LockCurrentImageNo()
    {
        m_mutex_current_image_no.WaitOne();
    }

    private void UnLockCurrentImageNo()
    {
        m_mutex_current_image_no.ReleaseMutex();
    }

    /// <summary>
    /// Clamps the requested image into the footage range before storing it as the in marker; with
    /// no range loaded nothing changes and the view is not touched.
    /// </summary>
    public void SetMarkerSetIn(uint image_no)
    {
        FootageRange range = m_range_footage;

        // Input not there
        if (range == null)
            return;

        int profileSize = range.first_image;
        // The uint is cast to int without a check, so a value above int.MaxValue turns negative
        // and falls into this branch, giving first_image.
        if ((int)image_no < profileSize)
        {
            range.set_in = profileSize;
        }
        else
        {
            int set_out = range.set_out;
            // Example with first_image 0 and set_out 100: image 150 gives set_in 99, image 40
            // gives 40, and image 100 gives 100, equal to set_out.
            if ((int)image_no > set_out)
                range.set_in = set_out - 1;
            else
                range.set_in = (int)image_no;
        }

        // Show range
        m_uiImageView.SetMarkerSetIn(m_range_footage.set_in + 1);
    }

    /// <summary>
    /// Clamps the requested image against the current set_in and last_image before storing it as
    /// the out marker, so calling SetMarkerSetIn first changes the lower bound used here.
    /// </summary>
    public void SetMarkerSetOut(uint image_no)
    {
        FootageRange range = m_range_footage;

        // Input not there
        if (range == null)
            return;

        int set_in = range.set_in;
        // Example with set_in 10 and last_image 200: image 5 or 10 gives 11, image 250 gives 200,
        // and image 50 gives 50; a uint above int.MaxValue turns negative and gives 11.
        if ((int)image_no <= set_in)
            range.set_out = set_in + 1;
        else if ((int)image_no > range.last_image)
            range.set_out = range.last_image;
        else
            range.set_out = (int)image_no;

        // Show range
        m_uiImageView.SetMarkerSetOut(m_range_footage.set_out + 1);
    }

    /// <summary>
    /// Adds a measurement at the clicked position; without footage it returns at once, and a null
    /// result from Utility adds nothing and refreshes nothing.
    /// </summary>
    private void AddMeasurement(Velsalor.Measurement.Type type, int x, int y)
    {
        if (m_footage == null)
            return;

        Velsalor.Measurement.Measurement measurement = Utility.CreateNewMeasurement(type, x, y, m_footage.ResolutionX(), m_footage.ResolutionY());

        if (measurement != null)
        {
            m_footage.AddMeasurement(measurement);
            // A velocity measurement takes the footage's real frame rate right after it is added,
            // so its computation uses the recorded timing.
            if (measurement.Type == Velsalor.Measurement.Type.Velocity)
            {
                ((Velsalor.Measurement.Velocity)measurement).FPS = m_footage.FramerateReal();
            }

            ShowMeasurementList();
            // The view draws the new measurement at once, not only with the next image.
            if (m_uiImageView != null)
                m_uiImageView.Actualize();
        }
    }

    /// <summary>
    /// Adds a tracking object at the clicked position, then gives it display options in every
    /// tracking data view, creating the first view when none exists.
    /// </summary>
    private void AddTrackingObject(Velsalor.Tracking.Type type, int x, int y)
    {
        if (m_footage == null)
            return;

        Velsalor.Tracking.TrackingObject tracking_object = Utility.CreateNewTrackingObject(type, x, y, m_footage.ResolutionX(), m_footage.ResolutionY());

        if (tracking_object != null)
        {
            Velsalor.Tracking.TrackingDataOptions tracking_data_options;

            m_footage.AddTrackingObject(tracking_object);
            // An angle covers the footage's images, as loading it sets.
            if (tracking_object.Type == Velsalor.Tracking.Type.Angle)
                ((Velsalor.Tracking.Angle)tracking_object).Initialize((int)m_footage.NumberOfImages());

            {
                // The flag is kept so that, after the loop, only a view made by this call gets a
                // new tab.
                bool new_view = m_footage.GetNumberOfTrackingDataViews() == 0;
                if (new_view)
                {
                    Velsalor.Tracking.TrackingDataView trackingDataView = new Velsalor.Tracking.TrackingDataView();
                    m_footage.AddTrackingDataView(trackingDataView);
                }

                // Each view gets its own options entry for the new object, built from that view's
                // entry for an object of the same type.
                for (int ii = 0; ii < m_footage.GetNumberOfTrackingDataViews(); ++ii)
                {
                    int i;
                    Velsalor.Tracking.TrackingDataOptions tempTrackingDataOptions = null;
                    // Takes the first object of the requested type in the footage's list, which
                    // can be the object just added, and reads its options from view ii as the
                    // template for the new entry.
                    for (i = 0; i < m_footage.GetNumberOfTrackingObjects(); ++i)
                    {
                        Velsalor.Tracking.TrackingObject to = m_footage.GetTrackingObject(i);
                        if (to.Type == type)
                        {
                            System.Guid guid = to.Guid;
                            tempTrackingDataOptions = m_footage.GetTrackingDataView(ii).Get(guid);

                            break;
                        }
                    }

                    // Only markers and angles get options; for any other type
                    // tracking_data_options stays null and the view is left unchanged.
                    switch (tracking_object.Type)
                    {
                        case Velsalor.Tracking.Type.TrackingMarker:
                            tracking_data_options = new Velsalor.Tracking.TrackingDataOptionsMarker(tracking_object.Guid, (Velsalor.Tracking.TrackingDataOptionsMarker)tempTrackingDataOptions);
                            break;

                        case Velsalor.Tracking.Type.Angle:
                            tracking_data_options = new Velsalor.Tracking.TrackingDataOptionsAngle(tracking_object.Guid, (Velsalor.Tracking.TrackingDataOptionsAngle)tempTrackingDataOptions);
                            break;

                        default:
                            tracking_data_options = null;
                            break;
                    }

                    if (tracking_data_options != null)
                        m_footage.GetTrackingDataView(ii).Add(tracking_data_options);
                }

                // The view made here gets its tab in the tracking data window, now that it holds
                // the object's options.
                if (new_view && m_uiTrackingData != null)
                    m_uiTrackingData.AddTrackingDataTab(0);
            }
            ShowTrackingObjectsList(true);
            if (m_uiImageView != null)
                m_uiImageView.Actualize();
        }

        // Activation is enabled whenever footage exists, even when Utility returned no object.
        m_rbtnTrackingActivate.Enabled = true;

        // The tracking data window is refreshed only while activation is pressed down.
        if (m_rbtnTrackingActivate.Down)
            if (m_uiTrackingData != null)
                m_uiTrackingData.Actualize();
    }

    public bool ImageShown()
    {
        return m_image_is_shown;
    }

    /// <summary>
    /// When called from a worker thread, the call re-runs itself on the UI thread through Invoke
    /// and blocks until the label is set.
    /// </summary>
    private void SetStatusBarMessage(string A_0)
    {
        if (InvokeRequired)
        {
            SetStatusBarMessageDelegate method = new SetStatusBarMessageDelegate(SetStatusBarMessage);
            this.Invoke(method, new object[] { A_0 });
        }
        else
        {
            m_toolStripStatusInformation.Text = A_0;
        }
    }
    /// <summary>
    /// This uses the same information label as SetStatusBarMessage, so the later call replaces the
    /// earlier text.
    /// </summary>
    private void SetStatusPixelInformation(string A_0)
    {
        if (InvokeRequired)
        {
            SetStatusPixelInformationDelegate method = new SetStatusPixelInformationDelegate(SetStatusPixelInformation);
            this.Invoke(method, new object[] { A_0 });
        }
        else
        {
            m_toolStripStatusInformation.Text = A_0;
        }
    }
    /// <summary>
    /// With the invariant culture the decimal point is always a dot, so 150.5 shows as "150.5%" in
    /// every locale.
    /// </summary>
    private void SetStatusZoom(double zoomfactor_in_percent)
    {
        if (InvokeRequired)
        {
            SetStatusZoomDelegate method = new SetStatusZoomDelegate(SetStatusZoom);
            this.Invoke(method, new object[] { zoomfactor_in_percent });
        }
        else
        {
            m_toolStripStatusZoom.Text = zoomfactor_in_percent.ToString(System.Globalization.CultureInfo.InvariantCulture) + "%";
        }
    }
    private void SetStatusRotation(double rotation_in_degree)
    {
        if (InvokeRequired)
        {
            SetStatusRotationDelegate method = new SetStatusRotationDelegate(SetStatusRotation);
            this.Invoke(method, new object[] { rotation_in_degree });
        }
        else
        {
            m_toolStripStatusRotation.Text = rotation_in_degree.ToString(System.Globalization.CultureInfo.InvariantCulture) + "°";
        }
    }

    /// <summary>
    /// Asks the playback, read and tracking threads to stop, waits for them, then closes the form,
    /// moving to the UI thread first when needed.
    /// </summary>
    public void ExternalClose()
    {
        if (InvokeRequired)
        {
            ExternalCloseDelegate method = new ExternalCloseDelegate(ExternalClose);
            this.Invoke(method);
        }
        else
        {
            m_stop_playback_thread = true;
            m_stop_tracking_thread = true;
            StopThreadRead();
            StopThreadTracking();

            // The wait ends once all three stopped flags are set, or after 10000 ms of TickCount,
            // and the form is closed in either case.
            int tick_count = System.Environment.TickCount;
            while (!(m_is_read_image_thread_stopped && m_is_playback_thread_stopped && m_is_tracking_thread_stopped)
                && (System.Environment.TickCount - tick_count < 10000))
            {
                Utility.Sleep(20);
                // DoEvents keeps the UI thread handling messages while it waits, so a worker
                // blocked in one of the Invoke calls above can finish and set its stopped flag.
                System.Windows.Forms.Application.DoEvents();
            }

            Close();
        }
    }

    /// <summary>
    /// Each event below follows one pattern: a public delegate type, the event, and a protected
    /// raise method that calls the handlers.
    /// </summary>
    public delegate void PlayBackStartEventHandler(object value0, Velsalor.Project.Footage value1, bool value2);
    public event PlayBackStartEventHandler PlayBackStartEvent;
    protected void raise_PlayBackStartEvent(object value0, Velsalor.Project.Footage value1, bool value2)
    {
        // The handler list is copied to a local first, so a handler removed by another thread
        // between the null check and the call cannot cause a NullReferenceException.
        var handler = this.PlayBackStartEvent;
        if (handler != null)
            handler(value0, value1, value2);
    }

    public delegate void PlayBackStopEventHandler(object value0, Velsalor.Project.Footage value1);
    public event PlayBackStopEventHandler PlayBackStopEvent;
    protected void raise_PlayBackStopEvent(object value0, Velsalor.Project.Footage value1)
    {
        var handler = this.PlayBackStopEvent;
        if (handler != null)
            handler(value0, value1);
    }

    public delegate void PlayBackSkipToBeginEventHandler(object value0, Velsalor.Project.Footage value1);
    public event PlayBackSkipToBeginEventHandler PlayBackSkipToBeginEvent;
    protected void raise_PlayBackSkipToBeginEvent(object value0, Velsalor.Project.Footage value1)
    {
        var handler = this.PlayBackSkipToBeginEvent;
        if (handler != null)
            handler(value0, value1);
    }

    public delegate void PlayBackSkipToEndEventHandler(object value0, Velsalor.Project.Footage value1);
    public event PlayBackSkipToEndEventHandler PlayBackSkipToEndEvent;
    protected void raise_PlayBackSkipToEndEvent(object value0, Velsalor.Project.Footage value1)
    {
        var handler = this.PlayBackSkipToEndEvent;
        if (handler != null)
            handler(value0, value1);
    }

    public delegate void PlayBackPrevImageEventHandler(object value0, Velsalor.Project.Footage value1);
    public event PlayBackPrevImageEventHandler PlayBackPrevImageEvent;
    protected void raise_PlayBackPrevImageEvent(object value0, Velsalor.Project.Footage value1)
    {
        var handler = this.PlayBackPrevImageEvent;
        if (handler != null)
            handler(value0, value1);
    }

    public delegate void PlayBackNextImageEventHandler(object value0, Velsalor.Project.Footage value1);
    public event PlayBackNextImageEventHandler PlayBackNextImageEvent;
    protected void raise_PlayBackNextImageEvent(object value0, Velsalor.Project.Footage value1)
    {
        var handler = this.PlayBackNextImageEvent;
        if (handler != null)
            handler(value0, value1);
    }

    public delegate void PlayBackSpeedChangedEventHandler(object value0, Velsalor.Project.Footage value1, double value2);
    public event PlayBackSpeedChangedEventHandler PlayBackSpeedChangedEvent;
    protected void raise_PlayBackSpeedChangedEvent(object value0, Velsalor.Project.Footage value1, double value2)
    {
        var handler = this.PlayBackSpeedChangedEvent;
        if (handler != null)
            handler(value0, value1, value2);
    }

    /// <summary>
    /// Unlike the other playback events, image selection passes only an int and no footage object.
    /// </summary>
    public delegate void PlayBackSelectImageEventHandler(object value0, int value1);

    public event PlayBackSelectImageEventHandler PlayBackSelectImageEvent;
    protected void raise_PlayBackSelectImageEvent(object value0, int value1)
    {
        var handler = this.PlayBackSelectImageEvent;
        if (handler != null)
            handler(value0, value1);
    }

    /// <summary>
    /// The in and out marker events carry the footage together with an int value.
    /// </summary>
    public delegate void SetMarkerSetInChangedEventHandler(object value0, Velsalor.Project.Footage value1, int value2);

    public event SetMarkerSetInChangedEventHandler SetMarkerSetInEvent;
    protected void raise_SetMarkerSetInEvent(object value0, Velsalor.Project.Footage value1, int value2)
    {
        var handler = this.SetMarkerSetInEvent;
        if (handler != null)
            handler(value0, value1, value2);
    }

    public delegate void SetMarkerSetOutChangedEventHandler(object value0, Velsalor.Project.Footage value1, int value2);

    public event SetMarkerSetOutChangedEventHandler SetMarkerSetOutEvent;
    protected void raise_SetMarkerSetOutEvent(object value0, Velsalor.Project.Footage value1, int value2)
    {
        var handler = this.SetMarkerSetOutEvent;
        if (handler != null)
            handler(value0, value1, value2);
    }

    public delegate void ExportVideoEventHandler(object value0, Velsalor.Project.Footage value1);

    public event ExportVideoEventHandler ExportVideoEvent;
    protected void raise_ExportVideoEvent(object value0, Velsalor.Project.Footage value1)
    {
        var handler = this.ExportVideoEvent;
        if (handler != null)
            handler(value0, value1);
    }

    /// <summary>
    /// The export start and stop events pass only the sender, with no footage.
    /// </summary>
    public delegate void ExportVideoStartEventHandler(object value0);

    public event ExportVideoStartEventHandler ExportVideoStartEvent;
    protected void raise_ExportVideoStartEvent(object value0)
    {
        var handler = this.ExportVideoStartEvent;
        if (handler != null)
            handler(value0);
    }

    public delegate void ExportVideoStopEventHandler(object value0);

    public event ExportVideoStopEventHandler ExportVideoStopEvent;
    protected void raise_ExportVideoStopEvent(object value0)
    {
        var handler = this.ExportVideoStopEvent;
        if (handler != null)
            handler(value0);
    }

    /// <summary>
    /// The two tracking start events and the stop event share one signature: sender and footage.
    /// </summary>
    public delegate void TrackingStartForwardEventHandler(object value0, Velsalor.Project.Footage value1);

    public event TrackingStartForwardEventHandler TrackingStartForwardEvent;
    protected void raise_TrackingStartForwardEvent(object value0, Velsalor.Project.Footage value1)
    {
        var handler = this.TrackingStartForwardEvent;
        if (handler != null)
            handler(value0, value1);
    }

    public delegate void TrackingStopEventHandler(object value0, Velsalor.Project.Footage value1);

    public event TrackingStopEventHandler TrackingStopEvent;
    protected void raise_TrackingStopEvent(object value0, Velsalor.Project.Footage value1)
    {
        var handler = this.TrackingStopEvent;
        if (handler != null)
            handler(value0, value1);
    }

    public delegate void TrackingStartBackwardEventHandler(object value0, Velsalor.Project.Footage value1);

    public event TrackingStartBackwardEventHandler TrackingStartBackwardEvent;
    protected void raise_TrackingStartBackwardEvent(object value0, Velsalor.Project.Footage value1)
    {
        var handler = this.TrackingStartBackwardEvent;
        if (handler != null)
            handler(value0, value1);
    }
}
}
