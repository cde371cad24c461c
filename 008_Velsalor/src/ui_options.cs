/*
 * Runs an options dialog that copies application settings from the configuration singleton into
 * private fields and controls, lets the user edit them, and writes them back only when OK is
 * pressed after a change. The constructor fills the lists, loads the values, then pushes each
 * value into its control while m_changedBySoftware is set. That way the change handlers ignore
 * these programmatic updates; otherwise the handlers copy control state into the fields and raise
 * m_optionsChanged. SaveOptions writes the fields and some control contents back to the
 * configuration. The Cancel button closes the form without calling SaveOptions.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using ConfigurationApplication = Velsalor.Configuration.Application;
using ListViewItem = Velsalor.DotNet.WinForm.ListViewItem;
using System.IO;
using Velsalor.Resource;
using Velsalor.Imaging;
using Velsalor.DotNet.WinForm;
using DevExpress.XtraEditors;
using Velsalor.Application;

namespace Velsalor
{
    /// <summary>
    /// Ein <see cref="ui_options"/>-Formular stellt Benutzer-Interface-Optionen dar.
    /// </summary>
    public partial class ui_options : Form
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ui_options"/>-Klasse. 
        /// </summary>
        /// <param name="logger">Der Logging-Client.</param>
        public ui_options(Velsalor.Application.Logging logger)
        {
            // All three flags start false: nothing has changed yet, no restart notice is due, and
            // the handlers are not muted.
            m_optionsChanged = false;
            m_show_restart_hint = false;
            m_changedBySoftware = false;

            m_logger = logger;

            // Stays false unless every setup step below returns, so the finally block can tell a
            // failed construction from a completed one.
            Boolean c_isInitialized = false;
            try
            {
                InitializeComponent();
                InitializeControls();

                // The image format list must be filled before LoadOptions, which selects the
                // stored format by searching these items by value.
                FillListViewImageFormat();

                // LoadOptions must come before the Set and Select steps. It fills the fields they
                // read and inserts the two camera series entries that SetSearchForCameraTypes
                // addresses by index 0 and 1.
                LoadOptions();
                // Runs after LoadOptions because it selects the item that matches the
                // m_currentLanguage loaded there.
                FillComboBoxLanguage();
                SelectStartModeProject();
                SetShowCameraSelection();
                SetShowCameraFirmwareUpdateInformation();
                SetSearchForCameraTypes();
                
                c_isInitialized = true;
            }
            finally
            {
                if(c_isInitialized == false)
                {
                    // If a step threw, the form's resources are released here and the exception
                    // still propagates, so the caller never receives the instance.
                    base.Dispose(true);
                }
            }
        }
        
        private void FillComboBoxLanguage()
        {
            // Only one language entry is offered. The combo box is sorted, so an item's index need
            // not match insertion order, and the loop below therefore finds the current language
            // by value.
            m_cbGeneralLanguage.Items.Add(new ComboBoxItem("English", (int)Velsalor.Resource.Language.eEnglish));
            for (int index = 0; index < m_cbGeneralLanguage.Items.Count; ++index)
            {
                if (((ComboBoxItem)m_cbGeneralLanguage.Items[index]).Value() == (int)m_currentLanguage)
                {
                    // Muted so the handler does not count loading the stored language as a user
                    // change. If no item matches, nothing is selected.
                    m_changedBySoftware = true;
                    m_cbGeneralLanguage.SelectedIndex = index;
                    m_changedBySoftware = false;

                    break;
                }
            }
        }

        private void FillListViewImageFormat()
        {
            // Each entry pairs a localized caption with the ImageFormat value stored as a long.
            // LoadOptions and SaveOptions work with that value, not with the item's position.
            m_listViewSnapshotAutoImageFormat.Items.Add(new ListViewItem(Localization.GetString("RSTR_EXPORT_IMAGE_FORMAT_BMP", "Bitmap (BMP)"), (long)ImageFormat.Bmp));
            m_listViewSnapshotAutoImageFormat.Items.Add(new ListViewItem(Localization.GetString("RSTR_EXPORT_IMAGE_FORMAT_BMP_8BIT_GREYSCALE", "Bitmap (BMP 8-Bit Greyscale)"), (long)ImageFormat.Bmp8bitGreyscale));
            m_listViewSnapshotAutoImageFormat.Items.Add(new ListViewItem(Localization.GetString("RSTR_EXPORT_IMAGE_FORMAT_PNG", "Portable Network Graphics (PNG)"), (long)ImageFormat.Png));
            m_listViewSnapshotAutoImageFormat.Items.Add(new ListViewItem(Localization.GetString("RSTR_EXPORT_IMAGE_FORMAT_GIF", "Graphics Interchange Format (GIF)"), (long)ImageFormat.Gif));
            m_listViewSnapshotAutoImageFormat.Items.Add(new ListViewItem(Localization.GetString("RSTR_EXPORT_IMAGE_FORMAT_JPG", "Joint Photographic Expert Group (JPG)"), (long)ImageFormat.Jpg));
        }

        /// <summary>
        /// Initialisiert alle Steuerelemente anhand der aktuell registrierten Sprache.
        /// </summary>
        private void InitializeControls()
        {
            // Replaces the %...% placeholder captions set in the designer. Each call gives a
            // resource key and an English text.
            this.Text                               = Localization.GetString("RSTR_EXTRA_OPTIONS", "Options");

            m_btnCancel.Text                        = Localization.GetString("RSTR_CANCEL", "Cancel");
            m_btnOk.Text                            = Localization.GetString("RSTR_OK", "Ok");

            // 
            // m_tabpageGeneral
            // 
            m_tabpageGeneral.Text                   = Localization.GetString("RSTR_GENERAL", "General");
            m_lbGeneralLanguage.Text                = Localization.GetString("RSTR_LANGUAGE", "Language");
            m_lbProjectAtStart.Text                 = Localization.GetString("RSTR_PROJECT_AT_START", "Start with project");
            m_rbProjectAtStartNo.Text               = Localization.GetString("RSTR_PROJECT_AT_START_NO", "No project");
            m_rbProjectAtStartNew.Text              = Localization.GetString("RSTR_PROJECT_AT_START_NEW", "New project");
            m_rbProjectAtStartLast.Text             = Localization.GetString("RSTR_PROJECT_AT_START_LAST", "Last project");
            m_chkShowCameraSelectionForm.Text       = Localization.GetString("RSTR_UI_SELECT_CAMERA_SHOW_CAMERA_SELECTION_AT_START", "Show camera selection at start.");
            m_chkShowCameraFirmwareUpdateInformation.Text = Localization.GetString("RSTR_UI_SHOW_CAMERA_FIRMWARE_UPDATE_INFORMATION", "Show camera firmware update information.");
            m_lbSearchForCameraTypes.Text           = Localization.GetString("RSTR_UI_SEARCH_FOR_SELECTED_CAMERA_SERIES", "Search for selected camera series");

            // 
            // m_tabpageSnapshotAuto
            // 
            m_tabpageSnapshotAuto.Text              = Localization.GetString("RSTR_UI_OPTIONS_SNAPSHOT_AUTO_TAB",                           "Snapshot (Auto)");
            
            m_gbSnapshotAutoLocation.Text           = Localization.GetString("RSTR_UI_OPTIONS_SNAPSHOT_AUTO_GROUP_LOCATION",                "Location");
            m_lbSnapshotAutoName.Text               = Localization.GetString("RSTR_UI_OPTIONS_SNAPSHOT_AUTO_GROUP_LOCATION_NAME",           "Name");
            m_lbSnapshotAutoPathCaption.Text        = Localization.GetString("RSTR_UI_OPTIONS_SNAPSHOT_AUTO_GROUP_LOCATION_PATH",           "Path");
            m_btnBrowseSnapshotAutoPath.Text        = Localization.GetString("RSTR_UI_OPTIONS_SNAPSHOT_AUTO_GROUP_LOCATION_BROWSE",         "Select");

            m_gbSnapshotAutoImageFormat.Text        = Localization.GetString("RSTR_UI_OPTIONS_SNAPSHOT_AUTO_GROUP_IMAGEFORMAT",             "Image Format");

            m_gbSnapshotAutoOptions.Text            = Localization.GetString("RSTR_UI_OPTIONS_SNAPSHOT_AUTO_GROUP_OPTIONS",                 "Options");
            // The colon is appended outside the lookup, so it is added to whatever text the key
            // returns.
            m_lbSnapshotAutoNextIncrement.Text      = Localization.GetString("RSTR_UI_OPTIONS_SNAPSHOT_AUTO_GROUP_OPTIONS_NEXT_INCREMENT",  "Next Increment") + ":";
        }

        private void LoadOptions()
        {
            // Settings go into fields first; the controls are set from these fields later. The
            // handlers update the same fields, and SaveOptions writes them back.
            m_currentLanguage = ConfigurationApplication.GetInstance().Language();
            m_startModeProject = ConfigurationApplication.GetInstance().StartModeProject();
            m_showCameraSelectionForm = ConfigurationApplication.GetInstance().ShowCameraSelectionForm();
            // The firmware update checkbox is backed by the configuration's
            // ShowVersionConflictForm setting, which SaveOptions writes back under the same name.
            m_showCameraFirmwareUpdataInformation = ConfigurationApplication.GetInstance().ShowVersionConflictForm();
            m_searchForCamerasCRSeries = ConfigurationApplication.GetInstance().SearchCamerasCRSeries();
            m_searchForCamerasSprinterSeries = ConfigurationApplication.GetInstance().SearchCamerasSprinterSeries();
            // Inserted at fixed positions: index 0 is the CR series and index 1 the Sprinter
            // series. SetSearchForCameraTypes and the ItemCheck handler use the same indices.
            m_clbSearchForCameraTypes.Items.Insert(0, Localization.GetString("RSTR_SEARCH_FOR_CAMERAS_CR_SERIES", "Camrecord Series CR"));
            m_clbSearchForCameraTypes.Items.Insert(1, Localization.GetString("RSTR_SEARCH_FOR_CAMERAS_SPRINTER_SERIES", "Camrecord Series Sprinter/Runner"));

            // Name and directory go straight into the controls with no backing field, and
            // SaveOptions reads them back from the controls.
            m_tbSnapshotAutoName.Text = ConfigurationApplication.GetInstance().SnapshotAutoName();
            m_lbSnapshotAutoPath.Text                = ConfigurationApplication.GetInstance().SnapshotAutoDirectory();

            // The stored int is cast to ImageFormat and matched against each item's value. If none
            // matches, no format is selected and SaveOptions leaves the stored format as it is.
            ImageFormat selectedImageFormat = (ImageFormat)ConfigurationApplication.GetInstance().SnapshotAutoFormat();
            for (int index = 0; index < m_listViewSnapshotAutoImageFormat.Items.Count; ++index)
            {
                if (((ListViewItem)(m_listViewSnapshotAutoImageFormat.Items[index])).Value() == (int)selectedImageFormat)
                {
                    m_listViewSnapshotAutoImageFormat.SelectedIndex = index;
                    break;
                }
            }

            // Setting Text from code raises no KeyPress, so loading does not mark the increment as
            // changed.
            m_tbSnapshotAutoNextIncrement.Text       = System.Convert.ToString(ConfigurationApplication.GetInstance().SnapshotAutoNextIncrement());
        }

        /// <summary>
        /// Wendet alle Optionsänderungen auf die Konfiguration und somit auf die Anwendung an.
        /// </summary>
        private void SaveOptions()
        {
            // Every field is written back, including ones the user did not touch, once OK has seen
            // any change.
            ConfigurationApplication.GetInstance().Language(m_currentLanguage);
            ConfigurationApplication.GetInstance().StartModeProject(m_startModeProject);
            ConfigurationApplication.GetInstance().ShowCameraSelectionForm(m_showCameraSelectionForm);
            ConfigurationApplication.GetInstance().ShowVersionConflictForm(m_showCameraFirmwareUpdataInformation);
            ConfigurationApplication.GetInstance().SearchCamerasCRSeries(m_searchForCamerasCRSeries);
            ConfigurationApplication.GetInstance().SearchCamerasSprinterSeries(m_searchForCamerasSprinterSeries);

            // An empty name falls back to "Auto", so this method never stores an empty snapshot
            // name.
            if (m_tbSnapshotAutoName.Text.Length == 0)
            {
                ConfigurationApplication.GetInstance().SnapshotAutoName("Auto");
            }
            else
            {
                ConfigurationApplication.GetInstance().SnapshotAutoName(m_tbSnapshotAutoName.Text);
            }

            ConfigurationApplication.GetInstance().SnapshotAutoDirectory(m_lbSnapshotAutoPath.Text);

            // SelectedItem is null when no format is selected; in that case the stored format
            // stays untouched.
            ListViewItem selectedImageFormat = (ListViewItem)m_listViewSnapshotAutoImageFormat.SelectedItem;
            if (selectedImageFormat != null)
            {
                ConfigurationApplication.GetInstance().SnapshotAutoFormat((int)selectedImageFormat.Value());
            }

            // An empty field stores 0. Otherwise only text that parses as Int32 is written: for
            // example "3000000000" exceeds 2147483647, TryParse fails and the old value is kept.
            if (m_tbSnapshotAutoNextIncrement.Text.Length == 0)
            {
                ConfigurationApplication.GetInstance().SnapshotAutoNextIncrement(0);
            }
            else
            {
                Int32 nextIncrement;
                if (Int32.TryParse(m_tbSnapshotAutoNextIncrement.Text, out nextIncrement))
                {
                    ConfigurationApplication.GetInstance().SnapshotAutoNextIncrement(nextIncrement);
                }
            }
        }

        /// <summary>
        /// Wählt das RadioButton-Steuerelement für den Projektstartmodus automatisch aus.
        /// </summary>
        private void SelectStartModeProject()
        {
            // Muted because setting Checked raises ProjectStartModeCheckedChanged, which would
            // otherwise flag a change.
            m_changedBySoftware = true;

            switch (m_startModeProject)
            {
                case (int)ProjectStartMode.Implicit:
                    m_rbProjectAtStartNo.Checked = true;
                    break;

                case (int)ProjectStartMode.New:
                    m_rbProjectAtStartNew.Checked = true;
                    break;

                case (int)ProjectStartMode.Last:
                    m_rbProjectAtStartLast.Checked = true;
                    break;

                // An unknown stored mode shows the No project button, but m_startModeProject keeps
                // the unknown value until the user picks a button.
                default:
                    m_rbProjectAtStartNo.Checked = true;
                    break;
            }

            m_changedBySoftware = false;
        }

        /// <summary>
        /// Wählt den Checkbox-Wert "CameraSelection".
        /// </summary>
        private void SetShowCameraSelection()
        {
            // Same muting as in SelectStartModeProject, because assigning Checked raises
            // CheckedChanged.
            m_changedBySoftware = true;

            m_chkShowCameraSelectionForm.Checked = m_showCameraSelectionForm;

            m_changedBySoftware = false;
        }

        /// <summary>
        /// Wählt den Checkbox-Wert "ShowCameraFirmwareUpdateInformation".
        /// </summary>
        private void SetShowCameraFirmwareUpdateInformation()
        {
            m_changedBySoftware = true;

            m_chkShowCameraFirmwareUpdateInformation.Checked = m_showCameraFirmwareUpdataInformation;

            m_changedBySoftware = false;
        }

        private void SetSearchForCameraTypes()
        {
            // SetItemChecked raises ItemCheck, hence the muting. Indices 0 and 1 must already
            // exist, which LoadOptions ensures by inserting them first.
            m_changedBySoftware = true;

            m_clbSearchForCameraTypes.SetItemChecked(0, m_searchForCamerasCRSeries);
            m_clbSearchForCameraTypes.SetItemChecked(1, m_searchForCamerasSprinterSeries);

            m_changedBySoftware = false;
        }

        /// <summary>
        /// Leitet die Erstellung einer "Debug"-Logging-Meldung an den Logging-Service weiter.
        /// </summary>
        /// <param name="message">Die Logging-Meldung.</param>
        private void LogMessageDebug(String message)
        {
            // A null logger silently discards the message; the other logging helpers below follow
            // the same pattern.
            if (m_logger != null)
            {
                m_logger.LogMessageDebug(message);
            }
        }

        /// <summary>
        /// Leitet die Erstellung einer "Info"-Logging-Meldung an den Logging-Service weiter.
        /// </summary>
        /// <param name="message">Die Logging-Meldung.</param>
        private void LogMessageInfo(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageInfo(message);
            }
        }

        /// <summary>
        /// Leitet die Erstellung einer "Warning"-Logging-Meldung an den Logging-Service weiter.
        /// </summary>
        /// <param name="message">Die Logging-Meldung.</param>
        private void LogMessageWarning(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageWarning(message);
            }
        }

        /// <summary>
        /// Leitet die Erstellung einer "Error"-Logging-Meldung an den Logging-Service weiter.
        /// </summary>
        /// <param name="message">Die Logging-Meldung.</param>
        private void LogMessageError(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageError(message);
            }
        }

        /// <summary>
        /// Leitet die Erstellung einer "Critical"-Logging-Meldung an den Logging-Service weiter.
        /// </summary>
        /// <param name="message">Die Logging-Meldung.</param>
        private void LogMessageCritical(String message)
        {
            if (m_logger != null)
            {
                m_logger.LogMessageCritical(message);
            }
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // If no change was recorded, SaveOptions is skipped entirely and the configuration is
            // not touched.
            if (m_optionsChanged == true)
            {
                SaveOptions();

                // Only the language handler sets this flag, so only a language change shows the
                // restart message.
                if (m_show_restart_hint == true)
                {
                    MessageBox.Show(Localization.GetString("RSTR_RESTART_TO_ACTIVATE", "Restart the software to activate the changes."), "TimeViewer");
                }
            }

            // Close runs whether or not anything was saved.
            Close();
        }

        #region GroupBox1 General

        #region GeneralLanguageComboBox

        private void m_cbGeneralLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while the constructor selects the stored language.
            if (m_changedBySoftware == false)
            {
                ComboBoxItem selectedComboBoxItem = (ComboBoxItem)m_cbGeneralLanguage.SelectedItem;
                // Value() holds the Language enum as an int, so the cast recovers the chosen
                // language.
                m_currentLanguage = (Velsalor.Resource.Language)selectedComboBoxItem.Value();
                m_optionsChanged = true;
                m_show_restart_hint = true;
            }
        }

        #endregion

        #region ProjectAtStartRadioButtons

        /// <summary>
        /// Shared by all three radio buttons. It reads which button is checked instead of using
        /// sender. When a switch raises CheckedChanged on both the old and the new button, the
        /// later call leaves the value of the button still checked.
        /// </summary>
        private void ProjectStartModeCheckedChanged(object sender, EventArgs e)
        {
            if (m_changedBySoftware == false)
            {
                if (m_rbProjectAtStartNo.Checked == true)
                {
                    m_startModeProject = (int)ProjectStartMode.Implicit;
                    m_optionsChanged = true;
                }
                else if (m_rbProjectAtStartNew.Checked == true)
                {
                    m_startModeProject = (int)ProjectStartMode.New;
                    m_optionsChanged = true;
                }
                else if (m_rbProjectAtStartLast.Checked == true)
                {
                    m_startModeProject = (int)ProjectStartMode.Last;
                    m_optionsChanged = true;
                }
            }
        }
        #endregion

        #region CameraSelection
        /// <summary>
        /// Behandelt das "CheckedChanged"-Ereignis des Checkbox-Steuerelements CheckBoxCameraSelectionForm.
        /// </summary>
        /// <param name="sender">Das sendende Objekt.</param>
        /// <param name="e">Die Ereignisparameter.</param>
        private void m_chkShowCameraSelectionForm_CheckedChanged(object sender, EventArgs e)
        {
            if (m_changedBySoftware == false)
            {
                m_showCameraSelectionForm = m_chkShowCameraSelectionForm.Checked;
                m_optionsChanged = true;
            }
        }

        /// <summary>
        /// Behandelt das Ereignis, wenn der Wert eines Checkboxeintrages geändert wird.
        /// </summary>
        /// <param name="sender">Das sendende Objekt.</param>
        /// <param name="e">Die Ereignisparameter.</param>
        private void m_clbSearchForCameraTypes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_changedBySoftware == false)
            {
                // ItemCheck fires before the item's state changes, so the new state comes from
                // e.NewValue rather than from the list.
                switch (e.Index)
                {
                    case 0:
                        bool CrValue = e.NewValue == CheckState.Checked;
                        m_searchForCamerasCRSeries = CrValue;

                        break;

                    case 1:
                        bool SprinterValue = e.NewValue == CheckState.Checked;
                        m_searchForCamerasSprinterSeries = SprinterValue;

                        break;
                }

                // Any user toggle marks the options as changed.
                m_optionsChanged = true;
            }
        }

        /// <summary>
        /// Behandelt das "CheckedChanged"-Ereignis des Checkbox-Steuerelements "Show CameraFirmwareUpdateInformation".
        /// </summary>
        /// <param name="sender">Das sendende Objekt.</param>
        /// <param name="e">Die Ereignisparameter.</param>
        private void m_chkShowCameraFirmwareUpdateInformation_CheckedChanged(object sender, EventArgs e)
        {
            if (m_changedBySoftware == false)
            {
                // Copied into the field that SaveOptions writes to ShowVersionConflictForm.
                m_showCameraFirmwareUpdataInformation = m_chkShowCameraFirmwareUpdateInformation.Checked;
                m_optionsChanged = true;
            }
        }
        #endregion

        #endregion

        #region groupBoxSnapshot
        #region groupBoxSnapshotLocation
        private void m_tbSnapshotAutoName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A typed character that VelsalorHelper.CheckDirectoryName rejects is dropped by
            // marking the key as handled.
            if (VelsalorHelper.CheckDirectoryName(e.KeyChar.ToString()) == false)
            {
                e.Handled = true;
            }

            // Set on every key press, including one just dropped, so a later OK will save.
            m_optionsChanged = true;
        }

        private void m_tbSnapshotAutoNextIncrement_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits pass, and so do control characters such as Backspace, so the field can still
            // be edited. Anything else, for example '-' or a letter, is dropped, so a negative
            // number cannot be typed.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }

             // As in the name box, any key press counts as a change.
             m_optionsChanged = true;
        }

        private void m_btnBrowseSnapshotAutoPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // The dialog opens at the path currently shown in the label.
            folderBrowserDialog.SelectedPath = m_lbSnapshotAutoPath.Text;
            // Only OK updates the label and flags a change; cancelling the dialog keeps the old
            // path.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                m_lbSnapshotAutoPath.Text = folderBrowserDialog.SelectedPath;
                m_optionsChanged = true;
            }
        }
        #endregion

        #region groupBoxSnapshotImageFormat
        private void m_listViewSnapshotAutoImageFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only records that a change happened. SaveOptions reads the selection itself when OK
            // is pressed.
            m_optionsChanged = true;
        }
        #endregion

        #endregion
    }
}
