/*
 * Lets the user browse the recorded sequences of an SSD drive object, play them forward or
 * backward on a BackgroundWorker, change the view (zoom, rotation, mirroring, image processing,
 * FPN correction), and save an in/out image range or whole selected sequences as footages in the
 * open project. The UI thread and the worker coordinate through m_playback_stop, a stop request,
 * and m_playback_is_stopped, which is set when the worker completes. Delete, edit, save and
 * dispose each set the request and wait up to 10 seconds for the flag. The in/out markers and the
 * current image are kept 0-based, while the image view is given 1-based numbers.
 * m_processing_parameter is shared by the processing panel, the view and every footage written.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Velsalor
{
    public partial class ui_external_ssd : Form
    {
        #region Eventhandler
        /// <summary>
        /// Raised at the end of both save routines with an image range: FootageSaveSync passes the
        /// saved first and last image numbers, while FootagesSave always passes 0 and 100.
        /// </summary>
        public delegate void ExternalSSDSavedEventHandler(object sender, uint firstImage, uint lasImage);
        /// <summary>
        /// The form raises this with false before a long save loop and with true after it, so a
        /// subscriber can follow the form's own Enabled state; U1 marshals the bool as one byte.
        /// </summary>
        public delegate void EnableParentFormEventHandler(object sender, [MarshalAs(UnmanagedType.U1)] bool value);
        /// <summary>
        /// Raised by the save buttons when no project is open; each caller then checks
        /// IsProjectOpen again before saving anything.
        /// </summary>
        public delegate void ProjectSaveEventHandler(object sender);
        public event ExternalSSDSavedEventHandler ExternalSSDSaved;
        public event EnableParentFormEventHandler EnableParentFormEvent;
        public event ProjectSaveEventHandler ProjectSaveEvent;

        /// <summary>
        /// The delegate is copied into a local first, so a handler that unsubscribes between the
        /// null test and the call cannot turn the call into a null invocation. The other two raise
        /// methods use the same pattern.
        /// </summary>
        protected void raise_ExternalSSDSaved(object sender, uint firstImage, uint lastImage)
        {
            ExternalSSDSavedEventHandler handler = ExternalSSDSaved;
            if (handler != null)
            {
                handler(sender, firstImage, lastImage);
            }
        }

        /// <summary>
        /// Both save routines raise this once with false and once with true around their work.
        /// </summary>
        protected void raise_EnableParentFormEvent(object sender, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            EnableParentFormEventHandler handler = EnableParentFormEvent;
            if (handler != null)
            {
                handler(sender, value);
            }
        }

        protected void raise_ProjectSaveEvent(object sender)
        {
            ProjectSaveEventHandler handler = ProjectSaveEvent;
            if (handler != null)
            {
                handler(sender);
            }
        }
        #endregion

        #region Method
        #region Destructor
        /// <summary>
        /// Stops playback before tearing down, because the worker uses m_uiImageView and m_image on
        /// every iteration. Managed children go first, then the unmanaged image buffer, the
        /// thumbnails and the designer container; base disposal and the processing parameter come
        /// last.
        /// </summary>
        unsafe protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {    
                    // Asks the worker loop to leave; m_playback_is_stopped turns true only in
                    // RunWorkerCompleted.
                    m_playback_stop = true;

                    int tick = Environment.TickCount;

                    if(m_playback_is_stopped == false)
                    {
                        // The elapsed time is a difference of two int tick counts, which stays
                        // correct across the TickCount wrap in unchecked arithmetic; the loop
                        // gives up after 10 000 ms even if the flag never changes.
                        while((Environment.TickCount - tick) < 10000)
                        {
                            Delay(20);

                            if(m_playback_is_stopped == true)
                            {
                                break;
                            }
                        }
                    }
                    if (m_uiImageView != null)
                    {
                        m_uiImageView.Dispose();
                        m_uiImageView = null;
                    }
                    if (m_uiImageProcessing != null)
                    {
                        m_uiImageProcessing.Dispose();
                        m_uiImageProcessing = null;
                    }
                    if (m_fpn_correction_data != null)
                    {
                        m_fpn_correction_data = null;
                    }
                    if (m_fpn_correction_data_cropped != null)
                    {
                        m_fpn_correction_data_cropped = null;
                    }

                    // The view, which is handed m_image by ShowImage and the worker, has been
                    // disposed above before this frees the buffer.
                    Package.Free(m_image);

                    if (m_thumbnails != null && m_thumbnails.Count > 0)
                    {
                        // Entries are taken from the end of the list, so RemoveAt never shifts the
                        // remaining items; null entries are removed without a Dispose call.
                        do
                        {
                            int i = m_thumbnails.Count - 1;

                            Velsalor.Imaging.RawImageData image = m_thumbnails[i];
                            m_thumbnails.RemoveAt(i);
                            if (image != null)
                            {
                                image.Dispose();
                            }
                        }
                        while (m_thumbnails.Count > 0);
                    }
                    // The container holds the components that the designer created with it: the
                    // dock manager, the context menu, the thumbnail timer and the radial menu.
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // The nested finally disposes m_processing_parameter even when base.Dispose
                    // throws.
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_processing_parameter.Dispose();
                    }
                }
            }
            else
                base.Dispose(false);
        }
        #endregion

        #region Function___Get____"getter"
        public Velsalor.Drive.SSDBase GetDrive()
        {
            return m_drive;
        }
        #endregion

        #region Utility

        #region GUI__activate_deactivate__CHECKED___DOWN__true_false
        /// <summary>
        /// Syncs both check-button sets with the view's angle. The right menu marks the angle as it
        /// is, and the left menu marks 360 minus it: 90 lights Right_90 and Left_270, while 270
        /// lights Right_270 and Left_90. Any other angle, such as 45, leaves every button as it
        /// was.
        /// </summary>
        private void ActualizeRotateControls()
        {
            double angle = GetRotationAngle();

            // GetRotationAngle returns 0 when there is no view, so this branch also runs before a
            // view exists.
            if (angle == 0.0)
            {
                m_rbtnImageRotateRight_0.Down = true;
                m_rbtnImageRotateRight_90.Down = false;
                m_rbtnImageRotateRight_180.Down = false;
                m_rbtnImageRotateRight_270.Down = false;

                m_rbtnImageRotateLeft_0.Down = true;
                m_rbtnImageRotateLeft_90.Down = false;
                m_rbtnImageRotateLeft_180.Down = false;
                m_rbtnImageRotateLeft_270.Down = false;
            }
            else if (angle == 90.0)
            {
                m_rbtnImageRotateRight_0.Down = false;
                m_rbtnImageRotateRight_90.Down = true;
                m_rbtnImageRotateRight_180.Down = false;
                m_rbtnImageRotateRight_270.Down = false;

                m_rbtnImageRotateLeft_0.Down = false;
                m_rbtnImageRotateLeft_90.Down = false;
                m_rbtnImageRotateLeft_180.Down = false;
                m_rbtnImageRotateLeft_270.Down = true;
            }
            else if (angle == 180.0)
            {
                m_rbtnImageRotateRight_0.Down = false;
                m_rbtnImageRotateRight_90.Down = false;
                m_rbtnImageRotateRight_180.Down = true;
                m_rbtnImageRotateRight_270.Down = false;

                m_rbtnImageRotateLeft_0.Down = false;
                m_rbtnImageRotateLeft_90.Down = false;
                m_rbtnImageRotateLeft_180.Down = true;
                m_rbtnImageRotateLeft_270.Down = false;
            }
            else if (angle == 270.0)
            {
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
        #endregion

        #region Utility___STRING
        /// <summary>
        /// Callers pass a 1-based number: SequenceDetails passes seq_id + 1, so sequence 0 becomes
        /// "Sequence - 1" with the English fallback text.
        /// </summary>
        private string CreateSequenceName(long  sequence_no)
        {
            long no = sequence_no;
            return Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_SEQUENCE_LIST_ITEM_NAME","Sequence") + " - " + no;
        }

        /// <summary>
        /// Does nothing without a drive. Otherwise it stops playback, asks the drive to delete, and
        /// rebuilds the list from the drive's new sequence count.
        /// </summary>
        private void DeleteSequence()
        {
            if (m_drive != null)
            {
                Cursor last_cursor = Cursor;
                // The previous cursor is saved so it can be restored after the list has been
                // rebuilt.
                Cursor = Cursors.WaitCursor; 
                m_playback_stop = true;

                int tick = Environment.TickCount;

                if(m_playback_is_stopped == false)
                {
                    while((Environment.TickCount - tick) < 10000)
                    {
                        Delay(20);

                        if(m_playback_is_stopped == true)
                        {
                            break;
                        }
                    }
                }

                // Only the number of selected items reaches the drive, not their indices;
                // UpdateControls enables delete only when the selection is one contiguous block
                // that ends at the last list item.
                m_drive.DeleteSequences(m_lbSequences.SelectedItems.Count);
                // The list is rebuilt from scratch, which also clears the selection and leaves the
                // drive's current sequence at the last one listed.
                InitializeSequenceList();
                Cursor = last_cursor;
            }
        }

        /// <summary>
        /// Lets the user change the current sequence's description, writes it to the drive, and
        /// replaces the selected list entry with a new label built from the description the drive
        /// reports back.
        /// </summary>
        private void EditDescription()
        {
            if (m_drive != null)
            {
                ui_camera_ssd_edit_description description_title = new ui_camera_ssd_edit_description();
                // The dialog starts with the description from the current sequence header.
                description_title.Description(m_current_sequence_header.user_information);
                if (description_title.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    int listbox_index = 0;

                    Cursor last_cursor = Cursor;
                    Cursor = Cursors.WaitCursor;

                    // The list is repainted and pending messages are handled so that the window is
                    // drawn again after the dialog closes and before the blocking playback wait
                    // starts.
                    m_lbSequences.Invalidate();
                    m_lbSequences.Refresh();
                    System.Windows.Forms.Application.DoEvents();


                    // Playback is stopped before the drive is written, using the same 10-second
                    // bounded wait as Dispose.
                    m_playback_stop = true;
                    int tick = Environment.TickCount;

                    if (m_playback_is_stopped == false)
                    {
                        while ((Environment.TickCount - tick) < 10000)
                        {
                            Delay(20);

                            if (m_playback_is_stopped == true)
                            {
                                break;
                            }
                        }
                    }
                    m_drive.EditDescription(description_title.Description());

                    // The sequence is selected again before the description is read back, and the
                    // read-back value, not the dialog text, becomes the new label.
                    SelectSequence(m_current_sequence);

                    String description = "";
                    m_drive.GetDescription(ref description);

                    // The entry is removed and reinserted at the same index. Its label is index +
                    // 1 and its value is index, matching the 1-based label and 0-based value
                    // scheme of InitializeSequenceList; a selection of 2 gives "3 - text" with
                    // value 2.
                    listbox_index = (int)m_lbSequences.SelectedIndex;

                    Velsalor.DotNet.WinForm.ListViewItem item = (Velsalor.DotNet.WinForm.ListViewItem)m_lbSequences.SelectedItem;
                    m_lbSequences.Items.RemoveAt(listbox_index);
                    if (item != null)
                    {
                        item.Dispose();
                    }
                    m_lbSequences.Items.Insert(listbox_index, new Velsalor.DotNet.WinForm.ListViewItem(System.Convert.ToString(listbox_index + 1) + " - " + description, listbox_index));
                    m_lbSequences.SelectedIndex = listbox_index;

                    // Blocks the UI thread for one second while the wait cursor is still shown.
                    System.Threading.Thread.Sleep(1000);
                    Cursor = last_cursor;
                }
            }
        }

        #endregion

        #region Utility___NUMBER
        /// <summary>
        /// Returns false when there is no view. The save routines copy this into each footage, so
        /// saved display settings follow whatever the view shows.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool GetMirrorHorizontal()
        {
            bool value = false;
            ui_image_view view = m_uiImageView;
            if (view != null)
            {
                value = view.MirrorHorizontal();
            }
            return value;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool GetMirrorVertical()
        {
            bool value = false;
            ui_image_view view = m_uiImageView;
            if (view != null)
            {
                value = view.MirrorVertical();
            }
            return value;
        }

        /// <summary>
        /// Returns 0 when there is no view; the view's angle is the only stored rotation, since
        /// this form keeps no copy of it.
        /// </summary>
        private double GetRotationAngle()
        {
            double value = 0;
            ui_image_view view = m_uiImageView;
            if (view != null)
            {
                value = view.Rotation();
            }
            return value;
        }
        #endregion
        #endregion

        #region Routine
        #region Initialization___SET
        /// <summary>
        /// Localizes every caption, fills the speed list and creates the sequence details panel.
        /// The ribbon stays disabled and the wait cursor stays on until OnInitializationDone
        /// re-enables them.
        /// </summary>
        private void InitializeControls()
        {
            this.Cursor = Cursors.WaitCursor;
            m_ribbonFootage.Enabled = false;
            m_ribbonFootage.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;

            // Each GetString call passes a resource key together with the English text that
            // appears next to it.
            m_ribbonFootagePlayBack.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_GROUP_PLAYBACK", "Playback");
            m_rbtnFootageSkipToBegin.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_PLAYBACK_FIRST", "First");
            m_rbtnFootagePrevImage.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_PLAYBACK_PREVIOUS", "Previous");
            m_rbtnFootageReverse.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_PLAYBACK_REVERSE", "Reverse");
            m_rbtnFootageStop.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_PLAYBACK_STOP", "Stop");
            m_rbtnFootagePlay.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_PLAYBACK_PLAY", "Play");
            m_rbtnFootageNextImage.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_PLAYBACK_NEXT", "Next");
            m_rbtnFootageSkipToEnd.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_PLAYBACK_LAST", "Last");
            m_reditFootageSpeed.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_PLAYBACK_SPEED", "Speed");
            // The placeholder items keep their slots in the playback group but show no text.
            m_placeholder01.Caption = "";
            m_placeholder02.Caption = "";

            m_ribbonGroupFootage.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_GROUP_FOOTAGE", "Footage");
            m_rbtnExternalSSDSetIn.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_FOOTAGE_SETIN", "Set In");
            m_rbtnExternalSSDSetOut.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_FOOTAGE_SETOUT", "Set Out");
            m_rbtnExternalSSDSaveToProject.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_FOOTAGE_SAVE_TO_PROJECT", "Save");

            m_ribbonFootageZoom.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_GROUP_ZOOM", "Zoom");
            m_rbtnFootageZoomIn.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_ZOOM_IN", "In");
            m_rbtnFootageZoomOut.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_ZOOM_OUT", "Out");
            m_rbtnFootageZoomOrigin.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_ZOOM_ORIGIN", "100%");
            m_rbtnFootageZoomFit.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_ZOOM_FIT", "Fit");

            m_ribbonFootageImage.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_GROUP_IMAGE", "Image");
            m_rmenuImageRotateRight.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_ROTATE_RIGHT", "Rotate Right");
            m_rbtnImageRotateRight_0.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_ROTATE_ROTATE_RIGHT_0", "0°");
            m_rbtnImageRotateRight_90.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_ROTATE_ROTATE_RIGHT_90", "90°");
            m_rbtnImageRotateRight_180.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_ROTATE_ROTATE_RIGHT_180", "180°");
            m_rbtnImageRotateRight_270.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_ROTATE_ROTATE_RIGHT_270", "270°");
            m_rmenuImageRotateLeft.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_ROTATE_ROTATE_LEFT", "Rotate Left");
            m_rbtnImageRotateLeft_0.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_ROTATE_ROTATE_LEFT_0", "0°");
            m_rbtnImageRotateLeft_90.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_ROTATE_ROTATE_LEFT_90", "90°");
            m_rbtnImageRotateLeft_180.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_ROTATE_ROTATE_LEFT_180", "180°");
            m_rbtnImageRotateLeft_270.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_ROTATE_ROTATE_LEFT_270", "270°");
            m_rmenuImageMirror.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_ROTATE_MIRROR", "Mirror");
            m_rbtnImageMirrorHorizontal.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_ROTATE_MIRROR_HORIZONTAL", "Horizontal");
            m_rbtnImageMirrorVertical.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_ROTATE_MIRROR_VERTICAL", "Vertical");
            m_rbtnImageProcessing.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_IMAGE_IMAGE_PROCESSING", "Processing");

            m_ribbonGroupAnalysis.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_GROUP_ANALYSIS", "Analysis");
            m_rbtnHistogram.Caption = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_ANALYSIS_HISTOGRAM", "Histogram");

            m_ribbonGroupCorrection.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_GROUP_CORRECTION", "Correction");
            // Both strings are kept in fields because SetCaptionButtonFPNEnable swaps between them
            // each time the toggle changes.
            m_string_correction_enabled = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_CORRECTIO_FPN_ENABLE", "Enable");
            m_string_correction_disabled = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_CORRECTIO_FPN_DISABLE", "Disable");
            // The caption is set from the button's current Down state, and m_correct_fpn is then
            // copied onto the button.
            SetCaptionButtonFPNEnable();
            m_rbtnCorrectionFPNEnable.Down = m_correct_fpn;

            m_dockPanelLeft.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_PANEL_IMAGE_PROCESSING_TITEL", "Image Processing");
            m_dockPanelSequences.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_PANEL_SEQUENCES_TITLE", "Sequences");
            m_dockPanelRight.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_PANEL_ANALYSIS_TITLE", "Analysis");

            m_tsbtnSSDSequenceDelete.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_SEQUENCES_TOOLSTRIP_DELETE", "Delete");
            m_tsbtnSSDSequenceEdit.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_SEQUENCES_TOOLSTRIP_EDIT_DESCRIPTION", "Edit description");
            m_tsbtnSSDSequencesSaveToProject.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_SEQUENCES_TOOLSTRIP_SAVE_SEQUENCES_TO_PROJECT", "Save sequence(s) to project");
            m_tsbtnSSDSequencesExportAVI.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_SEQUENCES_TOOLSTRIP_EXPORT_SEQUENCES_TO_AVI", "Export sequence(s) to AVI");

            m_cbtnSSDSequenceDelete.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_SEQUENCES_CMENUSTRIP_DELETE", "Delete");
            m_cbtnSSDSequenceEdit.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_SEQUENCES_CMENUSTRIP_EDIT_DESCRIPTION", "Edit description");
            m_cbtnSSDSaveSequences.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_SEQUENCES_CMENUSTRIP_SAVE_SEQUENCES_TO_PROJECT", "Save sequence(s) to project");
            m_cbtnSSDExportToAVI.Text = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_DRIVE_SSD_SEQUENCES_CMENUSTRIP_EXPORT_SEQUENCES_TO_AVI", "Export sequence(s) to AVI");

            // The speed combo receives 18 multipliers, three per decade, for i from 0 to 5: 500,
            // 200, 100, then 50, 20, 10, and so on down to 0.005, 0.002, 0.001.
            DevExpress.XtraEditors.Repository.RepositoryItemComboBox speed_edit = (DevExpress.XtraEditors.Repository.RepositoryItemComboBox)m_reditFootageSpeed.Edit;
            speed_edit.Items.Clear();

            for (int i = 0; i < 6; ++i)
            {
                double speed = 500.0 / Math.Pow(10, i);

                speed_edit.Items.Add(speed);
                speed = 200.0 / Math.Pow(10, i);
                speed_edit.Items.Add(speed);
                speed = 100.0 / Math.Pow(10, i);
                speed_edit.Items.Add(speed);
            }
            // The default speed is 1.0, boxed as a double to match the list items. Play and
            // PlayReverse read EditValue again when they start, so this value applies even if the
            // change handler skipped it for lack of a view.
            m_reditFootageSpeed.EditValue = (double)1;

            m_toolStripStatusZoomLabel.Text = Velsalor.Resource.Localization.GetString("RSTR_STATUS_BAR_ZOOM_LABEL", "Zoom") + ":";
            m_toolStripStatusRotationLabel.Text = Velsalor.Resource.Localization.GetString("RSTR_STATUS_BAR_ROTATION_LABEL", "Rotation") + ":";

            // Clears the information label in the status bar.
            SetStatusPixelInformation("");

            InitializeSequenceDetails();
        }

        /// <summary>
        /// Copies the configured default brightness, per-channel brightness, contrast, false color,
        /// gamma, hue and saturation into the shared parameter object. The field is readonly, so
        /// the object is kept and only its values are set.
        /// </summary>
        private void InitializeProcessingParameter()
        {
            m_processing_parameter.Brightness(Velsalor.Configuration.Application.GetInstance().ProcessingBrightnessDefault());
            m_processing_parameter.BrightnessBlue(Velsalor.Configuration.Application.GetInstance().ProcessingBrightnessBlueDefault());
            m_processing_parameter.BrightnessGreen(Velsalor.Configuration.Application.GetInstance().ProcessingBrightnessGreenDefault());
            m_processing_parameter.BrightnessRed(Velsalor.Configuration.Application.GetInstance().ProcessingBrightnessRedDefault());
            m_processing_parameter.Contrast(Velsalor.Configuration.Application.GetInstance().ProcessingContrastDefault());
            m_processing_parameter.FalseColor(Velsalor.Configuration.Application.GetInstance().ProcessingFalseColorPaletteDefault());
            m_processing_parameter.Gamma(Velsalor.Configuration.Application.GetInstance().ProcessingGammaDefault());
            m_processing_parameter.Hue(Velsalor.Configuration.Application.GetInstance().ProcessingHueDefault());
            m_processing_parameter.Saturation(Velsalor.Configuration.Application.GetInstance().ProcessingSaturationDefault());
        }

        /// <summary>
        /// Rebuilds the list from the drive. For each sequence it makes the sequence current on the
        /// drive, reads its description, and adds an item labeled "n - description" with n 1-based
        /// and a 0-based value; three sequences give "1 - ...", "2 - ...", "3 - ...".
        /// </summary>
        private void InitializeSequenceList()
        {
            m_lbSequences.Items.Clear();
            // With a count of 0 the list stays empty, and UpdateControls then disables every
            // sequence action.
            m_sequences = (long)m_drive.GetSequenceNumber();

            if (m_sequences > 0)
            {
                int i = 0;
                for (long no = 0; no < m_sequences; ++no)
                {
                    String description = "";

                    // This changes the drive's current sequence as a side effect; after the loop
                    // it points at the last sequence.
                    m_drive.SetCurrentSeq((UInt64)i);
                    m_drive.GetDescription(ref description);

                    int index = i + 1;
                    // i and no advance together, so the value equals the 0-based sequence number
                    // that FootagesSave and the double-click handler later pass to the drive.
                    Velsalor.DotNet.WinForm.ListViewItem lv = new Velsalor.DotNet.WinForm.ListViewItem(System.Convert.ToString(index) + " - " + description, no);
                    m_lbSequences.Items.Add(lv);
                    i = index;
                }
            }
        }

        /// <summary>
        /// Replaces any earlier details form with a new one that is embedded in the lower panel of
        /// the sequence splitter.
        /// </summary>
        private void InitializeSequenceDetails()
        {
            if (m_uiSequenceDetails != null)
            {
                m_uiSequenceDetails.Dispose();
                m_uiSequenceDetails = null;
            }
            m_uiSequenceDetails = new ui_camera_ssd_sequences_details();
            // WinForms refuses to add a top-level Form as a child control, so TopLevel is cleared
            // before the form is added to the panel.
            m_uiSequenceDetails.TopLevel = false;
            m_panelSequenceDetails.Controls.Add(m_uiSequenceDetails);
            m_uiSequenceDetails.Show();
        }

        /// <summary>
        /// Cuts the current sequence's window out of the full-sensor FPN data, using the header's
        /// offsets and resolution. A 640 x 480 sequence gets a 307 200-entry buffer.
        /// </summary>
        private void InitializeCroppedFPNCorrectionData()
        {
            if (m_fpn_correction_data_cropped != null)
            {
                m_fpn_correction_data_cropped = null;
            }
            Velsalor.Drive.SequenceHeader seq_header = m_current_sequence_header;
            m_fpn_correction_data_cropped_size = seq_header.resolution_y * seq_header.resolution_x;
            m_fpn_correction_data_cropped = new int[m_fpn_correction_data_cropped_size];
            
            // When Crop fails, only an error is logged; the buffer stays allocated, so ReadImage
            // and FootageSaveSync still apply it.
            if (Velsalor.Imaging.Manipulation.Crop(m_fpn_correction_data, m_fpn_correction_data_cropped, m_fpn_data_res_x, m_fpn_data_res_y, seq_header.offset_x, seq_header.offset_y, seq_header.resolution_x, seq_header.resolution_y) == false)
            {
                LogMessageError("Crop FPN correction image.");
            }
        }

        /// <summary>
        /// Creates the histogram view only once, docks it into the right panel, and widens the
        /// panel when it is narrower than the widget plus 5 pixels.
        /// </summary>
        private void LoadUIHistogram()
        {
            if (m_uiHistogram == null)
            {
                m_uiHistogram = new ui_camera_histogram();
                m_uiHistogram.TopLevel = false;
                m_uiHistogram.Dock = DockStyle.Fill;
                m_dockPanelRight.Controls.Add(m_uiHistogram);
                m_dockManagerFootage.ForceInitialize();

                Size tmp_size_widget = m_uiHistogram.Size;
                tmp_size_widget.Width = tmp_size_widget.Width + 5;
                Size tmp_size = m_dockPanelRight.Size;
                Size new_size;
                // A 260-pixel-wide widget gives 265, which is more than a 200-pixel panel, so the
                // panel takes the widget's whole size, height included; otherwise the panel keeps
                // its own size.
                if (tmp_size_widget.Width > tmp_size.Width)
                {
                    new_size = tmp_size_widget;
                }
                else
                {
                    new_size = tmp_size;
                }
                m_dockPanelRight.Size = new_size;
            }
        }

        /// <summary>
        /// Creates the processing view on first use and subscribes every parameter change to this
        /// form's handlers. After that it shows or hides the view and the left panel to match the
        /// Processing toggle.
        /// </summary>
        private void LoadUIImageProcessing()
        {
            if (m_uiImageProcessing == null)
            {
                // Sequences with color_mode 0 get the black-and-white variant of the processing
                // view; any other value gets the color variant.
                byte color = 1;
                if (m_current_sequence_header.color_mode == 0)
                {
                    color = 0;
                }
                m_uiImageProcessing = new ui_image_processing((color != 0), m_processing_parameter);
                m_uiImageProcessing.TopLevel = false;
                m_uiImageProcessing.Dock = DockStyle.Fill;
                m_uiImageProcessing.BrightnessChanged += OnBrightnessChanged;
                m_uiImageProcessing.BrightnessRedChanged += OnBrightnessRedChanged;
                m_uiImageProcessing.BrightnessGreenChanged += OnBrightnessGreenChanged;
                m_uiImageProcessing.BrightnessBlueChanged += OnBrightnessBlueChanged;
                m_uiImageProcessing.HUEChanged += OnHUEChanged;
                m_uiImageProcessing.SaturationChanged += OnSaturationChanged;
                m_uiImageProcessing.GammaChanged += OnGammaChanged;
                m_uiImageProcessing.ContrastChanged += OnContrastChanged;
                m_uiImageProcessing.FalseColorChanged += OnFalseColorChanged;
                m_uiImageProcessing.EdgeDetectionChanged += OnEdgeDetectionChanged;
                // White balance controls are hidden in this view.
                m_uiImageProcessing.ShowWhiteBalance(false);

                m_dockPanelLeft.Controls.Add(m_uiImageProcessing);
                m_dockManagerFootage.ForceInitialize();

                // Same sizing rule as LoadUIHistogram: the left panel grows to the widget width
                // plus 5 when that is wider.
                Size tmp_size_widget = m_uiImageProcessing.Size;
                tmp_size_widget.Width = tmp_size_widget.Width + 5;
                Size tmp_size = m_dockPanelLeft.Size;
                Size new_size;
                if (tmp_size_widget.Width > tmp_size.Width)
                {
                    new_size = tmp_size_widget;
                }
                else
                {
                    new_size = tmp_size;
                }
                m_dockPanelLeft.Size = new_size;
            }
            m_uiImageProcessing.Show();
            // When the toggle is up, the view is hidden again right after the unconditional Show
            // above, together with the panel.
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

        private void ShowPanelHistogram([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            ui_camera_histogram view = m_uiHistogram;
            if (view != null)
            {
                if (enable)
                {
                    view.Show();
                }
                else
                {
                    view.Hide();
                }
            }
        }

        /// <summary>
        /// The histogram handler shows this panel before the histogram and hides the histogram
        /// before the panel.
        /// </summary>
        private void ShowPanelRight([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            DevExpress.XtraBars.Docking.DockPanel dockPanel = m_dockPanelRight;
            if (dockPanel != null)
            {
                if (enable)
                {
                    dockPanel.Show();
                }
                else
                {
                    dockPanel.Hide();
                }
            }
        }
        #endregion

        #region Utility___GUI__zoom
        /// <summary>
        /// All four zoom routines share one rule for the buttons: Zoom In stays enabled while the
        /// factor is below the view's maximum, and Zoom Out while it is above the minimum. The new
        /// factor is also shown in the status bar.
        /// </summary>
        private void ZoomIn()
        {
            ui_image_view view = m_uiImageView;
            if (view != null)
            {
                double zoom_factor = view.ZoomIn();

                if (zoom_factor < m_uiImageView.ZoomFactorMax())
                {
                    m_rbtnFootageZoomIn.Enabled = true;
                }
                else
                {
                    m_rbtnFootageZoomIn.Enabled = false;
                }

                if (zoom_factor > m_uiImageView.ZoomFactorMin())
                {
                    m_rbtnFootageZoomOut.Enabled = true;
                }
                else
                {
                    m_rbtnFootageZoomOut.Enabled = false;
                }
                SetStatusZoom(zoom_factor);
            }
        }

        /// <summary>
        /// The factor returned by ZoomFit is used as it is. The resize handler calls this again
        /// while the Fit toggle is down.
        /// </summary>
        private void ZoomFit()
        {
            ui_image_view view = m_uiImageView;
            if (view != null)
            {
                double zoom_factor = view.ZoomFit();

                if (zoom_factor < m_uiImageView.ZoomFactorMax())
                {
                    m_rbtnFootageZoomIn.Enabled = true;
                }
                else
                {
                    m_rbtnFootageZoomIn.Enabled = false;
                }

                if (zoom_factor > m_uiImageView.ZoomFactorMin())
                {
                    m_rbtnFootageZoomOut.Enabled = true;
                }
                else
                {
                    m_rbtnFootageZoomOut.Enabled = false;
                }
                SetStatusZoom(zoom_factor);
            }
        }

        /// <summary>
        /// Mirrors ZoomIn: at the minimum factor Zoom Out becomes disabled, and Zoom In is enabled
        /// again as soon as the factor is below the maximum.
        /// </summary>
        private void ZoomOut()
        {
            ui_image_view view = m_uiImageView;
            if (view != null)
            {
                double zoom_factor = view.ZoomOut();

                if (zoom_factor < m_uiImageView.ZoomFactorMax())
                {
                    m_rbtnFootageZoomIn.Enabled = true;
                }
                else
                {
                    m_rbtnFootageZoomIn.Enabled = false;
                }

                if (zoom_factor > m_uiImageView.ZoomFactorMin())
                {
                    m_rbtnFootageZoomOut.Enabled = true;
                }
                else
                {
                    m_rbtnFootageZoomOut.Enabled = false;
                }
                SetStatusZoom(zoom_factor);
            }
        }

        /// <summary>
        /// Asks for 100 percent, then reads back the factor the view actually reports and uses that
        /// for the buttons and the status bar.
        /// </summary>
        private void ZoomOrigin()
        {
            ui_image_view view = m_uiImageView;
            if (view != null)
            {
                view.ZoomFactor(100.0d);

                double zoom_factor = m_uiImageView.ZoomFactor();

                if (zoom_factor < m_uiImageView.ZoomFactorMax())
                {
                    m_rbtnFootageZoomIn.Enabled = true;
                }
                else
                {
                    m_rbtnFootageZoomIn.Enabled = false;
                }

                if (zoom_factor > m_uiImageView.ZoomFactorMin())
                {
                    m_rbtnFootageZoomOut.Enabled = true;
                }
                else
                {
                    m_rbtnFootageZoomOut.Enabled = false;
                }
                SetStatusZoom(zoom_factor);
            }
        }
        #endregion

        #region Utility___GUI__mirror
        /// <summary>
        /// Sets the flag on the view, redraws, and restarts the thumbnail timer, so thumbnails
        /// refresh only once changes have stopped for one timer interval.
        /// </summary>
        private void MirrorVertical([MarshalAs(UnmanagedType.U1)] bool mirror)
        {
            ui_image_view view = m_uiImageView;
            if (view != null)
            {
                view.MirrorVertical(mirror);
                m_uiImageView.Actualize();
                // Stop followed by Start restarts the countdown; a series of changes within 1000
                // ms leads to a single thumbnail refresh.
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        private void MirrorHorizontal([MarshalAs(UnmanagedType.U1)] bool mirror)
        {
            ui_image_view view = m_uiImageView;
            if (view != null)
            {
                view.MirrorHorizontal(mirror);
                m_uiImageView.Actualize();
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        /// <summary>
        /// The angle goes to the view first; the check buttons and the status label are then set
        /// from the angle the view reports, not from the argument.
        /// </summary>
        private void Rotate(double angle)
        {
            SetRotationAngle((double)angle);
            m_timerThumbnailsRefresh.Stop();
            m_timerThumbnailsRefresh.Start();
            ActualizeRotateControls();
            SetStatusRotation(GetRotationAngle());
        }
        #endregion

        #region Utility___SET

        #region Utility___SET__GUI
        /// <summary>
        /// The caption names the action the next click would take: while the toggle is down it
        /// shows the disable text, and while it is up the enable text.
        /// </summary>
        private void SetCaptionButtonFPNEnable()
        {
            if (m_rbtnCorrectionFPNEnable.Down)
            {
                m_rbtnCorrectionFPNEnable.Caption = m_string_correction_disabled;
            }
            else
            {
                m_rbtnCorrectionFPNEnable.Caption = m_string_correction_enabled;
            }
        }
        #endregion

        #region Utility___SET__MARKER
        /// <summary>
        /// Clamps a 0-based image number into the sequence's range before storing it as the in
        /// marker. With images 0 to 999, 1200 becomes 999, and anything below the first image
        /// becomes the first image.
        /// </summary>
        private void SetMarkerSetIn(uint image_no)
        {
            ulong img = (ulong)image_no;
            if (img < m_sequence_first_image)
            {
                m_sequence_set_in = m_sequence_first_image;
                return;
            }
            ulong i = m_sequence_last_image;
            if (img > i)
            {
                m_sequence_set_in = i;
            }
            else
            {
                m_sequence_set_in = image_no;
            }
        }

        /// <summary>
        /// The view receives the 1-based number and the field the 0-based one; when the current
        /// image is 41, the view gets 42 and m_sequence_set_in becomes 41.
        /// </summary>
        private void SetMarkerSetIn()
        {
            ui_image_view view = m_uiImageView;
            if (view != null)
            {
                view.SetMarkerSetIn((uint)(m_sequence_current_image + 1));
                SetMarkerSetIn((uint)m_sequence_current_image);
            }
        }

        /// <summary>
        /// Same clamp as SetMarkerSetIn, applied to the out marker.
        /// </summary>
        private void SetMarkerSetOut(uint image_no)
        {
            ulong img = (ulong)image_no;
            if (img < m_sequence_first_image)
            {
                m_sequence_set_out = m_sequence_first_image;
                return;
            }

            ulong i = m_sequence_last_image;
            if (img > i)
            {
                m_sequence_set_out = i;
            }
            else
            {
                m_sequence_set_out = image_no;
            }
        }

        /// <summary>
        /// Same 1-based and 0-based split as SetMarkerSetIn(), but it uses the view without a null
        /// check.
        /// </summary>
        private void SetMarkerSetOut()
        {
            m_uiImageView.SetMarkerSetOut((uint)(m_sequence_current_image + 1));
            SetMarkerSetOut((uint)m_sequence_current_image);
        }
        #endregion

        #region Utility___SET__PROCESSING
        /// <summary>
        /// Does nothing without a view; otherwise it sets the angle and redraws.
        /// </summary>
        private void SetRotationAngle(double angle)
        {
            ui_image_view view = m_uiImageView;
            if (view != null)
            {
                view.Rotation(angle);
                m_uiImageView.Actualize();
            }
        }
        #endregion
        #endregion

        #region Utility___UPDATE_REFRESH

        /// <summary>
        /// Copies the header into the details form, with a 1-based name. Header codes are turned
        /// into display enums: bitdepth8 selects 8-bit and anything else 10-bit, and color_mode 0
        /// is black-and-white while any other value is color.
        /// </summary>
        private void SequenceDetails(Velsalor.Drive.SequenceHeader sequence_header, long seq_id)
        {
            if (m_uiSequenceDetails != null)
            {
                m_uiSequenceDetails.SequenceName(CreateSequenceName(seq_id + 1));
                m_uiSequenceDetails.Resolution(sequence_header.resolution_x, sequence_header.resolution_y);
                m_uiSequenceDetails.Framerate((int)sequence_header.fps);
                m_uiSequenceDetails.FramerateReal(ConvertFrameRateRealHexToDouble(sequence_header.real_fps_hex));
                m_uiSequenceDetails.ExposureTime((long)sequence_header.exposure_time);
                m_uiSequenceDetails.Images((long)sequence_header.frames);
                Velsalor.Device.Camera.SensorFormat tmpSensorFormat = sequence_header.bitdepth8 ? Velsalor.Device.Camera.SensorFormat.ePIX_RES_8 : Velsalor.Device.Camera.SensorFormat.ePIX_RES_10;
                m_uiSequenceDetails.BitPerPixel(tmpSensorFormat);
                m_uiSequenceDetails.TriggerPosition(sequence_header.trigger_position);
                Velsalor.Device.Camera.ColorFormat tmpColorFormat = sequence_header.color_mode == 0 ? Velsalor.Device.Camera.ColorFormat.eBLACK_WHITE : Velsalor.Device.Camera.ColorFormat.eCOLOR;
                m_uiSequenceDetails.ColorMode(tmpColorFormat);
                // The Bayer format row is shown only for color_mode exactly 1, even though any
                // nonzero mode counts as color above.
                byte show_bayer = sequence_header.color_mode == 1 ? (byte)1 : (byte)0;
                m_uiSequenceDetails.ShowBayerFormat(show_bayer != 0);

                byte show_wb_coef;
                // White balance coefficients are shown only for color_mode 1 when the header says
                // they are present; the four values are set either way.
                if (sequence_header.color_mode == 1 && sequence_header.whitebalance_coef_available)
                {
                    show_wb_coef = 1;
                }
                else
                {
                    show_wb_coef = 0;
                }
                m_uiSequenceDetails.ShowWBCoefficients(show_wb_coef != 0);
                m_uiSequenceDetails.WBCoefficient1((int)sequence_header.whitebalance_coef_1);
                m_uiSequenceDetails.WBCoefficient2((int)sequence_header.whitebalance_coef_2);
                m_uiSequenceDetails.WBCoefficient3((int)sequence_header.whitebalance_coef_3);
                m_uiSequenceDetails.WBCoefficient4((int)sequence_header.whitebalance_coef_4);
                
                m_uiSequenceDetails.BayerFormat(Velsalor.Convert.ToBayerFormat(sequence_header.bayer_format));
                m_uiSequenceDetails.AcquisitionMode((Velsalor.Device.Camera.AcquisitionMode)sequence_header.mode);
                m_uiSequenceDetails.SerialNoCamera(sequence_header.serial_number_camera);
                m_uiSequenceDetails.Description(sequence_header.user_information);

                // Refreshes the enabled state of the sequence actions after the details change.
                UpdateControls();

            }
        }

        /// <summary>
        /// Enables the sequence actions from the list selection. Save and export need at least one
        /// selected item, edit needs the first selected index to be the current sequence, and
        /// delete needs a contiguous selection that ends at the last item.
        /// </summary>
        private void UpdateControls()
        {
            if (m_lbSequences.SelectedItems.Count > 0)
            {
                int selected_sequence_1 = m_lbSequences.SelectedIndices[0];
                int selected_sequence_last = m_lbSequences.SelectedIndices[m_lbSequences.SelectedItems.Count - 1];

                // With 5 items, selecting 2, 3 and 4 gives a count of 3, equal to 4 - 2 + 1, and
                // it ends at index 4, so delete is enabled. Selecting 1, 3 and 4 also has a count
                // of 3, but 4 - 1 + 1 is 4, so delete is disabled.
                if (m_lbSequences.SelectedItems.Count == selected_sequence_last - selected_sequence_1 + 1 && selected_sequence_last == m_lbSequences.Items.Count - 1)
                {
                    m_tsbtnSSDSequenceDelete.Enabled = true;
                    m_cbtnSSDSequenceDelete.Enabled = true;
                }
                else
                {
                    m_tsbtnSSDSequenceDelete.Enabled = false;
                    m_cbtnSSDSequenceDelete.Enabled = false;
                }

                // Edit acts on m_current_sequence_header, so it is offered only when the first
                // selected entry is the sequence that is currently loaded.
                if (m_lbSequences.SelectedIndices[0] == m_current_sequence)
                {
                    m_tsbtnSSDSequenceEdit.Enabled = true;
                    m_cbtnSSDSequenceEdit.Enabled = true;
                }
                else
                {
                    m_tsbtnSSDSequenceEdit.Enabled = false;
                    m_cbtnSSDSequenceEdit.Enabled = false;
                }
                m_cbtnSSDSaveSequences.Enabled = true;
                m_cbtnSSDExportToAVI.Enabled = true;
                m_tsbtnSSDSequencesSaveToProject.Enabled = true;
                m_tsbtnSSDSequencesExportAVI.Enabled = true;
            }
            else
            {
                m_tsbtnSSDSequenceDelete.Enabled = false;
                m_tsbtnSSDSequenceEdit.Enabled = false;
                m_tsbtnSSDSequencesSaveToProject.Enabled = false;
                m_tsbtnSSDSequencesExportAVI.Enabled = false;

                m_cbtnSSDSequenceDelete.Enabled = false;
                m_cbtnSSDSequenceEdit.Enabled = false;
                m_cbtnSSDSaveSequences.Enabled = false;
                m_cbtnSSDExportToAVI.Enabled = false;
            }
        }
        #endregion

        #region Utility___LOG
        /// <summary>
        /// Each log helper forwards to m_logger when one is set and drops the message otherwise.
        /// </summary>
        private void LogMessageDebug(string message)
        {
            Application.Logging logging = m_logger;
            if (logging != null)
            {
                logging.LogMessageDebug(message);
            }
        }
        private void LogMessageInfo(string message)
        {
            Application.Logging logging = m_logger;
            if (logging != null)
            {
                logging.LogMessageInfo(message);
            }
        }
        private void LogMessageWarning(string message)
        {
            Application.Logging logging = m_logger;
            if (logging != null)
            {
                logging.LogMessageWarning(message);
            }
        }
        private void LogMessageError(string message)
        {
            Application.Logging logging = m_logger;
            if (logging != null)
            {
                logging.LogMessageError(message);
            }
        }
        private void LogMessageCritical(string message)
        {
            Application.Logging logging = m_logger;
            if (logging != null)
            {
                logging.LogMessageCritical(message);
            }
        }
        #endregion

        #region Processing

        #region Processing___INVISIBLE
        /// <summary>
        /// Shows one frame while playback is idle. It clamps the number to the last frame, reads it
        /// with FPN correction, hands it to the view with its time text, and updates the histogram
        /// when that is on.
        /// </summary>
        unsafe private void ShowImage(ulong image_number)
        {
            if (m_uiImageView != null)
            {
                ulong frames = m_current_sequence_header.frames;
                // A request for frame 700 in a 500-frame sequence shows frame 499.
                if (image_number >= frames)
                {
                    m_sequence_current_image = frames - 1;
                }
                else
                {
                    m_sequence_current_image = image_number;
                }
                // The view is locked around the read and the image handoff, the same way the
                // worker loop and OnSelectImage do it.
                m_uiImageView.LockImageCreation();
                ReadImage();
                // The time text is measured from m_timestamp_reference; m_time_marker was just
                // filled by ReadImage's GetFrame.
                using (TimeMarker time_marker = new TimeMarker(m_timestamp_reference))
                {
                    m_uiImageView.Image(m_image, (long)m_sequence_current_image, time_marker.TimeToString(m_time_marker));
                    m_uiImageView.UnlockImageCreation();
                    if (m_show_histogram)
                    {
                        m_uiHistogram.ShowHistogram(m_image);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the range between the in and out marker as footage to the current project.
        /// </summary>
        unsafe private void FootageSave()
        {
            // Stops playback and waits until it has ended, then shows the save dialog until the
            // user cancels or enters a title that does not yet exist as a footage. The in/out
            // range is then written synchronously.
            ui_camera_footage_save usc = new ui_camera_footage_save(false);

            Stop(true);
            while (true)
            {
                usc.SetDescription(m_current_sequence_header.user_information);
                if (usc.ShowDialog() != DialogResult.OK)
                {
                    break;
                }
                String descr = usc.GetDescription();
                String name = usc.GetTitle();

                // When the title already exists, an error is shown and the loop asks again with
                // the sequence's description preset.
                if (Camsystem.IsFootageExist(m_camSystem, name)== false)
                {
                    /* not found -> good*/
                    FootageSaveSync(name, descr, (long)m_sequence_set_in, (long)m_sequence_set_out);
                    break;
                }
                else
                {
                    String str_error = Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_SSD_SAVE_FOOTAGE_TO_PROJECT_FOOTAGE_EXIST_TITLE", "Error");
                    System.Windows.Forms.MessageBox.Show(Velsalor.Resource.Localization.GetString("RSTR_UI_EXTERNAL_SSD_SAVE_FOOTAGE_TO_PROJECT_FOOTAGE_EXIST_MESSAGE", "A footage with this name already exists!"), str_error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    /* ask user again */
                }
            }
        }

        /// <summary>
        /// Saves the selected sequences as footages to the current project.
        /// </summary>
        unsafe private void FootagesSave()
        {
            Velsalor.Project.Footage footage;
            Velsalor.Drive.SequenceHeader sequence_header;

            ui_status_progress_ext ui_status;

            System.Windows.Forms.ListBox.SelectedObjectCollection items_selected = m_lbSequences.SelectedItems;

            int[] data_fpn = null;

            // Nothing happens without a drive or without a selection.
            if (m_drive != null && items_selected != null && items_selected.Count > 0)
            {
                bool set_cuttingarea_fpn = false;

                int correction_average = 0;

                Velsalor.Project.Project project = null;
                int fpn_data_res_x = 0;
                int fpn_data_res_y = 0;

                int[] fpn_data_cropped = null;

                // A footage is written only when a current project exists and the camera system
                // reports it as open.
                Camsystem.GetCurrentProject(m_camSystem, ref project);

                if (project != null && Camsystem.IsProjectOpen(m_camSystem))
                {
                    ui_camera_footage_save usc = new ui_camera_footage_save(true);
                    String title_prefix = "";
                    String description = "";

                    // The dialog repeats until every generated name is free or the user cancels,
                    // and cancel returns before any state has changed.
                    while (true)
                    {
                        if (usc.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        int index = 0;

                        // Names are the title plus "_" plus the index: title "Run" with 3 selected
                        // items checks Run_0, Run_1 and Run_2, and the first name that exists
                        // breaks out and triggers the error message.
                        while (index < items_selected.Count)
                        {
                            String name = usc.GetTitle() + "_" + index;
                            /* check, if name is already existing */
                            if (Camsystem.IsFootageExist(m_camSystem, name))
                            {
                                break;
                            }
                            title_prefix = usc.GetTitle();
                            description = usc.GetDescription();
                            index++;
                        }
                        // Prefix and description are taken only inside the inner loop, so they
                        // hold the dialog values once every name has passed.
                        if (index >= items_selected.Count)
                        {
                            /* no name is existing -> good */
                            break;
                        }
                        String str_error = Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SAVE_FOOTAGE_TO_PROJECT_FOOTAGE_EXIST_TITLE", "Error");
                        System.Windows.Forms.MessageBox.Show(Velsalor.Resource.Localization.GetString("RSTR_UI_CAMERA_SAVE_FOOTAGE_TO_PROJECT_FOOTAGE_EXIST_MESSAGE", "A footage with this name already exists!"), str_error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    // The current sequence is remembered so it can be selected again after the
                    // loop has moved the drive to other sequences.
                    int last_seq = (int)m_current_sequence;

                    // Playback is stopped with the same 10-second bounded wait before the drive is
                    // switched between sequences.
                    m_playback_stop = true;

                    int tick = Environment.TickCount;

                    if (m_playback_is_stopped == false)
                    {
                        while ((Environment.TickCount - tick) < 10000)
                        {
                            Delay(20);

                            if (m_playback_is_stopped == true)
                            {
                                break;
                            }
                        }
                    }
                    // This form and the parent are disabled for the whole loop and enabled again
                    // after the status form closes.
                    Enabled = false;
                    raise_EnableParentFormEvent(this, false);

                    // The first bar counts sequences from 0 to the number selected; the second bar
                    // is set up again for each sequence.
                    ui_status = new ui_status_progress_ext(ui_status_progress_ext.ProgressType.Increment, true, null);
                    ui_status.InitializeProgress1(0, 0, (uint)items_selected.Count);
                    ui_status.Message1("");
                    ui_status.Message2("");
                    ui_status.Show();
                    Delay(20);
                    // With 4 selected, the second pass shows "Sequence 2 of 4" for the default
                    // text.
                    String status_string = Velsalor.Resource.Localization.GetString("RSTR_MSG_SAVE_FOOTAGES", "Sequence XXX of YYY");
                    m_cancel_save_sequence = false;
                    int i = 0;
                    while (i < items_selected.Count)
                    {
                        // A cancel pressed during one sequence also ends the outer loop before the
                        // next sequence starts.
                        if (m_cancel_save_sequence)
                        {
                            break;
                        }
                        String message = status_string.Replace("XXX", System.Convert.ToString(i + 1));
                        message = message.Replace("YYY", System.Convert.ToString(items_selected.Count));

                        ui_status.Message1(message);
                        Delay(20);
                        // The item's value is the 0-based sequence number on the drive that
                        // InitializeSequenceList assigned.
                        Velsalor.DotNet.WinForm.ListViewItem item_selected = (Velsalor.DotNet.WinForm.ListViewItem)items_selected[i];
                        m_drive.SetCurrentSeq((ulong)item_selected.Value());
                        // Footage names use the loop index i, the same suffixes that the name
                        // check covered.
                        footage = project.CreateFootage("" + title_prefix + "_" + i);

                        // Each footage gets a ProcessingParameter constructed from the form's
                        // current parameter object.
                        Velsalor.Project.ProcessingParameter processing_parameter = new Velsalor.Project.ProcessingParameter(m_processing_parameter);
                        footage.SetProcessingParameter(processing_parameter);

                        if (footage != null)
                        {
                            using (Velsalor.Project.CameraSetup camera_setup = new Velsalor.Project.CameraSetup())
                            {
                                sequence_header = new Velsalor.Drive.SequenceHeader();
                                m_drive.GetSequenceHeader((ulong)item_selected.Value(), sequence_header);

                                // FPN data is looked up per sequence by the camera serial number
                                // in that sequence's header, so sequences from different cameras
                                // each use their own data.
                                if (Camsystem.IsFPNDataAvailable(m_camSystem, sequence_header.serial_number_camera))
                                {
                                    if (data_fpn != null)
                                    {
                                        data_fpn = null;
                                    }
                                    if (fpn_data_cropped != null)
                                    {
                                        fpn_data_cropped = null;
                                    }
                                    if (Camsystem.LoadFPNData(m_camSystem, sequence_header.serial_number_camera, ref data_fpn, ref fpn_data_res_x, ref fpn_data_res_y))
                                    {
                                        // The sequence window is centered on the FPN frame: with
                                        // 1280 x 1024 FPN data and a 640 x 480 sequence, offset_x
                                        // is 640 - 320 = 320 and offset_y is 512 - 240 = 272.
                                        sequence_header.offset_x = fpn_data_res_x / 2 - sequence_header.resolution_x / 2;
                                        sequence_header.offset_y = fpn_data_res_y / 2 - sequence_header.resolution_y / 2;

                                        // The average is taken over the full FPN frame, not over
                                        // the cropped window.
                                        Velsalor.Imaging.Manipulation.Average(data_fpn, ref correction_average);

                                        int new_res_y = sequence_header.resolution_y;
                                        int new_res_x = sequence_header.resolution_x;
                                        fpn_data_cropped = new int[new_res_y * new_res_x];

                                        // When the crop fails, the cropped buffer is dropped, so
                                        // the per-frame correction below is skipped for this
                                        // sequence.
                                        if (data_fpn != null && Velsalor.Imaging.Manipulation.Crop(data_fpn, fpn_data_cropped, fpn_data_res_x, fpn_data_res_y, sequence_header.offset_x, sequence_header.offset_y, new_res_x, new_res_y) == false)
                                        {
                                            LogMessageError("Crop FPN correction image.");
                                            if (fpn_data_cropped != null)
                                            {
                                                fpn_data_cropped = null;
                                            }
                                        }
                                        // This flag is also set after a failed crop; the
                                        // correction is also guarded by fpn_data_cropped being
                                        // non-null.
                                        set_cuttingarea_fpn = true;
                                    }
                                }
                                else
                                {
                                    // Without FPN data for this camera, the buffers left from an
                                    // earlier sequence are dropped and correction is turned off.
                                    if (data_fpn != null)
                                    {
                                        data_fpn = null;
                                    }
                                    if (fpn_data_cropped != null)
                                    {
                                        fpn_data_cropped = null;
                                    }
                                    set_cuttingarea_fpn = false;
                                }
                                int images = (int)sequence_header.frames;
                                footage.Description(description);
                                // BitsPerPixel receives 1 for 8-bit headers and 0 otherwise.
                                int data_width_in_byte = sequence_header.bitdepth8 ? 1 : 0;
                                footage.BitsPerPixel(data_width_in_byte);
                                footage.ResolutionX(sequence_header.resolution_x);
                                footage.ResolutionY(sequence_header.resolution_y);
                                footage.NumberOfImages((uint)images);
                                footage.ExposureTime((int)sequence_header.exposure_time);
                                footage.TriggerPosition((int)sequence_header.trigger_position);
                                footage.AcquisitionMode(sequence_header.mode);
                                footage.NumberOfSequences((int)m_sequences);
                                footage.DisplayMirrorHorizontal(GetMirrorHorizontal());
                                footage.DisplayMirrorVertical(GetMirrorVertical());
                                footage.DisplayRotation(GetRotationAngle());
                                // These two flags are written with the same fixed values for every
                                // footage saved from the drive.
                                footage.TriggeredBySoftware(true);
                                footage.SlaveSequence(false);
                                footage.Framerate((int)sequence_header.fps);
                                footage.FramerateReal(ConvertFrameRateRealHexToDouble(sequence_header.real_fps_hex));
                                // The color mode is reduced to 0 or 1 here, while FootageSaveSync
                                // passes the header's value as it is.
                                int color_mode = sequence_header.color_mode != 0 ? 1 : 0; // 0=>BW 1=>Bayer
                                footage.ColorMode(color_mode);
                                footage.BayerFormat(sequence_header.bayer_format);

                                // The second bar runs from 0 to images - 1 for this sequence.
                                ui_status.InitializeProgress2(0, 0, (uint)(images - 1));
                                ui_status.CancelByUser += OnCancelSaveSequence;

                                String string_save_footage = Velsalor.Resource.Localization.GetString("RSTR_MSG_SAVE_FOOTAGE", "Save footage...");
                                ui_status.Message2(string_save_footage);
                                Delay(10);
                                // The frame buffer holds resolution_y * resolution_x bytes, one
                                // byte per pixel, and is freed after the sequence.
                                byte* image_header = (byte*)Package.Allocate((uint)(sequence_header.resolution_y * sequence_header.resolution_x));
                                // The bar steps by 1 percent of the frames: 5000 frames give 50,
                                // so the bar advances by 50 when frame 50, 100, 150 and so on have
                                // been read. Under 100 frames the step is 0, and the bar advances
                                // on every frame.
                                uint tenth_of_all_images = (uint)(images * 0.01);
                                ulong image_number_for_update_offset = tenth_of_all_images;
                                ulong image_number_for_update = image_number_for_update_offset;
                                uint image_format_in_bytes = (uint)(sequence_header.resolution_y * sequence_header.resolution_x);
                                LogMessageDebug("Write Footage '" + title_prefix + "' with " + images + " images to HDD");
                                ulong timestamp = 0;
                                // The trigger frame is read once only for its timestamp, which
                                // becomes the footage's time reference.
                                m_drive.GetFrame((ulong)sequence_header.trigger_position, ref timestamp, image_header);
                                footage.TimemarkerReference(timestamp);
                                long result = 0;
                                bool write_error = false;
                                uint image_number_read = 0;

                                // A sequence header with 0 frames skips the loop, and the footage
                                // is then saved with 0 images.
                                if ((ulong)sequence_header.frames > 0)
                                {
                                    while (!m_cancel_save_sequence && !write_error)
                                    {
                                        ulong frame_number = image_number_read;
                                        // result counts every frame attempted, and it becomes the
                                        // footage's image count after the loop.
                                        ++result;

                                        int read_result;
                                        // A failing read repeats every 20 ms; it ends only on
                                        // success or when the user cancels.
                                        do
                                        {
                                            read_result = m_drive.GetFrame(frame_number, ref timestamp, image_header);
                                            if (read_result != 0)
                                            {
                                                Delay(20);
                                            }
                                        }
                                        while (!m_cancel_save_sequence && read_result != 0);

                                        // A read that was still failing when the cancel arrived
                                        // marks a write error, so this footage is deleted.
                                        if (read_result != 0)
                                        {
                                            write_error = true;
                                        }
                                        else
                                        {
                                            // Correction runs only with valid cropped data; Sub
                                            // gets the FPN average and bounds 0 and 255, and when
                                            // it fails only an error is logged and the frame is
                                            // still written.
                                            if (set_cuttingarea_fpn && fpn_data_cropped != null && Velsalor.Imaging.Manipulation.Sub(image_header, fpn_data_cropped, correction_average, 0, 255, sequence_header.resolution_y * sequence_header.resolution_x) == false)
                                            {
                                                LogMessageError("FPN correction failed.");
                                            }
                                            footage.Write(image_header, image_format_in_bytes, timestamp);
                                        }

                                        // Progress update: with a zero step every frame advances
                                        // the bar, otherwise only frames that hit the next
                                        // multiple of the step do.
                                        if (tenth_of_all_images <= 0)
                                        {
                                            ui_status.IncrementProgress2();
                                            Delay(20);
                                        }
                                        else if (image_number_read == image_number_for_update)
                                        {
                                            ui_status.IncrementProgress2((int)tenth_of_all_images);
                                            image_number_for_update = image_number_for_update + image_number_for_update_offset;
                                            Delay(20);
                                        }
                                        ++image_number_read;
                                        // The loop ends after frame frames - 1, or earlier on
                                        // cancel or on a write error.
                                        if ((ulong)image_number_read >= sequence_header.frames)
                                        {
                                            break;
                                        }
                                    }
                                }
                                // The count is overwritten with the number of frames attempted,
                                // which is less than the header's count after a cancel.
                                footage.NumberOfImages((uint)result);
                                footage.Offset(0);

                                // A complete footage is saved; a cancelled or failed one is
                                // deleted by name and the project is saved without it.
                                if (!m_cancel_save_sequence && !write_error)
                                {
                                    project.Save(footage);
                                }
                                else
                                {
                                    project.DeleteFootage(footage.Name());
                                    project.Save();
                                }
                                if (image_header != null)
                                {
                                    Package.Free((void*)image_header);
                                }
                            }
                        }
                        // The outer bar advances once per sequence, including the last one when it
                        // was cancelled.
                        ui_status.IncrementProgress1();
                        Delay(20);

                        ++i;
                    }
                    ui_status.CloseForm();
                    Enabled = true;
                    raise_EnableParentFormEvent(this, true);
                    // The range passed here is the fixed 0 and 100, not image numbers.
                    raise_ExternalSSDSaved(this, 0, 100);
                    // The selection is cleared and the sequence that was current before the loop
                    // is selected again.
                    m_lbSequences.ClearSelected();
                    SelectSequence(last_seq);
                }
            }
        }

        /// <summary>
        /// Writes the given image range of the current sequence as footage to the current project.
        /// </summary>
        unsafe private void FootageSaveSync(String name, String description, long first_image, long last_image)
        {
            // Writes images first_image to last_image (inclusive) of the current sequence into a
            // new footage, with the current header's metadata and the view's display settings. On
            // cancel or read failure the footage is deleted again.
            Velsalor.Project.Footage footage;

            ui_status_progress ui_status;

            if (m_camSystem != null)
            {
                Velsalor.Project.Project project = null;
                Camsystem.GetCurrentProject(m_camSystem, ref project);

                if (project != null && Camsystem.IsProjectOpen(m_camSystem))
                {
                    // The cancel flag is reset here because the progress form's cancel event sets
                    // the same field that FootagesSave uses.
                    m_cancel_save_sequence = false;
                    raise_EnableParentFormEvent(this, false);
                    Enabled = false;
                    footage = project.CreateFootage("" + name);

                    Velsalor.Project.ProcessingParameter processing_parameter = new Velsalor.Project.ProcessingParameter(m_processing_parameter);
                    footage.SetProcessingParameter(processing_parameter);

                    // The range is inclusive: set_in 100 and set_out 199 give 100 images.
                    long images = last_image - first_image + 1;

                    footage.Description(description);

                    int data_width_in_byte = m_current_sequence_header.bitdepth8 ? 1 : 0;
                    footage.BitsPerPixel(data_width_in_byte);
                    footage.ResolutionX(m_current_sequence_header.resolution_x);
                    footage.ResolutionY(m_current_sequence_header.resolution_y);
                    footage.NumberOfImages((uint)images);
                    footage.ExposureTime((int)m_current_sequence_header.exposure_time);
                    // The trigger position is stored relative to the first saved image; a trigger
                    // at 150 with first_image 100 is saved as 50.
                    footage.TriggerPosition((int)(m_current_sequence_header.trigger_position - first_image));
                    footage.AcquisitionMode(m_current_sequence_header.mode);
                    footage.NumberOfSequences((int)m_sequences);
                    footage.Framerate((int)m_current_sequence_header.fps);
                    footage.FramerateReal(ConvertFrameRateRealHexToDouble(m_current_sequence_header.real_fps_hex));

                    footage.ColorMode(m_current_sequence_header.color_mode);
                    footage.BayerFormat(m_current_sequence_header.bayer_format);

                    footage.DisplayMirrorHorizontal(GetMirrorHorizontal());
                    footage.DisplayMirrorVertical(GetMirrorVertical());
                    footage.DisplayRotation(GetRotationAngle());

                    // The progress form counts from 0 in single steps up to the image count.
                    ui_status = new ui_status_progress(ui_status_progress.ProgressType.Increment, 0, 1, (uint)images, true, m_logger);
                    ui_status.CancelByUser += OnCancelSaveSequence;
                    String string_save_footage = Velsalor.Resource.Localization.GetString("RSTR_MSG_SAVE_FOOTAGE", "Save footage...");
                    ui_status.Message(string_save_footage);
                    ui_status.Show();
                    Delay(10);

                    // One byte per pixel, the same layout that FootagesSave uses.
                    uint image_format_in_bytes = (uint)(m_current_sequence_header.resolution_y * m_current_sequence_header.resolution_x);
                    byte* image_header = (byte*)Package.Allocate(image_format_in_bytes);

                    // The step is 1 percent of the range, and updates are due at first_image plus
                    // each multiple of it: 100 images starting at 100 update at 101, 102, and so
                    // on. Under 100 images every image updates the bar.
                    uint tenth_of_images = (uint)(images * 0.01);
                    uint first_image_number = (uint)first_image;
                    uint next_image_number_for_update = first_image_number + tenth_of_images;

                    LogMessageDebug("Write Footage '" + name + "' with " + images + " images to HDD");
                    int current_time = Environment.TickCount;

                    ulong timestamp = 0;

                    // The trigger frame's timestamp becomes the time reference, as in
                    // FootagesSave.
                    m_drive.GetFrame((ulong)m_current_sequence_header.trigger_position, ref timestamp, image_header);

                    footage.TimemarkerReference(timestamp);

                    long result = 0;
                    bool write_error = false;
                    uint image_number = first_image_number;
                    uint last_image_number = (uint)last_image;
                    // The loop runs while no cancel has arrived and the last read returned 0, and
                    // it stops after last_image_number.
                    if (image_number <= last_image_number)
                    {
                        while (m_cancel_save_sequence == false && result == 0)
                        {
                            ulong image_number_read = image_number;
                            // A failed read is tried once more; a second failure marks a write
                            // error and leaves the loop without writing that frame.
                            result = m_drive.GetFrame(image_number_read, ref timestamp, image_header);

                            if (result != 0)
                            {
                                result = m_drive.GetFrame(image_number_read, ref timestamp, image_header);

                                if (result != 0)
                                {
                                    write_error = true;
                                    break;
                                }
                            }

                            // FPN correction follows the form's toggle and only runs when
                            // correction data could be prepared, using the buffer from
                            // InitializeCroppedFPNCorrectionData.
                            if (m_correct_fpn_possible && m_correct_fpn)
                            {
                                if (m_fpn_correction_data_cropped != null && Velsalor.Imaging.Manipulation.Sub(image_header, m_fpn_correction_data_cropped, m_fpn_correction_data_average, 0, 255, m_fpn_correction_data_cropped_size) == false)
                                {
                                    LogMessageError("FPN correction failed.");
                                }
                            }

                            footage.Write(image_header, image_format_in_bytes, timestamp);

                            // Same 1 percent progress rule as FootagesSave, counted from
                            // first_image_number.
                            if (tenth_of_images <= 0)
                            {
                                ui_status.IncrementProgress();
                                Delay(20);
                            }
                            else if (image_number == next_image_number_for_update)
                            {
                                ui_status.IncrementProgress((int)tenth_of_images);
                                next_image_number_for_update = tenth_of_images + next_image_number_for_update;
                                Delay(20);
                            }
                            ++image_number;
                            if (image_number > last_image_number)
                            {
                                break;
                            }
                        }
                    }
                    if (m_cancel_save_sequence == false && write_error == false)
                    {
                        // Only successful writes log their duration, in seconds, from the two tick
                        // counts.
                        int operation_time = Environment.TickCount;
                        LogMessageDebug("Time to write = " + ((operation_time - current_time) / 1000.0) + " s");
                        project.Save(footage);
                    }
                    else
                    {
                        LogMessageDebug("Canceled by user.");
                        project.DeleteFootage(footage.Name());
                        project.Save();
                    }
                    if (image_header != null)
                    {
                        Package.Free((void*)image_header);
                    }
                    ui_status.CloseForm();
                    Enabled = true;
                    raise_EnableParentFormEvent(this, true);
                    // Subscribers receive the 0-based range that was actually requested.
                    raise_ExternalSSDSaved(this, first_image_number, last_image_number);
                }
            }
        }

        /// <summary>
        /// Reads m_sequence_current_image into the raw data of m_image and stores its timestamp in
        /// m_time_marker. FPN correction is applied when it is possible and enabled. Returns false
        /// only when GetFrame reports an error.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe private bool ReadImage()
        {
            bool return_value = true;
            // A nonzero return from GetFrame counts as failure; the worker loop then ends
            // playback.
            if (m_drive.GetFrame(m_sequence_current_image, ref m_time_marker, global::Module1.GetRawData(m_image)) != 0)
            {
                return_value = false;
            }
            else
            {
                if (m_correct_fpn_possible && m_correct_fpn)
                {
                    if (m_fpn_correction_data_cropped != null && Imaging.Manipulation.Sub(global::Module1.GetRawData(m_image), m_fpn_correction_data_cropped, (int)m_fpn_correction_data_average, 0, 255, m_fpn_correction_data_cropped_size) == false)
                    {
                        LogMessageError("FPN correction failed.");
                    }
                }
            }
            // PrepareImage runs after failed reads too.
            PrepareImage();

            return return_value;
        }

        /// <summary>
        /// Sets the minimum zoom factor of the view for the given resolution.
        /// </summary>
        /// <param name="res_x"> Resolution.X </param>
        /// <param name="res_y"> Resolution.Y </param>
        private void SetMinimumZoomFactor(int res_x, int res_y, ui_image_view view)
        {
            // Picks the view's minimum zoom as a power-of-two fraction of 100 percent: the
            // smallest such fraction that is still at least max(100/res_x, 100/res_y). It then
            // sets the zoom buttons with the same rule as the zoom routines.
            double zoom_factor, tmp_zoom_factor;

            // For 1280 x 1024 the threshold is 100/1024 = 0.09765625. Halving from 100 reaches
            // 0.09765625, which still passes the test, then 0.048828125, which ends the loop, so
            // the minimum is 0.09765625.
            tmp_zoom_factor = Math.Max(100.0 / res_x, 100.0 / res_y);

            zoom_factor = 100.0;
            do
            {
                zoom_factor = zoom_factor * 0.5;
            }
            while (zoom_factor >= tmp_zoom_factor);

            // The loop stops one halving below the threshold, so doubling gives the last value
            // that met it. Any threshold above 50 leaves the minimum at 100.
            view.ZoomFactorMin(zoom_factor * 2.0);

            if (view.ZoomFactor() < view.ZoomFactorMax())
            {
                m_rbtnFootageZoomIn.Enabled = true;
            }
            else
            {
                m_rbtnFootageZoomIn.Enabled = false;
            }

            if (view.ZoomFactor() > view.ZoomFactorMin())
            {
                m_rbtnFootageZoomOut.Enabled = true;
            }
            else
            {
                m_rbtnFootageZoomOut.Enabled = false;
            }
        }
        #endregion

        #region Processing___INTERFACE

        /// <summary>
        /// Showing first image.
        /// </summary>
        public void SkipToBegin()
        {
            // Jumps to the in marker, not to frame 0.
            if(m_uiImageView != null)
            {
                m_sequence_current_image = m_sequence_set_in;
                ShowImage(m_sequence_current_image);
            }
        }

        /// <summary>
        /// Showing last image.
        /// </summary>
        public void SkipToEnd()
        {
            if(m_uiImageView != null)
            {
                m_sequence_current_image = m_sequence_set_out;
                ShowImage(m_sequence_current_image);
            }
        }

        /// <summary>
        /// Showing image after image selected.
        /// </summary>
        public void NextImage()
        {
            // Steps forward inside the in/out range and wraps to the in marker after the out
            // marker: with in 10 and out 20, image 20 goes to 10.
            if(m_uiImageView !=null)
            {
                ulong image_number = m_sequence_set_out;
                ulong sequence_current_image = m_sequence_current_image;

                if (sequence_current_image < image_number)
                {
                    m_sequence_current_image = sequence_current_image + 1;
                }
                else
                {
                    m_sequence_current_image = m_sequence_set_in;
                }
                ShowImage(m_sequence_current_image);
            }
        }

        /// <summary>
        /// Showing image before image selected.
        /// </summary>
        public void PrevImage()
        {
            // Steps back inside the range and wraps to the out marker from the in marker.
            if(m_uiImageView != null)
            {
                ulong image_number = m_sequence_set_in;
                ulong current_image = m_sequence_current_image;

                if(current_image > image_number)
                {
                    m_sequence_current_image = current_image - 1;
                }
                else
                {
                    m_sequence_current_image = m_sequence_set_out;
                }
                ShowImage(m_sequence_current_image);
            }
        }

        /// <summary>
        /// Showing footage started from the current frame.
        /// </summary>
        public void Play()
        {
            // Disables every navigation button except Stop, resets both playback flags, captures
            // the speed and the start tick, and then starts the worker. RunWorkerAsync throws
            // while the worker is still busy, and the disabled Play and Reverse buttons keep the
            // user from calling it then.
            if (m_uiImageView != null)
            {
                m_rbtnFootagePlay.Enabled = false;
                m_rbtnFootageReverse.Enabled = false;
                m_rbtnFootageStop.Enabled = true;
                m_rbtnFootageNextImage.Enabled = false;
                m_rbtnFootagePrevImage.Enabled = false;
                m_rbtnFootageSkipToBegin.Enabled = false;
                m_rbtnFootageSkipToEnd.Enabled = false;

                m_playback_stop = false;
                m_playback_is_stopped = false;
                m_playback_speed = System.Convert.ToDouble(m_reditFootageSpeed.EditValue);
                m_playback_reverse = false;
                // The start tick is the base for the first frame-rate measurement in the worker
                // loop.
                m_start_read_image_tick = Environment.TickCount;

                m_threadFootage.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Playing of the footage started from the current frame to the first.
        /// </summary>
        public void PlayReverse()
        {
            // Same setup as Play with the reverse flag set; the worker reads the flags only after
            // RunWorkerAsync, so their order here does not matter.
            if (m_uiImageView != null)
            {
                m_rbtnFootagePlay.Enabled = false;
                m_rbtnFootageReverse.Enabled = false;
                m_rbtnFootageStop.Enabled = true;
                m_rbtnFootageNextImage.Enabled = false;
                m_rbtnFootagePrevImage.Enabled = false;
                m_rbtnFootageSkipToBegin.Enabled = false;
                m_rbtnFootageSkipToEnd.Enabled = false;
                m_playback_speed = System.Convert.ToDouble(m_reditFootageSpeed.EditValue);
                m_playback_reverse = true;
                m_playback_stop = false;
                m_playback_is_stopped = false;
                m_start_read_image_tick = Environment.TickCount;
                m_threadFootage.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Returns flag.
        /// </summary>
        /// <returns>Play back running TRUE/FALSE</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool PlayBackIsRunning()
        {
            // True from Play or PlayReverse until RunWorkerCompleted.
            return m_playback_is_stopped ? false : true;
        }

        /// <summary>
        /// Stopping footage.
        /// </summary>
        /// <param name="wait">true: wait until playback has stopped; false: return immediately</param>
        unsafe public void Stop([MarshalAs(UnmanagedType.U1)]bool wait)
        {
            // Restores the navigation buttons and requests a stop. With wait set it polls every 5
            // ms with no time limit until RunWorkerCompleted has set m_playback_is_stopped; the
            // Stop button passes false.
            if (m_uiImageView != null)
            {
                m_rbtnFootagePlay.Enabled = true;
                m_rbtnFootageReverse.Enabled = true;
                m_rbtnFootageStop.Enabled = false;
                
                m_rbtnFootageNextImage.Enabled = true;
                m_rbtnFootagePrevImage.Enabled = true;
                m_rbtnFootageSkipToBegin.Enabled = true;
                m_rbtnFootageSkipToEnd.Enabled = true;

                m_playback_stop = true;

                if (wait && m_playback_is_stopped == false)
                {
                    do
                    {
                        Delay(5);
                    } while (m_playback_is_stopped == false);
                        
                }
            }
        }

        #endregion

        #region Thread___LOCK_UNLOCK
        #region Thread___SETTER

        /// <summary>
        /// Changes the status bar text from a background thread.
        /// <param name="text">The new information text.</param>
        /// </summary>
        private void SetStatusBarMessage(String text)
        {
            // Calls from another thread are sent to the UI thread with Invoke and block until the
            // label is set.
            if (this.InvokeRequired)
            {
                SetStatusBarMessageDelegate method = new SetStatusBarMessageDelegate(SetStatusBarMessage);

                object[] arguments = new object[] { text };

                this.Invoke(method, arguments);
            }
            else
            {
                m_toolStripStatusInformation.Text = text;
            }
        }

        /// <summary>
        /// Changes the status bar text from a background thread.
        /// <param name="text">The new information text.</param>
        /// </summary>
        private void SetStatusPixelInformation(String text)
        {
            // Writes the same status label as SetStatusBarMessage.
            if (this.InvokeRequired)
            {
                SetStatusPixelInformationDelegate method = new SetStatusPixelInformationDelegate(SetStatusPixelInformation);

                object[] arguments = new object[] { text };

                this.Invoke(method, arguments);
            }
            else
            {
                m_toolStripStatusInformation.Text = text;
            }
        }

        /// <summary>
        /// Changes the status bar zoom factor from a background thread.
        /// <param name="zoomfactor_in_percent">The new zoom factor.</param>
        /// </summary>
        private void SetStatusZoom(double zoomfactor_in_percent)
        {
            // Uses the invariant culture, so 12.5 always shows as "12.5%" whatever the locale.
            if (this.InvokeRequired)
            {
                SetStatusZoomDelegate method = new SetStatusZoomDelegate(SetStatusZoom);

                object[] arguments = new object[] { zoomfactor_in_percent };

                this.Invoke(method, arguments);
            }
            else
            {
                double value = zoomfactor_in_percent;
                m_toolStripStatusZoom.Text = value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "%";
            }
        }

        /// <summary>
        /// Changes the status bar rotation from a background thread.
        /// <param name="rotation_in_degree">The new rotation angle.</param>
        /// </summary>
        private void SetStatusRotation(double rotation_in_degree)
        {
            // Same thread handling; 90 shows as "90°".
            if (this.InvokeRequired)
            {

                SetStatusRotationDelegate method = new SetStatusRotationDelegate(SetStatusRotation);

                object[] arguments = new object[] { rotation_in_degree };

                this.Invoke(method, arguments);
            }
            else
            {
                double value = rotation_in_degree;
                m_toolStripStatusRotation.Text = value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "°";
            }
        }
        #endregion

        #region Delegates

        /// <summary>
        /// Delegate types used to call the status setters again through Invoke.
        /// </summary>
        private delegate void SetStatusBarMessageDelegate(String text);
        private delegate void SetStatusPixelInformationDelegate(String text);
        private delegate void SetStatusZoomDelegate(double value);
        private delegate void SetStatusRotationDelegate(double value);
        #endregion
        #endregion
        #endregion
        #endregion

        #region Callback
        #region Processing___INVISIBLE
        /// <summary>
        /// Changing the zoom factor by mouse.
        /// </summary>
        /// <param name="sender">Image overview panel control.</param>
        private void OnMouseWheelZoomIn(object sender)
        {
            // Mouse-wheel zoom clears the Fit toggle so a later resize does not refit.
            m_rbtnFootageZoomFit.Down = false;
            ZoomIn();
        }

        /// <summary>
        /// Fits the image without pressing the Fit toggle, so resizing does not keep refitting.
        /// </summary>
        private void OnMiddleMouseButtonZoomFit(object sender)
        {
            ZoomFit();
        }

        /// <summary>
        /// Creating a pop-up menu.
        /// </summary>
        /// <param name="sender">Image overview panel control.</param>
        private void OnRightMouseButtonClick(object sender)
        {
            // Opens the radial menu at the cursor's screen position.
            Point mouse_position = Control.MousePosition;
            m_radialMenu.ShowPopup(mouse_position, true);
        }

        /// <summary>
        /// Changing the zoom factor by mouse.
        /// </summary>
        /// <param name="sender">Image overview panel control.</param>
        private void OnMouseWheelZoomOut(object sender)
        {
            m_rbtnFootageZoomFit.Down = false;
            ZoomOut();
        }

        /// <summary>
        /// Changes the status bar text.
        /// </summary>
        /// <param name="sender">Image overview panel control.</param>
        /// <param name="text">New status text.</param>
        private void OnSetStatusText(object sender, String text)
        {
            SetStatusPixelInformation(text);
        }

        /// <summary>
        /// Receives a 1-based image number from the view. After a stop request the frame is read
        /// and shown here at once; while playback runs it is handed to the worker, which jumps
        /// there on its next iteration.
        /// </summary>
        unsafe private void OnSelectImage(object sender, uint image_no)
        {
            if (m_playback_stop)
            {
                ulong time = 0;
                m_uiImageView.LockImageCreation();
                m_sequence_current_image = image_no - 1;
               
                // The timestamp goes into a local, so m_time_marker keeps its last value.
                m_drive.GetFrame(m_sequence_current_image, ref time, global::Module1.GetRawData(m_image));
                PrepareImage();
                using (TimeMarker time_marker = new TimeMarker(m_timestamp_reference))
                {
                    m_uiImageView.Image(m_image, (long)m_sequence_current_image, time_marker.TimeToString(time));
                    m_uiImageView.UnlockImageCreation();
                }
            }
            else
            {
                // The worker reads and clears m_manual_selected on its next frame, and image 5
                // from the view becomes index 4.
                m_manual_selected = true;
                m_manual_selected_image = image_no - 1;
            }
        }

        /// <summary>
        /// Ready for getting next image.
        /// </summary>
        private void OnImageIsShown(object sender)
        {
            // The view calls this when it has displayed a frame; the worker reads the next one
            // only after that.
            m_imageIsShown = true;
        }
        #endregion

        #region UI
        /// <summary>
        /// Mirroring the image horizontally.
        /// </summary>
        private void m_rbtnImageMirrorHorizontal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Uses the toggle's Down state after the click.
            MirrorHorizontal(m_rbtnImageMirrorHorizontal.Down);
        }

        private void m_rbtnImageMirrorVertical_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MirrorVertical(m_rbtnImageMirrorVertical.Down);
        }

        /// <summary>
        /// Setting marker for the first selected image.
        /// </summary>
        /// <param name="sender">ui_image_overview object</param>
        /// <param name="image_no">selected image file number</param>
        private void OnSetInChanged(object sender, uint image_no)
        {
            // The view reports 1-based numbers, so 1 is subtracted before the clamp; 0 wraps to
            // uint.MaxValue in unchecked arithmetic and is then clamped to the last image.
            SetMarkerSetIn(image_no - 1);
        }

        /// <summary>
        /// Setting of marker for the last image.
        /// </summary>
        /// <param name="sender">ui_image_overview object</param>
        /// <param name="image_no">selected image file number</param>
        private void OnSetOutChanged(object sender, uint image_no)
        {
            SetMarkerSetOut(image_no - 1);
        }
        #endregion

        #region Event_Initialization
        private void OnInitializationDone(object sender)
        {
            // Ends the disabled state that InitializeControls started.
            m_ribbonFootage.Enabled = true;
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Processing___UI
        private void m_rbtnImageRotateRight_0_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Rotate(0);
        }

        /// <summary>
        /// Releasing a pressed angle button rotates back to 0.
        /// </summary>
        private void m_rbtnImageRotateRight_90_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnImageRotateRight_90.Down)
            {
                Rotate(90);
            }
            else
            {
                Rotate(0);
            }
        }

        /// <summary>
        /// Setting image rotation by 180.
        /// </summary>
        private void m_rbtnImageRotateRight_180_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnImageRotateRight_180.Down)
            {
                Rotate(180);
            }
            else
            {
                Rotate(0);
            }
        }

        private void m_rbtnImageRotateRight_270_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnImageRotateRight_270.Down)
            {
                Rotate(270);
            }
            else
            {
                Rotate(0);
            }
        }

        private void m_rbtnImageRotateLeft_0_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Rotate(0);
        }

        private void m_rbtnImageRotateLeft_90_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Left rotations are stored as the equivalent right angle: 90 to the left is 270, and
            // 270 to the left is 90.
            if (m_rbtnImageRotateLeft_90.Down)
            {
                Rotate(270);
            }
            else
            {
                Rotate(0);
            }
        }

        private void m_rbtnImageRotateLeft_180_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnImageRotateLeft_180.Down)
            {
                Rotate(180);
            }
            else
            {
                Rotate(0);
            }
        }

        private void m_rbtnImageRotateLeft_270_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnImageRotateLeft_270.Down)
            {
                Rotate(90);
            }
            else
            {
                Rotate(0);
            }
        }
        #endregion

        #region Processing___Image___UI
        /// <summary>
        /// Handling of processing button.
        /// </summary>
        private void m_rbtnImageProcessing_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Releasing the toggle hides only the panel; the processing view itself stays as it
            // is.
            if (m_rbtnImageProcessing.Down)
            {
                m_dockPanelLeft.Show();
                m_uiImageProcessing.Show();
            }
            else
            {
                m_dockPanelLeft.Hide();
            }
        }

        /// <summary>
        /// Each parameter handler writes into the shared parameter object, redraws the view and
        /// restarts the thumbnail timer. Changes made before a view exists are dropped.
        /// </summary>
        private void OnBrightnessChanged(object sender, int value)
        {
            if (m_uiImageView != null)
            {
                m_processing_parameter.Brightness(value);
                m_uiImageView.Actualize();
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        private void OnBrightnessRedChanged(object sender, double value)
        {
            if (m_uiImageView != null)
            {
                m_processing_parameter.BrightnessRed(value);
                m_uiImageView.Actualize();
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        private void OnBrightnessGreenChanged(object sender, double value)
        {
            if (m_uiImageView != null)
            {
                m_processing_parameter.BrightnessGreen(value);
                m_uiImageView.Actualize();
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        private void OnBrightnessBlueChanged(object sender, double value)
        {
            if (m_uiImageView != null)
            {
                m_processing_parameter.BrightnessBlue(value);
                m_uiImageView.Actualize();
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        private void OnHUEChanged(object sender, int value)
        {
            if (m_uiImageView != null)
            {
                m_processing_parameter.Hue(value);
                m_uiImageView.Actualize();
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        private void OnSaturationChanged(object sender, int value)
        {
            if (m_uiImageView != null)
            {
                m_processing_parameter.Saturation(value);
                m_uiImageView.Actualize();
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        private void OnGammaChanged(object sender, double value)
        {
            if (m_uiImageView != null)
            {
                m_processing_parameter.Gamma(value);
                m_uiImageView.Actualize();
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        private void OnContrastChanged(object sender, int value)
        {
            if (m_uiImageView != null)
            {
                m_processing_parameter.Contrast(value);
                m_uiImageView.Actualize();
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        private void OnFalseColorChanged(object sender, int value)
        {
            if (m_uiImageView != null)
            {
                m_processing_parameter.FalseColor(value);
                m_uiImageView.Actualize();
                m_timerThumbnailsRefresh.Stop();
                m_timerThumbnailsRefresh.Start();
            }
        }

        private void OnEdgeDetectionChanged(object sender, [MarshalAs(UnmanagedType.U1)] bool activate, double threshold_min, [MarshalAs(UnmanagedType.U1)] bool l2_gradient)
        {
            // Unlike the other handlers there is no view check here; the threshold is truncated to
            // int, so 12.7 becomes 12.
            m_processing_parameter.EdgeDetectionActive(activate);
            m_processing_parameter.EdgeDetectionLowerThreshold((int)threshold_min);
            m_processing_parameter.EdgeDetectionL2Gradient(l2_gradient);
            m_uiImageView.Actualize();
            m_timerThumbnailsRefresh.Stop();
            m_timerThumbnailsRefresh.Start();

        }
        #endregion

        #region Threads
        #region ThreadImage
        /// <summary>
        /// Playback loop. Each time the view has shown a frame, it picks the next fractional
        /// position, reads and shows that frame, and measures how long the step took to size the
        /// next one. Playback then keeps pace with real time at the chosen speed. It ends on a stop
        /// request or a read failure.
        /// </summary>
        unsafe private void m_threadFootage_DoWork(object sender, DoWorkEventArgs e)
        {
            // Both flags are reset in Play and PlayReverse before the worker starts, so a stop
            // request made before this runs is kept.
            
            m_imageIsShown = true;
            // The position is a double so that speeds below one frame per step can accumulate
            // across iterations.
            double image_no = (double)m_sequence_current_image;

            do 
            {
                // The m_imageIsShown handshake with OnImageIsShown paces the loop at the view's
                // display rate.
                if (m_imageIsShown)
                {
                    if (m_manual_selected)
                    {
                        image_no = (double)m_manual_selected_image;
                        m_manual_selected = false;
                    }
                    else
                    {
                        if (m_playback_reverse)
                        {
                            // Moving backward, the position wraps to the out marker when it drops
                            // below the in marker, and it is rounded up to a frame.
                            image_no = image_no - m_image_no_increment;

                            if(image_no < m_sequence_set_in)
                            {
                                image_no = m_sequence_set_out;
                            }
                            m_sequence_current_image = (ulong)Math.Ceiling(image_no);
                        }
                        else
                        {
                            // Moving forward, the position wraps to the in marker after the out
                            // marker, and it is rounded down. At 0.25 frames per step, frame 10 is
                            // shown four times before 11.
                            image_no = m_image_no_increment + image_no;
                            if(image_no > m_sequence_set_out)
                            {
                                image_no = m_sequence_set_in;
                            }
                            m_sequence_current_image = (ulong)Math.Floor(image_no);
                        }
                    }

                    // The flag is cleared before the read so that the next step waits for this
                    // frame to be shown.
                    m_imageIsShown = false;
                    m_uiImageView.LockImageCreation();
                    if (ReadImage())
                    {
                        // For a fractional position the time marker moves on by the timestamp
                        // difference times the speed.
                        if (image_no - Math.Floor(image_no) > 0)
                        {
                            m_time_marker = ((ulong)(m_timestamp_difference / (1.0 / m_playback_speed))) + m_time_marker;
                        }

                        using (TimeMarker time_marker = new TimeMarker(m_timestamp_reference))
                        {
                            m_uiImageView.Image(m_image, (long)m_sequence_current_image, time_marker.TimeToString(m_time_marker));
                            m_uiImageView.UnlockImageCreation();

                            if (m_show_histogram)
                            {
                                m_uiHistogram.ShowHistogram(m_image);
                            }
                            int tick1 = Environment.TickCount;
                            m_stop_read_image_tick = tick1;

                            // When no tick has passed since the last step, the loop spins until
                            // TickCount changes; a zero difference would make the increment below
                            // 0 and stop playback.
                            if (tick1 == m_start_read_image_tick)
                            {
                                do
                                {
                                    int tick2 = Environment.TickCount;
                                    m_stop_read_image_tick = tick2;
                                }
                                while (m_stop_read_image_tick == m_start_read_image_tick);
                            }
                            int stop_read_image_tick = m_stop_read_image_tick;
                            // tick_differenz is the number of steps per second at the measured
                            // duration: 20 ms gives 50.
                            double tick_differenz = 1000.0d / (stop_read_image_tick - m_start_read_image_tick);
                            // Frames per step = fps / steps per second * speed: 1000 fps, 20 ms
                            // and speed 1 give 20, so 19 frames are skipped; at speed 0.01 it
                            // becomes 0.2. Play does not reset this value, so the first step of a
                            // run uses the increment left from the last one.
                            m_image_no_increment = m_current_sequence_header.fps / tick_differenz * m_playback_speed;
                            m_start_read_image_tick = stop_read_image_tick;
                        }
                    }
                    else
                    {
                        // A failed read ends playback; RunWorkerCompleted then sets
                        // m_playback_is_stopped.
                        m_playback_stop = true;
                    }
                }
                // Short sleep between polls of the handshake flag.
                Delay(1);  
            }
            while (!m_playback_stop);
        }
        #endregion
        #endregion

        #region ThreadSaveSequences
        private void OnCancelSaveSequence(object sender)
        {
            // Both save loops check this flag between frames and between sequences.
            m_cancel_save_sequence = true;
        }
        #endregion

        #region ThreadDispose
        private void m_threadFootage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This is the only place the stopped flag becomes true, and every wait loop in the
            // form waits for it.
            m_playback_is_stopped = true;
        }

        private void m_timerThumbnailsRefresh_Tick(object sender, EventArgs e)
        {
            // The timer stops itself, so each restart produces one thumbnail refresh.
            m_timerThumbnailsRefresh.Stop();
            if (m_uiImageView != null)
            {
                m_uiImageView.ActualizeThumbnails();
            }
        }
        #endregion

        #region ThreadExportVideo
        private void OnCancelExportSequence(object sender)
        {
            m_cancel_export = true;
        }
        #endregion
        #endregion

        #region Analysis___UI
        /// <summary>
        /// The flag is set before the panels are shown, so the worker starts feeding the histogram
        /// at once. The current image is shown right away when one exists, and the view is
        /// refreshed either way.
        /// </summary>
        unsafe private void m_rbtnHistogram_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (m_rbtnHistogram.Down)
            {
                m_show_histogram = true;
                ShowPanelRight(true);
                ShowPanelHistogram(true);
                if (m_show_histogram)
                {
                    if (m_image != null)
                    {
                        m_uiHistogram.ShowHistogram(m_image);
                    }                    
                }
            }
            else
            {
                m_show_histogram = false;
                ShowPanelHistogram(false);
                ShowPanelRight(false);
            }
            if (m_uiImageView != null)
            {
                m_uiImageView.Refresh();
            }
        }
        #endregion

        #region Sequences___UI
        /// <summary>
        /// SelectSequence with double click
        /// </summary>
        private void m_lbSequences_DoubleClick(object sender, EventArgs e)
        {
            // The form is disabled while the sequence is selected, and the value passed is the
            // item's 0-based sequence number.
            ListBox lb = (ListBox)sender;
            if (lb.SelectedIndex > -1)
            {
                Velsalor.DotNet.WinForm.ListViewItem lvi = (Velsalor.DotNet.WinForm.ListViewItem)lb.SelectedItem;
                if (lvi != null)
                {
                    this.Enabled = false;
                    Delay(100);
                    Cursor = Cursors.WaitCursor;                   
                    SelectSequence(lvi.Value());
                    Cursor = Cursors.Default;
                    this.Enabled = true;
                }
            }
        }
        #endregion

        #region Footage___UI
        /// <summary>
        /// Button click at footage set in
        /// </summary>
        private void m_rbtnExternalSSDSetIn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetMarkerSetIn();
        }

        /// <summary>
        /// Buttonclick at footage set out
        /// </summary>
        private void m_rbtnExternalSSDSetOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetMarkerSetOut();
        }

        unsafe private void m_rbtnExternalSSDSaveToProject_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Without an open project, subscribers are asked to save or open one; nothing is saved
            // when none is open afterwards.
            if (Camsystem.IsProjectOpen(m_camSystem)==false)
            {
                raise_ProjectSaveEvent(this);
            }
            if (Camsystem.IsProjectOpen(m_camSystem))
            {
                FootageSave();
            }
        }
        #endregion

        #region Correction___UI
        private void m_rbtnCorrectionFPNEnable_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The caption follows the new Down state, and the current frame is redrawn only while
            // playback is stopped; a running worker picks up the new m_correct_fpn on its next
            // read.
            SetCaptionButtonFPNEnable();
            m_correct_fpn = m_rbtnCorrectionFPNEnable.Down;
            if (m_playback_is_stopped)
            {
                ShowImage(m_sequence_current_image);
            }
        }
        #endregion

        #region Image___UI
        private void m_rmenuImageRotateRight_ItemDoubleClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Double-clicking a rotate menu steps 90 degrees from the view's current angle.
            Rotate(GetRotationAngle() + 90);
        }

        private void m_rmenuImageRotateLeft_ItemDoubleClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Rotate(GetRotationAngle() - 90);
        }
        #endregion

        #region Processing___UI
        private void ui_external_ssd_Resize(object sender, EventArgs e)
        {
            // Refits on every resize while the Fit toggle is down; the zoom buttons clear it.
            if (m_rbtnFootageZoomFit.Down)
            {
                ZoomFit();
            }
        }
        #endregion

        #region Sequences___UI
        private void m_tsbtnSSDSequenceDelete_Click(object sender, EventArgs e)
        {
            // The toolbar and context menu entries call the same routines.
            DeleteSequence();
        }

        private void m_cbtnSSDSequenceDelete_Click(object sender, EventArgs e)
        {
            DeleteSequence();
        }

        private void m_tsbtnSSDSequenceEdit_Click(object sender, EventArgs e)
        {
            EditDescription();
        }

        private void m_cbtnSSDSequenceEdit_Click(object sender, EventArgs e)
        {
            EditDescription();
        }

        unsafe private void m_cbtnSSDSaveSequences_Click(object sender, EventArgs e)
        {
            if (Camsystem.IsProjectOpen(m_camSystem)==false)
            {
                raise_ProjectSaveEvent(this);
            }
            if(Camsystem.IsProjectOpen(m_camSystem))
            {
                FootagesSave();
            }
            
        }

        private void m_lbSequences_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of selection enables or disables the actions again.
            UpdateControls();
        }

        unsafe private void m_tsbtnSSDSequencesSaveToProject_Click(object sender, EventArgs e)
        {
            if (Camsystem.IsProjectOpen(m_camSystem)==false)
            {
                raise_ProjectSaveEvent(this);
            }
            if (Camsystem.IsProjectOpen(m_camSystem))
            {
                FootagesSave();
            }
        }

        private void m_tsbtnSSDSequencesExportAVI_Click(object sender, EventArgs e)
        {
            // Toolbar and context menu both pass the current selection to the same export routine.
            System.Windows.Forms.ListBox.SelectedObjectCollection items_selected = m_lbSequences.SelectedItems;
            if (items_selected != null)
            {
                ExportSequencesToAVI(items_selected);
            }
        }

        private void m_cbtnSSDExportToAVI_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ListBox.SelectedObjectCollection items_selected = m_lbSequences.SelectedItems;
            if (items_selected != null)
            {
                ExportSequencesToAVI(items_selected);
            }
        }
        #endregion
        #endregion

    }
}
