/*
 * Handles the footage window's events. Ribbon and toolbar clicks arm the measurement or tracking
 * object that the next left click on the image adds. List selections enable the edit and delete
 * buttons, and set-in/set-out and tracking commands are either raised to the group or applied to
 * this footage alone. A background worker steps the current image between the set-in and set-out
 * markers, sharing flags with the rest of the form: m_image_is_shown gates each step,
 * m_manual_selected overrides stepping with a chosen image, and m_stop_playback_thread with
 * m_is_playback_thread_stopped forms the stop handshake. When tracking ends, each tracking
 * object's stop index and data are updated, the charts are rebuilt and the read thread is
 * restarted.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars;

using Velsalor.DotNet.WinForm;
using Velsalor.Logging;
using Velsalor.Measurement;
using Velsalor.Project;
using Velsalor.Resource;
using Velsalor.Tracking;

namespace Velsalor
{
    using Point = System.Drawing.Point;
    public partial class ui_footage : Form
    {
        #region delegates

        public delegate void ExternalCloseDelegate();

        private delegate void SetStatusBarMessageDelegate(string message);

        private delegate void SetStatusPixelInformationDelegate(string information);

        private delegate void SetStatusRotationDelegate(double rotation);

        private delegate void SetStatusZoomDelegate(double zoom);

        private delegate void StopThreadReadDelegate();

        private delegate void StopThreadTrackingDelegate();

        #endregion

        /// <summary>
        /// Runs on the playback worker's thread. image_no is a double so that a fractional
        /// m_image_no_increment accumulates. With an increment of 0.5 going forward from 10, it
        /// yields 10.5 and then 11; Floor gives 10 and then 11, so each image is requested twice.
        /// </summary>
        private void
        m_threadPlayBack_DoWork(
           object sender,
           DoWorkEventArgs e)
        {
            // Stepping continues from the image that was current when the worker started.
            double image_no = m_currentImage;

            // Both flags are cleared in Play before the worker starts, so a stop request made
            // before this runs is kept. The stopped flag is set again when the loop ends, so
            // callers can wait on it to know the worker has truly left the loop (also on the UI
            // thread, as the export).
            do
            {
                // A new image is chosen only after the previous one was shown; clearing the flag
                // makes the loop wait until it is set again.
                if (m_image_is_shown)
                {
                    m_image_is_shown = false;

                    // A manual jump takes priority over stepping, and later steps continue from
                    // the chosen image because image_no keeps it.
                    if (m_manual_selected)
                    {
                        image_no = m_manual_selected_image;

                        m_manual_selected = false;

                    }
                    else
                    {
                        if (m_playback_reverse)
                        {
                            // While tracking, the loop steps exactly one image whatever the speed,
                            // so no image is skipped. At set-in it presses the stop button instead
                            // of wrapping around.
                            if (m_tracking_started)
                            {
                                if (image_no > GetSetIn())
                                {
                                    image_no--;
                                }
                                else
                                {
                                    // image_no stays at set-in, so the range check below does not
                                    // wrap it to set-out.
                                    m_rbtnFootageStop.PerformClick();
                                }
                            }
                            else
                            {
                                // Outside tracking, the loop steps back by the speed increment,
                                // which may be fractional.
                                image_no -= m_image_no_increment;
                            }

                            // Reverse playback uses Ceiling, so a fractional value rounds toward
                            // the image just left. Leaving the marker range wraps to set-out,
                            // which loops the playback. With set-in 5, set-out 20 and an increment
                            // of 1, image 5 becomes 4, which is below 5, so playback jumps to 20.
                            if ((int)Math.Ceiling(image_no) < GetSetIn() ||
                                (int)Math.Ceiling(image_no) > GetSetOut())
                                {
                                    image_no = GetSetOut();
                                }
                                SetCurrentImageNo((int)Math.Ceiling(image_no));
                        }
                        else
                        {
                            // Forward tracking mirrors the reverse case: one image per step, and a
                            // stop at set-out.
                            if (m_tracking_started)
                            {
                                if(image_no < GetSetOut())
                                {
                                    image_no++;
                                }
                                else
                                {
                                    m_rbtnFootageStop.PerformClick();
                                }
                            }
                            else
                            {
                                // Outside tracking, the loop steps forward by the speed increment.
                                image_no = m_image_no_increment + image_no;
                            }

                            // Forward playback uses Floor and wraps to set-in. With set-out 20, a
                            // value of 20.5 still shows image 20, and 21 jumps back to set-in.
                            if (((int)Math.Floor(image_no) > GetSetOut()) || ((int)Math.Floor(image_no) < GetSetIn()))
                            {
                                image_no = GetSetIn();
                            }

                            SetCurrentImageNo((int)Math.Floor(image_no));
                        }
                    }
                }
                // Pauses briefly between polls so the loop does not spin on the flags.
                Module1.SleepWithEvents(1);
            }
            while (!m_stop_playback_thread);
            m_is_playback_thread_stopped = true;
        }

        /// <summary>
        /// Setting the flag here as well covers a DoWork that ends by throwing, because then the
        /// assignment after its loop is never reached.
        /// </summary>
        private void m_threadPlayBack_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_is_playback_thread_stopped = true;
        }

        /// <summary>
        /// The image number arrives one-based while the markers are zero-based, so 1 becomes marker
        /// 0. In a group, the change is raised as an event instead of being applied here.
        /// </summary>
        private void OnSetInChanged(object sender, uint image_no)
        {
            if (m_is_part_of_group)
            {
                raise_SetMarkerSetInEvent(this, m_footage, (int)image_no - 1);
            }
            else
            {
                SetMarkerSetIn(image_no - 1);
            }
        }

        /// <summary>
        /// Works like OnSetInChanged: it converts from one-based to zero-based and raises the
        /// change when the footage is part of a group.
        /// </summary>
        private void OnSetOutChanged(object sender, uint image_no)
        {
            if (m_is_part_of_group)
            {
                raise_SetMarkerSetOutEvent(this, m_footage, (int)image_no - 1);
            }
            else
            {
                SetMarkerSetOut(image_no - 1);
            }
        }
        /// <summary>
        /// m_currentImage and the markers are both zero-based, so the current image becomes the
        /// marker as it is.
        /// </summary>
        private void m_rbtnFootageExportVideoSetIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_is_part_of_group)
            {
                raise_SetMarkerSetInEvent(this, m_footage, (int)m_currentImage);
            }
            else
            {
                SetMarkerSetIn((uint)m_currentImage);
            }
        }

        /// <summary>
        /// Like the set-in button, it takes the current image as the marker without any offset.
        /// </summary>
        private void m_rbtnFootageExportVideoSetOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_is_part_of_group)
            {
                raise_SetMarkerSetOutEvent(this, m_footage, (int)m_currentImage);
            }
            else
            {
                SetMarkerSetOut((uint)m_currentImage);
            }
        }

        /// <summary>
        /// Only records the type. OnLeftMouseButtonClick uses it on the next click on the image and
        /// then clears it.
        /// </summary>
        private void m_rbtnMeasurementAddPoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_add_measurement_type = Measurement.Type.Point;
        }

        private void m_rbtnMeasurementAddReference_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_add_measurement_type = Measurement.Type.Reference;
        }

        private void m_rbtnMeasurementAddLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_add_measurement_type = Measurement.Type.Line;
        }

        private void m_rbtnMeasurementAddDistance_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_add_measurement_type = Measurement.Type.Distance;
        }

        private void m_rbtnMeasurementAddAngle_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_add_measurement_type = Measurement.Type.Angle;
        }

        private void m_rbtnMeasurementAddVelocity_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_add_measurement_type = Measurement.Type.Velocity;
        }

        /// <summary>
        /// Each armed type is consumed by a single click: it is reset to None after adding, so the
        /// next click adds nothing. If a measurement and a tracking object are both armed, both are
        /// added at the same coordinates.
        /// </summary>
        private void OnLeftMouseButtonClick(object sender, int image_click_coord_x, int image_click_coord_y)
        {
            if (m_add_measurement_type != 0 && m_add_measurement_type != Measurement.Type.None)
            {
                AddMeasurement(m_add_measurement_type, image_click_coord_x, image_click_coord_y);
                m_add_measurement_type = Measurement.Type.None;
            }

            if (m_add_tracking_object_type != 0 && m_add_tracking_object_type != Tracking.Type.None)
            {
                AddTrackingObject(m_add_tracking_object_type, image_click_coord_x, image_click_coord_y);
                m_add_tracking_object_type = Tracking.Type.None;
            }
        }

        private void m_rbtnMeasurementsShowList_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowMeasurementList();
        }

        /// <summary>
        /// The toolbar buttons arm the same measurement types as the ribbon items above.
        /// </summary>
        private void m_tsbtnMeasurementAddPoint_Click(
           object sender,
           EventArgs e)
        {
            m_add_measurement_type = Measurement.Type.Point;
        }

        private void m_tsbtnMeasurementAddReference_Click(
           object sender,
           EventArgs e)
        {
            m_add_measurement_type = Measurement.Type.Reference;
        }

        private void m_tsbtnMeasurementAddLine_Click(
           object sender,
           EventArgs e)
        {
            m_add_measurement_type = Measurement.Type.Line;
        }

        private void m_tsbtnMeasurementAddDistance_Click(
           object sender,
           EventArgs e)
        {
            m_add_measurement_type = Measurement.Type.Distance;
        }

        private void m_tsbtnMeasurementAddAngle_Click(
           object sender,
           EventArgs e)
        {
            m_add_measurement_type = Measurement.Type.Angle;
        }

        private void m_tsbtnMeasurementAddVelocity_Click(
           object sender,
           EventArgs e)
        {
            m_add_measurement_type = Measurement.Type.Velocity;
        }

        /// <summary>
        /// Edit and delete are enabled only while a list entry is selected; SelectedIndex is -1
        /// when none is.
        /// </summary>
        private void m_listMeasurements_SelectedValueChanged(
           object sender,
           EventArgs e)
        {
            if (m_listMeasurements.SelectedIndex > -1)
            {
                m_tsbtnDelMeasurement.Enabled  = true;
                m_tsbtnEditMeasurement.Enabled = true;
            }
            else
            {
                m_tsbtnDelMeasurement.Enabled  = false;
                m_tsbtnEditMeasurement.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the selected measurement, then redraws the image and rebuilds the list so both
        /// stop showing it.
        /// </summary>
        private void m_tsbtnDelMeasurement_Click(
           object sender,
           EventArgs e)
        {
            if (m_listMeasurements.SelectedIndex != -1)
            {
                MeasurementItem measurement_item =
                  (MeasurementItem)m_listMeasurements.SelectedItem;

                if (measurement_item != null && m_footage != null)
                {
                    Measurement.Measurement measurement = measurement_item.Value();
                    if (measurement != null)
                    {
                        // A measurement that another one references is refused with an error
                        // message, so no remaining measurement depends on a deleted one.
                        if (IsMeasurementReferenced(measurement) == false)
                        {
                            DeleteMeasurement(measurement);

                            if (m_uiImageView != null)
                            {
                                m_uiImageView.Actualize();
                            }

                            ShowMeasurementList();
                        }
                        else
                        {
                            string caption = Localization.GetString("RSTR_UI_FOOTAGE_MEASUREMENT_DELETE_ERROR_CAPTION", "Error");
                            MessageBox.Show(Localization.GetString("RSTR_UI_FOOTAGE_MEASUREMENT_DELETE_ERROR_MESSAGE",
                                "The measurement object can't be deleted, because it's referenced in an other measurement object."), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After editing, the image is redrawn and the list rebuilt, because the edit may change
        /// what either shows.
        /// </summary>
        private void m_tsbtnEditMeasurement_Click(
           object sender,
           EventArgs e)
        {
            if (m_listMeasurements.SelectedIndex != -1)
            {
                MeasurementItem measurement_item = (MeasurementItem)m_listMeasurements.SelectedItem;

                if (measurement_item != null && m_footage != null)
                {
                    Measurement.Measurement measurement = measurement_item.Value();
                    if (measurement != null)
                    {
                        EditMeasurement(measurement);

                        if (m_uiImageView != null)
                        {
                            m_uiImageView.Actualize();
                        }

                        ShowMeasurementList();
                    }
                }
            }
        }

        /// <summary>
        /// The image is refitted to the new window size only while zoom-fit is pressed; any other
        /// zoom is kept.
        /// </summary>
        private void ui_footage_Resize(object sender, EventArgs e)
        {
            if (m_rbtnFootageZoomFit.Down)
            {
                ZoomFit();
            }
        }

        /// <summary>
        /// The button's Down state shows or hides the tracking data panel and the tracking control
        /// buttons together.
        /// </summary>
        private void m_rbtnTrackingActivate_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowPanelTrackingData(m_rbtnTrackingActivate.Down);
            ShowButtonsTrackingControl(m_rbtnTrackingActivate.Down);
        }

        private void m_rbtnTrackingObjects_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowTrackingObjectsList(m_rbtnTrackingObjects.Down);
        }

        /// <summary>
        /// Arms a tracking object type in the same way as the measurement buttons; the next left
        /// click on the image adds it.
        /// </summary>
        private void m_tsbtnTrackingObjectAddMarker_Click(object sender, EventArgs e)
        {
            m_add_tracking_object_type = Tracking.Type.TrackingMarker;
        }

        private void m_tsbtnTrackingObjectAddReference_Click(object sender, EventArgs e)
        {
            m_add_tracking_object_type = Tracking.Type.Reference;
        }

        private void m_tsbtnTrackingObjectAddAngle_Click(object sender, EventArgs e)
        {
            m_add_tracking_object_type = Tracking.Type.Angle;
        }

        /// <summary>
        /// Enables the tracking object edit and delete buttons only while an entry is selected.
        /// </summary>
        private void m_listTrackingObjects_SelectedValueChanged(object sender, EventArgs e)
        {
            if (m_listTrackingObjects.SelectedIndex > -1)
            {
                m_tsbtnDelTrackingObject.Enabled = true;
                m_tsbtnEditTrackingObject.Enabled = true;
            }
            else
            {
                m_tsbtnDelTrackingObject.Enabled = false;
                m_tsbtnEditTrackingObject.Enabled = false;
            }
        }

        private void m_tsbtnDelTrackingObject_Click(object sender, EventArgs e)
        {
            DeleteTrackingObject();
        }

        private void m_tsbtnEditTrackingObject_Click(object sender, EventArgs e)
        {
            EditTrackingObject();
        }

        /// <summary>
        /// Tracking has ended: the playback controls come back, the tracking controls are reset,
        /// and m_tracking_started is cleared so the playback loop steps by the speed increment
        /// again.
        /// </summary>
        private void m_threadTracking_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_is_tracking_thread_stopped = true;

            EnableControlsPlayBack(true);

            SetControlsTrackingStop();
            m_dockPanelTrackingObjects.Enabled = true;

            m_tracking_started = false;

            int i_footage_tp = 0;
            // Every tracking object's stop index reaches at least past the current image (tracked
            // backwards, it ends where the tracking began), and its data is computed anew from the
            // tracked points (an angle's from its markers', which also sets its own indices). The
            // guard is needed because a do-while would otherwise call GetTrackingObject(0) on an
            // empty list.
            if(0 < m_footage.GetNumberOfTrackingObjects())
            {
                do
                {
                    // If an object's IndexStop is 40 and the footage image number of the current
                    // image is 50, the stop index becomes 51. A larger stop index is kept as it
                    // is.
                    m_footage.GetTrackingObject(i_footage_tp).IndexStop = Math.Max(m_footage.GetTrackingObject(i_footage_tp).IndexStop, (int)FootageImageNumber(m_currentImage) + 1);
                    m_footage.GetTrackingObject(i_footage_tp).ReCalculateDataSet();
                    ++i_footage_tp;
                }while(i_footage_tp < m_footage.GetNumberOfTrackingObjects());
            }

            // The charts are built anew from the tracked data, as on opening the footage: the
            // points added while tracking went after the placeholders of an object without data.
            if (m_uiTrackingData != null)
                m_uiTrackingData.Rebuild();

            // Start thread read, or have the running one draw the image again, in order to
            // refresh the measurement data
            m_new_image = true;
            StartThreadRead();
        }

        /// <summary>
        /// In a group, the start is raised as an event instead of tracking only this footage; the
        /// stop and backward buttons below follow the same rule.
        /// </summary>
        private void m_rbtnTrackingForward_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_is_part_of_group)
            {
                raise_TrackingStartForwardEvent(this, m_footage);
            }
            else
            {
                TrackingStartForward();
            }
        }

        private void m_rbtnTrackingStop_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_is_part_of_group)
            {
                raise_TrackingStopEvent(this, m_footage);
            }
            else
            {
                TrackingStop();
            }
        }

        private void m_rbtnTrackingBackward_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_is_part_of_group)
            {
                raise_TrackingStartBackwardEvent(this, m_footage);
            }
            else
            {
                TrackingStartBackward();
            }
        }

        /// <summary>
        /// The context menu's edit and delete entries share their handlers' work with the toolbar
        /// buttons.
        /// </summary>
        private void m_cmbtnTrackingObjectEdit_Click(object sender, EventArgs e)
        {
            EditTrackingObject();
        }

        private void m_cmbtnTrackingObjectDelete_Click(object sender, EventArgs e)
        {
            DeleteTrackingObject();
        }

        /// <summary>
        /// A right click first selects the entry under the cursor, so the context menu acts on that
        /// entry.
        /// </summary>
        private void m_listTrackingObjects_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                System.Windows.Forms.Cursor current_cursor = this.Cursor;
                Point cursor_pos = Control.MousePosition;
                Point pt = m_listTrackingObjects.PointToClient(cursor_pos);
                // IndexFromPoint is negative when the click misses every entry, for example below
                // the last one; then no menu is shown.
                int  index = m_listTrackingObjects.IndexFromPoint(pt);
                if (index < 0)
                {
                    return;
                }

                m_listTrackingObjects.SelectedIndex = index;

                current_cursor = this.Cursor;
                Point point_screen = System.Windows.Forms.Cursor.Position;
                // The menu opens at the cursor's screen position, which is why the point is not
                // converted to client coordinates.
                m_cMenuTrackingObjects.Show(point_screen);
            }
        }

    }
}
