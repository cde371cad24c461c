/*
 * A modal dialog that asks for a new project's name and its parent folder. The folder box is
 * read-only and starts at the configured projects directory, and Browse replaces it. OK is enabled
 * when both fields hold text, which is checked on each key release in the name box and after
 * Browse. Clicking OK checks that the folder exists, that the name is valid and that no sub-folder
 * of that name exists yet. On success it stores the folder as the new projects directory and
 * closes with DialogResult.OK; on failure it shows an error box and stays open. Callers read the
 * result through GetName and GetLocation.
 */
#region Using Directives

using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Velsalor.Resource;

#endregion

namespace Velsalor {
public class ui_project_new : Form {

    private System.Windows.Forms.Button m_btnOk;
    private System.Windows.Forms.Button m_btnCancel;
    private System.Windows.Forms.Button m_btnBrowse;
    private System.Windows.Forms.Label m_lbName;
    private System.Windows.Forms.Label m_lbLocation;
    private System.Windows.Forms.TextBox m_tbName;
    private System.Windows.Forms.TextBox m_tbLocation;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// If either initializer throws, the finally block disposes the half-built form before the
    /// exception leaves the constructor.
    /// </summary>
    public ui_project_new ( ) {

        //
        // Required for Windows Form Designer support
        //
        bool ctor_res = false;
        try {

            // InitializeComponent must run first, because InitializeControls writes into the
            // controls it creates.
            InitializeComponent ( );

            InitializeControls ( );

            ctor_res = true;
        }
        finally {

            if (!ctor_res)
                Dispose ( );
        }
    }

    #region Dispose

    private void DisposeManaged() {

        if (components != null) {

            components.Dispose();
        }

    } // DisposeManaged

