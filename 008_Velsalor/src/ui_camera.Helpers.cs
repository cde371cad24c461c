/*
 * Switches the camera form's behaviour on m_ribbonMenuMode, which has four modes: acquisition,
 * camera memory, camera SSD, and camera SSD with no sequence selected. Most getters and setters go
 * through GetCurrentView or GetCurrentFootageRange. These pick the live, memory or SSD view and
 * footage range for the mode, and return null when the mode has none, so callers test for null
 * before use. Footage stepping and the set-in/set-out markers clamp positions to the window held
 * in a FootageRange, converting with TransformImageNumber between Sequence and SequenceGroup
 * numbering. Mirror and rotation setters move the trigger ROI into display coordinates before
 * changing the view, then refresh the thumbnails. Button helpers that may be called from worker
 * threads pass the work to the UI thread with Invoke.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;

namespace Velsalor
{
    public partial class ui_camera : Form
    {
        /// <summary>
        /// Lays out the ribbon for the current m_ribbonMenuMode. Each case sets the home caption
        /// and icon index, presses one of the three mode buttons and releases the other two, and
        /// then shows, hides, enables or disables the ribbon groups and single buttons that belong
        /// to the mode. A mode value that matches no case leaves the ribbon as it was, apart from
        /// the Save to SSD button and the status bar refresh at the end.
        /// </summary>
        private void CreateRibbonControlMenu()
        {
            switch (this.m_ribbonMenuMode)
            {
                // Acquisition turns on the live, record, settings, command, image, zoom,
                // correction and analysis groups, along with the snapshot, grid, thread-cross and
                // FPN-record buttons. Playback, both sequence groups and footage are hidden,
                // because no recorded sequence is being viewed.
                case RIBBONMENU_MODE_ACQUISITION:
                    this.m_rbmHome.Caption = this.m_rbmbtnAcquisition.Caption;
                    this.m_rbmHome.ImageIndex = 0;
                    this.m_rbmbtnAcquisition.Down = true;
                    this.m_rbmbtnCameraMemory.Down = false;
                    this.m_rbmbtnCameraSSD.Down = false;
                    this.m_ribbonGroupLive.Visible = true;
                    this.m_ribbonGroupLive.Enabled = true;
                    this.m_ribbonGroupRecord.Visible = true;
                    this.m_ribbonGroupRecord.Enabled = true;
                    this.m_ribbonGroupSettings.Visible = true;
                    this.m_ribbonGroupSettings.Enabled = true;
                    this.m_ribbonGroupImage.Visible = true;
                    this.m_ribbonGroupImage.Enabled = true;
                    this.m_rbtnImageSnapshot.Enabled = true;
                    this.m_rbtnImageSnapshot.Visibility = BarItemVisibility.Always;
                    this.m_rbtnImageGrid.Enabled = true;
                    this.m_rbtnImageGrid.Visibility = BarItemVisibility.Always;
                    this.m_rbtnImageThreadCross.Enabled = true;
                    this.m_rbtnImageThreadCross.Visibility = BarItemVisibility.Always;
                    this.m_ribbonGroupZoom.Visible = true;
                    this.m_ribbonGroupZoom.Enabled = true;
                    this.m_ribbonGroupPlayback.Visible = false;
                    this.m_ribbonGroupPlayback.Enabled = false;
                    this.m_ribbonGroupCommand.Visible = true;
                    this.m_ribbonGroupCommand.Enabled = true;
                    this.m_ribbonGroupCorrection.Visible = true;
                    this.m_ribbonGroupCorrection.Enabled = true;
                    this.m_rbtnCorrectionFPNRecord.Enabled = true;
                    this.m_rbtnCorrectionFPNRecord.Visibility = BarItemVisibility.Always;
                    this.m_ribbonGroupSequences.Visible = false;
                    this.m_ribbonGroupSequences.Enabled = false;
                    this.m_ribbonGroupSequencesSSD.Visible = false;
                    this.m_ribbonGroupSequencesSSD.Enabled = false;
                    this.m_ribbonGroupFootage.Visible = false;
                    this.m_ribbonGroupFootage.Enabled = false;
                    this.m_ribbonGroupAnalysis.Visible = true;
                    this.m_ribbonGroupAnalysis.Enabled = true;
                    break;
                // Camera memory hides the live, record, settings and command groups, and also
                // hides the acquisition-only image and FPN-record buttons inside groups that stay
                // visible. It shows playback, the memory sequence group and footage.
                case RIBBONMENU_MODE_CAMERA_MEMORY:
                    this.m_rbmHome.Caption = this.m_rbmbtnCameraMemory.Caption;
                    this.m_rbmHome.ImageIndex = 1;
                    this.m_rbmbtnAcquisition.Down = false;
                    this.m_rbmbtnCameraMemory.Down = true;
                    this.m_rbmbtnCameraSSD.Down = false;
                    this.m_ribbonGroupLive.Visible = false;
                    this.m_ribbonGroupLive.Enabled = false;
                    this.m_ribbonGroupRecord.Visible = false;
                    this.m_ribbonGroupRecord.Enabled = false;
                    this.m_ribbonGroupSettings.Visible = false;
                    this.m_ribbonGroupSettings.Enabled = false;
                    this.m_ribbonGroupImage.Visible = true;
                    this.m_ribbonGroupImage.Enabled = true;
                    this.m_rbtnImageSnapshot.Enabled = false;
                    this.m_rbtnImageSnapshot.Visibility = BarItemVisibility.Never;
                    this.m_rbtnImageGrid.Enabled = false;
                    this.m_rbtnImageGrid.Visibility = BarItemVisibility.Never;
                    this.m_rbtnImageThreadCross.Enabled = false;
                    this.m_rbtnImageThreadCross.Visibility = BarItemVisibility.Never;
                    this.m_ribbonGroupZoom.Visible = true;
                    this.m_ribbonGroupZoom.Enabled = true;
                    this.m_ribbonGroupPlayback.Visible = true;
                    this.m_ribbonGroupPlayback.Enabled = true;
                    this.m_ribbonGroupCommand.Visible = false;
                    this.m_ribbonGroupCommand.Enabled = false;
                    this.m_ribbonGroupCorrection.Visible = true;
                    this.m_ribbonGroupCorrection.Enabled = true;
                    this.m_rbtnCorrectionFPNRecord.Enabled = false;
                    this.m_rbtnCorrectionFPNRecord.Visibility = BarItemVisibility.Never;
                    this.m_ribbonGroupSequences.Visible = true;
                    this.m_ribbonGroupSequences.Enabled = true;
                    this.m_ribbonGroupSequencesSSD.Visible = false;
                    this.m_ribbonGroupSequencesSSD.Enabled = false;
                    this.m_ribbonGroupFootage.Visible = true;
                    this.m_ribbonGroupFootage.Enabled = true;
                    this.m_ribbonGroupAnalysis.Visible = true;
                    this.m_ribbonGroupAnalysis.Enabled = true;
                    break;
                // Camera SSD uses the same layout as camera memory, except that the SSD sequence
                // group replaces the memory sequence group.
                case RIBBONMENU_MODE_CAMERA_SSD:
                    this.m_rbmHome.Caption = this.m_rbmbtnCameraSSD.Caption;
                    this.m_rbmHome.ImageIndex = 2;
                    this.m_rbmbtnAcquisition.Down = false;
                    this.m_rbmbtnCameraMemory.Down = false;
                    this.m_rbmbtnCameraSSD.Down = true;
                    this.m_ribbonGroupLive.Visible = false;
                    this.m_ribbonGroupLive.Enabled = false;
                    this.m_ribbonGroupRecord.Visible = false;
                    this.m_ribbonGroupRecord.Enabled = false;
                    this.m_ribbonGroupSettings.Visible = false;
                    this.m_ribbonGroupSettings.Enabled = false;
                    this.m_ribbonGroupImage.Visible = true;
                    this.m_ribbonGroupImage.Enabled = true;
                    this.m_rbtnImageSnapshot.Enabled = false;
                    this.m_rbtnImageSnapshot.Visibility = BarItemVisibility.Never;
                    this.m_rbtnImageGrid.Enabled = false;
                    this.m_rbtnImageGrid.Visibility = BarItemVisibility.Never;
                    this.m_rbtnImageThreadCross.Enabled = false;
                    this.m_rbtnImageThreadCross.Visibility = BarItemVisibility.Never;
                    this.m_ribbonGroupZoom.Visible = true;
                    this.m_ribbonGroupZoom.Enabled = true;
                    this.m_ribbonGroupPlayback.Visible = true;
                    this.m_ribbonGroupPlayback.Enabled = true;
                    this.m_ribbonGroupCommand.Visible = false;
                    this.m_ribbonGroupCommand.Enabled = false;
                    this.m_ribbonGroupCorrection.Visible = true;
                    this.m_ribbonGroupCorrection.Enabled = true;
                    this.m_rbtnCorrectionFPNRecord.Enabled = false;
                    this.m_rbtnCorrectionFPNRecord.Visibility = BarItemVisibility.Never;
                    this.m_ribbonGroupSequences.Visible = false;
                    this.m_ribbonGroupSequences.Enabled = false;
                    this.m_ribbonGroupSequencesSSD.Visible = true;
                    this.m_ribbonGroupSequencesSSD.Enabled = true;
                    this.m_ribbonGroupFootage.Visible = true;
                    this.m_ribbonGroupFootage.Enabled = true;
                    this.m_ribbonGroupAnalysis.Visible = true;
                    this.m_ribbonGroupAnalysis.Enabled = true;
                    break;
                // Uses the SSD caption, icon and pressed button. Image, zoom, playback,
                // correction, footage and analysis stay visible but disabled, so the only usable
                // group is the SSD sequence group, from which a sequence can be chosen.
                // GetCurrentView and GetCurrentFootageRange have no case for this mode and return
                // null.
                case RIBBONMENU_MODE_CAMERA_SSD_NO_SEQUENCE_SELECTED:
                    this.m_rbmHome.Caption = this.m_rbmbtnCameraSSD.Caption;
                    this.m_rbmHome.ImageIndex = 2;
                    this.m_rbmbtnAcquisition.Down = false;
                    this.m_rbmbtnCameraMemory.Down = false;
                    this.m_rbmbtnCameraSSD.Down = true;
                    this.m_ribbonGroupLive.Visible = false;
                    this.m_ribbonGroupLive.Enabled = false;
                    this.m_ribbonGroupRecord.Visible = false;
                    this.m_ribbonGroupRecord.Enabled = false;
                    this.m_ribbonGroupSettings.Visible = false;
                    this.m_ribbonGroupSettings.Enabled = false;
                    this.m_ribbonGroupImage.Visible = true;
                    this.m_ribbonGroupImage.Enabled = false;
                    this.m_rbtnImageSnapshot.Enabled = false;
                    this.m_rbtnImageSnapshot.Visibility = BarItemVisibility.Never;
                    this.m_rbtnImageGrid.Enabled = false;
                    this.m_rbtnImageGrid.Visibility = BarItemVisibility.Never;
                    this.m_ribbonGroupZoom.Visible = true;
                    this.m_ribbonGroupZoom.Enabled = false;
                    this.m_ribbonGroupPlayback.Visible = true;
                    this.m_ribbonGroupPlayback.Enabled = false;
                    this.m_ribbonGroupCommand.Visible = false;
                    this.m_ribbonGroupCommand.Enabled = false;
                    this.m_ribbonGroupCorrection.Visible = true;
                    this.m_ribbonGroupCorrection.Enabled = false;
                    this.m_rbtnCorrectionFPNRecord.Enabled = false;
                    this.m_rbtnCorrectionFPNRecord.Visibility = BarItemVisibility.Never;
                    this.m_ribbonGroupSequences.Visible = false;
                    this.m_ribbonGroupSequences.Enabled = false;
                    this.m_ribbonGroupSequencesSSD.Visible = true;
                    this.m_ribbonGroupSequencesSSD.Enabled = true;
                    this.m_ribbonGroupFootage.Visible = true;
                    this.m_ribbonGroupFootage.Enabled = false;
                    this.m_ribbonGroupAnalysis.Visible = true;
                    this.m_ribbonGroupAnalysis.Enabled = false;
                    break;
            }

            // Save to SSD is offered in camera-memory mode, for a camera with an SSD.
            this.m_rbtnFootageSaveToSSD.Visibility = this.m_ribbonMenuMode == RIBBONMENU_MODE_CAMERA_MEMORY && this.HasCameraSSD() ? BarItemVisibility.Always : BarItemVisibility.Never;

            // These calls read from GetCurrentView. In the no-sequence SSD mode that view is null,
            // so the status bar is given zoom 0.0 and rotation 0.0. The Save to SSD visibility set
            // just above is worked out after the switch, so it holds for all modes: the button
            // shows only in camera-memory mode when HasCameraSSD is true.
            this.ActualizeRotateControls();
            this.SetStatusBarZoom(this.GetZoomFactor());
            this.SetStatusBarRotation(this.GetRotationAngle());
        }


        /// <summary>
        /// Builds the new ROI from the given rectangle with a fixed opacity of 30, then disposes
        /// any previous ROI before storing the new one. As a result, m_trigger_roi holds at most
        /// one ROI at a time, and callers never dispose the old one themselves.
        /// </summary>
        private void CreateTriggerROI(int x, int y, int width, int height)
        {
            TriggerROI roi = new TriggerROI();

            // Make new trigger ROI.
            roi.X(x);
            roi.Y(y);
            roi.Width(width);
            roi.Height(height);
            roi.Opacity(30);

            // Release old trigger ROI.
            if (this.m_trigger_roi != null)
            {
                ((IDisposable)this.m_trigger_roi).Dispose();
                // The field is cleared right after disposal, so it never refers to a disposed ROI,
                // even for a moment, before the new one is stored.
                this.m_trigger_roi = null;
            }

            // Store new trigger ROI.
            this.m_trigger_roi = roi;
        }

        /// <summary>
        /// Steps one image back inside the set-in/set-out window of the current footage range and
        /// wraps to set_out at the start. Nothing happens when the mode has no footage range.
        /// </summary>
        private void DecrementCurrentImageNo()
        {
            FootageRange footage = GetCurrentFootageRange();
            if (footage != null)
            {
                // The window bounds are compared in SequenceGroup numbering, so the stored
                // position is converted to that numbering first. It is converted back to Sequence
                // numbering before being written into current_image.
                long current_image_no = TransformImageNumber(footage.current_image, TransformOutputFormat.SequenceGroup);
                if (current_image_no > footage.set_in && current_image_no <= footage.set_out)
                {
                    current_image_no--;
                }
                else
                {
                    // Example with set_in 10 and set_out 20: position 15 becomes 14. Position 10
                    // is not above set_in, so it wraps to 20. A position outside the window, such
                    // as 25 or 3, also jumps to 20.
                    current_image_no = footage.set_out;
                }
                footage.current_image = (int)TransformImageNumber(current_image_no, TransformOutputFormat.Sequence);
            }
        }

        /// <summary>
        /// Rebuilds the SSD view with the wait cursor showing. The refresh button and the SSD view
        /// are disabled while the work runs, so the refresh cannot be started again at the same
        /// time. The cursor saved on entry is restored at the end.
        /// </summary>
        private void RefreshSSDSequences()
        {
            System.Windows.Forms.Cursor saved_cursor = this.Cursor;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.m_rbtnSSDRefresh.Enabled = false;
            this.m_uiImageViewSSD.Enabled = false;

            // The SSD view thread is stopped before ShowViewCameraSSD runs. HideViewCameraSSD
            // keeps the same order of stopping the thread first.
            this.StopThreadViewSSD(2000);
            this.ShowViewCameraSSD(-1);

            this.m_uiImageViewSSD.Enabled = true;
            this.m_rbtnSSDRefresh.Enabled = true;
            this.Cursor = saved_cursor;
        }

        /// <summary>
        /// When called off the UI thread, re-enters itself through Control.Invoke, which blocks the
        /// caller until the UI thread has run it. On the UI thread, it sets Enabled directly. The
        /// three button helpers below follow the same pattern, each with its own delegate type.
        /// </summary>
        private void EnableRecordCancelButton()
        {
            if (this.InvokeRequired)
            {
                EnableRecordCancelButtonDelegate method = new EnableRecordCancelButtonDelegate(EnableRecordCancelButton);
                this.Invoke(method);
            }
            else
            {
                this.m_rbtnRecordCancel.Enabled = true;
            }
        }

        /// <summary>
        /// Disables the record trigger button, moving onto the UI thread first if needed.
        /// </summary>
        private void DisableRecordTriggerButton()
        {
            if (this.InvokeRequired)
            {
                DisableRecordTriggerButtonDelegate method = new DisableRecordTriggerButtonDelegate(DisableRecordTriggerButton);
                this.Invoke(method);
            }
            else
            {
                this.m_rbtnRecordTrigger.Enabled = false;
            }
        }

        /// <summary>
        /// Disables the record cancel button, moving onto the UI thread first if needed.
        /// </summary>
        private void DisableRecordCancelButton()
        {
            if (this.InvokeRequired)
            {
                DisableRecordCancelButtonDelegate method = new DisableRecordCancelButtonDelegate(DisableRecordCancelButton);
                this.Invoke(method);
            }
            else
            {
                this.m_rbtnRecordCancel.Enabled = false;
            }
        }

        /// <summary>
        /// Disables both save buttons, Save to Project and Save to SSD, in one pass on the UI
        /// thread.
        /// </summary>
        private void DisableSaveSequenceButtons()
        {
            if (this.InvokeRequired)
            {
                DisableSaveSequenceButtonsDelegate method = new DisableSaveSequenceButtonsDelegate(DisableSaveSequenceButtons);
                this.Invoke(method);
            }
            else
            {
                this.m_rbtnFootageSaveToProject.Enabled = false;
                this.m_rbtnFootageSaveToSSD.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the active sequence of memory or SSD, depending on the mode. It returns 0 in
        /// acquisition, in the no-sequence SSD mode and in any other mode.
        /// </summary>
        private uint GetActiveSequence()
        {
            uint seq_no = 0;
            switch (m_ribbonMenuMode)
            {
                case RIBBONMENU_MODE_CAMERA_MEMORY:
                    seq_no = GetActiveSequenceMemory();
                    break;
                case RIBBONMENU_MODE_CAMERA_SSD:
                    seq_no = GetActiveSequenceSSD();
                    break;
            }
            return seq_no;
        }

        /// <summary>
        /// In camera memory, returns the sync-group range when m_part_of_sync_group is set and the
        /// camera's own memory range otherwise. SSD has a single range. Every other mode gets null.
        /// DecrementCurrentImageNo, IncrementCurrentImageNo, the marker setters and
        /// ShowFirstImage/ShowLastImage test for that null.
        /// </summary>
        public FootageRange GetCurrentFootageRange()
        {
            FootageRange footage = null;

            switch (m_ribbonMenuMode)
            {
                case RIBBONMENU_MODE_CAMERA_MEMORY:
                    if (m_part_of_sync_group)
                    {
                        footage = m_range_view_memory_sync_group;
                    }
                    else
                    {
                        footage = m_range_view_memory;
                    }
                    break;
                case RIBBONMENU_MODE_CAMERA_SSD:
                    footage = m_range_view_ssd;
                    break;
            }
            return footage;
        }

        /// <summary>
        /// In a sync group, reads the sync-group range whatever the mode and converts its position
        /// to SequenceGroup numbering. Otherwise it returns the current range's current_image
        /// unconverted. Outside a sync group, it therefore expects camera-memory or SSD mode, where
        /// GetCurrentFootageRange is not null.
        /// </summary>
        private int GetCurrentImageNo()
        {
            FootageRange footage = GetCurrentFootageRange();

            int current_image;
            if (m_part_of_sync_group)
            {
                current_image = (int)TransformImageNumber(m_range_view_memory_sync_group.current_image, TransformOutputFormat.SequenceGroup);
            }
            else
            {
                current_image = footage.current_image;
            }
            return current_image;
        }

        /// <summary>
        /// Maps the mode to the live, memory or SSD image view. It returns null for the no-sequence
        /// SSD mode and any other value, and every view-based getter and setter below turns that
        /// null into a default or a no-op.
        /// </summary>
        private ui_image_view GetCurrentView()
        {
            ui_image_view view;

            switch (this.m_ribbonMenuMode)
            {
                case RIBBONMENU_MODE_ACQUISITION:
                    view = this.m_uiImageViewLive;
                    break;
                case RIBBONMENU_MODE_CAMERA_MEMORY:
                    view = this.m_uiImageViewMemory;
                    break;
                case RIBBONMENU_MODE_CAMERA_SSD:
                    view = this.m_uiImageViewSSD;
                    break;
                default:
                    view = null;
                    break;
            }

            return view;
        }

        /// <summary>
        /// Uses the same mode mapping as GetCurrentView, but returns the unmanaged image pointer
        /// field for the mode, or null when the mode has none.
        /// </summary>
        private unsafe Velsalor.Imaging.Image* GetCurrentImage()
        {
            Velsalor.Imaging.Image* current;

            switch (this.m_ribbonMenuMode)
            {
                case RIBBONMENU_MODE_ACQUISITION:
                    current = this.m_image_view_live;
                    break;
                case RIBBONMENU_MODE_CAMERA_MEMORY:
                    current = this.m_image_view_memory;
                    break;
                case RIBBONMENU_MODE_CAMERA_SSD:
                    current = this.m_image_view_ssd;
                    break;
                default:
                    current = null;
                    break;
            }

            return current;
        }

        /// <summary>
        /// Reports the horizontal mirror state of the current view, or false when there is no view.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool GetMirrorHorizontal()
        {
            ui_image_view view;
            bool mirror = false;

            view = GetCurrentView();
            if (view != null)
            {
                mirror = view.MirrorHorizontal();
            }
            return mirror;
        }

        /// <summary>
        /// Reports the vertical mirror state of the current view, or false when there is no view.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool GetMirrorVertical()
        {
            ui_image_view view;
            bool mirror = false;

            view = GetCurrentView();
            if (view != null)
            {
                mirror = view.MirrorVertical();
            }
            return mirror;
        }

        /// <summary>
        /// Reads the current view's rotation angle. It returns 0.0 without a view, and Rotate and
        /// CreateRibbonControlMenu then show that value in the status bar.
        /// </summary>
        private double GetRotationAngle()
        {
            ui_image_view view;
            double rotation = 0.0;

            view = GetCurrentView();
            if (view != null)
            {
                rotation = view.Rotation();
            }
            return rotation;
        }

        /// <summary>
        /// Returns the sequence count of memory or SSD, depending on the mode, and 0 in every other
        /// mode.
        /// </summary>
        private uint GetNumberOfSequences()
        {
            uint seq_count = 0;
            switch (this.m_ribbonMenuMode)
            {
                case RIBBONMENU_MODE_CAMERA_MEMORY:
                    seq_count = this.GetNumberOfSequencesMemory();
                    break;
                case RIBBONMENU_MODE_CAMERA_SSD:
                    seq_count = this.GetNumberOfSequencesSSD();
                    break;
            }
            return seq_count;
        }

        /// <summary>
        /// Returns the current view's zoom factor, or 0.0 when the mode has no view.
        /// </summary>
        private double GetZoomFactor()
        {
            ui_image_view view;
            double zoom = 0.0;

            view = GetCurrentView();
            if (view != null)
            {
                zoom = view.ZoomFactor();
            }
            return zoom;
        }

        /// <summary>
        /// Stops the memory grabbing thread, the playback thread and the thumbnail thread in turn,
        /// each with the same argument, and only then hides the memory view. It returns true on
        /// every path.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool HideViewCameraMemory()
        {
            // Terminate camera image grabbing thread.
            this.StopThreadViewMemory(1000);

            // Terminate image play-back thread.
            this.StopThreadPlayBack(1000);
            this.StopThreadCreateThumbnails(1000);

            // Hide related controls.
            ui_image_view view = this.m_uiImageViewMemory;
            if (view != null)
            {
                view.Hide();
            }
            return true;
        }

        /// <summary>
        /// Works like HideViewCameraMemory for the SSD side: it stops the SSD view, playback and
        /// SSD thumbnail threads, then hides the SSD view. It returns true on every path.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool HideViewCameraSSD()
        {
            // Terminate camera image grabbing thread.
            this.StopThreadViewSSD(1000);

            // Terminate image play-back thread.
            this.StopThreadPlayBack(1000);
            this.StopThreadCreateThumbnailsSSD(1000);

            // Hide related controls.
            ui_image_view view = this.m_uiImageViewSSD;
            if (view != null)
            {
                view.Hide();
            }
            return true;
        }

        /// <summary>
        /// Stops only the live grabbing thread, then hides the live view. It returns true on every
        /// path.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool HideViewLive()
        {
            // Terminate camera image grabbing thread.
            this.StopThreadViewLive(1000);

            // Hide related controls.
            ui_image_view view = this.m_uiImageViewLive;
            if (view != null)
            {
                view.Hide();
            }
            // The left dock panel holds the camera setup form added by LoadUICameraSetup. It is
            // hidden only when the camera settings button is pressed, meaning the panel is in use.
            if (this.m_rbtnSettingsCamera.Down)
            {
                this.m_dockPanelLeft.Hide();
            }
            return true;
        }

        /// <summary>
        /// Steps one image forward inside the set-in/set-out window and wraps to set_in at the end,
        /// mirroring DecrementCurrentImageNo. Nothing happens without a footage range.
        /// </summary>
        private void IncrementCurrentImageNo()
        {
            FootageRange footage = GetCurrentFootageRange();
            if (footage != null)
            {
                long current_image_no = TransformImageNumber(footage.current_image, TransformOutputFormat.SequenceGroup);
                if (current_image_no < footage.set_out && current_image_no >= footage.set_in)
                {
                    current_image_no++;
                }
                else
                {
                    // Example with set_in 10 and set_out 20: position 15 becomes 16. Position 20
                    // is not below set_out, so it wraps to 10. A position outside the window, such
                    // as 5 or 30, also jumps to 10.
                    current_image_no = footage.set_in;
                }
                footage.current_image = (int)TransformImageNumber(current_image_no, TransformOutputFormat.Sequence);
            }
        }

        /// <summary>
        /// Refills the playback speed combo box. Clearing it first keeps repeated calls from adding
        /// duplicates. Each of the six loop passes divides 500, 200 and 100 by 10 to the power i,
        /// giving 18 values from 500, 200, 100, 50, 20 and 10 down to 0.005, 0.002 and 0.001.
        /// </summary>
        private void InitRibbonControlMenuModeCameraSSD()
        {
            // Remove all items from combo box.
            (this.m_reditPlaybackSpeed.Edit as RepositoryItemComboBox).Items.Clear();

            double value;
            int i = 0;
            do
            {
                value = 500 / System.Math.Pow(10, i);
                (this.m_reditPlaybackSpeed.Edit as RepositoryItemComboBox).Items.Add(value);

                value = 200 / System.Math.Pow(10, i);
                (this.m_reditPlaybackSpeed.Edit as RepositoryItemComboBox).Items.Add(value);

                value = 100 / System.Math.Pow(10, i);
                (this.m_reditPlaybackSpeed.Edit as RepositoryItemComboBox).Items.Add(value);
                i++;
            } while (i < 6);

            // The default of 1.0 is one of the listed values: pass i = 2 gives 100 / 100.
            this.m_reditPlaybackSpeed.EditValue = 1.0;

            // Show 'Save to SSD' button inactive and 'Save to Project' button active by default.
            this.m_rbtnFootageSaveToSSD.Enabled = false;
            // Save to SSD starts hidden and disabled here. CreateRibbonControlMenu sets its
            // visibility again from the mode and HasCameraSSD.
            this.m_rbtnFootageSaveToSSD.Visibility = BarItemVisibility.Never;
            this.m_rbtnFootageSaveToProject.Enabled = true;
            this.m_rbtnFootageSaveToProject.Visibility = BarItemVisibility.Always;
        }

        /// <summary>
        /// Creates the camera setup form once and hosts it in the left dock panel. Later calls do
        /// nothing, because m_uiCameraSetup is no longer null, so the event handlers below are
        /// attached only once.
        /// </summary>
        private unsafe void LoadUICameraSetup()
        {
            System.Drawing.Size size_panel_minimum = new System.Drawing.Size(0, 0);
            System.Drawing.Size size_panel_current = new System.Drawing.Size(0, 0);

            if (this.m_uiCameraSetup == null)
            {
                // Create instance.
                ui_camera_setup control = new ui_camera_setup(m_camera, m_logger);

                // Set control properties.
                this.m_uiCameraSetup = control;
                // A Form must have TopLevel cleared before WinForms lets it be added to another
                // control's Controls collection. It then fills the dock panel.
                this.m_uiCameraSetup.TopLevel = false;
                this.m_uiCameraSetup.Dock = DockStyle.Fill;

                // Register and handle events.
                this.m_uiCameraSetup.RecordingModeChanged       += new ui_camera_setup.RecordingModeChangedEventHandler(this.OnRecordModeChanged);
                // Setting changes made in the setup form, such as recording mode, synchronization,
                // trigger source, ROI, resolution, frame count, description, multi-slope and frame
                // rate, reach this form through these handlers.
                this.m_uiCameraSetup.SynchronizationModeChanged += new ui_camera_setup.SyncronizationModeChangedEventHandler(this.OnSynchronizationModeChanged);
                this.m_uiCameraSetup.TriggerSourceChanged       += new ui_camera_setup.TriggerSourceChangedEventHandler(this.OnTriggerSourceChanged);
                this.m_uiCameraSetup.ImageROISensitivityChanged += new ui_camera_setup.ImageROISensitivityChangedEventHandler(this.OnCameraSetupImageROISensitivityChanged);
                this.m_uiCameraSetup.ResoultionChanged          += new ui_camera_setup.ResolutionChangedEventHandler(this.OnCameraSetupImageResolutionChanged);
                this.m_uiCameraSetup.FrameToAcquireChanged      += new ui_camera_setup.FrameToAcquireChangedEventHandler(this.OnCameraSetupFramesToAcquireChanged);
                this.m_uiCameraSetup.SequenceDescriptionChanged += new ui_camera_setup.SequenceDescriptionChangedEventHandler(this.OnCameraSetupDescriptionChanged);
                this.m_uiCameraSetup.MultiSlopeChanged          += new ui_camera_setup.MultiSlopeChangedEventHandler(this.OnCameraSetupMultiSlopeChanged);
                this.m_uiCameraSetup.FrameRateChanged          += new ui_camera_setup.FrameRateChangedEventHandler(this.OnCameraSetupFrameRateChanged);

                this.m_dockPanelLeft.Controls.Add(this.m_uiCameraSetup);
                // ForceInitialize runs after the control is added and before the sizes below are
                // read.
                m_dockManagerCamera.ForceInitialize();

                // Adjust minimum size.
                size_panel_minimum = this.m_uiCameraSetup.Size;
                // The panel must be at least the setup form's width plus 5. Example: with a form
                // 300 wide and a panel 250 wide, the panel becomes 305 wide and takes the form's
                // height; a panel 400 wide keeps its own size. When the minimum wins, the height
                // comes from the form as well.
                size_panel_minimum.Width += 5;
                size_panel_current = this.m_dockPanelLeft.Size;

                System.Drawing.Size size_resize;
                if (size_panel_minimum.Width > size_panel_current.Width)
                {
                    size_resize = size_panel_minimum;
                }
                else
                {
                    size_resize = size_panel_current;
                }
                this.m_dockPanelLeft.Size = size_resize;

                // Show control.
                this.m_uiCameraSetup.Show();
            }
        }

        /// <summary>
        /// Creates the histogram form once and hosts it in the right dock panel, following the same
        /// pattern as LoadUICameraSetup. It attaches no event handlers and does not call Show here.
        /// </summary>
        private void LoadUIHistogram()
        {
            System.Drawing.Size size_panel_minimum = new System.Drawing.Size(0, 0);
            System.Drawing.Size size_panel_current = new System.Drawing.Size(0, 0);

            if (this.m_uiHistogram == null)
            {
                // Create instance.
                ui_camera_histogram control = new ui_camera_histogram();

                // Set control properties.
                this.m_uiHistogram = control;
                this.m_uiHistogram.TopLevel = false;
                this.m_uiHistogram.Dock = DockStyle.Fill;

                this.m_dockPanelRight.Controls.Add(this.m_uiHistogram);
                m_dockManagerCamera.ForceInitialize();

                // Adjust minimum size.
                size_panel_minimum = this.m_uiHistogram.Size;
                // Uses the same width rule as the setup panel. Example: with a histogram 200 wide
                // and a panel 150 wide, the panel becomes 205 wide; a wider panel is left
                // unchanged.
                size_panel_minimum.Width += 5;
                size_panel_current = this.m_dockPanelRight.Size;

                System.Drawing.Size size_resize;
                if (size_panel_minimum.Width > size_panel_current.Width)
                {
                    size_resize = size_panel_minimum;
                }
                else
                {
                    size_resize = size_panel_current;
                }
                this.m_dockPanelRight.Size = size_resize;
            }
        }

        /// <summary>
        /// Each logging wrapper reads m_logger once into a local, so the null test and the call use
        /// the same reference. Each one is a no-op when no logger is set.
        /// </summary>
        private void LogMessageCritical(string message)
        {
            Velsalor.Application.Logging logger = this.m_logger;
            if (logger != null)
            {
                logger.LogMessageCritical(message);
            }
        }

        /// <summary>
        /// Sends a debug-level message when a logger is present.
        /// </summary>
        private void LogMessageDebug(string message)
        {
            Velsalor.Application.Logging logger = this.m_logger;
            if (logger != null)
            {
                logger.LogMessageDebug(message);
            }
        }

        private void LogMessageError(string message)
        {
            Velsalor.Application.Logging logger = this.m_logger;
            if (logger != null)
            {
                logger.LogMessageError(message);
            }
        }

        private void LogMessageInfo(string message)
        {
            Velsalor.Application.Logging logger = this.m_logger;
            if (logger != null)
            {
                logger.LogMessageInfo(message);
            }
        }

        private void LogMessageWarning(string message)
        {
            Velsalor.Application.Logging logger = this.m_logger;
            if (logger != null)
            {
                logger.LogMessageWarning(message);
            }
        }

        /// <summary>
        /// Behaves the same as GetMirrorHorizontal: it returns the current view's horizontal mirror
        /// state, or false without a view.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool MirrorHorizontal()
        {
            ui_image_view view;
            bool mirror = false;

            view = GetCurrentView();
            if (view != null)
            {
                mirror = view.MirrorHorizontal();
            }
            return mirror;
        }

        /// <summary>
        /// Moves the trigger ROI into display coordinates using the current rotation, the new
        /// horizontal value and the current vertical state before the view changes. The thumbnails
        /// are refreshed even when the mode has no view.
        /// </summary>
        private void MirrorHorizontal([MarshalAs(UnmanagedType.U1)] bool mirror)
        {
            ui_image_view view = GetCurrentView();

            if (view != null)
            {
                // Transform image coordinates to display coordinates.
                this.TriggerRoiTransformImageCoordinatesToDisplayCoordinates(this.GetRotationAngle(), mirror, this.MirrorVertical());

                // Actualize follows the change so that the view redraws with the new mirror state.
                view.MirrorHorizontal(mirror);
                view.Actualize();
            }

            ActualizeThumbnails();
        }

        /// <summary>
        /// Returns the current view's vertical mirror state, or false without a view.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool MirrorVertical()
        {
            ui_image_view view;
            bool mirror = false;

            view = GetCurrentView();
            if (view != null)
            {
                mirror = view.MirrorVertical();
            }
            return mirror;
        }

        /// <summary>
        /// Vertical counterpart of the horizontal setter. The ROI transform gets the current
        /// rotation, the current horizontal state and the new vertical value before the view
        /// changes.
        /// </summary>
        private void MirrorVertical([MarshalAs(UnmanagedType.U1)] bool mirror)
        {
            ui_image_view view = GetCurrentView();
            if (view != null)
            {
                // Transform image coordinates to display coordinates.
                this.TriggerRoiTransformImageCoordinatesToDisplayCoordinates(this.GetRotationAngle(), this.MirrorHorizontal(), mirror);

                view.MirrorVertical(mirror);
                view.Actualize();
            }

            ActualizeThumbnails();
        }

        /// <summary>
        /// Refreshes the current view, and does nothing when the mode has no view.
        /// </summary>
        private void RefreshImageView()
        {
            ui_image_view view = GetCurrentView();
            if (view != null)
            {
                view.Refresh();
            }
        }

        /// <summary>
        /// The trigger ROI is transformed with the new angle and the current mirror states before
        /// SetRotationAngle changes the view. The status bar then shows the angle read back from
        /// the view, not the requested one, so it shows 0.0 when there is no view.
        /// </summary>
        private void Rotate(double angle)
        {
            // Transform image coordinates to display coordinates.
            this.TriggerRoiTransformImageCoordinatesToDisplayCoordinates(angle, this.MirrorHorizontal(), this.MirrorVertical());

            SetRotationAngle(angle);
            ActualizeRotateControls();
            SetStatusBarRotation(GetRotationAngle());

            ActualizeThumbnails();
        }

        /// <summary>
        /// Passes the sequence number to the memory or SSD selector for the mode. The call is
        /// ignored in any other mode.
        /// </summary>
        private void SelectSequence(uint sequence_no)
        {
            switch (m_ribbonMenuMode)
            {
                case RIBBONMENU_MODE_CAMERA_MEMORY:
                    SelectSequenceMemory(sequence_no);
                    break;
                case RIBBONMENU_MODE_CAMERA_SSD:
                    SelectSequenceSSD(sequence_no);
                    break;
            }
        }

        /// <summary>
        /// Keeps the form disabled while both steps run. The view step runs only if the data step
        /// succeeded, so the result is false if either step fails. The form is re-enabled in both
        /// cases.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool SelectSequenceSSD(uint sequence_no)
        {
            EnableForm(false);
            bool ret = SelectSequenceSSDData(sequence_no);
            if (ret)
            {
                ret = SelectSequenceSSDView(sequence_no);
            }
            EnableForm(true);
            return ret;
        }

        /// <summary>
        /// Stores the panel mode in the slot for the current ribbon mode, one each for acquisition,
        /// memory and SSD. It does nothing in any other mode.
        /// </summary>
        private void SetActivePanelMode(PanelMode mode)
        {
            switch (m_ribbonMenuMode)
            {
                case RIBBONMENU_MODE_ACQUISITION:
                    m_activePanelModeForAcquisition = mode;
                    break;
                case RIBBONMENU_MODE_CAMERA_MEMORY:
                    m_activePanelModeForMemory = mode;
                    break;
                case RIBBONMENU_MODE_CAMERA_SSD:
                    m_activePanelModeForSSD = mode;
                    break;
            }
        }

        /// <summary>
        /// Applies the angle to the current view and redraws it. It does nothing without a view,
        /// and it does not update the ROI or the status bar; Rotate does that.
        /// </summary>
        private void SetRotationAngle(double angle)
        {
            ui_image_view view = GetCurrentView();
            if (view != null)
            {
                view.Rotation(angle);
                view.Actualize();
            }
            return;
        }

        /// <summary>
        /// Clamps the requested set-in position. A value below first_image becomes first_image. A
        /// value above set_out becomes set_out - 1, which keeps set_in strictly below set_out.
        /// Example with first 0 and set_out 100: 150 becomes 99, -5 becomes 0, and 40 stays 40.
        /// </summary>
        public void SetMarkerSetIn(int image_no)
        {
            FootageRange footage = GetCurrentFootageRange();
            if (footage != null)
            {
                int first = footage.first_image;
                if (image_no < first)
                {
                    footage.set_in = first;
                }
                else
                {
                    int set_out = footage.set_out;
                    if (image_no > set_out)
                    {
                        footage.set_in = set_out - 1;
                    }
                    else
                    {
                        footage.set_in = image_no;
                    }
                }
            }

            if (footage != null)
            {
                // A non-null footage range means camera-memory or SSD mode, for which
                // GetCurrentView returns a view. The view marker is placed at set_in + 1, so
                // set_in 40 puts the marker at 41.
                this.GetCurrentView().SetMarkerSetIn(footage.set_in + 1);
            }

            return;
        }

        /// <summary>
        /// Takes the position from GetCurrentImageNo. In a sync group, it hands that position to
        /// raise_SetMarkerSetInEvent instead of applying it to this form's range directly.
        /// </summary>
        private void SetMarkerSetIn()
        {
            int current_location = GetCurrentImageNo();
            if (m_part_of_sync_group)
            {
                raise_SetMarkerSetInEvent(this, current_location);
            }
            else
            {
                SetMarkerSetIn(current_location);
            }
        }

        /// <summary>
        /// Clamps the requested set-out position. A value at or below set_in becomes set_in + 1,
        /// and a value above last_image becomes last_image. Example with set_in 40 and last 200: 40
        /// becomes 41, 300 becomes 200, and 120 stays 120, with the view marker at 121.
        /// </summary>
        public void SetMarkerSetOut(int image_no)
        {
            FootageRange footage = GetCurrentFootageRange();
            if (footage != null)
            {
                int set_in = footage.set_in;
                if (image_no <= set_in)
                {
                    footage.set_out = set_in + 1;
                }
                else
                {
                    int last = footage.last_image;
                    if (image_no > last)
                    {
                        footage.set_out = last;
                    }
                    else
                    {
                        footage.set_out = image_no;
                    }
                }
            }

            if (footage != null)
            {
                this.GetCurrentView().SetMarkerSetOut(footage.set_out + 1);
            }

            return;
        }

        /// <summary>
        /// Set-out counterpart of the set-in method above. In a sync group, the position goes to
        /// raise_SetMarkerSetOutEvent.
        /// </summary>
        private void SetMarkerSetOut()
        {
            int current_location = GetCurrentImageNo();
            if (m_part_of_sync_group)
            {
                raise_SetMarkerSetOutEvent(this, current_location);
            }
            else
            {
                SetMarkerSetOut(current_location);
            }
        }

        /// <summary>
        /// Jumps to the set-in position, cast to uint, through SetCurrentImageNo. It does nothing
        /// when the mode has no footage range.
        /// </summary>
        private void ShowFirstImage()
        {
            FootageRange footage = GetCurrentFootageRange();
            if (footage != null)
            {
                SetCurrentImageNo((uint)footage.set_in);
            }
        }

        /// <summary>
        /// Jumps to the set-out position in the same way. It does nothing without a footage range.
        /// </summary>
        private void ShowLastImage()
        {
            FootageRange footage = GetCurrentFootageRange();
            if (footage != null)
            {
                SetCurrentImageNo((uint)footage.set_out);
            }
        }

        /// <summary>
        /// Does nothing until LoadUICameraSetup has created the setup form. Enabling sizes the left
        /// dock panel to exactly the form's size, without the 5 extra width that LoadUICameraSetup
        /// adds, then shows the form and calls SleepWithEvents(50). Disabling hides only the form,
        /// and the panel stays as it is.
        /// </summary>
        private void ShowPanelCameraSettings([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            // Get camera setup control.
            ui_camera_setup control = this.m_uiCameraSetup;
            if (control != null)
            {
                if (enable)
                {
                    // Adjust panel size.
                    System.Drawing.Size size = control.Size;
                    this.m_dockPanelLeft.Size = size;

                    // Show control.
                    this.m_uiCameraSetup.Show();

                    Module1.SleepWithEvents(50);
                }
                else
                {
                    control.Hide();
                }
            }
        }
    }
}
