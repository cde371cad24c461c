/*
 * Builds a camera's tab and switches it among three modes: acquisition with the live view, camera
 * memory, and camera SSD. Each mode has its own image view, footage range, native image and pixel
 * buffer, chosen by m_ribbonMenuMode. Live view, recording and playback each run on a
 * BackgroundWorker with a running flag and a stop flag; stopping sets the stop flag and then polls
 * with WaitFor until the running flag clears or a timeout passes. In a sync group, a public action
 * called with direct false is only raised as an event, and acting on a camera happens in the call
 * with direct true. Showing a frame reads it into the mode's byte buffer, corrects it for FPN,
 * fills the native image under the view's creation lock and updates the histogram.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using Velsalor.Device.Camera;

namespace Velsalor
{
    /// <summary>
    /// The camera tab's construction, its three modes (acquisition, camera memory, camera SSD) and
    /// their image views, the live view, the recording and the playback of the camera memory.
    /// </summary>
    public unsafe partial class ui_camera
    {
        /// <summary>The sequences recorded in the camera memory, as the sequence combo box lists them.</summary>
        private List<CameraControl.MemorySequence> m_memorySequences = new List<CameraControl.MemorySequence>();
        /// <summary>
        /// The memory sequence shown, or null until one is selected; its index in m_memorySequences
        /// is the active sequence number.
        /// </summary>
        private CameraControl.MemorySequence m_memorySequence;
        /// <summary>
        /// The SSD's sequences, as the list panel and the sequence box show them; read again on
        /// every ShowViewCameraSSD.
        /// </summary>
        private List<CameraControl.MemorySequence> m_ssdSequences = new List<CameraControl.MemorySequence>();
        /// <summary>
        /// The SSD sequence shown; it is null while the SSD mode has no selection, which
        /// ShowCurrentImage and playback treat as nothing to show.
        /// </summary>
        private CameraControl.MemorySequence m_ssdSequence;
        private byte[] m_pixels_live;
        /// <summary>
        /// One byte per pixel, width times height of the selected memory sequence, reallocated on
        /// each selection; ReadMemoryFrame writes each frame here before it is copied into the
        /// native image.
        /// </summary>
        private byte[] m_pixels_memory;
        /// <summary>
        /// The same buffer for the selected SSD sequence.
        /// </summary>
        private byte[] m_pixels_ssd;
        /// <summary>
        /// The live loop updates the frame-rate text whenever this is a multiple of ten.
        /// </summary>
        private long m_live_frame_no;
        /// <summary>The frame grabber of a Sprinter/Runner camera the live view reads from, released when the tab closes; without one the live view reads the camera's frames through CameraControl.</summary>
        private Velsalor.Device.FrameGrabberAS* m_grabber;
        /// <summary>Own image number minus the sync group's: the trigger positions aligned.</summary>
        private int m_sync_group_offset;
        private bool m_grid;
        private bool m_thread_cross;
        /// <summary>
        /// Held for each playback step, so stepping the image number and showing that image happen
        /// as one unit for anything else taking this lock.
        /// </summary>
        private readonly object m_lock_playback = new object();
        /// <summary>The image processing panel's values, given to every image the views show.</summary>
        private readonly Velsalor.Project.ProcessingParameter m_processing = new Velsalor.Project.ProcessingParameter();

        /// <summary>
        /// The tab of one camera: its settings panel on the left, the live view, the recording and
        /// the playback of the camera memory. In a sync group the tab passes set-in/out, snapshots,
        /// recording, live and playback on through its events, so the group reaches every camera.
        /// </summary>
        public ui_camera(CameraBase* camera, CamSystem* cam_system, bool part_of_sync_group, Velsalor.Application.Logging logger)
        {
            // The camera may be null; the tab then gets an empty serial and no settings panel, and
            // the camera actions return early.
            m_camera = camera;
            m_camSystem = cam_system;
            m_part_of_sync_group = part_of_sync_group;
            m_logger = logger;
            m_fps = new Fps();
            m_lockImageLive = new System.Threading.Mutex();
            m_lockImageMemory = new System.Threading.Mutex();
            m_range_view_memory = new FootageRange();
            m_range_view_memory_sync_group = new FootageRange();
            m_range_view_ssd = new FootageRange();
            // Playback starts at the recording's own frame rate, one image per step.
            m_playback_speed = 1.0;
            m_image_no_increment = 1.0;
            m_trigger_roi_sensitivity = 10;
            // No recording is taken to be running when the tab opens.
            m_recording_state = RecordingState.STATE_REC_FINISHED;
            m_activePanelModeForAcquisition = PanelMode.CameraSettings;
            m_activePanelModeForMemory = PanelMode.None;
            m_activePanelModeForSSD = PanelMode.SequenceSSD;
            // The status texts are looked up once here, each by resource key with its English text
            // given alongside.
            m_statusTextRecordAborted = Velsalor.Resource.Localization.GetString("RSTR_RECORD_ABORTED", "Recording aborted");
            m_statusTextRecordFinished = Velsalor.Resource.Localization.GetString("RSTR_RECORD_FINISHED", "Recording finished");
            m_statusTextRecordRunning = Velsalor.Resource.Localization.GetString("RSTR_RECORD_RUNNING", "Recording...");
            m_statusTextRecordSaveSSD = Velsalor.Resource.Localization.GetString("RSTR_RECORD_SAVE_SSD", "Saving to SSD...");
            m_statusTextRecordAllocateMemory = Velsalor.Resource.Localization.GetString("RSTR_RECORD_ALLOCATE_MEMORY", "Allocating memory...");
            m_statusTextRecordInitialize = Velsalor.Resource.Localization.GetString("RSTR_RECORD_INITIALIZE", "Initializing recording...");
            m_statusTextRecordStart = Velsalor.Resource.Localization.GetString("RSTR_RECORD_START", "Recording started");
            m_statusTextRecordWaitingForTrigger = Velsalor.Resource.Localization.GetString("RSTR_RECORD_WAITING_FOR_TRIGGER", "Waiting for trigger...");
            // Read before the controls are built, as it needs only the camera; the tab's caption
            // below uses it.
            m_serial = ReadSerial();

            InitializeComponent();
            InitializeCaptions();

            // The three views are stacked in the same client area, and only the current mode's
            // view is shown. The memory and SSD views start with a navigator of one image and are
            // replaced once a sequence is selected.
            m_uiImageViewLive = CreateView(0, 0);
            m_uiImageViewMemory = CreateView(1, 0);
            m_uiImageViewSSD = CreateView(1, 0);
            m_uiImageViewMemory.Hide();
            m_uiImageViewSSD.Hide();

            InitRibbonControlMenuModeCameraSSD();
            m_ribbonMenuMode = RIBBONMENU_MODE_ACQUISITION;
            CreateRibbonControlMenu();
            // Without a camera there are no settings to load, so the settings panel is not shown
            // and the load button is not enabled.
            if (m_camera != null)
            {
                LoadUICameraSetup();
                m_uiCameraSetup.Show();
                m_rbtnSettingsLoad.Enabled = true;
            }
            // The settings button starts pressed, matching the acquisition mode's camera settings
            // page.
            m_rbtnSettingsCamera.Down = true;
            Text = Velsalor.Resource.Localization.GetString("RSTR_CAMERA", "Camera") + " " + m_serial;
        }

        /// <summary>
        /// The ribbon's, the status bar's and the analysis panel's captions in place of the
        /// designer's placeholders; the placeholder items keep a fixed width of spaces.
        /// </summary>
        private void InitializeCaptions()
        {
            // Each caption is looked up by resource key, with its English text given alongside.
            m_ribbonGroupHome.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_RIBBONGROUP_MODE", "Mode");
            m_ribbonGroupLive.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_RIBBONGROUP_LIVE", "Live");
            m_ribbonGroupRecord.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_RIBBONGROUP_RECORD", "Record");
            m_ribbonGroupSettings.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_RIBBONGROUP_SETTINGS", "Settings");
            m_ribbonGroupPlayback.Text = Velsalor.Resource.Localization.GetString("RSTR_PLAYBACK", "Playback");
            m_ribbonGroupSequences.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_RIBBONGROUP_SEQUENCES", "Sequences");
            m_ribbonGroupSequencesSSD.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_RIBBONGROUP_SEQUENCES_SSD", "SSD");
            m_ribbonGroupFootage.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_RIBBONGROUP_FOOTAGE", "Footage");
            m_ribbonGroupImage.Text = Velsalor.Resource.Localization.GetString("RSTR_IMAGE", "Image");
            m_ribbonGroupZoom.Text = Velsalor.Resource.Localization.GetString("RSTR_ZOOM", "Zoom");
            m_ribbonGroupCommand.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_RIBBONGROUP_COMMAND", "Command");
            m_ribbonGroupCorrection.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_RIBBONGROUP_CORRECTION", "FPN correction");
            m_ribbonGroupAnalysis.Text = Velsalor.Resource.Localization.GetString("RSTR_ANALYSIS", "Analysis");
            m_rbmHome.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_MODE", "Mode");
            m_rbmbtnAcquisition.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_MODE_ACQUISITION", "Acquisition");
            m_rbmbtnCameraMemory.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_MODE_MEMORY", "Camera memory");
            m_rbmbtnCameraSSD.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_MODE_SSD", "Camera SSD");
            m_rbtnLivePlay.Caption = Velsalor.Resource.Localization.GetString("RSTR_PLAY", "Play");
            m_rbtnLiveStop.Caption = Velsalor.Resource.Localization.GetString("RSTR_STOP", "Stop");
            m_rbtnRecordStart.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_RECORD_START", "Start");
            m_rbtnRecordTrigger.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_RECORD_TRIGGER", "Trigger");
            m_rbtnRecordCancel.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_RECORD_CANCEL", "Cancel");
            m_rbtnSettingsCamera.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SETTINGS_CAMERA", "Camera");
            m_rbtnSettingsLoad.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SETTINGS_LOAD", "Load");
            m_rbtnSettings.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SETTINGS_SAVE", "Save");
            m_rbtnPlaybackSkipToBegin.Caption = Velsalor.Resource.Localization.GetString("RSTR_FIRST", "First");
            m_rbtnPlaybackPrevImage.Caption = Velsalor.Resource.Localization.GetString("RSTR_PREVIOUS", "Previous");
            m_rbtnPlaybackReverse.Caption = Velsalor.Resource.Localization.GetString("RSTR_REVERSE", "Reverse");
            m_rbtnPlaybackStop.Caption = Velsalor.Resource.Localization.GetString("RSTR_STOP", "Stop");
            m_rbtnPlaybackPlay.Caption = Velsalor.Resource.Localization.GetString("RSTR_PLAY", "Play");
            m_rbtnPlaybackNextImage.Caption = Velsalor.Resource.Localization.GetString("RSTR_NEXT", "Next");
            m_rbtnPlaybackSkipToEnd.Caption = Velsalor.Resource.Localization.GetString("RSTR_LAST", "Last");
            m_reditPlaybackSpeed.Caption = Velsalor.Resource.Localization.GetString("RSTR_SPEED", "Speed");
            m_reditSequenceSelected.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SEQUENCE_SELECTED", "Sequence");
            m_rbtnFootageSetIn.Caption = Velsalor.Resource.Localization.GetString("RSTR_SETIN", "Set In");
            m_rbtnFootageSetOut.Caption = Velsalor.Resource.Localization.GetString("RSTR_SETOUT", "Set Out");
            m_rbtnFootageSaveToProject.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_FOOTAGE_SAVE_TO_PROJECT", "Save to project");
            m_rbtnFootageSaveToSSD.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_FOOTAGE_SAVE_TO_SSD", "Save to SSD");
            m_rbtnSSDSequences.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_SEQUENCES", "Sequences");
            m_rbtnSSDRefresh.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_REFRESH", "Refresh");
            m_rbtnSSDFormat.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_FORMAT", "Format");
            m_rbtnSSDDelete.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SSD_DELETE", "Delete");
            m_rmenuImageRotateRight.Caption = Velsalor.Resource.Localization.GetString("RSTR_ROTATE_RIGHT", "Rotate Right");
            m_rbtnImageRotateRight_0.Caption = Velsalor.Resource.Localization.GetString("RSTR_ROTATE_RIGHT_0", "0°");
            m_rbtnImageRotateRight_90.Caption = Velsalor.Resource.Localization.GetString("RSTR_ROTATE_RIGHT_90", "90°");
            m_rbtnImageRotateRight_180.Caption = Velsalor.Resource.Localization.GetString("RSTR_ROTATE_RIGHT_180", "180°");
            m_rbtnImageRotateRight_270.Caption = Velsalor.Resource.Localization.GetString("RSTR_ROTATE_RIGHT_270", "270°");
            m_rmenuImageRotateLeft.Caption = Velsalor.Resource.Localization.GetString("RSTR_ROTATE_LEFT", "Rotate Left");
            m_rbtnImageRotateLeft_0.Caption = Velsalor.Resource.Localization.GetString("RSTR_ROTATE_LEFT_0", "0°");
            m_rbtnImageRotateLeft_90.Caption = Velsalor.Resource.Localization.GetString("RSTR_ROTATE_LEFT_90", "90°");
            m_rbtnImageRotateLeft_180.Caption = Velsalor.Resource.Localization.GetString("RSTR_ROTATE_LEFT_180", "180°");
            m_rbtnImageRotateLeft_270.Caption = Velsalor.Resource.Localization.GetString("RSTR_ROTATE_LEFT_270", "270°");
            m_rmenuImageMirror.Caption = Velsalor.Resource.Localization.GetString("RSTR_MIRROR", "Mirror");
            m_rbtnImageMirrorHorizontal.Caption = Velsalor.Resource.Localization.GetString("RSTR_MIRROR_HORIZONTAL", "Horizontal");
            m_rbtnImageMirrorVertical.Caption = Velsalor.Resource.Localization.GetString("RSTR_MIRROR_VERTICAL", "Vertical");
            m_rbtnImageProcessing.Caption = Velsalor.Resource.Localization.GetString("RSTR_IMAGE_PROCESSING", "Processing");
            m_rbtnImageSnapshot.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_IMAGE_SNAPSHOT", "Snapshot");
            m_rbtnImageSnapshotAuto.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_IMAGE_SNAPSHOT_AUTO", "Auto snapshot");
            m_rbtnImageGrid.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_IMAGE_GRID", "Grid");
            m_rbtnImageThreadCross.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_IMAGE_THREAD_CROSS", "Cross hair");
            m_rbtnImageOverexposed.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_IMAGE_OVEREXPOSED", "Overexposed");
            m_rbtnZoomIn.Caption = Velsalor.Resource.Localization.GetString("RSTR_ZOOM_IN", "In");
            m_rbtnZoomOut.Caption = Velsalor.Resource.Localization.GetString("RSTR_ZOOM_OUT", "Out");
            m_rbtnZoomOrigin.Caption = Velsalor.Resource.Localization.GetString("RSTR_ZOOM_ORIGIN", "100%");
            m_rbtnZoomFit.Caption = Velsalor.Resource.Localization.GetString("RSTR_ZOOM_FIT", "Fit");
            m_rbtnCommandExecute.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_COMMAND_EXECUTE", "Execute");
            m_rbtnCorrectionFPNRecord.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_CORRECTION_FPN_RECORD", "Record");
            m_rbtnCorrectionFPNEnable.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_CORRECTION_FPN_ENABLE", "Enable");
            m_rbtnHistogram.Caption = Velsalor.Resource.Localization.GetString("RSTR_ANALYSIS_HISTOGRAM", "Histogram");
            m_dockPanelRight.Text = Velsalor.Resource.Localization.GetString("RSTR_ANALYSIS_CAPTION", "Analysis");
            m_placeholder01.Caption = m_placeholder02.Caption = m_placeholder03.Caption = "          ";
            m_placeholder04.Caption = m_placeholder06.Caption = "          ";
            m_toolStripFramerateLabel.Text = Velsalor.Resource.Localization.GetString("RSTR_STATUS_BAR_FRAMERATE_LABEL", "Frame rate") + ":";
            m_toolStripZoomLabel.Text = Velsalor.Resource.Localization.GetString("RSTR_STATUS_BAR_ZOOM_LABEL", "Zoom") + ":";
            m_toolStripRotationLabel.Text = Velsalor.Resource.Localization.GetString("RSTR_STATUS_BAR_ROTATION_LABEL", "Rotation") + ":";
            // The status fields start empty until the first message, pixel value or frame rate
            // fills them.
            m_toolStripStatusInformation.Text = m_toolStripStatusPixelInformation.Text = m_toolStripFramerateValue.Text = "";
        }

        /// <summary>The camera's name: the serial number of the camera it is connected to, else its model name (+128).</summary>
        private string ReadSerial()
        {
            // Without a camera the serial is empty, so the tab's caption shows only the word for
            // camera.
            if (m_camera == null)
            {
                return "";
            }
            // A connected camera object holds the model its camera answers (Module1.ReadCameraIdentity)
            // and goes by the camera's serial number; any other by its name.
            string model = Module1.GetRootedString((fn*)((byte*)m_camera + 128)) ?? "";
            string answer = "", serial = "";
            // SERIAL? is sent only when both commands succeed (return 0) and the MODEL? answer
            // equals the stored model. Any mismatch or failed command falls back to the model
            // string, so such a camera is still named.
            if (Module1.SendCameraCommand(m_camera, "MODEL?", ref answer) == 0 && answer == model && Module1.SendCameraCommand(m_camera, "SERIAL?", ref serial) == 0)
            {
                return serial;
            }
            return model;
        }

        /// <summary>The camera's serial number, as its snapshots and FPN file are named.</summary>
        public string Serial()
        {
            return m_serial;
        }

        /// <summary>The camera this tab controls.</summary>
        public CameraBase* Camera()
        {
            return m_camera;
        }

        public bool IsPartOfSyncGroup()
        {
            return m_part_of_sync_group;
        }

        /// <summary>The main window's word that the camera joined or left the sync group.</summary>
        public void PartOfSyncGroup(bool part_of_sync_group)
        {
            m_part_of_sync_group = part_of_sync_group;
        }

        /// <summary>An image view filling the tab between the ribbon and the status bar.</summary>
        private ui_image_view CreateView(long images, long trigger_position)
        {
            // images and trigger_position size the view's navigator and place its trigger mark.
            ui_image_view view = new ui_image_view(null, images, trigger_position);
            view.Dock = DockStyle.Fill;
            // The view reports 1-based image numbers; subtracting 1 gives the 0-based numbers the
            // ranges and SelectImage use. Example: the view's image 1 is image 0 here.
            view.SetInChanged += delegate (object sender, uint image_no) { SetMarkerSetIn((int)image_no - 1); };
            view.SetOutChanged += delegate (object sender, uint image_no) { SetMarkerSetOut((int)image_no - 1); };
            // direct is false, so in a sync group the jump goes through the group first.
            view.SelectImage += delegate (object sender, uint image_no) { SelectImage((int)image_no - 1, false); };
            view.MiddleMouseButtonZoomFit += delegate { ZoomFit(); };
            view.MouseWheelZoomIn += delegate { ZoomIn(); };
            view.MouseWheelZoomOut += delegate { ZoomOut(); };
            view.ImageIsShown += delegate { m_image_is_shown = true; };
            view.SetStatusText += delegate (object sender, string text) { SetStatusBarPixelInformation(text); };
            Controls.Add(view);
            // Brought to the front so it lies over the other views docked in the same area.
            view.BringToFront();
            return view;
        }

        /// <summary>Replaces a mode's view by one whose navigator spans images frames.</summary>
        private ui_image_view ReplaceView(ui_image_view old, long images, long trigger_position)
        {
            // Visibility, mirroring and rotation carry over, so selecting another sequence keeps
            // the view's orientation.
            bool visible = old != null && old.Visible;
            ui_image_view view = CreateView(images, trigger_position);
            if (old != null)
            {
                view.MirrorHorizontal(old.MirrorHorizontal());
                view.MirrorVertical(old.MirrorVertical());
                view.Rotation(old.Rotation());
                // The old view is taken out of the tab and disposed, so only the new one remains
                // in the stack.
                Controls.Remove(old);
                old.Dispose();
            }
            // A new view starts hidden when the old one was hidden or missing; callers that want
            // it seen call Show afterwards.
            view.Visible = visible;
            return view;
        }

        #region modes

        /// <summary>Acquisition: the live view and the settings panel.</summary>
        public void SetModeAcquisition()
        {
            // When called off the UI thread, the call is rerun on the UI thread through Invoke and
            // this one returns.
            if (InvokeRequired)
            {
                Invoke(new SetModeAcquisitionDelegate(SetModeAcquisition));
                return;
            }
            HideViewCameraMemory();
            HideViewCameraSSD();
            HidePanels();
            // Set before the ribbon is built, so the ribbon matches the new mode.
            m_ribbonMenuMode = RIBBONMENU_MODE_ACQUISITION;
            CreateRibbonControlMenu();
            m_uiImageViewLive.Show();
            // Restores the left-panel page last chosen in acquisition.
            ShowPanel(m_activePanelModeForAcquisition);
        }

        /// <summary>Camera memory: the recorded sequences, played back in the memory view.</summary>
        public void SetModeCameraMemory()
        {
            if (InvokeRequired)
            {
                Invoke(new SetModeCameraMemoryDelegate(SetModeCameraMemory));
                return;
            }
            // Live stops first, waiting up to a second for its thread, so no live frames arrive
            // while the memory view shows.
            StopLive(1000);
            HideViewLive();
            HideViewCameraSSD();
            HidePanels();
            m_ribbonMenuMode = RIBBONMENU_MODE_CAMERA_MEMORY;
            CreateRibbonControlMenu();
            // -1 is out of range and so selects the last sequence.
            ShowViewCameraMemory(-1);
            ShowPanel(m_activePanelModeForMemory);
        }

        /// <summary>Camera SSD: the sequences saved on the camera's SSD.</summary>
        public void SetModeCameraSSD()
        {
            if (InvokeRequired)
            {
                Invoke(new SetModeCameraSSDDelegate(SetModeCameraSSD));
                return;
            }
            StopLive(1000);
            HideViewLive();
            HideViewCameraMemory();
            HidePanels();
            // The ribbon mode is set inside ShowViewCameraSSD. -1 selects no sequence, so the SSD
            // mode opens with only its sequence list.
            ShowViewCameraSSD(-1);
            ShowPanel(m_activePanelModeForSSD);
        }

        /// <summary>The sequences of the camera memory in the sequence box; the one selected (or the last) is shown.</summary>
        private void ShowViewCameraMemory(int sequence_no)
        {
            // The list is read from the camera on every call, so a new recording appears the next
            // time this mode is entered.
            m_memorySequences = m_camera != null ? CameraControl.GetMemorySequences(m_camera) : new List<CameraControl.MemorySequence>();
            m_memoryNumberOfSequences = m_memorySequences.Count;
            FillSequenceBox(m_memorySequences.Count);
            m_uiImageViewMemory.Show();
            if (m_memorySequences.Count > 0)
            {
                // Out-of-range numbers, -1 included, fall back to the last sequence. Example: with
                // 3 sequences, sequence_no 5 shows index 2, listed as 3.
                if (sequence_no < 0 || sequence_no >= m_memorySequences.Count)
                {
                    sequence_no = m_memorySequences.Count - 1;
                }
                SelectSequenceMemory((uint)sequence_no);
            }
            else
            {
                // With no sequences there is nothing to save, so the save buttons go off.
                DisableSaveSequenceButtons();
            }
        }

        /// <summary>The camera SSD's sequences; without a selected one the SSD mode offers only the sequence list.</summary>
        private void ShowViewCameraSSD(int sequence_no)
        {
            m_ssdSequences = m_camera != null ? CameraControl.GetSSDSequences(m_camera) : new List<CameraControl.MemorySequence>();
            m_ssdNumberOfSequences = m_ssdSequences.Count;
            // The list panel exists only after the SSD page was first shown, so it is filled only
            // then.
            if (m_uiCameraSequencesSSD != null)
            {
                FillSSDSequenceList();
            }
            // Only a valid index shows a sequence; any other clears the selection and gives the
            // ribbon without sequence controls.
            if (sequence_no >= 0 && sequence_no < m_ssdSequences.Count)
            {
                m_ribbonMenuMode = RIBBONMENU_MODE_CAMERA_SSD;
                CreateRibbonControlMenu();
                FillSequenceBox(m_ssdSequences.Count);
                m_uiImageViewSSD.Show();
                SelectSequenceSSD((uint)sequence_no);
            }
            else
            {
                // Cleared so that ShowCurrentImage and playback find no SSD sequence.
                m_ssdSequence = null;
                m_uiImageViewSSD.Hide();
                m_ribbonMenuMode = RIBBONMENU_MODE_CAMERA_SSD_NO_SEQUENCE_SELECTED;
                CreateRibbonControlMenu();
            }
        }

        private void FillSequenceBox(int count)
        {
            // Set while the items change, and reset afterwards, so these changes are marked as
            // made by code and not as the user's selection.
            m_sequence_selection_disable_event = true;
            RepositoryItemComboBox box = (RepositoryItemComboBox)m_reditSequenceSelected.Edit;
            box.Items.Clear();
            // The items are the 1-based sequence numbers shown to the user; list index i appears
            // as item i + 1.
            for (int i = 1; i <= count; i++)
            {
                box.Items.Add(i);
            }
            m_sequence_selection_disable_event = false;
        }

        private uint GetNumberOfSequencesMemory()
        {
            // The count as of the last listing, not a fresh read from the camera.
            return (uint)m_memoryNumberOfSequences;
        }

        private uint GetNumberOfSequencesSSD()
        {
            return (uint)m_ssdNumberOfSequences;
        }

        private uint GetActiveSequenceMemory()
        {
            // 0 when nothing is selected, the same number as the first sequence.
            return m_memorySequence != null ? (uint)m_memorySequences.IndexOf(m_memorySequence) : 0;
        }

        private uint GetActiveSequenceSSD()
        {
            return m_ssdSequence != null ? (uint)m_ssdSequences.IndexOf(m_ssdSequence) : 0;
        }

        /// <summary>
        /// Shows a memory sequence from its set-in: a new range over all its frames, a view whose
        /// navigator spans them with the trigger marked, and its first image.
        /// </summary>
        private bool SelectSequenceMemory(uint sequence_no)
        {
            // Also rejects every index while the list is empty.
            if (sequence_no >= m_memorySequences.Count)
            {
                return false;
            }
            // Playback stops first, so it does not read from the sequence, image and buffer being
            // replaced below.
            StopThreadPlayBack(1000);
            m_memorySequence = m_memorySequences[(int)sequence_no];
            SetRange(m_range_view_memory, m_memorySequence.Frames);
            // The sync-group range starts equal to the own range, with no offset between them.
            SetRange(m_range_view_memory_sync_group, m_memorySequence.Frames);
            m_sync_group_offset = 0;
            // The trigger time in microseconds: the trigger frame times 10^6 over the frame rate,
            // with the rate taken as at least 1. Example: trigger at frame 500 at 1000 fps gives
            // 500000. It is the reference the view's time stamps are shown against.
            m_timestamp_reference_view_memory = (ulong)m_memorySequence.TriggerPosition * 1000000UL / (ulong)Math.Max(1, m_memorySequence.Fps);
            // The previous native image is freed before a new one of this sequence's size takes
            // its place.
            NativeHeap.DeleteImage(m_image_view_memory);
            m_image_view_memory = CreateImage(m_memorySequence.Width, m_memorySequence.Height);
            m_pixels_memory = new byte[m_memorySequence.Width * m_memorySequence.Height];
            m_uiImageViewMemory = ReplaceView(m_uiImageViewMemory, m_memorySequence.Frames, m_memorySequence.TriggerPosition);
            m_uiImageViewMemory.Show();
            // The flag marks this EditValue change as made by code, not by the user.
            m_sequence_selection_disable_event = true;
            m_reditSequenceSelected.EditValue = (int)sequence_no + 1;
            m_sequence_selection_disable_event = false;
            EnableSaveSequenceButtons();
            // Image 0 is the sequence's first frame, which SetRange also made its set-in.
            ShowImage(0);
            return true;
        }

        private bool SelectSequenceSSDData(uint sequence_no)
        {
            if (sequence_no >= m_ssdSequences.Count)
            {
                return false;
            }
            // Only the data is prepared here. SelectSequenceSSDView builds the view afterwards and
            // relies on m_ssdSequence having been set by this call for the same number.
            m_ssdSequence = m_ssdSequences[(int)sequence_no];
            SetRange(m_range_view_ssd, m_ssdSequence.Frames);
            m_ssd_sequence_description = m_ssdSequence.Description;
            NativeHeap.DeleteImage(m_image_view_ssd);
            m_image_view_ssd = CreateImage(m_ssdSequence.Width, m_ssdSequence.Height);
            m_pixels_ssd = new byte[m_ssdSequence.Width * m_ssdSequence.Height];
            ShowSSDSequenceDetails(m_ssdSequence);
            return true;
        }

        private bool SelectSequenceSSDView(uint sequence_no)
        {
            // The view is sized from m_ssdSequence, not from sequence_no, which is only written
            // into the sequence box.
            m_uiImageViewSSD = ReplaceView(m_uiImageViewSSD, m_ssdSequence.Frames, m_ssdSequence.TriggerPosition);
            m_uiImageViewSSD.Show();
            m_sequence_selection_disable_event = true;
            m_reditSequenceSelected.EditValue = (int)sequence_no + 1;
            m_sequence_selection_disable_event = false;
            ShowImage(0);
            return true;
        }

        private static void SetRange(FootageRange range, int frames)
        {
            range.first_image = 0;
            // Set-in and set-out cover every frame. Example: 1000 frames give 0..999. With 0
            // frames, last_image and set_out become -1.
            range.last_image = frames - 1;
            range.set_in = 0;
            range.set_out = frames - 1;
            range.current_image = 0;
        }

        /// <summary>
        /// Converts an image number of this camera's sequence to the sync group's numbering and
        /// back; outside a sync group both are the same.
        /// </summary>
        private long TransformImageNumber(long image_no, TransformOutputFormat format)
        {
            if (!m_part_of_sync_group)
            {
                return image_no;
            }
            // Example: with offset 3, own image 10 becomes group image 13, and group image 13
            // converts back to 10.
            return format == TransformOutputFormat.SequenceGroup ? image_no + m_sync_group_offset : image_no - m_sync_group_offset;
        }

        #endregion

        #region images

        /// <summary>An 8-bit mono image of x by y pixels with the processing panel's values.</summary>
        private Velsalor.Imaging.Image* CreateImage(int x, int y)
        {
            Velsalor.Imaging.Image* image = NativeImage.Create(x, y, false, 0);
            // The processing values are set at creation, so a new image matches the others without
            // waiting for a change.
            SetProcessing(image);
            return image;
        }

        /// <summary>Gives an image the processing values; the view processes it with them when it draws it.</summary>
        private void SetProcessing(Velsalor.Imaging.Image* image)
        {
            if (image == null)
            {
                return;
            }
            NativeImage.SetBrightness(image, m_processing.Brightness());
            NativeImage.SetGamma(image, m_processing.Gamma());
            NativeImage.SetContrast(image, m_processing.Contrast());
            NativeImage.SetFalseColor(image, m_processing.FalseColor());
            NativeImage.SetEdgeDetection(image, m_processing.EdgeDetectionActive(), m_processing.EdgeDetectionLowerThreshold(), m_processing.EdgeDetectionL2Gradient());
        }

        /// <summary>A processing value changed: every view's image takes it and the view shown is drawn again.</summary>
        private void ApplyProcessing()
        {
            // The two arrays pair each view with its image by index, so both must keep the same
            // order.
            ui_image_view[] views = { m_uiImageViewLive, m_uiImageViewMemory, m_uiImageViewSSD };
            Velsalor.Imaging.Image*[] images = { m_image_view_live, m_image_view_memory, m_image_view_ssd };
            for (int i = 0; i < views.Length; i++)
            {
                // Each image is changed under its view's creation lock, the same lock
                // ShowCurrentImage holds while filling the image.
                views[i].LockImageCreation();
                try
                {
                    // SetProcessing skips null images, such as the SSD image before any SSD
                    // sequence has been selected.
                    SetProcessing(images[i]);
                }
                finally
                {
                    views[i].UnlockImageCreation();
                }
            }
            // The view's Actualize takes the image lock itself, so it is not called under
            // ActualizeView's lock (which would make it skip the redraw).
            ui_image_view view = GetCurrentView();
            if (view != null)
            {
                view.Actualize();
            }
            ShowHistogramOf(GetCurrentImage());
        }

        /// <summary>Shows image image_no (0-based) of the memory or SSD sequence shown.</summary>
        private void ShowImage(int image_no)
        {
            FootageRange range = GetCurrentFootageRange();
            if (range != null)
            {
                // The number is stored as given, without clamping to the range.
                range.current_image = image_no;
            }
            ShowCurrentImage();
        }

        private void SetCurrentImageNo(uint image_no)
        {
            // image_no is in the sync group's numbering and is converted to this sequence's own
            // numbering before it is shown.
            ShowImage((int)TransformImageNumber(image_no, TransformOutputFormat.Sequence));
        }

        /// <summary>Reads the current image of the memory or SSD sequence and hands it to its view.</summary>
        private void ShowCurrentImage()
        {
            FootageRange range = GetCurrentFootageRange();
            ui_image_view view = GetCurrentView();
            // Any mode other than camera memory reads from the SSD sequence.
            CameraControl.MemorySequence sequence = m_ribbonMenuMode == RIBBONMENU_MODE_CAMERA_MEMORY ? m_memorySequence : m_ssdSequence;
            Velsalor.Imaging.Image* image = GetCurrentImage();
            byte[] pixels = m_ribbonMenuMode == RIBBONMENU_MODE_CAMERA_MEMORY ? m_pixels_memory : m_pixels_ssd;
            // Any missing piece ends the call without showing anything, e.g. in acquisition or
            // before a sequence is selected.
            if (range == null || view == null || sequence == null || image == null || pixels == null)
            {
                return;
            }
            ulong time_marker;
            // The buffer is pinned only while the camera writes the frame into it.
            fixed (byte* p = pixels)
            {
                if (!CameraControl.ReadMemoryFrame(sequence, range.current_image, p, out time_marker))
                {
                    // A failed read leaves the previous image on screen.
                    return;
                }
            }
            // The FPN correction works on the byte buffer before it reaches the native image.
            CorrectFPN(pixels, sequence.Width, sequence.Height);
            ulong reference = m_ribbonMenuMode == RIBBONMENU_MODE_CAMERA_MEMORY ? m_timestamp_reference_view_memory : m_timestamp_reference_view_ssd;
            // Filling the image and handing it to the view happen under the view's creation lock,
            // the same lock ApplyProcessing takes.
            view.LockImageCreation();
            try
            {
                NativeImage.Fill(image, pixels);
                // The frame's time marker is shown relative to the trigger time set when the
                // sequence was selected.
                using (TimeMarker tm = new TimeMarker(reference))
                {
                    view.Image(image, range.current_image, tm.TimeToString(time_marker));
                }
            }
            finally
            {
                view.UnlockImageCreation();
            }
            ShowHistogramOf(image);
        }

        private void ShowHistogramOf(Velsalor.Imaging.Image* image)
        {
            // Only when the histogram is switched on and its panel exists.
            if (m_show_histogram && m_uiHistogram != null && image != null)
            {
                m_uiHistogram.ShowHistogram(image);
            }
        }

        #endregion

        #region live

        /// <summary>
        /// Starts the live view. In a sync group a request from this tab goes to the group (direct
        /// false); the group then starts every camera directly.
        /// </summary>
        public void StartLive(bool low_resolution, bool direct)
        {
            if (m_part_of_sync_group && !direct)
            {
                raise_LiveStartEvent(this, m_camera, low_resolution);
                return;
            }
            // A worker that has ended is busy until its completion has been handled.
            WaitFor(() => !m_threadReadImageViewLive.IsBusy || m_threadViewLiveIsRunning, 1000);
            // If the worker is still busy after the wait, or live is already running, nothing
            // starts, so a second call while live runs does nothing.
            if (m_camera == null || m_threadViewLiveIsRunning || m_threadReadImageViewLive.IsBusy)
            {
                return;
            }
            // The camera is put in live mode before the worker starts reading.
            CameraControl.SetMode(m_camera, CameraMode.Live);
            m_threadViewLiveStop = false;
            // Set here rather than in the worker, so a second StartLive right after this one sees
            // live running before the worker has begun.
            m_threadViewLiveIsRunning = true;
            m_rbtnLivePlay.Enabled = false;
            m_rbtnLiveStop.Enabled = true;
            ShowStatusBarFps(true);
            m_threadReadImageViewLive.RunWorkerAsync();
        }

        /// <summary>Stops the live view and waits up to time_out_in_ms for its thread.</summary>
        public void StopLive(int time_out_in_ms)
        {
            StopThreadViewLive(time_out_in_ms);
            // Only a camera still in live mode is told to stop, so this leaves other camera modes
            // alone.
            if (m_camera != null && CameraControl.GetMode(m_camera) == CameraMode.Live)
            {
                CameraControl.SetMode(m_camera, CameraMode.Stop);
            }
            // The buttons are updated only when the tab has a window handle or the call is on the
            // UI thread.
            if (IsHandleCreated || !InvokeRequired)
            {
                m_rbtnLivePlay.Enabled = true;
                m_rbtnLiveStop.Enabled = false;
            }
        }

        /// <summary>The live view's frames come from the frame grabber (ui_main opens it), which the tab releases when it closes.</summary>
        internal void UseFrameGrabber(Velsalor.Device.FrameGrabberAS* grabber)
        {
            m_grabber = grabber;
            if (grabber != null)
            {
                // An empty file name is reported as the default configuration; the message goes
                // both to the log and to the status bar.
                string file = Module1.ConfigFileOf(grabber);
                string message = "Frame grabber: " + (file != "" ? file : "default configuration");
                LogMessageInfo(message);
                SetStatusBarMessage(message);
            }
        }

        /// <summary>True while the live view runs.</summary>
        public bool IsLive()
        {
            // Follows the worker's flag, which StartLive sets and the end of the loop clears.
            return m_threadViewLiveIsRunning;
        }

        /// <summary>The number of live frames shown since the tab was made.</summary>
        public long LiveFramesShown()
        {
            return m_live_frame_no;
        }

        private bool WaitFor(Func<bool> done, int time_out_in_ms)
        {
            // The elapsed time is a difference of TickCount values in unchecked int arithmetic, so
            // it stays correct across TickCount's wraparound.
            int start = Environment.TickCount;
            while (!done())
            {
                if (Environment.TickCount - start > time_out_in_ms)
                {
                    return false;
                }
                // On the UI thread, pending messages are pumped so a worker's RunWorkerCompleted
                // handler, which runs there, can clear the flags being waited for; off the UI
                // thread the loop only sleeps.
                if (!InvokeRequired)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        private void StopThreadViewLive(int time_out_in_ms)
        {
            // The live loop checks this flag once per pass, so the stop takes effect after at most
            // one frame and its sleep.
            m_threadViewLiveStop = true;
            WaitFor(() => !m_threadViewLiveIsRunning, time_out_in_ms);
        }

        private void StopThreadViewMemory(int time_out_in_ms)
        {
            m_threadViewMemoryStop = true;
            WaitFor(() => !m_threadViewMemoryIsRunning, time_out_in_ms);
        }

        private void StopThreadViewSSD(int time_out_in_ms)
        {
            m_threadViewSSDStop = true;
            WaitFor(() => !m_threadViewSSDIsRunning, time_out_in_ms);
        }

        private void StopThreadCreateThumbnails(int time_out_in_ms)
        {
            m_threadCreateThumbnails_cancel = true;
            WaitFor(() => !m_threadCreateThumbnailsIsRunning, time_out_in_ms);
        }

        private void StopThreadCreateThumbnailsSSD(int time_out_in_ms)
        {
            m_threadCreateThumbnailsSSD_cancel = true;
            WaitFor(() => !m_threadCreateThumbnailsSSDIsRunning, time_out_in_ms);
        }

        /// <summary>
        /// The live view: the camera's frames at its size, one every frame period but at most 50
        /// a second, each into the live image and its view; the frame rate shown is that of the
        /// frames shown.
        /// </summary>
        private void m_threadReadImageViewLive_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                while (!m_threadViewLiveStop)
                {
                    m_start_read_image_tick = Environment.TickCount;
                    GrabLiveFrame(true);
                    m_fps.Trigger();
                    // The frame-rate text is updated on every tenth frame only, not on every
                    // frame.
                    if (m_live_frame_no % 10 == 0)
                    {
                        SetStatusBarFps(m_fps.CurrentFps());
                    }
                    m_stop_read_image_tick = Environment.TickCount;
                    // The frame period in ms at the camera's frame rate, never below 20 ms (50
                    // images a second), with the rate taken as at least 1. Example: 1000 fps gives
                    // 1 ms, raised to 20; 25 fps gives 40 ms.
                    int period = Math.Max(20, 1000 / Math.Max(1, CameraControl.GetFrameRate(m_camera)));
                    // The time spent reading is taken off the period; a read that takes longer
                    // than the period means no sleep at all.
                    int rest = period - (m_stop_read_image_tick - m_start_read_image_tick);
                    if (rest > 0)
                    {
                        System.Threading.Thread.Sleep(rest);
                    }
                }
            }
            finally
            {
                // Cleared in finally so StopLive's wait ends even when the loop throws.
                m_threadViewLiveIsRunning = false;
            }
        }

        private void m_threadReadImageViewLive_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cleared again on the UI thread. An exception ends the loop, and its message is
            // logged here.
            m_threadViewLiveIsRunning = false;
            ShowStatusBarFps(false);
            if (e.Error != null)
            {
                LogMessageError("Live view: " + e.Error.Message);
            }
        }

        /// <summary>The memory view reads no images of its own: playback and selection show them.</summary>
        private void m_threadReadImageViewMemory_DoWork(object sender, DoWorkEventArgs e)
        {
            m_threadViewMemoryIsRunning = false;
        }

        private void m_threadReadImageViewMemory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_threadViewMemoryIsRunning = false;
        }

        private void m_threadReadImageViewSSD_DoWork(object sender, DoWorkEventArgs e)
        {
            m_threadViewSSDIsRunning = false;
        }

        private void m_threadReadImageViewSSD_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_threadViewSSDIsRunning = false;
        }

        /// <summary>Thumbnails: the views' navigators show the sequence without thumbnail images.</summary>
        private void m_threadCreateThumbnails_DoWork(object sender, DoWorkEventArgs e)
        {
            m_threadCreateThumbnailsIsRunning = false;
        }

        private void m_threadCreateThumbnails_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_threadCreateThumbnailsIsRunning = false;
        }

        private void m_threadCreateThumbnailsSSD_DoWork(object sender, DoWorkEventArgs e)
        {
            m_threadCreateThumbnailsSSDIsRunning = false;
        }

        private void m_threadCreateThumbnailsSSD_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_threadCreateThumbnailsSSDIsRunning = false;
        }

        private void m_timerThumbnailsRefresh_Tick(object sender, EventArgs e)
        {
            // The timer stops itself first, so each start of it gives exactly one redraw.
            m_timerThumbnailsRefresh.Stop();
            RefreshImageView();
        }

        #endregion

        #region recording

        /// <summary>
        /// Starts a recording: the live view stops, the camera fills its memory and waits for the
        /// trigger. In a sync group a request from this tab goes to the group.
        /// </summary>
        public void RecordStart(bool direct)
        {
            if (m_part_of_sync_group && !direct)
            {
                // The index sent is the one the last direct start read from the camera.
                raise_RecordStartEvent(this, m_camera, m_recording_index);
                return;
            }
            // A recording worker still finishing gets up to a second; if it is still busy after
            // that, nothing starts.
            WaitFor(() => !m_threadRecord.IsBusy, 1000);
            if (m_camera == null || m_threadRecord.IsBusy)
            {
                return;
            }
            // Live stops first, so the live loop no longer reads from the camera once it starts
            // recording.
            StopLive(1000);
            // The flags are reset for this recording; RecordingFinished reads false until the
            // completion handler runs.
            m_recording_canceled = false;
            m_recording_finished = false;
            m_triggered_by_software = false;
            m_recording_index = CameraControl.GetRecordingIndex(m_camera);
            SetStatusBarMessage(m_statusTextRecordInitialize);
            m_recording_state = RecordingState.STATE_REC_START;
            CameraControl.StartRecording(m_camera);
            // The state is read back right after the start, so the status text can show whether
            // the camera is already waiting for a trigger.
            m_recording_state = CameraControl.GetRecordingState(m_camera);
            // True when the camera reports that it waits for the trigger; this picks the status
            // text below.
            m_camera_is_waiting_for_trigger = m_recording_state == RecordingState.STATE_REC_WAIT_FOR_TRIGGER;
            m_rbtnRecordStart.Enabled = false;
            m_rbtnLivePlay.Enabled = false;
            EnableRecordTriggerButton();
            EnableRecordCancelButton();
            // The settings form stays disabled until the recording's completion handler enables it
            // again.
            if (m_uiCameraSetup != null)
            {
                m_uiCameraSetup.EnableForm(false);
            }
            SetStatusBarMessage(m_camera_is_waiting_for_trigger ? m_statusTextRecordWaitingForTrigger : m_statusTextRecordRunning);
            raise_RecordingStarted(this);
            // The worker only watches the camera's state; the camera itself does the recording.
            m_threadRecord.RunWorkerAsync();
        }

        /// <summary>The software trigger.</summary>
        public void RecordTrigger(bool direct)
        {
            if (m_part_of_sync_group && !direct)
            {
                raise_RecordTriggerEvent(this, m_camera);
                return;
            }
            if (m_camera != null)
            {
                m_triggered_by_software = true;
                CameraControl.Trigger(m_camera);
                // The trigger button goes off after one trigger.
                DisableRecordTriggerButton();
            }
        }

        /// <summary>Stops a recording without trigger; the memory keeps the frames recorded.</summary>
        public void RecordStop(bool direct, int time_out_in_ms)
        {
            if (m_part_of_sync_group && !direct)
            {
                raise_RecordStopEvent(this, m_camera, time_out_in_ms);
                return;
            }
            if (m_camera != null)
            {
                m_recording_canceled = true;
                CameraControl.StopRecording(m_camera);
                // Waits until the completion handler has set m_recording_finished, which WaitFor
                // lets happen on the UI thread by pumping messages. A timeout returns without
                // further notice.
                WaitFor(() => m_recording_finished, time_out_in_ms);
            }
        }

        /// <summary>True once the last recording has ended (trigger or stop) and its sequence is in the memory.</summary>
        public bool RecordingFinished()
        {
            return m_recording_finished;
        }

        /// <summary>Waits for the camera to end the recording (trigger or stop), then returns.</summary>
        private void m_threadRecord_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                // Polled every 10 ms; m_recording_state is kept current for the whole recording.
                RecordingState state = CameraControl.GetRecordingState(m_camera);
                m_recording_state = state;
                // Only finished or aborted ends the loop, so a camera that reaches neither state
                // keeps the worker running.
                if (state == RecordingState.STATE_REC_FINISHED || state == RecordingState.STATE_REC_ABORTED)
                {
                    break;
                }
                System.Threading.Thread.Sleep(10);
            }
            // Cleared because the camera no longer waits once the recording has ended.
            m_camera_is_waiting_for_trigger = false;
        }

        /// <summary>The recording ended: the buttons come back and the memory mode shows the new sequence.</summary>
        private void m_threadRecord_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, so the ribbon, the settings form and the mode can be changed
            // directly.
            DisableRecordTriggerButton();
            DisableRecordCancelButton();
            m_rbtnRecordStart.Enabled = true;
            m_rbtnLivePlay.Enabled = true;
            if (m_uiCameraSetup != null)
            {
                m_uiCameraSetup.EnableForm(true);
                m_uiCameraSetup.Actualize();
            }
            // Aborted shows the abort text; every other end state shows the finished text.
            SetStatusBarMessage(m_recording_state == RecordingState.STATE_REC_ABORTED ? m_statusTextRecordAborted : m_statusTextRecordFinished);
            // Set only after the buttons and status are restored, so a caller waiting in
            // RecordStop resumes with the tab already idle.
            m_recording_finished = true;
            raise_RecordingStopped(this);
            // A tab of the sync group too: a tab left in acquisition, or showing the sequence it
            // recorded before it joined, would fail or save the wrong frames in the group's save.
            SetModeCameraMemory();
        }

        #endregion

        #region playback

        /// <summary>Plays the memory or SSD sequence between set-in and set-out, forwards or in reverse.</summary>
        public void PlayBackStart(bool reverse, bool direct)
        {
            if (m_part_of_sync_group && !direct)
            {
                raise_PlayBackStartEvent(this, m_camera, reverse);
                return;
            }
            // The same wait as for live: a worker whose loop has ended but whose completion has
            // not yet run is given up to a second.
            WaitFor(() => !m_threadPlayBack.IsBusy || m_threadPlayBackIsRunning, 1000);
            // No range means acquisition or no sequence selected, so there is nothing to play.
            if (GetCurrentFootageRange() == null || m_threadPlayBack.IsBusy || m_threadPlayBackIsRunning)
            {
                return;
            }
            m_playback_reverse = reverse;
            m_threadPlayBackStop = false;
            // Set before the worker starts, so a second call right after this one sees playback
            // running.
            m_threadPlayBackIsRunning = true;
            m_threadPlayBack.RunWorkerAsync();
        }

        public void PlayBackStop(bool direct)
        {
            if (m_part_of_sync_group && !direct)
            {
                raise_PlayBackStopEvent(this, m_camera);
                return;
            }
            // Each tab's playback runs on its own worker, so the direct call stops just this tab's
            // thread.
            StopThreadPlayBack(1000);
        }

        public bool IsPlaying()
        {
            return m_threadPlayBackIsRunning;
        }

        private void StopThreadPlayBack(int time_out_in_ms)
        {
            m_threadPlayBackStop = true;
            WaitFor(() => !m_threadPlayBackIsRunning, time_out_in_ms);
        }

        /// <summary>One image on (or back), wrapping within set-in and set-out.</summary>
        public void PlayBackNext(bool direct)
        {
            if (m_part_of_sync_group && !direct)
            {
                raise_PlayBackNextEvent(this, m_camera);
                return;
            }
            // Unlike the playback loop, this step is not taken under m_lock_playback.
            IncrementCurrentImageNo();
            ShowCurrentImage();
        }

        public void PlayBackPrev(bool direct)
        {
            if (m_part_of_sync_group && !direct)
            {
                raise_PlayBackPrevEvent(this, m_camera);
                return;
            }
            DecrementCurrentImageNo();
            ShowCurrentImage();
        }

        public void PlayBackSkipToBegin(bool direct)
        {
            if (m_part_of_sync_group && !direct)
            {
                raise_PlayBackSkipToBeginEvent(this, m_camera);
                return;
            }
            ShowFirstImage();
        }

        public void PlayBackSkipToEnd(bool direct)
        {
            if (m_part_of_sync_group && !direct)
            {
                raise_PlayBackSkipToEndEvent(this, m_camera);
                return;
            }
            ShowLastImage();
        }

        /// <summary>Jumps to image image_no (0-based, of the group in a sync group).</summary>
        public void SelectImage(int image_no, bool direct)
        {
            if (m_part_of_sync_group && !direct)
            {
                raise_PlayBackSelectImageEvent(this, image_no);
                return;
            }
            FootageRange range = GetCurrentFootageRange();
            if (range != null)
            {
                // Converted from the group's numbering to the sequence's own, then clamped to
                // first_image..last_image rather than to set-in and set-out. Example: with range
                // 0..999 and offset 3, group image 2 gives -1, clamped to 0, and group image 1200
                // gives 1197, clamped to 999.
                long own = TransformImageNumber(image_no, TransformOutputFormat.Sequence);
                ShowImage((int)Math.Max(range.first_image, Math.Min(range.last_image, own)));
            }
        }

        /// <summary>The playback speed: 1 plays the sequence at its recording frame rate.</summary>
        public void PlayBackSpeed(double speed)
        {
            // Zero and negative speeds are ignored, and the old speed stays.
            if (speed > 0)
            {
                m_playback_speed = speed;
                // The flag is set only while the edit value is written, so this write can be told
                // apart from a user's entry.
                m_playback_speed_changed_external = true;
                m_reditPlaybackSpeed.EditValue = speed;
                m_playback_speed_changed_external = false;
            }
        }

        public double PlayBackSpeed()
        {
            return m_playback_speed;
        }

        /// <summary>The number (0-based) of the image shown in the memory or SSD mode; -1 in acquisition.</summary>
        public int CurrentImageNo()
        {
            FootageRange range = GetCurrentFootageRange();
            return range != null ? range.current_image : -1;
        }

        /// <summary>
        /// Plays at the sequence's frame rate times the speed: up to 25 images a second are shown,
        /// faster speeds skip images (m_image_no_increment).
        /// </summary>
        private void m_threadPlayBack_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                while (!m_threadPlayBackStop)
                {
                    // The sequence is read again on every pass, so a change of mode or selection
                    // takes effect on the next image, and no sequence ends playback.
                    CameraControl.MemorySequence sequence = m_ribbonMenuMode == RIBBONMENU_MODE_CAMERA_MEMORY ? m_memorySequence : m_ssdSequence;
                    if (sequence == null)
                    {
                        break;
                    }
                    // Images per second to play. Example: 1000 fps at speed 0.1 gives 100.
                    double rate = sequence.Fps * m_playback_speed;
                    int delay = 40;
                    // Images stepped per shown image: the rate times 40 ms, rounded, at least 1.
                    // Example: rate 100 steps 4 images every 40 ms; rate 30 gives 1.2, rounded to
                    // 1, so 25 images a second are shown instead of 30.
                    m_image_no_increment = Math.Max(1.0, Math.Round(rate * 0.04));
                    if (rate < 25.0)
                    {
                        // Below 25 images a second, each image is shown for its own period, with
                        // the rate taken as at least 0.001 to avoid dividing by zero. Example:
                        // rate 10 gives 100 ms per image.
                        delay = (int)(1000.0 / Math.Max(0.001, rate));
                    }
                    lock (m_lock_playback)
                    {
                        // Stepping one image at a time lets each step wrap at set-in or set-out on
                        // its own.
                        for (int i = 0; i < (int)m_image_no_increment; i++)
                        {
                            if (m_playback_reverse)
                            {
                                DecrementCurrentImageNo();
                            }
                            else
                            {
                                IncrementCurrentImageNo();
                            }
                        }
                        // The image is read once, after all steps, so the images skipped in
                        // between are never read.
                        ShowCurrentImage();
                    }
                    int waited = 0;
                    // The wait is cut into slices of at most 10 ms, so a stop ends it within about
                    // 10 ms; each slice counts as 10 ms, even a shorter last one.
                    while (waited < delay && !m_threadPlayBackStop)
                    {
                        System.Threading.Thread.Sleep(Math.Min(10, delay - waited));
                        waited += 10;
                    }
                }
            }
            finally
            {
                // Cleared in finally so StopThreadPlayBack's wait ends after an exception too, or
                // when no sequence was found.
                m_threadPlayBackIsRunning = false;
            }
        }

        private void m_threadPlayBack_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cleared again on the UI thread; an exception ends playback and its message is
            // logged.
            m_threadPlayBackIsRunning = false;
            if (e.Error != null)
            {
                LogMessageError("Playback: " + e.Error.Message);
            }
        }

        #endregion

        #region panels

        private void HidePanels()
        {
            // Each panel exists only after it was first loaded, hence the null checks.
            if (m_uiCameraSetup != null)
            {
                m_uiCameraSetup.Hide();
            }
            if (m_uiImageProcessing != null)
            {
                m_uiImageProcessing.Hide();
            }
            if (m_uiCameraSequencesSSD != null)
            {
                m_uiCameraSequencesSSD.Hide();
            }
        }

        /// <summary>Shows the left panel's page of the mode: camera settings, image processing or SSD sequences.</summary>
        private void ShowPanel(PanelMode mode)
        {
            HidePanels();
            switch (mode)
            {
                case PanelMode.CameraSettings:
                    // The camera settings page exists only in acquisition; in any other mode the
                    // page stays hidden and the dock panel is left as it is.
                    if (m_ribbonMenuMode == RIBBONMENU_MODE_ACQUISITION)
                    {
                        ShowPanelCameraSettings(true);
                        m_dockPanelLeft.Show();
                    }
                    break;
                case PanelMode.ImageProcessing:
                    LoadUIImageProcessing();
                    m_uiImageProcessing.Show();
                    m_dockPanelLeft.Show();
                    break;
                case PanelMode.SequenceSSD:
                    LoadUISequencesSSD();
                    m_uiCameraSequencesSSD.Show();
                    m_dockPanelLeft.Show();
                    break;
                default:
                    // None, or any other value, closes the left dock panel.
                    m_dockPanelLeft.Hide();
                    break;
            }
            // The ribbon buttons follow the page chosen; with None all three are up.
            m_rbtnSettingsCamera.Down = mode == PanelMode.CameraSettings;
            m_rbtnImageProcessing.Down = mode == PanelMode.ImageProcessing;
            m_rbtnSSDSequences.Down = mode == PanelMode.SequenceSSD;
            // Remembered for the current mode; TogglePanel compares against it.
            SetActivePanelMode(mode);
        }

        private void TogglePanel(PanelMode mode)
        {
            // Any mode other than acquisition and memory counts as SSD, including the SSD mode
            // with no sequence selected.
            PanelMode active = m_ribbonMenuMode == RIBBONMENU_MODE_ACQUISITION ? m_activePanelModeForAcquisition
                : m_ribbonMenuMode == RIBBONMENU_MODE_CAMERA_MEMORY ? m_activePanelModeForMemory : m_activePanelModeForSSD;
            // Choosing the page already shown closes it, and choosing another page switches to it.
            // Example: in memory mode with processing open, pressing processing gives None.
            ShowPanel(active == mode ? PanelMode.None : mode);
        }

        /// <summary>The image processing panel, made once; a camera's frames are 8-bit mono.</summary>
        private void LoadUIImageProcessing()
        {
            if (m_uiImageProcessing == null)
            {
                m_uiImageProcessing = new ui_image_processing(false, m_processing);
                // Each change is stored in m_processing first, then ApplyProcessing gives it to
                // all three images and redraws the view shown.
                m_uiImageProcessing.BrightnessChanged += delegate (object sender, int value) { m_processing.Brightness(value); ApplyProcessing(); };
                m_uiImageProcessing.ContrastChanged += delegate (object sender, int value) { m_processing.Contrast(value); ApplyProcessing(); };
                m_uiImageProcessing.GammaChanged += delegate (object sender, double value) { m_processing.Gamma(value); ApplyProcessing(); };
                m_uiImageProcessing.FalseColorChanged += delegate (object sender, int value) { m_processing.FalseColor(value); ApplyProcessing(); };
                m_uiImageProcessing.EdgeDetectionChanged += delegate (object sender, bool activate, double threshold_min, bool l2_gradient)
                {
                    m_processing.EdgeDetectionActive(activate);
                    // The threshold arrives as a double and is truncated to int, e.g. 12.7 becomes
                    // 12.
                    m_processing.EdgeDetectionLowerThreshold((int)threshold_min);
                    m_processing.EdgeDetectionL2Gradient(l2_gradient);
                    ApplyProcessing();
                };
                // Made a child control so it docks inside the left panel instead of opening as a
                // window of its own.
                m_uiImageProcessing.TopLevel = false;
                m_uiImageProcessing.Dock = DockStyle.Fill;
                m_dockPanelLeft.Controls.Add(m_uiImageProcessing);
            }
        }

        /// <summary>The camera SSD's sequence list, made once, with its events.</summary>
        private void LoadUISequencesSSD()
        {
            if (m_uiCameraSequencesSSD == null)
            {
                m_uiCameraSequencesSSD = new ui_camera_ssd_sequences();
                m_uiCameraSequencesSSD.TopLevel = false;
                m_uiCameraSequencesSSD.Dock = DockStyle.Fill;
                // Picking a sequence shows it in the SSD view, or clears the view for an index out
                // of range.
                m_uiCameraSequencesSSD.SelectedSequenceChanged += delegate (object sender, int sequence_no) { ShowViewCameraSSD(sequence_no); };
                m_uiCameraSequencesSSD.DeleteSSDSequence += delegate { DeleteSSDSequence(); };
                m_uiCameraSequencesSSD.EditSequenceDescriptionSSD += delegate { EditSSDSequenceDescription(); };
                m_uiCameraSequencesSSD.RefreshSSDSequence += delegate { RefreshSSDSequences(); };
                m_uiCameraSequencesSSD.FormatSSDSequence += delegate { FormatSSD(true); };
                m_uiCameraSequencesSSD.SaveSequencesFromSSDToProject += delegate (object sender, ListView.SelectedListViewItemCollection list)
                {
                    List<int> indices = new List<int>();
                    foreach (ListViewItem item in list)
                    {
                        // The list positions are passed on as the SSD sequence indices.
                        indices.Add(item.Index);
                    }
                    SaveSSDSequencesToProject(indices, true);
                };
                m_uiCameraSequencesSSD.ExportSequencesFromSSDToAVI += delegate
                {
                    // There is no AVI export straight from the SSD; the user gets a message
                    // instead.
                    MessageBox.Show(this, Velsalor.Resource.Localization.GetString("RSTR_MSG_EXPORT_SSD_AVI", "Save the sequences to the project first, then export them from the footage."));
                };
                m_dockPanelLeft.Controls.Add(m_uiCameraSequencesSSD);
                // Filled once on creation; ShowViewCameraSSD refills it afterwards.
                FillSSDSequenceList();
            }
        }

        #endregion
    }
}