    #endregion Dispose

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent ( ) {

        this.m_btnOk = new System.Windows.Forms.Button();
        this.m_btnCancel = new System.Windows.Forms.Button();
        this.m_btnBrowse = new System.Windows.Forms.Button();
        this.m_lbName = new System.Windows.Forms.Label();
        this.m_lbLocation = new System.Windows.Forms.Label();
        this.m_tbName = new System.Windows.Forms.TextBox();
        this.m_tbLocation = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // m_btnOk
        // 
        this.m_btnOk.Enabled = false;
        this.m_btnOk.Location = new System.Drawing.Point(346, 72);
        this.m_btnOk.Name = "m_btnOk";
        this.m_btnOk.Size = new System.Drawing.Size(75, 23);
        this.m_btnOk.TabIndex = 2;
        // The %KEY% captions set in this method are replaced with localized text by
        // InitializeControls.
        this.m_btnOk.Text = "%OK%";
        this.m_btnOk.UseVisualStyleBackColor = true;
        this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
        // 
        // m_btnCancel
        // 
        this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.m_btnCancel.Location = new System.Drawing.Point(427, 72);
        this.m_btnCancel.Name = "m_btnCancel";
        this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
        this.m_btnCancel.TabIndex = 3;
        this.m_btnCancel.Text = "%CANCEL%";
        this.m_btnCancel.UseVisualStyleBackColor = true;
        this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
        // 
        // m_btnBrowse
        // 
        this.m_btnBrowse.Location = new System.Drawing.Point(427, 41);
        this.m_btnBrowse.Name = "m_btnBrowse";
        this.m_btnBrowse.Size = new System.Drawing.Size(75, 23);
        this.m_btnBrowse.TabIndex = 1;
        this.m_btnBrowse.Text = "%BROWSE%";
        this.m_btnBrowse.UseVisualStyleBackColor = true;
        this.m_btnBrowse.Click += new System.EventHandler(this.m_btnBrowse_Click);
        // 
        // m_lbName
        // 
        this.m_lbName.AutoSize = true;
        this.m_lbName.Location = new System.Drawing.Point(12, 20);
        this.m_lbName.Name = "m_lbName";
        this.m_lbName.Size = new System.Drawing.Size(54, 13);
        this.m_lbName.TabIndex = 3;
        this.m_lbName.Text = "%NAME%";
        // 
        // m_lbLocation
        // 
        this.m_lbLocation.AutoSize = true;
        this.m_lbLocation.Location = new System.Drawing.Point(12, 46);
        this.m_lbLocation.Name = "m_lbLocation";
        this.m_lbLocation.Size = new System.Drawing.Size(77, 13);
        this.m_lbLocation.TabIndex = 4;
        this.m_lbLocation.Text = "%LOCATION%";
        // 
        // m_tbName
        // 
        this.m_tbName.Location = new System.Drawing.Point(97, 17);
        this.m_tbName.Name = "m_tbName";
        this.m_tbName.Size = new System.Drawing.Size(324, 20);
        this.m_tbName.TabIndex = 0;
        this.m_tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_tbName_KeyPress);
        this.m_tbName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_tbName_KeyUp);
        // 
        // m_tbLocation
        // 
        this.m_tbLocation.Location = new System.Drawing.Point(97, 43);
        this.m_tbLocation.Name = "m_tbLocation";
        // Read-only, so the folder changes only through Browse or the configured default.
        this.m_tbLocation.ReadOnly = true;
        this.m_tbLocation.Size = new System.Drawing.Size(324, 20);
        this.m_tbLocation.TabIndex = 6;
        // 
        // ui_project_new
        // 
        this.AcceptButton = this.m_btnOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        // Esc triggers the Cancel button, and Enter triggers OK.
        this.CancelButton = this.m_btnCancel;
        this.ClientSize = new System.Drawing.Size(512, 105);
        // There is no title-bar close button; Esc still cancels through CancelButton.
        this.ControlBox = false;
        this.Controls.Add(this.m_tbLocation);
        this.Controls.Add(this.m_tbName);
        this.Controls.Add(this.m_lbLocation);
        this.Controls.Add(this.m_lbName);
        this.Controls.Add(this.m_btnBrowse);
        this.Controls.Add(this.m_btnCancel);
        this.Controls.Add(this.m_btnOk);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ui_project_new";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "%NEWPROJECT%";
        this.ResumeLayout(false);
        this.PerformLayout();

    } // InitializeComponent

    #endregion

    #region component initialize

    private void InitializeControls ( ) {

        // Overwrites the designer captions with localized strings looked up by resource key.
        this.Text = Localization.GetString ("RSTR_NEW_PROJECT", "New Project");
        this.m_lbLocation.Text = Localization.GetString ("RSTR_LOCATION", "Folder");
        this.m_lbName.Text = Localization.GetString ("RSTR_NAME", "Name");
        this.m_btnBrowse.Text = Localization.GetString ("RSTR_BROWSE", "Browse ...");
        this.m_btnOk.Text = Localization.GetString ("RSTR_OK", "Ok");
        this.m_btnCancel.Text = Localization.GetString ("RSTR_CANCEL", "Cancel");

        // Pre-fills the folder with the configured projects directory. OK writes the chosen folder
        // back there, so the next dialog starts from it.
        this.m_tbLocation.Text = Velsalor.Configuration.Application.GetInstance ( ).DirectoryProjects ( );

    } // InitializeControls

    #endregion component initialize

    #region Public method

    /// <summary>
    /// Meant to be read after ShowDialog returns; the text boxes stay readable until the form is
    /// disposed.
    /// </summary>
    public string GetName() {

        return m_tbName.Text;

    } // GetName

    public string GetLocation() {

        return m_tbLocation.Text;

    } // GetLocation

    #endregion Public method

    #region event-handling methods


    private void m_btnBrowse_Click(object sender, System.EventArgs e) {

        FolderBrowserDialog dlg = new FolderBrowserDialog();

        // Cancelling the folder browser leaves the folder and the OK state unchanged.
        if (dlg.ShowDialog() == DialogResult.OK) {

            m_tbLocation.Text   = dlg.SelectedPath;
            // The name is checked as well, so choosing a folder before typing a name keeps OK
            // disabled.
            m_btnOk.Enabled     = (m_tbLocation.Text.Length > 0 && m_tbName.Text.Length > 0) ? true : false;
        }

    } // m_btnBrowse_Click

    private void m_btnOk_Click(object sender, System.EventArgs e) {

        string error_caption    = null;
        string error_message    = null;
        // Despite its name, this flag ends up true only when the folder exists and the name is
        // valid; either failure clears it.
        bool directory_exist    = true;

        error_caption = null;
        error_message = null;

        // Each failing check overwrites the message, so when several checks fail only the last one
        // is shown; an invalid name wins over a missing folder.
        if (!Directory.Exists(m_tbLocation.Text)) {

            directory_exist = false;
            error_message = Localization.GetString ("RSTR_MSG_THE_FOLDER_DOESENT_EXIST", "The folder dosen't exist!");
            error_caption = Localization.GetString ("RSTR_CAPTION_ERROR", "Error");
        }

        // A pasted name escapes the key filter, so the whole name is checked here too.
        bool name_valid = m_tbName.Text.Length > 0 && Projects.IsValidName(m_tbName.Text);
        if (!name_valid) {

            directory_exist = false;
            error_message = Localization.GetString ("RSTR_MSG_INVALID_PROJECT_NAME", "The project name is empty or holds a character not allowed in a folder name.");
            error_caption = Localization.GetString ("RSTR_CAPTION_ERROR", "Error");
        }

        // Only tested for a valid name. The name is joined to the folder with a backslash, so
        // C:\Projects and Test give C:\Projects\Test. If the folder is missing, this test is false
        // and the else branch is skipped because directory_exist is false.
        if (name_valid && Directory.Exists(m_tbLocation.Text + "\\" + m_tbName.Text)) {

            error_message = Localization.GetString ("RSTR_MSG_PROJECT_ALLREADY_EXISTS", "A Project with this name allready exists.");
            error_caption = Localization.GetString ("RSTR_CAPTION_ERROR", "Error");
        }
        else
        if (directory_exist) {

            // DialogResult is set before Close, and the chosen folder becomes the default for the
            // next new project. The project folder itself is not created here.
            this.DialogResult = DialogResult.OK;
            Velsalor.Configuration.Application.GetInstance().DirectoryProjects(m_tbLocation.Text);

            this.Close();
            return;
        }

        // Reached on any failed check; the dialog stays open so the input can be corrected.
        MessageBox.Show(error_message, error_caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

    } // m_btnOk_Click

    private void m_btnCancel_Click(object sender, System.EventArgs e) {

        this.DialogResult = DialogResult.Cancel;
        this.Close();

    } // m_btnCancel_Click

    /// <summary>
    /// Each typed character is tested on its own with IsValidName and swallowed if rejected, so
    /// whether control keys such as Backspace get through depends on how IsValidName judges them.
    /// </summary>
    private void m_tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {

        char     cha = e.KeyChar;
        string   str = cha.ToString();

        if (Projects.IsValidName(str) == false) {

            e.Handled = true;
        }
    }

    private void m_tbName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {

        // Runs after every key release in the name box, including Backspace, so clearing the name
        // disables OK again.
        m_btnOk.Enabled = (m_tbLocation.Text.Length > 0 && m_tbName.Text.Length > 0) ? true : false;

    } // m_tbName_KeyUp

    private void m_cbLocation_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {

        m_btnOk.Enabled = (m_tbLocation.Text.Length > 0 && m_tbName.Text.Length > 0) ? true : false;

    } // m_cbLocation_KeyUp

    private void m_cbLocation_SelectedIndexChanged(object sender, System.EventArgs e) {

        m_btnOk.Enabled = (m_tbLocation.Text.Length > 0 && m_tbName.Text.Length > 0) ? true : false;

    } // m_cbLocation_SelectedIndexChanged

    private void m_cbLocation_TextChanged(object sender, System.EventArgs e) {

        m_btnOk.Enabled = (m_tbLocation.Text.Length > 0 && m_tbName.Text.Length > 0) ? true : false;

    } // m_cbLocation_TextChanged

#endregion event-handling methods

#region IDisposable Members

    /// <summary>
    /// The base form disposal runs in finally, so it still happens if disposing the components
    /// throws.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose (bool is_disposing) {

        if (is_disposing) {

            try {

                DisposeManaged();
            }
            finally {

                base.Dispose ( true );
            }
        } else {

            base.Dispose ( false );
        }
    }

#endregion IDisposable Members
} // class : ui_project_new
} // namespace Velsalor
