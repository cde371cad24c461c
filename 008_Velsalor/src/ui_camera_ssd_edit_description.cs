using System;
using System.Windows.Forms;
using Velsalor.Resource;

namespace Velsalor
{
    /// <summary>
    /// Edits the description of a sequence on an SSD drive: the caller sets the text it has, and
    /// after OK reads the edited text back.
    /// </summary>
    public partial class ui_camera_ssd_edit_description : Form
    {
        public ui_camera_ssd_edit_description()
        {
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
        public string Description()
        {
            return m_tbDescription.Text;
        }

        public void Description(string description)
        {
            m_tbDescription.Text = description == null ? "" : description;
        }

        private void InitializeControls()
        {
            Text = Localization.GetString("RSTR_UI_CAMERA_SSD_EDIT_DESCRIPTION_TITLE", "Edit description");
            m_lbDescription.Text = Localization.GetString("RSTR_UI_CAMERA_SSD_EDIT_DESCRIPTION_DESCRIPTION", "Description") + ":";
            m_btnOk.Text = Localization.GetString("RSTR_BUTTON_OK", "OK");
            m_btnCancel.Text = Localization.GetString("RSTR_BUTTON_CANCEL", "Cancel");
        }
        #endregion

        #region Callback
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
