/*
 * Holds the state of a footage viewing form: ribbon and dock controls, playback and tracking
 * worker flags, group-sequence counters, a native image buffer and the mutexes shared with the
 * worker threads. The shown methods do teardown, zoom limits, sequence arithmetic and rotation
 * button state. ReleaseResources first asks the playback, read and tracking workers to stop and
 * waits for them. Only after that does it dispose child views, native buffers, thumbnails and
 * mutexes. Sequence length and trigger position come from the group counters when the footage
 * belongs to a group, and otherwise from the footage itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;

using Velsalor.Application;
using Velsalor.Imaging;
using Velsalor.Project;
using Velsalor.Tracking;
using Velsalor.Measurement;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace Velsalor {
    //===============================================================================================
    public partial class ui_footage : Form {
        private RibbonControl m_ribbonFootage;
        private RibbonPage m_ribbonPageFootage;
        private RibbonPageGroup m_ribbonFootagePlayBack;
        private RibbonPageGroup m_ribbonGroupPlayback;
        private RibbonPageGroup ribbonPageGroup2;
        private RibbonPageGroup ribbonPageGroup3;
        private BarButtonItem m_rbtnFootageSkipToBegin;
        private BarButtonItem m_rbtnFootagePrevImage;
        private BarButtonItem m_rbtnFootageReverse;
        private BarButtonItem m_rbtnFootageStop;
        private BarButtonItem m_rbtnFootagePlay;
        private BarButtonItem m_rbtnFootageNextImage;
        private BarButtonItem m_rbtnFootageSkipToEnd;
        private BarStaticItem m_placeholder01;
        private BarStaticItem m_placeholder02;
        private BarEditItem m_reditFootageSpeed;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private ui_image_view m_uiImageView;
        private ui_image_processing m_uiImageProcessing;
        private ui_camera_histogram m_uiHistogram;
        private ui_tracking_data m_uiTrackingData;
        /// <summary>
        /// Logging object for this form.
        /// </summary>
        private Velsalor.Application.Logging m_logger;
        /// <summary>
        /// Footage this form shows; GetFootage returns it, and the sequence helpers read its image
        /// count and trigger position when the form is not part of a group.
        /// </summary>
        private Footage m_footage;
        private DockManager m_dockManagerFootage;
        private DockPanel m_dockPanelOverlays;
        private ControlContainer dockPanel1_Container;
        private CheckedListBoxControl m_chklistOverlays;
        private RibbonPageGroup m_ribbonFootageOverlay;
        private BarButtonItem m_rbtnOverlayShowList;
        private BarSubItem m_rlistOverlayAdd;
        private BarButtonItem m_rbtnOverlayAddText;
        private ContextMenuStrip m_cMenuOverlays;
        private ToolStripMenuItem m_cmbtnOverlaysEdit;
        private ToolStripMenuItem m_cmbtnOverlaysDelete;
        private RibbonPageGroup m_ribbonGroupZoom;
        private BarButtonItem barButtonItem2;
        private RibbonPageGroup m_ribbonFootageZoom;
        private BarButtonItem m_rbtnFootageZoomIn;
        private BarButtonItem m_rbtnFootageZoomOut;
        private BarButtonItem m_rbtnFootageZoomOrigin;

        #region "GENERIC UI FORM ATTRIBUTES"
        private double m_image_no_increment;
        private bool m_playback_speed_changed_external;
        private bool m_show_histogram;
        /// <summary>
        /// Selects the source of the sequence helpers: when true, the group counters m_group_images
        /// and m_group_trigger_position replace the footage's own values.
        /// </summary>
        private bool m_is_part_of_group;
        private bool m_cancel_export;

        // playback attributes
        private double m_playback_speed;
        private bool m_playback_reverse;
        private bool m_tracking_reverse;

        private bool m_image_is_shown;
        private bool m_new_image;
        private bool m_manual_selected;
        private int m_manual_selected_image;

        private ulong m_timestamp_reference;
        private ulong m_timestamp_difference;

        // attributes for group footage
        private long m_group_images;
        /// <summary>
        /// Trigger position of the whole group sequence; GetTriggerPositionOffset subtracts it from
        /// the footage's own trigger position.
        /// </summary>
        private long m_group_trigger_position;

        // thread attributes
        private bool m_stop_read_image_thread;
        /// <summary>
        /// ReleaseResources sets this playback stop request directly, while the read and tracking
        /// workers are stopped through their own helpers.
        /// </summary>
        private bool m_stop_playback_thread;
        private bool m_stop_tracking_thread;
        /// <summary>
        /// The three "stopped" flags are polled by ReleaseResources; until all three are true, or
        /// 10 seconds pass, teardown does not go on to dispose anything.
        /// </summary>
        private bool m_is_read_image_thread_stopped;
        private bool m_is_playback_thread_stopped;
        private bool m_is_tracking_thread_stopped;

        private bool m_tracking_activated;
        private bool m_tracking_started;

        // refresh attributes
        private FootageRange m_range_footage;

        // help attributes to check if it is necessary to emit 
        // a footage image event to update all other sub-ui
        private int m_start_read_image_tick;    // tickcount of last start of thread_read_image 
        /// <summary>
        /// Both tick values come from Environment.TickCount, so comparisons between them must allow
        /// for the counter wrapping.
        /// </summary>
        private int m_stop_read_image_tick;    // tickcount of last stop of thread_read_image 
        #endregion

        #region "OVERLAY ATTRIBUTES"
        private bool m_mouse_wheel_event_processed;
        private Measurement.Type m_add_measurement_type;
        private Tracking.Type m_add_tracking_object_type;
        #endregion

        #region Components
        private IContainer components;

        private BarSubItem m_rmenuImageRotateRight;
        private BarButtonItem m_rbtnImageRotateRight_0;
        private BarButtonItem m_rbtnImageRotateRight_90;
        private BarSubItem m_rmenuImageMirror;
        private BarButtonItem m_rbtnImageMirrorHorizontal;
        private BarButtonItem m_rbtnImageMirrorVertical;
        private RibbonPageGroup m_ribbonFootageImage;
        private BarButtonItem m_rbtnOverlayAddLogo;
        private BarButtonItem m_rbtnOverlayAddInfo;
        private ToolStripMenuItem m_cmbtnOverlaysSelect;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStrip toolStrip1;
        private ToolStripButton m_tsbtnDelOverlay;
        private ToolStripButton m_tsbtnEditOverlay;
        private ToolStripDropDownButton m_tsbtnAddOverlay;
        private ToolStripMenuItem m_tsbtnOverlayAddText;
        private ToolStripMenuItem m_tsbtnOverlayAddLogo;
        private ToolStripMenuItem m_tsbtnOverlayAddInfo;
        private BarButtonItem m_rbtnImageRotateRight_180;
        private BarButtonItem m_rbtnImageRotateRight_270;
        private BarSubItem m_rmenuImageRotateLeft;
        private BarButtonItem m_rbtnImageRotateLeft_0;
        private BarButtonItem m_rbtnImageRotateLeft_90;
        private BarButtonItem m_rbtnImageRotateLeft_180;
        private BarButtonItem m_rbtnImageRotateLeft_270;
        private DockPanel m_dockPanelLeft;
        private ControlContainer controlContainer1;
        private BarButtonItem m_rbtnImageProcessing;
        private BarButtonItem m_rbtnFootageExportVideo;
        private BarButtonItem m_rbtnFootageExportImage;
        private RibbonPageGroup m_ribbonFootageExport;
        private StatusStrip m_statusBarFootage;
        private ToolStripStatusLabel m_toolStripStatusInformation;

        #region "THUMBNAILS ATTRIBUTES"
        /// <summary>
        /// Thumbnail objects owned by this form; ReleaseResources empties the list and disposes
        /// each non-null entry.
        /// </summary>
        private List<IDisposable> m_thumbnails_raw;
        #endregion

        #region "OVERLAY ATTRIBUTES"
        private OverlayBase m_selected_overlay;
        #endregion

        #endregion

        #region "IMAGE ATTRIBUTES"
        /// <summary>
        /// Native image buffer behind a raw pointer, outside garbage collection; ReleaseResources
        /// frees it through Module1.DeleteImage.
        /// </summary>
        private unsafe Imaging.Image* m_image;
        #endregion

        #region "INTERNAL EVENT DELEGATES"
        PlayBackStartEventHandler PlayBackStart;
        PlayBackStopEventHandler PlayBackStop;
        PlayBackSkipToBeginEventHandler PlayBackSkipToBegin;
        PlayBackSkipToEndEventHandler PlayBackSkipToEnd;
        PlayBackPrevImageEventHandler PlayBackPrevImage;
        PlayBackNextImageEventHandler PlayBackNextImage;
        PlayBackSpeedChangedEventHandler PlayBackSpeedChanged;
        PlayBackSelectImageEventHandler PlayBackSelectImage;
        SetMarkerSetInChangedEventHandler SetMarkerSetInChanged;
        SetMarkerSetOutChangedEventHandler SetMarkerSetOutChanged;
        ExportVideoEventHandler ExportVideo;
        ExportVideoStartEventHandler ExportVideoStart;
        ExportVideoStopEventHandler ExportVideoStop;
        #endregion

        #region "MEASUREMENT ATTRIBUTES"
        private System.Windows.Forms.Timer m_timerThumbnailsRefresh;
        #endregion

        #region Attributes
        private RibbonPageGroup m_ribbonGroupAnalysis;
        private BarButtonItem m_rbtnHistogram;
        private DockPanel m_dockPanelRight;
        private ControlContainer dockPanel2_Container;
        private BarButtonItem m_rbtnFootageZoomFit;
        private ToolStripStatusLabel m_toolStripStatusSpacer;
        private ToolStripStatusLabel m_toolStripStatusZoomLabel;
        private ToolStripStatusLabel m_toolStripStatusZoom;
        private ToolStripStatusLabel m_toolStripStatusRotationLabel;
        private ToolStripStatusLabel m_toolStripStatusRotation;
        private BackgroundWorker m_threadReadImage;
        private BackgroundWorker m_threadPlayBack;
        private BarButtonItem m_rbtnFootageExportVideoSetIn;
        private BarButtonItem m_rbtnFootageExportVideoSetOut;
        private BarButtonItem m_rbtnMeasurementsShowList;
        private BarSubItem m_rlistMeasuementAdd;
        private RibbonPageGroup m_ribbonGroupMeasurement;
        private BarButtonItem m_rbtnMeasurementAddReference;
        private BarButtonItem m_rbtnMeasurementAddDistance;
        private DockPanel m_dockPanelMeasurements;
        private ControlContainer controlContainer2;
        private ListBoxControl m_listMeasurements;
        private ToolStrip m_toolStripMeasurement;
        private ToolStripDropDownButton m_tsbtnAddMeasurement;
        private ToolStripMenuItem m_tsbtnMeasurementAddReference;
        private ToolStripMenuItem m_tsbtnMeasurementAddDistance;
        private ToolStripButton m_tsbtnDelMeasurement;
        private ToolStripButton m_tsbtnEditMeasurement;
        private ContextMenuStrip m_cMenuMeasurements;
        private ToolStripMenuItem m_cmbtnMeasurementsEdit;
        private ToolStripMenuItem m_cmbtnMeasurementsDelete;
        private BarButtonItem m_rbtnMeasurementAddAngle;
        private BarButtonItem m_rbtnMeasurementAddVelocity;
        private ToolStripMenuItem m_tsbtnMeasurementAddAngle;
        private ToolStripMenuItem m_tsbtnMeasurementAddVelocity;
        private DockPanel m_dockPanelTrackingData;
        private ControlContainer controlContainer3;
        private BarButtonItem m_rbtnTrackingActivate;
        private RibbonPageGroup m_ribbonGroupTracking;
        private BarButtonItem m_rbtnTrackingObjects;
        private DockPanel m_dockPanelTrackingObjects;
        private ControlContainer controlContainer4;
        private ListBoxControl m_listTrackingObjects;
        private ToolStrip toolStrip2;
        private ToolStripDropDownButton m_tsbtnAddTrackingObject;
        private ToolStripButton m_tsbtnDelTrackingObject;
        private ToolStripButton m_tsbtnEditTrackingObject;
        private ToolStripMenuItem m_tsbtnTrackingObjectAddMarker;
        private ContextMenuStrip m_cMenuTrackingObjects;
        private ToolStripMenuItem m_cmbtnTrackingObjectEdit;
        private ToolStripMenuItem m_cmbtnTrackingObjectDelete;
        private ToolStripMenuItem m_tsbtnTrackingObjectAddAngle;
        private BackgroundWorker m_threadTracking;
        private BarButtonItem m_rbtnTrackingForward;
        private BarButtonItem m_rbtnTrackingStop;
        private BarButtonItem m_rbtnTrackingBackward;
        private ToolStripMenuItem m_tsbtnTrackingObjectAddReference;
        /// <summary>
        /// Radial menu control used by this form.
        /// </summary>
        private RadialMenu m_radialMenu;
        #endregion

        private long m_currentImage;
        private ulong m_current_time_marker;
        private unsafe std.jd* m_list_tracker;
        /// <summary>
        /// The three mutexes are disposed at the end of ReleaseResources, after the wait for the
        /// worker threads.
        /// </summary>
        private System.Threading.Mutex m_mutex_current_image_no;
        private System.Threading.Mutex m_mutex_thread_read_image;
        private System.Threading.Mutex m_mutex_thread_tracking;

        /**
		 * clean up all resources
		 */
        private void ReleaseResources() {
            // The order matters: stop requests go out first, and the wait loop below must end
            // before any control or buffer the workers might use is disposed.
            m_stop_playback_thread = true;

            StopThreadRead();
            StopThreadTracking();

            // TickCount is an int that wraps, but the subtraction Environment.TickCount - time is
            // unchecked, so the elapsed time stays right across a wrap for waits this short.
            int time = Environment.TickCount;
            // Pumps the message loop while waiting, so work the threads post to the UI thread can
            // still run and let them finish. If the 10-second limit passes, teardown goes on
            // whether or not every thread reports that it stopped.
            while ((!m_is_read_image_thread_stopped || !m_is_playback_thread_stopped || !m_is_tracking_thread_stopped) && (Environment.TickCount - time < 10000)) {		// 10 seconds
                Module1.SleepWithEvents(20);
                System.Windows.Forms.Application.DoEvents();
            }

            // Each child view is disposed only if it is set, and the field is then set to null, so
            // a second pass over these blocks does nothing.
            if (m_uiImageProcessing != null) {
                m_uiImageProcessing.Dispose();
                m_uiImageProcessing = null;
            }

            if (m_uiImageView != null) {
                m_uiImageView.Dispose();
                m_uiImageView = null;
            }

            if (m_uiHistogram != null) {
                m_uiHistogram.Dispose();
                m_uiHistogram = null;
            }

            if (m_uiTrackingData != null) {
                m_uiTrackingData.Dispose();
                m_uiTrackingData = null;
            }

            unsafe {
                Module1.DeleteImage(m_image);
            }

            // The range is passed by reference, so the release routine can change the form's own
            // field and not a copy.
            Module1.ReleaseFootageRange(ref m_range_footage);


            // Takes entries off from the end of the list, removing each one before disposing it,
            // and skips null entries; when the loop ends the list is empty.
            if (m_thumbnails_raw != null && m_thumbnails_raw.Count > 0) {
                do {
                    int index = m_thumbnails_raw.Count - 1;
                    IDisposable raw = m_thumbnails_raw[index];
                    m_thumbnails_raw.RemoveAt(index);
                    if (raw != null) {
                        raw.Dispose();
                        raw = null;
                    }
                } while (m_thumbnails_raw.Count > 0);
            }

            if (m_mutex_current_image_no != null)
                m_mutex_current_image_no.Dispose();
            if (m_mutex_thread_read_image != null)
                m_mutex_thread_read_image.Dispose();
            if (m_mutex_thread_tracking != null)
                m_mutex_thread_tracking.Dispose();

            // Disposing the designer container last also releases the components registered in it.
            if (components != null)
                components.Dispose();
        }

        /// <summary>
        /// Sets the lowest zoom the view allows to the smallest 100/2^n that is still at least 100
        /// divided by the shorter side. For 1920x1080 the step is 100/1080 ≈ 0.0926. Halving goes
        /// 50, 25 … 0.0977, then 0.0488, which is below the step, so the minimum is 0.0488*2 =
        /// 0.0977. For a 1x1 image, or for a zero resolution where the step becomes infinity, the
        /// loop stops after one halving and the minimum is 100.
        /// </summary>
        private void SetMinimumZoomFactor(int res_x, int res_y, ui_image_view view) {
            double zoom_factor = 100;
            double zoom_step = Math.Max(100d / res_x, 100d / res_y);
            do {
                zoom_factor *= 0.5;
            } while (zoom_factor >= zoom_step);
            view.ZoomFactorMin(zoom_factor * 2);
            // The zoom buttons are re-enabled against the new limits, because the view's current
            // zoom may now sit at or inside a different bound.
            m_rbtnFootageZoomIn.Enabled = (view.ZoomFactor() < view.ZoomFactorMax()) ? true : false;
            m_rbtnFootageZoomOut.Enabled = (view.ZoomFactor() > view.ZoomFactorMin()) ? true : false;
        }

        /// <summary>
        /// Image count of the whole sequence: the group total when grouped, otherwise the footage's
        /// own count.
        /// </summary>
        private long GetTotalSequenceLength() {
            long images;

            if (m_is_part_of_group) {
                images = m_group_images;
            } else {
                images = m_footage.NumberOfImages();
            }

            return images;
        }

        /// <summary>
        /// Trigger position on the whole sequence's scale: the group's stored position when
        /// grouped, otherwise the footage's own.
        /// </summary>
        private long GetTotalSequenceTriggerPosition() {
            long triggerpos;

            if (m_is_part_of_group) {
                triggerpos = m_group_trigger_position;
            } else {
                triggerpos = m_footage.TriggerPosition();
            }

            return triggerpos;
        }

        /// <summary>
        /// How far this footage's trigger lies from the group's trigger. For example, a footage
        /// trigger of 500 and a group trigger of 300 give 200. A standalone footage always gives 0,
        /// because its own trigger is the sequence trigger.
        /// </summary>
        private long GetTriggerPositionOffset() {
            long triggerposoffset;

            if (m_is_part_of_group) {
                triggerposoffset = m_footage.TriggerPosition() - GetTotalSequenceTriggerPosition();
            } else {
                triggerposoffset = 0;
            }

            return triggerposoffset;
        }

        /// <summary>
        /// Gives callers the footage object itself, not a copy.
        /// </summary>
        public Footage GetFootage() {
            return m_footage;
        }
        /**
		 * Update rotate and mirror button
		 */
        private void ActualizeRotateControls() {
            // The left and right menus describe the same state in opposite directions, so right 90
            // goes with left 270, right 270 with left 90, and 0 and 180 match on both sides. The
            // angle is compared exactly with 0, 90, 180 and 270; any other value leaves every
            // button as it was.
            double rotation_angle = GetRotationAngle();

            if (rotation_angle == 0.0) {
                m_rbtnImageRotateRight_0.Down = true;
                m_rbtnImageRotateRight_90.Down = false;
                m_rbtnImageRotateRight_180.Down = false;
                m_rbtnImageRotateRight_270.Down = false;
                m_rbtnImageRotateLeft_0.Down = true;
                m_rbtnImageRotateLeft_90.Down = false;
                m_rbtnImageRotateLeft_180.Down = false;
                m_rbtnImageRotateLeft_270.Down = false;
            } else if (rotation_angle == 90.0) {
                m_rbtnImageRotateRight_0.Down = false;
                m_rbtnImageRotateRight_90.Down = true;
                m_rbtnImageRotateRight_180.Down = false;
                m_rbtnImageRotateRight_270.Down = false;
                m_rbtnImageRotateLeft_0.Down = false;
                m_rbtnImageRotateLeft_90.Down = false;
                m_rbtnImageRotateLeft_180.Down = false;
                m_rbtnImageRotateLeft_270.Down = true;
            } else if (rotation_angle == 180.0) {
                m_rbtnImageRotateRight_0.Down = false;
                m_rbtnImageRotateRight_90.Down = false;
                m_rbtnImageRotateRight_180.Down = true;
                m_rbtnImageRotateRight_270.Down = false;
                m_rbtnImageRotateLeft_0.Down = false;
                m_rbtnImageRotateLeft_90.Down = false;
                m_rbtnImageRotateLeft_180.Down = true;
                m_rbtnImageRotateLeft_270.Down = false;
            } else if (rotation_angle == 270.0) {
                m_rbtnImageRotateRight_0.Down = false;
                m_rbtnImageRotateRight_90.Down = false;
                m_rbtnImageRotateRight_180.Down = false;
                m_rbtnImageRotateRight_270.Down = true;
                m_rbtnImageRotateLeft_0.Down = false;
                m_rbtnImageRotateLeft_90.Down = true;
                m_rbtnImageRotateLeft_180.Down = false;
                m_rbtnImageRotateLeft_270.Down = false;
            }
        }
    }
}
