/*
 * A camera window form that holds the ribbon controls, native image buffers, background workers
 * and handler fields for live, camera-memory and SSD views. The code here does four things: it
 * tears the window down, keeps the rotate buttons in step with the current rotation angle,
 * refreshes an image view, and stores footage in the project. Disposal runs PrepareForClose first,
 * then frees native memory, then managed objects, then calls base.Dispose, and disposes m_fps
 * last. View refreshes and thumbnail requests share m_timerThumbnailsRefresh, which is restarted
 * rather than fired directly. FootageSave asks the camera system for the project and either keeps
 * the new footage or deletes it again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using Velsalor.Device.Camera;
using Velsalor.ImageCreation;
using Velsalor.Imaging;
using Velsalor.Logging;
using Velsalor.Project;
using Velsalor.Resource;
using Velsalor.Settings;
using Velsalor.Utilities;
using BayerFormat = Velsalor.Device.Camera.BayerFormat;
using ColorFormat = Velsalor.Device.Camera.ColorFormat;

namespace Velsalor
{
   public unsafe partial class ui_camera : Form
   {
      #region Fields
      private DockManager m_dockManagerCamera;
      private DockPanel m_dockPanelLeft;
      private ImageCollection m_imageCollectionMenu;
      private BarStaticItem m_placeholder01;
      private BarStaticItem m_placeholder02;
      private BarStaticItem m_placeholder03;
      private BarStaticItem m_placeholder04;
      private BarSubItem m_rbmHome;
      private BarButtonItem m_rbmbtnAcquisition;
      private BarButtonItem m_rbmbtnCameraMemory;
      private BarButtonItem m_rbmbtnCameraSSD;
      private BarButtonItem m_rbtnCommandExecute;
      private BarButtonItem m_rbtnCorrectionFPNEnable;
      private BarButtonItem m_rbtnCorrectionFPNRecord;
      private BarButtonItem m_rbtnFootageSaveToProject;
      private BarButtonItem m_rbtnFootageSaveToSSD;
      private BarButtonItem m_rbtnFootageSetIn;
      private BarButtonItem m_rbtnFootageSetOut;
      private BarButtonItem m_rbtnImageMirrorHorizontal;
      private BarButtonItem m_rbtnImageMirrorVertical;
      private BarButtonItem m_rbtnImageProcessing;
      private BarButtonItem m_rbtnImageRotateLeft_0;
      private BarButtonItem m_rbtnImageRotateLeft_90;
      private BarButtonItem m_rbtnImageRotateLeft_180;
      private BarButtonItem m_rbtnImageRotateLeft_270;
      private BarButtonItem m_rbtnImageRotateRight_0;
      private BarButtonItem m_rbtnImageRotateRight_90;
      private BarButtonItem m_rbtnImageRotateRight_180;
      private BarButtonItem m_rbtnImageRotateRight_270;
      private BarButtonItem m_rbtnLivePlay;
      private BarButtonItem m_rbtnLiveStop;
      private BarButtonItem m_rbtnRecordCancel;
      private BarButtonItem m_rbtnRecordStart;
      private BarButtonItem m_rbtnRecordTrigger;
      private BarButtonItem m_rbtnSettings;
      private BarButtonItem m_rbtnSettingsCamera;
      private BarButtonItem m_rbtnSettingsLoad;
      private BarButtonItem m_rbtnSSDSequences;
      private BarButtonItem m_rbtnPlaybackNextImage;
      private BarButtonItem m_rbtnPlaybackPlay;
      private BarButtonItem m_rbtnPlaybackPrevImage;
      private BarButtonItem m_rbtnPlaybackReverse;
      private BarButtonItem m_rbtnPlaybackSkipToBegin;
      private BarButtonItem m_rbtnPlaybackSkipToEnd;
      private BarButtonItem m_rbtnPlaybackStop;
      private BarButtonItem m_rbtnZoomIn;
      private BarButtonItem m_rbtnZoomOrigin;
      private BarButtonItem m_rbtnZoomOut;
      private RepositoryItemComboBox m_rcbeditPlaybackSpeed;
      private RepositoryItemComboBox m_rcbeditSequenceSelected;
      private BarEditItem m_reditPlaybackSpeed;
      private BarEditItem m_reditSequenceSelected;
      private RepositoryItemTextEdit m_reditSequenceAvailableEdit;
      private RibbonControl m_ribbonCamera;
      private RibbonPage m_ribbonPageCamera;
      private RibbonPageGroup m_ribbonGroupCommand;
      private RibbonPageGroup m_ribbonGroupCorrection;
      private RibbonPageGroup m_ribbonGroupFootage;
      private RibbonPageGroup m_ribbonGroupHome;
      private RibbonPageGroup m_ribbonGroupImage;
      private RibbonPageGroup m_ribbonGroupLive;
      private RibbonPageGroup m_ribbonGroupPlayback;
      private RibbonPageGroup m_ribbonGroupRecord;
      private RibbonPageGroup m_ribbonGroupSettings;
      private RibbonPageGroup m_ribbonGroupSequences;
      private RibbonPageGroup m_ribbonGroupSequencesSSD;
      private RibbonPageGroup m_ribbonGroupZoom;
      private BarSubItem m_rmenuImageMirror;
      private BarSubItem m_rmenuImageRotateLeft;
      private BarSubItem m_rmenuImageRotateRight;
      private StatusStrip m_statusBarCamera;
      /// <summary>
      /// Restarted by ActualizeThumbnails and ActualizeView. Because each call stops and starts it
      /// again, a burst of calls moves its next tick later instead of adding extra ticks.
      /// </summary>
      private System.Windows.Forms.Timer m_timerThumbnailsRefresh;
      private BackgroundWorker m_threadPlayBack;
      private BackgroundWorker m_threadReadImageViewLive;
      private BackgroundWorker m_threadReadImageViewMemory;
      private BackgroundWorker m_threadReadImageViewSSD;
      private BackgroundWorker m_threadRecord;
      private ToolStripStatusLabel m_toolStripFramerateLabel;
      private ToolStripStatusLabel m_toolStripFramerateValue;
      private ToolStripStatusLabel m_toolStripStatusInformation;
      private ToolStripStatusLabel m_toolStripStatusPixelInformation;
      /// <summary>
      /// Values held in m_ribbonMenuMode. ActualizeThumbnails only acts in modes 1 (camera memory)
      /// and 2 (camera SSD). Mode 0 (acquisition) and mode 3 (SSD with no sequence selected) leave
      /// the timer alone.
      /// </summary>
      private const uint RIBBONMENU_MODE_ACQUISITION = 0;
      private const uint RIBBONMENU_MODE_CAMERA_MEMORY = 1;
      private const uint RIBBONMENU_MODE_CAMERA_SSD = 2;
      private const uint RIBBONMENU_MODE_CAMERA_SSD_NO_SEQUENCE_SELECTED = 3;
      private PanelMode m_activePanelModeForAcquisition;
      private PanelMode m_activePanelModeForMemory;
      private PanelMode m_activePanelModeForSSD;
      private bool m_activate_thumbnails_creation;
      private bool m_activate_thumbnails_creation_ssd;
      /// <summary>
      /// Raw pointer to the camera object; the class is unsafe so it can hold pointers like this
      /// and the native image buffers below.
      /// </summary>
      private CameraBase* m_camera;
      private bool m_camera_is_waiting_for_trigger;
      /// <summary>
      /// Native camera-system pointer. FootageSave dereferences it to get the project and its
      /// parameters, so it must be valid whenever footage is saved.
      /// </summary>
      private CamSystem* m_camSystem;
      private bool m_cancel_save_sequence;
      private bool m_cancel_export_sequence;
      private bool m_correctFPN;
      private bool m_disable_timeout_message;
      private bool m_part_of_sync_group;
      private bool m_sequence_selection_disable_event;
      private int[] m_correctionDataFPN;
      private bool m_create_new_trigger_roi;
      private int[] m_cropped_correction_data_fpn;
      private int m_fpn_correction_data_average;
      private int m_fpn_correction_data_size;
      /// <summary>
      /// Readonly, and the last object Dispose releases, after base.Dispose has run.
      /// </summary>
      private readonly Fps m_fps;
      private bool m_image_is_shown;
      /// <summary>
      /// Native image buffers for the live, memory and SSD views. Dispose releases each one with
      /// NativeHeap.DeleteImage.
      /// </summary>
      private Velsalor.Imaging.Image* m_image_view_live;
      private Velsalor.Imaging.Image* m_image_view_memory;
      private Velsalor.Imaging.Image* m_image_view_ssd;
      private bool m_is_trigger_mode_auto;
      private Mutex m_lockImageLive;
      private Mutex m_lockImageMemory;
      private Velsalor.Application.Logging m_logger;
      private bool m_manual_selected;
      private ulong m_manual_selected_image;
      private BayerFormat m_memoryBayerFormat;
      private ColorFormat m_memoryColorFormat;
      private int m_memoryNumberOfSequences;
      /// <summary>
      /// Native sequence parameters for camera memory. Dispose deletes this and sets it to null, so
      /// a later Dispose skips it.
      /// </summary>
      private SequenceParameter* m_memorySequenceParameter;
      private bool m_playback_reverse;
      private double m_playback_speed;
      private Velsalor.Project.Project m_project;
      /// <summary>
      /// Native footage ranges for the memory view, the memory sync group and the SSD view. Dispose
      /// passes each one by ref to NativeHeap.Release.
      /// </summary>
      private FootageRange m_range_view_memory;
      private FootageRange m_range_view_memory_sync_group;
      private SequenceGroupParameter m_sequence_group_parameter_memory;
      private FootageRange m_range_view_ssd;
      private bool m_recording_canceled;
      private int m_recording_index;
      /// <summary>
      /// Current ribbon mode, one of the RIBBONMENU_MODE_* constants above.
      /// </summary>
      private uint m_ribbonMenuMode;
      private int m_sensor_size_max_x;
      private int m_sensor_size_max_y;
      private int m_sensor_size_min_x;
      private int m_sensor_size_min_y;
      private string m_serial;
      private bool m_show_histogram;
      private int m_ssdNumberOfSequences;
      /// <summary>
      /// Native SSD sequence parameters. Dispose deletes this and sets it to null, the same way as
      /// m_memorySequenceParameter.
      /// </summary>
      private SequenceParameterSSD* m_ssdSequenceParameter;
      private string m_ssd_sequence_description;
      private RecordingState m_recording_state;
      private string m_statusTextRecordAborted;
      private string m_statusTextRecordFinished;
      private string m_statusTextRecordRunning;
      private string m_statusTextRecordSaveSSD;
      private string m_statusTextRecordAllocateMemory;
      private string m_statusTextRecordInitialize;
      private string m_statusTextRecordStart;
      private string m_statusTextRecordWaitingForTrigger;
      private bool m_threadCreateThumbnailsSSDIsRunning;
      private bool m_threadCreateThumbnailsSSD_cancel;
      private bool m_threadCreateThumbnailsIsRunning;
      private bool m_threadCreateThumbnails_cancel;
      private bool m_threadPlayBackIsRunning;
      private bool m_threadPlayBackStop;
      private bool m_threadViewLiveIsRunning;
      private bool m_threadViewLiveStop;
      private bool m_threadViewMemoryIsRunning;
      private bool m_threadViewMemoryStop;
      private bool m_threadViewSSDIsRunning;
      private bool m_threadViewSSDStop;
      private List<RawImageData> m_thumbnails_memory;
      private List<RawImageData> m_thumbnails_ssd;
      private ulong m_timestamp_difference_view_memory;
      private ulong m_timestamp_difference_view_ssd;
      private ulong m_timestamp_reference_view_memory;
      private ulong m_timestamp_reference_view_ssd;
      /// <summary>
      /// Disposable. Dispose releases it and then sets it to null.
      /// </summary>
      private TriggerROI m_trigger_roi;
      private int m_trigger_roi_sensitivity;
      private bool m_triggered_by_software;
      private ui_camera_setup m_uiCameraSetup;
      private ui_camera_ssd_sequences m_uiCameraSequencesSSD;
      private ui_image_processing m_uiImageProcessing;
      private ui_image_view m_uiImageViewLive;
      private ui_image_view m_uiImageViewMemory;
      private ui_image_view m_uiImageViewSSD;
      private ui_camera_histogram m_uiHistogram;
      private int m_start_read_image_tick;
      private int m_stop_read_image_tick;
      private bool m_mouse_wheel_event_processed;
      private BackgroundWorker m_threadCreateThumbnails;
      private BackgroundWorker m_threadCreateThumbnailsSSD;
      private BarButtonItem m_rbtnHistogram;
      private RibbonPageGroup m_ribbonGroupAnalysis;
      private DockPanel m_dockPanelRight;
      private ControlContainer dockPanel1_Container;
      private BarButtonItem m_rbtnZoomFit;
      private ToolStripStatusLabel m_toolStripSpacer;
      private ToolStripStatusLabel m_toolStripZoomLabel;
      private ToolStripStatusLabel m_toolStripZoom;
      private ToolStripStatusLabel m_toolStripRotationLabel;
      private ToolStripStatusLabel m_toolStripRotation;
      private BarButtonItem m_rbtnImageSnapshot;
      private bool m_recording_finished;
      private bool m_playback_speed_changed_external;
      private BarButtonItem m_rbtnImageGrid;
      private BarButtonItem m_rbtnSSDRefresh;
      private BarButtonItem m_rbtnSSDFormat;
      private BarButtonItem m_rbtnSSDDelete;
      private double m_image_no_increment;
      private RadialMenu m_radialMenu;
      private BarButtonItem m_rbtnImageThreadCross;
      private BarCheckItem m_rbtnImageOverexposed;
      private BarButtonItem m_placeholder06;
      private BarButtonItem m_rbtnImageSnapshotAuto;
      private double m_zoomFactorSSDMin;
      private CameraMemoryFootageSavedEventHandler m_handlerCameraMemoryFootageSaved;
      private CameraSetupLoadClickEventHandler m_handlerCameraSetupLoadClick;
      private CameraSetupSaveClickEventHandler m_handlerCameraSetupSaveClick;
      private EnableParentFormEventHandler m_handlerEnableParentForm;
      private FootageSaveToProjectEventHandler m_handlerFootageSaveToProject;
      private RecordingStartedEventHandler m_handlerRecordingStarted;
      private RecordingStoppedEventHandler m_handlerRecordingStopped;
      private ProjectSaveEventHandler m_handlerProjectSave;
      private LiveStartEventHandler m_handlerLiveStart;
      private LiveStopEventHandler m_handlerLiveStop;
      private PlayBackStartEventHandler m_handlerPlayBackStart;
      private PlayBackStopEventHandler m_handlerPlayBackStop;
      private PlayBackSkipToBeginEventHandler m_handlerPlayBackSkipToBegin;
      private PlayBackSkipToEndEventHandler m_handlerPlayBackSkipToEnd;
      private PlayBackPrevEventHandler m_handlerPlayBackPrev;
      private PlayBackNextEventHandler m_handlerPlayBackNext;
      private PlayBackSpeedChangedEventHandler m_handlerPlayBackSpeedChanged;
      private PlayBackSelectImageEventHandler m_handlerPlayBackSelectImage;
      private RecordStartEventHandler m_handlerRecordStart;
      private RecordStopEventHandler m_handlerRecordStop;
      private RecordTriggerEventHandler m_handlerRecordTrigger;
      private SetModeCameraMemoryEventHandler m_handlerSetModeCameraMemory;
      private SetModeCameraAcquisitionEventHandler m_handlerSetModeCameraAcquisition;
      private SetMarkerSetInEventHandler m_handlerSetMarkerSetIn;
      private SetMarkerSetOutEventHandler m_handlerSetMarkerSetOut;
      private FrameRateChangedEventHandler m_handlerFrameRateChanged;
      private SnapshotAutoEventHandler m_handlerSnapshotAuto;
      #endregion

      #region Dispose
      /// <summary>
      /// Frees native memory and owned objects. When disposing is false, only base.Dispose runs and
      /// none of the native buffers, ranges or parameters below are released.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // Runs first, while the images, ranges, sequence parameters and trigger ROI are all
            // still allocated.
            PrepareForClose();

            // The image pointers go back through NativeHeap.DeleteImage and are not checked for
            // null here.
            NativeHeap.DeleteImage(m_image_view_ssd);
            NativeHeap.DeleteImage(m_image_view_live);
            NativeHeap.DeleteImage(m_image_view_memory);

            // Release takes each range by ref, so the field itself is handed over to NativeHeap
            // for release.
            NativeHeap.Release(ref m_range_view_memory);
            NativeHeap.Release(ref m_range_view_memory_sync_group);
            NativeHeap.Release(ref m_range_view_ssd);

            // components is the designer container. It is disposed before the SSD sequence window
            // and the native parameter blocks.
            if (components != null)
            {
               components.Dispose();
            }

            // The SSD sequences window is disposed and its reference cleared, so a repeated
            // Dispose call does not touch it again.
            if (m_uiCameraSequencesSSD != null)
            {
               m_uiCameraSequencesSSD.Dispose();
               m_uiCameraSequencesSSD = null;
            }

            // Null checks with reset after Delete make these two native blocks safe to reach more
            // than once during disposal.
            if (m_memorySequenceParameter != null)
            {
               NativeHeap.Delete(m_memorySequenceParameter);
               m_memorySequenceParameter = null;
            }

            if (m_ssdSequenceParameter != null)
            {
               NativeHeap.Delete(m_ssdSequenceParameter);
               m_ssdSequenceParameter = null;
            }

            // The FPN correction arrays are managed memory. Clearing the fields only drops the
            // references so the garbage collector can reclaim the arrays.
            if (m_cropped_correction_data_fpn != null)
            {
               m_cropped_correction_data_fpn = null;
            }

            if (m_correctionDataFPN != null)
            {
               m_correctionDataFPN = null;
            }

            // The trigger ROI is disposed before base.Dispose, so it is released while the form is
            // still in place.
            if (m_trigger_roi != null)
            {
               m_trigger_roi.Dispose();
               m_trigger_roi = null;
            }
         }
         // base.Dispose runs on both paths. m_fps is disposed afterwards, and only when disposing
         // is true.
         base.Dispose(disposing);
         if (disposing)
         {
            m_fps.Dispose();
         }
      }
      #endregion

      #region RibbonControlManagement
      /// <summary>
      /// Sets the Down state of the eight rotate buttons from GetRotationAngle. A right rotation by
      /// an angle looks the same as a left rotation by 360 minus that angle, so the two menus show
      /// mirrored choices. The comparison is exact, so any angle other than 0, 90, 180 or 270
      /// leaves every button as it was.
      /// </summary>
      private void ActualizeRotateControls()
      {
         double angle = GetRotationAngle();

         // At 0 degrees the "0" entry is down in both menus.
         if (angle == 0.0)
         {
             m_rbtnImageRotateRight_0.Down = true;
             m_rbtnImageRotateRight_90.Down = false; ;
             m_rbtnImageRotateRight_180.Down = false; ;
             m_rbtnImageRotateRight_270.Down = false; ;

             m_rbtnImageRotateLeft_0.Down = true;
             m_rbtnImageRotateLeft_90.Down = false;
             m_rbtnImageRotateLeft_180.Down = false;
             m_rbtnImageRotateLeft_270.Down = false;
         }
         else if (angle == 90.0)
         {
             // At 90 degrees, Right_90 is down and the left menu shows Left_270, because 360 minus
             // 90 is 270.
             m_rbtnImageRotateRight_0.Down = false;
             m_rbtnImageRotateRight_90.Down = true; ;
             m_rbtnImageRotateRight_180.Down = false; ;
             m_rbtnImageRotateRight_270.Down = false; ;

             m_rbtnImageRotateLeft_0.Down = false;
             m_rbtnImageRotateLeft_90.Down = false;
             m_rbtnImageRotateLeft_180.Down = false;
             m_rbtnImageRotateLeft_270.Down = true;
         }
         else if (angle == 180.0)
         {
             // At 180 degrees both directions give the same result, so Right_180 and Left_180 are
             // both down.
             m_rbtnImageRotateRight_0.Down = false;
             m_rbtnImageRotateRight_90.Down = false; ;
             m_rbtnImageRotateRight_180.Down = true; ;
             m_rbtnImageRotateRight_270.Down = false; ;

             m_rbtnImageRotateLeft_0.Down = false;
             m_rbtnImageRotateLeft_90.Down = false;
             m_rbtnImageRotateLeft_180.Down = true;
             m_rbtnImageRotateLeft_270.Down = false;
         }
         else if (angle == 270.0)
         {
             // At 270 degrees, Right_270 is down and the left menu shows Left_90, because 360
             // minus 270 is 90.
             m_rbtnImageRotateRight_0.Down = false;
             m_rbtnImageRotateRight_90.Down = false; ;
             m_rbtnImageRotateRight_180.Down = false; ;
             m_rbtnImageRotateRight_270.Down = true; ;

             m_rbtnImageRotateLeft_0.Down = false;
             m_rbtnImageRotateLeft_90.Down = true;
             m_rbtnImageRotateLeft_180.Down = false;
             m_rbtnImageRotateLeft_270.Down = false;
         }
      }
      #endregion

      #region Display
      /// <summary>
      /// Asks for a thumbnail refresh by restarting the refresh timer. It only does this in the
      /// camera-memory and SSD modes, since those are the modes that show recorded sequences.
      /// </summary>
      private void ActualizeThumbnails()
      {
         if (m_ribbonMenuMode == RIBBONMENU_MODE_CAMERA_MEMORY || m_ribbonMenuMode == RIBBONMENU_MODE_CAMERA_SSD)
         {
            // Calling Stop and then Start resets the countdown. For example, three calls close
            // together lead to one tick, a full interval after the last call.
            m_timerThumbnailsRefresh.Stop();
            m_timerThumbnailsRefresh.Start();
         }
      }

      /// <summary>
      /// Redraws one image view and then schedules a thumbnail refresh. A null view is ignored, and
      /// nothing is locked or restarted in that case.
      /// </summary>
      private void ActualizeView(ui_image_view view)
      {
         if (view != null)
         {
            // Actualize runs between LockImageCreation and UnlockImageCreation on the same view,
            // so the redraw does not overlap that view's image creation.
            view.LockImageCreation();
            view.Actualize();
            view.UnlockImageCreation();

            // Unlike ActualizeThumbnails, this restarts the timer whatever the ribbon mode is, as
            // long as a view was given.
            m_timerThumbnailsRefresh.Stop();
            m_timerThumbnailsRefresh.Start();
         }
      }

      /// <summary>
      /// Refreshes whichever view GetCurrentView returns. If that is null, nothing happens.
      /// </summary>
      private void ActualizeView()
      {
         ActualizeView(GetCurrentView());
      }

      #endregion

      #region FootageManagement
      /// <summary>
      /// Creates a footage entry in the camera system's project and fills it through the
      /// three-argument overload. It returns true only when a project exists, the adoptSettings
      /// parameter is set, and that overload succeeds. In every other case it returns false.
      /// </summary>
      private bool FootageSave(string name, string description)
      {
         Velsalor.Project.Project project = null;
         // The project comes back through an out parameter and can be null, for example when no
         // project is open.
         m_camSystem->GetProject(out project);

         bool result = false;

         // If there is no project or adoptSettings is false, nothing is created or saved and the
         // method returns false.
         if (project != null && m_camSystem->GetParameters().adoptSettings)
         {
            // The footage is created before anything is written into it, so a failed save leaves
            // an entry that has to be removed below.
            var footage = project.CreateFootage(name);
            result = FootageSave(footage, name, description);

            // On success, only the new footage is passed to Save.
            if (result)
            {
               project.Save(footage);
            }
            else
            {
               // On failure, the half-made footage is deleted by its Name(), and the whole project
               // is saved so the deletion is stored too.
               project.DeleteFootage(footage.Name());
               project.Save();
            }
         }
         // False covers both "no project or settings not adopted" and "save failed", so callers
         // cannot tell these two cases apart.
         return result;
      }
      #endregion
   }


}
