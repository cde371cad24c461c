/*
 * A Windows Forms dialog that lists cameras whose firmware has a newer version available. Each
 * call to Add appends one row with the series, serial, current version and new version. The
 * constructor builds the controls first. It then replaces their placeholder texts with localized
 * strings and reads the "show during start" state from the application configuration. Toggling the
 * checkbox writes the setting back right away, and OK closes the dialog.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Velsalor.Resource;
using System.ComponentModel;
#endregion

namespace Velsalor
{
    public class ui_version_conflict_camera : Form
    {
        #region Class Methods
        /// <summary>
        /// The values fill the columns by position, in the order the headers were added in
        /// InitializeComponent. Nothing is checked, so adding the same camera twice gives two rows.
        /// </summary>
        public void Add(String series, String serial, String current_version, String new_version)
        {
            ListViewItem item = new ListViewItem();
            item.Text = series;
            item.SubItems.Add(serial);
            item.SubItems.Add(current_version);
            item.SubItems.Add(new_version);

            m_listCameras.Items.Add(item);
        }
        #endregion

        #region Constructor & Inits
        public ui_version_conflict_camera()
        {
            try
            {
                InitializeComponent();
                // This must run after InitializeComponent, because it assigns text to controls
                // that only exist once that call has created them.
                InitializeControls();
            }
            catch
            {
                // If either init step throws, the partly built form is disposed and the original
                // exception is rethrown to the caller.
                this.Dispose(true);
                throw;
            }
        }
        private void InitializeControls()
        {
            // These calls overwrite the %...% placeholder texts set in InitializeComponent.
            this.Text                                           = Localization.GetString("RSTR_UI_VERSION_CONFLICT_CAMERA_TITLE"                            , "Camera Version Update");
            m_lbInformation.Text                                = Localization.GetString("RSTR_UI_VERSION_CONFLICT_CAMERA_INFO"                             , "A firmware update is available for one or more camera you are using. It is recommended to update the camera firmware to use all TimeViewer features. The update procedure is described in the camera manual.");
            
            m_colSeries.Text                                    = Localization.GetString("RSTR_UI_VERSION_CONFLICT_CAMERA_SERIES"                           , "Series");
            m_colSerial.Text                                    = Localization.GetString("RSTR_UI_VERSION_CONFLICT_CAMERA_SERIAL"                           , "Serial");
            m_colCurrentVersion.Text                            = Localization.GetString("RSTR_UI_VERSION_CONFLICT_CAMERA_VERSION_CURRENT"                  , "Current Firmware Version");
            m_colNewVersion.Text                                = Localization.GetString("RSTR_UI_VERSION_CONFLICT_CAMERA_VERSION_NEW"                      , "New Firmware Version");
            m_chkShowForm.Text                                  = Localization.GetString("RSTR_UI_VERSION_CONFLICT_CAMERA_SHOW_FORM_DURING_START"           , "Show during start");
            m_btnOK.Text                                        = Localization.GetString("RSTR_OK"                                                          , "Ok");

            // The CheckedChanged handler is already attached here. Setting this to true raises it,
            // which writes the same value back to the configuration.
            m_chkShowForm.Checked                               = Configuration.Application.GetInstance().ShowVersionConflictForm();
        }
        #endregion

        #region UI
        private void InitializeComponent()
        {
            m_btnOK = new System.Windows.Forms.Button();
            m_gpMessage = new System.Windows.Forms.GroupBox();
            m_lbInformation = new System.Windows.Forms.Label();
            m_listCameras = new System.Windows.Forms.ListView();
            m_colSeries = new System.Windows.Forms.ColumnHeader();
            m_colSerial = new System.Windows.Forms.ColumnHeader();
            m_colCurrentVersion = new System.Windows.Forms.ColumnHeader();
            m_colNewVersion = new System.Windows.Forms.ColumnHeader();
            m_chkShowForm = new System.Windows.Forms.CheckBox();
            m_gpMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.Location = new System.Drawing.Point(450, 278);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 0;
            this.m_btnOK.Text = "%OK%";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_gpMessage
            // 
            this.m_gpMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gpMessage.Controls.Add(this.m_lbInformation);
            this.m_gpMessage.Location = new System.Drawing.Point(12, 12);
            this.m_gpMessage.Name = "m_gpMessage";
            this.m_gpMessage.Size = new System.Drawing.Size(513, 76);
            this.m_gpMessage.TabIndex = 1;
            this.m_gpMessage.TabStop = false;
            // 
            // m_lbInformation
            // 
            this.m_lbInformation.Location = new System.Drawing.Point(6, 16);
            this.m_lbInformation.Name = "m_lbInformation";
            this.m_lbInformation.Size = new System.Drawing.Size(501, 57);
            this.m_lbInformation.TabIndex = 0;
            this.m_lbInformation.Text = "%INFORMATION%";
            // 
            // m_listCameras
            // 
            this.m_listCameras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listCameras.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_colSeries,
            this.m_colSerial,
            this.m_colCurrentVersion,
            this.m_colNewVersion});
            this.m_listCameras.Location = new System.Drawing.Point(12, 94);
            this.m_listCameras.Name = "m_listCameras";
            this.m_listCameras.Size = new System.Drawing.Size(513, 177);
            this.m_listCameras.TabIndex = 2;
            this.m_listCameras.UseCompatibleStateImageBehavior = false;
            this.m_listCameras.View = System.Windows.Forms.View.Details;
            // 
            // m_colSeries
            // 
            this.m_colSeries.Text = "%SERIES%";
            this.m_colSeries.Width = 112;
            // 
            // m_colSerial
            // 
            this.m_colSerial.Text = "%SERIAL%";
            this.m_colSerial.Width = 112;
            // 
            // m_colCurrentVersion
            // 
            this.m_colCurrentVersion.Text = "%VERSION_CURRENT%";
            this.m_colCurrentVersion.Width = 135;
            // 
            // m_colNewVersion
            // 
            this.m_colNewVersion.Text = "%VERSION_NEW%";
            this.m_colNewVersion.Width = 135;
            // 
            // m_chkShowForm
            // 
            this.m_chkShowForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_chkShowForm.AutoSize = true;
            this.m_chkShowForm.Location = new System.Drawing.Point(12, 278);
            this.m_chkShowForm.Name = "m_chkShowForm";
            this.m_chkShowForm.Size = new System.Drawing.Size(113, 17);
            this.m_chkShowForm.TabIndex = 3;
            this.m_chkShowForm.Text = "%SHOW_FORM%";
            this.m_chkShowForm.UseVisualStyleBackColor = true;
            this.m_chkShowForm.CheckedChanged += new System.EventHandler(this.m_chkShowForm_CheckedChanged);
            // 
            // ui_version_conflict_camera
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(537, 313);
            this.ControlBox = false;
            this.Controls.Add(this.m_chkShowForm);
            this.Controls.Add(this.m_listCameras);
            this.Controls.Add(this.m_gpMessage);
            this.Controls.Add(this.m_btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ui_version_conflict_camera";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "%VERSION_CONFLICT_CAMERA%";
            this.TopMost = true;
            this.m_gpMessage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        protected override void Dispose(bool disposing)
        {
            // The components field starts as null and nothing in this class assigns it, so
            // normally only the base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Event Handling
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // The control box is turned off, so this button closes the dialog. Enter also triggers
            // it, since it is the AcceptButton.
            Close();
        }
        private void m_chkShowForm_CheckedChanged(object sender, EventArgs e)
        {
           // The preference is saved on every toggle, not when OK is pressed.
           Configuration.Application.GetInstance().ShowVersionConflictForm(m_chkShowForm.Checked);
        }
        #endregion

        #region Class Members
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.GroupBox m_gpMessage;
        private System.Windows.Forms.ListView m_listCameras;
        private System.Windows.Forms.Label m_lbInformation;
        private System.Windows.Forms.ColumnHeader m_colSeries;
        private System.Windows.Forms.ColumnHeader m_colSerial;
        private System.Windows.Forms.ColumnHeader m_colCurrentVersion;
        private System.Windows.Forms.CheckBox m_chkShowForm;
        private System.Windows.Forms.ColumnHeader m_colNewVersion;
        private System.ComponentModel.Container components = null;
        #endregion

    }//ui_version_conflict_camera
}//Velsalor
