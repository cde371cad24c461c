/*
 * Builds a fixed, always-on-top information dialog with two tabs: one lists three configured
 * directories and the other shows assembly details. The constructor runs three steps in order: it
 * creates the controls, replaces their designer placeholder texts with localized strings, and
 * fills them with data. If any step throws, the half-built form is disposed and the exception
 * rethrown. The logging helpers forward to an optional logger and do nothing when it is null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velsalor
{
    // Shows the information of the viewer software
    public class ui_information : Form
    {
        // logging
        private Velsalor.Application.Logging m_logger = null;

        public ui_information(Velsalor.Application.Logging logger)
        {
            m_logger = logger;
            // The order matters: InitializeComponent creates every control that the next two calls
            // write to, so running them earlier would dereference null fields.
            try
            {
                InitializeComponent();
                InitializeControls();
                LoadInformation();
            }
            catch
            {
                // Releases the partly built form before the exception reaches the caller, and the
                // bare throw keeps the original stack trace.
                Dispose();
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // The components container may be null, so it is checked before it is
                    // disposed.
                    if (components != null) { components.Dispose(); }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeControls()
        {
            // Overwrites the "%...%" placeholder texts set in InitializeComponent, pairing each
            // localization key with an English text.
            Text = Velsalor.Resource.Localization.GetString("RSTR_EXTRA_INFORMATION", "Information");
            m_btnCancel.Text = Velsalor.Resource.Localization.GetString("RSTR_CANCEL", "Cancel");
            m_btnOk.Text = Velsalor.Resource.Localization.GetString("RSTR_OK", "Ok");

            // directories
            m_tabpageDirectories.Text = Velsalor.Resource.Localization.GetString("RSTR_EXTRA_INFO_DIRECTORIES", "Directories");
            m_lvcolName.Text = Velsalor.Resource.Localization.GetString("RSTR_EXTRA_INFO_DIRECTORY_NAME", "Name");
            m_lvcolDirectory.Text = Velsalor.Resource.Localization.GetString("RSTR_EXTRA_INFO_DIRECTORY", "Directory");

            // software
            m_tabpageSoftware.Text = Velsalor.Resource.Localization.GetString("RSTR_EXTRA_INFO_SOFTWARE", "Software");
        }

        private void LoadInformation()
        {
            // directories
            ListViewItem l_item_lastprojects = new ListViewItem();
            ListViewItem l_item_projects = new ListViewItem();
            ListViewItem l_item_overlaylogo = new ListViewItem();

            l_item_lastprojects.Text = Velsalor.Resource.Localization.GetString("RSTR_EXTRA_INFO_DIRECTORIES_LAST_PROJECT", "Last Project");
            // Each row holds a localized label in the Name column and, as its subitem, a path from
            // the configuration singleton in the Directory column.
            l_item_lastprojects.SubItems.Add(Velsalor.Configuration.Application.GetInstance().DirectoryLastProject());

            l_item_projects.Text = Velsalor.Resource.Localization.GetString("RSTR_EXTRA_INFO_DIRECTORIES_PROJECTS", "Projects");
            l_item_projects.SubItems.Add(Velsalor.Configuration.Application.GetInstance().DirectoryProjects());

            l_item_overlaylogo.Text = Velsalor.Resource.Localization.GetString("RSTR_EXTRA_INFO_DIRECTORIES_OVERLAY_LOGO", "OverlayLogo");
            l_item_overlaylogo.SubItems.Add(Velsalor.Configuration.Application.GetInstance().DirectoryOverlayLogo());

            // The list view sorts ascending by item text, so the rows appear alphabetically by
            // their localized labels rather than in the order they are added.
            m_lvDirectories.Items.Add(l_item_lastprojects);
            m_lvDirectories.Items.Add(l_item_projects);
            m_lvDirectories.Items.Add(l_item_overlaylogo);

            // software
            Velsalor.Reflection.Assembly.Information reflection_information = new Velsalor.Reflection.Assembly.Information();
            m_lbCompanyName.Text = reflection_information.CompanyName();
            m_lbApplicationName.Text = reflection_information.ApplicationName();
            // Only the version gets a literal prefix; the other three labels show the reflection
            // values unchanged.
            m_lbApplicationVersion.Text = "Version " + reflection_information.Version();
            m_lbCopyright.Text = reflection_information.CopyRight();

            // Each label is centered horizontally as x = (tab width - label width) / 2 while its Y
            // is kept. For example, a tab 328 wide and a label 160 wide give x = 84.
            int l_width = m_tabpageSoftware.Size.Width;

            Point l_companyarea = m_lbCompanyName.Location;
            m_lbCompanyName.Location = new Point(((l_width - m_lbCompanyName.Width) / 2), l_companyarea.Y);

            Point l_nameloc = m_lbApplicationName.Location;
            m_lbApplicationName.Location = new Point(((l_width - m_lbApplicationName.Width) / 2), l_nameloc.Y);

            Point l_versionloc = m_lbApplicationVersion.Location;
            m_lbApplicationVersion.Location = new Point(((l_width - m_lbApplicationVersion.Width) / 2), l_versionloc.Y);

            Point l_copyrightloc = m_lbCopyright.Location;
            m_lbCopyright.Location = new Point(((l_width - m_lbCopyright.Width) / 2), l_copyrightloc.Y);
        }

        #region logging
        /// <summary>
        /// Each helper drops the message when no logger was passed to the constructor.
        /// </summary>
        private void LogMessageDebug(string message)
        {
            if (m_logger != null) { m_logger.LogMessageDebug(message); }
        }

        private void LogMessageInfo(string message)
        {
            if (m_logger != null) { m_logger.LogMessageInfo(message); }
        }

        private void LogMessageWarning(string message)
        {
            if (m_logger != null) { m_logger.LogMessageWarning(message); }
        }

        private void LogMessageError(string message)
        {
            if (m_logger != null) { m_logger.LogMessageError(message); }
        }

        private void LogMessageCritical(string message)
        {
            if (m_logger != null) { m_logger.LogMessageCritical(message); }
        }
        #endregion

        private void InitializeComponent()
        {
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_tabInformation = new System.Windows.Forms.TabControl();
            this.m_tabpageDirectories = new System.Windows.Forms.TabPage();
            this.m_lvDirectories = new System.Windows.Forms.ListView();
            this.m_lvcolName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_lvcolDirectory = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.m_tabpageSoftware = new System.Windows.Forms.TabPage();
            this.m_lbCopyright = new System.Windows.Forms.Label();
            this.m_lbApplicationVersion = new System.Windows.Forms.Label();
            this.m_lbApplicationName = new System.Windows.Forms.Label();
            this.m_lbCompanyName = new System.Windows.Forms.Label();
            this.m_tabInformation.SuspendLayout();
            this.m_tabpageDirectories.SuspendLayout();
            this.m_tabpageSoftware.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(273, 371);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 4;
            this.m_btnCancel.Text = "%CANCEL%";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOk.Location = new System.Drawing.Point(192, 371);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 3;
            this.m_btnOk.Text = "%OK%";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_tabInformation
            // 
            this.m_tabInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabInformation.Controls.Add(this.m_tabpageDirectories);
            this.m_tabInformation.Controls.Add(this.m_tabpageSoftware);
            this.m_tabInformation.Location = new System.Drawing.Point(12, 12);
            this.m_tabInformation.Name = "m_tabInformation";
            this.m_tabInformation.SelectedIndex = 0;
            this.m_tabInformation.Size = new System.Drawing.Size(336, 347);
            this.m_tabInformation.TabIndex = 5;
            // 
            // m_tabpageDirectories
            // 
            this.m_tabpageDirectories.Controls.Add(this.m_lvDirectories);
            this.m_tabpageDirectories.Location = new System.Drawing.Point(4, 22);
            this.m_tabpageDirectories.Name = "m_tabpageDirectories";
            this.m_tabpageDirectories.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabpageDirectories.Size = new System.Drawing.Size(328, 321);
            this.m_tabpageDirectories.TabIndex = 2;
            this.m_tabpageDirectories.Text = "%DIRECTORIES%";
            this.m_tabpageDirectories.UseVisualStyleBackColor = true;
            // 
            // m_lvDirectories
            // 
            this.m_lvDirectories.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_lvcolName,
            this.m_lvcolDirectory});
            this.m_lvDirectories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvDirectories.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_lvDirectories.Location = new System.Drawing.Point(3, 3);
            this.m_lvDirectories.Name = "m_lvDirectories";
            this.m_lvDirectories.Size = new System.Drawing.Size(322, 315);
            this.m_lvDirectories.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.m_lvDirectories.TabIndex = 0;
            this.m_lvDirectories.UseCompatibleStateImageBehavior = false;
            this.m_lvDirectories.View = System.Windows.Forms.View.Details;
            // 
            // m_lvcolName
            // 
            this.m_lvcolName.Text = "%NAME%";
            this.m_lvcolName.Width = 102;
            // 
            // m_lvcolDirectory
            // 
            this.m_lvcolDirectory.Text = "%DIRECTORY%";
            this.m_lvcolDirectory.Width = 214;
            // 
            // m_tabpageSoftware
            // 
            this.m_tabpageSoftware.Controls.Add(this.m_lbCopyright);
            this.m_tabpageSoftware.Controls.Add(this.m_lbApplicationVersion);
            this.m_tabpageSoftware.Controls.Add(this.m_lbApplicationName);
            this.m_tabpageSoftware.Controls.Add(this.m_lbCompanyName);
            this.m_tabpageSoftware.Location = new System.Drawing.Point(4, 22);
            this.m_tabpageSoftware.Name = "m_tabpageSoftware";
            this.m_tabpageSoftware.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabpageSoftware.Size = new System.Drawing.Size(328, 321);
            this.m_tabpageSoftware.TabIndex = 3;
            this.m_tabpageSoftware.Text = "%SOFTWARE%";
            this.m_tabpageSoftware.UseVisualStyleBackColor = true;
            // 
            // m_lbCopyright
            // 
            this.m_lbCopyright.AutoSize = true;
            this.m_lbCopyright.Location = new System.Drawing.Point(80, 95);
            this.m_lbCopyright.Name = "m_lbCopyright";
            this.m_lbCopyright.Size = new System.Drawing.Size(102, 13);
            this.m_lbCopyright.TabIndex = 3;
            this.m_lbCopyright.Text = "%%COPYRIGHT%%";
            // 
            // m_lbApplicationVersion
            // 
            this.m_lbApplicationVersion.AutoSize = true;
            this.m_lbApplicationVersion.Location = new System.Drawing.Point(80, 117);
            this.m_lbApplicationVersion.Name = "m_lbApplicationVersion";
            this.m_lbApplicationVersion.Size = new System.Drawing.Size(160, 13);
            this.m_lbApplicationVersion.TabIndex = 2;
            this.m_lbApplicationVersion.Text = "%%APPLICATION VERSION%%";
            // 
            // m_lbApplicationName
            // 
            this.m_lbApplicationName.AutoSize = true;
            this.m_lbApplicationName.Location = new System.Drawing.Point(80, 49);
            this.m_lbApplicationName.Name = "m_lbApplicationName";
            this.m_lbApplicationName.Size = new System.Drawing.Size(143, 13);
            this.m_lbApplicationName.TabIndex = 1;
            this.m_lbApplicationName.Text = "%%APPLICATION NAME%%";
            // 
            // m_lbCompanyName
            // 
            this.m_lbCompanyName.AutoSize = true;
            this.m_lbCompanyName.Location = new System.Drawing.Point(80, 71);
            this.m_lbCompanyName.Name = "m_lbCompanyName";
            this.m_lbCompanyName.Size = new System.Drawing.Size(92, 13);
            this.m_lbCompanyName.TabIndex = 0;
            this.m_lbCompanyName.Text = "%%COMPANY%%";
            // 
            // ui_information
            // 
            this.AcceptButton = this.m_btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 406);
            this.Controls.Add(this.m_tabInformation);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ui_information";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%INFORMATION%";
            this.TopMost = true;
            this.m_tabInformation.ResumeLayout(false);
            this.m_tabpageDirectories.ResumeLayout(false);
            this.m_tabpageSoftware.ResumeLayout(false);
            this.m_tabpageSoftware.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The Ok button sets no DialogResult, so it closes the form here; AcceptButton also
        /// triggers it on Enter. Cancel closes through its DialogResult and through CancelButton on
        /// Escape.
        /// </summary>
        private void m_btnOk_Click(object sender, EventArgs e) { Close(); }

        #region fields
        /// <summary>
        /// Designer-managed controls; each one is null until InitializeComponent creates it.
        /// </summary>
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.TabControl m_tabInformation;
        private System.Windows.Forms.TabPage m_tabpageDirectories;
        private System.Windows.Forms.ListView m_lvDirectories;
        private System.Windows.Forms.ColumnHeader m_lvcolName;
        private System.Windows.Forms.ColumnHeader m_lvcolDirectory;
        private System.Windows.Forms.TabPage m_tabpageSoftware;
        private System.Windows.Forms.Label m_lbCompanyName;
        private System.Windows.Forms.Label m_lbCopyright;
        private System.Windows.Forms.Label m_lbApplicationVersion;
        private System.Windows.Forms.Label m_lbApplicationName;
        private System.ComponentModel.Container components;
        #endregion
    }
}
