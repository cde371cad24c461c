/*
 * Runs the editing side of the footage window: it opens modal editors for measurements, overlays
 * and tracking objects, builds the docked histogram, image-processing and tracking-data panels the
 * first time they are needed, and drives zoom, mirror and rotation of the image view. Most members
 * read the shared fields m_footage, m_uiImageView and m_uiTrackingData and skip their work when
 * one of them is null. Measurement and tracking editors send their changes back through an
 * ApplyEvent wired to OnMeasurementApply, while overlay editors return OK and are copied from.
 * Worker threads are stopped by setting flags under mutexes on the UI thread, and playback moves
 * m_currentImage inside the set-in/set-out range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Velsalor.Common;
using Velsalor.Resource;
using Velsalor.DotNet.WinForm;
using Velsalor.Logging;
using Velsalor.CatchedException;
using Velsalor.Application;
using Velsalor.Project;
using Velsalor.Tracking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Wizard;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraCharts.UserDesigner;
using UserOptions;

namespace Velsalor
{
    public partial class ui_footage : System.Windows.Forms.Form
    {
        #region "Measurements"

        /// <summary>
        /// Opens the point editor as a modal dialog. It returns nothing when either the measurement
        /// or the current footage is null. Unlike the other measurement editors, the point dialog
        /// does not get the footage's measurement collection.
        /// </summary>
        private void EditMeasurementPoint(Velsalor.Measurement.Point measurement)
        {
            if (measurement != null && m_footage != null)
            {
                ui_measurement_point dlg = new ui_measurement_point(measurement, m_logger);
                // Edits reach the footage through OnMeasurementApply as the dialog raises
                // ApplyEvent, not through the dialog result, which is ignored.
                dlg.ApplyEvent += new ui_measurement_point.ApplyEventHandler(this.OnMeasurementApply);
                dlg.ShowDialog();
            }
        }

        private void EditMeasurementReference(Velsalor.Measurement.Reference measurement)
        {
            if (measurement != null)
            {
                // m_footage is read once into a local so that the null check and the
                // Measurements() call use the same footage object.
                Velsalor.Project.Footage footage = m_footage;
                if (footage != null)
                {
                    // The reference editor is given the footage's whole measurement collection as
                    // well as the edited measurement. The line, distance, velocity and angle
                    // editors below follow the same pattern.
                    ui_measurement_reference dlg = new ui_measurement_reference(measurement, footage.Measurements(), m_logger);
                    dlg.ApplyEvent += new ui_measurement_reference.ApplyEventHandler(this.OnMeasurementApply);
                    dlg.ShowDialog();
                }
            }
        }
        private void EditMeasurementLine(Velsalor.Measurement.Line measurement)
        {
            if (measurement != null)
            {
                Velsalor.Project.Footage footage = m_footage;
                if (footage != null)
                {
                    ui_measurement_line dlg = new ui_measurement_line(measurement, footage.Measurements(), m_logger);
                    dlg.ApplyEvent += new ui_measurement_line.ApplyEventHandler(this.OnMeasurementApply);
                    dlg.ShowDialog();
                }
            }
        }

        private void EditMeasurementDistance(Velsalor.Measurement.Distance measurement)
        {
            if (measurement != null)
            {
                Velsalor.Project.Footage footage = m_footage;
                if (footage != null)
                {
                    ui_measurement_distance dlg = new ui_measurement_distance(measurement, footage.Measurements(), m_logger);
                    dlg.ApplyEvent += new ui_measurement_distance.ApplyEventHandler(this.OnMeasurementApply);
                    dlg.ShowDialog();
                }
            }
        }

        private void EditMeasurementVelocity(Velsalor.Measurement.Velocity measurement)
        {
            if (measurement != null)
            {
                Velsalor.Project.Footage footage = m_footage;
                if (footage != null)
                {
                    ui_measurement_velocity dlg = new ui_measurement_velocity(measurement, footage.Measurements(), m_logger);
                    dlg.ApplyEvent += new ui_measurement_velocity.ApplyEventHandler(this.OnMeasurementApply);
                    dlg.ShowDialog();
                }
            }
        }

        private void EditMeasurementAngle(Velsalor.Measurement.Angle measurement)
        {
            if (measurement != null)
            {
                Velsalor.Project.Footage footage = m_footage;
                if (footage != null)
                {
                    ui_measurement_angle dlg = new ui_measurement_angle(measurement, footage.Measurements(), m_logger);
                    dlg.ApplyEvent += new ui_measurement_angle.ApplyEventHandler(this.OnMeasurementApply);
                    dlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Tells whether any other measurement of the current footage reports a dependency on the
        /// given one. It does this by asking each measurement's IsReferenced in index order.
        /// </summary>
        private bool IsMeasurementReferenced(Velsalor.Measurement.Measurement measurement)
        {
            bool ret = false;
            Project.Footage footage = m_footage;
            if (footage != null)
            {
                // The count is read again on every pass. The loop ends at the first hit, so with
                // three measurements where only index 1 refers to the argument, it returns true
                // after two checks.
                for (int measurement_index = 0; measurement_index < footage.GetNumberOfMeasurements(); measurement_index++)
                {
                    Measurement.Measurement measurement_tmp = footage.GetMeasurement(measurement_index);
                    // The measurement itself is skipped so that it never counts as referencing
                    // itself. Null slots are skipped as well. With no footage or no measurements
                    // the result stays false.
                    if (measurement_tmp != null && measurement_tmp != measurement && measurement_tmp.IsReferenced(measurement))
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }
        #endregion

        #region "Overlays"
        /// <summary>
        /// Routes an overlay to the editor that matches its Type(). Any type other than TEXT, LOGO
        /// and SEQ_PARAMETER is ignored without a message, and so is a null overlay.
        /// </summary>
        private void EditOverlay(Project.OverlayBase overlay)
        {
            if (overlay != null)
            {
                Project.Overlay.Type type = overlay.Type();
                switch (type)
                {
                    case Project.Overlay.Type.TEXT:
                        // The cast relies on Type() agreeing with the runtime class. A mismatch
                        // would throw InvalidCastException.
                        this.EditOverlayText((Project.OverlayText)overlay);
                        break;
                    case Project.Overlay.Type.LOGO:
                        this.EditOverlayLogo((Project.OverlayLogo)overlay);
                        break;
                    case Project.Overlay.Type.SEQ_PARAMETER:
                        this.EditOverlaySequenceParameter((Project.OverlaySequenceParameter)overlay);
                        break;
                }
            }
        }


        /// <summary>
        /// Shows the text overlay editor. The overlay is changed only when the dialog ends with OK;
        /// Cancel leaves it as it was.
        /// </summary>
        private void EditOverlayText(Project.OverlayText overlay)
        {
            if (overlay != null)
            {
                ui_footage_overlay_text dlg = new ui_footage_overlay_text(overlay);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Name, text, position, font and colour are all copied back together, so an OK
                    // always overwrites every one of these properties with the dialog's values.
                    overlay.Name(dlg.GetName());
                    overlay.Text(dlg.GetText());
                    overlay.PosX(dlg.GetPositionX());
                    overlay.PosY(dlg.GetPositionY());
                    overlay.Font(dlg.GetFont());
                    System.Drawing.Color color = dlg.GetColor();
                    overlay.Color(color);
                }
                if (dlg != null)
                {
                    // The dialog is disposed after either outcome, once its getters have been
                    // read.
                    dlg.Dispose();
                }
            }
        }

        /// <summary>
        /// Shows the logo overlay editor and, on OK, copies the name, position and image back into
        /// the overlay.
        /// </summary>
        private void EditOverlayLogo(Project.OverlayLogo overlay)
        {
            if (overlay != null)
            {
                ui_footage_overlay_logo dlg = new ui_footage_overlay_logo(overlay);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    overlay.Name(dlg.GetName());
                    overlay.PosX(dlg.GetPositionX());
                    overlay.PosY(dlg.GetPositionY());
                    overlay.Image(dlg.GetImage());
                    // The overlay's width and height are taken from the pixel size of the chosen
                    // image. For example, a 120x40 image gives an overlay of width 120 and height
                    // 40, whatever size it had before.
                    overlay.Width(dlg.GetImage().Width);
                    overlay.Height(dlg.GetImage().Height);
                }
                if (dlg != null)
                {
                    dlg.Dispose();
                }
            }
        }

        /// <summary>
        /// Shows the sequence-parameter overlay editor. On OK it copies back the position, font and
        /// colour, plus one flag for each of the six parameters the overlay can show.
        /// </summary>
        private void EditOverlaySequenceParameter(Project.OverlaySequenceParameter overlay)
        {
            if (overlay != null)
            {
                ui_footage_overlay_sequenceparameter dlg = new ui_footage_overlay_sequenceparameter(overlay);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    overlay.Name(dlg.GetName());
                    overlay.PosX(dlg.GetPositionX());
                    overlay.PosY(dlg.GetPositionY());
                    // Each Is...Selected value switches one parameter on or off on the overlay.
                    // All six are written on every OK.
                    overlay.Resolution(dlg.IsResolutionSelected());
                    overlay.ExposureTime(dlg.IsExposureTimeSelected());
                    overlay.Speed(dlg.IsSpeedSelected());
                    overlay.NumberOfImages(dlg.IsNumberOfImagesSelected());
                    overlay.ImageNumber(dlg.IsImageNumberSelected());
                    overlay.Timestamp(dlg.IsTimeStampSelected());
                    overlay.Font(dlg.GetFont());
                    System.Drawing.Color color = dlg.GetColor();
                    overlay.Color(color);
                }
                if (dlg != null)
                {
                    dlg.Dispose();
                }
            }
        }
        #endregion

        #region "Tracking Objects"

        /// <summary>
        /// Opens the type-specific editor for a tracking object, then recalculates its data set and
        /// the data sets that depend on it. The recalculation runs whatever the user did in the
        /// dialog, even when nothing was applied.
        /// </summary>
        private void EditTrackingObject(Velsalor.Tracking.TrackingObject tracking_object)
        {
            if (tracking_object != null)
            {
                Velsalor.Tracking.Type type = tracking_object.Type;
                switch (type)
                {
                    case Velsalor.Tracking.Type.Reference:
                        this.EditTrackingObjectReference((Velsalor.Tracking.Reference)tracking_object);
                        break;
                    case Velsalor.Tracking.Type.TrackingMarker:
                        this.EditTrackingObjectTrackingMarker((Velsalor.Tracking.TrackingMarker)tracking_object);
                        break;
                    case Velsalor.Tracking.Type.Angle:
                        this.EditTrackingObjectAngle((Velsalor.Tracking.Angle)tracking_object);
                        break;
                }
                // The object is recalculated after its editor closes, so any change applied
                // through OnMeasurementApply is reflected in the chart refresh that follows.
                tracking_object.ReCalculateDataSet();
                
                if (m_uiTrackingData != null)
                {
                    m_uiTrackingData.RefreshChart(tracking_object);
                }
                // Editing a reference recalculates every tracking marker whose ReferenceGuid
                // equals this reference's Guid. Editing a marker recalculates every angle that
                // uses it as P1, P2 or P3. Only these direct dependents are handled here.
                if (tracking_object.Type == Velsalor.Tracking.Type.Reference)
                {
                    // m_footage is not null-checked in this loop. The parameterless overload
                    // checks it before calling, so this path expects a loaded footage.
                    for (int track_index = 0; track_index < m_footage.GetNumberOfTrackingObjects(); track_index++)
                    {
                        Velsalor.Tracking.TrackingObject object_tmp = m_footage.GetTrackingObject(track_index);
                        if (object_tmp != tracking_object && object_tmp.Type == Velsalor.Tracking.Type.TrackingMarker)
                        {
                            // Both sides are cast to System.Guid, so the comparison is a Guid
                            // value comparison. Markers tied to other references are left
                            // untouched.
                            if ((System.Guid)((Velsalor.Tracking.TrackingMarker)object_tmp).ReferenceGuid == (System.Guid)tracking_object.Guid)
                            {
                                object_tmp.ReCalculateDataSet();
                                if (m_uiTrackingData != null)
                                {
                                    m_uiTrackingData.RefreshChart(object_tmp);
                                }
                            }
                        }
                    }
                }
                else if (tracking_object.Type == Velsalor.Tracking.Type.TrackingMarker)
                {
                    for (int track_index = 0; track_index < m_footage.GetNumberOfTrackingObjects(); track_index++)
                    {
                        Velsalor.Tracking.TrackingObject object_tmp = m_footage.GetTrackingObject(track_index);
                        if (object_tmp != tracking_object && object_tmp.Type == Velsalor.Tracking.Type.Angle)
                        {
                            // One matching point is enough. An angle built from markers A, B and C
                            // is recalculated when any one of A, B or C is edited.
                            if (((System.Guid)((Velsalor.Tracking.Angle)object_tmp).P1Guid == (System.Guid)tracking_object.Guid) ||
                                ((System.Guid)((Velsalor.Tracking.Angle)object_tmp).P2Guid == (System.Guid)tracking_object.Guid) ||
                                ((System.Guid)((Velsalor.Tracking.Angle)object_tmp).P3Guid == (System.Guid)tracking_object.Guid))
                            {
                                object_tmp.ReCalculateDataSet();
                                if (m_uiTrackingData != null)
                                {
                                    m_uiTrackingData.RefreshChart(object_tmp);
                                }
                            }
                        }
                    }
                }
                if (m_uiTrackingData != null)
                {
                    // The tracking-data list box is updated last, after the edited object and its
                    // dependents have new data.
                    m_uiTrackingData.UpdateListBoxTrackingObjects(tracking_object);
                }
            }
        }

        /// <summary>
        /// Edits the tracking object that is selected in m_listTrackingObjects. Nothing happens
        /// when nothing is selected or no footage is loaded.
        /// </summary>
        private void EditTrackingObject()
        {
            TrackingObjectItem item = (TrackingObjectItem)m_listTrackingObjects.SelectedItem;
            // The selected index is taken before editing because ShowTrackingObjectsList below
            // reshows the list. The index is then written back so the same row stays selected.
            int selected_index = m_listTrackingObjects.SelectedIndex;
            if (item != null && m_footage != null)
            {
                Velsalor.Tracking.TrackingObject tracking_object = item.Value();
                if (tracking_object != null)
                {
                    this.EditTrackingObject(tracking_object);
                    if (m_uiImageView != null)
                    {
                        m_uiImageView.Actualize();
                    }
                    // The list is reshown in the mode the tracking-objects button currently has.
                    // Restoring the index assumes the list keeps the same order.
                    this.ShowTrackingObjectsList(m_rbtnTrackingObjects.Down);
                    m_listTrackingObjects.SelectedIndex = selected_index;
                    // The tracking-data panel is refreshed only when tracking is switched on
                    // through the ribbon button.
                    if (m_rbtnTrackingActivate.Down)
                    {
                        if(m_uiTrackingData != null)
                        {
                            m_uiTrackingData.Actualize();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the tracking marker editor and gives it the footage's tracking objects as well as
        /// the marker itself. Changes come back through the shared OnMeasurementApply handler.
        /// </summary>
        private void EditTrackingObjectTrackingMarker(Velsalor.Tracking.TrackingMarker tracking_object)
        {
            if (tracking_object != null)
            {
                Velsalor.Project.Footage footage = m_footage;
                if (footage != null)
                {
                    // The angle and reference editors below take the same arguments and use the
                    // same handler, so all three tracking editors apply their changes in one
                    // place.
                    ui_tracking_object_tracking_marker dlg = new ui_tracking_object_tracking_marker(tracking_object, footage.TrackingObjects());
                    dlg.ApplyEvent += new ui_tracking_object_tracking_marker.ApplyEventHandler(this.OnMeasurementApply);
                    dlg.ShowDialog();
                }
            }
        }

        private void EditTrackingObjectAngle(Velsalor.Tracking.Angle tracking_object)
        {
            if (tracking_object != null)
            {
                Velsalor.Project.Footage footage = m_footage;
                if (footage != null)
                {
                    ui_tracking_object_angle dlg = new ui_tracking_object_angle(tracking_object, footage.TrackingObjects());
                    dlg.ApplyEvent += new ui_tracking_object_angle.ApplyEventHandler(this.OnMeasurementApply);
                    dlg.ShowDialog();
                }
            }
        }

        private void EditTrackingObjectReference(Velsalor.Tracking.Reference tracking_object)
        {
            if (tracking_object != null)
            {
                Velsalor.Project.Footage footage = m_footage;
                if (footage != null)
                {
                    ui_tracking_object_reference dlg = new ui_tracking_object_reference(tracking_object, footage.TrackingObjects());
                    dlg.ApplyEvent += new ui_tracking_object_reference.ApplyEventHandler(this.OnMeasurementApply);
                    dlg.ShowDialog();
                }
            }
        }

        #endregion

        #region "Properties"
        /// <summary>
        /// Clears the selected flag on every overlay of the current footage. Null entries are
        /// skipped. It needs m_footage to be non-null.
        /// </summary>
        private void DeselectOverlays()
        {
            for (int overlay_index = 0; overlay_index < m_footage.GetNumberOfOverlays(); overlay_index++)
            {
                Velsalor.Project.OverlayBase overlay = m_footage.GetOverlay(overlay_index);
                if (overlay != null)
                {
                    overlay.Selected(false);
                }
            }
        }

        /// <summary>
        /// Returns the image view's current rotation, or 0 when no image view exists.
        /// </summary>
        double GetRotationAngle()
        {
            double angle = 0;
            if (m_uiImageView != null)
            {
                angle = m_uiImageView.Rotation();
            }
            return angle;
        }

        /// <summary>
        /// Builds the histogram panel once and docks it into the right dock panel. Later calls do
        /// nothing while m_uiHistogram is set.
        /// </summary>
        private void LoadUIHistogram()
        {
            if (m_uiHistogram == null)
            {
                ui_camera_histogram histogram = new ui_camera_histogram();
                m_uiHistogram = histogram;

                // The form is made non-top-level so it can be hosted as a child control that fills
                // the dock panel.
                m_uiHistogram.TopLevel = false;
                m_uiHistogram.Dock = DockStyle.Fill;
                m_dockPanelRight.Controls.Add(m_uiHistogram);
                // The dock manager is forced to initialize before the histogram's size is read, so
                // the measurement below uses the docked layout.
                m_dockManagerFootage.ForceInitialize();

                System.Drawing.Size size = m_uiHistogram.Size;
                // The panel is widened to the histogram width plus 5 pixels, and never narrowed.
                // For example, a 300-wide histogram in a 250-wide panel gives 305, while a
                // 400-wide panel stays 400.
                size.Width += 5;
                System.Drawing.Size	old_size = m_dockPanelRight.Size;
                System.Drawing.Size	new_size;
                if (size.Width > old_size.Width)
                {
                    new_size = size;
                }
                else
                {
                    new_size = old_size;
                }
                m_dockPanelRight.Size = new_size;
            }
        }

        /// <summary>
        /// Builds the image-processing panel the first time it is called and then shows or hides it
        /// to match the image-processing ribbon button. The first call needs m_footage to be set.
        /// </summary>
        private void LoadUIImageProcessing()
        {
            if (m_uiImageProcessing == null)
            {
                // A ColorMode of 0 builds the panel in monochrome mode. Any other value builds it
                // in colour mode.
                byte isColor = m_footage.ColorMode() == 0 ? (byte)0 : (byte)1;
                ui_image_processing processing = new ui_image_processing(isColor != 0, m_footage.ProcessingParameter());
                m_uiImageProcessing = processing;
              
                m_uiImageProcessing.TopLevel = false;
                m_uiImageProcessing.Dock = DockStyle.Fill;

                // Each adjustment the panel raises (brightness per channel, hue, saturation,
                // gamma, contrast, false colour and edge detection) goes to its own handler on
                // this form. They are wired only once, because this block runs only while the
                // panel is null.
                m_uiImageProcessing.BrightnessChanged += new ui_image_processing.BrightnessChangedEventHandler(OnBrightnessChanged);
                m_uiImageProcessing.BrightnessRedChanged += new ui_image_processing.BrightnessRedChangedEventHandler(OnBrightnessRedChanged);
                m_uiImageProcessing.BrightnessGreenChanged += new ui_image_processing.BrightnessGreenChangedEventHandler(OnBrightnessGreenChanged);
                m_uiImageProcessing.BrightnessBlueChanged += new ui_image_processing.BrightnessBlueChangedEventHandler(OnBrightnessBlueChanged);
                m_uiImageProcessing.HUEChanged += new ui_image_processing.HUEChangedEventHandler(OnHUEChanged);
                m_uiImageProcessing.SaturationChanged += new ui_image_processing.SaturationChangedEventHandler(OnSaturationChanged);
                m_uiImageProcessing.GammaChanged += new ui_image_processing.GammaChangedEventHandler(OnGammaChanged);
                m_uiImageProcessing.ContrastChanged += new ui_image_processing.ContrastChangedEventHandler(OnContrastChanged);
                m_uiImageProcessing.FalseColorChanged += new ui_image_processing.FalseColorChangedEventHandler(OnFalseColorChanged);
                m_uiImageProcessing.EdgeDetectionChanged += new ui_image_processing.EdgeDetectionEventHandler(OnEdgeDetectionChanged);
                
                // The white balance controls are hidden on this panel before it is docked.
                m_uiImageProcessing.ShowWhiteBalance(false);
                m_dockPanelLeft.Controls.Add(m_uiImageProcessing);
                m_dockManagerFootage.ForceInitialize();

                System.Drawing.Size size = m_uiImageProcessing.Size;
                // Same sizing rule as the histogram panel: the left panel grows to the content
                // width plus 5 pixels and never shrinks.
                size.Width += 5;
                System.Drawing.Size	old_size = m_dockPanelLeft.Size;
                System.Drawing.Size	new_size;
                if (size.Width > old_size.Width)
                {
                    new_size = size;
                }
                else
                {
                    new_size = old_size;
                }
                m_dockPanelLeft.Size = new_size;
            }
            // The unconditional Show is followed by the button check, so the panel and dock panel
            // end up visible only when m_rbtnImageProcessing is down.
            m_uiImageProcessing.Show();
            if (m_rbtnImageProcessing.Down)
            {
                m_uiImageProcessing.Show();
                m_dockPanelLeft.Show();
            }
            else
            {
                m_uiImageProcessing.Hide();
                m_dockPanelLeft.Hide();
            }
        }

        /// <summary>
        /// Builds the tracking-data panel for the current footage once and docks it. Its dock panel
        /// is grown by height rather than width, to the content height plus 5 pixels.
        /// </summary>
        private void LoadUITrackingData()
        {
            if (m_uiTrackingData == null)
            {
                ui_tracking_data  trackingdata = new ui_tracking_data(m_footage);
                m_uiTrackingData = trackingdata;			

                m_uiTrackingData.TopLevel = false;
                m_uiTrackingData.Dock = DockStyle.Fill;
                m_dockPanelTrackingData.Controls.Add(m_uiTrackingData );
                m_dockManagerFootage.ForceInitialize();

                System.Drawing.Size size = m_uiTrackingData.Size;
                size.Height += 5;
                System.Drawing.Size	old_size = m_dockPanelTrackingData.Size;
                System.Drawing.Size	new_size;
                if (size.Height > old_size.Height)
                {
                    new_size = size;
                }
                else
                {
                    new_size = old_size;
                }
                m_dockPanelTrackingData.Size = new_size;
            }
        }

        /// <summary>
        /// Makes the given overlay the only selected one by clearing all others first. A null
        /// overlay leaves the current selection unchanged.
        /// </summary>
        private void SelectOverlay(Velsalor.Project.OverlayBase overlay)
        {
            if (overlay != null)
            {
                this.DeselectOverlays();
                overlay.Selected(true);
            }
        }

        /// <summary>
        /// Sets the view rotation and repaints the view. Without an image view the call does
        /// nothing, and GetRotationAngle then reports 0.
        /// </summary>
        void SetRotationAngle(double angle)
        {
            if (m_uiImageView != null)
            {
                m_uiImageView.Rotation(angle);
                m_uiImageView.Actualize();
            }
        }

        /// <summary>
        /// Toggles one overlay's visibility. A null overlay is ignored.
        /// </summary>
        private void ShowOverlay(Velsalor.Project.OverlayBase overlay, bool show)
        {
            if (overlay != null)
            {
                overlay.Show(show);
            }
        }

        /// <summary>
        /// Shows or hides the histogram form. It does nothing until LoadUIHistogram has created it.
        /// </summary>
        private void ShowPanelHistogram(bool enable)
        {
            if (m_uiHistogram != null)
            {
                if (enable)
                {
                    m_uiHistogram.Show();
                }
                else
                {
                    m_uiHistogram.Hide();
                }
            }
        }

        private void ShowPanelRight(bool enable)
        {
            if (m_dockPanelRight != null)
            {
                if (enable)
                {
                    m_dockPanelRight.Show();
                }
                else
                {
                    m_dockPanelRight.Hide();
                }
            }
        }

        /// <summary>
        /// Shows or hides the tracking-data dock panel and updates m_tracking_activated. The panel
        /// is created the first time it is shown, under a wait cursor that is then set back to the
        /// previous cursor.
        /// </summary>
        private void ShowPanelTrackingData(bool enable)
        {
            if (m_uiTrackingData == null && enable)
            {
                System.Windows.Forms.Cursor cursor = this.Cursor;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                LoadUITrackingData();
                this.Cursor = cursor;
            }
            if (m_dockPanelTrackingData != null)
            {
                if (enable)
                {
                    m_tracking_activated = true;
                    m_dockPanelTrackingData.Show();
                    if (m_uiTrackingData != null)
                    {
                        m_uiTrackingData.Show();
                        // The panel is moved to the image currently displayed. m_currentImage is
                        // cast to int for this call.
                        m_uiTrackingData.SetImageNumber((int)m_currentImage);
                    }
                }
                else
                {
                    m_tracking_activated = false;
                    m_dockPanelTrackingData.Hide();
                    if (m_uiTrackingData != null)
                    {
                        m_uiTrackingData.Hide();
                    }
                }
                // The image view is repainted after every show or hide so that what it draws
                // matches the new tracking state.
                if(m_uiImageView !=null)
                {
                    m_uiImageView.Actualize(); 
                }
            }
        }

        /// <summary>
        /// Zooms the view in one step and uses the returned factor, in percent, to enable or
        /// disable the zoom buttons and to update the status bar.
        /// </summary>
        private void ZoomIn()
        {
            if (m_uiImageView != null)
            {
                double factor = m_uiImageView.ZoomIn();
                bool enableZoomIn;
                // At the maximum factor the Zoom In button is disabled, and at the minimum the
                // Zoom Out button is disabled. For example, with limits 10 and 800, a factor of
                // 800 disables only Zoom In.
                if (factor >= m_uiImageView.ZoomFactorMax())
                    enableZoomIn = false;
                else
                    enableZoomIn = true;
                m_rbtnFootageZoomIn.Enabled = enableZoomIn;
                bool enableZoomOut;
                if (factor <= m_uiImageView.ZoomFactorMin())
                    enableZoomOut = false;
                else
                    enableZoomOut = true;
                m_rbtnFootageZoomOut.Enabled = enableZoomOut;
                this.LogMessageDebug("Process zoom for footage '" + m_footage.Name() + "', zoom factor is '" + factor + " %'");
                this.SetStatusZoom(factor);
            }
        }

        /// <summary>
        /// Fits the image to the view and then applies the same button, log and status updates as
        /// ZoomIn, based on whatever factor the fit produced.
        /// </summary>
        private void ZoomFit()
        {
            if (m_uiImageView != null)
            {
                double factor = m_uiImageView.ZoomFit();
                bool enableZoomIn;
                if (factor >= m_uiImageView.ZoomFactorMax())
                    enableZoomIn = false;
                else
                    enableZoomIn = true;
                m_rbtnFootageZoomIn.Enabled = enableZoomIn;
                bool enableZoomOut;
                if (factor <= m_uiImageView.ZoomFactorMin())
                    enableZoomOut = false;
                else
                    enableZoomOut = true;
                m_rbtnFootageZoomOut.Enabled = enableZoomOut;
                this.LogMessageDebug("Process zoom for footage '" + m_footage.Name() + "', zoom factor is '" + factor + " %'");
                this.SetStatusZoom(factor);
            }
        }

        /// <summary>
        /// Zooms out one step. The button and status handling is the same as in ZoomIn.
        /// </summary>
        private void ZoomOut()
        {
            if (m_uiImageView != null)
            {
                double factor = m_uiImageView.ZoomOut();
                bool enableZoomIn;
                if (factor >= m_uiImageView.ZoomFactorMax())
                    enableZoomIn = false;
                else
                    enableZoomIn = true;
                m_rbtnFootageZoomIn.Enabled = enableZoomIn;
                bool enableZoomOut;
                if (factor <= m_uiImageView.ZoomFactorMin())
                    enableZoomOut = false;
                else
                    enableZoomOut = true;
                m_rbtnFootageZoomOut.Enabled = enableZoomOut;
                this.LogMessageDebug("Process zoom for footage '" + m_footage.Name() + "', zoom factor is '" + factor + " %'");
                this.SetStatusZoom(factor);
            }
        }

        /// <summary>
        /// Resets the zoom to 100 percent. Because the factor is set directly and not returned by
        /// the view, the button limits are checked against the constant 100.
        /// </summary>
        private void ZoomOrigin()
        {
            if (m_uiImageView != null)
            {
                m_uiImageView.ZoomFactor(100);
                double factor = 100;
                bool enableZoomIn;
                if (factor >= m_uiImageView.ZoomFactorMax())
                    enableZoomIn = false;
                else
                    enableZoomIn = true;
                m_rbtnFootageZoomIn.Enabled = enableZoomIn;
                bool enableZoomOut;
                if (factor <= m_uiImageView.ZoomFactorMin())
                    enableZoomOut = false;
                else
                    enableZoomOut = true;
                m_rbtnFootageZoomOut.Enabled = enableZoomOut;
                this.LogMessageDebug("Process zoom for footage '" + m_footage.Name() + "', zoom factor is '" + factor + " %'");
                this.SetStatusZoom(factor);
            }
        }

        /// <summary>
        /// Sets vertical mirroring in three places so they stay in step: the ribbon button, the
        /// footage's display setting and the image view.
        /// </summary>
        private void MirrorVertical(bool mirror)
        {
            // The button state is set from the argument, so a call from any path leaves the ribbon
            // showing the actual mirror state.
            m_rbtnImageMirrorVertical.Down = mirror;
            if (m_footage != null)
            {
                m_footage.DisplayMirrorVertical(mirror);
            }
            if (m_uiImageView != null)
            {
                m_uiImageView.MirrorVertical(mirror);
                m_uiImageView.Actualize();
                // Stop followed by Start restarts the thumbnail refresh timer. Several quick
                // changes therefore lead to one refresh after the last of them.
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }


        /// <summary>
        /// Horizontal mirroring, handled the same way as MirrorVertical.
        /// </summary>
        private void MirrorHorizontal(bool mirror)
        {
            m_rbtnImageMirrorHorizontal.Down = mirror;
            if (m_footage != null)
            {
                m_footage.DisplayMirrorHorizontal(mirror);
            }
            if (m_uiImageView != null)
            {
                m_uiImageView.MirrorHorizontal(mirror);
                m_uiImageView.Actualize();
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        /// <summary>
        /// Applies a rotation to the view and then stores the angle the view reports, not the
        /// requested one. With no image view, 0 is stored and shown.
        /// </summary>
        private void Rotate(double angle)
        {
            this.SetRotationAngle(angle);

            angle = this.GetRotationAngle();
            if (m_footage != null)
            {
                m_footage.DisplayRotation(angle);
            }
            // The thumbnail refresh is restarted whether or not an image view exists, and then the
            // rotate controls and the status bar are updated from the stored angle.
            m_timerThumbnailsRefresh.Stop();
            m_timerThumbnailsRefresh.Start();
            this.ActualizeRotateControls();
            this.SetStatusRotation(angle);
        }
        #endregion

        #region "Log Messages"
        /// <summary>
        /// Sends a debug message to m_logger. When no logger is set, the message is dropped. The
        /// info, warning, error and critical wrappers below behave the same way.
        /// </summary>
        private void LogMessageDebug(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageDebug(message);
            }
        }
        private void LogMessageInfo(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageInfo(message);
            }
        }
        private void LogMessageWarning(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageWarning(message);
            }
        }
        private void LogMessageError(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageError(message);
            }
        }
        private void LogMessageCritical(string message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageCritical(message);
            }
        }
        #endregion

        #region "Start/Stop Read Image Thread"

        /// <summary>
        /// Returns the first image of the active range. m_range_footage must not be null here,
        /// unlike in the player methods, which check it.
        /// </summary>
        long GetSetIn()
        {
           return m_range_footage.set_in;
        }
        long GetSetOut()
        {
            return m_range_footage.set_out;
        }
        /// <summary>
        /// A read thread counts as running whenever its stopped flag is false. The tracking and
        /// playback checks work the same way with their own flags.
        /// </summary>
        private bool IsThreadReadIsRunning()
        {
            return (m_is_read_image_thread_stopped) ? false : true;
        }
        private bool IsThreadTrackingIsRunning()
        {
            return (m_is_tracking_thread_stopped) ? false : true;
        }

        /// <summary>
        /// Starts the image-reading worker only when its stopped flag says it is not running, so
        /// that a second start request is ignored.
        /// </summary>
        private void StartThreadRead()
        {
            if (!IsThreadReadIsRunning())
            {
                m_threadReadImage.RunWorkerAsync();
            }
        }
        private void StartThreadTracking()
        {
            if (!IsThreadTrackingIsRunning())
            {
                m_threadTracking.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Asks the tracking worker to stop. When called from another thread, it re-runs itself on
        /// the UI thread through a blocking Invoke.
        /// </summary>
        private void StopThreadTracking()
        {
            if (this.InvokeRequired)
            {
                StopThreadTrackingDelegate delegbate = new StopThreadTrackingDelegate(StopThreadTracking);
                this.Invoke(delegbate);
            }
            else
            {
                // The stop request is written while holding m_mutex_thread_tracking. The call
                // returns without waiting for the worker to finish.
                m_mutex_thread_tracking.WaitOne();
                m_stop_tracking_thread = true;
                m_mutex_thread_tracking.ReleaseMutex();
                // The tracking objects panel is enabled again as soon as the stop is requested.
                m_dockPanelTrackingObjects.Enabled = true;
            }
        }
        /// <summary>
        /// Same pattern for the image-reading worker: it marshals to the UI thread, then sets
        /// m_stop_read_image_thread under m_mutex_thread_read_image.
        /// </summary>
        private void StopThreadRead()
        {
            if (this.InvokeRequired)
            {
                StopThreadReadDelegate delegbate = new StopThreadReadDelegate(StopThreadRead);
                this.Invoke(delegbate);
            }
            else
            {
                m_mutex_thread_read_image.WaitOne();
                m_stop_read_image_thread = true;
                m_mutex_thread_read_image.ReleaseMutex();
            }
        }

        #endregion
        #region "Player"
        private bool IsThreadPlayBackIsRunning()
        {
            return (m_is_playback_thread_stopped) ? false : true;
        }
     
        /// <summary>
        /// Moves to the first image of the range. It changes only m_currentImage and needs an image
        /// view and a range to exist.
        /// </summary>
        public void SkipToBegin()
        {
            if (m_uiImageView != null)
            {
                FootageRange range_footage = m_range_footage;
                if (range_footage != null)
                {
                    m_currentImage = range_footage.set_in;
                }
            }
        }
        /// <summary>
        /// Moves to the last image of the range under the same conditions as SkipToBegin.
        /// </summary>
        public void SkipToEnd()
        {
            if (m_uiImageView != null)
            {
                FootageRange range_footage = m_range_footage;
                if (range_footage != null)
                {
                    m_currentImage = range_footage.set_out;
                }
            }
        }
        /// <summary>
        /// Steps one image forward and wraps around inside the range. With set_in 10 and set_out
        /// 20, image 15 goes to 16 and image 20 goes to 10. An image outside the range, such as 5
        /// or 25, also goes to 10.
        /// </summary>
        public void NextImage()
        {
            FootageRange range_footage = m_range_footage;
            if (range_footage != null)
            {
                long current_image = m_currentImage;
                if (current_image < range_footage.set_out && current_image >= range_footage.set_in)
                {
                    m_currentImage = ++current_image;
                }
                else
                {
                    m_currentImage = range_footage.set_in;
                }
            }
        }

        /// <summary>
        /// Steps one image back, wrapping inside the range. With set_in 10 and set_out 20, image 11
        /// goes to 10 and image 10 goes to 20. An image outside the range, such as 5 or 25, also
        /// goes to 20.
        /// </summary>
        public void PrevImage()
        {
            FootageRange range_footage = m_range_footage;
            if (range_footage != null)
            {
                long current_image = m_currentImage;
                if (current_image > range_footage.set_in && current_image <= range_footage.set_out)
                {
                    m_currentImage = --current_image;
                }
                else
                {
                    m_currentImage = range_footage.set_out;
                }
            }
        }
        /// <summary>
        /// Play Video
        /// </summary>
        public void Play(bool reverse)
        {
            // Starts or redirects playback. Direction, speed and start tick are always updated,
            // but a new worker is launched only when the playback thread is flagged as stopped.
            if (m_uiImageView != null)
            {
                SetControlsPlayBackStart();
                m_playback_reverse = reverse;
                // if we switch from manual to playback then we have to restart 
                // the speed actualization
                m_manual_selected = false;
    	        // The speed is read from the ribbon speed editor each time playback is requested.
    	        m_playback_speed = System.Convert.ToDouble(m_reditFootageSpeed.EditValue);
                // start time
                m_start_read_image_tick = Environment.TickCount;
                if (m_is_playback_thread_stopped)
                {
                    // Both flags are cleared before RunWorkerAsync, so the new worker does not see
                    // a stop request left over from the previous run.
                    m_is_playback_thread_stopped = false;
                    m_stop_playback_thread = false;
                    m_threadPlayBack.RunWorkerAsync();
                }
            }
        }

        public void Play()
        {
            Play(false);
        }

        public void PlayReverse()
        {
            Play(true);
        }

        public void TrackingStartForward()
        {
            TrackingStart(false);
        }
        /// <summary>
        /// Stops tracking only when an image view exists. The request goes through
        /// StopThreadTracking, which handles marshalling to the UI thread.
        /// </summary>
        public void TrackingStop()
        {
            if (m_uiImageView != null)
            {
                StopThreadTracking();
            }
        }
 
        public void TrackingStartBackward()
        {
            TrackingStart(true);
        }

        /// <summary>
        /// Requests the end of playback by setting m_stop_playback_thread and clearing
        /// m_tracking_started. It does not wait for the worker.
        /// </summary>
        public void Stop()
        {
            if (m_uiImageView != null)
            {
                SetControlsPlayBackStop();
                m_stop_playback_thread = true;
                m_tracking_started = false;
            }
        }

        public bool IsPartOfGroup()
        {
            return m_is_part_of_group;
        }

        /// <summary>
        /// Applies a speed that comes from outside this window. It marks the change as external,
        /// stores the speed and mirrors it into the ribbon speed editor.
        /// </summary>
        public void SetPlayBackSpeed(double speed)
        {
            m_playback_speed_changed_external = true;
            m_playback_speed = speed;
            m_reditFootageSpeed.EditValue = speed;
        }

        /// <summary>
        /// The image number is written between LockCurrentImageNo and UnLockCurrentImageNo, so that
        /// this write is bracketed by the same lock as other access to the current image.
        /// </summary>
        public void SetCurrentImageNo(int image_no)
        {
            LockCurrentImageNo();
            m_currentImage = image_no;
            UnLockCurrentImageNo();
        }
        /// <summary>
        /// Puts the player controls into playback state. Stop stays enabled, while play, reverse,
        /// stepping, skipping and both exports are disabled until playback ends.
        /// </summary>
        public void SetControlsPlayBackStart()
        {
            m_rbtnFootagePlay.Enabled = false;
            m_rbtnFootageStop.Enabled = true;
            m_rbtnFootageReverse.Enabled = false;
            m_rbtnFootageNextImage.Enabled = false;
            m_rbtnFootagePrevImage.Enabled = false;
            m_rbtnFootageSkipToBegin.Enabled = false;
            m_rbtnFootageSkipToEnd.Enabled = false;
            m_rbtnFootageExportImage.Enabled = false;
            m_rbtnFootageExportVideo.Enabled = false;
        }
        #endregion
    }
}
