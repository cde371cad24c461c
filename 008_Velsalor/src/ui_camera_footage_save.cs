using System;
using System.Windows.Forms;
using Velsalor.Resource;

namespace Velsalor
{
    /// <summary>
    /// Asks for the title and description of a footage saved to the project, from the camera or
    /// from an SSD drive. The title names the footage and its files, so it must not be empty and
    /// must be a valid folder and file name; OK stays disabled until it is. For several sequences
    /// saved at once the title is a prefix: the footages are named title_0, title_1 …
    /// </summary>
    public partial class ui_camera_footage_save : Form
    {
        private readonly bool m_several_sequences;

        public ui_camera_footage_save(bool several_sequences)
        {
            m_several_sequences = several_sequences;
            bool initCompleted = false;
            try
            {
                InitializeComponent();
                InitializeControls();
                initCompleted = true;
            }
            finally
            {
                // A half-built form is disposed so its controls are released.
                if (!initCompleted)
                {
                    Dispose();
                }
            }
        }

        #region Methods
        public string GetTitle()
        {
            return m_tbTitle.Text.Trim();
        }

        public void SetTitle(string title)
        {
            m_tbTitle.Text = title == null ? "" : title;
        }

        public string GetDescription()
        {
            return m_tbDescription.Text;
        }

        public void SetDescription(string description)
        {
            m_tbDescription.Text = description == null ? "" : description;
        }

        private void InitializeControls()
        {
            if (m_several_sequences)
            {
                Text = Localization.GetString("RSTR_UI_CAMERA_FOOTAGE_SAVE_TITLE_SEQUENCES", "Save sequences to project");
                m_lbTitle.Text = Localization.GetString("RSTR_UI_CAMERA_FOOTAGE_SAVE_TITLE_PREFIX", "Title prefix") + ":";
                m_lbHint.Text = Localization.GetString("RSTR_UI_CAMERA_FOOTAGE_SAVE_HINT_SEQUENCES", "The footages are named <title>_0, <title>_1, …");
            }
            else
            {
                Text = Localization.GetString("RSTR_UI_CAMERA_FOOTAGE_SAVE_TITLE_FOOTAGE", "Save footage to project");
                m_lbTitle.Text = Localization.GetString("RSTR_UI_CAMERA_FOOTAGE_SAVE_TITLE", "Title") + ":";
                m_lbHint.Text = "";
            }
            m_lbDescription.Text = Localization.GetString("RSTR_UI_CAMERA_FOOTAGE_SAVE_DESCRIPTION", "Description") + ":";
            m_btnOk.Text = Localization.GetString("RSTR_BUTTON_OK", "OK");
            m_btnCancel.Text = Localization.GetString("RSTR_BUTTON_CANCEL", "Cancel");
            UpdateControls();
        }

        /// <summary>
        /// OK is enabled only for a title that is not empty and holds no character a file name
        /// cannot hold.
        /// </summary>
        private void UpdateControls()
        {
            string title = GetTitle();
            m_btnOk.Enabled = title.Length > 0 && VelsalorHelper.CheckDirectoryName(title);
        }
        #endregion

        #region Callback
        private void m_tbTitle_TextChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
    }
}
