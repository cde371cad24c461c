using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Velsalor.Project;
using Velsalor.Configuration;
using Velsalor.Imaging;
using Velsalor.UI;
using Velsalor.Resource;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraCharts;
using Velsalor.DotNet.WinForm;
using Velsalor.Extension.DataWrapper;
using System.IO;

namespace Velsalor
{
    using CheckedListBoxItem = DevExpress.XtraEditors.Controls.CheckedListBoxItem;
    public partial class ui_footage
    {
        //
        // PlayBack Events
        //

        /// <summary>
        /// Start playback
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnFootagePlay_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Is part of a footage group
            if (m_is_part_of_group)
            {
                // Raise event
                raise_PlayBackStartEvent(this, m_footage, false);
            }
            else
            {
                // Log
                LogMessageDebug("Process event 'FootagePlay' for footage '" + m_footage.Name() + "'.");

                // Single footage
                Play();
            }
        }

        /// <summary>
        /// Stop playback
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnFootageStop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Is part of a footage group
            if (m_is_part_of_group)
            {
                // Raise event
                raise_PlayBackStopEvent(this, m_footage);
            }
            else
            {
                // Log
                LogMessageDebug("Process event 'FootageStop' for footage '" + m_footage.Name() + "'.");

                // Single footage
                Stop();
            }
        }

        /// <summary>
        /// Skip to beginning
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnFootageSkipToBegin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Is part of a footage group
            if (m_is_part_of_group)
            {
                // Raise event
                raise_PlayBackSkipToBeginEvent(this, m_footage);
            }
            else
            {
                // Log
                LogMessageDebug("Process event 'FootageSkipToBegin' for footage '" + m_footage.Name() + "'.");

                // Single footage
                SkipToBegin();
            }
        }

        /// <summary>
        /// Skip to ending
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnFootageSkipToEnd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Is part of a footage group
            if (m_is_part_of_group)
            {
                // Raise event
                raise_PlayBackSkipToEndEvent(this, m_footage);
            }
            else
            {
                // Log
                LogMessageDebug("Process event 'FootageSkipToEnd' for footage '" + m_footage.Name() + "'.");

                // Single footage
                SkipToEnd();
            }
        }

        /// <summary>
        /// Previous image
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnFootagePrevImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Is part of a footage group
            if (m_is_part_of_group)
            {
                // Raise event
                raise_PlayBackPrevImageEvent(this, m_footage);
            }
            else
            {
                // Log
                LogMessageDebug("Process event 'FootagePrevImage' for footage '" + m_footage.Name() + "'.");

                // Single footage
                PrevImage();
            }
        }
       
        /// <summary>
        /// Next image
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnFootageNextImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Is part of a footage group
            if (m_is_part_of_group)
            {
                // Raise event
                raise_PlayBackNextImageEvent(this, m_footage);
            }
            else
            {
                // Log
                LogMessageDebug("Process event 'FootageNextImage' for footage '" + m_footage.Name() + "'.");

                // Single footage
                NextImage();
            }
        }

        /// <summary>
        /// Start reverse playback
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnFootageReverse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Is part of a footage group
            if (m_is_part_of_group)
            {
                // Raise event
                raise_PlayBackStartEvent(this, m_footage, true);
            }
            else
            {
                // Log
                LogMessageDebug("Process event 'FootageReverse' for footage '" + m_footage.Name() + "'.");

                // Single footage
                PlayReverse();
            }
        }

        /// <summary>
        /// When the speed box is set from outside (the group pushing a speed to this window),
        /// m_playback_speed_changed_external is set first. That makes this handler skip re-raising
        /// the group event, which would otherwise bounce the same change back to the group.
        /// </summary>
        void m_reditFootageSpeed_EditValueChanged(object sender, EventArgs e)
        {
            // Playback speed changed external?
            if (m_playback_speed_changed_external == false)
            {
                // Convert Value
                double speed = System.Convert.ToDouble(m_reditFootageSpeed.EditValue);

                // In a group, the new speed goes to the group so every member plays at the same
                // rate. The local m_playback_speed is still updated below, so this window's own
                // timing matches.
                if (m_is_part_of_group)
                {
                    // Log
                    LogMessageDebug("Process event 'FootageSpeed' for footage '" + m_footage.Name() + "'. Set speed to '" + speed + "'.");

                    // Raise event
                    raise_PlayBackSpeedChangedEvent(this, m_footage, speed);
                }

                // Set value for calculations
                m_playback_speed = speed;
            }
            // The external flag is cleared on every call, so it suppresses exactly one change
            // notification. The next user edit then propagates normally.
            m_playback_speed_changed_external = false;
        }

        /// <summary>
        /// The user clicked barButtonItem1 which is to manage the overlays.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowOverlayList();
        }

        /// <summary>
        /// Check state of an overlay list item changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ItemCheckEventArgs" /> instance containing the event data.</param>
        private void m_chklistOverlays_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // The checked list item holds an OverlayItem wrapper, and Value() gives the overlay
            // itself. The checked row is read, which need not be the selected one.
            OverlayBase overlay = ((OverlayItem)m_chklistOverlays.Items[e.Index].Value).Value();
            m_selected_overlay = overlay;

            // Toggle overlay visibility
            ShowOverlay(overlay, !overlay.IsShown());

            // Update Image View
            ui_image_view ptr = m_uiImageView;
            if (ptr != null)
                ptr.Actualize();
        }

        /// <summary>
        /// Add a new overlay text to footage.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnOverlayAddText_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddOverlayText();
        }

        /// <summary>
        /// Edit overlay is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void m_cmbtnOverlaysEdit_Click(object sender, EventArgs e)
        {
            if (m_selected_overlay != null)
            {
                EditOverlay(m_selected_overlay);

                // Update Image View
                ui_image_view ptr = m_uiImageView;
                if (ptr != null)
                    ptr.Actualize();
            }
        }

        /// <summary>
        /// Delete overlay is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void m_cmbtnOverlaysDelete_Click(object sender, EventArgs e)
        {
            if (m_selected_overlay != null)
            {
                // Actualize Image View
                DeleteOverlay(m_selected_overlay);
                ui_image_view ptr = m_uiImageView;
                if (ptr != null)
                    ptr.Actualize();

                // Remove the deleted overlay's row from the list
                for (int i = 0; i < m_chklistOverlays.ItemCount; i++)
                {
                    if (((OverlayItem)m_chklistOverlays.Items[i].Value).Value() == m_selected_overlay)
                    {
                        m_chklistOverlays.Items.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Select overlay is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void m_cmbtnOverlaysSelect_Click(object sender, EventArgs e)
        {
            if (m_selected_overlay != null)
            {
                SelectOverlay(m_selected_overlay);

                // Update Image View
                ui_image_view ptr = m_uiImageView;
                if (ptr != null)
                    ptr.Actualize();
            }
        }

        /// <summary>
        /// Zoom in was clicked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnFootageZoomIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Zoom in, out and origin all release the fit toggle. Zoom fit leaves the toggle state
            // to the button itself.
            m_rbtnFootageZoomFit.Down = false;
            ZoomIn();
        }

        /// <summary>
        /// Zoom fit was clicked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnFootageZoomFit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ZoomFit();
        }

        /// <summary>
        /// Zoom out was clicked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnFootageZoomOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_rbtnFootageZoomFit.Down = false;
            ZoomOut();
        }

        /// <summary>
        /// Zoom to original size was clicked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnFootageZoomOrigin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_rbtnFootageZoomFit.Down = false;
            ZoomOrigin();
        }

        /// <summary>
        /// Mouse wheel zoom in
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void OnMouseWheelZoomIn(object sender)
        {
            // This flag guards against re-entry. If zooming raises another wheel zoom before it
            // returns, the nested call does nothing, so one wheel step zooms only once.
            if (!m_mouse_wheel_event_processed)
            {
                m_mouse_wheel_event_processed = true;
                // Any manual zoom releases the "zoom fit" toggle, so the button does not show fit
                // mode while a custom zoom is active.
                m_rbtnFootageZoomFit.Down = false;
                ZoomIn();
                m_mouse_wheel_event_processed = false;
            }
        }

        /// <summary>
        /// Middle mouse button zoom fit
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void OnMiddleMouseButtonZoomFit(object sender)
        {
            ZoomFit();
        }

        /// <summary>
        /// Right mouse button clicked, show radial menu
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void OnRightMouseButtonClick(object sender)
        {
            Point p = Control.MousePosition;
            m_radialMenu.ShowPopup(p, true);
        }

        /// <summary>
        /// Mouse wheel zoom out
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void OnMouseWheelZoomOut(object sender)
        {
            // This uses the same re-entry guard as wheel zoom in, and shares its flag, so an
            // in-progress zoom in also blocks a nested zoom out.
            if (!m_mouse_wheel_event_processed)
            {
                m_mouse_wheel_event_processed = true;
                m_rbtnFootageZoomFit.Down = false;
                ZoomOut();
                m_mouse_wheel_event_processed = false;
            }
        }

        /// <summary>
        /// Set status text
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="text">The pixel information text.</param>
        private void OnSetStatusText(object sender, string text)
        {
            SetStatusPixelInformation(text);
        }

        /// <summary>
        /// Image was selected
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="image_no">The image number.</param>
        private void OnSelectImage(object sender, uint image_no)
        {
            // Is part of a footage group
            if (m_is_part_of_group)
            {
                // Raise event
                raise_PlayBackSelectImageEvent(this, (int)image_no);
            }
            else if (!IsThreadPlayBackIsRunning())
            {
                // Stopped, the read worker shows the image at once (as a group shows its selection).
                SetCurrentImageNo((int)image_no - 1);
            }
            else
            {
                m_manual_selected = true;
                // The image view reports numbers starting at 1, while playback indexes from 0. For
                // example, image 1 becomes index 0. Playback picks this up through
                // m_manual_selected.
                m_manual_selected_image = (int)image_no - 1;
            }
        }

        /// <summary>
        /// Event appear when an overlay has been selected.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="overlay">The overlay.</param>
        private void OnOverlaySelect(object sender, OverlayBase overlay)
        {
            // Select overlay
            SelectOverlay(overlay);
        }

        /// <summary>
        /// Event appear when a overlay has been deselected.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void OnOverlayDeselect(object sender)
        {
            // Deselect overlays
            DeselectOverlays();
        }

        /// <summary>
        /// Event appear when an overlay should shown/hidden.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="overlay">The overlay.</param>
        /// <param name="show">if set to <c>true</c> [show].</param>
        private void OnOverlayShow(object sender, OverlayBase overlay, bool show)
        {
            ShowOverlay(overlay, show);
        }

        /// <summary>
        /// Event appear when an overlay should edited.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="overlay">The overlay.</param>
        private void OnOverlayEdit(object sender, OverlayBase overlay)
        {
            EditOverlay(overlay); 
        }

        /// <summary>
        /// Event appear when an overlay should deleted.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="overlay">The overlay.</param>
        private void OnOverlayDelete(object sender, OverlayBase overlay)
        {
            DeleteOverlay(overlay);
            // The list is rebuilt so the deleted overlay's entry disappears.
            ShowOverlayList();
        }

        /// <summary>
        /// Event appears when an image is shown
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void OnImageIsShown(object sender)
        {
            // This records that at least one image has been drawn.
            m_image_is_shown = true;
        }

        /// <summary>
        /// Event appers when init is done
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void OnInitializationDone(object sender)
        {
            // The ribbon is enabled only after initialization has finished, so commands cannot run
            // on a window that is not ready.
            m_ribbonFootage.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Event appers to show context menu for overlay
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="overlay">The overlay</param>
        private void OnShowContextMenuOverlay(object sender, OverlayBase overlay, Point coordinate)
        {
            m_selected_overlay = overlay;

            // Select Overlay in List
            for (int i = 0; i < m_chklistOverlays.ItemCount; i++)
            {
                // The overlay is matched by reference, so only the same instance is selected in
                // the list.
                if (((OverlayItem)m_chklistOverlays.Items[i].Value).Value() == overlay)
                {
                    // Selecting the list row also fires the list's selection handler, which sets
                    // m_selected_overlay and enables the edit and delete buttons.
                    m_chklistOverlays.SelectedIndex = i;
                    break;
                }
            }

            // Show Popup
            m_cMenuOverlays.Show(coordinate);

        }

        /// <summary>
        /// Mirror Horizontal was checked/unchecked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnImageMirrorHorizontal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MirrorHorizontal( m_rbtnImageMirrorHorizontal.Down );
        }

        /// <summary>
        /// Mirror Vertical was checked/unchecked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnImageMirrorVertical_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MirrorVertical(m_rbtnImageMirrorVertical.Down);
        }

        /// <summary>
        /// Add a new logo overlay to footage.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnOverlayAddLogo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddOverlayLogo();
        }

        /// <summary>
        /// Add a new info overlay to footage.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnOverlayAddInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddOverlayInfo();
        }

        /// <summary>
        /// Add a new text overlay to footage.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void m_tsbtnOverlayAddText_Click(object sender, EventArgs e)
        {
            AddOverlayText();
        }

        /// <summary>
        /// Add a new logo overlay to footage.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void m_tsbtnOverlayAddLogo_Click(object sender, EventArgs e)
        {
            AddOverlayLogo();
        }

        /// <summary>
        /// Add a new info overlay to footage.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void m_tsbtnOverlayAddInfo_Click(object sender, EventArgs e)
        {
            AddOverlayInfo();
        }

        /// <summary>
        /// Selected item of overlay list changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void m_chklistOverlays_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which disables the edit and delete
            // buttons.
            if (m_chklistOverlays.SelectedIndex > -1)
            {
                OverlayItem overlay_item = (OverlayItem)((DevExpress.XtraEditors.Controls.CheckedListBoxItem)m_chklistOverlays.SelectedItem).Value;
                m_selected_overlay = overlay_item.Value();

                // Enable buttons
                m_tsbtnDelOverlay.Enabled = true;
                m_tsbtnEditOverlay.Enabled = true;
            }
            else
            {
                // Disable buttons
                m_tsbtnDelOverlay.Enabled = false;
                m_tsbtnEditOverlay.Enabled = false;
            }
        }

        /// <summary>
        /// Edit selected overlay.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void m_tsbtnEditOverlay_Click(object sender, EventArgs e)
        {
            CheckedListBoxItem item = (CheckedListBoxItem)m_chklistOverlays.SelectedItem;
            if (item != null)
            {
                OverlayItem overlay_item = (OverlayItem)item.Value;
                if (overlay_item != null)
                {
                    EditOverlay(overlay_item.Value());

                    // Update Image View
                    ui_image_view ptr = m_uiImageView;
                    if (ptr != null)
                        ptr.Actualize();

                    // Update List
                    ShowOverlayList();
                }
            }
        }

        /// <summary>
        /// Delete selected overlay.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void m_tsbtnDelOverlay_Click(object sender, EventArgs e)
        {
            CheckedListBoxItem item = (CheckedListBoxItem)m_chklistOverlays.SelectedItem;
            if (item != null && m_footage != null)
            {
                OverlayItem overlay_item = (OverlayItem)item.Value;
                if (overlay_item != null)
                {
                    DeleteOverlay(overlay_item.Value());

                    // Update Image View
                    ui_image_view ptr = m_uiImageView;
                    if (ptr != null)
                        ptr.Actualize();

                    // Update List
                    ShowOverlayList();
                }
            }
        }

        /// <summary>
        /// Rotate Right +0? was checked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnImageRotateRight_0_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Rotate(0.0f);
        }

        /// <summary>
        /// Rotate Right +90? was checked/unchecked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnImageRotateRight_90_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnImageRotateRight_90.Down)
            {
                Rotate(90.0f);
            }
            else
            {
                // Releasing a rotation button returns the image to 0°, not to the previous angle.
                Rotate(0.0f);
            }
        }

        /// <summary>
        /// Rotate Right +180? was checked/unchecked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnImageRotateRight_180_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnImageRotateRight_180.Down)
            {
                Rotate(180.0f);
            }
            else
            {
                Rotate(0.0f);
            }
        }

        /// <summary>
        /// Rotate Right +270? was checked/unchecked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnImageRotateRight_270_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnImageRotateRight_270.Down)
            {
                Rotate(270.0f);
            }
            else
            {
                Rotate(0.0f);
            }
        }

        /// <summary>
        /// Rotate Left -0? was checked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnImageRotateLeft_0_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Rotate(0.0f);
        }

        /// <summary>
        /// Rotate Left -90? was checked/unchecked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnImageRotateLeft_90_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnImageRotateLeft_90.Down)
            {
                // Rotating left by 90° is the same as rotating right by 270°. Rotate takes
                // right-hand angles, so this passes 270.
                Rotate(270.0f);
            }
            else
            {
                Rotate(0.0f);
            }
        }

        /// <summary>
        /// Rotate Left -180? was checked/unchecked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnImageRotateLeft_180_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnImageRotateLeft_180.Down)
            {
                // A 180° turn is identical in both directions.
                Rotate(180.0f);
            }
            else
            {
                Rotate(0.0f);
            }
        }

        /// <summary>
        /// Rotate Left -270? was checked/unchecked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnImageRotateLeft_270_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnImageRotateLeft_270.Down)
            {
                // Rotating left by 270° is the same as rotating right by 90°.
                Rotate(90.0f);
            }
            else
            {
                Rotate(0.0f);
            }
        }

        /// <summary>
        /// Image Processing was checked/unchecked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnImageProcessing_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnImageProcessing.Down)
            {
                // Dock Panel
                m_dockPanelLeft.Show();

                // Show
                m_uiImageProcessing.Show();
            }
            else
            {
                m_dockPanelLeft.Hide();
            }
        }

        /// <summary>
        /// Brightness changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="value">The value.</param>
        private void OnBrightnessChanged(object sender, int value)
        {
            if (m_uiImageView != null)
            {
                // The parameter is stored on the footage's processing settings and then shown by
                // redrawing the image view.
                m_footage.ProcessingParameter().Brightness(value);
                m_uiImageView.Actualize();

                // Update Thumbnail
                m_timerThumbnailsRefresh.Stop();
                // Stopping and restarting the timer pushes back the thumbnail refresh on each
                // change. While a slider is being dragged, the thumbnails are rebuilt only once,
                // after the changes pause.
                m_timerThumbnailsRefresh.Start();
            }
        }

        /// <summary>
        /// Brightness red changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="value">The value.</param>
        private void OnBrightnessRedChanged(object sender, double value)
        {
            if (m_uiImageView != null)
            {
                m_footage.ProcessingParameter().BrightnessRed(value);
                m_uiImageView.Actualize();

                // Update Thumbnail
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        /// <summary>
        /// Brightness green changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="value">The value.</param>
        private void OnBrightnessGreenChanged(object sender, double value)
        {
            if (m_uiImageView != null)
            {
                m_footage.ProcessingParameter().BrightnessGreen(value);
                m_uiImageView.Actualize();

                // Update Thumbnail
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        /// <summary>
        /// Brightness blue changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="value">The value.</param>
        private void OnBrightnessBlueChanged(object sender, double value)
        {
            if (m_uiImageView != null)
            {
                m_footage.ProcessingParameter().BrightnessBlue(value);
                m_uiImageView.Actualize();

                // Update Thumbnail
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        /// <summary>
        /// HUE changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="value">The value.</param>
        private void OnHUEChanged(object sender, int value)
        {
            if (m_uiImageView != null)
            {
                m_footage.ProcessingParameter().Hue(value);
                m_uiImageView.Actualize();

                // Update Thumbnail
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        /// <summary>
        /// Saturation changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="value">The value.</param>
        private void OnSaturationChanged(object sender, int value)
        {
            if (m_uiImageView != null)
            {
                m_footage.ProcessingParameter().Saturation(value);
                m_uiImageView.Actualize();

                // Update Thumbnail
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        /// <summary>
        /// Gamma changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="value">The value.</param>
        private void OnGammaChanged(object sender, double value)
        {
            if (m_uiImageView != null)
            {
                m_footage.ProcessingParameter().Gamma(value);
                m_uiImageView.Actualize();

                // Update Thumbnail
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        /// <summary>
        /// Contrast changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="value">The value.</param>
        private void OnContrastChanged(object sender, int value)
        {
            if (m_uiImageView != null)
            {
                m_footage.ProcessingParameter().Contrast(value);
                m_uiImageView.Actualize();

                // Update Thumbnail
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        /// <summary>
        /// Falsecolor changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="value">The value.</param>
        private void OnFalseColorChanged(object sender, int value)
        {
            if (m_uiImageView != null)
            {
                m_footage.ProcessingParameter().FalseColor(value);
                m_uiImageView.Actualize();

                // Update Thumbnail
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        /// <summary>
        /// Edge detection changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="activate">Activate or deactivate Edge Detection</param>
        /// <param name="threshold_min">Minimum Edge Detection Theshold</param>
        /// <param name="l2_gradient">L2 Gradient</param>
        private void OnEdgeDetectionChanged(object sender, bool activate, double threshold_min, bool l2_gradient)
        {
            m_footage.ProcessingParameter().EdgeDetectionActive(activate);
            // The threshold is cut to an integer, so 12.7 is stored as 12.
            m_footage.ProcessingParameter().EdgeDetectionLowerThreshold((int)threshold_min);
            m_footage.ProcessingParameter().EdgeDetectionL2Gradient(l2_gradient);
            m_uiImageView.Actualize();

            // Update Thumbnail
            m_timerThumbnailsRefresh.Stop();
            m_timerThumbnailsRefresh.Start();
        }

        /// <summary>
        /// Show all measurements.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void OnMeasurementApply(object sender)
        {
            // The view reference is copied to a local so the null check and the call use the same
            // object.
            ui_image_view ptr = m_uiImageView;
            if (ptr != null)
                ptr.Actualize();
        }

        /// <summary>
        /// Export video was clicked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnFootageExportVideo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_is_part_of_group)
            {
                raise_ExportVideoEvent(this, m_footage);
            }
            else
            {
                // Stop Play Back
                if (IsThreadPlayBackIsRunning())
                {
                    Stop();

                    // Stop() only signals the playback thread, so the handler polls until the
                    // thread has really ended. The export then starts only after this window stops
                    // advancing frames.
                    while (IsThreadPlayBackIsRunning())
                        System.Threading.Thread.Sleep(20);
                }

                // Stop Image Read
                if (IsThreadReadIsRunning())
                {
                    // The image read thread is stopped and awaited for the same reason. It is
                    // started again after the dialog loop, whether or not an export happened.
                    StopThreadRead();
                    while (IsThreadReadIsRunning())
                        System.Threading.Thread.Sleep(20);
                }

                // Start from Frame '1'
                SkipToBegin();

                // Get application configuration
                Velsalor.Configuration.Application config = Velsalor.Configuration.Application.GetInstance();

                // Get export video UI
                ui_export_video ui = new ui_export_video(m_logger);
                // The dialog is pre-filled from the application configuration, so the last used
                // export settings reappear.
                ui.ExportPath(config.ExportVideoDirectory());
                ui.Codec(config.ExportVideoCodec());
                ui.Color(config.ExportVideoColor());
                ui.Overlay(config.ExportVideoOverlay());
                ui.FramerateOutput(config.ExportVideoFramerateOutput());
                ui.SlowMotionFactor(config.ExportVideoSlowMotionFactor());

                // Show save image UI
                while (ui.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Get export settings
                    string folder_path = ui.ExportPath();
                    string name = ui.ExportName();
                    int codec = ui.Codec();
                    bool color = ui.Color();
                    bool overlay = ui.Overlay();
                    int framerate_output = ui.FramerateOutput();
                    uint fourcc = ui.Fourcc();
                    int slowmotion = ui.SlowMotionFactor();

                    // Save setting
                    config.ExportVideoDirectory(folder_path);
                    config.ExportVideoCodec(codec);
                    config.ExportVideoColor(color);
                    config.ExportVideoOverlay(overlay);
                    config.ExportVideoFramerateOutput(framerate_output);
                    config.ExportVideoSlowMotionFactor(slowmotion);

                    // Check if folder exist
                    if (!Directory.Exists(folder_path))
                    {
                        // Display Message
                        string title = Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_VIDEO_FOLDER_DOESNT_EXIST_CAPTION", "Error");
                        string message = Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_VIDEO_FOLDER_DOESNT_EXIST_MESSAGE", "The selected folder doesn't exist.");
                        MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        continue;
                    }
                    else
                    {
                        // Check if write access to folder
                        if (CheckDirectoryPermission(new DirectoryInfo(folder_path), System.Security.AccessControl.FileSystemRights.Write))
                        {
                            // File Export
                            this.Cursor = Cursors.WaitCursor;
                            this.Enabled = false;

                            // Raise Event
                            raise_ExportVideoStartEvent(this);

                            // Video Data
                            Velsalor.Imaging.VideoExportDataSingle video_data = new Velsalor.Imaging.VideoExportDataSingle();
                            Velsalor.Imaging.VideoExportFootage footage = new Velsalor.Imaging.VideoExportFootage();
                            video_data.Name(name);
                            video_data.Path(folder_path);
                            video_data.CodecFOURCC(fourcc);
                            video_data.Overlays(overlay);
                            video_data.Color(color);
                            video_data.FramerateOutput(framerate_output);
                            video_data.SlowMotionFactor(slowmotion);

                            footage.Footage(m_footage);
                            video_data.Footage(footage);

                            Export export = new Export();
                            using (export)
                            {
                                try
                                {
                                    // Only the frames between the current range marks set_in and
                                    // set_out are exported.
                                    export.Video(video_data, m_range_footage.set_in, m_range_footage.set_out);
                                }
                                finally
                                {
                                    // Dispose footage wrapper because footage from SourceFootage directly deleted
                                    footage.Dispose();

                                    video_data.Dispose();

                                    // The form is re-enabled and the cursor restored only after Video
                                    // returns or throws. Until then the window ignores input.
                                    this.Enabled = true;
                                    this.Cursor = Cursors.Default;

                                    // Raise Event
                                    raise_ExportVideoStopEvent(this);
                                }
                            }
                        }
                        else
                        {
                            // Display Message
                            string title = Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_VIDEO_FOLDER_NO_WRITE_ACCESS_CAPTION", "Error");
                            string message = Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_VIDEO_FOLDER_NO_WRITE_ACCESS_MESSAGE", "You have no write access to the selected folder.");
                            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            continue;
                        }
                    }
                    // This break is reached only after an export has run. Each failed folder check
                    // uses continue, which shows the dialog again with the user's last choices.
                    break;
                }

                // Restart ThreadRead
                StartThreadRead();
            }
        }

        /// <summary>
        /// Export Image was clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rbtnFootageExportImage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Get application configuration
            Velsalor.Configuration.Application config = Velsalor.Configuration.Application.GetInstance();

            // Get export image UI
            ui_export_image ui = new ui_export_image((int)m_footage.NumberOfImages(), "", true, true, true, m_logger);
            ui.ExportPath(config.ExportImageDirectory());
            ui.ImageFormat((ImageFormat)config.ExportImageFormat());
            ui.Color(config.ExportImageColor());
            ui.Overlay(config.ExportImageOverlay());
            ui.Range((ImageRange)config.ExportImageRange());
            ui.RangeStepWidth(config.ExportImageRangeStep());

            // Show save image UI
            while (ui.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Get export settings
                string folder_path = ui.ExportPath();
                string name = ui.ExportName();
                ImageFormat format = ui.ImageFormat();
                bool color = ui.Color();
                bool overlay = ui.Overlay();
                ImageRange range = ui.Range();
                int range_step_width = ui.RangeStepWidth();

                // Save setting
                config.ExportImageDirectory(folder_path);
                config.ExportImageFormat(System.Convert.ToInt32(format));
                config.ExportImageColor(color);
                config.ExportImageOverlay(overlay);
                config.ExportImageRange(System.Convert.ToInt32(range));
                config.ExportImageRangeStep(range_step_width);

                // Check if folder exist
                if( !Directory.Exists(folder_path))
                {
                    // Display Message
                    string title = Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_IMAGE_FOLDER_DOESNT_EXIST_CAPTION", "Error");
                    string message = Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_IMAGE_FOLDER_DOESNT_EXIST_MESSAGE", "The selected folder doesn't exist.");
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    continue;
                }
                else
                {
                    // Check if write access to folder
                    if( CheckDirectoryPermission( new DirectoryInfo(folder_path), System.Security.AccessControl.FileSystemRights.Write ) )
                    {
                        // File Export
                        this.Cursor = Cursors.WaitCursor;
                        // Disabling the form while ExportImage runs keeps the user from changing
                        // the footage mid-export. It is re-enabled right after the call returns.
                        this.Enabled = false;
                        ExportImage(folder_path, name, format, color, overlay, range, range_step_width);
                        this.Enabled = true;
                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        // Display Message
                        string title = Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_IMAGE_FOLDER_NO_WRITE_ACCESS_CAPTION", "Error");
                        string message = Velsalor.Resource.Localization.GetString("RSTR_UI_FOOTAGE_EXPORT_IMAGE_FOLDER_NO_WRITE_ACCESS_MESSAGE", "You have no write access to the selected folder.");
                        MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        continue;
                    }
                }
                // The loop is left only after a successful export. A missing or read-only folder
                // reopens the dialog instead.
                break;
            }
        }

        /// <summary>
        /// Thumbnails refresh done
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_timerThumbnailsRefresh_Tick(object sender, EventArgs e)
        {
            // Stop timer
            m_timerThumbnailsRefresh.Stop();

            // Actualize Thumbnails
            ui_image_view ptr = m_uiImageView;
            if (ptr != null)
                ptr.ActualizeThumbnails();
        }

        /// <summary>
        /// Mouse Overlay List Click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs" /> instance containing the event data.</param>
        private void m_chklistOverlays_MouseClick(object sender, MouseEventArgs e)
        {
            // Right mouse button clicked
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                CheckedListBoxItem item = (CheckedListBoxItem)m_chklistOverlays.SelectedItem;
                // A right click with no selected row shows no menu.
                if (item == null)
                    return;

                OverlayItem overlay_item = (OverlayItem)item.Value;
                m_selected_overlay = overlay_item.Value();

                // Show Overlay Popup
                Point p = System.Windows.Forms.Cursor.Position;
                m_cMenuOverlays.Show(p);
            }
        }

        /// <summary>
        /// Cancel video export
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void OnCancelExportSequence(object sender)
        {
            // This only sets a flag. The export loop is expected to check it and stop.
            m_cancel_export = true;
        }

        /// <summary>
        /// Show histogram was checked/unchecked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private unsafe void m_rbtnHistogram_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnHistogram.Down)
            {
                // Show Histogram
                m_show_histogram = true;
                // The right panel is shown before the histogram panel and hidden after it, so the
                // histogram always sits in a visible container.
                ShowPanelRight( true );
                ShowPanelHistogram(true);

                // Update Histogram
                if (m_show_histogram)
                {
                    // The image pointer is copied to a local before the null check and use.
                    Velsalor.Imaging.Image* ptr = m_image;
                    if(ptr != null )
                        m_uiHistogram.ShowHistogram(ptr);
                }
            }
            else
            {
                // Hide Histogram
                m_show_histogram = false;
                ShowPanelHistogram(false);
                ShowPanelRight(false);
            }

            // Update Image
            ui_image_view ptr_image_view = m_uiImageView;
            if (ptr_image_view != null)
            {
                // The image view is refreshed in both branches, so its layout follows the panel
                // change.
                ptr_image_view.Refresh();
            }
        }

        /// <summary>
        /// Rotate Right +90? with +90? + +90? DoubleClick
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rmenuImageRotateRight_ItemDoubleClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The new angle is relative to the current one. For example, 270 + 90 gives 360, which
            // is passed to Rotate as is.
            Rotate(GetRotationAngle() + 90.0f );  
        }

        /// <summary>
        /// Rotate Left -90? with -90? - +90? DoubleClick
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void m_rmenuImageRotateLeft_ItemDoubleClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The relative step can go negative. For example, 0 - 90 gives -90, which is passed to
            // Rotate unchanged.
            Rotate(GetRotationAngle() - 90.0f);
        }

        /// <summary>
        /// Read image thread completed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs" /> instance containing the event data.</param>
        private void m_threadReadImage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This marks the read worker as finished once its run has completed.
            m_is_read_image_thread_stopped = true;
        }
    }
}
